/*
 * Edits the print options of one price column in a single row of six cells. Setup must come first:
 * it sets BaseApplication, which LoadOptions and the level picker use, and it fills the lists that
 * LoadOptions selects in. LoadOptions then shows a PriceListPrintOptions, the user edits the row,
 * and SaveOptions writes it back, falling back to defaults for lists left without a selection.
 * UpdateControlStates runs after each load and each change of kind.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using valdatra;

/// <summary>
/// One price column of the price list print (PriceTableForm): its caption, the kind of price, the
/// price level (for the level kind), the currency (from the exchange rate list), net or gross, and
/// the column title. The cells line up with the columns of ColumnHeaderBar.
/// </summary>
internal sealed class PriceColumnEditor : UserControl
{
    private TableLayoutPanel layoutPanel;
    private Label captionLabel;
    private ComboBox kindComboBox;
    private EntityPicker levelPicker;
    private ComboBox currencyComboBox;
    private ComboBox priceTypeComboBox;
    private TextBox titleTextBox;

    public PriceColumnEditor()
    {
        InitializeComponent();
    }

    public MainApplication BaseApplication { get; set; }

    /// <summary>
    /// Sets the caption of the row and fills the choices: the price kinds, the currencies of the
    /// exchange rate list (an empty item is the home currency) and net/gross.
    /// </summary>
    public void Setup(MainApplication application, string caption, DataTable currencies)
    {
        BaseApplication = application;
        captionLabel.Text = caption;

        // Each list is cleared first, so calling Setup again does not repeat items.
        kindComboBox.Items.Clear();
        foreach (CenikPrintDruhCenyTypeEnum kind in Enum.GetValues(typeof(CenikPrintDruhCenyTypeEnum)))
            kindComboBox.Items.Add(kind);

        currencyComboBox.Items.Clear();
        currencyComboBox.Items.Add(string.Empty);
        // With a null table the currency list holds only the empty item.
        if (currencies != null)
        {
            foreach (DataRow row in currencies.Rows)
                currencyComboBox.Items.Add(row["Kod"].ToString());
        }

        priceTypeComboBox.Items.Clear();
        foreach (CenaTypeEnum type in Enum.GetValues(typeof(CenaTypeEnum)))
            priceTypeComboBox.Items.Add(type);
        // Without VAT there is only the net price.
        priceTypeComboBox.Visible = BaseApplication.CurrentFirma.PlatceDPH;
    }

    /// <summary>Shows the options of the column.</summary>
    public void LoadOptions(PriceListPrintOptions options)
    {
        kindComboBox.SelectedItem = options.DruhCeny;
        levelPicker.LoadFromDatabase(BaseApplication.SQLServer.AgendaConnection, StringResources.GetString(-1775816736), StringResources.GetString(-1775816740), options.Hladina_ID);
        // A stored code missing from the rate list is added so it can still be shown. A null code
        // maps to the empty item, which Setup always adds.
        if (!currencyComboBox.Items.Contains(options.Mena ?? string.Empty))
            currencyComboBox.Items.Add(options.Mena);
        currencyComboBox.SelectedItem = options.Mena ?? string.Empty;
        priceTypeComboBox.SelectedItem = options.TypCeny;
        titleTextBox.Text = options.Nadpis;
        // Called directly because assigning the same kind as before raises no
        // SelectedIndexChanged.
        UpdateControlStates();
    }

    /// <summary>Writes the choices back into the options of the column.</summary>
    public void SaveOptions(PriceListPrintOptions options)
    {
        options.DruhCeny = kindComboBox.SelectedItem == null ? CenikPrintDruhCenyTypeEnum.NezadanaCena : (CenikPrintDruhCenyTypeEnum)kindComboBox.SelectedItem;
        // The level is kept only for the price level kind. Any other kind stores Guid.Empty, so a
        // level left in the picker is not saved.
        options.Hladina_ID = options.DruhCeny == CenikPrintDruhCenyTypeEnum.CenovaHladina ? levelPicker.SelectedId() : Guid.Empty;
        options.Mena = currencyComboBox.SelectedItem == null ? string.Empty : currencyComboBox.SelectedItem.ToString();
        options.TypCeny = priceTypeComboBox.SelectedItem == null ? CenaTypeEnum.BezDPH : (CenaTypeEnum)priceTypeComboBox.SelectedItem;
        options.Nadpis = titleTextBox.Text;
    }

    /// <summary>The level is chosen only for the price level kind.</summary>
    private void UpdateControlStates()
    {
        // No kind, Zadna or NezadanaCena disable the whole row. Any other kind enables currency,
        // price type and title, and the level picker only for CenovaHladina.
        bool used = kindComboBox.SelectedItem != null
            && (CenikPrintDruhCenyTypeEnum)kindComboBox.SelectedItem != CenikPrintDruhCenyTypeEnum.Zadna
            && (CenikPrintDruhCenyTypeEnum)kindComboBox.SelectedItem != CenikPrintDruhCenyTypeEnum.NezadanaCena;
        levelPicker.Enabled = used && (CenikPrintDruhCenyTypeEnum)kindComboBox.SelectedItem == CenikPrintDruhCenyTypeEnum.CenovaHladina;
        currencyComboBox.Enabled = used;
        priceTypeComboBox.Enabled = used;
        titleTextBox.Enabled = used;
    }

    private void KindComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        UpdateControlStates();
    }

    private void LevelPicker_SelectionRequested(object sender, EventArgs e)
    {
        // The selection object is disposed after use. The picker is reloaded only when the user
        // confirms, so cancelling keeps the current level.
        using (CardSelectionObject selection = new CardSelectionObject(BaseApplication))
        {
            selection.AllowMultiselect = false;
            if (selection.SelectItem())
                levelPicker.LoadFromDatabase(BaseApplication.SQLServer.AgendaConnection, StringResources.GetString(-1775816736), StringResources.GetString(-1775816740), selection.SelectedID);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Unhooks the handlers attached in InitializeComponent.
            kindComboBox.SelectedIndexChanged -= new EventHandler(KindComboBox_SelectedIndexChanged);
            levelPicker.RemoveSelectionRequested(new EventHandler(LevelPicker_SelectionRequested));
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The five fixed columns take 80 + 205 + 140 + 70 + 100 = 595 pixels, so at the control's
    /// width of 754 the title cell gets the remaining 159.
    /// </summary>
    private void InitializeComponent()
    {
        layoutPanel = new TableLayoutPanel();
        captionLabel = new Label();
        kindComboBox = new ComboBox();
        levelPicker = new EntityPicker();
        currencyComboBox = new ComboBox();
        priceTypeComboBox = new ComboBox();
        titleTextBox = new TextBox();
        layoutPanel.SuspendLayout();
        SuspendLayout();

        // The same widths as ColumnHeaderBar: 80, 205, 140, 70, 100 and the rest.
        layoutPanel.ColumnCount = 6;
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80));
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 205));
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140));
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70));
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100));
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
        layoutPanel.RowCount = 1;
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
        layoutPanel.Dock = DockStyle.Fill;
        layoutPanel.Margin = new Padding(0);
        layoutPanel.Controls.Add(captionLabel, 0, 0);
        layoutPanel.Controls.Add(kindComboBox, 1, 0);
        layoutPanel.Controls.Add(levelPicker, 2, 0);
        layoutPanel.Controls.Add(currencyComboBox, 3, 0);
        layoutPanel.Controls.Add(priceTypeComboBox, 4, 0);
        layoutPanel.Controls.Add(titleTextBox, 5, 0);

        captionLabel.Dock = DockStyle.Fill;
        captionLabel.Margin = new Padding(0);
        captionLabel.Padding = new Padding(0, 4, 0, 0);

        kindComboBox.Dock = DockStyle.Fill;
        kindComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        kindComboBox.Margin = new Padding(0);
        kindComboBox.TabIndex = 0;
        kindComboBox.SelectedIndexChanged += new EventHandler(KindComboBox_SelectedIndexChanged);

        levelPicker.Dock = DockStyle.Fill;
        levelPicker.Margin = new Padding(0);
        levelPicker.TabIndex = 1;
        levelPicker.AddSelectionRequested(new EventHandler(LevelPicker_SelectionRequested));

        currencyComboBox.Dock = DockStyle.Fill;
        currencyComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        currencyComboBox.Margin = new Padding(0);
        currencyComboBox.TabIndex = 2;

        priceTypeComboBox.Dock = DockStyle.Fill;
        priceTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        priceTypeComboBox.Margin = new Padding(0);
        priceTypeComboBox.TabIndex = 3;

        titleTextBox.Dock = DockStyle.Fill;
        titleTextBox.Margin = new Padding(0);
        titleTextBox.TabIndex = 4;

        Controls.Add(layoutPanel);
        Margin = new Padding(0);
        Name = "PriceColumnEditor";
        Size = new Size(754, 24);
        layoutPanel.ResumeLayout(false);
        layoutPanel.PerformLayout();
        ResumeLayout(false);
    }
}
