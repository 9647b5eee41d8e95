/*
 * Edits one PriceGroup, held in BaseObject, on a single tab page. LoadFromObject copies its code,
 * name, own-settings flag, fixed markup and margin, and auto-recalculation options into the
 * controls. It also builds a GroupRecordEditor over the group's CenoveHladiny and shows it inside
 * priceLevelsPanel. SaveToObject writes the controls back, has the group editor rewrite
 * CenoveHladiny through ListIds, then calls Save on the group; either failure shows an error and
 * returns false. Edits in the group editor set WasChangeInComponent, and the own-settings checkbox
 * switches the fixed-value and recalculation controls through UpdateControlStates.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

using DevExpress.Xpo;
using DevExpress.Data.Filtering;

using valdatra;

using DevExpress.XtraReports.UI;

#pragma warning disable 1591

/// <summary>
/// Editace bazovych cenovych hladin.
/// </summary>
internal sealed class PriceLevelEditor2 : BaseEditForm {
    /// <summary>
    /// A new instance is created by each LoadFromObject call; it is null before loading and after
    /// Dispose.
    /// </summary>
    private GroupRecordEditor priceLevelsEditor;

    /// <summary>
    /// Komponenta pro spravu grafickych prostredku a objektu formulare.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Ovladaci prvek tabulatoru.
    /// </summary>
    private GuardedTabControl tabControl;

    /// <summary>
    /// Zalozka editace zakladnich udaju.
    /// </summary>
    private System.Windows.Forms.TabPage basicTabPage;

    /// <summary>
    /// Rozsah oddelovace polozek formulare ke zobrazeni titulku skupiny prvku.
    /// </summary>
    private IconTextField basicDataTitle;

    private System.Windows.Forms.Label codeLabel;

    private System.Windows.Forms.TextBox codeTextBox;

    private System.Windows.Forms.Label nameLabel;
    private System.Windows.Forms.TextBox nameTextBox;
    private IconTextField settingsTitle;

    private System.Windows.Forms.Label financialMarginPercentLabel;

    /// <summary>
    /// Round-trips PriceGroup.PevnaFinMarze through SetValue and GetValue; usable only while
    /// ownSettingsCheckBox is unchecked.
    /// </summary>
    public DecimalTextBox fixedFinancialMarginBox;

    /// <summary>
    /// Nazev ovladaciho prvku.
    /// </summary>
    private System.Windows.Forms.Label financialMarginLabel;

    private System.Windows.Forms.Label wholesaleMarkupPercentLabel;

    /// <summary>
    /// Round-trips PriceGroup.PevnaObchPrirazka through SetValue and GetValue; usable only while
    /// ownSettingsCheckBox is unchecked.
    /// </summary>
    public DecimalTextBox fixedWholesaleMarkupBox;

    /// <summary>
    /// Nazev ovladaciho prvku.
    /// </summary>
    private System.Windows.Forms.Label wholesaleMarkupLabel;

    /// <summary>
    /// Panel prvku formulare.
    /// </summary>
    private System.Windows.Forms.Panel priceLevelsPanel;

    /// <summary>
    /// Rozsah oddelovace polozek formulare ke zobrazeni titulku skupiny prvku.
    /// </summary>
    private IconTextField priceLevelsTitle;

    /// <summary>
    /// SelectedIndex is cast directly to and from AutoPrepocetTyp, so item order must match the
    /// enum's numeric values: a stored value of 1 selects the second item, and saving index 0
    /// stores the value 0.
    /// </summary>
    public System.Windows.Forms.ComboBox autoRecalcTypeComboBox;

    public System.Windows.Forms.CheckBox autoRecalcCheckBox;

    private System.Windows.Forms.CheckBox ownSettingsCheckBox;

    internal DevExpress.XtraEditors.LabelControl helpLink;

    /// <summary>
    /// Vychozi konstruktor.
    /// </summary>
    public PriceLevelEditor2() {
        InitializeComponent();
    }

    /// <summary>
    /// Inicializuje objekt a jeho data.
    /// </summary>
    protected override void LoadFromObject() {
        base.LoadFromObject();

        // Every access casts BaseObject with "as", so BaseObject must be a PriceGroup; otherwise
        // the cast yields null and the member access throws.
        codeTextBox.Text = (BaseObject as PriceGroup).Code;
        nameTextBox.Text = (BaseObject as PriceGroup).Nazev;

        ownSettingsCheckBox.Checked = (BaseObject as PriceGroup).VlastniNastaveni;

        fixedWholesaleMarkupBox.SetValue((BaseObject as PriceGroup).PevnaObchPrirazka);
        fixedFinancialMarginBox.SetValue((BaseObject as PriceGroup).PevnaFinMarze);

        autoRecalcCheckBox.Checked = (BaseObject as PriceGroup).AutoPrepocet;
        autoRecalcTypeComboBox.SelectedIndex = (int)(BaseObject as PriceGroup).AutoPrepocetTyp;

        // The price levels are passed as an array copy made by ToArray, together with the group's
        // Id, the component key and ObjectLocation.
        priceLevelsEditor = new GroupRecordEditor((BaseObject as PriceGroup).BaseApplication, (BaseObject as PriceGroup).CenoveHladiny.ToArray(), (BaseObject as PriceGroup).Id, @"CenovaHladina", (BaseObject as PriceGroup).ObjectLocation);
        // The table is loaded before the selection view is placed into priceLevelsPanel.
        priceLevelsEditor.LoadTable();
        priceLevelsEditor.ShowSelectionDialog(priceLevelsPanel);

        // The handler is attached only after loading and showing, so only edits made after that
        // point reach OnComponentChanged.
        priceLevelsEditor.AddChangedHandler(OnComponentChanged);

        // Pairs the same key given to the group editor with page index 0, the only tab page.
        ComponentPages.Add(@"CenovaHladina", 0);

        // A focus failure is swallowed so that it cannot abort loading.
        try {
            codeTextBox.Select();
        } catch { }

        // Runs last, after every control has received its value.
        RegisterControls(Controls);
    }

    protected override bool SaveToObject() {
        bool result = false;
        // If the base save fails, nothing is written to the object.
        if(!base.SaveToObject()) return result;

        (BaseObject as PriceGroup).Code = codeTextBox.Text;
        (BaseObject as PriceGroup).Nazev = nameTextBox.Text;
        (BaseObject as PriceGroup).VlastniNastaveni = ownSettingsCheckBox.Checked;
        (BaseObject as PriceGroup).PevnaObchPrirazka = fixedWholesaleMarkupBox.GetValue();
        (BaseObject as PriceGroup).PevnaFinMarze = fixedFinancialMarginBox.GetValue();
        (BaseObject as PriceGroup).AutoPrepocet = autoRecalcCheckBox.Checked;
        (BaseObject as PriceGroup).AutoPrepocetTyp = (valdatra.AutoPrepocetCenikovaCenaTypeEnum)autoRecalcTypeComboBox.SelectedIndex;

        // aktualizuj cenove hladiny
        if (!priceLevelsEditor.ListIds((BaseObject as PriceGroup).CenoveHladiny))
        {
            (BaseObject as PriceGroup).BaseApplication.ShowError(string.Format("Zadávaná data nemohou být uložena!\n\nChyba: {0}", priceLevelsEditor.ErrorMessage));
            // At this point the fields have already been assigned to the group, but Save has not
            // been called.
            return result;
        }

        // uloz bazovu cenovu hladinu
        if (!(BaseObject as PriceGroup).Save())
        {
            (BaseObject as PriceGroup).BaseApplication.ShowError(string.Format("Zadávaná data nemohou být uložena!\n\nChyba: {0}", (BaseObject as PriceGroup).ErrorMessage));
            return result;
        }

        // True only when both the price-level update and Save succeed.
        result = true;
        return result;
    }

    /// <summary>
    /// Obsluha udalosti - pri zmene.
    /// </summary>
    private void OnComponentChanged(object sender, System.EventArgs e) {
        WasChangeInComponent = true;
    }

    /// <summary>
    /// Aktualizuje ovladani.
    /// </summary>
    protected override void UpdateControlStates() {
        // All eight controls follow the inverse of ownSettingsCheckBox: checking it disables the
        // fixed markup and margin boxes, their labels, and both auto-recalculation controls.
        fixedWholesaleMarkupBox.Enabled = !ownSettingsCheckBox.Checked;
        wholesaleMarkupLabel.Enabled = !ownSettingsCheckBox.Checked;
        wholesaleMarkupPercentLabel.Enabled = !ownSettingsCheckBox.Checked;
        fixedFinancialMarginBox.Enabled = !ownSettingsCheckBox.Checked;
        financialMarginLabel.Enabled = !ownSettingsCheckBox.Checked;
        financialMarginPercentLabel.Enabled = !ownSettingsCheckBox.Checked;

        autoRecalcCheckBox.Enabled = !ownSettingsCheckBox.Checked;
        autoRecalcTypeComboBox.Enabled = !ownSettingsCheckBox.Checked;
    }

    /// <summary>
    /// Obsluha udalosti - pri zmene.
    /// </summary>
    private void OnOwnSettingsCheckedChanged(object sender, System.EventArgs e) {
        // Changes raised while IsLoading is true do not update the control states here.
        if (!IsLoading) UpdateControlStates();
    }

    /// <summary>
    /// Obsluha udalosti - pri zavreni formulare.
    /// </summary>
    private void OnEditorFormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) { }

    private void OnHelpLinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e) {
        OpenHelp();
    }

    private void OpenHelp() {
        // Opens the application's help file at the topic for this editor.
        System.Windows.Forms.Help.ShowHelp(this, (BaseObject as PriceGroup).BaseApplication.ProgramHelpFile, @"hl_BazoveCenoveHladiny.htm");
    }

    /// <summary>
    /// Odstraneni pouzitych zdroju.
    /// </summary>
    /// <param name="disposing">Povaha odstraneni.</param>
    protected override void Dispose(bool disposing) {
        if (disposing) {
            if (priceLevelsEditor != null)
            {
                // Handlers are detached before the group editor is disposed further below.
                priceLevelsEditor.RemoveChangedHandler(OnComponentChanged);
            }

            if (ownSettingsCheckBox != null)
            {
                ownSettingsCheckBox.CheckedChanged -= OnOwnSettingsCheckedChanged;
            }

            if (helpLink != null)
            {
                helpLink.HyperlinkClick -= OnHelpLinkClick;
            }

            if (this != null)
            {
                FormClosed -= OnEditorFormClosed;
            }

            if (priceLevelsEditor != null)
            {
                // Setting the field to null makes a repeated Dispose call skip the group editor.
                priceLevelsEditor.Dispose(); priceLevelsEditor = null;
            }
        }

        if (disposing && components != null) { components.Dispose(); }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Metoda je volana konstruktorem, obsahuje inicializaci ovladacich prvku.
    /// </summary>
    private void InitializeComponent() {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PriceLevelEditor2));
        tabControl = new GuardedTabControl();
        basicTabPage = new System.Windows.Forms.TabPage();
        helpLink = new DevExpress.XtraEditors.LabelControl();
        ownSettingsCheckBox = new System.Windows.Forms.CheckBox();
        priceLevelsPanel = new System.Windows.Forms.Panel();
        priceLevelsTitle = new IconTextField();
        autoRecalcTypeComboBox = new System.Windows.Forms.ComboBox();
        autoRecalcCheckBox = new System.Windows.Forms.CheckBox();
        financialMarginPercentLabel = new System.Windows.Forms.Label();
        fixedFinancialMarginBox = new DecimalTextBox();
        financialMarginLabel = new System.Windows.Forms.Label();
        wholesaleMarkupPercentLabel = new System.Windows.Forms.Label();
        fixedWholesaleMarkupBox = new DecimalTextBox();
        wholesaleMarkupLabel = new System.Windows.Forms.Label();
        settingsTitle = new IconTextField();
        codeLabel = new System.Windows.Forms.Label();
        codeTextBox = new System.Windows.Forms.TextBox();
        nameLabel = new System.Windows.Forms.Label();
        nameTextBox = new System.Windows.Forms.TextBox();
        basicDataTitle = new IconTextField();
        tabControl.SuspendLayout();
        basicTabPage.SuspendLayout();
        SuspendLayout();

        tabControl.Controls.Add(basicTabPage);
        tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        tabControl.ItemSize = new System.Drawing.Size(74, 1);
        tabControl.Location = new System.Drawing.Point(0, 25);
        tabControl.Name = @"jm_HelpedTabControl1";
        tabControl.SetSelectedIndex(0);
        tabControl.SetSelectionEnabled(false);
        tabControl.Size = new System.Drawing.Size(471, 528);

        tabControl.TabIndex = 5;

        basicTabPage.BackColor = System.Drawing.SystemColors.Control;
        basicTabPage.Controls.Add(helpLink);
        basicTabPage.Controls.Add(ownSettingsCheckBox);
        basicTabPage.Controls.Add(priceLevelsPanel);
        basicTabPage.Controls.Add(priceLevelsTitle);
        basicTabPage.Controls.Add(autoRecalcTypeComboBox);
        basicTabPage.Controls.Add(autoRecalcCheckBox);
        basicTabPage.Controls.Add(financialMarginPercentLabel);
        basicTabPage.Controls.Add(fixedFinancialMarginBox);
        basicTabPage.Controls.Add(financialMarginLabel);
        basicTabPage.Controls.Add(wholesaleMarkupPercentLabel);
        basicTabPage.Controls.Add(fixedWholesaleMarkupBox);
        basicTabPage.Controls.Add(wholesaleMarkupLabel);
        basicTabPage.Controls.Add(settingsTitle);
        basicTabPage.Controls.Add(codeLabel);
        basicTabPage.Controls.Add(codeTextBox);
        basicTabPage.Controls.Add(nameLabel);
        basicTabPage.Controls.Add(nameTextBox);
        basicTabPage.Controls.Add(basicDataTitle);
        basicTabPage.Location = new System.Drawing.Point(4, 5);
        basicTabPage.Name = @"jm_TabPage1";
        basicTabPage.Padding = new System.Windows.Forms.Padding(3);
        basicTabPage.Size = new System.Drawing.Size(463, 519);

        basicTabPage.TabIndex = 0;
        basicTabPage.Text = @"hl_BazovaCenova";

        helpLink.AllowHtmlString = true;

        helpLink.Appearance.Font = new System.Drawing.Font(@"Tahoma", 9F);

        helpLink.Appearance.ForeColor = System.Drawing.Color.SlateGray;
        helpLink.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        helpLink.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        helpLink.Cursor = System.Windows.Forms.Cursors.Hand;
        helpLink.Location = new System.Drawing.Point(7, 494);
        helpLink.Name = @"TitleControl";
        helpLink.Size = new System.Drawing.Size(219, 15);
        helpLink.TabIndex = 200;
        helpLink.Text = @"hl_OpenHelp";

        helpLink.HyperlinkClick += OnHelpLinkClick;

        ownSettingsCheckBox.AutoSize = true;
        ownSettingsCheckBox.Location = new System.Drawing.Point(14, 147);
        ownSettingsCheckBox.Name = @"jm_CheckBox1";
        ownSettingsCheckBox.Size = new System.Drawing.Size(253, 19);

        ownSettingsCheckBox.TabIndex = 2;
        ownSettingsCheckBox.Text = @"hl_BezNastaveni";
        ownSettingsCheckBox.UseVisualStyleBackColor = true;
        ownSettingsCheckBox.CheckedChanged += OnOwnSettingsCheckedChanged;
        priceLevelsPanel.Location = new System.Drawing.Point(7, 255);
        priceLevelsPanel.Name = @"Panel_CenoveHladinyEditor1";
        priceLevelsPanel.Size = new System.Drawing.Size(448, 227);
        priceLevelsPanel.TabIndex = 90;
        priceLevelsTitle.SetText(@"hl_CenovePlany");

        priceLevelsTitle.Location = new System.Drawing.Point(7, 227);
        priceLevelsTitle.Name = @"jm_DevGroupTitle31";
        priceLevelsTitle.Size = new System.Drawing.Size(448, 21);
        priceLevelsTitle.TabIndex = 89;
        priceLevelsTitle.TabStop = false;
        autoRecalcTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        autoRecalcTypeComboBox.FormattingEnabled = true;
        autoRecalcTypeComboBox.Items.AddRange(new object[] {
@"hl_VPlatnychCenach",
@"hl_VedleALTCen"});
        autoRecalcTypeComboBox.Location = new System.Drawing.Point(239, 195);
        autoRecalcTypeComboBox.Name = @"ComboBox1";
        autoRecalcTypeComboBox.Size = new System.Drawing.Size(195, 23);

        autoRecalcTypeComboBox.TabIndex = 6;

        autoRecalcCheckBox.AutoSize = true;
        autoRecalcCheckBox.Location = new System.Drawing.Point(239, 173);
        autoRecalcCheckBox.Name = @"AutoprepocetCheckBox";
        autoRecalcCheckBox.Size = new System.Drawing.Size(178, 19);

        autoRecalcCheckBox.TabIndex = 4;
        autoRecalcCheckBox.Text = @"hl_Autoprepocet";
        autoRecalcCheckBox.UseVisualStyleBackColor = true;
        financialMarginPercentLabel.AutoSize = true;
        financialMarginPercentLabel.Location = new System.Drawing.Point(215, 198);
        financialMarginPercentLabel.Name = @"jm_Label91";
        financialMarginPercentLabel.Size = new System.Drawing.Size(17, 15);

        financialMarginPercentLabel.TabIndex = 85;
        financialMarginPercentLabel.Text = @"%";

        fixedFinancialMarginBox.SetIsFormatted(true);
        fixedFinancialMarginBox.SetDecimalDigits(2);
        fixedFinancialMarginBox.SetDecimalSeparator(@"0.00%");
        fixedFinancialMarginBox.SetGroupSeparator(@"0.00%");
        fixedFinancialMarginBox.SetValue(new decimal(new int[] {
            0,
            0,
            0,
            131072}));
        fixedFinancialMarginBox.Location = new System.Drawing.Point(150, 195);
        fixedFinancialMarginBox.SetMaxValue(@"0.00%");

        fixedFinancialMarginBox.SetMinValue(@"0.00%");

        fixedFinancialMarginBox.Name = @"FinmarzeFormulaciEditor";
        fixedFinancialMarginBox.ApplyValue(new decimal(new int[] {
            0,
            0,
            0,
            131072}));
        fixedFinancialMarginBox.Size = new System.Drawing.Size(60, 23);

        fixedFinancialMarginBox.TabIndex = 5;
        fixedFinancialMarginBox.Text = @"0.00%";

        fixedFinancialMarginBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        financialMarginLabel.AutoSize = true;
        financialMarginLabel.Location = new System.Drawing.Point(23, 198);
        financialMarginLabel.Name = @"jm_Label51";
        financialMarginLabel.Size = new System.Drawing.Size(74, 15);

        financialMarginLabel.TabIndex = 83;
        financialMarginLabel.Text = @"hl_FinMarze";
        wholesaleMarkupPercentLabel.AutoSize = true;
        wholesaleMarkupPercentLabel.Location = new System.Drawing.Point(215, 177);
        wholesaleMarkupPercentLabel.Name = @"jm_Label31";
        wholesaleMarkupPercentLabel.Size = new System.Drawing.Size(17, 15);

        wholesaleMarkupPercentLabel.TabIndex = 82;
        wholesaleMarkupPercentLabel.Text = @"%";

        fixedWholesaleMarkupBox.SetIsFormatted(true);
        fixedWholesaleMarkupBox.SetDecimalDigits(2);
        fixedWholesaleMarkupBox.SetDecimalSeparator(@"0.00%");
        fixedWholesaleMarkupBox.SetGroupSeparator(@"0.00%");
        fixedWholesaleMarkupBox.SetValue(new decimal(new int[] {
            0,
            0,
            0,
            131072}));
        fixedWholesaleMarkupBox.Location = new System.Drawing.Point(150, 173);
        fixedWholesaleMarkupBox.SetMaxValue(@"0.00%");

        fixedWholesaleMarkupBox.SetMinValue(@"0.00%");

        fixedWholesaleMarkupBox.Name = @"jm_IntegerTextBox31";
        fixedWholesaleMarkupBox.ApplyValue(new decimal(new int[] {
            0,
            0,
            0,
            131072}));
        fixedWholesaleMarkupBox.Size = new System.Drawing.Size(60, 23);

        fixedWholesaleMarkupBox.TabIndex = 3;
        fixedWholesaleMarkupBox.Text = @"0.00%";

        fixedWholesaleMarkupBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        wholesaleMarkupLabel.AutoSize = true;
        wholesaleMarkupLabel.Location = new System.Drawing.Point(23, 177);
        wholesaleMarkupLabel.Name = @"jm_Label41";
        wholesaleMarkupLabel.Size = new System.Drawing.Size(116, 15);

        wholesaleMarkupLabel.TabIndex = 80;
        wholesaleMarkupLabel.Text = @"hl_ObchodniPrezace";
        settingsTitle.SetText(@"hl_Nastaveni");

        settingsTitle.Location = new System.Drawing.Point(7, 123);
        settingsTitle.Name = @"jm_DevGroupTitle21";
        settingsTitle.Size = new System.Drawing.Size(448, 21);
        settingsTitle.TabIndex = 50;
        settingsTitle.TabStop = false;
        codeLabel.AutoSize = true;
        codeLabel.Location = new System.Drawing.Point(14, 30);
        codeLabel.Name = @"jm_Label21";
        codeLabel.Size = new System.Drawing.Size(90, 15);

        codeLabel.TabIndex = 47;
        codeLabel.Text = @"hl_KodObj";

        codeTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        codeTextBox.Location = new System.Drawing.Point(14, 48);
        codeTextBox.MaxLength = 10;
        codeTextBox.Name = @"jm_EditBox11";
        codeTextBox.Size = new System.Drawing.Size(111, 23);

        codeTextBox.TabIndex = 0;
        nameLabel.AutoSize = true;
        nameLabel.Location = new System.Drawing.Point(14, 78);
        nameLabel.Name = @"Label21";
        nameLabel.Size = new System.Drawing.Size(39, 15);

        nameLabel.TabIndex = 45;
        nameLabel.Text = @"hl_NazevObj";

        nameTextBox.Location = new System.Drawing.Point(14, 96);
        nameTextBox.MaxLength = 50;
        nameTextBox.Name = @"jm_EditBox21";
        nameTextBox.Size = new System.Drawing.Size(440, 23);

        nameTextBox.TabIndex = 1;
        basicDataTitle.SetText(@"hl_ZakladniUdaje");

        basicDataTitle.Location = new System.Drawing.Point(7, 7);
        basicDataTitle.Name = @"DevGroupTitle1";
        basicDataTitle.Size = new System.Drawing.Size(448, 21);

        basicDataTitle.TabIndex = 1;
        basicDataTitle.TabStop = false;

        AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);

        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(471, 553);
        Controls.Add(tabControl);

        Icon = ((System.Drawing.Icon)(resources.GetObject(@"jm_EditforForm.Icon")));
        Name = @"BazovaCenovaHladina_Editor";
        Text = @"BazovaCenovaHladina_Editor";
        FormClosed += OnEditorFormClosed;
        Controls.SetChildIndex(tabControl, 0);
        tabControl.ResumeLayout(false);
        basicTabPage.ResumeLayout(false);
        basicTabPage.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
