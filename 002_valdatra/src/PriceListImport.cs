/*
 * Imports rows from a spreadsheet file, a semicolon-separated CSV file or tab-separated clipboard
 * text into the item list of a DocumentItemsEditor, optionally matching each row to a Cenik
 * record. The import settings (source, column mapping, fixed values, error handling) live in the
 * properties and in ImportDefSelectList. They are serialized into the DefData INI text and kept
 * per document type in user settings. RunImport drives the work: GetImportFile opens the source,
 * GetColPozitions resolves columns and GetCenikDefaultFindField plus CheckDefaultFindField pick
 * the lookup column. Then, for each row, GetPolozkaFromCenik, GetDataValue and GetApplyCenikData
 * produce the values that are copied onto a new catalog or Volna item. Messages accumulate in a
 * log, and ImportResult keeps the worst severity logged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Xml;
using System.Windows.Forms;

using FlexCel.Core;
using FlexCel.XlsAdapter;

using valdatra;

internal sealed class PriceListImport : BusinessObject
{
    #region Private Fields definition

    private ImportSourceTypeEnum _importSourceType;
    private string _sourceFileName;
    private bool _firstRowIsColHeader;
    private ImportColFindTypeEnum _importColFindType;
    private ImportDecimalSeparatorTypeEnum _decimalSeparatorType;
    private ImportCenikPrimaryKeyTypeEnum _cenikPrimaryKeyType;
    private bool _notFoundCenikUseVolnaPolozka;
    private bool _foundCenikUseSelectedFields;
    private string _cenikSelectedFields;
    private bool _addPoplatky;
    private bool _addPrislusenstvi;
    private bool _ignoreConversionErrors;
    /// <summary>
    /// INI text produced by SaveDataToDefData and parsed by LoadDataFromDefData; it is the form in
    /// which all settings, including the per-field mapping, travel to and from user settings.
    /// </summary>
    private string _defData;

    /// <summary>
    /// Collects the import log; RunImport replaces it with a fresh builder at the start of every
    /// run, so GetImportLog returns only the messages of the latest run.
    /// </summary>
    private StringBuilder _logBuilder = new StringBuilder();

    /// <summary>
    /// Field definitions keyed by column constant. InitDefinition fills it in the constructor,
    /// LoadDataFromDefData overlays the saved mapping, GetColPozitions writes each ColPos, and
    /// RunImport and GetCenikDefaultFindField read it.
    /// </summary>
    private Dictionary<string, ImportFieldInfo> _importDefSelectList;

    /// <summary>
    /// Editor whose item list receives the imported items; it also supplies CurrentBaseDoklad,
    /// whose name becomes part of the settings key.
    /// </summary>
    private DocumentItemsEditor _polozkyInnerList;

    /// <summary>
    /// Worst status logged during the last run; RunImport resets it to OK and only AppendLog raises
    /// it afterwards.
    /// </summary>
    private ExportImportStatusTypeEnum _importResult;

    #endregion

    #region Public Properties

    public ImportSourceTypeEnum ImportSourceType
    {
        get { return this._importSourceType; }
        set { this._importSourceType = value; }
    }

    public string SourceFileName
    {
        get { return this._sourceFileName; }
        set { this._sourceFileName = value; }
    }

    public bool FirstRowIsColHeader
    {
        get { return this._firstRowIsColHeader; }
        set { this._firstRowIsColHeader = value; }
    }

    public ImportColFindTypeEnum ImportColFindType
    {
        get { return this._importColFindType; }
        set { this._importColFindType = value; }
    }

    public ImportDecimalSeparatorTypeEnum ImportDecimalSeparatorType
    {
        get { return this._decimalSeparatorType; }
        set { this._decimalSeparatorType = value; }
    }

    public ImportCenikPrimaryKeyTypeEnum Cenik_PrimaryKeyType
    {
        get { return this._cenikPrimaryKeyType; }
        set { this._cenikPrimaryKeyType = value; }
    }

    /// <summary>
    /// When set, a row whose lookup value is empty, unmatched, matched more than once or not
    /// accessible becomes a Volna item with a warning; when clear, such a row is skipped with an
    /// error.
    /// </summary>
    public bool NotFoundCenikUseVolnaPolozka
    {
        get { return this._notFoundCenikUseVolnaPolozka; }
        set { this._notFoundCenikUseVolnaPolozka = value; }
    }

    public bool FoundCenikUseSelectedFields
    {
        get { return this._foundCenikUseSelectedFields; }
        set { this._foundCenikUseSelectedFields = value; }
    }

    /// <summary>
    /// Searched by GetApplyCenikData for the Consts.XmlTag form of each field name; consulted only
    /// when FoundCenikUseSelectedFields is set and the row matched a Cenik record.
    /// </summary>
    public string CenikSelectedFields
    {
        get { return this._cenikSelectedFields; }
        set { this._cenikSelectedFields = value; }
    }

    public bool AddPoplatky
    {
        get { return this._addPoplatky; }
        set { this._addPoplatky = value; }
    }

    public bool AddPrislusenstvi
    {
        get { return this._addPrislusenstvi; }
        set { this._addPrislusenstvi = value; }
    }

    /// <summary>
    /// Turns unparsable cells, missing columns and out-of-range values into warnings with fallback
    /// values. When clear, such a row is skipped, and a missing column stops the whole import
    /// before any row is read.
    /// </summary>
    public bool IgnoreConversionErrors
    {
        get { return this._ignoreConversionErrors; }
        set { this._ignoreConversionErrors = value; }
    }

    public string DefData
    {
        get { return this._defData; }
        set { this._defData = value; }
    }


    public Dictionary<string, ImportFieldInfo> ImportDefSelectList
    {
        get { return this._importDefSelectList; }
        set { this._importDefSelectList = value; }
    }

    public DocumentItemsEditor PolozkyInnerList
    {
        get { return this._polozkyInnerList; }
        set { this._polozkyInnerList = value; }
    }

    /// <summary>
    /// Settings key built from this object's name and the current base document's name via
    /// Consts.ObjectNameForConfigFormat, so each document type keeps its own import settings.
    /// Reading it requires PolozkyInnerList and its CurrentBaseDoklad to be set.
    /// </summary>
    public string ObjectNameForConfig
    {
        get { return string.Format(Consts.ObjectNameForConfigFormat, this.ObjectName, this.PolozkyInnerList.CurrentBaseDoklad.ObjectName); }
    }

    public ExportImportStatusTypeEnum ImportResult
    {
        get { return this._importResult; }
        private set { this._importResult = value; }
    }

    #endregion


    #region Public Constructors
    /// <summary>
    /// Binds the importer to the editor that will receive the items; access rights are switched off
    /// for this object.
    /// </summary>
    public PriceListImport(MainApplication application, DocumentItemsEditor innerList)
    {
        this.BaseApplication = application;
        this.ObjectLocation = DBObjectLocationEnum.Agenda;
        this.ObjectName = Consts.ValdaTraOa;
        this.ModuleCaption = Translator.Generate(Consts.ValdaTraOa);
        this.HasAccessRights = false;
        this.PolozkyInnerList = innerList;

        // Must run before anything touches the field list, because LoadDataFromDefData,
        // GetColPozitions and RunImport iterate ImportDefSelectList and GetCenikDefaultFindField
        // indexes it by key.
        this.InitDefinition();
        this.Initialize(false);
    }
    #endregion


    #region Public Methods

    public override bool Edit()
    {
        if (!base.Edit()) { return false; }

        return this.ShowEditForm();
    }

    public override bool Edit(Guid parentID)
    {
        if (!base.Edit(parentID)) { return false; }

        if (!this.LoadRecord(parentID))
        {
            BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return false;
        }

        return this.ShowEditForm();
    }

    /// <summary>
    /// Loads the stored settings first and only then flags the object as new and reruns
    /// Initialize(true) before the dialog opens.
    /// </summary>
    public override bool Create(Guid parentID)
    {
        if (!base.Create(parentID)) { return false; }

        if (!this.LoadRecord(parentID))
        {
            BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return false;
        }

        this.IsNew = true;
        this.Initialize(true);

        return this.ShowEditForm();
    }

    /// <summary>
    /// After the base object loads, ReadUserSettings with an empty key pulls DefData from the
    /// Consts.DefData entry and overlays it onto the properties and the field definitions.
    /// </summary>
    public override bool LoadRecord(Guid parentID)
    {
        if (!base.LoadRecord(parentID)) { return false; }

        if (!this.LoadObject(parentID, this))
        {
            return false;
        }

        this.ReadUserSettings(string.Empty);

        return true;
    }

    /// <summary>
    /// The object itself is saved first; only when that succeeds are the current settings
    /// serialized and written under the Consts.DefData entry.
    /// </summary>
    public override bool Save()
    {
        if (!base.Save()) { return false; }

        if (!this.SaveObject(this))
        {
            return false;
        }

        this.WriteUserSettings(string.Empty);

        return true;
    }

    /// <summary>
    /// The record is loaded before deletion so that a load failure is reported to the user and
    /// stops the delete.
    /// </summary>
    public override bool Delete(Guid id, bool checkLoc)
    {
        if (!base.Delete(id, checkLoc)) { return false; }

        if (!this.LoadRecord(id))
        {
            BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return false;
        }

        return this.DeleteObject(id, this);
    }

    /// <summary>
    /// Opens ImportSettingsEditor bound to this object and returns true only when the dialog closes
    /// with OK. The lock is released after the dialog whatever its result, but not when
    /// base.ShowEditForm already failed.
    /// </summary>
    public override bool ShowEditForm()
    {
        bool retval = false;

        if (!base.ShowEditForm()) { return retval; }

        using (ImportSettingsEditor editor = new ImportSettingsEditor())
        {
            editor.BaseObject = this;
            if (editor.ShowDialog() == DialogResult.OK)
            {
                retval = true;
            }
        }

        this.ReleaseLock();

        return retval;
    }


    #region Public Methods Import from XLS

    /// <summary>
    /// Shows the settings dialog for an object that is not stored on its own: it is flagged as
    /// inner, given a data row built from itself, and loaded with Guid.Empty so the saved user
    /// settings are applied before the dialog opens.
    /// </summary>
    public bool ProcessAsInnerObject()
    {
        this.IsInnerObject = true;
        PriceListImport[] bases = new PriceListImport[] { this };
        this.InnerObjectDataRow = this.CreateDataRow(bases);
        this.LoadRecord(Guid.Empty);
        return this.ShowEditForm();
    }

    /// <summary>
    /// Serializes the properties into DefData first, then stores that text. An empty key writes the
    /// default Consts.DefData entry through Set; any other key is passed to Update as the entry
    /// name. Returns false only when serialization fails.
    /// </summary>
    public bool WriteUserSettings(string defData)
    {
        if (!this.SaveDataToDefData()) { return false; }

        if (string.IsNullOrEmpty(defData))
        {
            this.BaseApplication.UserSettings.Set(this.ObjectNameForConfig, Consts.DefData, this.DefData, DBObjectLocationEnum.Agenda);
        }
        else
        {
            this.BaseApplication.UserSettings.Update(this.ObjectNameForConfig, defData, this.DefData, DBObjectLocationEnum.Agenda);
        }
        return true;
    }

    /// <summary>
    /// Mirror of WriteUserSettings: an empty key reads the Consts.DefData entry through Get, any
    /// other key through Read, both falling back to string.Empty, and the text is then parsed into
    /// the properties and field definitions.
    /// </summary>
    public bool ReadUserSettings(string defData)
    {
        if (string.IsNullOrEmpty(defData))
        {
            this.DefData = this.BaseApplication.UserSettings.Get(this.ObjectNameForConfig, Consts.DefData, string.Empty, DBObjectLocationEnum.Agenda);
        }
        else
        {
            this.DefData = this.BaseApplication.UserSettings.Read(this.ObjectNameForConfig, defData, string.Empty, DBObjectLocationEnum.Agenda);
        }

        if (!this.LoadDataFromDefData()) { return false; }

        return true;
    }


    /// <summary>
    /// Returns false with the reason in ErrorMessage when the licence check, opening the source,
    /// resolving columns or checking the lookup column fails. Otherwise, problems in single rows go
    /// to the log and the method returns true even if every row was skipped, so callers read
    /// ImportResult and GetImportLog for the outcome.
    /// </summary>
    public bool RunImport()
    {
        if (!this.BaseApplication.LicenceInfo.InModulList(Consts.ValdaTra_ModImExport))
        {
            this.ErrorMessage = Translator.Generate(Consts.ErrorInfo_ModuleNotLicensed);
            return false;
        }
        // Clear the cancel flag here so a cancel left over from an earlier operation does not stop
        // this run at its first row.
        this.BaseApplication.CancelFlag = false;

        this.ImportResult = ExportImportStatusTypeEnum.OK;
        this._logBuilder = new StringBuilder();

        XlsFile xls = null;
        if (!GetImportFile(out xls)) { return false; }

        // Must precede CheckDefaultFindField, which tests the ColPos values this call writes into
        // the field definitions.
        if (!GetColPozitions(xls)) { return false; }

        // Rows are 1-based; with a header row the data starts at row 2, otherwise at row 1.
        int rownum = FirstRowIsColHeader ? 2 : 1;

        // One slot per mapped field, reset to null at the top of every row. Null means the new
        // item keeps what AddItemOfType or AddCatalogItem set, because the field is disabled, has
        // no column, or GetApplyCenikData dropped the value.
        object _name, _name2, _name3, _name4, _kat, _kat2, _kat3, _kat4, _CarovyKod, _poznamka, _PLU, _identifikatory,
            _zkratka, _KodPolozky, _NakupniCenaBDPH, _ProdejniCenaPredSlevou, _ProdejniCenaTyp, _SazbaDPH, _Sleva, _TextMJ;
        decimal _mnozstvi = decimal.One;

        ImportFieldInfo importDefField;
        OfferItem polozka;

        object data;
        bool hasError;
        // RowCount is read once. The body of the do-while runs before the bound is tested, so the
        // starting row is processed even when RowCount is smaller than it.
        int rowLast = xls.RowCount;

        // Načtu výchozí sloupec pro vyhledávání v ceníku
        importDefField = this.GetCenikDefaultFindField();
        // A null lookup field, which GetCenikDefaultFindField returns when no primary key type
        // matched, passes this check and switches the Cenik lookup off, so every row becomes a
        // Volna item.
        if (!CheckDefaultFindField(importDefField)) { return false; }

        Guid cenikID = Guid.Empty;

        data = null;

        bool data_NN = false;
        hasError = false;
        bool usePriceTypeFromCenik = false;
        string logInfo = string.Empty;

        do
        {
            hasError = false;

            // Cancellation is tested once per row. Items added so far stay in the list, the cancel
            // is logged as an error, and the method still returns true after notifying the editor.
            if (this.BaseApplication.CancelFlag)
            {
                this.AppendLog(Translator.Generate(Consts.SkoleniCancelFlag), ExportImportStatusTypeEnum.Error);
                break;
            }

            // Reset so that a Cenik match from the previous row is never reused for this one.
            cenikID = Guid.Empty;

            if (importDefField != null)
            {
                // The key cell is read as plain text; GetPolozkaFromCenik parses it as a Guid when
                // the lookup column is the ID column.
                data = XlsCellHelper.GetCellText(xls, rownum, importDefField.ColPos);

                if(!GetPolozkaFromCenik(importDefField, data, rownum, out cenikID, out hasError))
                {
                    this.PolozkyInnerList.NotifyItemsChanged();
                    return false;
                }

                // hasError from the lookup means the row is skipped. The fallback to a Volna item
                // shows up instead as hasError false with cenikID still Guid.Empty.
                if (hasError)
                {
                    rownum += 1;
                    continue;
                }
            }

            _name = null;
            _name2 = null;
            _name3 = null;
            _name4 = null;
            _kat = null;
            _kat2 = null;
            _kat3 = null;
            _kat4 = null;
            _CarovyKod = null;
            _poznamka = null;
            _PLU = null;
            _identifikatory = null;
            _zkratka = null;
            _KodPolozky = null;
            _NakupniCenaBDPH = null;
            _ProdejniCenaPredSlevou = null;
            _ProdejniCenaTyp = null;
            _SazbaDPH = null;
            _Sleva = null;
            _TextMJ = null;

            // Quantity defaults to one for every row whose Mnozstvi field is disabled or has no
            // resolved column.
            _mnozstvi = decimal.One;

            // Each enabled field with a resolved column is read. A continue inside the switch
            // jumps to the next field, not to the next row; the row is dropped only after all
            // fields, by the hasError test below. Once set, hasError stays true for the rest of
            // the row.
            foreach (ImportFieldInfo dataDef in this.ImportDefSelectList.Values)
            {
                if (dataDef.FieldEnabled && dataDef.ColPos != -1)
                {
                    #region Načtení dat

                    switch (dataDef.Name)
                    {
                        #region Name

                        case Consts.AgReceptGridColNazev:
                            // GetDataValue returns false only for a conversion failure while
                            // IgnoreConversionErrors is clear. With it set, a bad cell yields the
                            // fallback passed here: string.Empty for text fields,
                            // Consts.StringZero for numeric ones and one for Mnozstvi.
                            if (!GetDataValue(dataDef, rownum, out logInfo, xls, string.Empty))
                            {
                                hasError = true;
                                continue;
                            }

                            // An empty name stays null, so a Volna item gets the Consts.Volna
                            // caption and a catalog item keeps its own name.
                            if (!string.IsNullOrEmpty(logInfo))
                            {
                                _name = logInfo;
                            }

                            // For a matched Cenik row with FoundCenikUseSelectedFields set,
                            // GetApplyCenikData returns null unless the field is listed in
                            // CenikSelectedFields, which leaves the Cenik value on the item.
                            _name = GetApplyCenikData(_name, dataDef.Name, cenikID);
                            break;
                        #endregion

                        #region Popis2
                        case Consts.AgReceptGridColPopis2:
                            if (!GetDataValue(dataDef, rownum, out logInfo, xls, string.Empty))
                            {
                                hasError = true;
                                continue;
                            }

                            // Unlike the name, an empty string is kept here and later written, so
                            // an empty cell clears Popis2 on the item.
                            _name2 = logInfo;
                            _name2 = GetApplyCenikData(_name2, dataDef.Name, cenikID);
                            break;
                        #endregion

                        #region Popis3
                        case Consts.AgReceptGridColPopis3:
                            if (!GetDataValue(dataDef, rownum, out logInfo, xls, string.Empty))
                            {
                                hasError = true;
                                continue;
                            }

                            _name3 = logInfo;
                            _name3 = GetApplyCenikData(_name3, dataDef.Name, cenikID);
                            break;
                        #endregion

                        #region Popis4
                        case Consts.AgReceptGridColPopis4:
                            if (!GetDataValue(dataDef, rownum, out logInfo, xls, string.Empty))
                            {
                                hasError = true;
                                continue;
                            }

                            _name4 = logInfo;
                            _name4 = GetApplyCenikData(_name4, dataDef.Name, cenikID);
                            break;
                        #endregion

                        #region Katalog
                        case Consts.AgReceptGridColKatalog:
                            if (!GetDataValue(dataDef, rownum, out logInfo, xls, string.Empty))
                            {
                                hasError = true;
                                continue;
                            }

                            _kat = logInfo;
                            _kat = GetApplyCenikData(_kat, dataDef.Name, cenikID);
                            break;
                        #endregion

                        #region Katalog 2
                        case Consts.AgReceptGridColKatalog2:
                            if (!GetDataValue(dataDef, rownum, out logInfo, xls, string.Empty))
                            {
                                hasError = true;
                                continue;
                            }

                            _kat2 = logInfo;
                            _kat2 = GetApplyCenikData(_kat2, dataDef.Name, cenikID);
                            break;
                        #endregion

                        #region Katalog 3
                        case Consts.AgReceptGridColKatalog3:
                            if (!GetDataValue(dataDef, rownum, out logInfo, xls, string.Empty))
                            {
                                hasError = true;
                                continue;
                            }

                            _kat3 = logInfo;
                            _kat3 = GetApplyCenikData(_kat3, dataDef.Name, cenikID);
                            break;
                        #endregion

                        #region Katalog 4
                        case Consts.AgReceptGridColKatalog4:
                            if (!GetDataValue(dataDef, rownum, out logInfo, xls, string.Empty))
                            {
                                hasError = true;
                                continue;
                            }

                            _kat4 = logInfo;
                            _kat4 = GetApplyCenikData(_kat4, dataDef.Name, cenikID);
                            break;
                        #endregion

                        #region Carovy kod
                        case Consts.AgReceptGridColCarovyKod:
                            if (!GetDataValue(dataDef, rownum, out logInfo, xls, string.Empty))
                            {
                                hasError = true;
                                continue;
                            }

                            _CarovyKod = logInfo;
                            _CarovyKod = this.GetApplyCenikData(_CarovyKod, dataDef.Name, cenikID);
                            break;
                        #endregion

                        #region Poznámka
                        case Consts.AgReceptGridColPoznamka:
                            if (!GetDataValue(dataDef, rownum, out logInfo, xls, string.Empty))
                            {
                                hasError = true;
                                continue;
                            }

                            _poznamka = logInfo;
                            _poznamka = this.GetApplyCenikData(_poznamka, dataDef.Name, cenikID);
                            break;
                        #endregion

                        #region PLU
                        case Consts.AgReceptGridColPLU:
                            if (!GetDataValue(dataDef, rownum, out logInfo, xls, string.Empty))
                            {
                                hasError = true;
                                continue;
                            }

                            _PLU = logInfo;
                            _PLU = this.GetApplyCenikData(_PLU, dataDef.Name, cenikID);
                            break;
                        #endregion

                        #region Identifikátory
                        case Consts.AgReceptGridColIDDef:
                            if (!GetDataValue(dataDef, rownum, out logInfo, xls, string.Empty))
                            {
                                hasError = true;
                                continue;
                            }

                            _identifikatory = logInfo;
                            _identifikatory = this.GetApplyCenikData(_identifikatory, dataDef.Name, cenikID);

                            // A non-empty value must start with "<?xml" and end with the closing
                            // tag named by Consts.XmlIdent. A value such as "abc" fails: it is
                            // either cleared to string.Empty with a warning, which later writes an
                            // empty Identifikatory, or logged as an error that skips the row.
                            if (_identifikatory != null && !string.IsNullOrEmpty(_identifikatory.ToString()) && !(_identifikatory.ToString().StartsWith("<?xml") && _identifikatory.ToString().EndsWith("</" + Consts.XmlIdent + ">")))
                            {
                                if (this.IgnoreConversionErrors)
                                {
                                    this.AppendLog(string.Format(Translator.Generate(Consts.OA_R0w), rownum.ToString()), ExportImportStatusTypeEnum.Warning);
                                    _identifikatory = string.Empty;
                                }
                                else
                                {
                                    this.AppendLog(string.Format(Translator.Generate(Consts.OA_InvalidValRow), rownum.ToString()), ExportImportStatusTypeEnum.Error);
                                    hasError = true;
                                    continue;
                                }
                            }
                            break;
                        #endregion

                        #region Zkratka
                        case Consts.AgReceptGridColZkratka:
                            if (!GetDataValue(dataDef, rownum, out logInfo, xls, string.Empty))
                            {
                                hasError = true;
                                continue;
                            }

                            _zkratka = logInfo;
                            _zkratka = this.GetApplyCenikData(_zkratka, dataDef.Name, cenikID);
                            break;
                        #endregion

                        #region Kod položky
                        case Consts.AgReceptGridColKodPolozky:
                            if (!GetDataValue(dataDef, rownum, out logInfo, xls, string.Empty))
                            {
                                hasError = true;
                                continue;
                            }

                            _KodPolozky = logInfo;
                            _KodPolozky = this.GetApplyCenikData(_KodPolozky, dataDef.Name, cenikID);
                            break;
                        #endregion

                        #region NakupniCenaBDPH
                        case Consts.AgReceptGridColNakupniCenaBDPH:
                            // Numeric fields pass Consts.StringZero as the fallback, so an ignored
                            // conversion error imports that value instead of the cell.
                            if (!GetDataValue(dataDef, rownum, out logInfo, xls, Consts.StringZero))
                            {
                                hasError = true;
                                continue;
                            }

                            _NakupniCenaBDPH = logInfo;
                            _NakupniCenaBDPH = this.GetApplyCenikData(_NakupniCenaBDPH, dataDef.Name, cenikID);
                            break;
                        #endregion

                        #region ProdejniCenaPredSlevou
                        case Consts.AgReceptGridColProdejniCenaPredSlevou:
                            if (!GetDataValue(dataDef, rownum, out logInfo, xls, Consts.StringZero))
                            {
                                hasError = true;
                                continue;
                            }

                            _ProdejniCenaPredSlevou = logInfo;
                            _ProdejniCenaPredSlevou = this.GetApplyCenikData(_ProdejniCenaPredSlevou, dataDef.Name, cenikID);
                            break;
                        #endregion

                        #region ProdejniCenaTyp
                        case Consts.AgReceptGridColProdejniCenaTyp:
                            if (!GetDataValue(dataDef, rownum, out logInfo, xls, Consts.StringZero))
                            {
                                hasError = true;
                                continue;
                            }

                            _ProdejniCenaTyp = logInfo;
                            _ProdejniCenaTyp = this.GetApplyCenikData(_ProdejniCenaTyp, dataDef.Name, cenikID);

                            // The stored integer must lie between 0 and the number of CenaTypeEnum
                            // names minus one; for an enum with three names, 0, 1 and 2 pass and 3
                            // or -1 fail. A failure either falls back to Consts.StringZero with a
                            // warning or skips the row.
                            if (_ProdejniCenaTyp != null && (XmlConvert.ToInt32(_ProdejniCenaTyp.ToString()) < 0 || XmlConvert.ToInt32(_ProdejniCenaTyp.ToString()) > Enum.GetNames(typeof(CenaTypeEnum)).Length - 1))
                            {
                                if (this.IgnoreConversionErrors)
                                {
                                    this.AppendLog(string.Format(Translator.Generate(Consts.OA_InvalidValRow), rownum.ToString()), ExportImportStatusTypeEnum.Warning);
                                    _ProdejniCenaTyp = Consts.StringZero;
                                }
                                else
                                {
                                    this.AppendLog(string.Format(Translator.Generate(Consts.OA_InvalidValRow), rownum.ToString()), ExportImportStatusTypeEnum.Error);
                                    hasError = true;
                                    continue;
                                }
                            }
                            break;
                        #endregion

                        #region SazbaDPH
                        case Consts.AgReceptGridColSazbaDPH:
                            if (!GetDataValue(dataDef, rownum, out logInfo, xls, Consts.StringZero))
                            {
                                hasError = true;
                                continue;
                            }

                            _SazbaDPH = logInfo;
                            _SazbaDPH = GetApplyCenikData(_SazbaDPH, dataDef.Name, cenikID);

                            // The rate must lie in the inclusive range 0 to 99: 21 passes, while
                            // -1 and 100 fail. A failure either takes GetGlobalVatValue with a
                            // warning or skips the row.
                            if (_SazbaDPH != null && (XmlConvert.ToDecimal(_SazbaDPH.ToString()) < decimal.Zero || XmlConvert.ToDecimal(_SazbaDPH.ToString()) > new decimal(99)))
                            {
                                if (this.IgnoreConversionErrors)
                                {
                                    this.AppendLog(string.Format(Translator.Generate(Consts.OA_InvalidValRow), rownum.ToString()), ExportImportStatusTypeEnum.Warning);
                                    // The replacement is stored as an XmlConvert string so that
                                    // the XmlConvert.ToDecimal call at the apply step reads it
                                    // back unchanged.
                                    _SazbaDPH = XmlConvert.ToString(BaseApplication.CurrentGlobalniNastaveni.GetGlobalVatValue());
                                }
                                else
                                {
                                    this.AppendLog(string.Format(Translator.Generate(Consts.OA_InvalidValRow0), rownum.ToString()), ExportImportStatusTypeEnum.Error);
                                    hasError = true;
                                    continue;
                                }
                            }
                            break;
                        #endregion

                        #region Sleva
                        case Consts.AgReceptGridColSleva:
                            if (!GetDataValue(dataDef, rownum, out logInfo, xls, Consts.StringZero))
                            {
                                hasError = true;
                                continue;
                            }

                            _Sleva = logInfo;
                            _Sleva = GetApplyCenikData(_Sleva, dataDef.Name, cenikID);
                            break;
                        #endregion

                        #region TextMJ
                        case Consts.AgReceptGridColTextMJ:
                            if (!GetDataValue(dataDef, rownum, out logInfo, xls, string.Empty))
                            {
                                hasError = true;
                                continue;
                            }

                            _TextMJ = logInfo;
                            _TextMJ = this.GetApplyCenikData(_TextMJ, dataDef.Name, cenikID);
                            break;
                        #endregion

                        #region Mnozstvi
                        case Consts.AgReceptGridColMnozstvi:
                            // The fallback is XmlConvert.ToString(decimal.One), so an ignored
                            // conversion error imports a quantity of one.
                            if (!GetDataValue(dataDef, rownum, out logInfo, xls, XmlConvert.ToString(decimal.One)))
                            {
                                hasError = true;
                                continue;
                            }

                            // logInfo holds an XmlConvert string here, from the decimal branch of
                            // GetDataValue or from the fallback, so XmlConvert.ToDecimal reads it
                            // without depending on the current culture.
                            _mnozstvi = XmlConvert.ToDecimal(logInfo);
                            // Only the null result matters: when a matched Cenik row should keep
                            // its own quantity, the imported value is replaced by one.
                            if (this.GetApplyCenikData(_mnozstvi, dataDef.Name, cenikID) == null)
                            {
                                _mnozstvi = decimal.One;
                            }

                            // Zero or negative quantities are rejected; for example "-2" becomes
                            // one with a warning, or marks the row as failed. No continue is
                            // needed because this is the last step of the case.
                            if (_mnozstvi <= decimal.Zero)
                            {
                                if (this.IgnoreConversionErrors)
                                {
                                    this.AppendLog(string.Format(Translator.Generate(Consts.OA_InvalidValRow), rownum.ToString()), ExportImportStatusTypeEnum.Warning);
                                    _mnozstvi = decimal.One;
                                }
                                else
                                {
                                    this.AppendLog(string.Format(Translator.Generate(Consts.OA_InvalidValRow), rownum.ToString()), ExportImportStatusTypeEnum.Error);
                                    hasError = true;
                                }
                            }
                            break;
                        #endregion

                        #region ID
                        // The ID column only serves as a Cenik lookup key; nothing from it is
                        // copied onto the item.
                        case Consts.AgReceptGridColID:
                            break;
                        #endregion

                    }

                    #endregion

                }
            }

            // Any field that failed drops the whole row; nothing has been added to the list yet at
            // this point.
            if (hasError)
            {
                rownum += 1;
                continue;
            }

            // Without a Cenik match a Volna item is added, captioned by the imported name or
            // Consts.Volna. With a match, AddCatalogItem adds the Cenik item, together with
            // Poplatky and Prislusenstvi when those options are set. A failed add is logged with
            // the editor's ErrorMessage and the row is skipped.
            if (cenikID == Guid.Empty)
            {
                if (!this.PolozkyInnerList.AddItemOfType(ObjRalsalioPopPolozkaTypeEnum.Volna, _mnozstvi, usePriceTypeFromCenik, out polozka, out data_NN, _name == null ? Consts.Volna : _name.ToString(), _mnozstvi))
                {
                    this.AppendLog(string.Format(Translator.Generate(Consts.OA_ErrorInPolozka), rownum.ToString(), this.PolozkyInnerList.ErrorMessage), ExportImportStatusTypeEnum.Error);
                    rownum += 1;
                    continue;
                }
            }
            else
            {
                if (!this.PolozkyInnerList.AddCatalogItem(cenikID, _mnozstvi, usePriceTypeFromCenik, out polozka, out data_NN, Guid.Empty, this.AddPoplatky, this.AddPrislusenstvi, _mnozstvi, false, _mnozstvi))
                {
                    this.AppendLog(string.Format(Translator.Generate(Consts.OA_ErrorInPolozka), rownum.ToString(), this.PolozkyInnerList.ErrorMessage), ExportImportStatusTypeEnum.Error);
                    rownum += 1;
                    continue;
                }
            }

            #region Použití načtených dat

            // Values are applied only when non-null, so anything left null keeps what the add call
            // set. Text goes through VratDelkuRetezceStrShort with the column's limit: 100 for the
            // Popis fields, 20 for Katalog, CarovyKod and Zkratka, 10 for PLU, KodPolozky and
            // TextMJ.
            if (_name != null) { polozka.Popis = SettingsContainer.DatabaseSettings.VratDelkuRetezceStrShort(_name.ToString(), 100); }

            if (_name2 != null) { polozka.Popis2 = SettingsContainer.DatabaseSettings.VratDelkuRetezceStrShort(_name2.ToString(), 100); }

            if (_name3 != null) { polozka.Popis3 = SettingsContainer.DatabaseSettings.VratDelkuRetezceStrShort(_name3.ToString(), 100); }

            if (_name4 != null) { polozka.Popis4 = SettingsContainer.DatabaseSettings.VratDelkuRetezceStrShort(_name4.ToString(), 100); }

            if (_kat != null) { polozka.Katalog = SettingsContainer.DatabaseSettings.VratDelkuRetezceStrShort(_kat.ToString(), 20); }

            if (_kat2 != null) { polozka.Katalog2 = SettingsContainer.DatabaseSettings.VratDelkuRetezceStrShort(_kat2.ToString(), 20); }

            if (_kat3 != null) { polozka.Katalog3 = SettingsContainer.DatabaseSettings.VratDelkuRetezceStrShort(_kat3.ToString(), 20); }

            if (_kat4 != null) { polozka.Katalog4 = SettingsContainer.DatabaseSettings.VratDelkuRetezceStrShort(_kat4.ToString(), 20); }

            if (_CarovyKod != null) { polozka.CarovyKod = SettingsContainer.DatabaseSettings.VratDelkuRetezceStrShort(_CarovyKod.ToString(), 20); }

            // The note gets no length limit; each Consts.HardLineBreak in the cell becomes
            // Environment.NewLine.
            if (_poznamka != null) { polozka.Note = _poznamka.ToString().Replace(Consts.HardLineBreak, Environment.NewLine); }

            if (_PLU != null) { polozka.Plu = SettingsContainer.DatabaseSettings.VratDelkuRetezceStrShort(_PLU.ToString(), 10); }

            // Written as validated above, which can be string.Empty when an invalid value was
            // ignored.
            if (_identifikatory != null) { polozka.Identifikatory = _identifikatory.ToString(); }


            if (_zkratka != null) { polozka.Abbreviation = SettingsContainer.DatabaseSettings.VratDelkuRetezceStrShort(_zkratka.ToString(), 20); }

            if (_KodPolozky != null) { polozka.KodPolozky = SettingsContainer.DatabaseSettings.VratDelkuRetezceStrShort(_KodPolozky.ToString(), 10); }


            // Numbers arrive as XmlConvert strings from GetDataValue or its fallbacks and are
            // parsed with XmlConvert, independent of the current culture.
            if (_NakupniCenaBDPH != null) { polozka.NakupniCenaBDPH = XmlConvert.ToDecimal(_NakupniCenaBDPH.ToString()); }

            if (_ProdejniCenaPredSlevou != null) { polozka.ProdejniCenaPredSlevou = XmlConvert.ToDecimal(_ProdejniCenaPredSlevou.ToString()); }

            // For a firm that is not PlatceDPH the imported type and rate are discarded: the rate
            // is forced to zero and the price type to BezDPH.
            if (!this.BaseApplication.CurrentFirma.PlatceDPH)
            {
                polozka.VatRate = decimal.Zero;
                polozka.ProdejniCenaTyp = CenaTypeEnum.BezDPH;
            }
            else
            {
                if (_ProdejniCenaTyp != null)
                {
                    polozka.ProdejniCenaTyp = (CenaTypeEnum)XmlConvert.ToInt32(_ProdejniCenaTyp.ToString());
                }

                if (_SazbaDPH != null)
                {
                    polozka.VatRate = XmlConvert.ToDecimal(_SazbaDPH.ToString());
                }
            }

            if (_Sleva != null) { polozka.Sleva = XmlConvert.ToDecimal(_Sleva.ToString()); }

            if (_TextMJ != null) { polozka.TextMJ = SettingsContainer.DatabaseSettings.VratDelkuRetezceStrShort(_TextMJ.ToString(), 10); }

            // Prices are recomputed from ProdejniCenaPredSlevou only after the price, VatRate,
            // ProdejniCenaTyp and Sleva are set; the grid row found by the item's Id is then
            // refilled from the object.
            polozka.CalculatePrices(CalculatePolozkaSourceTypeEnum.ProdejniCenaPredSlevou);
            this.PolozkyInnerList.FillRowFromObject(polozka, this.PolozkyInnerList.FindRow(polozka.Id));
            #endregion

            rownum += 1;
        }
        while (rownum <= rowLast);

        // The editor is notified once after the loop instead of once per added item.
        this.PolozkyInnerList.NotifyItemsChanged();
        return true;
    }

    /// <summary>
    /// Returns the log of the latest RunImport call, including lines written by GetColPozitions for
    /// ignored missing columns.
    /// </summary>
    public string GetImportLog()
    {
        return this._logBuilder.ToString();
    }

    #endregion

    #endregion


    #region Protected Methods

    protected override bool Initialize(bool isNew)
    {
        base.Initialize(isNew);

        return true;
    }

    protected override bool Validate()
    {
        if (!base.Validate()) { return false; }

        return true;
    }

    /// <summary>
    /// Produces an opened XlsFile for the chosen source, or false with ErrorMessage set. Clipboard
    /// text is first written to a temporary file, so all three sources are read through the same
    /// FlexCel call.
    /// </summary>
    private bool GetImportFile(out XlsFile xlsFile)
    {
        xlsFile = null;
        if(this.ImportSourceType == ImportSourceTypeEnum.Clipboard)
        {
            // A new Guid gives each clipboard import its own file name under TempPath;
            // SourceFileName is overwritten with that path.
            this.SourceFileName = this.BaseApplication.TempPath + Guid.NewGuid().ToString();

            // Registered for deletion before it is written, so the path is listed even when
            // writing fails.
            this.BaseApplication.FilesToDeletedOnExit.Add(this.SourceFileName);

            try
            {
                // Written with Encoding.Default, the same encoding passed to Open below, so the
                // clipboard text is read back in the encoding it was stored with.
                File.WriteAllText(this.SourceFileName, Clipboard.GetText(), Encoding.Default);
            }
            catch (Exception ex)
            {
                this.ErrorMessage = string.Format(Translator.Generate(Consts.MailMessage_Exception_CreatingFile), ex.Message);
                return false;
            }
        }

        // Applies to every source: a CSV or spreadsheet path from the settings that no longer
        // exists stops the import here.
        if (!File.Exists(this.SourceFileName))
        {
            this.ErrorMessage = string.Format(Translator.Generate(Consts.AGForm_SrcFile0NotExists), this.SourceFileName);
            return false;
        }

        // Every one of the first 255 columns is imported as text, so values such as codes with
        // leading zeros keep their text; numeric parsing happens later in GetDataValue with the
        // chosen decimal separator.
        FlexCel.Core.ColumnImportType[] colTypes = new ColumnImportType[255];
        for (int i = 0; i < 255; i++)
        {
            colTypes[i] = ColumnImportType.Text;
        }

        xlsFile = new FlexCel.XlsAdapter.XlsFile();
        switch (this.ImportSourceType)
        {
            case ImportSourceTypeEnum.Excel:
                try
                {
                    xlsFile.Open(this.SourceFileName);
                }
                catch (Exception ex)
                {
                    this.ErrorMessage = string.Format(Translator.Generate(Consts.AGForm_SrcFile0ImportError), this.SourceFileName, ex.Message);
                    return false;
                }
                break;
            case ImportSourceTypeEnum.CSV:
                try
                {
                    // CSV uses ';' as the delimiter; reading starts at row 1, column 1.
                    xlsFile.Open(this.SourceFileName, TFileFormats.Text, ';', 1, 1, colTypes, Encoding.Default, true);
                }
                catch (Exception ex)
                {
                    this.ErrorMessage = string.Format(Translator.Generate(Consts.AGForm_SrcFile0ImportError), this.SourceFileName, ex.Message);
                    return false;
                }
                break;
            case ImportSourceTypeEnum.Clipboard:
                try
                {
                    // Clipboard text is read as tab-separated, with the same start position and
                    // column types as CSV.
                    xlsFile.Open(this.SourceFileName, TFileFormats.Text, '\t', 1, 1, colTypes, Encoding.Default, true);
                }
                catch (Exception ex)
                {
                    this.ErrorMessage = string.Format(Translator.Generate(Consts.AGForm_ClipboadDataError), this.SourceFileName, ex.Message);
                    return false;
                }
                break;
        }

        return true;
    }

    /// <summary>
    /// Writes ColPos for every enabled field that reads from the file; disabled and fixed-value
    /// fields are skipped and keep their ColPos. Returns false with ErrorMessage set on the first
    /// unresolvable field unless IgnoreConversionErrors turns a missing column into a warning and
    /// ColPos -1.
    /// </summary>
    private bool GetColPozitions(XlsFile xlsFile)
    {
        ImportFieldInfo importDefField;

        int pos = 0;

        foreach (KeyValuePair<string, ImportFieldInfo> dataDef in this.ImportDefSelectList)
        {
            importDefField = dataDef.Value;

            if (!importDefField.FieldEnabled || importDefField.UseFixValue)
            {
                continue;
            }

            if (this.ImportColFindType == ImportColFindTypeEnum.Number)
            {
                // In number mode ColumnName holds a 1-based column index: "3" in a five-column
                // file gives ColPos 3, "7" is out of range, and "C" fails to parse, which stops
                // the import even when errors are ignored.
                if (!int.TryParse(importDefField.ColumnName, out pos))
                {
                    this.ErrorMessage = string.Format(Translator.Generate(Consts.OA_AS_NumberConvertError), importDefField.Name, importDefField.ColumnName);
                    return false;
                }

                if (pos < 1 || pos > xlsFile.ColCount)
                {
                    this.ErrorMessage = string.Format(Translator.Generate(Consts.OA_AS_ColInExcelNotExists), importDefField.Name, pos.ToString(), xlsFile.ColCount.ToString());
                    // ErrorMessage is set even when the error is ignored; the text is then also
                    // logged as a warning and the field is marked -1 so RunImport skips it.
                    if (this.IgnoreConversionErrors)
                    {
                        AppendLog(this.ErrorMessage, ExportImportStatusTypeEnum.Warning);
                        pos = -1;
                    }
                    else
                    {
                        return false;
                    }
                }

                importDefField.ColPos = pos;
                continue;
            }


            // In name mode a blank column name always stops the import, regardless of
            // IgnoreConversionErrors.
            if (string.IsNullOrEmpty(importDefField.ColumnName.Trim()))
            {
                this.ErrorMessage = string.Format(Translator.Generate(Consts.OA_AS_AttrNameNotSet), importDefField.Name);
                return false;
            }

            // FindColumnIndex returning -1 is treated as the name not being found in the file.
            pos = XlsCellHelper.FindColumnIndex(importDefField.ColumnName, xlsFile);

            if (pos == -1)
            {
                this.ErrorMessage = string.Format(Translator.Generate(Consts.OA_AS_AttrNameNotExists), importDefField.Name, importDefField.ColumnName);
                if (this.IgnoreConversionErrors)
                {
                    AppendLog(this.ErrorMessage, ExportImportStatusTypeEnum.Warning);
                }
                else
                {
                    return false;
                }
            }

            // With IgnoreConversionErrors set, -1 is stored here for a missing name; RunImport
            // skips fields with ColPos -1.
            importDefField.ColPos = pos;
        }

        return true;
    }

    /// <summary>
    /// Decides whether an imported value overrides the matched Cenik item. Without a match, or with
    /// FoundCenikUseSelectedFields clear, the value passes through; otherwise it survives only when
    /// CenikSelectedFields contains the field's tag, and null tells RunImport to leave the item's
    /// own value in place.
    /// </summary>
    private object GetApplyCenikData(object polozkaDataValue, string dataName, Guid cenikID)
    {
        if (cenikID == Guid.Empty) { return polozkaDataValue; }

        if (!this.FoundCenikUseSelectedFields) { return polozkaDataValue; }

        // String.Contains makes this a plain substring test on the tag built with Consts.XmlTag
        // from the field name.
        if (!this.CenikSelectedFields.Contains(string.Format(Consts.XmlTag, dataName)))
        {
            polozkaDataValue = null;
        }

        return polozkaDataValue;
    }

    /// <summary>
    /// Načte sloupec pro vyhledávání v ceníku
    /// </summary>
    /// <returns>Vyhledávací sloupec</returns>
    private ImportFieldInfo GetCenikDefaultFindField()
    {
        // Every name mapped below is registered by InitDefinition, so the indexer finds it as long
        // as the dictionary has not been replaced; an enum value not listed leaves dataName empty
        // and returns null.
        ImportFieldInfo retVal = null;

        string dataName = string.Empty;

        switch (this.Cenik_PrimaryKeyType)
        {
            case ImportCenikPrimaryKeyTypeEnum.Katalog: dataName = Consts.AgReceptGridColKatalog; break;
            case ImportCenikPrimaryKeyTypeEnum.Katalog2: dataName = Consts.AgReceptGridColKatalog2; break;
            case ImportCenikPrimaryKeyTypeEnum.Katalog3: dataName = Consts.AgReceptGridColKatalog3; break;
            case ImportCenikPrimaryKeyTypeEnum.Katalog4: dataName = Consts.AgReceptGridColKatalog4; break;
            case ImportCenikPrimaryKeyTypeEnum.PLU: dataName = Consts.AgReceptGridColPLU; break;
            case ImportCenikPrimaryKeyTypeEnum.Zkratka: dataName = Consts.AgReceptGridColZkratka; break;
            case ImportCenikPrimaryKeyTypeEnum.CarovyKod: dataName = Consts.AgReceptGridColCarovyKod; break;
            case ImportCenikPrimaryKeyTypeEnum.Popis: dataName = Consts.AgReceptGridColNazev; break;
            case ImportCenikPrimaryKeyTypeEnum.Popis2: dataName = Consts.AgReceptGridColPopis2; break;
            case ImportCenikPrimaryKeyTypeEnum.Popis3: dataName = Consts.AgReceptGridColPopis3; break;
            case ImportCenikPrimaryKeyTypeEnum.Popis4: dataName = Consts.AgReceptGridColPopis4; break;
            case ImportCenikPrimaryKeyTypeEnum.ID: dataName = Consts.AgReceptGridColID; break;
        }

        if (!string.IsNullOrEmpty(dataName))
        {
            retVal = this.ImportDefSelectList[dataName];
        }

        return retVal;
    }

    /// <summary>
    /// The lookup column must be enabled, read from the file and actually found there. ColPos -1
    /// can only come from GetColPozitions ignoring a missing column, so an ignored missing lookup
    /// column still stops the import here.
    /// </summary>
    private bool CheckDefaultFindField(ImportFieldInfo defaultFindField)
    {
        if (defaultFindField != null)
        {
            if (!defaultFindField.FieldEnabled)
            {
                this.ErrorMessage = Translator.Generate(Consts.OA_AS_DefaultFieldNotEnabled);
                return false;
            }

            if (defaultFindField.UseFixValue)
            {
                this.ErrorMessage = Translator.Generate(Consts.OA_AS_DefaultFieldNotColName);
                return false;
            }

            if (defaultFindField.ColPos == -1)
            {
                this.ErrorMessage = Translator.Generate(Consts.OA_AS_DefaultFieldNotFoundInXls);
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Hledá položku v ceniku
    /// </summary>
    /// <param name="importDefField"></param>
    /// <param name="data"></param>
    /// <param name="rownum"></param>
    /// <param name="cenikID"></param>
    /// <param name="hasError"></param>
    /// <returns>TRUE - pokračuje se v importu, FALSE - musí se Položky přerušit a odejít z procedury s návratovým stavem FALSE</returns>
    private bool GetPolozkaFromCenik(ImportFieldInfo importDefField, object data, int rownum, out Guid cenikID, out bool hasError)
    {
        // hasError starts true and is cleared only on paths that let the row go on, either with
        // cenikID set by a single match or with Guid.Empty so that a Volna item is added.
        cenikID = Guid.Empty;
        hasError = true;

        string invalidDataImportInfo = string.Empty;
        string stringevaluatorData;

        SqlConnection connection;
        object[] parameters;
        DataTable data_DataTable;

        int rowCount;

        // A key cell that is empty or whitespace never reaches the database;
        // NotFoundCenikUseVolnaPolozka decides between a Volna item and a skipped row.
        if (string.IsNullOrEmpty(data.ToString().Trim()))
        {
            if (this.NotFoundCenikUseVolnaPolozka)
            {
                this.AppendLog(string.Format(Translator.Generate(Consts.OA_AS_Row0PoleJeNull), rownum.ToString()), ExportImportStatusTypeEnum.Warning);
                hasError = false;

                return true;
            }
            else
            {
                this.AppendLog(string.Format(Translator.Generate(Consts.OA_AS_Row0PoleJeNullNenalezenaPolozka), rownum.ToString()), ExportImportStatusTypeEnum.Error);

                return true;
            }
        }

        // When the lookup field is the ID column, the text must be a Guid. An invalid or empty
        // Guid with IgnoreConversionErrors set clears hasError and leaves cenikID empty, so a
        // Volna item is added even when NotFoundCenikUseVolnaPolozka is clear.
        if (importDefField.SQLFieldName == Consts.AgReceptGridColID)
        {
            GuidConverter conv = new GuidConverter();

            if (!conv.IsValid(data.ToString()))
            {
                invalidDataImportInfo = string.Format(Translator.Generate(Consts.OA_AS_Row0InvalidVal), rownum.ToString(), data.ToString());
                if (this.IgnoreConversionErrors)
                {
                    this.AppendLog(string.Format(Translator.Generate(Consts.OA_AS_Row0InvalidValIgnored), invalidDataImportInfo), ExportImportStatusTypeEnum.Warning);
                    hasError = false;

                    return true;
                }
                else
                {
                    this.AppendLog(string.Format(Translator.Generate(Consts.OA_AS_Row0InvalidValInvalidFile), invalidDataImportInfo), ExportImportStatusTypeEnum.Error);
                    return true;
                }
            }

            // The parsed Guid replaces the raw text, so its ToString form is what is sent as the
            // query parameter below.
            data = (Guid)conv.ConvertFrom(data.ToString());

            if ((Guid)data == Guid.Empty)
            {
                invalidDataImportInfo = string.Format(Translator.Generate(Consts.OA_AS_Row0InvalidValGuidEmpty), rownum.ToString());
                if (this.IgnoreConversionErrors)
                {
                    this.AppendLog(string.Format(Translator.Generate(Consts.OA_AS_Row0InvalidValIgnored), invalidDataImportInfo), ExportImportStatusTypeEnum.Warning);
                    hasError = false;

                    return true;
                }
                else
                {
                    this.AppendLog(string.Format(Translator.Generate(Consts.OA_AS_Row0InvalidValInvalidFile), invalidDataImportInfo), ExportImportStatusTypeEnum.Error);
                    return true;
                }
            }
        }

        // The ID field maps to the Consts.Row_ID column; the other fields are queried by their
        // SQLFieldName.
        stringevaluatorData = importDefField.SQLFieldName;
        if (stringevaluatorData == Consts.AgReceptGridColID)
        {
            stringevaluatorData = Consts.Row_ID;
        }

        // Without any Cenik access rights no query is made, and the row falls back to a Volna item
        // or is skipped, as for an unmatched value.
        if (BaseApplication.CurrentUser.Cenik_AR == AccessRightsEnum.None)
        {
            if (this.NotFoundCenikUseVolnaPolozka)
            {
                this.AppendLog(string.Format(Translator.Generate(Consts.OA_AS_Row0NoAccessToCenik), rownum.ToString()), ExportImportStatusTypeEnum.Warning);

                hasError = false;

                return true;
            }
            else
            {
                this.AppendLog(string.Format(Translator.Generate(Consts.OA_AS_Row0NoAccessToCenik), rownum.ToString()), ExportImportStatusTypeEnum.Error);

                return true;
            }
        }

        connection = this.BaseApplication.SQLServer.AgendaConnection;

        // The column name is built into both the SQL text and the parameter name; the cell value
        // travels only as the parameter value.
        parameters = new object[2];
        parameters[0] = string.Format(Consts.ParamStringData, stringevaluatorData);
        parameters[1] = data.ToString();

        data_DataTable = SettingsContainer.DatabaseSettings.GetDataTable(string.Format(Consts.OA_AS_SelectPolozku, stringevaluatorData), connection, null, parameters);

        rowCount = data_DataTable.Rows.Count;
        // Exactly one row gives the match. Zero rows and more than one row are handled alike: a
        // Volna item with a warning when NotFoundCenikUseVolnaPolozka is set, otherwise an error
        // that skips the row.
        switch (rowCount)
        {
            case 0:
                if (this.NotFoundCenikUseVolnaPolozka)
                {
                    this.AppendLog(string.Format(Translator.Generate(Consts.OA_AS_Row0Col1NotFoundIgnoredValue), rownum.ToString(), data.ToString()), ExportImportStatusTypeEnum.Warning);
                    hasError = false;
                }
                else
                {
                    this.AppendLog(string.Format(Translator.Generate(Consts.OA_AS_Row0Col1NotFound), rownum.ToString(), data.ToString()), ExportImportStatusTypeEnum.Error);
                }
                break;
            case 1:
                cenikID = (Guid)data_DataTable.Rows[0][Consts.Row_ID];
                hasError = false;
                break;
            default:
                if (this.NotFoundCenikUseVolnaPolozka)
                {
                    this.AppendLog(string.Format(Translator.Generate(Consts.OA_AS_Row0Col1NotFoundMore), rownum.ToString(), data.ToString()), ExportImportStatusTypeEnum.Warning);
                    hasError = false;
                }
                else
                {
                    this.AppendLog(string.Format(Translator.Generate(Consts.OA_AS_Row0Col1NotFoundMoreItems), rownum.ToString(), data.ToString()), ExportImportStatusTypeEnum.Error);
                }
                break;
        }

        return true;
    }

    /// <summary>
    /// Turns one field of one row into a string: fixed values come from FixValue, cell values are
    /// parsed by FixValueType, and decimal, int and Guid results are normalized with XmlConvert. On
    /// a parse failure it logs, leaves data at defaultFixData and returns IgnoreConversionErrors.
    /// </summary>
    private bool GetDataValue(ImportFieldInfo importDefField, int rowpos, out string data, XlsFile xlsFile, string defaultFixData)
    {
        bool retval = false;

        // Set first so that a parse failure under IgnoreConversionErrors hands the caller this
        // fallback.
        data = defaultFixData;
        string invalidDataImportInfo = string.Empty;
        // Errors that are ignored are logged as Info, so they raise ImportResult no higher than
        // Info; AppendLog keeps the most severe status logged.
        ExportImportStatusTypeEnum errorType = this.IgnoreConversionErrors ? ExportImportStatusTypeEnum.Info : ExportImportStatusTypeEnum.Error;
        string errorText = this.IgnoreConversionErrors ? Translator.Generate(Consts.OA_AS_IgnoryConversion) : Translator.Generate(Consts.OA_AS_IsInFile);
        decimal tempDecData = decimal.Zero;
        int tempIntData = 0;

        Guid tempGuidData = Guid.Empty;

        if (importDefField.FixValueType == typeof(decimal))
        {
            if (importDefField.UseFixValue)
            {
                data = XmlConvert.ToString((decimal)importDefField.FixValue);
            }
            else
            {
                string decimalSeparator = string.Empty;

                // BaseCurrencyInstalation passes an empty separator to TryGetCellDecimal; Comma
                // and the other setting choose Consts.StringComma or Consts.StringDot.
                if (this.ImportDecimalSeparatorType != ImportDecimalSeparatorTypeEnum.BaseCurrencyInstalation)
                {
                    decimalSeparator = this.ImportDecimalSeparatorType == ImportDecimalSeparatorTypeEnum.Comma ? Consts.StringComma : Consts.StringDot;
                }

                if (!XlsCellHelper.TryGetCellDecimal(xlsFile, rowpos, importDefField.ColPos, decimalSeparator, out tempDecData))
                {
                    this.AppendLog(string.Format(Translator.Generate(Consts.OA_AS_Row0Col1xInvalidVal), rowpos.ToString(), importDefField.Name, errorText), errorType);
                    // For example, a Sleva cell "abc" with IgnoreConversionErrors set logs an Info
                    // entry, returns true and leaves data at Consts.StringZero; with it clear, the
                    // entry is an Error and the row is skipped.
                    retval = this.IgnoreConversionErrors;

                    return retval;
                }

                data = XmlConvert.ToString(tempDecData);
            }
        }
        else if (importDefField.FixValueType == typeof(int))
        {
            if (importDefField.UseFixValue)
            {
                data = XmlConvert.ToString((int)importDefField.FixValue);
            }
            else
            {
                invalidDataImportInfo = XlsCellHelper.GetCellText(xlsFile, rowpos, importDefField.ColPos);
                // int.TryParse follows the current culture; the parsed value is stored in
                // XmlConvert form for the later XmlConvert.ToInt32 calls.
                if (!int.TryParse(invalidDataImportInfo, out tempIntData))
                {

                    this.AppendLog(string.Format(Translator.Generate(Consts.OA_AS_Row0Col1xInvalidVal), rowpos.ToString(), importDefField.Name, errorText), errorType);
                    retval = this.IgnoreConversionErrors;

                    return retval;
                }
                data = XmlConvert.ToString(tempIntData);
            }
        }
        else if (importDefField.FixValueType == typeof(Guid))
        {
            if (importDefField.UseFixValue)
            {
                data = XmlConvert.ToString((Guid)importDefField.FixValue);
            }
            else
            {
                invalidDataImportInfo = XlsCellHelper.GetCellText(xlsFile, rowpos, importDefField.ColPos);
                if (!Guid.TryParse(invalidDataImportInfo, out tempGuidData))
                {

                    this.AppendLog(string.Format(Translator.Generate(Consts.OA_AS_Row0Col1xInvalidVal), rowpos.ToString(), importDefField.Name, errorText), errorType);
                    retval = this.IgnoreConversionErrors;

                    return retval;
                }
                data = XmlConvert.ToString(tempGuidData);
            }
        }
        else
        {
            // Všechno ostatní to string
            if (importDefField.UseFixValue)
            {
                // Text fields never fail: a fixed value is used as its string, otherwise the cell
                // text is taken as it is.
                data = importDefField.FixValue.ToString();
            }
            else
            {
                data = XlsCellHelper.GetCellText(xlsFile, rowpos, importDefField.ColPos);
            }
        }

        retval = true;

        return retval;
    }

    /// <summary>
    /// Appends one line to the log and updates ImportResult for error, warning and info entries.
    /// </summary>
    private void AppendLog(string info, ExportImportStatusTypeEnum importStatusType)
    {
        string rowText = info;
        // An empty message adds a blank line and leaves ImportResult unchanged.
        if (string.IsNullOrEmpty(rowText))
        {
            this._logBuilder.AppendLine();
            return;
        }

        // Messages that already start with Consts.OA_TextDataError are written as they are,
        // without a status label and without affecting ImportResult.
        if (rowText.StartsWith(Consts.OA_TextDataError))
        {
            this._logBuilder.AppendLine(rowText);
            return;
        }

        // OK entries are formatted as info lines and leave ImportResult unchanged.
        if (importStatusType == ExportImportStatusTypeEnum.OK)
        {
            rowText = string.Format(Translator.Generate(Consts.AGForm_ImportInfo), rowText);
            this._logBuilder.AppendLine(rowText);
            return;
        }

        // Error entries get the error label; Warning and Info entries both get the warning label
        // text.
        rowText = string.Format(Translator.Generate(Consts.ErrorInfo_AddToOutputFormat0),
            (importStatusType == ExportImportStatusTypeEnum.Error ? Translator.Generate(Consts.ErrorInfo_Error) : Translator.Generate(Consts.ErrorInfo_Warning)),
            rowText);

        this._logBuilder.AppendLine(rowText);

        // ImportResult keeps the most severe status logged so far. A later warning or info entry
        // does not lower an earlier error.
        if (importStatusType == ExportImportStatusTypeEnum.Error || this.ImportResult == ExportImportStatusTypeEnum.OK || (importStatusType == ExportImportStatusTypeEnum.Warning && this.ImportResult == ExportImportStatusTypeEnum.Info))
        {
            this.ImportResult = importStatusType;
        }
    }


    /// <summary>
    /// Registers the 22 importable fields: Mnozstvi, NakupniCenaBDPH, ProdejniCenaPredSlevou,
    /// SazbaDPH and Sleva as decimal, ProdejniCenaTyp as int, and the rest as string. The keys are
    /// the constants matched by the switch in RunImport, and Dictionary.Add throws on a repeated
    /// key.
    /// </summary>
    private void InitDefinition()
    {
        this.ImportDefSelectList = new Dictionary<string, ImportFieldInfo>();

        string defName = string.Empty;

        defName = Consts.AgReceptGridColNazev;
        this.ImportDefSelectList.Add(defName, new ImportFieldInfo(defName, typeof(string), Consts.AgReceptGridColNazev));

        defName = Consts.AgReceptGridColPopis2;
        this.ImportDefSelectList.Add(defName, new ImportFieldInfo(defName, typeof(string), Consts.AgReceptGridColPopis2));

        defName = Consts.AgReceptGridColPopis3;
        this.ImportDefSelectList.Add(defName, new ImportFieldInfo(defName, typeof(string), Consts.AgReceptGridColPopis3));

        defName = Consts.AgReceptGridColPopis4;
        this.ImportDefSelectList.Add(defName, new ImportFieldInfo(defName, typeof(string), Consts.AgReceptGridColPopis4));

        defName = Consts.AgReceptGridColIDDef;
        this.ImportDefSelectList.Add(defName, new ImportFieldInfo(defName, typeof(string), Consts.AgReceptGridColIDDef));

        defName = Consts.AgReceptGridColKatalog;
        this.ImportDefSelectList.Add(defName, new ImportFieldInfo(defName, typeof(string), Consts.AgReceptGridColKatalog));

        defName = Consts.AgReceptGridColKatalog2;
        this.ImportDefSelectList.Add(defName, new ImportFieldInfo(defName, typeof(string), Consts.AgReceptGridColKatalog2));

        defName = Consts.AgReceptGridColKatalog3;
        this.ImportDefSelectList.Add(defName, new ImportFieldInfo(defName, typeof(string), Consts.AgReceptGridColKatalog3));

        defName = Consts.AgReceptGridColKatalog4;
        this.ImportDefSelectList.Add(defName, new ImportFieldInfo(defName, typeof(string), Consts.AgReceptGridColKatalog4));

        defName = Consts.AgReceptGridColPLU;
        this.ImportDefSelectList.Add(defName, new ImportFieldInfo(defName, typeof(string), Consts.AgReceptGridColPLU));

        defName = Consts.AgReceptGridColZkratka;
        this.ImportDefSelectList.Add(defName, new ImportFieldInfo(defName, typeof(string), Consts.AgReceptGridColZkratka));

        defName = Consts.AgReceptGridColCarovyKod;
        this.ImportDefSelectList.Add(defName, new ImportFieldInfo(defName, typeof(string), Consts.AgReceptGridColCarovyKod));

        defName = Consts.AgReceptGridColPoznamka;
        this.ImportDefSelectList.Add(defName, new ImportFieldInfo(defName, typeof(string), Consts.AgReceptGridColPoznamka));

        defName = Consts.AgReceptGridColTextMJ;
        this.ImportDefSelectList.Add(defName, new ImportFieldInfo(defName, typeof(string), Consts.AgReceptGridColTextMJ));

        defName = Consts.AgReceptGridColMnozstvi;
        this.ImportDefSelectList.Add(defName, new ImportFieldInfo(defName, typeof(decimal), Consts.AgReceptGridColMnozstvi));

        defName = Consts.AgReceptGridColNakupniCenaBDPH;
        this.ImportDefSelectList.Add(defName, new ImportFieldInfo(defName, typeof(decimal), Consts.AgReceptGridColNakupniCenaBDPH));

        defName = Consts.AgReceptGridColProdejniCenaPredSlevou;
        this.ImportDefSelectList.Add(defName, new ImportFieldInfo(defName, typeof(decimal), Consts.AgReceptGridColProdejniCenaPredSlevou));

        defName = Consts.AgReceptGridColProdejniCenaTyp;
        this.ImportDefSelectList.Add(defName, new ImportFieldInfo(defName, typeof(int), Consts.AgReceptGridColProdejniCenaTyp));

        defName = Consts.AgReceptGridColSazbaDPH;
        this.ImportDefSelectList.Add(defName, new ImportFieldInfo(defName, typeof(decimal), Consts.AgReceptGridColSazbaDPH));

        defName = Consts.AgReceptGridColSleva;
        this.ImportDefSelectList.Add(defName, new ImportFieldInfo(defName, typeof(decimal), Consts.AgReceptGridColSleva));

        defName = Consts.AgReceptGridColKodPolozky;
        this.ImportDefSelectList.Add(defName, new ImportFieldInfo(defName, typeof(string), Consts.AgReceptGridColKodPolozky));

        defName = Consts.AgReceptGridColID;
        this.ImportDefSelectList.Add(defName, new ImportFieldInfo(defName, typeof(string), Consts.AgReceptGridColID));
    }

    /// <summary>
    /// Parses DefData as INI text under Consts.ImportSection and sets every property and field
    /// definition, using the defaults given here for missing keys. The per-field keys are built
    /// from the field name with the Consts.Collection_ formats, the same ones SaveDataToDefData
    /// writes.
    /// </summary>
    private bool LoadDataFromDefData()
    {
        ImportFieldInfo importDef = null;

        IniFile processor = new IniFile(this.DefData, false);
        string section = Consts.ImportSection;

        // With empty DefData every property takes the default shown on its line, for example
        // FirstRowIsColHeader true and IgnoreConversionErrors false.
        this.ImportSourceType = (ImportSourceTypeEnum)processor.GetValue(section, Consts.ImportSourceType, 1);
        this.SourceFileName = processor.GetValue(section, Consts.SourceFileName, string.Empty);
        this.FirstRowIsColHeader = processor.GetValue(section, Consts.FirstRowIsHeader, true);
        this.ImportColFindType = (ImportColFindTypeEnum)processor.GetValue(section, Consts.ImportColFindType, 0);
        this.ImportDecimalSeparatorType = (ImportDecimalSeparatorTypeEnum)processor.GetValue(section, Consts.ImportDecimalSeparatorType, 0);
        this.Cenik_PrimaryKeyType = (ImportCenikPrimaryKeyTypeEnum)processor.GetValue(section, Consts.Cenik_PrimaryKeyType, 0);
        this.NotFoundCenikUseVolnaPolozka = processor.GetValue(section, Consts.NotFoundCenikUseVolnaPolozka, false);
        this.FoundCenikUseSelectedFields = processor.GetValue(section, Consts.FoundCenikUseSelectedFields, false);
        this.CenikSelectedFields = processor.GetValue(section, Consts.CenikSelectedFields, string.Empty);
        this.AddPoplatky = processor.GetValue(section, Consts.AddPoplatky, true);
        this.AddPrislusenstvi = processor.GetValue(section, Consts.AddPrislusenstvi, true);
        this.IgnoreConversionErrors = processor.GetValue(section, Consts.IgnoreConversionErrors, false);

        foreach (KeyValuePair<string, ImportFieldInfo> kvp in this.ImportDefSelectList)
        {
            importDef = kvp.Value;

            importDef.FieldEnabled = processor.GetValue(section, string.Format(Consts.Collection_FieldEnabled, importDef.Name), false);
            importDef.ColumnName = processor.GetValue(section, string.Format(Consts.Collection_ColumnName, importDef.Name), string.Empty);

            importDef.UseFixValue = processor.GetValue(section, string.Format(Consts.Collection_UseFixValue, importDef.Name), false);

            // FixValue is stored as text and converted by FixValueType, so GetDataValue can cast
            // it straight to decimal, int or Guid; a stored value that XmlConvert cannot read
            // throws a FormatException here.
            if (importDef.FixValueType == typeof(decimal))
            {
                importDef.FixValue = XmlConvert.ToDecimal(processor.GetValue(section, string.Format(Consts.Collection_FixValue, importDef.Name), Consts.StringZero));
            }
            else if (importDef.FixValueType == typeof(int))
            {
                importDef.FixValue = XmlConvert.ToInt32(processor.GetValue(section, string.Format(Consts.Collection_FixValue, importDef.Name), Consts.StringZero));
            }
            else if (importDef.FixValueType == typeof(Guid))
            {
                importDef.FixValue = XmlConvert.ToGuid(processor.GetValue(section, string.Format(Consts.Collection_FixValue, importDef.Name), XmlConvert.ToString(Guid.Empty)));
            }
            else if (importDef.FixValueType == typeof(bool))
            {
                importDef.FixValue = XmlConvert.ToBoolean(processor.GetValue(section, string.Format(Consts.Collection_FixValue, importDef.Name), XmlConvert.ToString(false)));
            }
            else
            {
                importDef.FixValue = processor.GetValue(section, string.Format(Consts.Collection_FixValue, importDef.Name), string.Empty);
            }
        }

        processor.Clear();
        processor = null;

        return true;
    }

    /// <summary>
    /// Builds a new INI text from the current properties and every field definition and stores it
    /// in DefData, using the same section and keys LoadDataFromDefData reads, so a save followed by
    /// a load restores the same settings.
    /// </summary>
    private bool SaveDataToDefData()
    {
        ImportFieldInfo importDef = null;
        KeyValuePair<string, ImportFieldInfo> kvp;

        IniFile processor = new IniFile(string.Empty, false);
        string section = Consts.ImportSection;

        processor.SetValue(section, Consts.ImportSourceType, (int)this.ImportSourceType, false);
        processor.SetValue(section, Consts.SourceFileName, this.SourceFileName, false);
        processor.SetValue(section, Consts.FirstRowIsHeader, this.FirstRowIsColHeader, false);
        processor.SetValue(section, Consts.ImportColFindType, (int)this.ImportColFindType, false);
        processor.SetValue(section, Consts.ImportDecimalSeparatorType, (int)this.ImportDecimalSeparatorType, false);
        processor.SetValue(section, Consts.Cenik_PrimaryKeyType, (int)Cenik_PrimaryKeyType, false);
        processor.SetValue(section, Consts.NotFoundCenikUseVolnaPolozka, this.NotFoundCenikUseVolnaPolozka, false);
        processor.SetValue(section, Consts.FoundCenikUseSelectedFields, this.FoundCenikUseSelectedFields, false);
        processor.SetValue(section, Consts.CenikSelectedFields, this.CenikSelectedFields, false);
        processor.SetValue(section, Consts.AddPoplatky, this.AddPoplatky, false);
        processor.SetValue(section, Consts.AddPrislusenstvi, this.AddPrislusenstvi, false);
        processor.SetValue(section, Consts.IgnoreConversionErrors, this.IgnoreConversionErrors, false);

        foreach (KeyValuePair<string, ImportFieldInfo> kvp1 in this.ImportDefSelectList)
        {
            kvp = kvp1;
            importDef = kvp.Value;
            processor.SetValue(section, string.Format(Consts.Collection_FieldEnabled, importDef.Name), importDef.FieldEnabled, false);
            processor.SetValue(section, string.Format(Consts.Collection_ColumnName, importDef.Name), importDef.ColumnName, false);
            processor.SetValue(section, string.Format(Consts.Collection_UseFixValue, importDef.Name), importDef.UseFixValue, false);

            // Typed fixed values are written with XmlConvert, matching the XmlConvert parsing in
            // LoadDataFromDefData.
            if (importDef.FixValueType == typeof(decimal))
            {
                processor.SetValue(section, string.Format(Consts.Collection_FixValue, importDef.Name), XmlConvert.ToString((decimal)importDef.FixValue), false);
            }
            else if (importDef.FixValueType == typeof(int))
            {
                processor.SetValue(section, string.Format(Consts.Collection_FixValue, importDef.Name), XmlConvert.ToString((int)importDef.FixValue), false);
            }
            else if (importDef.FixValueType == typeof(Guid))
            {
                processor.SetValue(section, string.Format(Consts.Collection_FixValue, importDef.Name), XmlConvert.ToString((Guid)importDef.FixValue), false);
            }
            else if (importDef.FixValueType == typeof(bool))
            {
                processor.SetValue(section, string.Format(Consts.Collection_FixValue, importDef.Name), XmlConvert.ToString((bool)importDef.FixValue), false);
            }
            else
            {
                processor.SetValue(section, string.Format(Consts.Collection_FixValue, importDef.Name), importDef.FixValue.ToString(), false);
            }
        }

        // The collected values are turned into text and copied into DefData before the processor
        // is cleared.
        processor.ListValueToData();
        this.DefData = processor.GetProcessedData();
        processor.Clear();
        processor = null;

        return true;
    }

    #endregion


    #region Protected Destructructors

    /// <summary>
    /// On dispose the field definitions are cleared and dropped before the base class releases its
    /// own resources.
    /// </summary>
    protected override void ReleaseResources(bool disposing)
    {

        if (disposing && ImportDefSelectList != null)
        {
            this.ImportDefSelectList.Clear();
            this.ImportDefSelectList = null;
        }

        base.ReleaseResources(disposing);
    }

    #endregion


}
