/*
 * Shows job orders in a DevExpress grid, paints state icons into two pinned columns, colours row
 * text by rating and builds report data for printing. ConfigureGrid adds the toolbar items, the
 * columns and the rating style map, and OnRowCellCustomDraw reads formatStyles and stateImageList
 * for each painted cell. Add, edit and copy each wrap a short-lived InquiryRecord that is disposed
 * in a finally block, and they refresh the grid onto its Id when the operation reports success.
 * Delete works through one record object per id. BuildPrintData creates three linked tables and
 * fills them through FillRecordRows, group by group when a list is printed with groups and sheets.
 * The memo and related-document tab controls are built the first time their tab is selected and
 * only reloaded after that.
 */
#region << Using >>
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.Text;
using System.Collections.Generic;
using System.Globalization;

using DevExpress.Utils;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Xpo;

using valdatra;
#endregion

/// <summary>
/// Grid of job orders with deadline and order-state icons, rating-based text colours and a legend.
/// Creation, copying, removal, printing, e-mail and add-in commands are added to the inherited
/// toolbars in ConfigureGrid.
/// </summary>
internal sealed class OrderListView : BaseDetailForm
{
    /// <summary>
    /// printCardMenuItem and printListMenuItem stay null until ConfigureGrid creates them, which is
    /// why Dispose tests them for null before unhooking Click.
    /// </summary>
    private ToolStripMenuItem printCardMenuItem;
    private ToolStripMenuItem printListMenuItem;
    /// <summary>
    /// Created at construction; ConfigureGrid gives it its text and handler and appends it to the
    /// filter drop-down after a separator.
    /// </summary>
    private ToolStripMenuItem emailMenuItem = new ToolStripMenuItem();
    /// <summary>
    /// Each click copies its Checked state into VcetneUzavrenychFilter on the action object.
    /// </summary>
    private ToolStripButton includeClosedButton = new ToolStripButton();

    /// <summary>
    /// Both pages are added in AddTabPages, and OnTabSelected compares the selected tab against
    /// these references to decide what to load.
    /// </summary>
    private TabPage memoTabPage;
    private TabPage relatedDocumentsTabPage;
    /// <summary>
    /// memoViewer and relatedDocumentsEditor stay null until their tab is first selected. The null
    /// test in ShowMemo and ShowRelatedDocuments decides between building the control and only
    /// reloading it.
    /// </summary>
    private MemoViewer memoViewer;
    private RelatedDocumentsEditor relatedDocumentsEditor;
    /// <summary>
    /// Keys are each style's Expression1 parsed as an integer.
    /// </summary>
    private Dictionary<int, ColumnStyleObject> formatStyles;
    /// <summary>
    /// Designer container. stateImageList is registered in it, so disposing components in Dispose
    /// also releases that image list.
    /// </summary>
    private IContainer components;
    /// <summary>
    /// Holds five icons at indexes 0 to 4, loaded from the form's resources in InitializeComponent.
    /// </summary>
    private ImageList stateImageList;
    /// <summary>
    /// Icon and caption pairs, laid out by legendTableLayoutPanel in rows 0 to 4 in the same order
    /// as the stateImageList indexes.
    /// </summary>
    private PictureBox inProgressPictureBox;
    private Label inProgressLabel;
    private PictureBox dueTodayPictureBox;
    private Label dueTodayLabel;
    private PictureBox overduePictureBox;
    private Label overdueLabel;
    private PictureBox handedOverPictureBox;
    private Label handedOverLabel;
    private PictureBox tasksPictureBox;
    private Label tasksLabel;
    /// <summary>
    /// Configured and labelled in ConfigureGrid only when custom format styles are enabled;
    /// otherwise it keeps its designer defaults.
    /// </summary>
    private OrderStyleLegendPanel styleLegendPanel;
    /// <summary>
    /// Sits in row 5 of the legend table. Its LinkClicked handler is attached in
    /// InitializeComponent and removed in Dispose.
    /// </summary>
    private LinkLabel helpLinkLabel;
    private TableLayoutPanel legendTableLayoutPanel;
    private Panel styleLegendContainer;

    public OrderListView()
    {
        // Creates the legend controls and stateImageList that ConfigureGrid and
        // OnRowCellCustomDraw use later.
        InitializeComponent();
    }

    #region === BaseEditControl ===

    /// <summary>
    /// Returns false without adding anything when the base configuration fails. Otherwise it
    /// returns true once all toolbar items, columns and the draw handler are in place.
    /// </summary>
    protected override bool ConfigureGrid()
    {
        bool result = false;
        if (!base.ConfigureGrid())
        {
            return result;
        }

        FirstActionButton.Text = "NazevControl";
        SaveButton.Text = "PoznamkaControl";

        // Read once here. It decides whether the Naklady_DM and Zisk_DM columns are added further
        // down, and FillRecordRows reads the same flag to zero those values in print data.
        bool allowVcenu = (BaseObject as FallbackActionObject).BaseApplication.CurrentUser.AllowNakupniCena;

        // ikony v gridu
        inProgressPictureBox.Image = stateImageList.Images[0];
        // The legend icons take the same indexes OnRowCellCustomDraw draws (0 in progress, 1 due today, 2
        // overdue, 3 handed over, 4 tasks). Reordering stateImageList changes grid and legend
        // together.
        dueTodayPictureBox.Image = stateImageList.Images[1];
        overduePictureBox.Image = stateImageList.Images[2];
        handedOverPictureBox.Image = stateImageList.Images[3];
        tasksPictureBox.Image = stateImageList.Images[4];

        if ((BaseObject as FallbackActionObject).BaseApplication.CurrentGlobalniNastaveni.ZakazkaUseCustomFormatStyle)
        {
            if ((BaseObject as FallbackActionObject).BaseApplication.CurrentGlobalniNastaveni.ZakazkaUseCustomFormatStyle)
            {
                styleLegendPanel.Configure((BaseObject as FallbackActionObject).BaseApplication, ProgramModuleEnum.Zakazky, 21, false);
                styleLegendPanel.InitializeLabels();
            }
            // Maps a rating value to its style. When ratings are not styled the map stays null,
            // and OnRowCellCustomDraw skips colouring for every row.
            formatStyles = new Dictionary<int, ColumnStyleObject>();
            // Example: styles whose Expression1 values are "1", "3" and "1" give keys 1 and 3, and
            // key 1 keeps the first of its two styles because later duplicates are skipped.
            foreach (ColumnStyleObject formatStyle in (BaseObject as FallbackActionObject).BaseApplication.CurrentGlobalniNastaveni.ZakazkaCustomFormatStyle)
            {
                // Parsed with the invariant culture, so the key does not depend on regional
                // settings. Text that is not an integer makes Convert.ToInt32 throw a
                // FormatException, and that exception leaves ConfigureGrid.
                int legendaHodnota = Convert.ToInt32(formatStyle.Expression1, CultureInfo.InvariantCulture);
                if (!formatStyles.ContainsKey(legendaHodnota))
                {
                    formatStyles.Add(legendaHodnota, formatStyle);
                }
            }
        }

        // The print items below are placed in this button's drop-down.
        GroupDropDownButton.Visible = true;
        includeClosedButton.Text = "MenuItemScitatShrnute";
        includeClosedButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
        includeClosedButton.AutoToolTip = false;
        includeClosedButton.Image = ImageResources.GetBitmapResource16();
        includeClosedButton.Click += new EventHandler(this.OnIncludeClosedClick);
        // With CheckOnClick set, ToolStripButton flips Checked before raising Click, so
        // OnIncludeClosedClick reads the new state.
        includeClosedButton.CheckOnClick = true;
        SecondaryToolStrip.Items.Add(includeClosedButton);

        // Print card and print list sit in the group drop-down with a separator between them. Each
        // passes a different report type and source type to PrintReport.
        printCardMenuItem = new ToolStripMenuItem();
        printCardMenuItem.Text = "MenuItemTisk";
        printCardMenuItem.Click += new EventHandler(this.OnPrintCardClick);
        GroupDropDownButton.DropDown.Items.Add(printCardMenuItem);
        ToolStripSeparator menuItemSeparator = new ToolStripSeparator();
        GroupDropDownButton.DropDown.Items.Add(menuItemSeparator);
        printListMenuItem = new ToolStripMenuItem();
        printListMenuItem.Text = "MenuItemTiskSeznam";
        printListMenuItem.Click += new EventHandler(this.OnPrintListClick);
        GroupDropDownButton.DropDown.Items.Add(printListMenuItem);

        // The e-mail item goes into the filter drop-down after its own separator, and any plugin
        // items added below follow it in the same drop-down.
        ToolStripSeparator menuItemSeparator2 = new ToolStripSeparator();
        FilterDropDownButton.DropDown.Items.Add(menuItemSeparator2);
        emailMenuItem.Text = "MenuItemEmail";
        emailMenuItem.Click += new EventHandler(this.OnEmailClick);
        FilterDropDownButton.DropDown.Items.Add(emailMenuItem);

        // plugin
        if ((BaseObject as FallbackActionObject).BaseApplication.CurrentGlobalniNastaveni.PluginListForMenuItems.ContainsKey((BaseObject as FallbackActionObject).ListObjectName.ToLower()))
        {
            // This separator is added only when the settings hold a plugin list for this list
            // object.
            ToolStripSeparator menuItemSeparator3 = new ToolStripSeparator();
            FilterDropDownButton.DropDown.Items.Add(menuItemSeparator3);

            // The value holds one plugin per line. The lookup key is ListObjectName converted to
            // lower case.
            string pluginsList = (BaseObject as FallbackActionObject).BaseApplication.CurrentGlobalniNastaveni.PluginListForMenuItems[(BaseObject as FallbackActionObject).ListObjectName.ToLower()];
            // Every line becomes a menu item, empty ones included, because StringSplitOptions.None
            // keeps them. Each line must hold at least two tab-separated fields: the first goes
            // into the item name and the second becomes its caption.
            foreach (string pluginRow in pluginsList.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.None))
            {
                string[] pluginItem = pluginRow.Split('\t');

                var pluginToolStripMenuItem = new ToolStripMenuItem();
                // The "Plugin" name prefix is what Dispose uses to find these items and detach
                // onPluginClick.
                pluginToolStripMenuItem.Name = string.Format("Plugin{0}", pluginItem[0]);
                pluginToolStripMenuItem.Text = pluginItem[1];
                // The whole raw line is kept in Tag and handed unchanged to RunPlugin when the
                // item is clicked.
                pluginToolStripMenuItem.Tag = pluginRow;
                pluginToolStripMenuItem.Click += this.onPluginClick;
                FilterDropDownButton.DropDown.Items.Add(pluginToolStripMenuItem);
            }
        }

        // Two narrow icon columns pinned to the left. OnRowCellCustomDraw paints them by field name, so
        // these field names must match the strings tested there.
        GridColumn colCilStavStatTransport = groupGridController.AddColumn("CilStavStatusTransportBitmap", "CilStavStatusTransportBitmap", true, 16);
        colCilStavStatTransport.Fixed = FixedStyle.Left;
        colCilStavStatTransport.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        // AllowFocus false keeps keyboard focus off the icon cells, and AllowSize false holds the
        // column at the 16-pixel width of the icons.
        colCilStavStatTransport.OptionsColumn.AllowFocus = false;
        colCilStavStatTransport.OptionsColumn.AllowSize = false;
        GridColumn colStavStatTransportBitmap = groupGridController.AddColumn("StavStatusTransportBitmap", "StavStatusTransportBitmap", true, 16);
        colStavStatTransportBitmap.Fixed = FixedStyle.Left;
        colStavStatTransportBitmap.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colStavStatTransportBitmap.OptionsColumn.AllowFocus = false;
        colStavStatTransportBitmap.OptionsColumn.AllowSize = false;

        // OnRowCellCustomDraw reads Uzavrena, DatumNabidky, DatumZpracovatDo and DatumObjednavky
        // straight from each row object through GetMemberValue, independent of the columns added
        // here.
        groupGridController.AddColumn("Poradove_cislo_zakazy", "Poradove_cislo_zakazy", true, 150);
        groupGridController.AddColumn("Nazev", "Nazev", true, 300);
        groupGridController.AddColumn("Uzavrena", "Uzavrena", false, 80);
        groupGridController.AddDateColumn("DatumPlanZahajeni", "DatumPlanZahajeni", false, 115);
        groupGridController.AddDateColumn("DatumZahajeni", "DatumZahajeni", true, 115);
        groupGridController.AddDateColumn("DatumPlanPredani", "DatumPlanPredani", false, 115);
        groupGridController.AddDateColumn("DatumPredani", "DatumPredani", true, 115);
        groupGridController.AddColumn("Hodnoceni", "Hodnoceni", false, 100);

        groupGridController.AddColumn("Firma_Nazev", "Firma_Nazev", true, 200);
        groupGridController.AddColumn("Firma_Ulice", "Firma_Ulice", false, 200);
        groupGridController.AddColumn("Firma_Misto", "Firma_Misto", false, 200);
        groupGridController.AddColumn("FirmaKontakt_JmenoPrijmeni", "FirmaKontakt_JmenoPrijmeni", false, 200);
        groupGridController.AddColumn("FirmaKontakt_Telefon", "FirmaKontakt_Telefon", false, 200);
        groupGridController.AddColumn("FirmaKontakt_Email", "FirmaKontakt_Email", false, 200);
        groupGridController.AddDateColumn("DatumPoptavky", "DatumPoptavky", true, 115);
        groupGridController.AddDateColumn("DatumZpracovatDo", "DatumZpracovatDo", true, 150);
        groupGridController.AddDateColumn("DatumNabidky", "DatumNabidky", true, 115);
        groupGridController.AddDateColumn("DatumObjednavky", "DatumObjednavky", true, 115);
        groupGridController.AddColumn("OsobaPoverena", "OsobaPoverena", false, 200);
        groupGridController.AddColumn("OsobaOdpovedna", "OsobaOdpovedna", false, 200);
        groupGridController.AddDateColumn("DatumPoslOvereniStavu", "DatumPoslOvereniStavu", true, 150);

        // Adds one column per user field, numbered from 1 to UzivatelskePoleMaxCount and captioned
        // from the settings; a count of 0 adds none.
        for (int i = 1; i <= (BaseObject as FallbackActionObject).BaseApplication.CurrentGlobalniNastaveni.UzivatelskePoleMaxCount; i++)
        {
            groupGridController.AddColumn(string.Format("UzivPole{0}", i), (BaseObject as FallbackActionObject).BaseApplication.CurrentGlobalniNastaveni.GetUserFieldCaption(UzivatelskePoleEntityTypeEnum.Zakazka, i), false, 200);
        }
        // Naklady_DM and Zisk_DM appear only for users with AllowNakupniCena, while Vynosy_DM is
        // always added.
        if (allowVcenu)
        {
            groupGridController.AddColumn("Naklady_DM", string.Format("Naklady {0}", (BaseObject as FallbackActionObject).BaseApplication.CurrentGlobalniNastaveni.SymbolDomaciMeny), true, 100, FormatType.Numeric + "|c");
        }
        groupGridController.AddColumn("Vynosy_DM", string.Format("Vynosy {0}", (BaseObject as FallbackActionObject).BaseApplication.CurrentGlobalniNastaveni.SymbolDomaciMeny), true, 100, FormatType.Numeric + "|c");
        if (allowVcenu)
        {
            groupGridController.AddColumn("Zisk_DM", string.Format("Zisk {0}", (BaseObject as FallbackActionObject).BaseApplication.CurrentGlobalniNastaveni.SymbolDomaciMeny), true, 100, FormatType.Numeric + "|c");
        }
        // From here on, every cell painted by the main view goes through OnRowCellCustomDraw.
        groupGridController.MainView.CustomDrawCell += new RowCellCustomDrawEventHandler(this.OnRowCellCustomDraw);
        SetSortColumn("Poradove_cislo_zakazy", ColumnSortOrder.Ascending);
        result = true;
        return result;
    }

    private void onPluginClick(object sender, System.EventArgs e)
    {
        ToolStripItem pluginToolStripMenuItem = sender as ToolStripItem;
        // Tag holds the raw plugin line stored in ConfigureGrid, so sender must be one of the
        // plugin menu items.
        RunPlugin(pluginToolStripMenuItem.Tag.ToString());
    }

    /// <summary>
    /// Runs for every painted cell, after the base drawing. An icon column sets e.Handled only when
    /// it actually draws, so an empty icon cell falls back to default painting. The rating colour
    /// and focus colour steps below run for every column.
    /// </summary>
    protected override void OnRowCellCustomDraw(object sender, RowCellCustomDrawEventArgs e)
    {
        base.OnRowCellCustomDraw(sender, e);

        // ikony v gridu

        int imageIndex = -1;

        if (e.Column.FieldName == "CilStavStatusTransportBitmap")
        {
            // Rows whose Uzavrena is true get no icon in either icon column. The cast assumes the
            // row is an XPLiteObject whose Uzavrena member holds a bool.
            bool resultsIcon = !(bool)(groupGridController.MainView.GetRow(e.RowHandle) as XPLiteObject).GetMemberValue("Uzavrena");
            if (resultsIcon)
            {
                // Order of checks: a DatumNabidky other than MinDate wins with index 3. Only when
                // it equals MinDate is DatumZpracovatDo compared with today. MinDate is treated as
                // an unset date in both fields.
                DateTime colValuePlanovany = (DateTime)(groupGridController.MainView.GetRow(e.RowHandle) as XPLiteObject).GetMemberValue("DatumNabidky");
                if (colValuePlanovany != SettingsContainer.DatabaseSettings.MinDate)
                {
                    imageIndex = 3;
                }
                else
                {
                    DateTime colValue = (DateTime)(groupGridController.MainView.GetRow(e.RowHandle) as XPLiteObject).GetMemberValue("DatumZpracovatDo");
                    if (colValue != SettingsContainer.DatabaseSettings.MinDate)
                    {

                        // Example: a DatumZpracovatDo of yesterday gives 2, today at midnight
                        // gives 1 and tomorrow gives 0. The comparison is against now.Date, so a
                        // value on today's date with a time of day other than midnight is not
                        // equal to it and also gives 0.
                        var now = DateTime.Now;
                        if (colValue < now.Date)
                        {
                            imageIndex = 2;
                        }
                        else if (colValue == now.Date)
                        {
                            imageIndex = 1;
                        }
                        else
                        {
                            imageIndex = 0;
                        }
                    }
                }

                // A value of -1 means no icon applies, for example when both dates are MinDate,
                // and the cell is left to default drawing.
                if (imageIndex != -1)
                {
                    // The icon is drawn unscaled at the cell's top-left corner, which the 16-pixel
                    // column width fits.
                    Point location = e.Bounds.Location;
                    stateImageList.Draw(e.Graphics, location, imageIndex);
                    e.Handled = true;
                }
            }
        }
        else if (e.Column.FieldName == "StavStatusTransportBitmap")
        {
            // The second icon column shows index 4 whenever an open row has a DatumObjednavky
            // other than MinDate; otherwise it draws nothing.
            bool resultsIcon = !(bool)(groupGridController.MainView.GetRow(e.RowHandle) as XPLiteObject).GetMemberValue("Uzavrena");
            if (resultsIcon)
            {
                DateTime colValue = (DateTime)(groupGridController.MainView.GetRow(e.RowHandle) as XPLiteObject).GetMemberValue("DatumObjednavky");
                if (colValue != SettingsContainer.DatabaseSettings.MinDate)
                {
                    imageIndex = 4;
                }

                if (imageIndex != -1)
                {
                    Point location = e.Bounds.Location;
                    stateImageList.Draw(e.Graphics, location, imageIndex);
                    e.Handled = true;
                }
            }
        }

        // custom format rule
        if (formatStyles != null && formatStyles.ContainsKey((groupGridController.MainView.GetRow(e.RowHandle) as JobOrder).Hodnoceni))
        {
            // The colour applies to every cell of a matching row, icon columns included. Example:
            // with styles for keys 1 and 3, a row with Hodnoceni 3 takes Color1 of style 3, and a
            // row with Hodnoceni 2 keeps the default colour. Here the row is cast to JobOrder,
            // while the icon code above uses XPLiteObject.
            e.Appearance.ForeColor = formatStyles[(groupGridController.MainView.GetRow(e.RowHandle) as JobOrder).Hodnoceni].Color1;
            if (formatStyles[(groupGridController.MainView.GetRow(e.RowHandle) as JobOrder).Hodnoceni].UseStrikeoutFont1)
            {
                // The new Font carries only the Strikeout style, so any bold or italic in the
                // current appearance is replaced rather than kept.
                e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, FontStyle.Strikeout);
            }
        }

        // custom format rule - color font - dark focused cells
        if (e.RowHandle == groupGridController.MainView.FocusedRowHandle && e.Column == groupGridController.MainView.FocusedColumn)
        {
            // Runs last, so the focused cell's text is white even when a rating style has set
            // another colour.
            e.Appearance.ForeColor = Color.White;
        }
    }

    private void OnEmailClick(object sender, System.EventArgs e)
    {
        SendEmail();
    }

    private void SendEmail()
    {
        // E-mail is handled entirely by ExportRecords; no message is composed in this class.
        ExportRecords();
    }

    private void OnIncludeClosedClick(object sender, System.EventArgs e)
    {
        ApplyIncludeClosedFilter();
    }

    private void ApplyIncludeClosedFilter()
    {
        // This is a direct cast, unlike the as-casts elsewhere, so a BaseObject of another type
        // throws InvalidCastException here.
        FallbackActionObject actionObject = (FallbackActionObject)BaseObject;
        actionObject.VcetneUzavrenychFilter = includeClosedButton.Checked;
        // The filter value is stored before the refresh, so the refresh loads with the new
        // setting.
        RefreshList();
    }

    protected override void AddRecord()
    {
        // The default cursor comes back only after the dialog closes and the finally block has
        // run.
        Cursor = Cursors.WaitCursor;
        base.AddRecord();
        InquiryRecord objItem = new InquiryRecord((BaseObject as FallbackActionObject).BaseApplication);
        try
        {
            // The new record takes the group and sheet ids that BaseObject reports as current.
            objItem.Group_ID = BaseObject.GetCurrentGroupId(true);
            objItem.Sheet_ID = BaseObject.GetCurrentSheetId();

            // Only a true result from Edit refreshes the grid and moves focus to the record's Id;
            // on false the list stays as it was.
            if (objItem.Edit())
            {
                RefreshAndSelect(objItem.Id);
            }
        }
        finally
        {
            // Disposed in finally, so the record object is released even when Edit throws.
            objItem.Dispose();
        }
        Cursor = Cursors.Default;
    }

    protected override void EditRecord()
    {
        Cursor = Cursors.WaitCursor;
        base.EditRecord();

        InquiryRecord objItem = new InquiryRecord((BaseObject as FallbackActionObject).BaseApplication);
        try
        {
            // Opens the record that is selected in the main grid, by its id.
            if (objItem.Edit(BaseObject.GetMainGridSelectedId()))
            {
                RefreshAndSelect(objItem.Id);
            }
        }
        finally
        {
            objItem.Dispose();
        }
        Cursor = Cursors.Default;
    }

    /// <summary>
    /// Copies the focused record into a new one. RefreshAndSelect is called only when the copy
    /// succeeds.
    /// </summary>
    protected override void CopyRecord()
    {
        Cursor = Cursors.WaitCursor;
        base.CopyRecord();

        InquiryRecord objItem = new InquiryRecord((BaseObject as FallbackActionObject).BaseApplication);
        try
        {
            // Create is given the selected id; RefreshAndSelect then moves to objItem.Id.
            if (objItem.Create(BaseObject.GetMainGridSelectedId()))
            {
                RefreshAndSelect(objItem.Id);
            }
        }
        finally
        {
            objItem.Dispose();
        }
        Cursor = Cursors.Default;
    }

    protected override bool PrepareDelete()
    {
        bool result = false;

        Cursor = Cursors.WaitCursor;
        if (!base.PrepareDelete())
        {
            Cursor = Cursors.Default;
            return result;
        }
        return result;
    }

    /// <summary>
    /// Deletes the ids one by one, each through a fresh InquiryRecord, and stops at the first
    /// failure; ids deleted before that point stay deleted. Example: for ids A, B and C where B
    /// fails, A is removed, C is not tried, the error shows B's ErrorMessage and the method returns
    /// false.
    /// </summary>
    protected override bool DeleteSelected(List<Guid> objItems, out bool closeForm)
    {
        bool result = false;
        closeForm = false;

        if (!base.DeleteSelected(objItems, out closeForm))
        {
            return result;
        }
        bool standardRemoveUnsuccessful = false;
        string ex = string.Empty;
        foreach (Guid objID in objItems)
        {
            InquiryRecord objItem = new InquiryRecord((BaseObject as FallbackActionObject).BaseApplication);
            try
            {
                if (!objItem.Delete(objID, false))
                {
                    standardRemoveUnsuccessful = true;
                    ex = objItem.ErrorMessage;
                    break;
                }
            }
            finally
            {
                objItem.Dispose();
            }
            // This line is reached only after a successful delete, so closeForm is true once any
            // record has been removed, even if a later one fails.
            closeForm = true;
        }
        if (standardRemoveUnsuccessful)
        {
            (BaseObject as FallbackActionObject).BaseApplication.ShowErrorMessage(string.Format("Msg_ItemRemoveError", ex));
        }
        else
        {
            // True only when every id was deleted; an empty list also gives true.
            result = true;
        }
        return result;
    }

    // tisk objednavek
    private void OnPrintCardClick(object sender, System.EventArgs e)
    {
        // The card and list prints differ in report type, source type and the last flag, and
        // BuildPrintData later branches on the source type.
        PrintReport(PrintReportTypeEnum.KartaZakazky, PrintSourceTypeEnum.Card, false);
    }

    // tisk seznamu
    private void OnPrintListClick(object sender, System.EventArgs e)
    {
        PrintReport(PrintReportTypeEnum.SeznamZakazek, PrintSourceTypeEnum.List, true);
    }

    /// <summary>
    /// Extends the DataSet returned by the base call with three tables: orders, their items and one
    /// task row per order, each joined from ID to ParentId. Returns false with errorMessage set
    /// when the base call fails or any record fails to load; rows already added stay in data.
    /// </summary>
    protected override bool BuildPrintData(ref List<Guid> objItems, PrintSourceTypeEnum sourceType, PrintReportTypeEnum reportType, out DataSet data, out string errorMessage, PrintSheetTypeEnum printSheetType, ref List<Guid> sheetItems, out ReportMailSettings mailSettings)
    {
        bool result = false;
        errorMessage = string.Empty;
        if (!base.BuildPrintData(ref objItems, sourceType, reportType, out data, out errorMessage, printSheetType, ref sheetItems, out mailSettings))
        {
            return result;
        }

        // The order table is named for the record count. A card uses that table name as the
        // attachment base name, while a list uses a resource string instead.
        mailSettings.TableNameForRecordCount = "ZakazkaTable";
        mailSettings.BaseNameForEmailAttach = sourceType == PrintSourceTypeEnum.Card ? "ZakazkaTable" : StringResources.GetString(-1776206141);

        // These column names are the exact keys FillRecordRows writes. A key with no matching
        // column makes the DataRow indexer throw an ArgumentException.
        var dtZakazkyTable = new DataTable("ZakazkaTable");
        dtZakazkyTable.Columns.Add("ID", typeof(Guid));
        dtZakazkyTable.Columns.Add("ParentId", typeof(Guid));
        dtZakazkyTable.Columns.Add("CreateUser_Jmeno", typeof(string));
        dtZakazkyTable.Columns.Add("Nazev", typeof(string));
        dtZakazkyTable.Columns.Add("Poznamka", typeof(string));
        dtZakazkyTable.Columns.Add("Uzavrena", typeof(bool));
        dtZakazkyTable.Columns.Add("Poradove_cislo_zakazy", typeof(string));
        dtZakazkyTable.Columns.Add("DatumPlanZahajeni", typeof(DateTime));
        dtZakazkyTable.Columns.Add("DatumZahajeni", typeof(DateTime));
        dtZakazkyTable.Columns.Add("DatumPlanPredani", typeof(DateTime));
        dtZakazkyTable.Columns.Add("DatumPredani", typeof(DateTime));
        dtZakazkyTable.Columns.Add("Hodnoceni", typeof(int));
        dtZakazkyTable.Columns.Add("Firma_Nazev", typeof(string));
        dtZakazkyTable.Columns.Add("Firma_Ulice", typeof(string));
        dtZakazkyTable.Columns.Add("Firma_PSC", typeof(string));
        dtZakazkyTable.Columns.Add("Firma_Misto", typeof(string));
        dtZakazkyTable.Columns.Add("FirmaKontakt_JmenoPrijmeni", typeof(string));
        dtZakazkyTable.Columns.Add("FirmaKontakt_Funkce", typeof(string));
        dtZakazkyTable.Columns.Add("FirmaKontakt_Telefon", typeof(string));
        dtZakazkyTable.Columns.Add("FirmaKontakt_Email", typeof(string));
        dtZakazkyTable.Columns.Add("DatumPoptavky", typeof(DateTime));
        dtZakazkyTable.Columns.Add("DatumZpracovatDo", typeof(DateTime));
        dtZakazkyTable.Columns.Add("DatumNabidky", typeof(DateTime));
        dtZakazkyTable.Columns.Add("DatumObjednavky", typeof(DateTime));
        dtZakazkyTable.Columns.Add("OsobaPoverena", typeof(string));
        dtZakazkyTable.Columns.Add("OsobaOdpovedna", typeof(string));
        dtZakazkyTable.Columns.Add("DatumPoslOvereniStavu", typeof(DateTime));
        dtZakazkyTable.Columns.Add("Naklady_DM", typeof(decimal));
        dtZakazkyTable.Columns.Add("Vynosy_DM", typeof(decimal));
        dtZakazkyTable.Columns.Add("Zisk_DM", typeof(decimal));
        // Adds one string column per user field, using the same UzivPole numbering as the grid
        // columns.
        for (int i = 1; i <= (BaseObject as FallbackActionObject).BaseApplication.CurrentGlobalniNastaveni.UzivatelskePoleMaxCount; i++)
        {
            dtZakazkyTable.Columns.Add(string.Format("UzivPole{0}", i), typeof(string));
        }
        data.Tables.Add(dtZakazkyTable);

        var dtPolozkyTable = new DataTable("ZakazkaPolozkaTable");
        dtPolozkyTable.Columns.Add("ID", typeof(Guid));
        dtPolozkyTable.Columns.Add("ParentId", typeof(Guid));
        dtPolozkyTable.Columns.Add("Popis", typeof(string));
        dtPolozkyTable.Columns.Add("Poznamka", typeof(string));
        dtPolozkyTable.Columns.Add("Poradi", typeof(int));
        dtPolozkyTable.Columns.Add("TypPolozky", typeof(int));
        dtPolozkyTable.Columns.Add("Cena_DM", typeof(decimal));
        data.Tables.Add(dtPolozkyTable);

        var dtUkolyTable = new DataTable("ZakazkaUkolTable");
        dtUkolyTable.Columns.Add("ID", typeof(Guid));
        dtUkolyTable.Columns.Add("ParentId", typeof(Guid));
        data.Tables.Add(dtUkolyTable);

        // A DataRelation added with default settings also adds a unique constraint on
        // ZakazkaTable.ID and a foreign key on the child ParentId. Each order id may therefore
        // appear only once, and child rows need their parent row to be present already, which is
        // why FillRecordRows adds the order row first.
        DataRelation relCh = new DataRelation(
            "MasterSlaveRelationship",
            data.Tables["ZakazkaTable"].Columns["ID"],
            data.Tables["ZakazkaPolozkaTable"].Columns["ParentId"]);
        data.Relations.Add(relCh);

        DataRelation relR = new DataRelation(
            "MasterSlaveRelationship2",
            data.Tables["ZakazkaTable"].Columns["ID"],
            data.Tables["ZakazkaUkolTable"].Columns["ParentId"]);
        data.Relations.Add(relR);

        // A list with groups and sheets is printed group by group, and each order row takes its
        // group row's ID as ParentId. Any other case prints objItems in their given order with
        // Guid.Empty as ParentId. The group table is looked up by a resource string and must
        // already be in data from the base call.
        if (BaseObject.SupportGroupsAndSheets && sourceType == PrintSourceTypeEnum.List)
        {
            foreach (DataRow groupRow in data.Tables[StringResources.GetString(-1775797925)].Rows)
            {
                foreach (Guid recordId in GetGroupRecordIds(groupRow, data, "ZakazkaTable", printSheetType))
                {
                    // The first load failure ends the whole build with false, and rows added so
                    // far are left in data.
                    if (!FillRecordRows(data, recordId, (Guid)groupRow["ID"], ref errorMessage))
                    {
                        return result;
                    }
                }
            }
        }
        else
        {
            foreach (Guid recordId in objItems)
            {
                if (!FillRecordRows(data, recordId, Guid.Empty, ref errorMessage))
                {
                    return result;
                }
            }
        }

        result = true;
        return result;
    }

    /// <summary>
    /// Loads one record and appends, in this order, one order row, one row per item and one task
    /// row. The order matters because the foreign keys need the order row to exist before its
    /// children are added.
    /// </summary>
    private bool FillRecordRows(DataSet data, Guid recordId, Guid parentId, ref string errorMessage)
    {
        bool result = false;
        // Read for each record. Without AllowNakupniCena, Naklady_DM and Zisk_DM are written as 0,
        // and item prices are zeroed except for Vynosova items.
        bool allowVcenu = (BaseObject as FallbackActionObject).BaseApplication.CurrentUser.AllowNakupniCena;
        DataTable dtZakazkyTable = data.Tables["ZakazkaTable"];
        DataTable dtPolozkyTable = data.Tables["ZakazkaPolozkaTable"];
        DataTable dtUkolyTable = data.Tables["ZakazkaUkolTable"];

        InquiryRecord objItem = new InquiryRecord((BaseObject as FallbackActionObject).BaseApplication);
        try
        {
            // When the load fails, nothing is added for this record and the record's ErrorMessage
            // is passed back.
            if (!objItem.LoadRecord(recordId))
            {
                errorMessage = objItem.ErrorMessage;
                return result;
            }

            DataRow dr = dtZakazkyTable.NewRow();
            dr["ID"] = objItem.Id;
            dr["ParentId"] = parentId;
            dr["CreateUser_Jmeno"] = objItem.CreateUser_Jmeno;
            dr["Nazev"] = objItem.Nazev;
            dr["Poznamka"] = objItem.Poznamka;
            dr["Uzavrena"] = objItem.Uzavrena;
            // The Poradove_cislo_zakazy column is filled from Zkratka.
            dr["Poradove_cislo_zakazy"] = objItem.Zkratka;
            dr["DatumPlanZahajeni"] = objItem.DatumPlanZahajeni;
            dr["DatumZahajeni"] = objItem.DatumZahajeni;
            dr["DatumPlanPredani"] = objItem.DatumPlanPredani;
            dr["DatumPredani"] = objItem.DatumPredani;
            dr["Hodnoceni"] = objItem.Hodnoceni;
            dr["Firma_Nazev"] = objItem.Firma_Nazev;
            dr["Firma_Ulice"] = objItem.Firma_Ulice;
            dr["Firma_PSC"] = objItem.Firma_PSC;
            dr["Firma_Misto"] = objItem.Firma_Misto;
            dr["FirmaKontakt_JmenoPrijmeni"] = objItem.FirmaKontakt_JmenoPrijmeni;
            dr["FirmaKontakt_Funkce"] = objItem.FirmaKontakt_Funkce;
            dr["FirmaKontakt_Telefon"] = objItem.FirmaKontakt_Telefon;
            dr["FirmaKontakt_Email"] = objItem.FirmaKontakt_Email;
            dr["DatumPoptavky"] = objItem.DatumPoptavky;
            dr["DatumZpracovatDo"] = objItem.DatumZpracovatDo;
            dr["DatumNabidky"] = objItem.DatumNabidky;
            dr["DatumObjednavky"] = objItem.DatumObjednavky;
            dr["OsobaPoverena"] = objItem.OsobaPoverena;
            dr["OsobaOdpovedna"] = objItem.OsobaOdpovedna;
            dr["DatumPoslOvereniStavu"] = objItem.DatumPoslOvereniStavu;
            dr["UzivPole1"] = objItem.UzivPole1;
            dr["UzivPole2"] = objItem.UzivPole2;
            dr["UzivPole3"] = objItem.UzivPole3;
            dr["UzivPole4"] = objItem.UzivPole4;
            dr["UzivPole5"] = objItem.UzivPole5;
            dr["UzivPole6"] = objItem.UzivPole6;
            dr["UzivPole7"] = objItem.UzivPole7;
            dr["UzivPole8"] = objItem.UzivPole8;
            dr["UzivPole9"] = objItem.UzivPole9;
            dr["UzivPole10"] = objItem.UzivPole10;
            dr["Naklady_DM"] = allowVcenu ? objItem.Naklady_DM : 0m;
            dr["Vynosy_DM"] = objItem.Vynosy_DM;
            dr["Zisk_DM"] = allowVcenu ? objItem.Zisk_DM : 0m;
            dtZakazkyTable.Rows.Add(dr);

            foreach (ReportItem polozka in objItem.Polozky)
            {
                DataRow drPolozka = dtPolozkyTable.NewRow();
                drPolozka["ID"] = polozka.Id;
                drPolozka["ParentId"] = objItem.Id;
                drPolozka["Popis"] = polozka.Popis;
                drPolozka["Poznamka"] = polozka.Note;
                drPolozka["Poradi"] = polozka.Poradi;
                drPolozka["TypPolozky"] = polozka.TypPolozky;
                // Example: for a user without AllowNakupniCena, a Vynosova item priced 500 prints
                // 500 and an item of any other type prints 0. With the flag, both print their own
                // price.
                if (polozka.TypPolozky == VysledovkaPolozkaTypeEnum.Vynosova)
                {
                    drPolozka["Cena_DM"] = polozka.Cena_DM;
                }
                else
                {
                    drPolozka["Cena_DM"] = allowVcenu ? polozka.Cena_DM : 0m;
                }
                dtPolozkyTable.Rows.Add(drPolozka);
            }

            DataRow drUkol = dtUkolyTable.NewRow();
            // Each order gets exactly one task row, carrying only a new random id and its
            // ParentId; nothing is read from the record for it.
            drUkol["ID"] = Guid.NewGuid();
            drUkol["ParentId"] = objItem.Id;
            dtUkolyTable.Rows.Add(drUkol);
        }
        finally
        {
            // Runs even on the early return after a failed load, so the record object is always
            // disposed before the method returns.
            objItem.Dispose();
        }
        result = true;
        return result;
    }

    #endregion

    #region "Pages"

    #region "Protected overrides"
    /// <summary>
    /// Adds two pages after the base ones. OnTabSelected recognises them by reference, not by their
    /// Name.
    /// </summary>
    protected override void AddTabPages()
    {
        base.AddTabPages();

        memoTabPage = new TabPage("TabPageXReport");
        memoTabPage.Name = "tppXReport";
        mainTabControl.TabPages.Add(memoTabPage);

        relatedDocumentsTabPage = new TabPage("TabPageAd");
        relatedDocumentsTabPage.Name = "tppAd";
        mainTabControl.TabPages.Add(relatedDocumentsTabPage);
    }

    /// <summary>
    /// Only the two pages added here trigger loading; selecting any other page does nothing beyond
    /// the base handling.
    /// </summary>
    protected override void OnTabSelected()
    {
        base.OnTabSelected();

        if (mainTabControl.SelectedTab == memoTabPage)
        {
            ShowMemo();
            return;
        }
        if (mainTabControl.SelectedTab == relatedDocumentsTabPage)
        {
            ShowRelatedDocuments();
        }
    }

    #endregion

    #region "User methods"

    private void ShowRelatedDocuments()
    {
        // Uses the record focused in the grid. The first call builds the editor for that id, and
        // later calls point the same editor at the new id with LoadForParent.
        Guid itemID = groupGridController.GetFocusedRecordId();

        if (relatedDocumentsEditor == null)
        {
            // On first selection the editor is built, loaded and shown in the tab page, and
            // keyboard focus is then returned to the grid.
            relatedDocumentsEditor = new RelatedDocumentsEditor(BaseObject.BaseApplication, itemID, ProgramModuleEnum.Zakazky);
            relatedDocumentsEditor.LoadTable();
            relatedDocumentsEditor.ShowEditDialog(relatedDocumentsTabPage);
            this.groupGridController.Focus();
        }
        else
        {
            relatedDocumentsEditor.LoadForParent(itemID);
            relatedDocumentsEditor.LoadTable();
        }
    }

    private void ShowMemo()
    {
        Guid itemID = groupGridController.GetFocusedRecordId();

        if (memoViewer == null)
        {
            memoViewer = new MemoViewer();
            // Configured with the list object name and the Poznamka member name.
            memoViewer.Configure(BaseObject.BaseApplication, DBObjectLocationEnum.Agenda, BaseObject.ListObjectName, "Poznamka", false);
            this.memoTabPage.Controls.Add(memoViewer);
            memoViewer.Dock = DockStyle.Fill;
            // Docked and loaded for the focused record before focus goes back to the grid; later
            // selections only reload the text.
            memoViewer.LoadMemoText(itemID);
            this.groupGridController.Focus();
        }
        else
        {
            memoViewer.LoadMemoText(itemID);
        }
    }

    #region "help link"
    private void OnHelpLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        ShowHelp();
    }

    private void ShowHelp()
    {
        // Opens a fixed topic page in the help file named by ProgramHelpFile.
        System.Windows.Forms.Help.ShowHelp(this, (BaseObject as FallbackActionObject).BaseApplication.ProgramHelpFile, "page_zakazkovy_system_kalkulace_prirazeni.htm");
    }
    #endregion

    #endregion

    #endregion

    #region "Destructor"

    /// <summary>
    /// When disposing is true, detaches the menu and link handlers, disposes the tab pages and the
    /// lazily built controls, and clears formatStyles before the base disposal.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (FilterDropDownButton != null && FilterDropDownButton.DropDown.Items != null)
            {
                // Matches the "Plugin" name prefix given to add-in menu items in ConfigureGrid.
                foreach (ToolStripItem item in FilterDropDownButton.DropDown.Items)
                {
                    if (item.Name.StartsWith("Plugin"))
                    {
                        item.Click -= this.onPluginClick;
                    }
                }
            }

            if (printCardMenuItem != null) { printCardMenuItem.Click -= new EventHandler(this.OnPrintCardClick); }
            if (printListMenuItem != null) { printListMenuItem.Click -= new EventHandler(this.OnPrintListClick); }
            if (emailMenuItem != null) { emailMenuItem.Click -= new EventHandler(this.OnEmailClick); }
            if (includeClosedButton != null) { includeClosedButton.Click -= new EventHandler(this.OnIncludeClosedClick); }
            if (helpLinkLabel != null) { helpLinkLabel.LinkClicked -= new LinkLabelLinkClickedEventHandler(this.OnHelpLinkClicked); }
            if (relatedDocumentsTabPage != null)
            {
                // Each field is set to null after disposal, so a second Dispose call skips it.
                relatedDocumentsTabPage.Dispose();
                relatedDocumentsTabPage = null;
            }
            if (memoTabPage != null)
            {
                memoTabPage.Dispose();
                memoTabPage = null;
            }
            if (relatedDocumentsEditor != null)
            {
                relatedDocumentsEditor.Dispose();
                relatedDocumentsEditor = null;
            }
            if (memoViewer != null)
            {
                memoViewer.Dispose();
                memoViewer = null;
            }
            if (formatStyles != null)
            {
                formatStyles.Clear();
                formatStyles = null;
            }
        }
        // components owns stateImageList, so this call also releases the state icons.
        if (disposing && components != null) { components.Dispose(); }
        base.Dispose(disposing);
    }
    #endregion

    #region Designer generated code

    /// <summary>
    /// Builds the legend as a two-column table with 24-pixel icon cells and six equal rows: five
    /// icon and caption pairs, then the help link in row 5. Below it, styleLegendContainer holds
    /// styleLegendPanel. Setting each panel's child index to 0 in turn leaves styleLegendContainer
    /// at the front, so its Fill dock takes the space left after the top-docked legend table.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderListView));
        this.stateImageList = new System.Windows.Forms.ImageList(this.components);
        this.inProgressPictureBox = new System.Windows.Forms.PictureBox();
        this.inProgressLabel = new System.Windows.Forms.Label();
        this.dueTodayPictureBox = new System.Windows.Forms.PictureBox();
        this.dueTodayLabel = new System.Windows.Forms.Label();
        this.overduePictureBox = new System.Windows.Forms.PictureBox();
        this.overdueLabel = new System.Windows.Forms.Label();
        this.handedOverPictureBox = new System.Windows.Forms.PictureBox();
        this.handedOverLabel = new System.Windows.Forms.Label();
        this.tasksPictureBox = new System.Windows.Forms.PictureBox();
        this.tasksLabel = new System.Windows.Forms.Label();
        this.styleLegendPanel = new OrderStyleLegendPanel();
        this.helpLinkLabel = new System.Windows.Forms.LinkLabel();
        this.legendTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        this.styleLegendContainer = new System.Windows.Forms.Panel();
        this.contentPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.inProgressPictureBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dueTodayPictureBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.overduePictureBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.handedOverPictureBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tasksPictureBox)).BeginInit();
        this.legendTableLayoutPanel.SuspendLayout();
        this.styleLegendContainer.SuspendLayout();
        this.SuspendLayout();
        // 
        // sheetGridController
        // 
        this.sheetGridController.Size = new System.Drawing.Size(233, 505);
        // 
        // groupGridController
        // 
        this.groupGridController.Size = new System.Drawing.Size(721, 289);
        // 
        // contentPanel
        // 
        this.contentPanel.Controls.Add(this.styleLegendContainer);
        this.contentPanel.Controls.Add(this.legendTableLayoutPanel);
        this.contentPanel.Location = new System.Drawing.Point(721, 25);
        this.contentPanel.Size = new System.Drawing.Size(282, 505);
        this.contentPanel.Controls.SetChildIndex(this.imagePanel, 0);
        this.contentPanel.Controls.SetChildIndex(this.legendTableLayoutPanel, 0);
        this.contentPanel.Controls.SetChildIndex(this.styleLegendContainer, 0);
        // 
        // summaryPanel
        // 
        this.summaryPanel.Size = new System.Drawing.Size(721, 28);
        // 
        // imagePanel
        // 
        this.imagePanel.Size = new System.Drawing.Size(282, 120);
        // 
        // toolbarImageList
        // 
        this.toolbarImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ioo.ImageStream")));
        this.toolbarImageList.Images.SetKeyName(0, "ZakazkaRozpracovanaIcon16.png");
        this.toolbarImageList.Images.SetKeyName(1, "ZakazkaNaLhutuIcon16.png");
        this.toolbarImageList.Images.SetKeyName(2, "ZakazkaPoLhutiIcon16.png");
        this.toolbarImageList.Images.SetKeyName(3, "ZakazkaPredanaIcon16.png");
        this.toolbarImageList.Images.SetKeyName(4, "MixedStavy16noframe.png");
        this.toolbarImageList.Images.SetKeyName(5, "ColorBallRed16.png");
        this.toolbarImageList.Images.SetKeyName(6, "Key16.png");
        this.toolbarImageList.Images.SetKeyName(7, "Globus16.png");
        this.toolbarImageList.Images.SetKeyName(8, "CustomerRelations16.png");
        this.toolbarImageList.Images.SetKeyName(9, "agent16.png");
        this.toolbarImageList.Images.SetKeyName(10, "ZakazkaUkolNaLhutuIcon16.png");
        this.toolbarImageList.Images.SetKeyName(11, "ZakazkaUkolRozpracovanIcon16.png");
        this.toolbarImageList.Images.SetKeyName(12, "ZakazkaUkolPolhutiIcon16.png");
        this.toolbarImageList.Images.SetKeyName(13, "ZakazkaUkolSplnenIcon16.png");
        this.toolbarImageList.Images.SetKeyName(14, "form16.png");
        // 
        // mainTabControl
        // 
        this.mainTabControl.Size = new System.Drawing.Size(721, 128);
        // 
        // stateImageList
        // 
        this.stateImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("hvu.ImageStream")));
        this.stateImageList.TransparentColor = System.Drawing.Color.Transparent;
        this.stateImageList.Images.SetKeyName(0, "calendarLogo_new3Clean16_1.png");
        this.stateImageList.Images.SetKeyName(1, "calendarLogo_new3Clean16_2.png");
        this.stateImageList.Images.SetKeyName(2, "calendarLogo_new3Clean16_3.png");
        this.stateImageList.Images.SetKeyName(3, "calendarLogo_new3Clean16_4.png");
        this.stateImageList.Images.SetKeyName(4, "sedaVohniveckaClean16.png");
        // 
        // inProgressPictureBox
        // 
        this.inProgressPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.inProgressPictureBox.Location = new System.Drawing.Point(13, 13);
        this.inProgressPictureBox.Name = "hvv";
        this.inProgressPictureBox.Size = new System.Drawing.Size(18, 16);
        this.inProgressPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.inProgressPictureBox.TabIndex = 49;
        this.inProgressPictureBox.TabStop = false;
        // 
        // inProgressLabel
        // 
        this.inProgressLabel.AutoSize = true;
        this.inProgressLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.inProgressLabel.Font = new System.Drawing.Font("Tahoma", 9F);
        this.inProgressLabel.ForeColor = System.Drawing.Color.Black;
        this.inProgressLabel.Location = new System.Drawing.Point(34, 10);
        this.inProgressLabel.Margin = new System.Windows.Forms.Padding(0);
        this.inProgressLabel.Name = "hvw";
        this.inProgressLabel.Size = new System.Drawing.Size(248, 22);
        this.inProgressLabel.TabIndex = 48;
        this.inProgressLabel.Text = "zakázka je rozpracována";
        // 
        // dueTodayPictureBox
        // 
        this.dueTodayPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dueTodayPictureBox.Location = new System.Drawing.Point(13, 35);
        this.dueTodayPictureBox.Name = "hvx";
        this.dueTodayPictureBox.Size = new System.Drawing.Size(18, 16);
        this.dueTodayPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.dueTodayPictureBox.TabIndex = 51;
        this.dueTodayPictureBox.TabStop = false;
        // 
        // dueTodayLabel
        // 
        this.dueTodayLabel.AutoSize = true;
        this.dueTodayLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dueTodayLabel.Font = new System.Drawing.Font("Tahoma", 9F);
        this.dueTodayLabel.ForeColor = System.Drawing.Color.Black;
        this.dueTodayLabel.Location = new System.Drawing.Point(34, 32);
        this.dueTodayLabel.Margin = new System.Windows.Forms.Padding(0);
        this.dueTodayLabel.Name = "hvy";
        this.dueTodayLabel.Size = new System.Drawing.Size(248, 22);
        this.dueTodayLabel.TabIndex = 50;
        this.dueTodayLabel.Text = "zakázka je na lhůtu";
        // 
        // overduePictureBox
        // 
        this.overduePictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.overduePictureBox.Location = new System.Drawing.Point(13, 57);
        this.overduePictureBox.Name = "hvz";
        this.overduePictureBox.Size = new System.Drawing.Size(18, 16);
        this.overduePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.overduePictureBox.TabIndex = 53;
        this.overduePictureBox.TabStop = false;
        // 
        // overdueLabel
        // 
        this.overdueLabel.AutoSize = true;
        this.overdueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.overdueLabel.Font = new System.Drawing.Font("Tahoma", 9F);
        this.overdueLabel.ForeColor = System.Drawing.Color.Black;
        this.overdueLabel.Location = new System.Drawing.Point(34, 54);
        this.overdueLabel.Margin = new System.Windows.Forms.Padding(0);
        this.overdueLabel.Name = "hwa";
        this.overdueLabel.Size = new System.Drawing.Size(248, 22);
        this.overdueLabel.TabIndex = 52;
        this.overdueLabel.Text = "zakázka je po lhůtě";
        // 
        // handedOverPictureBox
        // 
        this.handedOverPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.handedOverPictureBox.Location = new System.Drawing.Point(13, 79);
        this.handedOverPictureBox.Name = "hwb";
        this.handedOverPictureBox.Size = new System.Drawing.Size(18, 16);
        this.handedOverPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.handedOverPictureBox.TabIndex = 55;
        this.handedOverPictureBox.TabStop = false;
        // 
        // handedOverLabel
        // 
        this.handedOverLabel.AutoSize = true;
        this.handedOverLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.handedOverLabel.Font = new System.Drawing.Font("Tahoma", 9F);
        this.handedOverLabel.ForeColor = System.Drawing.Color.Black;
        this.handedOverLabel.Location = new System.Drawing.Point(34, 76);
        this.handedOverLabel.Margin = new System.Windows.Forms.Padding(0);
        this.handedOverLabel.Name = "hwc";
        this.handedOverLabel.Size = new System.Drawing.Size(248, 22);
        this.handedOverLabel.TabIndex = 54;
        this.handedOverLabel.Text = "zakázka je předána";
        // 
        // tasksPictureBox
        // 
        this.tasksPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tasksPictureBox.Location = new System.Drawing.Point(13, 101);
        this.tasksPictureBox.Name = "hwd";
        this.tasksPictureBox.Size = new System.Drawing.Size(18, 16);
        this.tasksPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.tasksPictureBox.TabIndex = 57;
        this.tasksPictureBox.TabStop = false;
        // 
        // tasksLabel
        // 
        this.tasksLabel.AutoSize = true;
        this.tasksLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tasksLabel.Font = new System.Drawing.Font("Tahoma", 9F);
        this.tasksLabel.ForeColor = System.Drawing.Color.Black;
        this.tasksLabel.Location = new System.Drawing.Point(34, 98);
        this.tasksLabel.Margin = new System.Windows.Forms.Padding(0);
        this.tasksLabel.Name = "hwe";
        this.tasksLabel.Size = new System.Drawing.Size(248, 22);
        this.tasksLabel.TabIndex = 56;
        this.tasksLabel.Text = "obsahuje úkoly";
        // 
        // styleLegendPanel
        // 
        this.styleLegendPanel.BaseApplication = null;
        this.styleLegendPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.styleLegendPanel.Font = new System.Drawing.Font("Tahoma", 9F);
        this.styleLegendPanel.LineHeight = 0;
        this.styleLegendPanel.Location = new System.Drawing.Point(10, 20);
        this.styleLegendPanel.Margin = new System.Windows.Forms.Padding(0);
        this.styleLegendPanel.Name = "hwf";
        this.styleLegendPanel.ProgramModule = valdatra.ProgramModuleEnum.None;
        this.styleLegendPanel.Size = new System.Drawing.Size(272, 197);
        this.styleLegendPanel.TabIndex = 180;
        this.styleLegendPanel.UseEqualsPrefix = false;
        // 
        // helpLinkLabel
        // 
        this.helpLinkLabel.AutoSize = true;
        this.helpLinkLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.helpLinkLabel.Location = new System.Drawing.Point(34, 120);
        this.helpLinkLabel.Margin = new System.Windows.Forms.Padding(0);
        this.helpLinkLabel.Name = "hwg";
        this.helpLinkLabel.Size = new System.Drawing.Size(248, 24);
        this.helpLinkLabel.TabIndex = 181;
        this.helpLinkLabel.TabStop = true;
        this.helpLinkLabel.Text = "nápověda k přiřazování zakázek do projektů";
        this.helpLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnHelpLinkClicked);
        // 
        // legendTableLayoutPanel
        // 
        this.legendTableLayoutPanel.ColumnCount = 2;
        this.legendTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
        this.legendTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.legendTableLayoutPanel.Controls.Add(this.inProgressPictureBox, 0, 0);
        this.legendTableLayoutPanel.Controls.Add(this.helpLinkLabel, 1, 5);
        this.legendTableLayoutPanel.Controls.Add(this.inProgressLabel, 1, 0);
        this.legendTableLayoutPanel.Controls.Add(this.dueTodayPictureBox, 0, 1);
        this.legendTableLayoutPanel.Controls.Add(this.tasksLabel, 1, 4);
        this.legendTableLayoutPanel.Controls.Add(this.dueTodayLabel, 1, 1);
        this.legendTableLayoutPanel.Controls.Add(this.overduePictureBox, 0, 2);
        this.legendTableLayoutPanel.Controls.Add(this.handedOverLabel, 1, 3);
        this.legendTableLayoutPanel.Controls.Add(this.handedOverPictureBox, 0, 3);
        this.legendTableLayoutPanel.Controls.Add(this.overdueLabel, 1, 2);
        this.legendTableLayoutPanel.Controls.Add(this.tasksPictureBox, 0, 4);
        this.legendTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.legendTableLayoutPanel.Location = new System.Drawing.Point(0, 144);
        this.legendTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
        this.legendTableLayoutPanel.Name = "hwh";
        this.legendTableLayoutPanel.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
        this.legendTableLayoutPanel.RowCount = 6;
        this.legendTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
        this.legendTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
        this.legendTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
        this.legendTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
        this.legendTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
        this.legendTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
        this.legendTableLayoutPanel.Size = new System.Drawing.Size(282, 144);
        this.legendTableLayoutPanel.TabIndex = 182;
        // 
        // styleLegendContainer
        // 
        this.styleLegendContainer.Controls.Add(this.styleLegendPanel);
        this.styleLegendContainer.Dock = System.Windows.Forms.DockStyle.Fill;
        this.styleLegendContainer.Location = new System.Drawing.Point(0, 288);
        this.styleLegendContainer.Margin = new System.Windows.Forms.Padding(0);
        this.styleLegendContainer.Name = "hwi";
        this.styleLegendContainer.Padding = new System.Windows.Forms.Padding(10, 20, 0, 0);
        this.styleLegendContainer.Size = new System.Drawing.Size(282, 217);
        this.styleLegendContainer.TabIndex = 183;
        // 
        // OrderListView
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1242, 576);
        this.Name = "mb";
        this.Text = "mb";
        this.contentPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.inProgressPictureBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dueTodayPictureBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.overduePictureBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.handedOverPictureBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tasksPictureBox)).EndInit();
        this.legendTableLayoutPanel.ResumeLayout(false);
        this.legendTableLayoutPanel.PerformLayout();
        this.styleLegendContainer.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    #endregion

}
