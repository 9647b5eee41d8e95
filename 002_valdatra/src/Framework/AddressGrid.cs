/*
 * Provides a list control made of a grid, an optional title line and an optional search box, and
 * keeps its own set of marked rows apart from the focused row. Columns are added through the Add
 * and Init helpers; the first single-argument AddColumn names the key field that ids are read
 * from, with an "ID" column as the fallback. Typing in the search box rewrites the row filter of a
 * DataTable, DataView or BindingSource source, and the filter the source had before is restored
 * when the text is cleared. Marks are stored as underlying DataRows, or as the items themselves
 * for other sources. Ctrl+click, Space, Ctrl+A and the Select methods change them, and
 * CellFormatting paints them. SelectionChanged, RowsChanged and the double-click event are raised
 * through private delegates, which the public Add and Remove handler methods manage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using valdatra;

/// <summary>
/// The program's list grid: a GridControl with its GridView, a search box above it and a set of
/// marked (selected) rows. The focused row is the row the cursor is on; the marked rows are the
/// ones the user picked with Ctrl+click or Space (when AllowMultiSelect is on) and are painted in
/// SelectionBackColor. Row ids are read from the grid's key column (the column added by name
/// only), or from an "ID" column when the grid names none.
/// </summary>
internal partial class AddressGrid : UserControl
{
    private readonly GridControl gridControl;
    private readonly GridView gridView;
    private readonly Panel titlePanel;
    private readonly Label titleLabel;
    private readonly Panel searchPanel;
    private readonly Label searchCaptionLabel;
    private readonly TextBox searchTextBox;
    private readonly LinkLabel searchCloseLink;
    /// <summary>
    /// Holds row identities rather than DataRowViews: a DataRow for table sources, otherwise the
    /// bound item itself, so a mark survives the views being rebuilt by filtering or rebinding.
    /// </summary>
    private readonly List<object> markedItems = new List<object>();
    /// <summary>
    /// Set only by the first AddColumn(fieldName) call; while it is null, IdOf reads ids from an
    /// "ID" column alone.
    /// </summary>
    private string keyFieldName;
    /// <summary>
    /// The source's own filter, captured when a search starts and restored when the search text is
    /// cleared; null while no search filter is applied.
    /// </summary>
    private string searchBaseFilter;
    private bool allowSearch;
    private bool allowMultiSelect;
    private bool fullSearch;
    private int searchColumnTextWidth = 200;
    private bool visibleSearchCloseText;
    private bool visibleSearchColumnCaption;
    private Color selectionBackColor = Color.LightGray;
    private Color selectionFocusedBackColor = Color.Silver;

    /// <summary>
    /// Private delegates behind SelectionChanged, RowsChanged and the double-click event; the
    /// public Add and Remove methods and the SelectionChanged accessors all write to these fields.
    /// </summary>
    private EventHandler selectionChanged;
    private EventHandler rowsChanged;
    private EventHandler rowDoubleClick;

    public AddressGrid()
    {
        gridControl = new GridControl();
        gridView = (GridView)gridControl.MainView;
        titlePanel = new Panel();
        titleLabel = new Label();
        searchPanel = new Panel();
        searchCaptionLabel = new Label();
        searchTextBox = new TextBox();
        searchCloseLink = new LinkLabel();

        gridControl.Dock = DockStyle.Fill;
        gridControl.DoubleClick += OnGridDoubleClick;
        // Moving the focused row also raises SelectionChanged, so handlers fire on focus moves as
        // well as on mark changes, and the search caption follows the focused column.
        gridView.FocusedRowChanged += delegate { OnSelectionChanged(); };
        DataGridView grid = InnerGrid;
        grid.CellFormatting += OnCellFormatting;
        grid.MouseDown += OnGridMouseDown;
        grid.KeyDown += OnGridKeyDown;
        grid.RowsAdded += delegate { OnRowsChanged(); };
        grid.RowsRemoved += delegate { OnRowsChanged(); };
        // Marks of vanished rows are pruned before RowsChanged fires, so handlers of that event
        // already see the reduced selection.
        grid.DataBindingComplete += delegate { DropMissingMarks(); OnRowsChanged(); };

        titleLabel.Dock = DockStyle.Fill;
        titleLabel.TextAlign = ContentAlignment.MiddleLeft;
        titleLabel.Font = new Font(Font, FontStyle.Bold);
        titlePanel.Controls.Add(titleLabel);
        titlePanel.Dock = DockStyle.Top;
        titlePanel.Height = 22;
        titlePanel.Visible = false;

        searchCaptionLabel.AutoSize = true;
        searchCaptionLabel.Dock = DockStyle.Left;
        searchCaptionLabel.TextAlign = ContentAlignment.MiddleLeft;
        searchCaptionLabel.Visible = false;
        searchTextBox.Dock = DockStyle.Left;
        searchTextBox.Width = searchColumnTextWidth;
        // Every keystroke re-filters the source at once; there is no delay or batching.
        searchTextBox.TextChanged += delegate { ApplySearch(); };
        searchTextBox.KeyDown += OnSearchKeyDown;
        searchCloseLink.AutoSize = true;
        searchCloseLink.Dock = DockStyle.Left;
        searchCloseLink.Text = "×";
        searchCloseLink.Visible = false;
        // Emptying the text raises TextChanged, and ApplySearch then restores the captured base
        // filter.
        searchCloseLink.LinkClicked += delegate { searchTextBox.Text = string.Empty; };
        searchPanel.Controls.Add(searchCloseLink);
        searchPanel.Controls.Add(searchTextBox);
        searchPanel.Controls.Add(searchCaptionLabel);
        searchPanel.Dock = DockStyle.Top;
        searchPanel.Height = 24;
        searchPanel.Padding = new Padding(0, 1, 0, 1);
        searchPanel.Visible = false;

        // Docking is laid out from the last-added control, so the title sits at the very top, the
        // search panel sits under it, and the filled grid takes the remaining space.
        Controls.Add(gridControl);
        Controls.Add(searchPanel);
        Controls.Add(titlePanel);
    }

    /// <summary>The DataGridView that the stand-in GridControl shows.</summary>
    private DataGridView InnerGrid
    {
        get { return (DataGridView)gridControl.Controls[0]; }
    }

    public GridControl GridControl { get { return gridControl; } }
    public GridView GridView { get { return gridView; } }

    [DefaultValue(false)]
    public bool AllowSearch
    {
        get { return allowSearch; }
        // Turning search off empties the text, and that restores the source's original filter.
        set { allowSearch = value; searchPanel.Visible = value; if (!value) searchTextBox.Text = string.Empty; }
    }

    /// <summary>The user may mark several rows (Ctrl+click, Space, Ctrl+A).</summary>
    [DefaultValue(false)]
    public bool AllowMultiSelect
    {
        get { return allowMultiSelect; }
        // Marks are dropped when multi-select is switched off, and SelectionChanged fires if any
        // existed.
        set { allowMultiSelect = value; if (!value) ClearSelection(); }
    }

    /// <summary>The search looks in every visible column; otherwise only in the focused column.</summary>
    [DefaultValue(false)]
    public bool FullSearch
    {
        get { return fullSearch; }
        // The source is re-filtered at once with the new set of searched columns.
        set { fullSearch = value; ApplySearch(); }
    }

    /// <summary>The data source is a server-mode source that the grid pages itself.</summary>
    [DefaultValue(false)]
    public bool ServerMode { get; set; }

    public int SearchColumnTextWidth
    {
        get { return searchColumnTextWidth; }
        set { searchColumnTextWidth = value; searchTextBox.Width = value; }
    }

    [DefaultValue(false)]
    public bool VisibleSearchCloseText
    {
        get { return visibleSearchCloseText; }
        set { visibleSearchCloseText = value; searchCloseLink.Visible = value; }
    }

    /// <summary>The caption of the searched column is shown before the search box.</summary>
    [DefaultValue(false)]
    public bool VisibleSearchColumnCaption
    {
        get { return visibleSearchColumnCaption; }
        set { visibleSearchColumnCaption = value; searchCaptionLabel.Visible = value; UpdateSearchCaption(); }
    }

    public Color SelectionBackColor
    {
        get { return selectionBackColor; }
        // Marked rows take their colours in OnCellFormatting, so the grid must repaint for a new
        // colour to show.
        set { selectionBackColor = value; InnerGrid.Invalidate(); }
    }

    public Color SelectionFocusedBackColor
    {
        get { return selectionFocusedBackColor; }
        set { selectionFocusedBackColor = value; InnerGrid.Invalidate(); }
    }

    /// <summary>The rows are filtered by a search text.</summary>
    public bool SearchIsActive
    {
        get { return searchTextBox.Text.Length > 0; }
    }

    /// <summary>Number of marked rows.</summary>
    public int SelectedCount
    {
        get { return markedItems.Count; }
    }

    /// <summary>The marked rows of a table source in shown order, or null when none is marked.</summary>
    public DataRow[] SelectedDataRows
    {
        // Items that are not table rows are skipped, and a result with no rows is returned as null
        // rather than as an empty array.
        get
        {
            List<DataRow> rows = new List<DataRow>();
            foreach (object item in MarkedInShownOrder())
            {
                DataRow row = AsDataRow(item);
                if (row != null)
                    rows.Add(row);
            }
            return rows.Count == 0 ? null : rows.ToArray();
        }
    }

    public event EventHandler SelectionChanged
    {
        add { selectionChanged += value; }
        remove { selectionChanged -= value; }
    }

    #region Columns

    /// <summary>Adds the hidden key column; the first one names the field the row ids are read from.</summary>
    public GridColumn AddColumn(string fieldName)
    {
        // Later calls still add hidden columns, but they do not change the key field.
        if (keyFieldName == null)
            keyFieldName = fieldName;
        // A width of 0 keeps the default width, and the column is created hidden.
        GridColumn column = NewColumn(fieldName, fieldName, false, 0);
        return column;
    }

    public GridColumn AddColumn(string fieldName, string caption, bool visible, int width)
    {
        return NewColumn(fieldName, caption, visible, width);
    }

    /// <summary>A text column aligned as named (Near, Center, Far / Left, Center, Right).</summary>
    public GridColumn AddTextColumn(string fieldName, string caption, bool visible, int width, string alignment)
    {
        GridColumn column = NewColumn(fieldName, caption, visible, width);
        // "Left" maps to Near and "Right" to Far; other texts are parsed as enum names ignoring
        // case, e.g. "center" gives Center, and an unknown text falls back to Default.
        HorzAlignment a;
        if (string.Equals(alignment, "Left", StringComparison.OrdinalIgnoreCase))
            a = HorzAlignment.Near;
        else if (string.Equals(alignment, "Right", StringComparison.OrdinalIgnoreCase))
            a = HorzAlignment.Far;
        else if (!Enum.TryParse(alignment, true, out a))
            a = HorzAlignment.Default;
        column.AppearanceCell.TextOptions.HAlignment = a;
        return column;
    }

    /// <summary>A numeric column shown with the .NET format string given.</summary>
    public GridColumn SetColumnInfo(string fieldName, string caption, bool visible, int width, string format)
    {
        // The format is a .NET numeric format string, e.g. "n0" shows 1234.5 as "1,235" under an
        // English culture.
        return NewFormattedColumn(fieldName, caption, visible, width, FormatType.Numeric, format);
    }

    public GridColumn AddDecimalMaskColumn(string fieldName, string caption, bool visible, int width, string mask)
    {
        return NewFormattedColumn(fieldName, caption, visible, width, FormatType.Numeric, mask);
    }

    /// <summary>A numeric column with two decimals.</summary>
    public GridColumn InitNumericColumn(string fieldName, string caption, bool visible, int width)
    {
        return NewFormattedColumn(fieldName, caption, visible, width, FormatType.Numeric, "n2");
    }

    /// <summary>A date column (date only).</summary>
    public GridColumn AddSortColumn(string fieldName, string caption, bool visible, int width)
    {
        return NewFormattedColumn(fieldName, caption, visible, width, FormatType.DateTime, "d");
    }

    /// <summary>A date and time column.</summary>
    public GridColumn AddDateColumn(string fieldName, string caption, bool visible, int width)
    {
        return NewFormattedColumn(fieldName, caption, visible, width, FormatType.DateTime, "g");
    }

    private GridColumn NewFormattedColumn(string fieldName, string caption, bool visible, int width, FormatType type, string format)
    {
        GridColumn column = NewColumn(fieldName, caption, visible, width);
        column.DisplayFormat.FormatType = type;
        column.DisplayFormat.FormatString = format;
        // Numeric columns are right-aligned; date columns keep the default alignment.
        if (type == FormatType.Numeric)
            column.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
        return column;
    }

    private GridColumn NewColumn(string fieldName, string caption, bool visible, int width)
    {
        GridColumn column = new GridColumn();
        column.FieldName = fieldName;
        // The control name is derived from the field, e.g. "Nazev" gives "colNazev".
        column.Name = "col" + fieldName;
        column.Caption = caption;
        // Widths of zero or less leave the column at its default width.
        if (width > 0)
            column.Width = width;
        column.Visible = visible;
        gridView.Columns.Add(column);
        // A new column can become the first visible column, and so the searched column named in
        // the caption.
        UpdateSearchCaption();
        return column;
    }

    /// <summary>Sorts the rows by the column bound to the field.</summary>
    public void SortByColumn(string fieldName, ColumnSortOrder sortOrder)
    {
        // Columns are looked up by field name; an unknown field leaves the sort unchanged without
        // an error.
        GridColumn column = gridView.Columns[fieldName];
        if (column == null)
            return;
        // Earlier sort columns are removed, so the rows end up sorted by this single column.
        gridView.SortInfo.ClearSorting();
        gridView.SortInfo.Add(column, sortOrder);
    }

    /// <summary>Binds the grid to its data source again, so that it shows the source's current rows.</summary>
    public void GvRefreshDataSource()
    {
        object source = gridControl.DataSource;
        // Setting null and then the same source forces a full rebind; DataBindingComplete then
        // prunes the marks and raises RowsChanged.
        gridControl.DataSource = null;
        gridControl.DataSource = source;
    }

    /// <summary>A caption above the grid; an empty text hides it.</summary>
    public void SetTitle(string title)
    {
        titleLabel.Text = title;
        titlePanel.Visible = !string.IsNullOrEmpty(title);
    }

    #endregion

    #region Focused row

    /// <summary>The row item behind the focused row (a DataRowView for a table source), or null.</summary>
    public object GetFocusedObject()
    {
        return gridView.GetFocusedRow();
    }

    /// <summary>The focused row of a table source, or null.</summary>
    public DataRow GetFocusedDataRow()
    {
        return AsDataRow(gridView.GetFocusedRow());
    }

    /// <summary>Id of the focused row, or Guid.Empty when no row is focused or it has no id.</summary>
    public Guid GetFocusedId()
    {
        return IdOf(gridView.GetFocusedRow());
    }

    /// <summary>Focuses the row with the id; false when the grid shows no such row.</summary>
    public bool FocusRow(Guid id)
    {
        int handle = HandleOf(id);
        if (handle < 0)
            return false;
        gridView.FocusedRowHandle = handle;
        gridView.MakeRowVisible(handle);
        return true;
    }

    /// <summary>The type of the focused profit and loss item (the grid's key column).</summary>
    public VysledovkaPolozkaTypeEnum GetAktualnePodtridyTypeEnum()
    {
        object row = gridView.GetFocusedRow();
        // The key column's value is converted to an int; with no focused row, no key field, or a
        // null or DBNull value, the enum's default (0) is returned.
        object value = row == null || keyFieldName == null ? null : ValueOf(row, keyFieldName);
        return value == null || value is DBNull ? default(VysledovkaPolozkaTypeEnum) : (VysledovkaPolozkaTypeEnum)Convert.ToInt32(value);
    }

    #endregion

    #region Marked rows

    /// <summary>Marks the row (found by its id when row is null).</summary>
    public void SelectRow(Guid id, DataRow row)
    {
        // A given row takes precedence over the id; an id is resolved only among the rows
        // currently shown, so a row hidden by the search cannot be marked by id.
        object item = row != null ? row : ItemOf(id);
        // Marking an already marked row does nothing and raises no event.
        if (item == null || IsMarked(item))
            return;
        markedItems.Add(item);
        InnerGrid.Invalidate();
        OnSelectionChanged();
    }

    public void UnselectRow(Guid id, DataRow row)
    {
        object item = row != null ? row : ItemOf(id);
        // Remove returns false for an unmarked row, and then no repaint or event happens.
        if (item == null || !markedItems.Remove(Identity(item)))
            return;
        InnerGrid.Invalidate();
        OnSelectionChanged();
    }

    /// <summary>Marks the rows with the ids that the grid shows.</summary>
    public void SelectIds(IEnumerable<Guid> ids)
    {
        // Several ids raise SelectionChanged only once, and only if at least one new mark was
        // added.
        bool changed = false;
        foreach (Guid id in ids)
        {
            object item = ItemOf(id);
            if (item != null && !IsMarked(item))
            {
                markedItems.Add(Identity(item));
                changed = true;
            }
        }
        if (changed)
        {
            InnerGrid.Invalidate();
            OnSelectionChanged();
        }
    }

    /// <summary>Marks every shown row.</summary>
    public void SelectAll()
    {
        // Clearing first means marks on rows hidden by an active search are lost; afterwards only
        // the shown rows are marked, and the event fires even if nothing changed.
        markedItems.Clear();
        foreach (DataGridViewRow r in InnerGrid.Rows)
            if (r.DataBoundItem != null)
                markedItems.Add(Identity(r.DataBoundItem));
        InnerGrid.Invalidate();
        OnSelectionChanged();
    }

    /// <summary>Unmarks every row.</summary>
    public void ClearSelection()
    {
        // An already empty selection raises no event.
        if (markedItems.Count == 0)
            return;
        markedItems.Clear();
        InnerGrid.Invalidate();
        OnSelectionChanged();
    }

    /// <summary>Ids of the marked rows in shown order.</summary>
    public List<Guid> GetSelectedIds()
    {
        List<Guid> ids = new List<Guid>();
        foreach (object item in MarkedInShownOrder())
        {
            // Marked rows without a Guid id are left out of the list.
            Guid id = IdOf(item);
            if (id != Guid.Empty)
                ids.Add(id);
        }
        return ids;
    }

    /// <summary>The marked rows of a table source by their ids.</summary>
    public Dictionary<Guid, DataRow> GetSelectedRows()
    {
        Dictionary<Guid, DataRow> rows = new Dictionary<Guid, DataRow>();
        foreach (object item in MarkedInShownOrder())
        {
            DataRow row = AsDataRow(item);
            Guid id = IdOf(item);
            // If two marked rows share an id, the first one in shown order is kept.
            if (row != null && id != Guid.Empty && !rows.ContainsKey(id))
                rows.Add(id, row);
        }
        return rows;
    }

    private void ToggleMark(object item)
    {
        object identity = Identity(item);
        // Remove doubles as the test: a marked item is unmarked, and an unmarked one is added.
        if (!markedItems.Remove(identity))
            markedItems.Add(identity);
        InnerGrid.Invalidate();
        OnSelectionChanged();
    }

    private bool IsMarked(object item)
    {
        return markedItems.Contains(Identity(item));
    }

    /// <summary>The marked rows that the grid shows, in shown order; marked rows hidden by the search follow.</summary>
    private List<object> MarkedInShownOrder()
    {
        // The first pass gives shown order, and the second appends marks not shown; e.g. marks A,
        // B, C with B hidden and the grid showing C then A return C, A, B.
        List<object> result = new List<object>();
        foreach (DataGridViewRow r in InnerGrid.Rows)
        {
            object identity = r.DataBoundItem == null ? null : Identity(r.DataBoundItem);
            if (identity != null && markedItems.Contains(identity))
                result.Add(identity);
        }
        foreach (object item in markedItems)
            if (!result.Contains(item))
                result.Add(item);
        return result;
    }

    /// <summary>Drops the marks of rows that left the data source (deleted, or a new source bound).</summary>
    private void DropMissingMarks()
    {
        // No marks means nothing to check and no event.
        if (markedItems.Count == 0)
            return;
        HashSet<object> present = new HashSet<object>();
        foreach (DataGridViewRow r in InnerGrid.Rows)
            if (r.DataBoundItem != null)
                present.Add(Identity(r.DataBoundItem));
        // Deleted or detached DataRows always lose their mark. Other marks are dropped for missing
        // from the shown rows only while no search is active, because a search hides rows without
        // removing them from the source.
        int removed = markedItems.RemoveAll(delegate(object item)
        {
            DataRow row = item as DataRow;
            if (row != null)
                return row.RowState == DataRowState.Detached || row.RowState == DataRowState.Deleted || (!present.Contains(row) && !SearchIsActive);
            return !present.Contains(item) && !SearchIsActive;
        });
        // SelectionChanged fires only when at least one mark was removed.
        if (removed > 0)
            OnSelectionChanged();
    }

    #endregion

    #region Events

    public void AddSelectionChangedHandler(EventHandler handler) { selectionChanged += handler; }
    public void RemoveSelectionChangedHandler(EventHandler handler) { selectionChanged -= handler; }
    public void AddRowsChangedHandler(EventHandler handler) { rowsChanged += handler; }
    public void RemoveRowsChangedHandler(EventHandler handler) { rowsChanged -= handler; }
    public void AddDoubleClickHandler(EventHandler handler) { rowDoubleClick += handler; }
    public void RemoveDoubleClickHandler(EventHandler handler) { rowDoubleClick -= handler; }

    private void OnSelectionChanged()
    {
        UpdateSearchCaption();
        // The delegate is copied to a local so a handler removed during the check cannot leave a
        // null to invoke.
        EventHandler handler = selectionChanged;
        if (handler != null)
            handler(this, EventArgs.Empty);
    }

    private void OnRowsChanged()
    {
        EventHandler handler = rowsChanged;
        if (handler != null)
            handler(this, EventArgs.Empty);
    }

    /// <summary>A double-click on a row (not on a header) opens it.</summary>
    private void OnGridDoubleClick(object sender, EventArgs e)
    {
        DataGridView grid = InnerGrid;
        // The cursor position is hit-tested because the event carries no coordinates;
        // double-clicks on column headers or empty space open nothing.
        Point p = grid.PointToClient(Control.MousePosition);
        DataGridView.HitTestInfo hit = grid.HitTest(p.X, p.Y);
        if (hit.Type != DataGridViewHitTestType.Cell && hit.Type != DataGridViewHitTestType.RowHeader)
            return;
        EventHandler handler = rowDoubleClick;
        if (handler != null)
            handler(this, EventArgs.Empty);
    }

    private void OnGridMouseDown(object sender, MouseEventArgs e)
    {
        // Only a left click with Ctrl held, and with multi-select on, toggles a mark; plain clicks
        // just move the focus.
        if (!allowMultiSelect || e.Button != MouseButtons.Left || (Control.ModifierKeys & Keys.Control) == 0)
            return;
        DataGridView.HitTestInfo hit = InnerGrid.HitTest(e.X, e.Y);
        // Rows without a bound item, such as the new-row placeholder, cannot be marked.
        if (hit.RowIndex >= 0 && InnerGrid.Rows[hit.RowIndex].DataBoundItem != null)
            ToggleMark(InnerGrid.Rows[hit.RowIndex].DataBoundItem);
    }

    private void OnGridKeyDown(object sender, KeyEventArgs e)
    {
        if (!allowMultiSelect)
            return;
        // Space with no modifier toggles the focused row, and Ctrl+A marks all; the keys are then
        // marked handled so the grid does not act on them too.
        if (e.KeyCode == Keys.Space && e.Modifiers == Keys.None)
        {
            object item = gridView.GetFocusedRow();
            if (item != null)
                ToggleMark(item);
            e.Handled = true;
        }
        else if (e.KeyCode == Keys.A && e.Modifiers == Keys.Control)
        {
            SelectAll();
            e.Handled = true;
        }
    }

    private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
        // A quick exit keeps formatting cheap when nothing is marked or the index is outside the
        // rows.
        if (markedItems.Count == 0 || e.RowIndex < 0 || e.RowIndex >= InnerGrid.Rows.Count)
            return;
        object item = InnerGrid.Rows[e.RowIndex].DataBoundItem;
        if (item != null && IsMarked(item))
        {
            e.CellStyle.BackColor = selectionBackColor;
            // A marked row that is also selected uses the focused colour, and the foreground
            // colour is kept so the text does not switch to the highlight text colour.
            e.CellStyle.SelectionBackColor = selectionFocusedBackColor;
            e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
        }
    }

    #endregion

    #region Search

    private void OnSearchKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Escape)
        {
            searchTextBox.Text = string.Empty;
            e.Handled = true;
        }
        else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Enter)
        {
            // Down and Enter both move focus to the grid; only Enter is marked handled, and Down
            // keeps its default handling.
            gridControl.Focus();
            e.Handled = e.KeyCode == Keys.Enter;
        }
    }

    private void UpdateSearchCaption()
    {
        if (!visibleSearchColumnCaption)
            return;
        // A full search looks in many columns, so no single caption is shown.
        if (fullSearch)
        {
            searchCaptionLabel.Text = string.Empty;
            return;
        }
        GridColumn column = SearchColumn();
        searchCaptionLabel.Text = column == null ? string.Empty : column.Caption;
    }

    /// <summary>The column a search that is not a full search looks in.</summary>
    private GridColumn SearchColumn()
    {
        // The focused column is searched; without one, the first visible column in column order is
        // used.
        GridColumn focused = gridView.FocusedColumn;
        if (focused != null)
            return focused;
        foreach (GridColumn c in gridView.Columns)
            if (c.Visible)
                return c;
        return null;
    }

    /// <summary>
    /// Filters the rows of a DataTable, DataView or BindingSource source to those whose searched
    /// columns contain the search text; the source's own filter is kept and combined.
    /// </summary>
    private void ApplySearch()
    {
        object source = gridControl.DataSource;
        DataTable table = TableOf(source);
        if (table == null)
            return;
        string text = searchTextBox.Text;
        // With no text and no search in effect, the source's filter is left alone, so a filter set
        // elsewhere is not overwritten.
        if (text.Length == 0 && searchBaseFilter == null)
            return;
        // The base filter is captured only when a search begins, so later keystrokes do not nest
        // earlier search conditions inside it.
        if (searchBaseFilter == null)
            searchBaseFilter = CurrentFilter(source) ?? string.Empty;
        string filter = text.Length == 0 ? searchBaseFilter : BuildSearchFilter(table, text);
        // e.g. a base filter "Aktivni = 1" and the text "ab" on column Nazev give "(Aktivni = 1)
        // AND (CONVERT([Nazev], 'System.String') LIKE '*ab*')".
        if (text.Length > 0 && searchBaseFilter.Length > 0)
            filter = "(" + searchBaseFilter + ") AND (" + filter + ")";
        SetFilter(source, filter);
        // Once the base filter has been restored, it is forgotten, so the next search captures the
        // source's filter anew.
        if (text.Length == 0)
            searchBaseFilter = null;
    }

    private string BuildSearchFilter(DataTable table, string text)
    {
        List<GridColumn> columns = new List<GridColumn>();
        if (fullSearch)
        {
            foreach (GridColumn c in gridView.Columns)
                if (c.Visible)
                    columns.Add(c);
        }
        else
        {
            GridColumn c = SearchColumn();
            if (c != null)
                columns.Add(c);
        }
        string pattern = EscapeLikeValue(text);
        StringBuilder filter = new StringBuilder();
        foreach (GridColumn c in columns)
        {
            // Grid columns whose field is not a column of the table cannot be filtered on and are
            // skipped.
            if (!table.Columns.Contains(c.FieldName))
                continue;
            if (filter.Length > 0)
                filter.Append(" OR ");
            // CONVERT lets numbers and dates match as text, and the '*' on both sides makes the
            // match a "contains" match; a "]" in the field name is written as "\]" inside the
            // brackets.
            filter.Append("CONVERT([").Append(c.FieldName.Replace("]", "\\]")).Append("], 'System.String') LIKE '*").Append(pattern).Append("*'");
        }
        // No searchable column: nothing matches.
        return filter.Length == 0 ? "1 = 0" : filter.ToString();
    }

    /// <summary>Escapes a text for a LIKE pattern of a DataColumn expression.</summary>
    internal static string EscapeLikeValue(string text)
    {
        StringBuilder sb = new StringBuilder(text.Length);
        foreach (char ch in text)
        {
            // Wildcard and bracket characters are wrapped in brackets so they match literally,
            // e.g. "50%" becomes "50[%]"; a single quote is doubled, so "O'Neil" becomes
            // "O''Neil".
            if (ch == '*' || ch == '%' || ch == '[' || ch == ']')
                sb.Append('[').Append(ch).Append(']');
            else if (ch == '\'')
                sb.Append("''");
            else
                sb.Append(ch);
        }
        return sb.ToString();
    }

    private static DataTable TableOf(object source)
    {
        if (source is BindingSource)
        {
            BindingSource bs = (BindingSource)source;
            DataView view = bs.List as DataView;
            // A BindingSource over something other than a DataView, or one that cannot filter,
            // yields null, and the search then leaves the rows unfiltered.
            return view == null || !bs.SupportsFiltering ? null : view.Table;
        }
        if (source is DataView)
            return ((DataView)source).Table;
        return source as DataTable;
    }

    private static string CurrentFilter(object source)
    {
        if (source is BindingSource)
            return ((BindingSource)source).Filter;
        if (source is DataView)
            return ((DataView)source).RowFilter;
        // A DataTable is filtered through its DefaultView.
        if (source is DataTable)
            return ((DataTable)source).DefaultView.RowFilter;
        return null;
    }

    private static void SetFilter(object source, string filter)
    {
        if (source is BindingSource)
            ((BindingSource)source).Filter = filter;
        else if (source is DataView)
            ((DataView)source).RowFilter = filter;
        else if (source is DataTable)
            ((DataTable)source).DefaultView.RowFilter = filter;
    }

    #endregion

    #region Rows and ids

    private static object Identity(object item)
    {
        // A DataRowView is reduced to its DataRow, so marks compare equal across different views
        // of the same row.
        DataRowView view = item as DataRowView;
        return view != null ? view.Row : item;
    }

    private static DataRow AsDataRow(object item)
    {
        DataRowView view = item as DataRowView;
        return view != null ? view.Row : item as DataRow;
    }

    private static object ValueOf(object item, string fieldName)
    {
        DataRow row = AsDataRow(item);
        // Deleted or detached rows and unknown columns give null instead of the exception that
        // reading such a value would throw.
        if (row != null)
            return row.Table.Columns.Contains(fieldName) && row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached ? row[fieldName] : null;
        // Non-table items are read through their property descriptors by name, ignoring case.
        PropertyDescriptor p = TypeDescriptor.GetProperties(item).Find(fieldName, true);
        return p == null ? null : p.GetValue(item);
    }

    /// <summary>The row's id: its key column's value when it is a Guid, else its "ID" column's.</summary>
    private Guid IdOf(object item)
    {
        if (item == null)
            return Guid.Empty;
        // If the key column holds something other than a Guid, for example an int type code, the
        // id is taken from the "ID" column instead.
        object value = keyFieldName == null ? null : ValueOf(item, keyFieldName);
        if (!(value is Guid))
            value = ValueOf(item, "ID");
        return value is Guid ? (Guid)value : Guid.Empty;
    }

    private int HandleOf(Guid id)
    {
        DataGridView grid = InnerGrid;
        // A linear scan over the shown rows, whose cost grows with the row count; the row index is
        // used directly as the row handle.
        for (int i = 0; i < grid.Rows.Count; i++)
            if (grid.Rows[i].DataBoundItem != null && IdOf(grid.Rows[i].DataBoundItem) == id)
                return i;
        return -1;
    }

    private object ItemOf(Guid id)
    {
        int handle = HandleOf(id);
        // The identity is returned, so the result can be compared with the stored marks directly.
        return handle < 0 ? null : Identity(InnerGrid.Rows[handle].DataBoundItem);
    }

    #endregion
}
