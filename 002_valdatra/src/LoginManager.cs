/*
 * Connects the application to its system SQL database, checks the licence, authenticates a user
 * and fills a bindable list of agenda databases. Connect must run before TryLogin, because
 * TryLogin works over the system connection. LoginWithPassword chains the two without an owner
 * window, while ShowLoginDialog hands this object to a LoginDialog as its BaseObject. A successful
 * TryLogin makes the loaded UserRecord the application's CurrentUser, and LoadDatabaseList depends
 * on that user. When BaseApplication.Automatic is set, the expired-password editor is replaced by
 * a failure, the info file and database list are skipped, and licence activation runs silently.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Windows.Forms;
using valdatra;

/// <summary>
/// Pripojeni k serveru, prihlaseni uzivatele a seznam databazi
/// </summary>
internal sealed class LoginManager : IDisposable
{
    /// <summary>
    /// Set once DisposeResources has run, so repeated Dispose calls do nothing.
    /// </summary>
    private bool fDisposed;
    private MainApplication fBaseApplication;
    private bool fShowConnectSettings;
    private string fLoginName;
    private string fLoginPwd;
    /// <summary>
    /// When true, Connect raises timeouts that are still at their defaults before a local
    /// connection attempt.
    /// </summary>
    private bool fFirstRun;
    private BindingSource fDatabaseList;
    private AgendaOpenHandler fOpenAgenda;
    /// <summary>
    /// Failure text for the last connection, login or licence check; read it after a false result.
    /// </summary>
    private string fErrorMessage;


    /// <summary>
    /// Callback type that takes an agenda ID and reports success; this class only stores an
    /// instance in OpenAgenda.
    /// </summary>
    public delegate bool AgendaOpenHandler(Guid AAgendaID);


    /// <summary>
    /// Creates an empty BindingSource up front, so DatabaseList can be bound before any list is
    /// loaded and stays non-null until Dispose.
    /// </summary>
    public LoginManager(MainApplication ABaseApplication, bool AShowConnectSettings)
    {
        this.BaseApplication = ABaseApplication;
        this.ShowConnectSettings = AShowConnectSettings;
        this.DatabaseList = new BindingSource();
    }


    public MainApplication BaseApplication
    {
        get
        {
            return this.fBaseApplication;
        }
        set
        {
            this.fBaseApplication = value;
        }
    }


    public bool ShowConnectSettings
    {
        get
        {
            return this.fShowConnectSettings;
        }
        set
        {
            this.fShowConnectSettings = value;
        }
    }


    public string LoginName
    {
        get
        {
            return this.fLoginName;
        }
        set
        {
            this.fLoginName = value;
        }
    }


    public string LoginPwd
    {
        get
        {
            return this.fLoginPwd;
        }
        set
        {
            this.fLoginPwd = value;
        }
    }


    public bool FirstRun
    {
        get
        {
            return this.fFirstRun;
        }
        set
        {
            this.fFirstRun = value;
        }
    }


    public BindingSource DatabaseList
    {
        get
        {
            return this.fDatabaseList;
        }
        set
        {
            this.fDatabaseList = value;
        }
    }


    public AgendaOpenHandler OpenAgenda
    {
        get
        {
            return this.fOpenAgenda;
        }
        set
        {
            this.fOpenAgenda = value;
        }
    }


    /// <summary>
    /// Only this class writes it: Connect empties it at the start, and the other methods set it on
    /// some of their failure paths.
    /// </summary>
    public string ErrorMessage
    {
        get
        {
            return this.fErrorMessage;
        }
        private set
        {
            this.fErrorMessage = value;
        }
    }


    /// <summary>
    /// Opens the modal login dialog over AOwner with this manager as BaseObject. Returns true only
    /// when the dialog closes with OK, and disposes the dialog either way.
    /// </summary>
    public bool ShowLoginDialog(Form AOwner)
    {
        bool result = false;

        using (LoginDialog f = new LoginDialog())
        {
            f.Owner = AOwner;
            f.BaseObject = this;

            if (f.ShowDialog() == DialogResult.OK)
            {
                result = true;
            }
        }

        return result;
    }


    /// <summary>
    /// Needs a logged-in CurrentUser. A non-empty AccessibleAgendaIDs is formatted into a filter
    /// fragment, which is then inserted into the query template; with an empty value the fragment
    /// stays empty. The table is bound and sorted, and for a non-empty AAgendaID the binding is
    /// moved to that record. Always returns true.
    /// </summary>
    public bool LoadDatabaseList(Guid AAgendaID)
    {
        string filter = string.Empty;

        if (!string.IsNullOrEmpty(this.BaseApplication.CurrentUser.AccessibleAgendaIDs))
        {
            filter = string.Format(StringResources.GetString(-1775980081), this.BaseApplication.CurrentUser.AccessibleAgendaIDs);
        }

        DataTable table = SettingsContainer.DatabaseSettings.GetDataTable(string.Format(StringResources.GetString(-1775980124), filter), this.BaseApplication.SQLServer.SystemConnection, null, new object[0]);
        this.DatabaseList.DataSource = table;
        this.DatabaseList.Sort = StringResources.GetString(-1775814679);

        // Guid.Empty means no preferred agenda, so no record is located.
        if (AAgendaID != Guid.Empty)
        {
            SettingsContainer.DatabaseSettings.LocateRecord(this.DatabaseList, StringResources.GetString(-1775816048), AAgendaID);
        }

        return true;
    }


    /// <summary>
    /// Treats any non-null scalar from the system connection as present; only a null result yields
    /// false.
    /// </summary>
    public bool HasSystemDatabase()
    {
        bool result = false;

        object value = SettingsContainer.DatabaseSettings.ExecuteScalar(StringResources.GetString(-1775980446), this.BaseApplication.SQLServer.SystemConnection, null, new object[0]);
        if (value != null)
        {
            result = true;
        }

        return result;
    }


    /// <summary>
    /// When the system connection is already open, only the licence check runs. Otherwise a failed
    /// connect restores the timeouts, stores a message built from the server's ConnectErrorMessage
    /// and returns false. Returns true only when both the connection and the licence pass.
    /// </summary>
    public bool Connect()
    {
        bool result = false;

        this.ErrorMessage = string.Empty;

        if (!this.BaseApplication.SQLServer.SystemConnected)
        {
            bool connectionTimeoutChanged = false;
            bool commandTimeoutChanged = false;

            // On a first run with a local connection, only timeouts still equal to their defaults
            // are raised, to 120 and 300; a value that differs from the default is kept. The flags
            // record what changed, so RestoreTimeouts undoes exactly those.
            if (this.FirstRun)
            {
                if (this.BaseApplication.SQLServer.ConnectType == ConnectTypeEnum.Local)
                {
                    if (this.BaseApplication.SQLServer.ConnectionTimeout == SettingsContainer.DatabaseSettings.GetDefaultConnectionTimeout())
                    {
                        this.BaseApplication.SQLServer.ConnectionTimeout = 120;
                        connectionTimeoutChanged = true;
                    }

                    if (this.BaseApplication.SQLServer.CommandTimeout == SettingsContainer.DatabaseSettings.GetDefaultCommandTimeout())
                    {
                        this.BaseApplication.SQLServer.CommandTimeout = 300;
                        commandTimeoutChanged = true;
                    }
                }
            }

            // Timeouts are restored on both the failure and the success path, so the raised values
            // apply only while ConnectSystem runs.
            if (!this.BaseApplication.SQLServer.ConnectSystem())
            {
                this.RestoreTimeouts(connectionTimeoutChanged, commandTimeoutChanged);
                this.ErrorMessage = string.Format(StringResources.GetString(-1775980471), this.BaseApplication.SQLServer.ConnectErrorMessage);
                return result;
            }

            this.RestoreTimeouts(connectionTimeoutChanged, commandTimeoutChanged);
        }

        if (!this.CheckLicence())
        {
            return result;
        }

        result = true;

        return result;
    }


    /// <summary>
    /// Runs its checks in this order: system database, login lookup, password, blocked flag,
    /// expired password. Each failure returns false, and a failing database check sets no
    /// ErrorMessage. On success the user becomes CurrentUser and, outside automatic mode, the
    /// agenda list is loaded.
    /// </summary>
    public bool TryLogin(string ALoginName, ref string ALoginPwd, Form AOwner)
    {
        bool result = false;

        using (DatabaseContext db = new DatabaseContext(this.BaseApplication, DBObjectLocationEnum.System, this.BaseApplication.SQLServer.SystemConnection, this.BaseApplication.SQLServer.SystemDatabaseName))
        {
            if (!db.CheckDatabase())
            {
                return result;
            }
        }

        UserRecord user = new UserRecord(this.BaseApplication);

        if (!user.LoadByLogin(ALoginName))
        {
            this.ErrorMessage = StringResources.GetString(-1775979658);
            user.Dispose();
            return result;
        }

        // Uses the same message resource as an unknown login, so the user sees the same text in
        // both cases.
        if (ALoginPwd != user.LoginPwdPlainText)
        {
            this.ErrorMessage = StringResources.GetString(-1775979658);
            user.Dispose();
            return result;
        }

        if (user.Blocked)
        {
            this.ErrorMessage = StringResources.GetString(-1775979535);
            user.Dispose();
            return result;
        }

        if (user.ForcePwdChange)
        {
            // A password changed on the 1st at midnight with 30 days allowed forces the editor
            // from the 31st on. Only the date part of the current time is compared.
            if (DateTime.Now.Date >= user.LastPwdChangeDate.AddDays(user.PwdChangeNumberOfDays))
            {
                // Automatic mode cannot show the editor, so an expired password fails the login.
                if (this.BaseApplication.Automatic != null)
                {
                    this.ErrorMessage = StringResources.GetString(-1775979622);
                    return result;
                }

                using (ObjectEditor editor = new ObjectEditor(this.BaseApplication, user))
                {
                    editor.CaptionText = StringResources.GetString(-1775979969);

                    // If the editor does not return true, the login is rejected.
                    if (!editor.ShowEditDialog(AOwner))
                    {
                        user.Dispose();
                        return result;
                    }
                }
            }
        }

        // The previous user record is disposed before the new one takes its place; from here
        // BaseApplication owns user.
        if (this.BaseApplication.CurrentUser != null)
        {
            this.BaseApplication.CurrentUser.Dispose();
        }

        this.BaseApplication.CurrentUser = user;
        this.BaseApplication.RefreshMainFormVisualItems();

        if (this.BaseApplication.Automatic == null)
        {
            this.WriteConnectionInfoFile();
        }

        // The credentials are kept only after every check has passed.
        this.LoginName = ALoginName;
        this.LoginPwd = ALoginPwd;

        if (this.BaseApplication.Automatic == null)
        {
            // The agenda ID stored in user settings is the fallback; a non-empty DefaultAgenda_ID
            // on the user overrides it.
            Guid agendaID = this.BaseApplication.UserSettings.GetGuidValue(StringResources.GetString(-1775813685), StringResources.GetString(-1775979140), default(Guid), DBObjectLocationEnum.System);

            if (this.BaseApplication.CurrentUser.DefaultAgenda_ID != Guid.Empty)
            {
                agendaID = this.BaseApplication.CurrentUser.DefaultAgenda_ID;
            }

            // When HasSystemDatabase finds nothing, an AgendaDatabase built with true is saved
            // before the list loads.
            if (!this.HasSystemDatabase())
            {
                using (AgendaDatabase agenda = new AgendaDatabase(this.BaseApplication, true))
                {
                    // A failed save only records ErrorMessage; the list still loads and TryLogin
                    // returns true.
                    if (!agenda.Save())
                    {
                        this.ErrorMessage = string.Format(StringResources.GetString(-1775979157), agenda.ErrorMessage);
                    }
                }
            }

            this.LoadDatabaseList(agendaID);
        }

        result = true;

        return result;
    }


    /// <summary>
    /// Builds a plain-text summary of the program, connection, login and machine, then writes it to
    /// LastConnectToProgramInformationFileName, replacing any earlier content. Requires CurrentUser
    /// to be set. A local connection reports the user's profile folder and a server connection
    /// reports the server name.
    /// </summary>
    public void WriteConnectionInfoFile()
    {
        StringBuilder sb = new StringBuilder();

        sb.AppendLine(string.Format(StringResources.GetString(-1775979254), this.BaseApplication.ProgramName));
        sb.AppendLine();
        sb.AppendLine(StringResources.GetString(-1775979010));
        sb.AppendLine(string.Format(StringResources.GetString(-1775979413), DateTime.Now.ToString()));
        sb.AppendLine(string.Format(StringResources.GetString(-1775979464), this.BaseApplication.ProgramHumanVersion));

        bool local = this.BaseApplication.SQLServer.ConnectType == ConnectTypeEnum.Local;
        sb.AppendLine(string.Format(StringResources.GetString(-1775979490), local ? StringResources.GetString(-1775813924) : StringResources.GetString(-1775813905), local ? Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) : this.BaseApplication.SQLServer.ServerName));

        if (this.BaseApplication.SQLServer.ConnectType == ConnectTypeEnum.Server)
        {
            // Server connections report either the Windows-authentication text or the SQL user
            // name; local ones report which LocalDB version is configured.
            sb.AppendLine(string.Format(StringResources.GetString(-1775979280), this.BaseApplication.SQLServer.Authentication == SQLSrvAuthentication.Windows ? StringResources.GetString(-1775849517) : this.BaseApplication.SQLServer.AuthUserName));
        }
        else
        {
            sb.AppendLine(string.Format(StringResources.GetString(-1775979345), this.BaseApplication.SQLServer.LocalDBVersion == LocalDBVersionType.LocalDB2012 ? StringResources.GetString(-1775850033) : StringResources.GetString(-1775850062)));
        }

        sb.AppendLine(string.Format(StringResources.GetString(-1775979388), this.BaseApplication.CurrentUser.LoginName));

        // The agenda database line appears only while an agenda is connected.
        if (this.BaseApplication.SQLServer.AgendaConnected)
        {
            sb.AppendLine(string.Format(StringResources.GetString(-1775978679), this.BaseApplication.SQLServer.AgendaDatabaseName));
        }

        sb.AppendLine();
        sb.AppendLine(string.Format(StringResources.GetString(-1775978556), Environment.MachineName));
        sb.AppendLine(string.Format(StringResources.GetString(-1775978561), Environment.UserName));
        sb.AppendLine(string.Format(StringResources.GetString(-1775978581), Environment.UserDomainName));
        sb.AppendLine(string.Format(StringResources.GetString(-1775978623), Environment.OSVersion));
        sb.AppendLine(string.Format(StringResources.GetString(-1775978886), Environment.Is64BitOperatingSystem.ToString()));

        // Write failures are ignored, so the file does not affect the login result.
        try
        {
            File.WriteAllText(this.BaseApplication.LastConnectToProgramInformationFileName, sb.ToString());
        }
        catch
        {
        }
    }


    /// <summary>
    /// Non-interactive login: Connect, then TryLogin with no owner window. The password is copied
    /// into a local variable because TryLogin takes it by ref.
    /// </summary>
    public bool LoginWithPassword(string ALoginName, string ALoginPwd)
    {
        bool result = false;

        if (!this.Connect())
        {
            return result;
        }

        string pwd = ALoginPwd;
        if (!this.TryLogin(ALoginName, ref pwd, null))
        {
            return result;
        }

        result = true;

        return result;
    }


    /// <summary>
    /// Activates the licence, silently in automatic mode, and loads the run-date and trial state.
    /// For a registered licence it then checks expiry against the build date and checks the licence
    /// count. Automatic mode also requires CheckLicenceStatus to pass.
    /// </summary>
    private bool CheckLicence()
    {
        bool result = false;

        LicenceManager licence = this.BaseApplication.LicenceInfo;
        LicenceActionTypeEnum action = this.BaseApplication.Automatic != null ? LicenceActionTypeEnum.CheckSilent : LicenceActionTypeEnum.Check;

        if (!licence.ActivateLicence(action))
        {
            return result;
        }

        this.BaseApplication.LicenceInfo.LoadLastRunDate();
        this.BaseApplication.LicenceInfo.LoadTrialLimitState();

        if (this.BaseApplication.LicenceInfo.LicenceStatus == LicenceStatusType.Registered)
        {
            // A build dated even one day after LicenceExpirationDate counts as expired.
            // Interactively the user may switch to a new licence, which is checked again below.
            if (this.BaseApplication.ProgramBuildDate > this.BaseApplication.LicenceInfo.LicenceExpirationDate)
            {
                string message = string.Format(StringResources.GetString(-1775978920), this.BaseApplication.LicenceInfo.LicenceExpirationDate.ToShortDateString());

                if (this.BaseApplication.Automatic != null)
                {
                    this.ErrorMessage = message;
                    return result;
                }

                message = string.Format(StringResources.GetString(-1775978133), message, Environment.NewLine, Environment.NewLine, Environment.NewLine, Environment.NewLine);

                if (this.BaseApplication.ShowMessage(message, StringResources.GetString(-1775978301), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
                {
                    return result;
                }

                if (!this.BaseApplication.LicenceInfo.ActivateLicence(LicenceActionTypeEnum.ChangeNewLicence))
                {
                    return result;
                }

                // Checked again after the licence change. If the new licence is no longer
                // Registered, the expiry test no longer applies, and the count check below still
                // runs.
                if (this.BaseApplication.LicenceInfo.LicenceStatus == LicenceStatusType.Registered && this.BaseApplication.ProgramBuildDate > this.BaseApplication.LicenceInfo.LicenceExpirationDate)
                {
                    return result;
                }
            }

            int licences = this.BaseApplication.LicenceInfo.LicenceNumberOfLicenses;
            int used = this.BaseApplication.GetSystemDatabaseSize();

            // Compares GetSystemDatabaseSize with the licensed count: 5 licences with 6 used
            // fails, while 5 used passes.
            if (used > licences)
            {
                StringBuilder sb = new StringBuilder(StringResources.GetString(-1775978330));
                sb.AppendLine();
                sb.AppendLine();
                sb.AppendLine(string.Format(StringResources.GetString(-1775977709), used.ToString()));
                sb.AppendLine(string.Format(StringResources.GetString(-1775977864), licences.ToString()));
                sb.AppendLine();
                sb.AppendLine(StringResources.GetString(-1775977945));

                this.BaseApplication.ShowMessage(sb.ToString(), StringResources.GetString(-1775976970), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return result;
            }
        }

        if (this.BaseApplication.Automatic != null)
        {
            string message = string.Empty;

            // Its message becomes ErrorMessage on failure; no transaction is passed.
            if (!this.BaseApplication.LicenceInfo.CheckLicenceStatus(StringResources.GetString(-1775806766), out message, (SqlTransaction)null))
            {
                this.ErrorMessage = message;
                return result;
            }
        }

        result = true;

        return result;
    }


    /// <summary>
    /// Resets only the timeouts Connect raised, back to the current defaults.
    /// </summary>
    private void RestoreTimeouts(bool AConnectionTimeout, bool ACommandTimeout)
    {
        if (AConnectionTimeout)
        {
            this.BaseApplication.SQLServer.ConnectionTimeout = SettingsContainer.DatabaseSettings.GetDefaultConnectionTimeout();
        }

        if (ACommandTimeout)
        {
            this.BaseApplication.SQLServer.CommandTimeout = SettingsContainer.DatabaseSettings.GetDefaultCommandTimeout();
        }
    }


    public void Dispose()
    {
        this.DisposeResources(true);
        GC.SuppressFinalize(this);
    }


    /// <summary>
    /// Repeated calls do nothing because of fDisposed. DatabaseList is released only when
    /// ADisposing is true, and it is null afterwards, so LoadDatabaseList must not run after
    /// Dispose.
    /// </summary>
    protected void DisposeResources(bool ADisposing)
    {
        if (!this.fDisposed)
        {
            if (ADisposing && this.DatabaseList != null)
            {
                this.DatabaseList.Dispose();
                this.DatabaseList = null;
            }

            this.fDisposed = true;
        }
    }
}
