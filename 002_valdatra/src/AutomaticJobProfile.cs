/*
 * Holds the database connection settings and the code of one automated job, reads and writes them
 * as INI entries inside an encrypted file, and runs that job. LoadFromFile and SaveToFile use the
 * same key names under the section Nastaveni, so a value saved by one is read back by the other.
 * RunAutomaticJob looks the code up in table ExportUlohy, loads the matching AutomaticActionRecord
 * into AutomaticJob and dispatches on its ActionType to one of the Run methods. Each Run method
 * builds the module named by the record and calls it. Lookup failures go to the automation log,
 * module failures to ErrorMessage, and module output to ResultText.
 */
using System;
using System.IO;
using System.Text;
using valdatra;

// Třída zapouzdřující nastavení automatického spuštění úlohy
// uložené v šifrovaném konfiguračním souboru
internal sealed class AutomaticJobProfile {
    private MainApplication appContext;

    private Guid settingsId;
    private String serverName;
    private String databaseName;
    private String userName;
    private String password;
    private SQLSrvAuthentication authentication;
    private String filePath;
    private String instanceName;
    private LocalDBVersionType localDbVersion;
    private ConnectTypeEnum connectType;

    /// <summary>
    /// Both timeouts fall back to the SettingsContainer.DatabaseSettings values when the
    /// configuration file has no entry for them.
    /// </summary>
    private Int32 connectionTimeout;
    private Int32 commandTimeout;
    private String actionCode;

    /// <summary>
    /// Empty until RunAutomaticJob loads a record; the Run methods and LogPluginStart read it, so
    /// they only work after that load.
    /// </summary>
    private AutomaticActionRecord automaticJob;

    /// <summary>
    /// Created by OpenLog in the constructor, so it exists for the object's whole life even when
    /// the log directory could not be created.
    /// </summary>
    private LogWriter logger;

    // Výsledek provedené akce
    private String resultText;

    // Pamět pro uložení chyby pro vrácení metodou
    private String errorMessage;

    // KONSTRUKTORY OBJEKTU ==================================================
    public AutomaticJobProfile(MainApplication app) {
        // Uložení handlu aplikace pro metody, které potřebují
        // přístup do ovládací aplikace nebo odtud získávají informace
        AppContext = app;

        // Otevření logfile
        OpenLog();
    }

    // VLASTNOSTI TŘÍDY ==================================================
    // Ovládací aplikace
    public MainApplication AppContext {
        get { return this.appContext; }
        set { this.appContext = value; }
    }

    public Guid SettingsId {
        get { return this.settingsId; }
        set { this.settingsId = value; }
    }

    public String ServerName {
        get { return this.serverName; }
        set { this.serverName = value; }
    }

    public String DatabaseName {
        get { return this.databaseName; }
        set { this.databaseName = value; }
    }

    public String UserName {
        get { return this.userName; }
        set { this.userName = value; }
    }

    public String Password {
        get { return this.password; }
        set { this.password = value; }
    }
    /// <summary>Typ prihlaseni k SQL serveru</summary>
    public SQLSrvAuthentication Authentication {
        get { return this.authentication; }
        set { this.authentication = value; }
    }

    public String FilePath {
        get { return this.filePath; }
        set { this.filePath = value; }
    }

    public String InstanceName {
        get { return this.instanceName; }
        set { this.instanceName = value; }
    }
    /// <summary>Verze SQL Server LocalDB pro připojení</summary>
    public LocalDBVersionType LocalDbVersion {
        get { return this.localDbVersion; }
        set { this.localDbVersion = value; }
    }
    /// <summary>Typ připojení k SQL Server databázi</summary>
    public ConnectTypeEnum ConnectType {
        get { return this.connectType; }
        set { this.connectType = value; }
    }

    /// <summary>Connection timeout k SQL serveru</summary>
    public Int32 ConnectionTimeout {
        get { return this.connectionTimeout; }
        set { this.connectionTimeout = value; }
    }
    /// <summary>CommandTimeout k SQL serveru</summary>
    public Int32 CommandTimeout {
        get { return this.commandTimeout; }
        set { this.commandTimeout = value; }
    }

    /// <summary>Kód automatizované úlohy</summary>
    public String ActionCode {
        get { return this.actionCode; }
        set { this.actionCode = value; }
    }

    /// <summary>Automatizovaná úloha zpracovávaná danou
    /// instancí programu</summary>
    public AutomaticActionRecord AutomaticJob {
        get { return this.automaticJob; }
        set { this.automaticJob = value; }
    }

    /// <summary>Logfile automatického spuštění</summary>
    public LogWriter Logger {
        get { return this.logger; }
        set { this.logger = value; }
    }
    /// <summary>Logfile automatického spuštění</summary>
    public LogWriter GetLogWriter() {
        return this.Logger;
    }

    /// <summary>Výsledek provedené akce</summary>
    public String ResultText {
        get { return this.resultText; }
        private set { this.resultText = value; }
    }
    /// <summary>Popis poslední chyby</summary>
    public String ErrorMessage {
        get { return this.errorMessage; }
        private set { this.errorMessage = value; }
    }

    // METODY TŘÍDY  ====================================================
    // Načte nastavení ze šifrovaného konfiguračního souboru,
    // v případě chyby vrátí false
    public Boolean LoadFromFile(String souborKonfigurace) {
        // The initial value is only a placeholder; TryReadDecrypted fills obsah through its out
        // parameter.
        String obsah = String.Empty;

        // A missing file is reported before any decryption is attempted, so the two failures get
        // different messages in ErrorMessage; the properties stay unchanged in both cases.
        if (!File.Exists(souborKonfigurace)) {
            ErrorMessage = String.Format(
                StringResources.GetString(-1775781917), souborKonfigurace);
            return false;
        }

        // Načtení souboru
        if (!SecretCipher.TryReadDecrypted(souborKonfigurace, out obsah)) {
            ErrorMessage = String.Format(
                StringResources.GetString(-1775781937), souborKonfigurace);
            return false;
        }

        // Přiřazení hodnot
        // ------------------------------------
        IniFile k = new IniFile(obsah, false);
        // The Guid constructor throws FormatException on a malformed stored value; only a missing
        // key falls back to the default string.
        this.SettingsId = new Guid(
            k.GetValue("Nastaveni", "NastaveniGUID", Guid.Empty.ToString()));
        this.ServerName = k.GetValue("Nastaveni", "Nazev", String.Empty);
        this.DatabaseName = k.GetValue("Nastaveni", "UcetniFirma", String.Empty);
        this.UserName = k.GetValue("Nastaveni", "DBUser", String.Empty);
        this.Password = k.GetValue("Nastaveni", "DBPassword", String.Empty);
        // Enums are stored as their Int32 values (see SaveToFile), so these casts restore them; a
        // missing key gives the enum member with value 0.
        this.Authentication = (SQLSrvAuthentication)
            k.GetValue("Nastaveni", "DBAuthentication", 0);
        this.FilePath = k.GetValue("Nastaveni", "DBNazevSQLServeru", String.Empty);
        // The key name comes from a resource string, and SaveToFile uses the same resource id, so
        // both sides must keep it in step.
        this.InstanceName = k.GetValue("Nastaveni", StringResources.GetString(-1775782385), String.Empty);
        this.LocalDbVersion = (LocalDBVersionType)
            k.GetValue("Nastaveni", "DBVerzeLocalDB", 0);
        this.ConnectType = (ConnectTypeEnum)
            k.GetValue("Nastaveni", "DBAppearence", 0);
        this.ConnectionTimeout = k.GetValue("Nastaveni", "DBConnectionTimeout", SettingsContainer.DatabaseSettings.ConnectionTimeout);
        this.CommandTimeout = k.GetValue("Nastaveni", "DBCommandTimeout", SettingsContainer.DatabaseSettings.CommandTimeout);

        // The IniFile is closed only on this success path; the early returns above happen before
        // it is created.
        k.Close();
        k = null;
        return true;
    }

    // Uloží zadané nastavení do šifrovaného konfiguračního souboru
    public Boolean SaveToFile(String souborKonfigurace) {
        Boolean vysl = false;
        // Starts from empty content, so the saved file holds only the keys written below and
        // nothing from an earlier file survives.
        IniFile k = new IniFile(String.Empty, false);

        k.SetValue(
            "Nastaveni", "NastaveniGUID", this.SettingsId.ToString(), false);
        k.SetValue(
            "Nastaveni", "Nazev", this.ServerName, false);
        k.SetValue(
            "Nastaveni", "UcetniFirma", this.DatabaseName, false);
        k.SetValue(
            "Nastaveni", "DBUser", this.UserName, false);
        k.SetValue(
            "Nastaveni", "DBPassword", this.Password, false);
        // Enums are written as integers so that LoadFromFile can cast them back; the three casts
        // here must match the three casts there.
        k.SetValue(
            "Nastaveni", "DBAuthentication", (Int32)this.Authentication, false);
        k.SetValue(
            "Nastaveni", "DBNazevSQLServeru", this.FilePath, false);
        k.SetValue(
            "Nastaveni", StringResources.GetString(-1775782385), this.InstanceName, false);
        k.SetValue(
            "Nastaveni", "DBVerzeLocalDB", (Int32)this.LocalDbVersion, false);
        k.SetValue(
            "Nastaveni", "DBAppearence", (Int32)this.ConnectType, false);
        k.SetValue(
            "Nastaveni", "DBConnectionTimeout", this.ConnectionTimeout, false);
        k.SetValue(
            "Nastaveni", "DBCommandTimeout", this.CommandTimeout, false);

        StringBuilder sb = new StringBuilder();
        // The loop runs for i = 0..100, which is 101 iterations; each Guid string is 36
        // characters, so the stored value is 101 × 36 = 3636 characters and differs on every save.
        for (int i = 0; i <= 100; i++) {
            sb.Append(Guid.NewGuid().ToString());
        }
        k.SetValue(
            "Nastaveni", "XMLKonfSouboruIntegritaDat", sb.ToString(), false);

        // Commit comes before GetContent so that the text handed to the cipher includes all the
        // values set above.
        k.Commit();
        if (SecretCipher.SaveEncryptedFile(souborKonfigurace, k.GetContent())) {
            vysl = true;
        }
        else {
            // On failure the file may be unwritten, but the IniFile is still closed below and
            // false is returned.
            ErrorMessage = String.Format(
                StringResources.GetString(-1775781521), souborKonfigurace);
        }

        k.Close();
        k = null;
        return vysl;
    }

    /// <summary>Spuštění automatizované úlohy zadané kódem</summary>
    /// <returns>TRUE, je-li akce úlohy úspěšně provedena</returns>
    public Boolean RunAutomaticJob() {
        Boolean vysl = false;

        // Without a code there is nothing to look up; the job is not run and the result is false.
        if (String.IsNullOrEmpty(this.ActionCode)) {
            this.AppContext.Automatic.Logger.WriteLog(
                StringResources.GetString(-1775781382));
            return vysl;
        }

        // The code is passed as the named parameter @Kod, given as a name/value pair in the object
        // array, and the first column of the first row is returned.
        Object id = SettingsContainer.DatabaseSettings.ExecuteScalar(
            "SELECT eu.ID FROM ExportUlohy eu WHERE eu.Kod = @Kod;", 
            AppContext.SQLServer.AgendaConnection, null, 
            new object[] { "@Kod", this.ActionCode });

        // A null result means no ExportUlohy row has this code; it is logged and false is
        // returned.
        if (id == null) {
            this.AppContext.Automatic.Logger.WriteLog(
                String.Format(StringResources.GetString(-1775781785), this.ActionCode));
            return vysl;
        }

        this.AppContext.Automatic.Logger.WriteLog(
            String.Format(StringResources.GetString(-1775781712), id.ToString()));

        this.AutomaticJob = new AutomaticActionRecord(this.AppContext);
        // Unboxing with (Guid) requires the ID column to come back as a Guid; LoadRecord failures
        // are logged with the record's own ErrorMessage.
        if (!this.AutomaticJob.LoadRecord((Guid)id)) {
            this.AppContext.Automatic.Logger.WriteLog(
                String.Format(StringResources.GetString(-1775781736), this.ActionCode, id.ToString(), this.AutomaticJob.ErrorMessage));
            return vysl;
        }

        this.AppContext.Automatic.Logger.WriteLog(
            String.Format(StringResources.GetString(-1775780875), this.AutomaticJob.Nazev, this.AutomaticJob.Code));

        // Spuštění akce dané automatizované úlohy
        DateTime datumSpusteni = DateTime.Now;
        Boolean ulozitDatumSpusteni = false;
        // An ActionType not listed here leaves vysl false, so the job counts as failed without
        // running anything.
        switch (this.AutomaticJob.ActionType) {
            // Import
            case AutomaticActionTypeEnum.Import:
                vysl = this.RunImport();
                break;
            // Import plugin
            case AutomaticActionTypeEnum.PluginImport:
                vysl = this.RunPluginImport();
                break;
            // Export
            case AutomaticActionTypeEnum.Export:
                vysl = this.RunExport();
                // Only the two export types with differential export turned on need their run time
                // stored.
                if (this.AutomaticJob.UseDiffExport)
                { ulozitDatumSpusteni = true; }
                break;
            // Export plugin
            case AutomaticActionTypeEnum.PluginExport:
                vysl = this.RunPluginExport();
                if (this.AutomaticJob.UseDiffExport)
                { ulozitDatumSpusteni = true; }
                break;
            // Univerzální plugin
            case AutomaticActionTypeEnum.PluginUniversal:
                vysl = this.RunPluginUniversal();
                break;
        }

        // Uložení datumu spuštění pro diferenční export
        if (vysl) {
            if (ulozitDatumSpusteni) {
                this.AutomaticJob.UpdateDiffExportLastRun(datumSpusteni);
            }
        }
        return vysl;
    }

    // Otevření logu operací automatizace
    private Boolean OpenLog() {
        // Reads AppContext, so the constructor must set AppContext before calling this method.
        String adrLog = this.AppContext.AutomaticLogsPath;
        if (!Directory.Exists(adrLog)) {
            // A failure to create the directory is swallowed; the LogWriter is still created on
            // that path and the method returns true in every case.
            try {
                Directory.CreateDirectory(adrLog);
            }
            catch { }
        }

        this.Logger = new LogWriter(adrLog);
        return true;
    }

    // Spuštění automatického importu
    private Boolean RunImport() {
        Boolean vysl = false;
        String vyslimport = String.Empty;

        // The module type comes from the record's object name; the result is cast to
        // ObjectListForm, so every type CreateActionObject returns must derive from it.
        Object modul = CreateActionObject(this.AutomaticJob.ActionObjectName);
        // ActionID is parsed as a Guid here, and the Guid constructor throws on a malformed value;
        // the plugin variants pass it on as a string instead.
        if (((ObjectListForm)modul).ImportObject(new Guid(this.AutomaticJob.ActionID), out vyslimport)) {
            vysl = true;
        }
        else {
            ErrorMessage = ((ObjectListForm)modul).ErrorMessage;
        }

        // ResultText takes the module's output whether the import succeeded or not.
        ResultText = vyslimport;
        return vysl;
    }

    // Spuštění automatického plugin importu
    private Boolean RunPluginImport() {
        Boolean vysl = false;
        String vyslimport = String.Empty;

        // Logged before the module is created, so the plugin start appears in the log even if the
        // run then fails.
        LogPluginStart();

        Object modul = CreateActionObject(this.AutomaticJob.ActionObjectName);
        if (((ObjectListForm)modul).ImportPluginDefinition(this.AutomaticJob.ActionID, this.AutomaticJob.ActionPluginConfigShortcut, out vyslimport)) {
            vysl = true;
        }
        else {
            ErrorMessage = ((ObjectListForm)modul).ErrorMessage;
        }

        ResultText = vyslimport;
        return vysl;
    }

    // Spuštění automatického exportu
    private Boolean RunExport() {
        Boolean vysl = false;
        String vyslexport = String.Empty;

        Object modul = CreateActionObject(this.AutomaticJob.ActionObjectName);
        // The second argument is always String.Empty here; the filter settings object is rebuilt
        // from the record's XML string on every run.
        if (((ObjectListForm)modul).ExportSelectedObjects(
                new Guid(this.AutomaticJob.ActionID), String.Empty,
                this.AutomaticJob.UseFilter,
                new ProductFilterSettings(this.AppContext, this.AutomaticJob.FilterSettingsXMLString),
                this.AutomaticJob.UseSheetFilter, this.AutomaticJob.SheetFilterIDs, this.AutomaticJob.SheetFilterNegace,
                this.AutomaticJob.UseGroupFilter, this.AutomaticJob.GroupFilterIDs, this.AutomaticJob.GroupFilterNegace,
                out vyslexport,
                this.AutomaticJob.UseDiffExport, this.AutomaticJob.DiffExportLastRunDateTime)) {
            // The last-run time passed above is the one stored by earlier successful runs;
            // RunAutomaticJob updates it after this call returns.
            vysl = true;
        }
        else {
            ErrorMessage = ((ObjectListForm)modul).ErrorMessage;
        }

        ResultText = vyslexport;
        return vysl;
    }

    // Spuštění automatického plugin exportu
    private Boolean RunPluginExport() {
        Boolean vysl = false;
        String vyslexport = String.Empty;

        LogPluginStart();

        Object modul = CreateActionObject(this.AutomaticJob.ActionObjectName);
        // Same filter and differential arguments as RunExport, but the plugin export takes
        // ActionID as a string together with the plugin configuration shortcut.
        if (((ObjectListForm)modul).ExportPluginObjects(
                this.AutomaticJob.ActionID, this.AutomaticJob.ActionPluginConfigShortcut,
                this.AutomaticJob.UseFilter,
                new ProductFilterSettings(this.AppContext, this.AutomaticJob.FilterSettingsXMLString),
                this.AutomaticJob.UseSheetFilter, this.AutomaticJob.SheetFilterIDs, this.AutomaticJob.SheetFilterNegace,
                this.AutomaticJob.UseGroupFilter, this.AutomaticJob.GroupFilterIDs, this.AutomaticJob.GroupFilterNegace,
                out vyslexport,
                this.AutomaticJob.UseDiffExport, this.AutomaticJob.DiffExportLastRunDateTime)) {
            vysl = true;
        }
        else {
            ErrorMessage = ((ObjectListForm)modul).ErrorMessage;
        }

        ResultText = vyslexport;
        return vysl;
    }

    // Spuštění univerzálního pluginu
    private Boolean RunPluginUniversal() {
        Boolean vysl = false;
        String vyslakce = String.Empty;

        LogPluginStart();

        Object modul = CreateActionObject(this.AutomaticJob.ActionObjectName);
        // ActionID and the configuration shortcut are passed as strings, as in the other plugin
        // paths, and the output goes to ResultText below.
        if (((ObjectListForm)modul).ImportWithAccessCheck(this.AutomaticJob.ActionID, this.AutomaticJob.ActionPluginConfigShortcut, out vyslakce)) {
            vysl = true;
        }
        else {
            ErrorMessage = ((ObjectListForm)modul).ErrorMessage;
        }

        ResultText = vyslakce;
        return vysl;
    }

    // Zápis informace o spouštěném pluginu do logu
    private void LogPluginStart() {
        // When no configuration shortcut is set, a fixed resource text is used in its place;
        // otherwise the shortcut is formatted into a second resource text and inserted after
        // ActionID.
        this.AppContext.Automatic.Logger.WriteLog(
            String.Format(StringResources.GetString(-1775780898), this.AutomaticJob.ActionID,
                (String.IsNullOrEmpty(this.AutomaticJob.ActionPluginConfigShortcut) ?
                    StringResources.GetString(-1775780981) :
                    String.Format(StringResources.GetString(-1775780975), this.AutomaticJob.ActionPluginConfigShortcut))));
    }

    // Vytvoření objektu, který provádí akci úlohy, podle jeho názvu
    private Object CreateActionObject(String nazevObjektu) {
        // Stays null when the name matches none of the resource strings below.
        Object vysl = null;

        // Names are compared with == against resource strings, so the match is exact and
        // case-sensitive.
        if (nazevObjektu == StringResources.GetString(-1775819765)) {
            vysl = new AddressListModule(this.AppContext);
        }
        else if (nazevObjektu == StringResources.GetString(-1775805302)) {
            vysl = new PriceListModule(this.AppContext);
        }
        else if (nazevObjektu == StringResources.GetString(-1775827665)) {
            vysl = new AgendaList2(this.AppContext);
        }
        else if (nazevObjektu == StringResources.GetString(-1775827682)) {
            vysl = new AgendaListModule3(this.AppContext);
        }
        else if (nazevObjektu == StringResources.GetString(-1775827712)) {
            vysl = new OrderSelector(this.AppContext);
        }
        else if (nazevObjektu == StringResources.GetString(-1775827471)) {
            vysl = new FallbackActionObject(this.AppContext);
        }

        return vysl;
    }
}
