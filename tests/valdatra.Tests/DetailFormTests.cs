/*
 * Exercises the list screen base through a subclass that records what the base passes to its
 * hooks. The data comes from an XPO session whose data layer runs every query against an in-memory
 * DataTable. Module builds a list module bound to such a table, and Shown opens a modal or
 * non-modal form over it and pumps the message loop so loading runs. Each test then drives a
 * reload, a delete, the OK button, hosting in a panel or a failing setup. Rows added to the
 * DataTable after the form is shown are seen by the next query, because the connection reads that
 * same table every time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using valdatra;
using Xunit;

/// <summary>
/// The list screen base (BaseDetailForm) over a list module (ObjectListForm) whose records come
/// from a table behind a test connection.
/// </summary>
public class DetailFormTests
{
    /// <summary>
    /// The persistent name matches the DataTable name from Records and the ListObjectName set in
    /// Module, and the two properties match the table's two columns.
    /// </summary>
    [Persistent("Zaznam")]
    internal sealed class ListRecord : XPLiteObject
    {
        public Guid ID { get; set; }
        public string Nazev { get; set; }
    }

    /// <summary>A list form whose steps record what the base hands them.</summary>
    internal sealed class RecordingListForm : BaseDetailForm
    {
        /// <summary>
        /// Set it to false before Show to make ConfigureGrid report failure after the base setup
        /// has run.
        /// </summary>
        public bool SetupSucceeds = true;
        /// <summary>
        /// Stays null until the base reaches DeleteSelected, so a null after Delete shows the base
        /// refused before it got that far.
        /// </summary>
        public List<Guid> DeletedIds;

        protected override bool ConfigureGrid()
        {
            // The base setup runs first, so a failure there also stops the column from being
            // added.
            if (!base.ConfigureGrid() || !SetupSucceeds)
                return false;
            groupGridController.AddColumn("Nazev", "Nazev", true, 200);
            return true;
        }

        protected override bool DeleteSelected(List<Guid> ids, out bool changed)
        {
            // The ids are captured before they are passed on, so a test can see what the base
            // offered whatever the base then does with them.
            DeletedIds = ids;
            return base.DeleteSelected(ids, out changed);
        }

        /// <summary>
        /// These public wrappers expose the base's protected members to the tests.
        /// </summary>
        public bool Delete() { return PrepareDelete(); }
        public void Reload(Guid id) { RefreshAndSelect(id); }
        public AddressGrid List { get { return groupGridController; } }
        public ToolStripButton OkButton { get { return ThirdActionButton; } }
    }

    /// <summary>A list module that opens its list screen as the program's modules do.</summary>
    internal sealed class RecordModule : ObjectListForm
    {
        public RecordingListForm Screen;

        public override bool Open(Control parent)
        {
            // If the base Open fails, the method returns before any screen is created and Screen
            // stays null.
            if (!base.Open(parent))
                return false;
            Screen = new RecordingListForm();
            parentForm = Screen;
            // Open succeeds only when ShowObjectForm returns DialogResult.OK.
            return ShowObjectForm(Screen, parent, this) == DialogResult.OK;
        }
    }

    /// <summary>
    /// Each row gets a fresh Guid and a name built from the row index; for example, count 2 gives
    /// "Zaznam 0" and "Zaznam 1".
    /// </summary>
    private static DataTable Records(int count)
    {
        DataTable table = new DataTable("Zaznam");
        table.Columns.Add("ID", typeof(Guid));
        table.Columns.Add("Nazev", typeof(string));
        for (int i = 0; i < count; i++)
            table.Rows.Add(Guid.NewGuid(), "Zaznam " + i);
        return table;
    }

    /// <summary>
    /// The method is generic so that RecordModule is built the same way as a plain module.
    /// AutoCreateOption.None keeps the provider from creating schema, so every read goes through
    /// TableConnection to the given table.
    /// </summary>
    private static T Module<T>(DataTable table) where T : ObjectListForm, new()
    {
        T module = new T();
        module.BaseApplication = new MainApplication();
        module.ListObjectName = "Zaznam";
        module.PersistentObjectType = typeof(ListRecord);
        module.ListSession = new Session(new SimpleDataLayer(new MSSqlConnectionProvider(new TableConnection(table), AutoCreateOption.None)));
        return module;
    }

    private static RecordingListForm Shown(ObjectListForm module, bool modal)
    {
        RecordingListForm form = new RecordingListForm();
        form.BaseObject = module;
        form.IsFormModal = modal;
        form.Show();
        // DoEvents lets the loading done while the form is shown run before the form is returned.
        Application.DoEvents();
        return form;
    }

    [Fact]
    public void ReloadShowsNewRecordsAndFocusesTheGivenOne()
    {
        DataTable table = Records(2);
        using (RecordingListForm form = Shown(Module<ObjectListForm>(table), false))
        {
            // The row is added after the form has loaded, so only a fresh query can bring it into
            // the grid.
            Guid added = Guid.NewGuid();
            table.Rows.Add(added, "Novy");

            form.Reload(added);

            // The count is 3: the 2 rows from Records plus the one just added.
            Assert.Equal(3, form.List.GridView.RowCount);
            Assert.Equal(added, form.List.GetFocusedId());
        }
    }

    [Fact]
    public void DeleteOfAReadOnlyListIsRefusedAndDeletesNothing()
    {
        ObjectListForm module = Module<ObjectListForm>(Records(2));
        module.HasAccessRights = true;
        module.ListObjectAccessRights = AccessRightsEnum.ReadOnly;
        using (RecordingListForm form = Shown(module, false))
        {
            // A row is focused, so the refusal comes from the read-only rights and not from an
            // empty selection.
            Assert.NotEqual(Guid.Empty, form.List.GetFocusedId());

            Assert.False(form.Delete());
            Assert.Null(form.DeletedIds);
        }
    }

    [Fact]
    public void OkOfASelectDialogHandsTheFocusedRecordOnOnlyWhenTheModuleAcceptsIt()
    {
        DataTable table = Records(3);
        ObjectListForm module = Module<ObjectListForm>(table);
        // The delegate captures accept, which is flipped between the two clicks.
        bool accept = false;
        List<Guid> offered = null;
        module.ExecuteOKClick = delegate(List<Guid> ids) { offered = ids; return accept; };
        using (RecordingListForm form = Shown(module, true))
        {
            Guid second = (Guid)table.Rows[1]["ID"];
            form.List.FocusRow(second);

            // On the first click the module refuses, so the ids reach the delegate but SelectedIDs
            // stays null.
            form.OkButton.PerformClick();
            Assert.Equal(new[] { second }, offered.ToArray());
            Assert.Null(module.SelectedIDs);

            accept = true;
            // On the second click the module accepts, so the focused id becomes SelectedID and the
            // dialog closes with OK.
            form.OkButton.PerformClick();
            Assert.Equal(second, module.SelectedID);
            Assert.Equal(DialogResult.OK, form.DialogResult);
        }
    }

    [Fact]
    public void AModuleOpenedInAHostPanelShowsItsListFillingThePanel()
    {
        DataTable table = Records(2);
        using (Form host = new Form())
        using (RecordModule module = Module<RecordModule>(table))
        {
            Panel content = new Panel();
            content.Dock = DockStyle.Fill;
            host.Controls.Add(content);
            host.Show();

            // Open returns true only when ShowObjectForm returns OK, so the screen shown inside
            // the panel must report OK.
            Assert.True(module.Open(content));
            Application.DoEvents();

            Assert.Same(content, module.Screen.Parent);
            // A size equal to the panel's ClientSize shows that the screen fills the panel.
            Assert.Equal(content.ClientSize, module.Screen.Size);
            Assert.Equal(2, module.Screen.List.GridView.RowCount);
        }
    }

    [Fact]
    public void AListWhoseSetupFailsIsClosed()
    {
        RecordingListForm form = new RecordingListForm();
        form.BaseObject = Module<ObjectListForm>(Records(1));
        // This is set before Show so that ConfigureGrid fails while the form loads.
        form.SetupSucceeds = false;
        form.Show();
        Application.DoEvents();

        Assert.False(form.Visible);
        // There is no using block here, so the form is disposed by hand after the check.
        form.Dispose();
    }

    /// <summary>A connection whose every query reads the given table.</summary>
    private sealed class TableConnection : IDbConnection
    {
        /// <summary>
        /// Commands reach this table through their owner connection.
        /// </summary>
        private readonly DataTable table;
        /// <summary>
        /// Only Open and Close change this state; nothing else tracks a connection.
        /// </summary>
        private ConnectionState state = ConnectionState.Closed;

        public TableConnection(DataTable table) { this.table = table; }

        public string ConnectionString { get; set; }
        public int ConnectionTimeout { get { return 0; } }
        public string Database { get { return string.Empty; } }
        public ConnectionState State { get { return state; } }
        /// <summary>
        /// Both BeginTransaction overloads throw NotSupportedException.
        /// </summary>
        public IDbTransaction BeginTransaction() { throw new NotSupportedException(); }
        public IDbTransaction BeginTransaction(IsolationLevel il) { throw new NotSupportedException(); }
        public void ChangeDatabase(string databaseName) { }
        public void Close() { state = ConnectionState.Closed; }
        public IDbCommand CreateCommand() { return new TableCommand(this); }
        public void Open() { state = ConnectionState.Open; }
        public void Dispose() { Close(); }

        /// <summary>
        /// CommandText is stored but ignored: any query returns a reader over the whole table.
        /// ExecuteNonQuery, ExecuteScalar and CreateParameter throw NotSupportedException.
        /// </summary>
        private sealed class TableCommand : IDbCommand
        {
            private readonly TableConnection owner;

            public TableCommand(TableConnection owner) { this.owner = owner; }

            public IDbConnection Connection { get { return owner; } set { } }
            public IDbTransaction Transaction { get; set; }
            public string CommandText { get; set; }
            public int CommandTimeout { get; set; }
            public CommandType CommandType { get; set; }
            public IDataParameterCollection Parameters { get { return null; } }
            public UpdateRowSource UpdatedRowSource { get; set; }
            public void Cancel() { }
            public IDbDataParameter CreateParameter() { throw new NotSupportedException(); }
            public int ExecuteNonQuery() { throw new NotSupportedException(); }
            public IDataReader ExecuteReader() { return owner.table.CreateDataReader(); }
            /// <summary>
            /// The behavior flags are ignored and the plain reader is returned.
            /// </summary>
            public IDataReader ExecuteReader(CommandBehavior behavior) { return ExecuteReader(); }
            public object ExecuteScalar() { throw new NotSupportedException(); }
            public void Prepare() { }
            public void Dispose() { }
        }
    }
}
