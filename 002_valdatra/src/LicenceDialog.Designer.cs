partial class LicenceDialog
{
	private System.ComponentModel.IContainer components = null;
	private GuardedTabControl _tabControl;
	private System.Windows.Forms.TabPage _infoTab;
	private System.Windows.Forms.PictureBox _pbLogo;
	private System.Windows.Forms.Label _lblProgramName;
	private System.Windows.Forms.Label RightClickMenu;
	private System.Windows.Forms.Label _lblVersion;
	private System.Windows.Forms.Label lblDiagnosticTitle;
	private System.Windows.Forms.LinkLabel _lnkNewLicenceSupport;
	private System.Windows.Forms.Label lblNetworkTitle;
	private System.Windows.Forms.LinkLabel _lnkShowLicence;
	private System.Windows.Forms.Label _lblMSSQLServer;
	private System.Windows.Forms.Label _lblNetwork;
	private IconTextField gbLicenceTitle;
	private IconTextField lineGroupBox1;
	private DevExpress.XtraEditors.LabelControl _lblHelp;
	private System.Windows.Forms.Button _bLoadLicence;
	private System.Windows.Forms.Button _bRenewLicence;
	private System.Windows.Forms.Button _bPrintLicence;
	private System.Windows.Forms.Label lblPocetuzivatelu;
	private System.Windows.Forms.Label _lblLicence;
	private System.Windows.Forms.Label _lblPlatnostLicence;
	private System.Windows.Forms.Label _lblCompanyName;
	private System.Windows.Forms.Label lblCompanyName;
	private System.Windows.Forms.Label _lblLicencePlatnostDo;
	private System.Windows.Forms.Label _valLicencePlatnaDo;
	private System.Windows.Forms.Label lblLicence;
	private System.Windows.Forms.Label _LblPocetuzivatelu;
	private System.Windows.Forms.Panel gbLicenceGroup;
	private System.Windows.Forms.Label _lblSpustenLicence;
	private System.Windows.Forms.LinkLabel _lnkCreateProtocol;
	private System.Windows.Forms.LinkLabel _lnkAdditionalLicence;

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (_bPrintLicence != null)
			{
				_bPrintLicence.Click -= bPrintLicence_Click;
			}
			if (_bLoadLicence != null)
			{
				_bLoadLicence.Click -= bLoadLicence_Click;
			}
			if (_bRenewLicence != null)
			{
				_bRenewLicence.Click -= bRenewLicence_Click;
			}
			if (_lnkNewLicenceSupport != null)
			{
				_lnkNewLicenceSupport.LinkClicked -= lnkNewLicenceSupport_LinkClicked;
			}
			if (_lnkShowLicence != null)
			{
				_lnkShowLicence.LinkClicked -= lblLicence_LinkClicked;
			}
			if (_lnkCreateProtocol != null)
			{
				_lnkCreateProtocol.LinkClicked -= lnkCreateProtocol_LinkClicked;
			}
		}

		if (disposing && (components != null))
		{
			components.Dispose();
		}
		
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenceDialog));
		this._tabControl = new GuardedTabControl();
		this._infoTab = new System.Windows.Forms.TabPage();
		this._lnkCreateProtocol = new System.Windows.Forms.LinkLabel();
		this._lblSpustenLicence = new System.Windows.Forms.Label();
		this.gbLicenceGroup = new System.Windows.Forms.Panel();
		this._lnkAdditionalLicence = new System.Windows.Forms.LinkLabel();
		this.lblPocetuzivatelu = new System.Windows.Forms.Label();
		this._lblLicencePlatnostDo = new System.Windows.Forms.Label();
		this._lblPlatnostLicence = new System.Windows.Forms.Label();
		this._valLicencePlatnaDo = new System.Windows.Forms.Label();
		this._lblLicence = new System.Windows.Forms.Label();
		this.lblLicence = new System.Windows.Forms.Label();
		this._LblPocetuzivatelu = new System.Windows.Forms.Label();
		this._lblCompanyName = new System.Windows.Forms.Label();
		this.lblCompanyName = new System.Windows.Forms.Label();
		this._bPrintLicence = new System.Windows.Forms.Button();
		this._bLoadLicence = new System.Windows.Forms.Button();
		this._bRenewLicence = new System.Windows.Forms.Button();
		this._lblHelp = new DevExpress.XtraEditors.LabelControl();
		this.lineGroupBox1 = new IconTextField();
		this.gbLicenceTitle = new IconTextField();
		this._lblNetwork = new System.Windows.Forms.Label();
		this._lblMSSQLServer = new System.Windows.Forms.Label();
		this._lnkNewLicenceSupport = new System.Windows.Forms.LinkLabel();
		this.lblNetworkTitle = new System.Windows.Forms.Label();
		this._lnkShowLicence = new System.Windows.Forms.LinkLabel();
		this.lblDiagnosticTitle = new System.Windows.Forms.Label();
		this.RightClickMenu = new System.Windows.Forms.Label();
		this._lblVersion = new System.Windows.Forms.Label();
		this._lblProgramName = new System.Windows.Forms.Label();
		this._pbLogo = new System.Windows.Forms.PictureBox();
		this._tabControl.SuspendLayout();
		this._infoTab.SuspendLayout();
		this.gbLicenceGroup.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this._pbLogo)).BeginInit();
		this.SuspendLayout();
		// 
		// _tabControl
		// 
		this._tabControl.Controls.Add(this._infoTab);
		this._tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
		this._tabControl.ItemSize = new System.Drawing.Size(99, 1);
		this._tabControl.Location = new System.Drawing.Point(0, 25);
		this._tabControl.Name = "_tabControl";
		this._tabControl.SetSelectedIndex(0);
		this._tabControl.SetSelectionEnabled(false);
		this._tabControl.Size = new System.Drawing.Size(451, 544);
		this._tabControl.TabIndex = 2;
		// 
		// _infoTab
		// 
		this._infoTab.BackColor = System.Drawing.SystemColors.Control;
		this._infoTab.Controls.Add(this._lnkCreateProtocol);
		this._infoTab.Controls.Add(this._lblSpustenLicence);
		this._infoTab.Controls.Add(this.gbLicenceGroup);
		this._infoTab.Controls.Add(this._lblCompanyName);
		this._infoTab.Controls.Add(this.lblCompanyName);
		this._infoTab.Controls.Add(this._bPrintLicence);
		this._infoTab.Controls.Add(this._bLoadLicence);
		this._infoTab.Controls.Add(this._bRenewLicence);
		this._infoTab.Controls.Add(this._lblHelp);
		this._infoTab.Controls.Add(this.lineGroupBox1);
		this._infoTab.Controls.Add(this.gbLicenceTitle);
		this._infoTab.Controls.Add(this._lblNetwork);
		this._infoTab.Controls.Add(this._lblMSSQLServer);
		this._infoTab.Controls.Add(this._lnkNewLicenceSupport);
		this._infoTab.Controls.Add(this.lblNetworkTitle);
		this._infoTab.Controls.Add(this._lnkShowLicence);
		this._infoTab.Controls.Add(this.lblDiagnosticTitle);
		this._infoTab.Controls.Add(this.RightClickMenu);
		this._infoTab.Controls.Add(this._lblVersion);
		this._infoTab.Controls.Add(this._lblProgramName);
		this._infoTab.Controls.Add(this._pbLogo);
		this._infoTab.Location = new System.Drawing.Point(4, 5);
		this._infoTab.Name = "_infoTab";
		this._infoTab.Padding = new System.Windows.Forms.Padding(3);
		this._infoTab.Size = new System.Drawing.Size(443, 535);
		this._infoTab.TabIndex = 0;
		this._infoTab.Text = "Licence";
		// 
		// _lnkCreateProtocol
		// 
		this._lnkCreateProtocol.AutoSize = true;
		this._lnkCreateProtocol.Location = new System.Drawing.Point(42, 106);
		this._lnkCreateProtocol.Name = "_lnkCreateProtocol";
		this._lnkCreateProtocol.Size = new System.Drawing.Size(78, 15);
		this._lnkCreateProtocol.TabIndex = 129;
		this._lnkCreateProtocol.TabStop = true;
		this._lnkCreateProtocol.Text = "Další doplňky:";
		this._lnkCreateProtocol.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkCreateProtocol_LinkClicked);
		// 
		// _lblSpustenLicence
		// 
		this._lblSpustenLicence.AutoSize = true;
		this._lblSpustenLicence.Location = new System.Drawing.Point(135, 143);
		this._lblSpustenLicence.Name = "_lblSpustenLicence";
		this._lblSpustenLicence.Size = new System.Drawing.Size(15, 15);
		this._lblSpustenLicence.TabIndex = 128;
		this._lblSpustenLicence.Text = "...";
		// 
		// gbLicenceGroup
		// 
		this.gbLicenceGroup.Controls.Add(this._lnkAdditionalLicence);
		this.gbLicenceGroup.Controls.Add(this.lblPocetuzivatelu);
		this.gbLicenceGroup.Controls.Add(this._lblLicencePlatnostDo);
		this.gbLicenceGroup.Controls.Add(this._lblPlatnostLicence);
		this.gbLicenceGroup.Controls.Add(this._valLicencePlatnaDo);
		this.gbLicenceGroup.Controls.Add(this._lblLicence);
		this.gbLicenceGroup.Controls.Add(this.lblLicence);
		this.gbLicenceGroup.Controls.Add(this._LblPocetuzivatelu);
		this.gbLicenceGroup.Location = new System.Drawing.Point(0, 392);
		this.gbLicenceGroup.Name = "gbLicenceGroup";
		this.gbLicenceGroup.Size = new System.Drawing.Size(440, 91);
		this.gbLicenceGroup.TabIndex = 128;
		// 
		// _lnkAdditionalLicence
		// 
		this._lnkAdditionalLicence.AutoSize = true;
		this._lnkAdditionalLicence.Location = new System.Drawing.Point(316, 0);
		this._lnkAdditionalLicence.Name = "_lnkAdditionalLicence";
		this._lnkAdditionalLicence.Size = new System.Drawing.Size(103, 15);
		this._lnkAdditionalLicence.TabIndex = 128;
		this._lnkAdditionalLicence.TabStop = true;
		this._lnkAdditionalLicence.Text = "Nahrát novou licenci";
		this._lnkAdditionalLicence.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._lblAdditionalLicence_LinkClicked);
		// 
		// lblPocetuzivatelu
		// 
		this.lblPocetuzivatelu.AutoSize = true;
		this.lblPocetuzivatelu.Location = new System.Drawing.Point(44, 18);
		this.lblPocetuzivatelu.Name = "lblPocetuzivatelu";
		this.lblPocetuzivatelu.Size = new System.Drawing.Size(77, 15);
		this.lblPocetuzivatelu.TabIndex = 123;
		this.lblPocetuzivatelu.Text = "Poslední start:";
		// 
		// _lblLicencePlatnostDo
		// 
		this._lblLicencePlatnostDo.AutoSize = true;
		this._lblLicencePlatnostDo.Location = new System.Drawing.Point(14, 65);
		this._lblLicencePlatnostDo.Name = "_lblLicencePlatnostDo";
		this._lblLicencePlatnostDo.Size = new System.Drawing.Size(15, 15);
		this._lblLicencePlatnostDo.TabIndex = 127;
		this._lblLicencePlatnostDo.Text = "...";
		this._lblLicencePlatnostDo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// _lblPlatnostLicence
		// 
		this._lblPlatnostLicence.AutoSize = true;
		this._lblPlatnostLicence.Location = new System.Drawing.Point(72, 0);
		this._lblPlatnostLicence.Name = "_lblPlatnostLicence";
		this._lblPlatnostLicence.Size = new System.Drawing.Size(52, 15);
		this._lblPlatnostLicence.TabIndex = 121;
		this._lblPlatnostLicence.Text = "Platnost:";
		// 
		// _valLicencePlatnaDo
		// 
		this._valLicencePlatnaDo.AutoSize = true;
		this._valLicencePlatnaDo.Location = new System.Drawing.Point(135, 37);
		this._valLicencePlatnaDo.Name = "_valLicencePlatnaDo";
		this._valLicencePlatnaDo.Size = new System.Drawing.Size(15, 15);
		this._valLicencePlatnaDo.TabIndex = 126;
		this._valLicencePlatnaDo.Text = "...";
		// 
		// _lblLicence
		// 
		this._lblLicence.AutoSize = true;
		this._lblLicence.Location = new System.Drawing.Point(135, 0);
		this._lblLicence.Name = "_lblLicence";
		this._lblLicence.Size = new System.Drawing.Size(15, 15);
		this._lblLicence.TabIndex = 122;
		this._lblLicence.Text = "...";
		// 
		// lblLicence
		// 
		this.lblLicence.AutoSize = true;
		this.lblLicence.Location = new System.Drawing.Point(54, 37);
		this.lblLicence.Name = "lblLicence";
		this.lblLicence.Size = new System.Drawing.Size(68, 15);
		this.lblLicence.TabIndex = 125;
		this.lblLicence.Text = "Platná do:";
		// 
		// _LblPocetuzivatelu
		// 
		this._LblPocetuzivatelu.AutoSize = true;
		this._LblPocetuzivatelu.Location = new System.Drawing.Point(135, 18);
		this._LblPocetuzivatelu.Name = "_LblPocetuzivatelu";
		this._LblPocetuzivatelu.Size = new System.Drawing.Size(15, 15);
		this._LblPocetuzivatelu.TabIndex = 124;
		this._LblPocetuzivatelu.Text = "...";
		// 
		// _lblCompanyName
		// 
		this._lblCompanyName.AutoSize = true;
		this._lblCompanyName.Location = new System.Drawing.Point(135, 374);
		this._lblCompanyName.Name = "_lblCompanyName";
		this._lblCompanyName.Size = new System.Drawing.Size(15, 15);
		this._lblCompanyName.TabIndex = 120;
		this._lblCompanyName.Text = "...";
		// 
		// lblCompanyName
		// 
		this.lblCompanyName.AutoSize = true;
		this.lblCompanyName.Location = new System.Drawing.Point(12, 374);
		this.lblCompanyName.Name = "lblCompanyName";
		this.lblCompanyName.Size = new System.Drawing.Size(111, 15);
		this.lblCompanyName.TabIndex = 119;
		this.lblCompanyName.Text = "Počet definovaných:";
		// 
		// _bPrintLicence
		// 
		this._bPrintLicence.Location = new System.Drawing.Point(292, 494);
		this._bPrintLicence.Name = "_bPrintLicence";
		this._bPrintLicence.Size = new System.Drawing.Size(136, 27);
		this._bPrintLicence.TabIndex = 118;
		this._bPrintLicence.Text = "Prohlídnout licenční protokol";
		this._bPrintLicence.UseVisualStyleBackColor = true;
		this._bPrintLicence.Click += new System.EventHandler(this.bPrintLicence_Click);
		// 
		// _bLoadLicence
		// 
		this._bLoadLicence.Location = new System.Drawing.Point(153, 494);
		this._bLoadLicence.Name = "_bLoadLicence";
		this._bLoadLicence.Size = new System.Drawing.Size(136, 27);
		this._bLoadLicence.TabIndex = 117;
		this._bLoadLicence.Text = "Nahrát novou licenci";
		this._bLoadLicence.UseVisualStyleBackColor = true;
		this._bLoadLicence.Click += new System.EventHandler(this.bLoadLicence_Click);
		// 
		// _bRenewLicence
		// 
		this._bRenewLicence.ForeColor = System.Drawing.Color.Blue;
		this._bRenewLicence.Location = new System.Drawing.Point(14, 494);
		this._bRenewLicence.Name = "_bRenewLicence";
		this._bRenewLicence.Size = new System.Drawing.Size(136, 27);
		this._bRenewLicence.TabIndex = 116;
		this._bRenewLicence.Text = "Aktuální stav licence";
		this._bRenewLicence.UseVisualStyleBackColor = true;
		this._bRenewLicence.Click += new System.EventHandler(this.bRenewLicence_Click);
		// 
		// _lblHelp
		// 
		this._lblHelp.AllowHtmlString = true;
		this._lblHelp.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
		this._lblHelp.Appearance.ForeColor = System.Drawing.Color.Black;
		this._lblHelp.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
		this._lblHelp.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		this._lblHelp.Location = new System.Drawing.Point(14, 249);
		this._lblHelp.Name = "_lblHelp";
		this._lblHelp.Size = new System.Drawing.Size(414, 105);
		this._lblHelp.TabIndex = 114;
		this._lblHelp.Text = resources.GetString("_lblHelp.Text");
		// 
		// lineGroupBox1
		// 
		this.lineGroupBox1.SetText("Licence");
		this.lineGroupBox1.Location = new System.Drawing.Point(7, 226);
		this.lineGroupBox1.Name = "lineGroupBox1";
		this.lineGroupBox1.Size = new System.Drawing.Size(421, 21);
		this.lineGroupBox1.TabIndex = 22;
		this.lineGroupBox1.TabStop = false;
		// 
		// gbLicenceTitle
		// 
		this.gbLicenceTitle.SetText("Program");
		this.gbLicenceTitle.Location = new System.Drawing.Point(7, 7);
		this.gbLicenceTitle.Name = "gbLicenceTitle";
		this.gbLicenceTitle.Size = new System.Drawing.Size(421, 21);
		this.gbLicenceTitle.TabIndex = 21;
		this.gbLicenceTitle.TabStop = false;
		// 
		// _lblNetwork
		// 
		this._lblNetwork.AutoSize = true;
		this._lblNetwork.ForeColor = System.Drawing.Color.Gray;
		this._lblNetwork.Location = new System.Drawing.Point(135, 125);
		this._lblNetwork.Name = "_lblNetwork";
		this._lblNetwork.Size = new System.Drawing.Size(15, 15);
		this._lblNetwork.TabIndex = 14;
		this._lblNetwork.Text = "...";
		// 
		// _lblMSSQLServer
		// 
		this._lblMSSQLServer.AutoSize = true;
		this._lblMSSQLServer.Location = new System.Drawing.Point(135, 106);
		this._lblMSSQLServer.Name = "_lblMSSQLServer";
		this._lblMSSQLServer.Size = new System.Drawing.Size(15, 15);
		this._lblMSSQLServer.TabIndex = 13;
		this._lblMSSQLServer.Text = "...";
		// 
		// _lnkNewLicenceSupport
		// 
		this._lnkNewLicenceSupport.AutoSize = true;
		this._lnkNewLicenceSupport.Location = new System.Drawing.Point(135, 194);
		this._lnkNewLicenceSupport.Name = "_lnkNewLicenceSupport";
		this._lnkNewLicenceSupport.Size = new System.Drawing.Size(115, 15);
		this._lnkNewLicenceSupport.TabIndex = 11;
		this._lnkNewLicenceSupport.TabStop = true;
		this._lnkNewLicenceSupport.Text = "https://www.vendor.example/web/podpora-b2b/";
		this._lnkNewLicenceSupport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkNewLicenceSupport_LinkClicked);
		// 
		// lblNetworkTitle
		// 
		this.lblNetworkTitle.AutoSize = true;
		this.lblNetworkTitle.Location = new System.Drawing.Point(29, 194);
		this.lblNetworkTitle.Name = "lblNetworkTitle";
		this.lblNetworkTitle.Size = new System.Drawing.Size(92, 15);
		this.lblNetworkTitle.TabIndex = 10;
		this.lblNetworkTitle.Text = "Síťový adresář:";
		// 
		// _lnkShowLicence
		// 
		this._lnkShowLicence.AutoSize = true;
		this._lnkShowLicence.Location = new System.Drawing.Point(135, 175);
		this._lnkShowLicence.Name = "_lnkShowLicence";
		this._lnkShowLicence.Size = new System.Drawing.Size(108, 15);
		this._lnkShowLicence.TabIndex = 9;
		this._lnkShowLicence.TabStop = true;
		this._lnkShowLicence.Text = "Obnovit licenci";
		this._lnkShowLicence.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblLicence_LinkClicked);
		// 
		// lblDiagnosticTitle
		// 
		this.lblDiagnosticTitle.AutoSize = true;
		this.lblDiagnosticTitle.Location = new System.Drawing.Point(9, 175);
		this.lblDiagnosticTitle.Name = "lblDiagnosticTitle";
		this.lblDiagnosticTitle.Size = new System.Drawing.Size(110, 15);
		this.lblDiagnosticTitle.TabIndex = 8;
		this.lblDiagnosticTitle.Text = "Diagnostika = NOVA";
		// 
		// RightClickMenu
		// 
		this.RightClickMenu.AutoSize = true;
		this.RightClickMenu.Location = new System.Drawing.Point(135, 67);
		this.RightClickMenu.Name = "RightClickMenu";
		this.RightClickMenu.Size = new System.Drawing.Size(206, 15);
		this.RightClickMenu.TabIndex = 3;
		this.RightClickMenu.Text = "Sample Asset Management System";
		// 
		// _lblVersion
		// 
		this._lblVersion.AutoSize = true;
		this._lblVersion.Location = new System.Drawing.Point(135, 48);
		this._lblVersion.Name = "_lblVersion";
		this._lblVersion.Size = new System.Drawing.Size(15, 15);
		this._lblVersion.TabIndex = 2;
		this._lblVersion.Text = "...";
		// 
		// _lblProgramName
		// 
		this._lblProgramName.AutoSize = true;
		this._lblProgramName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
		this._lblProgramName.ForeColor = System.Drawing.SystemColors.ControlText;
		this._lblProgramName.Location = new System.Drawing.Point(135, 30);
		this._lblProgramName.Name = "_lblProgramName";
		this._lblProgramName.Size = new System.Drawing.Size(15, 15);
		this._lblProgramName.TabIndex = 1;
		this._lblProgramName.Text = "...";
		// 
		// _pbLogo
		// 
		this._pbLogo.Image = ((System.Drawing.Image)(resources.GetObject("_pbLogo.Image")));
		this._pbLogo.Location = new System.Drawing.Point(44, 30);
		this._pbLogo.Name = "_pbLogo";
		this._pbLogo.Size = new System.Drawing.Size(75, 74);
		this._pbLogo.TabIndex = 0;
		this._pbLogo.TabStop = false;
		// 
		// LicenceDialog
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(451, 569);
		this.Controls.Add(this._tabControl);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.Name = "LicenceDialog";
		this.Text = "LicenceDialog";
		this.Controls.SetChildIndex(this._tabControl, 0);
		this._tabControl.ResumeLayout(false);
		this._infoTab.ResumeLayout(false);
		this._infoTab.PerformLayout();
		this.gbLicenceGroup.ResumeLayout(false);
		this.gbLicenceGroup.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this._pbLogo)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
