using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using DevExpress.Xpo;

using FlexCel.Core;
using FlexCel.Render;
using FlexCel.Pdf;
using FlexCel.Report;
using FlexCel.XlsAdapter;

using valdatra;

#region class ImportController

/// <summary>
/// Objekt pro import a export.
/// </summary>
internal sealed class ImportController : BusinessObject
{
    /// <summary>
    /// Handler pro refresh protokolu importu a exportu.
    /// </summary>
    private EventHandler ImportExportProtocolRefreshProgress;
    /// <summary>
    /// Název entity pro import nebo export současně je v tomto případě jedno i entita pro export i import
    /// </summary>
    private string _entityName = null;
    /// <summary>
    /// Aktuální definice pro import operaci.
    /// </summary>
    private ImportDefinitionCard _currentImportDef = null;

    /// <summary>
    /// Aktuální název zdrojového souboru pro import.
    /// </summary>
    private string _currentSourceFileName = null;
    /// <summary>
    /// Výsledek importu.
    /// </summary>
    private ExportImportStatusTypeEnum _importResult = ExportImportStatusTypeEnum.OK;

    /// <summary>
    /// Poslední zpráva z protokolu.
    /// </summary>
    private string _lastProtocolMessageText = null;
    /// <summary>
    /// Popisek pro průběh importu.
    /// </summary>
    private System.Windows.Forms.Label _importProgressInfo = null;
    /// <summary>
    /// Progres bar pro průběh importu.
    /// </summary>
    private System.Windows.Forms.ProgressBar _importProgress = null;
    /// <summary>
    /// Příznak, zda externě obsluhován průběh importu.
    /// </summary>
    private Boolean _foreignImportProgress = false;
    /// <summary>
    /// Protokol pro import a export v pozadí.
    /// </summary>
    private StringBuilder _importProtocol = new StringBuilder();

    /// <summary>
    /// Form zdroje importu a exportu.
    /// </summary>
    private RefreshHandler _RefreshSourceListForm = null;

    /// <summary>
    /// Celkový počet zpracovaných záznamů.
    /// </summary>
    private int _totalNumberRecords = 0;
    /// <summary>
    /// Počet úspěšně zpracovaných záznamů.
    /// </summary>
    private int _successfulNumberRecords = 0;
    /// <summary>
    /// Počet vadných záznamů.
    /// </summary>
    private int _errorNumberRecords = 0;
#endregion

    /// <summary>
    /// Constructor for ImportController.
    /// </summary>
    /// <param name="argApplication">Owner application.</param>
    /// <param name="argEntityName">Název entity.</param>
    public ImportController(MainApplication argApplication, String argEntityName)
    {
        BaseApplication = argApplication;
        ObjectLocation = DBObjectLocationEnum.Agenda;
        ObjectName = StringResources.GetString(-1776023137);
        ModuleCaption = StringResources.GetString(-1776023158);

        // This module itself is not restricted by access rights. The rights check happens per
        // entity inside RunImport.
        HasAccessRights = false;

        EntityName = argEntityName;

        this.AddHandlerImportExportProtocolRefreshProgress(new EventHandler(__referesh_ImportExportProtocolRefreshProgress));

        this.Initialize(false);
    }

    /// <summary>
    /// Nastaví proměnnou handleru na předaný argument - protokol Import and Export.
    /// </summary>
    /// <param name="argHandlerMethod"></param>
    public void AddHandlerImportExportProtocolRefreshProgress(System.EventHandler argHandlerMethod)
    {
        System.EventHandler tmpPrevHandler;

        do
        {
            tmpPrevHandler = ImportExportProtocolRefreshProgress;
        }
        // Lock-free subscribe. The loop reads the current delegate, builds the combined one and
        // swaps it in only if the field is still unchanged. If another thread changed the field in
        // between, it retries, so no concurrent subscription is lost.
        while (System.Threading.Interlocked.CompareExchange(ref ImportExportProtocolRefreshProgress,
                            (System.EventHandler)System.Delegate.Combine(tmpPrevHandler, argHandlerMethod),
                            tmpPrevHandler) != tmpPrevHandler);
    }

    /// <summary>
    /// Odstraní předaný argument - protokol Import and Export - z proměnné handleru.
    /// </summary>
    /// <param name="argHandlerMethod"></param>
    public void RemoveHandlerImportExportProtocolRefreshProgress(System.EventHandler argHandlerMethod)
    {
        System.EventHandler tmpPreviosHandler;
        do
        {
            tmpPreviosHandler = ImportExportProtocolRefreshProgress;
        }
        // Lock-free unsubscribe, the mirror of the add loop. It retries until the removal is
        // applied to the delegate that is actually current.
        while(System.Threading.Interlocked.CompareExchange(ref ImportExportProtocolRefreshProgress,
                            (System.EventHandler)System.Delegate.Remove(tmpPreviosHandler, argHandlerMethod),
                            tmpPreviosHandler) != tmpPreviosHandler);
    }

    #region Define
    /// <summary>
    /// Propert for _entityName.
    /// </summary>
    public String EntityName
    {
        get
        {
            return _entityName;
        }
        set
        {
            _entityName = value;
        }
    }

    /// <summary>
    /// Typ entity.
    /// </summary>
    public ProgramModuleEnum EntityType
    {
        get
        {
            String tmpType = EntityName;
            // Matching is by exact, case-sensitive string. Any other name, including null, maps to
            // None.
            if (tmpType == StringResources.GetString(-1775819765))
                return ProgramModuleEnum.Adresar;
            if (tmpType == StringResources.GetString(-1775805302))
                return ProgramModuleEnum.Cenik;
            if (tmpType == StringResources.GetString(-1775827665))
                return ProgramModuleEnum.Poptavky;
            if (tmpType == StringResources.GetString(-1775827682))
                return ProgramModuleEnum.Nabidky;
            if (tmpType == StringResources.GetString(-1775827712))
                return ProgramModuleEnum.Objednavky;
            return ProgramModuleEnum.None;
        }
    }

    /// <summary>
    /// Definice primarni aktualniho importu
    /// </summary>
    public ImportDefinitionCard CurrentImportDef
    {
        get
        {
            return this._currentImportDef;
        }
        set
        {
            this._currentImportDef = value;
        }
    }

    /// <summary>
    /// Plny nazev aktualniho source souboru
    /// </summary>
    public String CurrentSourceFileName
    {
        get
        {
            return this._currentSourceFileName;
        }
        set
        {
            this._currentSourceFileName = value;
        }
    }

    /// <summary>
    /// Vysledek importu
    /// </summary>
    public ExportImportStatusTypeEnum ImportResult
    {
        get
        {
            return this._importResult;
        }
        private set
        {
            this._importResult = value;
        }
    }

    /// <summary>
    /// Label pro stav importu.
    /// </summary>
    public System.Windows.Forms.Label ImportProgressInfo
    {
        get
        {
            return this._importProgressInfo;
        }
        set
        {
            this._importProgressInfo = value;
        }
    }
    /// <summary>
    /// ProgressBar pro průběh importu.
    /// </summary>
    public System.Windows.Forms.ProgressBar ImportProgress
    {
        get
        {
            return this._importProgress;
        }
        set
        {
            this._importProgress = value;
        }
    }

    /// <summary>
    /// Priznak externiho pouziti
    /// </summary>
    public Boolean ForeignImportProgress
    {
        get
        {
            return this._foreignImportProgress;
        }
        set
        {
            this._foreignImportProgress = value;
        }
    }

    /// <summary>
    /// Delegate refresh pro source list.
    /// </summary>
    public RefreshHandler RefreshSourceListForm
    {
        get
        {
            return this._RefreshSourceListForm;
        }
        set
        {
            this._RefreshSourceListForm = value;
        }
    }

    /// <summary>
    /// Celkový počet zpracovaných záznamů.
    /// </summary>
    public int TotalNumberRecords
    {
        get
        {
            return this._totalNumberRecords;
        }
        set
        {
            this._totalNumberRecords = value;
        }
    }
    /// <summary>
    /// Počet úspěšně zpracovaných záznamů.
    /// </summary>
    public int SuccessfulNumberRecords
    {
        get
        {
            return this._successfulNumberRecords;
        }
        set
        {
            this._successfulNumberRecords = value;
        }
    }
    /// <summary>
    /// Počet vadných záznamů.
    /// </summary>
    public int ErrorNumberRecords
    {
        get
        {
            return this._errorNumberRecords;
        }
        set
        {
            this._errorNumberRecords = value;
        }
    }
    #endregion

    #region Core

    /// <summary>
    /// Access rights validations.
    /// </summary>
    /// <returns></returns>
    public override Boolean Edit()
    {
        Boolean tmpResult = false;

        // prava na cteni
        if (base.Edit() == false)
            return tmpResult;

        // The parameterless overload opens the import dialog, so passing the edit check means the
        // user confirmed that dialog.
        tmpResult = this.ShowEditForm();

        return tmpResult;
    }


    /// <summary>
    /// Access rights validations.
    /// </summary>
    /// <param name="argIDEntity"></param>
    /// <returns></returns>
    public override Boolean Edit(Guid argIDEntity)
    {
        Boolean tmpResult = false;

        // prava na cteni
        if (base.Edit(argIDEntity) == false)
            return tmpResult;

        // zákaz přístupu na záznam dle příznaku uživatele
        if (this.LoadRecord(argIDEntity) == false)
        {
            BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return tmpResult;
        }
        // The per-record check only gates access. The final result comes from the dialog opened by
        // the parameterless overload.
        tmpResult = this.ShowEditForm();

        return tmpResult;
    }

    /// <summary>
    /// Access rights validations:
    /// isNew == true
    /// </summary>
    /// <param name="argIDEntity"></param>
    /// <returns></returns>
    public override Boolean Create(Guid argIDEntity)
    {
        Boolean tmpResult = false;

        // prava na nacteni
        if (base.Create(argIDEntity) == false)
            return tmpResult;

        // zákaz přístupu na záznam dle příznaku uživatele
        if (this.LoadRecord(argIDEntity) == false)
        {
            BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return tmpResult;
        }
        // A copy is treated as a new record, and defaults are applied again with argValue true
        // before the dialog opens.
        this.IsNew = true;
        this.Initialize(true);

        tmpResult = this.ShowEditForm();

        return tmpResult;
    }

    /// <summary>
    /// Access rights for read form by ID 
    /// </summary>
    /// <param name="argIDEntity"></param>
    /// <returns></returns>
    public override Boolean LoadRecord(System.Guid argIDEntity)
    {
        Boolean tmpResult = false;

        // prava na cteni
        if (base.LoadRecord(argIDEntity) == false)
            return tmpResult;

        // access práva pro uživatele
        tmpResult = this.LoadObject(argIDEntity, this);

        return tmpResult;
    }

    /// <summary>
    /// Akce před zrušením záznamu
    /// </summary>
    /// <returns></returns>
    public override bool Save()
    {
        Boolean tmpResult = false;

        // validation prav
        if (base.Save() == false)
            return tmpResult;

        tmpResult = this.SaveObject(this);

        return tmpResult;
    }

    /// <summary>
    /// Akce před uložením dat.
    /// </summary>
    /// <param name="argIDEntity"></param>
    /// <param name="argFlag"></param>
    /// <returns></returns>
    public override Boolean Delete(System.Guid argIDEntity, bool argFlag)
    {
        Boolean tmpResult = false;

        // validation prav
        if (base.Delete(argIDEntity, argFlag) == false)
            return tmpResult;

        // zákaz přístupu na záznam dle příznaku uživatele
        if (LoadRecord(argIDEntity) == false)
        {
            BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return tmpResult;
        }
        // access práva pro uživatele
        tmpResult = this.DeleteObject(argIDEntity, this);

        return tmpResult;
    }

    /// <summary>
    /// Dialog pro import a export.
    /// </summary>
    /// <returns></returns>
    public override Boolean ShowEditForm()
    {
        Boolean tmpResult = false;

        // prava na change
        if (base.ShowEditForm() == false)
            return tmpResult;

        // The dialog reads its data from this object, which is assigned as BaseObject before
        // showing.
        using (RecordDialog dialog = new RecordDialog())
        {
            dialog.BaseObject = this;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                tmpResult = true;
            }
        }
        // Post-verification runs whether the dialog was confirmed or cancelled.
        this.ReleaseLock();

        return tmpResult;
    }

    /// <summary>
    /// Nastavení výchozích hodnot.
    /// </summary>
    /// <param name="argValue"></param>
    /// <returns></returns>
    protected override Boolean Initialize(bool argValue)
    {
        base.Initialize(argValue);

        return true;
    }

    /// <summary>
    /// Validace dat.
    /// </summary>
    /// <returns></returns>
    protected override Boolean Validate()
    {
        Boolean tmpResult = false;

        if (base.Validate() == false)
            return tmpResult;

        tmpResult = true;

        return tmpResult;
    }

    #endregion Core

    #region Methods

    /// <summary>
    /// Import ze souboru.
    /// </summary>
    /// <param name="argImportDef"></param>
    /// <param name="argSourceIdent"></param>
    /// <returns></returns>
    public Boolean Import(ImportDefinitionCard argImportDef, string argSourceIdent)
    {
        return this.RunImport(argImportDef, argSourceIdent, null);
    }

    /// <summary>
    /// Import z předaného XML dokumentu.
    /// </summary>
    /// <param name="argImportDef"></param>
    /// <param name="argSourceIdent"></param>
    /// <returns></returns>
    public Boolean Import(ImportDefinitionCard argImportDef, XmlDocument argSourceIdent)
    {
        return this.RunImport(argImportDef, null, argSourceIdent);
    }

    /// <summary>
    /// Import dat z definovaného zdroje do definovaného cíle.
    /// </summary>
    /// <param name="argImportDef">Definice importu.</param>
    /// <param name="argSourceIdent">Cesta k souboru pro import.</param>
    /// <param name="argSourceIdentDoc">Dokument pro IO předaný od aplikace.</param>
    /// <returns>Výsledek zpracování záznamů v IO importu.</returns>
    private Boolean RunImport(ImportDefinitionCard argImportDef, string argSourceIdent, XmlDocument argSourceIdentDoc)
    {
        Boolean tmpResult = false;

        this.BaseApplication.CancelFlag = false;
        this.ImportResult = ExportImportStatusTypeEnum.OK;
        this.CurrentImportDef = argImportDef;
        // Variables are expanded without the source-file variable (argIsTemporary false), because
        // this value is itself the source file name.
        this.CurrentSourceFileName = argSourceIdent == null ? String.Empty : this.ReplaceVariable(argSourceIdent, false);

        // A document handed over by the application means convert-only mode. In this mode there is
        // no protocol header or footer, no licence check and no external programs. Only the rights
        // check and the import itself remain.
        bool tmpIsConvertToXmlOnly = argSourceIdentDoc != null ? true : false;

        // The protocol is restarted on every run, so the log file and GetProtocolText cover
        // only this import.
        this._importProtocol = new StringBuilder();

        if (!tmpIsConvertToXmlOnly)
        {
            // začátek IO activity
            string tmpMessage = String.Format(StringResources.GetString(-1776023429), this.EntityType.ToString().ToUpper(), DateTime.Now.ToString());
            this.ImportLogMessage(tmpMessage, ExportImportStatusTypeEnum.OK);

            // prázdný řádek
            this.ImportLogMessage(String.Empty, ExportImportStatusTypeEnum.OK);
        }

        bool tmpError = false;
        // validace licence pro XML import
        if (this.CurrentImportDef.ImportSourceType == ImportSourceTypeEnum.XML)
        {
            string tmpSatatus;
            // The licence check applies to XML file imports only; convert-only mode skips it. A
            // failure is logged but does not return early, so the rights check below can log its
            // own error too.
            if (!tmpIsConvertToXmlOnly && !BaseApplication.LicenceInfo.GetVedlejsiParametr(StringResources.GetString(-1775806766), out tmpSatatus, this.transaction))
            {
                this.ImportLogMessage(tmpSatatus, ExportImportStatusTypeEnum.Error);

                tmpError = true;
            }
        }

        FlexCel.XlsAdapter.XlsFile tmpXls = null;
        XmlDocument tmpXmlDoc = null;

        AccessRightsEnum tmpAR = this.BaseApplication.CurrentUser.GetUserRightsForEntity(this.CurrentImportDef.EntityName);
        // None and ReadOnly both block the import. Any right above read-only is accepted.
        if (tmpAR == AccessRightsEnum.None || tmpAR == AccessRightsEnum.ReadOnly)
        {
            // není dostatečné uživatelské oprávnění
            this.ImportLogMessage(StringResources.GetString(-1776023490), ExportImportStatusTypeEnum.Error);
            tmpError = true;
        }

        if (tmpError == false)
        {
            Boolean tmpErrorInExternalApp = false;
            if (!tmpIsConvertToXmlOnly)
            {
                // Dlg hlášky pro běh importu/exportu.
                this.ImportLogMessage((this.CurrentImportDef.ImportSourceType == ImportSourceTypeEnum.Clipboard)
                                        ? StringResources.GetString(-1775842326) : String.Format(StringResources.GetString(-1776023375), this.CurrentSourceFileName),
                                        ExportImportStatusTypeEnum.OK);

                // Operace před zpracováním dat v IO spuštění externí aplikace.
                if (String.IsNullOrEmpty(this.CurrentImportDef.ExternalAppPath) == false)
                {
                    this.ImportLogMessage(String.Format(StringResources.GetString(-1776023403), this.CurrentImportDef.ExternalAppPath), ExportImportStatusTypeEnum.OK);
                    // A failing pre-import program does not set tmpError. It only skips loading
                    // and importing, so the zero counts are still logged and the post-import
                    // program can still run.
                    if (this.RunExternalApplication(false) == false)
                    {
                        tmpErrorInExternalApp = true;
                    }
                }
            }
            tmpXls = null;
            tmpXmlDoc = null;
            // Counts are reset before loading, so a skipped or failed load reports 0/0/0 rather
            // than values from a previous run.
            this.TotalNumberRecords = 0;
            this.SuccessfulNumberRecords = 0;
            this.ErrorNumberRecords = 0;
            if (tmpIsConvertToXmlOnly)
            {
                tmpXmlDoc = new XmlDocument();
                // Copying InnerXml gives the importer its own document, so changes it makes never
                // reach the caller's document.
                tmpXmlDoc.InnerXml = argSourceIdentDoc.InnerXml;
            }
            else if (tmpErrorInExternalApp == false && this.CreateAndLoadDocument(out tmpXls, out tmpXmlDoc) == false)
            {
                // selhání při načtení zdroje
                this.ImportLogMessage(this.ErrorMessage, ExportImportStatusTypeEnum.Error);
                tmpErrorInExternalApp = true;
            }
            if (tmpErrorInExternalApp == false)
            {
                // An entity name that maps to None picks no importer. The result then stays false
                // with zero counts.
                switch (this.EntityType)
                {
                    case ProgramModuleEnum.Adresar:
                        using (XmlImportWorker tmpImport = new XmlImportWorker(this.BaseApplication, this, tmpXls, tmpXmlDoc))
                        {
                            tmpResult = tmpImport.RunImportSourceSheets();
                            this.TotalNumberRecords = tmpImport.TotalNumberRecords;
                            this.SuccessfulNumberRecords = tmpImport.SuccessfulNumberRecords;
                            this.ErrorNumberRecords = tmpImport.ErrorNumberRecords;
                        };
                        break;
                    case ProgramModuleEnum.Cenik:
                        using (XmlImportTask tmpImport = new XmlImportTask(this.BaseApplication, this, tmpXls, tmpXmlDoc))
                        {
                            tmpResult = tmpImport.RunImportSourceSheets();
                            this.TotalNumberRecords = tmpImport.TotalNumberRecords;
                            this.SuccessfulNumberRecords = tmpImport.SuccessfulNumberRecords;
                            this.ErrorNumberRecords = tmpImport.ErrorNumberRecords;
                        };
                        break;
                    case ProgramModuleEnum.Poptavky:
                    case ProgramModuleEnum.Nabidky:
                    case ProgramModuleEnum.Objednavky:
                        using (XmlRecordImporter tmpImport = new XmlRecordImporter(this.BaseApplication, this, tmpXls, tmpXmlDoc, this.EntityType))
                        {
                            tmpResult = tmpImport.RunImportSourceSheets();
                            this.TotalNumberRecords = tmpImport.TotalNumberRecords;
                            this.SuccessfulNumberRecords = tmpImport.SuccessfulNumberRecords;
                            this.ErrorNumberRecords = tmpImport.ErrorNumberRecords;
                        };
                        break;
                    default:	// nedefinovaný objekt pro import
                        break;
                }
            }
            tmpXls = null;
            tmpXmlDoc = null;

            // CancelFlag was cleared at the start, so a set flag here means it was raised during
            // this run.
            if (this.BaseApplication.CancelFlag)
            {
                // proces importu byl zastaven
                this.ImportLogMessage(StringResources.GetString(-1776009893), ExportImportStatusTypeEnum.Warning);
            }
            if (!tmpIsConvertToXmlOnly)
            {
                this.ImportLogMessage(String.Empty, ExportImportStatusTypeEnum.OK);
                this.ImportLogMessage(String.Format(StringResources.GetString(-1775942185), this.TotalNumberRecords.ToString()), ExportImportStatusTypeEnum.OK);
                this.ImportLogMessage(String.Format(StringResources.GetString(-1776022782), this.SuccessfulNumberRecords.ToString()), ExportImportStatusTypeEnum.OK);
                this.ImportLogMessage(String.Format(StringResources.GetString(-1775942559), this.ErrorNumberRecords.ToString()), ExportImportStatusTypeEnum.OK);
                this.ImportLogMessage(String.Empty, ExportImportStatusTypeEnum.OK);
            }
        }

        if (!tmpIsConvertToXmlOnly)
        {
            // Pokud import proběhl v pořádku spustí se externí aplikace
            if (String.IsNullOrEmpty(this.CurrentImportDef.ExternalAppAfterPath) == false && this.BaseApplication.CancelFlag == false)
            {
                if (tmpError == false)
                {
                    this.ImportLogMessage(String.Format(StringResources.GetString(-1776022565), this.CurrentImportDef.ExternalAppAfterPath), ExportImportStatusTypeEnum.OK);
                    // Runs after the counts are logged, so a log-file variable in its arguments
                    // receives the full protocol, and the result variable reflects any warning or
                    // error logged so far.
                    this.RunExternalApplication(true);
                }
            }

            // konec IO activity
            this.ImportLogMessage(String.Empty, ExportImportStatusTypeEnum.OK);
            this.ImportLogMessage(String.Format(StringResources.GetString(-1775867953), DateTime.Now.ToString()), ExportImportStatusTypeEnum.OK);
        }

        return tmpResult;
    }

    /// <summary>
    /// Spuštění externí aplikace
    /// </summary>
    /// <param name="isAfter"></param>
    private Boolean RunExternalApplication(Boolean isAfter)
    {
        Process tmpAppProcess;
        Boolean tmpResult = false;

        // Both the program path and its arguments go through variable expansion, including the
        // source-file variable.
        System.Diagnostics.ProcessStartInfo tmpPSI = new System.Diagnostics.ProcessStartInfo();
        tmpPSI.FileName = this.ReplaceVariable(
                                    isAfter == true ? this.CurrentImportDef.ExternalAppAfterPath : this.CurrentImportDef.ExternalAppPath,
                                    true
                                );
        tmpPSI.Arguments = this.ReplaceVariable(
                                    isAfter == true ? this.CurrentImportDef.ExternalAppAfterParams : this.CurrentImportDef.ExternalAppParams,
                                    true
                                );
        try
        {
            tmpAppProcess = Process.Start(tmpPSI);
            // WaitForInputIdle waits until the started program's message loop is idle. For a
            // program without a graphical message loop it throws, which is ignored here and the
            // wait for exit follows.
            try
            {
                tmpAppProcess.WaitForInputIdle();
            }
            catch (InvalidOperationException)
            {
            }

            // Blocks the calling UI thread until the external program exits. There is no timeout.
            tmpAppProcess.WaitForExit();
        }
        catch (Exception tmpExc)
        {
            // Any failure here is logged as an error, which also sets ImportResult to Error.
            this.ImportLogMessage(String.Format(StringResources.GetString(-1775941421), tmpPSI.FileName, tmpExc.Message),
                                    ExportImportStatusTypeEnum.Error);
            return tmpResult;
        }
        tmpResult = true;

        return tmpResult;
    }

    /// <summary>
    /// Nahrazení proměnné v IO definici a protokolu.
    /// </summary>
    /// <param name="argSourceText"></param>
    /// <param name="argIsTemporary">true = nahradí se i zdrojový soubor</param>
    /// <returns></returns>
    private string ReplaceVariable(string argSourceText, Boolean argIsTemporary)
    {
        String tmpResult = argSourceText;

        tmpResult = SettingsContainer.DatabaseSettings.ReplaceText(tmpResult, StringResources.GetString(-1775940796), this.BaseApplication.TempPath);
        // A new GUID is drawn on every call. The path and the arguments of one program launch
        // therefore receive different values.
        String tmpPId = Guid.NewGuid().ToString();
        tmpResult = SettingsContainer.DatabaseSettings.ReplaceText(tmpResult, StringResources.GetString(-1775940813), tmpPId);

        tmpResult = SettingsContainer.DatabaseSettings.ReplaceText(tmpResult, StringResources.GetString(-1775940829), System.Xml.XmlConvert.ToString(DateTime.Now, StringResources.GetString(-1775940848)));
        tmpResult = SettingsContainer.DatabaseSettings.ReplaceText(tmpResult, StringResources.GetString(-1775940622), this.BaseApplication.ProgramPath);

        tmpResult = SettingsContainer.DatabaseSettings.ReplaceText(tmpResult, StringResources.GetString(-1776022962), this.ImportResult.ToString());

        // The log-file placeholder is matched case-insensitively against lower-cased text. The
        // actual replacement below goes through ReplaceText.
        if (tmpResult.ToLower().Contains(StringResources.GetString(-1776022981)))
        {
            String tmpLogFileName = String.Format(StringResources.GetString(-1775813480), this.BaseApplication.TempPath, Guid.NewGuid().ToString());

            // The file is registered for deletion on exit before it is written, so a partially
            // written file is still cleaned up.
            this.BaseApplication.FilesToDeletedOnExit.Add(tmpLogFileName);

            try
            {
                System.IO.File.WriteAllText(tmpLogFileName, this._importProtocol.ToString());
            }
            catch { }
            tmpResult = SettingsContainer.DatabaseSettings.ReplaceText(tmpResult, StringResources.GetString(-1776023012), tmpLogFileName);
        }

        // Only calls with argIsTemporary true, i.e. external program path and arguments, expand
        // the source-file variable.
        if (argIsTemporary)
        {
            tmpResult = SettingsContainer.DatabaseSettings.ReplaceText(tmpResult, StringResources.GetString(-1776022799), this.CurrentSourceFileName);
        }

        return tmpResult;
    }

    /// <summary>
    /// vytvoreni a načtení dokumentu dle zadaného zdroje dat 
    /// </summary>
    /// <returns></returns>
    private Boolean CreateAndLoadDocument(out XlsFile argOut_XLS, out XmlDocument argOut_XML)
    {
        Boolean tmpResult = false;
        argOut_XLS = null;
        argOut_XML = null;
        if (this.CurrentImportDef.ImportSourceType == ImportSourceTypeEnum.XML)
        {
            tmpResult = this.CreateAndLoadDocumentXML(out argOut_XML);
        }
        else
        {
            tmpResult = this.CreateAndLoadDocumentExcelTypes(out argOut_XLS);
        }
        return tmpResult;
    }

    /// <summary>
    /// vytvoreni a načtení Excel nebo CSV typu.
    /// </summary>
    /// <param name="argOut_XLS"></param>
    /// <returns></returns>
    private Boolean CreateAndLoadDocumentExcelTypes(out XlsFile argOut_XLS)
    {
        Boolean tmpResult = false;
        argOut_XLS = null;
        if (this.CurrentImportDef.ImportSourceType == ImportSourceTypeEnum.Clipboard)
        {
            // obsah clipboardu uložit do souboru
            Guid tmpFileName = Guid.NewGuid();
            // TempPath is concatenated directly, so it must already end with a directory
            // separator. The file gets no extension.
            this.CurrentSourceFileName = this.BaseApplication.TempPath + tmpFileName.ToString();
            this.BaseApplication.FilesToDeletedOnExit.Add(this.CurrentSourceFileName);
            try
            {
                // Clipboard text is written in the system ANSI code page, the same encoding used
                // when it is read back below. Empty clipboard text produces an empty file.
                System.IO.File.WriteAllText(
                    this.CurrentSourceFileName,
                    System.Windows.Forms.Clipboard.GetText(),
                    System.Text.Encoding.Default);
            }
            catch (Exception tmpExc)
            {
                // selhani pri ukladani dat z clipboardu do textoveho souboru pro IO
                this.ErrorMessage = String.Format(StringResources.GetString(-1775913836), tmpExc.Message);

                return tmpResult;
            }
        }
        // Also covers a source name that is empty, for example when no path was given.
        if (!System.IO.File.Exists(this.CurrentSourceFileName))
        {
            // neexistuje zdrojovy soubor
            this.ErrorMessage = String.Format(StringResources.GetString(-1776016699), this.CurrentSourceFileName);
            return tmpResult;
        }

        // The first 255 columns are forced to Text. This keeps values such as codes with leading
        // zeros or date-like strings as they are instead of having them converted.
        ColumnImportType[] tmpColTypes = new FlexCel.Core.ColumnImportType[255];
        for (int i = 0; i < 255; i++)
        {
            tmpColTypes[i] = ColumnImportType.Text;
        }

        // The out parameter is already assigned here. On a later open failure it is non-null while
        // the method returns false.
        argOut_XLS = new FlexCel.XlsAdapter.XlsFile();
        switch(this.CurrentImportDef.ImportSourceType)
        {
            case ImportSourceTypeEnum.Excel:
                try
                {
                    argOut_XLS.Open(this.CurrentSourceFileName);
                }
                catch (Exception argExc)
                {
                    this.ErrorMessage = String.Format(StringResources.GetString(-1775913209), this.CurrentSourceFileName, argExc.Message);
                    return tmpResult;
                };
                break;
            case ImportSourceTypeEnum.CSV:
                try
                {
                    // CSV is semicolon-separated, with the first row and column at position 1.
                    argOut_XLS.Open(
                            this.CurrentSourceFileName,
                            TFileFormats.Text,
                            ';', 1, 1, tmpColTypes, System.Text.Encoding.Default, true
                            );
                }
                catch (Exception argExc)
                {
                    this.ErrorMessage = String.Format(StringResources.GetString(-1775913209), this.CurrentSourceFileName, argExc.Message);
                    return tmpResult;
                };
                break;
            case ImportSourceTypeEnum.Clipboard:
                try
                {
                    // Clipboard text is tab-separated, as copied from a spreadsheet, and otherwise
                    // read like CSV.
                    argOut_XLS.Open(
                            this.CurrentSourceFileName,
                            TFileFormats.Text,
                            '\t', 1, 1, tmpColTypes, System.Text.Encoding.Default, true
                            );
                }
                catch (Exception argExc)
                {
                    this.ErrorMessage = String.Format(StringResources.GetString(-1775913070), this.CurrentSourceFileName, argExc.Message);
                    return tmpResult;
                };
                break;
        }

        tmpResult = true;

        return tmpResult;
    }

    /// <summary>
    /// Vytvoření a načtení XML typu. 
    /// </summary>
    /// <param name="argOut_XML"></param>
    /// <returns></returns>
    private Boolean CreateAndLoadDocumentXML(out XmlDocument argOut_XML)
    {
        Boolean tmpResult = false;
        argOut_XML = null;

        argOut_XML = new XmlDocument();
        // With no resolver, external DTDs and entities referenced by the file are not fetched.
        argOut_XML.XmlResolver = null;
        try
        {
            argOut_XML.Load(this.CurrentSourceFileName);
        }
        catch (Exception argExc)
        {
            this.ErrorMessage = String.Format(StringResources.GetString(-1775913209), this.CurrentSourceFileName, argExc.Message);
            return tmpResult;
        }

        tmpResult = true;

        return tmpResult;
    }

    /// <summary>
    /// Obsluha refreshe protokolu.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void __referesh_ImportExportProtocolRefreshProgress(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Release resource.
    /// </summary>
    /// <param name="argDesposing">true - explicity release; false - release by garbage collector </param>
    protected override void ReleaseResources(bool argDesposing)
    {
        if (argDesposing)
        {

            // A new delegate for the same method and target compares equal to the one added in the
            // constructor. Delegate.Remove therefore takes that original subscription out.
            this.RemoveHandlerImportExportProtocolRefreshProgress(new EventHandler(this.__referesh_ImportExportProtocolRefreshProgress));
            // Releasing
            if (this.CurrentImportDef != null)
            {
                // This object takes ownership of the import definition passed to RunImport and
                // disposes it here.
                this.CurrentImportDef.Dispose();
                this.CurrentImportDef = null;
            }

            if (this._importProtocol != null)
            {
                this._importProtocol.Clear();
                this._importProtocol = null;
            }

            // Progress controls are disposed only when this object owns them. Controls supplied
            // from outside are left to their owner.
            if (!this.ForeignImportProgress)
            {
                if (this.ImportProgress != null)
                {
                    this.ImportProgress.Dispose();
                    this.ImportProgress = null;
                }
                if (this.ImportProgressInfo != null)
                {
                    this.ImportProgressInfo.Dispose();
                    this.ImportProgressInfo = null;
                }
            }
         }

        base.ReleaseResources(argDesposing);
    }

    /// <summary>
    /// Zaloguje zprávu do importního protokolu.
    /// </summary>
    /// <param name="argMessageText"></param>
    /// <param name="argStatus"></param>
    public void ImportLogMessage(String argMessageText, ExportImportStatusTypeEnum argStatus)
    {
        string tmpMessage = argMessageText; 
        if (String.IsNullOrEmpty(tmpMessage))
        {
            // A null or empty text yields a blank protocol line, used as a visual separator.
            this._importProtocol.AppendLine();
        }
        else if (tmpMessage.StartsWith(StringResources.GetString(-1775820939)))
        {
            this._importProtocol.AppendLine(tmpMessage);
        }
        else if (argStatus == ExportImportStatusTypeEnum.OK)
        {
            tmpMessage = String.Format(StringResources.GetString(-1775868204), tmpMessage);
            this._importProtocol.AppendLine(tmpMessage);
        }
        else
        {
            tmpMessage = String.Format(StringResources.GetString(-1775868200)
                                                , (argStatus == ExportImportStatusTypeEnum.Error ? StringResources.GetString(-1775868231) : StringResources.GetString(-1775868216))
                                                , tmpMessage);
            this._importProtocol.AppendLine(tmpMessage);

            // Only non-OK messages change ImportResult, and each one overwrites it. A warning
            // logged after an error leaves the result at Warning.
            this.ImportResult = argStatus;
        }

        // Pumps the message loop before and after the refresh event. This keeps the progress UI
        // repainting and lets a cancel click set CancelFlag during a long import. Other UI events
        // can also run here, re-entrantly.
        Application.DoEvents();
        this.LastProtocolMessageText = tmpMessage;
        // The delegate is invoked without a null check. This relies on the constructor having
        // subscribed a handler, so the field is non-null until Dispose11 removes it.
        this.ImportExportProtocolRefreshProgress(this, null);
        Application.DoEvents();
    }

    /// <summary>
    /// Vrátí aktuální průběh IO.
    /// </summary>
    /// <returns></returns>
    public string GetProtocolText()
    {
        return this._importProtocol.ToString();
    }

    /// <summary>
    /// Property pro poslední zprávu v protokolu.
    /// </summary>
    public string LastProtocolMessageText
    {
        get 
        {
            return this._lastProtocolMessageText;
        }
        private set 
        {
            this._lastProtocolMessageText = value;
        }
    }

    /// <summary>
    /// Delegate pro refresh seznamu zdrojů.
    /// </summary>
    public delegate void RefreshHandler();
    #endregion Methods
}
