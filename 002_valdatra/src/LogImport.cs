/*
 * Gathers text log files from a directory into an in-memory table and shows them in a viewer
 * dialog. ConfigureAndImport is the main entry point: it stores the caption, folder and file
 * pattern, fills the table through ImportLogFiles, wraps the object as an inner data row and opens
 * the viewer. LogPath and SearchPattern must be set before ImportLogFiles runs. The record-level
 * overrides call the base version first and then load, save or delete the object through the
 * shared persistence helpers. Opening the form always ends by releasing the object's lock.
 */
using System;
using System.Data;
using System.IO;
using System.Globalization;
using System.Windows.Forms;

using valdatra;

internal sealed class LogImport : BusinessObject
{
    #region PRIVATE

    private string mainCaption;
    private string logPath;
    private string searchPattern;
    /// <summary>
    /// Holds one row per parsed log file. It is created by the constructor, refilled by each import
    /// and disposed in ReleaseResources.
    /// </summary>
    private DataTable logTable;

    /// <summary>
    /// The columns are the row id, the time parsed from the file (CasZapisu) and the remaining file
    /// text (Log).
    /// </summary>
    private void CreateLogTable()
    {
        this.LogTable = new DataTable();
        this.LogTable.Columns.Add("ID", typeof(Guid));
        this.LogTable.Columns.Add("CasZapisu", typeof(DateTime));
        this.LogTable.Columns.Add("Log", typeof(string));
    }

    #endregion
    // /PRIVATE

    #region PROTECTED

    protected override bool Initialize(bool isNew)
    {
        // The base result is ignored, so initialization always reports success.
        base.Initialize(isNew);
        return true;
    }

    protected override bool Validate()
    {
        bool result = false;

        if (!base.Validate())
        {
            return result;
        }

        result = true;

        return result;
    }

    protected override void ReleaseResources(bool disposing)
    {
        // The table is disposed only on an explicit dispose, then nulled, so LogTable is null
        // afterwards.
        if (disposing && this.LogTable != null)
        {
            this.LogTable.Clear();
            this.LogTable.Dispose();
            this.LogTable = null;
        }
        base.ReleaseResources(disposing);
    }

    #endregion
    // /PROTECTED

    #region PUBLIC

    public LogImport(MainApplication BasApl)
    {
        // The object name and location are fixed, and HasAccessRights is false for this object.
        this.BaseApplication = BasApl;
        this.ObjectLocation = DBObjectLocationEnum.Agenda;
        this.ObjectName = "tLogStandard";
        this.ModuleCaption = "Log";
        this.HasAccessRights = false;

        // The table must exist before Initialize and before any import, because ImportLogFiles
        // uses LogTable without a null check.
        this.CreateLogTable();
        this.Initialize(false);
    }

    public string MainCaption { get { return this.mainCaption; } set { this.mainCaption = value; } }
    public string LogPath { get { return this.logPath; } set { this.logPath = value; } }
    public string SearchPattern { get { return this.searchPattern; } set { this.searchPattern = value; } }

    public DataTable LogTable { get { return this.logTable; } set { this.logTable = value; } }

    public override bool Edit() 
    {
        bool result = false;

        if (!base.Edit())
        {
            return result;
        }

        result = this.ShowEditForm();

        return result;
    }

    public override bool Edit(Guid id)
    {
        bool result = false;

        if (!base.Edit(id))
        {
            return result;
        }

        // A load failure is shown to the user here, and the method returns false without opening
        // the form.
        if (!this.LoadRecord(id))
        {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return result;
        }

        result = this.ShowEditForm();

        return result;
    }

    public override bool Create(Guid id)
    {
        bool result = false;

        if (!base.Create(id))
        {
            return result;
        }

        if (!this.LoadRecord(id))
        {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return result;
        }

        // Loads an existing record, then marks the object as new and reinitializes it before
        // showing the form.
        this.IsNew = true;
        this.Initialize(true);

        result = this.ShowEditForm();

        return result;
    }

    public override bool LoadRecord(Guid id)
    {
        bool result = false;

        if (!base.LoadRecord(id))
        {
            return result;
        }

        if (!this.LoadObject(id, this))
        {
            return result;
        }

        result = true;

        return result;
    }

    public override bool Save()
    {
        bool result = false;

        if (!base.Save())
        {
            return result;
        }

        if (!this.SaveObject(this))
        {
            return result;
        }

        result = true;

        return result;
    }

    public override bool Delete(Guid id, bool confirm)
    {
        bool result = false;

        if (!base.Delete(id, confirm))
        {
            return result;
        }

        // The record is loaded first, so a missing id shows an error and nothing is deleted.
        if (!this.LoadRecord(id))
        {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return result;
        }

        result = this.DeleteObject(id, this);

        return result;
    }

    public override bool ShowEditForm()
    {
        bool result = false;

        if (!base.ShowEditForm())
        {
            return result;
        }

        using (LogViewerForm form = new LogViewerForm())
        {
            form.BaseObject = this;
            if (form.ShowDialog() == DialogResult.OK)
            {
                result = true;
            }
        }

        // The lock is released after the dialog closes, whether or not it returned OK.
        this.ReleaseLock();

        return result;
    }

    /// <summary>
    /// Read data to object
    /// </summary>
    public bool ConfigureAndImport(string caption, string path, string pattern)
    {
        // Stores the three settings and flags the object as inner before importing. On failure it
        // shows ErrorMessage and returns false; otherwise the form's result is returned.
        bool result = false;
        this.MainCaption = caption;
        this.LogPath = path;
        this.SearchPattern = pattern;

        this.IsInnerObject = true;
        if (!this.ImportLogFiles())
        {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return result;
        }
        // The data row is built from this object after the import, so it reflects the freshly
        // filled state.
        this.InnerObjectDataRow = this.CreateDataRow(new LogImport[] { this });
        result = this.ShowEditForm();
        return result;
    }

    /// <summary>
    /// Read data to object
    /// </summary>
    public bool ImportLogFiles()
    {
        // Rows.Clear followed by AcceptChanges empties the table and leaves no pending row states
        // from an earlier import.
        this.LogTable.Rows.Clear();
        this.LogTable.AcceptChanges();

        // Directory.GetFiles sits outside the try blocks, so a missing or invalid folder throws to
        // the caller instead of returning false.
        string[] files = Directory.GetFiles(this.LogPath, this.SearchPattern);
        foreach (string file in files)
        {
            try
            {
                // Each file must contain the marker text; the text between the end of the marker
                // and the next "[Version]" is parsed as a date using the invariant culture.
                string marker = "Microsoft Windows";
                string content = File.ReadAllText(file);
                int start = content.IndexOf(marker);
                if (start > -1)
                {
                    start += marker.Length;
                    int end = content.IndexOf("[Version]", start);
                    if (end > -1)
                    {
                        try
                        {
                            DateTime writeTime = Convert.ToDateTime(content.Substring(start, end - start), CultureInfo.InvariantCulture);
                            DataRow row = this.LogTable.NewRow();
                            row["ID"] = Guid.NewGuid();
                            row["CasZapisu"] = writeTime;
                            // The stored log text begins one character after the start of
                            // "[Version]", so it keeps the rest of that tag.
                            row["Log"] = content.Substring(end + 1);
                            this.LogTable.Rows.Add(row);
                        }
                        catch
                        {
                            // only when valid
                        }
                    }
                }
            }
            catch
            {
                // only when valid
            }
        }

        // Any path that reaches this point returns true, even when no files matched or none
        // parsed.
        return true;
    }

    #endregion
    // /PUBLIC
}
