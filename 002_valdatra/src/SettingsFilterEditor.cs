/*
 * Edits a NameCommentFilter held in BaseObject through a dialog. SetFormCaption copies each filter
 * property into its control, and CanAccept writes the control values back once the base check
 * passes. OnShown enables the name fields only while ZobrazitNazevPC is checked, and the comment
 * fields only while ZobrazitKomentarovePC is checked. The two CheckedChanged handlers rerun it so
 * the enabling follows each toggle.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

internal sealed class SettingsFilterEditor : BaseDialogForm
{
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Stays true until the first SetFormCaption call finishes, so KomentarPC is filled on that
    /// first pass only.
    /// </summary>
    private bool m_Init = true;

    #region Constructor()

    public SettingsFilterEditor()
    {
        InitializeComponent();
    }

    #endregion

    #region Overriden methods

    protected override void SetFormCaption()
    {
        base.SetFormCaption();

        AkceptovatNeuzavrenePC.Checked = (BaseObject as NameCommentFilter).UseNeuzavrene;
        ZobrazitNazevPC.Checked = (BaseObject as NameCommentFilter).UseNazev;
        NazevPC.Text = (BaseObject as NameCommentFilter).Nazev;
        CastShodaPC.Checked = (BaseObject as NameCommentFilter).NazevCast;
        NegaceShodyPC.Checked = (BaseObject as NameCommentFilter).NazevNegace;
        ZobrazitKomentarovePC.Checked = (BaseObject as NameCommentFilter).UseKomentarFlag;
        // The combo has to be filled before SelectedIndex is set below. A WinForms ComboBox throws
        // ArgumentOutOfRangeException for any index other than -1 that lies past its item count.
        if (m_Init)
        {
            FillColorFlags(KomentarPC);
        }
        KomentarPC.SelectedIndex = (BaseObject as NameCommentFilter).KomentarFlag;
        NegaceKomentarePC.Checked = (BaseObject as NameCommentFilter).KomentarFlagNegace;

        // Runs after the checkboxes are loaded, so each dependent control's Enabled state matches
        // the loaded filter rather than the designer defaults.
        OnShown();

        if (m_Init)
        {
            m_Init = false;
        }
    }

    protected override bool CanAccept()
    {
        bool result = false;

        // When the base check fails, nothing is written to the filter.
        if (!base.CanAccept())
            return result;

        (BaseObject as NameCommentFilter).UseNeuzavrene = AkceptovatNeuzavrenePC.Checked;
        (BaseObject as NameCommentFilter).UseNazev = ZobrazitNazevPC.Checked;
        (BaseObject as NameCommentFilter).Nazev = NazevPC.Text;
        (BaseObject as NameCommentFilter).NazevCast = CastShodaPC.Checked;
        (BaseObject as NameCommentFilter).NazevNegace = NegaceShodyPC.Checked;
        (BaseObject as NameCommentFilter).UseKomentarFlag = ZobrazitKomentarovePC.Checked;
        (BaseObject as NameCommentFilter).KomentarFlag = KomentarPC.SelectedIndex;
        (BaseObject as NameCommentFilter).KomentarFlagNegace = NegaceKomentarePC.Checked;

        result = true;

        return result;
    }

    protected override void OnShown()
    {
        base.OnShown();

        // Disabling only greys a control out. Its value is kept and is still saved by CanAccept.
        NazevPC.Enabled = ZobrazitNazevPC.Checked;
        CastShodaPC.Enabled = ZobrazitNazevPC.Checked;
        NegaceShodyPC.Enabled = ZobrazitNazevPC.Checked;
        KomentarPC.Enabled = ZobrazitKomentarovePC.Checked;
        NegaceKomentarePC.Enabled = ZobrazitKomentarovePC.Checked;
    }

    #endregion

    #region Private event handlers

    /// <summary>
    /// Wired to ZobrazitNazevPC.CheckedChanged in InitializeComponent. CbUseChange2 does the same
    /// job for ZobrazitKomentarovePC.
    /// </summary>
    private void CbUseChange(object sender, EventArgs e)
    {
        OnShown();
    }

    private void CbUseChange2(object sender, EventArgs e)
    {
        OnShown();
    }

    #endregion Handlers

    #region Dispose

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Unhooks the handlers attached in InitializeComponent before the base disposes the
            // controls.
            if (ZobrazitNazevPC != null)
                ZobrazitNazevPC.CheckedChanged -= CbUseChange;
            if (ZobrazitKomentarovePC != null)
                ZobrazitKomentarovePC.CheckedChanged -= CbUseChange2;
        }

        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #endregion

    #region Component Designer generated code

    private void InitializeComponent()
    {
        this.PText = new System.Windows.Forms.Panel();
        this.NegaceKomentarePC = new System.Windows.Forms.CheckBox();
        this.KomentarPC = new System.Windows.Forms.ComboBox();
        this.ZobrazitKomentarovePC = new System.Windows.Forms.CheckBox();
        this.AkceptovatNeuzavrenePC = new System.Windows.Forms.CheckBox();
        this.CastShodaPC = new System.Windows.Forms.CheckBox();
        this.NegaceShodyPC = new System.Windows.Forms.CheckBox();
        this.NazevPC = new System.Windows.Forms.TextBox();
        this.ZobrazitNazevPC = new System.Windows.Forms.CheckBox();
        this.HeaderField = new IconTextField();
        this.PText.SuspendLayout();
        this.SuspendLayout();
        // 
        // PText
        // 
        this.PText.Controls.Add(this.NegaceKomentarePC);
        this.PText.Controls.Add(this.KomentarPC);
        this.PText.Controls.Add(this.ZobrazitKomentarovePC);
        this.PText.Controls.Add(this.AkceptovatNeuzavrenePC);
        this.PText.Controls.Add(this.CastShodaPC);
        this.PText.Controls.Add(this.NegaceShodyPC);
        this.PText.Controls.Add(this.NazevPC);
        this.PText.Controls.Add(this.ZobrazitNazevPC);
        this.PText.Controls.Add(this.HeaderField);
        this.PText.Dock = System.Windows.Forms.DockStyle.Fill;
        this.PText.Location = new System.Drawing.Point(0, 25);
        this.PText.Name = "PText";
        this.PText.Size = new System.Drawing.Size(586, 128);
        this.PText.TabIndex = 5;
        // 
        // NegaceKomentarePC
        // 
        this.NegaceKomentarePC.AutoSize = true;
        this.NegaceKomentarePC.Location = new System.Drawing.Point(496, 88);
        this.NegaceKomentarePC.Name = "NegaceKomentarePC";
        this.NegaceKomentarePC.Size = new System.Drawing.Size(64, 19);
        this.NegaceKomentarePC.TabIndex = 22;
        this.NegaceKomentarePC.Text = "Negace";
        this.NegaceKomentarePC.UseVisualStyleBackColor = true;
        // 
        // KomentarPC
        // 
        this.KomentarPC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.KomentarPC.FormattingEnabled = true;
        this.KomentarPC.Location = new System.Drawing.Point(162, 85);
        this.KomentarPC.Name = "KomentarPC";
        this.KomentarPC.Size = new System.Drawing.Size(256, 23);
        this.KomentarPC.TabIndex = 21;
        // 
        // ZobrazitKomentarovePC
        // 
        this.ZobrazitKomentarovePC.AutoSize = true;
        this.ZobrazitKomentarovePC.Location = new System.Drawing.Point(28, 88);
        this.ZobrazitKomentarovePC.Name = "ZobrazitKomentarovePC";
        this.ZobrazitKomentarovePC.Size = new System.Drawing.Size(125, 19);
        this.ZobrazitKomentarovePC.TabIndex = 20;
        this.ZobrazitKomentarovePC.Text = "Filtrovat komentáře:";
        this.ZobrazitKomentarovePC.UseVisualStyleBackColor = true;
        this.ZobrazitKomentarovePC.CheckedChanged += new System.EventHandler(this.CbUseChange2);
        // 
        // AkceptovatNeuzavrenePC
        // 
        this.AkceptovatNeuzavrenePC.AutoSize = true;
        this.AkceptovatNeuzavrenePC.Location = new System.Drawing.Point(28, 42);
        this.AkceptovatNeuzavrenePC.Name = "AkceptovatNeuzavrenePC";
        this.AkceptovatNeuzavrenePC.Size = new System.Drawing.Size(129, 19);
        this.AkceptovatNeuzavrenePC.TabIndex = 0;
        this.AkceptovatNeuzavrenePC.Text = "Akceptovat";
        this.AkceptovatNeuzavrenePC.UseVisualStyleBackColor = true;
        // 
        // CastShodaPC
        // 
        this.CastShodaPC.AutoSize = true;
        this.CastShodaPC.Location = new System.Drawing.Point(432, 65);
        this.CastShodaPC.Name = "CastShodaPC";
        this.CastShodaPC.Size = new System.Drawing.Size(53, 19);
        this.CastShodaPC.TabIndex = 3;
        this.CastShodaPC.Text = "Část";
        this.CastShodaPC.UseVisualStyleBackColor = true;
        // 
        // NegaceShodyPC
        // 
        this.NegaceShodyPC.AutoSize = true;
        this.NegaceShodyPC.Location = new System.Drawing.Point(496, 65);
        this.NegaceShodyPC.Name = "NegaceShodyPC";
        this.NegaceShodyPC.Size = new System.Drawing.Size(64, 19);
        this.NegaceShodyPC.TabIndex = 4;
        this.NegaceShodyPC.Text = "Negace";
        this.NegaceShodyPC.UseVisualStyleBackColor = true;
        // 
        // NazevPC
        // 
        this.NazevPC.Location = new System.Drawing.Point(162, 62);
        this.NazevPC.MaxLength = 100;
        this.NazevPC.Name = "NazevPC";
        this.NazevPC.Size = new System.Drawing.Size(256, 23);
        this.NazevPC.TabIndex = 2;
        // 
        // ZobrazitNazevPC
        // 
        this.ZobrazitNazevPC.AutoSize = true;
        this.ZobrazitNazevPC.Location = new System.Drawing.Point(28, 65);
        this.ZobrazitNazevPC.Name = "ZobrazitNazevPC";
        this.ZobrazitNazevPC.Size = new System.Drawing.Size(118, 19);
        this.ZobrazitNazevPC.TabIndex = 1;
        this.ZobrazitNazevPC.Text = "Filtrovat název:";
        this.ZobrazitNazevPC.UseVisualStyleBackColor = true;
        this.ZobrazitNazevPC.CheckedChanged += new System.EventHandler(this.CbUseChange);
        // 
        // HeaderField
        // 
        this.HeaderField.SetText(StringResources.GetString(-1775828593));
        this.HeaderField.Location = new System.Drawing.Point(14, 14);
        this.HeaderField.Name = StringResources.GetString(-1775819807);
        this.HeaderField.Size = new System.Drawing.Size(558, 21);
        this.HeaderField.TabIndex = 0;
        this.HeaderField.TabStop = false;
        // 
        // SettingsFilterEditor
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(586, 153);
        this.Controls.Add(this.PText);
        this.Name = StringResources.GetString(-1776206799);
        this.Text = StringResources.GetString(-1776206799);
        this.Controls.SetChildIndex(this.PText, 0);
        this.PText.ResumeLayout(false);
        this.PText.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    private System.Windows.Forms.Panel PText;
    private System.Windows.Forms.CheckBox NegaceKomentarePC;
    private System.Windows.Forms.ComboBox KomentarPC;
    private System.Windows.Forms.CheckBox ZobrazitKomentarovePC;
    private System.Windows.Forms.CheckBox AkceptovatNeuzavrenePC;
    private System.Windows.Forms.CheckBox CastShodaPC;
    private System.Windows.Forms.CheckBox NegaceShodyPC;
    private System.Windows.Forms.TextBox NazevPC;
    private System.Windows.Forms.CheckBox ZobrazitNazevPC;
    private IconTextField HeaderField;

    #endregion
}
