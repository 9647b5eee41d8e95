using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;

// ReSharper disable once CheckNamespace
partial class MassChangeForm
{
    private System.ComponentModel.IContainer components;
    private GuardedTabControl TabControlDialogHeader;
    private System.Windows.Forms.TabPage TabPageDialog;
    private DecimalTextBox NumericTypeInput;
    private System.Windows.Forms.Label LabelInputLabel;
    private IconTextField IconTextFieldHeader;
    private System.Windows.Forms.RadioButton RadioButtonOptionsReset;
    private System.Windows.Forms.RadioButton RadioButtonOptionsAdd;
    private System.Windows.Forms.RadioButton RadioButtonOptionsSet;
    private System.Windows.Forms.Label LabelOptionsInfoText;
    private IconTextField IconTextFieldInfo;
    private System.Windows.Forms.Label LabelPercent;
    private GuardedTabControl TabControlType;
    private System.Windows.Forms.TabPage TabPageOptions;
    private System.Windows.Forms.TabPage TabPagePolozkaConfig;
    private System.Windows.Forms.CheckBox CheckBoxPopis;
    private System.Windows.Forms.CheckBox CheckBoxPopis2;
    private System.Windows.Forms.TextBox TextBoxPopis;
    private System.Windows.Forms.CheckBox CheckBoxPopis3;
    private System.Windows.Forms.TextBox TextBoxPopis2;
    private System.Windows.Forms.TextBox TextBoxPopis3;
    private System.Windows.Forms.CheckBox CheckBoxPopis4;
    private System.Windows.Forms.CheckBox CheckBoxKatalog;
    private System.Windows.Forms.TextBox TextBoxPopis4;
    private System.Windows.Forms.TextBox TextBoxKatalog;
    private System.Windows.Forms.CheckBox CheckBoxKatalog2;
    private System.Windows.Forms.TextBox TextBoxKatalog2;
    private System.Windows.Forms.CheckBox CheckBoxKatalog3;
    private System.Windows.Forms.TextBox TextBoxKatalog3;
    private System.Windows.Forms.CheckBox CheckBoxKatalog4;
    private System.Windows.Forms.TextBox TextBoxKatalog4;
    private System.Windows.Forms.CheckBox CheckBoxPLU;
    private System.Windows.Forms.TextBox TextBoxPLU;
    private System.Windows.Forms.CheckBox CheckBoxZkratka;
    private System.Windows.Forms.TextBox TextBoxZkratka;
    private System.Windows.Forms.CheckBox CheckBoxCarovyKod;
    private System.Windows.Forms.TextBox TextBoxCarovyKod;
    private System.Windows.Forms.CheckBox CheckBoxKodPolozky;
    private System.Windows.Forms.TextBox TextBoxKodPolozky;
    private System.Windows.Forms.CheckBox CheckBoxTextMJ;
    private System.Windows.Forms.TextBox TextBoxTextMJ;
    private System.Windows.Forms.CheckBox CheckBoxPoznamka;
    private System.Windows.Forms.TextBox TextBoxPoznamka;
    private System.Windows.Forms.CheckBox CheckBoxIdentifikator;
    private FilePathBox TextBoxIdentifikatory;
    private GuardedTabControl TabControlOptions;
    private System.Windows.Forms.TabPage TabPageOptionsTrackBar;
    private System.Windows.Forms.TabPage TabPageOptionsManualConfigRecalc;
    private System.Windows.Forms.TrackBar TrackBarOption;
    private System.Windows.Forms.Label LabelInfo;
    private System.Windows.Forms.PictureBox PictureBoxInfo;
    private System.Windows.Forms.TextBox TextBoxInfoCalcMass;
    private System.Windows.Forms.LinkLabel LinkLabelConfigureScale;
    private System.Windows.Forms.TabPage TabPageOptionsSelect;
    private System.Windows.Forms.LinkLabel LinkLabelReturnOption;
    private System.Windows.Forms.LinkLabel LinkLabelSaveConfig;
    private DecimalTextBox NumericTrackBarMaximum;
    private System.Windows.Forms.Label LabelMinMaxLabel;
    private DecimalTextBox NumericTrackBarMinimum;
    private System.Windows.Forms.Label LabelInfoMinMaxLabel;
    private IconTextField IconTextFieldConfigHeader;
    private System.Windows.Forms.Label LabelTrackBarMax;
    private System.Windows.Forms.Label LabelTrackBarMin;
    internal DevExpress.XtraEditors.LabelControl HelpLink;

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (this.RadioButtonOptionsReset != null)
            {
                this.RadioButtonOptionsReset.CheckedChanged -= this.RadioButtonOptionsResetCheckedChanged;
            }

            if (this.RadioButtonOptionsAdd != null)
            {
                this.RadioButtonOptionsAdd.CheckedChanged -= this.RadioButtonOptionsAddCheckedChanged;
            }

            if (this.RadioButtonOptionsSet != null)
            {
                this.RadioButtonOptionsSet.CheckedChanged -= this.RadioButtonOptionsSetCheckedChanged;
            }

            if (this.ButtonShowRecalculationPanel != null)
            {
                this.ButtonShowRecalculationPanel.Click -= this.ButtonShowRecalculationPanelClick;
            }

            if (this.TrackBarOption != null)
            {
                this.TrackBarOption.Scroll -= this.TrackBarOptionScroll;
            }

            if (this.TrackBarOption != null)
            {
                this.TrackBarOption.MouseUp -= this.TrackBarQuestionMouseUp;
            }

            if (this.TrackBarOption != null)
            {
                this.TrackBarOption.KeyUp -= this.TrackBarQuestionKeyUp;
            }

            if (this.LinkLabelConfigureScale != null)
            {
                this.LinkLabelConfigureScale.LinkClicked -= this.LinkLabelConfigureScaleOptionClick;
            }

            if (this.LinkLabelReturnOption != null)
            {
                this.LinkLabelReturnOption.LinkClicked -= this.LinkLabelReturnOptionClick;
            }

            this.LinkLabelSaveConfig.LinkClicked -= this.LinkLabelSaveConfigClick;
            if (this.HelpLink != null)
            {
                this.HelpLink.HyperlinkClick -= this.LinkLabelInfoClick;
            }

            if (this.CheckBoxPopis != null)
            {
                this.CheckBoxPopis.CheckedChanged -= this.CheckBoxPodminkyKontrolyOnCheckedChanged;
            }

            if (this.CheckBoxPopis2 != null)
            {
                this.CheckBoxPopis2.CheckedChanged -= this.CheckBoxPodminkyKontrolyOnCheckedChanged;
            }

            if (this.CheckBoxPopis3 != null)
            {
                this.CheckBoxPopis3.CheckedChanged -= this.CheckBoxPodminkyKontrolyOnCheckedChanged;
            }

            if (this.CheckBoxPopis4 != null)
            {
                this.CheckBoxPopis4.CheckedChanged -= this.CheckBoxPodminkyKontrolyOnCheckedChanged;
            }

            if (this.CheckBoxKatalog != null)
            {
                this.CheckBoxKatalog.CheckedChanged -= this.CheckBoxPodminkyKontrolyOnCheckedChanged;
            }

            if (this.CheckBoxKatalog2 != null)
            {
                this.CheckBoxKatalog2.CheckedChanged -= this.CheckBoxPodminkyKontrolyOnCheckedChanged;
            }

            if (this.CheckBoxKatalog3 != null)
            {
                this.CheckBoxKatalog3.CheckedChanged -= this.CheckBoxPodminkyKontrolyOnCheckedChanged;
            }

            if (this.CheckBoxKatalog4 != null)
            {
                this.CheckBoxKatalog4.CheckedChanged -= this.CheckBoxPodminkyKontrolyOnCheckedChanged;
            }

            if (this.CheckBoxPLU != null)
            {
                this.CheckBoxPLU.CheckedChanged -= this.CheckBoxPodminkyKontrolyOnCheckedChanged;
            }

            if (this.CheckBoxCarovyKod != null)
            {
                this.CheckBoxCarovyKod.CheckedChanged -= this.CheckBoxPodminkyKontrolyOnCheckedChanged;
            }

            if (this.CheckBoxZkratka != null)
            {
                this.CheckBoxZkratka.CheckedChanged -= this.CheckBoxPodminkyKontrolyOnCheckedChanged;
            }

            if (this.CheckBoxKodPolozky != null)
            {
                this.CheckBoxKodPolozky.CheckedChanged -= this.CheckBoxPodminkyKontrolyOnCheckedChanged;
            }

            if (this.CheckBoxTextMJ != null)
            {
                this.CheckBoxTextMJ.CheckedChanged -= this.CheckBoxPodminkyKontrolyOnCheckedChanged;
            }

            if (this.CheckBoxPoznamka != null)
            {
                this.CheckBoxPoznamka.CheckedChanged -= this.CheckBoxPodminkyKontrolyOnCheckedChanged;
            }

            if (this.CheckBoxIdentifikator != null)
            {
                this.CheckBoxIdentifikator.CheckedChanged -= this.CheckBoxPodminkyKontrolyOnCheckedChanged;
            }

            if (this.TextBoxIdentifikatory != null)
            {
                this.TextBoxIdentifikatory.RemoveBrowseRequested(new EventHandler(this.TextBoxIdentifikatoryBrowseRequested));
            }

            if (this != null)
            {
                this.Shown -= new EventHandler(this.FormShown);
            }
        }

        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MassChangeForm));
        this.TabControlDialogHeader = new GuardedTabControl();
        this.TabPageDialog = new System.Windows.Forms.TabPage();
        this.TabControlType = new GuardedTabControl();
        this.TabPageOptions = new System.Windows.Forms.TabPage();
        this.LabelPercent = new System.Windows.Forms.Label();
        this.NumericTypeInput = new DecimalTextBox();
        this.TabControlOptions = new GuardedTabControl();
        this.TabPageOptionsSelect = new System.Windows.Forms.TabPage();
        this.HelpLink = new DevExpress.XtraEditors.LabelControl();
        this.RadioButtonOptionsSet = new System.Windows.Forms.RadioButton();
        this.RadioButtonOptionsReset = new System.Windows.Forms.RadioButton();
        this.RadioButtonOptionsAdd = new System.Windows.Forms.RadioButton();
        this.TabPageOptionsTrackBar = new System.Windows.Forms.TabPage();
        this.LabelTrackBarMax = new System.Windows.Forms.Label();
        this.LabelTrackBarMin = new System.Windows.Forms.Label();
        this.TrackBarOption = new System.Windows.Forms.TrackBar();
        this.LinkLabelConfigureScale = new System.Windows.Forms.LinkLabel();
        this.TextBoxInfoCalcMass = new System.Windows.Forms.TextBox();
        this.PictureBoxInfo = new System.Windows.Forms.PictureBox();
        this.LabelInfo = new System.Windows.Forms.Label();
        this.TabPageOptionsManualConfigRecalc = new System.Windows.Forms.TabPage();
        this.LinkLabelReturnOption = new System.Windows.Forms.LinkLabel();
        this.LinkLabelSaveConfig = new System.Windows.Forms.LinkLabel();
        this.NumericTrackBarMaximum = new DecimalTextBox();
        this.LabelMinMaxLabel = new System.Windows.Forms.Label();
        this.NumericTrackBarMinimum = new DecimalTextBox();
        this.LabelInfoMinMaxLabel = new System.Windows.Forms.Label();
        this.IconTextFieldConfigHeader = new IconTextField();
        this.LabelInputLabel = new System.Windows.Forms.Label();
        this.TabPagePolozkaConfig = new System.Windows.Forms.TabPage();
        this.CheckBoxIdentifikator = new System.Windows.Forms.CheckBox();
        this.TextBoxIdentifikatory = new FilePathBox();
        this.CheckBoxPoznamka = new System.Windows.Forms.CheckBox();
        this.TextBoxPoznamka = new System.Windows.Forms.TextBox();
        this.CheckBoxTextMJ = new System.Windows.Forms.CheckBox();
        this.TextBoxTextMJ = new System.Windows.Forms.TextBox();
        this.CheckBoxKodPolozky = new System.Windows.Forms.CheckBox();
        this.TextBoxKodPolozky = new System.Windows.Forms.TextBox();
        this.TextBoxCarovyKod = new System.Windows.Forms.TextBox();
        this.CheckBoxCarovyKod = new System.Windows.Forms.CheckBox();
        this.TextBoxZkratka = new System.Windows.Forms.TextBox();
        this.CheckBoxZkratka = new System.Windows.Forms.CheckBox();
        this.TextBoxPLU = new System.Windows.Forms.TextBox();
        this.CheckBoxPLU = new System.Windows.Forms.CheckBox();
        this.TextBoxKatalog4 = new System.Windows.Forms.TextBox();
        this.CheckBoxKatalog4 = new System.Windows.Forms.CheckBox();
        this.TextBoxKatalog3 = new System.Windows.Forms.TextBox();
        this.CheckBoxKatalog3 = new System.Windows.Forms.CheckBox();
        this.TextBoxKatalog2 = new System.Windows.Forms.TextBox();
        this.CheckBoxKatalog2 = new System.Windows.Forms.CheckBox();
        this.TextBoxKatalog = new System.Windows.Forms.TextBox();
        this.CheckBoxKatalog = new System.Windows.Forms.CheckBox();
        this.TextBoxPopis4 = new System.Windows.Forms.TextBox();
        this.CheckBoxPopis4 = new System.Windows.Forms.CheckBox();
        this.TextBoxPopis3 = new System.Windows.Forms.TextBox();
        this.CheckBoxPopis3 = new System.Windows.Forms.CheckBox();
        this.TextBoxPopis2 = new System.Windows.Forms.TextBox();
        this.CheckBoxPopis2 = new System.Windows.Forms.CheckBox();
        this.TextBoxPopis = new System.Windows.Forms.TextBox();
        this.CheckBoxPopis = new System.Windows.Forms.CheckBox();
        this.LabelOptionsInfoText = new System.Windows.Forms.Label();
        this.IconTextFieldInfo = new IconTextField();
        this.IconTextFieldHeader = new IconTextField();
        this.TabControlDialogHeader.SuspendLayout();
        this.TabPageDialog.SuspendLayout();
        this.TabControlType.SuspendLayout();
        this.TabPageOptions.SuspendLayout();
        this.TabControlOptions.SuspendLayout();
        this.TabPageOptionsSelect.SuspendLayout();
        this.TabPageOptionsTrackBar.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.TrackBarOption)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.PictureBoxInfo)).BeginInit();
        this.TabPageOptionsManualConfigRecalc.SuspendLayout();
        this.TabPagePolozkaConfig.SuspendLayout();
        this.SuspendLayout();
        // 
        // TabControlDialogHeader
        // 
        this.TabControlDialogHeader.Controls.Add(this.TabPageDialog);
        this.TabControlDialogHeader.Dock = System.Windows.Forms.DockStyle.Fill;
        this.TabControlDialogHeader.ItemSize = new System.Drawing.Size(74, 1);
        this.TabControlDialogHeader.Location = new System.Drawing.Point(0, 25);
        this.TabControlDialogHeader.Name = StringResources.GetString(-1775813084);
        this.TabControlDialogHeader.SetSelectedIndex(0);
        this.TabControlDialogHeader.SetSelectionEnabled(false);
        this.TabControlDialogHeader.Size = new System.Drawing.Size(419, 442);
        this.TabControlDialogHeader.TabIndex = 7;
        // 
        // TabPageDialog
        // 
        this.TabPageDialog.BackColor = System.Drawing.SystemColors.Control;
        this.TabPageDialog.Controls.Add(this.TabControlType);
        this.TabPageDialog.Controls.Add(this.LabelOptionsInfoText);
        this.TabPageDialog.Controls.Add(this.IconTextFieldInfo);
        this.TabPageDialog.Controls.Add(this.IconTextFieldHeader);
        this.TabPageDialog.Location = new System.Drawing.Point(4, 5);
        this.TabPageDialog.Name = StringResources.GetString(-1775801459);
        this.TabPageDialog.Padding = new System.Windows.Forms.Padding(3);
        this.TabPageDialog.Size = new System.Drawing.Size(411, 433);
        this.TabPageDialog.TabIndex = 0;
        this.TabPageDialog.Text = StringResources.GetString(-1775801459);
        // 
        // TabControlType
        // 
        this.TabControlType.Controls.Add(this.TabPageOptions);
        this.TabControlType.Controls.Add(this.TabPagePolozkaConfig);
        this.TabControlType.ItemSize = new System.Drawing.Size(58, 1);
        this.TabControlType.Location = new System.Drawing.Point(7, 30);
        this.TabControlType.Name = StringResources.GetString(-1775966315);
        this.TabControlType.SetSelectedIndex(0);
        this.TabControlType.SetSelectionEnabled(false);
        this.TabControlType.Size = new System.Drawing.Size(400, 324);
        this.TabControlType.TabIndex = 105;
        // 
        // TabPageOptions
        // 
        this.TabPageOptions.BackColor = System.Drawing.SystemColors.Control;
        this.TabPageOptions.Controls.Add(this.LabelPercent);
        this.TabPageOptions.Controls.Add(this.NumericTypeInput);
        this.TabPageOptions.Controls.Add(this.TabControlOptions);
        this.TabPageOptions.Controls.Add(this.LabelInputLabel);
        this.TabPageOptions.Location = new System.Drawing.Point(4, 5);
        this.TabPageOptions.Name = StringResources.GetString(-1775966334);
        this.TabPageOptions.Padding = new System.Windows.Forms.Padding(3);
        this.TabPageOptions.Size = new System.Drawing.Size(392, 315);
        this.TabPageOptions.TabIndex = 0;
        this.TabPageOptions.Text = StringResources.GetString(-1775966334);
        // 
        // LabelPercent
        // 
        this.LabelPercent.AutoSize = true;
        this.LabelPercent.Location = new System.Drawing.Point(371, 6);
        this.LabelPercent.Name = StringResources.GetString(-1775820265);
        this.LabelPercent.Size = new System.Drawing.Size(17, 15);
        this.LabelPercent.TabIndex = 102;
        this.LabelPercent.Text = StringResources.GetString(-1775814303);
        // 
        // NumericTypeInput
        // 
        this.NumericTypeInput.SetIsFormatted(true);
        this.NumericTypeInput.SetDecimalDigits(2);
        this.NumericTypeInput.SetDecimalSeparator(StringResources.GetString(-1775816275));
        this.NumericTypeInput.SetGroupSeparator(StringResources.GetString(-1775816299));
        this.NumericTypeInput.SetValue(new decimal(new int[] {
            0,
            0,
            0,
            131072}));
        this.NumericTypeInput.Location = new System.Drawing.Point(292, 2);
        this.NumericTypeInput.SetMaxValue(StringResources.GetString(-1775816137));
        this.NumericTypeInput.SetMinValue(StringResources.GetString(-1775816157));
        this.NumericTypeInput.Name = StringResources.GetString(-1775966618);
        this.NumericTypeInput.ApplyValue(new decimal(new int[] {
            0,
            0,
            0,
            131072}));
        this.NumericTypeInput.Size = new System.Drawing.Size(74, 23);
        this.NumericTypeInput.TabIndex = 100;
        this.NumericTypeInput.Text = StringResources.GetString(-1775816178);
        this.NumericTypeInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // TabControlOptions
        // 
        this.TabControlOptions.Controls.Add(this.TabPageOptionsSelect);
        this.TabControlOptions.Controls.Add(this.TabPageOptionsTrackBar);
        this.TabControlOptions.Controls.Add(this.TabPageOptionsManualConfigRecalc);
        this.TabControlOptions.ItemSize = new System.Drawing.Size(91, 1);
        this.TabControlOptions.Location = new System.Drawing.Point(0, 37);
        this.TabControlOptions.Name = StringResources.GetString(-1775966637);
        this.TabControlOptions.SetSelectedIndex(0);
        this.TabControlOptions.SetSelectionEnabled(false);
        this.TabControlOptions.Size = new System.Drawing.Size(391, 277);
        this.TabControlOptions.TabIndex = 103;
        // 
        // TabPageOptionsSelect
        // 
        this.TabPageOptionsSelect.BackColor = System.Drawing.SystemColors.Control;
        this.TabPageOptionsSelect.Controls.Add(this.HelpLink);
        this.TabPageOptionsSelect.Controls.Add(this.RadioButtonOptionsSet);
        this.TabPageOptionsSelect.Controls.Add(this.RadioButtonOptionsReset);
        this.TabPageOptionsSelect.Controls.Add(this.RadioButtonOptionsAdd);
        this.TabPageOptionsSelect.Location = new System.Drawing.Point(4, 5);
        this.TabPageOptionsSelect.Name = StringResources.GetString(-1775851155);
        this.TabPageOptionsSelect.Padding = new System.Windows.Forms.Padding(3);
        this.TabPageOptionsSelect.Size = new System.Drawing.Size(383, 268);
        this.TabPageOptionsSelect.TabIndex = 2;
        this.TabPageOptionsSelect.Text = StringResources.GetString(-1775851155);
        // 
        // HelpLink
        // 
        this.HelpLink.AllowHtmlString = true;
        this.HelpLink.Appearance.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9F);
        this.HelpLink.Appearance.ForeColor = System.Drawing.Color.SlateGray;
        this.HelpLink.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.HelpLink.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.HelpLink.Cursor = System.Windows.Forms.Cursors.Hand;
        this.HelpLink.Location = new System.Drawing.Point(7, 248);
        this.HelpLink.Name = StringResources.GetString(-1775886893);
        this.HelpLink.Size = new System.Drawing.Size(224, 15);
        this.HelpLink.TabIndex = 199;
        this.HelpLink.Text = StringResources.GetString(-1775886926);
        this.HelpLink.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.LinkLabelInfoClick);
        // 
        // RadioButtonOptionsSet
        // 
        this.RadioButtonOptionsSet.AutoSize = true;
        this.RadioButtonOptionsSet.Location = new System.Drawing.Point(7, 7);
        this.RadioButtonOptionsSet.Name = StringResources.GetString(-1775966645);
        this.RadioButtonOptionsSet.Size = new System.Drawing.Size(33, 19);
        this.RadioButtonOptionsSet.TabIndex = 0;
        this.RadioButtonOptionsSet.TabStop = true;
        this.RadioButtonOptionsSet.Text = StringResources.GetString(-1775815831);
        this.RadioButtonOptionsSet.UseVisualStyleBackColor = true;
        this.RadioButtonOptionsSet.CheckedChanged += new System.EventHandler(this.RadioButtonOptionsSetCheckedChanged);
        // 
        // RadioButtonOptionsReset
        // 
        this.RadioButtonOptionsReset.AutoSize = true;
        this.RadioButtonOptionsReset.Location = new System.Drawing.Point(7, 62);
        this.RadioButtonOptionsReset.Name = StringResources.GetString(-1775966685);
        this.RadioButtonOptionsReset.Size = new System.Drawing.Size(33, 19);
        this.RadioButtonOptionsReset.TabIndex = 2;
        this.RadioButtonOptionsReset.TabStop = true;
        this.RadioButtonOptionsReset.Text = StringResources.GetString(-1775815831);
        this.RadioButtonOptionsReset.UseVisualStyleBackColor = true;
        this.RadioButtonOptionsReset.CheckedChanged += new System.EventHandler(this.RadioButtonOptionsResetCheckedChanged);
        // 
        // RadioButtonOptionsAdd
        // 
        this.RadioButtonOptionsAdd.AutoSize = true;
        this.RadioButtonOptionsAdd.Location = new System.Drawing.Point(7, 35);
        this.RadioButtonOptionsAdd.Name = StringResources.GetString(-1775966695);
        this.RadioButtonOptionsAdd.Size = new System.Drawing.Size(33, 19);
        this.RadioButtonOptionsAdd.TabIndex = 1;
        this.RadioButtonOptionsAdd.TabStop = true;
        this.RadioButtonOptionsAdd.Text = StringResources.GetString(-1775815831);
        this.RadioButtonOptionsAdd.UseVisualStyleBackColor = true;
        this.RadioButtonOptionsAdd.CheckedChanged += new System.EventHandler(this.RadioButtonOptionsAddCheckedChanged);
        // 
        // TabPageOptionsTrackBar
        // 
        this.TabPageOptionsTrackBar.BackColor = System.Drawing.SystemColors.Control;
        this.TabPageOptionsTrackBar.Controls.Add(this.LabelTrackBarMax);
        this.TabPageOptionsTrackBar.Controls.Add(this.LabelTrackBarMin);
        this.TabPageOptionsTrackBar.Controls.Add(this.TrackBarOption);
        this.TabPageOptionsTrackBar.Controls.Add(this.LinkLabelConfigureScale);
        this.TabPageOptionsTrackBar.Controls.Add(this.TextBoxInfoCalcMass);
        this.TabPageOptionsTrackBar.Controls.Add(this.PictureBoxInfo);
        this.TabPageOptionsTrackBar.Controls.Add(this.LabelInfo);
        this.TabPageOptionsTrackBar.Location = new System.Drawing.Point(4, 5);
        this.TabPageOptionsTrackBar.Name = StringResources.GetString(-1775966465);
        this.TabPageOptionsTrackBar.Padding = new System.Windows.Forms.Padding(3);
        this.TabPageOptionsTrackBar.Size = new System.Drawing.Size(383, 268);
        this.TabPageOptionsTrackBar.TabIndex = 0;
        this.TabPageOptionsTrackBar.Text = StringResources.GetString(-1775966465);
        // 
        // LabelTrackBarMax
        // 
        this.LabelTrackBarMax.AutoSize = true;
        this.LabelTrackBarMax.ForeColor = System.Drawing.Color.Gray;
        this.LabelTrackBarMax.Location = new System.Drawing.Point(366, 5);
        this.LabelTrackBarMax.Name = StringResources.GetString(-1775966488);
        this.LabelTrackBarMax.Size = new System.Drawing.Size(25, 15);
        this.LabelTrackBarMax.TabIndex = 110;
        this.LabelTrackBarMax.Text = StringResources.GetString(-1775966514);
        // 
        // LabelTrackBarMin
        // 
        this.LabelTrackBarMin.ForeColor = System.Drawing.Color.Gray;
        this.LabelTrackBarMin.Location = new System.Drawing.Point(-5, 5);
        this.LabelTrackBarMin.Name = StringResources.GetString(-1775966540);
        this.LabelTrackBarMin.Size = new System.Drawing.Size(33, 15);
        this.LabelTrackBarMin.TabIndex = 109;
        this.LabelTrackBarMin.Text = StringResources.GetString(-1775966550);
        this.LabelTrackBarMin.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // TrackBarOption
        // 
        this.TrackBarOption.Location = new System.Drawing.Point(28, 0);
        this.TrackBarOption.Maximum = 100;
        this.TrackBarOption.Name = StringResources.GetString(-1775966575);
        this.TrackBarOption.Size = new System.Drawing.Size(338, 45);
        this.TrackBarOption.TabIndex = 0;
        this.TrackBarOption.Scroll += new System.EventHandler(this.TrackBarOptionScroll);
        this.TrackBarOption.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TrackBarQuestionKeyUp);
        this.TrackBarOption.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TrackBarQuestionMouseUp);
        // 
        // LinkLabelConfigureScale
        // 
        this.LinkLabelConfigureScale.AutoSize = true;
        this.LinkLabelConfigureScale.Location = new System.Drawing.Point(35, 103);
        this.LinkLabelConfigureScale.Name = StringResources.GetString(-1775966582);
        this.LinkLabelConfigureScale.Size = new System.Drawing.Size(117, 15);
        this.LinkLabelConfigureScale.TabIndex = 108;
        this.LinkLabelConfigureScale.TabStop = true;
        this.LinkLabelConfigureScale.Text = StringResources.GetString(-1775965843);
        this.LinkLabelConfigureScale.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelConfigureScaleOptionClick);
        // 
        // TextBoxInfoCalcMass
        // 
        this.TextBoxInfoCalcMass.Location = new System.Drawing.Point(14, 127);
        this.TextBoxInfoCalcMass.Multiline = true;
        this.TextBoxInfoCalcMass.Name = StringResources.GetString(-1775965885);
        this.TextBoxInfoCalcMass.ReadOnly = true;
        this.TextBoxInfoCalcMass.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.TextBoxInfoCalcMass.Size = new System.Drawing.Size(369, 132);
        this.TextBoxInfoCalcMass.TabIndex = 107;
        // 
        // PictureBoxInfo
        // 
        this.PictureBoxInfo.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.GetString(-1775965896))));
        this.PictureBoxInfo.Location = new System.Drawing.Point(7, 54);
        this.PictureBoxInfo.Name = StringResources.GetString(-1775965921);
        this.PictureBoxInfo.Padding = new System.Windows.Forms.Padding(7, 3, 0, 0);
        this.PictureBoxInfo.Size = new System.Drawing.Size(23, 19);
        this.PictureBoxInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.PictureBoxInfo.TabIndex = 106;
        this.PictureBoxInfo.TabStop = false;
        // 
        // LabelInfo
        // 
        this.LabelInfo.Location = new System.Drawing.Point(35, 58);
        this.LabelInfo.Name = StringResources.GetString(-1775965944);
        this.LabelInfo.Size = new System.Drawing.Size(353, 52);
        this.LabelInfo.TabIndex = 105;
        this.LabelInfo.Text = StringResources.GetString(-1775965726);
        // 
        // TabPageOptionsManualConfigRecalc
        // 
        this.TabPageOptionsManualConfigRecalc.BackColor = System.Drawing.SystemColors.Control;
        this.TabPageOptionsManualConfigRecalc.Controls.Add(this.LinkLabelReturnOption);
        this.TabPageOptionsManualConfigRecalc.Controls.Add(this.LinkLabelSaveConfig);
        this.TabPageOptionsManualConfigRecalc.Controls.Add(this.NumericTrackBarMaximum);
        this.TabPageOptionsManualConfigRecalc.Controls.Add(this.LabelMinMaxLabel);
        this.TabPageOptionsManualConfigRecalc.Controls.Add(this.NumericTrackBarMinimum);
        this.TabPageOptionsManualConfigRecalc.Controls.Add(this.LabelInfoMinMaxLabel);
        this.TabPageOptionsManualConfigRecalc.Controls.Add(this.IconTextFieldConfigHeader);
        this.TabPageOptionsManualConfigRecalc.Location = new System.Drawing.Point(4, 5);
        this.TabPageOptionsManualConfigRecalc.Name = StringResources.GetString(-1775966003);
        this.TabPageOptionsManualConfigRecalc.Padding = new System.Windows.Forms.Padding(3);
        this.TabPageOptionsManualConfigRecalc.Size = new System.Drawing.Size(383, 268);
        this.TabPageOptionsManualConfigRecalc.TabIndex = 1;
        this.TabPageOptionsManualConfigRecalc.Text = StringResources.GetString(-1775966003);
        // 
        // LinkLabelReturnOption
        // 
        this.LinkLabelReturnOption.AutoSize = true;
        this.LinkLabelReturnOption.Location = new System.Drawing.Point(317, 88);
        this.LinkLabelReturnOption.Name = StringResources.GetString(-1775966046);
        this.LinkLabelReturnOption.Size = new System.Drawing.Size(42, 15);
        this.LinkLabelReturnOption.TabIndex = 110;
        this.LinkLabelReturnOption.TabStop = true;
        this.LinkLabelReturnOption.Text = StringResources.GetString(-1775815069);
        this.LinkLabelReturnOption.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelReturnOptionClick);
        // 
        // LinkLabelSaveConfig
        // 
        this.LinkLabelSaveConfig.AutoSize = true;
        this.LinkLabelSaveConfig.Location = new System.Drawing.Point(224, 88);
        this.LinkLabelSaveConfig.Name = StringResources.GetString(-1775966077);
        this.LinkLabelSaveConfig.Size = new System.Drawing.Size(85, 15);
        this.LinkLabelSaveConfig.TabIndex = 109;
        this.LinkLabelSaveConfig.TabStop = true;
        this.LinkLabelSaveConfig.Text = StringResources.GetString(-1775965342);
        this.LinkLabelSaveConfig.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelSaveConfigClick);
        // 
        // NumericTrackBarMaximum
        // 
        this.NumericTrackBarMaximum.SetIsFormatted(true);
        this.NumericTrackBarMaximum.SetDecimalDigits(0);
        this.NumericTrackBarMaximum.SetDecimalSeparator(StringResources.GetString(-1775816275));
        this.NumericTrackBarMaximum.SetGroupSeparator(StringResources.GetString(-1775816299));
        this.NumericTrackBarMaximum.SetValue(new decimal(new int[] {
            0,
            0,
            0,
            0}));
        this.NumericTrackBarMaximum.Location = new System.Drawing.Point(287, 52);
        this.NumericTrackBarMaximum.SetMaxValue(StringResources.GetString(-1775966514));
        this.NumericTrackBarMaximum.SetMinValue(StringResources.GetString(-1775966550));
        this.NumericTrackBarMaximum.Name = StringResources.GetString(-1775965375);
        this.NumericTrackBarMaximum.ApplyValue(new decimal(new int[] {
            0,
            0,
            0,
            0}));
        this.NumericTrackBarMaximum.Size = new System.Drawing.Size(74, 23);
        this.NumericTrackBarMaximum.TabIndex = 108;
        this.NumericTrackBarMaximum.Text = StringResources.GetString(-1775816315);
        this.NumericTrackBarMaximum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // LabelMinMaxLabel
        // 
        this.LabelMinMaxLabel.AutoSize = true;
        this.LabelMinMaxLabel.Location = new System.Drawing.Point(7, 55);
        this.LabelMinMaxLabel.Name = StringResources.GetString(-1775862788);
        this.LabelMinMaxLabel.Size = new System.Drawing.Size(169, 15);
        this.LabelMinMaxLabel.TabIndex = 107;
        this.LabelMinMaxLabel.Text = StringResources.GetString(-1775965401);
        // 
        // NumericTrackBarMinimum
        // 
        this.NumericTrackBarMinimum.SetIsFormatted(true);
        this.NumericTrackBarMinimum.SetDecimalDigits(0);
        this.NumericTrackBarMinimum.SetDecimalSeparator(StringResources.GetString(-1775816275));
        this.NumericTrackBarMinimum.SetGroupSeparator(StringResources.GetString(-1775816299));
        this.NumericTrackBarMinimum.SetValue(new decimal(new int[] {
            0,
            0,
            0,
            0}));
        this.NumericTrackBarMinimum.Location = new System.Drawing.Point(287, 24);
        this.NumericTrackBarMinimum.SetMaxValue(StringResources.GetString(-1775966514));
        this.NumericTrackBarMinimum.SetMinValue(StringResources.GetString(-1775966550));
        this.NumericTrackBarMinimum.Name = StringResources.GetString(-1775965435);
        this.NumericTrackBarMinimum.ApplyValue(new decimal(new int[] {
            0,
            0,
            0,
            0}));
        this.NumericTrackBarMinimum.Size = new System.Drawing.Size(74, 23);
        this.NumericTrackBarMinimum.TabIndex = 106;
        this.NumericTrackBarMinimum.Text = StringResources.GetString(-1775816315);
        this.NumericTrackBarMinimum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // LabelInfoMinMaxLabel
        // 
        this.LabelInfoMinMaxLabel.AutoSize = true;
        this.LabelInfoMinMaxLabel.Location = new System.Drawing.Point(7, 28);
        this.LabelInfoMinMaxLabel.Name = StringResources.GetString(-1775820187);
        this.LabelInfoMinMaxLabel.Size = new System.Drawing.Size(167, 15);
        this.LabelInfoMinMaxLabel.TabIndex = 105;
        this.LabelInfoMinMaxLabel.Text = StringResources.GetString(-1775965189);
        // 
        // IconTextFieldConfigHeader
        // 
        this.IconTextFieldConfigHeader.SetText(StringResources.GetString(-1775965843));
        this.IconTextFieldConfigHeader.Location = new System.Drawing.Point(0, 0);
        this.IconTextFieldConfigHeader.Name = StringResources.GetString(-1775887146);
        this.IconTextFieldConfigHeader.Size = new System.Drawing.Size(379, 21);
        this.IconTextFieldConfigHeader.TabIndex = 104;
        // 
        // LabelInputLabel
        // 
        this.LabelInputLabel.AutoSize = true;
        this.LabelInputLabel.Location = new System.Drawing.Point(7, 7);
        this.LabelInputLabel.Name = StringResources.GetString(-1775965223);
        this.LabelInputLabel.Size = new System.Drawing.Size(15, 15);
        this.LabelInputLabel.TabIndex = 39;
        this.LabelInputLabel.Text = StringResources.GetString(-1775815831);
        // 
        // TabPagePolozkaConfig
        // 
        this.TabPagePolozkaConfig.BackColor = System.Drawing.SystemColors.Control;
        this.TabPagePolozkaConfig.Controls.Add(this.CheckBoxIdentifikator);
        this.TabPagePolozkaConfig.Controls.Add(this.TextBoxIdentifikatory);
        this.TabPagePolozkaConfig.Controls.Add(this.CheckBoxPoznamka);
        this.TabPagePolozkaConfig.Controls.Add(this.TextBoxPoznamka);
        this.TabPagePolozkaConfig.Controls.Add(this.CheckBoxTextMJ);
        this.TabPagePolozkaConfig.Controls.Add(this.TextBoxTextMJ);
        this.TabPagePolozkaConfig.Controls.Add(this.CheckBoxKodPolozky);
        this.TabPagePolozkaConfig.Controls.Add(this.TextBoxKodPolozky);
        this.TabPagePolozkaConfig.Controls.Add(this.TextBoxCarovyKod);
        this.TabPagePolozkaConfig.Controls.Add(this.CheckBoxCarovyKod);
        this.TabPagePolozkaConfig.Controls.Add(this.TextBoxZkratka);
        this.TabPagePolozkaConfig.Controls.Add(this.CheckBoxZkratka);
        this.TabPagePolozkaConfig.Controls.Add(this.TextBoxPLU);
        this.TabPagePolozkaConfig.Controls.Add(this.CheckBoxPLU);
        this.TabPagePolozkaConfig.Controls.Add(this.TextBoxKatalog4);
        this.TabPagePolozkaConfig.Controls.Add(this.CheckBoxKatalog4);
        this.TabPagePolozkaConfig.Controls.Add(this.TextBoxKatalog3);
        this.TabPagePolozkaConfig.Controls.Add(this.CheckBoxKatalog3);
        this.TabPagePolozkaConfig.Controls.Add(this.TextBoxKatalog2);
        this.TabPagePolozkaConfig.Controls.Add(this.CheckBoxKatalog2);
        this.TabPagePolozkaConfig.Controls.Add(this.TextBoxKatalog);
        this.TabPagePolozkaConfig.Controls.Add(this.CheckBoxKatalog);
        this.TabPagePolozkaConfig.Controls.Add(this.TextBoxPopis4);
        this.TabPagePolozkaConfig.Controls.Add(this.CheckBoxPopis4);
        this.TabPagePolozkaConfig.Controls.Add(this.TextBoxPopis3);
        this.TabPagePolozkaConfig.Controls.Add(this.CheckBoxPopis3);
        this.TabPagePolozkaConfig.Controls.Add(this.TextBoxPopis2);
        this.TabPagePolozkaConfig.Controls.Add(this.CheckBoxPopis2);
        this.TabPagePolozkaConfig.Controls.Add(this.TextBoxPopis);
        this.TabPagePolozkaConfig.Controls.Add(this.CheckBoxPopis);
        this.TabPagePolozkaConfig.Location = new System.Drawing.Point(4, 5);
        this.TabPagePolozkaConfig.Name = StringResources.GetString(-1775965251);
        this.TabPagePolozkaConfig.Padding = new System.Windows.Forms.Padding(3);
        this.TabPagePolozkaConfig.Size = new System.Drawing.Size(392, 315);
        this.TabPagePolozkaConfig.TabIndex = 1;
        this.TabPagePolozkaConfig.Text = StringResources.GetString(-1775965251);
        // 
        // CheckBoxIdentifikator
        // 
        this.CheckBoxIdentifikator.AutoSize = true;
        this.CheckBoxIdentifikator.Location = new System.Drawing.Point(7, 261);
        this.CheckBoxIdentifikator.Name = StringResources.GetString(-1775963638);
        this.CheckBoxIdentifikator.Size = new System.Drawing.Size(63, 19);
        this.CheckBoxIdentifikator.TabIndex = 29;
        this.CheckBoxIdentifikator.Text = StringResources.GetString(-1775965292);
        this.CheckBoxIdentifikator.UseVisualStyleBackColor = true;
        this.CheckBoxIdentifikator.CheckedChanged += new System.EventHandler(this.CheckBoxPodminkyKontrolyOnCheckedChanged);
        // 
        // TextBoxIdentifikatory
        // 
        this.TextBoxIdentifikatory.SetPath(string.Empty);
        this.TextBoxIdentifikatory.SetReadOnly(true);
        this.TextBoxIdentifikatory.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9F);
        this.TextBoxIdentifikatory.Location = new System.Drawing.Point(89, 258);
        this.TextBoxIdentifikatory.Margin = new System.Windows.Forms.Padding(5);
        this.TextBoxIdentifikatory.MaximumSize = new System.Drawing.Size(2333, 23);
        this.TextBoxIdentifikatory.SetMaxLength(32767);
        this.TextBoxIdentifikatory.Name = StringResources.GetString(-1775880508);
        this.TextBoxIdentifikatory.SetBrowseEnabled(true);
        this.TextBoxIdentifikatory.SetButtonImage((System.Drawing.Image)resources.GetObject(StringResources.GetString(-1775880513)));
        this.TextBoxIdentifikatory.Size = new System.Drawing.Size(290, 23);
        this.TextBoxIdentifikatory.TabIndex = 28;
        this.TextBoxIdentifikatory.SetToolTipText(null);
        this.TextBoxIdentifikatory.AddBrowseRequested(new System.EventHandler(this.TextBoxIdentifikatoryBrowseRequested));
        // 
        // CheckBoxPoznamka
        // 
        this.CheckBoxPoznamka.AutoSize = true;
        this.CheckBoxPoznamka.Location = new System.Drawing.Point(7, 181);
        this.CheckBoxPoznamka.Name = StringResources.GetString(-1775965305);
        this.CheckBoxPoznamka.Size = new System.Drawing.Size(81, 19);
        this.CheckBoxPoznamka.TabIndex = 27;
        this.CheckBoxPoznamka.Text = StringResources.GetString(-1775821716);
        this.CheckBoxPoznamka.UseVisualStyleBackColor = true;
        this.CheckBoxPoznamka.CheckedChanged += new System.EventHandler(this.CheckBoxPodminkyKontrolyOnCheckedChanged);
        // 
        // TextBoxPoznamka
        // 
        this.TextBoxPoznamka.Location = new System.Drawing.Point(7, 201);
        this.TextBoxPoznamka.MaxLength = 0;
        this.TextBoxPoznamka.Multiline = true;
        this.TextBoxPoznamka.Name = StringResources.GetString(-1775821697);
        this.TextBoxPoznamka.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.TextBoxPoznamka.Size = new System.Drawing.Size(371, 52);
        this.TextBoxPoznamka.TabIndex = 26;
        // 
        // CheckBoxTextMJ
        // 
        this.CheckBoxTextMJ.AutoSize = true;
        this.CheckBoxTextMJ.Location = new System.Drawing.Point(195, 181);
        this.CheckBoxTextMJ.Name = StringResources.GetString(-1775963346);
        this.CheckBoxTextMJ.Size = new System.Drawing.Size(73, 19);
        this.CheckBoxTextMJ.TabIndex = 25;
        this.CheckBoxTextMJ.Text = StringResources.GetString(-1775879752);
        this.CheckBoxTextMJ.UseVisualStyleBackColor = true;
        this.CheckBoxTextMJ.CheckedChanged += new System.EventHandler(this.CheckBoxPodminkyKontrolyOnCheckedChanged);
        // 
        // TextBoxTextMJ
        // 
        this.TextBoxTextMJ.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9F);
        this.TextBoxTextMJ.Location = new System.Drawing.Point(276, 179);
        this.TextBoxTextMJ.MaxLength = 10;
        this.TextBoxTextMJ.Name = StringResources.GetString(-1775879719);
        this.TextBoxTextMJ.Size = new System.Drawing.Size(102, 23);
        this.TextBoxTextMJ.TabIndex = 24;
        // 
        // CheckBoxKodPolozky
        // 
        this.CheckBoxKodPolozky.AutoSize = true;
        this.CheckBoxKodPolozky.Location = new System.Drawing.Point(195, 159);
        this.CheckBoxKodPolozky.Name = StringResources.GetString(-1775965583);
        this.CheckBoxKodPolozky.Size = new System.Drawing.Size(70, 19);
        this.CheckBoxKodPolozky.TabIndex = 23;
        this.CheckBoxKodPolozky.Text = StringResources.GetString(-1775965591);
        this.CheckBoxKodPolozky.UseVisualStyleBackColor = true;
        this.CheckBoxKodPolozky.CheckedChanged += new System.EventHandler(this.CheckBoxPodminkyKontrolyOnCheckedChanged);
        // 
        // TextBoxKodPolozky
        // 
        this.TextBoxKodPolozky.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9F);
        this.TextBoxKodPolozky.Location = new System.Drawing.Point(276, 157);
        this.TextBoxKodPolozky.MaxLength = 10;
        this.TextBoxKodPolozky.Name = StringResources.GetString(-1775965608);
        this.TextBoxKodPolozky.Size = new System.Drawing.Size(102, 23);
        this.TextBoxKodPolozky.TabIndex = 22;
        // 
        // TextBoxCarovyKod
        // 
        this.TextBoxCarovyKod.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9F);
        this.TextBoxCarovyKod.Location = new System.Drawing.Point(276, 135);
        this.TextBoxCarovyKod.MaxLength = 20;
        this.TextBoxCarovyKod.Name = StringResources.GetString(-1775880138);
        this.TextBoxCarovyKod.Size = new System.Drawing.Size(102, 23);
        this.TextBoxCarovyKod.TabIndex = 21;
        // 
        // CheckBoxCarovyKod
        // 
        this.CheckBoxCarovyKod.AutoSize = true;
        this.CheckBoxCarovyKod.Location = new System.Drawing.Point(195, 137);
        this.CheckBoxCarovyKod.Name = StringResources.GetString(-1775879050);
        this.CheckBoxCarovyKod.Size = new System.Drawing.Size(70, 19);
        this.CheckBoxCarovyKod.TabIndex = 20;
        this.CheckBoxCarovyKod.Text = StringResources.GetString(-1775965641);
        this.CheckBoxCarovyKod.UseVisualStyleBackColor = true;
        this.CheckBoxCarovyKod.CheckedChanged += new System.EventHandler(this.CheckBoxPodminkyKontrolyOnCheckedChanged);
        // 
        // TextBoxZkratka
        // 
        this.TextBoxZkratka.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9F);
        this.TextBoxZkratka.Location = new System.Drawing.Point(89, 157);
        this.TextBoxZkratka.MaxLength = 20;
        this.TextBoxZkratka.Name = StringResources.GetString(-1775879765);
        this.TextBoxZkratka.Size = new System.Drawing.Size(102, 23);
        this.TextBoxZkratka.TabIndex = 19;
        // 
        // CheckBoxZkratka
        // 
        this.CheckBoxZkratka.AutoSize = true;
        this.CheckBoxZkratka.Location = new System.Drawing.Point(7, 159);
        this.CheckBoxZkratka.Name = StringResources.GetString(-1775878876);
        this.CheckBoxZkratka.Size = new System.Drawing.Size(65, 19);
        this.CheckBoxZkratka.TabIndex = 18;
        this.CheckBoxZkratka.Text = StringResources.GetString(-1775816740);
        this.CheckBoxZkratka.UseVisualStyleBackColor = true;
        this.CheckBoxZkratka.CheckedChanged += new System.EventHandler(this.CheckBoxPodminkyKontrolyOnCheckedChanged);
        // 
        // TextBoxPLU
        // 
        this.TextBoxPLU.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9F);
        this.TextBoxPLU.Location = new System.Drawing.Point(89, 135);
        this.TextBoxPLU.MaxLength = 10;
        this.TextBoxPLU.Name = StringResources.GetString(-1775878679);
        this.TextBoxPLU.Size = new System.Drawing.Size(102, 23);
        this.TextBoxPLU.TabIndex = 17;
        // 
        // CheckBoxPLU
        // 
        this.CheckBoxPLU.AutoSize = true;
        this.CheckBoxPLU.Location = new System.Drawing.Point(7, 137);
        this.CheckBoxPLU.Name = StringResources.GetString(-1775878691);
        this.CheckBoxPLU.Size = new System.Drawing.Size(70, 19);
        this.CheckBoxPLU.TabIndex = 16;
        this.CheckBoxPLU.Text = StringResources.GetString(-1775778238);
        this.CheckBoxPLU.UseVisualStyleBackColor = true;
        this.CheckBoxPLU.CheckedChanged += new System.EventHandler(this.CheckBoxPodminkyKontrolyOnCheckedChanged);
        // 
        // TextBoxKatalog4
        // 
        this.TextBoxKatalog4.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9F);
        this.TextBoxKatalog4.Location = new System.Drawing.Point(276, 113);
        this.TextBoxKatalog4.MaxLength = 20;
        this.TextBoxKatalog4.Name = StringResources.GetString(-1775879969);
        this.TextBoxKatalog4.Size = new System.Drawing.Size(102, 23);
        this.TextBoxKatalog4.TabIndex = 15;
        // 
        // CheckBoxKatalog4
        // 
        this.CheckBoxKatalog4.AutoSize = true;
        this.CheckBoxKatalog4.Location = new System.Drawing.Point(195, 115);
        this.CheckBoxKatalog4.Name = StringResources.GetString(-1775965650);
        this.CheckBoxKatalog4.Size = new System.Drawing.Size(56, 19);
        this.CheckBoxKatalog4.TabIndex = 14;
        this.CheckBoxKatalog4.Text = StringResources.GetString(-1775965672);
        this.CheckBoxKatalog4.UseVisualStyleBackColor = true;
        this.CheckBoxKatalog4.CheckedChanged += new System.EventHandler(this.CheckBoxPodminkyKontrolyOnCheckedChanged);
        // 
        // TextBoxKatalog3
        // 
        this.TextBoxKatalog3.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9F);
        this.TextBoxKatalog3.Location = new System.Drawing.Point(276, 91);
        this.TextBoxKatalog3.MaxLength = 20;
        this.TextBoxKatalog3.Name = StringResources.GetString(-1775880001);
        this.TextBoxKatalog3.Size = new System.Drawing.Size(102, 23);
        this.TextBoxKatalog3.TabIndex = 13;
        // 
        // CheckBoxKatalog3
        // 
        this.CheckBoxKatalog3.AutoSize = true;
        this.CheckBoxKatalog3.Location = new System.Drawing.Point(195, 93);
        this.CheckBoxKatalog3.Name = StringResources.GetString(-1775965684);
        this.CheckBoxKatalog3.Size = new System.Drawing.Size(56, 19);
        this.CheckBoxKatalog3.TabIndex = 12;
        this.CheckBoxKatalog3.Text = StringResources.GetString(-1775965466);
        this.CheckBoxKatalog3.UseVisualStyleBackColor = true;
        this.CheckBoxKatalog3.CheckedChanged += new System.EventHandler(this.CheckBoxPodminkyKontrolyOnCheckedChanged);
        // 
        // TextBoxKatalog2
        // 
        this.TextBoxKatalog2.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9F);
        this.TextBoxKatalog2.Location = new System.Drawing.Point(89, 113);
        this.TextBoxKatalog2.MaxLength = 20;
        this.TextBoxKatalog2.Name = StringResources.GetString(-1775880033);
        this.TextBoxKatalog2.Size = new System.Drawing.Size(102, 23);
        this.TextBoxKatalog2.TabIndex = 11;
        // 
        // CheckBoxKatalog2
        // 
        this.CheckBoxKatalog2.AutoSize = true;
        this.CheckBoxKatalog2.Location = new System.Drawing.Point(7, 115);
        this.CheckBoxKatalog2.Name = StringResources.GetString(-1775965462);
        this.CheckBoxKatalog2.Size = new System.Drawing.Size(56, 19);
        this.CheckBoxKatalog2.TabIndex = 10;
        this.CheckBoxKatalog2.Text = StringResources.GetString(-1775965500);
        this.CheckBoxKatalog2.UseVisualStyleBackColor = true;
        this.CheckBoxKatalog2.CheckedChanged += new System.EventHandler(this.CheckBoxPodminkyKontrolyOnCheckedChanged);
        // 
        // TextBoxKatalog
        // 
        this.TextBoxKatalog.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9F);
        this.TextBoxKatalog.Location = new System.Drawing.Point(89, 91);
        this.TextBoxKatalog.MaxLength = 20;
        this.TextBoxKatalog.Name = StringResources.GetString(-1775879297);
        this.TextBoxKatalog.Size = new System.Drawing.Size(102, 23);
        this.TextBoxKatalog.TabIndex = 9;
        // 
        // CheckBoxKatalog
        // 
        this.CheckBoxKatalog.AutoSize = true;
        this.CheckBoxKatalog.Location = new System.Drawing.Point(7, 93);
        this.CheckBoxKatalog.Name = StringResources.GetString(-1775879140);
        this.CheckBoxKatalog.Size = new System.Drawing.Size(56, 19);
        this.CheckBoxKatalog.TabIndex = 8;
        this.CheckBoxKatalog.Text = StringResources.GetString(-1775965496);
        this.CheckBoxKatalog.UseVisualStyleBackColor = true;
        this.CheckBoxKatalog.CheckedChanged += new System.EventHandler(this.CheckBoxPodminkyKontrolyOnCheckedChanged);
        // 
        // TextBoxPopis4
        // 
        this.TextBoxPopis4.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9F);
        this.TextBoxPopis4.Location = new System.Drawing.Point(89, 69);
        this.TextBoxPopis4.MaxLength = 100;
        this.TextBoxPopis4.Name = StringResources.GetString(-1775879988);
        this.TextBoxPopis4.Size = new System.Drawing.Size(290, 23);
        this.TextBoxPopis4.TabIndex = 7;
        // 
        // CheckBoxPopis4
        // 
        this.CheckBoxPopis4.AutoSize = true;
        this.CheckBoxPopis4.Location = new System.Drawing.Point(7, 72);
        this.CheckBoxPopis4.Name = StringResources.GetString(-1775965508);
        this.CheckBoxPopis4.Size = new System.Drawing.Size(67, 19);
        this.CheckBoxPopis4.TabIndex = 6;
        this.CheckBoxPopis4.Text = StringResources.GetString(-1775885167);
        this.CheckBoxPopis4.UseVisualStyleBackColor = true;
        this.CheckBoxPopis4.CheckedChanged += new System.EventHandler(this.CheckBoxPodminkyKontrolyOnCheckedChanged);
        // 
        // TextBoxPopis3
        // 
        this.TextBoxPopis3.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9F);
        this.TextBoxPopis3.Location = new System.Drawing.Point(89, 47);
        this.TextBoxPopis3.MaxLength = 100;
        this.TextBoxPopis3.Name = StringResources.GetString(-1775880020);
        this.TextBoxPopis3.Size = new System.Drawing.Size(290, 23);
        this.TextBoxPopis3.TabIndex = 5;
        // 
        // CheckBoxPopis3
        // 
        this.CheckBoxPopis3.AutoSize = true;
        this.CheckBoxPopis3.Location = new System.Drawing.Point(7, 50);
        this.CheckBoxPopis3.Name = StringResources.GetString(-1775965528);
        this.CheckBoxPopis3.Size = new System.Drawing.Size(67, 19);
        this.CheckBoxPopis3.TabIndex = 4;
        this.CheckBoxPopis3.Text = StringResources.GetString(-1775885137);
        this.CheckBoxPopis3.UseVisualStyleBackColor = true;
        this.CheckBoxPopis3.CheckedChanged += new System.EventHandler(this.CheckBoxPodminkyKontrolyOnCheckedChanged);
        // 
        // TextBoxPopis2
        // 
        this.TextBoxPopis2.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9F);
        this.TextBoxPopis2.Location = new System.Drawing.Point(89, 25);
        this.TextBoxPopis2.MaxLength = 100;
        this.TextBoxPopis2.Name = StringResources.GetString(-1775880052);
        this.TextBoxPopis2.Size = new System.Drawing.Size(290, 23);
        this.TextBoxPopis2.TabIndex = 3;
        // 
        // CheckBoxPopis2
        // 
        this.CheckBoxPopis2.AutoSize = true;
        this.CheckBoxPopis2.Location = new System.Drawing.Point(7, 28);
        this.CheckBoxPopis2.Name = StringResources.GetString(-1775965564);
        this.CheckBoxPopis2.Size = new System.Drawing.Size(67, 19);
        this.CheckBoxPopis2.TabIndex = 2;
        this.CheckBoxPopis2.Text = StringResources.GetString(-1775885123);
        this.CheckBoxPopis2.UseVisualStyleBackColor = true;
        this.CheckBoxPopis2.CheckedChanged += new System.EventHandler(this.CheckBoxPodminkyKontrolyOnCheckedChanged);
        // 
        // TextBoxPopis
        // 
        this.TextBoxPopis.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9F);
        this.TextBoxPopis.Location = new System.Drawing.Point(89, 3);
        this.TextBoxPopis.MaxLength = 100;
        this.TextBoxPopis.Name = StringResources.GetString(-1775879391);
        this.TextBoxPopis.Size = new System.Drawing.Size(290, 23);
        this.TextBoxPopis.TabIndex = 1;
        // 
        // CheckBoxPopis
        // 
        this.CheckBoxPopis.AutoSize = true;
        this.CheckBoxPopis.Location = new System.Drawing.Point(7, 6);
        this.CheckBoxPopis.Name = StringResources.GetString(-1775878963);
        this.CheckBoxPopis.Size = new System.Drawing.Size(67, 19);
        this.CheckBoxPopis.TabIndex = 0;
        this.CheckBoxPopis.Text = StringResources.GetString(-1775964816);
        this.CheckBoxPopis.UseVisualStyleBackColor = true;
        this.CheckBoxPopis.CheckedChanged += new System.EventHandler(this.CheckBoxPodminkyKontrolyOnCheckedChanged);
        // 
        // LabelOptionsInfoText
        // 
        this.LabelOptionsInfoText.Location = new System.Drawing.Point(14, 377);
        this.LabelOptionsInfoText.Name = StringResources.GetString(-1775801787);
        this.LabelOptionsInfoText.Size = new System.Drawing.Size(377, 51);
        this.LabelOptionsInfoText.TabIndex = 104;
        this.LabelOptionsInfoText.Text = StringResources.GetString(-1775815831);
        // 
        // IconTextFieldInfo
        // 
        this.IconTextFieldInfo.SetText(StringResources.GetString(-1775814665));
        this.IconTextFieldInfo.Location = new System.Drawing.Point(7, 354);
        this.IconTextFieldInfo.Name = StringResources.GetString(-1775819807);
        this.IconTextFieldInfo.Size = new System.Drawing.Size(384, 21);
        this.IconTextFieldInfo.TabIndex = 103;
        // 
        // IconTextFieldHeader
        // 
        this.IconTextFieldHeader.SetText(StringResources.GetString(-1775815831));
        this.IconTextFieldHeader.Location = new System.Drawing.Point(7, 7);
        this.IconTextFieldHeader.Name = StringResources.GetString(-1775802031);
        this.IconTextFieldHeader.Size = new System.Drawing.Size(384, 21);
        this.IconTextFieldHeader.TabIndex = 1;
        // 
        // MassChangeForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(419, 467);
        this.Controls.Add(this.TabControlDialogHeader);
        this.Name = StringResources.GetString(-1775964830);
        this.Text = StringResources.GetString(-1775964830);
        this.Shown += new System.EventHandler(this.FormShown);
        this.Controls.SetChildIndex(this.TabControlDialogHeader, 0);
        this.TabControlDialogHeader.ResumeLayout(false);
        this.TabPageDialog.ResumeLayout(false);
        this.TabControlType.ResumeLayout(false);
        this.TabPageOptions.ResumeLayout(false);
        this.TabPageOptions.PerformLayout();
        this.TabControlOptions.ResumeLayout(false);
        this.TabPageOptionsSelect.ResumeLayout(false);
        this.TabPageOptionsSelect.PerformLayout();
        this.TabPageOptionsTrackBar.ResumeLayout(false);
        this.TabPageOptionsTrackBar.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.TrackBarOption)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.PictureBoxInfo)).EndInit();
        this.TabPageOptionsManualConfigRecalc.ResumeLayout(false);
        this.TabPageOptionsManualConfigRecalc.PerformLayout();
        this.TabPagePolozkaConfig.ResumeLayout(false);
        this.TabPagePolozkaConfig.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
