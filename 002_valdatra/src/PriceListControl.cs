/*
 * Edits the prices of one price-list card in several currencies inside a WinForms user control.
 * Each currency is a tab whose Tag holds a ProductPrice, and ShowSelectedPrice copies the selected
 * tab's price into the boxes. User edits write back to that price and usually go through
 * RecalculatePrice, which first copies card-level settings onto the card. The isLoading flag mutes
 * the change handlers while the code fills controls itself, and isUpdatingGrid does the same for
 * the price-level grid. A selected price group adds a grid of per-level prices built into a
 * DataTable, and most user edits end by invoking changedHandler. CurrentCenikCard must be set, for
 * example by LoadPriceCard, before LoadPriceItems, because UpdateButtons and ShowSelectedPrice
 * read it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using valdatra;

internal sealed class PriceListControl : UserControl
{
    /// <summary>
    /// Multicast change notification, updated through AddChangedHandler and RemoveChangedHandler
    /// and invoked after user edits; the constructor puts OnInitialized in it, so it already holds
    /// one delegate before any host subscribes.
    /// </summary>
    private EventHandler changedHandler;
    /// <summary>
    /// True only while RefreshPriceLevels clears and refills the level table, so PositionChanged
    /// events raised by those row changes do not recompute level profit halfway through.
    /// </summary>
    private bool isUpdatingGrid;
    /// <summary>
    /// Replaced with a new instance over an empty table by each LoadPriceGroup; RefreshPriceLevels
    /// later fills that table through DataSource.
    /// </summary>
    private BindingSource priceLevelSource;
    /// <summary>
    /// Fixed level prices captured by ResetFixedPrices; ApplyPriceGroup hands them to
    /// RestoreFixedPrices and sets the field back to null, so null means nothing is waiting to be
    /// restored.
    /// </summary>
    private Dictionary<string, decimal> savedFixedPrices;
    private System.ComponentModel.IContainer components;
    private ToolStrip toolStrip;
    private ToolStripButton addCurrencyButton;
    private ToolStripButton removeCurrencyButton;
    private ToolStripButton recalcCurrencyButton;
    private Panel mainPanel;
    private DecimalTextBox purchasePriceBox;
    private Label purchaseCurrencyLabel;
    private Label purchasePriceHeader;
    private Panel topPanel;
    private IconTextField settingsHeader;
    private Label vatPercentLabel;
    private Label priceGroupCaption;
    private Label marginPercentLabel;
    private DecimalTextBox marginBox;
    private Label marginCaption;
    private Label fixedMarginPercentLabel;
    private Label fixedMarginCaption;
    private Label markupPercentLabel;
    private DecimalTextBox markupBox;
    private Label markupCaption;
    private Label fixedMarkupPercentLabel;
    private Label fixedMarkupCaption;
    private Label vatRateCaption;
    private Panel tabPanel;
    private TabControl currencyTabs;
    private TabPage defaultTabPage;
    public ComboBox recalcTypeBox;
    public CheckBox autoRecalcCheck;
    public EntityPicker cardSelector;
    public DecimalTextBox fixedMarginBox;
    public DecimalTextBox fixedMarkupBox;
    public ComboBox vatRateBox;
    private DecimalTextBox sellingPriceBox;
    private Label sellingCurrencyLabel;
    private Label sellingPriceHeader;
    public ComboBox roundingBox;
    private Label otherPriceTypeLabel;
    private Label otherCurrencyLabel;
    private DecimalTextBox otherPriceBox;
    private Label roundingCaption;
    public ComboBox sellingPriceTypeBox;
    private Label priceTypeCaption;
    private Panel levelsPanel;
    private DataGridView levelsGrid;
    private Panel profitPanel;
    private IconTextField profitHeader;
    private Label profitCaption;
    private Label quantityCaption;
    private Panel levelsFooterPanel;
    private Label levelsFooterLabel;
    private Label profitLabel;
    private DecimalTextBox quantityBox;
    private Label profitCurrencyLabel;
    private Label levelProfitCurrencyLabel;
    private Label levelProfitLabel;
    private Label levelProfitCaption;
    private Label hintLabel;
    internal DevExpress.XtraEditors.LabelControl helpLink;
    private DataGridViewTextBoxColumn abbreviationColumn;
    private DataGridViewTextBoxColumn priceExclVatColumn;
    private DataGridViewTextBoxColumn priceInclVatColumn;
    private Label sellingDateCaption;
    private Label purchaseDateCaption;
    private Button historyButton;
    public NullableDateEdit sellingEdit;
    public NullableDateEdit purchaseEdit;
    private TableLayoutPanel settingsTable;
    private TableLayoutPanel pricesTable;
    private FlowLayoutPanel profitFlow;
    private PriceListItem currentCard;
    /// <summary>
    /// Starts true so change events raised while the designer code and LoadPriceItems fill controls
    /// are ignored; LoadPriceItems sets it to false at the end.
    /// </summary>
    private bool isLoading = true;
    /// <summary>
    /// Background colours for the profit labels: profitColor above zero, lossColor below zero,
    /// neutralColor at exactly zero.
    /// </summary>
    private Color profitColor = Color.FromArgb(0, 145, 72);
    private Color lossColor = Color.FromArgb(187, 0, 0);
    private Color neutralColor = Color.Gray;

    public PriceListControl()
    {
        // The designer code runs first, so every control and event wiring exists before any
        // handler is added.
        InitializeComponent();
        AddChangedHandler(new EventHandler(OnInitialized));
    }

    /// <summary>
    /// Adds a handler without a lock: it combines the handler with the value it last read and
    /// retries whenever another thread has replaced the field in between.
    /// </summary>
    public void AddChangedHandler(EventHandler handler)
    {
        EventHandler current = changedHandler;
        EventHandler compared;
        do
        {
            compared = current;
            EventHandler combined = (EventHandler)Delegate.Combine(compared, handler);
            // CompareExchange stores the combined delegate only if the field still equals
            // compared, and it returns the value that was there; a mismatch means a concurrent
            // change, so the loop repeats with that newer value.
            current = System.Threading.Interlocked.CompareExchange(ref changedHandler, combined, compared);
        } while (current != (object)compared);
    }

    /// <summary>
    /// Mirror of AddChangedHandler using Delegate.Remove. Delegates match by target and method, so
    /// a newly created delegate for the same method removes the registered one, which Dispose
    /// relies on. If the handler is not present, the list stays unchanged.
    /// </summary>
    public void RemoveChangedHandler(EventHandler handler)
    {
        EventHandler current = changedHandler;
        EventHandler compared;
        do
        {
            compared = current;
            EventHandler removed = (EventHandler)Delegate.Remove(compared, handler);
            current = System.Threading.Interlocked.CompareExchange(ref changedHandler, removed, compared);
        } while (current != (object)compared);
    }

    public PriceListItem CurrentCenikCard
    {
        get
        {
            return currentCard;
        }
        set
        {
            currentCard = value;
        }
    }

    /// <summary>
    /// Stores the card and adapts the layout. When CurrentFirma.PlatceDPH is false, it hides the
    /// VAT rate controls, the price-type selector and the second price row. It also hides the grid
    /// column that priceInclVatColumn names and gives the priceExclVatColumn a different header.
    /// Permissions are applied last so they can hide controls further.
    /// </summary>
    public void LoadPriceCard(PriceListItem card)
    {
        CurrentCenikCard = card;
        if (!CurrentCenikCard.BaseApplication.CurrentFirma.PlatceDPH)
        {
            vatRateBox.Visible = false;
            vatRateCaption.Visible = false;
            vatPercentLabel.Visible = false;
            purchasePriceHeader.Text = StringResources.GetString(-1775803991);
            sellingPriceTypeBox.Visible = false;
            priceTypeCaption.Visible = false;
            otherPriceTypeLabel.Visible = false;
            otherPriceBox.Visible = false;
            otherCurrencyLabel.Visible = false;
            levelsGrid.Columns[StringResources.GetString(-1776111824)].Visible = false;
            levelsGrid.Columns[StringResources.GetString(-1776111837)].HeaderText = StringResources.GetString(-1775893657);
        }
        ApplyPermissions();
    }

    /// <summary>
    /// Builds one tab per price in list order. Clearing the tab pages also drops the designer's
    /// empty default tab. LoadPriceGroup must run before ShowSelectedPrice, because
    /// ShowSelectedPrice calls RefreshPriceLevels, which needs the binding source and the
    /// PriceGroup stored in cardSelector.Tag.
    /// </summary>
    public void LoadPriceItems(List<ProductPrice> prices)
    {
        isLoading = true;
        currencyTabs.TabPages.Clear();
        foreach (ProductPrice price in prices)
        {
            AddCurrencyTab(price);
        }
        LoadPriceGroup();
        ShowSelectedPrice();
        UpdateButtons();
        isLoading = false;
    }

    /// <summary>
    /// Replaces the list contents with the ProductPrice objects held by the tabs, in tab order. The
    /// result is true in every case. The same instances stay in the tabs, so later edits in the
    /// control reach these objects too.
    /// </summary>
    public bool CollectPriceItems(List<ProductPrice> prices)
    {
        prices.Clear();
        if (currencyTabs.TabCount > 0)
        {
            for (int i = 0; i <= currencyTabs.TabCount - 1; i++)
            {
                ProductPrice price = (ProductPrice)currencyTabs.TabPages[i].Tag;
                prices.Add(price);
            }
        }
        return true;
    }

    /// <summary>
    /// Reads the price type of the first tab only; with no tabs it falls back to
    /// CenaTypeEnum.BezDPH.
    /// </summary>
    public valdatra.CenaTypeEnum GetFirstPriceType()
    {
        valdatra.CenaTypeEnum priceType = valdatra.CenaTypeEnum.BezDPH;
        if (currencyTabs.TabCount > 0)
        {
            priceType = ((ProductPrice)currencyTabs.TabPages[0].Tag).ProdejniCenaTyp;
        }
        return priceType;
    }

    /// <summary>
    /// When CurrentUser.AllowNakupniCena is false, every purchase-price, markup, margin and
    /// auto-recalculation control and the profit panel are hidden. When it is true,
    /// CenikZobrazFinMarzi also decides whether the two margin rows are shown. The header text gets
    /// an extra resource string only when margins are shown.
    /// </summary>
    private void ApplyPermissions()
    {
        bool allowPurchasePrice = CurrentCenikCard.BaseApplication.CurrentUser.AllowNakupniCena;
        fixedMarkupCaption.Visible = allowPurchasePrice;
        fixedMarkupBox.Visible = allowPurchasePrice;
        fixedMarkupPercentLabel.Visible = allowPurchasePrice;
        fixedMarginCaption.Visible = allowPurchasePrice;
        fixedMarginBox.Visible = allowPurchasePrice;
        fixedMarginPercentLabel.Visible = allowPurchasePrice;
        markupCaption.Visible = allowPurchasePrice;
        markupBox.Visible = allowPurchasePrice;
        markupPercentLabel.Visible = allowPurchasePrice;
        marginCaption.Visible = allowPurchasePrice;
        marginBox.Visible = allowPurchasePrice;
        marginPercentLabel.Visible = allowPurchasePrice;
        autoRecalcCheck.Visible = allowPurchasePrice;
        recalcTypeBox.Visible = allowPurchasePrice;
        purchasePriceHeader.Visible = allowPurchasePrice;
        purchasePriceBox.Visible = allowPurchasePrice;
        purchaseCurrencyLabel.Visible = allowPurchasePrice;
        purchaseEdit.Visible = allowPurchasePrice;
        purchaseDateCaption.Visible = allowPurchasePrice;
        profitPanel.Visible = allowPurchasePrice;
        bool showMargin = CurrentCenikCard.BaseApplication.CurrentGlobalniNastaveni.CenikZobrazFinMarzi;
        if (allowPurchasePrice)
        {
            fixedMarginBox.Visible = showMargin;
            fixedMarginCaption.Visible = showMargin;
            fixedMarginPercentLabel.Visible = showMargin;
            marginBox.Visible = showMargin;
            marginCaption.Visible = showMargin;
            marginPercentLabel.Visible = showMargin;
        }
        settingsHeader.SetText(string.Format(StringResources.GetString(-1776111854), showMargin ? StringResources.GetString(-1776111691) : string.Empty));
    }

    /// <summary>
    /// The remove and recalc buttons need at least two tabs, so a single currency hides both. For
    /// users allowed purchase prices, the recalc-type combo is hidden only when margins are not
    /// shown and its first entry is selected.
    /// </summary>
    private void UpdateButtons()
    {
        bool hasMoreCurrencies = currencyTabs.TabCount > 1;
        removeCurrencyButton.Visible = hasMoreCurrencies;
        recalcCurrencyButton.Visible = hasMoreCurrencies;
        if (CurrentCenikCard.BaseApplication.CurrentUser.AllowNakupniCena)
        {
            recalcTypeBox.Visible = true;
            if (!CurrentCenikCard.BaseApplication.CurrentGlobalniNastaveni.CenikZobrazFinMarzi && recalcTypeBox.SelectedIndex == 0)
            {
                recalcTypeBox.Visible = false;
            }
        }
    }

    /// <summary>
    /// Appends a tab without selecting it; the tab text is the currency code, or the home symbol
    /// when the code is empty.
    /// </summary>
    private TabPage AddCurrencyTab(ProductPrice price)
    {
        TabPage page = new TabPage();
        page.Tag = price;
        page.Text = GetCurrencySymbol(price);
        currencyTabs.TabPages.Add(page);
        return page;
    }

    private void RemoveCurrencyButton_Click(object sender, EventArgs e)
    {
        RemoveCurrency();
    }

    /// <summary>
    /// A price with an empty KodMeny is the home-currency price and cannot be removed; an error is
    /// shown instead. Otherwise the ProductPrice is disposed before its tab is removed, so it must
    /// not be used afterwards.
    /// </summary>
    private void RemoveCurrency()
    {
        if (string.IsNullOrEmpty((currencyTabs.SelectedTab.Tag as ProductPrice).KodMeny))
        {
            CurrentCenikCard.BaseApplication.ShowError(StringResources.GetString(-1776111712));
            return;
        }
        (currencyTabs.SelectedTab.Tag as ProductPrice).Dispose();
        currencyTabs.TabPages.Remove(currencyTabs.SelectedTab);
        UpdateButtons();
        changedHandler.Invoke(this, null);
    }

    private void AddCurrencyButton_Click(object sender, EventArgs e)
    {
        AddCurrency();
    }

    /// <summary>
    /// The wait cursor is reset on every exit path. If the chosen currency already has a tab, that
    /// tab is selected and no price is created. A new price is marked as an inner object of the
    /// card. Selecting its tab already shows it through CurrencyTabs_SelectedIndexChanged. The
    /// later ShowSelectedPrice, run under isLoading, displays the values that
    /// RecalculateCurrencyPrices produced with an empty source and the new code as target.
    /// </summary>
    private void AddCurrency()
    {
        this.Cursor = Cursors.WaitCursor;
        using (AgendaListModule4 currencyList = new AgendaListModule4(CurrentCenikCard.BaseApplication))
        {
            currencyList.AllowMultiselect = false;
            if (!currencyList.OpenSelectionDialog())
            {
                this.Cursor = Cursors.Default;
                return;
            }
            using (CurrencyRecord currency = new CurrencyRecord(CurrentCenikCard.BaseApplication))
            {
                if (!currency.LoadRecord(currencyList.SelectedID))
                {
                    this.Cursor = Cursors.Default;
                    CurrentCenikCard.BaseApplication.ShowError(currency.ErrorMessage);
                    return;
                }
                TabPage existingTab = FindCurrencyTab(currency.Kod);
                if (existingTab != null)
                {
                    this.Cursor = Cursors.Default;
                    currencyTabs.SelectedTab = existingTab;
                    CurrentCenikCard.BaseApplication.ShowMessage(string.Format(StringResources.GetString(-1776112059), currency.Kod));
                    return;
                }
                ProductPrice price = new ProductPrice(CurrentCenikCard.BaseApplication);
                price.IsInnerObject = true;
                price.Parent_ID = CurrentCenikCard.ID;
                price.KodMeny = currency.Kod;
                currencyTabs.SelectedTab = AddCurrencyTab(price);
                UpdateButtons();
                RecalculateCurrencyPrices(string.Empty, price.KodMeny);
                isLoading = true;
                ShowSelectedPrice();
                isLoading = false;
            }
        }
        changedHandler.Invoke(this, null);
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Returns the first tab whose price code equals currencyCode by ordinal string equality, or
    /// null when none matches.
    /// </summary>
    private TabPage FindCurrencyTab(string currencyCode)
    {
        TabPage result = null;
        foreach (TabPage page in currencyTabs.TabPages)
        {
            if (!((page.Tag as ProductPrice).KodMeny == currencyCode))
            {
                continue;
            }
            result = page;
            break;
        }
        return result;
    }

    /// <summary>
    /// The isLoading test both mutes tab changes made by code and keeps the field updates in
    /// ShowSelectedPrice from firing the edit handlers.
    /// </summary>
    private void CurrencyTabs_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!isLoading)
        {
            isLoading = true;
            ShowSelectedPrice();
            isLoading = false;
        }
    }

    /// <summary>
    /// Fills every control from the selected price. Tabs without a Tag, such as the designer's
    /// default page, are skipped. The main box shows the price in its stored type and the read-only
    /// box shows the opposite type, both computed at the current VAT rate. Markup and margin are
    /// derived rather than stored. The date editors and the history button appear only on the first
    /// tab.
    /// </summary>
    private void ShowSelectedPrice()
    {
        if (currencyTabs.SelectedTab.Tag == null)
        {
            return;
        }
        ProductPrice price = currencyTabs.SelectedTab.Tag as ProductPrice;
        removeCurrencyButton.Text = GetCurrencySymbol(price);
        removeCurrencyButton.ToolTipText = string.Format(StringResources.GetString(-1776112120), GetCurrencySymbol(price));
        recalcCurrencyButton.Text = string.Format(StringResources.GetString(-1776111935), GetCurrencySymbol(price));
        recalcCurrencyButton.ToolTipText = string.Format(StringResources.GetString(-1776111974), GetCurrencySymbol(price));
        removeCurrencyButton.Enabled = !string.IsNullOrEmpty(price.KodMeny);
        purchasePriceBox.SetValue(price.NakupniCenaBDPH);
        purchaseCurrencyLabel.Text = GetCurrencySymbol(price);
        sellingPriceTypeBox.SelectedIndex = (int)price.ProdejniCenaTyp;
        if (price.ProdejniCenaTyp == valdatra.CenaTypeEnum.BezDPH)
        {
            sellingPriceBox.SetValue(price.GetPriceByType(valdatra.CenaTypeEnum.BezDPH, GetVatRate()));
            otherPriceBox.SetValue(price.GetPriceByType(valdatra.CenaTypeEnum.SDPH, GetVatRate()));
            otherPriceTypeLabel.Text = StringResources.GetString(-1775905712);
        }
        else
        {
            sellingPriceBox.SetValue(price.GetPriceByType(valdatra.CenaTypeEnum.SDPH, GetVatRate()));
            otherPriceBox.SetValue(price.GetPriceByType(valdatra.CenaTypeEnum.BezDPH, GetVatRate()));
            otherPriceTypeLabel.Text = StringResources.GetString(-1775905671);
        }
        sellingCurrencyLabel.Text = purchaseCurrencyLabel.Text;
        otherCurrencyLabel.Text = purchaseCurrencyLabel.Text;
        roundingBox.SelectedIndex = (int)price.Zaokrouhleni;
        markupBox.SetValue(price.GetMarkupPercent(GetVatRate()));
        marginBox.SetValue(price.GetMarginPercent(GetVatRate()));
        // Main profit first; RefreshPriceLevels then computes the level profit after it has
        // rebuilt the rows.
        UpdateProfit(false);
        RefreshPriceLevels();
        bool isFirstCurrency = currencyTabs.SelectedIndex == 0;
        historyButton.Visible = isFirstCurrency;
        if (CurrentCenikCard.BaseApplication.CurrentUser.AllowNakupniCena)
        {
            purchaseEdit.Visible = isFirstCurrency;
            purchaseDateCaption.Visible = isFirstCurrency;
        }
        sellingEdit.Visible = isFirstCurrency;
        sellingDateCaption.Visible = isFirstCurrency;
    }

    /// <summary>
    /// An empty code stands for the home currency, shown with SymbolDomaciMeny from the global
    /// settings.
    /// </summary>
    private string GetCurrencySymbol(ProductPrice price)
    {
        if (string.IsNullOrEmpty(price.KodMeny))
        {
            return CurrentCenikCard.BaseApplication.CurrentGlobalniNastaveni.SymbolDomaciMeny;
        }
        return price.KodMeny;
    }

    /// <summary>
    /// The designer code also wires this handler to purchaseCurrencyLabel.TextChanged, so the label
    /// update in ShowSelectedPrice would land here if isLoading were not set. The refresh inside
    /// RecalculatePrice runs under isLoading, so refilling the box does not call back into this
    /// method.
    /// </summary>
    private void PurchasePrice_TextChanged(object sender, EventArgs e)
    {
        if (!isLoading && currencyTabs.SelectedTab.Tag != null)
        {
            ProductPrice price = currencyTabs.SelectedTab.Tag as ProductPrice;
            price.NakupniCenaBDPH = purchasePriceBox.GetValue();
            RecalculatePrice(price, true);
            changedHandler.Invoke(this, null);
        }
    }

    /// <summary>
    /// Copies the card-wide controls onto the card so that the card's recalculation uses what is on
    /// screen. The recalc type is cast straight from the combo index, so the combo items must stay
    /// in enum order.
    /// </summary>
    private void StoreCardSettings()
    {
        CurrentCenikCard.SazbaDPHProdej = GetVatRate();
        CurrentCenikCard.PevnaObchPrirazka = fixedMarkupBox.GetValue();
        CurrentCenikCard.PevnaFinMarze = fixedMarginBox.GetValue();
        CurrentCenikCard.AutoPrepocet = autoRecalcCheck.Checked;
        CurrentCenikCard.AutoPrepocetTyp = (valdatra.AutoPrepocetCenikovaCenaTypeEnum)recalcTypeBox.SelectedIndex;
    }

    /// <summary>
    /// Card settings must be stored before RecalculatePrices. With refresh false, only the model
    /// changes, which lets the loops below redraw the selected tab alone.
    /// </summary>
    private void RecalculatePrice(ProductPrice price, bool refresh)
    {
        StoreCardSettings();
        CurrentCenikCard.RecalculatePrices(price);
        if (refresh)
        {
            isLoading = true;
            ShowSelectedPrice();
            isLoading = false;
        }
    }

    private void PriceListControl_Resize(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Convert.ToDecimal returns 0 for a null SelectedItem and parses string items with the current
    /// culture.
    /// </summary>
    private decimal GetVatRate()
    {
        return Convert.ToDecimal(vatRateBox.SelectedItem);
    }

    /// <summary>
    /// Fixed markup is card-wide, so every currency is recalculated, but only the selected tab is
    /// redrawn.
    /// </summary>
    private void FixedMarkup_TextChanged(object sender, EventArgs e)
    {
        if (!isLoading && currencyTabs.SelectedTab.Tag != null)
        {
            foreach (TabPage page in currencyTabs.TabPages)
            {
                ProductPrice price = page.Tag as ProductPrice;
                RecalculatePrice(price, page == currencyTabs.SelectedTab);
            }
            changedHandler.Invoke(this, null);
        }
    }

    /// <summary>
    /// Same card-wide loop as the markup handler, here triggered by the fixed margin.
    /// </summary>
    private void FixedMargin_TextChanged(object sender, EventArgs e)
    {
        if (!isLoading && currencyTabs.SelectedTab.Tag != null)
        {
            foreach (TabPage page in currencyTabs.TabPages)
            {
                ProductPrice price = page.Tag as ProductPrice;
                RecalculatePrice(price, page == currencyTabs.SelectedTab);
            }
            changedHandler.Invoke(this, null);
        }
    }

    /// <summary>
    /// Toggling auto recalculation re-runs the card-wide recalculation for every currency.
    /// </summary>
    private void AutoRecalc_CheckedChanged(object sender, EventArgs e)
    {
        if (!isLoading && currencyTabs.SelectedTab.Tag != null)
        {
            foreach (TabPage page in currencyTabs.TabPages)
            {
                ProductPrice price = page.Tag as ProductPrice;
                RecalculatePrice(price, page == currencyTabs.SelectedTab);
            }
            changedHandler.Invoke(this, null);
        }
    }

    /// <summary>
    /// The recalc type is stored by StoreCardSettings within each RecalculatePrice call, before
    /// each price is recalculated.
    /// </summary>
    private void RecalcType_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!isLoading && currencyTabs.SelectedTab.Tag != null)
        {
            foreach (TabPage page in currencyTabs.TabPages)
            {
                ProductPrice price = page.Tag as ProductPrice;
                RecalculatePrice(price, page == currencyTabs.SelectedTab);
            }
            changedHandler.Invoke(this, null);
        }
    }

    /// <summary>
    /// Stored prices are not recalculated here; the VAT rate only changes the values derived during
    /// display, and it reaches the card at the next StoreCardSettings.
    /// </summary>
    private void VatRate_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!isLoading && currencyTabs.SelectedTab.Tag != null)
        {
            ShowSelectedPrice();
            changedHandler.Invoke(this, null);
        }
    }

    /// <summary>
    /// Rounding belongs to the single price, so only the selected currency is recalculated.
    /// </summary>
    private void Rounding_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!isLoading && currencyTabs.SelectedTab.Tag != null)
        {
            ProductPrice price = currencyTabs.SelectedTab.Tag as ProductPrice;
            price.Zaokrouhleni = (valdatra.ZaokrouhleniTypeEnum)roundingBox.SelectedIndex;
            RecalculatePrice(price, true);
            changedHandler.Invoke(this, null);
        }
    }

    /// <summary>
    /// Stores the typed value as ProdejniCena without the card recalculation, then redraws under
    /// isLoading so that the box refill does not re-enter this handler.
    /// </summary>
    private void SellingPrice_TextChanged(object sender, EventArgs e)
    {
        if (!isLoading && currencyTabs.SelectedTab.Tag != null)
        {
            ProductPrice price = currencyTabs.SelectedTab.Tag as ProductPrice;
            price.ProdejniCena = sellingPriceBox.GetValue();
            isLoading = true;
            ShowSelectedPrice();
            isLoading = false;
            changedHandler.Invoke(this, null);
        }
    }

    /// <summary>
    /// Switching the type swaps which value appears in the main box and which in the read-only box.
    /// </summary>
    private void SellingPriceType_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!isLoading && currencyTabs.SelectedTab.Tag != null)
        {
            ProductPrice price = currencyTabs.SelectedTab.Tag as ProductPrice;
            price.ProdejniCenaTyp = (valdatra.CenaTypeEnum)sellingPriceTypeBox.SelectedIndex;
            ShowSelectedPrice();
            changedHandler.Invoke(this, null);
        }
    }

    private void CardSelector_SelectionRequested(object sender, EventArgs e)
    {
        SelectPriceGroup();
    }

    /// <summary>
    /// The group changes only when the standalone list is confirmed.
    /// </summary>
    private void SelectPriceGroup()
    {
        using (AgendaRecordListModule groupList = new AgendaRecordListModule(CurrentCenikCard.BaseApplication))
        {
            if (groupList.RunStandalone())
            {
                ApplyPriceGroup(groupList.SelectedID);
            }
        }
    }

    /// <summary>
    /// Loads the picker for the chosen ID, and LoadPriceGroup puts the loaded PriceGroup into
    /// cardSelector.Tag. When VlastniNastaveni is false, the group's settings are copied into the
    /// controls under isLoading, so the four handlers do not each recalculate. A single loop then
    /// runs if auto recalculation ends up checked. Any fixed prices saved by ResetFixedPrices are
    /// restored against the new group and then discarded.
    /// </summary>
    private void ApplyPriceGroup(Guid groupId)
    {
        cardSelector.LoadFromDatabase(CurrentCenikCard.BaseApplication.SQLServer.AgendaConnection, StringResources.GetString(-1775881239), StringResources.GetString(-1775816740), groupId);
        LoadPriceGroup();
        PriceGroup group = cardSelector.Tag as PriceGroup;
        if (!group.VlastniNastaveni)
        {
            isLoading = true;
            fixedMarkupBox.SetValue(group.PevnaObchPrirazka);
            fixedMarginBox.SetValue(group.PevnaFinMarze);
            autoRecalcCheck.Checked = group.AutoPrepocet;
            recalcTypeBox.SelectedIndex = (int)group.AutoPrepocetTyp;
            if (autoRecalcCheck.Checked && currencyTabs.SelectedTab.Tag != null)
            {
                foreach (TabPage page in currencyTabs.TabPages)
                {
                    ProductPrice price = page.Tag as ProductPrice;
                    RecalculatePrice(price, page == currencyTabs.SelectedTab);
                }
            }
            isLoading = false;
        }
        if (savedFixedPrices != null)
        {
            List<ProductPrice> prices = new List<ProductPrice>();
            CollectPriceItems(prices);
            CurrentCenikCard.RestoreFixedPrices(savedFixedPrices, cardSelector.Tag as PriceGroup, prices);
            savedFixedPrices = null;
        }
        ShowSelectedPrice();
        changedHandler.Invoke(this, null);
    }

    private void CardSelector_ClearRequested(object sender, EventArgs e)
    {
        EditPriceGroup();
    }

    /// <summary>
    /// Fires on ClearRequested. After a confirmed edit, ResetFixedPrices must run before
    /// ApplyPriceGroup, because ApplyPriceGroup consumes and clears savedFixedPrices.
    /// </summary>
    private void EditPriceGroup()
    {
        using (PriceGroup group = new PriceGroup(CurrentCenikCard.BaseApplication))
        {
            if (group.Edit(cardSelector.SelectedId()))
            {
                ResetFixedPrices();
                ApplyPriceGroup(group.ID);
            }
        }
    }

    /// <summary>
    /// Eleven columns backing the level grid: row ID, abbreviation, prices without and with VAT,
    /// fixed flag, level ID, selling price, three integer enum fields and the change value. The
    /// names are the same resource keys used by RefreshPriceLevels, EditPriceLevel, UpdateProfit
    /// and the grid columns' DataPropertyName, so they must stay in step.
    /// </summary>
    private DataTable CreateLevelTable()
    {
        DataTable table = new DataTable();
        table.Columns.Add(StringResources.GetString(-1775816048), typeof(Guid));
        table.Columns.Add(StringResources.GetString(-1775816740), typeof(string));
        table.Columns.Add(StringResources.GetString(-1776111837), typeof(decimal));
        table.Columns.Add(StringResources.GetString(-1776111824), typeof(decimal));
        table.Columns.Add(StringResources.GetString(-1775887722), typeof(bool));
        table.Columns.Add(StringResources.GetString(-1775828826), typeof(Guid));
        table.Columns.Add(StringResources.GetString(-1775881890), typeof(decimal));
        table.Columns.Add(StringResources.GetString(-1775881907), typeof(int));
        table.Columns.Add(StringResources.GetString(-1775892613), typeof(int));
        table.Columns.Add(StringResources.GetString(-1775892656), typeof(int));
        table.Columns.Add(StringResources.GetString(-1775893350), typeof(decimal));
        return table;
    }

    /// <summary>
    /// The level panel is visible only while the picker holds a non-empty ID. Each call loads the
    /// group again and binds a new sorted source over an empty table; the rows come later from
    /// RefreshPriceLevels. If the group fails to load, an error is shown and the previous source
    /// stays bound.
    /// </summary>
    private void LoadPriceGroup()
    {
        levelsPanel.Visible = cardSelector.SelectedId() != Guid.Empty;
        if (cardSelector.SelectedId() == Guid.Empty)
        {
            return;
        }
        DataTable table = CreateLevelTable();
        PriceGroup group = new PriceGroup(CurrentCenikCard.BaseApplication);
        if (!group.LoadRecord(cardSelector.SelectedId()))
        {
            CurrentCenikCard.BaseApplication.ShowError(string.Format(StringResources.GetString(-1776042175), group.ErrorMessage));
            return;
        }
        cardSelector.Tag = group;
        priceLevelSource = new BindingSource();
        priceLevelSource.DataSource = table;
        priceLevelSource.Sort = StringResources.GetString(-1776119499);
        levelsGrid.AutoGenerateColumns = false;
        levelsGrid.DataSource = priceLevelSource;
        priceLevelSource.PositionChanged += new EventHandler(PriceLevelSource_PositionChanged);
    }

    /// <summary>
    /// Only a selection move made by the user recomputes the level profit; loads and grid rebuilds
    /// are filtered out.
    /// </summary>
    private void PriceLevelSource_PositionChanged(object sender, EventArgs e)
    {
        if (!isLoading && !isUpdatingGrid)
        {
            UpdateProfit(true);
        }
    }

    private void CardSelector_ValueCleared(object sender, EventArgs e)
    {
        ResetFixedPrices();
    }

    /// <summary>
    /// Captures the fixed level prices of all currencies under the group still held in
    /// cardSelector.Tag, then clears the fixed levels that are invalid for Guid.Empty. The group is
    /// reloaded afterwards, so an emptied picker hides the level panel.
    /// </summary>
    private void ResetFixedPrices()
    {
        savedFixedPrices = new Dictionary<string, decimal>();
        List<ProductPrice> prices = new List<ProductPrice>();
        CollectPriceItems(prices);
        CurrentCenikCard.CollectFixedPrices(ref savedFixedPrices, cardSelector.Tag as PriceGroup, prices);
        CurrentCenikCard.ClearInvalidFixedLevels(prices, Guid.Empty);
        LoadPriceGroup();
        UpdateProfit(true);
        changedHandler.Invoke(this, null);
    }

    /// <summary>
    /// Without a group this only refreshes the level profit, which hides its labels because the
    /// panel is hidden. Otherwise the current row's ID is remembered, the rows are rebuilt under
    /// isUpdatingGrid, and that row is selected again, or the first row if none was current.
    /// </summary>
    private void RefreshPriceLevels()
    {
        if (cardSelector.SelectedId() == Guid.Empty)
        {
            UpdateProfit(true);
            return;
        }
        ProductPrice price = currencyTabs.SelectedTab.Tag as ProductPrice;
        PriceGroup group = cardSelector.Tag as PriceGroup;
        Guid selectedLevelId = Guid.Empty;
        if (priceLevelSource.Current != null)
        {
            selectedLevelId = (Guid)((DataRowView)priceLevelSource.Current).Row[StringResources.GetString(-1775816048)];
        }
        isUpdatingGrid = true;
        DataTable table = priceLevelSource.DataSource as DataTable;
        table.Rows.Clear();
        decimal priceExclVat = 0m;
        decimal priceInclVat = 0m;
        foreach (PriceLevelCard level in group.CenoveHladiny)
        {
            // Each level's prices are computed for the selected currency's price at the current
            // VAT rate.
            CurrentCenikCard.CalculatePriceLevel(currencyTabs.SelectedTab.Tag as ProductPrice, GetVatRate(), level.CenHladina_ID, group, out priceExclVat, out priceInclVat);
            DataRow row = table.NewRow();
            row[StringResources.GetString(-1775816048)] = level.ID;
            row[StringResources.GetString(-1775816740)] = level.Abbreviation;
            row[StringResources.GetString(-1776111837)] = priceExclVat;
            row[StringResources.GetString(-1776111824)] = priceInclVat;
            row[StringResources.GetString(-1775887722)] = level.Fixni;
            row[StringResources.GetString(-1775828826)] = level.CenHladina_ID;
            row[StringResources.GetString(-1775881907)] = price.ProdejniCenaTyp;
            row[StringResources.GetString(-1775892613)] = level.ChangeType;
            row[StringResources.GetString(-1775892656)] = level.VychoziCena;
            // The selling-price column follows the price's type. If CalculatePriceLevel yields 100
            // and 121 and the type is SDPH, the column holds 121; with BezDPH it holds 100.
            row[StringResources.GetString(-1775881890)] = price.ProdejniCenaTyp == valdatra.CenaTypeEnum.BezDPH ? priceExclVat : priceInclVat;
            row[StringResources.GetString(-1775893350)] = level.HodnotaZmeny;
            table.Rows.Add(row);
        }
        if (selectedLevelId == Guid.Empty)
        {
            priceLevelSource.MoveFirst();
        }
        else
        {
            SettingsContainer.DatabaseSettings.MoveToRecord(priceLevelSource, StringResources.GetString(-1775816048), selectedLevelId);
        }
        // Level profit is computed while isUpdatingGrid is still true, after the selection has
        // been restored, so it reflects the final current row.
        UpdateProfit(true);
        isUpdatingGrid = false;
    }

    private void RecalcCurrencyButton_Click(object sender, EventArgs e)
    {
        RecalculateCurrency();
    }

    /// <summary>
    /// Passes the selected tab's code as source and an empty target; AddCurrency uses the reverse
    /// pairing.
    /// </summary>
    private void RecalculateCurrency()
    {
        RecalculateCurrencyPrices((currencyTabs.SelectedTab.Tag as ProductPrice).KodMeny, string.Empty);
        changedHandler.Invoke(this, null);
    }

    /// <summary>
    /// Settings are stored first so that the card works with the on-screen values. A false result
    /// shows the card's ErrorMessage and stops. A warning is shown as an exclamation box, but the
    /// recalculation still counts as done. The currency table is disposed when the block ends.
    /// </summary>
    private void RecalculateCurrencyPrices(string sourceCurrency, string targetCurrency)
    {
        StoreCardSettings();
        using (DataTable currencies = AgendaListModule4.LoadAgendaTable(CurrentCenikCard.BaseApplication.SQLServer.AgendaConnection, null))
        {
            List<ProductPrice> prices = new List<ProductPrice>();
            CollectPriceItems(prices);
            bool hasWarning = false;
            string warning = string.Empty;
            if (!CurrentCenikCard.RecalculatePriceLevelsForCurrency(prices, currencies, sourceCurrency, targetCurrency, out hasWarning, out warning, cardSelector.SelectedId()))
            {
                CurrentCenikCard.BaseApplication.ShowError(CurrentCenikCard.ErrorMessage);
                return;
            }
            if (hasWarning)
            {
                CurrentCenikCard.BaseApplication.ShowMessage(warning, StringResources.GetString(-1775808001), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }

    /// <summary>
    /// Row index -1 is the header row, which has no level to edit.
    /// </summary>
    private void LevelsGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
        if (e.RowIndex == -1)
        {
            return;
        }
        EditPriceLevel();
    }

    /// <summary>
    /// Builds a temporary PriceLevelItem from the current grid row, backed by its own single-row
    /// inner table. It is read-only unless the level is fixed. On confirmation, the edited selling
    /// price is stored as the fixed price under the row's CenHladina_ID, not its row ID, and the
    /// grid is rebuilt.
    /// </summary>
    private void EditPriceLevel()
    {
        ProductPrice price = currencyTabs.SelectedTab.Tag as ProductPrice;
        DataRow row = ((DataRowView)priceLevelSource.Current).Row;
        PriceLevelItem level = new PriceLevelItem(CurrentCenikCard.BaseApplication);
        level.IsInnerObject = true;
        PriceLevelItem[] items = new PriceLevelItem[] { level };
        level.InnerObjectDataRow = level.CreateInnerObjectRow(items);
        level.IsReadOnly = !(bool)row[StringResources.GetString(-1775887722)];
        level.Zkratka = row[StringResources.GetString(-1775816740)].ToString();
        level.Fixni = (bool)row[StringResources.GetString(-1775887722)];
        level.SymbolMeny = GetCurrencySymbol(price);
        level.ProdejniCena = (decimal)row[StringResources.GetString(-1775881890)];
        level.ProdejniCenaTyp = (valdatra.CenaTypeEnum)row[StringResources.GetString(-1775881907)];
        level.TypZmeny = (valdatra.CenovaHladinaTypZmenyTypeEnum)row[StringResources.GetString(-1775892613)];
        level.VychoziCena = (valdatra.CenovaHladinaVychoziCenaTypeEnum)row[StringResources.GetString(-1775892656)];
        level.HodnotaZmeny = (decimal)row[StringResources.GetString(-1775893350)];
        if (level.Edit(level.ID))
        {
            CurrentCenikCard.SetFixedLevelPrice(price, (Guid)row[StringResources.GetString(-1775828826)], level.ProdejniCena);
            RefreshPriceLevels();
            changedHandler.Invoke(this, null);
        }
    }

    /// <summary>
    /// Fixed-price levels are drawn in blue and all others in black; rows without a bound
    /// DataRowView keep their style.
    /// </summary>
    private void LevelsGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
        if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
        {
            DataRowView rowView = levelsGrid.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (rowView == null)
            {
                return;
            }
            Color color = Color.Black;
            if ((bool)rowView[StringResources.GetString(-1775887722)])
            {
                color = Color.Blue;
            }
            e.CellStyle.ForeColor = color;
        }
    }

    /// <summary>
    /// Main profit uses the main box when the type combo is at index 0 and the read-only box
    /// otherwise: (price - purchase) * quantity. For example, 120 against 100 with quantity 3 gives
    /// 60 and the profit colour. Level profit hides its three labels when the panel is hidden or
    /// has no rows. Otherwise it uses the current row's price-without-VAT column.
    /// </summary>
    private void UpdateProfit(bool forPriceLevel)
    {
        decimal price = 0m;
        decimal profit = 0m;
        bool showLevelProfit;
        if (!forPriceLevel)
        {
            price = sellingPriceTypeBox.SelectedIndex == 0 ? sellingPriceBox.GetValue() : otherPriceBox.GetValue();
            profit = (price - purchasePriceBox.GetValue()) * quantityBox.GetValue();
        }
        else
        {
            showLevelProfit = true;
            if (!levelsPanel.Visible || priceLevelSource.Count < 1)
            {
                showLevelProfit = false;
            }
            levelProfitCaption.Visible = showLevelProfit;
            levelProfitLabel.Visible = showLevelProfit;
            levelProfitCurrencyLabel.Visible = showLevelProfit;
            if (!showLevelProfit)
            {
                return;
            }
            price = (decimal)((DataRowView)priceLevelSource.Current).Row[StringResources.GetString(-1776111837)];
            profit = (price - purchasePriceBox.GetValue()) * quantityBox.GetValue();
        }
        Color color = neutralColor;
        if (profit > 0m)
        {
            color = profitColor;
        }
        else if (profit < 0m)
        {
            color = lossColor;
        }
        if (!forPriceLevel)
        {
            profitLabel.Text = profit.ToString(StringResources.GetString(-1775804292));
            profitLabel.BackColor = color;
            profitCurrencyLabel.Text = sellingCurrencyLabel.Text;
            return;
        }
        levelProfitLabel.Text = profit.ToString(StringResources.GetString(-1775804292));
        levelProfitLabel.BackColor = color;
        levelProfitCurrencyLabel.Text = string.Format(StringResources.GetString(-1776119517), sellingCurrencyLabel.Text, ((DataRowView)priceLevelSource.Current).Row[StringResources.GetString(-1775816740)].ToString());
    }

    /// <summary>
    /// Quantity affects both results, so both are recomputed.
    /// </summary>
    private void Quantity_TextChanged(object sender, EventArgs e)
    {
        if (!isLoading)
        {
            UpdateProfit(false);
            UpdateProfit(true);
        }
    }

    /// <summary>
    /// Empty handler registered by the constructor and removed in Dispose.
    /// </summary>
    protected void OnInitialized(object sender, EventArgs e)
    {
    }

    private void HelpLink_HyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
    {
        OpenHelp();
    }

    private void OpenHelp()
    {
        Help.ShowHelp(this, CurrentCenikCard.BaseApplication.ProgramHelpFile, StringResources.GetString(-1775886863));
    }

    private void HistoryButton_Click(object sender, EventArgs e)
    {
        ShowPriceHistory();
    }

    /// <summary>
    /// No history is opened when CenikNezapisovatHistoriiCen is set, or for an unsaved card that
    /// has no ID yet; a message is shown instead.
    /// </summary>
    private void ShowPriceHistory()
    {
        if (CurrentCenikCard.BaseApplication.CurrentGlobalniNastaveni.CenikNezapisovatHistoriiCen)
        {
            CurrentCenikCard.BaseApplication.ShowMessage(StringResources.GetString(-1776119533));
            return;
        }
        if (CurrentCenikCard.IsNew)
        {
            CurrentCenikCard.BaseApplication.ShowMessage(StringResources.GetString(-1776119645));
            return;
        }
        using (AgendaPickerForm historyForm = new AgendaPickerForm(CurrentCenikCard.BaseApplication, CurrentCenikCard.ID))
        {
            historyForm.ShowWithoutOwner();
        }
    }

    /// <summary>
    /// Date edits only raise the change notification; nothing in this control copies the date into
    /// a price.
    /// </summary>
    private void PurchaseEdit_EditValueChanged(object sender, EventArgs e)
    {
        if (!isLoading)
        {
            changedHandler.Invoke(this, null);
        }
    }

    private void SellingEdit_EditValueChanged(object sender, EventArgs e)
    {
        if (!isLoading)
        {
            changedHandler.Invoke(this, null);
        }
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Detaches every handler wired by the designer code and by LoadPriceGroup. Each freshly
        // created delegate matches the registered one by target and method. The binding source is
        // then disposed and the saved prices dropped.
        if (disposing)
        {
            if (changedHandler != null) { RemoveChangedHandler(new EventHandler(OnInitialized)); }
            if (priceLevelSource != null) { priceLevelSource.PositionChanged -= new EventHandler(PriceLevelSource_PositionChanged); }
            if (addCurrencyButton != null) { addCurrencyButton.Click -= new EventHandler(AddCurrencyButton_Click); }
            if (removeCurrencyButton != null) { removeCurrencyButton.Click -= new EventHandler(RemoveCurrencyButton_Click); }
            if (recalcCurrencyButton != null) { recalcCurrencyButton.Click -= new EventHandler(RecalcCurrencyButton_Click); }
            if (levelsGrid != null) { levelsGrid.CellDoubleClick -= new DataGridViewCellEventHandler(LevelsGrid_CellDoubleClick); }
            if (levelsGrid != null) { levelsGrid.CellFormatting -= new DataGridViewCellFormattingEventHandler(LevelsGrid_CellFormatting); }
            if (quantityBox != null) { quantityBox.TextChanged -= new EventHandler(Quantity_TextChanged); }
            if (sellingPriceBox != null) { sellingPriceBox.TextChanged -= new EventHandler(SellingPrice_TextChanged); }
            if (sellingPriceTypeBox != null) { sellingPriceTypeBox.SelectedIndexChanged -= new EventHandler(SellingPriceType_SelectedIndexChanged); }
            if (roundingBox != null) { roundingBox.SelectedIndexChanged -= new EventHandler(Rounding_SelectedIndexChanged); }
            if (purchasePriceBox != null) { purchasePriceBox.TextChanged -= new EventHandler(PurchasePrice_TextChanged); }
            if (purchaseCurrencyLabel != null) { purchaseCurrencyLabel.TextChanged -= new EventHandler(PurchasePrice_TextChanged); }
            if (recalcTypeBox != null) { recalcTypeBox.SelectedIndexChanged -= new EventHandler(RecalcType_SelectedIndexChanged); }
            if (autoRecalcCheck != null) { autoRecalcCheck.CheckedChanged -= new EventHandler(AutoRecalc_CheckedChanged); }
            if (cardSelector != null) { cardSelector.RemoveSelectionRequested(new EventHandler(CardSelector_SelectionRequested)); }
            if (cardSelector != null) { cardSelector.RemoveClearRequested(new EventHandler(CardSelector_ClearRequested)); }
            if (cardSelector != null) { cardSelector.RemoveValueCleared(new EventHandler(CardSelector_ValueCleared)); }
            if (fixedMarginBox != null) { fixedMarginBox.TextChanged -= new EventHandler(FixedMargin_TextChanged); }
            if (fixedMarkupBox != null) { fixedMarkupBox.TextChanged -= new EventHandler(FixedMarkup_TextChanged); }
            if (vatRateBox != null) { vatRateBox.SelectedIndexChanged -= new EventHandler(VatRate_SelectedIndexChanged); }
            if (helpLink != null) { helpLink.HyperlinkClick -= new DevExpress.Utils.HyperlinkClickEventHandler(HelpLink_HyperlinkClick); }
            if (historyButton != null) { historyButton.Click -= new EventHandler(HistoryButton_Click); }
            if (purchaseEdit != null) { purchaseEdit.EditValueChanged -= new EventHandler(PurchaseEdit_EditValueChanged); }
            if (sellingEdit != null) { sellingEdit.EditValueChanged -= new EventHandler(SellingEdit_EditValueChanged); }
            if (currencyTabs != null) { currencyTabs.SelectedIndexChanged -= new EventHandler(CurrencyTabs_SelectedIndexChanged); }
            this.Resize -= new EventHandler(PriceListControl_Resize);
            if (priceLevelSource != null) { priceLevelSource.Dispose(); priceLevelSource = null; }
            if (savedFixedPrices != null) { savedFixedPrices = null; }
        }

        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PriceListControl));
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
        toolStrip = new System.Windows.Forms.ToolStrip();
        addCurrencyButton = new System.Windows.Forms.ToolStripButton();
        removeCurrencyButton = new System.Windows.Forms.ToolStripButton();
        recalcCurrencyButton = new System.Windows.Forms.ToolStripButton();
        mainPanel = new System.Windows.Forms.Panel();
        levelsPanel = new System.Windows.Forms.Panel();
        levelsGrid = new System.Windows.Forms.DataGridView();
        abbreviationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        priceExclVatColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        priceInclVatColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        levelsFooterPanel = new System.Windows.Forms.Panel();
        levelsFooterLabel = new System.Windows.Forms.Label();
        pricesTable = new System.Windows.Forms.TableLayoutPanel();
        purchasePriceHeader = new System.Windows.Forms.Label();
        purchasePriceBox = new DecimalTextBox();
        otherPriceTypeLabel = new System.Windows.Forms.Label();
        sellingDateCaption = new System.Windows.Forms.Label();
        sellingPriceHeader = new System.Windows.Forms.Label();
        sellingPriceBox = new DecimalTextBox();
        purchaseDateCaption = new System.Windows.Forms.Label();
        otherPriceBox = new DecimalTextBox();
        purchaseCurrencyLabel = new System.Windows.Forms.Label();
        sellingCurrencyLabel = new System.Windows.Forms.Label();
        otherCurrencyLabel = new System.Windows.Forms.Label();
        priceTypeCaption = new System.Windows.Forms.Label();
        sellingPriceTypeBox = new System.Windows.Forms.ComboBox();
        sellingEdit = new NullableDateEdit();
        purchaseEdit = new NullableDateEdit();
        historyButton = new System.Windows.Forms.Button();
        hintLabel = new System.Windows.Forms.Label();
        profitPanel = new System.Windows.Forms.Panel();
        profitFlow = new System.Windows.Forms.FlowLayoutPanel();
        profitHeader = new IconTextField();
        quantityCaption = new System.Windows.Forms.Label();
        quantityBox = new DecimalTextBox();
        profitCaption = new System.Windows.Forms.Label();
        profitLabel = new System.Windows.Forms.Label();
        profitCurrencyLabel = new System.Windows.Forms.Label();
        levelProfitCaption = new System.Windows.Forms.Label();
        levelProfitLabel = new System.Windows.Forms.Label();
        levelProfitCurrencyLabel = new System.Windows.Forms.Label();
        roundingCaption = new System.Windows.Forms.Label();
        roundingBox = new System.Windows.Forms.ComboBox();
        topPanel = new System.Windows.Forms.Panel();
        settingsTable = new System.Windows.Forms.TableLayoutPanel();
        helpLink = new DevExpress.XtraEditors.LabelControl();
        cardSelector = new EntityPicker();
        fixedMarkupCaption = new System.Windows.Forms.Label();
        settingsHeader = new IconTextField();
        priceGroupCaption = new System.Windows.Forms.Label();
        vatPercentLabel = new System.Windows.Forms.Label();
        fixedMarginCaption = new System.Windows.Forms.Label();
        recalcTypeBox = new System.Windows.Forms.ComboBox();
        fixedMarkupBox = new DecimalTextBox();
        vatRateBox = new System.Windows.Forms.ComboBox();
        autoRecalcCheck = new System.Windows.Forms.CheckBox();
        vatRateCaption = new System.Windows.Forms.Label();
        fixedMarginBox = new DecimalTextBox();
        fixedMarkupPercentLabel = new System.Windows.Forms.Label();
        fixedMarginPercentLabel = new System.Windows.Forms.Label();
        marginPercentLabel = new System.Windows.Forms.Label();
        markupCaption = new System.Windows.Forms.Label();
        markupPercentLabel = new System.Windows.Forms.Label();
        marginBox = new DecimalTextBox();
        marginCaption = new System.Windows.Forms.Label();
        markupBox = new DecimalTextBox();
        tabPanel = new System.Windows.Forms.Panel();
        currencyTabs = new System.Windows.Forms.TabControl();
        defaultTabPage = new System.Windows.Forms.TabPage();
        toolStrip.SuspendLayout();
        mainPanel.SuspendLayout();
        levelsPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)levelsGrid).BeginInit();
        levelsFooterPanel.SuspendLayout();
        pricesTable.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)sellingEdit.GetProperties().CalendarTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)sellingEdit.GetProperties()).BeginInit();
        ((System.ComponentModel.ISupportInitialize)purchaseEdit.GetProperties().CalendarTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)purchaseEdit.GetProperties()).BeginInit();
        profitPanel.SuspendLayout();
        profitFlow.SuspendLayout();
        topPanel.SuspendLayout();
        settingsTable.SuspendLayout();
        tabPanel.SuspendLayout();
        currencyTabs.SuspendLayout();
        this.SuspendLayout();
        toolStrip.BackColor = System.Drawing.SystemColors.Control;
        toolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
        toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            addCurrencyButton,
            removeCurrencyButton,
            recalcCurrencyButton});
        toolStrip.Location = new System.Drawing.Point(0, 151);
        toolStrip.Name = StringResources.GetString(-1776118984);
        toolStrip.Size = new System.Drawing.Size(918, 25);
        toolStrip.TabIndex = 46;
        toolStrip.Text = StringResources.GetString(-1775814719);
        addCurrencyButton.AutoToolTip = false;
        addCurrencyButton.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.GetString(-1775790645))));
        addCurrencyButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        addCurrencyButton.Name = StringResources.GetString(-1775790683);
        addCurrencyButton.Size = new System.Drawing.Size(157, 22);
        addCurrencyButton.Text = StringResources.GetString(-1776118995);
        addCurrencyButton.Click += new System.EventHandler(AddCurrencyButton_Click);
        removeCurrencyButton.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.GetString(-1775790999))));
        removeCurrencyButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        removeCurrencyButton.Name = StringResources.GetString(-1775791037);
        removeCurrencyButton.Size = new System.Drawing.Size(35, 22);
        removeCurrencyButton.Text = StringResources.GetString(-1775815831);
        removeCurrencyButton.Click += new System.EventHandler(RemoveCurrencyButton_Click);
        recalcCurrencyButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        recalcCurrencyButton.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.GetString(-1776118810))));
        recalcCurrencyButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        recalcCurrencyButton.Name = StringResources.GetString(-1776118848);
        recalcCurrencyButton.Size = new System.Drawing.Size(35, 22);
        recalcCurrencyButton.Text = StringResources.GetString(-1775815831);
        recalcCurrencyButton.Click += new System.EventHandler(RecalcCurrencyButton_Click);
        mainPanel.BackColor = System.Drawing.SystemColors.Control;
        mainPanel.Controls.Add(levelsPanel);
        mainPanel.Controls.Add(pricesTable);
        mainPanel.Controls.Add(toolStrip);
        mainPanel.Controls.Add(hintLabel);
        mainPanel.Controls.Add(profitPanel);
        mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        mainPanel.Location = new System.Drawing.Point(0, 133);
        mainPanel.Name = StringResources.GetString(-1775880661);
        mainPanel.Size = new System.Drawing.Size(918, 204);
        mainPanel.TabIndex = 47;
        levelsPanel.Controls.Add(levelsGrid);
        levelsPanel.Controls.Add(levelsFooterPanel);
        levelsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        levelsPanel.Location = new System.Drawing.Point(532, 0);
        levelsPanel.Name = StringResources.GetString(-1776118880);
        levelsPanel.Padding = new System.Windows.Forms.Padding(3);
        levelsPanel.Size = new System.Drawing.Size(386, 151);
        levelsPanel.TabIndex = 95;
        levelsGrid.AllowUserToAddRows = false;
        levelsGrid.AllowUserToDeleteRows = false;
        levelsGrid.AllowUserToResizeColumns = false;
        levelsGrid.AllowUserToResizeRows = false;
        levelsGrid.BackgroundColor = System.Drawing.Color.White;
        levelsGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
        levelsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        levelsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            abbreviationColumn,
            priceExclVatColumn,
            priceInclVatColumn});
        levelsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        levelsGrid.GridColor = System.Drawing.Color.White;
        levelsGrid.Location = new System.Drawing.Point(3, 3);
        levelsGrid.MultiSelect = false;
        levelsGrid.Name = StringResources.GetString(-1776118895);
        levelsGrid.ReadOnly = true;
        levelsGrid.RowHeadersVisible = false;
        levelsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        levelsGrid.Size = new System.Drawing.Size(380, 127);
        levelsGrid.TabIndex = 13;
        levelsGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(LevelsGrid_CellDoubleClick);
        levelsGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(LevelsGrid_CellFormatting);
        abbreviationColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        abbreviationColumn.DataPropertyName = StringResources.GetString(-1775816740);
        abbreviationColumn.FillWeight = 50F;
        abbreviationColumn.HeaderText = StringResources.GetString(-1776118898);
        abbreviationColumn.Name = StringResources.GetString(-1775816740);
        abbreviationColumn.ReadOnly = true;
        abbreviationColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        priceExclVatColumn.DataPropertyName = StringResources.GetString(-1776111837);
        dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
        dataGridViewCellStyle1.Format = StringResources.GetString(-1775804292);
        priceExclVatColumn.DefaultCellStyle = dataGridViewCellStyle1;
        priceExclVatColumn.HeaderText = StringResources.GetString(-1775894392);
        priceExclVatColumn.Name = StringResources.GetString(-1776111837);
        priceExclVatColumn.ReadOnly = true;
        priceExclVatColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        priceExclVatColumn.Width = 120;
        priceInclVatColumn.DataPropertyName = StringResources.GetString(-1776111824);
        dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
        dataGridViewCellStyle2.Format = StringResources.GetString(-1775804292);
        priceInclVatColumn.DefaultCellStyle = dataGridViewCellStyle2;
        priceInclVatColumn.HeaderText = StringResources.GetString(-1775894373);
        priceInclVatColumn.Name = StringResources.GetString(-1776111824);
        priceInclVatColumn.ReadOnly = true;
        priceInclVatColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        priceInclVatColumn.Width = 120;
        levelsFooterPanel.Controls.Add(levelsFooterLabel);
        levelsFooterPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        levelsFooterPanel.Location = new System.Drawing.Point(3, 130);
        levelsFooterPanel.Name = StringResources.GetString(-1776119175);
        levelsFooterPanel.Size = new System.Drawing.Size(380, 18);
        levelsFooterPanel.TabIndex = 14;
        levelsFooterLabel.AutoSize = true;
        levelsFooterLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
        levelsFooterLabel.Location = new System.Drawing.Point(0, 3);
        levelsFooterLabel.Name = StringResources.GetString(-1775907684);
        levelsFooterLabel.Size = new System.Drawing.Size(244, 15);
        levelsFooterLabel.TabIndex = 0;
        levelsFooterLabel.Text = StringResources.GetString(-1776119214);
        pricesTable.ColumnCount = 5;
        pricesTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
        pricesTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
        pricesTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        pricesTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        pricesTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        pricesTable.Controls.Add(purchasePriceHeader, 0, 0);
        pricesTable.Controls.Add(purchasePriceBox, 0, 1);
        pricesTable.Controls.Add(otherPriceTypeLabel, 2, 4);
        pricesTable.Controls.Add(sellingDateCaption, 3, 2);
        pricesTable.Controls.Add(sellingPriceHeader, 0, 2);
        pricesTable.Controls.Add(sellingPriceBox, 0, 3);
        pricesTable.Controls.Add(purchaseDateCaption, 3, 0);
        pricesTable.Controls.Add(otherPriceBox, 0, 4);
        pricesTable.Controls.Add(purchaseCurrencyLabel, 1, 1);
        pricesTable.Controls.Add(sellingCurrencyLabel, 1, 3);
        pricesTable.Controls.Add(otherCurrencyLabel, 1, 4);
        pricesTable.Controls.Add(priceTypeCaption, 2, 2);
        pricesTable.Controls.Add(sellingPriceTypeBox, 2, 3);
        pricesTable.Controls.Add(sellingEdit, 3, 3);
        pricesTable.Controls.Add(purchaseEdit, 3, 1);
        pricesTable.Controls.Add(historyButton, 3, 4);
        pricesTable.Dock = System.Windows.Forms.DockStyle.Left;
        pricesTable.Location = new System.Drawing.Point(0, 0);
        pricesTable.Name = StringResources.GetString(-1775883168);
        pricesTable.RowCount = 5;
        pricesTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
        pricesTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
        pricesTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
        pricesTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
        pricesTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
        pricesTable.Size = new System.Drawing.Size(532, 151);
        pricesTable.TabIndex = 178;
        purchasePriceHeader.BackColor = System.Drawing.Color.FromArgb(202, 156, 0);
        purchasePriceHeader.Dock = System.Windows.Forms.DockStyle.Fill;
        purchasePriceHeader.ForeColor = System.Drawing.Color.White;
        purchasePriceHeader.Location = new System.Drawing.Point(3, 10);
        purchasePriceHeader.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
        purchasePriceHeader.Name = StringResources.GetString(-1776042353);
        purchasePriceHeader.Size = new System.Drawing.Size(194, 20);
        purchasePriceHeader.TabIndex = 45;
        purchasePriceHeader.Text = StringResources.GetString(-1776019577);
        purchasePriceHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        purchasePriceBox.SetIsFormatted(true);
        purchasePriceBox.SetDecimalDigits(4);
        purchasePriceBox.SetDecimalSeparator(StringResources.GetString(-1775816275));
        purchasePriceBox.SetGroupSeparator(StringResources.GetString(-1775816299));
        purchasePriceBox.SetValue(0.0000m);
        purchasePriceBox.Dock = System.Windows.Forms.DockStyle.Fill;
        purchasePriceBox.Location = new System.Drawing.Point(3, 33);
        purchasePriceBox.SetMaxValue(StringResources.GetString(-1775816137));
        purchasePriceBox.SetMinValue(StringResources.GetString(-1775816157));
        purchasePriceBox.Name = StringResources.GetString(-1776049820);
        purchasePriceBox.ApplyValue(0.0000m);
        purchasePriceBox.Size = new System.Drawing.Size(194, 23);
        purchasePriceBox.TabIndex = 0;
        purchasePriceBox.Text = StringResources.GetString(-1775879897);
        purchasePriceBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        purchasePriceBox.TextChanged += new System.EventHandler(PurchasePrice_TextChanged);
        otherPriceTypeLabel.AutoSize = true;
        otherPriceTypeLabel.Location = new System.Drawing.Point(253, 120);
        otherPriceTypeLabel.Name = StringResources.GetString(-1776119249);
        otherPriceTypeLabel.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
        otherPriceTypeLabel.Size = new System.Drawing.Size(15, 21);
        otherPriceTypeLabel.TabIndex = 90;
        otherPriceTypeLabel.Text = StringResources.GetString(-1775815831);
        sellingDateCaption.AutoSize = true;
        pricesTable.SetColumnSpan(sellingDateCaption, 2);
        sellingDateCaption.Dock = System.Windows.Forms.DockStyle.Right;
        sellingDateCaption.ForeColor = System.Drawing.SystemColors.ControlText;
        sellingDateCaption.Location = new System.Drawing.Point(393, 60);
        sellingDateCaption.Name = StringResources.GetString(-1776119291);
        sellingDateCaption.Size = new System.Drawing.Size(136, 30);
        sellingDateCaption.TabIndex = 173;
        sellingDateCaption.Text = StringResources.GetString(-1776119069);
        sellingDateCaption.TextAlign = System.Drawing.ContentAlignment.BottomRight;
        sellingPriceHeader.BackColor = System.Drawing.Color.SteelBlue;
        sellingPriceHeader.Dock = System.Windows.Forms.DockStyle.Fill;
        sellingPriceHeader.ForeColor = System.Drawing.Color.White;
        sellingPriceHeader.Location = new System.Drawing.Point(3, 70);
        sellingPriceHeader.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
        sellingPriceHeader.Name = StringResources.GetString(-1775820187);
        sellingPriceHeader.Size = new System.Drawing.Size(194, 20);
        sellingPriceHeader.TabIndex = 49;
        sellingPriceHeader.Text = StringResources.GetString(-1776119117);
        sellingPriceHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        sellingPriceBox.SetIsFormatted(true);
        sellingPriceBox.SetDecimalDigits(4);
        sellingPriceBox.SetDecimalSeparator(StringResources.GetString(-1775816275));
        sellingPriceBox.SetGroupSeparator(StringResources.GetString(-1775816299));
        sellingPriceBox.SetValue(0.0000m);
        sellingPriceBox.Dock = System.Windows.Forms.DockStyle.Fill;
        sellingPriceBox.Location = new System.Drawing.Point(3, 93);
        sellingPriceBox.SetMaxValue(StringResources.GetString(-1775816137));
        sellingPriceBox.SetMinValue(StringResources.GetString(-1775816157));
        sellingPriceBox.Name = StringResources.GetString(-1776119148);
        sellingPriceBox.ApplyValue(0.0000m);
        sellingPriceBox.Size = new System.Drawing.Size(194, 23);
        sellingPriceBox.TabIndex = 1;
        sellingPriceBox.Text = StringResources.GetString(-1775879897);
        sellingPriceBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        sellingPriceBox.TextChanged += new System.EventHandler(SellingPrice_TextChanged);
        purchaseDateCaption.AutoSize = true;
        pricesTable.SetColumnSpan(purchaseDateCaption, 2);
        purchaseDateCaption.Dock = System.Windows.Forms.DockStyle.Right;
        purchaseDateCaption.ForeColor = System.Drawing.SystemColors.ControlText;
        purchaseDateCaption.Location = new System.Drawing.Point(392, 0);
        purchaseDateCaption.Name = StringResources.GetString(-1776119153);
        purchaseDateCaption.Size = new System.Drawing.Size(137, 30);
        purchaseDateCaption.TabIndex = 172;
        purchaseDateCaption.Text = StringResources.GetString(-1776118420);
        purchaseDateCaption.TextAlign = System.Drawing.ContentAlignment.BottomRight;
        otherPriceBox.SetIsFormatted(true);
        otherPriceBox.SetDecimalDigits(4);
        otherPriceBox.SetDecimalSeparator(StringResources.GetString(-1775816275));
        otherPriceBox.SetGroupSeparator(StringResources.GetString(-1775816299));
        otherPriceBox.SetValue(0.0000m);
        otherPriceBox.Dock = System.Windows.Forms.DockStyle.Fill;
        otherPriceBox.Location = new System.Drawing.Point(3, 123);
        otherPriceBox.SetMaxValue(StringResources.GetString(-1775816137));
        otherPriceBox.SetMinValue(StringResources.GetString(-1775816157));
        otherPriceBox.Name = StringResources.GetString(-1776118465);
        otherPriceBox.ApplyValue(0.0000m);
        otherPriceBox.ReadOnly = true;
        otherPriceBox.Size = new System.Drawing.Size(194, 23);
        otherPriceBox.TabIndex = 88;
        otherPriceBox.TabStop = false;
        otherPriceBox.Text = StringResources.GetString(-1775879897);
        otherPriceBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        purchaseCurrencyLabel.AutoSize = true;
        purchaseCurrencyLabel.Location = new System.Drawing.Point(203, 30);
        purchaseCurrencyLabel.Name = StringResources.GetString(-1776048320);
        purchaseCurrencyLabel.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
        purchaseCurrencyLabel.Size = new System.Drawing.Size(15, 21);
        purchaseCurrencyLabel.TabIndex = 46;
        purchaseCurrencyLabel.Text = StringResources.GetString(-1775815831);
        purchaseCurrencyLabel.TextChanged += new System.EventHandler(PurchasePrice_TextChanged);
        sellingCurrencyLabel.AutoSize = true;
        sellingCurrencyLabel.Location = new System.Drawing.Point(203, 90);
        sellingCurrencyLabel.Name = StringResources.GetString(-1776118506);
        sellingCurrencyLabel.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
        sellingCurrencyLabel.Size = new System.Drawing.Size(15, 21);
        sellingCurrencyLabel.TabIndex = 50;
        sellingCurrencyLabel.Text = StringResources.GetString(-1775815831);
        otherCurrencyLabel.AutoSize = true;
        otherCurrencyLabel.Location = new System.Drawing.Point(203, 120);
        otherCurrencyLabel.Name = StringResources.GetString(-1776118520);
        otherCurrencyLabel.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
        otherCurrencyLabel.Size = new System.Drawing.Size(15, 21);
        otherCurrencyLabel.TabIndex = 89;
        otherCurrencyLabel.Text = StringResources.GetString(-1775815831);
        priceTypeCaption.AutoSize = true;
        priceTypeCaption.Dock = System.Windows.Forms.DockStyle.Left;
        priceTypeCaption.Location = new System.Drawing.Point(253, 60);
        priceTypeCaption.Name = StringResources.GetString(-1776048647);
        priceTypeCaption.Size = new System.Drawing.Size(53, 30);
        priceTypeCaption.TabIndex = 93;
        priceTypeCaption.Text = StringResources.GetString(-1776135356);
        priceTypeCaption.TextAlign = System.Drawing.ContentAlignment.BottomRight;
        sellingPriceTypeBox.Dock = System.Windows.Forms.DockStyle.Fill;
        sellingPriceTypeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        sellingPriceTypeBox.FormattingEnabled = true;
        sellingPriceTypeBox.Items.AddRange(new object[] {
            StringResources.GetString(-1775905671),
            StringResources.GetString(-1775905712)});
        sellingPriceTypeBox.Location = new System.Drawing.Point(253, 93);
        sellingPriceTypeBox.Name = StringResources.GetString(-1776048693);
        sellingPriceTypeBox.Size = new System.Drawing.Size(88, 23);
        sellingPriceTypeBox.TabIndex = 2;
        sellingPriceTypeBox.SelectedIndexChanged += new System.EventHandler(SellingPriceType_SelectedIndexChanged);
        pricesTable.SetColumnSpan(sellingEdit, 2);
        sellingEdit.Dock = System.Windows.Forms.DockStyle.Fill;
        sellingEdit.EditValue = null;
        sellingEdit.Location = new System.Drawing.Point(394, 93);
        sellingEdit.Margin = new System.Windows.Forms.Padding(50, 3, 3, 3);
        sellingEdit.MaximumSize = new System.Drawing.Size(1500, 30);
        sellingEdit.Name = StringResources.GetString(-1776118294);
        sellingEdit.SetNullValueType(NullableDateEdit.NullValueType.Min);
        sellingEdit.NullValue = string.Empty;
        sellingEdit.GetProperties().AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
        sellingEdit.GetProperties().Appearance.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9F);
        sellingEdit.GetProperties().Appearance.Options.UseFont = true;
        sellingEdit.GetProperties().AutoHeight = false;
        sellingEdit.GetProperties().BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
        sellingEdit.GetProperties().Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        sellingEdit.GetProperties().CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        sellingEdit.GetProperties().EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
        sellingEdit.GetProperties().Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
        sellingEdit.GetProperties().MaxValue = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
        sellingEdit.GetProperties().MinValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
        sellingEdit.GetProperties().NullDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
        sellingEdit.UseNullValue = false;
        sellingEdit.Size = new System.Drawing.Size(135, 24);
        sellingEdit.TabIndex = 174;
        sellingEdit.BoundValue = null;
        sellingEdit.EditValueChanged += new System.EventHandler(SellingEdit_EditValueChanged);
        pricesTable.SetColumnSpan(purchaseEdit, 2);
        purchaseEdit.Dock = System.Windows.Forms.DockStyle.Fill;
        purchaseEdit.EditValue = null;
        purchaseEdit.Location = new System.Drawing.Point(394, 33);
        purchaseEdit.Margin = new System.Windows.Forms.Padding(50, 3, 3, 3);
        purchaseEdit.MaximumSize = new System.Drawing.Size(1500, 30);
        purchaseEdit.Name = StringResources.GetString(-1776118325);
        purchaseEdit.SetNullValueType(NullableDateEdit.NullValueType.Min);
        purchaseEdit.NullValue = string.Empty;
        purchaseEdit.GetProperties().AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
        purchaseEdit.GetProperties().Appearance.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9F);
        purchaseEdit.GetProperties().Appearance.Options.UseFont = true;
        purchaseEdit.GetProperties().AutoHeight = false;
        purchaseEdit.GetProperties().BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
        purchaseEdit.GetProperties().Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        purchaseEdit.GetProperties().CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        purchaseEdit.GetProperties().EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
        purchaseEdit.GetProperties().Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
        purchaseEdit.GetProperties().MaxValue = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
        purchaseEdit.GetProperties().MinValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
        purchaseEdit.GetProperties().NullDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
        purchaseEdit.UseNullValue = false;
        purchaseEdit.Size = new System.Drawing.Size(135, 24);
        purchaseEdit.TabIndex = 171;
        purchaseEdit.BoundValue = null;
        purchaseEdit.EditValueChanged += new System.EventHandler(PurchaseEdit_EditValueChanged);
        pricesTable.SetColumnSpan(historyButton, 2);
        historyButton.Dock = System.Windows.Forms.DockStyle.Fill;
        historyButton.Location = new System.Drawing.Point(394, 123);
        historyButton.Margin = new System.Windows.Forms.Padding(50, 3, 3, 3);
        historyButton.Name = StringResources.GetString(-1776118357);
        historyButton.Size = new System.Drawing.Size(135, 25);
        historyButton.TabIndex = 175;
        historyButton.Text = StringResources.GetString(-1776118391);
        historyButton.UseVisualStyleBackColor = true;
        historyButton.Click += new System.EventHandler(HistoryButton_Click);
        hintLabel.ForeColor = System.Drawing.Color.Gray;
        hintLabel.Location = new System.Drawing.Point(547, 12);
        hintLabel.Name = StringResources.GetString(-1776118675);
        hintLabel.Size = new System.Drawing.Size(365, 123);
        hintLabel.TabIndex = 97;
        hintLabel.Text = StringResources.GetString(-1776118707);
        hintLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        profitPanel.Controls.Add(profitFlow);
        profitPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        profitPanel.Location = new System.Drawing.Point(0, 176);
        profitPanel.Name = StringResources.GetString(-1776117904);
        profitPanel.Size = new System.Drawing.Size(918, 28);
        profitPanel.TabIndex = 96;
        profitFlow.Controls.Add(profitHeader);
        profitFlow.Controls.Add(quantityCaption);
        profitFlow.Controls.Add(quantityBox);
        profitFlow.Controls.Add(profitCaption);
        profitFlow.Controls.Add(profitLabel);
        profitFlow.Controls.Add(profitCurrencyLabel);
        profitFlow.Controls.Add(levelProfitCaption);
        profitFlow.Controls.Add(levelProfitLabel);
        profitFlow.Controls.Add(levelProfitCurrencyLabel);
        profitFlow.Dock = System.Windows.Forms.DockStyle.Fill;
        profitFlow.Location = new System.Drawing.Point(0, 0);
        profitFlow.Name = StringResources.GetString(-1775869394);
        profitFlow.Size = new System.Drawing.Size(918, 28);
        profitFlow.TabIndex = 54;
        profitHeader.SetText(StringResources.GetString(-1776117929));
        profitHeader.Location = new System.Drawing.Point(5, 5);
        profitHeader.Margin = new System.Windows.Forms.Padding(5);
        profitHeader.Name = StringResources.GetString(-1776117958);
        profitHeader.Size = new System.Drawing.Size(170, 21);
        profitHeader.TabIndex = 24;
        profitHeader.TabStop = false;
        quantityCaption.AutoSize = true;
        quantityCaption.Location = new System.Drawing.Point(183, 0);
        quantityCaption.Name = StringResources.GetString(-1775849603);
        quantityCaption.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
        quantityCaption.Size = new System.Drawing.Size(55, 21);
        quantityCaption.TabIndex = 25;
        quantityCaption.Text = StringResources.GetString(-1776117969);
        quantityBox.SetIsFormatted(true);
        quantityBox.SetDecimalDigits(4);
        quantityBox.SetDecimalSeparator(StringResources.GetString(-1775816275));
        quantityBox.SetGroupSeparator(StringResources.GetString(-1775816299));
        quantityBox.SetValue(1.0000m);
        quantityBox.Location = new System.Drawing.Point(244, 3);
        quantityBox.SetMaxValue(StringResources.GetString(-1775816137));
        quantityBox.SetMinValue(StringResources.GetString(-1775816315));
        quantityBox.Name = StringResources.GetString(-1776118012);
        quantityBox.ApplyValue(1.0000m);
        quantityBox.Size = new System.Drawing.Size(95, 23);
        quantityBox.TabIndex = 48;
        quantityBox.Text = StringResources.GetString(-1776048164);
        quantityBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        quantityBox.TextChanged += new System.EventHandler(Quantity_TextChanged);
        profitCaption.AutoSize = true;
        profitCaption.Location = new System.Drawing.Point(345, 0);
        profitCaption.Name = StringResources.GetString(-1775880474);
        profitCaption.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
        profitCaption.Size = new System.Drawing.Size(105, 21);
        profitCaption.TabIndex = 27;
        profitCaption.Text = StringResources.GetString(-1776117775);
        profitLabel.BackColor = System.Drawing.Color.FromArgb(0, 145, 72);
        profitLabel.ForeColor = System.Drawing.Color.White;
        profitLabel.Location = new System.Drawing.Point(456, 0);
        profitLabel.Name = StringResources.GetString(-1776117824);
        profitLabel.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
        profitLabel.Size = new System.Drawing.Size(82, 30);
        profitLabel.TabIndex = 29;
        profitLabel.Text = StringResources.GetString(-1775815831);
        profitLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
        profitCurrencyLabel.AutoSize = true;
        profitCurrencyLabel.Location = new System.Drawing.Point(544, 0);
        profitCurrencyLabel.Name = StringResources.GetString(-1776117850);
        profitCurrencyLabel.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
        profitCurrencyLabel.Size = new System.Drawing.Size(15, 21);
        profitCurrencyLabel.TabIndex = 49;
        profitCurrencyLabel.Text = StringResources.GetString(-1775815831);
        levelProfitCaption.AutoSize = true;
        levelProfitCaption.Location = new System.Drawing.Point(565, 0);
        levelProfitCaption.Name = StringResources.GetString(-1776117864);
        levelProfitCaption.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
        levelProfitCaption.Size = new System.Drawing.Size(34, 21);
        levelProfitCaption.TabIndex = 50;
        levelProfitCaption.Text = StringResources.GetString(-1776118149);
        levelProfitLabel.BackColor = System.Drawing.Color.FromArgb(0, 145, 72);
        levelProfitLabel.ForeColor = System.Drawing.Color.White;
        levelProfitLabel.Location = new System.Drawing.Point(605, 0);
        levelProfitLabel.Name = StringResources.GetString(-1776118162);
        levelProfitLabel.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
        levelProfitLabel.Size = new System.Drawing.Size(82, 30);
        levelProfitLabel.TabIndex = 51;
        levelProfitLabel.Text = StringResources.GetString(-1775815831);
        levelProfitLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
        levelProfitCurrencyLabel.AutoSize = true;
        levelProfitCurrencyLabel.Location = new System.Drawing.Point(693, 0);
        levelProfitCurrencyLabel.Name = StringResources.GetString(-1776118201);
        levelProfitCurrencyLabel.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
        levelProfitCurrencyLabel.Size = new System.Drawing.Size(15, 21);
        levelProfitCurrencyLabel.TabIndex = 53;
        levelProfitCurrencyLabel.Text = StringResources.GetString(-1775815831);
        roundingCaption.AutoSize = true;
        settingsTable.SetColumnSpan(roundingCaption, 6);
        roundingCaption.Dock = System.Windows.Forms.DockStyle.Right;
        roundingCaption.Location = new System.Drawing.Point(252, 79);
        roundingCaption.Name = StringResources.GetString(-1776048806);
        roundingCaption.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
        roundingCaption.Size = new System.Drawing.Size(145, 29);
        roundingCaption.TabIndex = 91;
        roundingCaption.Text = StringResources.GetString(-1776118215);
        roundingBox.Dock = System.Windows.Forms.DockStyle.Fill;
        roundingBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        roundingBox.FormattingEnabled = true;
        roundingBox.Items.AddRange(new object[] {
            StringResources.GetString(-1776118018),
            StringResources.GetString(-1776118033),
            StringResources.GetString(-1776118064),
            StringResources.GetString(-1776118077)});
        roundingBox.Location = new System.Drawing.Point(400, 79);
        roundingBox.Margin = new System.Windows.Forms.Padding(0);
        roundingBox.Name = StringResources.GetString(-1775854162);
        roundingBox.Size = new System.Drawing.Size(240, 23);
        roundingBox.TabIndex = 3;
        roundingBox.SelectedIndexChanged += new System.EventHandler(Rounding_SelectedIndexChanged);
        topPanel.Controls.Add(settingsTable);
        topPanel.Dock = System.Windows.Forms.DockStyle.Top;
        topPanel.Location = new System.Drawing.Point(0, 0);
        topPanel.Name = StringResources.GetString(-1776118094);
        topPanel.Size = new System.Drawing.Size(918, 107);
        topPanel.TabIndex = 0;
        settingsTable.ColumnCount = 10;
        settingsTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
        settingsTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
        settingsTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        settingsTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
        settingsTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
        settingsTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        settingsTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
        settingsTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
        settingsTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        settingsTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        settingsTable.Controls.Add(helpLink, 7, 3);
        settingsTable.Controls.Add(cardSelector, 9, 2);
        settingsTable.Controls.Add(roundingCaption, 0, 3);
        settingsTable.Controls.Add(roundingBox, 6, 3);
        settingsTable.Controls.Add(fixedMarkupCaption, 0, 1);
        settingsTable.Controls.Add(settingsHeader, 0, 0);
        settingsTable.Controls.Add(priceGroupCaption, 9, 1);
        settingsTable.Controls.Add(vatPercentLabel, 8, 2);
        settingsTable.Controls.Add(fixedMarginCaption, 0, 2);
        settingsTable.Controls.Add(recalcTypeBox, 6, 2);
        settingsTable.Controls.Add(fixedMarkupBox, 1, 1);
        settingsTable.Controls.Add(vatRateBox, 7, 2);
        settingsTable.Controls.Add(autoRecalcCheck, 6, 1);
        settingsTable.Controls.Add(vatRateCaption, 7, 1);
        settingsTable.Controls.Add(fixedMarginBox, 1, 2);
        settingsTable.Controls.Add(fixedMarkupPercentLabel, 2, 1);
        settingsTable.Controls.Add(fixedMarginPercentLabel, 2, 2);
        settingsTable.Controls.Add(marginPercentLabel, 5, 2);
        settingsTable.Controls.Add(markupCaption, 3, 1);
        settingsTable.Controls.Add(markupPercentLabel, 5, 1);
        settingsTable.Controls.Add(marginBox, 4, 2);
        settingsTable.Controls.Add(marginCaption, 3, 2);
        settingsTable.Controls.Add(markupBox, 4, 1);
        settingsTable.Dock = System.Windows.Forms.DockStyle.Top;
        settingsTable.Location = new System.Drawing.Point(0, 0);
        settingsTable.Name = StringResources.GetString(-1775802838);
        settingsTable.RowCount = 4;
        settingsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
        settingsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        settingsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        settingsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        settingsTable.Size = new System.Drawing.Size(918, 108);
        settingsTable.TabIndex = 178;
        helpLink.AllowHtmlString = true;
        helpLink.Appearance.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9F);
        helpLink.Appearance.ForeColor = System.Drawing.Color.SlateGray;
        helpLink.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        helpLink.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        settingsTable.SetColumnSpan(helpLink, 3);
        helpLink.Cursor = System.Windows.Forms.Cursors.Hand;
        helpLink.Dock = System.Windows.Forms.DockStyle.Fill;
        helpLink.Location = new System.Drawing.Point(643, 82);
        helpLink.Name = StringResources.GetString(-1775886893);
        helpLink.Padding = new System.Windows.Forms.Padding(3, 1, 0, 0);
        helpLink.Size = new System.Drawing.Size(272, 16);
        helpLink.TabIndex = 199;
        helpLink.Text = StringResources.GetString(-1775886926);
        helpLink.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(HelpLink_HyperlinkClick);
        cardSelector.AllowEdit(false);
        cardSelector.Dock = System.Windows.Forms.DockStyle.Fill;
        cardSelector.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9F);
        cardSelector.Location = new System.Drawing.Point(783, 50);
        cardSelector.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        cardSelector.MaximumSize = new System.Drawing.Size(2333, 23);
        cardSelector.MaxLength(32767);
        cardSelector.Name = StringResources.GetString(-1775961534);
        cardSelector.EditBackColor(System.Drawing.Color.FromArgb(255, 255, 225));
        cardSelector.Size = new System.Drawing.Size(132, 23);
        cardSelector.TabIndex = 5;
        cardSelector.EmptyTooltip(StringResources.GetString(-1775961538));
        cardSelector.SelectedTooltip(StringResources.GetString(-1775961599));
        cardSelector.ClearTooltip(StringResources.GetString(-1775961418));
        cardSelector.AddSelectionRequested(new System.EventHandler(CardSelector_SelectionRequested));
        cardSelector.AddClearRequested(new System.EventHandler(CardSelector_ClearRequested));
        cardSelector.AddValueCleared(new System.EventHandler(CardSelector_ValueCleared));
        fixedMarkupCaption.AutoSize = true;
        fixedMarkupCaption.Dock = System.Windows.Forms.DockStyle.Fill;
        fixedMarkupCaption.Location = new System.Drawing.Point(3, 21);
        fixedMarkupCaption.Name = StringResources.GetString(-1775864148);
        fixedMarkupCaption.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
        fixedMarkupCaption.Size = new System.Drawing.Size(144, 29);
        fixedMarkupCaption.TabIndex = 71;
        fixedMarkupCaption.Text = StringResources.GetString(-1776118097);
        fixedMarkupCaption.TextAlign = System.Drawing.ContentAlignment.TopRight;
        settingsHeader.SetText(StringResources.GetString(-1775815831));
        settingsTable.SetColumnSpan(settingsHeader, 10);
        settingsHeader.Dock = System.Windows.Forms.DockStyle.Fill;
        settingsHeader.Location = new System.Drawing.Point(5, 0);
        settingsHeader.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
        settingsHeader.Name = StringResources.GetString(-1776118134);
        settingsHeader.Size = new System.Drawing.Size(913, 21);
        settingsHeader.TabIndex = 23;
        settingsHeader.TabStop = false;
        priceGroupCaption.AutoSize = true;
        priceGroupCaption.Dock = System.Windows.Forms.DockStyle.Fill;
        priceGroupCaption.Location = new System.Drawing.Point(780, 21);
        priceGroupCaption.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
        priceGroupCaption.Name = StringResources.GetString(-1776134866);
        priceGroupCaption.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
        priceGroupCaption.Size = new System.Drawing.Size(135, 29);
        priceGroupCaption.TabIndex = 84;
        priceGroupCaption.Text = StringResources.GetString(-1776031868);
        vatPercentLabel.AutoSize = true;
        vatPercentLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        vatPercentLabel.Location = new System.Drawing.Point(760, 50);
        vatPercentLabel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
        vatPercentLabel.Name = StringResources.GetString(-1776117408);
        vatPercentLabel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
        vatPercentLabel.Size = new System.Drawing.Size(17, 29);
        vatPercentLabel.TabIndex = 87;
        vatPercentLabel.Text = StringResources.GetString(-1775814303);
        fixedMarginCaption.AutoSize = true;
        fixedMarginCaption.Dock = System.Windows.Forms.DockStyle.Fill;
        fixedMarginCaption.Location = new System.Drawing.Point(3, 50);
        fixedMarginCaption.Name = StringResources.GetString(-1775864294);
        fixedMarginCaption.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
        fixedMarginCaption.Size = new System.Drawing.Size(144, 29);
        fixedMarginCaption.TabIndex = 77;
        fixedMarginCaption.Text = StringResources.GetString(-1775864075);
        fixedMarginCaption.TextAlign = System.Drawing.ContentAlignment.TopRight;
        recalcTypeBox.Dock = System.Windows.Forms.DockStyle.Fill;
        recalcTypeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        recalcTypeBox.FormattingEnabled = true;
        recalcTypeBox.Location = new System.Drawing.Point(400, 50);
        recalcTypeBox.Margin = new System.Windows.Forms.Padding(0);
        recalcTypeBox.Name = StringResources.GetString(-1775863877);
        recalcTypeBox.Size = new System.Drawing.Size(240, 23);
        recalcTypeBox.TabIndex = 3;
        recalcTypeBox.SelectedIndexChanged += new System.EventHandler(RecalcType_SelectedIndexChanged);
        fixedMarkupBox.SetIsFormatted(true);
        fixedMarkupBox.SetDecimalDigits(2);
        fixedMarkupBox.SetDecimalSeparator(StringResources.GetString(-1775816275));
        fixedMarkupBox.SetGroupSeparator(StringResources.GetString(-1775816299));
        fixedMarkupBox.SetValue(0.00m);
        fixedMarkupBox.Dock = System.Windows.Forms.DockStyle.Fill;
        fixedMarkupBox.Location = new System.Drawing.Point(150, 21);
        fixedMarkupBox.Margin = new System.Windows.Forms.Padding(0);
        fixedMarkupBox.SetMaxValue(StringResources.GetString(-1775816137));
        fixedMarkupBox.SetMinValue(StringResources.GetString(-1775816157));
        fixedMarkupBox.Name = StringResources.GetString(-1775864119);
        fixedMarkupBox.ApplyValue(0.00m);
        fixedMarkupBox.Size = new System.Drawing.Size(60, 23);
        fixedMarkupBox.TabIndex = 0;
        fixedMarkupBox.Text = StringResources.GetString(-1775816178);
        fixedMarkupBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        fixedMarkupBox.TextChanged += new System.EventHandler(FixedMarkup_TextChanged);
        vatRateBox.Dock = System.Windows.Forms.DockStyle.Fill;
        vatRateBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        vatRateBox.FormattingEnabled = true;
        vatRateBox.Location = new System.Drawing.Point(646, 50);
        vatRateBox.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
        vatRateBox.Name = StringResources.GetString(-1776117440);
        vatRateBox.Size = new System.Drawing.Size(114, 23);
        vatRateBox.TabIndex = 4;
        vatRateBox.SelectedIndexChanged += new System.EventHandler(VatRate_SelectedIndexChanged);
        autoRecalcCheck.AutoSize = true;
        autoRecalcCheck.Dock = System.Windows.Forms.DockStyle.Fill;
        autoRecalcCheck.Location = new System.Drawing.Point(400, 21);
        autoRecalcCheck.Margin = new System.Windows.Forms.Padding(0);
        autoRecalcCheck.Name = StringResources.GetString(-1775863920);
        autoRecalcCheck.Size = new System.Drawing.Size(240, 29);
        autoRecalcCheck.TabIndex = 2;
        autoRecalcCheck.Text = StringResources.GetString(-1775863925);
        autoRecalcCheck.UseVisualStyleBackColor = true;
        autoRecalcCheck.CheckedChanged += new System.EventHandler(AutoRecalc_CheckedChanged);
        vatRateCaption.AutoSize = true;
        vatRateCaption.Dock = System.Windows.Forms.DockStyle.Fill;
        vatRateCaption.Location = new System.Drawing.Point(643, 21);
        vatRateCaption.Name = StringResources.GetString(-1775879669);
        vatRateCaption.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
        vatRateCaption.Size = new System.Drawing.Size(114, 29);
        vatRateCaption.TabIndex = 69;
        vatRateCaption.Text = StringResources.GetString(-1776117448);
        fixedMarginBox.SetIsFormatted(true);
        fixedMarginBox.SetDecimalDigits(2);
        fixedMarginBox.SetDecimalSeparator(StringResources.GetString(-1775816275));
        fixedMarginBox.SetGroupSeparator(StringResources.GetString(-1775816299));
        fixedMarginBox.SetValue(0.00m);
        fixedMarginBox.Dock = System.Windows.Forms.DockStyle.Fill;
        fixedMarginBox.Location = new System.Drawing.Point(150, 50);
        fixedMarginBox.Margin = new System.Windows.Forms.Padding(0);
        fixedMarginBox.SetMaxValue(StringResources.GetString(-1775816137));
        fixedMarginBox.SetMinValue(StringResources.GetString(-1775816157));
        fixedMarginBox.Name = StringResources.GetString(-1775864285);
        fixedMarginBox.ApplyValue(0.00m);
        fixedMarginBox.Size = new System.Drawing.Size(60, 23);
        fixedMarginBox.TabIndex = 1;
        fixedMarginBox.Text = StringResources.GetString(-1775816178);
        fixedMarginBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        fixedMarginBox.TextChanged += new System.EventHandler(FixedMargin_TextChanged);
        fixedMarkupPercentLabel.AutoSize = true;
        fixedMarkupPercentLabel.Location = new System.Drawing.Point(210, 21);
        fixedMarkupPercentLabel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
        fixedMarkupPercentLabel.Name = StringResources.GetString(-1775864106);
        fixedMarkupPercentLabel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
        fixedMarkupPercentLabel.Size = new System.Drawing.Size(17, 18);
        fixedMarkupPercentLabel.TabIndex = 73;
        fixedMarkupPercentLabel.Text = StringResources.GetString(-1775814303);
        fixedMarginPercentLabel.AutoSize = true;
        fixedMarginPercentLabel.Location = new System.Drawing.Point(210, 50);
        fixedMarginPercentLabel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
        fixedMarginPercentLabel.Name = StringResources.GetString(-1775864244);
        fixedMarginPercentLabel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
        fixedMarginPercentLabel.Size = new System.Drawing.Size(17, 18);
        fixedMarginPercentLabel.TabIndex = 79;
        fixedMarginPercentLabel.Text = StringResources.GetString(-1775814303);
        marginPercentLabel.AutoSize = true;
        marginPercentLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        marginPercentLabel.Location = new System.Drawing.Point(380, 50);
        marginPercentLabel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
        marginPercentLabel.Name = StringResources.GetString(-1776117483);
        marginPercentLabel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
        marginPercentLabel.Size = new System.Drawing.Size(17, 29);
        marginPercentLabel.TabIndex = 82;
        marginPercentLabel.Text = StringResources.GetString(-1775814303);
        markupCaption.AutoSize = true;
        markupCaption.Dock = System.Windows.Forms.DockStyle.Fill;
        markupCaption.Location = new System.Drawing.Point(233, 21);
        markupCaption.Name = StringResources.GetString(-1776117257);
        markupCaption.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
        markupCaption.Size = new System.Drawing.Size(84, 29);
        markupCaption.TabIndex = 74;
        markupCaption.Text = StringResources.GetString(-1776117271);
        markupCaption.TextAlign = System.Drawing.ContentAlignment.TopRight;
        markupPercentLabel.AutoSize = true;
        markupPercentLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        markupPercentLabel.Location = new System.Drawing.Point(380, 21);
        markupPercentLabel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
        markupPercentLabel.Name = StringResources.GetString(-1776117300);
        markupPercentLabel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
        markupPercentLabel.Size = new System.Drawing.Size(17, 29);
        markupPercentLabel.TabIndex = 76;
        markupPercentLabel.Text = StringResources.GetString(-1775814303);
        marginBox.SetIsFormatted(true);
        marginBox.SetDecimalDigits(2);
        marginBox.SetDecimalSeparator(StringResources.GetString(-1775816275));
        marginBox.SetGroupSeparator(StringResources.GetString(-1775816299));
        marginBox.SetValue(0.00m);
        marginBox.Dock = System.Windows.Forms.DockStyle.Fill;
        marginBox.Location = new System.Drawing.Point(320, 50);
        marginBox.Margin = new System.Windows.Forms.Padding(0);
        marginBox.SetMaxValue(StringResources.GetString(-1775816137));
        marginBox.SetMinValue(StringResources.GetString(-1775816157));
        marginBox.Name = StringResources.GetString(-1776117334);
        marginBox.ApplyValue(0.00m);
        marginBox.ReadOnly = true;
        marginBox.Size = new System.Drawing.Size(60, 23);
        marginBox.TabIndex = 81;
        marginBox.TabStop = false;
        marginBox.Text = StringResources.GetString(-1775816178);
        marginBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        marginCaption.AutoSize = true;
        marginCaption.Dock = System.Windows.Forms.DockStyle.Fill;
        marginCaption.Location = new System.Drawing.Point(233, 50);
        marginCaption.Name = StringResources.GetString(-1776117376);
        marginCaption.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
        marginCaption.Size = new System.Drawing.Size(84, 29);
        marginCaption.TabIndex = 80;
        marginCaption.Text = StringResources.GetString(-1776117271);
        marginCaption.TextAlign = System.Drawing.ContentAlignment.TopRight;
        markupBox.SetIsFormatted(true);
        markupBox.SetDecimalDigits(2);
        markupBox.SetDecimalSeparator(StringResources.GetString(-1775816275));
        markupBox.SetGroupSeparator(StringResources.GetString(-1775816299));
        markupBox.SetValue(0.00m);
        markupBox.Dock = System.Windows.Forms.DockStyle.Fill;
        markupBox.Location = new System.Drawing.Point(320, 21);
        markupBox.Margin = new System.Windows.Forms.Padding(0);
        markupBox.SetMaxValue(StringResources.GetString(-1775816137));
        markupBox.SetMinValue(StringResources.GetString(-1775816157));
        markupBox.Name = StringResources.GetString(-1776117658);
        markupBox.ApplyValue(0.00m);
        markupBox.ReadOnly = true;
        markupBox.Size = new System.Drawing.Size(60, 23);
        markupBox.TabIndex = 75;
        markupBox.TabStop = false;
        markupBox.Text = StringResources.GetString(-1775816178);
        markupBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        tabPanel.Controls.Add(currencyTabs);
        tabPanel.Dock = System.Windows.Forms.DockStyle.Top;
        tabPanel.Location = new System.Drawing.Point(0, 107);
        tabPanel.Name = StringResources.GetString(-1776117672);
        tabPanel.Size = new System.Drawing.Size(918, 26);
        tabPanel.TabIndex = 49;
        currencyTabs.Controls.Add(defaultTabPage);
        currencyTabs.Dock = System.Windows.Forms.DockStyle.Top;
        currencyTabs.Location = new System.Drawing.Point(0, 0);
        currencyTabs.Name = StringResources.GetString(-1776001509);
        currencyTabs.SelectedIndex = 0;
        currencyTabs.Size = new System.Drawing.Size(918, 25);
        currencyTabs.TabIndex = 71;
        currencyTabs.SelectedIndexChanged += new System.EventHandler(CurrencyTabs_SelectedIndexChanged);
        defaultTabPage.BackColor = System.Drawing.SystemColors.Control;
        defaultTabPage.Location = new System.Drawing.Point(4, 24);
        defaultTabPage.Name = StringResources.GetString(-1776149884);
        defaultTabPage.Padding = new System.Windows.Forms.Padding(3);
        defaultTabPage.Size = new System.Drawing.Size(910, 0);
        defaultTabPage.TabIndex = 0;
        defaultTabPage.Text = StringResources.GetString(-1776149884);
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(mainPanel);
        this.Controls.Add(tabPanel);
        this.Controls.Add(topPanel);
        this.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9F);
        this.Name = StringResources.GetString(-1776117708);
        this.Size = new System.Drawing.Size(918, 337);
        this.Resize += new System.EventHandler(PriceListControl_Resize);
        toolStrip.ResumeLayout(false);
        toolStrip.PerformLayout();
        mainPanel.ResumeLayout(false);
        mainPanel.PerformLayout();
        levelsPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)levelsGrid).EndInit();
        levelsFooterPanel.ResumeLayout(false);
        levelsFooterPanel.PerformLayout();
        pricesTable.ResumeLayout(false);
        pricesTable.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)sellingEdit.GetProperties().CalendarTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)sellingEdit.GetProperties()).EndInit();
        ((System.ComponentModel.ISupportInitialize)purchaseEdit.GetProperties().CalendarTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)purchaseEdit.GetProperties()).EndInit();
        profitPanel.ResumeLayout(false);
        profitFlow.ResumeLayout(false);
        profitFlow.PerformLayout();
        topPanel.ResumeLayout(false);
        settingsTable.ResumeLayout(false);
        settingsTable.PerformLayout();
        tabPanel.ResumeLayout(false);
        currencyTabs.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    #endregion
}
