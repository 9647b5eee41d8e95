/*
 * Shows a PriceListReport in three grids (items, rows, totals), each bound through its own
 * BindingSource to a table of the report's ReportDataSet. LoadFromObject hides saving and adds a
 * refresh button. It builds the columns, some only when CurrentUser.AllowNakupniCena or
 * CurrentFirma.PlatceDPH is true, and restores each grid's saved layout. Closing the form calls
 * SaveToObject, which writes the layouts back under the same table names. Double-clicking a row
 * opens the linked record. RefreshData lets the report filter be edited, then rebuilds the report
 * and rebinds the grids.
 */
using valdatra;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

internal sealed class PriceListCardForm : BaseEditForm {

    private ToolStripButton refreshButton;
    /// <summary>
    /// The binding sources are kept as fields so RefreshData can put the same objects back on the
    /// grids after rebuilding, and Dispose can release them.
    /// </summary>
    private BindingSource itemsBindingSource;
    private BindingSource rowsBindingSource;
    private BindingSource totalsBindingSource;
    private IContainer components;
    private TableLayoutPanel layoutPanel;
    private Label itemsHeaderLabel;
    internal AddressGrid itemsGrid;
    private Label titleLabel;
    private Label rowsHeaderLabel;
    internal AddressGrid rowsGrid;
    private Label totalsHeaderLabel;
    internal AddressGrid totalsGrid;

    internal DevExpress.XtraEditors.LabelControl footnoteLabel;

    public PriceListCardForm() {
        InitializeComponent();
    }

	#region Overrides to existing methods

    /// <summary>
    /// Each grid is set up in the same order: columns, search, double-click handler (plus
    /// CustomDrawCell for rows and totals), saved layout, then the BindingSource over its report
    /// table.
    /// </summary>
    protected override void LoadFromObject() {
        base.LoadFromObject();

        // SaveButton, CloseButton and MainToolStrip are inherited members; only their use here is shown: SaveButton is hidden, CloseButton
        // gets a caption and MainToolStrip receives the refresh button.
        SaveButton.Visible = false;

        CloseButton.Text = StringResources.hic(-1775814059);

        // Created in code rather than in InitializeComponent; Dispose unhooks its Click handler.
        refreshButton = new ToolStripButton();
        refreshButton.Text = StringResources.hic(-1775804087);
        refreshButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
        refreshButton.AutoToolTip = false;
        refreshButton.Image = ImageResources.GetBitmapResource16();
        refreshButton.Click += new EventHandler(RefreshButton_Click);
		MainToolStrip.Items.Add(refreshButton);

        // BaseObject must be a PriceListReport: otherwise the as-cast gives null and reading
        // BaseApplication on the next line throws NullReferenceException.
        var priceList = BaseObject as PriceListReport;
        // Read once; it decides whether the columns guarded by allowPurchasePrice are added to
        // rowsGrid and totalsGrid.
        var allowPurchasePrice = priceList.BaseApplication.CurrentUser.AllowNakupniCena;

        // The format string from StringResources.hic must have a {0} placeholder for CenikovaKartaPopis, or
        // string.Format throws a FormatException.
        titleLabel.Text = string.Format(StringResources.hic(-1775883428), priceList.CenikovaKartaPopis);

        itemsGrid.AddColumn(StringResources.hic(-1775815155)); 
        itemsGrid.AddColumn(StringResources.hic(-1775815170), StringResources.hic(-1775799049), true, 300);
        itemsGrid.AddColumn(StringResources.hic(-1775819471), StringResources.hic(-1775819471), true, 150);
        itemsGrid.AddColumn(StringResources.hic(-1775819483), StringResources.hic(-1775822402), true, 80);
        itemsGrid.AddColumn(StringResources.hic(-1775819477), StringResources.hic(-1775822561), true, 150);
        itemsGrid.AllowSearch = true;
        itemsGrid.AddDoubleClickHandler(new EventHandler(ItemsGrid_Open));
        // The column key passed here is the default sort column, ascending. The table name must
        // match the one used in SaveToObject so the saved layout round-trips.
        SettingsContainer.DatabaseSettings.LoadGridLayout(itemsGrid, priceList.BaseApplication, ObjectNameForUserSettings, StringResources.hic(-1775797294), StringResources.hic(-1775815170), DevExpress.Data.ColumnSortOrder.Ascending, priceList.ObjectLocation, false);
        itemsBindingSource = new BindingSource();
        // The table is looked up by the same name passed to LoadGridLayout; an unknown name makes
        // the DataTableCollection indexer return null, so the grid gets no data.
        itemsBindingSource.DataSource = priceList.ReportDataSet.Tables[StringResources.hic(-1775797294)];
        itemsGrid.GridControl.DataSource = itemsBindingSource;

        rowsGrid.AddColumn(StringResources.hic(-1775815155));
        rowsGrid.AddSortColumn(StringResources.hic(-1775799341), StringResources.hic(-1775804149), true, 105);
        rowsGrid.AddColumn(StringResources.hic(-1775797241), StringResources.hic(-1775803931), true, 100);
        rowsGrid.AddColumn(StringResources.hic(-1775799406), StringResources.hic(-1775803949), true, 85);
        rowsGrid.AddColumn(StringResources.hic(-1775796994), StringResources.hic(-1775803964), true, 200);
        rowsGrid.AddColumn(StringResources.hic(-1775797022), StringResources.hic(-1775803984), true, 200);
        // Of these four SetColumnInfo calls, two depend on allowPurchasePrice, one on PlatceDPH,
        // and one always runs. For example, with both flags false only the unconditional one adds
        // a column, and with both true all four do. PlatceDPH also picks the caption of the first
        // and third.
        if (allowPurchasePrice)
            rowsGrid.SetColumnInfo(StringResources.hic(-1775797090), priceList.BaseApplication.CurrentFirma.PlatceDPH ? StringResources.hic(-1775804028) : StringResources.hic(-1775803991), false, 130, StringResources.hic(-1775804292));
        if (priceList.BaseApplication.CurrentFirma.PlatceDPH)
            rowsGrid.SetColumnInfo(StringResources.hic(-1775796366), StringResources.hic(-1775804315), true, 100, StringResources.hic(-1775804292));
        rowsGrid.SetColumnInfo(StringResources.hic(-1775796381), priceList.BaseApplication.CurrentFirma.PlatceDPH ? StringResources.hic(-1775804349) : StringResources.hic(-1775804322), true, 100, StringResources.hic(-1775804292));
        if (allowPurchasePrice)
        rowsGrid.SetColumnInfo(StringResources.hic(-1775797087), StringResources.hic(-1775804354), true, 100, StringResources.hic(-1775804292));
        rowsGrid.AddColumn(StringResources.hic(-1775797048), StringResources.hic(-1775804371), true, 80);
        rowsGrid.AddColumn(StringResources.hic(-1775797028), StringResources.hic(-1775804388), false, 200);
        rowsGrid.AddColumn(StringResources.hic(-1775796400), StringResources.hic(-1775804185), true, 80);
        rowsGrid.AllowSearch = true;
        rowsGrid.AddDoubleClickHandler(new EventHandler(RowsGrid_Open));
        // Colours one column's cells by sign; see RowsGrid_CustomDrawCell.
        rowsGrid.GridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(RowsGrid_CustomDrawCell);
        SettingsContainer.DatabaseSettings.LoadGridLayout(rowsGrid, priceList.BaseApplication, ObjectNameForUserSettings, StringResources.hic(-1775797305), StringResources.hic(-1775799341), DevExpress.Data.ColumnSortOrder.Descending, priceList.ObjectLocation, false);
        rowsBindingSource = new BindingSource();
        rowsBindingSource.DataSource = priceList.ReportDataSet.Tables[StringResources.hic(-1775797305)];
        rowsGrid.GridControl.DataSource = rowsBindingSource;

        totalsGrid.AddColumn(StringResources.hic(-1775815155));
        totalsGrid.AddSortColumn(StringResources.hic(-1775799341), StringResources.hic(-1775804149), true, 105);
        totalsGrid.AddColumn(StringResources.hic(-1775797241), StringResources.hic(-1775803931), true, 100);
        totalsGrid.AddColumn(StringResources.hic(-1775797022), StringResources.hic(-1775803984), true, 200);
        totalsGrid.AddColumn(StringResources.hic(-1775796994), StringResources.hic(-1775804206), true, 300);
        totalsGrid.AddColumn(StringResources.hic(-1775796694), StringResources.hic(-1775796694), true, 160);
        totalsGrid.SetColumnInfo(StringResources.hic(-1775796735), StringResources.hic(-1775804237), true, 90, StringResources.hic(-1775804256));
        totalsGrid.AddColumn(StringResources.hic(-1775796708), StringResources.hic(-1775804247), true, 50);
        // The braces gate all three columns on allowPurchasePrice, while each PlatceDPH check
        // below gates a single column.
        if (allowPurchasePrice) {
        totalsGrid.SetColumnInfo(StringResources.hic(-1775796493), StringResources.hic(-1775804260), true, 100, StringResources.hic(-1775804292));
        totalsGrid.SetColumnInfo(StringResources.hic(-1775796549), StringResources.hic(-1775803532), true, 95, StringResources.hic(-1775804292));
        totalsGrid.SetColumnInfo(StringResources.hic(-1775796586), StringResources.hic(-1775803553), false, 55, StringResources.hic(-1775804292));
        }
        totalsGrid.SetColumnInfo(StringResources.hic(-1775796600), StringResources.hic(-1775803576), true, 55, StringResources.hic(-1775804292));
        if (priceList.BaseApplication.CurrentFirma.PlatceDPH)
            totalsGrid.SetColumnInfo(StringResources.hic(-1775796499), StringResources.hic(-1775803590), true, 100, StringResources.hic(-1775804292));
        if (priceList.BaseApplication.CurrentFirma.PlatceDPH)
            totalsGrid.SetColumnInfo(StringResources.hic(-1775803628), StringResources.hic(-1775804315), false, 100, StringResources.hic(-1775804292));
        if (priceList.BaseApplication.CurrentFirma.PlatceDPH)
            totalsGrid.SetColumnInfo(StringResources.hic(-1775796583), StringResources.hic(-1775803639), false, 55, StringResources.hic(-1775804292));
        totalsGrid.AddColumn(StringResources.hic(-1775797048), StringResources.hic(-1775804371), true, 80);
        if (allowPurchasePrice)
        totalsGrid.SetColumnInfo(StringResources.hic(-1775797087), StringResources.hic(-1775803395), true, 100, StringResources.hic(-1775804292));
        totalsGrid.AddColumn(StringResources.hic(-1775799406), StringResources.hic(-1775803949), true, 85);
        totalsGrid.AddColumn(StringResources.hic(-1775797028), StringResources.hic(-1775804388), false, 200);
        totalsGrid.AddColumn(StringResources.hic(-1775796400), StringResources.hic(-1775804185), true, 80);
        totalsGrid.AllowSearch = true;
        totalsGrid.AddDoubleClickHandler(new EventHandler(TotalsGrid_Open));
        totalsGrid.GridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(TotalsGrid_CustomDrawCell);
        SettingsContainer.DatabaseSettings.LoadGridLayout(totalsGrid, priceList.BaseApplication, ObjectNameForUserSettings, StringResources.hic(-1775797303), StringResources.hic(-1775799341), DevExpress.Data.ColumnSortOrder.Descending, priceList.ObjectLocation, false);
        totalsBindingSource = new BindingSource();
        totalsBindingSource.DataSource = priceList.ReportDataSet.Tables[StringResources.hic(-1775797303)];
        totalsGrid.GridControl.DataSource = totalsBindingSource;

        // Any exception from selecting the grid is swallowed, so control registration and the
        // close setting below still run.
        try {
            itemsGrid.Select();
        }
        catch {
        }

        RegisterControls(Controls);

        // Grid layouts are stored on close by Form_FormClosed, which calls SaveToObject directly.
        DoNotUseSaveQuestionDialogBeforeClose = true;
    }


    /// <summary>
    /// Each grid layout is saved under the same table name used to load it in LoadFromObject. If the
    /// base save fails, the grids are not saved and false is returned.
    /// </summary>
    protected override bool SaveToObject() {
        if (!base.SaveToObject())
            return false;

        SettingsContainer.DatabaseSettings.SaveGridLayout(itemsGrid, (BaseObject as PriceListReport).BaseApplication, ObjectNameForUserSettings, StringResources.hic(-1775797294), (BaseObject as PriceListReport).ObjectLocation, default(Guid));
        SettingsContainer.DatabaseSettings.SaveGridLayout(rowsGrid, (BaseObject as PriceListReport).BaseApplication, ObjectNameForUserSettings, StringResources.hic(-1775797305), (BaseObject as PriceListReport).ObjectLocation, default(Guid));
        SettingsContainer.DatabaseSettings.SaveGridLayout(totalsGrid, (BaseObject as PriceListReport).BaseApplication, ObjectNameForUserSettings, StringResources.hic(-1775797303), (BaseObject as PriceListReport).ObjectLocation, default(Guid));
        return true;
    }

    private void ItemsGrid_Open(object output, EventArgs e) {
        // The unboxing cast needs a Guid in that column; a DBNull cell throws
        // InvalidCastException. Guid.Empty opens nothing and only shows a message.
        var inputSSQLFaktury = (Guid)itemsGrid.GetFocusedDataRow()[StringResources.hic(-1775797655)];

        if (inputSSQLFaktury == Guid.Empty) {
            (BaseObject as PriceListReport).BaseApplication.ShowInfoMessage(StringResources.hic(-1775803413));
            return;
        }

        // The wait cursor stays while Edit runs; the using block disposes the dialog before the
        // cursor is reset.
        Cursor = Cursors.WaitCursor;

        using (var pohledFakturaDialog = new AddressRecord((BaseObject as PriceListReport).BaseApplication))
            pohledFakturaDialog.Edit(inputSSQLFaktury);

        Cursor = Cursors.Default;
    }
	
    /// <summary>
    /// Only cells of the one named column are recoloured: the else pairs with the inner if, so
    /// other columns keep their look. A value above zero is green, and zero or below is red; e.g.
    /// 12.50 is green, while 0 and -3 are red. The decimal cast requires that column to hold
    /// decimals.
    /// </summary>
    private void RowsGrid_CustomDrawCell(object e, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs input) {
        if (input.Column.FieldName == StringResources.hic(-1775797087))
            if ((decimal)rowsGrid.GridView.GetDataRow(input.RowHandle)[StringResources.hic(-1775797087)] > 0)
                input.Appearance.ForeColor = Color.Green;
            else
                input.Appearance.ForeColor = Color.Red;
    }

    /// <summary>
    /// Same sign rule as RowsGrid_CustomDrawCell, reading the value from totalsGrid.
    /// </summary>
    private void TotalsGrid_CustomDrawCell(object output, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs input) {
        if (input.Column.FieldName == StringResources.hic(-1775797087))
            if ((decimal)totalsGrid.GridView.GetDataRow(input.RowHandle)[StringResources.hic(-1775797087)] > 0)
                input.Appearance.ForeColor = Color.Green;
            else
                input.Appearance.ForeColor = Color.Red;
    }

    /// <summary>
    /// Both values come from the focused row; the module column must hold a boxed value of
    /// ProgramModuleEnum's underlying type for the cast to succeed.
    /// </summary>
    private void RowsGrid_Open(object output, EventArgs e) {
        OpenDocument((Guid)rowsGrid.GetFocusedDataRow()[StringResources.hic(-1775797188)], (ProgramModuleEnum)rowsGrid.GetFocusedDataRow()[StringResources.hic(-1775797204)]);
    }
    
    private void TotalsGrid_Open(object output, EventArgs e) {
        OpenDocument((Guid)totalsGrid.GetFocusedDataRow()[StringResources.hic(-1775797188)], (ProgramModuleEnum)totalsGrid.GetFocusedDataRow()[StringResources.hic(-1775797204)]);
    }

    /// <summary>
    /// A link whose ID equals the report's CurrentDoklad_ID is refused with an info message.
    /// Otherwise the module value picks the document class to create; only Poptavky, Nabidky and
    /// Objednavky are mapped.
    /// </summary>
    public void OpenDocument(Guid inputSSQLVazby, ProgramModuleEnum inputModuleObjektuVazby) {
        var thisTa = BaseObject as PriceListReport;

        if (inputSSQLVazby == thisTa.CurrentDoklad_ID) {
            thisTa.BaseApplication.ShowInfoMessage(StringResources.hic(-1775803747));
            return;
        }

        Cursor = Cursors.WaitCursor;

        CommercialDocument vazanyObjekt = null;

        switch (inputModuleObjektuVazby) {
            case ProgramModuleEnum.Poptavky:
                vazanyObjekt = new DisposeForwardingObject(thisTa.BaseApplication);
                break;
            case ProgramModuleEnum.Nabidky:
                vazanyObjekt = new ApplyStateForm(thisTa.BaseApplication);
                break;
            case ProgramModuleEnum.Objednavky:
                vazanyObjekt = new StateRelay(thisTa.BaseApplication);
                break;
        }

        // Window position loading and saving is turned off for this edit, and the object is
        // disposed as soon as Edit returns.
        vazanyObjekt.DoNotLoadAndSaveWindowPosition = true;
        vazanyObjekt.Edit(inputSSQLVazby);
        vazanyObjekt.Dispose();

        Cursor = Cursors.Default;
    }

    #endregion

    private void RefreshButton_Click(object output, EventArgs e) {
        RefreshData();
    }

    /// <summary>
    /// Runs only when Filter.EditAsInner returns true. CancelFlag is reset before the rebuild, and
    /// the grids stay unbound while BuildReport runs. They then get back the same binding sources
    /// and move to their first rows. On a failed build the error is shown and Close is called, and
    /// the statements after it still run.
    /// </summary>
    private void RefreshData() {
        if ((BaseObject as PriceListReport).Filter.EditAsInner()) {
            (BaseObject as PriceListReport).BaseApplication.CancelFlag = false;

            itemsGrid.GridControl.DataSource = null;
            rowsGrid.GridControl.DataSource = null;
            totalsGrid.GridControl.DataSource = null;
            if (!(BaseObject as PriceListReport).BuildReport(true)) {
                (BaseObject as PriceListReport).BaseApplication.ShowErrorMessage((BaseObject as PriceListReport).ErrorMessage);
                Close();
            }

            itemsGrid.GridControl.DataSource = itemsBindingSource;
            rowsGrid.GridControl.DataSource = rowsBindingSource;
            totalsGrid.GridControl.DataSource = totalsBindingSource;

            itemsGrid.GridView.MoveFirst();
            rowsGrid.GridView.MoveFirst();
            totalsGrid.GridView.MoveFirst();
        }
    }

    /// <summary>
    /// Wired to FormClosed in InitializeComponent, so grid layouts are saved whenever the form
    /// closes.
    /// </summary>
    private void Form_FormClosed(object e, FormClosedEventArgs output) {
        SaveToObject();
    }

    /// <summary>
    /// The -= lines use new delegate instances, which still match the added ones because delegate
    /// equality compares target and method. Binding sources are disposed and set to null, so a
    /// repeated Dispose skips them.
    /// </summary>
    protected override void Dispose(bool input) {
        if (input) {

            if (refreshButton != null)
                refreshButton.Click -= new EventHandler(RefreshButton_Click);

            if (itemsGrid != null)
                itemsGrid.RemoveDoubleClickHandler(new EventHandler(ItemsGrid_Open));
            if (rowsGrid != null)
                rowsGrid.RemoveDoubleClickHandler(new EventHandler(RowsGrid_Open));
            if (totalsGrid != null)
                totalsGrid.RemoveDoubleClickHandler(new EventHandler(TotalsGrid_Open));

            if (rowsGrid != null)
                rowsGrid.GridView.CustomDrawCell -= new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(RowsGrid_CustomDrawCell);
            if (totalsGrid != null)
                totalsGrid.GridView.CustomDrawCell -= new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(TotalsGrid_CustomDrawCell);

            FormClosed -= new FormClosedEventHandler(Form_FormClosed);

            if (itemsBindingSource != null) {
                itemsBindingSource.Dispose();
                itemsBindingSource = null;
            }

            if (rowsBindingSource != null) {
                rowsBindingSource.Dispose();
                rowsBindingSource = null;
            }

            if (totalsBindingSource != null) {
                totalsBindingSource.Dispose();
                totalsBindingSource = null;
            }

        }

        if (input && components != null)
            components.Dispose();

        base.Dispose(input);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Lays out an 11-row, one-column table: the title in row 0, header and grid pairs in rows 2
    /// and 3, 5 and 6, and 8 and 9, and the footnote in row 10. Rows 1, 4 and 7 are empty 6-pixel
    /// spacers. The grid rows use percent heights of about a third each, sharing what the fixed
    /// rows leave. AllowSearch set false here becomes true in LoadFromObject. SetChildIndex puts
    /// the panel at index 0, so with DockStyle.Fill it docks last and fills only the space other
    /// docked controls leave.
    /// </summary>
    private void InitializeComponent() {
        layoutPanel = new System.Windows.Forms.TableLayoutPanel();
        this.footnoteLabel = new DevExpress.XtraEditors.LabelControl();
        this.itemsHeaderLabel = new System.Windows.Forms.Label();
        itemsGrid = new AddressGrid();
        this.titleLabel = new System.Windows.Forms.Label();
        this.rowsHeaderLabel = new System.Windows.Forms.Label();
        rowsGrid = new AddressGrid();
        this.totalsHeaderLabel = new System.Windows.Forms.Label();
        totalsGrid = new AddressGrid();
        layoutPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // layoutPanel
        // 
        layoutPanel.ColumnCount = 1;
        layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        layoutPanel.Controls.Add(this.footnoteLabel, 0, 10);
        layoutPanel.Controls.Add(this.itemsHeaderLabel, 0, 2);
        layoutPanel.Controls.Add(itemsGrid, 0, 3);
        layoutPanel.Controls.Add(this.titleLabel, 0, 0);
        layoutPanel.Controls.Add(this.rowsHeaderLabel, 0, 5);
        layoutPanel.Controls.Add(rowsGrid, 0, 6);
        layoutPanel.Controls.Add(this.totalsHeaderLabel, 0, 8);
        layoutPanel.Controls.Add(totalsGrid, 0, 9);
        layoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        layoutPanel.Location = new System.Drawing.Point(0, 25);
        layoutPanel.Margin = new System.Windows.Forms.Padding(0);
        layoutPanel.Name = StringResources.hic(-1775816406);
        layoutPanel.Padding = new System.Windows.Forms.Padding(12, 6, 12, 12);
        layoutPanel.RowCount = 11;
        layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
        layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
        layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
        layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33556F));
        layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
        layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
        layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33222F));
        layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
        layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
        layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33222F));
        layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
        layoutPanel.Size = new System.Drawing.Size(1246, 647);
        layoutPanel.TabIndex = 2;
        // 
        // footnoteLabel
        // 
        this.footnoteLabel.AllowHtmlString = true;
        this.footnoteLabel.Appearance.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9F);
        this.footnoteLabel.Appearance.ForeColor = System.Drawing.Color.SlateGray;
        this.footnoteLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.footnoteLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.footnoteLabel.Cursor = System.Windows.Forms.Cursors.Default;
        this.footnoteLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.footnoteLabel.Location = new System.Drawing.Point(12, 609);
        this.footnoteLabel.Margin = new System.Windows.Forms.Padding(0);
        this.footnoteLabel.Name = StringResources.hic(-1775803060);
        this.footnoteLabel.Padding = new System.Windows.Forms.Padding(0, 12, 0, 0);
        this.footnoteLabel.Size = new System.Drawing.Size(1222, 27);
        this.footnoteLabel.TabIndex = 199;
        this.footnoteLabel.Text = StringResources.hic(-1775803099);
        // 
        // itemsHeaderLabel
        // 
        this.itemsHeaderLabel.AutoSize = true;
        this.itemsHeaderLabel.BackColor = System.Drawing.Color.FromArgb(52, 165, 111);
        this.itemsHeaderLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.itemsHeaderLabel.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9F, System.Drawing.FontStyle.Bold);
        this.itemsHeaderLabel.ForeColor = System.Drawing.Color.White;
        this.itemsHeaderLabel.Location = new System.Drawing.Point(12, 36);
        this.itemsHeaderLabel.Margin = new System.Windows.Forms.Padding(0);
        this.itemsHeaderLabel.Name = StringResources.hic(-1775803392);
        this.itemsHeaderLabel.Size = new System.Drawing.Size(1222, 24);
        this.itemsHeaderLabel.TabIndex = 0;
        this.itemsHeaderLabel.Text = StringResources.hic(-1775883511);
        this.itemsHeaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // itemsGrid
        // 
        itemsGrid.AllowMultiSelect = true;
        itemsGrid.AllowSearch = false;
        itemsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        itemsGrid.FullSearch = true;
        itemsGrid.Location = new System.Drawing.Point(12, 60);
        itemsGrid.Margin = new System.Windows.Forms.Padding(0);
        itemsGrid.Name = StringResources.hic(-1775803141);
        itemsGrid.SearchColumnTextWidth = 502;
        itemsGrid.SelectionBackColor = System.Drawing.Color.LightGray;
        itemsGrid.SelectionFocusedBackColor = System.Drawing.Color.Silver;
        itemsGrid.ServerMode = false;
        itemsGrid.Size = new System.Drawing.Size(1222, 163);
        itemsGrid.TabIndex = 2;
        itemsGrid.VisibleSearchCloseText = true;
        itemsGrid.VisibleSearchColumnCaption = true;
        // 
        // titleLabel
        // 
        this.titleLabel.AutoSize = true;
        this.titleLabel.BackColor = System.Drawing.Color.SteelBlue;
        this.titleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.titleLabel.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9F, System.Drawing.FontStyle.Bold);
        this.titleLabel.ForeColor = System.Drawing.Color.White;
        this.titleLabel.Location = new System.Drawing.Point(12, 6);
        this.titleLabel.Margin = new System.Windows.Forms.Padding(0);
        this.titleLabel.Name = StringResources.hic(-1775883318);
        this.titleLabel.Size = new System.Drawing.Size(1222, 24);
        this.titleLabel.TabIndex = 3;
        this.titleLabel.Text = StringResources.hic(-1775815831);
        this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // rowsHeaderLabel
        // 
        this.rowsHeaderLabel.AutoSize = true;
        this.rowsHeaderLabel.BackColor = System.Drawing.Color.Goldenrod;
        this.rowsHeaderLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.rowsHeaderLabel.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9F, System.Drawing.FontStyle.Bold);
        this.rowsHeaderLabel.ForeColor = System.Drawing.Color.White;
        this.rowsHeaderLabel.Location = new System.Drawing.Point(12, 229);
        this.rowsHeaderLabel.Margin = new System.Windows.Forms.Padding(0);
        this.rowsHeaderLabel.Name = StringResources.hic(-1775803158);
        this.rowsHeaderLabel.Size = new System.Drawing.Size(1222, 24);
        this.rowsHeaderLabel.TabIndex = 4;
        this.rowsHeaderLabel.Text = StringResources.hic(-1775803198);
        this.rowsHeaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // rowsGrid
        // 
        rowsGrid.AllowMultiSelect = true;
        rowsGrid.AllowSearch = false;
        rowsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        rowsGrid.FullSearch = true;
        rowsGrid.Location = new System.Drawing.Point(12, 253);
        rowsGrid.Margin = new System.Windows.Forms.Padding(0);
        rowsGrid.Name = StringResources.hic(-1775803203);
        rowsGrid.SearchColumnTextWidth = 502;
        rowsGrid.SelectionBackColor = System.Drawing.Color.LightGray;
        rowsGrid.SelectionFocusedBackColor = System.Drawing.Color.Silver;
        rowsGrid.ServerMode = false;
        rowsGrid.Size = new System.Drawing.Size(1222, 163);
        rowsGrid.TabIndex = 5;
        rowsGrid.VisibleSearchCloseText = true;
        rowsGrid.VisibleSearchColumnCaption = true;
        // 
        // totalsHeaderLabel
        // 
        this.totalsHeaderLabel.AutoSize = true;
        this.totalsHeaderLabel.BackColor = System.Drawing.Color.Purple;
        this.totalsHeaderLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.totalsHeaderLabel.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9F, System.Drawing.FontStyle.Bold);
        this.totalsHeaderLabel.ForeColor = System.Drawing.Color.White;
        this.totalsHeaderLabel.Location = new System.Drawing.Point(12, 422);
        this.totalsHeaderLabel.Margin = new System.Windows.Forms.Padding(0);
        this.totalsHeaderLabel.Name = StringResources.hic(-1775803219);
        this.totalsHeaderLabel.Size = new System.Drawing.Size(1222, 24);
        this.totalsHeaderLabel.TabIndex = 6;
        this.totalsHeaderLabel.Text = StringResources.hic(-1775803259);
        this.totalsHeaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // totalsGrid
        // 
        totalsGrid.AllowMultiSelect = true;
        totalsGrid.AllowSearch = false;
        totalsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        totalsGrid.FullSearch = true;
        totalsGrid.Location = new System.Drawing.Point(12, 446);
        totalsGrid.Margin = new System.Windows.Forms.Padding(0);
        totalsGrid.Name = StringResources.hic(-1775802532);
        totalsGrid.SearchColumnTextWidth = 502;
        totalsGrid.SelectionBackColor = System.Drawing.Color.LightGray;
        totalsGrid.SelectionFocusedBackColor = System.Drawing.Color.Silver;
        totalsGrid.ServerMode = false;
        totalsGrid.Size = new System.Drawing.Size(1222, 163);
        totalsGrid.TabIndex = 7;
        totalsGrid.VisibleSearchCloseText = true;
        totalsGrid.VisibleSearchColumnCaption = true;
        // 
        // PriceListCardForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1246, 672);
        this.Controls.Add(layoutPanel);
        this.Name = StringResources.hic(-1775883348);
        this.Text = StringResources.hic(-1775883348);
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_FormClosed);
        this.Controls.SetChildIndex(layoutPanel, 0);
        layoutPanel.ResumeLayout(false);
        layoutPanel.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion

}
