/*
 * Shows a report held by a SalesReport object as a grid and a chart. LoadFromObject adds a toolbar
 * button and grid columns, binds the grid to a table of ReportDataSet, and then calls
 * ReFillPrehledZakazek. That method picks the visible tab, sets labels and captions from Filter
 * and the current currency, sorts the grid and redraws the chart through setChartValues. Clicking
 * the toolbar button calls ApplyFilter and refills only when it returns true. Each change of grid
 * selection redraws the chart, either from the selected rows or from at most Filter.TOPCount rows,
 * and the link clears that selection.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

/// <summary>
/// Every method casts BaseObject with "as SalesReport", so BaseObject must be a SalesReport or the
/// first member access throws a NullReferenceException.
/// </summary>
internal sealed class SalesReportForm : BaseEditForm {
    private BindingSource zakazkyDataBindingSource;
    private ToolStripButton tsbtnModify;
    private System.ComponentModel.IContainer components;
    private GuardedTabControl tabControlZakazky;
    private TabPage tabPageZakazky;
    private Panel panelSeznamZakazek;
    private Panel panel1;
    internal AddressGrid reportGrid;
    private Label lblNazevSestavy;
    private PictureBox pictureBox1;
    private Label lblCommonToolTip;
    private Panel pnlFiltrTop;
    private Chart chPodleKPI;
    private TabPage tabPageZpracovaniChybi;
    private Label lblZpracovaniChybi;
    private Panel pnlInfoDole;
    private Label lblInfo;
    private LinkLabel lnkZrusitVyber;
    /// <summary>
    /// Axis title text that ReFillPrehledZakazek builds and setChartValues reads, so it must be set
    /// before the chart is drawn; it stays empty for an unhandled report type.
    /// </summary>
    private string nazevSestavy = string.Empty;

    public SalesReportForm() {
        InitializeComponent();
    }

    protected override void LoadFromObject() {
        base.LoadFromObject();

        // The form saves nothing, and DoNotUseSaveQuestionDialogBeforeClose at the end of this
        // method also skips the save prompt on close.
        tsbtnSave.Visible = false;

        FormDescription.Text = @"POZOR: v sestavě se nesumarizují zakázky s nevyplněným KPI.";

        // This button is created in code rather than in the designer, so Dispose detaches its
        // Click handler by hand; a click goes to tsbtnRefreshClick.
        tsbtnModify = new ToolStripButton();
        tsbtnModify.Text = @"[Ctrl+Enter] Zobraz dokumenty vybraného období";
        tsbtnModify.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
        tsbtnModify.AutoToolTip = false;
        tsbtnModify.Image = ImageResources.GetBitmapResource16();
        tsbtnModify.Click += tsbtnRefresh_Click;
        this.toolStripMain.Items.Add(tsbtnModify);

        reportGrid.AddIntColumn(@"ID");
        reportGrid.AddStringColumn(@"MESIC", @"Měsíc", true, 450);
        reportGrid.AddDecimalMaskColumn(@"CENA", @"Cena za KPI", true, 120, @"n");

        // ReFillPrehledZakazek checks the same AllowNakupniCena flag before setting the VA
        // caption, so the two checks must agree or that lookup finds no column.
        if ((BaseObject as SalesReport).BaseApplication.CurrentUser.AllowNakupniCena) {
            reportGrid.AddDecimalMaskColumn(@"VA", @"Cena za KPI", true, 120, @"n");
        }

        reportGrid.AllowSearch = true;

        // The grid binds through this BindingSource rather than to the table directly, and Dispose
        // disposes it because it is not part of components.
        zakazkyDataBindingSource = new BindingSource();
        zakazkyDataBindingSource.DataSource =
            (BaseObject as SalesReport).ReportDataSet.Tables[StringResources.GetString(-1776056658)];
        reportGrid.GridControl.DataSource = zakazkyDataBindingSource;

        // This call must come after the columns are added, because it sets the CENA and VA
        // captions and sorts by a column.
        ReFillPrehledZakazek();

        // Any exception from focusing the grid is swallowed, so loading still reaches
        // SetupControls and the close setting.
        try {
            reportGrid.Select();
        } catch {
        }

        this.SetupControls(this.Controls);
        DoNotUseSaveQuestionDialogBeforeClose = true;
    }

    /// <summary>
    /// Runs at load and after each successful ApplyFilter. An empty report table selects
    /// tabPageZpracovaniChybi instead of the grid page; for example, zero rows show only the label
    /// there.
    /// </summary>
    private void ReFillPrehledZakazek() {
        tabControlZakazky.SetSelectedTab(
            (BaseObject as SalesReport).ReportDataSet.Tables[StringResources.GetString(-1776056658)].Rows.Count > 0
                ? tabPageZakazky
                : tabPageZpracovaniChybi);

        reportGrid.ClearSelection();
        reportGrid.GvRefreshDataSource();

        // The domestic symbol is kept unless Filter.Mena is non-empty and ZobrazovatCiziMenu is
        // true; an empty Mena with the flag set still gives the domestic symbol.
        string symbolMeny = (BaseObject as SalesReport).BaseApplication.CurrentGlobalniNastaveni.SymbolDomaciMeny;
        if (!string.IsNullOrEmpty((BaseObject as SalesReport).Filter.Mena)) {
            if ((BaseObject as SalesReport).Filter.ZobrazovatCiziMenu) {
                symbolMeny = (BaseObject as SalesReport).Filter.Mena;
            }
        }

        nazevSestavy = string.Empty;
        string popisPolozek = string.Empty;

        // Each of the four types sets the header label, the axis title and the item text. The
        // Obrat types pass an extra format argument only when the firm is PlatceDPH and pass an
        // empty string otherwise. The default case leaves the header label as it was and both
        // strings empty.
        switch ((BaseObject as SalesReport).Filter.SestavaType) {
            case valdatra.PrehledovaSestavaTypeEnum.ZakazkyZisk:
                lblNazevSestavy.Text = StringResources.GetString(-1776055742);
                nazevSestavy = string.Format(StringResources.GetString(-1776055789), symbolMeny);
                popisPolozek = StringResources.GetString(-1775804574);
                break;
            case valdatra.PrehledovaSestavaTypeEnum.ZakazkyObratBDPH:
                lblNazevSestavy.Text = (BaseObject as SalesReport).BaseApplication.CurrentFirma.PlatceDPH
                    ? StringResources.GetString(-1776055611)
                    : StringResources.GetString(-1776055808);
                nazevSestavy = string.Format(StringResources.GetString(-1776054922),
                    (BaseObject as SalesReport).BaseApplication.CurrentFirma.PlatceDPH ? StringResources.GetString(-1776054941) : string.Empty,
                    symbolMeny);
                popisPolozek = StringResources.GetString(-1775804574);
                break;
            case valdatra.PrehledovaSestavaTypeEnum.OdberateleZisk:
                lblNazevSestavy.Text = StringResources.GetString(-1776054958);
                nazevSestavy = string.Format(StringResources.GetString(-1776055789), symbolMeny);
                popisPolozek = StringResources.GetString(-1776085422);
                break;
            case valdatra.PrehledovaSestavaTypeEnum.OdberateleObratBDPH:
                lblNazevSestavy.Text = (BaseObject as SalesReport).BaseApplication.CurrentFirma.PlatceDPH
                    ? StringResources.GetString(-1776054808)
                    : StringResources.GetString(-1776054995);
                nazevSestavy = string.Format(StringResources.GetString(-1776054922),
                    (BaseObject as SalesReport).BaseApplication.CurrentFirma.PlatceDPH ? StringResources.GetString(-1776054941) : string.Empty,
                    symbolMeny);
                popisPolozek = StringResources.GetString(-1776085422);
                break;
            default:
                break;
        }

        // popisPolozek is empty here when the switch hit its default case.
        lblInfo.Text = string.Format(StringResources.GetString(-1776054905), popisPolozek);

        // Caption text depends on PlatceDPH and the chosen currency symbol, so it is rebuilt on
        // each refill.
        reportGrid.MainView.Columns[@"CENA"].Caption = (BaseObject as SalesReport).BaseApplication.CurrentFirma.PlatceDPH
            ? string.Format(StringResources.GetString(-1776055129), symbolMeny)
            : string.Format(StringResources.GetString(-1776055114), symbolMeny);

        if ((BaseObject as SalesReport).BaseApplication.CurrentUser.AllowNakupniCena) {
            reportGrid.MainView.Columns[@"VA"].Caption = string.Format(StringResources.GetString(-1776055140), symbolMeny);
        }

        // The grid sorts descending by the same column the chart uses for its Y values, and
        // MoveFirst then focuses the top row.
        reportGrid.SortByColumn((BaseObject as SalesReport).Filter.SortColumnName, DevExpress.Data.ColumnSortOrder.Descending);
        reportGrid.MainView.MoveFirst();

        setChartValues();
    }

    private void tsbtnRefresh_Click(object sender, EventArgs e) {
        tsbtnRefreshClick();
    }

    private void tsbtnRefreshClick() {
        if ((BaseObject as SalesReport).ApplyFilter()) {
            ReFillPrehledZakazek();
        }
    }

    /// <summary>
    /// A selection rebuilds sorted rows from the selected rows and shows the clear link. With no
    /// selection, FillSortedRows gets null and the X range is the table row count capped at
    /// TOPCount. For example, 25 rows with TOPCount 10 give an axis from 0 to 11 in steps of 1, and
    /// 3 selected rows give 0 to 4.
    /// </summary>
    private void setChartValues() {
        int pocetZobrazenych = 0;
        string titulek = string.Empty;

        if (reportGrid.SelectedDataRows != null) {
            (BaseObject as SalesReport).FillSortedRows(reportGrid.SelectedDataRows);

            chPodleKPI.ChartAreas[0].AxisX.Maximum = reportGrid.SelectedDataRows.Length + 1;
            chPodleKPI.ChartAreas[0].AxisX.Minimum = 0d;
            chPodleKPI.ChartAreas[0].AxisX.Interval = 1d;

            titulek = string.Format(StringResources.GetString(-1776054410), reportGrid.SelectedDataRows.Length);
            lnkZrusitVyber.Visible = true;
        } else {
            (BaseObject as SalesReport).FillSortedRows(null);

            int pocetRadku = (BaseObject as SalesReport).ReportDataSet.Tables[StringResources.GetString(-1776055412)].Rows.Count;
            if (pocetRadku > (BaseObject as SalesReport).Filter.TOPCount) {
                pocetRadku = (BaseObject as SalesReport).Filter.TOPCount;
            }

            chPodleKPI.ChartAreas[0].AxisX.Maximum = pocetRadku + 1;
            chPodleKPI.ChartAreas[0].AxisX.Minimum = 0d;
            chPodleKPI.ChartAreas[0].AxisX.Interval = 1d;

            pocetZobrazenych = (BaseObject as SalesReport).Filter.TOPCount;
            titulek = string.Format(StringResources.GetString(-1776054461), lblNazevSestavy.Text, pocetZobrazenych.ToString());
            lnkZrusitVyber.Visible = false;
        }

        // The series members and axis title are set before DataSource and DataBind so that the
        // bind uses them.
        chPodleKPI.Titles[@"titPlneni"].Text = titulek;
        chPodleKPI.Series[@"Series1"].XValueMember = @"MESIC";
        chPodleKPI.Series[@"Series1"].YValueMembers = (BaseObject as SalesReport).Filter.SortColumnName;
        chPodleKPI.ChartAreas[0].AxisY.Title = nazevSestavy;
        chPodleKPI.DataSource = (BaseObject as SalesReport).ReportDataSet.Tables[StringResources.GetString(-1776055412)];
        chPodleKPI.DataBind();
    }

    /// <summary>
    /// The chart is redrawn on every selection change, so it always follows the grid selection.
    /// </summary>
    private void reportGrid_SelectionChanged(object sender, EventArgs e) {
        setChartValues();
    }

    private void lnkZrusitVyber_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
        ZrusVyber();
    }

    /// <summary>
    /// The link is visible only while setChartValues is showing selected rows.
    /// </summary>
    private void ZrusVyber() {
        reportGrid.ClearSelection();
    }

    /// <summary>
    /// Detaches the three handlers, including the two attached in InitializeComponent, then
    /// disposes the binding source created in LoadFromObject before the designer components and the
    /// base form.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing) {
            if (tsbtnModify != null) tsbtnModify.Click -= tsbtnRefresh_Click;
            if (reportGrid != null) reportGrid.SelectionChanged -= reportGrid_SelectionChanged;
            if (lnkZrusitVyber != null) lnkZrusitVyber.LinkClicked -= lnkZrusitVyber_LinkClicked;

            if (zakazkyDataBindingSource != null) {
                zakazkyDataBindingSource.Dispose();
                zakazkyDataBindingSource = null;
            }
        }

        if (disposing && components != null) {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
        System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
        System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
        System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalesReportForm));
        this.tabControlZakazky = new GuardedTabControl();
        this.tabPageZakazky = new System.Windows.Forms.TabPage();
        this.lblCommonToolTip = new System.Windows.Forms.Label();
        this.panelSeznamZakazek = new System.Windows.Forms.Panel();
        this.reportGrid = new AddressGrid();
        this.pnlInfoDole = new System.Windows.Forms.Panel();
        this.lnkZrusitVyber = new System.Windows.Forms.LinkLabel();
        this.lblInfo = new System.Windows.Forms.Label();
        this.panel1 = new System.Windows.Forms.Panel();
        this.chPodleKPI = new System.Windows.Forms.DataVisualization.Charting.Chart();
        this.pnlFiltrTop = new System.Windows.Forms.Panel();
        this.lblNazevSestavy = new System.Windows.Forms.Label();
        this.pictureBox1 = new System.Windows.Forms.PictureBox();
        this.tabPageZpracovaniChybi = new System.Windows.Forms.TabPage();
        this.lblZpracovaniChybi = new System.Windows.Forms.Label();
        this.tabControlZakazky.SuspendLayout();
        this.tabPageZakazky.SuspendLayout();
        this.panelSeznamZakazek.SuspendLayout();
        this.pnlInfoDole.SuspendLayout();
        this.panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.chPodleKPI)).BeginInit();
        this.pnlFiltrTop.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        this.tabPageZpracovaniChybi.SuspendLayout();
        this.SuspendLayout();
        // 
        // tabControlZakazky
        // 
        this.tabControlZakazky.Controls.Add(this.tabPageZakazky);
        this.tabControlZakazky.Controls.Add(this.tabPageZpracovaniChybi);
        this.tabControlZakazky.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControlZakazky.ItemSize = new System.Drawing.Size(42, 1);
        this.tabControlZakazky.Location = new System.Drawing.Point(0, 25);
        this.tabControlZakazky.Name = "tabControlZakazky";
        this.tabControlZakazky.SetSelectedIndex(0);
        this.tabControlZakazky.SetSelectionEnabled(false);
        this.tabControlZakazky.Size = new System.Drawing.Size(913, 617);
        this.tabControlZakazky.TabIndex = 2;
        // 
        // tabPageZakazky
        // 
        this.tabPageZakazky.BackColor = System.Drawing.SystemColors.Control;
        this.tabPageZakazky.Controls.Add(this.panelSeznamZakazek);
        this.tabPageZakazky.Controls.Add(this.panel1);
        this.tabPageZakazky.Controls.Add(this.pnlFiltrTop);
        this.tabPageZakazky.Location = new System.Drawing.Point(4, 5);
        this.tabPageZakazky.Name = "tabPageZakazky";
        this.tabPageZakazky.Padding = new System.Windows.Forms.Padding(3);
        this.tabPageZakazky.Size = new System.Drawing.Size(905, 608);
        this.tabPageZakazky.TabIndex = 0;
        this.tabPageZakazky.Text = "tabPageZakazky";
        // 
        // lblCommonToolTip
        // 
        this.lblCommonToolTip.AutoSize = true;
        this.lblCommonToolTip.Location = new System.Drawing.Point(54, 30);
        this.lblCommonToolTip.Name = "lblCommonToolTip";
        this.lblCommonToolTip.Size = new System.Drawing.Size(470, 15);
        this.lblCommonToolTip.TabIndex = 2;
        this.lblCommonToolTip.Text = "Nastavte tip a zpřístupňte pod!";
        // 
        // panelSeznamZakazek
        // 
        this.panelSeznamZakazek.Controls.Add(this.reportGrid);
        this.panelSeznamZakazek.Controls.Add(this.pnlInfoDole);
        this.panelSeznamZakazek.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelSeznamZakazek.Location = new System.Drawing.Point(3, 58);
        this.panelSeznamZakazek.Name = "panelSeznamZakazek";
        this.panelSeznamZakazek.Size = new System.Drawing.Size(899, 237);
        this.panelSeznamZakazek.TabIndex = 1;
        // 
        // reportGrid
        // 
        this.reportGrid.AllowMultiSelect = true;
        this.reportGrid.AllowSearch = false;
        this.reportGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.reportGrid.FullSearch = true;
        this.reportGrid.Location = new System.Drawing.Point(0, 0);
        this.reportGrid.Name = "DataVyberGridControl";
        this.reportGrid.SearchColumnTextWidth = 502;
        this.reportGrid.SelectionBackColor = System.Drawing.Color.LightGray;
        this.reportGrid.SelectionFocusedBackColor = System.Drawing.Color.Silver;
        this.reportGrid.ServerMode = false;
        this.reportGrid.Size = new System.Drawing.Size(899, 209);
        this.reportGrid.TabIndex = 1;
        this.reportGrid.VisibleSearchCloseText = true;
        this.reportGrid.VisibleSearchColumnCaption = true;
        this.reportGrid.SelectionChanged += new System.EventHandler(this.reportGrid_SelectionChanged);
        // 
        // pnlInfoDole
        // 
        this.pnlInfoDole.BackColor = System.Drawing.Color.WhiteSmoke;
        this.pnlInfoDole.Controls.Add(this.lnkZrusitVyber);
        this.pnlInfoDole.Controls.Add(this.lblInfo);
        this.pnlInfoDole.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.pnlInfoDole.Location = new System.Drawing.Point(0, 209);
        this.pnlInfoDole.Name = StringResources.GetString(-1776054296);
        this.pnlInfoDole.Size = new System.Drawing.Size(899, 28);
        this.pnlInfoDole.TabIndex = 2;
        // 
        // lnkZrusitVyber
        // 
        this.lnkZrusitVyber.AutoSize = true;
        this.lnkZrusitVyber.Dock = System.Windows.Forms.DockStyle.Right;
        this.lnkZrusitVyber.Location = new System.Drawing.Point(814, 0);
        this.lnkZrusitVyber.Name = StringResources.GetString(-1776054322);
        this.lnkZrusitVyber.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
        this.lnkZrusitVyber.Size = new System.Drawing.Size(85, 21);
        this.lnkZrusitVyber.TabIndex = 40;
        this.lnkZrusitVyber.TabStop = true;
        this.lnkZrusitVyber.Text = StringResources.GetString(-1776054343);
        this.lnkZrusitVyber.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkZrusitVyber_LinkClicked);
        // 
        // lblInfo
        // 
        this.lblInfo.AutoSize = true;
        this.lblInfo.Location = new System.Drawing.Point(54, 7);
        this.lblInfo.Name = StringResources.GetString(-1776054398);
        this.lblInfo.Size = new System.Drawing.Size(15, 15);
        this.lblInfo.TabIndex = 39;
        this.lblInfo.Text = "[ ]";
        // 
        // panel1
        // 
        this.panel1.Controls.Add(this.chPodleKPI);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panel1.Location = new System.Drawing.Point(3, 295);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(899, 310);
        this.panel1.TabIndex = 2;
        // 
        // chPodleKPI
        // 
        this.chPodleKPI.BackColor = System.Drawing.SystemColors.Control;
        chartArea1.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        chartArea1.AxisX2.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        chartArea1.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        chartArea1.AxisY2.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        chartArea1.Name = "ChartArea1";
        this.chPodleKPI.ChartAreas.Add(chartArea1);
        this.chPodleKPI.Dock = System.Windows.Forms.DockStyle.Fill;
        this.chPodleKPI.Location = new System.Drawing.Point(0, 0);
        this.chPodleKPI.Name = "chPodleKPI";
        this.chPodleKPI.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Pastel;
        series1.ChartArea = "ChartArea1";
        series1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        series1.Name = "Series1";
        this.chPodleKPI.Series.Add(series1);
        this.chPodleKPI.Size = new System.Drawing.Size(899, 310);
        this.chPodleKPI.TabIndex = 0;
        this.chPodleKPI.Text = "chPodleKPI";
        title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
        title1.ForeColor = System.Drawing.Color.SteelBlue;
        title1.Name = "titPlneni";
        title1.Text = "[ ]";
        this.chPodleKPI.Titles.Add(title1);
        // 
        // pnlFiltrTop
        // 
        this.pnlFiltrTop.BackColor = System.Drawing.SystemColors.Control;
        this.pnlFiltrTop.Controls.Add(this.lblCommonToolTip);
        this.pnlFiltrTop.Controls.Add(this.lblNazevSestavy);
        this.pnlFiltrTop.Controls.Add(this.pictureBox1);
        this.pnlFiltrTop.Dock = System.Windows.Forms.DockStyle.Top;
        this.pnlFiltrTop.Location = new System.Drawing.Point(3, 3);
        this.pnlFiltrTop.Name = "pnlFiltrTop";
        this.pnlFiltrTop.Size = new System.Drawing.Size(899, 55);
        this.pnlFiltrTop.TabIndex = 0;
        // 
        // lblNazevSestavy
        // 
        this.lblNazevSestavy.AutoSize = true;
        this.lblNazevSestavy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
        this.lblNazevSestavy.ForeColor = System.Drawing.Color.SteelBlue;
        this.lblNazevSestavy.Location = new System.Drawing.Point(54, 9);
        this.lblNazevSestavy.Name = "lblNazevSestavy";
        this.lblNazevSestavy.Size = new System.Drawing.Size(15, 15);
        this.lblNazevSestavy.TabIndex = 1;
        this.lblNazevSestavy.Text = "[ ]";
        // 
        // pictureBox1
        // 
        this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
        this.pictureBox1.Location = new System.Drawing.Point(9, 9);
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.Size = new System.Drawing.Size(32, 32);
        this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.pictureBox1.TabIndex = 0;
        this.pictureBox1.TabStop = false;
        // 
        // tabPageZpracovaniChybi
        // 
        this.tabPageZpracovaniChybi.BackColor = System.Drawing.SystemColors.Control;
        this.tabPageZpracovaniChybi.Controls.Add(this.lblZpracovaniChybi);
        this.tabPageZpracovaniChybi.Location = new System.Drawing.Point(4, 5);
        this.tabPageZpracovaniChybi.Name = "tabPageZpracovaniChybi";
        this.tabPageZpracovaniChybi.Size = new System.Drawing.Size(905, 608);
        this.tabPageZpracovaniChybi.TabIndex = 1;
        this.tabPageZpracovaniChybi.Text = "tabPageZpracovaniChybi";
        // 
        // lblZpracovaniChybi
        // 
        this.lblZpracovaniChybi.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblZpracovaniChybi.Location = new System.Drawing.Point(0, 0);
        this.lblZpracovaniChybi.Name = "lblZpracovaniChybi";
        this.lblZpracovaniChybi.Size = new System.Drawing.Size(905, 608);
        this.lblZpracovaniChybi.TabIndex = 0;
        this.lblZpracovaniChybi.Text = "Po otevření části Chybějící data, se ukáží případná chybějící KPI faktury k zakáz" +
"kám.";
        this.lblZpracovaniChybi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // SalesReportForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(913, 642);
        this.Controls.Add(this.tabControlZakazky);
        this.MaximizeBox = true;
        this.Name = "PrehledFmZakazekPodleKPI";
        this.Text = "PrehledFmZakazekPodleKPI";
        this.Controls.SetChildIndex(this.tabControlZakazky, 0);
        this.tabControlZakazky.ResumeLayout(false);
        this.tabPageZakazky.ResumeLayout(false);
        this.panelSeznamZakazek.ResumeLayout(false);
        this.pnlInfoDole.ResumeLayout(false);
        this.pnlInfoDole.PerformLayout();
        this.panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.chPodleKPI)).EndInit();
        this.pnlFiltrTop.ResumeLayout(false);
        this.pnlFiltrTop.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        this.tabPageZpracovaniChybi.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion
}
