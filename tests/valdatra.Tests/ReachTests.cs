using System;
using System.IO;
using Xunit;

public class ReachTests
{
    /// <summary>
    /// The restart that ExitConfirmation schedules (/RestoreDatabase "file") hands its settings file
    /// to DatabaseInstaller; with no server answering, the restore stops at the connection with the
    /// reason in the installer's ErrorMessage.
    /// </summary>
    [Fact]
    public void RestoreSwitchHandsSettingsFileToInstaller()
    {
        MainApplication application = new MainApplication();
        string file = Path.GetTempFileName();
        try
        {
            using (RestoreSettings saved = new RestoreSettings(application))
            {
                saved.MasterConnectionString = "Data Source=localhost,1;Connect Timeout=1;User ID=sa;Password=x";
                saved.AgendaConnectionString = saved.SystemConnectionString = saved.ConnectionStringWithVariableDatabaseName = saved.MasterConnectionString;
                saved.SQLServerDatabaseName = "AGENDA1";
                Assert.True(saved.SaveSettings(file));
            }

            string settingsFile;
            Assert.True(Bootstrap.IsRestoreStart(new[] { "valdatra.exe", "/RestoreDatabase", file }, out settingsFile));
            using (DatabaseInstaller installer = new DatabaseInstaller(application))
            {
                Assert.False(Bootstrap.RestoreDatabase(installer, settingsFile));
                Assert.Equal("AGENDA1", installer.InfoFile.SQLServerDatabaseName);
                Assert.False(string.IsNullOrEmpty(installer.ErrorMessage));
            }
            Assert.False(Bootstrap.IsRestoreStart(new[] { "valdatra.exe", "/RestoreDatabase" }, out settingsFile));
        }
        finally
        {
            File.Delete(file);
        }
    }
}
