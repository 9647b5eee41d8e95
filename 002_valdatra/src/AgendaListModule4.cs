/*
 * Sets up a list module over KurzovniListek objects in the agenda, with global find and
 * multi-select on and groups, legend and filter off. Open runs the base open and then shows
 * ContactActionsForm as a detail dialog; it reports success only when the dialog returns OK. Two
 * static helpers support callers: one loads a table with a stored query inside the given
 * connection and transaction, and the other finds a row in that table by id and returns two count
 * values from it.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

internal sealed class AgendaListModule4 : ObjectListForm
{
    #region Construktor ==========================================================================
    public AgendaListModule4(MainApplication baseApplication)
    {
        BaseApplication = baseApplication;
        ListObjectName = StringResources.GetString(-1775938351);
        ListObjectLocation = valdatra.DBObjectLocationEnum.Agenda;
        PersistentObjectType = typeof(KurzovniListek);
        SupportGroupsAndSheets = false;
        AllowLegenda = false;
        AllowFilter = false;
        AllowGlobalFind = true;
        AllowMultiselect = true;
        ModuleCaption = StringResources.GetString(-1776000939);
        HasAccessRights = true;
    }
    #endregion
    #region Public metody ===========================================================================

    public static DataTable LoadAgendaTable(SqlConnection sqlAgendaConnection, SqlTransaction sqlAgendaTransaction)
    {
        string query = StringResources.GetString(-1776000945);

        DataTable dt = SettingsContainer.DatabaseSettings.GetDataTable(query, sqlAgendaConnection, sqlAgendaTransaction);
        return dt;
    }

    /// <summary>
    /// If no row matches, the method returns false and both outputs keep their default of 1. If
    /// several rows match, only the first is read. The casts need the columns to hold decimal and
    /// int exactly, or they throw InvalidCastException.
    /// </summary>
    public static bool FindAgendaRecord(string id, DataTable dt, out decimal pocet, out int pocetInvolvovanych)
    {
        bool isOk = false;
        pocet = 1;
        pocetInvolvovanych = 1;
        DataRow[] sel = dt.Select(string.Format(StringResources.GetString(-1775943310), id));
        if (sel.Length > 0)
        {
            pocet = (decimal)sel[0][StringResources.GetString(-1775937206)];
            pocetInvolvovanych = (int)sel[0][StringResources.GetString(-1775935997)];
            isOk = true;
        }
        return isOk;
    }

    public bool OpenSelectionDialog()
    {
        // Opens with a null parent, so no owning control is given to the dialog.
        return Open(null);
    }

    #endregion
    #region Override metody ===========================================================================

    public override bool Open(Control parent)
    {
        // When the base open fails, no dialog is created.
        if (!base.Open(parent))
            return false;
        // Every call creates a new form in parentForm, which Dispose releases.
        parentForm = new ContactActionsForm();
        return ShowObjectForm((BaseDetailForm)parentForm, parent, this) == DialogResult.OK;
    }

    protected override void SetupPredefinedPreFilters()
    {
        base.SetupPredefinedPreFilters();
        // Empties RealTimeFilterExpressionList after the base setup, so nothing the base placed
        // there remains.
        RealTimeFilterExpressionList.Clear();
    }

    protected override void LoadGlobalFindFields()
    {
        base.LoadGlobalFindFields();
    }

    protected override void Dispose(bool disposing)
    {
        // The detail form is released only when disposing is true, and before the base disposes
        // the rest.
        if (disposing && parentForm != null)
        {
            parentForm.Dispose();
            parentForm = null;
        }
        base.Dispose(disposing);
    }
    #endregion
}
