/*
 * Holds the settings for restoring a database backup: which database (agenda or system), the
 * backup folder on the SQL Server and the backup file name. It loads them per user and persists
 * them, and it prepares a second start of the application that performs the restore. LoadRecord
 * fills the three properties from user settings, using the server's own backup folder from
 * QueryBackupSource as the default path, and Save writes them back under the same keys.
 * ShowEditForm opens RestoreSettingsForm bound to this object and then releases the record lock.
 * StartRestoreProcess looks up the target database's data and log file names and saves every
 * connection string and file detail through RestoreSettings to a uniquely named temp file. It then
 * stores in BaseApplication.ProcessBeforeExit a start of the same executable with /RestoreDatabase
 * pointing at that file.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace valdatra
{
    internal sealed class ExitConfirmation : BusinessObject
    {
        /// <summary>
        /// Backs RestoreDBObjectLocation; in StartRestoreProcess, Agenda selects the agenda
        /// database name and any other value selects the system database name.
        /// </summary>
        private DBObjectLocationEnum RestoreDBObjectLocation_field;
        public DBObjectLocationEnum RestoreDBObjectLocation { get { return RestoreDBObjectLocation_field; } set { RestoreDBObjectLocation_field = value; } }
        private string SQLServerLocalSourceFileName_field;
        public string SQLServerLocalSourceFileName { get { return SQLServerLocalSourceFileName_field; } set { SQLServerLocalSourceFileName_field = value; } }
        private string SQLServerLocalSourcePath_field;
        public string SQLServerLocalSourcePath { get { return SQLServerLocalSourcePath_field; } set { SQLServerLocalSourcePath_field = value; } }
        /// <summary>
        /// ObjectName "prst_DB" is the key under which every user setting here is read and written,
        /// and the name checked for licence locking in Edit(Guid); it must be set before
        /// Initialize(false) runs.
        /// </summary>
        public ExitConfirmation(MainApplication __pBaseApplication)
        {
            BaseApplication = __pBaseApplication;
            ObjectLocation = DBObjectLocationEnum.Agenda;
            ObjectName = "prst_DB";
            ModuleCaption = "Obnova záloh databází (lokální install)";
            HasAccessRights = true;
            DoNotLockRecord = true;
            Initialize(false);
        }
        public override bool Edit()
        {
            bool Result = false;
            if (!base.Edit())
                return Result;
            Result = ShowEditForm();
            return Result;
        }
        /// <summary>
        /// The checks run in a fixed order: registered licence, licence locking for ObjectName,
        /// base edit, then record load. The first failure shows a message and returns false without
        /// opening the form.
        /// </summary>
        public override bool Edit(Guid __pOid)
        {
            bool Result = false;
            if (BaseApplication.LicenceInfo.LicenceStatus != LicenceStatusType.Registered)
            {
                BaseApplication.ShowErrorMessage("Neplatná licence, nemůže být načten objekt.");
                return Result;
            }
            string __ErrorMessage;
            if (!BaseApplication.LicenceInfo.CheckValidityLocking(ObjectName, out __ErrorMessage, transaction))
            {
                BaseApplication.ShowErrorMessage(__ErrorMessage);
                return Result;
            }
            if (!base.Edit(__pOid))
                return Result;
            if (!LoadRecord(__pOid))
            {
                BaseApplication.ShowErrorMessage(ErrorMessage);
                return Result;
            }
            Result = ShowEditForm();
            return Result;
        }
        /// <summary>
        /// The record is loaded first even when creating; IsNew and Initialize(true) are applied
        /// only after LoadRecord succeeded, so a load failure leaves IsNew untouched.
        /// </summary>
        public override bool Create(Guid __pOid)
        {
            bool Result = false;
            if (!base.Create(__pOid))
                return Result;
            if (!LoadRecord(__pOid))
            {
                BaseApplication.ShowErrorMessage(ErrorMessage);
                return Result;
            }
            IsNew = true;
            Initialize(true);
            Result = ShowEditForm();
            return Result;
        }
        /// <summary>
        /// The server's default backup path is queried on a fresh agenda connection before user
        /// settings are read, because it is the fallback for SQLServerLocalSourcePath.
        /// RestoreDBObjectLocation falls back to 1 cast to the enum, and the file name falls back
        /// to empty.
        /// </summary>
        public override bool LoadRecord(Guid __pOid)
        {
            bool Result = false;
            if (!base.LoadRecord(__pOid))
                return Result;
            if (!LoadObject(__pOid, this))
                return Result;
            string SQLServerLocalSourcePath_Default = string.Empty;
            using (SqlConnection cn = BaseApplication.SQLServer.Get_AgendaConnection())
            {
                try
                {
                    cn.Open();
                    SQLServerLocalSourcePath_Default = QueryBackupSource(cn);
                }
                finally
                {
                    // Closes the connection even when the query throws; the exception still leaves
                    // LoadRecord and no settings are read.
                    if (cn != null && cn.State == ConnectionState.Open)
                        cn.Close();
                }
            }
            RestoreDBObjectLocation = (DBObjectLocationEnum)BaseApplication.UserSettings.Read_UserSettings(ObjectName, "RestoreDBObjectLocation", 1, ObjectLocation);
            SQLServerLocalSourceFileName = BaseApplication.UserSettings.Read_UserSettings(ObjectName, "SQLServerLocalSourceFileName", string.Empty, ObjectLocation);
            SQLServerLocalSourcePath = BaseApplication.UserSettings.Read_UserSettings(ObjectName, "SQLServerLocalSourcePath", SQLServerLocalSourcePath_Default, ObjectLocation);
            Result = true;
            return Result;
        }
        /// <summary>
        /// Runs the stored procedure with no parameters on the shared AgendaConnection and unboxes
        /// the scalar to Guid. A null result throws NullReferenceException and DBNull or a non-Guid
        /// value throws InvalidCastException.
        /// </summary>
        public Guid GetAgendaGuid()
        {
            object Oid = SettingsContainer.DatabaseSettings.ExecuteScalar("dbo.pr_t_Object_Ins",
                            BaseApplication.SQLServer.AgendaConnection,
                            null,
                            new object[] { });
            return (Guid)Oid;
        }
        /// <summary>
        /// The user settings are written only after SaveObject succeeds, under the same keys
        /// LoadRecord reads; the enum is stored as its int value.
        /// </summary>
        public override bool Save()
        {
            bool Result = false;
            if (!base.Save())
                return Result;
            if (!SaveObject(this))
                return Result;
            BaseApplication.UserSettings.Write_UserSettings(ObjectName, "RestoreDBObjectLocation", (int)RestoreDBObjectLocation, ObjectLocation);
            BaseApplication.UserSettings.Write_UserSettings(ObjectName, "SQLServerLocalSourceFileName", SQLServerLocalSourceFileName, ObjectLocation);
            BaseApplication.UserSettings.Write_UserSettings(ObjectName, "SQLServerLocalSourcePath", SQLServerLocalSourcePath, ObjectLocation);
            Result = true;
            return Result;
        }
        /// <summary>
        /// The record is loaded before DeleteObject so the object state is filled in; a load
        /// failure shows ErrorMessage and deletes nothing.
        /// </summary>
        public override bool Delete(Guid __pOid, bool __pDrop)
        {
            bool Result = false;
            if (!base.Delete(__pOid, __pDrop))
                return Result;
            if (!LoadRecord(__pOid))
            {
                BaseApplication.ShowErrorMessage(ErrorMessage);
                return Result;
            }
            Result = DeleteObject(__pOid, this);
            return Result;
        }
        /// <summary>
        /// Returns true only for DialogResult.OK. ReleaseLock runs for any dialog result, but not
        /// when base.ShowEditForm fails, because that path returns earlier.
        /// </summary>
        public override bool ShowEditForm()
        {
            bool Result = false;
            if (!base.ShowEditForm())
                return Result;
            using (RestoreSettingsForm editDialog = new RestoreSettingsForm())
            {
                editDialog.BaseObject = this;
                if (editDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    Result = true;
            }
            ReleaseLock();
            return Result;
        }
        /// <summary>
        /// Standalone form of the default-path lookup in LoadRecord: it opens its own agenda
        /// connection and returns empty when the server type is Unknown or the registry value is
        /// null.
        /// </summary>
        public string ReadSourceValue()
        {
            string Result = default(string);
            using (SqlConnection cn = BaseApplication.SQLServer.Get_AgendaConnection())
            {
                try
                {
                    cn.Open();
                    string __Path = QueryBackupSource(cn);
                    Result = __Path;
                }
                finally
                {
                    if (cn != null && cn.State == ConnectionState.Open)
                        cn.Close();
                }
            }
            return Result;
        }
        public string QueryBackupSource(SqlConnection __Connection)
        {
            if (BaseApplication.SQLServer.ConnectType == ConnectTypeEnum.Unknown)
                return string.Empty;
            string Sql = "DECLARE @Value nvarchar(4000)" + Environment.NewLine +
                         "EXEC master.dbo.xp_regread 'HKEY_LOCAL_MACHINE', 'SOFTWARE\\Microsoft\\MSSQLServer\\Setup', 'SQLPath', @Value OUTPUT" + Environment.NewLine +
                         "SELECT @Value + '\\BACKUP' AS [Value]";
            object __VV = SettingsContainer.DatabaseSettings.ExecuteScalar(Sql, __Connection, null, new object[] { });
            if (__VV != null && __VV != DBNull.Value)
                return __VV.ToString();
            return string.Empty;
        }
        /// <summary>
        /// Returns false with ErrorMessage set when the file-name lookup or SaveSettings fails; the
        /// BaseApplication process fields are touched only on success. An early return inside the
        /// using block still disposes restoreExe.
        /// </summary>
        public bool StartRestoreProcess()
        {
            bool Result = false;
            string __Master_ConnectionString = BaseApplication.SQLServer.Get_MasterConnectionString();
            // TempPath and the GUID are joined with no separator or extension, so TempPath must
            // end with a separator for the file to land inside that folder, e.g. "C:\Temp\" plus
            // the GUID.
            string __Execute_ExecutablePath = BaseApplication.TempPath + Guid.NewGuid().ToString();
            using (RestoreSettings restoreExe = new RestoreSettings(BaseApplication))
            {
                restoreExe.MasterConnectionString = __Master_ConnectionString;
                restoreExe.AgendaConnectionString = BaseApplication.SQLServer.AgendaConnection.ConnectionString;
                restoreExe.SystemConnectionString = BaseApplication.SQLServer.SystemConnection.ConnectionString;
                restoreExe.ConnectionStringWithVariableDatabaseName = BaseApplication.SQLServer.Get_ConnectionStringWithVariableDatabaseName();
                restoreExe.RestoreDBObjectLocation = RestoreDBObjectLocation;
                restoreExe.SQLServerLocalSourceFileName = SQLServerLocalSourceFileName;
                restoreExe.SQLServerLocalSourcePath = SQLServerLocalSourcePath;
                restoreExe.SQLServerDatabaseName = RestoreDBObjectLocation == DBObjectLocationEnum.Agenda ? BaseApplication.SQLServer.AgendaDatabaseName : BaseApplication.SQLServer.SystemDatabaseName;
                string __PhysicalName_DATA, __LogicalName_DATA, __PhysicalName_LOG, __LogicalName_LOG;
                // Needs the data and log file names of the very database chosen on the line above;
                // an empty name from the lookup aborts here.
                if (!Get_DBFile_LogicalName_PhysicalName(restoreExe.SQLServerDatabaseName, out __LogicalName_DATA, out __PhysicalName_DATA, out __LogicalName_LOG, out __PhysicalName_LOG))
                    return Result;
                restoreExe.SQLServerLogicalName_DATA = __LogicalName_DATA;
                restoreExe.SQLServerPhysicalName_DATA = __PhysicalName_DATA;
                restoreExe.SQLServerLogicalName_LOG = __LogicalName_LOG;
                restoreExe.SQLServerPhysicalName_LOG = __PhysicalName_LOG;
                // The settings file is written while restoreExe is still alive; its path becomes
                // the /RestoreDatabase argument below.
                if (!restoreExe.SaveSettings(__Execute_ExecutablePath))
                {
                    ErrorMessage = restoreExe.ErrorMessage;
                    return Result;
                }
            }
            BaseApplication.RunProcessBeforeExit = true;
            BaseApplication.ProcessBeforeExit = new System.Diagnostics.ProcessStartInfo();
            // Starts the same executable again. Shell execute is off, so FileName is run directly,
            // and the quoted argument keeps a path with spaces as one value.
            BaseApplication.ProcessBeforeExit.FileName = System.Windows.Forms.Application.ExecutablePath;
            BaseApplication.ProcessBeforeExit.UseShellExecute = false;
            BaseApplication.ProcessBeforeExit.Arguments = string.Format("/RestoreDatabase \"{0}\"", __Execute_ExecutablePath);
            Result = true;
            return Result;
        }
        protected override bool Initialize(bool __pValue)
        {
            base.Initialize(__pValue);
            return true;
        }
        /// <summary>
        /// The path is checked before the file name, so ErrorMessage holds only the first missing
        /// value.
        /// </summary>
        protected override bool Validate()
        {
            bool Result = false;
            if (!base.Validate())
                return Result;
            if (string.IsNullOrEmpty(SQLServerLocalSourcePath))
            {
                ErrorMessage = "Není zadána cesta na SQL serveru. KONEC.";
                return Result;
            }
            if (string.IsNullOrEmpty(SQLServerLocalSourceFileName))
            {
                ErrorMessage = "Není zadán název obnovovaného souboru. KONEC.";
                return Result;
            }
            Result = true;
            return Result;
        }
        /// <summary>
        /// Queries sys.database_files of the named database on one agenda connection, first for
        /// ROWS and then for LOG, keeping only the first row of each. A database with several data
        /// or log files yields one of each.
        /// </summary>
        private bool Get_DBFile_LogicalName_PhysicalName(string __DatabaseName, out string __LogicalName_DATA, out string __PhysicalName_DATA, out string __LogicalName_LOG, out string __PhysicalName_LOG)
        {
            bool Result = false;
            __LogicalName_DATA = string.Empty;
            __PhysicalName_DATA = string.Empty;
            __LogicalName_LOG = string.Empty;
            __PhysicalName_LOG = string.Empty;
            DataTable returnValue = null;
            // Set before any query, so this message is already in place if a query throws out of
            // the method.
            ErrorMessage = "Chyba při zjišťování logických a fyzických názvů souborů v DB";
            using (SqlConnection cn = BaseApplication.SQLServer.Get_AgendaConnection())
            {
                try
                {
                    cn.Open();
                    for (int i = 1; i <= 2; i++)
                    {
                        string typeFile = i == 1 ? "ROWS" : "LOG";
                        // Doubling "]" keeps the name inside the bracketed identifier, e.g. a]b
                        // becomes [a]]b]. USE switches the connection to that database for the
                        // batch.
                        returnValue = SettingsContainer.DatabaseSettings.GetDataTable(string.Format("USE [{0}] SELECT [name], [physical_name] FROM [sys].[database_files] WHERE [type_desc] = '{1}'", (__DatabaseName ?? string.Empty).Replace("]", "]]"), typeFile), cn, null, new object[] { });
                        if (returnValue.Rows.Count > 0)
                        {
                            if (i == 1)
                            {
                                __LogicalName_DATA = returnValue.Rows[0]["name"].ToString();
                                __PhysicalName_DATA = returnValue.Rows[0]["physical_name"].ToString();
                            }
                            else
                            {
                                __LogicalName_LOG = returnValue.Rows[0]["name"].ToString();
                                __PhysicalName_LOG = returnValue.Rows[0]["physical_name"].ToString();
                            }

                        }
                    }
                    Result = true;
                }
                finally
                {
                    if (cn != null && cn.State == ConnectionState.Open)
                        cn.Close();
                }
            }
            if (Result)
            {
                // All four values must be non-empty; a database with no LOG row, for example,
                // fails here with the specific message.
                if (string.IsNullOrEmpty(__LogicalName_DATA) || string.IsNullOrEmpty(__PhysicalName_DATA)
                || string.IsNullOrEmpty(__LogicalName_LOG) || string.IsNullOrEmpty(__PhysicalName_LOG))
                {
                    ErrorMessage = "Některé názvy zjištěné v databázi jsou nevyplněny!";
                    Result = false;
                    return Result;
                }
            }
            return Result;
        }
        protected override void ReleaseResources(bool __pDisposing)
        {
            base.ReleaseResources(__pDisposing);
        }
    }
}
