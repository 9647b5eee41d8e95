/*
 * Shows three amounts, Naklady, Vynosy and Zisk, as rows of a caption, a formatted number and the
 * home currency symbol. The caller sets the amounts, supplies the application through
 * SetApplication, then calls RefreshSummary. Zisk is not computed from the other two amounts; it
 * is shown exactly as it was set. Its sign decides the colour of the bottom row.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using valdatra;

internal sealed class ProfitSummaryPanel : UserControl
{
    public ProfitSummaryPanel()
    {
        InitializeComponent();
    }

    private System.ComponentModel.IContainer components;
    private Label lblPopisZisk;
    private Label lblZbyva;
    private Label lblPopisNakladyPP;
    private Label lblPopisVynos;
    private Label lblCeny2;
    private Label lblPopisVynosCC;
    private Label lblPopisNaklady;
    private Label lblCeny1;
    private Label lblPopisNakladyCC;
    private TableLayoutPanel tlpProvozVypocet;
    private MainApplication _baseApplication;
    private decimal _naklady;
    private decimal _vynosy;
    private decimal _zisk;

    #region Vlastnosti

    public MainApplication BaseApplication
    {
        get
        {
            return _baseApplication;
        }
        set
        {
            _baseApplication = value;
        }
    }

    public decimal Naklady
    {
        get
        {
            return _naklady;
        }
        set
        {
            _naklady = value;
        }
    }

    public decimal Vynosy
    {
        get
        {
            return _vynosy;
        }
        set
        {
            _vynosy = value;
        }
    }

    public decimal Zisk
    {
        get
        {
            return _zisk;
        }
        set
        {
            _zisk = value;
        }
    }

    #endregion

    public void SetApplication(MainApplication baseApplication)
    {
        BaseApplication = baseApplication;
    }

    #region Pomocne metody

    /// <summary>
    /// Reads BaseApplication for the user's rights and the currency symbol, so SetApplication must
    /// be called first. All three amounts use the same format string.
    /// </summary>
    public void RefreshSummary()
    {
        UpdateVisibility();

        lblCeny1.Text = this.Naklady.ToString(StringResources.GetCaptionFromResources(-1775804292));
        lblPopisNaklady.Text = BaseApplication.CurrentGlobalniNastaveni.SymbolDomaciMeny;

        lblCeny2.Text = this.Vynosy.ToString(StringResources.GetCaptionFromResources(-1775804292));
        lblPopisVynos.Text = BaseApplication.CurrentGlobalniNastaveni.SymbolDomaciMeny;

        lblZbyva.Text = this.Zisk.ToString(StringResources.GetCaptionFromResources(-1775804292));
        lblPopisZisk.Text = BaseApplication.CurrentGlobalniNastaveni.SymbolDomaciMeny;

        SetProfitColor(this.Zisk);
    }

    /// <summary>
    /// The cost row (row 0) and the profit row (row 2) are hidden for users without
    /// AllowNakupniCena. The revenue row (row 1) always stays visible.
    /// </summary>
    private void UpdateVisibility()
    {
        bool allowPurchasePrice = BaseApplication.CurrentUser.AllowNakupniCena;

        lblPopisNaklady.Visible = allowPurchasePrice;
        lblCeny1.Visible = allowPurchasePrice;
        lblPopisNakladyCC.Visible = allowPurchasePrice;
        lblPopisNakladyPP.Visible = allowPurchasePrice;
        lblPopisZisk.Visible = allowPurchasePrice;
        lblZbyva.Visible = allowPurchasePrice;
    }

    /// <summary>
    /// Colours only the bottom row: gray for zero, green for positive and red for negative. For
    /// example, Zisk = -150 turns the row red.
    /// </summary>
    private void SetProfitColor(decimal zisk)
    {
        Color color = Color.Gray;

        if (zisk == 0) color = Color.Gray;
        else if (zisk > 0)
            color = Color.FromArgb(0, 145, 72);
        else color = Color.FromArgb(187, 0, 0);

        lblPopisNakladyPP.BackColor = color;
        lblZbyva.BackColor = color;
        lblPopisZisk.BackColor = color;
    }

    #endregion

    #region TechMetody

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a 3×3 table with columns at 45/45/10 percent and rows at equal thirds. The cost row
    /// is dark yellow and the revenue row is steel blue. The profit row starts gray until
    /// SetProfitColor runs.
    /// </summary>
    private void InitializeComponent()
    {
        this.lblPopisZisk = new System.Windows.Forms.Label();
        this.lblZbyva = new System.Windows.Forms.Label();
        this.lblPopisNakladyPP = new System.Windows.Forms.Label();
        this.lblPopisVynos = new System.Windows.Forms.Label();
        this.lblCeny2 = new System.Windows.Forms.Label();
        this.lblPopisVynosCC = new System.Windows.Forms.Label();
        this.lblPopisNaklady = new System.Windows.Forms.Label();
        this.lblCeny1 = new System.Windows.Forms.Label();
        this.lblPopisNakladyCC = new System.Windows.Forms.Label();
        this.tlpProvozVypocet = new System.Windows.Forms.TableLayoutPanel();
        this.tlpProvozVypocet.SuspendLayout();
        this.SuspendLayout();
        // 
        // lblPopisZisk
        // 
        this.lblPopisZisk.BackColor = System.Drawing.Color.Gray;
        this.lblPopisZisk.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblPopisZisk.Font = new System.Drawing.Font(StringResources.GetCaptionFromResources(-1775816343), 9F, System.Drawing.FontStyle.Bold);
        this.lblPopisZisk.ForeColor = System.Drawing.Color.White;
        this.lblPopisZisk.Location = new System.Drawing.Point(286, 48);
        this.lblPopisZisk.Margin = new System.Windows.Forms.Padding(0);
        this.lblPopisZisk.Name = StringResources.GetCaptionFromResources(-1776121092);
        this.lblPopisZisk.Size = new System.Drawing.Size(33, 26);
        this.lblPopisZisk.TabIndex = 141;
        this.lblPopisZisk.Text = StringResources.GetCaptionFromResources(-1775815831);
        this.lblPopisZisk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblZbyva
        // 
        this.lblZbyva.BackColor = System.Drawing.Color.Gray;
        this.lblZbyva.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblZbyva.Font = new System.Drawing.Font(StringResources.GetCaptionFromResources(-1775816343), 9F, System.Drawing.FontStyle.Bold);
        this.lblZbyva.ForeColor = System.Drawing.Color.White;
        this.lblZbyva.Location = new System.Drawing.Point(143, 48);
        this.lblZbyva.Margin = new System.Windows.Forms.Padding(0);
        this.lblZbyva.Name = StringResources.GetCaptionFromResources(-1776121111);
        this.lblZbyva.Size = new System.Drawing.Size(143, 26);
        this.lblZbyva.TabIndex = 140;
        this.lblZbyva.Text = StringResources.GetCaptionFromResources(-1775816178);
        this.lblZbyva.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lblPopisNakladyPP
        // 
        this.lblPopisNakladyPP.BackColor = System.Drawing.Color.Gray;
        this.lblPopisNakladyPP.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblPopisNakladyPP.Font = new System.Drawing.Font(StringResources.GetCaptionFromResources(-1775816343), 9F, System.Drawing.FontStyle.Bold);
        this.lblPopisNakladyPP.ForeColor = System.Drawing.Color.White;
        this.lblPopisNakladyPP.Location = new System.Drawing.Point(0, 48);
        this.lblPopisNakladyPP.Margin = new System.Windows.Forms.Padding(0);
        this.lblPopisNakladyPP.Name = StringResources.GetCaptionFromResources(-1776121125);
        this.lblPopisNakladyPP.Size = new System.Drawing.Size(143, 26);
        this.lblPopisNakladyPP.TabIndex = 139;
        this.lblPopisNakladyPP.Text = StringResources.GetCaptionFromResources(-1775804354);
        this.lblPopisNakladyPP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblPopisVynos
        // 
        this.lblPopisVynos.BackColor = System.Drawing.Color.SteelBlue;
        this.lblPopisVynos.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblPopisVynos.Font = new System.Drawing.Font(StringResources.GetCaptionFromResources(-1775816343), 9F, System.Drawing.FontStyle.Bold);
        this.lblPopisVynos.ForeColor = System.Drawing.Color.White;
        this.lblPopisVynos.Location = new System.Drawing.Point(286, 24);
        this.lblPopisVynos.Margin = new System.Windows.Forms.Padding(0);
        this.lblPopisVynos.Name = StringResources.GetCaptionFromResources(-1776121164);
        this.lblPopisVynos.Size = new System.Drawing.Size(33, 24);
        this.lblPopisVynos.TabIndex = 132;
        this.lblPopisVynos.Text = StringResources.GetCaptionFromResources(-1775815831);
        this.lblPopisVynos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblCeny2
        // 
        this.lblCeny2.BackColor = System.Drawing.Color.SteelBlue;
        this.lblCeny2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblCeny2.Font = new System.Drawing.Font(StringResources.GetCaptionFromResources(-1775816343), 9F, System.Drawing.FontStyle.Bold);
        this.lblCeny2.ForeColor = System.Drawing.Color.White;
        this.lblCeny2.Location = new System.Drawing.Point(143, 24);
        this.lblCeny2.Margin = new System.Windows.Forms.Padding(0);
        this.lblCeny2.Name = StringResources.GetCaptionFromResources(-1776121169);
        this.lblCeny2.Size = new System.Drawing.Size(143, 24);
        this.lblCeny2.TabIndex = 131;
        this.lblCeny2.Text = StringResources.GetCaptionFromResources(-1775816178);
        this.lblCeny2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lblPopisVynosCC
        // 
        this.lblPopisVynosCC.BackColor = System.Drawing.Color.SteelBlue;
        this.lblPopisVynosCC.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblPopisVynosCC.Font = new System.Drawing.Font(StringResources.GetCaptionFromResources(-1775816343), 9F, System.Drawing.FontStyle.Bold);
        this.lblPopisVynosCC.ForeColor = System.Drawing.Color.White;
        this.lblPopisVynosCC.Location = new System.Drawing.Point(0, 24);
        this.lblPopisVynosCC.Margin = new System.Windows.Forms.Padding(0);
        this.lblPopisVynosCC.Name = StringResources.GetCaptionFromResources(-1776121185);
        this.lblPopisVynosCC.Size = new System.Drawing.Size(143, 24);
        this.lblPopisVynosCC.TabIndex = 130;
        this.lblPopisVynosCC.Text = StringResources.GetCaptionFromResources(-1776120458);
        this.lblPopisVynosCC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblPopisNaklady
        // 
        this.lblPopisNaklady.BackColor = System.Drawing.Color.FromArgb(202, 156, 0);
        this.lblPopisNaklady.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblPopisNaklady.Font = new System.Drawing.Font(StringResources.GetCaptionFromResources(-1775816343), 9F, System.Drawing.FontStyle.Bold);
        this.lblPopisNaklady.ForeColor = System.Drawing.Color.White;
        this.lblPopisNaklady.Location = new System.Drawing.Point(286, 0);
        this.lblPopisNaklady.Margin = new System.Windows.Forms.Padding(0);
        this.lblPopisNaklady.Name = StringResources.GetCaptionFromResources(-1776120477);
        this.lblPopisNaklady.Size = new System.Drawing.Size(33, 24);
        this.lblPopisNaklady.TabIndex = 128;
        this.lblPopisNaklady.Text = StringResources.GetCaptionFromResources(-1775815831);
        this.lblPopisNaklady.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblCeny1
        // 
        this.lblCeny1.BackColor = System.Drawing.Color.FromArgb(202, 156, 0);
        this.lblCeny1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblCeny1.Font = new System.Drawing.Font(StringResources.GetCaptionFromResources(-1775816343), 9F, System.Drawing.FontStyle.Bold);
        this.lblCeny1.ForeColor = System.Drawing.Color.White;
        this.lblCeny1.Location = new System.Drawing.Point(143, 0);
        this.lblCeny1.Margin = new System.Windows.Forms.Padding(0);
        this.lblCeny1.Name = StringResources.GetCaptionFromResources(-1776120485);
        this.lblCeny1.Size = new System.Drawing.Size(143, 24);
        this.lblCeny1.TabIndex = 127;
        this.lblCeny1.Text = StringResources.GetCaptionFromResources(-1775816178);
        this.lblCeny1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lblPopisNakladyCC
        // 
        this.lblPopisNakladyCC.BackColor = System.Drawing.Color.FromArgb(202, 156, 0);
        this.lblPopisNakladyCC.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblPopisNakladyCC.Font = new System.Drawing.Font(StringResources.GetCaptionFromResources(-1775816343), 9F, System.Drawing.FontStyle.Bold);
        this.lblPopisNakladyCC.ForeColor = System.Drawing.Color.White;
        this.lblPopisNakladyCC.Location = new System.Drawing.Point(0, 0);
        this.lblPopisNakladyCC.Margin = new System.Windows.Forms.Padding(0);
        this.lblPopisNakladyCC.Name = StringResources.GetCaptionFromResources(-1776120504);
        this.lblPopisNakladyCC.Size = new System.Drawing.Size(143, 24);
        this.lblPopisNakladyCC.TabIndex = 126;
        this.lblPopisNakladyCC.Text = StringResources.GetCaptionFromResources(-1776120544);
        this.lblPopisNakladyCC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // tlpProvozVypocet
        // 
        this.tlpProvozVypocet.ColumnCount = 3;
        this.tlpProvozVypocet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
        this.tlpProvozVypocet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
        this.tlpProvozVypocet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
        this.tlpProvozVypocet.Controls.Add(this.lblPopisZisk, 2, 2);
        this.tlpProvozVypocet.Controls.Add(this.lblPopisNakladyCC, 0, 0);
        this.tlpProvozVypocet.Controls.Add(this.lblZbyva, 1, 2);
        this.tlpProvozVypocet.Controls.Add(this.lblCeny1, 1, 0);
        this.tlpProvozVypocet.Controls.Add(this.lblPopisNakladyPP, 0, 2);
        this.tlpProvozVypocet.Controls.Add(this.lblPopisNaklady, 2, 0);
        this.tlpProvozVypocet.Controls.Add(this.lblPopisVynosCC, 0, 1);
        this.tlpProvozVypocet.Controls.Add(this.lblPopisVynos, 2, 1);
        this.tlpProvozVypocet.Controls.Add(this.lblCeny2, 1, 1);
        this.tlpProvozVypocet.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tlpProvozVypocet.Location = new System.Drawing.Point(0, 0);
        this.tlpProvozVypocet.Name = StringResources.GetCaptionFromResources(-1775802838);
        this.tlpProvozVypocet.RowCount = 3;
        this.tlpProvozVypocet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        this.tlpProvozVypocet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        this.tlpProvozVypocet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        this.tlpProvozVypocet.Size = new System.Drawing.Size(319, 74);
        this.tlpProvozVypocet.TabIndex = 3;
        // 
        // ProfitSummaryPanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tlpProvozVypocet);
        this.Font = new System.Drawing.Font(StringResources.GetCaptionFromResources(-1775816343), 9F);
        this.Name = StringResources.GetCaptionFromResources(-1776120550);
        this.Size = new System.Drawing.Size(319, 74);
        this.tlpProvozVypocet.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    #endregion
}
