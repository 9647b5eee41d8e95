namespace valdatra
{
    sealed partial class SqlServerSelectForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlServerSelectForm));
			this.bBars = new System.Windows.Forms.ToolStrip();
			this.bBtnOk = new System.Windows.Forms.ToolStripButton();
			this.bBtnCancel = new System.Windows.Forms.ToolStripButton();
			this.tcTypeOfSource = new System.Windows.Forms.TabControl();
			this.tpTransaction = new System.Windows.Forms.TabPage();
			this.lbFoundedMachines = new System.Windows.Forms.ListBox();
			this.tpSource = new System.Windows.Forms.TabPage();
			this.lbFoundedNetworkMachines = new System.Windows.Forms.ListBox();
			this.lblAreChose2 = new System.Windows.Forms.Label();
			this.noteLabel = new DevExpress.XtraEditors.LabelControl();
			this.bBars.SuspendLayout();
			this.tcTypeOfSource.SuspendLayout();
			this.tpTransaction.SuspendLayout();
			this.tpSource.SuspendLayout();
			this.SuspendLayout();
			// 
			// bBars
			// 
			this.bBars.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bBtnOk,
            this.bBtnCancel});
			this.bBars.Location = new System.Drawing.Point(0, 0);
			this.bBars.Name = "bBars";
			this.bBars.Size = new System.Drawing.Size(372, 25);
			this.bBars.TabIndex = 0;
			this.bBars.Text = "toolStrip1";
			// 
			// bBtnOk
			// 
			this.bBtnOk.Image = ((System.Drawing.Image)(resources.GetObject("bBtnOk.Image")));
			this.bBtnOk.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bBtnOk.Name = "bBtnOk";
			this.bBtnOk.Size = new System.Drawing.Size(43, 22);
			this.bBtnOk.Text = "&Mybrat";
			this.bBtnOk.Click += new System.EventHandler(this.OkButton_Click);
			// 
			// bBtnCancel
			// 
			this.bBtnCancel.Image = ((System.Drawing.Image)(resources.GetObject("bBtnCancel.Image")));
			this.bBtnCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bBtnCancel.Name = "bBtnCancel";
			this.bBtnCancel.Size = new System.Drawing.Size(62, 22);
			this.bBtnCancel.Text = "Storno...";
			this.bBtnCancel.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// tcTypeOfSource
			// 
			this.tcTypeOfSource.Controls.Add(this.tpTransaction);
			this.tcTypeOfSource.Controls.Add(this.tpSource);
			this.tcTypeOfSource.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcTypeOfSource.Location = new System.Drawing.Point(0, 25);
			this.tcTypeOfSource.Name = "tcTypeOfSource";
			this.tcTypeOfSource.SelectedIndex = 0;
			this.tcTypeOfSource.Size = new System.Drawing.Size(372, 485);
			this.tcTypeOfSource.TabIndex = 1;
			this.tcTypeOfSource.Selected += new System.Windows.Forms.TabControlEventHandler(this.tcTypeOfSource_SelectedIndexChanged);
			// 
			// tpTransaction
			// 
			this.tpTransaction.Controls.Add(this.noteLabel);
			this.tpTransaction.Controls.Add(this.lbFoundedMachines);
			this.tpTransaction.Location = new System.Drawing.Point(4, 24);
			this.tpTransaction.Name = "tpTransaction";
			this.tpTransaction.Padding = new System.Windows.Forms.Padding(3);
			this.tpTransaction.Size = new System.Drawing.Size(364, 457);
			this.tpTransaction.TabIndex = 0;
			this.tpTransaction.Text = "Vyhledat lokálně\r\n";
			this.tpTransaction.UseVisualStyleBackColor = true;
			// 
			// lbFoundedMachines
			// 
			this.lbFoundedMachines.FormattingEnabled = true;
			this.lbFoundedMachines.ItemHeight = 15;
			this.lbFoundedMachines.Location = new System.Drawing.Point(3, 3);
			this.lbFoundedMachines.Name = "lbFoundedMachines";
			this.lbFoundedMachines.Size = new System.Drawing.Size(355, 199);
			this.lbFoundedMachines.TabIndex = 0;
			this.lbFoundedMachines.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbFoundedMachines_MouseDoubleClick);
			// 
			// tpSource
			// 
			this.tpSource.Controls.Add(this.lbFoundedNetworkMachines);
			this.tpSource.Location = new System.Drawing.Point(4, 24);
			this.tpSource.Name = "tpSource";
			this.tpSource.Padding = new System.Windows.Forms.Padding(3);
			this.tpSource.Size = new System.Drawing.Size(364, 379);
			this.tpSource.TabIndex = 1;
			this.tpSource.Text = "Vyhledat na síti";
			this.tpSource.UseVisualStyleBackColor = true;
			// 
			// lbFoundedNetworkMachines
			// 
			this.lbFoundedNetworkMachines.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbFoundedNetworkMachines.FormattingEnabled = true;
			this.lbFoundedNetworkMachines.ItemHeight = 15;
			this.lbFoundedNetworkMachines.Location = new System.Drawing.Point(3, 3);
			this.lbFoundedNetworkMachines.Name = "lbFoundedNetworkMachines";
			this.lbFoundedNetworkMachines.Size = new System.Drawing.Size(358, 373);
			this.lbFoundedNetworkMachines.TabIndex = 1;
			this.lbFoundedNetworkMachines.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbFoundedNetworkMachines_MouseDoubleClick);
			// 
			// lblAreChose2
			// 
			this.lblAreChose2.Location = new System.Drawing.Point(22, 4);
			this.lblAreChose2.Name = "lblAreChose2";
			this.lblAreChose2.Size = new System.Drawing.Size(275, 55);
			this.lblAreChose2.TabIndex = 2;
			this.lblAreChose2.Text = "Následně byla nalezena připojení k serveru nake:";
			// 
			// noteLabel
			// 
			this.noteLabel.AllowHtmlString = true;
			this.noteLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
			this.noteLabel.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.noteLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.noteLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.noteLabel.Cursor = System.Windows.Forms.Cursors.Default;
			this.noteLabel.Location = new System.Drawing.Point(9, 222);
			this.noteLabel.Name = "labelControlOtherInfo";
			this.noteLabel.Size = new System.Drawing.Size(345, 135);
			this.noteLabel.TabIndex = 204;
			this.noteLabel.Text = "nevim co sem, spising nepodarilo se mi spustit sem entity pro ziskani jmen instan" +
    "ci sql servrů ze síte azodpověď je -nemám oprávnění";
			// 
			// sReport_xlsVersion
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 510);
			this.Controls.Add(this.tcTypeOfSource);
			this.Controls.Add(this.bBars);
			this.Font = new System.Drawing.Font("Tahoma", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "sReport_xlsVersion";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Výberte zdroj pro transakcí";
			this.Load += new System.EventHandler(this.SqlServerSelectForm_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSelection_KeyDown);
			this.bBars.ResumeLayout(false);
			this.bBars.PerformLayout();
			this.tcTypeOfSource.ResumeLayout(false);
			this.tpTransaction.ResumeLayout(false);
			this.tpSource.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip bBars;
        private System.Windows.Forms.ToolStripButton bBtnOk;
        private System.Windows.Forms.ToolStripButton bBtnCancel;
        private System.Windows.Forms.TabControl tcTypeOfSource;
        private System.Windows.Forms.TabPage tpTransaction;
        private System.Windows.Forms.ListBox lbFoundedMachines;
        private System.Windows.Forms.TabPage tpSource;
        private System.Windows.Forms.ListBox lbFoundedNetworkMachines;
        private System.Windows.Forms.Label lblAreChose2;
        internal DevExpress.XtraEditors.LabelControl noteLabel;
    }
}
