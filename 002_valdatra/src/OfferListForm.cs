/*
 * Shows a list of documents of the Poptavka type in a DevExpress grid on top of BaseDetailForm.
 * ConfigureGrid runs after the base setup succeeds. It fills the toolbar drop-downs with print,
 * state-change, report, export/import and plugin items, registers the grid columns and hooks cell
 * drawing. Click handlers pass work to base-class operations or to helper objects such as
 * DocumentStateManager, SalesReport, DisposeForwardingObject and ReportBuilder, and refresh the
 * grid after a successful change. OnRowCellCustomDraw colours rows by their Stav value, using the
 * same colours as the state menu items and the legend labels built in InitializeComponent. Dispose
 * detaches the click and draw handlers before the base disposal.
 */
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;
using valdatra;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Overrides the add, edit, copy, delete and print hooks of BaseDetailForm. Each override calls the
/// base version first, then does the document-specific work through short-lived helper objects
/// inside using blocks.
/// </summary>
internal sealed class OfferListForm : BaseDetailForm
{
    /// <summary>
    /// Returns false without touching any menu when the base setup fails. Otherwise it builds
    /// everything below and returns true. Items appear in the order they are added to each
    /// drop-down, so moving an Items.Add call reorders the menu.
    /// </summary>
    protected override bool ConfigureGrid()
    {
        bool flag = false;
        if (!base.ConfigureGrid())
        {
            return flag;
        }
        // The two inherited toolbar buttons get captions specific to this list.
        base.FirstActionButton.Text = StringResources.hic(-1776052055);
        base.SaveButton.Text = StringResources.hic(-1776051354);
        this.GroupDropDownButton.Visible = true;
        // The two print items are created here, not by field initializers like the other menu
        // items. Until this method has run they are null, which is why Dispose null-checks them.
        this.printCardMenuItem = new ToolStripMenuItem();
        this.printCardMenuItem.Text = StringResources.hic(-1776051391);
        this.printCardMenuItem.Click += new EventHandler(this.PrintCardMenuItem_Click);
        this.GroupDropDownButton.DropDown.Items.Add(this.printCardMenuItem);
        ToolStripSeparator separator = new ToolStripSeparator();
        this.GroupDropDownButton.DropDown.Items.Add(separator);
        this.printListMenuItem = new ToolStripMenuItem();
        this.printListMenuItem.Text = StringResources.hic(-1776058839);
        this.printListMenuItem.Click += new EventHandler(this.PrintListMenuItem_Click);
        this.GroupDropDownButton.DropDown.Items.Add(this.printListMenuItem);
        this.changeStateMenuItem.Text = StringResources.hic(-1776051408);
        base.FilterDropDownButton.DropDown.Items.Add(this.changeStateMenuItem);
        // The five state items share one format string: this table name plus the state name that
        // DatabaseSettings.GetStateName returns for the Poptavka type and the given state.
        string tableNameForFormatedCisloTextField = StringResources.hic(-1775971732);
        this.stateReceivedMenuItem.Text = string.Format(StringResources.hic(-1775971765), tableNameForFormatedCisloTextField, SettingsContainer.DatabaseSettings.GetStateName(ObjRalsalioPopDokladTypeEnum.Poptavka, ObjRalsalioPopStavTypeEnum.Prijata));
        // The ForeColor of each state item matches the row colour that OnRowCellCustomDraw uses
        // for that state and the colour of its legend label.
        this.stateReceivedMenuItem.ForeColor = Color.Blue;
        this.stateReceivedMenuItem.Click += new EventHandler(this.StateReceivedMenuItem_Click);
        this.changeStateMenuItem.DropDown.Items.Add(this.stateReceivedMenuItem);
        this.stateIncompleteMenuItem.Text = string.Format(StringResources.hic(-1775971765), tableNameForFormatedCisloTextField, SettingsContainer.DatabaseSettings.GetStateName(ObjRalsalioPopDokladTypeEnum.Poptavka, ObjRalsalioPopStavTypeEnum.Neuplna));
        this.stateIncompleteMenuItem.ForeColor = Color.Fuchsia;
        this.stateIncompleteMenuItem.Click += new EventHandler(this.StateIncompleteMenuItem_Click);
        this.changeStateMenuItem.DropDown.Items.Add(this.stateIncompleteMenuItem);
        this.stateTakenOverMenuItem.Text = string.Format(StringResources.hic(-1775971765), tableNameForFormatedCisloTextField, SettingsContainer.DatabaseSettings.GetStateName(ObjRalsalioPopDokladTypeEnum.Poptavka, ObjRalsalioPopStavTypeEnum.Prevzata));
        this.stateTakenOverMenuItem.ForeColor = Color.Black;
        this.stateTakenOverMenuItem.Click += new EventHandler(this.StateTakenOverMenuItem_Click);
        this.changeStateMenuItem.DropDown.Items.Add(this.stateTakenOverMenuItem);
        this.stateRejectedMenuItem.Text = string.Format(StringResources.hic(-1775971765), tableNameForFormatedCisloTextField, SettingsContainer.DatabaseSettings.GetStateName(ObjRalsalioPopDokladTypeEnum.Poptavka, ObjRalsalioPopStavTypeEnum.Zamitnuta));
        this.stateRejectedMenuItem.ForeColor = Color.Red;
        this.stateRejectedMenuItem.Click += new EventHandler(this.StateRejectedMenuItem_Click);
        this.changeStateMenuItem.DropDown.Items.Add(this.stateRejectedMenuItem);
        this.stateCancelledMenuItem.Text = string.Format(StringResources.hic(-1775971765), tableNameForFormatedCisloTextField, SettingsContainer.DatabaseSettings.GetStateName(ObjRalsalioPopDokladTypeEnum.Poptavka, ObjRalsalioPopStavTypeEnum.Stornovana));
        this.stateCancelledMenuItem.ForeColor = Color.Red;
        this.stateCancelledMenuItem.Click += new EventHandler(this.StateCancelledMenuItem_Click);
        this.changeStateMenuItem.DropDown.Items.Add(this.stateCancelledMenuItem);
        // Users whose Poptavka_AR right is ReadOnly never see the state submenu. For other users
        // UpdateMenuState still ties its Enabled flag to the Save button.
        if (((AgendaList2)base.BaseObject).BaseApplication.CurrentUser.Poptavka_AR == AccessRightsEnum.ReadOnly)
        {
            this.changeStateMenuItem.Visible = false;
        }
        this.salesReportMenuItem.Text = StringResources.hic(-1775971781);
        this.salesReportMenuItem.Image = ImageResources.GetBitmapResource31();
        this.salesReportMenuItem.Click += new EventHandler(this.SalesReportMenuItem_Click);
        base.FilterDropDownButton.DropDown.Items.Add(this.salesReportMenuItem);
        this.openOrdersModuleMenuItem.Text = StringResources.hic(-1775971826);
        this.openOrdersModuleMenuItem.Image = ImageResources.GetBitmapResource30();
        this.openOrdersModuleMenuItem.Click += new EventHandler(this.OpenOrdersModuleMenuItem_Click);
        base.FilterDropDownButton.DropDown.Items.Add(this.openOrdersModuleMenuItem);
        // The item that opens the orders module is hidden when the form runs modally.
        this.openOrdersModuleMenuItem.Visible = !base.IsFormModal;
        separator = new ToolStripSeparator();
        base.FilterDropDownButton.DropDown.Items.Add(separator);
        this.actionMenuItem.Text = StringResources.hic(-1776051203);
        this.actionMenuItem.Click += new EventHandler(this.ActionMenuItem_Click);
        base.FilterDropDownButton.DropDown.Items.Add(this.actionMenuItem);
        this.restrictedActionMenuItem.Text = StringResources.hic(-1776051245);
        this.restrictedActionMenuItem.Click += new EventHandler(this.RestrictedActionMenuItem_Click);
        base.FilterDropDownButton.DropDown.Items.Add(this.restrictedActionMenuItem);
        // The import item is hidden for ReadOnly users by the same Poptavka_AR check used for the
        // state submenu. The export item above stays visible for them.
        if (((AgendaList2)base.BaseObject).BaseApplication.CurrentUser.Poptavka_AR == AccessRightsEnum.ReadOnly)
        {
            this.restrictedActionMenuItem.Visible = false;
        }
        // Plugin entries come from a dictionary keyed by the lower-cased ListObjectName, so the
        // key must be stored in lower case to match. The value holds one entry per
        // Environment.NewLine-separated line, and each line is split on tabs.
        if (((AgendaList2)base.BaseObject).BaseApplication.CurrentGlobalniNastaveni.PluginListForMenuItems.ContainsKey(((AgendaList2)base.BaseObject).ListObjectName.ToLower()))
        {
            separator = new ToolStripSeparator();
            base.FilterDropDownButton.DropDown.Items.Add(separator);
            string[] fields;
            char[] fieldSeparators;
            string pluginList = ((AgendaList2)base.BaseObject).BaseApplication.CurrentGlobalniNastaveni.PluginListForMenuItems[((AgendaList2)base.BaseObject).ListObjectName.ToLower()];
            string[] lineSeparators = new string[] { Environment.NewLine };
            // For a line with fields F0, F1 and F2 separated by tabs, the item's Name is formatted
            // from F0, its Text is F1, and its Tag keeps the whole line. PluginMenuItem_Click
            // hands that whole line to RunPlugin.
            foreach (string line in pluginList.Split(lineSeparators, StringSplitOptions.None))
            {
                fieldSeparators = new char[] { '\t' };
                fields = line.Split(fieldSeparators);
                ToolStripMenuItem item = new ToolStripMenuItem();
                // Dispose finds these plugin items again by checking the start of their Name, so
                // this name format and the prefix checked in Dispose must stay in step.
                item.Name = string.Format(StringResources.hic(-1775799290), fields[0]);
                item.Text = fields[1];
                item.Tag = line;
                item.Click += new EventHandler(this.PluginMenuItem_Click);
                base.FilterDropDownButton.DropDown.Items.Add(item);
            }
        }
        // Read once and used to decide whether both purchase-price columns are added, the visible
        // block one and the later one.
        bool allowNakupniCena = ((AgendaList2)base.BaseObject).BaseApplication.CurrentUser.AllowNakupniCena;
        string name = StringResources.hic(-1775799406);
        string text = StringResources.hic(-1775803949);
        // Each column is registered with a field name and a caption from StringResources, a
        // boolean flag and a number. The block up to the custom fields passes true and the later
        // block passes false.
        base.groupGridController.AddColumn(name, text, true, 85);
        name = StringResources.hic(-1775797022);
        text = StringResources.hic(-1775803984);
        base.groupGridController.AddColumn(name, text, true, 200);
        name = StringResources.hic(-1775965011);
        text = StringResources.hic(-1775971004);
        base.groupGridController.AddColumn(name, text, true, 120);
        name = StringResources.hic(-1775796994);
        text = StringResources.hic(-1775803964);
        base.groupGridController.AddColumn(name, text, true, 200);
        name = StringResources.hic(-1775799341);
        text = StringResources.hic(-1775804149);
        // These two columns go through AddSortColumn instead of AddColumn, as does one column in
        // the later block.
        base.groupGridController.AddSortColumn(name, text, true, 105);
        name = StringResources.hic(-1775799367);
        text = StringResources.hic(-1775971054);
        base.groupGridController.AddSortColumn(name, text, true, 105);
        // Companies flagged PlatceDPH get an extra price column here. The next column keeps the
        // same field name but switches caption on the same flag. All price columns pass the same
        // extra format resource to SetColumnInfo.
        if (((AgendaList2)base.BaseObject).BaseApplication.CurrentFirma.PlatceDPH)
        {
            name = StringResources.hic(-1775796366);
            text = StringResources.hic(-1775804315);
            base.groupGridController.SetColumnInfo(name, text, true, 100, StringResources.hic(-1775804292));
        }
        name = StringResources.hic(-1775796381);
        text = ((AgendaList2)base.BaseObject).BaseApplication.CurrentFirma.PlatceDPH ? StringResources.hic(-1775804349) : StringResources.hic(-1775804322);
        base.groupGridController.SetColumnInfo(name, text, true, 100, StringResources.hic(-1775804292));
        if (allowNakupniCena)
        {
            name = StringResources.hic(-1775797087);
            text = StringResources.hic(-1775804354);
            base.groupGridController.SetColumnInfo(name, text, true, 100, StringResources.hic(-1775804292));
        }
        name = StringResources.hic(-1775797057);
        text = StringResources.hic(-1775971072);
        base.groupGridController.AddColumn(name, text, true, 80);
        name = StringResources.hic(-1775964937);
        text = StringResources.hic(-1775970847);
        base.groupGridController.AddColumn(name, text, true, 150);
        name = StringResources.hic(-1775964747);
        text = StringResources.hic(-1775970853);
        base.groupGridController.AddColumn(name, text, true, 100);
        name = StringResources.hic(-1775801966);
        text = StringResources.hic(-1775970908);
        base.groupGridController.AddColumn(name, text, true, 150);
        name = StringResources.hic(-1775780135);
        text = StringResources.hic(-1775970921);
        base.groupGridController.AddColumn(name, text, true, 45);
        name = StringResources.hic(-1775964853);
        text = StringResources.hic(-1775970917);
        base.groupGridController.AddColumn(name, text, false, 130);
        name = StringResources.hic(-1775964870);
        text = StringResources.hic(-1775964870);
        base.groupGridController.AddColumn(name, text, false, 130);
        name = StringResources.hic(-1775964884);
        text = StringResources.hic(-1775971208);
        base.groupGridController.AddSortColumn(name, text, false, 115);
        name = StringResources.hic(-1775964904);
        text = StringResources.hic(-1775971253);
        base.groupGridController.AddColumn(name, text, false, 200);
        name = StringResources.hic(-1775964686);
        text = StringResources.hic(-1775971312);
        base.groupGridController.AddColumn(name, text, false, 100);
        name = StringResources.hic(-1775964690);
        text = StringResources.hic(-1775971075);
        base.groupGridController.AddColumn(name, text, false, 200);
        name = StringResources.hic(-1775964712);
        text = StringResources.hic(-1775971134);
        base.groupGridController.AddColumn(name, text, false, 200);
        name = StringResources.hic(-1775964767);
        text = StringResources.hic(-1775971155);
        base.groupGridController.AddColumn(name, text, false, 100);
        name = StringResources.hic(-1775917512);
        text = StringResources.hic(-1775970442);
        base.groupGridController.AddColumn(name, text, false, 150);
        name = StringResources.hic(-1775797028);
        text = StringResources.hic(-1775804388);
        base.groupGridController.AddColumn(name, text, false, 200);
        name = StringResources.hic(-1775964771);
        text = StringResources.hic(-1775970493);
        base.groupGridController.AddColumn(name, text, false, 200);
        name = StringResources.hic(-1775964791);
        text = StringResources.hic(-1775970544);
        base.groupGridController.AddColumn(name, text, false, 100);
        name = StringResources.hic(-1775965081);
        text = StringResources.hic(-1775970331);
        base.groupGridController.AddColumn(name, text, false, 200);
        name = StringResources.hic(-1775965101);
        text = StringResources.hic(-1775970382);
        base.groupGridController.AddColumn(name, text, false, 200);
        name = StringResources.hic(-1775965106);
        text = StringResources.hic(-1775970427);
        base.groupGridController.AddColumn(name, text, false, 100);
        name = StringResources.hic(-1775965124);
        text = StringResources.hic(-1775970730);
        base.groupGridController.AddColumn(name, text, false, 100);
        name = StringResources.hic(-1775917563);
        text = StringResources.hic(-1775970757);
        base.groupGridController.AddColumn(name, text, false, 150);
        name = StringResources.hic(-1775965142);
        text = StringResources.hic(-1775970564);
        base.groupGridController.AddColumn(name, text, false, 150);
        // The second purchase-price column, in the false block, is also gated by allowNakupniCena,
        // and its caption depends on PlatceDPH.
        if (allowNakupniCena)
        {
            name = StringResources.hic(-1775797090);
            text = ((AgendaList2)base.BaseObject).BaseApplication.CurrentFirma.PlatceDPH ? StringResources.hic(-1775804028) : StringResources.hic(-1775803991);
            base.groupGridController.SetColumnInfo(name, text, false, 130, StringResources.hic(-1775804292));
        }
        name = StringResources.hic(-1775964984);
        text = StringResources.hic(-1775970597);
        base.groupGridController.AddColumn(name, text, false, 200);
        // Adds one column per custom field, running from 1 to UzivatelskePoleMaxCount inclusive:
        // first the DokladGlobalni fields, then the Poptavka ones. With a maximum of 3 this adds
        // six columns, three of each kind; with 0 it adds none. Each name is formatted with its
        // index and each caption comes from GetCustomFieldCaption.
        for (int i = 1; i <= ((AgendaList2)base.BaseObject).BaseApplication.CurrentGlobalniNastaveni.UzivatelskePoleMaxCount; i++)
        {
            name = string.Format(StringResources.hic(-1775970642), i);
            text = ((AgendaList2)base.BaseObject).BaseApplication.CurrentGlobalniNastaveni.GetCustomFieldCaption(UzivatelskePoleEntityTypeEnum.DokladGlobalni, i);
            base.groupGridController.AddColumn(name, text, false, 200);
        }
        for (int j = 1; j <= ((AgendaList2)base.BaseObject).BaseApplication.CurrentGlobalniNastaveni.UzivatelskePoleMaxCount; j++)
        {
            name = string.Format(StringResources.hic(-1775970682), j);
            text = ((AgendaList2)base.BaseObject).BaseApplication.CurrentGlobalniNastaveni.GetCustomFieldCaption(UzivatelskePoleEntityTypeEnum.Poptavka, j);
            base.groupGridController.AddColumn(name, text, false, 200);
        }
        // Hooked only after all columns exist. Dispose removes this handler when
        // groupGridController is not null.
        base.groupGridController.GridView.CustomDrawCell += new RowCellCustomDrawEventHandler(this.OnRowCellCustomDraw);
        // The initial ascending sort uses the same field name resource as the first column
        // registered above.
        this.SetSortColumn(StringResources.hic(-1775799406), ColumnSortOrder.Ascending);
        return true;
    }

    /// <summary>
    /// Each of the five state handlers only forwards its fixed enum value to SetState.
    /// </summary>
    private void StateReceivedMenuItem_Click(object sender, EventArgs e)
    {
        this.SetState(ObjRalsalioPopStavTypeEnum.Prijata);
    }

    private void SetState(ObjRalsalioPopStavTypeEnum state)
    {
        // States are applied to the ids returned by groupGridController.GetSelectedIds(). The list is
        // refreshed only when the manager reports success, so a failed change leaves the grid as
        // it was.
        using (DocumentStateManager manager = new DocumentStateManager(base.BaseObject.BaseApplication, ObjRalsalioPopDokladTypeEnum.Poptavka))
        {
            // The manager is created for the Poptavka document type and disposed by the using
            // block whether or not the change succeeds.
            if (manager.SetStateForDocuments(state, base.groupGridController.GetSelectedIds()))
            {
                this.RefreshList();
            }
        }
    }

    private void StateIncompleteMenuItem_Click(object sender, EventArgs e)
    {
        this.SetState(ObjRalsalioPopStavTypeEnum.Neuplna);
    }

    private void StateTakenOverMenuItem_Click(object sender, EventArgs e)
    {
        this.SetState(ObjRalsalioPopStavTypeEnum.Prevzata);
    }

    private void StateRejectedMenuItem_Click(object sender, EventArgs e)
    {
        this.SetState(ObjRalsalioPopStavTypeEnum.Zamitnuta);
    }

    private void StateCancelledMenuItem_Click(object sender, EventArgs e)
    {
        this.SetState(ObjRalsalioPopStavTypeEnum.Stornovana);
    }

    private void ActionMenuItem_Click(object sender, EventArgs e)
    {
        this.RunAction();
    }

    /// <summary>
    /// The plain action item runs the base export of records.
    /// </summary>
    private void RunAction()
    {
        base.ExportRecords();
    }

    private void RestrictedActionMenuItem_Click(object sender, EventArgs e)
    {
        this.RunRestrictedAction();
    }

    /// <summary>
    /// The restricted action runs the base import of records, and ConfigureGrid hides its menu item
    /// from ReadOnly users.
    /// </summary>
    private void RunRestrictedAction()
    {
        base.ImportRecords();
    }

    private void SalesReportMenuItem_Click(object sender, EventArgs e)
    {
        this.ShowSalesReport();
    }

    /// <summary>
    /// Shows the wait cursor while the report object is created and its editor runs, and disposes
    /// the report before the cursor is reset.
    /// </summary>
    private void ShowSalesReport()
    {
        base.Cursor = Cursors.WaitCursor;
        using (SalesReport report = new SalesReport(base.BaseObject.BaseApplication, base.BaseObject.ListObjectName))
        {
            report.EditInnerObject();
        }
        base.Cursor = Cursors.Default;
    }

    private void OpenOrdersModuleMenuItem_Click(object sender, EventArgs e)
    {
        this.OpenOrdersModule();
    }

    /// <summary>
    /// Asks the owning AgendaList2 to open the Zakazky module. Its menu item is hidden when the
    /// form is modal.
    /// </summary>
    private void OpenOrdersModule()
    {
        ((AgendaList2)base.BaseObject).OpenModule(ProgramModuleEnum.Zakazky);
    }

    /// <summary>
    /// Runs after the base has set button states, so the state submenu follows whatever Enabled
    /// value the Save button ended up with.
    /// </summary>
    protected override void UpdateMenuState()
    {
        base.UpdateMenuState();
        this.changeStateMenuItem.Enabled = base.SaveButton.Enabled;
    }

    /// <summary>
    /// The Tag is the full tab-separated plugin line stored in ConfigureGrid, not just its name
    /// field.
    /// </summary>
    private void PluginMenuItem_Click(object sender, EventArgs e)
    {
        ToolStripItem item = sender as ToolStripItem;
        base.RunPlugin(item.Tag.ToString());
    }

    /// <summary>
    /// Lets the base style the cell first, then overrides the font and colour from the row's Stav.
    /// A row is bolded as overdue only while its state is Prijata or Neuplna and today's date is
    /// strictly after DatumPlatnosti. For example, with DatumPlatnosti on the 10th, a row turns
    /// bold from the 11th, not on the 10th.
    /// </summary>
    protected override void OnRowCellCustomDraw(object sender, RowCellCustomDrawEventArgs e)
    {
        base.OnRowCellCustomDraw(sender, e);
        // The row object is cast to Inquiry and its Stav is read as the state enum. The overdue
        // check reads the row again by the same handle.
        ObjRalsalioPopStavTypeEnum stav = (ObjRalsalioPopStavTypeEnum)(base.groupGridController.GridView.GetRow(e.RowHandle) as Inquiry).Stav;
        if (stav == ObjRalsalioPopStavTypeEnum.Prijata || stav == ObjRalsalioPopStavTypeEnum.Neuplna)
        {
            DateTime now = DateTime.Now;
            if (now.Date > (base.groupGridController.GridView.GetRow(e.RowHandle) as Inquiry).DatumPlatnosti)
            {
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
            }
        }
        // Prevzata has no case here, so those rows keep the colour the base drew. Stornovana
        // rebuilds the font with Strikeout as its only style.
        switch (stav)
        {
            case ObjRalsalioPopStavTypeEnum.Prijata:
                e.Appearance.ForeColor = Color.Blue;
                break;

            case ObjRalsalioPopStavTypeEnum.Neuplna:
                e.Appearance.ForeColor = Color.Fuchsia;
                break;

            case ObjRalsalioPopStavTypeEnum.Zamitnuta:
                e.Appearance.ForeColor = Color.Red;
                break;

            case ObjRalsalioPopStavTypeEnum.Stornovana:
                e.Appearance.ForeColor = Color.Red;
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Strikeout);
                break;
        }
        // Runs last so the focused cell of the focused row is always drawn white, overriding any
        // state colour set above.
        if ((e.RowHandle == base.groupGridController.GridView.FocusedRowHandle) && (e.Column == base.groupGridController.GridView.FocusedColumn))
        {
            e.Appearance.ForeColor = Color.White;
        }
    }

    /// <summary>
    /// After the base hook, a new document is placed in the currently selected group and sheet.
    /// When Edit returns true, the grid refreshes and selects it. The quick-print action runs after
    /// the edit whether or not Edit returned true, and uses the action type the document reports.
    /// </summary>
    protected override void AddRecord()
    {
        base.Cursor = Cursors.WaitCursor;
        base.AddRecord();
        using (DisposeForwardingObject document = new DisposeForwardingObject(((AgendaList2)base.BaseObject).BaseApplication))
        {
            document.Group_ID = base.BaseObject.GetCurrentGroupId(true);
            document.Sheet_ID = base.BaseObject.GetCurrentSheetId();
            document.SupportQuickPrintMode = true;
            if (document.Edit())
            {
                this.RefreshAndSelect(document.ID);
            }
            base.RunQuickPrintAction(document.ID, document.QuickPrintModeActionType, PrintReportTypeEnum.KartaPoptavky, PrintSourceTypeEnum.Card);
        }
        base.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Takes the first selected id of the main grid and passes it to the id overload, which calls
    /// base.EditRecord(id) too, so both base hooks run on this path.
    /// </summary>
    protected override void EditRecord()
    {
        base.EditRecord();
        Guid firstSelectedListItemID = base.BaseObject.GetMainGridSelectedId();
        this.EditRecord(firstSelectedListItemID);
    }

    /// <summary>
    /// Follows the same order as AddRecord: base hook, edit, refresh and select on success, then
    /// the quick-print action keyed to the document id.
    /// </summary>
    protected override void EditRecord(Guid id)
    {
        base.Cursor = Cursors.WaitCursor;
        base.EditRecord(id);
        using (DisposeForwardingObject document = new DisposeForwardingObject(((AgendaList2)base.BaseObject).BaseApplication))
        {
            document.SupportQuickPrintMode = true;
            if (document.Edit(id))
            {
                this.RefreshAndSelect(document.ID);
            }
            base.RunQuickPrintAction(document.ID, document.QuickPrintModeActionType, PrintReportTypeEnum.KartaPoptavky, PrintSourceTypeEnum.Card);
        }
        base.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Create builds a new document from the currently selected one. The copy is shown and selected
    /// only when Create returns true.
    /// </summary>
    protected override void CopyRecord()
    {
        base.Cursor = Cursors.WaitCursor;
        base.CopyRecord();
        using (DisposeForwardingObject document = new DisposeForwardingObject(((AgendaList2)base.BaseObject).BaseApplication))
        {
            document.SupportQuickPrintMode = true;
            if (document.Create(base.BaseObject.GetMainGridSelectedId()))
            {
                this.RefreshAndSelect(document.ID);
            }
            base.RunQuickPrintAction(document.ID, document.QuickPrintModeActionType, PrintReportTypeEnum.KartaPoptavky, PrintSourceTypeEnum.Card);
        }
        base.Cursor = Cursors.Default;
    }

    /// <summary>
    /// The wait cursor is shown only while base.PrepareDelete runs and is reset on both branches.
    /// </summary>
    protected override bool PrepareDelete()
    {
        bool flag = false;
        base.Cursor = Cursors.WaitCursor;
        if (!base.PrepareDelete())
        {
            base.Cursor = Cursors.Default;
            return flag;
        }
        base.Cursor = Cursors.Default;
        return flag;
    }

    /// <summary>
    /// Returns false at once if the base check fails. Otherwise each id is deleted through its own
    /// document object, and the loop stops at the first failure and keeps that document's
    /// ErrorMessage. For ids A, B and C where B fails, A is deleted, anyProcessed becomes true, C
    /// is never tried, the error is shown and the method returns false.
    /// </summary>
    protected override bool DeleteSelected(List<Guid> ids, out bool anyProcessed)
    {
        bool flag = false;
        anyProcessed = false;
        if (!base.DeleteSelected(ids, out anyProcessed))
        {
            return flag;
        }
        bool failed = false;
        string errorMessage = string.Empty;
        foreach (Guid guid in ids)
        {
            using (DisposeForwardingObject document = new DisposeForwardingObject(((AgendaList2)base.BaseObject).BaseApplication))
            {
                if (!document.Delete(guid, false))
                {
                    failed = true;
                    errorMessage = document.ErrorMessage;
                    break;
                }
            }
            // Set only after a successful delete, so it stays false when the first id fails.
            anyProcessed = true;
        }
        if (failed)
        {
            ((AgendaList2)base.BaseObject).BaseApplication.ShowErrorMessage(string.Format(StringResources.hic(-1775798614), errorMessage));
        }
        else
        {
            flag = true;
        }
        return flag;
    }

    /// <summary>
    /// Card printing passes false as the last argument and list printing passes true. The report
    /// and source types also decide how BuildPrintData fills the data set.
    /// </summary>
    private void PrintCardMenuItem_Click(object sender, EventArgs e)
    {
        base.PrintReport(PrintReportTypeEnum.KartaPoptavky, PrintSourceTypeEnum.Card, false);
    }

    private void PrintListMenuItem_Click(object sender, EventArgs e)
    {
        base.PrintReport(PrintReportTypeEnum.SeznamPoptavek, PrintSourceTypeEnum.List, true);
    }

    /// <summary>
    /// Returns false when the base fails. For card output it adds the full table set and collects
    /// external documents; for list output only a header table. Rows for each document go into the
    /// table whose name is also the record-count table. Any failed AppendDocumentRows returns false
    /// with the builder's errorMessage, leaving mailSettings partly filled.
    /// </summary>
    protected override bool BuildPrintData(ref List<Guid> ids, PrintSourceTypeEnum sourceType, PrintReportTypeEnum reportType, out DataSet dataSet, out string errorMessage, PrintSheetTypeEnum sheetType, ref List<Guid> additionalIds, out ReportMailSettings mailSettings)
    {
        bool flag = false;
        errorMessage = string.Empty;
        if (!base.BuildPrintData(ref ids, sourceType, reportType, out dataSet, out errorMessage, sheetType, ref additionalIds, out mailSettings))
        {
            return flag;
        }
        mailSettings.TableNameForRecordCount = StringResources.hic(-1775803949);
        using (ReportBuilder builder = new ReportBuilder(base.BaseObject.BaseApplication, ObjRalsalioPopDokladTypeEnum.Poptavka, sourceType, dataSet))
        {
            if (sourceType == PrintSourceTypeEnum.Card)
            {
                builder.FillReportExternDocumentsList = true;
                builder.AddReportTablesAndRelations();
            }
            else
            {
                builder.AddHeaderTable();
            }
            DataTable dataTable = dataSet.Tables[StringResources.hic(-1775803949)];
            if (base.BaseObject.SupportGroupsAndSheets)
            {
                // For grouped list printing the ids come from each group row through
                // GetGroupRecordIds, and the row's group id is passed along. In every other case
                // the given ids are used with Guid.Empty as the group.
                if (sourceType == PrintSourceTypeEnum.List)
                {
                    foreach (DataRow row in dataSet.Tables[StringResources.hic(-1775797925)].Rows)
                    {
                        foreach (Guid guid in base.GetGroupRecordIds(row, dataSet, StringResources.hic(-1775803949), sheetType))
                        {
                            if (!builder.AppendDocumentRows(dataTable, guid, (Guid)row[StringResources.hic(-1775816048)], ref errorMessage))
                            {
                                return flag;
                            }
                        }
                    }
                }
                else
                {
                    foreach (Guid guid2 in ids)
                    {
                        if (!builder.AppendDocumentRows(dataTable, guid2, Guid.Empty, ref errorMessage))
                        {
                            return flag;
                        }
                    }
                }
            }
            else
            {
                foreach (Guid guid3 in ids)
                {
                    if (!builder.AppendDocumentRows(dataTable, guid3, Guid.Empty, ref errorMessage))
                    {
                        return flag;
                    }
                }
            }
            // Set after all rows are appended, so it reflects the builder's state after the last
            // document.
            mailSettings.BaseNameForEmailAttach = builder.BaseNameForEmailAttach;
            if (sourceType == PrintSourceTypeEnum.Card)
            {
                // Only card output fills the e-mail target. It takes the last customer name and
                // offers the last customer and contact as further addresses.
                mailSettings.ReportEmailAdress = builder.GetLastCustomerName();
                // Each id is added only when it is not Guid.Empty and not already present, so the
                // same customer or contact is never listed twice.
                if ((builder.LastOdberatel_ID != Guid.Empty) && !mailSettings.AdresaListForNextEmailSelect.ContainsKey(builder.LastOdberatel_ID))
                {
                    mailSettings.AdresaListForNextEmailSelect.Add(builder.LastOdberatel_ID, string.Format(StringResources.hic(-1775969941), builder.LastOdberatel_Nazev));
                }
                if ((builder.LastKonPrij_ID != Guid.Empty) && !mailSettings.AdresaListForNextEmailSelect.ContainsKey(builder.LastKonPrij_ID))
                {
                    mailSettings.AdresaListForNextEmailSelect.Add(builder.LastKonPrij_ID, string.Format(StringResources.hic(-1775970028), builder.LastKonPrij_Nazev));
                }
            }
            // ToList copies the builder's external document list into the mail settings before the
            // builder is disposed.
            mailSettings.ReportExternDocumentsList = builder.ReportExternDocumentsList.ToList<string>();
        }
        return true;
    }

    /// <summary>
    /// Handlers are detached only when disposing is true. Plugin items are found by the same name
    /// prefix their names are built with in ConfigureGrid. The components container is disposed
    /// next and the base disposal runs last.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if ((base.FilterDropDownButton != null) && (base.FilterDropDownButton.DropDown.Items != null))
            {
                foreach (ToolStripItem item in base.FilterDropDownButton.DropDown.Items)
                {
                    if (item.Name.StartsWith(StringResources.hic(-1775797802)))
                    {
                        item.Click -= new EventHandler(this.PluginMenuItem_Click);
                    }
                }
            }
            if (this.printCardMenuItem != null)
            {
                this.printCardMenuItem.Click -= new EventHandler(this.PrintCardMenuItem_Click);
            }
            if (this.printListMenuItem != null)
            {
                this.printListMenuItem.Click -= new EventHandler(this.PrintListMenuItem_Click);
            }
            if (this.salesReportMenuItem != null)
            {
                this.salesReportMenuItem.Click -= new EventHandler(this.SalesReportMenuItem_Click);
            }
            if (this.openOrdersModuleMenuItem != null)
            {
                this.openOrdersModuleMenuItem.Click -= new EventHandler(this.OpenOrdersModuleMenuItem_Click);
            }
            if (this.restrictedActionMenuItem != null)
            {
                this.restrictedActionMenuItem.Click -= new EventHandler(this.RestrictedActionMenuItem_Click);
            }
            // Guards against groupGridController being null before the draw handler hooked in
            // ConfigureGrid is removed.
            if (base.groupGridController != null)
            {
                base.groupGridController.GridView.CustomDrawCell -= new RowCellCustomDrawEventHandler(this.OnRowCellCustomDraw);
            }
            if (this.stateReceivedMenuItem != null)
            {
                this.stateReceivedMenuItem.Click -= new EventHandler(this.StateReceivedMenuItem_Click);
            }
            if (this.stateIncompleteMenuItem != null)
            {
                this.stateIncompleteMenuItem.Click -= new EventHandler(this.StateIncompleteMenuItem_Click);
            }
            if (this.stateTakenOverMenuItem != null)
            {
                this.stateTakenOverMenuItem.Click -= new EventHandler(this.StateTakenOverMenuItem_Click);
            }
            if (this.stateRejectedMenuItem != null)
            {
                this.stateRejectedMenuItem.Click -= new EventHandler(this.StateRejectedMenuItem_Click);
            }
            if (this.stateCancelledMenuItem != null)
            {
                this.stateCancelledMenuItem.Click -= new EventHandler(this.StateCancelledMenuItem_Click);
            }
        }
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Only builds the designer layout; menus and columns are added later in ConfigureGrid.
    /// </summary>
    public OfferListForm()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Resizes inherited panels and adds a colour legend to contentPanel. The legend is a
    /// two-column table: a fixed 24-pixel column and a column taking the rest of the width, with
    /// twelve rows. Each state uses a header label spanning both columns in column 0, with its
    /// description in column 1 on the next row, so descriptions sit indented by the fixed column.
    /// The strikeout header font marks cancelled rows and the bold one marks overdue rows, matching
    /// OnRowCellCustomDraw.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(OfferListForm));
        this.receivedDescriptionLabel = new Label();
        this.receivedHeaderLabel = new Label();
        this.incompleteDescriptionLabel = new Label();
        this.incompleteHeaderLabel = new Label();
        this.takenOverDescriptionLabel = new Label();
        this.takenOverHeaderLabel = new Label();
        this.rejectedDescriptionLabel = new Label();
        this.rejectedHeaderLabel = new Label();
        this.cancelledDescriptionLabel = new Label();
        this.cancelledHeaderLabel = new Label();
        this.overdueDescriptionLabel = new Label();
        this.overdueHeaderLabel = new Label();
        this.legendTableLayoutPanel = new TableLayoutPanel();
        this.contentPanel.SuspendLayout();
        this.legendTableLayoutPanel.SuspendLayout();
        this.SuspendLayout();
        this.sheetGridController.Size = new Size(233, 629);
        this.groupGridController.Size = new Size(721, 413);
        this.contentPanel.Controls.Add(this.legendTableLayoutPanel);
        this.contentPanel.Location = new Point(721, 25);
        this.contentPanel.Size = new Size(282, 629);
        this.contentPanel.Controls.SetChildIndex(this.imagePanel, 0);
        this.contentPanel.Controls.SetChildIndex(this.legendTableLayoutPanel, 0);
        this.summaryPanel.Size = new Size(721, 28);
        this.imagePanel.Size = new Size(282, 120);
        this.toolbarImageList.ImageStream = (ImageListStreamer)resources.GetObject(StringResources.hic(-1775797800));
        this.toolbarImageList.Images.SetKeyName(0, StringResources.hic(-1775797827));
        this.toolbarImageList.Images.SetKeyName(1, StringResources.hic(-1775797843));
        this.toolbarImageList.Images.SetKeyName(2, StringResources.hic(-1775797864));
        this.toolbarImageList.Images.SetKeyName(3, StringResources.hic(-1775798155));
        this.toolbarImageList.Images.SetKeyName(4, StringResources.hic(-1775798175));
        this.toolbarImageList.Images.SetKeyName(5, StringResources.hic(-1775798179));
        this.toolbarImageList.Images.SetKeyName(6, StringResources.hic(-1775798217));
        this.toolbarImageList.Images.SetKeyName(7, StringResources.hic(-1775798239));
        this.toolbarImageList.Images.SetKeyName(8, StringResources.hic(-1775798241));
        this.toolbarImageList.Images.SetKeyName(9, StringResources.hic(-1775798263));
        this.toolbarImageList.Images.SetKeyName(10, StringResources.hic(-1775798047));
        this.toolbarImageList.Images.SetKeyName(11, StringResources.hic(-1775798056));
        this.toolbarImageList.Images.SetKeyName(12, StringResources.hic(-1775798093));
        this.toolbarImageList.Images.SetKeyName(13, StringResources.hic(-1775798104));
        this.toolbarImageList.Images.SetKeyName(14, StringResources.hic(-1775798143));
        this.mainTabControl.Size = new Size(721, 128);
        this.receivedDescriptionLabel.AutoSize = true;
        this.receivedDescriptionLabel.Dock = DockStyle.Fill;
        this.receivedDescriptionLabel.ForeColor = Color.Blue;
        this.receivedDescriptionLabel.Location = new Point(34, 28);
        this.receivedDescriptionLabel.Margin = new Padding(0);
        this.receivedDescriptionLabel.Name = StringResources.hic(-1776063393);
        this.receivedDescriptionLabel.Size = new Size(248, 21);
        this.receivedDescriptionLabel.TabIndex = 8;
        this.receivedDescriptionLabel.Text = StringResources.hic(-1776051255);
        this.receivedHeaderLabel.AutoSize = true;
        this.legendTableLayoutPanel.SetColumnSpan(this.receivedHeaderLabel, 2);
        this.receivedHeaderLabel.Dock = DockStyle.Fill;
        this.receivedHeaderLabel.ForeColor = Color.Blue;
        this.receivedHeaderLabel.Location = new Point(10, 10);
        this.receivedHeaderLabel.Margin = new Padding(0);
        this.receivedHeaderLabel.Name = StringResources.hic(-1776063239);
        this.receivedHeaderLabel.Size = new Size(272, 18);
        this.receivedHeaderLabel.TabIndex = 7;
        this.receivedHeaderLabel.Text = StringResources.hic(-1775969886);
        this.incompleteDescriptionLabel.Dock = DockStyle.Fill;
        this.incompleteDescriptionLabel.ForeColor = Color.Fuchsia;
        this.incompleteDescriptionLabel.Location = new Point(34, 67);
        this.incompleteDescriptionLabel.Margin = new Padding(0);
        this.incompleteDescriptionLabel.Name = StringResources.hic(-1776063861);
        this.incompleteDescriptionLabel.Size = new Size(248, 37);
        this.incompleteDescriptionLabel.TabIndex = 14;
        this.incompleteDescriptionLabel.Text = StringResources.hic(-1776051590);
        this.incompleteHeaderLabel.AutoSize = true;
        this.legendTableLayoutPanel.SetColumnSpan(this.incompleteHeaderLabel, 2);
        this.incompleteHeaderLabel.Dock = DockStyle.Fill;
        this.incompleteHeaderLabel.ForeColor = Color.Fuchsia;
        this.incompleteHeaderLabel.Location = new Point(10, 49);
        this.incompleteHeaderLabel.Margin = new Padding(0);
        this.incompleteHeaderLabel.Name = StringResources.hic(-1776062987);
        this.incompleteHeaderLabel.Size = new Size(272, 18);
        this.incompleteHeaderLabel.TabIndex = 13;
        this.incompleteHeaderLabel.Text = StringResources.hic(-1775970174);
        this.takenOverDescriptionLabel.AutoSize = true;
        this.takenOverDescriptionLabel.Dock = DockStyle.Fill;
        this.takenOverDescriptionLabel.ForeColor = Color.Black;
        this.takenOverDescriptionLabel.Location = new Point(34, 122);
        this.takenOverDescriptionLabel.Margin = new Padding(0);
        this.takenOverDescriptionLabel.Name = StringResources.hic(-1776063785);
        this.takenOverDescriptionLabel.Size = new Size(248, 21);
        this.takenOverDescriptionLabel.TabIndex = 16;
        this.takenOverDescriptionLabel.Text = StringResources.hic(-1776051697);
        this.takenOverHeaderLabel.AutoSize = true;
        this.legendTableLayoutPanel.SetColumnSpan(this.takenOverHeaderLabel, 2);
        this.takenOverHeaderLabel.Dock = DockStyle.Fill;
        this.takenOverHeaderLabel.ForeColor = Color.Black;
        this.takenOverHeaderLabel.Location = new Point(10, 104);
        this.takenOverHeaderLabel.Margin = new Padding(0);
        this.takenOverHeaderLabel.Name = StringResources.hic(-1776063854);
        this.takenOverHeaderLabel.Size = new Size(272, 18);
        this.takenOverHeaderLabel.TabIndex = 15;
        this.takenOverHeaderLabel.Text = StringResources.hic(-1775970244);
        this.rejectedDescriptionLabel.AutoSize = true;
        this.rejectedDescriptionLabel.Dock = DockStyle.Fill;
        this.rejectedDescriptionLabel.ForeColor = Color.Red;
        this.rejectedDescriptionLabel.Location = new Point(34, 161);
        this.rejectedDescriptionLabel.Margin = new Padding(0);
        this.rejectedDescriptionLabel.Name = StringResources.hic(-1776063965);
        this.rejectedDescriptionLabel.Size = new Size(248, 21);
        this.rejectedDescriptionLabel.TabIndex = 20;
        this.rejectedDescriptionLabel.Text = StringResources.hic(-1776051500);
        this.rejectedHeaderLabel.AutoSize = true;
        this.legendTableLayoutPanel.SetColumnSpan(this.rejectedHeaderLabel, 2);
        this.rejectedHeaderLabel.Dock = DockStyle.Fill;
        this.rejectedHeaderLabel.ForeColor = Color.Red;
        this.rejectedHeaderLabel.Location = new Point(10, 143);
        this.rejectedHeaderLabel.Margin = new Padding(0);
        this.rejectedHeaderLabel.Name = StringResources.hic(-1775969712);
        this.rejectedHeaderLabel.Size = new Size(272, 18);
        this.rejectedHeaderLabel.TabIndex = 19;
        this.rejectedHeaderLabel.Text = StringResources.hic(-1775969729);
        this.cancelledDescriptionLabel.AutoSize = true;
        this.cancelledDescriptionLabel.Dock = DockStyle.Fill;
        this.cancelledDescriptionLabel.ForeColor = Color.Red;
        this.cancelledDescriptionLabel.Location = new Point(34, 200);
        this.cancelledDescriptionLabel.Margin = new Padding(0);
        this.cancelledDescriptionLabel.Name = StringResources.hic(-1775969655);
        this.cancelledDescriptionLabel.Size = new Size(248, 21);
        this.cancelledDescriptionLabel.TabIndex = 23;
        this.cancelledDescriptionLabel.Text = StringResources.hic(-1776051507);
        this.cancelledHeaderLabel.AutoSize = true;
        this.legendTableLayoutPanel.SetColumnSpan(this.cancelledHeaderLabel, 2);
        this.cancelledHeaderLabel.Dock = DockStyle.Fill;
        this.cancelledHeaderLabel.Font = new Font(StringResources.hic(-1775816343), 9f, FontStyle.Strikeout);
        this.cancelledHeaderLabel.ForeColor = Color.Red;
        this.cancelledHeaderLabel.Location = new Point(10, 182);
        this.cancelledHeaderLabel.Margin = new Padding(0);
        this.cancelledHeaderLabel.Name = StringResources.hic(-1775969595);
        this.cancelledHeaderLabel.Size = new Size(272, 18);
        this.cancelledHeaderLabel.TabIndex = 22;
        this.cancelledHeaderLabel.Text = StringResources.hic(-1775969608);
        this.overdueDescriptionLabel.AutoSize = true;
        this.overdueDescriptionLabel.Dock = DockStyle.Fill;
        this.overdueDescriptionLabel.ForeColor = Color.Black;
        this.overdueDescriptionLabel.Location = new Point(34, 239);
        this.overdueDescriptionLabel.Margin = new Padding(0);
        this.overdueDescriptionLabel.Name = StringResources.hic(-1775968879);
        this.overdueDescriptionLabel.Size = new Size(248, 49);
        this.overdueDescriptionLabel.TabIndex = 28;
        this.overdueDescriptionLabel.Text = StringResources.hic(-1775968884);
        this.overdueHeaderLabel.AutoSize = true;
        this.legendTableLayoutPanel.SetColumnSpan(this.overdueHeaderLabel, 2);
        this.overdueHeaderLabel.Dock = DockStyle.Fill;
        this.overdueHeaderLabel.Font = new Font(StringResources.hic(-1775816343), 9f, FontStyle.Bold);
        this.overdueHeaderLabel.ForeColor = Color.Black;
        this.overdueHeaderLabel.Location = new Point(10, 221);
        this.overdueHeaderLabel.Margin = new Padding(0);
        this.overdueHeaderLabel.Name = StringResources.hic(-1775968826);
        this.overdueHeaderLabel.Size = new Size(272, 18);
        this.overdueHeaderLabel.TabIndex = 27;
        this.overdueHeaderLabel.Text = StringResources.hic(-1775968848);
        this.legendTableLayoutPanel.ColumnCount = 2;
        this.legendTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 24f));
        this.legendTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        this.legendTableLayoutPanel.Controls.Add(this.receivedHeaderLabel, 0, 0);
        this.legendTableLayoutPanel.Controls.Add(this.overdueDescriptionLabel, 1, 11);
        this.legendTableLayoutPanel.Controls.Add(this.receivedDescriptionLabel, 1, 1);
        this.legendTableLayoutPanel.Controls.Add(this.overdueHeaderLabel, 0, 10);
        this.legendTableLayoutPanel.Controls.Add(this.incompleteHeaderLabel, 0, 2);
        this.legendTableLayoutPanel.Controls.Add(this.cancelledDescriptionLabel, 1, 9);
        this.legendTableLayoutPanel.Controls.Add(this.incompleteDescriptionLabel, 1, 3);
        this.legendTableLayoutPanel.Controls.Add(this.cancelledHeaderLabel, 0, 8);
        this.legendTableLayoutPanel.Controls.Add(this.takenOverHeaderLabel, 0, 4);
        this.legendTableLayoutPanel.Controls.Add(this.rejectedDescriptionLabel, 1, 7);
        this.legendTableLayoutPanel.Controls.Add(this.takenOverDescriptionLabel, 1, 5);
        this.legendTableLayoutPanel.Controls.Add(this.rejectedHeaderLabel, 0, 6);
        this.legendTableLayoutPanel.Dock = DockStyle.Top;
        this.legendTableLayoutPanel.Location = new Point(0, 144);
        this.legendTableLayoutPanel.Margin = new Padding(0);
        this.legendTableLayoutPanel.Name = StringResources.hic(-1775883168);
        this.legendTableLayoutPanel.Padding = new Padding(10, 10, 0, 0);
        this.legendTableLayoutPanel.RowCount = 12;
        this.legendTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 18f));
        this.legendTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 21f));
        this.legendTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 18f));
        this.legendTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 37f));
        this.legendTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 18f));
        this.legendTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 21f));
        this.legendTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 18f));
        this.legendTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 21f));
        this.legendTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 18f));
        this.legendTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 21f));
        this.legendTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 18f));
        this.legendTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 37f));
        this.legendTableLayoutPanel.Size = new Size(282, 288);
        this.legendTableLayoutPanel.TabIndex = 29;
        this.AutoScaleDimensions = new SizeF(7f, 15f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(1242, 700);
        this.Name = StringResources.hic(-1776051549);
        this.Text = StringResources.hic(-1776051549);
        this.contentPanel.ResumeLayout(false);
        this.legendTableLayoutPanel.ResumeLayout(false);
        this.legendTableLayoutPanel.PerformLayout();
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Created in ConfigureGrid, unlike the fields below, which exist as soon as the form is
    /// constructed.
    /// </summary>
    private ToolStripMenuItem printCardMenuItem;
    private ToolStripMenuItem printListMenuItem;
    private ToolStripMenuItem actionMenuItem = new ToolStripMenuItem();
    private ToolStripMenuItem restrictedActionMenuItem = new ToolStripMenuItem();
    private ToolStripMenuItem salesReportMenuItem = new ToolStripMenuItem();
    private ToolStripMenuItem openOrdersModuleMenuItem = new ToolStripMenuItem();
    /// <summary>
    /// Parent of the five state items. It has no click handler of its own, and UpdateMenuState
    /// drives its Enabled flag.
    /// </summary>
    private ToolStripMenuItem changeStateMenuItem = new ToolStripMenuItem();
    private ToolStripMenuItem stateReceivedMenuItem = new ToolStripMenuItem();
    private ToolStripMenuItem stateIncompleteMenuItem = new ToolStripMenuItem();
    private ToolStripMenuItem stateTakenOverMenuItem = new ToolStripMenuItem();
    private ToolStripMenuItem stateRejectedMenuItem = new ToolStripMenuItem();
    private ToolStripMenuItem stateCancelledMenuItem = new ToolStripMenuItem();
    private IContainer components;
    /// <summary>
    /// Legend labels placed into legendTableLayoutPanel by InitializeComponent, one header and one
    /// description per state plus the overdue pair.
    /// </summary>
    private Label receivedDescriptionLabel;
    private Label receivedHeaderLabel;
    private Label incompleteDescriptionLabel;
    private Label incompleteHeaderLabel;
    private Label takenOverDescriptionLabel;
    private Label takenOverHeaderLabel;
    private Label rejectedDescriptionLabel;
    private Label rejectedHeaderLabel;
    private Label cancelledDescriptionLabel;
    private Label cancelledHeaderLabel;
    private Label overdueDescriptionLabel;
    private Label overdueHeaderLabel;
    private TableLayoutPanel legendTableLayoutPanel;
}
