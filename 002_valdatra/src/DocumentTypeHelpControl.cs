/*
 * Builds help text for a single docked label. SetHelpText joins fixed lines, adds a line when the
 * user lacks AllowNakupniCena and a line for Nabidka or Objednavka, then replaces the label text.
 * Other document types get no type-specific line.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using valdatra;

sealed class DocumentTypeHelpControl : UserControl {

    private System.ComponentModel.IContainer components;

    private LabelControl helpLabel;

    public DocumentTypeHelpControl() {
        InitializeComponent();
    }

    public void SetHelpText(ObjRalsalioPopDokladTypeEnum doklTyp, bool allowNakupniCena) {
        StringBuilder vypisInfo = new StringBuilder(StringResources.hic(-1776117592));
        vypisInfo.AppendLine();
        vypisInfo.AppendLine(StringResources.hic(-1776116917));
        vypisInfo.AppendLine(StringResources.hic(-1776117152));
        vypisInfo.AppendLine(StringResources.hic(-1776116367));
        // Appending a newline through AppendLine gives two breaks, which leaves a blank line
        // before the conditional parts.
        vypisInfo.AppendLine(Environment.NewLine);

        if (!allowNakupniCena) {
            vypisInfo.AppendLine(StringResources.hic(-1776116296));
        }

        switch (doklTyp) {
            case ObjRalsalioPopDokladTypeEnum.Nabidka:
                vypisInfo.AppendLine(StringResources.hic(-1776116561));
                break;
            case ObjRalsalioPopDokladTypeEnum.Objednavka:
                vypisInfo.AppendLine(StringResources.hic(-1776115814));
                break;
        }

        // AllowHtmlString is on, so any tags in these strings that LabelControl supports are
        // rendered rather than shown literally.
        helpLabel.Text = vypisInfo.ToString();
    }

    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    void InitializeComponent() {
        helpLabel = new LabelControl();
        this.SuspendLayout();
        helpLabel.AllowHtmlString = true;
        helpLabel.Appearance.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9f);
        helpLabel.Appearance.ForeColor = Color.SlateGray;
        helpLabel.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
        helpLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
        helpLabel.Dock = DockStyle.Fill;
        helpLabel.Location = new Point(14, 71);
        helpLabel.Margin = new Padding(0);
        helpLabel.Name = StringResources.hic(-1776071202);
        helpLabel.Size = new Size(1035, 15);
        helpLabel.TabIndex = 4;
        helpLabel.Text = StringResources.hic(-1775815831);
        AutoScaleDimensions = new SizeF(7f, 15f);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = SystemColors.Control;
        Controls.Add(helpLabel);
        Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9f);
        Name = StringResources.hic(-1776123583);
        Padding = new Padding(14, 71, 0, 0);
        Size = new Size(1049, 254);
        ResumeLayout(false);
    }
}
