/*
 * Runs a three-page GDPR wizard over the GdprExport held in BaseObject: the search page, the
 * selection and run page, and the protocol page. LoadFromObject copies the stored settings into
 * the controls and binds the export's ObjectDataTable to ContactGrid through bindingSource_Result.
 * On page 0, NextStep checks the search criteria, writes them back and calls FindRecords. On page
 * 1, it writes the anonymization or category settings, asks for confirmation and passes the
 * selected grid rows to ProcessSelectedRows. Protocol messages raised by the export are appended
 * to txt_Protokol. UpdateControlStates works out what is visible and enabled from the current page
 * and the radio and check boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using valdatra;

/// <summary>
/// GDPR Anonymizace
/// </summary>
internal sealed class GdprFindAndAnonymizeForm : BaseEditForm
{
	#region Designer

	/// <summary>
	/// Created in LoadFromObject over the export's ObjectDataTable and used as the grid's data
	/// source. SearchAnonymization reads its Count after FindRecords to detect an empty result.
	/// Dispose releases it explicitly.
	/// </summary>
	private BindingSource bindingSource_Result;
	/// <summary>
	/// Stays null until the category settings page is first shown, because
	/// tabControl2_SelectedIndexChanged builds it lazily. TrasferEnableControlsToBaseObject
	/// therefore checks for null before it reads BindList or SelectedIDs.
	/// </summary>
	private EntityEditor adresaCategory_AddDelete;
	/// <summary>
	/// Container for designer-created components; it is disposed only when Dispose runs with
	/// disposing set to true.
	/// </summary>
	private System.ComponentModel.IContainer components = null;
	private Panel pnl_Panel;
	private Button btn_Zrusit;
	private Button btn_Zpet;
	private Button btn_Dalsi;
	/// <summary>
	/// The wizard pages are index 0 search, 1 run and 2 protocol. InitializeComponent turns off
	/// user selection, so only NextStep, PreviousStep and StartEnbleGDPRUdaje_Question change the
	/// page, and the selected index drives the switch in NextStep.
	/// </summary>
	private GuardedTabControl tab_Tabs;
	private TabPage tab_Hledat;
	private Panel plTab_Hledat;
	private IconTextField iqAdresar_Header;
	private TabPage tabPageRun;
	private Panel pnl_Run;
	private IconTextField lbl_Adresar_Header;
	private TabPage tab_Protokol;
	private Panel pnl_Protocol;
	/// <summary>
	/// Read-only log that gets one line per protocol event; its whole text is what
	/// ShowProtocolPrint hands to the protocol dialog.
	/// </summary>
	private TextBox txt_Protokol;
	private Panel panel1;
	/// <summary>
	/// This bar and lbl_Chyba are passed to the GdprExport in LoadFromObject as its progress
	/// outputs. lbl_Chyba also shows the processing message and then the final status.
	/// </summary>
	private ProgressBar pb_Progress;
	private Label lbl_Chyba;
	private Button btn_Prerusit;
	private Button btn_Protokol_Zobrazit;
	private RadioButton rad_FindAdresa_HledatVyberovyKod;
	private EntityPicker findAdresa_GDPRType;
	private RadioButton rad_Search_Adresar_GDPRDuvod;
	private TextBox txt_FindAdresa_HledatText;
	private RadioButton rad_FindAdresa_HledatText;
	private FilePathBox findAdresa_GDPRDuvod;
	private Label lbl_FindAdresa_Info;
	private RadioButton rad_FindAdresa_EmptyDuvodGDPR;
	private RadioButton rad_FindAdresa_ExpiredDuvodGDPR;
	private Label lbl_FindKontakt_Info;
	private RadioButton rad_FindKontakt_EmptyDuvodGDPR;
	private RadioButton rad_FindKontakt_ExpiredDuvodGDPR;
	private FilePathBox sel_Search_Kontakt_GDPRDuvod;
	private RadioButton rad_Search_Kontakt_GDPRDuvod;
	private TextBox txt_FindKontakt_HledatText;
	private RadioButton rad_FindKontakt_HledatText;
	private EntityPicker findKontakt_GDPRType;
	private RadioButton rad_FindKontakt_HledatVyberovyKod;
	private CheckBox chk_UseFindKontakt;
	private CheckBox chk_Search_FyzickaOsoba;
	private CheckBox chk_UseFindAdresa;
	/// <summary>
	/// Multi-select grid of the found records; its SelectedDataRows are what ProcessSelectedRows
	/// works on.
	/// </summary>
	internal AddressGrid ContactGrid;
	private Label lbl_Adresar_Info;
	private PictureBox pbIcon;
	private IconTextField iqKontakt_Header;
	private RadioButton rad_UseCategory;
	private RadioButton rad_Anonym_Enable;
	private IconTextField iq_RunMode_Header;
	private IconTextField iq_Setting_Header;
	/// <summary>
	/// Shows either the anonymization field page or the category page. UpdateControlStates chooses
	/// between them from rad_Anonym_Enable, and its SelectedIndexChanged handler builds the
	/// category editor.
	/// </summary>
	private GuardedTabControl tabControl2;
	private TabPage tabPage_Setting_Anonymize;
	private TabPage tabPage_Setting_UseCategory;
	private GroupBox gb_AdresaAnonymize;
	private GroupBox gb_KontaktAnonymize;
	private CheckBox chk_Anonym_Adresa_KomentarText;
	private CheckBox chk_Anonym_Adresa_Poznamka;
	private CheckBox chk_Anonym_Adresa_Zprava;
	private CheckBox chkAdresa_Anomym_DIC;
	private CheckBox chk_Anonym_Adresa_ICO;
	private CheckBox chk_Anonym_Adresa_KodAdresy;
	private CheckBox chk_Anonym_Adresa_WWW;
	private CheckBox chk_Anonym_Adresa_Email;
	private CheckBox chk_Anonym_Adresa_Fax;
	private CheckBox chk_Anonom_Adresa_Telefon;
	private CheckBox chk_Anonym_Adresa_Stat;
	private CheckBox chk_Anonym_Adresa_Misto;
	private CheckBox chk_Anonym_Adresa_PSC;
	private CheckBox chk_Anonym_Adresa_Ulice;
	private CheckBox chk_Anonym_Adresa_Nazev;
	private CheckBox chk_Anonym_Kontakt_Poznamka;
	private CheckBox chk_Anonym_Kontakt_Email;
	private CheckBox chk_Anonym_Kontakt_Mobil;
	private CheckBox chk_Anonym_Kontakt_Telefon;
	private CheckBox chk_Anonym_Kontakt_Funkce;
	private CheckBox chk_Anonym_Kontakt_Misto;
	private CheckBox chk_Anonym_Kontakt_PSC;
	private CheckBox chk_Anonym_Kontakt_Ulice;
	private CheckBox chk_Anonym_Kontakt_PrijmeniJmeno;
	private GroupBox gb_SetCategory;
	private RadioButton rad_AddAdresaCategory;
	private CheckBox chk_KeylinkCategory;
	/// <summary>
	/// Empty host panel into which adresaCategory_AddDelete is embedded when it is created.
	/// </summary>
	private Panel panel_Select_AdresaCategory;
	private RadioButton rad_DeleteAdresaCategory;
	private Button btn_DeselectAll;
	private Button btn_SelectAll;
	private Label lb_Nastavitm;
	private Label lbl_AnonymWarning;
	private TableLayoutPanel tlp_MainLayer;
	private FlowLayoutPanel flp_Adresar;
	private FlowLayoutPanel flp_Kontakt;
	private TableLayoutPanel tableLayoutPanel1;
	private FlowLayoutPanel flp_RunMode;

	/// <summary>
	/// Only builds the controls; they receive their values from the GdprExport later, in
	/// LoadFromObject.
	/// </summary>
	public GdprFindAndAnonymizeForm()
	{
		// Attaches every event handler that Dispose later detaches.
		InitializeComponent();
	}

	/// <summary>
	/// Uvolni zdroje
	/// </summary>
	/// <param name="disposing"></param>
	protected override void Dispose(bool disposing)
	{
		// Detaches each handler wired in InitializeComponent before anything is released. The null
		// checks keep Dispose from throwing for a control that was never created.
		if (disposing)
		{
			if (btn_Zrusit != null)
			{
				// A new delegate for the same instance and method compares equal to the one added,
				// which is what each -= below relies on.
				btn_Zrusit.Click -= new EventHandler(btn_Close_Click);
			}

			if (btn_Zpet != null)
			{
				btn_Zpet.Click -= new EventHandler(btn_Zpet_Click);
			}

			if (btn_Dalsi != null)
			{
				btn_Dalsi.Click -= new EventHandler(btn_Dalsi_Click);
			}

			if (chk_UseFindKontakt != null)
			{
				chk_UseFindKontakt.CheckedChanged -= new EventHandler(chk_Search_Kontakt_Enable_CheckedChanged);
			}

			if (chk_UseFindAdresa != null)
			{
				chk_UseFindAdresa.CheckedChanged -= new EventHandler(chk_UseFindAdresa_CheckedChanged);
			}

			if (rad_FindKontakt_EmptyDuvodGDPR != null)
			{
				rad_FindKontakt_EmptyDuvodGDPR.CheckedChanged -= new EventHandler(rad_FindKontakt_EmptyDuvodGDPR_CheckedChanged);
			}

			if (rad_FindKontakt_ExpiredDuvodGDPR != null)
			{
				rad_FindKontakt_ExpiredDuvodGDPR.CheckedChanged -=
					new EventHandler(rad_FindKontakt_ExpiredDuvodGDPR_CheckedChanged);
			}

			if (sel_Search_Kontakt_GDPRDuvod != null)
			{
				// FilePathBox and EntityPicker handlers go through their Remove… methods, the
				// counterparts of the Add… calls used in InitializeComponent.
				sel_Search_Kontakt_GDPRDuvod.RemoveBrowseRequested(
					new EventHandler(sel_Search_Kontakt_GDPRDuvod_BrowseRequested));
			}

			if (rad_Search_Kontakt_GDPRDuvod != null)
			{
				rad_Search_Kontakt_GDPRDuvod.CheckedChanged -= new EventHandler(rad_Search_Kontakt_GDPRDuvod_CheckedChanged);
			}

			if (rad_FindKontakt_HledatText != null)
			{
				rad_FindKontakt_HledatText.CheckedChanged -= new EventHandler(rad_FindKontakt_HledatText_CheckedChanged);
			}

			if (findKontakt_GDPRType != null)
			{
				findKontakt_GDPRType.RemoveSelectionRequested(
					new EventHandler(findKontakt_GDPRType_SelectionRequested));
			}

			if (rad_FindKontakt_HledatVyberovyKod != null)
			{
				rad_FindKontakt_HledatVyberovyKod.CheckedChanged -=
					new EventHandler(rad_FindKontakt_HledatVyberovyKod_CheckedChanged);
			}

			if (chk_Search_FyzickaOsoba != null)
			{
				chk_Search_FyzickaOsoba.CheckedChanged -= new EventHandler(chk_Search_FyzickaOsoba_CheckedChanged);
			}

			if (rad_FindAdresa_EmptyDuvodGDPR != null)
			{
				rad_FindAdresa_EmptyDuvodGDPR.CheckedChanged -= new EventHandler(rad_FindAdresa_EmptyDuvodGDPR_CheckedChanged);
			}

			if (rad_FindAdresa_ExpiredDuvodGDPR != null)
			{
				rad_FindAdresa_ExpiredDuvodGDPR.CheckedChanged -= new EventHandler(rad_FindAdresa_ExpiredDuvodGDPR_CheckedChanged);
			}

			if (findAdresa_GDPRDuvod != null)
			{
				findAdresa_GDPRDuvod.RemoveBrowseRequested(
					new EventHandler(findAdresa_GDPRDuvod_BrowseRequested));
			}

			if (rad_Search_Adresar_GDPRDuvod != null)
			{
				rad_Search_Adresar_GDPRDuvod.CheckedChanged -= new EventHandler(rad_FindAdresa_GDPRDuvod_CheckedChanged);
			}

			if (rad_FindAdresa_HledatText != null)
			{
				rad_FindAdresa_HledatText.CheckedChanged -= new EventHandler(rad_FindAdresa_HledatText_CheckedChanged);
			}

			if (findAdresa_GDPRType != null)
			{
				findAdresa_GDPRType.RemoveSelectionRequested(
					new EventHandler(findAdresa_GDPRType_SelectionRequested));
			}

			if (rad_FindAdresa_HledatVyberovyKod != null)
			{
				rad_FindAdresa_HledatVyberovyKod.CheckedChanged -=
					new EventHandler(rad_FindAdresa_HledatVyberovyKod_CheckedChanged);
			}

			if (btn_DeselectAll != null)
			{
				btn_DeselectAll.Click -= new EventHandler(btn_DeselectAll_Click);
			}

			if (btn_SelectAll != null)
			{
				btn_SelectAll.Click -= new EventHandler(btn_SelectAll_Click);
			}

			if (tabControl2 != null)
			{
				tabControl2.SelectedIndexChanged -= new EventHandler(tabControl2_SelectedIndexChanged);
			}

			if (rad_DeleteAdresaCategory != null)
			{
				rad_DeleteAdresaCategory.CheckedChanged -= new EventHandler(rad_DeleteAdresaCategory_CheckedChanged);
			}

			if (rad_AddAdresaCategory != null)
			{
				rad_AddAdresaCategory.CheckedChanged -= new EventHandler(rad_AddAdresaCategory_CheckedChanged);
			}

			if (rad_UseCategory != null)
			{
				rad_UseCategory.CheckedChanged -= new EventHandler(rad_UseCategory_CheckedChanged);
			}

			if (rad_Anonym_Enable != null)
			{
				rad_Anonym_Enable.CheckedChanged -= new EventHandler(rad_Anonym_Enable_CheckedChanged);
			}

			// The editor and the binding source are created in code rather than added to
			// components. They are therefore disposed here by hand and nulled, so a repeated
			// Dispose skips them.
			if (adresaCategory_AddDelete != null)
			{
				adresaCategory_AddDelete.Dispose();
				adresaCategory_AddDelete = null;
			}

			if (bindingSource_Result != null)
			{
				bindingSource_Result.Dispose();
				bindingSource_Result = null;
			}
		}
		// Designer components are released only on an explicit dispose, not when called from a
		// finalizer.
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}


	#region Component Designer generated code

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GdprFindAndAnonymizeForm));
		this.pnl_Panel = new System.Windows.Forms.Panel();
		this.btn_Zrusit = new System.Windows.Forms.Button();
		this.btn_Zpet = new System.Windows.Forms.Button();
		this.btn_Dalsi = new System.Windows.Forms.Button();
		this.tab_Tabs = new GuardedTabControl();
		this.tab_Hledat = new System.Windows.Forms.TabPage();
		this.plTab_Hledat = new System.Windows.Forms.Panel();
		this.tlp_MainLayer = new System.Windows.Forms.TableLayoutPanel();
		this.iqKontakt_Header = new IconTextField();
		this.chk_UseFindKontakt = new System.Windows.Forms.CheckBox();
		this.lbl_Adresar_Info = new System.Windows.Forms.Label();
		this.chk_UseFindAdresa = new System.Windows.Forms.CheckBox();
		this.pbIcon = new System.Windows.Forms.PictureBox();
		this.iqAdresar_Header = new IconTextField();
		this.flp_Adresar = new System.Windows.Forms.FlowLayoutPanel();
		this.rad_FindAdresa_HledatVyberovyKod = new System.Windows.Forms.RadioButton();
		this.findAdresa_GDPRType = new EntityPicker();
		this.rad_FindAdresa_HledatText = new System.Windows.Forms.RadioButton();
		this.txt_FindAdresa_HledatText = new System.Windows.Forms.TextBox();
		this.rad_Search_Adresar_GDPRDuvod = new System.Windows.Forms.RadioButton();
		this.findAdresa_GDPRDuvod = new FilePathBox();
		this.rad_FindAdresa_EmptyDuvodGDPR = new System.Windows.Forms.RadioButton();
		this.rad_FindAdresa_ExpiredDuvodGDPR = new System.Windows.Forms.RadioButton();
		this.lbl_FindAdresa_Info = new System.Windows.Forms.Label();
		this.chk_Search_FyzickaOsoba = new System.Windows.Forms.CheckBox();
		this.flp_Kontakt = new System.Windows.Forms.FlowLayoutPanel();
		this.rad_FindKontakt_HledatVyberovyKod = new System.Windows.Forms.RadioButton();
		this.findKontakt_GDPRType = new EntityPicker();
		this.rad_FindKontakt_HledatText = new System.Windows.Forms.RadioButton();
		this.txt_FindKontakt_HledatText = new System.Windows.Forms.TextBox();
		this.rad_Search_Kontakt_GDPRDuvod = new System.Windows.Forms.RadioButton();
		this.sel_Search_Kontakt_GDPRDuvod = new FilePathBox();
		this.rad_FindKontakt_EmptyDuvodGDPR = new System.Windows.Forms.RadioButton();
		this.rad_FindKontakt_ExpiredDuvodGDPR = new System.Windows.Forms.RadioButton();
		this.lbl_FindKontakt_Info = new System.Windows.Forms.Label();
		this.tabPageRun = new System.Windows.Forms.TabPage();
		this.pnl_Run = new System.Windows.Forms.Panel();
		this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
		this.flp_RunMode = new System.Windows.Forms.FlowLayoutPanel();
		this.rad_Anonym_Enable = new System.Windows.Forms.RadioButton();
		this.rad_UseCategory = new System.Windows.Forms.RadioButton();
		this.tabControl2 = new GuardedTabControl();
		this.tabPage_Setting_Anonymize = new System.Windows.Forms.TabPage();
		this.lbl_AnonymWarning = new System.Windows.Forms.Label();
		this.gb_KontaktAnonymize = new System.Windows.Forms.GroupBox();
		this.chk_Anonym_Kontakt_Poznamka = new System.Windows.Forms.CheckBox();
		this.chk_Anonym_Kontakt_Email = new System.Windows.Forms.CheckBox();
		this.chk_Anonym_Kontakt_Mobil = new System.Windows.Forms.CheckBox();
		this.chk_Anonym_Kontakt_Telefon = new System.Windows.Forms.CheckBox();
		this.chk_Anonym_Kontakt_Funkce = new System.Windows.Forms.CheckBox();
		this.chk_Anonym_Kontakt_Misto = new System.Windows.Forms.CheckBox();
		this.chk_Anonym_Kontakt_PSC = new System.Windows.Forms.CheckBox();
		this.chk_Anonym_Kontakt_Ulice = new System.Windows.Forms.CheckBox();
		this.chk_Anonym_Kontakt_PrijmeniJmeno = new System.Windows.Forms.CheckBox();
		this.gb_AdresaAnonymize = new System.Windows.Forms.GroupBox();
		this.chk_Anonym_Adresa_KomentarText = new System.Windows.Forms.CheckBox();
		this.chk_Anonym_Adresa_Poznamka = new System.Windows.Forms.CheckBox();
		this.chk_Anonym_Adresa_Zprava = new System.Windows.Forms.CheckBox();
		this.chkAdresa_Anomym_DIC = new System.Windows.Forms.CheckBox();
		this.chk_Anonym_Adresa_ICO = new System.Windows.Forms.CheckBox();
		this.chk_Anonym_Adresa_KodAdresy = new System.Windows.Forms.CheckBox();
		this.chk_Anonym_Adresa_WWW = new System.Windows.Forms.CheckBox();
		this.chk_Anonym_Adresa_Email = new System.Windows.Forms.CheckBox();
		this.chk_Anonym_Adresa_Fax = new System.Windows.Forms.CheckBox();
		this.chk_Anonom_Adresa_Telefon = new System.Windows.Forms.CheckBox();
		this.chk_Anonym_Adresa_Stat = new System.Windows.Forms.CheckBox();
		this.chk_Anonym_Adresa_Misto = new System.Windows.Forms.CheckBox();
		this.chk_Anonym_Adresa_PSC = new System.Windows.Forms.CheckBox();
		this.chk_Anonym_Adresa_Ulice = new System.Windows.Forms.CheckBox();
		this.chk_Anonym_Adresa_Nazev = new System.Windows.Forms.CheckBox();
		this.tabPage_Setting_UseCategory = new System.Windows.Forms.TabPage();
		this.gb_SetCategory = new System.Windows.Forms.GroupBox();
		this.chk_KeylinkCategory = new System.Windows.Forms.CheckBox();
		this.panel_Select_AdresaCategory = new System.Windows.Forms.Panel();
		this.rad_DeleteAdresaCategory = new System.Windows.Forms.RadioButton();
		this.rad_AddAdresaCategory = new System.Windows.Forms.RadioButton();
		this.lbl_Adresar_Header = new IconTextField();
		this.iq_Setting_Header = new IconTextField();
		this.lb_Nastavitm = new System.Windows.Forms.Label();
		this.btn_DeselectAll = new System.Windows.Forms.Button();
		this.ContactGrid = new AddressGrid();
		this.iq_RunMode_Header = new IconTextField();
		this.btn_SelectAll = new System.Windows.Forms.Button();
		this.tab_Protokol = new System.Windows.Forms.TabPage();
		this.pnl_Protocol = new System.Windows.Forms.Panel();
		this.txt_Protokol = new System.Windows.Forms.TextBox();
		this.panel1 = new System.Windows.Forms.Panel();
		this.pb_Progress = new System.Windows.Forms.ProgressBar();
		this.lbl_Chyba = new System.Windows.Forms.Label();
		this.btn_Prerusit = new System.Windows.Forms.Button();
		this.btn_Protokol_Zobrazit = new System.Windows.Forms.Button();
		this.pnl_Panel.SuspendLayout();
		this.tab_Tabs.SuspendLayout();
		this.tab_Hledat.SuspendLayout();
		this.plTab_Hledat.SuspendLayout();
		this.tlp_MainLayer.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
		this.flp_Adresar.SuspendLayout();
		this.flp_Kontakt.SuspendLayout();
		this.tabPageRun.SuspendLayout();
		this.pnl_Run.SuspendLayout();
		this.tableLayoutPanel1.SuspendLayout();
		this.flp_RunMode.SuspendLayout();
		this.tabControl2.SuspendLayout();
		this.tabPage_Setting_Anonymize.SuspendLayout();
		this.gb_KontaktAnonymize.SuspendLayout();
		this.gb_AdresaAnonymize.SuspendLayout();
		this.tabPage_Setting_UseCategory.SuspendLayout();
		this.gb_SetCategory.SuspendLayout();
		this.tab_Protokol.SuspendLayout();
		this.pnl_Protocol.SuspendLayout();
		this.panel1.SuspendLayout();
		this.SuspendLayout();
		// 
		// pnl_Panel
		// 
		this.pnl_Panel.BackColor = System.Drawing.Color.WhiteSmoke;
		this.pnl_Panel.Controls.Add(this.btn_Zrusit);
		this.pnl_Panel.Controls.Add(this.btn_Zpet);
		this.pnl_Panel.Controls.Add(this.btn_Dalsi);
		this.pnl_Panel.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.pnl_Panel.Location = new System.Drawing.Point(0, 648);
		this.pnl_Panel.Name = "pnl_Panel";
		this.pnl_Panel.Size = new System.Drawing.Size(1234, 48);
		this.pnl_Panel.TabIndex = 5;
		// 
		// btn_Zrusit
		// 
		this.btn_Zrusit.Location = new System.Drawing.Point(1142, 12);
		this.btn_Zrusit.Name = "btn_Zrusit";
		this.btn_Zrusit.Size = new System.Drawing.Size(84, 27);
		this.btn_Zrusit.TabIndex = 2;
		this.btn_Zrusit.Text = "Zrušit";
		this.btn_Zrusit.UseVisualStyleBackColor = true;
		this.btn_Zrusit.Click += new System.EventHandler(this.btn_Close_Click);
		// 
		// btn_Zpet
		// 
		this.btn_Zpet.Location = new System.Drawing.Point(960, 12);
		this.btn_Zpet.Name = StringResources.GetString(-1775875283);
		this.btn_Zpet.Size = new System.Drawing.Size(84, 27);
		this.btn_Zpet.TabIndex = 1;
		this.btn_Zpet.Text = StringResources.GetString(-1775875303);
		this.btn_Zpet.UseVisualStyleBackColor = true;
		this.btn_Zpet.Click += new System.EventHandler(this.btn_Zpet_Click);
		// 
		// btn_Dalsi
		// 
		this.btn_Dalsi.Location = new System.Drawing.Point(1051, 12);
		this.btn_Dalsi.Name = StringResources.GetString(-1775875084);
		this.btn_Dalsi.Size = new System.Drawing.Size(84, 27);
		this.btn_Dalsi.TabIndex = 0;
		this.btn_Dalsi.Text = "...";
		this.btn_Dalsi.UseVisualStyleBackColor = true;
		this.btn_Dalsi.Click += new System.EventHandler(this.btn_Dalsi_Click);
		// 
		// tab_Tabs
		// 
		this.tab_Tabs.Controls.Add(this.tab_Hledat);
		this.tab_Tabs.Controls.Add(this.tabPageRun);
		this.tab_Tabs.Controls.Add(this.tab_Protokol);
		this.tab_Tabs.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tab_Tabs.ItemSize = new System.Drawing.Size(67, 1);
		this.tab_Tabs.Location = new System.Drawing.Point(0, 25);
		this.tab_Tabs.Name = "tab_Tabs";
		this.tab_Tabs.SetSelectedIndex(0);
		this.tab_Tabs.SetSelectionEnabled(false);
		this.tab_Tabs.Size = new System.Drawing.Size(1234, 623);
		this.tab_Tabs.TabIndex = 6;
		// 
		// tab_Hledat
		// 
		this.tab_Hledat.BackColor = System.Drawing.SystemColors.Control;
		this.tab_Hledat.Controls.Add(this.plTab_Hledat);
		this.tab_Hledat.Location = new System.Drawing.Point(4, 5);
		this.tab_Hledat.Name = "tab_Hledat";
		this.tab_Hledat.Padding = new System.Windows.Forms.Padding(3);
		this.tab_Hledat.Size = new System.Drawing.Size(1226, 614);
		this.tab_Hledat.TabIndex = 1;
		this.tab_Hledat.Text = "tab_Hledat";
		// 
		// plTab_Hledat
		// 
		this.plTab_Hledat.Controls.Add(this.tlp_MainLayer);
		this.plTab_Hledat.Dock = System.Windows.Forms.DockStyle.Fill;
		this.plTab_Hledat.Location = new System.Drawing.Point(3, 3);
		this.plTab_Hledat.Name = "plTab_Hledat";
		this.plTab_Hledat.Size = new System.Drawing.Size(1220, 608);
		this.plTab_Hledat.TabIndex = 5;
		// 
		// tlp_MainLayer
		// 
		this.tlp_MainLayer.ColumnCount = 3;
		this.tlp_MainLayer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
		this.tlp_MainLayer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.tlp_MainLayer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.tlp_MainLayer.Controls.Add(this.iqKontakt_Header, 0, 0);
		this.tlp_MainLayer.Controls.Add(this.chk_UseFindKontakt, 2, 4);
		this.tlp_MainLayer.Controls.Add(this.lbl_Adresar_Info, 1, 1);
		this.tlp_MainLayer.Controls.Add(this.chk_UseFindAdresa, 1, 4);
		this.tlp_MainLayer.Controls.Add(this.pbIcon, 0, 1);
		this.tlp_MainLayer.Controls.Add(this.iqAdresar_Header, 0, 2);
		this.tlp_MainLayer.Controls.Add(this.flp_Adresar, 1, 5);
		this.tlp_MainLayer.Controls.Add(this.flp_Kontakt, 2, 5);
		this.tlp_MainLayer.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tlp_MainLayer.Location = new System.Drawing.Point(0, 0);
		this.tlp_MainLayer.Margin = new System.Windows.Forms.Padding(0);
		this.tlp_MainLayer.Name = "tlp_MainLayer";
		this.tlp_MainLayer.Padding = new System.Windows.Forms.Padding(12, 6, 12, 12);
		this.tlp_MainLayer.RowCount = 6;
		this.tlp_MainLayer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
		this.tlp_MainLayer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
		this.tlp_MainLayer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
		this.tlp_MainLayer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
		this.tlp_MainLayer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
		this.tlp_MainLayer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 300F));
		this.tlp_MainLayer.Size = new System.Drawing.Size(1220, 608);
		this.tlp_MainLayer.TabIndex = 81;
		// 
		// iqKontakt_Header
		// 
		this.iqKontakt_Header.SetText(StringResources.GetString(-1775810686));
		this.tlp_MainLayer.SetColumnSpan(this.iqKontakt_Header, 3);
		this.iqKontakt_Header.Dock = System.Windows.Forms.DockStyle.Fill;
		this.iqKontakt_Header.Location = new System.Drawing.Point(12, 6);
		this.iqKontakt_Header.Margin = new System.Windows.Forms.Padding(0);
		this.iqKontakt_Header.Name = "iqKontakt_Header";
		this.iqKontakt_Header.Size = new System.Drawing.Size(1196, 18);
		this.iqKontakt_Header.TabIndex = 78;
		// 
		// chk_UseFindKontakt
		// 
		this.chk_UseFindKontakt.AutoSize = true;
		this.chk_UseFindKontakt.Dock = System.Windows.Forms.DockStyle.Fill;
		this.chk_UseFindKontakt.Location = new System.Drawing.Point(629, 272);
		this.chk_UseFindKontakt.Margin = new System.Windows.Forms.Padding(0);
		this.chk_UseFindKontakt.Name = "chk_UseFindKontakt";
		this.chk_UseFindKontakt.Size = new System.Drawing.Size(579, 24);
		this.chk_UseFindKontakt.TabIndex = 77;
		this.chk_UseFindKontakt.Text = "Použít Kontakty ";
		this.chk_UseFindKontakt.UseVisualStyleBackColor = true;
		this.chk_UseFindKontakt.CheckedChanged += new System.EventHandler(this.chk_Search_Kontakt_Enable_CheckedChanged);
		// 
		// lbl_Adresar_Info
		// 
		this.tlp_MainLayer.SetColumnSpan(this.lbl_Adresar_Info, 2);
		this.lbl_Adresar_Info.Dock = System.Windows.Forms.DockStyle.Fill;
		this.lbl_Adresar_Info.ForeColor = System.Drawing.SystemColors.ControlText;
		this.lbl_Adresar_Info.Location = new System.Drawing.Point(50, 24);
		this.lbl_Adresar_Info.Margin = new System.Windows.Forms.Padding(0);
		this.lbl_Adresar_Info.Name = "lbl_Adresar_Info";
		this.lbl_Adresar_Info.Size = new System.Drawing.Size(1158, 224);
		this.lbl_Adresar_Info.TabIndex = 80;
		this.lbl_Adresar_Info.Text = resources.GetString("lbl_Adresar_Info.Text");
		// 
		// chk_UseFindAdresa
		// 
		this.chk_UseFindAdresa.AutoSize = true;
		this.chk_UseFindAdresa.Dock = System.Windows.Forms.DockStyle.Fill;
		this.chk_UseFindAdresa.Location = new System.Drawing.Point(50, 272);
		this.chk_UseFindAdresa.Margin = new System.Windows.Forms.Padding(0);
		this.chk_UseFindAdresa.Name = "chk_UseFindAdresa";
		this.chk_UseFindAdresa.Size = new System.Drawing.Size(579, 24);
		this.chk_UseFindAdresa.TabIndex = 75;
		this.chk_UseFindAdresa.Text = "Použít Adresy";
		this.chk_UseFindAdresa.UseVisualStyleBackColor = true;
		this.chk_UseFindAdresa.CheckedChanged += new System.EventHandler(this.chk_UseFindAdresa_CheckedChanged);
		// 
		// pbIcon
		// 
		this.pbIcon.Dock = System.Windows.Forms.DockStyle.Fill;
		this.pbIcon.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.GetString(-1775810992))));
		this.pbIcon.Location = new System.Drawing.Point(12, 24);
		this.pbIcon.Margin = new System.Windows.Forms.Padding(0);
		this.pbIcon.Name = StringResources.GetString(-1775810993);
		this.pbIcon.Size = new System.Drawing.Size(38, 224);
		this.pbIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
		this.pbIcon.TabIndex = 79;
		this.pbIcon.TabStop = false;
		// 
		// iqAdresar_Header
		// 
		this.iqAdresar_Header.SetText("Adresář");
		this.tlp_MainLayer.SetColumnSpan(this.iqAdresar_Header, 3);
		this.iqAdresar_Header.Dock = System.Windows.Forms.DockStyle.Fill;
		this.iqAdresar_Header.Location = new System.Drawing.Point(12, 248);
		this.iqAdresar_Header.Margin = new System.Windows.Forms.Padding(0);
		this.iqAdresar_Header.Name = StringResources.GetString(-1775925956);
		this.iqAdresar_Header.Size = new System.Drawing.Size(1196, 18);
		this.iqAdresar_Header.TabIndex = 3;
		// 
		// flp_Adresar
		// 
		this.flp_Adresar.Controls.Add(this.rad_FindAdresa_HledatVyberovyKod);
		this.flp_Adresar.Controls.Add(this.findAdresa_GDPRType);
		this.flp_Adresar.Controls.Add(this.rad_FindAdresa_HledatText);
		this.flp_Adresar.Controls.Add(this.txt_FindAdresa_HledatText);
		this.flp_Adresar.Controls.Add(this.rad_Search_Adresar_GDPRDuvod);
		this.flp_Adresar.Controls.Add(this.findAdresa_GDPRDuvod);
		this.flp_Adresar.Controls.Add(this.rad_FindAdresa_EmptyDuvodGDPR);
		this.flp_Adresar.Controls.Add(this.rad_FindAdresa_ExpiredDuvodGDPR);
		this.flp_Adresar.Controls.Add(this.lbl_FindAdresa_Info);
		this.flp_Adresar.Controls.Add(this.chk_Search_FyzickaOsoba);
		this.flp_Adresar.Dock = System.Windows.Forms.DockStyle.Fill;
		this.flp_Adresar.Location = new System.Drawing.Point(50, 296);
		this.flp_Adresar.Margin = new System.Windows.Forms.Padding(0);
		this.flp_Adresar.Name = "flp_Adresar";
		this.flp_Adresar.Size = new System.Drawing.Size(579, 300);
		this.flp_Adresar.TabIndex = 81;
		// 
		// rad_FindAdresa_HledatVyberovyKod
		// 
		this.rad_FindAdresa_HledatVyberovyKod.AutoSize = true;
		this.rad_FindAdresa_HledatVyberovyKod.Location = new System.Drawing.Point(0, 0);
		this.rad_FindAdresa_HledatVyberovyKod.Margin = new System.Windows.Forms.Padding(0);
		this.rad_FindAdresa_HledatVyberovyKod.Name = "rad_FindAdresa_HledatVyberovyKod";
		this.rad_FindAdresa_HledatVyberovyKod.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
		this.rad_FindAdresa_HledatVyberovyKod.Size = new System.Drawing.Size(312, 20);
		this.rad_FindAdresa_HledatVyberovyKod.TabIndex = 0;
		this.rad_FindAdresa_HledatVyberovyKod.TabStop = true;
		this.rad_FindAdresa_HledatVyberovyKod.Text = "podle účelu vedení a zpracování údajů(ÚVZÚ)";
		this.rad_FindAdresa_HledatVyberovyKod.UseVisualStyleBackColor = true;
		this.rad_FindAdresa_HledatVyberovyKod.CheckedChanged += new System.EventHandler(this.rad_FindAdresa_HledatVyberovyKod_CheckedChanged);
		// 
		// findAdresa_GDPRType
		// 
		this.findAdresa_GDPRType.AllowEdit(false);
		this.findAdresa_GDPRType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
		this.findAdresa_GDPRType.Location = new System.Drawing.Point(312, 0);
		this.findAdresa_GDPRType.Margin = new System.Windows.Forms.Padding(0);
		this.findAdresa_GDPRType.MaximumSize = new System.Drawing.Size(2333, 23);
		this.findAdresa_GDPRType.MaxLength(255);
		this.findAdresa_GDPRType.Name = "findAdresa_GDPRType";
		this.findAdresa_GDPRType.EditBackColor(System.Drawing.Color.FromArgb(255, 255, 225));
		this.findAdresa_GDPRType.Size = new System.Drawing.Size(233, 23);
		this.findAdresa_GDPRType.TabIndex = 1;
		this.findAdresa_GDPRType.EmptyTooltip(StringResources.GetString(-1775925887));
		this.findAdresa_GDPRType.SelectedTooltip(StringResources.GetString(-1775926176));
		this.findAdresa_GDPRType.ClearTooltip(StringResources.GetString(-1775926205));
		this.findAdresa_GDPRType.AddSelectionRequested(new System.EventHandler(this.findAdresa_GDPRType_SelectionRequested));
		// 
		// rad_FindAdresa_HledatText
		// 
		this.rad_FindAdresa_HledatText.AutoSize = true;
		this.rad_FindAdresa_HledatText.Location = new System.Drawing.Point(0, 23);
		this.rad_FindAdresa_HledatText.Margin = new System.Windows.Forms.Padding(0);
		this.rad_FindAdresa_HledatText.Name = "rad_FindAdresa_HledatText";
		this.rad_FindAdresa_HledatText.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
		this.rad_FindAdresa_HledatText.Size = new System.Drawing.Size(340, 20);
		this.rad_FindAdresa_HledatText.TabIndex = 2;
		this.rad_FindAdresa_HledatText.TabStop = true;
		this.rad_FindAdresa_HledatText.Text = StringResources.GetString(-1775926241);
		this.rad_FindAdresa_HledatText.UseVisualStyleBackColor = true;
		this.rad_FindAdresa_HledatText.CheckedChanged += new System.EventHandler(this.rad_FindAdresa_HledatText_CheckedChanged);
		// 
		// txt_FindAdresa_HledatText
		// 
		this.txt_FindAdresa_HledatText.Location = new System.Drawing.Point(340, 23);
		this.txt_FindAdresa_HledatText.Margin = new System.Windows.Forms.Padding(0);
		this.txt_FindAdresa_HledatText.MaxLength = 255;
		this.txt_FindAdresa_HledatText.Name = "txt_FindAdresa_HledatText";
		this.txt_FindAdresa_HledatText.Size = new System.Drawing.Size(205, 23);
		this.txt_FindAdresa_HledatText.TabIndex = 3;
		// 
		// rad_Search_Adresar_GDPRDuvod
		// 
		this.rad_Search_Adresar_GDPRDuvod.AutoSize = true;
		this.rad_Search_Adresar_GDPRDuvod.Location = new System.Drawing.Point(0, 46);
		this.rad_Search_Adresar_GDPRDuvod.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
		this.rad_Search_Adresar_GDPRDuvod.Name = "rad_Search_Adresar_GDPRDuvod";
		this.rad_Search_Adresar_GDPRDuvod.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
		this.rad_Search_Adresar_GDPRDuvod.Size = new System.Drawing.Size(407, 20);
		this.rad_Search_Adresar_GDPRDuvod.TabIndex = 4;
		this.rad_Search_Adresar_GDPRDuvod.TabStop = true;
		this.rad_Search_Adresar_GDPRDuvod.Text = StringResources.GetString(-1775925422);
		this.rad_Search_Adresar_GDPRDuvod.UseVisualStyleBackColor = true;
		this.rad_Search_Adresar_GDPRDuvod.CheckedChanged += new System.EventHandler(this.rad_FindAdresa_GDPRDuvod_CheckedChanged);
		// 
		// findAdresa_GDPRDuvod
		// 
		this.findAdresa_GDPRDuvod.SetPath(string.Empty);
		this.findAdresa_GDPRDuvod.SetReadOnly(true);
		this.findAdresa_GDPRDuvod.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
		this.findAdresa_GDPRDuvod.Location = new System.Drawing.Point(407, 46);
		this.findAdresa_GDPRDuvod.Margin = new System.Windows.Forms.Padding(0);
		this.findAdresa_GDPRDuvod.MaximumSize = new System.Drawing.Size(2333, 23);
		this.findAdresa_GDPRDuvod.SetMaxLength(20);
		this.findAdresa_GDPRDuvod.Name = "findAdresa_GDPRDuvod";
		this.findAdresa_GDPRDuvod.SetBrowseEnabled(true);
		this.findAdresa_GDPRDuvod.SetButtonImage((System.Drawing.Image)resources.GetObject("findAdresa_GDPRDuvod.Image"));
		this.findAdresa_GDPRDuvod.Size = new System.Drawing.Size(136, 23);
		this.findAdresa_GDPRDuvod.TabIndex = 52;
		this.findAdresa_GDPRDuvod.SetToolTipText(null);
		this.findAdresa_GDPRDuvod.AddBrowseRequested(new System.EventHandler(this.findAdresa_GDPRDuvod_BrowseRequested));
		// 
		// rad_FindAdresa_EmptyDuvodGDPR
		// 
		this.rad_FindAdresa_EmptyDuvodGDPR.AutoSize = true;
		this.rad_FindAdresa_EmptyDuvodGDPR.Location = new System.Drawing.Point(0, 70);
		this.rad_FindAdresa_EmptyDuvodGDPR.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
		this.rad_FindAdresa_EmptyDuvodGDPR.Name = "rad_FindAdresa_EmptyDuvodGDPR";
		this.rad_FindAdresa_EmptyDuvodGDPR.Size = new System.Drawing.Size(534, 19);
		this.rad_FindAdresa_EmptyDuvodGDPR.TabIndex = 53;
		this.rad_FindAdresa_EmptyDuvodGDPR.TabStop = true;
		this.rad_FindAdresa_EmptyDuvodGDPR.Text = "neuveden žádný důvod GDPR (Adresy) - CIT-1188";
		this.rad_FindAdresa_EmptyDuvodGDPR.UseVisualStyleBackColor = true;
		this.rad_FindAdresa_EmptyDuvodGDPR.CheckedChanged += new System.EventHandler(this.rad_FindAdresa_EmptyDuvodGDPR_CheckedChanged);
		// 
		// rad_FindAdresa_ExpiredDuvodGDPR
		// 
		this.rad_FindAdresa_ExpiredDuvodGDPR.AutoSize = true;
		this.rad_FindAdresa_ExpiredDuvodGDPR.Location = new System.Drawing.Point(0, 93);
		this.rad_FindAdresa_ExpiredDuvodGDPR.Margin = new System.Windows.Forms.Padding(0);
		this.rad_FindAdresa_ExpiredDuvodGDPR.Name = "rad_FindAdresa_ExpiredDuvodGDPR";
		this.rad_FindAdresa_ExpiredDuvodGDPR.Size = new System.Drawing.Size(519, 19);
		this.rad_FindAdresa_ExpiredDuvodGDPR.TabIndex = 54;
		this.rad_FindAdresa_ExpiredDuvodGDPR.TabStop = true;
		this.rad_FindAdresa_ExpiredDuvodGDPR.Text = "platnost účelu vedení a zpr. (ÚVZÚ) vypršela (Adresy)";
		this.rad_FindAdresa_ExpiredDuvodGDPR.UseVisualStyleBackColor = true;
		this.rad_FindAdresa_ExpiredDuvodGDPR.CheckedChanged += new System.EventHandler(this.rad_FindAdresa_ExpiredDuvodGDPR_CheckedChanged);
		// 
		// lbl_FindAdresa_Info
		// 
		this.lbl_FindAdresa_Info.AutoSize = true;
		this.lbl_FindAdresa_Info.Location = new System.Drawing.Point(12, 112);
		this.lbl_FindAdresa_Info.Margin = new System.Windows.Forms.Padding(12, 0, 0, 5);
		this.lbl_FindAdresa_Info.Name = StringResources.GetString(-1775924843);
		this.lbl_FindAdresa_Info.Size = new System.Drawing.Size(567, 45);
		this.lbl_FindAdresa_Info.TabIndex = 55;
		this.lbl_FindAdresa_Info.Text = resources.GetString(StringResources.GetString(-1775925145));
		// 
		// chk_Search_FyzickaOsoba
		// 
		this.chk_Search_FyzickaOsoba.AutoSize = true;
		this.chk_Search_FyzickaOsoba.Location = new System.Drawing.Point(0, 162);
		this.chk_Search_FyzickaOsoba.Margin = new System.Windows.Forms.Padding(0);
		this.chk_Search_FyzickaOsoba.Name = "chk_Search_FyzickaOsoba";
		this.chk_Search_FyzickaOsoba.Size = new System.Drawing.Size(426, 19);
		this.chk_Search_FyzickaOsoba.TabIndex = 76;
		this.chk_Search_FyzickaOsoba.Text = "je-li možno rovněž pro fyzické osoby v jednotlivých adresách";
		this.chk_Search_FyzickaOsoba.UseVisualStyleBackColor = true;
		this.chk_Search_FyzickaOsoba.CheckedChanged += new System.EventHandler(this.chk_Search_FyzickaOsoba_CheckedChanged);
		// 
		// flp_Kontakt
		// 
		this.flp_Kontakt.Controls.Add(this.rad_FindKontakt_HledatVyberovyKod);
		this.flp_Kontakt.Controls.Add(this.findKontakt_GDPRType);
		this.flp_Kontakt.Controls.Add(this.rad_FindKontakt_HledatText);
		this.flp_Kontakt.Controls.Add(this.txt_FindKontakt_HledatText);
		this.flp_Kontakt.Controls.Add(this.rad_Search_Kontakt_GDPRDuvod);
		this.flp_Kontakt.Controls.Add(this.sel_Search_Kontakt_GDPRDuvod);
		this.flp_Kontakt.Controls.Add(this.rad_FindKontakt_EmptyDuvodGDPR);
		this.flp_Kontakt.Controls.Add(this.rad_FindKontakt_ExpiredDuvodGDPR);
		this.flp_Kontakt.Controls.Add(this.lbl_FindKontakt_Info);
		this.flp_Kontakt.Dock = System.Windows.Forms.DockStyle.Fill;
		this.flp_Kontakt.Location = new System.Drawing.Point(629, 296);
		this.flp_Kontakt.Margin = new System.Windows.Forms.Padding(0);
		this.flp_Kontakt.Name = "flp_Kontakt";
		this.flp_Kontakt.Size = new System.Drawing.Size(579, 300);
		this.flp_Kontakt.TabIndex = 82;
		// 
		// rad_FindKontakt_HledatVyberovyKod
		// 
		this.rad_FindKontakt_HledatVyberovyKod.AutoSize = true;
		this.rad_FindKontakt_HledatVyberovyKod.Location = new System.Drawing.Point(0, 0);
		this.rad_FindKontakt_HledatVyberovyKod.Margin = new System.Windows.Forms.Padding(0);
		this.rad_FindKontakt_HledatVyberovyKod.Name = "rad_FindKontakt_HledatVyberovyKod";
		this.rad_FindKontakt_HledatVyberovyKod.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
		this.rad_FindKontakt_HledatVyberovyKod.Size = new System.Drawing.Size(315, 20);
		this.rad_FindKontakt_HledatVyberovyKod.TabIndex = 0;
		this.rad_FindKontakt_HledatVyberovyKod.TabStop = true;
		this.rad_FindKontakt_HledatVyberovyKod.Text = "podle účelu vedení a zpracování údajů (ÚVZÚ)";
		this.rad_FindKontakt_HledatVyberovyKod.UseVisualStyleBackColor = true;
		this.rad_FindKontakt_HledatVyberovyKod.CheckedChanged += new System.EventHandler(this.rad_FindKontakt_HledatVyberovyKod_CheckedChanged);
		// 
		// findKontakt_GDPRType
		// 
		this.findKontakt_GDPRType.AllowEdit(false);
		this.findKontakt_GDPRType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
		this.findKontakt_GDPRType.Location = new System.Drawing.Point(315, 0);
		this.findKontakt_GDPRType.Margin = new System.Windows.Forms.Padding(0);
		this.findKontakt_GDPRType.MaximumSize = new System.Drawing.Size(2333, 23);
		this.findKontakt_GDPRType.MaxLength(255);
		this.findKontakt_GDPRType.Name = "findKontakt_GDPRType";
		this.findKontakt_GDPRType.EditBackColor(System.Drawing.Color.FromArgb(255, 255, 225));
		this.findKontakt_GDPRType.Size = new System.Drawing.Size(225, 23);
		this.findKontakt_GDPRType.TabIndex = 1;
		this.findKontakt_GDPRType.EmptyTooltip(StringResources.GetString(-1775925887));
		this.findKontakt_GDPRType.SelectedTooltip(StringResources.GetString(-1775926176));
		this.findKontakt_GDPRType.ClearTooltip(StringResources.GetString(-1775926205));
		this.findKontakt_GDPRType.AddSelectionRequested(new System.EventHandler(this.findKontakt_GDPRType_SelectionRequested));
		// 
		// rad_FindKontakt_HledatText
		// 
		this.rad_FindKontakt_HledatText.AutoSize = true;
		this.rad_FindKontakt_HledatText.Location = new System.Drawing.Point(0, 23);
		this.rad_FindKontakt_HledatText.Margin = new System.Windows.Forms.Padding(0);
		this.rad_FindKontakt_HledatText.Name = "rad_FindKontakt_HledatText";
		this.rad_FindKontakt_HledatText.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
		this.rad_FindKontakt_HledatText.Size = new System.Drawing.Size(321, 20);
		this.rad_FindKontakt_HledatText.TabIndex = 2;
		this.rad_FindKontakt_HledatText.TabStop = true;
		this.rad_FindKontakt_HledatText.Text = StringResources.GetString(-1775924273);
		this.rad_FindKontakt_HledatText.UseVisualStyleBackColor = true;
		this.rad_FindKontakt_HledatText.CheckedChanged += new System.EventHandler(this.rad_FindKontakt_HledatText_CheckedChanged);
		// 
		// txt_FindKontakt_HledatText
		// 
		this.txt_FindKontakt_HledatText.Location = new System.Drawing.Point(321, 23);
		this.txt_FindKontakt_HledatText.Margin = new System.Windows.Forms.Padding(0);
		this.txt_FindKontakt_HledatText.MaxLength = 30;
		this.txt_FindKontakt_HledatText.Name = "txt_FindKontakt_HledatText";
		this.txt_FindKontakt_HledatText.Size = new System.Drawing.Size(219, 23);
		this.txt_FindKontakt_HledatText.TabIndex = 3;
		// 
		// rad_Search_Kontakt_GDPRDuvod
		// 
		this.rad_Search_Kontakt_GDPRDuvod.AutoSize = true;
		this.rad_Search_Kontakt_GDPRDuvod.Location = new System.Drawing.Point(0, 46);
		this.rad_Search_Kontakt_GDPRDuvod.Margin = new System.Windows.Forms.Padding(0);
		this.rad_Search_Kontakt_GDPRDuvod.Name = "rad_Search_Kontakt_GDPRDuvod";
		this.rad_Search_Kontakt_GDPRDuvod.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
		this.rad_Search_Kontakt_GDPRDuvod.Size = new System.Drawing.Size(411, 20);
		this.rad_Search_Kontakt_GDPRDuvod.TabIndex = 4;
		this.rad_Search_Kontakt_GDPRDuvod.TabStop = true;
		this.rad_Search_Kontakt_GDPRDuvod.Text = StringResources.GetString(-1775924730);
		this.rad_Search_Kontakt_GDPRDuvod.UseVisualStyleBackColor = true;
		this.rad_Search_Kontakt_GDPRDuvod.CheckedChanged += new System.EventHandler(this.rad_Search_Kontakt_GDPRDuvod_CheckedChanged);
		// 
		// sel_Search_Kontakt_GDPRDuvod
		// 
		this.sel_Search_Kontakt_GDPRDuvod.SetPath(string.Empty);
		this.sel_Search_Kontakt_GDPRDuvod.SetReadOnly(true);
		this.sel_Search_Kontakt_GDPRDuvod.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
		this.sel_Search_Kontakt_GDPRDuvod.Location = new System.Drawing.Point(411, 46);
		this.sel_Search_Kontakt_GDPRDuvod.Margin = new System.Windows.Forms.Padding(0);
		this.sel_Search_Kontakt_GDPRDuvod.MaximumSize = new System.Drawing.Size(2333, 23);
		this.sel_Search_Kontakt_GDPRDuvod.SetMaxLength(20);
		this.sel_Search_Kontakt_GDPRDuvod.Name = "sel_Search_Kontakt_GDPRDuvod";
		this.sel_Search_Kontakt_GDPRDuvod.SetBrowseEnabled(true);
		this.sel_Search_Kontakt_GDPRDuvod.SetButtonImage((System.Drawing.Image)resources.GetObject(StringResources.GetString(-1775923886)));
		this.sel_Search_Kontakt_GDPRDuvod.Size = new System.Drawing.Size(127, 23);
		this.sel_Search_Kontakt_GDPRDuvod.TabIndex = 52;
		this.sel_Search_Kontakt_GDPRDuvod.SetToolTipText(null);
		this.sel_Search_Kontakt_GDPRDuvod.AddBrowseRequested(new System.EventHandler(this.sel_Search_Kontakt_GDPRDuvod_BrowseRequested));
		// 
		// rad_FindKontakt_EmptyDuvodGDPR
		// 
		this.rad_FindKontakt_EmptyDuvodGDPR.AutoSize = true;
		this.rad_FindKontakt_EmptyDuvodGDPR.Location = new System.Drawing.Point(0, 69);
		this.rad_FindKontakt_EmptyDuvodGDPR.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
		this.rad_FindKontakt_EmptyDuvodGDPR.Name = "rad_FindKontakt_EmptyDuvodGDPR";
		this.rad_FindKontakt_EmptyDuvodGDPR.Size = new System.Drawing.Size(504, 19);
		this.rad_FindKontakt_EmptyDuvodGDPR.TabIndex = 53;
		this.rad_FindKontakt_EmptyDuvodGDPR.TabStop = true;
		this.rad_FindKontakt_EmptyDuvodGDPR.Text = "neuveden žádný důvod GDPR (Kontakty) - CIT-1188";
		this.rad_FindKontakt_EmptyDuvodGDPR.UseVisualStyleBackColor = true;
		this.rad_FindKontakt_EmptyDuvodGDPR.CheckedChanged += new System.EventHandler(this.rad_FindKontakt_EmptyDuvodGDPR_CheckedChanged);
		// 
		// rad_FindKontakt_ExpiredDuvodGDPR
		// 
		this.rad_FindKontakt_ExpiredDuvodGDPR.AutoSize = true;
		this.rad_FindKontakt_ExpiredDuvodGDPR.Location = new System.Drawing.Point(0, 92);
		this.rad_FindKontakt_ExpiredDuvodGDPR.Margin = new System.Windows.Forms.Padding(0);
		this.rad_FindKontakt_ExpiredDuvodGDPR.Name = "rad_FindKontakt_ExpiredDuvodGDPR";
		this.rad_FindKontakt_ExpiredDuvodGDPR.Size = new System.Drawing.Size(523, 19);
		this.rad_FindKontakt_ExpiredDuvodGDPR.TabIndex = 54;
		this.rad_FindKontakt_ExpiredDuvodGDPR.TabStop = true;
		this.rad_FindKontakt_ExpiredDuvodGDPR.Text = "platnost účelu vedení a zpr. (ÚVZÚ) vypršela (Kontakty)";
		this.rad_FindKontakt_ExpiredDuvodGDPR.UseVisualStyleBackColor = true;
		this.rad_FindKontakt_ExpiredDuvodGDPR.CheckedChanged += new System.EventHandler(this.rad_FindKontakt_ExpiredDuvodGDPR_CheckedChanged);
		// 
		// lbl_FindKontakt_Info
		// 
		this.lbl_FindKontakt_Info.AutoSize = true;
		this.lbl_FindKontakt_Info.Location = new System.Drawing.Point(12, 111);
		this.lbl_FindKontakt_Info.Margin = new System.Windows.Forms.Padding(12, 0, 0, 5);
		this.lbl_FindKontakt_Info.Name = StringResources.GetString(-1775923361);
		this.lbl_FindKontakt_Info.Size = new System.Drawing.Size(567, 45);
		this.lbl_FindKontakt_Info.TabIndex = 55;
		this.lbl_FindKontakt_Info.Text = resources.GetString(StringResources.GetString(-1775923410));
		// 
		// tabPageRun
		// 
		this.tabPageRun.BackColor = System.Drawing.SystemColors.Control;
		this.tabPageRun.Controls.Add(this.pnl_Run);
		this.tabPageRun.Location = new System.Drawing.Point(4, 5);
		this.tabPageRun.Name = "tabPageRun";
		this.tabPageRun.Size = new System.Drawing.Size(1226, 614);
		this.tabPageRun.TabIndex = 3;
		this.tabPageRun.Text = "tabPageRun";
		// 
		// pnl_Run
		// 
		this.pnl_Run.Controls.Add(this.tableLayoutPanel1);
		this.pnl_Run.Dock = System.Windows.Forms.DockStyle.Fill;
		this.pnl_Run.Location = new System.Drawing.Point(0, 0);
		this.pnl_Run.Name = StringResources.GetString(-1775923223);
		this.pnl_Run.Size = new System.Drawing.Size(1226, 614);
		this.pnl_Run.TabIndex = 77;
		// 
		// tableLayoutPanel1
		// 
		this.tableLayoutPanel1.ColumnCount = 3;
		this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 190F));
		this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 190F));
		this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
		this.tableLayoutPanel1.Controls.Add(this.flp_RunMode, 0, 7);
		this.tableLayoutPanel1.Controls.Add(this.tabControl2, 2, 7);
		this.tableLayoutPanel1.Controls.Add(this.lbl_Adresar_Header, 0, 0);
		this.tableLayoutPanel1.Controls.Add(this.iq_Setting_Header, 2, 6);
		this.tableLayoutPanel1.Controls.Add(this.lb_Nastavitm, 0, 5);
		this.tableLayoutPanel1.Controls.Add(this.btn_DeselectAll, 1, 3);
		this.tableLayoutPanel1.Controls.Add(this.ContactGrid, 0, 1);
		this.tableLayoutPanel1.Controls.Add(this.iq_RunMode_Header, 0, 6);
		this.tableLayoutPanel1.Controls.Add(this.btn_SelectAll, 0, 3);
		this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
		this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
		this.tableLayoutPanel1.Name = "tableLayoutPanel1";
		this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(12, 6, 12, 12);
		this.tableLayoutPanel1.RowCount = 8;
		this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
		this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
		this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
		this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
		this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
		this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 72F));
		this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
		this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
		this.tableLayoutPanel1.Size = new System.Drawing.Size(1226, 614);
		this.tableLayoutPanel1.TabIndex = 12;
		// 
		// flp_RunMode
		// 
		this.tableLayoutPanel1.SetColumnSpan(this.flp_RunMode, 2);
		this.flp_RunMode.Controls.Add(this.rad_Anonym_Enable);
		this.flp_RunMode.Controls.Add(this.rad_UseCategory);
		this.flp_RunMode.Dock = System.Windows.Forms.DockStyle.Fill;
		this.flp_RunMode.Location = new System.Drawing.Point(12, 452);
		this.flp_RunMode.Margin = new System.Windows.Forms.Padding(0);
		this.flp_RunMode.Name = StringResources.GetString(-1775923259);
		this.flp_RunMode.Size = new System.Drawing.Size(380, 150);
		this.flp_RunMode.TabIndex = 13;
		// 
		// rad_Anonym_Enable
		// 
		this.rad_Anonym_Enable.AutoSize = true;
		this.rad_Anonym_Enable.Location = new System.Drawing.Point(3, 3);
		this.rad_Anonym_Enable.Name = StringResources.GetString(-1775923270);
		this.rad_Anonym_Enable.Size = new System.Drawing.Size(171, 19);
		this.rad_Anonym_Enable.TabIndex = 0;
		this.rad_Anonym_Enable.TabStop = true;
		this.rad_Anonym_Enable.Text = StringResources.GetString(-1775923309);
		this.rad_Anonym_Enable.UseVisualStyleBackColor = true;
		this.rad_Anonym_Enable.CheckedChanged += new System.EventHandler(this.rad_Anonym_Enable_CheckedChanged);
		// 
		// rad_UseCategory
		// 
		this.rad_UseCategory.AutoSize = true;
		this.rad_UseCategory.Location = new System.Drawing.Point(3, 28);
		this.rad_UseCategory.Name = StringResources.GetString(-1775923597);
		this.rad_UseCategory.Size = new System.Drawing.Size(335, 19);
		this.rad_UseCategory.TabIndex = 1;
		this.rad_UseCategory.TabStop = true;
		this.rad_UseCategory.Text = StringResources.GetString(-1775923606);
		this.rad_UseCategory.UseVisualStyleBackColor = true;
		this.rad_UseCategory.CheckedChanged += new System.EventHandler(this.rad_UseCategory_CheckedChanged);
		// 
		// tabControl2
		// 
		this.tabControl2.Controls.Add(this.tabPage_Setting_Anonymize);
		this.tabControl2.Controls.Add(this.tabPage_Setting_UseCategory);
		this.tabControl2.ItemSize = new System.Drawing.Size(89, 1);
		this.tabControl2.Location = new System.Drawing.Point(395, 455);
		this.tabControl2.Name = "tabControl2";
		this.tabControl2.SetSelectedIndex(0);
		this.tabControl2.SetSelectionEnabled(false);
		this.tabControl2.Size = new System.Drawing.Size(816, 144);
		this.tabControl2.TabIndex = 7;
		this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
		// 
		// tabPage_Setting_Anonymize
		// 
		this.tabPage_Setting_Anonymize.BackColor = System.Drawing.SystemColors.Control;
		this.tabPage_Setting_Anonymize.Controls.Add(this.lbl_AnonymWarning);
		this.tabPage_Setting_Anonymize.Controls.Add(this.gb_KontaktAnonymize);
		this.tabPage_Setting_Anonymize.Controls.Add(this.gb_AdresaAnonymize);
		this.tabPage_Setting_Anonymize.Location = new System.Drawing.Point(4, 5);
		this.tabPage_Setting_Anonymize.Name = "tabPage_Setting_Anonymize";
		this.tabPage_Setting_Anonymize.Padding = new System.Windows.Forms.Padding(3);
		this.tabPage_Setting_Anonymize.Size = new System.Drawing.Size(808, 135);
		this.tabPage_Setting_Anonymize.TabIndex = 0;
		this.tabPage_Setting_Anonymize.Text = "tabPage_Setting_Anonymize";
		// 
		// lbl_AnonymWarning
		// 
		this.lbl_AnonymWarning.AutoSize = true;
		this.lbl_AnonymWarning.ForeColor = System.Drawing.Color.Red;
		this.lbl_AnonymWarning.Location = new System.Drawing.Point(0, 123);
		this.lbl_AnonymWarning.Name = StringResources.GetString(-1775923471);
		this.lbl_AnonymWarning.Size = new System.Drawing.Size(539, 15);
		this.lbl_AnonymWarning.TabIndex = 12;
		this.lbl_AnonymWarning.Text = StringResources.GetString(-1775923501);
		// 
		// gb_KontaktAnonymize
		// 
		this.gb_KontaktAnonymize.Controls.Add(this.chk_Anonym_Kontakt_Poznamka);
		this.gb_KontaktAnonymize.Controls.Add(this.chk_Anonym_Kontakt_Email);
		this.gb_KontaktAnonymize.Controls.Add(this.chk_Anonym_Kontakt_Mobil);
		this.gb_KontaktAnonymize.Controls.Add(this.chk_Anonym_Kontakt_Telefon);
		this.gb_KontaktAnonymize.Controls.Add(this.chk_Anonym_Kontakt_Funkce);
		this.gb_KontaktAnonymize.Controls.Add(this.chk_Anonym_Kontakt_Misto);
		this.gb_KontaktAnonymize.Controls.Add(this.chk_Anonym_Kontakt_PSC);
		this.gb_KontaktAnonymize.Controls.Add(this.chk_Anonym_Kontakt_Ulice);
		this.gb_KontaktAnonymize.Controls.Add(this.chk_Anonym_Kontakt_PrijmeniJmeno);
		this.gb_KontaktAnonymize.Location = new System.Drawing.Point(419, 3);
		this.gb_KontaktAnonymize.Name = "gb_KontaktAnonymize";
		this.gb_KontaktAnonymize.Size = new System.Drawing.Size(402, 112);
		this.gb_KontaktAnonymize.TabIndex = 1;
		this.gb_KontaktAnonymize.TabStop = false;
		this.gb_KontaktAnonymize.Text = "Kontakty";
		// 
		// chk_Anonym_Kontakt_Poznamka
		// 
		this.chk_Anonym_Kontakt_Poznamka.AutoSize = true;
		this.chk_Anonym_Kontakt_Poznamka.Location = new System.Drawing.Point(252, 18);
		this.chk_Anonym_Kontakt_Poznamka.Name = "chk_Anonym_Kontakt_Poznamka";
		this.chk_Anonym_Kontakt_Poznamka.Size = new System.Drawing.Size(81, 19);
		this.chk_Anonym_Kontakt_Poznamka.TabIndex = 9;
		this.chk_Anonym_Kontakt_Poznamka.Text = "Poznámka";
		this.chk_Anonym_Kontakt_Poznamka.UseVisualStyleBackColor = true;
		// 
		// chk_Anonym_Kontakt_Email
		// 
		this.chk_Anonym_Kontakt_Email.AutoSize = true;
		this.chk_Anonym_Kontakt_Email.Location = new System.Drawing.Point(135, 88);
		this.chk_Anonym_Kontakt_Email.Name = "chk_Anonym_Kontakt_Email";
		this.chk_Anonym_Kontakt_Email.Size = new System.Drawing.Size(60, 19);
		this.chk_Anonym_Kontakt_Email.TabIndex = 8;
		this.chk_Anonym_Kontakt_Email.Text = "Email";
		this.chk_Anonym_Kontakt_Email.UseVisualStyleBackColor = true;
		// 
		// chk_Anonym_Kontakt_Mobil
		// 
		this.chk_Anonym_Kontakt_Mobil.AutoSize = true;
		this.chk_Anonym_Kontakt_Mobil.Location = new System.Drawing.Point(135, 65);
		this.chk_Anonym_Kontakt_Mobil.Name = "chk_Anonym_Kontakt_Mobil";
		this.chk_Anonym_Kontakt_Mobil.Size = new System.Drawing.Size(57, 19);
		this.chk_Anonym_Kontakt_Mobil.TabIndex = 7;
		this.chk_Anonym_Kontakt_Mobil.Text = "Mobil";
		this.chk_Anonym_Kontakt_Mobil.UseVisualStyleBackColor = true;
		// 
		// chk_Anonym_Kontakt_Telefon
		// 
		this.chk_Anonym_Kontakt_Telefon.AutoSize = true;
		this.chk_Anonym_Kontakt_Telefon.Location = new System.Drawing.Point(135, 42);
		this.chk_Anonym_Kontakt_Telefon.Name = "chk_Anonym_Kontakt_Telefon";
		this.chk_Anonym_Kontakt_Telefon.Size = new System.Drawing.Size(64, 19);
		this.chk_Anonym_Kontakt_Telefon.TabIndex = 6;
		this.chk_Anonym_Kontakt_Telefon.Text = "Telefon";
		this.chk_Anonym_Kontakt_Telefon.UseVisualStyleBackColor = true;
		// 
		// chk_Anonym_Kontakt_Funkce
		// 
		this.chk_Anonym_Kontakt_Funkce.AutoSize = true;
		this.chk_Anonym_Kontakt_Funkce.Location = new System.Drawing.Point(135, 18);
		this.chk_Anonym_Kontakt_Funkce.Name = "chk_Anonym_Kontakt_Funkce";
		this.chk_Anonym_Kontakt_Funkce.Size = new System.Drawing.Size(64, 19);
		this.chk_Anonym_Kontakt_Funkce.TabIndex = 5;
		this.chk_Anonym_Kontakt_Funkce.Text = "Funkce";
		this.chk_Anonym_Kontakt_Funkce.UseVisualStyleBackColor = true;
		// 
		// chk_Anonym_Kontakt_Misto
		// 
		this.chk_Anonym_Kontakt_Misto.AutoSize = true;
		this.chk_Anonym_Kontakt_Misto.Location = new System.Drawing.Point(7, 88);
		this.chk_Anonym_Kontakt_Misto.Name = "chk_Anonym_Kontakt_Misto";
		this.chk_Anonym_Kontakt_Misto.Size = new System.Drawing.Size(56, 19);
		this.chk_Anonym_Kontakt_Misto.TabIndex = 4;
		this.chk_Anonym_Kontakt_Misto.Text = "Místo";
		this.chk_Anonym_Kontakt_Misto.UseVisualStyleBackColor = true;
		// 
		// chk_Anonym_Kontakt_PSC
		// 
		this.chk_Anonym_Kontakt_PSC.AutoSize = true;
		this.chk_Anonym_Kontakt_PSC.Location = new System.Drawing.Point(7, 65);
		this.chk_Anonym_Kontakt_PSC.Name = "chk_Anonym_Kontakt_PSC";
		this.chk_Anonym_Kontakt_PSC.Size = new System.Drawing.Size(47, 19);
		this.chk_Anonym_Kontakt_PSC.TabIndex = 3;
		this.chk_Anonym_Kontakt_PSC.Text = "PSC fa";
		this.chk_Anonym_Kontakt_PSC.UseVisualStyleBackColor = true;
		// 
		// chk_Anonym_Kontakt_Ulice
		// 
		this.chk_Anonym_Kontakt_Ulice.AutoSize = true;
		this.chk_Anonym_Kontakt_Ulice.Location = new System.Drawing.Point(7, 42);
		this.chk_Anonym_Kontakt_Ulice.Name = "chk_Anonym_Kontakt_Ulice";
		this.chk_Anonym_Kontakt_Ulice.Size = new System.Drawing.Size(52, 19);
		this.chk_Anonym_Kontakt_Ulice.TabIndex = 2;
		this.chk_Anonym_Kontakt_Ulice.Text = "Ulice, č. pop.";
		this.chk_Anonym_Kontakt_Ulice.UseVisualStyleBackColor = true;
		// 
		// chk_Anonym_Kontakt_PrijmeniJmeno
		// 
		this.chk_Anonym_Kontakt_PrijmeniJmeno.AutoSize = true;
		this.chk_Anonym_Kontakt_PrijmeniJmeno.Location = new System.Drawing.Point(7, 18);
		this.chk_Anonym_Kontakt_PrijmeniJmeno.Name = "chk_Anonym_Kontakt_PrijmeniJmeno";
		this.chk_Anonym_Kontakt_PrijmeniJmeno.Size = new System.Drawing.Size(117, 19);
		this.chk_Anonym_Kontakt_PrijmeniJmeno.TabIndex = 1;
		this.chk_Anonym_Kontakt_PrijmeniJmeno.Text = "Příjmení a jméno";
		this.chk_Anonym_Kontakt_PrijmeniJmeno.UseVisualStyleBackColor = true;
		// 
		// gb_AdresaAnonymize
		// 
		this.gb_AdresaAnonymize.Controls.Add(this.chk_Anonym_Adresa_KomentarText);
		this.gb_AdresaAnonymize.Controls.Add(this.chk_Anonym_Adresa_Poznamka);
		this.gb_AdresaAnonymize.Controls.Add(this.chk_Anonym_Adresa_Zprava);
		this.gb_AdresaAnonymize.Controls.Add(this.chkAdresa_Anomym_DIC);
		this.gb_AdresaAnonymize.Controls.Add(this.chk_Anonym_Adresa_ICO);
		this.gb_AdresaAnonymize.Controls.Add(this.chk_Anonym_Adresa_KodAdresy);
		this.gb_AdresaAnonymize.Controls.Add(this.chk_Anonym_Adresa_WWW);
		this.gb_AdresaAnonymize.Controls.Add(this.chk_Anonym_Adresa_Email);
		this.gb_AdresaAnonymize.Controls.Add(this.chk_Anonym_Adresa_Fax);
		this.gb_AdresaAnonymize.Controls.Add(this.chk_Anonom_Adresa_Telefon);
		this.gb_AdresaAnonymize.Controls.Add(this.chk_Anonym_Adresa_Stat);
		this.gb_AdresaAnonymize.Controls.Add(this.chk_Anonym_Adresa_Misto);
		this.gb_AdresaAnonymize.Controls.Add(this.chk_Anonym_Adresa_PSC);
		this.gb_AdresaAnonymize.Controls.Add(this.chk_Anonym_Adresa_Ulice);
		this.gb_AdresaAnonymize.Controls.Add(this.chk_Anonym_Adresa_Nazev);
		this.gb_AdresaAnonymize.Location = new System.Drawing.Point(3, 3);
		this.gb_AdresaAnonymize.Name = "gb_AdresaAnonymize";
		this.gb_AdresaAnonymize.Size = new System.Drawing.Size(408, 112);
		this.gb_AdresaAnonymize.TabIndex = 0;
		this.gb_AdresaAnonymize.TabStop = false;
		this.gb_AdresaAnonymize.Text = "Adresáře";
		// 
		// chk_Anonym_Adresa_KomentarText
		// 
		this.chk_Anonym_Adresa_KomentarText.AutoSize = true;
		this.chk_Anonym_Adresa_KomentarText.Location = new System.Drawing.Point(311, 65);
		this.chk_Anonym_Adresa_KomentarText.Name = "chk_Anonym_Adresa_KomentarText";
		this.chk_Anonym_Adresa_KomentarText.Size = new System.Drawing.Size(78, 19);
		this.chk_Anonym_Adresa_KomentarText.TabIndex = 14;
		this.chk_Anonym_Adresa_KomentarText.Text = "Komentář";
		this.chk_Anonym_Adresa_KomentarText.UseVisualStyleBackColor = true;
		// 
		// chk_Anonym_Adresa_Poznamka
		// 
		this.chk_Anonym_Adresa_Poznamka.AutoSize = true;
		this.chk_Anonym_Adresa_Poznamka.Location = new System.Drawing.Point(311, 42);
		this.chk_Anonym_Adresa_Poznamka.Name = "chk_Anonym_Adresa_Poznamka";
		this.chk_Anonym_Adresa_Poznamka.Size = new System.Drawing.Size(81, 19);
		this.chk_Anonym_Adresa_Poznamka.TabIndex = 13;
		this.chk_Anonym_Adresa_Poznamka.Text = "Poznámka";
		this.chk_Anonym_Adresa_Poznamka.UseVisualStyleBackColor = true;
		// 
		// chk_Anonym_Adresa_Zprava
		// 
		this.chk_Anonym_Adresa_Zprava.AutoSize = true;
		this.chk_Anonym_Adresa_Zprava.Location = new System.Drawing.Point(311, 18);
		this.chk_Anonym_Adresa_Zprava.Name = "chk_Anonym_Adresa_Zprava";
		this.chk_Anonym_Adresa_Zprava.Size = new System.Drawing.Size(84, 19);
		this.chk_Anonym_Adresa_Zprava.TabIndex = 12;
		this.chk_Anonym_Adresa_Zprava.Text = "Zpráva fa";
		this.chk_Anonym_Adresa_Zprava.UseVisualStyleBackColor = true;
		// 
		// chkAdresa_Anomym_DIC
		// 
		this.chkAdresa_Anomym_DIC.AutoSize = true;
		this.chkAdresa_Anomym_DIC.Location = new System.Drawing.Point(210, 88);
		this.chkAdresa_Anomym_DIC.Name = "chkAdresa_Anomym_DIC";
		this.chkAdresa_Anomym_DIC.Size = new System.Drawing.Size(45, 19);
		this.chkAdresa_Anomym_DIC.TabIndex = 11;
		this.chkAdresa_Anomym_DIC.Text = "DIC";
		this.chkAdresa_Anomym_DIC.UseVisualStyleBackColor = true;
		// 
		// chk_Anonym_Adresa_ICO
		// 
		this.chk_Anonym_Adresa_ICO.AutoSize = true;
		this.chk_Anonym_Adresa_ICO.Location = new System.Drawing.Point(210, 65);
		this.chk_Anonym_Adresa_ICO.Name = "chk_Anonym_Adresa_ICO";
		this.chk_Anonym_Adresa_ICO.Size = new System.Drawing.Size(46, 19);
		this.chk_Anonym_Adresa_ICO.TabIndex = 10;
		this.chk_Anonym_Adresa_ICO.Text = "ICO";
		this.chk_Anonym_Adresa_ICO.UseVisualStyleBackColor = true;
		// 
		// chk_Anonym_Adresa_KodAdresy
		// 
		this.chk_Anonym_Adresa_KodAdresy.AutoSize = true;
		this.chk_Anonym_Adresa_KodAdresy.Location = new System.Drawing.Point(210, 42);
		this.chk_Anonym_Adresa_KodAdresy.Name = "chk_Anonym_Adresa_KodAdresy";
		this.chk_Anonym_Adresa_KodAdresy.Size = new System.Drawing.Size(84, 19);
		this.chk_Anonym_Adresa_KodAdresy.TabIndex = 9;
		this.chk_Anonym_Adresa_KodAdresy.Text = "Kód adresy";
		this.chk_Anonym_Adresa_KodAdresy.UseVisualStyleBackColor = true;
		// 
		// chk_Anonym_Adresa_WWW
		// 
		this.chk_Anonym_Adresa_WWW.AutoSize = true;
		this.chk_Anonym_Adresa_WWW.Location = new System.Drawing.Point(210, 18);
		this.chk_Anonym_Adresa_WWW.Name = "chk_Anonym_Adresa_WWW";
		this.chk_Anonym_Adresa_WWW.Size = new System.Drawing.Size(67, 19);
		this.chk_Anonym_Adresa_WWW.TabIndex = 8;
		this.chk_Anonym_Adresa_WWW.Text = "WWW";
		this.chk_Anonym_Adresa_WWW.UseVisualStyleBackColor = true;
		// 
		// chk_Anonym_Adresa_Email
		// 
		this.chk_Anonym_Adresa_Email.AutoSize = true;
		this.chk_Anonym_Adresa_Email.Location = new System.Drawing.Point(108, 88);
		this.chk_Anonym_Adresa_Email.Name = "chk_Anonym_Adresa_Email";
		this.chk_Anonym_Adresa_Email.Size = new System.Drawing.Size(60, 19);
		this.chk_Anonym_Adresa_Email.TabIndex = 7;
		this.chk_Anonym_Adresa_Email.Text = "Email";
		this.chk_Anonym_Adresa_Email.UseVisualStyleBackColor = true;
		// 
		// chk_Anonym_Adresa_Fax
		// 
		this.chk_Anonym_Adresa_Fax.AutoSize = true;
		this.chk_Anonym_Adresa_Fax.Location = new System.Drawing.Point(108, 65);
		this.chk_Anonym_Adresa_Fax.Name = "chk_Anonym_Adresa_Fax";
		this.chk_Anonym_Adresa_Fax.Size = new System.Drawing.Size(44, 19);
		this.chk_Anonym_Adresa_Fax.TabIndex = 6;
		this.chk_Anonym_Adresa_Fax.Text = "Fax";
		this.chk_Anonym_Adresa_Fax.UseVisualStyleBackColor = true;
		// 
		// chk_Anonom_Adresa_Telefon
		// 
		this.chk_Anonom_Adresa_Telefon.AutoSize = true;
		this.chk_Anonom_Adresa_Telefon.Location = new System.Drawing.Point(108, 42);
		this.chk_Anonom_Adresa_Telefon.Name = "chk_Anonom_Adresa_Telefon";
		this.chk_Anonom_Adresa_Telefon.Size = new System.Drawing.Size(64, 19);
		this.chk_Anonom_Adresa_Telefon.TabIndex = 5;
		this.chk_Anonom_Adresa_Telefon.Text = "Telefon";
		this.chk_Anonom_Adresa_Telefon.UseVisualStyleBackColor = true;
		// 
		// chk_Anonym_Adresa_Stat
		// 
		this.chk_Anonym_Adresa_Stat.AutoSize = true;
		this.chk_Anonym_Adresa_Stat.Location = new System.Drawing.Point(108, 18);
		this.chk_Anonym_Adresa_Stat.Name = "chk_Anonym_Adresa_Stat";
		this.chk_Anonym_Adresa_Stat.Size = new System.Drawing.Size(46, 19);
		this.chk_Anonym_Adresa_Stat.TabIndex = 4;
		this.chk_Anonym_Adresa_Stat.Text = "Stát fa";
		this.chk_Anonym_Adresa_Stat.UseVisualStyleBackColor = true;
		// 
		// chk_Anonym_Adresa_Misto
		// 
		this.chk_Anonym_Adresa_Misto.AutoSize = true;
		this.chk_Anonym_Adresa_Misto.Location = new System.Drawing.Point(7, 88);
		this.chk_Anonym_Adresa_Misto.Name = "chk_Anonym_Adresa_Misto";
		this.chk_Anonym_Adresa_Misto.Size = new System.Drawing.Size(56, 19);
		this.chk_Anonym_Adresa_Misto.TabIndex = 3;
		this.chk_Anonym_Adresa_Misto.Text = "Místo";
		this.chk_Anonym_Adresa_Misto.UseVisualStyleBackColor = true;
		// 
		// chk_Anonym_Adresa_PSC
		// 
		this.chk_Anonym_Adresa_PSC.AutoSize = true;
		this.chk_Anonym_Adresa_PSC.Location = new System.Drawing.Point(7, 65);
		this.chk_Anonym_Adresa_PSC.Name = "chk_Anonym_Adresa_PSC";
		this.chk_Anonym_Adresa_PSC.Size = new System.Drawing.Size(47, 19);
		this.chk_Anonym_Adresa_PSC.TabIndex = 2;
		this.chk_Anonym_Adresa_PSC.Text = "PSC fa";
		this.chk_Anonym_Adresa_PSC.UseVisualStyleBackColor = true;
		// 
		// chk_Anonym_Adresa_Ulice
		// 
		this.chk_Anonym_Adresa_Ulice.AutoSize = true;
		this.chk_Anonym_Adresa_Ulice.Location = new System.Drawing.Point(7, 42);
		this.chk_Anonym_Adresa_Ulice.Name = "chk_Anonym_Adresa_Ulice";
		this.chk_Anonym_Adresa_Ulice.Size = new System.Drawing.Size(52, 19);
		this.chk_Anonym_Adresa_Ulice.TabIndex = 1;
		this.chk_Anonym_Adresa_Ulice.Text = "Ulice, č. pop.";
		this.chk_Anonym_Adresa_Ulice.UseVisualStyleBackColor = true;
		// 
		// chk_Anonym_Adresa_Nazev
		// 
		this.chk_Anonym_Adresa_Nazev.AutoSize = true;
		this.chk_Anonym_Adresa_Nazev.Location = new System.Drawing.Point(7, 18);
		this.chk_Anonym_Adresa_Nazev.Name = "chk_Anonym_Adresa_Nazev";
		this.chk_Anonym_Adresa_Nazev.Size = new System.Drawing.Size(89, 19);
		this.chk_Anonym_Adresa_Nazev.TabIndex = 0;
		this.chk_Anonym_Adresa_Nazev.Text = "Název";
		this.chk_Anonym_Adresa_Nazev.UseVisualStyleBackColor = true;
		// 
		// tabPage_Setting_UseCategory
		// 
		this.tabPage_Setting_UseCategory.BackColor = System.Drawing.SystemColors.Control;
		this.tabPage_Setting_UseCategory.Controls.Add(this.gb_SetCategory);
		this.tabPage_Setting_UseCategory.Location = new System.Drawing.Point(4, 5);
		this.tabPage_Setting_UseCategory.Name = "tabPage_Setting_UseCategory";
		this.tabPage_Setting_UseCategory.Padding = new System.Windows.Forms.Padding(3);
		this.tabPage_Setting_UseCategory.Size = new System.Drawing.Size(808, 135);
		this.tabPage_Setting_UseCategory.TabIndex = 1;
		this.tabPage_Setting_UseCategory.Text = "Použití kategorií";
		// 
		// gb_SetCategory
		// 
		this.gb_SetCategory.Controls.Add(this.chk_KeylinkCategory);
		this.gb_SetCategory.Controls.Add(this.panel_Select_AdresaCategory);
		this.gb_SetCategory.Controls.Add(this.rad_DeleteAdresaCategory);
		this.gb_SetCategory.Controls.Add(this.rad_AddAdresaCategory);
		this.gb_SetCategory.Dock = System.Windows.Forms.DockStyle.Fill;
		this.gb_SetCategory.Location = new System.Drawing.Point(3, 3);
		this.gb_SetCategory.Name = "gb_SetCategory";
		this.gb_SetCategory.Size = new System.Drawing.Size(802, 129);
		this.gb_SetCategory.TabIndex = 0;
		this.gb_SetCategory.TabStop = false;
		// 
		// chk_KeylinkCategory
		// 
		this.chk_KeylinkCategory.AutoSize = true;
		this.chk_KeylinkCategory.Location = new System.Drawing.Point(140, 117);
		this.chk_KeylinkCategory.Name = StringResources.GetString(-1775897104);
		this.chk_KeylinkCategory.Size = new System.Drawing.Size(219, 19);
		this.chk_KeylinkCategory.TabIndex = 3;
		this.chk_KeylinkCategory.Text = StringResources.GetString(-1775897146);
		this.chk_KeylinkCategory.UseVisualStyleBackColor = true;
		// 
		// panel_Select_AdresaCategory
		// 
		this.panel_Select_AdresaCategory.Location = new System.Drawing.Point(140, 18);
		this.panel_Select_AdresaCategory.Name = "panel_Select_AdresaCategory";
		this.panel_Select_AdresaCategory.Size = new System.Drawing.Size(661, 92);
		this.panel_Select_AdresaCategory.TabIndex = 2;
		// 
		// rad_DeleteAdresaCategory
		// 
		this.rad_DeleteAdresaCategory.AutoSize = true;
		this.rad_DeleteAdresaCategory.Location = new System.Drawing.Point(7, 44);
		this.rad_DeleteAdresaCategory.Name = "rad_DeleteAdresaCategory";
		this.rad_DeleteAdresaCategory.Size = new System.Drawing.Size(114, 19);
		this.rad_DeleteAdresaCategory.TabIndex = 1;
		this.rad_DeleteAdresaCategory.TabStop = true;
		this.rad_DeleteAdresaCategory.Text = "Smazat kategorii:";
		this.rad_DeleteAdresaCategory.UseVisualStyleBackColor = true;
		this.rad_DeleteAdresaCategory.CheckedChanged += new System.EventHandler(this.rad_DeleteAdresaCategory_CheckedChanged);
		// 
		// rad_AddAdresaCategory
		// 
		this.rad_AddAdresaCategory.AutoSize = true;
		this.rad_AddAdresaCategory.Location = new System.Drawing.Point(7, 18);
		this.rad_AddAdresaCategory.Name = "rad_AddAdresaCategory";
		this.rad_AddAdresaCategory.Size = new System.Drawing.Size(115, 19);
		this.rad_AddAdresaCategory.TabIndex = 0;
		this.rad_AddAdresaCategory.TabStop = true;
		this.rad_AddAdresaCategory.Text = "Přidat kategorii:";
		this.rad_AddAdresaCategory.UseVisualStyleBackColor = true;
		this.rad_AddAdresaCategory.CheckedChanged += new System.EventHandler(this.rad_AddAdresaCategory_CheckedChanged);
		// 
		// lbl_Adresar_Header
		// 
		this.lbl_Adresar_Header.SetText("Výběr");
		this.tableLayoutPanel1.SetColumnSpan(this.lbl_Adresar_Header, 3);
		this.lbl_Adresar_Header.Dock = System.Windows.Forms.DockStyle.Fill;
		this.lbl_Adresar_Header.Location = new System.Drawing.Point(12, 6);
		this.lbl_Adresar_Header.Margin = new System.Windows.Forms.Padding(0);
		this.lbl_Adresar_Header.Name = "lbl_Adresar_Header";
		this.lbl_Adresar_Header.Size = new System.Drawing.Size(1202, 18);
		this.lbl_Adresar_Header.TabIndex = 3;
		// 
		// iq_Setting_Header
		// 
		this.iq_Setting_Header.SetText("...");
		this.iq_Setting_Header.Dock = System.Windows.Forms.DockStyle.Fill;
		this.iq_Setting_Header.Location = new System.Drawing.Point(392, 434);
		this.iq_Setting_Header.Margin = new System.Windows.Forms.Padding(0);
		this.iq_Setting_Header.Name = StringResources.GetString(-1775897415);
		this.iq_Setting_Header.Size = new System.Drawing.Size(822, 18);
		this.iq_Setting_Header.TabIndex = 8;
		// 
		// lb_Nastavitm
		// 
		this.tableLayoutPanel1.SetColumnSpan(this.lb_Nastavitm, 3);
		this.lb_Nastavitm.Dock = System.Windows.Forms.DockStyle.Fill;
		this.lb_Nastavitm.Location = new System.Drawing.Point(12, 362);
		this.lb_Nastavitm.Margin = new System.Windows.Forms.Padding(0);
		this.lb_Nastavitm.Name = "lb_Nastavitm";
		this.lb_Nastavitm.Size = new System.Drawing.Size(1202, 72);
		this.lb_Nastavitm.TabIndex = 9;
		this.lb_Nastavitm.Text = resources.GetString("lb_Nastavitm.Text");
		// 
		// btn_DeselectAll
		// 
		this.btn_DeselectAll.Dock = System.Windows.Forms.DockStyle.Fill;
		this.btn_DeselectAll.Location = new System.Drawing.Point(202, 326);
		this.btn_DeselectAll.Margin = new System.Windows.Forms.Padding(0);
		this.btn_DeselectAll.Name = StringResources.GetString(-1775897460);
		this.btn_DeselectAll.Size = new System.Drawing.Size(190, 24);
		this.btn_DeselectAll.TabIndex = 11;
		this.btn_DeselectAll.Text = StringResources.GetString(-1775896724);
		this.btn_DeselectAll.UseVisualStyleBackColor = true;
		this.btn_DeselectAll.Click += new System.EventHandler(this.btn_DeselectAll_Click);
		// 
		// ContactGrid
		// 
		this.ContactGrid.AllowMultiSelect = true;
		this.ContactGrid.AllowSearch = true;
		this.tableLayoutPanel1.SetColumnSpan(this.ContactGrid, 3);
		this.ContactGrid.Dock = System.Windows.Forms.DockStyle.Fill;
		this.ContactGrid.FullSearch = true;
		this.ContactGrid.Location = new System.Drawing.Point(12, 24);
		this.ContactGrid.Margin = new System.Windows.Forms.Padding(0);
		this.ContactGrid.Name = "sel1";
		this.ContactGrid.SearchColumnTextWidth = 502;
		this.ContactGrid.SelectionBackColor = System.Drawing.Color.LightGray;
		this.ContactGrid.SelectionFocusedBackColor = System.Drawing.Color.Silver;
		this.ContactGrid.ServerMode = false;
		this.ContactGrid.Size = new System.Drawing.Size(1202, 290);
		this.ContactGrid.TabIndex = 4;
		this.ContactGrid.VisibleSearchCloseText = true;
		this.ContactGrid.VisibleSearchColumnCaption = true;
		// 
		// iq_RunMode_Header
		// 
		this.iq_RunMode_Header.SetText(StringResources.GetString(-1775896807));
		this.tableLayoutPanel1.SetColumnSpan(this.iq_RunMode_Header, 2);
		this.iq_RunMode_Header.Dock = System.Windows.Forms.DockStyle.Fill;
		this.iq_RunMode_Header.Location = new System.Drawing.Point(12, 434);
		this.iq_RunMode_Header.Margin = new System.Windows.Forms.Padding(0);
		this.iq_RunMode_Header.Name = StringResources.GetString(-1775819807);
		this.iq_RunMode_Header.Size = new System.Drawing.Size(380, 18);
		this.iq_RunMode_Header.TabIndex = 5;
		// 
		// btn_SelectAll
		// 
		this.btn_SelectAll.Dock = System.Windows.Forms.DockStyle.Fill;
		this.btn_SelectAll.Location = new System.Drawing.Point(12, 326);
		this.btn_SelectAll.Margin = new System.Windows.Forms.Padding(0);
		this.btn_SelectAll.Name = StringResources.GetString(-1775896652);
		this.btn_SelectAll.Size = new System.Drawing.Size(190, 24);
		this.btn_SelectAll.TabIndex = 10;
		this.btn_SelectAll.Text = StringResources.GetString(-1775896682);
		this.btn_SelectAll.UseVisualStyleBackColor = true;
		this.btn_SelectAll.Click += new System.EventHandler(this.btn_SelectAll_Click);
		// 
		// tab_Protokol
		// 
		this.tab_Protokol.BackColor = System.Drawing.SystemColors.Control;
		this.tab_Protokol.Controls.Add(this.pnl_Protocol);
		this.tab_Protokol.Controls.Add(this.panel1);
		this.tab_Protokol.Location = new System.Drawing.Point(4, 5);
		this.tab_Protokol.Name = "tab_Protokol";
		this.tab_Protokol.Padding = new System.Windows.Forms.Padding(3);
		this.tab_Protokol.Size = new System.Drawing.Size(1226, 614);
		this.tab_Protokol.TabIndex = 2;
		this.tab_Protokol.Text = "tab_Protokol";
		// 
		// pnl_Protocol
		// 
		this.pnl_Protocol.Controls.Add(this.txt_Protokol);
		this.pnl_Protocol.Dock = System.Windows.Forms.DockStyle.Fill;
		this.pnl_Protocol.Location = new System.Drawing.Point(3, 3);
		this.pnl_Protocol.Name = "pnl_Protocol";
		this.pnl_Protocol.Size = new System.Drawing.Size(1220, 569);
		this.pnl_Protocol.TabIndex = 8;
		// 
		// txt_Protokol
		// 
		this.txt_Protokol.Dock = System.Windows.Forms.DockStyle.Fill;
		this.txt_Protokol.Location = new System.Drawing.Point(0, 0);
		this.txt_Protokol.MaxLength = 0;
		this.txt_Protokol.Multiline = true;
		this.txt_Protokol.Name = "txt_Protokol";
		this.txt_Protokol.ReadOnly = true;
		this.txt_Protokol.ScrollBars = System.Windows.Forms.ScrollBars.Both;
		this.txt_Protokol.Size = new System.Drawing.Size(1220, 569);
		this.txt_Protokol.TabIndex = 5;
		this.txt_Protokol.WordWrap = false;
		// 
		// panel1
		// 
		this.panel1.Controls.Add(this.pb_Progress);
		this.panel1.Controls.Add(this.lbl_Chyba);
		this.panel1.Controls.Add(this.btn_Prerusit);
		this.panel1.Controls.Add(this.btn_Protokol_Zobrazit);
		this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.panel1.Location = new System.Drawing.Point(3, 572);
		this.panel1.Name = "panel1";
		this.panel1.Size = new System.Drawing.Size(1220, 39);
		this.panel1.TabIndex = 9;
		// 
		// pb_Progress
		// 
		this.pb_Progress.Location = new System.Drawing.Point(957, 15);
		this.pb_Progress.Name = "pb_Progress";
		this.pb_Progress.Size = new System.Drawing.Size(173, 9);
		this.pb_Progress.TabIndex = 69;
		// 
		// lbl_Chyba
		// 
		this.lbl_Chyba.AutoSize = true;
		this.lbl_Chyba.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
		this.lbl_Chyba.Location = new System.Drawing.Point(0, 14);
		this.lbl_Chyba.Name = "lbl_Chyba";
		this.lbl_Chyba.Size = new System.Drawing.Size(15, 15);
		this.lbl_Chyba.TabIndex = 8;
		this.lbl_Chyba.Text = "...";
		// 
		// btn_Prerusit
		// 
		this.btn_Prerusit.Location = new System.Drawing.Point(1138, 7);
		this.btn_Prerusit.Name = StringResources.GetString(-1775847872);
		this.btn_Prerusit.Size = new System.Drawing.Size(84, 27);
		this.btn_Prerusit.TabIndex = 7;
		this.btn_Prerusit.Text = StringResources.GetString(-1775847876);
		this.btn_Prerusit.UseVisualStyleBackColor = true;
		this.btn_Prerusit.Click += new System.EventHandler(this.btn_Prerusit_Click);
		// 
		// btn_Protokol_Zobrazit
		// 
		this.btn_Protokol_Zobrazit.Location = new System.Drawing.Point(1047, 7);
		this.btn_Protokol_Zobrazit.Name = StringResources.GetString(-1775847913);
		this.btn_Protokol_Zobrazit.Size = new System.Drawing.Size(175, 27);
		this.btn_Protokol_Zobrazit.TabIndex = 6;
		this.btn_Protokol_Zobrazit.Text = StringResources.GetString(-1775847925);
		this.btn_Protokol_Zobrazit.UseVisualStyleBackColor = true;
		this.btn_Protokol_Zobrazit.Click += new System.EventHandler(this.btn_Protokol_Zobrazit_Click);
		// 
		// GdprFindAndAnonymizeForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(1234, 696);
		this.Controls.Add(this.tab_Tabs);
		this.Controls.Add(this.pnl_Panel);
		this.Name = StringResources.GetString(-1775896989);
		this.Text = StringResources.GetString(-1775896989);
		this.Controls.SetChildIndex(this.pnl_Panel, 0);
		this.Controls.SetChildIndex(this.tab_Tabs, 0);
		this.pnl_Panel.ResumeLayout(false);
		this.tab_Tabs.ResumeLayout(false);
		this.tab_Hledat.ResumeLayout(false);
		this.plTab_Hledat.ResumeLayout(false);
		this.tlp_MainLayer.ResumeLayout(false);
		this.tlp_MainLayer.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
		this.flp_Adresar.ResumeLayout(false);
		this.flp_Adresar.PerformLayout();
		this.flp_Kontakt.ResumeLayout(false);
		this.flp_Kontakt.PerformLayout();
		this.tabPageRun.ResumeLayout(false);
		this.pnl_Run.ResumeLayout(false);
		this.tableLayoutPanel1.ResumeLayout(false);
		this.flp_RunMode.ResumeLayout(false);
		this.flp_RunMode.PerformLayout();
		this.tabControl2.ResumeLayout(false);
		this.tabPage_Setting_Anonymize.ResumeLayout(false);
		this.tabPage_Setting_Anonymize.PerformLayout();
		this.gb_KontaktAnonymize.ResumeLayout(false);
		this.gb_KontaktAnonymize.PerformLayout();
		this.gb_AdresaAnonymize.ResumeLayout(false);
		this.gb_AdresaAnonymize.PerformLayout();
		this.tabPage_Setting_UseCategory.ResumeLayout(false);
		this.gb_SetCategory.ResumeLayout(false);
		this.gb_SetCategory.PerformLayout();
		this.tab_Protokol.ResumeLayout(false);
		this.pnl_Protocol.ResumeLayout(false);
		this.pnl_Protocol.PerformLayout();
		this.panel1.ResumeLayout(false);
		this.panel1.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	#endregion

	#endregion

	#region Eventhandlers

	/// <summary>
	/// Tlačítko zavřít
	/// </summary>
	private void btn_Close_Click(object Sender, EventArgs e)
	{
		// Zrušit closes the form through CloseByForm; EnableChangeControlItem disables this button
		// while processing runs.
		CloseByForm();
	}

	/// <summary>
	/// Naplnění ovládacích prvků z objektu
	/// </summary>
	protected override void LoadFromObject()
	{
		// The base load runs first; the wizard then hides the standard close button, disables save
		// and always starts on the search page.
		base.LoadFromObject();

		// Saving is not offered because the work is done by the wizard steps, not by a save.
		SaveButton.Enabled = false;
		CloseButton.Visible = false;
		tab_Tabs.SetSelectedIndex(0);

		// připojení progress infa
		(BaseObject as GdprExport).ExpImpProgressInfo = lbl_Chyba;
		(BaseObject as GdprExport).ExpImpProgress = pb_Progress;

		//---------------------------------------------------------
		// Inicializace nastavení hledání
		chk_UseFindAdresa.Checked = (BaseObject as GdprExport).UseFindAdresa;
		// Each search option is restored from the export, so a second opening shows the previous
		// choices.
		chk_Search_FyzickaOsoba.Checked = (BaseObject as GdprExport).UseFindAdresaFyzickaOsoba;
		chk_UseFindKontakt.Checked = (BaseObject as GdprExport).UseFindKontakt;
		//---------------------------------------------------------
		FindFilterGDPRTypeEnum adresaFilterType = (BaseObject as GdprExport).FindFilterAdresaType;
		// Each radio is checked only when the stored filter type equals its value. A stored value
		// matching none of the five leaves all unchecked, and
		// TrasferSearchFindControlsToBaseObject would then fall back to Vazba.
		rad_FindAdresa_HledatVyberovyKod.Checked = adresaFilterType == FindFilterGDPRTypeEnum.Vazba;
		// With the clear button hidden, a purpose can only be replaced by picking another one
		// through SelectAdresaVazba, not emptied.
		findAdresa_GDPRType.ClearButton.Visible = false;
		// The stored purpose is loaded even when another filter type is active, so switching back
		// to this radio still shows it.
		LoadAdresaVazba((BaseObject as GdprExport).FindFilterAdresaVazba_ID);
		rad_FindAdresa_HledatText.Checked = adresaFilterType == FindFilterGDPRTypeEnum.Text;
		txt_FindAdresa_HledatText.Text = (BaseObject as GdprExport).FindFilterAdresaText;
		rad_Search_Adresar_GDPRDuvod.Checked = adresaFilterType == FindFilterGDPRTypeEnum.DuvodGDPR;
		findAdresa_GDPRDuvod.SetPath((BaseObject as GdprExport).FindFilterAdresaDuvodGDPR_Kod);
		rad_FindAdresa_EmptyDuvodGDPR.Checked = adresaFilterType == FindFilterGDPRTypeEnum.EmptyDuvodGDPR;
		rad_FindAdresa_ExpiredDuvodGDPR.Checked = adresaFilterType == FindFilterGDPRTypeEnum.ExpiredDuvodGDPR;

		//---------------------------------------------------------
		FindFilterGDPRTypeEnum kontaktFilterType = (BaseObject as GdprExport).FindFilterKontaktType;
		rad_FindKontakt_HledatVyberovyKod.Checked = kontaktFilterType == FindFilterGDPRTypeEnum.Vazba;
		// Same setup as for addresses, this time for contacts.
		findKontakt_GDPRType.ClearButton.Visible = false;
		LoadKontaktVazba((BaseObject as GdprExport).FindFilterKontaktVazba_ID);
		rad_FindKontakt_HledatText.Checked = kontaktFilterType == FindFilterGDPRTypeEnum.Text;
		txt_FindKontakt_HledatText.Text = (BaseObject as GdprExport).FindFilterKontaktText;
		rad_Search_Kontakt_GDPRDuvod.Checked = kontaktFilterType == FindFilterGDPRTypeEnum.DuvodGDPR;
		sel_Search_Kontakt_GDPRDuvod.SetPath((BaseObject as GdprExport).FindFilterKontaktDuvodGDPR_Kod);
		rad_FindKontakt_EmptyDuvodGDPR.Checked = kontaktFilterType == FindFilterGDPRTypeEnum.EmptyDuvodGDPR;
		rad_FindKontakt_ExpiredDuvodGDPR.Checked = kontaktFilterType == FindFilterGDPRTypeEnum.ExpiredDuvodGDPR;

		//---------------------------------------------------------
		ContactGrid.AddKeyColumn(StringResources.GetString(-1775815155));
		// One key column plus three visible columns, 90, 450 and 450 pixels wide, are defined
		// before the data source is bound below.
		ContactGrid.AddColumn(StringResources.GetString(-1775917162), StringResources.GetString(-1775919830), true, 90);
		ContactGrid.AddColumn(StringResources.GetString(-1775917184), StringResources.GetString(-1775919841), true, 450);
		ContactGrid.AddColumn(StringResources.GetString(-1775917447), StringResources.GetString(-1775919642), true, 450);

		//---------------------------------------------------------
		bindingSource_Result = new BindingSource();
		// The grid sees the export's table only through this binding source; SearchAnonymization
		// later counts the found rows through it.
		bindingSource_Result.DataSource = (BaseObject as GdprExport).ObjectDataTable;
		ContactGrid.GridControl.DataSource = bindingSource_Result;

		// Both radios sit in flp_RunMode and exclude each other. If both stored flags are false,
		// neither is checked and UpdateControlStates shows the category page.
		rad_Anonym_Enable.Checked = (BaseObject as GdprExport).UseAnonymization;
		rad_UseCategory.Checked = (BaseObject as GdprExport).UseSetCategory;
		//---------------------------------------------------------
		chk_Anonym_Adresa_Nazev.Checked = (BaseObject as GdprExport).UseAnonymAdresa_Nazev;
		chk_Anonym_Adresa_Ulice.Checked = (BaseObject as GdprExport).UseAnonymAdresa_Ulice;
		chk_Anonym_Adresa_PSC.Checked = (BaseObject as GdprExport).UseAnonymAdresa_PSC;
		chk_Anonym_Adresa_Misto.Checked = (BaseObject as GdprExport).UseAnonymAdresa_Misto;
		chk_Anonym_Adresa_Stat.Checked = (BaseObject as GdprExport).UseAnonymAdresa_Stat;
		chk_Anonom_Adresa_Telefon.Checked = (BaseObject as GdprExport).UseAnonymAdresa_Telefon;
		chk_Anonym_Adresa_Fax.Checked = (BaseObject as GdprExport).UseAnonymAdresa_Fax;
		chk_Anonym_Adresa_Email.Checked = (BaseObject as GdprExport).UseAnonymAdresa_Email;
		chk_Anonym_Adresa_WWW.Checked = (BaseObject as GdprExport).UseAnonymAdresa_WWW;
		chk_Anonym_Adresa_KodAdresy.Checked = (BaseObject as GdprExport).UseAnonymAdresa_KodAdresy;
		chk_Anonym_Adresa_ICO.Checked = (BaseObject as GdprExport).UseAnonymAdresa_ICO;
		chkAdresa_Anomym_DIC.Checked = (BaseObject as GdprExport).UseAnonymAdresa_DIC;
		chk_Anonym_Adresa_Zprava.Checked = (BaseObject as GdprExport).UseAnonymAdresa_Zprava;
		chk_Anonym_Adresa_Poznamka.Checked = (BaseObject as GdprExport).UseAnonymAdresa_Poznamka;
		// Fifteen address fields, each copied from its own export flag;
		// TrasferEnableControlsToBaseObject writes them back in the same order.
		chk_Anonym_Adresa_KomentarText.Checked = (BaseObject as GdprExport).UseAnonymAdresa_KomentarText;
		//---------------------------------------------------------
		chk_Anonym_Kontakt_PrijmeniJmeno.Checked = (BaseObject as GdprExport).UseAnonymKontakt_PrijmeniJmeno;
		chk_Anonym_Kontakt_Ulice.Checked = (BaseObject as GdprExport).UseAnonymKontakt_Ulice;
		chk_Anonym_Kontakt_PSC.Checked = (BaseObject as GdprExport).UseAnonymKontakt_PSC;
		chk_Anonym_Kontakt_Misto.Checked = (BaseObject as GdprExport).UseAnonymKontakt_Misto;
		chk_Anonym_Kontakt_Funkce.Checked = (BaseObject as GdprExport).UseAnonymKontakt_Funkce;
		chk_Anonym_Kontakt_Telefon.Checked = (BaseObject as GdprExport).UseAnonymKontakt_Telefon;
		chk_Anonym_Kontakt_Mobil.Checked = (BaseObject as GdprExport).UseAnonymKontakt_Mobil;
		chk_Anonym_Kontakt_Email.Checked = (BaseObject as GdprExport).UseAnonymKontakt_Email;
		chk_Anonym_Kontakt_Poznamka.Checked = (BaseObject as GdprExport).UseAnonymKontakt_Poznamka;
		//---------------------------------------------------------
		rad_AddAdresaCategory.Checked = (BaseObject as GdprExport).UseAddAdresaCategory;
		rad_DeleteAdresaCategory.Checked = (BaseObject as GdprExport).UseDeleteAdresaCategory;
		// The related-category option only matters in add mode; UpdateControlStates hides it
		// otherwise.
		chk_KeylinkCategory.Checked = (BaseObject as GdprExport).UseAdresaAddDeleteOtherCategory;

		(BaseObject as GdprExport).ProtocolMessageAdded += new EventHandler(GdprExport_ProtocolMessage);
		this.RegisterControls(this.Controls);

		DoNotUseSaveQuestionDialogBeforeClose = true;
	}

	/// <summary>
	/// Načte vybraný účel vedení pro adresy
	/// </summary>
	private void LoadAdresaVazba(Guid id)
	{
		// Fills the address purpose picker for the given ID from the agenda connection. It is
		// called at load time and after a new pick; TrasferSearchFindControlsToBaseObject reads
		// the result back with SelectedId().
		findAdresa_GDPRType.LoadFromDatabase((BaseObject as GdprExport).BaseApplication.SQLServer.AgendaConnection,
			StringResources.GetString(-1775819765), StringResources.GetString(-1775815170), id);
	}

	/// <summary>
	/// Načte vybraný účel vedení pro kontakty
	/// </summary>
	private void LoadKontaktVazba(Guid id)
	{
		// Contact counterpart of LoadAdresaVazba; only the two resource keys passed differ.
		findKontakt_GDPRType.LoadFromDatabase((BaseObject as GdprExport).BaseApplication.SQLServer.AgendaConnection,
			StringResources.GetString(-1775817970), StringResources.GetString(-1775802296), id);
	}

	/// <summary>
	/// Kontrola před uložením
	/// </summary>
	protected override bool SaveToObject()
	{
		// Runs the base checks first. Only if they pass does the export save itself, and a failed
		// Save shows its ErrorMessage and returns false.
		if (!base.SaveToObject())
		{
			return false;
		}

		if (!(BaseObject as GdprExport).Save())
		{
			(BaseObject as GdprExport).BaseApplication.ShowError(String.Format(StringResources.GetString(-1775824133),
				((GdprExport)BaseObject).ErrorMessage));
			return false;
		}
		return true;
	}

	/// <summary>
	/// Přidá zprávu do protokolu
	/// </summary>
	private void GdprExport_ProtocolMessage(object sender, EventArgs e)
	{
		// Reads the export's most recent message at the moment of the event, so each event adds
		// exactly one line followed by a line break.
		txt_Protokol.AppendText((BaseObject as GdprExport).LastProtocolMessageText + Environment.NewLine);
	}

	/// <summary>
	/// Aktualizace stavu ovládacích prvků
	/// </summary>
	protected override void UpdateControlStates()
	{
		base.UpdateControlStates();

		// Back is usable from page 1 onward.
		btn_Zpet.Enabled = tab_Tabs.GetSelectedIndex() > 0;
		// With three pages, Count - 2 is 1, so page 0 gets the first label and page 1, the run
		// step, gets the second.
		btn_Dalsi.Text = tab_Tabs.GetSelectedIndex() < tab_Tabs.TabPages.Count - 2
			? StringResources.GetString(-1775877446)
			: StringResources.GetString(-1775877432);
		// On the protocol page both navigation buttons disappear, leaving only closing the form.
		btn_Dalsi.Visible = tab_Tabs.GetSelectedTab() != tab_Protokol;
		btn_Zpet.Visible = tab_Tabs.GetSelectedTab() != tab_Protokol;

		// The natural-person option does not apply to the purpose filter, so it is disabled while
		// that radio is selected.
		chk_Search_FyzickaOsoba.Enabled = !rad_FindAdresa_HledatVyberovyKod.Checked;
		// Each search block is shown only while its use box is ticked, and within it only the
		// input belonging to the selected radio is enabled.
		flp_Adresar.Visible = chk_UseFindAdresa.Checked;
		findAdresa_GDPRType.Enabled = rad_FindAdresa_HledatVyberovyKod.Checked;
		txt_FindAdresa_HledatText.Enabled = rad_FindAdresa_HledatText.Checked;
		findAdresa_GDPRDuvod.Enabled = rad_Search_Adresar_GDPRDuvod.Checked;

		flp_Kontakt.Visible = chk_UseFindKontakt.Checked;
		findKontakt_GDPRType.Enabled = rad_FindKontakt_HledatVyberovyKod.Checked;
		txt_FindKontakt_HledatText.Enabled = rad_FindKontakt_HledatText.Checked;
		sel_Search_Kontakt_GDPRDuvod.Enabled = rad_Search_Kontakt_GDPRDuvod.Checked;

		// The settings header and the settings page both follow rad_Anonym_Enable. When it is
		// unchecked, including when neither mode is checked, the category page is shown.
		iq_Setting_Header.SetText(rad_Anonym_Enable.Checked
			? StringResources.GetString(-1775920004)
			: StringResources.GetString(-1775919677));
		tabControl2.SetSelectedTab(rad_Anonym_Enable.Checked ? tabPage_Setting_Anonymize : tabPage_Setting_UseCategory);
		// Only the field groups of the entities that were searched are shown, so a contacts-only
		// search offers no address fields.
		gb_AdresaAnonymize.Visible = chk_UseFindAdresa.Checked;
		gb_KontaktAnonymize.Visible = chk_UseFindKontakt.Checked;
		// The related-category option is shown only in add mode.
		chk_KeylinkCategory.Visible = rad_AddAdresaCategory.Checked;
	}

	/// <summary>
	/// Tlačítko další / spustit
	/// </summary>
	private void btn_Dalsi_Click(object Sender, EventArgs e)
	{
		// Next advances the wizard through NextStep.
		NextStep();
	}

	private void NextStep()
	{
		// Every early return below resets the cursor itself, because the reset at the end of the
		// method is skipped on those paths.
		Cursor = Cursors.WaitCursor;
		switch (tab_Tabs.GetSelectedIndex())
		{
			// Hledat
			case 0:
				// Page 0 moves on only after the criteria are valid and copied to the export and
				// the search found at least one row.
				if (!TrasferSearchFindControlsToBaseObject())
				{
					Cursor = Cursors.Default;
					return;
				}

				if (!SearchAnonymization())
				{
					Cursor = Cursors.Default;
					return;
				}

				// The page index goes from 0 to 1; the run page is never skipped.
				tab_Tabs.SetSelectedIndex(tab_Tabs.GetSelectedIndex() + 1);
				break;

			// Spuštění
			case 1:
				// Page 1 stores the run settings first so that processing uses the current
				// choices, then asks for confirmation and runs.
				if (!TrasferEnableControlsToBaseObject())
				{
					Cursor = Cursors.Default;
					return;
				}

				// Switches to the protocol page itself on a confirmed run; a declined confirmation
				// leaves the wizard on page 1.
				StartEnbleGDPRUdaje_Question();
				break;
		}

		// Aktualizace stavu prvků
		UpdateControlStates();
		// Reached after any case that falls through the switch, including a declined confirmation.
		Cursor = Cursors.Default;
	}

	/// <summary>
	/// Tlačítko zpět
	/// </summary>
	private void btn_Zpet_Click(object sender, EventArgs e)
	{
		PreviousStep();
	}

	private void PreviousStep()
	{
		// There is no lower bound check here: Back is disabled on page 0 and hidden on the
		// protocol page, so it only ever runs from page 1.
		tab_Tabs.SetSelectedIndex(tab_Tabs.GetSelectedIndex() - 1);
		UpdateControlStates();
	}

	/// <summary>
	/// Převedení kontrolních prvků pro hledání do BaseObject
	/// </summary>
	private bool TrasferSearchFindControlsToBaseObject()
	{
		// At least one of addresses or contacts must be searched. Then, for each searched entity,
		// only the selected filter's input is checked: an empty purpose Guid, empty text or an
		// empty GDPR reason code is rejected. Values are written only after every check passes,
		// and the grid selection is cleared so old selections don't carry over.
		if (!chk_UseFindAdresa.Checked)
		{
			if (!chk_UseFindKontakt.Checked)
			{
				(BaseObject as GdprExport).BaseApplication.ShowWarning(StringResources.GetString(-1775920069));
				return false;
			}
		}

		if (chk_UseFindAdresa.Checked)
		{
			// Example: with the purpose radio selected and no purpose picked, SelectedId() is
			// Guid.Empty, so a warning is shown and nothing is stored.
			if (rad_FindAdresa_HledatVyberovyKod.Checked && findAdresa_GDPRType.SelectedId() == Guid.Empty)
			{
				(BaseObject as GdprExport).BaseApplication.ShowWarning(StringResources.GetString(-1775919958));
				return false;
			}
			if (rad_FindAdresa_HledatText.Checked && String.IsNullOrEmpty(txt_FindAdresa_HledatText.Text))
			{
				(BaseObject as GdprExport).BaseApplication.ShowWarning(StringResources.GetString(-1775919293));
				return false;
			}
			if (rad_Search_Adresar_GDPRDuvod.Checked && String.IsNullOrEmpty(findAdresa_GDPRDuvod.GetPath()))
			{
				(BaseObject as GdprExport).BaseApplication.ShowWarning(StringResources.GetString(-1775919352));
				return false;
			}
		}

		if (chk_UseFindKontakt.Checked)
		{
			if (rad_FindKontakt_HledatVyberovyKod.Checked && findKontakt_GDPRType.SelectedId() == Guid.Empty)
			{
				(BaseObject as GdprExport).BaseApplication.ShowWarning(StringResources.GetString(-1775919229));
				return false;
			}
			if (rad_FindKontakt_HledatText.Checked && String.IsNullOrEmpty(txt_FindKontakt_HledatText.Text))
			{
				(BaseObject as GdprExport).BaseApplication.ShowWarning(StringResources.GetString(-1775919546));
				return false;
			}
			if (rad_Search_Kontakt_GDPRDuvod.Checked && String.IsNullOrEmpty(sel_Search_Kontakt_GDPRDuvod.GetPath()))
			{
				(BaseObject as GdprExport).BaseApplication.ShowWarning(StringResources.GetString(-1775919387));
				return false;
			}
		}

		(BaseObject as GdprExport).UseFindAdresa = chk_UseFindAdresa.Checked;
		(BaseObject as GdprExport).UseFindAdresaFyzickaOsoba = chk_Search_FyzickaOsoba.Checked;
		(BaseObject as GdprExport).UseFindKontakt = chk_UseFindKontakt.Checked;

		//---------------------------------------------------------
		// Adresa
		FindFilterGDPRTypeEnum adresaTyp = FindFilterGDPRTypeEnum.Vazba;
		// The first checked radio in this order wins. If none is checked, the Vazba default stays.
		// All four filter values are stored whichever type is active, so unused entries are kept
		// for next time.
		if (rad_FindAdresa_HledatVyberovyKod.Checked)
			adresaTyp = FindFilterGDPRTypeEnum.Vazba;
		else if (rad_FindAdresa_HledatText.Checked)
			adresaTyp = FindFilterGDPRTypeEnum.Text;
		else if (rad_Search_Adresar_GDPRDuvod.Checked)
			adresaTyp = FindFilterGDPRTypeEnum.DuvodGDPR;
		else if (rad_FindAdresa_EmptyDuvodGDPR.Checked)
			adresaTyp = FindFilterGDPRTypeEnum.EmptyDuvodGDPR;
		else if (rad_FindAdresa_ExpiredDuvodGDPR.Checked)
			adresaTyp = FindFilterGDPRTypeEnum.ExpiredDuvodGDPR;

		(BaseObject as GdprExport).FindFilterAdresaType = adresaTyp;
		(BaseObject as GdprExport).FindFilterAdresaVazba_ID = findAdresa_GDPRType.SelectedId();
		(BaseObject as GdprExport).FindFilterAdresaText = txt_FindAdresa_HledatText.Text;
		(BaseObject as GdprExport).FindFilterAdresaDuvodGDPR_Kod = findAdresa_GDPRDuvod.GetPath();
		//---------------------------------------------------------
		// Kontakt
		FindFilterGDPRTypeEnum kontaktTyp = FindFilterGDPRTypeEnum.Vazba;
		// Same choice for contacts, using the contact radios and inputs.
		if (rad_FindKontakt_HledatVyberovyKod.Checked)
			kontaktTyp = FindFilterGDPRTypeEnum.Vazba;
		else if (rad_FindKontakt_HledatText.Checked)
			kontaktTyp = FindFilterGDPRTypeEnum.Text;
		else if (rad_Search_Kontakt_GDPRDuvod.Checked)
			kontaktTyp = FindFilterGDPRTypeEnum.DuvodGDPR;
		else if (rad_FindKontakt_EmptyDuvodGDPR.Checked)
			kontaktTyp = FindFilterGDPRTypeEnum.EmptyDuvodGDPR;
		else if (rad_FindKontakt_ExpiredDuvodGDPR.Checked)
			kontaktTyp = FindFilterGDPRTypeEnum.ExpiredDuvodGDPR;

		(BaseObject as GdprExport).FindFilterKontaktType = kontaktTyp;
		(BaseObject as GdprExport).FindFilterKontaktVazba_ID = findKontakt_GDPRType.SelectedId();
		(BaseObject as GdprExport).FindFilterKontaktText = txt_FindKontakt_HledatText.Text;
		(BaseObject as GdprExport).FindFilterKontaktDuvodGDPR_Kod = sel_Search_Kontakt_GDPRDuvod.GetPath();
		//---------------------------------------------------------
		ContactGrid.ClearSelection();
		//---------------------------------------------------------
		return true;
	}

	/// <summary>
	/// Převedení kontrolních prvků pro spuštění do BaseObject
	/// </summary>
	private bool TrasferEnableControlsToBaseObject()
	{
		// Only a null selection is rejected here.
		if (ContactGrid.SelectedDataRows == null)
		{
			(BaseObject as GdprExport).BaseApplication.ShowWarning(StringResources.GetString(-1775926936));
			return false;
		}

		// Delete mode needs at least one category in the editor. If the editor was never built
		// because the category page was never shown, this check does not apply.
		if (rad_UseCategory.Checked && rad_DeleteAdresaCategory.Checked && adresaCategory_AddDelete != null &&
			adresaCategory_AddDelete.BindList.Count < 1)
		{
			(BaseObject as GdprExport).BaseApplication.ShowWarning(StringResources.GetString(-1775926801));
			return false;
		}
		//---------------------------------
		(BaseObject as GdprExport).UseAnonymization = rad_Anonym_Enable.Checked;
		(BaseObject as GdprExport).UseSetCategory = rad_UseCategory.Checked;
		//---------------------------------------------------------
		(BaseObject as GdprExport).UseAnonymAdresa_Nazev = chk_Anonym_Adresa_Nazev.Checked;
		(BaseObject as GdprExport).UseAnonymAdresa_Ulice = chk_Anonym_Adresa_Ulice.Checked;
		(BaseObject as GdprExport).UseAnonymAdresa_PSC = chk_Anonym_Adresa_PSC.Checked;
		(BaseObject as GdprExport).UseAnonymAdresa_Misto = chk_Anonym_Adresa_Misto.Checked;
		(BaseObject as GdprExport).UseAnonymAdresa_Stat = chk_Anonym_Adresa_Stat.Checked;
		(BaseObject as GdprExport).UseAnonymAdresa_Telefon = chk_Anonom_Adresa_Telefon.Checked;
		(BaseObject as GdprExport).UseAnonymAdresa_Fax = chk_Anonym_Adresa_Fax.Checked;
		(BaseObject as GdprExport).UseAnonymAdresa_Email = chk_Anonym_Adresa_Email.Checked;
		(BaseObject as GdprExport).UseAnonymAdresa_WWW = chk_Anonym_Adresa_WWW.Checked;
		(BaseObject as GdprExport).UseAnonymAdresa_KodAdresy = chk_Anonym_Adresa_KodAdresy.Checked;
		(BaseObject as GdprExport).UseAnonymAdresa_ICO = chk_Anonym_Adresa_ICO.Checked;
		(BaseObject as GdprExport).UseAnonymAdresa_DIC = chkAdresa_Anomym_DIC.Checked;
		(BaseObject as GdprExport).UseAnonymAdresa_Zprava = chk_Anonym_Adresa_Zprava.Checked;
		(BaseObject as GdprExport).UseAnonymAdresa_Poznamka = chk_Anonym_Adresa_Poznamka.Checked;
		(BaseObject as GdprExport).UseAnonymAdresa_KomentarText = chk_Anonym_Adresa_KomentarText.Checked;
		//---------------------------------------------------------
		(BaseObject as GdprExport).UseAnonymKontakt_PrijmeniJmeno = chk_Anonym_Kontakt_PrijmeniJmeno.Checked;
		(BaseObject as GdprExport).UseAnonymKontakt_Ulice = chk_Anonym_Kontakt_Ulice.Checked;
		(BaseObject as GdprExport).UseAnonymKontakt_PSC = chk_Anonym_Kontakt_PSC.Checked;
		(BaseObject as GdprExport).UseAnonymKontakt_Misto = chk_Anonym_Kontakt_Misto.Checked;
		(BaseObject as GdprExport).UseAnonymKontakt_Funkce = chk_Anonym_Kontakt_Funkce.Checked;
		(BaseObject as GdprExport).UseAnonymKontakt_Telefon = chk_Anonym_Kontakt_Telefon.Checked;
		(BaseObject as GdprExport).UseAnonymKontakt_Mobil = chk_Anonym_Kontakt_Mobil.Checked;
		(BaseObject as GdprExport).UseAnonymKontakt_Email = chk_Anonym_Kontakt_Email.Checked;
		(BaseObject as GdprExport).UseAnonymKontakt_Poznamka = chk_Anonym_Kontakt_Poznamka.Checked;
		//---------------------------------------------------------
		(BaseObject as GdprExport).UseAddAdresaCategory = rad_AddAdresaCategory.Checked;
		(BaseObject as GdprExport).UseDeleteAdresaCategory = rad_DeleteAdresaCategory.Checked;
		(BaseObject as GdprExport).UseAdresaAddDeleteOtherCategory = chk_KeylinkCategory.Checked;

		// The editor's selection is saved before its IDs are read. Without an editor,
		// AdresaCategory_IDs keeps the value it already had.
		if (adresaCategory_AddDelete != null)
		{
			adresaCategory_AddDelete.SaveSelection();
			(BaseObject as GdprExport).AdresaCategory_IDs = adresaCategory_AddDelete.SelectedIDs;
		}
		//---------------------------------------------------------
		return true;
	}

	/// <summary>
	/// Hledání v adresáři, vrací true nalezeno anebo false zrušit
	/// </summary>
	private bool SearchAnonymization()
	{
		// CancelFlag is reset first so that an earlier cancellation does not stop this search. If
		// FindRecords succeeds but the binding source holds 0 rows, progress is hidden, a warning
		// is shown and false is returned. If FindRecords fails, the error is shown only when the
		// user did not cancel, so a cancelled search returns false silently.
		bool ret = false;
		(BaseObject as GdprExport).BaseApplication.CancelFlag = false;
		(BaseObject as GdprExport).BaseApplication.ShowProgress("GDPR#Adresar...", true);
		if ((BaseObject as GdprExport).FindRecords())
		{
			if (bindingSource_Result.Count < 1)
			{
				(BaseObject as GdprExport).BaseApplication.HideProgress();
				(BaseObject as GdprExport).BaseApplication.ShowWarning(StringResources.GetString(-1775927059));
				return false;
			}

			// The current position starts on the first found row.
			bindingSource_Result.MoveFirst();
			ret = true;
		}
		else if (!(BaseObject as GdprExport).BaseApplication.CancelFlag)
			(BaseObject as GdprExport).BaseApplication.ShowError((BaseObject as GdprExport).ErrorMessage);
		(BaseObject as GdprExport).BaseApplication.HideProgress();
		return ret;
	}

	#endregion

	#region Pomocné funkce

	/// <summary>
	/// Spuštění GDPR
	/// </summary>
	private void StartEnbleGDPRUdaje_Question()
	{
		// The confirmation text depends on the mode: anonymization when rad_Anonym_Enable is
		// checked, otherwise the GDPR deletion question. Any answer other than Yes returns without
		// changing the page.
		if (rad_Anonym_Enable.Checked)
		{
			if ((BaseObject as GdprExport).BaseApplication.ShowMessage(
					"Skutečně chcete začít s anonymizací zaškrtnutých dat ?", StringResources.GetString(-1775814564),
					MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
				return;
		}
		else if ((BaseObject as GdprExport).BaseApplication.ShowMessage(
					 "Skutečně chcete žačít s mazáním zaškrtnutých GDPR dat ?", StringResources.GetString(-1775814564),
					 MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
		{
			return;
		}

		// ---------------------------------
		tab_Tabs.SetSelectedTab(tab_Protokol);
		// The protocol page is shown before processing starts, so messages appear as they are
		// added.
		UpdateControlStates();

		// Cancel and the progress bar are shown and Back and Zrušit are disabled only for the
		// duration of ProcessSelectedRows; afterwards the result is shown in lbl_Chyba.
		EnableChangeControlItem(true);
		(BaseObject as GdprExport).ProcessSelectedRows(ContactGrid.SelectedDataRows);
		EnableChangeControlItem(false);
		// Zpráva o ukončení
		ShowProtocolResult();
	}

	/// <summary>
	/// Zobrazí výsledek protokolu
	/// </summary>
	private void ShowProtocolResult()
	{
		// EnableChangeControlItem(false) has just hidden the label, so it is made visible again
		// here. For a status other than the three handled, it keeps the processing text set when
		// the run began.
		lbl_Chyba.Visible = true;
		switch ((BaseObject as GdprExport).ExpImpResult)
		{
			case ExportImportStatusTypeEnum.OK:
				lbl_Chyba.Text = StringResources.GetString(-1775876450);
				lbl_Chyba.ForeColor = Color.Green;
				break;

			case ExportImportStatusTypeEnum.Warning:
				lbl_Chyba.Text = StringResources.GetString(-1775875753);
				lbl_Chyba.ForeColor = Color.OrangeRed;
				break;

			case ExportImportStatusTypeEnum.Error:
				lbl_Chyba.Text = StringResources.GetString(-1775875630);
				lbl_Chyba.ForeColor = Color.Red;
				break;
		}
	}

	/// <summary>
	/// Zapnout/vypnout ovladatelné prvky během zpracování
	/// </summary>
	private void EnableChangeControlItem(bool state)
	{
		// state true means processing is running: Cancel and progress are shown and the protocol
		// view button and the navigation are off. false reverses this and hides the status label.
		btn_Prerusit.Visible = state;
		pb_Progress.Visible = state;
		btn_Protokol_Zobrazit.Visible = !state;
		btn_Zpet.Enabled = !state;
		btn_Zrusit.Enabled = !state;

		if (state)
		{
			lbl_Chyba.Text = StringResources.GetString(-1775797473);
			lbl_Chyba.ForeColor = Color.SteelBlue;
			lbl_Chyba.Visible = true;
		}
		else
		{
			lbl_Chyba.Visible = false;
		}
	}

	/// <summary>
	/// Tlačítko na zobrazení protokolu
	/// </summary>
	private void btn_Protokol_Zobrazit_Click(object sender, EventArgs e)
	{
		ShowProtocolPrint();
	}

	private void ShowProtocolPrint()
	{
		// změň kurzor 
		Cursor = Cursors.WaitCursor;
		// The dialog opens with the current log text and printing set to start on its own; it is
		// disposed when the using block ends.
		using (ProtocolDialog x = new ProtocolDialog((BaseObject as GdprExport).BaseApplication))
		{
			x.AutomaticShowPrint = true;
			x.EditProtocol(txt_Protokol.Text);
		}

		// kurzor
		Cursor = Cursors.Default;
	}

	/// <summary>
	/// Tlačítko přerušit zpracování
	/// </summary>
	private void btn_Prerusit_Click(object sender, EventArgs e)
	{
		// Cancel only raises the application's CancelFlag; the running export is expected to check
		// it.
		CancelProcessing();
	}

	/// <summary>
	/// SearchAnonymization also reads this flag to tell a cancellation apart from a failure.
	/// </summary>
	private void CancelProcessing()
	{
		(BaseObject as GdprExport).BaseApplication.CancelFlag = true;
	}

	/// <summary>
	/// Zavření okna
	/// </summary>
	private void CloseByForm()
	{
		// Ends the wizard.
		Close();
	}

	#endregion Pomocné funkce

	#region Tab Hledat

	/// <summary>
	/// Setting Checked during LoadFromObject raises this event. The IsLoadingData check skips the
	/// refresh while values are being loaded; every handler in this region follows the same
	/// pattern.
	/// </summary>
	private void chk_UseFindAdresa_CheckedChanged(object sender, EventArgs e)
	{
		if (!IsLoadingData)
			UpdateControlStates();
	}

	private void chk_Search_FyzickaOsoba_CheckedChanged(object sender, EventArgs e)
	{
		if (!IsLoadingData)
			UpdateControlStates();
	}

	private void chk_Search_Kontakt_Enable_CheckedChanged(object sender, EventArgs e)
	{
		if (!IsLoadingData)
			UpdateControlStates();
	}

	private void rad_FindAdresa_HledatVyberovyKod_CheckedChanged(object sender, EventArgs e)
	{
		if (!IsLoadingData)
			UpdateControlStates();
	}

	private void rad_FindAdresa_HledatText_CheckedChanged(object sender, EventArgs e)
	{
		if (!IsLoadingData)
			UpdateControlStates();
	}

	private void rad_FindAdresa_GDPRDuvod_CheckedChanged(object sender, EventArgs e)
	{
		if (!IsLoadingData)
			UpdateControlStates();
	}

	private void rad_FindAdresa_EmptyDuvodGDPR_CheckedChanged(object sender, EventArgs e)
	{
		if (!IsLoadingData)
			UpdateControlStates();
	}

	private void rad_FindAdresa_ExpiredDuvodGDPR_CheckedChanged(object sender, EventArgs e)
	{
		if (!IsLoadingData)
			UpdateControlStates();
	}

	private void rad_FindKontakt_HledatVyberovyKod_CheckedChanged(object sender, EventArgs e)
	{
		if (!IsLoadingData)
			UpdateControlStates();
	}

	private void rad_FindKontakt_HledatText_CheckedChanged(object sender, EventArgs e)
	{
		if (!IsLoadingData)
			UpdateControlStates();
	}

	private void rad_Search_Kontakt_GDPRDuvod_CheckedChanged(object sender, EventArgs e)
	{
		if (!IsLoadingData)
			UpdateControlStates();
	}

	private void rad_FindKontakt_EmptyDuvodGDPR_CheckedChanged(object sender, EventArgs e)
	{
		if (!IsLoadingData)
			UpdateControlStates();
	}

	private void rad_FindKontakt_ExpiredDuvodGDPR_CheckedChanged(object sender, EventArgs e)
	{
		if (!IsLoadingData)
			UpdateControlStates();
	}

	/// <summary>
	/// The picker's selection request opens the address list dialog.
	/// </summary>
	private void findAdresa_GDPRType_SelectionRequested(object sender, EventArgs e)
	{
		SelectAdresaVazba();
	}

	/// <summary>
	/// Výběr účelu vedení pro adresy
	/// </summary>
	private void SelectAdresaVazba()
	{
		// Opens a single-select list; on cancel it returns with the picker unchanged, otherwise it
		// reloads the picker with the chosen ID.
		Cursor = Cursors.WaitCursor;
		using (AddressListModule dialog = new AddressListModule((BaseObject as GdprExport).BaseApplication))
		{
			dialog.AllowMultiselect = false;
			if (!dialog.OpenEditDialog())
			{
				Cursor = Cursors.Default;
				return;
			}

			LoadAdresaVazba(dialog.SelectedID);
		}
		Cursor = Cursors.Default;
	}

	private void findAdresa_GDPRDuvod_BrowseRequested(object sender, EventArgs e)
	{
		// The browse button of the address GDPR reason box starts the reason selection.
		SelectAdresaDuvodGDPR();
	}

	private void SelectAdresaDuvodGDPR()
	{
		// An empty code means the selection was cancelled or failed, and the previous code in the
		// box is kept.
		string idDuvod = SelectDuvodGDPR();
		if (!String.IsNullOrEmpty(idDuvod))
		{
			findAdresa_GDPRDuvod.SetPath(idDuvod);
		}
	}

	/// <summary>
	/// Výběr udělovacího důvodu GDPR, vrací jeho kód
	/// </summary>
	private string SelectDuvodGDPR()
	{
		// Works in two steps: the user picks a record in the item list, then that record is opened
		// in ProcessingRecord so its Code can be read. Returns an empty string if the list is
		// cancelled or the record cannot be opened; in the latter case the error is shown after
		// the cursor is reset.
		string idDuvod = String.Empty;

		Cursor = Cursors.WaitCursor;
		using (ItemListModule selectDialog = new ItemListModule((BaseObject as GdprExport).BaseApplication))
		{
			selectDialog.AllowMultiselect = false;
			if (!selectDialog.OpenFilterDialog())
			{
				this.Cursor = Cursors.Default;
				return idDuvod;
			}

			using (ProcessingRecord editForm = new ProcessingRecord((BaseObject as GdprExport).BaseApplication))
			{
				if (!editForm.OpenEdit(selectDialog.SelectedID))
				{
					this.Cursor = Cursors.Default;
					(BaseObject as GdprExport).BaseApplication.ShowError(editForm.ErrorMessage);
					return idDuvod;
				}

				idDuvod = editForm.Code;
			}
		}

		Cursor = Cursors.Default;
		return idDuvod;
	}

	private void findKontakt_GDPRType_SelectionRequested(object sender, EventArgs e)
	{
		SelectKontaktVazba();
	}

	/// <summary>
	/// Výběr účelu vedení pro kontakty
	/// </summary>
	private void SelectKontaktVazba()
	{
		// Contact counterpart of SelectAdresaVazba; it uses the agenda module and its
		// ShowEditDialog instead.
		Cursor = Cursors.WaitCursor;
		using (AgendaModule dialog = new AgendaModule((BaseObject as GdprExport).BaseApplication))
		{
			dialog.AllowMultiselect = false;
			if (!dialog.ShowEditDialog())
			{
				Cursor = Cursors.Default;
				return;
			}

			LoadKontaktVazba(dialog.SelectedID);
		}
		Cursor = Cursors.Default;
	}

	private void sel_Search_Kontakt_GDPRDuvod_BrowseRequested(object sender, EventArgs e)
	{
		SelectKontaktDuvodGDPR();
	}

	private void SelectKontaktDuvodGDPR()
	{
		// Empty result keeps the current contact reason code.
		string idDuvod = SelectDuvodGDPR();
		if (!String.IsNullOrEmpty(idDuvod))
		{
			sel_Search_Kontakt_GDPRDuvod.SetPath(idDuvod);
		}
	}

	#endregion

	#region Tab Run enable

	/// <summary>
	/// Switching the run mode changes the settings header and page through UpdateControlStates.
	/// </summary>
	private void rad_Anonym_Enable_CheckedChanged(object sender, EventArgs e)
	{
		if (!IsLoadingData)
			UpdateControlStates();
	}

	private void rad_UseCategory_CheckedChanged(object sender, EventArgs e)
	{
		if (!IsLoadingData)
			UpdateControlStates();
	}

	private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
	{
		// The editor is built only once, on the first visit to the category page. It starts from
		// the export's current AdresaCategory_IDs and is embedded in panel_Select_AdresaCategory.
		if (tabControl2.GetSelectedTab() == tabPage_Setting_UseCategory && adresaCategory_AddDelete == null)
		{
			adresaCategory_AddDelete = new EntityEditor((BaseObject as GdprExport).BaseApplication,
				(BaseObject as GdprExport).AdresaCategory_IDs, StringResources.GetString(-1775819765));
			adresaCategory_AddDelete.WindowCaption = StringResources.GetString(-1775816965);
			adresaCategory_AddDelete.ShowEmbedded(panel_Select_AdresaCategory);
		}
	}

	private void btn_SelectAll_Click(object sender, EventArgs e)
	{
		SelectAllRows();
	}

	private void SelectAllRows()
	{
		// Selects every grid row, so all found records will be processed.
		ContactGrid.SelectAll();
	}

	private void btn_DeselectAll_Click(object sender, EventArgs e)
	{
		DeselectAllRows();
	}

	private void DeselectAllRows()
	{
		// Clears the grid selection; TrasferSearchFindControlsToBaseObject does the same before
		// each new search.
		ContactGrid.ClearSelection();
	}

	#endregion Tab Run enable

	#region Tab Category Run

	/// <summary>
	/// Add or delete mode changes the visibility of the related-category option through
	/// UpdateControlStates.
	/// </summary>
	private void rad_AddAdresaCategory_CheckedChanged(object sender, EventArgs e)
	{
		if (!IsLoadingData)
			UpdateControlStates();
	}

	private void rad_DeleteAdresaCategory_CheckedChanged(object sender, EventArgs e)
	{
		if (!IsLoadingData)
			UpdateControlStates();
	}

	#endregion
}
