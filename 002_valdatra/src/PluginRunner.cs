/*
 * Finds, loads and runs plugin libraries named *.EW.dll in the program folder. ListPluginFiles
 * returns bare names, and LoadPlugin turns such a name back into a path. LoadPlugin then checks
 * that the file's major version matches, creates the library's plugin class and stores it in
 * CurrentPlugin. LoadPluginProperties and RunPlugin both work on that stored instance, so a plugin
 * must be loaded before it is run. RunPlugin writes the application's context to an INI file and
 * hands its path and the database connections to the plugin. It then queues the files the plugin
 * reports for deletion at exit. Load failures are reported through ErrorMessage, and failures
 * inside the plugin through an error dialog.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using PluginContracts;
using valdatra;

internal sealed class PluginRunner : IDisposable
{
    public PluginRunner(MainApplication application)
    {
        this.BaseApplication = application;
    }

    public MainApplication BaseApplication
    {
        get
        {
            return this.application;
        }
        set
        {
            this.application = value;
        }
    }

    /// <summary>
    /// Set by LoadPlugin, which replaces any earlier instance; this is the instance that
    /// LoadPluginProperties reads and RunPlugin runs. A LoadPlugin that finds no plugin type leaves
    /// it null, and Dispose clears it.
    /// </summary>
    public IPluginBase CurrentPlugin
    {
        get
        {
            return this.currentPlugin;
        }
        set
        {
            this.currentPlugin = value;
        }
    }

    /// <summary>
    /// Holds the reason for the last failed LoadPlugin. A successful load does not clear it, so
    /// read it only after a false result.
    /// </summary>
    public string ErrorMessage
    {
        get
        {
            return this.errorMessage;
        }
        private set
        {
            this.errorMessage = value;
        }
    }

    /// <summary>
    /// Example: Report.EW.dll becomes Report, the form that LoadPlugin and LoadPluginProperties
    /// expect. Both Replace calls remove every occurrence of their text, not only the trailing
    /// suffix.
    /// </summary>
    public List<string> ListPluginFiles()
    {
        List<string> list = new List<string>();
        foreach (string fileName in Directory.GetFiles(this.BaseApplication.ProgramPath, "*.EW.dll"))
        {
            string text = Path.GetFileName(fileName);
            text = text.Replace(".dll", string.Empty);
            text = text.Replace(".EW", string.Empty);
            list.Add(text);
        }
        return list;
    }

    /// <summary>
    /// Loads the named plugin and, on success, lets it fill the out values. If loading fails, they
    /// keep the empty defaults set below and the reason is in ErrorMessage. As a side effect, the
    /// loaded plugin becomes CurrentPlugin, ready for RunPlugin.
    /// </summary>
    public bool LoadPluginProperties(string pluginName, out Guid pluginId, out string name, out string description, out int version, out string author, out bool flag)
    {
        pluginId = default(Guid);
        name = string.Empty;
        description = string.Empty;
        version = 0;
        author = string.Empty;
        flag = false;
        bool result = false;
        if (!this.LoadPlugin(pluginName))
        {
            return result;
        }
        this.CurrentPlugin.GetPluginProperties(out pluginId, out name, out description, out version, out author, out flag);
        result = true;
        return result;
    }

    /// <summary>
    /// Writes the run context under the Agenda section of the INI file at iniFilePath, then calls
    /// DoWork on CurrentPlugin. The result is true even when the plugin throws; that failure is
    /// only shown to the user in an error dialog. The XML document is passed by reference, so the
    /// plugin may replace it.
    /// </summary>
    public bool RunPlugin(ref XmlDocument document, string iniFilePath, string caption, bool mandatory, Control owner, string pluginParams, Guid pluginId, List<Guid> selectedIds)
    {
        IniFile settings = new IniFile(iniFilePath, false);
        settings.WriteValue("Agenda", "Mandatory", mandatory, false);
        settings.WriteValue("Agenda", "Caption", caption, false);
        settings.WriteValue("Agenda", "FromDate", Convert.ToString(SettingsContainer.DatabaseSettings.MinDate, CultureInfo.InvariantCulture), false);
        settings.WriteValue("Agenda", "SQLServerLogTimeout", this.BaseApplication.SQLServer.ConnectionTimeout, false);
        settings.WriteValue("Agenda", "SqlServerCommandTimeout", this.BaseApplication.SQLServer.CommandTimeout, false);
        settings.WriteValue("Agenda", "ProgVersion", this.BaseApplication.ProgramVersion, false);
        settings.WriteValue("Agenda", "ProgPath", this.BaseApplication.ProgramPath, false);
        settings.WriteValue("Agenda", "TempPath", this.BaseApplication.TempPath, false);
        settings.WriteValue("Agenda", "SharedFolderPath", this.BaseApplication.DocumentSharedFolderPath, false);
        settings.WriteValue("Agenda", "UserID", this.BaseApplication.CurrentUser.Id.ToString(), false);
        settings.WriteValue("Agenda", "IsAdmin", this.BaseApplication.CurrentUser.IsAdministrator, false);
        settings.WriteValue("Agenda", "AgendaID", this.BaseApplication.CurrentAgenda.Id.ToString(), false);
        settings.WriteValue("Agenda", "LicenceKey", this.BaseApplication.LicenceInfo.LicenceAddCode, false);
        settings.WriteValue("Agenda", "LicenceExpDate", Convert.ToString(this.BaseApplication.LicenceInfo.LicenceExpirationDate, CultureInfo.InvariantCulture), false);
        settings.WriteValue("Agenda", "LicenceStatus", (int)this.BaseApplication.LicenceInfo.LicenceStatus, false);
        settings.WriteValue("Agenda", "LicenceSubscribition", this.BaseApplication.LicenceInfo.LicenceSubscription, false);
        settings.WriteValue("Agenda", "IsAutomatic", this.BaseApplication.Automatic != null, false);
        settings.WriteValue("Agenda", "PluginID", pluginId.ToString(), false);
        // selectedIds is stored in the file as PluginParams, while the pluginParams argument is
        // passed to DoWork directly.
        settings.WriteValue("Agenda", "PluginParams", SettingsContainer.DatabaseSettings.GuidListToString(selectedIds), false);
        settings.WriteValue("Agenda", "AppCommandLine", Environment.CommandLine, false);
        // The file is saved before DoWork, so the plugin can read the values just written from the
        // path given by settings.GetFilePath().
        settings.Save();
        List<string> list = new List<string>();
        try
        {
            // If no plugin was loaded, CurrentPlugin is null and this call throws inside the try,
            // so the failure is reported like a plugin error.
            this.CurrentPlugin.DoWork(ref document, settings.GetFilePath(), this.BaseApplication.SQLServer.AgendaConnection, this.BaseApplication.SQLServer.SystemConnection, out list, owner, pluginParams);
            // Paths the plugin returns are queued for deletion when the application exits; nothing
            // is queued if DoWork throws.
            foreach (string text in list)
            {
                this.BaseApplication.FilesToDeletedOnExit.Add(text);
            }
        }
        catch (Exception ex)
        {
            this.BaseApplication.ShowErrorMessage(string.Format("Chyba spuštìní pluginu.\nModul pluginu hlásí chybu: {0}", ex.Message));
        }
        return true;
    }

    /// <summary>
    /// Returns true only when the file exists, its major version matches pluginMajorVersion and the
    /// plugin type can be created. Every other outcome sets ErrorMessage and returns false.
    /// </summary>
    public bool LoadPlugin(string pluginName)
    {
        bool result = false;
        // The name is the one ListPluginFiles gives: ".EW.dll" is added back.
        string text = string.Format("{0}\\{1}.EW.dll", this.BaseApplication.ProgramPath, pluginName);
        if (!File.Exists(text))
        {
            this.ErrorMessage = string.Format("K dokumentu typu '{0}' nenalezena žádná DLL.", pluginName);
            return result;
        }
        try
        {
            string fileVersion = FileVersionInfo.GetVersionInfo(text).FileVersion;
            if (fileVersion.Split(new char[] { '.' })[0] != this.pluginMajorVersion.ToString())
            {
                this.ErrorMessage = string.Format("K dokumentu typu '{0}' je DLL nìjaké starší verze.", pluginName);
                return false;
            }
        }
        catch
        {
            this.ErrorMessage = string.Format("Pro dokument typu '{0}' nelze naèíst verzi DLL.", pluginName);
            return false;
        }
        try
        {
            Assembly assembly = Assembly.LoadFile(text);
            // The library must contain a valdatra.ClassPlugin type implementing IPluginBase; a
            // wrong type makes the cast throw, and the message reports it.
            this.CurrentPlugin = (IPluginBase)assembly.CreateInstance("valdatra.ClassPlugin");
            // CreateInstance returns null when the assembly has no type of that name, which leaves
            // CurrentPlugin null as well.
            if (this.CurrentPlugin == null)
            {
                this.ErrorMessage = string.Format("V modulu pro dokument typu '{0}' nebyl nalezen typ pluginu.", pluginName);
                return false;
            }
        }
        catch (Exception ex)
        {
            this.ErrorMessage = string.Format("Chyba pøi naèítání modulu pro dokument typu '{0}', modul hlásí: '{1}'", pluginName, ex.Message);
            return false;
        }
        result = true;
        return result;
    }

    public void Dispose()
    {
        this.ReleaseResources(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The disposed flag makes repeated calls do nothing. Only the reference to the plugin instance
    /// is dropped; nothing here unloads the assembly.
    /// </summary>
    protected void ReleaseResources(bool disposing)
    {
        if (!this.disposed)
        {
            if (disposing)
            {
                this.CurrentPlugin = null;
            }
            this.disposed = true;
        }
    }

    private bool disposed;

    private MainApplication application;

    private IPluginBase currentPlugin;

    private string errorMessage;

    /// <summary>
    /// The major version a plugin file must have. It is compared as text with the part of the file
    /// version before the first dot.
    /// </summary>
    private int pluginMajorVersion = 2;
}
