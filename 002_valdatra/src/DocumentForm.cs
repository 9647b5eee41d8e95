/*
 * Sets up the edit form for a CommercialDocument whose TypDokladu is Poptavka, Nabidka or
 * Objednavka. LoadFromObject is the entry point: it runs the base load, builds toolbar buttons and
 * an actions drop-down at runtime, and binds the item grids, custom fields, attachments and
 * relations to the document. Captions, menu entries, visible editors and the custom-field entity
 * type all depend on TypDokladu, and some menu entries also depend on the current company's
 * PlatceDPH flag. The three VAT rate properties forward to the document and feed EditVatRates,
 * which runs during load only when the card was opened as a copy. FocusSelectedItem keeps the item
 * editor's focused row matched to the presenter grid.
 */
using System;
using valdatra;

internal sealed partial class DocumentForm : BaseEditForm
{
	#region Controls
	/// <summary>
	/// Created in LoadFromObject rather than in InitializeComponent, and appended to
	/// tabControlMain; attachmentsControl is shown inside it.
	/// </summary>
	private System.Windows.Forms.TabPage TabPageAttachments;
	/// <summary>
	/// Created at load and added to tabControlItems, not tabControlMain; itemList is shown inside
	/// it.
	/// </summary>
	private System.Windows.Forms.TabPage TabPageItems;
	/// <summary>
	/// Created at load after the attachments tab, so it appears to its right in tabControlMain;
	/// infoLinks is shown inside it.
	/// </summary>
	private System.Windows.Forms.TabPage TabPageRelations;
	/// <summary>
	/// Item editor built in LoadFromObject from the document's Polozky; its change events trigger
	/// the delivery-option handler and RecalculateTotalsOnChange.
	/// </summary>
	private DocumentItemsEditor itemList;
	/// <summary>
	/// Built in LoadFromObject from PripojeneDokumenty, the document ID and ObjectLocation; its
	/// changes are routed to OnAddressFieldChanged.
	/// </summary>
	private ParentLinkedListEditor attachmentsControl;
	/// <summary>
	/// Built in LoadFromObject from InformacniVazby; unlike the other list editors, no change
	/// handler is attached to it here.
	/// </summary>
	private ObjectListEditor infoLinks;
	/// <summary>
	/// The toolbar buttons from here to ButtonHelp are not created by the designer but by
	/// LoadFromObject, so they are null until that method has run.
	/// </summary>
	private System.Windows.Forms.ToolStripButton ButtonEditCard;
	private System.Windows.Forms.ToolStripButton ButtonRefresh;
	private System.Windows.Forms.ToolStripButton ButtonCopy;
	private System.Windows.Forms.ToolStripButton ButtonDelete;
	private System.Windows.Forms.ToolStripButton ButtonPrint;
	private System.Windows.Forms.ToolStripButton ButtonSendMail;
	private System.Windows.Forms.ToolStripButton ButtonHelp;
	/// <summary>
	/// Drop-down created at load that holds every action menu item below; its handler is attached
	/// to MouseUp.
	/// </summary>
	private System.Windows.Forms.ToolStripDropDownButton MenuButtonActions;
	private System.Windows.Forms.ToolStripMenuItem MenuItemVatPayer;
	private System.Windows.Forms.ToolStripMenuItem MenuItemVatReport;
	private System.Windows.Forms.ToolStripMenuItem MenuItemVatSettings;
	private System.Windows.Forms.ToolStripMenuItem MenuItemExportPdf;
	private System.Windows.Forms.ToolStripMenuItem MenuItemPrintPreview;
	private System.Windows.Forms.ToolStripMenuItem MenuItemOpenDetail;
	private System.Windows.Forms.ToolStripMenuItem MenuItemDuplicate;
	private System.Windows.Forms.ToolStripMenuItem MenuItemCopyToOrder;
	private System.Windows.Forms.ToolStripMenuItem MenuItemSendEmail;
	private System.Windows.Forms.ToolStripMenuItem MenuItemEdit;
	/// <summary>
	/// Created only when TypDokladu is Nabidka or Objednavka; for Poptavka it stays null, so any
	/// code that touches it must check for null first.
	/// </summary>
	private System.Windows.Forms.ToolStripMenuItem MenuItemConvertToOrder;
	/// <summary>
	/// Created only when TypDokladu is Objednavka, so for the other two types it stays null.
	/// </summary>
	private System.Windows.Forms.ToolStripMenuItem MenuItemConvertToInvoice;
	private System.Windows.Forms.ToolStripMenuItem MenuItemStatus;
	private System.Windows.Forms.ToolStripMenuItem MenuItemSettings;
	private System.Windows.Forms.ToolStripMenuItem MenuItemHistory;
	private System.ComponentModel.IContainer components;
	private GuardedTabControl tabControlMain;
	private System.Windows.Forms.TabPage TabPageGeneral;
	private System.Windows.Forms.Panel panelHeader;
	private EntityPicker partnerPicker;
	private System.Windows.Forms.TextBox textBoxDocumentNumber;
	private System.Windows.Forms.Label labelDocumentNumber;
	private System.Windows.Forms.TextBox textBoxDescription;
	private System.Windows.Forms.Label labelDescription;
	private System.Windows.Forms.Label labelDate;
	private System.Windows.Forms.Label labelCurrency;
	private System.Windows.Forms.ComboBox comboBoxCurrency;
	private System.Windows.Forms.TextBox textBoxExchangeRate;
	private System.Windows.Forms.Label labelExchangeRate;
	private System.Windows.Forms.ComboBox comboBoxPaymentType;
	private System.Windows.Forms.Panel panelPartner;
	private GuardedTabControl tabControlDetails;
	private System.Windows.Forms.TabPage TabPageAddress;
	/// <summary>
	/// Removed from tabControlDetails during load, so it is never shown on this form.
	/// </summary>
	private System.Windows.Forms.TabPage TabPageHistory;
	private System.Windows.Forms.Label labelTotal;
	private EntityPicker contactPicker;
	private EntityPicker companyPicker;
	private FilePathBox totalsPanel;
	private System.Windows.Forms.TextBox textBoxAddressName;
	private System.Windows.Forms.Label labelAddressStreet;
	private System.Windows.Forms.Label labelAddressCity;
	private System.Windows.Forms.Label labelAddressZip;
	private System.Windows.Forms.TextBox textBoxAddressCountry;
	private System.Windows.Forms.Label labelAddressCountry;
	private System.Windows.Forms.TextBox cityBox;
	private System.Windows.Forms.TextBox textBoxAddressZip;
	private System.Windows.Forms.Label labelContactPerson;
	private System.Windows.Forms.Label labelPhone;
	private System.Windows.Forms.TextBox streetBox;
	private System.Windows.Forms.Label labelEmail;
	private System.Windows.Forms.Label labelWeb;
	private System.Windows.Forms.Label labelIco;
	private System.Windows.Forms.Label labelDic;
	private IconTextField addressGrid;
	private IconTextField contactGrid;
	private System.Windows.Forms.Label labelNote;
	private System.Windows.Forms.Label labelValidity;
	private EntityPicker partnerEditor;
	private EntityPicker secondaryPartnerEditor;
	private FilePathBox totalsPanelTwo;
	private System.Windows.Forms.TextBox textBoxNote;
	private System.Windows.Forms.Label labelDeliveryDate;
	private System.Windows.Forms.Label labelDueDate;
	private System.Windows.Forms.Label labelPaymentTerm;
	private System.Windows.Forms.TextBox textBoxDueDays;
	private System.Windows.Forms.TextBox textBoxBankAccount;
	private System.Windows.Forms.TextBox textBoxVariableSymbol;
	private System.Windows.Forms.Label labelConstantSymbol;
	private System.Windows.Forms.Label labelSpecificSymbol;
	private System.Windows.Forms.TextBox textBoxSpecificSymbol;
	private System.Windows.Forms.Label labelOrderNumber;
	private System.Windows.Forms.TabPage TabPageDelivery;
	private System.Windows.Forms.TabPage TabPageTotals;
	private System.Windows.Forms.TabPage TabPageNotes;
	private EntityPicker agendaPicker;
	private System.Windows.Forms.Label labelDeliveryNote;
	/// <summary>
	/// Both VAT summary editors get the document's application and the database editor font during
	/// load.
	/// </summary>
	private NoteEditor vatSummaryControlA;
	private NoteEditor vatSummaryControlB;
	private System.Windows.Forms.CheckBox checkBoxRoundTotal;
	private System.Windows.Forms.Panel panelTotals;
	private DocumentStateSelector paymentTypeSelector;
	private System.Windows.Forms.TextBox textBoxTotalWords;
	private System.Windows.Forms.Label labelTotalWords;
	private System.Windows.Forms.CheckBox checkBoxPrintDetails;
	private System.Windows.Forms.Label labelPrintNote;
	private EntityPicker priceLevelPicker;
	private GuardedTabControl tabControlItems;
	/// <summary>
	/// Receives the loaded document as CurrentBaseDoklad before the first RefreshTotals call.
	/// </summary>
	private DocumentTotalsPanel currentDocumentBinder;
	/// <summary>
	/// Shown only for Nabidka documents; labelVatRate and actionsButton copy its visibility.
	/// </summary>
	private DecimalTextBox vatRateEditor;
	private System.Windows.Forms.Label labelVatRate;
	private System.Windows.Forms.Button actionsButton;
	private System.Windows.Forms.ContextMenuStrip actionsMenu;
	private System.Windows.Forms.Label labelVatNote;
	private System.Windows.Forms.TabPage TabPageFooter;
	private IconTextField footerGrid;
	private EntityPicker footerEditor;
	private System.Windows.Forms.Label labelFooterText;
	private System.Windows.Forms.CheckBox checkBoxFooterVisible;
	private System.Windows.Forms.Label labelFooterCaption;
	private System.Windows.Forms.TextBox textBoxFooterCaption;
	private System.Windows.Forms.Label labelFooterSubject;
	private DecimalTextBox footerRateEditor;
	private System.Windows.Forms.Label labelFooterDate;
	private System.Windows.Forms.CheckBox checkBoxFooterPaid;
	private System.Windows.Forms.Label labelFooterAmount;
	private DecimalTextBox footerAmountEditor;
	private System.Windows.Forms.Label labelFooterCurrency;
	private System.Windows.Forms.Label labelFooterRounding;
	private System.Windows.Forms.Label labelFooterTotal;
	private DecimalTextBox footerTotalEditor;
	private System.Windows.Forms.Label labelFooterTax;
	private System.Windows.Forms.Label labelFooterBase;
	private System.Windows.Forms.Label labelFooterSum;
	private DecimalTextBox footerSumEditor;
	private IconTextField footerTaxGrid;
	private System.Windows.Forms.Panel panelSignature;
	private System.Windows.Forms.Label labelSignature;
	private System.Windows.Forms.PictureBox pictureBoxStamp;
	private System.Windows.Forms.Label labelStampNote;
	private DecimalTextBox signatureEditor;
	private System.Windows.Forms.Label labelSignatureName;
	private TextLoaderControl customerPicker;
	private System.Windows.Forms.ComboBox comboBoxCustomerType;
	private System.Windows.Forms.Label labelCustomerType;
	private System.Windows.Forms.TextBox textBoxCustomerNote;
	private System.Windows.Forms.Panel panelCustomer;
	private System.Windows.Forms.Label labelCustomerCode;
	/// <summary>
	/// Visible only when the document is an Objednavka.
	/// </summary>
	private System.Windows.Forms.CheckBox checkBoxOrderConfirmed;
	private System.Windows.Forms.LinkLabel linkLabelCustomer;
	private System.Windows.Forms.Label labelCustomerLink;
	private System.Windows.Forms.TextBox textBoxCustomerLink;
	private System.Windows.Forms.TabPage TabPageCustomer;
	private TextLoaderControl secondaryCustomerPicker;
	private DevExpress.XtraEditors.XtraScrollableControl scrollPanelCustomer;
	private System.Windows.Forms.Panel panelScroll;
	/// <summary>
	/// Read-only view of the document's items; when its focused row changes, FocusSelectedItem
	/// moves the focus in itemList to match.
	/// </summary>
	private DocumentItemsGridControl documentPresenter;
	private System.Windows.Forms.Panel panelLower;
	private IconTextField summaryGrid;
	private System.Windows.Forms.TextBox textBoxSummaryNote;
	private System.Windows.Forms.Label labelSummaryNote;
	private NullableDateEdit vatBox1;
	private NullableDateEdit vatBox2;
	private NullableDateEdit vatBox3;
	private NullableDateEdit vatBox4;
	private NullableDateEdit vatBox5;
	private NullableDateEdit vatBox6;
	private NullableDateEdit vatBox7;
	private System.Windows.Forms.Panel panelVatBoxes;
	private IconTextField vatGrid;
	/// <summary>
	/// Custom-field panel whose rows are built during load for the entity type that matches
	/// TypDokladu.
	/// </summary>
	private CustomFieldsPanel itemsPanel;
	private DevExpress.XtraEditors.XtraScrollableControl scrollPanelDetails;
	private System.Windows.Forms.TextBox textBoxDetailsNote;
	private System.Windows.Forms.Label labelDetailsNote;
	private System.Windows.Forms.TextBox textBoxDetailsRef;
	private System.Windows.Forms.Label labelDetailsRef;
	private System.Windows.Forms.TableLayoutPanel tableLayoutHeader;
	private System.Windows.Forms.Label labelLayoutSpacer;
	private System.Windows.Forms.TableLayoutPanel tableLayoutTotals;
	private System.Windows.Forms.TableLayoutPanel tableLayoutFooter;
	private System.Windows.Forms.TableLayoutPanel tableLayoutSummary;
	private System.Windows.Forms.TableLayoutPanel tableLayoutSignature;
	private System.Windows.Forms.FlowLayoutPanel flowLayoutButtons;
	private System.Windows.Forms.FlowLayoutPanel flowLayoutStatus;
	#endregion Controls

	public DocumentForm()
	{
		InitializeComponent();
	}

	#region Properties
	/// <summary>
	/// Reads and writes the rate on the bound document. BaseObject must be a CommercialDocument;
	/// otherwise the 'as' cast gives null and the access throws NullReferenceException.
	/// </summary>
	public Decimal SazbaDPHZakladni
	{
		get
		{
			return (BaseObject as CommercialDocument).SazbaDPHZakladni;
		}
		set
		{
			(BaseObject as CommercialDocument).SazbaDPHZakladni = value;
		}
	}

	/// <summary>
	/// Forwards to the same-named property of the bound CommercialDocument; EditVatRates passes it
	/// on as SazbaDPHSnizenaDoklad.
	/// </summary>
	public Decimal SazbaDPHSnizena
	{
		get
		{
			return (BaseObject as CommercialDocument).SazbaDPHSnizena;
		}
		set
		{
			(BaseObject as CommercialDocument).SazbaDPHSnizena = value;
		}
	}

	/// <summary>
	/// Forwards to the same-named property of the bound CommercialDocument; EditVatRates passes it
	/// on as SazbaDPHDalsi1Doklad.
	/// </summary>
	public Decimal SazbaDPHDalsi1
	{
		get
		{
			return (BaseObject as CommercialDocument).SazbaDPHDalsi1;
		}
		set
		{
			(BaseObject as CommercialDocument).SazbaDPHDalsi1 = value;
		}
	}

	#endregion Properties
	#region Methods
	/// <summary>
	/// Fills the form from BaseObject in a fixed order: base load, captions, the
	/// RozsirenaKartaDokladu user setting (read with a default of true, which the menu and
	/// card-visibility checks below depend on), toolbar and menu creation, control binding and
	/// handlers, custom fields, then the dynamic tabs and the optional VAT rate step.
	/// </summary>
	protected override void LoadFromObject()
	{
		// Runs first because the code below changes members such as tlbForm and
		// cmdZobrazitFormatovanyVystup, which come from the base form.
		base.LoadFromObject();

		// Sets the output button caption per document type; for any other type the switch falls to
		// default and leaves the caption as it was.
		switch ((BaseObject as CommercialDocument).TypDokladu)
		{
			case ObjRalsalioPopDokladTypeEnum.Poptavka:
				this.cmdZobrazitFormatovanyVystup.Text = StringResources.GetString(-1776080060);
				break;
			case ObjRalsalioPopDokladTypeEnum.Nabidka:
				this.cmdZobrazitFormatovanyVystup.Text = StringResources.GetString(-1776080095);
				break;
			case ObjRalsalioPopDokladTypeEnum.Objednavka:
				this.cmdZobrazitFormatovanyVystup.Text = StringResources.GetString(-1776080116);
				break;
			default:
				break;
		}

		// Shows the source-document menu with both image and text and gives it a tooltip.
		this.cmdZdrojovyDokument.ToolTipText = StringResources.GetString(-1776079915);
		this.cmdZdrojovyDokumentMenu.Visible = true;
		this.cmdZdrojovyDokumentMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;

		// pamatovat rozsirenou kartu
		(BaseObject as CommercialDocument).RozsirenaKartaDokladu = (BaseObject as CommercialDocument).BaseApplication.UserSettings.ReadBoolSetting(StringResources.GetString(-1775813685), StringResources.GetString(-1776080376), true, DBObjectLocationEnum.Agenda);
		// A separator keeps the buttons appended below apart from the items already on tlbForm.
		System.Windows.Forms.ToolStripSeparator tss0 = new System.Windows.Forms.ToolStripSeparator();
		this.tlbForm.Items.Add(tss0);

		// Each toolbar button is built the same way: caption, image plus text, AutoToolTip off so
		// the caption is not also used as the tooltip, a Click handler, and then it is appended to
		// tlbForm.
		this.ButtonEditCard = new System.Windows.Forms.ToolStripButton();
		this.ButtonEditCard.Text = StringResources.GetString(-1775937272);
		this.ButtonEditCard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
		this.ButtonEditCard.AutoToolTip = false;
		this.ButtonEditCard.Image = ImageResources.GetBitmapResource13();
		this.ButtonEditCard.Click += new System.EventHandler(OnSaveCurrencyRequested);
		this.tlbForm.Items.Add(this.ButtonEditCard);

		// Carries only a tooltip and no text, and it is hidden further down in this method after
		// the grids are bound.
		this.ButtonPrint = new System.Windows.Forms.ToolStripButton();
		this.ButtonPrint.Text = "";
		this.ButtonPrint.ToolTipText = StringResources.GetString(-1776080148);
		this.ButtonPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
		this.ButtonPrint.AutoToolTip = false;
		this.ButtonPrint.Image = ImageResources.GetBitmapResource29();
		this.ButtonPrint.Click += new System.EventHandler(OnToggleHomeCurrencyClicked);
		this.tlbForm.Items.Add(this.ButtonPrint);

		this.ButtonRefresh = new System.Windows.Forms.ToolStripButton();
		this.ButtonRefresh.Text = StringResources.GetString(-1776079571);
		this.ButtonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
		this.ButtonRefresh.AutoToolTip = false;
		this.ButtonRefresh.Image = ImageResources.GetBitmapResource11();
		this.ButtonRefresh.Click += new System.EventHandler(OnTradeAllowanceClick);
		this.tlbForm.Items.Add(this.ButtonRefresh);

		this.ButtonCopy = new System.Windows.Forms.ToolStripButton();
		this.ButtonCopy.Text = StringResources.GetString(-1776079386);
		this.ButtonCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
		this.ButtonCopy.AutoToolTip = false;
		this.ButtonCopy.Image = ImageResources.GetBitmapResource11();
		this.ButtonCopy.Click += new System.EventHandler(OnFinancialMarginClick);
		this.tlbForm.Items.Add(this.ButtonCopy);

		this.ButtonDelete = new System.Windows.Forms.ToolStripButton();
		this.ButtonDelete.Text = StringResources.GetString(-1776079419);
		this.ButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
		this.ButtonDelete.AutoToolTip = false;
		this.ButtonDelete.Image = ImageResources.GetBitmapResource11();
		this.ButtonDelete.Click += new System.EventHandler(OnChangeMarginClick);
		this.tlbForm.Items.Add(this.ButtonDelete);

		this.ButtonSendMail = new System.Windows.Forms.ToolStripButton();
		this.ButtonSendMail.Text = StringResources.GetString(-1775799181);
		this.ButtonSendMail.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
		this.ButtonSendMail.AutoToolTip = false;
		this.ButtonSendMail.Image = ImageResources.GetBitmapResource26();
		this.ButtonSendMail.Click += new System.EventHandler(OnCreateInfoClick);
		this.tlbForm.Items.Add(this.ButtonSendMail);

		// Right alignment pins this button to the far end of the toolbar, away from the buttons
		// added before it.
		this.ButtonHelp = new System.Windows.Forms.ToolStripButton();
		this.ButtonHelp.Text = StringResources.GetString(-1775881417);
		this.ButtonHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
		this.ButtonHelp.AutoToolTip = false;
		this.ButtonHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
		this.ButtonHelp.Image = ImageResources.GetBitmapResource11();
		this.ButtonHelp.Click += new System.EventHandler(OnHostActionClick);
		this.tlbForm.Items.Add(this.ButtonHelp);

		// Its handler is attached to MouseUp, not Click.
		this.MenuButtonActions = new System.Windows.Forms.ToolStripDropDownButton();
		this.MenuButtonActions.Text = StringResources.GetString(-1776079426);
		this.MenuButtonActions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
		this.MenuButtonActions.AutoToolTip = false;
		this.MenuButtonActions.Image = ImageResources.GetBitmapResource07();
		this.MenuButtonActions.MouseUp += new System.Windows.Forms.MouseEventHandler(OnDropDownMouseDown);
		this.tlbForm.Items.Add(this.MenuButtonActions);

		this.MenuItemVatPayer = new System.Windows.Forms.ToolStripMenuItem();
		// The caption switches between two strings depending on whether the current company is a
		// VAT payer (PlatceDPH).
		this.MenuItemVatPayer.Text = (BaseObject as CommercialDocument).BaseApplication.CurrentFirma.PlatceDPH ? StringResources.GetString(-1776079749) : StringResources.GetString(-1776079471);
		this.MenuItemVatPayer.Click += new System.EventHandler(OnRecalculateVatRequested);
		this.MenuButtonActions.DropDownItems.Add(this.MenuItemVatPayer);

		this.MenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
		this.MenuItemEdit.Text = StringResources.GetString(-1776079807);
		this.MenuItemEdit.Click += new System.EventHandler(OnApplyAbbreviationRequested);
		this.MenuButtonActions.DropDownItems.Add(this.MenuItemEdit);

		this.MenuItemVatReport = new System.Windows.Forms.ToolStripMenuItem();
		this.MenuItemVatReport.Text = StringResources.GetString(-1775856358);
		this.MenuItemVatReport.Click += new System.EventHandler(OnSaveVatRatesRequested);
		this.MenuButtonActions.DropDownItems.Add(this.MenuItemVatReport);
		// The VAT report entry is shown only for a VAT-paying company, as is MenuItemVatSettings
		// below.
		this.MenuItemVatReport.Visible = (BaseObject as CommercialDocument).BaseApplication.CurrentFirma.PlatceDPH;

		this.MenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
		this.MenuItemPrintPreview.Text = StringResources.GetString(-1776079860);
		this.MenuItemPrintPreview.Click += new System.EventHandler(OnApplyPriceLevelClicked);
		this.MenuButtonActions.DropDownItems.Add(this.MenuItemPrintPreview);

		this.MenuItemSettings = new System.Windows.Forms.ToolStripMenuItem();
		this.MenuItemSettings.Text = StringResources.GetString(-1775816919);
		this.MenuItemSettings.Image = ImageResources.GetBitmapResource31();
		this.MenuItemSettings.Click += new System.EventHandler(OnUpdatePriceListPricesClicked);
		this.MenuButtonActions.DropDownItems.Add(this.MenuItemSettings);

		System.Windows.Forms.ToolStripSeparator tss1 = new System.Windows.Forms.ToolStripSeparator();
		this.MenuButtonActions.DropDownItems.Add(tss1);

		this.MenuItemVatSettings = new System.Windows.Forms.ToolStripMenuItem();
		this.MenuItemVatSettings.Text = StringResources.GetString(-1776079649);
		this.MenuItemVatSettings.Click += new System.EventHandler(OnChangeVatRateClicked);
		this.MenuButtonActions.DropDownItems.Add(this.MenuItemVatSettings);
		this.MenuItemVatSettings.Visible = (BaseObject as CommercialDocument).BaseApplication.CurrentFirma.PlatceDPH;

		this.MenuItemExportPdf = new System.Windows.Forms.ToolStripMenuItem();
		this.MenuItemExportPdf.Text = StringResources.GetString(-1776078986);
		this.MenuItemExportPdf.Click += new System.EventHandler(OnChangeOtherDataClicked);
		this.MenuButtonActions.DropDownItems.Add(this.MenuItemExportPdf);

		this.MenuItemOpenDetail = new System.Windows.Forms.ToolStripMenuItem();
		this.MenuItemOpenDetail.Text = StringResources.GetString(-1776079069);
		this.MenuItemOpenDetail.Click += new System.EventHandler(OnExtendedCardClicked);
		this.MenuButtonActions.DropDownItems.Add(this.MenuItemOpenDetail);

		// When the extended card is already on, the entry that opens the detail view is hidden.
		if ((BaseObject as CommercialDocument).RozsirenaKartaDokladu)
		{
			this.MenuItemOpenDetail.Visible = false;
		}

		this.MenuItemDuplicate = new System.Windows.Forms.ToolStripMenuItem();
		this.MenuItemDuplicate.Text = StringResources.GetString(-1776078872);
		this.MenuItemDuplicate.Click += new System.EventHandler(OnAddressReportClicked);
		this.MenuButtonActions.DropDownItems.Add(this.MenuItemDuplicate);

		this.MenuItemCopyToOrder = new System.Windows.Forms.ToolStripMenuItem();
		this.MenuItemCopyToOrder.Text = StringResources.GetString(-1776078965);
		this.MenuItemCopyToOrder.Click += new System.EventHandler(OnCopyFromDocumentClicked);
		this.MenuButtonActions.DropDownItems.Add(this.MenuItemCopyToOrder);

		System.Windows.Forms.ToolStripSeparator tss2 = new System.Windows.Forms.ToolStripSeparator();
		this.MenuButtonActions.DropDownItems.Add(tss2);

		this.MenuItemSendEmail = new System.Windows.Forms.ToolStripMenuItem();
		this.MenuItemSendEmail.Image = ImageResources.GetBitmapResource11();
		this.MenuItemSendEmail.Text = StringResources.GetString(-1776079314);
		this.MenuItemSendEmail.Click += new System.EventHandler(OnCreateFinalPriceClicked);
		this.MenuButtonActions.DropDownItems.Add(this.MenuItemSendEmail);

		System.Windows.Forms.ToolStripSeparator tss3 = new System.Windows.Forms.ToolStripSeparator();
		this.MenuButtonActions.DropDownItems.Add(tss3);

		// Conversion entries depend on type: Nabidka gets one entry, Objednavka gets two, and
		// Poptavka gets none.
		if ((BaseObject as CommercialDocument).TypDokladu == ObjRalsalioPopDokladTypeEnum.Nabidka || (BaseObject as CommercialDocument).TypDokladu == ObjRalsalioPopDokladTypeEnum.Objednavka)
		{
			this.MenuItemConvertToOrder = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemConvertToOrder.Text = StringResources.GetString(-1776079155);
			this.MenuItemConvertToOrder.Click += new System.EventHandler(OnImportInquiryClicked);
			this.MenuButtonActions.DropDownItems.Add(this.MenuItemConvertToOrder);

			if ((BaseObject as CommercialDocument).TypDokladu == ObjRalsalioPopDokladTypeEnum.Objednavka)
			{
				this.MenuItemConvertToInvoice = new System.Windows.Forms.ToolStripMenuItem();
				this.MenuItemConvertToInvoice.Text = StringResources.GetString(-1776079212);
				this.MenuItemConvertToInvoice.Click += new System.EventHandler(OnImportOfferClicked);
				this.MenuButtonActions.DropDownItems.Add(this.MenuItemConvertToInvoice);
			}
		}

		this.MenuItemHistory = new System.Windows.Forms.ToolStripMenuItem();
		this.MenuItemHistory.Image = ImageResources.GetBitmapResource15();
		this.MenuItemHistory.Text = StringResources.GetString(-1776086671);
		this.MenuItemHistory.Click += new System.EventHandler(OnImportPriceListClicked);
		this.MenuButtonActions.DropDownItems.Add(this.MenuItemHistory);

		this.MenuItemStatus = new System.Windows.Forms.ToolStripMenuItem();
		// Stays empty for any type outside the three cases, so the format below then fills its
		// placeholder with an empty string.
		string doctypestr = "";
		switch ((BaseObject as CommercialDocument).TypDokladu)
		{
			case ObjRalsalioPopDokladTypeEnum.Poptavka: doctypestr = StringResources.GetString(-1775805221);
				break;
			case ObjRalsalioPopDokladTypeEnum.Nabidka: doctypestr = StringResources.GetString(-1775805238);
				break;
			case ObjRalsalioPopDokladTypeEnum.Objednavka: doctypestr = StringResources.GetString(-1775805252);
				break;
			default:
				break;
		}
		// Inserts the type-specific word into a shared format string, so a single resource serves
		// all three document types.
		this.MenuItemStatus.Text = string.Format(StringResources.GetString(-1776086734), doctypestr);
		this.MenuItemStatus.Click += new System.EventHandler(OnImportWithoutLinkClicked);
		this.MenuButtonActions.DropDownItems.Add(this.MenuItemStatus);

		// The binder and presenter get the document before RefreshTotals(false), so the totals are
		// computed against this document.
		this.currentDocumentBinder.CurrentBaseDoklad = BaseObject as CommercialDocument;
		this.documentPresenter.LoadDocument(BaseObject as CommercialDocument);
		// The presenter's focused-row changes are sent to FocusSelectedItem, which moves the focus
		// in the item editor to match.
		this.documentPresenter.gridControl.AddFocusedRowChangedHandler(new System.EventHandler(FocusSelectedItem));
		RefreshTotals(false);
		this.tabControlDetails.TabPages.Remove(this.TabPageHistory);
		this.contactPicker.BrowseButton.Enabled = false;
		this.priceLevelPicker.BrowseButton.Visible = false;
		this.ButtonPrint.Visible = false;
		this.totalsPanel.browseButton.Visible = false;
		this.totalsPanelTwo.browseButton.Visible = false;
		// Applied after the toolbar and pickers are set up, so that any visibility it sets is not
		// undone by the steps above.
		UpdateCostVisibility();
		this.partnerPicker.ClearButton.Visible = false;
		// Every text change in the partner picker's display box raises OnAutoVarSymbolChanged.
		this.partnerPicker.DisplayBox.TextChanged += new System.EventHandler(OnAutoVarSymbolChanged);
		// The VAT rate editor appears only for Nabidka, and the label and actions button copy its
		// visibility instead of testing the type again.
		this.vatRateEditor.Visible = (BaseObject as CommercialDocument).TypDokladu == ObjRalsalioPopDokladTypeEnum.Nabidka;
		this.labelVatRate.Visible = this.vatRateEditor.Visible;
		this.actionsButton.Visible = this.vatRateEditor.Visible;
		FillPaymentNotes();
		LoadDeliveryOptions();
		LoadDeliveryDateOptions();
		// The Font constructor builds a bold copy from the existing font, so the family and size
		// stay the same; the line after it does the same for secondaryPartnerEditor.
		this.companyPicker.DisplayBox.Font = new System.Drawing.Font(this.companyPicker.DisplayBox.Font, System.Drawing.FontStyle.Bold);
		this.secondaryPartnerEditor.DisplayBox.Font = new System.Drawing.Font(this.secondaryPartnerEditor.DisplayBox.Font, System.Drawing.FontStyle.Bold);
		// The selector is told the document type before its change handler is attached, so setting
		// the type does not run OnComponentChanged through this handler.
		this.paymentTypeSelector.SetDocumentType((BaseObject as CommercialDocument).TypDokladu);
		this.paymentTypeSelector.AddSelectionChanged(new System.EventHandler(OnComponentChanged));
		this.priceLevelPicker.AddValueChanged(new System.EventHandler(OnPriceLevelChanged));
		// Both customer pickers, and the VAT summary editors after them, must get BaseApplication
		// before they can look anything up.
		this.customerPicker.AssignApplication((BaseObject as CommercialDocument).BaseApplication);
		this.secondaryCustomerPicker.AssignApplication((BaseObject as CommercialDocument).BaseApplication);
		this.vatSummaryControlA.AssignSource((BaseObject as CommercialDocument).BaseApplication);
		this.vatSummaryControlA.SetEditorFont(SettingsContainer.DatabaseSettings.GetEditorFont());
		this.vatSummaryControlB.AssignSource((BaseObject as CommercialDocument).BaseApplication);
		this.vatSummaryControlB.SetEditorFont(SettingsContainer.DatabaseSettings.GetEditorFont());
		this.checkBoxOrderConfirmed.Visible = (BaseObject as CommercialDocument).TypDokladu == ObjRalsalioPopDokladTypeEnum.Objednavka;
		this.itemsPanel.LoadApplicationSettings((BaseObject as CommercialDocument).BaseApplication);

		// Starts at Nabidka so the variable is always assigned, even for a TypDokladu value
		// outside the switch cases.
		UzivatelskePoleEntityTypeEnum upentt;
		upentt = UzivatelskePoleEntityTypeEnum.Nabidka;
		switch ((BaseObject as CommercialDocument).TypDokladu)
		{
			case ObjRalsalioPopDokladTypeEnum.Poptavka:
				upentt = UzivatelskePoleEntityTypeEnum.Poptavka;
				break;
			case ObjRalsalioPopDokladTypeEnum.Nabidka:
				upentt = UzivatelskePoleEntityTypeEnum.Nabidka;
				break;
			case ObjRalsalioPopDokladTypeEnum.Objednavka:
				upentt = UzivatelskePoleEntityTypeEnum.Objednavka;
				break;
		}
		// Builds the custom-field rows for the chosen entity type; the height is set right after,
		// because it is only known once the rows exist.
		this.itemsPanel.BuildFieldRows(upentt, 150);

		// Shrinks the panel to the minimum height worked out by BuildFieldRows.
		this.itemsPanel.Height = this.itemsPanel.MinimumHeight;

		// The handler is attached after the rows are built, so the build step does not raise
		// OnInputChanged through it.
		this.itemsPanel.AddChangeHandler(new System.EventHandler(OnInputChanged));

		// The visibility update runs only when the extended card setting is off.
		if (!(BaseObject as CommercialDocument).RozsirenaKartaDokladu)
		{
			UpdateExtendedCardVisibility();
		}

		// Runs after the pickers and custom-field rows are set up.
		LoadDocumentFields();

		// The attachments tab is added here, so it comes after the designer-created tabs in
		// tabControlMain.
		this.TabPageAttachments = new System.Windows.Forms.TabPage(StringResources.GetString(-1775816795));
		this.tabControlMain.TabPages.Add(this.TabPageAttachments);
		// The editor gets a snapshot array of PripojeneDokumenty plus the document ID and
		// location, then LoadTable fills it before it is placed on the tab.
		this.attachmentsControl = new ParentLinkedListEditor((BaseObject as CommercialDocument).BaseApplication, (BaseObject as CommercialDocument).PripojeneDokumenty.ToArray(), (BaseObject as CommercialDocument).ID, StringResources.GetString(-1775817098), (BaseObject as CommercialDocument).ObjectLocation);
		this.attachmentsControl.LoadTable();
		this.attachmentsControl.ShowListEditor(this.TabPageAttachments);
		this.attachmentsControl.AddChangedHandler(new System.EventHandler(OnAddressFieldChanged));
		this.perDokumenty.Add(StringResources.GetString(-1775817106), 0);

		// The relations tab follows the same pattern, but its editor is shown through
		// ShowSettingsDialog and gets no change handler.
		this.TabPageRelations = new System.Windows.Forms.TabPage(StringResources.GetString(-1776086541));
		this.tabControlMain.TabPages.Add(this.TabPageRelations);
		this.infoLinks = new ObjectListEditor((BaseObject as CommercialDocument).BaseApplication, (BaseObject as CommercialDocument).InformacniVazby.ToArray(), (BaseObject as CommercialDocument).ID, StringResources.GetString(-1775994882), (BaseObject as CommercialDocument).ObjectLocation);
		this.infoLinks.LoadTable();
		this.infoLinks.ShowSettingsDialog(this.TabPageRelations);

		//Polozky
		this.TabPageItems = new System.Windows.Forms.TabPage(StringResources.GetString(-1776086608));
		this.tabControlItems.TabPages.Add(this.TabPageItems);
		// Built from Polozky with the item object name and the document itself; the two
		// subscriptions below link item edits to the delivery handler and to totals recalculation.
		this.itemList = new DocumentItemsEditor((BaseObject as CommercialDocument).BaseApplication, (BaseObject as CommercialDocument).Polozky.ToArray(), (BaseObject as CommercialDocument).PolozkaObjectName, (BaseObject as CommercialDocument).ObjectLocation, BaseObject as CommercialDocument);
		this.itemList.LoadTable();
		this.itemList.ShowEditDialog(this.TabPageItems);
		this.itemList.AddChangedHandler(new System.EventHandler(OnDeliveryOptionChanged));
		this.itemList.SubscribeItemsChanged(new System.EventHandler(RecalculateTotalsOnChange));

        // Moves to the last row and scrolls it into view, so the newest item is visible when the
        // form opens.
        itemList.MainGrid.MainView.MoveLast();
		this.itemList.MainGrid.MainView.MakeRowVisible(itemList.MainGrid.MainView.FocusedRowHandle);

		this.perDokumenty.Add(StringResources.GetString(-1776086627), 0);

		// For a card opened as a copy, the VAT rates are checked once the items are loaded.
		if ((BaseObject as CommercialDocument).CardActionWithForm == CardActionWithFormEnum.Copy)
		{
			this.EditVatRates();
		}

		// Any exception from setting the focus is swallowed, so a failed focus does not stop the
		// form from loading.
		try
		{
			this.textBoxDescription.Select();
		}
		catch
		{
		}

		// When the document asks not to load or save its window position, the form opens in the
		// normal state instead of a restored maximized or minimized one.
		if ((BaseObject as CommercialDocument).DoNotLoadAndSaveWindowPosition)
		{
			this.WindowState = System.Windows.Forms.FormWindowState.Normal;
		}

		// Runs last, so the layout pass sees the toolbar items and tabs added above.
		this.OnLayoutChanged(this.Controls);
	}
	#endregion Methods

	/// <summary>
	/// Handles presenter focus changes. It focuses the row with the same ID in itemList, toggles
	/// that item's group selection when Shift is held, then moves keyboard focus to itemList's
	/// grid.
	/// </summary>
	private void FocusSelectedItem(object sender, System.EventArgs e)
	{
		this.itemList.MainGrid.FocusRowById(this.documentPresenter.gridControl.GetFocusedId());

		// This is an equality test on ModifierKeys, so it matches only Shift alone; Shift plus
		// Ctrl or Alt does not toggle the selection.
		if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Shift)
		{
			this.itemList.ToggleGroupSelection(this.documentPresenter.gridControl.GetFocusedId());
		}
		// The keyboard focus moves to the item editor grid even though the click was in the
		// presenter.
		this.itemList.MainGrid.Select();
	}

	/// <summary>
	/// Copies the three document rates into a DocumentVatRates instance and asks
	/// IsUsingDefaultRates; when that returns false, SaveVatRates runs.
	/// </summary>
	private void EditVatRates()
	{
		bool bylaOtevTr = false;
		// The using block disposes the instance before SaveVatRates runs; only the boolean result
		// is kept.
		using (DocumentVatRates prepocet = new DocumentVatRates((BaseObject as CommercialDocument).BaseApplication))
		{
			prepocet.SazbaDPHSnizenaDoklad = this.SazbaDPHSnizena;
			prepocet.SazbaDPHZakladniDoklad = this.SazbaDPHZakladni;
			prepocet.SazbaDPHDalsi1Doklad = this.SazbaDPHDalsi1;
			// The outcome depends only on the three rates assigned just above.
			bylaOtevTr = prepocet.IsUsingDefaultRates();
		}

		// When IsUsingDefaultRates returns true, nothing is saved and the document keeps its
		// rates.
		if (!bylaOtevTr)
		{
			this.SaveVatRates();
		}
	}
}
