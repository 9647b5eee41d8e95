/*
 * Builds a grid of rows, each a "use" box, a value control and sometimes a negation box, and binds
 * them to the ObjectFilterSettings held in BaseObject. SetFormCaption copies the filter into the
 * controls; CanAccept copies them back only after the base check passes, so closing without OK
 * leaves the filter untouched. OnShown derives each value's Enabled state from its "use" box and
 * runs again on every toggle. The job-order picker opens the job orders list as a single-choice
 * picker and reloads itself with the chosen id.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using valdatra;

/// <summary>
/// Dialog that edits the filter of the inquiries list (ObjectFilterSettings): pending only, the
/// description, the job order, the state, the user lock and the comment flag, each with its "use"
/// box and, where the filter has one, its negation. Values are written back only on OK.
/// </summary>
internal sealed class FilterDialog : BaseDialogForm
{
    private TableLayoutPanel layoutPanel;
    private CheckBox pendingCheckBox;
    private CheckBox useDescriptionCheckBox;
    private TextBox descriptionTextBox;
    private CheckBox descriptionPartialCheckBox;
    private CheckBox descriptionNegateCheckBox;
    private CheckBox useJobOrderCheckBox;
    private EntityPicker jobOrderPicker;
    private CheckBox jobOrderNegateCheckBox;
    private CheckBox useStateCheckBox;
    private DocumentStateSelector stateSelector;
    private CheckBox stateNegateCheckBox;
    private CheckBox useUserLockCheckBox;
    private ComboBox userLockComboBox;
    private CheckBox useCommentFlagCheckBox;
    private ComboBox commentFlagComboBox;
    private CheckBox commentFlagNegateCheckBox;
    /// <summary>
    /// Guards the one-time filling of the selector and combo boxes, which would otherwise gain
    /// duplicate items on every reset.
    /// </summary>
    private bool firstLoad = true;

    public FilterDialog()
    {
        InitializeComponent();
    }

    /// <summary>
    /// BaseObject must already hold an ObjectFilterSettings when the form loads; any other type
    /// makes the cast throw.
    /// </summary>
    private ObjectFilterSettings Filter
    {
        get { return (ObjectFilterSettings)BaseObject; }
    }

    /// <summary>Fills the controls from the filter; runs on load and again after a reset.</summary>
    protected override void SetFormCaption()
    {
        base.SetFormCaption();
        if (firstLoad)
        {
            stateSelector.SetDocumentType(ObjRalsalioPopDokladTypeEnum.Poptavka);
            FillColorFlags(commentFlagComboBox);
            // The order of these two items matters: index 0 stands for UserLock true and index 1
            // for false, both when loading and when accepting.
            userLockComboBox.Items.AddRange(new object[] { StringResources.GetString(-1775972013), StringResources.GetString(-1775972021) });
            firstLoad = false;
        }
        pendingCheckBox.Checked = Filter.UseNevyrizene;
        useDescriptionCheckBox.Checked = Filter.UsePopis;
        descriptionTextBox.Text = Filter.Popis;
        descriptionPartialCheckBox.Checked = Filter.PopisCast;
        descriptionNegateCheckBox.Checked = Filter.PopisNegace;
        useJobOrderCheckBox.Checked = Filter.UseZakazka;
        // Loads the record named by ZakazkaId; the selection handler passes the same two resource
        // keys, so both calls must change together.
        jobOrderPicker.LoadFromDatabase(Filter.BaseApplication.SQLServer.AgendaConnection, StringResources.GetString(-1775827471), StringResources.GetString(-1775816740), Filter.ZakazkaId);
        jobOrderNegateCheckBox.Checked = Filter.ZakazkaNegace;
        useStateCheckBox.Checked = Filter.UseStav;
        stateSelector.SelectState(Filter.Stav);
        stateNegateCheckBox.Checked = Filter.StavNegace;
        useUserLockCheckBox.Checked = Filter.UseUserLock;
        userLockComboBox.SelectedIndex = Filter.UserLock ? 0 : 1;
        useCommentFlagCheckBox.Checked = Filter.UseKomentarFlag;
        // KomentarFlag is used directly as an index into the items FillColorFlags added, so it
        // must lie within that list or the ComboBox throws.
        commentFlagComboBox.SelectedIndex = Filter.KomentarFlag;
        commentFlagNegateCheckBox.Checked = Filter.KomentarFlagNegace;
        // Setting Checked to a value it already has raises no CheckedChanged, so the enabled
        // states are refreshed explicitly here.
        OnShown();
    }

    protected override bool CanAccept()
    {
        if (!base.CanAccept())
            return false;
        // Every value is written back, including those of unticked rows, so a value the user
        // entered survives switching its row off.
        Filter.UseNevyrizene = pendingCheckBox.Checked;
        Filter.UsePopis = useDescriptionCheckBox.Checked;
        Filter.Popis = descriptionTextBox.Text;
        Filter.PopisCast = descriptionPartialCheckBox.Checked;
        Filter.PopisNegace = descriptionNegateCheckBox.Checked;
        Filter.UseZakazka = useJobOrderCheckBox.Checked;
        Filter.ZakazkaId = jobOrderPicker.SelectedId();
        Filter.ZakazkaNegace = jobOrderNegateCheckBox.Checked;
        Filter.UseStav = useStateCheckBox.Checked;
        Filter.Stav = stateSelector.GetSelectedState();
        Filter.StavNegace = stateNegateCheckBox.Checked;
        Filter.UseUserLock = useUserLockCheckBox.Checked;
        // Nothing selected (index -1) also yields false.
        Filter.UserLock = userLockComboBox.SelectedIndex == 0;
        Filter.UseKomentarFlag = useCommentFlagCheckBox.Checked;
        Filter.KomentarFlag = commentFlagComboBox.SelectedIndex;
        Filter.KomentarFlagNegace = commentFlagNegateCheckBox.Checked;
        return true;
    }

    /// <summary>Each value is enabled only while its "use" box is ticked.</summary>
    protected override void OnShown()
    {
        base.OnShown();
        descriptionTextBox.Enabled = useDescriptionCheckBox.Checked;
        descriptionPartialCheckBox.Enabled = useDescriptionCheckBox.Checked;
        descriptionNegateCheckBox.Enabled = useDescriptionCheckBox.Checked;
        jobOrderPicker.Enabled = useJobOrderCheckBox.Checked;
        jobOrderNegateCheckBox.Enabled = useJobOrderCheckBox.Checked;
        stateSelector.Enabled = useStateCheckBox.Checked;
        stateNegateCheckBox.Enabled = useStateCheckBox.Checked;
        userLockComboBox.Enabled = useUserLockCheckBox.Checked;
        commentFlagComboBox.Enabled = useCommentFlagCheckBox.Checked;
        commentFlagNegateCheckBox.Enabled = useCommentFlagCheckBox.Checked;
    }

    /// <summary>
    /// Shared by every "use" box except the pending one; AddRow wires it up.
    /// </summary>
    private void UseCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        OnShown();
    }

    /// <summary>Picks the job order in the job orders list.</summary>
    private void JobOrderPicker_SelectionRequested(object sender, EventArgs e)
    {
        // The using block disposes the list, and with it the OrderListView it created.
        using (FallbackActionObject selection = new FallbackActionObject(Filter.BaseApplication))
        {
            selection.AllowMultiselect = false;
            // Only a confirmed choice reloads the picker; cancelling keeps the previous job order.
            if (selection.ShowSelection())
                jobOrderPicker.LoadFromDatabase(Filter.BaseApplication.SQLServer.AgendaConnection, StringResources.GetString(-1775827471), StringResources.GetString(-1775816740), selection.SelectedID);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && jobOrderPicker != null)
            jobOrderPicker.RemoveSelectionRequested(new EventHandler(JobOrderPicker_SelectionRequested));
        base.Dispose(disposing);
    }

    private void AddRow(Control use, Control value, Control negate)
    {
        // The new row's index is the current count: the first call gets row 0 and leaves RowCount
        // at 1, the second gets row 1.
        int row = layoutPanel.RowCount;
        layoutPanel.RowCount = row + 1;
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
        foreach (Control control in new Control[] { use, value, negate })
        {
            if (control != null)
                control.Dock = DockStyle.Fill;
        }
        layoutPanel.Controls.Add(use, 0, row);
        if (value != null)
            layoutPanel.Controls.Add(value, 1, row);
        if (negate != null)
            layoutPanel.Controls.Add(negate, 2, row);
        // The pending box has no value control to enable, so it is left unwired.
        if (use is CheckBox && use != pendingCheckBox)
            ((CheckBox)use).CheckedChanged += new EventHandler(UseCheckBox_CheckedChanged);
    }

    /// <summary>
    /// Lays out seven rows in this order: pending, description, the partial-match box under an
    /// empty label, job order, state, user lock and comment flag. The columns are 150 px, the
    /// remaining width and 100 px. Child index 0 puts the grid at the front of the z-order, so it
    /// is docked last and fills whatever room the form's other docked controls leave.
    /// </summary>
    private void InitializeComponent()
    {
        layoutPanel = new TableLayoutPanel();
        pendingCheckBox = new CheckBox();
        useDescriptionCheckBox = new CheckBox();
        descriptionTextBox = new TextBox();
        descriptionPartialCheckBox = new CheckBox();
        descriptionNegateCheckBox = new CheckBox();
        useJobOrderCheckBox = new CheckBox();
        jobOrderPicker = new EntityPicker();
        jobOrderNegateCheckBox = new CheckBox();
        useStateCheckBox = new CheckBox();
        stateSelector = new DocumentStateSelector();
        stateNegateCheckBox = new CheckBox();
        useUserLockCheckBox = new CheckBox();
        userLockComboBox = new ComboBox();
        useCommentFlagCheckBox = new CheckBox();
        commentFlagComboBox = new ComboBox();
        commentFlagNegateCheckBox = new CheckBox();
        SuspendLayout();
        layoutPanel.ColumnCount = 3;
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
        layoutPanel.Dock = DockStyle.Fill;
        layoutPanel.Padding = new Padding(12, 6, 12, 12);
        pendingCheckBox.Text = StringResources.GetString(-1775972156);
        useDescriptionCheckBox.Text = StringResources.GetString(-1775972165);
        descriptionPartialCheckBox.Text = StringResources.GetString(-1775821248);
        descriptionNegateCheckBox.Text = StringResources.GetString(-1775820983);
        useJobOrderCheckBox.Text = StringResources.GetString(-1775972098);
        jobOrderNegateCheckBox.Text = StringResources.GetString(-1775820983);
        useStateCheckBox.Text = StringResources.GetString(-1776064086);
        stateNegateCheckBox.Text = StringResources.GetString(-1775820983);
        useUserLockCheckBox.Text = StringResources.GetString(-1775972085);
        useCommentFlagCheckBox.Text = StringResources.GetString(-1775821046);
        commentFlagNegateCheckBox.Text = StringResources.GetString(-1775820983);
        userLockComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        commentFlagComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        jobOrderPicker.AddSelectionRequested(new EventHandler(JobOrderPicker_SelectionRequested));
        AddRow(pendingCheckBox, null, null);
        AddRow(useDescriptionCheckBox, descriptionTextBox, descriptionNegateCheckBox);
        AddRow(new Label(), descriptionPartialCheckBox, null);
        AddRow(useJobOrderCheckBox, jobOrderPicker, jobOrderNegateCheckBox);
        AddRow(useStateCheckBox, stateSelector, stateNegateCheckBox);
        AddRow(useUserLockCheckBox, userLockComboBox, null);
        AddRow(useCommentFlagCheckBox, commentFlagComboBox, commentFlagNegateCheckBox);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(520, 260);
        Controls.Add(layoutPanel);
        Controls.SetChildIndex(layoutPanel, 0);
        Name = "FilterDialog";
        ResumeLayout(false);
        PerformLayout();
    }
}
