/*
 * Once the form is shown, the window starts either an unattended job from the application's
 * Automatic profile or an interactive login, and closes itself when the start fails or the job has
 * ended. Both paths go through LoginManager and hand it OpenAgenda as a callback. OpenAgenda loads
 * the agenda, firm card and global settings into the shared MainApplication. The content panel
 * holds at most one module at a time, kept in activeModule. Each opener replaces it, and
 * CloseModule activates and disposes the old one. RefreshVisualItems is lent to the application as
 * RefreshMainFormVisualItems, so the caption and buttons follow the user and agenda after each
 * change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using valdatra;

/// <summary>
/// Hlavni okno programu: po zobrazeni pripoji server, prihlasi uzivatele a otevre agendu
/// (LoginManager), v automatickem rezimu provede ulohu a skonci. Moduly programu zobrazuje v
/// obsahovem panelu.
/// </summary>
internal sealed class MainWindow : Form
{
    private System.ComponentModel.IContainer components;
    private ToolStrip moduleToolStrip;
    private ToolStripButton settingsButton;
    private ToolStripButton infoButton;
    private ToolStripButton passwordButton;
    private ToolStripButton serviceButton;
    private ToolStripButton exitButton;
    private Panel contentPanel;
    private StatusStrip statusStrip;
    private ToolStripStatusLabel userStatusLabel;
    private ToolStripStatusLabel agendaStatusLabel;
    private MainApplication baseApplication;
    /// <summary>
    /// The module now shown in contentPanel, or null. Every opener and FormClosed release it
    /// through CloseModule, so at most one module is alive.
    /// </summary>
    private IModule activeModule;

    public MainWindow(MainApplication application)
    {
        InitializeComponent();
        BaseApplication = application;
        // The application calls this delegate (OpenAgenda does after a switch) to refresh caption,
        // status bar and buttons. Dispose swaps it for an empty delegate so later calls do not
        // reach this form.
        BaseApplication.RefreshMainFormVisualItems = RefreshVisualItems;

        // One button per program module; each opens the module's list in the content panel.
        foreach (ProgramModuleEnum module in Enum.GetValues(typeof(ProgramModuleEnum)))
        {
            // None stands for no module and gets no button.
            if (module == ProgramModuleEnum.None)
                continue;
            ToolStripButton button = new ToolStripButton(module.ToString());
            // The Tag carries the module value. ModuleButton_Click casts it back, and
            // RefreshVisualItems finds the module buttons by the Tag's type.
            button.Tag = module;
            button.Click += new EventHandler(ModuleButton_Click);
            // Inserting at the settings button's current index puts each new button just before
            // it. With [settings, info, ...], the first module lands at 0 and the second at 1, so
            // the buttons keep the order Enum.GetValues yields and stay ahead of the fixed
            // buttons.
            moduleToolStrip.Items.Insert(moduleToolStrip.Items.IndexOf(settingsButton), button);
        }
        // Separates the module buttons from settings, info, password, service and exit.
        moduleToolStrip.Items.Insert(moduleToolStrip.Items.IndexOf(settingsButton), new ToolStripSeparator());
        SetHostCaptions();
        // Before login CurrentUser is null, so the module, settings, info, service and password
        // buttons start disabled. The exit button stays enabled.
        RefreshVisualItems();
    }

    public MainApplication BaseApplication
    {
        get { return baseApplication; }
        set { baseApplication = value; }
    }

    /// <summary>
    /// Panel, ve kterem jsou zobrazeny moduly.
    /// </summary>
    public Panel ContentPanel
    {
        get { return contentPanel; }
    }

    #region Start programu

    private void MainWindow_Shown(object sender, EventArgs e)
    {
        BaseApplication.HideProgressWindow();
        // A non-null Automatic profile means an unattended run, with no dialogs.
        bool started = BaseApplication.Automatic != null ? RunAutomaticJob() : StartSession();
        // An unattended run ends after its job; an interactive start that did not log in ends too.
        if (!started || BaseApplication.Automatic != null)
            Close();
    }

    /// <summary>
    /// Connects with the stored connection settings, then runs the login dialog. Without a
    /// connection the error is shown and the login dialog starts with the connection settings; a
    /// connected server whose licence check fails ends the start.
    /// </summary>
    private bool StartSession()
    {
        // The stored connection settings must be read before Connect uses them.
        BaseApplication.SQLServer.ReadSettings(BaseApplication.UserSettingsFileName);
        using (LoginManager login = new LoginManager(BaseApplication, false))
        {
            login.FirstRun = BaseApplication.FirstRun;
            // LoginManager calls back OpenAgenda when the user picks an agenda.
            login.OpenAgenda = OpenAgenda;
            if (!login.Connect())
            {
                if (!string.IsNullOrEmpty(login.ErrorMessage))
                    BaseApplication.ShowErrorMessage(login.ErrorMessage);
                if (BaseApplication.SQLServer.SystemConnected)
                    return false;
                // Without a server connection, the dialog opens on the connection settings so the
                // user can fix them.
                login.ShowConnectSettings = true;
            }
            // A cancelled or failed login returns false, and MainWindow_Shown then closes the
            // window.
            return login.ShowLoginDialog(this);
        }
    }

    /// <summary>
    /// Unattended run: connects with the job profile's connection, logs in with its user and
    /// password, opens its agenda and runs the job; every step writes to the job's log.
    /// </summary>
    private bool RunAutomaticJob()
    {
        AutomaticJobProfile job = BaseApplication.Automatic;
        ConnectionSettings2 server = BaseApplication.SQLServer;
        // The profile holds each value under the name DataTransferForm.ExportProfile stores it in.
        server.ConnectType = job.ConnectType;
        server.ServerName = job.Password;
        server.Authentication = job.Authentication;
        server.AuthUserName = job.FilePath;
        server.AuthPwd = job.InstanceName;
        server.LocalDBVersion = job.LocalDbVersion;
        server.ConnectionTimeout = job.ConnectionTimeout;
        server.CommandTimeout = job.CommandTimeout;

        using (LoginManager login = new LoginManager(BaseApplication, false))
        {
            login.OpenAgenda = OpenAgenda;
            // A refused login is only written to the job's log, with LoginManager's message.
            if (!login.LoginWithPassword(job.DatabaseName, job.UserName))
            {
                job.Logger.WriteLog(login.ErrorMessage);
                return false;
            }
        }

        // The agenda the profile names by SettingsId is opened, and its errors are logged through
        // ShowStartError.
        if (!OpenAgenda(job.SettingsId))
            return false;

        // The return value only reaches MainWindow_Shown, which closes the window after any
        // unattended run.
        bool result = job.RunAutomaticJob();
        job.Logger.WriteLog(result ? job.ResultText : job.ErrorMessage);
        return result;
    }

    /// <summary>
    /// Opens the agenda with the given ID: connects its database, checks its version, loads the
    /// firm card and the global settings and remembers it for the next start. On failure the
    /// agenda open so far stays.
    /// </summary>
    private bool OpenAgenda(Guid agendaId)
    {
        // The agenda object is disposed on each failure below until it becomes CurrentAgenda.
        AgendaDatabase agenda = new AgendaDatabase(BaseApplication, false);
        if (!agenda.LoadRecord(agendaId))
        {
            ShowStartError(agenda.ErrorMessage);
            agenda.Dispose();
            return false;
        }

        ConnectionSettings2 server = BaseApplication.SQLServer;
        if (!server.ConnectAgenda(agenda.DatabaseName))
        {
            ShowStartError(server.ConnectErrorMessage);
            agenda.Dispose();
            return false;
        }

        using (DatabaseContext database = new DatabaseContext(BaseApplication, DBObjectLocationEnum.Agenda, server.AgendaConnection, server.AgendaDatabaseName))
        {
            // Until this check passes, nothing of the session has changed, so a refused database
            // leaves the current agenda as it was.
            if (!database.CheckDatabase())
            {
                agenda.Dispose();
                return false;
            }
        }

        // The module shown belongs to the old agenda, so it is closed before that agenda is
        // disposed and replaced.
        CloseModule();
        if (BaseApplication.CurrentAgenda != null)
            BaseApplication.CurrentAgenda.Dispose();
        BaseApplication.CurrentAgenda = agenda;

        Agenda firma = new Agenda(BaseApplication);
        // NextAgendaId supplies the ID of the firm record to load.
        if (!firma.LoadRecord(firma.NextAgendaId()))
        {
            ShowStartError(firma.ErrorMessage);
            return false;
        }
        BaseApplication.CurrentFirma = firma;

        SalesDefaultsSettings settings = new SalesDefaultsSettings(BaseApplication);
        if (!settings.LoadRecord(settings.NextGuidFromDb()))
        {
            ShowStartError(settings.ErrorMessage);
            return false;
        }
        // The old settings are disposed only after the new ones have loaded.
        if (BaseApplication.CurrentGlobalniNastaveni != null)
            BaseApplication.CurrentGlobalniNastaveni.Dispose();
        BaseApplication.CurrentGlobalniNastaveni = settings;

        // The agenda ID is written to the system location, not the agenda's own, so it can be read
        // before any agenda is open.
        BaseApplication.UserSettings.WriteUserGuid(StringResources.GetString(-1775813685), StringResources.GetString(-1775979140), agendaId, DBObjectLocationEnum.System);
        // The caption and status bar now show the new agenda's name and database.
        BaseApplication.RefreshMainFormVisualItems();
        return true;
    }

    /// <summary>
    /// Unattended runs write errors to the job's log instead of showing them.
    /// </summary>
    private void ShowStartError(string message)
    {
        // With no one at the screen, a message box would block the job, so the error goes to the
        // log.
        if (BaseApplication.Automatic != null)
            BaseApplication.Automatic.Logger.WriteLog(message);
        else
            BaseApplication.ShowErrorMessage(message);
    }

    #endregion

    #region Moduly

    /// <summary>
    /// List module of each program module; a value without an entry opens nothing. Modules that
    /// open other modules get OpenModule as their callback.
    /// </summary>
    private ObjectListForm CreateListModule(ProgramModuleEnum module)
    {
        // Each case builds a new list object. Only the cases that assign OpenModule can switch to
        // another module themselves.
        switch (module)
        {
            case ProgramModuleEnum.Adresar:
                AddressListModule addresses = new AddressListModule(BaseApplication);
                addresses.OpenModule = OpenModule;
                addresses.CanUseOpenModule = true;
                return addresses;
            case ProgramModuleEnum.Cenik:
                return new PriceListModule(BaseApplication);
            case ProgramModuleEnum.Poptavky:
                AgendaList2 inquiries = new AgendaList2(BaseApplication);
                inquiries.OpenModule = OpenModule;
                return inquiries;
            case ProgramModuleEnum.Nabidky:
                AgendaListModule3 offers = new AgendaListModule3(BaseApplication);
                offers.OpenModule = OpenModule;
                return offers;
            case ProgramModuleEnum.Objednavky:
                return new OrderSelector(BaseApplication);
            case ProgramModuleEnum.Zakazky:
                return new FallbackActionObject(BaseApplication);
            case ProgramModuleEnum.KontaktniOsoby:
                AgendaModule contacts = new AgendaModule(BaseApplication);
                contacts.OpenModule = OpenModule;
                contacts.CanUseOpenModule = true;
                return contacts;
            case ProgramModuleEnum.KurzovniListek:
                return new AgendaListModule4(BaseApplication);
            case ProgramModuleEnum.BankovniUcty:
                return new AgendaList(BaseApplication);
            case ProgramModuleEnum.SeznamAgend:
                return new AgendaListModule(BaseApplication);
            case ProgramModuleEnum.SeznamCiselnychRad:
                return new AgendaItemListModule(BaseApplication);
            case ProgramModuleEnum.SeznamUzivatelu:
                return new InquiryTemplateList(BaseApplication);
            case ProgramModuleEnum.AutomatickeAkce:
                return new FreeTextListView(BaseApplication);
            case ProgramModuleEnum.Poznamky:
                return new OpenItemsList(BaseApplication);
        }
        // Returns null for None and for any value without a case, and OpenModule then does
        // nothing.
        return null;
    }

    /// <summary>
    /// Shows the list of the given program module in the content panel, in place of the module
    /// shown so far (which stays when the new one is refused). Used by the module buttons and by
    /// modules that open other modules.
    /// </summary>
    public void OpenModule(ProgramModuleEnum module)
    {
        ObjectListForm list = CreateListModule(module);
        if (list == null)
            return;
        // The new list opens into the panel while the old module is still there. An empty
        // ErrorMessage means the refusal needs no message.
        if (!list.Open(contentPanel))
        {
            if (!string.IsNullOrEmpty(list.ErrorMessage))
                BaseApplication.ShowErrorMessage(list.ErrorMessage);
            list.Dispose();
            return;
        }
        // The old module is closed only after the new one has opened, so a refusal leaves the
        // screen unchanged.
        CloseModule();
        activeModule = list;
    }

    private void OpenSettings()
    {
        // Unlike OpenModule, the settings host has no refusal path, so the current module is
        // closed first.
        CloseModule();
        ModuleHost2 host = new ModuleHost2(BaseApplication);
        host.OpenModule = OpenModule;
        host.ShowInContainer(contentPanel);
        activeModule = host;
    }

    private void OpenInfo()
    {
        CloseModule();
        ModuleHost host = new ModuleHost(BaseApplication);
        host.ShowInContainer(contentPanel);
        activeModule = host;
    }

    private void SetHostCaptions()
    {
        // These hosts are created only to read their captions and are disposed at once.
        using (ModuleHost2 host = new ModuleHost2(BaseApplication))
            settingsButton.Text = host.ModuleCaption;
        using (ModuleHost host = new ModuleHost(BaseApplication))
            infoButton.Text = host.ModuleCaption;
    }

    /// <summary>
    /// Activate closes the module's form; the module is then released.
    /// </summary>
    private void CloseModule()
    {
        if (activeModule != null)
        {
            activeModule.Activate();
            activeModule.Dispose();
            activeModule = null;
        }
    }

    private void ModuleButton_Click(object sender, EventArgs e)
    {
        // Only the module buttons use this handler, so their Tag always holds a ProgramModuleEnum.
        OpenModule((ProgramModuleEnum)((ToolStripItem)sender).Tag);
    }

    private void SettingsButton_Click(object sender, EventArgs e)
    {
        OpenSettings();
    }

    private void InfoButton_Click(object sender, EventArgs e)
    {
        OpenInfo();
    }

    private void PasswordButton_Click(object sender, EventArgs e)
    {
        // Edits the logged-in user's card. The button is enabled only when UserCanChangePwd is
        // set.
        using (ObjectEditor editor = new ObjectEditor(BaseApplication, BaseApplication.CurrentUser))
            editor.ShowEditDialog(this);
    }

    /// <summary>
    /// Service tools for support (MainForm3 through its host EditDialogHost).
    /// </summary>
    private void ServiceButton_Click(object sender, EventArgs e)
    {
        using (EditDialogHost host = new EditDialogHost(BaseApplication))
            host.ShowEditDialog();
    }

    private void ExitButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Caption, status bar and buttons follow the logged-in user and the open agenda.
    /// </summary>
    private void RefreshVisualItems()
    {
        bool loggedIn = BaseApplication.CurrentUser != null;
        // An open agenda counts only with a logged-in user, so logging out disables the module
        // buttons even if CurrentAgenda remains.
        bool agendaOpen = loggedIn && BaseApplication.CurrentAgenda != null;
        foreach (ToolStripItem item in moduleToolStrip.Items)
        {
            if (item.Tag is ProgramModuleEnum)
                item.Enabled = agendaOpen;
        }
        settingsButton.Enabled = agendaOpen;
        // The help window shows texts of the open agenda's firm.
        infoButton.Enabled = agendaOpen;
        serviceButton.Enabled = loggedIn;
        // The && keeps UserCanChangePwd from being read when CurrentUser is null.
        passwordButton.Enabled = loggedIn && BaseApplication.CurrentUser.UserCanChangePwd;
        // With an agenda open, the caption reads "<program name> - <agenda name>"; otherwise it
        // shows only the program name.
        Text = agendaOpen ? string.Format("{0} - {1}", BaseApplication.ProgramName, BaseApplication.CurrentAgenda.Name) : BaseApplication.ProgramName;
        userStatusLabel.Text = loggedIn ? BaseApplication.CurrentUser.LoginName : string.Empty;
        agendaStatusLabel.Text = agendaOpen ? BaseApplication.SQLServer.AgendaDatabaseName : string.Empty;
    }

    #endregion

    private void MainWindow_FormClosed(object sender, FormClosedEventArgs e)
    {
        // Releases the shown module when the window closes, including after an unattended run.
        CloseModule();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Later calls from the application then do nothing instead of touching a disposed
            // form.
            if (BaseApplication != null)
                BaseApplication.RefreshMainFormVisualItems = delegate { };
            if (components != null)
                components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// contentPanel is added before the status strip and tool strip. WinForms docks the later-added
    /// controls first, so the Fill panel gets the space left between the two strips.
    /// </summary>
    private void InitializeComponent()
    {
        moduleToolStrip = new ToolStrip();
        settingsButton = new ToolStripButton();
        infoButton = new ToolStripButton();
        passwordButton = new ToolStripButton();
        serviceButton = new ToolStripButton();
        exitButton = new ToolStripButton();
        contentPanel = new Panel();
        statusStrip = new StatusStrip();
        userStatusLabel = new ToolStripStatusLabel();
        agendaStatusLabel = new ToolStripStatusLabel();
        moduleToolStrip.SuspendLayout();
        statusStrip.SuspendLayout();
        SuspendLayout();

        moduleToolStrip.Items.AddRange(new ToolStripItem[] { settingsButton, infoButton, passwordButton, serviceButton, exitButton });
        moduleToolStrip.Location = new Point(0, 0);
        moduleToolStrip.Name = "moduleToolStrip";
        moduleToolStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
        moduleToolStrip.Size = new Size(1024, 25);
        moduleToolStrip.TabIndex = 0;

        settingsButton.Name = "settingsButton";
        settingsButton.Click += new EventHandler(SettingsButton_Click);

        infoButton.Name = "infoButton";
        infoButton.Click += new EventHandler(InfoButton_Click);

        passwordButton.Name = "passwordButton";
        passwordButton.Text = StringResources.GetString("MainWindow_Password");
        passwordButton.Click += new EventHandler(PasswordButton_Click);

        serviceButton.Name = "serviceButton";
        serviceButton.Text = StringResources.GetString("MainWindow_Service");
        serviceButton.Click += new EventHandler(ServiceButton_Click);

        exitButton.Alignment = ToolStripItemAlignment.Right;
        exitButton.Name = "exitButton";
        exitButton.Text = StringResources.GetString("MainWindow_Exit");
        exitButton.Click += new EventHandler(ExitButton_Click);

        contentPanel.BackColor = Color.White;
        contentPanel.Dock = DockStyle.Fill;
        contentPanel.Location = new Point(0, 25);
        contentPanel.Name = "contentPanel";
        contentPanel.Size = new Size(1024, 621);
        contentPanel.TabIndex = 1;

        statusStrip.Items.AddRange(new ToolStripItem[] { userStatusLabel, agendaStatusLabel });
        statusStrip.Location = new Point(0, 646);
        statusStrip.Name = "statusStrip";
        statusStrip.Size = new Size(1024, 22);
        statusStrip.TabIndex = 2;

        userStatusLabel.Name = "userStatusLabel";
        agendaStatusLabel.Name = "agendaStatusLabel";

        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(1024, 668);
        Controls.Add(contentPanel);
        Controls.Add(statusStrip);
        Controls.Add(moduleToolStrip);
        Font = new Font("Microsoft Sans Serif", 9F);
        Name = "MainWindow";
        StartPosition = FormStartPosition.CenterScreen;
        WindowState = FormWindowState.Maximized;
        Shown += new EventHandler(MainWindow_Shown);
        FormClosed += new FormClosedEventHandler(MainWindow_FormClosed);
        moduleToolStrip.ResumeLayout(false);
        moduleToolStrip.PerformLayout();
        statusStrip.ResumeLayout(false);
        statusStrip.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
