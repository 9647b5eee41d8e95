/*
 * A Windows Forms dialog that edits one document line item, held in the inherited BaseObject as an
 * OfferItem. LoadFromObject picks one of two pages in a tab control whose tab strip is shrunk to a
 * height of 1. Heading and text items get a short page with a title and a note. Every other item
 * type gets the full page with descriptions, codes, prices, VAT, discount, profit and quantity. On
 * the full page each edited input writes its value into the item and calls CalculatePrices, and
 * BindData_HeaderAndPropertiesOrStavka then copies every computed figure back into the controls
 * while the inherited jADataEdit flag is raised, so the resulting change events do not feed back.
 * SaveToObject copies the text fields and flags into the item and saves it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

internal sealed class PriceItemForm : BaseEditForm
{
    /// <summary>
    /// Created only in the price-item branch of LoadFromObject, so it stays null for heading and
    /// text items; BindData_StavVazby and Dispose both depend on that.
    /// </summary>
    private ToolStripButton tsbClearDetailLink;
    /// <summary>
    /// This button and the drop-down below are built in code during LoadFromObject rather than in
    /// InitializeComponent, so they exist only after the item has been loaded.
    /// </summary>
    private ToolStripButton ToolStripButtonProp;
    private ToolStripDropDownButton ToolStripDropDownButtonCustomInfo;
    private ToolStripMenuItem tsmiPoznamkyCenik;
    private ToolStripMenuItem tsmiPoznamkyZakaznik;
    /// <summary>
    /// Set once the price-level context menu has been filled successfully; while it is false, each
    /// browse click retries the load.
    /// </summary>
    private bool priceLevelMenuLoaded;
    /// <summary>
    /// Owns the context menu and the tooltip built with it in InitializeComponent; Dispose disposes
    /// it last, after the handlers are detached.
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// The tab strip is shrunk by ItemSize and the page is chosen only in code via SetSelectedTab,
    /// so the user never switches between the two layouts.
    /// </summary>
    private GuardedTabControl tcMain;
    private TabPage tpCenikovaPolozka;
    private Panel panelCeny;
    private Panel panelPopis;
    private Label lblKatalog4;
    private Label lblKatalog3;
    private Label lblKatalog2;
    private TextBox txtZkratka;
    private Label lblZkratka;
    private Label lblPlu;
    private TextBox txtCarovyKod;
    private Label lblCarovyKod;
    private Label lblPopis4;
    private Label lblPopis3;
    private Label lblPopis2;
    private TextBox txtKatalog4;
    private TextBox TextBoxPopis4;
    private TextBox txtKatalog3;
    private TextBox TextBoxPopis3;
    private TextBox txtKatalog2;
    private TextBox TextBoxPopis2;
    private TextBox txtKatalog;
    private Label lblKatalog;
    private TextBox TextBoxPopis;
    private Label lblPopis;
    private IconTextField headerPolozka;
    private TextBox txtPlu;
    private Panel panelMnozstvi;
    private Label lblMnozstvi;
    private IconTextField headerMnozstvi;
    private DecimalTextBox sleMnozstvi;
    private Label lblTextMJ;
    private TextBox txtTextMJ;
    private Label lblStavVazby;
    private IconTextField headerCeny;
    private DecimalTextBox sleNakupniCenaBDPH;
    private Label lblNakupniCenaMena;
    private Label lblNakupniCena;
    private Button btnNakupniCenaDM;
    private Button btnProdejniCenaPredSlevou;
    private DecimalTextBox spePSCPredSlevou;
    private Label lblProdejniCenaPredSlevouMena;
    private Label lblProdejniCenaPredSlevou;
    private Label lblFinMarze;
    private Label lblObchPrirazka;
    private Label lblTypProdejniCeny;
    private Label lblHladinaZkratka;
    private ComboBox cpcTypProdejniCeny;
    private Label lblSleva;
    private DecimalTextBox sleSleva;
    private ComboBox cbSazbaDPH;
    private Label lblSazbaDPH;
    private DecimalTextBox spFinMarze;
    private DecimalTextBox spObchPrirazka;
    private Label lblZaokrouhleni;
    public ComboBox RoundingCombo;
    private GroupBox gbProdejniCeny;
    private DecimalTextBox sleProdejniCena;
    private Label lblProdejniCenaMena;
    private Label lblProdejniCena;
    private GroupBox gbZisk;
    private Label lblZiskCelkem;
    private DecimalTextBox spFM;
    private Label lFM;
    private Label lblZiskMJ;
    private DecimalTextBox spFMMJ;
    private Label lFMMJ;
    private Label lblCelkem;
    private Label lblBezDPH;
    private Label lblZaMJ;
    private Label lblProdejniCenaSDPHCelkem;
    private Label lblProdejniCenaBezDPHCelkem;
    private BevelControl2 bevelProdejniCeny;
    private Label lblProdejniCenaSDPHvMJ;
    private Label lblProdejniCenaBezDPHvMJ;
    private Label lblSDPH;
    private CheckBox checkBoxUzamknuto;
    private CheckBox checkBoxSkryta;
    private CheckBox checkBoxDomaciMena;
    private PictureBox pbUzamknuto;
    /// <summary>
    /// Displays the abbreviation of the selected price level; its Tag carries the matching level
    /// ID, set in BindData_HeaderAndPropertiesOrStavka.
    /// </summary>
    private FilePathBox cbCenHladina;
    private TabPage tpNadpisTextPolozka;
    private Panel panelNadpisText;
    private Label lblPoznamkaTextp;
    private TextBox TextBoxPoznamkaTextp;
    private IconTextField headerNadpisText;
    private CheckBox checkBoxVolitelna;
    private CheckBox checkBoxPoplatek;
    private PictureBox pbIconPolozka;
    /// <summary>
    /// Filled lazily by LoadCenoveHladinyMenu: a "none" entry with an empty Guid tag, then, if any
    /// exist, a separator and one entry per level of the price list's group.
    /// </summary>
    private ContextMenuStrip cmsCenoveHladiny;
    private TextBox txtKodPolozky;
    private Label lblKodPolozky;
    private DecimalTextBox speZbyvaMJ;
    private Label lblZbyvaMJ;
    private ToolTip ttpTooltip;
    private FilePathBox txtNazevNadpisovaTextova;
    private Button btnEditCenik;
    internal DevExpress.XtraEditors.LabelControl HelpLink;
    private TableLayoutPanel tlpPoznamka;
    private Label lblIdentifikatory;
    private FilePathBox Identifikatory;
    private TextBox TextBoxPozn;
    private Label lblPoznamka;
    private TableLayoutPanel tlpNakupniCena;
    private TableLayoutPanel tlpProdejniCena;
    private TableLayoutPanel tlpSleva;
    private TableLayoutPanel tlpProdejniCenyCelkem;
    private TableLayoutPanel tlpZbyvaMJ;

    /// <summary>Konstruktor</summary>
    public PriceItemForm()
    {
        // Only builds the controls; nothing is read from the item until LoadFromObject runs.
        InitializeComponent();
    }

    #region OVERIDES

    /// <summary>
    /// Configures the form for the item's type and fills the controls from it. The item comes from
    /// BaseObject, and the cast result is used without a null check, so BaseObject must already
    /// hold an OfferItem.
    /// </summary>
    protected override void LoadFromObject()
    {
        // The base load runs first, so lblFormHeader and tstMain are ready before this form adds
        // its own toolbar items to them.
        base.LoadFromObject();
        OfferItem item = BaseObject as OfferItem;

        lblFormHeader.Text = StringResources.GetString(-1776044224);

        ToolStripButtonProp = new ToolStripButton();
        ToolStripButtonProp.Text = StringResources.GetString(-1775881417);
        ToolStripButtonProp.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
        ToolStripButtonProp.AutoToolTip = false;
        ToolStripButtonProp.Alignment = ToolStripItemAlignment.Right;
        ToolStripButtonProp.Image = ImageResources.GetBitmapResource11();
        ToolStripButtonProp.Click += new EventHandler(ToolStripButtonProp_Click);
        tstMain.Items.Add(ToolStripButtonProp);

        ToolStripDropDownButtonCustomInfo = new ToolStripDropDownButton();
        ToolStripDropDownButtonCustomInfo.Text = StringResources.GetString(-1775816912);
        ToolStripDropDownButtonCustomInfo.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
        ToolStripDropDownButtonCustomInfo.AutoToolTip = false;
        ToolStripDropDownButtonCustomInfo.Alignment = ToolStripItemAlignment.Right;
        ToolStripDropDownButtonCustomInfo.Image = ImageResources.GetBitmapResource31();
        ToolStripDropDownButtonCustomInfo.MouseUp += new MouseEventHandler(OnDropDownMouseUp);
        tstMain.Items.Add(ToolStripDropDownButtonCustomInfo);

        tsmiPoznamkyCenik = new ToolStripMenuItem();
        tsmiPoznamkyCenik.Text = StringResources.GetString(-1775881448);
        tsmiPoznamkyCenik.Click += new EventHandler(tsmiPoznamkyCenik_Click);
        ToolStripDropDownButtonCustomInfo.DropDownItems.Add(tsmiPoznamkyCenik);
        // The price-list notes entry is only meaningful for items that come from a price list, so
        // it is hidden for every other type; the customer entry stays visible for all.
        tsmiPoznamkyCenik.Visible = item.TypPolozky == valdatra.ObjRalsalioPopPolozkaTypeEnum.Cenikova;

        tsmiPoznamkyZakaznik = new ToolStripMenuItem();
        tsmiPoznamkyZakaznik.Text = StringResources.GetString(-1775816919);
        tsmiPoznamkyZakaznik.Click += new EventHandler(tsmiPoznamkyZakaznik_Click);
        ToolStripDropDownButtonCustomInfo.DropDownItems.Add(tsmiPoznamkyZakaznik);

        // Purchase-price visibility is settled before either page is shown, so both branches start
        // from the user's rights.
        ApplyPurchasePriceRights();
        this.Text = GetItemTypeCaption(item.TypPolozky);

        ttpTooltip.SetToolTip(btnNakupniCenaDM, StringResources.GetString(-1776044241));
        ttpTooltip.SetToolTip(btnProdejniCenaPredSlevou, StringResources.GetString(-1776044241));

        // Heading and text items have no prices or quantity, so they get the short page and a
        // smaller window.
        if (item.TypPolozky == valdatra.ObjRalsalioPopPolozkaTypeEnum.Nadpisova || item.TypPolozky == valdatra.ObjRalsalioPopPolozkaTypeEnum.Textova)
        {
            // The window is shrunk to 300 px and moved down by half the height lost, which keeps
            // its vertical centre. For example, a height of 640 at Top 100 becomes 300 at Top 100
            // + (640 − 300) / 2 = 270.
            var tempHeight = this.Height;
            this.Height = 300;

            var tempLeft = this.Left;
            var tempTop = this.Location;
            this.Location = new Point(tempLeft, tempTop.Y + (tempHeight - this.Height) / 2);

            tcMain.SetSelectedTab(tpNadpisTextPolozka);

            pbIconPolozka.Image = item.TypPolozky == valdatra.ObjRalsalioPopPolozkaTypeEnum.Nadpisova ? ImageResources.GetBitmapResource24() : ImageResources.GetBitmapResource23();

            headerNadpisText.SetText(item.TypPolozky == valdatra.ObjRalsalioPopPolozkaTypeEnum.Nadpisova ? StringResources.GetString(-1775965011) : StringResources.GetString(-1775804206));
            txtNazevNadpisovaTextova.SetPath(item.Popis);
            TextBoxPoznamkaTextp.Text = item.Note;
            // The note box fills the shrunken window, leaving 75 px for header and footer. For
            // example, with the box at Top 70, it gets 300 − 70 − 75 = 155 px.
            TextBoxPoznamkaTextp.Height = this.Height - TextBoxPoznamkaTextp.Top - 75; //75px výška HEADER + FOOTER
            try { txtNazevNadpisovaTextova.Select(); }
            catch { /* Nemusí jít vždy nastavit focus */ }
        }
        else
        {
            // All other item types use the full price page, where the accept button is shown with
            // its caption.
            tcMain.SetSelectedTab(tpCenikovaPolozka);
            tsbAccept.Visible = true;
            tsbAccept.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

            // The link-clearing button exists only on this page; BindData_StavVazby shows it only
            // while the item is linked to a detail record.
            tsbClearDetailLink = new ToolStripButton();
            tsbClearDetailLink.Text = StringResources.GetString(-1776044090);
            tsbClearDetailLink.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            tsbClearDetailLink.AutoToolTip = false;
            tsbClearDetailLink.Image = ImageResources.GetBitmapResource28();
            tsbClearDetailLink.Click += new EventHandler(btnSelectItemFromCatalogClear_Click);
            tstMain.Items.Add(tsbClearDetailLink);

            checkBoxDomaciMena.Text = string.Format(StringResources.GetString(-1776044103), GetMenaSymbol(true));
            // With no currency code on the document, both currency views would show the same
            // symbol (GetMenaSymbol falls back to the home symbol), so the toggle is hidden.
            checkBoxDomaciMena.Visible = !string.IsNullOrEmpty(item.CurrentBaseDoklad.MenaKod);

            // Picking a price level needs a price list, so the level picker and the price-list
            // edit button appear only for price-list items.
            cbCenHladina.Visible = item.TypPolozky == valdatra.ObjRalsalioPopPolozkaTypeEnum.Cenikova;
            lblHladinaZkratka.Visible = cbCenHladina.Visible;
            btnEditCenik.Visible = item.TypPolozky == valdatra.ObjRalsalioPopPolozkaTypeEnum.Cenikova;

            TextBoxPopis.Text = item.Popis;
            TextBoxPopis2.Text = item.Popis2;
            TextBoxPopis3.Text = item.Popis3;
            TextBoxPopis4.Text = item.Popis4;
            Identifikatory.SetPath(item.Identifikatory);
            txtKatalog.Text = item.Katalog;
            txtKatalog2.Text = item.Katalog2;
            txtKatalog3.Text = item.Katalog3;
            txtKatalog4.Text = item.Katalog4;
            txtPlu.Text = item.Plu;
            txtZkratka.Text = item.Abbreviation;
            txtCarovyKod.Text = item.CarovyKod;
            TextBoxPozn.Text = item.Note;
            txtTextMJ.Text = item.TextMJ;
            checkBoxSkryta.Checked = item.Hidden;
            checkBoxUzamknuto.Checked = item.Locked;
            checkBoxVolitelna.Checked = item.Volitelna;
            checkBoxPoplatek.Checked = item.Poplatek;
            txtKodPolozky.Text = item.KodPolozky;

            // Remaining units are only relevant on orders, so the field and its label are hidden
            // for every other document type.
            speZbyvaMJ.Visible = item.CurrentBaseDoklad.TypDokladu == valdatra.ObjRalsalioPopDokladTypeEnum.Objednavka;
            lblZbyvaMJ.Visible = speZbyvaMJ.Visible;

            // Alternative descriptions, the extra catalogue codes and the abbreviation all follow
            // a single global setting.
            bool showAlternativeNames = item.BaseApplication.CurrentGlobalniNastaveni.CenikZobrazAlternatNazvy;
            TextBoxPopis2.Visible = showAlternativeNames;
            lblPopis2.Visible = showAlternativeNames;
            TextBoxPopis3.Visible = showAlternativeNames;
            lblPopis3.Visible = showAlternativeNames;
            TextBoxPopis4.Visible = showAlternativeNames;
            lblPopis4.Visible = showAlternativeNames;
            txtKatalog2.Visible = showAlternativeNames;
            lblKatalog2.Visible = showAlternativeNames;
            txtKatalog3.Visible = showAlternativeNames;
            lblKatalog3.Visible = showAlternativeNames;
            txtKatalog4.Visible = showAlternativeNames;
            lblKatalog4.Visible = showAlternativeNames;
            txtZkratka.Visible = showAlternativeNames;
            lblZkratka.Visible = showAlternativeNames;

            // The purchase-price and gross-price captions depend on whether the company is a VAT
            // payer.
            lblNakupniCena.Text = item.BaseApplication.CurrentFirma.PlatceDPH ? StringResources.GetString(-1776019577) : StringResources.GetString(-1775803991);
            lblSDPH.Text = item.BaseApplication.CurrentFirma.PlatceDPH ? StringResources.GetString(-1775853657) : StringResources.GetString(-1775804322);

            // A company that is not a VAT payer has no VAT rate or price type to choose, so these
            // controls and the net column are hidden. The net total label is blanked here and is
            // never rewritten for such a company.
            if (!item.BaseApplication.CurrentFirma.PlatceDPH)
            {
                cpcTypProdejniCeny.Visible = false;
                lblTypProdejniCeny.Visible = false;
                cbSazbaDPH.Visible = false;
                lblSazbaDPH.Visible = false;
                lblBezDPH.Visible = false;
                lblProdejniCenaBezDPHvMJ.Visible = false;
                lblProdejniCenaBezDPHCelkem.Text = string.Empty;
            }

            // Prices are recomputed before binding so the controls show current figures, not
            // whatever was stored. The binding always starts in document currency (false).
            item.CalculatePrices();
            BindData_HeaderAndPropertiesOrStavka(false);
            BindData_StavVazby();

            // A new free item starts with its description empty, so focus goes there; for any
            // other item it goes to quantity. The focus calls are wrapped because setting focus
            // can fail while the form is not yet shown.
            if (item.TypPolozky == valdatra.ObjRalsalioPopPolozkaTypeEnum.Volna && item.CardActionWithForm == valdatra.CardActionWithFormEnum.AddNew)
            {
                // Automatické nastavení focusu do "Popis" u nové položky
                try { TextBoxPopis.Select(); }
                catch { /* Nemusí jít vždy nastavit focus */ }
            }
            else
            {
                try { sleMnozstvi.Select(); }
                catch { /* Nemusí jít vždy nastavit focus */ }
            }
        }

        // Runs for both layouts, after every control has its value.
        PrepareCultureInfoForDataBinding(this.Controls);
    }

    /// <summary>
    /// Opens the drop-down on mouse-up, so a click anywhere on the button, not only on its arrow,
    /// shows the menu.
    /// </summary>
    protected void OnDropDownMouseUp(object sender, MouseEventArgs e)
    {
        ToolStripDropDownButtonCustomInfo.ShowDropDown();
    }

    private void tsmiPoznamkyCenik_Click(object sender, EventArgs e)
    {
        ShowCenikReport();
    }

    /// <summary>
    /// Builds the report from the item's price-list ID, description and document ID, runs
    /// LoadInnerObject, and disposes the report in finally. The wait cursor is set around the call.
    /// </summary>
    private void ShowCenikReport()
    {
        Cursor = Cursors.WaitCursor;
        PriceListReport report = new PriceListReport((BaseObject as OfferItem).BaseApplication, (BaseObject as OfferItem).Cenik_ID, (BaseObject as OfferItem).Popis, (BaseObject as OfferItem).CurrentBaseDoklad.ID);
        try
        {
            report.LoadInnerObject();
        }
        finally
        {
            report.Dispose();
        }
        Cursor = Cursors.Default;
    }

    private void tsmiPoznamkyZakaznik_Click(object sender, EventArgs e)
    {
        NacistZKatalogu();
    }

    /// <summary>
    /// Collects the customer and the consignee of the document on the form and passes them to
    /// DocumentAddressReport. If neither is set, only an info message is shown.
    /// </summary>
    private void NacistZKatalogu()
    {
        Cursor = Cursors.WaitCursor;
        OfferItem item = BaseObject as OfferItem;
        List<Guid> listOfFirms = new List<Guid>();
        if (item.CurrentBaseDoklad.CurrentStateOnForm_Odberatel_ID != Guid.Empty)
        {
            listOfFirms.Add(item.CurrentBaseDoklad.CurrentStateOnForm_Odberatel_ID);
        }

        // The consignee is skipped when it equals the customer, so a firm never appears twice. For
        // example, customer A and consignee A give [A]; an empty customer and consignee B give
        // [B]; customer A and consignee B give [A, B].
        if (item.CurrentBaseDoklad.CurrentStateOnForm_KonPrij_ID != Guid.Empty && item.CurrentBaseDoklad.CurrentStateOnForm_KonPrij_ID != item.CurrentBaseDoklad.CurrentStateOnForm_Odberatel_ID)
        {
            listOfFirms.Add(item.CurrentBaseDoklad.CurrentStateOnForm_KonPrij_ID);
        }

        if (listOfFirms.Count == 0)
        {
            item.BaseApplication.ProcessInfoMessage(StringResources.GetString(-1776044446));
        }
        else
        {
            DocumentAddressReport catalog = new DocumentAddressReport(item.BaseApplication, listOfFirms, item.CurrentBaseDoklad.ID, Guid.Empty);
            try
            {
                catalog.SaveAsInnerObject();
            }
            finally
            {
                catalog.Dispose();
            }
        }
        Cursor = Cursors.Default;
    }

    /// <summary>
    /// The base help runs first, then the program help file opens at a topic string taken from the
    /// resources.
    /// </summary>
    protected override void ShowHelp()
    {
        base.ShowHelp();

        Help.ShowHelp(this, (BaseObject as OfferItem).BaseApplication.ProgramHelpFile, StringResources.GetString(-1776043693));
    }

    /// <summary>
    /// Hides purchase price, markup, margin, rounding and the profit box when the current user may
    /// not see purchase prices.
    /// </summary>
    private void ApplyPurchasePriceRights()
    {
        bool allowNakupniCena = (BaseObject as OfferItem).BaseApplication.CurrentUser.AllowNakupniCena;
        lblNakupniCena.Visible = allowNakupniCena;
        sleNakupniCenaBDPH.Visible = allowNakupniCena;
        btnNakupniCenaDM.Visible = allowNakupniCena;
        lblNakupniCenaMena.Visible = allowNakupniCena;
        lblObchPrirazka.Visible = allowNakupniCena;
        spObchPrirazka.Visible = allowNakupniCena;
        lblFinMarze.Visible = allowNakupniCena;
        spFinMarze.Visible = allowNakupniCena;
        lblZaokrouhleni.Visible = allowNakupniCena;
        RoundingCombo.Visible = allowNakupniCena;
        gbZisk.Visible = allowNakupniCena;
        // Even when purchase prices are allowed, the financial margin follows a global setting,
        // and the rounding caption text changes with that same setting.
        if (allowNakupniCena)
        {
            bool showFinMarze = (BaseObject as OfferItem).BaseApplication.CurrentGlobalniNastaveni.CenikZobrazFinMarzi;
            spFinMarze.Visible = showFinMarze;
            lblFinMarze.Visible = showFinMarze;
            lblZaokrouhleni.Text = showFinMarze ? StringResources.GetString(-1776043525) : StringResources.GetString(-1776043722);
        }
    }

    /// <summary>
    /// Returns the window caption for each of the four known item types; any other value gets a
    /// generic caption.
    /// </summary>
    private string GetItemTypeCaption(valdatra.ObjRalsalioPopPolozkaTypeEnum typPolozky)
    {
        switch (typPolozky)
        {
            case valdatra.ObjRalsalioPopPolozkaTypeEnum.Volna:
                return StringResources.GetString(-1776043604);
            case valdatra.ObjRalsalioPopPolozkaTypeEnum.Nadpisova:
                return StringResources.GetString(-1776043907);
            case valdatra.ObjRalsalioPopPolozkaTypeEnum.Textova:
                return StringResources.GetString(-1776043982);
            case valdatra.ObjRalsalioPopPolozkaTypeEnum.Cenikova:
                return StringResources.GetString(-1776044017);
        }
        return StringResources.GetString(-1775969032);
    }

    /// <summary>
    /// Writes the controls back into the item and saves it. Returns false if the base save or
    /// item.Save fails; on a failed item.Save, an error message that includes the item's
    /// ErrorMessage is shown first.
    /// </summary>
    protected override bool SaveToObject()
    {
        if (!base.SaveToObject())
        {
            return false;
        }

        OfferItem item = BaseObject as OfferItem;
        // For heading and text items only the title and note are written, because the other
        // controls were never filled for them.
        if (item.TypPolozky == valdatra.ObjRalsalioPopPolozkaTypeEnum.Nadpisova || item.TypPolozky == valdatra.ObjRalsalioPopPolozkaTypeEnum.Textova)
        {
            item.Popis = txtNazevNadpisovaTextova.GetPath();
            item.Note = TextBoxPoznamkaTextp.Text;
        }
        else
        {
            item.Popis = TextBoxPopis.Text;
            item.Popis2 = TextBoxPopis2.Text;
            item.Popis3 = TextBoxPopis3.Text;
            item.Popis4 = TextBoxPopis4.Text;
            item.Identifikatory = Identifikatory.GetPath();
            item.Katalog = txtKatalog.Text;
            item.Katalog2 = txtKatalog2.Text;
            item.Katalog3 = txtKatalog3.Text;
            item.Katalog4 = txtKatalog4.Text;
            item.Plu = txtPlu.Text;
            item.Abbreviation = txtZkratka.Text;
            item.CarovyKod = txtCarovyKod.Text;
            item.Note = TextBoxPozn.Text;
            item.TextMJ = txtTextMJ.Text;
            item.Hidden = checkBoxSkryta.Checked;
            item.Locked = checkBoxUzamknuto.Checked;
            item.Volitelna = checkBoxVolitelna.Checked;
            item.Poplatek = checkBoxPoplatek.Checked;
            item.KodPolozky = txtKodPolozky.Text;
        }

        // The item is saved here, so a successful SaveToObject already includes the database
        // write.
        if (!item.Save())
        {
            item.BaseApplication.ProcessErrorMessage(string.Format(StringResources.GetString(-1775824133), item.ErrorMessage));
            return false;
        }
        return true;
    }

    /// <summary>
    /// A plain Enter in either multiline note box is not passed to the base handler, so it stays in
    /// the box as a new line. Ctrl+Enter and every other key still reach the base.
    /// </summary>
    protected override void HandleKeyDown(object sender, KeyEventArgs e)
    {
        if (TextBoxPozn.Focused && !e.Control && e.KeyCode == Keys.Return)
        {
            return;
        }
        if (TextBoxPoznamkaTextp.Focused && !e.Control && e.KeyCode == Keys.Return)
        {
            return;
        }
        base.HandleKeyDown(sender, e);
    }

    /// <summary>
    /// Recolours the flag checkboxes and shows the lock icon. It does nothing on the heading/text
    /// page, whose flag controls are not in use.
    /// </summary>
    protected override void UpdateControlStates()
    {
        if (tcMain.GetSelectedTab() != tpCenikovaPolozka)
        {
            return;
        }

        // A checked box gets its own colour (hidden OrangeRed, optional Fuchsia, fee Brown); an
        // unchecked one returns to a named colour from the resources.
        checkBoxSkryta.ForeColor = checkBoxSkryta.Checked ? Color.OrangeRed : Color.FromName(StringResources.GetString(-1775771141));
        checkBoxVolitelna.ForeColor = checkBoxVolitelna.Checked ? Color.Fuchsia : Color.FromName(StringResources.GetString(-1775771141));
        pbUzamknuto.Visible = checkBoxUzamknuto.Checked;
        checkBoxPoplatek.ForeColor = checkBoxPoplatek.Checked ? Color.Brown : Color.FromName(StringResources.GetString(-1775771141));
    }

    #endregion

    #region CONTROLS

    private void ToolStripButtonProp_Click(object sender, EventArgs e)
    {
        ToolStripButtonProp_Click();
    }

    /// <summary>
    /// Opens the database settings dialog; nothing on this form is refreshed afterwards.
    /// </summary>
    private void ToolStripButtonProp_Click()
    {
        SettingsContainer.DatabaseSettings.ShowSettings();
    }

    private void btnSelectItemFromCatalogClear_Click(object sender, EventArgs e)
    {
        btnSelectItemFromCatalogClear_Click();
    }

    /// <summary>
    /// After a Yes confirmation, the item's link to its detail record is dropped: the ID becomes
    /// empty and the linked unit count is reset to 1. BindData_StavVazby then re-enables the
    /// quantity fields.
    /// </summary>
    private void btnSelectItemFromCatalogClear_Click()
    {
        if ((BaseObject as OfferItem).BaseApplication.ProcessInfoMessage(StringResources.GetString(-1776043834), StringResources.GetString(-1775814564), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
        (BaseObject as OfferItem).Detail_ID = Guid.Empty;
        (BaseObject as OfferItem).Detail_PocetMJ = 1;
        BindData_StavVazby();
    }

    /// <summary>
    /// Shows whether the item is bound to a detail record and enables or locks the quantity fields
    /// to match.
    /// </summary>
    private void BindData_StavVazby()
    {
        // Stays empty for any document type other than the three handled, and the status text is
        // then formatted with an empty name.
        string jANazevDokladu = string.Empty;
        switch ((BaseObject as OfferItem).CurrentBaseDoklad.TypDokladu)
        {
            case valdatra.ObjRalsalioPopDokladTypeEnum.Poptavka:
                jANazevDokladu = StringResources.GetString(-1775805221);
                break;
            case valdatra.ObjRalsalioPopDokladTypeEnum.Nabidka:
                jANazevDokladu = StringResources.GetString(-1775805238);
                break;
            case valdatra.ObjRalsalioPopDokladTypeEnum.Objednavka:
                jANazevDokladu = StringResources.GetString(-1775805252);
                break;
        }

        // An empty Detail_ID means unlinked. Only then may quantity, unit text and remaining units
        // be edited, since a linked item takes them from the link.
        bool bezVazby = (BaseObject as OfferItem).Detail_ID == Guid.Empty;
        sleMnozstvi.Enabled = bezVazby;
        txtTextMJ.Enabled = bezVazby;
        speZbyvaMJ.Enabled = bezVazby;

        lblStavVazby.Text = bezVazby ? string.Format(StringResources.GetString(-1776043500), jANazevDokladu) : StringResources.GetString(-1776043155);

        // The clear button is shown only when there is a link to clear.
        tsbClearDetailLink.Visible = !bezVazby;
    }

    /// <summary>
    /// Copies every price figure from the item into the controls. When zobrazitDomaciMenu is true,
    /// the home-currency (_DM) values are shown and all price inputs are locked, making the
    /// home-currency view display-only.
    /// </summary>
    private void BindData_HeaderAndPropertiesOrStavka(bool zobrazitDomaciMenu)
    {
        OfferItem item = BaseObject as OfferItem;
        // The previous flag value is kept so that a call made while the flag is already raised
        // does not clear it early; the flag is lowered at the end only if this call raised it.
        bool wasEditing = jADataEdit;
        // With the flag raised, SetValue and SelectedIndex changes below do not run the edit
        // handlers, which would otherwise write values back, recalculate and call this method
        // again.
        jADataEdit = true;

        sleNakupniCenaBDPH.ReadOnly = zobrazitDomaciMenu;
        sleNakupniCenaBDPH.SetValue(zobrazitDomaciMenu ? item.NakupniCenaBDPH_DM : item.NakupniCenaBDPH);
        btnNakupniCenaDM.Enabled = !zobrazitDomaciMenu;
        lblNakupniCenaMena.Text = GetMenaSymbol(zobrazitDomaciMenu);

        spObchPrirazka.ReadOnly = zobrazitDomaciMenu;
        spObchPrirazka.SetValue(item.ObchPrirazka);
        spFinMarze.ReadOnly = zobrazitDomaciMenu;
        spFinMarze.SetValue(item.FinMarze);

        RoundingCombo.Enabled = !zobrazitDomaciMenu;
        // The enum value is used directly as a list index, so the four rounding entries and the
        // price-type entries must stay in enum order.
        RoundingCombo.SelectedIndex = (int)item.Rounding;

        spePSCPredSlevou.ReadOnly = zobrazitDomaciMenu;
        spePSCPredSlevou.SetValue(zobrazitDomaciMenu ? item.ProdejniCenaPredSlevou_DM : item.ProdejniCenaPredSlevou);
        btnProdejniCenaPredSlevou.Enabled = !zobrazitDomaciMenu;
        lblProdejniCenaPredSlevouMena.Text = GetMenaSymbol(zobrazitDomaciMenu);

        cpcTypProdejniCeny.Enabled = !zobrazitDomaciMenu;
        cpcTypProdejniCeny.SelectedIndex = (int)item.ProdejniCenaTyp;

        cbCenHladina.browseButton.Enabled = !zobrazitDomaciMenu;
        // The level ID travels in Tag while the box shows the abbreviation; CenovaHladina_ID and
        // CenovaHladina_Zkratka are set together in CenovaHladinaMenuItem_Click.
        cbCenHladina.Tag = item.CenovaHladina_ID;
        cbCenHladina.SetPath(item.CenovaHladina_Zkratka);

        cbSazbaDPH.Enabled = !zobrazitDomaciMenu;
        // The rate list is rebuilt on every bind, so it always contains the item's current rate.
        CalcSazbaDPH(item.VatRate);

        sleSleva.ReadOnly = zobrazitDomaciMenu;
        sleSleva.SetValue(item.Sleva);
        // Each Calc* call recolours its field or caption from the value just set, so it must
        // follow the matching SetValue.
        CalcSleva();

        sleProdejniCena.SetValue(zobrazitDomaciMenu ? item.ProdejniCena_DM : item.ProdejniCena);
        lblProdejniCenaMena.Text = GetMenaSymbol(zobrazitDomaciMenu);
        // The final price is locked in the home-currency view. In document currency it is editable
        // only while it is non-zero.
        if (zobrazitDomaciMenu)
        {
            sleProdejniCena.ReadOnly = true;
        }
        else
        {
            sleProdejniCena.ReadOnly = sleProdejniCena.GetValue() == 0;
        }
        CalcProdejniCena();

        decimal cenaBezDPHvMJ = zobrazitDomaciMenu ? item.ProdejniCenaBDPHMJ_DM : item.ProdejniCenaBDPHMJ;
        lblProdejniCenaBezDPHvMJ.Text = cenaBezDPHvMJ.ToString(StringResources.GetString(-1775804256));
        decimal cenaSDPHvMJ = zobrazitDomaciMenu ? item.ProdejniCenaSDPHMJ_DM : item.ProdejniCenaSDPHMJ;
        lblProdejniCenaSDPHvMJ.Text = cenaSDPHvMJ.ToString(StringResources.GetString(-1775804256));

        // The total without VAT is written only for VAT payers, which keeps the label blanked in
        // LoadFromObject empty.
        if (item.BaseApplication.CurrentFirma.PlatceDPH)
        {
            decimal cenaBezDPHCelkem = zobrazitDomaciMenu ? item.ProdejniCenaBDPHCelkem_DM : item.ProdejniCenaBDPHCelkem;
            lblProdejniCenaBezDPHCelkem.Text = cenaBezDPHCelkem.ToString(StringResources.GetString(-1775804292));
        }
        decimal cenaSDPHCelkem = zobrazitDomaciMenu ? item.ProdejniCenaSDPHCelkem_DM : item.ProdejniCenaSDPHCelkem;
        lblProdejniCenaSDPHCelkem.Text = cenaSDPHCelkem.ToString(StringResources.GetString(-1775804292));

        // In the home-currency view, per-unit profit is read from UnitProfitForeign and total
        // profit from ZiskCelkem_DM; both boxes are then recoloured by sign.
        spFMMJ.SetValue(zobrazitDomaciMenu ? item.UnitProfitForeign : item.UnitProfit);
        lFMMJ.Text = GetMenaSymbol(zobrazitDomaciMenu);
        CalcZisk(spFMMJ);
        spFM.SetValue(zobrazitDomaciMenu ? item.ZiskCelkem_DM : item.ZiskCelkem);
        lFM.Text = GetMenaSymbol(zobrazitDomaciMenu);
        CalcZisk(spFM);

        // Quantity and remaining units are identical in both views and come last.
        sleMnozstvi.SetValue(item.PocetMJ);
        speZbyvaMJ.SetValue(item.RemainingUnits);

        if (!wasEditing)
        {
            jADataEdit = false;
        }
    }

    /// <summary>
    /// Colours a profit box by sign: zero keeps neutral named colours from the resources, a
    /// positive value gives white on green (0, 145, 72), and a negative value gives white on red
    /// (187, 0, 0).
    /// </summary>
    private void CalcZisk(DecimalTextBox box)
    {
        if (box.GetValue() == 0)
        {
            box.BackColor = Color.FromName(StringResources.GetString(-1775769507));
            box.ForeColor = Color.FromName(StringResources.GetString(-1776043329));
            return;
        }

        if (box.GetValue() > 0)
        {
            box.BackColor = Color.FromArgb(0, 145, 72);
            box.ForeColor = Color.White;
            return;
        }

        box.BackColor = Color.FromArgb(187, 0, 0);
        box.ForeColor = Color.White;
    }

    /// <summary>
    /// Marks the discount caption: neutral for zero, white on blue for a positive discount, white
    /// on orange for a negative one.
    /// </summary>
    private void CalcSleva()
    {
        if (sleSleva.GetValue() == 0)
        {
            lblSleva.BackColor = Color.FromName(StringResources.GetString(-1775769507));
            lblSleva.ForeColor = Color.FromName(StringResources.GetString(-1775771141));
            return;
        }

        if (sleSleva.GetValue() > 0)
        {
            lblSleva.BackColor = Color.Blue;
            lblSleva.ForeColor = Color.White;
            return;
        }

        lblSleva.BackColor = Color.Orange;
        lblSleva.ForeColor = Color.White;
    }

    /// <summary>
    /// Highlights the final-price caption in steel blue unless the price is zero.
    /// </summary>
    private void CalcProdejniCena()
    {
        if (sleProdejniCena.GetValue() == 0)
        {
            lblProdejniCena.BackColor = Color.FromName(StringResources.GetString(-1775769507));
            lblProdejniCena.ForeColor = Color.FromName(StringResources.GetString(-1775771141));
            return;
        }

        lblProdejniCena.BackColor = Color.SteelBlue;
        lblProdejniCena.ForeColor = Color.White;
    }

    /// <summary>
    /// Rebuilds the VAT list as 0, the reduced rate, the basic rate, the optional extra rate when
    /// non-zero, and finally the item's own rate if it matches none of these. The last matching
    /// entry is selected. For example, with rates 12 and 21 and no extra rate, a value of 21
    /// selects index 2, while 15 is appended and selected at index 3.
    /// </summary>
    private void CalcSazbaDPH(decimal Hodnota)
    {
        int idxShowSazbaDPH = 0;
        cbSazbaDPH.Items.Clear();

        //0%
        cbSazbaDPH.Items.Add(0);
        // Each check records the index of the entry just added (Count − 1). If the reduced and
        // basic rates are equal, the later basic entry wins.
        if (Hodnota == 0)
        {
            idxShowSazbaDPH = cbSazbaDPH.Items.Count - 1;
        }

        //Snížená sazba DPH
        cbSazbaDPH.Items.Add(string.Format(StringResources.GetString(-1775880887), (BaseObject as OfferItem).CurrentBaseDoklad.SazbaDPHSnizena));
        if (Hodnota == (BaseObject as OfferItem).CurrentBaseDoklad.SazbaDPHSnizena)
        {
            idxShowSazbaDPH = cbSazbaDPH.Items.Count - 1;
        }

        //Základní sazba DPH
        cbSazbaDPH.Items.Add(string.Format(StringResources.GetString(-1775880887), (BaseObject as OfferItem).CurrentBaseDoklad.SazbaDPHZakladni));
        if (Hodnota == (BaseObject as OfferItem).CurrentBaseDoklad.SazbaDPHZakladni)
        {
            idxShowSazbaDPH = cbSazbaDPH.Items.Count - 1;
        }

        //Jiná sazba DPH
        if ((BaseObject as OfferItem).CurrentBaseDoklad.SazbaDPHDalsi1 != 0)
        {
            cbSazbaDPH.Items.Add(string.Format(StringResources.GetString(-1775880887), (BaseObject as OfferItem).CurrentBaseDoklad.SazbaDPHDalsi1));
            if (Hodnota == (BaseObject as OfferItem).CurrentBaseDoklad.SazbaDPHDalsi1)
            {
                idxShowSazbaDPH = cbSazbaDPH.Items.Count - 1;
            }
        }

        // A rate the document does not list is still shown, so an item carrying an unusual rate
        // keeps it rather than silently snapping to index 0.
        if (Hodnota != 0 && Hodnota != (BaseObject as OfferItem).CurrentBaseDoklad.SazbaDPHSnizena && Hodnota != (BaseObject as OfferItem).CurrentBaseDoklad.SazbaDPHZakladni && Hodnota != (BaseObject as OfferItem).CurrentBaseDoklad.SazbaDPHDalsi1)
        {
            cbSazbaDPH.Items.Add(string.Format(StringResources.GetString(-1775880887), Hodnota));
            idxShowSazbaDPH = cbSazbaDPH.Items.Count - 1;
        }

        //Výběr do comboboxu
        cbSazbaDPH.SelectedIndex = idxShowSazbaDPH;
    }

    /// <summary>
    /// Home view: the global home-currency symbol. Document view: the document's currency code, or
    /// the home symbol again when the code is empty, through the recursive call.
    /// </summary>
    private string GetMenaSymbol(bool zobrazitDomaciMenu)
    {
        if (zobrazitDomaciMenu)
        {
            return (BaseObject as OfferItem).BaseApplication.CurrentGlobalniNastaveni.SymbolDomaciMeny;
        }
        return string.IsNullOrEmpty((BaseObject as OfferItem).CurrentBaseDoklad.MenaKod) ? GetMenaSymbol(true) : (BaseObject as OfferItem).CurrentBaseDoklad.MenaKod;
    }

    #endregion

    #region EDIT VALUE

    private void buttonEditIdentifiers_Click(object sender, EventArgs e)
    {
        EditIdentifiers();
    }

    /// <summary>
    /// Opens a selector pre-filled with the current identifiers. Only a confirmed selection
    /// replaces the text and sets WasChangeInComponent.
    /// </summary>
    private void EditIdentifiers()
    {
        ObjectSelector2 form = new ObjectSelector2((BaseObject as OfferItem).BaseApplication, StringResources.GetString(-1775881189), valdatra.DBObjectLocationEnum.Agenda, StringResources.GetString(-1775816740), Identifikatory.GetPath());
        try
        {
            form.IdsAsBracketsString = true;
            form.WindowCaption = StringResources.GetString(-1775880969);
            form.InfoText = StringResources.GetString(-1776043348);
            form.NonExistentIDWarningMessage = StringResources.GetString(-1775880241);
            if (form.ShowObjectSelector())
            {
                Identifikatory.SetPath(form.SelectedIDs);
                WasChangeInComponent = true;
            }
        }
        finally
        {
            form.Dispose();
        }
    }

    private void btnNakupniCenaDM_Click(object sender, EventArgs e)
    {
        btnNakupniCenaDM_Click();
    }

    /// <summary>
    /// Opens the price calculator on the current purchase price and, if the user confirms, puts the
    /// new price into the box. That box's TextChanged handler then recalculates.
    /// </summary>
    private void btnNakupniCenaDM_Click()
    {
        PriceDiscount calculator = new PriceDiscount((BaseObject as OfferItem).BaseApplication);
        try
        {
            if (calculator.SetPriceAndEdit(StringResources.GetString(-1776042577), sleNakupniCenaBDPH.GetValue(), 4, lblNakupniCenaMena.Text))
            {
                sleNakupniCenaBDPH.SetValue(calculator.NewPrice);
            }
        }
        finally
        {
            calculator.Dispose();
        }
    }

    private void btnProdejniCenaPredSlevou_Click(object sender, EventArgs e)
    {
        btnProdejniCenaPredSlevou_Click();
    }

    private void btnProdejniCenaPredSlevou_Click()
    {
        PriceDiscount calculator = new PriceDiscount((BaseObject as OfferItem).BaseApplication);
        try
        {
            if (calculator.SetPriceAndEdit(StringResources.GetString(-1776042882), spePSCPredSlevou.GetValue(), 4, lblProdejniCenaPredSlevouMena.Text))
            {
                spePSCPredSlevou.SetValue(calculator.NewPrice);
            }
        }
        finally
        {
            calculator.Dispose();
        }
    }

    /// <summary>
    /// Switches between document-currency and home-currency figures. It is skipped during binding
    /// so that loading the form cannot trigger a rebind.
    /// </summary>
    private void checkBoxDomaciMena_CheckedChanged(object sender, EventArgs e)
    {
        if (!jADataEdit)
        {
            this.BindData_HeaderAndPropertiesOrStavka(checkBoxDomaciMena.Checked);
        }
    }

    /// <summary>
    /// Each edit handler follows the same order: store the value in the item, recalculate, rebind
    /// in document currency. The guard stops the handler when the change came from binding itself.
    /// </summary>
    private void sleNakupniCenaBDPH_EditValueChanged(object sender, EventArgs e)
    {
        if (!jADataEdit)
        {
            (BaseObject as OfferItem).NakupniCenaBDPH = sleNakupniCenaBDPH.GetValue();
            (BaseObject as OfferItem).CalculatePrices();
            this.BindData_HeaderAndPropertiesOrStavka(false);
        }
    }

    private void sleObchPrirazka_EditValueChanged(object sender, EventArgs e)
    {
        if (!jADataEdit)
        {
            (BaseObject as OfferItem).ObchPrirazka = spObchPrirazka.GetValue();
            (BaseObject as OfferItem).CalculatePrices(valdatra.CalculatePolozkaSourceTypeEnum.ObchPrirazka);
            this.BindData_HeaderAndPropertiesOrStavka(false);
        }
    }

    private void sleFinMarze_EditValueChanged(object sender, EventArgs e)
    {
        if (!jADataEdit)
        {
            (BaseObject as OfferItem).FinMarze = spFinMarze.GetValue();
            (BaseObject as OfferItem).CalculatePrices(valdatra.CalculatePolozkaSourceTypeEnum.FinMarze);
            this.BindData_HeaderAndPropertiesOrStavka(false);
        }
    }

    private void sleProdejniCenaPredSlevou_EditValueChanged(object sender, EventArgs e)
    {
        if (!jADataEdit)
        {
            (BaseObject as OfferItem).ProdejniCenaPredSlevou = spePSCPredSlevou.GetValue();
            (BaseObject as OfferItem).CalculatePrices(valdatra.CalculatePolozkaSourceTypeEnum.ProdejniCenaPredSlevou);
            this.BindData_HeaderAndPropertiesOrStavka(false);
        }
    }

    private void cpcTypProdejniCeny_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!jADataEdit)
        {
            (BaseObject as OfferItem).ProdejniCenaTyp = (valdatra.CenaTypeEnum)cpcTypProdejniCeny.SelectedIndex;
            (BaseObject as OfferItem).CalculatePrices();
            this.BindData_HeaderAndPropertiesOrStavka(false);
        }
    }

    private void cbSazbaDPH_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!jADataEdit)
        {
            (BaseObject as OfferItem).VatRate = Convert.ToDecimal(cbSazbaDPH.SelectedItem);
            (BaseObject as OfferItem).CalculatePrices();
            this.BindData_HeaderAndPropertiesOrStavka(false);
        }
    }

    private void sleSleva_EditValueChanged(object sender, EventArgs e)
    {
        if (!jADataEdit)
        {
            (BaseObject as OfferItem).Sleva = sleSleva.GetValue();
            (BaseObject as OfferItem).CalculatePrices(valdatra.CalculatePolozkaSourceTypeEnum.ProdejniCenaPredSlevou);
            this.BindData_HeaderAndPropertiesOrStavka(false);
        }
    }

    private void sleMnozstvi_EditValueChanged(object sender, EventArgs e)
    {
        if (!jADataEdit)
        {
            // Remaining units are reset to the new quantity before it is stored. The rebind then
            // shows the item's RemainingUnits value.
            speZbyvaMJ.SetValue(sleMnozstvi.GetValue());
            (BaseObject as OfferItem).PocetMJ = sleMnozstvi.GetValue();
            (BaseObject as OfferItem).CalculatePrices();
            this.BindData_HeaderAndPropertiesOrStavka(false);
        }
    }

    private void cbZaokrouhleni_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!jADataEdit)
        {
            (BaseObject as OfferItem).Rounding = (valdatra.ZaokrouhleniTypeEnum)RoundingCombo.SelectedIndex;
            this.BindData_HeaderAndPropertiesOrStavka(false);
        }
    }

    private void sleProdejniCena_EditValueChanged(object sender, EventArgs e)
    {
        if (!jADataEdit)
        {
            (BaseObject as OfferItem).ProdejniCena = sleProdejniCena.GetValue();
            (BaseObject as OfferItem).CalculatePrices(valdatra.CalculatePolozkaSourceTypeEnum.ProdejniCena);
            this.BindData_HeaderAndPropertiesOrStavka(false);
        }
    }

    private void checkBoxSkryta_CheckedChanged(object sender, EventArgs e)
    {
        if (!jADataEdit)
        {
            // Hidden and optional exclude each other. The flag is raised around the change so the
            // other box's handler does not run UpdateControlStates a second time or cascade.
            if (checkBoxSkryta.Checked && checkBoxVolitelna.Checked)
            {
                jADataEdit = true;
                checkBoxVolitelna.Checked = false;
                jADataEdit = false;
            }
            UpdateControlStates();
        }
    }

    private void checkBoxVolitelna_CheckedChanged(object sender, EventArgs e)
    {
        if (!jADataEdit)
        {
            // Mirror of the hidden-box handler: checking optional clears hidden under the raised
            // flag.
            if (checkBoxVolitelna.Checked && checkBoxSkryta.Checked)
            {
                jADataEdit = true;
                checkBoxSkryta.Checked = false;
                jADataEdit = false;
            }
            UpdateControlStates();
        }
    }

    private void checkBoxUzamknuto_CheckedChanged(object sender, EventArgs e)
    {
        if (!jADataEdit)
        {
            UpdateControlStates();
        }
    }

    private void checkBoxPoplatek_CheckedChanged(object sender, EventArgs e)
    {
        if (!jADataEdit)
        {
            UpdateControlStates();
        }
    }

    private void cbCenHladina_BrowseRequested(object sender, EventArgs e)
    {
        ShowCenoveHladinyMenu();
    }

    /// <summary>
    /// The menu is built on the first browse only and reused afterwards. A failed build leaves the
    /// flag false, so the next browse tries again.
    /// </summary>
    private void ShowCenoveHladinyMenu()
    {
        if (!priceLevelMenuLoaded)
        {
            if (!LoadCenoveHladinyMenu())
            {
                return;
            }
            priceLevelMenuLoaded = true;
        }
        cmsCenoveHladiny.Show(cbCenHladina, 0, cbCenHladina.Height);
    }

    /// <summary>
    /// Fills the level menu from the item's price list and that list's price group. Returns false
    /// after showing a message if there is no price list or a record fails to load. A list with no
    /// group, or a group with no levels, yields just the "none" entry.
    /// </summary>
    private bool LoadCenoveHladinyMenu()
    {
        OfferItem item = BaseObject as OfferItem;
        // Cleared first so that a retry after a failed attempt does not add the entries twice.
        cmsCenoveHladiny.Items.Clear();
        if (item.Cenik_ID == Guid.Empty)
        {
            item.BaseApplication.ProcessInfoMessage(StringResources.GetString(-1776042929));
            return false;
        }

        PriceListItem cenik = new PriceListItem(item.BaseApplication);
        try
        {
            if (!cenik.LoadRecord(item.Cenik_ID))
            {
                item.BaseApplication.ProcessErrorMessage(string.Format(StringResources.GetString(-1776042804), cenik.ErrorMessage));
                return false;
            }

            ToolStripMenuItem menuItem = new ToolStripMenuItem(StringResources.GetString(-1776042133));
            // Guid.Empty in Tag marks the "no level" choice; CenovaHladinaMenuItem_Click then
            // clears the stored abbreviation.
            menuItem.Tag = Guid.Empty;
            menuItem.Click += new EventHandler(CenovaHladinaMenuItem_Click);
            cmsCenoveHladiny.Items.Add(menuItem);

            if (cenik.CenSkupina_ID == Guid.Empty)
            {
                return true;
            }

            PriceGroup skupina = new PriceGroup(item.BaseApplication);
            try
            {
                if (!skupina.LoadRecord(cenik.CenSkupina_ID))
                {
                    item.BaseApplication.ProcessErrorMessage(string.Format(StringResources.GetString(-1776042175), skupina.ErrorMessage));
                    return false;
                }

                if (skupina.CenoveHladiny.Count <= 0)
                {
                    return true;
                }

                cmsCenoveHladiny.Items.Add(new ToolStripSeparator());
                // Levels are listed in order of their abbreviation, not in the group's own order.
                List<PriceLevelCard> hladiny = skupina.CenoveHladiny.OrderBy(hladina => hladina.Abbreviation).ToList();
                foreach (PriceLevelCard hladina in hladiny)
                {
                    menuItem = new ToolStripMenuItem(hladina.Abbreviation);
                    menuItem.Tag = hladina.CenHladina_ID;
                    menuItem.Click += new EventHandler(CenovaHladinaMenuItem_Click);
                    cmsCenoveHladiny.Items.Add(menuItem);
                }
            }
            finally
            {
                skupina.Dispose();
            }
        }
        finally
        {
            cenik.Dispose();
        }
        return true;
    }

    /// <summary>
    /// Applies the chosen price level: reloads the price list, resolves the price for that level in
    /// the document's currency, code, amount and rate, then stores the level, price before discount
    /// and price type, and recalculates.
    /// </summary>
    private void CenovaHladinaMenuItem_Click(object sender, EventArgs e)
    {
        ToolStripItem menuItem = sender as ToolStripItem;
        OfferItem item = BaseObject as OfferItem;
        PriceListItem cenik = new PriceListItem(item.BaseApplication);
        try
        {
            if (!cenik.LoadRecord(item.Cenik_ID))
            {
                item.BaseApplication.ProcessErrorMessage(string.Format(StringResources.GetString(-1776042804), cenik.ErrorMessage));
                return;
            }

            decimal cena;
            decimal cenaPredSlevou;
            valdatra.CenaTypeEnum typCeny;
            valdatra.ZaokrouhleniTypeEnum zaokrouhleni;
            // Every menu entry that subscribes to this handler carries a Guid in Tag, so the cast
            // holds; the separator never raises this event.
            Guid hladinaId = (Guid)menuItem.Tag;
            if (!cenik.ResolvePriceForCurrency(out cena, out cenaPredSlevou, out typCeny, out zaokrouhleni, ref hladinaId, item.CurrentBaseDoklad.MenaKod, item.CurrentBaseDoklad.MenaMnozstvi, item.CurrentBaseDoklad.MenaKurz))
            {
                item.BaseApplication.ProcessErrorMessage(string.Format(StringResources.GetString(-1776042004), cenik.ErrorMessage));
                return;
            }

            // The level is stored only after the price has resolved, so a failure leaves the item
            // unchanged.
            item.CenovaHladina_ID = (Guid)menuItem.Tag;
            if (item.CenovaHladina_ID == Guid.Empty)
            {
                item.CenovaHladina_Zkratka = string.Empty;
            }
            else
            {
                item.CenovaHladina_Zkratka = menuItem.Text;
            }
            // The recalculation starts from the price before discount, matching a manual edit of
            // that field.
            item.ProdejniCenaPredSlevou = cenaPredSlevou;
            item.ProdejniCenaTyp = typCeny;
            item.CalculatePrices(valdatra.CalculatePolozkaSourceTypeEnum.ProdejniCenaPredSlevou);
            this.BindData_HeaderAndPropertiesOrStavka(false);
        }
        finally
        {
            cenik.Dispose();
        }
    }

    /// <summary>
    /// Only stores the value; remaining units do not affect prices, so there is no recalculation or
    /// rebind.
    /// </summary>
    private void speZbyvaMJ_EditValueChanged(object sender, EventArgs e)
    {
        if (!jADataEdit)
        {
            (BaseObject as OfferItem).RemainingUnits = speZbyvaMJ.GetValue();
        }
    }

    private void buttonNewPlainText_Click(object sender, EventArgs e)
    {
        LoadPlainText();
    }

    /// <summary>
    /// Lets the user pick one stored note and copies its name and plain text into the title and
    /// note fields. Each early exit resets the cursor itself, because the final reset is skipped on
    /// those paths.
    /// </summary>
    private void LoadPlainText()
    {
        Cursor = Cursors.WaitCursor;
        GroupsSheetsList form = new GroupsSheetsList((BaseObject as OfferItem).BaseApplication);
        try
        {
            form.AllowMultiselect = false;
            form.ShowNoRTFInfo = true;
            if (!form.OpenSelectionDialog())
            {
                Cursor = Cursors.Default;
                return;
            }

            AgendaNoteEditor richTextPolozka = new AgendaNoteEditor((BaseObject as OfferItem).BaseApplication);
            try
            {
                if (!richTextPolozka.LoadRecord(form.SelectedID))
                {
                    Cursor = Cursors.Default;
                    (BaseObject as OfferItem).BaseApplication.ProcessErrorMessage(richTextPolozka.ErrorMessage);
                    return;
                }

                txtNazevNadpisovaTextova.SetPath(richTextPolozka.Nazev);
                TextBoxPoznamkaTextp.Text = richTextPolozka.GetPlainMemoText();
            }
            finally
            {
                richTextPolozka.Dispose();
            }
        }
        finally
        {
            form.Dispose();
        }

        Cursor = Cursors.Default;
    }

    private void btnEditCenik_Click(object sender, EventArgs e)
    {
        tmtEditNomenclature();
    }

    /// <summary>
    /// Opens the price-list record this item comes from for editing. Without a price list, only an
    /// info message is shown.
    /// </summary>
    private void tmtEditNomenclature()
    {
        if ((BaseObject as OfferItem).Cenik_ID == Guid.Empty)
        {
            (BaseObject as OfferItem).BaseApplication.ProcessInfoMessage(StringResources.GetString(-1776042371));
            return;
        }

        Cursor = Cursors.WaitCursor;
        PriceListItem cenik = new PriceListItem((BaseObject as OfferItem).BaseApplication);
        try
        {
            cenik.Edit((BaseObject as OfferItem).Cenik_ID);
        }
        finally
        {
            cenik.Dispose();
        }
        Cursor = Cursors.Default;
    }

    private void linkLabelHelp_HyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
    {
        linkLabelHelp_HyperlinkClick();
    }

    /// <summary>
    /// Opens the program help file at a topic string from the resources.
    /// </summary>
    private void linkLabelHelp_HyperlinkClick()
    {
        Help.ShowHelp(this, (BaseObject as OfferItem).BaseApplication.ProgramHelpFile, StringResources.GetString(-1775886863));
    }

    #endregion

    /// <summary>
    /// Removes the handlers attached in InitializeComponent and LoadFromObject. A new delegate for the same
    /// method and target removes the earlier one. Toolbar items created only for price lines may be
    /// null, hence the checks.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (tsbClearDetailLink != null)
            {
                tsbClearDetailLink.Click -= new EventHandler(btnSelectItemFromCatalogClear_Click);
            }
            if (ToolStripButtonProp != null)
            {
                ToolStripButtonProp.Click -= new EventHandler(ToolStripButtonProp_Click);
            }
            // Every level menu entry was subscribed to CenovaHladinaMenuItem_Click. Detaching from
            // the separator and the other items is harmless, because removing a handler that was
            // never added has no effect.
            if (cmsCenoveHladiny != null && cmsCenoveHladiny.Items != null)
            {
                foreach (ToolStripItem menuItem in cmsCenoveHladiny.Items)
                {
                    menuItem.Click -= new EventHandler(CenovaHladinaMenuItem_Click);
                }
            }
            if (checkBoxPoplatek != null)
            {
                checkBoxPoplatek.CheckedChanged -= new EventHandler(checkBoxPoplatek_CheckedChanged);
            }
            if (checkBoxVolitelna != null)
            {
                checkBoxVolitelna.CheckedChanged -= new EventHandler(checkBoxVolitelna_CheckedChanged);
            }
            if (cbCenHladina != null)
            {
                cbCenHladina.RemoveBrowseRequested(new EventHandler(cbCenHladina_BrowseRequested));
            }
            if (sleSleva != null)
            {
                sleSleva.TextChanged -= new EventHandler(sleSleva_EditValueChanged);
            }
            if (checkBoxDomaciMena != null)
            {
                checkBoxDomaciMena.CheckedChanged -= new EventHandler(checkBoxDomaciMena_CheckedChanged);
            }
            if (checkBoxUzamknuto != null)
            {
                checkBoxUzamknuto.CheckedChanged -= new EventHandler(checkBoxUzamknuto_CheckedChanged);
            }
            if (checkBoxSkryta != null)
            {
                checkBoxSkryta.CheckedChanged -= new EventHandler(checkBoxSkryta_CheckedChanged);
            }
            if (sleProdejniCena != null)
            {
                sleProdejniCena.TextChanged -= new EventHandler(sleProdejniCena_EditValueChanged);
            }
            if (RoundingCombo != null)
            {
                RoundingCombo.SelectedIndexChanged -= new EventHandler(cbZaokrouhleni_SelectedIndexChanged);
            }
            if (cbSazbaDPH != null)
            {
                cbSazbaDPH.SelectedIndexChanged -= new EventHandler(cbSazbaDPH_SelectedIndexChanged);
            }
            if (cpcTypProdejniCeny != null)
            {
                cpcTypProdejniCeny.SelectedIndexChanged -= new EventHandler(cpcTypProdejniCeny_SelectedIndexChanged);
            }
            if (btnProdejniCenaPredSlevou != null)
            {
                btnProdejniCenaPredSlevou.Click -= new EventHandler(btnProdejniCenaPredSlevou_Click);
            }
            if (spePSCPredSlevou != null)
            {
                spePSCPredSlevou.TextChanged -= new EventHandler(sleProdejniCenaPredSlevou_EditValueChanged);
            }
            if (spFinMarze != null)
            {
                spFinMarze.TextChanged -= new EventHandler(sleFinMarze_EditValueChanged);
            }
            if (spObchPrirazka != null)
            {
                spObchPrirazka.TextChanged -= new EventHandler(sleObchPrirazka_EditValueChanged);
            }
            if (btnNakupniCenaDM != null)
            {
                btnNakupniCenaDM.Click -= new EventHandler(btnNakupniCenaDM_Click);
            }
            if (sleNakupniCenaBDPH != null)
            {
                sleNakupniCenaBDPH.TextChanged -= new EventHandler(sleNakupniCenaBDPH_EditValueChanged);
            }
            if (speZbyvaMJ != null)
            {
                speZbyvaMJ.TextChanged -= new EventHandler(speZbyvaMJ_EditValueChanged);
            }
            if (sleMnozstvi != null)
            {
                sleMnozstvi.TextChanged -= new EventHandler(sleMnozstvi_EditValueChanged);
            }
            if (Identifikatory != null)
            {
                Identifikatory.RemoveBrowseRequested(new EventHandler(buttonEditIdentifiers_Click));
            }
            if (txtNazevNadpisovaTextova != null)
            {
                txtNazevNadpisovaTextova.RemoveBrowseRequested(new EventHandler(buttonNewPlainText_Click));
            }
            if (btnEditCenik != null)
            {
                btnEditCenik.Click -= new EventHandler(btnEditCenik_Click);
            }
            if (HelpLink != null)
            {
                HelpLink.HyperlinkClick -= new DevExpress.Utils.HyperlinkClickEventHandler(linkLabelHelp_HyperlinkClick);
            }
            if (ToolStripDropDownButtonCustomInfo != null)
            {
                ToolStripDropDownButtonCustomInfo.MouseUp -= new MouseEventHandler(OnDropDownMouseUp);
            }
            if (tsmiPoznamkyCenik != null)
            {
                tsmiPoznamkyCenik.Click -= new EventHandler(tsmiPoznamkyCenik_Click);
            }
            if (tsmiPoznamkyZakaznik != null)
            {
                tsmiPoznamkyZakaznik.Click -= new EventHandler(tsmiPoznamkyZakaznik_Click);
            }
        }
        // The container disposes the context menu and the tooltip created with it; the base form
        // then disposes its own resources.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds both pages of the tab control with layout suspended, places every control at fixed
    /// coordinates, and wires the change and click handlers that Dispose later detaches. Decimal
    /// boxes are set up with their digits, separators, limits and an initial value given as decimal
    /// bits: { 0, 0, 0, 131072 } is 0 with scale 2, { 0, 0, 0, 262144 } is 0 with scale 4, and {
    /// 10000, 0, 0, 262144 } is 1.0000. Control names and captions come from StringResources.
    /// Layout resumes only after all children are added.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PriceItemForm));
        tcMain = new GuardedTabControl();
        tpCenikovaPolozka = new TabPage();
        panelCeny = new Panel();
        tlpSleva = new TableLayoutPanel();
        lblSleva = new Label();
        sleSleva = new DecimalTextBox();
        tlpProdejniCena = new TableLayoutPanel();
        lblProdejniCena = new Label();
        sleProdejniCena = new DecimalTextBox();
        tlpNakupniCena = new TableLayoutPanel();
        lblNakupniCena = new Label();
        sleNakupniCenaBDPH = new DecimalTextBox();
        HelpLink = new DevExpress.XtraEditors.LabelControl();
        lblProdejniCenaMena = new Label();
        checkBoxPoplatek = new CheckBox();
        checkBoxVolitelna = new CheckBox();
        cbCenHladina = new FilePathBox();
        pbUzamknuto = new PictureBox();
        checkBoxDomaciMena = new CheckBox();
        checkBoxUzamknuto = new CheckBox();
        checkBoxSkryta = new CheckBox();
        gbZisk = new GroupBox();
        lblZiskCelkem = new Label();
        spFM = new DecimalTextBox();
        lFM = new Label();
        lblZiskMJ = new Label();
        spFMMJ = new DecimalTextBox();
        lFMMJ = new Label();
        gbProdejniCeny = new GroupBox();
        tlpProdejniCenyCelkem = new TableLayoutPanel();
        lblProdejniCenaSDPHCelkem = new Label();
        lblProdejniCenaSDPHvMJ = new Label();
        lblProdejniCenaBezDPHCelkem = new Label();
        bevelProdejniCeny = new BevelControl2();
        lblCelkem = new Label();
        lblProdejniCenaBezDPHvMJ = new Label();
        lblBezDPH = new Label();
        lblSDPH = new Label();
        lblZaMJ = new Label();
        lblZaokrouhleni = new Label();
        RoundingCombo = new ComboBox();
        cbSazbaDPH = new ComboBox();
        lblSazbaDPH = new Label();
        lblHladinaZkratka = new Label();
        lblTypProdejniCeny = new Label();
        cpcTypProdejniCeny = new ComboBox();
        btnProdejniCenaPredSlevou = new Button();
        spePSCPredSlevou = new DecimalTextBox();
        lblProdejniCenaPredSlevouMena = new Label();
        lblProdejniCenaPredSlevou = new Label();
        lblFinMarze = new Label();
        spFinMarze = new DecimalTextBox();
        lblObchPrirazka = new Label();
        spObchPrirazka = new DecimalTextBox();
        btnNakupniCenaDM = new Button();
        headerCeny = new IconTextField();
        lblNakupniCenaMena = new Label();
        panelMnozstvi = new Panel();
        tlpZbyvaMJ = new TableLayoutPanel();
        lblZbyvaMJ = new Label();
        speZbyvaMJ = new DecimalTextBox();
        lblStavVazby = new Label();
        lblTextMJ = new Label();
        txtTextMJ = new TextBox();
        sleMnozstvi = new DecimalTextBox();
        lblMnozstvi = new Label();
        headerMnozstvi = new IconTextField();
        panelPopis = new Panel();
        tlpPoznamka = new TableLayoutPanel();
        lblIdentifikatory = new Label();
        Identifikatory = new FilePathBox();
        TextBoxPozn = new TextBox();
        lblPoznamka = new Label();
        btnEditCenik = new Button();
        txtKodPolozky = new TextBox();
        lblKodPolozky = new Label();
        txtPlu = new TextBox();
        lblKatalog4 = new Label();
        lblKatalog3 = new Label();
        lblKatalog2 = new Label();
        txtZkratka = new TextBox();
        lblZkratka = new Label();
        lblPlu = new Label();
        txtCarovyKod = new TextBox();
        lblCarovyKod = new Label();
        lblPopis4 = new Label();
        lblPopis3 = new Label();
        lblPopis2 = new Label();
        txtKatalog4 = new TextBox();
        TextBoxPopis4 = new TextBox();
        txtKatalog3 = new TextBox();
        TextBoxPopis3 = new TextBox();
        txtKatalog2 = new TextBox();
        TextBoxPopis2 = new TextBox();
        txtKatalog = new TextBox();
        lblKatalog = new Label();
        TextBoxPopis = new TextBox();
        lblPopis = new Label();
        headerPolozka = new IconTextField();
        tpNadpisTextPolozka = new TabPage();
        panelNadpisText = new Panel();
        txtNazevNadpisovaTextova = new FilePathBox();
        pbIconPolozka = new PictureBox();
        lblPoznamkaTextp = new Label();
        TextBoxPoznamkaTextp = new TextBox();
        headerNadpisText = new IconTextField();
        cmsCenoveHladiny = new ContextMenuStrip(components);
        ttpTooltip = new ToolTip(components);
        tcMain.SuspendLayout();
        tpCenikovaPolozka.SuspendLayout();
        panelCeny.SuspendLayout();
        tlpSleva.SuspendLayout();
        tlpProdejniCena.SuspendLayout();
        tlpNakupniCena.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)pbUzamknuto).BeginInit();
        gbZisk.SuspendLayout();
        gbProdejniCeny.SuspendLayout();
        tlpProdejniCenyCelkem.SuspendLayout();
        panelMnozstvi.SuspendLayout();
        tlpZbyvaMJ.SuspendLayout();
        panelPopis.SuspendLayout();
        tlpPoznamka.SuspendLayout();
        tpNadpisTextPolozka.SuspendLayout();
        panelNadpisText.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)pbIconPolozka).BeginInit();
        SuspendLayout();
        //
        // tcMain
        //
        tcMain.Controls.Add(tpCenikovaPolozka);
        tcMain.Controls.Add(tpNadpisTextPolozka);
        tcMain.Dock = DockStyle.Fill;
        tcMain.ItemSize = new Size(50, 1);
        tcMain.Location = new Point(0, 25);
        tcMain.Name = StringResources.GetString(-1775813084);
        tcMain.SetSelectedIndex(0);
        tcMain.SetSelectionEnabled(false);
        tcMain.Size = new Size(916, 604);
        tcMain.TabIndex = 3;
        tcMain.TabStop = false;
        //
        // tpCenikovaPolozka
        //
        tpCenikovaPolozka.BackColor = SystemColors.Control;
        tpCenikovaPolozka.Controls.Add(panelCeny);
        tpCenikovaPolozka.Controls.Add(panelMnozstvi);
        tpCenikovaPolozka.Controls.Add(panelPopis);
        tpCenikovaPolozka.Location = new Point(4, 5);
        tpCenikovaPolozka.Name = StringResources.GetString(-1775801459);
        tpCenikovaPolozka.Padding = new Padding(3);
        tpCenikovaPolozka.Size = new Size(908, 595);
        tpCenikovaPolozka.TabIndex = 0;
        tpCenikovaPolozka.Text = StringResources.GetString(-1775880666);
        //
        // panelCeny
        //
        panelCeny.Controls.Add(tlpSleva);
        panelCeny.Controls.Add(tlpProdejniCena);
        panelCeny.Controls.Add(tlpNakupniCena);
        panelCeny.Controls.Add(HelpLink);
        panelCeny.Controls.Add(lblProdejniCenaMena);
        panelCeny.Controls.Add(checkBoxPoplatek);
        panelCeny.Controls.Add(checkBoxVolitelna);
        panelCeny.Controls.Add(cbCenHladina);
        panelCeny.Controls.Add(pbUzamknuto);
        panelCeny.Controls.Add(checkBoxDomaciMena);
        panelCeny.Controls.Add(checkBoxUzamknuto);
        panelCeny.Controls.Add(checkBoxSkryta);
        panelCeny.Controls.Add(gbZisk);
        panelCeny.Controls.Add(gbProdejniCeny);
        panelCeny.Controls.Add(lblZaokrouhleni);
        panelCeny.Controls.Add(RoundingCombo);
        panelCeny.Controls.Add(cbSazbaDPH);
        panelCeny.Controls.Add(lblSazbaDPH);
        panelCeny.Controls.Add(lblHladinaZkratka);
        panelCeny.Controls.Add(lblTypProdejniCeny);
        panelCeny.Controls.Add(cpcTypProdejniCeny);
        panelCeny.Controls.Add(btnProdejniCenaPredSlevou);
        panelCeny.Controls.Add(spePSCPredSlevou);
        panelCeny.Controls.Add(lblProdejniCenaPredSlevouMena);
        panelCeny.Controls.Add(lblProdejniCenaPredSlevou);
        panelCeny.Controls.Add(lblFinMarze);
        panelCeny.Controls.Add(spFinMarze);
        panelCeny.Controls.Add(lblObchPrirazka);
        panelCeny.Controls.Add(spObchPrirazka);
        panelCeny.Controls.Add(btnNakupniCenaDM);
        panelCeny.Controls.Add(headerCeny);
        panelCeny.Controls.Add(lblNakupniCenaMena);
        panelCeny.Dock = DockStyle.Fill;
        panelCeny.Location = new Point(3, 250);
        panelCeny.Name = StringResources.GetString(-1775880661);
        panelCeny.Size = new Size(902, 268);
        panelCeny.TabIndex = 1;
        //
        // tlpSleva
        //
        tlpSleva.ColumnCount = 1;
        tlpSleva.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tlpSleva.Controls.Add(lblSleva, 0, 0);
        tlpSleva.Controls.Add(sleSleva, 0, 1);
        tlpSleva.Location = new Point(574, 68);
        tlpSleva.Margin = new Padding(0);
        tlpSleva.Name = StringResources.GetString(-1775904876);
        tlpSleva.RowCount = 2;
        tlpSleva.RowStyles.Add(new RowStyle(SizeType.Absolute, 21F));
        tlpSleva.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
        tlpSleva.Size = new Size(65, 46);
        tlpSleva.TabIndex = 10;
        //
        // lblSleva
        //
        lblSleva.AutoSize = true;
        lblSleva.BackColor = SystemColors.Control;
        lblSleva.Dock = DockStyle.Fill;
        lblSleva.ForeColor = SystemColors.ControlText;
        lblSleva.Location = new Point(0, 0);
        lblSleva.Margin = new Padding(0);
        lblSleva.Name = StringResources.GetString(-1776042268);
        lblSleva.Size = new Size(65, 21);
        lblSleva.TabIndex = 101;
        lblSleva.Text = StringResources.GetString(-1775803576);
        lblSleva.TextAlign = ContentAlignment.MiddleLeft;
        //
        // sleSleva
        //
        sleSleva.SetIsFormatted(true);
        sleSleva.SetDecimalDigits(2);
        sleSleva.SetDecimalSeparator(StringResources.GetString(-1775816275));
        sleSleva.SetGroupSeparator(StringResources.GetString(-1775816299));
        sleSleva.SetValue(new decimal(new int[] { 0, 0, 0, 131072 }));
        sleSleva.Dock = DockStyle.Fill;
        sleSleva.Location = new Point(0, 21);
        sleSleva.Margin = new Padding(0);
        sleSleva.SetMaxValue(StringResources.GetString(-1775816137));
        sleSleva.SetMinValue(StringResources.GetString(-1775816157));
        sleSleva.Name = StringResources.GetString(-1776042281);
        sleSleva.ApplyValue(new decimal(new int[] { 0, 0, 0, 131072 }));
        sleSleva.Size = new Size(65, 23);
        sleSleva.TabIndex = 10;
        sleSleva.Text = StringResources.GetString(-1775816178);
        sleSleva.TextAlign = HorizontalAlignment.Right;
        sleSleva.TextChanged += new EventHandler(sleSleva_EditValueChanged);
        //
        // tlpProdejniCena
        //
        tlpProdejniCena.ColumnCount = 1;
        tlpProdejniCena.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tlpProdejniCena.Controls.Add(lblProdejniCena, 0, 0);
        tlpProdejniCena.Controls.Add(sleProdejniCena, 0, 1);
        tlpProdejniCena.Location = new Point(647, 67);
        tlpProdejniCena.Margin = new Padding(0);
        tlpProdejniCena.Name = StringResources.GetString(-1775847582);
        tlpProdejniCena.Padding = new Padding(0, 1, 0, 0);
        tlpProdejniCena.RowCount = 2;
        tlpProdejniCena.RowStyles.Add(new RowStyle(SizeType.Absolute, 21F));
        tlpProdejniCena.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
        tlpProdejniCena.Size = new Size(147, 46);
        tlpProdejniCena.TabIndex = 11;
        //
        // lblProdejniCena
        //
        lblProdejniCena.AutoSize = true;
        lblProdejniCena.BackColor = Color.SteelBlue;
        lblProdejniCena.Dock = DockStyle.Fill;
        lblProdejniCena.ForeColor = Color.White;
        lblProdejniCena.Location = new Point(0, 1);
        lblProdejniCena.Margin = new Padding(0);
        lblProdejniCena.Name = StringResources.GetString(-1776042298);
        lblProdejniCena.Size = new Size(147, 21);
        lblProdejniCena.TabIndex = 108;
        lblProdejniCena.Text = StringResources.GetString(-1776042320);
        lblProdejniCena.TextAlign = ContentAlignment.MiddleLeft;
        //
        // sleProdejniCena
        //
        sleProdejniCena.SetIsFormatted(true);
        sleProdejniCena.SetDecimalDigits(4);
        sleProdejniCena.SetDecimalSeparator(StringResources.GetString(-1775816275));
        sleProdejniCena.SetGroupSeparator(StringResources.GetString(-1775816299));
        sleProdejniCena.SetValue(new decimal(new int[] { 0, 0, 0, 262144 }));
        sleProdejniCena.Dock = DockStyle.Fill;
        sleProdejniCena.Location = new Point(0, 22);
        sleProdejniCena.Margin = new Padding(0);
        sleProdejniCena.SetMaxValue(StringResources.GetString(-1775816137));
        sleProdejniCena.SetMinValue(StringResources.GetString(-1775816157));
        sleProdejniCena.Name = StringResources.GetString(-1776042347);
        sleProdejniCena.ApplyValue(new decimal(new int[] { 0, 0, 0, 262144 }));
        sleProdejniCena.Size = new Size(147, 23);
        sleProdejniCena.TabIndex = 11;
        sleProdejniCena.TabStop = false;
        sleProdejniCena.Text = StringResources.GetString(-1775879897);
        sleProdejniCena.TextAlign = HorizontalAlignment.Right;
        sleProdejniCena.TextChanged += new EventHandler(sleProdejniCena_EditValueChanged);
        //
        // tlpNakupniCena
        //
        tlpNakupniCena.ColumnCount = 1;
        tlpNakupniCena.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tlpNakupniCena.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        tlpNakupniCena.Controls.Add(lblNakupniCena, 0, 0);
        tlpNakupniCena.Controls.Add(sleNakupniCenaBDPH, 0, 1);
        tlpNakupniCena.Location = new Point(14, 21);
        tlpNakupniCena.Margin = new Padding(0);
        tlpNakupniCena.Name = StringResources.GetString(-1775883168);
        tlpNakupniCena.RowCount = 2;
        tlpNakupniCena.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        tlpNakupniCena.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        tlpNakupniCena.Size = new Size(142, 46);
        tlpNakupniCena.TabIndex = 1;
        //
        // lblNakupniCena
        //
        lblNakupniCena.AutoSize = true;
        lblNakupniCena.BackColor = Color.FromArgb(202, 156, 0);
        lblNakupniCena.Dock = DockStyle.Fill;
        lblNakupniCena.ForeColor = Color.White;
        lblNakupniCena.Location = new Point(0, 0);
        lblNakupniCena.Margin = new Padding(0);
        lblNakupniCena.Name = StringResources.GetString(-1776042353);
        lblNakupniCena.Padding = new Padding(0, 1, 0, 0);
        lblNakupniCena.Size = new Size(142, 23);
        lblNakupniCena.TabIndex = 48;
        lblNakupniCena.Text = StringResources.GetString(-1775815831);
        lblNakupniCena.TextAlign = ContentAlignment.MiddleLeft;
        //
        // sleNakupniCenaBDPH
        //
        sleNakupniCenaBDPH.SetIsFormatted(true);
        sleNakupniCenaBDPH.SetDecimalDigits(4);
        sleNakupniCenaBDPH.SetDecimalSeparator(StringResources.GetString(-1775816275));
        sleNakupniCenaBDPH.SetGroupSeparator(StringResources.GetString(-1775816299));
        sleNakupniCenaBDPH.SetValue(new decimal(new int[] { 0, 0, 0, 262144 }));
        sleNakupniCenaBDPH.Dock = DockStyle.Fill;
        sleNakupniCenaBDPH.Location = new Point(0, 23);
        sleNakupniCenaBDPH.Margin = new Padding(0);
        sleNakupniCenaBDPH.SetMaxValue(StringResources.GetString(-1775816137));
        sleNakupniCenaBDPH.SetMinValue(StringResources.GetString(-1775816157));
        sleNakupniCenaBDPH.Name = StringResources.GetString(-1776049820);
        sleNakupniCenaBDPH.ApplyValue(new decimal(new int[] { 0, 0, 0, 262144 }));
        sleNakupniCenaBDPH.Size = new Size(142, 23);
        sleNakupniCenaBDPH.TabIndex = 0;
        sleNakupniCenaBDPH.Text = StringResources.GetString(-1775879897);
        sleNakupniCenaBDPH.TextAlign = HorizontalAlignment.Right;
        sleNakupniCenaBDPH.TextChanged += new EventHandler(sleNakupniCenaBDPH_EditValueChanged);
        //
        // HelpLink
        //
        HelpLink.AllowHtmlString = true;
        HelpLink.Appearance.Font = new Font(StringResources.GetString(-1775816343), 9F);
        HelpLink.Appearance.ForeColor = Color.SlateGray;
        HelpLink.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        HelpLink.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        HelpLink.Cursor = Cursors.Hand;
        HelpLink.Location = new Point(647, 26);
        HelpLink.Name = StringResources.GetString(-1775886893);
        HelpLink.Size = new Size(249, 15);
        HelpLink.TabIndex = 198;
        HelpLink.Text = StringResources.GetString(-1775886926);
        HelpLink.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(linkLabelHelp_HyperlinkClick);
        //
        // lblProdejniCenaMena
        //
        lblProdejniCenaMena.AutoSize = true;
        lblProdejniCenaMena.Location = new Point(798, 92);
        lblProdejniCenaMena.Name = StringResources.GetString(-1776049827);
        lblProdejniCenaMena.Size = new Size(15, 15);
        lblProdejniCenaMena.TabIndex = 109;
        lblProdejniCenaMena.Text = StringResources.GetString(-1775815831);
        //
        // checkBoxPoplatek
        //
        checkBoxPoplatek.AutoSize = true;
        checkBoxPoplatek.Location = new Point(530, 241);
        checkBoxPoplatek.Name = StringResources.GetString(-1776049858);
        checkBoxPoplatek.Size = new Size(128, 19);
        checkBoxPoplatek.TabIndex = 17;
        checkBoxPoplatek.Text = StringResources.GetString(-1776049875);
        checkBoxPoplatek.UseVisualStyleBackColor = true;
        checkBoxPoplatek.CheckedChanged += new EventHandler(checkBoxPoplatek_CheckedChanged);
        //
        // checkBoxVolitelna
        //
        checkBoxVolitelna.AutoSize = true;
        checkBoxVolitelna.Location = new Point(14, 241);
        checkBoxVolitelna.Name = StringResources.GetString(-1775888936);
        checkBoxVolitelna.Size = new Size(331, 19);
        checkBoxVolitelna.TabIndex = 16;
        checkBoxVolitelna.Text = StringResources.GetString(-1776049666);
        checkBoxVolitelna.UseVisualStyleBackColor = true;
        checkBoxVolitelna.CheckedChanged += new EventHandler(checkBoxVolitelna_CheckedChanged);
        //
        // cbCenHladina
        //
        cbCenHladina.SetPath(string.Empty);
        cbCenHladina.SetReadOnly(true);
        cbCenHladina.Font = new Font(StringResources.GetString(-1775816343), 9F);
        cbCenHladina.Location = new Point(332, 89);
        cbCenHladina.Margin = new Padding(5);
        cbCenHladina.MaximumSize = new Size(2333, 23);
        cbCenHladina.SetMaxLength(32767);
        cbCenHladina.Name = StringResources.GetString(-1776050061);
        cbCenHladina.SetBrowseEnabled(true);
        cbCenHladina.SetButtonImage((Image)resources.GetObject(StringResources.GetString(-1776050067)));
        cbCenHladina.Size = new Size(143, 23);
        cbCenHladina.TabIndex = 8;
        cbCenHladina.SetToolTipText(null);
        cbCenHladina.AddBrowseRequested(new EventHandler(cbCenHladina_BrowseRequested));
        //
        // pbUzamknuto
        //
        pbUzamknuto.Image = (Image)resources.GetObject(StringResources.GetString(-1776050123));
        pbUzamknuto.Location = new Point(812, 217);
        pbUzamknuto.Name = StringResources.GetString(-1776050131);
        pbUzamknuto.Size = new Size(16, 16);
        pbUzamknuto.SizeMode = PictureBoxSizeMode.AutoSize;
        pbUzamknuto.TabIndex = 117;
        pbUzamknuto.TabStop = false;
        pbUzamknuto.Visible = false;
        //
        // checkBoxDomaciMena
        //
        checkBoxDomaciMena.AutoSize = true;
        checkBoxDomaciMena.ForeColor = SystemColors.ControlText;
        checkBoxDomaciMena.Location = new Point(647, 46);
        checkBoxDomaciMena.Name = StringResources.GetString(-1776050149);
        checkBoxDomaciMena.Size = new Size(34, 19);
        checkBoxDomaciMena.TabIndex = 5;
        checkBoxDomaciMena.Text = StringResources.GetString(-1775815831);
        checkBoxDomaciMena.UseVisualStyleBackColor = true;
        checkBoxDomaciMena.CheckedChanged += new EventHandler(checkBoxDomaciMena_CheckedChanged);
        //
        // checkBoxUzamknuto
        //
        checkBoxUzamknuto.AutoSize = true;
        checkBoxUzamknuto.Location = new Point(530, 218);
        checkBoxUzamknuto.Name = StringResources.GetString(-1776049921);
        checkBoxUzamknuto.Size = new Size(255, 19);
        checkBoxUzamknuto.TabIndex = 15;
        checkBoxUzamknuto.Text = StringResources.GetString(-1776049941);
        checkBoxUzamknuto.UseVisualStyleBackColor = true;
        checkBoxUzamknuto.CheckedChanged += new EventHandler(checkBoxUzamknuto_CheckedChanged);
        //
        // checkBoxSkryta
        //
        checkBoxSkryta.AutoSize = true;
        checkBoxSkryta.Location = new Point(14, 218);
        checkBoxSkryta.Name = StringResources.GetString(-1776050042);
        checkBoxSkryta.Size = new Size(317, 19);
        checkBoxSkryta.TabIndex = 14;
        checkBoxSkryta.Text = StringResources.GetString(-1776049289);
        checkBoxSkryta.UseVisualStyleBackColor = true;
        checkBoxSkryta.CheckedChanged += new EventHandler(checkBoxSkryta_CheckedChanged);
        //
        // gbZisk
        //
        gbZisk.Controls.Add(lblZiskCelkem);
        gbZisk.Controls.Add(spFM);
        gbZisk.Controls.Add(lFM);
        gbZisk.Controls.Add(lblZiskMJ);
        gbZisk.Controls.Add(spFMMJ);
        gbZisk.Controls.Add(lFMMJ);
        gbZisk.Location = new Point(530, 121);
        gbZisk.Name = StringResources.GetString(-1776049394);
        gbZisk.Size = new Size(363, 90);
        gbZisk.TabIndex = 112;
        gbZisk.TabStop = false;
        gbZisk.Text = StringResources.GetString(-1776049168);
        //
        // lblZiskCelkem
        //
        lblZiskCelkem.AutoSize = true;
        lblZiskCelkem.Location = new Point(6, 58);
        lblZiskCelkem.Name = StringResources.GetString(-1776049177);
        lblZiskCelkem.Size = new Size(87, 15);
        lblZiskCelkem.TabIndex = 116;
        lblZiskCelkem.Text = StringResources.GetString(-1776049197);
        //
        // spFM
        //
        spFM.SetIsFormatted(true);
        spFM.SetDecimalDigits(2);
        spFM.SetDecimalSeparator(StringResources.GetString(-1775816275));
        spFM.SetGroupSeparator(StringResources.GetString(-1775816299));
        spFM.SetValue(new decimal(new int[] { 0, 0, 0, 131072 }));
        spFM.Location = new Point(118, 54);
        spFM.SetMaxValue(StringResources.GetString(-1775816137));
        spFM.SetMinValue(StringResources.GetString(-1775816157));
        spFM.Name = StringResources.GetString(-1776049220);
        spFM.ApplyValue(new decimal(new int[] { 0, 0, 0, 131072 }));
        spFM.ReadOnly = true;
        spFM.Size = new Size(147, 23);
        spFM.TabIndex = 13;
        spFM.TabStop = false;
        spFM.Text = StringResources.GetString(-1775816178);
        spFM.TextAlign = HorizontalAlignment.Right;
        //
        // lFM
        //
        lFM.AutoSize = true;
        lFM.Location = new Point(269, 58);
        lFM.Name = StringResources.GetString(-1776049240);
        lFM.Size = new Size(15, 15);
        lFM.TabIndex = 114;
        lFM.Text = StringResources.GetString(-1775815831);
        //
        // lblZiskMJ
        //
        lblZiskMJ.AutoSize = true;
        lblZiskMJ.Location = new Point(6, 29);
        lblZiskMJ.Name = StringResources.GetString(-1776049265);
        lblZiskMJ.Size = new Size(65, 15);
        lblZiskMJ.TabIndex = 113;
        lblZiskMJ.Text = StringResources.GetString(-1776049537);
        //
        // spFMMJ
        //
        spFMMJ.SetIsFormatted(true);
        spFMMJ.SetDecimalDigits(2);
        spFMMJ.SetDecimalSeparator(StringResources.GetString(-1775816275));
        spFMMJ.SetGroupSeparator(StringResources.GetString(-1775816299));
        spFMMJ.SetValue(new decimal(new int[] { 0, 0, 0, 131072 }));
        spFMMJ.Location = new Point(118, 25);
        spFMMJ.SetMaxValue(StringResources.GetString(-1775816137));
        spFMMJ.SetMinValue(StringResources.GetString(-1775816157));
        spFMMJ.Name = StringResources.GetString(-1776049558);
        spFMMJ.ApplyValue(new decimal(new int[] { 0, 0, 0, 131072 }));
        spFMMJ.ReadOnly = true;
        spFMMJ.Size = new Size(147, 23);
        spFMMJ.TabIndex = 12;
        spFMMJ.TabStop = false;
        spFMMJ.Text = StringResources.GetString(-1775816178);
        spFMMJ.TextAlign = HorizontalAlignment.Right;
        //
        // lFMMJ
        //
        lFMMJ.AutoSize = true;
        lFMMJ.Location = new Point(269, 29);
        lFMMJ.Name = StringResources.GetString(-1776049574);
        lFMMJ.Size = new Size(15, 15);
        lFMMJ.TabIndex = 111;
        lFMMJ.Text = StringResources.GetString(-1775815831);
        //
        // gbProdejniCeny
        //
        gbProdejniCeny.Controls.Add(tlpProdejniCenyCelkem);
        gbProdejniCeny.Location = new Point(14, 121);
        gbProdejniCeny.Name = StringResources.GetString(-1776049611);
        gbProdejniCeny.Size = new Size(509, 90);
        gbProdejniCeny.TabIndex = 111;
        gbProdejniCeny.TabStop = false;
        gbProdejniCeny.Text = StringResources.GetString(-1776049617);
        //
        // tlpProdejniCenyCelkem
        //
        tlpProdejniCenyCelkem.ColumnCount = 3;
        tlpProdejniCenyCelkem.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
        tlpProdejniCenyCelkem.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
        tlpProdejniCenyCelkem.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
        tlpProdejniCenyCelkem.Controls.Add(lblProdejniCenaSDPHCelkem, 2, 3);
        tlpProdejniCenyCelkem.Controls.Add(lblProdejniCenaSDPHvMJ, 2, 2);
        tlpProdejniCenyCelkem.Controls.Add(lblProdejniCenaBezDPHCelkem, 1, 3);
        tlpProdejniCenyCelkem.Controls.Add(bevelProdejniCeny, 0, 1);
        tlpProdejniCenyCelkem.Controls.Add(lblCelkem, 0, 3);
        tlpProdejniCenyCelkem.Controls.Add(lblProdejniCenaBezDPHvMJ, 1, 2);
        tlpProdejniCenyCelkem.Controls.Add(lblBezDPH, 1, 0);
        tlpProdejniCenyCelkem.Controls.Add(lblSDPH, 2, 0);
        tlpProdejniCenyCelkem.Controls.Add(lblZaMJ, 0, 2);
        tlpProdejniCenyCelkem.Dock = DockStyle.Fill;
        tlpProdejniCenyCelkem.Location = new Point(3, 19);
        tlpProdejniCenyCelkem.Margin = new Padding(0);
        tlpProdejniCenyCelkem.Name = StringResources.GetString(-1775903676);
        tlpProdejniCenyCelkem.RowCount = 4;
        tlpProdejniCenyCelkem.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
        tlpProdejniCenyCelkem.RowStyles.Add(new RowStyle(SizeType.Absolute, 3F));
        tlpProdejniCenyCelkem.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33334F));
        tlpProdejniCenyCelkem.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33334F));
        tlpProdejniCenyCelkem.Size = new Size(503, 68);
        tlpProdejniCenyCelkem.TabIndex = 202;
        //
        // lblProdejniCenaSDPHCelkem
        //
        lblProdejniCenaSDPHCelkem.BackColor = Color.SteelBlue;
        lblProdejniCenaSDPHCelkem.Dock = DockStyle.Fill;
        lblProdejniCenaSDPHCelkem.ForeColor = Color.White;
        lblProdejniCenaSDPHCelkem.Location = new Point(334, 45);
        lblProdejniCenaSDPHCelkem.Margin = new Padding(0);
        lblProdejniCenaSDPHCelkem.Name = StringResources.GetString(-1776049637);
        lblProdejniCenaSDPHCelkem.Size = new Size(169, 23);
        lblProdejniCenaSDPHCelkem.TabIndex = 127;
        lblProdejniCenaSDPHCelkem.Text = StringResources.GetString(-1775816178);
        lblProdejniCenaSDPHCelkem.TextAlign = ContentAlignment.MiddleRight;
        //
        // lblProdejniCenaSDPHvMJ
        //
        lblProdejniCenaSDPHvMJ.BackColor = SystemColors.Control;
        lblProdejniCenaSDPHvMJ.Dock = DockStyle.Fill;
        lblProdejniCenaSDPHvMJ.ForeColor = SystemColors.ControlText;
        lblProdejniCenaSDPHvMJ.Location = new Point(334, 24);
        lblProdejniCenaSDPHvMJ.Margin = new Padding(0);
        lblProdejniCenaSDPHvMJ.Name = StringResources.GetString(-1776049423);
        lblProdejniCenaSDPHvMJ.Size = new Size(169, 21);
        lblProdejniCenaSDPHvMJ.TabIndex = 130;
        lblProdejniCenaSDPHvMJ.Text = StringResources.GetString(-1775879897);
        lblProdejniCenaSDPHvMJ.TextAlign = ContentAlignment.MiddleRight;
        //
        // lblProdejniCenaBezDPHCelkem
        //
        lblProdejniCenaBezDPHCelkem.BackColor = Color.SteelBlue;
        lblProdejniCenaBezDPHCelkem.Dock = DockStyle.Fill;
        lblProdejniCenaBezDPHCelkem.ForeColor = Color.White;
        lblProdejniCenaBezDPHCelkem.Location = new Point(167, 45);
        lblProdejniCenaBezDPHCelkem.Margin = new Padding(0);
        lblProdejniCenaBezDPHCelkem.Name = StringResources.GetString(-1776049429);
        lblProdejniCenaBezDPHCelkem.Size = new Size(167, 23);
        lblProdejniCenaBezDPHCelkem.TabIndex = 126;
        lblProdejniCenaBezDPHCelkem.Text = StringResources.GetString(-1775816178);
        lblProdejniCenaBezDPHCelkem.TextAlign = ContentAlignment.MiddleRight;
        //
        // bevelProdejniCeny
        //
        bevelProdejniCeny.Style = Bevel.BevelStyle.Lowered;
        bevelProdejniCeny.Placement = Bevel.BevelType.Box;
        tlpProdejniCenyCelkem.SetColumnSpan(bevelProdejniCeny, 3);
        bevelProdejniCeny.Dock = DockStyle.Fill;
        bevelProdejniCeny.Font = new Font(StringResources.GetString(-1775816343), 9F, FontStyle.Bold);
        bevelProdejniCeny.HighlightColor = SystemColors.ButtonHighlight;
        bevelProdejniCeny.Location = new Point(3, 21);
        bevelProdejniCeny.Margin = new Padding(3, 0, 3, 0);
        bevelProdejniCeny.Name = StringResources.GetString(-1775853653);
        bevelProdejniCeny.ShadowColor = SystemColors.ButtonShadow;
        bevelProdejniCeny.Size = new Size(497, 3);
        bevelProdejniCeny.TabIndex = 131;
        bevelProdejniCeny.TabStop = false;
        bevelProdejniCeny.Text = StringResources.GetString(-1775853653);
        //
        // lblCelkem
        //
        lblCelkem.AutoSize = true;
        lblCelkem.BackColor = Color.SteelBlue;
        lblCelkem.Dock = DockStyle.Fill;
        lblCelkem.ForeColor = Color.White;
        lblCelkem.Location = new Point(0, 45);
        lblCelkem.Margin = new Padding(0);
        lblCelkem.Name = StringResources.GetString(-1776049471);
        lblCelkem.Size = new Size(167, 23);
        lblCelkem.TabIndex = 116;
        lblCelkem.Text = StringResources.GetString(-1776049502);
        lblCelkem.TextAlign = ContentAlignment.MiddleLeft;
        //
        // lblProdejniCenaBezDPHvMJ
        //
        lblProdejniCenaBezDPHvMJ.BackColor = SystemColors.Control;
        lblProdejniCenaBezDPHvMJ.Dock = DockStyle.Fill;
        lblProdejniCenaBezDPHvMJ.ForeColor = SystemColors.ControlText;
        lblProdejniCenaBezDPHvMJ.Location = new Point(167, 24);
        lblProdejniCenaBezDPHvMJ.Margin = new Padding(0);
        lblProdejniCenaBezDPHvMJ.Name = StringResources.GetString(-1776049511);
        lblProdejniCenaBezDPHvMJ.Size = new Size(167, 21);
        lblProdejniCenaBezDPHvMJ.TabIndex = 129;
        lblProdejniCenaBezDPHvMJ.Text = StringResources.GetString(-1775879897);
        lblProdejniCenaBezDPHvMJ.TextAlign = ContentAlignment.MiddleRight;
        //
        // lblBezDPH
        //
        lblBezDPH.Dock = DockStyle.Fill;
        lblBezDPH.Font = new Font(StringResources.GetString(-1775816343), 9F);
        lblBezDPH.Location = new Point(167, 0);
        lblBezDPH.Margin = new Padding(0);
        lblBezDPH.Name = StringResources.GetString(-1775853765);
        lblBezDPH.Size = new Size(167, 21);
        lblBezDPH.TabIndex = 118;
        lblBezDPH.Text = StringResources.GetString(-1775853794);
        lblBezDPH.TextAlign = ContentAlignment.MiddleRight;
        //
        // lblSDPH
        //
        lblSDPH.Dock = DockStyle.Fill;
        lblSDPH.Font = new Font(StringResources.GetString(-1775816343), 9F);
        lblSDPH.Location = new Point(334, 0);
        lblSDPH.Margin = new Padding(0);
        lblSDPH.Name = StringResources.GetString(-1775853632);
        lblSDPH.Size = new Size(169, 21);
        lblSDPH.TabIndex = 128;
        lblSDPH.Text = StringResources.GetString(-1775815831);
        lblSDPH.TextAlign = ContentAlignment.MiddleRight;
        //
        // lblZaMJ
        //
        lblZaMJ.AutoSize = true;
        lblZaMJ.Dock = DockStyle.Fill;
        lblZaMJ.Location = new Point(0, 24);
        lblZaMJ.Margin = new Padding(0);
        lblZaMJ.Name = StringResources.GetString(-1776048781);
        lblZaMJ.Size = new Size(167, 21);
        lblZaMJ.TabIndex = 114;
        lblZaMJ.Text = StringResources.GetString(-1776048792);
        lblZaMJ.TextAlign = ContentAlignment.MiddleLeft;
        //
        // lblZaokrouhleni
        //
        lblZaokrouhleni.AutoSize = true;
        lblZaokrouhleni.Location = new Point(435, 26);
        lblZaokrouhleni.Name = StringResources.GetString(-1776048806);
        lblZaokrouhleni.Size = new Size(15, 15);
        lblZaokrouhleni.TabIndex = 106;
        lblZaokrouhleni.Text = StringResources.GetString(-1775815831);
        //
        // RoundingCombo
        //
        RoundingCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        RoundingCombo.FormattingEnabled = true;
        RoundingCombo.Items.AddRange(new object[] {
            StringResources.GetString(-1775854088),
            StringResources.GetString(-1775854126),
            StringResources.GetString(-1775854142),
            StringResources.GetString(-1775854160)});
        RoundingCombo.Location = new Point(435, 44);
        RoundingCombo.Name = StringResources.GetString(-1775854162);
        RoundingCombo.Size = new Size(205, 23);
        RoundingCombo.TabIndex = 4;
        RoundingCombo.SelectedIndexChanged += new EventHandler(cbZaokrouhleni_SelectedIndexChanged);
        //
        // cbSazbaDPH
        //
        cbSazbaDPH.DropDownStyle = ComboBoxStyle.DropDownList;
        cbSazbaDPH.FormattingEnabled = true;
        cbSazbaDPH.Location = new Point(483, 89);
        cbSazbaDPH.Name = StringResources.GetString(-1776048844);
        cbSazbaDPH.Size = new Size(83, 23);
        cbSazbaDPH.TabIndex = 9;
        cbSazbaDPH.SelectedIndexChanged += new EventHandler(cbSazbaDPH_SelectedIndexChanged);
        //
        // lblSazbaDPH
        //
        lblSazbaDPH.AutoSize = true;
        lblSazbaDPH.Location = new Point(483, 71);
        lblSazbaDPH.Name = StringResources.GetString(-1776048862);
        lblSazbaDPH.Size = new Size(77, 15);
        lblSazbaDPH.TabIndex = 98;
        lblSazbaDPH.Text = StringResources.GetString(-1776048880);
        //
        // lblHladinaZkratka
        //
        lblHladinaZkratka.AutoSize = true;
        lblHladinaZkratka.Location = new Point(332, 71);
        lblHladinaZkratka.Name = StringResources.GetString(-1776048882);
        lblHladinaZkratka.Size = new Size(89, 15);
        lblHladinaZkratka.TabIndex = 97;
        lblHladinaZkratka.Text = StringResources.GetString(-1775893478);
        //
        // lblTypProdejniCeny
        //
        lblTypProdejniCeny.AutoSize = true;
        lblTypProdejniCeny.Location = new Point(230, 71);
        lblTypProdejniCeny.Name = StringResources.GetString(-1776048647);
        lblTypProdejniCeny.Size = new Size(85, 15);
        lblTypProdejniCeny.TabIndex = 95;
        lblTypProdejniCeny.Text = StringResources.GetString(-1776048674);
        //
        // cpcTypProdejniCeny
        //
        cpcTypProdejniCeny.DropDownStyle = ComboBoxStyle.DropDownList;
        cpcTypProdejniCeny.FormattingEnabled = true;
        cpcTypProdejniCeny.Items.AddRange(new object[] {
            StringResources.GetString(-1775905671),
            StringResources.GetString(-1775905712)});
        cpcTypProdejniCeny.Location = new Point(230, 89);
        cpcTypProdejniCeny.Name = StringResources.GetString(-1776048693);
        cpcTypProdejniCeny.Size = new Size(93, 23);
        cpcTypProdejniCeny.TabIndex = 7;
        cpcTypProdejniCeny.SelectedIndexChanged += new EventHandler(cpcTypProdejniCeny_SelectedIndexChanged);
        //
        // btnProdejniCenaPredSlevou
        //
        btnProdejniCenaPredSlevou.Image = (Image)resources.GetObject(StringResources.GetString(-1776048736));
        btnProdejniCenaPredSlevou.Location = new Point(159, 87);
        btnProdejniCenaPredSlevou.Name = StringResources.GetString(-1776049038);
        btnProdejniCenaPredSlevou.Size = new Size(28, 28);
        btnProdejniCenaPredSlevou.TabIndex = 80;
        btnProdejniCenaPredSlevou.TabStop = false;
        btnProdejniCenaPredSlevou.UseVisualStyleBackColor = true;
        btnProdejniCenaPredSlevou.Click += new EventHandler(btnProdejniCenaPredSlevou_Click);
        //
        // spePSCPredSlevou
        //
        spePSCPredSlevou.SetIsFormatted(true);
        spePSCPredSlevou.SetDecimalDigits(4);
        spePSCPredSlevou.SetDecimalSeparator(StringResources.GetString(-1775816275));
        spePSCPredSlevou.SetGroupSeparator(StringResources.GetString(-1775816299));
        spePSCPredSlevou.SetValue(new decimal(new int[] { 0, 0, 0, 262144 }));
        spePSCPredSlevou.Location = new Point(14, 89);
        spePSCPredSlevou.SetMaxValue(StringResources.GetString(-1775816137));
        spePSCPredSlevou.SetMinValue(StringResources.GetString(-1775816157));
        spePSCPredSlevou.Name = StringResources.GetString(-1776049062);
        spePSCPredSlevou.ApplyValue(new decimal(new int[] { 0, 0, 0, 262144 }));
        spePSCPredSlevou.Size = new Size(142, 23);
        spePSCPredSlevou.TabIndex = 6;
        spePSCPredSlevou.Text = StringResources.GetString(-1775879897);
        spePSCPredSlevou.TextAlign = HorizontalAlignment.Right;
        spePSCPredSlevou.TextChanged += new EventHandler(sleProdejniCenaPredSlevou_EditValueChanged);
        //
        // lblProdejniCenaPredSlevouMena
        //
        lblProdejniCenaPredSlevouMena.AutoSize = true;
        lblProdejniCenaPredSlevouMena.Location = new Point(190, 92);
        lblProdejniCenaPredSlevouMena.Name = StringResources.GetString(-1776049094);
        lblProdejniCenaPredSlevouMena.Size = new Size(15, 15);
        lblProdejniCenaPredSlevouMena.TabIndex = 78;
        lblProdejniCenaPredSlevouMena.Text = StringResources.GetString(-1775815831);
        //
        // lblProdejniCenaPredSlevou
        //
        lblProdejniCenaPredSlevou.AutoSize = true;
        lblProdejniCenaPredSlevou.Location = new Point(14, 70);
        lblProdejniCenaPredSlevou.Name = StringResources.GetString(-1776049147);
        lblProdejniCenaPredSlevou.Size = new Size(143, 15);
        lblProdejniCenaPredSlevou.TabIndex = 77;
        lblProdejniCenaPredSlevou.Text = StringResources.GetString(-1776025227);
        //
        // lblFinMarze
        //
        lblFinMarze.AutoSize = true;
        lblFinMarze.Location = new Point(332, 26);
        lblFinMarze.Name = StringResources.GetString(-1776048923);
        lblFinMarze.Size = new Size(52, 15);
        lblFinMarze.TabIndex = 76;
        lblFinMarze.Text = StringResources.GetString(-1775803553);
        //
        // spFinMarze
        //
        spFinMarze.SetIsFormatted(true);
        spFinMarze.SetDecimalDigits(2);
        spFinMarze.SetDecimalSeparator(StringResources.GetString(-1775816275));
        spFinMarze.SetGroupSeparator(StringResources.GetString(-1775816299));
        spFinMarze.SetValue(new decimal(new int[] { 0, 0, 0, 131072 }));
        spFinMarze.Location = new Point(332, 44);
        spFinMarze.SetMaxValue(StringResources.GetString(-1775816137));
        spFinMarze.SetMinValue(StringResources.GetString(-1775816157));
        spFinMarze.Name = StringResources.GetString(-1776048941);
        spFinMarze.ApplyValue(new decimal(new int[] { 0, 0, 0, 131072 }));
        spFinMarze.Size = new Size(93, 23);
        spFinMarze.TabIndex = 3;
        spFinMarze.Text = StringResources.GetString(-1775816178);
        spFinMarze.TextAlign = HorizontalAlignment.Right;
        spFinMarze.TextChanged += new EventHandler(sleFinMarze_EditValueChanged);
        //
        // lblObchPrirazka
        //
        lblObchPrirazka.AutoSize = true;
        lblObchPrirazka.Location = new Point(229, 26);
        lblObchPrirazka.Name = StringResources.GetString(-1776048959);
        lblObchPrirazka.Size = new Size(96, 15);
        lblObchPrirazka.TabIndex = 74;
        lblObchPrirazka.Text = StringResources.GetString(-1775803532);
        //
        // spObchPrirazka
        //
        spObchPrirazka.SetIsFormatted(true);
        spObchPrirazka.SetDecimalDigits(2);
        spObchPrirazka.SetDecimalSeparator(StringResources.GetString(-1775816275));
        spObchPrirazka.SetGroupSeparator(StringResources.GetString(-1775816299));
        spObchPrirazka.SetValue(new decimal(new int[] { 0, 0, 0, 131072 }));
        spObchPrirazka.Location = new Point(229, 44);
        spObchPrirazka.SetMaxValue(StringResources.GetString(-1775816137));
        spObchPrirazka.SetMinValue(StringResources.GetString(-1775816157));
        spObchPrirazka.Name = StringResources.GetString(-1776048965);
        spObchPrirazka.ApplyValue(new decimal(new int[] { 0, 0, 0, 131072 }));
        spObchPrirazka.Size = new Size(93, 23);
        spObchPrirazka.TabIndex = 2;
        spObchPrirazka.Text = StringResources.GetString(-1775816178);
        spObchPrirazka.TextAlign = HorizontalAlignment.Right;
        spObchPrirazka.TextChanged += new EventHandler(sleObchPrirazka_EditValueChanged);
        //
        // btnNakupniCenaDM
        //
        btnNakupniCenaDM.Image = (Image)resources.GetObject(StringResources.GetString(-1776049003));
        btnNakupniCenaDM.Location = new Point(159, 42);
        btnNakupniCenaDM.Name = StringResources.GetString(-1776048260);
        btnNakupniCenaDM.Size = new Size(28, 28);
        btnNakupniCenaDM.TabIndex = 1;
        btnNakupniCenaDM.TabStop = false;
        btnNakupniCenaDM.UseVisualStyleBackColor = true;
        btnNakupniCenaDM.Click += new EventHandler(btnNakupniCenaDM_Click);
        //
        // headerCeny
        //
        headerCeny.SetText(StringResources.GetString(-1776048291));
        headerCeny.Location = new Point(7, 2);
        headerCeny.Margin = new Padding(5);
        headerCeny.Name = StringResources.GetString(-1775887146);
        headerCeny.Size = new Size(888, 21);
        headerCeny.TabIndex = 51;
        headerCeny.TabStop = false;
        //
        // lblNakupniCenaMena
        //
        lblNakupniCenaMena.AutoSize = true;
        lblNakupniCenaMena.Location = new Point(190, 47);
        lblNakupniCenaMena.Name = StringResources.GetString(-1776048320);
        lblNakupniCenaMena.Size = new Size(15, 15);
        lblNakupniCenaMena.TabIndex = 49;
        lblNakupniCenaMena.Text = StringResources.GetString(-1775815831);
        //
        // panelMnozstvi
        //
        panelMnozstvi.Controls.Add(tlpZbyvaMJ);
        panelMnozstvi.Controls.Add(lblTextMJ);
        panelMnozstvi.Controls.Add(txtTextMJ);
        panelMnozstvi.Controls.Add(sleMnozstvi);
        panelMnozstvi.Controls.Add(lblMnozstvi);
        panelMnozstvi.Controls.Add(headerMnozstvi);
        panelMnozstvi.Dock = DockStyle.Bottom;
        panelMnozstvi.Location = new Point(3, 518);
        panelMnozstvi.Name = StringResources.GetString(-1776048352);
        panelMnozstvi.Size = new Size(902, 74);
        panelMnozstvi.TabIndex = 2;
        //
        // tlpZbyvaMJ
        //
        tlpZbyvaMJ.ColumnCount = 2;
        tlpZbyvaMJ.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tlpZbyvaMJ.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 128F));
        tlpZbyvaMJ.Controls.Add(lblZbyvaMJ, 1, 0);
        tlpZbyvaMJ.Controls.Add(speZbyvaMJ, 1, 1);
        tlpZbyvaMJ.Controls.Add(lblStavVazby, 0, 0);
        tlpZbyvaMJ.Location = new Point(222, 22);
        tlpZbyvaMJ.Margin = new Padding(0);
        tlpZbyvaMJ.Name = StringResources.GetString(-1775903196);
        tlpZbyvaMJ.RowCount = 2;
        tlpZbyvaMJ.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        tlpZbyvaMJ.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        tlpZbyvaMJ.Size = new Size(671, 45);
        tlpZbyvaMJ.TabIndex = 58;
        //
        // lblZbyvaMJ
        //
        lblZbyvaMJ.AutoSize = true;
        lblZbyvaMJ.Dock = DockStyle.Fill;
        lblZbyvaMJ.Location = new Point(543, 0);
        lblZbyvaMJ.Margin = new Padding(0);
        lblZbyvaMJ.Name = StringResources.GetString(-1776048367);
        lblZbyvaMJ.Padding = new Padding(0, 5, 0, 0);
        lblZbyvaMJ.Size = new Size(128, 22);
        lblZbyvaMJ.TabIndex = 57;
        lblZbyvaMJ.Text = StringResources.GetString(-1776048370);
        //
        // speZbyvaMJ
        //
        speZbyvaMJ.SetIsFormatted(true);
        speZbyvaMJ.SetDecimalDigits(4);
        speZbyvaMJ.SetDecimalSeparator(StringResources.GetString(-1775816275));
        speZbyvaMJ.SetGroupSeparator(StringResources.GetString(-1775816299));
        speZbyvaMJ.SetValue(new decimal(new int[] { 10000, 0, 0, 262144 }));
        speZbyvaMJ.Dock = DockStyle.Fill;
        speZbyvaMJ.Location = new Point(543, 22);
        speZbyvaMJ.Margin = new Padding(0);
        speZbyvaMJ.SetMaxValue(StringResources.GetString(-1775816137));
        speZbyvaMJ.SetMinValue(StringResources.GetString(-1775816315));
        speZbyvaMJ.Name = StringResources.GetString(-1776048145);
        speZbyvaMJ.ApplyValue(new decimal(new int[] { 10000, 0, 0, 262144 }));
        speZbyvaMJ.Size = new Size(128, 23);
        speZbyvaMJ.TabIndex = 20;
        speZbyvaMJ.Text = StringResources.GetString(-1776048164);
        speZbyvaMJ.TextAlign = HorizontalAlignment.Right;
        speZbyvaMJ.TextChanged += new EventHandler(speZbyvaMJ_EditValueChanged);
        //
        // lblStavVazby
        //
        lblStavVazby.AutoSize = true;
        lblStavVazby.Dock = DockStyle.Fill;
        lblStavVazby.Location = new Point(0, 0);
        lblStavVazby.Margin = new Padding(0);
        lblStavVazby.Name = StringResources.GetString(-1776048191);
        tlpZbyvaMJ.SetRowSpan(lblStavVazby, 2);
        lblStavVazby.Size = new Size(543, 45);
        lblStavVazby.TabIndex = 55;
        lblStavVazby.Text = StringResources.GetString(-1775815831);
        lblStavVazby.TextAlign = ContentAlignment.BottomLeft;
        //
        // lblTextMJ
        //
        lblTextMJ.AutoSize = true;
        lblTextMJ.Location = new Point(150, 27);
        lblTextMJ.Name = StringResources.GetString(-1775879736);
        lblTextMJ.Size = new Size(54, 15);
        lblTextMJ.TabIndex = 54;
        lblTextMJ.Text = StringResources.GetString(-1775879752);
        //
        // txtTextMJ
        //
        txtTextMJ.Font = new Font(StringResources.GetString(-1775816343), 9F);
        txtTextMJ.Location = new Point(150, 44);
        txtTextMJ.MaxLength = 10;
        txtTextMJ.Name = StringResources.GetString(-1775879719);
        txtTextMJ.Size = new Size(61, 23);
        txtTextMJ.TabIndex = 19;
        //
        // sleMnozstvi
        //
        sleMnozstvi.SetIsFormatted(true);
        sleMnozstvi.SetDecimalDigits(4);
        sleMnozstvi.SetDecimalSeparator(StringResources.GetString(-1775816275));
        sleMnozstvi.SetGroupSeparator(StringResources.GetString(-1775816299));
        sleMnozstvi.SetValue(new decimal(new int[] { 10000, 0, 0, 262144 }));
        sleMnozstvi.Location = new Point(14, 44);
        sleMnozstvi.SetMaxValue(StringResources.GetString(-1775816137));
        sleMnozstvi.SetMinValue(StringResources.GetString(-1775816315));
        sleMnozstvi.Name = StringResources.GetString(-1775888593);
        sleMnozstvi.ApplyValue(new decimal(new int[] { 10000, 0, 0, 262144 }));
        sleMnozstvi.Size = new Size(128, 23);
        sleMnozstvi.TabIndex = 18;
        sleMnozstvi.Text = StringResources.GetString(-1776048164);
        sleMnozstvi.TextAlign = HorizontalAlignment.Right;
        sleMnozstvi.TextChanged += new EventHandler(sleMnozstvi_EditValueChanged);
        //
        // lblMnozstvi
        //
        lblMnozstvi.AutoSize = true;
        lblMnozstvi.Location = new Point(14, 25);
        lblMnozstvi.Name = StringResources.GetString(-1775888387);
        lblMnozstvi.Size = new Size(45, 15);
        lblMnozstvi.TabIndex = 42;
        lblMnozstvi.Text = StringResources.GetString(-1776048198);
        //
        // headerMnozstvi
        //
        headerMnozstvi.SetText(StringResources.GetString(-1776048233));
        headerMnozstvi.Location = new Point(7, 2);
        headerMnozstvi.Margin = new Padding(5);
        headerMnozstvi.Name = StringResources.GetString(-1775819807);
        headerMnozstvi.Size = new Size(888, 21);
        headerMnozstvi.TabIndex = 22;
        headerMnozstvi.TabStop = false;
        //
        // panelPopis
        //
        panelPopis.Controls.Add(tlpPoznamka);
        panelPopis.Controls.Add(btnEditCenik);
        panelPopis.Controls.Add(txtKodPolozky);
        panelPopis.Controls.Add(lblKodPolozky);
        panelPopis.Controls.Add(txtPlu);
        panelPopis.Controls.Add(lblKatalog4);
        panelPopis.Controls.Add(lblKatalog3);
        panelPopis.Controls.Add(lblKatalog2);
        panelPopis.Controls.Add(txtZkratka);
        panelPopis.Controls.Add(lblZkratka);
        panelPopis.Controls.Add(lblPlu);
        panelPopis.Controls.Add(txtCarovyKod);
        panelPopis.Controls.Add(lblCarovyKod);
        panelPopis.Controls.Add(lblPopis4);
        panelPopis.Controls.Add(lblPopis3);
        panelPopis.Controls.Add(lblPopis2);
        panelPopis.Controls.Add(txtKatalog4);
        panelPopis.Controls.Add(TextBoxPopis4);
        panelPopis.Controls.Add(txtKatalog3);
        panelPopis.Controls.Add(TextBoxPopis3);
        panelPopis.Controls.Add(txtKatalog2);
        panelPopis.Controls.Add(TextBoxPopis2);
        panelPopis.Controls.Add(txtKatalog);
        panelPopis.Controls.Add(lblKatalog);
        panelPopis.Controls.Add(TextBoxPopis);
        panelPopis.Controls.Add(lblPopis);
        panelPopis.Controls.Add(headerPolozka);
        panelPopis.Dock = DockStyle.Top;
        panelPopis.Location = new Point(3, 3);
        panelPopis.Name = StringResources.GetString(-1775880458);
        panelPopis.Size = new Size(902, 247);
        panelPopis.TabIndex = 0;
        //
        // tlpPoznamka
        //
        tlpPoznamka.ColumnCount = 1;
        tlpPoznamka.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tlpPoznamka.Controls.Add(lblIdentifikatory, 0, 2);
        tlpPoznamka.Controls.Add(Identifikatory, 0, 3);
        tlpPoznamka.Controls.Add(TextBoxPozn, 0, 1);
        tlpPoznamka.Controls.Add(lblPoznamka, 0, 0);
        tlpPoznamka.Location = new Point(365, 92);
        tlpPoznamka.Name = StringResources.GetString(-1775802838);
        tlpPoznamka.RowCount = 4;
        tlpPoznamka.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
        tlpPoznamka.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tlpPoznamka.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
        tlpPoznamka.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
        tlpPoznamka.Size = new Size(532, 153);
        tlpPoznamka.TabIndex = 12;
        //
        // lblIdentifikatory
        //
        lblIdentifikatory.AutoSize = true;
        lblIdentifikatory.Location = new Point(3, 107);
        lblIdentifikatory.Name = StringResources.GetString(-1775880474);
        lblIdentifikatory.Padding = new Padding(0, 3, 0, 0);
        lblIdentifikatory.Size = new Size(77, 18);
        lblIdentifikatory.TabIndex = 54;
        lblIdentifikatory.Text = StringResources.GetString(-1775880469);
        //
        // Identifikatory
        //
        Identifikatory.Dock = DockStyle.Fill;
        Identifikatory.SetPath(string.Empty);
        Identifikatory.SetReadOnly(true);
        Identifikatory.Font = new Font(StringResources.GetString(-1775816343), 9F);
        Identifikatory.Location = new Point(3, 128);
        Identifikatory.MaximumSize = new Size(2333, 23);
        Identifikatory.SetMaxLength(0);
        Identifikatory.Name = StringResources.GetString(-1775880508);
        Identifikatory.SetBrowseEnabled(true);
        Identifikatory.SetButtonImage((Image)resources.GetObject(StringResources.GetString(-1775880513)));
        Identifikatory.Size = new Size(526, 22);
        Identifikatory.TabIndex = 15;
        Identifikatory.SetToolTipText(null);
        Identifikatory.AddBrowseRequested(new EventHandler(buttonEditIdentifiers_Click));
        //
        // TextBoxPozn
        //
        TextBoxPozn.Dock = DockStyle.Fill;
        TextBoxPozn.Location = new Point(0, 18);
        TextBoxPozn.Margin = new Padding(0);
        TextBoxPozn.MaxLength = 0;
        TextBoxPozn.Multiline = true;
        TextBoxPozn.Name = StringResources.GetString(-1775821697);
        TextBoxPozn.ScrollBars = ScrollBars.Vertical;
        TextBoxPozn.Size = new Size(532, 89);
        TextBoxPozn.TabIndex = 9;
        //
        // lblPoznamka
        //
        lblPoznamka.AutoSize = true;
        lblPoznamka.Location = new Point(3, 0);
        lblPoznamka.Name = StringResources.GetString(-1775810801);
        lblPoznamka.Size = new Size(62, 15);
        lblPoznamka.TabIndex = 46;
        lblPoznamka.Text = StringResources.GetString(-1775821716);
        //
        // btnEditCenik
        //
        btnEditCenik.Image = (Image)resources.GetObject(StringResources.GetString(-1776048542));
        btnEditCenik.ImageAlign = ContentAlignment.MiddleLeft;
        btnEditCenik.Location = new Point(237, 219);
        btnEditCenik.Name = StringResources.GetString(-1776048569);
        btnEditCenik.Size = new Size(124, 28);
        btnEditCenik.TabIndex = 121;
        btnEditCenik.TabStop = false;
        btnEditCenik.Text = StringResources.GetString(-1776048578);
        ttpTooltip.SetToolTip(btnEditCenik, StringResources.GetString(-1776048599));
        btnEditCenik.UseVisualStyleBackColor = true;
        btnEditCenik.Click += new EventHandler(btnEditCenik_Click);
        //
        // txtKodPolozky
        //
        txtKodPolozky.Font = new Font(StringResources.GetString(-1775816343), 9F);
        txtKodPolozky.Location = new Point(237, 177);
        txtKodPolozky.MaxLength = 10;
        txtKodPolozky.Name = StringResources.GetString(-1775965608);
        txtKodPolozky.Size = new Size(123, 23);
        txtKodPolozky.TabIndex = 11;
        //
        // lblKodPolozky
        //
        lblKodPolozky.AutoSize = true;
        lblKodPolozky.Location = new Point(237, 159);
        lblKodPolozky.Name = StringResources.GetString(-1776048386);
        lblKodPolozky.Size = new Size(118, 15);
        lblKodPolozky.TabIndex = 59;
        lblKodPolozky.Text = StringResources.GetString(-1776025152);
        //
        // txtPlu
        //
        txtPlu.Font = new Font(StringResources.GetString(-1775816343), 9F);
        txtPlu.Location = new Point(696, 44);
        txtPlu.MaxLength = 10;
        txtPlu.Name = StringResources.GetString(-1775878679);
        txtPlu.Size = new Size(198, 23);
        txtPlu.TabIndex = 1;
        //
        // lblKatalog4
        //
        lblKatalog4.AutoSize = true;
        lblKatalog4.ForeColor = Color.Blue;
        lblKatalog4.Location = new Point(242, 135);
        lblKatalog4.Name = StringResources.GetString(-1775879896);
        lblKatalog4.Size = new Size(20, 15);
        lblKatalog4.TabIndex = 57;
        lblKatalog4.Text = StringResources.GetString(-1775879930);
        //
        // lblKatalog3
        //
        lblKatalog3.AutoSize = true;
        lblKatalog3.ForeColor = Color.Blue;
        lblKatalog3.Location = new Point(18, 135);
        lblKatalog3.Name = StringResources.GetString(-1775879921);
        lblKatalog3.Size = new Size(20, 15);
        lblKatalog3.TabIndex = 56;
        lblKatalog3.Text = StringResources.GetString(-1775879683);
        //
        // lblKatalog2
        //
        lblKatalog2.AutoSize = true;
        lblKatalog2.ForeColor = Color.Blue;
        lblKatalog2.Location = new Point(242, 113);
        lblKatalog2.Name = StringResources.GetString(-1775879710);
        lblKatalog2.Size = new Size(20, 15);
        lblKatalog2.TabIndex = 55;
        lblKatalog2.Text = StringResources.GetString(-1775879728);
        //
        // txtZkratka
        //
        txtZkratka.Font = new Font(StringResources.GetString(-1775816343), 9F);
        txtZkratka.Location = new Point(14, 220);
        txtZkratka.MaxLength = 20;
        txtZkratka.Name = StringResources.GetString(-1775879765);
        txtZkratka.Size = new Size(216, 23);
        txtZkratka.TabIndex = 12;
        //
        // lblZkratka
        //
        lblZkratka.AutoSize = true;
        lblZkratka.Location = new Point(14, 202);
        lblZkratka.Name = StringResources.GetString(-1775879781);
        lblZkratka.Size = new Size(46, 15);
        lblZkratka.TabIndex = 49;
        lblZkratka.Text = StringResources.GetString(-1775816740);
        //
        // lblPlu
        //
        lblPlu.AutoSize = true;
        lblPlu.Location = new Point(696, 25);
        lblPlu.Name = StringResources.GetString(-1775880123);
        lblPlu.Size = new Size(51, 15);
        lblPlu.TabIndex = 43;
        lblPlu.Text = StringResources.GetString(-1775778238);
        //
        // txtCarovyKod
        //
        txtCarovyKod.Font = new Font(StringResources.GetString(-1775816343), 9F);
        txtCarovyKod.Location = new Point(14, 177);
        txtCarovyKod.MaxLength = 20;
        txtCarovyKod.Name = StringResources.GetString(-1775880138);
        txtCarovyKod.Size = new Size(216, 23);
        txtCarovyKod.TabIndex = 10;
        //
        // lblCarovyKod
        //
        lblCarovyKod.AutoSize = true;
        lblCarovyKod.Location = new Point(14, 159);
        lblCarovyKod.Name = StringResources.GetString(-1775880156);
        lblCarovyKod.Size = new Size(67, 15);
        lblCarovyKod.TabIndex = 41;
        lblCarovyKod.Text = StringResources.GetString(-1775778193);
        //
        // lblPopis4
        //
        lblPopis4.AutoSize = true;
        lblPopis4.Location = new Point(592, 69);
        lblPopis4.Name = StringResources.GetString(-1775880173);
        lblPopis4.Size = new Size(20, 15);
        lblPopis4.TabIndex = 40;
        lblPopis4.Text = StringResources.GetString(-1775879930);
        //
        // lblPopis3
        //
        lblPopis3.AutoSize = true;
        lblPopis3.Location = new Point(305, 69);
        lblPopis3.Name = StringResources.GetString(-1775880183);
        lblPopis3.Size = new Size(20, 15);
        lblPopis3.TabIndex = 39;
        lblPopis3.Text = StringResources.GetString(-1775879683);
        //
        // lblPopis2
        //
        lblPopis2.AutoSize = true;
        lblPopis2.Location = new Point(18, 69);
        lblPopis2.Name = StringResources.GetString(-1775879953);
        lblPopis2.Size = new Size(20, 15);
        lblPopis2.TabIndex = 38;
        lblPopis2.Text = StringResources.GetString(-1775879728);
        //
        // txtKatalog4
        //
        txtKatalog4.Font = new Font(StringResources.GetString(-1775816343), 9F);
        txtKatalog4.Location = new Point(265, 132);
        txtKatalog4.MaxLength = 20;
        txtKatalog4.Name = StringResources.GetString(-1775879969);
        txtKatalog4.Size = new Size(95, 23);
        txtKatalog4.TabIndex = 8;
        //
        // TextBoxPopis4
        //
        TextBoxPopis4.Font = new Font(StringResources.GetString(-1775816343), 9F);
        TextBoxPopis4.Location = new Point(615, 66);
        TextBoxPopis4.MaxLength = 100;
        TextBoxPopis4.Name = StringResources.GetString(-1775879988);
        TextBoxPopis4.Size = new Size(279, 23);
        TextBoxPopis4.TabIndex = 4;
        //
        // txtKatalog3
        //
        txtKatalog3.Font = new Font(StringResources.GetString(-1775816343), 9F);
        txtKatalog3.Location = new Point(41, 132);
        txtKatalog3.MaxLength = 20;
        txtKatalog3.Name = StringResources.GetString(-1775880001);
        txtKatalog3.Size = new Size(189, 23);
        txtKatalog3.TabIndex = 7;
        //
        // TextBoxPopis3
        //
        TextBoxPopis3.Font = new Font(StringResources.GetString(-1775816343), 9F);
        TextBoxPopis3.Location = new Point(328, 66);
        TextBoxPopis3.MaxLength = 100;
        TextBoxPopis3.Name = StringResources.GetString(-1775880020);
        TextBoxPopis3.Size = new Size(256, 23);
        TextBoxPopis3.TabIndex = 3;
        //
        // txtKatalog2
        //
        txtKatalog2.Font = new Font(StringResources.GetString(-1775816343), 9F);
        txtKatalog2.Location = new Point(265, 110);
        txtKatalog2.MaxLength = 20;
        txtKatalog2.Name = StringResources.GetString(-1775880033);
        txtKatalog2.Size = new Size(95, 23);
        txtKatalog2.TabIndex = 6;
        //
        // TextBoxPopis2
        //
        TextBoxPopis2.Font = new Font(StringResources.GetString(-1775816343), 9F);
        TextBoxPopis2.Location = new Point(41, 66);
        TextBoxPopis2.MaxLength = 100;
        TextBoxPopis2.Name = StringResources.GetString(-1775880052);
        TextBoxPopis2.Size = new Size(256, 23);
        TextBoxPopis2.TabIndex = 2;
        //
        // txtKatalog
        //
        txtKatalog.Font = new Font(StringResources.GetString(-1775816343), 9F);
        txtKatalog.Location = new Point(14, 110);
        txtKatalog.MaxLength = 20;
        txtKatalog.Name = StringResources.GetString(-1775879297);
        txtKatalog.Size = new Size(216, 23);
        txtKatalog.TabIndex = 5;
        //
        // lblKatalog
        //
        lblKatalog.AutoSize = true;
        lblKatalog.ForeColor = Color.Blue;
        lblKatalog.Location = new Point(14, 92);
        lblKatalog.Name = StringResources.GetString(-1775879313);
        lblKatalog.Size = new Size(116, 15);
        lblKatalog.TabIndex = 25;
        lblKatalog.Text = StringResources.GetString(-1775879332);
        //
        // TextBoxPopis
        //
        TextBoxPopis.Font = new Font(StringResources.GetString(-1775816343), 9F);
        TextBoxPopis.Location = new Point(14, 44);
        TextBoxPopis.MaxLength = 100;
        TextBoxPopis.Name = StringResources.GetString(-1775879391);
        TextBoxPopis.Size = new Size(675, 23);
        TextBoxPopis.TabIndex = 0;
        //
        // lblPopis
        //
        lblPopis.AutoSize = true;
        lblPopis.Location = new Point(14, 25);
        lblPopis.Name = StringResources.GetString(-1775879405);
        lblPopis.Size = new Size(83, 15);
        lblPopis.TabIndex = 23;
        lblPopis.Text = StringResources.GetString(-1775804206);
        //
        // headerPolozka
        //
        headerPolozka.SetText(StringResources.GetString(-1775879422));
        headerPolozka.Location = new Point(7, 2);
        headerPolozka.Margin = new Padding(5);
        headerPolozka.Name = StringResources.GetString(-1775879170);
        headerPolozka.Size = new Size(888, 21);
        headerPolozka.TabIndex = 21;
        headerPolozka.TabStop = false;
        //
        // tpNadpisTextPolozka
        //
        tpNadpisTextPolozka.BackColor = SystemColors.Control;
        tpNadpisTextPolozka.Controls.Add(panelNadpisText);
        tpNadpisTextPolozka.Location = new Point(4, 5);
        tpNadpisTextPolozka.Name = StringResources.GetString(-1776048406);
        tpNadpisTextPolozka.Padding = new Padding(3);
        tpNadpisTextPolozka.Size = new Size(908, 595);
        tpNadpisTextPolozka.TabIndex = 1;
        tpNadpisTextPolozka.Text = StringResources.GetString(-1776048441);
        //
        // panelNadpisText
        //
        panelNadpisText.Controls.Add(txtNazevNadpisovaTextova);
        panelNadpisText.Controls.Add(pbIconPolozka);
        panelNadpisText.Controls.Add(lblPoznamkaTextp);
        panelNadpisText.Controls.Add(TextBoxPoznamkaTextp);
        panelNadpisText.Controls.Add(headerNadpisText);
        panelNadpisText.Dock = DockStyle.Fill;
        panelNadpisText.Location = new Point(3, 3);
        panelNadpisText.Name = StringResources.GetString(-1776048439);
        panelNadpisText.Size = new Size(902, 589);
        panelNadpisText.TabIndex = 5;
        //
        // txtNazevNadpisovaTextova
        //
        txtNazevNadpisovaTextova.SetPath(string.Empty);
        txtNazevNadpisovaTextova.SetReadOnly(false);
        txtNazevNadpisovaTextova.Font = new Font(StringResources.GetString(-1775816343), 9F);
        txtNazevNadpisovaTextova.Location = new Point(35, 25);
        txtNazevNadpisovaTextova.MaximumSize = new Size(2333, 23);
        txtNazevNadpisovaTextova.SetMaxLength(100);
        txtNazevNadpisovaTextova.Name = StringResources.GetString(-1776048477);
        txtNazevNadpisovaTextova.SetBrowseEnabled(true);
        txtNazevNadpisovaTextova.SetButtonImage((Image)resources.GetObject(StringResources.GetString(-1776048484)));
        txtNazevNadpisovaTextova.Size = new Size(834, 23);
        txtNazevNadpisovaTextova.TabIndex = 48;
        txtNazevNadpisovaTextova.SetToolTipText(StringResources.GetString(-1776047769));
        txtNazevNadpisovaTextova.AddBrowseRequested(new EventHandler(buttonNewPlainText_Click));
        //
        // pbIconPolozka
        //
        pbIconPolozka.Location = new Point(14, 27);
        pbIconPolozka.Name = StringResources.GetString(-1776047838);
        pbIconPolozka.Size = new Size(19, 18);
        pbIconPolozka.TabIndex = 47;
        pbIconPolozka.TabStop = false;
        //
        // lblPoznamkaTextp
        //
        lblPoznamkaTextp.AutoSize = true;
        lblPoznamkaTextp.Location = new Point(14, 52);
        lblPoznamkaTextp.Name = StringResources.GetString(-1776047842);
        lblPoznamkaTextp.Size = new Size(62, 15);
        lblPoznamkaTextp.TabIndex = 46;
        lblPoznamkaTextp.Text = StringResources.GetString(-1775821716);
        //
        // TextBoxPoznamkaTextp
        //
        TextBoxPoznamkaTextp.Location = new Point(14, 70);
        TextBoxPoznamkaTextp.MaxLength = 0;
        TextBoxPoznamkaTextp.Multiline = true;
        TextBoxPoznamkaTextp.Name = StringResources.GetString(-1776047621);
        TextBoxPoznamkaTextp.ScrollBars = ScrollBars.Vertical;
        TextBoxPoznamkaTextp.Size = new Size(854, 196);
        TextBoxPoznamkaTextp.TabIndex = 1;
        //
        // headerNadpisText
        //
        headerNadpisText.SetText(StringResources.GetString(-1775815831));
        headerNadpisText.Location = new Point(7, 2);
        headerNadpisText.Margin = new Padding(5);
        headerNadpisText.Name = StringResources.GetString(-1776047652);
        headerNadpisText.Size = new Size(863, 21);
        headerNadpisText.TabIndex = 21;
        headerNadpisText.TabStop = false;
        //
        // cmsCenoveHladiny
        //
        cmsCenoveHladiny.Name = StringResources.GetString(-1776047696);
        cmsCenoveHladiny.Size = new Size(61, 4);
        //
        // PriceItemForm
        //
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(916, 629);
        Controls.Add(tcMain);
        Margin = new Padding(5);
        Name = StringResources.GetString(-1776047701);
        Text = StringResources.GetString(-1776047701);
        Controls.SetChildIndex(tcMain, 0);
        tcMain.ResumeLayout(false);
        tpCenikovaPolozka.ResumeLayout(false);
        panelCeny.ResumeLayout(false);
        panelCeny.PerformLayout();
        tlpSleva.ResumeLayout(false);
        tlpSleva.PerformLayout();
        tlpProdejniCena.ResumeLayout(false);
        tlpProdejniCena.PerformLayout();
        tlpNakupniCena.ResumeLayout(false);
        tlpNakupniCena.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)pbUzamknuto).EndInit();
        gbZisk.ResumeLayout(false);
        gbZisk.PerformLayout();
        gbProdejniCeny.ResumeLayout(false);
        tlpProdejniCenyCelkem.ResumeLayout(false);
        tlpProdejniCenyCelkem.PerformLayout();
        panelMnozstvi.ResumeLayout(false);
        panelMnozstvi.PerformLayout();
        tlpZbyvaMJ.ResumeLayout(false);
        tlpZbyvaMJ.PerformLayout();
        panelPopis.ResumeLayout(false);
        panelPopis.PerformLayout();
        tlpPoznamka.ResumeLayout(false);
        tlpPoznamka.PerformLayout();
        tpNadpisTextPolozka.ResumeLayout(false);
        panelNadpisText.ResumeLayout(false);
        panelNadpisText.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)pbIconPolozka).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
