using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using valdatra;

/// <summary>
/// Edit dialog for one ImportDefinitionCard (the BaseObject). It works in three modes, chosen by
/// EntityType: the address book, the price list, or documents (Poptavky, Nabidky, Objednavky). Each
/// target field is shown as a ValueEditorControl. Its right picker holds a source column, its left
/// picker or value box holds a fixed value, and GetUseFixValue()/SetUseFixValue() switch between the two. Every mapped
/// field is read from and written back to ImportDefSelectList under the same resource key, so the
/// key used in the Init* methods must match the one used in the Validate* methods.
/// </summary>
internal sealed class ImportSettingsForm : BaseEditForm
{
    /// <summary>
    /// Container that owns the ToolTip created in InitializeComponent; Dispose disposes it together
    /// with the form.
    /// </summary>
    private IContainer components;
    /// <summary>
    /// Outer tab control holding the single main page; it is filled in InitializeComponent and
    /// never switched in code.
    /// </summary>
    private GuardedTabControl mainTabControl;
    private TabPage mainTabPage;
    private Panel mainPanel;
    private Label sourceHintLabel;
    private ComboBox primaryKeyComboBox;
    private Label primaryKeyLabel;
    private Label sourceFileLabel;
    private ComboBox dataModeComboBox;
    private Label dataModeLabel;
    private IconTextField headerTextField;
    private Panel headerPanel;
    private Label descriptionLabel;
    private PictureBox headerPictureBox;
    private IconTextField headerTitleField;
    private ComboBox sourceTypeComboBox;
    private Label sourceTypeLabel;
    private Label codeLabel;
    private TextBox codeTextBox;
    private Label nameLabel;
    private TextBox nameTextBox;
    private Label noteLabel;
    private TextBox noteTextBox;
    /// <summary>
    /// Holds the address-book page and the price-list page. The Init* methods bring one of them
    /// forward with SetSelectedTab, and UpdateControlStates hides the whole control for source type
    /// 3.
    /// </summary>
    private GuardedTabControl fieldsTabControl;
    private TabPage addressTabPage;
    private Panel fieldsHeaderPanel;
    private Label fieldsInfoLabel;
    /// <summary>
    /// Group inside the chosen sheet. Its fixed value is a Guid kept in leftValuePicker.Tag, and
    /// SelectGroup can only fill it once sheetField holds a fixed sheet Guid.
    /// </summary>
    private ValueEditorControl groupField;
    /// <summary>
    /// Target sheet, the one field InitializeComponent marks as required and enabled. In fixed mode
    /// its value is the Guid in leftValuePicker.Tag; in column mode it is the path in
    /// rightValuePicker. SaveToObject insists on one of them while targetPanel is visible.
    /// </summary>
    private ValueEditorControl sheetField;
    /// <summary>
    /// Holds the sheet, group and category editors. SaveToObject and both field validators read its
    /// Visible flag to decide whether the target checks apply.
    /// </summary>
    private Panel targetPanel;
    private IconTextField targetTitleField;
    private Label categoryHintLabel;
    /// <summary>
    /// Its items come from InitializeComponent in a fixed order, and the selected index is stored
    /// directly as ImportDecimalSeparatorType.
    /// </summary>
    private ComboBox decimalSeparatorComboBox;
    private Label decimalSeparatorLabel;
    /// <summary>
    /// Column lookup mode. Index 1 makes setFieldsDataFixValued require positive column numbers and
    /// lets the header-row checkbox be edited; index 0 forces that checkbox on.
    /// </summary>
    private ComboBox columnFindComboBox;
    private Label columnFindLabel;
    private CheckBox headerRowCheckBox;
    /// <summary>
    /// Category mapping. Its fixed value is a Guid picked through SelectCategory and displayed
    /// through GetCategoryName.
    /// </summary>
    private ValueEditorControl categoryField;
    private ValueEditorControl addressNameField;
    private ValueEditorControl addressPositionField;
    private DevExpress.XtraEditors.XtraScrollableControl addressScrollPanel;
    /// <summary>
    /// Path to the source file, read by CheckSourceFile, the import wizard, OpenSourceFile and
    /// BrowseSourceFile, and written to SourceFileName on save.
    /// </summary>
    private FilePathBox sourceFileBox;
    private Button openFileButton;
    private ToolTip toolTip;
    private ValueEditorControl addressInfoField;
    private ValueEditorControl activityField;
    private ValueEditorControl addressTypeField;
    private ValueEditorControl infoField;
    private ValueEditorControl bankField;
    private ValueEditorControl symbolField;
    private ValueEditorControl accountField;
    private ValueEditorControl ibanField;
    private ValueEditorControl taxSystemField;
    private ValueEditorControl companyIdField;
    private ValueEditorControl creditDataField;
    private ValueEditorControl vatIdField;
    private ValueEditorControl salesRuleField;
    private ValueEditorControl addressCodeField;
    private ValueEditorControl ftpField;
    private ValueEditorControl webField;
    private ValueEditorControl emailField;
    private ValueEditorControl mobileField;
    private ValueEditorControl phoneField;
    private ValueEditorControl specialOfferField;
    private IconTextField fieldsTitleField;
    /// <summary>
    /// Address ID mapping. ValidateAddressFields refuses it as an extra mapping unless the primary
    /// key is the entry at index 7.
    /// </summary>
    private ValueEditorControl addressIdField;
    private Label primaryKeyHintLabel;
    private TabPage priceListTabPage;
    private DevExpress.XtraEditors.XtraScrollableControl priceListScrollPanel;
    private ValueEditorControl catalog4Field;
    private ValueEditorControl catalog3Field;
    private ValueEditorControl catalog2Field;
    private ValueEditorControl catalogField;
    private ValueEditorControl description4Field;
    private ValueEditorControl description3Field;
    private ValueEditorControl description2Field;
    private ValueEditorControl descriptionField;
    private ValueEditorControl abbreviationField;
    private ValueEditorControl pluField;
    private ValueEditorControl barcodeField;
    private ValueEditorControl isoNameField;
    private ValueEditorControl isoCategoryField;
    private ValueEditorControl recyclingFeeField;
    private ValueEditorControl objectCategoryField;
    /// <summary>
    /// Price-list ID mapping. ValidatePriceListFields refuses it as an extra mapping unless the
    /// primary key is the entry at index 12.
    /// </summary>
    private ValueEditorControl priceIdField;
    private ValueEditorControl positionField;
    private ValueEditorControl currencyField;
    private ValueEditorControl printDescriptionField;
    private ValueEditorControl unitField;
    /// <summary>
    /// Hidden and unchecked by InitPriceListMapping when the current company is not a VAT payer.
    /// </summary>
    private ValueEditorControl vatRateField;
    private ValueEditorControl priceField;
    private ValueEditorControl linkedRecordField;
    private Label domesticPricesLabel;
    private Label noteHintLabel;
    private Label foreignPricesLabel;
    /// <summary>
    /// Each of the three PricingControl instances maps one price set through its own group of
    /// ImportDefSelectList keys, and all three are loaded and saved in the same pattern.
    /// </summary>
    private PricingControl outputPricing;
    private Label outputPricesLabel;
    private PricingControl foreignPricing;
    /// <summary>
    /// The only PricingControl that InitializeComponent sets to UseDomaciMena; foreignPricing and
    /// outputPricing get false.
    /// </summary>
    private PricingControl domesticPricing;
    private ValueEditorControl setQuantityField;
    /// <summary>
    /// Shows the target page (sheet, group, category) or the document page (sub-definitions);
    /// UpdateControlStates picks the page from whether source type 3 is selected.
    /// </summary>
    private GuardedTabControl sourceTabControl;
    private TabPage targetTabPage;
    private TabPage documentTabPage;
    private CheckBox ignoreKey1CheckBox;
    private CheckBox useSubDef1CheckBox;
    private CheckBox ignoreKey2CheckBox;
    private CheckBox useSubDef2CheckBox;
    /// <summary>
    /// Picker for the second sub-definition. It is loaded by id from the agenda database, and its
    /// selection and clear requests run SelectSubDef2 and EditSubDef2.
    /// </summary>
    private EntityPicker subDef2Picker;
    private EntityPicker subDef1Picker;
    private TableLayoutPanel headerLayout;
    /// <summary>
    /// Shown in place of the file box when source type 1 is selected. Its hyperlink click runs
    /// raiseHelp, which opens field help.
    /// </summary>
    internal DevExpress.XtraEditors.LabelControl hyperlinkLabel;
    private TableLayoutPanel fieldsHeaderLayout;
    /// <summary>
    /// Toolbar button that opens the whole definition through ShowDefinition; it is not part of the
    /// components container.
    /// </summary>
    private ToolStripButton showDefinitionButton = new ToolStripButton();

    /// <summary>
    /// All controls are built in InitializeComponent. The values are filled in later by LoadFromObject,
    /// which needs BaseObject to be set.
    /// </summary>
    public ImportSettingsForm()
    {
        // InitializeComponent also attaches the designer-wired handlers, so they exist before any
        // data is loaded and are removed again in Dispose.
        InitializeComponent();
    }

    /// <summary>Nastaví vzhled a obsah całého formuláře. </summary>
    protected override void LoadFromObject()
    {
        // The base implementation runs before anything here casts BaseObject or touches
        // SaveButton, the toolbar or HelpToolButton.
        base.LoadFromObject();

        // The save button gets its own caption for this dialog.
        SaveButton.Text = StringResources.hic(-1775860516);
        // The header is a format string filled with the module name. For an EntityType outside the
        // five handled by GetModuleName, that name is an empty string.
        headerTextField.SetText(String.Format(StringResources.hic(-1775831491), GetModuleName()));

        // The button is created in the field initialiser but only added to the toolbar here, so it
        // is added once per LoadFromObject call. Dispose unhooks its Click handler.
        showDefinitionButton.Text = StringResources.hic(-1775860602);
        showDefinitionButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
        showDefinitionButton.AutoToolTip = false;
        showDefinitionButton.Image = ImageResources.GetBitmapResource17();
        showDefinitionButton.Click += onUkazatExportniDefiniciEvent;
        showDefinitionButton.Alignment = ToolStripItemAlignment.Right;
        MainToolStrip.Items.Add(showDefinitionButton);

        // Hidden when the card is in EmbeddedXMLDefMode. The same flag also locks the source type
        // in UpdateControlStates and makes a primary key mandatory in SaveToObject.
        showDefinitionButton.Visible = !(BaseObject as ImportDefinitionCard).EmbeddedXMLDefMode;

        // The label is cleared first and then built by appending. In embedded mode the switch is
        // skipped, so only the common suffix appended below remains.
        descriptionLabel.Text = string.Empty;
        if (!(BaseObject as ImportDefinitionCard).EmbeddedXMLDefMode)
        {
            // The address book and price list share one description text; every other EntityType,
            // the document modules included, gets the second one.
            switch ((BaseObject as ImportDefinitionCard).EntityType)
            {
                case ProgramModuleEnum.Adresar:
                case ProgramModuleEnum.Cenik:
                    descriptionLabel.Text = StringResources.hic(-1775831526);
                    break;

                default:
                    descriptionLabel.Text = StringResources.hic(-1775830657);
                    // Only the document modules show HelpToolButton. For the address book and the price list
                    // it keeps whatever state the base form gave it.
                    HelpToolButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    HelpToolButton.Visible = true;
                    break;
            }
        }
        // Appended in every mode, embedded included.
        descriptionLabel.Text += StringResources.hic(-1775830538);

        // The sheet, group and category pickers are wired here for every EntityType. The left
        // picker of each opens a record selector, and the right picker opens the source column
        // wizard.
        sheetField.leftValuePicker.AddBrowseRequested(onSelectSheetEvent);
        sheetField.rightValuePicker.AddBrowseRequested(onListSheetColumnEvent);
        groupField.leftValuePicker.AddBrowseRequested(onSelectGroupEvent);
        groupField.rightValuePicker.AddBrowseRequested(onListGroupColumnEvent);
        categoryField.leftValuePicker.AddBrowseRequested(onSelectCategoryEvent);
        categoryField.rightValuePicker.AddBrowseRequested(onListCategoryColumnEvent);

        // Plain card properties go straight into their controls; the per-field mappings are loaded
        // later by the Init* methods.
        nameTextBox.Text = (BaseObject as ImportDefinitionCard).Nazev;
        codeTextBox.Text = (BaseObject as ImportDefinitionCard).Kod;
        noteTextBox.Text = (BaseObject as ImportDefinitionCard).Poznamka;

        // Enum values are used directly as combo indexes, so each enum's numeric order must match
        // the order of the items added to its combo in InitializeComponent. An out-of-range value
        // makes the ComboBox setter throw.
        sourceTypeComboBox.SelectedIndex = (int)(BaseObject as ImportDefinitionCard).ImportSourceType;
        headerRowCheckBox.Checked = (BaseObject as ImportDefinitionCard).FirstRowIsColHeader;
        // Set before UpdateControlStates reads it to decide whether the header-row checkbox is
        // enabled or forced on.
        columnFindComboBox.SelectedIndex = (int)(BaseObject as ImportDefinitionCard).ImportColFindType;
        // The path is loaded before UpdateControlStates runs, so the file-related controls start
        // from the stored value.
        sourceFileBox.SetPath((BaseObject as ImportDefinitionCard).SourceFileName);

        decimalSeparatorComboBox.SelectedIndex = (int)(BaseObject as ImportDefinitionCard).ImportDecimalSeparatorType;
        // Restored even when no primary key is chosen; UpdateControlStates then hides the combo,
        // and its index no longer affects targetPanel.
        dataModeComboBox.SelectedIndex = (int)(BaseObject as ImportDefinitionCard).ImportDataModeType;

        // Sub-definition flags are loaded for every module. UpdateControlStates shows them only
        // when IsImportDokladu is set, and SaveToObject checks them only for source type 3.
        useSubDef1CheckBox.Checked = (BaseObject as ImportDefinitionCard).UseSubDef1;
        ignoreKey1CheckBox.Checked = (BaseObject as ImportDefinitionCard).IgnorePrimaryKeySubDef1;
        useSubDef2CheckBox.Checked = (BaseObject as ImportDefinitionCard).UseSubDef2;
        ignoreKey2CheckBox.Checked = (BaseObject as ImportDefinitionCard).IgnorePrimaryKeySubDef2;

        // Each picker resolves the stored sub-definition id against the agenda connection. It uses
        // the same two resource strings as SelectSubDef1, SelectSubDef2 and the edit handlers, so
        // the display stays consistent after a new pick.
        subDef1Picker.LoadFromDatabase((BaseObject as ImportDefinitionCard).BaseApplication.SQLServer.AgendaConnection, StringResources.hic(-1775858078), StringResources.hic(-1775815170), (BaseObject as ImportDefinitionCard).SubDef1_ID);
        subDef2Picker.LoadFromDatabase((BaseObject as ImportDefinitionCard).BaseApplication.SQLServer.AgendaConnection, StringResources.hic(-1775858078), StringResources.hic(-1775815170), (BaseObject as ImportDefinitionCard).SubDef2_ID);

        // At most one mapping initialiser runs. For any other EntityType the primary-key list
        // stays empty and no field is loaded from ImportDefSelectList.
        switch ((BaseObject as ImportDefinitionCard).EntityType)
        {
            case ProgramModuleEnum.Adresar:
                InitAddressMapping();
                break;

            case ProgramModuleEnum.Cenik:
                InitPriceListMapping();
                break;

            case ProgramModuleEnum.Poptavky:
            case ProgramModuleEnum.Nabidky:
            case ProgramModuleEnum.Objednavky:
                InitDocumentMapping();
                break;
        }

        // Any exception from moving the focus is swallowed so it cannot abort the load.
        try { nameTextBox.Select(); }
        catch { }
        // Called last, after the Init* methods have filled the combos and pickers, so the whole
        // control tree is handed over in its loaded state.
        RegisterControls(this.Controls);
    }

    /// <summary>
    /// Runs its checks in a fixed order and stops at the first failure with a message, returning
    /// false so the dialog stays open. The Validate* call writes mappings into ImportDefSelectList;
    /// the scalar settings are copied only after every check has passed.
    /// </summary>
    protected override bool SaveToObject()
    {
        // A failed base save ends the method before any check or write here.
        if (!base.SaveToObject())
            return false;

        // Set to true when a required value is missing and reset before each individual check, so
        // one check's result never leaks into the next.
        bool zadanoNeco = false;
        // The sheet must be given only when the target panel is shown. The panel is hidden for
        // source type 3 and for data mode 2 (see UpdateControlStates).
        if (targetPanel.Visible)
        {
            // A disabled sheet field is skipped, since it then provides no sheet at all.
            if (sheetField.GetFieldEnabled())
            {
                zadanoNeco = false;
                // In fixed mode the sheet is the Guid in the left picker's Tag, and Guid.Empty
                // means nothing was picked. In column mode the right picker must hold a non-empty
                // path.
                if (sheetField.GetUseFixValue())
                {
                    if ((Guid)sheetField.leftValuePicker.Tag == Guid.Empty)
                        zadanoNeco = true;
                }
                else if (string.IsNullOrEmpty(sheetField.rightValuePicker.GetPath()))
                    zadanoNeco = true;

                if (zadanoNeco)
                {
                    (BaseObject as ImportDefinitionCard).BaseApplication.ShowMessage(StringResources.hic(-1775830163));
                    return false;
                }
            }
        }
        // Same shape as the sheet check, but it runs only when groupField is enabled, which
        // InitializeComponent leaves off by default.
        if (targetPanel.Visible && groupField.GetFieldEnabled())
        {
            zadanoNeco = false;
            // For the group, fixed mode likewise means a Guid chosen through SelectGroup.
            if (groupField.GetUseFixValue())
            {
                if ((Guid)groupField.leftValuePicker.Tag == Guid.Empty)
                    zadanoNeco = true;
            }
            else if (string.IsNullOrEmpty(groupField.rightValuePicker.GetPath()))
                zadanoNeco = true;

            if (zadanoNeco)
            {
                (BaseObject as ImportDefinitionCard).BaseApplication.ShowMessage(StringResources.hic(-1775830028));
                return false;
            }
        }

        // In embedded mode a primary key is mandatory, so index 0 is refused outright. Outside
        // that mode index 0 only triggers the Yes/No warning below.
        if ((BaseObject as ImportDefinitionCard).EmbeddedXMLDefMode && primaryKeyComboBox.SelectedIndex == 0)
        {
            (BaseObject as ImportDefinitionCard).BaseApplication.ShowMessage(StringResources.hic(-1775830115));
            return false;
        }

        // Sub-definition checks apply only to source type 3, and only to a checkbox that is
        // visible and checked. Example: useSubDef1CheckBox checked with an empty subDef1Picker is
        // refused, and the message names that checkbox's caption.
        if (sourceTypeComboBox.SelectedIndex == 3)
        {
            if (useSubDef1CheckBox.Visible && useSubDef1CheckBox.Checked && subDef1Picker.SelectedId() == Guid.Empty)
            {
                (BaseObject as ImportDefinitionCard).BaseApplication.ShowMessage(String.Format(StringResources.hic(-1775830292), useSubDef1CheckBox.Text));
                return false;
            }

            if (useSubDef2CheckBox.Visible && useSubDef2CheckBox.Checked && subDef2Picker.SelectedId() == Guid.Empty)
            {
                (BaseObject as ImportDefinitionCard).BaseApplication.ShowMessage(String.Format(StringResources.hic(-1775830292), useSubDef2CheckBox.Text));
                return false;
            }
        }

        // Answering anything other than Yes cancels the save; nothing in this method has been
        // written to the card at that point.
        if (primaryKeyComboBox.SelectedIndex == 0)
        {
            if ((BaseObject as ImportDefinitionCard).BaseApplication.ShowMessage(StringResources.hic(-1775830340), StringResources.hic(-1775808001), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return false;
        }

        // Each Validate* method both checks and writes its mappings into ImportDefSelectList. If
        // one fails part way, the entries written before it stay updated on the card.
        switch ((BaseObject as ImportDefinitionCard).EntityType)
        {
            case ProgramModuleEnum.Adresar:
                if (!ValidateAddressFields())
                    return false;
                break;

            case ProgramModuleEnum.Cenik:
                if (!ValidatePriceListFields())
                    return false;
                break;

            // The three document modules share one validator, which only stores the primary-key
            // choice.
            case ProgramModuleEnum.Poptavky:
            case ProgramModuleEnum.Nabidky:
            case ProgramModuleEnum.Objednavky:
                if (!ValidateDocumentFields())
                    return false;
                break;
        }

        (BaseObject as ImportDefinitionCard).Nazev = nameTextBox.Text;
        (BaseObject as ImportDefinitionCard).Kod = codeTextBox.Text;
        (BaseObject as ImportDefinitionCard).Poznamka = noteTextBox.Text;
        (BaseObject as ImportDefinitionCard).ImportSourceType = (ImportSourceTypeEnum)sourceTypeComboBox.SelectedIndex;
        (BaseObject as ImportDefinitionCard).SourceFileName = sourceFileBox.GetPath();
        (BaseObject as ImportDefinitionCard).ImportDataModeType = (ImportDataModeTypeEnum)dataModeComboBox.SelectedIndex;
        (BaseObject as ImportDefinitionCard).FirstRowIsColHeader = headerRowCheckBox.Checked;
        (BaseObject as ImportDefinitionCard).ImportColFindType = (ImportColFindTypeEnum)columnFindComboBox.SelectedIndex;
        (BaseObject as ImportDefinitionCard).ImportDecimalSeparatorType = (ImportDecimalSeparatorTypeEnum)decimalSeparatorComboBox.SelectedIndex;
        (BaseObject as ImportDefinitionCard).UseSubDef1 = useSubDef1CheckBox.Checked;
        (BaseObject as ImportDefinitionCard).IgnorePrimaryKeySubDef1 = ignoreKey1CheckBox.Checked;
        (BaseObject as ImportDefinitionCard).SubDef1_ID = subDef1Picker.SelectedId();
        (BaseObject as ImportDefinitionCard).UseSubDef2 = useSubDef2CheckBox.Checked;
        (BaseObject as ImportDefinitionCard).IgnorePrimaryKeySubDef2 = ignoreKey2CheckBox.Checked;
        (BaseObject as ImportDefinitionCard).SubDef2_ID = subDef2Picker.SelectedId();


        // The final check runs after the card holds the new values. If Save fails, the card's
        // ErrorMessage is shown and the dialog stays open. The values copied above stay on the
        // card.
        if (!(BaseObject as ImportDefinitionCard).Save())
        {
            (BaseObject as ImportDefinitionCard).BaseApplication.ShowErrorMessage(String.Format(StringResources.hic(-1775824133), (BaseObject as ImportDefinitionCard).ErrorMessage));
            // False keeps the dialog open with the card's error text shown.
            return false;
        }

        // Reached only after Save succeeded, so the base form sees the card as stored.
        return true;
    }

    /// <summary>Nastaví stav vlastností ćlánkŻ formuláře podle aktuálních hodnot datového objektu, naplnění seznamŻ apod. </summary>
    protected override void UpdateControlStates()
    {
        // Document imports and embedded definitions always use source type 3, and the combo is
        // disabled so the user cannot switch away from it.
        if ((BaseObject as ImportDefinitionCard).IsImportDokladu || (BaseObject as ImportDefinitionCard).EmbeddedXMLDefMode)
        {
            sourceTypeComboBox.SelectedIndex = 3;
            sourceTypeComboBox.Enabled = false;
        }

        // The decimal separator, header row and column lookup settings only apply to file sources,
        // so they are hidden for source type 3. Each label follows its combo's visibility.
        decimalSeparatorComboBox.Visible = sourceTypeComboBox.SelectedIndex != 3;
        decimalSeparatorLabel.Visible = decimalSeparatorComboBox.Visible;
        headerRowCheckBox.Visible = sourceTypeComboBox.SelectedIndex != 3;
        columnFindComboBox.Visible = sourceTypeComboBox.SelectedIndex != 3;
        columnFindLabel.Visible = columnFindComboBox.Visible;
        // The open-file button uses a different image when source type 3 is selected.
        openFileButton.Image = sourceTypeComboBox.SelectedIndex == 3 ? ImageResources.GetBitmapResource25() : ImageResources.GetBitmapResource15();
        // The header-row checkbox is editable only at column lookup index 1, and index 0 forces it
        // on. Example: switching lookup from 1 to 0 checks the box and disables it, and switching
        // back re-enables it but keeps it checked.
        headerRowCheckBox.Enabled = columnFindComboBox.SelectedIndex == 1;
        if (columnFindComboBox.SelectedIndex == 0)
            headerRowCheckBox.Checked = true;

        // Source type 1 uses no file. The file box, its label and the open button are hidden, and
        // the help hyperlink is shown in their place.
        sourceFileBox.Visible = sourceTypeComboBox.SelectedIndex != 1;
        sourceFileLabel.Visible = sourceFileBox.Visible;
        openFileButton.Visible = sourceFileBox.Visible;
        hyperlinkLabel.Visible = !sourceFileBox.Visible;

        // The data mode only matters once a primary key is chosen, so index 0 hides it, and the
        // hint label appears instead.
        dataModeComboBox.Visible = primaryKeyComboBox.SelectedIndex != 0;
        dataModeLabel.Visible = dataModeComboBox.Visible;

        primaryKeyHintLabel.Visible = primaryKeyComboBox.SelectedIndex == 0;

        // Example: primary key index 2 with data mode 2 hides the target panel, while key index 0
        // with data mode 2 keeps it, because the hidden data-mode combo reads as not visible.
        // Source type 3 hides the panel in every case.
        if ((dataModeComboBox.Visible && dataModeComboBox.SelectedIndex == 2) || sourceTypeComboBox.SelectedIndex == 3)
            targetPanel.Visible = false;
        else
            targetPanel.Visible = true;

        // Field mappings are hidden for source type 3. The info label above them gets one of two
        // texts to match.
        fieldsTabControl.Visible = sourceTypeComboBox.SelectedIndex != 3;

        // The document page replaces the target page for source type 3. The tab strip itself is
        // not selectable, so this call is the only way pages change.
        sourceTabControl.SetSelectedTab(sourceTypeComboBox.SelectedIndex == 3 ? documentTabPage : targetTabPage);
        fieldsInfoLabel.Text = sourceTypeComboBox.SelectedIndex == 3 ? StringResources.hic(-1775830012) : StringResources.hic(-1775829382);

        // Sub-definition controls appear only for document imports, and their enabled state below
        // follows the use checkboxes either way.
        useSubDef1CheckBox.Visible = (BaseObject as ImportDefinitionCard).IsImportDokladu;
        subDef1Picker.Visible = (BaseObject as ImportDefinitionCard).IsImportDokladu;
        ignoreKey1CheckBox.Visible = (BaseObject as ImportDefinitionCard).IsImportDokladu;
        useSubDef2CheckBox.Visible = (BaseObject as ImportDefinitionCard).IsImportDokladu;
        subDef2Picker.Visible = (BaseObject as ImportDefinitionCard).IsImportDokladu;
        ignoreKey2CheckBox.Visible = (BaseObject as ImportDefinitionCard).IsImportDokladu;

        // Each picker and ignore-key checkbox is enabled only while its use checkbox is checked.
        // CheckedChanged on those checkboxes reruns this method through onCheckButtonsState.
        subDef1Picker.Enabled = useSubDef1CheckBox.Checked;
        ignoreKey1CheckBox.Enabled = useSubDef1CheckBox.Checked;
        subDef2Picker.Enabled = useSubDef2CheckBox.Checked;
        ignoreKey2CheckBox.Enabled = useSubDef2CheckBox.Checked;

        // Runs last, so for embedded definitions it overrides the visibility set above for the
        // source type, file box and open button. The hyperlink keeps the state derived from the
        // file box before this block.
        if ((BaseObject as ImportDefinitionCard).EmbeddedXMLDefMode)
        {
            sourceTypeLabel.Visible = false;
            sourceTypeComboBox.Visible = false;
            sourceFileLabel.Visible = false;
            sourceFileBox.Visible = false;
            openFileButton.Visible = false;
        }
    }

    protected override void HandleKeyDown(object sender, KeyEventArgs ev)
    {
        // Plain Enter in the multiline note box is not passed to the base handler, so it stays a
        // line break there. Ctrl+Enter, and Enter in any other control, still reach the base.
        if (noteTextBox.Focused && !ev.Control && ev.KeyCode == Keys.Enter)
            return;

        base.HandleKeyDown(sender, ev);
    }

    #region initMapping
    /// <summary>
    /// Prepares the address-book page. It attaches a column browser to each field's right picker,
    /// fills the primary-key list with eight entries, selects the stored key, and loads each field
    /// from its ImportDefSelectList entry before showing the address page.
    /// </summary>
    void InitAddressMapping()
    {
        // Each column handler opens the import wizard with the field's definition text and stores
        // the picked column path. Dispose detaches the same handler by name.
        addressNameField.rightValuePicker.AddBrowseRequested(onListAdr);
        addressPositionField.rightValuePicker.AddBrowseRequested(onAdrLocations);
        activityField.rightValuePicker.AddBrowseRequested(onListOboryCinnosti);
        addressInfoField.rightValuePicker.AddBrowseRequested(onAdrInfoTexts);
        addressTypeField.rightValuePicker.AddBrowseRequested(onListAdressTypes);
        taxSystemField.rightValuePicker.AddBrowseRequested(onListTaxSystemTypes);
        companyIdField.rightValuePicker.AddBrowseRequested(onListICs);
        vatIdField.rightValuePicker.AddBrowseRequested(onListDICs);
        creditDataField.rightValuePicker.AddBrowseRequested(onListCreditCoritiaData);
        phoneField.rightValuePicker.AddBrowseRequested(onListTelsEvent);
        mobileField.rightValuePicker.AddBrowseRequested(onListTelsAgendaEvent);
        emailField.rightValuePicker.AddBrowseRequested(onListEMails);
        webField.rightValuePicker.AddBrowseRequested(onListWWWs);
        ftpField.rightValuePicker.AddBrowseRequested(onListFTPs);
        addressCodeField.rightValuePicker.AddBrowseRequested(onListKodAdres);
        // salesRuleField is the only address field with both pickers wired. The right one browses
        // source columns; the left one opens SelectSalesRule to pick a fixed record.
        salesRuleField.rightValuePicker.AddBrowseRequested(onListSalesmen1Event);
        salesRuleField.leftValuePicker.AddBrowseRequested(onClearSalesmen1Event);
        ibanField.rightValuePicker.AddBrowseRequested(onListIBANsEvent);
        accountField.rightValuePicker.AddBrowseRequested(onListUCETEvent);
        symbolField.rightValuePicker.AddBrowseRequested(onListSSymbolsEvent);
        bankField.rightValuePicker.AddBrowseRequested(onListBankConnectEvent);
        infoField.rightValuePicker.AddBrowseRequested(onListBankCEvent);
        specialOfferField.rightValuePicker.AddBrowseRequested(onListMimoradnaNabidkaTextEvent);
        addressIdField.rightValuePicker.AddBrowseRequested(onPartnerca_IDEvent);


        // Entry order defines the enum value. ValidateAddressFields casts the selected index to
        // ImportAdresaPrimaryKeyTypeEnum, treats index 0 as no key and gives index 7, the last
        // entry, its own rule.
        primaryKeyComboBox.Items.Add(StringResources.hic(-1775837084));
        primaryKeyComboBox.Items.Add(StringResources.hic(-1775817290));
        primaryKeyComboBox.Items.Add(StringResources.hic(-1775817275));
        primaryKeyComboBox.Items.Add(StringResources.hic(-1775821374));
        primaryKeyComboBox.Items.Add(StringResources.hic(-1775821490));
        primaryKeyComboBox.Items.Add(StringResources.hic(-1775819266));
        primaryKeyComboBox.Items.Add(StringResources.hic(-1775837121));
        primaryKeyComboBox.Items.Add(StringResources.hic(-1775837142));

        // Must follow the Items.Add calls, since the stored enum value becomes the index and the
        // list would otherwise be too short.
        primaryKeyComboBox.SelectedIndex = (int)(BaseObject as ImportDefinitionCard).Adresa_PrimaryKeyType;

        // Each ImportDefSelectList lookup uses a resource key. ValidateAddressFields must use the
        // same key for the same control, or the saved mapping would land under another entry.
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775867369)], sheetField);
        // loadFieldsDataFixValued only stores a Guid in Tag for ButtonText fields, so the visible
        // name is looked up here afterwards. true asks GetTreeItemName for the sheet variant of
        // its query, and false for the group variant.
        sheetField.leftValuePicker.SetPath(GetTreeItemName((Guid)sheetField.leftValuePicker.Tag, true));

        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775867390)], groupField);
        groupField.leftValuePicker.SetPath(GetTreeItemName((Guid)groupField.leftValuePicker.Tag, false));

        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832222)], categoryField);
        // The category Guid in Tag is turned into its display name the same way.
        categoryField.leftValuePicker.SetPath(GetCategoryName((Guid)categoryField.leftValuePicker.Tag));

        // Plain text, number and combo fields need no follow-up lookup, because the loader writes
        // their value straight into the editor.
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832817)], addressNameField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832084)], addressPositionField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832101)], activityField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832120)], addressInfoField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832153)], addressTypeField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832793)], companyIdField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832741)], vatIdField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832171)], creditDataField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832582)], phoneField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832191)], mobileField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832760)], emailField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832450)], webField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832465)], ftpField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832812)], addressCodeField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775828849)], salesRuleField);
        // The sales record Guid is resolved to its display name through GetSalesRuleName.
        salesRuleField.leftValuePicker.SetPath(GetSalesRuleName((Guid)salesRuleField.leftValuePicker.Tag));

        // Combo items must exist before loadFieldsDataFixValued sets choiceComboBox.SelectedIndex
        // from the stored int, or that index would be out of range.
        taxSystemField.choiceComboBox.Items.Add(StringResources.hic(-1775837157));
        taxSystemField.choiceComboBox.Items.Add(StringResources.hic(-1775836934));

        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775828121)], taxSystemField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832487)], ibanField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832518)], accountField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832545)], symbolField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832334)], bankField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832361)], infoField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775828154)], specialOfferField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775797655)], addressIdField);

        // Brings the address page forward; InitializeComponent turns off user selection of the
        // tabs.
        fieldsTabControl.SetSelectedTab(addressTabPage);
    }

    /// <summary>
    /// Prepares the price-list page. It wires column browsers for the page fields and the three
    /// PricingControl instances, fills a thirteen-entry primary-key list, loads each mapping and
    /// the pricing settings from ImportDefSelectList, and applies the VAT-payer rule before showing
    /// the page.
    /// </summary>
    void InitPriceListMapping()
    {
        descriptionField.rightValuePicker.AddBrowseRequested(onListCenik);
        description2Field.rightValuePicker.AddBrowseRequested(onListCenik2);
        description3Field.rightValuePicker.AddBrowseRequested(onListCenik3);
        description4Field.rightValuePicker.AddBrowseRequested(onListCenik4);
        catalogField.rightValuePicker.AddBrowseRequested(onListKatalog);
        catalog2Field.rightValuePicker.AddBrowseRequested(onListKatalog2);
        catalog3Field.rightValuePicker.AddBrowseRequested(onListKatalog3);
        catalog4Field.rightValuePicker.AddBrowseRequested(onListKatalog4);
        barcodeField.rightValuePicker.AddBrowseRequested(onListCarovyKod);
        pluField.rightValuePicker.AddBrowseRequested(onListPLU);
        abbreviationField.rightValuePicker.AddBrowseRequested(onListZkratka);
        isoNameField.rightValuePicker.AddBrowseRequested(onListISONazev);
        isoCategoryField.rightValuePicker.AddBrowseRequested(onListISOKatNazev);
        // The ISO category's left picker opens SelectIsoCategories rather than a single-record
        // selector.
        isoCategoryField.leftValuePicker.AddBrowseRequested(onClearISOKatEvent);
        recyclingFeeField.rightValuePicker.AddBrowseRequested(onListRecyklPoplatek);
        objectCategoryField.rightValuePicker.AddBrowseRequested(onListKategorieObjektu);
        positionField.rightValuePicker.AddBrowseRequested(onListPOZ);
        priceIdField.rightValuePicker.AddBrowseRequested(onListID);
        setQuantityField.rightValuePicker.AddBrowseRequested(onListKusu_SadaEvent);
        vatRateField.rightValuePicker.AddBrowseRequested(onListDicField_8Event);
        unitField.rightValuePicker.AddBrowseRequested(onListDicField_KzKgEvent);
        printDescriptionField.rightValuePicker.AddBrowseRequested(onListDicField_PrintPopisEvent);
        currencyField.rightValuePicker.AddBrowseRequested(onListDicField_MenaCen);
        priceField.rightValuePicker.AddBrowseRequested(onListHmotnostEvent);
        linkedRecordField.rightValuePicker.AddBrowseRequested(onDocument_IDEvent);
        // The linked record's left picker opens SelectLinkedRecord, which stores a Guid that
        // GetLinkedRecordName resolves below.
        linkedRecordField.leftValuePicker.AddBrowseRequested(onSelectLinkedRecordEvent);

        // Each PricingControl exposes six ValueEditorControl fields, and each gets its own column
        // handler; only their right pickers are wired here.
        domesticPricing.firstValueField.rightValuePicker.AddBrowseRequested(onListFixValueMeneDefaultEvent);
        domesticPricing.secondValueField.rightValuePicker.AddBrowseRequested(onListFixValueSazbaDPH);
        domesticPricing.priceTypeField.rightValuePicker.AddBrowseRequested(onCenikObdobi_MkrCiselna_ID);
        domesticPricing.firstFieldValue.rightValuePicker.AddBrowseRequested(onListFirma_MkrCiselna_ID);
        domesticPricing.secondFieldValue.rightValuePicker.AddBrowseRequested(onListSklad_MkrCiselna_ID);
        domesticPricing.thirdFieldValue.rightValuePicker.AddBrowseRequested(onListSkladPoOdberu_MkrCiselna_ID);
        foreignPricing.firstValueField.rightValuePicker.AddBrowseRequested(onListForeignFixValueMeneDefaultEvent);
        foreignPricing.secondValueField.rightValuePicker.AddBrowseRequested(onListForeignFixValueSazbaDPH);
        foreignPricing.priceTypeField.rightValuePicker.AddBrowseRequested(onForeignCenikObdobi_MkrCiselna_ID);
        foreignPricing.firstFieldValue.rightValuePicker.AddBrowseRequested(onListForeignFirma_MkrCiselna_ID);
        foreignPricing.secondFieldValue.rightValuePicker.AddBrowseRequested(onListForeignSklad_MkrCiselna_ID);
        foreignPricing.thirdFieldValue.rightValuePicker.AddBrowseRequested(onListForeignSkladPoOdberu_MkrCiselna_ID);
        outputPricing.firstValueField.rightValuePicker.AddBrowseRequested(onListOutputFixValueMeneDefaultEvent);
        outputPricing.secondValueField.rightValuePicker.AddBrowseRequested(onListOutputFixValueSazbaDPH);
        outputPricing.priceTypeField.rightValuePicker.AddBrowseRequested(onOutputCenikObdobi_MkrCiselna_ID);
        outputPricing.firstFieldValue.rightValuePicker.AddBrowseRequested(onListOutputFirma_MkrCiselna_ID);
        outputPricing.secondFieldValue.rightValuePicker.AddBrowseRequested(onListOutputSklad_MkrCiselna_ID);
        outputPricing.thirdFieldValue.rightValuePicker.AddBrowseRequested(onListOutputSkladPoOdberu_MkrCiselna_ID);


        // Thirteen entries in a fixed order. ValidatePriceListFields casts the selected index to
        // ImportCenikPrimaryKeyTypeEnum and gives index 12, the last entry, the same rule that
        // index 7 has in the address book.
        primaryKeyComboBox.Items.Add(StringResources.hic(-1775837084));
        primaryKeyComboBox.Items.Add(StringResources.hic(-1775796694));
        primaryKeyComboBox.Items.Add(StringResources.hic(-1775837007));
        primaryKeyComboBox.Items.Add(StringResources.hic(-1775837010));
        primaryKeyComboBox.Items.Add(StringResources.hic(-1775837025));
        primaryKeyComboBox.Items.Add(StringResources.hic(-1775837044));
        primaryKeyComboBox.Items.Add(StringResources.hic(-1775816740));
        primaryKeyComboBox.Items.Add(StringResources.hic(-1775778193));
        primaryKeyComboBox.Items.Add(StringResources.hic(-1775804206));
        primaryKeyComboBox.Items.Add(StringResources.hic(-1775836290));
        primaryKeyComboBox.Items.Add(StringResources.hic(-1775836319));
        primaryKeyComboBox.Items.Add(StringResources.hic(-1775836336));
        primaryKeyComboBox.Items.Add(StringResources.hic(-1775837142));

        // Set after all thirteen items exist, for the same reason as in InitAddressMapping.
        primaryKeyComboBox.SelectedIndex = (int)(BaseObject as ImportDefinitionCard).Cenik_PrimaryKeyType;

        // The price list reads sheet, group and category from its own keys, separate from the keys
        // InitAddressMapping uses for the same three editors.
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775873482)], sheetField);
        sheetField.leftValuePicker.SetPath(GetTreeItemName((Guid)sheetField.leftValuePicker.Tag, true));

        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775873500)], groupField);
        groupField.leftValuePicker.SetPath(GetTreeItemName((Guid)groupField.leftValuePicker.Tag, false));

        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832225)], categoryField);
        categoryField.leftValuePicker.SetPath(GetCategoryName((Guid)categoryField.leftValuePicker.Tag));

        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775833000)], descriptionField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775833034)], description2Field);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775833051)], description3Field);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775833072)], description4Field);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832617)], catalogField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832637)], catalog2Field);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832644)], catalog3Field);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832663)], catalog4Field);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832978)], barcodeField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832702)], pluField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832974)], abbreviationField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832412)], isoNameField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832429)], isoCategoryField);
        // Six items go in before the stored combo index is applied to recyclingFeeField.
        recyclingFeeField.choiceComboBox.Items.Add(StringResources.hic(-1775881526));
        recyclingFeeField.choiceComboBox.Items.Add(StringResources.hic(-1775881544));
        recyclingFeeField.choiceComboBox.Items.Add(StringResources.hic(-1775881578));
        recyclingFeeField.choiceComboBox.Items.Add(StringResources.hic(-1775881586));
        recyclingFeeField.choiceComboBox.Items.Add(StringResources.hic(-1775880837));
        recyclingFeeField.choiceComboBox.Items.Add(StringResources.hic(-1775880874));
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775878197)], recyclingFeeField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832373)], objectCategoryField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775878245)], positionField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775833073)], priceIdField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775831783)], setQuantityField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775831690)], vatRateField);
        // Two items for the unit combo, added before its stored index is applied.
        unitField.choiceComboBox.Items.Add(StringResources.hic(-1775836349));
        unitField.choiceComboBox.Items.Add(StringResources.hic(-1775836394));
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775878238)], unitField);
        // Two items for the print description combo, again added before loading.
        printDescriptionField.choiceComboBox.Items.Add(StringResources.hic(-1775880921));
        printDescriptionField.choiceComboBox.Items.Add(StringResources.hic(-1775880710));
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775831771)], printDescriptionField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775831699)], currencyField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775831729)], priceField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775878192)], linkedRecordField);
        // The linked record Guid is resolved to its display name after the loader has put it in
        // Tag.
        linkedRecordField.leftValuePicker.SetPath(GetLinkedRecordName((Guid)linkedRecordField.leftValuePicker.Tag));

        // The domestic price heading includes the domestic currency symbol from the application's
        // global settings.
        domesticPricesLabel.Text = string.Format(StringResources.hic(-1775836201), (BaseObject as ImportDefinitionCard).BaseApplication.CurrentGlobalniNastaveni.SymbolDomaciMeny);

        // LoadData receives the application before the control's own settings are restored from
        // ImportDefSelectList.
        domesticPricing.LoadData((BaseObject as ImportDefinitionCard).BaseApplication);
        // These entries hold bare FixValue objects rather than full field mappings. The unboxing
        // casts need exactly a bool and an int, which is what ValidatePriceListFields writes back
        // under the same keys.
        domesticPricing.DomesticCurrencyCheckBox.Checked = (bool)(BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775836239)].FixValue;
        // Picker paths are restored through ToString(), so a string stored by GetPath() comes back
        // unchanged.
        domesticPricing.codePicker.SetPath((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775836272)].FixValue.ToString());
        // The stored int must be a valid index for sellingPriceCombo as it stands after LoadData,
        // or the setter throws.
        domesticPricing.sellingPriceCombo.SelectedIndex = (int)(BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775836558)].FixValue;
        domesticPricing.optionCheckBox.Checked = (bool)(BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775836592)].FixValue;
        domesticPricing.firstFieldPicker.SetPath((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775836615)].FixValue.ToString());
        domesticPricing.secondFieldPicker.SetPath((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775836671)].FixValue.ToString());
        domesticPricing.thirdFieldPicker.SetPath((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775836439)].FixValue.ToString());
        // The six ValueEditorControl fields inside the pricing control go through the same loader
        // as the fields on the page.
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775836495)], domesticPricing.firstValueField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775836513)], domesticPricing.secondValueField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832245)], domesticPricing.priceTypeField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835778)], domesticPricing.firstFieldValue);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835810)], domesticPricing.secondFieldValue);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835842)], domesticPricing.thirdFieldValue);

        // Same sequence for the foreign price set, under its own group of keys.
        foreignPricing.LoadData((BaseObject as ImportDefinitionCard).BaseApplication);
        foreignPricing.DomesticCurrencyCheckBox.Checked = (bool)(BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835874)].FixValue;
        foreignPricing.codePicker.SetPath((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835663)].FixValue.ToString());
        foreignPricing.sellingPriceCombo.SelectedIndex = (int)(BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835693)].FixValue;
        foreignPricing.optionCheckBox.Checked = (bool)(BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835727)].FixValue;
        foreignPricing.firstFieldPicker.SetPath((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835770)].FixValue.ToString());
        foreignPricing.secondFieldPicker.SetPath((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775836050)].FixValue.ToString());
        foreignPricing.thirdFieldPicker.SetPath((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775836106)].FixValue.ToString());
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775836130)], foreignPricing.firstValueField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835908)], foreignPricing.secondValueField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832278)], foreignPricing.priceTypeField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835937)], foreignPricing.firstFieldValue);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835969)], foreignPricing.secondFieldValue);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775836001)], foreignPricing.thirdFieldValue);

        // Same sequence for the output price set, under a third group of keys.
        outputPricing.LoadData((BaseObject as ImportDefinitionCard).BaseApplication);
        outputPricing.DomesticCurrencyCheckBox.Checked = (bool)(BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835265)].FixValue;
        outputPricing.codePicker.SetPath((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835298)].FixValue.ToString());
        outputPricing.sellingPriceCombo.SelectedIndex = (int)(BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835344)].FixValue;
        outputPricing.optionCheckBox.Checked = (bool)(BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835362)].FixValue;
        outputPricing.firstFieldPicker.SetPath((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835161)].FixValue.ToString());
        outputPricing.secondFieldPicker.SetPath((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835185)].FixValue.ToString());
        outputPricing.thirdFieldPicker.SetPath((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835241)].FixValue.ToString());
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835521)], outputPricing.firstValueField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835555)], outputPricing.secondValueField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832307)], outputPricing.priceTypeField);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835588)], outputPricing.firstFieldValue);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835620)], outputPricing.secondFieldValue);
        loadFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835396)], outputPricing.thirdFieldValue);

        // When the current company is not a VAT payer, the VAT rate field is unchecked and hidden
        // after loading, which overrides the stored mapping. Because it is then not visible,
        // setFieldsDataFixValued saves it as disabled.
        if (!(BaseObject as ImportDefinitionCard).BaseApplication.CurrentFirma.PlatceDPH)
        {
            vatRateField.enableCheckBox.Checked = false;
            vatRateField.Visible = false;
        }

        // Brings the price-list page forward.
        fieldsTabControl.SetSelectedTab(priceListTabPage);
    }

    /// <summary>
    /// Document imports map no fields on a page. They only get a three-entry primary-key list, the
    /// stored key for their module, and captions for the sub-definition checkboxes.
    /// </summary>
    void InitDocumentMapping()
    {
        primaryKeyComboBox.Items.Add(StringResources.hic(-1775837084));
        primaryKeyComboBox.Items.Add(StringResources.hic(-1775835428));
        primaryKeyComboBox.Items.Add(StringResources.hic(-1775837142));

        // Each document module keeps its own stored key type, but all three share the same three
        // combo entries.
        switch ((BaseObject as ImportDefinitionCard).EntityType)
        {
            case ProgramModuleEnum.Poptavky:
                primaryKeyComboBox.SelectedIndex = (int)(BaseObject as ImportDefinitionCard).Poptavka_PrimaryKeyType;
                break;

            case ProgramModuleEnum.Nabidky:
                primaryKeyComboBox.SelectedIndex = (int)(BaseObject as ImportDefinitionCard).Nabidka_PrimaryKeyType;
                break;

            case ProgramModuleEnum.Objednavky:
                primaryKeyComboBox.SelectedIndex = (int)(BaseObject as ImportDefinitionCard).Objednavka_PrimaryKeyType;
                break;
        }

        // Both ignore-key checkboxes get the same caption. The two use checkboxes get different
        // ones, which SaveToObject inserts into its missing-sub-definition message.
        useSubDef1CheckBox.Text = StringResources.hic(-1775835459);
        ignoreKey1CheckBox.Text = StringResources.hic(-1775834778);
        useSubDef2CheckBox.Text = StringResources.hic(-1775834839);
        ignoreKey2CheckBox.Text = StringResources.hic(-1775834778);
    }
    #endregion

    #region fillData
    /// <summary>Obsah jednotlivých polí formuláře a jeho viditelnost kontroluje, nepovolí uložení nepřipustnýchć údajŻ. </summary>
    bool ValidateAddressFields()
    {
        bool uspech = false;

        // While the target panel is shown, the address name mapping must be enabled; it is the
        // only address field required outright.
        if (targetPanel.Visible)
        {
            if (!addressNameField.GetFieldEnabled())
            {
                (BaseObject as ImportDefinitionCard).BaseApplication.ShowMessage(StringResources.hic(-1775834654));
                return false;
            }
        }

        // Index 0 means no primary key, so the key-field checks are skipped entirely.
        if (primaryKeyComboBox.SelectedIndex > 0)
        {
            ValueEditorControl fullName = null;
            // fullName ends up holding the editor that must supply the chosen key. Each enum value
            // listed here maps to one address field.
            switch ((ImportAdresaPrimaryKeyTypeEnum)primaryKeyComboBox.SelectedIndex)
            {
                case ImportAdresaPrimaryKeyTypeEnum.DIC:
                    fullName = vatIdField;
                    break;

                case ImportAdresaPrimaryKeyTypeEnum.Email:
                    fullName = emailField;
                    break;

                case ImportAdresaPrimaryKeyTypeEnum.ICO:
                    fullName = companyIdField;
                    break;

                case ImportAdresaPrimaryKeyTypeEnum.ID:
                    fullName = addressIdField;
                    break;

                case ImportAdresaPrimaryKeyTypeEnum.KodAdresy:
                    fullName = addressCodeField;
                    break;

                case ImportAdresaPrimaryKeyTypeEnum.Nazev:
                    fullName = addressNameField;
                    break;

                case ImportAdresaPrimaryKeyTypeEnum.Telefon:
                    fullName = phoneField;
                    break;
            }

            // The key checks apply only while the key field is visible. The field must be enabled
            // and must read from a source column rather than a fixed value.
            if (fullName.Visible)
            {
                if (!fullName.GetFieldEnabled())
                {
                    (BaseObject as ImportDefinitionCard).BaseApplication.ShowMessage(String.Format(StringResources.hic(-1775834905), fullName.enableCheckBox.Text));
                    return false;
                }

                if (fullName.GetUseFixValue())
                {
                    (BaseObject as ImportDefinitionCard).BaseApplication.ShowMessage(String.Format(StringResources.hic(-1775834172), fullName.enableCheckBox.Text));
                    return false;
                }

                // Unless the key is the entry at index 7, the address ID mapping must not be
                // switched on as well. Example: key index 1 with addressIdField enabled is
                // refused, and the message names the ID field's caption.
                if (primaryKeyComboBox.SelectedIndex != 7 && addressIdField.Visible && addressIdField.GetFieldEnabled())
                {
                    (BaseObject as ImportDefinitionCard).BaseApplication.ShowMessage(String.Format(StringResources.hic(-1775834461), addressIdField.enableCheckBox.Text));
                    return false;
                }
            }
        }
        (BaseObject as ImportDefinitionCard).Adresa_PrimaryKeyType = (ImportAdresaPrimaryKeyTypeEnum)primaryKeyComboBox.SelectedIndex;

        // Each address mapping is written in turn. The first one that fails its check shows its
        // message and stops the rest, and entries after it keep their previous values.
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775867369)], sheetField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775867390)], groupField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832222)], categoryField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832817)], addressNameField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832084)], addressPositionField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832101)], activityField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832120)], addressInfoField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832153)], addressTypeField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832793)], companyIdField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832741)], vatIdField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832171)], creditDataField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832582)], phoneField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832191)], mobileField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832760)], emailField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832450)], webField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832465)], ftpField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832812)], addressCodeField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775828849)], salesRuleField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775828121)], taxSystemField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832487)], ibanField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832518)], accountField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832545)], symbolField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832334)], bankField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832361)], infoField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775828154)], specialOfferField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775797655)], addressIdField))
            return false;

        // Reached only when every mapping was accepted.
        uspech = true;

        return uspech;
    }

    /// <summary>Obsah jednotlivých polí formuláře a jeho viditelnost kontroluje, nepovolí uložení nepřipustnýchć údajŻ. </summary>
    bool ValidatePriceListFields()
    {
        bool uspech = false;

        // While the target panel is shown, the first description mapping must be enabled; it plays
        // the role the name field has for addresses.
        if (targetPanel.Visible)
        {
            if (!descriptionField.GetFieldEnabled())
            {
                (BaseObject as ImportDefinitionCard).BaseApplication.ShowMessage(StringResources.hic(-1775833652));
                return false;
            }
        }

        // Same key-field rules as ValidateAddressFields, applied to the price-list editors.
        if (primaryKeyComboBox.SelectedIndex > 0)
        {
            ValueEditorControl fullName = null;
            switch ((ImportCenikPrimaryKeyTypeEnum)primaryKeyComboBox.SelectedIndex)
            {
                case ImportCenikPrimaryKeyTypeEnum.Katalog:
                    fullName = catalogField;
                    break;
                case ImportCenikPrimaryKeyTypeEnum.Katalog2:
                    fullName = catalog2Field;
                    break;
                case ImportCenikPrimaryKeyTypeEnum.Katalog3:
                    fullName = catalog3Field;
                    break;
                case ImportCenikPrimaryKeyTypeEnum.Katalog4:
                    fullName = catalog4Field;
                    break;
                case ImportCenikPrimaryKeyTypeEnum.PLU:
                    fullName = pluField;
                    break;
                case ImportCenikPrimaryKeyTypeEnum.Zkratka:
                    fullName = abbreviationField;
                    break;
                case ImportCenikPrimaryKeyTypeEnum.CarovyKod:
                    fullName = barcodeField;
                    break;
                case ImportCenikPrimaryKeyTypeEnum.Popis:
                    fullName = descriptionField;
                    break;
                case ImportCenikPrimaryKeyTypeEnum.Popis2:
                    fullName = description2Field;
                    break;
                case ImportCenikPrimaryKeyTypeEnum.Popis3:
                    fullName = description3Field;
                    break;
                case ImportCenikPrimaryKeyTypeEnum.Popis4:
                    fullName = description4Field;
                    break;
                case ImportCenikPrimaryKeyTypeEnum.ID:
                    fullName = priceIdField;
                    break;
            }

            // Only a visible key field is checked. It must be enabled and must come from a source
            // column.
            if (fullName.Visible)
            {
                if (!fullName.GetFieldEnabled())
                {
                    (BaseObject as ImportDefinitionCard).BaseApplication.ShowMessage(String.Format(StringResources.hic(-1775834905), fullName.enableCheckBox.Text));
                    return false;
                }

                if (fullName.GetUseFixValue())
                {
                    (BaseObject as ImportDefinitionCard).BaseApplication.ShowMessage(String.Format(StringResources.hic(-1775834172), fullName.enableCheckBox.Text));
                    return false;
                }

                // Unless the key is the entry at index 12, the price-list ID mapping must stay
                // switched off. Example: key index 1 with priceIdField enabled is refused.
                if (primaryKeyComboBox.SelectedIndex != 12 && priceIdField.Visible && priceIdField.GetFieldEnabled())
                {
                    (BaseObject as ImportDefinitionCard).BaseApplication.ShowMessage(String.Format(StringResources.hic(-1775834461), priceIdField.enableCheckBox.Text));
                    return false;
                }
            }
        }

        // Pricing checks only run while the mapping tabs are visible, so source type 3 skips them.
        if (fieldsTabControl.Visible)
        {
            // A foreign or output price set that has DomesticCurrencyCheckBox checked must name a
            // code in codePicker; the domestic set is exempt from this check.
            if (((foreignPricing.DomesticCurrencyCheckBox.Checked && string.IsNullOrEmpty(foreignPricing.codePicker.GetPath())) || (outputPricing.DomesticCurrencyCheckBox.Checked && string.IsNullOrEmpty(outputPricing.codePicker.GetPath()))))
            {
                (BaseObject as ImportDefinitionCard).BaseApplication.ShowMessage(StringResources.hic(-1775833921));
                return false;
            }


            // Counts the price sets in which DomesticCurrencyCheckBox and optionCheckBox are both
            // checked, and at most one may qualify. Example: domestic and output both fully
            // checked give a count of 2, and the save is refused.
            int count = 0;
            if (domesticPricing.DomesticCurrencyCheckBox.Checked && domesticPricing.optionCheckBox.Checked)
                count++;
            if (foreignPricing.DomesticCurrencyCheckBox.Checked && foreignPricing.optionCheckBox.Checked)
                count++;

            if (outputPricing.DomesticCurrencyCheckBox.Checked && outputPricing.optionCheckBox.Checked)
                count++;

            if (count > 1)
            {
                (BaseObject as ImportDefinitionCard).BaseApplication.ShowMessage(String.Format(StringResources.hic(-1775833140), domesticPricing.optionCheckBox.Text));
                return false;
            }
        }
        (BaseObject as ImportDefinitionCard).Cenik_PrimaryKeyType = (ImportCenikPrimaryKeyTypeEnum)primaryKeyComboBox.SelectedIndex;

        // Keys mirror those read in InitPriceListMapping, one for each editor.
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775873482)], sheetField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775873500)], groupField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832225)], categoryField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775833000)], descriptionField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775833034)], description2Field))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775833051)], description3Field))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775833072)], description4Field))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832617)], catalogField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832637)], catalog2Field))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832644)], catalog3Field))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832663)], catalog4Field))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832978)], barcodeField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832702)], pluField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832974)], abbreviationField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832412)], isoNameField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832429)], isoCategoryField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775878197)], recyclingFeeField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832373)], objectCategoryField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775878245)], positionField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775833073)], priceIdField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775831783)], setQuantityField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775831690)], vatRateField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775878238)], unitField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775831771)], printDescriptionField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775831699)], currencyField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775831729)], priceField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775878192)], linkedRecordField))
            return false;


        (BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775836239)].FixValue = domesticPricing.DomesticCurrencyCheckBox.Checked;
        (BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775836272)].FixValue = domesticPricing.codePicker.GetPath();
        (BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775836558)].FixValue = domesticPricing.sellingPriceCombo.SelectedIndex;
        (BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775836592)].FixValue = domesticPricing.optionCheckBox.Checked;
        (BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775836615)].FixValue = domesticPricing.firstFieldPicker.GetPath();
        (BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775836671)].FixValue = domesticPricing.secondFieldPicker.GetPath();
        (BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775836439)].FixValue = domesticPricing.thirdFieldPicker.GetPath();
        // Each price set's plain settings are written just before its field mappings, under the
        // same keys InitPriceListMapping reads them from.
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775836495)], domesticPricing.firstValueField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775836513)], domesticPricing.secondValueField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832245)], domesticPricing.priceTypeField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835778)], domesticPricing.firstFieldValue))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835810)], domesticPricing.secondFieldValue))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835842)], domesticPricing.thirdFieldValue))
            return false;

        (BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835874)].FixValue = foreignPricing.DomesticCurrencyCheckBox.Checked;
        (BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835663)].FixValue = foreignPricing.codePicker.GetPath();
        (BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835693)].FixValue = foreignPricing.sellingPriceCombo.SelectedIndex;
        (BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835727)].FixValue = foreignPricing.optionCheckBox.Checked;
        (BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835770)].FixValue = foreignPricing.firstFieldPicker.GetPath();
        (BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775836050)].FixValue = foreignPricing.secondFieldPicker.GetPath();
        (BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775836106)].FixValue = foreignPricing.thirdFieldPicker.GetPath();
        // The foreign set follows the same order: plain settings first, then its six field
        // mappings.
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775836130)], foreignPricing.firstValueField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835908)], foreignPricing.secondValueField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832278)], foreignPricing.priceTypeField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835937)], foreignPricing.firstFieldValue))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835969)], foreignPricing.secondFieldValue))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775836001)], foreignPricing.thirdFieldValue))
            return false;

        (BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835265)].FixValue = outputPricing.DomesticCurrencyCheckBox.Checked;
        (BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835298)].FixValue = outputPricing.codePicker.GetPath();
        (BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835344)].FixValue = outputPricing.sellingPriceCombo.SelectedIndex;
        (BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835362)].FixValue = outputPricing.optionCheckBox.Checked;
        (BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835161)].FixValue = outputPricing.firstFieldPicker.GetPath();
        (BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835185)].FixValue = outputPricing.secondFieldPicker.GetPath();
        (BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835241)].FixValue = outputPricing.thirdFieldPicker.GetPath();
        // The output set is written last, in the same order.
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835521)], outputPricing.firstValueField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835555)], outputPricing.secondValueField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775832307)], outputPricing.priceTypeField))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835588)], outputPricing.firstFieldValue))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835620)], outputPricing.secondFieldValue))
            return false;
        if (!setFieldsDataFixValued((BaseObject as ImportDefinitionCard).ImportDefSelectList[StringResources.hic(-1775835396)], outputPricing.thirdFieldValue))
            return false;

        // Reached only after every mapping and every price set setting was written.
        uspech = true;

        return uspech;
    }

    /// <summary>
    /// Stores only the primary-key choice for the current document module. There are no field
    /// mappings to check, so it always returns true.
    /// </summary>
    bool ValidateDocumentFields()
    {
        switch ((BaseObject as ImportDefinitionCard).EntityType)
        {
            case ProgramModuleEnum.Poptavky:
                (BaseObject as ImportDefinitionCard).Poptavka_PrimaryKeyType = (ImportPoptavkaPrimaryKeyTypeEnum)primaryKeyComboBox.SelectedIndex;
                break;

            case ProgramModuleEnum.Nabidky:
                (BaseObject as ImportDefinitionCard).Nabidka_PrimaryKeyType = (ImportNabidkaPrimaryKeyTypeEnum)primaryKeyComboBox.SelectedIndex;
                break;

            case ProgramModuleEnum.Objednavky:
                (BaseObject as ImportDefinitionCard).Objednavka_PrimaryKeyType = (ImportObjednavkaPrimaryKeyTypeEnum)primaryKeyComboBox.SelectedIndex;
                break;
        }

        return true;
    }
    #endregion

    /// <summary>
    /// Returns an empty string for an EntityType not listed. LoadFromObject formats that into the header.
    /// </summary>
    string GetModuleName()
    {
        string moduleName = string.Empty;
        switch ((BaseObject as ImportDefinitionCard).EntityType)
        {
            case ProgramModuleEnum.Adresar:
                moduleName = StringResources.hic(-1775828009);
                break;
            case ProgramModuleEnum.Cenik:
                moduleName = StringResources.hic(-1775886033);
                break;
            case ProgramModuleEnum.Poptavky:
                moduleName = StringResources.hic(-1775845438);
                break;
            case ProgramModuleEnum.Nabidky:
                moduleName = StringResources.hic(-1775845451);
                break;
            case ProgramModuleEnum.Objednavky:
                moduleName = StringResources.hic(-1775845465);
                break;
        }
        return moduleName;
    }

    #region events
    void onUkazatExportniDefiniciEvent(object sender, EventArgs ev)
    {
        ShowDefinition();
    }

    /// <summary>
    /// Opens the definition in AgendaImportObject as an inner edit. A confirmed edit sets
    /// WasChangeInComponent, and the object is disposed in finally even if the edit throws.
    /// </summary>
    void ShowDefinition()
    {
        this.Cursor = Cursors.WaitCursor;

        AgendaImportObject importObject = new AgendaImportObject((BaseObject as ImportDefinitionCard).BaseApplication, BaseObject as ImportDefinitionCard);
        try
        {
            if (importObject.EditAsInnerObject())
                WasChangeInComponent = true;
        }
        finally
        {
            importObject.Dispose();
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Returns the chosen column path, or an empty string when the source file check fails or the
    /// wizard returns false. Callers leave their picker unchanged on an empty result.
    /// </summary>
    string selectSourceColumn(string fileName)
    {
        string sourcePath = string.Empty;

        // Source type 1 has no file, so the file check is skipped and the wizard opens straight
        // away.
        if (sourceTypeComboBox.SelectedIndex != 1)
        {
            if (!CheckSourceFile())
                return sourcePath;
        }

        this.Cursor = Cursors.WaitCursor;

        // The wizard gets the current source type, file path, column lookup mode and the caller's
        // text. These are the on-screen selections, even ones not yet saved to the card.
        ImportWizard dataSelector = new ImportWizard((BaseObject as ImportDefinitionCard).BaseApplication, (ImportSourceTypeEnum)sourceTypeComboBox.SelectedIndex, sourceFileBox.GetPath(), fileName, (ImportColFindTypeEnum)columnFindComboBox.SelectedIndex);
        try
        {
            // Only a confirmed wizard yields a path; its title is taken as the column path.
            if (dataSelector.ShowImportDialog())
                sourcePath = dataSelector.GetTitle();
        }
        finally
        {
            dataSelector.Dispose();
        }

        this.Cursor = Cursors.Default;

        return sourcePath;
    }

    void onListSheetColumnEvent(object sender, EventArgs ev)
    {
        SelectSheetColumn();
    }

    void SelectSheetColumn()
    {
        // The sheet, group and category column pickers pass a resource string instead of a field's
        // definition text.
        string path = selectSourceColumn(StringResources.hic(-1775833511));
        if (!string.IsNullOrEmpty(path))
            sheetField.rightValuePicker.SetPath(path);
    }

    void onListGroupColumnEvent(object sender, EventArgs ev)
    {
        SelectGroupColumn();
    }

    void SelectGroupColumn()
    {
        string path = selectSourceColumn(StringResources.hic(-1775833527));
        if (!string.IsNullOrEmpty(path))
            groupField.rightValuePicker.SetPath(path);
    }


    void onListCategoryColumnEvent(object sender, EventArgs ev)
    {
        SelectCategoryColumn();
    }

    void SelectCategoryColumn()
    {
        string path = selectSourceColumn(StringResources.hic(-1775833561));
        if (!string.IsNullOrEmpty(path))
            categoryField.rightValuePicker.SetPath(path);
    }

    void onSelectSheetEvent(object sender, EventArgs ev)
    {
        SelectSheet();
    }

    /// <summary>Volá selekci objektů pro import a propíše jeho výsledek do textboxu objektId. </summary>
    void SelectSheet()
    {
        this.Cursor = Cursors.WaitCursor;
        // Guid.Empty as the root asks SelectTreeItem for a sheet. A cancelled dialog returns
        // Guid.Empty and keeps the previous sheet.
        Guid idValue = SelectTreeItem(default(Guid));
        if (idValue != Guid.Empty)
        {
            sheetField.leftValuePicker.Tag = idValue;
            // Tag holds the id, and the picker text shows the name looked up for it.
            sheetField.leftValuePicker.SetPath(GetTreeItemName((Guid)sheetField.leftValuePicker.Tag, true));
        }
        this.Cursor = Cursors.Default;
    }

    void onSelectGroupEvent(object sender, EventArgs ev)
    {
        SelectGroup();
    }

    /// <summary>Vybere sídlo adresáře, předpokládá, že je vybrán adresář. </summary>
    void SelectGroup()
    {
        // Picking a group needs a fixed sheet: the sheet field enabled, in fixed mode and holding
        // a Guid. Otherwise a message is shown and no dialog opens.
        if (!sheetField.GetFieldEnabled() || !sheetField.GetUseFixValue() || (Guid)sheetField.leftValuePicker.Tag == Guid.Empty)
        {
            (BaseObject as ImportDefinitionCard).BaseApplication.ShowMessage(StringResources.hic(-1775833576));
            return;
        }

        this.Cursor = Cursors.WaitCursor;
        // The sheet Guid is passed as the root, which switches SelectTreeItem to group selection
        // inside that sheet.
        Guid idValue = SelectTreeItem((Guid)sheetField.leftValuePicker.Tag);
        if (idValue != Guid.Empty)
        {
            groupField.leftValuePicker.Tag = idValue;
            groupField.leftValuePicker.SetPath(GetTreeItemName((Guid)groupField.leftValuePicker.Tag, false));
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>Vrací id object, které bylo vybráno. </summary>
    Guid SelectTreeItem(Guid rootId)
    {
        Guid selectedId = default(Guid);

        // Guid.Empty means a sheet is being chosen; any other id is the sheet whose groups are
        // offered.
        bool isInit = (rootId == Guid.Empty);

        ObjectListForm modul = null;

        // Only the address book and the price list supply a list module to the selector; for other
        // types modul stays null.
        switch ((BaseObject as ImportDefinitionCard).EntityType)
        {
            case ProgramModuleEnum.Adresar:
                modul = new AddressListModule((BaseObject as ImportDefinitionCard).BaseApplication);
                break;
            case ProgramModuleEnum.Cenik:
                modul = new PriceListModule((BaseObject as ImportDefinitionCard).BaseApplication);
                break;
        }

        SheetSelector dialog = new SheetSelector(modul, (BaseObject as ImportDefinitionCard).BaseApplication);
        try
        {
            if (!isInit)
                dialog.SelectedSheetID = rootId;
            dialog.SelectGroupCaption = string.Empty;
            dialog.SelectSheetCaption = string.Empty;
            // Example: an empty rootId gives HideSheet false and HideGroup true, and returns
            // SelectedSheetID; a sheet id gives the reverse and returns SelectedGroupID.
            dialog.HideSheet = !isInit;
            dialog.HideGroup = isInit;
            dialog.InfoText = isInit ? StringResources.hic(-1775841021) : StringResources.hic(-1775840955);
            dialog.SelectCaption = isInit ? StringResources.hic(-1775840836) : StringResources.hic(-1775840832);

            // Only a confirmed dialog changes the result, which otherwise stays Guid.Empty.
            if (dialog.ShowSelectionDialog())
                selectedId = isInit ? dialog.SelectedSheetID : dialog.SelectedGroupID;
        }
        finally
        {
            dialog.Dispose();
        }

        return selectedId;
    }


    /// <summary>
    /// Copies one stored mapping into its editor: the enabled flag, the column path, the mode, and
    /// the fixed value in the form the editor's FixValueTypeEnum expects.
    /// </summary>
    void loadFieldsDataFixValued(ImportFieldInfo defFromList, ValueEditorControl textControl)
    {
        ValueEditorControl tb = textControl;

        tb.SetFieldEnabled(defFromList.FieldEnabled);

        // The column path is restored even when fixed mode is active, so switching modes in the
        // dialog shows both values.
        tb.rightValuePicker.SetPath(defFromList.ColumnName);

        tb.SetUseFixValue(defFromList.UseFixValue);
        // A Guid value goes only into Tag, and callers then set the visible text with a name
        // lookup. Other ButtonText values are shown as their string form.
        if (tb.GetFixValueType() == ValueEditorControl.FixValueTypeEnum.ButtonText)
        {
            if (defFromList.FixValueType == typeof(Guid))
                tb.leftValuePicker.Tag = defFromList.FixValue;
            else
                tb.leftValuePicker.SetPath(defFromList.FixValue.ToString());
        }
        else if (tb.GetFixValueType() == ValueEditorControl.FixValueTypeEnum.Number)
            tb.numberBox.SetValue((decimal)defFromList.FixValue);
        else if (tb.GetFixValueType() == ValueEditorControl.FixValueTypeEnum.Combo)
            tb.choiceComboBox.SelectedIndex = (int)defFromList.FixValue;
        else
            tb.valueTextBox.Text = defFromList.FixValue.ToString();
    }

    /// <summary>
    /// Validates one editor and writes it into its ImportDefSelectList entry. It returns false with
    /// a message for a missing column, a column number that is not a positive whole number in index
    /// mode, or a fixed Guid field with nothing picked. Otherwise it writes and returns true.
    /// </summary>
    bool setFieldsDataFixValued(ImportFieldInfo defFromList, ValueEditorControl textControl)
    {
        bool uspech = false;

        // Checks apply only to a field that is enabled and visible; a disabled or hidden field is
        // written back without validation.
        if (textControl.GetFieldEnabled())
        {
            if (textControl.Visible)
            {
                if (!textControl.GetUseFixValue())
                {
                    // In column mode the path must contain non-blank text, so a path of only
                    // spaces is refused.
                    if (string.IsNullOrEmpty(textControl.rightValuePicker.GetPath().Trim()))
                    {
                        (BaseObject as ImportDefinitionCard).BaseApplication.ShowMessage(String.Format(StringResources.hic(-1775840865), textControl.enableCheckBox.Text));
                        return uspech;
                    }

                    // With column lookup at index 1 the path must be a positive whole number.
                    // Example: "3" passes, while "0" and "C" are refused; TryParse's default style
                    // also accepts surrounding spaces, so " 3 " passes.
                    if (columnFindComboBox.SelectedIndex == 1)
                    {
                        int idValue;
                        if (!Int32.TryParse(textControl.rightValuePicker.GetPath(), out idValue))
                        {
                            (BaseObject as ImportDefinitionCard).BaseApplication.ShowMessage(String.Format(StringResources.hic(-1775841110), textControl.enableCheckBox.Text));
                            return uspech;
                        }
                        else
                        {
                            if (idValue <= 0)
                            {
                                (BaseObject as ImportDefinitionCard).BaseApplication.ShowMessage(String.Format(StringResources.hic(-1775840363), textControl.enableCheckBox.Text));
                                return uspech;
                            }
                        }
                    }
                }
                else if (defFromList.FixValueType == typeof(Guid) && textControl.GetFixValueType() == ValueEditorControl.FixValueTypeEnum.ButtonText && (Guid)textControl.leftValuePicker.Tag == Guid.Empty)
                {
                    (BaseObject as ImportDefinitionCard).BaseApplication.ShowMessage(String.Format(StringResources.hic(-1775840632), textControl.enableCheckBox.Text));
                    return uspech;
                }
            }
        }

        // A hidden field is stored as disabled even if its checkbox is on. Control.Visible reads
        // false when any parent is hidden, so this also covers fields whose tab page or tab
        // control is hidden, as with source type 3.
        defFromList.FieldEnabled = textControl.GetFieldEnabled() && textControl.Visible;

        // The column path is stored in both modes, so the loader finds it again if the user later
        // switches back to column mode.
        defFromList.ColumnName = textControl.rightValuePicker.GetPath();

        defFromList.UseFixValue = textControl.GetUseFixValue();

        // The stored FixValue's type follows the editor: the Tag Guid or the path string for
        // ButtonText, GetValue() for Number, the int index for Combo, and the text otherwise.
        if (textControl.GetFixValueType() == ValueEditorControl.FixValueTypeEnum.ButtonText)
        {
            if (defFromList.FixValueType == typeof(Guid))
                defFromList.FixValue = textControl.leftValuePicker.Tag;
            else
                defFromList.FixValue = textControl.leftValuePicker.GetPath();
        }
        else if (textControl.GetFixValueType() == ValueEditorControl.FixValueTypeEnum.Number)
            defFromList.FixValue = textControl.numberBox.GetValue();
        else if (textControl.GetFixValueType() == ValueEditorControl.FixValueTypeEnum.Combo)
            defFromList.FixValue = textControl.choiceComboBox.SelectedIndex;
        else
            defFromList.FixValue = textControl.valueTextBox.Text;

        uspech = true;

        return uspech;
    }

    /// <summary>
    /// Builds a query from a format string with the card's EntityName and one of two column
    /// fragments chosen by is1, then asks DatabaseSettings.GetDescription for the text that belongs
    /// to the given id.
    /// </summary>
    string GetTreeItemName(Guid tabLidiTag, bool is1)
    {
        string queryFormat = StringResources.hic(-1775840133);
        string entityName = (BaseObject as ImportDefinitionCard).EntityName;
        string columnPart = is1 ? StringResources.hic(-1775840175) : StringResources.hic(-1775840147);
        return SettingsContainer.DatabaseSettings.GetDescription((BaseObject as ImportDefinitionCard).BaseApplication.SQLServer.AgendaConnection, string.Format(queryFormat, entityName, columnPart), StringResources.hic(-1775815170), tabLidiTag);
    }

    void raiseOnObtainFilePath(object sender, EventArgs ev)
    {
        BrowseSourceFile();
    }

    void BrowseSourceFile()
    {
        // The wait cursor is reset only after the dialog is disposed.
        this.Cursor = Cursors.WaitCursor;
        OpenFileDialog dialog = new OpenFileDialog();
        try
        {
            // The starting folder comes from the current path. Any error while deriving or testing
            // it is swallowed, so the dialog still opens with its default folder.
            try
            {
                string initialDirectory = string.Empty;
                if (!string.IsNullOrEmpty(sourceFileBox.GetPath()))
                    initialDirectory = SettingsContainer.DatabaseSettings.GetDirectoryName(sourceFileBox.GetPath());
                if (Directory.Exists(initialDirectory))
                    dialog.InitialDirectory = initialDirectory;
            }
            catch
            {
            }

            // The filter follows the source type; for a value not listed here, the dialog keeps
            // its default filter.
            switch ((ImportSourceTypeEnum)sourceTypeComboBox.SelectedIndex)
            {
                case ImportSourceTypeEnum.Excel:
                    dialog.Filter = StringResources.hic(-1775840187);
                    break;
                case ImportSourceTypeEnum.CSV:
                    dialog.Filter = StringResources.hic(-1775859569);
                    break;
                case ImportSourceTypeEnum.XML:
                    dialog.Filter = StringResources.hic(-1775858930);
                    break;
            }

            // Only a confirmed choice replaces the path and marks the form as changed.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                sourceFileBox.SetPath(dialog.FileName);
                WasChangeInComponent = true;
            }
        }
        finally
        {
            dialog.Dispose();
        }
        this.Cursor = Cursors.Default;
    }

    void onOpenSourceFileEvent(object sender, EventArgs ev)
    {
        OpenSourceFile();
    }

    void OpenSourceFile()
    {
        // Nothing is started unless the path is set and the file exists.
        if (!CheckSourceFile())
            return;

        this.Cursor = Cursors.WaitCursor;
        ProcessStartInfo startInfo = new ProcessStartInfo();
        startInfo.FileName = sourceFileBox.GetPath();
        // With UseShellExecute the shell opens the file with its associated program instead of
        // running it directly.
        startInfo.UseShellExecute = true;
        try
        {
            Process.Start(startInfo);
        }
        catch (Exception ex)
        {
            // The cursor is restored before the error message, so the message does not sit under a
            // wait cursor.
            this.Cursor = Cursors.Default;
            (BaseObject as ImportDefinitionCard).BaseApplication.ShowErrorMessage(string.Format(StringResources.hic(-1775845640), sourceFileBox.GetPath(), ex.Message));
            return;
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// An empty path gives a plain message, and a missing file gives an error that names the path.
    /// File.Exists also returns false when the path cannot be accessed.
    /// </summary>
    bool CheckSourceFile()
    {
        if (string.IsNullOrEmpty(sourceFileBox.GetPath()))
        {
            (BaseObject as ImportDefinitionCard).BaseApplication.ShowMessage(StringResources.hic(-1775840066));
            return false;
        }

        if (!File.Exists(sourceFileBox.GetPath()))
        {
            (BaseObject as ImportDefinitionCard).BaseApplication.ShowErrorMessage(string.Format(StringResources.hic(-1775839319), sourceFileBox.GetPath()));
            return false;
        }

        return true;
    }

    void onSelectCategoryEvent(object sender, EventArgs ev)
    {
        SelectCategory();
    }

    void SelectCategory()
    {
        this.Cursor = Cursors.WaitCursor;
        // A result of Guid.Empty, from a cancel or an unsupported type, keeps the current
        // category.
        Guid idValue = SelectCategoryId((Guid)categoryField.leftValuePicker.Tag);
        if (idValue != Guid.Empty)
        {
            categoryField.leftValuePicker.Tag = idValue;
            categoryField.leftValuePicker.SetPath(GetCategoryName((Guid)categoryField.leftValuePicker.Tag));
        }
        this.Cursor = Cursors.Default;
    }

    Guid SelectCategoryId(Guid currentId)
    {
        Guid selectedId = default(Guid);

        // Address-book categories come from DocumentListForm and price-list ones from
        // ObjectListModule. Other types return Guid.Empty.
        switch ((BaseObject as ImportDefinitionCard).EntityType)
        {
            case ProgramModuleEnum.Adresar:
                DocumentListForm documentList = new DocumentListForm((BaseObject as ImportDefinitionCard).BaseApplication);
                try
                {
                    if (documentList.SelectDocument())
                        selectedId = documentList.SelectedID;
                }
                finally
                {
                    documentList.Dispose();
                }
                break;

            case ProgramModuleEnum.Cenik:
                ObjectListModule objectList = new ObjectListModule((BaseObject as ImportDefinitionCard).BaseApplication);
                try
                {
                    // The id is taken only when TryEditDefault reports success.
                    if (objectList.TryEditDefault())
                        selectedId = objectList.SelectedID;
                }
                finally
                {
                    objectList.Dispose();
                }
                break;
        }

        return selectedId;
    }

    string GetCategoryName(Guid categoryId)
    {
        // The query format is filled with the card's EntityName, so one resource string serves
        // both modules.
        string cmdText = string.Format(StringResources.hic(-1775795853), (BaseObject as ImportDefinitionCard).EntityName);
        return SettingsContainer.DatabaseSettings.GetDescription((BaseObject as ImportDefinitionCard).BaseApplication.SQLServer.AgendaConnection, cmdText, StringResources.hic(-1775815170), categoryId);
    }

    #region adr
    void onListAdr(object sender, EventArgs ev)
    {
        // Each address column handler follows this pattern: the field's definition text goes to
        // selectSourceColumn, and a non-empty result replaces the right picker's path.
        string sourcePath = selectSourceColumn(addressNameField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            addressNameField.rightValuePicker.SetPath(sourcePath);
    }

    void onAdrLocations(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(addressPositionField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            addressPositionField.rightValuePicker.SetPath(sourcePath);
    }

    void onListOboryCinnosti(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(activityField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            activityField.rightValuePicker.SetPath(sourcePath);
    }

    void onAdrInfoTexts(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(addressInfoField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            addressInfoField.rightValuePicker.SetPath(sourcePath);
    }

    void onListAdressTypes(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(addressTypeField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            addressTypeField.rightValuePicker.SetPath(sourcePath);
    }

    void onListICs(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(companyIdField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            companyIdField.rightValuePicker.SetPath(sourcePath);
    }

    void onListDICs(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(vatIdField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            vatIdField.rightValuePicker.SetPath(sourcePath);
    }

    void onListCreditCoritiaData(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(creditDataField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            creditDataField.rightValuePicker.SetPath(sourcePath);
    }

    void onListTelsEvent(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(phoneField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            phoneField.rightValuePicker.SetPath(sourcePath);
    }

    void onListTelsAgendaEvent(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(mobileField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            mobileField.rightValuePicker.SetPath(sourcePath);
    }

    void onListEMails(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(emailField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            emailField.rightValuePicker.SetPath(sourcePath);
    }

    void onListWWWs(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(webField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            webField.rightValuePicker.SetPath(sourcePath);
    }

    void onListFTPs(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(ftpField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            ftpField.rightValuePicker.SetPath(sourcePath);
    }

    void onListKodAdres(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(addressCodeField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            addressCodeField.rightValuePicker.SetPath(sourcePath);
    }

    /// <summary>
    /// Right picker of the sales field: it browses source columns like the other address fields.
    /// </summary>
    void onListSalesmen1Event(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(salesRuleField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            salesRuleField.rightValuePicker.SetPath(sourcePath);
    }

    /// <summary>
    /// Left picker of the sales field: despite its name, this handler opens the selection dialog.
    /// </summary>
    void onClearSalesmen1Event(object sender, EventArgs ev)
    {
        SelectSalesRule();
    }

    void SelectSalesRule()
    {
        this.Cursor = Cursors.WaitCursor;
        // Single selection only. On confirmation the Guid goes into Tag and its display name is
        // looked up.
        CardSelectionObject myForm = new CardSelectionObject((BaseObject as ImportDefinitionCard).BaseApplication);
        try
        {
            myForm.AllowMultiselect = false;
            if (myForm.SelectItem())
            {
                salesRuleField.leftValuePicker.Tag = myForm.SelectedID;
                salesRuleField.leftValuePicker.SetPath(GetSalesRuleName((Guid)salesRuleField.leftValuePicker.Tag));
            }
        }
        finally
        {
            myForm.Dispose();
        }
        this.Cursor = Cursors.Default;
    }

    string GetSalesRuleName(Guid tagValue)
    {
        // Resolves a sales record Guid to display text through DatabaseSettings.GetDescription
        // with two fixed resource strings.
        return SettingsContainer.DatabaseSettings.GetDescription((BaseObject as ImportDefinitionCard).BaseApplication.SQLServer.AgendaConnection, StringResources.hic(-1775816736), StringResources.hic(-1775816740), tagValue);
    }

    /// <summary>Vrací text podle Guidu, konkrétně název objektu. </summary>
    string GetLinkedRecordName(Guid obdobi_ID)
    {
        // Same lookup pattern as GetSalesRuleName, with its own query string and the same
        // description argument.
        return SettingsContainer.DatabaseSettings.GetDescription((BaseObject as ImportDefinitionCard).BaseApplication.SQLServer.AgendaConnection, StringResources.hic(-1775881239), StringResources.hic(-1775816740), obdobi_ID);
    }

    void onListTaxSystemTypes(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(taxSystemField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            taxSystemField.rightValuePicker.SetPath(sourcePath);
    }

    void onListIBANsEvent(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(ibanField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            ibanField.rightValuePicker.SetPath(sourcePath);
    }

    void onListUCETEvent(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(accountField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            accountField.rightValuePicker.SetPath(sourcePath);
    }

    void onListSSymbolsEvent(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(symbolField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            symbolField.rightValuePicker.SetPath(sourcePath);
    }

    void onListBankConnectEvent(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(bankField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            bankField.rightValuePicker.SetPath(sourcePath);
    }

    void onListBankCEvent(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(infoField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            infoField.rightValuePicker.SetPath(sourcePath);
    }

    void onListMimoradnaNabidkaTextEvent(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(specialOfferField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            specialOfferField.rightValuePicker.SetPath(sourcePath);
    }

    /// <summary>
    /// Column handler for the address ID mapping, the field ValidateAddressFields checks against
    /// the chosen key.
    /// </summary>
    void onPartnerca_IDEvent(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(addressIdField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            addressIdField.rightValuePicker.SetPath(sourcePath);
    }
    #endregion

    /// <summary>
    /// Re-applies the visibility rules whenever one of the driving combos changes. This is skipped
    /// while IsLoading is set.
    /// </summary>
    void onCheckButtonsStateEvent(object sender, EventArgs ev)
    {
        if (!IsLoading)
            UpdateControlStates();
    }

    void ShowFieldHelp()
    {
        // The address book has its own help topic, and every other type shares one.
        Help.ShowHelp(this, (BaseObject as ImportDefinitionCard).BaseApplication.ProgramHelpFile, (BaseObject as ImportDefinitionCard).EntityType == ProgramModuleEnum.Adresar ? StringResources.hic(-1775838852) : StringResources.hic(-1775839590));
    }

    #region cen
    void onListCenik(object sender, EventArgs ev)
    {
        // Each price-list column handler follows the same pattern as the address handlers,
        // targeting its own editor.
        string sourcePath = selectSourceColumn(descriptionField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            descriptionField.rightValuePicker.SetPath(sourcePath);
    }

    void onListCenik2(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(description2Field.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            description2Field.rightValuePicker.SetPath(sourcePath);
    }

    void onListCenik3(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(description3Field.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            description3Field.rightValuePicker.SetPath(sourcePath);
    }

    void onListCenik4(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(description4Field.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            description4Field.rightValuePicker.SetPath(sourcePath);
    }

    void onListKatalog(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(catalogField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            catalogField.rightValuePicker.SetPath(sourcePath);
    }

    void onListKatalog2(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(catalog2Field.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            catalog2Field.rightValuePicker.SetPath(sourcePath);
    }

    void onListKatalog3(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(catalog3Field.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            catalog3Field.rightValuePicker.SetPath(sourcePath);
    }

    void onListKatalog4(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(catalog4Field.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            catalog4Field.rightValuePicker.SetPath(sourcePath);
    }

    void onListCarovyKod(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(barcodeField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            barcodeField.rightValuePicker.SetPath(sourcePath);
    }

    void onListPLU(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(pluField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            pluField.rightValuePicker.SetPath(sourcePath);
    }

    void onListZkratka(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(abbreviationField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            abbreviationField.rightValuePicker.SetPath(sourcePath);
    }

    void onListISONazev(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(isoNameField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            isoNameField.rightValuePicker.SetPath(sourcePath);
    }

    void onListISOKatNazev(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(isoCategoryField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            isoCategoryField.rightValuePicker.SetPath(sourcePath);
    }

    void onListRecyklPoplatek(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(recyclingFeeField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            recyclingFeeField.rightValuePicker.SetPath(sourcePath);
    }

    void onListKategorieObjektu(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(objectCategoryField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            objectCategoryField.rightValuePicker.SetPath(sourcePath);
    }

    void onListPOZ(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(positionField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            positionField.rightValuePicker.SetPath(sourcePath);
    }

    void onListID(object sender, EventArgs ev)
    {
        // Column handler for the price-list ID mapping, the field ValidatePriceListFields checks
        // against the chosen key.
        string sourcePath = selectSourceColumn(priceIdField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            priceIdField.rightValuePicker.SetPath(sourcePath);
    }

    void onListKusu_SadaEvent(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(setQuantityField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            setQuantityField.rightValuePicker.SetPath(sourcePath);
    }

    void onListDicField_8Event(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(vatRateField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            vatRateField.rightValuePicker.SetPath(sourcePath);
    }

    void onListDicField_KzKgEvent(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(unitField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            unitField.rightValuePicker.SetPath(sourcePath);
    }

    void onListDicField_PrintPopisEvent(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(printDescriptionField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            printDescriptionField.rightValuePicker.SetPath(sourcePath);
    }

    void onListDicField_MenaCen(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(currencyField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            currencyField.rightValuePicker.SetPath(sourcePath);
    }

    void onListHmotnostEvent(object sender, EventArgs ev)
    {
        // Column handler for priceField, whose fixed value is a number.
        string sourcePath = selectSourceColumn(priceField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            priceField.rightValuePicker.SetPath(sourcePath);
    }

    void onDocument_IDEvent(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(linkedRecordField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            linkedRecordField.rightValuePicker.SetPath(sourcePath);
    }

    void onSelectLinkedRecordEvent(object sender, EventArgs ev)
    {
        SelectLinkedRecord();
    }

    /// <summary>
    /// Single selection in AgendaRecordListModule. On confirmation the Guid goes into Tag and
    /// GetLinkedRecordName supplies the display text.
    /// </summary>
    void SelectLinkedRecord()
    {
        this.Cursor = Cursors.WaitCursor;
        AgendaRecordListModule myForm = new AgendaRecordListModule((BaseObject as ImportDefinitionCard).BaseApplication);
        try
        {
            myForm.AllowMultiselect = false;
            if (myForm.RunStandalone())
            {
                linkedRecordField.leftValuePicker.Tag = myForm.SelectedID;
                linkedRecordField.leftValuePicker.SetPath(GetLinkedRecordName((Guid)linkedRecordField.leftValuePicker.Tag));
            }
        }
        finally
        {
            myForm.Dispose();
        }
        this.Cursor = Cursors.Default;
    }

    void onClearISOKatEvent(object sender, EventArgs ev)
    {
        SelectIsoCategories();
    }

    /// <summary>
    /// Starts from the ids already shown in the left picker. With IdsAsBracketsString set, the
    /// selector returns them as one string, which replaces the picker's path.
    /// </summary>
    void SelectIsoCategories()
    {
        this.Cursor = Cursors.WaitCursor;
        ObjectSelector2 selector = new ObjectSelector2((BaseObject as ImportDefinitionCard).BaseApplication, StringResources.hic(-1775881189), DBObjectLocationEnum.Agenda, StringResources.hic(-1775816740), isoCategoryField.leftValuePicker.GetPath());
        try
        {
            selector.IdsAsBracketsString = true;
            selector.WindowCaption = StringResources.hic(-1775880969);
            selector.InfoText = StringResources.hic(-1775838895);
            selector.NonExistentIDWarningMessage = StringResources.hic(-1775880241);
            // A cancelled selector leaves the previous ids in place.
            if (selector.ShowObjectSelector())
                isoCategoryField.leftValuePicker.SetPath(selector.SelectedIDs);
        }
        finally
        {
            selector.Dispose();
        }
        this.Cursor = Cursors.Default;
    }

    void onListFixValueMeneDefaultEvent(object sender, EventArgs ev)
    {
        // Pricing column handlers address the editor inside a PricingControl directly, one handler
        // for each of the eighteen editors.
        string sourcePath = selectSourceColumn(domesticPricing.firstValueField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            domesticPricing.firstValueField.rightValuePicker.SetPath(sourcePath);
    }

    void onListFixValueSazbaDPH(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(domesticPricing.secondValueField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            domesticPricing.secondValueField.rightValuePicker.SetPath(sourcePath);
    }

    void onCenikObdobi_MkrCiselna_ID(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(domesticPricing.priceTypeField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            domesticPricing.priceTypeField.rightValuePicker.SetPath(sourcePath);
    }

    void onListFirma_MkrCiselna_ID(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(domesticPricing.firstFieldValue.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            domesticPricing.firstFieldValue.rightValuePicker.SetPath(sourcePath);
    }

    void onListSklad_MkrCiselna_ID(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(domesticPricing.secondFieldValue.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            domesticPricing.secondFieldValue.rightValuePicker.SetPath(sourcePath);
    }

    void onListSkladPoOdberu_MkrCiselna_ID(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(domesticPricing.thirdFieldValue.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            domesticPricing.thirdFieldValue.rightValuePicker.SetPath(sourcePath);
    }

    /// <summary>
    /// Foreign price set handlers, same pattern as the domestic ones.
    /// </summary>
    void onListForeignFixValueMeneDefaultEvent(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(foreignPricing.firstValueField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            foreignPricing.firstValueField.rightValuePicker.SetPath(sourcePath);
    }

    void onListForeignFixValueSazbaDPH(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(foreignPricing.secondValueField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            foreignPricing.secondValueField.rightValuePicker.SetPath(sourcePath);
    }

    void onForeignCenikObdobi_MkrCiselna_ID(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(foreignPricing.priceTypeField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            foreignPricing.priceTypeField.rightValuePicker.SetPath(sourcePath);
    }

    void onListForeignFirma_MkrCiselna_ID(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(foreignPricing.firstFieldValue.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            foreignPricing.firstFieldValue.rightValuePicker.SetPath(sourcePath);
    }

    void onListForeignSklad_MkrCiselna_ID(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(foreignPricing.secondFieldValue.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            foreignPricing.secondFieldValue.rightValuePicker.SetPath(sourcePath);
    }

    void onListForeignSkladPoOdberu_MkrCiselna_ID(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(foreignPricing.thirdFieldValue.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            foreignPricing.thirdFieldValue.rightValuePicker.SetPath(sourcePath);
    }

    /// <summary>
    /// Output price set handlers, same pattern again.
    /// </summary>
    void onListOutputFixValueMeneDefaultEvent(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(outputPricing.firstValueField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            outputPricing.firstValueField.rightValuePicker.SetPath(sourcePath);
    }

    void onListOutputFixValueSazbaDPH(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(outputPricing.secondValueField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            outputPricing.secondValueField.rightValuePicker.SetPath(sourcePath);
    }

    void onOutputCenikObdobi_MkrCiselna_ID(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(outputPricing.priceTypeField.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            outputPricing.priceTypeField.rightValuePicker.SetPath(sourcePath);
    }

    void onListOutputFirma_MkrCiselna_ID(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(outputPricing.firstFieldValue.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            outputPricing.firstFieldValue.rightValuePicker.SetPath(sourcePath);
    }

    void onListOutputSklad_MkrCiselna_ID(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(outputPricing.secondFieldValue.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            outputPricing.secondFieldValue.rightValuePicker.SetPath(sourcePath);
    }

    void onListOutputSkladPoOdberu_MkrCiselna_ID(object sender, EventArgs ev)
    {
        string sourcePath = selectSourceColumn(outputPricing.thirdFieldValue.GetDefinitionText());
        if (!string.IsNullOrEmpty(sourcePath))
            outputPricing.thirdFieldValue.rightValuePicker.SetPath(sourcePath);
    }
    #endregion

    #region dok
    /// <summary>
    /// Attached to both use-sub-definition checkboxes, and it behaves like
    /// onCheckButtonsStateEvent.
    /// </summary>
    void onCheckButtonsState(object sender, EventArgs ev)
    {
        if (!IsLoading)
            UpdateControlStates();
    }

    void onSelectSubDef1Event(object sender, EventArgs ev)
    {
        SelectSubDef1();
    }

    /// <summary>
    /// Opens AgendaBrowser for single selection and reloads the picker with the chosen id; a
    /// cancelled browser leaves the picker unchanged.
    /// </summary>
    void SelectSubDef1()
    {
        this.Cursor = Cursors.WaitCursor;
        AgendaBrowser browser = new AgendaBrowser((BaseObject as ImportDefinitionCard).BaseApplication, StringResources.hic(-1775819765), true);
        try
        {
            browser.AllowMultiselect = false;
            if (browser.OpenDialog())
                subDef1Picker.LoadFromDatabase((BaseObject as ImportDefinitionCard).BaseApplication.SQLServer.AgendaConnection, StringResources.hic(-1775858078), StringResources.hic(-1775815170), browser.SelectedID);
        }
        finally
        {
            browser.Dispose();
        }
        this.Cursor = Cursors.Default;
    }

    void onEditSubDef1Event(object sender, EventArgs ev)
    {
        EditSubDef1();
    }

    /// <summary>
    /// Attached to the picker's clear request in InitializeComponent. It edits the selected
    /// sub-definition in a separate ImportDefinitionCard and reloads the picker with card.Id after
    /// a confirmed edit.
    /// </summary>
    void EditSubDef1()
    {
        this.Cursor = Cursors.WaitCursor;
        ImportDefinitionCard card = new ImportDefinitionCard((BaseObject as ImportDefinitionCard).BaseApplication, StringResources.hic(-1775819765), true);
        try
        {
            if (card.Edit(subDef1Picker.SelectedId()))
                subDef1Picker.LoadFromDatabase((BaseObject as ImportDefinitionCard).BaseApplication.SQLServer.AgendaConnection, StringResources.hic(-1775858078), StringResources.hic(-1775815170), card.Id);
        }
        finally
        {
            card.Dispose();
        }
        this.Cursor = Cursors.Default;
    }

    void onSelectSubDef2Event(object sender, EventArgs ev)
    {
        SelectSubDef2();
    }

    /// <summary>
    /// Same as SelectSubDef1, but with its own resource string for the browser and aimed at
    /// subDef2Picker.
    /// </summary>
    void SelectSubDef2()
    {
        this.Cursor = Cursors.WaitCursor;
        AgendaBrowser browser = new AgendaBrowser((BaseObject as ImportDefinitionCard).BaseApplication, StringResources.hic(-1775805302), true);
        try
        {
            browser.AllowMultiselect = false;
            if (browser.OpenDialog())
                subDef2Picker.LoadFromDatabase((BaseObject as ImportDefinitionCard).BaseApplication.SQLServer.AgendaConnection, StringResources.hic(-1775858078), StringResources.hic(-1775815170), browser.SelectedID);
        }
        finally
        {
            browser.Dispose();
        }
        this.Cursor = Cursors.Default;
    }

    void onEditSubDef2Event(object sender, EventArgs ev)
    {
        EditSubDef2();
    }

    /// <summary>
    /// Same as EditSubDef1, but with its own resource string for the card and aimed at
    /// subDef2Picker.
    /// </summary>
    void EditSubDef2()
    {
        this.Cursor = Cursors.WaitCursor;
        ImportDefinitionCard card = new ImportDefinitionCard((BaseObject as ImportDefinitionCard).BaseApplication, StringResources.hic(-1775805302), true);
        try
        {
            if (card.Edit(subDef2Picker.SelectedId()))
                subDef2Picker.LoadFromDatabase((BaseObject as ImportDefinitionCard).BaseApplication.SQLServer.AgendaConnection, StringResources.hic(-1775858078), StringResources.hic(-1775815170), card.Id);
        }
        finally
        {
            card.Dispose();
        }
        this.Cursor = Cursors.Default;
    }
    #endregion
    #endregion

    /// <summary>
    /// base.ShowHelp runs first. Help.ShowHelp then opens the program help file, with an empty
    /// topic for the address book and price list and a fixed topic for documents.
    /// </summary>
    protected override void ShowHelp()
    {
        base.ShowHelp();
        string topic = string.Empty;
        switch ((BaseObject as ImportDefinitionCard).EntityType)
        {
            case ProgramModuleEnum.Adresar:
                break;
            case ProgramModuleEnum.Cenik:
                break;
            default:
                topic = StringResources.hic(-1775838786);
                break;
        }
        Help.ShowHelp(this, (BaseObject as ImportDefinitionCard).BaseApplication.ProgramHelpFile, topic);
    }

    /// <summary>
    /// Hyperlink clicks on hyperlinkLabel lead to the field help in ShowFieldHelp.
    /// </summary>
    void raiseHelp(object sender, DevExpress.Utils.HyperlinkClickEventArgs ev)
    {
        ShowFieldHelp();
    }

    #region dispose
    /// <summary>
    /// Every handler attached in the designer, in LoadFromObject or in the Init* methods is detached
    /// here. A handler added elsewhere needs a matching removal in this list.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Handlers are detached only on explicit disposal, and each field is null-checked first.
        if (disposing)
        {
            #region unregister evnts
            if (openFileButton != null)
                openFileButton.Click -= onOpenSourceFileEvent;
            if (sourceFileBox != null)
                sourceFileBox.RemoveBrowseRequested(raiseOnObtainFilePath);
            if (columnFindComboBox != null)
                columnFindComboBox.SelectedIndexChanged -= onCheckButtonsStateEvent;
            if (sourceTypeComboBox != null)
                sourceTypeComboBox.SelectedIndexChanged -= onCheckButtonsStateEvent;
            if (primaryKeyComboBox != null)
                primaryKeyComboBox.SelectedIndexChanged -= onCheckButtonsStateEvent;
            if (dataModeComboBox != null)
                dataModeComboBox.SelectedIndexChanged -= onCheckButtonsStateEvent;

            if (useSubDef1CheckBox != null)
                useSubDef1CheckBox.CheckedChanged -= onCheckButtonsState;
            if (useSubDef2CheckBox != null)
                useSubDef2CheckBox.CheckedChanged -= onCheckButtonsState;
            if (subDef1Picker != null)
                subDef1Picker.RemoveSelectionRequested(onSelectSubDef1Event);

            if (subDef1Picker != null)
                subDef1Picker.RemoveClearRequested(onEditSubDef1Event);

            if (subDef2Picker != null)
                subDef2Picker.RemoveSelectionRequested(onSelectSubDef2Event);

            if (subDef2Picker != null)
                subDef2Picker.RemoveClearRequested(onEditSubDef2Event);

            if (hyperlinkLabel != null)
                hyperlinkLabel.HyperlinkClick -= raiseHelp;
            // Detaches the toolbar button handler that LoadFromObject attaches.
            if (showDefinitionButton != null)
                showDefinitionButton.Click -= onUkazatExportniDefiniciEvent;
            // The sheet, group and category handlers are attached in LoadFromObject for every
            // module, so they are removed unconditionally here.
            if (sheetField != null)
                sheetField.leftValuePicker.RemoveBrowseRequested(onSelectSheetEvent);
            if (sheetField != null)
                sheetField.rightValuePicker.RemoveBrowseRequested(onListSheetColumnEvent);
            if (groupField != null)
                groupField.leftValuePicker.RemoveBrowseRequested(onSelectGroupEvent);
            if (groupField != null)
                groupField.rightValuePicker.RemoveBrowseRequested(onListGroupColumnEvent);
            if (categoryField != null)
                categoryField.leftValuePicker.RemoveBrowseRequested(onSelectCategoryEvent);
            if (categoryField != null)
                categoryField.rightValuePicker.RemoveBrowseRequested(onListCategoryColumnEvent);

            // Address and price-list handlers are attached only by the Init* method that ran.
            // Removing a handler that was never added has no effect.
            if (addressNameField != null)
                addressNameField.rightValuePicker.RemoveBrowseRequested(onListAdr);
            if (addressPositionField != null)
                addressPositionField.rightValuePicker.RemoveBrowseRequested(onAdrLocations);
            if (activityField != null)
                activityField.rightValuePicker.RemoveBrowseRequested(onListOboryCinnosti);
            if (addressInfoField != null)
                addressInfoField.rightValuePicker.RemoveBrowseRequested(onAdrInfoTexts);
            if (addressTypeField != null)
                addressTypeField.rightValuePicker.RemoveBrowseRequested(onListAdressTypes);
            if (taxSystemField != null)
                taxSystemField.rightValuePicker.RemoveBrowseRequested(onListTaxSystemTypes);
            if (companyIdField != null)
                companyIdField.rightValuePicker.RemoveBrowseRequested(onListICs);
            if (vatIdField != null)
                vatIdField.rightValuePicker.RemoveBrowseRequested(onListDICs);
            if (creditDataField != null)
                creditDataField.rightValuePicker.RemoveBrowseRequested(onListCreditCoritiaData);
            if (phoneField != null)
                phoneField.rightValuePicker.RemoveBrowseRequested(onListTelsEvent);
            if (mobileField != null)
                mobileField.rightValuePicker.RemoveBrowseRequested(onListTelsAgendaEvent);
            if (emailField != null)
                emailField.rightValuePicker.RemoveBrowseRequested(onListEMails);
            if (webField != null)
                webField.rightValuePicker.RemoveBrowseRequested(onListWWWs);
            if (ftpField != null)
                ftpField.rightValuePicker.RemoveBrowseRequested(onListFTPs);
            if (addressCodeField != null)
                addressCodeField.rightValuePicker.RemoveBrowseRequested(onListKodAdres);
            if (salesRuleField != null)
                salesRuleField.rightValuePicker.RemoveBrowseRequested(onListSalesmen1Event);
            if (salesRuleField != null)
                salesRuleField.leftValuePicker.RemoveBrowseRequested(onClearSalesmen1Event);
            if (ibanField != null)
                ibanField.rightValuePicker.RemoveBrowseRequested(onListIBANsEvent);
            if (accountField != null)
                accountField.rightValuePicker.RemoveBrowseRequested(onListUCETEvent);
            if (symbolField != null)
                symbolField.rightValuePicker.RemoveBrowseRequested(onListSSymbolsEvent);
            if (bankField != null)
                bankField.rightValuePicker.RemoveBrowseRequested(onListBankConnectEvent);
            if (infoField != null)
                infoField.rightValuePicker.RemoveBrowseRequested(onListBankCEvent);
            if (specialOfferField != null)
                specialOfferField.rightValuePicker.RemoveBrowseRequested(onListMimoradnaNabidkaTextEvent);
            if (addressIdField != null)
                addressIdField.rightValuePicker.RemoveBrowseRequested(onPartnerca_IDEvent);

            if (descriptionField != null)
                descriptionField.rightValuePicker.RemoveBrowseRequested(onListCenik);
            if (description2Field != null)
                description2Field.rightValuePicker.RemoveBrowseRequested(onListCenik2);
            if (description3Field != null)
                description3Field.rightValuePicker.RemoveBrowseRequested(onListCenik3);
            if (description4Field != null)
                description4Field.rightValuePicker.RemoveBrowseRequested(onListCenik4);
            if (catalogField != null)
                catalogField.rightValuePicker.RemoveBrowseRequested(onListKatalog);
            if (catalog2Field != null)
                catalog2Field.rightValuePicker.RemoveBrowseRequested(onListKatalog2);
            if (catalog3Field != null)
                catalog3Field.rightValuePicker.RemoveBrowseRequested(onListKatalog3);
            if (catalog4Field != null)
                catalog4Field.rightValuePicker.RemoveBrowseRequested(onListKatalog4);
            if (barcodeField != null)
                barcodeField.rightValuePicker.RemoveBrowseRequested(onListCarovyKod);
            if (pluField != null)
                pluField.rightValuePicker.RemoveBrowseRequested(onListPLU);
            if (abbreviationField != null)
                abbreviationField.rightValuePicker.RemoveBrowseRequested(onListZkratka);
            if (isoNameField != null)
                isoNameField.rightValuePicker.RemoveBrowseRequested(onListISONazev);
            if (isoCategoryField != null)
                isoCategoryField.rightValuePicker.RemoveBrowseRequested(onListISOKatNazev);
            if (isoCategoryField != null)
                isoCategoryField.leftValuePicker.RemoveBrowseRequested(onClearISOKatEvent);
            if (recyclingFeeField != null)
                recyclingFeeField.rightValuePicker.RemoveBrowseRequested(onListRecyklPoplatek);
            if (objectCategoryField != null)
                objectCategoryField.rightValuePicker.RemoveBrowseRequested(onListKategorieObjektu);
            if (positionField != null)
                positionField.rightValuePicker.RemoveBrowseRequested(onListPOZ);
            if (priceIdField != null)
                priceIdField.rightValuePicker.RemoveBrowseRequested(onListID);
            if (setQuantityField != null)
                setQuantityField.rightValuePicker.RemoveBrowseRequested(onListKusu_SadaEvent);
            if (vatRateField != null)
                vatRateField.rightValuePicker.RemoveBrowseRequested(onListDicField_8Event);
            if (unitField != null)
                unitField.rightValuePicker.RemoveBrowseRequested(onListDicField_KzKgEvent);
            if (printDescriptionField != null)
                printDescriptionField.rightValuePicker.RemoveBrowseRequested(onListDicField_PrintPopisEvent);
            if (currencyField != null)
                currencyField.rightValuePicker.RemoveBrowseRequested(onListDicField_MenaCen);
            if (priceField != null)
                priceField.rightValuePicker.RemoveBrowseRequested(onListHmotnostEvent);
            if (linkedRecordField != null)
                linkedRecordField.rightValuePicker.RemoveBrowseRequested(onDocument_IDEvent);
            if (linkedRecordField != null)
                linkedRecordField.leftValuePicker.RemoveBrowseRequested(onSelectLinkedRecordEvent);
            // The null check covers the PricingControl; its inner editors are reached directly.
            if (domesticPricing != null)
                domesticPricing.firstValueField.rightValuePicker.RemoveBrowseRequested(onListFixValueMeneDefaultEvent);
            if (domesticPricing != null)
                domesticPricing.secondValueField.rightValuePicker.RemoveBrowseRequested(onListFixValueSazbaDPH);
            if (domesticPricing != null)
                domesticPricing.priceTypeField.rightValuePicker.RemoveBrowseRequested(onCenikObdobi_MkrCiselna_ID);
            if (domesticPricing != null)
                domesticPricing.firstFieldValue.rightValuePicker.RemoveBrowseRequested(onListFirma_MkrCiselna_ID);
            if (domesticPricing != null)
                domesticPricing.secondFieldValue.rightValuePicker.RemoveBrowseRequested(onListSklad_MkrCiselna_ID);
            if (domesticPricing != null)
                domesticPricing.thirdFieldValue.rightValuePicker.RemoveBrowseRequested(onListSkladPoOdberu_MkrCiselna_ID);
            if (foreignPricing != null)
                foreignPricing.firstValueField.rightValuePicker.RemoveBrowseRequested(onListForeignFixValueMeneDefaultEvent);
            if (foreignPricing != null)
                foreignPricing.secondValueField.rightValuePicker.RemoveBrowseRequested(onListForeignFixValueSazbaDPH);
            if (foreignPricing != null)
                foreignPricing.priceTypeField.rightValuePicker.RemoveBrowseRequested(onForeignCenikObdobi_MkrCiselna_ID);
            if (foreignPricing != null)
                foreignPricing.firstFieldValue.rightValuePicker.RemoveBrowseRequested(onListForeignFirma_MkrCiselna_ID);
            if (foreignPricing != null)
                foreignPricing.secondFieldValue.rightValuePicker.RemoveBrowseRequested(onListForeignSklad_MkrCiselna_ID);
            if (foreignPricing != null)
                foreignPricing.thirdFieldValue.rightValuePicker.RemoveBrowseRequested(onListForeignSkladPoOdberu_MkrCiselna_ID);
            if (outputPricing != null)
                outputPricing.firstValueField.rightValuePicker.RemoveBrowseRequested(onListOutputFixValueMeneDefaultEvent);
            if (outputPricing != null)
                outputPricing.secondValueField.rightValuePicker.RemoveBrowseRequested(onListOutputFixValueSazbaDPH);
            if (outputPricing != null)
                outputPricing.priceTypeField.rightValuePicker.RemoveBrowseRequested(onOutputCenikObdobi_MkrCiselna_ID);
            if (outputPricing != null)
                outputPricing.firstFieldValue.rightValuePicker.RemoveBrowseRequested(onListOutputFirma_MkrCiselna_ID);
            if (outputPricing != null)
                outputPricing.secondFieldValue.rightValuePicker.RemoveBrowseRequested(onListOutputSklad_MkrCiselna_ID);
            if (outputPricing != null)
                outputPricing.thirdFieldValue.rightValuePicker.RemoveBrowseRequested(onListOutputSkladPoOdberu_MkrCiselna_ID);
            #endregion
        }

        // components owns the ToolTip, so disposing it also frees the tooltip.
        if (disposing && components != null)
            components.Dispose();

        // The base class runs its own disposal last, after the handlers above are gone.
        base.Dispose(disposing);
    }
    #endregion

    #region designer
    /// <summary>
    /// Builds the whole control tree. It sets each ValueEditorControl's caption, FixValueType,
    /// enabled and fixed-mode defaults, which the load and save helpers branch on, and attaches the
    /// handlers that Dispose detaches. The inner tab controls get a one-pixel item height with
    /// selection disabled, so pages change only through SetSelectedTab in code.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ImportSettingsForm));
        mainTabControl = new GuardedTabControl();
        mainTabPage = new TabPage();
        mainPanel = new Panel();
        hyperlinkLabel = new DevExpress.XtraEditors.LabelControl();
        sourceTabControl = new GuardedTabControl();
        targetTabPage = new TabPage();
        targetPanel = new Panel();
        categoryField = new ValueEditorControl();
        categoryHintLabel = new Label();
        targetTitleField = new IconTextField();
        groupField = new ValueEditorControl();
        sheetField = new ValueEditorControl();
        sourceHintLabel = new Label();
        documentTabPage = new TabPage();
        subDef2Picker = new EntityPicker();
        subDef1Picker = new EntityPicker();
        ignoreKey2CheckBox = new CheckBox();
        useSubDef2CheckBox = new CheckBox();
        ignoreKey1CheckBox = new CheckBox();
        useSubDef1CheckBox = new CheckBox();
        primaryKeyHintLabel = new Label();
        openFileButton = new Button();
        sourceFileBox = new FilePathBox();
        decimalSeparatorComboBox = new ComboBox();
        decimalSeparatorLabel = new Label();
        columnFindComboBox = new ComboBox();
        columnFindLabel = new Label();
        headerRowCheckBox = new CheckBox();
        fieldsTabControl = new GuardedTabControl();
        addressTabPage = new TabPage();
        addressScrollPanel = new DevExpress.XtraEditors.XtraScrollableControl();
        addressIdField = new ValueEditorControl();
        specialOfferField = new ValueEditorControl();
        salesRuleField = new ValueEditorControl();
        addressCodeField = new ValueEditorControl();
        ftpField = new ValueEditorControl();
        webField = new ValueEditorControl();
        emailField = new ValueEditorControl();
        mobileField = new ValueEditorControl();
        phoneField = new ValueEditorControl();
        creditDataField = new ValueEditorControl();
        vatIdField = new ValueEditorControl();
        companyIdField = new ValueEditorControl();
        infoField = new ValueEditorControl();
        bankField = new ValueEditorControl();
        symbolField = new ValueEditorControl();
        accountField = new ValueEditorControl();
        ibanField = new ValueEditorControl();
        taxSystemField = new ValueEditorControl();
        addressTypeField = new ValueEditorControl();
        addressInfoField = new ValueEditorControl();
        activityField = new ValueEditorControl();
        addressNameField = new ValueEditorControl();
        addressPositionField = new ValueEditorControl();
        priceListTabPage = new TabPage();
        priceListScrollPanel = new DevExpress.XtraEditors.XtraScrollableControl();
        setQuantityField = new ValueEditorControl();
        domesticPricing = new PricingControl();
        outputPricing = new PricingControl();
        outputPricesLabel = new Label();
        foreignPricing = new PricingControl();
        foreignPricesLabel = new Label();
        domesticPricesLabel = new Label();
        linkedRecordField = new ValueEditorControl();
        priceField = new ValueEditorControl();
        currencyField = new ValueEditorControl();
        printDescriptionField = new ValueEditorControl();
        unitField = new ValueEditorControl();
        vatRateField = new ValueEditorControl();
        priceIdField = new ValueEditorControl();
        positionField = new ValueEditorControl();
        objectCategoryField = new ValueEditorControl();
        recyclingFeeField = new ValueEditorControl();
        isoCategoryField = new ValueEditorControl();
        isoNameField = new ValueEditorControl();
        abbreviationField = new ValueEditorControl();
        pluField = new ValueEditorControl();
        barcodeField = new ValueEditorControl();
        catalog4Field = new ValueEditorControl();
        catalog3Field = new ValueEditorControl();
        catalog2Field = new ValueEditorControl();
        catalogField = new ValueEditorControl();
        description4Field = new ValueEditorControl();
        description3Field = new ValueEditorControl();
        description2Field = new ValueEditorControl();
        descriptionField = new ValueEditorControl();
        fieldsHeaderPanel = new Panel();
        fieldsHeaderLayout = new TableLayoutPanel();
        fieldsTitleField = new IconTextField();
        fieldsInfoLabel = new Label();
        noteLabel = new Label();
        noteTextBox = new TextBox();
        codeLabel = new Label();
        codeTextBox = new TextBox();
        nameLabel = new Label();
        nameTextBox = new TextBox();
        sourceTypeComboBox = new ComboBox();
        sourceTypeLabel = new Label();
        primaryKeyComboBox = new ComboBox();
        primaryKeyLabel = new Label();
        sourceFileLabel = new Label();
        dataModeComboBox = new ComboBox();
        dataModeLabel = new Label();
        headerTextField = new IconTextField();
        headerPanel = new Panel();
        headerLayout = new TableLayoutPanel();
        headerTitleField = new IconTextField();
        descriptionLabel = new Label();
        headerPictureBox = new PictureBox();
        toolTip = new ToolTip(components);
        noteHintLabel = new Label();
        mainTabControl.SuspendLayout();
        mainTabPage.SuspendLayout();
        mainPanel.SuspendLayout();
        sourceTabControl.SuspendLayout();
        targetTabPage.SuspendLayout();
        targetPanel.SuspendLayout();
        documentTabPage.SuspendLayout();
        fieldsTabControl.SuspendLayout();
        addressTabPage.SuspendLayout();
        addressScrollPanel.SuspendLayout();
        priceListTabPage.SuspendLayout();
        priceListScrollPanel.SuspendLayout();
        fieldsHeaderPanel.SuspendLayout();
        fieldsHeaderLayout.SuspendLayout();
        headerPanel.SuspendLayout();
        headerLayout.SuspendLayout();
        ((ISupportInitialize)headerPictureBox).BeginInit();
        this.SuspendLayout();
        // mainTabControl
        mainTabControl.Controls.Add(mainTabPage);
        mainTabControl.Dock = DockStyle.Fill;
        mainTabControl.ItemSize = new Size(74, 1);
        mainTabControl.Location = new Point(0, 25);
        mainTabControl.Name = StringResources.hic(-1775813084);
        mainTabControl.SetSelectedIndex(0);
        mainTabControl.SetSelectionEnabled(false);
        mainTabControl.Size = new Size(1136, 726);
        mainTabControl.TabIndex = 10;
        // mainTabPage
        mainTabPage.BackColor = SystemColors.Control;
        mainTabPage.Controls.Add(mainPanel);
        mainTabPage.Controls.Add(headerPanel);
        mainTabPage.Location = new Point(4, 5);
        mainTabPage.Name = StringResources.hic(-1775801459);
        mainTabPage.Padding = new Padding(3);
        mainTabPage.Size = new Size(1128, 717);
        mainTabPage.TabIndex = 0;
        mainTabPage.Text = StringResources.hic(-1775801459);
        // mainPanel
        mainPanel.Controls.Add(hyperlinkLabel);
        mainPanel.Controls.Add(sourceTabControl);
        mainPanel.Controls.Add(primaryKeyHintLabel);
        mainPanel.Controls.Add(openFileButton);
        mainPanel.Controls.Add(sourceFileBox);
        mainPanel.Controls.Add(decimalSeparatorComboBox);
        mainPanel.Controls.Add(decimalSeparatorLabel);
        mainPanel.Controls.Add(columnFindComboBox);
        mainPanel.Controls.Add(columnFindLabel);
        mainPanel.Controls.Add(headerRowCheckBox);
        mainPanel.Controls.Add(fieldsTabControl);
        mainPanel.Controls.Add(fieldsHeaderPanel);
        mainPanel.Controls.Add(noteLabel);
        mainPanel.Controls.Add(noteTextBox);
        mainPanel.Controls.Add(codeLabel);
        mainPanel.Controls.Add(codeTextBox);
        mainPanel.Controls.Add(nameLabel);
        mainPanel.Controls.Add(nameTextBox);
        mainPanel.Controls.Add(sourceTypeComboBox);
        mainPanel.Controls.Add(sourceTypeLabel);
        mainPanel.Controls.Add(primaryKeyComboBox);
        mainPanel.Controls.Add(primaryKeyLabel);
        mainPanel.Controls.Add(sourceFileLabel);
        mainPanel.Controls.Add(dataModeComboBox);
        mainPanel.Controls.Add(dataModeLabel);
        mainPanel.Controls.Add(headerTextField);
        mainPanel.Dock = DockStyle.Fill;
        mainPanel.Location = new Point(3, 88);
        mainPanel.Name = StringResources.hic(-1775811745);
        mainPanel.Size = new Size(1122, 626);
        mainPanel.TabIndex = 4;
        // hyperlinkLabel
        hyperlinkLabel.AllowHtmlString = true;
        hyperlinkLabel.Appearance.Font = new Font(StringResources.hic(-1775816343), 9f);
        hyperlinkLabel.Appearance.ForeColor = Color.Black;
        hyperlinkLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        hyperlinkLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        hyperlinkLabel.Cursor = Cursors.Hand;
        hyperlinkLabel.Location = new Point(14, 140);
        hyperlinkLabel.Name = StringResources.hic(-1775838828);
        hyperlinkLabel.Padding = new Padding(3, 1, 0, 0);
        hyperlinkLabel.Size = new Size(402, 16);
        hyperlinkLabel.TabIndex = 201;
        hyperlinkLabel.Text = StringResources.hic(-1775838833);
        hyperlinkLabel.HyperlinkClick += raiseHelp;
        // sourceTabControl
        sourceTabControl.Controls.Add(targetTabPage);
        sourceTabControl.Controls.Add(documentTabPage);
        sourceTabControl.ItemSize = new Size(55, 1);
        sourceTabControl.Location = new Point(0, 162);
        sourceTabControl.Name = StringResources.hic(-1775839064);
        sourceTabControl.SetSelectedIndex(0);
        sourceTabControl.SetSelectionEnabled(false);
        sourceTabControl.Size = new Size(1118, 143);
        sourceTabControl.TabIndex = 66;
        // targetTabPage
        targetTabPage.BackColor = SystemColors.Control;
        targetTabPage.Controls.Add(targetPanel);
        targetTabPage.Location = new Point(4, 5);
        targetTabPage.Name = StringResources.hic(-1775839094);
        targetTabPage.Padding = new Padding(3);
        targetTabPage.Size = new Size(1110, 134);
        targetTabPage.TabIndex = 0;
        targetTabPage.Text = StringResources.hic(-1775839094);
        // targetPanel
        targetPanel.Controls.Add(categoryField);
        targetPanel.Controls.Add(categoryHintLabel);
        targetPanel.Controls.Add(targetTitleField);
        targetPanel.Controls.Add(groupField);
        targetPanel.Controls.Add(sheetField);
        targetPanel.Controls.Add(sourceHintLabel);
        targetPanel.Location = new Point(3, 0);
        targetPanel.Name = StringResources.hic(-1775838342);
        targetPanel.Size = new Size(1118, 135);
        targetPanel.TabIndex = 54;
        // categoryField
        categoryField.SetRequired(false);
        categoryField.SetFieldEnabled(false);
        categoryField.SetCaption(StringResources.hic(-1775838359));
        categoryField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.ButtonText);
        categoryField.SetPickerVisible(true);
        categoryField.Location = new Point(14, 85);
        categoryField.SetMaxLength(32767);
        categoryField.Name = StringResources.hic(-1775838420);
        categoryField.Size = new Size(520, 25);
        categoryField.TabIndex = 55;
        categoryField.SetUseFixValue(false);
        // categoryHintLabel
        categoryHintLabel.AutoSize = true;
        categoryHintLabel.ForeColor = SystemColors.ControlText;
        categoryHintLabel.Location = new Point(14, 58);
        categoryHintLabel.Name = StringResources.hic(-1775851111);
        categoryHintLabel.Size = new Size(997, 15);
        categoryHintLabel.TabIndex = 54;
        categoryHintLabel.Text = StringResources.hic(-1775838440);
        // targetTitleField
        targetTitleField.SetText(StringResources.hic(-1775838508));
        targetTitleField.Location = new Point(7, 0);
        targetTitleField.Name = StringResources.hic(-1775819807);
        targetTitleField.Size = new Size(1107, 21);
        targetTitleField.TabIndex = 4;
        // groupField
        groupField.SetRequired(false);
        groupField.SetFieldEnabled(false);
        groupField.SetCaption(StringResources.hic(-1775838553));
        groupField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.ButtonText);
        groupField.SetPickerVisible(true);
        groupField.Location = new Point(591, 30);
        groupField.SetMaxLength(32767);
        groupField.Name = StringResources.hic(-1775837834);
        groupField.Size = new Size(520, 25);
        groupField.TabIndex = 53;
        groupField.SetUseFixValue(true);
        // sheetField
        sheetField.SetRequired(true);
        sheetField.SetFieldEnabled(true);
        sheetField.SetCaption(StringResources.hic(-1775837852));
        sheetField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.ButtonText);
        sheetField.SetPickerVisible(true);
        sheetField.Location = new Point(14, 30);
        sheetField.SetMaxLength(32767);
        sheetField.Name = StringResources.hic(-1775837877);
        sheetField.Size = new Size(520, 25);
        sheetField.TabIndex = 51;
        sheetField.SetUseFixValue(false);
        // sourceHintLabel
        sourceHintLabel.AutoSize = true;
        sourceHintLabel.ForeColor = SystemColors.ControlText;
        sourceHintLabel.Location = new Point(14, 113);
        sourceHintLabel.Name = StringResources.hic(-1775837895);
        sourceHintLabel.Size = new Size(1003, 15);
        sourceHintLabel.TabIndex = 12;
        sourceHintLabel.Text = StringResources.hic(-1775837931);
        // documentTabPage
        documentTabPage.BackColor = SystemColors.Control;
        documentTabPage.Controls.Add(subDef2Picker);
        documentTabPage.Controls.Add(subDef1Picker);
        documentTabPage.Controls.Add(ignoreKey2CheckBox);
        documentTabPage.Controls.Add(useSubDef2CheckBox);
        documentTabPage.Controls.Add(ignoreKey1CheckBox);
        documentTabPage.Controls.Add(useSubDef1CheckBox);
        documentTabPage.Location = new Point(4, 5);
        documentTabPage.Name = StringResources.hic(-1775837977);
        documentTabPage.Padding = new Padding(3);
        documentTabPage.Size = new Size(1110, 134);
        documentTabPage.TabIndex = 1;
        documentTabPage.Text = StringResources.hic(-1775837977);
        // subDef2Picker
        subDef2Picker.AllowEdit(false);
        subDef2Picker.Font = new Font(StringResources.hic(-1775816343), 9f);
        subDef2Picker.Location = new Point(840, 74);
        subDef2Picker.MaximumSize = new Size(2333, 23);
        subDef2Picker.MaxLength(32767);
        subDef2Picker.Name = StringResources.hic(-1775837973);
        subDef2Picker.EditBackColor(Color.FromArgb(255, 255, 225));
        subDef2Picker.Size = new Size(253, 23);
        subDef2Picker.TabIndex = 12;
        subDef2Picker.EmptyTooltip(StringResources.hic(-1775837992));
        subDef2Picker.SelectedTooltip(StringResources.hic(-1775838057));
        subDef2Picker.ClearTooltip(StringResources.hic(-1775837330));
        subDef2Picker.AddSelectionRequested(onSelectSubDef2Event);
        subDef2Picker.AddClearRequested(onEditSubDef2Event);
        // subDef1Picker
        subDef1Picker.AllowEdit(false);
        subDef1Picker.Font = new Font(StringResources.hic(-1775816343), 9f);
        subDef1Picker.Location = new Point(840, 9);
        subDef1Picker.MaximumSize = new Size(2333, 23);
        subDef1Picker.MaxLength(32767);
        subDef1Picker.Name = StringResources.hic(-1775837376);
        subDef1Picker.EditBackColor(Color.FromArgb(255, 255, 225));
        subDef1Picker.Size = new Size(253, 23);
        subDef1Picker.TabIndex = 11;
        subDef1Picker.EmptyTooltip(StringResources.hic(-1775837992));
        subDef1Picker.SelectedTooltip(StringResources.hic(-1775838057));
        subDef1Picker.ClearTooltip(StringResources.hic(-1775837330));
        subDef1Picker.AddSelectionRequested(onSelectSubDef1Event);
        subDef1Picker.AddClearRequested(onEditSubDef1Event);
        // ignoreKey2CheckBox
        ignoreKey2CheckBox.AutoSize = true;
        ignoreKey2CheckBox.Location = new Point(618, 103);
        ignoreKey2CheckBox.Name = StringResources.hic(-1775837391);
        ignoreKey2CheckBox.Size = new Size(34, 19);
        ignoreKey2CheckBox.TabIndex = 6;
        ignoreKey2CheckBox.Text = StringResources.hic(-1775815831);
        ignoreKey2CheckBox.UseVisualStyleBackColor = true;
        // useSubDef2CheckBox
        useSubDef2CheckBox.AutoSize = true;
        useSubDef2CheckBox.Location = new Point(593, 75);
        useSubDef2CheckBox.Name = StringResources.hic(-1775837409);
        useSubDef2CheckBox.Size = new Size(34, 19);
        useSubDef2CheckBox.TabIndex = 4;
        useSubDef2CheckBox.Text = StringResources.hic(-1775815831);
        useSubDef2CheckBox.UseVisualStyleBackColor = true;
        useSubDef2CheckBox.CheckedChanged += onCheckButtonsState;
        // ignoreKey1CheckBox
        ignoreKey1CheckBox.AutoSize = true;
        ignoreKey1CheckBox.Location = new Point(618, 38);
        ignoreKey1CheckBox.Name = StringResources.hic(-1775837432);
        ignoreKey1CheckBox.Size = new Size(34, 19);
        ignoreKey1CheckBox.TabIndex = 3;
        ignoreKey1CheckBox.Text = StringResources.hic(-1775815831);
        ignoreKey1CheckBox.UseVisualStyleBackColor = true;
        // useSubDef1CheckBox
        useSubDef1CheckBox.AutoSize = true;
        useSubDef1CheckBox.Location = new Point(593, 10);
        useSubDef1CheckBox.Name = StringResources.hic(-1775837226);
        useSubDef1CheckBox.Size = new Size(34, 19);
        useSubDef1CheckBox.TabIndex = 1;
        useSubDef1CheckBox.Text = StringResources.hic(-1775815831);
        useSubDef1CheckBox.UseVisualStyleBackColor = true;
        useSubDef1CheckBox.CheckedChanged += onCheckButtonsState;
        // primaryKeyHintLabel
        primaryKeyHintLabel.AutoSize = true;
        primaryKeyHintLabel.Location = new Point(831, 140);
        primaryKeyHintLabel.Name = StringResources.hic(-1775837245);
        primaryKeyHintLabel.Size = new Size(214, 15);
        primaryKeyHintLabel.TabIndex = 65;
        primaryKeyHintLabel.Text = StringResources.hic(-1775837274);
        // openFileButton
        openFileButton.Location = new Point(558, 134);
        openFileButton.Name = StringResources.hic(-1775837611);
        openFileButton.Size = new Size(28, 28);
        openFileButton.TabIndex = 62;
        openFileButton.TextAlign = ContentAlignment.MiddleLeft;
        toolTip.SetToolTip(openFileButton, StringResources.hic(-1775837644));
        openFileButton.UseVisualStyleBackColor = true;
        openFileButton.Click += onOpenSourceFileEvent;
        // sourceFileBox
        sourceFileBox.SetPath(string.Empty);
        sourceFileBox.SetReadOnly(false);
        sourceFileBox.Font = new Font(StringResources.hic(-1775816343), 9f);
        sourceFileBox.Location = new Point(14, 136);
        sourceFileBox.MaximumSize = new Size(2333, 23);
        sourceFileBox.SetMaxLength(255);
        sourceFileBox.Name = StringResources.hic(-1775837461);
        sourceFileBox.SetBrowseEnabled(true);
        sourceFileBox.SetButtonImage((Image)resources.GetObject(StringResources.hic(-1775837502)));
        sourceFileBox.Size = new Size(542, 23);
        sourceFileBox.TabIndex = 61;
        sourceFileBox.SetToolTipText(StringResources.hic(-1775875043));
        sourceFileBox.AddBrowseRequested(raiseOnObtainFilePath);
        // decimalSeparatorComboBox
        decimalSeparatorComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        decimalSeparatorComboBox.FormattingEnabled = true;
        decimalSeparatorComboBox.Items.AddRange(new object[] {
            StringResources.hic(-1775837525),
            StringResources.hic(-1775837556),
            StringResources.hic(-1775844995)});
        decimalSeparatorComboBox.Location = new Point(180, 92);
        decimalSeparatorComboBox.Name = StringResources.hic(-1775845014);
        decimalSeparatorComboBox.Size = new Size(160, 23);
        decimalSeparatorComboBox.TabIndex = 60;
        // decimalSeparatorLabel
        decimalSeparatorLabel.AutoSize = true;
        decimalSeparatorLabel.Location = new Point(180, 74);
        decimalSeparatorLabel.Name = StringResources.hic(-1775845066);
        decimalSeparatorLabel.Size = new Size(114, 15);
        decimalSeparatorLabel.TabIndex = 59;
        decimalSeparatorLabel.Text = StringResources.hic(-1775845102);
        // columnFindComboBox
        columnFindComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        columnFindComboBox.FormattingEnabled = true;
        columnFindComboBox.Items.AddRange(new object[] {
            StringResources.hic(-1775844889),
            StringResources.hic(-1775844899)});
        columnFindComboBox.Location = new Point(591, 92);
        columnFindComboBox.Name = StringResources.hic(-1775844946);
        columnFindComboBox.Size = new Size(144, 23);
        columnFindComboBox.TabIndex = 58;
        columnFindComboBox.SelectedIndexChanged += onCheckButtonsStateEvent;
        // columnFindLabel
        columnFindLabel.AutoSize = true;
        columnFindLabel.Location = new Point(591, 74);
        columnFindLabel.Name = StringResources.hic(-1775844987);
        columnFindLabel.Size = new Size(109, 15);
        columnFindLabel.TabIndex = 57;
        columnFindLabel.Text = StringResources.hic(-1775845256);
        // headerRowCheckBox
        headerRowCheckBox.AutoSize = true;
        headerRowCheckBox.Location = new Point(348, 95);
        headerRowCheckBox.Name = StringResources.hic(-1775845295);
        headerRowCheckBox.Size = new Size(225, 19);
        headerRowCheckBox.TabIndex = 56;
        headerRowCheckBox.Text = StringResources.hic(-1775845325);
        headerRowCheckBox.UseVisualStyleBackColor = true;
        // fieldsTabControl
        fieldsTabControl.Controls.Add(addressTabPage);
        fieldsTabControl.Controls.Add(priceListTabPage);
        fieldsTabControl.ItemSize = new Size(71, 1);
        fieldsTabControl.Location = new Point(0, 367);
        fieldsTabControl.Name = StringResources.hic(-1775845150);
        fieldsTabControl.SetSelectedIndex(0);
        fieldsTabControl.SetSelectionEnabled(false);
        fieldsTabControl.Size = new Size(1118, 253);
        fieldsTabControl.TabIndex = 50;
        // addressTabPage
        addressTabPage.BackColor = SystemColors.Control;
        addressTabPage.Controls.Add(addressScrollPanel);
        addressTabPage.Location = new Point(4, 5);
        addressTabPage.Name = StringResources.hic(-1775845167);
        addressTabPage.Padding = new Padding(3);
        addressTabPage.Size = new Size(1110, 244);
        addressTabPage.TabIndex = 0;
        addressTabPage.Text = StringResources.hic(-1775845167);
        // addressScrollPanel
        addressScrollPanel.Controls.Add(addressIdField);
        addressScrollPanel.Controls.Add(specialOfferField);
        addressScrollPanel.Controls.Add(salesRuleField);
        addressScrollPanel.Controls.Add(addressCodeField);
        addressScrollPanel.Controls.Add(ftpField);
        addressScrollPanel.Controls.Add(webField);
        addressScrollPanel.Controls.Add(emailField);
        addressScrollPanel.Controls.Add(mobileField);
        addressScrollPanel.Controls.Add(phoneField);
        addressScrollPanel.Controls.Add(creditDataField);
        addressScrollPanel.Controls.Add(vatIdField);
        addressScrollPanel.Controls.Add(companyIdField);
        addressScrollPanel.Controls.Add(infoField);
        addressScrollPanel.Controls.Add(bankField);
        addressScrollPanel.Controls.Add(symbolField);
        addressScrollPanel.Controls.Add(accountField);
        addressScrollPanel.Controls.Add(ibanField);
        addressScrollPanel.Controls.Add(taxSystemField);
        addressScrollPanel.Controls.Add(addressTypeField);
        addressScrollPanel.Controls.Add(addressInfoField);
        addressScrollPanel.Controls.Add(activityField);
        addressScrollPanel.Controls.Add(addressNameField);
        addressScrollPanel.Controls.Add(addressPositionField);
        addressScrollPanel.Dock = DockStyle.Fill;
        addressScrollPanel.Location = new Point(3, 3);
        addressScrollPanel.Name = StringResources.hic(-1775845169);
        addressScrollPanel.Size = new Size(1104, 238);
        addressScrollPanel.TabIndex = 54;
        // addressIdField
        addressIdField.SetRequired(false);
        addressIdField.SetFieldEnabled(false);
        addressIdField.SetCaption(StringResources.hic(-1775845187));
        addressIdField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
        addressIdField.SetPickerVisible(false);
        addressIdField.Location = new Point(552, 317);
        addressIdField.SetMaxLength(0);
        addressIdField.Name = StringResources.hic(-1775844482);
        addressIdField.Size = new Size(520, 25);
        addressIdField.TabIndex = 74;
        addressIdField.SetUseFixValue(false);
        // specialOfferField
        specialOfferField.SetRequired(false);
        specialOfferField.SetFieldEnabled(false);
        specialOfferField.SetCaption(StringResources.hic(-1775844499));
        specialOfferField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
        specialOfferField.SetPickerVisible(false);
        specialOfferField.Location = new Point(552, 288);
        specialOfferField.SetMaxLength(0);
        specialOfferField.Name = StringResources.hic(-1775844531);
        specialOfferField.Size = new Size(520, 25);
        specialOfferField.TabIndex = 73;
        specialOfferField.SetUseFixValue(false);
        // salesRuleField
        salesRuleField.SetRequired(false);
        salesRuleField.SetFieldEnabled(false);
        salesRuleField.SetCaption(StringResources.hic(-1775822301));
        salesRuleField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.ButtonText);
        salesRuleField.SetPickerVisible(true);
        salesRuleField.Location = new Point(552, 260);
        salesRuleField.SetMaxLength(20);
        salesRuleField.Name = StringResources.hic(-1775844589);
        salesRuleField.Size = new Size(520, 25);
        salesRuleField.TabIndex = 72;
        salesRuleField.SetUseFixValue(false);
        // addressCodeField
        addressCodeField.SetRequired(false);
        addressCodeField.SetFieldEnabled(false);
        addressCodeField.SetCaption(StringResources.hic(-1775817290));
        addressCodeField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
        addressCodeField.SetPickerVisible(false);
        addressCodeField.Location = new Point(552, 231);
        addressCodeField.SetMaxLength(20);
        addressCodeField.Name = StringResources.hic(-1775844362);
        addressCodeField.Size = new Size(520, 25);
        addressCodeField.TabIndex = 71;
        addressCodeField.SetUseFixValue(false);
        // ftpField
        ftpField.SetRequired(false);
        ftpField.SetFieldEnabled(false);
        ftpField.SetCaption(StringResources.hic(-1775821716));
        ftpField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
        ftpField.SetPickerVisible(false);
        ftpField.Location = new Point(552, 202);
        ftpField.SetMaxLength(0);
        ftpField.Name = StringResources.hic(-1775844372);
        ftpField.Size = new Size(520, 25);
        ftpField.TabIndex = 70;
        ftpField.SetUseFixValue(false);
        // webField
        webField.SetRequired(false);
        webField.SetFieldEnabled(false);
        webField.SetCaption(StringResources.hic(-1775821460));
        webField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
        webField.SetPickerVisible(false);
        webField.Location = new Point(552, 173);
        webField.SetMaxLength(50);
        webField.Name = StringResources.hic(-1775844411);
        webField.Size = new Size(520, 25);
        webField.TabIndex = 69;
        webField.SetUseFixValue(false);
        // emailField
        emailField.SetRequired(false);
        emailField.SetFieldEnabled(false);
        emailField.SetCaption(StringResources.hic(-1775821490));
        emailField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
        emailField.SetPickerVisible(false);
        emailField.Location = new Point(552, 144);
        emailField.SetMaxLength(50);
        emailField.Name = StringResources.hic(-1775844431);
        emailField.Size = new Size(520, 25);
        emailField.TabIndex = 68;
        emailField.SetUseFixValue(false);
        // mobileField
        mobileField.SetRequired(false);
        mobileField.SetFieldEnabled(false);
        mobileField.SetCaption(StringResources.hic(-1775819296));
        mobileField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
        mobileField.SetPickerVisible(false);
        mobileField.Location = new Point(552, 115);
        mobileField.SetMaxLength(30);
        mobileField.Name = StringResources.hic(-1775844437);
        mobileField.Size = new Size(520, 25);
        mobileField.TabIndex = 67;
        mobileField.SetUseFixValue(false);
        // phoneField
        phoneField.SetRequired(false);
        phoneField.SetFieldEnabled(false);
        phoneField.SetCaption(StringResources.hic(-1775819266));
        phoneField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
        phoneField.SetPickerVisible(false);
        phoneField.Location = new Point(552, 87);
        phoneField.SetMaxLength(30);
        phoneField.Name = StringResources.hic(-1775844473);
        phoneField.Size = new Size(520, 25);
        phoneField.TabIndex = 66;
        phoneField.SetUseFixValue(false);
        // creditDataField
        creditDataField.SetRequired(false);
        creditDataField.SetFieldEnabled(false);
        creditDataField.SetCaption(StringResources.hic(-1775844737));
        creditDataField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
        creditDataField.SetPickerVisible(false);
        creditDataField.Location = new Point(552, 58);
        creditDataField.SetMaxLength(255);
        creditDataField.Name = StringResources.hic(-1775844755);
        creditDataField.Size = new Size(520, 25);
        creditDataField.TabIndex = 65;
        creditDataField.SetUseFixValue(false);
        // vatIdField
        vatIdField.SetRequired(false);
        vatIdField.SetFieldEnabled(false);
        vatIdField.SetCaption(StringResources.hic(-1775821374));
        vatIdField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
        vatIdField.SetPickerVisible(false);
        vatIdField.Location = new Point(552, 29);
        vatIdField.SetMaxLength(20);
        vatIdField.Name = StringResources.hic(-1775844796);
        vatIdField.Size = new Size(520, 25);
        vatIdField.TabIndex = 64;
        vatIdField.SetUseFixValue(false);
        // companyIdField
        companyIdField.SetRequired(false);
        companyIdField.SetFieldEnabled(false);
        companyIdField.SetCaption(StringResources.hic(-1775817275));
        companyIdField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
        companyIdField.SetPickerVisible(false);
        companyIdField.Location = new Point(552, 0);
        companyIdField.SetMaxLength(10);
        companyIdField.Name = StringResources.hic(-1775844816);
        companyIdField.Size = new Size(520, 25);
        companyIdField.TabIndex = 63;
        companyIdField.SetUseFixValue(false);
        // infoField
        infoField.SetRequired(false);
        infoField.SetFieldEnabled(false);
        infoField.SetCaption(StringResources.hic(-1775798403));
        infoField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
        infoField.SetPickerVisible(false);
        infoField.Location = new Point(14, 288);
        infoField.SetMaxLength(50);
        infoField.Name = StringResources.hic(-1775844820);
        infoField.Size = new Size(520, 25);
        infoField.TabIndex = 62;
        infoField.SetUseFixValue(false);
        // bankField
        bankField.SetRequired(false);
        bankField.SetFieldEnabled(false);
        bankField.SetCaption(StringResources.hic(-1775799164));
        bankField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
        bankField.SetPickerVisible(false);
        bankField.Location = new Point(14, 260);
        bankField.SetMaxLength(100);
        bankField.Name = StringResources.hic(-1775844849);
        bankField.Size = new Size(520, 25);
        bankField.TabIndex = 61;
        bankField.SetUseFixValue(false);
        // symbolField
        symbolField.SetRequired(false);
        symbolField.SetFieldEnabled(false);
        symbolField.SetCaption(StringResources.hic(-1775799107));
        symbolField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
        symbolField.SetPickerVisible(false);
        symbolField.Location = new Point(14, 231);
        symbolField.SetMaxLength(10);
        symbolField.Name = StringResources.hic(-1775844625);
        symbolField.Size = new Size(520, 25);
        symbolField.TabIndex = 60;
        symbolField.SetUseFixValue(false);
        // accountField
        accountField.SetRequired(false);
        accountField.SetFieldEnabled(false);
        accountField.SetCaption(StringResources.hic(-1775799100));
        accountField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
        accountField.SetPickerVisible(false);
        accountField.Location = new Point(14, 202);
        accountField.SetMaxLength(100);
        accountField.Name = StringResources.hic(-1775844671);
        accountField.Size = new Size(520, 25);
        accountField.TabIndex = 59;
        accountField.SetUseFixValue(false);
        // ibanField
        ibanField.SetRequired(false);
        ibanField.SetFieldEnabled(false);
        ibanField.SetCaption(StringResources.hic(-1775844703));
        ibanField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
        ibanField.SetPickerVisible(false);
        ibanField.Location = new Point(14, 173);
        ibanField.SetMaxLength(255);
        ibanField.Name = StringResources.hic(-1775844730);
        ibanField.Size = new Size(520, 25);
        ibanField.TabIndex = 58;
        ibanField.SetUseFixValue(false);
        // taxSystemField
        taxSystemField.SetRequired(false);
        taxSystemField.SetFieldEnabled(false);
        taxSystemField.SetCaption(StringResources.hic(-1775843994));
        taxSystemField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Combo);
        taxSystemField.SetPickerVisible(false);
        taxSystemField.Location = new Point(14, 144);
        taxSystemField.SetMaxLength(0);
        taxSystemField.Name = StringResources.hic(-1775844019);
        taxSystemField.Size = new Size(520, 25);
        taxSystemField.TabIndex = 57;
        taxSystemField.SetUseFixValue(false);
        // addressTypeField
        addressTypeField.SetRequired(false);
        addressTypeField.SetFieldEnabled(false);
        addressTypeField.SetCaption(StringResources.hic(-1775844053));
        addressTypeField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
        addressTypeField.SetPickerVisible(false);
        addressTypeField.Location = new Point(14, 115);
        addressTypeField.SetMaxLength(50);
        addressTypeField.Name = StringResources.hic(-1775844091);
        addressTypeField.Size = new Size(520, 25);
        addressTypeField.TabIndex = 56;
        addressTypeField.SetUseFixValue(false);
        // addressInfoField
        addressInfoField.SetRequired(false);
        addressInfoField.SetFieldEnabled(false);
        addressInfoField.SetCaption(StringResources.hic(-1775843842));
        addressInfoField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
        addressInfoField.SetPickerVisible(false);
        addressInfoField.Location = new Point(14, 87);
        addressInfoField.SetMaxLength(100);
        addressInfoField.Name = StringResources.hic(-1775843863);
        addressInfoField.Size = new Size(520, 25);
        addressInfoField.TabIndex = 55;
        addressInfoField.SetUseFixValue(false);
        // activityField
        activityField.SetRequired(false);
        activityField.SetFieldEnabled(false);
        activityField.SetCaption(StringResources.hic(-1775843901));
        activityField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
        activityField.SetPickerVisible(false);
        activityField.Location = new Point(14, 58);
        activityField.SetMaxLength(10);
        activityField.Name = StringResources.hic(-1775843922);
        activityField.Size = new Size(520, 25);
        activityField.TabIndex = 54;
        activityField.SetUseFixValue(false);
        // addressNameField
        addressNameField.SetRequired(false);
        addressNameField.SetFieldEnabled(false);
        addressNameField.SetCaption(StringResources.hic(-1775843942));
        addressNameField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
        addressNameField.SetPickerVisible(false);
        addressNameField.Location = new Point(14, 0);
        addressNameField.SetMaxLength(255);
        addressNameField.Name = StringResources.hic(-1775844228);
        addressNameField.Size = new Size(520, 25);
        addressNameField.TabIndex = 52;
        addressNameField.SetUseFixValue(false);
        // addressPositionField
        addressPositionField.SetRequired(false);
        addressPositionField.SetFieldEnabled(false);
        addressPositionField.SetCaption(StringResources.hic(-1775844266));
        addressPositionField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
        addressPositionField.SetPickerVisible(false);
        addressPositionField.Location = new Point(14, 29);
        addressPositionField.SetMaxLength(100);
        addressPositionField.Name = StringResources.hic(-1775844287);
        addressPositionField.Size = new Size(520, 25);
        addressPositionField.TabIndex = 53;
        addressPositionField.SetUseFixValue(false);
        // priceListTabPage
        priceListTabPage.BackColor = SystemColors.Control;
        priceListTabPage.Controls.Add(priceListScrollPanel);
        priceListTabPage.Location = new Point(4, 5);
        priceListTabPage.Name = StringResources.hic(-1775844293);
        priceListTabPage.Padding = new Padding(3);
        priceListTabPage.Size = new Size(1110, 244);
        priceListTabPage.TabIndex = 1;
        priceListTabPage.Text = StringResources.hic(-1775844293);
        // priceListScrollPanel
        priceListScrollPanel.Controls.Add(setQuantityField);
        priceListScrollPanel.Controls.Add(domesticPricing);
        priceListScrollPanel.Controls.Add(outputPricing);
        priceListScrollPanel.Controls.Add(outputPricesLabel);
        priceListScrollPanel.Controls.Add(foreignPricing);
        priceListScrollPanel.Controls.Add(foreignPricesLabel);
        priceListScrollPanel.Controls.Add(domesticPricesLabel);
        priceListScrollPanel.Controls.Add(linkedRecordField);
        priceListScrollPanel.Controls.Add(priceField);
        priceListScrollPanel.Controls.Add(currencyField);
        priceListScrollPanel.Controls.Add(printDescriptionField);
        priceListScrollPanel.Controls.Add(unitField);
        priceListScrollPanel.Controls.Add(vatRateField);
        priceListScrollPanel.Controls.Add(priceIdField);
        priceListScrollPanel.Controls.Add(positionField);
        priceListScrollPanel.Controls.Add(objectCategoryField);
        priceListScrollPanel.Controls.Add(recyclingFeeField);
        priceListScrollPanel.Controls.Add(isoCategoryField);
        priceListScrollPanel.Controls.Add(isoNameField);
        priceListScrollPanel.Controls.Add(abbreviationField);
        priceListScrollPanel.Controls.Add(pluField);
        priceListScrollPanel.Controls.Add(barcodeField);
        priceListScrollPanel.Controls.Add(catalog4Field);
        priceListScrollPanel.Controls.Add(catalog3Field);
        priceListScrollPanel.Controls.Add(catalog2Field);
        priceListScrollPanel.Controls.Add(catalogField);
        priceListScrollPanel.Controls.Add(description4Field);
        priceListScrollPanel.Controls.Add(description3Field);
        priceListScrollPanel.Controls.Add(description2Field);
        priceListScrollPanel.Controls.Add(descriptionField);
        priceListScrollPanel.Dock = DockStyle.Fill;
        priceListScrollPanel.Location = new Point(3, 3);
        priceListScrollPanel.Name = StringResources.hic(-1775844312);
        priceListScrollPanel.Size = new Size(1104, 238);
        priceListScrollPanel.TabIndex = 0;
        // setQuantityField
        setQuantityField.SetRequired(false);
        setQuantityField.SetFieldEnabled(false);
        setQuantityField.SetCaption(StringResources.hic(-1775879814));
        setQuantityField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Number);
        setQuantityField.SetPickerVisible(false);
        setQuantityField.Location = new Point(14, 490);
        setQuantityField.SetMaxLength(0);
        setQuantityField.Name = StringResources.hic(-1775844327);
        setQuantityField.Size = new Size(520, 25);
        setQuantityField.TabIndex = 89;
        setQuantityField.SetUseFixValue(false);
        // domesticPricing
        domesticPricing.BaseApplication = null;
        domesticPricing.Font = new Font(StringResources.hic(-1775816343), 9f);
        domesticPricing.Location = new Point(552, 196);
        domesticPricing.Name = StringResources.hic(-1775844103);
        domesticPricing.ProdejniCenaTyp = CenaTypeEnum.BezDPH;
        domesticPricing.Size = new Size(527, 267);
        domesticPricing.TabIndex = 88;
        domesticPricing.UseDomaciMena = true;
        // outputPricing
        outputPricing.BaseApplication = null;
        outputPricing.Font = new Font(StringResources.hic(-1775816343), 9f);
        outputPricing.Location = new Point(552, 790);
        outputPricing.Name = StringResources.hic(-1775844139);
        outputPricing.ProdejniCenaTyp = CenaTypeEnum.BezDPH;
        outputPricing.Size = new Size(527, 267);
        outputPricing.TabIndex = 87;
        outputPricing.UseDomaciMena = false;
        // outputPricesLabel
        outputPricesLabel.AutoSize = true;
        outputPricesLabel.Font = new Font(StringResources.hic(-1775816343), 9f, FontStyle.Bold);
        outputPricesLabel.ForeColor = Color.DimGray;
        outputPricesLabel.Location = new Point(552, 767);
        outputPricesLabel.Name = StringResources.hic(-1775844159);
        outputPricesLabel.Size = new Size(241, 15);
        outputPricesLabel.TabIndex = 86;
        outputPricesLabel.Text = StringResources.hic(-1775844187);
        // foreignPricing
        foreignPricing.BaseApplication = null;
        foreignPricing.Font = new Font(StringResources.hic(-1775816343), 9f);
        foreignPricing.Location = new Point(552, 494);
        foreignPricing.Name = StringResources.hic(-1775843514);
        foreignPricing.ProdejniCenaTyp = CenaTypeEnum.BezDPH;
        foreignPricing.Size = new Size(527, 267);
        foreignPricing.TabIndex = 85;
        foreignPricing.UseDomaciMena = false;
        // foreignPricesLabel
        foreignPricesLabel.AutoSize = true;
        foreignPricesLabel.Font = new Font(StringResources.hic(-1775816343), 9f, FontStyle.Bold);
        foreignPricesLabel.ForeColor = Color.DimGray;
        foreignPricesLabel.Location = new Point(552, 471);
        foreignPricesLabel.Name = StringResources.hic(-1775843534);
        foreignPricesLabel.Size = new Size(214, 15);
        foreignPricesLabel.TabIndex = 84;
        foreignPricesLabel.Text = StringResources.hic(-1775843562);
        // domesticPricesLabel
        domesticPricesLabel.AutoSize = true;
        domesticPricesLabel.Font = new Font(StringResources.hic(-1775816343), 9f, FontStyle.Bold);
        domesticPricesLabel.ForeColor = Color.DimGray;
        domesticPricesLabel.Location = new Point(552, 173);
        domesticPricesLabel.Name = StringResources.hic(-1775843385);
        domesticPricesLabel.Size = new Size(15, 15);
        domesticPricesLabel.TabIndex = 82;
        domesticPricesLabel.Text = StringResources.hic(-1775815831);
        // linkedRecordField
        linkedRecordField.SetRequired(false);
        linkedRecordField.SetFieldEnabled(false);
        linkedRecordField.SetCaption(StringResources.hic(-1775843420));
        linkedRecordField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.ButtonText);
        linkedRecordField.SetPickerVisible(true);
        linkedRecordField.Location = new Point(552, 144);
        linkedRecordField.SetMaxLength(20);
        linkedRecordField.Name = StringResources.hic(-1775843437);
        linkedRecordField.Size = new Size(520, 25);
        linkedRecordField.TabIndex = 81;
        linkedRecordField.SetUseFixValue(false);
        // priceField
        priceField.SetRequired(false);
        priceField.SetFieldEnabled(false);
        priceField.SetCaption(StringResources.hic(-1775843447));
        priceField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Number);
        priceField.SetPickerVisible(false);
        priceField.Location = new Point(552, 115);
        priceField.SetMaxLength(0);
        priceField.Name = StringResources.hic(-1775843758);
        priceField.Size = new Size(520, 25);
        priceField.TabIndex = 80;
        priceField.SetUseFixValue(false);
        // currencyField
        currencyField.SetRequired(false);
        currencyField.SetFieldEnabled(false);
        currencyField.SetCaption(StringResources.hic(-1775843785));
        currencyField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Number);
        currencyField.SetPickerVisible(false);
        currencyField.Location = new Point(552, 87);
        currencyField.SetMaxLength(0);
        currencyField.Name = StringResources.hic(-1775843826);
        currencyField.Size = new Size(520, 25);
        currencyField.TabIndex = 79;
        currencyField.SetUseFixValue(false);
        // printDescriptionField
        printDescriptionField.SetRequired(false);
        printDescriptionField.SetFieldEnabled(false);
        printDescriptionField.SetCaption(StringResources.hic(-1775843601));
        printDescriptionField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Combo);
        printDescriptionField.SetPickerVisible(false);
        printDescriptionField.Location = new Point(552, 58);
        printDescriptionField.SetMaxLength(0);
        printDescriptionField.Name = StringResources.hic(-1775843660);
        printDescriptionField.Size = new Size(520, 25);
        printDescriptionField.TabIndex = 78;
        printDescriptionField.SetUseFixValue(false);
        // unitField
        unitField.SetRequired(false);
        unitField.SetFieldEnabled(false);
        unitField.SetCaption(StringResources.hic(-1775843689));
        unitField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Combo);
        unitField.SetPickerVisible(false);
        unitField.Location = new Point(552, 29);
        unitField.SetMaxLength(0);
        unitField.Name = StringResources.hic(-1775842970);
        unitField.Size = new Size(520, 25);
        unitField.TabIndex = 77;
        unitField.SetUseFixValue(false);
        // vatRateField
        vatRateField.SetRequired(false);
        vatRateField.SetFieldEnabled(false);
        vatRateField.SetCaption(StringResources.hic(-1775842982));
        vatRateField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Number);
        vatRateField.SetPickerVisible(false);
        vatRateField.Location = new Point(552, 0);
        vatRateField.SetMaxLength(0);
        vatRateField.Name = StringResources.hic(-1775843011);
        vatRateField.Size = new Size(520, 25);
        vatRateField.TabIndex = 76;
        vatRateField.SetUseFixValue(false);
        // priceIdField
        priceIdField.SetRequired(false);
        priceIdField.SetFieldEnabled(false);
        priceIdField.SetCaption(StringResources.hic(-1775845187));
        priceIdField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
        priceIdField.SetPickerVisible(false);
        priceIdField.Location = new Point(14, 462);
        priceIdField.SetMaxLength(0);
        priceIdField.Name = StringResources.hic(-1775843041);
        priceIdField.Size = new Size(520, 25);
        priceIdField.TabIndex = 75;
        priceIdField.SetUseFixValue(false);
        // positionField
        positionField.SetRequired(false);
        positionField.SetFieldEnabled(false);
        positionField.SetCaption(StringResources.hic(-1775844499));
        positionField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
        positionField.SetPickerVisible(false);
        positionField.Location = new Point(14, 433);
        positionField.SetMaxLength(0);
        positionField.Name = StringResources.hic(-1775843059);
        positionField.Size = new Size(520, 25);
        positionField.TabIndex = 74;
        positionField.SetUseFixValue(false);
        // objectCategoryField
        objectCategoryField.SetRequired(false);
        objectCategoryField.SetFieldEnabled(false);
        objectCategoryField.SetCaption(StringResources.hic(-1775821716));
        objectCategoryField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
        objectCategoryField.SetPickerVisible(false);
        objectCategoryField.Location = new Point(14, 404);
        objectCategoryField.SetMaxLength(0);
        objectCategoryField.Name = StringResources.hic(-1775842862);
        objectCategoryField.Size = new Size(520, 25);
        objectCategoryField.TabIndex = 67;
        objectCategoryField.SetUseFixValue(false);
        // recyclingFeeField
        recyclingFeeField.SetRequired(false);
        recyclingFeeField.SetFieldEnabled(false);
        recyclingFeeField.SetCaption(StringResources.hic(-1775772372));
        recyclingFeeField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Combo);
        recyclingFeeField.SetPickerVisible(false);
        recyclingFeeField.Location = new Point(14, 375);
        recyclingFeeField.SetMaxLength(0);
        recyclingFeeField.Name = StringResources.hic(-1775842870);
        recyclingFeeField.Size = new Size(520, 25);
        recyclingFeeField.TabIndex = 66;
        recyclingFeeField.SetUseFixValue(false);
        // isoCategoryField
        isoCategoryField.SetRequired(false);
        isoCategoryField.SetFieldEnabled(false);
        isoCategoryField.SetCaption(StringResources.hic(-1775880469));
        isoCategoryField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.ButtonText);
        isoCategoryField.SetPickerVisible(true);
        isoCategoryField.Location = new Point(14, 346);
        isoCategoryField.SetMaxLength(0);
        isoCategoryField.Name = StringResources.hic(-1775842912);
        isoCategoryField.Size = new Size(520, 25);
        isoCategoryField.TabIndex = 65;
        isoCategoryField.SetUseFixValue(false);
        // isoNameField
        isoNameField.SetRequired(false);
        isoNameField.SetFieldEnabled(false);
        isoNameField.SetCaption(StringResources.hic(-1775842942));
        isoNameField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
        isoNameField.SetPickerVisible(false);
        isoNameField.Location = new Point(14, 317);
        isoNameField.SetMaxLength(10);
        isoNameField.Name = StringResources.hic(-1775843245);
        isoNameField.Size = new Size(520, 25);
        isoNameField.TabIndex = 64;
        isoNameField.SetUseFixValue(false);
        // abbreviationField
        abbreviationField.SetRequired(false);
        abbreviationField.SetFieldEnabled(false);
        abbreviationField.SetCaption(StringResources.hic(-1775816740));
        abbreviationField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
        abbreviationField.SetPickerVisible(false);
        abbreviationField.Location = new Point(14, 288);
        abbreviationField.SetMaxLength(20);
        abbreviationField.Name = StringResources.hic(-1775843251);
        abbreviationField.Size = new Size(520, 25);
        abbreviationField.TabIndex = 63;
        abbreviationField.SetUseFixValue(false);
        // pluField
        pluField.SetRequired(false);
        pluField.SetFieldEnabled(false);
        pluField.SetCaption(StringResources.hic(-1775778238));
        pluField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
        pluField.SetPickerVisible(false);
        pluField.Location = new Point(14, 260);
        pluField.SetMaxLength(10);
        pluField.Name = StringResources.hic(-1775843292);
        pluField.Size = new Size(520, 25);
        pluField.TabIndex = 62;
        pluField.SetUseFixValue(false);
        // barcodeField
        barcodeField.SetRequired(false);
        barcodeField.SetFieldEnabled(false);
        barcodeField.SetCaption(StringResources.hic(-1775778193));
        barcodeField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
        barcodeField.SetPickerVisible(false);
        barcodeField.Location = new Point(14, 231);
        barcodeField.SetMaxLength(20);
        barcodeField.Name = StringResources.hic(-1775843309);
        barcodeField.Size = new Size(520, 25);
        barcodeField.TabIndex = 61;
        barcodeField.SetUseFixValue(false);
        // catalog4Field
        catalog4Field.SetRequired(false);
        catalog4Field.SetFieldEnabled(false);
        catalog4Field.SetCaption(StringResources.hic(-1775837025));
        catalog4Field.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
        catalog4Field.SetPickerVisible(false);
        catalog4Field.Location = new Point(14, 202);
        catalog4Field.SetMaxLength(20);
        catalog4Field.Name = StringResources.hic(-1775843320);
        catalog4Field.Size = new Size(520, 25);
        catalog4Field.TabIndex = 60;
        catalog4Field.SetUseFixValue(false);
        // catalog3Field
        catalog3Field.SetRequired(false);
        catalog3Field.SetFieldEnabled(false);
        catalog3Field.SetCaption(StringResources.hic(-1775837010));
        catalog3Field.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
        catalog3Field.SetPickerVisible(false);
        catalog3Field.Location = new Point(14, 173);
        catalog3Field.SetMaxLength(20);
        catalog3Field.Name = StringResources.hic(-1775843104);
        catalog3Field.Size = new Size(520, 25);
        catalog3Field.TabIndex = 59;
        catalog3Field.SetUseFixValue(false);
        // catalog2Field
        catalog2Field.SetRequired(false);
        catalog2Field.SetFieldEnabled(false);
        catalog2Field.SetCaption(StringResources.hic(-1775837007));
        catalog2Field.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
        catalog2Field.SetPickerVisible(false);
        catalog2Field.Location = new Point(14, 144);
        catalog2Field.SetMaxLength(20);
        catalog2Field.Name = StringResources.hic(-1775843112);
        catalog2Field.Size = new Size(520, 25);
        catalog2Field.TabIndex = 58;
        catalog2Field.SetUseFixValue(false);
        // catalogField
        catalogField.SetRequired(false);
        catalogField.SetFieldEnabled(false);
        catalogField.SetCaption(StringResources.hic(-1775796694));
        catalogField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
        catalogField.SetPickerVisible(false);
        catalogField.Location = new Point(14, 115);
        catalogField.SetMaxLength(20);
        catalogField.Name = StringResources.hic(-1775843152);
        catalogField.Size = new Size(520, 25);
        catalogField.TabIndex = 57;
        catalogField.SetUseFixValue(false);
        // description4Field
        description4Field.SetRequired(false);
        description4Field.SetFieldEnabled(false);
        description4Field.SetCaption(StringResources.hic(-1775836336));
        description4Field.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
        description4Field.SetPickerVisible(false);
        description4Field.Location = new Point(14, 87);
        description4Field.SetMaxLength(100);
        description4Field.Name = StringResources.hic(-1775843157);
        description4Field.Size = new Size(520, 25);
        description4Field.TabIndex = 56;
        description4Field.SetUseFixValue(false);
        // description3Field
        description3Field.SetRequired(false);
        description3Field.SetFieldEnabled(false);
        description3Field.SetCaption(StringResources.hic(-1775836319));
        description3Field.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
        description3Field.SetPickerVisible(false);
        description3Field.Location = new Point(14, 58);
        description3Field.SetMaxLength(100);
        description3Field.Name = StringResources.hic(-1775843195);
        description3Field.Size = new Size(520, 25);
        description3Field.TabIndex = 55;
        description3Field.SetUseFixValue(false);
        // description2Field
        description2Field.SetRequired(false);
        description2Field.SetFieldEnabled(false);
        description2Field.SetCaption(StringResources.hic(-1775836290));
        description2Field.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
        description2Field.SetPickerVisible(false);
        description2Field.Location = new Point(14, 29);
        description2Field.SetMaxLength(100);
        description2Field.Name = StringResources.hic(-1775842433);
        description2Field.Size = new Size(520, 25);
        description2Field.TabIndex = 54;
        description2Field.SetUseFixValue(false);
        // descriptionField
        descriptionField.SetRequired(false);
        descriptionField.SetFieldEnabled(false);
        descriptionField.SetCaption(StringResources.hic(-1775804206));
        descriptionField.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Text);
        descriptionField.SetPickerVisible(false);
        descriptionField.Location = new Point(14, 0);
        descriptionField.SetMaxLength(100);
        descriptionField.Name = StringResources.hic(-1775842455);
        descriptionField.Size = new Size(520, 25);
        descriptionField.TabIndex = 53;
        descriptionField.SetUseFixValue(false);
        // fieldsHeaderPanel
        fieldsHeaderPanel.Controls.Add(fieldsHeaderLayout);
        fieldsHeaderPanel.Location = new Point(0, 305);
        fieldsHeaderPanel.Name = StringResources.hic(-1775842494);
        fieldsHeaderPanel.Size = new Size(1118, 61);
        fieldsHeaderPanel.TabIndex = 49;
        // fieldsHeaderLayout
        fieldsHeaderLayout.ColumnCount = 1;
        fieldsHeaderLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        fieldsHeaderLayout.Controls.Add(fieldsTitleField, 0, 0);
        fieldsHeaderLayout.Controls.Add(fieldsInfoLabel, 0, 2);
        fieldsHeaderLayout.Dock = DockStyle.Fill;
        fieldsHeaderLayout.Location = new Point(0, 0);
        fieldsHeaderLayout.Margin = new Padding(0);
        fieldsHeaderLayout.Name = StringResources.hic(-1775883168);
        fieldsHeaderLayout.RowCount = 3;
        fieldsHeaderLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 18f));
        fieldsHeaderLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 8f));
        fieldsHeaderLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
        fieldsHeaderLayout.Size = new Size(1118, 61);
        fieldsHeaderLayout.TabIndex = 6;
        // fieldsTitleField
        fieldsTitleField.SetText(StringResources.hic(-1775842509));
        fieldsTitleField.Dock = DockStyle.Fill;
        fieldsTitleField.Location = new Point(0, 0);
        fieldsTitleField.Margin = new Padding(0);
        fieldsTitleField.Name = StringResources.hic(-1775887146);
        fieldsTitleField.Size = new Size(1118, 18);
        fieldsTitleField.TabIndex = 5;
        // fieldsInfoLabel
        fieldsInfoLabel.Dock = DockStyle.Fill;
        fieldsInfoLabel.Location = new Point(14, 26);
        fieldsInfoLabel.Margin = new Padding(14, 0, 0, 0);
        fieldsInfoLabel.Name = StringResources.hic(-1775842536);
        fieldsInfoLabel.Size = new Size(1104, 35);
        fieldsInfoLabel.TabIndex = 0;
        fieldsInfoLabel.Text = StringResources.hic(-1775815831);
        // noteLabel
        noteLabel.AutoSize = true;
        noteLabel.Location = new Point(743, 30);
        noteLabel.Name = StringResources.hic(-1775810801);
        noteLabel.Size = new Size(113, 15);
        noteLabel.TabIndex = 48;
        noteLabel.Text = StringResources.hic(-1775859111);
        // noteTextBox
        noteTextBox.Location = new Point(743, 48);
        noteTextBox.MaxLength = 0;
        noteTextBox.Multiline = true;
        noteTextBox.Name = StringResources.hic(-1775821697);
        noteTextBox.ScrollBars = ScrollBars.Vertical;
        noteTextBox.Size = new Size(370, 66);
        noteTextBox.TabIndex = 47;
        // codeLabel
        codeLabel.AutoSize = true;
        codeLabel.Location = new Point(591, 30);
        codeLabel.Name = StringResources.hic(-1775810563);
        codeLabel.Size = new Size(73, 15);
        codeLabel.TabIndex = 38;
        codeLabel.Text = StringResources.hic(-1775860511);
        // codeTextBox
        codeTextBox.CharacterCasing = CharacterCasing.Upper;
        codeTextBox.Location = new Point(591, 48);
        codeTextBox.MaxLength = 10;
        codeTextBox.Name = StringResources.hic(-1775810578);
        codeTextBox.Size = new Size(144, 23);
        codeTextBox.TabIndex = 35;
        // nameLabel
        nameLabel.AutoSize = true;
        nameLabel.Location = new Point(14, 30);
        nameLabel.Name = StringResources.hic(-1775822361);
        nameLabel.Size = new Size(84, 15);
        nameLabel.TabIndex = 37;
        nameLabel.Text = StringResources.hic(-1775859137);
        // nameTextBox
        nameTextBox.Location = new Point(14, 48);
        nameTextBox.MaxLength = 100;
        nameTextBox.Name = StringResources.hic(-1775822347);
        nameTextBox.Size = new Size(570, 23);
        nameTextBox.TabIndex = 36;
        // sourceTypeComboBox
        sourceTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        sourceTypeComboBox.FormattingEnabled = true;
        sourceTypeComboBox.Items.AddRange(new object[] {
            StringResources.hic(-1775842551),
            StringResources.hic(-1775842326),
            StringResources.hic(-1775842356),
            StringResources.hic(-1775842397)});
        sourceTypeComboBox.Location = new Point(14, 92);
        sourceTypeComboBox.Name = StringResources.hic(-1775842426);
        sourceTypeComboBox.Size = new Size(158, 23);
        sourceTypeComboBox.TabIndex = 14;
        sourceTypeComboBox.SelectedIndexChanged += onCheckButtonsStateEvent;
        // sourceTypeLabel
        sourceTypeLabel.AutoSize = true;
        sourceTypeLabel.Location = new Point(14, 74);
        sourceTypeLabel.Name = StringResources.hic(-1775842692);
        sourceTypeLabel.Size = new Size(71, 15);
        sourceTypeLabel.TabIndex = 13;
        sourceTypeLabel.Text = StringResources.hic(-1775842734);
        // primaryKeyComboBox
        primaryKeyComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        primaryKeyComboBox.FormattingEnabled = true;
        primaryKeyComboBox.Location = new Point(593, 136);
        primaryKeyComboBox.Name = StringResources.hic(-1775842752);
        primaryKeyComboBox.Size = new Size(231, 23);
        primaryKeyComboBox.TabIndex = 10;
        primaryKeyComboBox.SelectedIndexChanged += onCheckButtonsStateEvent;
        // primaryKeyLabel
        primaryKeyLabel.AutoSize = true;
        primaryKeyLabel.Location = new Point(593, 118);
        primaryKeyLabel.Name = StringResources.hic(-1775880474);
        primaryKeyLabel.Size = new Size(79, 15);
        primaryKeyLabel.TabIndex = 9;
        primaryKeyLabel.Text = StringResources.hic(-1775842782);
        // sourceFileLabel
        sourceFileLabel.AutoSize = true;
        sourceFileLabel.Location = new Point(14, 118);
        sourceFileLabel.Name = StringResources.hic(-1775842815);
        sourceFileLabel.Size = new Size(127, 15);
        sourceFileLabel.TabIndex = 7;
        sourceFileLabel.Text = StringResources.hic(-1775875967);
        // dataModeComboBox
        dataModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        dataModeComboBox.FormattingEnabled = true;
        dataModeComboBox.Items.AddRange(new object[] {
            StringResources.hic(-1775842567),
            StringResources.hic(-1775842664),
            StringResources.hic(-1775841963),
            StringResources.hic(-1775841989)});
        dataModeComboBox.Location = new Point(831, 136);
        dataModeComboBox.Name = StringResources.hic(-1775841800);
        dataModeComboBox.Size = new Size(282, 23);
        dataModeComboBox.TabIndex = 5;
        dataModeComboBox.SelectedIndexChanged += onCheckButtonsStateEvent;
        // dataModeLabel
        dataModeLabel.AutoSize = true;
        dataModeLabel.Location = new Point(831, 118);
        dataModeLabel.Name = StringResources.hic(-1775841828);
        dataModeLabel.Size = new Size(226, 15);
        dataModeLabel.TabIndex = 4;
        dataModeLabel.Text = StringResources.hic(-1775841872);
        // headerTextField
        headerTextField.SetText(StringResources.hic(-1775815831));
        headerTextField.Location = new Point(7, 7);
        headerTextField.Name = StringResources.hic(-1775858361);
        headerTextField.Size = new Size(1107, 21);
        headerTextField.TabIndex = 3;
        // headerPanel
        headerPanel.Controls.Add(headerLayout);
        headerPanel.Dock = DockStyle.Top;
        headerPanel.Location = new Point(3, 3);
        headerPanel.Name = StringResources.hic(-1775810672);
        headerPanel.Size = new Size(1122, 85);
        headerPanel.TabIndex = 3;
        // headerLayout
        headerLayout.ColumnCount = 2;
        headerLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 44f));
        headerLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        headerLayout.Controls.Add(headerTitleField, 0, 0);
        headerLayout.Controls.Add(descriptionLabel, 1, 1);
        headerLayout.Controls.Add(headerPictureBox, 0, 1);
        headerLayout.Dock = DockStyle.Fill;
        headerLayout.Location = new Point(0, 0);
        headerLayout.Margin = new Padding(0);
        headerLayout.Name = StringResources.hic(-1775802838);
        headerLayout.Padding = new Padding(7, 0, 15, 0);
        headerLayout.RowCount = 2;
        headerLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 18f));
        headerLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
        headerLayout.Size = new Size(1122, 85);
        headerLayout.TabIndex = 6;
        // headerTitleField
        headerTitleField.SetText(StringResources.hic(-1775810686));
        headerLayout.SetColumnSpan(headerTitleField, 2);
        headerTitleField.Dock = DockStyle.Fill;
        headerTitleField.Location = new Point(7, 0);
        headerTitleField.Margin = new Padding(0);
        headerTitleField.Name = StringResources.hic(-1775810679);
        headerTitleField.Size = new Size(1100, 18);
        headerTitleField.TabIndex = 3;
        // descriptionLabel
        descriptionLabel.Dock = DockStyle.Fill;
        descriptionLabel.ForeColor = SystemColors.ControlText;
        descriptionLabel.Location = new Point(51, 18);
        descriptionLabel.Margin = new Padding(0);
        descriptionLabel.Name = StringResources.hic(-1775801787);
        descriptionLabel.Size = new Size(1056, 67);
        descriptionLabel.TabIndex = 5;
        descriptionLabel.Text = StringResources.hic(-1775815831);
        // headerPictureBox
        headerPictureBox.Dock = DockStyle.Fill;
        headerPictureBox.Image = (Image)resources.GetObject(StringResources.hic(-1775810992));
        headerPictureBox.Location = new Point(15, 18);
        headerPictureBox.Margin = new Padding(8, 0, 0, 0);
        headerPictureBox.Name = StringResources.hic(-1775810993);
        headerPictureBox.Size = new Size(36, 67);
        headerPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
        headerPictureBox.TabIndex = 4;
        headerPictureBox.TabStop = false;
        // toolTip
        toolTip.ShowAlways = true;
        // noteHintLabel
        noteHintLabel.AutoSize = true;
        noteHintLabel.ForeColor = Color.DimGray;
        noteHintLabel.Location = new Point(473, 35);
        noteHintLabel.Name = StringResources.hic(-1775820265);
        noteHintLabel.Size = new Size(161, 13);
        noteHintLabel.TabIndex = 82;
        noteHintLabel.Text = StringResources.hic(-1775842197);
        // ImportSettingsForm
        this.AutoScaleDimensions = new SizeF(7f, 15f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(1136, 751);
        this.Controls.Add(mainTabControl);
        this.Icon = (Icon)resources.GetObject(StringResources.hic(-1775815097));
        this.Name = StringResources.hic(-1775842282);
        this.Text = StringResources.hic(-1775842282);
        this.Controls.SetChildIndex(mainTabControl, 0);
        mainTabControl.ResumeLayout(false);
        mainTabPage.ResumeLayout(false);
        mainPanel.ResumeLayout(false);
        mainPanel.PerformLayout();
        sourceTabControl.ResumeLayout(false);
        targetTabPage.ResumeLayout(false);
        targetPanel.ResumeLayout(false);
        targetPanel.PerformLayout();
        documentTabPage.ResumeLayout(false);
        documentTabPage.PerformLayout();
        fieldsTabControl.ResumeLayout(false);
        addressTabPage.ResumeLayout(false);
        addressScrollPanel.ResumeLayout(false);
        priceListTabPage.ResumeLayout(false);
        priceListScrollPanel.ResumeLayout(false);
        priceListScrollPanel.PerformLayout();
        fieldsHeaderPanel.ResumeLayout(false);
        fieldsHeaderLayout.ResumeLayout(false);
        headerPanel.ResumeLayout(false);
        headerLayout.ResumeLayout(false);
        headerLayout.PerformLayout();
        ((ISupportInitialize)headerPictureBox).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion
}
