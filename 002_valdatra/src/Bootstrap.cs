using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using valdatra;

/// <summary>
/// Program entry point: reads command-line switches for unattended jobs and the station, then runs
/// the main window.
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
}
