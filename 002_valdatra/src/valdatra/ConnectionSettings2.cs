using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using DevExpress.Xpo;
using DevExpress.Data;
using DevExpress.XtraEditors;

namespace valdatra
{
    /// <summary>
    /// <para>Represents main DB connection class.</para>
    /// </summary>
    internal sealed class ConnectionSettings2
    {
        #region-- Private --
        /// <summary>
        /// Cached connected flags. The getters below clear them once the matching connection is
        /// missing or no longer open.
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

        private SimpleDataLayer systemDataLayer;
        private SimpleDataLayer agendaDataLayer;
        #endregion

        #region-- Constructors --
		/// <summary>
		/// Clears the XPO default data layer and session so that no earlier connection is reused by
		/// default. The timeouts are then seeded from the shared database settings.
		/// </summary>
		public ConnectionSettings2(bool connectFlag)
		{
			this.connectFlag = connectFlag;
			DevExpress.Xpo.XpoDefault.DataLayer = null;
			DevExpress.Xpo.XpoDefault.Session = null;
			// These setters write through to SettingsContainer.DatabaseSettings, so the values are
			// shared process-wide rather than held per instance.
			this.ConnectionTimeout = SettingsContainer.DatabaseSettings.lrm();
			this.CommandTimeout = SettingsContainer.DatabaseSettings.lrn();
		}
        #endregion

        #region-- Properties --
        #region- AgendaConnected -
        /// <summary>
        /// True only while the flag is set and AgendaConnection is open. A closed or null
        /// connection resets the flag for good, until it is set again.
        /// </summary>
        public bool AgendaConnected
        {
            get
            {
                if (agendaConnected)
                {
                    if (this.AgendaConnection == null || this.AgendaConnection.State != ConnectionState.Open)
                        agendaConnected = false;
                }

                return agendaConnected;
            }
            set { agendaConnected = value; }
        } //bool
        #endregion

        #region- SystemConnected -
        /// <summary>
        /// Same rule as AgendaConnected, applied to SystemConnection.
        /// </summary>
        public bool SystemConnected
        {
            get
            {
                if (systemConnected)
                {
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
        /// <summary>
        /// Kept as plain text in memory for building the connection string with SQL Server
        /// authentication.
        /// </summary>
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
		/// <summary>
		/// Not stored here; reads and writes go to the global database settings. Another instance
		/// changing it affects this one too.
		/// </summary>
		public int ConnectionTimeout
        {
            get { return SettingsContainer.DatabaseSettings.ConnectionTimeout; }
            set { SettingsContainer.DatabaseSettings.ConnectionTimeout = value; }
        } //int
        #endregion

        #region- CommandTimeout -
		public int CommandTimeout
        {
            get { return SettingsContainer.DatabaseSettings.CommandTimeout; }
            set { SettingsContainer.DatabaseSettings.CommandTimeout = value; }
        } //int
        #endregion

        #region- ConnectErrorMessage -
        private string connectErrorMessage;
        public string ConnectErrorMessage
        {
            get { return connectErrorMessage; }
            set { connectErrorMessage = value; }
        } //string
        #endregion

        #region- ConnectionStringTypeEnum -
        /// <summary>
        /// Selects which connection string is built: the system database, the agenda database or
        /// the server's master database.
        /// </summary>
        internal enum ConnectionStringTypeEnum
        {
            System,
            Agenda,
            Master
        } //ConnectionStringTypeEnum
        #endregion
        #endregion
    } 
}
