/*
 * Edits one UserRecord, held as the base form's BaseObject, through text boxes, check boxes and
 * access-right combo boxes. LoadFromObject copies the record's shown fields into the controls.
 * SaveToObject validates the password inputs, copies the controls back and calls the record's
 * Save. UpdateControlStates enables or forces dependent controls according to the user-management,
 * all-agendas, all-creators and forced-password-change boxes. The agenda and creator ID lists are
 * not held in controls: the selection dialogs write them straight into the record and set
 * WasChangeInComponent, and each 'all' check box stands for an empty ID string. Every
 * CheckedChanged handler returns while IsLoading is set, so control states are recomputed only
 * outside loading.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using valdatra;

/// <summary>
/// Relies on BaseEditForm for BaseObject, IsLoading, WasChangeInComponent and the load, save, key
/// and control-state hooks overridden here. BaseObject is cast to UserRecord at every use, so any
/// other record type fails at the first cast.
/// </summary>
internal sealed class UserEditForm : BaseEditForm
{
    /// <summary>
    /// Designer component container; Dispose releases it only when it is not null.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private Panel mainPanel;
    private IconTextField userSectionHeader;
    private TextBox remarkTextBox;
    private IconTextField remarkSectionHeader;
    private CheckBox userManagementCheckBox;
    private TextBox passwordConfirmTextBox;
    private Label passwordConfirmLabel;
    private TextBox passwordTextBox;
    private Label passwordLabel;
    private CheckBox blockedCheckBox;
    private TextBox loginNameTextBox;
    private Label loginNameLabel;
    private IconTextField loginSectionHeader;
    private TextBox nameTextBox;
    private Label nameLabel;
    private IconTextField rightsSectionHeader;
    /// <summary>
    /// Scrolls the per-module rows, whose docked panels stack to 564 pixels of content inside a
    /// 219-pixel-high view.
    /// </summary>
    private XtraScrollableControl moduleRightsScrollable;
    private Panel addressPanel;
    private ComboBox addressComboBox;
    private Label addressLabel;
    private Button agendasButton;
    private CheckBox allAgendasCheckBox;
    private Label defaultAgendaLabel;
    private EntityPicker defaultAgendaPicker;
    /// <summary>
    /// Like every access-rights combo, this one holds the four items from FillAccessRightsItems,
    /// and its SelectedIndex is converted to and from AccessRightsEnum by a plain cast.
    /// </summary>
    private ComboBox agendaRightsComboBox;
    private Label agendaRightsLabel;
    private CheckBox companyCheckBox;
    private CheckBox sharedFolderCheckBox;
    private CheckBox globalSettingsCheckBox;
    private Panel numberSeriesPanel;
    private ComboBox numberSeriesComboBox;
    private Label numberSeriesLabel;
    private Panel priceListPanel;
    private ComboBox priceListComboBox;
    private Label priceListLabel;
    private Panel exchangeRatePanel;
    private ComboBox exchangeRateComboBox;
    private Label exchangeRateLabel;
    private Panel orderPanel;
    private ComboBox orderComboBox;
    private Label orderLabel;
    private Panel offerPanel;
    private ComboBox offerComboBox;
    private Label offerLabel;
    private Panel inquiryPanel;
    private ComboBox inquiryComboBox;
    private Label inquiryLabel;
    private Panel jobPanel;
    private ComboBox jobComboBox;
    private Label jobLabel;
    private CheckBox userLockCheckBox;
    private CheckBox purchasePriceCheckBox;
    private Panel bankAccountPanel;
    private ComboBox bankAccountComboBox;
    private Label bankAccountLabel;
    private CheckBox backupCheckBox;
    private CheckBox restoreBackupCheckBox;
    private CheckBox commentTextCheckBox;
    private CheckBox commentFlagCheckBox;
    private IconTextField moduleRightsHeader;
    private Button orderCreatorsButton;
    private CheckBox allOrderCreatorsCheckBox;
    private Button offerCreatorsButton;
    private CheckBox allOfferCreatorsCheckBox;
    private Button inquiryCreatorsButton;
    private CheckBox allInquiryCreatorsCheckBox;
    private Panel notePanel;
    private ComboBox noteComboBox;
    private Label noteLabel;
    private Panel priceLevelPanel;
    private ComboBox priceLevelComboBox;
    private Label priceLevelLabel;
    private Panel priceGroupPanel;
    private ComboBox priceGroupComboBox;
    private Label priceGroupLabel;
    private Panel identifierPanel;
    private ComboBox identifierComboBox;
    private Label identifierLabel;
    private UnderlinedLabel separatorLabel;
    private Panel freeTextPanel;
    private ComboBox freeTextComboBox;
    private Label freeTextLabel;
    private CheckBox templateEditorCheckBox;
    private TextBox emailTextBox;
    private Label emailLabel;
    private Label phoneLabel;
    private TextBox phoneTextBox;
    private CheckBox dataImportCheckBox;
    private CheckBox dataExportCheckBox;
    private CheckBox forcePwdChangeCheckBox;
    private CheckBox userCanChangePwdCheckBox;
    private CheckBox requireStrongPwdCheckBox;
    /// <summary>
    /// Editable only while forcePwdChangeCheckBox is checked. It is set up with zero decimal
    /// digits, and its value is read back with a cast to Int32.
    /// </summary>
    private DecimalTextBox pwdChangeDaysTextBox;
    private CheckBox inquiryOtherCheckBox;
    private CheckBox inquiryPdfCheckBox;
    private Label inquiryExportLabel;
    private CheckBox inquiryPrintCheckBox;
    private CheckBox offerOtherCheckBox;
    private CheckBox offerPdfCheckBox;
    private Label offerExportLabel;
    private CheckBox offerPrintCheckBox;
    private CheckBox addressOtherCheckBox;
    private CheckBox addressPdfCheckBox;
    private Label addressExportLabel;
    private CheckBox addressPrintCheckBox;
    private CheckBox orderOtherCheckBox;
    private CheckBox orderPdfCheckBox;
    private Label orderExportLabel;
    private CheckBox orderPrintCheckBox;
    private CheckBox jobOtherCheckBox;
    private CheckBox jobPdfCheckBox;
    private Label jobExportLabel;
    private CheckBox jobPrintCheckBox;
    private CheckBox noteOtherCheckBox;
    private CheckBox notePdfCheckBox;
    private Label noteExportLabel;
    private CheckBox notePrintCheckBox;
    private CheckBox priceListOtherCheckBox;
    private CheckBox priceListPdfCheckBox;
    private Label priceListExportLabel;
    private CheckBox priceListPrintCheckBox;
    private CheckBox gdprWorkerCheckBox;
    private CheckBox inquiryMultiRecordsCheckBox;
    private CheckBox offerMultiRecordsCheckBox;
    private CheckBox jobMultiRecordsCheckBox;
    private CheckBox noteMultiRecordsCheckBox;
    private CheckBox priceListMultiRecordsCheckBox;
    private CheckBox addressMultiRecordsCheckBox;
    private CheckBox orderMultiRecordsCheckBox;
    private CheckBox automaticCheckBox;

    public UserEditForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Runs the base load first, then copies the record into the controls. Each combo is filled
    /// before its SelectedIndex is set, because an index from 0 to 3 is valid only once the four
    /// items exist.
    /// </summary>
    protected override void LoadFromObject()
    {
        base.LoadFromObject();

        nameTextBox.Text = ((UserRecord)BaseObject).Jmeno;
        loginNameTextBox.Text = ((UserRecord)BaseObject).LoginName;
        phoneTextBox.Text = ((UserRecord)BaseObject).Telefon;
        emailTextBox.Text = ((UserRecord)BaseObject).Email;
        // A right stored as AccessRightsEnum but shown as a check box loads as checked only for
        // Full. Any other value loads unchecked and is saved back as None, so an intermediate
        // level does not survive a load and save.
        userManagementCheckBox.Checked = ((UserRecord)BaseObject).User_AR == AccessRightsEnum.Full;
        blockedCheckBox.Checked = ((UserRecord)BaseObject).Blocked;
        requireStrongPwdCheckBox.Checked = ((UserRecord)BaseObject).RequireStrongPwd;
        userCanChangePwdCheckBox.Checked = ((UserRecord)BaseObject).UserCanChangePwd;
        forcePwdChangeCheckBox.Checked = ((UserRecord)BaseObject).ForcePwdChange;
        pwdChangeDaysTextBox.SetValue(((UserRecord)BaseObject).PwdChangeNumberOfDays);
        remarkTextBox.Text = ((UserRecord)BaseObject).Remark;
        // A null or empty ID string loads as 'all agendas' checked. Saving with the box checked
        // writes String.Empty, so the two directions agree.
        allAgendasCheckBox.Checked = String.IsNullOrEmpty(((UserRecord)BaseObject).AccessibleAgendaIDs);

        // The clear button is hidden on every load, whether or not an agenda is loaded below.
        defaultAgendaPicker.ClearButton.Visible = false;
        // The picker is loaded only when the record's ID differs from Guid.Empty; otherwise it is
        // left as it is.
        if (((UserRecord)BaseObject).DefaultAgenda_ID != Guid.Empty)
        {
            // Uses the system connection and the same two resource-string arguments that
            // SelectDefaultAgenda and SelectAccessibleAgendas pass.
            defaultAgendaPicker.LoadFromDatabase(((UserRecord)BaseObject).BaseApplication.SQLServer.SystemConnection,
                             StringResources.GetString(-1775802143), StringResources.GetString(-1775814679),
                             ((UserRecord)BaseObject).DefaultAgenda_ID);
        }
        companyCheckBox.Checked = ((UserRecord)BaseObject).Firma_AR == AccessRightsEnum.Full;
        sharedFolderCheckBox.Checked = ((UserRecord)BaseObject).SdilenaSlozka_AR == AccessRightsEnum.Full;
        globalSettingsCheckBox.Checked = ((UserRecord)BaseObject).GlobalniNastaveni_AR == AccessRightsEnum.Full;
        purchasePriceCheckBox.Checked = ((UserRecord)BaseObject).AllowNakupniCena;
        userLockCheckBox.Checked = ((UserRecord)BaseObject).AllowUserLock;
        backupCheckBox.Checked = ((UserRecord)BaseObject).Zaloha_AR == AccessRightsEnum.Full;
        restoreBackupCheckBox.Checked = ((UserRecord)BaseObject).ObnovaZalohy_AR == AccessRightsEnum.Full;
        commentFlagCheckBox.Checked = ((UserRecord)BaseObject).AllowKomentarFlag;
        commentTextCheckBox.Checked = ((UserRecord)BaseObject).AllowKomentarText;
        templateEditorCheckBox.Checked = ((UserRecord)BaseObject).AllowEditorPredloh;
        dataExportCheckBox.Checked = ((UserRecord)BaseObject).AllowClientDataExchangeExport;
        dataImportCheckBox.Checked = ((UserRecord)BaseObject).AllowClientDataExchangeImport;
        gdprWorkerCheckBox.Checked = ((UserRecord)BaseObject).GDPRWorker_AR == AccessRightsEnum.Full;
        automaticCheckBox.Checked = ((UserRecord)BaseObject).Automatic_AR == AccessRightsEnum.Full;

        // Refilling clears the items first, so repeated loads do not pile up entries. The enum
        // value cast to Int32 must lie between 0 and 3, since ComboBox.SelectedIndex throws
        // ArgumentOutOfRangeException for any index outside the items other than -1.
        FillAccessRightsItems(agendaRightsComboBox);
        agendaRightsComboBox.SelectedIndex = (Int32)((UserRecord)BaseObject).Agenda_AR;

        FillAccessRightsItems(addressComboBox);
        addressComboBox.SelectedIndex = (Int32)((UserRecord)BaseObject).Adresa_AR;

        FillAccessRightsItems(numberSeriesComboBox);
        numberSeriesComboBox.SelectedIndex = (Int32)((UserRecord)BaseObject).CiselnaRada_AR;

        FillAccessRightsItems(priceListComboBox);
        priceListComboBox.SelectedIndex = (Int32)((UserRecord)BaseObject).Cenik_AR;

        FillAccessRightsItems(exchangeRateComboBox);
        exchangeRateComboBox.SelectedIndex = (Int32)((UserRecord)BaseObject).KurzovniListek_AR;

        FillAccessRightsItems(inquiryComboBox);
        inquiryComboBox.SelectedIndex = (Int32)((UserRecord)BaseObject).Poptavka_AR;
        // Creator lists follow the same rule as agendas, where null or empty loads as 'all'
        // checked. Only inquiries, offers and orders have such a list.
        allInquiryCreatorsCheckBox.Checked = String.IsNullOrEmpty(((UserRecord)BaseObject).AccessibleCreateUserIDs_Poptavka);

        FillAccessRightsItems(offerComboBox);
        offerComboBox.SelectedIndex = (Int32)((UserRecord)BaseObject).Nabidka_AR;
        allOfferCreatorsCheckBox.Checked = String.IsNullOrEmpty(((UserRecord)BaseObject).AccessibleCreateUserIDs_Nabidka);

        FillAccessRightsItems(orderComboBox);
        orderComboBox.SelectedIndex = (Int32)((UserRecord)BaseObject).Objednavka_AR;
        allOrderCreatorsCheckBox.Checked = String.IsNullOrEmpty(((UserRecord)BaseObject).AccessibleCreateUserIDs_Objednavka);

        FillAccessRightsItems(jobComboBox);
        jobComboBox.SelectedIndex = (Int32)((UserRecord)BaseObject).Zakazka_AR;

        FillAccessRightsItems(bankAccountComboBox);
        bankAccountComboBox.SelectedIndex = (Int32)((UserRecord)BaseObject).BankovniUcet_AR;

        FillAccessRightsItems(noteComboBox);
        noteComboBox.SelectedIndex = (Int32)((UserRecord)BaseObject).Poznamka_AR;

        FillAccessRightsItems(priceGroupComboBox);
        priceGroupComboBox.SelectedIndex = (Int32)((UserRecord)BaseObject).CenovaSkupina_AR;

        FillAccessRightsItems(priceLevelComboBox);
        priceLevelComboBox.SelectedIndex = (Int32)((UserRecord)BaseObject).CenovaHladina_AR;

        FillAccessRightsItems(identifierComboBox);
        identifierComboBox.SelectedIndex = (Int32)((UserRecord)BaseObject).Identifikator_AR;

        FillAccessRightsItems(freeTextComboBox);
        freeTextComboBox.SelectedIndex = (Int32)((UserRecord)BaseObject).VolnyText_AR;

        // Each of seven modules has four output flags (print, PDF, other and multi-records),
        // copied one-to-one here and written back the same way in SaveToObject.
        inquiryPrintCheckBox.Checked = ((UserRecord)BaseObject).XPrint_Poptavka;
        inquiryPdfCheckBox.Checked = ((UserRecord)BaseObject).XPDF_Poptavka;
        inquiryOtherCheckBox.Checked = ((UserRecord)BaseObject).XOther_Poptavka;
        inquiryMultiRecordsCheckBox.Checked = ((UserRecord)BaseObject).XMultiRecords_Poptavka;

        offerPrintCheckBox.Checked = ((UserRecord)BaseObject).XPrint_Nabidka;
        offerPdfCheckBox.Checked = ((UserRecord)BaseObject).XPDF_Nabidka;
        offerOtherCheckBox.Checked = ((UserRecord)BaseObject).XOther_Nabidka;
        offerMultiRecordsCheckBox.Checked = ((UserRecord)BaseObject).XMultiRecords_Nabidka;

        orderPrintCheckBox.Checked = ((UserRecord)BaseObject).XPrint_Objednavka;
        orderPdfCheckBox.Checked = ((UserRecord)BaseObject).XPDF_Objednavka;
        orderOtherCheckBox.Checked = ((UserRecord)BaseObject).XOther_Objednavka;
        orderMultiRecordsCheckBox.Checked = ((UserRecord)BaseObject).XMultiRecords_Objednavka;

        addressPrintCheckBox.Checked = ((UserRecord)BaseObject).XPrint_Adresa;
        addressPdfCheckBox.Checked = ((UserRecord)BaseObject).XPDF_Adresa;
        addressOtherCheckBox.Checked = ((UserRecord)BaseObject).XOther_Adresa;
        addressMultiRecordsCheckBox.Checked = ((UserRecord)BaseObject).XMultiRecords_Adresa;

        priceListPrintCheckBox.Checked = ((UserRecord)BaseObject).XPrint_Cenik;
        priceListPdfCheckBox.Checked = ((UserRecord)BaseObject).XPDF_Cenik;
        priceListOtherCheckBox.Checked = ((UserRecord)BaseObject).XOther_Cenik;
        priceListMultiRecordsCheckBox.Checked = ((UserRecord)BaseObject).XMultiRecords_Cenik;

        notePrintCheckBox.Checked = ((UserRecord)BaseObject).XPrint_Poznamka;
        notePdfCheckBox.Checked = ((UserRecord)BaseObject).XPDF_Poznamka;
        noteOtherCheckBox.Checked = ((UserRecord)BaseObject).XOther_Poznamka;
        noteMultiRecordsCheckBox.Checked = ((UserRecord)BaseObject).XMultiRecords_Poznamka;

        jobPrintCheckBox.Checked = ((UserRecord)BaseObject).XPrint_Zakazka;
        jobPdfCheckBox.Checked = ((UserRecord)BaseObject).XPDF_Zakazka;
        jobOtherCheckBox.Checked = ((UserRecord)BaseObject).XOther_Zakazka;
        jobMultiRecordsCheckBox.Checked = ((UserRecord)BaseObject).XMultiRecords_Zakazka;

        InitializeControlStates(this.Controls);
    }

    /// <summary>
    /// Returns false without saving when the base save, an input check, SetPassword or the record's
    /// Save fails; each failure after the base one shows its own message. The three input checks
    /// run before the first field is written, so a rejected input leaves this form's fields on the
    /// record unchanged.
    /// </summary>
    protected override Boolean SaveToObject()
    {
        Boolean result = false;

        if (!base.SaveToObject()) {return result;}

        // The record's stored RequireStrongPwd is read here, before it is overwritten below. This
        // check therefore fires only when strong passwords are being switched on (box checked,
        // record flag false) and no new password was typed. With the flag already on, an empty
        // password box passes.
        if (requireStrongPwdCheckBox.Checked && !((UserRecord)BaseObject).RequireStrongPwd && String.IsNullOrEmpty(passwordTextBox.Text))
        {
            ((UserRecord)BaseObject).BaseApplication.ShowWarning(StringResources.GetString(-1776093791));
            return result;
        }
        // The confirmation is compared only when a password was typed. String inequality is
        // ordinal and case-sensitive, so 'Abc' against 'abc' is rejected, while an empty password
        // with text in the confirmation box passes.
        if (!String.IsNullOrEmpty(passwordTextBox.Text) && passwordTextBox.Text != passwordConfirmTextBox.Text)
        {
            ((UserRecord)BaseObject).BaseApplication.ShowError(StringResources.GetString(-1775863688));
            return result;
        }
        // Forcing a password change while the user may not change the password is refused. The
        // warning text is formatted with the caption of the user-can-change box.
        if (forcePwdChangeCheckBox.Checked && !userCanChangePwdCheckBox.Checked)
        {
            ((UserRecord)BaseObject).BaseApplication.ShowWarning(String.Format(StringResources.GetString(-1776093810), userCanChangePwdCheckBox.Text));
            return result;
        }

        ((UserRecord)BaseObject).Jmeno = nameTextBox.Text;
        ((UserRecord)BaseObject).Telefon = phoneTextBox.Text;
        ((UserRecord)BaseObject).Email = emailTextBox.Text;
        ((UserRecord)BaseObject).LoginName = loginNameTextBox.Text;
        ((UserRecord)BaseObject).User_AR = (userManagementCheckBox.Checked ? AccessRightsEnum.Full : AccessRightsEnum.None);
        ((UserRecord)BaseObject).Blocked = blockedCheckBox.Checked;
        ((UserRecord)BaseObject).RequireStrongPwd = requireStrongPwdCheckBox.Checked;
        ((UserRecord)BaseObject).UserCanChangePwd = userCanChangePwdCheckBox.Checked;
        ((UserRecord)BaseObject).ForcePwdChange = forcePwdChangeCheckBox.Checked;
        ((UserRecord)BaseObject).PwdChangeNumberOfDays = (Int32)pwdChangeDaysTextBox.GetValue();

        // An empty password box leaves the stored password alone; only typed text goes through
        // SetPassword.
        if (!String.IsNullOrEmpty(passwordTextBox.Text))
        {
            // On failure the record's ErrorMessage is shown and false is returned. The name,
            // login, flags and days assigned above are already on the record at that point.
            if (!((UserRecord)BaseObject).SetPassword(passwordTextBox.Text))
            {
                ((UserRecord)BaseObject).BaseApplication.ShowError(((UserRecord)BaseObject).ErrorMessage);
                return result;
            }
            // Both password boxes are disabled once SetPassword succeeds, so their text can no
            // longer be edited in this form.
            passwordTextBox.Enabled = false;
            passwordConfirmTextBox.Enabled = false;
        }

        ((UserRecord)BaseObject).Remark = remarkTextBox.Text;
        // Only the 'all' case is written here. With the box unchecked, AccessibleAgendaIDs keeps
        // whatever the agenda selector last stored on the record, or the value it was loaded with.
        if (allAgendasCheckBox.Checked)
        {
            ((UserRecord)BaseObject).AccessibleAgendaIDs = String.Empty;
        }
        ((UserRecord)BaseObject).DefaultAgenda_ID = defaultAgendaPicker.SelectedId();

        ((UserRecord)BaseObject).Firma_AR       = (companyCheckBox.Checked ? AccessRightsEnum.Full : AccessRightsEnum.None);
        ((UserRecord)BaseObject).SdilenaSlozka_AR = (sharedFolderCheckBox.Checked ? AccessRightsEnum.Full : AccessRightsEnum.None);
        ((UserRecord)BaseObject).GlobalniNastaveni_AR = (globalSettingsCheckBox.Checked ? AccessRightsEnum.Full : AccessRightsEnum.None);
        ((UserRecord)BaseObject).AllowNakupniCena = purchasePriceCheckBox.Checked;
        ((UserRecord)BaseObject).AllowUserLock = userLockCheckBox.Checked;
        ((UserRecord)BaseObject).Zaloha_AR = (backupCheckBox.Checked ? AccessRightsEnum.Full : AccessRightsEnum.None);
        ((UserRecord)BaseObject).ObnovaZalohy_AR = (restoreBackupCheckBox.Checked ? AccessRightsEnum.Full : AccessRightsEnum.None);
        ((UserRecord)BaseObject).AllowKomentarFlag = commentFlagCheckBox.Checked;
        ((UserRecord)BaseObject).AllowKomentarText = commentTextCheckBox.Checked;
        ((UserRecord)BaseObject).AllowEditorPredloh = templateEditorCheckBox.Checked;
        ((UserRecord)BaseObject).AllowClientDataExchangeExport = dataExportCheckBox.Checked;
        ((UserRecord)BaseObject).AllowClientDataExchangeImport = dataImportCheckBox.Checked;
        ((UserRecord)BaseObject).GDPRWorker_AR = (gdprWorkerCheckBox.Checked ? AccessRightsEnum.Full : AccessRightsEnum.None);
        ((UserRecord)BaseObject).Automatic_AR = (automaticCheckBox.Checked ? AccessRightsEnum.Full : AccessRightsEnum.None);

        ((UserRecord)BaseObject).Agenda_AR = (AccessRightsEnum)agendaRightsComboBox.SelectedIndex;
        ((UserRecord)BaseObject).Adresa_AR = (AccessRightsEnum)addressComboBox.SelectedIndex;
        ((UserRecord)BaseObject).CiselnaRada_AR = (AccessRightsEnum)numberSeriesComboBox.SelectedIndex;
        ((UserRecord)BaseObject).Cenik_AR = (AccessRightsEnum)priceListComboBox.SelectedIndex;
        ((UserRecord)BaseObject).KurzovniListek_AR = (AccessRightsEnum)exchangeRateComboBox.SelectedIndex;
        ((UserRecord)BaseObject).Poptavka_AR = (AccessRightsEnum)inquiryComboBox.SelectedIndex;
        // Each creator list follows the same rule: a checked box clears it to String.Empty, and an
        // unchecked box keeps what SelectAccessibleCreators wrote.
        if (allInquiryCreatorsCheckBox.Checked)
        {
            ((UserRecord)BaseObject).AccessibleCreateUserIDs_Poptavka = String.Empty;
        }
        ((UserRecord)BaseObject).Nabidka_AR = (AccessRightsEnum)offerComboBox.SelectedIndex;
        if (allOfferCreatorsCheckBox.Checked)
        {
            ((UserRecord)BaseObject).AccessibleCreateUserIDs_Nabidka = String.Empty;
        }
        ((UserRecord)BaseObject).Objednavka_AR = (AccessRightsEnum)orderComboBox.SelectedIndex;
        if (allOrderCreatorsCheckBox.Checked)
        {
            ((UserRecord)BaseObject).AccessibleCreateUserIDs_Objednavka = String.Empty;
        }
        ((UserRecord)BaseObject).Zakazka_AR = (AccessRightsEnum)jobComboBox.SelectedIndex;

        ((UserRecord)BaseObject).BankovniUcet_AR = (AccessRightsEnum)bankAccountComboBox.SelectedIndex;
        ((UserRecord)BaseObject).Poznamka_AR = (AccessRightsEnum)noteComboBox.SelectedIndex;
        ((UserRecord)BaseObject).CenovaSkupina_AR = (AccessRightsEnum)priceGroupComboBox.SelectedIndex;
        ((UserRecord)BaseObject).CenovaHladina_AR = (AccessRightsEnum)priceLevelComboBox.SelectedIndex;
        ((UserRecord)BaseObject).Identifikator_AR = (AccessRightsEnum)identifierComboBox.SelectedIndex;
        ((UserRecord)BaseObject).VolnyText_AR = (AccessRightsEnum)freeTextComboBox.SelectedIndex;

        ((UserRecord)BaseObject).XPrint_Poptavka = inquiryPrintCheckBox.Checked;
        ((UserRecord)BaseObject).XPDF_Poptavka = inquiryPdfCheckBox.Checked;
        ((UserRecord)BaseObject).XOther_Poptavka = inquiryOtherCheckBox.Checked;
        ((UserRecord)BaseObject).XMultiRecords_Poptavka = inquiryMultiRecordsCheckBox.Checked;

        ((UserRecord)BaseObject).XPrint_Nabidka = offerPrintCheckBox.Checked;
        ((UserRecord)BaseObject).XPDF_Nabidka = offerPdfCheckBox.Checked;
        ((UserRecord)BaseObject).XOther_Nabidka = offerOtherCheckBox.Checked;
        ((UserRecord)BaseObject).XMultiRecords_Nabidka = offerMultiRecordsCheckBox.Checked;

        ((UserRecord)BaseObject).XPrint_Objednavka = orderPrintCheckBox.Checked;
        ((UserRecord)BaseObject).XPDF_Objednavka = orderPdfCheckBox.Checked;
        ((UserRecord)BaseObject).XOther_Objednavka = orderOtherCheckBox.Checked;
        ((UserRecord)BaseObject).XMultiRecords_Objednavka = orderMultiRecordsCheckBox.Checked;

        ((UserRecord)BaseObject).XPrint_Adresa = addressPrintCheckBox.Checked;
        ((UserRecord)BaseObject).XPDF_Adresa = addressPdfCheckBox.Checked;
        ((UserRecord)BaseObject).XOther_Adresa = addressOtherCheckBox.Checked;
        ((UserRecord)BaseObject).XMultiRecords_Adresa = addressMultiRecordsCheckBox.Checked;

        ((UserRecord)BaseObject).XPrint_Cenik = priceListPrintCheckBox.Checked;
        ((UserRecord)BaseObject).XPDF_Cenik = priceListPdfCheckBox.Checked;
        ((UserRecord)BaseObject).XOther_Cenik = priceListOtherCheckBox.Checked;
        ((UserRecord)BaseObject).XMultiRecords_Cenik = priceListMultiRecordsCheckBox.Checked;

        ((UserRecord)BaseObject).XPrint_Poznamka = notePrintCheckBox.Checked;
        ((UserRecord)BaseObject).XPDF_Poznamka = notePdfCheckBox.Checked;
        ((UserRecord)BaseObject).XOther_Poznamka = noteOtherCheckBox.Checked;
        ((UserRecord)BaseObject).XMultiRecords_Poznamka = noteMultiRecordsCheckBox.Checked;

        ((UserRecord)BaseObject).XPrint_Zakazka = jobPrintCheckBox.Checked;
        ((UserRecord)BaseObject).XPDF_Zakazka = jobPdfCheckBox.Checked;
        ((UserRecord)BaseObject).XOther_Zakazka = jobOtherCheckBox.Checked;
        ((UserRecord)BaseObject).XMultiRecords_Zakazka = jobMultiRecordsCheckBox.Checked;

        // Save runs only after every control has been copied. Its failure message embeds the
        // record's ErrorMessage through String.Format.
        if (!((UserRecord)BaseObject).Save())
        {
            ((UserRecord)BaseObject).BaseApplication.ShowError(String.Format(StringResources.GetString(-1775824133), ((UserRecord)BaseObject).ErrorMessage));
            return result;
        }

        result = true;
        return result;
    }

    /// <summary>
    /// Called from each CheckedChanged handler when not loading. With user management checked, it
    /// forces agenda rights to index 0 (the enum member with value 0) and turns the company and
    /// all-agendas boxes on, then disables all three. Unchecking user management re-enables them
    /// but does not restore their earlier values.
    /// </summary>
    protected override void UpdateControlStates()
    {
        if (userManagementCheckBox.Checked)
        {
            agendaRightsComboBox.SelectedIndex = 0;
            companyCheckBox.Checked = true;
            // Turning this box on raises allAgendasCheckBox_CheckedChanged, which calls this
            // method again when not loading. The nested call finds the box already checked, so its
            // assignment raises no further event and the recursion stops after one level.
            allAgendasCheckBox.Checked = true;
        }

        agendaRightsComboBox.Enabled = !userManagementCheckBox.Checked;
        companyCheckBox.Enabled = !userManagementCheckBox.Checked;
        allAgendasCheckBox.Enabled = !userManagementCheckBox.Checked;
        // The days box can be edited only while a forced change is on, but SaveToObject reads its
        // value whether or not it is enabled.
        pwdChangeDaysTextBox.Enabled = forcePwdChangeCheckBox.Checked;

        // Each selection button works only while its 'all' box is unchecked, because a checked box
        // means SaveToObject will clear that list anyway.
        agendasButton.Enabled = !allAgendasCheckBox.Checked;
        inquiryCreatorsButton.Enabled = !allInquiryCreatorsCheckBox.Checked;
        offerCreatorsButton.Enabled = !allOfferCreatorsCheckBox.Checked;
        orderCreatorsButton.Enabled = !allOrderCreatorsCheckBox.Checked;
    }

    /// <summary>
    /// A plain Enter in the multiline remark box returns before the base handler, so whatever the
    /// base does with that key is skipped there. Ctrl+Enter, and keys in any other control, reach
    /// the base.
    /// </summary>
    protected override void HandleKeyDown(Object sender, KeyEventArgs e)
    {
        if (remarkTextBox.Focused && !e.Control && e.KeyCode == Keys.Return) {return;}
        base.HandleKeyDown(sender, e);
    }

    /// <summary>
    /// The position of each of the four items is the AccessRightsEnum value it stands for, because
    /// load and save convert between enum and SelectedIndex by a plain cast. Reordering or
    /// inserting items changes what gets stored.
    /// </summary>
    private void FillAccessRightsItems(ComboBox comboBox)
    {
        // Clearing first keeps the list at exactly four items when LoadFromObject runs more than
        // once.
        comboBox.Items.Clear();
        comboBox.Items.Add(StringResources.GetString(-1776093967));
        comboBox.Items.Add(StringResources.GetString(-1776094000));
        comboBox.Items.Add(StringResources.GetString(-1776094077));
        comboBox.Items.Add(StringResources.GetString(-1776093332));
    }

    private void agendasButton_Click(Object sender, EventArgs e)
    {
        SelectAccessibleAgendas();
    }

    /// <summary>
    /// Opens a selector seeded with the record's current agenda ID string. On confirmation, it
    /// writes SelectedIDs straight to the record rather than to a control and sets
    /// WasChangeInComponent so the base form sees an unsaved change. Cancelling changes neither,
    /// and the using block disposes the selector either way.
    /// </summary>
    private void SelectAccessibleAgendas()
    {
        using (ObjectSelector selector = new ObjectSelector(((UserRecord)BaseObject).BaseApplication,
                                    StringResources.GetString(-1775802143), DBObjectLocationEnum.System,
                                    StringResources.GetString(-1775814679), ((UserRecord)BaseObject).AccessibleAgendaIDs))
        {
            selector.WindowCaption = StringResources.GetString(-1776093375);
            selector.InfoText = StringResources.GetString(-1776093406);
            selector.NonExistentIDWarningMessage = StringResources.GetString(-1776093279);
            if (selector.ShowSelectionDialog())
            {
                ((UserRecord)BaseObject).AccessibleAgendaIDs = selector.SelectedIDs;
                base.WasChangeInComponent = true;
            }
        }
    }

    private void defaultAgendaPicker_SelectionRequested(Object sender, EventArgs e)
    {
        SelectDefaultAgenda();
    }

    /// <summary>
    /// Opens an AgendaListModule with multiselect off, so SelectedID refers to a single agenda. The
    /// picker is reloaded with that ID only when AddNewAgenda returns true. The record's
    /// DefaultAgenda_ID changes later, in SaveToObject, from the picker's SelectedId.
    /// </summary>
    private void SelectDefaultAgenda()
    {
        using (AgendaListModule agendaList = new AgendaListModule(((UserRecord)BaseObject).BaseApplication))
        {
            agendaList.AllowMultiselect = false;
            if (agendaList.AddNewAgenda())
            {
                defaultAgendaPicker.LoadFromDatabase(((UserRecord)BaseObject).BaseApplication.SQLServer.SystemConnection, StringResources.GetString(-1775802143), StringResources.GetString(-1775814679), agendaList.SelectedID);
            }
        }
    }

    private void userManagementCheckBox_CheckedChanged(Object sender, EventArgs e)
    {
        // Change events raised while the fields are being filled are ignored. LoadFromObject calls
        // InitializeControlStates once at the end instead.
        if (IsLoading) {return;}
        UpdateControlStates();
    }

    /// <summary>
    /// Uses the same IsLoading guard as the user-management handler; toggling this box enables or
    /// disables agendasButton through UpdateControlStates.
    /// </summary>
    private void allAgendasCheckBox_CheckedChanged(Object sender, EventArgs e)
    {
        if (IsLoading) {return;}
        UpdateControlStates();
    }

    /// <summary>
    /// The three creator buttons differ only in the ProgramModuleEnum value their Select method
    /// passes to SelectAccessibleCreators.
    /// </summary>
    private void inquiryCreatorsButton_Click(Object sender, EventArgs e)
    {
        SelectInquiryCreators();
    }

    private void SelectInquiryCreators()
    {
        SelectAccessibleCreators(ProgramModuleEnum.Poptavky);
    }

    private void offerCreatorsButton_Click(Object sender, EventArgs e)
    {
        SelectOfferCreators();
    }

    private void SelectOfferCreators()
    {
        SelectAccessibleCreators(ProgramModuleEnum.Nabidky);
    }

    private void orderCreatorsButton_Click(Object sender, EventArgs e)
    {
        SelectOrderCreators();
    }

    private void SelectOrderCreators()
    {
        SelectAccessibleCreators(ProgramModuleEnum.Objednavky);
    }

    /// <summary>
    /// One dialog flow serves inquiry, offer and order creators. The first switch picks the
    /// record's ID string and the module title, the dialog edits the string, and the second switch
    /// writes the result back to the same property. For any other module value, ids and the title
    /// stay empty and nothing is written back.
    /// </summary>
    private void SelectAccessibleCreators(ProgramModuleEnum module)
    {
        // A record whose IsNew is true is refused with a warning before any dialog opens.
        if (((UserRecord)BaseObject).IsNew)
        {
            ((UserRecord)BaseObject).BaseApplication.ShowWarning(StringResources.GetString(-1776093656));
            return;
        }

        String ids = String.Empty;
        String moduleTitle = String.Empty;
        switch (module)
        {
            case ProgramModuleEnum.Poptavky:
                ids = ((UserRecord)BaseObject).AccessibleCreateUserIDs_Poptavka;
                moduleTitle = StringResources.GetString(-1775805221);
                break;
            case ProgramModuleEnum.Nabidky:
                ids = ((UserRecord)BaseObject).AccessibleCreateUserIDs_Nabidka;
                moduleTitle = StringResources.GetString(-1775805238);
                break;
            case ProgramModuleEnum.Objednavky:
                ids = ((UserRecord)BaseObject).AccessibleCreateUserIDs_Objednavka;
                moduleTitle = StringResources.GetString(-1775805252);
                break;
        }

        using (CreatorSelectDialog dialog = new CreatorSelectDialog(((UserRecord)BaseObject).BaseApplication,
                                    StringResources.GetString(-1776120757), DBObjectLocationEnum.System,
                                    StringResources.GetString(-1775802309), ids))
        {
            dialog.WindowCaption = StringResources.GetString(-1776093539);
            // The module title chosen by the first switch is inserted into the dialog's info text.
            dialog.InfoText = String.Format(StringResources.GetString(-1776092826), moduleTitle);
            dialog.NonExistentIDWarningMessage = StringResources.GetString(-1776093087);
            if (dialog.ShowSelectionDialog())
            {
                ids = dialog.SelectedIDs;
                // Set for every confirmed dialog, even when the chosen IDs equal the old ones, and
                // before the write-back below.
                WasChangeInComponent = true;

                switch (module)
                {
                    case ProgramModuleEnum.Poptavky:
                        ((UserRecord)BaseObject).AccessibleCreateUserIDs_Poptavka = ids;
                        break;
                    case ProgramModuleEnum.Nabidky:
                        ((UserRecord)BaseObject).AccessibleCreateUserIDs_Nabidka = ids;
                        break;
                    case ProgramModuleEnum.Objednavky:
                        ((UserRecord)BaseObject).AccessibleCreateUserIDs_Objednavka = ids;
                        break;
                }
            }
        }
    }

    /// <summary>
    /// The 'all creators' handlers only refresh button states. The ID strings themselves change in
    /// SaveToObject or in the creator dialog.
    /// </summary>
    private void allInquiryCreatorsCheckBox_CheckedChanged(Object sender, EventArgs e)
    {
        if (IsLoading) {return;}
        UpdateControlStates();
    }

    private void allOfferCreatorsCheckBox_CheckedChanged(Object sender, EventArgs e)
    {
        if (IsLoading) {return;}
        UpdateControlStates();
    }

    private void allOrderCreatorsCheckBox_CheckedChanged(Object sender, EventArgs e)
    {
        if (IsLoading) {return;}
        UpdateControlStates();
    }

    /// <summary>
    /// Refreshes whether the days box is enabled when a forced change is toggled.
    /// </summary>
    private void forcePwdChangeCheckBox_CheckedChanged(Object sender, EventArgs e)
    {
        if (IsLoading) {return;}
        UpdateControlStates();
    }

    /// <summary>
    /// Detaches the handlers wired in InitializeComponent before the base disposes the controls,
    /// and each null check skips a control that was never created. For the standard events, a new
    /// EventHandler for the same method and target compares equal to the attached one, so -=
    /// removes it.
    /// </summary>
    protected override void Dispose(Boolean disposing)
    {
        if (disposing)
        {
            if (defaultAgendaPicker != null)
            {
                // The picker's handler is removed through its own remove method, given a fresh
                // delegate for the same method.
                defaultAgendaPicker.RemoveSelectionRequested(new EventHandler(defaultAgendaPicker_SelectionRequested));
            }
            if (agendasButton != null)
            {
                agendasButton.Click -= new EventHandler(agendasButton_Click);
            }
            if (allAgendasCheckBox != null)
            {
                allAgendasCheckBox.CheckedChanged -= new EventHandler(allAgendasCheckBox_CheckedChanged);
            }
            if (userManagementCheckBox != null)
            {
                userManagementCheckBox.CheckedChanged -= new EventHandler(userManagementCheckBox_CheckedChanged);
            }
            if (orderCreatorsButton != null)
            {
                orderCreatorsButton.Click -= new EventHandler(orderCreatorsButton_Click);
            }
            if (allOrderCreatorsCheckBox != null)
            {
                allOrderCreatorsCheckBox.CheckedChanged -= new EventHandler(allOrderCreatorsCheckBox_CheckedChanged);
            }
            if (offerCreatorsButton != null)
            {
                offerCreatorsButton.Click -= new EventHandler(offerCreatorsButton_Click);
            }
            if (allOfferCreatorsCheckBox != null)
            {
                allOfferCreatorsCheckBox.CheckedChanged -= new EventHandler(allOfferCreatorsCheckBox_CheckedChanged);
            }
            if (inquiryCreatorsButton != null)
            {
                inquiryCreatorsButton.Click -= new EventHandler(inquiryCreatorsButton_Click);
            }
            if (allInquiryCreatorsCheckBox != null)
            {
                allInquiryCreatorsCheckBox.CheckedChanged -= new EventHandler(allInquiryCreatorsCheckBox_CheckedChanged);
            }
            if (forcePwdChangeCheckBox != null)
            {
                forcePwdChangeCheckBox.CheckedChanged -= new EventHandler(forcePwdChangeCheckBox_CheckedChanged);
            }
        }
        // The container is disposed only on an explicit Dispose call (disposing true) and only
        // when it is not null.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout: a filling main panel with the user, login, password, remark and rights
    /// controls, plus a scrollable area of module rows. The rows use DockStyle.Top, and docking
    /// places the last-added control first, so inquiryPanel, added last, sits at y 0 and
    /// freeTextPanel, added first, at y 531. That is three 67-pixel rows with creator controls,
    /// then ten 33-pixel rows (3×67 + 10×33 = 531) before it. Layout stays suspended for the whole
    /// build and resumes parent by parent at the end.
    /// </summary>
    private void InitializeComponent()
    {
        this.mainPanel = new Panel();
        this.gdprWorkerCheckBox = new CheckBox();
        this.pwdChangeDaysTextBox = new DecimalTextBox();
        this.forcePwdChangeCheckBox = new CheckBox();
        this.userCanChangePwdCheckBox = new CheckBox();
        this.requireStrongPwdCheckBox = new CheckBox();
        this.dataImportCheckBox = new CheckBox();
        this.dataExportCheckBox = new CheckBox();
        this.emailTextBox = new TextBox();
        this.emailLabel = new Label();
        this.phoneLabel = new Label();
        this.phoneTextBox = new TextBox();
        this.templateEditorCheckBox = new CheckBox();
        this.moduleRightsHeader = new IconTextField();
        this.commentTextCheckBox = new CheckBox();
        this.commentFlagCheckBox = new CheckBox();
        this.restoreBackupCheckBox = new CheckBox();
        this.backupCheckBox = new CheckBox();
        this.purchasePriceCheckBox = new CheckBox();
        this.userLockCheckBox = new CheckBox();
        this.globalSettingsCheckBox = new CheckBox();
        this.sharedFolderCheckBox = new CheckBox();
        this.agendaRightsComboBox = new ComboBox();
        this.agendaRightsLabel = new Label();
        this.companyCheckBox = new CheckBox();
        this.defaultAgendaLabel = new Label();
        this.defaultAgendaPicker = new EntityPicker();
        this.agendasButton = new Button();
        this.allAgendasCheckBox = new CheckBox();
        this.moduleRightsScrollable = new XtraScrollableControl();
        this.freeTextPanel = new Panel();
        this.freeTextComboBox = new ComboBox();
        this.freeTextLabel = new Label();
        this.separatorLabel = new UnderlinedLabel();
        this.identifierPanel = new Panel();
        this.identifierComboBox = new ComboBox();
        this.identifierLabel = new Label();
        this.priceLevelPanel = new Panel();
        this.priceLevelComboBox = new ComboBox();
        this.priceLevelLabel = new Label();
        this.priceGroupPanel = new Panel();
        this.priceGroupComboBox = new ComboBox();
        this.priceGroupLabel = new Label();
        this.bankAccountPanel = new Panel();
        this.bankAccountComboBox = new ComboBox();
        this.bankAccountLabel = new Label();
        this.exchangeRatePanel = new Panel();
        this.exchangeRateComboBox = new ComboBox();
        this.exchangeRateLabel = new Label();
        this.numberSeriesPanel = new Panel();
        this.numberSeriesComboBox = new ComboBox();
        this.numberSeriesLabel = new Label();
        this.jobPanel = new Panel();
        this.jobMultiRecordsCheckBox = new CheckBox();
        this.jobOtherCheckBox = new CheckBox();
        this.jobPdfCheckBox = new CheckBox();
        this.jobExportLabel = new Label();
        this.jobPrintCheckBox = new CheckBox();
        this.jobComboBox = new ComboBox();
        this.jobLabel = new Label();
        this.notePanel = new Panel();
        this.noteMultiRecordsCheckBox = new CheckBox();
        this.noteOtherCheckBox = new CheckBox();
        this.notePdfCheckBox = new CheckBox();
        this.noteExportLabel = new Label();
        this.notePrintCheckBox = new CheckBox();
        this.noteComboBox = new ComboBox();
        this.noteLabel = new Label();
        this.priceListPanel = new Panel();
        this.priceListMultiRecordsCheckBox = new CheckBox();
        this.priceListOtherCheckBox = new CheckBox();
        this.priceListPdfCheckBox = new CheckBox();
        this.priceListExportLabel = new Label();
        this.priceListPrintCheckBox = new CheckBox();
        this.priceListComboBox = new ComboBox();
        this.priceListLabel = new Label();
        this.addressPanel = new Panel();
        this.addressMultiRecordsCheckBox = new CheckBox();
        this.addressOtherCheckBox = new CheckBox();
        this.addressPdfCheckBox = new CheckBox();
        this.addressExportLabel = new Label();
        this.addressPrintCheckBox = new CheckBox();
        this.addressComboBox = new ComboBox();
        this.addressLabel = new Label();
        this.orderPanel = new Panel();
        this.orderMultiRecordsCheckBox = new CheckBox();
        this.orderOtherCheckBox = new CheckBox();
        this.orderPdfCheckBox = new CheckBox();
        this.orderExportLabel = new Label();
        this.orderPrintCheckBox = new CheckBox();
        this.orderCreatorsButton = new Button();
        this.allOrderCreatorsCheckBox = new CheckBox();
        this.orderComboBox = new ComboBox();
        this.orderLabel = new Label();
        this.offerPanel = new Panel();
        this.offerMultiRecordsCheckBox = new CheckBox();
        this.offerOtherCheckBox = new CheckBox();
        this.offerPdfCheckBox = new CheckBox();
        this.offerExportLabel = new Label();
        this.offerPrintCheckBox = new CheckBox();
        this.offerCreatorsButton = new Button();
        this.allOfferCreatorsCheckBox = new CheckBox();
        this.offerComboBox = new ComboBox();
        this.offerLabel = new Label();
        this.inquiryPanel = new Panel();
        this.inquiryMultiRecordsCheckBox = new CheckBox();
        this.inquiryOtherCheckBox = new CheckBox();
        this.inquiryPdfCheckBox = new CheckBox();
        this.inquiryExportLabel = new Label();
        this.inquiryPrintCheckBox = new CheckBox();
        this.inquiryCreatorsButton = new Button();
        this.allInquiryCreatorsCheckBox = new CheckBox();
        this.inquiryComboBox = new ComboBox();
        this.inquiryLabel = new Label();
        this.rightsSectionHeader = new IconTextField();
        this.remarkTextBox = new TextBox();
        this.remarkSectionHeader = new IconTextField();
        this.userManagementCheckBox = new CheckBox();
        this.passwordConfirmTextBox = new TextBox();
        this.passwordConfirmLabel = new Label();
        this.passwordTextBox = new TextBox();
        this.passwordLabel = new Label();
        this.blockedCheckBox = new CheckBox();
        this.loginNameTextBox = new TextBox();
        this.loginNameLabel = new Label();
        this.loginSectionHeader = new IconTextField();
        this.nameTextBox = new TextBox();
        this.nameLabel = new Label();
        this.userSectionHeader = new IconTextField();
        this.automaticCheckBox = new CheckBox();
        this.mainPanel.SuspendLayout();
        this.moduleRightsScrollable.SuspendLayout();
        this.freeTextPanel.SuspendLayout();
        this.identifierPanel.SuspendLayout();
        this.priceLevelPanel.SuspendLayout();
        this.priceGroupPanel.SuspendLayout();
        this.bankAccountPanel.SuspendLayout();
        this.exchangeRatePanel.SuspendLayout();
        this.numberSeriesPanel.SuspendLayout();
        this.jobPanel.SuspendLayout();
        this.notePanel.SuspendLayout();
        this.priceListPanel.SuspendLayout();
        this.addressPanel.SuspendLayout();
        this.orderPanel.SuspendLayout();
        this.offerPanel.SuspendLayout();
        this.inquiryPanel.SuspendLayout();
        this.SuspendLayout();
        //
        // mainPanel
        //
        this.mainPanel.Controls.Add(this.automaticCheckBox);
        this.mainPanel.Controls.Add(this.gdprWorkerCheckBox);
        this.mainPanel.Controls.Add(this.pwdChangeDaysTextBox);
        this.mainPanel.Controls.Add(this.forcePwdChangeCheckBox);
        this.mainPanel.Controls.Add(this.userCanChangePwdCheckBox);
        this.mainPanel.Controls.Add(this.requireStrongPwdCheckBox);
        this.mainPanel.Controls.Add(this.dataImportCheckBox);
        this.mainPanel.Controls.Add(this.dataExportCheckBox);
        this.mainPanel.Controls.Add(this.emailTextBox);
        this.mainPanel.Controls.Add(this.emailLabel);
        this.mainPanel.Controls.Add(this.phoneLabel);
        this.mainPanel.Controls.Add(this.phoneTextBox);
        this.mainPanel.Controls.Add(this.templateEditorCheckBox);
        this.mainPanel.Controls.Add(this.moduleRightsHeader);
        this.mainPanel.Controls.Add(this.commentTextCheckBox);
        this.mainPanel.Controls.Add(this.commentFlagCheckBox);
        this.mainPanel.Controls.Add(this.restoreBackupCheckBox);
        this.mainPanel.Controls.Add(this.backupCheckBox);
        this.mainPanel.Controls.Add(this.purchasePriceCheckBox);
        this.mainPanel.Controls.Add(this.userLockCheckBox);
        this.mainPanel.Controls.Add(this.globalSettingsCheckBox);
        this.mainPanel.Controls.Add(this.sharedFolderCheckBox);
        this.mainPanel.Controls.Add(this.agendaRightsComboBox);
        this.mainPanel.Controls.Add(this.agendaRightsLabel);
        this.mainPanel.Controls.Add(this.companyCheckBox);
        this.mainPanel.Controls.Add(this.defaultAgendaLabel);
        this.mainPanel.Controls.Add(this.defaultAgendaPicker);
        this.mainPanel.Controls.Add(this.agendasButton);
        this.mainPanel.Controls.Add(this.allAgendasCheckBox);
        this.mainPanel.Controls.Add(this.moduleRightsScrollable);
        this.mainPanel.Controls.Add(this.rightsSectionHeader);
        this.mainPanel.Controls.Add(this.remarkTextBox);
        this.mainPanel.Controls.Add(this.remarkSectionHeader);
        this.mainPanel.Controls.Add(this.userManagementCheckBox);
        this.mainPanel.Controls.Add(this.passwordConfirmTextBox);
        this.mainPanel.Controls.Add(this.passwordConfirmLabel);
        this.mainPanel.Controls.Add(this.passwordTextBox);
        this.mainPanel.Controls.Add(this.passwordLabel);
        this.mainPanel.Controls.Add(this.blockedCheckBox);
        this.mainPanel.Controls.Add(this.loginNameTextBox);
        this.mainPanel.Controls.Add(this.loginNameLabel);
        this.mainPanel.Controls.Add(this.loginSectionHeader);
        this.mainPanel.Controls.Add(this.nameTextBox);
        this.mainPanel.Controls.Add(this.nameLabel);
        this.mainPanel.Controls.Add(this.userSectionHeader);
        this.mainPanel.Dock = DockStyle.Fill;
        this.mainPanel.Location = new Point(0, 25);
        this.mainPanel.Name = StringResources.GetString(-1775820958);
        this.mainPanel.Size = new Size(1007, 665);
        this.mainPanel.TabIndex = 2;
        //
        // gdprWorkerCheckBox
        //
        this.gdprWorkerCheckBox.AutoSize = true;
        this.gdprWorkerCheckBox.Location = new Point(429, 305);
        this.gdprWorkerCheckBox.Name = StringResources.GetString(-1776092946);
        this.gdprWorkerCheckBox.Size = new Size(272, 19);
        this.gdprWorkerCheckBox.TabIndex = 107;
        this.gdprWorkerCheckBox.Text = StringResources.GetString(-1776092965);
        this.gdprWorkerCheckBox.UseVisualStyleBackColor = true;
        //
        // pwdChangeDaysTextBox
        //
        this.pwdChangeDaysTextBox.SetIsFormatted(true);
        this.pwdChangeDaysTextBox.SetDecimalDigits(0);
        this.pwdChangeDaysTextBox.SetDecimalSeparator(StringResources.GetString(-1775816275));
        this.pwdChangeDaysTextBox.SetGroupSeparator(StringResources.GetString(-1775816299));
        this.pwdChangeDaysTextBox.SetValue(new Decimal(new Int32[] { 1, 0, 0, 0 }));
        this.pwdChangeDaysTextBox.Location = new Point(309, 251);
        this.pwdChangeDaysTextBox.SetMaxValue(StringResources.GetString(-1776092290));
        this.pwdChangeDaysTextBox.SetMinValue(StringResources.GetString(-1775814339));
        this.pwdChangeDaysTextBox.Name = StringResources.GetString(-1776092315);
        this.pwdChangeDaysTextBox.ApplyValue(new Decimal(new Int32[] { 1, 0, 0, 0 }));
        this.pwdChangeDaysTextBox.Size = new Size(38, 23);
        this.pwdChangeDaysTextBox.TabIndex = 106;
        this.pwdChangeDaysTextBox.Text = StringResources.GetString(-1775814339);
        this.pwdChangeDaysTextBox.TextAlign = HorizontalAlignment.Right;
        //
        // forcePwdChangeCheckBox
        //
        this.forcePwdChangeCheckBox.AutoSize = true;
        this.forcePwdChangeCheckBox.Location = new Point(135, 253);
        this.forcePwdChangeCheckBox.Name = StringResources.GetString(-1776092348);
        this.forcePwdChangeCheckBox.Size = new Size(244, 19);
        this.forcePwdChangeCheckBox.TabIndex = 105;
        this.forcePwdChangeCheckBox.Text = StringResources.GetString(-1776092355);
        this.forcePwdChangeCheckBox.UseVisualStyleBackColor = true;
        this.forcePwdChangeCheckBox.CheckedChanged += new EventHandler(this.forcePwdChangeCheckBox_CheckedChanged);
        //
        // userCanChangePwdCheckBox
        //
        this.userCanChangePwdCheckBox.AutoSize = true;
        this.userCanChangePwdCheckBox.Location = new Point(135, 230);
        this.userCanChangePwdCheckBox.Name = StringResources.GetString(-1776092198);
        this.userCanChangePwdCheckBox.Size = new Size(183, 19);
        this.userCanChangePwdCheckBox.TabIndex = 104;
        this.userCanChangePwdCheckBox.Text = StringResources.GetString(-1776092239);
        this.userCanChangePwdCheckBox.UseVisualStyleBackColor = true;
        //
        // requireStrongPwdCheckBox
        //
        this.requireStrongPwdCheckBox.AutoSize = true;
        this.requireStrongPwdCheckBox.Location = new Point(135, 207);
        this.requireStrongPwdCheckBox.Name = StringResources.GetString(-1776092546);
        this.requireStrongPwdCheckBox.Size = new Size(146, 19);
        this.requireStrongPwdCheckBox.TabIndex = 103;
        this.requireStrongPwdCheckBox.Text = StringResources.GetString(-1776092587);
        this.requireStrongPwdCheckBox.UseVisualStyleBackColor = true;
        //
        // dataImportCheckBox
        //
        this.dataImportCheckBox.AutoSize = true;
        this.dataImportCheckBox.Location = new Point(685, 282);
        this.dataImportCheckBox.Name = StringResources.GetString(-1776092626);
        this.dataImportCheckBox.Size = new Size(135, 19);
        this.dataImportCheckBox.TabIndex = 102;
        this.dataImportCheckBox.Text = StringResources.GetString(-1775876744);
        this.dataImportCheckBox.UseVisualStyleBackColor = true;
        //
        // dataExportCheckBox
        //
        this.dataExportCheckBox.AutoSize = true;
        this.dataExportCheckBox.Location = new Point(429, 282);
        this.dataExportCheckBox.Name = StringResources.GetString(-1776092426);
        this.dataExportCheckBox.Size = new Size(132, 19);
        this.dataExportCheckBox.TabIndex = 101;
        this.dataExportCheckBox.Text = StringResources.GetString(-1775877481);
        this.dataExportCheckBox.UseVisualStyleBackColor = true;
        //
        // emailTextBox
        //
        this.emailTextBox.Location = new Point(269, 52);
        this.emailTextBox.MaxLength = 50;
        this.emailTextBox.Name = StringResources.GetString(-1775917983);
        this.emailTextBox.Size = new Size(137, 23);
        this.emailTextBox.TabIndex = 2;
        //
        // emailLabel
        //
        this.emailLabel.AutoSize = true;
        this.emailLabel.Location = new Point(225, 55);
        this.emailLabel.Name = StringResources.GetString(-1775908195);
        this.emailLabel.Size = new Size(41, 15);
        this.emailLabel.TabIndex = 30;
        this.emailLabel.Text = StringResources.GetString(-1775821490);
        //
        // phoneLabel
        //
        this.phoneLabel.AutoSize = true;
        this.phoneLabel.Location = new Point(82, 55);
        this.phoneLabel.Name = StringResources.GetString(-1775908304);
        this.phoneLabel.Size = new Size(46, 15);
        this.phoneLabel.TabIndex = 29;
        this.phoneLabel.Text = StringResources.GetString(-1775819266);
        //
        // phoneTextBox
        //
        this.phoneTextBox.Location = new Point(135, 52);
        this.phoneTextBox.MaxLength = 30;
        this.phoneTextBox.Name = StringResources.GetString(-1775821528);
        this.phoneTextBox.Size = new Size(86, 23);
        this.phoneTextBox.TabIndex = 1;
        //
        // templateEditorCheckBox
        //
        this.templateEditorCheckBox.AutoSize = true;
        this.templateEditorCheckBox.Location = new Point(429, 351);
        this.templateEditorCheckBox.Name = StringResources.GetString(-1776092450);
        this.templateEditorCheckBox.Size = new Size(403, 19);
        this.templateEditorCheckBox.TabIndex = 27;
        this.templateEditorCheckBox.Text = StringResources.GetString(-1776092493);
        this.templateEditorCheckBox.UseVisualStyleBackColor = true;
        //
        // moduleRightsHeader
        //
        this.moduleRightsHeader.SetText(StringResources.GetString(-1776091862));
        this.moduleRightsHeader.Location = new Point(7, 403);
        this.moduleRightsHeader.Name = StringResources.GetString(-1775917795);
        this.moduleRightsHeader.Size = new Size(988, 21);
        this.moduleRightsHeader.TabIndex = 26;
        this.moduleRightsHeader.TabStop = false;
        //
        // commentTextCheckBox
        //
        this.commentTextCheckBox.AutoSize = true;
        this.commentTextCheckBox.Location = new Point(685, 258);
        this.commentTextCheckBox.Name = StringResources.GetString(-1776091673);
        this.commentTextCheckBox.Size = new Size(250, 19);
        this.commentTextCheckBox.TabIndex = 25;
        this.commentTextCheckBox.Text = StringResources.GetString(-1776091685);
        this.commentTextCheckBox.UseVisualStyleBackColor = true;
        //
        // commentFlagCheckBox
        //
        this.commentFlagCheckBox.AutoSize = true;
        this.commentFlagCheckBox.Location = new Point(429, 258);
        this.commentFlagCheckBox.Name = StringResources.GetString(-1776092044);
        this.commentFlagCheckBox.Size = new Size(222, 19);
        this.commentFlagCheckBox.TabIndex = 24;
        this.commentFlagCheckBox.Text = StringResources.GetString(-1776092056);
        this.commentFlagCheckBox.UseVisualStyleBackColor = true;
        //
        // restoreBackupCheckBox
        //
        this.restoreBackupCheckBox.AutoSize = true;
        this.restoreBackupCheckBox.Location = new Point(685, 235);
        this.restoreBackupCheckBox.Name = StringResources.GetString(-1776092133);
        this.restoreBackupCheckBox.Size = new Size(201, 19);
        this.restoreBackupCheckBox.TabIndex = 23;
        this.restoreBackupCheckBox.Text = StringResources.GetString(-1776091918);
        this.restoreBackupCheckBox.UseVisualStyleBackColor = true;
        //
        // backupCheckBox
        //
        this.backupCheckBox.AutoSize = true;
        this.backupCheckBox.Location = new Point(685, 212);
        this.backupCheckBox.Name = StringResources.GetString(-1776091973);
        this.backupCheckBox.Size = new Size(186, 19);
        this.backupCheckBox.TabIndex = 22;
        this.backupCheckBox.Text = StringResources.GetString(-1776091992);
        this.backupCheckBox.UseVisualStyleBackColor = true;
        //
        // purchasePriceCheckBox
        //
        this.purchasePriceCheckBox.AutoSize = true;
        this.purchasePriceCheckBox.Location = new Point(429, 212);
        this.purchasePriceCheckBox.Name = StringResources.GetString(-1776091307);
        this.purchasePriceCheckBox.Size = new Size(228, 19);
        this.purchasePriceCheckBox.TabIndex = 14;
        this.purchasePriceCheckBox.Text = StringResources.GetString(-1776091320);
        this.purchasePriceCheckBox.UseVisualStyleBackColor = true;
        //
        // userLockCheckBox
        //
        this.userLockCheckBox.AutoSize = true;
        this.userLockCheckBox.Location = new Point(429, 235);
        this.userLockCheckBox.Name = StringResources.GetString(-1776091363);
        this.userLockCheckBox.Size = new Size(237, 19);
        this.userLockCheckBox.TabIndex = 15;
        this.userLockCheckBox.Text = StringResources.GetString(-1776091147);
        this.userLockCheckBox.UseVisualStyleBackColor = true;
        //
        // globalSettingsCheckBox
        //
        this.globalSettingsCheckBox.AutoSize = true;
        this.globalSettingsCheckBox.Location = new Point(429, 188);
        this.globalSettingsCheckBox.Name = StringResources.GetString(-1776091228);
        this.globalSettingsCheckBox.Size = new Size(308, 19);
        this.globalSettingsCheckBox.TabIndex = 13;
        this.globalSettingsCheckBox.Text = StringResources.GetString(-1776091240);
        this.globalSettingsCheckBox.UseVisualStyleBackColor = true;
        //
        // sharedFolderCheckBox
        //
        this.sharedFolderCheckBox.AutoSize = true;
        this.sharedFolderCheckBox.Location = new Point(429, 165);
        this.sharedFolderCheckBox.Name = StringResources.GetString(-1776091605);
        this.sharedFolderCheckBox.Size = new Size(345, 19);
        this.sharedFolderCheckBox.TabIndex = 12;
        this.sharedFolderCheckBox.Text = StringResources.GetString(-1776091645);
        this.sharedFolderCheckBox.UseVisualStyleBackColor = true;
        //
        // agendaRightsComboBox
        //
        this.agendaRightsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.agendaRightsComboBox.FormattingEnabled = true;
        this.agendaRightsComboBox.Location = new Point(429, 90);
        this.agendaRightsComboBox.Name = StringResources.GetString(-1776091514);
        this.agendaRightsComboBox.Size = new Size(242, 23);
        this.agendaRightsComboBox.TabIndex = 7;
        //
        // agendaRightsLabel
        //
        this.agendaRightsLabel.AutoSize = true;
        this.agendaRightsLabel.Location = new Point(429, 72);
        this.agendaRightsLabel.Name = StringResources.GetString(-1775880474);
        this.agendaRightsLabel.Size = new Size(116, 15);
        this.agendaRightsLabel.TabIndex = 21;
        this.agendaRightsLabel.Text = StringResources.GetString(-1776098955);
        //
        // companyCheckBox
        //
        this.companyCheckBox.AutoSize = true;
        this.companyCheckBox.Location = new Point(685, 92);
        this.companyCheckBox.Name = StringResources.GetString(-1776098966);
        this.companyCheckBox.Size = new Size(199, 19);
        this.companyCheckBox.TabIndex = 8;
        this.companyCheckBox.Text = StringResources.GetString(-1776099001);
        this.companyCheckBox.UseVisualStyleBackColor = true;
        //
        // defaultAgendaLabel
        //
        this.defaultAgendaLabel.AutoSize = true;
        this.defaultAgendaLabel.Location = new Point(429, 119);
        this.defaultAgendaLabel.Name = StringResources.GetString(-1775851111);
        this.defaultAgendaLabel.Size = new Size(90, 15);
        this.defaultAgendaLabel.TabIndex = 19;
        this.defaultAgendaLabel.Text = StringResources.GetString(-1776099058);
        //
        // defaultAgendaPicker
        //
        this.defaultAgendaPicker.AllowEdit(false);
        this.defaultAgendaPicker.Font = new Font(StringResources.GetString(-1775816343), 9f);
        this.defaultAgendaPicker.Location = new Point(429, 137);
        this.defaultAgendaPicker.MaximumSize = new Size(2333, 23);
        this.defaultAgendaPicker.MaxLength(32767);
        this.defaultAgendaPicker.Name = StringResources.GetString(-1776098821);
        this.defaultAgendaPicker.EditBackColor(Color.FromArgb(255, 255, 225));
        this.defaultAgendaPicker.Size = new Size(243, 23);
        this.defaultAgendaPicker.TabIndex = 10;
        this.defaultAgendaPicker.EmptyTooltip(null);
        this.defaultAgendaPicker.SelectedTooltip(null);
        this.defaultAgendaPicker.ClearTooltip(null);
        this.defaultAgendaPicker.AddSelectionRequested(new EventHandler(this.defaultAgendaPicker_SelectionRequested));
        //
        // agendasButton
        //
        this.agendasButton.Location = new Point(685, 136);
        this.agendasButton.Name = StringResources.GetString(-1776098862);
        this.agendasButton.Size = new Size(217, 27);
        this.agendasButton.TabIndex = 11;
        this.agendasButton.Text = StringResources.GetString(-1776098895);
        this.agendasButton.UseVisualStyleBackColor = true;
        this.agendasButton.Click += new EventHandler(this.agendasButton_Click);
        //
        // allAgendasCheckBox
        //
        this.allAgendasCheckBox.AutoSize = true;
        this.allAgendasCheckBox.Location = new Point(685, 115);
        this.allAgendasCheckBox.Name = StringResources.GetString(-1776099210);
        this.allAgendasCheckBox.Size = new Size(170, 19);
        this.allAgendasCheckBox.TabIndex = 9;
        this.allAgendasCheckBox.Text = StringResources.GetString(-1776099241);
        this.allAgendasCheckBox.UseVisualStyleBackColor = true;
        this.allAgendasCheckBox.CheckedChanged += new EventHandler(this.allAgendasCheckBox_CheckedChanged);
        //
        // moduleRightsScrollable
        //
        this.moduleRightsScrollable.Controls.Add(this.freeTextPanel);
        this.moduleRightsScrollable.Controls.Add(this.separatorLabel);
        this.moduleRightsScrollable.Controls.Add(this.identifierPanel);
        this.moduleRightsScrollable.Controls.Add(this.priceLevelPanel);
        this.moduleRightsScrollable.Controls.Add(this.priceGroupPanel);
        this.moduleRightsScrollable.Controls.Add(this.bankAccountPanel);
        this.moduleRightsScrollable.Controls.Add(this.exchangeRatePanel);
        this.moduleRightsScrollable.Controls.Add(this.numberSeriesPanel);
        this.moduleRightsScrollable.Controls.Add(this.jobPanel);
        this.moduleRightsScrollable.Controls.Add(this.notePanel);
        this.moduleRightsScrollable.Controls.Add(this.priceListPanel);
        this.moduleRightsScrollable.Controls.Add(this.addressPanel);
        this.moduleRightsScrollable.Controls.Add(this.orderPanel);
        this.moduleRightsScrollable.Controls.Add(this.offerPanel);
        this.moduleRightsScrollable.Controls.Add(this.inquiryPanel);
        this.moduleRightsScrollable.Location = new Point(19, 426);
        this.moduleRightsScrollable.Name = StringResources.GetString(-1776099286);
        this.moduleRightsScrollable.Size = new Size(976, 219);
        this.moduleRightsScrollable.TabIndex = 15;
        //
        // freeTextPanel
        //
        this.freeTextPanel.BackColor = Color.FromArgb(234, 234, 234);
        this.freeTextPanel.Controls.Add(this.freeTextComboBox);
        this.freeTextPanel.Controls.Add(this.freeTextLabel);
        this.freeTextPanel.Dock = DockStyle.Top;
        this.freeTextPanel.Location = new Point(0, 531);
        this.freeTextPanel.Name = StringResources.GetString(-1776099326);
        this.freeTextPanel.Size = new Size(959, 33);
        this.freeTextPanel.TabIndex = 14;
        //
        // freeTextComboBox
        //
        this.freeTextComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.freeTextComboBox.FormattingEnabled = true;
        this.freeTextComboBox.Location = new Point(191, 5);
        this.freeTextComboBox.Name = StringResources.GetString(-1776099074);
        this.freeTextComboBox.Size = new Size(242, 23);
        this.freeTextComboBox.TabIndex = 1;
        //
        // freeTextLabel
        //
        this.freeTextLabel.AutoSize = true;
        this.freeTextLabel.Location = new Point(58, 9);
        this.freeTextLabel.Name = StringResources.GetString(-1775907361);
        this.freeTextLabel.Size = new Size(122, 15);
        this.freeTextLabel.TabIndex = 0;
        this.freeTextLabel.Text = StringResources.GetString(-1776099096);
        //
        // separatorLabel
        //
        this.separatorLabel.BackColor = Color.Transparent;
        this.separatorLabel.SetAccentColor(Color.SteelBlue);
        this.separatorLabel.ForeColor = Color.SteelBlue;
        this.separatorLabel.Location = new Point(0, 650);
        this.separatorLabel.Margin = new Padding(3, 0, 3, 0);
        this.separatorLabel.Name = StringResources.GetString(-1776099141);
        this.separatorLabel.Size = new Size(909, 18);
        this.separatorLabel.TabIndex = 13;
        this.separatorLabel.TabStop = false;
        this.separatorLabel.SetHighlighted(false);
        //
        // identifierPanel
        //
        this.identifierPanel.Controls.Add(this.identifierComboBox);
        this.identifierPanel.Controls.Add(this.identifierLabel);
        this.identifierPanel.Dock = DockStyle.Top;
        this.identifierPanel.Location = new Point(0, 498);
        this.identifierPanel.Name = StringResources.GetString(-1776099158);
        this.identifierPanel.Size = new Size(959, 33);
        this.identifierPanel.TabIndex = 12;
        //
        // identifierComboBox
        //
        this.identifierComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.identifierComboBox.FormattingEnabled = true;
        this.identifierComboBox.Location = new Point(191, 5);
        this.identifierComboBox.Name = StringResources.GetString(-1776099198);
        this.identifierComboBox.Size = new Size(242, 23);
        this.identifierComboBox.TabIndex = 1;
        //
        // identifierLabel
        //
        this.identifierLabel.AutoSize = true;
        this.identifierLabel.Location = new Point(62, 9);
        this.identifierLabel.Name = StringResources.GetString(-1775907481);
        this.identifierLabel.Size = new Size(122, 15);
        this.identifierLabel.TabIndex = 0;
        this.identifierLabel.Text = StringResources.GetString(-1776010380);
        //
        // priceLevelPanel
        //
        this.priceLevelPanel.BackColor = Color.FromArgb(234, 234, 234);
        this.priceLevelPanel.Controls.Add(this.priceLevelComboBox);
        this.priceLevelPanel.Controls.Add(this.priceLevelLabel);
        this.priceLevelPanel.Dock = DockStyle.Top;
        this.priceLevelPanel.Location = new Point(0, 465);
        this.priceLevelPanel.Name = StringResources.GetString(-1775864027);
        this.priceLevelPanel.Size = new Size(959, 33);
        this.priceLevelPanel.TabIndex = 11;
        //
        // priceLevelComboBox
        //
        this.priceLevelComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.priceLevelComboBox.FormattingEnabled = true;
        this.priceLevelComboBox.Location = new Point(191, 5);
        this.priceLevelComboBox.Name = StringResources.GetString(-1776098440);
        this.priceLevelComboBox.Size = new Size(242, 23);
        this.priceLevelComboBox.TabIndex = 1;
        //
        // priceLevelLabel
        //
        this.priceLevelLabel.AutoSize = true;
        this.priceLevelLabel.Location = new Point(41, 9);
        this.priceLevelLabel.Name = StringResources.GetString(-1775908492);
        this.priceLevelLabel.Size = new Size(138, 15);
        this.priceLevelLabel.TabIndex = 0;
        this.priceLevelLabel.Text = StringResources.GetString(-1775894180);
        //
        // priceGroupPanel
        //
        this.priceGroupPanel.Controls.Add(this.priceGroupComboBox);
        this.priceGroupPanel.Controls.Add(this.priceGroupLabel);
        this.priceGroupPanel.Dock = DockStyle.Top;
        this.priceGroupPanel.Location = new Point(0, 432);
        this.priceGroupPanel.Name = StringResources.GetString(-1776098466);
        this.priceGroupPanel.Size = new Size(959, 33);
        this.priceGroupPanel.TabIndex = 10;
        //
        // priceGroupComboBox
        //
        this.priceGroupComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.priceGroupComboBox.FormattingEnabled = true;
        this.priceGroupComboBox.Location = new Point(191, 5);
        this.priceGroupComboBox.Name = StringResources.GetString(-1776098487);
        this.priceGroupComboBox.Size = new Size(242, 23);
        this.priceGroupComboBox.TabIndex = 1;
        //
        // priceGroupLabel
        //
        this.priceGroupLabel.AutoSize = true;
        this.priceGroupLabel.Location = new Point(37, 9);
        this.priceGroupLabel.Name = StringResources.GetString(-1775906860);
        this.priceGroupLabel.Size = new Size(140, 15);
        this.priceGroupLabel.TabIndex = 0;
        this.priceGroupLabel.Text = StringResources.GetString(-1775863360);
        //
        // bankAccountPanel
        //
        this.bankAccountPanel.BackColor = Color.FromArgb(234, 234, 234);
        this.bankAccountPanel.Controls.Add(this.bankAccountComboBox);
        this.bankAccountPanel.Controls.Add(this.bankAccountLabel);
        this.bankAccountPanel.Dock = DockStyle.Top;
        this.bankAccountPanel.Location = new Point(0, 399);
        this.bankAccountPanel.Name = StringResources.GetString(-1776098513);
        this.bankAccountPanel.Size = new Size(959, 33);
        this.bankAccountPanel.TabIndex = 8;
        //
        // bankAccountComboBox
        //
        this.bankAccountComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.bankAccountComboBox.FormattingEnabled = true;
        this.bankAccountComboBox.Location = new Point(191, 5);
        this.bankAccountComboBox.Name = StringResources.GetString(-1776098535);
        this.bankAccountComboBox.Size = new Size(242, 23);
        this.bankAccountComboBox.TabIndex = 1;
        //
        // bankAccountLabel
        //
        this.bankAccountLabel.AutoSize = true;
        this.bankAccountLabel.Location = new Point(36, 9);
        this.bankAccountLabel.Name = StringResources.GetString(-1775906988);
        this.bankAccountLabel.Size = new Size(140, 15);
        this.bankAccountLabel.TabIndex = 0;
        this.bankAccountLabel.Text = StringResources.GetString(-1775780739);
        //
        // exchangeRatePanel
        //
        this.exchangeRatePanel.Controls.Add(this.exchangeRateComboBox);
        this.exchangeRatePanel.Controls.Add(this.exchangeRateLabel);
        this.exchangeRatePanel.Dock = DockStyle.Top;
        this.exchangeRatePanel.Location = new Point(0, 366);
        this.exchangeRatePanel.Name = StringResources.GetString(-1776098306);
        this.exchangeRatePanel.Size = new Size(959, 33);
        this.exchangeRatePanel.TabIndex = 5;
        //
        // exchangeRateComboBox
        //
        this.exchangeRateComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.exchangeRateComboBox.FormattingEnabled = true;
        this.exchangeRateComboBox.Location = new Point(191, 5);
        this.exchangeRateComboBox.Name = StringResources.GetString(-1776098346);
        this.exchangeRateComboBox.Size = new Size(242, 23);
        this.exchangeRateComboBox.TabIndex = 1;
        //
        // exchangeRateLabel
        //
        this.exchangeRateLabel.AutoSize = true;
        this.exchangeRateLabel.Location = new Point(96, 9);
        this.exchangeRateLabel.Name = StringResources.GetString(-1775910597);
        this.exchangeRateLabel.Size = new Size(83, 15);
        this.exchangeRateLabel.TabIndex = 0;
        this.exchangeRateLabel.Text = StringResources.GetString(-1776000939);
        //
        // numberSeriesPanel
        //
        this.numberSeriesPanel.BackColor = Color.FromArgb(234, 234, 234);
        this.numberSeriesPanel.Controls.Add(this.numberSeriesComboBox);
        this.numberSeriesPanel.Controls.Add(this.numberSeriesLabel);
        this.numberSeriesPanel.Dock = DockStyle.Top;
        this.numberSeriesPanel.Location = new Point(0, 333);
        this.numberSeriesPanel.Name = StringResources.GetString(-1776098355);
        this.numberSeriesPanel.Size = new Size(959, 33);
        this.numberSeriesPanel.TabIndex = 6;
        //
        // numberSeriesComboBox
        //
        this.numberSeriesComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.numberSeriesComboBox.FormattingEnabled = true;
        this.numberSeriesComboBox.Location = new Point(191, 5);
        this.numberSeriesComboBox.Name = StringResources.GetString(-1776098394);
        this.numberSeriesComboBox.Size = new Size(242, 23);
        this.numberSeriesComboBox.TabIndex = 1;
        //
        // numberSeriesLabel
        //
        this.numberSeriesLabel.AutoSize = true;
        this.numberSeriesLabel.Location = new Point(56, 9);
        this.numberSeriesLabel.Name = StringResources.GetString(-1775850410);
        this.numberSeriesLabel.Size = new Size(120, 15);
        this.numberSeriesLabel.TabIndex = 0;
        this.numberSeriesLabel.Text = StringResources.GetString(-1776098402);
        //
        // jobPanel
        //
        this.jobPanel.Controls.Add(this.jobMultiRecordsCheckBox);
        this.jobPanel.Controls.Add(this.jobOtherCheckBox);
        this.jobPanel.Controls.Add(this.jobPdfCheckBox);
        this.jobPanel.Controls.Add(this.jobExportLabel);
        this.jobPanel.Controls.Add(this.jobPrintCheckBox);
        this.jobPanel.Controls.Add(this.jobComboBox);
        this.jobPanel.Controls.Add(this.jobLabel);
        this.jobPanel.Dock = DockStyle.Top;
        this.jobPanel.Location = new Point(0, 300);
        this.jobPanel.Name = StringResources.GetString(-1776098719);
        this.jobPanel.Size = new Size(959, 33);
        this.jobPanel.TabIndex = 7;
        //
        // jobMultiRecordsCheckBox
        //
        this.jobMultiRecordsCheckBox.AutoSize = true;
        this.jobMultiRecordsCheckBox.Location = new Point(793, 7);
        this.jobMultiRecordsCheckBox.Name = StringResources.GetString(-1776098722);
        this.jobMultiRecordsCheckBox.Size = new Size(152, 19);
        this.jobMultiRecordsCheckBox.TabIndex = 22;
        this.jobMultiRecordsCheckBox.Text = StringResources.GetString(-1776142018);
        this.jobMultiRecordsCheckBox.UseVisualStyleBackColor = true;
        //
        // jobOtherCheckBox
        //
        this.jobOtherCheckBox.AutoSize = true;
        this.jobOtherCheckBox.Location = new Point(703, 7);
        this.jobOtherCheckBox.Name = StringResources.GetString(-1776098754);
        this.jobOtherCheckBox.Size = new Size(81, 19);
        this.jobOtherCheckBox.TabIndex = 20;
        this.jobOtherCheckBox.Text = StringResources.GetString(-1776146639);
        this.jobOtherCheckBox.UseVisualStyleBackColor = true;
        //
        // jobPdfCheckBox
        //
        this.jobPdfCheckBox.AutoSize = true;
        this.jobPdfCheckBox.Location = new Point(604, 7);
        this.jobPdfCheckBox.Name = StringResources.GetString(-1776098793);
        this.jobPdfCheckBox.Size = new Size(83, 19);
        this.jobPdfCheckBox.TabIndex = 19;
        this.jobPdfCheckBox.Text = StringResources.GetString(-1776146624);
        this.jobPdfCheckBox.UseVisualStyleBackColor = true;
        //
        // jobExportLabel
        //
        this.jobExportLabel.AutoSize = true;
        this.jobExportLabel.Location = new Point(449, 8);
        this.jobExportLabel.Name = StringResources.GetString(-1775910072);
        this.jobExportLabel.Size = new Size(47, 15);
        this.jobExportLabel.TabIndex = 18;
        this.jobExportLabel.Text = StringResources.GetString(-1776098802);
        //
        // jobPrintCheckBox
        //
        this.jobPrintCheckBox.AutoSize = true;
        this.jobPrintCheckBox.Location = new Point(505, 7);
        this.jobPrintCheckBox.Name = StringResources.GetString(-1776098575);
        this.jobPrintCheckBox.Size = new Size(85, 19);
        this.jobPrintCheckBox.TabIndex = 17;
        this.jobPrintCheckBox.Text = StringResources.GetString(-1776148207);
        this.jobPrintCheckBox.UseVisualStyleBackColor = true;
        //
        // jobComboBox
        //
        this.jobComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.jobComboBox.FormattingEnabled = true;
        this.jobComboBox.Location = new Point(191, 5);
        this.jobComboBox.Name = StringResources.GetString(-1776098602);
        this.jobComboBox.Size = new Size(242, 23);
        this.jobComboBox.TabIndex = 1;
        //
        // jobLabel
        //
        this.jobLabel.AutoSize = true;
        this.jobLabel.Location = new Point(85, 9);
        this.jobLabel.Name = StringResources.GetString(-1775907624);
        this.jobLabel.Size = new Size(91, 15);
        this.jobLabel.TabIndex = 0;
        this.jobLabel.Text = StringResources.GetString(-1776098622);
        //
        // notePanel
        //
        this.notePanel.BackColor = Color.FromArgb(234, 234, 234);
        this.notePanel.Controls.Add(this.noteMultiRecordsCheckBox);
        this.notePanel.Controls.Add(this.noteOtherCheckBox);
        this.notePanel.Controls.Add(this.notePdfCheckBox);
        this.notePanel.Controls.Add(this.noteExportLabel);
        this.notePanel.Controls.Add(this.notePrintCheckBox);
        this.notePanel.Controls.Add(this.noteComboBox);
        this.notePanel.Controls.Add(this.noteLabel);
        this.notePanel.Dock = DockStyle.Top;
        this.notePanel.Location = new Point(0, 267);
        this.notePanel.Name = StringResources.GetString(-1776098625);
        this.notePanel.Size = new Size(959, 33);
        this.notePanel.TabIndex = 9;
        //
        // noteMultiRecordsCheckBox
        //
        this.noteMultiRecordsCheckBox.AutoSize = true;
        this.noteMultiRecordsCheckBox.Location = new Point(793, 7);
        this.noteMultiRecordsCheckBox.Name = StringResources.GetString(-1776098643);
        this.noteMultiRecordsCheckBox.Size = new Size(152, 19);
        this.noteMultiRecordsCheckBox.TabIndex = 21;
        this.noteMultiRecordsCheckBox.Text = StringResources.GetString(-1776142018);
        this.noteMultiRecordsCheckBox.UseVisualStyleBackColor = true;
        //
        // noteOtherCheckBox
        //
        this.noteOtherCheckBox.AutoSize = true;
        this.noteOtherCheckBox.Location = new Point(703, 7);
        this.noteOtherCheckBox.Name = StringResources.GetString(-1776098678);
        this.noteOtherCheckBox.Size = new Size(81, 19);
        this.noteOtherCheckBox.TabIndex = 20;
        this.noteOtherCheckBox.Text = StringResources.GetString(-1776146639);
        this.noteOtherCheckBox.UseVisualStyleBackColor = true;
        //
        // notePdfCheckBox
        //
        this.notePdfCheckBox.AutoSize = true;
        this.notePdfCheckBox.Location = new Point(604, 7);
        this.notePdfCheckBox.Name = StringResources.GetString(-1776097952);
        this.notePdfCheckBox.Size = new Size(83, 19);
        this.notePdfCheckBox.TabIndex = 19;
        this.notePdfCheckBox.Text = StringResources.GetString(-1776146624);
        this.notePdfCheckBox.UseVisualStyleBackColor = true;
        //
        // noteExportLabel
        //
        this.noteExportLabel.AutoSize = true;
        this.noteExportLabel.Location = new Point(449, 8);
        this.noteExportLabel.Name = StringResources.GetString(-1775909942);
        this.noteExportLabel.Size = new Size(47, 15);
        this.noteExportLabel.TabIndex = 18;
        this.noteExportLabel.Text = StringResources.GetString(-1776098802);
        //
        // notePrintCheckBox
        //
        this.notePrintCheckBox.AutoSize = true;
        this.notePrintCheckBox.Location = new Point(505, 7);
        this.notePrintCheckBox.Name = StringResources.GetString(-1776097960);
        this.notePrintCheckBox.Size = new Size(85, 19);
        this.notePrintCheckBox.TabIndex = 17;
        this.notePrintCheckBox.Text = StringResources.GetString(-1776148207);
        this.notePrintCheckBox.UseVisualStyleBackColor = true;
        //
        // noteComboBox
        //
        this.noteComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.noteComboBox.FormattingEnabled = true;
        this.noteComboBox.Location = new Point(191, 5);
        this.noteComboBox.Name = StringResources.GetString(-1776097986);
        this.noteComboBox.Size = new Size(242, 23);
        this.noteComboBox.TabIndex = 1;
        //
        // noteLabel
        //
        this.noteLabel.AutoSize = true;
        this.noteLabel.Location = new Point(85, 9);
        this.noteLabel.Name = StringResources.GetString(-1775908796);
        this.noteLabel.Size = new Size(100, 15);
        this.noteLabel.TabIndex = 0;
        this.noteLabel.Text = StringResources.GetString(-1776098005);
        //
        // priceListPanel
        //
        this.priceListPanel.Controls.Add(this.priceListMultiRecordsCheckBox);
        this.priceListPanel.Controls.Add(this.priceListOtherCheckBox);
        this.priceListPanel.Controls.Add(this.priceListPdfCheckBox);
        this.priceListPanel.Controls.Add(this.priceListExportLabel);
        this.priceListPanel.Controls.Add(this.priceListPrintCheckBox);
        this.priceListPanel.Controls.Add(this.priceListComboBox);
        this.priceListPanel.Controls.Add(this.priceListLabel);
        this.priceListPanel.Dock = DockStyle.Top;
        this.priceListPanel.Location = new Point(0, 234);
        this.priceListPanel.Name = StringResources.GetString(-1776098044);
        this.priceListPanel.Size = new Size(959, 33);
        this.priceListPanel.TabIndex = 4;
        //
        // priceListMultiRecordsCheckBox
        //
        this.priceListMultiRecordsCheckBox.AutoSize = true;
        this.priceListMultiRecordsCheckBox.Location = new Point(793, 7);
        this.priceListMultiRecordsCheckBox.Name = StringResources.GetString(-1776097801);
        this.priceListMultiRecordsCheckBox.Size = new Size(152, 19);
        this.priceListMultiRecordsCheckBox.TabIndex = 18;
        this.priceListMultiRecordsCheckBox.Text = StringResources.GetString(-1776142018);
        this.priceListMultiRecordsCheckBox.UseVisualStyleBackColor = true;
        //
        // priceListOtherCheckBox
        //
        this.priceListOtherCheckBox.AutoSize = true;
        this.priceListOtherCheckBox.Location = new Point(703, 7);
        this.priceListOtherCheckBox.Name = StringResources.GetString(-1776097815);
        this.priceListOtherCheckBox.Size = new Size(81, 19);
        this.priceListOtherCheckBox.TabIndex = 16;
        this.priceListOtherCheckBox.Text = StringResources.GetString(-1776146639);
        this.priceListOtherCheckBox.UseVisualStyleBackColor = true;
        //
        // priceListPdfCheckBox
        //
        this.priceListPdfCheckBox.AutoSize = true;
        this.priceListPdfCheckBox.Location = new Point(604, 7);
        this.priceListPdfCheckBox.Name = StringResources.GetString(-1776097856);
        this.priceListPdfCheckBox.Size = new Size(83, 19);
        this.priceListPdfCheckBox.TabIndex = 15;
        this.priceListPdfCheckBox.Text = StringResources.GetString(-1776146624);
        this.priceListPdfCheckBox.UseVisualStyleBackColor = true;
        //
        // priceListExportLabel
        //
        this.priceListExportLabel.AutoSize = true;
        this.priceListExportLabel.Location = new Point(449, 8);
        this.priceListExportLabel.Name = StringResources.GetString(-1775910672);
        this.priceListExportLabel.Size = new Size(47, 15);
        this.priceListExportLabel.TabIndex = 14;
        this.priceListExportLabel.Text = StringResources.GetString(-1776098802);
        //
        // priceListPrintCheckBox
        //
        this.priceListPrintCheckBox.AutoSize = true;
        this.priceListPrintCheckBox.Location = new Point(505, 7);
        this.priceListPrintCheckBox.Name = StringResources.GetString(-1776097859);
        this.priceListPrintCheckBox.Size = new Size(85, 19);
        this.priceListPrintCheckBox.TabIndex = 13;
        this.priceListPrintCheckBox.Text = StringResources.GetString(-1776148207);
        this.priceListPrintCheckBox.UseVisualStyleBackColor = true;
        //
        // priceListComboBox
        //
        this.priceListComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.priceListComboBox.FormattingEnabled = true;
        this.priceListComboBox.Location = new Point(191, 5);
        this.priceListComboBox.Name = StringResources.GetString(-1776097900);
        this.priceListComboBox.Size = new Size(242, 23);
        this.priceListComboBox.TabIndex = 1;
        //
        // priceListLabel
        //
        this.priceListLabel.AutoSize = true;
        this.priceListLabel.Location = new Point(108, 9);
        this.priceListLabel.Name = StringResources.GetString(-1775903038);
        this.priceListLabel.Size = new Size(75, 15);
        this.priceListLabel.TabIndex = 0;
        this.priceListLabel.Text = StringResources.GetString(-1776097918);
        //
        // addressPanel
        //
        this.addressPanel.BackColor = Color.FromArgb(234, 234, 234);
        this.addressPanel.Controls.Add(this.addressMultiRecordsCheckBox);
        this.addressPanel.Controls.Add(this.addressOtherCheckBox);
        this.addressPanel.Controls.Add(this.addressPdfCheckBox);
        this.addressPanel.Controls.Add(this.addressExportLabel);
        this.addressPanel.Controls.Add(this.addressPrintCheckBox);
        this.addressPanel.Controls.Add(this.addressComboBox);
        this.addressPanel.Controls.Add(this.addressLabel);
        this.addressPanel.Dock = DockStyle.Top;
        this.addressPanel.Location = new Point(0, 201);
        this.addressPanel.Name = StringResources.GetString(-1776098192);
        this.addressPanel.Size = new Size(959, 33);
        this.addressPanel.TabIndex = 3;
        //
        // addressMultiRecordsCheckBox
        //
        this.addressMultiRecordsCheckBox.AutoSize = true;
        this.addressMultiRecordsCheckBox.Location = new Point(793, 7);
        this.addressMultiRecordsCheckBox.Name = StringResources.GetString(-1776098198);
        this.addressMultiRecordsCheckBox.Size = new Size(152, 19);
        this.addressMultiRecordsCheckBox.TabIndex = 17;
        this.addressMultiRecordsCheckBox.Text = StringResources.GetString(-1776142018);
        this.addressMultiRecordsCheckBox.UseVisualStyleBackColor = true;
        //
        // addressOtherCheckBox
        //
        this.addressOtherCheckBox.AutoSize = true;
        this.addressOtherCheckBox.Location = new Point(703, 7);
        this.addressOtherCheckBox.Name = StringResources.GetString(-1776098227);
        this.addressOtherCheckBox.Size = new Size(81, 19);
        this.addressOtherCheckBox.TabIndex = 16;
        this.addressOtherCheckBox.Text = StringResources.GetString(-1776146639);
        this.addressOtherCheckBox.UseVisualStyleBackColor = true;
        //
        // addressPdfCheckBox
        //
        this.addressPdfCheckBox.AutoSize = true;
        this.addressPdfCheckBox.Location = new Point(604, 7);
        this.addressPdfCheckBox.Name = StringResources.GetString(-1776098267);
        this.addressPdfCheckBox.Size = new Size(83, 19);
        this.addressPdfCheckBox.TabIndex = 15;
        this.addressPdfCheckBox.Text = StringResources.GetString(-1776146624);
        this.addressPdfCheckBox.UseVisualStyleBackColor = true;
        //
        // addressExportLabel
        //
        this.addressExportLabel.AutoSize = true;
        this.addressExportLabel.Location = new Point(449, 8);
        this.addressExportLabel.Name = StringResources.GetString(-1775909179);
        this.addressExportLabel.Size = new Size(47, 15);
        this.addressExportLabel.TabIndex = 14;
        this.addressExportLabel.Text = StringResources.GetString(-1776098802);
        //
        // addressPrintCheckBox
        //
        this.addressPrintCheckBox.AutoSize = true;
        this.addressPrintCheckBox.Location = new Point(505, 7);
        this.addressPrintCheckBox.Name = StringResources.GetString(-1776098273);
        this.addressPrintCheckBox.Size = new Size(85, 19);
        this.addressPrintCheckBox.TabIndex = 13;
        this.addressPrintCheckBox.Text = StringResources.GetString(-1776148207);
        this.addressPrintCheckBox.UseVisualStyleBackColor = true;
        //
        // addressComboBox
        //
        this.addressComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.addressComboBox.FormattingEnabled = true;
        this.addressComboBox.Location = new Point(191, 5);
        this.addressComboBox.Name = StringResources.GetString(-1776098057);
        this.addressComboBox.Size = new Size(242, 23);
        this.addressComboBox.TabIndex = 1;
        //
        // addressLabel
        //
        this.addressLabel.AutoSize = true;
        this.addressLabel.Location = new Point(70, 9);
        this.addressLabel.Name = StringResources.GetString(-1775849603);
        this.addressLabel.Size = new Size(116, 15);
        this.addressLabel.TabIndex = 0;
        this.addressLabel.Text = StringResources.GetString(-1776098078);
        //
        // orderPanel
        //
        this.orderPanel.Controls.Add(this.orderMultiRecordsCheckBox);
        this.orderPanel.Controls.Add(this.orderOtherCheckBox);
        this.orderPanel.Controls.Add(this.orderPdfCheckBox);
        this.orderPanel.Controls.Add(this.orderExportLabel);
        this.orderPanel.Controls.Add(this.orderPrintCheckBox);
        this.orderPanel.Controls.Add(this.orderCreatorsButton);
        this.orderPanel.Controls.Add(this.allOrderCreatorsCheckBox);
        this.orderPanel.Controls.Add(this.orderComboBox);
        this.orderPanel.Controls.Add(this.orderLabel);
        this.orderPanel.Dock = DockStyle.Top;
        this.orderPanel.Location = new Point(0, 134);
        this.orderPanel.Name = StringResources.GetString(-1776098121);
        this.orderPanel.Size = new Size(959, 67);
        this.orderPanel.TabIndex = 2;
        //
        // orderMultiRecordsCheckBox
        //
        this.orderMultiRecordsCheckBox.AutoSize = true;
        this.orderMultiRecordsCheckBox.Location = new Point(793, 37);
        this.orderMultiRecordsCheckBox.Name = StringResources.GetString(-1776098141);
        this.orderMultiRecordsCheckBox.Size = new Size(152, 19);
        this.orderMultiRecordsCheckBox.TabIndex = 14;
        this.orderMultiRecordsCheckBox.Text = StringResources.GetString(-1776142018);
        this.orderMultiRecordsCheckBox.UseVisualStyleBackColor = true;
        //
        // orderOtherCheckBox
        //
        this.orderOtherCheckBox.AutoSize = true;
        this.orderOtherCheckBox.Location = new Point(703, 37);
        this.orderOtherCheckBox.Name = StringResources.GetString(-1776098162);
        this.orderOtherCheckBox.Size = new Size(81, 19);
        this.orderOtherCheckBox.TabIndex = 12;
        this.orderOtherCheckBox.Text = StringResources.GetString(-1776146639);
        this.orderOtherCheckBox.UseVisualStyleBackColor = true;
        //
        // orderPdfCheckBox
        //
        this.orderPdfCheckBox.AutoSize = true;
        this.orderPdfCheckBox.Location = new Point(604, 37);
        this.orderPdfCheckBox.Name = StringResources.GetString(-1776097438);
        this.orderPdfCheckBox.Size = new Size(83, 19);
        this.orderPdfCheckBox.TabIndex = 11;
        this.orderPdfCheckBox.Text = StringResources.GetString(-1776146624);
        this.orderPdfCheckBox.UseVisualStyleBackColor = true;
        //
        // orderExportLabel
        //
        this.orderExportLabel.AutoSize = true;
        this.orderExportLabel.Location = new Point(449, 38);
        this.orderExportLabel.Name = StringResources.GetString(-1775909205);
        this.orderExportLabel.Size = new Size(47, 15);
        this.orderExportLabel.TabIndex = 10;
        this.orderExportLabel.Text = StringResources.GetString(-1776098802);
        //
        // orderPrintCheckBox
        //
        this.orderPrintCheckBox.AutoSize = true;
        this.orderPrintCheckBox.Location = new Point(505, 37);
        this.orderPrintCheckBox.Name = StringResources.GetString(-1776097448);
        this.orderPrintCheckBox.Size = new Size(85, 19);
        this.orderPrintCheckBox.TabIndex = 9;
        this.orderPrintCheckBox.Text = StringResources.GetString(-1776148207);
        this.orderPrintCheckBox.UseVisualStyleBackColor = true;
        //
        // orderCreatorsButton
        //
        this.orderCreatorsButton.Location = new Point(703, 3);
        this.orderCreatorsButton.Name = StringResources.GetString(-1776097476);
        this.orderCreatorsButton.Size = new Size(112, 27);
        this.orderCreatorsButton.TabIndex = 5;
        this.orderCreatorsButton.Text = StringResources.GetString(-1776097526);
        this.orderCreatorsButton.UseVisualStyleBackColor = true;
        this.orderCreatorsButton.Click += new EventHandler(this.orderCreatorsButton_Click);
        //
        // allOrderCreatorsCheckBox
        //
        this.allOrderCreatorsCheckBox.AutoSize = true;
        this.allOrderCreatorsCheckBox.Location = new Point(449, 7);
        this.allOrderCreatorsCheckBox.Name = StringResources.GetString(-1776097321);
        this.allOrderCreatorsCheckBox.Size = new Size(230, 19);
        this.allOrderCreatorsCheckBox.TabIndex = 4;
        this.allOrderCreatorsCheckBox.Text = StringResources.GetString(-1776097369);
        this.allOrderCreatorsCheckBox.UseVisualStyleBackColor = true;
        this.allOrderCreatorsCheckBox.CheckedChanged += new EventHandler(this.allOrderCreatorsCheckBox_CheckedChanged);
        //
        // orderComboBox
        //
        this.orderComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.orderComboBox.FormattingEnabled = true;
        this.orderComboBox.Location = new Point(191, 5);
        this.orderComboBox.Name = StringResources.GetString(-1776097708);
        this.orderComboBox.Size = new Size(242, 23);
        this.orderComboBox.TabIndex = 1;
        //
        // orderLabel
        //
        this.orderLabel.AutoSize = true;
        this.orderLabel.Location = new Point(24, 9);
        this.orderLabel.Name = StringResources.GetString(-1775907684);
        this.orderLabel.Size = new Size(156, 15);
        this.orderLabel.TabIndex = 0;
        this.orderLabel.Text = StringResources.GetString(-1776097713);
        //
        // offerPanel
        //
        this.offerPanel.BackColor = Color.FromArgb(234, 234, 234);
        this.offerPanel.Controls.Add(this.offerMultiRecordsCheckBox);
        this.offerPanel.Controls.Add(this.offerOtherCheckBox);
        this.offerPanel.Controls.Add(this.offerPdfCheckBox);
        this.offerPanel.Controls.Add(this.offerExportLabel);
        this.offerPanel.Controls.Add(this.offerPrintCheckBox);
        this.offerPanel.Controls.Add(this.offerCreatorsButton);
        this.offerPanel.Controls.Add(this.allOfferCreatorsCheckBox);
        this.offerPanel.Controls.Add(this.offerComboBox);
        this.offerPanel.Controls.Add(this.offerLabel);
        this.offerPanel.Dock = DockStyle.Top;
        this.offerPanel.Location = new Point(0, 67);
        this.offerPanel.Name = StringResources.GetString(-1776097745);
        this.offerPanel.Size = new Size(959, 67);
        this.offerPanel.TabIndex = 1;
        //
        // offerMultiRecordsCheckBox
        //
        this.offerMultiRecordsCheckBox.AutoSize = true;
        this.offerMultiRecordsCheckBox.Location = new Point(793, 37);
        this.offerMultiRecordsCheckBox.Name = StringResources.GetString(-1776097764);
        this.offerMultiRecordsCheckBox.Size = new Size(152, 19);
        this.offerMultiRecordsCheckBox.TabIndex = 13;
        this.offerMultiRecordsCheckBox.Text = StringResources.GetString(-1776142018);
        this.offerMultiRecordsCheckBox.UseVisualStyleBackColor = true;
        //
        // offerOtherCheckBox
        //
        this.offerOtherCheckBox.AutoSize = true;
        this.offerOtherCheckBox.Location = new Point(703, 37);
        this.offerOtherCheckBox.Name = StringResources.GetString(-1776097540);
        this.offerOtherCheckBox.Size = new Size(81, 19);
        this.offerOtherCheckBox.TabIndex = 12;
        this.offerOtherCheckBox.Text = StringResources.GetString(-1776146639);
        this.offerOtherCheckBox.UseVisualStyleBackColor = true;
        //
        // offerPdfCheckBox
        //
        this.offerPdfCheckBox.AutoSize = true;
        this.offerPdfCheckBox.Location = new Point(604, 37);
        this.offerPdfCheckBox.Name = StringResources.GetString(-1776097579);
        this.offerPdfCheckBox.Size = new Size(83, 19);
        this.offerPdfCheckBox.TabIndex = 11;
        this.offerPdfCheckBox.Text = StringResources.GetString(-1776146624);
        this.offerPdfCheckBox.UseVisualStyleBackColor = true;
        //
        // offerExportLabel
        //
        this.offerExportLabel.AutoSize = true;
        this.offerExportLabel.Location = new Point(449, 38);
        this.offerExportLabel.Name = StringResources.GetString(-1775909128);
        this.offerExportLabel.Size = new Size(47, 15);
        this.offerExportLabel.TabIndex = 10;
        this.offerExportLabel.Text = StringResources.GetString(-1776098802);
        //
        // offerPrintCheckBox
        //
        this.offerPrintCheckBox.AutoSize = true;
        this.offerPrintCheckBox.Location = new Point(505, 37);
        this.offerPrintCheckBox.Name = StringResources.GetString(-1776097588);
        this.offerPrintCheckBox.Size = new Size(85, 19);
        this.offerPrintCheckBox.TabIndex = 9;
        this.offerPrintCheckBox.Text = StringResources.GetString(-1776148207);
        this.offerPrintCheckBox.UseVisualStyleBackColor = true;
        //
        // offerCreatorsButton
        //
        this.offerCreatorsButton.Location = new Point(703, 3);
        this.offerCreatorsButton.Name = StringResources.GetString(-1776097627);
        this.offerCreatorsButton.Size = new Size(112, 27);
        this.offerCreatorsButton.TabIndex = 4;
        this.offerCreatorsButton.Text = StringResources.GetString(-1776097526);
        this.offerCreatorsButton.UseVisualStyleBackColor = true;
        this.offerCreatorsButton.Click += new EventHandler(this.offerCreatorsButton_Click);
        //
        // allOfferCreatorsCheckBox
        //
        this.allOfferCreatorsCheckBox.AutoSize = true;
        this.allOfferCreatorsCheckBox.Location = new Point(449, 7);
        this.allOfferCreatorsCheckBox.Name = StringResources.GetString(-1776096908);
        this.allOfferCreatorsCheckBox.Size = new Size(211, 19);
        this.allOfferCreatorsCheckBox.TabIndex = 3;
        this.allOfferCreatorsCheckBox.Text = StringResources.GetString(-1776096935);
        this.allOfferCreatorsCheckBox.UseVisualStyleBackColor = true;
        this.allOfferCreatorsCheckBox.CheckedChanged += new EventHandler(this.allOfferCreatorsCheckBox_CheckedChanged);
        //
        // offerComboBox
        //
        this.offerComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.offerComboBox.FormattingEnabled = true;
        this.offerComboBox.Location = new Point(191, 5);
        this.offerComboBox.Name = StringResources.GetString(-1776097012);
        this.offerComboBox.Size = new Size(242, 23);
        this.offerComboBox.TabIndex = 1;
        //
        // offerLabel
        //
        this.offerLabel.AutoSize = true;
        this.offerLabel.Location = new Point(94, 9);
        this.offerLabel.Name = StringResources.GetString(-1775910272);
        this.offerLabel.Size = new Size(89, 15);
        this.offerLabel.TabIndex = 0;
        this.offerLabel.Text = StringResources.GetString(-1776096776);
        //
        // inquiryPanel
        //
        this.inquiryPanel.BackColor = SystemColors.Control;
        this.inquiryPanel.Controls.Add(this.inquiryMultiRecordsCheckBox);
        this.inquiryPanel.Controls.Add(this.inquiryOtherCheckBox);
        this.inquiryPanel.Controls.Add(this.inquiryPdfCheckBox);
        this.inquiryPanel.Controls.Add(this.inquiryExportLabel);
        this.inquiryPanel.Controls.Add(this.inquiryPrintCheckBox);
        this.inquiryPanel.Controls.Add(this.inquiryCreatorsButton);
        this.inquiryPanel.Controls.Add(this.allInquiryCreatorsCheckBox);
        this.inquiryPanel.Controls.Add(this.inquiryComboBox);
        this.inquiryPanel.Controls.Add(this.inquiryLabel);
        this.inquiryPanel.Dock = DockStyle.Top;
        this.inquiryPanel.Location = new Point(0, 0);
        this.inquiryPanel.Name = StringResources.GetString(-1776096812);
        this.inquiryPanel.Size = new Size(959, 67);
        this.inquiryPanel.TabIndex = 0;
        //
        // inquiryMultiRecordsCheckBox
        //
        this.inquiryMultiRecordsCheckBox.AutoSize = true;
        this.inquiryMultiRecordsCheckBox.Location = new Point(793, 37);
        this.inquiryMultiRecordsCheckBox.Name = StringResources.GetString(-1776096830);
        this.inquiryMultiRecordsCheckBox.Size = new Size(152, 19);
        this.inquiryMultiRecordsCheckBox.TabIndex = 9;
        this.inquiryMultiRecordsCheckBox.Text = StringResources.GetString(-1776142018);
        this.inquiryMultiRecordsCheckBox.UseVisualStyleBackColor = true;
        //
        // inquiryOtherCheckBox
        //
        this.inquiryOtherCheckBox.AutoSize = true;
        this.inquiryOtherCheckBox.Location = new Point(703, 37);
        this.inquiryOtherCheckBox.Name = StringResources.GetString(-1776096861);
        this.inquiryOtherCheckBox.Size = new Size(81, 19);
        this.inquiryOtherCheckBox.TabIndex = 8;
        this.inquiryOtherCheckBox.Text = StringResources.GetString(-1776146639);
        this.inquiryOtherCheckBox.UseVisualStyleBackColor = true;
        //
        // inquiryPdfCheckBox
        //
        this.inquiryPdfCheckBox.AutoSize = true;
        this.inquiryPdfCheckBox.Location = new Point(604, 37);
        this.inquiryPdfCheckBox.Name = StringResources.GetString(-1776096871);
        this.inquiryPdfCheckBox.Size = new Size(83, 19);
        this.inquiryPdfCheckBox.TabIndex = 7;
        this.inquiryPdfCheckBox.Text = StringResources.GetString(-1776146624);
        this.inquiryPdfCheckBox.UseVisualStyleBackColor = true;
        //
        // inquiryExportLabel
        //
        this.inquiryExportLabel.AutoSize = true;
        this.inquiryExportLabel.Location = new Point(449, 38);
        this.inquiryExportLabel.Name = StringResources.GetString(-1775908266);
        this.inquiryExportLabel.Size = new Size(47, 15);
        this.inquiryExportLabel.TabIndex = 6;
        this.inquiryExportLabel.Text = StringResources.GetString(-1776098802);
        //
        // inquiryPrintCheckBox
        //
        this.inquiryPrintCheckBox.AutoSize = true;
        this.inquiryPrintCheckBox.Location = new Point(505, 37);
        this.inquiryPrintCheckBox.Name = StringResources.GetString(-1776097167);
        this.inquiryPrintCheckBox.Size = new Size(85, 19);
        this.inquiryPrintCheckBox.TabIndex = 5;
        this.inquiryPrintCheckBox.Text = StringResources.GetString(-1776148207);
        this.inquiryPrintCheckBox.UseVisualStyleBackColor = true;
        //
        // inquiryCreatorsButton
        //
        this.inquiryCreatorsButton.Location = new Point(703, 3);
        this.inquiryCreatorsButton.Name = StringResources.GetString(-1776097193);
        this.inquiryCreatorsButton.Size = new Size(112, 27);
        this.inquiryCreatorsButton.TabIndex = 3;
        this.inquiryCreatorsButton.Text = StringResources.GetString(-1776097526);
        this.inquiryCreatorsButton.UseVisualStyleBackColor = true;
        this.inquiryCreatorsButton.Click += new EventHandler(this.inquiryCreatorsButton_Click);
        //
        // allInquiryCreatorsCheckBox
        //
        this.allInquiryCreatorsCheckBox.AutoSize = true;
        this.allInquiryCreatorsCheckBox.Location = new Point(449, 7);
        this.allInquiryCreatorsCheckBox.Name = StringResources.GetString(-1776097241);
        this.allInquiryCreatorsCheckBox.Size = new Size(218, 19);
        this.allInquiryCreatorsCheckBox.TabIndex = 2;
        this.allInquiryCreatorsCheckBox.Text = StringResources.GetString(-1776097271);
        this.allInquiryCreatorsCheckBox.UseVisualStyleBackColor = true;
        this.allInquiryCreatorsCheckBox.CheckedChanged += new EventHandler(this.allInquiryCreatorsCheckBox_CheckedChanged);
        //
        // inquiryComboBox
        //
        this.inquiryComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.inquiryComboBox.FormattingEnabled = true;
        this.inquiryComboBox.Location = new Point(191, 5);
        this.inquiryComboBox.Name = StringResources.GetString(-1776097094);
        this.inquiryComboBox.Size = new Size(242, 23);
        this.inquiryComboBox.TabIndex = 1;
        //
        // inquiryLabel
        //
        this.inquiryLabel.AutoSize = true;
        this.inquiryLabel.Location = new Point(90, 9);
        this.inquiryLabel.Name = StringResources.GetString(-1775807795);
        this.inquiryLabel.Size = new Size(94, 15);
        this.inquiryLabel.TabIndex = 0;
        this.inquiryLabel.Text = StringResources.GetString(-1776097129);
        //
        // rightsSectionHeader
        //
        this.rightsSectionHeader.SetText(StringResources.GetString(-1776097152));
        this.rightsSectionHeader.Location = new Point(411, 7);
        this.rightsSectionHeader.Name = StringResources.GetString(-1775918353);
        this.rightsSectionHeader.Size = new Size(584, 21);
        this.rightsSectionHeader.TabIndex = 14;
        this.rightsSectionHeader.TabStop = false;
        //
        // remarkTextBox
        //
        this.remarkTextBox.Location = new Point(19, 299);
        this.remarkTextBox.MaxLength = 0;
        this.remarkTextBox.Multiline = true;
        this.remarkTextBox.Name = StringResources.GetString(-1776150251);
        this.remarkTextBox.Size = new Size(388, 89);
        this.remarkTextBox.TabIndex = 7;
        //
        // remarkSectionHeader
        //
        this.remarkSectionHeader.SetText(StringResources.GetString(-1775821716));
        this.remarkSectionHeader.Location = new Point(7, 276);
        this.remarkSectionHeader.Name = StringResources.GetString(-1775893397);
        this.remarkSectionHeader.Size = new Size(400, 21);
        this.remarkSectionHeader.TabIndex = 12;
        this.remarkSectionHeader.TabStop = false;
        //
        // userManagementCheckBox
        //
        this.userManagementCheckBox.AutoSize = true;
        this.userManagementCheckBox.Location = new Point(429, 32);
        this.userManagementCheckBox.Name = StringResources.GetString(-1776096421);
        this.userManagementCheckBox.Size = new Size(327, 19);
        this.userManagementCheckBox.TabIndex = 100;
        this.userManagementCheckBox.Text = StringResources.GetString(-1776096461);
        this.userManagementCheckBox.UseVisualStyleBackColor = true;
        this.userManagementCheckBox.CheckedChanged += new EventHandler(this.userManagementCheckBox_CheckedChanged);
        //
        // passwordConfirmTextBox
        //
        this.passwordConfirmTextBox.Location = new Point(135, 153);
        this.passwordConfirmTextBox.MaxLength = 50;
        this.passwordConfirmTextBox.Name = StringResources.GetString(-1775863040);
        this.passwordConfirmTextBox.Size = new Size(271, 23);
        this.passwordConfirmTextBox.TabIndex = 5;
        this.passwordConfirmTextBox.UseSystemPasswordChar = true;
        //
        // passwordConfirmLabel
        //
        this.passwordConfirmLabel.AutoSize = true;
        this.passwordConfirmLabel.Location = new Point(55, 157);
        this.passwordConfirmLabel.Name = StringResources.GetString(-1775862788);
        this.passwordConfirmLabel.Size = new Size(72, 15);
        this.passwordConfirmLabel.TabIndex = 9;
        this.passwordConfirmLabel.Text = StringResources.GetString(-1775862815);
        //
        // passwordTextBox
        //
        this.passwordTextBox.Location = new Point(135, 132);
        this.passwordTextBox.MaxLength = 50;
        this.passwordTextBox.Name = StringResources.GetString(-1775862817);
        this.passwordTextBox.Size = new Size(271, 23);
        this.passwordTextBox.TabIndex = 4;
        this.passwordTextBox.UseSystemPasswordChar = true;
        //
        // passwordLabel
        //
        this.passwordLabel.AutoSize = true;
        this.passwordLabel.Location = new Point(61, 135);
        this.passwordLabel.Name = StringResources.GetString(-1775820187);
        this.passwordLabel.Size = new Size(66, 15);
        this.passwordLabel.TabIndex = 7;
        this.passwordLabel.Text = StringResources.GetString(-1775862834);
        //
        // blockedCheckBox
        //
        this.blockedCheckBox.AutoSize = true;
        this.blockedCheckBox.Location = new Point(135, 183);
        this.blockedCheckBox.Name = StringResources.GetString(-1776096310);
        this.blockedCheckBox.Size = new Size(124, 19);
        this.blockedCheckBox.TabIndex = 6;
        this.blockedCheckBox.Text = StringResources.GetString(-1776096328);
        this.blockedCheckBox.UseVisualStyleBackColor = true;
        //
        // loginNameTextBox
        //
        this.loginNameTextBox.Location = new Point(135, 110);
        this.loginNameTextBox.MaxLength = 50;
        this.loginNameTextBox.Name = StringResources.GetString(-1775982248);
        this.loginNameTextBox.Size = new Size(271, 23);
        this.loginNameTextBox.TabIndex = 3;
        //
        // loginNameLabel
        //
        this.loginNameLabel.AutoSize = true;
        this.loginNameLabel.Location = new Point(17, 113);
        this.loginNameLabel.Name = StringResources.GetString(-1775820265);
        this.loginNameLabel.Size = new Size(107, 15);
        this.loginNameLabel.TabIndex = 4;
        this.loginNameLabel.Text = StringResources.GetString(-1775982975);
        //
        // loginSectionHeader
        //
        this.loginSectionHeader.SetText(StringResources.GetString(-1776096369));
        this.loginSectionHeader.Location = new Point(7, 87);
        this.loginSectionHeader.Name = StringResources.GetString(-1775887146);
        this.loginSectionHeader.Size = new Size(400, 21);
        this.loginSectionHeader.TabIndex = 3;
        this.loginSectionHeader.TabStop = false;
        //
        // nameTextBox
        //
        this.nameTextBox.Location = new Point(135, 30);
        this.nameTextBox.MaxLength = 50;
        this.nameTextBox.Name = StringResources.GetString(-1775993510);
        this.nameTextBox.Size = new Size(271, 23);
        this.nameTextBox.TabIndex = 0;
        //
        // nameLabel
        //
        this.nameLabel.AutoSize = true;
        this.nameLabel.Location = new Point(27, 33);
        this.nameLabel.Name = StringResources.GetString(-1776096686);
        this.nameLabel.Size = new Size(98, 15);
        this.nameLabel.TabIndex = 1;
        this.nameLabel.Text = StringResources.GetString(-1776096689);
        //
        // userSectionHeader
        //
        this.userSectionHeader.SetText(StringResources.GetString(-1776096746));
        this.userSectionHeader.Location = new Point(7, 7);
        this.userSectionHeader.Name = StringResources.GetString(-1775819807);
        this.userSectionHeader.Size = new Size(400, 21);
        this.userSectionHeader.TabIndex = 0;
        this.userSectionHeader.TabStop = false;
        //
        // automaticCheckBox
        //
        this.automaticCheckBox.AutoSize = true;
        this.automaticCheckBox.Location = new Point(429, 328);
        this.automaticCheckBox.Name = StringResources.GetString(-1776096539);
        this.automaticCheckBox.Size = new Size(268, 19);
        this.automaticCheckBox.TabIndex = 108;
        this.automaticCheckBox.Text = StringResources.GetString(-1776096559);
        this.automaticCheckBox.UseVisualStyleBackColor = true;
        //
        // UserEditForm
        //
        this.AutoScaleDimensions = new SizeF(7f, 15f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(1007, 690);
        this.Controls.Add(this.mainPanel);
        this.Name = StringResources.GetString(-1776095874);
        this.Text = StringResources.GetString(-1776095874);
        this.Controls.SetChildIndex(this.mainPanel, 0);
        this.mainPanel.ResumeLayout(false);
        this.mainPanel.PerformLayout();
        this.moduleRightsScrollable.ResumeLayout(false);
        this.freeTextPanel.ResumeLayout(false);
        this.freeTextPanel.PerformLayout();
        this.identifierPanel.ResumeLayout(false);
        this.identifierPanel.PerformLayout();
        this.priceLevelPanel.ResumeLayout(false);
        this.priceLevelPanel.PerformLayout();
        this.priceGroupPanel.ResumeLayout(false);
        this.priceGroupPanel.PerformLayout();
        this.bankAccountPanel.ResumeLayout(false);
        this.bankAccountPanel.PerformLayout();
        this.exchangeRatePanel.ResumeLayout(false);
        this.exchangeRatePanel.PerformLayout();
        this.numberSeriesPanel.ResumeLayout(false);
        this.numberSeriesPanel.PerformLayout();
        this.jobPanel.ResumeLayout(false);
        this.jobPanel.PerformLayout();
        this.notePanel.ResumeLayout(false);
        this.notePanel.PerformLayout();
        this.priceListPanel.ResumeLayout(false);
        this.priceListPanel.PerformLayout();
        this.addressPanel.ResumeLayout(false);
        this.addressPanel.PerformLayout();
        this.orderPanel.ResumeLayout(false);
        this.orderPanel.PerformLayout();
        this.offerPanel.ResumeLayout(false);
        this.offerPanel.PerformLayout();
        this.inquiryPanel.ResumeLayout(false);
        this.inquiryPanel.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
