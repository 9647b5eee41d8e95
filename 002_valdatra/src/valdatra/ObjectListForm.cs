/*
 * Keeps a list of persistent objects read through one of two SQL connections, chosen by
 * ListObjectLocation, and can sort those objects into sheets and groups. Sheet and group rows are
 * loaded into binding sources or grids. The current sheet or group, global find text, pre-filters,
 * the user filter, real-time expressions and category IDs are then merged into one fixed filter on
 * an XPO server-mode collection. Batch methods change link rows and flags inside one
 * SqlTransaction per call and leave the reason for any failure in ErrorMessage. Import and export
 * methods drive import controllers, record exporters and plugins, checking plugin state, type and
 * allowed target before any work, and write outcomes to the automation log.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Xpo;

namespace valdatra {

    /// <summary>
    /// Callers configure it almost entirely through public properties. Subclasses can extend it
    /// through the virtual hooks SetupPredefinedPreFilters, LoadGlobalFindFields, GlobalFindFilter
    /// and Open, and release resources through Dispose(bool).
    /// </summary>
    internal class ObjectListForm : BaseForm, IModule, IDisposable {

        /// <summary>
        /// Set at the end of Dispose(bool) so that its cleanup runs only on the first call.
        /// </summary>
        private bool m_Disposed = false;
        /// <summary>
        /// Closed by Activate and disposed by Dispose(bool); when it is null, both skip it.
        /// </summary>
        protected Form parentForm = null;
        /// <summary>
        /// Starts from a resource string and is read and written through GroupCaption.
        /// </summary>
        private string m_GroupCaption = StringResources.GetString(-1775792432);

        public MainApplication BaseApplication { get; set; }

        /// <summary>
        /// Signature for a callback that receives the selected object IDs and returns a bool.
        /// </summary>
        public delegate bool OkClickHandler(List<Guid> SelectionSet);
        public OkClickHandler ExecuteOKClick { get; set; }

        /// <summary>
        /// Base name for every table this class queries; SheetTableName and GroupTableName append a
        /// resource suffix to it, and the update, link and lock commands format it in directly.
        /// </summary>
        public string ListObjectName { get; set; }
        /// <summary>
        /// System selects the system connection and the system XPO data layer; every other value
        /// selects the agenda ones (see GetActiveConnection and ApplyFilter).
        /// </summary>
        public DBObjectLocationEnum ListObjectLocation { get; set; }
        /// <summary>
        /// Filled by Open when HasAccessRights is true; otherwise it keeps whatever the caller
        /// assigned.
        /// </summary>
        public AccessRightsEnum ListObjectAccessRights { get; set; }

        /// <summary>
        /// When false, Open skips the rights lookup entirely and always succeeds.
        /// </summary>
        public bool HasAccessRights { get; set; }
        /// <summary>
        /// When non-empty, it narrows the sheet query, the group query built with IgnoreSheetFilter
        /// false, and the global find filter; when empty, those queries are not restricted by
        /// sheet.
        /// </summary>
        public List<Guid> SheetIDsFilter { get; set; }
        /// <summary>
        /// Joined first in BuildFilterString whatever its argument is, and also joined first in
        /// CollectExportIds for exports.
        /// </summary>
        public List<string> PreFilterExpressionList { get; set; }
        /// <summary>
        /// Joined by BuildFilterString only when IgnorePreFilters is false. CollectExportIds copies
        /// it as the starting list of export conditions.
        /// </summary>
        public List<string> RealTimeFilterExpressionList { get; set; }
        /// <summary>
        /// Rebuilt by LoadGlobalFindFields before each global find; GlobalFindFilter emits one
        /// condition per entry.
        /// </summary>
        public List<string> GlobalFindFieldsNames { get; set; }
        /// <summary>
        /// When false, GetCurrentSheetId, GetCurrentGroupId and GetGroupIdFromDatabase all return
        /// Guid.Empty, and ApplyFilter and QueryListIds add no sheet or group condition.
        /// </summary>
        public bool SupportGroupsAndSheets { get; set; }
        public bool SupportDetails { get; set; }
        public bool AllowLegenda { get; set; }
        public bool ShowLegenda { get; set; }
        /// <summary>
        /// AllowFilter and ShowFilter must both be true, and Filter must hold at least one
        /// expression, before BuildFilterString uses it.
        /// </summary>
        public bool AllowFilter { get; set; }
        public bool ShowFilter { get; set; }
        /// <summary>
        /// Owned by this instance: Dispose(bool) disposes it.
        /// </summary>
        public SettingsBase Filter { get; set; }
        /// <summary>
        /// Created on demand by LoadSheets. GetCurrentSheetId reads its Current row, so when
        /// SupportGroupsAndSheets is true it must already be loaded.
        /// </summary>
        public System.Windows.Forms.BindingSource SheetBindList { get; set; }
        /// <summary>
        /// Created on demand by LoadGroups; it is used for positioning only when GroupGrid is null.
        /// </summary>
        public System.Windows.Forms.BindingSource GroupBindList { get; set; }
        /// <summary>
        /// Created on the first ApplyFilter call from the data layer that matches
        /// ListObjectLocation, and disposed with this instance.
        /// </summary>
        public DevExpress.Xpo.Session ListSession { get; set; }
        /// <summary>
        /// Created on the first ApplyFilter call for PersistentObjectType; its FixedFilterString is
        /// replaced on every ApplyFilter.
        /// </summary>
        public DevExpress.Xpo.XPServerCollectionSource ListSource { get; set; }
        /// <summary>
        /// When SupportGroupsAndSheets is true, it chooses whether ApplyFilter restricts by the
        /// current group (true) or by the current sheet (false).
        /// </summary>
        public bool ShowGroup { get; set; }
        public bool AllowGlobalFind { get; set; }
        /// <summary>
        /// Global find runs only when this is true and GlobalFindText is non-empty; in that case it
        /// takes the place of the sheet or group restriction in ApplyFilter.
        /// </summary>
        public bool ShowGlobalFind { get; set; }
        public string GlobalFindText { get; set; }

        public bool GlobalFindAuto { get; set; }

        /// <summary>
        /// Used to reselect rows after ApplyFilter and, in QueryListIds, to supply the sort column
        /// when SortLikeMainGrid is true.
        /// </summary>
        public AddressGrid MainGrid { get; set; }
        /// <summary>
        /// When it is present, LoadGroups, GetCurrentGroupId and GetSelectedGroupRow read selection
        /// from it rather than from GroupBindList, and BuildGroupsQuery with SameIndex reads its
        /// sort.
        /// </summary>
        public AddressGrid GroupGrid { get; set; }
        
        public bool ShowDetail { get; set; }
        public bool ForceShowDetailMode { get; set; }

        public bool AlwaysHideGlassModulePanel { get; set; }

        /// <summary>
        /// For a ListObjectName of "Orders", this returns "Orders" followed by the resource suffix;
        /// GroupTableName below follows the same pattern with a different suffix.
        /// </summary>
        public string SheetTableName { get { return ListObjectName + StringResources.GetString(-1775791362); } }
        public string GroupTableName { get { return ListObjectName + StringResources.GetString(-1775791603); } }
        /// <summary>
        /// Used to build ListSource and, through reflection, to find the string properties that
        /// global find searches.
        /// </summary>
        public Type PersistentObjectType { get; set; }

        public string GroupCaption { get { return m_GroupCaption; } set { m_GroupCaption = value; } }
        public string ModuleCaption { get; set; }
        public Guid SelectedID { get; set; }
        public List<Guid> SelectedIDs { get; set; }
        public bool AllowMultiselect { get; set; }
        public bool HideOKButton { get; set; }
        public bool ShowFormAsSelectReadOnly { get; set; }
        public string OtherOKButtonCaption { get; set; }
        public string OtherCancelButtonCaption { get; set; }
        public bool SupportsUserLocks { get; set; }
        public bool SupportCategory { get; set; }
        public string ParentAccessRightsObjectName { get; set; }
        /// <summary>
        /// Replaced by SetCategories with the list it receives, not a copy. When SupportCategory is
        /// true and the list is non-empty, BuildFilterString turns it into a condition.
        /// </summary>
        public List<Guid> CurrentCategoryIDs { get; set; }

        public bool SupportKomentare { get; set; }
        public string KomentarCaptionPrefix { get; set; }
        public string KomentarCaptionFieldName { get; set; }

        /// <summary>
        /// Written by the methods below when they fail. A successful call does not clear it, so it
        /// is only meaningful right after a call that returned false.
        /// </summary>
        public string ErrorMessage { get; protected set; }
        
        /// <summary>
        /// Creating the lists here lets every later Count check and Add run without null tests, up
        /// until Dispose sets them to null.
        /// </summary>
        public ObjectListForm() {
            SheetIDsFilter = new List<Guid>();
            PreFilterExpressionList = new List<string>();
            RealTimeFilterExpressionList = new List<string>();
            GlobalFindFieldsNames = new List<string>();
            CurrentCategoryIDs = new List<Guid>();
        }

        /// <summary>
        /// Runs the sheet query again on every call, swaps the result in as the DataSource, and
        /// then positions on SelectCurrentID or on the first row. The result is always true.
        /// </summary>
        public bool LoadSheets(Guid SelectCurrentID)
        {
            DataTable Data = GetSheetsTable();

            if (SheetBindList == null)
                SheetBindList = new BindingSource();
            
            SheetBindList.DataSource = Data;
            // Positions the binding source on the row whose key column equals SelectCurrentID, so
            // that GetCurrentSheetId returns it afterwards.
            if (SelectCurrentID != Guid.Empty)
                SettingsContainer.DatabaseSettings.BindingSourceFind(SheetBindList, StringResources.GetString(-1775816048), SelectCurrentID);
            else
                SheetBindList.MoveFirst();
            return true;
        }

        /// <summary>
        /// Inserts an empty filter fragment when SheetIDsFilter is empty, so that every sheet row
        /// is returned.
        /// </summary>
        public DataTable GetSheetsTable()
        {
            string strFilter = string.Empty;
            if (SheetIDsFilter.Count > 0)
            {
                // JoinIds turns the Guid list into the list text that the resource filter format
                // expects.
                strFilter = string.Format(StringResources.GetString(-1775792446), SettingsContainer.DatabaseSettings.JoinIds(SheetIDsFilter));
            }
            return SettingsContainer.DatabaseSettings.GetDataTable(string.Format(StringResources.GetString(-1775792456), SheetTableName, strFilter), GetActiveConnection(), null);
        }
        
        /// <summary>
        /// GetGroupsTable(true) restricts groups to the current sheet, so when
        /// SupportGroupsAndSheets is true, LoadSheets has to run first. Returns true on every path.
        /// </summary>
        public bool LoadGroups(Guid SelectCurrentID) {
            DataTable Data = GetGroupsTable(true);
            if (GroupBindList == null)
                GroupBindList = new BindingSource();
            
            GroupBindList.DataSource = Data;
            if (SelectCurrentID != Guid.Empty)
            {
                // A grid, when present, takes precedence over the binding source, both for
                // selecting a row and for moving to the first row.
                if (GroupGrid != null)
                    GroupGrid.SelectRow(SelectCurrentID);
                else 
                    SettingsContainer.DatabaseSettings.BindingSourceFind(GroupBindList, StringResources.GetString(-1775816048), SelectCurrentID);
            }
            else
            {
                if (GroupGrid != null)
                    GroupGrid.MainView.MoveFirst();
                else
                    GroupBindList.MoveFirst();
            }
                
            return true;
        }

        /// <summary>
        /// Never asks for grid ordering, so it works even when GroupGrid is null.
        /// </summary>
        public DataTable GetGroupsTable(bool IgnoreSheetFilter)
        {
            return BuildGroupsQuery(IgnoreSheetFilter, false);
        }

        /// <summary>
        /// Starts from the group table query. With IgnoreSheetFilter true it adds a condition on
        /// the current sheet ID; otherwise it adds a condition on SheetIDsFilter, but only when
        /// that list is non-empty. With SameIndex true it then adds ordering taken from the first
        /// sort column of GroupGrid, which must then exist and be sorted.
        /// </summary>
        public DataTable BuildGroupsQuery(bool IgnoreSheetFilter, bool SameIndex) {
            string strFilter = string.Format(StringResources.GetString(-1775767202), GroupTableName);
            if (IgnoreSheetFilter)
            {
                strFilter = strFilter + string.Format(StringResources.GetString(-1775767280), GetCurrentSheetId());
            }
            else
            {
                if (SheetIDsFilter.Count > 0)
                {
                    strFilter = strFilter + string.Format(StringResources.GetString(-1775767054), SettingsContainer.DatabaseSettings.JoinIds(SheetIDsFilter));
                }
            }
            if (SameIndex)
            {
                // The first sort column's field name and direction pick the ORDER resource format
                // and one of two direction strings; any direction other than Ascending selects the
                // second string.
                strFilter = strFilter + string.Format(StringResources.GetString(-1775767086), GroupGrid.MainView.SortInfo[0].Column.FieldName, (GroupGrid.MainView.SortInfo[0].Column.SortOrder == DevExpress.Data.ColumnSortOrder.Ascending ? StringResources.GetString(-1775767105) : StringResources.GetString(-1775767096)));
            }
            return SettingsContainer.DatabaseSettings.GetDataTable(strFilter, GetActiveConnection(), null);
        }

        /// <summary>
        /// Guid.Empty when sheets are off. Otherwise it casts the current sheet row's key column to
        /// Guid, which requires SheetBindList to have a current row.
        /// </summary>
        public Guid GetCurrentSheetId()
        {
            Guid SheetID = new Guid();
            
            if (SupportGroupsAndSheets)
            {
                SheetID = (Guid)((DataRowView)SheetBindList.Current).Row[StringResources.GetString(-1775816048)];
            }
            return SheetID;
        }

        /// <summary>
        /// With groups shown, it reads the group grid, or else the group binding source, and
        /// returns Guid.Empty when either is empty. With groups hidden, it asks the database only
        /// when TestGroupsAreActive is true; otherwise it returns Guid.Empty.
        /// </summary>
        public Guid GetCurrentGroupId(bool TestGroupsAreActive)
        {
            Guid GroupID = new Guid();
            if (!SupportGroupsAndSheets)
            {
                return GroupID;
            }
            if (ShowGroup)
            {
                if (GroupGrid != null)
                {
                    if (GroupGrid.MainView.RowCount > 0)
                    {
                        // Checking RowCount first keeps SelectedID from being called on an empty
                        // grid.
                        GroupID = GroupGrid.SelectedID();
                    }
                }
                else if (GroupBindList != null && GroupBindList.Count > 0)
                {
                    GroupID = (Guid)((DataRowView)GroupBindList.Current).Row[StringResources.GetString(-1775816048)];
                }
            }
            else if (TestGroupsAreActive)
            {
                GroupID = this.GetGroupIdFromDatabase();
            }
            return GroupID;
        }

        /// <summary>
        /// Returns Guid.Empty instead of failing when no main grid is attached.
        /// </summary>
        public Guid GetMainGridSelectedId()
        {
            if (MainGrid == null)
                return new Guid();
            else
                return MainGrid.SelectedID();
        }

        /// <summary>
        /// Runs a scalar query against the group table for the current sheet. A null result leaves
        /// Guid.Empty; any other result is cast straight to Guid.
        /// </summary>
        public Guid GetGroupIdFromDatabase() {
            Guid ActiveGroupID = new Guid();
            if (!SupportGroupsAndSheets)
            {
                return ActiveGroupID;
            }

            string strCmdText = StringResources.GetString(-1775767131);

            strCmdText = string.Format(strCmdText, GroupTableName, GetCurrentSheetId().ToString());

            object obj = SettingsContainer.DatabaseSettings.ComputeScalarResult(strCmdText, GetActiveConnection(), null);

            if (obj != null)
                ActiveGroupID = (Guid)obj;

            return ActiveGroupID;
        }

        /// <summary>
        /// Builds one criteria string and assigns it to ListSource. The string is the global find
        /// condition, or else the sheet or group condition, or else nothing, followed by
        /// BuildFilterString(false). Example: sheets on, ShowGroup false and two pre-filters give
        /// the sheet condition, the joiner, then the joined pre-filters. Always returns true.
        /// </summary>
        public bool ApplyFilter(Guid SelectCurrentID)
        {
            // The session is created only once, so changing ListObjectLocation after the first
            // call does not switch its data layer.
            if (ListSession == null)
                ListSession = new DevExpress.Xpo.Session((ListObjectLocation == DBObjectLocationEnum.System ? BaseApplication.SQLServer.SystemDataLayer : BaseApplication.SQLServer.AgendaDataLayer));

            if (ListSource == null)
                ListSource = new XPServerCollectionSource(ListSession, PersistentObjectType);

            string NewFixedFilterCriteria = string.Empty;
            bool doGlobalFind = (ShowGlobalFind && (!string.IsNullOrEmpty(GlobalFindText)));

            if (doGlobalFind)
            {
                // Field names are collected again just before the global find filter is built,
                // because GlobalFindFilter iterates GlobalFindFieldsNames.
                LoadGlobalFindFields();
                NewFixedFilterCriteria = GlobalFindFilter();
            }
            else if (SupportGroupsAndSheets)
            {
                // GetCurrentGroupId(false) never falls back to the database here, so an empty
                // group grid yields a condition on Guid.Empty.
                if (ShowGroup)
                    NewFixedFilterCriteria = string.Format(StringResources.GetString(-1775767459), (GetCurrentGroupId(false)).ToString());
                else
                    NewFixedFilterCriteria = string.Format(StringResources.GetString(-1775767504), (GetCurrentSheetId()).ToString());
            }
            else
                NewFixedFilterCriteria = string.Empty;

            // Passing false includes the user filter, real-time expressions and categories along
            // with the pre-filters.
            string PreFilter = BuildFilterString(false);
            if (!string.IsNullOrEmpty(PreFilter))
            {
                // The joiner is added only when both sides have text, so the string never starts
                // or ends with it.
                if (!string.IsNullOrEmpty(NewFixedFilterCriteria))
                    NewFixedFilterCriteria += StringResources.GetString(-1775799631);
                NewFixedFilterCriteria += PreFilter;
            }

            // The whole criteria is replaced each time, so conditions from earlier calls do not
            // build up.
            ListSource.FixedFilterString = NewFixedFilterCriteria;

            // Reselects the requested row after the filter change, but only when a main grid is
            // attached.
            if (SelectCurrentID != Guid.Empty && MainGrid != null)
            {
                MainGrid.SelectRow(SelectCurrentID);
            }

            return true;               
        }

        /// <summary>
        /// Joins the present parts in a fixed order: pre-filter list, user Filter, real-time list,
        /// then category condition, with the resource joiner between non-empty parts. When
        /// IgnorePreFilters is true, only the pre-filter list is used. An empty result means no
        /// condition at all.
        /// </summary>
        public string BuildFilterString(bool IgnorePreFilters)
        {
            string ret = string.Empty;

            if (PreFilterExpressionList.Count > 0)
            {
                if (!string.IsNullOrEmpty(ret))
                    ret += StringResources.GetString(-1775799631);
                ret += SettingsBase.JoinExpressions(PreFilterExpressionList);
            }

            if (!IgnorePreFilters)
            {
                if (AllowFilter && ShowFilter && Filter != null && Filter.ExpressionList.Count > 0)
                {
                    if (!string.IsNullOrEmpty(ret))
                        ret += StringResources.GetString(-1775799631);
                    ret += SettingsBase.JoinExpressions(Filter.ExpressionList);
                }

                // Runs the subclass hook just before RealTimeFilterExpressionList is read, so that
                // expressions an override adds there appear in this same result.
                SetupPredefinedPreFilters();
                if (RealTimeFilterExpressionList.Count > 0)
                {
                    if (!string.IsNullOrEmpty(ret))
                        ret += StringResources.GetString(-1775799631);
                    ret += SettingsBase.JoinExpressions(RealTimeFilterExpressionList);
                }

                if (SupportCategory && (CurrentCategoryIDs.Count > 0))
                {
                    if (!string.IsNullOrEmpty(ret))
                        ret += StringResources.GetString(-1775799631);
                    // BuildCategoryIdList supplies the item list, which is then wrapped in the
                    // same resource format GlobalFindFilter uses for its conditions.
                    ret += string.Format(StringResources.GetString(-1775786387), BuildCategoryIdList());
                }
            }

            return ret;
        }

        /// <summary>
        /// For each ID, it runs a scalar check and then two deletes-by-parameter, one against the
        /// group table and one against the list table, all on one transaction. The first problem
        /// stops the loop and rolls everything back, so either all IDs are processed or none. An
        /// empty list commits nothing and returns true.
        /// </summary>
        public bool DeleteGroupLinks(List<Guid> IDs, Guid ID)
        {
            bool retVal = false;
            bool Berucky = false;

            SqlCommand Command;

            // BeginTransaction needs the connection to be open already, and every command below
            // joins this transaction so that Rollback undoes the earlier rows too.
            SqlTransaction transaction = GetActiveConnection().BeginTransaction();
            foreach (Guid ActualID in IDs)
            {
                string CmdText = string.Format(StringResources.GetString(-1775767529), GroupTableName, ActualID.ToString());
                object obj = SettingsContainer.DatabaseSettings.ComputeScalarResult(CmdText, GetActiveConnection(), transaction);
                // A null scalar means the check query found no row for this ID; the error message
                // names the ID.
                if (obj == null)
                {
                    ErrorMessage = string.Format(StringResources.GetString(-1775767342), ActualID.ToString());
                    Berucky = true;
                    break;
                }
                // The scalar has to be a boolean value; a true result stops the whole batch with a
                // fixed message.
                if ((bool)obj)
                {
                    ErrorMessage = StringResources.GetString(-1775767393);
                    Berucky = true;
                    break;
                }
                Command = GetActiveConnection().CreateCommand();
                Command.CommandTimeout = SettingsContainer.DatabaseSettings.CommandTimeout;
                Command.Transaction = transaction;
                Command.Parameters.Clear();
                // The group-table command gets two parameters: the ID passed in and the current
                // item ID.
                Command.CommandText = string.Format(StringResources.GetString(-1775766606), GroupTableName);
                Command.Parameters.AddWithValue(StringResources.GetString(-1775766647), ID);
                Command.Parameters.AddWithValue(StringResources.GetString(-1775806873), ActualID);

                try
                {
                    // SQL errors are caught so that the transaction can be rolled back and the
                    // table name and server message can be reported through ErrorMessage.
                    Command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Berucky = true;
                    ErrorMessage = string.Format(StringResources.GetString(-1775766919), GroupTableName, ex.Message);
                    break;
                }

                Command = GetActiveConnection().CreateCommand();
                Command.CommandTimeout = SettingsContainer.DatabaseSettings.CommandTimeout;
                Command.Transaction = transaction;
                Command.Parameters.Clear();
                // The second command targets the list object's table with the passed ID and the
                // same item ID, and runs only if the group-table command succeeded.
                Command.CommandText = string.Format(StringResources.GetString(-1775767022), ListObjectName);
                Command.Parameters.AddWithValue(StringResources.GetString(-1775766647), ID);
                Command.Parameters.AddWithValue(StringResources.GetString(-1775766819), ActualID);

                try
                {
                    Command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Berucky = true;
                    ErrorMessage = string.Format(StringResources.GetString(-1775766919), ListObjectName, ex.Message);
                    break;
                }
            }

            // Commits only when every item passed, so a partial batch is never saved.
            if (Berucky)
                transaction.Rollback();
            else
            {
                transaction.Commit();
                retVal = true;
            }
            transaction = null;
            return retVal;
        }

        /// <summary>
        /// Inserts one link row per item ID with the same ID and NewGroupID, all in one
        /// transaction. The first SQL error rolls back every insert already made; an empty list
        /// commits and returns true.
        /// </summary>
        public bool InsertItemLinks(List<Guid> IDs, Guid ID, Guid NewGroupID)
        {
            bool retVal = false;
            bool Berucky = false;

            SqlCommand Command;

            SqlTransaction transaction = GetActiveConnection().BeginTransaction();
            foreach (Guid ActualID in IDs)
            {
                Command = GetActiveConnection().CreateCommand();
                Command.CommandTimeout = SettingsContainer.DatabaseSettings.CommandTimeout;
                Command.Transaction = transaction;
                Command.Parameters.Clear();
                Command.CommandText = string.Format(StringResources.GetString(-1775766835), ListObjectName);
                Command.Parameters.AddWithValue(StringResources.GetString(-1775766647), ID);
                Command.Parameters.AddWithValue(StringResources.GetString(-1775766819), NewGroupID);
                Command.Parameters.AddWithValue(StringResources.GetString(-1775806873), ActualID);

                try
                {
                    Command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Berucky = true;
                    ErrorMessage = string.Format(StringResources.GetString(-1775766919), ListObjectName, ex.Message);
                    break;
                }
            }

            if (Berucky)
                transaction.Rollback();
            else
            {
                transaction.Commit();
                retVal = true;
            }
            transaction = null;
            return retVal;

        }

        /// <summary>
        /// Writes the same SetDefaultGroup value to each listed item inside one transaction, with
        /// the same all-or-nothing rollback as the other batch methods.
        /// </summary>
        public bool UpdateLinkedItems(bool SetDefaultGroup, List<Guid> IDs)
        {
            bool retVal = false;
            bool Berucky = false;

            SqlCommand Command;

            SqlTransaction transaction = GetActiveConnection().BeginTransaction();
            foreach (Guid ActualID in IDs)
            {
                Command = GetActiveConnection().CreateCommand();
                Command.CommandTimeout = SettingsContainer.DatabaseSettings.CommandTimeout;
                Command.Transaction = transaction;
                Command.Parameters.Clear();
                Command.CommandText = string.Format(StringResources.GetString(-1775766150), ListObjectName);
                Command.Parameters.AddWithValue(StringResources.GetString(-1775766223), SetDefaultGroup);
                Command.Parameters.AddWithValue(StringResources.GetString(-1775806873), ActualID);

                try
                {
                    Command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Berucky = true;
                    ErrorMessage = string.Format(StringResources.GetString(-1775766919), ListObjectName, ex.Message);
                    break;
                }
            }

            if (Berucky)
                transaction.Rollback();
            else
            {
                transaction.Commit();
                retVal = true;
            }
            transaction = null;
            return retVal;

        }

        /// <summary>
        /// Always false when SupportsUserLocks is off. Otherwise it runs a scalar query for the ID
        /// and treats a null result as unlocked; any other result must be a boolean.
        /// </summary>
        public bool HasUserLock(Guid ID)
        {
            bool retVal = false;
            if (!SupportsUserLocks)
                return retVal;

            object obj = SettingsContainer.DatabaseSettings.ComputeScalarResult(string.Format(StringResources.GetString(-1775766239), ListObjectName, ID.ToString()), GetActiveConnection(), null);
            if (obj != null)
                retVal = (bool)obj;
            return retVal;
        }

        /// <summary>
        /// Sets the same integer value on each listed item in one transaction. The first SQL error
        /// rolls back the whole batch and leaves its message in ErrorMessage.
        /// </summary>
        public bool SetItemsFlag(int SetDefaultValue, List<Guid> IDs)
        {
            bool retVal = false;
            bool Berucky = false;

            SqlCommand Command;

            SqlTransaction transaction = GetActiveConnection().BeginTransaction();
            foreach (Guid ActualID in IDs)
            {
                Command = GetActiveConnection().CreateCommand();
                Command.CommandTimeout = SettingsContainer.DatabaseSettings.CommandTimeout;
                Command.Transaction = transaction;
                Command.Parameters.Clear();
                Command.CommandText = string.Format(StringResources.GetString(-1775766048), ListObjectName);
                Command.Parameters.AddWithValue(StringResources.GetString(-1775766097), SetDefaultValue);
                Command.Parameters.AddWithValue(StringResources.GetString(-1775806873), ActualID);

                try
                {
                    Command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Berucky = true;
                    ErrorMessage = string.Format(StringResources.GetString(-1775766919), ListObjectName, ex.Message);
                    break;
                }
            }

            if (Berucky)
                transaction.Rollback();
            else
            {
                transaction.Commit();
                retVal = true;
            }
            transaction = null;
            return retVal;
        }

        /// <summary>
        /// Every query and command in this class goes through here, so ListObjectLocation decides
        /// which database they reach.
        /// </summary>
        public SqlConnection GetActiveConnection()
        {
            if (ListObjectLocation == DBObjectLocationEnum.System)
                return BaseApplication.SQLServer.SystemConnection;
            return BaseApplication.SQLServer.AgendaConnection;
        }

        /// <summary>
        /// Loads every linked row of the list table and stops at the first key that appears in
        /// SelectionSet. Example: if the table holds keys A, B and C and the selection is {C}, it
        /// returns true on the third row. An empty table or selection returns false.
        /// </summary>
        public bool ContainsAnyLinked(List<Guid> SelectionSet)
        {
            bool retVal = false;
            DataTable tbl = SettingsContainer.DatabaseSettings.GetDataTable(string.Format(StringResources.GetString(-1775766117), ListObjectName), GetActiveConnection(), null);
            foreach (DataRow row in tbl.Rows)
            {
                if (SelectionSet.Contains((Guid)row[StringResources.GetString(-1775766453)]))
                {
                    retVal = true;
                    break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Builds a SELECT over the list table step by step: an optional sheet or group condition,
        /// an optional BuildFilterString condition, and an optional ORDER copied from the main
        /// grid. It returns the key column of every row in query order.
        /// </summary>
        public List<Guid> QueryListIds(bool UseSheet, Guid SheetOrGroupID, bool UseOtherFilter, bool SortLikeMainGrid, bool IgnorePreFilters)
        {
            List<Guid> SelectionSet = new List<Guid>();
            string SQLcmd = string.Format(StringResources.GetString(-1775766470), ListObjectName);

            // Records whether a condition has already been appended; this picks which of two
            // resource connectors starts the filter fragment.
            bool UsePreviosFilter = false;

            if (SupportGroupsAndSheets)
            {
                // UseSheet picks one of two resource column names, which is compared with
                // SheetOrGroupID.
                SQLcmd = SQLcmd + string.Format(StringResources.GetString(-1775766526), (UseSheet ? StringResources.GetString(-1775819425) : StringResources.GetString(-1775819442)), SheetOrGroupID.ToString());
                UsePreviosFilter = true;
            }

            if (UseOtherFilter)
            {
                string Filter = BuildFilterString(IgnorePreFilters);

                if (!string.IsNullOrEmpty(Filter))
                {
                    // Example: with sheets on and a non-empty filter, the connector chosen here is
                    // the one for a query that already has a condition.
                    SQLcmd = SQLcmd + string.Format(StringResources.GetString(-1775766279), (UsePreviosFilter ? StringResources.GetString(-1775766310) : StringResources.GetString(-1775766314)), Filter);
                    UsePreviosFilter = true;
                }
            }

            if (SortLikeMainGrid)
            {
                // Needs MainGrid to be non-null and to have at least one sort column; the
                // direction strings are the ones BuildGroupsQuery uses.
                SQLcmd = SQLcmd + string.Format(StringResources.GetString(-1775767086), MainGrid.MainView.SortInfo[0].Column.FieldName, (MainGrid.MainView.SortInfo[0].Column.SortOrder == DevExpress.Data.ColumnSortOrder.Ascending ? StringResources.GetString(-1775767105) : StringResources.GetString(-1775767096)));
            }

            DataTable tbl = SettingsContainer.DatabaseSettings.GetDataTable(SQLcmd, GetActiveConnection(), null);
            foreach (DataRow row in tbl.Rows)
            {
                SelectionSet.Add((Guid)row[StringResources.GetString(-1775816048)]);
            }
            return SelectionSet;
        }

        /// <summary>
        /// Reads the key column of every group-table row that matches GroupID; with no matches it
        /// returns an empty list.
        /// </summary>
        public List<Guid> GetGroupItemIds(Guid GroupID)
        {
            List<Guid> SelectionSet = new List<Guid>();
            DataTable tbl = SettingsContainer.DatabaseSettings.GetDataTable(string.Format(StringResources.GetString(-1775766336), GroupTableName, GroupID.ToString()), GetActiveConnection(), null);
            foreach (DataRow row in tbl.Rows)
            {
                SelectionSet.Add((Guid)row[StringResources.GetString(-1775816048)]);
            }
            return SelectionSet;
        }

        /// <summary>
        /// Null when groups are not supported or not shown; otherwise it asks GroupGrid, which has
        /// to be attached.
        /// </summary>
        public DataRow GetSelectedGroupRow()
        {
            if (!SupportGroupsAndSheets || !ShowGroup) return null;

            return GroupGrid.SelectedRow();
        }

        /// <summary>
        /// Activating closes the parent form if one is set; with no parent form it does nothing.
        /// </summary>
        public void Activate() {
            if (parentForm != null) {
                parentForm.Close();
            }
        }

        /// <summary>
        /// Produces two display texts for the chosen categories and stores the selection. One ID
        /// gives its looked-up name as ID_Text. Several IDs give a count text; for example, three
        /// IDs format "3". L1_Text lists every name found, one per line. An empty selection takes
        /// both texts from resources.
        /// </summary>
        public void SetCategories(List<Guid> SelectionSet, out string ID_Text, out string L1_Text)
        {
            Guid ActualID = new Guid();
            
            ID_Text = string.Empty;
            L1_Text = string.Empty;

            if (SelectionSet.Count > 0)
            {
                if (SelectionSet.Count > 1)
                {
                    int iCount = SelectionSet.Count;
                    ID_Text = string.Format(StringResources.GetString(-1775766397), iCount.ToString());
                }

                foreach (Guid Actual in SelectionSet)
                {
                    ActualID = Actual;
                    object obj = SettingsContainer.DatabaseSettings.ComputeScalarResult(string.Format(StringResources.GetString(-1775765650), ActualID.ToString()), GetActiveConnection(), null);
                    // IDs whose lookup returns null are skipped, so they add no line, and for a
                    // single ID ID_Text stays empty.
                    if (obj == null) continue;
                    
                    if (SelectionSet.Count == 1)
                        ID_Text = obj.ToString();

                    if (!string.IsNullOrEmpty(L1_Text))
                        L1_Text = L1_Text + Environment.NewLine;
                    L1_Text = L1_Text + obj.ToString();
                }
            }
            else 
            {
                ID_Text = StringResources.GetString(-1775765713);
                L1_Text = StringResources.GetString(-1775765520);
            }

            // Long texts are shortened to fit. Example: a 35-character ID_Text keeps its first 27
            // characters plus the resource suffix; a text of exactly 30 characters is left
            // unchanged.
            if (ID_Text.Length > 30)
                ID_Text = ID_Text.Substring(0, 27) + StringResources.GetString(-1775765554);

            // Assigns the list reference itself, so later changes the caller makes to SelectionSet
            // also change the category filter.
            CurrentCategoryIDs = SelectionSet;
        }

        /// <summary>
        /// Runs one import using a stored definition. An empty SourceFileName falls back to the
        /// definition's file. Protocol is filled only when the definition loads. Both the
        /// definition and the importer are disposed through nested finally blocks, including on the
        /// early return.
        /// </summary>
        public bool ImportSingleObject(Guid DefinitionID, string SourceFileName, out string Protocol) {
            bool rv = false;
            Protocol = string.Empty;

            ImportController importer = new ImportController(this.BaseApplication, ListObjectName);
            try
            {
                importer.IsInnerObject = true;
                // The importer is marked as an inner object and given a data row built from a
                // one-element array holding itself.
                importer.InnerObjectDataRow = importer.CreateInnerObjectDataRow(new ImportController[] { importer });

                ImportDefinitionCard definition = new ImportDefinitionCard(this.BaseApplication, ListObjectName, false);
                try
                {
                    if (!definition.LoadRow(DefinitionID))
                    {
                        ErrorMessage = definition.ErrorMessage;
                        return rv;
                    }

                    if (this.BaseApplication.Automatic != null)
                        this.BaseApplication.Automatic.GetLogWriter().WriteLog(string.Format(StringResources.GetString(-1775765580), definition.Nazev, definition.ID.ToString()));

                    if (importer.Import(definition, (string.IsNullOrEmpty(SourceFileName) ? definition.SourceFileName : SourceFileName)))
                    {
                        // Logs whether the import result was anything other than Error; the method
                        // still returns true whenever Import itself succeeded.
                        if (this.BaseApplication.Automatic != null)
                            this.BaseApplication.Automatic.GetLogWriter().WriteLog(string.Format(StringResources.GetString(-1775765903), (importer.ImportResult == ExportImportStatusTypeEnum.Error ? false : true)));
                        rv = true;
                    }
                    else
                        ErrorMessage = importer.ErrorMessage;

                    Protocol = importer.GetProtocolText();
                }
                finally
                {
                    definition.Dispose();
                }
            }
            finally
            {
                importer.Dispose();
            }
            return rv;
        }

        /// <summary>
        /// Same as ImportSingleObject with an empty file name, so the definition's own source file
        /// is always used.
        /// </summary>
        public bool ImportObject(Guid DefinitionID, out string Protocol) {
            return ImportSingleObject(DefinitionID, string.Empty, out Protocol);
        }

        /// <summary>
        /// Checks that the plugin loads, is enabled, has type 1, and allows TargetName. It runs the
        /// plugin to get an XML document, applies the error and log flags from its output settings,
        /// and imports the document through ImportXmlBatch. It then logs a summary for each section
        /// and returns true.
        /// </summary>
        public bool ImportPluginDefinition(string PluginName, string TargetName, out string Protocol)
        {
            bool rv = false;
            Protocol = string.Empty;
            PluginRunner runner = new PluginRunner(this.BaseApplication);

            Guid PluginID = new Guid();
            string PluginCaption = string.Empty;
            string PluginDescription = string.Empty;
            int PluginType = 0;
            string PluginVersion = string.Empty;
            bool PluginEnabled = false;

            if (!runner.LoadPluginProperties(PluginName, out PluginID, out PluginCaption, out PluginDescription, out PluginType, out PluginVersion, out PluginEnabled))
            {
                ErrorMessage = runner.ErrorMessage;
                runner.Dispose();
                return rv;
            }
            if (!PluginEnabled)
            {
                ErrorMessage = StringResources.GetString(-1775765951);
                return rv;
            }
            if (PluginType != 1)
            {
                ErrorMessage = StringResources.GetString(-1775765792);
                return rv;
            }

            // Looks up the list of targets allowed for this plugin, passing the plugin name as a
            // named query parameter. No row means the plugin has no allowed targets, and the
            // method stops.
            object obj = SettingsContainer.DatabaseSettings.ComputeScalarResult(StringResources.GetString(-1775765869), BaseApplication.SQLServer.AgendaConnection, null, new object[] { StringResources.GetString(-1775765173), PluginName });
            if (obj == null)
            {
                ErrorMessage = StringResources.GetString(-1775765191);
                return rv;
            }

            bool TargetAllowed = false;
            // The list is split on semicolons and compared exactly and case-sensitively. Example:
            // "A;B" allows "B" but not "b" or " B".
            foreach (string AllowedName in obj.ToString().Split(new char[] { ';' }))
            {
                if (AllowedName == TargetName)
                {
                    TargetAllowed = true;
                    break;
                }
            }
            if (!TargetAllowed)
            {
                ErrorMessage = string.Format(StringResources.GetString(-1775765054), TargetName);
                return rv;
            }

            XmlDocument Document = null;
            // The plugin receives the document by reference and returns the one that the batch
            // import reads.
            if (!runner.RunPlugin(ref Document, string.Empty, ListObjectName, false, null, TargetName, Guid.Empty, new List<Guid>()))
            {
                ErrorMessage = runner.ErrorMessage;
                runner.Dispose();
                return rv;
            }

            // The plugin's output settings file can report an error, which stops the method with
            // that text, or ask for a log line; both are read from the same section.
            IniFile settings = new IniFile(runner.CurrentPlugin.OutputSettings, false);
            if (settings.ReadBool(StringResources.GetString(-1775765419), StringResources.GetString(-1775765434), false))
            {
                ErrorMessage = settings.ReadString(StringResources.GetString(-1775765419), StringResources.GetString(-1775765456), string.Empty);
                return rv;
            }
            if (settings.ReadBool(StringResources.GetString(-1775765419), StringResources.GetString(-1775765460), false))
            {
                this.BaseApplication.Automatic.GetLogWriter().WriteLog(settings.ReadString(StringResources.GetString(-1775765419), StringResources.GetString(-1775765500), string.Empty));
            }

            IniFile results = null;
            // When the batch fails, ImportXmlBatch has already written the error text to the
            // results file, and that text is read back into ErrorMessage.
            if (!ImportXmlBatch(runner, Document, out results))
            {
                ErrorMessage = results.ReadString(StringResources.GetString(-1775764681), StringResources.GetString(-1775764623), string.Empty);
                return rv;
            }

            StringBuilder report = new StringBuilder();
            bool AllSucceeded = true;
            // Sections are numbered from 1 and read until the first one with no object name, so
            // the numbering must have no gaps.
            for (int index = 1; index < 999999; index++)
            {
                string section = string.Format(StringResources.GetString(-1775765250), index);
                string ObjectName = results.ReadString(section, StringResources.GetString(-1775808402), string.Empty);
                if (string.IsNullOrEmpty(ObjectName))
                    break;

                // A section counts as a success when the count ImportXmlBatch stores as
                // SuccessfulNumberRecords equals a second integer in the section. Both default to
                // 0, so a section with neither value also counts as a success.
                bool Succeeded = results.ReadInteger(section, StringResources.GetString(-1775765265), 0) == results.ReadInteger(section, StringResources.GetString(-1775765311), 0);
                report.AppendLine(string.Format(StringResources.GetString(-1775765318), ObjectName, (Succeeded ? StringResources.GetString(-1775814768) : StringResources.GetString(-1775765363))));
                report.AppendLine(results.ReadString(section, StringResources.GetString(-1775764623), string.Empty));
                report.AppendLine(results.ReadString(section, StringResources.GetString(-1775764628), string.Empty));
                if (!Succeeded)
                    AllSucceeded = false;
            }
            this.BaseApplication.Automatic.GetLogWriter().WriteLog(string.Format(StringResources.GetString(-1775765903), AllSucceeded.ToString()));
            this.BaseApplication.Automatic.GetLogWriter().WriteLog(report.ToString());
            rv = true;
            return rv;
        }

        /// <summary>
        /// For each numbered section in the plugin's output settings, it loads that section's
        /// import definition and imports the shared Document into that section's object. Counts and
        /// the protocol are written back to the same file. The first failure writes a message to a
        /// shared section and stops. Results are saved on every path that reaches the end of the
        /// loop, including failures.
        /// </summary>
        public bool ImportXmlBatch(PluginRunner Runner, XmlDocument Document, out IniFile Results)
        {
            IniFile source = new IniFile(Runner.CurrentPlugin.OutputSettings, false);
            Results = new IniFile(Runner.CurrentPlugin.OutputSettings, false);
            bool rv = true;

            for (int index = 1; index < 999999; index++)
            {
                string section = string.Format(StringResources.GetString(-1775765250), index);
                string ObjectName = source.ReadString(section, StringResources.GetString(-1775808402), string.Empty);
                if (string.IsNullOrEmpty(ObjectName))
                    break;

                // The definition ID is parsed with the Guid constructor, so a missing or malformed
                // value throws FormatException instead of being reported in Results.
                Guid DefinitionID = new Guid(source.ReadString(section, StringResources.GetString(-1775764641), string.Empty));

                // Interactive runs, where no automation object is set, show the progress window
                // and hook the importer's progress and label to it; automated runs skip both.
                if (BaseApplication.Automatic == null)
                    BaseApplication.ShowProgressWindow(StringResources.GetString(-1775790164), true, true, true);

                ImportController importer = new ImportController(this.BaseApplication, ObjectName);
                try
                {
                    importer.IsInnerObject = true;
                    importer.InnerObjectDataRow = importer.CreateInnerObjectDataRow(new ImportController[] { importer });
                    if (BaseApplication.Automatic == null)
                    {
                        importer.ForeignImportProgress = true;
                        importer.ImportProgress = BaseApplication.ProgressWindowProgress;
                        importer.ImportProgressInfo = BaseApplication.ProgressWindowMainTextLabel;
                    }

                    ImportDefinitionCard definition = new ImportDefinitionCard(this.BaseApplication, ObjectName, false);
                    try
                    {
                        if (!definition.LoadRow(DefinitionID))
                        {
                            Results.WriteValue(StringResources.GetString(-1775764681), StringResources.GetString(-1775764623), string.Format(StringResources.GetString(-1775764700), definition.ErrorMessage), false);
                            Results.WriteValue(section, StringResources.GetString(-1775764628), importer.GetProtocolText(), false);
                            rv = false;
                            break;
                        }
                        // Only definitions whose source type is XML can consume the plugin's
                        // document, so any other type stops the batch.
                        if (definition.ImportSourceType != ImportSourceTypeEnum.XML)
                        {
                            Results.WriteValue(StringResources.GetString(-1775764681), StringResources.GetString(-1775764623), string.Format(StringResources.GetString(-1775764531), definition.Nazev), false);
                            Results.WriteValue(section, StringResources.GetString(-1775764628), importer.GetProtocolText(), false);
                            rv = false;
                            break;
                        }
                        if (!importer.Import(definition, Document))
                        {
                            Results.WriteValue(StringResources.GetString(-1775764681), StringResources.GetString(-1775764623), importer.ErrorMessage, false);
                            Results.WriteValue(section, StringResources.GetString(-1775764628), importer.GetProtocolText(), false);
                            rv = false;
                            break;
                        }
                    }
                    finally
                    {
                        definition.Dispose();
                    }

                    // Reached only after a successful import, because every failure branch breaks
                    // out before this point; it records the protocol and the total, successful and
                    // error record counts.
                    Results.WriteValue(section, StringResources.GetString(-1775764628), importer.GetProtocolText(), false);
                    Results.WriteValue(section, StringResources.GetString(-1775764593), importer.TotalNumberRecords, false);
                    Results.WriteValue(section, StringResources.GetString(-1775765265), importer.SuccessfulNumberRecords, false);
                    Results.WriteValue(section, StringResources.GetString(-1775764892), importer.ErrorNumberRecords, false);
                }
                finally
                {
                    importer.Dispose();
                }
            }
            Results.Save();
            return rv;
        }

        /// <summary>
        /// Collects the IDs that pass the combined filters and exports them with the stored
        /// definition. An empty TargetFileName falls back to the definition's target. The log
        /// reports success only when every collected ID was exported; for example, 5 of 5 logs True
        /// and 4 of 5 logs False. Returns true when Export succeeds.
        /// </summary>
        public bool ExportSelectedObjects(Guid DefinitionID, string TargetFileName, bool UseFilter, SettingsBase UserFilter, bool UseFirstCondition, string FirstValue, bool FirstOption, bool UseSecondCondition, string SecondValue, bool SecondOption, out string Protocol, bool UseDate, DateTime Date)
        {
            bool rv = false;
            Protocol = string.Empty;

            List<Guid> IDs = null;
            // When filter collection fails, ErrorMessage has already been set by CollectExportIds,
            // and nothing is exported.
            if (!CollectExportIds(out IDs, UseFilter, UserFilter, UseFirstCondition, FirstValue, FirstOption, UseSecondCondition, SecondValue, SecondOption, UseDate, Date))
                return rv;

            RecordExporter exporter = new RecordExporter(this.BaseApplication, ListObjectName, IDs);
            try
            {
                exporter.IsInnerObject = true;
                exporter.InnerObjectDataRow = exporter.CreateInnerObjectDataRow(new RecordExporter[] { exporter });

                ExportDefinition definition = new ExportDefinition(this.BaseApplication, ListObjectName);
                try
                {
                    if (!definition.LoadRow(DefinitionID))
                    {
                        ErrorMessage = definition.ErrorMessage;
                        return rv;
                    }

                    this.BaseApplication.Automatic.GetLogWriter().WriteLog(string.Format(StringResources.GetString(-1775764899), definition.Nazev, definition.ID.ToString()));

                    if (exporter.Export(definition, (string.IsNullOrEmpty(TargetFileName) ? definition.TargetFileName : TargetFileName)))
                    {
                        this.BaseApplication.Automatic.GetLogWriter().WriteLog(string.Format(StringResources.GetString(-1775765903), (exporter.SuccessfulNumberRecords == IDs.Count).ToString()));
                        rv = true;
                    }
                    else
                        ErrorMessage = exporter.ErrorMessage;

                    Protocol = exporter.GetProtocolText();
                }
                finally
                {
                    definition.Dispose();
                }
            }
            finally
            {
                exporter.Dispose();
            }

            // The ID list is created per call, so clearing it here affects no other caller.
            IDs.Clear();
            IDs = null;
            return rv;
        }

        /// <summary>
        /// Checks that the plugin loads, is enabled, has type 0, and allows TargetName. It then
        /// exports the filtered records to an in-memory XML document, hands that document to the
        /// plugin, and applies the plugin's error and log flags. The export step must succeed for
        /// every record before the plugin runs.
        /// </summary>
        public bool ExportPluginObjects(string PluginName, string TargetName, bool UseFilter, SettingsBase UserFilter, bool UseFirstCondition, string FirstValue, bool FirstOption, bool UseSecondCondition, string SecondValue, bool SecondOption, out string Protocol, bool UseDate, DateTime Date)
        {
            bool rv = false;
            Protocol = string.Empty;
            PluginRunner runner = new PluginRunner(this.BaseApplication);

            Guid PluginID = new Guid();
            string PluginCaption = string.Empty;
            string PluginDescription = string.Empty;
            int PluginType = 0;
            string PluginVersion = string.Empty;
            bool PluginEnabled = false;

            if (!runner.LoadPluginProperties(PluginName, out PluginID, out PluginCaption, out PluginDescription, out PluginType, out PluginVersion, out PluginEnabled))
            {
                ErrorMessage = runner.ErrorMessage;
                runner.Dispose();
                return rv;
            }
            if (!PluginEnabled)
            {
                ErrorMessage = StringResources.GetString(-1775765951);
                return rv;
            }
            if (PluginType != 0)
            {
                ErrorMessage = StringResources.GetString(-1775764986);
                return rv;
            }

            object obj = SettingsContainer.DatabaseSettings.ComputeScalarResult(StringResources.GetString(-1775765869), BaseApplication.SQLServer.AgendaConnection, null, new object[] { StringResources.GetString(-1775765173), PluginName });
            if (obj == null)
            {
                ErrorMessage = StringResources.GetString(-1775765191);
                return rv;
            }

            bool TargetAllowed = false;
            foreach (string AllowedName in obj.ToString().Split(new char[] { ';' }))
            {
                if (AllowedName == TargetName)
                {
                    TargetAllowed = true;
                    break;
                }
            }
            if (!TargetAllowed)
            {
                ErrorMessage = string.Format(StringResources.GetString(-1775765054), TargetName);
                return rv;
            }

            List<Guid> IDs = null;
            if (!CollectExportIds(out IDs, UseFilter, UserFilter, UseFirstCondition, FirstValue, FirstOption, UseSecondCondition, SecondValue, SecondOption, UseDate, Date))
                return rv;

            XmlDocument Document = null;
            RecordExporter exporter = new RecordExporter(this.BaseApplication, ListObjectName, IDs);
            try
            {
                exporter.IsInnerObject = true;
                exporter.InnerObjectDataRow = exporter.CreateInnerObjectDataRow(new RecordExporter[] { exporter });

                ExportDefinition definition = new ExportDefinition(this.BaseApplication, ListObjectName);
                try
                {
                    // A new, unloaded definition is forced to the XML target so that the exporter
                    // builds an embedded document instead of writing a file.
                    definition.ExportTargetType = ExportTargetTypeEnum.XML;
                    exporter.ExportInternal(definition, string.Empty, true);
                    // All or nothing: with 10 IDs and 9 exported records, the plugin never runs
                    // and the export protocol goes into ErrorMessage.
                    if (exporter.SuccessfulNumberRecords != IDs.Count)
                    {
                        ErrorMessage = string.Format(StringResources.GetString(-1775764791), exporter.GetProtocolText());
                        runner.Dispose();
                        return rv;
                    }
                    Document = exporter.ResultEmbeddedDocument;
                }
                finally
                {
                    definition.Dispose();
                }
            }
            finally
            {
                exporter.Dispose();
            }

            IDs.Clear();
            IDs = null;

            if (!runner.RunPlugin(ref Document, string.Empty, ListObjectName, false, null, TargetName, Guid.Empty, new List<Guid>()))
            {
                ErrorMessage = runner.ErrorMessage;
                runner.Dispose();
                return rv;
            }

            IniFile settings = new IniFile(runner.CurrentPlugin.OutputSettings, false);
            if (settings.ReadBool(StringResources.GetString(-1775765419), StringResources.GetString(-1775765434), false))
            {
                ErrorMessage = settings.ReadString(StringResources.GetString(-1775765419), StringResources.GetString(-1775765456), string.Empty);
                return rv;
            }
            if (settings.ReadBool(StringResources.GetString(-1775765419), StringResources.GetString(-1775765460), false))
            {
                this.BaseApplication.Automatic.GetLogWriter().WriteLog(settings.ReadString(StringResources.GetString(-1775765419), StringResources.GetString(-1775765500), string.Empty));
            }

            bool Finished = true;
            this.BaseApplication.Automatic.GetLogWriter().WriteLog(string.Format(StringResources.GetString(-1775765903), Finished.ToString()));
            rv = true;
            return rv;
        }

        /// <summary>
        /// Refuses users who have no rights on ListObjectName. It then checks that the plugin
        /// loads, is enabled, has type 2, and allows the target, runs it, and applies its error and
        /// log flags. No batch import follows, and Protocol is always returned empty.
        /// </summary>
        public bool ImportWithAccessCheck(string PluginName, string TargetName, out string Protocol)
        {
            bool rv = false;
            Protocol = string.Empty;

            AccessRightsEnum rights = BaseApplication.CurrentUser.GetAccessRights(ListObjectName);
            if (rights == AccessRightsEnum.None)
            {
                ErrorMessage = StringResources.GetString(-1775764108);
                return rv;
            }

            PluginRunner runner = new PluginRunner(this.BaseApplication);

            Guid PluginID = new Guid();
            string PluginCaption = string.Empty;
            string PluginDescription = string.Empty;
            int PluginType = 0;
            string PluginVersion = string.Empty;
            bool PluginEnabled = false;

            if (!runner.LoadPluginProperties(PluginName, out PluginID, out PluginCaption, out PluginDescription, out PluginType, out PluginVersion, out PluginEnabled))
            {
                ErrorMessage = runner.ErrorMessage;
                runner.Dispose();
                return rv;
            }
            if (!PluginEnabled)
            {
                ErrorMessage = StringResources.GetString(-1775765951);
                return rv;
            }
            if (PluginType != 2)
            {
                ErrorMessage = StringResources.GetString(-1775763987);
                return rv;
            }

            object obj = SettingsContainer.DatabaseSettings.ComputeScalarResult(StringResources.GetString(-1775765869), BaseApplication.SQLServer.AgendaConnection, null, new object[] { StringResources.GetString(-1775765173), PluginName });
            if (obj == null)
            {
                ErrorMessage = StringResources.GetString(-1775765191);
                return rv;
            }

            bool TargetAllowed = false;
            foreach (string AllowedName in obj.ToString().Split(new char[] { ';' }))
            {
                if (AllowedName == TargetName)
                {
                    TargetAllowed = true;
                    break;
                }
            }
            if (!TargetAllowed)
            {
                ErrorMessage = string.Format(StringResources.GetString(-1775765054), TargetName);
                return rv;
            }

            XmlDocument Document = null;
            if (!runner.RunPlugin(ref Document, string.Empty, ListObjectName, false, null, TargetName, Guid.Empty, new List<Guid>()))
            {
                ErrorMessage = runner.ErrorMessage;
                runner.Dispose();
                return rv;
            }

            IniFile settings = new IniFile(runner.CurrentPlugin.OutputSettings, false);
            if (settings.ReadBool(StringResources.GetString(-1775765419), StringResources.GetString(-1775765434), false))
            {
                ErrorMessage = settings.ReadString(StringResources.GetString(-1775765419), StringResources.GetString(-1775765456), string.Empty);
                return rv;
            }
            if (settings.ReadBool(StringResources.GetString(-1775765419), StringResources.GetString(-1775765460), false))
            {
                this.BaseApplication.Automatic.GetLogWriter().WriteLog(settings.ReadString(StringResources.GetString(-1775765419), StringResources.GetString(-1775765500), string.Empty));
            }

            rv = true;
            return rv;
        }

        /// <summary>
        /// Succeeds at once when HasAccessRights is false. Otherwise it reads rights for
        /// ParentAccessRightsObjectName, or for ListObjectName when that is empty, shows the access
        /// denied message for None, and fails.
        /// </summary>
        public virtual bool Open(Control ParentControl)
        {
            bool rv = false;
            if (HasAccessRights)
            {
                ListObjectAccessRights = BaseApplication.CurrentUser.GetAccessRights(string.IsNullOrEmpty(ParentAccessRightsObjectName) ? ListObjectName : ParentAccessRightsObjectName);
                if (ListObjectAccessRights == AccessRightsEnum.None)
                {
                    BaseApplication.CurrentUser.ShowAccessDenied(ModuleCaption);
                    return rv;
                }
            }
            rv = true;
            return rv;
        }

        /// <summary>
        /// With no parent control, it shows the detail form modally, disposes it, and returns the
        /// dialog result. With a parent, it embeds the form as a borderless non-top-level child,
        /// shows it, and always returns OK.
        /// </summary>
        protected DialogResult ShowObjectForm(BaseDetailForm DetailForm, Control ParentControl, ObjectListForm ListForm)
        {
            DialogResult result = DialogResult.None;
            DetailForm.BaseObject = ListForm;
            if (ParentControl == null)
            {
                DetailForm.IsFormModal = true;
                result = DetailForm.ShowDialog();
                DetailForm.Dispose();
                DetailForm = null;
            }
            else
            {
                DetailForm.IsFormModal = false;
                DetailForm.WindowState = FormWindowState.Maximized;
                DetailForm.TopLevel = false;
                DetailForm.Parent = ParentControl;
                DetailForm.FormBorderStyle = FormBorderStyle.None;
                DetailForm.Dock = DockStyle.None;
                DetailForm.Show();
                result = DialogResult.OK;
            }
            return result;
        }

        /// <summary>
        /// Empty hook that BuildFilterString calls on each full build, so subclasses can fill
        /// RealTimeFilterExpressionList.
        /// </summary>
        protected virtual void SetupPredefinedPreFilters()
        {
        }

        /// <summary>
        /// Collects the names of the public properties of PersistentObjectType whose type is
        /// string; properties of any other type are never searched.
        /// </summary>
        protected virtual void LoadGlobalFindFields()
        {
            GlobalFindFieldsNames.Clear();
            PropertyInfo property;
            MemberInfo[] members = PersistentObjectType.GetMembers();
            foreach (MemberInfo member in members)
            {
                if (member.MemberType == MemberTypes.Property)
                {
                    property = PersistentObjectType.GetProperty(member.Name);
                    if (property.PropertyType == typeof(string))
                        GlobalFindFieldsNames.Add(member.Name);
                }
            }
        }

        /// <summary>
        /// Escapes two substrings of the find text, wraps it in a resource pattern, and emits one
        /// condition per field joined by a resource separator. Example: fields A and B give
        /// cond(A), separator, cond(B), wrapped once. When SheetIDsFilter is non-empty, the result
        /// is combined with a sheet condition.
        /// </summary>
        protected virtual string GlobalFindFilter()
        {
            string ret = string.Empty;
            string FindText = GlobalFindText;
            FindText = FindText.Replace(StringResources.GetString(-1775814303), StringResources.GetString(-1775791271));
            FindText = FindText.Replace(StringResources.GetString(-1775801530), StringResources.GetString(-1775791281));
            FindText = string.Format(StringResources.GetString(-1775764076), FindText);

            string Conditions = string.Empty;
            for (int index = 0; index < GlobalFindFieldsNames.Count; index++)
            {
                Conditions += string.Format(StringResources.GetString(-1775764090), GlobalFindFieldsNames[index], FindText);
                if (index < GlobalFindFieldsNames.Count - 1)
                    Conditions += StringResources.GetString(-1775764365);
            }
            ret = string.Format(StringResources.GetString(-1775786387), Conditions);

            if (SheetIDsFilter.Count > 0)
            {
                Conditions = string.Format(StringResources.GetString(-1775764378), SettingsContainer.DatabaseSettings.JoinIds(SheetIDsFilter));
                ret = string.Format(StringResources.GetString(-1775764388), ret, Conditions);
            }
            return ret;
        }

        /// <summary>
        /// Formats each category ID with a resource template and separates them. Example: two IDs
        /// give item1, separator, item2; an empty list gives an empty string.
        /// </summary>
        private string BuildCategoryIdList()
        {
            string ret = string.Empty;
            foreach (Guid CategoryID in CurrentCategoryIDs)
            {
                if (!string.IsNullOrEmpty(ret))
                    ret += StringResources.GetString(-1775764365);
                ret += string.Format(StringResources.GetString(-1775764406), CategoryID.ToString());
            }
            return ret;
        }

        /// <summary>
        /// Combines the pre-filters, then the real-time expressions plus the optional first, second
        /// and date conditions, then the optional user filter. It selects the list table with that
        /// filter and returns the matching keys. It returns false only when UserFilter fails to
        /// load, and UseFilter true requires a non-null UserFilter.
        /// </summary>
        private bool CollectExportIds(out List<Guid> IDs, bool UseFilter, SettingsBase UserFilter, bool UseFirstCondition, string FirstValue, bool FirstOption, bool UseSecondCondition, string SecondValue, bool SecondOption, bool UseDate, DateTime Date)
        {
            bool rv = false;
            IDs = new List<Guid>();
            string filter = string.Empty;

            if (PreFilterExpressionList.Count > 0)
            {
                if (!string.IsNullOrEmpty(filter))
                    filter += StringResources.GetString(-1775799631);
                filter += SettingsBase.JoinExpressions(PreFilterExpressionList);
            }

            // Copying the list lets the extra conditions be added without changing
            // RealTimeFilterExpressionList itself.
            List<string> conditions = new List<string>(RealTimeFilterExpressionList);

            if (UseFirstCondition)
                conditions.Add(string.Format(StringResources.GetString(-1775764440), (FirstOption ? StringResources.GetString(-1775764234) : StringResources.GetString(-1775764479)), FirstValue));

            if (UseSecondCondition)
                conditions.Add(string.Format(StringResources.GetString(-1775764229), (SecondOption ? StringResources.GetString(-1775764234) : StringResources.GetString(-1775764479)), SecondValue));

            // The date is written in the database's own format string so that the SQL comparison
            // reads it correctly.
            if (UseDate)
                conditions.Add(string.Format(StringResources.GetString(-1775764272), Date.ToString(SettingsContainer.DatabaseSettings.GetDateFormat())));

            if (conditions.Count > 0)
            {
                if (!string.IsNullOrEmpty(filter))
                    filter += StringResources.GetString(-1775799631);
                filter += SettingsBase.JoinExpressions(conditions);
            }

            if (UseFilter)
            {
                if (!UserFilter.LoadFromXml())
                {
                    ErrorMessage = UserFilter.ErrorMessage;
                    return rv;
                }
                if (UserFilter.ExpressionList.Count > 0)
                {
                    if (!string.IsNullOrEmpty(filter))
                        filter += StringResources.GetString(-1775799631);
                    filter += SettingsBase.JoinExpressions(UserFilter.ExpressionList);
                }
            }

            string sql = string.Format(StringResources.GetString(-1775766470), ListObjectName);
            // The filter is wrapped into the query only when some part is present; otherwise every
            // row of the table is returned.
            if (!string.IsNullOrEmpty(filter))
                sql = string.Format(StringResources.GetString(-1775764302), sql, filter);

            using (DataTable table = SettingsContainer.DatabaseSettings.GetDataTable(sql, GetActiveConnection(), null))
            {
                foreach (DataRow row in table.Rows)
                {
                    IDs.Add((Guid)row[StringResources.GetString(-1775816048)]);
                }
            }

            rv = true;

            return rv;
        }

        /// <summary>
        /// Runs the managed cleanup once and tells the garbage collector that finalization is no
        /// longer needed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With disposing true, it disposes the owned form, filter, binding sources, session and
        /// source, and clears and drops the lists. The flag is set in every case so that a second
        /// call does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!m_Disposed)
            {
                if (disposing)
                {
                    if (parentForm != null)
                    {
                        parentForm.Dispose();
                        parentForm = null;
                    }
                    if (SheetIDsFilter != null)
                    {
                        SheetIDsFilter.Clear();
                        SheetIDsFilter = null;
                    }
                    if (PreFilterExpressionList != null)
                    {
                        PreFilterExpressionList.Clear();
                        PreFilterExpressionList = null;
                    }
                    if (RealTimeFilterExpressionList != null)
                    {
                        RealTimeFilterExpressionList.Clear();
                        RealTimeFilterExpressionList = null;
                    }
                    if (GlobalFindFieldsNames != null)
                    {
                        GlobalFindFieldsNames.Clear();
                        GlobalFindFieldsNames = null;
                    }
                    if (Filter != null)
                    {
                        Filter.Dispose();
                        Filter = null;
                    }
                    if (SheetBindList != null)
                    {
                        SheetBindList.Dispose();
                        SheetBindList = null;
                    }
                    if (GroupBindList != null)
                    {
                        GroupBindList.Dispose();
                        GroupBindList = null;
                    }
                    if (SelectedIDs != null)
                    {
                        SelectedIDs.Clear();
                        SelectedIDs = null;
                    }
                    if (CurrentCategoryIDs != null)
                    {
                        CurrentCategoryIDs.Clear();
                        CurrentCategoryIDs = null;
                    }
                    if (ListSession != null)
                    {
                        ListSession.Dispose();
                        ListSession = null;
                    }
                    if (ListSource != null)
                    {
                        ListSource.Dispose();
                        ListSource = null;
                    }
                }
                m_Disposed = true;
            }
        }

    }

}
