/*
 * Lets the user pick a LocalDB version and then starts its setup. ShowReasonEditor opens a
 * DatabaseInfoForm bound to this object and reports whether it closed with OK. ConfigureLocalDb
 * runs a bitness-specific setup program for LocalDB2014OrHigher when that file exists. Otherwise
 * it falls back to RunLocalDbSetup, which copies a program into the temp folder, writes an INI
 * file with the chosen version name there, and starts the copy.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using valdatra;

internal sealed class LocalDbVersionSwitcher : IDisposable
{
    private bool mDisposed;
    private MainApplication mBaseApplication;
    private LocalDBVersionType mCurrentSelectedLocalDBVersion;

    public LocalDbVersionSwitcher(MainApplication _app, LocalDBVersionType _version)
    {
        BaseApplication = _app;
        CurrentSelectedLocalDBVersion = _version;
    }

    public MainApplication BaseApplication
    {
        get { return this.mBaseApplication; }
        set { this.mBaseApplication = value; }
    }

    public LocalDBVersionType CurrentSelectedLocalDBVersion
    {
        get { return this.mCurrentSelectedLocalDBVersion; }
        set { this.mCurrentSelectedLocalDBVersion = value; }
    }

    public bool ShowReasonEditor()
    {
        bool result = false;
        using (DatabaseInfoForm form = new DatabaseInfoForm())
        {
            form.BaseObject = this;
            if (form.ShowDialog() == DialogResult.OK)
            {
                result = true;
            }
        }
        return result;
    }

    public void ConfigureLocalDb()
    {
        string setupPath = string.Empty;
        if (CurrentSelectedLocalDBVersion == LocalDBVersionType.LocalDB2014OrHigher)
        {
            // The 64-bit or 32-bit path is chosen from the operating system's bitness, not the
            // process's.
            setupPath = Environment.Is64BitOperatingSystem
                ? string.Format(StringResources.hic(-1776126224), BaseApplication.ProgramSetupPath)
                : string.Format(StringResources.hic(-1776126442), BaseApplication.ProgramSetupPath);
        }
        if (!string.IsNullOrEmpty(setupPath) && File.Exists(setupPath))
        {
            SettingsContainer.DatabaseSettings.RunExternalProgram(setupPath, true, BaseApplication);
            return;
        }
        RunLocalDbSetup();
    }

    private bool RunLocalDbSetup()
    {
        IniFile iniFile;
        bool result = false;
        // Both paths use the same format, so the file name is identical and only the folder
        // differs.
        string sourcePath = string.Format(StringResources.hic(-1776126246), BaseApplication.ProgramPath);
        string targetPath = string.Format(StringResources.hic(-1776126246), BaseApplication.TempPath);
        try
        {
            // Overwrite is on so an earlier copy is replaced; if the copy fails, the error is
            // shown and the method returns false before any INI is written.
            File.Copy(sourcePath, targetPath, true);
        }
        catch (Exception ex)
        {
            BaseApplication.ShowErrorMessage(ex.Message);
            return result;
        }

        // LocalDB2012 maps to 2012, and every other value maps to 2022, including
        // LocalDB2014OrHigher when its setup file is missing.
        string versionName = SettingsContainer.DatabaseSettings.GetLocalDbVersionName(CurrentSelectedLocalDBVersion == LocalDBVersionType.LocalDB2012 ? 2012 : 2022);
        string emptyValue = string.Empty;
        string settingValue = StringResources.hic(-1776126281);
        iniFile = new IniFile(string.Format(StringResources.hic(-1776126304), BaseApplication.TempPath), true);
        iniFile.WriteValue(StringResources.hic(-1775806108), StringResources.hic(-1776126307), versionName, false);
        iniFile.WriteValue(StringResources.hic(-1775806108), StringResources.hic(-1776126324), emptyValue, false);
        iniFile.WriteValue(StringResources.hic(-1775806108), StringResources.hic(-1776125573), settingValue, false);
        // If saving fails, the INI is closed, the error shown, and the copied program is not
        // started.
        try
        {
            iniFile.Save();
        }
        catch (Exception ex)
        {
            iniFile.Close();
            iniFile = null;
            BaseApplication.ShowErrorMessage(ex.Message);
            return result;
        }
        iniFile.Close();
        iniFile = null;
        // Process.Start returns without waiting, so true means only that the program was launched.
        Process.Start(targetPath);
        result = true;
        return result;
    }

    public void Dispose()
    {
        DisposeManaged(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Nothing is owned here; only the flag is set.
    /// </summary>
    private void DisposeManaged(bool disposing)
    {
        if (!mDisposed)
        {
            mDisposed = true;
        }
    }
}
