/*
 * Gives a list screen its overridable steps, list helpers, print, plug-in, import and export
 * commands, its event handlers and its layout. Load runs ConfigureGrid and AddTabPages, applies
 * the business object's filter with the preselected id, binds its ListSource to the list grid and
 * only then wires the grid, sheet and drag handlers. The IsLoading flag silences those handlers
 * while this runs. A changed sheet, group or auto-search text restarts delayTimer, which reloads
 * the list, and a moved list focus restarts refreshTimer, which refills the detail tab. On close
 * the grid layout is saved, and after OK the chosen ids are written back to BaseObject for the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;

/// <summary>
/// The list screen's controls and its steps. A list form (subclass) overrides the steps it needs
/// and calls the base step first: ConfigureGrid (columns, menus), AddRecord / EditRecord /
/// CopyRecord (the three record buttons), PrepareDelete (the delete button, which hands the
/// selected ids to DeleteSelected), BuildPrintData (data for ReportPrintManager), UpdateMenuState,
/// OnRowCellCustomDraw, AddTabPages / OnTabSelected and ShowFormHelp.
/// </summary>
internal partial class BaseDetailForm
{
    /// <summary>
    /// Ids remembered by CopyButton for a later paste into a group; while non-empty they enable
    /// Paste and Undo. Each copy replaces the list, and Undo or a successful paste empties it.
    /// </summary>
    private List<Guid> copiedIds = new List<Guid>();
    /// <summary>
    /// Mouse position recorded while the left button is up, so it holds the point where a press
    /// began; a drag starts once the mouse leaves SystemInformation.DragSize around it.
    /// </summary>
    private Point dragStartPoint;
    /// <summary>
    /// Set by SetSortColumn and used by the columns reset item; while it is null or empty, a reset
    /// only reorders the columns and leaves the sort alone.
    /// </summary>
    private string defaultSortField;
    private ColumnSortOrder defaultSortOrder;

    #region Steps

    /// <summary>
    /// Builds the list: grids of the module, sheet tabs and groups. Returns false when the list
    /// cannot be shown; the form then closes.
    /// </summary>
    protected virtual bool ConfigureGrid()
    {
        // Returning false here makes BaseDetailForm_Load close the form.
        if (BaseObject == null)
            return false;
        captionLabel.Text = BaseObject.ModuleCaption;
        Text = BaseObject.ModuleCaption;
        // Hands the list grid to the business object as its main grid before any loading.
        BaseObject.MainGrid = groupGridController;
        groupGridController.AllowMultiSelect = BaseObject.AllowMultiselect;
        SelectionCheckBox.Visible = BaseObject.AllowMultiselect;
        if (BaseObject.SupportGroupsAndSheets)
        {
            // The sheet grid acts as the group grid only while groups are shown;
            // groupSettingsButton_Click and LoadGroups keep this assignment in step with
            // ShowGroup.
            BaseObject.GroupGrid = BaseObject.ShowGroup ? sheetGridController : null;
            // Guid.Empty passes no sheet to select; a failed load stops the configuration, so the
            // form closes.
            if (!BaseObject.LoadSheets(Guid.Empty))
                return false;
            sheetTabControl.SetBindingSource(BaseObject.SheetBindList);
            sheetTabControl.ReloadTabs();
            // The group grid gets a single column of width 150, captioned with the module's group
            // caption.
            sheetGridController.AddColumn(StringResources.GetString(-1775815170), BaseObject.GroupCaption, true, 150);
            groupLabel.Text = BaseObject.GroupCaption;
            // LoadGroups succeeds at once when groups are hidden, so a list with sheets but no
            // groups still gets through.
            if (!LoadGroups(Guid.Empty))
                return false;
        }
        sheetPanel.Visible = BaseObject.SupportGroupsAndSheets;
        groupPanel.Visible = BaseObject.SupportGroupsAndSheets && BaseObject.ShowGroup;
        // The splitter is shown and hidden together with the group panel it resizes.
        groupSplitter.Visible = groupPanel.Visible;
        searchToolStrip.Visible = BaseObject.AllowGlobalFind && BaseObject.ShowGlobalFind;
        FilterAllMenuItem.Visible = BaseObject.AllowFilter;
        FilterNoneMenuItem.Visible = BaseObject.AllowFilter;
        contentPanel.Visible = ContentShown();
        // The OK button exists only in a modal select dialog, and HideOKButton can remove it even
        // there.
        ThirdActionButton.Visible = IsFormModal && !BaseObject.HideOKButton;
        if (!string.IsNullOrEmpty(BaseObject.OtherOKButtonCaption))
            ThirdActionButton.Text = BaseObject.OtherOKButtonCaption;
        if (!string.IsNullOrEmpty(BaseObject.OtherCancelButtonCaption))
            CloseButton.Text = BaseObject.OtherCancelButtonCaption;
        // Read-only follows from a read-only select dialog or from read-only list rights;
        // UpdateMenuState, PrepareDelete, MoveMassChange, ImportRecords and dragging all check it.
        IsReadOnly = BaseObject.ShowFormAsSelectReadOnly || (BaseObject.HasAccessRights && BaseObject.ListObjectAccessRights == AccessRightsEnum.ReadOnly);
        return true;
    }

    /// <summary>New record (first record button).</summary>
    protected virtual void AddRecord()
    {
    }

    /// <summary>Edit the focused record (second record button).</summary>
    protected virtual void EditRecord()
    {
    }

    /// <summary>Edit the record with this id.</summary>
    protected virtual void EditRecord(Guid id)
    {
    }

    /// <summary>New record made from the focused one (third record button).</summary>
    protected virtual void CopyRecord()
    {
    }

    /// <summary>
    /// Delete button: asks, then hands the selected ids to DeleteSelected and reloads the list when
    /// it changed something. Refused (false) for a read-only list or an empty selection.
    /// </summary>
    protected virtual bool PrepareDelete()
    {
        // The focused row counts as a selection of one when nothing is marked.
        List<Guid> ids = GetSelectedRecordIds();
        if (IsReadOnly || ids.Count == 0)
            return false;
        // The number of ids is formatted into the question; any answer other than Yes leaves the
        // records untouched and returns false.
        if (BaseObject.BaseApplication.ShowMessage(string.Format(StringResources.GetString("DeleteSelectedQuestion"), ids.Count), StringResources.GetString(-1775814564), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            return false;
        bool changed;
        // Success and change are reported apart, so the list is reloaded whenever something was
        // deleted, even when the result is false.
        bool result = DeleteSelected(ids, out changed);
        if (changed)
            RefreshList();
        // Puts the default cursor back once the deletion is over.
        Cursor = Cursors.Default;
        return result;
    }

    /// <summary>
    /// Deletes the records of these ids; changed tells whether any went. The base deletes nothing.
    /// </summary>
    protected virtual bool DeleteSelected(List<Guid> ids, out bool changed)
    {
        // The base reports success with nothing changed, so PrepareDelete does not reload the
        // list.
        changed = false;
        return true;
    }

    /// <summary>
    /// Print data for ReportPrintManager (its GetPrintReportDataset): a new data set and mail
    /// settings; for a list print of a list with sheets, the table of the sheets to print, chosen by
    /// sheetType (sheetIds are the selected sheets).
    /// </summary>
    protected virtual bool BuildPrintData(ref List<Guid> ids, PrintSourceTypeEnum sourceType, PrintReportTypeEnum reportType, out DataSet dataSet, out string errorMessage, PrintSheetTypeEnum sheetType, ref List<Guid> sheetIds, out ReportMailSettings mailSettings)
    {
        // Every out value is set before any branch, so a caller gets an empty data set and default
        // mail settings when no sheet table applies.
        dataSet = new DataSet();
        errorMessage = string.Empty;
        mailSettings = new ReportMailSettings(BaseObject.BaseApplication);
        // The sheet table is added only to a list print of a list with sheets; a card print gets
        // an empty data set here.
        if (BaseObject.SupportGroupsAndSheets && sourceType == PrintSourceTypeEnum.List)
        {
            string idColumn = StringResources.GetString(-1775816048);
            DataTable sheets = BaseObject.GetSheetsTable();
            sheets.TableName = StringResources.GetString(-1775797925);
            Guid currentSheet = BaseObject.GetCurrentSheetId();
            // Select() returns an array of the rows, so rows can be deleted while looping.
            // Example: sheets A, B and C with B current and OnlyActiveSheet remove A and C;
            // SelectedSheets with sheetIds {A, C} removes B; any other sheet type keeps all three.
            foreach (DataRow row in sheets.Select())
            {
                Guid sheetId = (Guid)row[idColumn];
                if ((sheetType == PrintSheetTypeEnum.OnlyActiveSheet && sheetId != currentSheet) || (sheetType == PrintSheetTypeEnum.SelectedSheets && !sheetIds.Contains(sheetId)))
                    row.Delete();
            }
            // Commits the deletions so the deleted rows leave the table before it joins the data
            // set.
            sheets.AcceptChanges();
            dataSet.Tables.Add(sheets);
        }
        return true;
    }

    /// <summary>Ids of the list's records in the sheet of this row of the print data's sheet table.</summary>
    protected List<Guid> GetGroupRecordIds(DataRow sheetRow, DataSet dataSet, string tableName, PrintSheetTypeEnum sheetType)
    {
        // The sheet id is read from the row's id column, the same column that BuildPrintData
        // filters on.
        return BaseObject.QueryListIds(true, (Guid)sheetRow[StringResources.GetString(-1775816048)], true, true, false);
    }

    /// <summary>Enables the record buttons by the selection and the rights to the list.</summary>
    protected virtual void UpdateMenuState()
    {
        // Thanks to the focused-row fallback, count is 1 when one row is focused and none is
        // marked.
        int count = GetSelectedRecordIds().Count;
        bool focused = groupGridController.GetFocusedId() != Guid.Empty;
        // Adding needs only write access; editing and copying also need a focused row, and delete
        // needs at least one selected or focused record.
        FirstActionButton.Enabled = !IsReadOnly;
        SaveButton.Enabled = focused && !IsReadOnly;
        SecondActionButton.Enabled = focused && !IsReadOnly;
        DeleteButton.Enabled = count > 0 && !IsReadOnly;
        // Paste also needs a list with sheets, since it moves records into a group; Undo only
        // needs something remembered.
        PasteButton.Enabled = copiedIds.Count > 0 && !IsReadOnly && BaseObject.SupportGroupsAndSheets;
        UndoButton.Enabled = copiedIds.Count > 0;
        // OK can pick the focused row, or in a multi-select list any marked rows even without
        // focus.
        ThirdActionButton.Enabled = focused || (BaseObject.AllowMultiselect && count > 0);
    }

    /// <summary>Drawing of one grid cell; subclasses hook it to the grid's CustomDrawCell.</summary>
    protected virtual void OnRowCellCustomDraw(object sender, RowCellCustomDrawEventArgs e)
    {
    }

    /// <summary>Adds the detail tab pages below the list.</summary>
    protected virtual void AddTabPages()
    {
    }

    /// <summary>Fills the selected detail tab for the focused record.</summary>
    protected virtual void OnTabSelected()
    {
    }

    protected virtual void ShowFormHelp()
    {
        // F1 opens the application's program help file for this form.
        Help.ShowHelp(this, BaseObject.BaseApplication.ProgramHelpFile);
    }

    #endregion

    #region List

    /// <summary>The marked records, or the focused one when none is marked.</summary>
    protected List<Guid> GetSelectedRecordIds()
    {
        // Falls back to the focused row's id, and returns an empty list when nothing is marked or
        // focused.
        List<Guid> ids = groupGridController.GetSelectedIds();
        if (ids.Count == 0 && groupGridController.GetFocusedId() != Guid.Empty)
            ids.Add(groupGridController.GetFocusedId());
        return ids;
    }

    /// <summary>Reloads the list and moves to the record with this id.</summary>
    protected void RefreshAndSelect(Guid id)
    {
        // The list is reloaded first; the given id is focused afterwards only when it is
        // non-empty, and the buttons are then updated to the new rows.
        BaseObject.ApplyFilter(id);
        if (id != Guid.Empty)
            groupGridController.FocusRow(id);
        UpdateMenuState();
    }

    /// <summary>Reloads the list and stays on the focused record.</summary>
    protected void RefreshList()
    {
        // Passes the current focus, so the same record stays focused after the reload when it is
        // still listed.
        RefreshAndSelect(groupGridController.GetFocusedId());
    }

    /// <summary>
    /// The list's sort when it opens: the user's stored layout of this list, else this column.
    /// </summary>
    protected void SetSortColumn(string fieldName, ColumnSortOrder sortOrder)
    {
        defaultSortField = fieldName;
        defaultSortOrder = sortOrder;
        // The stored layout is looked up under ObjectNameForUserSettings and the list's location,
        // with fieldName and sortOrder as the fallback sort.
        SettingsContainer.DatabaseSettings.LoadGridLayout(groupGridController, BaseObject.BaseApplication, ObjectNameForUserSettings, StringResources.hic(-1775792213), fieldName, sortOrder, BaseObject.ListObjectLocation, false);
    }

    private bool LoadGroups(Guid selectId)
    {
        // With groups hidden there is nothing to load, and that counts as success.
        if (!BaseObject.ShowGroup)
            return true;
        // Registers the sheet grid as the group grid again, because hiding the groups sets
        // GroupGrid to null.
        BaseObject.GroupGrid = sheetGridController;
        // Groups always load with Guid.Empty; selectId is used only to focus a row after binding.
        if (!BaseObject.LoadGroups(Guid.Empty))
            return false;
        sheetGridController.GridControl.DataSource = BaseObject.GroupBindList;
        if (selectId != Guid.Empty)
            sheetGridController.FocusRow(selectId);
        return true;
    }

    /// <summary>
    /// Moves records of the list into a group of the current sheet (drag from the list onto the
    /// group grid).
    /// </summary>
    protected bool MoveMassChange(MoveMassChangeExecutionEnum execution, List<Guid> ids, Guid targetId)
    {
        // Only MoveRecordsToGroup is carried out; read-only lists and empty id lists are refused
        // with false.
        if (IsReadOnly || ids.Count == 0 || execution != MoveMassChangeExecutionEnum.MoveRecordsToGroup)
            return false;
        // Links the records to the target group within the current sheet; on failure the business
        // object's error message is shown and the list is left as it is.
        if (!BaseObject.InsertItemLinks(ids, BaseObject.GetCurrentSheetId(), targetId))
        {
            BaseObject.BaseApplication.ShowErrorMessage(BaseObject.ErrorMessage);
            return false;
        }
        RefreshList();
        return true;
    }

    #endregion

    #region Print, plugins, import and export

    /// <summary>
    /// Print dialog for the selected records (card) or the whole list: a ReportPrintManager whose
    /// data comes from BuildPrintData.
    /// </summary>
    protected void PrintReport(PrintReportTypeEnum reportType, PrintSourceTypeEnum sourceType, bool useSheetSelector)
    {
        // A card print takes the selection. A list print takes either the current group's ids
        // (first argument false) when groups are shown, or the whole current sheet's ids (first
        // argument true) when they are hidden.
        List<Guid> ids = sourceType == PrintSourceTypeEnum.Card ? GetSelectedRecordIds() : BaseObject.QueryListIds(!BaseObject.ShowGroup, BaseObject.ShowGroup ? BaseObject.GetCurrentGroupId(false) : BaseObject.GetCurrentSheetId(), true, true, false);
        using (ReportPrintManager manager = new ReportPrintManager(BaseObject.BaseApplication, reportType, sourceType, ids, BaseObject))
        {
            // The sheet selector is offered only when the caller asks for it and the list has
            // sheets.
            manager.UseSheetSelector = useSheetSelector && BaseObject.SupportGroupsAndSheets;
            // The manager calls BuildPrintData back for its data, so a subclass's override decides
            // what is printed.
            manager.GetPrintReportDataset = BuildPrintData;
            manager.ConfirmSettingsDialog();
        }
    }

    /// <summary>
    /// After a document card in quick print mode: previews, prints or mails the saved document, as
    /// the card asked.
    /// </summary>
    protected void RunQuickPrintAction(Guid id, QuickPrintModeActionType action, PrintReportTypeEnum reportType, PrintSourceTypeEnum sourceType)
    {
        // Does nothing when the card requested no action or the document has no id yet.
        if (action == QuickPrintModeActionType.None || id == Guid.Empty)
            return;
        using (ReportPrintManager manager = new ReportPrintManager(BaseObject.BaseApplication, reportType, sourceType, new List<Guid> { id }, BaseObject))
        {
            manager.GetPrintReportDataset = BuildPrintData;
            // The action uses the default report of this report and source type.
            Guid reportId = manager.LoadDefaultReportId();
            // Any action other than Preview or Print, None being excluded above, sends the report
            // by mail.
            bool done = action == QuickPrintModeActionType.Preview ? manager.PreviewReport(reportId)
                : action == QuickPrintModeActionType.Print ? manager.PrintReportDirect(reportId)
                : manager.EmailReport(reportId);
            // A failure is shown only when the manager left an error message.
            if (!done && !string.IsNullOrEmpty(manager.ErrorMessage))
                BaseObject.BaseApplication.ShowErrorMessage(manager.ErrorMessage);
        }
    }

    /// <summary>
    /// Runs the plug-in of one line of the plug-in menu setting (tab-separated: plug-in id, caption,
    /// plug-in, ..., parameter) over the selected records, then reloads the list.
    /// </summary>
    protected void RunPlugin(string pluginLine)
    {
        // The line needs at least three tab-separated fields. Example:
        // "id\tCaption\tPlugin\tParam" gives the plug-in id fields[0] (parsed as a Guid), the
        // plug-in fields[2] and the parameter fields[3], the last field.
        string[] fields = pluginLine.Split('\t');
        using (PluginRunner runner = new PluginRunner(BaseObject.BaseApplication))
        {
            if (!runner.LoadPlugin(fields[2]))
            {
                BaseObject.BaseApplication.ShowErrorMessage(runner.ErrorMessage);
                return;
            }
            // A null document is passed by reference for the run to fill.
            XmlDocument document = null;
            runner.RunPlugin(ref document, string.Empty, BaseObject.ListObjectName, false, this, fields[fields.Length - 1], new Guid(fields[0]), GetSelectedRecordIds());
        }
        // The list is reloaded only when the plug-in loaded, because a load failure returns
        // earlier.
        RefreshList();
    }

    /// <summary>Export of the selected records through an export definition of the list.</summary>
    protected void ExportRecords()
    {
        // The export definition dialog gets the current selection, or the focused record.
        using (RecordExporter exporter = new RecordExporter(BaseObject.BaseApplication, BaseObject.ListObjectName, GetSelectedRecordIds()))
        {
            exporter.Edit();
        }
    }

    /// <summary>Import into the list through an import definition; the list is reloaded after it.</summary>
    protected void ImportRecords()
    {
        // Importing is refused on a read-only list.
        if (IsReadOnly)
            return;
        using (ImportController importer = new ImportController(BaseObject.BaseApplication, BaseObject.ListObjectName))
        {
            // Reloads only when the import dialog reports that it ran.
            if (importer.Edit())
                RefreshList();
        }
    }

    #endregion

    #region Event handlers

    private void BaseDetailForm_Load(object sender, EventArgs e)
    {
        // Set first so handlers fired by binding, focusing and tab selection below do no work;
        // finally clears it even on an early return or an exception.
        IsLoading = true;
        try
        {
            // A failed configuration closes the form; finally still runs before the return.
            if (!ConfigureGrid())
            {
                Close();
                return;
            }
            AddTabPages();
            // The detail tabs and their splitter show only when AddTabPages added at least one
            // page.
            mainTabControl.Visible = mainTabControl.TabPages.Count > 0;
            summarySplitter.Visible = mainTabControl.Visible;
            // The filter gets the preselected id before binding, so that record can be focused at
            // once.
            BaseObject.ApplyFilter(BaseObject.SelectedID);
            groupGridController.GridControl.DataSource = BaseObject.ListSource;
            if (BaseObject.SelectedID != Guid.Empty)
                groupGridController.FocusRow(BaseObject.SelectedID);
            // Rows preselected by the caller are marked as well as focused.
            if (BaseObject.SelectedIDs != null)
                groupGridController.SelectIds(BaseObject.SelectedIDs);
            // The handlers are attached after binding and initial focusing, so setting up the list
            // raises no menu update or tab refresh.
            groupGridController.AddFocusedRowChangedHandler(new System.EventHandler(groupGridController_FocusedRowChanged));
            groupGridController.AddDoubleClickHandler(new System.EventHandler(groupGridController_DoubleClick));
            // Sheet, group and drag handlers exist only for lists with sheets and groups.
            if (BaseObject.SupportGroupsAndSheets)
            {
                sheetGridController.AddFocusedRowChangedHandler(new System.EventHandler(sheetGridController_FocusedRowChanged));
                sheetGridController.AddDoubleClickHandler(new System.EventHandler(sheetGridController_DoubleClick));
                sheetTabControl.GotFocus += new EventHandler(sheetTabControl_GotFocus);
                sheetButton.GotFocus += new EventHandler(sheetButton_GotFocus);
                sheetGridController.GridControl.AllowDrop = true;
                sheetGridController.GridControl.DragOver += new DragEventHandler(sheetGridControl_DragOver);
                sheetGridController.GridControl.DragDrop += new DragEventHandler(sheetGridControl_DragDrop);
            }
            // A form hosted in a parent control follows its resizing and fits it right away.
            if (Parent != null)
            {
                Parent.SizeChanged += new EventHandler(Parent_SizeChanged);
                Parent_SizeChanged(Parent, EventArgs.Empty);
            }
        }
        finally
        {
            IsLoading = false;
        }
        // Runs after IsLoading is cleared, so the buttons match the initial focus and selection.
        UpdateMenuState();
    }

    private void BaseDetailForm_Shown(object sender, EventArgs e)
    {
        // A modal dialog opens maximized unless DoNotSetWindowState is set.
        if (IsFormModal && !DoNotSetWindowState)
            WindowState = FormWindowState.Maximized;
        groupGridController.Focus();
    }

    private void BaseDetailForm_FormClosed(object sender, FormClosedEventArgs e)
    {
        // Stops both timers so no reload or tab refresh fires after the form has closed.
        refreshTimer.Stop();
        delayTimer.Stop();
        // The layout is stored only once the list is sorted, as in ListForm2.
        if (groupGridController.GridView.SortInfo.Count > 0)
            SettingsContainer.DatabaseSettings.SaveGridLayout(groupGridController, BaseObject.BaseApplication, ObjectNameForUserSettings, StringResources.hic(-1775792213), BaseObject.ListObjectLocation, Guid.Empty);
        // After OK the caller can read the focused id and the selection from BaseObject.
        if (DialogResult == DialogResult.OK)
        {
            BaseObject.SelectedID = groupGridController.GetFocusedId();
            BaseObject.SelectedIDs = GetSelectedRecordIds();
        }
    }

    private void BaseDetailForm_KeyDown(object sender, KeyEventArgs e)
    {
        // KeyPreview lets the form see keys before the focused control. Escape and Enter act only
        // in a modal dialog, and Enter and Delete are left to the search box while it has focus;
        // unmatched keys return before being marked handled.
        if (e.KeyCode == Keys.F5)
            RefreshList();
        else if (e.KeyCode == Keys.F1)
            ShowFormHelp();
        else if (e.KeyCode == Keys.Escape && IsFormModal)
            CloseButton_Click(CloseButton, EventArgs.Empty);
        else if (e.KeyCode == Keys.Enter && IsFormModal && ThirdActionButton.Visible && ThirdActionButton.Enabled && !searchTextBox.Focused)
            ThirdActionButton_Click(ThirdActionButton, EventArgs.Empty);
        else if (e.KeyCode == Keys.Insert && FirstActionButton.Enabled)
            AddRecord();
        else if (e.KeyCode == Keys.Delete && DeleteButton.Enabled && !searchTextBox.Focused)
            PrepareDelete();
        else if (e.KeyCode == Keys.F && e.Control && searchToolStrip.Visible)
            searchTextBox.Focus();
        else
            return;
        e.Handled = true;
    }

    /// <summary>A form shown inside a host panel fills it, as ListForm2 does.</summary>
    private void Parent_SizeChanged(object sender, EventArgs e)
    {
        // Leaves the maximized or minimized state and docks the form to fill its host.
        WindowState = FormWindowState.Normal;
        Dock = DockStyle.Fill;
    }

    private void SelectionCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        // The header check box marks every row or clears all marks, and the buttons follow the new
        // selection.
        if (SelectionCheckBox.Checked)
            groupGridController.SelectAll();
        else
            groupGridController.ClearSelection();
        UpdateMenuState();
    }

    private void RefreshButton_Click(object sender, EventArgs e)
    {
        RefreshList();
    }

    private void RecalcButton_Click(object sender, EventArgs e)
    {
        // Reloads sheets and tabs while keeping the current sheet, then the groups focused on the
        // current group, and finally the list.
        if (BaseObject.SupportGroupsAndSheets)
        {
            Guid sheet = BaseObject.GetCurrentSheetId();
            BaseObject.LoadSheets(sheet);
            sheetTabControl.LoadTabs(sheet);
            LoadGroups(BaseObject.GetCurrentGroupId(false));
        }
        RefreshList();
    }

    private void sheetTabControl_GotFocus(object sender, EventArgs e)
    {
        // Focus landing on the sheet tabs is handed to the list, so keys keep reaching the grid.
        groupGridController.Focus();
    }

    private void sheetButton_GotFocus(object sender, EventArgs e)
    {
        // Same as for the tabs: the sheet button does not keep the keyboard focus.
        groupGridController.Focus();
    }

    /// <summary>Another sheet: its groups and its records.</summary>
    private void sheetTabControl_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Ignored while loading and for lists without sheets.
        if (IsLoading || BaseObject == null || !BaseObject.SupportGroupsAndSheets)
            return;
        LoadGroups(Guid.Empty);
        // Stop and Start restart the 400 ms interval, so quick tab changes end in a single reload.
        delayTimer.Stop();
        delayTimer.Start();
    }

    /// <summary>Shows the list of all sheets to pick one from.</summary>
    private void sheetButton_Click(object sender, EventArgs e)
    {
        // The menu is built fresh on each click; each item keeps its page in Tag, and selecting
        // that page raises SelectedIndexChanged, which loads the sheet.
        ContextMenuStrip menu = new ContextMenuStrip();
        foreach (TabPage page in sheetTabControl.TabPages)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(page.Text);
            item.Tag = page;
            item.Checked = page == sheetTabControl.SelectedTab;
            item.Click += delegate(object s, EventArgs a) { sheetTabControl.SelectedTab = (TabPage)((ToolStripItem)s).Tag; };
            menu.Items.Add(item);
        }
        menu.Items.Add(new ToolStripSeparator());
        menu.Items.Add(StringResources.GetString("BaseDetailForm_ManageSheets"), null, delegate { EditSheets(); });
        // Dispose is posted with BeginInvoke rather than run inside the menu's own Closed event.
        menu.Closed += delegate { BeginInvoke(new MethodInvoker(menu.Dispose)); };
        menu.Show(sheetButton, new Point(0, sheetButton.Height));
    }

    /// <summary>
    /// Sheet management (SheetManager, SheetListForm): records of a deleted sheet go through
    /// DeleteSelected; the sheet tabs are reloaded after a change.
    /// </summary>
    private void EditSheets()
    {
        using (SheetManager sheets = new SheetManager(BaseObject, BaseObject.BaseApplication, imageList))
        {
            // Records of a deleted sheet are removed through this form's DeleteSelected, so a
            // subclass's deletion rules apply.
            sheets.DeleteGridListRecords = DeleteSelected;
            sheets.EditSheet();
            // Tabs are reloaded only when the database changed and the sheets reload, keeping the
            // current sheet selected.
            if (sheets.WasChangeDatabase && BaseObject.LoadSheets(BaseObject.GetCurrentSheetId()))
                sheetTabControl.ReloadTabs();
        }
    }

    /// <summary>Another group: its records, once the focus settles.</summary>
    private void sheetGridController_FocusedRowChanged(object sender, EventArgs e)
    {
        // A group change is delayed through the same timer as sheet changes and auto-search.
        if (IsLoading)
            return;
        delayTimer.Stop();
        delayTimer.Start();
    }

    private void delayTimer_Tick(object sender, EventArgs e)
    {
        // One-shot: the reload uses the current sheet, group and search text, then moves to the
        // first row, since the old focus may no longer be listed.
        delayTimer.Stop();
        BaseObject.ApplyFilter(Guid.Empty);
        groupGridController.GridView.MoveFirst();
        UpdateMenuState();
    }

    private void sheetGridController_DoubleClick(object sender, EventArgs e)
    {
        groupGridController.Focus();
    }

    private void groupGridController_FocusedRowChanged(object sender, EventArgs e)
    {
        if (IsLoading)
            return;
        // Buttons update at once, while the detail tab waits until the focus has rested for 300
        // ms.
        UpdateMenuState();
        refreshTimer.Stop();
        refreshTimer.Start();
    }

    private void refreshTimer_Tick(object sender, EventArgs e)
    {
        refreshTimer.Stop();
        // The detail tab is filled only while the tabs are visible.
        if (mainTabControl.Visible)
            OnTabSelected();
    }

    /// <summary>Double click: picks the record in a select dialog, else opens it.</summary>
    private void groupGridController_DoubleClick(object sender, EventArgs e)
    {
        // In a select dialog a double click means OK; otherwise it edits, but only while editing
        // is offered and enabled.
        if (IsFormModal && ThirdActionButton.Visible)
            ThirdActionButton_Click(ThirdActionButton, EventArgs.Empty);
        else if (SaveButton.Visible && SaveButton.Enabled)
            EditRecord();
    }

    /// <summary>Drag of the selected records (onto a group).</summary>
    private void groupGridControl_MouseMove(object sender, MouseEventArgs e)
    {
        // While the left button is up, only the start point is tracked.
        if (e.Button != MouseButtons.Left)
        {
            dragStartPoint = e.Location;
            return;
        }
        // Records can be dragged only onto shown groups of a writable list.
        if (IsReadOnly || !BaseObject.SupportGroupsAndSheets || !BaseObject.ShowGroup)
            return;
        Size drag = SystemInformation.DragSize;
        // Both offsets must stay under the drag size to wait. Example: with a 4×4 drag size, a
        // move of 3 by 2 pixels waits, and 5 by 0 starts the drag.
        if (Math.Abs(e.X - dragStartPoint.X) < drag.Width && Math.Abs(e.Y - dragStartPoint.Y) < drag.Height)
            return;
        List<Guid> ids = GetSelectedRecordIds();
        // The id list itself is the drag data; the sheet grid's DragOver and DragDrop look for
        // exactly this type.
        if (ids.Count > 0)
            groupGridController.GridControl.DoDragDrop(ids, DragDropEffects.Move);
    }

    private void sheetGridControl_DragOver(object sender, DragEventArgs e)
    {
        // A move is offered only for an id list over a row that has a group id.
        e.Effect = e.Data.GetDataPresent(typeof(List<Guid>)) && GroupIdAt(e.X, e.Y) != Guid.Empty ? DragDropEffects.Move : DragDropEffects.None;
    }

    private void sheetGridControl_DragDrop(object sender, DragEventArgs e)
    {
        Guid groupId = GroupIdAt(e.X, e.Y);
        // Both checks are repeated at the drop point before the records are moved.
        if (groupId != Guid.Empty && e.Data.GetDataPresent(typeof(List<Guid>)))
            MoveMassChange(MoveMassChangeExecutionEnum.MoveRecordsToGroup, (List<Guid>)e.Data.GetData(typeof(List<Guid>)), groupId);
    }

    /// <summary>Id of the group row under this screen point, Guid.Empty where there is none.</summary>
    private Guid GroupIdAt(int screenX, int screenY)
    {
        // Looks through the grid control's child controls for a DataGridView and hit-tests the
        // screen point after converting it to that grid's coordinates.
        foreach (Control control in sheetGridController.GridControl.Controls)
        {
            DataGridView grid = control as DataGridView;
            if (grid == null)
                continue;
            Point point = grid.PointToClient(new Point(screenX, screenY));
            int rowIndex = grid.HitTest(point.X, point.Y).RowIndex;
            // A negative row index, such as a header or empty space, yields no row.
            DataRow row = rowIndex < 0 ? null : sheetGridController.GridView.GetDataRow(rowIndex);
            if (row != null)
                return (Guid)row[StringResources.GetString(-1775816048)];
        }
        return Guid.Empty;
    }

    private void groupGridView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        // Shows this form's own context menu in place of the grid's.
        gridContextMenu.Show(groupGridController.GridControl, e.Point);
    }

    private void gridContextMenu_Opening(object sender, CancelEventArgs e)
    {
        // Rebuilt on each opening so its items copy the visible record buttons with their current
        // text, image and enabled state; source holds each button for its item's click.
        gridContextMenu.Items.Clear();
        foreach (ToolStripItem button in new ToolStripItem[] { FirstActionButton, SaveButton, SecondActionButton, DeleteButton })
        {
            if (!button.Visible)
                continue;
            ToolStripItem source = button;
            ToolStripMenuItem item = new ToolStripMenuItem(source.Text, source.Image, delegate { source.PerformClick(); });
            item.Enabled = source.Enabled;
            gridContextMenu.Items.Add(item);
        }
        // Lists that support comments (SupportKomentare) edit the focused row's comment.
        if (BaseObject.SupportKomentare && BaseObject.GetMainGridSelectedId() != Guid.Empty)
            gridContextMenu.Items.Add(new ToolStripMenuItem(StringResources.GetString("BaseDetailForm_Comment"), null, delegate { EditComment(); }));
        // An empty menu is cancelled so no blank popup appears.
        e.Cancel = gridContextMenu.Items.Count == 0;
    }

    /// <summary>
    /// Opens the comment of the focused row (CommentObject) at the mouse position, captioned with
    /// the list's comment prefix and the row's value of its caption field.
    /// </summary>
    private void EditComment()
    {
        // The caption is the prefix, plus a space and the row's value when the caption field is
        // set and present. Example: prefix "Comment" and value "X" give "Comment X".
        DataRow row = groupGridController.GetFocusedDataRow();
        string caption = BaseObject.KomentarCaptionPrefix;
        if (row != null && !string.IsNullOrEmpty(BaseObject.KomentarCaptionFieldName) && row.Table.Columns.Contains(BaseObject.KomentarCaptionFieldName))
            caption += " " + row[BaseObject.KomentarCaptionFieldName];
        using (valdatra.CommentObject comment = new valdatra.CommentObject(BaseObject.BaseApplication))
        {
            // The comment window opens at the mouse; an error is shown only when the comment
            // object left a message.
            if (!comment.SaveComment(BaseObject.GetMainGridSelectedId(), BaseObject.ListObjectName, true, Cursor.Position.X, Cursor.Position.Y, caption) && !string.IsNullOrEmpty(comment.ErrorMessage))
                BaseObject.BaseApplication.ShowErrorMessage(comment.ErrorMessage);
        }
    }

    /// <summary>
    /// The drop-down buttons open their menus on mouse up, and the group button on click as well.
    /// </summary>
    private void MenuDropDownButton_MouseUp(object sender, MouseEventArgs e)
    {
        MenuDropDownButton.ShowDropDown();
    }

    private void FilterDropDownButton_MouseUp(object sender, MouseEventArgs e)
    {
        FilterDropDownButton.ShowDropDown();
    }

    private void GroupDropDownButton_Click(object sender, EventArgs e)
    {
        GroupDropDownButton.ShowDropDown();
    }

    private void GroupDropDownButton_MouseUp(object sender, MouseEventArgs e)
    {
        GroupDropDownButton.ShowDropDown();
    }

    private void ExportMenuItem_Click(object sender, EventArgs e)
    {
        ExportRecords();
    }

    private void ExportButton_Click(object sender, EventArgs e)
    {
        ExportRecords();
    }

    /// <summary>The print menu of the list (its print items sit on GroupDropDownButton).</summary>
    private void PrintMenuItem_Click(object sender, EventArgs e)
    {
        // Print opens the group drop-down's items only when that button is visible and has any.
        if (GroupDropDownButton.Visible && GroupDropDownButton.DropDownItems.Count > 0)
            GroupDropDownButton.ShowDropDown();
    }

    /// <summary>Shows or hides the search bar.</summary>
    private void SettingsMenuItem_Click(object sender, EventArgs e)
    {
        // Turns the search bar on only when global find is allowed; hiding it also clears an
        // active search and reloads the list.
        BaseObject.ShowGlobalFind = BaseObject.AllowGlobalFind && !BaseObject.ShowGlobalFind;
        searchToolStrip.Visible = BaseObject.ShowGlobalFind;
        if (!BaseObject.ShowGlobalFind && !string.IsNullOrEmpty(BaseObject.GlobalFindText))
            clearSearchButton_Click(clearSearchButton, EventArgs.Empty);
    }

    /// <summary>Shows or hides the panel beside the list (details, legend).</summary>
    private void ViewMenuItem_Click(object sender, EventArgs e)
    {
        // One toggle drives both the detail and the legend, each only if the list supports it, so
        // the panel can stay hidden when neither is supported.
        bool show = !contentPanel.Visible;
        BaseObject.ShowDetail = BaseObject.SupportDetails && show;
        BaseObject.ShowLegenda = BaseObject.AllowLegenda && show;
        contentPanel.Visible = ContentShown();
    }

    private bool ContentShown()
    {
        // The panel shows when either the detail or the legend is both supported and switched on.
        return (BaseObject.SupportDetails && BaseObject.ShowDetail) || (BaseObject.AllowLegenda && BaseObject.ShowLegenda);
    }

    private void ColumnsMenuItem_Click(object sender, EventArgs e)
    {
        // Rebuilt on each click: one item per column, checked when visible and captioned by its
        // caption or else its field name; current gives each item its own column.
        ColumnsMenuItem.DropDownItems.Clear();
        foreach (DevExpress.XtraGrid.Columns.GridColumn column in groupGridController.GridView.Columns)
        {
            DevExpress.XtraGrid.Columns.GridColumn current = column;
            ToolStripMenuItem item = new ToolStripMenuItem(string.IsNullOrEmpty(column.Caption) ? column.FieldName : column.Caption);
            item.Checked = column.Visible;
            item.Click += delegate { current.Visible = !current.Visible; };
            ColumnsMenuItem.DropDownItems.Add(item);
        }
        ColumnsMenuItem.DropDownItems.Add(new ToolStripSeparator());
        // The two fixed items are added back after the clear.
        ColumnsMenuItem.DropDownItems.Add(columnsShowAllMenuItem);
        ColumnsMenuItem.DropDownItems.Add(columnsResetMenuItem);
        ColumnsMenuItem.ShowDropDown();
    }

    private void columnsShowAllMenuItem_Click(object sender, EventArgs e)
    {
        foreach (DevExpress.XtraGrid.Columns.GridColumn column in groupGridController.GridView.Columns)
            column.Visible = true;
    }

    /// <summary>Back to the columns and sort that the list set up.</summary>
    private void columnsResetMenuItem_Click(object sender, EventArgs e)
    {
        // Visible positions are reassigned in the order of the column collection.
        int index = 0;
        foreach (DevExpress.XtraGrid.Columns.GridColumn column in groupGridController.GridView.Columns)
            column.VisibleIndex = index++;
        // The sort is restored only when SetSortColumn gave one.
        if (!string.IsNullOrEmpty(defaultSortField))
            groupGridController.SortByColumn(defaultSortField, defaultSortOrder);
    }

    private void searchTextBox_KeyDown(object sender, KeyEventArgs e)
    {
        // SuppressKeyPress keeps Enter and Escape from reaching the text box after they have
        // searched or cleared.
        if (e.KeyCode == Keys.Enter)
        {
            searchButton_Click(searchButton, EventArgs.Empty);
            e.Handled = true;
            e.SuppressKeyPress = true;
        }
        else if (e.KeyCode == Keys.Escape)
        {
            clearSearchButton_Click(clearSearchButton, EventArgs.Empty);
            e.Handled = true;
            e.SuppressKeyPress = true;
        }
    }

    /// <summary>With automatic search, the list follows the text after a short pause.</summary>
    private void searchTextBox_TextChanged(object sender, EventArgs e)
    {
        // The clear button is enabled only while there is text.
        clearSearchButton.Enabled = searchTextBox.Text.Length > 0;
        // With automatic search the text is stored at once and the reload is left to delayTimer,
        // which also moves to the first row.
        if (BaseObject != null && BaseObject.GlobalFindAuto)
        {
            BaseObject.GlobalFindText = searchTextBox.Text;
            delayTimer.Stop();
            delayTimer.Start();
        }
    }

    private void searchButton_Click(object sender, EventArgs e)
    {
        // A manual search stores the text and reloads while keeping the focused record.
        BaseObject.GlobalFindText = searchTextBox.Text;
        RefreshList();
    }

    private void clearSearchButton_Click(object sender, EventArgs e)
    {
        // Clearing Text raises TextChanged, which under automatic search also restarts delayTimer
        // before this reload.
        searchTextBox.Text = string.Empty;
        BaseObject.GlobalFindText = string.Empty;
        RefreshList();
    }

    private void FirstActionButton_Click(object sender, EventArgs e)
    {
        AddRecord();
    }

    private void SaveButton_Click(object sender, EventArgs e)
    {
        EditRecord();
    }

    private void SecondActionButton_Click(object sender, EventArgs e)
    {
        CopyRecord();
    }

    private void DeleteButton_Click(object sender, EventArgs e)
    {
        PrepareDelete();
    }

    /// <summary>
    /// OK of a select dialog: the module's OK handler gets the chosen ids; the dialog closes when it
    /// accepts them.
    /// </summary>
    private void ThirdActionButton_Click(object sender, EventArgs e)
    {
        // A single-select list with several marked rows falls back to the focused row alone.
        List<Guid> ids = GetSelectedRecordIds();
        if (!BaseObject.AllowMultiselect && ids.Count > 1)
            ids = new List<Guid> { groupGridController.GetFocusedId() };
        // With no usable id the dialog stays open.
        if (ids.Count == 0 || ids[0] == Guid.Empty)
            return;
        // The module's OK handler can reject the choice and keep the dialog open.
        if (BaseObject.ExecuteOKClick != null && !BaseObject.ExecuteOKClick(ids))
            return;
        BaseObject.SelectedID = ids[0];
        BaseObject.SelectedIDs = ids;
        // Setting DialogResult closes a modal form; a non-modal one is closed explicitly.
        DialogResult = DialogResult.OK;
        if (!IsFormModal)
            Close();
    }

    private void CloseButton_Click(object sender, EventArgs e)
    {
        // A modal dialog ends with Cancel; both kinds are then closed.
        if (IsFormModal)
            DialogResult = DialogResult.Cancel;
        Close();
    }

    /// <summary>Remembers the selected records for moving them into another group.</summary>
    private void CopyButton_Click(object sender, EventArgs e)
    {
        // Replaces the remembered ids with the current selection.
        copiedIds = GetSelectedRecordIds();
        UpdateMenuState();
    }

    /// <summary>Moves the remembered records into the current group.</summary>
    private void PasteButton_Click(object sender, EventArgs e)
    {
        // Pastes into the current group; on failure the ids stay remembered so the paste can be
        // repeated.
        if (MoveMassChange(MoveMassChangeExecutionEnum.MoveRecordsToGroup, copiedIds, BaseObject.GetCurrentGroupId(true)))
            copiedIds = new List<Guid>();
        UpdateMenuState();
    }

    private void UndoButton_Click(object sender, EventArgs e)
    {
        // Forgets the remembered ids without moving anything.
        copiedIds = new List<Guid>();
        UpdateMenuState();
    }

    private void SummaryButton_Click(object sender, EventArgs e)
    {
        // The button's check state mirrors the summary panel.
        summaryPanel.Visible = !summaryPanel.Visible;
        SummaryButton.Checked = summaryPanel.Visible;
    }

    /// <summary>Shows or hides the detail tabs below the list.</summary>
    private void ExpandButton_Click(object sender, EventArgs e)
    {
        // The tabs can be shown only when pages exist, and are filled for the focused record when
        // shown.
        mainTabControl.Visible = !mainTabControl.Visible && mainTabControl.TabPages.Count > 0;
        summarySplitter.Visible = mainTabControl.Visible;
        ExpandButton.Checked = mainTabControl.Visible;
        if (mainTabControl.Visible)
            OnTabSelected();
    }

    private void FilterAllMenuItem_Click(object sender, EventArgs e)
    {
        // Sets the business object's ShowFilter and reloads the list under it.
        BaseObject.ShowFilter = true;
        RefreshList();
    }

    private void FilterNoneMenuItem_Click(object sender, EventArgs e)
    {
        BaseObject.ShowFilter = false;
        RefreshList();
    }

    /// <summary>Switches between the records of the chosen group and those of the whole sheet.</summary>
    private void groupSettingsButton_Click(object sender, EventArgs e)
    {
        // Showing groups loads them and re-registers the group grid; hiding them unregisters it.
        // The reload then lists either the group's records or the whole sheet's.
        BaseObject.ShowGroup = !BaseObject.ShowGroup;
        groupSettingsButton.Checked = BaseObject.ShowGroup;
        groupPanel.Visible = BaseObject.ShowGroup;
        groupSplitter.Visible = BaseObject.ShowGroup;
        if (BaseObject.ShowGroup)
            LoadGroups(Guid.Empty);
        else
            BaseObject.GroupGrid = null;
        RefreshList();
    }

    private void messageCloseButton_Click(object sender, EventArgs e)
    {
        // Hides the message panel until something shows it again.
        messagePanel.Visible = false;
    }

    private void mainTabControl_Selected(object sender, TabControlEventArgs e)
    {
        // Switching tabs refills the new tab, except while the form is loading.
        if (!IsLoading)
            OnTabSelected();
    }

    #endregion

    /// <summary>
    /// Builds the layout. Docked controls are laid out from the last added: the header goes on top,
    /// then the toolbars, sheet tabs and message panel, the content panel on the right, groups and
    /// their splitter on the left, and the grids fill the rest. Many toolbar buttons start hidden
    /// for subclasses to show.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.headerPanel = new System.Windows.Forms.Panel();
        this.captionPanel = new System.Windows.Forms.Panel();
        this.captionLabel = new System.Windows.Forms.Label();
        this.logoPanel = new System.Windows.Forms.Panel();
        this.logoPictureBox = new System.Windows.Forms.PictureBox();
        this.SelectionCheckBox = new System.Windows.Forms.CheckBox();
        this.toolbarPanel = new System.Windows.Forms.Panel();
        this.MainToolStrip = new System.Windows.Forms.ToolStrip();
        this.FirstActionButton = new System.Windows.Forms.ToolStripButton();
        this.SaveButton = new System.Windows.Forms.ToolStripButton();
        this.SecondActionButton = new System.Windows.Forms.ToolStripButton();
        this.DeleteButton = new System.Windows.Forms.ToolStripButton();
        this.FirstSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.CopyButton = new System.Windows.Forms.ToolStripButton();
        this.PasteButton = new System.Windows.Forms.ToolStripButton();
        this.UndoButton = new System.Windows.Forms.ToolStripButton();
        this.secondSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.RefreshButton = new System.Windows.Forms.ToolStripButton();
        this.RecalcButton = new System.Windows.Forms.ToolStripButton();
        this.ExportButton = new System.Windows.Forms.ToolStripButton();
        this.SummaryButton = new System.Windows.Forms.ToolStripButton();
        this.ExpandButton = new System.Windows.Forms.ToolStripButton();
        this.thirdSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.GroupDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
        this.FilterDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
        this.FilterAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.FilterNoneMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.MenuDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
        this.ExportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.PrintMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.SettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.ViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.ColumnsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.columnsShowAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.columnsResetMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.ThirdActionButton = new System.Windows.Forms.ToolStripButton();
        this.CloseButton = new System.Windows.Forms.ToolStripButton();
        this.searchToolStrip = new System.Windows.Forms.ToolStrip();
        this.searchLabel = new System.Windows.Forms.ToolStripLabel();
        this.searchTextBox = new System.Windows.Forms.ToolStripTextBox();
        this.searchButton = new System.Windows.Forms.ToolStripButton();
        this.clearSearchButton = new System.Windows.Forms.ToolStripButton();
        this.searchSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.tertiaryToolStrip = new System.Windows.Forms.ToolStrip();
        this.tertiaryLabel = new System.Windows.Forms.ToolStripLabel();
        this.sheetPanel = new System.Windows.Forms.Panel();
        this.sheetSelectorPanel = new System.Windows.Forms.Panel();
        this.sheetButton = new System.Windows.Forms.Button();
        this.sheetTabControl = new GuidTabControl();
        this.imageList = new System.Windows.Forms.ImageList(this.components);
        this.groupPanel = new System.Windows.Forms.Panel();
        this.SecondaryToolStrip = new System.Windows.Forms.ToolStrip();
        this.groupLabel = new System.Windows.Forms.ToolStripLabel();
        this.groupSettingsButton = new System.Windows.Forms.ToolStripButton();
        this.sheetGridController = new AddressGrid();
        this.groupSplitter = new System.Windows.Forms.Splitter();
        this.gridsPanel = new System.Windows.Forms.Panel();
        this.groupGridController = new AddressGrid();
        this.summarySplitter = new System.Windows.Forms.Splitter();
        this.summaryPanel = new System.Windows.Forms.Panel();
        this.mainTabControl = new System.Windows.Forms.TabControl();
        this.contentPanel = new System.Windows.Forms.Panel();
        this.imagePanel = new System.Windows.Forms.Panel();
        this.imagePictureBox = new System.Windows.Forms.PictureBox();
        this.imageCaptionLabel = new System.Windows.Forms.Label();
        this.imageInfoLabel = new System.Windows.Forms.Label();
        this.imageIconPictureBox = new System.Windows.Forms.PictureBox();
        this.imageNoteLabel = new System.Windows.Forms.Label();
        this.layoutPanel = new System.Windows.Forms.Panel();
        this.layoutTable = new System.Windows.Forms.TableLayoutPanel();
        this.messagePanel = new System.Windows.Forms.Panel();
        this.messageLabel = new System.Windows.Forms.Label();
        this.messageTextBox = new System.Windows.Forms.TextBox();
        this.messageButtonPanel = new System.Windows.Forms.Panel();
        this.messageCloseButton = new System.Windows.Forms.Button();
        this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.toolbarImageList = new System.Windows.Forms.ImageList(this.components);
        this.refreshTimer = new System.Windows.Forms.Timer(this.components);
        this.delayTimer = new System.Windows.Forms.Timer(this.components);
        this.headerPanel.SuspendLayout();
        this.toolbarPanel.SuspendLayout();
        this.MainToolStrip.SuspendLayout();
        this.sheetPanel.SuspendLayout();
        this.groupPanel.SuspendLayout();
        this.gridsPanel.SuspendLayout();
        this.contentPanel.SuspendLayout();
        this.imagePanel.SuspendLayout();
        this.messagePanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // headerPanel
        // 
        this.headerPanel.Controls.Add(this.captionPanel);
        this.headerPanel.Controls.Add(this.SelectionCheckBox);
        this.headerPanel.Controls.Add(this.logoPanel);
        this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.headerPanel.Name = "headerPanel";
        this.headerPanel.Size = new System.Drawing.Size(1000, 32);
        this.captionPanel.Controls.Add(this.captionLabel);
        this.captionPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.captionPanel.Name = "captionPanel";
        this.captionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.captionLabel.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 12F, System.Drawing.FontStyle.Bold);
        this.captionLabel.Name = "captionLabel";
        this.captionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.SelectionCheckBox.Dock = System.Windows.Forms.DockStyle.Right;
        this.SelectionCheckBox.Name = "SelectionCheckBox";
        this.SelectionCheckBox.Width = 24;
        this.SelectionCheckBox.CheckedChanged += new System.EventHandler(this.SelectionCheckBox_CheckedChanged);
        this.logoPanel.Controls.Add(this.logoPictureBox);
        this.logoPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.logoPanel.Name = "logoPanel";
        this.logoPanel.Width = 40;
        this.logoPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.logoPictureBox.Name = "logoPictureBox";
        this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        // 
        // toolbarPanel
        // 
        this.toolbarPanel.AutoSize = true;
        this.toolbarPanel.Controls.Add(this.tertiaryToolStrip);
        this.toolbarPanel.Controls.Add(this.searchToolStrip);
        this.toolbarPanel.Controls.Add(this.MainToolStrip);
        this.toolbarPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.toolbarPanel.Name = "toolbarPanel";
        // 
        // MainToolStrip
        // 
        this.MainToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.MainToolStrip.ImageList = this.toolbarImageList;
        this.MainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FirstActionButton, this.SaveButton, this.SecondActionButton, this.DeleteButton, this.FirstSeparator,
            this.CopyButton, this.PasteButton, this.UndoButton, this.secondSeparator,
            this.RefreshButton, this.RecalcButton, this.ExportButton, this.SummaryButton, this.ExpandButton, this.thirdSeparator,
            this.GroupDropDownButton, this.FilterDropDownButton, this.MenuDropDownButton, this.ThirdActionButton, this.CloseButton});
        this.MainToolStrip.Name = "MainToolStrip";
        this.FirstActionButton.ImageIndex = 0;
        this.FirstActionButton.Name = "FirstActionButton";
        this.FirstActionButton.Click += new System.EventHandler(this.FirstActionButton_Click);
        this.SaveButton.ImageIndex = 1;
        this.SaveButton.Name = "SaveButton";
        this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
        this.SecondActionButton.ImageIndex = 2;
        this.SecondActionButton.Name = "SecondActionButton";
        this.SecondActionButton.Click += new System.EventHandler(this.SecondActionButton_Click);
        this.DeleteButton.ImageIndex = 3;
        this.DeleteButton.Name = "DeleteButton";
        this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
        this.FirstSeparator.Name = "FirstSeparator";
        this.CopyButton.ImageIndex = 4;
        this.CopyButton.Name = "CopyButton";
        this.CopyButton.Visible = false;
        this.CopyButton.Click += new System.EventHandler(this.CopyButton_Click);
        this.PasteButton.ImageIndex = 5;
        this.PasteButton.Name = "PasteButton";
        this.PasteButton.Visible = false;
        this.PasteButton.Click += new System.EventHandler(this.PasteButton_Click);
        this.UndoButton.ImageIndex = 6;
        this.UndoButton.Name = "UndoButton";
        this.UndoButton.Visible = false;
        this.UndoButton.Click += new System.EventHandler(this.UndoButton_Click);
        this.secondSeparator.Name = "secondSeparator";
        this.RefreshButton.ImageIndex = 7;
        this.RefreshButton.Name = "RefreshButton";
        this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
        this.RecalcButton.ImageIndex = 8;
        this.RecalcButton.Name = "RecalcButton";
        this.RecalcButton.Visible = false;
        this.RecalcButton.Click += new System.EventHandler(this.RecalcButton_Click);
        this.ExportButton.ImageIndex = 9;
        this.ExportButton.Name = "ExportButton";
        this.ExportButton.Visible = false;
        this.ExportButton.Click += new System.EventHandler(this.ExportButton_Click);
        this.SummaryButton.ImageIndex = 10;
        this.SummaryButton.Name = "SummaryButton";
        this.SummaryButton.Visible = false;
        this.SummaryButton.Click += new System.EventHandler(this.SummaryButton_Click);
        this.ExpandButton.ImageIndex = 11;
        this.ExpandButton.Name = "ExpandButton";
        this.ExpandButton.Visible = false;
        this.ExpandButton.Click += new System.EventHandler(this.ExpandButton_Click);
        this.thirdSeparator.Name = "thirdSeparator";
        this.GroupDropDownButton.ImageIndex = 12;
        this.GroupDropDownButton.Name = "GroupDropDownButton";
        this.GroupDropDownButton.Visible = false;
        this.GroupDropDownButton.Click += new System.EventHandler(this.GroupDropDownButton_Click);
        this.GroupDropDownButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GroupDropDownButton_MouseUp);
        this.FilterDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.FilterAllMenuItem, this.FilterNoneMenuItem });
        this.FilterDropDownButton.ImageIndex = 13;
        this.FilterDropDownButton.Name = "FilterDropDownButton";
        this.FilterDropDownButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FilterDropDownButton_MouseUp);
        this.FilterAllMenuItem.Name = "FilterAllMenuItem";
        this.FilterAllMenuItem.Click += new System.EventHandler(this.FilterAllMenuItem_Click);
        this.FilterNoneMenuItem.Name = "FilterNoneMenuItem";
        this.FilterNoneMenuItem.Click += new System.EventHandler(this.FilterNoneMenuItem_Click);
        this.MenuDropDownButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.MenuDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ExportMenuItem, this.PrintMenuItem, this.SettingsMenuItem, this.ViewMenuItem, this.ColumnsMenuItem });
        this.MenuDropDownButton.ImageIndex = 14;
        this.MenuDropDownButton.Name = "MenuDropDownButton";
        this.MenuDropDownButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MenuDropDownButton_MouseUp);
        this.ExportMenuItem.Name = "ExportMenuItem";
        this.ExportMenuItem.Click += new System.EventHandler(this.ExportMenuItem_Click);
        this.PrintMenuItem.Name = "PrintMenuItem";
        this.PrintMenuItem.Click += new System.EventHandler(this.PrintMenuItem_Click);
        this.SettingsMenuItem.Name = "SettingsMenuItem";
        this.SettingsMenuItem.Click += new System.EventHandler(this.SettingsMenuItem_Click);
        this.ViewMenuItem.Name = "ViewMenuItem";
        this.ViewMenuItem.Click += new System.EventHandler(this.ViewMenuItem_Click);
        this.ColumnsMenuItem.Name = "ColumnsMenuItem";
        this.ColumnsMenuItem.Click += new System.EventHandler(this.ColumnsMenuItem_Click);
        this.columnsShowAllMenuItem.Name = "columnsShowAllMenuItem";
        this.columnsShowAllMenuItem.Click += new System.EventHandler(this.columnsShowAllMenuItem_Click);
        this.columnsResetMenuItem.Name = "columnsResetMenuItem";
        this.columnsResetMenuItem.Click += new System.EventHandler(this.columnsResetMenuItem_Click);
        this.ThirdActionButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.ThirdActionButton.Name = "ThirdActionButton";
        this.ThirdActionButton.Visible = false;
        this.ThirdActionButton.Click += new System.EventHandler(this.ThirdActionButton_Click);
        this.CloseButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.CloseButton.Name = "CloseButton";
        this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
        // 
        // searchToolStrip
        // 
        this.searchToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.searchToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.searchLabel, this.searchTextBox, this.searchButton, this.clearSearchButton, this.searchSeparator });
        this.searchToolStrip.Name = "searchToolStrip";
        this.searchToolStrip.Visible = false;
        this.searchLabel.Name = "searchLabel";
        this.searchTextBox.Name = "searchTextBox";
        this.searchTextBox.Size = new System.Drawing.Size(250, 25);
        this.searchTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchTextBox_KeyDown);
        this.searchTextBox.TextChanged += new System.EventHandler(this.searchTextBox_TextChanged);
        this.searchButton.Name = "searchButton";
        this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
        this.clearSearchButton.Enabled = false;
        this.clearSearchButton.Name = "clearSearchButton";
        this.clearSearchButton.Click += new System.EventHandler(this.clearSearchButton_Click);
        this.searchSeparator.Name = "searchSeparator";
        this.tertiaryToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.tertiaryToolStrip.Items.Add(this.tertiaryLabel);
        this.tertiaryToolStrip.Name = "tertiaryToolStrip";
        this.tertiaryToolStrip.Visible = false;
        this.tertiaryLabel.Name = "tertiaryLabel";
        // 
        // sheetPanel
        // 
        this.sheetPanel.Controls.Add(this.sheetTabControl);
        this.sheetPanel.Controls.Add(this.sheetSelectorPanel);
        this.sheetPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.sheetPanel.Name = "sheetPanel";
        this.sheetPanel.Size = new System.Drawing.Size(1000, 24);
        this.sheetPanel.Visible = false;
        this.sheetSelectorPanel.Controls.Add(this.sheetButton);
        this.sheetSelectorPanel.Dock = System.Windows.Forms.DockStyle.Left;
        this.sheetSelectorPanel.Name = "sheetSelectorPanel";
        this.sheetSelectorPanel.Width = 28;
        this.sheetButton.Dock = System.Windows.Forms.DockStyle.Fill;
        this.sheetButton.Name = "sheetButton";
        this.sheetButton.Click += new System.EventHandler(this.sheetButton_Click);
        this.sheetTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.sheetTabControl.ImageList = this.imageList;
        this.sheetTabControl.Name = "sheetTabControl";
        this.sheetTabControl.SelectedIndexChanged += new System.EventHandler(this.sheetTabControl_SelectedIndexChanged);
        this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
        this.imageList.ImageSize = new System.Drawing.Size(16, 16);
        // 
        // groupPanel
        // 
        this.groupPanel.Controls.Add(this.sheetGridController);
        this.groupPanel.Controls.Add(this.SecondaryToolStrip);
        this.groupPanel.Dock = System.Windows.Forms.DockStyle.Left;
        this.groupPanel.Name = "groupPanel";
        this.groupPanel.Visible = false;
        this.groupPanel.Width = 200;
        this.SecondaryToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.SecondaryToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.groupLabel, this.groupSettingsButton });
        this.SecondaryToolStrip.Name = "SecondaryToolStrip";
        this.groupLabel.Name = "groupLabel";
        this.groupSettingsButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.groupSettingsButton.Checked = true;
        this.groupSettingsButton.Name = "groupSettingsButton";
        this.groupSettingsButton.Click += new System.EventHandler(this.groupSettingsButton_Click);
        this.sheetGridController.Dock = System.Windows.Forms.DockStyle.Fill;
        this.sheetGridController.Name = "sheetGridController";
        this.groupSplitter.Dock = System.Windows.Forms.DockStyle.Left;
        this.groupSplitter.Name = "groupSplitter";
        this.groupSplitter.Visible = false;
        // 
        // gridsPanel
        // 
        this.gridsPanel.Controls.Add(this.groupGridController);
        this.gridsPanel.Controls.Add(this.summarySplitter);
        this.gridsPanel.Controls.Add(this.mainTabControl);
        this.gridsPanel.Controls.Add(this.summaryPanel);
        this.gridsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gridsPanel.Name = "gridsPanel";
        this.groupGridController.Dock = System.Windows.Forms.DockStyle.Fill;
        this.groupGridController.Name = "groupGridController";
        groupGridController.GridControl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.groupGridControl_MouseMove);
        this.groupGridController.GridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.groupGridView_PopupMenuShowing);
        this.summarySplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.summarySplitter.Name = "summarySplitter";
        this.summarySplitter.Visible = false;
        this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.mainTabControl.Name = "mainTabControl";
        this.mainTabControl.Size = new System.Drawing.Size(700, 128);
        this.mainTabControl.Visible = false;
        this.mainTabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.mainTabControl_Selected);
        this.summaryPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.summaryPanel.Name = "summaryPanel";
        this.summaryPanel.Size = new System.Drawing.Size(700, 28);
        this.summaryPanel.Visible = false;
        // 
        // contentPanel
        // 
        this.contentPanel.Controls.Add(this.layoutPanel);
        this.contentPanel.Controls.Add(this.imagePanel);
        this.contentPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.contentPanel.Name = "contentPanel";
        this.contentPanel.Width = 280;
        this.imagePanel.Controls.Add(this.imageNoteLabel);
        this.imagePanel.Controls.Add(this.imageInfoLabel);
        this.imagePanel.Controls.Add(this.imageCaptionLabel);
        this.imagePanel.Controls.Add(this.imageIconPictureBox);
        this.imagePanel.Controls.Add(this.imagePictureBox);
        this.imagePanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.imagePanel.Name = "imagePanel";
        this.imagePanel.Size = new System.Drawing.Size(280, 120);
        this.imagePictureBox.Dock = System.Windows.Forms.DockStyle.Left;
        this.imagePictureBox.Name = "imagePictureBox";
        this.imagePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        this.imagePictureBox.Width = 100;
        this.imageIconPictureBox.Location = new System.Drawing.Point(108, 8);
        this.imageIconPictureBox.Name = "imageIconPictureBox";
        this.imageIconPictureBox.Size = new System.Drawing.Size(16, 16);
        this.imageCaptionLabel.AutoSize = true;
        this.imageCaptionLabel.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Bold);
        this.imageCaptionLabel.Location = new System.Drawing.Point(128, 8);
        this.imageCaptionLabel.Name = "imageCaptionLabel";
        this.imageInfoLabel.AutoSize = true;
        this.imageInfoLabel.Location = new System.Drawing.Point(108, 32);
        this.imageInfoLabel.Name = "imageInfoLabel";
        this.imageNoteLabel.Location = new System.Drawing.Point(108, 56);
        this.imageNoteLabel.Name = "imageNoteLabel";
        this.imageNoteLabel.Size = new System.Drawing.Size(168, 60);
        this.layoutPanel.Controls.Add(this.layoutTable);
        this.layoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.layoutPanel.Name = "layoutPanel";
        this.layoutTable.AutoSize = true;
        this.layoutTable.ColumnCount = 2;
        this.layoutTable.Dock = System.Windows.Forms.DockStyle.Top;
        this.layoutTable.Name = "layoutTable";
        // 
        // messagePanel
        // 
        this.messagePanel.Controls.Add(this.messageTextBox);
        this.messagePanel.Controls.Add(this.messageButtonPanel);
        this.messagePanel.Controls.Add(this.messageLabel);
        this.messagePanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.messagePanel.Name = "messagePanel";
        this.messagePanel.Size = new System.Drawing.Size(1000, 60);
        this.messagePanel.Visible = false;
        this.messageLabel.Dock = System.Windows.Forms.DockStyle.Top;
        this.messageLabel.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Bold);
        this.messageLabel.Name = "messageLabel";
        this.messageTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.messageTextBox.Multiline = true;
        this.messageTextBox.Name = "messageTextBox";
        this.messageTextBox.ReadOnly = true;
        this.messageTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.messageButtonPanel.Controls.Add(this.messageCloseButton);
        this.messageButtonPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.messageButtonPanel.Name = "messageButtonPanel";
        this.messageButtonPanel.Width = 32;
        this.messageCloseButton.Location = new System.Drawing.Point(4, 4);
        this.messageCloseButton.Name = "messageCloseButton";
        this.messageCloseButton.Size = new System.Drawing.Size(24, 24);
        this.messageCloseButton.Click += new System.EventHandler(this.messageCloseButton_Click);
        // 
        // gridContextMenu, image lists, timers
        // 
        this.gridContextMenu.Name = "gridContextMenu";
        this.gridContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.gridContextMenu_Opening);
        this.toolbarImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
        this.toolbarImageList.ImageSize = new System.Drawing.Size(16, 16);
        this.refreshTimer.Interval = 300;
        this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
        this.delayTimer.Interval = 400;
        this.delayTimer.Tick += new System.EventHandler(this.delayTimer_Tick);
        // 
        // BaseDetailForm
        // 
        this.ClientSize = new System.Drawing.Size(1000, 600);
        this.Controls.Add(this.gridsPanel);
        this.Controls.Add(this.groupSplitter);
        this.Controls.Add(this.groupPanel);
        this.Controls.Add(this.contentPanel);
        this.Controls.Add(this.messagePanel);
        this.Controls.Add(this.sheetPanel);
        this.Controls.Add(this.toolbarPanel);
        this.Controls.Add(this.headerPanel);
        this.KeyPreview = true;
        this.Name = "BaseDetailForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BaseDetailForm_FormClosed);
        this.Load += new System.EventHandler(this.BaseDetailForm_Load);
        this.Shown += new System.EventHandler(this.BaseDetailForm_Shown);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BaseDetailForm_KeyDown);
        this.headerPanel.ResumeLayout(false);
        this.MainToolStrip.ResumeLayout(false);
        this.MainToolStrip.PerformLayout();
        this.toolbarPanel.ResumeLayout(false);
        this.toolbarPanel.PerformLayout();
        this.sheetPanel.ResumeLayout(false);
        this.groupPanel.ResumeLayout(false);
        this.groupPanel.PerformLayout();
        this.gridsPanel.ResumeLayout(false);
        this.imagePanel.ResumeLayout(false);
        this.imagePanel.PerformLayout();
        this.contentPanel.ResumeLayout(false);
        this.messagePanel.ResumeLayout(false);
        this.messagePanel.PerformLayout();
        this.ResumeLayout(false);
    }
}
