/*
 * Edits a PriceListItem on four tabs. LoadFromObject fills the text fields, then loads the
 * PriceListControl panel with its VAT and recalculation lists, price group and prices, and creates
 * the fee and accessory editors inside their tab pages. SaveToObject copies the fields and panel
 * values back, collects the prices and lists the fee and accessory IDs into the item's
 * collections. It saves only when all of these succeed. Changes inside either editor set
 * WasChangeInComponent, so they count as changes of the card.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using valdatra;

/// <summary>
/// Card of a price list item (PriceListItem; the item calls it by this name): catalogue numbers,
/// descriptions, PLU, abbreviation, bar code, unit, availability, identifiers and note on the first
/// tab; on the second the prices per currency with the VAT rate, price group, fixed markup and
/// margin and automatic recalculation (PriceListControl); on the third and fourth the item's fees
/// (FeeRecordEditor) and accessories (AccessoryListObject). Saving writes everything back and saves
/// the item.
/// </summary>
internal sealed class PriceListItemForm : BaseEditForm
{
    private TabControl tabControl;
    private TabPage generalPage;
    private TabPage pricesPage;
    private TableLayoutPanel layoutPanel;
    private TextBox catalogTextBox;
    private TextBox catalog2TextBox;
    private TextBox catalog3TextBox;
    private TextBox catalog4TextBox;
    private TextBox descriptionTextBox;
    private TextBox description2TextBox;
    private TextBox description3TextBox;
    private TextBox description4TextBox;
    private TextBox pluTextBox;
    private TextBox abbreviationTextBox;
    private TextBox barCodeTextBox;
    private TextBox unitTextBox;
    private TextBox availabilityTextBox;
    private TextBox identifiersTextBox;
    private TextBox noteTextBox;
    private PriceListControl priceListControl;
    private TabPage feesPage;
    private TabPage accessoriesPage;
    private FeeRecordEditor feesEditor;
    /// <summary>
    /// Both editors are created in LoadFromObject, not in InitializeComponent, so they are null
    /// until the first load; Dispose checks for that.
    /// </summary>
    private AccessoryListObject accessoriesEditor;

    public PriceListItemForm()
    {
        InitializeComponent();
    }

    protected override void LoadFromObject()
    {
        base.LoadFromObject();
        PriceListItem item = (PriceListItem)BaseObject;
        TitleLabel.Text = item.ModuleCaption;
        catalogTextBox.Text = item.Katalog;
        catalog2TextBox.Text = item.Katalog2;
        catalog3TextBox.Text = item.Katalog3;
        catalog4TextBox.Text = item.Katalog4;
        descriptionTextBox.Text = item.Popis;
        description2TextBox.Text = item.Popis2;
        description3TextBox.Text = item.Popis3;
        description4TextBox.Text = item.Popis4;
        pluTextBox.Text = item.PluCode;
        abbreviationTextBox.Text = item.Abbreviation;
        barCodeTextBox.Text = item.CarovyKod;
        unitTextBox.Text = item.TextMJ;
        availabilityTextBox.Text = item.Dostupnost;
        identifiersTextBox.Text = item.Identifikatory;
        noteTextBox.Text = item.Note;

        // The panel's own choices: the VAT rates of the settings and the recalculation kinds; the
        // price group is set before the prices, which read it.
        priceListControl.LoadPriceCard(item);
        SalesDefaultsSettings settings = item.BaseApplication.CurrentGlobalniNastaveni;
        // Each rate is added once: with settings of 21, 12 and 0 plus the fixed 0, the list is 21,
        // 12, 0.
        foreach (decimal rate in new decimal[] { settings.SazbaDPHZakladni, settings.SazbaDPHSnizena, settings.SazbaDPHDalsi1, 0m })
        {
            if (!priceListControl.vatRateBox.Items.Contains(rate))
                priceListControl.vatRateBox.Items.Add(rate);
        }
        // A rate of the item no longer in the settings, such as 15, is appended so it can still be
        // selected.
        if (!priceListControl.vatRateBox.Items.Contains(item.SazbaDPHProdej))
            priceListControl.vatRateBox.Items.Add(item.SazbaDPHProdej);
        priceListControl.vatRateBox.SelectedItem = item.SazbaDPHProdej;
        foreach (AutoPrepocetCenikovaCenaTypeEnum type in Enum.GetValues(typeof(AutoPrepocetCenikovaCenaTypeEnum)))
            priceListControl.recalcTypeBox.Items.Add(type);
        // The enum value is used as the list index, which matches only while the enum's values run
        // 0, 1, 2 in the order Enum.GetValues returns them.
        priceListControl.recalcTypeBox.SelectedIndex = (int)item.AutoPrepocetTyp;
        priceListControl.autoRecalcCheck.Checked = item.AutoPrepocet;
        priceListControl.fixedMarkupBox.SetValue(item.PevnaObchPrirazka);
        priceListControl.fixedMarginBox.SetValue(item.PevnaFinMarze);
        priceListControl.cardSelector.LoadFromDatabase(item.BaseApplication.SQLServer.AgendaConnection, StringResources.GetString(-1775881239), StringResources.GetString(-1775816740), item.CenSkupina_ID);
        priceListControl.LoadPriceItems(item.CenikoveCeny);
        // Each editor gets an array built from the item's collection, together with the item's ID
        // and location, then loads its table and is shown inside its tab page.
        feesEditor = new FeeRecordEditor(item.BaseApplication, item.Poplatky.ToArray(), item.Id, StringResources.hic(-1775776800), item.ObjectLocation);
        feesEditor.LoadTable();
        feesEditor.ShowDialog(feesPage);
        // Hooked after loading, so events raised while the editor fills do not reach
        // OnComponentChanged.
        feesEditor.AddChangedHandler(OnComponentChanged);
        accessoriesEditor = new AccessoryListObject(item.BaseApplication, item.Prislusenstvi.ToArray(), item.Id, StringResources.hic(-1775776686), item.ObjectLocation);
        accessoriesEditor.LoadTable();
        accessoriesEditor.ShowListForm(accessoriesPage);
        accessoriesEditor.AddChangedHandler(OnComponentChanged);
        RegisterControls(Controls);
    }

    protected override bool SaveToObject()
    {
        if (!base.SaveToObject())
            return false;
        PriceListItem item = (PriceListItem)BaseObject;
        item.Katalog = catalogTextBox.Text;
        item.Katalog2 = catalog2TextBox.Text;
        item.Katalog3 = catalog3TextBox.Text;
        item.Katalog4 = catalog4TextBox.Text;
        item.Popis = descriptionTextBox.Text;
        item.Popis2 = description2TextBox.Text;
        item.Popis3 = description3TextBox.Text;
        item.Popis4 = description4TextBox.Text;
        item.PluCode = pluTextBox.Text;
        item.Abbreviation = abbreviationTextBox.Text;
        item.CarovyKod = barCodeTextBox.Text;
        item.TextMJ = unitTextBox.Text;
        item.Dostupnost = availabilityTextBox.Text;
        item.Identifikatory = identifiersTextBox.Text;
        item.Note = noteTextBox.Text;
        // Convert.ToDecimal turns no selected rate into 0.
        item.SazbaDPHProdej = Convert.ToDecimal(priceListControl.vatRateBox.SelectedItem);
        // Math.Max maps no selection (-1) to the first recalculation kind, index 0.
        item.AutoPrepocetTyp = (AutoPrepocetCenikovaCenaTypeEnum)Math.Max(0, priceListControl.recalcTypeBox.SelectedIndex);
        item.AutoPrepocet = priceListControl.autoRecalcCheck.Checked;
        item.PevnaObchPrirazka = priceListControl.fixedMarkupBox.GetValue();
        item.PevnaFinMarze = priceListControl.fixedMarginBox.GetValue();
        item.CenSkupina_ID = priceListControl.cardSelector.SelectedId();
        // The panel's prices are written into the item's collection before the save.
        priceListControl.CollectPriceItems(item.CenikoveCeny);
        // The fees are listed first; if they fail, the accessories are not listed. The message is
        // then the fee editor's error, or the accessory editor's when that one is null.
        if (!feesEditor.ListIds(item.Poplatky) || !accessoriesEditor.ListIds(item.Prislusenstvi))
        {
            item.BaseApplication.ShowErrorMessage(feesEditor.ErrorMessage ?? accessoriesEditor.ErrorMessage);
            return false;
        }
        if (!item.Save())
        {
            item.BaseApplication.ShowErrorMessage(item.ErrorMessage);
            return false;
        }
        return true;
    }

    private void OnComponentChanged(object sender, EventArgs e)
    {
        WasChangeInComponent = true;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // The editors are disposed here along with the form; either may be null when the form
            // was never loaded.
            if (feesEditor != null)
                feesEditor.Dispose();
            if (accessoriesEditor != null)
                accessoriesEditor.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The fee and accessory tabs stay empty until LoadFromObject places the editors in them. The
    /// tab control is moved to index 0 of Controls, so it is docked last and fills only the space
    /// the form's other docked controls leave.
    /// </summary>
    private void InitializeComponent()
    {
        tabControl = new TabControl();
        generalPage = new TabPage();
        pricesPage = new TabPage();
        feesPage = new TabPage();
        accessoriesPage = new TabPage();
        layoutPanel = CardLayout.Create("layoutPanel");
        catalogTextBox = new TextBox();
        catalog2TextBox = new TextBox();
        catalog3TextBox = new TextBox();
        catalog4TextBox = new TextBox();
        descriptionTextBox = new TextBox();
        description2TextBox = new TextBox();
        description3TextBox = new TextBox();
        description4TextBox = new TextBox();
        pluTextBox = new TextBox();
        abbreviationTextBox = new TextBox();
        barCodeTextBox = new TextBox();
        unitTextBox = new TextBox();
        availabilityTextBox = new TextBox();
        identifiersTextBox = new TextBox();
        noteTextBox = new TextBox();
        priceListControl = new PriceListControl();
        SuspendLayout();
        noteTextBox.Multiline = true;
        noteTextBox.ScrollBars = ScrollBars.Vertical;
        CardLayout.AddRow(layoutPanel, StringResources.GetString("ng_Catalog"), catalogTextBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("ng_Description"), descriptionTextBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("ng_Catalog2"), catalog2TextBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("ng_Description2"), description2TextBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("ng_Catalog3"), catalog3TextBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("ng_Description3"), description3TextBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("ng_Catalog4"), catalog4TextBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("ng_Description4"), description4TextBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("ng_Plu"), pluTextBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("ng_Abbreviation"), abbreviationTextBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("ng_BarCode"), barCodeTextBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("ng_Unit"), unitTextBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("ng_Availability"), availabilityTextBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("ng_Identifiers"), identifiersTextBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("ng_Note"), noteTextBox);
        generalPage.Text = StringResources.GetString("ng_GeneralPage");
        generalPage.Controls.Add(layoutPanel);
        pricesPage.Text = StringResources.GetString("ng_PricesPage");
        priceListControl.Dock = DockStyle.Fill;
        pricesPage.Controls.Add(priceListControl);
        tabControl.TabPages.Add(generalPage);
        tabControl.TabPages.Add(pricesPage);
        feesPage.Text = StringResources.GetString("ng_FeesPage");
        tabControl.TabPages.Add(feesPage);
        accessoriesPage.Text = StringResources.GetString("ng_AccessoriesPage");
        tabControl.TabPages.Add(accessoriesPage);
        tabControl.Dock = DockStyle.Fill;
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(760, 600);
        Controls.Add(tabControl);
        Controls.SetChildIndex(tabControl, 0);
        Name = "PriceListItemForm";
        ResumeLayout(false);
        PerformLayout();
    }
}
