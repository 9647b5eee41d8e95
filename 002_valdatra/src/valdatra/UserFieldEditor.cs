/*
 * Dialog that edits the CustomFieldSettings object held in BaseObject. LoadFromObject copies its
 * values into the text boxes and the ordering box, and SaveToObject copies them back and saves the
 * object. When the display-name box changes and IsSomethingDirty is false, SetXMLName fills the
 * data-name box with a copy of the display name. In that copy, diacritics are removed and
 * characters outside EditorFunctions.AllowedXMLCharacters become underscores.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace valdatra
{
    /// <summary>
    /// Window for editing a user-defined field
    /// </summary>
    internal sealed class UserFieldEditor : BaseEditForm
    {
        ///<summary>
        ///Required variable for the designer
        ///</summary>
        private System.ComponentModel.IContainer components = null;

        ///<summary>
        ///All fields of form
        ///</summary>
        private GuardedTabControl MainPanel;
        private TabPage tpgShortcuts;
        private Label lblDataName;
        private TextBox txtDataName;
        private TextBox txtNazev;
        private Label lblNazev;
        private IconTextField ifpNameInfo;
        private Label lblHodnoty;
        private TextBox txtHodnoty;
        private Label lblFieldIndex;
        private TextBox txtFieldIndex;
        private Label labelControl1;
        /// <summary>
        /// The designer limits it to whole numbers from 0 to 10000; SaveToObject stores its value
        /// in Poradi through an int cast.
        /// </summary>
        private DecimalTextBox sneGlobalOrdering;
        internal DevExpress.XtraEditors.LabelControl DescriptionLabel;

        public UserFieldEditor()
            : base()
        {
            InitializeComponent();
        }

        protected override void LoadFromObject()
        {
            int fieldIndex = 0;

            base.LoadFromObject();

            ifpNameInfo.SetText(String.Format(VSR.DatasetCaptionFunctionFix_Info, SettingsContainer.DatabaseSettings.English(((CustomFieldSettings)BaseObject).EntityType)));

            // The help text is the first and second explanations separated by an empty line; only
            // the DokladGlobalni entity type gets a third after another empty line.
            System.Text.StringBuilder dataExplanation = new System.Text.StringBuilder(VSR.UzivatelskePole_DataName1Explain);
            dataExplanation.AppendLine();
            dataExplanation.AppendLine();
            dataExplanation.AppendLine(VSR.UzivatelskePole_DataName2Explain);
            if (((CustomFieldSettings)BaseObject).EntityType == UzivatelskePoleEntityTypeEnum.DokladGlobalni)
            {
                dataExplanation.AppendLine();
                dataExplanation.AppendLine(VSR.UzivatelskePole_DataName3Explain);
            }

            DescriptionLabel.Text = dataExplanation.ToString();

            // The field index is shown read-only in txtFieldIndex and is never written back in
            // SaveToObject.
            txtFieldIndex.Text = (fieldIndex = ((CustomFieldSettings)BaseObject).FieldIndex).ToString();
            txtNazev.Text = ((CustomFieldSettings)BaseObject).Nazev;
            // Must stay after txtNazev: setting txtNazev.Text raises TextChanged, and SetXMLName
            // may overwrite txtDataName, so assigning XmlName afterwards keeps the stored name.
            txtDataName.Text = ((CustomFieldSettings)BaseObject).XmlName;
            txtHodnoty.Text = ((CustomFieldSettings)BaseObject).Hodnoty;

            //SneGlobalOrdering setting
            sneGlobalOrdering.SetValue(((CustomFieldSettings)BaseObject).Poradi);

            //Activate all fields on form
            ActivateControls(Controls);

            // Any exception from moving focus to the name box is swallowed, so loading still
            // completes.
            try
            {
                this.txtNazev.Select();
            }
            catch
            { }
        }

        protected override bool SaveToObject()
        {
            bool returnValue = false;

            if (!base.SaveToObject()) return returnValue;

            ((CustomFieldSettings)BaseObject).Nazev = txtNazev.Text;
            ((CustomFieldSettings)BaseObject).XmlName = txtDataName.Text;
            ((CustomFieldSettings)BaseObject).Hodnoty = txtHodnoty.Text;

            ((CustomFieldSettings)BaseObject).Poradi = (int)sneGlobalOrdering.GetValue();

            // On a failed save, the object's ErrorMessage is shown inside a formatted message and
            // false is returned; the values already copied stay on the object.
            if (!((CustomFieldSettings)BaseObject).Save())
            {
                ((CustomFieldSettings)BaseObject).BaseApplication.ShowErrorMessage(String.Format(VSR.UzivatelskePole_SaveError, ((CustomFieldSettings)BaseObject).ErrorMessage));
                return returnValue;
            }

            returnValue = true;
            return returnValue;
        }

        private void SetXMLName(object sender, EventArgs e)
        {
            // While IsSomethingDirty is true, edits to the name leave the data name unchanged.
            if (IsSomethingDirty) return;

            txtDataName.Text = RemoveSpacesCharacters(txtNazev.Text);
        }

        string RemoveSpacesCharacters(string data)
        {
            string result = String.Empty;
            if (String.IsNullOrEmpty(data)) return result;
            // The output has one character for each character RemoveDiacritics returns. Example:
            // if letters are allowed and space is not, "Moje pole" becomes "Moje_pole".
            foreach (char ch in SettingsContainer.DatabaseSettings.RemoveDiacritics(data))
            {
                if (!EditorFunctions.AllowedXMLCharacters.Contains(ch))
                {
                    result += '_';
                    continue;
                }
                result += ch;
            }
            return result;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && txtNazev != null)
            {
                // Detached during disposal so SetXMLName is no longer called for text changes.
                this.txtNazev.TextChanged -= new System.EventHandler(this.SetXMLName);
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.MainPanel = new GuardedTabControl();
            this.tpgShortcuts = new System.Windows.Forms.TabPage();
            this.labelControl1 = new System.Windows.Forms.Label();
            this.sneGlobalOrdering = new DecimalTextBox();
            this.lblFieldIndex = new System.Windows.Forms.Label();
            this.txtFieldIndex = new System.Windows.Forms.TextBox();
            this.txtHodnoty = new System.Windows.Forms.TextBox();
            this.lblDataName = new System.Windows.Forms.Label();
            this.txtDataName = new System.Windows.Forms.TextBox();
            this.lblNazev = new System.Windows.Forms.Label();
            this.txtNazev = new System.Windows.Forms.TextBox();
            this.lblHodnoty = new System.Windows.Forms.Label();
            this.ifpNameInfo = new IconTextField();
            this.DescriptionLabel = new DevExpress.XtraEditors.LabelControl();
            this.MainPanel.SuspendLayout();
            this.tpgShortcuts.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.tpgShortcuts);
            this.MainPanel.Dock = DockStyle.Fill;
            this.MainPanel.ItemSize = new System.Drawing.Size(74, 1);
            this.MainPanel.Location = new System.Drawing.Point(0, 25);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.SetSelectedIndex(0);
            this.MainPanel.SetSelectionEnabled(false);
            this.MainPanel.Size = new System.Drawing.Size(542, 257);
            this.MainPanel.TabIndex = 6;
            // 
            // tpgShortcuts
            // 
            this.tpgShortcuts.BackColor = System.Drawing.SystemColors.Control;
            this.tpgShortcuts.Controls.Add(this.DescriptionLabel);
            this.tpgShortcuts.Controls.Add(this.labelControl1);
            this.tpgShortcuts.Controls.Add(this.sneGlobalOrdering);
            this.tpgShortcuts.Controls.Add(this.lblFieldIndex);
            this.tpgShortcuts.Controls.Add(this.txtFieldIndex);
            this.tpgShortcuts.Controls.Add(this.txtHodnoty);
            this.tpgShortcuts.Controls.Add(this.lblDataName);
            this.tpgShortcuts.Controls.Add(this.txtDataName);
            this.tpgShortcuts.Controls.Add(this.lblNazev);
            this.tpgShortcuts.Controls.Add(this.txtNazev);
            this.tpgShortcuts.Controls.Add(this.lblHodnoty);
            this.tpgShortcuts.Controls.Add(this.ifpNameInfo);
            this.tpgShortcuts.Location = new System.Drawing.Point(4, 5);
            this.tpgShortcuts.Name = "tpgShortcuts";
            this.tpgShortcuts.Padding = new System.Windows.Forms.Padding(3);
            this.tpgShortcuts.Size = new System.Drawing.Size(534, 248);
            this.tpgShortcuts.TabIndex = 0;
            this.tpgShortcuts.Text = "tpgShortcuts";
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSize = true;
            this.labelControl1.Location = new System.Drawing.Point(418, 77);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(86, 15);
            this.labelControl1.TabIndex = 46;
            this.labelControl1.Text = VSR.VTask_SortOrder;
            // 
            // sneGlobalOrdering
            // 
            this.sneGlobalOrdering.SetIsFormatted(true);
            this.sneGlobalOrdering.SetDecimalDigits(0);
            this.sneGlobalOrdering.SetDecimalSeparator(StringResources.hic(-1775816275));
            this.sneGlobalOrdering.SetGroupSeparator(StringResources.hic(-1775816299));
            this.sneGlobalOrdering.SetValue(0m);
            this.sneGlobalOrdering.Location = new System.Drawing.Point(418, 95);
            this.sneGlobalOrdering.SetMaxValue("10000");
            this.sneGlobalOrdering.SetMinValue("0");
            this.sneGlobalOrdering.Name = "sneGlobalOrdering";
            this.sneGlobalOrdering.ApplyValue(0m);
            this.sneGlobalOrdering.Size = new System.Drawing.Size(95, 23);
            this.sneGlobalOrdering.TabIndex = 4;
            this.sneGlobalOrdering.Text = "0";
            this.sneGlobalOrdering.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblFieldIndex
            // 
            this.lblFieldIndex.AutoSize = true;
            this.lblFieldIndex.Location = new System.Drawing.Point(14, 30);
            this.lblFieldIndex.Name = "lblFieldIndex";
            this.lblFieldIndex.Size = new System.Drawing.Size(59, 15);
            this.lblFieldIndex.TabIndex = 44;
            this.lblFieldIndex.Text = StringResources.hic(-1776102108);
            //
            // txtFieldIndex
            //
            this.txtFieldIndex.Location = new System.Drawing.Point(14, 48);
            this.txtFieldIndex.MaxLength = 50;
            this.txtFieldIndex.Name = "txtFieldIndex";
            this.txtFieldIndex.ReadOnly = true;
            this.txtFieldIndex.Size = new System.Drawing.Size(62, 23);
            this.txtFieldIndex.TabIndex = 0;
            // 
            // txtHodnoty
            // 
            this.txtHodnoty.Location = new System.Drawing.Point(14, 95);
            this.txtHodnoty.Name = "txtHodnoty";
            this.txtHodnoty.Size = new System.Drawing.Size(396, 23);
            this.txtHodnoty.TabIndex = 3;
            // 
            // lblDataName
            // 
            this.lblDataName.AutoSize = true;
            this.lblDataName.Location = new System.Drawing.Point(337, 30);
            this.lblDataName.Name = "lblDataName";
            this.lblDataName.Size = new System.Drawing.Size(113, 15);
            this.lblDataName.TabIndex = 40;
            this.lblDataName.Text = StringResources.hic(-1776101932);
            // 
            // txtDataName
            // 
            this.txtDataName.Location = new System.Drawing.Point(337, 48);
            this.txtDataName.MaxLength = 50;
            this.txtDataName.Name = "txtDataName";
            this.txtDataName.Size = new System.Drawing.Size(175, 23);
            this.txtDataName.TabIndex = 2;
            // 
            // lblNazev
            // 
            this.lblNazev.AutoSize = true;
            this.lblNazev.Location = new System.Drawing.Point(84, 30);
            this.lblNazev.Name = "lblNazev";
            this.lblNazev.Size = new System.Drawing.Size(65, 15);
            this.lblNazev.TabIndex = 38;
            this.lblNazev.Text = "Zobrazit jako:";
            // 
            // txtNazev
            // 
            this.txtNazev.Location = new System.Drawing.Point(84, 48);
            this.txtNazev.MaxLength = 50;
            this.txtNazev.Name = "txtNazev";
            this.txtNazev.Size = new System.Drawing.Size(245, 23);
            this.txtNazev.TabIndex = 1;
            this.txtNazev.TextChanged += new System.EventHandler(this.SetXMLName);
            // 
            // lblHodnoty
            // 
            this.lblHodnoty.AutoSize = true;
            this.lblHodnoty.Location = new System.Drawing.Point(14, 77);
            this.lblHodnoty.Name = "lblHodnoty";
            this.lblHodnoty.Size = new System.Drawing.Size(62, 15);
            this.lblHodnoty.TabIndex = 36;
            this.lblHodnoty.Text = "Položky v MS:";
            //
            // ifpNameInfo
            //
            this.ifpNameInfo.SetText("");
            this.ifpNameInfo.Location = new System.Drawing.Point(7, 7);
            this.ifpNameInfo.Name = "ifpCode";
            this.ifpNameInfo.Size = new System.Drawing.Size(506, 21);
            this.ifpNameInfo.TabIndex = 1;
            this.ifpNameInfo.TabStop = false;
            // 
            // DescriptionLabel
            // 
            this.DescriptionLabel.AllowHtmlString = true;
            this.DescriptionLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.DescriptionLabel.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.DescriptionLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.DescriptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.DescriptionLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.DescriptionLabel.Location = new System.Drawing.Point(14, 128);
            this.DescriptionLabel.Name = "lblCaption";
            this.DescriptionLabel.Size = new System.Drawing.Size(499, 15);
            this.DescriptionLabel.TabIndex = 205;
            this.DescriptionLabel.Text = "";
            // 
            // UzivatelskePole
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(542, 282);
            this.Controls.Add(this.MainPanel);
            this.Name = "UzivatelskePole";
            this.Text = "UzivatelskePole";
            this.Controls.SetChildIndex(this.MainPanel, 0);
            this.MainPanel.ResumeLayout(false);
            this.tpgShortcuts.ResumeLayout(false);
            this.tpgShortcuts.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
