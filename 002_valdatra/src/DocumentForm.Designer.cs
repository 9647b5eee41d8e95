internal sealed partial class DocumentForm : BaseEditForm
{
		/// <summary>
		/// Builds all controls with layout suspended, wiring handlers; resumed together at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentForm));
			this.tabControlMain = new GuardedTabControl();
			this.TabPageGeneral = new System.Windows.Forms.TabPage();
			this.tabControlItems = new GuardedTabControl();
			this.panelTotals = new System.Windows.Forms.Panel();
			this.scrollPanelDetails = new DevExpress.XtraEditors.XtraScrollableControl();
			this.itemsPanel = new CustomFieldsPanel();
			this.panelVatBoxes = new System.Windows.Forms.Panel();
			this.vatGrid = new IconTextField();
			this.scrollPanelCustomer = new DevExpress.XtraEditors.XtraScrollableControl();
			this.documentPresenter = new DocumentItemsGridControl();
			this.panelLower = new System.Windows.Forms.Panel();
			this.summaryGrid = new IconTextField();
			this.currentDocumentBinder = new DocumentTotalsPanel();
			this.panelScroll = new System.Windows.Forms.Panel();
			this.tableLayoutTotals = new System.Windows.Forms.TableLayoutPanel();
			this.addressGrid = new IconTextField();
			this.panelPartner = new System.Windows.Forms.Panel();
			this.tabControlDetails = new GuardedTabControl();
			this.TabPageAddress = new System.Windows.Forms.TabPage();
			this.tableLayoutFooter = new System.Windows.Forms.TableLayoutPanel();
			this.textBoxDetailsNote = new System.Windows.Forms.TextBox();
			this.labelEmail = new System.Windows.Forms.Label();
			this.textBoxAddressName = new System.Windows.Forms.TextBox();
			this.totalsPanel = new FilePathBox();
			this.labelAddressStreet = new System.Windows.Forms.Label();
			this.companyPicker = new EntityPicker();
			this.labelDetailsNote = new System.Windows.Forms.Label();
			this.labelTotal = new System.Windows.Forms.Label();
			this.labelAddressCity = new System.Windows.Forms.Label();
			this.contactPicker = new EntityPicker();
			this.streetBox = new System.Windows.Forms.TextBox();
			this.labelPhone = new System.Windows.Forms.Label();
			this.labelContactPerson = new System.Windows.Forms.Label();
			this.textBoxAddressZip = new System.Windows.Forms.TextBox();
			this.textBoxAddressCountry = new System.Windows.Forms.TextBox();
			this.labelAddressZip = new System.Windows.Forms.Label();
			this.cityBox = new System.Windows.Forms.TextBox();
			this.labelAddressCountry = new System.Windows.Forms.Label();
			this.TabPageHistory = new System.Windows.Forms.TabPage();
			this.tableLayoutSummary = new System.Windows.Forms.TableLayoutPanel();
			this.textBoxDetailsRef = new System.Windows.Forms.TextBox();
			this.labelOrderNumber = new System.Windows.Forms.Label();
			this.textBoxNote = new System.Windows.Forms.TextBox();
			this.totalsPanelTwo = new FilePathBox();
			this.labelDetailsRef = new System.Windows.Forms.Label();
			this.labelNote = new System.Windows.Forms.Label();
			this.textBoxSpecificSymbol = new System.Windows.Forms.TextBox();
			this.partnerEditor = new EntityPicker();
			this.textBoxDueDays = new System.Windows.Forms.TextBox();
			this.textBoxBankAccount = new System.Windows.Forms.TextBox();
			this.textBoxVariableSymbol = new System.Windows.Forms.TextBox();
			this.secondaryPartnerEditor = new EntityPicker();
			this.labelValidity = new System.Windows.Forms.Label();
			this.labelSpecificSymbol = new System.Windows.Forms.Label();
			this.labelConstantSymbol = new System.Windows.Forms.Label();
			this.labelDueDate = new System.Windows.Forms.Label();
			this.labelPaymentTerm = new System.Windows.Forms.Label();
			this.labelDeliveryDate = new System.Windows.Forms.Label();
			this.checkBoxRoundTotal = new System.Windows.Forms.CheckBox();
			this.panelCustomer = new System.Windows.Forms.Panel();
			this.labelCustomerCode = new System.Windows.Forms.Label();
			this.panelHeader = new System.Windows.Forms.Panel();
			this.tableLayoutHeader = new System.Windows.Forms.TableLayoutPanel();
			this.labelLayoutSpacer = new System.Windows.Forms.Label();
			this.textBoxTotalWords = new System.Windows.Forms.TextBox();
			this.labelTotalWords = new System.Windows.Forms.Label();
			this.labelDescription = new System.Windows.Forms.Label();
			this.vatBox3 = new NullableDateEdit(this.components);
			this.vatBox4 = new NullableDateEdit(this.components);
			this.vatBox2 = new NullableDateEdit(this.components);
			this.vatBox7 = new NullableDateEdit(this.components);
			this.textBoxDocumentNumber = new System.Windows.Forms.TextBox();
			this.labelDocumentNumber = new System.Windows.Forms.Label();
			this.partnerPicker = new EntityPicker();
			this.labelDeliveryNote = new System.Windows.Forms.Label();
			this.agendaPicker = new EntityPicker();
			this.vatRateEditor = new DecimalTextBox();
			this.textBoxCustomerNote = new System.Windows.Forms.TextBox();
			this.labelWeb = new System.Windows.Forms.Label();
			this.labelCustomerType = new System.Windows.Forms.Label();
			this.labelDate = new System.Windows.Forms.Label();
			this.labelIco = new System.Windows.Forms.Label();
			this.textBoxDescription = new System.Windows.Forms.TextBox();
			this.labelCurrency = new System.Windows.Forms.Label();
			this.labelDic = new System.Windows.Forms.Label();
			this.comboBoxCurrency = new System.Windows.Forms.ComboBox();
			this.labelExchangeRate = new System.Windows.Forms.Label();
			this.comboBoxCustomerType = new System.Windows.Forms.ComboBox();
			this.comboBoxPaymentType = new System.Windows.Forms.ComboBox();
			this.labelVatNote = new System.Windows.Forms.Label();
			this.textBoxExchangeRate = new System.Windows.Forms.TextBox();
			this.actionsButton = new System.Windows.Forms.Button();
			this.vatBox1 = new NullableDateEdit(this.components);
			this.contactGrid = new IconTextField();
			this.labelPrintNote = new System.Windows.Forms.Label();
			this.priceLevelPicker = new EntityPicker();
			this.checkBoxPrintDetails = new System.Windows.Forms.CheckBox();
			this.paymentTypeSelector = new DocumentStateSelector();
			this.labelVatRate = new System.Windows.Forms.Label();
			this.flowLayoutStatus = new System.Windows.Forms.FlowLayoutPanel();
			this.checkBoxOrderConfirmed = new System.Windows.Forms.CheckBox();
			this.linkLabelCustomer = new System.Windows.Forms.LinkLabel();
			this.TabPageDelivery = new System.Windows.Forms.TabPage();
			this.vatSummaryControlA = new NoteEditor();
			this.TabPageTotals = new System.Windows.Forms.TabPage();
			this.vatSummaryControlB = new NoteEditor();
			this.TabPageNotes = new System.Windows.Forms.TabPage();
			this.customerPicker = new TextLoaderControl();
			this.TabPageCustomer = new System.Windows.Forms.TabPage();
			this.secondaryCustomerPicker = new TextLoaderControl();
			this.TabPageFooter = new System.Windows.Forms.TabPage();
			this.tableLayoutSignature = new System.Windows.Forms.TableLayoutPanel();
			this.vatBox6 = new NullableDateEdit(this.components);
			this.flowLayoutButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.checkBoxFooterPaid = new System.Windows.Forms.CheckBox();
			this.footerAmountEditor = new DecimalTextBox();
			this.labelFooterAmount = new System.Windows.Forms.Label();
			this.labelFooterTax = new System.Windows.Forms.Label();
			this.labelFooterRounding = new System.Windows.Forms.Label();
			this.footerTotalEditor = new DecimalTextBox();
			this.footerGrid = new IconTextField();
			this.textBoxSummaryNote = new System.Windows.Forms.TextBox();
			this.vatBox5 = new NullableDateEdit(this.components);
			this.labelFooterTotal = new System.Windows.Forms.Label();
			this.labelFooterCaption = new System.Windows.Forms.Label();
			this.textBoxFooterCaption = new System.Windows.Forms.TextBox();
			this.labelFooterBase = new System.Windows.Forms.Label();
			this.labelSummaryNote = new System.Windows.Forms.Label();
			this.footerSumEditor = new DecimalTextBox();
			this.labelFooterSum = new System.Windows.Forms.Label();
			this.checkBoxFooterVisible = new System.Windows.Forms.CheckBox();
			this.footerRateEditor = new DecimalTextBox();
			this.footerTaxGrid = new IconTextField();
			this.textBoxCustomerLink = new System.Windows.Forms.TextBox();
			this.labelCustomerLink = new System.Windows.Forms.Label();
			this.labelFooterText = new System.Windows.Forms.Label();
			this.footerEditor = new EntityPicker();
			this.labelStampNote = new System.Windows.Forms.Label();
			this.labelSignatureName = new System.Windows.Forms.Label();
			this.labelFooterCurrency = new System.Windows.Forms.Label();
			this.signatureEditor = new DecimalTextBox();
			this.labelFooterSubject = new System.Windows.Forms.Label();
			this.labelFooterDate = new System.Windows.Forms.Label();
			this.panelSignature = new System.Windows.Forms.Panel();
			this.labelSignature = new System.Windows.Forms.Label();
			this.pictureBoxStamp = new System.Windows.Forms.PictureBox();
			this.actionsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tabControlMain.SuspendLayout();
			this.TabPageGeneral.SuspendLayout();
			this.panelTotals.SuspendLayout();
			this.scrollPanelDetails.SuspendLayout();
			this.panelVatBoxes.SuspendLayout();
			this.scrollPanelCustomer.SuspendLayout();
			this.panelLower.SuspendLayout();
			this.panelScroll.SuspendLayout();
			this.tableLayoutTotals.SuspendLayout();
			this.panelPartner.SuspendLayout();
			this.tabControlDetails.SuspendLayout();
			this.TabPageAddress.SuspendLayout();
			this.tableLayoutFooter.SuspendLayout();
			this.TabPageHistory.SuspendLayout();
			this.tableLayoutSummary.SuspendLayout();
			this.panelCustomer.SuspendLayout();
			this.panelHeader.SuspendLayout();
			this.tableLayoutHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.vatBox3.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.vatBox3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.vatBox4.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.vatBox4.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.vatBox2.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.vatBox2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.vatBox7.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.vatBox7.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.vatBox1.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.vatBox1.Properties)).BeginInit();
			this.flowLayoutStatus.SuspendLayout();
			this.TabPageDelivery.SuspendLayout();
			this.TabPageTotals.SuspendLayout();
			this.TabPageNotes.SuspendLayout();
			this.TabPageCustomer.SuspendLayout();
			this.TabPageFooter.SuspendLayout();
			this.tableLayoutSignature.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.vatBox6.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.vatBox6.Properties)).BeginInit();
			this.flowLayoutButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.vatBox5.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.vatBox5.Properties)).BeginInit();
			this.panelSignature.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxStamp)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.TabPageGeneral);
			this.tabControlMain.Controls.Add(this.TabPageDelivery);
			this.tabControlMain.Controls.Add(this.TabPageTotals);
			this.tabControlMain.Controls.Add(this.TabPageNotes);
			this.tabControlMain.Controls.Add(this.TabPageCustomer);
			this.tabControlMain.Controls.Add(this.TabPageFooter);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 25);
			this.tabControlMain.Name = StringResources.Get(-1775813084);
			this.tabControlMain.SetSelectedIndex(0);
			this.tabControlMain.SetSelectionEnabled(true);
			this.tabControlMain.Size = new System.Drawing.Size(1171, 756);
			this.tabControlMain.TabIndex = 2;
			this.tabControlMain.SelectedIndexChanged += new System.EventHandler(this.OnTabChanged);
			// 
			// TabPageGeneral
			// 
			this.TabPageGeneral.BackColor = System.Drawing.SystemColors.Control;
			this.TabPageGeneral.Controls.Add(this.tabControlItems);
			this.TabPageGeneral.Controls.Add(this.panelTotals);
			this.TabPageGeneral.Location = new System.Drawing.Point(4, 24);
			this.TabPageGeneral.Name = StringResources.Get(-1775801459);
			this.TabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
			this.TabPageGeneral.Size = new System.Drawing.Size(1163, 728);
			this.TabPageGeneral.TabIndex = 0;
			this.TabPageGeneral.Text = StringResources.Get(-1775880666);
			// 
			// tabControlItems
			// 
			this.tabControlItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlItems.Location = new System.Drawing.Point(3, 353);
			this.tabControlItems.Name = StringResources.Get(-1775821748);
			this.tabControlItems.SetSelectedIndex(0);
			this.tabControlItems.SetSelectionEnabled(false);
			this.tabControlItems.Size = new System.Drawing.Size(1157, 372);
			this.tabControlItems.TabIndex = 51;
			this.tabControlItems.TabStop = false;
			// 
			// panelTotals
			// 
			this.panelTotals.Controls.Add(this.scrollPanelDetails);
			this.panelTotals.Controls.Add(this.panelVatBoxes);
			this.panelTotals.Controls.Add(this.scrollPanelCustomer);
			this.panelTotals.Controls.Add(this.currentDocumentBinder);
			this.panelTotals.Controls.Add(this.panelScroll);
			this.panelTotals.Controls.Add(this.panelHeader);
			this.panelTotals.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTotals.Location = new System.Drawing.Point(3, 3);
			this.panelTotals.Name = StringResources.Get(-1776001493);
			this.panelTotals.Size = new System.Drawing.Size(1157, 350);
			this.panelTotals.TabIndex = 50;
			// 
			// scrollPanelDetails
			// 
			this.scrollPanelDetails.Controls.Add(this.itemsPanel);
			this.scrollPanelDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scrollPanelDetails.Location = new System.Drawing.Point(921, 225);
			this.scrollPanelDetails.Name = StringResources.Get(-1776088623);
			this.scrollPanelDetails.Size = new System.Drawing.Size(236, 125);
			this.scrollPanelDetails.TabIndex = 54;
			// 
			// itemsPanel
			// 
			this.itemsPanel.BaseApplication = null;
			this.itemsPanel.EntityType = valdatra.UzivatelskePoleEntityTypeEnum.DokladGlobalni;
			this.itemsPanel.Font = new System.Drawing.Font(StringResources.Get(-1775816343), 9F);
			this.itemsPanel.GlobalUzivPoleValue = null;
			this.itemsPanel.Location = new System.Drawing.Point(0, 0);
			this.itemsPanel.Name = StringResources.Get(-1776088626);
			this.itemsPanel.Size = new System.Drawing.Size(471, 125);
			this.itemsPanel.TabIndex = 115;
			this.itemsPanel.UzivPoleValue = null;
			// 
			// panelVatBoxes
			// 
			this.panelVatBoxes.Controls.Add(this.vatGrid);
			this.panelVatBoxes.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelVatBoxes.Location = new System.Drawing.Point(921, 201);
			this.panelVatBoxes.Name = StringResources.Get(-1776088641);
			this.panelVatBoxes.Size = new System.Drawing.Size(236, 24);
			this.panelVatBoxes.TabIndex = 2;
			// 
			// vatGrid
			// 
			this.vatGrid.SetText(StringResources.Get(-1775901905));
			this.vatGrid.Dock = System.Windows.Forms.DockStyle.Top;
			this.vatGrid.Location = new System.Drawing.Point(0, 0);
			this.vatGrid.Name = StringResources.Get(-1775917795);
			this.vatGrid.Size = new System.Drawing.Size(236, 21);
			this.vatGrid.TabIndex = 24;
			this.vatGrid.TabStop = false;
			// 
			// scrollPanelCustomer
			// 
			this.scrollPanelCustomer.Controls.Add(this.documentPresenter);
			this.scrollPanelCustomer.Controls.Add(this.panelLower);
			this.scrollPanelCustomer.Dock = System.Windows.Forms.DockStyle.Top;
			this.scrollPanelCustomer.Location = new System.Drawing.Point(921, 0);
			this.scrollPanelCustomer.Name = StringResources.Get(-1776088681);
			this.scrollPanelCustomer.Size = new System.Drawing.Size(236, 201);
			this.scrollPanelCustomer.TabIndex = 52;
			// 
			// documentPresenter
			// 
			this.documentPresenter.CurrentBaseDoklad = null;
			this.documentPresenter.Dock = System.Windows.Forms.DockStyle.Top;
			this.documentPresenter.DomaciMenaPreview = false;
			this.documentPresenter.Font = new System.Drawing.Font(StringResources.Get(-1775816343), 9F);
			this.documentPresenter.Location = new System.Drawing.Point(0, 28);
			this.documentPresenter.Name = StringResources.Get(-1776088972);
			this.documentPresenter.Size = new System.Drawing.Size(236, 173);
			this.documentPresenter.TabIndex = 0;
			// 
			// panelLower
			// 
			this.panelLower.Controls.Add(this.summaryGrid);
			this.panelLower.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelLower.Location = new System.Drawing.Point(0, 0);
			this.panelLower.Name = StringResources.Get(-1776089003);
			this.panelLower.Size = new System.Drawing.Size(236, 28);
			this.panelLower.TabIndex = 1;
			// 
			// summaryGrid
			// 
			this.summaryGrid.SetText(StringResources.Get(-1776089027));
			this.summaryGrid.Dock = System.Windows.Forms.DockStyle.Top;
			this.summaryGrid.Location = new System.Drawing.Point(0, 0);
			this.summaryGrid.Name = StringResources.Get(-1775893397);
			this.summaryGrid.Size = new System.Drawing.Size(236, 21);
			this.summaryGrid.TabIndex = 24;
			this.summaryGrid.TabStop = false;
			// 
			// currentDocumentBinder
			// 
			this.currentDocumentBinder.CurrentBaseDoklad = null;
			this.currentDocumentBinder.DomaciMenaPreview = false;
			this.currentDocumentBinder.Font = new System.Drawing.Font(StringResources.Get(-1775816343), 9F);
			this.currentDocumentBinder.Location = new System.Drawing.Point(503, 203);
			this.currentDocumentBinder.Name = StringResources.Get(-1776088848);
			this.currentDocumentBinder.Size = new System.Drawing.Size(415, 145);
			this.currentDocumentBinder.TabIndex = 50;
			// 
			// panelScroll
			// 
			this.panelScroll.Controls.Add(this.tableLayoutTotals);
			this.panelScroll.Controls.Add(this.panelCustomer);
			this.panelScroll.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelScroll.Location = new System.Drawing.Point(495, 0);
			this.panelScroll.Name = StringResources.Get(-1776088863);
			this.panelScroll.Size = new System.Drawing.Size(426, 350);
			this.panelScroll.TabIndex = 53;
			// 
			// tableLayoutTotals
			// 
			this.tableLayoutTotals.ColumnCount = 2;
			this.tableLayoutTotals.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
			this.tableLayoutTotals.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutTotals.Controls.Add(this.addressGrid, 0, 0);
			this.tableLayoutTotals.Controls.Add(this.panelPartner, 0, 1);
			this.tableLayoutTotals.Controls.Add(this.checkBoxRoundTotal, 1, 0);
			this.tableLayoutTotals.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutTotals.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutTotals.Name = StringResources.Get(-1775883168);
			this.tableLayoutTotals.RowCount = 2;
			this.tableLayoutTotals.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
			this.tableLayoutTotals.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutTotals.Size = new System.Drawing.Size(415, 201);
			this.tableLayoutTotals.TabIndex = 52;
			// 
			// addressGrid
			// 
			this.addressGrid.SetText(StringResources.Get(-1775821384));
			this.addressGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.addressGrid.Location = new System.Drawing.Point(0, 0);
			this.addressGrid.Margin = new System.Windows.Forms.Padding(0);
			this.addressGrid.Name = StringResources.Get(-1775819807);
			this.addressGrid.Size = new System.Drawing.Size(230, 22);
			this.addressGrid.TabIndex = 23;
			this.addressGrid.TabStop = false;
			// 
			// panelPartner
			// 
			this.tableLayoutTotals.SetColumnSpan(this.panelPartner, 2);
			this.panelPartner.Controls.Add(this.tabControlDetails);
			this.panelPartner.Location = new System.Drawing.Point(0, 22);
			this.panelPartner.Margin = new System.Windows.Forms.Padding(0);
			this.panelPartner.Name = StringResources.Get(-1776088869);
			this.panelPartner.Size = new System.Drawing.Size(409, 173);
			this.panelPartner.TabIndex = 1;
			// 
			// tabControlDetails
			// 
			this.tabControlDetails.Controls.Add(this.TabPageAddress);
			this.tabControlDetails.Controls.Add(this.TabPageHistory);
			this.tabControlDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlDetails.Location = new System.Drawing.Point(0, 0);
			this.tabControlDetails.Name = StringResources.Get(-1775823211);
			this.tabControlDetails.SetSelectedIndex(0);
			this.tabControlDetails.SetSelectionEnabled(true);
			this.tabControlDetails.Size = new System.Drawing.Size(409, 173);
			this.tabControlDetails.TabIndex = 0;
			this.tabControlDetails.SelectedIndexChanged += new System.EventHandler(this.OnSecondaryTabChanged);
			// 
			// TabPageAddress
			// 
			this.TabPageAddress.BackColor = System.Drawing.SystemColors.Control;
			this.TabPageAddress.Controls.Add(this.tableLayoutFooter);
			this.TabPageAddress.Location = new System.Drawing.Point(4, 24);
			this.TabPageAddress.Name = StringResources.Get(-1776088885);
			this.TabPageAddress.Padding = new System.Windows.Forms.Padding(3);
			this.TabPageAddress.Size = new System.Drawing.Size(401, 145);
			this.TabPageAddress.TabIndex = 0;
			this.TabPageAddress.Text = StringResources.Get(-1775803984);
			// 
			// tableLayoutFooter
			// 
			this.tableLayoutFooter.ColumnCount = 8;
			this.tableLayoutFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
			this.tableLayoutFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
			this.tableLayoutFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
			this.tableLayoutFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
			this.tableLayoutFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
			this.tableLayoutFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
			this.tableLayoutFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
			this.tableLayoutFooter.Controls.Add(this.textBoxDetailsNote, 1, 4);
			this.tableLayoutFooter.Controls.Add(this.labelEmail, 0, 0);
			this.tableLayoutFooter.Controls.Add(this.textBoxAddressName, 5, 5);
			this.tableLayoutFooter.Controls.Add(this.totalsPanel, 1, 5);
			this.tableLayoutFooter.Controls.Add(this.labelAddressStreet, 4, 5);
			this.tableLayoutFooter.Controls.Add(this.companyPicker, 1, 0);
			this.tableLayoutFooter.Controls.Add(this.labelDetailsNote, 0, 4);
			this.tableLayoutFooter.Controls.Add(this.labelTotal, 0, 1);
			this.tableLayoutFooter.Controls.Add(this.labelAddressCity, 0, 5);
			this.tableLayoutFooter.Controls.Add(this.contactPicker, 1, 1);
			this.tableLayoutFooter.Controls.Add(this.streetBox, 1, 2);
			this.tableLayoutFooter.Controls.Add(this.labelPhone, 0, 2);
			this.tableLayoutFooter.Controls.Add(this.labelContactPerson, 0, 3);
			this.tableLayoutFooter.Controls.Add(this.textBoxAddressZip, 1, 3);
			this.tableLayoutFooter.Controls.Add(this.textBoxAddressCountry, 6, 3);
			this.tableLayoutFooter.Controls.Add(this.labelAddressZip, 5, 3);
			this.tableLayoutFooter.Controls.Add(this.cityBox, 3, 3);
			this.tableLayoutFooter.Controls.Add(this.labelAddressCountry, 2, 3);
			this.tableLayoutFooter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutFooter.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutFooter.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutFooter.Name = StringResources.Get(-1775847582);
			this.tableLayoutFooter.RowCount = 6;
			this.tableLayoutFooter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.tableLayoutFooter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.tableLayoutFooter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.tableLayoutFooter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.tableLayoutFooter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.tableLayoutFooter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.tableLayoutFooter.Size = new System.Drawing.Size(395, 139);
			this.tableLayoutFooter.TabIndex = 0;
			// 
			// textBoxDetailsNote
			// 
			this.tableLayoutFooter.SetColumnSpan(this.textBoxDetailsNote, 7);
			this.textBoxDetailsNote.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxDetailsNote.Location = new System.Drawing.Point(50, 92);
			this.textBoxDetailsNote.Margin = new System.Windows.Forms.Padding(0);
			this.textBoxDetailsNote.MaxLength = 0;
			this.textBoxDetailsNote.Name = StringResources.Get(-1776088903);
			this.textBoxDetailsNote.ReadOnly = true;
			this.textBoxDetailsNote.Size = new System.Drawing.Size(345, 23);
			this.textBoxDetailsNote.TabIndex = 50;
			// 
			// labelEmail
			// 
			this.labelEmail.AutoSize = true;
			this.labelEmail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelEmail.Location = new System.Drawing.Point(0, 0);
			this.labelEmail.Margin = new System.Windows.Forms.Padding(0);
			this.labelEmail.Name = StringResources.Get(-1776088193);
			this.labelEmail.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.labelEmail.Size = new System.Drawing.Size(50, 23);
			this.labelEmail.TabIndex = 31;
			this.labelEmail.Text = StringResources.Get(-1775822378);
			this.labelEmail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxAddressName
			// 
			this.tableLayoutFooter.SetColumnSpan(this.textBoxAddressName, 3);
			this.textBoxAddressName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxAddressName.Location = new System.Drawing.Point(246, 115);
			this.textBoxAddressName.Margin = new System.Windows.Forms.Padding(0);
			this.textBoxAddressName.MaxLength = 20;
			this.textBoxAddressName.Name = StringResources.Get(-1776088236);
			this.textBoxAddressName.Size = new System.Drawing.Size(149, 23);
			this.textBoxAddressName.TabIndex = 7;
			// 
			// totalsPanel
			// 
			this.tableLayoutFooter.SetColumnSpan(this.totalsPanel, 3);
			this.totalsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.totalsPanel.SetPath(string.Empty);
			this.totalsPanel.SetReadOnly(false);
			this.totalsPanel.Font = new System.Drawing.Font(StringResources.Get(-1775816343), 9F);
			this.totalsPanel.Location = new System.Drawing.Point(50, 115);
			this.totalsPanel.Margin = new System.Windows.Forms.Padding(0);
			this.totalsPanel.MaximumSize = new System.Drawing.Size(2333, 23);
			this.totalsPanel.SetMaxLength(10);
			this.totalsPanel.Name = StringResources.Get(-1776088242);
			this.totalsPanel.SetBrowseEnabled(true);
			this.totalsPanel.SetButtonImage(((System.Drawing.Image)(resources.GetObject(StringResources.Get(-1776088264)))));
			this.totalsPanel.Size = new System.Drawing.Size(147, 23);
			this.totalsPanel.TabIndex = 6;
			this.totalsPanel.SetToolTipText(StringResources.Get(-1776088320));
			// 
			// labelAddressStreet
			// 
			this.labelAddressStreet.AutoSize = true;
			this.labelAddressStreet.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelAddressStreet.Location = new System.Drawing.Point(197, 115);
			this.labelAddressStreet.Margin = new System.Windows.Forms.Padding(0);
			this.labelAddressStreet.Name = StringResources.Get(-1776088159);
			this.labelAddressStreet.Size = new System.Drawing.Size(49, 24);
			this.labelAddressStreet.TabIndex = 37;
			this.labelAddressStreet.Text = StringResources.Get(-1775821374);
			this.labelAddressStreet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// companyPicker
			// 
			this.companyPicker.AllowEdit(true);
			this.tableLayoutFooter.SetColumnSpan(this.companyPicker, 7);
			this.companyPicker.Dock = System.Windows.Forms.DockStyle.Fill;
			this.companyPicker.Font = new System.Drawing.Font(StringResources.Get(-1775816343), 9F);
			this.companyPicker.Location = new System.Drawing.Point(50, 0);
			this.companyPicker.Margin = new System.Windows.Forms.Padding(0);
			this.companyPicker.MaximumSize = new System.Drawing.Size(2333, 23);
			this.companyPicker.MaxLength(255);
			this.companyPicker.Name = StringResources.Get(-1776088168);
			this.companyPicker.EditBackColor(System.Drawing.Color.FromArgb(255, 255, 225));
			this.companyPicker.Size = new System.Drawing.Size(345, 23);
			this.companyPicker.TabIndex = 0;
			this.companyPicker.EmptyTooltip(StringResources.Get(-1775925887));
			this.companyPicker.SelectedTooltip(StringResources.Get(-1776088463));
			this.companyPicker.ClearTooltip(StringResources.Get(-1775926205));
			this.companyPicker.AddSelectionRequested(new System.EventHandler(this.OnSelectBuyerAddressClicked));
			this.companyPicker.AddClearRequested(new System.EventHandler(this.OnReloadBuyerAddressClicked));
			this.companyPicker.AddValueCleared(new System.EventHandler(this.OnClearBuyerAddressClicked));
			// 
			// labelDetailsNote
			// 
			this.labelDetailsNote.AutoSize = true;
			this.labelDetailsNote.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelDetailsNote.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelDetailsNote.Location = new System.Drawing.Point(0, 92);
			this.labelDetailsNote.Margin = new System.Windows.Forms.Padding(0);
			this.labelDetailsNote.Name = StringResources.Get(-1776088514);
			this.labelDetailsNote.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.labelDetailsNote.Size = new System.Drawing.Size(50, 23);
			this.labelDetailsNote.TabIndex = 49;
			this.labelDetailsNote.Text = StringResources.Get(-1776088331);
			this.labelDetailsNote.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelTotal
			// 
			this.labelTotal.AutoSize = true;
			this.labelTotal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelTotal.Location = new System.Drawing.Point(0, 23);
			this.labelTotal.Margin = new System.Windows.Forms.Padding(0);
			this.labelTotal.Name = StringResources.Get(-1776088345);
			this.labelTotal.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.labelTotal.Size = new System.Drawing.Size(50, 23);
			this.labelTotal.TabIndex = 48;
			this.labelTotal.Text = StringResources.Get(-1776088369);
			this.labelTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelAddressCity
			// 
			this.labelAddressCity.AutoSize = true;
			this.labelAddressCity.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelAddressCity.Location = new System.Drawing.Point(0, 115);
			this.labelAddressCity.Margin = new System.Windows.Forms.Padding(0);
			this.labelAddressCity.Name = StringResources.Get(-1776088397);
			this.labelAddressCity.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.labelAddressCity.Size = new System.Drawing.Size(50, 24);
			this.labelAddressCity.TabIndex = 36;
			this.labelAddressCity.Text = StringResources.Get(-1775817275);
			this.labelAddressCity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// contactPicker
			// 
			this.contactPicker.AllowEdit(true);
			this.tableLayoutFooter.SetColumnSpan(this.contactPicker, 7);
			this.contactPicker.Dock = System.Windows.Forms.DockStyle.Fill;
			this.contactPicker.Font = new System.Drawing.Font(StringResources.Get(-1775816343), 9F);
			this.contactPicker.Location = new System.Drawing.Point(50, 23);
			this.contactPicker.Margin = new System.Windows.Forms.Padding(0);
			this.contactPicker.MaximumSize = new System.Drawing.Size(2333, 23);
			this.contactPicker.MaxLength(100);
			this.contactPicker.Name = StringResources.Get(-1776088406);
			this.contactPicker.EditBackColor(System.Drawing.Color.FromArgb(255, 255, 225));
			this.contactPicker.Size = new System.Drawing.Size(345, 23);
			this.contactPicker.TabIndex = 1;
			this.contactPicker.EmptyTooltip(StringResources.Get(-1776087694));
			this.contactPicker.SelectedTooltip(StringResources.Get(-1776087741));
			this.contactPicker.ClearTooltip(StringResources.Get(-1776087796));
			this.contactPicker.AddSelectionRequested(new System.EventHandler(this.OnPickBuyerContactClicked));
			this.contactPicker.AddClearRequested(new System.EventHandler(this.OnOpenCustomerContactClicked));
			// 
			// streetBox
			// 
			this.tableLayoutFooter.SetColumnSpan(this.streetBox, 7);
			this.streetBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.streetBox.Location = new System.Drawing.Point(50, 46);
			this.streetBox.Margin = new System.Windows.Forms.Padding(0);
			this.streetBox.MaxLength = 100;
			this.streetBox.Name = StringResources.Get(-1776087583);
			this.streetBox.Size = new System.Drawing.Size(345, 23);
			this.streetBox.TabIndex = 2;
			// 
			// labelPhone
			// 
			this.labelPhone.AutoSize = true;
			this.labelPhone.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelPhone.Location = new System.Drawing.Point(0, 46);
			this.labelPhone.Margin = new System.Windows.Forms.Padding(0);
			this.labelPhone.Name = StringResources.Get(-1776087591);
			this.labelPhone.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.labelPhone.Size = new System.Drawing.Size(50, 23);
			this.labelPhone.TabIndex = 32;
			this.labelPhone.Text = StringResources.Get(-1775819471);
			this.labelPhone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelContactPerson
			// 
			this.labelContactPerson.AutoSize = true;
			this.labelContactPerson.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelContactPerson.Location = new System.Drawing.Point(0, 69);
			this.labelContactPerson.Margin = new System.Windows.Forms.Padding(0);
			this.labelContactPerson.Name = StringResources.Get(-1776087618);
			this.labelContactPerson.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.labelContactPerson.Size = new System.Drawing.Size(50, 23);
			this.labelContactPerson.TabIndex = 33;
			this.labelContactPerson.Text = StringResources.Get(-1775822402);
			this.labelContactPerson.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxAddressZip
			// 
			this.textBoxAddressZip.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxAddressZip.Location = new System.Drawing.Point(50, 69);
			this.textBoxAddressZip.Margin = new System.Windows.Forms.Padding(0);
			this.textBoxAddressZip.MaxLength = 10;
			this.textBoxAddressZip.Name = StringResources.Get(-1776087639);
			this.textBoxAddressZip.Size = new System.Drawing.Size(49, 23);
			this.textBoxAddressZip.TabIndex = 3;
			// 
			// textBoxAddressCountry
			// 
			this.tableLayoutFooter.SetColumnSpan(this.textBoxAddressCountry, 2);
			this.textBoxAddressCountry.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxAddressCountry.Location = new System.Drawing.Point(295, 69);
			this.textBoxAddressCountry.Margin = new System.Windows.Forms.Padding(0);
			this.textBoxAddressCountry.MaxLength = 50;
			this.textBoxAddressCountry.Name = StringResources.Get(-1776087677);
			this.textBoxAddressCountry.Size = new System.Drawing.Size(100, 23);
			this.textBoxAddressCountry.TabIndex = 5;
			// 
			// labelAddressZip
			// 
			this.labelAddressZip.AutoSize = true;
			this.labelAddressZip.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelAddressZip.Location = new System.Drawing.Point(246, 69);
			this.labelAddressZip.Margin = new System.Windows.Forms.Padding(0);
			this.labelAddressZip.Name = StringResources.Get(-1776087942);
			this.labelAddressZip.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.labelAddressZip.Size = new System.Drawing.Size(49, 23);
			this.labelAddressZip.TabIndex = 35;
			this.labelAddressZip.Text = StringResources.Get(-1775822443);
			this.labelAddressZip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cityBox
			// 
			this.tableLayoutFooter.SetColumnSpan(this.cityBox, 2);
			this.cityBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cityBox.Location = new System.Drawing.Point(148, 69);
			this.cityBox.Margin = new System.Windows.Forms.Padding(0);
			this.cityBox.MaxLength = 100;
			this.cityBox.Name = StringResources.Get(-1776087982);
			this.cityBox.Size = new System.Drawing.Size(98, 23);
			this.cityBox.TabIndex = 4;
			// 
			// labelAddressCountry
			// 
			this.labelAddressCountry.AutoSize = true;
			this.labelAddressCountry.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelAddressCountry.Location = new System.Drawing.Point(99, 69);
			this.labelAddressCountry.Margin = new System.Windows.Forms.Padding(0);
			this.labelAddressCountry.Name = StringResources.Get(-1776087990);
			this.labelAddressCountry.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.labelAddressCountry.Size = new System.Drawing.Size(49, 23);
			this.labelAddressCountry.TabIndex = 34;
			this.labelAddressCountry.Text = StringResources.Get(-1775822561);
			this.labelAddressCountry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TabPageHistory
			// 
			this.TabPageHistory.BackColor = System.Drawing.SystemColors.Control;
			this.TabPageHistory.Controls.Add(this.tableLayoutSummary);
			this.TabPageHistory.Location = new System.Drawing.Point(4, 24);
			this.TabPageHistory.Name = StringResources.Get(-1776088029);
			this.TabPageHistory.Padding = new System.Windows.Forms.Padding(3);
			this.TabPageHistory.Size = new System.Drawing.Size(401, 145);
			this.TabPageHistory.TabIndex = 1;
			this.TabPageHistory.Text = StringResources.Get(-1775804388);
			// 
			// tableLayoutSummary
			// 
			this.tableLayoutSummary.ColumnCount = 8;
			this.tableLayoutSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
			this.tableLayoutSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
			this.tableLayoutSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
			this.tableLayoutSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
			this.tableLayoutSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
			this.tableLayoutSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
			this.tableLayoutSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
			this.tableLayoutSummary.Controls.Add(this.textBoxDetailsRef, 1, 4);
			this.tableLayoutSummary.Controls.Add(this.labelOrderNumber, 0, 0);
			this.tableLayoutSummary.Controls.Add(this.textBoxNote, 5, 5);
			this.tableLayoutSummary.Controls.Add(this.totalsPanelTwo, 1, 5);
			this.tableLayoutSummary.Controls.Add(this.labelDetailsRef, 0, 4);
			this.tableLayoutSummary.Controls.Add(this.labelNote, 2, 3);
			this.tableLayoutSummary.Controls.Add(this.textBoxSpecificSymbol, 1, 2);
			this.tableLayoutSummary.Controls.Add(this.partnerEditor, 1, 1);
			this.tableLayoutSummary.Controls.Add(this.textBoxDueDays, 6, 3);
			this.tableLayoutSummary.Controls.Add(this.textBoxBankAccount, 3, 3);
			this.tableLayoutSummary.Controls.Add(this.textBoxVariableSymbol, 1, 3);
			this.tableLayoutSummary.Controls.Add(this.secondaryPartnerEditor, 1, 0);
			this.tableLayoutSummary.Controls.Add(this.labelValidity, 0, 1);
			this.tableLayoutSummary.Controls.Add(this.labelSpecificSymbol, 0, 2);
			this.tableLayoutSummary.Controls.Add(this.labelConstantSymbol, 0, 3);
			this.tableLayoutSummary.Controls.Add(this.labelDueDate, 0, 5);
			this.tableLayoutSummary.Controls.Add(this.labelPaymentTerm, 5, 3);
			this.tableLayoutSummary.Controls.Add(this.labelDeliveryDate, 4, 5);
			this.tableLayoutSummary.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutSummary.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutSummary.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutSummary.Name = StringResources.Get(-1775904876);
			this.tableLayoutSummary.RowCount = 6;
			this.tableLayoutSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.tableLayoutSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.tableLayoutSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.tableLayoutSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.tableLayoutSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.tableLayoutSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.tableLayoutSummary.Size = new System.Drawing.Size(395, 139);
			this.tableLayoutSummary.TabIndex = 53;
			// 
			// textBoxDetailsRef
			// 
			this.tableLayoutSummary.SetColumnSpan(this.textBoxDetailsRef, 7);
			this.textBoxDetailsRef.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxDetailsRef.Location = new System.Drawing.Point(50, 92);
			this.textBoxDetailsRef.Margin = new System.Windows.Forms.Padding(0);
			this.textBoxDetailsRef.MaxLength = 0;
			this.textBoxDetailsRef.Name = StringResources.Get(-1776088045);
			this.textBoxDetailsRef.ReadOnly = true;
			this.textBoxDetailsRef.Size = new System.Drawing.Size(345, 23);
			this.textBoxDetailsRef.TabIndex = 66;
			// 
			// labelOrderNumber
			// 
			this.labelOrderNumber.AutoSize = true;
			this.labelOrderNumber.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelOrderNumber.Location = new System.Drawing.Point(0, 0);
			this.labelOrderNumber.Margin = new System.Windows.Forms.Padding(0);
			this.labelOrderNumber.Name = StringResources.Get(-1776087829);
			this.labelOrderNumber.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.labelOrderNumber.Size = new System.Drawing.Size(50, 23);
			this.labelOrderNumber.TabIndex = 55;
			this.labelOrderNumber.Text = StringResources.Get(-1775822378);
			this.labelOrderNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxNote
			// 
			this.tableLayoutSummary.SetColumnSpan(this.textBoxNote, 3);
			this.textBoxNote.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxNote.Location = new System.Drawing.Point(246, 115);
			this.textBoxNote.Margin = new System.Windows.Forms.Padding(0);
			this.textBoxNote.MaxLength = 20;
			this.textBoxNote.Name = StringResources.Get(-1776087870);
			this.textBoxNote.Size = new System.Drawing.Size(149, 23);
			this.textBoxNote.TabIndex = 7;
			// 
			// totalsPanelTwo
			// 
			this.tableLayoutSummary.SetColumnSpan(this.totalsPanelTwo, 3);
			this.totalsPanelTwo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.totalsPanelTwo.SetPath(string.Empty);
			this.totalsPanelTwo.SetReadOnly(false);
			this.totalsPanelTwo.Font = new System.Drawing.Font(StringResources.Get(-1775816343), 9F);
			this.totalsPanelTwo.Location = new System.Drawing.Point(50, 115);
			this.totalsPanelTwo.Margin = new System.Windows.Forms.Padding(0);
			this.totalsPanelTwo.MaximumSize = new System.Drawing.Size(2333, 23);
			this.totalsPanelTwo.SetMaxLength(10);
			this.totalsPanelTwo.Name = StringResources.Get(-1776087874);
			this.totalsPanelTwo.SetBrowseEnabled(true);
			this.totalsPanelTwo.SetButtonImage(((System.Drawing.Image)(resources.GetObject(StringResources.Get(-1776087894)))));
			this.totalsPanelTwo.Size = new System.Drawing.Size(147, 23);
			this.totalsPanelTwo.TabIndex = 6;
			this.totalsPanelTwo.SetToolTipText(StringResources.Get(-1776088320));
			// 
			// labelDetailsRef
			// 
			this.labelDetailsRef.AutoSize = true;
			this.labelDetailsRef.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelDetailsRef.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelDetailsRef.Location = new System.Drawing.Point(0, 92);
			this.labelDetailsRef.Margin = new System.Windows.Forms.Padding(0);
			this.labelDetailsRef.Name = StringResources.Get(-1776087180);
			this.labelDetailsRef.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.labelDetailsRef.Size = new System.Drawing.Size(50, 23);
			this.labelDetailsRef.TabIndex = 65;
			this.labelDetailsRef.Text = StringResources.Get(-1776088331);
			this.labelDetailsRef.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelNote
			// 
			this.labelNote.AutoSize = true;
			this.labelNote.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelNote.Location = new System.Drawing.Point(99, 69);
			this.labelNote.Margin = new System.Windows.Forms.Padding(0);
			this.labelNote.Name = StringResources.Get(-1776087219);
			this.labelNote.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.labelNote.Size = new System.Drawing.Size(49, 23);
			this.labelNote.TabIndex = 64;
			this.labelNote.Text = StringResources.Get(-1775822561);
			this.labelNote.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxSpecificSymbol
			// 
			this.tableLayoutSummary.SetColumnSpan(this.textBoxSpecificSymbol, 7);
			this.textBoxSpecificSymbol.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxSpecificSymbol.Location = new System.Drawing.Point(50, 46);
			this.textBoxSpecificSymbol.Margin = new System.Windows.Forms.Padding(0);
			this.textBoxSpecificSymbol.MaxLength = 100;
			this.textBoxSpecificSymbol.Name = StringResources.Get(-1776087260);
			this.textBoxSpecificSymbol.Size = new System.Drawing.Size(345, 23);
			this.textBoxSpecificSymbol.TabIndex = 2;
			// 
			// partnerEditor
			// 
			this.partnerEditor.AllowEdit(true);
			this.tableLayoutSummary.SetColumnSpan(this.partnerEditor, 7);
			this.partnerEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.partnerEditor.Font = new System.Drawing.Font(StringResources.Get(-1775816343), 9F);
			this.partnerEditor.Location = new System.Drawing.Point(50, 23);
			this.partnerEditor.Margin = new System.Windows.Forms.Padding(0);
			this.partnerEditor.MaximumSize = new System.Drawing.Size(2333, 23);
			this.partnerEditor.MaxLength(100);
			this.partnerEditor.Name = StringResources.Get(-1776087266);
			this.partnerEditor.EditBackColor(System.Drawing.Color.FromArgb(255, 255, 225));
			this.partnerEditor.Size = new System.Drawing.Size(345, 23);
			this.partnerEditor.TabIndex = 1;
			this.partnerEditor.EmptyTooltip(StringResources.Get(-1776087694));
			this.partnerEditor.SelectedTooltip(StringResources.Get(-1776087741));
			this.partnerEditor.ClearTooltip(StringResources.Get(-1776087796));
			this.partnerEditor.AddSelectionRequested(new System.EventHandler(this.OnPickContactClicked));
			this.partnerEditor.AddClearRequested(new System.EventHandler(this.OnOpenPartnerContactClicked));
			// 
			// textBoxDueDays
			// 
			this.tableLayoutSummary.SetColumnSpan(this.textBoxDueDays, 2);
			this.textBoxDueDays.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxDueDays.Location = new System.Drawing.Point(295, 69);
			this.textBoxDueDays.Margin = new System.Windows.Forms.Padding(0);
			this.textBoxDueDays.MaxLength = 50;
			this.textBoxDueDays.Name = StringResources.Get(-1776087048);
			this.textBoxDueDays.Size = new System.Drawing.Size(100, 23);
			this.textBoxDueDays.TabIndex = 5;
			// 
			// textBoxBankAccount
			// 
			this.tableLayoutSummary.SetColumnSpan(this.textBoxBankAccount, 2);
			this.textBoxBankAccount.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxBankAccount.Location = new System.Drawing.Point(148, 69);
			this.textBoxBankAccount.Margin = new System.Windows.Forms.Padding(0);
			this.textBoxBankAccount.MaxLength = 100;
			this.textBoxBankAccount.Name = StringResources.Get(-1776087083);
			this.textBoxBankAccount.Size = new System.Drawing.Size(98, 23);
			this.textBoxBankAccount.TabIndex = 4;
			// 
			// textBoxVariableSymbol
			// 
			this.textBoxVariableSymbol.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxVariableSymbol.Location = new System.Drawing.Point(50, 69);
			this.textBoxVariableSymbol.Margin = new System.Windows.Forms.Padding(0);
			this.textBoxVariableSymbol.MaxLength = 10;
			this.textBoxVariableSymbol.Name = StringResources.Get(-1776087089);
			this.textBoxVariableSymbol.Size = new System.Drawing.Size(49, 23);
			this.textBoxVariableSymbol.TabIndex = 3;
			// 
			// secondaryPartnerEditor
			// 
			this.secondaryPartnerEditor.AllowEdit(true);
			this.tableLayoutSummary.SetColumnSpan(this.secondaryPartnerEditor, 7);
			this.secondaryPartnerEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.secondaryPartnerEditor.Font = new System.Drawing.Font(StringResources.Get(-1775816343), 9F);
			this.secondaryPartnerEditor.Location = new System.Drawing.Point(50, 0);
			this.secondaryPartnerEditor.Margin = new System.Windows.Forms.Padding(0);
			this.secondaryPartnerEditor.MaximumSize = new System.Drawing.Size(2333, 23);
			this.secondaryPartnerEditor.MaxLength(255);
			this.secondaryPartnerEditor.Name = StringResources.Get(-1776087109);
			this.secondaryPartnerEditor.EditBackColor(System.Drawing.Color.FromArgb(255, 255, 225));
			this.secondaryPartnerEditor.Size = new System.Drawing.Size(345, 23);
			this.secondaryPartnerEditor.TabIndex = 0;
			this.secondaryPartnerEditor.EmptyTooltip(StringResources.Get(-1775925887));
			this.secondaryPartnerEditor.SelectedTooltip(StringResources.Get(-1776088463));
			this.secondaryPartnerEditor.ClearTooltip(StringResources.Get(-1775926205));
			this.secondaryPartnerEditor.AddSelectionRequested(new System.EventHandler(this.OnPickConsigneeAddressClicked));
			this.secondaryPartnerEditor.AddClearRequested(new System.EventHandler(this.OnReloadConsigneeClicked));
			this.secondaryPartnerEditor.AddValueCleared(new System.EventHandler(this.OnClearConsigneeAddressClicked));
			// 
			// labelValidity
			// 
			this.labelValidity.AutoSize = true;
			this.labelValidity.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelValidity.Location = new System.Drawing.Point(0, 23);
			this.labelValidity.Margin = new System.Windows.Forms.Padding(0);
			this.labelValidity.Name = StringResources.Get(-1776087150);
			this.labelValidity.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.labelValidity.Size = new System.Drawing.Size(50, 23);
			this.labelValidity.TabIndex = 63;
			this.labelValidity.Text = StringResources.Get(-1776088369);
			this.labelValidity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelSpecificSymbol
			// 
			this.labelSpecificSymbol.AutoSize = true;
			this.labelSpecificSymbol.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelSpecificSymbol.Location = new System.Drawing.Point(0, 46);
			this.labelSpecificSymbol.Margin = new System.Windows.Forms.Padding(0);
			this.labelSpecificSymbol.Name = StringResources.Get(-1776087428);
			this.labelSpecificSymbol.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.labelSpecificSymbol.Size = new System.Drawing.Size(50, 23);
			this.labelSpecificSymbol.TabIndex = 56;
			this.labelSpecificSymbol.Text = StringResources.Get(-1775819471);
			this.labelSpecificSymbol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelConstantSymbol
			// 
			this.labelConstantSymbol.AutoSize = true;
			this.labelConstantSymbol.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelConstantSymbol.Location = new System.Drawing.Point(0, 69);
			this.labelConstantSymbol.Margin = new System.Windows.Forms.Padding(0);
			this.labelConstantSymbol.Name = StringResources.Get(-1776087465);
			this.labelConstantSymbol.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.labelConstantSymbol.Size = new System.Drawing.Size(50, 23);
			this.labelConstantSymbol.TabIndex = 57;
			this.labelConstantSymbol.Text = StringResources.Get(-1775822402);
			this.labelConstantSymbol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelDueDate
			// 
			this.labelDueDate.AutoSize = true;
			this.labelDueDate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelDueDate.Location = new System.Drawing.Point(0, 115);
			this.labelDueDate.Margin = new System.Windows.Forms.Padding(0);
			this.labelDueDate.Name = StringResources.Get(-1776087488);
			this.labelDueDate.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.labelDueDate.Size = new System.Drawing.Size(50, 24);
			this.labelDueDate.TabIndex = 59;
			this.labelDueDate.Text = StringResources.Get(-1775817275);
			this.labelDueDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelPaymentTerm
			// 
			this.labelPaymentTerm.AutoSize = true;
			this.labelPaymentTerm.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelPaymentTerm.Location = new System.Drawing.Point(246, 69);
			this.labelPaymentTerm.Margin = new System.Windows.Forms.Padding(0);
			this.labelPaymentTerm.Name = StringResources.Get(-1776087491);
			this.labelPaymentTerm.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.labelPaymentTerm.Size = new System.Drawing.Size(49, 23);
			this.labelPaymentTerm.TabIndex = 58;
			this.labelPaymentTerm.Text = StringResources.Get(-1775822443);
			this.labelPaymentTerm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelDeliveryDate
			// 
			this.labelDeliveryDate.AutoSize = true;
			this.labelDeliveryDate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelDeliveryDate.Location = new System.Drawing.Point(197, 115);
			this.labelDeliveryDate.Margin = new System.Windows.Forms.Padding(0);
			this.labelDeliveryDate.Name = StringResources.Get(-1776087529);
			this.labelDeliveryDate.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.labelDeliveryDate.Size = new System.Drawing.Size(49, 24);
			this.labelDeliveryDate.TabIndex = 60;
			this.labelDeliveryDate.Text = StringResources.Get(-1775821374);
			this.labelDeliveryDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// checkBoxRoundTotal
			// 
			this.checkBoxRoundTotal.AutoSize = true;
			this.checkBoxRoundTotal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.checkBoxRoundTotal.Location = new System.Drawing.Point(236, 0);
			this.checkBoxRoundTotal.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.checkBoxRoundTotal.Name = StringResources.Get(-1776087552);
			this.checkBoxRoundTotal.Size = new System.Drawing.Size(179, 22);
			this.checkBoxRoundTotal.TabIndex = 19;
			this.checkBoxRoundTotal.Text = StringResources.Get(-1776087303);
			this.checkBoxRoundTotal.UseVisualStyleBackColor = true;
			this.checkBoxRoundTotal.CheckedChanged += new System.EventHandler(this.OnDetailsRefresh);
			// 
			// panelCustomer
			// 
			this.panelCustomer.BackColor = System.Drawing.Color.Red;
			this.panelCustomer.Controls.Add(this.labelCustomerCode);
			this.panelCustomer.Location = new System.Drawing.Point(19, 205);
			this.panelCustomer.Name = StringResources.Get(-1776087376);
			this.panelCustomer.Size = new System.Drawing.Size(390, 140);
			this.panelCustomer.TabIndex = 51;
			this.panelCustomer.Visible = false;
			// 
			// labelCustomerCode
			// 
			this.labelCustomerCode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelCustomerCode.ForeColor = System.Drawing.Color.White;
			this.labelCustomerCode.Location = new System.Drawing.Point(0, 0);
			this.labelCustomerCode.Name = StringResources.Get(-1776087399);
			this.labelCustomerCode.Size = new System.Drawing.Size(390, 140);
			this.labelCustomerCode.TabIndex = 0;
			this.labelCustomerCode.Text = resources.GetString(StringResources.Get(-1776062098));
			this.labelCustomerCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panelHeader
			// 
			this.panelHeader.Controls.Add(this.tableLayoutHeader);
			this.panelHeader.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelHeader.Location = new System.Drawing.Point(0, 0);
			this.panelHeader.Name = StringResources.Get(-1775880458);
			this.panelHeader.Size = new System.Drawing.Size(495, 350);
			this.panelHeader.TabIndex = 0;
			// 
			// tableLayoutHeader
			// 
			this.tableLayoutHeader.ColumnCount = 6;
			this.tableLayoutHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tableLayoutHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
			this.tableLayoutHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tableLayoutHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42.85715F));
			this.tableLayoutHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.57143F));
			this.tableLayoutHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.57143F));
			this.tableLayoutHeader.Controls.Add(this.labelLayoutSpacer, 0, 12);
			this.tableLayoutHeader.Controls.Add(this.textBoxTotalWords, 1, 13);
			this.tableLayoutHeader.Controls.Add(this.labelTotalWords, 0, 13);
			this.tableLayoutHeader.Controls.Add(this.labelDescription, 0, 1);
			this.tableLayoutHeader.Controls.Add(this.vatBox3, 3, 7);
			this.tableLayoutHeader.Controls.Add(this.vatBox4, 1, 9);
			this.tableLayoutHeader.Controls.Add(this.vatBox2, 3, 5);
			this.tableLayoutHeader.Controls.Add(this.vatBox7, 2, 7);
			this.tableLayoutHeader.Controls.Add(this.textBoxDocumentNumber, 1, 1);
			this.tableLayoutHeader.Controls.Add(this.labelDocumentNumber, 0, 2);
			this.tableLayoutHeader.Controls.Add(this.partnerPicker, 1, 2);
			this.tableLayoutHeader.Controls.Add(this.labelDeliveryNote, 0, 3);
			this.tableLayoutHeader.Controls.Add(this.agendaPicker, 1, 3);
			this.tableLayoutHeader.Controls.Add(this.vatRateEditor, 4, 1);
			this.tableLayoutHeader.Controls.Add(this.textBoxCustomerNote, 0, 8);
			this.tableLayoutHeader.Controls.Add(this.labelWeb, 3, 6);
			this.tableLayoutHeader.Controls.Add(this.labelCustomerType, 0, 9);
			this.tableLayoutHeader.Controls.Add(this.labelDate, 0, 4);
			this.tableLayoutHeader.Controls.Add(this.labelIco, 3, 4);
			this.tableLayoutHeader.Controls.Add(this.textBoxDescription, 1, 4);
			this.tableLayoutHeader.Controls.Add(this.labelCurrency, 0, 5);
			this.tableLayoutHeader.Controls.Add(this.labelDic, 3, 2);
			this.tableLayoutHeader.Controls.Add(this.comboBoxCurrency, 1, 5);
			this.tableLayoutHeader.Controls.Add(this.labelExchangeRate, 0, 6);
			this.tableLayoutHeader.Controls.Add(this.comboBoxCustomerType, 1, 7);
			this.tableLayoutHeader.Controls.Add(this.comboBoxPaymentType, 1, 6);
			this.tableLayoutHeader.Controls.Add(this.labelVatNote, 0, 7);
			this.tableLayoutHeader.Controls.Add(this.textBoxExchangeRate, 1, 8);
			this.tableLayoutHeader.Controls.Add(this.actionsButton, 5, 1);
			this.tableLayoutHeader.Controls.Add(this.vatBox1, 3, 3);
			this.tableLayoutHeader.Controls.Add(this.contactGrid, 0, 0);
			this.tableLayoutHeader.Controls.Add(this.labelPrintNote, 0, 10);
			this.tableLayoutHeader.Controls.Add(this.priceLevelPicker, 1, 10);
			this.tableLayoutHeader.Controls.Add(this.checkBoxPrintDetails, 2, 10);
			this.tableLayoutHeader.Controls.Add(this.paymentTypeSelector, 1, 12);
			this.tableLayoutHeader.Controls.Add(this.labelVatRate, 2, 1);
			this.tableLayoutHeader.Controls.Add(this.flowLayoutStatus, 0, 11);
			this.tableLayoutHeader.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutHeader.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutHeader.Name = StringResources.Get(-1775802838);
			this.tableLayoutHeader.RowCount = 14;
			this.tableLayoutHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
			this.tableLayoutHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
			this.tableLayoutHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
			this.tableLayoutHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
			this.tableLayoutHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
			this.tableLayoutHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
			this.tableLayoutHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
			this.tableLayoutHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
			this.tableLayoutHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
			this.tableLayoutHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
			this.tableLayoutHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
			this.tableLayoutHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tableLayoutHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tableLayoutHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
			this.tableLayoutHeader.Size = new System.Drawing.Size(489, 336);
			this.tableLayoutHeader.TabIndex = 175;
			// 
			// labelLayoutSpacer
			// 
			this.labelLayoutSpacer.AutoSize = true;
			this.labelLayoutSpacer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelLayoutSpacer.ForeColor = System.Drawing.Color.White;
			this.labelLayoutSpacer.Location = new System.Drawing.Point(0, 268);
			this.labelLayoutSpacer.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.labelLayoutSpacer.Name = StringResources.Get(-1776062160);
			this.labelLayoutSpacer.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.labelLayoutSpacer.Size = new System.Drawing.Size(118, 24);
			this.labelLayoutSpacer.TabIndex = 176;
			this.labelLayoutSpacer.Text = StringResources.Get(-1775815831);
			this.labelLayoutSpacer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxTotalWords
			// 
			this.tableLayoutHeader.SetColumnSpan(this.textBoxTotalWords, 5);
			this.textBoxTotalWords.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxTotalWords.Location = new System.Drawing.Point(120, 292);
			this.textBoxTotalWords.Margin = new System.Windows.Forms.Padding(0);
			this.textBoxTotalWords.MaxLength = 0;
			this.textBoxTotalWords.Multiline = true;
			this.textBoxTotalWords.Name = StringResources.Get(-1776062163);
			this.textBoxTotalWords.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxTotalWords.Size = new System.Drawing.Size(369, 44);
			this.textBoxTotalWords.TabIndex = 15;
			// 
			// labelTotalWords
			// 
			this.labelTotalWords.AutoSize = true;
			this.labelTotalWords.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelTotalWords.Location = new System.Drawing.Point(0, 292);
			this.labelTotalWords.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.labelTotalWords.Name = StringResources.Get(-1776062202);
			this.labelTotalWords.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.labelTotalWords.Size = new System.Drawing.Size(118, 44);
			this.labelTotalWords.TabIndex = 69;
			this.labelTotalWords.Text = StringResources.Get(-1776061968);
			this.labelTotalWords.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelDescription
			// 
			this.labelDescription.AutoSize = true;
			this.labelDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelDescription.Location = new System.Drawing.Point(0, 22);
			this.labelDescription.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.labelDescription.Name = StringResources.Get(-1776061971);
			this.labelDescription.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.labelDescription.Size = new System.Drawing.Size(118, 22);
			this.labelDescription.TabIndex = 48;
			this.labelDescription.Text = StringResources.Get(-1775971004);
			this.labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// vatBox3
			// 
			this.tableLayoutHeader.SetColumnSpan(this.vatBox3, 3);
			this.vatBox3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.vatBox3.EditValue = null;
			this.vatBox3.Location = new System.Drawing.Point(374, 154);
			this.vatBox3.Margin = new System.Windows.Forms.Padding(0);
			this.vatBox3.Name = StringResources.Get(-1776061987);
			this.vatBox3.SetNullValueType(NullableDateEdit.NullValueType.Min);
			this.vatBox3.NullValue = string.Empty;
			this.vatBox3.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.vatBox3.Properties.Appearance.Font = new System.Drawing.Font(StringResources.Get(-1775816343), 9F);
			this.vatBox3.Properties.Appearance.Options.UseFont = true;
			this.vatBox3.Properties.AutoHeight = false;
			this.vatBox3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.vatBox3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.vatBox3.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.vatBox3.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
			this.vatBox3.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
			this.vatBox3.Properties.MaxValue = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			this.vatBox3.Properties.MinValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.vatBox3.Properties.NullDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.vatBox3.IsRequired = false;
			this.vatBox3.Size = new System.Drawing.Size(115, 22);
			this.vatBox3.TabIndex = 172;
			this.vatBox3.LinkedValue = null;
			// 
			// vatBox4
			// 
			this.vatBox4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.vatBox4.EditValue = null;
			this.vatBox4.Location = new System.Drawing.Point(120, 198);
			this.vatBox4.Margin = new System.Windows.Forms.Padding(0);
			this.vatBox4.Name = StringResources.Get(-1776062028);
			this.vatBox4.SetNullValueType(NullableDateEdit.NullValueType.Min);
			this.vatBox4.NullValue = string.Empty;
			this.vatBox4.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.vatBox4.Properties.Appearance.Font = new System.Drawing.Font(StringResources.Get(-1775816343), 9F);
			this.vatBox4.Properties.Appearance.Options.UseFont = true;
			this.vatBox4.Properties.AutoHeight = false;
			this.vatBox4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.vatBox4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.vatBox4.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.vatBox4.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
			this.vatBox4.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
			this.vatBox4.Properties.MaxValue = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			this.vatBox4.Properties.MinValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.vatBox4.Properties.NullDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.vatBox4.IsRequired = false;
			this.vatBox4.Size = new System.Drawing.Size(230, 22);
			this.vatBox4.TabIndex = 173;
			this.vatBox4.LinkedValue = null;
			// 
			// vatBox2
			// 
			this.tableLayoutHeader.SetColumnSpan(this.vatBox2, 3);
			this.vatBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.vatBox2.EditValue = null;
			this.vatBox2.Location = new System.Drawing.Point(374, 110);
			this.vatBox2.Margin = new System.Windows.Forms.Padding(0);
			this.vatBox2.Name = StringResources.Get(-1776062040);
			this.vatBox2.SetNullValueType(NullableDateEdit.NullValueType.Min);
			this.vatBox2.NullValue = string.Empty;
			this.vatBox2.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.vatBox2.Properties.Appearance.Font = new System.Drawing.Font(StringResources.Get(-1775816343), 9F);
			this.vatBox2.Properties.Appearance.Options.UseFont = true;
			this.vatBox2.Properties.AutoHeight = false;
			this.vatBox2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.vatBox2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.vatBox2.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.vatBox2.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
			this.vatBox2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
			this.vatBox2.Properties.MaxValue = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			this.vatBox2.Properties.MinValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.vatBox2.Properties.NullDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.vatBox2.IsRequired = false;
			this.vatBox2.Size = new System.Drawing.Size(115, 22);
			this.vatBox2.TabIndex = 171;
			this.vatBox2.LinkedValue = null;
			// 
			// vatBox7
			// 
			this.vatBox7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.vatBox7.EditValue = null;
			this.vatBox7.Location = new System.Drawing.Point(351, 154);
			this.vatBox7.Margin = new System.Windows.Forms.Padding(1, 0, 5, 0);
			this.vatBox7.Name = StringResources.Get(-1776062080);
			this.vatBox7.SetNullValueType(NullableDateEdit.NullValueType.Min);
			this.vatBox7.NullValue = string.Empty;
			this.vatBox7.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.vatBox7.Properties.Appearance.Font = new System.Drawing.Font(StringResources.Get(-1775816343), 9F);
			this.vatBox7.Properties.Appearance.Options.UseFont = true;
			this.vatBox7.Properties.AutoHeight = false;
			this.vatBox7.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.vatBox7.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.vatBox7.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.vatBox7.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
			this.vatBox7.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
			this.vatBox7.Properties.MaxValue = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			this.vatBox7.Properties.MinValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.vatBox7.Properties.NullDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.vatBox7.IsRequired = false;
			this.vatBox7.Size = new System.Drawing.Size(18, 22);
			this.vatBox7.TabIndex = 174;
			this.vatBox7.LinkedValue = null;
			this.vatBox7.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.OnDateCloseUp);
			// 
			// textBoxDocumentNumber
			// 
			this.textBoxDocumentNumber.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxDocumentNumber.Location = new System.Drawing.Point(120, 22);
			this.textBoxDocumentNumber.Margin = new System.Windows.Forms.Padding(0);
			this.textBoxDocumentNumber.MaxLength = 50;
			this.textBoxDocumentNumber.Name = StringResources.Get(-1776062378);
			this.textBoxDocumentNumber.Size = new System.Drawing.Size(230, 23);
			this.textBoxDocumentNumber.TabIndex = 0;
			// 
			// labelDocumentNumber
			// 
			this.labelDocumentNumber.AutoSize = true;
			this.labelDocumentNumber.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelDocumentNumber.Location = new System.Drawing.Point(0, 44);
			this.labelDocumentNumber.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.labelDocumentNumber.Name = StringResources.Get(-1776062375);
			this.labelDocumentNumber.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.labelDocumentNumber.Size = new System.Drawing.Size(118, 22);
			this.labelDocumentNumber.TabIndex = 46;
			this.labelDocumentNumber.Text = StringResources.Get(-1775835428);
			this.labelDocumentNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// partnerPicker
			// 
			this.partnerPicker.AllowEdit(true);
			this.partnerPicker.Dock = System.Windows.Forms.DockStyle.Fill;
			this.partnerPicker.Font = new System.Drawing.Font(StringResources.Get(-1775816343), 9F);
			this.partnerPicker.Location = new System.Drawing.Point(120, 44);
			this.partnerPicker.Margin = new System.Windows.Forms.Padding(0);
			this.partnerPicker.MaximumSize = new System.Drawing.Size(2333, 23);
			this.partnerPicker.MaxLength(10);
			this.partnerPicker.Name = StringResources.Get(-1776062413);
			this.partnerPicker.EditBackColor(System.Drawing.Color.FromArgb(255, 255, 225));
			this.partnerPicker.Size = new System.Drawing.Size(230, 22);
			this.partnerPicker.TabIndex = 3;
			this.partnerPicker.EmptyTooltip(StringResources.Get(-1775821986));
			this.partnerPicker.SelectedTooltip(StringResources.Get(-1775822043));
			this.partnerPicker.ClearTooltip(StringResources.Get(-1776062419));
			this.partnerPicker.AddSelectionRequested(new System.EventHandler(this.OnNumberingSeriesClicked));
			// 
			// labelDeliveryNote
			// 
			this.labelDeliveryNote.AutoSize = true;
			this.labelDeliveryNote.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelDeliveryNote.Location = new System.Drawing.Point(0, 66);
			this.labelDeliveryNote.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.labelDeliveryNote.Name = StringResources.Get(-1776062210);
			this.labelDeliveryNote.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.labelDeliveryNote.Size = new System.Drawing.Size(118, 22);
			this.labelDeliveryNote.TabIndex = 66;
			this.labelDeliveryNote.Text = StringResources.Get(-1775845627);
			this.labelDeliveryNote.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// agendaPicker
			// 
			this.agendaPicker.AllowEdit(false);
			this.agendaPicker.Dock = System.Windows.Forms.DockStyle.Fill;
			this.agendaPicker.Font = new System.Drawing.Font(StringResources.Get(-1775816343), 9F);
			this.agendaPicker.Location = new System.Drawing.Point(120, 66);
			this.agendaPicker.Margin = new System.Windows.Forms.Padding(0);
			this.agendaPicker.MaximumSize = new System.Drawing.Size(2333, 23);
			this.agendaPicker.MaxLength(32767);
			this.agendaPicker.Name = StringResources.Get(-1775971967);
			this.agendaPicker.EditBackColor(System.Drawing.Color.FromArgb(255, 255, 225));
			this.agendaPicker.Size = new System.Drawing.Size(230, 22);
			this.agendaPicker.TabIndex = 4;
			this.agendaPicker.EmptyTooltip(StringResources.Get(-1775972226));
			this.agendaPicker.SelectedTooltip(StringResources.Get(-1775972257));
			this.agendaPicker.ClearTooltip(StringResources.Get(-1775972312));
			this.agendaPicker.AddSelectionRequested(new System.EventHandler(this.OnSelectInquiryClicked));
			this.agendaPicker.AddClearRequested(new System.EventHandler(this.OnOpenInquiryClicked));
			// 
			// vatRateEditor
			// 
			this.vatRateEditor.SetIsFormatted(true);
			this.vatRateEditor.SetDecimalDigits(0);
			this.vatRateEditor.SetDecimalSeparator(StringResources.Get(-1775816275));
			this.vatRateEditor.SetGroupSeparator(StringResources.Get(-1775816299));
			this.vatRateEditor.SetValue(new decimal(new int[] {
            1,
            0,
            0,
            0}));
			this.vatRateEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.vatRateEditor.Font = new System.Drawing.Font(StringResources.Get(-1775816343), 9F);
			this.vatRateEditor.Location = new System.Drawing.Point(423, 22);
			this.vatRateEditor.Margin = new System.Windows.Forms.Padding(0);
			this.vatRateEditor.SetMaxValue(StringResources.Get(-1775816137));
			this.vatRateEditor.SetMinValue(StringResources.Get(-1775814339));
			this.vatRateEditor.Name = StringResources.Get(-1776062225);
			this.vatRateEditor.ApplyValue(new decimal(new int[] {
            1,
            0,
            0,
            0}));
			this.vatRateEditor.Size = new System.Drawing.Size(32, 23);
			this.vatRateEditor.TabIndex = 1;
			this.vatRateEditor.Text = StringResources.Get(-1775814339);
			this.vatRateEditor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// textBoxCustomerNote
			// 
			this.textBoxCustomerNote.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxCustomerNote.Location = new System.Drawing.Point(0, 176);
			this.textBoxCustomerNote.Margin = new System.Windows.Forms.Padding(0);
			this.textBoxCustomerNote.MaxLength = 50;
			this.textBoxCustomerNote.Name = StringResources.Get(-1776062243);
			this.textBoxCustomerNote.Size = new System.Drawing.Size(120, 23);
			this.textBoxCustomerNote.TabIndex = 114;
			// 
			// labelWeb
			// 
			this.labelWeb.AutoSize = true;
			this.tableLayoutHeader.SetColumnSpan(this.labelWeb, 3);
			this.labelWeb.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelWeb.Location = new System.Drawing.Point(374, 132);
			this.labelWeb.Margin = new System.Windows.Forms.Padding(0);
			this.labelWeb.Name = StringResources.Get(-1776062287);
			this.labelWeb.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.labelWeb.Size = new System.Drawing.Size(115, 22);
			this.labelWeb.TabIndex = 64;
			this.labelWeb.Text = StringResources.Get(-1775971208);
			this.labelWeb.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// labelCustomerType
			// 
			this.labelCustomerType.AutoSize = true;
			this.labelCustomerType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelCustomerType.Location = new System.Drawing.Point(0, 198);
			this.labelCustomerType.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.labelCustomerType.Name = StringResources.Get(-1776062296);
			this.labelCustomerType.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.labelCustomerType.Size = new System.Drawing.Size(118, 22);
			this.labelCustomerType.TabIndex = 112;
			this.labelCustomerType.Text = StringResources.Get(-1776062324);
			this.labelCustomerType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelDate
			// 
			this.labelDate.AutoSize = true;
			this.labelDate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelDate.Location = new System.Drawing.Point(0, 88);
			this.labelDate.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.labelDate.Name = StringResources.Get(-1775879405);
			this.labelDate.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.labelDate.Size = new System.Drawing.Size(118, 22);
			this.labelDate.TabIndex = 50;
			this.labelDate.Text = StringResources.Get(-1775803964);
			this.labelDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelIco
			// 
			this.labelIco.AutoSize = true;
			this.tableLayoutHeader.SetColumnSpan(this.labelIco, 3);
			this.labelIco.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelIco.Location = new System.Drawing.Point(374, 88);
			this.labelIco.Margin = new System.Windows.Forms.Padding(0);
			this.labelIco.Name = StringResources.Get(-1776061583);
			this.labelIco.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.labelIco.Size = new System.Drawing.Size(115, 22);
			this.labelIco.TabIndex = 62;
			this.labelIco.Text = StringResources.Get(-1775971054);
			this.labelIco.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// textBoxDescription
			// 
			this.textBoxDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxDescription.Location = new System.Drawing.Point(120, 88);
			this.textBoxDescription.Margin = new System.Windows.Forms.Padding(0);
			this.textBoxDescription.MaxLength = 100;
			this.textBoxDescription.Name = StringResources.Get(-1775879391);
			this.textBoxDescription.Size = new System.Drawing.Size(230, 23);
			this.textBoxDescription.TabIndex = 5;
			// 
			// labelCurrency
			// 
			this.labelCurrency.AutoSize = true;
			this.labelCurrency.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelCurrency.Location = new System.Drawing.Point(0, 110);
			this.labelCurrency.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.labelCurrency.Name = StringResources.Get(-1776061591);
			this.labelCurrency.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.labelCurrency.Size = new System.Drawing.Size(118, 22);
			this.labelCurrency.TabIndex = 52;
			this.labelCurrency.Text = StringResources.Get(-1775970917);
			this.labelCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelDic
			// 
			this.labelDic.AutoSize = true;
			this.tableLayoutHeader.SetColumnSpan(this.labelDic, 3);
			this.labelDic.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelDic.Location = new System.Drawing.Point(374, 44);
			this.labelDic.Margin = new System.Windows.Forms.Padding(0);
			this.labelDic.Name = StringResources.Get(-1776061625);
			this.labelDic.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.labelDic.Size = new System.Drawing.Size(115, 22);
			this.labelDic.TabIndex = 60;
			this.labelDic.Text = StringResources.Get(-1775804149);
			this.labelDic.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// comboBoxCurrency
			// 
			this.comboBoxCurrency.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboBoxCurrency.FormattingEnabled = true;
			this.comboBoxCurrency.Location = new System.Drawing.Point(120, 110);
			this.comboBoxCurrency.Margin = new System.Windows.Forms.Padding(0);
			this.comboBoxCurrency.MaxLength = 30;
			this.comboBoxCurrency.Name = StringResources.Get(-1776061633);
			this.comboBoxCurrency.Size = new System.Drawing.Size(230, 23);
			this.comboBoxCurrency.TabIndex = 7;
			// 
			// labelExchangeRate
			// 
			this.labelExchangeRate.AutoSize = true;
			this.labelExchangeRate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelExchangeRate.Location = new System.Drawing.Point(0, 132);
			this.labelExchangeRate.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.labelExchangeRate.Name = StringResources.Get(-1776061651);
			this.labelExchangeRate.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.labelExchangeRate.Size = new System.Drawing.Size(118, 22);
			this.labelExchangeRate.TabIndex = 56;
			this.labelExchangeRate.Text = StringResources.Get(-1775964870);
			this.labelExchangeRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBoxCustomerType
			// 
			this.comboBoxCustomerType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboBoxCustomerType.FormattingEnabled = true;
			this.comboBoxCustomerType.Location = new System.Drawing.Point(120, 154);
			this.comboBoxCustomerType.Margin = new System.Windows.Forms.Padding(0);
			this.comboBoxCustomerType.MaxLength = 50;
			this.comboBoxCustomerType.Name = StringResources.Get(-1776061670);
			this.comboBoxCustomerType.Size = new System.Drawing.Size(230, 23);
			this.comboBoxCustomerType.TabIndex = 9;
			// 
			// comboBoxPaymentType
			// 
			this.comboBoxPaymentType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboBoxPaymentType.FormattingEnabled = true;
			this.comboBoxPaymentType.Location = new System.Drawing.Point(120, 132);
			this.comboBoxPaymentType.Margin = new System.Windows.Forms.Padding(0);
			this.comboBoxPaymentType.MaxLength = 30;
			this.comboBoxPaymentType.Name = StringResources.Get(-1776061446);
			this.comboBoxPaymentType.Size = new System.Drawing.Size(230, 23);
			this.comboBoxPaymentType.TabIndex = 8;
			// 
			// labelVatNote
			// 
			this.labelVatNote.AutoSize = true;
			this.labelVatNote.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelVatNote.Location = new System.Drawing.Point(0, 154);
			this.labelVatNote.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.labelVatNote.Name = StringResources.Get(-1776061461);
			this.labelVatNote.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.labelVatNote.Size = new System.Drawing.Size(118, 22);
			this.labelVatNote.TabIndex = 107;
			this.labelVatNote.Text = StringResources.Get(-1775970597);
			this.labelVatNote.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxExchangeRate
			// 
			this.textBoxExchangeRate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxExchangeRate.Location = new System.Drawing.Point(120, 176);
			this.textBoxExchangeRate.Margin = new System.Windows.Forms.Padding(0);
			this.textBoxExchangeRate.MaxLength = 50;
			this.textBoxExchangeRate.Name = StringResources.Get(-1776061493);
			this.textBoxExchangeRate.Size = new System.Drawing.Size(230, 23);
			this.textBoxExchangeRate.TabIndex = 11;
			// 
			// actionsButton
			// 
			this.actionsButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.actionsButton.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.Get(-1776061531))));
			this.actionsButton.Location = new System.Drawing.Point(455, 22);
			this.actionsButton.Margin = new System.Windows.Forms.Padding(0);
			this.actionsButton.Name = StringResources.Get(-1776061562);
			this.actionsButton.Size = new System.Drawing.Size(34, 22);
			this.actionsButton.TabIndex = 2;
			this.actionsButton.UseVisualStyleBackColor = true;
			this.actionsButton.Click += new System.EventHandler(this.OnActionsButtonClicked);
			// 
			// vatBox1
			// 
			this.tableLayoutHeader.SetColumnSpan(this.vatBox1, 3);
			this.vatBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.vatBox1.EditValue = null;
			this.vatBox1.Location = new System.Drawing.Point(374, 66);
			this.vatBox1.Margin = new System.Windows.Forms.Padding(0);
			this.vatBox1.Name = StringResources.Get(-1776061839);
			this.vatBox1.SetNullValueType(NullableDateEdit.NullValueType.Min);
			this.vatBox1.NullValue = string.Empty;
			this.vatBox1.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.vatBox1.Properties.Appearance.Font = new System.Drawing.Font(StringResources.Get(-1775816343), 9F);
			this.vatBox1.Properties.Appearance.Options.UseFont = true;
			this.vatBox1.Properties.AutoHeight = false;
			this.vatBox1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.vatBox1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.vatBox1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.vatBox1.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
			this.vatBox1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
			this.vatBox1.Properties.MaxValue = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			this.vatBox1.Properties.MinValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.vatBox1.Properties.NullDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.vatBox1.IsRequired = false;
			this.vatBox1.Size = new System.Drawing.Size(115, 22);
			this.vatBox1.TabIndex = 170;
			this.vatBox1.LinkedValue = null;
			// 
			// contactGrid
			// 
			this.contactGrid.SetText(StringResources.Get(-1776061847));
			this.tableLayoutHeader.SetColumnSpan(this.contactGrid, 9);
			this.contactGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.contactGrid.Location = new System.Drawing.Point(0, 0);
			this.contactGrid.Margin = new System.Windows.Forms.Padding(0);
			this.contactGrid.Name = StringResources.Get(-1775879170);
			this.contactGrid.Size = new System.Drawing.Size(489, 22);
			this.contactGrid.TabIndex = 22;
			this.contactGrid.TabStop = false;
			// 
			// labelPrintNote
			// 
			this.labelPrintNote.AutoSize = true;
			this.labelPrintNote.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelPrintNote.Location = new System.Drawing.Point(0, 220);
			this.labelPrintNote.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.labelPrintNote.Name = StringResources.Get(-1775822281);
			this.labelPrintNote.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.labelPrintNote.Size = new System.Drawing.Size(118, 22);
			this.labelPrintNote.TabIndex = 71;
			this.labelPrintNote.Text = StringResources.Get(-1775893478);
			this.labelPrintNote.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// priceLevelPicker
			// 
			this.priceLevelPicker.AllowEdit(false);
			this.priceLevelPicker.Dock = System.Windows.Forms.DockStyle.Fill;
			this.priceLevelPicker.Font = new System.Drawing.Font(StringResources.Get(-1775816343), 9F);
			this.priceLevelPicker.Location = new System.Drawing.Point(120, 220);
			this.priceLevelPicker.Margin = new System.Windows.Forms.Padding(0);
			this.priceLevelPicker.MaximumSize = new System.Drawing.Size(2333, 23);
			this.priceLevelPicker.MaxLength(32767);
			this.priceLevelPicker.Name = StringResources.Get(-1775822306);
			this.priceLevelPicker.EditBackColor(System.Drawing.Color.FromArgb(255, 255, 225));
			this.priceLevelPicker.Size = new System.Drawing.Size(230, 22);
			this.priceLevelPicker.TabIndex = 17;
			this.priceLevelPicker.EmptyTooltip(StringResources.Get(-1775822326));
			this.priceLevelPicker.SelectedTooltip(StringResources.Get(-1775822115));
			this.priceLevelPicker.ClearTooltip(StringResources.Get(-1775822168));
			this.priceLevelPicker.AddSelectionRequested(new System.EventHandler(this.OnSelectPriceLevelClicked));
			this.priceLevelPicker.AddClearRequested(new System.EventHandler(this.OnOpenPriceLevelClicked));
			this.priceLevelPicker.AddValueCleared(new System.EventHandler(this.OnPriceLevelValueChanged));
			// 
			// checkBoxPrintDetails
			// 
			this.checkBoxPrintDetails.AutoSize = true;
			this.tableLayoutHeader.SetColumnSpan(this.checkBoxPrintDetails, 4);
			this.checkBoxPrintDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			this.checkBoxPrintDetails.Location = new System.Drawing.Point(354, 220);
			this.checkBoxPrintDetails.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
			this.checkBoxPrintDetails.Name = StringResources.Get(-1776061904);
			this.checkBoxPrintDetails.Size = new System.Drawing.Size(135, 22);
			this.checkBoxPrintDetails.TabIndex = 16;
			this.checkBoxPrintDetails.Text = StringResources.Get(-1776061932);
			this.checkBoxPrintDetails.UseVisualStyleBackColor = true;
			this.checkBoxPrintDetails.CheckedChanged += new System.EventHandler(this.OnUseCompanyPriceLevelChanged);
			// 
			// paymentTypeSelector
			// 
			this.tableLayoutHeader.SetColumnSpan(this.paymentTypeSelector, 5);
			this.paymentTypeSelector.Dock = System.Windows.Forms.DockStyle.Fill;
			this.paymentTypeSelector.Font = new System.Drawing.Font(StringResources.Get(-1775816343), 9F);
			this.paymentTypeSelector.Location = new System.Drawing.Point(120, 268);
			this.paymentTypeSelector.Margin = new System.Windows.Forms.Padding(0);
			this.paymentTypeSelector.Name = StringResources.Get(-1775971932);
			this.paymentTypeSelector.Size = new System.Drawing.Size(369, 24);
			this.paymentTypeSelector.TabIndex = 14;
			this.paymentTypeSelector.AddSelectionChanged(new System.EventHandler(this.OnTabRefresh));
			// 
			// labelVatRate
			// 
			this.labelVatRate.AutoSize = true;
			this.tableLayoutHeader.SetColumnSpan(this.labelVatRate, 2);
			this.labelVatRate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelVatRate.Location = new System.Drawing.Point(350, 22);
			this.labelVatRate.Margin = new System.Windows.Forms.Padding(0);
			this.labelVatRate.Name = StringResources.Get(-1776061697);
			this.labelVatRate.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.labelVatRate.Size = new System.Drawing.Size(73, 22);
			this.labelVatRate.TabIndex = 103;
			this.labelVatRate.Text = StringResources.Get(-1775971023);
			this.labelVatRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// flowLayoutStatus
			// 
			this.tableLayoutHeader.SetColumnSpan(this.flowLayoutStatus, 6);
			this.flowLayoutStatus.Controls.Add(this.checkBoxOrderConfirmed);
			this.flowLayoutStatus.Controls.Add(this.linkLabelCustomer);
			this.flowLayoutStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutStatus.Location = new System.Drawing.Point(0, 242);
			this.flowLayoutStatus.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutStatus.Name = StringResources.Get(-1775848608);
			this.flowLayoutStatus.Size = new System.Drawing.Size(489, 26);
			this.flowLayoutStatus.TabIndex = 177;
			// 
			// checkBoxOrderConfirmed
			// 
			this.checkBoxOrderConfirmed.AutoSize = true;
			this.checkBoxOrderConfirmed.Dock = System.Windows.Forms.DockStyle.Fill;
			this.checkBoxOrderConfirmed.ForeColor = System.Drawing.Color.Blue;
			this.checkBoxOrderConfirmed.Location = new System.Drawing.Point(6, 3);
			this.checkBoxOrderConfirmed.Margin = new System.Windows.Forms.Padding(6, 3, 0, 0);
			this.checkBoxOrderConfirmed.Name = StringResources.Get(-1776061715);
			this.checkBoxOrderConfirmed.Size = new System.Drawing.Size(260, 19);
			this.checkBoxOrderConfirmed.TabIndex = 139;
			this.checkBoxOrderConfirmed.Text = StringResources.Get(-1776061757);
			this.checkBoxOrderConfirmed.UseVisualStyleBackColor = true;
			this.checkBoxOrderConfirmed.CheckedChanged += new System.EventHandler(this.OnFlagChanged);
			// 
			// linkLabelCustomer
			// 
			this.linkLabelCustomer.AutoSize = true;
			this.linkLabelCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.linkLabelCustomer.Location = new System.Drawing.Point(266, 3);
			this.linkLabelCustomer.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.linkLabelCustomer.Name = StringResources.Get(-1776061086);
			this.linkLabelCustomer.Size = new System.Drawing.Size(57, 19);
			this.linkLabelCustomer.TabIndex = 140;
			this.linkLabelCustomer.TabStop = true;
			this.linkLabelCustomer.Text = StringResources.Get(-1776061106);
			this.linkLabelCustomer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
			// 
			// TabPageDelivery
			// 
			this.TabPageDelivery.BackColor = System.Drawing.SystemColors.Control;
			this.TabPageDelivery.Controls.Add(this.vatSummaryControlA);
			this.TabPageDelivery.Location = new System.Drawing.Point(4, 24);
			this.TabPageDelivery.Name = StringResources.Get(-1776061122);
			this.TabPageDelivery.Padding = new System.Windows.Forms.Padding(3);
			this.TabPageDelivery.Size = new System.Drawing.Size(1163, 728);
			this.TabPageDelivery.TabIndex = 1;
			this.TabPageDelivery.Text = StringResources.Get(-1776061137);
			// 
			// vatSummaryControlA
			// 
			this.vatSummaryControlA.SetSource(null);
			this.vatSummaryControlA.Dock = System.Windows.Forms.DockStyle.Fill;
			this.vatSummaryControlA.SetLocked(false);
			this.vatSummaryControlA.Location = new System.Drawing.Point(3, 3);
			this.vatSummaryControlA.Name = StringResources.Get(-1776060944);
			this.vatSummaryControlA.Size = new System.Drawing.Size(1157, 722);
			this.vatSummaryControlA.TabIndex = 0;
			// 
			// TabPageTotals
			// 
			this.TabPageTotals.BackColor = System.Drawing.SystemColors.Control;
			this.TabPageTotals.Controls.Add(this.vatSummaryControlB);
			this.TabPageTotals.Location = new System.Drawing.Point(4, 24);
			this.TabPageTotals.Name = StringResources.Get(-1776060946);
			this.TabPageTotals.Padding = new System.Windows.Forms.Padding(3);
			this.TabPageTotals.Size = new System.Drawing.Size(1163, 728);
			this.TabPageTotals.TabIndex = 2;
			this.TabPageTotals.Text = StringResources.Get(-1776060975);
			// 
			// vatSummaryControlB
			// 
			this.vatSummaryControlB.SetSource(null);
			this.vatSummaryControlB.Dock = System.Windows.Forms.DockStyle.Fill;
			this.vatSummaryControlB.SetLocked(false);
			this.vatSummaryControlB.Location = new System.Drawing.Point(3, 3);
			this.vatSummaryControlB.Name = StringResources.Get(-1776061016);
			this.vatSummaryControlB.Size = new System.Drawing.Size(1157, 722);
			this.vatSummaryControlB.TabIndex = 1;
			// 
			// TabPageNotes
			// 
			this.TabPageNotes.BackColor = System.Drawing.SystemColors.Control;
			this.TabPageNotes.Controls.Add(this.customerPicker);
			this.TabPageNotes.Location = new System.Drawing.Point(4, 24);
			this.TabPageNotes.Name = StringResources.Get(-1776061032);
			this.TabPageNotes.Padding = new System.Windows.Forms.Padding(3);
			this.TabPageNotes.Size = new System.Drawing.Size(1163, 728);
			this.TabPageNotes.TabIndex = 3;
			this.TabPageNotes.Text = StringResources.Get(-1776061047);
			// 
			// customerPicker
			// 
			this.customerPicker.SetApplication(null);
			this.customerPicker.SetTextShown(false);
			this.customerPicker.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customerPicker.SetClearHidden(false);
			this.customerPicker.SetToolbarHidden(true);
			this.customerPicker.SetAppendHidden(false);
			this.customerPicker.SetLoadHidden(false);
			this.customerPicker.Location = new System.Drawing.Point(3, 3);
			this.customerPicker.Name = StringResources.Get(-1776061344);
			this.customerPicker.Size = new System.Drawing.Size(1157, 722);
			this.customerPicker.TabIndex = 0;
			// 
			// TabPageCustomer
			// 
			this.TabPageCustomer.Controls.Add(this.secondaryCustomerPicker);
			this.TabPageCustomer.Location = new System.Drawing.Point(4, 24);
			this.TabPageCustomer.Name = StringResources.Get(-1776061346);
			this.TabPageCustomer.Padding = new System.Windows.Forms.Padding(3);
			this.TabPageCustomer.Size = new System.Drawing.Size(1163, 728);
			this.TabPageCustomer.TabIndex = 5;
			this.TabPageCustomer.Text = StringResources.Get(-1775824890);
			this.TabPageCustomer.UseVisualStyleBackColor = true;
			// 
			// secondaryCustomerPicker
			// 
			this.secondaryCustomerPicker.SetApplication(null);
			this.secondaryCustomerPicker.SetTextShown(false);
			this.secondaryCustomerPicker.Dock = System.Windows.Forms.DockStyle.Fill;
			this.secondaryCustomerPicker.SetClearHidden(false);
			this.secondaryCustomerPicker.SetToolbarHidden(false);
			this.secondaryCustomerPicker.SetAppendHidden(true);
			this.secondaryCustomerPicker.SetLoadHidden(true);
			this.secondaryCustomerPicker.Location = new System.Drawing.Point(3, 3);
			this.secondaryCustomerPicker.Name = StringResources.Get(-1775824655);
			this.secondaryCustomerPicker.Size = new System.Drawing.Size(1157, 722);
			this.secondaryCustomerPicker.TabIndex = 1;
			// 
			// TabPageFooter
			// 
			this.TabPageFooter.BackColor = System.Drawing.SystemColors.Control;
			this.TabPageFooter.Controls.Add(this.tableLayoutSignature);
			this.TabPageFooter.Controls.Add(this.panelSignature);
			this.TabPageFooter.ImageIndex = 0;
			this.TabPageFooter.Location = new System.Drawing.Point(4, 24);
			this.TabPageFooter.Name = StringResources.Get(-1776061361);
			this.TabPageFooter.Padding = new System.Windows.Forms.Padding(3);
			this.TabPageFooter.Size = new System.Drawing.Size(1163, 728);
			this.TabPageFooter.TabIndex = 4;
			this.TabPageFooter.Text = StringResources.Get(-1776061378);
			// 
			// tableLayoutSignature
			// 
			this.tableLayoutSignature.ColumnCount = 8;
			this.tableLayoutSignature.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
			this.tableLayoutSignature.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 142F));
			this.tableLayoutSignature.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.tableLayoutSignature.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutSignature.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 122F));
			this.tableLayoutSignature.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
			this.tableLayoutSignature.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
			this.tableLayoutSignature.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutSignature.Controls.Add(this.vatBox6, 4, 12);
			this.tableLayoutSignature.Controls.Add(this.flowLayoutButtons, 1, 7);
			this.tableLayoutSignature.Controls.Add(this.labelFooterTax, 3, 12);
			this.tableLayoutSignature.Controls.Add(this.labelFooterRounding, 2, 12);
			this.tableLayoutSignature.Controls.Add(this.footerTotalEditor, 1, 12);
			this.tableLayoutSignature.Controls.Add(this.footerGrid, 0, 0);
			this.tableLayoutSignature.Controls.Add(this.textBoxSummaryNote, 6, 5);
			this.tableLayoutSignature.Controls.Add(this.vatBox5, 4, 5);
			this.tableLayoutSignature.Controls.Add(this.labelFooterTotal, 0, 12);
			this.tableLayoutSignature.Controls.Add(this.labelFooterCaption, 0, 2);
			this.tableLayoutSignature.Controls.Add(this.textBoxFooterCaption, 1, 2);
			this.tableLayoutSignature.Controls.Add(this.labelFooterBase, 2, 11);
			this.tableLayoutSignature.Controls.Add(this.labelSummaryNote, 6, 4);
			this.tableLayoutSignature.Controls.Add(this.footerSumEditor, 1, 11);
			this.tableLayoutSignature.Controls.Add(this.labelFooterSum, 0, 11);
			this.tableLayoutSignature.Controls.Add(this.checkBoxFooterVisible, 2, 2);
			this.tableLayoutSignature.Controls.Add(this.footerRateEditor, 1, 5);
			this.tableLayoutSignature.Controls.Add(this.footerTaxGrid, 0, 9);
			this.tableLayoutSignature.Controls.Add(this.textBoxCustomerLink, 6, 3);
			this.tableLayoutSignature.Controls.Add(this.labelCustomerLink, 6, 2);
			this.tableLayoutSignature.Controls.Add(this.labelFooterText, 0, 3);
			this.tableLayoutSignature.Controls.Add(this.footerEditor, 1, 3);
			this.tableLayoutSignature.Controls.Add(this.labelStampNote, 2, 4);
			this.tableLayoutSignature.Controls.Add(this.labelSignatureName, 0, 4);
			this.tableLayoutSignature.Controls.Add(this.labelFooterCurrency, 3, 5);
			this.tableLayoutSignature.Controls.Add(this.signatureEditor, 1, 4);
			this.tableLayoutSignature.Controls.Add(this.labelFooterSubject, 0, 5);
			this.tableLayoutSignature.Controls.Add(this.labelFooterDate, 2, 5);
			this.tableLayoutSignature.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutSignature.Location = new System.Drawing.Point(3, 33);
			this.tableLayoutSignature.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutSignature.Name = StringResources.Get(-1776061417);
			this.tableLayoutSignature.Padding = new System.Windows.Forms.Padding(12, 6, 12, 12);
			this.tableLayoutSignature.RowCount = 14;
			this.tableLayoutSignature.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
			this.tableLayoutSignature.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
			this.tableLayoutSignature.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tableLayoutSignature.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tableLayoutSignature.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tableLayoutSignature.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tableLayoutSignature.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
			this.tableLayoutSignature.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tableLayoutSignature.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
			this.tableLayoutSignature.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
			this.tableLayoutSignature.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
			this.tableLayoutSignature.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tableLayoutSignature.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tableLayoutSignature.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutSignature.Size = new System.Drawing.Size(1157, 692);
			this.tableLayoutSignature.TabIndex = 2;
			// 
			// vatBox6
			// 
			this.vatBox6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.vatBox6.EditValue = null;
			this.vatBox6.Location = new System.Drawing.Point(519, 208);
			this.vatBox6.Margin = new System.Windows.Forms.Padding(0);
			this.vatBox6.Name = StringResources.Get(-1776061426);
			this.vatBox6.SetNullValueType(NullableDateEdit.NullValueType.Min);
			this.vatBox6.NullValue = string.Empty;
			this.vatBox6.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.vatBox6.Properties.Appearance.Font = new System.Drawing.Font(StringResources.Get(-1775816343), 9F);
			this.vatBox6.Properties.Appearance.Options.UseFont = true;
			this.vatBox6.Properties.AutoHeight = false;
			this.vatBox6.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.vatBox6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.vatBox6.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.vatBox6.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
			this.vatBox6.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
			this.vatBox6.Properties.MaxValue = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			this.vatBox6.Properties.MinValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.vatBox6.Properties.NullDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.vatBox6.IsRequired = false;
			this.vatBox6.Size = new System.Drawing.Size(122, 24);
			this.vatBox6.TabIndex = 172;
			this.vatBox6.LinkedValue = null;
			// 
			// flowLayoutButtons
			// 
			this.tableLayoutSignature.SetColumnSpan(this.flowLayoutButtons, 6);
			this.flowLayoutButtons.Controls.Add(this.checkBoxFooterPaid);
			this.flowLayoutButtons.Controls.Add(this.footerAmountEditor);
			this.flowLayoutButtons.Controls.Add(this.labelFooterAmount);
			this.flowLayoutButtons.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutButtons.Location = new System.Drawing.Point(137, 128);
			this.flowLayoutButtons.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutButtons.Name = StringResources.Get(-1775869394);
			this.flowLayoutButtons.Size = new System.Drawing.Size(810, 24);
			this.flowLayoutButtons.TabIndex = 3;
			// 
			// checkBoxFooterPaid
			// 
			this.checkBoxFooterPaid.AutoSize = true;
			this.checkBoxFooterPaid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.checkBoxFooterPaid.Location = new System.Drawing.Point(0, 0);
			this.checkBoxFooterPaid.Margin = new System.Windows.Forms.Padding(0);
			this.checkBoxFooterPaid.Name = StringResources.Get(-1776061211);
			this.checkBoxFooterPaid.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.checkBoxFooterPaid.Size = new System.Drawing.Size(282, 21);
			this.checkBoxFooterPaid.TabIndex = 119;
			this.checkBoxFooterPaid.Text = StringResources.Get(-1776061242);
			this.checkBoxFooterPaid.UseVisualStyleBackColor = true;
			this.checkBoxFooterPaid.CheckedChanged += new System.EventHandler(this.OnShowVatChanged);
			// 
			// footerAmountEditor
			// 
			this.footerAmountEditor.SetIsFormatted(true);
			this.footerAmountEditor.SetDecimalDigits(0);
			this.footerAmountEditor.SetDecimalSeparator(StringResources.Get(-1775816275));
			this.footerAmountEditor.SetGroupSeparator(StringResources.Get(-1775816299));
			this.footerAmountEditor.SetValue(new decimal(new int[] {
            100,
            0,
            0,
            0}));
			this.footerAmountEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.footerAmountEditor.Location = new System.Drawing.Point(282, 0);
			this.footerAmountEditor.Margin = new System.Windows.Forms.Padding(0);
			this.footerAmountEditor.SetMaxValue(StringResources.Get(-1775857524));
			this.footerAmountEditor.SetMinValue(StringResources.Get(-1775816315));
			this.footerAmountEditor.Name = StringResources.Get(-1776060569);
			this.footerAmountEditor.ApplyValue(new decimal(new int[] {
            100,
            0,
            0,
            0}));
			this.footerAmountEditor.Size = new System.Drawing.Size(38, 23);
			this.footerAmountEditor.TabIndex = 120;
			this.footerAmountEditor.Text = StringResources.Get(-1775857524);
			this.footerAmountEditor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.footerAmountEditor.TextChanged += new System.EventHandler(this.OnVatAmountChanged);
			// 
			// labelFooterAmount
			// 
			this.labelFooterAmount.AutoSize = true;
			this.labelFooterAmount.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelFooterAmount.Location = new System.Drawing.Point(320, 0);
			this.labelFooterAmount.Margin = new System.Windows.Forms.Padding(0);
			this.labelFooterAmount.Name = StringResources.Get(-1776060577);
			this.labelFooterAmount.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.labelFooterAmount.Size = new System.Drawing.Size(142, 21);
			this.labelFooterAmount.TabIndex = 121;
			this.labelFooterAmount.Text = StringResources.Get(-1776060617);
			// 
			// labelFooterTax
			// 
			this.labelFooterTax.AutoSize = true;
			this.labelFooterTax.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelFooterTax.Location = new System.Drawing.Point(419, 208);
			this.labelFooterTax.Margin = new System.Windows.Forms.Padding(0);
			this.labelFooterTax.Name = StringResources.Get(-1776060650);
			this.labelFooterTax.Padding = new System.Windows.Forms.Padding(0, 3, 2, 0);
			this.labelFooterTax.Size = new System.Drawing.Size(100, 24);
			this.labelFooterTax.TabIndex = 129;
			this.labelFooterTax.Text = StringResources.Get(-1776060659);
			this.labelFooterTax.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelFooterRounding
			// 
			this.labelFooterRounding.AutoSize = true;
			this.labelFooterRounding.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelFooterRounding.Location = new System.Drawing.Point(279, 208);
			this.labelFooterRounding.Margin = new System.Windows.Forms.Padding(0);
			this.labelFooterRounding.Name = StringResources.Get(-1776060424);
			this.labelFooterRounding.Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
			this.labelFooterRounding.Size = new System.Drawing.Size(140, 24);
			this.labelFooterRounding.TabIndex = 132;
			this.labelFooterRounding.Text = StringResources.Get(-1775815831);
			// 
			// footerTotalEditor
			// 
			this.footerTotalEditor.SetIsFormatted(true);
			this.footerTotalEditor.SetDecimalDigits(4);
			this.footerTotalEditor.SetDecimalSeparator(StringResources.Get(-1775816275));
			this.footerTotalEditor.SetGroupSeparator(StringResources.Get(-1775816299));
			this.footerTotalEditor.SetValue(new decimal(new int[] {
            0,
            0,
            0,
            262144}));
			this.footerTotalEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.footerTotalEditor.Location = new System.Drawing.Point(137, 208);
			this.footerTotalEditor.Margin = new System.Windows.Forms.Padding(0);
			this.footerTotalEditor.SetMaxValue(StringResources.Get(-1775816137));
			this.footerTotalEditor.SetMinValue(StringResources.Get(-1775816157));
			this.footerTotalEditor.Name = StringResources.Get(-1776060473);
			this.footerTotalEditor.ApplyValue(new decimal(new int[] {
            0,
            0,
            0,
            262144}));
			this.footerTotalEditor.ReadOnly = true;
			this.footerTotalEditor.Size = new System.Drawing.Size(142, 23);
			this.footerTotalEditor.TabIndex = 130;
			this.footerTotalEditor.TabStop = false;
			this.footerTotalEditor.Text = StringResources.Get(-1775879897);
			this.footerTotalEditor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// footerGrid
			// 
			this.footerGrid.SetText(StringResources.Get(-1776060485));
			this.tableLayoutSignature.SetColumnSpan(this.footerGrid, 8);
			this.footerGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.footerGrid.Location = new System.Drawing.Point(12, 6);
			this.footerGrid.Margin = new System.Windows.Forms.Padding(0);
			this.footerGrid.Name = StringResources.Get(-1775887146);
			this.footerGrid.Size = new System.Drawing.Size(1133, 18);
			this.footerGrid.TabIndex = 114;
			this.footerGrid.TabStop = false;
			// 
			// textBoxSummaryNote
			// 
			this.textBoxSummaryNote.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxSummaryNote.Location = new System.Drawing.Point(647, 98);
			this.textBoxSummaryNote.Margin = new System.Windows.Forms.Padding(0);
			this.textBoxSummaryNote.MaxLength = 255;
			this.textBoxSummaryNote.Name = StringResources.Get(-1776060538);
			this.textBoxSummaryNote.Size = new System.Drawing.Size(300, 23);
			this.textBoxSummaryNote.TabIndex = 141;
			// 
			// vatBox5
			// 
			this.vatBox5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.vatBox5.EditValue = null;
			this.vatBox5.Location = new System.Drawing.Point(519, 98);
			this.vatBox5.Margin = new System.Windows.Forms.Padding(0);
			this.vatBox5.Name = StringResources.Get(-1776060816);
			this.vatBox5.SetNullValueType(NullableDateEdit.NullValueType.Min);
			this.vatBox5.NullValue = string.Empty;
			this.vatBox5.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.vatBox5.Properties.Appearance.Font = new System.Drawing.Font(StringResources.Get(-1775816343), 9F);
			this.vatBox5.Properties.Appearance.Options.UseFont = true;
			this.vatBox5.Properties.AutoHeight = false;
			this.vatBox5.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.vatBox5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.vatBox5.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.vatBox5.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
			this.vatBox5.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
			this.vatBox5.Properties.MaxValue = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			this.vatBox5.Properties.MinValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.vatBox5.Properties.NullDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.vatBox5.IsRequired = false;
			this.vatBox5.Size = new System.Drawing.Size(122, 24);
			this.vatBox5.TabIndex = 171;
			this.vatBox5.LinkedValue = null;
			// 
			// labelFooterTotal
			// 
			this.labelFooterTotal.AutoSize = true;
			this.labelFooterTotal.BackColor = System.Drawing.Color.ForestGreen;
			this.labelFooterTotal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelFooterTotal.ForeColor = System.Drawing.Color.White;
			this.labelFooterTotal.Location = new System.Drawing.Point(12, 208);
			this.labelFooterTotal.Margin = new System.Windows.Forms.Padding(0);
			this.labelFooterTotal.Name = StringResources.Get(-1776060845);
			this.labelFooterTotal.Padding = new System.Windows.Forms.Padding(0, 3, 2, 0);
			this.labelFooterTotal.Size = new System.Drawing.Size(125, 24);
			this.labelFooterTotal.TabIndex = 131;
			this.labelFooterTotal.Text = StringResources.Get(-1776060873);
			this.labelFooterTotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelFooterCaption
			// 
			this.labelFooterCaption.AutoSize = true;
			this.labelFooterCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelFooterCaption.Location = new System.Drawing.Point(12, 26);
			this.labelFooterCaption.Margin = new System.Windows.Forms.Padding(0);
			this.labelFooterCaption.Name = StringResources.Get(-1776060893);
			this.labelFooterCaption.Padding = new System.Windows.Forms.Padding(0, 3, 2, 0);
			this.labelFooterCaption.Size = new System.Drawing.Size(125, 24);
			this.labelFooterCaption.TabIndex = 110;
			this.labelFooterCaption.Text = StringResources.Get(-1775973555);
			this.labelFooterCaption.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textBoxFooterCaption
			// 
			this.textBoxFooterCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxFooterCaption.Location = new System.Drawing.Point(137, 26);
			this.textBoxFooterCaption.Margin = new System.Windows.Forms.Padding(0);
			this.textBoxFooterCaption.MaxLength = 20;
			this.textBoxFooterCaption.Name = StringResources.Get(-1776060903);
			this.textBoxFooterCaption.Size = new System.Drawing.Size(142, 23);
			this.textBoxFooterCaption.TabIndex = 109;
			// 
			// labelFooterBase
			// 
			this.labelFooterBase.AutoSize = true;
			this.labelFooterBase.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelFooterBase.Location = new System.Drawing.Point(279, 184);
			this.labelFooterBase.Margin = new System.Windows.Forms.Padding(0);
			this.labelFooterBase.Name = StringResources.Get(-1776060674);
			this.labelFooterBase.Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
			this.labelFooterBase.Size = new System.Drawing.Size(140, 24);
			this.labelFooterBase.TabIndex = 127;
			this.labelFooterBase.Text = StringResources.Get(-1775815831);
			// 
			// labelSummaryNote
			// 
			this.labelSummaryNote.AutoSize = true;
			this.labelSummaryNote.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelSummaryNote.Location = new System.Drawing.Point(647, 74);
			this.labelSummaryNote.Margin = new System.Windows.Forms.Padding(0);
			this.labelSummaryNote.Name = StringResources.Get(-1776060719);
			this.labelSummaryNote.Size = new System.Drawing.Size(300, 24);
			this.labelSummaryNote.TabIndex = 140;
			this.labelSummaryNote.Text = StringResources.Get(-1776060728);
			this.labelSummaryNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// footerSumEditor
			// 
			this.footerSumEditor.SetIsFormatted(true);
			this.footerSumEditor.SetDecimalDigits(4);
			this.footerSumEditor.SetDecimalSeparator(StringResources.Get(-1775816275));
			this.footerSumEditor.SetGroupSeparator(StringResources.Get(-1775816299));
			this.footerSumEditor.SetValue(new decimal(new int[] {
            0,
            0,
            0,
            262144}));
			this.footerSumEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.footerSumEditor.Location = new System.Drawing.Point(137, 184);
			this.footerSumEditor.Margin = new System.Windows.Forms.Padding(0);
			this.footerSumEditor.SetMaxValue(StringResources.Get(-1775816137));
			this.footerSumEditor.SetMinValue(StringResources.Get(-1775816157));
			this.footerSumEditor.Name = StringResources.Get(-1776060777);
			this.footerSumEditor.ApplyValue(new decimal(new int[] {
            0,
            0,
            0,
            262144}));
			this.footerSumEditor.Size = new System.Drawing.Size(142, 23);
			this.footerSumEditor.TabIndex = 125;
			this.footerSumEditor.TabStop = false;
			this.footerSumEditor.Text = StringResources.Get(-1775879897);
			this.footerSumEditor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.footerSumEditor.TextChanged += new System.EventHandler(this.OnTotalVatChanged);
			// 
			// labelFooterSum
			// 
			this.labelFooterSum.AutoSize = true;
			this.labelFooterSum.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelFooterSum.Location = new System.Drawing.Point(12, 184);
			this.labelFooterSum.Margin = new System.Windows.Forms.Padding(0);
			this.labelFooterSum.Name = StringResources.Get(-1776060785);
			this.labelFooterSum.Padding = new System.Windows.Forms.Padding(0, 3, 2, 0);
			this.labelFooterSum.Size = new System.Drawing.Size(125, 24);
			this.labelFooterSum.TabIndex = 126;
			this.labelFooterSum.Text = StringResources.Get(-1776060057);
			this.labelFooterSum.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// checkBoxFooterVisible
			// 
			this.checkBoxFooterVisible.AutoSize = true;
			this.tableLayoutSignature.SetColumnSpan(this.checkBoxFooterVisible, 3);
			this.checkBoxFooterVisible.Dock = System.Windows.Forms.DockStyle.Fill;
			this.checkBoxFooterVisible.Location = new System.Drawing.Point(279, 26);
			this.checkBoxFooterVisible.Margin = new System.Windows.Forms.Padding(0);
			this.checkBoxFooterVisible.Name = StringResources.Get(-1776060084);
			this.checkBoxFooterVisible.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.checkBoxFooterVisible.Size = new System.Drawing.Size(362, 24);
			this.checkBoxFooterVisible.TabIndex = 111;
			this.checkBoxFooterVisible.Text = StringResources.Get(-1776060124);
			this.checkBoxFooterVisible.UseVisualStyleBackColor = true;
			this.checkBoxFooterVisible.CheckedChanged += new System.EventHandler(this.OnRecalcToggled);
			// 
			// footerRateEditor
			// 
			this.footerRateEditor.SetIsFormatted(true);
			this.footerRateEditor.SetDecimalDigits(4);
			this.footerRateEditor.SetDecimalSeparator(StringResources.Get(-1775816275));
			this.footerRateEditor.SetGroupSeparator(StringResources.Get(-1775816299));
			this.footerRateEditor.SetValue(new decimal(new int[] {
            0,
            0,
            0,
            262144}));
			this.footerRateEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.footerRateEditor.Location = new System.Drawing.Point(137, 98);
			this.footerRateEditor.Margin = new System.Windows.Forms.Padding(0);
			this.footerRateEditor.SetMaxValue(StringResources.Get(-1775816137));
			this.footerRateEditor.SetMinValue(StringResources.Get(-1775816157));
			this.footerRateEditor.Name = StringResources.Get(-1776059969);
			this.footerRateEditor.ApplyValue(new decimal(new int[] {
            0,
            0,
            0,
            262144}));
			this.footerRateEditor.Size = new System.Drawing.Size(142, 23);
			this.footerRateEditor.TabIndex = 116;
			this.footerRateEditor.TabStop = false;
			this.footerRateEditor.Text = StringResources.Get(-1775879897);
			this.footerRateEditor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.footerRateEditor.TextChanged += new System.EventHandler(this.OnBasePriceChanged);
			// 
			// footerTaxGrid
			// 
			this.footerTaxGrid.SetText(StringResources.Get(-1776059991));
			this.tableLayoutSignature.SetColumnSpan(this.footerTaxGrid, 8);
			this.footerTaxGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.footerTaxGrid.Location = new System.Drawing.Point(12, 164);
			this.footerTaxGrid.Margin = new System.Windows.Forms.Padding(0);
			this.footerTaxGrid.Name = StringResources.Get(-1775918353);
			this.footerTaxGrid.Size = new System.Drawing.Size(1133, 18);
			this.footerTaxGrid.TabIndex = 124;
			this.footerTaxGrid.TabStop = false;
			// 
			// textBoxCustomerLink
			// 
			this.textBoxCustomerLink.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxCustomerLink.Location = new System.Drawing.Point(647, 50);
			this.textBoxCustomerLink.Margin = new System.Windows.Forms.Padding(0);
			this.textBoxCustomerLink.MaxLength = 50;
			this.textBoxCustomerLink.Name = StringResources.Get(-1776060032);
			this.textBoxCustomerLink.Size = new System.Drawing.Size(300, 23);
			this.textBoxCustomerLink.TabIndex = 138;
			// 
			// labelCustomerLink
			// 
			this.labelCustomerLink.AutoSize = true;
			this.labelCustomerLink.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelCustomerLink.Location = new System.Drawing.Point(647, 26);
			this.labelCustomerLink.Margin = new System.Windows.Forms.Padding(0);
			this.labelCustomerLink.Name = StringResources.Get(-1776060318);
			this.labelCustomerLink.Size = new System.Drawing.Size(300, 24);
			this.labelCustomerLink.TabIndex = 139;
			this.labelCustomerLink.Text = StringResources.Get(-1776060347);
			this.labelCustomerLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelFooterText
			// 
			this.labelFooterText.AutoSize = true;
			this.labelFooterText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelFooterText.Location = new System.Drawing.Point(12, 50);
			this.labelFooterText.Margin = new System.Windows.Forms.Padding(0);
			this.labelFooterText.Name = StringResources.Get(-1776060377);
			this.labelFooterText.Padding = new System.Windows.Forms.Padding(0, 3, 2, 0);
			this.labelFooterText.Size = new System.Drawing.Size(125, 24);
			this.labelFooterText.TabIndex = 112;
			this.labelFooterText.Text = StringResources.Get(-1776060399);
			this.labelFooterText.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// footerEditor
			// 
			this.footerEditor.AllowEdit(false);
			this.tableLayoutSignature.SetColumnSpan(this.footerEditor, 3);
			this.footerEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.footerEditor.Font = new System.Drawing.Font(StringResources.Get(-1775816343), 9F);
			this.footerEditor.Location = new System.Drawing.Point(137, 50);
			this.footerEditor.Margin = new System.Windows.Forms.Padding(0);
			this.footerEditor.MaximumSize = new System.Drawing.Size(2333, 23);
			this.footerEditor.MaxLength(255);
			this.footerEditor.Name = StringResources.Get(-1776060166);
			this.footerEditor.EditBackColor(System.Drawing.Color.FromArgb(255, 255, 225));
			this.footerEditor.Size = new System.Drawing.Size(382, 23);
			this.footerEditor.TabIndex = 113;
			this.footerEditor.EmptyTooltip(StringResources.Get(-1776060204));
			this.footerEditor.SelectedTooltip(StringResources.Get(-1776060251));
			this.footerEditor.ClearTooltip(StringResources.Get(-1776059550));
			this.footerEditor.AddSelectionRequested(new System.EventHandler(this.OnAgendaChanged));
			this.footerEditor.AddClearRequested(new System.EventHandler(this.OnAgendaTextChanged));
			// 
			// labelStampNote
			// 
			this.labelStampNote.AutoSize = true;
			this.labelStampNote.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelStampNote.Location = new System.Drawing.Point(279, 74);
			this.labelStampNote.Margin = new System.Windows.Forms.Padding(0);
			this.labelStampNote.Name = StringResources.Get(-1776059599);
			this.labelStampNote.Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
			this.labelStampNote.Size = new System.Drawing.Size(140, 24);
			this.labelStampNote.TabIndex = 135;
			this.labelStampNote.Text = StringResources.Get(-1775815831);
			// 
			// labelSignatureName
			// 
			this.labelSignatureName.AutoSize = true;
			this.labelSignatureName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelSignatureName.Location = new System.Drawing.Point(12, 74);
			this.labelSignatureName.Margin = new System.Windows.Forms.Padding(0);
			this.labelSignatureName.Name = StringResources.Get(-1776059642);
			this.labelSignatureName.Padding = new System.Windows.Forms.Padding(0, 3, 2, 0);
			this.labelSignatureName.Size = new System.Drawing.Size(125, 24);
			this.labelSignatureName.TabIndex = 133;
			this.labelSignatureName.Text = StringResources.Get(-1776059420);
			this.labelSignatureName.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelFooterCurrency
			// 
			this.labelFooterCurrency.AutoSize = true;
			this.labelFooterCurrency.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelFooterCurrency.Location = new System.Drawing.Point(419, 98);
			this.labelFooterCurrency.Margin = new System.Windows.Forms.Padding(0);
			this.labelFooterCurrency.Name = StringResources.Get(-1776059429);
			this.labelFooterCurrency.Padding = new System.Windows.Forms.Padding(0, 3, 2, 0);
			this.labelFooterCurrency.Size = new System.Drawing.Size(100, 24);
			this.labelFooterCurrency.TabIndex = 123;
			this.labelFooterCurrency.Text = StringResources.Get(-1776059462);
			this.labelFooterCurrency.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// signatureEditor
			// 
			this.signatureEditor.SetIsFormatted(true);
			this.signatureEditor.SetDecimalDigits(4);
			this.signatureEditor.SetDecimalSeparator(StringResources.Get(-1775816275));
			this.signatureEditor.SetGroupSeparator(StringResources.Get(-1775816299));
			this.signatureEditor.SetValue(new decimal(new int[] {
            0,
            0,
            0,
            262144}));
			this.signatureEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.signatureEditor.Location = new System.Drawing.Point(137, 74);
			this.signatureEditor.Margin = new System.Windows.Forms.Padding(0);
			this.signatureEditor.SetMaxValue(StringResources.Get(-1775816137));
			this.signatureEditor.SetMinValue(StringResources.Get(-1775816157));
			this.signatureEditor.Name = StringResources.Get(-1776059499);
			this.signatureEditor.ApplyValue(new decimal(new int[] {
            0,
            0,
            0,
            262144}));
			this.signatureEditor.ReadOnly = true;
			this.signatureEditor.Size = new System.Drawing.Size(142, 23);
			this.signatureEditor.TabIndex = 134;
			this.signatureEditor.TabStop = false;
			this.signatureEditor.Text = StringResources.Get(-1775879897);
			this.signatureEditor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// labelFooterSubject
			// 
			this.labelFooterSubject.AutoSize = true;
			this.labelFooterSubject.BackColor = System.Drawing.Color.SteelBlue;
			this.labelFooterSubject.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelFooterSubject.ForeColor = System.Drawing.Color.White;
			this.labelFooterSubject.Location = new System.Drawing.Point(12, 98);
			this.labelFooterSubject.Margin = new System.Windows.Forms.Padding(0);
			this.labelFooterSubject.Name = StringResources.Get(-1776059789);
			this.labelFooterSubject.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.labelFooterSubject.Size = new System.Drawing.Size(125, 24);
			this.labelFooterSubject.TabIndex = 117;
			this.labelFooterSubject.Text = StringResources.Get(-1776059795);
			this.labelFooterSubject.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelFooterDate
			// 
			this.labelFooterDate.AutoSize = true;
			this.labelFooterDate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelFooterDate.Location = new System.Drawing.Point(279, 98);
			this.labelFooterDate.Margin = new System.Windows.Forms.Padding(0);
			this.labelFooterDate.Name = StringResources.Get(-1776059854);
			this.labelFooterDate.Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
			this.labelFooterDate.Size = new System.Drawing.Size(140, 24);
			this.labelFooterDate.TabIndex = 118;
			this.labelFooterDate.Text = StringResources.Get(-1775815831);
			// 
			// panelSignature
			// 
			this.panelSignature.Controls.Add(this.labelSignature);
			this.panelSignature.Controls.Add(this.pictureBoxStamp);
			this.panelSignature.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSignature.Location = new System.Drawing.Point(3, 3);
			this.panelSignature.Name = StringResources.Get(-1776059881);
			this.panelSignature.Size = new System.Drawing.Size(1157, 30);
			this.panelSignature.TabIndex = 1;
			// 
			// labelSignature
			// 
			this.labelSignature.AutoSize = true;
			this.labelSignature.Location = new System.Drawing.Point(28, 7);
			this.labelSignature.Name = StringResources.Get(-1776059894);
			this.labelSignature.Size = new System.Drawing.Size(450, 15);
			this.labelSignature.TabIndex = 45;
			this.labelSignature.Text = StringResources.Get(-1776059679);
			// 
			// pictureBoxStamp
			// 
			this.pictureBoxStamp.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.Get(-1776059088))));
			this.pictureBoxStamp.Location = new System.Drawing.Point(7, 5);
			this.pictureBoxStamp.Name = StringResources.Get(-1776059120);
			this.pictureBoxStamp.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxStamp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxStamp.TabIndex = 44;
			this.pictureBoxStamp.TabStop = false;
			// 
			// actionsMenu
			// 
			this.actionsMenu.Name = StringResources.Get(-1776058890);
			this.actionsMenu.Size = new System.Drawing.Size(61, 4);
			// 
			// DocumentForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1171, 781);
			this.Controls.Add(this.tabControlMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.MaximizeBox = true;
			this.Name = StringResources.Get(-1776058911);
			this.Text = StringResources.Get(-1776058911);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ReleaseComponents);
			this.Controls.SetChildIndex(this.tabControlMain, 0);
			this.tabControlMain.ResumeLayout(false);
			this.TabPageGeneral.ResumeLayout(false);
			this.panelTotals.ResumeLayout(false);
			this.scrollPanelDetails.ResumeLayout(false);
			this.panelVatBoxes.ResumeLayout(false);
			this.scrollPanelCustomer.ResumeLayout(false);
			this.panelLower.ResumeLayout(false);
			this.panelScroll.ResumeLayout(false);
			this.tableLayoutTotals.ResumeLayout(false);
			this.tableLayoutTotals.PerformLayout();
			this.panelPartner.ResumeLayout(false);
			this.tabControlDetails.ResumeLayout(false);
			this.TabPageAddress.ResumeLayout(false);
			this.tableLayoutFooter.ResumeLayout(false);
			this.tableLayoutFooter.PerformLayout();
			this.TabPageHistory.ResumeLayout(false);
			this.tableLayoutSummary.ResumeLayout(false);
			this.tableLayoutSummary.PerformLayout();
			this.panelCustomer.ResumeLayout(false);
			this.panelHeader.ResumeLayout(false);
			this.tableLayoutHeader.ResumeLayout(false);
			this.tableLayoutHeader.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.vatBox3.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.vatBox3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.vatBox4.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.vatBox4.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.vatBox2.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.vatBox2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.vatBox7.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.vatBox7.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.vatBox1.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.vatBox1.Properties)).EndInit();
			this.flowLayoutStatus.ResumeLayout(false);
			this.flowLayoutStatus.PerformLayout();
			this.TabPageDelivery.ResumeLayout(false);
			this.TabPageTotals.ResumeLayout(false);
			this.TabPageNotes.ResumeLayout(false);
			this.TabPageCustomer.ResumeLayout(false);
			this.TabPageFooter.ResumeLayout(false);
			this.tableLayoutSignature.ResumeLayout(false);
			this.tableLayoutSignature.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.vatBox6.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.vatBox6.Properties)).EndInit();
			this.flowLayoutButtons.ResumeLayout(false);
			this.flowLayoutButtons.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.vatBox5.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.vatBox5.Properties)).EndInit();
			this.panelSignature.ResumeLayout(false);
			this.panelSignature.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxStamp)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
}
