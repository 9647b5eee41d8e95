/*
 * Manages a settings record that lives in the system database location, plus a document
 * shared-folder path kept in the user settings INI file. LoadRecord and Save handle the database
 * part through LoadObject and SaveObject. They then read or write the path in the INI file and
 * copy the normalized path to BaseApplication. Edit, Create and Delete each call LoadRecord before
 * they act, and ShowEditForm releases the record lock when the dialog closes.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Xml.Serialization;
using valdatra;

internal sealed class DocumentSettingsObject : BusinessObject
{
    /// <summary>
    /// Holds the NormalizePath form of the path after a load or save, and an empty string when the
    /// INI file has no value.
    /// </summary>
    private string documentSharedFolderPath;

    public DocumentSettingsObject(MainApplication application)
    {
        BaseApplication = application;
        ObjectLocation = DBObjectLocationEnum.System;
        ObjectName = StringResources.GetString(-1776133313);
        ModuleCaption = StringResources.GetString(-1776072471);
        HasAccessRights = true;
        Initialize(false);
    }

    public string DocumentSharedFolderPath
    {
        get { return documentSharedFolderPath; }
        set { documentSharedFolderPath = value; }
    }

    public override bool Edit()
    {
        bool result = false;

        if (!base.Edit())
            return result;

        result = ShowEditForm();

        return result;
    }

    /// <summary>
    /// If the load fails, the error is shown and the method returns false without opening the form.
    /// </summary>
    public override bool Edit(Guid id)
    {
        bool result = false;

        if (!base.Edit(id))
            return result;

        if (!LoadRecord(id))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return result;
        }

        result = ShowEditForm();

        return result;
    }

    public override bool Create(Guid id)
    {
        bool result = false;

        if (!base.Create(id))
            return result;

        if (!LoadRecord(id))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return result;
        }

        // The loaded values, including the folder path, act as a template: marking the record new
        // and reinitializing makes the next save create a record instead of overwriting the
        // source.
        IsNew = true;
        Initialize(true);

        result = ShowEditForm();

        return result;
    }

    public override bool LoadRecord(Guid id)
    {
        bool result = false;

        if (!base.LoadRecord(id))
            return result;

        if (!LoadObject(id, this))
            return result;
        // The path is read only after the database object has loaded, so a failed LoadObject
        // leaves both the field and BaseApplication's path unchanged.
        IniFile settingsFile = new IniFile(BaseApplication.UserSettingsFileName, true);
        DocumentSharedFolderPath = settingsFile.ReadValue(StringResources.GetString(-1775813685), StringResources.GetString(-1776070758), String.Empty);
        settingsFile.Close();
        settingsFile = null;

        // An empty path is kept as empty rather than passed through NormalizePath.
        if (!String.IsNullOrEmpty(DocumentSharedFolderPath))
            DocumentSharedFolderPath = SettingsContainer.DatabaseSettings.NormalizePath(DocumentSharedFolderPath);
        BaseApplication.DocumentSharedFolderPath = DocumentSharedFolderPath;

        result = true;
        return result;
    }

    public Guid GetNewId()
    {
        // The unboxing cast throws unless the scalar query returns a Guid.
        object value = SettingsContainer.DatabaseSettings.ExecuteScalar(StringResources.GetString(-1776133333), BaseApplication.SQLServer.SystemConnection, null, new object[0]);
        return (Guid)value;
    }

    public override bool Save()
    {
        bool result = false;

        if (!base.Save())
            return result;

        if (!SaveObject(this))
            return result;

        // The INI file is written only after SaveObject succeeds, so a failed database save
        // changes neither the file nor the application's path.
        if (!String.IsNullOrEmpty(DocumentSharedFolderPath))
            DocumentSharedFolderPath = SettingsContainer.DatabaseSettings.NormalizePath(DocumentSharedFolderPath);

        IniFile settingsFile = new IniFile(BaseApplication.UserSettingsFileName, true);
        settingsFile.WriteValue(StringResources.GetString(-1775813685), StringResources.GetString(-1776070758), DocumentSharedFolderPath, false);
        settingsFile.Save();
        settingsFile.Close();
        settingsFile = null;

        BaseApplication.DocumentSharedFolderPath = DocumentSharedFolderPath;

        result = true;
        return result;
    }

    public override bool Delete(Guid id, bool confirm)
    {
        bool result = false;

        if (!base.Delete(id, confirm))
            return result;

        // The load also re-reads the INI path and copies it to BaseApplication before the record
        // is deleted.
        if (!LoadRecord(id))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return result;
        }

        result = DeleteObject(id, this);

        return result;
    }

    public override bool ShowEditForm()
    {
        bool result = false;

        if (!base.ShowEditForm())
            return result;

        using (SharedFolderSettingsForm form = new SharedFolderSettingsForm())
        {
            form.BaseObject = this;

            if (form.ShowDialog() == DialogResult.OK)
                result = true;
        }

        // Runs whether the dialog returned OK or not, so the lock is released after every edit
        // session.
        ReleaseLock();

        return result;
    }

    protected override bool Initialize(bool isNew)
    {
        base.Initialize(isNew);
        // Reports success whatever the base initialization does.
        return true;
    }

    protected override bool Validate()
    {
        bool result = false;

        if (!base.Validate())
            return result;

        result = true;

        return result;
    }

    protected override void ReleaseResources(bool disposing)
    {
        base.ReleaseResources(disposing);
    }
}
