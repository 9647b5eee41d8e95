/*
 * A WinForms user control that shows one document's totals in a five-column, ten-row table. The
 * top two rows hold the discount amounts, followed by rows for the purchase, net, gross and profit
 * totals. The caller assigns CurrentBaseDoklad and DomaciMenaPreview and then calls RefreshData.
 * RefreshData reads the document's amounts, choosing the _DM variants when the preview flag is
 * set. It formats them as text and shows or hides rows according to the user's purchase-price
 * permission, a nonzero discount, and whether the current firm is a VAT payer (PlatceDPH).
 * SetProfitColor then colours the profit row by its sign.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

sealed class DocumentTotalsPanel : UserControl
{
    private System.ComponentModel.IContainer components;
    private Label lblPurchaseCaption;
    private Label lblPurchaseTotal;
    private Label lblPurchaseCurrency;
    private Label lblNetCaption;
    private Label lblNetCurrency;
    private Label lblNetTotal;
    private Label lblGrossCurrency;
    private Label lblGrossTotal;
    private Label lblGrossCaption;
    private Label lblProfitCurrency;
    private Label lblProfitTotal;
    private Label lblProfitCaption;
    private Label lblDiscountCaption;
    private Label lblNetBeforeDiscount;
    private Label lblNetBeforeDiscountCaption;
    private Label lblDiscountVatRate;
    private Label lblDiscountGross;
    private Label lblDiscountVatCaption;
    private Label lblDiscountNet;
    private Label lblNetVatRate;
    private Label lblGrossBeforeDiscount;
    private Label lblNetVatCaption;
    private TableLayoutPanel tableMain;

    /// <summary>
    /// Document whose totals are shown. RefreshData reads it and its BaseApplication without null
    /// checks, so it must be assigned before any refresh.
    /// </summary>
    private CommercialDocument currentDocument;

    /// <summary>
    /// When true, RefreshData reads every amount from its _DM variant and passes true to
    /// GetCurrencySymbol, so values and currency labels switch together.
    /// </summary>
    private bool domesticCurrencyPreview;
    public DocumentTotalsPanel()
    {
        // This call is required by the Windows Form Designer.
        InitializeComponent();
    }

    /// <summary>
    /// Only stores the document; the labels change only when RefreshData is called afterwards.
    /// </summary>
    public CommercialDocument CurrentBaseDoklad
    {
        get
        {
            return currentDocument;
        }

        set
        {
            currentDocument = value;
        }
    }

    /// <summary>
    /// Only stores the flag; call RefreshData afterwards to redraw the amounts in the chosen
    /// currency.
    /// </summary>
    public bool DomaciMenaPreview
    {
        get
        {
            return domesticCurrencyPreview;
        }
        set
        {
            domesticCurrencyPreview = value;
        }
    }

    // Refresh data in user control
    public void RefreshData()
    {
        // Check for visibility of purchase columns
        UpdatePurchaseVisibility();

        /* Visibility of discount rows */
        bool hasDiscount = CurrentBaseDoklad.VyseSlevyBDPHCelkem != 0;
        // These ten labels make up table rows 0 and 1, and all are reset on every call. That reset
        // lets the VAT-payer block below hide some of them without leaving them hidden on a later
        // refresh.
        lblNetBeforeDiscountCaption.Visible = hasDiscount;
        lblDiscountCaption.Visible = hasDiscount;
        lblNetBeforeDiscount.Visible = hasDiscount;
        lblDiscountNet.Visible = hasDiscount;
        lblNetVatCaption.Visible = hasDiscount;
        lblDiscountVatCaption.Visible = hasDiscount;
        lblGrossBeforeDiscount.Visible = hasDiscount;
        lblDiscountGross.Visible = hasDiscount;
        lblNetVatRate.Visible = hasDiscount;
        lblDiscountVatRate.Visible = hasDiscount;

        /* Discount section */
        if (hasDiscount)
        {
            // Captions embed the same currency symbol as the amounts. For example, the first
            // caption reads "Zaloha X DPH z celkové částky:" with X from GetCurrencySymbol.
            lblNetBeforeDiscountCaption.Text = string.Format("Zaloha {0} DPH z celkové částky:", CurrentBaseDoklad.GetCurrencySymbol(DomaciMenaPreview));
            lblNetBeforeDiscount.Text = (!DomaciMenaPreview ? CurrentBaseDoklad.ProdejniCenaBDPHCelkemPredSlevou : CurrentBaseDoklad.ProdejniCenaBDPHCelkemPredSlevou_DM).ToString("#,##0.00");
            lblGrossBeforeDiscount.Text = (!DomaciMenaPreview ? CurrentBaseDoklad.ProdejniCenaSDPHCelkemPredSlevou : CurrentBaseDoklad.ProdejniCenaSDPHCelkemPredSlevou_DM).ToString("#,##0.00");

            lblDiscountCaption.Text = string.Format("Zaloha {0} DPH:", CurrentBaseDoklad.GetCurrencySymbol(DomaciMenaPreview));
            lblDiscountNet.Text = (!DomaciMenaPreview ? CurrentBaseDoklad.VyseSlevyBDPHCelkem : CurrentBaseDoklad.VyseSlevyBDPHCelkem_DM).ToString("#,##0.00");
            lblDiscountGross.Text = (!DomaciMenaPreview ? CurrentBaseDoklad.VyseSlevySDPHCelkem : CurrentBaseDoklad.VyseSlevySDPHCelkem_DM).ToString("#,##0.00");
            // For a firm that is not a VAT payer, the net amounts and VAT cells of rows 0 and 1
            // are hidden. Only the two captions and the gross column stay visible.
            if (!CurrentBaseDoklad.BaseApplication.CurrentFirma.PlatceDPH)
            {
                lblNetBeforeDiscount.Visible = false;
                lblNetVatCaption.Visible = false;
                lblDiscountNet.Visible = false;
                lblDiscountVatCaption.Visible = false;
                lblNetVatRate.Visible = false;
                lblDiscountVatRate.Visible = false;
            }
        }

        /* Data section */
        lblPurchaseCaption.Text = CurrentBaseDoklad.BaseApplication.CurrentFirma.PlatceDPH ? "Celkem bez daně:" : "Celkem:";
        // ToString("#,##0.00") uses the current culture's separators, so 1234.5 shows as 1,234.50
        // under en-US and 0 shows as 0.00.
        lblPurchaseTotal.Text = DomaciMenaPreview ? CurrentBaseDoklad.NakupniCenaBDPHCelkem_DM.ToString("#,##0.00") : CurrentBaseDoklad.NakupniCenaBDPHCelkem.ToString("#,##0.00");
        lblPurchaseCurrency.Text = CurrentBaseDoklad.GetCurrencySymbol(DomaciMenaPreview);
        lblNetTotal.Text = DomaciMenaPreview ? CurrentBaseDoklad.CelkemBDPH_DM.ToString("#,##0.00") : CurrentBaseDoklad.CelkemBDPH.ToString("#,##0.00");
        lblNetCurrency.Text = CurrentBaseDoklad.GetCurrencySymbol(DomaciMenaPreview);
        // Without VAT, the net row is hidden, and both the purchase and gross captions read
        // "Celkem:".
        if (!CurrentBaseDoklad.BaseApplication.CurrentFirma.PlatceDPH)
        {
            lblNetCaption.Visible = false;
            lblNetTotal.Visible = false;
            lblNetCurrency.Visible = false;
        }
        lblGrossCaption.Text = CurrentBaseDoklad.BaseApplication.CurrentFirma.PlatceDPH ? "Celkem včetně DPH:" : "Celkem:";
        lblGrossTotal.Text = DomaciMenaPreview ? CurrentBaseDoklad.CelkemSDPH_DM.ToString("#,##0.00") : CurrentBaseDoklad.CelkemSDPH.ToString("#,##0.00");
        lblGrossCurrency.Text = CurrentBaseDoklad.GetCurrencySymbol(DomaciMenaPreview);
        // The same value chosen here is both displayed and passed to SetProfitColor, so the colour
        // always matches the shown number.
        decimal profit = DomaciMenaPreview ? CurrentBaseDoklad.ZiskCelkem_DM : CurrentBaseDoklad.ZiskCelkem;
        lblProfitTotal.Text = profit.ToString("#,##0.00");
        lblProfitCurrency.Text = CurrentBaseDoklad.GetCurrencySymbol(DomaciMenaPreview);
        SetProfitColor(profit);

    }

    /// <summary>
    /// Hides or shows both the purchase row and the profit row by the user's AllowNakupniCena flag.
    /// RefreshData still fills their text when they are hidden.
    /// </summary>
    private void UpdatePurchaseVisibility()
    {
        bool allowPurchasePrice = CurrentBaseDoklad.BaseApplication.CurrentUser.AllowNakupniCena;
        lblPurchaseCaption.Visible = allowPurchasePrice;
        lblPurchaseTotal.Visible = allowPurchasePrice;
        lblPurchaseCurrency.Visible = allowPurchasePrice;

        lblProfitCaption.Visible = allowPurchasePrice;
        lblProfitTotal.Visible = allowPurchasePrice;
        lblProfitCurrency.Visible = allowPurchasePrice;

    }

    // Set profit color
    private void SetProfitColor(decimal profit)
    {
        // Recolours the background of all three profit labels by the profit's sign. For example, 0
        // stays gray as in the designer, 12.50 turns green (0,145,72), and -3 turns red (187,0,0).
        var color = Color.Gray;
        if (profit == 0)
        {
            color = Color.Gray;
        }
        else if (profit > 0)
        {
            color = Color.FromArgb(0, 145, 72);
        }
        else
        {
            color = Color.FromArgb(187, 0, 0);
        }

        lblProfitCaption.BackColor = color;
        lblProfitTotal.BackColor = color;
        lblProfitCurrency.BackColor = color;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // The components container is disposed only on explicit disposal and only when it was
        // created. base.Dispose then disposes the child controls, including tableMain and its
        // labels.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.lblDiscountVatRate = new System.Windows.Forms.Label();
        this.lblDiscountGross = new System.Windows.Forms.Label();
        this.lblDiscountVatCaption = new System.Windows.Forms.Label();
        this.lblDiscountNet = new System.Windows.Forms.Label();
        this.lblNetVatRate = new System.Windows.Forms.Label();
        this.lblGrossBeforeDiscount = new System.Windows.Forms.Label();
        this.lblNetVatCaption = new System.Windows.Forms.Label();
        this.lblDiscountCaption = new System.Windows.Forms.Label();
        this.lblNetBeforeDiscount = new System.Windows.Forms.Label();
        this.lblNetBeforeDiscountCaption = new System.Windows.Forms.Label();
        this.lblProfitCurrency = new System.Windows.Forms.Label();
        this.lblProfitTotal = new System.Windows.Forms.Label();
        this.lblProfitCaption = new System.Windows.Forms.Label();
        this.lblGrossCurrency = new System.Windows.Forms.Label();
        this.lblGrossTotal = new System.Windows.Forms.Label();
        this.lblGrossCaption = new System.Windows.Forms.Label();
        this.lblNetCurrency = new System.Windows.Forms.Label();
        this.lblNetTotal = new System.Windows.Forms.Label();
        this.lblNetCaption = new System.Windows.Forms.Label();
        this.lblPurchaseCurrency = new System.Windows.Forms.Label();
        this.lblPurchaseTotal = new System.Windows.Forms.Label();
        this.lblPurchaseCaption = new System.Windows.Forms.Label();
        this.tableMain = new System.Windows.Forms.TableLayoutPanel();
        this.tableMain.SuspendLayout();
        this.SuspendLayout();
        // 
        // lblDiscountVatRate
        // 
        this.lblDiscountVatRate.AutoSize = true;
        this.lblDiscountVatRate.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblDiscountVatRate.ForeColor = System.Drawing.Color.MediumVioletRed;
        this.lblDiscountVatRate.Location = new System.Drawing.Point(366, 23);
        this.lblDiscountVatRate.Margin = new System.Windows.Forms.Padding(0);
        this.lblDiscountVatRate.Name = "elSazbaDPHSDPH";
        this.lblDiscountVatRate.Size = new System.Drawing.Size(49, 23);
        this.lblDiscountVatRate.TabIndex = 10;
        this.lblDiscountVatRate.Text = "21 %";
        this.lblDiscountVatRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblDiscountGross
        // 
        this.lblDiscountGross.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblDiscountGross.ForeColor = System.Drawing.Color.MediumVioletRed;
        this.lblDiscountGross.Location = new System.Drawing.Point(255, 23);
        this.lblDiscountGross.Margin = new System.Windows.Forms.Padding(0);
        this.lblDiscountGross.Name = "elCelkemSDPHPredSlevou";
        this.lblDiscountGross.Size = new System.Drawing.Size(111, 23);
        this.lblDiscountGross.TabIndex = 9;
        this.lblDiscountGross.Text = "2 000";
        this.lblDiscountGross.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lblDiscountVatCaption
        // 
        this.lblDiscountVatCaption.AutoSize = true;
        this.lblDiscountVatCaption.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblDiscountVatCaption.ForeColor = System.Drawing.Color.MediumVioletRed;
        this.lblDiscountVatCaption.Location = new System.Drawing.Point(188, 23);
        this.lblDiscountVatCaption.Margin = new System.Windows.Forms.Padding(0);
        this.lblDiscountVatCaption.Name = "elDPHSDPH";
        this.lblDiscountVatCaption.Size = new System.Drawing.Size(67, 23);
        this.lblDiscountVatCaption.TabIndex = 8;
        this.lblDiscountVatCaption.Text = "DPH 21%:";
        this.lblDiscountVatCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblDiscountNet
        // 
        this.lblDiscountNet.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblDiscountNet.ForeColor = System.Drawing.Color.MediumVioletRed;
        this.lblDiscountNet.Location = new System.Drawing.Point(88, 23);
        this.lblDiscountNet.Margin = new System.Windows.Forms.Padding(0);
        this.lblDiscountNet.Name = "elVyseSlevyBDPHCelkem";
        this.lblDiscountNet.Size = new System.Drawing.Size(100, 23);
        this.lblDiscountNet.TabIndex = 7;
        this.lblDiscountNet.Text = "2 000";
        this.lblDiscountNet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lblNetVatRate
        // 
        this.lblNetVatRate.AutoSize = true;
        this.lblNetVatRate.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblNetVatRate.ForeColor = System.Drawing.Color.Blue;
        this.lblNetVatRate.Location = new System.Drawing.Point(366, 0);
        this.lblNetVatRate.Margin = new System.Windows.Forms.Padding(0);
        this.lblNetVatRate.Name = "elSazbaDPHBDPH";
        this.lblNetVatRate.Size = new System.Drawing.Size(49, 23);
        this.lblNetVatRate.TabIndex = 6;
        this.lblNetVatRate.Text = "21 %";
        this.lblNetVatRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblGrossBeforeDiscount
        // 
        this.lblGrossBeforeDiscount.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblGrossBeforeDiscount.ForeColor = System.Drawing.Color.Blue;
        this.lblGrossBeforeDiscount.Location = new System.Drawing.Point(255, 0);
        this.lblGrossBeforeDiscount.Margin = new System.Windows.Forms.Padding(0);
        this.lblGrossBeforeDiscount.Name = "elCelkemBDPHPredSlevou";
        this.lblGrossBeforeDiscount.Size = new System.Drawing.Size(111, 23);
        this.lblGrossBeforeDiscount.TabIndex = 5;
        this.lblGrossBeforeDiscount.Text = "2 000";
        this.lblGrossBeforeDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lblNetVatCaption
        // 
        this.lblNetVatCaption.AutoSize = true;
        this.lblNetVatCaption.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblNetVatCaption.ForeColor = System.Drawing.Color.Blue;
        this.lblNetVatCaption.Location = new System.Drawing.Point(188, 0);
        this.lblNetVatCaption.Margin = new System.Windows.Forms.Padding(0);
        this.lblNetVatCaption.Name = "elDPHBDPH";
        this.lblNetVatCaption.Size = new System.Drawing.Size(67, 23);
        this.lblNetVatCaption.TabIndex = 4;
        this.lblNetVatCaption.Text = "DPH 21%:";
        this.lblNetVatCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblDiscountCaption
        // 
        this.lblDiscountCaption.AutoSize = true;
        this.lblDiscountCaption.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblDiscountCaption.ForeColor = System.Drawing.Color.MediumVioletRed;
        this.lblDiscountCaption.Location = new System.Drawing.Point(0, 23);
        this.lblDiscountCaption.Margin = new System.Windows.Forms.Padding(0);
        this.lblDiscountCaption.Name = "elTextZakladu";
        this.lblDiscountCaption.Size = new System.Drawing.Size(88, 23);
        this.lblDiscountCaption.TabIndex = 2;
        this.lblDiscountCaption.Text = "2 000";
        this.lblDiscountCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblNetBeforeDiscount
        // 
        this.lblNetBeforeDiscount.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblNetBeforeDiscount.ForeColor = System.Drawing.Color.Blue;
        this.lblNetBeforeDiscount.Location = new System.Drawing.Point(88, 0);
        this.lblNetBeforeDiscount.Margin = new System.Windows.Forms.Padding(0);
        this.lblNetBeforeDiscount.Name = "elTextDPH";
        this.lblNetBeforeDiscount.Size = new System.Drawing.Size(100, 23);
        this.lblNetBeforeDiscount.TabIndex = 1;
        this.lblNetBeforeDiscount.Text = "2 000";
        this.lblNetBeforeDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lblNetBeforeDiscountCaption
        // 
        this.lblNetBeforeDiscountCaption.AutoSize = true;
        this.lblNetBeforeDiscountCaption.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblNetBeforeDiscountCaption.ForeColor = System.Drawing.Color.Blue;
        this.lblNetBeforeDiscountCaption.Location = new System.Drawing.Point(0, 0);
        this.lblNetBeforeDiscountCaption.Margin = new System.Windows.Forms.Padding(0);
        this.lblNetBeforeDiscountCaption.Name = "elTextCelkemDPHPredSlevou";
        this.lblNetBeforeDiscountCaption.Size = new System.Drawing.Size(88, 23);
        this.lblNetBeforeDiscountCaption.TabIndex = 0;
        this.lblNetBeforeDiscountCaption.Text = "2 000";
        this.lblNetBeforeDiscountCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblProfitCurrency
        // 
        this.lblProfitCurrency.BackColor = System.Drawing.Color.Gray;
        this.lblProfitCurrency.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblProfitCurrency.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold);
        this.lblProfitCurrency.ForeColor = System.Drawing.Color.White;
        this.lblProfitCurrency.Location = new System.Drawing.Point(366, 122);
        this.lblProfitCurrency.Margin = new System.Windows.Forms.Padding(0);
        this.lblProfitCurrency.Name = "elZiskJWK";
        this.lblProfitCurrency.Size = new System.Drawing.Size(49, 23);
        this.lblProfitCurrency.TabIndex = 141;
        this.lblProfitCurrency.Text = "Kč";
        this.lblProfitCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblProfitTotal
        // 
        this.lblProfitTotal.BackColor = System.Drawing.Color.Gray;
        this.lblProfitTotal.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblProfitTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold);
        this.lblProfitTotal.ForeColor = System.Drawing.Color.White;
        this.lblProfitTotal.Location = new System.Drawing.Point(255, 122);
        this.lblProfitTotal.Margin = new System.Windows.Forms.Padding(0);
        this.lblProfitTotal.Name = "elZiskCelkem";
        this.lblProfitTotal.Size = new System.Drawing.Size(111, 23);
        this.lblProfitTotal.TabIndex = 140;
        this.lblProfitTotal.Text = "2 000";
        this.lblProfitTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lblProfitCaption
        // 
        this.lblProfitCaption.AutoSize = true;
        this.lblProfitCaption.BackColor = System.Drawing.Color.Gray;
        this.tableMain.SetColumnSpan(this.lblProfitCaption, 3);
        this.lblProfitCaption.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblProfitCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold);
        this.lblProfitCaption.ForeColor = System.Drawing.Color.White;
        this.lblProfitCaption.Location = new System.Drawing.Point(0, 122);
        this.lblProfitCaption.Margin = new System.Windows.Forms.Padding(0);
        this.lblProfitCaption.Name = "elTextZisk";
        this.lblProfitCaption.Size = new System.Drawing.Size(255, 23);
        this.lblProfitCaption.TabIndex = 139;
        this.lblProfitCaption.Text = "Zisk z dokladu:";
        this.lblProfitCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblGrossCurrency
        // 
        this.lblGrossCurrency.BackColor = System.Drawing.Color.FromArgb(((byte)(117)), ((byte)(164)), ((byte)(202)));
        this.lblGrossCurrency.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblGrossCurrency.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold);
        this.lblGrossCurrency.ForeColor = System.Drawing.Color.White;
        this.lblGrossCurrency.Location = new System.Drawing.Point(366, 98);
        this.lblGrossCurrency.Margin = new System.Windows.Forms.Padding(0);
        this.lblGrossCurrency.Name = "elCelkemSDPHMJ";
        this.lblGrossCurrency.Size = new System.Drawing.Size(49, 23);
        this.lblGrossCurrency.TabIndex = 136;
        this.lblGrossCurrency.Text = "Kč";
        this.lblGrossCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblGrossTotal
        // 
        this.lblGrossTotal.BackColor = System.Drawing.Color.FromArgb(((byte)(117)), ((byte)(164)), ((byte)(202)));
        this.lblGrossTotal.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblGrossTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold);
        this.lblGrossTotal.ForeColor = System.Drawing.Color.White;
        this.lblGrossTotal.Location = new System.Drawing.Point(255, 98);
        this.lblGrossTotal.Margin = new System.Windows.Forms.Padding(0);
        this.lblGrossTotal.Name = "elCelkemSDPH";
        this.lblGrossTotal.Size = new System.Drawing.Size(111, 23);
        this.lblGrossTotal.TabIndex = 135;
        this.lblGrossTotal.Text = "2 000";
        this.lblGrossTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lblGrossCaption
        // 
        this.lblGrossCaption.AutoSize = true;
        this.lblGrossCaption.BackColor = System.Drawing.Color.FromArgb(((byte)(117)), ((byte)(164)), ((byte)(202)));
        this.tableMain.SetColumnSpan(this.lblGrossCaption, 3);
        this.lblGrossCaption.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblGrossCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold);
        this.lblGrossCaption.ForeColor = System.Drawing.Color.White;
        this.lblGrossCaption.Location = new System.Drawing.Point(0, 98);
        this.lblGrossCaption.Margin = new System.Windows.Forms.Padding(0);
        this.lblGrossCaption.Name = "elTextCelkemSDPH";
        this.lblGrossCaption.Size = new System.Drawing.Size(255, 23);
        this.lblGrossCaption.TabIndex = 134;
        this.lblGrossCaption.Text = "Celkem včetně DPH:";
        this.lblGrossCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblNetCurrency
        // 
        this.lblNetCurrency.BackColor = System.Drawing.Color.SteelBlue;
        this.lblNetCurrency.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblNetCurrency.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold);
        this.lblNetCurrency.ForeColor = System.Drawing.Color.White;
        this.lblNetCurrency.Location = new System.Drawing.Point(366, 74);
        this.lblNetCurrency.Margin = new System.Windows.Forms.Padding(0);
        this.lblNetCurrency.Name = "elCelkemBDPHMJ";
        this.lblNetCurrency.Size = new System.Drawing.Size(49, 23);
        this.lblNetCurrency.TabIndex = 132;
        this.lblNetCurrency.Text = "Kč";
        this.lblNetCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblNetTotal
        // 
        this.lblNetTotal.BackColor = System.Drawing.Color.SteelBlue;
        this.lblNetTotal.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblNetTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold);
        this.lblNetTotal.ForeColor = System.Drawing.Color.White;
        this.lblNetTotal.Location = new System.Drawing.Point(255, 74);
        this.lblNetTotal.Margin = new System.Windows.Forms.Padding(0);
        this.lblNetTotal.Name = "elCelkemBDPH";
        this.lblNetTotal.Size = new System.Drawing.Size(111, 23);
        this.lblNetTotal.TabIndex = 131;
        this.lblNetTotal.Text = "2 000";
        this.lblNetTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lblNetCaption
        // 
        this.lblNetCaption.AutoSize = true;
        this.lblNetCaption.BackColor = System.Drawing.Color.SteelBlue;
        this.tableMain.SetColumnSpan(this.lblNetCaption, 3);
        this.lblNetCaption.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblNetCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold);
        this.lblNetCaption.ForeColor = System.Drawing.Color.White;
        this.lblNetCaption.Location = new System.Drawing.Point(0, 74);
        this.lblNetCaption.Margin = new System.Windows.Forms.Padding(0);
        this.lblNetCaption.Name = "elTextCelkemBDPH";
        this.lblNetCaption.Size = new System.Drawing.Size(255, 23);
        this.lblNetCaption.TabIndex = 130;
        this.lblNetCaption.Text = "Celkem bez daně:";
        this.lblNetCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblPurchaseCurrency
        // 
        this.lblPurchaseCurrency.BackColor = System.Drawing.Color.FromArgb(((byte)(202)), ((byte)(156)), ((byte)(0)));
        this.lblPurchaseCurrency.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblPurchaseCurrency.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold);
        this.lblPurchaseCurrency.ForeColor = System.Drawing.Color.White;
        this.lblPurchaseCurrency.Location = new System.Drawing.Point(366, 50);
        this.lblPurchaseCurrency.Margin = new System.Windows.Forms.Padding(0);
        this.lblPurchaseCurrency.Name = "elDPHMJ";
        this.lblPurchaseCurrency.Size = new System.Drawing.Size(49, 23);
        this.lblPurchaseCurrency.TabIndex = 128;
        this.lblPurchaseCurrency.Text = "Kč";
        this.lblPurchaseCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblPurchaseTotal
        // 
        this.lblPurchaseTotal.BackColor = System.Drawing.Color.FromArgb(((byte)(202)), ((byte)(156)), ((byte)(0)));
        this.lblPurchaseTotal.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblPurchaseTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold);
        this.lblPurchaseTotal.ForeColor = System.Drawing.Color.White;
        this.lblPurchaseTotal.Location = new System.Drawing.Point(255, 50);
        this.lblPurchaseTotal.Margin = new System.Windows.Forms.Padding(0);
        this.lblPurchaseTotal.Name = "elDPH";
        this.lblPurchaseTotal.Size = new System.Drawing.Size(111, 23);
        this.lblPurchaseTotal.TabIndex = 127;
        this.lblPurchaseTotal.Text = "2 000";
        this.lblPurchaseTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lblPurchaseCaption
        // 
        this.lblPurchaseCaption.AutoSize = true;
        this.lblPurchaseCaption.BackColor = System.Drawing.Color.FromArgb(((byte)(202)), ((byte)(156)), ((byte)(0)));
        this.tableMain.SetColumnSpan(this.lblPurchaseCaption, 3);
        this.lblPurchaseCaption.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblPurchaseCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold);
        this.lblPurchaseCaption.ForeColor = System.Drawing.Color.White;
        this.lblPurchaseCaption.Location = new System.Drawing.Point(0, 50);
        this.lblPurchaseCaption.Margin = new System.Windows.Forms.Padding(0);
        this.lblPurchaseCaption.Name = "elTextDPH";
        this.lblPurchaseCaption.Size = new System.Drawing.Size(255, 23);
        this.lblPurchaseCaption.TabIndex = 126;
        this.lblPurchaseCaption.Text = "DPH 21 %:";
        this.lblPurchaseCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // tableMain
        // 
        this.tableMain.ColumnCount = 5;
        this.tableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
        this.tableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
        this.tableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 111F));
        this.tableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 49F));
        this.tableMain.Controls.Add(this.lblProfitCurrency, 4, 9);
        this.tableMain.Controls.Add(this.lblDiscountVatRate, 4, 1);
        this.tableMain.Controls.Add(this.lblNetBeforeDiscountCaption, 0, 0);
        this.tableMain.Controls.Add(this.lblProfitCaption, 0, 9);
        this.tableMain.Controls.Add(this.lblDiscountGross, 3, 1);
        this.tableMain.Controls.Add(this.lblNetVatRate, 4, 0);
        this.tableMain.Controls.Add(this.lblGrossCurrency, 4, 7);
        this.tableMain.Controls.Add(this.lblDiscountVatCaption, 2, 1);
        this.tableMain.Controls.Add(this.lblGrossBeforeDiscount, 3, 0);
        this.tableMain.Controls.Add(this.lblGrossCaption, 0, 7);
        this.tableMain.Controls.Add(this.lblDiscountNet, 1, 1);
        this.tableMain.Controls.Add(this.lblNetVatCaption, 2, 0);
        this.tableMain.Controls.Add(this.lblNetCurrency, 4, 5);
        this.tableMain.Controls.Add(this.lblDiscountCaption, 0, 1);
        this.tableMain.Controls.Add(this.lblNetBeforeDiscount, 1, 0);
        this.tableMain.Controls.Add(this.lblNetCaption, 0, 5);
        this.tableMain.Controls.Add(this.lblPurchaseCaption, 0, 3);
        this.tableMain.Controls.Add(this.lblPurchaseCurrency, 4, 3);
        this.tableMain.Controls.Add(this.lblPurchaseTotal, 3, 3);
        this.tableMain.Controls.Add(this.lblNetTotal, 3, 5);
        this.tableMain.Controls.Add(this.lblGrossTotal, 3, 7);
        this.tableMain.Controls.Add(this.lblProfitTotal, 3, 9);
        this.tableMain.Location = new System.Drawing.Point(0, 0);
        this.tableMain.Margin = new System.Windows.Forms.Padding(0);
        this.tableMain.Name = "elHlavni";
        this.tableMain.RowCount = 10;
        this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
        this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
        this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 4F));
        this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
        this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
        this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
        this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
        this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
        this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
        this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
        this.tableMain.Size = new System.Drawing.Size(415, 145);
        this.tableMain.TabIndex = 2;
        // 
        // DocumentTotalsPanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tableMain);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.Name = "ZalohaListItem";
        this.Size = new System.Drawing.Size(415, 145);
        this.tableMain.ResumeLayout(false);
        this.tableMain.PerformLayout();
        this.ResumeLayout(false);

    }
}
