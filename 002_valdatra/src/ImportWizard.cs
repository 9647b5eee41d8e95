/*
 * Reads the first rows of an Excel file, a ';'-separated text file or the clipboard text into a
 * DataTable of string columns, then shows an ImportColumnDialog that is given this wizard.
 * ShowImportDialog drives the flow: clipboard text is first written to a temporary file, then
 * LoadSource and ReadFile open the file with FlexCel and fill the table. A failing step stores a
 * message that ShowImportDialog displays. Dispose releases the table.
 */
using valdatra;
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using FlexCel.Core;
using FlexCel.XlsAdapter;

/// <summary>
/// Importuje data z Clipboardu, Excelu nebo CSV souboru a uloží je do universal data table.
/// </summary>
internal sealed class ImportWizard : IDisposable
{
    /// <summary>
    /// Set once Dispose(bool) has run, so later calls do nothing.
    /// </summary>
    private bool disposed;

    private MainApplication application;

    private ImportSourceTypeEnum sourceType;

    /// <summary>
    /// For clipboard imports this is replaced by the path of the temporary file.
    /// </summary>
    private string filePath;

    private string sheetName;

    private string title;

    /// <summary>
    /// Built by CreateTable with columns named "1" to N. It stays null until a read reaches
    /// CreateTable, and is null again after Dispose.
    /// </summary>
    private DataTable table;

    private ImportColFindTypeEnum findType;

    /// <summary>
    /// Filled by whichever step fails, and read by ShowImportDialog to show the error.
    /// </summary>
    private string errorMessage;

    public ImportWizard(MainApplication application, ImportSourceTypeEnum sourceType, string filePath, string sheetName, ImportColFindTypeEnum findType) {
        this.SetApplication(application);
        this.SetSourceType(sourceType);
        this.SetFilePath(filePath);
        this.SetSheetName(sheetName);
        this.SetFindType(findType);
    }

    public MainApplication GetApplication() {
        return this.application;
    }

    public void SetApplication(MainApplication value) {
        this.application = value;
    }

    public ImportSourceTypeEnum GetSourceType() {
        return this.sourceType;
    }

    public void SetSourceType(ImportSourceTypeEnum value) {
        this.sourceType = value;
    }

    public string GetFilePath() {
        return this.filePath;
    }

    public void SetFilePath(string value) {
        this.filePath = value;
    }

    public string GetSheetName() {
        return this.sheetName;
    }

    public void SetSheetName(string value) {
        this.sheetName = value;
    }

    public string GetTitle() {
        return this.title;
    }

    public void SetTitle(string value) {
        this.title = value;
    }

    public int GetMaxRows() {
        // ReadFile stops after this many rows, so the table never holds more than five rows.
        return 5;
    }

    public DataTable GetTable() {
        return this.table;
    }

    public void SetTable(DataTable value) {
        this.table = value;
    }

    public ImportColFindTypeEnum GetFindType() {
        return this.findType;
    }

    public void SetFindType(ImportColFindTypeEnum value) {
        this.findType = value;
    }

    public string GetErrorMessage() {
        return this.errorMessage;
    }

    private void SetErrorMessage(string value) {
        this.errorMessage = value;
    }

    /// <summary>
    /// Načte zadaný zdroj do universal data table.
    /// </summary>
    public bool ShowImportDialog() {
        bool result = false;
        // Clipboard text must be on disk before LoadSource runs, because every source is read from
        // the path in GetFilePath.
        if (this.GetSourceType() == ImportSourceTypeEnum.Clipboard && !this.SaveClipboardToFile()) {
            this.GetApplication().ShowErrorMessage(this.GetErrorMessage());
            return result;
        }
        if (!this.LoadSource()) {
            this.GetApplication().ShowErrorMessage(this.GetErrorMessage());
            return result;
        }
        // The dialog receives the whole wizard, including its table and settings. Only OK makes
        // the method return true.
        using (ImportColumnDialog dialog = new ImportColumnDialog()) {
            dialog.ImportModel(this);
            if (dialog.ShowDialog() == DialogResult.OK) {
                result = true;
            }
        }
        // This is reached after the dialog closes, whatever its result, so the temporary clipboard
        // file is removed when the application exits.
        if (this.GetSourceType() == ImportSourceTypeEnum.Clipboard) {
            this.GetApplication().FilesToDeletedOnExit.Add(this.GetFilePath());
        }
        return result;
    }

    private bool SaveClipboardToFile() {
        bool result = false;
        // Empty or missing clipboard text is reported through the error message, and nothing is
        // written.
        if (string.IsNullOrEmpty(Clipboard.GetText())) {
            this.SetErrorMessage(StringResources.GetString(-1775913919));
            return result;
        }
        string text = this.GetApplication().TempPath;
        Guid guid = Guid.NewGuid();
        // TempPath is joined directly to a new GUID, which gives a unique file name with no
        // extension.
        this.SetFilePath(text + guid.ToString());
        try {
            // Written with the platform default encoding, the same encoding ReadFile uses to read
            // it back.
            File.WriteAllText(this.GetFilePath(), Clipboard.GetText(), Encoding.Default);
        }
        catch (Exception exception) {
            this.SetErrorMessage(string.Format(StringResources.GetString(-1775913836), exception.Message));
            return result;
        }
        result = true;
        return result;
    }

    private bool LoadSource() {
        bool result = false;
        // The three listed source types go through ReadFile. Any other value skips reading and
        // still returns true, leaving the table as it was.
        switch (this.GetSourceType()) {
            case ImportSourceTypeEnum.Excel:
            case ImportSourceTypeEnum.Clipboard:
            case ImportSourceTypeEnum.CSV:
                if (!this.ReadFile()) {
                    return result;
                }
                break;
        }
        result = true;
        return result;
    }

    private bool ReadFile() {
        XlsFile xlsFile = new XlsFile();
        bool result = false;
        // Excel files are opened natively. CSV files are opened as text split on ';' and clipboard
        // files as text split on tabs, both starting at row 1, column 1 with the default encoding.
        // An open failure records a message with the path and the exception text.
        switch (this.GetSourceType()) {
            case ImportSourceTypeEnum.Excel:
                try {
                    xlsFile.Open(this.GetFilePath());
                }
                catch (Exception ex) {
                    this.SetErrorMessage(string.Format(StringResources.GetString(-1775913209), this.GetFilePath(), ex.Message));
                    return result;
                }
                break;
            case ImportSourceTypeEnum.CSV:
                try {
                    Encoding encoding = Encoding.Default;
                    xlsFile.Open(this.GetFilePath(), TFileFormats.Text, ';', 1, 1, null, encoding, true);
                }
                catch (Exception ex) {
                    this.SetErrorMessage(string.Format(StringResources.GetString(-1775913209), this.GetFilePath(), ex.Message));
                    return result;
                }
                break;
            case ImportSourceTypeEnum.Clipboard:
                try {
                    Encoding encoding = Encoding.Default;
                    xlsFile.Open(this.GetFilePath(), TFileFormats.Text, '\t', 1, 1, null, encoding, true);
                }
                catch (Exception ex) {
                    this.SetErrorMessage(string.Format(StringResources.GetString(-1775913070), this.GetFilePath(), ex.Message));
                    return result;
                }
                break;
        }
        int row = 1;
        int rowCount = xlsFile.RowCount;
        int columnCount = xlsFile.ColCount;
        // Columns beyond 255 are dropped; for example, a 300-column sheet yields 255 table
        // columns.
        if (columnCount > 255) {
            columnCount = 255;
        }
        // With no columns there is nothing to import. Clipboard input and files get separate
        // messages.
        if (columnCount < 1) {
            if (this.GetSourceType() == ImportSourceTypeEnum.Clipboard) {
                this.SetErrorMessage(StringResources.GetString(-1775913459));
            } else {
                this.SetErrorMessage(string.Format(StringResources.GetString(-1775912658), this.GetFilePath()));
            }
            xlsFile = null;
            return result;
        }
        this.CreateTable(columnCount);
        string text = string.Empty;
        // A do-while body runs once before the row check, so row 1 is read even when RowCount is
        // zero. The loop then stops at GetMaxRows or at the last row: a 12-row file gives 5 table
        // rows, and a 3-row file gives 3.
        do {
            if (row > this.GetMaxRows()) {
                break;
            }
            DataRow dataRow = this.GetTable().NewRow();
            for (int i = 1; i <= columnCount; i++) {
                text = string.Empty;
                try {
                    // A cell that throws while being read is stored as an empty string instead of
                    // aborting the import.
                    text = XlsCellHelper.GetCellText(xlsFile, row, i);
                }
                catch {
                }
                // The column name matches the name CreateTable gave it, so cell i lands in column
                // "i".
                dataRow[i.ToString()] = text;
            }
            this.GetTable().Rows.Add(dataRow);
            row++;
        } while (row <= rowCount);
        xlsFile = null;
        result = true;
        return result;
    }

    private void CreateTable(int columnCount) {
        this.SetTable(new DataTable());
        // Column names are the 1-based column numbers as strings, matching the indexes ReadFile
        // uses.
        for (int i = 1; i <= columnCount; i++) {
            this.GetTable().Columns.Add(i.ToString(), typeof(string));
        }
    }

    public void Dispose() {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected void Dispose(bool disposing) {
        if (!this.disposed) {
            // The table is cleared, disposed and dropped only when disposing is true.
            if (disposing && this.GetTable() != null) {
                this.GetTable().Clear();
                this.GetTable().Dispose();
                this.SetTable(null);
            }
            this.disposed = true;
        }
    }
}
