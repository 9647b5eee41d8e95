/*
 * Edits the settings of a price-list import held in BaseObject as PriceListImport, then saves them
 * and runs the import. LoadFromObject builds the toolbar buttons, the key list, the field menu and
 * the picker handlers, and then calls LoadControls to copy the object's values into the controls.
 * SaveToObject calls CheckControls, which validates the key and copies the controls back through
 * SaveFieldEditor, and then calls Save and RunImport. Each field editor pairs a source column,
 * filled by SelectColumn through the import wizard, with an optional fixed value whose kind
 * decides how it is read and written. UpdateControlStates shows or hides the dependent controls,
 * and AgendaConfig lets the settings be stored and reloaded by name.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

/// <summary>
/// Formulář pro nastavení importu ceníku
/// </summary>
internal sealed partial class ImportSettingsEditor : BaseEditForm
{
  /// <summary>
  /// The designer does not create this button; LoadFromObject does. It stays null until then, which
  /// is why Dispose checks it for null before detaching its Click handler.
  /// </summary>
  private ToolStripButton toolStripButton_SaveSettings;
  /// <summary>
  /// LoadFromObject builds this button next to the save button. Its Click handler opens the
  /// settings dialog in read mode and, on success, refills every control from the object.
  /// </summary>
  private ToolStripButton toolStripButton_LoadSettings;

  /// <summary>
  /// Konstruktor
  /// </summary>
  public ImportSettingsEditor()
  {
    // Builds the designer controls only. Nothing is read from the import object here;
    // LoadFromObject does that.
    InitializeComponent();
  }

  /// <summary>
  /// Připraví obsah formuláře
  /// </summary>
  protected override void LoadFromObject()
  {
    // The base setup runs first. The rest of this method uses members of the base form, such as
    // HeaderLabel and HlavniToolstrip.
    base.LoadFromObject();

    HeaderLabel.Text = StringResources.GetString(-1776020335);

    // Both settings buttons are aligned right and show both image and text. Their Click handlers
    // are attached here and detached again in Dispose.
    toolStripButton_SaveSettings = new ToolStripButton();
    toolStripButton_SaveSettings.Text = StringResources.GetString(-1776020338);
    toolStripButton_SaveSettings.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
    toolStripButton_SaveSettings.AutoToolTip = false;
    toolStripButton_SaveSettings.Image = ImageResources.GetBitmapResource18();
    toolStripButton_SaveSettings.Alignment = ToolStripItemAlignment.Right;
    toolStripButton_SaveSettings.Click += new EventHandler(toolStripButton_SaveSettings_Click);
    HlavniToolstrip.Items.Add(toolStripButton_SaveSettings);

    toolStripButton_LoadSettings = new ToolStripButton();
    toolStripButton_LoadSettings.Text = StringResources.GetString(-1776019627);
    toolStripButton_LoadSettings.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
    toolStripButton_LoadSettings.AutoToolTip = false;
    toolStripButton_LoadSettings.Image = ImageResources.GetBitmapResource19();
    toolStripButton_LoadSettings.Alignment = ToolStripItemAlignment.Right;
    toolStripButton_LoadSettings.Click += new EventHandler(toolStripButton_LoadSettings_Click);
    HlavniToolstrip.Items.Add(toolStripButton_LoadSettings);

    // Each field editor's right picker asks for a source column. Every handler wired here calls
    // SelectColumn with that editor's definition text and writes a non-empty result back into the
    // same picker. Dispose removes each of these registrations one by one.
    fieldEditor_Popis.rightValuePicker.AddBrowseRequested(new EventHandler(fieldEditor_Popis_BrowseRequested));
    fieldEditor_Popis2.rightValuePicker.AddBrowseRequested(new EventHandler(fieldEditor_Popis2_BrowseRequested));
    fieldEditor_Popis3.rightValuePicker.AddBrowseRequested(new EventHandler(fieldEditor_Popis3_BrowseRequested));
    fieldEditor_Popis4.rightValuePicker.AddBrowseRequested(new EventHandler(fieldEditor_Popis4_BrowseRequested));
    fieldEditor_Katalog.rightValuePicker.AddBrowseRequested(new EventHandler(fieldEditor_Katalog_BrowseRequested));
    fieldEditor_Katalog2.rightValuePicker.AddBrowseRequested(new EventHandler(fieldEditor_Katalog2_BrowseRequested));
    fieldEditor_Katalog3.rightValuePicker.AddBrowseRequested(new EventHandler(fieldEditor_Katalog3_BrowseRequested));
    fieldEditor_Katalog4.rightValuePicker.AddBrowseRequested(new EventHandler(fieldEditor_Katalog4_BrowseRequested));
    fieldEditor_CarovyKod.rightValuePicker.AddBrowseRequested(new EventHandler(fieldEditor_CarovyKod_BrowseRequested));
    fieldEditor_Code1.rightValuePicker.AddBrowseRequested(new EventHandler(fieldEditor_Code1_BrowseRequested));
    fieldEditor_PLU.rightValuePicker.AddBrowseRequested(new EventHandler(fieldEditor_PLU_BrowseRequested));
    fieldEditor_AgendaReference.rightValuePicker.AddBrowseRequested(new EventHandler(fieldEditor_AgendaReference_BrowseRequested));
    // AgendaReference is the only editor whose left picker is also wired. It opens an object
    // selector instead of the import wizard, so it fills the fixed value rather than the column.
    fieldEditor_AgendaReference.leftValuePicker.AddBrowseRequested(new EventHandler(fieldEditor_AgendaReference_PickRequested));
    fieldEditor_Zkratka.rightValuePicker.AddBrowseRequested(new EventHandler(fieldEditor_Zkratka_BrowseRequested));
    fieldEditor_Note.rightValuePicker.AddBrowseRequested(new EventHandler(fieldEditor_Note_BrowseRequested));
    fieldEditor_ID.rightValuePicker.AddBrowseRequested(new EventHandler(fieldEditor_ID_BrowseRequested));
    fieldEditor_Price.rightValuePicker.AddBrowseRequested(new EventHandler(fieldEditor_Price_BrowseRequested));
    fieldEditor_Number1.rightValuePicker.AddBrowseRequested(new EventHandler(fieldEditor_Number1_BrowseRequested));
    fieldEditor_VatChoice.rightValuePicker.AddBrowseRequested(new EventHandler(fieldEditor_VatChoice_BrowseRequested));
    fieldEditor_VatValue.rightValuePicker.AddBrowseRequested(new EventHandler(fieldEditor_VatValue_BrowseRequested));
    fieldEditor_Number2.rightValuePicker.AddBrowseRequested(new EventHandler(fieldEditor_Number2_BrowseRequested));
    fieldEditor_Number3.rightValuePicker.AddBrowseRequested(new EventHandler(fieldEditor_Number3_BrowseRequested));
    fieldEditor_Code2.rightValuePicker.AddBrowseRequested(new EventHandler(fieldEditor_Code2_BrowseRequested));

    // Thirteen entries, indexes 0 to 12. Index 0 turns off every key check in CheckControls and
    // hides the key options in UpdateControlStates. Most entries reuse the same string resources
    // as the matching editors' captions in the designer, so the list reads like the editor labels.
    comboBox_PrimaryKey.Items.Add(StringResources.GetString(-1776019656));
    comboBox_PrimaryKey.Items.Add(StringResources.GetString(-1775796694));
    comboBox_PrimaryKey.Items.Add(StringResources.GetString(-1775837007));
    comboBox_PrimaryKey.Items.Add(StringResources.GetString(-1775837010));
    comboBox_PrimaryKey.Items.Add(StringResources.GetString(-1775837025));
    comboBox_PrimaryKey.Items.Add(StringResources.GetString(-1775837044));
    comboBox_PrimaryKey.Items.Add(StringResources.GetString(-1775816740));
    comboBox_PrimaryKey.Items.Add(StringResources.GetString(-1775778193));
    comboBox_PrimaryKey.Items.Add(StringResources.GetString(-1775804206));
    comboBox_PrimaryKey.Items.Add(StringResources.GetString(-1775836290));
    comboBox_PrimaryKey.Items.Add(StringResources.GetString(-1775836319));
    comboBox_PrimaryKey.Items.Add(StringResources.GetString(-1775836336));
    comboBox_PrimaryKey.Items.Add(StringResources.GetString(-1776019537));

    // The menu is cleared before it is refilled, so calling this method again does not duplicate
    // the items. One item is made for each key of ImportDefSelectList.
    contextMenuStrip_Fields.Items.Clear();
    foreach (KeyValuePair<string, ImportFieldInfo> de in (BaseObject as PriceListImport).ImportDefSelectList)
    {
      // The key skipped here is the one LoadControls pairs with fieldEditor_ID, so the ID field
      // can never be added to or removed from the selected-fields text.
      if (de.Key == StringResources.GetString(-1775833073)) continue;

      // The item text is the key passed through a format string. FieldMenuItem_Click adds or
      // removes exactly this text as a substring of textBox_CenikSelectedFields, so the formatted
      // text is the unit stored in CenikSelectedFields. One shared handler serves every item and
      // reads the menu's Tag to tell adding from removing.
      ToolStripMenuItem tsmi = new ToolStripMenuItem(string.Format(StringResources.GetString(-1775862636), de.Key));
      tsmi.Click += new EventHandler(FieldMenuItem_Click);
      contextMenuStrip_Fields.Items.Add(tsmi);
    }

    button_OpenFile.Image = ImageResources.GetBitmapResource15();

    // The VAT choice combo gets exactly two items. LoadFieldEditor and SaveFieldEditor store its
    // fixed value as the selected index, so a stored fixed value of 0 or 1 picks one of these two
    // items.
    fieldEditor_VatChoice.choiceComboBox.Items.Clear();
    fieldEditor_VatChoice.choiceComboBox.Items.Add(StringResources.GetString(-1775905671));
    fieldEditor_VatChoice.choiceComboBox.Items.Add(StringResources.GetString(-1775905712));

    // This has to run after the key items and the choice items above are added. LoadControls sets
    // SelectedIndex on those lists, and setting an index past the end of a list would throw.
    LoadControls();

    RegisterControls(Controls);

    DoNotUseSaveQuestionDialogBeforeClose = true;
  }

  /// <summary>
  /// Načte data z objektu do formuláře
  /// </summary>
  private void LoadControls()
  {
    // Each enum is cast to int and used as a combo index, so every designer item list must follow
    // its enum's order. CheckControls casts the indexes back when saving.
    comboBox_SourceType.SelectedIndex = (int)(BaseObject as PriceListImport).ImportSourceType;
    comboBox_DecimalSeparator.SelectedIndex = (int)(BaseObject as PriceListImport).ImportDecimalSeparatorType;
    checkBox_FirstRowIsColHeader.Checked = (BaseObject as PriceListImport).FirstRowIsColHeader;
    comboBox_ColumnFindType.SelectedIndex = (int)(BaseObject as PriceListImport).ImportColFindType;
    filePathBox_SourceFile.SetPath((BaseObject as PriceListImport).SourceFileName);

    // Setting these indexes and check states raises the change events. Their handlers refresh
    // control states only when FormIsOpening is false.
    comboBox_PrimaryKey.SelectedIndex = (int)(BaseObject as PriceListImport).Cenik_PrimaryKeyType;
    checkBox_NotFoundCenikUseVolnaPolozka.Checked = (BaseObject as PriceListImport).NotFoundCenikUseVolnaPolozka;
    checkBox_FoundCenikUseSelectedFields.Checked = (BaseObject as PriceListImport).FoundCenikUseSelectedFields;
    // CenikSelectedFields is shown unchanged in the read-only text box. After loading, only the
    // add, remove and clear buttons change it on the form.
    textBox_CenikSelectedFields.Text = (BaseObject as PriceListImport).CenikSelectedFields;
    checkBox_AddPoplatky.Checked = (BaseObject as PriceListImport).AddPoplatky;
    checkBox_AddPrislusenstvi.Checked = (BaseObject as PriceListImport).AddPrislusenstvi;

    checkBox_IgnoreConversionErrors.Checked = (BaseObject as PriceListImport).IgnoreConversionErrors;

    // These key-to-editor pairs must stay the same as the ones in CheckControls, which writes each
    // editor back into the same ImportFieldInfo object.
    LoadFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775796994)], fieldEditor_Popis);
    LoadFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775773030)], fieldEditor_Popis2);
    LoadFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775773041)], fieldEditor_Popis3);
    LoadFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775772304)], fieldEditor_Popis4);
    LoadFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775796694)], fieldEditor_Katalog);
    LoadFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775772315)], fieldEditor_Katalog2);
    LoadFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775772332)], fieldEditor_Katalog3);
    LoadFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775772345)], fieldEditor_Katalog4);
    LoadFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775772356)], fieldEditor_CarovyKod);
    LoadFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775797785)], fieldEditor_Code1);
    LoadFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775772362)], fieldEditor_PLU);
    LoadFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775772172)], fieldEditor_AgendaReference);
    LoadFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775816740)], fieldEditor_Zkratka);
    LoadFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1776009980)], fieldEditor_Note);
    LoadFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775833073)], fieldEditor_ID);
    LoadFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775796493)], fieldEditor_Price);
    LoadFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775881890)], fieldEditor_Number1);
    LoadFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775881907)], fieldEditor_VatChoice);
    LoadFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775796583)], fieldEditor_VatValue);
    LoadFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775796600)], fieldEditor_Number2);
    LoadFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775796735)], fieldEditor_Number3);
    LoadFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775796708)], fieldEditor_Code2);

    // When CurrentFirma.PlatceDPH is false, both VAT editors are unticked and hidden. Because
    // SaveFieldEditor stores FieldEnabled only for visible editors, both are then saved as
    // disabled.
    if (!(BaseObject as PriceListImport).BaseApplication.CurrentFirma.PlatceDPH)
    {
      fieldEditor_VatValue.enableCheckBox.Checked = false;
      fieldEditor_VatValue.Visible = false;
      fieldEditor_VatChoice.enableCheckBox.Checked = false;
      fieldEditor_VatChoice.Visible = false;
    }

    // The price caption picks one of two string resources using the same PlatceDPH flag that hides
    // the VAT editors above.
    fieldEditor_Price.SetCaption((BaseObject as PriceListImport).BaseApplication.CurrentFirma.PlatceDPH ? StringResources.GetString(-1776019577) : StringResources.GetString(-1775803991));
  }

  /// <summary>
  /// Uloží data z formuláře do objektu a spustí import
  /// </summary>
  protected override bool SaveToObject()
  {
    // bRet stays false on every early return. The caller sees success only after the base save,
    // the clipboard check and CheckControls pass, Save succeeds and RunImport returns true.
    bool bRet = false;

    if (!base.SaveToObject()) return bRet;

    // Source type 1 reads no file; UpdateControlStates hides the file box for it and SelectColumn
    // skips the file check. Empty clipboard text therefore stops the save here, before any field
    // is validated.
    if (comboBox_SourceType.SelectedIndex == 1 && string.IsNullOrEmpty(Clipboard.GetText()))
    {
      (BaseObject as PriceListImport).BaseApplication.PermissionWarningMessage(StringResources.GetString(-1775913919));
      return bRet;
    }
    // CheckControls both validates the controls and copies their values into the object, so Save
    // below stores what the form shows.
    if (!CheckControls()) return bRet;
    // If Save fails, its ErrorMessage is shown and the form stays on the main tab without
    // importing.
    if (!(BaseObject as PriceListImport).Save())
    {
      (BaseObject as PriceListImport).BaseApplication.UserErrorMessage(string.Format(StringResources.GetString(-1775824133), ((PriceListImport)BaseObject).ErrorMessage));
      return bRet;
    }
    // The progress page is selected, and painted through DoEvents, before RunImport starts.
    ShowProgressTab();

    // On failure the main tab and toolbar come back, so the settings can be changed and the save
    // tried again.
    if (!(BaseObject as PriceListImport).RunImport())
    {
      (BaseObject as PriceListImport).BaseApplication.UserErrorMessage(string.Format(StringResources.GetString(-1776019846), ((PriceListImport)BaseObject).ErrorMessage));
      ShowMainTab();
      return bRet;
    }

    bRet = true;
    return bRet;
  }

  /// <summary>
  /// Zkontroluje zadané údaje
  /// </summary>
  /// <returns></returns>
  private bool CheckControls()
  {
    bool bRet = false;

    // With key index 0 the key checks are skipped, but the settings and field editors below are
    // still copied into the object.
    if (comboBox_PrimaryKey.SelectedIndex > 0)
    {
      ValueEditorControl ciPrimary = null;
      // The combo index is cast straight to the key enum, so the order of the items added in
      // LoadFromObject must match the enum order. Index 0 never reaches this switch because of
      // the check above.
      switch ((valdatra.ImportCenikPrimaryKeyTypeEnum)comboBox_PrimaryKey.SelectedIndex)
      {
        case valdatra.ImportCenikPrimaryKeyTypeEnum.Katalog: ciPrimary = fieldEditor_Katalog; break;
        case valdatra.ImportCenikPrimaryKeyTypeEnum.Katalog2: ciPrimary = fieldEditor_Katalog2; break;
        case valdatra.ImportCenikPrimaryKeyTypeEnum.Katalog3: ciPrimary = fieldEditor_Katalog3; break;
        case valdatra.ImportCenikPrimaryKeyTypeEnum.Katalog4: ciPrimary = fieldEditor_Katalog4; break;
        case valdatra.ImportCenikPrimaryKeyTypeEnum.PLU: ciPrimary = fieldEditor_PLU; break;
        case valdatra.ImportCenikPrimaryKeyTypeEnum.Zkratka: ciPrimary = fieldEditor_Zkratka; break;
        case valdatra.ImportCenikPrimaryKeyTypeEnum.CarovyKod: ciPrimary = fieldEditor_CarovyKod; break;
        case valdatra.ImportCenikPrimaryKeyTypeEnum.Popis: ciPrimary = fieldEditor_Popis; break;
        case valdatra.ImportCenikPrimaryKeyTypeEnum.Popis2: ciPrimary = fieldEditor_Popis2; break;
        case valdatra.ImportCenikPrimaryKeyTypeEnum.Popis3: ciPrimary = fieldEditor_Popis3; break;
        case valdatra.ImportCenikPrimaryKeyTypeEnum.Popis4: ciPrimary = fieldEditor_Popis4; break;
        case valdatra.ImportCenikPrimaryKeyTypeEnum.ID: ciPrimary = fieldEditor_ID; break;
      }

      // The key checks run only when the chosen key's editor is visible; a hidden key editor skips
      // all three of them.
      if (ciPrimary.Visible)
      {
        // The key field must read its value from a column. It has to be enabled and must not use a
        // fixed value; otherwise a warning naming its caption stops the save.
        if (!ciPrimary.GetFieldEnabled())
        {
          (BaseObject as PriceListImport).BaseApplication.PermissionWarningMessage(string.Format(StringResources.GetString(-1776019878), ciPrimary.enableCheckBox.Text));
          return bRet;
        }
        if (ciPrimary.GetUseFixValue())
        {
          (BaseObject as PriceListImport).BaseApplication.PermissionWarningMessage(string.Format(StringResources.GetString(-1776019126), ciPrimary.enableCheckBox.Text));
          return bRet;
        }
        // Index 12 is the last of the 13 key entries added in LoadFromObject, and the switch
        // above maps it to the ID editor. With any other key chosen, a visible and enabled ID
        // field is rejected, so ID is only filled when it is itself the matching key.
        if (comboBox_PrimaryKey.SelectedIndex != 12 && fieldEditor_ID.Visible && fieldEditor_ID.GetFieldEnabled())
        {
          (BaseObject as PriceListImport).BaseApplication.PermissionWarningMessage(string.Format(StringResources.GetString(-1776019453), fieldEditor_ID.enableCheckBox.Text));
          return bRet;
        }
      }
    }

    (BaseObject as PriceListImport).ImportSourceType = (valdatra.ImportSourceTypeEnum)comboBox_SourceType.SelectedIndex;
    (BaseObject as PriceListImport).ImportDecimalSeparatorType = (valdatra.ImportDecimalSeparatorTypeEnum)comboBox_DecimalSeparator.SelectedIndex;
    (BaseObject as PriceListImport).FirstRowIsColHeader = checkBox_FirstRowIsColHeader.Checked;
    (BaseObject as PriceListImport).ImportColFindType = (valdatra.ImportColFindTypeEnum)comboBox_ColumnFindType.SelectedIndex;
    (BaseObject as PriceListImport).SourceFileName = filePathBox_SourceFile.GetPath();

    (BaseObject as PriceListImport).Cenik_PrimaryKeyType = (valdatra.ImportCenikPrimaryKeyTypeEnum)comboBox_PrimaryKey.SelectedIndex;
    (BaseObject as PriceListImport).NotFoundCenikUseVolnaPolozka = checkBox_NotFoundCenikUseVolnaPolozka.Checked;
    (BaseObject as PriceListImport).FoundCenikUseSelectedFields = checkBox_FoundCenikUseSelectedFields.Checked;
    (BaseObject as PriceListImport).CenikSelectedFields = textBox_CenikSelectedFields.Text;
    (BaseObject as PriceListImport).AddPoplatky = checkBox_AddPoplatky.Checked;
    (BaseObject as PriceListImport).AddPrislusenstvi = checkBox_AddPrislusenstvi.Checked;

    (BaseObject as PriceListImport).IgnoreConversionErrors = checkBox_IgnoreConversionErrors.Checked;

    // The editors are written back in a fixed order, and the first one that fails validation stops
    // the rest. By then the general settings above and the editors before it are already copied
    // into the object.
    if (!SaveFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775796994)], fieldEditor_Popis)) return bRet;
    if (!SaveFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775773030)], fieldEditor_Popis2)) return bRet;
    if (!SaveFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775773041)], fieldEditor_Popis3)) return bRet;
    if (!SaveFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775772304)], fieldEditor_Popis4)) return bRet;
    if (!SaveFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775796694)], fieldEditor_Katalog)) return bRet;
    if (!SaveFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775772315)], fieldEditor_Katalog2)) return bRet;
    if (!SaveFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775772332)], fieldEditor_Katalog3)) return bRet;
    if (!SaveFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775772345)], fieldEditor_Katalog4)) return bRet;
    if (!SaveFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775772356)], fieldEditor_CarovyKod)) return bRet;
    if (!SaveFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775797785)], fieldEditor_Code1)) return bRet;
    if (!SaveFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775772362)], fieldEditor_PLU)) return bRet;
    if (!SaveFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775772172)], fieldEditor_AgendaReference)) return bRet;
    if (!SaveFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775816740)], fieldEditor_Zkratka)) return bRet;
    if (!SaveFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1776009980)], fieldEditor_Note)) return bRet;
    if (!SaveFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775833073)], fieldEditor_ID)) return bRet;
    if (!SaveFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775796493)], fieldEditor_Price)) return bRet;
    if (!SaveFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775881890)], fieldEditor_Number1)) return bRet;
    if (!SaveFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775881907)], fieldEditor_VatChoice)) return bRet;
    if (!SaveFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775796583)], fieldEditor_VatValue)) return bRet;
    if (!SaveFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775796600)], fieldEditor_Number2)) return bRet;
    if (!SaveFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775796735)], fieldEditor_Number3)) return bRet;
    if (!SaveFieldEditor((BaseObject as PriceListImport).ImportDefSelectList[StringResources.GetString(-1775796708)], fieldEditor_Code2)) return bRet;

    bRet = true;
    return bRet;
  }

  /// <summary>
  /// Změní chování prvků na základě událostí na formuláři
  /// </summary>
  protected override void UpdateControlStates()
  {
    // Column find type 1 takes column numbers, which SaveFieldEditor requires to be positive
    // integers. Only with this type can the header-row box be changed; type 0 forces it on.
    checkBox_FirstRowIsColHeader.Enabled = (comboBox_ColumnFindType.SelectedIndex == 1);
    if (comboBox_ColumnFindType.SelectedIndex == 0) checkBox_FirstRowIsColHeader.Checked = true;

    // Source type 1 takes no file, so the path box, its label and the open button are hidden and
    // the help link is shown in their place.
    filePathBox_SourceFile.Visible = !(comboBox_SourceType.SelectedIndex == 1);
    label_FileName.Visible = filePathBox_SourceFile.Visible;
    button_OpenFile.Visible = filePathBox_SourceFile.Visible;
    helpLink.Visible = !filePathBox_SourceFile.Visible;

    // The options that depend on a chosen key are hidden while the key index is 0.
    checkBox_NotFoundCenikUseVolnaPolozka.Visible = !(comboBox_PrimaryKey.SelectedIndex == 0);
    checkBox_FoundCenikUseSelectedFields.Visible = comboBox_PrimaryKey.SelectedIndex != 0 && checkBox_NotFoundCenikUseVolnaPolozka.Checked;
    // The selected-fields box and its three buttons appear only when a key is chosen and both
    // check boxes are ticked. Example: with key index 6 and only the VolnaPolozka box ticked, the
    // second check box is shown but the text box is not.
    bool selFieldsVisible = comboBox_PrimaryKey.SelectedIndex != 0 && checkBox_NotFoundCenikUseVolnaPolozka.Checked && checkBox_FoundCenikUseSelectedFields.Checked && checkBox_NotFoundCenikUseVolnaPolozka.Checked;
    textBox_CenikSelectedFields.Visible = selFieldsVisible;
    button_AddFields.Visible = selFieldsVisible;
    button_RemoveFields.Visible = selFieldsVisible;
    button_ClearFields.Visible = selFieldsVisible;

    checkBox_AddPoplatky.Visible = !(comboBox_PrimaryKey.SelectedIndex == 0);
    checkBox_AddPrislusenstvi.Visible = !(comboBox_PrimaryKey.SelectedIndex == 0);
  }

  /// <summary>
  /// Zobrazí stránku s průběhem importu
  /// </summary>
  private void ShowProgressTab()
  {
    // Hiding HlavniToolstrip takes the settings buttons off the form while the progress page is
    // shown. DoEvents lets the tab switch paint before SaveToObject goes on to call RunImport.
    tabControl_Main.SetSelectedTab(tabPage_Progress);
    HlavniToolstrip.Visible = false;
    Application.DoEvents();
  }

  /// <summary>
  /// Zobrazí hlavní stránku formuláře
  /// </summary>
  private void ShowMainTab()
  {
    // Undoes ShowProgressTab after a failed import by bringing back the main page and the toolbar.
    tabControl_Main.SetSelectedTab(tabPage_Main);
    HlavniToolstrip.Visible = true;
    Application.DoEvents();
  }

  #region settings

  private void toolStripButton_SaveSettings_Click(object sender, EventArgs e)
  {
    SaveSettings();
  }

  /// <summary>
  /// Uloží nastavení importu pod zvoleným názvem
  /// </summary>
  private void SaveSettings()
  {
    // Runs the same validation as the import and copies the controls into the object, so the
    // stored settings match what the form shows. Invalid input stops here, before any dialog
    // opens.
    if (!CheckControls()) return;

    Cursor = Cursors.WaitCursor;

    // The only difference from the config object in LoadSettings is the second argument: false
    // here, true there.
    AgendaConfig config = new AgendaConfig((BaseObject as PriceListImport).BaseApplication, false, (BaseObject as PriceListImport).ObjectNameForConfig);
    try
    {
      // ConfigName is used to write the settings only when SaveInner returns true. Otherwise
      // nothing is written and no message appears.
      if (config.SaveInner())
      {
        if ((BaseObject as PriceListImport).WriteUserSettings(config.ConfigName))
          (BaseObject as PriceListImport).BaseApplication.PermissionWarningMessage(string.Format(StringResources.GetString(-1776018658), config.ConfigName));
        else
          (BaseObject as PriceListImport).BaseApplication.UserErrorMessage(string.Format(StringResources.GetString(-1776018525), ((PriceListImport)BaseObject).ErrorMessage));
      }
    }
    finally
    {
      // The config object is disposed in finally, whether writing succeeded or not.
      config.Dispose();
    }

    Cursor = Cursors.Default;
  }

  private void toolStripButton_LoadSettings_Click(object sender, EventArgs e)
  {
    LoadSettings();
  }

  /// <summary>
  /// Načte uložené nastavení importu a zobrazí ho na formuláři
  /// </summary>
  private void LoadSettings()
  {
    Cursor = Cursors.WaitCursor;

    AgendaConfig config = new AgendaConfig((BaseObject as PriceListImport).BaseApplication, true, (BaseObject as PriceListImport).ObjectNameForConfig);
    try
    {
      // After a successful read, LoadControls refreshes every control from the object, which
      // replaces any unsaved edits on the form.
      if (config.SaveInner())
      {
        if ((BaseObject as PriceListImport).ReadUserSettings(config.ConfigName))
          LoadControls();
        else
          (BaseObject as PriceListImport).BaseApplication.UserErrorMessage(string.Format(StringResources.GetString(-1776018848), ((PriceListImport)BaseObject).ErrorMessage));
      }
    }
    finally
    {
      config.Dispose();
    }

    Cursor = Cursors.Default;
  }

  #endregion

  /// <summary>
  /// Vybere sloupec zdroje pomocí průvodce importem
  /// </summary>
  private string SelectColumn(string definitionText)
  {
    // Returns an empty string when the file check fails or the wizard returns false. Callers then
    // leave the picker unchanged.
    string res = string.Empty;

    // Source type 1 needs no file, so only the other source types must first point to an existing
    // file.
    if (comboBox_SourceType.SelectedIndex != 1)
    {
      if (!CheckSourceFile()) return res;
    }

    Cursor = Cursors.WaitCursor;

    // The wizard receives the current control values (source type, path and column find type), not
    // the values stored in the import object, so unsaved choices on the form take effect at once.
    ImportWizard wizard = new ImportWizard((BaseObject as PriceListImport).BaseApplication, (valdatra.ImportSourceTypeEnum)comboBox_SourceType.SelectedIndex, filePathBox_SourceFile.GetPath(), definitionText, (valdatra.ImportColFindTypeEnum)comboBox_ColumnFindType.SelectedIndex);
    try
    {
      // Only a confirmed dialog gives a result. The text from GetTitle becomes the column
      // reference in the editor's right picker.
      if (wizard.ShowImportDialog())
        res = wizard.GetTitle();
    }
    finally
    {
      wizard.Dispose();
    }

    Cursor = Cursors.Default;
    return res;
  }

  /// <summary>
  /// Načte definici pole do kontrolního prvku
  /// </summary>
  private void LoadFieldEditor(ImportFieldInfo item, ValueEditorControl editor)
  {
    // Every editor gets its enabled flag, column name and fixed-value flag. The fixed value then
    // goes into the one input that matches the editor's FixValueType.
    editor.SetFieldEnabled(item.FieldEnabled);
    editor.rightValuePicker.SetPath(item.ColumnName);
    editor.SetUseFixValue(item.UseFixValue);

    // For ButtonText editors, a Guid fixed value is kept as the boxed object in the left picker's
    // Tag rather than as text; SaveFieldEditor reads it back from Tag.
    if (editor.GetFixValueType() == ValueEditorControl.FixValueTypeEnum.ButtonText)
    {
      if (item.FixValueType == typeof(Guid))
      {
        editor.leftValuePicker.Tag = item.FixValue;
        return;
      }
      editor.leftValuePicker.SetPath(item.FixValue.ToString());
      return;
    }
    if (editor.GetFixValueType() == ValueEditorControl.FixValueTypeEnum.Number)
    {
      // The unboxing cast needs FixValue to be a boxed decimal. Any other boxed type throws
      // InvalidCastException.
      editor.numberBox.SetValue((decimal)item.FixValue);
      return;
    }
    if (editor.GetFixValueType() == ValueEditorControl.FixValueTypeEnum.Combo)
    {
      // FixValue must be a boxed int within the combo's item range, for example 0 or 1 for the VAT
      // choice list filled in LoadFromObject.
      editor.choiceComboBox.SelectedIndex = (int)item.FixValue;
      return;
    }
    // FixValue must be non-null here and in the ButtonText text branch, because ToString is called
    // on it.
    editor.valueTextBox.Text = item.FixValue.ToString();
  }

  /// <summary>
  /// Zkontroluje a uloží definici pole z kontrolního prvku
  /// </summary>
  private bool SaveFieldEditor(ImportFieldInfo item, ValueEditorControl editor)
  {
    bool res = false;

    // Only editors that are both enabled and visible are validated. Hidden or disabled ones skip
    // the checks and are saved as disabled.
    if (editor.GetFieldEnabled() && editor.Visible)
    {
      // In column mode the column reference is checked. In fixed-value mode, only a Guid held in a
      // ButtonText editor's Tag is checked, and Guid.Empty is refused.
      if (!editor.GetUseFixValue())
      {
        if (string.IsNullOrEmpty(editor.rightValuePicker.GetPath().Trim()))
        {
          (BaseObject as PriceListImport).BaseApplication.PermissionWarningMessage(string.Format(StringResources.GetString(-1775840865), editor.enableCheckBox.Text));
          return res;
        }
        // Column find type 1 takes column numbers. For example, "3" passes, "0" and "-2" fail the
        // positive check, and "C" fails to parse.
        if (comboBox_ColumnFindType.SelectedIndex == 1)
        {
          int colIndex;
          if (!int.TryParse(editor.rightValuePicker.GetPath(), out colIndex))
          {
            (BaseObject as PriceListImport).BaseApplication.PermissionWarningMessage(string.Format(StringResources.GetString(-1775841110), editor.enableCheckBox.Text));
            return res;
          }
          if (colIndex <= 0)
          {
            (BaseObject as PriceListImport).BaseApplication.PermissionWarningMessage(string.Format(StringResources.GetString(-1775840363), editor.enableCheckBox.Text));
            return res;
          }
        }
      }
      else if (item.FixValueType == typeof(Guid) && editor.GetFixValueType() == ValueEditorControl.FixValueTypeEnum.ButtonText && (Guid)editor.leftValuePicker.Tag == Guid.Empty)
      {
        (BaseObject as PriceListImport).BaseApplication.PermissionWarningMessage(string.Format(StringResources.GetString(-1775840632), editor.enableCheckBox.Text));
        return res;
      }
    }

    // A hidden editor is stored as disabled even if its box is ticked. The column name and fixed
    // value are stored for every editor, whether enabled or not.
    item.FieldEnabled = editor.GetFieldEnabled() && editor.Visible;
    item.ColumnName = editor.rightValuePicker.GetPath();
    item.UseFixValue = editor.GetUseFixValue();
    // The fixed value is read from the same input that LoadFieldEditor fills. LoadFieldEditor
    // casts Number values to decimal and Combo values to int, so the values stored here must box
    // to those types to load again.
    if (editor.GetFixValueType() == ValueEditorControl.FixValueTypeEnum.ButtonText)
    {
      if (item.FixValueType == typeof(Guid))
        item.FixValue = editor.leftValuePicker.Tag;
      else
        item.FixValue = editor.leftValuePicker.GetPath();
    }
    else if (editor.GetFixValueType() == ValueEditorControl.FixValueTypeEnum.Number)
    {
      item.FixValue = editor.numberBox.GetValue();
    }
    else if (editor.GetFixValueType() == ValueEditorControl.FixValueTypeEnum.Combo)
    {
      item.FixValue = editor.choiceComboBox.SelectedIndex;
    }
    else
    {
      item.FixValue = editor.valueTextBox.Text;
    }

    res = true;
    return res;
  }

  private void filePathBox_SourceFile_BrowseRequested(object sender, EventArgs e)
  {
    BrowseSourceFile();
  }

  /// <summary>
  /// Metoda pro otevření složky pro výběr souborů
  /// </summary>
  private void BrowseSourceFile()
  {
    Cursor = Cursors.WaitCursor;

    OpenFileDialog OpenFileDialog1 = new OpenFileDialog();

    try
    {
      // Errors while choosing the start folder are caught and ignored, so the dialog still opens,
      // just without a preset folder.
      try
      {
        string path = string.Empty;
        // The current path is passed to GetExistingDirectory, and the result is used only if that
        // folder exists.
        if (!string.IsNullOrEmpty(filePathBox_SourceFile.GetPath())) path =
            SettingsContainer.DatabaseSettings.GetExistingDirectory(filePathBox_SourceFile.GetPath());
        if (System.IO.Directory.Exists(path)) OpenFileDialog1.InitialDirectory = path;
      }
      catch { }

      // Only the Excel and CSV source types set a file filter; any other type opens the dialog
      // without one.
      switch ((valdatra.ImportSourceTypeEnum)comboBox_SourceType.SelectedIndex)
      {
        case valdatra.ImportSourceTypeEnum.Excel: OpenFileDialog1.Filter = StringResources.GetString(-1775840187); break;
        case valdatra.ImportSourceTypeEnum.CSV: OpenFileDialog1.Filter = StringResources.GetString(-1775859569); break;
      }

      if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
      {
        filePathBox_SourceFile.SetPath(OpenFileDialog1.FileName);

        // The path changes, and WasChangeInComponent is set, only when the dialog is confirmed.
        WasChangeInComponent = true;
      }
    }
    finally
    {
      OpenFileDialog1.Dispose();
    }

    Cursor = Cursors.Default;
  }

  private void button_OpenFile_Click(object sender, EventArgs e)
  {
    OpenSourceFile();
  }

  /// <summary>
  /// Metoda pro otevření zdrojoveho souboru
  /// </summary>
  private void OpenSourceFile()
  {
    // The path must point to an existing file before the shell is asked to open it.
    if (!CheckSourceFile()) return;

    Cursor = Cursors.WaitCursor;

    ProcessStartInfo cProcess = new ProcessStartInfo();
    cProcess.FileName = filePathBox_SourceFile.GetPath();
    // With UseShellExecute the path goes to the shell, which opens the file with the program tied
    // to its type.
    cProcess.UseShellExecute = true;
    try
    {
      Process.Start(cProcess);
    }
    catch (Exception ex)
    {
      // The cursor is reset before the error message, so it is not left busy while the message is
      // shown.
      Cursor = Cursors.Default;
      (BaseObject as PriceListImport).BaseApplication.UserErrorMessage(string.Format(StringResources.GetString(-1775845640), filePathBox_SourceFile.GetPath(), ex.Message));
      return;
    }

    Cursor = Cursors.Default;
  }

  /// <summary>
  /// Zkontroluje existenci zdrojového souboru
  /// </summary>
  private bool CheckSourceFile()
  {
    bool res = false;

    // An empty path gives a warning and a missing file gives an error; both cases return false.
    if (string.IsNullOrEmpty(filePathBox_SourceFile.GetPath()))
    {
      (BaseObject as PriceListImport).BaseApplication.PermissionWarningMessage(StringResources.GetString(-1775840066));
      return res;
    }
    if (!System.IO.File.Exists(filePathBox_SourceFile.GetPath()))
    {
      (BaseObject as PriceListImport).BaseApplication.UserErrorMessage(string.Format(StringResources.GetString(-1775839319), filePathBox_SourceFile.GetPath()));
      return res;
    }

    res = true;
    return res;
  }

  /// <summary>
  /// Událost pro sledování změny v kontrolních prvcích
  /// </summary>
  private void comboBox_SourceType_SelectedIndexChanged(object sender, EventArgs e)
  {
    // While FormIsOpening is true, a change here does not refresh the control states. All five
    // change handlers use this same guard.
    if (!FormIsOpening) UpdateControlStates();
  }

  /// <summary>
  /// Událost pro sledování změny v kontrolních prvcích
  /// </summary>
  private void comboBox_ColumnFindType_SelectedIndexChanged(object sender, EventArgs e)
  {
    if (!FormIsOpening) UpdateControlStates();
  }

  /// <summary>
  /// Událost pro sledování změny v kontrolních prvcích
  /// </summary>
  private void comboBox_PrimaryKey_SelectedIndexChanged(object sender, EventArgs e)
  {
    if (!FormIsOpening) UpdateControlStates();
  }

  /// <summary>
  /// Událost pro sledování změny v kontrolních prvcích
  /// </summary>
  private void checkBox_FoundCenikUseSelectedFields_CheckedChanged(object sender, EventArgs e)
  {
    if (!FormIsOpening) UpdateControlStates();
  }

  /// <summary>
  /// Událost pro sledování změny v kontrolních prvcích
  /// </summary>
  private void checkBox_NotFoundCenikUseVolnaPolozka_CheckedChanged(object sender, EventArgs e)
  {
    if (!FormIsOpening) UpdateControlStates();
  }

  #region import defs

  /// <summary>
  /// Událost pro načtení dat do kontrolního prvku ze zdroje
  /// </summary>
  private void fieldEditor_Popis_BrowseRequested(object sender, EventArgs e)
  {
    // An empty result means the file check failed or the wizard returned false, so the current
    // column is kept. The browse handlers below follow this same pattern for their own editors.
    string res = SelectColumn(fieldEditor_Popis.GetDefinitionText());
    if (!string.IsNullOrEmpty(res)) fieldEditor_Popis.rightValuePicker.SetPath(res);
  }

  /// <summary>
  /// Událost pro načtení dat do kontrolního prvku ze zdroje
  /// </summary>
  private void fieldEditor_Popis2_BrowseRequested(object sender, EventArgs e)
  {
    string res = SelectColumn(fieldEditor_Popis2.GetDefinitionText());
    if (!string.IsNullOrEmpty(res)) fieldEditor_Popis2.rightValuePicker.SetPath(res);
  }

  /// <summary>
  /// Událost pro načtení dat do kontrolního prvku ze zdroje
  /// </summary>
  private void fieldEditor_Popis3_BrowseRequested(object sender, EventArgs e)
  {
    string res = SelectColumn(fieldEditor_Popis3.GetDefinitionText());
    if (!string.IsNullOrEmpty(res)) fieldEditor_Popis3.rightValuePicker.SetPath(res);
  }

  /// <summary>
  /// Událost pro načtení dat do kontrolního prvku ze zdroje
  /// </summary>
  private void fieldEditor_Popis4_BrowseRequested(object sender, EventArgs e)
  {
    string res = SelectColumn(fieldEditor_Popis4.GetDefinitionText());
    if (!string.IsNullOrEmpty(res)) fieldEditor_Popis4.rightValuePicker.SetPath(res);
  }

  /// <summary>
  /// Událost pro načtení dat do kontrolního prvku ze zdroje
  /// </summary>
  private void fieldEditor_Katalog_BrowseRequested(object sender, EventArgs e)
  {
    string res = SelectColumn(fieldEditor_Katalog.GetDefinitionText());
    if (!string.IsNullOrEmpty(res)) fieldEditor_Katalog.rightValuePicker.SetPath(res);
  }

  /// <summary>
  /// Událost pro načtení dat do kontrolního prvku ze zdroje
  /// </summary>
  private void fieldEditor_Katalog2_BrowseRequested(object sender, EventArgs e)
  {
    string res = SelectColumn(fieldEditor_Katalog2.GetDefinitionText());
    if (!string.IsNullOrEmpty(res)) fieldEditor_Katalog2.rightValuePicker.SetPath(res);
  }

  /// <summary>
  /// Událost pro načtení dat do kontrolního prvku ze zdroje
  /// </summary>
  private void fieldEditor_Katalog3_BrowseRequested(object sender, EventArgs e)
  {
    string res = SelectColumn(fieldEditor_Katalog3.GetDefinitionText());
    if (!string.IsNullOrEmpty(res)) fieldEditor_Katalog3.rightValuePicker.SetPath(res);
  }

  /// <summary>
  /// Událost pro načtení dat do kontrolního prvku ze zdroje
  /// </summary>
  private void fieldEditor_Katalog4_BrowseRequested(object sender, EventArgs e)
  {
    string res = SelectColumn(fieldEditor_Katalog4.GetDefinitionText());
    if (!string.IsNullOrEmpty(res)) fieldEditor_Katalog4.rightValuePicker.SetPath(res);
  }

  /// <summary>
  /// Událost pro načtení dat do kontrolního prvku ze zdroje
  /// </summary>
  private void fieldEditor_CarovyKod_BrowseRequested(object sender, EventArgs e)
  {
    string res = SelectColumn(fieldEditor_CarovyKod.GetDefinitionText());
    if (!string.IsNullOrEmpty(res)) fieldEditor_CarovyKod.rightValuePicker.SetPath(res);
  }

  /// <summary>
  /// Událost pro načtení dat do kontrolního prvku ze zdroje
  /// </summary>
  private void fieldEditor_Code1_BrowseRequested(object sender, EventArgs e)
  {
    string res = SelectColumn(fieldEditor_Code1.GetDefinitionText());
    if (!string.IsNullOrEmpty(res)) fieldEditor_Code1.rightValuePicker.SetPath(res);
  }

  /// <summary>
  /// Událost pro načtení dat do kontrolního prvku ze zdroje
  /// </summary>
  private void fieldEditor_PLU_BrowseRequested(object sender, EventArgs e)
  {
    string res = SelectColumn(fieldEditor_PLU.GetDefinitionText());
    if (!string.IsNullOrEmpty(res)) fieldEditor_PLU.rightValuePicker.SetPath(res);
  }

  /// <summary>
  /// Událost pro načtení dat do kontrolního prvku ze zdroje
  /// </summary>
  private void fieldEditor_AgendaReference_BrowseRequested(object sender, EventArgs e)
  {
    // This right picker chooses a source column like the others; the left picker of the same
    // editor has its own handler just below.
    string res = SelectColumn(fieldEditor_AgendaReference.GetDefinitionText());
    if (!string.IsNullOrEmpty(res)) fieldEditor_AgendaReference.rightValuePicker.SetPath(res);
  }

  /// <summary>
  /// Událost pro načtení dat do kontrolního prvku z agendy
  /// </summary>
  private void fieldEditor_AgendaReference_PickRequested(object sender, EventArgs e)
  {
    Cursor = Cursors.WaitCursor;

    // The selector starts from the text currently in the left picker. If it is confirmed, its
    // SelectedIDs text replaces that text.
    ObjectSelector2 selector = new ObjectSelector2((BaseObject as PriceListImport).BaseApplication, StringResources.GetString(-1775881189),
      valdatra.DBObjectLocationEnum.Agenda, StringResources.GetString(-1775816740), fieldEditor_AgendaReference.leftValuePicker.GetPath());
    try
    {
      selector.IdsAsBracketsString = true;

      selector.WindowCaption = StringResources.GetString(-1775880969);
      selector.InfoText = StringResources.GetString(-1776018911);
      selector.NonExistentIDWarningMessage = StringResources.GetString(-1775880241);

      if (selector.ShowObjectSelector())
      {
        fieldEditor_AgendaReference.leftValuePicker.SetPath(selector.SelectedIDs);
      }
    }
    finally
    {
      selector.Dispose();
    }

    Cursor = Cursors.Default;
  }

  /// <summary>
  /// Událost pro načtení dat do kontrolního prvku ze zdroje
  /// </summary>
  private void fieldEditor_Zkratka_BrowseRequested(object sender, EventArgs e)
  {
    string res = SelectColumn(fieldEditor_Zkratka.GetDefinitionText());
    if (!string.IsNullOrEmpty(res)) fieldEditor_Zkratka.rightValuePicker.SetPath(res);
  }

  /// <summary>
  /// Událost pro načtení dat do kontrolního prvku ze zdroje
  /// </summary>
  private void fieldEditor_Note_BrowseRequested(object sender, EventArgs e)
  {
    string res = SelectColumn(fieldEditor_Note.GetDefinitionText());
    if (!string.IsNullOrEmpty(res)) fieldEditor_Note.rightValuePicker.SetPath(res);
  }

  /// <summary>
  /// Událost pro načtení dat do kontrolního prvku ze zdroje
  /// </summary>
  private void fieldEditor_ID_BrowseRequested(object sender, EventArgs e)
  {
    string res = SelectColumn(fieldEditor_ID.GetDefinitionText());
    if (!string.IsNullOrEmpty(res)) fieldEditor_ID.rightValuePicker.SetPath(res);
  }

  /// <summary>
  /// Událost pro načtení dat do kontrolního prvku ze zdroje
  /// </summary>
  private void fieldEditor_Price_BrowseRequested(object sender, EventArgs e)
  {
    string res = SelectColumn(fieldEditor_Price.GetDefinitionText());
    if (!string.IsNullOrEmpty(res)) fieldEditor_Price.rightValuePicker.SetPath(res);
  }

  /// <summary>
  /// Událost pro načtení dat do kontrolního prvku ze zdroje
  /// </summary>
  private void fieldEditor_Number1_BrowseRequested(object sender, EventArgs e)
  {
    string res = SelectColumn(fieldEditor_Number1.GetDefinitionText());
    if (!string.IsNullOrEmpty(res)) fieldEditor_Number1.rightValuePicker.SetPath(res);
  }

  /// <summary>
  /// Událost pro načtení dat do kontrolního prvku ze zdroje
  /// </summary>
  private void fieldEditor_VatChoice_BrowseRequested(object sender, EventArgs e)
  {
    string res = SelectColumn(fieldEditor_VatChoice.GetDefinitionText());
    if (!string.IsNullOrEmpty(res)) fieldEditor_VatChoice.rightValuePicker.SetPath(res);
  }

  /// <summary>
  /// Událost pro načtení dat do kontrolního prvku ze zdroje
  /// </summary>
  private void fieldEditor_VatValue_BrowseRequested(object sender, EventArgs e)
  {
    string res = SelectColumn(fieldEditor_VatValue.GetDefinitionText());
    if (!string.IsNullOrEmpty(res)) fieldEditor_VatValue.rightValuePicker.SetPath(res);
  }

  /// <summary>
  /// Událost pro načtení dat do kontrolního prvku ze zdroje
  /// </summary>
  private void fieldEditor_Number2_BrowseRequested(object sender, EventArgs e)
  {
    string res = SelectColumn(fieldEditor_Number2.GetDefinitionText());
    if (!string.IsNullOrEmpty(res)) fieldEditor_Number2.rightValuePicker.SetPath(res);
  }

  /// <summary>
  /// Událost pro načtení dat do kontrolního prvku ze zdroje
  /// </summary>
  private void fieldEditor_Number3_BrowseRequested(object sender, EventArgs e)
  {
    string res = SelectColumn(fieldEditor_Number3.GetDefinitionText());
    if (!string.IsNullOrEmpty(res)) fieldEditor_Number3.rightValuePicker.SetPath(res);
  }

  /// <summary>
  /// Událost pro načtení dat do kontrolního prvku ze zdroje
  /// </summary>
  private void fieldEditor_Code2_BrowseRequested(object sender, EventArgs e)
  {
    string res = SelectColumn(fieldEditor_Code2.GetDefinitionText());
    if (!string.IsNullOrEmpty(res)) fieldEditor_Code2.rightValuePicker.SetPath(res);
  }

  #endregion


  #region toolstrip, action

  private void helpLink_HyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
  {
    ShowHelp();
  }

  /// <summary>
  /// Zobrazí nápovědu k importu
  /// </summary>
  private void ShowHelp()
  {
    // Opens the application's help file with a keyword taken from a string resource.
    Help.ShowHelp(this, (BaseObject as PriceListImport).BaseApplication.ProgramHelpFile, StringResources.GetString(-1775839590));
  }

  /// <summary>
  /// Odešle na signál zastavení importu
  /// </summary>
  private void label_Progress_Click(object sender, EventArgs e)
  {
    (BaseObject as PriceListImport).BaseApplication.CancelFlag = true;
  }

  private void button_AddFields_Click(object sender, EventArgs e)
  {
    ShowAddFieldsMenu();
  }

  /// <summary>
  /// Otevře nabídku polí pro přidání
  /// </summary>
  private void ShowAddFieldsMenu()
  {
    // The shared menu's Tag holds the mode (true adds, false removes), and FieldMenuItem_Click
    // reads it. The Tag is set here, before each Show.
    contextMenuStrip_Fields.Tag = true;
    // Opens the menu just below the button, lined up with its left edge.
    contextMenuStrip_Fields.Show(button_AddFields, 0, button_AddFields.Height);
  }

  private void button_RemoveFields_Click(object sender, EventArgs e)
  {
    ShowRemoveFieldsMenu();
  }

  /// <summary>
  /// Otevře nabídku polí pro odebrání
  /// </summary>
  private void ShowRemoveFieldsMenu()
  {
    contextMenuStrip_Fields.Tag = false;
    contextMenuStrip_Fields.Show(button_RemoveFields, 0, button_RemoveFields.Height);
  }

  /// <summary>
  /// Vloží do textového pole nebo z něj odebere pole vybrané v nabídce
  /// </summary>
  private void FieldMenuItem_Click(object sender, EventArgs e)
  {
    ToolStripItem tsi = sender as ToolStripItem;

    // Only ShowAddFieldsMenu and ShowRemoveFieldsMenu open this menu, and both set Tag first, so
    // the cast to bool finds a value.
    bool bAdd = (bool)contextMenuStrip_Fields.Tag;
    if (bAdd)
    {
      // Adding appends the item text only if it is not already present. Removing deletes every
      // occurrence. Example: with text "AB" and item "A", adding leaves "AB" and removing gives
      // "B".
      if (!textBox_CenikSelectedFields.Text.Contains(tsi.Text))
        textBox_CenikSelectedFields.Text += tsi.Text;
    }
    else
    {
      textBox_CenikSelectedFields.Text = textBox_CenikSelectedFields.Text.Replace(tsi.Text, string.Empty);
    }
  }

  private void button_ClearFields_Click(object sender, EventArgs e)
  {
    ClearSelectedFields();
  }

  /// <summary>
  /// Vymaže vybraná pole
  /// </summary>
  private void ClearSelectedFields()
  {
    // The box is read-only, so this method and FieldMenuItem_Click are the form's only ways to
    // change it besides LoadControls.
    textBox_CenikSelectedFields.Text = string.Empty;
  }

  /// <summary>
  /// Uvolnění zdrojů
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    // Each handler attached in the designer or in LoadFromObject is detached with a new delegate
    // to the same method. This removes the matching subscription, because delegates to the same
    // method on the same instance compare equal.
    if (disposing)
    {
      // The menu items were created in LoadFromObject, each with FieldMenuItem_Click attached.
      if (contextMenuStrip_Fields != null && contextMenuStrip_Fields.Items != null)
        foreach (ToolStripItem tsi in contextMenuStrip_Fields.Items)
          tsi.Click -= new EventHandler(FieldMenuItem_Click);

      if (button_ClearFields != null)
        button_ClearFields.Click -= new EventHandler(button_ClearFields_Click);
      if (button_RemoveFields != null)
        button_RemoveFields.Click -= new EventHandler(button_RemoveFields_Click);
      if (button_AddFields != null)
        button_AddFields.Click -= new EventHandler(button_AddFields_Click);
      if (checkBox_FoundCenikUseSelectedFields != null)
        checkBox_FoundCenikUseSelectedFields.CheckedChanged -= new EventHandler(checkBox_FoundCenikUseSelectedFields_CheckedChanged);
      if (checkBox_NotFoundCenikUseVolnaPolozka != null)
        checkBox_NotFoundCenikUseVolnaPolozka.CheckedChanged -= new EventHandler(checkBox_NotFoundCenikUseVolnaPolozka_CheckedChanged);
      if (helpLink != null)
        helpLink.HyperlinkClick -= new DevExpress.Utils.HyperlinkClickEventHandler(helpLink_HyperlinkClick);
      if (button_OpenFile != null)
        button_OpenFile.Click -= new EventHandler(button_OpenFile_Click);
      if (filePathBox_SourceFile != null)
        filePathBox_SourceFile.RemoveBrowseRequested(new EventHandler(filePathBox_SourceFile_BrowseRequested));
      if (comboBox_ColumnFindType != null)
        comboBox_ColumnFindType.SelectedIndexChanged -= new EventHandler(comboBox_ColumnFindType_SelectedIndexChanged);
      if (comboBox_SourceType != null)
        comboBox_SourceType.SelectedIndexChanged -= new EventHandler(comboBox_SourceType_SelectedIndexChanged);
      if (comboBox_PrimaryKey != null)
        comboBox_PrimaryKey.SelectedIndexChanged -= new EventHandler(comboBox_PrimaryKey_SelectedIndexChanged);
      if (label_Progress != null)
        label_Progress.Click -= new EventHandler(label_Progress_Click);
      // The two toolbar buttons are null if LoadFromObject never ran, hence these checks.
      if (toolStripButton_SaveSettings != null)
        toolStripButton_SaveSettings.Click -= new EventHandler(toolStripButton_SaveSettings_Click);
      if (toolStripButton_LoadSettings != null)
        toolStripButton_LoadSettings.Click -= new EventHandler(toolStripButton_LoadSettings_Click);

      // The editor handlers are removed through the pickers' RemoveBrowseRequested, the
      // counterpart of the AddBrowseRequested calls in LoadFromObject.
      if (fieldEditor_Popis != null)
        fieldEditor_Popis.rightValuePicker.RemoveBrowseRequested(new EventHandler(fieldEditor_Popis_BrowseRequested));
      if (fieldEditor_Popis2 != null)
        fieldEditor_Popis2.rightValuePicker.RemoveBrowseRequested(new EventHandler(fieldEditor_Popis2_BrowseRequested));
      if (fieldEditor_Popis3 != null)
        fieldEditor_Popis3.rightValuePicker.RemoveBrowseRequested(new EventHandler(fieldEditor_Popis3_BrowseRequested));
      if (fieldEditor_Popis4 != null)
        fieldEditor_Popis4.rightValuePicker.RemoveBrowseRequested(new EventHandler(fieldEditor_Popis4_BrowseRequested));
      if (fieldEditor_Katalog != null)
        fieldEditor_Katalog.rightValuePicker.RemoveBrowseRequested(new EventHandler(fieldEditor_Katalog_BrowseRequested));
      if (fieldEditor_Katalog2 != null)
        fieldEditor_Katalog2.rightValuePicker.RemoveBrowseRequested(new EventHandler(fieldEditor_Katalog2_BrowseRequested));
      if (fieldEditor_Katalog3 != null)
        fieldEditor_Katalog3.rightValuePicker.RemoveBrowseRequested(new EventHandler(fieldEditor_Katalog3_BrowseRequested));
      if (fieldEditor_Katalog4 != null)
        fieldEditor_Katalog4.rightValuePicker.RemoveBrowseRequested(new EventHandler(fieldEditor_Katalog4_BrowseRequested));
      if (fieldEditor_CarovyKod != null)
        fieldEditor_CarovyKod.rightValuePicker.RemoveBrowseRequested(new EventHandler(fieldEditor_CarovyKod_BrowseRequested));
      if (fieldEditor_Code1 != null)
        fieldEditor_Code1.rightValuePicker.RemoveBrowseRequested(new EventHandler(fieldEditor_Code1_BrowseRequested));
      if (fieldEditor_PLU != null)
        fieldEditor_PLU.rightValuePicker.RemoveBrowseRequested(new EventHandler(fieldEditor_PLU_BrowseRequested));
      if (fieldEditor_AgendaReference != null)
        fieldEditor_AgendaReference.rightValuePicker.RemoveBrowseRequested(new EventHandler(fieldEditor_AgendaReference_BrowseRequested));
      if (fieldEditor_AgendaReference != null)
        fieldEditor_AgendaReference.leftValuePicker.RemoveBrowseRequested(new EventHandler(fieldEditor_AgendaReference_PickRequested));
      if (fieldEditor_Zkratka != null)
        fieldEditor_Zkratka.rightValuePicker.RemoveBrowseRequested(new EventHandler(fieldEditor_Zkratka_BrowseRequested));
      if (fieldEditor_Note != null)
        fieldEditor_Note.rightValuePicker.RemoveBrowseRequested(new EventHandler(fieldEditor_Note_BrowseRequested));
      if (fieldEditor_ID != null)
        fieldEditor_ID.rightValuePicker.RemoveBrowseRequested(new EventHandler(fieldEditor_ID_BrowseRequested));
      if (fieldEditor_Price != null)
        fieldEditor_Price.rightValuePicker.RemoveBrowseRequested(new EventHandler(fieldEditor_Price_BrowseRequested));
      if (fieldEditor_Number1 != null)
        fieldEditor_Number1.rightValuePicker.RemoveBrowseRequested(new EventHandler(fieldEditor_Number1_BrowseRequested));
      if (fieldEditor_VatChoice != null)
        fieldEditor_VatChoice.rightValuePicker.RemoveBrowseRequested(new EventHandler(fieldEditor_VatChoice_BrowseRequested));
      if (fieldEditor_VatValue != null)
        fieldEditor_VatValue.rightValuePicker.RemoveBrowseRequested(new EventHandler(fieldEditor_VatValue_BrowseRequested));
      if (fieldEditor_Number2 != null)
        fieldEditor_Number2.rightValuePicker.RemoveBrowseRequested(new EventHandler(fieldEditor_Number2_BrowseRequested));
      if (fieldEditor_Number3 != null)
        fieldEditor_Number3.rightValuePicker.RemoveBrowseRequested(new EventHandler(fieldEditor_Number3_BrowseRequested));
      if (fieldEditor_Code2 != null)
        fieldEditor_Code2.rightValuePicker.RemoveBrowseRequested(new EventHandler(fieldEditor_Code2_BrowseRequested));
    }

    // components holds the designer items created with this.components, such as
    // contextMenuStrip_Fields.
    if (disposing && components != null)
    {
      components.Dispose();
    }

    // The base class is disposed last, after this form's handlers have been detached.
    base.Dispose(disposing);
  }

  #endregion
}
