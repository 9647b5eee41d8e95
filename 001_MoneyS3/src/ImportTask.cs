/*
 * Loads one import configuration from the context's current row. It uses that configuration either
 * to fill tables of the context's DataSet from folders, ini files and mon2kdbe.BFTableClass
 * tables, or to export a document and hand it to an external program. LoadSettings sets the folder
 * fields that the later steps build their paths from, so it runs first. OpenSession must precede
 * ImportItems and ImportPriceList, which read rights from the session. Each step reports a failure
 * through SaveValue and returns false. The record and folder loops poll GetModified and stop once
 * it is true, keeping the rows already added.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml;

/// <summary>
/// Every setting is exposed as a pair of same-named methods, one reading and one writing the field,
/// instead of C# properties. The setters do no checking, so whatever a setter stores is exactly
/// what the later steps read.
/// </summary>
internal sealed class ImportTask
{
    /// <summary>
    /// Shared by every step: it supplies the current settings row, the DataSet tables that rows are
    /// added to, progress output, the cancel flag read through GetModified, and SaveValue, which
    /// receives each failure message.
    /// </summary>
    private DataStore context;
    /// <summary>
    /// When true, LoadSettings, CheckDatabaseAccess and OpenSession return true without doing
    /// anything, and RunImport skips both the program version check and the ImportJob run.
    /// </summary>
    private bool skipped;
    /// <summary>
    /// Set by LoadSettings from the same row column that DetectInstallation writes the installation
    /// folder to; a trailing separator is added only when the value is not empty.
    /// </summary>
    private string sourcePath;
    /// <summary>
    /// Set by LoadSettings, or written to the row by DetectInstallation, and ends with a separator
    /// once LoadSettings accepts it. It is the root that ImportProfiles scans, that OpenSession and
    /// CheckProgramVersion read, and that RunImport passes to ImportJob.
    /// </summary>
    private string importFolder;
    private string subfolder;
    /// <summary>
    /// Composed by LoadSettings from ImportFolder and Subfolder, and only when checkFolders is
    /// true. Every table path of the index, item, contact, link, document and price imports, and of
    /// MarkMatchedItems, is formatted from it.
    /// </summary>
    private string databasePath;
    private string databaseSubfolder;
    /// <summary>
    /// Composed by LoadSettings from DatabasePath and DatabaseSubfolder and checked to exist.
    /// Besides that check, only the two invoice cases of ImportDocuments read it.
    /// </summary>
    private string databaseCode;
    private string company;
    /// <summary>
    /// When false, ImportItems keeps only records whose code is in the semicolon list held in
    /// Template; when true it keeps every record that passes the -1 check.
    /// </summary>
    private bool includeAll;
    private string template;
    /// <summary>
    /// Read with the opposite sense of its name: while true, ImportPriceList ignores CodeFilter and
    /// lets every code through; while false, only codes listed in CodeFilter pass.
    /// </summary>
    private bool filterByCode;
    private string codeFilter;
    /// <summary>
    /// Same opposite sense as FilterByCode: while false, ImportPriceList keeps only records whose
    /// formatted key text is listed in NameFilter.
    /// </summary>
    private bool filterByName;
    private string nameFilter;
    /// <summary>
    /// Loaded by ReadExportSettings; RunImport passes its negation to ExternalToolRunner.
    /// </summary>
    private bool updateOnly;
    /// <summary>
    /// When false (and the task is not skipped), RunImport runs an ImportJob between building the
    /// document and handing it on.
    /// </summary>
    private bool isLocal;
    /// <summary>
    /// Stored lower-cased and wrapped in a fixed format by ReadExportSettings, or left empty when
    /// the setting is empty.
    /// </summary>
    private string hostName;
    private string secondaryHost;
    /// <summary>
    /// Set by both ReadDatabaseSetting and ReadExportSettings. While true, ImportItems,
    /// ImportPriceList and RunImport skip CheckProgramVersion.
    /// </summary>
    private bool hasDatabase;
    private bool useAlternateSource;
    /// <summary>
    /// Parsed by ReadExportSettings through XmlConvert.ToDecimal, so the setting must use the
    /// invariant number format.
    /// </summary>
    private decimal version;
    /// <summary>
    /// Program line for RunCommand; an empty value means RunImport starts no command. Placeholders
    /// in it and in CommandArguments are replaced before the process starts.
    /// </summary>
    private string commandTemplate;
    private string commandArguments;
    /// <summary>
    /// Created by OpenSession; ImportItems, ImportPriceList read rights and the second-price switch
    /// from it.
    /// </summary>
    private AccountRecord session;

    public DataStore Context()
    {
        return this.context;
    }

    public void Context(DataStore value)
    {
        this.context = value;
    }

    public bool Skipped()
    {
        return this.skipped;
    }

    public void Skipped(bool value)
    {
        this.skipped = value;
    }

    public string SourcePath()
    {
        return this.sourcePath;
    }

    public void SourcePath(string value)
    {
        this.sourcePath = value;
    }

    public string ImportFolder()
    {
        return this.importFolder;
    }

    public void ImportFolder(string value)
    {
        this.importFolder = value;
    }

    public string Subfolder()
    {
        return this.subfolder;
    }

    public void Subfolder(string value)
    {
        this.subfolder = value;
    }

    public string DatabasePath()
    {
        return this.databasePath;
    }

    public void DatabasePath(string value)
    {
        this.databasePath = value;
    }

    public string DatabaseSubfolder()
    {
        return this.databaseSubfolder;
    }

    public void DatabaseSubfolder(string value)
    {
        this.databaseSubfolder = value;
    }

    public string DatabaseCode()
    {
        return this.databaseCode;
    }

    public void DatabaseCode(string value)
    {
        this.databaseCode = value;
    }

    public string Company()
    {
        return this.company;
    }

    public void Company(string value)
    {
        this.company = value;
    }

    public bool IncludeAll()
    {
        return this.includeAll;
    }

    public void IncludeAll(bool value)
    {
        this.includeAll = value;
    }

    public string Template()
    {
        return this.template;
    }

    public void Template(string value)
    {
        this.template = value;
    }

    public bool FilterByCode()
    {
        return this.filterByCode;
    }

    public void FilterByCode(bool value)
    {
        this.filterByCode = value;
    }

    public string CodeFilter()
    {
        return this.codeFilter;
    }

    public void CodeFilter(string value)
    {
        this.codeFilter = value;
    }

    public bool FilterByName()
    {
        return this.filterByName;
    }

    public void FilterByName(bool value)
    {
        this.filterByName = value;
    }

    public string NameFilter()
    {
        return this.nameFilter;
    }

    public void NameFilter(string value)
    {
        this.nameFilter = value;
    }

    public bool UpdateOnly()
    {
        return this.updateOnly;
    }

    public void UpdateOnly(bool value)
    {
        this.updateOnly = value;
    }

    public bool IsLocal()
    {
        return this.isLocal;
    }

    public void IsLocal(bool value)
    {
        this.isLocal = value;
    }

    public string HostName()
    {
        return this.hostName;
    }

    public void HostName(string value)
    {
        this.hostName = value;
    }

    public string SecondaryHost()
    {
        return this.secondaryHost;
    }

    public void SecondaryHost(string value)
    {
        this.secondaryHost = value;
    }

    public bool HasDatabase()
    {
        return this.hasDatabase;
    }

    public void HasDatabase(bool value)
    {
        this.hasDatabase = value;
    }

    public bool UseAlternateSource()
    {
        return this.useAlternateSource;
    }

    public void UseAlternateSource(bool value)
    {
        this.useAlternateSource = value;
    }

    public decimal Version()
    {
        return this.version;
    }

    public void Version(decimal value)
    {
        this.version = value;
    }

    public string CommandTemplate()
    {
        return this.commandTemplate;
    }

    public void CommandTemplate(string value)
    {
        this.commandTemplate = value;
    }

    public string CommandArguments()
    {
        return this.commandArguments;
    }

    public void CommandArguments(string value)
    {
        this.commandArguments = value;
    }

    public AccountRecord Session()
    {
        return this.session;
    }

    public void Session(AccountRecord value)
    {
        this.session = value;
    }

    /// <summary>
    /// Copies the paths, company and filter settings of the context's current row into the fields.
    /// With checkFolders true it also composes DatabasePath and DatabaseCode and checks that each
    /// exists. The first missing folder is reported through SaveValue and gives false; fields
    /// already set stay set. The four filter columns are cast straight to bool, so a DBNull in any
    /// of them makes the cast throw instead of returning false.
    /// </summary>
    public bool LoadSettings(bool checkFolders)
    {
        bool result = false;
        if (this.Skipped())
        {
            result = true;
            return result;
        }
        DataRow row = this.Context().GetRow();
        // ToString on a DBNull column yields an empty string, which the next check leaves as it is
        // rather than turning into a bare separator.
        this.SourcePath(row[StringDecoder.DecodeString(1675568155)].ToString());
        if (!string.IsNullOrEmpty(this.SourcePath()))
        {
            this.SourcePath(SqlConfig.Defaults.AddTrailingSeparator(this.SourcePath()));
        }
        this.ImportFolder(row[StringDecoder.DecodeString(1675568178)].ToString());
        // The folder's existence is checked on the raw row value, and the value is normalised
        // through AddTrailingSeparator only after the check passes.
        if (!Directory.Exists(this.ImportFolder()))
        {
            this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675568068), this.ImportFolder()));
            return result;
        }
        this.ImportFolder(SqlConfig.Defaults.AddTrailingSeparator(this.ImportFolder()));
        this.Company(row[StringDecoder.DecodeString(1675567913)].ToString());
        // Subfolder, DatabasePath and DatabaseSubfolder are only assigned inside this branch, so a
        // call with false keeps whatever values an earlier call with true stored.
        if (checkFolders)
        {
            this.Subfolder(row[StringDecoder.DecodeString(1675567928)].ToString());
            // ImportFolder already ends with a separator at this point, so the format joins it
            // directly with Subfolder. Each level is checked before the next one is composed, so
            // the message names the outermost folder that is missing.
            this.DatabasePath(string.Format(StringDecoder.DecodeString(1675567825), this.ImportFolder(), this.Subfolder()));
            if (!Directory.Exists(this.DatabasePath()))
            {
                this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675567844), this.DatabasePath()));
                return result;
            }
            this.DatabaseSubfolder(row[StringDecoder.DecodeString(1675567583)].ToString());
            this.DatabaseCode(string.Format(StringDecoder.DecodeString(1675567602), this.DatabasePath(), this.DatabaseSubfolder()));
            if (!Directory.Exists(this.DatabaseCode()))
            {
                this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675567488), this.DatabaseCode()));
                return result;
            }
        }
        // These columns are read only after every folder check has passed; a failed check returns
        // before the filter fields change.
        this.IncludeAll((bool) row[StringDecoder.DecodeString(1675567241)]);
        this.Template(row[StringDecoder.DecodeString(1675567275)].ToString());
        this.FilterByCode((bool) row[StringDecoder.DecodeString(1675567173)]);
        this.CodeFilter(row[StringDecoder.DecodeString(1675567202)].ToString());
        this.FilterByName((bool) row[StringDecoder.DecodeString(1675567231)]);
        this.NameFilter(row[StringDecoder.DecodeString(1675567131)].ToString());
        result = true;
        return result;
    }

    /// <summary>
    /// Reports through SaveValue and returns false when creating a mon2kdbe.BFTableClass throws,
    /// whatever the exception is. The created instance is discarded; only whether construction
    /// succeeds matters.
    /// </summary>
    public bool CheckDatabaseAccess()
    {
        bool result = false;
        if (this.Skipped())
        {
            result = true;
            return result;
        }
        try
        {
            new mon2kdbe.BFTableClass();
        }
        catch
        {
            this.Context().SaveValue(StringDecoder.DecodeString(1675567159));
            return result;
        }
        result = true;
        return result;
    }

    /// <summary>
    /// Builds the session from ImportFolder and Company, so LoadSettings has to have run first. The
    /// message on failure includes the text from GetErrorText().
    /// </summary>
    public bool OpenSession()
    {
        bool result = false;
        if (this.Skipped())
        {
            result = true;
            return result;
        }
        // Each call replaces any earlier session. ImportItems and ImportPriceList call
        // GetItemsRight, GetPriceListRight and UsesSecondPrice on this object.
        this.Session(new AccountRecord(this.ImportFolder(), this.Company(), 0M));
        result = this.Session().OpenSession();
        if (!result)
        {
            this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675574932), this.Session().GetErrorText()));
        }
        return result;
    }

    /// <summary>
    /// Walks two folder levels under ImportFolder. Each profile folder holding one of its two
    /// marker files supplies a name and a code. Each company folder inside it that holds one of its
    /// own two marker files adds one row carrying both names, both codes and the company name.
    /// Folders without a marker file add nothing. It returns false only if GetModified turns true
    /// during the outer loop; rows added before that stay in the table.
    /// </summary>
    public bool ImportProfiles()
    {
        bool result = false;
        DataTable table = this.Context().GetDataSet().Tables[StringDecoder.DecodeString(1675574911)];
        IniFileLoader loader = null;
        string profileFolder = string.Empty;
        string profileCode = string.Empty;
        string profileName = string.Empty;
        string companyFolder = string.Empty;
        string companyCode = string.Empty;
        string companyName = string.Empty;
        // Directory.GetDirectories throws when ImportFolder does not exist; LoadSettings has
        // already rejected that case.
        string[] profileFolders = Directory.GetDirectories(this.ImportFolder(), StringDecoder.DecodeString(1675574804));
        string iniPath = string.Empty;
        int index = 0;
        int count = profileFolders.Length;
        foreach (string folder in profileFolders)
        {
            index++;
            // Progress shows the position and the total as text, for example 3 and 10 for the
            // third of ten profile folders. It is updated for every folder, even those without a
            // marker file.
            this.Context().ShowMessage(string.Format(StringDecoder.DecodeString(1675574821), index.ToString(), count.ToString()));
            if (this.Context().GetModified())
            {
                return result;
            }
            profileFolder = SqlConfig.Defaults.AddTrailingSeparator(folder);
            iniPath = profileFolder + StringDecoder.DecodeString(1675574754);
            // The folder is accepted when either of two files exists, while the loader is always
            // built with the first of the two paths.
            if (File.Exists(iniPath) || File.Exists(profileFolder + StringDecoder.DecodeString(1675574769)))
            {
                loader = new IniFileLoader(iniPath);
                profileName = loader.ReadString(StringDecoder.DecodeString(1675574656), StringDecoder.DecodeString(1675574695), string.Empty);
                // RemoveTrailingSeparator strips the separator added above so GetLastPathPart
                // returns the folder's own name, and a fixed substring is then removed from it to
                // form the code.
                profileCode = SqlConfig.Defaults.GetLastPathPart(SqlConfig.Defaults.RemoveTrailingSeparator(profileFolder)).Replace(StringDecoder.DecodeString(1675574714), string.Empty);
                // Close() is called on each loader right after its value is read, before the next
                // loader is created.
                loader.Close();
                string[] companyFolders = Directory.GetDirectories(profileFolder, StringDecoder.DecodeString(1675574594));
                foreach (string subfolderPath in companyFolders)
                {
                    companyFolder = SqlConfig.Defaults.AddTrailingSeparator(subfolderPath);
                    // iniPath is reused for each company folder, overwriting the profile's path;
                    // the profile values read above stay in profileName and profileCode for every
                    // company row of this profile.
                    iniPath = companyFolder + StringDecoder.DecodeString(1675574606);
                    if (File.Exists(iniPath) || File.Exists(companyFolder + StringDecoder.DecodeString(1675574616)))
                    {
                        loader = new IniFileLoader(iniPath);
                        companyName = loader.ReadString(StringDecoder.DecodeString(1675574634), StringDecoder.DecodeString(1675574645), string.Empty);
                        companyCode = SqlConfig.Defaults.GetLastPathPart(SqlConfig.Defaults.RemoveTrailingSeparator(companyFolder)).Replace(StringDecoder.DecodeString(1675574714), string.Empty);
                        loader.Close();
                        // Each row gets a fresh Guid as its key, so rows from repeated runs never
                        // share a key even when they describe the same folder pair.
                        DataRow row = table.NewRow();
                        row[StringDecoder.DecodeString(1675571122)] = Guid.NewGuid();
                        // The display text joins profile and company names with the same format
                        // string that ImportDocuments uses for number and name.
                        row[StringDecoder.DecodeString(1675574546)] = string.Format(StringDecoder.DecodeString(1675574570), profileName, companyName);
                        row[StringDecoder.DecodeString(1675574586)] = profileCode;
                        row[StringDecoder.DecodeString(1675574474)] = companyCode;
                        row[StringDecoder.DecodeString(1675574484)] = companyName;
                        table.Rows.Add(row);
                    }
                }
            }
        }
        // Also reached when no folder matched, so an import folder with no profiles still returns
        // true with no rows added.
        this.Context().MarkDirty();
        result = true;
        return result;
    }

    /// <summary>
    /// Reads every record of one table under DatabasePath in the order of the chosen index. For
    /// each record whose indexed integer is not -1, it adds a row holding a new Guid, a text field
    /// and that integer. An open or index failure is reported with the table path and gives false.
    /// The table is closed on every path after a successful open.
    /// </summary>
    public bool ImportIndexEntries()
    {
        bool result = false;
        DataTable table = this.Context().GetDataSet().Tables[StringDecoder.DecodeString(1675574501)];
        string tablePath = string.Format(StringDecoder.DecodeString(1675574401), this.DatabasePath());
        mon2kdbe.BFTableClass dbTable = new mon2kdbe.BFTableClass();
        // A nonzero result from Open or SetIndex is treated as failure; only 0 lets the step go
        // on.
        if (dbTable.Open(tablePath) != 0)
        {
            this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675571153), tablePath));
            return result;
        }
        if (dbTable.SetIndex(StringDecoder.DecodeString(1675574417)) != 0)
        {
            this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675571129), tablePath));
            dbTable.Close();
            dbTable = null;
            return result;
        }
        // An empty table skips the loop entirely and the step still succeeds with no rows. Top
        // positions on the first record before any field is read.
        if (dbTable.RecCount > 0)
        {
            int index = 0;
            int count = dbTable.RecCount;
            dbTable.Top();
            while (true)
            {
                index++;
                this.Context().ShowMessage(string.Format(StringDecoder.DecodeString(1675574821), index.ToString(), count.ToString()));
                if (this.Context().GetModified())
                {
                    break;
                }
                // Records whose indexed integer is -1 are passed over but still counted in the
                // progress position.
                if (RecordHelper.GetInt(dbTable, StringDecoder.DecodeString(1675574417)) != -1)
                {
                    DataRow row = table.NewRow();
                    row[StringDecoder.DecodeString(1675571122)] = Guid.NewGuid();
                    row[StringDecoder.DecodeString(1675574435)] = RecordHelper.GetString(dbTable, StringDecoder.DecodeString(1675574435));
                    row[StringDecoder.DecodeString(1675574447)] = RecordHelper.GetInt(dbTable, StringDecoder.DecodeString(1675574417));
                    table.Rows.Add(row);
                }
                // Only a Next result of 1 ends the walk; any other value is taken as having moved
                // to another record.
                if (dbTable.Next() == 1)
                {
                    break;
                }
            }
        }
        // The table is closed before the cancel flag is read again, so a cancel returns false yet
        // keeps the rows already added and leaves the DataSet not marked dirty.
        dbTable.Close();
        dbTable = null;
        if (this.Context().GetModified())
        {
            return result;
        }
        this.Context().MarkDirty();
        result = true;
        return result;
    }

    /// <summary>
    /// Checks the settings, the program version and the items right in that order, then copies item
    /// records into rows. A record is copied when its code is not -1 and either IncludeAll is true
    /// or the code is in the Template list. Each row is keyed by the record's own GUID and carries
    /// a flag telling whether four pairs of fields differ.
    /// </summary>
    public bool ImportItems()
    {
        bool result = false;
        if (!this.ReadDatabaseSetting())
        {
            return result;
        }
        // The version check runs only when HasDatabase is false; with HasDatabase true any program
        // version is accepted.
        if (!this.HasDatabase() && !this.CheckProgramVersion())
        {
            return result;
        }
        // A zero from the session's GetItemsRight() stops the import before any table is opened.
        if (this.Session().GetItemsRight() == 0)
        {
            this.Context().SaveValue(StringDecoder.DecodeString(1675574460));
            return result;
        }
        // The dictionary serves as a set; its values are never read. For Template "5;7;x;5" the
        // keys are 5 and 7: "x" fails TryParse and the second 5 is already present. An empty
        // Template gives one empty part, which fails to parse, so with IncludeAll false no record
        // passes the filter.
        Dictionary<int, int> codes = new Dictionary<int, int>();
        if (!this.IncludeAll())
        {
            int code = 0;
            string[] parts = this.Template().Split(new char[] { ';' });
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i];
                if (int.TryParse(part, out code) && !codes.ContainsKey(code))
                {
                    codes.Add(code, 0);
                }
            }
        }
        DataTable table = this.Context().GetDataSet().Tables[StringDecoder.DecodeString(1675574261)];
        string tablePath = string.Format(StringDecoder.DecodeString(1675574154), this.DatabasePath());
        mon2kdbe.BFTableClass dbTable = new mon2kdbe.BFTableClass();
        if (dbTable.Open(tablePath) != 0)
        {
            this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675571153), tablePath));
            return result;
        }
        if (dbTable.SetIndex(StringDecoder.DecodeString(1675574168)) != 0)
        {
            this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675571129), tablePath));
            dbTable.Close();
            dbTable = null;
            return result;
        }
        if (dbTable.RecCount > 0)
        {
            int index = 0;
            int count = dbTable.RecCount;
            dbTable.Top();
            while (true)
            {
                index++;
                // Progress and the cancel flag are checked only on every 25th record (index 25,
                // 50, 75…), so up to 24 further records are processed after a cancel is requested.
                if (index % 25 == 0)
                {
                    this.Context().ShowMessage(string.Format(StringDecoder.DecodeString(1675574821), index.ToString(), count.ToString()));
                    if (this.Context().GetModified())
                    {
                        break;
                    }
                }
                if (RecordHelper.GetInt(dbTable, StringDecoder.DecodeString(1675574417)) != -1)
                {
                    if (this.IncludeAll() || codes.ContainsKey(RecordHelper.GetInt(dbTable, StringDecoder.DecodeString(1675574417))))
                    {
                        DataRow row = table.NewRow();
                        // The key is the record's stored GUID rather than a new one.
                        // ImportPriceList keys its rows with the same GUID field of the item
                        // table, so an item and its price rows share a key.
                        row[StringDecoder.DecodeString(1675571122)] = dbTable.get_ValueAsGUID(StringDecoder.DecodeString(1675574180));
                        row[StringDecoder.DecodeString(1675574435)] = RecordHelper.GetString(dbTable, StringDecoder.DecodeString(1675574193));
                        row[StringDecoder.DecodeString(1675574081)] = RecordHelper.GetString(dbTable, StringDecoder.DecodeString(1675574093));
                        row[StringDecoder.DecodeString(1675574109)] = RecordHelper.GetString(dbTable, StringDecoder.DecodeString(1675574123));
                        row[StringDecoder.DecodeString(1675574133)] = RecordHelper.GetString(dbTable, StringDecoder.DecodeString(1675574017));
                        row[StringDecoder.DecodeString(1675574033)] = RecordHelper.GetString(dbTable, StringDecoder.DecodeString(1675574046));
                        row[StringDecoder.DecodeString(1675574063)] = RecordHelper.GetString(dbTable, StringDecoder.DecodeString(1675574063));
                        row[StringDecoder.DecodeString(1675574069)] = RecordHelper.GetString(dbTable, StringDecoder.DecodeString(1675574069));
                        row[StringDecoder.DecodeString(1675573955)] = RecordHelper.GetString(dbTable, StringDecoder.DecodeString(1675573955));
                        row[StringDecoder.DecodeString(1675573966)] = RecordHelper.GetString(dbTable, StringDecoder.DecodeString(1675573976));
                        row[StringDecoder.DecodeString(1675573993)] = RecordHelper.GetString(dbTable, StringDecoder.DecodeString(1675574007));
                        row[StringDecoder.DecodeString(1675573888)] = RecordHelper.GetString(dbTable, StringDecoder.DecodeString(1675573900));
                        row[StringDecoder.DecodeString(1675573912)] = RecordHelper.GetString(dbTable, StringDecoder.DecodeString(1675573912));
                        row[StringDecoder.DecodeString(1675570786)] = RecordHelper.GetString(dbTable, StringDecoder.DecodeString(1675570786));
                        row[StringDecoder.DecodeString(1675573926)] = RecordHelper.GetString(dbTable, StringDecoder.DecodeString(1675573942));
                        // This column reads the record field named like the row's first text
                        // column; when that field is empty it falls back to the value already
                        // placed in the first text column above.
                        row[StringDecoder.DecodeString(1675573831)] = RecordHelper.GetString(dbTable, StringDecoder.DecodeString(1675574435));
                        if (string.IsNullOrEmpty(row[StringDecoder.DecodeString(1675573831)].ToString()))
                        {
                            row[StringDecoder.DecodeString(1675573831)] = row[StringDecoder.DecodeString(1675574435)];
                        }
                        // Each of these four columns reads the record field whose name equals one
                        // of the four earlier row columns, while that earlier column was filled
                        // from a different field. The four comparisons below pair them up.
                        row[StringDecoder.DecodeString(1675573849)] = RecordHelper.GetString(dbTable, StringDecoder.DecodeString(1675574081));
                        row[StringDecoder.DecodeString(1675573875)] = RecordHelper.GetString(dbTable, StringDecoder.DecodeString(1675574109));
                        row[StringDecoder.DecodeString(1675573767)] = RecordHelper.GetString(dbTable, StringDecoder.DecodeString(1675574133));
                        row[StringDecoder.DecodeString(1675573785)] = RecordHelper.GetString(dbTable, StringDecoder.DecodeString(1675574033));
                        // changed becomes true when any pair differs as text. For example, pairs
                        // "A"/"A", "B"/"C", "D"/"D", "E"/"E" give true, and four equal pairs give
                        // false.
                        bool changed = false;
                        if (row[StringDecoder.DecodeString(1675574081)].ToString() != row[StringDecoder.DecodeString(1675573849)].ToString())
                        {
                            changed = true;
                        }
                        if (row[StringDecoder.DecodeString(1675574109)].ToString() != row[StringDecoder.DecodeString(1675573875)].ToString())
                        {
                            changed = true;
                        }
                        if (row[StringDecoder.DecodeString(1675574133)].ToString() != row[StringDecoder.DecodeString(1675573767)].ToString())
                        {
                            changed = true;
                        }
                        if (row[StringDecoder.DecodeString(1675574033)].ToString() != row[StringDecoder.DecodeString(1675573785)].ToString())
                        {
                            changed = true;
                        }
                        row[StringDecoder.DecodeString(1675573804)] = changed;
                        table.Rows.Add(row);
                    }
                }
                if (dbTable.Next() == 1)
                {
                    break;
                }
            }
        }
        dbTable.Close();
        dbTable = null;
        // As in the other imports, a cancel seen during the walk leaves the rows already added but
        // returns false without MarkDirty.
        if (this.Context().GetModified())
        {
            return result;
        }
        this.Context().MarkDirty();
        result = true;
        return result;
    }

    /// <summary>
    /// Copies every record of the table that ImportDocumentLinks and MarkMatchedItems also open as
    /// their contact table, with no -1 test, into rows keyed by a new Guid. Each row gets a text
    /// field, a second text column, the indexed integer and a boolean field. Failures and cancel
    /// behave as in ImportIndexEntries.
    /// </summary>
    public bool ImportContacts()
    {
        bool result = false;
        DataTable table = this.Context().GetDataSet().Tables[StringDecoder.DecodeString(1675573700)];
        string tablePath = string.Format(StringDecoder.DecodeString(1675573720), this.DatabasePath());
        mon2kdbe.BFTableClass dbTable = new mon2kdbe.BFTableClass();
        if (dbTable.Open(tablePath) != 0)
        {
            this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675571153), tablePath));
            return result;
        }
        if (dbTable.SetIndex(StringDecoder.DecodeString(1675573742)) != 0)
        {
            this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675571129), tablePath));
            dbTable.Close();
            dbTable = null;
            return result;
        }
        if (dbTable.RecCount > 0)
        {
            int index = 0;
            int count = dbTable.RecCount;
            dbTable.Top();
            while (true)
            {
                index++;
                this.Context().ShowMessage(string.Format(StringDecoder.DecodeString(1675574821), index.ToString(), count.ToString()));
                if (this.Context().GetModified())
                {
                    break;
                }
                DataRow row = table.NewRow();
                row[StringDecoder.DecodeString(1675571122)] = Guid.NewGuid();
                row[StringDecoder.DecodeString(1675574435)] = RecordHelper.GetString(dbTable, StringDecoder.DecodeString(1675573757));
                // This text column is the one MarkMatchedItems seeks on, since it switches the
                // same table to an index of this field.
                row[StringDecoder.DecodeString(1675573641)] = RecordHelper.GetString(dbTable, StringDecoder.DecodeString(1675573641));
                // The stored integer is the indexed field that ImportDocumentLinks and
                // MarkMatchedItems read to tie other records to a contact.
                row[StringDecoder.DecodeString(1675573657)] = RecordHelper.GetInt(dbTable, StringDecoder.DecodeString(1675573742));
                row[StringDecoder.DecodeString(1675573679)] = RecordHelper.GetBool(dbTable, StringDecoder.DecodeString(1675573689));
                table.Rows.Add(row);
                if (dbTable.Next() == 1)
                {
                    break;
                }
            }
        }
        dbTable.Close();
        dbTable = null;
        if (this.Context().GetModified())
        {
            return result;
        }
        this.Context().MarkDirty();
        result = true;
        return result;
    }

    /// <summary>
    /// Walks the link table and, for each link whose indexed integer is not -1 and whose other
    /// integer finds a contact record, adds a row. The row's text joins the contact's text with the
    /// link's text, and its key text is built from the two integers. Links without a matching
    /// contact are skipped without an error.
    /// </summary>
    public bool ImportDocumentLinks()
    {
        bool result = false;
        DataTable table = this.Context().GetDataSet().Tables[StringDecoder.DecodeString(1675573577)];
        string tablePath = string.Format(StringDecoder.DecodeString(1675573604), this.DatabasePath());
        mon2kdbe.BFTableClass linkTable = new mon2kdbe.BFTableClass();
        if (linkTable.Open(tablePath) != 0)
        {
            this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675571153), tablePath));
            return result;
        }
        if (linkTable.SetIndex(StringDecoder.DecodeString(1675573626)) != 0)
        {
            this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675571129), tablePath));
            linkTable.Close();
            linkTable = null;
            return result;
        }
        // tablePath is reused for the contact table, so the messages below name the second table
        // rather than the link table.
        tablePath = string.Format(StringDecoder.DecodeString(1675573720), this.DatabasePath());
        mon2kdbe.BFTableClass contactTable = new mon2kdbe.BFTableClass();
        if (contactTable.Open(tablePath) != 0)
        {
            // Every failure after the first table is open closes each table opened so far before
            // returning.
            this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675571153), tablePath));
            linkTable.Close();
            linkTable = null;
            return result;
        }
        if (contactTable.SetIndex(StringDecoder.DecodeString(1675573742)) != 0)
        {
            this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675571129), tablePath));
            linkTable.Close();
            linkTable = null;
            contactTable.Close();
            contactTable = null;
            return result;
        }
        string contactName = string.Empty;
        if (linkTable.RecCount > 0)
        {
            int index = 0;
            int count = linkTable.RecCount;
            linkTable.Top();
            while (true)
            {
                index++;
                this.Context().ShowMessage(string.Format(StringDecoder.DecodeString(1675574821), index.ToString(), count.ToString()));
                if (this.Context().GetModified())
                {
                    break;
                }
                // A Seek result of 7 is the only one treated as a match. The && stops Seek from
                // running for links whose indexed integer is -1.
                if ((RecordHelper.GetInt(linkTable, StringDecoder.DecodeString(1675573742)) != -1) && (contactTable.Seek(RecordHelper.GetInt(linkTable, StringDecoder.DecodeString(1675573525))) == 7))
                {
                    // The contact text is read only after a successful Seek, while the contact
                    // table is positioned on the matching record.
                    contactName = RecordHelper.GetString(contactTable, StringDecoder.DecodeString(1675573757));
                    DataRow row = table.NewRow();
                    row[StringDecoder.DecodeString(1675571122)] = Guid.NewGuid();
                    row[StringDecoder.DecodeString(1675574435)] = string.Format(StringDecoder.DecodeString(1675573537), contactName, RecordHelper.GetString(linkTable, StringDecoder.DecodeString(1675573757)));
                    // The key text uses the same format string as the name-filter keys of
                    // ImportPriceList, built here from the link's two integers.
                    row[StringDecoder.DecodeString(1675573553)] = string.Format(StringDecoder.DecodeString(1675573448), RecordHelper.GetInt(linkTable, StringDecoder.DecodeString(1675573525)).ToString(), RecordHelper.GetInt(linkTable, StringDecoder.DecodeString(1675573742)).ToString());
                    table.Rows.Add(row);
                }
                if (linkTable.Next() == 1)
                {
                    break;
                }
            }
        }
        linkTable.Close();
        linkTable = null;
        contactTable.Close();
        contactTable = null;
        if (this.Context().GetModified())
        {
            return result;
        }
        this.Context().MarkDirty();
        result = true;
        return result;
    }

    /// <summary>
    /// Picks a source table and a filter from the document type stored in the context's current
    /// row, then adds one row per kept record with a new Guid, a number and a combined
    /// number-and-name text. The two invoice types read a table under DatabaseCode with their own
    /// number and name fields. The other three types share one table under DatabasePath and keep
    /// only records whose type field equals documentType. Enum values other than these five leave
    /// tablePath empty.
    /// </summary>
    public bool ImportDocuments()
    {
        bool result = false;
        DataTable table = this.Context().GetDataSet().Tables[StringDecoder.DecodeString(1675573466)];
        string tablePath = string.Empty;
        string documentType = string.Empty;
        bool isInvoice = false;
        // These default field names stay in force for the three non-invoice types; only the
        // invoice cases replace them.
        string numberField = StringDecoder.DecodeString(1675573489);
        string nameField = StringDecoder.DecodeString(1675573376);
        switch (((erpexchange.DataExchangeDokladTypeEnum) this.Context().GetRow()[StringDecoder.DecodeString(1675573399)]))
        {
            case erpexchange.DataExchangeDokladTypeEnum.ZalohovaFakturaVystavena:
            case erpexchange.DataExchangeDokladTypeEnum.FakturaVystavena:
                tablePath = string.Format(StringDecoder.DecodeString(1675573421), this.DatabaseCode());
                isInvoice = true;
                numberField = StringDecoder.DecodeString(1675573315);
                nameField = StringDecoder.DecodeString(1675573325);
                break;

            case erpexchange.DataExchangeDokladTypeEnum.PoptavkaPrijata:
                tablePath = string.Format(StringDecoder.DecodeString(1675573337), this.DatabasePath());
                documentType = StringDecoder.DecodeString(1675573352);
                break;

            case erpexchange.DataExchangeDokladTypeEnum.NabidkaVystavena:
                tablePath = string.Format(StringDecoder.DecodeString(1675573337), this.DatabasePath());
                documentType = StringDecoder.DecodeString(1675573360);
                break;

            case erpexchange.DataExchangeDokladTypeEnum.ObjednavkaPrijata:
                tablePath = string.Format(StringDecoder.DecodeString(1675573337), this.DatabasePath());
                documentType = StringDecoder.DecodeString(1675570068);
                break;
        }
        mon2kdbe.BFTableClass dbTable = new mon2kdbe.BFTableClass();
        if (dbTable.Open(tablePath) != 0)
        {
            this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675571153), tablePath));
            return result;
        }
        // The loop is a do-while, so each continue below jumps to the Next() condition and still
        // advances to the next record.
        if (dbTable.RecCount > 0)
        {
            int index = 0;
            int count = dbTable.RecCount;
            dbTable.Top();
            do
            {
                index++;
                this.Context().ShowMessage(string.Format(StringDecoder.DecodeString(1675574821), index.ToString(), count.ToString()));
                if (this.Context().GetModified())
                {
                    break;
                }
                // For invoices a record with an empty type field is always kept. A value equal to
                // either of two strings is kept only for ZalohovaFakturaVystavena, a value equal
                // to a third string only for FakturaVystavena, and any other value for both
                // invoice types.
                if (isInvoice)
                {
                    if (!string.IsNullOrEmpty(RecordHelper.GetString(dbTable, StringDecoder.DecodeString(1675573368))))
                    {
                        // The document type is read and cast from the current row again on every
                        // record; it is the same value the switch above used.
                        if (((RecordHelper.GetString(dbTable, StringDecoder.DecodeString(1675573368)) == StringDecoder.DecodeString(1675573253)) || (RecordHelper.GetString(dbTable, StringDecoder.DecodeString(1675573368)) == StringDecoder.DecodeString(1675573261))) && (((erpexchange.DataExchangeDokladTypeEnum) this.Context().GetRow()[StringDecoder.DecodeString(1675573399)]) != erpexchange.DataExchangeDokladTypeEnum.ZalohovaFakturaVystavena))
                        {
                            continue;
                        }
                        if ((RecordHelper.GetString(dbTable, StringDecoder.DecodeString(1675573368)) == StringDecoder.DecodeString(1675573360)) && (((erpexchange.DataExchangeDokladTypeEnum) this.Context().GetRow()[StringDecoder.DecodeString(1675573399)]) != erpexchange.DataExchangeDokladTypeEnum.FakturaVystavena))
                        {
                            continue;
                        }
                    }
                }
                else if (RecordHelper.GetString(dbTable, StringDecoder.DecodeString(1675573269)) != documentType)
                {
                    continue;
                }
                DataRow row = table.NewRow();
                row[StringDecoder.DecodeString(1675571122)] = Guid.NewGuid();
                row[StringDecoder.DecodeString(1675573315)] = RecordHelper.GetString(dbTable, numberField);
                // Uses the same join format as the profile rows of ImportProfiles, here with
                // number and name.
                row[StringDecoder.DecodeString(1675573284)] = string.Format(StringDecoder.DecodeString(1675574570), RecordHelper.GetString(dbTable, numberField), RecordHelper.GetString(dbTable, nameField));
                table.Rows.Add(row);
            }
            while (dbTable.Next() != 1);
        }
        dbTable.Close();
        dbTable = null;
        if (this.Context().GetModified())
        {
            return result;
        }
        this.Context().MarkDirty();
        result = true;
        return result;
    }

    /// <summary>
    /// Checks settings, program version and the price-list right, then walks the price table and
    /// adds one row per kept price record. A record is kept when its code passes the code filter,
    /// its key text passes the name filter, a text field is set, its item is found in the item
    /// table, and the item's flags allow it. Items are matched through Seek on the item table's
    /// index.
    /// </summary>
    public bool ImportPriceList()
    {
        bool result = false;
        if (!this.ReadDatabaseSetting())
        {
            return result;
        }
        if (!this.HasDatabase() && !this.CheckProgramVersion())
        {
            return result;
        }
        if (this.Session().GetPriceListRight() == 0)
        {
            this.Context().SaveValue(StringDecoder.DecodeString(1675573305));
            return result;
        }
        Dictionary<int, int> codes = new Dictionary<int, int>();
        // Example: with FilterByCode false and CodeFilter "10;20", only price records whose code
        // field holds 10 or 20 pass; unparsable parts are dropped.
        if (!this.FilterByCode())
        {
            int code = 0;
            string[] parts = this.CodeFilter().Split(new char[] { ';' });
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i];
                if (int.TryParse(part, out code) && !codes.ContainsKey(code))
                {
                    codes.Add(code, 0);
                }
            }
        }
        Dictionary<string, int> names = new Dictionary<string, int>();
        // Name keys are kept as text without parsing. A NameFilter of "a;a;" yields the keys "a"
        // and the empty string, because Split keeps the empty part after the last semicolon.
        if (!this.FilterByName())
        {
            string[] parts = this.NameFilter().Split(new char[] { ';' });
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i];
                if (!names.ContainsKey(part))
                {
                    names.Add(part, 0);
                }
            }
        }
        DataTable table = this.Context().GetDataSet().Tables[StringDecoder.DecodeString(1675573100)];
        string tablePath = string.Format(StringDecoder.DecodeString(1675573112), this.DatabasePath());
        mon2kdbe.BFTableClass itemTable = new mon2kdbe.BFTableClass();
        if (itemTable.Open(tablePath) != 0)
        {
            this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675571153), tablePath));
            return result;
        }
        // The item table gets the same index name that ImportItems uses, so Seek below looks items
        // up by the integer the price record carries in that field.
        if (itemTable.SetIndex(StringDecoder.DecodeString(1675574168)) != 0)
        {
            this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675571129), tablePath));
            itemTable.Close();
            itemTable = null;
            return result;
        }
        tablePath = string.Format(StringDecoder.DecodeString(1675573006), this.DatabasePath());
        mon2kdbe.BFTableClass priceTable = new mon2kdbe.BFTableClass();
        if (priceTable.Open(tablePath) != 0)
        {
            this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675571153), tablePath));
            itemTable.Close();
            itemTable = null;
            return result;
        }
        if (priceTable.SetIndex(StringDecoder.DecodeString(1675574168)) != 0)
        {
            this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675571129), tablePath));
            itemTable.Close();
            itemTable = null;
            priceTable.Close();
            priceTable = null;
            return result;
        }
        // When UsesSecondPrice() is false, the second price column is written as 0 instead of being read from
        // the record.
        bool useSecondPrice = this.Session().UsesSecondPrice();
        if (priceTable.RecCount > 0)
        {
            int index = 0;
            int count = priceTable.RecCount;
            priceTable.Top();
            do
            {
                index++;
                // As in ImportItems, progress and cancel are checked only on every 25th price
                // record.
                if (index % 25 == 0)
                {
                    this.Context().ShowMessage(string.Format(StringDecoder.DecodeString(1675574821), index.ToString(), count.ToString()));
                    if (this.Context().GetModified())
                    {
                        break;
                    }
                }
                // The -1 test is on one integer field while the code filter is on another. The
                // filter is skipped entirely when FilterByCode is true.
                if ((RecordHelper.GetInt(priceTable, StringDecoder.DecodeString(1675574417)) != -1) && (this.FilterByCode() || codes.ContainsKey(RecordHelper.GetInt(priceTable, StringDecoder.DecodeString(1675573525)))))
                {
                    if (!this.FilterByName())
                    {
                        // The key text is formatted from the record's two integers with the same
                        // format string as the key column of ImportDocumentLinks, and must match a
                        // NameFilter entry exactly.
                        if (!names.ContainsKey(string.Format(StringDecoder.DecodeString(1675573448), RecordHelper.GetInt(priceTable, StringDecoder.DecodeString(1675573525)).ToString(), RecordHelper.GetInt(priceTable, StringDecoder.DecodeString(1675574417)).ToString())))
                        {
                            // continue in this do-while still evaluates Next() in the loop
                            // condition, so the skipped record is left behind.
                            continue;
                        }
                    }
                    // The string test runs first, so Seek is only called for records with a
                    // non-empty text field; only a Seek result of 7 counts as found.
                    if (!string.IsNullOrEmpty(RecordHelper.GetString(priceTable, StringDecoder.DecodeString(1675573325))) && (itemTable.Seek(RecordHelper.GetInt(priceTable, StringDecoder.DecodeString(1675574168))) == 7))
                    {
                        // The item is kept when its first flag is false or any of the other four
                        // is true. For example, flags true, false, false, false, false drop the
                        // record, while true, false, true, false, false keep it.
                        if (!RecordHelper.GetBool(itemTable, StringDecoder.DecodeString(1675573020)) || RecordHelper.GetBool(itemTable, StringDecoder.DecodeString(1675573033)) || RecordHelper.GetBool(itemTable, StringDecoder.DecodeString(1675573045)) || RecordHelper.GetBool(itemTable, StringDecoder.DecodeString(1675572934)) || RecordHelper.GetBool(itemTable, StringDecoder.DecodeString(1675572944)))
                        {
                            DataRow row = table.NewRow();
                            // Keyed by the item's stored GUID, the same field ImportItems uses as
                            // its row key, so price rows point at the item rows.
                            row[StringDecoder.DecodeString(1675571122)] = itemTable.get_ValueAsGUID(StringDecoder.DecodeString(1675574180));
                            row[StringDecoder.DecodeString(1675572961)] = RecordHelper.GetString(priceTable, StringDecoder.DecodeString(1675572961));
                            row[StringDecoder.DecodeString(1675572979)] = RecordHelper.GetString(priceTable, StringDecoder.DecodeString(1675572985));
                            row[StringDecoder.DecodeString(1675573315)] = RecordHelper.GetString(priceTable, StringDecoder.DecodeString(1675572874));
                            row[StringDecoder.DecodeString(1675572886)] = RecordHelper.GetString(priceTable, StringDecoder.DecodeString(1675572902));
                            row[StringDecoder.DecodeString(1675570786)] = RecordHelper.GetString(priceTable, StringDecoder.DecodeString(1675572912));
                            row[StringDecoder.DecodeString(1675572925)] = RecordHelper.GetString(priceTable, StringDecoder.DecodeString(1675572808));
                            row[StringDecoder.DecodeString(1675572823)] = RecordHelper.GetDecimal(priceTable, StringDecoder.DecodeString(1675572840));
                            row[StringDecoder.DecodeString(1675573325)] = RecordHelper.GetString(priceTable, StringDecoder.DecodeString(1675573325));
                            row[StringDecoder.DecodeString(1675572859)] = RecordHelper.GetDecimal(priceTable, StringDecoder.DecodeString(1675572750));
                            row[StringDecoder.DecodeString(1675572760)] = useSecondPrice ? RecordHelper.GetDecimal(priceTable, StringDecoder.DecodeString(1675572791)) : 0M;
                            bool priceIncludesTax = RecordHelper.GetBool(priceTable, StringDecoder.DecodeString(1675572678));
                            // The tax flag is stored as the integer 1 or 0 rather than as a
                            // boolean.
                            row[StringDecoder.DecodeString(1675572690)] = priceIncludesTax ? 1 : 0;
                            // Only one of the two amount columns is copied straight from the
                            // source. The other is worked out from that amount, the rate field and
                            // the argument 2, by RemoveVat when the price includes tax and by AddVat when it
                            // does not.
                            if (priceIncludesTax)
                            {
                                row[StringDecoder.DecodeString(1675572708)] = SqlConfig.Defaults.RemoveVat(RecordHelper.GetDecimal(priceTable, StringDecoder.DecodeString(1675572610)), RecordHelper.GetDecimal(priceTable, StringDecoder.DecodeString(1675572750)), 2);
                                row[StringDecoder.DecodeString(1675572621)] = RecordHelper.GetDecimal(priceTable, StringDecoder.DecodeString(1675572610));
                            }
                            else
                            {
                                row[StringDecoder.DecodeString(1675572708)] = RecordHelper.GetDecimal(priceTable, StringDecoder.DecodeString(1675572610));
                                row[StringDecoder.DecodeString(1675572621)] = SqlConfig.Defaults.AddVat(RecordHelper.GetDecimal(priceTable, StringDecoder.DecodeString(1675572610)), RecordHelper.GetDecimal(priceTable, StringDecoder.DecodeString(1675572750)), 2);
                            }
                            table.Rows.Add(row);
                        }
                    }
                }
            }
            while (priceTable.Next() != 1);
        }
        itemTable.Close();
        itemTable = null;
        priceTable.Close();
        priceTable = null;
        if (this.Context().GetModified())
        {
            return result;
        }
        this.Context().MarkDirty();
        result = true;
        return result;
    }

    /// <summary>
    /// Finds the installation folder from an ini file under Common Program Files, then the data
    /// folder from an ini file inside it. It writes both into the row columns that LoadSettings
    /// later reads into SourcePath and ImportFolder. If either lookup yields an empty string, a
    /// message is saved and the row is not changed.
    /// </summary>
    public bool DetectInstallation()
    {
        bool result = false;
        DataRow row = this.Context().GetRow();
        string installFolder = this.FindInstallationFolder();
        if (string.IsNullOrEmpty(installFolder))
        {
            this.Context().SaveValue(StringDecoder.DecodeString(1675572651));
            return result;
        }
        string dataFolder = this.FindDataFolder(installFolder);
        if (string.IsNullOrEmpty(dataFolder))
        {
            this.Context().SaveValue(StringDecoder.DecodeString(1675572520));
            return result;
        }
        row.BeginEdit();
        row[StringDecoder.DecodeString(1675568155)] = installFolder;
        row[StringDecoder.DecodeString(1675568178)] = dataFolder;
        // AcceptChanges ends the edit and leaves the row unchanged in its DataRowState, so the new
        // values are not tracked as pending changes.
        row.AcceptChanges();
        this.Context().MarkDirty();
        result = true;
        return result;
    }

    /// <summary>
    /// Reads the export settings, checks the program version unless HasDatabase or Skipped is set,
    /// and builds the document with DokladExporter. When the task is neither local nor skipped it
    /// runs an ImportJob. A boolean column of the current row then picks between copying the file
    /// to a target path and running an external tool whose log decides success. Any failing stage
    /// returns false at once, leaving later stages undone.
    /// </summary>
    public bool RunImport()
    {
        bool result = false;
        if (!this.ReadExportSettings())
        {
            return result;
        }
        if (!this.HasDatabase() && !this.Skipped() && !this.CheckProgramVersion())
        {
            return result;
        }
        // The exporter receives this task, so it can read the settings loaded above.
        DokladExporter exporter = new DokladExporter(this.Context(), this);
        if (!exporter.BuildDocument())
        {
            return result;
        }
        if (!this.IsLocal() && !this.Skipped())
        {
            ImportJob job = new ImportJob(this.Context(), StringDecoder.DecodeString(1675572369), this.ImportFolder(), this.DatabasePath());
            if (!job.Run())
            {
                return result;
            }
        }
        // In this branch the exported file is copied over any existing target, since the overwrite
        // argument is true.
        if (((bool) this.Context().GetRow()[StringDecoder.DecodeString(1675569323)]))
        {
            string exportedFile = exporter.GetFilePath();
            string targetFile = this.Context().GetRow()[StringDecoder.DecodeString(1675572387)].ToString();
            try
            {
                File.Copy(exportedFile, targetFile, true);
            }
            catch (Exception ex)
            {
                this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675572408), targetFile, ex.Message));
                return result;
            }
            string message = string.Format(StringDecoder.DecodeString(1675572275), targetFile);
            if (!string.IsNullOrEmpty(this.CommandTemplate()))
            {
                // Here RunCommand does not wait, so the step finishes while the started program
                // may still be running; its failure to start still stops the step.
                if (!this.RunCommand(targetFile, false))
                {
                    return result;
                }
                // The extra text is appended only when a command was configured and started.
                message = message + StringDecoder.DecodeString(1675572110);
            }
            this.Context().GetRow().BeginEdit();
            this.Context().GetRow()[StringDecoder.DecodeString(1675572045)] = message;
            this.Context().GetRow().AcceptChanges();
        }
        else
        {
            // In this branch the command, if one is configured, runs on the exported file and is
            // waited for before ExternalToolRunner starts.
            if (!string.IsNullOrEmpty(this.CommandTemplate()) && !this.RunCommand(exporter.GetFilePath(), true))
            {
                return result;
            }
            ExternalToolRunner runner = new ExternalToolRunner(this.Context(), this, exporter.GetFilePath(), StringDecoder.DecodeString(1675572369), !this.UpdateOnly());
            if (!runner.RunTool())
            {
                return result;
            }
            // The tool's log decides the outcome; ProcessResultLog writes the result text to the
            // row or reports the errors it finds.
            if (!this.ProcessResultLog(runner.GetLogEntry()))
            {
                return result;
            }
        }
        this.Context().MarkDirty();
        result = true;
        return result;
    }

    /// <summary>
    /// Assembles a fixed multi-paragraph text, with blank lines from AppendLine() between sections,
    /// and stores it in one column of the current row. It always returns true.
    /// </summary>
    public bool WriteHelpText()
    {
        bool result = false;
        StringBuilder text = new StringBuilder();
        text.AppendLine(StringDecoder.DecodeString(1675572061));
        text.AppendLine();
        text.AppendLine(StringDecoder.DecodeString(1675571699));
        text.AppendLine();
        text.AppendLine(StringDecoder.DecodeString(1675562847));
        text.AppendLine();
        text.AppendLine(StringDecoder.DecodeString(1675562208));
        text.AppendLine();
        text.AppendLine(StringDecoder.DecodeString(1675561712));
        text.AppendLine();
        text.AppendLine();
        text.AppendLine(StringDecoder.DecodeString(1675560901));
        text.AppendLine();
        text.AppendLine(StringDecoder.DecodeString(1675560734));
        text.AppendLine(StringDecoder.DecodeString(1675560437));
        text.AppendLine(StringDecoder.DecodeString(1675560222));
        text.AppendLine(StringDecoder.DecodeString(1675560071));
        text.AppendLine(StringDecoder.DecodeString(1675559990));
        text.AppendLine();
        text.AppendLine(StringDecoder.DecodeString(1675559623));
        text.AppendLine();
        text.AppendLine(StringDecoder.DecodeString(1675559292));
        text.AppendLine();
        text.AppendLine();
        text.AppendLine(StringDecoder.DecodeString(1675566936));
        text.AppendLine();
        text.AppendLine(StringDecoder.DecodeString(1675566909));
        text.AppendLine(StringDecoder.DecodeString(1675566387));
        text.AppendLine(StringDecoder.DecodeString(1675566266));
        text.AppendLine(StringDecoder.DecodeString(1675566127));
        text.AppendLine(StringDecoder.DecodeString(1675566040));
        text.AppendLine(StringDecoder.DecodeString(1675565792));
        text.AppendLine(StringDecoder.DecodeString(1675565657));
        text.AppendLine(StringDecoder.DecodeString(1675565408));
        text.AppendLine(StringDecoder.DecodeString(1675565329));
        this.Context().GetRow().BeginEdit();
        this.Context().GetRow()[StringDecoder.DecodeString(1675565254)] = text.ToString();
        this.Context().GetRow().AcceptChanges();
        this.Context().MarkDirty();
        result = true;
        return result;
    }

    /// <summary>
    /// Stores a single fixed line, ended by a newline, in a different column of the current row and
    /// always returns true.
    /// </summary>
    public bool WriteEmptyNote()
    {
        bool result = false;
        StringBuilder text = new StringBuilder();
        text.AppendLine(StringDecoder.DecodeString(1675565284));
        this.Context().GetRow().BeginEdit();
        this.Context().GetRow()[StringDecoder.DecodeString(1675564865)] = text.ToString();
        this.Context().GetRow().AcceptChanges();
        this.Context().MarkDirty();
        result = true;
        return result;
    }

    /// <summary>
    /// Opens the settings file named in a column of the current row and loads only the HasDatabase
    /// flag, defaulting to false. Any exception, whether from opening or reading, is reported with
    /// its message and gives false.
    /// </summary>
    private bool ReadDatabaseSetting()
    {
        XmlSettings settings;
        bool result = false;
        try
        {
            settings = new XmlSettings(this.Context().GetRow()[StringDecoder.DecodeString(1675564903)].ToString(), false);
            this.HasDatabase(settings.ReadBool(StringDecoder.DecodeString(1675564924), StringDecoder.DecodeString(1675564809), false));
            // Release() releases the settings object. It is skipped when an exception is thrown between
            // the constructor and this call.
            settings.Release();
            settings = null;
        }
        catch (Exception ex)
        {
            this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675564842), ex.Message));
            return result;
        }
        return true;
    }

    /// <summary>
    /// Loads every export setting from one section of the settings file named in the current row,
    /// using false or empty text as the defaults. Fields read before an exception keep their new
    /// values even though the method returns false.
    /// </summary>
    private bool ReadExportSettings()
    {
        XmlSettings settings;
        bool result = false;
        try
        {
            settings = new XmlSettings(this.Context().GetRow()[StringDecoder.DecodeString(1675564683)].ToString(), false);
            this.UpdateOnly(settings.ReadBool(StringDecoder.DecodeString(1675564924), StringDecoder.DecodeString(1675564704), false));
            this.IsLocal(settings.ReadBool(StringDecoder.DecodeString(1675564924), StringDecoder.DecodeString(1675564615), false));
            this.HostName(settings.ReadString(StringDecoder.DecodeString(1675564924), StringDecoder.DecodeString(1675564637), string.Empty));
            if (!string.IsNullOrEmpty(this.HostName()))
            {
                // The host name is lower-cased before being wrapped, so the stored value is the
                // same whatever case the settings file uses.
                this.HostName(string.Format(StringDecoder.DecodeString(1675564665), this.HostName().ToLower()));
            }
            this.SecondaryHost(settings.ReadString(StringDecoder.DecodeString(1675564924), StringDecoder.DecodeString(1675564549), string.Empty));
            if (!string.IsNullOrEmpty(this.SecondaryHost()))
            {
                this.SecondaryHost(string.Format(StringDecoder.DecodeString(1675564665), this.SecondaryHost().ToLower()));
            }
            this.HasDatabase(settings.ReadBool(StringDecoder.DecodeString(1675564924), StringDecoder.DecodeString(1675564809), false));
            this.UseAlternateSource(settings.ReadBool(StringDecoder.DecodeString(1675564924), StringDecoder.DecodeString(1675564578), false));
            // The default text is parsed like a stored value. A value XmlConvert.ToDecimal cannot
            // parse throws, which lands in the catch and fails the whole step.
            this.Version(XmlConvert.ToDecimal(settings.ReadString(StringDecoder.DecodeString(1675564924), StringDecoder.DecodeString(1675564603), StringDecoder.DecodeString(1675570076))));
            this.CommandTemplate(settings.ReadString(StringDecoder.DecodeString(1675564924), StringDecoder.DecodeString(1675564502), string.Empty));
            this.CommandArguments(settings.ReadString(StringDecoder.DecodeString(1675564924), StringDecoder.DecodeString(1675564517), string.Empty));
            settings.Release();
            settings = null;
        }
        catch (Exception ex)
        {
            this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675564842), ex.Message));
            return result;
        }
        return true;
    }

    /// <summary>
    /// Builds the program line and arguments from CommandTemplate and CommandArguments by replacing
    /// placeholders, then starts the process without the shell. Replacement runs in a fixed order:
    /// title, file path, text file, XML file. Placeholder text that appears inside a substituted
    /// title or path is therefore replaced again by the later steps. With wait false the method
    /// returns as soon as the process has started.
    /// </summary>
    private bool RunCommand(string filePath, bool wait)
    {
        bool result = false;
        string fileName = this.CommandTemplate();
        string arguments = this.CommandArguments();
        fileName = fileName.Replace(StringDecoder.DecodeString(1675564542), this.Context().GetTitle());
        arguments = arguments.Replace(StringDecoder.DecodeString(1675564542), this.Context().GetTitle());
        fileName = fileName.Replace(StringDecoder.DecodeString(1675564420), filePath);
        arguments = arguments.Replace(StringDecoder.DecodeString(1675564420), filePath);
        // The text file is written only when one of the two strings uses its placeholder. Its name
        // combines the context key with a new Guid, so repeated runs never reuse a file.
        if (fileName.Contains(StringDecoder.DecodeString(1675564434)) || arguments.Contains(StringDecoder.DecodeString(1675564434)))
        {
            string textFile = string.Format(StringDecoder.DecodeString(1675564440), this.Context().GetKey(), Guid.NewGuid().ToString());
            try
            {
                File.WriteAllText(textFile, this.Context().GetRow()[StringDecoder.DecodeString(1675564463)].ToString(), Encoding.UTF8);
            }
            catch (Exception ex)
            {
                this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675564478), textFile, ex.Message));
                return result;
            }
            // Each temporary file path is added to the context's GetLines() list once it has been
            // written.
            this.Context().GetLines().Add(textFile);
            fileName = fileName.Replace(StringDecoder.DecodeString(1675564434), textFile);
            arguments = arguments.Replace(StringDecoder.DecodeString(1675564434), textFile);
        }
        if (fileName.Contains(StringDecoder.DecodeString(1675564231)) || arguments.Contains(StringDecoder.DecodeString(1675564231)))
        {
            string xmlFile = string.Format(StringDecoder.DecodeString(1675564247), this.Context().GetKey(), Guid.NewGuid().ToString());
            try
            {
                // The whole DataSet is written with its schema, so the XML file carries table
                // definitions as well as rows.
                this.Context().GetDataSet().WriteXml(xmlFile, XmlWriteMode.WriteSchema);
            }
            catch (Exception ex)
            {
                this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675564258), xmlFile, ex.Message));
                return result;
            }
            this.Context().GetLines().Add(xmlFile);
            fileName = fileName.Replace(StringDecoder.DecodeString(1675564231), xmlFile);
            arguments = arguments.Replace(StringDecoder.DecodeString(1675564231), xmlFile);
        }
        ProcessStartInfo startInfo = new ProcessStartInfo();
        startInfo.FileName = fileName;
        startInfo.Arguments = arguments;
        // With UseShellExecute false, FileName must name an executable program; a document path is
        // not opened through its file association.
        startInfo.UseShellExecute = false;
        try
        {
            Process process = Process.Start(startInfo);
            if (wait)
            {
                // WaitForInputIdle throws for a process without a message loop. That exception
                // is ignored here, and WaitForExit still waits for the process to end.
                try
                {
                    process.WaitForInputIdle();
                }
                catch (InvalidOperationException)
                {
                }
                process.WaitForExit();
            }
        }
        catch (Exception ex)
        {
            this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675564135), startInfo.FileName, ex.Message));
            return result;
        }
        result = true;
        return result;
    }

    /// <summary>
    /// Reads the program version from an ini file in ImportFolder and passes only values that parse
    /// to something other than 0 and below 19. For example "18.5" passes, "19" and "20" fail, and
    /// an unparsable "abc" becomes 0 and fails with the invalid-version message. A missing ini file
    /// fails with its own message.
    /// </summary>
    private bool CheckProgramVersion()
    {
        bool result = false;
        string iniPath = string.Format(StringDecoder.DecodeString(1675564022), this.ImportFolder());
        if (!File.Exists(iniPath))
        {
            this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675563908), iniPath));
            return result;
        }
        IniFile ini = new IniFile(iniPath);
        string versionText = ini.ReadString(StringDecoder.DecodeString(1675563801), StringDecoder.DecodeString(1675563819), StringDecoder.DecodeString(1675570076));
        decimal programVersion = 0M;
        try
        {
            // XmlConvert.ToDecimal accepts only the invariant format, so a comma decimal separator
            // such as "18,5" does not parse and programVersion stays 0.
            programVersion = XmlConvert.ToDecimal(versionText);
        }
        catch
        {
        }
        if (programVersion == 0M)
        {
            this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675563833), iniPath));
            return result;
        }
        if (programVersion >= 19M)
        {
            this.Context().SaveValue(StringDecoder.DecodeString(1675563618));
            return result;
        }
        result = true;
        return result;
    }

    /// <summary>
    /// Reads the tool's log using code page 1250 and looks for an error marker in a lower-cased
    /// copy. When the marker is present it gathers one hint per keyword group found and saves the
    /// log with the hints as a failure. Otherwise it writes the log into the same row column that
    /// RunImport's copy branch writes its message to. A missing or unreadable log also fails.
    /// </summary>
    private bool ProcessResultLog(string logFile)
    {
        bool result = false;
        if (string.IsNullOrEmpty(logFile) || !File.Exists(logFile))
        {
            this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675563387), logFile));
            return result;
        }
        string content = string.Empty;
        try
        {
            content = File.ReadAllText(logFile, Encoding.GetEncoding(1250));
        }
        catch (Exception ex)
        {
            this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675587452), logFile, ex.Message));
            return result;
        }
        // Matching runs on the lowered text, so each keyword only matches if it is itself lower
        // case; the message still shows the log as read.
        string lowerContent = content.ToLower();
        if (lowerContent.Contains(StringDecoder.DecodeString(1675587315)))
        {
            StringBuilder hints = new StringBuilder();
            if (lowerContent.Contains(StringDecoder.DecodeString(1675587202)))
            {
                hints.AppendLine(StringDecoder.DecodeString(1675587233));
            }
            if (lowerContent.Contains(StringDecoder.DecodeString(1675586932)))
            {
                hints.AppendLine(StringDecoder.DecodeString(1675586830));
            }
            if (lowerContent.Contains(StringDecoder.DecodeString(1675586621)))
            {
                hints.AppendLine(StringDecoder.DecodeString(1675586372));
            }
            if (lowerContent.Contains(StringDecoder.DecodeString(1675586099)))
            {
                hints.AppendLine(StringDecoder.DecodeString(1675586032));
            }
            if (lowerContent.Contains(StringDecoder.DecodeString(1675585701)))
            {
                hints.AppendLine(StringDecoder.DecodeString(1675585656));
            }
            if (lowerContent.Contains(StringDecoder.DecodeString(1675585328)))
            {
                hints.AppendLine(StringDecoder.DecodeString(1675585163));
            }
            if (lowerContent.Contains(StringDecoder.DecodeString(1675584956)))
            {
                hints.AppendLine(StringDecoder.DecodeString(1675584799));
            }
            // These two groups fire on either of their keywords, while the last group needs both
            // of its keywords present.
            if (lowerContent.Contains(StringDecoder.DecodeString(1675584459)) || lowerContent.Contains(StringDecoder.DecodeString(1675584424)))
            {
                hints.AppendLine(StringDecoder.DecodeString(1675584263));
            }
            if (lowerContent.Contains(StringDecoder.DecodeString(1675584057)) || lowerContent.Contains(StringDecoder.DecodeString(1675583902)))
            {
                hints.AppendLine(StringDecoder.DecodeString(1675583861));
            }
            if (lowerContent.Contains(StringDecoder.DecodeString(1675583537)) && lowerContent.Contains(StringDecoder.DecodeString(1675591620)))
            {
                hints.AppendLine(StringDecoder.DecodeString(1675591660));
            }
            // Arguments are two double line breaks, the raw log and the collected hints, in that
            // order; with no keyword match the hints part is empty.
            this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675591401), new object[] { Environment.NewLine + Environment.NewLine, content, Environment.NewLine + Environment.NewLine, hints.ToString() }));
            return result;
        }
        // MarkDirty is not called here; RunImport calls it after this method returns true.
        this.Context().GetRow().BeginEdit();
        this.Context().GetRow()[StringDecoder.DecodeString(1675572045)] = string.Format(StringDecoder.DecodeString(1675591286), Environment.NewLine + Environment.NewLine, content);
        this.Context().GetRow().AcceptChanges();
        result = true;
        return result;
    }

    /// <summary>
    /// Returns the folder named in an ini file under Common Program Files, ending with a separator.
    /// It returns an empty string when the file is missing or the key is empty or absent.
    /// </summary>
    private string FindInstallationFolder()
    {
        string folder = string.Empty;
        string iniPath = string.Format(StringDecoder.DecodeString(1675591194), SqlConfig.Defaults.AddTrailingSeparator(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles)));
        if (!File.Exists(iniPath))
        {
            return folder;
        }
        IniFile ini = new IniFile(iniPath);
        folder = ini.ReadString(StringDecoder.DecodeString(1675591110), StringDecoder.DecodeString(1675591124), string.Empty);
        if (!string.IsNullOrEmpty(folder))
        {
            folder = SqlConfig.Defaults.AddTrailingSeparator(folder);
        }
        return folder;
    }

    /// <summary>
    /// Same lookup as FindInstallationFolder, but the ini file is looked for inside installFolder;
    /// an empty string means not found.
    /// </summary>
    public string FindDataFolder(string installFolder)
    {
        string folder = string.Empty;
        string iniPath = string.Format(StringDecoder.DecodeString(1675591146), SqlConfig.Defaults.AddTrailingSeparator(installFolder));
        if (!File.Exists(iniPath))
        {
            return folder;
        }
        IniFile ini = new IniFile(iniPath);
        folder = ini.ReadString(StringDecoder.DecodeString(1675591167), StringDecoder.DecodeString(1675591055), string.Empty);
        if (!string.IsNullOrEmpty(folder))
        {
            folder = SqlConfig.Defaults.AddTrailingSeparator(folder);
        }
        return folder;
    }

    /// <summary>
    /// Marks rows of items whose contact and item both exist and that have a price record for that
    /// pair, by setting one flag column to true. It stops at the first row whose contact key is
    /// empty or not found, or whose item key is empty. It then returns false, keeping the marks set
    /// on earlier rows. A row whose item or price record is missing is simply left unmarked.
    /// </summary>
    public bool MarkMatchedItems(DataTable items, erpexchange.ImportCenikPrimaryKeyTypeEnum keyType)
    {
        bool result = false;
        string tablePath = string.Format(StringDecoder.DecodeString(1675573720), this.DatabasePath());
        mon2kdbe.BFTableClass contactTable = new mon2kdbe.BFTableClass();
        if (contactTable.Open(tablePath) != 0)
        {
            this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675571153), tablePath));
            return result;
        }
        // The contact table is switched to an index of the text column that ImportContacts copies,
        // so Seek below takes the key text directly.
        if (contactTable.SetIndex(StringDecoder.DecodeString(1675573641)) != 0)
        {
            this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675571129), tablePath));
            contactTable.Close();
            contactTable = null;
            return result;
        }
        tablePath = string.Format(StringDecoder.DecodeString(1675573112), this.DatabasePath());
        mon2kdbe.BFTableClass itemTable = new mon2kdbe.BFTableClass();
        if (itemTable.Open(tablePath) != 0)
        {
            this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675571153), tablePath));
            contactTable.Close();
            contactTable = null;
            return result;
        }
        string indexName = string.Empty;
        // The item index follows the key type. The PLU, Katalog and CarovyKod indexes reuse field
        // names that ImportPriceList reads from price records, and ID uses the item GUID field.
        // Zkratka keeps indexName empty.
        switch (keyType)
        {
            case erpexchange.ImportCenikPrimaryKeyTypeEnum.PLU:
                indexName = StringDecoder.DecodeString(1675572985);
                break;

            case erpexchange.ImportCenikPrimaryKeyTypeEnum.Katalog:
                indexName = StringDecoder.DecodeString(1675572961);
                break;

            case erpexchange.ImportCenikPrimaryKeyTypeEnum.CarovyKod:
                indexName = StringDecoder.DecodeString(1675572902);
                break;

            case erpexchange.ImportCenikPrimaryKeyTypeEnum.Zkratka:
                break;

            case erpexchange.ImportCenikPrimaryKeyTypeEnum.ID:
                indexName = StringDecoder.DecodeString(1675574180);
                break;
        }
        if (itemTable.SetIndex(indexName) != 0)
        {
            this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675571129), tablePath));
            contactTable.Close();
            contactTable = null;
            itemTable.Close();
            itemTable = null;
            return result;
        }
        tablePath = string.Format(StringDecoder.DecodeString(1675573006), this.DatabasePath());
        mon2kdbe.BFTableClass priceTable = new mon2kdbe.BFTableClass();
        if (priceTable.Open(tablePath) != 0)
        {
            this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675571153), tablePath));
            contactTable.Close();
            contactTable = null;
            itemTable.Close();
            itemTable = null;
            return result;
        }
        // The price table uses a compound index, and MultiSeek2 below searches it by contact
        // integer and item integer together.
        if (priceTable.SetIndex(StringDecoder.DecodeString(1675591064)) != 0)
        {
            this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675571129), tablePath));
            contactTable.Close();
            contactTable = null;
            itemTable.Close();
            itemTable = null;
            priceTable.Close();
            priceTable = null;
            return result;
        }
        bool failed = false;
        foreach (DataRow row in items.Rows)
        {
            string rowName = row[StringDecoder.DecodeString(1675591086)].ToString();
            string contactKey = row[StringDecoder.DecodeString(1675573641)].ToString();
            if (string.IsNullOrEmpty(contactKey))
            {
                this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675591100), rowName));
                failed = true;
                break;
            }
            if (contactTable.Seek(contactKey) != 7)
            {
                this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675590871), rowName, contactKey));
                failed = true;
                break;
            }
            string itemKey = row[StringDecoder.DecodeString(1675590754)].ToString();
            if (string.IsNullOrEmpty(itemKey))
            {
                this.Context().SaveValue(string.Format(StringDecoder.DecodeString(1675590774), rowName));
                failed = true;
                break;
            }
            // The && keeps MultiSeek2 from running when the item is not found. Both lookups must
            // return 7, and the integers are read from the records the two Seek calls positioned
            // on.
            if ((itemTable.Seek(itemKey) == 7) && (priceTable.MultiSeek2(RecordHelper.GetInt(contactTable, StringDecoder.DecodeString(1675573742)), RecordHelper.GetInt(itemTable, StringDecoder.DecodeString(1675574168))) == 7))
            {
                row.BeginEdit();
                row[StringDecoder.DecodeString(1675590549)] = true;
                // AcceptChanges on each marked row leaves it unchanged, so the mark is not tracked
                // as a pending change.
                row.AcceptChanges();
            }
        }
        contactTable.Close();
        contactTable = null;
        itemTable.Close();
        itemTable = null;
        priceTable.Close();
        priceTable = null;
        // All three tables are closed before the result is returned, whether the loop ran to the
        // end or stopped at a failing row.
        result = !failed;
        return result;
    }
}
