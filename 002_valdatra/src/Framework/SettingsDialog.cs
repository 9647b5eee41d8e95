/*
 * Builds a three-column table of labels (caption, found value, current value), one row for each
 * pair that SetEditor passes to AddRow. Every label in a row the editor flags as changed is bold.
 * The OK and Cancel buttons only set DialogResult, which the caller reads after ShowDialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Shows the company data found in the registry beside the data of the card (SettingsEditor's
/// pairs of CompanyLookupControl); the pairs that differ are in bold. OK takes the found data over.
/// </summary>
internal sealed class SettingsDialog : Form
{
    private TableLayoutPanel layoutPanel;
    private Button okButton;
    private Button cancelButton;

    public SettingsDialog()
    {
        InitializeComponent();
    }

    /// <summary>Fills the rows from the editor's pairs and its change flags.</summary>
    public void SetEditor(SettingsEditor editor)
    {
        // Each AddRow call below appends one row, so the four rows appear in this order. A second
        // SetEditor call would append four more rows after them.
        CompanyLookupControl data = editor.Config;
        AddRow(StringResources.GetString("SettingsDialog_Name"), data.Payload(), data.CompanyName(), editor.NameChanged);
        AddRow(StringResources.GetString("SettingsDialog_Address"), data.Endpoint(), data.Address(), editor.PathChanged);
        AddRow(StringResources.GetString("SettingsDialog_RegistrationNumber"), data.Title(), data.RegistrationNumber(), editor.ValueChanged);
        AddRow(StringResources.GetString("SettingsDialog_Street"), data.Category(), data.Street(), editor.TypeChanged);
    }

    private void AddRow(string caption, string found, string current, bool changed)
    {
        // The current row count becomes the index of the new row. A TableLayoutPanel starts with
        // no rows, so the first pair goes to row 0 and the fourth to row 3.
        int row = layoutPanel.RowCount;
        layoutPanel.RowCount = row + 1;
        // Rows are a fixed 24 pixels high, so the four rows take 96 of the panel's initial 110
        // pixels.
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
        string[] texts = { caption, found, current };
        for (int column = 0; column < texts.Length; column++)
        {
            Label label = new Label();
            label.Text = texts[column];
            label.Dock = DockStyle.Fill;
            // A fixed row height leaves no room to wrap, so long values are cut off with an
            // ellipsis.
            label.AutoEllipsis = true;
            // The bold font is derived from the form's Font, which InitializeComponent sets, so
            // the caption is bold along with both values.
            if (changed)
                label.Font = new Font(Font, FontStyle.Bold);
            layoutPanel.Controls.Add(label, column, row);
        }
    }

    /// <summary>
    /// Column 0 is a fixed 90 pixels wide for the captions, and the found and current columns split
    /// the remaining width equally.
    /// </summary>
    private void InitializeComponent()
    {
        layoutPanel = new TableLayoutPanel();
        okButton = new Button();
        cancelButton = new Button();
        SuspendLayout();
        layoutPanel.ColumnCount = 3;
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        layoutPanel.Location = new Point(12, 12);
        layoutPanel.Size = new Size(536, 110);
        layoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        okButton.DialogResult = DialogResult.OK;
        okButton.Location = new Point(380, 132);
        okButton.Size = new Size(83, 27);
        okButton.Text = StringResources.GetString("SettingsDialog_Ok");
        okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new Point(465, 132);
        cancelButton.Size = new Size(83, 27);
        cancelButton.Text = StringResources.GetString("SettingsDialog_Cancel");
        cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        AcceptButton = okButton;
        CancelButton = cancelButton;
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(560, 170);
        Controls.AddRange(new Control[] { layoutPanel, okButton, cancelButton });
        Font = new Font("Microsoft Sans Serif", 9F);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "SettingsDialog";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        ResumeLayout(false);
    }
}
