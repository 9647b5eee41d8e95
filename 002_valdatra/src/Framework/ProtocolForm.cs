/*
 * Shows the text of a ProtocolDialog in a read-only monospaced box and prints it. LoadFromObject
 * fills the box and relabels or hides the buttons from the dialog's settings. OnFormShown starts
 * printing when AutomaticShowPrint is set, and the print button does the same on demand.
 * PrintProtocol takes a snapshot of the lines into printLines and resets printLine. PrintDocument
 * then raises OnPrintPage once per page, and each call moves printLine on, so these two fields
 * carry the position from page to page.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using valdatra;

/// <summary>
/// The window of ProtocolDialog: shows the protocol text read-only, with OK, an optional cancel
/// button and printing. When the dialog asks for it, the print dialog opens as soon as the window
/// is shown.
/// </summary>
internal sealed class ProtocolForm : BaseEditForm
{
    private TextBox protocolTextBox;
    private ToolStripButton printButton;
    private string[] printLines;
    private int printLine;

    public ProtocolForm()
    {
        InitializeComponent();
    }

    protected override void LoadFromObject()
    {
        base.LoadFromObject();
        ProtocolDialog protocol = (ProtocolDialog)BaseObject;
        // CRLF is first collapsed to LF so the second Replace does not turn it into a doubled
        // break. Every LF then becomes Environment.NewLine, so "a\r\nb\nc" shows as three lines.
        protocolTextBox.Text = (protocol.ProtocolText ?? string.Empty).Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
        // Puts the caret at the start with nothing selected.
        protocolTextBox.Select(0, 0);
        if (!string.IsNullOrEmpty(protocol.OtherOKButtonCaption))
            SaveButton.Text = protocol.OtherOKButtonCaption;
        CloseButton.Visible = protocol.VisibleCancelButton;
        if (!string.IsNullOrEmpty(protocol.OtherCancelButtonCaption))
            CloseButton.Text = protocol.OtherCancelButtonCaption;
        DoNotUseSaveQuestionDialogBeforeClose = true;
    }

    protected override void OnFormShown(object sender, EventArgs e)
    {
        base.OnFormShown(sender, e);
        if (((ProtocolDialog)BaseObject).AutomaticShowPrint)
            PrintProtocol();
    }

    private void OnPrintClick(object sender, EventArgs e)
    {
        PrintProtocol();
    }

    /// <summary>Prints the text through the print dialog, one page after another.</summary>
    private void PrintProtocol()
    {
        using (PrintDocument document = new PrintDocument())
        using (System.Windows.Forms.PrintDialog dialog = new System.Windows.Forms.PrintDialog())
        {
            dialog.Document = document;
            dialog.UseEXDialog = true;
            // Cancelling the dialog prints nothing and leaves printLines and printLine as they
            // were.
            if (dialog.ShowDialog(this) != DialogResult.OK)
                return;
            // The reset comes after the user confirms, so every print run starts again from the
            // first line.
            printLines = protocolTextBox.Lines;
            printLine = 0;
            document.PrintPage += OnPrintPage;
            document.Print();
        }
    }

    private void OnPrintPage(object sender, PrintPageEventArgs e)
    {
        Font font = protocolTextBox.Font;
        float y = e.MarginBounds.Top;
        float lineHeight = font.GetHeight(e.Graphics);
        // Lines are drawn only while a whole line still fits above the bottom margin. For example,
        // with the margins at 100 and 1000 and a line height of 15, lines start at 100, 115 and so
        // on, giving 60 lines on the page.
        while (printLine < printLines.Length && y + lineHeight <= e.MarginBounds.Bottom)
        {
            e.Graphics.DrawString(printLines[printLine], font, Brushes.Black, e.MarginBounds.Left, y);
            y += lineHeight;
            printLine++;
        }
        // When HasMorePages is true, PrintDocument raises PrintPage again, and the next page
        // continues from printLine.
        e.HasMorePages = printLine < printLines.Length;
    }

    protected override void Dispose(bool disposing)
    {
        // Detaches the Click handler attached in InitializeComponent.
        if (disposing && printButton != null)
            printButton.Click -= new EventHandler(OnPrintClick);
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.protocolTextBox = new TextBox();
        this.printButton = new ToolStripButton();
        this.SuspendLayout();
        // 
        // protocolTextBox
        // 
        this.protocolTextBox.Dock = DockStyle.Fill;
        this.protocolTextBox.Font = new Font(FontFamily.GenericMonospace, 9F);
        this.protocolTextBox.Multiline = true;
        this.protocolTextBox.Name = "protocolTextBox";
        this.protocolTextBox.ReadOnly = true;
        this.protocolTextBox.ScrollBars = ScrollBars.Both;
        this.protocolTextBox.WordWrap = false;
        // 
        // printButton
        // 
        this.printButton.AutoToolTip = false;
        this.printButton.Name = "printButton";
        this.printButton.Text = StringResources.GetString("PrintButton");
        this.printButton.Click += new EventHandler(OnPrintClick);
        this.MainToolStrip.Items.Add(this.printButton);
        // 
        // ProtocolForm
        // 
        this.ClientSize = new Size(700, 500);
        this.Controls.Add(this.protocolTextBox);
        this.Controls.SetChildIndex(this.protocolTextBox, 0);
        this.Name = "ProtocolForm";
        this.Text = StringResources.GetString("ProtocolForm");
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
