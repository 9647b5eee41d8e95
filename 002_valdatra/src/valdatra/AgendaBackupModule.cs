/*
 * Holds the backup settings of the current agenda and runs SQL Server backups of the agenda and
 * system databases from them. Only the last-backup date goes through the object's own
 * LoadObject/SaveObject. Every other setting is read in LoadRecord from per-user settings, with a
 * default for each, and written back in Save under the same keys, so the two lists must stay in
 * step. PerformBackups handles the agenda database and then the system database. For each it
 * expands the date placeholder in the file name, has the server write the backup into
 * SQLServerLocalPath, and optionally copies the file from SQLServerUNCLocalPath to
 * DestinationPath. The backup and copy steps report failure through ErrorMessage and a false
 * return.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraReports.UI;


namespace valdatra {
    internal sealed class AgendaBackupModule : BusinessObject {
        /// <summary>
        /// Backing field of DatumPosledniZalohy, the only property in this class marked
        /// [Persisted].
        /// </summary>
        private System.DateTime lastBackupDate;
        /// <summary>
        /// Starts false, but LoadRecord replaces it with the user setting, whose default is true.
        /// </summary>
        private bool backupAgenda = false;
        private bool backupSystem;
        /// <summary>
        /// Folder as SQL Server sees it; BackupDatabase puts it into the backup command, and
        /// LoadRecord fills it from the server when the user setting is empty.
        /// </summary>
        private string sqlServerLocalPath;
        private string sqlServerAgendaFileName;
        private string sqlServerSystemFileName;
        private bool copyBackup;
        /// <summary>
        /// Folder from which CopyBackupFile reads the finished backup. File.Exists and File.Copy
        /// run on this machine, not on the server, so this path must reach the file the server
        /// wrote to SQLServerLocalPath.
        /// </summary>
        private string sqlServerUncLocalPath;
        private string destinationPath;
        /// <summary>
        /// Backing fields of ZalohaVyzva and ZalohaVyzvaPocetDnu; LoadRecord defaults them to true
        /// and 3.
        /// </summary>
        private bool backupReminder;
        private int backupReminderDays;


        public AgendaBackupModule(MainApplication application) {
            BaseApplication = application;
            this.ObjectLocation = DBObjectLocationEnum.Agenda;
            this.ObjectName = StringResources.cjq;
            this.ModuleCaption = StringResources.cjp;
            HasAccessRights = true;
            this.DoNotLockRecord = true;	// Objektu není nutné uzamykat. V rámci objektu uživatel edituje jen nastavení, k tomu nedochází logický zámek agendy-uživatele.
            Initialize(false);
        }

        /// <summary>
        /// The other settings are not stored with the agenda but in user settings; see LoadRecord
        /// and Save.
        /// </summary>
        [Persisted]
        public System.DateTime DatumPosledniZalohy {
            get {
                {
                    var withBlock = this;
                    return withBlock.lastBackupDate;
                }
            }
            set {
                lastBackupDate = value;
            }
        }

        public bool BackupAgenda {
            get {
                {
                    var withBlock = this;
                    return withBlock.backupAgenda;
                }
            }
            set {
                backupAgenda = value;
            }
        }

        public bool BackupSystem {
            get {
                {
                    var withBlock = this;
                    return withBlock.backupSystem;
                }
            }
            set {
                backupSystem = value;
            }
        }

        public string SQLServerLocalPath {
            get {
                {
                    var withBlock = this;
                    return withBlock.sqlServerLocalPath;
                }
            }
            set {
                sqlServerLocalPath = value;
            }
        }

        public string SQLServerAgendaFileName {
            get {
                {
                    var withBlock = this;
                    return withBlock.sqlServerAgendaFileName;
                }
            }
            set {
                sqlServerAgendaFileName = value;
            }
        }

        public string SQLServerSystemFileName {
            get {
                {
                    var withBlock = this;
                    return withBlock.sqlServerSystemFileName;
                }
            }
            set {
                sqlServerSystemFileName = value;
            }
        }

        public bool CopyBackup {
            get {
                {
                    var withBlock = this;
                    return withBlock.copyBackup;
                }
            }
            set {
                copyBackup = value;
            }
        }

        public string SQLServerUNCLocalPath {
            get {
                {
                    var withBlock = this;
                    return withBlock.sqlServerUncLocalPath;
                }
            }
            set {
                sqlServerUncLocalPath = value;
            }
        }

        public string DestinationPath {
            get {
                {
                    var withBlock = this;
                    return withBlock.destinationPath;
                }
            }
            set {
                destinationPath = value;
            }
        }

        public bool ZalohaVyzva {
            get {
                {
                    var withBlock = this;
                    return withBlock.backupReminder;
                }
            }
            set {
                backupReminder = value;
            }
        }

        public int ZalohaVyzvaPocetDnu {
            get {
                {
                    var withBlock = this;
                    return withBlock.backupReminderDays;
                }
            }
            set {
                backupReminderDays = value;
            }
        }

        /// <summary>
        /// Opens the settings dialog without loading a record first, so the properties keep
        /// whatever values they already hold.
        /// </summary>
        public override bool Edit() {
            bool result = false;
            if (!base.Edit())
                return result;

            result = ShowEditForm();

            return result;
        }

        public override bool Edit(System.Guid id) {
            bool result = false;
            if (!base.Edit(id))
                return result;

            // Loads the record and the user settings before the dialog so it shows current values.
            // On failure the message set during loading is shown and no dialog opens.
            if (!LoadRecord(id)) {
                BaseApplication.ShowErrorMessage(ErrorMessage);
                return result;
            }

            result = ShowEditForm();

            return result;
        }

        public override bool Create(System.Guid id) {
            bool result = false;
            if (!base.Create(id))
                return result;

            if (!LoadRecord(id)) {
                BaseApplication.ShowErrorMessage(ErrorMessage);
                return result;
            }

            // IsNew is set only after loading has succeeded; Initialize(true) then hands the new
            // state to the base initialization.
            IsNew = true;

            Initialize(true);

            result = ShowEditForm();

            return result;
        }

        /// <summary>
        /// Loads the record through the base class and LoadObject, then overlays the per-user
        /// settings. It returns false at the first failing step, leaving ErrorMessage as that step
        /// set it.
        /// </summary>
        public override bool LoadRecord(System.Guid id) {
            bool result = false;
            if (!base.LoadRecord(id))
                return result;

            //nektere property zobrazuji hodnoty z uzivatelskeho nastaveni, a ne z agendy

            if (!LoadObject(id,  this))
                return result;

            // Each setting falls back to a default when the user has none stored: empty paths,
            // both backups on, copying off, file names from GetDefaultBackupFileName, and the
            // reminder on with a day count of 3.
            SQLServerLocalPath = BaseApplication.UserSettings.ReadSetting(ObjectName,  StringResources.cjo,  string.Empty,  ObjectLocation);
            BackupAgenda = BaseApplication.UserSettings.ReadSetting(ObjectName,  StringResources.cjn,  true,  ObjectLocation);
            BackupSystem = BaseApplication.UserSettings.ReadSetting(ObjectName,  StringResources.cjm,  true,  ObjectLocation);
            SQLServerAgendaFileName = BaseApplication.UserSettings.ReadSetting(ObjectName,  StringResources.cjl,  GetDefaultBackupFileName(DBObjectLocationEnum.Agenda),  ObjectLocation);
            SQLServerSystemFileName = BaseApplication.UserSettings.ReadSetting(ObjectName,  StringResources.cji,  GetDefaultBackupFileName(DBObjectLocationEnum.System),  ObjectLocation);
            CopyBackup = BaseApplication.UserSettings.ReadSetting(ObjectName,  StringResources.cjh,  false,  ObjectLocation);
            SQLServerUNCLocalPath = BaseApplication.UserSettings.ReadSetting(ObjectName,  StringResources.cjg,  string.Empty,  ObjectLocation);
            DestinationPath = BaseApplication.UserSettings.ReadSetting(ObjectName,  StringResources.cjf,  string.Empty,  ObjectLocation);
            ZalohaVyzva = BaseApplication.UserSettings.ReadSetting(ObjectName,  StringResources.cje,  true,  ObjectLocation);
            ZalohaVyzvaPocetDnu = BaseApplication.UserSettings.ReadSetting(ObjectName,  StringResources.cjd,  3,  ObjectLocation);


            // An empty path is replaced by the value the agenda server returns through
            // QueryScalarText. An exception from that query is not caught here and reaches the
            // caller.
            if (string.IsNullOrEmpty(SQLServerLocalPath)) {
                SQLServerLocalPath = QueryScalarTextFromServer();
            }

            result = true;
            return result;
        }

        /// <summary>
        /// Runs the StringResources.cjc query on the agenda connection and unboxes its single value
        /// as a Guid.
        /// </summary>
        public System.Guid GetAgendaId() {
            object value = SettingsContainer.DatabaseSettings.ExecuteScalar(StringResources.cjc,  BaseApplication.SQLServer.AgendaConnection,  null);
            return (System.Guid)value;
        }

        /// <summary>Uložení dat v editačním formuláři do databáze</summary>
        /// <returns>True, pokud se objekt podařilo uložit.</returns>
        public override bool Save() {
            bool result = false;
            if (!base.Save())
                return result;

            // The persisted part is saved first, and a failure there stops before any user setting
            // is written. The keys below must match the ones LoadRecord reads, or a saved value
            // would not be found again.
            if (!SaveObject(this))
                return result;

            //nektere property zobrazuji hodnoty z uzivatelskeho nastaveni, a ne z agendy

            BaseApplication.UserSettings.WriteUserString(ObjectName,  StringResources.cjo,  SQLServerLocalPath,  ObjectLocation);
            // Write methods differ by value type: WriteUserString for strings, WriteUserBool for booleans, WriteUserInt for the
            // integer day count.
            BaseApplication.UserSettings.WriteUserBool(ObjectName,  StringResources.cjn,  BackupAgenda,  ObjectLocation);
            BaseApplication.UserSettings.WriteUserBool(ObjectName,  StringResources.cjm,  BackupSystem,  ObjectLocation);
            BaseApplication.UserSettings.WriteUserString(ObjectName,  StringResources.cjl,  SQLServerAgendaFileName,  ObjectLocation);
            BaseApplication.UserSettings.WriteUserString(ObjectName,  StringResources.cji,  SQLServerSystemFileName,  ObjectLocation);
            BaseApplication.UserSettings.WriteUserBool(ObjectName,  StringResources.cjh,  CopyBackup,  ObjectLocation);
            BaseApplication.UserSettings.WriteUserString(ObjectName,  StringResources.cjg,  SQLServerUNCLocalPath,  ObjectLocation);
            BaseApplication.UserSettings.WriteUserString(ObjectName,  StringResources.cjf,  DestinationPath,  ObjectLocation);
            BaseApplication.UserSettings.WriteUserBool(ObjectName,  StringResources.cje,  ZalohaVyzva,  ObjectLocation);
            BaseApplication.UserSettings.WriteUserInt(ObjectName,  StringResources.cjd,  ZalohaVyzvaPocetDnu,  ObjectLocation);

            result = true;
            return result;
        }

        public override bool Delete(System.Guid id,  bool flag) {
            bool result = false;
            if (!base.Delete(id,  flag))
                return result;

            // Loading first means a missing or unreadable record stops the delete and shows the
            // loading error instead.
            if (!LoadRecord(id)) {
                BaseApplication.ShowErrorMessage(ErrorMessage);
                return result;
            }

            result = DeleteObject(id,  this);
            return result;
        }

        /// <summary>
        /// Shows the settings dialog bound to this object and returns true only when it closes with
        /// OK.
        /// </summary>
        public override bool ShowEditForm() {
            bool result = false;
            if (!base.ShowEditForm())
                return result;

            using (BackupSettingsControl settingsForm = new BackupSettingsControl()) {
                settingsForm.BaseObject = this;
                if (settingsForm.ShowDialog() == DialogResult.OK) {
                    result = true;
                }
            }

            // Runs after the dialog is disposed, whatever result the dialog returned, including
            // Cancel.
            ReleaseLock();

            return result;
        }


        /// <summary>
        /// Joins the three query parts with line breaks and runs them as one scalar query on the
        /// given open connection. A null or DBNull result becomes an empty string; any other value
        /// becomes its ToString().
        /// </summary>
        public string QueryScalarText(SqlConnection connection) {
            string query = string.Concat(StringResources.DataPathQueryPart1,
                                         Environment.NewLine,
                                         StringResources.DataPathQueryPart2,
                                         Environment.NewLine,
                                         StringResources.DataPathQueryPart3);

            var value = SettingsContainer.DatabaseSettings.ExecuteScalar(query,  connection,  null);
            if (value != null && value != DBNull.Value) {
                return value.ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// Opens a fresh agenda connection for this one query and closes it in finally, and the
        /// using block disposes it. Exceptions from opening or querying are not caught and reach
        /// the caller after the close.
        /// </summary>
        public string QueryScalarTextFromServer() {
            string result = null;

            using (var connection = BaseApplication.SQLServer.Get_AgendaConnection()) {
                try {
                    connection.Open();

                    result = QueryScalarText(connection);
                } finally {
                    if (connection != null && connection.State == ConnectionState.Open) {
                        connection.Close();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// The default name is the database name followed by the StringResources.cjb suffix. Any
        /// location other than Agenda uses the system database name.
        /// </summary>
        private string GetDefaultBackupFileName(DBObjectLocationEnum location) {
            string databaseName;

            if (location == DBObjectLocationEnum.Agenda) {
                databaseName = BaseApplication.SQLServer.AgendaDatabaseName;
            } else {
                databaseName = BaseApplication.SQLServer.SystemDatabaseName;
            }

            string fileName = databaseName;

            fileName += StringResources.cjb;

            return fileName;
        }

        /// <summary>
        /// Backs up the agenda database on pass 0 and then the system database on pass 1, each only
        /// if its flag is set, and copies each file right after its backup when CopyBackup is on.
        /// The first failing backup or copy ends the run with false and its ErrorMessage, so after
        /// a failed agenda step the system database is not attempted. With both flags off nothing
        /// runs and the result is true.
        /// </summary>
        public bool PerformBackups() {
            bool result = false;

            for (int index = 0; index <= 1; index++) {
                bool doBackup = false;
                string fileName = string.Empty;
                DBObjectLocationEnum location = DBObjectLocationEnum.Agenda;

                switch (index) {
                    case 0: {
                        doBackup = BackupAgenda;
                        fileName = SQLServerAgendaFileName;
                        location = DBObjectLocationEnum.Agenda;
                        break;
                    }
                    case 1: {
                        doBackup = BackupSystem;
                        fileName = SQLServerSystemFileName;
                        location = DBObjectLocationEnum.System;
                        break;
                    }
                }

                // The evaluated name is used for both the backup and the copy, so both steps work
                // on the same file.
                if (doBackup) {
                    //nazev databaze je zadan s Date a Time, je potreba je evaluovat
                    fileName = EvaluateFileName(fileName);

                    //zazaluhuj
                    if (!BackupDatabase(location,  SQLServerLocalPath,  fileName)) {
                        return result;
                    }

                    //a zkopiruju do UNC cesty, pokud je to povoleno
                    if (CopyBackup) {
                        if (!CopyBackupFile(fileName,  SQLServerUNCLocalPath,  DestinationPath)) {
                            return result;
                        }
                    }
                }
            }


            result = true;
            return result;
        }

        /// <summary>
        /// Only forwards to the base class; nothing here depends on isNew.
        /// </summary>
        protected override bool Initialize(bool isNew) {
            base.Initialize(isNew);
            return true;
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, which sets ErrorMessage. The server
        /// path is required even when neither backup is enabled. File names are required only for
        /// enabled backups, and both copy paths only when CopyBackup is set.
        /// </summary>
        protected override bool Validate() {
            bool result = false;
            if (!base.Validate())
                return result;

            if (string.IsNullOrEmpty(SQLServerLocalPath)) {
                ErrorMessage = StringResources.cja;
                return result;
            }

            if (BackupAgenda && string.IsNullOrEmpty(SQLServerAgendaFileName)) {
                ErrorMessage = StringResources.cip;
                return result;
            }

            if (BackupSystem && string.IsNullOrEmpty(SQLServerSystemFileName)) {
                ErrorMessage = StringResources.ciz;
                return result;
            }

            if (CopyBackup) {
                if (string.IsNullOrEmpty(SQLServerUNCLocalPath)) {
                    ErrorMessage = StringResources.cix;
                    return result;
                }

                if (string.IsNullOrEmpty(DestinationPath)) {
                    ErrorMessage = StringResources.civ;
                    return result;
                }
            }

            result = true;
            return result;
        }

        /// <summary>
        /// Runs the backup command for one database and returns true if it completes. Failures to
        /// open the connection or to run the command become ErrorMessage text rather than
        /// exceptions.
        /// </summary>
        private bool BackupDatabase(DBObjectLocationEnum location,  string serverPath,  string fileName) {
            Exception exception = null;
            // Both databases are backed up over the agenda connection; the database to back up is
            // chosen only by the name put into the command text.
            SqlConnection connection = BaseApplication.SQLServer.Get_AgendaConnection();
            bool result = false;

            try {
                try {
                    connection.Open();
                } catch (Exception openException) {
                    exception = openException;
                    ErrorMessage = string.Format(StringResources.cjj,  exception.Message);
                    return result;
                }

                string databaseName;
                if (location == DBObjectLocationEnum.Agenda) {
                    databaseName = BaseApplication.SQLServer.AgendaDatabaseName;
                } else {
                    databaseName = BaseApplication.SQLServer.SystemDatabaseName;
                }

                SqlCommand command = new SqlCommand();
                try {
                    command.Connection = connection;
                    // The target is the server path, the separator and the file name. Each single
                    // quote is doubled, as T-SQL requires for quotes inside a string literal.
                    command.CommandText = string.Format(StringResources.BackupDatabaseCommand,  databaseName,  (serverPath + StringResources.PathSeparator + fileName).Replace("'", "''"));
                    // CommandTimeout is in seconds and never drops below 10800 (three hours): a
                    // configured 600 becomes 10800, while 20000 stays 20000.
                    command.CommandTimeout = SettingsContainer.DatabaseSettings.CommandTimeout < 10800 ? 10800 : SettingsContainer.DatabaseSettings.CommandTimeout;
                    command.ExecuteScalar();

                    result = true;
                } catch (Exception backupException) {
                    exception = backupException;
                    // The message names either the agenda caption or the StringResources.cho
                    // caption, and adds the text of the exception.
                    ErrorMessage = string.Format(StringResources.BackupFailedMessage,  location == DBObjectLocationEnum.Agenda ? StringResources.AgendaDatabaseCaption : StringResources.cho,  exception.Message);
                } finally {
                    if (command != null)
                        command.Dispose();
                }

                // Closed explicitly on the normal path. The outer finally still disposes the
                // connection, including when opening failed and the method returned early.
                if (connection != null && connection.State == ConnectionState.Open) {
                    connection.Close();
                }
            } finally {
                if (connection != null)
                    connection.Dispose();
            }

            return result;
        }

        /// <summary>
        /// Copies one backup file from sourcePath to targetPath under the same file name. It
        /// returns false with ErrorMessage set if the source is missing, the user declines to
        /// overwrite, or the copy throws.
        /// </summary>
        private bool CopyBackupFile(string fileName,  string sourcePath,  string targetPath) {
            bool result = false;

            //musi se sjednotit tak, aby nebylo 2x \ a byla, jako ano. Mezi jmeny souboru naopak oddelovac '\' dvakrat byt musi
            string sourceFile = SettingsContainer.DatabaseSettings.AddTrailingSeparator(sourcePath) + fileName;

            // Checked first so that a missing source gives a message naming the full path rather
            // than a copy exception.
            if (!File.Exists(sourceFile)) {
                ErrorMessage = string.Format(StringResources.cik,  sourceFile);
                return result;
            }

            string targetFile = SettingsContainer.DatabaseSettings.AddTrailingSeparator(targetPath) + fileName;

            // The overwrite question appears only when CardActionWithForm is not None. With None,
            // an existing target is overwritten without asking, because File.Copy is called with
            // overwrite true.
            if (CardActionWithForm != CardActionWithFormEnum.None && File.Exists(targetFile)) {
                if (BaseApplication.ShowMessage(string.Format(StringResources.OverwriteFileQuestion,  targetFile),  StringResources.cfk,  MessageBoxButtons.YesNo,  MessageBoxIcon.Warning) != DialogResult.Yes) {
                    ErrorMessage = StringResources.cib;
                    return result;
                }
            }

            try {
                File.Copy(sourceFile,  targetFile,  true);
                result = true;
            } catch (Exception exception) {
                ErrorMessage = string.Format(StringResources.cic,  fileName,  exception.Message);
            }

            return result;
        }

        /// <summary>
        /// Replaces the placeholder StringResources.cih with the current date built by the
        /// StringResources.cig format from day, month and year. These are plain integer strings, so
        /// day 5 is passed as "5", not "05".
        /// </summary>
        private string EvaluateFileName(string fileName) {
            string result = fileName;
            result = SettingsContainer.DatabaseSettings.ReplaceText(result,  StringResources.cih,  string.Format(StringResources.cig,  System.DateTime.Now.Date.Day.ToString(),  System.DateTime.Now.Date.Month.ToString(),  System.DateTime.Now.Date.Year.ToString()));

            return result;
        }

        /// <summary>
        /// Adds nothing to the base cleanup.
        /// </summary>
        protected override void ReleaseResources(bool disposing) {
            base.ReleaseResources(disposing);
        }
    }

}
