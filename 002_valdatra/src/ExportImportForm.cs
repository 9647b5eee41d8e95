/*
 * Packs chosen address-book and price-list data into a password-protected archive and unpacks such
 * an archive back into the database, running as a business object that a wizard drives. RunExport
 * checks the licence, writes each enabled part to its own temporary XML file, records their names
 * in a header INI file and then zips and copies everything to ExportFileName through
 * GetExportDataPackage. RunImport extracts the archive into the temp path, reads the data file
 * names back from that header, and imports the price list before the address book. Every step
 * reports through AppendProtocol, which builds the protocol text, updates ExpImpResult and raises
 * ProtocolChangeEvent. The record loops also move ExpImpProgress and stop when
 * BaseApplication.CancelFlag is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;

using valdatra;

/// <summary>
/// Instance přenosu dat mezi datovými centry B2B.
/// </summary>
internal sealed class ExportImportForm : BusinessObject
{
    #region Události

    /// <summary>
    /// Delegate chain that AppendProtocol invokes after every message without a null check; the
    /// constructor subscribes the empty ProtocolChange handler so the chain holds at least one
    /// target while the object is alive.
    /// </summary>
    private EventHandler ProtocolChangeEvent;

    #endregion

    #region Vnitřní proměnné

    private bool _UseExportAdresar;
    /// <summary>
    /// Comma-free text spliced into the sheet, group and record queries through a resource format
    /// string; an empty or null value means no filter is appended.
    /// </summary>
    private string _ExportAdresarSheetIDs;
    private bool _UseImportAdresar;
    private bool _UseExportCenik;
    /// <summary>
    /// Same role as the address-book sheet filter, but used for the price-list sheets, groups and
    /// items; price levels and price groups are never filtered.
    /// </summary>
    private string _ExportCenikSheetIDs;
    private bool _UseImportCenik;
    /// <summary>
    /// Target path that the finished archive is copied to, overwriting any existing file.
    /// </summary>
    private string _ExportFileName;
    /// <summary>
    /// Archive path that DecodeImportDataPackage extracts into BaseApplication.TempPath.
    /// </summary>
    private string _ImportFileName;
    private string _LastProtocolMessageText;
    private Label _ExpImpProgressInfo;
    private ProgressBar _ExpImpProgress;
    /// <summary>
    /// Reset to OK at the start of each run; AppendProtocol overwrites it with each non-OK status,
    /// so it keeps the last warning or error, not the worst one.
    /// </summary>
    private ExportImportStatusTypeEnum _ExpImpResult;
    private SourceListRefreshHandler _RefreshSourceListForm;

    /// <summary>
    /// Replaced with a fresh builder at the start of each run, so GetProtocolText only returns the
    /// text of the latest export or import.
    /// </summary>
    private StringBuilder _Protocol = new StringBuilder();

    // heslo pro export/import
    private string HESLO = "E22mf3ya1388usgbh8as08z321hbcg5weqmAAqmg6";

    #endregion

    #region Konstruktor a inicializace

    /// <summary>
    /// Sets the object identity, turns off access-rights checks, subscribes the placeholder
    /// protocol handler and initialises the object as not new.
    /// </summary>
    public ExportImportForm(MainApplication application)
    {
        BaseApplication = application;
        ObjectLocation = DBObjectLocationEnum.Agenda;
        ObjectName = "ExpImpB2B";
        ModuleCaption = "Export-Import B2B";
        HasAccessRights = false;

        // událost pro protokol
        AddProgressHandler(new EventHandler(this.ProtocolChange));

        Initialize(false);
    }

    /// <summary>
    /// Adds a handler without a lock: it combines into a snapshot of the field and publishes it
    /// with CompareExchange, retrying with the fresh value whenever another thread changed the
    /// field in between.
    /// </summary>
    public void AddProgressHandler(EventHandler NewEvent)
    {
        EventHandler current = ProtocolChangeEvent;
        EventHandler copyToCall;
        do
        {
            copyToCall = current;
            EventHandler newValue = (EventHandler)Delegate.Combine(copyToCall, NewEvent);
            current = System.Threading.Interlocked.CompareExchange(ref ProtocolChangeEvent, newValue, copyToCall);
        } while (current != copyToCall);
    }

    /// <summary>
    /// Mirror of AddProgressHandler using Delegate.Remove; delegates compare equal by target and
    /// method, so a newly created delegate for the same method removes an earlier subscription.
    /// </summary>
    public void RemoveProgressHandler(EventHandler NewEvent)
    {
        EventHandler current = ProtocolChangeEvent;
        EventHandler copyToCall;
        do
        {
            copyToCall = current;
            EventHandler newValue = (EventHandler)Delegate.Remove(copyToCall, NewEvent);
            current = System.Threading.Interlocked.CompareExchange(ref ProtocolChangeEvent, newValue, copyToCall);
        } while (current != copyToCall);
    }

    #endregion

    #region Properties

    public bool UseExportAdresar
    {
        get { return _UseExportAdresar; }
        set { _UseExportAdresar = value; }
    }

    public string ExportAdresarSheetIDs
    {
        get { return _ExportAdresarSheetIDs; }
        set { _ExportAdresarSheetIDs = value; }
    }

    public bool UseImportAdresar
    {
        get { return _UseImportAdresar; }
        set { _UseImportAdresar = value; }
    }

    public bool UseExportCenik
    {
        get { return _UseExportCenik; }
        set { _UseExportCenik = value; }
    }

    public string ExportCenikSheetIDs
    {
        get { return _ExportCenikSheetIDs; }
        set { _ExportCenikSheetIDs = value; }
    }

    public bool UseImportCenik
    {
        get { return _UseImportCenik; }
        set { _UseImportCenik = value; }
    }

    public string ExportFileName
    {
        get { return _ExportFileName; }
        set { _ExportFileName = value; }
    }

    public string ImportFileName
    {
        get { return _ImportFileName; }
        set { _ImportFileName = value; }
    }

    /// <summary>
    /// Set by AppendProtocol just before ProtocolChangeEvent is raised, so a handler reads the
    /// message that triggered it.
    /// </summary>
    public string LastProtocolMessageText
    {
        get { return this._LastProtocolMessageText; }
        private set { this._LastProtocolMessageText = value; }
    }

    /// <summary>
    /// Optional label; once assigned, this object disposes it in ReleaseResources.
    /// </summary>
    public Label ExpImpProgressInfo
    {
        get { return _ExpImpProgressInfo; }
        set { _ExpImpProgressInfo = value; }
    }

    /// <summary>
    /// Optional progress bar; when null, every progress update is skipped, and once assigned it is
    /// disposed in ReleaseResources.
    /// </summary>
    public ProgressBar ExpImpProgress
    {
        get { return _ExpImpProgress; }
        set { _ExpImpProgress = value; }
    }

    public ExportImportStatusTypeEnum ExpImpResult
    {
        get { return _ExpImpResult; }
        private set { _ExpImpResult = value; }
    }

    public SourceListRefreshHandler RefreshSourceListForm
    {
        get { return _RefreshSourceListForm; }
        set { _RefreshSourceListForm = value; }
    }

    #endregion

    #region Povinné overridy

    /// <summary>
    /// Opens the wizard only when the base class allows editing; the result is true only if the
    /// wizard ends with OK.
    /// </summary>
    public override bool Edit()
    {
        bool IsOk = false;

        if (!base.Edit())
        {
            return IsOk;
        }

        IsOk = ShowEditForm();

        return IsOk;
    }

    /// <summary>
    /// Loads the record by ID before the wizard opens; a load failure shows ErrorMessage and
    /// returns false without showing the wizard.
    /// </summary>
    public override bool Edit(Guid ID)
    {
        bool IsOk = false;

        if (!base.Edit(ID))
        {
            return IsOk;
        }

        if (!LoadRecord(ID))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return IsOk;
        }

        IsOk = ShowEditForm();

        return IsOk;
    }

    /// <summary>
    /// The record is loaded first, and only then is IsNew set and Initialize(true) run, so the
    /// new-state initialisation applies on top of the loaded values.
    /// </summary>
    public override bool Create(Guid ID)
    {
        bool IsOk = false;

        if (!base.Create(ID))
        {
            return IsOk;
        }

        if (!LoadRecord(ID))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return IsOk;
        }

        IsNew = true;
        Initialize(true);

        IsOk = ShowEditForm();

        return IsOk;
    }

    /// <summary>
    /// Succeeds only when both the base check and LoadObject, which fills this instance, succeed.
    /// </summary>
    public override bool LoadRecord(Guid ID)
    {
        bool IsOk = false;

        if (!base.LoadRecord(ID))
        {
            return IsOk;
        }

        if (!LoadObject(ID, this))
        {
            return IsOk;
        }

        IsOk = true;
        return IsOk;
    }

    /// <summary>
    /// Persists this instance through SaveObject after the base save check passes.
    /// </summary>
    public override bool Save()
    {
        bool IsOk = false;

        if (!base.Save())
        {
            return IsOk;
        }

        if (!SaveObject(this))
        {
            return IsOk;
        }

        IsOk = true;
        return IsOk;
    }

    /// <summary>
    /// Reloads the record before deleting so a missing record is reported through ErrorMessage
    /// instead of reaching DeleteObject.
    /// </summary>
    public override bool Delete(Guid ID, bool flag)
    {
        bool IsOk = false;

        if (!base.Delete(ID, flag))
        {
            return IsOk;
        }

        if (!LoadRecord(ID))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return IsOk;
        }

        // The result of DeleteObject decides the return value only after the reload succeeded.
        IsOk = DeleteObject(ID, this);

        return IsOk;
    }

    /// <summary>
    /// Hands this object to the wizard as its BaseObject and returns true only when the dialog
    /// result is OK.
    /// </summary>
    public override bool ShowEditForm()
    {
        bool IsOk = false;

        if (!base.ShowEditForm())
        {
            return IsOk;
        }

        using (ExportImportWizard wizard = new ExportImportWizard())
        {
            wizard.BaseObject = this;
            if (wizard.ShowDialog() == DialogResult.OK)
            {
                IsOk = true;
            }
        }

        // ReleaseLock runs whether the wizard was confirmed or cancelled.
        ReleaseLock();

        return IsOk;
    }

    /// <summary>
    /// Returns true whatever the base initialisation reports.
    /// </summary>
    protected override bool Initialize(bool isNew)
    {
        base.Initialize(isNew);
        return true;
    }

    /// <summary>
    /// Adds no checks of its own; the result follows the base validation.
    /// </summary>
    protected override bool Validate()
    {
        bool IsOk = false;

        if (!base.Validate())
        {
            return IsOk;
        }

        IsOk = true;
        return IsOk;
    }

    #endregion // Povinné overridy

    #region Provádění procesů

    /// <summary>
    /// Export datové centrum -> JS
    /// </summary>
    public bool RunExport()
    {
        // IsError only guards the later steps; the licence check and both temp file names are
        // always set up, and the closing protocol lines are written even after a failure.
        bool IsOk = false;
        bool IsError = false;

        // Clears any cancel left from an earlier run, so the record loops do not stop at once.
        BaseApplication.CancelFlag = false;
        ExpImpResult = ExportImportStatusTypeEnum.OK;
        _Protocol = new StringBuilder();

        AppendProtocol(string.Format(StringResources.hic(-1775868078), DateTime.Now.ToString()), ExportImportStatusTypeEnum.OK);
        AppendProtocol(string.Empty, ExportImportStatusTypeEnum.OK);

        // kontrola ExpImpLicenceInfo
        string licenceMessage;
        // A licence failure is logged and sets IsError, so neither export runs and no package is
        // built.
        if (!BaseApplication.LicenceInfo.lcr("ExpImpLicenceInfo", out licenceMessage, transaction))
        {
            AppendProtocol(licenceMessage, ExportImportStatusTypeEnum.Error);
            IsError = true;
        }

        // generování názvu dočasného souboru adresáře
        string temp_adresar_filename = string.Format("{0}.xml", Guid.NewGuid().ToString());
        // A fresh GUID name per run keeps temp files from colliding; only the bare names go on to
        // GetExportDataPackage, which stores them in the header.
        string temp_adresar_file = string.Format(@"{0}\{1}", BaseApplication.TempPath, temp_adresar_filename);
        // Registered for deletion on exit even when the part is disabled or never written.
        BaseApplication.FilesToDeletedOnExit.Add(temp_adresar_file);

        // Short-circuit order matters: the address book is exported only when no earlier error
        // occurred and the part is enabled.
        if (!IsError && UseExportAdresar && !Export_Adresar(temp_adresar_file))
        {
            IsError = true;
        }

        // generování názvu dočasného souboru ceníku
        string temp_cenik_filename = string.Format("{0}.xml", Guid.NewGuid().ToString());
        // Same GUID naming as the address-book file; the price-list name is written to the header
        // even when UseExportCenik is off.
        string temp_cenik_file = string.Format(@"{0}\{1}", BaseApplication.TempPath, temp_cenik_filename);
        BaseApplication.FilesToDeletedOnExit.Add(temp_cenik_file);

        if (!IsError && UseExportCenik && !Export_Cenik(temp_cenik_file))
        {
            IsError = true;
        }

        // vyrob pakiš
        if (!IsError && !GetExportDataPackage(temp_adresar_filename, temp_cenik_filename))
        {
            IsError = true;
        }

        // A blank line and a closing timestamp line end the protocol whether the export succeeded
        // or failed.
        AppendProtocol(string.Empty, ExportImportStatusTypeEnum.OK);
        AppendProtocol(string.Format(StringResources.hic(-1775867953), DateTime.Now.ToString()), ExportImportStatusTypeEnum.OK);

        IsOk = !IsError;
        return IsOk;
    }

    /// <summary>
    /// Import JS -> datové centrum
    /// </summary>
    public bool RunImport()
    {
        // Extraction and the licence check run unconditionally; the header is read even after a
        // failure, and only the two imports are guarded by IsError.
        bool IsOk = false;
        bool IsError = false;

        BaseApplication.CancelFlag = false;
        ExpImpResult = ExportImportStatusTypeEnum.OK;
        _Protocol = new StringBuilder();

        AppendProtocol(string.Format(StringResources.hic(-1775867991), DateTime.Now.ToString()), ExportImportStatusTypeEnum.OK);
        AppendProtocol(string.Empty, ExportImportStatusTypeEnum.OK);

        // Unpacks the archive into the temp path; a failure is logged and sets IsError, but the
        // run goes on to read the header.
        if (!DecodeImportDataPackage())
        {
            IsError = true;
        }

        // kontrola ExpImpLicenceInfo
        string licenceMessage;
        // Checked after extraction, so the archive is already unpacked when the licence is
        // refused.
        if (!BaseApplication.LicenceInfo.lcr("ExpImpLicenceInfo", out licenceMessage, transaction))
        {
            AppendProtocol(licenceMessage, ExportImportStatusTypeEnum.Error);
            IsError = true;
        }

        // čtení informací o balíčku
        string camDocTempFile = string.Format(@"{0}\cam.xml", BaseApplication.TempPath);
        // Opens the header file that the export side wrote into the archive under the same name.
        IniFile camDoc = new IniFile(camDocTempFile, true);

        // An empty value means the package carries no address-book file; the import path then
        // stays empty.
        string importAdresarFile = camDoc.ReadValue(StringResources.hic(-1775806108), "ExportAdresarFileName", string.Empty);
        if (!string.IsNullOrEmpty(importAdresarFile))
        {
            // Rejects names with path separators or other invalid characters, and also "." and
            // "..", so a header value can only name a file directly inside TempPath.
            if (!IsPlainFileName(importAdresarFile))
            {
                AppendProtocol(string.Format("... Import dat: Neplatný název souboru {0}", importAdresarFile), ExportImportStatusTypeEnum.Error);
                importAdresarFile = string.Empty;
                IsError = true;
            }
            else
            {
                // Turns the accepted bare name into a full temp path and schedules that file for
                // deletion on exit.
                importAdresarFile = string.Format(@"{0}\{1}", BaseApplication.TempPath, importAdresarFile);
                BaseApplication.FilesToDeletedOnExit.Add(importAdresarFile);
            }
        }

        // Same handling as the address-book name: an empty value stays empty, and an invalid name
        // is logged, cleared and sets IsError.
        string importCenikFile = camDoc.ReadValue(StringResources.hic(-1775806108), "ExportCenikFileName", string.Empty);
        if (!string.IsNullOrEmpty(importCenikFile))
        {
            if (!IsPlainFileName(importCenikFile))
            {
                AppendProtocol(string.Format("... Import dat: Neplatný název souboru {0}", importCenikFile), ExportImportStatusTypeEnum.Error);
                importCenikFile = string.Empty;
                IsError = true;
            }
            else
            {
                importCenikFile = string.Format(@"{0}\{1}", BaseApplication.TempPath, importCenikFile);
                BaseApplication.FilesToDeletedOnExit.Add(importCenikFile);
            }
        }

        // Closed before the imports start; the data files are read from their own temp paths.
        camDoc.Close();
        camDoc = null;

        // The price list is imported before the address book; each part runs only when its Use
        // flag is set and no error has occurred. The header's UseExport flags are not consulted.
        if (!IsError && UseImportCenik && !Import_Cenik(importCenikFile))
        {
            IsError = true;
        }

        // Skipped when the price-list import failed, because IsError is already set.
        if (!IsError && UseImportAdresar && !Import_Adresar(importAdresarFile))
        {
            IsError = true;
        }

        AppendProtocol(string.Empty, ExportImportStatusTypeEnum.OK);
        AppendProtocol(string.Format(StringResources.hic(-1775867953), DateTime.Now.ToString()), ExportImportStatusTypeEnum.OK);

        IsOk = !IsError;
        return IsOk;
    }

    /// <summary>
    /// Formats one protocol line, updates ExpImpResult and notifies subscribers. For example, ("x",
    /// Warning) appends "Upozornění: x" and sets ExpImpResult to Warning, while ("x", Error)
    /// appends "Chyba: x".
    /// </summary>
    public void AppendProtocol(string message, ExportImportStatusTypeEnum statusType)
    {
        string messageToProtocol;

        messageToProtocol = message;

        // generování textu zpráva
        if (String.IsNullOrEmpty(messageToProtocol))
        {
            // An empty or null message adds a blank line, whatever the status.
            _Protocol.AppendLine();
        }
        else if (messageToProtocol.StartsWith("==="))
        {
            // Summary lines starting with "===" are written unchanged and never change
            // ExpImpResult, even when passed with a non-OK status.
            _Protocol.AppendLine(messageToProtocol);
        }
        else if (statusType == ExportImportStatusTypeEnum.OK)
        {
            // OK messages are written without a prefix.
            messageToProtocol = string.Format("{0}", messageToProtocol);

            _Protocol.AppendLine(messageToProtocol);
        }
        else
        {
            // Any status other than OK and Error gets the warning prefix.
            messageToProtocol = string.Format("{0}: {1}", (statusType == ExportImportStatusTypeEnum.Error ? "Chyba" : "Upozornění"), messageToProtocol);

            _Protocol.AppendLine(messageToProtocol);
            // nastavení globální proměnné
            ExpImpResult = statusType;
        }
        // refresh formuláře
        Application.DoEvents();
        // informace pro ostatní instance
        this.LastProtocolMessageText = messageToProtocol;
        // Raised after every message, blank lines included; DoEvents before and after lets the
        // form repaint the protocol while the long loops run on the UI thread.
        this.ProtocolChangeEvent(this, null);
        // refresh formuláře
        Application.DoEvents();
    }

    /// <summary>
    /// Returns everything appended since the current run reset the builder.
    /// </summary>
    public string GetProtocolText()
    {
        return this._Protocol.ToString();
    }

    /// <summary>
    /// Extracts only the header from an archive and accepts it only when its program version equals
    /// the running one. On success camDoc is left open for the caller; on a version mismatch it is
    /// also returned open alongside false, while on earlier failures it stays null.
    /// </summary>
    public bool OpenExportArchive(string archiveFile, out IniFile camDoc)
    {
        bool _Status = false;
        // Set to null first so that every early return leaves a defined out value.
        camDoc = null;

        if (!File.Exists(archiveFile))
        {
            ErrorMessage = string.Format(StringResources.hic(-1775868245), archiveFile);
            return _Status;
        }

        // Resource name of the header file; GetExportDataPackage writes the header under the same
        // name, so reading and writing line up.
        string camFileName = StringResources.hic(-1775867536);
        string camDocTempFile = string.Format(@"{0}\{1}", BaseApplication.TempPath, camFileName);
        // Stops before extraction when the header path in TempPath cannot be created, and reports
        // this through ErrorMessage rather than the protocol.
        if (!SettingsContainer.DatabaseSettings.CanCreateFile(camDocTempFile))
        {
            ErrorMessage = string.Format("... Export dat: Nelze otevřít soubor {0}", camDocTempFile);
            return _Status;
        }

        // Uses the same password that GetExportDataPackage sets when it builds the archive;
        // without it the extraction fails.
        FastZip fastZip = new FastZip();
        fastZip.Password = HESLO;
        try
        {
            // The third argument is a FastZip file filter, so only entries whose names match the
            // header name are extracted into the temp path.
            fastZip.ExtractZip(archiveFile, BaseApplication.TempPath, camFileName);
        }
        catch
        {
            ErrorMessage = string.Format(StringResources.hic(-1775867422), archiveFile);
            return _Status;
        }

        // Extraction can succeed without producing the header, for example when no entry matches
        // the filter, so the file is checked again.
        if (!File.Exists(camDocTempFile))
        {
            ErrorMessage = string.Format(StringResources.hic(-1775867495), archiveFile);
            return _Status;
        }

        // The header is an INI-style file read by section and key, with an empty string as the
        // default for a missing key.
        camDoc = new IniFile(camDocTempFile, true);
        string programVersion = camDoc.ReadValue(StringResources.hic(-1775806108), "ProgramVersion", string.Empty);
        // Exact string comparison: any difference in the version text, even in formatting, rejects
        // the archive.
        if (programVersion != BaseApplication.ProgramVersion)
        {
            ErrorMessage = string.Format(StringResources.hic(-1775867887), programVersion, BaseApplication.ProgramVersion);
            return _Status;
        }

        _Status = true;

        return _Status;
    }

    #endregion

    #region Vnitřní metody

    private void ProtocolChange(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// For example, "a.xml" passes, while "sub\a.xml" fails because the separator is an invalid
    /// file-name character; "." and ".." are checked separately because dots are valid characters.
    /// Callers only pass non-empty strings.
    /// </summary>
    private static bool IsPlainFileName(string fileName)
    {
        return fileName.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 && fileName != "." && fileName != "..";
    }

    /// <summary>
    /// Builds one XML document from three queries: sheets with their default-group links, groups,
    /// and address records. The first failure in any loop returns false before the document is
    /// saved, so a failed export leaves no address-book file.
    /// </summary>
    private bool Export_Adresar(string exportAdresarFile)
    {
        bool _Status = false;

        AppendProtocol("... Export adresáře", ExportImportStatusTypeEnum.OK);

        // deklarace pro XML dokument
        XmlDocument xmlDocument = new XmlDocument();

        // Root element under which one container each is appended for sheets, sheet links, groups
        // and records, in that order.
        XmlNode adresarElement = xmlDocument.CreateElement(StringResources.hic(-1775792168));
        xmlDocument.AppendChild(adresarElement);

        XmlNode adresarPriloha1Element = xmlDocument.CreateElement(StringResources.hic(-1775866969));
        adresarElement.AppendChild(adresarPriloha1Element);

        XmlNode adresarSKElement = xmlDocument.CreateElement(StringResources.hic(-1775866991));
        adresarElement.AppendChild(adresarSKElement);

        XmlNode skGroupElement = xmlDocument.CreateElement(StringResources.hic(-1775867279));
        adresarElement.AppendChild(skGroupElement);

        XmlNode recordsElement = xmlDocument.CreateElement(StringResources.hic(-1775867285));
        adresarElement.AppendChild(recordsElement);

        XmlNode elementElement;
        XmlNode catElement;
        int nProtocol = 0;

        // čtení plátků
        string sqlSheetCommand = StringResources.hic(-1775867304);
        // With a filter set, the sheet query is narrowed by the same ID list that also narrows the
        // group and record queries below.
        if (!string.IsNullOrEmpty(this.ExportAdresarSheetIDs))
        {
            sqlSheetCommand += string.Format(StringResources.hic(-1775792446), this.ExportAdresarSheetIDs);
        }
        // Runs with no transaction and no parameters; the filter text has already been formatted
        // into the command.
        DataTable sqlSheetTable = SettingsContainer.DatabaseSettings.GetDataTable(sqlSheetCommand, GetConnection(), null, new object[0]);
        foreach (DataRow sqlSheetRow in sqlSheetTable.Rows)
        {
            // Every query returns the object's ID under the same resource-named column, which the
            // import side also reads back as the ID element.
            Guid sheet_ID = (Guid)sqlSheetRow[StringResources.hic(-1775816048)];

            // Sheet rows are handled by an AgendaGroup set to the "Pohled" table, with
            // "PohledSkupina" as its group table.
            AgendaGroup sheet = new AgendaGroup(BaseApplication, null);

            #region Zápis klasifikační třídy

            try
            {
                sheet.AllwaysExportXMLEmptyValues = true;
                sheet.ObjectLocation = DBObjectLocationEnum.Agenda;
                sheet.ObjectName = "Pohled";
                sheet.GroupTableName = "PohledSkupina";

                // Any load or export failure logs the ID with the object's ErrorMessage and
                // abandons the whole export; the finally block still disposes the object.
                if (!sheet.LoadRecord(sheet_ID))
                {
                    AppendProtocol(string.Format("... Export adresáře: Nelze načíst plátku '{0}' ({1})", sheet_ID.ToString(), sheet.ErrorMessage), ExportImportStatusTypeEnum.Error);
                    return _Status;
                }

                if (!sheet.ExportToXml(xmlDocument, out catElement))
                {
                    AppendProtocol(string.Format("... Export adresáře: Nelze exportovat plátku '{0}' ({1})", sheet_ID.ToString(), sheet.ErrorMessage), ExportImportStatusTypeEnum.Error);
                    return _Status;
                }

                // Next to the exported sheet, a sheetLink records the sheet ID and the ID of its
                // default group; Import_Adresar reads these pairs to set IDForNewDefaultGroup when
                // it recreates the sheet.
                adresarPriloha1Element.AppendChild(catElement);
                elementElement = xmlDocument.CreateElement("sheetLink");
                adresarSKElement.AppendChild(elementElement);
                XmlNode elementElement2 = xmlDocument.CreateElement("ID");
                elementElement2.InnerXml = XmlConvert.ToString(sheet.Id);
                elementElement.AppendChild(elementElement2);
                XmlNode elementElement3 = xmlDocument.CreateElement("Groups_Export_ID");
                elementElement3.InnerXml = XmlConvert.ToString(sheet.GetDefaultGroupId());
                elementElement.AppendChild(elementElement3);
            }
            finally
            {
                // Runs on the early returns as well, so every loaded object is disposed exactly
                // once.
                sheet.Dispose();
            }

            #endregion // Zápis klasifikační třídy
        }

        // čtení skupin
        string sqlGroupCommand = StringResources.hic(-1775866404);
        if (!string.IsNullOrEmpty(this.ExportAdresarSheetIDs))
        {
            sqlGroupCommand += string.Format(StringResources.hic(-1775767054), this.ExportAdresarSheetIDs);
        }
        DataTable sqlGroupTable = SettingsContainer.DatabaseSettings.GetDataTable(sqlGroupCommand, GetConnection(), null, new object[0]);
        foreach (DataRow sqlGroupRow in sqlGroupTable.Rows)
        {
            Guid group_ID = (Guid)sqlGroupRow[StringResources.hic(-1775816048)];

            AgendaSheet group = new AgendaSheet(BaseApplication);

            #region Zápis klasifikační skupiny

            try
            {
                group.AllwaysExportXMLEmptyValues = true;
                group.ObjectLocation = DBObjectLocationEnum.Agenda;
                group.ObjectName = "PohledSkupina";
                group.SheetTableName = "Pohled";

                if (!group.LoadRecord(group_ID))
                {
                    AppendProtocol(string.Format("... Export adresáře: Nelze načíst skupinu '{0}' ({1})", group_ID.ToString(), group.ErrorMessage), ExportImportStatusTypeEnum.Error);
                    return _Status;
                }

                if (!group.ExportToXml(xmlDocument, out catElement))
                {
                    AppendProtocol(string.Format("... Export adresáře: Nelze exportovat skupinu '{0}' ({1})", group_ID.ToString(), group.ErrorMessage), ExportImportStatusTypeEnum.Error);
                    return _Status;
                }

                skGroupElement.AppendChild(catElement);
            }
            finally
            {
                group.Dispose();
            }

            #endregion // Zápis klasifikační skupiny
        }

        // čtení adresáře
        string qry = StringResources.hic(-1775866747);
        if (!string.IsNullOrEmpty(this.ExportAdresarSheetIDs))
        {
            qry += string.Format(StringResources.hic(-1775767054), this.ExportAdresarSheetIDs);
        }
        DataTable dt = SettingsContainer.DatabaseSettings.GetDataTable(qry, GetConnection(), null, new object[0]);

        // The bar's maximum is the record count; the value is set to the index before each record,
        // so with 3 records it shows 0, 1 and 2 and never reaches the maximum inside the loop.
        if (ExpImpProgress != null)
        {
            ExpImpProgress.Maximum = dt.Rows.Count;
            ExpImpProgress.Value = 0;
            Application.DoEvents();
        }
        int i = 0;
        foreach (DataRow row in dt.Rows)
        {
            if (ExpImpProgress != null)
            {
                ExpImpProgress.Value = i;
                Application.DoEvents();
            }

            // Cancel is checked before each record is loaded; a cancelled export returns false and
            // writes no file.
            if (BaseApplication.CancelFlag)
            {
                AppendProtocol(@"Zrušeno uživatelem", ExportImportStatusTypeEnum.Error);
                return _Status;
            }

            Guid record_ID = (Guid)row[StringResources.hic(-1775816048)];

            AddressRecord record = new AddressRecord(BaseApplication);

            #region Zápis záznamu

            try
            {
                record.AllwaysExportXMLEmptyValues = true;

                if (!record.LoadRecord(record_ID))
                {
                    AppendProtocol(string.Format("... Export adresáře: Nelze načíst záznam '{0}' ({1})", record_ID.ToString(), record.ErrorMessage), ExportImportStatusTypeEnum.Error);
                    return _Status;
                }

                if (!record.ExportToXml(xmlDocument, out catElement))
                {
                    AppendProtocol(string.Format("... Export adresáře: Nelze exportovat záznam '{0}' ({1})", record_ID.ToString(), record.ErrorMessage), ExportImportStatusTypeEnum.Error);
                    return _Status;
                }

                recordsElement.AppendChild(catElement);

                // Counts the exported records in step with i; the summary line below uses i.
                nProtocol++;
            }
            finally
            {
                record.Dispose();
            }

            #endregion // Zápis záznamu

            i++;
        }

        // uložit XML dokument do souboru
        try
        {
            // Save errors are caught and logged, so a bad temp path yields false instead of an
            // exception.
            xmlDocument.Save(exportAdresarFile);
        }
        catch (Exception ex)
        {
            AppendProtocol(string.Format("Nelze uložit soubor {0} ({1})", exportAdresarFile, ex.Message), ExportImportStatusTypeEnum.Error);
            return _Status;
        }

        // The "===" prefix makes AppendProtocol write the summary line unchanged.
        AppendProtocol(string.Format("=== Export adresáře proveden ({0} záznamů)", i.ToString()), ExportImportStatusTypeEnum.OK);

        _Status = true;

        return _Status;
    }

    /// <summary>
    /// Builds the price-list document in dependency order: price levels, price groups, sheets with
    /// links, groups and then items. Before saving it checks that every accessory and fee an item
    /// refers to is itself among the exported items.
    /// </summary>
    private bool Export_Cenik(string exportCenikFile)
    {
        bool _Status = false;

        AppendProtocol("... Export ceníku", ExportImportStatusTypeEnum.OK);

        // deklarace pro XML dokument
        XmlDocument xmlDocument = new XmlDocument();

        // Uses the same root resource name as the address-book document; Import_Cenik builds its
        // accessory document with this name too.
        XmlNode DO1Element = xmlDocument.CreateElement(StringResources.hic(-1775792168));
        xmlDocument.AppendChild(DO1Element);

        XmlNode priceLevelsElement = xmlDocument.CreateElement(StringResources.hic(-1775866209));
        DO1Element.AppendChild(priceLevelsElement);

        XmlNode priceGroupsElement = xmlDocument.CreateElement(StringResources.hic(-1775873673));
        DO1Element.AppendChild(priceGroupsElement);

        XmlNode cenikPriloha1Element = xmlDocument.CreateElement(StringResources.hic(-1775873681));
        DO1Element.AppendChild(cenikPriloha1Element);

        XmlNode skElement = xmlDocument.CreateElement(StringResources.hic(-1775873704));
        DO1Element.AppendChild(skElement);

        XmlNode skCenikElement = xmlDocument.CreateElement(StringResources.hic(-1775873733));
        DO1Element.AppendChild(skCenikElement);

        XmlNode recordsElement = xmlDocument.CreateElement(StringResources.hic(-1775873772));
        DO1Element.AppendChild(recordsElement);

        XmlNode elementElement;
        XmlNode catElement;
        int nProtocol = 0;

        // čtení podmínek přepravy
        string sqlPriceLevelsCommand = StringResources.hic(-1775873788);
        // Price levels and price groups are exported in full; the sheet filter is not applied to
        // them.
        DataTable sqlPriceLevelsTable = SettingsContainer.DatabaseSettings.GetDataTable(sqlPriceLevelsCommand, GetConnection(), null, new object[0]);
        foreach (DataRow sqlPriceLevelsRow in sqlPriceLevelsTable.Rows)
        {
            Guid priceLevel_ID = (Guid)sqlPriceLevelsRow[StringResources.hic(-1775816048)];
            PriceLevel priceLevel = new PriceLevel(BaseApplication);
            try
            {
                priceLevel.AllwaysExportXMLEmptyValues = true;
                if (!priceLevel.LoadRecord(priceLevel_ID))
                {
                    AppendProtocol(string.Format("... Export ceníku: Nelze načíst podmínky přepravy '{0}' ({1})", priceLevel_ID.ToString(), priceLevel.ErrorMessage), ExportImportStatusTypeEnum.Error);
                    return _Status;
                }

                if (!priceLevel.ExportToXml(xmlDocument, out catElement))
                {
                    AppendProtocol(string.Format("... Export ceníku: Nelze exportovat podmínky přepravy '{0}' ({1})", priceLevel_ID.ToString(), priceLevel.ErrorMessage), ExportImportStatusTypeEnum.Error);
                    return _Status;
                }

                priceLevelsElement.AppendChild(catElement);
            }
            finally
            {
                priceLevel.Dispose();
            }
        }

        // čtení režimů dopravy
        string sqlPriceGroupsCommand = StringResources.hic(-1775873866);
        DataTable sqlPriceGroupsTable = SettingsContainer.DatabaseSettings.GetDataTable(sqlPriceGroupsCommand, GetConnection(), null, new object[0]);
        foreach (DataRow sqlPriceGroupsRow in sqlPriceGroupsTable.Rows)
        {
            Guid priceGroup_ID = (Guid)sqlPriceGroupsRow[StringResources.hic(-1775816048)];

            PriceGroup priceGroup = new PriceGroup(BaseApplication);

            #region Zápis režimu dopravy

            try
            {
                priceGroup.AllwaysExportXMLEmptyValues = true;

                if (!priceGroup.LoadRecord(priceGroup_ID))
                {
                    AppendProtocol(string.Format("... Export ceníku: Nelze načíst režim dopravy '{0}' ({1})", priceGroup_ID.ToString(), priceGroup.ErrorMessage), ExportImportStatusTypeEnum.Error);
                    return _Status;
                }

                if (!priceGroup.ExportToXml(xmlDocument, out catElement))
                {
                    AppendProtocol(string.Format("... Export ceníku: Nelze exportovat režim dopravy '{0}' ({1})", priceGroup_ID.ToString(), priceGroup.ErrorMessage), ExportImportStatusTypeEnum.Error);
                    return _Status;
                }

                priceGroupsElement.AppendChild(catElement);
            }
            finally
            {
                priceGroup.Dispose();
            }

            #endregion // Zápis režimu dopravy
        }

        // čtení plátků
        string sqlSheetCommand = StringResources.hic(-1775873416);
        // As in the address-book export, the ID list narrows the sheets, groups and items alike.
        if (!string.IsNullOrEmpty(this.ExportCenikSheetIDs))
        {
            sqlSheetCommand += string.Format(StringResources.hic(-1775792446), this.ExportCenikSheetIDs);
        }
        DataTable sqlSheetTable = SettingsContainer.DatabaseSettings.GetDataTable(sqlSheetCommand, GetConnection(), null, new object[0]);
        foreach (DataRow sqlSheetRow in sqlSheetTable.Rows)
        {
            Guid sheet_ID = (Guid)sqlSheetRow[StringResources.hic(-1775816048)];

            AgendaGroup sheet = new AgendaGroup(BaseApplication, null);

            #region Zápis klasifikační třídy

            try
            {
                sheet.AllwaysExportXMLEmptyValues = true;
                sheet.ObjectLocation = DBObjectLocationEnum.Agenda;
                sheet.ObjectName = "Ceník";
                sheet.GroupTableName = "CeníkSkupina";

                if (!sheet.LoadRecord(sheet_ID))
                {
                    AppendProtocol(string.Format("... Export ceníku: Nelze načíst plátku '{0}' ({1})", sheet_ID.ToString(), sheet.ErrorMessage), ExportImportStatusTypeEnum.Error);
                    return _Status;
                }

                if (!sheet.ExportToXml(xmlDocument, out catElement))
                {
                    AppendProtocol(string.Format("... Export ceníku: Nelze exportovat plátku '{0}' ({1})", sheet_ID.ToString(), sheet.ErrorMessage), ExportImportStatusTypeEnum.Error);
                    return _Status;
                }

                cenikPriloha1Element.AppendChild(catElement);
                elementElement = xmlDocument.CreateElement("sheetLink");
                skElement.AppendChild(elementElement);
                XmlNode elementElement2 = xmlDocument.CreateElement("ID");
                elementElement2.InnerXml = XmlConvert.ToString(sheet.Id);
                elementElement.AppendChild(elementElement2);
                XmlNode elementElement3 = xmlDocument.CreateElement("Groups_Export_ID");
                elementElement3.InnerXml = XmlConvert.ToString(sheet.GetDefaultGroupId());
                elementElement.AppendChild(elementElement3);
            }
            finally
            {
                sheet.Dispose();
            }

            #endregion // Zápis klasifikační třídy
        }

        // čtení skupin
        string sqlGroupCommand = StringResources.hic(-1775872768);
        if (!string.IsNullOrEmpty(this.ExportCenikSheetIDs))
        {
            sqlGroupCommand += string.Format(StringResources.hic(-1775767054), this.ExportCenikSheetIDs);
        }
        DataTable sqlGroupTable = SettingsContainer.DatabaseSettings.GetDataTable(sqlGroupCommand, GetConnection(), null, new object[0]);
        foreach (DataRow sqlGroupRow in sqlGroupTable.Rows)
        {
            Guid group_ID = (Guid)sqlGroupRow[StringResources.hic(-1775816048)];

            AgendaSheet group = new AgendaSheet(BaseApplication);

            #region Zápis klasifikační skupiny

            try
            {
                group.AllwaysExportXMLEmptyValues = true;
                group.ObjectLocation = DBObjectLocationEnum.Agenda;
                group.ObjectName = "CeníkSkupina";
                group.SheetTableName = "Ceník";

                if (!group.LoadRecord(group_ID))
                {
                    AppendProtocol(string.Format("... Export ceníku: Nelze načíst skupinu '{0}' ({1})", group_ID.ToString(), group.ErrorMessage), ExportImportStatusTypeEnum.Error);
                    return _Status;
                }

                if (!group.ExportToXml(xmlDocument, out catElement))
                {
                    AppendProtocol(string.Format("... Export ceníku: Nelze exportovat skupinu '{0}' ({1})", group_ID.ToString(), group.ErrorMessage), ExportImportStatusTypeEnum.Error);
                    return _Status;
                }

                skCenikElement.AppendChild(catElement);
            }
            finally
            {
                group.Dispose();
            }

            #endregion // Zápis klasifikační skupiny
        }

        // Both dictionaries serve only as ID sets; the int values are always 0.
        Dictionary<Guid, int> printedIDs = new Dictionary<Guid, int>();
        Dictionary<Guid, int> evidencedIDs = new Dictionary<Guid, int>();

        // čtení ceníku
        string sqlCenikCommand = StringResources.hic(-1775872820);
        if (!string.IsNullOrEmpty(this.ExportCenikSheetIDs))
        {
            sqlCenikCommand += string.Format(StringResources.hic(-1775767054), this.ExportCenikSheetIDs);
        }
        DataTable dt = SettingsContainer.DatabaseSettings.GetDataTable(sqlCenikCommand, GetConnection(), null, new object[0]);

        if (ExpImpProgress != null)
        {
            ExpImpProgress.Maximum = dt.Rows.Count;
            ExpImpProgress.Value = 0;
            Application.DoEvents();
        }
        int i = 0;
        foreach (DataRow row in dt.Rows)
        {
            if (ExpImpProgress != null)
            {
                ExpImpProgress.Value = i;
                Application.DoEvents();
            }

            if (BaseApplication.CancelFlag)
            {
                AppendProtocol(@"Zrušeno uživatelem", ExportImportStatusTypeEnum.Error);
                return _Status;
            }

            Guid record_ID = (Guid)row[StringResources.hic(-1775816048)];
            // Add throws ArgumentException if the item query returns the same ID twice.
            printedIDs.Add(record_ID, 0);

            PriceListItem record = new PriceListItem(BaseApplication);

            #region Zápis záznamu

            try
            {
                record.AllwaysExportXMLEmptyValues = true;

                if (!record.LoadRecord(record_ID))
                {
                    AppendProtocol(string.Format("... Export ceníku: Nelze načíst záznam '{0}' ({1})", record_ID.ToString(), record.ErrorMessage), ExportImportStatusTypeEnum.Error);
                    return _Status;
                }

                if (!record.ExportToXml(xmlDocument, out catElement))
                {
                    AppendProtocol(string.Format("... Export ceníku: Nelze exportovat záznam '{0}' ({1})", record_ID.ToString(), record.ErrorMessage), ExportImportStatusTypeEnum.Error);
                    return _Status;
                }

                // eventuální přidání příslušenství a poplatků do seznamu evidovaných ID
                if (record.Prislusenstvi.Count > 0)
                {
                    // Each accessory and fee ID is recorded once, however many items refer to it.
                    foreach (AgendaAccessory prislusenstvi in record.Prislusenstvi)
                    {
                        if (!evidencedIDs.ContainsKey(prislusenstvi.Prislusenstvi_ID))
                        {
                            evidencedIDs.Add(prislusenstvi.Prislusenstvi_ID, 0);
                        }
                    }
                }
                if (record.Poplatky.Count > 0)
                {
                    foreach (FeeItem poplatek in record.Poplatky)
                    {
                        if (!evidencedIDs.ContainsKey(poplatek.Poplatek_ID))
                        {
                            evidencedIDs.Add(poplatek.Poplatek_ID, 0);
                        }
                    }
                }

                recordsElement.AppendChild(catElement);

                nProtocol++;
            }
            finally
            {
                record.Dispose();
            }

            #endregion // Zápis záznamu

            i++;
        }

        // kontrola evidovaných/vytištěných ceníků
        // ceníky k evidenci/vytisknutí musí být součástí exportního souboru
        foreach (KeyValuePair<Guid, int> item in evidencedIDs)
        {
            // For example, if item A lists item B as an accessory but the filter exports only A, B
            // is missing from the exported items, the export stops with an error and no price-list
            // file is saved.
            if (!printedIDs.ContainsKey(item.Key))
            {
                AppendProtocol("... Export ceníku: Podsadový nebo přidružený ceník k evidenci nebo vytištění není obsažen v exportním souboru", ExportImportStatusTypeEnum.Error);
                return _Status;
            }
        }

        // uložit XML dokument do souboru
        try
        {
            // The file is saved only after the reference check passes.
            xmlDocument.Save(exportCenikFile);
        }
        catch (Exception ex)
        {
            AppendProtocol(string.Format("Nelze uložit soubor {0} ({1})", exportCenikFile, ex.Message), ExportImportStatusTypeEnum.Error);
            return _Status;
        }

        // The count is the number of exported items; price levels, price groups, sheets and groups
        // are not included.
        AppendProtocol(string.Format("=== Export ceníku proveden ({0} záznamů)", i.ToString()), ExportImportStatusTypeEnum.OK);

        _Status = true;

        return _Status;
    }

    /// <summary>
    /// Writes the header INI under a fixed name in TempPath, zips it with the enabled data files
    /// into a GUID-named .cmx file, and copies that file to ExportFileName. Both temp names are
    /// recorded in the header even for a disabled part; RunImport relies only on whether each name
    /// is empty.
    /// </summary>
    private bool GetExportDataPackage(string exportAdresarTempFileName, string exportCenikTempFileName)
    {
        bool _Status = false;

        // zápis informací o balíčku
        string camFileName = StringResources.hic(-1775867536);
        // The fixed name means each export overwrites the header left by the previous run.
        string camDocTempFile = string.Format(@"{0}\{1}", BaseApplication.TempPath, camFileName);
        // A path that cannot be created is logged and stops packaging before anything is written.
        if (!SettingsContainer.DatabaseSettings.CanCreateFile(camDocTempFile))
        {
            AppendProtocol(string.Format("... Export dat: Nelze otevřít soubor {0}", camDocTempFile), ExportImportStatusTypeEnum.Error);
            return _Status;
        }
        // The header file is registered for deletion only after CanCreateFile succeeded for that path.
        BaseApplication.FilesToDeletedOnExit.Add(camDocTempFile);

        // Opened with the same flag as on the read side; the values reach the file only when
        // Commit is called.
        IniFile camDoc = new IniFile(camDocTempFile, true);
        camDoc.WriteValue(StringResources.hic(-1775806108), "ExportDateTime", DateTime.Now.ToString(), false);
        camDoc.WriteValue(StringResources.hic(-1775806108), "ProgramVersion", BaseApplication.ProgramVersion, false);
        camDoc.WriteValue(StringResources.hic(-1775806108), "CurrentUser", BaseApplication.CurrentUser.Jmeno, false);
        camDoc.WriteValue(StringResources.hic(-1775806108), "CurrentFirma", BaseApplication.CurrentFirma.Nazev, false);
        camDoc.WriteValue(StringResources.hic(-1775806108), "AgendaDatabase", BaseApplication.CurrentAgenda.DatabaseName, false);
        // Flags and names are written as pairs; RunImport reads only the two name keys.
        camDoc.WriteValue(StringResources.hic(-1775806108), "UseExportAdresar", UseExportAdresar, false);
        camDoc.WriteValue(StringResources.hic(-1775806108), "ExportAdresarFileName", exportAdresarTempFileName, false);
        camDoc.WriteValue(StringResources.hic(-1775806108), "UseExportCenik", UseExportCenik, false);
        camDoc.WriteValue(StringResources.hic(-1775806108), "ExportCenikFileName", exportCenikTempFileName, false);

        // zápis dokumentu
        camDoc.Commit();
        // Commit must run before Close so the header exists on disk before the archive is built
        // from TempPath.
        camDoc.Close();
        camDoc = null;

        // vytvoření ZIP souboru pro přenos
        string camTempFile = string.Format(@"{0}\{1}.cmx", BaseApplication.TempPath, Guid.NewGuid().ToString());
        // A GUID name keeps separate exports from overwriting each other's archive.
        BaseApplication.FilesToDeletedOnExit.Add(camTempFile);

        // Files are added by bare name, matching the names stored in the header, so extraction on
        // the other side puts them where RunImport expects them.
        ZipArchiver zipFile = new ZipArchiver(camTempFile, BaseApplication.TempPath);
        zipFile.SetPassword(HESLO);
        zipFile.AddFile(camFileName);
        // Only enabled parts are packed; a disabled part's name stays in the header but its file
        // is not in the archive.
        if (UseExportAdresar)
        {
            zipFile.AddFile(exportAdresarTempFileName);
        }
        if (UseExportCenik)
        {
            zipFile.AddFile(exportCenikTempFileName);
        }
        if (!zipFile.CreateArchive())
        {
            AppendProtocol(string.Format("... Export dat: Nelze zabalit soubory do {0} ({1})", camTempFile, zipFile.GetErrorMessage()), ExportImportStatusTypeEnum.Error);
            return _Status;
        }

        // kopírování dat do adresáře
        try
        {
            // Overwrites an existing target; a copy error is logged and the method returns false,
            // while the temp archive stays scheduled for deletion.
            File.Copy(camTempFile, ExportFileName, true);
        }
        catch (Exception ex)
        {
            AppendProtocol(string.Format(StringResources.hic(-1775871971), ExportFileName, ex.Message), ExportImportStatusTypeEnum.Error);
            return _Status;
        }

        // Written without the "===" prefix, so it gets no status prefix as an OK message.
        AppendProtocol(string.Format("... Export dat: Vytvořen pakiš {0}", ExportFileName), ExportImportStatusTypeEnum.OK);

        _Status = true;

        return _Status;
    }

    private bool DecodeImportDataPackage()
    {
        bool _Status = false;

        // Extracts the whole archive into TempPath, so the header and data files land there under
        // the names chosen at export time.
        ZipArchiver importPackage = new ZipArchiver(ImportFileName, BaseApplication.TempPath);

        importPackage.SetPassword(HESLO);
        // A wrong password or a damaged archive is reported as a structure error with the
        // archiver's own message.
        if (!importPackage.ExtractArchive())
        {
            AppendProtocol(string.Format("... Import dat: Soubor {0} nemá požadovanou strukturu ({1})", ImportFileName, importPackage.GetErrorMessage()), ExportImportStatusTypeEnum.Error);
            return _Status;
        }

        _Status = true;

        return _Status;
    }

    /// <summary>
    /// Recreates sheets, groups and address records from the file written by Export_Adresar. Before
    /// each record it rewrites a missing Katedr reference to a local ID found by name, or clears
    /// it. The first failure stops the import, and records already imported remain.
    /// </summary>
    private bool Import_Adresar(string importAdresarFile)
    {
        bool _Status = false;

        AppendProtocol("... Import adresáře", ExportImportStatusTypeEnum.OK);

        // deklarace pro XML dokument
        XmlDocument xmlDocument = new XmlDocument();
        // With no resolver, the loader fetches no external resources such as DTDs.
        xmlDocument.XmlResolver = null;

        try
        {
            // An empty path, as RunImport passes when the header names no file, makes Load throw;
            // the error is caught and logged as a load failure.
            xmlDocument.Load(importAdresarFile);
        }
        catch (Exception ex)
        {
            AppendProtocol(string.Format(StringResources.hic(-1775871409), importAdresarFile, ex.Message), ExportImportStatusTypeEnum.Error);
            return _Status;
        }

        int nProtocol = 0;
        Guid record_ID;

        // vytvoření ID dle přijatých dat pro klasifikační skupiny
        Dictionary<Guid, Guid> imp2GuidGroups = new Dictionary<Guid, Guid>();
        // Maps each exported sheet ID to the default-group ID recorded beside it; Add throws if
        // two links share a sheet ID.
        foreach (XmlNode sheetLinkElement in xmlDocument.SelectNodes(StringResources.hic(-1775871272)))
        {
            imp2GuidGroups.Add(XmlConvert.ToGuid(sheetLinkElement.SelectSingleNode("ID").InnerText), XmlConvert.ToGuid(sheetLinkElement.SelectSingleNode("Groups_Export_ID").InnerText));
        }

        // Sheets are imported before groups, in the same order they were exported.
        foreach (XmlNode sheetElement in xmlDocument.SelectNodes(StringResources.hic(-1775871313)))
        {
            record_ID = XmlConvert.ToGuid(sheetElement.SelectSingleNode(StringResources.hic(-1775816048)).InnerText);
            AgendaGroup sheet = new AgendaGroup(BaseApplication, null);

            #region Import klasifikační třídy

            try
            {
                sheet.ObjectLocation = DBObjectLocationEnum.Agenda;
                sheet.ObjectName = "Pohled";
                sheet.GroupTableName = "PohledSkupina";
                // The indexer throws KeyNotFoundException when a sheet has no link entry;
                // Export_Adresar always writes a link beside each sheet.
                sheet.IDForNewDefaultGroup = imp2GuidGroups[record_ID];

                if (!sheet.ImportFromXml(sheetElement))
                {
                    AppendProtocol(string.Format("... Import adresáře: Nelze naimportovat plátku '{0}' ({1})", record_ID.ToString(), sheet.ErrorMessage), ExportImportStatusTypeEnum.Error);
                    return _Status;
                }
            }
            finally
            {
                sheet.Dispose();
            }

            #endregion // Import klasifikační třídy
        }

        // Groups come after all the sheets, so the sheets are already in the database when the
        // groups are imported.
        foreach (XmlNode skGroupElement in xmlDocument.SelectNodes(StringResources.hic(-1775870489)))
        {
            record_ID = XmlConvert.ToGuid(skGroupElement.SelectSingleNode(StringResources.hic(-1775816048)).InnerText);
            AgendaSheet group = new AgendaSheet(BaseApplication);

            #region Import klasifikační skupiny

            try
            {
                group.ObjectLocation = DBObjectLocationEnum.Agenda;
                group.ObjectName = "PohledSkupina";
                group.SheetTableName = "Pohled";

                if (!group.ImportFromXml(skGroupElement))
                {
                    AppendProtocol(string.Format("... Import adresáře: Nelze naimportovat skupinu '{0}' ({1})", record_ID.ToString(), group.ErrorMessage), ExportImportStatusTypeEnum.Error);
                    return _Status;
                }
            }
            finally
            {
                group.Dispose();
            }

            #endregion // Import klasifikační skupiny
        }

        // zápis adresáře
        XmlNodeList recordList = xmlDocument.SelectNodes(StringResources.hic(-1775828903));
        // Progress covers only the address records, as on the export side.
        if (ExpImpProgress != null)
        {
            ExpImpProgress.Maximum = recordList.Count;
            ExpImpProgress.Value = 0;
            Application.DoEvents();
        }
        int i = 0;
        foreach (XmlNode adresarItem in recordList)
        {
            if (ExpImpProgress != null)
            {
                ExpImpProgress.Value = i;
                Application.DoEvents();
            }

            if (BaseApplication.CancelFlag)
            {
                AppendProtocol(@"Zrušeno uživatelem", ExportImportStatusTypeEnum.Error);
                return _Status;
            }

            record_ID = XmlConvert.ToGuid(adresarItem.SelectSingleNode(StringResources.hic(-1775816048)).InnerText);

            #region kontrola existence katedru

            // The referenced Katedr is itself an address record; an empty GUID means there is no
            // reference and the lookup is skipped.
            Guid katedr_ID = XmlConvert.ToGuid(adresarItem.SelectSingleNode("Katedr_ID").InnerText);
            // When the referenced ID is not in the local address table, the record is matched by
            // name instead. Both queries run on the object's transaction.
            if (katedr_ID != Guid.Empty && SettingsContainer.DatabaseSettings.ExecuteScalar("SELECT Adresar_ID FROM dbo.Adresar WHERE (Adresar_ID = @Adresar_ID)", GetConnection(), transaction, new object[] { "@Adresar_ID", katedr_ID }) == null)
            {
                // název
                string katedrName = adresarItem.SelectSingleNode("KATEDR_NAZEV").InnerText;
                // For example, a Katedr stored under ID X in the source database but under ID Y in
                // this one, with the same name, has its reference rewritten to Y.
                object foundID = SettingsContainer.DatabaseSettings.ExecuteScalar("SELECT Adresar_ID FROM dbo.vwAdresar WHERE (Nazev = @Nazev)", GetConnection(), transaction, new object[] { "@Nazev", katedrName });
                // With no match by name, a warning is logged, ExpImpResult becomes Warning, and
                // the reference is cleared to the empty GUID so the record can still be imported.
                if (foundID == null)
                {
                    AppendProtocol(string.Format(StringResources.hic(-1775870765), record_ID.ToString(), katedrName), ExportImportStatusTypeEnum.Warning);
                    // uvolnění katedru
                    adresarItem.SelectSingleNode("Katedr_ID").InnerText = XmlConvert.ToString(Guid.Empty);
                }
                else
                {
                    // nastavení nalezeného ID
                    adresarItem.SelectSingleNode("Katedr_ID").InnerText = XmlConvert.ToString((Guid)foundID);
                }
            }

            #endregion // kontrola existence katedru

            // The record is imported from the node after any Katedr rewrite, because the change is
            // made in place in the loaded document.
            AddressRecord record = new AddressRecord(BaseApplication);

            #region Import záznamu

            try
            {
                if (!record.ImportFromXml(adresarItem))
                {
                    AppendProtocol(string.Format("... Import adresáře: Nelze naimportovat záznam '{0}' ({1})", record_ID.ToString(), record.ErrorMessage), ExportImportStatusTypeEnum.Error);
                    return _Status;
                }

                nProtocol++;
            }
            finally
            {
                record.Dispose();
            }

            #endregion // Import záznamu

            i++;
        }

        // Counts only the address records imported; sheets and groups are not included.
        AppendProtocol(string.Format("=== Import adresáře proveden ({0} záznamů)", nProtocol.ToString()), ExportImportStatusTypeEnum.OK);

        _Status = true;

        return _Status;
    }

    /// <summary>
    /// Imports price levels, price groups, sheets and groups, then the items, and finally the
    /// accessories and fees that were moved out of the items in a second pass. Every accessory and
    /// fee ID was checked at export to be among the items, so after the first pass each referenced
    /// item already exists.
    /// </summary>
    private bool Import_Cenik(string importCenikFile)
    {
        bool _Status = false;

        AppendProtocol("... Import ceníku", ExportImportStatusTypeEnum.OK);

        // deklarace pro XML dokument
        XmlDocument xmlDocument = new XmlDocument();
        xmlDocument.XmlResolver = null;

        try
        {
            xmlDocument.Load(importCenikFile);
        }
        catch (Exception ex)
        {
            AppendProtocol(string.Format(StringResources.hic(-1775871409), importCenikFile, ex.Message), ExportImportStatusTypeEnum.Error);
            return _Status;
        }

        Guid record_ID;
        int nProtocol = 0;

        // podmínky přepravy
        foreach (XmlNode skElement in xmlDocument.SelectNodes(StringResources.hic(-1775870366)))
        {
            // Price levels come first, matching the export order.
            record_ID = XmlConvert.ToGuid(skElement.SelectSingleNode(StringResources.hic(-1775816048)).InnerText);
            PriceLevel priceLevel = new PriceLevel(BaseApplication);

            #region Import podmínky přepravy

            try
            {
                if (!priceLevel.ImportFromXml(skElement))
                {
                    AppendProtocol(string.Format("... Import ceníku: Nelze naimportovat podmínky přepravy '{0}' ({1})", record_ID.ToString(), priceLevel.ErrorMessage), ExportImportStatusTypeEnum.Error);
                    return _Status;
                }
            }
            finally
            {
                priceLevel.Dispose();
            }

            #endregion // Import podmínky přepravy
        }

        // režimy dopravy
        foreach (XmlNode skElement in xmlDocument.SelectNodes(StringResources.hic(-1775870279)))
        {
            // Price groups are imported next, before any sheet or item.
            record_ID = XmlConvert.ToGuid(skElement.SelectSingleNode(StringResources.hic(-1775816048)).InnerText);
            PriceGroup priceGroup = new PriceGroup(BaseApplication);

            #region Import režimu dopravy

            try
            {
                if (!priceGroup.ImportFromXml(skElement))
                {
                    AppendProtocol(string.Format("... Import ceníku: Nelze naimportovat režim dopravy '{0}' ({1})", record_ID.ToString(), priceGroup.ErrorMessage), ExportImportStatusTypeEnum.Error);
                    return _Status;
                }
            }
            finally
            {
                priceGroup.Dispose();
            }

            #endregion // Import režimu dopravy
        }

        // vytvoření ID dle přijatých dat pro klasifikační skupiny
        Dictionary<Guid, Guid> imp2GuidGroups = new Dictionary<Guid, Guid>();
        // Same sheet-to-default-group map as in the address-book import, here built from the
        // price-list links.
        foreach (XmlNode sheetLinkElement in xmlDocument.SelectNodes(StringResources.hic(-1775877636)))
        {
            imp2GuidGroups.Add(XmlConvert.ToGuid(sheetLinkElement.SelectSingleNode("ID").InnerText), XmlConvert.ToGuid(sheetLinkElement.SelectSingleNode("Groups_Export_ID").InnerText));
        }

        // klasifikační třídy
        foreach (XmlNode sheetElement in xmlDocument.SelectNodes(StringResources.hic(-1775877694)))
        {
            // A sheet with no link entry makes the indexer below throw.
            record_ID = XmlConvert.ToGuid(sheetElement.SelectSingleNode(StringResources.hic(-1775816048)).InnerText);
            AgendaGroup sheet = new AgendaGroup(BaseApplication, null);

            #region Import klasifikační třídy

            try
            {
                sheet.ObjectLocation = DBObjectLocationEnum.Agenda;
                sheet.ObjectName = "Ceník";
                sheet.GroupTableName = "CeníkSkupina";
                // Hands the new sheet the default-group ID recorded at export time.
                sheet.IDForNewDefaultGroup = imp2GuidGroups[record_ID];

                if (!sheet.ImportFromXml(sheetElement))
                {
                    AppendProtocol(string.Format("... Import ceníku: Nelze naimportovat plátku '{0}' ({1})", record_ID.ToString(), sheet.ErrorMessage), ExportImportStatusTypeEnum.Error);
                    return _Status;
                }
            }
            finally
            {
                sheet.Dispose();
            }

            #endregion // Import klasifikační třídy
        }

        // klasifikační skupiny
        foreach (XmlNode skElement in xmlDocument.SelectNodes(StringResources.hic(-1775878114)))
        {
            // Groups are imported after all the sheets of the price list.
            record_ID = XmlConvert.ToGuid(skElement.SelectSingleNode(StringResources.hic(-1775816048)).InnerText);
            AgendaSheet group = new AgendaSheet(BaseApplication);

            #region Import klasifikační skupiny

            try
            {
                group.ObjectLocation = DBObjectLocationEnum.Agenda;
                group.ObjectName = "CeníkSkupina";
                group.SheetTableName = "Ceník";

                if (!group.ImportFromXml(skElement))
                {
                    AppendProtocol(string.Format("... Import ceníku: Nelze naimportovat skupinu '{0}' ({1})", record_ID.ToString(), group.ErrorMessage), ExportImportStatusTypeEnum.Error);
                    return _Status;
                }
            }
            finally
            {
                group.Dispose();
            }

            #endregion // Import klasifikační skupiny
        }

        // dokument pro příslušenství a poplatky, které se importují až po cenících
        XmlDocument accessoryDocument = new XmlDocument();
        // Separate document holding, per item, its ID plus copies of its accessory and fee
        // subtrees; the second pass reimports these.
        XmlNode accessoryRootElement = accessoryDocument.CreateElement(StringResources.hic(-1775792168));
        accessoryDocument.AppendChild(accessoryRootElement);
        XmlNode sheetNode = accessoryDocument.CreateElement(StringResources.hic(-1775873772));
        accessoryRootElement.AppendChild(sheetNode);

        // zápis ceníku
        XmlNodeList recordList = xmlDocument.SelectNodes(StringResources.hic(-1775879026));
        // The bar tracks only the first pass over items; the second pass updates no progress.
        if (ExpImpProgress != null)
        {
            ExpImpProgress.Maximum = recordList.Count;
            ExpImpProgress.Value = 0;
            Application.DoEvents();
        }
        int i = 0;
        foreach (XmlNode cenikItem in recordList)
        {
            if (ExpImpProgress != null)
            {
                ExpImpProgress.Value = i;
                Application.DoEvents();
            }

            if (BaseApplication.CancelFlag)
            {
                AppendProtocol(@"Zrušeno uživatelem", ExportImportStatusTypeEnum.Error);
                return _Status;
            }

            record_ID = XmlConvert.ToGuid(cenikItem.SelectSingleNode(StringResources.hic(-1775816048)).InnerText);

            // přesun příslušenství a poplatků do samostatného dokumentu
            if ((cenikItem.SelectSingleNode("PRISLUSENSTVI") != null) || (cenikItem.SelectSingleNode("POPLATEK") != null))
            {
                // One entry per item that has accessories or fees, keyed by the same ID element
                // the first pass uses.
                XmlNode item = accessoryDocument.CreateElement("Prislusenstvi");
                sheetNode.AppendChild(item);
                XmlNode elementElement = accessoryDocument.CreateElement(StringResources.hic(-1775816048));
                elementElement.InnerText = XmlConvert.ToString(record_ID);
                item.AppendChild(elementElement);
                if (cenikItem.SelectSingleNode("PRISLUSENSTVI") != null)
                {
                    // příslušenství
                    elementElement = accessoryDocument.CreateElement("PRISLUSENSTVI");
                    // The subtree is copied across documents as XML text, because nodes cannot be
                    // appended directly from another document.
                    elementElement.InnerXml = cenikItem.SelectSingleNode("PRISLUSENSTVI").InnerXml;
                    // RemoveAll clears the children and attributes but keeps the empty element, so
                    // the first pass imports the item with empty accessory and fee lists.
                    item.AppendChild(elementElement);
                    // z importního xml dokumentu toto smazat
                    cenikItem.SelectSingleNode("PRISLUSENSTVI").RemoveAll();
                }
                if (cenikItem.SelectSingleNode("POPLATEK") != null)
                {
                    // poplatky
                    elementElement = accessoryDocument.CreateElement("POPLATEK");
                    // Fees are moved the same way as accessories, into the same entry.
                    elementElement.InnerXml = cenikItem.SelectSingleNode("POPLATEK").InnerXml;
                    item.AppendChild(elementElement);
                    // z importního xml dokumentu toto smazat
                    cenikItem.SelectSingleNode("POPLATEK").RemoveAll();
                }
            }

            PriceListItem record = new PriceListItem(BaseApplication);

            #region Import záznamu

            try
            {
                if (!record.ImportFromXml(cenikItem))
                {
                    AppendProtocol(string.Format("... Import ceníku: Nelze naimportovat záznam '{0}' ({1})", record_ID.ToString(), record.ErrorMessage), ExportImportStatusTypeEnum.Error);
                    return _Status;
                }

                nProtocol++;
            }
            finally
            {
                record.Dispose();
            }

            #endregion // Import záznamu

            i++;
        }

        // import příslušenství a poplatků
        if (sheetNode.HasChildNodes)
        {
            // Entries are processed in the order the items appeared; cancel is checked before each
            // one.
            foreach (XmlNode accessoryItem in sheetNode)
            {
                Application.DoEvents();

                if (BaseApplication.CancelFlag)
                {
                    AppendProtocol(@"Zrušeno uživatelem", ExportImportStatusTypeEnum.Error);
                    return _Status;
                }

                // Every entry was given an ID element when it was built, so this lookup finds it.
                record_ID = XmlConvert.ToGuid(accessoryItem.SelectSingleNode(StringResources.hic(-1775816048)).InnerText);

                PriceListItem accessoryRecord = new PriceListItem(BaseApplication);
                try
                {
                    // Imports the entry as a price-list item that carries only its ID and the two
                    // moved lists; a failure stops the import, while items already written remain.
                    if (!accessoryRecord.ImportFromXml(accessoryItem))
                    {
                        AppendProtocol(string.Format("... Import ceníku: Nelze naimportovat záznam '{0}' ({1})", record_ID.ToString(), accessoryRecord.ErrorMessage), ExportImportStatusTypeEnum.Error);
                        return _Status;
                    }
                }
                finally
                {
                    accessoryRecord.Dispose();
                }
            }
        }

        // The count covers first-pass items only; the second-pass updates are not counted.
        AppendProtocol(string.Format("=== Import ceníku proveden ({0} záznamů)", nProtocol.ToString()), ExportImportStatusTypeEnum.OK);

        _Status = true;

        return _Status;
    }

    #endregion  // Vnitřní metody

    #region Overridy

    /// <summary>
    /// On disposal it removes the constructor's handler, clears the protocol and disposes both UI
    /// controls that were assigned to it, then lets the base class release its own resources.
    /// </summary>
    protected override void ReleaseResources(bool disposing)
    {
        if (disposing)
        {
            // Passing a new delegate works because Delegate.Remove matches by target and method.
            this.RemoveProgressHandler(new EventHandler(this.ProtocolChange));

            if (_Protocol != null)
            {
                _Protocol.Clear();
                _Protocol = null;
            }
            if (ExpImpProgress != null)
            {
                this.ExpImpProgress.Dispose();
                this.ExpImpProgress = null;
            }
            if (ExpImpProgressInfo != null)
            {
                this.ExpImpProgressInfo.Dispose();
                this.ExpImpProgressInfo = null;
            }
        }
        base.ReleaseResources(disposing);
    }

    #endregion

    /// <summary>
    /// Parameterless callback type for the RefreshSourceListForm property.
    /// </summary>
    public delegate void SourceListRefreshHandler();
}
