using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

partial class UnitCountEditForm
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Windows Form Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            Shown -= new EventHandler(OnShown);
        }
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UnitCountEditForm));
        this.JedPanel = new GuardedTabControl();
        this.al_LabelN2 = new System.Windows.Forms.Label();
        this.al_Info = new System.Windows.Forms.Label();
        this.tabPage1 = new System.Windows.Forms.TabPage();
        this.tb_Popis = new System.Windows.Forms.TextBox();
        this.al_Popis = new System.Windows.Forms.Label();
        this.al_PocetMJ = new System.Windows.Forms.Label();
        this.HlavicekStrankyControl = new IconTextField();
        this.unitCountUpDown = new DecimalTextBox();
        this.panel1 = new System.Windows.Forms.Panel();
        this.JedPanel.SuspendLayout();
        this.tabPage1.SuspendLayout();
        this.panel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // JedPanel
        // 
        this.JedPanel.Controls.Add(this.tabPage1);
        this.JedPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.JedPanel.ItemSize = new System.Drawing.Size(74, 1);
        this.JedPanel.Location = new System.Drawing.Point(0, 25);
        this.JedPanel.Name = StringResources.hic(-1775813084);
        this.JedPanel.SetSelectedIndex(0);
        this.JedPanel.SetSelectionEnabled(false);
        this.JedPanel.Size = new System.Drawing.Size(419, 191);
        this.JedPanel.TabIndex = 6;
        // 
        // al_LabelN2
        // 
        this.al_LabelN2.AutoSize = true;
        this.al_LabelN2.Location = new System.Drawing.Point(131, 99);
        this.al_LabelN2.Name = StringResources.hic(-1775820265);
        this.al_LabelN2.Size = new System.Drawing.Size(12, 15);
        this.al_LabelN2.TabIndex = 74;
        this.al_LabelN2.Text = StringResources.hic(-1775888601);
        // 
        // al_Info
        // 
        this.al_Info.Dock = System.Windows.Forms.DockStyle.Fill;
        this.al_Info.Location = new System.Drawing.Point(0, 0);
        this.al_Info.Name = StringResources.hic(-1775820187);
        this.al_Info.Padding = new System.Windows.Forms.Padding(17, 0, 0, 0);
        this.al_Info.Size = new System.Drawing.Size(405, 48);
        this.al_Info.TabIndex = 75;
        this.al_Info.Text = StringResources.hic(-1775887882);
        // 
        // tabPage1
        // 
        this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
        this.tabPage1.Controls.Add(this.panel1);
        this.tabPage1.Controls.Add(this.al_LabelN2);
        this.tabPage1.Controls.Add(this.unitCountUpDown);
        this.tabPage1.Controls.Add(this.al_Popis);
        this.tabPage1.Controls.Add(this.tb_Popis);
        this.tabPage1.Controls.Add(this.al_PocetMJ);
        this.tabPage1.Controls.Add(this.HlavicekStrankyControl);
        this.tabPage1.Location = new System.Drawing.Point(4, 5);
        this.tabPage1.Name = StringResources.hic(-1775801459);
        this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage1.Size = new System.Drawing.Size(411, 182);
        this.tabPage1.TabIndex = 0;
        this.tabPage1.Text = StringResources.hic(-1775888915);
        // 
        // tb_Popis
        // 
        this.tb_Popis.Location = new System.Drawing.Point(14, 48);
        this.tb_Popis.MaxLength = 100;
        this.tb_Popis.Name = StringResources.hic(-1775879391);
        this.tb_Popis.ReadOnly = true;
        this.tb_Popis.Size = new System.Drawing.Size(384, 23);
        this.tb_Popis.TabIndex = 40;
        this.tb_Popis.TabStop = false;
        // 
        // al_Popis
        // 
        this.al_Popis.AutoSize = true;
        this.al_Popis.Location = new System.Drawing.Point(14, 30);
        this.al_Popis.Name = StringResources.hic(-1775879405);
        this.al_Popis.Size = new System.Drawing.Size(80, 15);
        this.al_Popis.TabIndex = 41;
        this.al_Popis.Text = StringResources.hic(-1775888612);
        // 
        // al_PocetMJ
        // 
        this.al_PocetMJ.AutoSize = true;
        this.al_PocetMJ.Location = new System.Drawing.Point(14, 78);
        this.al_PocetMJ.Name = StringResources.hic(-1775888387);
        this.al_PocetMJ.Size = new System.Drawing.Size(60, 15);
        this.al_PocetMJ.TabIndex = 39;
        this.al_PocetMJ.Text = StringResources.hic(-1775888406);
        // 
        // HlavicekStrankyControl
        // 
        this.HlavicekStrankyControl.SetText(StringResources.hic(-1775888293));
        this.HlavicekStrankyControl.Location = new System.Drawing.Point(7, 7);
        this.HlavicekStrankyControl.Name = StringResources.hic(-1775819807);
        this.HlavicekStrankyControl.Size = new System.Drawing.Size(392, 21);
        this.HlavicekStrankyControl.TabIndex = 1;
        this.HlavicekStrankyControl.TabStop = false;
        // 
        // unitCountUpDown
        // 
        this.unitCountUpDown.SetIsFormatted(true);
        this.unitCountUpDown.SetDecimalDigits(4);
        this.unitCountUpDown.SetDecimalSeparator(StringResources.hic(-1775816275));
        this.unitCountUpDown.SetGroupSeparator(StringResources.hic(-1775816299));
        this.unitCountUpDown.SetValue(new decimal(new int[] {
        0,
        0,
        0,
        262144}));
        this.unitCountUpDown.Location = new System.Drawing.Point(14, 96);
        this.unitCountUpDown.SetMaxValue(StringResources.hic(-1775816137));
        this.unitCountUpDown.SetMinValue(StringResources.hic(-1775816315));
        this.unitCountUpDown.Name = StringResources.hic(-1775888593);
        this.unitCountUpDown.ApplyValue(new decimal(new int[] {
        0,
        0,
        0,
        262144}));
        this.unitCountUpDown.Size = new System.Drawing.Size(111, 23);
        this.unitCountUpDown.TabIndex = 0;
        this.unitCountUpDown.Text = StringResources.hic(-1775879897);
        this.unitCountUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // panel1
        // 
        this.panel1.Controls.Add(this.al_Info);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panel1.Location = new System.Drawing.Point(3, 131);
        this.panel1.Name = StringResources.hic(-1775810672);
        this.panel1.Size = new System.Drawing.Size(405, 48);
        this.panel1.TabIndex = 77;
        // 
        // UnitCountEditForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(419, 216);
        this.Controls.Add(this.JedPanel);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.hic(-1775815097))));
        this.Name = StringResources.hic(-1775888333);
        this.Text = StringResources.hic(-1775888333);
        this.Shown += new System.EventHandler(this.OnShown);
        this.Controls.SetChildIndex(this.JedPanel, 0);
        this.JedPanel.ResumeLayout(false);
        this.tabPage1.ResumeLayout(false);
        this.tabPage1.PerformLayout();
        this.panel1.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private GuardedTabControl JedPanel;
    private System.Windows.Forms.Label al_LabelN2;
    private System.Windows.Forms.Label al_Info;
    public DecimalTextBox unitCountUpDown;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.TextBox tb_Popis;
    private System.Windows.Forms.Label al_Popis;
    private System.Windows.Forms.Label al_PocetMJ;
    private IconTextField HlavicekStrankyControl;

}
