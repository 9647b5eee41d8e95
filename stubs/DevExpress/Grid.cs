// Stand-in for DevExpress (not served by any registry), written from the program's callers:
// only the types and members that 002_valdatra uses. The grid is a DataGridView: it shows the rows
// and columns of its data source, sorts, and reports the focused and selected rows. A row handle is
// the index of a row as shown (after sorting).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl
    {
        /// <summary>No row: the focused row handle of an empty grid.</summary>
        internal const int InvalidRowHandle = int.MinValue;

        internal readonly DataGridView Grid = new DataGridView();
        private object dataSource;
        private BaseView mainView;

        public GridControl()
        {
            Grid.Dock = DockStyle.Fill;
            // Cells are never editable in this stub. A DevExpress grid view lets the user edit
            // cells unless its behavior options turn editing off.
            Grid.ReadOnly = true;
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.AutoGenerateColumns = false;
            Grid.MultiSelect = false;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.BackgroundColor = SystemColors.Window;
            Grid.BorderStyle = BorderStyle.None;
            Grid.Click += delegate(object s, EventArgs e) { OnClick(e); };
            Grid.DoubleClick += delegate(object s, EventArgs e) { OnDoubleClick(e); };
            Grid.MouseDown += delegate(object s, MouseEventArgs e) { OnMouseDown(e); };
            Grid.MouseUp += delegate(object s, MouseEventArgs e) { OnMouseUp(e); };
            Grid.MouseMove += delegate(object s, MouseEventArgs e) { OnMouseMove(e); };
            Grid.KeyDown += delegate(object s, KeyEventArgs e) { OnKeyDown(e); };
            Controls.Add(Grid);
            MainView = new GridView();
        }

        [AttributeProvider(typeof(IListSource))]
        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; if (mainView is ColumnView) ((ColumnView)mainView).Bind(); }
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null) value.GridControl = this;
                if (value is ColumnView) ((ColumnView)value).Bind();
            }
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left }

    public class OptionsColumn
    {
        internal Action Changed;
        private bool allowSize = true;
        private DefaultBoolean allowSort = DefaultBoolean.Default;
        /// <summary>
        /// AllowFocus is stored but never read in this stub, so a column with it false still takes
        /// the current cell on a click or an arrow key. In DevExpress such a column cannot receive
        /// focus.
        /// </summary>
        public bool AllowFocus { get; set; } = true;
        public bool AllowSize { get { return allowSize; } set { allowSize = value; Changed?.Invoke(); } }
        public DefaultBoolean AllowSort { get { return allowSort; } set { allowSort = value; Changed?.Invoke(); } }
    }

    public class GridColumn
    {
        private string caption = string.Empty;
        /// <summary>
        /// In this stub a new column is visible even without a VisibleIndex, so every column in
        /// Columns is shown. In DevExpress a column created in code stays hidden until its
        /// VisibleIndex is set to zero or more or Visible is set to true.
        /// </summary>
        private bool visible = true;
        private int width = 75;
        private int visibleIndex = -1;
        private FixedStyle fixedStyle;

        internal DataGridViewColumn GridViewColumn;

        public GridColumn()
        {
            DisplayFormat.Changed = Sync;
            OptionsColumn.Changed = Sync;
            AppearanceCell.Changed += delegate { Sync(); };
            AppearanceHeader.Changed += delegate { Sync(); };
        }

        public string Name { get; set; } = string.Empty;
        public string FieldName { get; set; } = string.Empty;
        public string Caption { get { return caption; } set { caption = value ?? string.Empty; Sync(); } }
        public bool Visible { get { return visible; } set { visible = value; Sync(); } }
        public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value; visible = value >= 0; Sync(); } }
        public int Width { get { return width; } set { width = value; Sync(); } }
        public FixedStyle Fixed { get { return fixedStyle; } set { fixedStyle = value; Sync(); } }
        public ColumnSortOrder SortOrder { get; internal set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

        internal void Sync()
        {
            DataGridViewColumn c = GridViewColumn;
            if (c == null) return;
            c.HeaderText = caption;
            c.Visible = visible;
            c.Width = Math.Max(c.MinimumWidth, width);
            // A fixed column keeps its width while the others fill the view.
            c.AutoSizeMode = fixedStyle == FixedStyle.Left ? DataGridViewAutoSizeColumnMode.None : DataGridViewAutoSizeColumnMode.NotSet;
            c.Frozen = fixedStyle == FixedStyle.Left;
            c.Resizable = OptionsColumn.AllowSize ? DataGridViewTriState.True : DataGridViewTriState.False;
            if (OptionsColumn.AllowSort == DefaultBoolean.False) c.SortMode = DataGridViewColumnSortMode.NotSortable;
            c.DefaultCellStyle.Format = DisplayFormat.FormatType == FormatType.None ? string.Empty : DisplayFormat.FormatString;
            c.DefaultCellStyle.BackColor = AppearanceCell.BackColor;
            c.DefaultCellStyle.Alignment = Align(AppearanceCell.TextOptions.HAlignment);
            c.HeaderCell.Style.Alignment = Align(AppearanceHeader.TextOptions.HAlignment);
            if (visibleIndex >= 0 && c.DataGridView != null && visibleIndex < c.DataGridView.Columns.Count) c.DisplayIndex = visibleIndex;
        }

        private static DataGridViewContentAlignment Align(HorzAlignment a)
        {
            return a == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : a == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight
                : a == HorzAlignment.Near ? DataGridViewContentAlignment.MiddleLeft : DataGridViewContentAlignment.NotSet;
        }
    }

    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        private readonly List<GridColumn> items = new List<GridColumn>();
        private readonly ColumnView view;

        internal GridColumnCollection(ColumnView view) { this.view = view; }

        public int Count { get { return items.Count; } }
        /// <summary>The column bound to the field, or null.</summary>
        public GridColumn this[string fieldName] { get { return items.Find(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)); } }

        public GridColumn Add(GridColumn column)
        {
            items.Add(column);
            view.Bind();
            return column;
        }

        public void AddRange(GridColumn[] columns)
        {
            items.AddRange(columns);
            view.Bind();
        }

        public void Clear() { items.Clear(); view.Bind(); }

        public IEnumerator<GridColumn> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    public class GridColumnSortInfo
    {
        internal GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }

    /// <summary>The view's sort columns; the grid sorts by the first one, and a click on a header makes it the only one.</summary>
    public class GridColumnSortInfoCollection
    {
        private readonly List<GridColumnSortInfo> items = new List<GridColumnSortInfo>();
        private readonly ColumnView view;

        internal GridColumnSortInfoCollection(ColumnView view) { this.view = view; }

        public int Count { get { return items.Count; } }
        public GridColumnSortInfo this[int index] { get { return items[index]; } }

        public void Add(GridColumn column, ColumnSortOrder sortOrder)
        {
            Set(column, sortOrder);
            view.ApplySort();
        }

        public void ClearSorting()
        {
            Set(null, ColumnSortOrder.None);
            view.ApplySort();
        }

        internal void Set(GridColumn column, ColumnSortOrder sortOrder)
        {
            if (column == null) { foreach (GridColumnSortInfo i in items) i.Column.SortOrder = ColumnSortOrder.None; items.Clear(); return; }
            items.RemoveAll(i => i.Column == column);
            items.Add(new GridColumnSortInfo(column, sortOrder));
            column.SortOrder = sortOrder;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component
    {
        private GridControl gridControl;

        public GridControl GridControl
        {
            get { return gridControl; }
            internal set { gridControl = value; OnGridControlChanged(); }
        }

        internal DataGridView Grid { get { return gridControl?.Grid; } }

        public abstract int RowCount { get; }

        internal virtual void OnGridControlChanged() { }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int focusedRowHandle) { FocusedRowHandle = focusedRowHandle; }
        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public abstract class ColumnView : BaseView
    {
        private int lastFocused = GridControl.InvalidRowHandle;
        private bool binding;

        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
        }

        public event FocusedRowChangedEventHandler FocusedRowChanged;

        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; }

        public override int RowCount { get { return Grid == null ? 0 : Grid.Rows.Count; } }

        public int FocusedRowHandle
        {
            get { return Grid == null || Grid.CurrentCellAddress.Y < 0 ? GridControl.InvalidRowHandle : Grid.CurrentCellAddress.Y; }
            set
            {
                if (Grid == null || value < 0 || value >= Grid.Rows.Count) return;
                DataGridViewColumn first = null;
                foreach (DataGridViewColumn c in Grid.Columns)
                    if (c.Visible && (first == null || c.DisplayIndex < first.DisplayIndex)) first = c;
                if (first == null) return;
                Grid.CurrentCell = Grid.Rows[value].Cells[first.Index];
                Grid.Rows[value].Selected = true;
            }
        }

        public GridColumn FocusedColumn
        {
            get { return Grid?.CurrentCell == null ? null : ColumnOf(Grid.CurrentCell.OwningColumn); }
            set
            {
                DataGridViewColumn c = value?.GridViewColumn;
                if (Grid == null || c == null || c.DataGridView != Grid || !c.Visible || Grid.CurrentCell == null) return;
                Grid.CurrentCell = Grid.Rows[Grid.CurrentCell.RowIndex].Cells[c.Index];
            }
        }

        /// <summary>The item behind the row (a DataRowView for a table), or null for an invalid handle.</summary>
        public object GetRow(int rowHandle)
        {
            return Grid == null || rowHandle < 0 || rowHandle >= Grid.Rows.Count ? null : Grid.Rows[rowHandle].DataBoundItem;
        }

        public DataRow GetDataRow(int rowHandle)
        {
            DataRowView view = GetRow(rowHandle) as DataRowView;
            return view == null ? null : view.Row;
        }

        public object GetFocusedRow() { return GetRow(FocusedRowHandle); }

        public object GetRowCellValue(int rowHandle, GridColumn column) { return GetRowCellValue(rowHandle, column.FieldName); }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            object row = GetRow(rowHandle);
            if (row == null) return null;
            PropertyDescriptor p = TypeDescriptor.GetProperties(row).Find(fieldName, true);
            return p == null ? null : p.GetValue(row);
        }

        public void MoveFirst() { FocusedRowHandle = 0; }
        public void MoveLast() { FocusedRowHandle = RowCount - 1; }

        internal GridColumn ColumnOf(DataGridViewColumn c)
        {
            foreach (GridColumn g in Columns) if (g.GridViewColumn == c) return g;
            return null;
        }

        internal override void OnGridControlChanged()
        {
            Grid.CurrentCellChanged += delegate
            {
                int now = FocusedRowHandle;
                if (now == lastFocused || binding) return;
                lastFocused = now;
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(now));
            };
            Grid.DataBindingComplete += delegate { ApplySort(); };
            Grid.Sorted += delegate
            {
                GridColumn sorted = Grid.SortedColumn == null ? null : ColumnOf(Grid.SortedColumn);
                if (sorted == null) return;
                SortInfo.Set(null, ColumnSortOrder.None);
                SortInfo.Set(sorted, Grid.SortOrder == SortOrder.Descending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending);
            };
        }

        /// <summary>
        /// Binds the DataGridView to the control's data source with one grid column per view column;
        /// a view without columns takes one per field of the source.
        /// </summary>
        internal void Bind()
        {
            DataGridView grid = Grid;
            if (grid == null || binding) return;
            binding = true;
            try
            {
                object source = GridControl.DataSource;
                PropertyDescriptorCollection fields = source == null ? null : ListBindingHelper.GetListItemProperties(source);
                if (Columns.Count == 0 && fields != null)
                    foreach (PropertyDescriptor p in fields)
                        if (p.IsBrowsable) Columns.AddRange(new[] { new GridColumn { FieldName = p.Name, Caption = p.DisplayName, Name = "col" + p.Name } });
                grid.DataSource = null;
                grid.Columns.Clear();
                foreach (GridColumn c in Columns)
                {
                    PropertyDescriptor p = fields == null ? null : fields.Find(c.FieldName, true);
                    Type t = p == null ? typeof(string) : Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                    DataGridViewColumn gc = typeof(Image).IsAssignableFrom(t) || t == typeof(byte[]) ? new DataGridViewImageColumn()
                        : t == typeof(bool) ? new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                    gc.Name = string.IsNullOrEmpty(c.Name) ? c.FieldName : c.Name;
                    gc.DataPropertyName = c.FieldName;
                    gc.SortMode = DataGridViewColumnSortMode.Automatic;
                    c.GridViewColumn = gc;
                    grid.Columns.Add(gc);
                }
                foreach (GridColumn c in Columns) c.Sync();
                OnColumnsBound();
                grid.DataSource = source;
            }
            finally { binding = false; }
            lastFocused = FocusedRowHandle;
            ApplySort();
        }

        internal virtual void OnColumnsBound() { }

        internal void ApplySort()
        {
            DataGridView grid = Grid;
            if (grid == null || binding || grid.DataSource == null) return;
            IBindingList list = grid.BindingContext == null ? null : (grid.BindingContext[grid.DataSource, grid.DataMember] as CurrencyManager)?.List as IBindingList;
            if (list == null || !list.SupportsSorting) return;
            if (SortInfo.Count == 0) { if (list.IsSorted) list.RemoveSort(); return; }
            // Only the first entry of SortInfo orders the rows in this stub. DevExpress sorts by
            // each entry in turn, so later columns break ties left by earlier ones.
            GridColumnSortInfo first = SortInfo[0];
            DataGridViewColumn c = first.Column == null ? null : first.Column.GridViewColumn;
            if (c == null || c.DataGridView != grid || first.SortOrder == ColumnSortOrder.None) return;
            ListSortDirection direction = first.SortOrder == ColumnSortOrder.Descending ? ListSortDirection.Descending : ListSortDirection.Ascending;
            if (grid.SortedColumn != c || grid.SortOrder != (direction == ListSortDirection.Ascending ? SortOrder.Ascending : SortOrder.Descending))
                grid.Sort(c, direction);
        }
    }

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(int rowHandle, GridColumn column, Graphics graphics, Rectangle bounds, AppearanceObject appearance, string displayText)
        {
            RowHandle = rowHandle; Column = column; Graphics = graphics; Bounds = bounds; Appearance = appearance; DisplayText = displayText;
        }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public string DisplayText { get; set; }
        /// <summary>Set by a handler that drew the cell itself; the grid then draws nothing more.</summary>
        public bool Handled { get; set; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(Point point) { Point = point; }
        public Point Point { get; }
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class GridOptionsView
    {
        internal Action Changed;
        private bool columnAutoWidth = true, showIndicator = true, showColumnHeaders = true;
        private DefaultBoolean showVerticalLines = DefaultBoolean.Default, showHorizontalLines = DefaultBoolean.Default;
        public bool ColumnAutoWidth { get { return columnAutoWidth; } set { columnAutoWidth = value; Changed?.Invoke(); } }
        public bool ShowIndicator { get { return showIndicator; } set { showIndicator = value; Changed?.Invoke(); } }
        public bool ShowColumnHeaders { get { return showColumnHeaders; } set { showColumnHeaders = value; Changed?.Invoke(); } }
        public DefaultBoolean ShowVerticalLines { get { return showVerticalLines; } set { showVerticalLines = value; Changed?.Invoke(); } }
        public DefaultBoolean ShowHorizontalLines { get { return showHorizontalLines; } set { showHorizontalLines = value; Changed?.Invoke(); } }
    }

    public class GridOptionsCustomization
    {
        internal Action Changed;
        private bool allowSort = true;
        public bool AllowSort { get { return allowSort; } set { allowSort = value; Changed?.Invoke(); } }
    }

    public class GridViewAppearances
    {
        /// <summary>
        /// FixedLine is never read in this stub, so no separate line marks where the fixed columns
        /// end. DevExpress paints that divider with this appearance.
        /// </summary>
        public AppearanceObject FixedLine { get; } = new AppearanceObject();
    }

    public class GridView : ColumnView
    {
        public GridView()
        {
            OptionsView.Changed = ApplyOptions;
            OptionsCustomization.Changed = ApplyOptions;
        }

        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event PopupMenuShowingEventHandler PopupMenuShowing;

        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();

        public void MakeRowVisible(int rowHandle)
        {
            if (Grid == null || rowHandle < 0 || rowHandle >= Grid.Rows.Count || Grid.Rows[rowHandle].Displayed) return;
            Grid.FirstDisplayedScrollingRowIndex = rowHandle;
        }

        internal override void OnGridControlChanged()
        {
            base.OnGridControlChanged();
            Grid.CellPainting += OnCellPainting;
            Grid.MouseUp += delegate(object s, MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Right) PopupMenuShowing?.Invoke(this, new PopupMenuShowingEventArgs(e.Location));
            };
            ApplyOptions();
        }

        internal override void OnColumnsBound() { ApplyOptions(); }

        private void ApplyOptions()
        {
            DataGridView grid = Grid;
            if (grid == null) return;
            grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            grid.RowHeadersVisible = OptionsView.ShowIndicator;
            grid.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            bool v = OptionsView.ShowVerticalLines != DefaultBoolean.False, h = OptionsView.ShowHorizontalLines != DefaultBoolean.False;
            grid.CellBorderStyle = v && h ? DataGridViewCellBorderStyle.Single : v ? DataGridViewCellBorderStyle.SingleVertical
                : h ? DataGridViewCellBorderStyle.SingleHorizontal : DataGridViewCellBorderStyle.None;
            foreach (DataGridViewColumn c in grid.Columns)
                c.SortMode = OptionsCustomization.AllowSort ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
        }

        private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (CustomDrawCell == null || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            DataGridViewColumn column = Grid.Columns[e.ColumnIndex];
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            AppearanceObject appearance = new AppearanceObject();
            appearance.Font = e.CellStyle.Font;
            appearance.ForeColor = selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;
            string text = e.FormattedValue as string ?? string.Empty;
            RowCellCustomDrawEventArgs args = new RowCellCustomDrawEventArgs(e.RowIndex, ColumnOf(column), e.Graphics, e.CellBounds, appearance, text);
            // The background is painted from the cell style before the handler runs, and only the
            // Font and ForeColor of the handler's Appearance reach the default text drawing. In
            // DevExpress, a handler that changes e.Appearance.BackColor without drawing the cell
            // itself changes the painted background.
            using (SolidBrush back = new SolidBrush(selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor))
                e.Graphics.FillRectangle(back, e.CellBounds);
            e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);
            CustomDrawCell(this, args);
            if (!args.Handled)
            {
                if (column is DataGridViewTextBoxColumn)
                {
                    TextFormatFlags align = (e.CellStyle.Alignment & (DataGridViewContentAlignment.TopRight | DataGridViewContentAlignment.MiddleRight | DataGridViewContentAlignment.BottomRight)) != 0
                        ? TextFormatFlags.Right : TextFormatFlags.Left;
                    TextRenderer.DrawText(e.Graphics, args.DisplayText, appearance.Font ?? Grid.Font, e.CellBounds, appearance.ForeColor,
                        align | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
                }
                else e.PaintContent(e.ClipBounds);
            }
            e.Handled = true;
        }
    }
}
