/*
 * Edit form for a PriceLevel record. LoadFromObject copies the record's code, name, change value,
 * change type, default price and fixed flag into the controls, and SaveToObject writes them back
 * and saves the record. Ticking the fixed check box hides the change-related controls through
 * UpdateControlStates. For an existing record, the fixed flag is locked and a warning is shown
 * beside it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Resources;
using DevExpress.Xpo;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Data.Filtering;

namespace valdatra
{
    #region-- PriceLevelEditForm2 --
    /// <summary>
    /// <para>Class represents form: 'Price Level'.</para>
    /// </summary>
    internal sealed class PriceLevelEditForm2 : BaseEditForm
    {
        private IContainer components;
        private GuardedTabControl tabControl;
        private TabPage generalTabPage;
        private IconTextField headerField;
        private Label warningLabel;
        private PictureBox warningPictureBox;
        private Label codeLabel;
        private TextBox codeTextBox;
        private Label nameLabel;
        private TextBox nameTextBox;
        private Label changeValueLabel;
        public DecimalTextBox changeValueEditor;
        private CheckBox fixedCheckBox;
        public ComboBox defaultPriceComboBox;
        private Label defaultPriceLabel;
        public ComboBox changeTypeComboBox;
        private Label changeTypeLabel;
        private IconTextField priceSettingsField;
        internal DevExpress.XtraEditors.LabelControl helpLink;

        public PriceLevelEditForm2()
        {
            InitializeComponent();
        }

        #region- LoadFromObject() -
        protected override void LoadFromObject()
        {
            base.LoadFromObject();
            // BaseObject is cast with as on every line, so it must be a PriceLevel or these lines
            // fail with a NullReferenceException.
            codeTextBox.Text = (BaseObject as PriceLevel).Zkratka;
            nameTextBox.Text = (BaseObject as PriceLevel).Nazev;
            changeValueEditor.SetValue((BaseObject as PriceLevel).HodnotaZmeny);
            // The combo boxes map list position straight to enum value, so their items must stay
            // in enum order. An enum value at or beyond the item count makes the SelectedIndex
            // setter throw.
            changeTypeComboBox.SelectedIndex = (int)(BaseObject as PriceLevel).TypZmeny;
            defaultPriceComboBox.SelectedIndex = (int)(BaseObject as PriceLevel).VychoziCena;
            fixedCheckBox.Checked = (BaseObject as PriceLevel).Fixni;
            // When editing an existing level, the fixed flag cannot be toggled and the warning
            // label and icon are shown; for any other CardActionWithForm value the box is enabled
            // and the warning hidden.
            fixedCheckBox.Enabled = !((BaseObject as PriceLevel).CardActionWithForm == CardActionWithFormEnum.Edit);
            warningLabel.Visible = (BaseObject as PriceLevel).CardActionWithForm == CardActionWithFormEnum.Edit;
            warningPictureBox.Visible = (BaseObject as PriceLevel).CardActionWithForm == CardActionWithFormEnum.Edit;

            try
            {
                // Focus failures are swallowed so that a control unable to take focus yet does not
                // abort loading.
                codeTextBox.Select();
            }
            catch
            {
            }

            this.RegisterControls(Controls);
        }
        #endregion

        #region- SaveToObject() -
        protected override bool SaveToObject()
        {
            bool result = false;
            // If the base step fails, nothing is copied into the record and the form reports
            // false.
            if (!base.SaveToObject())
            {
                return result;
            }
            (BaseObject as PriceLevel).Zkratka = codeTextBox.Text;
            (BaseObject as PriceLevel).Nazev = nameTextBox.Text;
            (BaseObject as PriceLevel).HodnotaZmeny = changeValueEditor.GetValue();
            (BaseObject as PriceLevel).TypZmeny = (CenovaHladinaTypZmenyTypeEnum)changeTypeComboBox.SelectedIndex;
            (BaseObject as PriceLevel).VychoziCena = (CenovaHladinaVychoziCenaTypeEnum)defaultPriceComboBox.SelectedIndex;
            (BaseObject as PriceLevel).Fixni = fixedCheckBox.Checked;
            // The record saves itself. On failure, its ErrorMessage is shown inside the formatted
            // error text and the method returns false.
            if (!(BaseObject as PriceLevel).Save())
            {
                (BaseObject as PriceLevel).BaseApplication.ShowErrorMessage(string.Format(StringResources.hic(-1775824133), ((PriceLevel)BaseObject).ErrorMessage));
                return result;
            }
            result = true;
            return result;
        }
        #endregion

        #region- UpdateControlStates() -
        protected override void UpdateControlStates()
        {
            // All seven change-related controls follow the one check box: checked hides them,
            // unchecked shows them. Their values are not cleared, and SaveToObject still writes
            // them back.
            changeValueEditor.Visible = !fixedCheckBox.Checked;

            changeValueLabel.Visible = !fixedCheckBox.Checked;
            changeTypeComboBox.Visible = !fixedCheckBox.Checked;
            changeTypeLabel.Visible = !fixedCheckBox.Checked;
            defaultPriceComboBox.Visible = !fixedCheckBox.Checked;
            defaultPriceLabel.Visible = !fixedCheckBox.Checked;
            helpLink.Visible = !fixedCheckBox.Checked;
        }
        #endregion

        private void OnFixedCheckedChanged(object sender, EventArgs e)
        {
            // Skipped while IsLoading so that setting Checked in LoadFromObject does not run
            // updates in the middle of loading.
            if(!IsLoading) {
                UpdateControlStates();
            }
        }

        private void OnHelpLinkClick(object sender, HyperlinkClickEventArgs e)
        {
            ShowProgramHelp();
        }

        private void ShowProgramHelp()
        {
            // Opens the application's help file at a fixed topic taken from the string resources.
            Help.ShowHelp(this, (BaseObject as PriceLevel).BaseApplication.ProgramHelpFile, StringResources.hic(-1775886863));
        }

        #region- Dispose(bool disposing) -
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The handlers attached in InitializeComponent are detached before the components
                // are disposed; the null checks cover disposal of a form whose controls were never
                // created.
                if (fixedCheckBox != null)
                {
                    fixedCheckBox.CheckedChanged -= OnFixedCheckedChanged;
                }

                if (helpLink != null)
                {
                    helpLink.HyperlinkClick -= OnHelpLinkClick;
                }
            }
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region-- Metody volané z konstruktoru --

        #region- InitializeComponent() -
        #region- Windows Form Designer generated code -
        /// <summary>Required method for Designer support - do not modify
        /// the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PriceLevelEditForm2));
            this.tabControl = new GuardedTabControl();
            this.generalTabPage = new System.Windows.Forms.TabPage();
            this.helpLink = new DevExpress.XtraEditors.LabelControl();
            this.priceSettingsField = new IconTextField();
            this.defaultPriceComboBox = new System.Windows.Forms.ComboBox();
            this.defaultPriceLabel = new System.Windows.Forms.Label();
            this.changeTypeComboBox = new System.Windows.Forms.ComboBox();
            this.changeTypeLabel = new System.Windows.Forms.Label();
            this.fixedCheckBox = new System.Windows.Forms.CheckBox();
            this.changeValueLabel = new System.Windows.Forms.Label();
            this.changeValueEditor = new DecimalTextBox();
            this.warningLabel = new System.Windows.Forms.Label();
            this.warningPictureBox = new System.Windows.Forms.PictureBox();
            this.codeLabel = new System.Windows.Forms.Label();
            this.codeTextBox = new System.Windows.Forms.TextBox();
            this.nameLabel = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.headerField = new IconTextField();
            this.tabControl.SuspendLayout();
            this.generalTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warningPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.generalTabPage);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.ItemSize = new System.Drawing.Size(74, 1);
            this.tabControl.Location = new System.Drawing.Point(0, 25);
            this.tabControl.Name = StringResources.hic(-1775813084);
            this.tabControl.SetSelectedIndex(0);
            this.tabControl.SetSelectionEnabled(false);
            this.tabControl.Size = new System.Drawing.Size(469, 270);
            this.tabControl.TabIndex = 4;
            // 
            // generalTabPage
            // 
            this.generalTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.generalTabPage.Controls.Add(this.helpLink);
            this.generalTabPage.Controls.Add(this.priceSettingsField);
            this.generalTabPage.Controls.Add(this.defaultPriceComboBox);
            this.generalTabPage.Controls.Add(this.defaultPriceLabel);
            this.generalTabPage.Controls.Add(this.changeTypeComboBox);
            this.generalTabPage.Controls.Add(this.changeTypeLabel);
            this.generalTabPage.Controls.Add(this.fixedCheckBox);
            this.generalTabPage.Controls.Add(this.changeValueLabel);
            this.generalTabPage.Controls.Add(this.changeValueEditor);
            this.generalTabPage.Controls.Add(this.warningLabel);
            this.generalTabPage.Controls.Add(this.warningPictureBox);
            this.generalTabPage.Controls.Add(this.codeLabel);
            this.generalTabPage.Controls.Add(this.codeTextBox);
            this.generalTabPage.Controls.Add(this.nameLabel);
            this.generalTabPage.Controls.Add(this.nameTextBox);
            this.generalTabPage.Controls.Add(this.headerField);
            this.generalTabPage.Location = new System.Drawing.Point(4, 5);
            this.generalTabPage.Name = StringResources.hic(-1775801459);
            this.generalTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.generalTabPage.Size = new System.Drawing.Size(461, 261);
            this.generalTabPage.TabIndex = 0;
            this.generalTabPage.Text = StringResources.hic(-1775888915);
            // 
            // helpLink
            // 
            this.helpLink.AllowHtmlString = true;
            this.helpLink.Appearance.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9F);
            this.helpLink.Appearance.ForeColor = System.Drawing.Color.SlateGray;
            this.helpLink.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.helpLink.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.helpLink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.helpLink.Location = new System.Drawing.Point(185, 226);
            this.helpLink.Name = StringResources.hic(-1775886893);
            this.helpLink.Size = new System.Drawing.Size(224, 15);
            this.helpLink.TabIndex = 199;
            this.helpLink.Text = StringResources.hic(-1775886926);
            this.helpLink.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.OnHelpLinkClick);
            // 
            // priceSettingsField
            // 
            this.priceSettingsField.SetText(StringResources.hic(-1775887345));
            this.priceSettingsField.Location = new System.Drawing.Point(7, 125);
            this.priceSettingsField.Name = StringResources.hic(-1775887146);
            this.priceSettingsField.Size = new System.Drawing.Size(441, 21);
            this.priceSettingsField.TabIndex = 99;
            this.priceSettingsField.TabStop = false;
            // 
            // defaultPriceComboBox
            // 
            this.defaultPriceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.defaultPriceComboBox.FormattingEnabled = true;
            this.defaultPriceComboBox.Items.AddRange(new object[] {
            StringResources.hic(-1775887156),
            StringResources.hic(-1775887196)});
            this.defaultPriceComboBox.Location = new System.Drawing.Point(14, 166);
            this.defaultPriceComboBox.Name = StringResources.hic(-1775887210);
            this.defaultPriceComboBox.Size = new System.Drawing.Size(161, 23);
            this.defaultPriceComboBox.TabIndex = 2;
            // 
            // defaultPriceLabel
            // 
            this.defaultPriceLabel.AutoSize = true;
            this.defaultPriceLabel.Location = new System.Drawing.Point(14, 148);
            this.defaultPriceLabel.Name = StringResources.hic(-1775887229);
            this.defaultPriceLabel.Size = new System.Drawing.Size(142, 15);
            this.defaultPriceLabel.TabIndex = 97;
            this.defaultPriceLabel.Text = StringResources.hic(-1775886468);
            // 
            // changeTypeComboBox
            // 
            this.changeTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.changeTypeComboBox.FormattingEnabled = true;
            this.changeTypeComboBox.Items.AddRange(new object[] {
            StringResources.hic(-1775886537),
            StringResources.hic(-1775886533),
            StringResources.hic(-1775886586)});
            this.changeTypeComboBox.Location = new System.Drawing.Point(185, 166);
            this.changeTypeComboBox.Name = StringResources.hic(-1775886345);
            this.changeTypeComboBox.Size = new System.Drawing.Size(113, 23);
            this.changeTypeComboBox.TabIndex = 3;
            // 
            // changeTypeLabel
            // 
            this.changeTypeLabel.AutoSize = true;
            this.changeTypeLabel.Location = new System.Drawing.Point(185, 148);
            this.changeTypeLabel.Name = StringResources.hic(-1775886363);
            this.changeTypeLabel.Size = new System.Drawing.Size(85, 15);
            this.changeTypeLabel.TabIndex = 95;
            this.changeTypeLabel.Text = StringResources.hic(-1775886381);
            // 
            // fixedCheckBox
            // 
            this.fixedCheckBox.AutoSize = true;
            this.fixedCheckBox.Location = new System.Drawing.Point(14, 203);
            this.fixedCheckBox.Name = StringResources.hic(-1775886414);
            this.fixedCheckBox.Size = new System.Drawing.Size(132, 19);
            this.fixedCheckBox.TabIndex = 5;
            this.fixedCheckBox.Text = StringResources.hic(-1775886430);
            this.fixedCheckBox.UseVisualStyleBackColor = true;
            this.fixedCheckBox.CheckedChanged += new System.EventHandler(this.OnFixedCheckedChanged);
            // 
            // changeValueLabel
            // 
            this.changeValueLabel.AutoSize = true;
            this.changeValueLabel.Location = new System.Drawing.Point(308, 148);
            this.changeValueLabel.Name = StringResources.hic(-1775886439);
            this.changeValueLabel.Size = new System.Drawing.Size(76, 15);
            this.changeValueLabel.TabIndex = 74;
            this.changeValueLabel.Text = StringResources.hic(-1775886733);
            // 
            // changeValueEditor
            // 
            this.changeValueEditor.SetIsFormatted(true);
            this.changeValueEditor.SetDecimalDigits(2);
            this.changeValueEditor.SetDecimalSeparator(StringResources.hic(-1775816275));
            this.changeValueEditor.SetGroupSeparator(StringResources.hic(-1775816299));
            this.changeValueEditor.SetValue(new decimal(new int[] {
            0,
            0,
            0,
            131072}));
            this.changeValueEditor.Location = new System.Drawing.Point(308, 166);
            this.changeValueEditor.SetMaxValue(StringResources.hic(-1775816137));
            this.changeValueEditor.SetMinValue(StringResources.hic(-1775816157));
            this.changeValueEditor.Name = StringResources.hic(-1775886751);
            this.changeValueEditor.ApplyValue(new decimal(new int[] {
            0,
            0,
            0,
            131072}));
            this.changeValueEditor.Size = new System.Drawing.Size(139, 23);
            this.changeValueEditor.TabIndex = 4;
            this.changeValueEditor.Text = StringResources.hic(-1775816178);
            this.changeValueEditor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // warningLabel
            // 
            this.warningLabel.AutoSize = true;
            this.warningLabel.Location = new System.Drawing.Point(178, 204);
            this.warningLabel.Name = StringResources.hic(-1775886757);
            this.warningLabel.Size = new System.Drawing.Size(241, 15);
            this.warningLabel.TabIndex = 43;
            this.warningLabel.Text = StringResources.hic(-1775886800);
            // 
            // warningPictureBox
            // 
            this.warningPictureBox.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.hic(-1775886639))));
            this.warningPictureBox.Location = new System.Drawing.Point(157, 202);
            this.warningPictureBox.Name = StringResources.hic(-1775886669);
            this.warningPictureBox.Size = new System.Drawing.Size(16, 16);
            this.warningPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.warningPictureBox.TabIndex = 42;
            this.warningPictureBox.TabStop = false;
            // 
            // codeLabel
            // 
            this.codeLabel.AutoSize = true;
            this.codeLabel.Location = new System.Drawing.Point(14, 30);
            this.codeLabel.Name = StringResources.hic(-1775879781);
            this.codeLabel.Size = new System.Drawing.Size(88, 15);
            this.codeLabel.TabIndex = 41;
            this.codeLabel.Text = StringResources.hic(-1775886677);
            // 
            // codeTextBox
            // 
            this.codeTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.codeTextBox.Location = new System.Drawing.Point(14, 48);
            this.codeTextBox.MaxLength = 10;
            this.codeTextBox.Name = StringResources.hic(-1775879765);
            this.codeTextBox.Size = new System.Drawing.Size(111, 23);
            this.codeTextBox.TabIndex = 0;
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(14, 78);
            this.nameLabel.Name = StringResources.hic(-1775822361);
            this.nameLabel.Size = new System.Drawing.Size(39, 15);
            this.nameLabel.TabIndex = 39;
            this.nameLabel.Text = StringResources.hic(-1775822378);
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(14, 96);
            this.nameTextBox.MaxLength = 50;
            this.nameTextBox.Name = StringResources.hic(-1775822347);
            this.nameTextBox.Size = new System.Drawing.Size(433, 23);
            this.nameTextBox.TabIndex = 1;
            // 
            // headerField
            // 
            this.headerField.SetText(StringResources.hic(-1775886715));
            this.headerField.Location = new System.Drawing.Point(7, 7);
            this.headerField.Name = StringResources.hic(-1775819807);
            this.headerField.Size = new System.Drawing.Size(441, 21);
            this.headerField.TabIndex = 1;
            this.headerField.TabStop = false;
            // 
            // PriceLevelEditForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(469, 295);
            this.Controls.Add(this.tabControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.hic(-1775815097))));
            this.Name = StringResources.hic(-1775894152);
            this.Text = StringResources.hic(-1775894152);
            this.Controls.SetChildIndex(this.tabControl, 0);
            this.tabControl.ResumeLayout(false);
            this.generalTabPage.ResumeLayout(false);
            this.generalTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warningPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion

        #endregion
    }
    #endregion
}
