/*
 * Pricing options editor control. A checkbox shows or hides a panel of value editors and three
 * card pickers, and also controls a currency code picker next to it. LoadData must run first: it
 * stores the application, fills the price-type choices and adjusts captions and visibility based
 * on the current company's PlatceDPH flag. Browse clicks on the pickers open selection dialogs and
 * write the chosen code or looked-up name into the picker. m_FirstControl keeps checkbox changes
 * from refreshing the layout until loading finishes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

internal sealed class PricingControl : UserControl
{
   /// <summary>
   /// Multicast change delegate. The constructor adds the no-op OnEmptyEvent, so it starts out
   /// non-null.
   /// </summary>
   private System.EventHandler m_Changed;
   /// <summary>
   /// Read only by RefreshUI. It picks the checkbox text and hides the code picker.
   /// </summary>
   private bool m_UseDomaciMena = false;
   private System.ComponentModel.IContainer components;
   private Panel pnPanel;
   private Label label1;
   internal CheckBox DomesticCurrencyCheckBox;
   internal FilePathBox codePicker;
   internal ValueEditorControl firstValueField;
   internal ValueEditorControl secondValueField;
   internal ComboBox sellingPriceCombo;
   internal CheckBox optionCheckBox;
   internal FilePathBox firstFieldPicker;
   internal ValueEditorControl firstFieldValue;
   internal FilePathBox thirdFieldPicker;
   internal ValueEditorControl thirdFieldValue;
   internal FilePathBox secondFieldPicker;
   internal ValueEditorControl secondFieldValue;
   internal ValueEditorControl priceTypeField;
   internal Label priceTypeLabel;

   /// <summary>
   /// Starts true and is reset by LoadData. While it is true,
   /// DomesticCurrencyCheckBox_CheckedChanged skips RefreshUI, which may read BaseApplication
   /// before LoadData has set it.
   /// </summary>
   private bool m_FirstControl = true;

   public PricingControl()
   {
      InitializeComponent();
      AddHandler(new System.EventHandler(OnEmptyEvent));
   }

   /// <summary>
   /// Lock-free add: reads the current delegate and builds a combined one. CompareExchange stores
   /// it only if m_Changed still holds the value that was read. If another thread changed it in
   /// between, the loop retries with the newer value.
   /// </summary>
   public void AddHandler(System.EventHandler h)
   {
      System.EventHandler oHandler;
      System.EventHandler oldHandler;
      do
      {
         oldHandler = m_Changed;
         oHandler = (System.EventHandler)System.Delegate.Combine(oldHandler, h);
      }
      while (System.Threading.Interlocked.CompareExchange(ref m_Changed, oHandler, oldHandler) != oldHandler);
   }

   /// <summary>
   /// Same retry loop as AddHandler. Delegate.Remove returns the list unchanged when h is not in
   /// it.
   /// </summary>
   public void RemoveHandler(System.EventHandler h)
   {
      System.EventHandler oHandler;
      System.EventHandler oldHandler;
      do
      {
         oldHandler = m_Changed;
         oHandler = (System.EventHandler)System.Delegate.Remove(oldHandler, h);
      }
      while (System.Threading.Interlocked.CompareExchange(ref m_Changed, oHandler, oldHandler) != oldHandler);
   }

   private MainApplication m_App = null;
   public MainApplication BaseApplication
   {
      get
      {
         return m_App;
      }
      set
      {
         m_App = value;
      }
   }
   public bool UseDomaciMena
   {
      get
      {
         return m_UseDomaciMena;
      }
      set
      {
         m_UseDomaciMena = value;
      }
   }

   /// <summary>
   /// Casts the combo's SelectedIndex straight to the enum, so combo item order must match enum
   /// order. In design mode it returns BezDPH and leaves the combo untouched.
   /// </summary>
   public valdatra.CenaTypeEnum ProdejniCenaTyp
   {
      get
      {
         if (DesignMode)
            return valdatra.CenaTypeEnum.BezDPH;

         return (valdatra.CenaTypeEnum)sellingPriceCombo.SelectedIndex;
      }
      set
      {
         if (DesignMode)
            return;

         // The combo has two items, so only enum values 0 and 1 can be selected here.
         sellingPriceCombo.SelectedIndex = (int)value;
      }
   }

   public void LoadData(MainApplication app)
   {
      m_FirstControl = true;
      this.BaseApplication = app;

      // Appends four items on every call, so calling LoadData twice gives eight entries.
      priceTypeField.choiceComboBox.Items.Add(StringResources.GetString(-1775854088));
      priceTypeField.choiceComboBox.Items.Add(StringResources.GetString(-1775854126));
      priceTypeField.choiceComboBox.Items.Add(StringResources.GetString(-1775854142));
      priceTypeField.choiceComboBox.Items.Add(StringResources.GetString(-1775854160));
      priceTypeField.choiceComboBox.SelectedIndex = 0;

      // Always resets the type first. Companies with PlatceDPH false then also lose the combo and
      // its label.
      ProdejniCenaTyp = valdatra.CenaTypeEnum.BezDPH;
      if (!BaseApplication.CurrentFirma.PlatceDPH)
      {
         ProdejniCenaTyp = valdatra.CenaTypeEnum.BezDPH;
         sellingPriceCombo.Visible = false;
         priceTypeLabel.Visible = false;
      }

      // The caption of the first value field depends on the same PlatceDPH flag.
      firstValueField.SetCaption(BaseApplication.CurrentFirma.PlatceDPH
         ? StringResources.GetString(-1776019577)
         : StringResources.GetString(-1775803991));

      RefreshUI();

      m_FirstControl = false;
   }

   public string LookupAgendaName(Guid id)
   {

      // Passes the agenda connection, two resource strings and the id to LookupString, and returns
      // its result unchanged.
      return SettingsContainer.DatabaseSettings.LookupString(
         BaseApplication.SQLServer.AgendaConnection
         , StringResources.GetString(-1775816736)
         , StringResources.GetString(-1775816740)
         , id);
   }

   private void RefreshUI()
   {
      // Only the UseDomaciMena branch reads BaseApplication, to insert the domestic currency
      // symbol into the text.
      if (UseDomaciMena)
         DomesticCurrencyCheckBox.Text = string.Format(StringResources.GetString(-1776123440), BaseApplication.CurrentGlobalniNastaveni.SymbolDomaciMeny);
      else
         DomesticCurrencyCheckBox.Text = StringResources.GetString(-1776123643);

      // Example: Checked true and UseDomaciMena true shows the panel but hides the code picker.
      // Unchecked hides both.
      pnPanel.Visible = DomesticCurrencyCheckBox.Checked;
      codePicker.Visible = DomesticCurrencyCheckBox.Checked && !UseDomaciMena;
   }

   protected void OnEmptyEvent(object sender, EventArgs e)
   {
   }

   private void DomesticCurrencyCheckBox_CheckedChanged(object sender, EventArgs e)
   {
      if (!m_FirstControl)
         RefreshUI();
   }

   private void codePicker_BrowseRequested(object sender, EventArgs e)
   {
      SelectCurrency();
   }

   /// <summary>
   /// Opens a single-selection agenda dialog, then loads the chosen currency record by its ID and
   /// writes its Kod into codePicker. Cancelling or a failed load returns early, resets the cursor
   /// and leaves the picker unchanged. A failed load also shows the record's error message.
   /// </summary>
   private void SelectCurrency()
   {
      this.Cursor = Cursors.WaitCursor;
      using (AgendaListModule4 module = new AgendaListModule4(BaseApplication))
      {
         module.AllowMultiselect = false;
         if (!module.OpenSelectionDialog())
         {
            this.Cursor = Cursors.Default;
            return;
         }

         using (CurrencyRecord record = new CurrencyRecord(BaseApplication))
         {
            if (!record.LoadById(module.SelectedID))
            {
               this.Cursor = Cursors.Default;
               BaseApplication.ShowErrorMessage(record.ErrorMessage);
               return;
            }
            codePicker.SetPath(record.Kod);
         }
      }
      this.Cursor = Cursors.Default;
   }

   private void firstFieldPicker_BrowseRequested(object sender, EventArgs e)
   {
      SelectFirstField();
   }

   /// <summary>
   /// The three Select*Field methods share SelectCardValue and differ only in which picker receives
   /// the result.
   /// </summary>
   private void SelectFirstField()
   {
      firstFieldPicker.SetPath(SelectCardValue());
   }

   private void secondFieldPicker_BrowseRequested(object sender, EventArgs e)
   {
      SelectSecondField();
   }

   private void SelectSecondField()
   {
      secondFieldPicker.SetPath(SelectCardValue());
   }

   private void thirdFieldPicker_BrowseRequested(object sender, EventArgs e)
   {
      SelectThirdField();
   }

   private void SelectThirdField()
   {
      thirdFieldPicker.SetPath(SelectCardValue());
   }

   /// <summary>
   /// Opens a single-selection card dialog with one prefilter and turns the selected ID into a name
   /// via LookupAgendaName. If the dialog returns false, the empty string is returned and the
   /// calling picker's path is set to it.
   /// </summary>
   private string SelectCardValue()
   {
      string code = string.Empty;
      this.Cursor = Cursors.WaitCursor;
      using (CardSelectionObject f = new CardSelectionObject(BaseApplication))
      {
         f.AllowMultiselect = false;

         f.PreFilterExpressionList.Add(StringResources.GetString(-1775963971));
         if (f.SelectItem())
         {
            code = LookupAgendaName(f.SelectedID);
         }
      }
      this.Cursor = Cursors.Default;
      return code;
   }

   /// <summary> 
   /// Clean up any resources being used.
   /// </summary>
   /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
   protected override void Dispose(bool disposing)
   {
      // Unhooks the handlers attached in the constructor and InitializeComponent. New delegate
      // instances work for removal because delegates compare equal by target and method.
      if (disposing)
      {
         if (m_Changed != null)
            RemoveHandler(new System.EventHandler(OnEmptyEvent));
         if (DomesticCurrencyCheckBox != null)
            DomesticCurrencyCheckBox.CheckedChanged -= new System.EventHandler(DomesticCurrencyCheckBox_CheckedChanged);
         if (thirdFieldPicker != null)
            thirdFieldPicker.RemoveBrowseRequested(new System.EventHandler(thirdFieldPicker_BrowseRequested));
         if (secondFieldPicker != null)
            secondFieldPicker.RemoveBrowseRequested(new System.EventHandler(secondFieldPicker_BrowseRequested));
         if (firstFieldPicker != null)
            firstFieldPicker.RemoveBrowseRequested(new System.EventHandler(firstFieldPicker_BrowseRequested));
         if (codePicker != null)
            codePicker.RemoveBrowseRequested(new System.EventHandler(codePicker_BrowseRequested));
      }

      if (disposing && (components != null))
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PricingControl));
      this.DomesticCurrencyCheckBox = new System.Windows.Forms.CheckBox();
      this.pnPanel = new System.Windows.Forms.Panel();
      this.label1 = new System.Windows.Forms.Label();
      this.optionCheckBox = new System.Windows.Forms.CheckBox();
      this.priceTypeLabel = new System.Windows.Forms.Label();
      this.sellingPriceCombo = new System.Windows.Forms.ComboBox();
      this.codePicker = new FilePathBox();
      this.priceTypeField = new ValueEditorControl();
      this.thirdFieldPicker = new FilePathBox();
      this.thirdFieldValue = new ValueEditorControl();
      this.secondFieldPicker = new FilePathBox();
      this.secondFieldValue = new ValueEditorControl();
      this.firstFieldPicker = new FilePathBox();
      this.firstFieldValue = new ValueEditorControl();
      this.secondValueField = new ValueEditorControl();
      this.firstValueField = new ValueEditorControl();
      this.pnPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // DomesticCurrencyCheckBox
      // 
      this.DomesticCurrencyCheckBox.AutoSize = true;
      this.DomesticCurrencyCheckBox.Location = new System.Drawing.Point(0, 2);
      this.DomesticCurrencyCheckBox.Name = StringResources.GetString(-1776123515);
      this.DomesticCurrencyCheckBox.Size = new System.Drawing.Size(34, 19);
      this.DomesticCurrencyCheckBox.TabIndex = 0;
      this.DomesticCurrencyCheckBox.Text = StringResources.GetString(-1775815831);
      this.DomesticCurrencyCheckBox.UseVisualStyleBackColor = true;
      this.DomesticCurrencyCheckBox.CheckedChanged += new System.EventHandler(this.DomesticCurrencyCheckBox_CheckedChanged);
      // 
      // pnPanel
      // 
      this.pnPanel.Controls.Add(this.priceTypeField);
      this.pnPanel.Controls.Add(this.thirdFieldPicker);
      this.pnPanel.Controls.Add(this.thirdFieldValue);
      this.pnPanel.Controls.Add(this.secondFieldPicker);
      this.pnPanel.Controls.Add(this.secondFieldValue);
      this.pnPanel.Controls.Add(this.label1);
      this.pnPanel.Controls.Add(this.firstFieldPicker);
      this.pnPanel.Controls.Add(this.firstFieldValue);
      this.pnPanel.Controls.Add(this.optionCheckBox);
      this.pnPanel.Controls.Add(this.priceTypeLabel);
      this.pnPanel.Controls.Add(this.sellingPriceCombo);
      this.pnPanel.Controls.Add(this.secondValueField);
      this.pnPanel.Controls.Add(this.firstValueField);
      this.pnPanel.Location = new System.Drawing.Point(0, 29);
      this.pnPanel.Name = StringResources.GetString(-1775811745);
      this.pnPanel.Size = new System.Drawing.Size(779, 252);
      this.pnPanel.TabIndex = 3;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(0, 134);
      this.label1.Name = StringResources.GetString(-1775820187);
      this.label1.Size = new System.Drawing.Size(499, 15);
      this.label1.TabIndex = 102;
      this.label1.Text = StringResources.GetString(-1776123780);
      // 
      // optionCheckBox
      // 
      this.optionCheckBox.AutoSize = true;
      this.optionCheckBox.Location = new System.Drawing.Point(166, 78);
      this.optionCheckBox.Name = StringResources.GetString(-1776123717);
      this.optionCheckBox.Size = new System.Drawing.Size(339, 19);
      this.optionCheckBox.TabIndex = 98;
      this.optionCheckBox.Text = StringResources.GetString(-1776123752);
      this.optionCheckBox.UseVisualStyleBackColor = true;
      // 
      // priceTypeLabel
      // 
      this.priceTypeLabel.AutoSize = true;
      this.priceTypeLabel.Location = new System.Drawing.Point(22, 58);
      this.priceTypeLabel.Name = StringResources.GetString(-1776123105);
      this.priceTypeLabel.Size = new System.Drawing.Size(100, 15);
      this.priceTypeLabel.TabIndex = 95;
      this.priceTypeLabel.Text = StringResources.GetString(-1776017910);
      // 
      // sellingPriceCombo
      // 
      this.sellingPriceCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.sellingPriceCombo.FormattingEnabled = true;
      this.sellingPriceCombo.Items.AddRange(new object[] {
         StringResources.GetString(-1775905671),
         StringResources.GetString(-1775905712)});
      this.sellingPriceCombo.Location = new System.Drawing.Point(22, 76);
      this.sellingPriceCombo.Name = StringResources.GetString(-1776048693);
      this.sellingPriceCombo.Size = new System.Drawing.Size(136, 23);
      this.sellingPriceCombo.TabIndex = 94;
      // 
      // codePicker
      // 
      this.codePicker.SetPath(string.Empty);
      this.codePicker.SetReadOnly(true);
      this.codePicker.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9F);
      this.codePicker.Location = new System.Drawing.Point(186, 0);
      this.codePicker.MaximumSize = new System.Drawing.Size(2333, 23);
      this.codePicker.SetMaxLength(32767);
      this.codePicker.Name = StringResources.GetString(-1776122881);
      this.codePicker.SetBrowseEnabled(true);
      this.codePicker.SetButtonImage((System.Drawing.Image)resources.GetObject(StringResources.GetString(-1776122912)));
      this.codePicker.Size = new System.Drawing.Size(96, 23);
      this.codePicker.TabIndex = 2;
      this.codePicker.SetToolTipText(null);
      this.codePicker.AddBrowseRequested(new System.EventHandler(this.codePicker_BrowseRequested));
      // 
      // priceTypeField
      // 
      this.priceTypeField.SetAllowNull(false);
      this.priceTypeField.SetShowButton(false);
      this.priceTypeField.SetCaption(StringResources.GetString(-1776122941));
      this.priceTypeField.SetValueType(ValueEditorControl.FixValueTypeEnum.Combo);
      this.priceTypeField.SetReadOnly(false);
      this.priceTypeField.Location = new System.Drawing.Point(0, 105);
      this.priceTypeField.SetDecimals(0);
      this.priceTypeField.Name = StringResources.GetString(-1776122982);
      this.priceTypeField.Size = new System.Drawing.Size(757, 25);
      this.priceTypeField.TabIndex = 107;
      this.priceTypeField.SetChoiceVisible(true);
      // 
      // thirdFieldPicker
      // 
      this.thirdFieldPicker.SetPath(string.Empty);
      this.thirdFieldPicker.SetReadOnly(true);
      this.thirdFieldPicker.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9F);
      this.thirdFieldPicker.Location = new System.Drawing.Point(73, 213);
      this.thirdFieldPicker.MaximumSize = new System.Drawing.Size(2333, 23);
      this.thirdFieldPicker.SetMaxLength(32767);
      this.thirdFieldPicker.Name = StringResources.GetString(-1776123276);
      this.thirdFieldPicker.SetBrowseEnabled(true);
      this.thirdFieldPicker.SetButtonImage((System.Drawing.Image)resources.GetObject(StringResources.GetString(-1776123282)));
      this.thirdFieldPicker.Size = new System.Drawing.Size(93, 23);
      this.thirdFieldPicker.TabIndex = 106;
      this.thirdFieldPicker.SetToolTipText(null);
      this.thirdFieldPicker.AddBrowseRequested(new System.EventHandler(this.thirdFieldPicker_BrowseRequested));
      // 
      // thirdFieldValue
      // 
      this.thirdFieldValue.SetAllowNull(false);
      this.thirdFieldValue.SetShowButton(false);
      this.thirdFieldValue.SetCaption(StringResources.GetString(-1776123338));
      this.thirdFieldValue.SetValueType(ValueEditorControl.FixValueTypeEnum.Number);
      this.thirdFieldValue.SetReadOnly(false);
      this.thirdFieldValue.Location = new System.Drawing.Point(0, 213);
      this.thirdFieldValue.SetDecimals(0);
      this.thirdFieldValue.Name = StringResources.GetString(-1776123336);
      this.thirdFieldValue.Size = new System.Drawing.Size(757, 25);
      this.thirdFieldValue.TabIndex = 105;
      this.thirdFieldValue.SetChoiceVisible(false);
      // 
      // secondFieldPicker
      // 
      this.secondFieldPicker.SetPath(string.Empty);
      this.secondFieldPicker.SetReadOnly(true);
      this.secondFieldPicker.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9F);
      this.secondFieldPicker.Location = new System.Drawing.Point(73, 185);
      this.secondFieldPicker.MaximumSize = new System.Drawing.Size(2333, 23);
      this.secondFieldPicker.SetMaxLength(32767);
      this.secondFieldPicker.Name = StringResources.GetString(-1776123373);
      this.secondFieldPicker.SetBrowseEnabled(true);
      this.secondFieldPicker.SetButtonImage((System.Drawing.Image)resources.GetObject(StringResources.GetString(-1776123379)));
      this.secondFieldPicker.Size = new System.Drawing.Size(93, 23);
      this.secondFieldPicker.TabIndex = 104;
      this.secondFieldPicker.SetToolTipText(null);
      this.secondFieldPicker.AddBrowseRequested(new System.EventHandler(this.secondFieldPicker_BrowseRequested));
      // 
      // secondFieldValue
      // 
      this.secondFieldValue.SetAllowNull(false);
      this.secondFieldValue.SetShowButton(false);
      this.secondFieldValue.SetCaption(StringResources.GetString(-1776123338));
      this.secondFieldValue.SetValueType(ValueEditorControl.FixValueTypeEnum.Number);
      this.secondFieldValue.SetReadOnly(false);
      this.secondFieldValue.Location = new System.Drawing.Point(0, 185);
      this.secondFieldValue.SetDecimals(0);
      this.secondFieldValue.Name = StringResources.GetString(-1776123179);
      this.secondFieldValue.Size = new System.Drawing.Size(757, 25);
      this.secondFieldValue.TabIndex = 103;
      this.secondFieldValue.SetChoiceVisible(false);
      // 
      // firstFieldPicker
      // 
      this.firstFieldPicker.SetPath(string.Empty);
      this.firstFieldPicker.SetReadOnly(true);
      this.firstFieldPicker.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9F);
      this.firstFieldPicker.Location = new System.Drawing.Point(73, 156);
      this.firstFieldPicker.MaximumSize = new System.Drawing.Size(2333, 23);
      this.firstFieldPicker.SetMaxLength(32767);
      this.firstFieldPicker.Name = StringResources.GetString(-1776123188);
      this.firstFieldPicker.SetBrowseEnabled(true);
      this.firstFieldPicker.SetButtonImage((System.Drawing.Image)resources.GetObject(StringResources.GetString(-1776123226)));
      this.firstFieldPicker.Size = new System.Drawing.Size(93, 23);
      this.firstFieldPicker.TabIndex = 101;
      this.firstFieldPicker.SetToolTipText(null);
      this.firstFieldPicker.AddBrowseRequested(new System.EventHandler(this.firstFieldPicker_BrowseRequested));
      // 
      // firstFieldValue
      // 
      this.firstFieldValue.SetAllowNull(false);
      this.firstFieldValue.SetShowButton(false);
      this.firstFieldValue.SetCaption(StringResources.GetString(-1776123338));
      this.firstFieldValue.SetValueType(ValueEditorControl.FixValueTypeEnum.Number);
      this.firstFieldValue.SetReadOnly(false);
      this.firstFieldValue.Location = new System.Drawing.Point(0, 156);
      this.firstFieldValue.SetDecimals(0);
      this.firstFieldValue.Name = StringResources.GetString(-1776123250);
      this.firstFieldValue.Size = new System.Drawing.Size(757, 25);
      this.firstFieldValue.TabIndex = 100;
      this.firstFieldValue.SetChoiceVisible(false);
      // 
      // secondValueField
      // 
      this.secondValueField.SetAllowNull(false);
      this.secondValueField.SetShowButton(false);
      this.secondValueField.SetCaption(StringResources.GetString(-1776119117));
      this.secondValueField.SetValueType(ValueEditorControl.FixValueTypeEnum.Number);
      this.secondValueField.SetReadOnly(false);
      this.secondValueField.Location = new System.Drawing.Point(0, 29);
      this.secondValueField.SetDecimals(0);
      this.secondValueField.Name = StringResources.GetString(-1776025270);
      this.secondValueField.Size = new System.Drawing.Size(757, 25);
      this.secondValueField.TabIndex = 78;
      this.secondValueField.SetChoiceVisible(false);
      // 
      // firstValueField
      // 
      this.firstValueField.SetAllowNull(false);
      this.firstValueField.SetShowButton(false);
      this.firstValueField.SetCaption(StringResources.GetString(-1775815831));
      this.firstValueField.SetValueType(ValueEditorControl.FixValueTypeEnum.Number);
      this.firstValueField.SetReadOnly(false);
      this.firstValueField.Location = new System.Drawing.Point(0, 0);
      this.firstValueField.SetDecimals(0);
      this.firstValueField.Name = StringResources.GetString(-1776025308);
      this.firstValueField.Size = new System.Drawing.Size(757, 25);
      this.firstValueField.TabIndex = 77;
      this.firstValueField.SetChoiceVisible(false);
      // 
      // PricingControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.codePicker);
      this.Controls.Add(this.pnPanel);
      this.Controls.Add(this.DomesticCurrencyCheckBox);
      this.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9F);
      this.Name = StringResources.GetString(-1776122503);
      this.Size = new System.Drawing.Size(791, 289);
      this.pnPanel.ResumeLayout(false);
      this.pnPanel.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

   }

   #endregion
}
