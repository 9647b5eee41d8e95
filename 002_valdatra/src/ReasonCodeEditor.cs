/*
 * Edit form for a ProcessingRecord. LoadFromObject copies DuvodZpracovani, Code and PlatnostPocet
 * into the controls, and SaveToObject writes them back and calls InsertRecord. A negative
 * PlatnostPocet means unlimited validity and maps to combo index 0; any other value selects index
 * 1 and fills the days box. UpdateControlStates hides the days box for index 0, and combo changes
 * trigger it unless LockFormControlEvents is set.
 */
#region Using directives

using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;

using valdatra;
using DevExpress.XtraEditors;

#endregion

internal sealed class ReasonCodeEditor : BaseEditForm
{
    private System.ComponentModel.IContainer components;
    private GuardedTabControl xTabControl1;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.Label lblClientName;
    private System.Windows.Forms.TextBox txtComment;
    private System.Windows.Forms.TextBox txtClientName;
    private IconTextField lblIdentificationName;
    private System.Windows.Forms.Label lblValidityDays;
    private DecimalTextBox intValidityDays;
    private System.Windows.Forms.ComboBox cbIsValidUnlimited;
    private System.Windows.Forms.Label lblIsValidUnlimited;

    public ReasonCodeEditor()
    {
        InitializeComponent();
    }

    protected override void LoadFromObject()
    {
        base.LoadFromObject();

        txtComment.Text = ((ProcessingRecord)BaseObject).DuvodZpracovani;
        txtClientName.Text = ((ProcessingRecord)BaseObject).Code;
        // For example, -1 selects index 0 and the days box keeps its value of 0, while 30 selects
        // index 1 and the box shows 30.
        if (((ProcessingRecord)BaseObject).PlatnostPocet < 0)
        {
            cbIsValidUnlimited.SelectedIndex = 0;
        }
        else
        {
            cbIsValidUnlimited.SelectedIndex = 1;
            intValidityDays.SetValue(((ProcessingRecord)BaseObject).PlatnostPocet);
        }

        // Code can be typed only while the record is new.
        txtClientName.ReadOnly = !((ProcessingRecord)BaseObject).IsNew;
        // Records whose Code equals AutomatKod get their comment, code and validity combo
        // disabled.
        if (((ProcessingRecord)BaseObject).Code == ProcessingRecord.AutomatKod)
        {
            txtComment.Enabled = false;
            txtClientName.Enabled = false;
            cbIsValidUnlimited.Enabled = false;
        }

        // Focus failures are swallowed so that the state refresh below still runs.
        try
        {
            txtComment.Select();
        }
        catch { }
        //refreshstate
        this.SetState(this.Controls);
    }

    /// <summary>
    /// Apply user changes
    /// </summary>
    protected override bool SaveToObject()
    {
        bool ret = false;
        // If base validation fails, false is returned and nothing is written to the record.
        if (!base.SaveToObject()) return ret;
        
        ((ProcessingRecord)BaseObject).DuvodZpracovani = txtComment.Text;
        ((ProcessingRecord)BaseObject).Code = txtClientName.Text;
        ((ProcessingRecord)BaseObject).PlatnostPocet = (cbIsValidUnlimited.SelectedIndex == 0) ? -1 : (int)intValidityDays.GetValue();

        // The edited values are already on the record at this point, so they remain there even if
        // InsertRecord fails and false is returned.
        if (!((ProcessingRecord)BaseObject).InsertRecord())
        {
            ((ProcessingRecord)BaseObject).BaseApplication.ShowErrorMessage(string.Format("Nelze uložit objekt. {0}", ((ProcessingRecord)BaseObject).ErrorMessage));
            return ret;
        }

        ret = true;
        return ret;
    }

    protected override void UpdateControlStates()
    {
        // Index 0 hides the box; any other index, including -1 for no selection, shows it.
        this.intValidityDays.Visible = !(cbIsValidUnlimited.SelectedIndex == 0);
    }
    
    private void cbIsValidUnlimited_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!this.LockFormControlEvents)
            UpdateControlStates();
    }

    /// <summary>
    /// The designer-added SelectedIndexChanged handler is detached before components and the base
    /// form are disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && cbIsValidUnlimited != null)
        {
            cbIsValidUnlimited.SelectedIndexChanged -= new System.EventHandler(this.cbIsValidUnlimited_SelectedIndexChanged);
        }
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    ///  required method for Designer support
    /// </summary>
    private void InitializeComponent()
    {
        this.xTabControl1 = new GuardedTabControl();
        this.tabPage1 = new System.Windows.Forms.TabPage();
        this.intValidityDays = new DecimalTextBox();
        this.cbIsValidUnlimited = new System.Windows.Forms.ComboBox();
        this.lblIsValidUnlimited = new System.Windows.Forms.Label();
        this.lblValidityDays = new System.Windows.Forms.Label();
        this.lblClientName = new System.Windows.Forms.Label();
        this.txtComment = new System.Windows.Forms.TextBox();
        this.txtClientName = new System.Windows.Forms.TextBox();
        this.lblIdentificationName = new IconTextField();
        this.xTabControl1.SuspendLayout();
        this.tabPage1.SuspendLayout();
        this.SuspendLayout();
        // 
        // xTabControl1
        // 
        this.xTabControl1.Controls.Add(this.tabPage1);
        this.xTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.xTabControl1.ItemSize = new System.Drawing.Size(58, 1);
        this.xTabControl1.Location = new System.Drawing.Point(0, 25);
        this.xTabControl1.Name = "xTabControl1";
        this.xTabControl1.SetSelectedIndex(0);
        this.xTabControl1.SetSelectionEnabled(false);
        this.xTabControl1.Size = new System.Drawing.Size(596, 132);
        this.xTabControl1.TabIndex = 5;
        this.xTabControl1.TabStop = false;
        // 
        // tabPage1
        // 
        this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
        this.tabPage1.Controls.Add(this.intValidityDays);
        this.tabPage1.Controls.Add(this.cbIsValidUnlimited);
        this.tabPage1.Controls.Add(this.lblIsValidUnlimited);
        this.tabPage1.Controls.Add(this.lblValidityDays);
        this.tabPage1.Controls.Add(this.txtClientName);
        this.tabPage1.Controls.Add(this.lblClientName);
        this.tabPage1.Controls.Add(this.txtComment);
        this.tabPage1.Controls.Add(this.lblIdentificationName);
        this.tabPage1.Location = new System.Drawing.Point(4, 5);
        this.tabPage1.Name = "tabPage1";
        this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage1.Size = new System.Drawing.Size(588, 123);
        this.tabPage1.TabIndex = 0;
        this.tabPage1.Text = "Základní informace";
        // 
        // intValidityDays
        // 
        this.intValidityDays.SetIsFormatted(true);
        this.intValidityDays.SetDecimalDigits(0);
        this.intValidityDays.SetDecimalSeparator(StringResources.hic(-1775816275));
        this.intValidityDays.SetGroupSeparator(StringResources.hic(-1775816299));
        this.intValidityDays.SetValue(0m);
        this.intValidityDays.Location = new System.Drawing.Point(174, 95);
        this.intValidityDays.SetMaxValue("99999");
        this.intValidityDays.SetMinValue("0");
        this.intValidityDays.Name = "intValidityDays";
        this.intValidityDays.ApplyValue(0m);
        this.intValidityDays.Size = new System.Drawing.Size(38, 23);
        this.intValidityDays.TabIndex = 3;
        this.intValidityDays.Text = "0";
        this.intValidityDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // cbIsValidUnlimited
        // 
        this.cbIsValidUnlimited.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbIsValidUnlimited.FormattingEnabled = true;
        this.cbIsValidUnlimited.Items.AddRange(new object[] {
        "Neomezený počet dnů",
        "Omezený počet dnů"});
        this.cbIsValidUnlimited.Location = new System.Drawing.Point(14, 95);
        this.cbIsValidUnlimited.Name = "cbIsValidUnlimited";
        this.cbIsValidUnlimited.Size = new System.Drawing.Size(152, 23);
        this.cbIsValidUnlimited.TabIndex = 2;
        this.cbIsValidUnlimited.SelectedIndexChanged += new System.EventHandler(this.cbIsValidUnlimited_SelectedIndexChanged);
        // 
        // lblIsValidUnlimited
        // 
        this.lblIsValidUnlimited.AutoSize = true;
        this.lblIsValidUnlimited.Location = new System.Drawing.Point(14, 77);
        this.lblIsValidUnlimited.Name = "lblIsValidUnlimited";
        this.lblIsValidUnlimited.Size = new System.Drawing.Size(50, 15);
        this.lblIsValidUnlimited.TabIndex = 35;
        this.lblIsValidUnlimited.Text = "Platnost:";
        // 
        // lblValidityDays
        // 
        this.lblValidityDays.AutoSize = true;
        this.lblValidityDays.Location = new System.Drawing.Point(433, 30);
        this.lblValidityDays.Name = "lblValidityDays";
        this.lblValidityDays.Size = new System.Drawing.Size(28, 15);
        this.lblValidityDays.TabIndex = 34;
        this.lblValidityDays.Text = "Typ:";
        // 
        // lblClientName
        // 
        this.lblClientName.AutoSize = true;
        this.lblClientName.Location = new System.Drawing.Point(14, 30);
        this.lblClientName.Name = "lblClientName";
        this.lblClientName.Size = new System.Drawing.Size(187, 15);
        this.lblClientName.TabIndex = 32;
        this.lblClientName.Text = "Jméno zůstupce na straně klienta:";
        // 
        // txtComment
        // 
        this.txtComment.Location = new System.Drawing.Point(14, 48);
        this.txtComment.MaxLength = 100;
        this.txtComment.Name = "txtComment";
        this.txtComment.Size = new System.Drawing.Size(410, 23);
        this.txtComment.TabIndex = 0;
        // 
        // txtClientName
        // 
        this.txtClientName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.txtClientName.Location = new System.Drawing.Point(433, 48);
        this.txtClientName.MaxLength = 20;
        this.txtClientName.Name = "txtClientName";
        this.txtClientName.Size = new System.Drawing.Size(149, 23);
        this.txtClientName.TabIndex = 1;
        // 
        // lblIdentificationName
        // 
        this.lblIdentificationName.SetText("Jméno elementu");
        this.lblIdentificationName.Location = new System.Drawing.Point(7, 7);
        this.lblIdentificationName.Name = "lblIdentificationName";
        this.lblIdentificationName.Size = new System.Drawing.Size(575, 21);
        this.lblIdentificationName.TabIndex = 2;
        this.lblIdentificationName.TabStop = false;
        // 
        // ReasonCodeEditor
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(596, 157);
        this.Controls.Add(this.xTabControl1);
        this.Name = "frmIdentificationEdit";
        this.Text = "frmIdentificationEdit";
        this.Controls.SetChildIndex(this.xTabControl1, 0);
        this.xTabControl1.ResumeLayout(false);
        this.tabPage1.ResumeLayout(false);
        this.tabPage1.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion


}
