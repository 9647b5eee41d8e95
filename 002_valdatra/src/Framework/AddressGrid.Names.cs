/*
 * Gives the grid's control, its view, its selection-changed event and its column, focus and
 * selection operations extra names. Each of these names forwards straight to one AddressGrid
 * member with the same arguments, so it behaves exactly like that member. SelectRow(Guid, object)
 * passes its row through an as DataRow cast, so any object that is not a DataRow arrives as null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

/// <summary>
/// The list screens reach the members of AddressGrid under several names each; these are those names.
/// </summary>
internal partial class AddressGrid
{
    /// <summary>
    /// Both names return the same GridControl instance, gridControl.
    /// </summary>
    public GridControl innerGridControl { get { return gridControl; } }
    public GridControl Grid { get { return gridControl; } }
    /// <summary>
    /// All four view names return the same GridView instance, gridView.
    /// </summary>
    public GridView MainView { get { return gridView; } }
    public GridView innerGridView { get { return gridView; } }
    public GridView Grid_View { get { return gridView; } }
    public GridView BaseView { get { return gridView; } }
    /// <summary>
    /// Adding or removing a handler through this event changes the selectionChanged delegate
    /// directly, so a handler can be removed here only if it was added to that same delegate.
    /// </summary>
    public event EventHandler ItemSelectionChanged { add { selectionChanged += value; } remove { selectionChanged -= value; } }
    // The hidden key column.
    public GridColumn AddRadioGroup(string fieldName) { return AddColumn(fieldName); }
    /// <summary>
    /// All of these one-argument names, including AddIntColumn, SetTableName and AddRadioGroup, do
    /// the same as AddColumn(fieldName); none of them does anything specific to a type.
    /// </summary>
    public GridColumn AddKeyColumn(string fieldName) { return AddColumn(fieldName); }
    public GridColumn AddIntColumn(string fieldName) { return AddColumn(fieldName); }
    public GridColumn AddTextColumn(string fieldName) { return AddColumn(fieldName); }
    public GridColumn SetColumnInfo(string fieldName) { return AddColumn(fieldName); }
    public GridColumn AddGridColumn(string fieldName) { return AddColumn(fieldName); }
    public GridColumn ItemListColumnAdd(string fieldName) { return AddColumn(fieldName); }
    public GridColumn SetTableName(string fieldName) { return AddColumn(fieldName); }
    // A column.
    public GridColumn AddGridColumn(string fieldName, string caption, bool visible, int width) { return AddColumn(fieldName, caption, visible, width); }
    /// <summary>
    /// Each four-argument name, LoadLayout and SetColumnsXMLSetting included, adds one column
    /// through AddColumn with the given field, caption, visibility and width.
    /// </summary>
    public GridColumn InitColumn(string fieldName, string caption, bool visible, int width) { return AddColumn(fieldName, caption, visible, width); }
    public GridColumn SetColumnsXMLSetting(string fieldName, string caption, bool visible, int width) { return AddColumn(fieldName, caption, visible, width); }
    public GridColumn SetColumnInfo(string fieldName, string caption, bool visible, int width) { return AddColumn(fieldName, caption, visible, width); }
    public GridColumn AddObjecColumn(string fieldName, string caption, bool visible, int width) { return AddColumn(fieldName, caption, visible, width); }
    public GridColumn SetColumn(string fieldName, string caption, bool visible, int width) { return AddColumn(fieldName, caption, visible, width); }
    public GridColumn SetDefaultColumn(string fieldName, string caption, bool visible, int width) { return AddColumn(fieldName, caption, visible, width); }
    public GridColumn AddStringColumn(string fieldName, string caption, bool visible, int width) { return AddColumn(fieldName, caption, visible, width); }
    public GridColumn AddFormattedColumn(string fieldName, string caption, bool visible, int width) { return AddColumn(fieldName, caption, visible, width); }
    public GridColumn ItemListColumnAdd(string fieldName, string caption, bool visible, int width) { return AddColumn(fieldName, caption, visible, width); }
    public GridColumn LoadLayout(string fieldName, string caption, bool visible, int width) { return AddColumn(fieldName, caption, visible, width); }
    public GridColumn AddTextColumn(string fieldName, string caption, bool visible, int width) { return AddColumn(fieldName, caption, visible, width); }
    /// <summary>
    /// The five-argument forms with a format go to the five-argument SetColumnInfo. AddColumn with
    /// five arguments is one of these forwarders, so AddColumn with and without a format take
    /// different paths.
    /// </summary>
    public GridColumn AddGridColumn(string fieldName, string caption, bool visible, int width, string format) { return SetColumnInfo(fieldName, caption, visible, width, format); }
    public GridColumn AddColumn(string fieldName, string caption, bool visible, int width, string format) { return SetColumnInfo(fieldName, caption, visible, width, format); }
    public GridColumn InitColumn(string fieldName, string caption, bool visible, int width, string format) { return SetColumnInfo(fieldName, caption, visible, width, format); }
    public GridColumn ItemListColumnAdd(string fieldName, string caption, bool visible, int width, string format) { return SetColumnInfo(fieldName, caption, visible, width, format); }
    // A date column.
    public GridColumn AddLookupGridColumn(string fieldName, string caption, bool visible, int width) { return AddSortColumn(fieldName, caption, visible, width); }
    // A date and time column.
    // The focused row.
    public DataRow GetSelectedDataRow() { return GetFocusedDataRow(); }
    /// <summary>
    /// Each of these names returns the row from GetFocusedDataRow, whatever it is.
    /// </summary>
    public DataRow RadioItem() { return GetFocusedDataRow(); }
    public DataRow GetCurrentRow() { return GetFocusedDataRow(); }
    public DataRow SelectedRow() { return GetFocusedDataRow(); }
    public DataRow GetFocusedRow() { return GetFocusedDataRow(); }
    /// <summary>
    /// All eight Guid getters return GetFocusedId's value unchanged.
    /// </summary>
    public Guid GetSelectedId() { return GetFocusedId(); }
    public Guid GetSelectedID() { return GetFocusedId(); }
    public Guid GetFocusedRowID() { return GetFocusedId(); }
    public Guid GetFocusedRowId() { return GetFocusedId(); }
    public Guid GetFocusedRecordId() { return GetFocusedId(); }
    public Guid GetFocusedObjectId() { return GetFocusedId(); }
    public Guid GetPositionId() { return GetFocusedId(); }
    public Guid SelectedID() { return GetFocusedId(); }
    /// <summary>
    /// FocusRowById and SelectById pass on FocusRow's result.
    /// </summary>
    public bool FocusRowById(Guid id) { return FocusRow(id); }
    public bool SelectById(Guid id) { return FocusRow(id); }
    /// <summary>
    /// selectItem, SetSelectedID and SelectRow(Guid) discard FocusRow's result, so a caller using
    /// them cannot see it.
    /// </summary>
    public void selectItem(Guid id) { FocusRow(id); }
    public void SetSelectedID(Guid id) { FocusRow(id); }
    public void SelectRow(Guid id) { FocusRow(id); }
    // The marked rows.
    public void SelectRow(Guid id, object row) { SelectRow(id, row as DataRow); }
    /// <summary>
    /// Clears the marked rows through ClearSelection.
    /// </summary>
    public void ClearSelectedRows() { ClearSelection(); }
    /// <summary>
    /// Returns the list from GetSelectedIds as it is.
    /// </summary>
    public List<Guid> GetSelectedItemsObjectIDs() { return GetSelectedIds(); }
    // Handlers.
    public void SubscribeSelectionChanged(EventHandler handler) { AddSelectionChangedHandler(handler); }
    /// <summary>
    /// Each add name calls AddSelectionChangedHandler and each remove name calls
    /// RemoveSelectionChangedHandler, so a handler added under any of these names can be removed
    /// under any of them.
    /// </summary>
    public void UnsubscribeSelectionChanged(EventHandler handler) { RemoveSelectionChangedHandler(handler); }
    public void AddFocusedRowChangedHandler(EventHandler handler) { AddSelectionChangedHandler(handler); }
    public void RemoveFocusedRowChangedHandler(EventHandler handler) { RemoveSelectionChangedHandler(handler); }
    public void AddFocusedRowChanged(EventHandler handler) { AddSelectionChangedHandler(handler); }
    public void RemoveFocusedRowChanged(EventHandler handler) { RemoveSelectionChangedHandler(handler); }
}
