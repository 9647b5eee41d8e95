/*
 * Offer list form built on the shared detail-list base. ConfigureGrid adds the print, state,
 * sales-report and plug-in menu items and the grid columns, and the record overrides open the
 * offer document for new, edit, copy and delete. A single switch gives the state colours for both
 * the change-state menu items and the painted grid cells, so a state looks the same in both
 * places. BuildPrintData extends the base data set with the offer tables from ReportBuilder and
 * fills the mail settings for a card print. Deletion and state changes act on the rows selected in
 * the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;
using valdatra;

/// <summary>
/// List of the offers (AgendaListModule3): new, edit, copy and delete through the offer document
/// (ApplyStateForm), the offer states, card and list print, the offers' sales report, and the
/// plug-in commands of the list. Rows are coloured by state.
/// </summary>
internal sealed class OfferListForm2 : BaseDetailForm
{
    /// <summary>
    /// Fixes the order of the items in the change-state submenu.
    /// </summary>
    private static readonly ObjRalsalioPopStavTypeEnum[] States =
    {
        ObjRalsalioPopStavTypeEnum.Rozpracovana,
        ObjRalsalioPopStavTypeEnum.Odeslana,
        ObjRalsalioPopStavTypeEnum.Korekce,
        ObjRalsalioPopStavTypeEnum.BezReakce,
        ObjRalsalioPopStavTypeEnum.ZvolenaJinaVarianta,
        ObjRalsalioPopStavTypeEnum.Uzavrena,
        ObjRalsalioPopStavTypeEnum.Zamitnuta,
        ObjRalsalioPopStavTypeEnum.Stornovana
    };

    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Kept as a field because UpdateMenuState enables and disables it after ConfigureGrid has
    /// filled it.
    /// </summary>
    private ToolStripMenuItem changeStateMenuItem = new ToolStripMenuItem();

    public OfferListForm2()
    {
        InitializeComponent();
    }

    private AgendaListModule3 Offers
    {
        get { return (AgendaListModule3)BaseObject; }
    }

    protected override bool ConfigureGrid()
    {
        // When the base set-up fails, none of the offer menus or columns are added.
        if (!base.ConfigureGrid())
            return false;

        GroupDropDownButton.Visible = true;
        // The card print and the list print pass different report and source types. Only the list
        // print passes true as its last argument.
        AddMenuItem(GroupDropDownButton, StringResources.GetString(-1776063719), delegate { PrintReport(PrintReportTypeEnum.KartaNabidky, PrintSourceTypeEnum.Card, false); });
        GroupDropDownButton.DropDown.Items.Add(new ToolStripSeparator());
        AddMenuItem(GroupDropDownButton, StringResources.GetString(-1776058877), delegate { PrintReport(PrintReportTypeEnum.SeznamNabidek, PrintSourceTypeEnum.List, true); });

        changeStateMenuItem.Text = StringResources.GetString(-1776063519);
        FilterDropDownButton.DropDown.Items.Add(changeStateMenuItem);
        string title = StringResources.GetString(-1775971732);
        foreach (ObjRalsalioPopStavTypeEnum state in States)
        {
            // Each click handler captures its own copy of the state it sets.
            ObjRalsalioPopStavTypeEnum newState = state;
            ToolStripMenuItem item = new ToolStripMenuItem(string.Format(StringResources.GetString(-1775971765), title, SettingsContainer.DatabaseSettings.GetStateName(ObjRalsalioPopDokladTypeEnum.Nabidka, state)));
            item.ForeColor = StateColor(state);
            item.Click += delegate { ChangeState(newState); };
            changeStateMenuItem.DropDown.Items.Add(item);
        }
        // Users whose Nabidka_AR right is ReadOnly do not see the submenu at all. For everyone
        // else, UpdateMenuState still ties its enabled state to the save button.
        changeStateMenuItem.Visible = Offers.BaseApplication.CurrentUser.Nabidka_AR != AccessRightsEnum.ReadOnly;

        AddMenuItem(FilterDropDownButton, StringResources.GetString(-1775971781), delegate { ShowSalesReport(); });

        // Plug-in commands of this list: one line each, name and caption separated by a tab.
        if (Offers.BaseApplication.CurrentGlobalniNastaveni.PluginListForMenuItems.ContainsKey(Offers.ListObjectName.ToLower()))
        {
            FilterDropDownButton.DropDown.Items.Add(new ToolStripSeparator());
            // The plug-in map is keyed by the list object name in lower case, both in the lookup
            // above and here.
            string pluginList = Offers.BaseApplication.CurrentGlobalniNastaveni.PluginListForMenuItems[Offers.ListObjectName.ToLower()];
            foreach (string line in pluginList.Split(new[] { Environment.NewLine }, StringSplitOptions.None))
            {
                // items[0] goes into the menu item's name and items[1] becomes its caption. The
                // whole line, not just the name, is handed to RunPlugin when the item is clicked.
                string[] items = line.Split('\t');
                string pluginLine = line;
                ToolStripMenuItem item = AddMenuItem(FilterDropDownButton, items[1], delegate { RunPlugin(pluginLine); });
                item.Name = string.Format(StringResources.GetString(-1775799290), items[0]);
            }
        }

        // Five columns bound by field name. The document number column is also set as the
        // ascending sort column below.
        groupGridController.AddColumn("CisloDokladu", StringResources.GetString(-1775803949), true, 85);
        groupGridController.AddColumn("Odberatel_Nazev", StringResources.GetString(-1775803984), true, 200);
        groupGridController.AddColumn("Popis", StringResources.GetString(-1775803964), true, 200);
        groupGridController.AddColumn("DatumVystaveni", StringResources.GetString(-1775804149), true, 105);
        groupGridController.AddColumn("DatumPlatnosti", StringResources.GetString(-1775971054), true, 105);
        // Cell painting goes through OnRowCellCustomDraw, which colours each row by its offer
        // state.
        groupGridController.GridView.CustomDrawCell += OnRowCellCustomDraw;
        SetSortColumn("CisloDokladu", ColumnSortOrder.Ascending);
        return true;
    }

    private ToolStripMenuItem AddMenuItem(ToolStripDropDownItem parent, string text, EventHandler click)
    {
        ToolStripMenuItem item = new ToolStripMenuItem(text);
        item.Click += click;
        parent.DropDown.Items.Add(item);
        return item;
    }

    private static Color StateColor(ObjRalsalioPopStavTypeEnum state)
    {
        // Odeslana is blue, Uzavrena green, and Zamitnuta and Stornovana red. Every other state,
        // Korekce for example, stays black.
        switch (state)
        {
            case ObjRalsalioPopStavTypeEnum.Odeslana:
                return Color.Blue;
            case ObjRalsalioPopStavTypeEnum.Uzavrena:
                return Color.Green;
            case ObjRalsalioPopStavTypeEnum.Zamitnuta:
            case ObjRalsalioPopStavTypeEnum.Stornovana:
                return Color.Red;
            default:
                return Color.Black;
        }
    }

    private void ChangeState(ObjRalsalioPopStavTypeEnum state)
    {
        using (DocumentStateManager manager = new DocumentStateManager(Offers.BaseApplication, ObjRalsalioPopDokladTypeEnum.Nabidka))
        {
            // The new state goes to every selected offer in one call. The list is reloaded only
            // when the manager reports success.
            if (manager.SetStateForDocuments(state, groupGridController.GetSelectedIds()))
                RefreshList();
        }
    }

    private void ShowSalesReport()
    {
        // The wait cursor covers the report's construction and the whole edit session.
        Cursor = Cursors.WaitCursor;
        using (SalesReport report = new SalesReport(Offers.BaseApplication, Offers.ListObjectName))
        {
            report.EditInnerObject();
        }
        Cursor = Cursors.Default;
    }

    protected override void OnRowCellCustomDraw(object sender, RowCellCustomDrawEventArgs e)
    {
        // The base drawing runs first and the state colours then override it. Rows that are not
        // Offer objects keep the base look.
        base.OnRowCellCustomDraw(sender, e);
        Offer offer = groupGridController.GridView.GetRow(e.RowHandle) as Offer;
        if (offer == null)
            return;
        ObjRalsalioPopStavTypeEnum state = (ObjRalsalioPopStavTypeEnum)offer.Stav;
        e.Appearance.ForeColor = StateColor(state);
        // Cancelled offers are also struck through, on top of the red colour.
        if (state == ObjRalsalioPopStavTypeEnum.Stornovana)
            e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Strikeout);
        // The focused cell is drawn white whatever its state, so its text stays readable on the
        // focus highlight.
        if (e.RowHandle == groupGridController.GridView.FocusedRowHandle && e.Column == groupGridController.GridView.FocusedColumn)
            e.Appearance.ForeColor = Color.White;
    }

    protected override void UpdateMenuState()
    {
        base.UpdateMenuState();
        changeStateMenuItem.Enabled = SaveButton.Enabled;
    }

    protected override void AddRecord()
    {
        Cursor = Cursors.WaitCursor;
        base.AddRecord();
        using (ApplyStateForm document = new ApplyStateForm(Offers.BaseApplication))
        {
            // A new offer starts in the group and sheet currently chosen in the list.
            document.Group_ID = BaseObject.GetCurrentGroupId(true);
            document.Sheet_ID = BaseObject.GetCurrentSheetId();
            // The list is reloaded and the new offer selected only when Edit returns true.
            if (document.Edit())
                RefreshAndSelect(document.ID);
        }
        Cursor = Cursors.Default;
    }

    protected override void EditRecord()
    {
        base.EditRecord();
        // Takes the selected row's ID and goes through the Guid overload, so both base EditRecord
        // methods run.
        EditRecord(BaseObject.GetMainGridSelectedId());
    }

    protected override void EditRecord(Guid id)
    {
        Cursor = Cursors.WaitCursor;
        base.EditRecord(id);
        using (ApplyStateForm document = new ApplyStateForm(Offers.BaseApplication))
        {
            if (document.Edit(id))
                RefreshAndSelect(document.ID);
        }
        Cursor = Cursors.Default;
    }

    protected override void CopyRecord()
    {
        Cursor = Cursors.WaitCursor;
        base.CopyRecord();
        using (ApplyStateForm document = new ApplyStateForm(Offers.BaseApplication))
        {
            // Create builds a new offer from the selected one, and the copy, not the source, is
            // selected afterwards.
            if (document.Create(BaseObject.GetMainGridSelectedId()))
                RefreshAndSelect(document.ID);
        }
        Cursor = Cursors.Default;
    }

    /// <summary>
    /// Print data of the offers: the report tables of ReportBuilder (all of them for a card print,
    /// the header table for a list), one row per offer, by sheet for a list print.
    /// </summary>
    protected override bool BuildPrintData(ref List<Guid> ids, PrintSourceTypeEnum sourceType, PrintReportTypeEnum reportType, out DataSet dataSet, out string errorMessage, PrintSheetTypeEnum sheetType, ref List<Guid> sheetIds, out ReportMailSettings mailSettings)
    {
        if (!base.BuildPrintData(ref ids, sourceType, reportType, out dataSet, out errorMessage, sheetType, ref sheetIds, out mailSettings))
            return false;
        // The same resource string names the offers table in the data set and the table whose rows
        // the mail settings count.
        string tableName = StringResources.GetString(-1775803949);
        mailSettings.TableNameForRecordCount = tableName;
        using (ReportBuilder builder = new ReportBuilder(Offers.BaseApplication, ObjRalsalioPopDokladTypeEnum.Nabidka, sourceType, dataSet))
        {
            // A card print gets all report tables and relations plus the list of external
            // documents. A list print gets only the header table.
            if (sourceType == PrintSourceTypeEnum.Card)
            {
                builder.FillReportExternDocumentsList = true;
                builder.AddReportTablesAndRelations();
            }
            else
            {
                builder.AddHeaderTable();
            }
            DataTable table = dataSet.Tables[tableName];
            // When groups and sheets are supported, a list print walks the sheet rows and adds
            // each sheet's records with that sheet's ID, so rows follow the sheets rather than the
            // ids passed in. Otherwise the ids are added in their given order with an empty sheet
            // ID.
            if (BaseObject.SupportGroupsAndSheets && sourceType == PrintSourceTypeEnum.List)
            {
                foreach (DataRow sheetRow in dataSet.Tables[StringResources.GetString(-1775797925)].Rows)
                {
                    foreach (Guid id in GetGroupRecordIds(sheetRow, dataSet, tableName, sheetType))
                    {
                        // The first record that fails ends the print, and errorMessage keeps
                        // whatever the builder wrote into it.
                        if (!builder.AppendDocumentRows(table, id, (Guid)sheetRow[StringResources.GetString(-1775816048)], ref errorMessage))
                            return false;
                    }
                }
            }
            else
            {
                foreach (Guid id in ids)
                {
                    if (!builder.AppendDocumentRows(table, id, Guid.Empty, ref errorMessage))
                        return false;
                }
            }
            mailSettings.BaseNameForEmailAttach = builder.BaseNameForEmailAttach;
            if (sourceType == PrintSourceTypeEnum.Card)
            {
                // Only a card print fills in the mail address and the extra addresses to choose
                // from for the next mail.
                mailSettings.ReportEmailAdress = builder.GetLastCustomerName();
                // Entries are keyed by ID. An empty ID, or one already in the list, is skipped, so
                // a repeated print adds nothing twice.
                if (builder.LastOdberatel_ID != Guid.Empty && !mailSettings.AdresaListForNextEmailSelect.ContainsKey(builder.LastOdberatel_ID))
                    mailSettings.AdresaListForNextEmailSelect.Add(builder.LastOdberatel_ID, string.Format(StringResources.GetString(-1775969941), builder.LastOdberatel_Nazev));
                if (builder.LastKonPrij_ID != Guid.Empty && !mailSettings.AdresaListForNextEmailSelect.ContainsKey(builder.LastKonPrij_ID))
                    mailSettings.AdresaListForNextEmailSelect.Add(builder.LastKonPrij_ID, string.Format(StringResources.GetString(-1775970028), builder.LastKonPrij_Nazev));
            }
            // ToList copies the items into a new list, so the mail settings do not share the
            // builder's collection, and the builder is disposed when this block ends.
            mailSettings.ReportExternDocumentsList = builder.ReportExternDocumentsList.ToList();
        }
        return true;
    }

    /// <summary>Deletes the offers in order; the first failure stops and is shown.</summary>
    protected override bool DeleteSelected(List<Guid> ids, out bool changed)
    {
        if (!base.DeleteSelected(ids, out changed))
            return false;
        // Each offer is deleted through its own document. With three selected and the second
        // failing, the first stays deleted and changed is true. The third is not tried, and false
        // is returned after the error box.
        foreach (Guid id in ids)
        {
            using (ApplyStateForm document = new ApplyStateForm(Offers.BaseApplication))
            {
                if (!document.Delete(id, false))
                {
                    Offers.BaseApplication.ShowError(string.Format(StringResources.GetString(-1775798614), document.ErrorMessage));
                    return false;
                }
            }
            changed = true;
        }
        return true;
    }

    /// <summary>
    /// Disposes the designer container, then the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        AutoScaleMode = AutoScaleMode.Font;
        Name = "OfferListForm2";
    }
}
