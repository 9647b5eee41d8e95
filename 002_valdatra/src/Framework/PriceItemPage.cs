/*
 * Edits a PriceItem2 template on a card of label and field rows. LoadFromObject fills the choice
 * lists first, then shows the template's values. It also limits the VAT fields when the firm is
 * not a VAT payer and sets the enabled state of the two extra currencies. SaveToObject, once the
 * base accepts, copies every field back and saves the template, reporting its error on failure.
 * Each extra currency's check box switches its three lists on or off through UpdateControlStates.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using valdatra;

/// <summary>
/// Card of a price list item template (PriceItem2): the name and code, the texts a new item takes
/// (unit, identifiers, availability), VAT rate, fixed markup and margin, automatic recalculation,
/// and the price type and rounding of the home currency and of two other currencies. Saving writes
/// them back and saves the template.
/// </summary>
internal sealed class PriceItemPage : BaseEditForm
{
    private TableLayoutPanel layoutPanel;
    private TextBox nameTextBox;
    private TextBox codeTextBox;
    private CheckBox catalogCodeCheckBox;
    private TextBox unitTextBox;
    private TextBox identifiersTextBox;
    private TextBox availabilityTextBox;
    private NumericUpDown vatRateUpDown;
    private NumericUpDown markupUpDown;
    private NumericUpDown marginUpDown;
    private CheckBox autoRecalcCheckBox;
    private ComboBox priceType0ComboBox;
    private ComboBox rounding0ComboBox;
    private CheckBox useCurrency1CheckBox;
    private ComboBox currency1ComboBox;
    private ComboBox priceType1ComboBox;
    private ComboBox rounding1ComboBox;
    private CheckBox useCurrency2CheckBox;
    private ComboBox currency2ComboBox;
    private ComboBox priceType2ComboBox;
    private ComboBox rounding2ComboBox;

    public PriceItemPage()
    {
        InitializeComponent();
    }

    protected override void LoadFromObject()
    {
        base.LoadFromObject();
        PriceItem2 item = (PriceItem2)BaseObject;
        TitleLabel.Text = item.ModuleCaption;

        // The lists are filled before any value is set, because SelectedItem on a DropDownList box
        // only selects an item already in the list.
        foreach (ComboBox box in new ComboBox[] { priceType0ComboBox, priceType1ComboBox, priceType2ComboBox })
            foreach (CenaTypeEnum type in Enum.GetValues(typeof(CenaTypeEnum)))
                box.Items.Add(type);
        foreach (ComboBox box in new ComboBox[] { rounding0ComboBox, rounding1ComboBox, rounding2ComboBox })
            foreach (ZaokrouhleniTypeEnum type in Enum.GetValues(typeof(ZaokrouhleniTypeEnum)))
                box.Items.Add(type);
        // The currencies of the exchange rate list.
        using (DataTable rates = AgendaListModule4.LoadAgendaTable(item.BaseApplication.SQLServer.AgendaConnection, null))
        {
            // Both extra currencies choose from the same codes of the rate table.
            foreach (DataRow row in rates.Rows)
            {
                currency1ComboBox.Items.Add(row["Kod"].ToString());
                currency2ComboBox.Items.Add(row["Kod"].ToString());
            }
        }

        nameTextBox.Text = item.Nazev;
        codeTextBox.Text = item.Kod;
        catalogCodeCheckBox.Checked = item.UseKatalogKodListu;
        unitTextBox.Text = item.TextMJ;
        identifiersTextBox.Text = item.Identifikatory;
        availabilityTextBox.Text = item.Dostupnost;
        // Stored numbers are clamped to the box range, since assigning Value outside Minimum and
        // Maximum throws. For example, 2500000 shows as 1000000 and is saved back that way.
        vatRateUpDown.Value = Clamp(vatRateUpDown, item.SazbaDPHProdej);
        markupUpDown.Value = Clamp(markupUpDown, item.PevnaObchPrirazka);
        marginUpDown.Value = Clamp(marginUpDown, item.PevnaFinMarze);
        autoRecalcCheckBox.Checked = item.AutoPrepocet;
        priceType0ComboBox.SelectedItem = item.ProdejniCenaTyp_0;
        rounding0ComboBox.SelectedItem = item.Zaokrouhleni_0;
        useCurrency1CheckBox.Checked = item.UseMena_1;
        SelectCurrency(currency1ComboBox, item.Mena_1);
        priceType1ComboBox.SelectedItem = item.ProdejniCenaTyp_1;
        rounding1ComboBox.SelectedItem = item.Zaokrouhleni_1;
        useCurrency2CheckBox.Checked = item.UseMena_2;
        SelectCurrency(currency2ComboBox, item.Mena_2);
        priceType2ComboBox.SelectedItem = item.ProdejniCenaTyp_2;
        rounding2ComboBox.SelectedItem = item.Zaokrouhleni_2;
        // Without VAT there is no VAT rate and only the net price.
        bool vatPayer = item.BaseApplication.CurrentFirma.PlatceDPH;
        // Only the home currency's price type is locked; the other two currencies' lists follow
        // their check boxes.
        vatRateUpDown.Enabled = vatPayer;
        priceType0ComboBox.Enabled = vatPayer;
        // Run once here because Check_Changed does nothing while IsLoading is set.
        UpdateControlStates();
        RegisterControls(Controls);
    }

    protected override bool SaveToObject()
    {
        // If the base refuses, nothing is written to the template.
        if (!base.SaveToObject())
            return false;
        PriceItem2 item = (PriceItem2)BaseObject;
        item.Nazev = nameTextBox.Text;
        item.Kod = codeTextBox.Text;
        item.UseKatalogKodListu = catalogCodeCheckBox.Checked;
        item.TextMJ = unitTextBox.Text;
        item.Identifikatory = identifiersTextBox.Text;
        item.Dostupnost = availabilityTextBox.Text;
        item.SazbaDPHProdej = vatRateUpDown.Value;
        item.PevnaObchPrirazka = markupUpDown.Value;
        item.PevnaFinMarze = marginUpDown.Value;
        item.AutoPrepocet = autoRecalcCheckBox.Checked;
        // Each cast unboxes the selected item, so every price type and rounding list needs a
        // selection: a null SelectedItem throws here.
        item.ProdejniCenaTyp_0 = (CenaTypeEnum)priceType0ComboBox.SelectedItem;
        item.Zaokrouhleni_0 = (ZaokrouhleniTypeEnum)rounding0ComboBox.SelectedItem;
        item.UseMena_1 = useCurrency1CheckBox.Checked;
        // Convert.ToString turns no selection into an empty string.
        item.Mena_1 = Convert.ToString(currency1ComboBox.SelectedItem);
        item.ProdejniCenaTyp_1 = (CenaTypeEnum)priceType1ComboBox.SelectedItem;
        item.Zaokrouhleni_1 = (ZaokrouhleniTypeEnum)rounding1ComboBox.SelectedItem;
        item.UseMena_2 = useCurrency2CheckBox.Checked;
        item.Mena_2 = Convert.ToString(currency2ComboBox.SelectedItem);
        item.ProdejniCenaTyp_2 = (CenaTypeEnum)priceType2ComboBox.SelectedItem;
        item.Zaokrouhleni_2 = (ZaokrouhleniTypeEnum)rounding2ComboBox.SelectedItem;
        // On failure the fields already copied stay on the template, the error is shown and false
        // is returned.
        if (!item.Save())
        {
            item.BaseApplication.ShowErrorMessage(item.ErrorMessage);
            return false;
        }
        return true;
    }

    protected override void UpdateControlStates()
    {
        // The chained assignment gives all three lists of a currency the check box's state.
        currency1ComboBox.Enabled = priceType1ComboBox.Enabled = rounding1ComboBox.Enabled = useCurrency1CheckBox.Checked;
        currency2ComboBox.Enabled = priceType2ComboBox.Enabled = rounding2ComboBox.Enabled = useCurrency2CheckBox.Checked;
    }

    private static decimal Clamp(NumericUpDown box, decimal value)
    {
        return Math.Max(box.Minimum, Math.Min(box.Maximum, value));
    }

    /// <summary>
    /// A code not in the list is added so it still shows. A null or empty code is not added and
    /// leaves nothing selected, which Convert.ToString later saves as an empty string.
    /// </summary>
    private static void SelectCurrency(ComboBox box, string code)
    {
        if (!string.IsNullOrEmpty(code) && !box.Items.Contains(code))
            box.Items.Add(code);
        box.SelectedItem = code;
    }

    private void Check_Changed(object sender, EventArgs e)
    {
        if (!IsLoading)
            UpdateControlStates();
    }

    /// <summary>
    /// Two decimals and a range of minus to plus 1000000; Clamp keeps loaded values inside these
    /// bounds.
    /// </summary>
    private static NumericUpDown NewNumber()
    {
        NumericUpDown box = new NumericUpDown();
        box.DecimalPlaces = 2;
        box.Minimum = -1000000;
        box.Maximum = 1000000;
        return box;
    }

    /// <summary>
    /// DropDownList allows only the listed items and no typed text.
    /// </summary>
    private static ComboBox NewList()
    {
        ComboBox box = new ComboBox();
        box.DropDownStyle = ComboBoxStyle.DropDownList;
        return box;
    }

    private void InitializeComponent()
    {
        layoutPanel = CardLayout.Create("layoutPanel");
        nameTextBox = new TextBox();
        codeTextBox = new TextBox();
        catalogCodeCheckBox = new CheckBox();
        unitTextBox = new TextBox();
        identifiersTextBox = new TextBox();
        availabilityTextBox = new TextBox();
        vatRateUpDown = NewNumber();
        markupUpDown = NewNumber();
        marginUpDown = NewNumber();
        autoRecalcCheckBox = new CheckBox();
        priceType0ComboBox = NewList();
        rounding0ComboBox = NewList();
        useCurrency1CheckBox = new CheckBox();
        currency1ComboBox = NewList();
        priceType1ComboBox = NewList();
        rounding1ComboBox = NewList();
        useCurrency2CheckBox = new CheckBox();
        currency2ComboBox = NewList();
        priceType2ComboBox = NewList();
        rounding2ComboBox = NewList();
        SuspendLayout();
        catalogCodeCheckBox.Text = StringResources.GetString("PriceItemPage_CatalogCodeBySheet");
        autoRecalcCheckBox.Text = StringResources.GetString("PriceItemPage_AutoRecalc");
        useCurrency1CheckBox.Text = StringResources.GetString("PriceItemPage_UseCurrency1");
        useCurrency2CheckBox.Text = StringResources.GetString("PriceItemPage_UseCurrency2");
        useCurrency1CheckBox.CheckedChanged += new EventHandler(Check_Changed);
        useCurrency2CheckBox.CheckedChanged += new EventHandler(Check_Changed);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("PriceItemPage_Name"), nameTextBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("PriceItemPage_Code"), codeTextBox);
        CardLayout.AddRow(layoutPanel, string.Empty, catalogCodeCheckBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("PriceItemPage_Unit"), unitTextBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("PriceItemPage_Identifiers"), identifiersTextBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("PriceItemPage_Availability"), availabilityTextBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("PriceItemPage_VatRate"), vatRateUpDown);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("PriceItemPage_Markup"), markupUpDown);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("PriceItemPage_Margin"), marginUpDown);
        CardLayout.AddRow(layoutPanel, string.Empty, autoRecalcCheckBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("PriceItemPage_PriceType"), priceType0ComboBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("PriceItemPage_Rounding"), rounding0ComboBox);
        CardLayout.AddRow(layoutPanel, string.Empty, useCurrency1CheckBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("PriceItemPage_Currency"), currency1ComboBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("PriceItemPage_PriceType"), priceType1ComboBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("PriceItemPage_Rounding"), rounding1ComboBox);
        CardLayout.AddRow(layoutPanel, string.Empty, useCurrency2CheckBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("PriceItemPage_Currency"), currency2ComboBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("PriceItemPage_PriceType"), priceType2ComboBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("PriceItemPage_Rounding"), rounding2ComboBox);
        CardLayout.Attach(this, layoutPanel, new Size(460, 620));
        Name = "PriceItemPage";
        ResumeLayout(false);
        PerformLayout();
    }
}
