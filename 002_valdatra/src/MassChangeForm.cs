/*
 * Edits a MassChangeItem held in BaseObject and runs its bulk change over the items in
 * PolozkyInnerList. LoadFromObject picks one of two pages by ChangesType: checkbox and text box
 * pairs for ZmenaJinychUdaju, or a numeric value with Set, Add or Reset for the other types.
 * SaveToObject copies the inputs back into the item and calls CalculateAndCheckPolozkaMassChanges,
 * which passes them to ApplyMassChange. Outside slider mode it then calls Save on the item. In
 * slider mode (UseTrackBar) the Save button is hidden, SaveToObject runs on each mouse-up and
 * key-up of the slider, and the slider range is stored in user settings under configSettingsKey.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using DevExpress.Utils;

using valdatra;

/// <summary>
/// Okno pro hromadnou změnu údajů na položkách
/// </summary>
internal sealed partial class MassChangeForm : BaseEditForm
{
    #region Proměnné

    /// <summary>
    /// Holds the user-settings key for the slider minimum and maximum. LoadFromObject builds it
    /// from ObjectNameForUserSettings and the ChangesType, so each change type keeps its own range.
    /// ShowTrackBarPanel and SaveTrackBarConfig read it, so LoadFromObject must fill it before
    /// either of them runs.
    /// </summary>
    private string configSettingsKey = string.Empty;

    /// <summary>
    /// InitializeComponent does not create this button. LoadFromObject creates it and adds it to
    /// ToolBar only for types other than ZmenaJinychUdaju; for that type it stays null, which is
    /// why Dispose tests it for null before unhooking Click.
    /// </summary>
    private System.Windows.Forms.ToolStripButton ButtonShowRecalculationPanel;
    #endregion

    #region Konstruktory

    /// <summary>
    /// Builds the controls only; LoadFromObject fills them from BaseObject.
    /// </summary>
    public MassChangeForm()
    {
        InitializeComponent();
    }
    #endregion

    #region Metody
    /// <summary>
    /// Inicializace okna
    /// </summary>
    protected override void LoadFromObject()
    {
        base.LoadFromObject();

        SaveButton.Text = StringResources.GetString(-1775906726);

        // klíč podle konkrétní TAB a dle aplikace
        this.configSettingsKey = String.Format(StringResources.GetString(-1775818314), this.ObjectNameForUserSettings, ((MassChangeItem)BaseObject).ChangesType.ToString());

        // konfigurace okna podle typu
        if (((MassChangeItem)BaseObject).ChangesType == ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaJinychUdaju)
        {
            // hromadná změna jiných údajů na položce
            this.TabControlType.SetSelectedTab(this.TabPagePolozkaConfig);

            this.IconTextFieldHeader.SetText(StringResources.GetString(-1775960172));
            // zaškrtnutí podle aktuální konfigurace
            this.CheckBoxPopis.Checked = ((MassChangeItem)BaseObject).ConfigJineUdaje.UsePopis;
            // Setting Checked raises CheckedChanged. Its handler returns at once while IsLoading
            // is true and otherwise calls UpdateControlStates.
            this.CheckBoxPopis2.Checked = ((MassChangeItem)BaseObject).ConfigJineUdaje.UsePopis2;
            this.CheckBoxPopis3.Checked = ((MassChangeItem)BaseObject).ConfigJineUdaje.UsePopis3;
            this.CheckBoxPopis4.Checked = ((MassChangeItem)BaseObject).ConfigJineUdaje.UsePopis4;
            this.CheckBoxKatalog.Checked = ((MassChangeItem)BaseObject).ConfigJineUdaje.UseKatalog;
            this.CheckBoxKatalog2.Checked = ((MassChangeItem)BaseObject).ConfigJineUdaje.UseKatalog2;
            this.CheckBoxKatalog3.Checked = ((MassChangeItem)BaseObject).ConfigJineUdaje.UseKatalog3;
            this.CheckBoxKatalog4.Checked = ((MassChangeItem)BaseObject).ConfigJineUdaje.UseKatalog4;
            this.CheckBoxPLU.Checked = ((MassChangeItem)BaseObject).ConfigJineUdaje.UsePLU;
            this.CheckBoxCarovyKod.Checked = ((MassChangeItem)BaseObject).ConfigJineUdaje.UseCarovyKod;
            this.CheckBoxZkratka.Checked = ((MassChangeItem)BaseObject).ConfigJineUdaje.UseZkratka;
            this.CheckBoxKodPolozky.Checked = ((MassChangeItem)BaseObject).ConfigJineUdaje.UseKodPolozky;
            this.CheckBoxTextMJ.Checked = ((MassChangeItem)BaseObject).ConfigJineUdaje.UseTextMJ;
            this.CheckBoxPoznamka.Checked = ((MassChangeItem)BaseObject).ConfigJineUdaje.UsePoznamka;
            this.CheckBoxIdentifikator.Checked = ((MassChangeItem)BaseObject).ConfigJineUdaje.UseIdentifikatory;
            // vyplnění aktuální hodnoty do editačních polí
            this.TextBoxPopis.Text = ((MassChangeItem)BaseObject).ConfigJineUdaje.Popis;
            // Every text box gets its stored value, whatever the state of its checkbox.
            // UpdateControlStates only disables the unchecked ones, and SaveToObject writes all of
            // the texts back.
            this.TextBoxPopis2.Text = ((MassChangeItem)BaseObject).ConfigJineUdaje.Popis2;
            this.TextBoxPopis3.Text = ((MassChangeItem)BaseObject).ConfigJineUdaje.Popis3;
            this.TextBoxPopis4.Text = ((MassChangeItem)BaseObject).ConfigJineUdaje.Popis4;
            this.TextBoxKatalog.Text = ((MassChangeItem)BaseObject).ConfigJineUdaje.Katalog;
            this.TextBoxKatalog2.Text = ((MassChangeItem)BaseObject).ConfigJineUdaje.Katalog2;
            this.TextBoxKatalog3.Text = ((MassChangeItem)BaseObject).ConfigJineUdaje.Katalog3;
            this.TextBoxKatalog4.Text = ((MassChangeItem)BaseObject).ConfigJineUdaje.Katalog4;
            // The PLU box maps to PriceLookupCode, and further down Zkratka maps to Abbreviation
            // and Poznamka maps to Note, so the control names and property names differ here.
            this.TextBoxPLU.Text = ((MassChangeItem)BaseObject).ConfigJineUdaje.PriceLookupCode;
            this.TextBoxCarovyKod.Text = ((MassChangeItem)BaseObject).ConfigJineUdaje.CarovyKod;
            this.TextBoxZkratka.Text = ((MassChangeItem)BaseObject).ConfigJineUdaje.Abbreviation;
            this.TextBoxKodPolozky.Text = ((MassChangeItem)BaseObject).ConfigJineUdaje.KodPolozky;
            this.TextBoxTextMJ.Text = ((MassChangeItem)BaseObject).ConfigJineUdaje.TextMJ;
            this.TextBoxPoznamka.Text = ((MassChangeItem)BaseObject).ConfigJineUdaje.Note;
            // The identifier list travels as the FilePathBox path string. SelectIdentifikatory
            // replaces it with the selector's SelectedIDs.
            this.TextBoxIdentifikatory.SetPath(((MassChangeItem)BaseObject).ConfigJineUdaje.Identifikatory);
        }
        else
        {
            // jiné typy (jsou na 1. TAB)
            this.TabControlType.SetSelectedTab(this.TabPageOptions);
            // Starts on the radio-button page. If UseTrackBar is already set, ShowTrackBarPanel
            // switches this to the slider page later in the same load.
            this.TabControlOptions.SetSelectedTab(this.TabPageOptionsSelect);

            // tlačítko pro přepnutí do režimu procentuálního výpočtu
            this.ButtonShowRecalculationPanel = new System.Windows.Forms.ToolStripButton();
            this.ButtonShowRecalculationPanel.Text = StringResources.GetString(-1775960465);
            this.ButtonShowRecalculationPanel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.ButtonShowRecalculationPanel.AutoToolTip = false;
            this.ButtonShowRecalculationPanel.Image = SaveButton.Image;
            // Clicking the button goes through SwitchToTrackBarMode. The button borrows
            // SaveButton's image, and its label comes from resources.
            this.ButtonShowRecalculationPanel.Click += new System.EventHandler(this.ButtonShowRecalculationPanelClick);
            ToolBar.Items.Add(this.ButtonShowRecalculationPanel);

            // These two texts are inserted into the radio-button labels below. For ZmenaSazbyDPH
            // and for any unlisted type they stay empty.
            string textMainData = String.Empty;
            string textAdditionalData = String.Empty;
            // vyplnění popisků
            switch (((MassChangeItem)BaseObject).ChangesType)
            {
                // Each of the next three cases sets the header, the input caption and both label
                // texts for its type.
                case ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaObchPrirazky:
                    this.IconTextFieldHeader.SetText(StringResources.GetString(-1775960534));
                    this.LabelInputLabel.Text = StringResources.GetString(-1775960365);
                    textMainData = StringResources.GetString(-1775960420);
                    textAdditionalData = StringResources.GetString(-1775967877);
                    break;
                case ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaFinMarze:
                    this.IconTextFieldHeader.SetText(StringResources.GetString(-1775967950));
                    this.LabelInputLabel.Text = StringResources.GetString(-1775967987);
                    textMainData = StringResources.GetString(-1775967784);
                    textAdditionalData = StringResources.GetString(-1775967799);
                    break;
                case ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaSlevy:
                    this.IconTextFieldHeader.SetText(StringResources.GetString(-1775967854));
                    this.LabelInputLabel.Text = StringResources.GetString(-1775968139);
                    textMainData = StringResources.GetString(-1775968192);
                    textAdditionalData = StringResources.GetString(-1775968204);
                    break;
                // The VAT rate case sets only the header and caption. Its radio buttons are hidden
                // below.
                case ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaSazbyDPH:
                    this.IconTextFieldHeader.SetText(StringResources.GetString(-1775968239));
                    this.LabelInputLabel.Text = StringResources.GetString(-1775968004);

                    // The slider mode is not offered for the VAT rate, so its toolbar button is
                    // hidden.
                    this.ButtonShowRecalculationPanel.Visible = false;
                    break;
                default:
                    break;
            }

            // Replaces the designer's starting value of 0.00 with the item's current ChangeValue.
            this.NumericTypeInput.SetValue(((MassChangeItem)BaseObject).ChangeValue);

            // This is false only for ZmenaSazbyDPH. The three options are then hidden, but Set is
            // still checked below, so SaveToObject records Set for the VAT rate.
            bool optionsVisible = ((MassChangeItem)BaseObject).ChangesType != ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaSazbyDPH;
            this.RadioButtonOptionsSet.Visible = optionsVisible;
            this.RadioButtonOptionsAdd.Visible = optionsVisible;
            this.RadioButtonOptionsReset.Visible = optionsVisible;

            // Set and Reset receive only the main text; Add receives both the main and the
            // additional text.
            this.RadioButtonOptionsSet.Text = String.Format(StringResources.GetString(-1775968065), textMainData);
            this.RadioButtonOptionsAdd.Text = String.Format(StringResources.GetString(-1775967386), textMainData, textAdditionalData);
            this.RadioButtonOptionsReset.Text = String.Format(StringResources.GetString(-1775967441), textMainData);
            // This default matters. SaveToObject falls back to Reset whenever neither Set nor Add
            // is checked, so leaving nothing checked would record Reset.
            this.RadioButtonOptionsSet.Checked = true;
        }

        // The extra text is left empty for the VAT rate and ZmenaJinychUdaju and is filled in for
        // the three percentage types.
        this.LabelOptionsInfoText.Text = String.Format(StringResources.GetString(-1775967262), ((MassChangeItem)BaseObject).ChangesType == ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaSazbyDPH || ((MassChangeItem)BaseObject).ChangesType == ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaJinychUdaju ? String.Empty : StringResources.GetString(-1775967715));

        // pokud je zapnutý režim práce s TrackBar
        if (((MassChangeItem)BaseObject).UseTrackBar)
        {
            // This runs after configSettingsKey is built, because ShowTrackBarPanel reads the
            // slider range with that key.
            ShowTrackBarPanel();
        }

        // registrace do správy nastavení
        this.RegisterControls(this.Controls);
        // Changes are applied by SaveToObject itself, so closing never asks whether to save.
        this.DoNotUseSaveQuestionDialogBeforeClose = true;
    }

    /// <summary>
    /// Kontrola hodnot a jejich převzetí do objektu
    /// </summary>
    /// <returns>Příznak, zda je OK</returns>
    protected override bool SaveToObject()
    {
        // ret stays false until the last step, so every early return reports failure to the
        // caller.
        bool ret = false;
        if (!base.SaveToObject())
        {
            // If the base check fails, nothing is copied into the item.
            return ret;
        }

        // The ZmenaJinychUdaju branch copies every flag and text without validating them. Any
        // checks happen in ApplyMassChange through CalculateAndCheckPolozkaMassChanges.
        if (((MassChangeItem)BaseObject).ChangesType == ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaJinychUdaju)
        {
            // naplnění vlastnosti objektu primárními daty
            ((MassChangeItem)BaseObject).ConfigJineUdaje.UsePopis = this.CheckBoxPopis.Checked;
            ((MassChangeItem)BaseObject).ConfigJineUdaje.UsePopis2 = this.CheckBoxPopis2.Checked;
            ((MassChangeItem)BaseObject).ConfigJineUdaje.UsePopis3 = this.CheckBoxPopis3.Checked;
            ((MassChangeItem)BaseObject).ConfigJineUdaje.UsePopis4 = this.CheckBoxPopis4.Checked;
            ((MassChangeItem)BaseObject).ConfigJineUdaje.UseKatalog = this.CheckBoxKatalog.Checked;
            ((MassChangeItem)BaseObject).ConfigJineUdaje.UseKatalog2 = this.CheckBoxKatalog2.Checked;
            ((MassChangeItem)BaseObject).ConfigJineUdaje.UseKatalog3 = this.CheckBoxKatalog3.Checked;
            ((MassChangeItem)BaseObject).ConfigJineUdaje.UseKatalog4 = this.CheckBoxKatalog4.Checked;
            ((MassChangeItem)BaseObject).ConfigJineUdaje.UsePLU = this.CheckBoxPLU.Checked;
            ((MassChangeItem)BaseObject).ConfigJineUdaje.UseCarovyKod = this.CheckBoxCarovyKod.Checked;
            ((MassChangeItem)BaseObject).ConfigJineUdaje.UseZkratka = this.CheckBoxZkratka.Checked;
            ((MassChangeItem)BaseObject).ConfigJineUdaje.UseKodPolozky = this.CheckBoxKodPolozky.Checked;
            ((MassChangeItem)BaseObject).ConfigJineUdaje.UseTextMJ = this.CheckBoxTextMJ.Checked;
            ((MassChangeItem)BaseObject).ConfigJineUdaje.UsePoznamka = this.CheckBoxPoznamka.Checked;
            ((MassChangeItem)BaseObject).ConfigJineUdaje.UseIdentifikatory = this.CheckBoxIdentifikator.Checked;

            ((MassChangeItem)BaseObject).ConfigJineUdaje.Popis = this.TextBoxPopis.Text;
            ((MassChangeItem)BaseObject).ConfigJineUdaje.Popis2 = this.TextBoxPopis2.Text;
            ((MassChangeItem)BaseObject).ConfigJineUdaje.Popis3 = this.TextBoxPopis3.Text;
            ((MassChangeItem)BaseObject).ConfigJineUdaje.Popis4 = this.TextBoxPopis4.Text;
            ((MassChangeItem)BaseObject).ConfigJineUdaje.Katalog = this.TextBoxKatalog.Text;
            ((MassChangeItem)BaseObject).ConfigJineUdaje.Katalog2 = this.TextBoxKatalog2.Text;
            ((MassChangeItem)BaseObject).ConfigJineUdaje.Katalog3 = this.TextBoxKatalog3.Text;
            ((MassChangeItem)BaseObject).ConfigJineUdaje.Katalog4 = this.TextBoxKatalog4.Text;
            ((MassChangeItem)BaseObject).ConfigJineUdaje.PriceLookupCode = this.TextBoxPLU.Text;
            ((MassChangeItem)BaseObject).ConfigJineUdaje.CarovyKod = this.TextBoxCarovyKod.Text;
            ((MassChangeItem)BaseObject).ConfigJineUdaje.Abbreviation = this.TextBoxZkratka.Text;
            ((MassChangeItem)BaseObject).ConfigJineUdaje.KodPolozky = this.TextBoxKodPolozky.Text;
            ((MassChangeItem)BaseObject).ConfigJineUdaje.TextMJ = this.TextBoxTextMJ.Text;
            ((MassChangeItem)BaseObject).ConfigJineUdaje.Note = this.TextBoxPoznamka.Text;
            ((MassChangeItem)BaseObject).ConfigJineUdaje.Identifikatory = this.TextBoxIdentifikatory.GetPath();
        }
        else
        {
            // The zero question is skipped in slider mode. There SaveToObject runs on each slider
            // release and starts from 0, so the question would otherwise appear again and again.
            if (!((MassChangeItem)BaseObject).UseTrackBar)
            {
                // kontrola na vynulování obchodní přirážky/finanční marže
                if ((((MassChangeItem)BaseObject).ChangesType == ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaObchPrirazky) || (((MassChangeItem)BaseObject).ChangesType == ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaFinMarze))
                {
                    // Because of short-circuit evaluation, the question appears only when the
                    // value is 0. For ZmenaFinMarze with 0 entered, any answer other than Yes
                    // returns false, and ChangeValue and OptionsType are left unchanged.
                    if ((this.NumericTypeInput.GetValue() == 0) && (((MassChangeItem)BaseObject).BaseApplication.AppMessageShow(StringResources.GetString(-1775967733), StringResources.GetString(-1775808001), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes))
                    {
                        // nepokračuje se
                        return ret;
                    }
                }
            }

            // kontrola na povolenou sazbu DPH
            if ((((MassChangeItem)BaseObject).ChangesType == ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaSazbyDPH) && (this.NumericTypeInput.GetValue() != 0) && (this.NumericTypeInput.GetValue() != ((MassChangeItem)BaseObject).SazbaDPHSnizena) && (this.NumericTypeInput.GetValue() != ((MassChangeItem)BaseObject).SazbaDPHZakladni) && (this.NumericTypeInput.GetValue() != ((MassChangeItem)BaseObject).SazbaDPHDalsi1))
            {
                ((MassChangeItem)BaseObject).BaseApplication.AppMessage(StringResources.GetString(-1775966882));
                // Reached when the VAT rate entered is neither 0 nor one of the item's three
                // rates. For example, with rates of 12, 21 and 15, entering 10 shows the message
                // and stops here.
                return ret;
            }

            // naplnění vlastnosti objektu primárními daty
            ((MassChangeItem)BaseObject).ChangeValue = this.NumericTypeInput.GetValue();

            // Only the checked radio decides OptionsType. Set takes precedence, then Add, and
            // Reset is the fallback.
            if (this.RadioButtonOptionsSet.Checked)
            {
                ((MassChangeItem)BaseObject).OptionsType = OptionsMassChangesObjRalsalioPopDokladTypeEnum.Set;
            }
            else
            {
                if (this.RadioButtonOptionsAdd.Checked)
                {
                    ((MassChangeItem)BaseObject).OptionsType = OptionsMassChangesObjRalsalioPopDokladTypeEnum.Added;
                }
                else
                {
                    ((MassChangeItem)BaseObject).OptionsType = OptionsMassChangesObjRalsalioPopDokladTypeEnum.Reset;
                }
            }
        }

        // volání metody pro zpracování hromadné změny
        if (!this.CalculateAndCheckPolozkaMassChanges())
        {
            // Any error has already been shown by CalculateAndCheckPolozkaMassChanges, so this
            // only stops the save.
            return ret;
        }

        // kontrola dat před změnou (mimo režim TrackBar)
        if (!((MassChangeItem)BaseObject).UseTrackBar && !((MassChangeItem)BaseObject).Save())
        {
            ((MassChangeItem)BaseObject).BaseApplication.AppMessage(String.Format(StringResources.GetString(-1775824133), ((MassChangeItem)BaseObject).ErrorMessage));
            // Save runs only outside slider mode. Its ErrorMessage is shown through a format
            // string and the method returns false.
            return ret;
        }

        // vše v pořádku
        ret = true;
        // Returning true lets the base form go on with its own save handling.
        return ret;
    }

    /// <summary>
    /// Zobrazení panelu s možností procentuálního nastavení
    /// </summary>
    private void ShowTrackBarPanel()
    {
        // update GUI
        SaveButton.Visible = false;
        this.ButtonShowRecalculationPanel.Visible = false;

        // The numeric input becomes read-only because the slider now supplies its value. The info
        // text box stays hidden until a calculation reports text.
        StatusLabel.Text = StringResources.GetString(-1775966787);
        this.NumericTypeInput.ReadOnly = true;
        this.TabControlOptions.Visible = true;
        this.TextBoxInfoCalcMass.Visible = false;

        // This name only feeds the input caption. The VAT rate and ZmenaJinychUdaju fall to
        // default and leave it empty.
        string nameMarzeOpRez = string.Empty;
        switch (((MassChangeItem)BaseObject).ChangesType)
        {
            case ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaObchPrirazky:
                nameMarzeOpRez = StringResources.GetString(-1775966842);
                break;
            case ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaFinMarze:
                nameMarzeOpRez = StringResources.GetString(-1775886586);
                break;
            case ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaSlevy:
                nameMarzeOpRez = StringResources.GetString(-1775967131);
                break;
            default:
                break;
        }

        this.LabelInputLabel.Text = String.Format(StringResources.GetString(-1775967127), nameMarzeOpRez);
        // Slider values are absolute percentages, so Set is forced. Both the value and the slider
        // position start at 0.
        this.RadioButtonOptionsSet.Checked = true;
        this.NumericTypeInput.SetValue(0m);

        TrackBarOption.Value = 0;
        // aplikace uživatelského nastavení, pokud existuje (jinak použití default)
        this.NumericTrackBarMinimum.SetValue(((MassChangeItem)BaseObject).BaseApplication.UserSettings.G(this.configSettingsKey, StringResources.GetString(-1775967204), 0, DBObjectLocationEnum.Agenda));
        // Each range end is read from user settings and falls back to 0 for the minimum and 100
        // for the maximum, the same range the designer gives the slider.
        this.NumericTrackBarMaximum.SetValue(((MassChangeItem)BaseObject).BaseApplication.UserSettings.G(this.configSettingsKey, StringResources.GetString(-1775966985), 100, DBObjectLocationEnum.Agenda));
        // The decimal values are cast to int. Both boxes are set to 0 decimal digits, so a stored
        // range such as −20 to 50 becomes slider bounds of −20 and 50.
        TrackBarOption.Minimum = (int)this.NumericTrackBarMinimum.GetValue();
        TrackBarOption.Maximum = (int)this.NumericTrackBarMaximum.GetValue();
        // The end labels show the range actually applied to the slider.
        this.LabelTrackBarMin.Text = TrackBarOption.Minimum.ToString();
        this.LabelTrackBarMax.Text = TrackBarOption.Maximum.ToString();
        // Selecting the slider page here also takes the user back from the range page after
        // SaveTrackBarConfig.
        this.TabControlOptions.SetSelectedTab(this.TabPageOptionsTrackBar);
    }

    /// <summary>
    /// Kalkulace a kontrola položek před samotnou změnou
    /// </summary>
    /// <returns>Příznak, zda je vše v pořádku</returns>
    private bool CalculateAndCheckPolozkaMassChanges()
    {
        // The input caption turns blue here, and TrackBarOptionScroll turns it black. Blue
        // therefore marks a value that has passed through this method, and black a value still
        // being dragged.
        bool ret = false;
        // nastavení barvy u labelu
        this.LabelInputLabel.ForeColor = Color.FromArgb(0, 162, 232);

        // This is true only for Reset on the numeric types. It suppresses the info output further
        // down.
        bool useCheckBeforeChange = false;
        if (((MassChangeItem)BaseObject).ChangesType != ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaJinychUdaju)
        {
            if (((MassChangeItem)BaseObject).OptionsType == OptionsMassChangesObjRalsalioPopDokladTypeEnum.Reset)
            {
                useCheckBeforeChange = true;
            }
        }

        // nastavení dat pro kalkulaci a kontrolu
        object changeValue = null;
        // changeOptions stays null for ZmenaJinychUdaju, because that type's whole configuration
        // goes in as changeValue.
        object changeOptions = null;

        if (((MassChangeItem)BaseObject).ChangesType == ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaJinychUdaju)
        {
            changeValue = ((MassChangeItem)BaseObject).ConfigJineUdaje;
        }
        else
        {
            changeValue = ((MassChangeItem)BaseObject).ChangeValue;
            changeOptions = ((MassChangeItem)BaseObject).OptionsType;
        }

        // This is true when the grid has any selected rows, for example 3. It is false when
        // nothing is selected.
        bool useOnlySelected = ((MassChangeItem)BaseObject).PolozkyInnerList.MainGrid.SelectedCount > 0;
        bool showPanelInfoText = false;
        string infoTextPanel = string.Empty;

        // nastavení kurzoru
        this.Cursor = Cursors.WaitCursor;

        // The two out values tell this method whether there is info text to show and what it says.
        if (!((MassChangeItem)BaseObject).PolozkyInnerList.ApplyMassChange(((MassChangeItem)BaseObject).ChangesType, changeValue, changeOptions, useOnlySelected, out showPanelInfoText, out infoTextPanel, false))
        {
            // The cursor is restored before the modal message, so the user is not left looking at
            // the wait cursor.
            this.Cursor = Cursors.Default;
            ((MassChangeItem)BaseObject).BaseApplication.AppMessage(((MassChangeItem)BaseObject).PolozkyInnerList.ErrorMessage);
            return ret;
        }

        // nastavení kurzoru
        this.Cursor = Cursors.Default;

        // The box is hidden before each run, so text from an earlier slider release does not stay
        // visible.
        this.TextBoxInfoCalcMass.Visible = false;
        // Info text is shown only when ApplyMassChange reports some and the option is not Reset.
        if (showPanelInfoText && !useCheckBeforeChange)
        {
            if (((MassChangeItem)BaseObject).UseTrackBar)
            {
                // režim TrackBar - informace přímo v okně
                this.TextBoxInfoCalcMass.Text = infoTextPanel;
                // In slider mode the text appears inline, next to the slider.
                this.TextBoxInfoCalcMass.Visible = true;
            }
            else
            {
                // jiný režim - zobrazení protokolu
                using (ProtocolDialog protocolDialog = new ProtocolDialog(((MassChangeItem)BaseObject).BaseApplication))
                {
                    // Outside slider mode the text opens in a ProtocolDialog, which the using
                    // block disposes afterwards.
                    protocolDialog.EditProtocol(infoTextPanel);
                }
            }
        }

        // vše proběhlo v pořádku
        ret = true;
        // Reaching here means ApplyMassChange succeeded; saving the item is left to the caller.
        return ret;
    }

    /// <summary>
    /// Přepnutí do režimu procentuálního výpočtu
    /// </summary>
    private void SwitchToTrackBarMode()
    {
        ((MassChangeItem)BaseObject).UseTrackBar = true;
        // UseTrackBar is set before the panel is shown. Later SaveToObject calls therefore skip
        // the zero question and Save.
        ShowTrackBarPanel();
    }

    /// <summary>
    /// Výběr identifikátorů
    /// </summary>
    private void SelectIdentifikatory()
    {
        // The selector starts from the identifiers currently in the path box.
        using (ObjectSelector2 selector = new ObjectSelector2(((MassChangeItem)BaseObject).BaseApplication, StringResources.GetString(-1775881189), DBObjectLocationEnum.Agenda, StringResources.GetString(-1775816740), this.TextBoxIdentifikatory.GetPath()))
        {
            selector.IdsAsBracketsString = true;
            selector.WindowCaption = StringResources.GetString(-1775880969);
            selector.InfoText = StringResources.GetString(-1775966994);
            selector.NonExistentIDWarningMessage = StringResources.GetString(-1775880241);
            // Only a confirmed selection changes the path and sets WasChangeInComponent;
            // cancelling leaves both unchanged.
            if (selector.ShowObjectSelector())
            {
                this.TextBoxIdentifikatory.SetPath(selector.SelectedIDs);
                this.WasChangeInComponent = true;
            }
        }
    }

    /// <summary>
    /// Zobrazuje stránku s konfigurováním procent
    /// </summary>
    private void ShowManualConfigPage()
    {
        // The minimum and maximum boxes on this page still hold the values that ShowTrackBarPanel
        // last loaded.
        this.TabControlOptions.SetSelectedTab(this.TabPageOptionsManualConfigRecalc);
    }

    /// <summary>
    /// Uloží do uživatelského nastavení minimální a maximální hodnoty pro procentuální výpočet
    /// </summary>
    private void SaveTrackBarConfig()
    {
        // The range must satisfy minimum ≤ 0 < maximum, which keeps the starting value of 0 inside
        // the slider range. For example, −20/50 is accepted, while 5/50 and −20/0 are rejected
        // before anything is stored.
        if (this.NumericTrackBarMinimum.GetValue() > 0)
        {
            ((MassChangeItem)BaseObject).BaseApplication.AppMessageShow(StringResources.GetString(-1775966371));
            return;
        }

        if (this.NumericTrackBarMaximum.GetValue() <= 0)
        {
            ((MassChangeItem)BaseObject).BaseApplication.AppMessageShow(StringResources.GetString(-1775966210));
            // Nothing is stored when either check fails, and the config page stays open.
            return;
        }

        // uložení hodnot do uživatelského nastavení
        ((MassChangeItem)BaseObject).BaseApplication.UserSettings.S(this.configSettingsKey, StringResources.GetString(-1775967204), (int)this.NumericTrackBarMinimum.GetValue(), DBObjectLocationEnum.Agenda);
        ((MassChangeItem)BaseObject).BaseApplication.UserSettings.S(this.configSettingsKey, StringResources.GetString(-1775966985), (int)this.NumericTrackBarMaximum.GetValue(), DBObjectLocationEnum.Agenda);

        // Reloads the range just saved, resets the value to 0 and returns to the slider page.
        this.ShowTrackBarPanel();
    }

    /// <summary>
    /// Zobrazuje stránku s procentuálním nastavením
    /// </summary>
    private void ShowTrackBarPage()
    {
        // Returns without saving. The edited boxes keep their unsaved values until
        // ShowTrackBarPanel reloads them.
        this.TabControlOptions.SetSelectedTab(this.TabPageOptionsTrackBar);
    }

    /// <summary>
    /// Zobrazení nápovědy
    /// </summary>
    private void ShowHelpTopic()
    {
        // Opens a fixed topic in the help file named by BaseApplication.
        Help.ShowHelp(this, ((MassChangeItem)BaseObject).BaseApplication.ProgramHelpFile, StringResources.GetString(-1775886863));
    }

    /// <summary>
    /// Aktualizace stavu ovládacích prvků
    /// </summary>
    protected override void UpdateControlStates()
    {
        base.UpdateControlStates();

        // Only the page currently shown by TabControlType is updated.
        if (this.TabControlType.GetSelectedTab() == this.TabPageOptions)
        {
            // Reset needs no value, so the input is disabled while Reset is checked.
            this.NumericTypeInput.Enabled = !this.RadioButtonOptionsReset.Checked;
            // The help link appears only for ZmenaFinMarze and ZmenaObchPrirazky.
            this.HelpLink.Visible = ((MassChangeItem)BaseObject).ChangesType == ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaFinMarze || ((MassChangeItem)BaseObject).ChangesType == ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaObchPrirazky;
        }

        if (this.TabControlType.GetSelectedTab() == this.TabPagePolozkaConfig)
        {
            // povolení/zakázání editačních polí
            this.TextBoxPopis.Enabled = this.CheckBoxPopis.Checked;
            // Each text box is enabled exactly when its checkbox is checked. SaveToObject still
            // saves the disabled text.
            this.TextBoxPopis2.Enabled = this.CheckBoxPopis2.Checked;
            this.TextBoxPopis3.Enabled = this.CheckBoxPopis3.Checked;
            this.TextBoxPopis4.Enabled = this.CheckBoxPopis4.Checked;
            this.TextBoxKatalog.Enabled = this.CheckBoxKatalog.Checked;
            this.TextBoxKatalog2.Enabled = this.CheckBoxKatalog2.Checked;
            this.TextBoxKatalog3.Enabled = this.CheckBoxKatalog3.Checked;
            this.TextBoxKatalog4.Enabled = this.CheckBoxKatalog4.Checked;
            this.TextBoxPLU.Enabled = this.CheckBoxPLU.Checked;
            this.TextBoxCarovyKod.Enabled = this.CheckBoxCarovyKod.Checked;
            this.TextBoxZkratka.Enabled = this.CheckBoxZkratka.Checked;
            this.TextBoxKodPolozky.Enabled = this.CheckBoxKodPolozky.Checked;
            this.TextBoxTextMJ.Enabled = this.CheckBoxTextMJ.Checked;
            this.TextBoxPoznamka.Enabled = this.CheckBoxPoznamka.Checked;
            this.TextBoxIdentifikatory.Enabled = this.CheckBoxIdentifikator.Checked;
        }
    }

    /// <summary>
    /// Enter v poznámce nezavírá okno
    /// </summary>
    protected override void HandleKeyDown(object sender, KeyEventArgs e)
    {
        // Enter without Ctrl in the note box stops here, before the base handler. Ctrl+Enter still
        // passes through.
        if (this.TextBoxPoznamka.Focused && !e.Control && e.KeyCode == Keys.Return)
        {
            return;
        }

        base.HandleKeyDown(sender, e);
    }

    #endregion

    #region Eventy

    /// <summary>
    /// Přepnutí do režimu procentuálního výpočtu
    /// </summary>
    private void ButtonShowRecalculationPanelClick(object sender, EventArgs e)
    {
        SwitchToTrackBarMode();
    }

    /// <summary>
    /// Nastavení fokusu po zobrazení okna
    /// </summary>
    private void FormShown(object sender, EventArgs e)
    {
        // Any exception from Select is caught and ignored, so a focus failure does not interrupt
        // showing the form.
        try
        {
            // Focus moves to the numeric input only on the options page; the other-data page keeps
            // its default focus.
            if (this.TabControlType.GetSelectedTab() == this.TabPageOptions)
            {
                this.NumericTypeInput.Select();
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Povoluje nebo zakazuje nabídku doplňkových informací u jednotlivých možností
    /// </summary>
    private void RadioButtonOptionsSetCheckedChanged(object sender, EventArgs e)
    {
        // Skips updates while IsLoading, when LoadFromObject sets the checked state.
        if (this.IsLoading)
        {
            return;
        }

        // Switching radios fires CheckedChanged on both the old and the new one. Acting only on
        // the newly checked one runs UpdateControlStates once per switch.
        if (this.RadioButtonOptionsSet.Checked)
        {
            UpdateControlStates();
        }
    }

    /// <summary>
    /// Povoluje nebo zakazuje nabídku doplňkových informací u jednotlivých možností
    /// </summary>
    private void RadioButtonOptionsAddCheckedChanged(object sender, EventArgs e)
    {
        if (this.IsLoading)
        {
            return;
        }

        if (this.RadioButtonOptionsAdd.Checked)
        {
            UpdateControlStates();
        }
    }

    /// <summary>
    /// Povoluje nebo zakazuje nabídku doplňkových informací u jednotlivých možností
    /// </summary>
    private void RadioButtonOptionsResetCheckedChanged(object sender, EventArgs e)
    {
        if (this.IsLoading)
        {
            return;
        }

        if (this.RadioButtonOptionsReset.Checked)
        {
            UpdateControlStates();
        }
    }

    /// <summary>
    /// Výběr identifikátorů
    /// </summary>
    private void TextBoxIdentifikatoryBrowseRequested(object sender, EventArgs e)
    {
        SelectIdentifikatory();
    }

    /// <summary>
    /// Propadnutí changed na checkboxech
    /// </summary>
    private void CheckBoxPodminkyKontrolyOnCheckedChanged(object sender, EventArgs e)
    {
        // The same guard is shared by all fifteen checkboxes. Outside loading, each toggle
        // refreshes the enabled text boxes.
        if (this.IsLoading)
        {
            return;
        }

        UpdateControlStates();
    }

    /// <summary>
    /// Převzetí hodnoty z TrackBar
    /// </summary>
    private void TrackBarOptionScroll(object sender, EventArgs e)
    {
        // Only mirrors the slider position into the input. The change is applied on mouse-up or
        // key-up, not while scrolling.
        this.NumericTypeInput.SetValue(TrackBarOption.Value);
        this.LabelInputLabel.ForeColor = Color.Black;
        // DoEvents processes pending window messages, so the input and caption repaint while the
        // user drags.
        Application.DoEvents();
    }

    /// <summary>
    /// Provedení změny po dokončení posunu TrackBar
    /// </summary>
    private void TrackBarQuestionMouseUp(object sender, MouseEventArgs e)
    {
        // Every mouse release on the slider applies the change straight away through SaveToObject.
        // There is no Save button in this mode, because ShowTrackBarPanel hides it.
        this.SaveToObject();
    }

    /// <summary>
    /// Provedení změny po dokončení posunu TrackBar
    /// </summary>
    private void TrackBarQuestionKeyUp(object sender, KeyEventArgs e)
    {
        // There is no key filter, so releasing any key while the slider has focus, such as an
        // arrow key, runs the whole save path.
        this.SaveToObject();
    }

    /// <summary>
    /// Zobrazuje stránku s konfigurováním procent
    /// </summary>
    private void LinkLabelConfigureScaleOptionClick(object sender, LinkLabelLinkClickedEventArgs e)
    {
        // Opens the page where the slider minimum and maximum are edited.
        ShowManualConfigPage();
    }

    /// <summary>
    /// Uložení konfigurace procent
    /// </summary>
    private void LinkLabelSaveConfigClick(object sender, LinkLabelLinkClickedEventArgs e)
    {
        // Validates and stores the edited slider range through SaveTrackBarConfig.
        SaveTrackBarConfig();
    }

    /// <summary>
    /// Zobrazuje stránku s procentuálním nastavením
    /// </summary>
    private void LinkLabelReturnOptionClick(object sender, LinkLabelLinkClickedEventArgs e)
    {
        // Returns to the slider page without storing the edited range.
        ShowTrackBarPage();
    }

    /// <summary>
    /// Zobrazení nápovědy
    /// </summary>
    private void LinkLabelInfoClick(object sender, HyperlinkClickEventArgs e)
    {
        // The help link is a hyperlink label; clicking it opens the help topic.
        ShowHelpTopic();
    }
    #endregion
}
