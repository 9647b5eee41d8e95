/*
 * Installs and upgrades a SQL Server database from encrypted setup scripts kept in the
 * application's setup folder. Each apply method first checks that every file named in a decrypted
 * list file exists. It then reads and decrypts the chosen script, fills its placeholders through
 * Queries from the current properties, and runs it on the shared connection while a progress
 * window is shown. ApplyUpdate and ApplySetupScript open and finish their own transaction, while
 * ApplyVersionedScripts runs version-ordered upgrade scripts inside a transaction owned by the
 * caller. Most failures are reported as a false return plus the ErrorMessage text, and the install
 * paths clear a named table through ExecuteLogged when they fail.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.IO;
using System.Text;
using System.Windows.Forms;
using valdatra;
using valdatra.Properties;
using DatabaseSettings = SettingsContainer.DatabaseSettings;

/// <summary>
/// Provede instalaci databaze a dodatecne upgrady databaze
/// </summary>
internal sealed class SchemaUpdater : IDisposable
{
    /// <summary>
    /// Priznak uvolneni
    /// </summary>
    private bool disposed;

    /// <summary>
    /// Hlavni aplikace
    /// </summary>
    private MainApplication appGlobals;

    /// <summary>
    /// Cílové umístění DB
    /// </summary>
    private DBObjectLocationEnum _locationToInstall;

    /// <summary>
    /// Spojeni k SQL serveru
    /// </summary>
    private SqlConnection _sqlConnection;

    /// <summary>
    /// Nazev firmy
    /// </summary>
    private string _firmaNazev;

    /// <summary>
    /// ID agendy
    /// </summary>
    private Guid _agendaId;

    /// <summary>
    /// Telo LastError
    /// </summary>
    private string _lastError;

    /// <summary>
    /// Konstruktor
    /// </summary>
    public SchemaUpdater(MainApplication appGlobals, DBObjectLocationEnum locationToInstall, SqlConnection sqlConnection)
    {
        // The connection is stored as given and never opened here; the apply methods call
        // BeginTransaction or CreateCommand on it, so it must already be open when they run.
        BaseApplication = appGlobals;
        // DatabaseLocation decides which install script ApplyUpdate reads and which file prefix
        // ApplyVersionedScripts scans for upgrade scripts.
        DatabaseLocation = locationToInstall;
        ConnectionToWork = sqlConnection;

        // Until the caller sets them, the company-name placeholder is filled with an empty string
        // and the GUID placeholder with the text of Guid.Empty, so set both before applying
        // scripts that use them.
        this._firmaNazev = string.Empty;
        this._agendaId = Guid.Empty;
    }

    /// <summary>
    /// base aplikace
    /// </summary>
    public MainApplication BaseApplication
    {
        get { return this.appGlobals; }
        set { this.appGlobals = value; }
    }

    /// <summary>
    /// Cílové umístění DB
    /// </summary>
    public DBObjectLocationEnum DatabaseLocation
    {
        get { return _locationToInstall; }
        set { _locationToInstall = value; }
    }

    /// <summary>
    /// Spojeni s databazi
    /// </summary>
    public SqlConnection ConnectionToWork
    {
        get { return this._sqlConnection; }
        set { this._sqlConnection = value; }
    }

    /// <summary>
    /// Nazev firmy
    /// </summary>
    public string FirmaNazev
    {
        get { return this._firmaNazev; }
        set { this._firmaNazev = value; }
    }

    /// <summary>
    /// AgendaID
    /// </summary>
    public Guid AgendaID
    {
        get { return this._agendaId; }
        set { this._agendaId = value; }
    }

    /// <summary>
    /// error
    /// </summary>
    public string ErrorMessage
    {
        // Methods here assign this on failure but none resets it, so after a success it may still
        // hold the text of an earlier failure.
        get { return this._lastError; }
        set { this._lastError = value; }
    }

    /// <summary>
    /// Provede instalaci prazdne databaze
    /// </summary>
    public bool ApplyUpdate(string scriptName)
    {
        bool sqlResult = false;

        // Every exit path below hides this window again before returning.
        appGlobals.ShowProgressWindow(Resources.loadingsetupfiles, false);

        // The setup folder is verified before anything touches the database; on failure
        // ErrorMessage already holds the missing-file text.
        if (!SetupFileAppavileble())
        {
            appGlobals.HideProgressWindow();
            return sqlResult;
        }

        // scriptName is the database name entered by CheckConnection, the table name cleared by
        // ExecuteLogged and the value put in place of the {0} placeholder.
        if (!CheckConnection(scriptName))
        {
            appGlobals.HideProgressWindow();
            return sqlResult;
        }

        // The System location reads the system install script and any other location the agenda
        // script; the path is plain concatenation, so ProgramSetupPath needs a trailing separator.
        string fullScriptName = string.Format(@"{0}{1}", BaseApplication.ProgramSetupPath, DatabaseLocation == DBObjectLocationEnum.System ? @"création_databáze_nový_systém.sql" : @"création_databáze_nová_agenda.sql");
        string sql;

        // On a read failure the cleanup runs with reportError false, so ErrorMessage keeps the
        // read error rather than a cleanup error.
        if (!SecretCipher.TryReadDecrypted(fullScriptName, out sql))
        {
            ErrorMessage = string.Format(Resources.scriptcannotread, fullScriptName);
            ExecuteLogged(scriptName, false);
            appGlobals.HideProgressWindow();
            return sqlResult;
        }

        sql = Queries(sql, scriptName);

        // The whole script runs as one batch inside this transaction, so it either commits
        // completely or is rolled back completely.
        var tr = ConnectionToWork.BeginTransaction();
        SqlCommand myCommand = ConnectionToWork.CreateCommand();
        try
        {
            myCommand.CommandTimeout = DatabaseSettings.CommandTimeout;
            myCommand.Transaction = tr;
            myCommand.CommandText = sql;
            try
            {
                // Commit happens only after the batch finished without an exception.
                DatabaseSettings.GlobalExecuteNonQueryFromMaster(myCommand);
                tr.Commit();
                tr = null;
            }
            catch (Exception ex)
            {
                ErrorMessage = string.Format(Resources.Exception, ex.Message);
                // The rollback undoes whatever part of the script ran; ExecuteLogged runs
                // afterwards on its own command, which carries no transaction.
                tr.Rollback();
                tr = null;
                ExecuteLogged(scriptName, false);
                appGlobals.HideProgressWindow();
                return sqlResult;
            }
        }
        finally
        {
            // The command is disposed on both the success path and the early return from the catch
            // block.
            if (myCommand != null)
                myCommand.Dispose();
        }
        appGlobals.HideProgressWindow();
        // True is reached only after a successful commit.
        sqlResult = true;
        return sqlResult;
    }

    /// <summary>
    /// Provede update databaze
    /// </summary>
    public bool ApplySetupScript(string scriptName)
    {
        bool sqlResult = false;

        appGlobals.ShowProgressWindow(Resources.loadingsetupfiles, false);

        if (!SetupFileAppavileble())
        {
            appGlobals.HideProgressWindow();
            return sqlResult;
        }

        // Same flow as ApplyUpdate, except that CheckConnection is not called and the script file
        // is always generatedscript.sql, whatever DatabaseLocation is.
        string fullScriptName = string.Format(@"{0}{1}", BaseApplication.ProgramSetupPath, "generatedscript.sql");
        string sql;

        if (!SecretCipher.TryReadDecrypted(fullScriptName, out sql))
        {
            ErrorMessage = string.Format(Resources.scriptcannotread, fullScriptName);
            // Cleanup uses reportError false, so the read error stays in ErrorMessage.
            ExecuteLogged(scriptName, false);
            appGlobals.HideProgressWindow();
            return sqlResult;
        }

        sql = Queries(sql, scriptName);

        var tr = ConnectionToWork.BeginTransaction();
        var myCommand = ConnectionToWork.CreateCommand();
        try
        {
            myCommand.CommandTimeout = DatabaseSettings.CommandTimeout;
            myCommand.Transaction = tr;
            myCommand.CommandText = sql;
            try
            {
                // Any exception from the batch lands in the catch below, which rolls back and
                // clears the named table.
                DatabaseSettings.GlobalExecuteNonQueryFromMaster(myCommand);
                tr.Commit();
                tr = null;
            }
            catch (Exception ex)
            {
                ErrorMessage = string.Format(Resources.Exception, ex.Message);
                tr.Rollback();
                tr = null;
                ExecuteLogged(scriptName, false);
                appGlobals.HideProgressWindow();
                return sqlResult;
            }
        }
        finally
        {
            if (myCommand != null)
                myCommand.Dispose();
        }
        appGlobals.HideProgressWindow();
        sqlResult = true;
        return sqlResult;
    }

    /// <summary>
    /// Ukonce upgrady v ceste nove
    /// </summary>
    public bool ApplyVersionedScripts(SqlTransaction tran, string version, string scriptName)
    {
        DataTable upgradesScript;
        BindingSource upgradesBinding;
        DataRow row;
        string scripts;
        string fullPath;

        // The caller's transaction is used for every script and is never committed or rolled back
        // here; the caller decides the outcome.
        bool sqlResult = false;
        appGlobals.ShowProgressWindow(Resources.updatingdatabase, false);

        if (!SetupFileAppavileble())
            return sqlResult;

        // Version parts are stored as int columns so that sorting the rows below is numeric rather
        // than textual.
        upgradesScript = new DataTable();
        upgradesScript.Columns.Add("ScriptName", typeof(string));

        upgradesScript.Columns.Add("MajorNumber", typeof(int));
        upgradesScript.Columns.Add("MinorNumber", typeof(int));
        upgradesScript.Columns.Add("InterimNumber", typeof(int));
        upgradesScript.Columns.Add("BuildNumber", typeof(int));

        upgradesBinding = new BindingSource();
        upgradesBinding.DataSource = upgradesScript;

        // System installs look for files starting with "_agenda_sys_", other locations for files
        // starting with "_agenda_".
        string root = DatabaseLocation == DBObjectLocationEnum.System ? "_agenda_sys_" : "_agenda_";
        string[] scriptList = Directory.GetFiles(appGlobals.ProgramSetupPath, string.Format("{0}*.sql", root));

        foreach (string script in scriptList)
        {
            // The file name is reduced by GetScriptName, then the prefix pattern and "*.sql" are
            // passed to DatabaseSettings.Queries with empty text; what remains is treated as
            // version text and checked by IsValidVersion before it is split.
            fullPath = DatabaseSettings.GetScriptName(script);
            scripts = DatabaseSettings.Queries(fullPath, string.Format("{0}*", root), string.Empty);
            scripts = DatabaseSettings.Queries(scripts, "*.sql", string.Empty);
            if (DatabaseContext.IsValidVersion(scripts))
            {
                // A script is kept when CompareVersions reports it higher than the given version
                // and does not report it higher than the running program version.
                if (DatabaseContext.CompareVersions(scripts, version) == DatabaseContext.CompareVersionStatus.Version1IsHigher && DatabaseContext.CompareVersions(scripts, this.appGlobals.ProgramVersion) != DatabaseContext.CompareVersionStatus.Version1IsHigher)
                {
                    string[] nums = scripts.Split(new char[] { '.' });

                    row = upgradesScript.NewRow();
                    row["ScriptName"] = fullPath;
                    row["MajorNumber"] = Convert.ToInt32(nums[0]);
                    row["MinorNumber"] = Convert.ToInt32(nums[1]);
                    row["InterimNumber"] = Convert.ToInt32(nums[2]);
                    row["BuildNumber"] = Convert.ToInt32(nums[3]);
                    upgradesScript.Rows.Add(row);
                }
            }
        }

        if (upgradesBinding.Count > 0)
        {
            upgradesBinding.Sort = "MajorNumber, MinorNumber, InterimNumber, BuildNumber";
            for (int i = 0; i < upgradesBinding.Count; i++)
            {
                // Setting Position makes Current refer to the i-th row of the sorted view.
                upgradesBinding.Position = i;

                // ScriptName holds what GetScriptName returned, and it is joined to
                // ProgramSetupPath again to open the file.
                fullPath = appGlobals.ProgramSetupPath + ((DataRowView)upgradesBinding.Current).Row["ScriptName"];
                string sql;
                if (!SecretCipher.TryReadDecrypted(fullPath, out sql))
                {
                    ErrorMessage = string.Format(Resources.scriptcannotread, fullPath);
                    return sqlResult;
                }

                // Every upgrade script receives the same placeholder values as the install
                // scripts.
                sql = Queries(sql, scriptName);

                SqlCommand myCommand = ConnectionToWork.CreateCommand();
                myCommand.Transaction = tran;
                myCommand.CommandText = sql;
                // The timeout is at least 10800 seconds: a setting of 30 becomes 10800, while
                // 20000 stays 20000.
                myCommand.CommandTimeout = DatabaseSettings.CommandTimeout < 10800 ? 10800 : DatabaseSettings.CommandTimeout;
                try
                {
                    // On failure the method returns at once; scripts run earlier in this loop
                    // remain inside the caller's transaction.
                    DatabaseSettings.GlobalExecuteNonQueryFromMaster(myCommand);
                }
                catch (Exception ex)
                {
                    ErrorMessage = string.Format(Resources.Exception, fullPath, ex.Message);
                    return sqlResult;
                }
                // Disposal here is reached only after the script ran without an exception.
                myCommand.Dispose();
            }
        }
        appGlobals.HideProgressWindow();
        sqlResult = true;
        return sqlResult;
    }

    /// <summary>
    /// Vrati nejblizsi volne pojmenovani pro upgrade zaznam
    /// </summary>
    public string CreateUniqueName()
    {
        string autoName = string.Empty;
        DataTable identificationNames = GetDatabases();

        // Numbers 1 through 9998 are tried in order, and the first formatted name absent from the
        // Name column wins; if names 1 and 2 exist, name 3 is returned. If every candidate is
        // taken, the loop ends and the name for 9998 is returned.
        for (int i = 1; i < 9999; i++)
        {
            autoName = string.Format(Resources.odloženáaktualizace, i.ToString());
            // DataTable.Select takes a filter expression, with the candidate compared as a
            // single-quoted string literal.
            if (identificationNames.Select(string.Format("Name = '{0}'", autoName)).Length == 0)
                break;
        }

        // The table came from GetDatabases and is released here because the caller owns it.
        identificationNames.Dispose();
        return autoName;
    }

    /// <summary>
    /// Provede uklid po neuspesne instalaci
    /// </summary>
    public bool ExecuteLogged(string noPrimaryKeyTableName, bool reportError)
    {
        // Every row of the table named by the argument is deleted. The name is bracketed and each
        // ] doubled, so for example a]b becomes [a]]b] and stays one identifier.
        bool sqlResult = false;

        StringBuilder sqlDelete = new StringBuilder("USE master");
        sqlDelete.AppendLine();
        sqlDelete.AppendLine("USE [master]");
        sqlDelete.AppendLine(string.Format("DELETE FROM [{0}]", (noPrimaryKeyTableName ?? string.Empty).Replace("]", "]]")));
        sqlDelete.AppendLine("USE [master]");

        using (SqlCommand commandDelete = ConnectionToWork.CreateCommand())
        {
            commandDelete.CommandTimeout = DatabaseSettings.CommandTimeout;
            commandDelete.CommandText = sqlDelete.ToString();
            try
            {
                DatabaseSettings.GlobalExecuteNonQueryFromMaster(commandDelete);
            }
            catch (Exception ex)
            {
                // With reportError false a failed delete leaves ErrorMessage unchanged and only
                // the return value shows it.
                if (reportError)
                    ErrorMessage = string.Format(Resources.exceptionduringprepare, ex.Message);
                return sqlResult;
            }
        }
        sqlResult = true;
        return sqlResult;
    }

    /// <summary>
    /// True, if exists system database
    /// </summary>
    public bool SystemDatabaseExists()
    {
        bool sqlResult = false;
        // The database name is passed as a parameter name/value pair rather than inserted into the
        // SQL text.
        string exists = "SELECT CAST(database_id AS nvarchar(50)) FROM master.sys.databases WHERE name = @name";
        object result = DatabaseSettings.GlobalExecuteScalarFromMaster(exists, ConnectionToWork, null, new object[] { "@name", this.appGlobals.SQLServer.SystemDatabaseName });
        // Any non-null scalar counts as the system database existing.
        if (result != null)
            sqlResult = true;
        return sqlResult;
    }

    /// <summary>
    /// Vraci seznam identifikacnich nazvu
    /// </summary>
    public DataTable GetDatabases()
    {
        // Returns every Name value from upgradenames; the caller must dispose the table, as
        // CreateUniqueName does.
        string sqlCommand = string.Format("SELECT Name FROM {0}", "upgradenames");
        return DatabaseSettings.GlobalExecuteDataTableFromMaster(sqlCommand, ConnectionToWork, null, new object[0]);
    }

    /// <summary>
    /// True, pokud jsou nilstalacni soubory ok
    /// </summary>
    private bool SetupFileAppavileble()
    {
        string fileName;
        bool sqlResult = false;

        // The list file is decrypted like the scripts, and each line names a file relative to
        // ProgramSetupPath.
        fileName = BaseApplication.ProgramSetupPath + "naplnéní_databáze_defaultními_daty.sql";

        string fileList;
        if (!SecretCipher.TryReadDecrypted(fileName, out fileList))
        {
            ErrorMessage = string.Format(Resources.scriptcannotread, fileName);
            return sqlResult;
        }

        // Blank lines are dropped, so an empty list passes. Only the existence of each file is
        // checked, not whether it can be read or decrypted.
        string[] files = fileList.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        foreach (string file in files)
        {
            fileName = BaseApplication.ProgramSetupPath + file;
            if (!File.Exists(fileName))
            {
                ErrorMessage = string.Format("Soubor není přítomen v adresáři setup  :\n{0}", fileName);
                return sqlResult;
            }
        }

        sqlResult = true;
        return sqlResult;
    }

    /// <summary>
    /// Spolecne aktualizace dotazu
    /// </summary>
    private string Queries(string sql, string scriptName)
    {
        string sqlResult = sql;

        // In both branches scriptName replaces the {0} placeholder.
        if (DatabaseLocation == DBObjectLocationEnum.Agenda)
            sqlResult = DatabaseSettings.Queries(sqlResult, "{0}", scriptName);
        else
            sqlResult = DatabaseSettings.Queries(sqlResult, "{0}", scriptName);

        // The remaining placeholders are replaced in a fixed order: program version, company name,
        // agenda GUID, then the two dates.
        sqlResult = DatabaseSettings.Queries(sqlResult, "[x]", appGlobals.ProgramVersion);
        sqlResult = DatabaseSettings.Queries(sqlResult, "[FIRMANAZEV]", FirmaNazev);
        sqlResult = DatabaseSettings.Queries(sqlResult, "[GUIDGUIDGUIDGUIDGUIDGUIDGUIDGUID]", AgendaID.ToString());
        // Both dates follow the local clock and the format from DatabaseSettings.SqlDateFormat;
        // #EXTENDDATE# is 14 days after today.
        sqlResult = DatabaseSettings.Queries(sqlResult, "#CURENTDATE#", DateTime.Today.ToString(DatabaseSettings.SqlDateFormat()));
        sqlResult = DatabaseSettings.Queries(sqlResult, "#EXTENDDATE#", DateTime.Today.AddDays(14).ToString(DatabaseSettings.SqlDateFormat()));
        return sqlResult;
    }

    /// <summary>
    /// Provede ostremi spojeni se serverem a databazi
    /// </summary>
    private bool CheckConnection(string scriptName)
    {
        bool sqlResult = false;

        StringBuilder sqlBuilder = new StringBuilder("USE master");
        sqlBuilder.AppendLine();
        sqlBuilder.AppendLine("USE [master]");
        // Entering the named database and then returning to master fails when that database is
        // missing or not accessible, which turns the exception into the connection error below.
        // The name is escaped as in ExecuteLogged.
        sqlBuilder.AppendLine(string.Format("USE [{0}]", (scriptName ?? string.Empty).Replace("]", "]]")));
        sqlBuilder.AppendLine("USE [master]");

        using (SqlCommand command = ConnectionToWork.CreateCommand())
        {
            command.CommandTimeout = DatabaseSettings.CommandTimeout;
            command.CommandText = sqlBuilder.ToString();
            try
            {
                DatabaseSettings.GlobalExecuteNonQueryFromMaster(command);
            }
            catch (Exception ex)
            {
                ErrorMessage = string.Format("Chyba Při spojení s databazou\n{0}", ex.Message);
                return sqlResult;
            }
        }
        sqlResult = true;
        return sqlResult;
    }

    #region IDisposable

    /// <summary>
    /// Dispose
    /// </summary>
    public void Dispose()
    {
        // The finalizer is suppressed because Dispose10 already ran.
        Dispose10(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Dispose
    /// </summary>
    protected void Dispose10(bool disposing)
    {
        // Only the disposed flag is recorded; the connection and application object are not closed
        // or disposed, so the caller keeps ownership of them, and repeated calls do nothing
        // further.
        if (!this.disposed)
        {
            this.disposed = true;
        }
    }

    #endregion
}
