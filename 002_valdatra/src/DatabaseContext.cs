using System;
using System.Data.SqlClient;
using valdatra;

internal sealed partial class DatabaseContext : IDisposable
{
    /// <summary>
    /// Result of comparing two versions; the numeric values may be stored or compared, so keep them
    /// fixed.
    /// </summary>
    internal enum CompareVersionStatus
    {
        Version1IsLower = 0,
        Version1IsHigher = 1,
        VersionsAreEqual = 2
    }

    /// <summary>
    /// Holds the connection passed in; whoever supplied it keeps responsibility for opening it.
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

    /// <summary>
    /// Standard dispose pattern; SuppressFinalize skips finalization once cleanup has run.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }

    #region Variabilní objekty
    /// <summary>
    /// Guards against a second Dispose.
    /// </summary>
    private bool _Disposed;
    private MainApplication _BaseApplication;
    private DBObjectLocationEnum _DatabaseLocation;
    private SqlConnection _CurrentConnection;
    private string _CurrentDatabaseName;
    #endregion
}
