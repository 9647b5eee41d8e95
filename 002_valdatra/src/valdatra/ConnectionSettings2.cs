/*
 * Builds SQL Server connection strings and opens two kinds of connections: one to a fixed system
 * database and one to a switchable agenda database. Each connection is paired with an XPO
 * SimpleDataLayer over the open connection. ConnectSystem and ConnectAgenda both go through
 * GetConnectionString and then OpenConnection. They replace the stored connection, data layer and
 * connected flag only after the new connection has opened. Server, authentication and LocalDB
 * choices come from ReadSettings and are persisted by WriteSettings into one section of an
 * INI-style file, while the two timeouts live in SettingsContainer.DatabaseSettings and are shared
 * by every instance.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using DevExpress.Xpo;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.Xpo.DB;

namespace valdatra
{
    /// <summary>
    /// <para>Represents main DB connection class.</para>
    /// </summary>
    internal sealed class ConnectionSettings2
    {
        #region-- Private --
        /// <summary>
        /// Set true by ConnectAgenda and cleared lazily by the AgendaConnected getter once the
        /// stored connection is gone or no longer open.
        /// </summary>
        private bool agendaConnected;
        private bool systemConnected;
		private bool connectFlag;
        private SqlConnection agendaConnection;
        private SqlConnection systemConnection;
        private ConnectTypeEnum connectType;
        private string serverName;
        private SQLSrvAuthentication authentication;
        private string authUserName;
        private string authPwd;
        private LocalDBVersionType localDBVersion;
        private string agendaDatabaseName;
        private string reservedText1 = StringResources.hic(-1776128781);
        private string reservedText2 = StringResources.hic(-1776128797);

        /// <summary>
        /// Each layer is built by OpenConnection over the open connection stored beside it, and is
        /// replaced together with that connection.
        /// </summary>
        private SimpleDataLayer systemDataLayer;
        private SimpleDataLayer agendaDataLayer;
        #endregion

        #region-- Constructors --
		public ConnectionSettings2(bool connectFlag)
		{
			this.connectFlag = connectFlag;
			// Clears XPO's global default data layer and session, so XPO objects created without
			// an explicit session cannot pick up a layer left from an earlier connection.
			DevExpress.Xpo.XpoDefault.DataLayer = null;
			DevExpress.Xpo.XpoDefault.Session = null;
			// These setters write into the shared SettingsContainer, so constructing an instance
			// resets the timeouts for every other user of those settings until ReadSettings loads
			// stored values.
			this.ConnectionTimeout = SettingsContainer.DatabaseSettings.GetDefaultConnectionTimeout();
			this.CommandTimeout = SettingsContainer.DatabaseSettings.GetDefaultCommandTimeout();
		}
        #endregion

        #region-- Properties --
        #region- AgendaConnected -
        public bool AgendaConnected
        {
            get
            {
                if (agendaConnected)
                {
                    // Corrects a stale flag: if the connection is null or its State is anything
                    // but Open (for example Closed or Broken), the flag drops to false and stays
                    // false even if the connection is reopened elsewhere; only the setter or
                    // ConnectAgenda raises it again.
                    if (this.AgendaConnection == null || this.AgendaConnection.State != ConnectionState.Open)
                        agendaConnected = false;
                }

                return agendaConnected;
            }
            set { agendaConnected = value; }
        } //bool
        #endregion

        #region- SystemConnected -
        public bool SystemConnected
        {
            get
            {
                if (systemConnected)
                {
                    // Same self-correcting check as AgendaConnected, applied to the system
                    // connection.
                    if (this.SystemConnection == null || this.SystemConnection.State != ConnectionState.Open)
                        systemConnected = false;
                }

                return systemConnected;
            }
            set { systemConnected = value; }
        } //bool
        #endregion

        #region- ApplicationNameForSQLConString -
        public string ApplicationNameForSQLConString
        {
            get
            {
                // Put into the Application Name key of every connection string built by
                // GetConnectionString.
                return StringResources.hic(-1776128827);
            }
        } //string
        #endregion

        #region- AgendaDatabasesPrefix -
        public string AgendaDatabasesPrefix
        {
            get
            {
                return StringResources.hic(-1776154746);
            }
        } //string
        #endregion

        #region- AgendaConnection -
        public SqlConnection AgendaConnection
        {
            get { return agendaConnection; }
            set { agendaConnection = value; }
        } //SqlConnection
        #endregion

        #region- SystemConnection -
        public SqlConnection SystemConnection
        {
            get { return systemConnection; }
            set { systemConnection = value; }
        } //SqlConnection
        #endregion

        #region- ConnectType -
        public ConnectTypeEnum ConnectType
        {
            get { return connectType; }
            set { connectType = value; }
        } //ConnectTypeEnum
        #endregion

        #region- ServerName -
        public string ServerName
        {
            get { return serverName; }
            set { serverName = value; }
        } //string
        #endregion

        #region- Authentication -
        public SQLSrvAuthentication Authentication
        {
            get { return authentication; }
            set { authentication = value; }
        } //SQLSrvAuthentication
        #endregion

        #region- AuthUserName -
        public string AuthUserName
        {
            get { return authUserName; }
            set { authUserName = value; }
        } //string
        #endregion

        #region- AuthPwd -
        public string AuthPwd
        {
            get { return authPwd; }
            set { authPwd = value; }
        } //string
        #endregion

        #region- LocalDBVersion -
        public LocalDBVersionType LocalDBVersion
        {
            get { return localDBVersion; }
            set { localDBVersion = value; }
        } //LocalDBVersionType
        #endregion

        #region- AgendaDatabaseName -
        public string AgendaDatabaseName
        {
            get { return agendaDatabaseName; }
            set { agendaDatabaseName = value; }
        } //string
        #endregion

        #region- SystemDatabaseName -
        public string SystemDatabaseName
        {
            get
            {
                // Fixed name used as Initial Catalog for ConnectionStringTypeEnum.System, so
                // ConnectSystem always targets this one database.
                return StringResources.hic(-1776128845);
            }
        } //string
        #endregion

        #region- SystemDataLayer -
        public SimpleDataLayer SystemDataLayer
        {
            get { return systemDataLayer; }
            set { systemDataLayer = value; }
        } // SimpleDataLayer
        #endregion

        #region- AgendaDataLayer -
        public SimpleDataLayer AgendaDataLayer
        {
            get { return agendaDataLayer; }
            set { agendaDataLayer = value; }
        } // SimpleDataLayer
        #endregion

        #region- ConnectionTimeout -
		public int ConnectionTimeout
        {
            // There is no backing field. The value lives in SettingsContainer.DatabaseSettings and
            // is copied into Connect Timeout when a string is built, so a change affects only
            // strings built afterwards.
            get { return SettingsContainer.DatabaseSettings.ConnectionTimeout; }
            set { SettingsContainer.DatabaseSettings.ConnectionTimeout = value; }
        } //int
        #endregion

        #region- CommandTimeout -
		public int CommandTimeout
        {
            // Stored in the shared settings alongside ConnectionTimeout and persisted by
            // WriteSettings.
            get { return SettingsContainer.DatabaseSettings.CommandTimeout; }
            set { SettingsContainer.DatabaseSettings.CommandTimeout = value; }
        } //int
        #endregion

        #region- ConnectErrorMessage -
        /// <summary>
        /// Reset to empty at the start of each OpenConnection call and set to the exception message
        /// when opening fails, so it reflects only the latest attempt.
        /// </summary>
        private string connectErrorMessage;
        public string ConnectErrorMessage
        {
            get { return connectErrorMessage; }
            set { connectErrorMessage = value; }
        } //string
        #endregion

        #region- ConnectionStringTypeEnum -
        /// <summary>
        /// Selects the Initial Catalog in GetConnectionString; Master has no case of its own and is
        /// reached through the default branch.
        /// </summary>
        internal enum ConnectionStringTypeEnum
        {
            System,
            Agenda,
            Master
        } //ConnectionStringTypeEnum
        #endregion
        #endregion

        #region-- Methods --
        #region- GetConnectionString -
        /// <summary>
        /// Server connections use ServerName with Windows or SQL Server authentication; the local
        /// types use the LocalDB instance of the chosen version with Windows authentication.
        /// </summary>
        internal string GetConnectionString(ConnectionStringTypeEnum type, string databaseName)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            // LocalDB 2012 uses the v11.0 automatic instance and any other version uses
            // MSSQLLocalDB; ServerName is ignored for the local types.
            if (this.ConnectType == ConnectTypeEnum.Server)
                builder.DataSource = this.ServerName;
            else
                builder.DataSource = this.LocalDBVersion == LocalDBVersionType.LocalDB2012 ? @"(localdb)\v11.0" : @"(localdb)\MSSQLLocalDB";

            // databaseName is used only for Agenda; System takes SystemDatabaseName and Master
            // takes master, so callers may pass null for those two.
            switch (type)
            {
                case ConnectionStringTypeEnum.System:
                    builder.InitialCatalog = this.SystemDatabaseName;
                    break;
                case ConnectionStringTypeEnum.Agenda:
                    builder.InitialCatalog = databaseName;
                    break;
                default:
                    builder.InitialCatalog = "master";
                    break;
            }

            // SQL Server logins apply only to server connections, so LocalDB always gets
            // integrated security whatever Authentication holds. A null name or password is
            // replaced by an empty string because the builder's setters reject null.
            if (this.ConnectType == ConnectTypeEnum.Server && this.Authentication == SQLSrvAuthentication.SQLServer)
            {
                builder.UserID = this.AuthUserName ?? string.Empty;
                builder.Password = this.AuthPwd ?? string.Empty;
            }
            else
                builder.IntegratedSecurity = true;

            builder.ConnectTimeout = this.ConnectionTimeout;
            builder.ApplicationName = this.ApplicationNameForSQLConString;
            // Example: ConnectType Server, ServerName "localhost", Windows authentication and type
            // System give Data Source=localhost, the system database as Initial Catalog,
            // Integrated Security=True, then the current Connect Timeout and the application name.
            return builder.ConnectionString;
        } //string
        #endregion

        #region- Get_MasterConnectionString -
        public string Get_MasterConnectionString()
        {
            return GetConnectionString(ConnectionStringTypeEnum.Master, null);
        } //string
        #endregion

        #region- Get_ConnectionStringWithVariableDatabaseName -
        /// <summary>
        /// Agenda connection string whose database name is the placeholder {0}, filled in later
        /// with string.Format.
        /// </summary>
        public string Get_ConnectionStringWithVariableDatabaseName()
        {
            // Built from the current settings at call time, so a later change of server, login or
            // timeout needs a freshly built string.
            return GetConnectionString(ConnectionStringTypeEnum.Agenda, "{0}");
        } //string
        #endregion

        #region- GetSqlConnection -
        /// <summary>
        /// New, closed connection to the server's master database; the caller opens and disposes
        /// it.
        /// </summary>
        public SqlConnection GetSqlConnection()
        {
            return new SqlConnection(Get_MasterConnectionString());
        } //SqlConnection
        #endregion

        #region- Get_AgendaConnection -
        /// <summary>
        /// New, closed connection to the open agenda database; the caller opens and disposes it.
        /// </summary>
        public SqlConnection Get_AgendaConnection()
        {
            // Uses AgendaDatabaseName, which ConnectAgenda updates only after a successful open,
            // so after a failed switch this still targets the previously opened database.
            return new SqlConnection(GetConnectionString(ConnectionStringTypeEnum.Agenda, this.AgendaDatabaseName));
        } //SqlConnection
        #endregion

        #region- ConnectSystem -
        /// <summary>
        /// Opens the system database connection and its data layer. On failure the reason is left
        /// in ConnectErrorMessage and nothing stays connected.
        /// </summary>
        public bool ConnectSystem()
        {
            SqlConnection connection;
            SimpleDataLayer layer;
            // The new connection is opened before anything stored is touched. On failure,
            // SystemConnection, SystemDataLayer and SystemConnected are left exactly as they were.
            if (!OpenConnection(GetConnectionString(ConnectionStringTypeEnum.System, null), out connection, out layer))
                return false;

            // The earlier connection is disposed only once its replacement is open; the new layer
            // then replaces the reference to the old one.
            if (this.SystemConnection != null)
                this.SystemConnection.Dispose();
            this.SystemConnection = connection;
            this.SystemDataLayer = layer;
            this.SystemConnected = true;
            return true;
        } //bool
        #endregion

        #region- ConnectAgenda -
        /// <summary>
        /// Opens the given agenda database in place of the one open so far. On failure the
        /// earlier agenda stays connected and the reason is left in ConnectErrorMessage.
        /// </summary>
        public bool ConnectAgenda(string databaseName)
        {
            SqlConnection connection;
            SimpleDataLayer layer;
            // Same open-then-swap order as ConnectSystem, so the current agenda connection
            // survives a failed attempt.
            if (!OpenConnection(GetConnectionString(ConnectionStringTypeEnum.Agenda, databaseName), out connection, out layer))
                return false;

            if (this.AgendaConnection != null)
                this.AgendaConnection.Dispose();
            this.AgendaConnection = connection;
            this.AgendaDataLayer = layer;
            // The name is recorded only here, after success, which keeps it in step with
            // AgendaConnection and AgendaDataLayer.
            this.AgendaDatabaseName = databaseName;
            this.AgendaConnected = true;
            return true;
        } //bool
        #endregion

        #region- OpenConnection -
        private bool OpenConnection(string connectionString, out SqlConnection connection, out SimpleDataLayer layer)
        {
            // Both out parameters start as null, so a failed call hands back nothing usable.
            this.ConnectErrorMessage = string.Empty;
            connection = null;
            layer = null;
            SqlConnection newConnection = new SqlConnection(connectionString);
            try
            {
                // Any exception from Open, such as a SqlException for an unreachable server or a
                // rejected login, is caught. The unopened connection is then disposed and only the
                // message text is kept.
                newConnection.Open();
            }
            catch (Exception ex)
            {
                newConnection.Dispose();
                this.ConnectErrorMessage = ex.Message;
                return false;
            }

            connection = newConnection;
            // AutoCreateOption.None keeps XPO from creating or altering tables, so the schema must
            // already exist in the target database.
            layer = new SimpleDataLayer(new MsSqlSelectFormatter(newConnection, AutoCreateOption.None));
            return true;
        } //bool
        #endregion

        #region- ReadSettings / WriteSettings -
        /// <summary>
        /// Reads the connection from the user settings file. Without stored values the program
        /// connects to the SQL Server on this machine (localhost) with Windows authentication.
        /// </summary>
        public void ReadSettings(string fileName)
        {
            IniFile settings = new IniFile(fileName, true);
            // Enum choices are stored as ints. The third argument of each ReadValue is the
            // fallback, so without stored values the result is a server connection with LocalDB
            // 2014 or higher preselected for a later switch to local.
            this.ConnectType = (ConnectTypeEnum)settings.ReadValue(SettingsSection, "ConnectType", (int)ConnectTypeEnum.Server);
            this.ServerName = settings.ReadValue(SettingsSection, "ServerName", "localhost");
            this.Authentication = (SQLSrvAuthentication)settings.ReadValue(SettingsSection, "Authentication", (int)SQLSrvAuthentication.Windows);
            this.AuthUserName = settings.ReadValue(SettingsSection, "AuthUserName", string.Empty);
            string pwd;
            // The password is kept encrypted in the file; if TryDecrypt fails, AuthPwd becomes
            // empty rather than the stored text.
            this.AuthPwd = SecretCipher.TryDecrypt(settings.ReadValue(SettingsSection, "AuthPwd", string.Empty), out pwd) ? pwd : string.Empty;
            this.LocalDBVersion = (LocalDBVersionType)settings.ReadValue(SettingsSection, "LocalDBVersion", (int)LocalDBVersionType.LocalDB2014OrHigher);
            // The fallbacks are the current shared timeouts, which the constructor set from the
            // defaults, so a file without these keys keeps the defaults.
            this.ConnectionTimeout = settings.ReadValue(SettingsSection, "ConnectionTimeout", this.ConnectionTimeout);
            this.CommandTimeout = settings.ReadValue(SettingsSection, "CommandTimeout", this.CommandTimeout);
            // Only reads were done, so the file is closed without Save.
            settings.Close();
        } //void

        public void WriteSettings(string fileName)
        {
            IniFile settings = new IniFile(fileName, true);
            settings.WriteValue(SettingsSection, "ConnectType", (int)this.ConnectType, false);
            settings.WriteValue(SettingsSection, "ServerName", this.ServerName ?? string.Empty, false);
            settings.WriteValue(SettingsSection, "Authentication", (int)this.Authentication, false);
            settings.WriteValue(SettingsSection, "AuthUserName", this.AuthUserName ?? string.Empty, false);
            string pwd;
            // Only the encrypted form is written; if encryption fails an empty value is stored, so
            // the next ReadSettings yields an empty password.
            settings.WriteValue(SettingsSection, "AuthPwd", SecretCipher.TryEncrypt(this.AuthPwd ?? string.Empty, out pwd) ? pwd : string.Empty, false);
            settings.WriteValue(SettingsSection, "LocalDBVersion", (int)this.LocalDBVersion, false);
            settings.WriteValue(SettingsSection, "ConnectionTimeout", this.ConnectionTimeout, false);
            settings.WriteValue(SettingsSection, "CommandTimeout", this.CommandTimeout, false);
            // Save is called before Close, so the values written above are stored before the file
            // is released.
            settings.Save();
            settings.Close();
        } //void

        /// <summary>
        /// Section name shared by ReadSettings and WriteSettings; changing it leaves settings
        /// stored under the old name unread.
        /// </summary>
        private const string SettingsSection = "SQLServer";
        #endregion
        #endregion
    } 
}
