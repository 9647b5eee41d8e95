/*
 * Checks that a SQL Server database matches the program version before it is used, and upgrades it
 * when it is older. CheckDatabase reads the stored version string over the caller's open
 * connection and validates its four-part form with IsValidVersion. It then orders it against the
 * program version with CompareVersions. Only in the older case does it open a transaction in which
 * a SchemaUpdater applies the versioned scripts. Errors go through ShowError, which writes to the
 * log during an unattended run and shows a message otherwise.
 */
using System;
using System.Data.SqlClient;
using valdatra;

internal sealed partial class DatabaseContext : IDisposable
{
    /// <summary>
    /// Result of CompareVersions, named from the side of the first argument; CheckDatabase passes
    /// the database version first, so Version1IsHigher means the database is newer than the
    /// program.
    /// </summary>
    internal enum CompareVersionStatus
    {
        Version1IsLower = 0,
        Version1IsHigher = 1,
        VersionsAreEqual = 2
    }

    /// <summary>
    /// Only stores the arguments; SqlCommand needs the connection already open by the time
    /// CheckDatabase runs its query.
    /// </summary>
    public DatabaseContext(MainApplication xBaseApplication, DBObjectLocationEnum upgradeDatabaseLocation, SqlConnection xCurrentConnection, string xCurrentDatabaseName)
    {
        BaseApplication = xBaseApplication;
        DatabaseLocation = upgradeDatabaseLocation;
        CurrentConnection = xCurrentConnection;
        CurrentDatabaseName = xCurrentDatabaseName;
    }

    #region Vlastnosti

    public MainApplication BaseApplication
    {
        get { return _BaseApplication; }
        set { _BaseApplication = value; }
    }
    public DBObjectLocationEnum DatabaseLocation
    {
        get { return _DatabaseLocation; }
        set { _DatabaseLocation = value; }
    }
    public SqlConnection CurrentConnection
    {
        get { return _CurrentConnection; }
        set { _CurrentConnection = value; }
    }
    public string CurrentDatabaseName
    {
        get { return _CurrentDatabaseName; }
        set { _CurrentDatabaseName = value; }
    }

    #endregion

    #region Kontrola verze

    /// <summary>
    /// Dotaz na verzi, kterou do databaze zapisuji instalacni a upgradovaci skripty.
    /// </summary>
    private const string DatabaseVersionQuery = "SELECT TOP 1 Verze FROM dbo.DatabazeVerze";

    /// <summary>
    /// Compares the database's version with the program's: an equal version passes, a newer
    /// database is refused, an older one is upgraded with the versioned scripts in one
    /// transaction. Errors are shown to the user and give false.
    /// </summary>
    public bool CheckDatabase()
    {
        string version;
        try
        {
            using (SqlCommand command = CurrentConnection.CreateCommand())
            {
                command.CommandText = DatabaseVersionQuery;
                // The timeout comes from the shared database settings rather than from the
                // connection.
                command.CommandTimeout = SettingsContainer.DatabaseSettings.CommandTimeout;
                object value = command.ExecuteScalar();
                // An empty table or a NULL column gives an empty string, which IsValidVersion
                // rejects, so the error then shows only the database name and a colon.
                version = value == null || value == DBNull.Value ? string.Empty : value.ToString().Trim();
            }
        }
        catch (Exception ex)
        {
            ShowError(string.Format("{0}: {1}", CurrentDatabaseName, ex.Message));
            return false;
        }

        if (!IsValidVersion(version))
        {
            ShowError(string.Format("{0}: {1}", CurrentDatabaseName, version));
            return false;
        }

        CompareVersionStatus status = CompareVersions(version, BaseApplication.ProgramVersion);
        if (status == CompareVersionStatus.VersionsAreEqual)
            return true;
        if (status == CompareVersionStatus.Version1IsHigher)
        {
            ShowError(string.Format("{0}: {1} > {2}", CurrentDatabaseName, version, BaseApplication.ProgramVersion));
            return false;
        }

        // A transaction is begun only on the upgrade path; on failure the work is rolled back and
        // the progress window hidden before the updater's own error text is shown.
        SqlTransaction transaction = CurrentConnection.BeginTransaction();
        using (SchemaUpdater updater = new SchemaUpdater(BaseApplication, DatabaseLocation, CurrentConnection))
        {
            if (!updater.ApplyVersionedScripts(transaction, version, CurrentDatabaseName))
            {
                transaction.Rollback();
                BaseApplication.HideProgressWindow();
                ShowError(updater.ErrorMessage);
                return false;
            }
        }
        // The commit happens after the using block has disposed the updater.
        transaction.Commit();
        return true;
    }

    /// <summary>
    /// An unattended run writes the error to its log instead of showing it.
    /// </summary>
    private void ShowError(string message)
    {
        if (BaseApplication.Automatic != null)
            BaseApplication.Automatic.Logger.WriteLog(message);
        else
            BaseApplication.ShowErrorMessage(message);
    }

    /// <summary>
    /// A version is four dot-separated whole numbers, e.g. 1.2.0.15.
    /// </summary>
    public static bool IsValidVersion(string version)
    {
        // Null and empty input are rejected before splitting.
        if (string.IsNullOrEmpty(version))
            return false;
        string[] parts = version.Split('.');
        if (parts.Length != 4)
            return false;
        foreach (string part in parts)
        {
            int number;
            // NumberStyles.None accepts digits only, so signs, spaces and a part too large for int
            // all fail, for example 1.-2.0.0 or 1.2.0.99999999999.
            if (part.Length == 0 || !int.TryParse(part, System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out number))
                return false;
        }
        return true;
    }

    /// <summary>
    /// Compares the numbers part by part, so 1.10.0.0 is higher than 1.9.0.0; a missing part
    /// counts as 0.
    /// </summary>
    public static CompareVersionStatus CompareVersions(string version1, string version2)
    {
        string[] parts1 = version1.Split('.');
        string[] parts2 = version2.Split('.');
        // Runs over the longer of the two part lists and returns at the first part that differs.
        for (int i = 0; i < Math.Max(parts1.Length, parts2.Length); i++)
        {
            // int.Parse is used here, so every part must be numeric; CheckDatabase passes the
            // database version through IsValidVersion before calling this.
            int number1 = i < parts1.Length ? int.Parse(parts1[i], System.Globalization.CultureInfo.InvariantCulture) : 0;
            int number2 = i < parts2.Length ? int.Parse(parts2[i], System.Globalization.CultureInfo.InvariantCulture) : 0;
            if (number1 < number2)
                return CompareVersionStatus.Version1IsLower;
            if (number1 > number2)
                return CompareVersionStatus.Version1IsHigher;
        }
        return CompareVersionStatus.VersionsAreEqual;
    }

    #endregion

    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The connection belongs to whoever passed it in and is not closed here.
    /// </summary>
    private void Dispose(bool disposing)
    {
        // Only the flag is set; no field is released.
        _Disposed = true;
    }

    #region Variabilní objekty
    private bool _Disposed;
    private MainApplication _BaseApplication;
    private DBObjectLocationEnum _DatabaseLocation;
    private SqlConnection _CurrentConnection;
    private string _CurrentDatabaseName;
    #endregion
}
