/*
 * Tests of the form base classes: AddressGrid marking, focusing and searching rows of a small
 * company table; a BaseEditForm subclass whose load and save hooks are overridden; GuidTabControl
 * following a sheet BindingSource; and SheetSelectionDialog with its group list hidden. Companies
 * supplies the same three rows to each grid test, and ShownGrid puts the grid on a form that is
 * already shown before it adds the columns and the data source. The card tests drive the form
 * through its Save button and its BaseObject.
 */
using System;
using System.Reflection;
using System.Data;
using System.Windows.Forms;
using DevExpress.Data;
using Xunit;

public class FormBasesTests
{
    /// <summary>
    /// Three rows in unsorted order (Beta, Alfa 50%, Gama), each with a fresh Guid; the % in one
    /// name serves the search test.
    /// </summary>
    private static DataTable Companies()
    {
        DataTable table = new DataTable("Adresar");
        table.Columns.Add("ID", typeof(Guid));
        table.Columns.Add("Nazev", typeof(string));
        table.Columns.Add("Obec", typeof(string));
        table.Rows.Add(Guid.NewGuid(), "Beta", "Brno");
        table.Rows.Add(Guid.NewGuid(), "Alfa 50%", "Praha");
        table.Rows.Add(Guid.NewGuid(), "Gama", "Plzen");
        return table;
    }

    private static AddressGrid ShownGrid(Form host, object source)
    {
        AddressGrid grid = new AddressGrid();
        grid.Dock = DockStyle.Fill;
        host.Controls.Add(grid);
        host.Show();
        // The ID column is added with its name alone, and the other two columns with further
        // arguments.
        grid.AddColumn("ID");
        grid.AddColumn("Nazev", "Nazev", true, 200);
        grid.AddColumn("Obec", "Obec", true, 100);
        grid.GridControl.DataSource = source;
        return grid;
    }

    [Fact]
    public void MarkedRowsFollowTheShownOrderAndNoneGivesNull()
    {
        DataTable table = Companies();
        using (Form host = new Form())
        {
            AddressGrid grid = ShownGrid(host, table);
            grid.AllowMultiSelect = true;
            // With nothing marked, SelectedDataRows is null, not an empty array.
            Assert.Null(grid.SelectedDataRows);

            // Marks rows 2 (Gama) and 0 (Beta) by their DataRow.
            grid.SelectRow(Guid.Empty, table.Rows[2]);
            grid.SelectRow(Guid.Empty, table.Rows[0]);
            // Descending by name the grid shows Gama, Beta, Alfa 50%, so the marked rows come back
            // as Gama then Beta.
            grid.SortByColumn("Nazev", ColumnSortOrder.Descending);

            DataRow[] marked = grid.SelectedDataRows;
            Assert.Equal(new[] { "Gama", "Beta" }, Array.ConvertAll(marked, r => (string)r["Nazev"]));
            Assert.Equal(new[] { (Guid)table.Rows[2]["ID"], (Guid)table.Rows[0]["ID"] }, grid.GetSelectedIds().ToArray());

            grid.ClearSelection();
            Assert.Null(grid.SelectedDataRows);
            // Clearing the selection brings back both null and a count of 0.
            Assert.Equal(0, grid.SelectedCount);
        }
    }

    [Fact]
    public void FocusingARowByIdMakesItTheFocusedRow()
    {
        DataTable table = Companies();
        using (Form host = new Form())
        {
            AddressGrid grid = ShownGrid(host, table);
            Guid id = (Guid)table.Rows[2]["ID"];

            // FocusRow gives true for a row that is in the grid and false for an unknown Guid.
            Assert.True(grid.FocusRow(id));
            Assert.Equal(id, grid.GetFocusedId());
            Assert.Same(table.Rows[2], grid.GetFocusedDataRow());
            Assert.False(grid.FocusRow(Guid.NewGuid()));
        }
    }

    [Fact]
    public void FullSearchFiltersAllColumnsLiterallyAndKeepsTheSourceFilter()
    {
        DataTable table = Companies();
        // The source filter hides Gama (Plzen), so before any search the grid shows Beta and Alfa
        // 50%.
        BindingSource source = new BindingSource { DataSource = table, Filter = "Obec <> 'Plzen'" };
        using (Form host = new Form())
        {
            AddressGrid grid = ShownGrid(host, source);
            grid.AllowSearch = true;
            grid.FullSearch = true;
            // Takes the first TextBox inside the grid as its search box.
            TextBox search = FindSearchBox(grid);

            // Lower-case "praha" still matches "Praha", and together with the source filter this
            // leaves one row.
            search.Text = "praha";
            Assert.True(grid.SearchIsActive);
            Assert.Equal(1, grid.GridView.RowCount);

            // % is a literal character, not a wildcard.
            search.Text = "a 50%";
            Assert.Equal(1, grid.GridView.RowCount);
            // If % were a wildcard, "a%" would match both rows; taken as text no name contains it,
            // so no row is left.
            search.Text = "a%";
            Assert.Equal(0, grid.GridView.RowCount);

            search.Text = string.Empty;
            // Clearing the search puts back the source's own filter unchanged, with its two rows.
            Assert.Equal("Obec <> 'Plzen'", source.Filter);
            Assert.Equal(2, grid.GridView.RowCount);
        }
    }

    [Fact]
    public void MarksOfRowsThatLeaveTheSourceAreDropped()
    {
        DataTable table = Companies();
        using (Form host = new Form())
        {
            AddressGrid grid = ShownGrid(host, table);
            grid.AllowMultiSelect = true;
            grid.SelectRow(Guid.Empty, table.Rows[0]);
            grid.SelectRow(Guid.Empty, table.Rows[1]);

            // These rows were only added, never accepted, so Delete removes row 0 (Beta) from the
            // table at once.
            table.Rows[0].Delete();
            grid.GvRefreshDataSource();

            // After the refresh only the mark on Alfa 50% is left.
            DataRow[] marked = grid.SelectedDataRows;
            Assert.Single(marked);
            Assert.Equal("Alfa 50%", marked[0]["Nazev"]);
        }
    }

    /// <summary>
    /// Searches depth-first and returns the first TextBox at any level, or null if there is none.
    /// </summary>
    private static TextBox FindSearchBox(Control parent)
    {
        foreach (Control c in parent.Controls)
        {
            TextBox found = c as TextBox ?? FindSearchBox(c);
            if (found != null)
                return found;
        }
        return null;
    }

    /// <summary>A card that overrides the load and save steps.</summary>
    private sealed class NameCard : BaseEditForm
    {
        public readonly TextBox NameBox = new TextBox();
        /// <summary>
        /// When false, SaveToObject refuses after the base check has passed.
        /// </summary>
        public bool Accept;
        /// <summary>
        /// Records IsLoading as it was inside the load hook.
        /// </summary>
        public bool LoadedWhileLoading;

        public NameCard()
        {
            Controls.Add(NameBox);
        }

        protected override void LoadFromObject()
        {
            base.LoadFromObject();
            LoadedWhileLoading = IsLoading;
            NameBox.Text = (string)BaseObject;
            // The "!" is appended after the controls are registered but still during loading, and
            // the tests expect it not to count as a change.
            RegisterControls(Controls);
            NameBox.Text = NameBox.Text + "!";
        }

        protected override bool SaveToObject()
        {
            // The base check comes first; a false result from either step keeps BaseObject as it
            // was.
            if (!base.SaveToObject())
                return false;
            if (!Accept)
                return false;
            BaseObject = NameBox.Text;
            return true;
        }

        /// <summary>
        /// Makes the protected SaveButton reachable from the tests.
        /// </summary>
        public ToolStripButton Save { get { return SaveButton; } }
    }

    [Fact]
    public void CardLoadsThroughItsHookAndTracksOnlyUserChanges()
    {
        using (NameCard card = new NameCard())
        {
            card.BaseObject = "Alfa";
            // Keeps the changed card from asking a question when it is disposed.
            card.DoNotUseSaveQuestionDialogBeforeClose = true;
            card.Show();

            Assert.True(card.LoadedWhileLoading);
            Assert.Equal("Alfa!", card.NameBox.Text);
            // "Alfa!" was set by the load hook, so WasChangeInComponent stays false.
            Assert.False(card.WasChangeInComponent);

            card.NameBox.Text = "Beta";
            // An edit made after loading sets the flag.
            Assert.True(card.WasChangeInComponent);
        }
    }

    [Fact]
    public void CardStaysOpenWhenItsSaveHookRefuses()
    {
        using (NameCard card = new NameCard())
        {
            card.BaseObject = "Alfa";
            card.DoNotUseSaveQuestionDialogBeforeClose = true;
            card.Show();
            card.NameBox.Text = "Beta";

            // With Accept false the card does not close with OK, and BaseObject keeps "Alfa".
            card.Save.PerformClick();
            Assert.NotEqual(DialogResult.OK, card.DialogResult);
            Assert.Equal("Alfa", card.BaseObject);

            card.Accept = true;
            // With Accept true the same click gives OK and writes "Beta" into BaseObject.
            card.Save.PerformClick();
            Assert.Equal(DialogResult.OK, card.DialogResult);
            Assert.Equal("Beta", card.BaseObject);
        }
    }

    [Fact]
    public void SheetTabsOfAnEmptySheetTableLoadAndFollowLaterSheets()
    {
        DataTable sheets = new DataTable("Sheets");
        sheets.Columns.Add("ID", typeof(Guid));
        sheets.Columns.Add("DATA_NAME", typeof(string));
        sheets.Columns.Add("DATA_TOMSORT", typeof(int));
        BindingSource source = new BindingSource { DataSource = sheets };
        using (Form host = new Form())
        {
            GuidTabControl tabs = new GuidTabControl();
            host.Controls.Add(tabs);
            host.Show();
            tabs.SetBindingSource(source);

            // An empty sheet table gives no tabs, and the later ReloadTabs call picks up the two
            // new rows.
            tabs.ReloadTabs();
            Assert.Equal(0, tabs.TabCount);

            sheets.Rows.Add(Guid.NewGuid(), "A", 1);
            sheets.Rows.Add(Guid.NewGuid(), "B", 2);
            tabs.ReloadTabs();
            tabs.SelectedIndex = 1;
            // Choosing the second tab moves the BindingSource to row 1.
            Assert.Equal(1, source.Position);
        }
    }

    /// <summary>
    /// The sheet dialog with its group list hidden (as the import definition's first choice opens
    /// it) returns the chosen sheet when that sheet has no groups.
    /// </summary>
    [Fact]
    public void SheetChoiceWithHiddenGroupsReturnsASheetWithoutGroups()
    {
        // The id and name column names come from string resources.
        string id = StringResources.hic(-1775816048), name = StringResources.hic(-1775815170);
        DataSet data = new DataSet();
        // Both tables get the same three columns.
        foreach (string table in new[] { "AppDataDefAlignmentGroup", "AppDataDefAlignment" })
        {
            DataTable t = data.Tables.Add(table);
            t.Columns.Add(id, typeof(Guid));
            t.Columns.Add(name, typeof(string));
            t.Columns.Add("DataDefAlignmentGroupID", typeof(Guid));
        }
        Guid sheet = Guid.NewGuid();
        // The sheet's DataDefAlignmentGroupID is its own id, and the second table has no rows, so
        // the relation gives this sheet no groups.
        data.Tables[0].Rows.Add(sheet, "Sheet", sheet);
        data.Relations.Add("DataDefAlignmentGroups", data.Tables[0].Columns["DataDefAlignmentGroupID"], data.Tables[1].Columns["DataDefAlignmentGroupID"]);
        BindingSource sheets = new BindingSource { DataSource = data, DataMember = "AppDataDefAlignmentGroup" };
        // GroupList follows the relation from the current sheet, and HideGroup hides the group
        // list.
        using (SheetSelector selector = new SheetSelector(null, null) { HideGroup = true, SheetList = sheets, GroupList = new BindingSource { DataSource = sheets, DataMember = "DataDefAlignmentGroups" } })
        using (SheetSelectionDialog dialog = new SheetSelectionDialog { BaseObject = selector })
        {
            dialog.Show();
            ((ToolStripButton)typeof(SheetSelectionDialog).GetField("okButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();

            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Equal(sheet, selector.SelectedSheetID);
            // No group exists, so SelectedGroupID stays Guid.Empty.
            Assert.Equal(Guid.Empty, selector.SelectedGroupID);
        }
    }
}
