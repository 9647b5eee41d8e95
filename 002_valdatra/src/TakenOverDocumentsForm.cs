/*
 * Shows the taken-over documents table of a ReceivedDocumentsEditor in a grid and lets the user
 * flip a boolean flag on the focused row; flagged rows are drawn red and struck through. The
 * constructor builds the tab page, header panel and grid. LoadFromObject then adds the toolbar
 * button, columns, data source and draw handler to that grid. ToggleFlag and GridCustomDrawCell
 * read the same flag column, named by one resource string, and Dispose detaches the handlers
 * attached earlier.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using valdatra;

/// <summary>
/// Formulář pro zobrazení seznamu převzatých dokladů pro agendu.
/// </summary>
sealed class TakenOverDocumentsForm : BaseEditForm
{
    /// <summary>
    /// Inicializuje novou instanci formulare.
    /// </summary>
    public TakenOverDocumentsForm()
    {
        InitializeComponent();
    }

    #region INICIALIZACE KOMPONENTY (TVORBA UZIVATELSKEHO PROSTREDI)=============================================

    private ToolStripButton toggleButton;

    /// <summary>
    /// Metoda, ktera definuje vzhled a rozlozeni formulare.
    /// </summary>
    protected override void LoadFromObject()
    {
        base.LoadFromObject();
        this.captionLabel.Text = StringResources.GetString(-1775883004);

        // Tlačítko pro přepnutí příznaku skrytí položky.
        this.toggleButton = new ToolStripButton();
        this.toggleButton.Text = StringResources.GetString(-1776110580);
        this.toggleButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
        this.toggleButton.AutoToolTip = false;
        this.toggleButton.Image = ImageResources.GetBitmapResource28();
        this.toggleButton.Click += new EventHandler(ToggleButtonClick);

        this.toolStrip.Items.Add(this.toggleButton);
        this.grid.AddColumn(StringResources.GetString(-1775815155));
        this.grid.AllowMultiSelect = false;
        this.grid.AddColumn(StringResources.GetString(-1775799406), StringResources.GetString(-1775835428), true, 100);
        this.grid.AddColumn(StringResources.GetString(-1775796994), StringResources.GetString(-1775803964), true, 300);
        // BaseObject must be a ReceivedDocumentsEditor; with any other object the as cast gives
        // null and reading the table throws.
        this.grid.Grid.DataSource = (this.BaseObject as ReceivedDocumentsEditor).SeznamPrevzatychDokladuTable;
        // The handler reads the flag column for every painted cell, so each row needs a non-null
        // boolean there, or the unboxing cast fails.
        this.grid.MainView.CustomDrawCell += new RowCellCustomDrawEventHandler(GridCustomDrawCell);
        this.ApplyControlStyle(this.Controls);
    }

    /// <summary>
    /// Metoda provede obraceni priznaku skryti (ANO) - (NE).
    /// </summary>
    /// <param name="sender">Odesilatel udalosti.</param>
    /// <param name="e">Data udalosti.</param>
    private void ToggleButtonClick(object sender, EventArgs e)
    {
        this.ToggleFlag();
    }

    /// <summary>
    /// Metoda provede obraceni priznaku u vybraneho radku.
    /// </summary>
    private void ToggleFlag()
    {
        // With no focused row, for example in an empty grid, nothing changes.
        DataRow row = this.grid.GetFocusedDataRow();
        if (row == null)
        {
            return;
        }
        row.BeginEdit();
        // Flips the flag in place, for example false becomes true, so the next repaint strikes the
        // row through.
        row[StringResources.GetString(-1775976152)] = !Convert.ToBoolean(row[StringResources.GetString(-1775976152)]);
        // AcceptChanges sets the row back to Unchanged, so code that looks for modified rows does
        // not see the toggle.
        row.AcceptChanges();
    }

    /// <summary>
    /// Metoda zajistuje vykresleni preskrtnuteho cerveneho textu v pripade nastaveneho priznaku.
    /// </summary>
    /// <param name="sender">Odesilatel udalosti.</param>
    /// <param name="e">Data udalosti.</param>
    private void GridCustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        // The test is per row, not per column, so every cell of a flagged row is drawn red and
        // struck through.
        if ((bool)this.grid.MainView.GetDataRow(e.RowHandle)[StringResources.GetString(-1775976152)])
        {
            e.Appearance.ForeColor = System.Drawing.Color.Red;
            // The new font carries only the Strikeout style, so any other style of the appearance
            // font is replaced.
            e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Strikeout);
        }
    }

    /// <summary>
    /// Save step of the form; it adds no checks of its own.
    /// </summary>
    /// <returns>Navratova hodnota funkce. <b>True</b> uspech, jinak <b>false</b>.</returns>
    protected override sealed bool SaveToObject()
    {
        bool result = false;
        // The result is exactly the base save result.
        if (!base.SaveToObject())
        {
            return result;
        }
        result = true;
        return result;
    }

    /// <summary>
    /// Metoda, ktera predstavuje udalost provadenou po zobrazeni formulare.
    /// </summary>
    /// <param name="sender">Odesilatel udalosti.</param>
    /// <param name="e">Data udalosti.</param>
    private void FormShown(object sender, EventArgs e)
    {
        // Any exception from focusing the grid is swallowed, so the form still shows.
        try
        {
            this.grid.Select();
        }
        catch
        {
            // Nechá se tak...
        }
    }

    /// <summary>
    /// Provede uvolneni spravovanych zdroju pouzivanych formularem.
    /// </summary>
    /// <param name="disposing"><b>True</b> pokud ma dojit k uvolneni spravovanych zdroju, jinak <b>false</b>.</param>
    protected sealed override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (this.toggleButton != null)
            {
                // A new delegate removes the earlier one because delegates compare equal by target
                // and method.
                this.toggleButton.Click -= new EventHandler(this.ToggleButtonClick);
            }

            if (this.grid != null)
            {
                this.grid.MainView.CustomDrawCell -= new RowCellCustomDrawEventHandler(this.GridCustomDrawCell);
            }
            if (this != null)
            {
                Shown -= new EventHandler(FormShown);
            }
        }
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion

    /// <summary>
    /// The header panel is added after the grid, so WinForms docks it first at the top and the grid
    /// fills the rest. That is 275 − 2×3 padding − 65 = 204 pixels high, starting at y = 3 + 65 =
    /// 68. SetChildIndex puts the tab control at index 0, so it is docked last and fills whatever
    /// space the form's other docked controls leave.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager res = new ComponentResourceManager(typeof(TakenOverDocumentsForm));
        tabControl = new GuardedTabControl();
        tabPage = new TabPage();
        grid = new AddressGrid();
        headerPanel = new Panel();
        headerLabel = new LabelControl();

        tabControl.SuspendLayout();
        tabPage.SuspendLayout();
        headerPanel.SuspendLayout();
        this.SuspendLayout();

        tabControl.Controls.Add(this.tabPage);
        tabControl.Dock = DockStyle.Fill;
        tabControl.ItemSize = new System.Drawing.Size(74, 1);
        tabControl.Location = new Point(0, 25);
        tabControl.Name = StringResources.GetString(-1775813084);
        tabControl.SetSelectedIndex(0);
        tabControl.SetSelectionEnabled(false);

        tabControl.Size = new System.Drawing.Size(527, 284);
        tabControl.TabIndex = 9;

        tabPage.BackColor = SystemColors.Control;
        tabPage.Controls.Add(this.grid);
        tabPage.Controls.Add(this.headerPanel);
        tabPage.Location = new System.Drawing.Point(4, 5);
        tabPage.Name = StringResources.GetString(-1775801459);
        tabPage.Padding = new Padding(3);
        tabPage.Size = new System.Drawing.Size(519, 275);
        tabPage.TabIndex = 0;
        tabPage.Text = StringResources.GetString(-1775801459);

        grid.AllowMultiSelect = true;
        grid.AllowSearch = true;
        grid.Dock = DockStyle.Fill;
        grid.FullSearch = true;
        grid.Location = new Point(3, 68);
        grid.Name = StringResources.GetString(-1775792226);
        grid.SearchColumnTextWidth = 202;
        grid.SelectionBackColor = System.Drawing.Color.LightGray;
        grid.SelectionFocusedBackColor = System.Drawing.Color.Silver;
        grid.ServerMode = false;
        grid.Size = new System.Drawing.Size(513, 204);
        grid.TabIndex = 0;
        grid.VisibleSearchCloseText = true;
        grid.VisibleSearchColumnCaption = true;

        headerPanel.BackColor = System.Drawing.Color.White;
        headerPanel.Controls.Add(this.headerLabel);
        headerPanel.Dock = DockStyle.Top;
        headerPanel.Location = new Point(3, 3);
        headerPanel.Name = StringResources.GetString(-1775810672);
        headerPanel.Size = new System.Drawing.Size(513, 65);
        headerPanel.TabIndex = 1;

        this.headerLabel.AllowHtmlString = true;
        this.headerLabel.Appearance.Font = new Font(StringResources.GetString(-1775816343), 9F);
        this.headerLabel.Appearance.ForeColor = SystemColors.ControlText;
        this.headerLabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
        this.headerLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
        this.headerLabel.Cursor = Cursors.Default;
        this.headerLabel.Location = new Point(5, 5);
        this.headerLabel.Name = StringResources.GetString(-1776071202);
        this.headerLabel.Size = new System.Drawing.Size(503, 45);
        this.headerLabel.TabIndex = 202;
        this.headerLabel.Text = res.GetString(StringResources.GetString(-1776071232));

        this.AutoScaleDimensions = new SizeF(7F, 15F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(527, 309);
        this.Controls.Add(this.tabControl);
        this.Name = StringResources.GetString(-1776110367);
        this.Text = StringResources.GetString(-1776110367);

        Shown += new EventHandler(FormShown);
        this.Controls.SetChildIndex(this.tabControl, 0);
        tabControl.ResumeLayout(false);
        tabPage.ResumeLayout(false);
        headerPanel.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #region VLASTNI CINNOST==================================================================================
    private IContainer components = null;
    private GuardedTabControl tabControl;
    private TabPage tabPage;
    private AddressGrid grid;
    private Panel headerPanel;
    internal LabelControl headerLabel;
    #endregion
}
