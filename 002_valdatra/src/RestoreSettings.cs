/*
 * Holds the connection strings, object location and SQL Server file names used for a restore, and
 * moves them to and from one section of an INI file. SaveSettings writes every value, encrypting
 * the four connection strings with encryptionKey and storing the location as an integer, then
 * commits the file. LoadSettings reads the same keys back and decrypts the same four. Both report
 * failure by returning false and leaving a formatted message in ErrorMessage. Dispose only marks
 * the object as disposed.
 */
using valdatra;
internal sealed class RestoreSettings : System.IDisposable
{
    /// <summary>
    /// The key and the section name are set for each instance from string resources and shared by
    /// SaveSettings and LoadSettings, so both always address the same section.
    /// </summary>
    string encryptionKey = StringResources.hic(-1776127190);
    string sectionName = StringResources.hic(-1775806108);
    /// <summary>
    /// Guards ReleaseResources so that repeated Dispose calls change nothing further.
    /// </summary>
    bool disposed;
    private MainApplication baseApplication;
    private string masterConnectionString;
    private string agendaConnectionString;
    private string systemConnectionString;
    private string connectionStringWithVariableDatabaseName;
    private valdatra.DBObjectLocationEnum restoreDBObjectLocation;
    private string sqlServerLocalSourcePath;
    private string sqlServerLocalSourceFileName;
    private string sqlServerDatabaseName;
    private string sqlServerLogicalNameData;
    private string sqlServerPhysicalNameData;
    private string sqlServerLogicalNameLog;
    private string sqlServerPhysicalNameLog;
    private string errorMessage;
    public RestoreSettings(MainApplication application) => BaseApplication = application;
    public MainApplication BaseApplication { get => baseApplication; set => baseApplication = value; }
    public string MasterConnectionString { get => masterConnectionString; set => masterConnectionString = value; }
    public string AgendaConnectionString { get => agendaConnectionString; set => agendaConnectionString = value; }
    public string SystemConnectionString { get => systemConnectionString; set => systemConnectionString = value; }
    public string ConnectionStringWithVariableDatabaseName { get => connectionStringWithVariableDatabaseName; set => connectionStringWithVariableDatabaseName = value; }
    public valdatra.DBObjectLocationEnum RestoreDBObjectLocation { get => restoreDBObjectLocation; set => restoreDBObjectLocation = value; }
    public string SQLServerLocalSourcePath { get => sqlServerLocalSourcePath; set => sqlServerLocalSourcePath = value; }
    public string SQLServerLocalSourceFileName { get => sqlServerLocalSourceFileName; set => sqlServerLocalSourceFileName = value; }
    public string SQLServerDatabaseName { get => sqlServerDatabaseName; set => sqlServerDatabaseName = value; }
    public string SQLServerLogicalName_DATA { get => sqlServerLogicalNameData; set => sqlServerLogicalNameData = value; }
    public string SQLServerPhysicalName_DATA { get => sqlServerPhysicalNameData; set => sqlServerPhysicalNameData = value; }
    public string SQLServerLogicalName_LOG { get => sqlServerLogicalNameLog; set => sqlServerLogicalNameLog = value; }
    public string SQLServerPhysicalName_LOG { get => sqlServerPhysicalNameLog; set => sqlServerPhysicalNameLog = value; }
    public string ErrorMessage { get => errorMessage; set => errorMessage = value; }
    public bool SaveSettings(string fileName)
    {
        bool result = false;
        IniFile iniFile = new IniFile(fileName, true);
        // Each WriteValue pairs a resource key with a property. LoadSettings reads these keys in
        // its own code, so a key changed here must be changed there too.
        iniFile.WriteValue(sectionName, StringResources.hic(-1775983511), UserRecord.EncryptText(MasterConnectionString, encryptionKey), false);
        iniFile.WriteValue(sectionName, StringResources.hic(-1776127217), UserRecord.EncryptText(AgendaConnectionString, encryptionKey), false);
        iniFile.WriteValue(sectionName, StringResources.hic(-1776127008), UserRecord.EncryptText(SystemConnectionString, encryptionKey), false);
        iniFile.WriteValue(sectionName, StringResources.hic(-1776127035), UserRecord.EncryptText(ConnectionStringWithVariableDatabaseName, encryptionKey), false);
        // The enum is written as its integer value, so a location whose underlying value is 2 is
        // stored as 2 and cast back to the enum on load.
        iniFile.WriteValue(sectionName, StringResources.hic(-1776062823), (int)RestoreDBObjectLocation, false);
        iniFile.WriteValue(sectionName, StringResources.hic(-1776070330), SQLServerLocalSourcePath, false);
        iniFile.WriteValue(sectionName, StringResources.hic(-1776070277), SQLServerLocalSourceFileName, false);
        iniFile.WriteValue(sectionName, StringResources.hic(-1776127084), SQLServerDatabaseName, false);
        iniFile.WriteValue(sectionName, StringResources.hic(-1776127096), SQLServerLogicalName_DATA, false);
        iniFile.WriteValue(sectionName, StringResources.hic(-1776127384), SQLServerPhysicalName_DATA, false);
        iniFile.WriteValue(sectionName, StringResources.hic(-1776127415), SQLServerLogicalName_LOG, false);
        iniFile.WriteValue(sectionName, StringResources.hic(-1776127448), SQLServerPhysicalName_LOG, false);
        // Only Commit is inside the try. If it throws, the message carries the file name and the
        // exception text, and the method returns false.
        try
        {
            iniFile.Commit();
            result = true;
        }
        catch (System.Exception e)
        {
            ErrorMessage = string.Format(StringResources.hic(-1775983542), fileName, e.Message);
        }
        // Close runs after both the success path and the caught-failure path.
        iniFile.Close(); iniFile = null;
        return result;
    }
    public bool LoadSettings(string fileName)
    {
        bool result = false;
        IniFile iniFile = new IniFile(fileName, true);
        try
        {
            // Properties are assigned one at a time. If a read or a decryption throws partway, the
            // earlier properties already hold loaded values while the rest keep whatever they held
            // before.
            MasterConnectionString = UserRecord.DecryptText(iniFile.ReadValue(sectionName, StringResources.hic(-1775983511), string.Empty), encryptionKey);
            AgendaConnectionString = UserRecord.DecryptText(iniFile.ReadValue(sectionName, StringResources.hic(-1776127217), string.Empty), encryptionKey);
            SystemConnectionString = UserRecord.DecryptText(iniFile.ReadValue(sectionName, StringResources.hic(-1776127008), string.Empty), encryptionKey);
            ConnectionStringWithVariableDatabaseName = UserRecord.DecryptText(iniFile.ReadValue(sectionName, StringResources.hic(-1776127035), string.Empty), encryptionKey);
            // Each read passes a default: string.Empty for text and 0 for the location, and 0
            // casts to the enum member whose value is zero.
            RestoreDBObjectLocation = (valdatra.DBObjectLocationEnum)iniFile.ReadValue(sectionName, StringResources.hic(-1776062823), 0);
            SQLServerLocalSourcePath = iniFile.ReadValue(sectionName, StringResources.hic(-1776070330), string.Empty);
            SQLServerLocalSourceFileName = iniFile.ReadValue(sectionName, StringResources.hic(-1776070277), string.Empty);
            SQLServerDatabaseName = iniFile.ReadValue(sectionName, StringResources.hic(-1776127084), string.Empty);
            SQLServerLogicalName_DATA = iniFile.ReadValue(sectionName, StringResources.hic(-1776127096), string.Empty);
            SQLServerPhysicalName_DATA = iniFile.ReadValue(sectionName, StringResources.hic(-1776127384), string.Empty);
            SQLServerLogicalName_LOG = iniFile.ReadValue(sectionName, StringResources.hic(-1776127415), string.Empty);
            SQLServerPhysicalName_LOG = iniFile.ReadValue(sectionName, StringResources.hic(-1776127448), string.Empty);
            // Reaching this line means every read succeeded. The catch leaves result false and
            // fills ErrorMessage.
            result = true;
        }
        catch (System.Exception e)
        {
            ErrorMessage = string.Format(StringResources.hic(-1776127480), fileName, e.Message);
        }
        // As in SaveSettings, the file is closed after the try, whether or not the reads
        // succeeded.
        iniFile.Close(); iniFile = null;
        return result;
    }
    public void Dispose()
    {
        ReleaseResources(true);
        // Tells the runtime not to finalize this object once ReleaseResources has run.
        System.GC.SuppressFinalize(this);
    }
    protected void ReleaseResources(bool disposing)
    {
        // Only the first call flips the flag. Later calls find it set and do nothing.
        if (!disposed)
        {
            disposed = true;
        }
    }
}
