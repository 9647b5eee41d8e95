/*
 * Shows the import model's table in a read-only grid and lets the user pick one whole column, then
 * stores a title on the model. The caller must assign the model through ImportModel(value) before
 * the form is shown, because LoadForm and every handler read it without a check. In Number find
 * mode the title is the chosen column's bound name, and the header row is greyed. In any other
 * mode the title is the value in that column's first data row, and that row is greyed by
 * OnGridCellFormatting. Enter, Escape and grid double-clicks go through the toolbar buttons, so
 * they pass the same validation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.ComponentModel;

namespace valdatra
{
  /// <summary>
  /// CSV formulář
  /// </summary>
  internal sealed class ImportColumnDialog : System.Windows.Forms.Form
  {
    /// <summary>
    /// Kontejner komponent
    /// </summary>
    private System.ComponentModel.IContainer components;

    private ToolStrip toolStrip;
    private ToolStripButton okclick;
    private ToolStripButton cancelclick;
    private GuardedTabControl tabControl;
    private TabPage tabPage;
    private DataGridView dataGrid;
    private UnderlinedLabel ucHeader;
    private PictureBox pictureBox;
    private Label lblCsvColumns;
    private Label lbNameOfColumn;
    private TableLayoutPanel tableLayoutPanel;
    internal LabelControl hintLabel;

    /// <summary>
    /// Interní třída pro import CSV
    /// </summary>
    ImportWizard m_CsvImport;
    
    #region Construction a destruction

    /// <summary>
    /// Construkce instance editačního formuláře
    /// </summary>
    public ImportColumnDialog() : base()
    {
      // Only builds the controls and wires the handlers. The grid is bound later in LoadForm, so
      // the model may be assigned after construction.
      InitializeComponent();
    }
    
    /// <summary>
    /// Interní třída pro import CSV
    /// </summary>
    /// <returns>Interní třída pro import CSV</returns>
    public ImportWizard ImportModel()
    {
      // Returns null until the setter overload has been called.
      return m_CsvImport;
    }

    /// <summary>
    /// Nastavení interní třídy pro import CSV
    /// </summary>
    /// <param name="value">Interní třída pro import CSV</param>
    public void ImportModel(ImportWizard value)
    {
      m_CsvImport = value;
    }
    
    #endregion Construction a destruction

    #region Funkce formuláře

    /// <summary>
    /// Load event formuláře
    /// </summary>
    /// <param name="sender">Vlastník události</param>
    /// <param name="e">Event arguments</param>
    private void OnFormLoad(object sender, EventArgs e)
    {
      LoadForm();
    }

    /// <summary>
    /// Load formuláře
    /// </summary>
    private void LoadForm()
    {
      // Implicitní hodnoty načítání
      dataGrid.EnableHeadersVisualStyles = false;
      // Turning off header visual styles is what lets the header colours set below take effect.
      dataGrid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;

      lbNameOfColumn.Text = StringResources.GetString(-1775912456);
      lblCsvColumns.Text = string.Format(StringResources.GetString(-1775912839), ImportModel().GetMaxRows().ToString());
      hintLabel.Text = string.Format(StringResources.GetString(-1775912722), ImportModel().GetSheetName());

      // Number mode greys the header cells. Other modes grey the first data row instead, in
      // OnGridCellFormatting.
      if (ImportModel().GetFindType() == ImportColFindTypeEnum.Number)
      {
        dataGrid.ColumnHeadersDefaultCellStyle.BackColor = Color.Gray;
        dataGrid.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
      }

      // Binding generates the columns, so the sort mode can only be changed after this line.
      // Sorting is disabled so the displayed first row stays Rows[0] of the table, which is the
      // row greyed and read as the title.
      dataGrid.DataSource = ImportModel().GetTable();
      foreach (DataGridViewColumn oColumn in dataGrid.Columns)
      {
        oColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
      }

      // Must follow the loop: FullColumnSelect throws InvalidOperationException while any column
      // still has automatic sorting.
      dataGrid.SelectionMode = DataGridViewSelectionMode.FullColumnSelect;
    }

    /// <summary>
    /// KeyDown event formuláře
    /// </summary>
    /// <param name="sender">Vlastník události</param>
    /// <param name="e">Event arguments</param>
    private void OnFormKeyDown(object sender, KeyEventArgs e)
    {
      // KeyPreview is true, so these keys reach the form even while the grid has focus.
      if (e.KeyValue == (int)Keys.Enter)
      {
        okclick.PerformClick();
      }
      if (e.KeyValue == (int)Keys.Escape)
      {
        cancelclick.PerformClick();
      }
    }
    
    /// <summary>
    /// Stornování dialogu
    /// </summary>
    /// <param name="sender">Vlastník události</param>
    /// <param name="e">Event arguments</param>
    private void OnCancelClick(object sender, EventArgs e)
    {
      CancelDialog();
    }

    /// <summary>
    /// Stornování volby
    /// </summary>
    private void CancelDialog()
    {
      // Setting DialogResult on a modal form closes it.
      DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// Potvrzení dialogu
    /// </summary>
    /// <param name="sender">Vlastník události</param>
    /// <param name="e">Event arguments</param>
    private void OnOkClick(object sender, EventArgs e)
    {
      ConfirmDialog();
    }

    /// <summary>
    /// Potvrzení volby
    /// </summary>
    private void ConfirmDialog()
    {
      // On failure the dialog stays open and DialogResult is unchanged.
      if (!ValidateSelection())
      {
        return;
      }

      DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// Kontrola dat na dialogu
    /// </summary>
    /// <returns>Data v pořádku</returns>
    private bool ValidateSelection()
    {
      bool bReturn = false;

      // MultiSelect is false, so at most one column is selected and index 0 is that column.
      if (dataGrid.SelectedColumns.Count < 1)
      {
        ImportModel().GetApplication().ShowWarning(string.Format(StringResources.GetString(-1775912083), ImportModel().GetSheetName()));
        return bReturn;
      }

      if (ImportModel().GetFindType() == ImportColFindTypeEnum.Number)
      {
        ImportModel().SetTitle(dataGrid.SelectedColumns[0].DataPropertyName);
      }
      else
      {
        // Guards the Rows[0] read below, which would throw on an empty table.
        if (ImportModel().GetTable().Rows.Count < 1)
        {
          ImportModel().GetApplication().ShowError(StringResources.GetString(-1775911948));
          return bReturn;
        }

        // Example: the selected column is bound to "C" and row 0 holds "Price", so the title
        // becomes "Price". A DBNull cell gives an empty string.
        string value = ImportModel().GetTable().Rows[0][dataGrid.SelectedColumns[0].DataPropertyName].ToString();
        ImportModel().SetTitle(value);
      }

      bReturn = true;

      return bReturn;
    }

    /// <summary>
    /// Dvojklik na sloupci z CSV
    /// </summary>
    /// <param name="sender">Vlastník události</param>
    /// <param name="e">Event arguments</param>
    private void OnGridCellDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
    {
      // Goes through OnOkClick, so a double-click confirms only when ValidateSelection succeeds.
      okclick.PerformClick();
    }
    
    /// <summary>
    /// Formátování listu z vybraného CSV souboru
    /// </summary>
    /// <param name="sender">Vlastník události</param>
    /// <param name="e">Event arguments</param>
    private void OnGridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
      if (ImportModel().GetFindType() != ImportColFindTypeEnum.Number)
      {
        // ColumnIndex >= 0 skips the row-header cell, whose index is -1.
        if (e.RowIndex == 0)
        {
          if (e.ColumnIndex >= 0)
          {
            e.CellStyle.BackColor = Color.Gray;
            e.CellStyle.ForeColor = Color.White;
          }
        }
      }
    }

    #endregion Funkce formuláře

    /// <summary>
    /// Uvolnění alokovaných prostředků
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        // Detaches the handlers that InitializeComponent attached, before the child components are
        // disposed.
        Load -= new EventHandler(OnFormLoad);
        KeyDown -= new KeyEventHandler(OnFormKeyDown);
        if (cancelclick != null)
        {
          cancelclick.Click -= new EventHandler(OnCancelClick);
        }
        if (okclick != null)
        {
          okclick.Click -= new EventHandler(OnOkClick);
        }
        if (dataGrid != null)
        {
          dataGrid.CellMouseDoubleClick -= new DataGridViewCellMouseEventHandler(OnGridCellDoubleClick);
          dataGrid.CellFormatting -= new DataGridViewCellFormattingEventHandler(OnGridCellFormatting);
        }
      }
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Inicializace komponent
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(ImportColumnDialog));
      this.toolStrip = new ToolStrip();
      this.okclick = new ToolStripButton();
      this.cancelclick = new ToolStripButton();
      this.tabControl = new GuardedTabControl();
      this.tabPage = new TabPage();
      this.tableLayoutPanel = new TableLayoutPanel();
      this.hintLabel = new LabelControl();
      this.dataGrid = new DataGridView();
      this.ucHeader = new UnderlinedLabel();
      this.lbNameOfColumn = new Label();
      this.lblCsvColumns = new Label();
      this.pictureBox = new PictureBox();
      this.toolStrip.SuspendLayout();
      this.tabControl.SuspendLayout();
      this.tabPage.SuspendLayout();
      this.tableLayoutPanel.SuspendLayout();
      ((ISupportInitialize)this.dataGrid).BeginInit();
      ((ISupportInitialize)this.pictureBox).BeginInit();
      this.SuspendLayout();
      // 
      // toolStrip
      // 
      this.toolStrip.Items.AddRange(new ToolStripItem[] {
        this.okclick,
        this.cancelclick});
      this.toolStrip.Location = new Point(0, 0);
      this.toolStrip.Name = StringResources.GetString(-1775814692);
      this.toolStrip.Size = new Size(774, 25);
      this.toolStrip.TabIndex = 3;
      this.toolStrip.Text = StringResources.GetString(-1775814719);
      // 
      // okclick
      // 
      this.okclick.Image = (Image)resources.GetObject(StringResources.GetString(-1775814722));
      this.okclick.ImageTransparentColor = Color.Magenta;
      this.okclick.Name = StringResources.GetString(-1775814740);
      this.okclick.Size = new Size(43, 22);
      this.okclick.Text = StringResources.GetString(-1775814768);
      this.okclick.Click += new EventHandler(OnOkClick);
      // 
      // cancelclick
      // 
      this.cancelclick.Image = (Image)resources.GetObject(StringResources.GetString(-1775814759));
      this.cancelclick.ImageTransparentColor = Color.Magenta;
      this.cancelclick.Name = StringResources.GetString(-1775815053);
      this.cancelclick.Size = new Size(62, 22);
      this.cancelclick.Text = StringResources.GetString(-1775815069);
      this.cancelclick.Click += new EventHandler(OnCancelClick);
      // 
      // tabControl
      // 
      this.tabControl.Controls.Add(this.tabPage);
      this.tabControl.Dock = DockStyle.Fill;
      this.tabControl.ItemSize = new Size(58, 1);
      this.tabControl.Location = new Point(0, 25);
      this.tabControl.Name = StringResources.GetString(-1775813084);
      this.tabControl.SetSelectedIndex(0);
      this.tabControl.SetSelectionEnabled(false);
      this.tabControl.Size = new Size(774, 343);
      this.tabControl.TabIndex = 4;
      // 
      // tabPage
      // 
      this.tabPage.BackColor = SystemColors.Control;
      this.tabPage.Controls.Add(this.tableLayoutPanel);
      this.tabPage.Location = new Point(4, 5);
      this.tabPage.Name = StringResources.GetString(-1775801459);
      this.tabPage.Padding = new Padding(3);
      this.tabPage.Size = new Size(766, 334);
      this.tabPage.TabIndex = 1;
      this.tabPage.Text = StringResources.GetString(-1775801459);
      // 
      // tableLayoutPanel
      // 
      this.tableLayoutPanel.ColumnCount = 2;
      this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 38F));
      this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      this.tableLayoutPanel.Controls.Add(this.hintLabel, 1, 5);
      this.tableLayoutPanel.Controls.Add(this.dataGrid, 1, 6);
      this.tableLayoutPanel.Controls.Add(this.ucHeader, 0, 0);
      this.tableLayoutPanel.Controls.Add(this.lbNameOfColumn, 1, 2);
      this.tableLayoutPanel.Controls.Add(this.lblCsvColumns, 1, 3);
      this.tableLayoutPanel.Controls.Add(this.pictureBox, 0, 2);
      this.tableLayoutPanel.Dock = DockStyle.Fill;
      this.tableLayoutPanel.Location = new Point(3, 3);
      this.tableLayoutPanel.Margin = new Padding(0);
      this.tableLayoutPanel.Name = StringResources.GetString(-1775802838);
      this.tableLayoutPanel.Padding = new Padding(12, 6, 12, 12);
      this.tableLayoutPanel.RowCount = 7;
      this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
      this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 12F));
      this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
      this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
      this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 12F));
      this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
      this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      this.tableLayoutPanel.Size = new Size(760, 328);
      this.tableLayoutPanel.TabIndex = 13;
      // 
      // hintLabel
      // 
      this.hintLabel.AllowHtmlString = true;
      this.hintLabel.Appearance.Font = new Font(StringResources.GetString(-1775816343), 9F);
      this.hintLabel.Appearance.ForeColor = Color.Black;
      this.hintLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
      this.hintLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
      this.hintLabel.Cursor = Cursors.Hand;
      this.hintLabel.Dock = DockStyle.Fill;
      this.hintLabel.Location = new Point(50, 84);
      this.hintLabel.Margin = new Padding(0);
      this.hintLabel.Name = StringResources.GetString(-1775911999);
      this.hintLabel.Padding = new Padding(3, 1, 0, 0);
      this.hintLabel.Size = new Size(698, 16);
      this.hintLabel.TabIndex = 202;
      this.hintLabel.Text = StringResources.GetString(-1775815831);
      // 
      // dataGrid
      // 
      this.dataGrid.AllowUserToAddRows = false;
      this.dataGrid.AllowUserToDeleteRows = false;
      this.dataGrid.AllowUserToResizeRows = false;
      this.dataGrid.BackgroundColor = Color.White;
      this.dataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGrid.Dock = DockStyle.Fill;
      this.dataGrid.Location = new Point(50, 108);
      this.dataGrid.Margin = new Padding(0);
      this.dataGrid.MultiSelect = false;
      this.dataGrid.Name = StringResources.GetString(-1775912005);
      this.dataGrid.ReadOnly = true;
      this.dataGrid.RowHeadersVisible = false;
      this.dataGrid.SelectionMode = DataGridViewSelectionMode.CellSelect;
      this.dataGrid.Size = new Size(698, 208);
      this.dataGrid.TabIndex = 7;
      this.dataGrid.CellFormatting += new DataGridViewCellFormattingEventHandler(OnGridCellFormatting);
      this.dataGrid.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(OnGridCellDoubleClick);
      // 
      // ucHeader
      // 
      this.ucHeader.BackColor = Color.Transparent;
      this.tableLayoutPanel.SetColumnSpan(this.ucHeader, 2);
      this.ucHeader.Dock = DockStyle.Fill;
      this.ucHeader.SetAccentColor(Color.SteelBlue);
      this.ucHeader.ForeColor = Color.SteelBlue;
      this.ucHeader.Location = new Point(12, 6);
      this.ucHeader.Margin = new Padding(0);
      this.ucHeader.Name = StringResources.GetString(-1775912048);
      this.ucHeader.Size = new Size(736, 18);
      this.ucHeader.TabIndex = 6;
      this.ucHeader.TabStop = false;
      this.ucHeader.Text = StringResources.GetString(-1775912051);
      this.ucHeader.SetHighlighted(false);
      // 
      // lbNameOfColumn
      // 
      this.lbNameOfColumn.AutoSize = true;
      this.lbNameOfColumn.Dock = DockStyle.Fill;
      this.lbNameOfColumn.Location = new Point(50, 36);
      this.lbNameOfColumn.Margin = new Padding(0);
      this.lbNameOfColumn.Name = StringResources.GetString(-1775912339);
      this.lbNameOfColumn.Size = new Size(698, 18);
      this.lbNameOfColumn.TabIndex = 9;
      this.lbNameOfColumn.Text = StringResources.GetString(-1775815831);
      // 
      // lblCsvColumns
      // 
      this.lblCsvColumns.AutoSize = true;
      this.lblCsvColumns.Dock = DockStyle.Fill;
      this.lblCsvColumns.Location = new Point(50, 54);
      this.lblCsvColumns.Margin = new Padding(0);
      this.lblCsvColumns.Name = StringResources.GetString(-1775882674);
      this.lblCsvColumns.Size = new Size(698, 18);
      this.lblCsvColumns.TabIndex = 10;
      this.lblCsvColumns.Text = StringResources.GetString(-1775815831);
      // 
      // pictureBox
      // 
      this.pictureBox.Dock = DockStyle.Fill;
      this.pictureBox.Image = (Image)resources.GetObject(StringResources.GetString(-1775810992));
      this.pictureBox.Location = new Point(12, 36);
      this.pictureBox.Margin = new Padding(0);
      this.pictureBox.Name = StringResources.GetString(-1775810993);
      this.tableLayoutPanel.SetRowSpan(this.pictureBox, 2);
      this.pictureBox.Size = new Size(38, 36);
      this.pictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
      this.pictureBox.TabIndex = 8;
      this.pictureBox.TabStop = false;
      // 
      // ImportColumnDialog
      // 
      this.AutoScaleDimensions = new SizeF(7F, 15F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(774, 368);
      this.Controls.Add(this.tabControl);
      this.Controls.Add(this.toolStrip);
      this.Font = new Font(StringResources.GetString(-1775816343), 9F);
      this.FormBorderStyle = FormBorderStyle.FixedSingle;
      this.Icon = (Icon)resources.GetObject(StringResources.GetString(-1775815097));
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = StringResources.GetString(-1775912356);
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = StringResources.GetString(-1775912390);
      this.Load += new EventHandler(OnFormLoad);
      this.KeyDown += new KeyEventHandler(OnFormKeyDown);
      this.toolStrip.ResumeLayout(false);
      this.toolStrip.PerformLayout();
      this.tabControl.ResumeLayout(false);
      this.tabPage.ResumeLayout(false);
      this.tableLayoutPanel.ResumeLayout(false);
      this.tableLayoutPanel.PerformLayout();
      ((ISupportInitialize)this.dataGrid).EndInit();
      ((ISupportInitialize)this.pictureBox).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
