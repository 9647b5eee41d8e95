using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;

internal sealed class OrderListForm : BaseDetailForm
{
    private ToolStripMenuItem printCardMenuItem;
    private ToolStripMenuItem printListMenuItem;
    private IContainer components;
    private Label overdueDescriptionLabel;
    private Label overdueTitleLabel;
    private Label cancelledDescriptionLabel;
    private Label cancelledTitleLabel;
    private Label rejectedDescriptionLabel;
    private Label rejectedTitleLabel;
    private Label doneDescriptionLabel;
    private Label doneTitleLabel;
    private Label incompleteDescriptionLabel;
    private Label incompleteTitleLabel;
    private Label confirmedDescriptionLabel;
    private Label confirmedTitleLabel;
    private Label receivedDescriptionLabel;
    private Label receivedTitleLabel;
    private Label partiallyDoneDescriptionLabel;
    private Label partiallyDoneTitleLabel;
    private Label flagDescriptionLabel;
    private Label flagTitleLabel;
    private PictureBox flagPictureBox;
    private TableLayoutPanel legendTableLayoutPanel;
    private ToolStripMenuItem sellerMenuItem = new ToolStripMenuItem();
    private ToolStripMenuItem salesmanMenuItem = new ToolStripMenuItem();
    private ToolStripMenuItem exportMenuItem = new ToolStripMenuItem();
    private ToolStripMenuItem openModuleMenuItem = new ToolStripMenuItem();
    private ToolStripMenuItem changeStateMenuItem = new ToolStripMenuItem();
    private ToolStripMenuItem receivedStateMenuItem = new ToolStripMenuItem();
    private ToolStripMenuItem incompleteStateMenuItem = new ToolStripMenuItem();
    private ToolStripMenuItem confirmedStateMenuItem = new ToolStripMenuItem();
    private ToolStripMenuItem inProgressStateMenuItem = new ToolStripMenuItem();
    private ToolStripMenuItem partiallyDoneStateMenuItem = new ToolStripMenuItem();
    private ToolStripMenuItem doneStateMenuItem = new ToolStripMenuItem();
    private ToolStripMenuItem rejectedStateMenuItem = new ToolStripMenuItem();
    private ToolStripMenuItem cancelledStateMenuItem = new ToolStripMenuItem();

    public OrderListForm()
    {
        InitializeComponent();
    }

    protected override bool ConfigureGrid()
    {
        bool result = false;

        if (!base.ConfigureGrid()) return result;

        FirstActionButton.Text = StringResources.GetString(-1776063623);
        SaveButton.Text = StringResources.GetString(-1776063694);
        flagPictureBox.Image = toolbarImageList.Images[14];

        #region Print menu

        GroupDropDownButton.Visible = true;

        printCardMenuItem = new ToolStripMenuItem();
        printCardMenuItem.Text = StringResources.GetString(-1776063719);
        printCardMenuItem.Click += PrintCardMenuItem_Click;
        GroupDropDownButton.DropDown.Items.Add(printCardMenuItem);

        ToolStripSeparator toolStripSeparator1 = new ToolStripSeparator();
        GroupDropDownButton.DropDown.Items.Add(toolStripSeparator1);

        printListMenuItem = new ToolStripMenuItem();
        printListMenuItem.Text = StringResources.GetString(-1776058877);
        printListMenuItem.Click += PrintListMenuItem_Click;
        GroupDropDownButton.DropDown.Items.Add(printListMenuItem);

        #endregion

        #region Change state menu

        changeStateMenuItem.Text = StringResources.GetString(-1776063519);
        FilterDropDownButton.DropDown.Items.Add(changeStateMenuItem);

        string orderTitle = StringResources.GetString(-1775971732);

        receivedStateMenuItem.Text = string.Format(StringResources.GetString(-1775971765), orderTitle, SettingsContainer.DatabaseSettings.GetStateName(valdatra.ObjRalsalioPopDokladTypeEnum.Objednavka, valdatra.ObjRalsalioPopStavTypeEnum.Prijata));
        receivedStateMenuItem.ForeColor = Color.Blue;
        receivedStateMenuItem.Click += ReceivedStateMenuItem_Click;
        changeStateMenuItem.DropDown.Items.Add(receivedStateMenuItem);

        incompleteStateMenuItem.Text = string.Format(StringResources.GetString(-1775971765), orderTitle, SettingsContainer.DatabaseSettings.GetStateName(valdatra.ObjRalsalioPopDokladTypeEnum.Objednavka, valdatra.ObjRalsalioPopStavTypeEnum.Neuplna));
        incompleteStateMenuItem.ForeColor = Color.Fuchsia;
        incompleteStateMenuItem.Click += IncompleteStateMenuItem_Click;
        changeStateMenuItem.DropDown.Items.Add(incompleteStateMenuItem);

        confirmedStateMenuItem.Text = string.Format(StringResources.GetString(-1775971765), orderTitle, SettingsContainer.DatabaseSettings.GetStateName(valdatra.ObjRalsalioPopDokladTypeEnum.Objednavka, valdatra.ObjRalsalioPopStavTypeEnum.Potvrzena));
        confirmedStateMenuItem.ForeColor = Color.Black;
        confirmedStateMenuItem.Click += ConfirmedStateMenuItem_Click;
        changeStateMenuItem.DropDown.Items.Add(confirmedStateMenuItem);

        inProgressStateMenuItem.Text = string.Format(StringResources.GetString(-1775971765), orderTitle, SettingsContainer.DatabaseSettings.GetStateName(valdatra.ObjRalsalioPopDokladTypeEnum.Objednavka, valdatra.ObjRalsalioPopStavTypeEnum.VyrizujeSe));
        inProgressStateMenuItem.ForeColor = Color.Black;
        inProgressStateMenuItem.Click += InProgressStateMenuItem_Click;
        changeStateMenuItem.DropDown.Items.Add(inProgressStateMenuItem);

        partiallyDoneStateMenuItem.Text = string.Format(StringResources.GetString(-1775971765), orderTitle, SettingsContainer.DatabaseSettings.GetStateName(valdatra.ObjRalsalioPopDokladTypeEnum.Objednavka, valdatra.ObjRalsalioPopStavTypeEnum.CastecneVyrizena));
        partiallyDoneStateMenuItem.ForeColor = Color.FromArgb(248, 152, 23);
        partiallyDoneStateMenuItem.Click += PartiallyDoneStateMenuItem_Click;
        changeStateMenuItem.DropDown.Items.Add(partiallyDoneStateMenuItem);

        doneStateMenuItem.Text = string.Format(StringResources.GetString(-1775971765), orderTitle, SettingsContainer.DatabaseSettings.GetStateName(valdatra.ObjRalsalioPopDokladTypeEnum.Objednavka, valdatra.ObjRalsalioPopStavTypeEnum.Vyrizena));
        doneStateMenuItem.ForeColor = Color.Green;
        doneStateMenuItem.Click += DoneStateMenuItem_Click;
        changeStateMenuItem.DropDown.Items.Add(doneStateMenuItem);

        rejectedStateMenuItem.Text = string.Format(StringResources.GetString(-1775971765), orderTitle, SettingsContainer.DatabaseSettings.GetStateName(valdatra.ObjRalsalioPopDokladTypeEnum.Objednavka, valdatra.ObjRalsalioPopStavTypeEnum.Zamitnuta));
        rejectedStateMenuItem.ForeColor = Color.Red;
        rejectedStateMenuItem.Click += RejectedStateMenuItem_Click;
        changeStateMenuItem.DropDown.Items.Add(rejectedStateMenuItem);

        cancelledStateMenuItem.Text = string.Format(StringResources.GetString(-1775971765), orderTitle, SettingsContainer.DatabaseSettings.GetStateName(valdatra.ObjRalsalioPopDokladTypeEnum.Objednavka, valdatra.ObjRalsalioPopStavTypeEnum.Stornovana));
        cancelledStateMenuItem.ForeColor = Color.Red;
        cancelledStateMenuItem.Click += CancelledStateMenuItem_Click;
        changeStateMenuItem.DropDown.Items.Add(cancelledStateMenuItem);

        if (((OrderSelector)this.BaseObject).BaseApplication.CurrentUser.Objednavka_AR == valdatra.AccessRightsEnum.ReadOnly)
        {
            changeStateMenuItem.Visible = false;
        }

        #endregion

        exportMenuItem.Text = StringResources.GetString(-1775971781);
        exportMenuItem.Image = ImageResources.GetBitmapResource31();
        exportMenuItem.Click += ExportMenuItem_Click;
        FilterDropDownButton.DropDown.Items.Add(exportMenuItem);

        openModuleMenuItem.Text = StringResources.GetString(-1775971826);
        openModuleMenuItem.Image = ImageResources.GetBitmapResource30();
        openModuleMenuItem.Click += OpenModuleMenuItem_Click;
        FilterDropDownButton.DropDown.Items.Add(openModuleMenuItem);
        openModuleMenuItem.Visible = !this.IsFormModal;

        toolStripSeparator1 = new ToolStripSeparator();
        FilterDropDownButton.DropDown.Items.Add(toolStripSeparator1);

        sellerMenuItem.Text = StringResources.GetString(-1776063594);
        sellerMenuItem.Click += SellerMenuItem_Click;
        FilterDropDownButton.DropDown.Items.Add(sellerMenuItem);

        salesmanMenuItem.Text = StringResources.GetString(-1776063606);
        salesmanMenuItem.Click += SalesmanMenuItem_Click;
        FilterDropDownButton.DropDown.Items.Add(salesmanMenuItem);

        if (((OrderSelector)this.BaseObject).BaseApplication.CurrentUser.Objednavka_AR == valdatra.AccessRightsEnum.ReadOnly)
        {
            salesmanMenuItem.Visible = false;
        }

        #region Plugins

        if (((OrderSelector)this.BaseObject).BaseApplication.CurrentGlobalniNastaveni.PluginListForMenuItems.ContainsKey(((OrderSelector)this.BaseObject).ListObjectName.ToLower()))
        {
            toolStripSeparator1 = new ToolStripSeparator();
            FilterDropDownButton.DropDown.Items.Add(toolStripSeparator1);

            string pluginList = ((OrderSelector)this.BaseObject).BaseApplication.CurrentGlobalniNastaveni.PluginListForMenuItems[((OrderSelector)this.BaseObject).ListObjectName.ToLower()];
            string[] lines = pluginList.Split(new[] {Environment.NewLine}, StringSplitOptions.None);
            foreach (string line in lines)
            {
                string[] items = line.Split('\t');

                var pluginToolStripMenuItem = new ToolStripMenuItem();
                pluginToolStripMenuItem.Name = string.Format(StringResources.GetString(-1775799290), items[0]);
                pluginToolStripMenuItem.Text = items[1];
                pluginToolStripMenuItem.Tag = line;

                pluginToolStripMenuItem.Click += PluginMenuItem_Click;

                FilterDropDownButton.DropDown.Items.Add(pluginToolStripMenuItem);
            }
        }

        #endregion

        #region Grid columns

        bool showNakupniCena = ((OrderSelector)this.BaseObject).BaseApplication.CurrentUser.AllowNakupniCena;
        DevExpress.XtraGrid.Columns.GridColumn image = groupGridController.AddGridColumn(StringResources.GetString(-1776063890),
                                           StringResources.GetString(-1776063929), true, 16);
        image.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
        image.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

        image.OptionsColumn.AllowFocus = false;
        image.OptionsColumn.AllowSize = false;

        groupGridController.AddGridColumn(StringResources.GetString(-1775799406), StringResources.GetString(-1775803949), true, 85);
        groupGridController.AddGridColumn(StringResources.GetString(-1775797022), StringResources.GetString(-1775803984), true, 200);
        groupGridController.AddGridColumn(StringResources.GetString(-1775965011), StringResources.GetString(-1775971004), true, 120);
        groupGridController.AddGridColumn(StringResources.GetString(-1775796994), StringResources.GetString(-1775803964), true, 200);
        groupGridController.AddLookupGridColumn(StringResources.GetString(-1775799341), StringResources.GetString(-1775804149), true, 105);
        groupGridController.AddLookupGridColumn(StringResources.GetString(-1775799367), StringResources.GetString(-1775971054), true, 105);

        if (((OrderSelector)this.BaseObject).BaseApplication.CurrentFirma.PlatceDPH)
        {
            groupGridController.AddGridColumn(StringResources.GetString(-1775796366), StringResources.GetString(-1775804315), true, 100, StringResources.GetString(-1775804292));
        }

        groupGridController.AddGridColumn(StringResources.GetString(-1775796381),
                                ((OrderSelector)this.BaseObject).BaseApplication.CurrentFirma.PlatceDPH ? StringResources.GetString(-1775804349) : StringResources.GetString(-1775804322), true, 100, StringResources.GetString(-1775804292));

        if (showNakupniCena)
        {
            groupGridController.AddGridColumn(StringResources.GetString(-1775797087), StringResources.GetString(-1775804354), true, 100, StringResources.GetString(-1775804292));
        }

        groupGridController.AddGridColumn(StringResources.GetString(-1775797057), StringResources.GetString(-1775971072), true, 80);
        groupGridController.AddGridColumn(StringResources.GetString(-1775964937), StringResources.GetString(-1775970847), true, 150);
        groupGridController.AddGridColumn(StringResources.GetString(-1775964747), StringResources.GetString(-1775970853), true, 100);
        groupGridController.AddGridColumn(StringResources.GetString(-1775801966), StringResources.GetString(-1775970908), true, 150);
        groupGridController.AddGridColumn(StringResources.GetString(-1775780135), StringResources.GetString(-1775970921), true, 45);
        groupGridController.AddGridColumn(StringResources.GetString(-1775964853), StringResources.GetString(-1775970917), false, 130);
        groupGridController.AddGridColumn(StringResources.GetString(-1775964870), StringResources.GetString(-1775964870), false, 130);
        groupGridController.AddLookupGridColumn(StringResources.GetString(-1775964884), StringResources.GetString(-1775971208), false, 115);
        groupGridController.AddGridColumn(StringResources.GetString(-1775964904), StringResources.GetString(-1775971253), false, 200);
        groupGridController.AddGridColumn(StringResources.GetString(-1775964686), StringResources.GetString(-1775971312), false, 100);
        groupGridController.AddGridColumn(StringResources.GetString(-1775964690), StringResources.GetString(-1775971075), false, 200);
        groupGridController.AddGridColumn(StringResources.GetString(-1775964712), StringResources.GetString(-1775971134), false, 200);
        groupGridController.AddGridColumn(StringResources.GetString(-1775964767), StringResources.GetString(-1775971155), false, 100);
        groupGridController.AddGridColumn(StringResources.GetString(-1775917512), StringResources.GetString(-1775970442), false, 150);
        groupGridController.AddGridColumn(StringResources.GetString(-1775797028), StringResources.GetString(-1775804388), false, 200);
        groupGridController.AddGridColumn(StringResources.GetString(-1775964771), StringResources.GetString(-1775970493), false, 200);
        groupGridController.AddGridColumn(StringResources.GetString(-1775964791), StringResources.GetString(-1775970544), false, 100);
        groupGridController.AddGridColumn(StringResources.GetString(-1775965081), StringResources.GetString(-1775970331), false, 200);
        groupGridController.AddGridColumn(StringResources.GetString(-1775965101), StringResources.GetString(-1775970382), false, 200);
        groupGridController.AddGridColumn(StringResources.GetString(-1775965106), StringResources.GetString(-1775970427), false, 100);
        groupGridController.AddGridColumn(StringResources.GetString(-1775965124), StringResources.GetString(-1775970730), false, 100);
        groupGridController.AddGridColumn(StringResources.GetString(-1775917563), StringResources.GetString(-1775970757), false, 150);
        groupGridController.AddGridColumn(StringResources.GetString(-1775975202), StringResources.GetString(-1775973555), false, 150);
        groupGridController.AddGridColumn(StringResources.GetString(-1775965142), StringResources.GetString(-1775970564), false, 150);

        if (showNakupniCena)
        {
            groupGridController.AddGridColumn(StringResources.GetString(-1775797090),
                                    ((OrderSelector)this.BaseObject).BaseApplication.CurrentFirma.PlatceDPH ? StringResources.GetString(-1775804028) : StringResources.GetString(-1775803991), false, 130, StringResources.GetString(-1775804292));
        }

        groupGridController.AddGridColumn(StringResources.GetString(-1775964984), StringResources.GetString(-1775970597), false, 200);
        groupGridController.AddGridColumn(StringResources.GetString(-1775975175), StringResources.GetString(-1776060873), true, 100, StringResources.GetString(-1775804292));

        for (int i = 1; i <= ((OrderSelector)this.BaseObject).BaseApplication.CurrentGlobalniNastaveni.UzivatelskePoleMaxCount; i++)
        {
            groupGridController.AddGridColumn(string.Format(StringResources.GetString(-1775970642), i),
                                    ((OrderSelector)this.BaseObject).BaseApplication.CurrentGlobalniNastaveni.GetUzivatelskePoleNazev(valdatra.UzivatelskePoleEntityTypeEnum.DokladGlobalni, i),
                                    false, 200);
        }

        for (int i = 1; i <= ((OrderSelector)this.BaseObject).BaseApplication.CurrentGlobalniNastaveni.UzivatelskePoleMaxCount; i++)
        {
            groupGridController.AddGridColumn(string.Format(StringResources.GetString(-1775970682), i),
                                    ((OrderSelector)this.BaseObject).BaseApplication.CurrentGlobalniNastaveni.GetUzivatelskePoleNazev(valdatra.UzivatelskePoleEntityTypeEnum.Objednavka, i),
                                    false, 200);
        }

        groupGridController.GridView.CustomDrawCell += OnRowCellCustomDraw;

        SetSortColumn(StringResources.GetString(-1775799406), DevExpress.Data.ColumnSortOrder.Ascending);

        #endregion

        result = true;
        return result;
    }

    #region Event handlers

    private void ReceivedStateMenuItem_Click(object sender, EventArgs e)
    {
        ChangeOrderState(valdatra.ObjRalsalioPopStavTypeEnum.Prijata);
    }

    private void IncompleteStateMenuItem_Click(object sender, EventArgs e)
    {
        ChangeOrderState(valdatra.ObjRalsalioPopStavTypeEnum.Neuplna);
    }

    private void ConfirmedStateMenuItem_Click(object sender, EventArgs e)
    {
        ChangeOrderState(valdatra.ObjRalsalioPopStavTypeEnum.Potvrzena);
    }

    private void InProgressStateMenuItem_Click(object sender, EventArgs e)
    {
        ChangeOrderState(valdatra.ObjRalsalioPopStavTypeEnum.VyrizujeSe);
    }

    private void PartiallyDoneStateMenuItem_Click(object sender, EventArgs e)
    {
        ChangeOrderState(valdatra.ObjRalsalioPopStavTypeEnum.CastecneVyrizena);
    }

    private void DoneStateMenuItem_Click(object sender, EventArgs e)
    {
        ChangeOrderState(valdatra.ObjRalsalioPopStavTypeEnum.Vyrizena);
    }

    private void RejectedStateMenuItem_Click(object sender, EventArgs e)
    {
        ChangeOrderState(valdatra.ObjRalsalioPopStavTypeEnum.Zamitnuta);
    }

    private void CancelledStateMenuItem_Click(object sender, EventArgs e)
    {
        ChangeOrderState(valdatra.ObjRalsalioPopStavTypeEnum.Stornovana);
    }

    private void ChangeOrderState(valdatra.ObjRalsalioPopStavTypeEnum newState)
    {
        using (DocumentStateManager stateManager = new DocumentStateManager(this.BaseObject.BaseApplication, valdatra.ObjRalsalioPopDokladTypeEnum.Objednavka))
        {
            if (stateManager.SetStateForDocuments(newState, groupGridController.GetSelectedIds()))
            {
                RefreshList();
            }
        }
    }

    private void SellerMenuItem_Click(object sender, EventArgs e)
    {
        ChangeSeller();
    }

    private void ChangeSeller()
    {
        ExportRecords();
    }

    private void SalesmanMenuItem_Click(object sender, EventArgs e)
    {
        ChangeSalesman();
    }

    private void ChangeSalesman()
    {
        ImportRecords();
    }

    private void ExportMenuItem_Click(object sender, EventArgs e)
    {
        ExportData();
    }

    private void ExportData()
    {
        this.Cursor = Cursors.WaitCursor;

        using (SalesReport report = new SalesReport(this.BaseObject.BaseApplication, this.BaseObject.ListObjectName))
        {
            report.EditInnerObject();
        }

        this.Cursor = Cursors.Default;
    }

    private void OpenModuleMenuItem_Click(object sender, EventArgs e)
    {
        OpenOrdersModule();
    }

    private void OpenOrdersModule()
    {
        ((OrderSelector)this.BaseObject).OpenModule(valdatra.ProgramModuleEnum.Zakazky);
    }

    protected override void UpdateMenuState()
    {
        base.UpdateMenuState();

        changeStateMenuItem.Enabled = SaveButton.Enabled;
    }

    private void PluginMenuItem_Click(object sender, EventArgs e)
    {
        var toolStripItem = sender as ToolStripItem;
        RunPlugin(toolStripItem.Tag.ToString());
    }

    #endregion

    protected override void OnRowCellCustomDraw(object sender, RowCellCustomDrawEventArgs e)
    {
        base.OnRowCellCustomDraw(sender, e);

        valdatra.ObjRalsalioPopStavTypeEnum state = (valdatra.ObjRalsalioPopStavTypeEnum)(groupGridController.GridView.GetRow(e.RowHandle) as Order).Stav;

        // Bold font for orders past their validity
        if (state == valdatra.ObjRalsalioPopStavTypeEnum.Prijata || state == valdatra.ObjRalsalioPopStavTypeEnum.Neuplna || state == valdatra.ObjRalsalioPopStavTypeEnum.Potvrzena)
        {
            if (DateTime.Now.Date > (groupGridController.GridView.GetRow(e.RowHandle) as Order).DatumPlatnosti)
            {
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
            }
        }

        switch (state)
        {
            case valdatra.ObjRalsalioPopStavTypeEnum.Prijata:
                e.Appearance.ForeColor = Color.Blue;
                break;
            case valdatra.ObjRalsalioPopStavTypeEnum.Neuplna:
                e.Appearance.ForeColor = Color.Fuchsia;
                break;
            case valdatra.ObjRalsalioPopStavTypeEnum.CastecneVyrizena:
                e.Appearance.ForeColor = Color.FromArgb(248, 152, 23);
                break;
            case valdatra.ObjRalsalioPopStavTypeEnum.Vyrizena:
                e.Appearance.ForeColor = Color.Green;
                break;
            case valdatra.ObjRalsalioPopStavTypeEnum.Zamitnuta:
                e.Appearance.ForeColor = Color.Red;
                break;
            case valdatra.ObjRalsalioPopStavTypeEnum.Stornovana:
                e.Appearance.ForeColor = Color.Red;
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Strikeout);
                break;
        }

        // White font in the focused cell
        if (e.RowHandle == groupGridController.GridView.FocusedRowHandle && e.Column == groupGridController.GridView.FocusedColumn)
        {
            e.Appearance.ForeColor = Color.White;
        }

        if (e.Column.FieldName == StringResources.GetString(-1776063890))
        {
            int imageIndex = (bool)(groupGridController.GridView.GetRow(e.RowHandle) as DevExpress.Xpo.XPLiteObject).GetMemberValue(StringResources.GetString(-1775974967)) ? 14 : 0;

            if (imageIndex > 0)
            {
                Point position = e.Bounds.Location;
                toolbarImageList.Draw(e.Graphics, position, imageIndex);

                e.Handled = true;
            }
        }
    }

    protected override void AddRecord()
    {
        this.Cursor = Cursors.WaitCursor;

        base.AddRecord();

        using (StateRelay printModeForm = new StateRelay(((OrderSelector)this.BaseObject).BaseApplication))
        {
            printModeForm.Group_ID = BaseObject.GetCurrentGroupId(true);
            printModeForm.Sheet_ID = BaseObject.GetCurrentSheetId();

            printModeForm.SupportQuickPrintMode = true;
            if (printModeForm.Edit())
            {
                RefreshAndSelect(printModeForm.ID);
            }

            RunQuickPrintAction(printModeForm.ID, printModeForm.QuickPrintModeActionType, valdatra.PrintReportTypeEnum.KartaObjednavky, valdatra.PrintSourceTypeEnum.Card);
        }

        this.Cursor = Cursors.Default;
    }

    protected override void EditRecord()
    {
        base.EditRecord();

        EditRecord(this.BaseObject.GetMainGridSelectedId());
    }

    protected override void EditRecord(Guid id)
    {
        this.Cursor = Cursors.WaitCursor;

        base.EditRecord(id);

        using (StateRelay printModeForm = new StateRelay(((OrderSelector)this.BaseObject).BaseApplication))
        {
            printModeForm.SupportQuickPrintMode = true;
            if (printModeForm.Edit(id))
            {
                RefreshAndSelect(printModeForm.ID);
            }

            RunQuickPrintAction(printModeForm.ID, printModeForm.QuickPrintModeActionType, valdatra.PrintReportTypeEnum.KartaObjednavky, valdatra.PrintSourceTypeEnum.Card);
        }

        this.Cursor = Cursors.Default;
    }

    protected override void CopyRecord()
    {
        this.Cursor = Cursors.WaitCursor;

        base.CopyRecord();

        using (StateRelay printModeForm = new StateRelay(((OrderSelector)this.BaseObject).BaseApplication))
        {
            printModeForm.SupportQuickPrintMode = true;
            if (printModeForm.Create(this.BaseObject.GetMainGridSelectedId()))
            {
                RefreshAndSelect(printModeForm.ID);
            }

            RunQuickPrintAction(printModeForm.ID, printModeForm.QuickPrintModeActionType, valdatra.PrintReportTypeEnum.KartaObjednavky, valdatra.PrintSourceTypeEnum.Card);
        }

        this.Cursor = Cursors.Default;
    }

    protected override bool PrepareDelete()
    {
        var result = false;

        this.Cursor = Cursors.WaitCursor;

        if (!base.PrepareDelete())
        {
            this.Cursor = Cursors.Default;
            return result;
        }

        this.Cursor = Cursors.Default;

        return result;
    }

    protected override bool DeleteSelected(List<Guid> documentIDs, out bool documentsChecked)
    {
        bool result = false;
        documentsChecked = false;

        if (!base.DeleteSelected(documentIDs, out documentsChecked)) return result;

        bool hasError = false;
        string errorMessage = string.Empty;

        foreach (Guid documentID in documentIDs)
        {
            using (StateRelay documentForm = new StateRelay(((OrderSelector)this.BaseObject).BaseApplication))
            {
                if (!documentForm.Delete(documentID, false))
                {
                    hasError = true;
                    errorMessage = documentForm.ErrorMessage;
                    break;
                }
            }

            documentsChecked = true;
        }

        if (hasError)
        {
            ((OrderSelector)this.BaseObject).BaseApplication.ShowError(string.Format(StringResources.GetString(-1775798614), errorMessage));
        }
        else
        {
            result = true;
        }

        return result;
    }

    private void PrintCardMenuItem_Click(object sender, EventArgs e)
    {
        PrintReport(valdatra.PrintReportTypeEnum.KartaObjednavky, valdatra.PrintSourceTypeEnum.Card, false);
    }

    private void PrintListMenuItem_Click(object sender, EventArgs e)
    {
        PrintReport(valdatra.PrintReportTypeEnum.SeznamObjednavek, valdatra.PrintSourceTypeEnum.List, true);
    }

    protected override bool BuildPrintData(ref List<Guid> documentIDs,
        valdatra.PrintSourceTypeEnum printSourceType, valdatra.PrintReportTypeEnum printReportType, out DataSet dataAll, out string applicant, valdatra.PrintSheetTypeEnum sheetType, ref List<Guid> sheetIDs,
        out ReportMailSettings reportData)
    {
        bool result = false;

        applicant = string.Empty;

        if (!base.BuildPrintData(ref documentIDs, printSourceType, printReportType, out dataAll, out applicant, sheetType, ref sheetIDs, out reportData))
        {
            return result;
        }

        reportData.TableNameForRecordCount = StringResources.GetString(-1775803949);

        using (ReportBuilder reportDataClass = new ReportBuilder(this.BaseObject.BaseApplication, valdatra.ObjRalsalioPopDokladTypeEnum.Objednavka, printSourceType, dataAll))
        {
            if (printSourceType == valdatra.PrintSourceTypeEnum.Card)
            {
                reportDataClass.FillReportExternDocumentsList = true;
                reportDataClass.AddReportTablesAndRelations();
            }
            else
            {
                reportDataClass.AddHeaderTable();
            }

            var orderTable = dataAll.Tables[StringResources.GetString(-1775803949)];

            if (this.BaseObject.SupportGroupsAndSheets && printSourceType == valdatra.PrintSourceTypeEnum.List)
            {
                foreach (DataRow groupRow in dataAll.Tables[StringResources.GetString(-1775797925)].Rows)
                {
                    foreach (Guid documentID in GetGroupRecordIds(groupRow, dataAll, StringResources.GetString(-1775803949), sheetType))
                    {
                        if (!reportDataClass.AppendDocumentRows(orderTable, documentID, (Guid)groupRow[StringResources.GetString(-1775816048)], ref applicant))
                        {
                            return result;
                        }
                    }
                }
            }
            else
            {
                foreach (Guid documentID in documentIDs)
                {
                    if (!reportDataClass.AppendDocumentRows(orderTable, documentID,
                        new Guid(), ref applicant))
                    {
                        return result;
                    }
                }
            }

            reportData.BaseNameForEmailAttach = reportDataClass.BaseNameForEmailAttach;

            if (printSourceType == valdatra.PrintSourceTypeEnum.Card)
            {
                reportData.ReportEmailAdress = reportDataClass.GetLastCustomerName();

                if (reportDataClass.LastOdberatel_ID != Guid.Empty && !reportData.AdresaListForNextEmailSelect.ContainsKey(reportDataClass.LastOdberatel_ID))
                {
                    reportData.AdresaListForNextEmailSelect.Add(reportDataClass.LastOdberatel_ID, string.Format(StringResources.GetString(-1775969941), reportDataClass.LastOdberatel_Nazev));
                }

                if (reportDataClass.LastKonPrij_ID != Guid.Empty && !reportData.AdresaListForNextEmailSelect.ContainsKey(reportDataClass.LastKonPrij_ID))
                {
                    reportData.AdresaListForNextEmailSelect.Add(reportDataClass.LastKonPrij_ID, string.Format(StringResources.GetString(-1775970028), reportDataClass.LastKonPrij_Nazev));
                }
            }

            reportData.ReportExternDocumentsList = reportDataClass.ReportExternDocumentsList.ToList();
        }

        result = true;

        return result;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (FilterDropDownButton != null && FilterDropDownButton.DropDown.Items != null)
            {
                foreach (ToolStripItem toolStripItem1 in FilterDropDownButton.DropDown.Items)
                {
                    if (toolStripItem1.Name.StartsWith(StringResources.GetString(-1775797802)))
                    {
                        toolStripItem1.Click -= PluginMenuItem_Click;
                    }
                }
            }
            if (this.printCardMenuItem != null)
            {
                printCardMenuItem.Click -= PrintCardMenuItem_Click;
            }
            if (this.printListMenuItem != null)
            {
                printListMenuItem.Click -= PrintListMenuItem_Click;
            }
            if (groupGridController != null)
            {
                groupGridController.GridView.CustomDrawCell -= OnRowCellCustomDraw;
            }
            if (exportMenuItem != null)
            {
                exportMenuItem.Click -= ExportMenuItem_Click;
            }
            if (openModuleMenuItem != null)
            {
                openModuleMenuItem.Click -= OpenModuleMenuItem_Click;
            }
            if (salesmanMenuItem != null)
            {
                salesmanMenuItem.Click -= SalesmanMenuItem_Click;
            }
            if (receivedStateMenuItem != null)
            {
                receivedStateMenuItem.Click -= ReceivedStateMenuItem_Click;
            }
            if (incompleteStateMenuItem != null)
            {
                incompleteStateMenuItem.Click -= IncompleteStateMenuItem_Click;
            }
            if (confirmedStateMenuItem != null)
            {
                confirmedStateMenuItem.Click -= ConfirmedStateMenuItem_Click;
            }
            if (inProgressStateMenuItem != null)
            {
                inProgressStateMenuItem.Click -= InProgressStateMenuItem_Click;
            }
            if (partiallyDoneStateMenuItem != null)
            {
                partiallyDoneStateMenuItem.Click -= PartiallyDoneStateMenuItem_Click;
            }
            if (doneStateMenuItem != null)
            {
                doneStateMenuItem.Click -= DoneStateMenuItem_Click;
            }
            if (rejectedStateMenuItem != null)
            {
                rejectedStateMenuItem.Click -= RejectedStateMenuItem_Click;
            }
            if (cancelledStateMenuItem != null)
            {
                cancelledStateMenuItem.Click -= CancelledStateMenuItem_Click;
            }
        }

        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(OrderListForm));
        overdueDescriptionLabel = new Label();
        overdueTitleLabel = new Label();
        cancelledDescriptionLabel = new Label();
        cancelledTitleLabel = new Label();
        rejectedDescriptionLabel = new Label();
        rejectedTitleLabel = new Label();
        doneDescriptionLabel = new Label();
        doneTitleLabel = new Label();
        incompleteDescriptionLabel = new Label();
        incompleteTitleLabel = new Label();
        confirmedDescriptionLabel = new Label();
        confirmedTitleLabel = new Label();
        receivedDescriptionLabel = new Label();
        receivedTitleLabel = new Label();
        partiallyDoneDescriptionLabel = new Label();
        partiallyDoneTitleLabel = new Label();
        flagDescriptionLabel = new Label();
        flagTitleLabel = new Label();
        flagPictureBox = new PictureBox();
        legendTableLayoutPanel = new TableLayoutPanel();
        contentPanel.SuspendLayout();
        ((ISupportInitialize)(flagPictureBox)).BeginInit();
        legendTableLayoutPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // sheetGridController
        // 
        this.sheetGridController.Size = new Size(233, 759);
        // 
        // groupGridController
        // 
        this.groupGridController.Size = new Size(721, 543);
        // 
        // contentPanel
        // 
        this.contentPanel.Controls.Add(this.legendTableLayoutPanel);
        this.contentPanel.Location = new Point(721, 25);
        this.contentPanel.Size = new Size(282, 759);
        this.contentPanel.Controls.SetChildIndex(this.imagePanel, 0);
        this.contentPanel.Controls.SetChildIndex(this.legendTableLayoutPanel, 0);
        // 
        // summaryPanel
        // 
        this.summaryPanel.Size = new Size(721, 28);
        // 
        // imagePanel
        // 
        this.imagePanel.Size = new Size(282, 120);
        // 
        // toolbarImageList
        // 
        this.toolbarImageList.ImageStream = (ImageListStreamer)resources.GetObject(StringResources.GetString(-1775797800));
        this.toolbarImageList.Images.SetKeyName(0, StringResources.GetString(-1775797827));
        this.toolbarImageList.Images.SetKeyName(1, StringResources.GetString(-1775797843));
        this.toolbarImageList.Images.SetKeyName(2, StringResources.GetString(-1775797864));
        this.toolbarImageList.Images.SetKeyName(3, StringResources.GetString(-1775798155));
        this.toolbarImageList.Images.SetKeyName(4, StringResources.GetString(-1775798175));
        this.toolbarImageList.Images.SetKeyName(5, StringResources.GetString(-1775798179));
        this.toolbarImageList.Images.SetKeyName(6, StringResources.GetString(-1775798217));
        this.toolbarImageList.Images.SetKeyName(7, StringResources.GetString(-1775798239));
        this.toolbarImageList.Images.SetKeyName(8, StringResources.GetString(-1775798241));
        this.toolbarImageList.Images.SetKeyName(9, StringResources.GetString(-1775798263));
        this.toolbarImageList.Images.SetKeyName(10, StringResources.GetString(-1775798047));
        this.toolbarImageList.Images.SetKeyName(11, StringResources.GetString(-1775798056));
        this.toolbarImageList.Images.SetKeyName(12, StringResources.GetString(-1775798093));
        this.toolbarImageList.Images.SetKeyName(13, StringResources.GetString(-1775798104));
        this.toolbarImageList.Images.SetKeyName(14, StringResources.GetString(-1775798143));
        // 
        // mainTabControl
        // 
        this.mainTabControl.Size = new Size(721, 128);
        // 
        // overdueDescriptionLabel
        // 
        this.overdueDescriptionLabel.AutoSize = true;
        this.overdueDescriptionLabel.Dock = DockStyle.Fill;
        this.overdueDescriptionLabel.ForeColor = Color.Black;
        this.overdueDescriptionLabel.Location = new Point(34, 333);
        this.overdueDescriptionLabel.Margin = new Padding(0);
        this.overdueDescriptionLabel.Name = StringResources.GetString(-1775968879);
        this.overdueDescriptionLabel.Size = new Size(248, 37);
        this.overdueDescriptionLabel.TabIndex = 42;
        this.overdueDescriptionLabel.Text = StringResources.GetString(-1775968884);
        // 
        // overdueTitleLabel
        // 
        this.overdueTitleLabel.AutoSize = true;
        legendTableLayoutPanel.SetColumnSpan(this.overdueTitleLabel, 2);
        this.overdueTitleLabel.Dock = DockStyle.Fill;
        this.overdueTitleLabel.Font = new Font(StringResources.GetString(-1775816343), 9F, FontStyle.Bold);
        this.overdueTitleLabel.ForeColor = Color.Black;
        this.overdueTitleLabel.Location = new Point(10, 315);
        this.overdueTitleLabel.Margin = new Padding(0);
        this.overdueTitleLabel.Name = StringResources.GetString(-1775968826);
        this.overdueTitleLabel.Size = new Size(272, 18);
        this.overdueTitleLabel.TabIndex = 41;
        this.overdueTitleLabel.Text = StringResources.GetString(-1775968848);
        // 
        // cancelledDescriptionLabel
        // 
        this.cancelledDescriptionLabel.AutoSize = true;
        this.cancelledDescriptionLabel.Dock = DockStyle.Fill;
        this.cancelledDescriptionLabel.ForeColor = Color.Red;
        this.cancelledDescriptionLabel.Location = new Point(34, 294);
        this.cancelledDescriptionLabel.Margin = new Padding(0);
        this.cancelledDescriptionLabel.Name = StringResources.GetString(-1775969655);
        this.cancelledDescriptionLabel.Size = new Size(248, 21);
        this.cancelledDescriptionLabel.TabIndex = 38;
        this.cancelledDescriptionLabel.Text = StringResources.GetString(-1776063921);
        // 
        // cancelledTitleLabel
        // 
        this.cancelledTitleLabel.AutoSize = true;
        legendTableLayoutPanel.SetColumnSpan(this.cancelledTitleLabel, 2);
        this.cancelledTitleLabel.Dock = DockStyle.Fill;
        this.cancelledTitleLabel.Font = new Font(StringResources.GetString(-1775816343), 9F, FontStyle.Strikeout);
        this.cancelledTitleLabel.ForeColor = Color.Red;
        this.cancelledTitleLabel.Location = new Point(10, 276);
        this.cancelledTitleLabel.Margin = new Padding(0);
        this.cancelledTitleLabel.Name = StringResources.GetString(-1775969595);
        this.cancelledTitleLabel.Size = new Size(272, 18);
        this.cancelledTitleLabel.TabIndex = 37;
        this.cancelledTitleLabel.Text = StringResources.GetString(-1775969608);
        // 
        // rejectedDescriptionLabel
        // 
        this.rejectedDescriptionLabel.AutoSize = true;
        this.rejectedDescriptionLabel.Dock = DockStyle.Fill;
        this.rejectedDescriptionLabel.ForeColor = Color.Red;
        this.rejectedDescriptionLabel.Location = new Point(34, 255);
        this.rejectedDescriptionLabel.Margin = new Padding(0);
        this.rejectedDescriptionLabel.Name = StringResources.GetString(-1776063965);
        this.rejectedDescriptionLabel.Size = new Size(248, 21);
        this.rejectedDescriptionLabel.TabIndex = 36;
        this.rejectedDescriptionLabel.Text = StringResources.GetString(-1776063974);
        // 
        // rejectedTitleLabel
        // 
        this.rejectedTitleLabel.AutoSize = true;
        legendTableLayoutPanel.SetColumnSpan(this.rejectedTitleLabel, 2);
        this.rejectedTitleLabel.Dock = DockStyle.Fill;
        this.rejectedTitleLabel.ForeColor = Color.Red;
        this.rejectedTitleLabel.Location = new Point(10, 237);
        this.rejectedTitleLabel.Margin = new Padding(0);
        this.rejectedTitleLabel.Name = StringResources.GetString(-1776063759);
        this.rejectedTitleLabel.Size = new Size(272, 18);
        this.rejectedTitleLabel.TabIndex = 35;
        this.rejectedTitleLabel.Text = StringResources.GetString(-1775969729);
        // 
        // doneDescriptionLabel
        // 
        this.doneDescriptionLabel.AutoSize = true;
        this.doneDescriptionLabel.Dock = DockStyle.Fill;
        this.doneDescriptionLabel.ForeColor = Color.Green;
        this.doneDescriptionLabel.Location = new Point(34, 216);
        this.doneDescriptionLabel.Margin = new Padding(0);
        this.doneDescriptionLabel.Name = StringResources.GetString(-1776063785);
        this.doneDescriptionLabel.Size = new Size(248, 21);
        this.doneDescriptionLabel.TabIndex = 34;
        this.doneDescriptionLabel.Text = StringResources.GetString(-1776063807);
        // 
        // doneTitleLabel
        // 
        this.doneTitleLabel.AutoSize = true;
        legendTableLayoutPanel.SetColumnSpan(this.doneTitleLabel, 2);
        this.doneTitleLabel.Dock = DockStyle.Fill;
        this.doneTitleLabel.ForeColor = Color.Green;
        this.doneTitleLabel.Location = new Point(10, 198);
        this.doneTitleLabel.Margin = new Padding(0);
        this.doneTitleLabel.Name = StringResources.GetString(-1776063854);
        this.doneTitleLabel.Size = new Size(272, 18);
        this.doneTitleLabel.TabIndex = 33;
        this.doneTitleLabel.Text = StringResources.GetString(-1775969312);
        // 
        // incompleteDescriptionLabel
        // 
        this.incompleteDescriptionLabel.Dock = DockStyle.Fill;
        this.incompleteDescriptionLabel.ForeColor = Color.Fuchsia;
        this.incompleteDescriptionLabel.Location = new Point(34, 67);
        this.incompleteDescriptionLabel.Margin = new Padding(0);
        this.incompleteDescriptionLabel.Name = StringResources.GetString(-1776063861);
        this.incompleteDescriptionLabel.Size = new Size(248, 37);
        this.incompleteDescriptionLabel.TabIndex = 32;
        this.incompleteDescriptionLabel.Text = StringResources.GetString(-1776063132);
        // 
        // incompleteTitleLabel
        // 
        this.incompleteTitleLabel.AutoSize = true;
        legendTableLayoutPanel.SetColumnSpan(this.incompleteTitleLabel, 2);
        this.incompleteTitleLabel.Dock = DockStyle.Fill;
        this.incompleteTitleLabel.ForeColor = Color.Fuchsia;
        this.incompleteTitleLabel.Location = new Point(10, 49);
        this.incompleteTitleLabel.Margin = new Padding(0);
        this.incompleteTitleLabel.Name = StringResources.GetString(-1776062987);
        this.incompleteTitleLabel.Size = new Size(272, 18);
        this.incompleteTitleLabel.TabIndex = 31;
        this.incompleteTitleLabel.Text = StringResources.GetString(-1775970174);
        // 
        // confirmedDescriptionLabel
        // 
        this.confirmedDescriptionLabel.Dock = DockStyle.Fill;
        this.confirmedDescriptionLabel.ForeColor = Color.Black;
        this.confirmedDescriptionLabel.Location = new Point(34, 122);
        this.confirmedDescriptionLabel.Margin = new Padding(0);
        this.confirmedDescriptionLabel.Name = StringResources.GetString(-1776062995);
        this.confirmedDescriptionLabel.Size = new Size(248, 37);
        this.confirmedDescriptionLabel.TabIndex = 30;
        this.confirmedDescriptionLabel.Text = StringResources.GetString(-1776063036);
        // 
        // confirmedTitleLabel
        // 
        this.confirmedTitleLabel.AutoSize = true;
        legendTableLayoutPanel.SetColumnSpan(this.confirmedTitleLabel, 2);
        this.confirmedTitleLabel.Dock = DockStyle.Fill;
        this.confirmedTitleLabel.ForeColor = Color.Black;
        this.confirmedTitleLabel.Location = new Point(10, 104);
        this.confirmedTitleLabel.Margin = new Padding(0);
        this.confirmedTitleLabel.Name = StringResources.GetString(-1776063367);
        this.confirmedTitleLabel.Size = new Size(272, 18);
        this.confirmedTitleLabel.TabIndex = 29;
        this.confirmedTitleLabel.Text = StringResources.GetString(-1775970244);
        // 
        // receivedDescriptionLabel
        // 
        this.receivedDescriptionLabel.AutoSize = true;
        this.receivedDescriptionLabel.Dock = DockStyle.Fill;
        this.receivedDescriptionLabel.ForeColor = Color.Blue;
        this.receivedDescriptionLabel.Location = new Point(34, 28);
        this.receivedDescriptionLabel.Margin = new Padding(0);
        this.receivedDescriptionLabel.Name = StringResources.GetString(-1776063393);
        this.receivedDescriptionLabel.Size = new Size(248, 21);
        this.receivedDescriptionLabel.TabIndex = 28;
        this.receivedDescriptionLabel.Text = StringResources.GetString(-1776063416);
        // 
        // receivedTitleLabel
        // 
        this.receivedTitleLabel.AutoSize = true;
        legendTableLayoutPanel.SetColumnSpan(this.receivedTitleLabel, 2);
        this.receivedTitleLabel.Dock = DockStyle.Fill;
        this.receivedTitleLabel.ForeColor = Color.Blue;
        this.receivedTitleLabel.Location = new Point(10, 10);
        this.receivedTitleLabel.Margin = new Padding(0);
        this.receivedTitleLabel.Name = StringResources.GetString(-1776063239);
        this.receivedTitleLabel.Size = new Size(272, 18);
        this.receivedTitleLabel.TabIndex = 27;
        this.receivedTitleLabel.Text = StringResources.GetString(-1775969886);
        // 
        // partiallyDoneDescriptionLabel
        // 
        this.partiallyDoneDescriptionLabel.AutoSize = true;
        this.partiallyDoneDescriptionLabel.Dock = DockStyle.Fill;
        this.partiallyDoneDescriptionLabel.ForeColor = Color.FromArgb(248, 152, 23);
        this.partiallyDoneDescriptionLabel.Location = new Point(34, 177);
        this.partiallyDoneDescriptionLabel.Margin = new Padding(0);
        this.partiallyDoneDescriptionLabel.Name = StringResources.GetString(-1776063279);
        this.partiallyDoneDescriptionLabel.Size = new Size(248, 21);
        this.partiallyDoneDescriptionLabel.TabIndex = 44;
        this.partiallyDoneDescriptionLabel.Text = StringResources.GetString(-1776063309);
        // 
        // partiallyDoneTitleLabel
        // 
        this.partiallyDoneTitleLabel.AutoSize = true;
        legendTableLayoutPanel.SetColumnSpan(this.partiallyDoneTitleLabel, 2);
        this.partiallyDoneTitleLabel.Dock = DockStyle.Fill;
        this.partiallyDoneTitleLabel.ForeColor = Color.FromArgb(248, 152, 23);
        this.partiallyDoneTitleLabel.Location = new Point(10, 159);
        this.partiallyDoneTitleLabel.Margin = new Padding(0);
        this.partiallyDoneTitleLabel.Name = StringResources.GetString(-1776062606);
        this.partiallyDoneTitleLabel.Size = new Size(272, 18);
        this.partiallyDoneTitleLabel.TabIndex = 43;
        this.partiallyDoneTitleLabel.Text = StringResources.GetString(-1776062637);
        // 
        // flagDescriptionLabel
        // 
        this.flagDescriptionLabel.AutoSize = true;
        this.flagDescriptionLabel.Dock = DockStyle.Fill;
        this.flagDescriptionLabel.ForeColor = Color.Black;
        this.flagDescriptionLabel.Location = new Point(34, 388);
        this.flagDescriptionLabel.Margin = new Padding(0);
        this.flagDescriptionLabel.Name = StringResources.GetString(-1775820265);
        this.flagDescriptionLabel.Size = new Size(248, 65);
        this.flagDescriptionLabel.TabIndex = 46;
        this.flagDescriptionLabel.Text = StringResources.GetString(-1776061757);
        // 
        // flagTitleLabel
        // 
        this.flagTitleLabel.AutoSize = true;
        this.flagTitleLabel.Dock = DockStyle.Fill;
        this.flagTitleLabel.Font = new Font(StringResources.GetString(-1775816343), 9F);
        this.flagTitleLabel.ForeColor = Color.Black;
        this.flagTitleLabel.Location = new Point(34, 370);
        this.flagTitleLabel.Margin = new Padding(0);
        this.flagTitleLabel.Name = StringResources.GetString(-1775820187);
        this.flagTitleLabel.Size = new Size(248, 18);
        this.flagTitleLabel.TabIndex = 45;
        this.flagTitleLabel.Text = StringResources.GetString(-1776085982);
        // 
        // flagPictureBox
        // 
        this.flagPictureBox.Dock = DockStyle.Fill;
        this.flagPictureBox.Location = new Point(10, 370);
        this.flagPictureBox.Margin = new Padding(0);
        this.flagPictureBox.Name = StringResources.GetString(-1776062644);
        this.flagPictureBox.Size = new Size(24, 18);
        this.flagPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
        this.flagPictureBox.TabIndex = 47;
        this.flagPictureBox.TabStop = false;
        // 
        // legendTableLayoutPanel
        // 
        this.legendTableLayoutPanel.ColumnCount = 2;
        this.legendTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 24F));
        this.legendTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.legendTableLayoutPanel.Controls.Add(this.flagDescriptionLabel, 1, 17);
        this.legendTableLayoutPanel.Controls.Add(this.receivedTitleLabel, 0, 0);
        this.legendTableLayoutPanel.Controls.Add(this.receivedDescriptionLabel, 1, 1);
        this.legendTableLayoutPanel.Controls.Add(this.flagTitleLabel, 1, 16);
        this.legendTableLayoutPanel.Controls.Add(this.flagPictureBox, 0, 16);
        this.legendTableLayoutPanel.Controls.Add(this.incompleteTitleLabel, 0, 2);
        this.legendTableLayoutPanel.Controls.Add(this.incompleteDescriptionLabel, 1, 3);
        this.legendTableLayoutPanel.Controls.Add(this.overdueDescriptionLabel, 1, 15);
        this.legendTableLayoutPanel.Controls.Add(this.partiallyDoneDescriptionLabel, 1, 7);
        this.legendTableLayoutPanel.Controls.Add(this.overdueTitleLabel, 0, 14);
        this.legendTableLayoutPanel.Controls.Add(this.confirmedTitleLabel, 0, 4);
        this.legendTableLayoutPanel.Controls.Add(this.cancelledDescriptionLabel, 1, 13);
        this.legendTableLayoutPanel.Controls.Add(this.partiallyDoneTitleLabel, 0, 6);
        this.legendTableLayoutPanel.Controls.Add(this.cancelledTitleLabel, 0, 12);
        this.legendTableLayoutPanel.Controls.Add(this.confirmedDescriptionLabel, 1, 5);
        this.legendTableLayoutPanel.Controls.Add(this.rejectedDescriptionLabel, 1, 11);
        this.legendTableLayoutPanel.Controls.Add(this.doneTitleLabel, 0, 8);
        this.legendTableLayoutPanel.Controls.Add(this.rejectedTitleLabel, 0, 10);
        this.legendTableLayoutPanel.Controls.Add(this.doneDescriptionLabel, 1, 9);
        this.legendTableLayoutPanel.Dock = DockStyle.Top;
        this.legendTableLayoutPanel.Location = new Point(0, 144);
        this.legendTableLayoutPanel.Margin = new Padding(0);
        this.legendTableLayoutPanel.Name = StringResources.GetString(-1775883168);
        this.legendTableLayoutPanel.Padding = new Padding(10, 10, 0, 0);
        this.legendTableLayoutPanel.RowCount = 18;
        this.legendTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
        this.legendTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 21F));
        this.legendTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
        this.legendTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 37F));
        this.legendTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
        this.legendTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 37F));
        this.legendTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
        this.legendTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 21F));
        this.legendTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
        this.legendTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 21F));
        this.legendTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
        this.legendTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 21F));
        this.legendTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
        this.legendTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 21F));
        this.legendTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
        this.legendTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 37F));
        this.legendTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
        this.legendTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 37F));
        this.legendTableLayoutPanel.Size = new Size(282, 453);
        this.legendTableLayoutPanel.TabIndex = 48;
        // 
        // OrderListForm
        // 
        this.AutoScaleDimensions = new SizeF(7F, 15F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(1242, 830);
        this.Name = StringResources.GetString(-1776062688);
        this.Text = StringResources.GetString(-1776062688);
        this.contentPanel.ResumeLayout(false);
        ((ISupportInitialize)(flagPictureBox)).EndInit();
        legendTableLayoutPanel.ResumeLayout(false);
        legendTableLayoutPanel.PerformLayout();
        this.ResumeLayout(false);
    }
}
