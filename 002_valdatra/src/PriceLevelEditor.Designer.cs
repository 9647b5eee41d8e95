using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using valdatra;

internal sealed partial class PriceLevelEditor : BaseEditForm {
	private System.ComponentModel.IContainer components;
	//TabControl
	private GuardedTabControl tcTabControl;
	private System.Windows.Forms.TabPage tabDetail;
	//Nápověda
	internal DevExpress.XtraEditors.LabelControl HelpLink;
	//GroupBox Detail
	private IconTextField gbDetail;
	public System.Windows.Forms.ComboBox DefaultPriceCombo;
	private System.Windows.Forms.Label lblVychoziCena;
	public System.Windows.Forms.ComboBox ChangeTypeCombo;
	private System.Windows.Forms.Label lblTypZmeny;
	//Ostatní
	private System.Windows.Forms.CheckBox chkFixni;
	//Přirážka jako desetinné číslo
	private System.Windows.Forms.Label lblHodnotaZmeny;
	public DecimalTextBox ChangeValueInput;
	//Zkratka
	private System.Windows.Forms.Label lblKod;
	private System.Windows.Forms.TextBox tbZkratka;
	//Název
	private System.Windows.Forms.Label lblNazev;
	private System.Windows.Forms.TextBox tbNazev;
	//GroupBox
	private IconTextField gbInfo;
	
	#region Windows Form Designer generated code
	
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent() {
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PriceLevelEditor));
		this.tcTabControl = new GuardedTabControl();
		this.tabDetail = new System.Windows.Forms.TabPage();
		this.HelpLink = new DevExpress.XtraEditors.LabelControl();
		this.gbDetail = new IconTextField();
		this.DefaultPriceCombo = new System.Windows.Forms.ComboBox();
		this.lblVychoziCena = new System.Windows.Forms.Label();
		this.ChangeTypeCombo = new System.Windows.Forms.ComboBox();
		this.lblTypZmeny = new System.Windows.Forms.Label();
		this.chkFixni = new System.Windows.Forms.CheckBox();
		this.lblHodnotaZmeny = new System.Windows.Forms.Label();
		this.ChangeValueInput = new DecimalTextBox();
		this.lblKod = new System.Windows.Forms.Label();
		this.tbZkratka = new System.Windows.Forms.TextBox();
		this.lblNazev = new System.Windows.Forms.Label();
		this.tbNazev = new System.Windows.Forms.TextBox();
		this.gbInfo = new IconTextField();
		this.tcTabControl.SuspendLayout();
		this.tabDetail.SuspendLayout();
		this.SuspendLayout();
		// 
		// tcTabControl
		// 
		this.tcTabControl.Controls.Add(this.tabDetail);
		this.tcTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tcTabControl.ItemSize = new System.Drawing.Size(74, 1);
		this.tcTabControl.Location = new System.Drawing.Point(0, 25);
		this.tcTabControl.Name = "tcTabControl";
		this.tcTabControl.SetSelectedIndex(0);
		this.tcTabControl.SetSelectionEnabled(false);
		this.tcTabControl.Size = new System.Drawing.Size(443, 248);
		this.tcTabControl.TabIndex = 5;
		// 
		// tabDetail
		// 
		this.tabDetail.BackColor = System.Drawing.SystemColors.Control;
		this.tabDetail.Controls.Add(this.HelpLink);
		this.tabDetail.Controls.Add(this.gbDetail);
		this.tabDetail.Controls.Add(this.DefaultPriceCombo);
		this.tabDetail.Controls.Add(this.lblVychoziCena);
		this.tabDetail.Controls.Add(this.ChangeTypeCombo);
		this.tabDetail.Controls.Add(this.lblTypZmeny);
		this.tabDetail.Controls.Add(this.chkFixni);
		this.tabDetail.Controls.Add(this.lblHodnotaZmeny);
		this.tabDetail.Controls.Add(this.ChangeValueInput);
		this.tabDetail.Controls.Add(this.lblKod);
		this.tabDetail.Controls.Add(this.tbZkratka);
		this.tabDetail.Controls.Add(this.lblNazev);
		this.tabDetail.Controls.Add(this.tbNazev);
		this.tabDetail.Controls.Add(this.gbInfo);
		this.tabDetail.Location = new System.Drawing.Point(4, 5);
		this.tabDetail.Name = "tabDetail";
		this.tabDetail.Padding = new System.Windows.Forms.Padding(3);
		this.tabDetail.Size = new System.Drawing.Size(435, 239);
		this.tabDetail.TabIndex = 0;
		this.tabDetail.Text = "valdatra.AgendaUIView.TabDetail.Entita";
		// 
		// lblHelp
		// 
		this.HelpLink.AllowHtmlString = true;
		this.HelpLink.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
		this.HelpLink.Appearance.ForeColor = System.Drawing.Color.SlateGray;
		this.HelpLink.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
		this.HelpLink.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		this.HelpLink.Cursor = System.Windows.Forms.Cursors.Hand;
		this.HelpLink.Location = new System.Drawing.Point(185, 203);
		this.HelpLink.Name = "lblHelp";
		this.HelpLink.Size = new System.Drawing.Size(224, 15);
		this.HelpLink.TabIndex = 200;
		this.HelpLink.Text = "valdatra.AgendaUIView.lblHelp.Text";
		this.HelpLink.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.LblHelpHyperlinkClick);
		// 
		// gbDetail
		// 
		this.gbDetail.SetText("valdatra.Agenda.GroupBoxes.Caption.Detail");
		this.gbDetail.Location = new System.Drawing.Point(7, 125);
		this.gbDetail.Name = "gbDetail";
		this.gbDetail.Size = new System.Drawing.Size(412, 21);
		this.gbDetail.TabIndex = 99;
		this.gbDetail.TabStop = false;
		// 
		// cbVychoziCena
		// 
		this.DefaultPriceCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.DefaultPriceCombo.FormattingEnabled = true;
		this.DefaultPriceCombo.Items.AddRange(new object[] {
								"valdatra.AgendaUIView.VychoziCena.Katalogova",
								"valdatra.AgendaUIView.VychoziCena.NakupniPosledni"});
		this.DefaultPriceCombo.Location = new System.Drawing.Point(14, 166);
		this.DefaultPriceCombo.Name = "cbVychoziCena";
		this.DefaultPriceCombo.Size = new System.Drawing.Size(161, 23);
		this.DefaultPriceCombo.TabIndex = 0;
		// 
		// lblVychoziCena
		// 
		this.lblVychoziCena.AutoSize = true;
		this.lblVychoziCena.Location = new System.Drawing.Point(14, 148);
		this.lblVychoziCena.Name = "lblVychoziCena";
		this.lblVychoziCena.Size = new System.Drawing.Size(142, 15);
		this.lblVychoziCena.TabIndex = 97;
		this.lblVychoziCena.Text = "valdatra.AgendaUIView.lblVychoziCena.Text";
		// 
		// cbTypZmeny
		// 
		this.ChangeTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.ChangeTypeCombo.FormattingEnabled = true;
		this.ChangeTypeCombo.Items.AddRange(new object[] {
								"valdatra.AgendaUIView.TypZmeny.Nova",
								"valdatra.AgendaUIView.TypZmeny.Procenta",
								"valdatra.AgendaUIView.TypZmeny.Castka"});
		this.ChangeTypeCombo.Location = new System.Drawing.Point(185, 166);
		this.ChangeTypeCombo.Name = "cbTypZmeny";
		this.ChangeTypeCombo.Size = new System.Drawing.Size(113, 23);
		this.ChangeTypeCombo.TabIndex = 1;
		// 
		// lblTypZmeny
		// 
		this.lblTypZmeny.AutoSize = true;
		this.lblTypZmeny.Location = new System.Drawing.Point(185, 148);
		this.lblTypZmeny.Name = "lblTypZmeny";
		this.lblTypZmeny.Size = new System.Drawing.Size(85, 15);
		this.lblTypZmeny.TabIndex = 95;
		this.lblTypZmeny.Text = "valdatra.AgendaUIView.lblTypZmeny.Text";
		// 
		// chkFixni
		// 
		this.chkFixni.AutoSize = true;
		this.chkFixni.Location = new System.Drawing.Point(14, 203);
		this.chkFixni.Name = "chkFixni";
		this.chkFixni.Size = new System.Drawing.Size(132, 19);
		this.chkFixni.TabIndex = 3;
		this.chkFixni.Text = "valdatra.AgendaUIView.Fixni.Text";
		this.chkFixni.UseVisualStyleBackColor = true;
		this.chkFixni.CheckedChanged += new System.EventHandler(this.ChkFixniCheckedChanged);
		// 
		// lblHodnotaZmeny
		// 
		this.lblHodnotaZmeny.AutoSize = true;
		this.lblHodnotaZmeny.Location = new System.Drawing.Point(308, 148);
		this.lblHodnotaZmeny.Name = "lblHodnotaZmeny";
		this.lblHodnotaZmeny.Size = new System.Drawing.Size(76, 15);
		this.lblHodnotaZmeny.TabIndex = 74;
		this.lblHodnotaZmeny.Text = "valdatra.AgendaUIView.lblHodnotaZmeny.Text";
		// 
		// nudHodnotaZmeny
		// 
		this.ChangeValueInput.SetIsFormatted(true);
		this.ChangeValueInput.SetDecimalDigits(2);
		this.ChangeValueInput.SetDecimalSeparator(",");
		this.ChangeValueInput.SetGroupSeparator(" ");
		this.ChangeValueInput.SetValue(new decimal(new int[] {
									0,
									0,
									0,
									131072}));
		this.ChangeValueInput.Location = new System.Drawing.Point(308, 166);
		this.ChangeValueInput.SetMaxValue("9999999,99");
		this.ChangeValueInput.SetMinValue("-9999999,99");
		this.ChangeValueInput.Name = "nudHodnotaZmeny";
		this.ChangeValueInput.ApplyValue(new decimal(new int[] {
									0,
									0,
									0,
									131072}));
		this.ChangeValueInput.Size = new System.Drawing.Size(111, 23);
		this.ChangeValueInput.TabIndex = 2;
		this.ChangeValueInput.Text = "0,00";
		this.ChangeValueInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		// 
		// lblKod
		// 
		this.lblKod.AutoSize = true;
		this.lblKod.Location = new System.Drawing.Point(14, 30);
		this.lblKod.Name = "lblKod";
		this.lblKod.Size = new System.Drawing.Size(88, 15);
		this.lblKod.TabIndex = 41;
		this.lblKod.Text = "valdatra.Zkratka.Label";
		// 
		// tbZkratka
		// 
		this.tbZkratka.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
		this.tbZkratka.Location = new System.Drawing.Point(14, 48);
		this.tbZkratka.MaxLength = 10;
		this.tbZkratka.Name = "tbZkratka";
		this.tbZkratka.ReadOnly = true;
		this.tbZkratka.Size = new System.Drawing.Size(111, 23);
		this.tbZkratka.TabIndex = 40;
		this.tbZkratka.TabStop = false;
		// 
		// lblNazev
		// 
		this.lblNazev.AutoSize = true;
		this.lblNazev.Location = new System.Drawing.Point(14, 78);
		this.lblNazev.Name = "lblNazev";
		this.lblNazev.Size = new System.Drawing.Size(39, 15);
		this.lblNazev.TabIndex = 39;
		this.lblNazev.Text = "Název";
		// 
		// tbNazev
		// 
		this.tbNazev.Location = new System.Drawing.Point(14, 96);
		this.tbNazev.MaxLength = 50;
		this.tbNazev.Name = "tbNazev";
		this.tbNazev.ReadOnly = true;
		this.tbNazev.Size = new System.Drawing.Size(405, 23);
		this.tbNazev.TabIndex = 38;
		this.tbNazev.TabStop = false;
		// 
		// gbInfo
		// 
		this.gbInfo.SetText("valdatra.Agenda.GroupBoxes.Caption.Header");
		this.gbInfo.Location = new System.Drawing.Point(7, 7);
		this.gbInfo.Name = "gbInfo";
		this.gbInfo.Size = new System.Drawing.Size(412, 21);
		this.gbInfo.TabIndex = 1;
		this.gbInfo.TabStop = false;
		// 
		// CenovaHladinaUIView
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(443, 273);
		this.Controls.Add(this.tcTabControl);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.Name = "CenovaHladinaUIView";
		this.Text = "CenovaHladinaUIView";
		this.Controls.SetChildIndex(this.tcTabControl, 0);
		this.tcTabControl.ResumeLayout(false);
		this.tabDetail.ResumeLayout(false);
		this.tabDetail.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion
}
