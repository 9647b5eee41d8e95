/*
 * Tests reading an import source in the import wizard and packing a data-exchange package with
 * ZipArchiver, using only files in a temporary folder and no database. xUnit creates a new
 * instance for each test, so each test gets its own folder: the constructor creates it and Dispose
 * deletes it with all its contents. The wizard tests call the private LoadSource method through
 * reflection, then check GetTable on success or GetErrorMessage on refusal. The archive tests list
 * files with AddFile, pack them with CreateArchive and unpack them with ExtractArchive; each step
 * returns false on failure and leaves the reason in GetErrorMessage.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Text;
using valdatra;
using Xunit;

/// <summary>
/// Imports and exports without a database: the import wizard's reader of an Excel or CSV file
/// and the zip archive of the data-exchange package.
/// </summary>
public class ImportExportTests : IDisposable
{
    /// <summary>
    /// The GUID in "N" format (32 hex digits, no hyphens) gives each test instance a folder name
    /// that no other instance shares.
    /// </summary>
    private readonly string folder = Path.Combine(Path.GetTempPath(), "importexport-" + Guid.NewGuid().ToString("N"));

    public ImportExportTests()
    {
        Directory.CreateDirectory(folder);
    }

    public void Dispose()
    {
        // The recursive delete also removes subfolders and archives that a test created, such as
        // "out", "in" and package.cmx.
        Directory.Delete(folder, true);
    }

    /// <summary>
    /// The wizard reads a semicolon CSV into a table of text columns named by their numbers, and
    /// its preview stops after five rows.
    /// </summary>
    [Fact]
    public void ImportWizardReadsCsvPreview()
    {
        string file = Path.Combine(folder, "items.csv");
        StringBuilder text = new StringBuilder();
        // Seven rows are written so that the five-row preview limit shows: rows 6 and 7 must not
        // appear in the table.
        for (int i = 1; i <= 7; i++)
            text.AppendLine("Item " + i + ";" + i + ";0012");
        File.WriteAllText(file, text.ToString(), Encoding.Default);

        using (ImportWizard wizard = new ImportWizard(new MainApplication(), ImportSourceTypeEnum.CSV, file, "items", ImportColFindTypeEnum.Name))
        {
            // The reading step of ShowImportDialog, run without the column dialog it opens next.
            bool loaded = (bool)typeof(ImportWizard).GetMethod("LoadSource", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(wizard, null);

            Assert.True(loaded);
            DataTable table = wizard.GetTable();
            // Columns are named by their position, "1" to "3", not by any header, so values are
            // read by those names, as the next assertions do.
            Assert.Equal(new[] { "1", "2", "3" }, new[] { table.Columns[0].ColumnName, table.Columns[1].ColumnName, table.Columns[2].ColumnName });
            Assert.Equal(5, table.Rows.Count);
            // Row index 4 is the fifth line written and the last one the preview keeps.
            Assert.Equal("Item 5", table.Rows[4]["1"]);
        }
    }

    /// <summary>
    /// The wizard reads the first sheet of an .xlsx into its text columns: text as it stands,
    /// numbers in the installation's format, a missing cell as empty text.
    /// </summary>
    [Fact]
    public void ImportWizardReadsExcelWorkbook()
    {
        string file = Path.Combine(folder, "items.xlsx");
        // A minimal .xlsx package is built by hand. Disposing the ZipArchive before the wizard
        // opens the file writes the zip's central directory; without it the file would not be a
        // readable zip.
        using (ZipArchive zip = new ZipArchive(File.Create(file), ZipArchiveMode.Create))
        {
            const string package = "http://schemas.openxmlformats.org/package/2006/";
            const string office = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
            const string main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
            // Entry names and their XML contents alternate in this array, so the loop steps by two
            // and writes parts[i + 1] into the entry named parts[i].
            string[] parts =
            {
                "[Content_Types].xml", "<Types xmlns=\"" + package + "content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>",
                "_rels/.rels", "<Relationships xmlns=\"" + package + "relationships\"><Relationship Id=\"rId1\" Type=\"" + office + "/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>",
                "xl/workbook.xml", "<workbook xmlns=\"" + main + "\" xmlns:r=\"" + office + "\"><sheets><sheet name=\"Items\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>",
                "xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"" + package + "relationships\"><Relationship Id=\"rId1\" Type=\"" + office + "/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>",
                "xl/worksheets/sheet1.xml", "<worksheet xmlns=\"" + main + "\"><sheetData>"
                    + "<row r=\"1\"><c r=\"A1\" t=\"inlineStr\"><is><t>Bolt</t></is></c><c r=\"B1\"><v>2.5</v></c><c r=\"C1\" t=\"inlineStr\"><is><t>0012</t></is></c></row>"
                    + "<row r=\"2\"><c r=\"A2\" t=\"inlineStr\"><is><t>Nut</t></is></c></row></sheetData></worksheet>",
            };
            // Each StreamWriter is disposed after its entry is written, which closes that entry
            // before the next CreateEntry call.
            for (int i = 0; i < parts.Length; i += 2)
                using (StreamWriter writer = new StreamWriter(zip.CreateEntry(parts[i]).Open()))
                    writer.Write(parts[i + 1]);
        }

        using (ImportWizard wizard = new ImportWizard(new MainApplication(), ImportSourceTypeEnum.Excel, file, "items", ImportColFindTypeEnum.Name))
        {
            bool loaded = (bool)typeof(ImportWizard).GetMethod("LoadSource", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(wizard, null);

            // Passing the wizard's error message as the assertion message shows why loading was
            // refused when the test fails.
            Assert.True(loaded, wizard.GetErrorMessage());
            DataTable table = wizard.GetTable();
            Assert.Equal(3, table.Columns.Count);
            Assert.Equal(2, table.Rows.Count);
            // The number is expected in the current culture, for example "2,5" where the decimal
            // separator is a comma. "0012" is an inline string, so its leading zeros must stay.
            Assert.Equal(new object[] { "Bolt", 2.5.ToString(CultureInfo.CurrentCulture), "0012" }, table.Rows[0].ItemArray);
            // Row 2 defines only A2, so the missing B2 and C2 must come back as empty strings,
            // which keeps the table at three columns.
            Assert.Equal(new object[] { "Nut", string.Empty, string.Empty }, table.Rows[1].ItemArray);
        }
    }

    /// <summary>A CSV without any value is refused with a message.</summary>
    [Fact]
    public void ImportWizardRefusesEmptySource()
    {
        string file = Path.Combine(folder, "empty.csv");
        // A zero-length file holds no values, so LoadSource must return false and set a non-empty
        // message.
        File.WriteAllText(file, string.Empty);

        using (ImportWizard wizard = new ImportWizard(new MainApplication(), ImportSourceTypeEnum.CSV, file, "empty", ImportColFindTypeEnum.Name))
        {
            bool loaded = (bool)typeof(ImportWizard).GetMethod("LoadSource", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(wizard, null);

            Assert.False(loaded);
            Assert.False(string.IsNullOrEmpty(wizard.GetErrorMessage()));
        }
    }

    /// <summary>The files of a data-exchange package come back unchanged from its password-protected zip.</summary>
    [Fact]
    public void DataExchangePackageRoundTrip()
    {
        string source = Path.Combine(folder, "out");
        string target = Path.Combine(folder, "in");
        Directory.CreateDirectory(source);
        Directory.CreateDirectory(target);
        File.WriteAllText(Path.Combine(source, "header.ini"), "[Package]\r\nProgramVersion=1.0\r\n");
        File.WriteAllText(Path.Combine(source, "addresses.xml"), "<Data><Adresar><Id>1</Id></Adresar></Data>");
        string archive = Path.Combine(folder, "package.cmx");

        ZipArchiver packer = new ZipArchiver(archive, source);
        // The extracting side sets the same password as the packing side, so that it can read the
        // protected entries.
        packer.SetPassword("secret");
        // AddFile takes names relative to the source folder given to the constructor.
        packer.AddFile("header.ini");
        packer.AddFile("addresses.xml");
        Assert.True(packer.CreateArchive(), packer.GetErrorMessage());

        ZipArchiver unpacker = new ZipArchiver(archive, target);
        unpacker.SetPassword("secret");
        Assert.True(unpacker.ExtractArchive(), unpacker.GetErrorMessage());

        Assert.Equal(File.ReadAllText(Path.Combine(source, "addresses.xml")), File.ReadAllText(Path.Combine(target, "addresses.xml")));
        Assert.Equal(File.ReadAllText(Path.Combine(source, "header.ini")), File.ReadAllText(Path.Combine(target, "header.ini")));
    }

    /// <summary>A listed file that is missing stops the packing: no archive, not even an earlier one, stays.</summary>
    [Fact]
    public void PackageWithMissingFileLeavesNoArchive()
    {
        string archive = Path.Combine(folder, "package.cmx");
        // A file already at the archive path shows that a failed CreateArchive removes it and does
        // not leave stale content.
        File.WriteAllText(archive, "earlier archive");

        // The test folder itself is the source folder, and missing.xml is never written there.
        ZipArchiver packer = new ZipArchiver(archive, folder);
        packer.AddFile("missing.xml");

        Assert.False(packer.CreateArchive());
        Assert.False(File.Exists(archive));
        Assert.False(string.IsNullOrEmpty(packer.GetErrorMessage()));
    }
}
