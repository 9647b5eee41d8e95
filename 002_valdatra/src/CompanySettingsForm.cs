/*
 * Edits one SalesDefaultsSettings object, reached through BaseObject, on a tabbed form built on
 * BaseEditForm. LoadFromObject copies the stored values into controls and builds the user fields
 * tab at runtime. SaveToObject validates the VAT rates, writes the controls back into the same
 * object, serializes the format style and user fields, then calls Save. UpdateControlStates
 * derives enabled and visible states from current control values; the change handlers run it
 * unless IsLoading is set, and they flag WasChangeInComponent. The template pick and edit helpers
 * open a dialog and reload the matching EntityPicker with the id it returns.
 */
using System;
using System.Windows.Forms;
using valdatra;

internal sealed partial class CompanySettingsForm : BaseEditForm
{
    /// <summary>
    /// Not built by the designer: LoadFromObject creates this page and appends it to MainTabs, so
    /// it comes after every tab that InitializeComponent added.
    /// </summary>
    private System.Windows.Forms.TabPage UserFieldsTab;
    /// <summary>
    /// Created in LoadFromObject from the stored user field set and its maximum count. SaveToObject
    /// calls TrySerialize on it without a null check, so a save only works after a load has run.
    /// </summary>
    private CustomFieldsEditor UserFieldsEditor;
    /// <summary>
    /// SaveToObject exports this editor's XML only when the reference is not null. When it is null,
    /// ZakazkaCustomFormatStyleSet keeps whatever value the settings object already held.
    /// </summary>
    private XmlItemCollection FormatStyleEditor;
    /// <summary>
    /// Designer-owned container for components that need disposal along with the form.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private GuardedTabControl MainTabs;
    private System.Windows.Forms.TabPage VatTab;
    /// <summary>
    /// Read with GetValue and written with SetValue. Both the reduced and the basic rate go to
    /// CheckVatRates in SaveToObject before they are stored.
    /// </summary>
    private DecimalTextBox VatReducedRate;
    private System.Windows.Forms.Label VatReducedRateLabel;
    private DecimalTextBox VatBasicRate;
    private System.Windows.Forms.Label VatBasicRateLabel;
    private IconTextField VatBasicRateEdit;
    private IconTextField VatReducedRateEdit;
    /// <summary>
    /// Copied to and from SymbolDomaciMeny as plain text, with no check in this form.
    /// </summary>
    private System.Windows.Forms.TextBox CurrencySymbolBox;
    private System.Windows.Forms.Label CurrencySymbolLabel;
    private System.Windows.Forms.Label VatRateTitleLabel;
    private System.Windows.Forms.Label VatRateNoteLabel;
    private System.Windows.Forms.TabPage AddressTab;
    /// <summary>
    /// This radio and AddressNoTemplate are both set from AdresaSablonaVyber, one with the value
    /// and one with its negation. Only AddressUseTemplate.Checked is read back on save.
    /// </summary>
    private System.Windows.Forms.RadioButton AddressUseTemplate;
    private EntityPicker AddressTemplateList;
    private System.Windows.Forms.RadioButton AddressNoTemplate;
    private IconTextField AddressTemplateEdit;
    private IconTextField AddressTemplateIdEdit;
    /// <summary>
    /// The record check combos map SelectedIndex directly onto RecordCheckTypeEnum in both
    /// directions by casting. Item order must therefore match the enum's numeric order, or a stored
    /// value will select the wrong entry.
    /// </summary>
    private System.Windows.Forms.ComboBox AddressDuplicateCodeCheck;
    private System.Windows.Forms.ComboBox AddressEmptyCodeCheck;
    private System.Windows.Forms.Label AddressCodeLabel;
    private System.Windows.Forms.ComboBox AddressDuplicateIcoCheck;
    private System.Windows.Forms.ComboBox AddressEmptyIcoCheck;
    private System.Windows.Forms.Label AddressIcoLabel;
    private System.Windows.Forms.Label AddressDuplicateLabel;
    private System.Windows.Forms.Label AddressEmptyLabel;
    private System.Windows.Forms.TabPage PriceTab;
    private System.Windows.Forms.ComboBox PriceDuplicateSlugCheck;
    private System.Windows.Forms.ComboBox PriceEmptySlugCheck;
    private System.Windows.Forms.Label PriceSlugLabel;
    private System.Windows.Forms.ComboBox PriceDuplicatePluCheck;
    private System.Windows.Forms.ComboBox PriceEmptyPluCheck;
    private System.Windows.Forms.Label PluLabel;
    private System.Windows.Forms.ComboBox PriceDuplicateBarcodeCheck;
    private System.Windows.Forms.ComboBox PriceEmptyBarcodeCheck;
    private System.Windows.Forms.Label BarcodeLabel;
    private System.Windows.Forms.ComboBox PriceDuplicateCatalogCheck;
    private System.Windows.Forms.ComboBox PriceEmptyCatalogCheck;
    private System.Windows.Forms.Label PriceCatalogLabel;
    private System.Windows.Forms.Label PriceDuplicateLabel;
    private System.Windows.Forms.Label PriceEmptyLabel;
    private IconTextField PriceTemplateEdit;
    private System.Windows.Forms.RadioButton PriceUseTemplate;
    private EntityPicker PriceTemplateList;
    private System.Windows.Forms.RadioButton PriceNoTemplate;
    private IconTextField PriceTemplateIdEdit;
    private System.Windows.Forms.TabPage OfferTab;
    private System.Windows.Forms.TabPage OfferDetailsTab;
    private System.Windows.Forms.RadioButton OfferUseTemplate;
    private EntityPicker OfferTemplateList;
    private System.Windows.Forms.RadioButton OfferNoTemplate;
    private IconTextField OfferTemplateIdEdit;
    private System.Windows.Forms.TabPage RequestTab;
    private IconTextField RequestTemplateIdEdit;
    private System.Windows.Forms.RadioButton RequestUseTemplate;
    private EntityPicker RequestTemplateList;
    private System.Windows.Forms.RadioButton RequestNoTemplate;
    private System.Windows.Forms.RadioButton OrderUseTemplate;
    private EntityPicker OrderTemplateList;
    private System.Windows.Forms.RadioButton OrderNoTemplate;
    private IconTextField OrderTemplateIdEdit;
    /// <summary>
    /// The variable symbol checks use the same index-to-RecordCheckTypeEnum cast as the address and
    /// price check combos.
    /// </summary>
    private System.Windows.Forms.ComboBox OrderDuplicateVarSymbolCheck;
    private System.Windows.Forms.ComboBox OrderEmptyVarSymbolCheck;
    private System.Windows.Forms.Label OrderVarSymbolLabel;
    private System.Windows.Forms.Label OrderDuplicateLabel;
    private System.Windows.Forms.Label OrderEmptyLabel;
    private IconTextField OrderNumberEdit;
    private System.Windows.Forms.CheckBox AddressCreateNaceCategory;
    private IconTextField OrderExpectedDeliveryEdit;
    /// <summary>
    /// Each *Lines text box is enabled only while its matching Own* checkbox is checked. The text
    /// is still saved when the box is disabled.
    /// </summary>
    private System.Windows.Forms.TextBox OrderExpectedDeliveryLines;
    private IconTextField RequestExpectedDeliveryEdit;
    private System.Windows.Forms.TextBox RequestExpectedDeliveryLines;
    private IconTextField OfferExpectedDeliveryEdit;
    private System.Windows.Forms.TextBox OfferExpectedDeliveryLines;
    private IconTextField OfferValidityEdit;
    /// <summary>
    /// On save the value is cast to int, which truncates toward zero: a typed 14.7 is stored as 14.
    /// </summary>
    private DecimalTextBox OfferValidityDays;
    private System.Windows.Forms.Label OfferValidityLabel;
    private System.Windows.Forms.CheckBox CostShowMargin;
    private System.Windows.Forms.CheckBox CostShowAlternativeNames;
    private IconTextField VatThirdRateEdit;
    /// <summary>
    /// Controls both whether VatThirdRate can be edited and whether its value is kept. When this
    /// box is clear, SaveToObject stores 0 for the third rate.
    /// </summary>
    private System.Windows.Forms.CheckBox VatThirdRateEnabled;
    private System.Windows.Forms.Label VatThirdRateLabel;
    private DecimalTextBox VatThirdRate;
    private System.Windows.Forms.Label DefaultPriceTypeLabel;
    /// <summary>
    /// SelectedIndex is cast to CenaTypeEnum on save and set from it on load, so item order must
    /// follow that enum.
    /// </summary>
    private System.Windows.Forms.ComboBox DefaultPriceTypeCombo;
    /// <summary>
    /// SelectedIndex is cast to SazbaDPHTypeEnum. SaveToObject rejects index 3 while
    /// VatThirdRateEnabled is clear.
    /// </summary>
    private System.Windows.Forms.ComboBox DefaultVatTypeCombo;
    private System.Windows.Forms.Label DefaultVatTypeLabel;
    private System.Windows.Forms.CheckBox CommentIncludeBrand;
    private System.Windows.Forms.CheckBox RequestOwnExpectedDelivery;
    private System.Windows.Forms.CheckBox OfferOwnExpectedDelivery;
    private System.Windows.Forms.CheckBox OrderOwnExpectedDelivery;
    private System.Windows.Forms.Label RequestDeliveryLabel;
    private System.Windows.Forms.CheckBox RequestOwnDelivery;
    private System.Windows.Forms.TextBox RequestDeliveryLines;
    private System.Windows.Forms.CheckBox RequestOwnPayment;
    private System.Windows.Forms.TextBox RequestPaymentLines;
    private System.Windows.Forms.Label OfferPaymentLabel;
    private System.Windows.Forms.CheckBox OfferOwnDelivery;
    private System.Windows.Forms.TextBox OfferDeliveryLines;
    private System.Windows.Forms.CheckBox OfferOwnPayment;
    private System.Windows.Forms.TextBox OfferPaymentLines;
    private System.Windows.Forms.Label OrderDeliveryLabel;
    private System.Windows.Forms.CheckBox OrderOwnDelivery;
    private System.Windows.Forms.TextBox OrderDeliveryLines;
    private System.Windows.Forms.CheckBox OrderOwnPayment;
    private System.Windows.Forms.TextBox OrderPaymentLines;
    private System.Windows.Forms.Label RequestAttachmentLabel;
    private System.Windows.Forms.TextBox RequestAttachmentName;
    private System.Windows.Forms.Label PaymentLabel;
    private System.Windows.Forms.Label OfferAttachmentLabel;
    private System.Windows.Forms.Label OfferAttachmentHintLabel;
    private System.Windows.Forms.TextBox OfferAttachmentName;
    private System.Windows.Forms.Label OfferPrintLabel;
    private System.Windows.Forms.Label OfferExportLabel;
    private System.Windows.Forms.Label OfferFileLabel;
    private System.Windows.Forms.TextBox InvoiceAttachmentName;
    private System.Windows.Forms.Label InvoiceAttachmentLabel;
    private System.Windows.Forms.Label OrderAttachmentLabel;
    private System.Windows.Forms.TextBox OrderAttachmentName;
    private System.Windows.Forms.Label GdprLabel;
    private System.Windows.Forms.Label GdprPeriodLabel;
    private System.Windows.Forms.Label ExportLabel;
    private System.Windows.Forms.Label ExportOptionsLabel;
    private System.Windows.Forms.CheckBox AddressAutoGdpr;
    private IconTextField AddressGdprPeriodEdit;
    /// <summary>
    /// Stored as an int through a truncating cast, so a value like 30.5 becomes 30.
    /// </summary>
    private DecimalTextBox AddressGdprPeriodDays;
    private System.Windows.Forms.Label AddressGdprLabel;
    private System.Windows.Forms.CheckBox AddressPrintExportAddToAction;
    private System.Windows.Forms.CheckBox AddressAddToAction;
    private System.Windows.Forms.Label AddressActionLabel;
    /// <summary>
    /// Shown only when the loaded advanced config string is non-empty.
    /// </summary>
    private System.Windows.Forms.Button AdvancedConfigButton;
    private System.Windows.Forms.Button ExportButton;
    private System.Windows.Forms.Button ImportButton;
    private System.Windows.Forms.CheckBox CustomFormatOptionOne;
    private System.Windows.Forms.CheckBox CustomFormatOptionTwo;
    private NullableDateEdit ExtraSettingsPanel;
    private System.Windows.Forms.TabPage CustomFormatTab;
    private System.Windows.Forms.GroupBox CustomFormatGroup;
    private IconTextField CustomFormatEdit;
    /// <summary>
    /// Drives CustomFormatGroup visibility in UpdateControlStates; its state is saved to
    /// ZakazkaUseCustomFormatStyle.
    /// </summary>
    private System.Windows.Forms.CheckBox UseCustomFormatStyle;
    private System.Windows.Forms.LinkLabel CustomFormatLink;
    private IconTextField CustomFormatNameEdit;
    /// <summary>
    /// UpdateControlStates sets its text from the selected profit calculation type. It keeps its
    /// previous text when the selection matches no handled case.
    /// </summary>
    private System.Windows.Forms.Label ProfitCalcDescriptionLabel;
    /// <summary>
    /// SelectedIndex is cast to ZakazkaZiskCalculateTypeEnum for both saving and choosing the
    /// description text.
    /// </summary>
    private System.Windows.Forms.ComboBox ProfitCalcCombo;
    private System.Windows.Forms.Label ProfitCalcLabel;
    private System.Windows.Forms.CheckBox OrderCreateJob;
    private IconTextField OrderJobEdit;
    private System.Windows.Forms.CheckBox OfferCreateJob;
    private IconTextField RequestJobEdit;
    private System.Windows.Forms.CheckBox RequestCreateJob;
    private System.Windows.Forms.CheckBox CostNoPriceHistory;
    private System.Windows.Forms.TableLayoutPanel TableLayoutMain;
    private System.Windows.Forms.TableLayoutPanel TableLayoutTop;
    private System.Windows.Forms.Label TopLabel;
    private System.Windows.Forms.TableLayoutPanel TableLayoutMiddle;
    private System.Windows.Forms.FlowLayoutPanel FlowLayoutMiddle;
    private System.Windows.Forms.TableLayoutPanel TableLayoutBottom;
    private System.Windows.Forms.TableLayoutPanel TableLayoutBottomSecond;
    private System.Windows.Forms.FlowLayoutPanel FlowLayoutBottomSecond;
    private System.Windows.Forms.Label LabelBottomSecond;
    private System.Windows.Forms.TableLayoutPanel TableLayoutPanelC1;
    private System.Windows.Forms.FlowLayoutPanel FlowLayoutPanelC1;
    private System.Windows.Forms.TableLayoutPanel TableLayoutPanelC2;
    private System.Windows.Forms.TableLayoutPanel TableLayoutPanelC3;
    private System.Windows.Forms.FlowLayoutPanel FlowLayoutPanelC2;
    private System.Windows.Forms.FlowLayoutPanel FlowLayoutPanelC3;
    private System.Windows.Forms.TableLayoutPanel TableLayoutPanelC4;
    private System.Windows.Forms.FlowLayoutPanel FlowLayoutPanelC4;
    private System.Windows.Forms.FlowLayoutPanel FlowLayoutPanelC5;
    private System.Windows.Forms.FlowLayoutPanel FlowLayoutPanelC6;
    private System.Windows.Forms.TableLayoutPanel TableLayoutPanelC5;
    private System.Windows.Forms.FlowLayoutPanel FlowLayoutPanelC7;
    private System.Windows.Forms.TableLayoutPanel TableLayoutPanelC6;
    private System.Windows.Forms.FlowLayoutPanel FlowLayoutPanelC8;
    private System.Windows.Forms.FlowLayoutPanel FlowLayoutPanelC9;
    private System.Windows.Forms.TableLayoutPanel TableLayoutPanelC7;
    private System.Windows.Forms.CheckBox RequestPrintOptionalItemsSeparately;
    private System.Windows.Forms.CheckBox OfferPrintOptionalItemsSeparately;
    private System.Windows.Forms.CheckBox OrderPrintOptionalItemsSeparately;
    private System.Windows.Forms.Label RoundingLabel;
    /// <summary>
    /// SelectedIndex is cast to ZaokrouhleniTypeEnum on save and set from it on load.
    /// </summary>
    public System.Windows.Forms.ComboBox RoundingCombo;
    private System.Windows.Forms.TabPage PluginTab;
    private System.Windows.Forms.TableLayoutPanel PluginTableLayout;
    private IconTextField PluginEdit;
    private System.Windows.Forms.Button PluginAddButton;
    private System.Windows.Forms.Button PluginEditButton;
    private System.Windows.Forms.ComboBox PluginCombo;
    private System.Windows.Forms.Label PluginLabel;
    private System.Windows.Forms.TableLayoutPanel PluginLayout;
    private System.Windows.Forms.CheckBox AutoUpdateRateCheck;
    /// <summary>
    /// Bound in LoadFromObject to PluginListTable through a BindingSource. Its RowCount decides
    /// whether the edit, remove and refresh buttons are visible.
    /// </summary>
    private System.Windows.Forms.DataGridView PluginGrid;
    private System.Windows.Forms.DataGridViewTextBoxColumn PluginNameColumn;
    private System.Windows.Forms.Button PluginRemoveButton;
    private System.Windows.Forms.Button PluginRefreshButton;
    private System.Windows.Forms.ContextMenuStrip PluginContextMenu;

    /// <summary>
    /// Holds the advanced config string between load and save. LoadFromObject reads it from the
    /// settings object, and SaveToObject writes the field's current content back.
    /// </summary>
    private string _advancedConfigData = string.Empty;
    private string PendingFormatStyle = string.Empty;

    public CompanySettingsForm()
    {
        // Must run before LoadFromObject, which assigns values to the designer-created controls it
        // builds.
        InitializeComponent();
    }

    #region WinForm Support

    /// <summary>
    /// Fills the form from BaseObject, cast to SalesDefaultsSettings on each access. Combo
    /// selections come from enum values cast to int. Template pickers are loaded from the agenda
    /// connection with their stored id preselected. The user fields tab is then built, and VAT
    /// controls are hidden for a firm whose PlatceDPH is false. Setting SelectedIndex to an enum
    /// value outside a combo's item range would throw ArgumentOutOfRangeException.
    /// </summary>
    protected override void LoadFromObject()
    {
        // The base load runs first, so the steps below work on state the base class has already
        // prepared.
        base.LoadFromObject();

        SetAdvancedMode(false);
        VatBasicRate.SetValue(((SalesDefaultsSettings)BaseObject).SazbaDPHZakladni);
        VatReducedRate.SetValue(((SalesDefaultsSettings)BaseObject).SazbaDPHSnizena);
        // The third rate is loaded before the next line, which reads it back with GetValue to
        // decide the checkbox state.
        VatThirdRate.SetValue(((SalesDefaultsSettings)BaseObject).SazbaDPHDalsi1);
        // The third rate counts as enabled whenever its stored value is nonzero, which matches how
        // SaveToObject stores a disabled rate as 0.
        VatThirdRateEnabled.Checked = VatThirdRate.GetValue() != 0;
        // For example, a stored default VAT type whose numeric value is 2 selects the third item
        // (index 2) of DefaultVatTypeCombo.
        DefaultVatTypeCombo.SelectedIndex = (int)(((SalesDefaultsSettings)BaseObject).VychoziSazbaDPHTyp);
        DefaultPriceTypeCombo.SelectedIndex = (int)(((SalesDefaultsSettings)BaseObject).VychoziCenaTyp);
        RoundingCombo.SelectedIndex = (int)(((SalesDefaultsSettings)BaseObject).VychoziZaokrouhleniVolnychPolozek);
        CurrencySymbolBox.Text = ((SalesDefaultsSettings)BaseObject).SymbolDomaciMeny;
        CommentIncludeBrand.Checked = ((SalesDefaultsSettings)BaseObject).VlozitZnackuDoKomentare;
        AutoUpdateRateCheck.Checked = ((SalesDefaultsSettings)BaseObject).AutoUpdateKurzovnihoListku;

        // Kept in a field rather than a control, because the form only offers a button for this
        // data and SaveToObject must write it back.
        _advancedConfigData = ((SalesDefaultsSettings)BaseObject).AdvancedConfigData;
        // With an empty or null string the button stays hidden.
        AdvancedConfigButton.Visible = !string.IsNullOrEmpty(_advancedConfigData);

        // Both radios are set from the same flag, before and after the picker loads, so their
        // checked states are opposite whatever grouping the designer gave them.
        AddressNoTemplate.Checked = !((SalesDefaultsSettings)BaseObject).AdresaSablonaVyber;
        // LoadFromDatabase takes the agenda connection, two resource strings and the stored
        // template id to preselect. The second resource string is the same for all five template
        // pickers in this method.
        AddressTemplateList.LoadFromDatabase(((SalesDefaultsSettings)BaseObject).BaseApplication.SQLServer.AgendaConnection, StringResources.hic(-1775902567), StringResources.hic(-1775815170), ((SalesDefaultsSettings)BaseObject).AdresaSablona_ID);
        AddressUseTemplate.Checked = ((SalesDefaultsSettings)BaseObject).AdresaSablonaVyber;
        AddressEmptyIcoCheck.SelectedIndex = (int)(((SalesDefaultsSettings)BaseObject).AdresaKontrolaEmptyICO);
        AddressDuplicateIcoCheck.SelectedIndex = (int)(((SalesDefaultsSettings)BaseObject).AdresaKontrolaDuplicateICO);
        AddressEmptyCodeCheck.SelectedIndex = (int)(((SalesDefaultsSettings)BaseObject).AdresaKontrolaEmptyKodAdresy);
        AddressDuplicateCodeCheck.SelectedIndex = (int)(((SalesDefaultsSettings)BaseObject).AdresaKontrolaDuplicateKodAdresy);
        AddressAutoGdpr.Checked = ((SalesDefaultsSettings)BaseObject).AdresaUseAutomatGDPR;
        AddressGdprPeriodDays.SetValue(((SalesDefaultsSettings)BaseObject).AdresaAutomatGDPRPlatnostPocet);
        AddressAddToAction.Checked = ((SalesDefaultsSettings)BaseObject).AdresaAddToAkce;
        AddressPrintExportAddToAction.Checked = ((SalesDefaultsSettings)BaseObject).AdresaPrintExportAddToAkce;
        AddressCreateNaceCategory.Checked = ((SalesDefaultsSettings)BaseObject).AdresaPridatKategorieNACE;

        // The price template radios and picker are loaded in the same order as the address ones.
        PriceNoTemplate.Checked = !((SalesDefaultsSettings)BaseObject).CenikSablonaVyber;
        PriceTemplateList.LoadFromDatabase(((SalesDefaultsSettings)BaseObject).BaseApplication.SQLServer.AgendaConnection, StringResources.hic(-1775901835), StringResources.hic(-1775815170), ((SalesDefaultsSettings)BaseObject).CenikSablona_ID);
        PriceUseTemplate.Checked = ((SalesDefaultsSettings)BaseObject).CenikSablonaVyber;

        PriceEmptyCatalogCheck.SelectedIndex = (int)(((SalesDefaultsSettings)BaseObject).CenikKontrolaEmptyKatalog);
        PriceDuplicateCatalogCheck.SelectedIndex = (int)(((SalesDefaultsSettings)BaseObject).CenikKontrolaDuplicateKatalog);
        PriceEmptyBarcodeCheck.SelectedIndex = (int)(((SalesDefaultsSettings)BaseObject).CenikKontrolaEmptyCarovyKod);
        PriceDuplicateBarcodeCheck.SelectedIndex = (int)(((SalesDefaultsSettings)BaseObject).CenikKontrolaDuplicateCarovyKod);
        PriceEmptyPluCheck.SelectedIndex = (int)(((SalesDefaultsSettings)BaseObject).CenikKontrolaEmptyPLU);
        PriceDuplicatePluCheck.SelectedIndex = (int)(((SalesDefaultsSettings)BaseObject).CenikKontrolaDuplicatePLU);
        PriceEmptySlugCheck.SelectedIndex = (int)(((SalesDefaultsSettings)BaseObject).CenikKontrolaEmptyZkratka);
        PriceDuplicateSlugCheck.SelectedIndex = (int)(((SalesDefaultsSettings)BaseObject).CenikKontrolaDuplicateZkratka);
        CostShowAlternativeNames.Checked = ((SalesDefaultsSettings)BaseObject).CenikZobrazAlternatNazvy;
        CostShowMargin.Checked = ((SalesDefaultsSettings)BaseObject).CenikZobrazFinMarzi;
        CostNoPriceHistory.Checked = ((SalesDefaultsSettings)BaseObject).CenikNezapisovatHistoriiCen;

        // Request template radios and picker follow the same pattern. The Own* checkboxes loaded
        // after them decide later whether the matching *Lines boxes are enabled.
        RequestNoTemplate.Checked = !((SalesDefaultsSettings)BaseObject).PoptavkaSablonaVyber;
        RequestTemplateList.LoadFromDatabase(((SalesDefaultsSettings)BaseObject).BaseApplication.SQLServer.AgendaConnection, StringResources.hic(-1775901856), StringResources.hic(-1775815170), ((SalesDefaultsSettings)BaseObject).PoptavkaSablona_ID);
        RequestUseTemplate.Checked = ((SalesDefaultsSettings)BaseObject).PoptavkaSablonaVyber;
        RequestOwnExpectedDelivery.Checked = ((SalesDefaultsSettings)BaseObject).PoptavkaVlastniPredpokladanyTerminDod;
        RequestExpectedDeliveryLines.Text = ((SalesDefaultsSettings)BaseObject).PoptavkaPredpokladanyTerminDodLines;
        RequestOwnPayment.Checked = ((SalesDefaultsSettings)BaseObject).PoptavkaVlastniZpPlatby;
        RequestPaymentLines.Text = ((SalesDefaultsSettings)BaseObject).PoptavkaZpPlatbyLines;
        RequestOwnDelivery.Checked = ((SalesDefaultsSettings)BaseObject).PoptavkaVlastniDoprava;
        RequestDeliveryLines.Text = ((SalesDefaultsSettings)BaseObject).PoptavkaDopravaLines;
        RequestAttachmentName.Text = ((SalesDefaultsSettings)BaseObject).PoptavkaNazevPrilohy;
        RequestCreateJob.Checked = ((SalesDefaultsSettings)BaseObject).PoptavkaZadavatZakazku;
        RequestPrintOptionalItemsSeparately.Checked = ((SalesDefaultsSettings)BaseObject).PoptavkaTisknoutVolitelnePolozkyOddelene;

        // Offer settings load like the request ones, plus OfferValidityDays, which has no
        // counterpart on the request tab.
        OfferNoTemplate.Checked = !((SalesDefaultsSettings)BaseObject).NabidkaSablonaVyber;
        OfferTemplateList.LoadFromDatabase(((SalesDefaultsSettings)BaseObject).BaseApplication.SQLServer.AgendaConnection, StringResources.hic(-1775901862), StringResources.hic(-1775815170), ((SalesDefaultsSettings)BaseObject).NabidkaSablona_ID);
        OfferUseTemplate.Checked = ((SalesDefaultsSettings)BaseObject).NabidkaSablonaVyber;
        OfferOwnExpectedDelivery.Checked = ((SalesDefaultsSettings)BaseObject).NabidkaVlastniPredpokladanyTerminDod;
        OfferExpectedDeliveryLines.Text = ((SalesDefaultsSettings)BaseObject).NabidkaPredpokladanyTerminDodLines;
        OfferOwnPayment.Checked = ((SalesDefaultsSettings)BaseObject).NabidkaVlastniZpPlatby;
        OfferPaymentLines.Text = ((SalesDefaultsSettings)BaseObject).NabidkaZpPlatbyLines;
        OfferOwnDelivery.Checked = ((SalesDefaultsSettings)BaseObject).NabidkaVlastniDoprava;
        OfferDeliveryLines.Text = ((SalesDefaultsSettings)BaseObject).NabidkaDopravaLines;
        OfferValidityDays.SetValue(((SalesDefaultsSettings)BaseObject).NabidkaPlatnostDnu);
        OfferAttachmentName.Text = ((SalesDefaultsSettings)BaseObject).NabidkaNazevPrilohy;
        OfferCreateJob.Checked = ((SalesDefaultsSettings)BaseObject).NabidkaZadavatZakazku;
        OfferPrintOptionalItemsSeparately.Checked = ((SalesDefaultsSettings)BaseObject).NabidkaTisknoutVolitelnePolozkyOddelene;

        // Order settings load like the request ones. This block also fills InvoiceAttachmentName
        // and the two variable symbol check combos.
        OrderNoTemplate.Checked = !((SalesDefaultsSettings)BaseObject).ObjednavkaSablonaVyber;
        OrderTemplateList.LoadFromDatabase(((SalesDefaultsSettings)BaseObject).BaseApplication.SQLServer.AgendaConnection, StringResources.hic(-1775901897), StringResources.hic(-1775815170), ((SalesDefaultsSettings)BaseObject).ObjednavkaSablona_ID);
        OrderUseTemplate.Checked = ((SalesDefaultsSettings)BaseObject).ObjednavkaSablonaVyber;
        OrderOwnExpectedDelivery.Checked = ((SalesDefaultsSettings)BaseObject).ObjednavkaVlastniPredpokladanyTerminDod;
        OrderExpectedDeliveryLines.Text = ((SalesDefaultsSettings)BaseObject).ObjednavkaPredpokladanyTerminDodLines;
        OrderOwnPayment.Checked = ((SalesDefaultsSettings)BaseObject).ObjednavkaVlastniZpPlatby;
        OrderPaymentLines.Text = ((SalesDefaultsSettings)BaseObject).ObjednavkaZpPlatbyLines;
        OrderOwnDelivery.Checked = ((SalesDefaultsSettings)BaseObject).ObjednavkaVlastniDoprava;
        OrderDeliveryLines.Text = ((SalesDefaultsSettings)BaseObject).ObjednavkaDopravaLines;
        OrderAttachmentName.Text = ((SalesDefaultsSettings)BaseObject).ObjednavkaNazevPrilohy;
        InvoiceAttachmentName.Text = ((SalesDefaultsSettings)BaseObject).ZalohovaFakturaNazevPrilohy;
        OrderCreateJob.Checked = ((SalesDefaultsSettings)BaseObject).ObjednavkaZadavatZakazku;
        OrderPrintOptionalItemsSeparately.Checked = ((SalesDefaultsSettings)BaseObject).ObjednavkaTisknoutVolitelnePolozkyOddelene;
        OrderEmptyVarSymbolCheck.SelectedIndex = (int)(((SalesDefaultsSettings)BaseObject).ObjednavkaKontrolaEmptyVarSymbol);
        OrderDuplicateVarSymbolCheck.SelectedIndex = (int)(((SalesDefaultsSettings)BaseObject).ObjednavkaKontrolaDuplicateVarSymbol);

        UseCustomFormatStyle.Checked = ((SalesDefaultsSettings)BaseObject).ZakazkaUseCustomFormatStyle;
        ProfitCalcCombo.SelectedIndex = (int)(((SalesDefaultsSettings)BaseObject).ZakazkaZiskVypocetTyp);

        // A BindingSource sits between the table and the grid, so the grid follows the source's
        // current position.
        BindingSource xbs = new BindingSource();
        xbs.DataSource = ((SalesDefaultsSettings)BaseObject).PluginListTable;
        xbs.MoveFirst();
        // Column generation is turned off before DataSource is assigned. Otherwise binding would
        // add a column for each table field next to the designer-defined PluginNameColumn.
        PluginGrid.AutoGenerateColumns = false;
        PluginGrid.DataSource = xbs;

        // The tab title comes from a resource string. Adding the tab here places it after the
        // designer tabs.
        UserFieldsTab = new TabPage(StringResources.hic(-1775901905));
        MainTabs.TabPages.Add(UserFieldsTab);

        // The editor receives the stored serialized field set and the maximum field count.
        // LoadTable must run before ShowFieldsDialog places its controls on the new tab.
        UserFieldsEditor = new CustomFieldsEditor(((SalesDefaultsSettings)BaseObject).BaseApplication, ((SalesDefaultsSettings)BaseObject).UzivatelskePoleSet, ((SalesDefaultsSettings)BaseObject).UzivatelskePoleMaxCount);
        UserFieldsEditor.LoadTable();
        UserFieldsEditor.ShowFieldsDialog(UserFieldsTab);
        // Edits inside the user fields editor reach MarkChanged. That handler sets
        // WasChangeInComponent without checking IsLoading.
        UserFieldsEditor.AddChangedHandler(new EventHandler(MarkChanged));
        languageGlobal.Add(StringResources.hic(-1775901706), 0);

        // pokud neni plátce dph
        ExportLabel.Visible = !((SalesDefaultsSettings)BaseObject).BaseApplication.CurrentFirma.PlatceDPH;
        if (!((SalesDefaultsSettings)BaseObject).BaseApplication.CurrentFirma.PlatceDPH)
        {
            VatBasicRate.Visible = false;
            VatBasicRateLabel.Visible = false;
            VatRateNoteLabel.Visible = false;
            VatReducedRate.Visible = false;
            VatReducedRateLabel.Visible = false;
            VatRateTitleLabel.Visible = false;
            VatThirdRate.Visible = false;
            VatThirdRateEnabled.Visible = false;
            VatThirdRateLabel.Visible = false;
            DefaultVatTypeCombo.Visible = false;
            DefaultVatTypeLabel.Visible = false;
            DefaultPriceTypeCombo.Visible = false;
            DefaultPriceTypeLabel.Visible = false;
        }
        // Runs last, after the runtime tab has been added to MainTabs, so that tab is part of the
        // control tree passed in.
        this.languageControl(this.Controls);
    }

    /// <summary>
    /// Validates and writes the form back into the settings object, then persists it. Returns false
    /// on any failure after showing a message through ShowErrorMessage.
    /// </summary>
    protected override bool SaveToObject()
    {
        // Stays false on every early return and becomes true only after Save succeeds.
        bool xret = false;
        // A failed base save stops the method before any value is validated or written.
        if (!(base.SaveToObject()))
        {
            return xret;
        }

        // Filled by CheckVatRates with the message shown to the user when the rates are rejected.
        string err = string.Empty;
        // A cleared third rate is passed as 0, the same value stored for it below, so validation
        // and storage see the same number.
        if (!SettingsContainer.DatabaseSettings.CheckVatRates(VatBasicRate.GetValue(), VatReducedRate.GetValue(), VatThirdRateEnabled.Checked ? VatThirdRate.GetValue() : 0, out err))
        {
            ((SalesDefaultsSettings)BaseObject).BaseApplication.ShowErrorMessage(err);
            return xret;
        }

        // pokud neni dalsi sazba povolena, nesmi byt nastavena jako vychozi
        if (!VatThirdRateEnabled.Checked && DefaultVatTypeCombo.SelectedIndex == 3)
        {
            ((SalesDefaultsSettings)BaseObject).BaseApplication.ShowErrorMessage(StringResources.hic(-1775901739));
            // Returning here leaves BaseObject untouched, because every assignment comes after the
            // two VAT checks.
            return xret;
        }

        ((SalesDefaultsSettings)BaseObject).SazbaDPHZakladni = (VatBasicRate.GetValue());
        ((SalesDefaultsSettings)BaseObject).SazbaDPHSnizena = (VatReducedRate.GetValue());
        ((SalesDefaultsSettings)BaseObject).SazbaDPHDalsi1 = VatThirdRateEnabled.Checked ? VatThirdRate.GetValue() : 0;
        ((SalesDefaultsSettings)BaseObject).VychoziSazbaDPHTyp = (SazbaDPHTypeEnum)(DefaultVatTypeCombo.SelectedIndex);
        ((SalesDefaultsSettings)BaseObject).VychoziCenaTyp = (CenaTypeEnum)(DefaultPriceTypeCombo.SelectedIndex);
        ((SalesDefaultsSettings)BaseObject).VychoziZaokrouhleniVolnychPolozek = (ZaokrouhleniTypeEnum)(RoundingCombo.SelectedIndex);
        ((SalesDefaultsSettings)BaseObject).SymbolDomaciMeny = (CurrencySymbolBox.Text);
        ((SalesDefaultsSettings)BaseObject).VlozitZnackuDoKomentare = CommentIncludeBrand.Checked;
        ((SalesDefaultsSettings)BaseObject).AutoUpdateKurzovnihoListku = AutoUpdateRateCheck.Checked;

        // Advanced config
        ((SalesDefaultsSettings)BaseObject).AdvancedConfigData = _advancedConfigData;

        ((SalesDefaultsSettings)BaseObject).AdresaSablona_ID = AddressTemplateList.SelectedId();
        ((SalesDefaultsSettings)BaseObject).AdresaSablonaVyber = AddressUseTemplate.Checked;
        ((SalesDefaultsSettings)BaseObject).AdresaKontrolaEmptyICO = ((RecordCheckTypeEnum)(AddressEmptyIcoCheck.SelectedIndex));
        ((SalesDefaultsSettings)BaseObject).AdresaKontrolaDuplicateICO = ((RecordCheckTypeEnum)(AddressDuplicateIcoCheck.SelectedIndex));
        ((SalesDefaultsSettings)BaseObject).AdresaKontrolaEmptyKodAdresy = ((RecordCheckTypeEnum)(AddressEmptyCodeCheck.SelectedIndex));
        ((SalesDefaultsSettings)BaseObject).AdresaKontrolaDuplicateKodAdresy = ((RecordCheckTypeEnum)(AddressDuplicateCodeCheck.SelectedIndex));
        ((SalesDefaultsSettings)BaseObject).AdresaUseAutomatGDPR = AddressAutoGdpr.Checked;
        ((SalesDefaultsSettings)BaseObject).AdresaAutomatGDPRPlatnostPocet = ((int)(AddressGdprPeriodDays.GetValue()));
        ((SalesDefaultsSettings)BaseObject).AdresaAddToAkce = AddressAddToAction.Checked;
        ((SalesDefaultsSettings)BaseObject).AdresaPrintExportAddToAkce = AddressPrintExportAddToAction.Checked;
        ((SalesDefaultsSettings)BaseObject).AdresaPridatKategorieNACE = AddressCreateNaceCategory.Checked;

        ((SalesDefaultsSettings)BaseObject).CenikSablona_ID = PriceTemplateList.SelectedId();
        ((SalesDefaultsSettings)BaseObject).CenikSablonaVyber = PriceUseTemplate.Checked;

        ((SalesDefaultsSettings)BaseObject).CenikKontrolaEmptyKatalog = ((RecordCheckTypeEnum)(PriceEmptyCatalogCheck.SelectedIndex));
        ((SalesDefaultsSettings)BaseObject).CenikKontrolaDuplicateKatalog = ((RecordCheckTypeEnum)(PriceDuplicateCatalogCheck.SelectedIndex));
        ((SalesDefaultsSettings)BaseObject).CenikKontrolaEmptyCarovyKod = ((RecordCheckTypeEnum)(PriceEmptyBarcodeCheck.SelectedIndex));
        ((SalesDefaultsSettings)BaseObject).CenikKontrolaDuplicateCarovyKod = ((RecordCheckTypeEnum)(PriceDuplicateBarcodeCheck.SelectedIndex));
        ((SalesDefaultsSettings)BaseObject).CenikKontrolaEmptyPLU = ((RecordCheckTypeEnum)(PriceEmptyPluCheck.SelectedIndex));
        ((SalesDefaultsSettings)BaseObject).CenikKontrolaDuplicatePLU = ((RecordCheckTypeEnum)(PriceDuplicatePluCheck.SelectedIndex));
        ((SalesDefaultsSettings)BaseObject).CenikKontrolaEmptyZkratka = ((RecordCheckTypeEnum)(PriceEmptySlugCheck.SelectedIndex));
        ((SalesDefaultsSettings)BaseObject).CenikKontrolaDuplicateZkratka = ((RecordCheckTypeEnum)(PriceDuplicateSlugCheck.SelectedIndex));
        ((SalesDefaultsSettings)BaseObject).CenikZobrazAlternatNazvy = CostShowAlternativeNames.Checked;
        ((SalesDefaultsSettings)BaseObject).CenikZobrazFinMarzi = CostShowMargin.Checked;
        ((SalesDefaultsSettings)BaseObject).CenikNezapisovatHistoriiCen = CostNoPriceHistory.Checked;

        ((SalesDefaultsSettings)BaseObject).PoptavkaSablona_ID = RequestTemplateList.SelectedId();
        ((SalesDefaultsSettings)BaseObject).PoptavkaSablonaVyber = RequestUseTemplate.Checked;
        ((SalesDefaultsSettings)BaseObject).PoptavkaVlastniPredpokladanyTerminDod = RequestOwnExpectedDelivery.Checked;
        ((SalesDefaultsSettings)BaseObject).PoptavkaPredpokladanyTerminDodLines = RequestExpectedDeliveryLines.Text;
        ((SalesDefaultsSettings)BaseObject).PoptavkaVlastniZpPlatby = RequestOwnPayment.Checked;
        ((SalesDefaultsSettings)BaseObject).PoptavkaZpPlatbyLines = RequestPaymentLines.Text;
        ((SalesDefaultsSettings)BaseObject).PoptavkaVlastniDoprava = RequestOwnDelivery.Checked;
        ((SalesDefaultsSettings)BaseObject).PoptavkaDopravaLines = RequestDeliveryLines.Text;
        ((SalesDefaultsSettings)BaseObject).PoptavkaNazevPrilohy = RequestAttachmentName.Text;
        ((SalesDefaultsSettings)BaseObject).PoptavkaZadavatZakazku = RequestCreateJob.Checked;
        ((SalesDefaultsSettings)BaseObject).PoptavkaTisknoutVolitelnePolozkyOddelene = RequestPrintOptionalItemsSeparately.Checked;

        ((SalesDefaultsSettings)BaseObject).NabidkaSablona_ID = OfferTemplateList.SelectedId();
        ((SalesDefaultsSettings)BaseObject).NabidkaSablonaVyber = OfferUseTemplate.Checked;
        ((SalesDefaultsSettings)BaseObject).NabidkaVlastniPredpokladanyTerminDod = OfferOwnExpectedDelivery.Checked;
        ((SalesDefaultsSettings)BaseObject).NabidkaPredpokladanyTerminDodLines = OfferExpectedDeliveryLines.Text;
        ((SalesDefaultsSettings)BaseObject).NabidkaPlatnostDnu = ((int)(OfferValidityDays.GetValue()));
        ((SalesDefaultsSettings)BaseObject).NabidkaVlastniZpPlatby = OfferOwnPayment.Checked;
        ((SalesDefaultsSettings)BaseObject).NabidkaZpPlatbyLines = OfferPaymentLines.Text;
        ((SalesDefaultsSettings)BaseObject).NabidkaVlastniDoprava = OfferOwnDelivery.Checked;
        ((SalesDefaultsSettings)BaseObject).NabidkaDopravaLines = OfferDeliveryLines.Text;
        ((SalesDefaultsSettings)BaseObject).NabidkaNazevPrilohy = OfferAttachmentName.Text;
        ((SalesDefaultsSettings)BaseObject).NabidkaZadavatZakazku = OfferCreateJob.Checked;
        ((SalesDefaultsSettings)BaseObject).NabidkaTisknoutVolitelnePolozkyOddelene = OfferPrintOptionalItemsSeparately.Checked;

        ((SalesDefaultsSettings)BaseObject).ObjednavkaSablona_ID = OrderTemplateList.SelectedId();
        ((SalesDefaultsSettings)BaseObject).ObjednavkaSablonaVyber = OrderUseTemplate.Checked;
        ((SalesDefaultsSettings)BaseObject).ObjednavkaKontrolaEmptyVarSymbol = ((RecordCheckTypeEnum)(OrderEmptyVarSymbolCheck.SelectedIndex));
        ((SalesDefaultsSettings)BaseObject).ObjednavkaKontrolaDuplicateVarSymbol = ((RecordCheckTypeEnum)(OrderDuplicateVarSymbolCheck.SelectedIndex));
        ((SalesDefaultsSettings)BaseObject).ObjednavkaVlastniPredpokladanyTerminDod = OrderOwnExpectedDelivery.Checked;
        ((SalesDefaultsSettings)BaseObject).ObjednavkaPredpokladanyTerminDodLines = OrderExpectedDeliveryLines.Text;
        ((SalesDefaultsSettings)BaseObject).ObjednavkaVlastniZpPlatby = OrderOwnPayment.Checked;
        ((SalesDefaultsSettings)BaseObject).ObjednavkaZpPlatbyLines = OrderPaymentLines.Text;
        ((SalesDefaultsSettings)BaseObject).ObjednavkaVlastniDoprava = OrderOwnDelivery.Checked;
        ((SalesDefaultsSettings)BaseObject).ObjednavkaDopravaLines = OrderDeliveryLines.Text;
        ((SalesDefaultsSettings)BaseObject).ObjednavkaNazevPrilohy = OrderAttachmentName.Text;
        ((SalesDefaultsSettings)BaseObject).ZalohovaFakturaNazevPrilohy = InvoiceAttachmentName.Text;
        ((SalesDefaultsSettings)BaseObject).ObjednavkaZadavatZakazku = OrderCreateJob.Checked;
        ((SalesDefaultsSettings)BaseObject).ObjednavkaTisknoutVolitelnePolozkyOddelene = OrderPrintOptionalItemsSeparately.Checked;

        ((SalesDefaultsSettings)BaseObject).ZakazkaUseCustomFormatStyle = UseCustomFormatStyle.Checked;
        // By this point every plain property above has already been assigned to BaseObject. If the
        // format style export, user field serialization or Save fails below, those in-memory
        // values stay changed even though the method returns false. The same variable receives
        // both the format style XML and the user fields string.
        string xstyle;
        // When no format style editor exists, this step is skipped and ZakazkaCustomFormatStyleSet
        // is left as it was.
        if (FormatStyleEditor != null)
        {
            // On failure, the editor's ErrorMessage is inserted into a formatted resource string
            // and shown, and the method returns false.
            if (!FormatStyleEditor.ExportXml(out xstyle))
            {
                ((SalesDefaultsSettings)BaseObject).BaseApplication.ShowErrorMessage(string.Format(StringResources.hic(-1775902206), FormatStyleEditor.ErrorMessage));
                // ZakazkaZiskVypocetTyp, the user fields and Save are all skipped on this path.
                return xret;
            }

            ((SalesDefaultsSettings)BaseObject).ZakazkaCustomFormatStyleSet = xstyle;
        }
        ((SalesDefaultsSettings)BaseObject).ZakazkaZiskVypocetTyp = ((ZakazkaZiskCalculateTypeEnum)(ProfitCalcCombo.SelectedIndex));

        // ulož pole
        if (!UserFieldsEditor.TrySerialize(out xstyle))
        {
            ((SalesDefaultsSettings)BaseObject).BaseApplication.ShowErrorMessage(string.Format(StringResources.hic(-1775901341), UserFieldsEditor.ErrorMessage));
            // Reached when the user fields cannot be serialized. UzivatelskePoleSet then keeps its
            // previous value, and nothing is persisted.
            return xret;
        }
        ((SalesDefaultsSettings)BaseObject).UzivatelskePoleSet = xstyle;

        // Persists the object only after every value has been copied and both serializations have
        // succeeded.
        if (!(((SalesDefaultsSettings)BaseObject).Save()))
        {
            ((SalesDefaultsSettings)BaseObject).BaseApplication.ShowErrorMessage(string.Format(StringResources.hic(-1775824133), ((SalesDefaultsSettings)BaseObject).ErrorMessage));
            // The settings object's own ErrorMessage is placed into the shown message.
            return xret;
        }
        // Reached only when base save, VAT checks, format export, field serialization and Save
        // have all succeeded.
        xret = true;
        // Callers in BaseEditForm receive true only when the object was persisted.
        return xret;
    }

    /// <summary>
    /// Syncs enabled and visible states with the current checkbox, radio and combo values. Called
    /// from the change handlers whenever IsLoading is not set.
    /// </summary>
    protected override void UpdateControlStates()
    {
        // The expected delivery, payment and delivery text boxes each follow their own checkbox,
        // one pair per document type.
        RequestExpectedDeliveryLines.Enabled = RequestOwnExpectedDelivery.Checked;
        OfferExpectedDeliveryLines.Enabled = OfferOwnExpectedDelivery.Checked;
        OrderExpectedDeliveryLines.Enabled = OrderOwnExpectedDelivery.Checked;
        RequestPaymentLines.Enabled = RequestOwnPayment.Checked;
        OfferPaymentLines.Enabled = OfferOwnPayment.Checked;
        OrderPaymentLines.Enabled = OrderOwnPayment.Checked;
        RequestDeliveryLines.Enabled = RequestOwnDelivery.Checked;
        OfferDeliveryLines.Enabled = OfferOwnDelivery.Checked;
        OrderDeliveryLines.Enabled = OrderOwnDelivery.Checked;

        // adresy
        AddressTemplateList.Enabled = AddressNoTemplate.Checked;
        // zbozi
        PriceTemplateList.Enabled = PriceNoTemplate.Checked;
        // poptavka
        RequestTemplateList.Enabled = RequestNoTemplate.Checked;
        // nabidka
        OfferTemplateList.Enabled = OfferNoTemplate.Checked;
        // objednavka
        OrderTemplateList.Enabled = OrderNoTemplate.Checked;

        // VatThirdRate can be edited only while its enable box is checked. SaveToObject stores 0
        // when it is clear.
        VatThirdRate.Enabled = VatThirdRateEnabled.Checked;

        // The custom format group is hidden rather than disabled, so its contents stay unchanged
        // while it is hidden.
        CustomFormatGroup.Visible = UseCustomFormatStyle.Checked;
        // A SelectedIndex of -1 (no selection) casts to a value that matches no case, so the
        // default branch leaves the description text unchanged.
        switch ((ZakazkaZiskCalculateTypeEnum)(ProfitCalcCombo.SelectedIndex))
        {
            default:
                break;
            case ZakazkaZiskCalculateTypeEnum.Nabidky:
                ProfitCalcDescriptionLabel.Text = StringResources.hic(-1775901246);
                break;
            case ZakazkaZiskCalculateTypeEnum.Objednavky:
                ProfitCalcDescriptionLabel.Text = StringResources.hic(-1775901562);
                break;
            case ZakazkaZiskCalculateTypeEnum.Manualne:
                ProfitCalcDescriptionLabel.Text = StringResources.hic(-1775901150);
                break;
        }

        // With an empty plugin table, the edit, remove and refresh buttons are hidden.
        bool xhasRows = PluginGrid.RowCount > 0;
        PluginEditButton.Visible = xhasRows;
        PluginRemoveButton.Visible = xhasRows;
        PluginRefreshButton.Visible = xhasRows;
    }
    #endregion

    /// <summary>
    /// Hooked to UserFieldsEditor in LoadFromObject. It flags a change and does not refresh control
    /// states.
    /// </summary>
    private void MarkChanged(object sender, EventArgs e)
    {
        WasChangeInComponent = true;
    }

    /// <summary>
    /// Has the same effect as MarkChanged. Neither handler checks IsLoading.
    /// </summary>
    private void MarkAddressChanged(object sender, EventArgs e)
    {
        WasChangeInComponent = true;
    }

    /// <summary>
    /// Delegates to PickAddressTemplate.
    /// </summary>
    private void OnAddressPickRequested(object sender, EventArgs e)
    {
        PickAddressTemplate();
    }

    /// <summary>
    /// Opens a DocumentListForm. When SelectDocument returns true, the address picker is reloaded
    /// with the returned SelectedID, which makes it the current selection. This method does not set
    /// WasChangeInComponent.
    /// </summary>
    private void PickAddressTemplate()
    {
        DocumentListForm f1 = new DocumentListForm(((SalesDefaultsSettings)BaseObject).BaseApplication);
        try
        {
            if (f1.SelectDocument())
            {
                AddressTemplateList.LoadFromDatabase(((SalesDefaultsSettings)BaseObject).BaseApplication.SQLServer.AgendaConnection, StringResources.hic(-1775902567), StringResources.hic(-1775815170), f1.SelectedID);
            }
        }
        finally
        {
            // Disposal is in finally, so the dialog is released even when SelectDocument or the
            // reload throws.
            f1.Dispose();
        }
    }

    /// <summary>
    /// When IsLoading is set, neither the enabled states are refreshed nor the change is flagged. The
    /// same guard is used in the offer and request handlers.
    /// </summary>
    private void OnPriceChecked(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
            WasChangeInComponent = true;
        }
    }

    /// <summary>
    /// The body is identical to OnPriceChecked, so either handler can be wired to a checkbox or a
    /// text field.
    /// </summary>
    private void OnPriceTextChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
            WasChangeInComponent = true;
        }
    }

    /// <summary>
    /// Delegates to EditAddressTemplate.
    /// </summary>
    private void OnAddressEditRequested(object sender, EventArgs e)
    {
        EditAddressTemplate();
    }

    /// <summary>
    /// Opens NumberSeries2 on the picker's current id. After a successful Edit, the picker is
    /// reloaded and selects f1.ID, which may differ from the id passed in.
    /// </summary>
    private void EditAddressTemplate()
    {
        NumberSeries2 f1 = new NumberSeries2(((SalesDefaultsSettings)BaseObject).BaseApplication);
        try
        {
            if (f1.Edit(AddressTemplateList.SelectedId()))
            {
                AddressTemplateList.LoadFromDatabase(((SalesDefaultsSettings)BaseObject).BaseApplication.SQLServer.AgendaConnection, StringResources.hic(-1775902567), StringResources.hic(-1775815170), f1.ID);
            }
        }
        finally
        {
            // Released in finally whether Edit succeeds, fails or throws.
            f1.Dispose();
        }
    }

    /// <summary>
    /// Delegates to PickPriceTemplate.
    /// </summary>
    private void OnPriceTemplatePickRequested(object sender, EventArgs e)
    {
        PickPriceTemplate();
    }

    /// <summary>
    /// Opens an ObjectListModule. When TryEditDefault returns true, the price template picker is
    /// reloaded with f1.SelectedID preselected.
    /// </summary>
    private void PickPriceTemplate()
    {
        ObjectListModule f1 = new ObjectListModule(((SalesDefaultsSettings)BaseObject).BaseApplication);
        try
        {
            if (f1.TryEditDefault())
            {
                PriceTemplateList.LoadFromDatabase(((SalesDefaultsSettings)BaseObject).BaseApplication.SQLServer.AgendaConnection, StringResources.hic(-1775901835), StringResources.hic(-1775815170), f1.SelectedID);
            }
        }
        finally
        {
            // Disposed in finally, as in the address helpers.
            f1.Dispose();
        }
    }

    private void OnOfferChecked(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
            WasChangeInComponent = true;
        }
    }

    /// <summary>
    /// Identical to OnOfferChecked and guarded by IsLoading in the same way.
    /// </summary>
    private void OnOfferTextChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
            WasChangeInComponent = true;
        }
    }

    /// <summary>
    /// Delegates to EditPriceTemplate.
    /// </summary>
    private void OnPriceEditRequested(object sender, EventArgs e)
    {
        EditPriceTemplate();
    }

    /// <summary>
    /// Opens PriceItem2 on the price picker's current id. After a successful Edit, the picker is
    /// reloaded and selects f1.ID.
    /// </summary>
    private void EditPriceTemplate()
    {
        PriceItem2 f1 = new PriceItem2(((SalesDefaultsSettings)BaseObject).BaseApplication);
        try
        {
            if (f1.Edit(PriceTemplateList.SelectedId()))
            {
                PriceTemplateList.LoadFromDatabase(((SalesDefaultsSettings)BaseObject).BaseApplication.SQLServer.AgendaConnection, StringResources.hic(-1775901835), StringResources.hic(-1775815170), f1.ID);
            }
        }
        finally
        {
            // Released in finally so the edit dialog does not outlive this call.
            f1.Dispose();
        }
    }

    /// <summary>
    /// Uses the same IsLoading guard as the price and offer handlers, refreshing states and
    /// flagging a change only outside loading.
    /// </summary>
    private void OnRequestChecked(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
            WasChangeInComponent = true;
        }
    }

    private void OnRequestPickRequested(object sender, EventArgs e)
    {
        AddPickerThreeItem();
    }
}
