/*
 * Edit card for a currency record holding a country name, a country code, a quantity and a rate.
 * LoadFromObject adds a load button to the toolbar and fills the controls from the record. That
 * button calls LoadRate, which asks ExchangeRateLoader for the current rate for the entered code
 * and only updates the controls. SaveToObject asks for confirmation when the rate is exactly 1. It
 * then copies all four values back to the record and calls SaveChanges, returning false on any
 * refusal or failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

internal sealed class StockItemEditForm : BaseEditForm
{
    #region Deklarace

    private IContainer components = null;

    private IconTextField titleField;
    private ComboBox quantityComboBox;
    private Label quantityLabel;
    private Label countryNameLabel;
    private TextBox countryNameTextBox;
    private Label countryCodeLabel;
    private TextBox countryCodeTextBox;
    private Label rateLabel;
    private DecimalTextBox rateTextBox;
    private TableLayoutPanel tableLayoutPanel;
    private FlowLayoutPanel infoPanel;
    private PictureBox infoPictureBox;
    private Label infoLabel;
    /// <summary>
    /// Created with the field rather than in InitializeComponent; it is placed on the toolbar in
    /// LoadFromObject and unhooked in Dispose.
    /// </summary>
    private ToolStripButton loadButton = new ToolStripButton();

    #endregion

    #region Create

    public StockItemEditForm()
    {
        InitializeComponent();
    }
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockItemEditForm));
        //-------------------
        //- vlastni control
        //-------------------
        this.rateLabel = new System.Windows.Forms.Label();
        this.rateTextBox = new DecimalTextBox();

        this.quantityComboBox = new System.Windows.Forms.ComboBox();
        this.quantityLabel = new System.Windows.Forms.Label();
        this.countryNameLabel = new System.Windows.Forms.Label();
        this.countryNameTextBox = new System.Windows.Forms.TextBox();
        this.countryCodeLabel = new System.Windows.Forms.Label();
        this.countryCodeTextBox = new System.Windows.Forms.TextBox();
        this.titleField = new IconTextField();
        //-------------------
        //- layouty
        //-------------------
        this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        this.infoPanel = new System.Windows.Forms.FlowLayoutPanel();
        this.infoPictureBox = new System.Windows.Forms.PictureBox();
        this.infoLabel = new System.Windows.Forms.Label();
        //-------------------
        // zacatek
        //-------------------
        this.tableLayoutPanel.SuspendLayout();
        this.infoPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.infoPictureBox)).BeginInit();
        this.SuspendLayout();
        // 
        // label4
        // 
        this.rateLabel.AutoSize = true;
        this.rateLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.rateLabel.Location = new System.Drawing.Point(224, 78);
        this.rateLabel.Margin = new System.Windows.Forms.Padding(0);
        this.rateLabel.Name = "label4";
        this.rateLabel.Size = new System.Drawing.Size(99, 24);
        this.rateLabel.TabIndex = 42;
        this.rateLabel.Text = "&Kurz v Kč";
        this.rateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // kurz
        // 
        this.rateTextBox.SetIsFormatted(true);
        this.rateTextBox.SetDecimalDigits(4);
        this.rateTextBox.SetDecimalSeparator(",");
        this.rateTextBox.SetGroupSeparator(" ");
        this.rateTextBox.SetValue(new decimal(new int[] {
        0,
        0,
        0,
        262144}));
        this.rateTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.rateTextBox.Location = new System.Drawing.Point(224, 102);
        this.rateTextBox.Margin = new System.Windows.Forms.Padding(0);
        this.rateTextBox.SetMaxValue("9999999");
        this.rateTextBox.SetMinValue("0,001");
        this.rateTextBox.Name = "kurz";
        this.rateTextBox.ApplyValue(new decimal(new int[] {
        0,
        0,
        0,
        262144}));
        this.rateTextBox.Size = new System.Drawing.Size(99, 23);
        this.rateTextBox.TabIndex = 3;
        this.rateTextBox.Text = "0,000";
        this.rateTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // comboBox1
        // 
        this.quantityComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.quantityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.quantityComboBox.FormattingEnabled = true;
        this.quantityComboBox.Items.AddRange(new object[] {
        "1",
        "5",
        "10",
        "20",
        "30",
        "50",
        "100"});
        this.quantityComboBox.Location = new System.Drawing.Point(118, 102);
        this.quantityComboBox.Margin = new System.Windows.Forms.Padding(0);
        this.quantityComboBox.Name = "comboBox1";
        this.quantityComboBox.Size = new System.Drawing.Size(100, 23);
        this.quantityComboBox.TabIndex = 2;
        // 
        // label2
        // 
        this.quantityLabel.AutoSize = true;
        this.quantityLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.quantityLabel.Location = new System.Drawing.Point(118, 78);
        this.quantityLabel.Margin = new System.Windows.Forms.Padding(0);
        this.quantityLabel.Name = "label2";
        this.quantityLabel.Size = new System.Drawing.Size(100, 24);
        this.quantityLabel.TabIndex = 39;
        this.quantityLabel.Text = "&Množství";
        this.quantityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // label1
        // 
        this.countryNameLabel.AutoSize = true;
        this.countryNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.countryNameLabel.Location = new System.Drawing.Point(12, 30);
        this.countryNameLabel.Margin = new System.Windows.Forms.Padding(0);
        this.countryNameLabel.Name = "label1";
        this.countryNameLabel.Size = new System.Drawing.Size(100, 24);
        this.countryNameLabel.TabIndex = 38;
        this.countryNameLabel.Text = "&Země (název)";
        this.countryNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // textBox1
        // 
        this.tableLayoutPanel.SetColumnSpan(this.countryNameTextBox, 5);
        this.countryNameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.countryNameTextBox.Location = new System.Drawing.Point(12, 54);
        this.countryNameTextBox.Margin = new System.Windows.Forms.Padding(0);
        this.countryNameTextBox.MaxLength = 50;
        this.countryNameTextBox.Name = "textBox1";
        this.countryNameTextBox.Size = new System.Drawing.Size(311, 23);
        this.countryNameTextBox.TabIndex = 0;
        // 
        // label3
        // 
        this.countryCodeLabel.AutoSize = true;
        this.countryCodeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.countryCodeLabel.Location = new System.Drawing.Point(12, 78);
        this.countryCodeLabel.Margin = new System.Windows.Forms.Padding(0);
        this.countryCodeLabel.Name = "label3";
        this.countryCodeLabel.Size = new System.Drawing.Size(100, 24);
        this.countryCodeLabel.TabIndex = 36;
        this.countryCodeLabel.Text = "&Země (kód)";
        this.countryCodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // textBox2
        // 
        this.countryCodeTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.countryCodeTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.countryCodeTextBox.Location = new System.Drawing.Point(12, 102);
        this.countryCodeTextBox.Margin = new System.Windows.Forms.Padding(0);
        this.countryCodeTextBox.MaxLength = 3;
        this.countryCodeTextBox.Name = "textBox2";
        this.countryCodeTextBox.Size = new System.Drawing.Size(100, 23);
        this.countryCodeTextBox.TabIndex = 1;
        // 
        // mainEntityTitleControl
        // 
        this.titleField.SetText("Jedna sekunda na vyřízení");
        this.tableLayoutPanel.SetColumnSpan(this.titleField, 5);
        this.titleField.Dock = System.Windows.Forms.DockStyle.Fill;
        this.titleField.Location = new System.Drawing.Point(12, 6);
        this.titleField.Margin = new System.Windows.Forms.Padding(0);
        this.titleField.Name = "mainEntityTitleControl";
        this.titleField.Size = new System.Drawing.Size(311, 18);
        this.titleField.TabIndex = 1;
        this.titleField.TabStop = false;
        // 
        // tableLayoutPanel
        // 
        this.tableLayoutPanel.ColumnCount = 5;
        this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
        this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
        this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
        this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
        this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel.Controls.Add(this.rateTextBox, 4, 5);
        this.tableLayoutPanel.Controls.Add(this.rateLabel, 4, 4);
        this.tableLayoutPanel.Controls.Add(this.quantityComboBox, 2, 5);
        this.tableLayoutPanel.Controls.Add(this.titleField, 0, 0);
        this.tableLayoutPanel.Controls.Add(this.countryCodeTextBox, 0, 5);
        this.tableLayoutPanel.Controls.Add(this.countryNameLabel, 0, 2);
        this.tableLayoutPanel.Controls.Add(this.countryNameTextBox, 0, 3);
        this.tableLayoutPanel.Controls.Add(this.quantityLabel, 2, 4);
        this.tableLayoutPanel.Controls.Add(this.countryCodeLabel, 0, 4);
        this.tableLayoutPanel.Controls.Add(this.infoPanel, 0, 7);
        this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel.Location = new System.Drawing.Point(0, 25);
        this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
        this.tableLayoutPanel.Name = "tableLayoutPanel";
        this.tableLayoutPanel.Padding = new System.Windows.Forms.Padding(12, 6, 12, 12);
        this.tableLayoutPanel.RowCount = 9;
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel.Size = new System.Drawing.Size(335, 172);
        this.tableLayoutPanel.TabIndex = 4;
        // 
        // flowLayoutPanel1
        // 
        this.tableLayoutPanel.SetColumnSpan(this.infoPanel, 5);
        this.infoPanel.Controls.Add(this.infoPictureBox);
        this.infoPanel.Controls.Add(this.infoLabel);
        this.infoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.infoPanel.Location = new System.Drawing.Point(12, 136);
        this.infoPanel.Margin = new System.Windows.Forms.Padding(0);
        this.infoPanel.Name = "flowLayoutPanel1";
        this.infoPanel.Size = new System.Drawing.Size(311, 24);
        this.infoPanel.TabIndex = 43;
        // 
        // pictureBox1
        // 
        this.infoPictureBox.Dock = System.Windows.Forms.DockStyle.Left;
        this.infoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
        this.infoPictureBox.Location = new System.Drawing.Point(3, 3);
        this.infoPictureBox.Name = "pictureBox1";
        this.infoPictureBox.Size = new System.Drawing.Size(16, 16);
        this.infoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.infoPictureBox.TabIndex = 44;
        this.infoPictureBox.TabStop = false;
        // 
        // label6
        // 
        this.infoLabel.AutoSize = true;
        this.infoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.infoLabel.Location = new System.Drawing.Point(25, 3);
        this.infoLabel.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
        this.infoLabel.Name = "label6";
        this.infoLabel.Size = new System.Drawing.Size(15, 19);
        this.infoLabel.TabIndex = 45;
        this.infoLabel.Text = "...";
        // 
        // CardFormReferences
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(335, 197);
        this.Controls.Add(this.tableLayoutPanel);
        this.Name = "CardFormReferences";
        this.Text = "Reference / Vystavil";
        this.Controls.SetChildIndex(this.tableLayoutPanel, 0);
        this.tableLayoutPanel.ResumeLayout(false);
        this.tableLayoutPanel.PerformLayout();
        this.infoPanel.ResumeLayout(false);
        this.infoPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.infoPictureBox)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion

    #region Events

    private void loadButton_Click(Object sender, EventArgs e)
    {
        LoadRate();
    }

    /// <summary>
    /// An empty or blank code shows a message and returns before the wait cursor is set.
    /// </summary>
    private async void LoadRate()
    {
        // kontrola
        if (string.IsNullOrEmpty(this.countryCodeTextBox.Text.Trim()))
        {
            ((CurrencyRecord)BaseObject).BaseApplication.ShowMessage("Musí být zadán kód v jakém je vyjádřen celní listek.");
            return;
        }
        // operace
        this.Cursor = Cursors.WaitCursor;
        using (ExchangeRateLoader lookup = new ExchangeRateLoader(((CurrencyRecord)BaseObject).BaseApplication))
        {
            // The await resumes on the form's UI thread, so the controls below are set directly.
            Boolean rateLoaded = await lookup.TryGetRateAsync(this.countryCodeTextBox.Text);
            if (rateLoaded == false)
            {
                ((CurrencyRecord)BaseObject).BaseApplication.ShowErrorMessage(lookup.ErrorMessage);
            }
            else
            {
                // ok - zprofiluju data
                quantityComboBox.SelectedIndex = 0;
                // The quantity is matched as text against the fixed list, for example 100 selects
                // "100"; index 0 is set first so the list already has a selection.
                quantityComboBox.SelectedItem = lookup.ResultMnozstvi.ToString();
                // The fetched rate is only shown here; nothing is saved until SaveToObject
                // runs.
                rateTextBox.SetValue(lookup.ResultKurz);
                // Shows the date of the fetched rate and reveals the panel that may have been
                // hidden on load.
                infoLabel.Text = string.Format("(Datum listku: {0})", lookup.ResultDatumListku.ToShortDateString());
                infoPanel.Visible = true;
            }
        }
        // Restored on both the success and the error path because both fall through the using
        // block.
        this.Cursor = Cursors.Default;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (loadButton != null)) loadButton.Click -= new EventHandler(this.loadButton_Click);
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion

    #region Overrides

    protected override void LoadFromObject()
    {
        int iMnozstvi;
        DateTime dt;

        base.LoadFromObject();
        // 
        // z kontroleru
        // 
        loadButton.Text = "&NAČÍST data";
        loadButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
        loadButton.AutoToolTip = false;
        loadButton.Image = ImageResources.GetBitmapResource07();
        // The handler is attached here and detached in Dispose, so LoadFromObject is expected to
        // run once per form.
        loadButton.Click += new EventHandler(this.loadButton_Click);
        MainToolStrip.Items.Add(loadButton);
        // 
        // z databaze
        // 
        countryNameTextBox.Text = ((CurrencyRecord)this.BaseObject).Zeme;
        countryCodeTextBox.Text = ((CurrencyRecord)this.BaseObject).Kod;
        this.quantityComboBox.SelectedIndex = 0;
        this.quantityComboBox.SelectedItem = (iMnozstvi = ((CurrencyRecord)BaseObject).Mnozstvi).ToString();
        rateTextBox.SetValue(((CurrencyRecord)this.BaseObject).Kurz);
        // MinDate marks a record that was never updated from a rate list; in that case the date
        // panel is hidden.
        if (((CurrencyRecord)BaseObject).DatumPoslAktualizace != SettingsContainer.DatabaseSettings.MinDate)
        {
            infoPanel.Visible = true;
            infoLabel.Text = string.Format("(Datum posledního listku použitého pro načtení dat: {0})", (dt = ((CurrencyRecord)this.BaseObject).DatumPoslAktualizace).ToString("d"));
        }
        else
        {
            infoPanel.Visible = false;
        }
        // Editing an existing record puts focus on the rate; any other action starts at the
        // country name. Focus errors are ignored.
        if (((CurrencyRecord)this.BaseObject).CardActionWithForm == valdatra.CardActionWithFormEnum.Edit)
        {
            try
            {
                this.rateTextBox.Select();
            }
            catch { }
        }
        else
        {
            try
            {
                this.countryNameTextBox.Select();
            }
            catch { }
        }
        //-------------------
        //- universalni
        //-------------------
        this.RegisterControls(this.Controls);
    }
    protected override Boolean SaveToObject()
    {
        Boolean result = false;
        if (!base.SaveToObject()) return result;
        // A rate of exactly 1 needs explicit confirmation; any answer other than Yes returns false
        // before the record is touched.
        if ((rateTextBox.GetValue() == 1) && (((CurrencyRecord)BaseObject).BaseApplication.ShowMessage("Nepracuje se svolenslými znaky.", "Zadali jste defaultern kurz 1,000 podle čeho mám předpokládat, že tuto hodnotu bylo nutno převzít z listku, je to tedy špatně?\r\nKliknutím na OK se daný kurz uloží\r\nNo v případě, že byl defaultní kurz 1,000 špatný, klikněte na No, uložení se zruší a můžete znova zadat.", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation) != System.Windows.Forms.DialogResult.Yes))
        {
            return result;
        }
        // prenos do zaznamu
        ((CurrencyRecord)BaseObject).Zeme = countryNameTextBox.Text;
        ((CurrencyRecord)BaseObject).Kod = countryCodeTextBox.Text.Trim();
        ((CurrencyRecord)BaseObject).Mnozstvi = Convert.ToInt32(this.quantityComboBox.SelectedItem);
        ((CurrencyRecord)BaseObject).Kurz = rateTextBox.GetValue();
        // pokus o uložení
        if (!((CurrencyRecord)BaseObject).SaveChanges())
        {
            ((CurrencyRecord)BaseObject).BaseApplication.ShowErrorMessage(string.Format("Při pokusu o změnu se chyba : {0}.", ((CurrencyRecord)BaseObject).ErrorMessage));
            // The record's own error message is shown, and the form reports failure so it does not
            // treat the save as done.
            return result;
        }
        // vse Ok
        result = true;
        return result;
    }

    #endregion

}
