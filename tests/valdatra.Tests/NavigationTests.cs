using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using valdatra;
using Xunit;

/// <summary>
/// The main window's navigation behind login: the session holds the user, agenda, firm card and
/// global settings as the login and agenda opening set them, with the connection settings at
/// localhost. The window is not shown, so its start sequence (connect, log in) does not run.
/// </summary>
public class NavigationTests : IDisposable
{
    private readonly MainApplication app;
    private readonly MainWindow main;
    private readonly List<string> dialogs = new List<string>();

    public NavigationTests()
    {
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "NavigationTests-" + Guid.NewGuid().ToString("N")));
        app = new MainApplication();
        app.SQLServer.ConnectType = ConnectTypeEnum.Server;
        app.SQLServer.ServerName = "localhost";
        app.SQLServer.AgendaDatabaseName = "demo";
        app.CurrentUser = new UserRecord(app) { LoginName = "admin", UserCanChangePwd = true };
        app.CurrentAgenda = new AgendaDatabase(app, false) { Name = "Demo", DatabaseName = "demo" };
        app.CurrentFirma = new Agenda(app);
        app.CurrentGlobalniNastaveni = new SalesDefaultsSettings(app);
        main = new MainWindow(app);
        main.CreateControl();
    }

    public void Dispose()
    {
        main.Dispose();
    }

    /// <summary>Clicks a toolbar button; a modal dialog it opens is recorded and cancelled.</summary>
    private void Click(Func<ToolStripItem, bool> which)
    {
        ToolStrip toolbar = (ToolStrip)main.Controls.Find("moduleToolStrip", false)[0];
        ToolStripItem button = toolbar.Items.Cast<ToolStripItem>().Single(which);
        Assert.True(button.Enabled, button.Name);
        Run(button.PerformClick);
    }

    /// <summary>Runs the action; a modal dialog it opens is recorded and cancelled.</summary>
    private void Run(Action action)
    {
        using (Timer closer = new Timer())
        {
            closer.Interval = 200;
            closer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.TopLevel && f.Visible && f != main).ToList())
                {
                    dialogs.Add(dialog.GetType().Name);
                    dialog.DialogResult = DialogResult.Cancel;
                }
            };
            closer.Start();
            action();
        }
    }

    private Control Hosted
    {
        get { return main.ContentPanel.Controls.Cast<Control>().SingleOrDefault(); }
    }

    [Fact]
    public void SettingsButtonHostsDashboard()
    {
        Click(b => b.Name == "settingsButton");
        Assert.IsType<MainForm2>(Hosted);
        Assert.Empty(dialogs);
    }

    [Fact]
    public void InfoButtonHostsHelpWindowInPlaceOfDashboard()
    {
        Click(b => b.Name == "settingsButton");
        Click(b => b.Name == "infoButton");
        Assert.IsType<InfoForm>(Hosted);
    }

    [Fact]
    public void PasswordButtonOpensPasswordChangeOfUser()
    {
        Click(b => b.Name == "passwordButton");
        Assert.Equal(new[] { "PasswordChangeForm" }, dialogs);
    }

    [Fact]
    public void ServiceButtonOpensServiceTools()
    {
        Click(b => b.Name == "serviceButton");
        Assert.Equal(new[] { "MainForm3" }, dialogs);
    }

    /// <summary>
    /// A user without the right to a module gets the program's message; no list is hosted and the
    /// dashboard shown before stays.
    /// </summary>
    [Fact]
    public void ModuleWithoutAccessRightIsRefusedAndDashboardStays()
    {
        Click(b => b.Name == "settingsButton");
        Click(b => b.Tag is ProgramModuleEnum && (ProgramModuleEnum)b.Tag == ProgramModuleEnum.Adresar);
        Assert.Equal(new[] { "MessageBoxForm" }, dialogs);
        Assert.IsType<MainForm2>(Hosted);
    }

    /// <summary>
    /// The dashboard's agenda-exchange tile opens the exchange window of a record that lives in its
    /// own data row (no table behind it). With no database the window's load stops where it reads
    /// the stored exchange type; that error goes to the thread-exception handler (on a desktop, the
    /// exception dialog) and the window opens.
    /// </summary>
    [Fact]
    public void AgendaExchangeTileOpensExchangeWindow()
    {
        Click(b => b.Name == "settingsButton");
        MenuTile tile = (MenuTile)Hosted.Controls.Find("LbpnLbas", true)[0];
        MouseEventArgs press = new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0);
        System.Threading.ThreadExceptionEventHandler shown = delegate { };
        Application.ThreadException += shown;
        try
        {
            Run(delegate
            {
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tile, new object[] { press });
                typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tile, new object[] { press });
            });
        }
        finally
        {
            Application.ThreadException -= shown;
        }
        Assert.Equal(new[] { "DataExchangeSettingsForm" }, dialogs);
    }
}
