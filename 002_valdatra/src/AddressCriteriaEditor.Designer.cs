using System.ComponentModel;
using System.Windows.Forms;

internal sealed partial class AddressCriteriaEditor : BaseDialogForm
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    System.Windows.Forms.Panel mainPanel;

    System.Windows.Forms.CheckBox nameNegateCheckBox;

    System.Windows.Forms.TextBox nameTextBox;

    System.Windows.Forms.CheckBox useNameCheckBox;

    IconTextField titleField;

    System.Windows.Forms.CheckBox streetNegateCheckBox;

    System.Windows.Forms.TextBox streetTextBox;

    System.Windows.Forms.CheckBox useStreetCheckBox;

    System.Windows.Forms.CheckBox zipNegateCheckBox;

    System.Windows.Forms.TextBox zipTextBox;

    System.Windows.Forms.CheckBox useZipCheckBox;

    System.Windows.Forms.CheckBox namePartCheckBox;

    System.Windows.Forms.CheckBox streetPartCheckBox;

    System.Windows.Forms.CheckBox zipPartCheckBox;

    System.Windows.Forms.CheckBox addressCodeNegateCheckBox;

    System.Windows.Forms.CheckBox countryNegateCheckBox;

    System.Windows.Forms.CheckBox cityNegateCheckBox;

    System.Windows.Forms.CheckBox addressCodePartCheckBox;

    System.Windows.Forms.CheckBox countryPartCheckBox;

    System.Windows.Forms.CheckBox cityPartCheckBox;

    System.Windows.Forms.TextBox countryTextBox;

    System.Windows.Forms.TextBox cityTextBox;

    System.Windows.Forms.TextBox addressCodeTextBox;

    System.Windows.Forms.CheckBox useAddressCodeCheckBox;

    System.Windows.Forms.CheckBox useCountryCheckBox;

    System.Windows.Forms.CheckBox useCityCheckBox;

    System.Windows.Forms.ComboBox personComboBox;

    System.Windows.Forms.CheckBox usePersonCheckBox;

    System.Windows.Forms.CheckBox commentFlagNegateCheckBox;

    System.Windows.Forms.ComboBox commentFlagComboBox;

    System.Windows.Forms.CheckBox useCommentFlagCheckBox;

    private void useCommentFlagCheckBox_CheckedChanged(object sender, System.EventArgs e)
    {
        this.OnShown();
    }
    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddressCriteriaEditor));
        this.mainPanel = new System.Windows.Forms.Panel();
        this.commentFlagNegateCheckBox = new System.Windows.Forms.CheckBox();
        this.commentFlagComboBox = new System.Windows.Forms.ComboBox();
        this.useCommentFlagCheckBox = new System.Windows.Forms.CheckBox();
        this.personComboBox = new System.Windows.Forms.ComboBox();
        this.usePersonCheckBox = new System.Windows.Forms.CheckBox();
        this.addressCodeNegateCheckBox = new System.Windows.Forms.CheckBox();
        this.countryNegateCheckBox = new System.Windows.Forms.CheckBox();
        this.cityNegateCheckBox = new System.Windows.Forms.CheckBox();
        this.addressCodePartCheckBox = new System.Windows.Forms.CheckBox();
        this.countryPartCheckBox = new System.Windows.Forms.CheckBox();
        this.cityPartCheckBox = new System.Windows.Forms.CheckBox();
        this.countryTextBox = new System.Windows.Forms.TextBox();
        this.cityTextBox = new System.Windows.Forms.TextBox();
        this.addressCodeTextBox = new System.Windows.Forms.TextBox();
        this.useAddressCodeCheckBox = new System.Windows.Forms.CheckBox();
        this.useCountryCheckBox = new System.Windows.Forms.CheckBox();
        this.useCityCheckBox = new System.Windows.Forms.CheckBox();
        this.zipPartCheckBox = new System.Windows.Forms.CheckBox();
        this.streetPartCheckBox = new System.Windows.Forms.CheckBox();
        this.namePartCheckBox = new System.Windows.Forms.CheckBox();
        this.zipNegateCheckBox = new System.Windows.Forms.CheckBox();
        this.zipTextBox = new System.Windows.Forms.TextBox();
        this.useZipCheckBox = new System.Windows.Forms.CheckBox();
        this.streetNegateCheckBox = new System.Windows.Forms.CheckBox();
        this.streetTextBox = new System.Windows.Forms.TextBox();
        this.useStreetCheckBox = new System.Windows.Forms.CheckBox();
        this.nameNegateCheckBox = new System.Windows.Forms.CheckBox();
        this.nameTextBox = new System.Windows.Forms.TextBox();
        this.useNameCheckBox = new System.Windows.Forms.CheckBox();
        this.titleField = new IconTextField();
        this.mainPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // mainPanel
        // 
        this.mainPanel.Controls.Add(this.commentFlagNegateCheckBox);
        this.mainPanel.Controls.Add(this.commentFlagComboBox);
        this.mainPanel.Controls.Add(this.useCommentFlagCheckBox);
        this.mainPanel.Controls.Add(this.personComboBox);
        this.mainPanel.Controls.Add(this.usePersonCheckBox);
        this.mainPanel.Controls.Add(this.addressCodeNegateCheckBox);
        this.mainPanel.Controls.Add(this.countryNegateCheckBox);
        this.mainPanel.Controls.Add(this.cityNegateCheckBox);
        this.mainPanel.Controls.Add(this.addressCodePartCheckBox);
        this.mainPanel.Controls.Add(this.countryPartCheckBox);
        this.mainPanel.Controls.Add(this.cityPartCheckBox);
        this.mainPanel.Controls.Add(this.countryTextBox);
        this.mainPanel.Controls.Add(this.cityTextBox);
        this.mainPanel.Controls.Add(this.addressCodeTextBox);
        this.mainPanel.Controls.Add(this.useAddressCodeCheckBox);
        this.mainPanel.Controls.Add(this.useCountryCheckBox);
        this.mainPanel.Controls.Add(this.useCityCheckBox);
        this.mainPanel.Controls.Add(this.zipPartCheckBox);
        this.mainPanel.Controls.Add(this.streetPartCheckBox);
        this.mainPanel.Controls.Add(this.namePartCheckBox);
        this.mainPanel.Controls.Add(this.zipNegateCheckBox);
        this.mainPanel.Controls.Add(this.zipTextBox);
        this.mainPanel.Controls.Add(this.useZipCheckBox);
        this.mainPanel.Controls.Add(this.streetNegateCheckBox);
        this.mainPanel.Controls.Add(this.streetTextBox);
        this.mainPanel.Controls.Add(this.useStreetCheckBox);
        this.mainPanel.Controls.Add(this.nameNegateCheckBox);
        this.mainPanel.Controls.Add(this.nameTextBox);
        this.mainPanel.Controls.Add(this.useNameCheckBox);
        this.mainPanel.Controls.Add(this.titleField);
        this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.mainPanel.Location = new System.Drawing.Point(0, 25);
        this.mainPanel.Name = "panel0";
        this.mainPanel.Size = new System.Drawing.Size(586, 275);
        this.mainPanel.TabIndex = 3;
        // 
        // commentFlagNegateCheckBox
        // 
        this.commentFlagNegateCheckBox.AutoSize = true;
        this.commentFlagNegateCheckBox.Location = new System.Drawing.Point(496, 236);
        this.commentFlagNegateCheckBox.Name = "checkBox25";
        this.commentFlagNegateCheckBox.Size = new System.Drawing.Size(64, 19);
        this.commentFlagNegateCheckBox.TabIndex = 28;
        this.commentFlagNegateCheckBox.Text = "negace";
        this.commentFlagNegateCheckBox.UseVisualStyleBackColor = true;
        // 
        // commentFlagComboBox
        // 
        this.commentFlagComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.commentFlagComboBox.FormattingEnabled = true;
        this.commentFlagComboBox.Location = new System.Drawing.Point(155, 233);
        this.commentFlagComboBox.Name = "comboBox2";
        this.commentFlagComboBox.Size = new System.Drawing.Size(263, 23);
        this.commentFlagComboBox.TabIndex = 27;
        // 
        // useCommentFlagCheckBox
        // 
        this.useCommentFlagCheckBox.AutoSize = true;
        this.useCommentFlagCheckBox.Location = new System.Drawing.Point(28, 236);
        this.useCommentFlagCheckBox.Name = "checkBox21";
        this.useCommentFlagCheckBox.Size = new System.Drawing.Size(125, 19);
        this.useCommentFlagCheckBox.TabIndex = 26;
        this.useCommentFlagCheckBox.Text = "Příznak komentáře";
        this.useCommentFlagCheckBox.UseVisualStyleBackColor = true;
        this.useCommentFlagCheckBox.CheckedChanged += new System.EventHandler(this.useCommentFlagCheckBox_CheckedChanged);
        // 
        // personComboBox
        // 
        this.personComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.personComboBox.FormattingEnabled = true;
        this.personComboBox.Items.AddRange(new object[] {
            "ne",
            "ano"});
        this.personComboBox.Location = new System.Drawing.Point(155, 205);
        this.personComboBox.Name = "comboBox0";
        this.personComboBox.Size = new System.Drawing.Size(75, 23);
        this.personComboBox.TabIndex = 25;
        // 
        // usePersonCheckBox
        // 
        this.usePersonCheckBox.AutoSize = true;
        this.usePersonCheckBox.Location = new System.Drawing.Point(28, 208);
        this.usePersonCheckBox.Name = "checkBox22";
        this.usePersonCheckBox.Size = new System.Drawing.Size(97, 19);
        this.usePersonCheckBox.TabIndex = 24;
        this.usePersonCheckBox.Text = "Fyzická osoba";
        this.usePersonCheckBox.UseVisualStyleBackColor = true;
        this.usePersonCheckBox.CheckedChanged += new System.EventHandler(this.usePersonCheckBox_CheckedChanged);
        // 
        // addressCodeNegateCheckBox
        // 
        this.addressCodeNegateCheckBox.AutoSize = true;
        this.addressCodeNegateCheckBox.Location = new System.Drawing.Point(496, 180);
        this.addressCodeNegateCheckBox.Name = "checkBox16";
        this.addressCodeNegateCheckBox.Size = new System.Drawing.Size(64, 19);
        this.addressCodeNegateCheckBox.TabIndex = 23;
        this.addressCodeNegateCheckBox.Text = "negace";
        this.addressCodeNegateCheckBox.UseVisualStyleBackColor = true;
        // 
        // countryNegateCheckBox
        // 
        this.countryNegateCheckBox.AutoSize = true;
        this.countryNegateCheckBox.Location = new System.Drawing.Point(496, 152);
        this.countryNegateCheckBox.Name = "checkBox15";
        this.countryNegateCheckBox.Size = new System.Drawing.Size(64, 19);
        this.countryNegateCheckBox.TabIndex = 19;
        this.countryNegateCheckBox.Text = "negace";
        this.countryNegateCheckBox.UseVisualStyleBackColor = true;
        // 
        // cityNegateCheckBox
        // 
        this.cityNegateCheckBox.AutoSize = true;
        this.cityNegateCheckBox.Location = new System.Drawing.Point(496, 125);
        this.cityNegateCheckBox.Name = "checkBox7";
        this.cityNegateCheckBox.Size = new System.Drawing.Size(64, 19);
        this.cityNegateCheckBox.TabIndex = 15;
        this.cityNegateCheckBox.Text = "negace";
        this.cityNegateCheckBox.UseVisualStyleBackColor = true;
        // 
        // addressCodePartCheckBox
        // 
        this.addressCodePartCheckBox.AutoSize = true;
        this.addressCodePartCheckBox.Location = new System.Drawing.Point(432, 180);
        this.addressCodePartCheckBox.Name = "checkBox26";
        this.addressCodePartCheckBox.Size = new System.Drawing.Size(53, 19);
        this.addressCodePartCheckBox.TabIndex = 22;
        this.addressCodePartCheckBox.Text = "Část";
        this.addressCodePartCheckBox.UseVisualStyleBackColor = true;
        // 
        // countryPartCheckBox
        // 
        this.countryPartCheckBox.AutoSize = true;
        this.countryPartCheckBox.Location = new System.Drawing.Point(432, 152);
        this.countryPartCheckBox.Name = "checkBox11";
        this.countryPartCheckBox.Size = new System.Drawing.Size(53, 19);
        this.countryPartCheckBox.TabIndex = 18;
        this.countryPartCheckBox.Text = "Část";
        this.countryPartCheckBox.UseVisualStyleBackColor = true;
        // 
        // cityPartCheckBox
        // 
        this.cityPartCheckBox.AutoSize = true;
        this.cityPartCheckBox.Location = new System.Drawing.Point(432, 125);
        this.cityPartCheckBox.Name = "checkBox0";
        this.cityPartCheckBox.Size = new System.Drawing.Size(53, 19);
        this.cityPartCheckBox.TabIndex = 14;
        this.cityPartCheckBox.Text = "Část";
        this.cityPartCheckBox.UseVisualStyleBackColor = true;
        // 
        // countryTextBox
        // 
        this.countryTextBox.Location = new System.Drawing.Point(155, 150);
        this.countryTextBox.MaxLength = 50;
        this.countryTextBox.Name = "textBox17";
        this.countryTextBox.Size = new System.Drawing.Size(263, 23);
        this.countryTextBox.TabIndex = 17;
        // 
        // cityTextBox
        // 
        this.cityTextBox.Location = new System.Drawing.Point(155, 122);
        this.cityTextBox.MaxLength = 100;
        this.cityTextBox.Name = "textBox19";
        this.cityTextBox.Size = new System.Drawing.Size(263, 23);
        this.cityTextBox.TabIndex = 13;
        // 
        // addressCodeTextBox
        // 
        this.addressCodeTextBox.Location = new System.Drawing.Point(155, 178);
        this.addressCodeTextBox.MaxLength = 10;
        this.addressCodeTextBox.Name = "textBox18";
        this.addressCodeTextBox.Size = new System.Drawing.Size(263, 23);
        this.addressCodeTextBox.TabIndex = 21;
        // 
        // useAddressCodeCheckBox
        // 
        this.useAddressCodeCheckBox.AutoSize = true;
        this.useAddressCodeCheckBox.Location = new System.Drawing.Point(28, 180);
        this.useAddressCodeCheckBox.Name = "checkBox23";
        this.useAddressCodeCheckBox.Size = new System.Drawing.Size(108, 19);
        this.useAddressCodeCheckBox.TabIndex = 20;
        this.useAddressCodeCheckBox.Text = "Kód adresařitel";
        this.useAddressCodeCheckBox.UseVisualStyleBackColor = true;
        this.useAddressCodeCheckBox.CheckedChanged += new System.EventHandler(this.useAddressCodeCheckBox_CheckedChanged);
        // 
        // useCountryCheckBox
        // 
        this.useCountryCheckBox.AutoSize = true;
        this.useCountryCheckBox.Location = new System.Drawing.Point(28, 152);
        this.useCountryCheckBox.Name = "checkBox10";
        this.useCountryCheckBox.Size = new System.Drawing.Size(76, 19);
        this.useCountryCheckBox.TabIndex = 16;
        this.useCountryCheckBox.Text = "Země";
        this.useCountryCheckBox.UseVisualStyleBackColor = true;
        this.useCountryCheckBox.CheckedChanged += new System.EventHandler(this.useCountryCheckBox_CheckedChanged);
        // 
        // useCityCheckBox
        // 
        this.useCityCheckBox.AutoSize = true;
        this.useCityCheckBox.Location = new System.Drawing.Point(28, 125);
        this.useCityCheckBox.Name = "checkBox14";
        this.useCityCheckBox.Size = new System.Drawing.Size(74, 19);
        this.useCityCheckBox.TabIndex = 12;
        this.useCityCheckBox.Text = "Město";
        this.useCityCheckBox.UseVisualStyleBackColor = true;
        this.useCityCheckBox.CheckedChanged += new System.EventHandler(this.useCityCheckBox_CheckedChanged);
        // 
        // zipPartCheckBox
        // 
        this.zipPartCheckBox.AutoSize = true;
        this.zipPartCheckBox.Location = new System.Drawing.Point(432, 97);
        this.zipPartCheckBox.Name = "checkBox13";
        this.zipPartCheckBox.Size = new System.Drawing.Size(53, 19);
        this.zipPartCheckBox.TabIndex = 10;
        this.zipPartCheckBox.Text = "Část";
        this.zipPartCheckBox.UseVisualStyleBackColor = true;
        // 
        // streetPartCheckBox
        // 
        this.streetPartCheckBox.AutoSize = true;
        this.streetPartCheckBox.Location = new System.Drawing.Point(432, 69);
        this.streetPartCheckBox.Name = "checkBox12";
        this.streetPartCheckBox.Size = new System.Drawing.Size(53, 19);
        this.streetPartCheckBox.TabIndex = 6;
        this.streetPartCheckBox.Text = "Část";
        this.streetPartCheckBox.UseVisualStyleBackColor = true;
        // 
        // namePartCheckBox
        // 
        this.namePartCheckBox.AutoSize = true;
        this.namePartCheckBox.Location = new System.Drawing.Point(432, 42);
        this.namePartCheckBox.Name = "checkBox4";
        this.namePartCheckBox.Size = new System.Drawing.Size(53, 19);
        this.namePartCheckBox.TabIndex = 2;
        this.namePartCheckBox.Text = "Část";
        this.namePartCheckBox.UseVisualStyleBackColor = true;
        // 
        // zipNegateCheckBox
        // 
        this.zipNegateCheckBox.AutoSize = true;
        this.zipNegateCheckBox.Location = new System.Drawing.Point(496, 97);
        this.zipNegateCheckBox.Name = "checkBox3";
        this.zipNegateCheckBox.Size = new System.Drawing.Size(64, 19);
        this.zipNegateCheckBox.TabIndex = 11;
        this.zipNegateCheckBox.Text = "negace";
        this.zipNegateCheckBox.UseVisualStyleBackColor = true;
        // 
        // zipTextBox
        // 
        this.zipTextBox.Location = new System.Drawing.Point(155, 95);
        this.zipTextBox.MaxLength = 10;
        this.zipTextBox.Name = "textBox5";
        this.zipTextBox.Size = new System.Drawing.Size(263, 23);
        this.zipTextBox.TabIndex = 9;
        // 
        // useZipCheckBox
        // 
        this.useZipCheckBox.AutoSize = true;
        this.useZipCheckBox.Location = new System.Drawing.Point(28, 97);
        this.useZipCheckBox.Name = "checkBox8";
        this.useZipCheckBox.Size = new System.Drawing.Size(55, 19);
        this.useZipCheckBox.TabIndex = 8;
        this.useZipCheckBox.Text = "PSČ *";
        this.useZipCheckBox.UseVisualStyleBackColor = true;
        this.useZipCheckBox.CheckedChanged += new System.EventHandler(this.useZipCheckBox_CheckedChanged);
        // 
        // streetNegateCheckBox
        // 
        this.streetNegateCheckBox.AutoSize = true;
        this.streetNegateCheckBox.Location = new System.Drawing.Point(496, 69);
        this.streetNegateCheckBox.Name = "checkBox6";
        this.streetNegateCheckBox.Size = new System.Drawing.Size(64, 19);
        this.streetNegateCheckBox.TabIndex = 7;
        this.streetNegateCheckBox.Text = "negace";
        this.streetNegateCheckBox.UseVisualStyleBackColor = true;
        // 
        // streetTextBox
        // 
        this.streetTextBox.Location = new System.Drawing.Point(155, 67);
        this.streetTextBox.MaxLength = 100;
        this.streetTextBox.Name = "textBox2";
        this.streetTextBox.Size = new System.Drawing.Size(263, 23);
        this.streetTextBox.TabIndex = 5;
        // 
        // useStreetCheckBox
        // 
        this.useStreetCheckBox.AutoSize = true;
        this.useStreetCheckBox.Location = new System.Drawing.Point(28, 69);
        this.useStreetCheckBox.Name = "checkBox9";
        this.useStreetCheckBox.Size = new System.Drawing.Size(56, 19);
        this.useStreetCheckBox.TabIndex = 4;
        this.useStreetCheckBox.Text = "Ulice";
        this.useStreetCheckBox.UseVisualStyleBackColor = true;
        this.useStreetCheckBox.CheckedChanged += new System.EventHandler(this.useStreetCheckBox_CheckedChanged);
        // 
        // nameNegateCheckBox
        // 
        this.nameNegateCheckBox.AutoSize = true;
        this.nameNegateCheckBox.Location = new System.Drawing.Point(496, 42);
        this.nameNegateCheckBox.Name = "checkBox2";
        this.nameNegateCheckBox.Size = new System.Drawing.Size(64, 19);
        this.nameNegateCheckBox.TabIndex = 3;
        this.nameNegateCheckBox.Text = "negace";
        this.nameNegateCheckBox.UseVisualStyleBackColor = true;
        // 
        // nameTextBox
        // 
        this.nameTextBox.Location = new System.Drawing.Point(155, 39);
        this.nameTextBox.MaxLength = 255;
        this.nameTextBox.Name = "textBox0";
        this.nameTextBox.Size = new System.Drawing.Size(263, 23);
        this.nameTextBox.TabIndex = 1;
        // 
        // useNameCheckBox
        // 
        this.useNameCheckBox.AutoSize = true;
        this.useNameCheckBox.Location = new System.Drawing.Point(28, 42);
        this.useNameCheckBox.Name = "checkBox20";
        this.useNameCheckBox.Size = new System.Drawing.Size(106, 19);
        this.useNameCheckBox.TabIndex = 0;
        this.useNameCheckBox.Text = "Název/Jméno";
        this.useNameCheckBox.UseVisualStyleBackColor = true;
        this.useNameCheckBox.CheckedChanged += new System.EventHandler(this.useNameCheckBox_CheckedChanged);
        // 
        // titleField
        // 
        this.titleField.SetText("Adresy");
        this.titleField.Location = new System.Drawing.Point(14, 14);
        this.titleField.Name = "titlePanel0";
        this.titleField.Size = new System.Drawing.Size(558, 21);
        this.titleField.TabIndex = 0;
        this.titleField.TabStop = false;
        // 
        // AddressCriteriaEditor
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(586, 300);
        this.Controls.Add(this.mainPanel);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Name = "frmAddress";
        this.Text = "frmAddress";
        this.Controls.SetChildIndex(this.mainPanel, 0);
        this.mainPanel.ResumeLayout(false);
        this.mainPanel.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
