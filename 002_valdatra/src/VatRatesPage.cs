/*
 * Shows a document's reduced, standard and optional other rate beside the application-wide values,
 * loading them from BaseObject as DocumentVatRates and writing them back on save. LoadFromObject
 * decides through IsUsingDefaultRates whether SaveToObject first copies the global values into the
 * document boxes. SaveToObject rejects zero and repeated rates before assigning anything. The
 * IsLoading flag keeps programmatic box and checkbox updates from being counted as user edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal sealed class VatRatesPage : BaseEditForm
{
    /// <summary>
    /// Set only in LoadFromObject: true when the document's rates differ from the defaults, so that
    /// saving replaces the document boxes with the global values.
    /// </summary>
    private bool applyGlobalRates;
    private IContainer components;
    private GuardedTabControl tabControl;
    private TabPage tabPage;
    private IconTextField headerField;
    private Label rateNameHeaderLabel;
    private Label documentHeaderLabel;
    private Label standardGlobalPercentLabel;
    private DecimalTextBox standardGlobalRateBox;
    private Label standardDocumentPercentLabel;
    private DecimalTextBox standardDocumentRateBox;
    private Label standardRateLabel;
    private Label globalHeaderLabel;
    private Label reducedGlobalPercentLabel;
    private DecimalTextBox reducedGlobalRateBox;
    private Label reducedDocumentPercentLabel;
    private DecimalTextBox reducedDocumentRateBox;
    private Label reducedRateLabel;
    private Label otherGlobalPercentLabel;
    private DecimalTextBox otherGlobalRateBox;
    private Label otherDocumentPercentLabel;
    private DecimalTextBox otherDocumentRateBox;
    private CheckBox otherRateCheckBox;
    private Label infoLabel;
    private TableLayoutPanel layoutPanel;
    private Label globalPercentHeaderLabel;
    private Label documentPercentHeaderLabel;

    public VatRatesPage()
    {
        InitializeComponent();
    }

    protected override void LoadFromObject()
    {
        base.LoadFromObject();
        DocumentVatRates rates = BaseObject as DocumentVatRates;
        reducedDocumentRateBox.SetValue(rates.SazbaDPHSnizenaDoklad);
        standardDocumentRateBox.SetValue(rates.SazbaDPHZakladniDoklad);
        otherDocumentRateBox.SetValue(rates.SazbaDPHDalsi1Doklad);
        // A stored 0 means no other rate: 0 leaves the checkbox clear, while 12 ticks it.
        otherRateCheckBox.Checked = otherDocumentRateBox.GetValue() != 0m;
        reducedGlobalRateBox.SetValue(rates.BaseApplication.CurrentGlobalniNastaveni.SazbaDPHSnizena);
        standardGlobalRateBox.SetValue(rates.BaseApplication.CurrentGlobalniNastaveni.SazbaDPHZakladni);
        otherGlobalRateBox.SetValue(rates.BaseApplication.CurrentGlobalniNastaveni.SazbaDPHDalsi1);
        // Both branches set the button and info texts; only the non-default branch turns the info
        // text red and arms applyGlobalRates.
        if (rates.IsUsingDefaultRates())
        {
            SaveButton.Text = StringResources.hic(-1775856163);
            infoLabel.Text = StringResources.hic(-1775856222);
            applyGlobalRates = false;
        }
        else
        {
            SaveButton.Text = StringResources.hic(-1775855769);
            infoLabel.Text = StringResources.hic(-1775855794);
            infoLabel.ForeColor = Color.Red;
            applyGlobalRates = true;
        }
        this.RegisterControls(this.Controls);
        DoNotUseSaveQuestionDialogBeforeClose = true;
    }

    protected override bool SaveToObject()
    {
        bool result = false;
        if (!base.SaveToObject())
        {
            return result;
        }
        DocumentVatRates rates = BaseObject as DocumentVatRates;
        // The dictionary serves as a set of rates already taken, seeded with 0 so that a zero
        // standard or reduced rate fails the same check as a repeat. Example: standard 21 and
        // reduced 21 make the second check hit, show an error and return false.
        Dictionary<decimal, int> usedRates = new Dictionary<decimal, int>();
        usedRates.Add(0m, 0);
        if (usedRates.ContainsKey(standardDocumentRateBox.GetValue()))
        {
            rates.BaseApplication.ShowErrorMessage(StringResources.hic(-1775852602));
            return result;
        }
        usedRates.Add(standardDocumentRateBox.GetValue(), 0);
        if (usedRates.ContainsKey(reducedDocumentRateBox.GetValue()))
        {
            rates.BaseApplication.ShowErrorMessage(StringResources.hic(-1775852809));
            return result;
        }
        usedRates.Add(reducedDocumentRateBox.GetValue(), 0);
        // The other rate is checked only when it is ticked and nonzero, so an empty other rate
        // never clashes with the zero seed.
        if (otherRateCheckBox.Checked && otherDocumentRateBox.GetValue() != 0m)
        {
            if (usedRates.ContainsKey(otherDocumentRateBox.GetValue()))
            {
                rates.BaseApplication.ShowErrorMessage(StringResources.hic(-1775852252));
                return result;
            }
            usedRates.Add(otherDocumentRateBox.GetValue(), 0);
        }
        // The checks above ran on the typed values; here they are replaced by the global ones
        // before being assigned.
        if (applyGlobalRates)
        {
            ApplyGlobalRates();
        }
        rates.SazbaDPHSnizenaDoklad = reducedDocumentRateBox.GetValue();
        rates.SazbaDPHZakladniDoklad = standardDocumentRateBox.GetValue();
        // An unticked other rate is stored as 0 whatever its box still holds.
        rates.SazbaDPHDalsi1Doklad = otherRateCheckBox.Checked ? otherDocumentRateBox.GetValue() : 0m;
        // By this point the rates are already assigned to the object; any answer but Yes only
        // makes the method return false.
        if (!rates.IsUsingDefaultRates() && rates.BaseApplication.ShowMessage(StringResources.hic(-1775855901), StringResources.hic(-1775814564), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
        {
            return result;
        }
        result = true;
        return result;
    }

    private void ApplyGlobalRates()
    {
        // Raising IsLoading stops OtherRateCheckBox_CheckedChanged from refreshing states and
        // flagging a change while the checkbox is set from code.
        IsLoading = true;
        reducedDocumentRateBox.SetValue(reducedGlobalRateBox.GetValue());
        standardDocumentRateBox.SetValue(standardGlobalRateBox.GetValue());
        otherDocumentRateBox.SetValue(otherGlobalRateBox.GetValue());
        otherRateCheckBox.Checked = otherGlobalRateBox.GetValue() != 0m;
        IsLoading = false;
    }

    /// <summary>
    /// The global other box is enabled only while its value is nonzero, independent of the
    /// checkbox.
    /// </summary>
    protected override void UpdateControlStates()
    {
        otherDocumentRateBox.Enabled = otherRateCheckBox.Checked;
        otherGlobalRateBox.Enabled = otherGlobalRateBox.GetValue() != 0m;
    }

    /// <summary>
    /// Only changes made outside loading mark the form as changed.
    /// </summary>
    private void OtherRateCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
            WasChangeInComponent = true;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && otherRateCheckBox != null)
        {
            otherRateCheckBox.CheckedChanged -= new EventHandler(OtherRateCheckBox_CheckedChanged);
        }
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a five-column grid: names, document box, percent sign, read-only global box, percent
    /// sign. Row 0 holds the header, row 1 the info text, row 2 the column headers, row 3 a spacer,
    /// and rows 4 to 6 the reduced, standard and other rates.
    /// </summary>
    private void InitializeComponent()
    {
        tabControl = new GuardedTabControl();
        tabPage = new TabPage();
        layoutPanel = new TableLayoutPanel();
        globalPercentHeaderLabel = new Label();
        documentPercentHeaderLabel = new Label();
        otherGlobalPercentLabel = new Label();
        headerField = new IconTextField();
        otherGlobalRateBox = new DecimalTextBox();
        infoLabel = new Label();
        otherDocumentPercentLabel = new Label();
        rateNameHeaderLabel = new Label();
        otherDocumentRateBox = new DecimalTextBox();
        documentHeaderLabel = new Label();
        otherRateCheckBox = new CheckBox();
        globalHeaderLabel = new Label();
        standardGlobalPercentLabel = new Label();
        reducedRateLabel = new Label();
        standardGlobalRateBox = new DecimalTextBox();
        reducedDocumentRateBox = new DecimalTextBox();
        reducedDocumentPercentLabel = new Label();
        standardDocumentRateBox = new DecimalTextBox();
        reducedGlobalRateBox = new DecimalTextBox();
        standardRateLabel = new Label();
        reducedGlobalPercentLabel = new Label();
        standardDocumentPercentLabel = new Label();
        tabControl.SuspendLayout();
        tabPage.SuspendLayout();
        layoutPanel.SuspendLayout();
        this.SuspendLayout();
        // tabControl
        tabControl.Controls.Add(tabPage);
        tabControl.Dock = DockStyle.Fill;
        tabControl.ItemSize = new Size(74, 1);
        tabControl.Location = new Point(0, 25);
        tabControl.Name = StringResources.hic(-1775813084);
        tabControl.SetSelectedIndex(0);
        tabControl.SetSelectionEnabled(false);
        tabControl.Size = new Size(410, 236);
        tabControl.TabIndex = 10;
        // tabPage
        tabPage.BackColor = SystemColors.Control;
        tabPage.Controls.Add(layoutPanel);
        tabPage.Location = new Point(4, 5);
        tabPage.Name = StringResources.hic(-1775801459);
        tabPage.Padding = new Padding(3);
        tabPage.Size = new Size(402, 227);
        tabPage.TabIndex = 0;
        tabPage.Text = StringResources.hic(-1775801459);
        // layoutPanel
        layoutPanel.ColumnCount = 5;
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80f));
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80f));
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
        layoutPanel.Controls.Add(globalPercentHeaderLabel, 4, 2);
        layoutPanel.Controls.Add(documentPercentHeaderLabel, 2, 2);
        layoutPanel.Controls.Add(otherGlobalPercentLabel, 4, 6);
        layoutPanel.Controls.Add(headerField, 0, 0);
        layoutPanel.Controls.Add(otherGlobalRateBox, 3, 6);
        layoutPanel.Controls.Add(infoLabel, 0, 1);
        layoutPanel.Controls.Add(otherDocumentPercentLabel, 2, 6);
        layoutPanel.Controls.Add(rateNameHeaderLabel, 0, 2);
        layoutPanel.Controls.Add(otherDocumentRateBox, 1, 6);
        layoutPanel.Controls.Add(documentHeaderLabel, 1, 2);
        layoutPanel.Controls.Add(otherRateCheckBox, 0, 6);
        layoutPanel.Controls.Add(globalHeaderLabel, 3, 2);
        layoutPanel.Controls.Add(standardGlobalPercentLabel, 4, 5);
        layoutPanel.Controls.Add(reducedRateLabel, 0, 4);
        layoutPanel.Controls.Add(standardGlobalRateBox, 3, 5);
        layoutPanel.Controls.Add(reducedDocumentRateBox, 1, 4);
        layoutPanel.Controls.Add(reducedDocumentPercentLabel, 2, 4);
        layoutPanel.Controls.Add(standardDocumentRateBox, 1, 5);
        layoutPanel.Controls.Add(reducedGlobalRateBox, 3, 4);
        layoutPanel.Controls.Add(standardRateLabel, 0, 5);
        layoutPanel.Controls.Add(reducedGlobalPercentLabel, 4, 4);
        layoutPanel.Controls.Add(standardDocumentPercentLabel, 2, 5);
        layoutPanel.Dock = DockStyle.Fill;
        layoutPanel.Location = new Point(3, 3);
        layoutPanel.Margin = new Padding(0);
        layoutPanel.Name = StringResources.hic(-1775802838);
        layoutPanel.Padding = new Padding(12, 6, 12, 12);
        layoutPanel.RowCount = 7;
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 18f));
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 3f));
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
        layoutPanel.Size = new Size(396, 221);
        layoutPanel.TabIndex = 93;
        // globalPercentHeaderLabel
        globalPercentHeaderLabel.BackColor = Color.SteelBlue;
        globalPercentHeaderLabel.Dock = DockStyle.Fill;
        globalPercentHeaderLabel.ForeColor = Color.White;
        globalPercentHeaderLabel.Location = new Point(364, 110);
        globalPercentHeaderLabel.Margin = new Padding(0);
        globalPercentHeaderLabel.Name = StringResources.hic(-1775862788);
        globalPercentHeaderLabel.Size = new Size(20, 24);
        globalPercentHeaderLabel.TabIndex = 146;
        globalPercentHeaderLabel.TextAlign = ContentAlignment.TopRight;
        // documentPercentHeaderLabel
        documentPercentHeaderLabel.BackColor = Color.SteelBlue;
        documentPercentHeaderLabel.Dock = DockStyle.Fill;
        documentPercentHeaderLabel.ForeColor = Color.White;
        documentPercentHeaderLabel.Location = new Point(264, 110);
        documentPercentHeaderLabel.Margin = new Padding(0);
        documentPercentHeaderLabel.Name = StringResources.hic(-1775820265);
        documentPercentHeaderLabel.Size = new Size(20, 24);
        documentPercentHeaderLabel.TabIndex = 145;
        documentPercentHeaderLabel.TextAlign = ContentAlignment.TopRight;
        // otherGlobalPercentLabel
        otherGlobalPercentLabel.AutoSize = true;
        otherGlobalPercentLabel.Dock = DockStyle.Fill;
        otherGlobalPercentLabel.Location = new Point(364, 185);
        otherGlobalPercentLabel.Margin = new Padding(0);
        otherGlobalPercentLabel.Name = StringResources.hic(-1775855268);
        otherGlobalPercentLabel.Padding = new Padding(0, 3, 0, 0);
        otherGlobalPercentLabel.Size = new Size(20, 24);
        otherGlobalPercentLabel.TabIndex = 144;
        otherGlobalPercentLabel.Text = StringResources.hic(-1775814303);
        // headerField
        headerField.SetText(StringResources.hic(-1775814665));
        layoutPanel.SetColumnSpan(headerField, 5);
        headerField.Dock = DockStyle.Fill;
        headerField.Location = new Point(12, 6);
        headerField.Margin = new Padding(0);
        headerField.Name = StringResources.hic(-1775819807);
        headerField.Size = new Size(372, 18);
        headerField.TabIndex = 90;
        // otherGlobalRateBox
        otherGlobalRateBox.SetIsFormatted(true);
        otherGlobalRateBox.SetDecimalDigits(2);
        otherGlobalRateBox.SetDecimalSeparator(StringResources.hic(-1775816275));
        otherGlobalRateBox.SetGroupSeparator(StringResources.hic(-1775816299));
        otherGlobalRateBox.SetValue(0.00m);
        otherGlobalRateBox.Dock = DockStyle.Fill;
        otherGlobalRateBox.Location = new Point(284, 185);
        otherGlobalRateBox.Margin = new Padding(0);
        otherGlobalRateBox.SetMaxValue(StringResources.hic(-1775816137));
        otherGlobalRateBox.SetMinValue(StringResources.hic(-1775816315));
        otherGlobalRateBox.Name = StringResources.hic(-1775855302);
        otherGlobalRateBox.ApplyValue(0.00m);
        otherGlobalRateBox.ReadOnly = true;
        otherGlobalRateBox.Size = new Size(80, 23);
        otherGlobalRateBox.TabIndex = 143;
        otherGlobalRateBox.Text = StringResources.hic(-1775816178);
        otherGlobalRateBox.TextAlign = HorizontalAlignment.Right;
        // infoLabel
        layoutPanel.SetColumnSpan(infoLabel, 5);
        infoLabel.Dock = DockStyle.Fill;
        infoLabel.Location = new Point(12, 24);
        infoLabel.Margin = new Padding(0);
        infoLabel.Name = StringResources.hic(-1775801787);
        infoLabel.Size = new Size(372, 86);
        infoLabel.TabIndex = 92;
        infoLabel.Text = StringResources.hic(-1775815831);
        // otherDocumentPercentLabel
        otherDocumentPercentLabel.AutoSize = true;
        otherDocumentPercentLabel.Dock = DockStyle.Fill;
        otherDocumentPercentLabel.Location = new Point(264, 185);
        otherDocumentPercentLabel.Margin = new Padding(0);
        otherDocumentPercentLabel.Name = StringResources.hic(-1775855332);
        otherDocumentPercentLabel.Padding = new Padding(0, 3, 0, 0);
        otherDocumentPercentLabel.Size = new Size(20, 24);
        otherDocumentPercentLabel.TabIndex = 142;
        otherDocumentPercentLabel.Text = StringResources.hic(-1775814303);
        // rateNameHeaderLabel
        rateNameHeaderLabel.AutoSize = true;
        rateNameHeaderLabel.BackColor = Color.SteelBlue;
        rateNameHeaderLabel.Dock = DockStyle.Fill;
        rateNameHeaderLabel.ForeColor = Color.White;
        rateNameHeaderLabel.Location = new Point(12, 110);
        rateNameHeaderLabel.Margin = new Padding(0);
        rateNameHeaderLabel.Name = StringResources.hic(-1775855110);
        rateNameHeaderLabel.Size = new Size(172, 24);
        rateNameHeaderLabel.TabIndex = 126;
        rateNameHeaderLabel.Text = StringResources.hic(-1775855128);
        rateNameHeaderLabel.TextAlign = ContentAlignment.MiddleLeft;
        // otherDocumentRateBox
        otherDocumentRateBox.SetIsFormatted(true);
        otherDocumentRateBox.SetDecimalDigits(2);
        otherDocumentRateBox.SetDecimalSeparator(StringResources.hic(-1775816275));
        otherDocumentRateBox.SetGroupSeparator(StringResources.hic(-1775816299));
        otherDocumentRateBox.SetValue(0.00m);
        otherDocumentRateBox.Dock = DockStyle.Fill;
        otherDocumentRateBox.Location = new Point(184, 185);
        otherDocumentRateBox.Margin = new Padding(0);
        otherDocumentRateBox.SetMaxValue(StringResources.hic(-1775816137));
        otherDocumentRateBox.SetMinValue(StringResources.hic(-1775816315));
        otherDocumentRateBox.Name = StringResources.hic(-1775855142);
        otherDocumentRateBox.ApplyValue(0.00m);
        otherDocumentRateBox.Size = new Size(80, 23);
        otherDocumentRateBox.TabIndex = 141;
        otherDocumentRateBox.Text = StringResources.hic(-1775816178);
        otherDocumentRateBox.TextAlign = HorizontalAlignment.Right;
        // documentHeaderLabel
        documentHeaderLabel.BackColor = Color.SteelBlue;
        documentHeaderLabel.Dock = DockStyle.Fill;
        documentHeaderLabel.ForeColor = Color.White;
        documentHeaderLabel.Location = new Point(184, 110);
        documentHeaderLabel.Margin = new Padding(0);
        documentHeaderLabel.Name = StringResources.hic(-1775855172);
        documentHeaderLabel.Size = new Size(80, 24);
        documentHeaderLabel.TabIndex = 127;
        documentHeaderLabel.Text = StringResources.hic(-1775855190);
        documentHeaderLabel.TextAlign = ContentAlignment.MiddleRight;
        // otherRateCheckBox
        otherRateCheckBox.AutoSize = true;
        otherRateCheckBox.Dock = DockStyle.Fill;
        otherRateCheckBox.Location = new Point(12, 185);
        otherRateCheckBox.Margin = new Padding(0);
        otherRateCheckBox.Name = StringResources.hic(-1775855206);
        otherRateCheckBox.Size = new Size(172, 24);
        otherRateCheckBox.TabIndex = 140;
        otherRateCheckBox.Text = StringResources.hic(-1775855501);
        otherRateCheckBox.UseVisualStyleBackColor = true;
        otherRateCheckBox.CheckedChanged += new EventHandler(OtherRateCheckBox_CheckedChanged);
        // globalHeaderLabel
        globalHeaderLabel.BackColor = Color.SteelBlue;
        globalHeaderLabel.Dock = DockStyle.Fill;
        globalHeaderLabel.ForeColor = Color.White;
        globalHeaderLabel.Location = new Point(284, 110);
        globalHeaderLabel.Margin = new Padding(0);
        globalHeaderLabel.Name = StringResources.hic(-1775820187);
        globalHeaderLabel.Size = new Size(80, 24);
        globalHeaderLabel.TabIndex = 134;
        globalHeaderLabel.Text = StringResources.hic(-1775855524);
        globalHeaderLabel.TextAlign = ContentAlignment.MiddleRight;
        // standardGlobalPercentLabel
        standardGlobalPercentLabel.AutoSize = true;
        standardGlobalPercentLabel.Dock = DockStyle.Fill;
        standardGlobalPercentLabel.Location = new Point(364, 161);
        standardGlobalPercentLabel.Margin = new Padding(0);
        standardGlobalPercentLabel.Name = StringResources.hic(-1775855537);
        standardGlobalPercentLabel.Padding = new Padding(0, 3, 0, 0);
        standardGlobalPercentLabel.Size = new Size(20, 24);
        standardGlobalPercentLabel.TabIndex = 139;
        standardGlobalPercentLabel.Text = StringResources.hic(-1775814303);
        // reducedRateLabel
        reducedRateLabel.AutoSize = true;
        reducedRateLabel.Dock = DockStyle.Fill;
        reducedRateLabel.Location = new Point(12, 137);
        reducedRateLabel.Margin = new Padding(0);
        reducedRateLabel.Name = StringResources.hic(-1775855573);
        reducedRateLabel.Padding = new Padding(0, 3, 0, 0);
        reducedRateLabel.Size = new Size(172, 24);
        reducedRateLabel.TabIndex = 130;
        reducedRateLabel.Text = StringResources.hic(-1775855616);
        // standardGlobalRateBox
        standardGlobalRateBox.SetIsFormatted(true);
        standardGlobalRateBox.SetDecimalDigits(2);
        standardGlobalRateBox.SetDecimalSeparator(StringResources.hic(-1775816275));
        standardGlobalRateBox.SetGroupSeparator(StringResources.hic(-1775816299));
        standardGlobalRateBox.SetValue(0.00m);
        standardGlobalRateBox.Dock = DockStyle.Fill;
        standardGlobalRateBox.Location = new Point(284, 161);
        standardGlobalRateBox.Margin = new Padding(0);
        standardGlobalRateBox.SetMaxValue(StringResources.hic(-1775816137));
        standardGlobalRateBox.SetMinValue(StringResources.hic(-1775816315));
        standardGlobalRateBox.Name = StringResources.hic(-1775855383);
        standardGlobalRateBox.ApplyValue(0.00m);
        standardGlobalRateBox.ReadOnly = true;
        standardGlobalRateBox.Size = new Size(80, 23);
        standardGlobalRateBox.TabIndex = 138;
        standardGlobalRateBox.Text = StringResources.hic(-1775816178);
        standardGlobalRateBox.TextAlign = HorizontalAlignment.Right;
        // reducedDocumentRateBox
        reducedDocumentRateBox.SetIsFormatted(true);
        reducedDocumentRateBox.SetDecimalDigits(2);
        reducedDocumentRateBox.SetDecimalSeparator(StringResources.hic(-1775816275));
        reducedDocumentRateBox.SetGroupSeparator(StringResources.hic(-1775816299));
        reducedDocumentRateBox.SetValue(0.00m);
        reducedDocumentRateBox.Dock = DockStyle.Fill;
        reducedDocumentRateBox.Location = new Point(184, 137);
        reducedDocumentRateBox.Margin = new Padding(0);
        reducedDocumentRateBox.SetMaxValue(StringResources.hic(-1775816137));
        reducedDocumentRateBox.SetMinValue(StringResources.hic(-1775816315));
        reducedDocumentRateBox.Name = StringResources.hic(-1775855415);
        reducedDocumentRateBox.ApplyValue(0.00m);
        reducedDocumentRateBox.Size = new Size(80, 23);
        reducedDocumentRateBox.TabIndex = 129;
        reducedDocumentRateBox.Text = StringResources.hic(-1775816178);
        reducedDocumentRateBox.TextAlign = HorizontalAlignment.Right;
        // reducedDocumentPercentLabel
        reducedDocumentPercentLabel.AutoSize = true;
        reducedDocumentPercentLabel.Dock = DockStyle.Fill;
        reducedDocumentPercentLabel.Location = new Point(264, 137);
        reducedDocumentPercentLabel.Margin = new Padding(0);
        reducedDocumentPercentLabel.Name = StringResources.hic(-1775855448);
        reducedDocumentPercentLabel.Padding = new Padding(0, 3, 0, 0);
        reducedDocumentPercentLabel.Size = new Size(20, 24);
        reducedDocumentPercentLabel.TabIndex = 131;
        reducedDocumentPercentLabel.Text = StringResources.hic(-1775814303);
        // standardDocumentRateBox
        standardDocumentRateBox.SetIsFormatted(true);
        standardDocumentRateBox.SetDecimalDigits(2);
        standardDocumentRateBox.SetDecimalSeparator(StringResources.hic(-1775816275));
        standardDocumentRateBox.SetGroupSeparator(StringResources.hic(-1775816299));
        standardDocumentRateBox.SetValue(0.00m);
        standardDocumentRateBox.Dock = DockStyle.Fill;
        standardDocumentRateBox.Location = new Point(184, 161);
        standardDocumentRateBox.Margin = new Padding(0);
        standardDocumentRateBox.SetMaxValue(StringResources.hic(-1775816137));
        standardDocumentRateBox.SetMinValue(StringResources.hic(-1775816315));
        standardDocumentRateBox.Name = StringResources.hic(-1775854729);
        standardDocumentRateBox.ApplyValue(0.00m);
        standardDocumentRateBox.Size = new Size(80, 23);
        standardDocumentRateBox.TabIndex = 135;
        standardDocumentRateBox.Text = StringResources.hic(-1775816178);
        standardDocumentRateBox.TextAlign = HorizontalAlignment.Right;
        // reducedGlobalRateBox
        reducedGlobalRateBox.SetIsFormatted(true);
        reducedGlobalRateBox.SetDecimalDigits(2);
        reducedGlobalRateBox.SetDecimalSeparator(StringResources.hic(-1775816275));
        reducedGlobalRateBox.SetGroupSeparator(StringResources.hic(-1775816299));
        reducedGlobalRateBox.SetValue(0.00m);
        reducedGlobalRateBox.Dock = DockStyle.Fill;
        reducedGlobalRateBox.Location = new Point(284, 137);
        reducedGlobalRateBox.Margin = new Padding(0);
        reducedGlobalRateBox.SetMaxValue(StringResources.hic(-1775816137));
        reducedGlobalRateBox.SetMinValue(StringResources.hic(-1775816315));
        reducedGlobalRateBox.Name = StringResources.hic(-1775854761);
        reducedGlobalRateBox.ApplyValue(0.00m);
        reducedGlobalRateBox.ReadOnly = true;
        reducedGlobalRateBox.Size = new Size(80, 23);
        reducedGlobalRateBox.TabIndex = 132;
        reducedGlobalRateBox.Text = StringResources.hic(-1775816178);
        reducedGlobalRateBox.TextAlign = HorizontalAlignment.Right;
        // standardRateLabel
        standardRateLabel.AutoSize = true;
        standardRateLabel.Dock = DockStyle.Fill;
        standardRateLabel.Location = new Point(12, 161);
        standardRateLabel.Margin = new Padding(0);
        standardRateLabel.Name = StringResources.hic(-1775854794);
        standardRateLabel.Padding = new Padding(0, 3, 0, 0);
        standardRateLabel.Size = new Size(172, 24);
        standardRateLabel.TabIndex = 136;
        standardRateLabel.Text = StringResources.hic(-1775854804);
        // reducedGlobalPercentLabel
        reducedGlobalPercentLabel.AutoSize = true;
        reducedGlobalPercentLabel.Dock = DockStyle.Fill;
        reducedGlobalPercentLabel.Location = new Point(364, 137);
        reducedGlobalPercentLabel.Margin = new Padding(0);
        reducedGlobalPercentLabel.Name = StringResources.hic(-1775854843);
        reducedGlobalPercentLabel.Padding = new Padding(0, 3, 0, 0);
        reducedGlobalPercentLabel.Size = new Size(20, 24);
        reducedGlobalPercentLabel.TabIndex = 133;
        reducedGlobalPercentLabel.Text = StringResources.hic(-1775814303);
        // standardDocumentPercentLabel
        standardDocumentPercentLabel.AutoSize = true;
        standardDocumentPercentLabel.Dock = DockStyle.Fill;
        standardDocumentPercentLabel.Location = new Point(264, 161);
        standardDocumentPercentLabel.Margin = new Padding(0);
        standardDocumentPercentLabel.Name = StringResources.hic(-1775854624);
        standardDocumentPercentLabel.Padding = new Padding(0, 3, 0, 0);
        standardDocumentPercentLabel.Size = new Size(20, 24);
        standardDocumentPercentLabel.TabIndex = 137;
        standardDocumentPercentLabel.Text = StringResources.hic(-1775814303);
        // VatRatesPage
        this.AutoScaleDimensions = new SizeF(7f, 15f);
        this.AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(410, 261);
        this.Controls.Add(tabControl);
        this.Name = StringResources.hic(-1775854644);
        this.Text = StringResources.hic(-1775854644);
        this.Controls.SetChildIndex(tabControl, 0);
        tabControl.ResumeLayout(false);
        tabPage.ResumeLayout(false);
        layoutPanel.ResumeLayout(false);
        layoutPanel.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
