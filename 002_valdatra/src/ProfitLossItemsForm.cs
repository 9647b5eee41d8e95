/*
 * Shows the items of a calculation as a grid of cost and revenue items. The grid is bound to the
 * inner data table of the base object, which every method casts to ItemListGrid. InitializeLayout
 * turns the inherited first button into the cost-item command and adds a revenue-item button,
 * separators, a caption and invoice and offer buttons, then defines the grid columns and hooks
 * cell drawing. The overridden toolbar hooks all act through ItemListGrid: they add items, edit
 * the focused row in a form and write it back, insert a duplicate beside the focus, or remove the
 * selected rows and renumber. UpdateButtonStates shows the grid when there are items and otherwise
 * shows a banner filling the content panel.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using System.Data;
using System.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.Utils;
using valdatra;

/// <summary>
/// Záložka s položkami kalkulace
/// </summary>
internal sealed class ProfitLossItemsForm : ListForm2
{
    #region Fields

    /// <summary>
    /// Created in InitializeLayout, so it stays null if the base layout fails; Dispose checks it
    /// for that reason.
    /// </summary>
    private ToolStripButton novaPolozkaButton;
    private ToolStripButton fakturaButton;
    private ToolStripButton nabidkaButton;
    /// <summary>
    /// Created lazily by UpdateButtonStates the first time the list has no items, then reused.
    /// </summary>
    private InfoBannerControl infoBanner;
    private System.ComponentModel.IContainer components;

    #endregion

    #region Constructor

    public ProfitLossItemsForm()
    {
        InitializeComponent();
    }

    #endregion

    /// <summary>
    /// Returns false and adds nothing when the base layout fails; otherwise builds the toolbar and
    /// grid and returns true.
    /// </summary>
    protected override bool InitializeLayout()
    {
        bool isInitialized = false;

        //inicializace nadřízeným formulářem
        if (!base.InitializeLayout())
        {
            return isInitialized;
        }

        // nová nákladová položka
        FirstButton.Text = "Nákladová položka";
        // An empty tooltip with AutoToolTip off means the button shows no hover text.
        FirstButton.ToolTipText = string.Empty;
        FirstButton.AutoToolTip = false;
        FirstButton.Image = ImageResources.GetBitmapResource06();

        // nová výnosová položka
        novaPolozkaButton = new ToolStripButton();
        novaPolozkaButton.Text = "Výnosová položka";
        novaPolozkaButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
        novaPolozkaButton.AutoToolTip = false;
        novaPolozkaButton.Image = ImageResources.GetBitmapResource05();
        novaPolozkaButton.Click += novaPolozkaButton_Click;

        //vložím ji za edit
        ToolBar.Items.Insert(ToolBar.Items.IndexOf(FirstButton) + 1, novaPolozkaButton);

        StatusBar.Visible = false;

        //svislá kočička
        ToolStripSeparator separator = new ToolStripSeparator();
        ToolBar.Items.Insert(ToolBar.Items.IndexOf(novaPolozkaButton) + 1, separator);

        ThirdButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
        ThirdButton.AutoToolTip = false;

        //svislá kočička
        ToolStripSeparator separator2 = new ToolStripSeparator();
        // Puts a separator right after the fourth inherited button.
        ToolBar.Items.Insert(ToolBar.Items.IndexOf(FourthButton) + 1, separator2);

        // textový label
        ToolStripLabel toolStripLabel = new ToolStripLabel("Položky kalkulace     ");
        // The label and the invoice and offer buttons are added with Add, so they land at the end
        // of the toolbar in this order.
        this.ToolBar.Items.Add(toolStripLabel);

        // přidat fakturu
        fakturaButton = new ToolStripButton();
        fakturaButton.Text = "Faktura";
        fakturaButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        fakturaButton.Image = ImageResources.GetBitmapResource09();
        fakturaButton.Click += fakturaButton_Click;

        this.ToolBar.Items.Add(fakturaButton);

        // přidat nabídku
        nabidkaButton = new ToolStripButton();
        nabidkaButton.Text = "Nabídka";
        nabidkaButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        nabidkaButton.Image = ImageResources.GetBitmapResource08();
        nabidkaButton.Click += nabidkaButton_Click;

        this.ToolBar.Items.Add(nabidkaButton);

        // grid
        var allowCenaNakup = (BaseObject as ItemListGrid).BaseApplication.CurrentUser.AllowNakupniCena;
        this.Grid.ItemListColumnAdd("FVysledovkaPolozkaType");
        this.Grid.ItemListColumnAdd("Nazev", "Položky kalkulace     ", true, 55);
        this.Grid.ItemListColumnAdd("Mnozstvi", "Počet", true, 400);
        // The header is built from the firm and global settings: a VAT payer with currency symbol
        // "Kč" gets "Cena s DPH [Kč]", a non-payer gets "Cena bez DPH [Kč]". Values are shown with
        // the "0.00" format.
        this.Grid.ItemListColumnAdd("FDomaciCena", string.Format("Cena {0} [{1}]", (this.BaseObject as ItemListGrid).BaseApplication.CurrentFirma.PlatceDPH ? "s DPH" : "bez DPH", (this.BaseObject as ItemListGrid).BaseApplication.CurrentGlobalniNastaveni.SymbolDomaciMeny), true, 140, "0.00");

        // Binds directly to the inner DataTable, so rows that ItemListGrid adds or removes appear
        // in the grid.
        this.Grid.Grid.DataSource = this.BaseObject.InnerObjectDataTable;
        this.Grid.ItemSelectionChanged += new System.EventHandler(this.VysledovkaPolozkyDetail_SelectionChanged);
        // This overload takes RowCellCustomDrawEventArgs, so it is the coloring handler, not the
        // empty EventHandler of the same name.
        this.Grid.MainView.CustomDrawCell += new RowCellCustomDrawEventHandler(VysledovkaPolozkyDetail_SelectionChanged);

        //seřadím to kdyby náhodou nebyl indexován SortOrder sloupce
        SaveColumnSort("Nazev", DevExpress.Data.ColumnSortOrder.Ascending);
        foreach (GridColumn column in this.Grid.MainView.Columns)
        {
            column.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        }

        // Run last, so that the buttons and the banner reflect the data that was just bound.
        UpdateButtonStates();

        isInitialized = true;

        return isInitialized;
    }

    /// <summary>
    /// The invoice and offer buttons take the enabled state of the inherited second button, after
    /// the base has updated it.
    /// </summary>
    protected override void UpdateButtonStates()
    {
        base.UpdateButtonStates();

        this.fakturaButton.Enabled = this.SecondButton.Enabled;
        this.nabidkaButton.Enabled = this.SecondButton.Enabled;

        if ((BaseObject as ItemListGrid).HasItems)
        {
            if (this.infoBanner != null)
                this.infoBanner.Visible = false;

            this.Grid.Visible = true;
        }
        else
        {

            // The banner is built and shown only on its first creation; later calls with an empty
            // list skip this block.
            if (infoBanner == null)
            {
                this.infoBanner = new InfoBannerControl();

                System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("Tato kalkulace ještě neobsahuje žádné položky.");
                stringBuilder.AppendLine();
                stringBuilder.AppendLine();
                stringBuilder.AppendLine();
                stringBuilder.AppendLine("Chcete-li tuto kalkulaci použít pro tvorbu dokladů,");
                stringBuilder.AppendLine("klikněte na symbol komponenty pro připojení panelu");

                this.infoBanner.SetMessage(stringBuilder.ToString());

                // Docked to fill the content panel, taking the place of the hidden grid.
                this.ContentPanel.Controls.Add(this.infoBanner);
                this.infoBanner.Dock = System.Windows.Forms.DockStyle.Fill;

                this.Grid.Visible = false;
                this.infoBanner.Visible = true;
            }
        }
    }

    /// <summary>
    /// Runs for each drawn cell. It reads the row's item type and casts it to
    /// VysledovkaPolozkaTypeEnum. Cost items are drawn in red (187,0,0) and all other items in
    /// green (0,145,72).
    /// </summary>
    private void VysledovkaPolozkyDetail_SelectionChanged(object sender, RowCellCustomDrawEventArgs e)
    {
        //nákladová položka - podbarvit červeně
        if ((VysledovkaPolozkaTypeEnum)Grid.MainView.GetDataRow(e.RowHandle)["FVysledovkaPolozkaType"] == VysledovkaPolozkaTypeEnum.Nakladova)
        {
            e.Appearance.ForeColor = System.Drawing.Color.FromArgb(187, 0, 0);

            //není práva na náklad - neukazovat její cenu
            if (!BaseObject.BaseApplication.CurrentUser.AllowNakupniCena && e.Column.FieldName == "FDomaciCena")
            {
                // Users without the purchase-price right see a blank price cell on cost rows; the
                // text is cleared only in the FDomaciCena column.
                e.DisplayText = string.Empty;
                return;
            }
        }
        else
        {
            e.Appearance.ForeColor = Color.FromArgb(0, 145, 72);
        }
    }

    private void VysledovkaPolozkyDetail_SelectionChanged(object sender, EventArgs e)
    {
    }



    /// <summary>
    /// Used as the cost-item command: after the base step it asks ItemListGrid to add a cost item
    /// with an empty name and a zero price. The wait cursor is shown for the duration of the call.
    /// </summary>
    protected override void FocusGrid()
    {
        this.Cursor = Cursors.WaitCursor;

        base.FocusGrid();

        ReportItem novaPolozka;
        bool pridano;
        (BaseObject as ItemListGrid).AddItem(VysledovkaPolozkaTypeEnum.Nakladova, true, out novaPolozka, out pridano, string.Empty, 0M);

        this.Cursor = Cursors.Default;
    }



    private void novaPolozkaButton_Click(object sender, EventArgs e)
    {
        VytvoritVynosovouPolozku();
    }

    /// <summary>
    /// The revenue item button adds a revenue item with an empty name and a zero price.
    /// </summary>
    private void VytvoritVynosovouPolozku()
    {
        this.Cursor = Cursors.WaitCursor;

        // Calls the base FocusGrid directly, because this class's override would also add a cost
        // item.
        base.FocusGrid();

        ReportItem novaPolozka;
        bool pridano;
        (BaseObject as ItemListGrid).AddItem(VysledovkaPolozkaTypeEnum.Vynosova, true, out novaPolozka, out pridano, string.Empty, 0M);

        this.Cursor = Cursors.Default;
    }



    private void fakturaButton_Click(object sender, EventArgs e)
    {
        VytvoritFakturu();
    }

    /// <summary>
    /// Does nothing unless EnsureSearchInactive succeeds. It then calls MoveFocusedItem with true,
    /// while the offer path passes false.
    /// </summary>
    private void VytvoritFakturu()
    {
        if (!(BaseObject as ItemListGrid).EnsureSearchInactive(true))
        {
            return;
        }

        (BaseObject as ItemListGrid).MoveFocusedItem(true);
    }



    private void nabidkaButton_Click(object sender, EventArgs e)
    {
        VytvoritNabidku();
    }

    private void VytvoritNabidku()
    {
        if (!(BaseObject as ItemListGrid).EnsureSearchInactive(true))
        {
            return;
        }

        (BaseObject as ItemListGrid).MoveFocusedItem(false);
    }






    /// <summary>
    /// Wraps the selected data row in a ReportItem marked as an inner object and opens its form.
    /// Only when the form returns true is the row refilled from the item, the item reselected by Id
    /// and the change raised. Otherwise the row is left as it was.
    /// </summary>
    protected override void SelectGrid()
    {
        this.Cursor = Cursors.WaitCursor;

        base.SelectGrid();

        DataRow innerDataRow = this.Grid.GetSelectedDataRow();

        ReportItem vysledovkaPolozka = new ReportItem((BaseObject as ItemListGrid).BaseApplication, (BaseObject as ItemListGrid).ListObjectName, "VysledovkaPolozka");
        vysledovkaPolozka.IsInnerObject = true;
        vysledovkaPolozka.InnerObjectDataRow = innerDataRow;

        if (vysledovkaPolozka.OpenNewForm(this.Grid.GetAktualnePodtridyTypeEnum()))
        {
            this.BaseObject.FillRowFromObject(vysledovkaPolozka, innerDataRow);
            this.Grid.SetSelectedID(vysledovkaPolozka.Id);

            (BaseObject as ItemListGrid).RaiseChanged2();
        }

        this.Cursor = Cursors.Default;
    }



    protected override void FocusGridAgain()
    {
        if (!(BaseObject as ItemListGrid).EnsureSearchInactive(true))
        {
            return;
        }

        this.Cursor = Cursors.WaitCursor;

        base.FocusGridAgain();

        DataRow innerDataRow = this.Grid.GetSelectedDataRow();

        ReportItem vysledovkaPolozka = new ReportItem((BaseObject as ItemListGrid).BaseApplication, (BaseObject as ItemListGrid).ListObjectName, "VysledovkaPolozka");
        vysledovkaPolozka.IsInnerObject = true;
        vysledovkaPolozka.InnerObjectDataRow = innerDataRow;
        // The copy gets the next free position number before its form opens.
        vysledovkaPolozka.Poradi = (BaseObject as ItemListGrid).NextPosition();

        if (vysledovkaPolozka.OpenDuplicateForm(this.Grid.GetAktualnePodtridyTypeEnum()))
        {
            // The count of rows below the focus is taken before the new row is created.
            // MoveUpTimes then moves the selected new row up by that many places; with three rows
            // below the focus, it moves up three times.
            int pocet = (BaseObject as ItemListGrid).CountRowsBelowFocus();

            this.BaseObject.CreateRowFromObject(vysledovkaPolozka);
            this.Grid.SetSelectedID(vysledovkaPolozka.Id);

            (BaseObject as ItemListGrid).MoveUpTimes(pocet);
            (BaseObject as ItemListGrid).RaiseChanged2();
        }

        this.Cursor = Cursors.Default;
    }



    /// <summary>
    /// Removes rows rather than editing them: all selected rows, or the single focused row when
    /// nothing is multi-selected. Afterwards the items are renumbered and a change is raised.
    /// </summary>
    protected override void EditSelectedRow()
    {
        if (!(BaseObject as ItemListGrid).EnsureSearchInactive(true))
        {
            return;
        }

        this.Cursor = Cursors.WaitCursor;

        // The ID is saved first so that the selection can be restored after the rows are removed
        // and the selection is cleared.
        Guid selectedID = this.Grid.GetSelectedID();

        DataRow[] dataRows = null;
        if (this.Grid.SelectedCount > 0)
        {
            dataRows = this.Grid.SelectedDataRows;
        }
        else
        {
            dataRows = new DataRow[] { this.Grid.GetSelectedDataRow() };
        }

        this.Grid.ClearSelectedRows();

        foreach (DataRow innerDataRow in dataRows)
        {
            (BaseObject as ItemListGrid).RemoveRow(innerDataRow);
        }

        this.Grid.SetSelectedID(selectedID);

        (BaseObject as ItemListGrid).RenumberItems();
        (BaseObject as ItemListGrid).RaiseChanged2();

        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Unhooks the handlers wired in InitializeLayout; each one is null-checked because layout may
    /// have ended early. It also disposes the lazily created banner.
    /// </summary>
    protected override void Dispose(bool isUserDisposing)
    {
        if (isUserDisposing)
        {
            if (this.novaPolozkaButton != null)
                this.novaPolozkaButton.Click -= new System.EventHandler(this.novaPolozkaButton_Click);

            if (this.fakturaButton != null)
                this.fakturaButton.Click -= new System.EventHandler(this.fakturaButton_Click);

            if (this.nabidkaButton != null)
                this.nabidkaButton.Click -= new System.EventHandler(this.nabidkaButton_Click);

            if (this.Grid != null)
                this.Grid.ItemSelectionChanged -= new System.EventHandler(this.VysledovkaPolozkyDetail_SelectionChanged);

            if (this.Grid != null)
                this.Grid.MainView.CustomDrawCell -= new RowCellCustomDrawEventHandler(VysledovkaPolozkyDetail_SelectionChanged);

            if (this.infoBanner != null)
                this.infoBanner.Dispose();
        }

        if (isUserDisposing && this.components != null)
        {
            this.components.Dispose();
        }

        base.Dispose(isUserDisposing);
    }

    /// <summary>
    /// Sets the form's font-based scaling, client size, name and title inside suspended layout.
    /// </summary>
    private void InitializeComponent()
    {
        this.ContentPanel.SuspendLayout();
        this.SuspendLayout();

        // VysledovkaSubTabPolozkyDetail
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(659, 302);
        this.Name = "VysledovkaSubTabPolozkyDetail";
        this.Text = "VysledovkaSubTabPolozkyDetail";
        this.ContentPanel.ResumeLayout(false);
        this.ContentPanel.PerformLayout();
        this.ResumeLayout(false);
    }
}
