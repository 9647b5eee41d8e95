using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

partial class NameEditForm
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NameEditForm));
        this.JedPanel = new GuardedTabControl();
        this.tabPage1 = new System.Windows.Forms.TabPage();
        this.UniTableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        this.PageHeaderControl = new IconTextField();
        this.tb_Name = new System.Windows.Forms.TextBox();
        this.pb_HeaderImage = new System.Windows.Forms.PictureBox();
        this.la_FormTitle = new System.Windows.Forms.Label();
        this.la_Nazev = new System.Windows.Forms.Label();
        this.JedPanel.SuspendLayout();
        this.tabPage1.SuspendLayout();
        this.UniTableLayoutPanel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pb_HeaderImage)).BeginInit();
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
        this.JedPanel.Size = new System.Drawing.Size(482, 148);
        this.JedPanel.TabIndex = 6;
        // 
        // tabPage1
        // 
        this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
        this.tabPage1.Controls.Add(this.UniTableLayoutPanel1);
        this.tabPage1.Location = new System.Drawing.Point(4, 5);
        this.tabPage1.Name = StringResources.hic(-1775801459);
        this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage1.Size = new System.Drawing.Size(474, 139);
        this.tabPage1.TabIndex = 0;
        this.tabPage1.Text = StringResources.hic(-1775801459);
        // 
        // UniTableLayoutPanel1
        // 
        this.UniTableLayoutPanel1.ColumnCount = 2;
        this.UniTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
        this.UniTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.UniTableLayoutPanel1.Controls.Add(this.PageHeaderControl, 0, 0);
        this.UniTableLayoutPanel1.Controls.Add(this.tb_Name, 1, 3);
        this.UniTableLayoutPanel1.Controls.Add(this.pb_HeaderImage, 0, 1);
        this.UniTableLayoutPanel1.Controls.Add(this.la_FormTitle, 1, 2);
        this.UniTableLayoutPanel1.Controls.Add(this.la_Nazev, 1, 1);
        this.UniTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.UniTableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
        this.UniTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
        this.UniTableLayoutPanel1.Name = StringResources.hic(-1775802838);
        this.UniTableLayoutPanel1.Padding = new System.Windows.Forms.Padding(12, 0, 12, 12);
        this.UniTableLayoutPanel1.RowCount = 4;
        this.UniTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
        this.UniTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
        this.UniTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
        this.UniTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.UniTableLayoutPanel1.Size = new System.Drawing.Size(468, 133);
        this.UniTableLayoutPanel1.TabIndex = 34;
        // 
        // PageHeaderControl
        // 
        this.PageHeaderControl.SetText(StringResources.hic(-1775814665));
        this.UniTableLayoutPanel1.SetColumnSpan(this.PageHeaderControl, 2);
        this.PageHeaderControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.PageHeaderControl.Location = new System.Drawing.Point(12, 0);
        this.PageHeaderControl.Margin = new System.Windows.Forms.Padding(0);
        this.PageHeaderControl.Name = StringResources.hic(-1775819807);
        this.PageHeaderControl.Size = new System.Drawing.Size(444, 24);
        this.PageHeaderControl.TabIndex = 1;
        // 
        // tb_Name
        // 
        this.tb_Name.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tb_Name.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9F);
        this.tb_Name.Location = new System.Drawing.Point(52, 78);
        this.tb_Name.Margin = new System.Windows.Forms.Padding(0);
        this.tb_Name.MaxLength = 255;
        this.tb_Name.Name = StringResources.hic(-1775801731);
        this.tb_Name.Size = new System.Drawing.Size(404, 23);
        this.tb_Name.TabIndex = 32;
        // 
        // pb_HeaderImage
        // 
        this.pb_HeaderImage.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pb_HeaderImage.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.hic(-1775820157))));
        this.pb_HeaderImage.Location = new System.Drawing.Point(12, 24);
        this.pb_HeaderImage.Margin = new System.Windows.Forms.Padding(0);
        this.pb_HeaderImage.Name = StringResources.hic(-1775819394);
        this.pb_HeaderImage.Size = new System.Drawing.Size(40, 32);
        this.pb_HeaderImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.pb_HeaderImage.TabIndex = 3;
        this.pb_HeaderImage.TabStop = false;
        // 
        // la_FormTitle
        // 
        this.la_FormTitle.AutoSize = true;
        this.la_FormTitle.Dock = System.Windows.Forms.DockStyle.Fill;
        this.la_FormTitle.Location = new System.Drawing.Point(52, 56);
        this.la_FormTitle.Margin = new System.Windows.Forms.Padding(0);
        this.la_FormTitle.Name = StringResources.hic(-1775822361);
        this.la_FormTitle.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
        this.la_FormTitle.Size = new System.Drawing.Size(404, 22);
        this.la_FormTitle.TabIndex = 33;
        this.la_FormTitle.Text = StringResources.hic(-1775801746);
        this.la_FormTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // la_Nazev
        // 
        this.la_Nazev.Dock = System.Windows.Forms.DockStyle.Fill;
        this.la_Nazev.Location = new System.Drawing.Point(52, 24);
        this.la_Nazev.Margin = new System.Windows.Forms.Padding(0);
        this.la_Nazev.Name = StringResources.hic(-1775801787);
        this.la_Nazev.Size = new System.Drawing.Size(404, 32);
        this.la_Nazev.TabIndex = 2;
        this.la_Nazev.Text = StringResources.hic(-1775801801);
        // 
        // NameEditForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(482, 173);
        this.Controls.Add(this.JedPanel);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.hic(-1775815097))));
        this.Name = StringResources.hic(-1775801038);
        this.Text = StringResources.hic(-1775801038);
        this.Controls.SetChildIndex(this.JedPanel, 0);
        this.JedPanel.ResumeLayout(false);
        this.tabPage1.ResumeLayout(false);
        this.UniTableLayoutPanel1.ResumeLayout(false);
        this.UniTableLayoutPanel1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pb_HeaderImage)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion

    private GuardedTabControl JedPanel;
    private System.Windows.Forms.TableLayoutPanel UniTableLayoutPanel1;
    private IconTextField PageHeaderControl;
    private System.Windows.Forms.TextBox tb_Name;
    private System.Windows.Forms.PictureBox pb_HeaderImage;
    private System.Windows.Forms.Label la_FormTitle;
    private System.Windows.Forms.Label la_Nazev;
    private System.Windows.Forms.TabPage tabPage1;
}
