/*
 * Keeps a list of selected record IDs with their display names in a DataTable exposed through
 * BindList, and converts that list to and from the SelectedIDs string. LoadSelection parses
 * SelectedIDs into Guids. In bracket mode it does this by looking up each delimited name in the
 * database; otherwise it uses the settings converter. FillBindList then adds a named row for each
 * ID not already present, and SaveSelection writes the non-deleted rows back into SelectedIDs. Set
 * BaseApplication, ObjectTableName, DefaultNameField and ObjectLocation before loading, because
 * every lookup uses them to build its query and pick its connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using System.Data.SqlClient;
using System.Data.SqlTypes;

using DevExpress.XtraEditors;

using valdatra;

internal class IdListSelector : IDisposable
{
    private bool mDisposed = false;

    /// <summary>
    /// Delegate chain for selection-changed notifications; the constructor subscribes
    /// OnObjectChanged_ID, and Dispose removes it again.
    /// </summary>
    private EventHandler innerIDChanged;

    /// <summary>
    /// Delimiter between entries in the bracket-style SelectedIDs string, used both to split the
    /// string and to suffix each entry before lookup.
    /// </summary>
    protected string idSeparator = StringResources.hic(-1775791611);
    /// <summary>
    /// Table queried for group names; it is filled only when IsGroupSelector is set to true and
    /// stays empty otherwise.
    /// </summary>
    private string InnerGroupNameField = string.Empty;

    private MainApplication mBaseApplication;
    private string mObjectTableName;
    private DBObjectLocationEnum mObjectLocation;
    private string mDefaultNameField;
    private BindingSource mBindList;
    private string mSelectedIDs;
    private string mInfoText;
    private string mWindowCaption;
    private bool mIsGroupSelector = false;
    private bool mIdsAsBracketsString = false;
    /// <summary>
    /// Becomes true whenever a lookup returns null for an ID or name; nothing in this class sets it
    /// back to false.
    /// </summary>
    private bool mIsNonExistentID = false;
    private string mNonExistentIDWarningMessage;

    /// <summary>
    /// InitBindList must run here because FillBindList and SaveSelection cast BindList.DataSource
    /// to DataTable without a null check.
    /// </summary>
    public IdListSelector()
    {
        IdsAsBracketsString = false;
        IsNonExistentID = false;
        InitBindList();
        AddSelectionChangedHandler(new System.EventHandler(this.OnObjectChanged_ID));
    }

    /// <summary>
    /// Adds a handler without a lock: it combines with the snapshot it read and swaps only if the
    /// field still holds that snapshot, otherwise it retries with the newer value.
    /// </summary>
    public void AddSelectionChangedHandler(EventHandler _handler)
    {
        EventHandler handler = innerIDChanged;
        EventHandler xHandler;
        do
        {
            xHandler = handler;
            EventHandler tempEvent = (EventHandler)System.Delegate.Combine(xHandler, _handler);
            handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref innerIDChanged, tempEvent, xHandler);
        } while (handler != xHandler);
    }

    /// <summary>
    /// Same retry loop as the add method; removing a handler that is not in the chain leaves the
    /// chain unchanged.
    /// </summary>
    public void RemoveSelectionChangedHandler(System.EventHandler _handler)
    {
        EventHandler handler = innerIDChanged;
        System.EventHandler xHandler;
        do
        {
            xHandler = handler;
            EventHandler tempEvent = (EventHandler)System.Delegate.Remove(xHandler, _handler);
            handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref innerIDChanged, tempEvent, xHandler);
        } while (handler != xHandler);
    }

    public MainApplication BaseApplication
    {
        get { return this.mBaseApplication; }
        set { this.mBaseApplication = value; }
    }

    public string ObjectTableName
    {
        get { return this.mObjectTableName; }
        set { this.mObjectTableName = value; }
    }

    public DBObjectLocationEnum ObjectLocation
    {
        get { return this.mObjectLocation; }
        set { this.mObjectLocation = value; }
    }

    public string DefaultNameField
    {
        get { return this.mDefaultNameField; }
        set { this.mDefaultNameField = value; }
    }

    public BindingSource BindList
    {
        get { return this.mBindList; }
        set { this.mBindList = value; }
    }

    public string SelectedIDs
    {
        get { return this.mSelectedIDs; }
        set { this.mSelectedIDs = value; }
    }

    public string InfoText
    {
        get { return this.mInfoText; }
        set { this.mInfoText = value; }
    }

    public string WindowCaption
    {
        get { return this.mWindowCaption; }
        set { this.mWindowCaption = value; }
    }

    public bool IdsAsBracketsString
    {
        get { return this.mIdsAsBracketsString; }
        set { this.mIdsAsBracketsString = value; }
    }

    public bool IsNonExistentID
    {
        get { return this.mIsNonExistentID; }
        private set { this.mIsNonExistentID = value; }
    }

    public string NonExistentIDWarningMessage
    {
        get { return this.mNonExistentIDWarningMessage; }
        set { this.mNonExistentIDWarningMessage = value; }
    }

    public bool IsGroupSelector
    {
        get { return this.mIsGroupSelector; }
        set 
        {
            mIsGroupSelector = value;
            if (mIsGroupSelector)
            {
                // ObjectTableName must already be set, since a null name throws here; for example
                // "X_SEL" becomes "X_GRP", with every occurrence replaced. Setting false leaves
                // the earlier group table name in place.
                InnerGroupNameField = ObjectTableName.Replace("_SEL", "_GRP");
            }
        }
    }
    
    /// <summary>
    /// Takes each name from DefaultNameField of ObjectTableName. Because each ID is first checked
    /// against existing rows, duplicates in the input or repeated calls never add a second row. IDs
    /// with no record are skipped and only raise IsNonExistentID; an empty list changes nothing.
    /// </summary>
    public void FillBindList(List<Guid> _newState)
    {
        DataTable dt = this.BindList.DataSource as DataTable;
        Guid tmpID = new Guid();
        foreach(Guid tmpGuid in _newState)
        {
            tmpID = tmpGuid;
            if (dt.Select(string.Format("ID = '{0}'", tmpID.ToString())).Length == 0)
            {
                object getName = SettingsContainer.DatabaseSettings.LoadScalar(string.Format("SELECT {0} FROM {1} WHERE ID = '{2}'", DefaultNameField, ObjectTableName, tmpID.ToString()),
                    ObjectLocation == DBObjectLocationEnum.Agenda ? BaseApplication.SQLServer.AgendaConnection : BaseApplication.SQLServer.SystemConnection,
                    null, new object[0]);
                if (getName != null)
                {
                    DataRow newRow = dt.NewRow();
                    newRow["ID"] = tmpID;
                    if (IsGroupSelector)
                    {
                        // Group selectors show "name | group", and the group part is an empty
                        // string when no group name is found.
                        newRow["Nazev"] = string.Format("{0} | {1}", getName.ToString(), LoadSelectedItemGroupName(tmpID));
                    }
                    else
                    {
                        newRow["Nazev"] = getName.ToString();
                    }
                    dt.Rows.Add(newRow);
                }
                else
                {
                    IsNonExistentID = true;
                }
            }
        }
    }

    public void LoadSelection()
    {
        // With nothing stored, the current table is left untouched rather than cleared.
        if (string.IsNullOrEmpty(SelectedIDs))
        {
            return;
        }

        List<Guid> tmpList;

        if (IdsAsBracketsString)
        {
            tmpList = CreateListFromBracketsString();
        }
        else
        {
            tmpList = SettingsContainer.DatabaseSettings.ConvertStringToListGuids(SelectedIDs);
        }

        FillBindList(tmpList);
    }

    /// <summary>
    /// Rebuilds SelectedIDs from scratch. Deleted rows are skipped because reading their fields
    /// throws.
    /// </summary>
    public void SaveSelection()
    {
        SelectedIDs = string.Empty;
        List<Guid> tmpIDs = new List<Guid>();
        DataTable dt = this.BindList.DataSource as DataTable;
        foreach(DataRow row in dt.Rows)
        {
            if (row.RowState != DataRowState.Deleted)
            {
                if (IdsAsBracketsString)
                {
                    // In bracket mode, names are concatenated as-is. Lookups append the separator
                    // before matching, so stored names that matched end with it, and joining them
                    // restores the delimited form.
                    SelectedIDs += row["Nazev"].ToString();
                }
                else
                {
                    tmpIDs.Add((Guid)row["ID"]);
                }
            }
        }
        // With no rows, SelectedIDs stays an empty string instead of converting an empty list.
        if (!IdsAsBracketsString && tmpIDs.Count > 0)
        {
            SelectedIDs = SettingsContainer.DatabaseSettings.ConvertListGuidsToString(tmpIDs);
        }
    }

    public void RaiseSelectionChanged()
    {
        // Handlers are invoked with null event args, so they must not read e.
        innerIDChanged(this, null);
    }

    /// <summary>
    /// The LEFT JOIN goes through IDGroup, and the name is read from the group table's column of
    /// the same name as DefaultNameField. A null scalar yields an empty string.
    /// </summary>
    private string LoadSelectedItemGroupName(Guid _ID)
    {
        string tmpName = string.Empty;
        object getGroupName = SettingsContainer.DatabaseSettings.LoadScalar(string.Format(
                "SELECT GRP.{3} FROM {0} SEL LEFT JOIN {1} GRP ON SEL.IDGroup = GRP.ID WHERE SEL.ID = '{2}'",
                ObjectTableName, InnerGroupNameField, _ID.ToString(), DefaultNameField), 
                ObjectLocation == DBObjectLocationEnum.Agenda ? BaseApplication.SQLServer.AgendaConnection : BaseApplication.SQLServer.SystemConnection,
                null, new object[0]);
        if (getGroupName != null)
        {
            tmpName = getGroupName.ToString();
        }
        return tmpName;
    }

    private void InitBindList()
    {
        DataTable dtSelectedIDs = new DataTable();
        // The "ID" and "Nazev" columns are read by name in FillBindList and SaveSelection.
        dtSelectedIDs.Columns.Add("ID", typeof(System.Guid));
        dtSelectedIDs.Columns.Add("Nazev", typeof(string));
        mBindList = new BindingSource();
        mBindList.DataSource = dtSelectedIDs;
    }

    private List<Guid> CreateListFromBracketsString()
    {
        List<Guid> tmpIDs = new List<Guid>();
        if (string.IsNullOrEmpty(SelectedIDs))
        {
            return tmpIDs;
        }
        // Empty entries are dropped, so repeated or trailing separators add nothing. With
        // separator S, "aSbS" yields lookups for "aS" and "bS".
        string[] tmpStrings = SelectedIDs.Split(new string[] { idSeparator },
            StringSplitOptions.RemoveEmptyEntries);
        foreach (string tmpStr in tmpStrings)
        {
            string tmpString = tmpStr + idSeparator;
            // The name is passed as the @Identifier parameter; only the table and column names are
            // formatted into the text.
            object getID = SettingsContainer.DatabaseSettings.LoadScalar(string.Format("SELECT ID FROM {0} WHERE {1} = @Identifier", ObjectTableName, DefaultNameField),
                ObjectLocation == DBObjectLocationEnum.Agenda ? BaseApplication.SQLServer.AgendaConnection : BaseApplication.SQLServer.SystemConnection, null, new object[2] { string.Format("@Identifier:{0}", DefaultNameField), tmpString});
            if (getID != null)
            {
                tmpIDs.Add((Guid)getID);
            }
            else
            {
                IsNonExistentID = true;
            }

        }
        return tmpIDs;
    }

    private void OnObjectChanged_ID(object sender, EventArgs e)
    {
        
    }

    #region IDisposable Members

    public void Dispose()
    {
        // Dispose of the assets we created.
        DisposeManaged(true);
        // Since we have cleaned up the key managed resources,
        // we remove ourselves from the finalization queue.
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Only the disposing path releases anything: it detaches the handler and disposes and nulls
    /// BindList. mDisposed is set afterwards either way, so later calls do nothing.
    /// </summary>
    protected virtual void DisposeManaged(bool disposing)
    {
        if (!mDisposed)
        {
            if (disposing)
            {
                // Dispose of our 'owned' managed resources here.
                RemoveSelectionChangedHandler(this.OnObjectChanged_ID);

                if (BindList != null)
                {
                    BindList.Dispose();
                    BindList = null;
                }
            }
        }
        mDisposed = true;
    }

    #endregion
}
