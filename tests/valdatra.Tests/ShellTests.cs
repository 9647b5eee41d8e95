using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using valdatra;
using Xunit;

public class ShellTests
{
    /// <summary>
    /// The start with a connection to this machine, where no SQL Server answers: the main window
    /// shows the connection error, then the login dialog opens the connection settings; cancelling
    /// both ends the start without an exception and without a connection.
    /// </summary>
    [Fact]
    public void StartWithoutServerShowsConnectionErrorAndConnectionDialog()
    {
        string profile = Path.Combine(Path.GetTempPath(), "ShellTests-" + Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", profile);
        MainApplication app = new MainApplication();
        app.SQLServer.ConnectType = ConnectTypeEnum.Server;
        app.SQLServer.ServerName = "localhost";
        app.SQLServer.ConnectionTimeout = 5;
        app.SQLServer.WriteSettings(app.UserSettingsFileName);

        List<string> shown = new List<string>();
        using (Timer closer = new Timer())
        {
            // Cancels whichever dialog is open on top of the main window.
            closer.Interval = 500;
            closer.Tick += delegate
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => !(f is MainWindow) && !(f is ProgressDialog) && f.Visible);
                if (top == null)
                    return;
                shown.Add(top.GetType().Name);
                top.DialogResult = DialogResult.Cancel;
            };
            closer.Start();
            using (MainWindow main = new MainWindow(app))
                Application.Run(main);
        }

        Assert.True(shown.Count >= 3, string.Join(",", shown));
        Assert.Equal(new[] { "ConnectionDialog", "LoginDialog" }, shown.Skip(shown.Count - 2));
        Assert.False(app.SQLServer.SystemConnected);
    }

    [Fact]
    public void CompareVersionsComparesPartsAsNumbers()
    {
        Assert.Equal(DatabaseContext.CompareVersionStatus.Version1IsHigher, DatabaseContext.CompareVersions("1.10.0.0", "1.9.0.0"));
        Assert.Equal(DatabaseContext.CompareVersionStatus.Version1IsLower, DatabaseContext.CompareVersions("1.9.0.0", "1.10.0.0"));
    }

    [Fact]
    public void CompareVersionsCountsMissingPartsAsZero()
    {
        Assert.Equal(DatabaseContext.CompareVersionStatus.VersionsAreEqual, DatabaseContext.CompareVersions("2.1", "2.1.0.0"));
    }

    [Fact]
    public void IsValidVersionNeedsFourWholeNumbers()
    {
        Assert.True(DatabaseContext.IsValidVersion("1.2.0.15"));
        Assert.False(DatabaseContext.IsValidVersion("1.2.0"));
        Assert.False(DatabaseContext.IsValidVersion("1.2.x.15"));
        Assert.False(DatabaseContext.IsValidVersion("1..0.15"));
        Assert.False(DatabaseContext.IsValidVersion(string.Empty));
    }
}
