/*
 * Shows a CommercialDocument's RozpisNadpisovychPolozekTable in an AddressGrid through a
 * BindingSource. The column set depends on the company's PlatceDPH flag, the user's
 * AllowNakupniCena right and the DomaciMenaPreview switch. LoadDocument must run first: until it
 * creates the BindingSource, setting DomaciMenaPreview only stores the flag, and the first rebuild
 * then applies it. One column's cells are coloured by sign as they are drawn.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;

sealed class DocumentItemsGridControl : UserControl {
    private BindingSource bindingSource;
    private bool domaciMenaPreview;

    private System.ComponentModel.IContainer components;

    internal AddressGrid gridControl;
    private CommercialDocument currentBaseDoklad;

    public DocumentItemsGridControl() {
        InitializeComponent();
    }

    public CommercialDocument CurrentBaseDoklad { get { return currentBaseDoklad; } set { currentBaseDoklad = value; } }

    public bool DomaciMenaPreview {
        get { return domaciMenaPreview; }
        // Rebuilds the columns on every change once loaded; RebuildColumns reads
        // CurrentBaseDoklad, so the bindingSource check also stops it running before a document is
        // set.
        set {
            domaciMenaPreview = value;
            if (bindingSource != null) {
                RebuildColumns();
            }
        }
    }

    public void LoadDocument(CommercialDocument polDokl) {
        CurrentBaseDoklad = polDokl;
        gridControl.AddColumn(StringResources.hic(-1775815155));
        // Overrides the true defaults that InitializeComponent sets for both options.
        gridControl.AllowMultiSelect = false;
        gridControl.AllowSearch = false;

        RebuildColumns();

        gridControl.GridView.CustomDrawCell += new RowCellCustomDrawEventHandler(GridView_CustomDrawCell);
        bindingSource = new BindingSource();
        bindingSource.DataSource = CurrentBaseDoklad.RozpisNadpisovychPolozekTable;
        gridControl.GridControl.DataSource = bindingSource;
    }

    public void MoveToFirstRow() {
        if (bindingSource != null) {
            bindingSource.MoveFirst();
        }
    }

    /// <summary>
    /// Clears the columns first so that repeated calls don't stack them. Each optional column picks
    /// one of two field names from domaciMenaPreview. For example, a VAT payer whose user has
    /// AllowNakupniCena gets five columns, while a non-payer without that right gets two.
    /// </summary>
    void RebuildColumns() {

        bool platceDph = CurrentBaseDoklad.BaseApplication.CurrentFirma.PlatceDPH;
        gridControl.GridView.Columns.Clear();
        gridControl.AddColumn(StringResources.hic(-1775796994), StringResources.hic(-1775822378), true, 150);

        if (CurrentBaseDoklad.BaseApplication.CurrentUser.AllowNakupniCena) {
            gridControl.SetColumnInfo(domaciMenaPreview ? StringResources.hic(-1775968491) : StringResources.hic(-1775797090), platceDph ? StringResources.hic(-1776121666) : StringResources.hic(-1775803991), true, 80, StringResources.hic(-1775804292));
        }
        if (platceDph) {
            gridControl.SetColumnInfo(domaciMenaPreview ? StringResources.hic(-1775968268) : StringResources.hic(-1775803628), StringResources.hic(-1776121683), true, 80, StringResources.hic(-1775804292));
        }

        gridControl.SetColumnInfo(domaciMenaPreview ? StringResources.hic(-1775968300) : StringResources.hic(-1775968464), platceDph ? StringResources.hic(-1776121703) : StringResources.hic(-1776126588), true, 80, StringResources.hic(-1775804292));

        if (CurrentBaseDoklad.BaseApplication.CurrentUser.AllowNakupniCena) {
            gridControl.SetColumnInfo(domaciMenaPreview ? StringResources.hic(-1775968332) : StringResources.hic(-1775797087), StringResources.hic(-1776049168), true, 80, StringResources.hic(-1775804292));
        }
    }

    void GridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e) {

        // Both names match the column added last in RebuildColumns, so the colouring follows that
        // column in either preview mode and never applies when the column is absent.
        if (e.Column.FieldName == StringResources.hic(-1775797087) || e.Column.FieldName == StringResources.hic(-1775968332)) {
            // Only values strictly above zero turn green; zero and negative values are red.
            if ((decimal)gridControl.GridView.GetDataRow(e.RowHandle)[e.Column.FieldName] > 0m) {
                e.Appearance.ForeColor = Color.Green;
            } else {
                e.Appearance.ForeColor = Color.Red;
            }
        }
    }

    protected override void Dispose(bool disposing) {
        if (disposing && (gridControl != null)) {
            // Removing a new delegate works because delegate equality compares the target and the
            // method; this drops the grid view's reference to this control.
            gridControl.GridView.CustomDrawCell -= new RowCellCustomDrawEventHandler(GridView_CustomDrawCell);
        }
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    void InitializeComponent() {

        gridControl = new AddressGrid();

        this.SuspendLayout();

        gridControl.AllowMultiSelect = true;
        gridControl.AllowSearch = true;
        gridControl.Dock = DockStyle.Fill;
        gridControl.FullSearch = true;
        gridControl.Location = new Point(0, 0);
        gridControl.Name = StringResources.hic(-1776120969);
        gridControl.SearchColumnTextWidth = 174;
        gridControl.SelectionBackColor = Color.LightGray;
        gridControl.SelectionFocusedBackColor = Color.Silver;
        gridControl.ServerMode = false;
        gridControl.Size = new Size(446, 173);
        gridControl.TabIndex = 0;
        gridControl.VisibleSearchCloseText = true;
        gridControl.VisibleSearchColumnCaption = true;

        AutoScaleDimensions = new SizeF(7f, 15f);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(gridControl);
        Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9f);
        Name = StringResources.hic(-1776120968);
        Size = new Size(446, 173);
        ResumeLayout(false);
    }
}
