/*
 * Edits a PriceLevelItem. LoadFromObject fills the controls from the item, and SaveToObject writes
 * back only the selling price and saves the item. The selling price can be edited only for fixed
 * levels. The relation area shows either the derived page or the fixed page. The derived details
 * are masked for users without AllowNakupniCena when the base price is Nakupni. When the form is
 * shown, focus moves to the price box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.Data;


internal sealed class PriceLevelEditForm : BaseEditForm
{

  // Components

  private System.ComponentModel.IContainer components;
  private GuardedTabControl mainTabControl;
  private System.Windows.Forms.TabPage mainTabPage;
  private System.Windows.Forms.Label abbreviationCaptionLabel;
  private System.Windows.Forms.TextBox abbreviationTextBox;
  private System.Windows.Forms.Label priceTypeLabel;
  private IconTextField headerField;
  private DecimalTextBox sellingPriceBox;
  private System.Windows.Forms.Label currencyLabel;
  /// <summary>
  /// Both tab controls have selection disabled, so the visible page is switched only from code, as
  /// LoadFromObject does.
  /// </summary>
  private GuardedTabControl relationTabControl;
  private System.Windows.Forms.TabPage derivedTabPage;
  private System.Windows.Forms.Label changeValueLabel;
  private System.Windows.Forms.Label changeTypeLabel;
  private System.Windows.Forms.Label basePriceLabel;
  private IconTextField derivedHeaderField;
  private System.Windows.Forms.Label basePriceCaptionLabel;
  private System.Windows.Forms.Label changeTypeCaptionLabel;
  private System.Windows.Forms.Label changeValueCaptionLabel;
  private System.Windows.Forms.TabPage fixedTabPage;
  private System.Windows.Forms.Label fixedInfoLabel;
  private IconTextField fixedHeaderField;
  private System.Windows.Forms.Label derivedInfoLabel;


  // constructors

  public PriceLevelEditForm()
  {
    InitializeComponent();
  }


  // body

  protected override void LoadFromObject()
  {
    base.LoadFromObject();

    // Main

    abbreviationTextBox.Text = (BaseObject as PriceLevelItem).Zkratka;

    sellingPriceBox.SetValue((BaseObject as PriceLevelItem).ProdejniCena);
    // For non-fixed levels the price is still shown, but it is read-only.
    sellingPriceBox.ReadOnly = !(BaseObject as PriceLevelItem).Fixni;

    // Forms for a firm with PlatceDPH pick one of two captions depending on whether
    // ProdejniCenaTyp is 0; all other cases get a third caption.
    if ((BaseObject as PriceLevelItem).BaseApplication.CurrentFirma.PlatceDPH)
      priceTypeLabel.Text = (BaseObject as PriceLevelItem).ProdejniCenaTyp == 0 ? StringResources.hic(-1775894392) : StringResources.hic(-1775894373);
    else
      priceTypeLabel.Text = StringResources.hic(-1775893657);
    currencyLabel.Text = (BaseObject as PriceLevelItem).SymbolMeny;

    // Relation

    basePriceLabel.Text = (BaseObject as PriceLevelItem).VychoziCena == valdatra.CenovaHladinaVychoziCenaTypeEnum.Nakupni ? StringResources.hic(-1775887196) : StringResources.hic(-1775893654);
    // Fixni chooses the page. Both pages stay in the control and only the selection changes.
    relationTabControl.SetSelectedTab((BaseObject as PriceLevelItem).Fixni ? fixedTabPage : derivedTabPage);
    // A TypZmeny value outside these three cases leaves changeTypeLabel with the text set in
    // InitializeComponent.
    switch ((BaseObject as PriceLevelItem).TypZmeny)
    {
      case valdatra.CenovaHladinaTypZmenyTypeEnum.Sleva: changeTypeLabel.Text = StringResources.hic(-1775886537); break;
      case valdatra.CenovaHladinaTypZmenyTypeEnum.ObchPrirazka: changeTypeLabel.Text = StringResources.hic(-1775886533); break;
      case valdatra.CenovaHladinaTypZmenyTypeEnum.FinMarze: changeTypeLabel.Text = StringResources.hic(-1775886586); break;
    }
    changeValueLabel.Text = (BaseObject as PriceLevelItem).HodnotaZmeny.ToString(StringResources.hic(-1775804292));
    // This runs after the three labels are filled, so for users without AllowNakupniCena it
    // overwrites all three with one placeholder when the base price is Nakupni.
    if (!(BaseObject as PriceLevelItem).BaseApplication.CurrentUser.AllowNakupniCena)
    {
      if ((BaseObject as PriceLevelItem).VychoziCena == valdatra.CenovaHladinaVychoziCenaTypeEnum.Nakupni)
      {
        basePriceLabel.Text = StringResources.hic(-1775893689); changeTypeLabel.Text = StringResources.hic(-1775893689);
        changeValueLabel.Text = StringResources.hic(-1775893689);
      }
    }
    RegisterControls(Controls);
  }


  protected override bool SaveToObject()
  {
    if (!base.SaveToObject()) return false;

    (BaseObject as PriceLevelItem).ProdejniCena = sellingPriceBox.GetValue();
    // Only ProdejniCena is written back, because the other fields are labels or read-only. On a
    // failed Save the item's ErrorMessage is shown and false is returned.
    if (!(BaseObject as PriceLevelItem).Save())
    {
      (BaseObject as PriceLevelItem).BaseApplication.ShowErrorMessage(string.Format(StringResources.hic(-1775824133), ((PriceLevelItem)BaseObject).ErrorMessage));
      return false;
    }

    return true;
  }


  private void PriceLevelEditForm_Shown(object sender, EventArgs e)
  {
    try
    {
      // Any exception thrown by Select is swallowed, so showing the form does not fail because of
      // focusing.
      sellingPriceBox.Select(); return;
    }
    catch { return; }
  }


  protected override void Dispose(bool disposing)
  {
    // This detaches the Shown handler attached in InitializeComponent.
    if (disposing)
    {
      if (this != null)
        Shown -= new EventHandler(PriceLevelEditForm_Shown);
    }
    if (disposing && (components != null)) components.Dispose();
    base.Dispose(disposing);
  }


  /// <summary>
  /// mainTabControl fills the form and holds one page. relationTabControl inside it holds the
  /// derived page at index 0 and the fixed page at index 1. The price box keeps 4 decimal digits
  /// and starts at zero with scale 4. The abbreviation box is upper-case, limited to 10 characters
  /// and read-only.
  /// </summary>
  private void InitializeComponent()
  {
    ComponentResourceManager resources = new ComponentResourceManager(typeof(PriceLevelEditForm));
    this.mainTabControl = new GuardedTabControl();
    this.mainTabPage = new System.Windows.Forms.TabPage();
    this.relationTabControl = new GuardedTabControl();
    this.derivedTabPage = new System.Windows.Forms.TabPage();
    this.derivedInfoLabel = new System.Windows.Forms.Label();
    this.changeValueLabel = new System.Windows.Forms.Label();
    this.changeTypeLabel = new System.Windows.Forms.Label();
    this.basePriceLabel = new System.Windows.Forms.Label();
    this.derivedHeaderField = new IconTextField();
    this.basePriceCaptionLabel = new System.Windows.Forms.Label();
    this.changeTypeCaptionLabel = new System.Windows.Forms.Label();
    this.changeValueCaptionLabel = new System.Windows.Forms.Label();
    this.fixedTabPage = new System.Windows.Forms.TabPage();
    this.fixedInfoLabel = new System.Windows.Forms.Label();
    this.fixedHeaderField = new IconTextField();
    this.currencyLabel = new System.Windows.Forms.Label();
    this.sellingPriceBox = new DecimalTextBox();
    this.abbreviationCaptionLabel = new System.Windows.Forms.Label();
    this.abbreviationTextBox = new System.Windows.Forms.TextBox();
    this.priceTypeLabel = new System.Windows.Forms.Label();
    this.headerField = new IconTextField();
    this.mainTabControl.SuspendLayout();
    this.mainTabPage.SuspendLayout();
    this.relationTabControl.SuspendLayout();
    this.derivedTabPage.SuspendLayout();
    this.fixedTabPage.SuspendLayout();
    this.SuspendLayout();

    //
    // TabControl
    //
    this.mainTabControl.Controls.Add(this.mainTabPage);
    this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
    this.mainTabControl.ItemSize = new System.Drawing.Size(74, 1);
    this.mainTabControl.Location = new System.Drawing.Point(0, 25);
    this.mainTabControl.Name = StringResources.hic(-1775813084);
    this.mainTabControl.SetSelectedIndex(0);
    this.mainTabControl.SetSelectionEnabled(false);
    this.mainTabControl.Size = new System.Drawing.Size(390, 205);
    this.mainTabControl.TabIndex = 6;
    //
    // TabPage 1
    //
    this.mainTabPage.BackColor = System.Drawing.SystemColors.Control;
    this.mainTabPage.Controls.Add(this.relationTabControl);
    this.mainTabPage.Controls.Add(this.currencyLabel);
    this.mainTabPage.Controls.Add(this.sellingPriceBox);
    this.mainTabPage.Controls.Add(this.abbreviationCaptionLabel);
    this.mainTabPage.Controls.Add(this.abbreviationTextBox);
    this.mainTabPage.Controls.Add(this.priceTypeLabel);
    this.mainTabPage.Controls.Add(this.headerField);
    this.mainTabPage.Location = new System.Drawing.Point(4, 5);
    this.mainTabPage.Name = StringResources.hic(-1775801459);
    this.mainTabPage.Padding = new System.Windows.Forms.Padding(3);
    this.mainTabPage.Size = new System.Drawing.Size(382, 196);
    this.mainTabPage.TabIndex = 0;
    this.mainTabPage.Text = StringResources.hic(-1775888915);
    //
    // TabControl
    //
    this.relationTabControl.Controls.Add(this.derivedTabPage);
    this.relationTabControl.Controls.Add(this.fixedTabPage);
    this.relationTabControl.ItemSize = new System.Drawing.Size(80, 1);
    this.relationTabControl.Location = new System.Drawing.Point(7, 75);
    this.relationTabControl.Name = StringResources.hic(-1775893683);
    this.relationTabControl.SetSelectedIndex(0);
    this.relationTabControl.SetSelectionEnabled(false);
    this.relationTabControl.Size = new System.Drawing.Size(377, 117);
    this.relationTabControl.TabIndex = 110;
    //
    // TabPage 1 - 1
    //
    this.derivedTabPage.BackColor = System.Drawing.SystemColors.Control;
    this.derivedTabPage.Controls.Add(this.derivedInfoLabel);
    this.derivedTabPage.Controls.Add(this.changeValueLabel);
    this.derivedTabPage.Controls.Add(this.changeTypeLabel);
    this.derivedTabPage.Controls.Add(this.basePriceLabel);
    this.derivedTabPage.Controls.Add(this.derivedHeaderField);
    this.derivedTabPage.Controls.Add(this.basePriceCaptionLabel);
    this.derivedTabPage.Controls.Add(this.changeTypeCaptionLabel);
    this.derivedTabPage.Controls.Add(this.changeValueCaptionLabel);
    this.derivedTabPage.Location = new System.Drawing.Point(4, 5);
    this.derivedTabPage.Name = StringResources.hic(-1775893703);
    this.derivedTabPage.Padding = new System.Windows.Forms.Padding(3);
    this.derivedTabPage.Size = new System.Drawing.Size(369, 108);
    this.derivedTabPage.TabIndex = 0;
    this.derivedTabPage.Text = StringResources.hic(-1775893703);
    this.derivedInfoLabel.Location = new System.Drawing.Point(3, 28);
    this.derivedInfoLabel.Name = StringResources.hic(-1775893742);
    this.derivedInfoLabel.Size = new System.Drawing.Size(353, 33);
    this.derivedInfoLabel.TabIndex = 118;
    this.derivedInfoLabel.Text = StringResources.hic(-1775893745);
    this.changeValueLabel.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9F, System.Drawing.FontStyle.Bold);
    this.changeValueLabel.ForeColor = System.Drawing.Color.Gray;
    this.changeValueLabel.Location = new System.Drawing.Point(278, 89);
    this.changeValueLabel.Name = StringResources.hic(-1775886439);
    this.changeValueLabel.Size = new System.Drawing.Size(79, 15);
    this.changeValueLabel.TabIndex = 116;
    this.changeValueLabel.Text = StringResources.hic(-1775815831);
    this.changeValueLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
    this.changeTypeLabel.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9F, System.Drawing.FontStyle.Bold);
    this.changeTypeLabel.ForeColor = System.Drawing.Color.Gray;
    this.changeTypeLabel.Location = new System.Drawing.Point(175, 89);
    this.changeTypeLabel.Name = StringResources.hic(-1775886363);
    this.changeTypeLabel.Size = new System.Drawing.Size(89, 15);
    this.changeTypeLabel.TabIndex = 115;
    this.changeTypeLabel.Text = StringResources.hic(-1775815831);
    this.basePriceLabel.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9F, System.Drawing.FontStyle.Bold);
    this.basePriceLabel.ForeColor = System.Drawing.Color.Gray;
    this.basePriceLabel.Location = new System.Drawing.Point(3, 89);
    this.basePriceLabel.Name = StringResources.hic(-1775887229);
    this.basePriceLabel.Size = new System.Drawing.Size(154, 15);
    this.basePriceLabel.TabIndex = 114;
    this.basePriceLabel.Text = StringResources.hic(-1775815831);
    this.derivedHeaderField.SetText(StringResources.hic(-1775887345));
    this.derivedHeaderField.Location = new System.Drawing.Point(0, 5);
    this.derivedHeaderField.Name = StringResources.hic(-1775887146);
    this.derivedHeaderField.Size = new System.Drawing.Size(365, 21);
    this.derivedHeaderField.TabIndex = 113;
    this.basePriceCaptionLabel.AutoSize = true;
    this.basePriceCaptionLabel.Location = new System.Drawing.Point(3, 70);
    this.basePriceCaptionLabel.Name = StringResources.hic(-1775893988);
    this.basePriceCaptionLabel.Size = new System.Drawing.Size(142, 15);
    this.basePriceCaptionLabel.TabIndex = 112;
    this.basePriceCaptionLabel.Text = StringResources.hic(-1775886468);
    this.changeTypeCaptionLabel.AutoSize = true;
    this.changeTypeCaptionLabel.Location = new System.Drawing.Point(175, 70);
    this.changeTypeCaptionLabel.Name = StringResources.hic(-1775893776);
    this.changeTypeCaptionLabel.Size = new System.Drawing.Size(85, 15);
    this.changeTypeCaptionLabel.TabIndex = 111;
    this.changeTypeCaptionLabel.Text = StringResources.hic(-1775886381);
    this.changeValueCaptionLabel.AutoSize = true;
    this.changeValueCaptionLabel.Location = new System.Drawing.Point(278, 70);
    this.changeValueCaptionLabel.Name = StringResources.hic(-1775893783);
    this.changeValueCaptionLabel.Size = new System.Drawing.Size(76, 15);
    this.changeValueCaptionLabel.TabIndex = 110;
    this.changeValueCaptionLabel.Text = StringResources.hic(-1775886733);
    //
    // TabPage 1 - 2
    //
    this.fixedTabPage.BackColor = System.Drawing.SystemColors.Control;
    this.fixedTabPage.Controls.Add(this.fixedInfoLabel);
    this.fixedTabPage.Controls.Add(this.fixedHeaderField);
    this.fixedTabPage.Location = new System.Drawing.Point(4, 5);
    this.fixedTabPage.Name = StringResources.hic(-1775893814);
    this.fixedTabPage.Padding = new System.Windows.Forms.Padding(3);
    this.fixedTabPage.Size = new System.Drawing.Size(369, 108);
    this.fixedTabPage.TabIndex = 1;
    this.fixedTabPage.Text = StringResources.hic(-1775893814);
    this.fixedInfoLabel.Location = new System.Drawing.Point(7, 28);
    this.fixedInfoLabel.Name = StringResources.hic(-1775820265);
    this.fixedInfoLabel.Size = new System.Drawing.Size(353, 51);
    this.fixedInfoLabel.TabIndex = 115;
    this.fixedInfoLabel.Text = StringResources.hic(-1775893828);
    this.fixedHeaderField.SetText(StringResources.hic(-1775893107));
    this.fixedHeaderField.Location = new System.Drawing.Point(0, 5);
    this.fixedHeaderField.Name = StringResources.hic(-1775893397);
    this.fixedHeaderField.Size = new System.Drawing.Size(365, 21);
    this.fixedHeaderField.TabIndex = 114;
    this.currencyLabel.AutoSize = true;
    this.currencyLabel.Location = new System.Drawing.Point(343, 52);
    this.currencyLabel.Name = StringResources.hic(-1775893439);
    this.currencyLabel.Size = new System.Drawing.Size(15, 15);
    this.currencyLabel.TabIndex = 101;
    this.currencyLabel.Text = StringResources.hic(-1775815831);
    this.sellingPriceBox.SetIsFormatted(true);
    this.sellingPriceBox.SetDecimalDigits(4);
    this.sellingPriceBox.SetDecimalSeparator(StringResources.hic(-1775816275));
    this.sellingPriceBox.SetGroupSeparator(StringResources.hic(-1775816299));
    this.sellingPriceBox.SetValue(new decimal(new int[] {
          0,
          0,
          0,
          262144}));
    this.sellingPriceBox.Location = new System.Drawing.Point(197, 48);
    this.sellingPriceBox.SetMaxValue(StringResources.hic(-1775816137));
    this.sellingPriceBox.SetMinValue(StringResources.hic(-1775816157));
    this.sellingPriceBox.Name = StringResources.hic(-1775893441);
    this.sellingPriceBox.ApplyValue(new decimal(new int[] {
          0,
          0,
          0,
          262144}));
    this.sellingPriceBox.Size = new System.Drawing.Size(142, 23);
    this.sellingPriceBox.TabIndex = 1;
    this.sellingPriceBox.Text = StringResources.hic(-1775879897);
    this.sellingPriceBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.abbreviationCaptionLabel.AutoSize = true;
    this.abbreviationCaptionLabel.Location = new System.Drawing.Point(14, 30);
    this.abbreviationCaptionLabel.Name = StringResources.hic(-1775879781);
    this.abbreviationCaptionLabel.Size = new System.Drawing.Size(46, 15);
    this.abbreviationCaptionLabel.TabIndex = 41;
    this.abbreviationCaptionLabel.Text = StringResources.hic(-1775816740);
    this.abbreviationTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
    this.abbreviationTextBox.Location = new System.Drawing.Point(14, 48);
    this.abbreviationTextBox.MaxLength = 10;
    this.abbreviationTextBox.Name = StringResources.hic(-1775879765);
    this.abbreviationTextBox.ReadOnly = true;
    this.abbreviationTextBox.Size = new System.Drawing.Size(111, 23);
    this.abbreviationTextBox.TabIndex = 0;
    this.abbreviationTextBox.TabStop = false;
    this.priceTypeLabel.AutoSize = true;
    this.priceTypeLabel.Location = new System.Drawing.Point(197, 30);
    this.priceTypeLabel.Name = StringResources.hic(-1775893471);
    this.priceTypeLabel.Size = new System.Drawing.Size(15, 15);
    this.priceTypeLabel.TabIndex = 39;
    this.priceTypeLabel.Text = StringResources.hic(-1775815831);
    this.headerField.SetText(StringResources.hic(-1775893478));
    this.headerField.Location = new System.Drawing.Point(7, 7);
    this.headerField.Name = StringResources.hic(-1775819807);
    this.headerField.Size = new System.Drawing.Size(365, 21);
    this.headerField.TabIndex = 1;
    this.headerField.TabStop = false;
    //
    // Main
    //
    this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(390, 230);
    this.Controls.Add(this.mainTabControl);
    this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.hic(-1775815097))));
    this.Name = StringResources.hic(-1775893257);
    this.Text = StringResources.hic(-1775893257);
    this.Shown += new EventHandler(this.PriceLevelEditForm_Shown);
    this.Controls.SetChildIndex(this.mainTabControl, 0);
    this.mainTabControl.ResumeLayout(false);
    this.mainTabPage.ResumeLayout(false);
    this.mainTabPage.PerformLayout();
    this.relationTabControl.ResumeLayout(false);
    this.derivedTabPage.ResumeLayout(false);
    this.derivedTabPage.PerformLayout();
    this.fixedTabPage.ResumeLayout(false);
    this.ResumeLayout(false);
    this.PerformLayout();
  }

}
