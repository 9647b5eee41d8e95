using System;
using System.Data;
using System.Windows.Forms;
using valdatra;

/// <summary>
/// The session part of the program: connection, user, agenda and its settings, licence,
/// unattended job, and the progress window.
/// </summary>
internal sealed partial class MainApplication
{
    private ProgressDialog progressWindow;

    partial void CreateSession()
    {
        this.SQLServer = new ConnectionSettings2(true);
        this.UserSettings = new SettingsStore(this);
        this.LicenceInfo = new LicenceManager(this);
    }

    partial void CloseProgressWindow()
    {
        this.HideProgressWindow();
    }

    #region Session
    public ConnectionSettings2 SQLServer { get; set; }
    public SettingsStore UserSettings { get; set; }
    public LicenceManager LicenceInfo { get; set; }
    public UserRecord CurrentUser { get; set; }
    public AgendaDatabase CurrentAgenda { get; set; }
    public Agenda CurrentFirma { get; set; }
    public SalesDefaultsSettings CurrentGlobalniNastaveni { get; set; }
    public AutomaticJobProfile Automatic { get; set; }

    /// <summary>Number of users in the system database, held against the licensed number.</summary>
    public int GetSystemDatabaseSize()
    {
        object value = SettingsContainer.DatabaseSettings.ExecuteScalar("SELECT COUNT(*) FROM tabUSER", this.SQLServer.SystemConnection, null);
        return value == null ? 0 : Convert.ToInt32(value);
    }

    /// <summary>The current firm's card as a one-row table for printed reports.</summary>
    public DataTable GetTableForPrintPartner()
    {
        return BusinessObject.CreateDataTable(this.CurrentFirma);
    }

    #endregion

    #region Record locks
    private readonly System.Collections.Generic.HashSet<Guid> lockedRecords = new System.Collections.Generic.HashSet<Guid>();

    /// <summary>Marks the record as open for editing; false when a card holds it already.</summary>
    public bool LockRecord(Guid id)
    {
        return this.lockedRecords.Add(id);
    }

    public void UnlockRecord(Guid id)
    {
        this.lockedRecords.Remove(id);
    }

    public bool IsRecordLocked(Guid id)
    {
        return this.lockedRecords.Contains(id);
    }
    #endregion

    #region Progress window
    public void ShowProgressWindow(string text, bool allowCancel)
    {
        this.ShowProgressWindow(text, allowCancel, false, false);
    }

    public void ShowProgressWindow(string text, bool allowCancel, bool showProgressBar)
    {
        this.ShowProgressWindow(text, allowCancel, showProgressBar, false);
    }

    /// <summary>
    /// Opens the progress window, or updates it when it is open already.
    /// </summary>
    public void ShowProgressWindow(string text, bool allowCancel, bool showProgressBar, bool resetProgress)
    {
        if (this.progressWindow == null || this.progressWindow.IsDisposed)
        {
            this.progressWindow = new ProgressDialog(this);
            this.progressWindow.Show();
        }
        else if (resetProgress && this.ProgressWindowProgress != null)
        {
            this.ProgressWindowProgress.Value = this.ProgressWindowProgress.Minimum;
        }
        this.progressWindow.AllowCancel = allowCancel;
        this.progressWindow.ShowProgressBar = showProgressBar;
        this.progressWindow.MainText = text;
    }

    public void HideProgressWindow()
    {
        if (this.progressWindow != null)
        {
            this.progressWindow.Close();
            this.progressWindow.Dispose();
            this.progressWindow = null;
        }
    }

    public void ShowProgress(string text, bool allowCancel) { this.ShowProgressWindow(text, allowCancel); }
    public void MessageBoxInformation(string text, bool allowCancel) { this.ShowProgressWindow(text, allowCancel); }
    public void HideProgress() { this.HideProgressWindow(); }
    #endregion
}
