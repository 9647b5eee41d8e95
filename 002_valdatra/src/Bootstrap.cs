using System;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using valdatra;

/// <summary>
/// Program entry point: restores a backup when started with the restore switch, reads command-line
/// switches for unattended jobs and the station, then runs the main window.
/// </summary>
internal static class Bootstrap
{
    [DllImport("user32.dll", EntryPoint = "SetProcessDPIAware")]
    private static extern bool SetProcessDpiAware();

    [STAThread]
    private static void Main()
    {
        // DPI awareness is turned on only when the file built from the base directory exists, and
        // only on OS major version 6 or later, where this API exists.
        if (File.Exists(string.Format(StringResources.hic(-1776148744), SettingsContainer.DatabaseSettings.AddTrailingSeparator(AppDomain.CurrentDomain.BaseDirectory))) && Environment.OSVersion.Version.Major >= 6) SetProcessDpiAware();

        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        MainApplication ba = new MainApplication();
        bool hideMainForm = true;

        // Restore mode: the backup is restored before anything connects; the program then starts
        // as usual.
        string restoreFile;
        if (IsRestoreStart(Environment.GetCommandLineArgs(), out restoreFile))
        {
            ba.FilesToDeletedOnExit.Add(restoreFile);
            using (DatabaseInstaller installer = new DatabaseInstaller(ba))
            {
                if (!RestoreDatabase(installer, restoreFile))
                    ba.ShowErrorMessage(installer.ErrorMessage);
            }
        }
        string station = string.Empty;

        // Switches are matched case-insensitively by prefix; each value starts after its
        // two-character switch, and one pair of surrounding quote characters is removed.
        foreach (string arg in Environment.GetCommandLineArgs())
        {
            if (arg.ToLower().StartsWith(StringResources.hic(-1776148779)))
            {
                string idstr = arg.Substring(2);
                if (idstr.StartsWith(StringResources.hic(-1775846484)) && idstr.EndsWith(StringResources.hic(-1775846484)))
                {
                    idstr = idstr.Substring(1, idstr.Length - 2);
                }

                ba.Automatic = new AutomaticJobProfile(ba);
                ba.Automatic.Logger.WriteLog(StringResources.hic(-1776148774));
                // A job profile that fails to load ends the program before any window is created,
                // after the error is shown and logged.
                if (!ba.Automatic.LoadFromFile(idstr))
                {
                    ba.ShowErrorMessage(ba.Automatic.ErrorMessage);
                    ba.Automatic.Logger.WriteLog(StringResources.hic(-1775988396));
                    return;
                }

                continue;
            }

            if (arg.ToLower().StartsWith(StringResources.hic(-1776148825)))
            {
                hideMainForm = false;
                continue;
            }

            if (arg.ToLower().StartsWith(StringResources.hic(-1776148820)))
            {
                station = arg.Substring(2);
                if (station.StartsWith(StringResources.hic(-1775846484)) && station.EndsWith(StringResources.hic(-1775846484)))
                {
                    station = station.Substring(1, station.Length - 2);
                }

                continue;
            }
        }

        if (ba.Automatic != null)
        {
            // The station is applied only after all arguments are read, so its switch may appear
            // before or after the job switch.
            ba.Automatic.ActionCode = station;
        }

        ba.ShowProgressWindow(StringResources.hic(-1775982365), false);

        using (MainWindow main = new MainWindow(ba))
        {
            if (ba.Automatic != null)
            {
                // In unattended mode the window is still run, but fully transparent, borderless
                // and out of the taskbar, unless the show switch was given. Without a job the
                // window is always shown normally.
                if (hideMainForm)
                {
                    main.ShowInTaskbar = false;
                    main.WindowState = FormWindowState.Minimized;
                    main.FormBorderStyle = FormBorderStyle.None;
                    main.Opacity = 0;
                }
            }

            Application.Run(main);
        }
    }

    /// <summary>
    /// ExitConfirmation restarts the program with the restore switch followed by the file of its
    /// restore settings.
    /// </summary>
    internal static bool IsRestoreStart(string[] args, out string settingsFile)
    {
        int index = Array.FindIndex(args, arg => arg.ToLower() == "/restoredatabase");
        settingsFile = index >= 0 && index + 1 < args.Length ? args[index + 1] : null;
        return settingsFile != null;
    }

    /// <summary>
    /// Restores the backup that the settings file names into the database it was made for, then
    /// keeps the catalog in step: a restored agenda is registered in the system database, a
    /// restored system database gets its catalog of agendas rebuilt. False with the installer's
    /// ErrorMessage on the first step that fails.
    /// </summary>
    internal static bool RestoreDatabase(DatabaseInstaller installer, string settingsFile)
    {
        RestoreSettings settings = installer.InfoFile;
        if (!settings.LoadSettings(settingsFile))
        {
            installer.ErrorMessage = settings.ErrorMessage;
            return false;
        }
        try
        {
            using (SqlConnection master = new SqlConnection(settings.MasterConnectionString))
            {
                master.Open();
                if (!installer.CreateDatabase(settings.RestoreDBObjectLocation, master, settings.SQLServerLocalSourcePath, settings.SQLServerLocalSourceFileName, settings.SQLServerLogicalName_DATA, settings.SQLServerPhysicalName_DATA, settings.SQLServerLogicalName_LOG, settings.SQLServerPhysicalName_LOG, settings.SQLServerDatabaseName))
                    return false;
            }
            using (SqlConnection system = new SqlConnection(settings.SystemConnectionString))
            {
                system.Open();
                if (settings.RestoreDBObjectLocation != DBObjectLocationEnum.Agenda)
                    return installer.SyncDatabaseRecords(system, system, settings.ConnectionStringWithVariableDatabaseName);
                using (SqlConnection agenda = new SqlConnection(settings.AgendaConnectionString))
                {
                    agenda.Open();
                    return installer.RegisterDatabase(system, agenda, settings.SQLServerDatabaseName);
                }
            }
        }
        catch (Exception ex)
        {
            installer.ErrorMessage = ex.Message;
            return false;
        }
    }
}
