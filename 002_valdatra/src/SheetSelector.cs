/*
 * Builds a master-detail pair of binding sources from two tables supplied by an ObjectListForm and
 * shows SheetSelectionDialog over them, with this object as its BaseObject. LoadSheetsAndGroups
 * puts both tables in one DataSet, joins them on DataDefAlignmentGroupID, chains the second source
 * to the first through that relation and positions both on any preselected IDs. The captions, the
 * disable and hide flags and the info text are only stored here, where the dialog can reach them
 * through BaseObject. Dispose releases both binding sources once.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.Common;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

/// <summary>
/// Kod výběru definice zarovnání
/// </summary>
internal sealed class SheetSelector : IDisposable
{
    /// <summary>
    /// Set by the first Dispose24 call, which makes every later call return at once.
    /// </summary>
    private Boolean mDestructorFinalized;

    /// <summary>
    /// Aplikáce
    /// </summary>
    private MainApplication _BaseApplication = null;
    /// <summary>
    /// Seznam
    /// </summary>
    private ObjectListForm _CurrentBaseList = null;
    /// <summary>
    /// IDentifikátor aktuální vybrané skupiny
    /// </summary>
    private Guid _SelectedGroupID = Guid.Empty;
    /// <summary>
    /// IDentifikátor aktuálně vybraného listu
    /// </summary>
    private Guid _SelectedSheetID = Guid.Empty;
    /// <summary>
    /// Příznak zakázání výběru listu
    /// </summary>
    private bool _DisableSheet = false;
    /// <summary>
    /// Příznak zakázání výběru skupiny
    /// </summary>
    private bool _DisableGroup = false;
    /// <summary>
    /// Příznak povoleného detailu u listu
    /// </summary>
    private bool _HideSheet = false;
    /// <summary>
    /// Příznak povoleného detailu u skupiny
    /// </summary>
    private bool _HideGroup = false;
    /// <summary>
    /// Tooltip pro výběr listu
    /// </summary>
    private string _SelectSheetCaption = "Sheet";
    /// <summary>
    /// Tooltip pro výběr skupiny
    /// </summary>
    private string _SelectGroupCaption = "Sheet Group";
    /// <summary>
    /// Informační text
    /// </summary>
    private string _SelectCaption;
    /// <summary>
    /// Informační text
    /// </summary>
    private string _InfoText;
    /// <summary>
    /// Seznam listů
    /// </summary>
    private System.Windows.Forms.BindingSource _SheetList = null;
    /// <summary>
    /// Seznam skupin
    /// </summary>
    private System.Windows.Forms.BindingSource _GroupList = null;

    /// <summary>
    /// Aplikáce
    /// </summary>
    public MainApplication BaseApplication
    {
        get
        {
            return this._BaseApplication;
        }
        set
        {
            this._BaseApplication = value;
        }
    }

    /// <summary>
    /// Seznam
    /// </summary>
    public ObjectListForm CurrentBaseList
    {
        get
        {
            return this._CurrentBaseList;
        }
        set
        {
            this._CurrentBaseList = value;
        }
    }

    /// <summary>
    /// IDentifikátor aktuální vybrané skupiny
    /// </summary>
    public Guid SelectedGroupID
    {
        get
        {
            return this._SelectedGroupID;
        }
        set
        {
            this._SelectedGroupID = value;
        }
    }
    /// <summary>
    /// IDentifikátor aktuálně vybraného listu
    /// </summary>
    public Guid SelectedSheetID
    {
        get
        {
            return this._SelectedSheetID;
        }
        set
        {
            this._SelectedSheetID = value;
        }
    }
    /// <summary>
    /// Příznak zakázání výběru listu
    /// </summary>
    public bool DisableSheet
    {
        get
        {
            return this._DisableSheet;
        }
        set
        {
            this._DisableSheet = value;
        }
    }
    /// <summary>
    /// Příznak zakázání výběru skupiny
    /// </summary>
    public bool DisableGroup
    {
        get
        {
            return this._DisableGroup;
        }
        set
        {
            this._DisableGroup = value;
        }
    }
    /// <summary>
    /// Příznak povoleného detailu u listu
    /// </summary>
    public bool HideSheet
    {
        get
        {
            return this._HideSheet;
        }
        set
        {
            this._HideSheet = value;
        }
    }
    /// <summary>
    /// Příznak povoleného detailu u skupiny
    /// </summary>
    public bool HideGroup
    {
        get
        {
            return this._HideGroup;
        }
        set
        {
            this._HideGroup = value;
        }
    }
    /// <summary>
    /// Tooltip pro výběr listu
    /// </summary>
    public string SelectSheetCaption
    {
        get
        {
            return this._SelectSheetCaption;
        }
        set
        {
            this._SelectSheetCaption = value;
        }
    }
    /// <summary>
    /// Tooltip pro výběr skupiny
    /// </summary>
    public string SelectGroupCaption
    {
        get
        {
            return this._SelectGroupCaption;
        }
        set
        {
            this._SelectGroupCaption = value;
        }
    }

    /// <summary>
    /// Informační text
    /// </summary>
    public string SelectCaption
    {
        get
        {
            return this._SelectCaption;
        }
        set
        {
            this._SelectCaption = value;
        }
    }
    /// <summary>
    /// Informační text
    /// </summary>
    public string InfoText
    {
        get
        {
            return this._InfoText;
        }
        set
        {
            this._InfoText = value;
        }
    }
    /// <summary>
    /// Seznam listů
    /// </summary>
    public System.Windows.Forms.BindingSource SheetList
    {
        get
        {
            return this._SheetList;
        }
        set
        {
            this._SheetList = value;
        }
    }
    /// <summary>
    /// Seznam skupin
    /// </summary>
    public System.Windows.Forms.BindingSource GroupList
    {
        get
        {
            return this._GroupList;
        }
        set
        {
            this._GroupList = value;
        }
    }

    /// <summary>
    /// Konstruktor - inicializace
    /// </summary>
    /// <param name="prBaseList">Seznam</param>
    public SheetSelector(ObjectListForm prBaseList, MainApplication prBaseApplication)
    {
        // The constructor stores only references. Nothing is loaded until ShowSelectionDialog or
        // LoadSheetsAndGroups runs.
        this.CurrentBaseList = prBaseList;
        this.BaseApplication = prBaseApplication;
    }

    /// <summary>
    /// Otevřeni okna
    /// </summary>
    /// <returns>True/False</returns>
    public Boolean ShowSelectionDialog()
    {
        Boolean lcResult = false;

        // Data is reloaded on every call, so each opening of the dialog starts from new binding
        // sources. The dialog is shown only after loading returns true.
        if (LoadSheetsAndGroups() == false)
        {
            return lcResult;
        }

        using (SheetSelectionDialog tmpForm = new SheetSelectionDialog())
        {
            tmpForm.BaseObject = this;

            // Only OK counts as a selection, and the using block disposes the dialog either way.
            if (tmpForm.ShowDialog() == DialogResult.OK)
            {
                lcResult = true;
            }
        }

        return lcResult;
    }

    /// <summary>
    /// Returns true whenever it completes, and errors from the list form or the DataSet propagate
    /// as exceptions. Both tables must carry a DataDefAlignmentGroupID column, since the relation
    /// is built on it.
    /// </summary>
    public Boolean LoadSheetsAndGroups()
    {
        DataSet lcDataSet = new DataSet();

        DataTable lcDataTable = this.CurrentBaseList.GetSheetsTable();
        // The table from GetSheetsTable is named AppDataDefAlignmentGroup and becomes the parent.
        // The GetGroupsTable(false) table below is named AppDataDefAlignment and becomes the
        // child.
        lcDataTable.TableName = "AppDataDefAlignmentGroup";
        lcDataSet.Tables.Add(lcDataTable);

        lcDataTable = this.CurrentBaseList.GetGroupsTable(false);
        lcDataTable.TableName = "AppDataDefAlignment";
        lcDataSet.Tables.Add(lcDataTable);

        // The relation is created with constraints. The parent column must hold unique values and
        // every child value must exist in the parent, or adding the relation throws.
        DataRelation lcRelation = new DataRelation("DataDefAlignmentGroups",
                                                   lcDataSet.Tables["AppDataDefAlignmentGroup"].Columns["DataDefAlignmentGroupID"],
                                                   lcDataSet.Tables["AppDataDefAlignment"].Columns["DataDefAlignmentGroupID"]);
        lcDataSet.Relations.Add(lcRelation);

        _SheetList = new BindingSource();
        _SheetList.DataSource = lcDataSet;
        _SheetList.DataMember = "AppDataDefAlignmentGroup";

        _GroupList = new BindingSource();
        // With _SheetList as the data source and the relation name as DataMember, the group source
        // lists only the child rows of the sheet source's current row and refilters whenever that
        // position moves. For example, if the current sheet row has ID A, only child rows whose
        // DataDefAlignmentGroupID is A appear.
        _GroupList.DataSource = _SheetList;
        _GroupList.DataMember = "DataDefAlignmentGroups";

        // Both sources sort by ID descending before any positioning, so MoveFirst lands on the
        // first row of that descending order.
        _SheetList.Sort = "DataDefAlignmentGroupID Desc";
        _GroupList.Sort = "DataDefAlignmentGroupID Desc";

        // The sheet is positioned first because the group source only sees the children of the
        // current sheet row. Guid.Empty means no preselection and falls back to the first row.
        if (this.SelectedSheetID != Guid.Empty)
        {
            SettingsContainer.DatabaseSettings.FindInBindingSource(_SheetList,
                                                                   "DataDefAlignmentGroupID",
                                                                   this.SelectedSheetID);
        }
        else
        {
            _SheetList.MoveFirst();
        }

        if (this.SelectedGroupID != Guid.Empty)
        {
            // The group ID is looked up in the same DataDefAlignmentGroupID column, among the rows
            // the current sheet exposes.
            SettingsContainer.DatabaseSettings.FindInBindingSource(_GroupList,
                                                                   "DataDefAlignmentGroupID",
                                                                   this.SelectedGroupID);
        }
        else
        {
            _GroupList.MoveFirst();
        }

        return true;
    }

    /// <summary>
    /// Runs at most once. Explicit disposal releases both binding sources and sets them to null,
    /// while a call with false only sets the flag.
    /// </summary>
    protected void Dispose24(Boolean Disposing)
    {
        if (mDestructorFinalized)
            return;

        if (Disposing)
        {
            if ((_SheetList != null))
            {
                _SheetList.Dispose();
                _SheetList = null;
            }

            if ((_GroupList != null))
            {
                _GroupList.Dispose();
                _GroupList = null;
            }
        }
        mDestructorFinalized = true;
    }

    public void Dispose()
    {
        // Dispose passes true and then suppresses finalization for this instance.
        Dispose24(true);
        GC.SuppressFinalize(this);
    }
}
