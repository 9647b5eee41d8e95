/*
 * Provides a two-page editor for one PriceListMassChange, which it reads through BaseObject by
 * casting it again at each use. LoadFromObject picks the text-data page or the repricing page from
 * the object's mass-change type. It then copies each Use flag and value into a checkbox and
 * control pair, and fills combo boxes whose item positions stand for enum values. Every
 * CheckedChanged or SelectedIndexChanged handler calls UpdateControlStates unless IsLoading is
 * set, and that method works out what is enabled and visible from the current checks and indexes.
 * SaveToObject checks the rules for the selected page, copies every control back, sets the sheet
 * scope and filter flag, and calls Save. Chooser dialogs write into the boxes, except sheet IDs
 * and filter XML, which go straight onto the object.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using valdatra;

internal sealed class PriceMassChangesEditor : BaseEditForm
{
    /// <summary>
    /// Container for designer components; Dispose releases it only when disposing is true.
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// InitializeComponent sets the tab header height to 1 and calls SetSelectionEnabled(false), so
    /// the page is chosen in LoadFromObject. SaveToObject reads the selected page to decide which
    /// validation block runs.
    /// </summary>
    private GuardedTabControl tabControl;
    private System.Windows.Forms.TabPage textDataTabPage;
    private System.Windows.Forms.Panel bottomPanel;
    private System.Windows.Forms.CheckBox identifiersCheckBox;
    private IconTextField textDataHeader;
    /// <summary>
    /// Read-only box that holds the identifier list as text, not a path; only SelectIdentifiers
    /// fills it after load, and its browse button is enabled by identifiersCheckBox.
    /// </summary>
    private FilePathBox identifiersBox;
    private IconTextField sheetsHeader;
    /// <summary>
    /// Hidden when the caller supplied preselected records; SaveToObject checks the sheet list only
    /// while this panel is visible.
    /// </summary>
    private System.Windows.Forms.Panel sheetsPanel;
    private System.Windows.Forms.Button filterButton;
    private System.Windows.Forms.CheckBox filterCheckBox;
    private System.Windows.Forms.Button selectSheetsButton;
    /// <summary>
    /// When this radio is checked and the panel is visible, SaveToObject refuses to save with an
    /// empty SheetIDsForChanges; the else branch of the sheet-type mapping also lands here.
    /// </summary>
    private System.Windows.Forms.RadioButton selectedSheetsRadio;
    private System.Windows.Forms.RadioButton allSheetsRadio;
    private System.Windows.Forms.RadioButton activeSheetRadio;
    /// <summary>
    /// Its Visible flag doubles as the "records were preselected" test for the sheets panel and the
    /// info text.
    /// </summary>
    private System.Windows.Forms.Label selectedRecordsLabel;
    private System.Windows.Forms.TabPage repricingTabPage;
    private IconTextField recalcOnlyHeader;
    private System.Windows.Forms.Panel infoPanel;
    private System.Windows.Forms.Label infoLabel;
    private System.Windows.Forms.PictureBox infoPictureBox;
    private System.Windows.Forms.CheckBox descriptionCheckBox;
    private System.Windows.Forms.TextBox descriptionTextBox;
    private System.Windows.Forms.TextBox catalogTextBox;
    private System.Windows.Forms.CheckBox catalogCheckBox;
    private System.Windows.Forms.CheckBox barcodeCheckBox;
    private System.Windows.Forms.TextBox barcodeTextBox;
    private System.Windows.Forms.TextBox pluTextBox;
    private System.Windows.Forms.CheckBox pluSeriesCheckBox;
    private System.Windows.Forms.CheckBox pluCheckBox;
    /// <summary>
    /// Enabled only when both the PLU and the PLU-series checkboxes are checked; an empty Guid from
    /// SelectedId counts as nothing chosen.
    /// </summary>
    private EntityPicker pluSeriesSelector;
    private System.Windows.Forms.CheckBox shortcutCheckBox;
    private System.Windows.Forms.TextBox shortcutTextBox;
    private System.Windows.Forms.TextBox unitTextBox;
    private System.Windows.Forms.CheckBox unitTextCheckBox;
    private System.Windows.Forms.CheckBox availabilityCheckBox;
    /// <summary>
    /// DropDownList whose six items map to stored availability strings through GetAvailabilityIndex
    /// and GetAvailabilityCode.
    /// </summary>
    private System.Windows.Forms.ComboBox availabilityComboBox;
    private System.Windows.Forms.Panel repricingPanel;
    private IconTextField pricesHeader;
    private System.Windows.Forms.Label recalcOnlyInfoLabel;
    private System.Windows.Forms.CheckBox recalcOnlyCheckBox;
    /// <summary>
    /// The selected index is cast straight to PrepocetCenyMenaTypeEnum on save, with no offset;
    /// index 2 requires a currency code.
    /// </summary>
    private System.Windows.Forms.ComboBox recalcOnlyCurrencyTypeComboBox;
    /// <summary>
    /// Read-only currency code box, shown only while recalcOnlyCurrencyTypeComboBox has index 2 and
    /// filled only through SelectRecalcOnlyCurrency.
    /// </summary>
    private FilePathBox recalcOnlyCurrencyBox;
    private System.Windows.Forms.CheckBox fixedMarkupCheckBox;
    private System.Windows.Forms.Label fixedMarkupPercentLabel;
    public DecimalTextBox fixedMarkupEdit;
    private System.Windows.Forms.CheckBox fixedMarginCheckBox;
    private System.Windows.Forms.Label fixedMarginPercentLabel;
    public DecimalTextBox fixedMarginEdit;
    private System.Windows.Forms.CheckBox autoRecalcCheckBox;
    public System.Windows.Forms.ComboBox autoRecalcComboBox;
    private System.Windows.Forms.CheckBox autoRecalcTypeCheckBox;
    public System.Windows.Forms.ComboBox autoRecalcTypeComboBox;
    private System.Windows.Forms.CheckBox vatSaleRateCheckBox;
    private System.Windows.Forms.Label vatSaleRatePercentLabel;
    public DecimalTextBox vatSaleRateEdit;
    private System.Windows.Forms.CheckBox priceGroupCheckBox;
    public EntityPicker priceGroupSelector;
    /// <summary>
    /// Currency code for the "other foreign currency" change; it must be non-empty when
    /// otherCurrencyCheckBox is checked and recalc-only mode is off.
    /// </summary>
    private FilePathBox otherCurrencyBox;
    private System.Windows.Forms.CheckBox otherCurrencyCheckBox;
    private IconTextField priceChangeHeader;
    private FilePathBox priceChangeCurrencyBox;
    /// <summary>
    /// Unlike the recalc-only combo, this index is the enum value minus one: a stored value of 1
    /// selects index 0 and a stored value of 2 selects index 1, which then needs a currency code.
    /// </summary>
    private System.Windows.Forms.ComboBox priceChangeCurrencyTypeComboBox;
    private System.Windows.Forms.CheckBox priceChangeCheckBox;
    private System.Windows.Forms.Panel priceChangePanel;
    private System.Windows.Forms.ComboBox changeTypeComboBox;
    /// <summary>
    /// Index 2 requires a fixed price level in repricingLevelSelector; index 0 forbids change types
    /// 3 and 4. Both rules are checked in SaveToObject.
    /// </summary>
    private System.Windows.Forms.ComboBox priceKindComboBox;
    private System.Windows.Forms.CheckBox repriceCheckBox;
    /// <summary>
    /// Amount of the price change, four decimal places; changeUnitLabel next to it shows the unit
    /// that fits the chosen change type.
    /// </summary>
    private DecimalTextBox changeValueEdit;
    private System.Windows.Forms.CheckBox salePriceTypeCheckBox;
    public System.Windows.Forms.ComboBox salePriceTypeComboBox;
    private System.Windows.Forms.CheckBox roundingCheckBox;
    public System.Windows.Forms.ComboBox roundingComboBox;
    private System.Windows.Forms.CheckBox recalcOtherCurrenciesCheckBox;
    /// <summary>
    /// Has no CheckedChanged handler, so toggling it does not refresh other controls; it is only
    /// read in SaveToObject into NeprovadetPrepocet.
    /// </summary>
    private System.Windows.Forms.CheckBox skipRecalcCheckBox;
    private System.Windows.Forms.Label skipRecalcInfoLabel;
    private IconTextField skipRecalcHeader;
    /// <summary>
    /// Visible only while priceKindComboBox has index 2. Its clear-requested event opens the level
    /// editor rather than clearing it.
    /// </summary>
    public EntityPicker repricingLevelSelector;
    /// <summary>
    /// Text is set by UpdateControlStates: empty for multiply-by-coefficient, a percent string for
    /// markup or margin recalculation, otherwise a currency symbol or code.
    /// </summary>
    private System.Windows.Forms.Label changeUnitLabel;
    private System.Windows.Forms.CheckBox stockQuantityCheckBox;
    private DecimalTextBox stockQuantityEdit;
    /// <summary>
    /// Shown together with priceRoundingLabel only when repricing is checked and the change type
    /// index is 0, 3 or 4.
    /// </summary>
    public System.Windows.Forms.ComboBox priceRoundingComboBox;
    private System.Windows.Forms.Label priceRoundingLabel;
    /// <summary>
    /// Clicking its hyperlink opens a help topic in the program help file through
    /// ShowRepricingHelp.
    /// </summary>
    internal DevExpress.XtraEditors.LabelControl helpLink;
    /// <summary>
    /// Docked to the top of the repricing page and stays visible in recalc-only mode, while
    /// repricingPanel below it is hidden.
    /// </summary>
    private System.Windows.Forms.TableLayoutPanel recalcOnlyLayout;
    /// <summary>
    /// Docked to the bottom of repricingPanel, so it is hidden along with that panel in recalc-only
    /// mode.
    /// </summary>
    private System.Windows.Forms.TableLayoutPanel skipRecalcLayout;

    /// <summary>
    /// Only builds the controls and attaches handlers; all values from the object come in later
    /// through LoadFromObject.
    /// </summary>
    public PriceMassChangesEditor()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Pushes the object's values into the controls and hides options that do not apply to the
    /// current company or to preselected records. It must run before SaveToObject, which reads back
    /// every control it fills.
    /// </summary>
    protected override void LoadFromObject()
    {
        // The base load runs first, before any code here reads BaseObject.
        base.LoadFromObject();

        // Replaces the Save button caption with a caption specific to this form.
        SaveButton.Text = StringResources.hic(-1775906726);

        // Only these two mass-change types move the tab; any other value keeps the page selected
        // in InitializeComponent, which is index 0, the text-data page.
        switch ((BaseObject as PriceListMassChange).CenikMassChangesType)
        {
            case CenikMassChangesTypeEnum.ZmenaTextovychUdaju:
                tabControl.SetSelectedTab(textDataTabPage);
                break;
            case CenikMassChangesTypeEnum.Preceneni:
                tabControl.SetSelectedTab(repricingTabPage);
                // The help toolbar button is made visible only for repricing, where a help topic
                // exists through ShowHelp.
                HelpToolButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                HelpToolButton.Visible = true;
                break;
        }

        // When the caller passed preselected records, sheet and filter selection make no sense, so
        // the sheets panel is hidden. SaveToObject skips the empty-sheet check in that case.
        selectedRecordsLabel.Visible = (BaseObject as PriceListMassChange).SelectedRecordCount > 0;
        sheetsPanel.Visible = !selectedRecordsLabel.Visible;

        if (selectedRecordsLabel.Visible)
        {
            // The preselected record count is formatted into the label text, for example 12 gives
            // the count "12" in the message.
            selectedRecordsLabel.Text = string.Format(StringResources.hic(-1775991110), (BaseObject as PriceListMassChange).SelectedRecordCount.ToString());
        }

        // The info line uses one message with preselected records and a different one when the
        // user chooses sheets.
        infoLabel.Text = selectedRecordsLabel.Visible ? StringResources.hic(-1775990714) : StringResources.hic(-1775990443);

        descriptionCheckBox.Checked = (BaseObject as PriceListMassChange).UsePopis;
        descriptionTextBox.Text = (BaseObject as PriceListMassChange).Popis;

        catalogCheckBox.Checked = (BaseObject as PriceListMassChange).UseKatalog;
        catalogTextBox.Text = (BaseObject as PriceListMassChange).Katalog;

        barcodeCheckBox.Checked = (BaseObject as PriceListMassChange).UseCarovyKod;
        barcodeTextBox.Text = (BaseObject as PriceListMassChange).CarovyKod;

        pluCheckBox.Checked = (BaseObject as PriceListMassChange).UsePLU;
        pluTextBox.Text = (BaseObject as PriceListMassChange).PLU;

        pluSeriesCheckBox.Checked = (BaseObject as PriceListMassChange).UsePLURada;
        // Shows the stored PLU series ID from the agenda database; SelectPluSeries and
        // EditPluSeries reload it with the same two string arguments so the display stays
        // consistent.
        pluSeriesSelector.LoadFromDatabase((BaseObject as PriceListMassChange).BaseApplication.SQLServer.AgendaConnection, StringResources.hic(-1775863049),
                           StringResources.hic(-1775815170), (BaseObject as PriceListMassChange).PLURada_ID);

        shortcutCheckBox.Checked = (BaseObject as PriceListMassChange).UseZkratka;
        shortcutTextBox.Text = (BaseObject as PriceListMassChange).Zkratka;

        unitTextCheckBox.Checked = (BaseObject as PriceListMassChange).UseTextMJ;
        unitTextBox.Text = (BaseObject as PriceListMassChange).TextMJ;

        identifiersCheckBox.Checked = (BaseObject as PriceListMassChange).UseIdentifikatory;
        // Identifiers are stored as one text value and put into the read-only box as is.
        identifiersBox.SetPath((BaseObject as PriceListMassChange).Identifikatory);

        availabilityCheckBox.Checked = (BaseObject as PriceListMassChange).UseDostupnost;
        // Availability is stored as a string. GetAvailabilityIndex turns it into a combo index, and GetAvailabilityCode turns the
        // index back when saving.
        FillAvailabilityComboBox((BaseObject as PriceListMassChange).Dostupnost);

        stockQuantityCheckBox.Checked = (BaseObject as PriceListMassChange).UseMnozstviNaSklade;
        // SetValue puts the stored stock quantity into the four-place decimal editor.
        stockQuantityEdit.SetValue((BaseObject as PriceListMassChange).MnozstviNaSklade);

        recalcOnlyCheckBox.Checked = (BaseObject as PriceListMassChange).UseOnlyPrepocetCen;
        // The stored enum value is used directly as the combo index. Index 2, the third item,
        // needs a currency code; see UpdateControlStates and SaveToObject.
        FillRecalcOnlyCurrencyTypeComboBox((BaseObject as PriceListMassChange).OnlyPrepocetCenTypMeny);
        recalcOnlyCurrencyBox.SetPath((BaseObject as PriceListMassChange).OnlyPrepocetCenMenaKod);

        fixedMarkupCheckBox.Checked = (BaseObject as PriceListMassChange).UsePevnaObchPrirazka;
        fixedMarkupEdit.SetValue((BaseObject as PriceListMassChange).PevnaObchPrirazka);

        fixedMarginCheckBox.Checked = (BaseObject as PriceListMassChange).UsePevnaFinMarze;
        fixedMarginEdit.SetValue((BaseObject as PriceListMassChange).PevnaFinMarze);

        autoRecalcCheckBox.Checked = (BaseObject as PriceListMassChange).UseAutoPrepocet;
        // The stored bool becomes index 1 for true and index 0 for false.
        FillAutoRecalcComboBox((BaseObject as PriceListMassChange).AutoPrepocet);

        autoRecalcTypeCheckBox.Checked = (BaseObject as PriceListMassChange).UseAutoPrepocetTyp;
        FillAutoRecalcTypeComboBox((BaseObject as PriceListMassChange).AutoPrepocetTyp);

        vatSaleRateCheckBox.Checked = (BaseObject as PriceListMassChange).UseSazbaDPHProdej;
        vatSaleRateEdit.SetValue((BaseObject as PriceListMassChange).SazbaDPHProdej);

        priceGroupCheckBox.Checked = (BaseObject as PriceListMassChange).UseCenSkupina;
        // Same load pattern as the PLU series selector, with the price-group arguments that
        // SelectPriceGroup and EditPriceGroup also use.
        priceGroupSelector.LoadFromDatabase((BaseObject as PriceListMassChange).BaseApplication.SQLServer.AgendaConnection, StringResources.hic(-1775881239),
                           StringResources.hic(-1775816740), (BaseObject as PriceListMassChange).CenSkupina_ID);

        otherCurrencyCheckBox.Checked = (BaseObject as PriceListMassChange).UseDalsiCiziMena;
        otherCurrencyBox.SetPath((BaseObject as PriceListMassChange).DalsiCiziMenaKod);

        priceChangeCheckBox.Checked = (BaseObject as PriceListMassChange).UseZmenaCeny;

        // The combo item for the stored value is chosen with a minus-one offset inside the Fill
        // method; the currency code box is filled whatever the type.
        FillPriceChangeCurrencyTypeComboBox((BaseObject as PriceListMassChange).ZmenaCenyTypMeny);
        priceChangeCurrencyBox.SetPath((BaseObject as PriceListMassChange).ZmenaCenyMenaKod);

        repriceCheckBox.Checked = (BaseObject as PriceListMassChange).UsePreceneniCeny;

        FillPriceKindComboBox((BaseObject as PriceListMassChange).PreceneniDruhCeny);
        // The level ID is loaded even when the price kind is not level-based; UpdateControlStates
        // only hides the selector.
        repricingLevelSelector.LoadFromDatabase((BaseObject as PriceListMassChange).BaseApplication.SQLServer.AgendaConnection, StringResources.hic(-1775816736), StringResources.hic(-1775816740),
                           (BaseObject as PriceListMassChange).PreceneniHladina_ID);

        // The change type index also drives changeUnitLabel and the price rounding visibility once
        // UpdateControlStates runs.
        FillChangeTypeComboBox((BaseObject as PriceListMassChange).PreceneniCenyTypZmeny);
        changeValueEdit.SetValue((BaseObject as PriceListMassChange).PreceneniCenyHodnotaZmeny);

        salePriceTypeCheckBox.Checked = (BaseObject as PriceListMassChange).UsePreceneniProdejniCenaTyp;
        FillSalePriceTypeComboBox((BaseObject as PriceListMassChange).PreceneniProdejniCenaTyp);

        roundingCheckBox.Checked = (BaseObject as PriceListMassChange).UsePreceneniZaokrouhleni;
        // roundingComboBox and priceRoundingComboBox get the same four items, but they map to two
        // different object fields.
        FillRoundingComboBox((BaseObject as PriceListMassChange).PreceneniZaokrouhleni);

        recalcOtherCurrenciesCheckBox.Checked = (BaseObject as PriceListMassChange).UsePreceneniPrepocitatOstatniMeny;

        skipRecalcCheckBox.Checked = (BaseObject as PriceListMassChange).NeprovadetPrepocet;
        // The skip-recalculation flag and the change rounding are loaded last on the repricing
        // page, after the price-change block.
        FillPriceRoundingComboBox((BaseObject as PriceListMassChange).PreceneniCenyZaokrouhleni);

        // For a company that does not pay VAT, the VAT rate and sale-price-type controls are
        // unchecked as well as hidden. SaveToObject therefore writes false to UseSazbaDPHProdej
        // and UsePreceneniProdejniCenaTyp whatever the object held.
        if (!(BaseObject as PriceListMassChange).BaseApplication.CurrentFirma.PlatceDPH)
        {
            vatSaleRateCheckBox.Checked = false;
            vatSaleRateCheckBox.Visible = false;
            vatSaleRateEdit.Visible = false;
            vatSaleRatePercentLabel.Visible = false;

            salePriceTypeCheckBox.Checked = false;
            salePriceTypeCheckBox.Visible = false;
            salePriceTypeComboBox.Visible = false;
        }

        // Called only after every control holds its loaded value.
        RegisterControls(Controls);

        DoNotUseSaveQuestionDialogBeforeClose = true;
    }

    /// <summary>
    /// Returns false at the first failed check or when Save fails, and true only after Save
    /// succeeds. All checks run before any field is copied, so a rejected save leaves the object's
    /// editable fields as they were. Sheet IDs and filter XML are the exception, because the
    /// dialogs have already written them.
    /// </summary>
    protected override bool SaveToObject()
    {
        bool result = false;

        // If the base save fails, nothing here runs and the result stays false.
        if (!base.SaveToObject())
        {
            return result;
        }

        // Applies only on the text-data page: with PLU and PLU series both checked, a series must
        // be picked, and Guid.Empty from SelectedId means none is.
        if (tabControl.GetSelectedTab() == textDataTabPage
            && pluCheckBox.Checked
            && pluSeriesCheckBox.Checked
            && pluSeriesSelector.SelectedId() == System.Guid.Empty)
        {
            (BaseObject as PriceListMassChange).BaseApplication.ShowMessage(StringResources.hic(-1775989953));
            return result;
        }

        // In recalc-only mode only the currency check runs, because repricingPanel and all its
        // options are hidden then.
        if (tabControl.GetSelectedTab() == repricingTabPage)
        {
            if (recalcOnlyCheckBox.Checked)
            {
                // Index 2 is the only recalc-only currency type that needs an explicit currency
                // code; indexes 0 and 1 pass with an empty box.
                if (recalcOnlyCurrencyTypeComboBox.SelectedIndex == 2
                    && string.IsNullOrEmpty(recalcOnlyCurrencyBox.GetPath()))
                {
                    (BaseObject as PriceListMassChange).BaseApplication.ShowMessage(StringResources.hic(-1775989798));
                    return result;
                }
            }
            else
            {
                // These checks run only when recalc-only mode is off, matching the controls being
                // visible.
                if (otherCurrencyCheckBox.Checked
                    && string.IsNullOrEmpty(otherCurrencyBox.GetPath()))
                {
                    (BaseObject as PriceListMassChange).BaseApplication.ShowMessage(StringResources.hic(-1775990145));
                    return result;
                }

                if (priceChangeCheckBox.Checked)
                {
                    // SelectedIndex + 1 is the enum value written on save, so this tests index 1:
                    // for example, index 1 gives 2 and an empty code is rejected, while index 0
                    // gives 1 and needs no code.
                    if (priceChangeCurrencyTypeComboBox.SelectedIndex + 1 == 2
                        && string.IsNullOrEmpty(priceChangeCurrencyBox.GetPath()))
                    {
                        (BaseObject as PriceListMassChange).BaseApplication.ShowMessage(StringResources.hic(-1775990028));
                        return result;
                    }

                    // Price kind index 2 is level-based. The level must be chosen, must load from
                    // the database, and must be fixed, or the save is refused.
                    if (repriceCheckBox.Checked
                        && priceKindComboBox.SelectedIndex == 2)
                    {
                        if (!repricingLevelSelector.HasValue())
                        {
                            (BaseObject as PriceListMassChange).BaseApplication.ShowMessage(StringResources.hic(-1775990139));
                            return result;
                        }

                        // The PriceLevel is created only for this check and disposed by the using
                        // block before the values are copied.
                        using (PriceLevel priceLevel = new PriceLevel((BaseObject as PriceListMassChange).BaseApplication))
                        {
                            if (!priceLevel.LoadRecord(repricingLevelSelector.SelectedId()))
                            {
                                (BaseObject as PriceListMassChange).BaseApplication.ShowErrorMessage(string.Format(StringResources.hic(-1775989480), priceLevel.ErrorMessage));
                                return result;
                            }

                            // A level that loads but is not fixed is rejected with its own
                            // message.
                            if (!priceLevel.Fixni)
                            {
                                (BaseObject as PriceListMassChange).BaseApplication.ShowMessage(StringResources.hic(-1775989329));
                                return result;
                            }
                        }
                    }

                    // Price kind index 0 cannot be combined with change type index 3 or 4; the
                    // message includes the text of the rejected combo item.
                    if (repriceCheckBox.Checked
                        && priceKindComboBox.SelectedIndex == 0)
                    {
                        if (changeTypeComboBox.SelectedIndex == 3 || changeTypeComboBox.SelectedIndex == 4)
                        {
                            (BaseObject as PriceListMassChange).BaseApplication.ShowMessage(string.Format(StringResources.hic(-1775989734), changeTypeComboBox.Items[changeTypeComboBox.SelectedIndex].ToString()));
                            return result;
                        }
                    }
                }
            }
        }

        // Skipped when records were preselected, because the panel is hidden then; SelectSheets is
        // the only place that fills SheetIDsForChanges.
        if (sheetsPanel.Visible
            && selectedSheetsRadio.Checked && (BaseObject as PriceListMassChange).SheetIDsForChanges.Count == 0)
        {
            (BaseObject as PriceListMassChange).BaseApplication.ShowMessage(StringResources.hic(-1775992357));
            return result;
        }

        (BaseObject as PriceListMassChange).UsePopis = descriptionCheckBox.Checked;
        (BaseObject as PriceListMassChange).Popis = descriptionTextBox.Text;

        (BaseObject as PriceListMassChange).UseKatalog = catalogCheckBox.Checked;
        (BaseObject as PriceListMassChange).Katalog = catalogTextBox.Text;

        (BaseObject as PriceListMassChange).UseCarovyKod = barcodeCheckBox.Checked;
        (BaseObject as PriceListMassChange).CarovyKod = barcodeTextBox.Text;

        (BaseObject as PriceListMassChange).UsePLU = pluCheckBox.Checked;
        (BaseObject as PriceListMassChange).PLU = pluTextBox.Text;

        (BaseObject as PriceListMassChange).UsePLURada = pluSeriesCheckBox.Checked;
        (BaseObject as PriceListMassChange).PLURada_ID = pluSeriesSelector.SelectedId();

        (BaseObject as PriceListMassChange).UseZkratka = shortcutCheckBox.Checked;
        (BaseObject as PriceListMassChange).Zkratka = shortcutTextBox.Text;

        (BaseObject as PriceListMassChange).UseTextMJ = unitTextCheckBox.Checked;
        (BaseObject as PriceListMassChange).TextMJ = unitTextBox.Text;

        (BaseObject as PriceListMassChange).UseIdentifikatory = identifiersCheckBox.Checked;
        (BaseObject as PriceListMassChange).Identifikatory = identifiersBox.GetPath();

        (BaseObject as PriceListMassChange).UseDostupnost = availabilityCheckBox.Checked;
        (BaseObject as PriceListMassChange).Dostupnost = SettingsContainer.DatabaseSettings.GetAvailabilityCode(availabilityComboBox.SelectedIndex);

        (BaseObject as PriceListMassChange).UseMnozstviNaSklade = stockQuantityCheckBox.Checked;
        (BaseObject as PriceListMassChange).MnozstviNaSklade = stockQuantityEdit.GetValue();

        (BaseObject as PriceListMassChange).UseOnlyPrepocetCen = recalcOnlyCheckBox.Checked;
        (BaseObject as PriceListMassChange).OnlyPrepocetCenTypMeny =
            (PrepocetCenyMenaTypeEnum) recalcOnlyCurrencyTypeComboBox.SelectedIndex;
        (BaseObject as PriceListMassChange).OnlyPrepocetCenMenaKod = recalcOnlyCurrencyBox.GetPath();

        (BaseObject as PriceListMassChange).UsePevnaObchPrirazka = fixedMarkupCheckBox.Checked;
        (BaseObject as PriceListMassChange).PevnaObchPrirazka = fixedMarkupEdit.GetValue();

        (BaseObject as PriceListMassChange).UsePevnaFinMarze = fixedMarginCheckBox.Checked;
        (BaseObject as PriceListMassChange).PevnaFinMarze = fixedMarginEdit.GetValue();

        (BaseObject as PriceListMassChange).UseAutoPrepocet = autoRecalcCheckBox.Checked;
        (BaseObject as PriceListMassChange).AutoPrepocet = autoRecalcComboBox.SelectedIndex == 1 ? true : false;

        (BaseObject as PriceListMassChange).UseAutoPrepocetTyp = autoRecalcTypeCheckBox.Checked;
        (BaseObject as PriceListMassChange).AutoPrepocetTyp =
            (AutoPrepocetCenikovaCenaTypeEnum) autoRecalcTypeComboBox.SelectedIndex;

        (BaseObject as PriceListMassChange).UseSazbaDPHProdej = vatSaleRateCheckBox.Checked;
        (BaseObject as PriceListMassChange).SazbaDPHProdej = vatSaleRateEdit.GetValue();

        (BaseObject as PriceListMassChange).UseCenSkupina = priceGroupCheckBox.Checked;
        (BaseObject as PriceListMassChange).CenSkupina_ID = priceGroupSelector.SelectedId();

        (BaseObject as PriceListMassChange).UseDalsiCiziMena = otherCurrencyCheckBox.Checked;
        (BaseObject as PriceListMassChange).DalsiCiziMenaKod = otherCurrencyBox.GetPath();

        (BaseObject as PriceListMassChange).UseZmenaCeny = priceChangeCheckBox.Checked;
        (BaseObject as PriceListMassChange).ZmenaCenyTypMeny =
            (PrepocetCenyMenaTypeEnum) priceChangeCurrencyTypeComboBox.SelectedIndex + 1;
        (BaseObject as PriceListMassChange).ZmenaCenyMenaKod = priceChangeCurrencyBox.GetPath();

        (BaseObject as PriceListMassChange).UsePreceneniCeny = repriceCheckBox.Checked;
        (BaseObject as PriceListMassChange).PreceneniDruhCeny =
            (PrepocetDruhCenyTypeEnum) priceKindComboBox.SelectedIndex;
        (BaseObject as PriceListMassChange).PreceneniHladina_ID = repricingLevelSelector.SelectedId();
        (BaseObject as PriceListMassChange).PreceneniCenyTypZmeny =
            (PrepocetTypZmenyTypeEnum) changeTypeComboBox.SelectedIndex;
        (BaseObject as PriceListMassChange).PreceneniCenyHodnotaZmeny = changeValueEdit.GetValue();

        (BaseObject as PriceListMassChange).UsePreceneniProdejniCenaTyp = salePriceTypeCheckBox.Checked;
        (BaseObject as PriceListMassChange).PreceneniProdejniCenaTyp = (CenaTypeEnum) salePriceTypeComboBox.SelectedIndex;

        (BaseObject as PriceListMassChange).UsePreceneniZaokrouhleni = roundingCheckBox.Checked;
        (BaseObject as PriceListMassChange).PreceneniZaokrouhleni =
            (ZaokrouhleniTypeEnum) roundingComboBox.SelectedIndex;

        (BaseObject as PriceListMassChange).UsePreceneniPrepocitatOstatniMeny = recalcOtherCurrenciesCheckBox.Checked;
        (BaseObject as PriceListMassChange).NeprovadetPrepocet = skipRecalcCheckBox.Checked;
        (BaseObject as PriceListMassChange).PreceneniCenyZaokrouhleni =
            (ZaokrouhleniTypeEnum) priceRoundingComboBox.SelectedIndex;

        // Each field from the checks above has now been copied. Active sheet and all sheets map to
        // their enum values, and any other state, including the selected-sheets radio, becomes
        // SelectedSheets. With preselected records the hidden radios still hold their state, which
        // is active sheet by default.
        if (activeSheetRadio.Checked)
        {
            (BaseObject as PriceListMassChange).MassChangesSheetType = MassChangesSheetTypeEnum.OnlyActiveSheet;
        }
        else if (allSheetsRadio.Checked)
        {
            (BaseObject as PriceListMassChange).MassChangesSheetType = MassChangesSheetTypeEnum.AllSheets;
        }
        else
        {
            (BaseObject as PriceListMassChange).MassChangesSheetType = MassChangesSheetTypeEnum.SelectedSheets;
        }

        (BaseObject as PriceListMassChange).UseFilter = filterCheckBox.Checked;
        // The object already holds the new values here; if Save fails, its ErrorMessage is shown
        // and false is returned without rolling them back.
        if (!(BaseObject as PriceListMassChange).Save())
        {
            (BaseObject as PriceListMassChange).BaseApplication.ShowErrorMessage(string.Format(StringResources.hic(-1775824133),
                                                      ((PriceListMassChange) BaseObject).ErrorMessage));
            return result;
        }

        // Reached only after every check and Save succeed.
        result = true;
        return result;
    }

    /// <summary>
    /// Appends four items whose positions must match ZaokrouhleniTypeEnum, because the stored value
    /// is used as the index and the index is cast back on save. Items are not cleared first, so one
    /// call per form is assumed.
    /// </summary>
    private void FillRoundingComboBox(ZaokrouhleniTypeEnum value)
    {
        roundingComboBox.Items.Add(StringResources.hic(-1775854088));
        roundingComboBox.Items.Add(StringResources.hic(-1775854126));
        roundingComboBox.Items.Add(StringResources.hic(-1775854142));
        roundingComboBox.Items.Add(StringResources.hic(-1775854160));
        roundingComboBox.SelectedIndex = (int) value;
    }

    /// <summary>
    /// Same four items and the same index rule as FillRoundingComboBox, but for the rounding
    /// applied with change types 0, 3 and 4.
    /// </summary>
    private void FillPriceRoundingComboBox(ZaokrouhleniTypeEnum value)
    {
        priceRoundingComboBox.Items.Add(StringResources.hic(-1775854088));
        priceRoundingComboBox.Items.Add(StringResources.hic(-1775854126));
        priceRoundingComboBox.Items.Add(StringResources.hic(-1775854142));
        priceRoundingComboBox.Items.Add(StringResources.hic(-1775854160));
        priceRoundingComboBox.SelectedIndex = (int) value;
    }

    /// <summary>
    /// Two items, so only CenaTypeEnum values 0 and 1 have a matching index; the index is cast back
    /// to CenaTypeEnum on save.
    /// </summary>
    private void FillSalePriceTypeComboBox(CenaTypeEnum value)
    {
        salePriceTypeComboBox.Items.Add(StringResources.hic(-1775905671));
        salePriceTypeComboBox.Items.Add(StringResources.hic(-1775905712));

        salePriceTypeComboBox.SelectedIndex = (int) value;
    }

    /// <summary>
    /// Item order must match PrepocetTypZmenyTypeEnum. UpdateControlStates casts the index to that
    /// enum and tests indexes 0, 3 and 4, and SaveToObject tests 3 and 4.
    /// </summary>
    private void FillChangeTypeComboBox(PrepocetTypZmenyTypeEnum value)
    {
        changeTypeComboBox.Items.Add(StringResources.hic(-1775989627));
        changeTypeComboBox.Items.Add(StringResources.hic(-1775988887));
        changeTypeComboBox.Items.Add(StringResources.hic(-1775988960));
        changeTypeComboBox.Items.Add(StringResources.hic(-1775988737));
        changeTypeComboBox.Items.Add(StringResources.hic(-1775988838));

        // Setting SelectedIndex raises SelectedIndexChanged, and OnChangeTypeChanged skips the
        // refresh if IsLoading is set.
        changeTypeComboBox.SelectedIndex = (int) value;
    }

    /// <summary>
    /// Three items whose positions are PrepocetDruhCenyTypeEnum values; only the first item's text
    /// depends on whether the company pays VAT. Index 2 is the level-based kind that SaveToObject
    /// validates against a fixed price level.
    /// </summary>
    private void FillPriceKindComboBox(PrepocetDruhCenyTypeEnum value)
    {
        priceKindComboBox.Items.Add((BaseObject as PriceListMassChange).BaseApplication.CurrentFirma.PlatceDPH
                                        ? StringResources.hic(-1775989212)
                                        : StringResources.hic(-1775989173));
        priceKindComboBox.Items.Add(StringResources.hic(-1775989223));
        priceKindComboBox.Items.Add(StringResources.hic(-1775989003));

        priceKindComboBox.SelectedIndex = (int) value;
    }

    private void FillPriceChangeCurrencyTypeComboBox(PrepocetCenyMenaTypeEnum value)
    {
        // The first item's text includes the home currency symbol from the global settings.
        priceChangeCurrencyTypeComboBox.Items.Add(string.Format(StringResources.hic(-1775989015),
                                    (BaseObject as PriceListMassChange).BaseApplication.CurrentGlobalniNastaveni.SymbolDomaciMeny));
        priceChangeCurrencyTypeComboBox.Items.Add(StringResources.hic(-1775989062));

        // The enum starts the list at value 1 here: value 1 gives index 0 and value 2 gives index
        // 1. SaveToObject adds the 1 back.
        priceChangeCurrencyTypeComboBox.SelectedIndex = (int) value - 1;
    }

    /// <summary>
    /// Three items matching PrepocetCenyMenaTypeEnum from value 0 with no offset; the second shows
    /// the home currency symbol, and the third, index 2, needs a currency code.
    /// </summary>
    private void FillRecalcOnlyCurrencyTypeComboBox(PrepocetCenyMenaTypeEnum value)
    {
        recalcOnlyCurrencyTypeComboBox.Items.Add(StringResources.hic(-1775989113));
        recalcOnlyCurrencyTypeComboBox.Items.Add(string.Format(StringResources.hic(-1775963826),
                                    (BaseObject as PriceListMassChange).BaseApplication.CurrentGlobalniNastaveni.SymbolDomaciMeny));
        recalcOnlyCurrencyTypeComboBox.Items.Add(StringResources.hic(-1775963897));

        recalcOnlyCurrencyTypeComboBox.SelectedIndex = (int) value;
    }

    /// <summary>
    /// Index 0 means false and index 1 means true. SaveToObject reads it back the same way.
    /// </summary>
    private void FillAutoRecalcComboBox(bool value)
    {
        autoRecalcComboBox.Items.Add(StringResources.hic(-1775963710));
        autoRecalcComboBox.Items.Add(StringResources.hic(-1775963735));

        autoRecalcComboBox.SelectedIndex = value ? 1 : 0;
    }

    /// <summary>
    /// Two items cast straight to AutoPrepocetCenikovaCenaTypeEnum, index 0 and index 1.
    /// </summary>
    private void FillAutoRecalcTypeComboBox(AutoPrepocetCenikovaCenaTypeEnum value)
    {
        autoRecalcTypeComboBox.Items.Add(StringResources.hic(-1775880921));
        autoRecalcTypeComboBox.Items.Add(StringResources.hic(-1775880710));
        autoRecalcTypeComboBox.SelectedIndex = (int) value;
    }

    /// <summary>
    /// The only Fill method that clears first. GetAvailabilityIndex maps the stored string to the index of one of
    /// these six items, so their order has to match it.
    /// </summary>
    private void FillAvailabilityComboBox(string value)
    {
        // Clearing first means calling it again replaces the six items instead of adding another
        // six.
        availabilityComboBox.Items.Clear();

        availabilityComboBox.Items.Add(StringResources.hic(-1775881526));
        availabilityComboBox.Items.Add(StringResources.hic(-1775881544));

        availabilityComboBox.Items.Add(StringResources.hic(-1775881578));
        availabilityComboBox.Items.Add(StringResources.hic(-1775881586));
        availabilityComboBox.Items.Add(StringResources.hic(-1775880837));
        availabilityComboBox.Items.Add(StringResources.hic(-1775880874));

        // The index comes from the database settings mapping, not from the item text.
        availabilityComboBox.SelectedIndex = SettingsContainer.DatabaseSettings.GetAvailabilityIndex(value);
    }

    private void OnIdentifiersBrowse(object sender, System.EventArgs e)
    {
        SelectIdentifiers();
    }

    /// <summary>
    /// Opens a multi-ID selector seeded with the box's current text. On confirm it replaces the
    /// text with the selected IDs in bracket form and marks the form changed; on cancel the box
    /// stays as it was. The wait cursor is set before the selector is built and reset afterwards.
    /// </summary>
    private void SelectIdentifiers()
    {
        Cursor = Cursors.WaitCursor;

        using (ObjectSelector2 selector =
            new ObjectSelector2((BaseObject as PriceListMassChange).BaseApplication, StringResources.hic(-1775881189), DBObjectLocationEnum.Agenda,
                             StringResources.hic(-1775816740), identifiersBox.GetPath()))
        {
            // IdsAsBracketsString makes SelectedIDs come back as text, which is the form the
            // Identifikatory field stores.
            selector.IdsAsBracketsString = true;
            selector.WindowCaption = StringResources.hic(-1775880969);
            selector.InfoText = StringResources.hic(-1775964080);
            selector.NonExistentIDWarningMessage = StringResources.hic(-1775880241);

            if (selector.ShowObjectSelector())
            {
                identifiersBox.SetPath(selector.SelectedIDs);
                WasChangeInComponent = true;
            }
        }

        Cursor = Cursors.Default;
    }

    /// <summary>
    /// Derives every enabled and visible state from the current checkbox and combo values and keeps
    /// no state of its own, so repeated calls give the same result. The handlers,
    /// SelectPriceChangeCurrency and the base form call it.
    /// </summary>
    protected override void UpdateControlStates()
    {
        selectSheetsButton.Enabled = selectedSheetsRadio.Checked;
        filterButton.Enabled = filterCheckBox.Checked;

        descriptionTextBox.Enabled = descriptionCheckBox.Checked;

        catalogTextBox.Enabled = catalogCheckBox.Checked;

        barcodeTextBox.Enabled = barcodeCheckBox.Checked;

        pluTextBox.Enabled = pluCheckBox.Checked;
        // Both series controls are reset to disabled and then enabled only inside the PLU block.
        // For example, with PLU and series both checked, the text box is disabled and the selector
        // enabled; with PLU unchecked, both series controls stay disabled whatever the series
        // checkbox says.
        pluSeriesCheckBox.Enabled = false;
        pluSeriesSelector.Enabled = false;
        if (pluCheckBox.Checked)
        {
            pluSeriesCheckBox.Enabled = true;
            pluSeriesSelector.Enabled = pluSeriesCheckBox.Checked;

            pluTextBox.Enabled = !pluSeriesCheckBox.Checked;
        }

        shortcutTextBox.Enabled = shortcutCheckBox.Checked;

        unitTextBox.Enabled = unitTextCheckBox.Checked;

        // Only the browse button is toggled, because the box itself is read-only and can change
        // only through SelectIdentifiers.
        identifiersBox.browseButton.Enabled = identifiersCheckBox.Checked;

        availabilityComboBox.Enabled = availabilityCheckBox.Checked;

        stockQuantityEdit.Enabled = stockQuantityCheckBox.Checked;

        recalcOnlyCurrencyTypeComboBox.Enabled = recalcOnlyCheckBox.Checked;
        recalcOnlyCurrencyBox.Enabled = recalcOnlyCheckBox.Checked;

        // Visibility follows only the type index, so with recalc-only unchecked and index 2
        // chosen, the box is visible but disabled.
        recalcOnlyCurrencyBox.Visible = recalcOnlyCurrencyTypeComboBox.SelectedIndex == 2;

        // Recalc-only mode hides the whole repricing panel, matching SaveToObject, which skips its
        // checks in that mode.
        repricingPanel.Visible = !recalcOnlyCheckBox.Checked;

        fixedMarkupEdit.Enabled = fixedMarkupCheckBox.Checked;

        fixedMarginEdit.Enabled = fixedMarginCheckBox.Checked;

        autoRecalcComboBox.Enabled = autoRecalcCheckBox.Checked;

        autoRecalcTypeComboBox.Enabled = autoRecalcTypeCheckBox.Checked;

        vatSaleRateEdit.Enabled = vatSaleRateCheckBox.Checked;

        priceGroupSelector.Enabled = priceGroupCheckBox.Checked;

        otherCurrencyBox.Enabled = otherCurrencyCheckBox.Checked;

        // The repricing details panel appears only when the price change option is checked.
        priceChangePanel.Visible = priceChangeCheckBox.Checked;

        priceChangeCurrencyTypeComboBox.Enabled = priceChangeCheckBox.Checked;
        priceChangeCurrencyBox.Enabled = priceChangeCheckBox.Checked;

        // Index 1, the foreign-currency item, is the only one that shows the currency code box.
        priceChangeCurrencyBox.Visible = priceChangeCurrencyTypeComboBox.SelectedIndex == 1;

        priceKindComboBox.Enabled = repriceCheckBox.Checked;
        repricingLevelSelector.Enabled = repriceCheckBox.Checked;
        changeTypeComboBox.Enabled = repriceCheckBox.Checked;
        changeValueEdit.Enabled = repriceCheckBox.Checked;

        // Only price kind index 2 shows the level selector, the same index SaveToObject checks for
        // a fixed level.
        repricingLevelSelector.Visible = priceKindComboBox.SelectedIndex == 2;

        // The rounding combo and its label use the same condition and always appear together.
        priceRoundingComboBox.Visible = repriceCheckBox.Checked &&
                     (changeTypeComboBox.SelectedIndex == 0 || changeTypeComboBox.SelectedIndex == 3 ||
                      changeTypeComboBox.SelectedIndex == 4);
        priceRoundingLabel.Visible = repriceCheckBox.Checked &&
                      (changeTypeComboBox.SelectedIndex == 0 || changeTypeComboBox.SelectedIndex == 3 ||
                       changeTypeComboBox.SelectedIndex == 4);

        // The index is cast to PrepocetTypZmenyTypeEnum, so item order must match that enum. An
        // index outside the named cases, including -1 when nothing is selected, goes to the
        // default branch.
        switch ((PrepocetTypZmenyTypeEnum) changeTypeComboBox.SelectedIndex)
        {
            case PrepocetTypZmenyTypeEnum.VynasobitKoeficientem:
                changeUnitLabel.Text = string.Empty;
                break;
            case PrepocetTypZmenyTypeEnum.PrepocitatPodleObchPrirazky:
            case PrepocetTypZmenyTypeEnum.PrepocitatPodleFinMarze:
                changeUnitLabel.Text = StringResources.hic(-1775814303);
                break;
            case PrepocetTypZmenyTypeEnum.Navysit:
            case PrepocetTypZmenyTypeEnum.NastavitJednotne:
            default:
                // SelectedIndex + 1 == 1 means index 0, the home currency, so its symbol is shown.
                // At index 1 the code from priceChangeCurrencyBox is shown, and it may be empty
                // until a currency is picked.
                changeUnitLabel.Text = priceChangeCurrencyTypeComboBox.SelectedIndex + 1 == 1
                               ? (BaseObject as PriceListMassChange).BaseApplication.CurrentGlobalniNastaveni.
                                            SymbolDomaciMeny
                               : priceChangeCurrencyBox.GetPath();
                break;
        }

        salePriceTypeComboBox.Enabled = salePriceTypeCheckBox.Checked;

        roundingComboBox.Enabled = roundingCheckBox.Checked;
    }

    /// <summary>
    /// Handlers skip the refresh while IsLoading is set.
    /// </summary>
    private void OnActiveSheetCheckedChanged(object sender, EventArgs e)
    {
        // The sheet radios only switch selectSheetsButton on or off; the chosen scope is read in
        // SaveToObject.
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnAllSheetsCheckedChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnSelectedSheetsCheckedChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnFilterCheckedChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    /// <summary>
    /// Unlike the other button handlers, this one also ignores clicks while IsLoading is set.
    /// </summary>
    private void OnSelectSheetsClick(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            SelectSheets();
        }
    }

    /// <summary>
    /// Sheet IDs go through GuidListToString and ParseGuidList to and from the text form the list chooser uses. They are
    /// replaced only when the chooser is confirmed.
    /// </summary>
    private void SelectSheets()
    {
        string sheetIds = SettingsContainer.DatabaseSettings.GuidListToString((BaseObject as PriceListMassChange).SheetIDsForChanges);

        // The chooser is seeded with the current sheet ID text and tied to the object's
        // CurrentBaseList.
        using (ObjectListForm2 chooser = new ObjectListForm2((BaseObject as PriceListMassChange).BaseApplication,
                                               StringResources.hic(-1775873482),
                                               DBObjectLocationEnum.Agenda, StringResources.hic(-1775815170), sheetIds,
                                               (BaseObject as PriceListMassChange).CurrentBaseList))
        {
            chooser.WindowCaption = StringResources.hic(-1775804604);
            chooser.InfoText = StringResources.hic(-1775992598);

            // A cancelled chooser leaves SheetIDsForChanges unchanged; a confirmed one replaces it
            // entirely, even with an empty list.
            if (chooser.ShowChooser())
            {
                (BaseObject as PriceListMassChange).SheetIDsForChanges = SettingsContainer.DatabaseSettings.ParseGuidList(chooser.SelectedIDs);
            }
        }
    }

    private void OnIdentifiersCheckedChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnFilterClick(object sender, EventArgs e)
    {
        EditFilter();
    }

    /// <summary>
    /// Opens filter settings on the object's current XML and writes the new XML back only when
    /// CanSave returns true. The XML goes onto the object straight away, not into a control.
    /// </summary>
    private void EditFilter()
    {
        using (ProductFilterSettings filterSettings = new ProductFilterSettings((BaseObject as PriceListMassChange).BaseApplication, (BaseObject as PriceListMassChange).FilterSettingsXMLString))
        {
            if (filterSettings.CanSave())
            {
                (BaseObject as PriceListMassChange).FilterSettingsXMLString = filterSettings.SettingsXMLString;
            }
        }
    }

    private void OnDescriptionCheckedChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnCatalogCheckedChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnBarcodeCheckedChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnPluCheckedChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnShortcutCheckedChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnUnitTextCheckedChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnAvailabilityCheckedChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnPluSeriesCheckedChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnPluSeriesSelectionRequested(object sender, EventArgs e)
    {
        SelectPluSeries();
    }

    /// <summary>
    /// Shows the pre-filtered list standalone and, on confirmation, reloads the selector with the
    /// chosen ID; cancelling leaves the current series.
    /// </summary>
    private void SelectPluSeries()
    {
        using (AgendaItemListModule listModule = new AgendaItemListModule((BaseObject as PriceListMassChange).BaseApplication))
        {
            // The single pre-filter expression limits the list before it opens.
            listModule.PreFilterExpressionList.Add(StringResources.hic(-1775881160));

            if (listModule.RunStandalone())
            {
                pluSeriesSelector.LoadFromDatabase((BaseObject as PriceListMassChange).BaseApplication.SQLServer.AgendaConnection, StringResources.hic(-1775863049),
                                   StringResources.hic(-1775815170), listModule.SelectedID);
            }
        }
    }

    private void OnPluSeriesEditRequested(object sender, EventArgs e)
    {
        EditPluSeries();
    }

    /// <summary>
    /// Edits the series the selector currently shows and, when the edit returns true, reloads the
    /// selector with the edited record's ID. It is reached through the selector's clear-requested
    /// event.
    /// </summary>
    private void EditPluSeries()
    {
        using (NumberSeries numberSeries =
            new NumberSeries((BaseObject as PriceListMassChange).BaseApplication))
        {
            if (numberSeries.Edit(pluSeriesSelector.SelectedId()))
            {
                pluSeriesSelector.LoadFromDatabase((BaseObject as PriceListMassChange).BaseApplication.SQLServer.AgendaConnection, StringResources.hic(-1775863049),
                                   StringResources.hic(-1775815170), numberSeries.ID);
            }
        }
    }

    private void OnRecalcOnlyCheckedChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnRecalcOnlyCurrencyTypeChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnRecalcOnlyCurrencyBrowse(object sender, EventArgs e)
    {
        SelectRecalcOnlyCurrency();
    }

    /// <summary>
    /// Puts the code into the box only when SelectCurrency succeeds; no state refresh is needed
    /// because nothing else shows this code.
    /// </summary>
    private void SelectRecalcOnlyCurrency()
    {
        string currencyCode;
        if (SelectCurrency(out currencyCode))
        {
            recalcOnlyCurrencyBox.SetPath(currencyCode);
        }
    }

    private void OnFixedMarkupCheckedChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnFixedMarginCheckedChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnAutoRecalcCheckedChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnAutoRecalcTypeCheckedChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnVatSaleRateCheckedChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnPriceGroupCheckedChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnOtherCurrencyCheckedChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnPriceGroupSelectionRequested(object sender, EventArgs e)
    {
        SelectPriceGroup();
    }

    /// <summary>
    /// Same flow as SelectPluSeries, but without a pre-filter and with a wait cursor around the
    /// list.
    /// </summary>
    private void SelectPriceGroup()
    {
        Cursor = Cursors.WaitCursor;

        using (AgendaRecordListModule listModule = new AgendaRecordListModule((BaseObject as PriceListMassChange).BaseApplication))
        {
            if (listModule.RunStandalone())
            {
                priceGroupSelector.LoadFromDatabase((BaseObject as PriceListMassChange).BaseApplication.SQLServer.AgendaConnection, StringResources.hic(-1775881239),
                                   StringResources.hic(-1775816740), listModule.SelectedID);
            }
        }

        Cursor = Cursors.Default;
    }

    private void OnPriceGroupEditRequested(object sender, EventArgs e)
    {
        EditPriceGroup();
    }

    /// <summary>
    /// Edits the selected price group and reloads the selector with priceGroup.ID when the edit
    /// returns true.
    /// </summary>
    private void EditPriceGroup()
    {
        Cursor = Cursors.WaitCursor;

        using (PriceGroup priceGroup = new PriceGroup((BaseObject as PriceListMassChange).BaseApplication))
        {
            if (priceGroup.Edit(priceGroupSelector.SelectedId()))
            {
                priceGroupSelector.LoadFromDatabase((BaseObject as PriceListMassChange).BaseApplication.SQLServer.AgendaConnection, StringResources.hic(-1775881239),
                                   StringResources.hic(-1775816740), priceGroup.ID);
            }
        }

        Cursor = Cursors.Default;
    }

    private void OnOtherCurrencyBrowse(object sender, EventArgs e)
    {
        SelectOtherCurrency();
    }

    /// <summary>
    /// Fills otherCurrencyBox only on success; SaveToObject later rejects an empty code when the
    /// option is checked.
    /// </summary>
    private void SelectOtherCurrency()
    {
        string currencyCode;
        if (SelectCurrency(out currencyCode))
        {
            otherCurrencyBox.SetPath(currencyCode);
        }
    }

    /// <summary>
    /// Opens a single-selection currency list and loads the chosen record to get its code. It
    /// returns false with an empty code when the dialog is cancelled or the record fails to load;
    /// in the load-failure case the record's error message is shown. The cursor is reset on each of
    /// the three exits.
    /// </summary>
    private bool SelectCurrency(out string currencyCode)
    {
        bool selected = false;

        currencyCode = string.Empty;

        Cursor = Cursors.WaitCursor;

        using (AgendaListModule4 listModule = new AgendaListModule4((BaseObject as PriceListMassChange).BaseApplication))
        {
            // Multiselect is off, so SelectedID names exactly one currency.
            listModule.AllowMultiselect = false;

            if (!listModule.OpenSelectionDialog())
            {
                Cursor = Cursors.Default;
                return selected;
            }

            using (CurrencyRecord currency = new CurrencyRecord((BaseObject as PriceListMassChange).BaseApplication))
            {
                if (!currency.LoadRecord(listModule.SelectedID))
                {
                    Cursor = Cursors.Default;

                    (BaseObject as PriceListMassChange).BaseApplication.ShowErrorMessage(currency.ErrorMessage);

                    return selected;
                }

                // Only the currency code is passed back, which is the form all three currency
                // boxes store.
                currencyCode = currency.Kod;
                selected = true;
            }
        }

        Cursor = Cursors.Default;

        return selected;
    }

    private void OnPriceChangeCurrencyBrowse(object sender, EventArgs e)
    {
        SelectPriceChangeCurrency();
    }

    /// <summary>
    /// After a currency is picked, UpdateControlStates runs again because changeUnitLabel shows
    /// this code while the foreign-currency type is selected.
    /// </summary>
    private void SelectPriceChangeCurrency()
    {
        string currencyCode;
        if (SelectCurrency(out currencyCode))
        {
            priceChangeCurrencyBox.SetPath(currencyCode);
            UpdateControlStates();
        }
    }

    private void OnPriceChangeCheckedChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnPriceChangeCurrencyTypeChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnRepriceCheckedChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnPriceKindChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnRepricingLevelSelectionRequested(object sender, EventArgs e)
    {
        SelectRepricingLevel();
    }

    /// <summary>
    /// Opens a single-selection picker with one pre-filter expression and, on success, reloads the
    /// level selector with the chosen ID. SaveToObject still checks that the level is fixed.
    /// </summary>
    private void SelectRepricingLevel()
    {
        Cursor = Cursors.WaitCursor;

        using (CardSelectionObject selection = new CardSelectionObject((BaseObject as PriceListMassChange).BaseApplication))
        {
            selection.AllowMultiselect = false;
            // The pre-filter narrows the picker's list before it is shown.
            selection.PreFilterExpressionList.Add(StringResources.hic(-1775963971));

            if (selection.SelectItem())
            {
                repricingLevelSelector.LoadFromDatabase((BaseObject as PriceListMassChange).BaseApplication.SQLServer.AgendaConnection, StringResources.hic(-1775816736),
                                   StringResources.hic(-1775816740), selection.SelectedID);
            }
        }

        Cursor = Cursors.Default;
    }

    private void OnRepricingLevelEditRequested(object sender, EventArgs e)
    {
        EditRepricingLevel();
    }

    /// <summary>
    /// Edits the level shown in the selector and reloads it with priceLevel.ID when the edit
    /// returns true. It is reached through the selector's clear-requested event.
    /// </summary>
    private void EditRepricingLevel()
    {
        Cursor = Cursors.WaitCursor;

        using (PriceLevel priceLevel = new PriceLevel((BaseObject as PriceListMassChange).BaseApplication))
        {
            if (priceLevel.Edit(repricingLevelSelector.SelectedId()))
            {
                repricingLevelSelector.LoadFromDatabase((BaseObject as PriceListMassChange).BaseApplication.SQLServer.AgendaConnection, StringResources.hic(-1775816736),
                                   StringResources.hic(-1775816740), priceLevel.ID);
            }
        }

        Cursor = Cursors.Default;
    }

    private void OnChangeTypeChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnSalePriceTypeCheckedChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnRoundingCheckedChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnStockQuantityCheckedChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    /// <summary>
    /// Runs the base help first and then opens this form's topic in the program help file.
    /// </summary>
    protected override void ShowHelp()
    {
        base.ShowHelp();
        Help.ShowHelp(this, (BaseObject as PriceListMassChange).BaseApplication.ProgramHelpFile, StringResources.hic(-1775963992));
    }

    private void OnHelpLinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
    {
        ShowRepricingHelp();
    }

    /// <summary>
    /// Opens a different topic from ShowHelp; it is reached only through the help link on the
    /// repricing panel.
    /// </summary>
    private void ShowRepricingHelp()
    {
        Help.ShowHelp(this, ((PriceListMassChange) BaseObject).BaseApplication.ProgramHelpFile, StringResources.hic(-1775886863));
    }

    /// <summary>
    /// Detaches the handlers that InitializeComponent attached, then disposes the components
    /// container, then the base form. The null checks cover fields that were never created. The
    /// custom selectors and boxes use their Remove methods instead of -=.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (identifiersBox != null)
            {
                identifiersBox.RemoveBrowseRequested(OnIdentifiersBrowse);
            }

            if (identifiersCheckBox != null)
            {
                identifiersCheckBox.CheckedChanged -= OnIdentifiersCheckedChanged;
            }

            if (availabilityCheckBox != null)
            {
                availabilityCheckBox.CheckedChanged -= OnAvailabilityCheckedChanged;
            }

            if (stockQuantityCheckBox != null)
            {
                stockQuantityCheckBox.CheckedChanged -= OnStockQuantityCheckedChanged;
            }

            if (unitTextCheckBox != null)
            {
                unitTextCheckBox.CheckedChanged -= OnUnitTextCheckedChanged;
            }

            if (shortcutCheckBox != null)
            {
                shortcutCheckBox.CheckedChanged -= OnShortcutCheckedChanged;
            }

            if (pluSeriesSelector != null)
            {
                pluSeriesSelector.RemoveSelectionRequested(OnPluSeriesSelectionRequested);
            }

            if (pluSeriesSelector != null)
            {
                pluSeriesSelector.RemoveClearRequested(OnPluSeriesEditRequested);
            }

            if (pluSeriesCheckBox != null)
            {
                pluSeriesCheckBox.CheckedChanged -= OnPluSeriesCheckedChanged;
            }

            if (pluCheckBox != null)
            {
                pluCheckBox.CheckedChanged -= OnPluCheckedChanged;
            }

            if (barcodeCheckBox != null)
            {
                barcodeCheckBox.CheckedChanged -= OnBarcodeCheckedChanged;
            }

            if (catalogCheckBox != null)
            {
                catalogCheckBox.CheckedChanged -= OnCatalogCheckedChanged;
            }

            if (descriptionCheckBox != null)
            {
                descriptionCheckBox.CheckedChanged -= OnDescriptionCheckedChanged;
            }

            if (filterButton != null)
            {
                filterButton.Click -= OnFilterClick;
            }

            if (filterCheckBox != null)
            {
                filterCheckBox.CheckedChanged -= OnFilterCheckedChanged;
            }

            if (selectSheetsButton != null)
            {
                selectSheetsButton.Click -= OnSelectSheetsClick;
            }

            if (selectedSheetsRadio != null)
            {
                selectedSheetsRadio.CheckedChanged -= OnSelectedSheetsCheckedChanged;
            }

            if (allSheetsRadio != null)
            {
                allSheetsRadio.CheckedChanged -= OnAllSheetsCheckedChanged;
            }

            if (activeSheetRadio != null)
            {
                activeSheetRadio.CheckedChanged -= OnActiveSheetCheckedChanged;
            }

            if (recalcOnlyCheckBox != null)
            {
                recalcOnlyCheckBox.CheckedChanged -= OnRecalcOnlyCheckedChanged;
            }

            if (recalcOnlyCurrencyTypeComboBox != null)
            {
                recalcOnlyCurrencyTypeComboBox.SelectedIndexChanged -= OnRecalcOnlyCurrencyTypeChanged;
            }

            if (recalcOnlyCurrencyBox != null)
            {
                recalcOnlyCurrencyBox.RemoveBrowseRequested(OnRecalcOnlyCurrencyBrowse);
            }

            if (fixedMarkupCheckBox != null)
            {
                fixedMarkupCheckBox.CheckedChanged -= OnFixedMarkupCheckedChanged;
            }

            if (fixedMarginCheckBox != null)
            {
                fixedMarginCheckBox.CheckedChanged -= OnFixedMarginCheckedChanged;
            }

            if (autoRecalcCheckBox != null)
            {
                autoRecalcCheckBox.CheckedChanged -= OnAutoRecalcCheckedChanged;
            }

            if (autoRecalcTypeCheckBox != null)
            {
                autoRecalcTypeCheckBox.CheckedChanged -= OnAutoRecalcTypeCheckedChanged;
            }

            if (vatSaleRateCheckBox != null)
            {
                vatSaleRateCheckBox.CheckedChanged -= OnVatSaleRateCheckedChanged;
            }

            if (priceGroupCheckBox != null)
            {
                priceGroupCheckBox.CheckedChanged -= OnPriceGroupCheckedChanged;
            }

            if (otherCurrencyCheckBox != null)
            {
                otherCurrencyCheckBox.CheckedChanged -= OnOtherCurrencyCheckedChanged;
            }

            if (priceGroupSelector != null)
            {
                priceGroupSelector.RemoveSelectionRequested(OnPriceGroupSelectionRequested);
            }

            if (priceGroupSelector != null)
            {
                priceGroupSelector.RemoveClearRequested(OnPriceGroupEditRequested);
            }

            if (otherCurrencyBox != null)
            {
                otherCurrencyBox.RemoveBrowseRequested(OnOtherCurrencyBrowse);
            }

            if (priceChangeCurrencyBox != null)
            {
                priceChangeCurrencyBox.RemoveBrowseRequested(OnPriceChangeCurrencyBrowse);
            }

            if (priceChangeCheckBox != null)
            {
                priceChangeCheckBox.CheckedChanged -= OnPriceChangeCheckedChanged;
            }

            if (priceChangeCurrencyTypeComboBox != null)
            {
                priceChangeCurrencyTypeComboBox.SelectedIndexChanged -= OnPriceChangeCurrencyTypeChanged;
            }

            if (repriceCheckBox != null)
            {
                repriceCheckBox.CheckedChanged -= OnRepriceCheckedChanged;
            }

            if (priceKindComboBox != null)
            {
                priceKindComboBox.SelectedIndexChanged -= OnPriceKindChanged;
            }

            if (repricingLevelSelector != null)
            {
                repricingLevelSelector.RemoveSelectionRequested(OnRepricingLevelSelectionRequested);
            }

            if (repricingLevelSelector != null)
            {
                repricingLevelSelector.RemoveClearRequested(OnRepricingLevelEditRequested);
            }

            if (changeTypeComboBox != null)
            {
                changeTypeComboBox.SelectedIndexChanged -= OnChangeTypeChanged;
            }

            if (salePriceTypeCheckBox != null)
            {
                salePriceTypeCheckBox.CheckedChanged -= OnSalePriceTypeCheckedChanged;
            }

            if (roundingCheckBox != null)
            {
                roundingCheckBox.CheckedChanged -= OnRoundingCheckedChanged;
            }

            if (helpLink != null)
            {
                helpLink.HyperlinkClick -= OnHelpLinkClick;
            }
        }

        // Releases the designer container only on an explicit dispose, not from the finalizer
        // path.
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the control tree, sets layout and formats, and attaches each event handler that
    /// Dispose later removes. In each decimal int array the first three words hold the value, here
    /// zero, and the last sets the scale: 262144 gives four places and 131072 gives two, matching
    /// each editor's SetDecimalDigits.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (PriceMassChangesEditor));
        tabControl = new GuardedTabControl();
        textDataTabPage = new System.Windows.Forms.TabPage();
        stockQuantityEdit = new DecimalTextBox();
        stockQuantityCheckBox = new System.Windows.Forms.CheckBox();
        availabilityCheckBox = new System.Windows.Forms.CheckBox();
        availabilityComboBox = new System.Windows.Forms.ComboBox();
        unitTextCheckBox = new System.Windows.Forms.CheckBox();
        unitTextBox = new System.Windows.Forms.TextBox();
        shortcutCheckBox = new System.Windows.Forms.CheckBox();
        shortcutTextBox = new System.Windows.Forms.TextBox();
        pluSeriesSelector = new EntityPicker();
        pluSeriesCheckBox = new System.Windows.Forms.CheckBox();
        pluCheckBox = new System.Windows.Forms.CheckBox();
        pluTextBox = new System.Windows.Forms.TextBox();
        barcodeCheckBox = new System.Windows.Forms.CheckBox();
        barcodeTextBox = new System.Windows.Forms.TextBox();
        catalogCheckBox = new System.Windows.Forms.CheckBox();
        catalogTextBox = new System.Windows.Forms.TextBox();
        descriptionCheckBox = new System.Windows.Forms.CheckBox();
        descriptionTextBox = new System.Windows.Forms.TextBox();
        identifiersBox = new FilePathBox();
        identifiersCheckBox = new System.Windows.Forms.CheckBox();
        textDataHeader = new IconTextField();
        repricingTabPage = new System.Windows.Forms.TabPage();
        recalcOnlyLayout = new System.Windows.Forms.TableLayoutPanel();
        recalcOnlyHeader = new IconTextField();
        recalcOnlyCurrencyBox = new FilePathBox();
        recalcOnlyInfoLabel = new System.Windows.Forms.Label();
        recalcOnlyCheckBox = new System.Windows.Forms.CheckBox();
        recalcOnlyCurrencyTypeComboBox = new System.Windows.Forms.ComboBox();
        repricingPanel = new System.Windows.Forms.Panel();
        skipRecalcLayout = new System.Windows.Forms.TableLayoutPanel();
        skipRecalcHeader = new IconTextField();
        skipRecalcCheckBox = new System.Windows.Forms.CheckBox();
        skipRecalcInfoLabel = new System.Windows.Forms.Label();
        helpLink = new DevExpress.XtraEditors.LabelControl();
        priceChangePanel = new System.Windows.Forms.Panel();
        priceRoundingLabel = new System.Windows.Forms.Label();
        priceRoundingComboBox = new System.Windows.Forms.ComboBox();
        changeUnitLabel = new System.Windows.Forms.Label();
        repricingLevelSelector = new EntityPicker();
        recalcOtherCurrenciesCheckBox = new System.Windows.Forms.CheckBox();
        roundingComboBox = new System.Windows.Forms.ComboBox();
        roundingCheckBox = new System.Windows.Forms.CheckBox();
        salePriceTypeComboBox = new System.Windows.Forms.ComboBox();
        salePriceTypeCheckBox = new System.Windows.Forms.CheckBox();
        changeValueEdit = new DecimalTextBox();
        changeTypeComboBox = new System.Windows.Forms.ComboBox();
        priceKindComboBox = new System.Windows.Forms.ComboBox();
        repriceCheckBox = new System.Windows.Forms.CheckBox();
        priceChangeCurrencyBox = new FilePathBox();
        priceChangeCurrencyTypeComboBox = new System.Windows.Forms.ComboBox();
        priceChangeCheckBox = new System.Windows.Forms.CheckBox();
        priceChangeHeader = new IconTextField();
        otherCurrencyBox = new FilePathBox();
        otherCurrencyCheckBox = new System.Windows.Forms.CheckBox();
        priceGroupSelector = new EntityPicker();
        priceGroupCheckBox = new System.Windows.Forms.CheckBox();
        vatSaleRatePercentLabel = new System.Windows.Forms.Label();
        vatSaleRateEdit = new DecimalTextBox();
        vatSaleRateCheckBox = new System.Windows.Forms.CheckBox();
        autoRecalcTypeComboBox = new System.Windows.Forms.ComboBox();
        autoRecalcTypeCheckBox = new System.Windows.Forms.CheckBox();
        autoRecalcComboBox = new System.Windows.Forms.ComboBox();
        autoRecalcCheckBox = new System.Windows.Forms.CheckBox();
        fixedMarginPercentLabel = new System.Windows.Forms.Label();
        fixedMarginEdit = new DecimalTextBox();
        fixedMarginCheckBox = new System.Windows.Forms.CheckBox();
        fixedMarkupPercentLabel = new System.Windows.Forms.Label();
        fixedMarkupEdit = new DecimalTextBox();
        fixedMarkupCheckBox = new System.Windows.Forms.CheckBox();
        pricesHeader = new IconTextField();
        bottomPanel = new System.Windows.Forms.Panel();
        infoPanel = new System.Windows.Forms.Panel();
        infoLabel = new System.Windows.Forms.Label();
        infoPictureBox = new System.Windows.Forms.PictureBox();
        selectedRecordsLabel = new System.Windows.Forms.Label();
        sheetsPanel = new System.Windows.Forms.Panel();
        filterButton = new System.Windows.Forms.Button();
        filterCheckBox = new System.Windows.Forms.CheckBox();
        selectSheetsButton = new System.Windows.Forms.Button();
        selectedSheetsRadio = new System.Windows.Forms.RadioButton();
        allSheetsRadio = new System.Windows.Forms.RadioButton();
        activeSheetRadio = new System.Windows.Forms.RadioButton();
        sheetsHeader = new IconTextField();
        tabControl.SuspendLayout();
        textDataTabPage.SuspendLayout();
        repricingTabPage.SuspendLayout();
        recalcOnlyLayout.SuspendLayout();
        repricingPanel.SuspendLayout();
        skipRecalcLayout.SuspendLayout();
        priceChangePanel.SuspendLayout();
        bottomPanel.SuspendLayout();
        infoPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize) (infoPictureBox)).BeginInit();
        sheetsPanel.SuspendLayout();
        SuspendLayout();
        tabControl.Controls.Add(textDataTabPage);
        tabControl.Controls.Add(repricingTabPage);
        tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        tabControl.ItemSize = new System.Drawing.Size(74, 1);
        tabControl.Location = new System.Drawing.Point(0, 25);
        tabControl.Name = StringResources.hic(-1775813084);
        tabControl.SetSelectedIndex(0);
        tabControl.SetSelectionEnabled(false);
        tabControl.Size = new System.Drawing.Size(801, 692);
        tabControl.TabIndex = 8;
        textDataTabPage.BackColor = System.Drawing.SystemColors.Control;
        textDataTabPage.Controls.Add(stockQuantityEdit);
        textDataTabPage.Controls.Add(stockQuantityCheckBox);
        textDataTabPage.Controls.Add(availabilityCheckBox);
        textDataTabPage.Controls.Add(availabilityComboBox);
        textDataTabPage.Controls.Add(unitTextCheckBox);
        textDataTabPage.Controls.Add(unitTextBox);
        textDataTabPage.Controls.Add(shortcutCheckBox);
        textDataTabPage.Controls.Add(shortcutTextBox);
        textDataTabPage.Controls.Add(pluSeriesSelector);
        textDataTabPage.Controls.Add(pluSeriesCheckBox);
        textDataTabPage.Controls.Add(pluCheckBox);
        textDataTabPage.Controls.Add(pluTextBox);
        textDataTabPage.Controls.Add(barcodeCheckBox);
        textDataTabPage.Controls.Add(barcodeTextBox);
        textDataTabPage.Controls.Add(catalogCheckBox);
        textDataTabPage.Controls.Add(catalogTextBox);
        textDataTabPage.Controls.Add(descriptionCheckBox);
        textDataTabPage.Controls.Add(descriptionTextBox);
        textDataTabPage.Controls.Add(identifiersBox);
        textDataTabPage.Controls.Add(identifiersCheckBox);
        textDataTabPage.Controls.Add(textDataHeader);
        textDataTabPage.Location = new System.Drawing.Point(4, 5);
        textDataTabPage.Name = StringResources.hic(-1775991953);
        textDataTabPage.Padding = new System.Windows.Forms.Padding(3);
        textDataTabPage.Size = new System.Drawing.Size(793, 683);
        textDataTabPage.TabIndex = 0;
        textDataTabPage.Text = StringResources.hic(-1775991953);
        stockQuantityEdit.SetIsFormatted(true);
        stockQuantityEdit.SetDecimalDigits(4);
        stockQuantityEdit.SetDecimalSeparator(StringResources.hic(-1775816275));
        stockQuantityEdit.SetGroupSeparator(StringResources.hic(-1775816299));
        stockQuantityEdit.SetValue(new decimal(new int[]
        {
            0,
            0,
            0,
            262144
        }));
        stockQuantityEdit.Location = new System.Drawing.Point(217, 253);
        stockQuantityEdit.SetMaxValue(StringResources.hic(-1775816137));
        stockQuantityEdit.SetMinValue(StringResources.hic(-1775816157));
        stockQuantityEdit.Name = StringResources.hic(-1775879871);
        stockQuantityEdit.ApplyValue(new decimal(new int[]
        {
            0,
            0,
            0,
            262144
        }));
        stockQuantityEdit.Size = new System.Drawing.Size(125, 23);
        stockQuantityEdit.TabIndex = 42;
        stockQuantityEdit.Text = StringResources.hic(-1775879897);
        stockQuantityEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        stockQuantityCheckBox.AutoSize = true;
        stockQuantityCheckBox.Location = new System.Drawing.Point(14, 256);
        stockQuantityCheckBox.Name = StringResources.hic(-1775879567);
        stockQuantityCheckBox.Size = new System.Drawing.Size(170, 19);
        stockQuantityCheckBox.TabIndex = 41;
        stockQuantityCheckBox.Text = StringResources.hic(-1775963273);
        stockQuantityCheckBox.UseVisualStyleBackColor = true;
        stockQuantityCheckBox.CheckedChanged += OnStockQuantityCheckedChanged;
        availabilityCheckBox.AutoSize = true;
        availabilityCheckBox.Location = new System.Drawing.Point(14, 228);
        availabilityCheckBox.Name = StringResources.hic(-1775879538);
        availabilityCheckBox.Size = new System.Drawing.Size(131, 19);
        availabilityCheckBox.TabIndex = 40;
        availabilityCheckBox.Text = StringResources.hic(-1775963320);
        availabilityCheckBox.UseVisualStyleBackColor = true;
        availabilityCheckBox.CheckedChanged += OnAvailabilityCheckedChanged;
        availabilityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        availabilityComboBox.FormattingEnabled = true;
        availabilityComboBox.Location = new System.Drawing.Point(217, 225);
        availabilityComboBox.Name = StringResources.hic(-1775880092);
        availabilityComboBox.Size = new System.Drawing.Size(170, 23);
        availabilityComboBox.TabIndex = 39;
        unitTextCheckBox.AutoSize = true;
        unitTextCheckBox.Location = new System.Drawing.Point(14, 173);
        unitTextCheckBox.Name = StringResources.hic(-1775963346);
        unitTextCheckBox.Size = new System.Drawing.Size(193, 19);
        unitTextCheckBox.TabIndex = 38;
        unitTextCheckBox.Text = StringResources.hic(-1775963366);
        unitTextCheckBox.UseVisualStyleBackColor = true;
        unitTextCheckBox.CheckedChanged += OnUnitTextCheckedChanged;
        unitTextBox.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9F);
        unitTextBox.Location = new System.Drawing.Point(217, 170);
        unitTextBox.MaxLength = 10;
        unitTextBox.Name = StringResources.hic(-1775879719);
        unitTextBox.Size = new System.Drawing.Size(122, 23);
        unitTextBox.TabIndex = 37;
        shortcutCheckBox.AutoSize = true;
        shortcutCheckBox.Location = new System.Drawing.Point(14, 145);
        shortcutCheckBox.Name = StringResources.hic(-1775878876);
        shortcutCheckBox.Size = new System.Drawing.Size(110, 19);
        shortcutCheckBox.TabIndex = 36;
        shortcutCheckBox.Text = StringResources.hic(-1775963193);
        shortcutCheckBox.UseVisualStyleBackColor = true;
        shortcutCheckBox.CheckedChanged += OnShortcutCheckedChanged;
        shortcutTextBox.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9F);
        shortcutTextBox.Location = new System.Drawing.Point(217, 142);
        shortcutTextBox.MaxLength = 20;
        shortcutTextBox.Name = StringResources.hic(-1775879765);
        shortcutTextBox.Size = new System.Drawing.Size(216, 23);
        shortcutTextBox.TabIndex = 35;
        pluSeriesSelector.AllowEdit(false);
        pluSeriesSelector.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9F);
        pluSeriesSelector.Location = new System.Drawing.Point(561, 114);
        pluSeriesSelector.MaximumSize = new System.Drawing.Size(2333, 23);
        pluSeriesSelector.MaxLength(32767);
        pluSeriesSelector.Name = StringResources.hic(-1775963202);
        pluSeriesSelector.EditBackColor(System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(225))));
        pluSeriesSelector.Size = new System.Drawing.Size(225, 23);
        pluSeriesSelector.TabIndex = 34;
        pluSeriesSelector.EmptyTooltip(StringResources.hic(-1775821986));
        pluSeriesSelector.SelectedTooltip(StringResources.hic(-1775822043));
        pluSeriesSelector.ClearTooltip(null);
        pluSeriesSelector.AddSelectionRequested(OnPluSeriesSelectionRequested);
        pluSeriesSelector.AddClearRequested(OnPluSeriesEditRequested);
        pluSeriesCheckBox.AutoSize = true;
        pluSeriesCheckBox.Location = new System.Drawing.Point(352, 118);
        pluSeriesCheckBox.Name = StringResources.hic(-1775963217);
        pluSeriesCheckBox.Size = new System.Drawing.Size(189, 19);
        pluSeriesCheckBox.TabIndex = 33;
        pluSeriesCheckBox.Text = StringResources.hic(-1775991819);
        pluSeriesCheckBox.UseVisualStyleBackColor = true;
        pluSeriesCheckBox.CheckedChanged += OnPluSeriesCheckedChanged;
        pluCheckBox.AutoSize = true;
        pluCheckBox.Location = new System.Drawing.Point(14, 118);
        pluCheckBox.Name = StringResources.hic(-1775878691);
        pluCheckBox.Size = new System.Drawing.Size(115, 19);
        pluCheckBox.TabIndex = 32;
        pluCheckBox.Text = StringResources.hic(-1775963240);
        pluCheckBox.UseVisualStyleBackColor = true;
        pluCheckBox.CheckedChanged += OnPluCheckedChanged;
        pluTextBox.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9F);
        pluTextBox.Location = new System.Drawing.Point(217, 114);
        pluTextBox.MaxLength = 10;
        pluTextBox.Name = StringResources.hic(-1775878679);
        pluTextBox.Size = new System.Drawing.Size(126, 23);
        pluTextBox.TabIndex = 31;
        barcodeCheckBox.AutoSize = true;
        barcodeCheckBox.Location = new System.Drawing.Point(14, 90);
        barcodeCheckBox.Name = StringResources.hic(-1775879050);
        barcodeCheckBox.Size = new System.Drawing.Size(130, 19);
        barcodeCheckBox.TabIndex = 30;
        barcodeCheckBox.Text = StringResources.hic(-1775963533);
        barcodeCheckBox.UseVisualStyleBackColor = true;
        barcodeCheckBox.CheckedChanged += OnBarcodeCheckedChanged;
        barcodeTextBox.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9F);
        barcodeTextBox.Location = new System.Drawing.Point(217, 87);
        barcodeTextBox.MaxLength = 20;
        barcodeTextBox.Name = StringResources.hic(-1775880138);
        barcodeTextBox.Size = new System.Drawing.Size(216, 23);
        barcodeTextBox.TabIndex = 29;
        catalogCheckBox.AutoSize = true;
        catalogCheckBox.Location = new System.Drawing.Point(14, 62);
        catalogCheckBox.Name = StringResources.hic(-1775879140);
        catalogCheckBox.Size = new System.Drawing.Size(110, 19);
        catalogCheckBox.TabIndex = 28;
        catalogCheckBox.Text = StringResources.hic(-1775963580);
        catalogCheckBox.UseVisualStyleBackColor = true;
        catalogCheckBox.CheckedChanged += OnCatalogCheckedChanged;
        catalogTextBox.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9F);
        catalogTextBox.Location = new System.Drawing.Point(217, 59);
        catalogTextBox.MaxLength = 20;
        catalogTextBox.Name = StringResources.hic(-1775879297);
        catalogTextBox.Size = new System.Drawing.Size(216, 23);
        catalogTextBox.TabIndex = 27;
        descriptionCheckBox.AutoSize = true;
        descriptionCheckBox.Location = new System.Drawing.Point(14, 35);
        descriptionCheckBox.Name = StringResources.hic(-1775878963);
        descriptionCheckBox.Size = new System.Drawing.Size(146, 19);
        descriptionCheckBox.TabIndex = 26;
        descriptionCheckBox.Text = StringResources.hic(-1775963585);
        descriptionCheckBox.UseVisualStyleBackColor = true;
        descriptionCheckBox.CheckedChanged += OnDescriptionCheckedChanged;
        descriptionTextBox.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9F);
        descriptionTextBox.Location = new System.Drawing.Point(217, 31);
        descriptionTextBox.MaxLength = 100;
        descriptionTextBox.Name = StringResources.hic(-1775879391);
        descriptionTextBox.Size = new System.Drawing.Size(549, 23);
        descriptionTextBox.TabIndex = 25;
        identifiersBox.SetPath(string.Empty);
        identifiersBox.SetReadOnly(true);
        identifiersBox.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9F);
        identifiersBox.Location = new System.Drawing.Point(217, 197);
        identifiersBox.MaximumSize = new System.Drawing.Size(2333, 23);
        identifiersBox.SetMaxLength(0);
        identifiersBox.Name = StringResources.hic(-1775880508);
        identifiersBox.SetBrowseEnabled(true);
        identifiersBox.SetButtonImage((System.Drawing.Image) (resources.GetObject(StringResources.hic(-1775880513))));
        identifiersBox.Size = new System.Drawing.Size(570, 23);
        identifiersBox.TabIndex = 14;
        identifiersBox.SetToolTipText(null);
        identifiersBox.AddBrowseRequested(OnIdentifiersBrowse);
        identifiersCheckBox.AutoSize = true;
        identifiersCheckBox.Location = new System.Drawing.Point(14, 201);
        identifiersCheckBox.Name = StringResources.hic(-1775963638);
        identifiersCheckBox.Size = new System.Drawing.Size(140, 19);
        identifiersCheckBox.TabIndex = 3;
        identifiersCheckBox.Text = StringResources.hic(-1775963410);
        identifiersCheckBox.UseVisualStyleBackColor = true;
        identifiersCheckBox.CheckedChanged += OnIdentifiersCheckedChanged;
        textDataHeader.SetText(StringResources.hic(-1775885848));
        textDataHeader.Location = new System.Drawing.Point(7, 7);
        textDataHeader.Name = StringResources.hic(-1775802031);
        textDataHeader.Size = new System.Drawing.Size(780, 21);
        textDataHeader.TabIndex = 2;
        repricingTabPage.BackColor = System.Drawing.SystemColors.Control;
        repricingTabPage.Controls.Add(recalcOnlyLayout);
        repricingTabPage.Controls.Add(repricingPanel);
        repricingTabPage.Location = new System.Drawing.Point(4, 5);
        repricingTabPage.Name = StringResources.hic(-1775963456);
        repricingTabPage.Padding = new System.Windows.Forms.Padding(3);
        repricingTabPage.Size = new System.Drawing.Size(793, 683);
        repricingTabPage.TabIndex = 1;
        repricingTabPage.Text = StringResources.hic(-1775963456);
        recalcOnlyLayout.ColumnCount = 3;
        recalcOnlyLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        recalcOnlyLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
        recalcOnlyLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
        recalcOnlyLayout.Controls.Add(recalcOnlyHeader, 0, 0);
        recalcOnlyLayout.Controls.Add(recalcOnlyCurrencyBox, 2, 1);
        recalcOnlyLayout.Controls.Add(recalcOnlyInfoLabel, 0, 2);
        recalcOnlyLayout.Controls.Add(recalcOnlyCheckBox, 0, 1);
        recalcOnlyLayout.Controls.Add(recalcOnlyCurrencyTypeComboBox, 1, 1);
        recalcOnlyLayout.Dock = System.Windows.Forms.DockStyle.Top;
        recalcOnlyLayout.Location = new System.Drawing.Point(3, 3);
        recalcOnlyLayout.Margin = new System.Windows.Forms.Padding(0);
        recalcOnlyLayout.Name = StringResources.hic(-1775802838);
        recalcOnlyLayout.Padding = new System.Windows.Forms.Padding(12, 6, 12, 0);
        recalcOnlyLayout.RowCount = 3;
        recalcOnlyLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
        recalcOnlyLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
        recalcOnlyLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        recalcOnlyLayout.Size = new System.Drawing.Size(787, 101);
        recalcOnlyLayout.TabIndex = 9;
        recalcOnlyHeader.SetText(StringResources.hic(-1775885941));
        recalcOnlyLayout.SetColumnSpan(recalcOnlyHeader, 3);
        recalcOnlyHeader.Dock = System.Windows.Forms.DockStyle.Fill;
        recalcOnlyHeader.Location = new System.Drawing.Point(12, 6);
        recalcOnlyHeader.Margin = new System.Windows.Forms.Padding(0);
        recalcOnlyHeader.Name = StringResources.hic(-1775887146);
        recalcOnlyHeader.Size = new System.Drawing.Size(763, 18);
        recalcOnlyHeader.TabIndex = 3;
        recalcOnlyCurrencyBox.Dock = System.Windows.Forms.DockStyle.Fill;
        recalcOnlyCurrencyBox.SetPath(string.Empty);
        recalcOnlyCurrencyBox.SetReadOnly(true);
        recalcOnlyCurrencyBox.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9F);
        recalcOnlyCurrencyBox.Location = new System.Drawing.Point(681, 24);
        recalcOnlyCurrencyBox.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
        recalcOnlyCurrencyBox.MaximumSize = new System.Drawing.Size(2333, 23);
        recalcOnlyCurrencyBox.SetMaxLength(32767);
        recalcOnlyCurrencyBox.Name = StringResources.hic(-1775963458);
        recalcOnlyCurrencyBox.SetBrowseEnabled(true);
        recalcOnlyCurrencyBox.SetButtonImage((System.Drawing.Image) (resources.GetObject(StringResources.hic(-1775963503))));
        recalcOnlyCurrencyBox.Size = new System.Drawing.Size(94, 23);
        recalcOnlyCurrencyBox.TabIndex = 8;
        recalcOnlyCurrencyBox.SetToolTipText(StringResources.hic(-1775962770));
        recalcOnlyCurrencyBox.AddBrowseRequested(OnRecalcOnlyCurrencyBrowse);
        recalcOnlyLayout.SetColumnSpan(recalcOnlyInfoLabel, 3);
        recalcOnlyInfoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        recalcOnlyInfoLabel.ForeColor = System.Drawing.Color.DimGray;
        recalcOnlyInfoLabel.Location = new System.Drawing.Point(12, 48);
        recalcOnlyInfoLabel.Margin = new System.Windows.Forms.Padding(0);
        recalcOnlyInfoLabel.Name = StringResources.hic(-1775962811);
        recalcOnlyInfoLabel.Size = new System.Drawing.Size(763, 53);
        recalcOnlyInfoLabel.TabIndex = 5;
        recalcOnlyInfoLabel.Text = resources.GetString(StringResources.hic(-1775962842));
        recalcOnlyCheckBox.AutoSize = true;
        recalcOnlyCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
        recalcOnlyCheckBox.Location = new System.Drawing.Point(12, 24);
        recalcOnlyCheckBox.Margin = new System.Windows.Forms.Padding(0);
        recalcOnlyCheckBox.Name = StringResources.hic(-1775962876);
        recalcOnlyCheckBox.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
        recalcOnlyCheckBox.Size = new System.Drawing.Size(433, 24);
        recalcOnlyCheckBox.TabIndex = 4;
        recalcOnlyCheckBox.Text = StringResources.hic(-1775962631);
        recalcOnlyCheckBox.UseVisualStyleBackColor = true;
        recalcOnlyCheckBox.CheckedChanged += OnRecalcOnlyCheckedChanged;
        recalcOnlyCurrencyTypeComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
        recalcOnlyCurrencyTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        recalcOnlyCurrencyTypeComboBox.FormattingEnabled = true;
        recalcOnlyCurrencyTypeComboBox.Location = new System.Drawing.Point(445, 24);
        recalcOnlyCurrencyTypeComboBox.Margin = new System.Windows.Forms.Padding(0);
        recalcOnlyCurrencyTypeComboBox.Name = StringResources.hic(-1775963046);
        recalcOnlyCurrencyTypeComboBox.Size = new System.Drawing.Size(230, 23);
        recalcOnlyCurrencyTypeComboBox.TabIndex = 7;
        recalcOnlyCurrencyTypeComboBox.SelectedIndexChanged += OnRecalcOnlyCurrencyTypeChanged;
        repricingPanel.Controls.Add(skipRecalcLayout);
        repricingPanel.Controls.Add(helpLink);
        repricingPanel.Controls.Add(priceChangePanel);
        repricingPanel.Controls.Add(priceChangeCurrencyBox);
        repricingPanel.Controls.Add(priceChangeCurrencyTypeComboBox);
        repricingPanel.Controls.Add(priceChangeCheckBox);
        repricingPanel.Controls.Add(priceChangeHeader);
        repricingPanel.Controls.Add(otherCurrencyBox);
        repricingPanel.Controls.Add(otherCurrencyCheckBox);
        repricingPanel.Controls.Add(priceGroupSelector);
        repricingPanel.Controls.Add(priceGroupCheckBox);
        repricingPanel.Controls.Add(vatSaleRatePercentLabel);
        repricingPanel.Controls.Add(vatSaleRateEdit);
        repricingPanel.Controls.Add(vatSaleRateCheckBox);
        repricingPanel.Controls.Add(autoRecalcTypeComboBox);
        repricingPanel.Controls.Add(autoRecalcTypeCheckBox);
        repricingPanel.Controls.Add(autoRecalcComboBox);
        repricingPanel.Controls.Add(autoRecalcCheckBox);
        repricingPanel.Controls.Add(fixedMarginPercentLabel);
        repricingPanel.Controls.Add(fixedMarginEdit);
        repricingPanel.Controls.Add(fixedMarginCheckBox);
        repricingPanel.Controls.Add(fixedMarkupPercentLabel);
        repricingPanel.Controls.Add(fixedMarkupEdit);
        repricingPanel.Controls.Add(fixedMarkupCheckBox);
        repricingPanel.Controls.Add(pricesHeader);
        repricingPanel.Location = new System.Drawing.Point(0, 107);
        repricingPanel.Name = StringResources.hic(-1775963078);
        repricingPanel.Size = new System.Drawing.Size(790, 478);
        repricingPanel.TabIndex = 6;
        skipRecalcLayout.ColumnCount = 1;
        skipRecalcLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        skipRecalcLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        skipRecalcLayout.Controls.Add(skipRecalcHeader, 0, 0);
        skipRecalcLayout.Controls.Add(skipRecalcCheckBox, 0, 1);
        skipRecalcLayout.Controls.Add(skipRecalcInfoLabel, 0, 2);
        skipRecalcLayout.Dock = System.Windows.Forms.DockStyle.Bottom;
        skipRecalcLayout.Location = new System.Drawing.Point(0, 374);
        skipRecalcLayout.Margin = new System.Windows.Forms.Padding(0);
        skipRecalcLayout.Name = StringResources.hic(-1775883168);
        skipRecalcLayout.Padding = new System.Windows.Forms.Padding(12, 0, 12, 0);
        skipRecalcLayout.RowCount = 3;
        skipRecalcLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
        skipRecalcLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
        skipRecalcLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        skipRecalcLayout.Size = new System.Drawing.Size(790, 104);
        skipRecalcLayout.TabIndex = 200;
        skipRecalcHeader.SetText(StringResources.hic(-1775963118));
        skipRecalcHeader.Dock = System.Windows.Forms.DockStyle.Fill;
        skipRecalcHeader.Location = new System.Drawing.Point(12, 0);
        skipRecalcHeader.Margin = new System.Windows.Forms.Padding(0);
        skipRecalcHeader.Name = StringResources.hic(-1775917795);
        skipRecalcHeader.Size = new System.Drawing.Size(766, 18);
        skipRecalcHeader.TabIndex = 100;
        skipRecalcCheckBox.AutoSize = true;
        skipRecalcCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
        skipRecalcCheckBox.Location = new System.Drawing.Point(12, 18);
        skipRecalcCheckBox.Margin = new System.Windows.Forms.Padding(0);
        skipRecalcCheckBox.Name = StringResources.hic(-1775962889);
        skipRecalcCheckBox.Size = new System.Drawing.Size(766, 24);
        skipRecalcCheckBox.TabIndex = 99;
        skipRecalcCheckBox.Text = StringResources.hic(-1775962904);
        skipRecalcCheckBox.UseVisualStyleBackColor = true;
        skipRecalcInfoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        skipRecalcInfoLabel.ForeColor = System.Drawing.Color.DimGray;
        skipRecalcInfoLabel.Location = new System.Drawing.Point(12, 42);
        skipRecalcInfoLabel.Margin = new System.Windows.Forms.Padding(0);
        skipRecalcInfoLabel.Name = StringResources.hic(-1775820265);
        skipRecalcInfoLabel.Size = new System.Drawing.Size(766, 62);
        skipRecalcInfoLabel.TabIndex = 98;
        skipRecalcInfoLabel.Text = resources.GetString(StringResources.hic(-1775897442));
        helpLink.AllowHtmlString = true;
        helpLink.Appearance.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9F);
        helpLink.Appearance.ForeColor = System.Drawing.Color.SlateGray;
        helpLink.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        helpLink.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        helpLink.Cursor = System.Windows.Forms.Cursors.Hand;
        helpLink.Location = new System.Drawing.Point(561, 35);
        helpLink.Name = StringResources.hic(-1775886893);
        helpLink.Size = new System.Drawing.Size(224, 15);
        helpLink.TabIndex = 199;
        helpLink.Text = StringResources.hic(-1775886926);
        helpLink.HyperlinkClick += OnHelpLinkClick;
        priceChangePanel.Controls.Add(priceRoundingLabel);
        priceChangePanel.Controls.Add(priceRoundingComboBox);
        priceChangePanel.Controls.Add(changeUnitLabel);
        priceChangePanel.Controls.Add(repricingLevelSelector);
        priceChangePanel.Controls.Add(recalcOtherCurrenciesCheckBox);
        priceChangePanel.Controls.Add(roundingComboBox);
        priceChangePanel.Controls.Add(roundingCheckBox);
        priceChangePanel.Controls.Add(salePriceTypeComboBox);
        priceChangePanel.Controls.Add(salePriceTypeCheckBox);
        priceChangePanel.Controls.Add(changeValueEdit);
        priceChangePanel.Controls.Add(changeTypeComboBox);
        priceChangePanel.Controls.Add(priceKindComboBox);
        priceChangePanel.Controls.Add(repriceCheckBox);
        priceChangePanel.Location = new System.Drawing.Point(0, 263);
        priceChangePanel.Name = StringResources.hic(-1775962259);
        priceChangePanel.Size = new System.Drawing.Size(789, 108);
        priceChangePanel.TabIndex = 97;
        priceRoundingLabel.AutoSize = true;
        priceRoundingLabel.Location = new System.Drawing.Point(476, 33);
        priceRoundingLabel.Name = StringResources.hic(-1775962293);
        priceRoundingLabel.Size = new System.Drawing.Size(142, 15);
        priceRoundingLabel.TabIndex = 112;
        priceRoundingLabel.Text = StringResources.hic(-1775962351);
        priceRoundingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        priceRoundingComboBox.FormattingEnabled = true;
        priceRoundingComboBox.Location = new System.Drawing.Point(633, 29);
        priceRoundingComboBox.Name = StringResources.hic(-1775962114);
        priceRoundingComboBox.Size = new System.Drawing.Size(125, 23);
        priceRoundingComboBox.TabIndex = 111;
        changeUnitLabel.AutoSize = true;
        changeUnitLabel.Location = new System.Drawing.Point(763, 5);
        changeUnitLabel.Name = StringResources.hic(-1775962147);
        changeUnitLabel.Size = new System.Drawing.Size(15, 15);
        changeUnitLabel.TabIndex = 110;
        changeUnitLabel.Text = StringResources.hic(-1775815831);
        repricingLevelSelector.AllowEdit(false);
        repricingLevelSelector.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9F);
        repricingLevelSelector.Location = new System.Drawing.Point(272, 1);
        repricingLevelSelector.Margin = new System.Windows.Forms.Padding(5);
        repricingLevelSelector.MaximumSize = new System.Drawing.Size(2333, 23);
        repricingLevelSelector.MaxLength(32767);
        repricingLevelSelector.Name = StringResources.hic(-1775962204);
        repricingLevelSelector.EditBackColor(System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(225))));
        repricingLevelSelector.Size = new System.Drawing.Size(103, 23);
        repricingLevelSelector.TabIndex = 109;
        repricingLevelSelector.EmptyTooltip(StringResources.hic(-1775822326));
        repricingLevelSelector.SelectedTooltip(StringResources.hic(-1775962214));
        repricingLevelSelector.ClearTooltip(StringResources.hic(-1775822168));
        repricingLevelSelector.AddSelectionRequested(OnRepricingLevelSelectionRequested);
        repricingLevelSelector.AddClearRequested(OnRepricingLevelEditRequested);
        recalcOtherCurrenciesCheckBox.AutoSize = true;
        recalcOtherCurrenciesCheckBox.Location = new System.Drawing.Point(14, 88);
        recalcOtherCurrenciesCheckBox.Name = StringResources.hic(-1775962557);
        recalcOtherCurrenciesCheckBox.Size = new System.Drawing.Size(337, 19);
        recalcOtherCurrenciesCheckBox.TabIndex = 108;
        recalcOtherCurrenciesCheckBox.Text = StringResources.hic(-1775962601);
        recalcOtherCurrenciesCheckBox.UseVisualStyleBackColor = true;
        roundingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        roundingComboBox.FormattingEnabled = true;
        roundingComboBox.Location = new System.Drawing.Point(379, 57);
        roundingComboBox.Name = StringResources.hic(-1775962452);
        roundingComboBox.Size = new System.Drawing.Size(247, 23);
        roundingComboBox.TabIndex = 107;
        roundingCheckBox.AutoSize = true;
        roundingCheckBox.Location = new System.Drawing.Point(14, 60);
        roundingCheckBox.Name = StringResources.hic(-1775962481);
        roundingCheckBox.Size = new System.Drawing.Size(298, 19);
        roundingCheckBox.TabIndex = 106;
        roundingCheckBox.Text = StringResources.hic(-1775961750);
        roundingCheckBox.UseVisualStyleBackColor = true;
        roundingCheckBox.CheckedChanged += OnRoundingCheckedChanged;
        salePriceTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        salePriceTypeComboBox.FormattingEnabled = true;
        salePriceTypeComboBox.Location = new System.Drawing.Point(379, 29);
        salePriceTypeComboBox.Name = StringResources.hic(-1775961605);
        salePriceTypeComboBox.Size = new System.Drawing.Size(93, 23);
        salePriceTypeComboBox.TabIndex = 105;
        salePriceTypeCheckBox.AutoSize = true;
        salePriceTypeCheckBox.Location = new System.Drawing.Point(14, 32);
        salePriceTypeCheckBox.Name = StringResources.hic(-1775961639);
        salePriceTypeCheckBox.Size = new System.Drawing.Size(116, 19);
        salePriceTypeCheckBox.TabIndex = 104;
        salePriceTypeCheckBox.Text = StringResources.hic(-1775961693);
        salePriceTypeCheckBox.UseVisualStyleBackColor = true;
        salePriceTypeCheckBox.CheckedChanged += OnSalePriceTypeCheckedChanged;
        changeValueEdit.SetIsFormatted(true);
        changeValueEdit.SetDecimalDigits(4);
        changeValueEdit.SetDecimalSeparator(StringResources.hic(-1775816275));
        changeValueEdit.SetGroupSeparator(StringResources.hic(-1775816299));
        changeValueEdit.SetValue(new decimal(new int[]
        {
            0,
            0,
            0,
            262144
        }));
        changeValueEdit.Location = new System.Drawing.Point(633, 1);
        changeValueEdit.SetMaxValue(StringResources.hic(-1775816137));
        changeValueEdit.SetMinValue(StringResources.hic(-1775816157));
        changeValueEdit.Name = StringResources.hic(-1775961701);
        changeValueEdit.ApplyValue(new decimal(new int[]
        {
            0,
            0,
            0,
            262144
        }));
        changeValueEdit.Size = new System.Drawing.Size(125, 23);
        changeValueEdit.TabIndex = 102;
        changeValueEdit.Text = StringResources.hic(-1775879897);
        changeValueEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        changeTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        changeTypeComboBox.FormattingEnabled = true;
        changeTypeComboBox.Location = new System.Drawing.Point(379, 1);
        changeTypeComboBox.Name = StringResources.hic(-1775962010);
        changeTypeComboBox.Size = new System.Drawing.Size(247, 23);
        changeTypeComboBox.TabIndex = 101;
        changeTypeComboBox.SelectedIndexChanged += OnChangeTypeChanged;
        priceKindComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        priceKindComboBox.FormattingEnabled = true;
        priceKindComboBox.Location = new System.Drawing.Point(93, 1);
        priceKindComboBox.Name = StringResources.hic(-1775962023);
        priceKindComboBox.Size = new System.Drawing.Size(170, 23);
        priceKindComboBox.TabIndex = 96;
        priceKindComboBox.SelectedIndexChanged += OnPriceKindChanged;
        repriceCheckBox.AutoSize = true;
        repriceCheckBox.Location = new System.Drawing.Point(14, 5);
        repriceCheckBox.Name = StringResources.hic(-1775962052);
        repriceCheckBox.Size = new System.Drawing.Size(69, 19);
        repriceCheckBox.TabIndex = 95;
        repriceCheckBox.Text = StringResources.hic(-1775962093);
        repriceCheckBox.UseVisualStyleBackColor = true;
        repriceCheckBox.CheckedChanged += OnRepriceCheckedChanged;
        priceChangeCurrencyBox.SetPath(string.Empty);
        priceChangeCurrencyBox.SetReadOnly(true);
        priceChangeCurrencyBox.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9F);
        priceChangeCurrencyBox.Location = new System.Drawing.Point(546, 233);
        priceChangeCurrencyBox.MaximumSize = new System.Drawing.Size(2333, 23);
        priceChangeCurrencyBox.SetMaxLength(32767);
        priceChangeCurrencyBox.Name = StringResources.hic(-1775962102);
        priceChangeCurrencyBox.SetBrowseEnabled(true);
        priceChangeCurrencyBox.SetButtonImage((System.Drawing.Image) (resources.GetObject(StringResources.hic(-1775961885))));
        priceChangeCurrencyBox.Size = new System.Drawing.Size(82, 23);
        priceChangeCurrencyBox.TabIndex = 96;
        priceChangeCurrencyBox.SetToolTipText(StringResources.hic(-1775962770));
        priceChangeCurrencyBox.AddBrowseRequested(OnPriceChangeCurrencyBrowse);
        priceChangeCurrencyTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        priceChangeCurrencyTypeComboBox.FormattingEnabled = true;
        priceChangeCurrencyTypeComboBox.Location = new System.Drawing.Point(379, 233);
        priceChangeCurrencyTypeComboBox.Name = StringResources.hic(-1775961930);
        priceChangeCurrencyTypeComboBox.Size = new System.Drawing.Size(160, 23);
        priceChangeCurrencyTypeComboBox.TabIndex = 95;
        priceChangeCurrencyTypeComboBox.SelectedIndexChanged += OnPriceChangeCurrencyTypeChanged;
        priceChangeCheckBox.AutoSize = true;
        priceChangeCheckBox.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9F, System.Drawing.FontStyle.Bold);
        priceChangeCheckBox.ForeColor = System.Drawing.Color.SteelBlue;
        priceChangeCheckBox.Location = new System.Drawing.Point(131, 237);
        priceChangeCheckBox.Name = StringResources.hic(-1775961940);
        priceChangeCheckBox.Size = new System.Drawing.Size(205, 19);
        priceChangeCheckBox.TabIndex = 94;
        priceChangeCheckBox.Text = StringResources.hic(-1775961977);
        priceChangeCheckBox.UseVisualStyleBackColor = true;
        priceChangeCheckBox.CheckedChanged += OnPriceChangeCheckedChanged;
        priceChangeHeader.SetText(StringResources.hic(-1775961278));
        priceChangeHeader.Location = new System.Drawing.Point(7, 237);
        priceChangeHeader.Name = StringResources.hic(-1775918353);
        priceChangeHeader.Size = new System.Drawing.Size(780, 21);
        priceChangeHeader.TabIndex = 93;
        otherCurrencyBox.SetPath(string.Empty);
        otherCurrencyBox.SetReadOnly(true);
        otherCurrencyBox.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9F);
        otherCurrencyBox.Location = new System.Drawing.Point(379, 197);
        otherCurrencyBox.MaximumSize = new System.Drawing.Size(2333, 23);
        otherCurrencyBox.SetMaxLength(32767);
        otherCurrencyBox.Name = StringResources.hic(-1775961114);
        otherCurrencyBox.SetBrowseEnabled(true);
        otherCurrencyBox.SetButtonImage((System.Drawing.Image) (resources.GetObject(StringResources.hic(-1775961121))));
        otherCurrencyBox.Size = new System.Drawing.Size(80, 23);
        otherCurrencyBox.TabIndex = 92;
        otherCurrencyBox.SetToolTipText(StringResources.hic(-1775962770));
        otherCurrencyBox.AddBrowseRequested(OnOtherCurrencyBrowse);
        otherCurrencyCheckBox.AutoSize = true;
        otherCurrencyCheckBox.Location = new System.Drawing.Point(14, 201);
        otherCurrencyCheckBox.Name = StringResources.hic(-1775961182);
        otherCurrencyCheckBox.Size = new System.Drawing.Size(184, 19);
        otherCurrencyCheckBox.TabIndex = 91;
        otherCurrencyCheckBox.Text = StringResources.hic(-1775961191);
        otherCurrencyCheckBox.UseVisualStyleBackColor = true;
        otherCurrencyCheckBox.CheckedChanged += OnOtherCurrencyCheckedChanged;
        priceGroupSelector.AllowEdit(false);
        priceGroupSelector.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9F);
        priceGroupSelector.Location = new System.Drawing.Point(379, 170);
        priceGroupSelector.Margin = new System.Windows.Forms.Padding(5);
        priceGroupSelector.MaximumSize = new System.Drawing.Size(2333, 23);
        priceGroupSelector.MaxLength(32767);
        priceGroupSelector.Name = StringResources.hic(-1775961534);
        priceGroupSelector.EditBackColor(System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(225))));
        priceGroupSelector.Size = new System.Drawing.Size(247, 23);
        priceGroupSelector.TabIndex = 90;
        priceGroupSelector.EmptyTooltip(StringResources.hic(-1775961538));
        priceGroupSelector.SelectedTooltip(StringResources.hic(-1775961599));
        priceGroupSelector.ClearTooltip(StringResources.hic(-1775961418));
        priceGroupSelector.AddSelectionRequested(OnPriceGroupSelectionRequested);
        priceGroupSelector.AddClearRequested(OnPriceGroupEditRequested);
        priceGroupCheckBox.AutoSize = true;
        priceGroupCheckBox.Location = new System.Drawing.Point(14, 173);
        priceGroupCheckBox.Name = StringResources.hic(-1775961430);
        priceGroupCheckBox.Size = new System.Drawing.Size(171, 19);
        priceGroupCheckBox.TabIndex = 89;
        priceGroupCheckBox.Text = StringResources.hic(-1775961470);
        priceGroupCheckBox.UseVisualStyleBackColor = true;
        priceGroupCheckBox.CheckedChanged += OnPriceGroupCheckedChanged;
        vatSaleRatePercentLabel.AutoSize = true;
        vatSaleRatePercentLabel.Location = new System.Drawing.Point(443, 145);
        vatSaleRatePercentLabel.Name = StringResources.hic(-1775960733);
        vatSaleRatePercentLabel.Size = new System.Drawing.Size(17, 15);
        vatSaleRatePercentLabel.TabIndex = 88;
        vatSaleRatePercentLabel.Text = StringResources.hic(-1775814303);
        vatSaleRateEdit.SetIsFormatted(true);
        vatSaleRateEdit.SetDecimalDigits(2);
        vatSaleRateEdit.SetDecimalSeparator(StringResources.hic(-1775816275));
        vatSaleRateEdit.SetGroupSeparator(StringResources.hic(-1775816299));
        vatSaleRateEdit.SetValue(new decimal(new int[]
        {
            0,
            0,
            0,
            131072
        }));
        vatSaleRateEdit.Location = new System.Drawing.Point(379, 142);
        vatSaleRateEdit.SetMaxValue(StringResources.hic(-1775816137));
        vatSaleRateEdit.SetMinValue(StringResources.hic(-1775816315));
        vatSaleRateEdit.Name = StringResources.hic(-1775879453);
        vatSaleRateEdit.ApplyValue(new decimal(new int[]
        {
            0,
            0,
            0,
            131072
        }));
        vatSaleRateEdit.Size = new System.Drawing.Size(60, 23);
        vatSaleRateEdit.TabIndex = 87;
        vatSaleRateEdit.Text = StringResources.hic(-1775816178);
        vatSaleRateEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        vatSaleRateCheckBox.AutoSize = true;
        vatSaleRateCheckBox.Location = new System.Drawing.Point(14, 145);
        vatSaleRateCheckBox.Name = StringResources.hic(-1775879461);
        vatSaleRateCheckBox.Size = new System.Drawing.Size(186, 19);
        vatSaleRateCheckBox.TabIndex = 86;
        vatSaleRateCheckBox.Text = StringResources.hic(-1775960761);
        vatSaleRateCheckBox.UseVisualStyleBackColor = true;
        vatSaleRateCheckBox.CheckedChanged += OnVatSaleRateCheckedChanged;
        autoRecalcTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        autoRecalcTypeComboBox.FormattingEnabled = true;
        autoRecalcTypeComboBox.Location = new System.Drawing.Point(379, 114);
        autoRecalcTypeComboBox.Name = StringResources.hic(-1775863877);
        autoRecalcTypeComboBox.Size = new System.Drawing.Size(247, 23);
        autoRecalcTypeComboBox.TabIndex = 85;
        autoRecalcTypeCheckBox.AutoSize = true;
        autoRecalcTypeCheckBox.Location = new System.Drawing.Point(14, 118);
        autoRecalcTypeCheckBox.Name = StringResources.hic(-1775960797);
        autoRecalcTypeCheckBox.Size = new System.Drawing.Size(147, 19);
        autoRecalcTypeCheckBox.TabIndex = 84;
        autoRecalcTypeCheckBox.Text = StringResources.hic(-1775960828);
        autoRecalcTypeCheckBox.UseVisualStyleBackColor = true;
        autoRecalcTypeCheckBox.CheckedChanged += OnAutoRecalcTypeCheckedChanged;
        autoRecalcComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        autoRecalcComboBox.FormattingEnabled = true;
        autoRecalcComboBox.Location = new System.Drawing.Point(379, 87);
        autoRecalcComboBox.Name = StringResources.hic(-1775960623);
        autoRecalcComboBox.Size = new System.Drawing.Size(247, 23);
        autoRecalcComboBox.TabIndex = 83;
        autoRecalcCheckBox.AutoSize = true;
        autoRecalcCheckBox.Location = new System.Drawing.Point(14, 90);
        autoRecalcCheckBox.Name = StringResources.hic(-1775960629);
        autoRecalcCheckBox.Size = new System.Drawing.Size(281, 19);
        autoRecalcCheckBox.TabIndex = 82;
        autoRecalcCheckBox.Text = StringResources.hic(-1775960671);
        autoRecalcCheckBox.UseVisualStyleBackColor = true;
        autoRecalcCheckBox.CheckedChanged += OnAutoRecalcCheckedChanged;
        fixedMarginPercentLabel.AutoSize = true;
        fixedMarginPercentLabel.Location = new System.Drawing.Point(443, 62);
        fixedMarginPercentLabel.Name = StringResources.hic(-1775864244);
        fixedMarginPercentLabel.Size = new System.Drawing.Size(17, 15);
        fixedMarginPercentLabel.TabIndex = 81;
        fixedMarginPercentLabel.Text = StringResources.hic(-1775814303);
        fixedMarginEdit.SetIsFormatted(true);
        fixedMarginEdit.SetDecimalDigits(2);
        fixedMarginEdit.SetDecimalSeparator(StringResources.hic(-1775816275));
        fixedMarginEdit.SetGroupSeparator(StringResources.hic(-1775816299));
        fixedMarginEdit.SetValue(new decimal(new int[]
        {
            0,
            0,
            0,
            131072
        }));
        fixedMarginEdit.Location = new System.Drawing.Point(379, 59);
        fixedMarginEdit.SetMaxValue(StringResources.hic(-1775816137));
        fixedMarginEdit.SetMinValue(StringResources.hic(-1775816157));
        fixedMarginEdit.Name = StringResources.hic(-1775864285);
        fixedMarginEdit.ApplyValue(new decimal(new int[]
        {
            0,
            0,
            0,
            131072
        }));
        fixedMarginEdit.Size = new System.Drawing.Size(60, 23);
        fixedMarginEdit.TabIndex = 80;
        fixedMarginEdit.Text = StringResources.hic(-1775816178);
        fixedMarginEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        fixedMarginCheckBox.AutoSize = true;
        fixedMarginCheckBox.Location = new System.Drawing.Point(14, 62);
        fixedMarginCheckBox.Name = StringResources.hic(-1775961014);
        fixedMarginCheckBox.Size = new System.Drawing.Size(150, 19);
        fixedMarginCheckBox.TabIndex = 76;
        fixedMarginCheckBox.Text = StringResources.hic(-1775961055);
        fixedMarginCheckBox.UseVisualStyleBackColor = true;
        fixedMarginCheckBox.CheckedChanged += OnFixedMarginCheckedChanged;
        fixedMarkupPercentLabel.AutoSize = true;
        fixedMarkupPercentLabel.Location = new System.Drawing.Point(443, 35);
        fixedMarkupPercentLabel.Name = StringResources.hic(-1775864106);
        fixedMarkupPercentLabel.Size = new System.Drawing.Size(17, 15);
        fixedMarkupPercentLabel.TabIndex = 75;
        fixedMarkupPercentLabel.Text = StringResources.hic(-1775814303);
        fixedMarkupEdit.SetIsFormatted(true);
        fixedMarkupEdit.SetDecimalDigits(2);
        fixedMarkupEdit.SetDecimalSeparator(StringResources.hic(-1775816275));
        fixedMarkupEdit.SetGroupSeparator(StringResources.hic(-1775816299));
        fixedMarkupEdit.SetValue(new decimal(new int[]
        {
            0,
            0,
            0,
            131072
        }));
        fixedMarkupEdit.Location = new System.Drawing.Point(379, 31);
        fixedMarkupEdit.SetMaxValue(StringResources.hic(-1775816137));
        fixedMarkupEdit.SetMinValue(StringResources.hic(-1775816157));
        fixedMarkupEdit.Name = StringResources.hic(-1775864119);
        fixedMarkupEdit.ApplyValue(new decimal(new int[]
        {
            0,
            0,
            0,
            131072
        }));
        fixedMarkupEdit.Size = new System.Drawing.Size(60, 23);
        fixedMarkupEdit.TabIndex = 74;
        fixedMarkupEdit.Text = StringResources.hic(-1775816178);
        fixedMarkupEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        fixedMarkupCheckBox.AutoSize = true;
        fixedMarkupCheckBox.Location = new System.Drawing.Point(14, 35);
        fixedMarkupCheckBox.Name = StringResources.hic(-1775960838);
        fixedMarkupCheckBox.Size = new System.Drawing.Size(217, 19);
        fixedMarkupCheckBox.TabIndex = 27;
        fixedMarkupCheckBox.Text = StringResources.hic(-1775960867);
        fixedMarkupCheckBox.UseVisualStyleBackColor = true;
        fixedMarkupCheckBox.CheckedChanged += OnFixedMarkupCheckedChanged;
        pricesHeader.SetText(StringResources.hic(-1775960946));
        pricesHeader.Location = new System.Drawing.Point(7, 7);
        pricesHeader.Name = StringResources.hic(-1775893397);
        pricesHeader.Size = new System.Drawing.Size(780, 21);
        pricesHeader.TabIndex = 4;
        bottomPanel.Controls.Add(infoPanel);
        bottomPanel.Controls.Add(selectedRecordsLabel);
        bottomPanel.Controls.Add(sheetsPanel);
        bottomPanel.Controls.Add(sheetsHeader);
        bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        bottomPanel.Location = new System.Drawing.Point(0, 620);
        bottomPanel.Name = StringResources.hic(-1775990964);
        bottomPanel.Size = new System.Drawing.Size(801, 97);
        bottomPanel.TabIndex = 9;
        infoPanel.BackColor = System.Drawing.Color.WhiteSmoke;
        infoPanel.Controls.Add(infoLabel);
        infoPanel.Controls.Add(infoPictureBox);
        infoPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        infoPanel.Location = new System.Drawing.Point(0, 64);
        infoPanel.Name = StringResources.hic(-1775810672);
        infoPanel.Size = new System.Drawing.Size(801, 33);
        infoPanel.TabIndex = 9;
        infoLabel.AutoSize = true;
        infoLabel.Location = new System.Drawing.Point(30, 9);
        infoLabel.Name = StringResources.hic(-1775807686);
        infoLabel.Size = new System.Drawing.Size(15, 15);
        infoLabel.TabIndex = 1;
        infoLabel.Text = StringResources.hic(-1775815831);
        infoPictureBox.Image = (System.Drawing.Image) (resources.GetObject(StringResources.hic(-1775810992)));
        infoPictureBox.Location = new System.Drawing.Point(7, 7);
        infoPictureBox.Name = StringResources.hic(-1775810993);
        infoPictureBox.Size = new System.Drawing.Size(16, 16);
        infoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        infoPictureBox.TabIndex = 0;
        infoPictureBox.TabStop = false;
        selectedRecordsLabel.AutoSize = true;
        selectedRecordsLabel.Location = new System.Drawing.Point(14, 36);
        selectedRecordsLabel.Name = StringResources.hic(-1775991002);
        selectedRecordsLabel.Size = new System.Drawing.Size(15, 15);
        selectedRecordsLabel.TabIndex = 8;
        selectedRecordsLabel.Text = StringResources.hic(-1775815831);
        sheetsPanel.Controls.Add(filterButton);
        sheetsPanel.Controls.Add(filterCheckBox);
        sheetsPanel.Controls.Add(selectSheetsButton);
        sheetsPanel.Controls.Add(selectedSheetsRadio);
        sheetsPanel.Controls.Add(allSheetsRadio);
        sheetsPanel.Controls.Add(activeSheetRadio);
        sheetsPanel.Location = new System.Drawing.Point(14, 30);
        sheetsPanel.Name = StringResources.hic(-1775991033);
        sheetsPanel.Size = new System.Drawing.Size(776, 25);
        sheetsPanel.TabIndex = 7;
        filterButton.Location = new System.Drawing.Point(666, -1);
        filterButton.Name = StringResources.hic(-1775990786);
        filterButton.Size = new System.Drawing.Size(108, 27);
        filterButton.TabIndex = 5;
        filterButton.Text = StringResources.hic(-1775811879);
        filterButton.UseVisualStyleBackColor = true;
        filterButton.Click += OnFilterClick;
        filterCheckBox.AutoSize = true;
        filterCheckBox.Location = new System.Drawing.Point(580, 3);
        filterCheckBox.Name = StringResources.hic(-1775811920);
        filterCheckBox.Size = new System.Drawing.Size(80, 19);
        filterCheckBox.TabIndex = 4;
        filterCheckBox.Text = StringResources.hic(-1775811924);
        filterCheckBox.UseVisualStyleBackColor = true;
        filterCheckBox.CheckedChanged += OnFilterCheckedChanged;
        selectSheetsButton.Location = new System.Drawing.Point(429, -1);
        selectSheetsButton.Name = StringResources.hic(-1775990826);
        selectSheetsButton.Size = new System.Drawing.Size(83, 27);
        selectSheetsButton.TabIndex = 3;
        selectSheetsButton.Text = StringResources.hic(-1775804604);
        selectSheetsButton.UseVisualStyleBackColor = true;
        selectSheetsButton.Click += OnSelectSheetsClick;
        selectedSheetsRadio.AutoSize = true;
        selectedSheetsRadio.Location = new System.Drawing.Point(282, 2);
        selectedSheetsRadio.Name = StringResources.hic(-1775990848);
        selectedSheetsRadio.Size = new System.Drawing.Size(132, 19);
        selectedSheetsRadio.TabIndex = 2;
        selectedSheetsRadio.Text = StringResources.hic(-1775990853);
        selectedSheetsRadio.UseVisualStyleBackColor = true;
        selectedSheetsRadio.CheckedChanged += OnSelectedSheetsCheckedChanged;
        allSheetsRadio.AutoSize = true;
        allSheetsRadio.Location = new System.Drawing.Point(159, 2);
        allSheetsRadio.Name = StringResources.hic(-1775990882);
        allSheetsRadio.Size = new System.Drawing.Size(107, 19);
        allSheetsRadio.TabIndex = 1;
        allSheetsRadio.Text = StringResources.hic(-1775990900);
        allSheetsRadio.UseVisualStyleBackColor = true;
        allSheetsRadio.CheckedChanged += OnAllSheetsCheckedChanged;
        activeSheetRadio.AutoSize = true;
        activeSheetRadio.Checked = true;
        activeSheetRadio.Location = new System.Drawing.Point(3, 2);
        activeSheetRadio.Name = StringResources.hic(-1775991209);
        activeSheetRadio.Size = new System.Drawing.Size(140, 19);
        activeSheetRadio.TabIndex = 0;
        activeSheetRadio.TabStop = true;
        activeSheetRadio.Text = StringResources.hic(-1775991217);
        activeSheetRadio.UseVisualStyleBackColor = true;
        activeSheetRadio.CheckedChanged += OnActiveSheetCheckedChanged;
        sheetsHeader.SetText(StringResources.hic(-1775991264));
        sheetsHeader.Location = new System.Drawing.Point(7, 7);
        sheetsHeader.Name = StringResources.hic(-1775819807);
        sheetsHeader.Size = new System.Drawing.Size(780, 21);
        sheetsHeader.TabIndex = 3;
        AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(801, 717);
        Controls.Add(bottomPanel);
        Controls.Add(tabControl);
        Name = StringResources.hic(-1775960067);
        Text = StringResources.hic(-1775960067);
        Controls.SetChildIndex(tabControl, 0);
        Controls.SetChildIndex(bottomPanel, 0);
        tabControl.ResumeLayout(false);
        textDataTabPage.ResumeLayout(false);
        textDataTabPage.PerformLayout();
        repricingTabPage.ResumeLayout(false);
        recalcOnlyLayout.ResumeLayout(false);
        recalcOnlyLayout.PerformLayout();
        repricingPanel.ResumeLayout(false);
        repricingPanel.PerformLayout();
        skipRecalcLayout.ResumeLayout(false);
        skipRecalcLayout.PerformLayout();
        priceChangePanel.ResumeLayout(false);
        priceChangePanel.PerformLayout();
        bottomPanel.ResumeLayout(false);
        bottomPanel.PerformLayout();
        infoPanel.ResumeLayout(false);
        infoPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize) (infoPictureBox)).EndInit();
        sheetsPanel.ResumeLayout(false);
        sheetsPanel.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
