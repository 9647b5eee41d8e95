/*
 * Shows a document's VAT summary as a read-only grid of labels, with two rounding choices that can
 * be edited. LoadFromObject fills the combo boxes from the two rounding enums and calls
 * ShowAmounts, which chooses the document-currency or home-currency properties by the preview
 * flag. The two rounding handlers re-enable the spread box and flag the edit. The currency handler
 * stores the preview flag on the settings and redraws the grid. SaveToObject writes both selected
 * positions back as enum values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using valdatra;

/// <summary>
/// The VAT summary of a document (VatRateSettings): net, VAT and gross amount of each rate, the
/// totals and the rounding amount, in the document currency or, when the document has a foreign
/// currency and the box is checked, in the home currency. Only the rounding type and the way the
/// rounding is spread can be changed; they are written back when the card is saved.
/// </summary>
internal sealed class VatRateEditorForm : BaseEditForm
{
    private TableLayoutPanel layoutPanel;
    private ComboBox roundingTypeBox;
    private ComboBox roundingSpreadBox;
    private CheckBox homeCurrencyBox;
    private Label roundingTypeLabel;
    private Label roundingSpreadLabel;
    /// <summary>
    /// Six rows (zero, reduced, basic and third rate, totals, rounding) by three columns (net, VAT,
    /// gross), placed at grid rows 1 to 6.
    /// </summary>
    private readonly Label[,] amountLabels = new Label[6, 3];
    private readonly Label[] rateLabels = new Label[6];

    public VatRateEditorForm()
    {
        InitializeComponent();
    }

    private VatRateSettings Settings
    {
        get { return BaseObject as VatRateSettings; }
    }

    protected override void LoadFromObject()
    {
        base.LoadFromObject();
        roundingTypeBox.Items.AddRange(Enum.GetNames(typeof(ZaokrouhleniTypeEnum)));
        roundingSpreadBox.Items.AddRange(Enum.GetNames(typeof(RozpusteniZaokrouhleniTypeEnum)));
        // The list position is cast straight to the enum value, so this holds only while the enum
        // values run 0, 1, 2, and so on, because GetNames lists the names in order of value.
        roundingTypeBox.SelectedIndex = (int)Settings.ZaokrouhleniType;
        roundingSpreadBox.SelectedIndex = (int)Settings.RozpZaokrouhleniType;
        roundingTypeLabel.Text = Settings.ZaokrouhleniCaption;
        // The home-currency view exists only for a document in a foreign currency.
        homeCurrencyBox.Visible = !string.IsNullOrEmpty(Settings.MenaKod);
        // Setting Checked raises CheckedChanged, but that handler returns early while IsLoading,
        // so the grid is filled by the explicit call below.
        homeCurrencyBox.Checked = Settings.DomaciMenaPreview;
        ShowAmounts();
        this.RegisterControls(this.Controls);
    }

    protected override bool SaveToObject()
    {
        if (!base.SaveToObject())
            return false;
        Settings.ZaokrouhleniType = (ZaokrouhleniTypeEnum)roundingTypeBox.SelectedIndex;
        Settings.RozpZaokrouhleniType = (RozpusteniZaokrouhleniTypeEnum)roundingSpreadBox.SelectedIndex;
        return true;
    }

    protected override void UpdateControlStates()
    {
        // Spreading the rounding means nothing while nothing is rounded.
        roundingSpreadBox.Enabled = roundingTypeBox.SelectedIndex != (int)ZaokrouhleniTypeEnum.Zadne;
    }

    /// <summary>Fills the amount grid from the document-currency or the home-currency values.</summary>
    private void ShowAmounts()
    {
        VatRateSettings s = Settings;
        bool dm = s.DomaciMenaPreview;
        // The home symbol is used when the preview is on or when the document has no foreign
        // currency code. Otherwise the document's own code is shown.
        string currency = dm || string.IsNullOrEmpty(s.MenaKod) ? s.BaseApplication.CurrentGlobalniNastaveni.SymbolDomaciMeny : s.MenaKod;
        rateLabels[0].Text = "0 %";
        rateLabels[1].Text = s.SnizenaSazba.ToString("0.##") + " %";
        rateLabels[2].Text = s.ZakladniSazba.ToString("0.##") + " %";
        rateLabels[3].Text = s.Dalsi1Sazba.ToString("0.##") + " %";
        // The totals row carries the currency symbol in place of a rate, and the rounding row gets
        // no caption.
        rateLabels[4].Text = currency;
        rateLabels[5].Text = string.Empty;
        // The zero rate has no VAT, so gross repeats net. A net of 1000 shows 1,000.00, 0.00 and
        // 1,000.00 under an en-US culture.
        SetRow(0, dm ? s.BDPH_NulovaSazba_DM : s.BDPH_NulovaSazba, 0m, dm ? s.BDPH_NulovaSazba_DM : s.BDPH_NulovaSazba);
        SetRow(1, dm ? s.BDPH_SnizenaSazba_DM : s.BDPH_SnizenaSazba, dm ? s.DPH_SnizenaSazba_DM : s.DPH_SnizenaSazba, dm ? s.SDPH_SnizenaSazba_DM : s.SDPH_SnizenaSazba);
        SetRow(2, dm ? s.BDPH_ZakladniSazba_DM : s.BDPH_ZakladniSazba, dm ? s.DPH_ZakladniSazba_DM : s.DPH_ZakladniSazba, dm ? s.SDPH_ZakladniSazba_DM : s.SDPH_ZakladniSazba);
        SetRow(3, dm ? s.BDPH_Dalsi1Sazba_DM : s.BDPH_Dalsi1Sazba, dm ? s.DPH_Dalsi1Sazba_DM : s.DPH_Dalsi1Sazba, dm ? s.SDPH_Dalsi1Sazba_DM : s.SDPH_Dalsi1Sazba);
        SetRow(4, dm ? s.BDPHCelkem_DM : s.BDPHCelkem, dm ? s.DPHCelkem_DM : s.DPHCelkem, dm ? s.SDPHCelkem_DM : s.SDPHCelkem);
        // The rounding amount is kept in the document currency only.
        amountLabels[5, 0].Text = string.Empty;
        amountLabels[5, 1].Text = string.Empty;
        amountLabels[5, 2].Text = s.VyseZaokrouhleni.ToString("N2");
    }

    private void SetRow(int row, decimal net, decimal vat, decimal gross)
    {
        // N2 formats with the current culture: two decimals plus group separators.
        amountLabels[row, 0].Text = net.ToString("N2");
        amountLabels[row, 1].Text = vat.ToString("N2");
        amountLabels[row, 2].Text = gross.ToString("N2");
    }

    private void HomeCurrencyBox_CheckedChanged(object sender, EventArgs e)
    {
        if (IsLoading)
            return;
        // The flag is stored on the settings because ShowAmounts reads the choice from there, not
        // from the check box.
        Settings.DomaciMenaPreview = homeCurrencyBox.Checked;
        ShowAmounts();
    }

    private void RoundingBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (IsLoading)
            return;
        UpdateControlStates();
        // Only the rounding boxes set this flag. Toggling the currency view changes only what is
        // displayed.
        WasChangeInComponent = true;
    }

    private void InitializeComponent()
    {
        layoutPanel = new TableLayoutPanel();
        roundingTypeBox = new ComboBox();
        roundingSpreadBox = new ComboBox();
        homeCurrencyBox = new CheckBox();
        roundingTypeLabel = new Label();
        roundingSpreadLabel = new Label();
        layoutPanel.SuspendLayout();
        this.SuspendLayout();
        // layoutPanel: a header row, six amount rows (four rates, the totals, the rounding) and
        // the two rounding choices with the currency box.
        layoutPanel.ColumnCount = 4;
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
        layoutPanel.Dock = DockStyle.Fill;
        layoutPanel.Padding = new Padding(12, 6, 12, 12);
        layoutPanel.RowCount = 10;
        string[] headers = { StringResources.GetString("VatRateEditorForm_Rate"), StringResources.GetString("VatRateEditorForm_Base"), StringResources.GetString("VatRateEditorForm_Vat"), StringResources.GetString("VatRateEditorForm_Total") };
        for (int column = 0; column < 4; column++)
        {
            Label header = new Label();
            header.BackColor = Color.SteelBlue;
            header.ForeColor = Color.White;
            header.Dock = DockStyle.Fill;
            header.Margin = new Padding(0);
            header.Text = headers[column];
            header.TextAlign = column == 0 ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleRight;
            layoutPanel.Controls.Add(header, column, 0);
        }
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
        for (int row = 0; row < 6; row++)
        {
            rateLabels[row] = new Label();
            rateLabels[row].Dock = DockStyle.Fill;
            rateLabels[row].TextAlign = ContentAlignment.MiddleLeft;
            layoutPanel.Controls.Add(rateLabels[row], 0, row + 1);
            for (int column = 0; column < 3; column++)
            {
                amountLabels[row, column] = new Label();
                amountLabels[row, column].Dock = DockStyle.Fill;
                amountLabels[row, column].TextAlign = ContentAlignment.MiddleRight;
                if (row == 4)
                    amountLabels[row, column].Font = new Font(this.Font, FontStyle.Bold);
                layoutPanel.Controls.Add(amountLabels[row, column], column + 1, row + 1);
            }
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 22f));
        }
        // rounding type
        roundingTypeLabel.Dock = DockStyle.Fill;
        roundingTypeLabel.TextAlign = ContentAlignment.MiddleLeft;
        layoutPanel.Controls.Add(roundingTypeLabel, 0, 7);
        roundingTypeBox.DropDownStyle = ComboBoxStyle.DropDownList;
        roundingTypeBox.Dock = DockStyle.Fill;
        roundingTypeBox.SelectedIndexChanged += new EventHandler(RoundingBox_SelectedIndexChanged);
        layoutPanel.Controls.Add(roundingTypeBox, 1, 7);
        layoutPanel.SetColumnSpan(roundingTypeBox, 3);
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 26f));
        // rounding spread
        roundingSpreadLabel.Dock = DockStyle.Fill;
        roundingSpreadLabel.Text = StringResources.GetString("VatRateEditorForm_RoundingSpread");
        roundingSpreadLabel.TextAlign = ContentAlignment.MiddleLeft;
        layoutPanel.Controls.Add(roundingSpreadLabel, 0, 8);
        roundingSpreadBox.DropDownStyle = ComboBoxStyle.DropDownList;
        roundingSpreadBox.Dock = DockStyle.Fill;
        roundingSpreadBox.SelectedIndexChanged += new EventHandler(RoundingBox_SelectedIndexChanged);
        layoutPanel.Controls.Add(roundingSpreadBox, 1, 8);
        layoutPanel.SetColumnSpan(roundingSpreadBox, 3);
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 26f));
        // home currency
        homeCurrencyBox.Dock = DockStyle.Fill;
        homeCurrencyBox.Text = StringResources.GetString("VatRateEditorForm_HomeCurrency");
        homeCurrencyBox.CheckedChanged += new EventHandler(HomeCurrencyBox_CheckedChanged);
        layoutPanel.Controls.Add(homeCurrencyBox, 0, 9);
        layoutPanel.SetColumnSpan(homeCurrencyBox, 4);
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
        // VatRateEditorForm
        this.ClientSize = new Size(470, 330);
        this.Controls.Add(layoutPanel);
        layoutPanel.BringToFront();
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.StartPosition = FormStartPosition.CenterParent;
        layoutPanel.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
