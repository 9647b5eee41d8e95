/*
 * Runs the helper's jobs end to end against files in a fresh temporary working folder. Each test
 * writes a data file holding one main-table row (the job name, empty result columns and folder
 * settings) plus any empty output tables, and loads it into a DataStore. It then calls
 * StartupForm.RunJob and reads the file back from disk to check Message, Ok and the output rows.
 * Input tables are written beside it as DataSet XML with schema. Each test changes
 * Environment.CurrentDirectory, which the whole process shares, so test parallelization is
 * switched off for the assembly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The jobs of the Money S3 helper, each run through StartupForm.RunJob on a data file written
/// here. The hidden strings read as their numbers, so table, column, file and folder names are
/// those numbers; Money S3 tables are files of the mon2kdbe stand-in in the working folder.
/// </summary>
public class MoneyS3Tests : IDisposable
{
    /// <summary>
    /// Table and column names the assertions read back; every job result is judged by the Message
    /// and Ok columns through AssertOk and AssertFailed.
    /// </summary>
    const string MainTable = "1675568690", Message = "1675568757", Ok = "1675568650", Lines = "1675568661";
    /// <summary>
    /// DbFolder and CodeFolder are relative folder names that DatabaseFolders creates in the
    /// working folder; Key is the first column of every output table spec below.
    /// </summary>
    const string DbFolder = "1675567825", CodeFolder = "1675567602", Key = "1675571122";
    /// <summary>
    /// The element names begin with _x0031_ because XML names cannot start with a digit, and
    /// XmlConvert encodes such a leading character this way. The ImportItems and ImportPriceList
    /// tests pass this as a settings value; the malformed "&lt;s&gt;" and the empty "&lt;s/&gt;"
    /// make those jobs fail with different messages.
    /// </summary>
    const string DbSettings = "<s><_x0031_675564924><_x0031_675564809>true</_x0031_675564809></_x0031_675564924></s>";

    readonly string dir;
    /// <summary>
    /// Captured when the field is initialised, which is before the constructor body switches the
    /// current directory, so Dispose can restore it.
    /// </summary>
    readonly string oldDir = Environment.CurrentDirectory;

    public MoneyS3Tests()
    {
        // The "N" format gives 32 hex digits with no hyphens, so each test instance gets its own
        // folder and leftovers from earlier runs cannot clash.
        dir = Path.Combine(Path.GetTempPath(), "ms3t_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        // Every relative path in these tests (Save("1675574401"), File.WriteAllText("i27"), and so
        // on) resolves against this folder.
        Environment.CurrentDirectory = dir;
    }

    public void Dispose()
    {
        // The directory is restored first, because Windows refuses to delete a folder that is the
        // process's current directory.
        Environment.CurrentDirectory = oldDir;
        // An IOException (for example, a file still open) leaves the folder behind instead of
        // failing the test; other exception types still propagate.
        try { Directory.Delete(dir, true); } catch (IOException) { }
    }

    // ---- data file and table files ----

    static DataTable Table(string name, string spec)
    {
        // The spec is a space-separated list of "name" or "name:type" entries. No suffix gives
        // string, and int, bool and dec give int, bool and decimal. Any other suffix, such as
        // "guid", gives Guid. For example, "1675574417:int 1675574435" makes an int column
        // followed by a string column.
        DataTable t = new DataTable(name);
        foreach (string c in spec.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
        {
            string[] p = c.Split(':');
            Type type = p.Length == 1 ? typeof(string) : p[1] == "int" ? typeof(int) : p[1] == "bool" ? typeof(bool) : p[1] == "dec" ? typeof(decimal) : typeof(Guid);
            t.Columns.Add(p[0], type);
        }
        return t;
    }

    static DataTable Rows(DataTable t, params object[][] rows)
    {
        // Each array supplies its values in column order, and Rows.Add throws on a wrong count or
        // an unconvertible value. The table is returned so the call can be nested inside Save.
        foreach (object[] r in rows) t.Rows.Add(r);
        return t;
    }

    /// <summary>A Money S3 table: a file of the mon2kdbe stand-in.</summary>
    static void Save(string path, DataTable t)
    {
        // The schema is written with the data so that int, bool, Guid and decimal columns keep
        // their types when the file is read back.
        DataSet ds = new DataSet("table");
        ds.Tables.Add(t);
        ds.WriteXml(path, XmlWriteMode.WriteSchema);
    }

    /// <summary>The first row: the job, its result columns and the folder settings.</summary>
    Dictionary<string, object> Row(string job)
    {
        // Keys and Values enumerate in the same order, so WriteDataFile turns this list into
        // columns and one row whose values line up. Message starts empty and Ok starts false, so a
        // job must set both. "Firma" is the folder name that Session writes into. The dir value is
        // replaced with a missing path in LoadSettingsWithoutImportFolderFails.
        return new Dictionary<string, object>
        {
            { "Job", job }, { Message, "" }, { Ok, false }, { Lines, "" },
            { "1675568155", "" }, { "1675568178", dir }, { "1675567913", "Firma" }, { "1675567928", "" }, { "1675567583", "" },
            { "1675567241", true }, { "1675567275", "" }, { "1675567173", true }, { "1675567202", "" }, { "1675567231", true }, { "1675567131", "" },
        };
    }

    /// <summary>Writes the data file, runs its job as the program does after the start, reads the file back.</summary>
    DataSet Run(Dictionary<string, object> row, params DataTable[] outputs)
    {
        // LoadFromXml must succeed before RunJob runs. The result is then read from the file
        // rather than from the store, so the assertions see only what the job wrote back to disk.
        string file = WriteDataFile(row, outputs);
        DataStore store = new DataStore(new Label());
        store.SetFilePath(file);
        // CancelledImportStopsWithoutRows is the one RunJob caller that skips this call.
        store.SetKey(Path.Combine(dir, "tmp_"));
        Assert.True(store.LoadFromXml());
        StartupForm.RunJob(store);
        return ReadDataFile(file);
    }

    string WriteDataFile(Dictionary<string, object> row, DataTable[] outputs)
    {
        DataSet ds = new DataSet("data");
        DataTable main = ds.Tables.Add(MainTable);
        // Each column type comes from the runtime type of its value: "" gives a string column,
        // false gives bool and an int gives int. A null value would throw at GetType.
        foreach (var kv in row) main.Columns.Add(kv.Key, kv.Value.GetType());
        main.Rows.Add(row.Values.ToArray());
        foreach (DataTable t in outputs) ds.Tables.Add(t);
        string file = Path.Combine(dir, "data.xml");
        ds.WriteXml(file, XmlWriteMode.WriteSchema);
        return file;
    }

    static DataSet ReadDataFile(string file)
    {
        // Because the file carries its schema inline, Ok reads back as bool, and that is what the
        // (bool) casts in AssertOk and AssertFailed rely on.
        DataSet back = new DataSet();
        back.ReadXml(file);
        return back;
    }

    static DataRow Result(DataSet ds) { return ds.Tables[MainTable].Rows[0]; }

    static void AssertOk(DataSet ds)
    {
        // Success requires both an empty message and Ok true; failure requires the exact expected
        // message and Ok false.
        Assert.Equal("", Result(ds)[Message].ToString());
        Assert.True((bool)Result(ds)[Ok]);
    }

    static void AssertFailed(DataSet ds, string message)
    {
        Assert.Equal(message, Result(ds)[Message].ToString());
        Assert.False((bool)Result(ds)[Ok]);
    }

    void DatabaseFolders()
    {
        Directory.CreateDirectory(DbFolder);
        Directory.CreateDirectory(CodeFolder);
    }

    void Session(string rights)
    {
        // The rights string is the whole Session.ini content. An empty string still creates the
        // file, which is enough for OpenSession but not for jobs that check rights.
        Directory.CreateDirectory(Path.Combine(dir, "Firma"));
        File.WriteAllText(Path.Combine(dir, "Firma", "Session.ini"), rights);
    }

    // ---- the start ----

    [Fact]
    public void ProgramStartsOnDataFileAndWritesResultRow()
    {
        // Column "1675564865" is added empty; the job is expected to fill it.
        var row = Row("WriteEmptyNote");
        row["1675564865"] = "";
        string file = WriteDataFile(row, new DataTable[0]);
        DataSet ds;
        // The assembly that defines ImportTask is the program's executable, so its location is
        // what gets launched.
        string exe = typeof(ImportTask).Assembly.Location;
        // Mono.Runtime exists only under Mono, where the executable has to be run through the mono
        // host. The two quoted arguments are the same data file and key prefix that Run passes to
        // SetFilePath and SetKey.
        ProcessStartInfo psi = Type.GetType("Mono.Runtime") != null
            ? new ProcessStartInfo("mono", "\"" + exe + "\" \"" + file + "\" \"" + Path.Combine(dir, "tmp_") + "\"")
            : new ProcessStartInfo(exe, "\"" + file + "\" \"" + Path.Combine(dir, "tmp_") + "\"");
        psi.UseShellExecute = false;
        using (Process p = Process.Start(psi))
        {
            // WaitForExit returns false after 60 seconds, which fails the test instead of hanging
            // it; the child process is not killed.
            Assert.True(p.WaitForExit(60000));
        }
        ds = ReadDataFile(file);
        AssertOk(ds);
        // The expected value ends with Environment.NewLine after the text.
        Assert.Equal("1675565284" + Environment.NewLine, Result(ds)["1675564865"].ToString());
    }

    [Fact]
    public void UnknownJobNameIsStoredAsMessage()
    {
        // An unrecognised job name comes back as the message itself, with Ok false.
        AssertFailed(Run(Row("NoSuchJob")), "NoSuchJob");
    }

    // ---- installation, settings, database, session ----

    [Fact]
    public void DetectInstallationWritesProgramAndDataFolders()
    {
        // Two INI-style files, each with one section and key, point at prog and data subfolders
        // that are never created. The job returns both paths with a trailing separator, and it
        // overwrites the data-folder column that Row preset to dir.
        File.WriteAllText("1675591194", "[1675591110]\n1675591124=" + Path.Combine(dir, "prog") + "\n");
        File.WriteAllText("1675591146", "[1675591167]\n1675591055=" + Path.Combine(dir, "data") + "\n");
        DataSet ds = Run(Row("DetectInstallation"));
        AssertOk(ds);
        Assert.Equal(Path.Combine(dir, "prog") + Path.DirectorySeparatorChar, Result(ds)["1675568155"]);
        Assert.Equal(Path.Combine(dir, "data") + Path.DirectorySeparatorChar, Result(ds)["1675568178"]);
    }

    [Fact]
    public void DetectInstallationWithoutDataFolderFails()
    {
        // Only the first file is written, so the data folder cannot be found.
        File.WriteAllText("1675591194", "[1675591110]\n1675591124=" + dir + "\n");
        AssertFailed(Run(Row("DetectInstallation")), "1675572520");
    }

    [Fact]
    public void LoadSettingsChecksTheDatabaseFolders()
    {
        DatabaseFolders();
        AssertOk(Run(Row("LoadSettings")));
    }

    [Fact]
    public void LoadSettingsWithoutDatabaseFolderFails()
    {
        // The import folder exists (dir) but the database folders do not.
        AssertFailed(Run(Row("LoadSettings")), "1675567844");
    }

    [Fact]
    public void LoadSettingsWithoutImportFolderFails()
    {
        var row = Row("LoadSettings");
        // Neither this folder nor the database folders exist, yet the import-folder message is
        // returned, so that check runs first.
        row["1675568178"] = Path.Combine(dir, "missing");
        AssertFailed(Run(row), "1675568068");
    }

    [Fact]
    public void CheckDatabaseAccessCreatesTheEngine()
    {
        DatabaseFolders();
        AssertOk(Run(Row("CheckDatabaseAccess")));
    }

    [Fact]
    public void OpenSessionOpensTheCompany()
    {
        DatabaseFolders();
        Session("");
        AssertOk(Run(Row("OpenSession")));
    }

    [Fact]
    public void OpenSessionWithoutCompanyFails()
    {
        DatabaseFolders();
        // No Firma folder or Session.ini exists.
        AssertFailed(Run(Row("OpenSession")), "1675574932");
    }

    // ---- imports ----

    DataSet RunProfiles()
    {
        // Builds a profile folder with one subfolder and an INI file that names the profile
        // "Profil". Each test adds its own company settings inside that subfolder before calling
        // this.
        string profile = Path.Combine(dir, "1675574804");
        Directory.CreateDirectory(Path.Combine(profile, "1675574594"));
        File.WriteAllText(Path.Combine(profile, "1675574754"), "[1675574656]\n1675574695=Profil\n");
        return Run(Row("ImportProfiles"), Table("1675574911", Key + " 1675574546 1675574586 1675574474 1675574484"));
    }

    [Fact]
    public void ImportProfilesAddsEachCompanyWithSettings()
    {
        string company = Path.Combine(dir, "1675574804", "1675574594");
        Directory.CreateDirectory(company);
        File.WriteAllText(Path.Combine(company, "1675574606"), "[1675574634]\n1675574645=Firma A\n");
        DataSet ds = RunProfiles();
        AssertOk(ds);
        // Exactly one row comes back. It holds the profile folder name, the company folder name
        // and the company name read from the company's INI file.
        DataRow r = ds.Tables["1675574911"].Rows.Cast<DataRow>().Single();
        Assert.Equal("1675574804", r["1675574586"]);
        Assert.Equal("1675574594", r["1675574474"]);
        Assert.Equal("Firma A", r["1675574484"]);
    }

    [Fact]
    public void ImportProfilesReadsCompanyNameFromDatFile()
    {
        string company = Path.Combine(dir, "1675574804", "1675574594");
        Directory.CreateDirectory(company);
        // Here the company settings come from a saved Section/Key/Value table, next to an empty
        // file, rather than from INI text; the name "Firma D" is taken from that table's row.
        File.WriteAllText(Path.Combine(company, "1675574616"), "");
        Save(Path.Combine(company, "1675574606.1675570092"), Rows(Table("dat", "Section Key Value"), new object[] { "1675574634", "1675574645", "Firma D" }));
        DataSet ds = RunProfiles();
        AssertOk(ds);
        Assert.Equal("Firma D", ds.Tables["1675574911"].Rows[0]["1675574484"]);
    }

    [Fact]
    public void ImportIndexEntriesSkipsKeyMinusOne()
    {
        DatabaseFolders();
        // The rows are saved unsorted with one key of -1. The output drops that row, orders the
        // rest by key (A, then B), and stores B's key 2 as the text "2".
        Save("1675574401", Rows(Table("t", "1675574417:int 1675574435"), new object[] { 2, "B" }, new object[] { -1, "none" }, new object[] { 1, "A" }));
        DataSet ds = Run(Row("ImportIndexEntries"), Table("1675574501", Key + " 1675574435 1675574447"));
        AssertOk(ds);
        Assert.Equal(new[] { "A", "B" }, ds.Tables["1675574501"].Rows.Cast<DataRow>().Select(r => r["1675574435"].ToString()));
        Assert.Equal("2", ds.Tables["1675574501"].Rows[1]["1675574447"]);
    }

    /// <summary>
    /// Only the first three columns are typed (int, int, Guid); the rest are strings. ItemOutput is
    /// all strings after Key.
    /// </summary>
    const string ItemColumns = "1675574168:int 1675574417:int 1675574180:guid 1675570786 1675573900 1675573912 1675573942 1675573955 1675573976 1675574007 1675574017 1675574033 1675574046 1675574063 1675574069 1675574081 1675574093 1675574109 1675574123 1675574133 1675574193 1675574435";
    const string ItemOutput = Key + " 1675570786 1675573767 1675573785 1675573804 1675573831 1675573849 1675573875 1675573888 1675573912 1675573926 1675573955 1675573966 1675573993 1675574033 1675574063 1675574069 1675574081 1675574109 1675574133 1675574435";

    DataSet RunItems(string rights, string template)
    {
        DatabaseFolders();
        Session(rights);
        DataTable items = Table("t", ItemColumns);
        // Each record gets the same number k as both of its int keys and as the first part of its
        // Guid. Column 1675574093 differs from 1675574081 only for record 2.
        foreach (int k in new[] { 1, 2, 3 })
        {
            DataRow r = items.NewRow();
            r["1675574168"] = k; r["1675574417"] = k; r["1675574180"] = new Guid(k, 0, 0, new byte[8]);
            r["1675574193"] = "name" + k; r["1675574081"] = "x"; r["1675574093"] = k == 2 ? "changed" : "x";
            items.Rows.Add(r);
        }
        Save("1675574154", items);
        var row = Row("ImportItems");
        row["1675564903"] = DbSettings;
        row["1675567241"] = false;
        row["1675567275"] = template;
        return Run(row, Table("1675574261", ItemOutput));
    }

    [Fact]
    public void ImportItemsTakesTemplateKeysAndFlagsChangedRecords()
    {
        // Only record 2 is returned. Its Key is the text form of new Guid(2, 0, 0, ...), and its
        // flag column reads "True".
        DataSet ds = RunItems("[Rights]\nItems=FullAccess\n", "2;x;2;7");
        AssertOk(ds);
        DataRow r = ds.Tables["1675574261"].Rows.Cast<DataRow>().Single();
        Assert.Equal(new Guid(2, 0, 0, new byte[8]).ToString(), r[Key]);
        Assert.Equal("name2", r["1675574435"]);
        Assert.Equal("True", r["1675573804"]);
    }

    [Fact]
    public void ImportItemsWithoutItemRightsFails()
    {
        // An empty Session.ini grants no item rights.
        AssertFailed(RunItems("", ""), "1675574460");
    }

    [Fact]
    public void ImportItemsWithoutDatabaseSettingChecksProgramVersion()
    {
        DatabaseFolders();
        // A numeric rights value, "2", is accepted for items here. The settings "<s/>" are
        // well-formed but empty, and a version file reading "19.0" is present.
        Session("[Rights]\nItems=2\n");
        File.WriteAllText("1675564022", "[1675563801]\n1675563819=19.0\n");
        var row = Row("ImportItems");
        row["1675564903"] = "<s/>";
        AssertFailed(Run(row), "1675563618");
    }

    [Fact]
    public void ImportItemsWithBrokenSettingsFails()
    {
        DatabaseFolders();
        Session("[Rights]\nItems=2\n");
        var row = Row("ImportItems");
        // The unclosed element cannot be parsed, which gives the broken-settings message, unlike
        // the empty "<s/>" above.
        row["1675564903"] = "<s>";
        AssertFailed(Run(row), "1675564842");
    }

    [Fact]
    public void ImportContactsAddsEveryRecord()
    {
        DatabaseFolders();
        // Unlike index entries, a key of -1 is kept. Rows come out by ascending key, with the key
        // as text and the bool as "True" or "False".
        Save("1675573720", Rows(Table("t", "1675573742:int 1675573757 1675573641 1675573689:bool"), new object[] { 5, "Alfa", "A1", true }, new object[] { -1, "Beta", "B1", false }));
        DataSet ds = Run(Row("ImportContacts"), Table("1675573700", Key + " 1675574435 1675573641 1675573657 1675573679"));
        AssertOk(ds);
        Assert.Equal(new[] { "Beta|-1|False", "Alfa|5|True" }, ds.Tables["1675573700"].Rows.Cast<DataRow>().Select(r => r["1675574435"] + "|" + r["1675573657"] + "|" + r["1675573679"]));
    }

    [Fact]
    public void CancelledImportStopsWithoutRows()
    {
        DatabaseFolders();
        Save("1675573720", Rows(Table("t", "1675573742:int 1675573757 1675573641 1675573689:bool"), new object[] { 5, "Alfa", "A1", true }));
        // This repeats Run without SetKey, and marks the store modified before RunJob. The job
        // must then fail with its message and add no rows.
        string file = WriteDataFile(Row("ImportContacts"), new[] { Table("1675573700", Key + " 1675574435 1675573641 1675573657 1675573679") });
        DataStore store = new DataStore(new Label());
        store.SetFilePath(file);
        Assert.True(store.LoadFromXml());
        store.SetModified(true);
        StartupForm.RunJob(store);
        DataSet ds = ReadDataFile(file);
        AssertFailed(ds, "1675568773");
        Assert.Empty(ds.Tables["1675573700"].Rows.Cast<DataRow>());
    }

    [Fact]
    public void ImportDocumentLinksKeepsLinksWithKnownContact()
    {
        DatabaseFolders();
        Save("1675573720", Rows(Table("t", "1675573742:int 1675573757 1675573641 1675573689:bool"), new object[] { 5, "Alfa", "A1", true }));
        // The two links differ in column 1675573525 (5 and 6); only the one matching the saved
        // contact key 5 is kept.
        Save("1675573604", Rows(Table("t", "1675573626:int 1675573742:int 1675573525:int 1675573757"), new object[] { 1, 10, 5, "Ing. A" }, new object[] { 2, 11, 6, "Ing. B" }));
        DataSet ds = Run(Row("ImportDocumentLinks"), Table("1675573577", Key + " 1675574435 1675573553"));
        AssertOk(ds);
        Assert.Single(ds.Tables["1675573577"].Rows.Cast<DataRow>());
    }

    DataSet RunDocuments(int type, string table, params object[][] rows)
    {
        DatabaseFolders();
        // All six document columns are strings; the requested document type goes into column
        // 1675573399 of the main row.
        Save(table, Rows(Table("t", "1675573269 1675573368 1675573489 1675573376 1675573315 1675573325"), rows));
        var row = Row("ImportDocuments");
        row["1675573399"] = type;
        return Run(row, Table("1675573466", Key + " 1675573315 1675573284"));
    }

    [Fact]
    public void ImportDocumentsKeepsRecordsOfTheRequestedType()
    {
        // The rows differ only in their first column, and only P1 matches the requested type.
        DataSet ds = RunDocuments((int)erpexchange.DataExchangeDokladTypeEnum.PoptavkaPrijata, "1675573337",
            new object[] { "1675573352", "", "P1", "n", "", "" }, new object[] { "1675573360", "", "N1", "n", "", "" });
        AssertOk(ds);
        Assert.Equal("P1", ds.Tables["1675573466"].Rows.Cast<DataRow>().Single()["1675573315"]);
    }

    [Fact]
    public void ImportInvoicesSkipsAdvanceInvoicesForRegularInvoice()
    {
        // The row with "1675573253" in its second column is dropped; F1 and F2 keep their saved
        // order.
        DataSet ds = RunDocuments((int)erpexchange.DataExchangeDokladTypeEnum.FakturaVystavena, "1675573421",
            new object[] { "", "", "", "", "F1", "" }, new object[] { "", "1675573253", "", "", "Z1", "" }, new object[] { "", "1675573360", "", "", "F2", "" });
        AssertOk(ds);
        Assert.Equal(new[] { "F1", "F2" }, ds.Tables["1675573466"].Rows.Cast<DataRow>().Select(r => r["1675573315"].ToString()));
    }

    DataSet RunPriceList(string session, bool includesTax)
    {
        DatabaseFolders();
        Session(session);
        // Only item 7 exists, so the price row for 8 is dropped and a single row comes back.
        Save("1675573112", Rows(Table("t", "1675574168:int 1675574180:guid 1675573020:bool 1675573033:bool 1675573045:bool 1675572934:bool 1675572944:bool"),
            new object[] { 7, new Guid(7, 0, 0, new byte[8]), false, false, false, false, false }));
        Save("1675573006", Rows(Table("t", "1675574168:int 1675574417:int 1675573525:int 1675572808 1675572874 1675572902 1675572912 1675572961 1675572985 1675573325 1675572678:bool 1675572610:dec 1675572750:dec 1675572791:dec 1675572840:dec"),
            new object[] { 7, 1, 3, "", "", "", "", "K7", "", "ks", includesTax, 121M, 21M, 50M, 1M },
            new object[] { 8, 1, 3, "", "", "", "", "K8", "", "ks", includesTax, 10M, 21M, 0M, 1M }));
        var row = Row("ImportPriceList");
        row["1675564903"] = DbSettings;
        return Run(row, Table("1675573100", Key + " 1675572961 1675572979 1675573315 1675572886 1675570786 1675572925 1675572823 1675573325 1675572859 1675572760 1675572690 1675572708 1675572621"));
    }

    [Fact]
    public void ImportPriceListWorksOutPriceWithoutTax()
    {
        // With the flag true, 121 at 21 percent is divided by 1.21, giving 100 for the price
        // without tax; the price with tax stays "121", and "0" is expected in 1675572760.
        DataSet ds = RunPriceList("[Rights]\nPriceList=1\n", true);
        AssertOk(ds);
        DataRow r = ds.Tables["1675573100"].Rows.Cast<DataRow>().Single();
        Assert.Equal("K7", r["1675572961"]);
        Assert.Equal(100M, decimal.Parse(r["1675572708"].ToString(), System.Globalization.CultureInfo.InvariantCulture));
        Assert.Equal("121", r["1675572621"]);
        Assert.Equal("0", r["1675572760"]);
    }

    [Fact]
    public void ImportPriceListWithSecondPriceWorksOutPriceWithTax()
    {
        // With the flag false and SecondPrice=1, 121 is multiplied by 1.21, giving 146.41, and
        // 1675572760 carries the row's 50. ReadOnly rights are enough to run the job.
        DataSet ds = RunPriceList("[Rights]\nPriceList=ReadOnly\n[Prices]\nSecondPrice=1\n", false);
        DataRow r = ds.Tables["1675573100"].Rows.Cast<DataRow>().Single();
        Assert.Equal(146.41M, decimal.Parse(r["1675572621"].ToString(), System.Globalization.CultureInfo.InvariantCulture));
        Assert.Equal("50", r["1675572760"]);
    }

    [Fact]
    public void ImportPriceListWithoutPriceListRightsFails()
    {
        // Item rights alone do not allow the price list.
        AssertFailed(RunPriceList("[Rights]\nItems=2\n", true), "1675573305");
    }

    // ---- export of an inquiry/offer/order ----

    [Fact]
    public void ExportWithBrokenSettingsFails()
    {
        var row = Row("RunImport");
        row["ExchangeType"] = (int)erpexchange.DataExchangeTypeEnum.MoneyS3;
        // An empty settings value gives the same broken-settings message as the malformed "<s>" in
        // ImportItems.
        row["1675564683"] = "";
        DatabaseFolders();
        AssertFailed(Run(row), "1675564842");
    }

    DataStore Store()
    {
        // Builds and loads a RunImport store without running it, so that ImportJob and
        // ExternalToolRunner can be driven directly.
        var row = Row("RunImport");
        row["1675568732"] = "";
        row["i57"] = false; row["i58"] = 0; row["i59"] = false; row["i60"] = false; row["i61"] = 0;
        string file = WriteDataFile(row, new DataTable[0]);
        DataStore store = new DataStore(new Label());
        store.SetFilePath(file);
        store.SetKey(Path.Combine(dir, "tmp_"));
        Assert.True(store.LoadFromXml());
        return store;
    }

    DataTable Definitions()
    {
        // Enumerable.Range(69, 25) adds i69 through i93 as string columns. The unique constraint
        // means a second row with the same i65 and i66 pair would throw.
        DataTable t = Table("def", "i63:int i65 i66 " + string.Join(" ", Enumerable.Range(69, 25).Select(i => "i" + i)));
        t.Constraints.Add(new UniqueConstraint("i2", new[] { t.Columns["i65"], t.Columns["i66"] }));
        return t;
    }

    void Template()
    {
        // After a run, output file i68 carries i23="i4" in place of this empty attribute.
        File.WriteAllText("i27", "<i22 i23=\"\"><i24 i25=\"\" /></i22>");
    }

    [Fact]
    public void ImportJobAddsDefinitionNumberedAfterTheLast()
    {
        Template();
        DataTable defs = Definitions();
        // The existing row is numbered 41 under another name, so the added definition gets 41 + 1
        // = 42.
        DataRow other = defs.NewRow(); other["i63"] = 41; other["i65"] = "i64"; other["i66"] = "other"; defs.Rows.Add(other);
        Directory.CreateDirectory(Path.Combine(dir, "db"));
        Save(Path.Combine(dir, "db", "i0"), defs);
        DataStore store = Store();
        Assert.True(new ImportJob(store, "import1", dir + Path.DirectorySeparatorChar, Path.Combine(dir, "db") + Path.DirectorySeparatorChar).Run());
        DataSet back = new DataSet();
        back.ReadXml(Path.Combine(dir, "db", "i0"));
        DataRow added = back.Tables[0].Select("i66 = 'import1'").Single();
        Assert.Equal(42, added["i63"]);
        Assert.Equal("i70", added["i69"]);
        Assert.Contains("i23=\"i4\"", File.ReadAllText(Path.Combine(dir, "i68")));
    }

    [Fact]
    public void ImportJobUpdatesFoundDefinitionInPlace()
    {
        Template();
        DataTable defs = Definitions();
        // A row named import1 already exists with number 3. With an empty fourth argument the
        // definitions file is read from and written to the working folder, and the row is updated
        // rather than duplicated.
        DataRow found = defs.NewRow(); found["i63"] = 3; found["i65"] = "i64"; found["i66"] = "import1"; found["i69"] = "old"; defs.Rows.Add(found);
        Save("i0", defs);
        DataStore store = Store();
        Assert.True(new ImportJob(store, "import1", dir + Path.DirectorySeparatorChar, "").Run());
        DataSet back = new DataSet();
        back.ReadXml("i0");
        DataRow r = back.Tables[0].Rows.Cast<DataRow>().Single();
        Assert.Equal(3, r["i63"]);
        Assert.Equal("i70", r["i69"]);
    }

    [Fact]
    public void ImportProgramMissingFailsTheRun()
    {
        DataStore store = Store();
        // No import program exists in dir, so RunTool returns false and writes its message to the
        // in-memory row, not to the file.
        ImportTask task = new ImportTask();
        task.Context(store);
        task.SourcePath(dir + Path.DirectorySeparatorChar);
        Assert.False(new ExternalToolRunner(store, task, "file.xml", "import1", true).RunTool());
        Assert.Equal("1675568594", store.GetRow()[Message]);
    }

    // ---- texts ----

    [Fact]
    public void WriteHelpTextFillsTheHelpColumn()
    {
        var row = Row("WriteHelpText");
        // The job fills this empty column with two texts separated by a blank line.
        row["1675565254"] = "";
        DataSet ds = Run(row);
        AssertOk(ds);
        Assert.StartsWith("1675572061" + Environment.NewLine + Environment.NewLine + "1675571699", Result(ds)["1675565254"].ToString());
    }
}
