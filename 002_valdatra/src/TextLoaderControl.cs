/*
 * Provides a multiline text box with a toolbar whose buttons fill it from a stored note: one
 * replaces the text, one appends to it, and one clears it. Both fill buttons open a
 * GroupsSheetsList selection dialog, load the chosen record with AgendaNoteEditor and take its
 * plain text. An application must therefore be set through SetApplication or AssignApplication
 * before these buttons are used. Every text change raises the changed handlers with this control
 * as sender. Each Set method for a hidden part stores the flag and sets the matching toolbar
 * item's visibility to the opposite value.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using valdatra;

internal sealed class TextLoaderControl : UserControl
{
    public TextLoaderControl()
    {
        InitializeComponent();
        // The empty default handler keeps changed non-null, so OutputBoxTextChanged can invoke it
        // without a null check.
        this.AddChanged(new EventHandler(this.DefaultChangedHandler));
        this.Enter += new EventHandler(this.EnterEvent);
    }

    public void AddChanged(EventHandler handler)
    {
        this.changed += handler;
    }

    public void RemoveChanged(EventHandler handler)
    {
        this.changed -= handler;
    }

    public MainApplication GetApplication()
    {
        return this.application;
    }

    public void SetApplication(MainApplication application)
    {
        this.application = application;
    }

    public bool IsLoadHidden()
    {
        return this.loadHidden;
    }

    public void SetLoadHidden(bool value)
    {
        this.loadHidden = value;
        this.loadButton.Visible = !value;
    }

    public bool IsAppendHidden()
    {
        return this.appendHidden;
    }

    public void SetAppendHidden(bool value)
    {
        this.appendHidden = value;
        this.appendButton.Visible = !value;
    }

    public bool IsClearHidden()
    {
        return this.clearHidden;
    }

    public void SetClearHidden(bool value)
    {
        this.clearHidden = value;
        this.clearButton.Visible = !value;
    }

    public bool IsTextShown()
    {
        return this.textShown;
    }

    /// <summary>
    /// true shows only images on the three buttons; false shows both image and text.
    /// </summary>
    public void SetTextShown(bool value)
    {
        this.textShown = value;
        this.loadButton.DisplayStyle = this.textShown ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
        this.appendButton.DisplayStyle = this.textShown ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
        this.clearButton.DisplayStyle = this.textShown ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
    }

    public bool IsToolbarHidden()
    {
        return this.toolbarHidden;
    }

    public void SetToolbarHidden(bool value)
    {
        this.toolbarHidden = value;
        this.toolStrip.Visible = !value;
    }

    public void AssignApplication(MainApplication application)
    {
        this.SetApplication(application);
    }

    /// <summary>
    /// Returns the box's text rather than the type name.
    /// </summary>
    public override string ToString()
    {
        return this.outputBox.Text;
    }

    /// <summary>
    /// Entering the control passes focus straight to the text box.
    /// </summary>
    private void EnterEvent(object sender, EventArgs e)
    {
        this.outputBox.Select();
    }

    private void DefaultChangedHandler(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// The sender is this control, and the event arguments are null.
    /// </summary>
    private void OutputBoxTextChanged(object sender, EventArgs e)
    {
        this.changed.Invoke(this, null);
    }

    /// <summary>
    /// Replaces the whole text with the text of the chosen note.
    /// </summary>
    private void LoadButtonClick(object sender, EventArgs e)
    {
        this.Undo();
    }

    private void Undo()
    {
        this.OtevritZmena(false);
    }

    private void AppendButtonClick(object sender, EventArgs e)
    {
        this.InsertFromFile();
    }

    private void InsertFromFile()
    {
        this.OtevritZmena(true);
    }

    /// <summary>
    /// append false replaces the text, and append true adds to the end. The wait cursor is reset on
    /// each way out: a cancelled dialog, a failed load and success.
    /// </summary>
    private void OtevritZmena(bool append)
    {
        this.Cursor = Cursors.WaitCursor;
        using (GroupsSheetsList fileOpenDialog = new GroupsSheetsList(this.GetApplication()))
        {
            fileOpenDialog.AllowMultiselect = false;
            fileOpenDialog.ShowNoRTFInfo = true;
            if (!fileOpenDialog.OpenSelectionDialog())
            {
                this.Cursor = Cursors.Default;
                return;
            }
            using (AgendaNoteEditor dokumentPoznamka = new AgendaNoteEditor(this.GetApplication()))
            {
                if (!dokumentPoznamka.LoadRecord(fileOpenDialog.SelectedID))
                {
                    this.Cursor = Cursors.Default;
                    this.GetApplication().ShowErrorMessage(dokumentPoznamka.ErrorMessage);
                    return;
                }
                if (append)
                {
                    // A newline goes between the old and new text only when the box is not empty
                    // and ends in neither a newline nor a space. Example: "abc" gets a newline
                    // before the note, while "abc " and an empty box get none.
                    bool endsWithSeparator = this.outputBox.Text.EndsWith(Environment.NewLine) || this.outputBox.Text.EndsWith(" ");
                    if (!endsWithSeparator && !string.IsNullOrEmpty(this.outputBox.Text))
                    {
                        this.outputBox.AppendText(Environment.NewLine);
                    }
                    // AppendText adds at the end of the text, not at the caret.
                    this.outputBox.AppendText(dokumentPoznamka.GetPlainMemoText());
                }
                else
                {
                    this.outputBox.Text = dokumentPoznamka.GetPlainMemoText();
                }
            }
        }
        this.Cursor = Cursors.Default;
    }

    private void ClearButtonClick(object sender, EventArgs e)
    {
        this.ClearRTF();
    }

    private void ClearRTF()
    {
        this.outputBox.Text = string.Empty;
    }

    /// <summary>
    /// Unhooks the handlers attached in the constructor and InitializeComponent before the designer
    /// components are disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (this.changed != null)
            {
                // A new delegate for the same method and target equals the one added, so this
                // removes the default handler.
                this.RemoveChanged(new EventHandler(this.DefaultChangedHandler));
            }
            if (this != null)
            {
                this.Enter -= new EventHandler(this.EnterEvent);
            }
            if (this.loadButton != null)
            {
                this.loadButton.Click -= new EventHandler(this.LoadButtonClick);
            }
            if (this.appendButton != null)
            {
                this.appendButton.Click -= new EventHandler(this.AppendButtonClick);
            }
            if (this.outputBox != null)
            {
                this.outputBox.TextChanged -= new EventHandler(this.OutputBoxTextChanged);
            }
        }
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the toolbar, with a hidden caption label and the three buttons, above a text box that
    /// fills the rest. It also wires the Click and TextChanged handlers that Dispose later removes.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(TextLoaderControl));
        this.toolStrip = new ToolStrip();
        this.caption = new ToolStripLabel();
        this.loadButton = new ToolStripButton();
        this.appendButton = new ToolStripButton();
        this.clearButton = new ToolStripButton();
        this.outputBox = new TextBox();
        this.toolStrip.SuspendLayout();
        base.SuspendLayout();
        this.toolStrip.Items.AddRange(new ToolStripItem[]
        {
            this.caption,
            this.loadButton,
            this.appendButton,
            this.clearButton
        });
        this.toolStrip.Location = new System.Drawing.Point(0, 0);
        this.toolStrip.Name = "tsTextbook";
        this.toolStrip.Size = new System.Drawing.Size(530, 25);
        this.toolStrip.TabIndex = 1;
        this.toolStrip.Text = "toolStrip1";
        this.caption.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold);
        this.caption.ForeColor = System.Drawing.Color.SteelBlue;
        this.caption.Name = "tslTextbook";
        this.caption.Size = new System.Drawing.Size(15, 22);
        this.caption.Text = "0";
        this.caption.Visible = false;
        this.loadButton.AutoToolTip = false;
        this.loadButton.Image = (System.Drawing.Image)componentResourceManager.GetObject("tsbUndo.Image");
        this.loadButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.loadButton.Name = "tsbUndo";
        this.loadButton.Size = new System.Drawing.Size(141, 22);
        this.loadButton.Text = "Vrátit zpìt";
        this.loadButton.ToolTipText = "Vrátit text poslední uloženého souboru";
        this.loadButton.Click += new EventHandler(this.LoadButtonClick);
        this.appendButton.AutoToolTip = false;
        this.appendButton.Image = (System.Drawing.Image)componentResourceManager.GetObject("tsbInsertFromFile.Image");
        this.appendButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.appendButton.Name = "tsbInsertFromFile";
        this.appendButton.Size = new System.Drawing.Size(196, 22);
        this.appendButton.Text = "Vložit ze souboru...";
        this.appendButton.ToolTipText = "Vložit rtf soubor za aktuální pozici kurzoru ";
        this.appendButton.Click += new EventHandler(this.AppendButtonClick);
        this.clearButton.AutoToolTip = false;
        this.clearButton.Image = (System.Drawing.Image)componentResourceManager.GetObject("tsbClear.Image");
        this.clearButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.clearButton.Name = "tsbClear";
        this.clearButton.Size = new System.Drawing.Size(94, 22);
        this.clearButton.Text = "Vymazat";
        this.clearButton.Click += new EventHandler(this.ClearButtonClick);
        this.outputBox.Dock = DockStyle.Fill;
        this.outputBox.Location = new System.Drawing.Point(0, 25);
        this.outputBox.MaxLength = 0;
        this.outputBox.Multiline = true;
        this.outputBox.Name = "tbText";
        this.outputBox.ScrollBars = ScrollBars.Vertical;
        this.outputBox.Size = new System.Drawing.Size(530, 250);
        this.outputBox.TabIndex = 2;
        this.outputBox.TextChanged += new EventHandler(this.OutputBoxTextChanged);
        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.outputBox);
        this.Controls.Add(this.toolStrip);
        this.Name = "ctlTextBook";
        this.Size = new System.Drawing.Size(530, 275);
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        base.ResumeLayout(false);
        base.PerformLayout();
    }

    /// <summary>
    /// Handlers for text changes, added and removed through AddChanged and RemoveChanged.
    /// </summary>
    private EventHandler changed;

    private bool loadHidden;

    private bool appendHidden;

    private bool clearHidden;

    private bool textShown;

    private bool toolbarHidden;

    private IContainer components = null;

    private ToolStrip toolStrip;

    /// <summary>
    /// Holds the text; it is internal, so code in the same assembly can reach the box directly.
    /// </summary>
    internal TextBox outputBox;

    public ToolStripButton loadButton;

    public ToolStripButton appendButton;

    public ToolStripLabel caption;

    public ToolStripButton clearButton;

    private MainApplication application;
}
