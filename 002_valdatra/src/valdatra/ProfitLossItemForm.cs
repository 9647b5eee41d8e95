/*
 * Edit form for a ReportItem, cast from BaseObject everywhere, so any other object type makes the
 * casts throw. LoadFromObject copies Popis, Note and Cena_DM into the controls, adds a toolbar
 * button, and colours, labels and shows or hides the price row by item type and user rights.
 * SaveToObject copies the edited values back and saves the ReportItem at once. The added button's
 * click calls DeleteCalculationMove, and Dispose unhooks that handler.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace valdatra
{
    internal sealed class ProfitLossItemForm : BaseEditForm
    {
        private ToolStripButton DeleteStoryBoardButton_field;
        private System.ComponentModel.IContainer components = null;
        private GuardedTabControl StoryBoardTabControl;
        private TabPage Data_TabPage;
        private TextBox Nazev_TextBox;
        private Label TypPolozky_Label;
        private Label Label4;
        private IconTextField Label5;
        private TextBox Poznamka_TextBox;
        private DecimalTextBox Cena_DM_TextBox;
        private Label label7;
        private TableLayoutPanel Main_TableLayoutPanel;
        private Label Currency_DM_Label;
        public ProfitLossItemForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The toolbar button is built here rather than in InitializeComponent.
        /// ObjectSetting_Custom runs before the values are filled, so the price row's visibility
        /// depends only on item type and user rights.
        /// </summary>
        protected override void LoadFromObject()
        {
            base.LoadFromObject();
            MainMenu_Button.Text = "Kalkulace vý&robku";
            DeleteStoryBoardButton_field = new ToolStripButton();
            DeleteStoryBoardButton_field.Text = "&Přenos nákladů do storyboardu";
            DeleteStoryBoardButton_field.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            DeleteStoryBoardButton_field.AutoToolTip = false;
            DeleteStoryBoardButton_field.Alignment = ToolStripItemAlignment.Right;
            DeleteStoryBoardButton_field.Image = ImageResources.GetBitmapResource11();
            DeleteStoryBoardButton_field.Click += new System.EventHandler(DeleteMove_ToolStripButton_Click);
            ToolStrip_ToolStrip.Items.Add(DeleteStoryBoardButton_field);
            ObjectSetting_Custom();
            // The title comes from the item type; a type other than the two handled gives an empty
            // title.
            this.Text = TypPolozkyToString(((ReportItem)BaseObject).TypPolozky);
            StoryBoardTabControl.SetSelectedTab(Data_TabPage);
            Nazev_TextBox.Text = ((ReportItem)BaseObject).Popis;
            Poznamka_TextBox.Text = ((ReportItem)BaseObject).Note;
            Cena_DM_TextBox.SetValue(((ReportItem)BaseObject).Cena_DM);
            Currency_DM_Label.Text = ((ReportItem)BaseObject).BaseApplication.CurrentGlobalniNastaveni.SymbolDomaciMeny;

            // The label text depends only on whether the current firm is PlatceDPH.
            TypPolozky_Label.Text = ((ReportItem)BaseObject).BaseApplication.CurrentFirma.PlatceDPH ? "Přenos  nákladů do položky výrobku" : "Přenos nákladů do položky výrobku v místě prodeje";
            FontAndColorSetting_Custom();
            // The empty catch keeps a focus failure from stopping the load, so
            // FillDocumentControls_Custom still runs.
            try
            {
                Nazev_TextBox.Select();
            }
            catch { }
            this.FillDocumentControls_Custom(this.Controls);
        }
        /// <summary>
        /// Every type except Vynosova, Nakladova included, keeps the first colour.
        /// </summary>
        private void FontAndColorSetting_Custom()
        {
            System.Drawing.Color backColor = System.Drawing.Color.FromArgb(187, 0, 0);
            if (((ReportItem)BaseObject).TypPolozky == VysledovkaPolozkaTypeEnum.Vynosova)
                backColor = System.Drawing.Color.FromArgb(0, 145, 72);
            TypPolozky_Label.BackColor = backColor;
        }
        /// <summary>
        /// The price row is hidden only for a Nakladova item when the current user lacks
        /// AllowNakupniCena; every other case shows it.
        /// </summary>
        private void ObjectSetting_Custom()
        {
            bool visibled = true;
            if (((ReportItem)BaseObject).TypPolozky == VysledovkaPolozkaTypeEnum.Nakladova)
                if (!((ReportItem)BaseObject).BaseApplication.CurrentUser.AllowNakupniCena)
                    visibled = false;
            TypPolozky_Label.Visible = visibled;
            Cena_DM_TextBox.Visible = visibled;
            Currency_DM_Label.Visible = visibled;
        }
        private string TypPolozkyToString(VysledovkaPolozkaTypeEnum __pTypPolozky)
        {
            switch (__pTypPolozky)
            {
                case VysledovkaPolozkaTypeEnum.Nakladova:
                    return "Nákladová položka";
                case VysledovkaPolozkaTypeEnum.Vynosova:
                    return "Výnosová položka";
                default:
                    return string.Empty;
            }
        }
        private void DeleteMove_ToolStripButton_Click(object sender, System.EventArgs e) { DeleteMove_ProcessData(); }
        private void DeleteMove_ProcessData() { SettingsContainer.DatabaseSettings.DeleteCalculationMove(); }
        /// <summary>
        /// The values are assigned before Save, so on failure they stay on the object while the
        /// message shows the object's ErrorMessage and false is returned.
        /// </summary>
        protected override bool SaveToObject()
        {
            bool Result = false;
            if (!base.SaveToObject())
                return Result;
            ((ReportItem)BaseObject).Popis = Nazev_TextBox.Text;
            ((ReportItem)BaseObject).Note = Poznamka_TextBox.Text;
            ((ReportItem)BaseObject).Cena_DM = Cena_DM_TextBox.GetValue();
            if (!((ReportItem)BaseObject).Save())
            {
                ((ReportItem)BaseObject).BaseApplication.ShowErrorMessage(string.Format("Nepodařilo se uložit objekt do databáze.\r\n\r\n{0}", ((ReportItem)BaseObject).ErrorMessage));
                return Result;
            }
            Result = true;
            return Result;
        }
        /// <summary>
        /// Enter without Ctrl in the note box returns before base handling; Ctrl+Enter, or Enter in
        /// any other control, goes to the base handler.
        /// </summary>
        protected override void HandleKeyDown(object sender, KeyEventArgs e)
        {
            if (Poznamka_TextBox.Focused && !e.Modifiers.HasFlag(Keys.Control) && e.KeyCode == Keys.Enter)
                return;
            base.HandleKeyDown(sender, e);
        }
        /// <summary>
        /// Unhooks the click handler added in LoadFromObject before disposing the designer
        /// components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (DeleteStoryBoardButton_field != null))
                DeleteStoryBoardButton_field.Click -= new System.EventHandler(DeleteMove_ToolStripButton_Click);
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds an 8-row, two-column table on the single tab page. Tab selection is disabled and
        /// ItemSize squeezes the headers, so the tab control acts as a plain container. The price
        /// box allows four decimal places with a comma separator and no group separator.
        /// </summary>
        private void InitializeComponent()
        {
            this.StoryBoardTabControl = new GuardedTabControl();
            this.Data_TabPage = new System.Windows.Forms.TabPage();
            this.Main_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.Currency_DM_Label = new System.Windows.Forms.Label();
            this.Nazev_TextBox = new System.Windows.Forms.TextBox();
            this.Cena_DM_TextBox = new DecimalTextBox();
            this.TypPolozky_Label = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.Poznamka_TextBox = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label5 = new IconTextField();
            this.StoryBoardTabControl.SuspendLayout();
            this.Data_TabPage.SuspendLayout();
            this.Main_TableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // StoryBoardTabControl
            // 
            this.StoryBoardTabControl.Controls.Add(this.Data_TabPage);
            this.StoryBoardTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StoryBoardTabControl.ItemSize = new System.Drawing.Size(50, 1);
            this.StoryBoardTabControl.Location = new System.Drawing.Point(0, 25);
            this.StoryBoardTabControl.Name = "StoryBoardTabControl";
            this.StoryBoardTabControl.SetSelectedIndex(0);
            this.StoryBoardTabControl.SetSelectionEnabled(false);
            this.StoryBoardTabControl.Size = new System.Drawing.Size(701, 281);
            this.StoryBoardTabControl.TabIndex = 4;
            this.StoryBoardTabControl.TabStop = false;
            // 
            // Data_TabPage
            // 
            this.Data_TabPage.BackColor = System.Drawing.SystemColors.Control;
            this.Data_TabPage.Controls.Add(this.Main_TableLayoutPanel);
            this.Data_TabPage.Location = new System.Drawing.Point(4, 5);
            this.Data_TabPage.Name = "Data_TabPage";
            this.Data_TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.Data_TabPage.Size = new System.Drawing.Size(693, 272);
            this.Data_TabPage.TabIndex = 0;
            this.Data_TabPage.Text = "Data (levá)";
            // 
            // Main_TableLayoutPanel
            // 
            this.Main_TableLayoutPanel.ColumnCount = 2;
            this.Main_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 145F));
            this.Main_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Main_TableLayoutPanel.Controls.Add(this.Currency_DM_Label, 1, 7);
            this.Main_TableLayoutPanel.Controls.Add(this.Label5, 0, 0);
            this.Main_TableLayoutPanel.Controls.Add(this.Cena_DM_TextBox, 0, 7);
            this.Main_TableLayoutPanel.Controls.Add(this.Poznamka_TextBox, 0, 4);
            this.Main_TableLayoutPanel.Controls.Add(this.TypPolozky_Label, 0, 6);
            this.Main_TableLayoutPanel.Controls.Add(this.label7, 0, 3);
            this.Main_TableLayoutPanel.Controls.Add(this.Label4, 0, 1);
            this.Main_TableLayoutPanel.Controls.Add(this.Nazev_TextBox, 0, 2);
            this.Main_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Main_TableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.Main_TableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.Main_TableLayoutPanel.Name = "Main_TableLayoutPanel";
            this.Main_TableLayoutPanel.Padding = new System.Windows.Forms.Padding(12, 6, 12, 12);
            this.Main_TableLayoutPanel.RowCount = 8;
            this.Main_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.Main_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.Main_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.Main_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.Main_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Main_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.Main_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.Main_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.Main_TableLayoutPanel.Size = new System.Drawing.Size(687, 266);
            this.Main_TableLayoutPanel.TabIndex = 1;
            // 
            // Currency_DM_Label
            // 
            this.Currency_DM_Label.AutoSize = true;
            this.Currency_DM_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Currency_DM_Label.Location = new System.Drawing.Point(157, 230);
            this.Currency_DM_Label.Margin = new System.Windows.Forms.Padding(0);
            this.Currency_DM_Label.Name = "Currency_DM_Label";
            this.Currency_DM_Label.Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.Currency_DM_Label.Size = new System.Drawing.Size(518, 24);
            this.Currency_DM_Label.TabIndex = 119;
            this.Currency_DM_Label.Text = "{Currency_DM_Value}";
            // 
            // Nazev_TextBox
            // 
            this.Main_TableLayoutPanel.SetColumnSpan(this.Nazev_TextBox, 2);
            this.Nazev_TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Nazev_TextBox.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Nazev_TextBox.Location = new System.Drawing.Point(12, 48);
            this.Nazev_TextBox.Margin = new System.Windows.Forms.Padding(0);
            this.Nazev_TextBox.MaxLength = 100;
            this.Nazev_TextBox.Name = "Nazev_TextBox";
            this.Nazev_TextBox.Size = new System.Drawing.Size(663, 23);
            this.Nazev_TextBox.TabIndex = 0;
            // 
            // Cena_DM_TextBox
            // 
            this.Cena_DM_TextBox.SetIsFormatted(true);
            this.Cena_DM_TextBox.SetDecimalDigits(4);
            this.Cena_DM_TextBox.SetDecimalSeparator(",");
            this.Cena_DM_TextBox.SetGroupSeparator("");
            this.Cena_DM_TextBox.SetValue(new decimal(new int[] {
            0,
            0,
            0,
            262144}));
            this.Cena_DM_TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Cena_DM_TextBox.Location = new System.Drawing.Point(12, 230);
            this.Cena_DM_TextBox.Margin = new System.Windows.Forms.Padding(0);
            this.Cena_DM_TextBox.SetMaxValue("");
            this.Cena_DM_TextBox.SetMinValue("");
            this.Cena_DM_TextBox.Name = "Cena_DM_TextBox";
            this.Cena_DM_TextBox.ApplyValue(new decimal(new int[] {
            0,
            0,
            0,
            262144}));
            this.Cena_DM_TextBox.Size = new System.Drawing.Size(145, 23);
            this.Cena_DM_TextBox.TabIndex = 0;
            this.Cena_DM_TextBox.Text = "";
            this.Cena_DM_TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // TypPolozky_Label
            // 
            this.TypPolozky_Label.AutoSize = true;
            this.TypPolozky_Label.BackColor = System.Drawing.Color.Silver;
            this.TypPolozky_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TypPolozky_Label.ForeColor = System.Drawing.Color.White;
            this.TypPolozky_Label.Location = new System.Drawing.Point(12, 206);
            this.TypPolozky_Label.Margin = new System.Windows.Forms.Padding(0);
            this.TypPolozky_Label.Name = "TypPolozky_Label";
            this.TypPolozky_Label.Size = new System.Drawing.Size(145, 24);
            this.TypPolozky_Label.TabIndex = 48;
            this.TypPolozky_Label.Text = "{TypPolozky_Value}";
            this.TypPolozky_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.Main_TableLayoutPanel.SetColumnSpan(this.label7, 2);
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Location = new System.Drawing.Point(12, 72);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(663, 24);
            this.label7.TabIndex = 46;
            this.label7.Text = "Popis";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Poznamka_TextBox
            // 
            this.Main_TableLayoutPanel.SetColumnSpan(this.Poznamka_TextBox, 2);
            this.Poznamka_TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Poznamka_TextBox.Location = new System.Drawing.Point(12, 96);
            this.Poznamka_TextBox.Margin = new System.Windows.Forms.Padding(0);
            this.Poznamka_TextBox.MaxLength = 0;
            this.Poznamka_TextBox.Multiline = true;
            this.Poznamka_TextBox.Name = "Poznamka_TextBox";
            this.Poznamka_TextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Poznamka_TextBox.Size = new System.Drawing.Size(663, 104);
            this.Poznamka_TextBox.TabIndex = 9;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Main_TableLayoutPanel.SetColumnSpan(this.Label4, 2);
            this.Label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Label4.Location = new System.Drawing.Point(12, 24);
            this.Label4.Margin = new System.Windows.Forms.Padding(0);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(663, 24);
            this.Label4.TabIndex = 23;
            this.Label4.Text = "Název položky";
            this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label5
            // 
            this.Label5.SetText("Položka");
            this.Main_TableLayoutPanel.SetColumnSpan(this.Label5, 2);
            this.Label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Label5.Location = new System.Drawing.Point(12, 6);
            this.Label5.Margin = new System.Windows.Forms.Padding(0);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(663, 18);
            this.Label5.TabIndex = 21;
            this.Label5.TabStop = false;
            // 
            // ProfitLossItemForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(701, 306);
            this.Controls.Add(this.StoryBoardTabControl);
            this.Name = "{FormCaption}";
            this.Text = "{FormCaption}";
            this.Controls.SetChildIndex(this.StoryBoardTabControl, 0);
            this.StoryBoardTabControl.ResumeLayout(false);
            this.Data_TabPage.ResumeLayout(false);
            this.Main_TableLayoutPanel.ResumeLayout(false);
            this.Main_TableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
