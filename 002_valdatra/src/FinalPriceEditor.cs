/*
 * Edits the final price and its price type on a PriceItem: LoadFromObject fills the decimal box,
 * the currency label and the type combo. SaveToObject writes the price, and the combo index cast
 * to CenaTypeEnum, back to the item without calling Save on it. When the current company is not
 * PlatceDPH, the type is forced to index 1 and the combo is hidden, so index 1 is what gets saved.
 * The Shown handler, hooked in InitializeComponent and unhooked in Dispose, focuses the price box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using valdatra;

internal sealed class FinalPriceEditor : BaseEditForm
{
	private IContainer components;

	private GuardedTabControl mainTabControl;

	private TabPage mainTabPage;

	private IconTextField infoHeaderField;

	private DecimalTextBox finalPriceTextBox;

	private Label finalPriceLabel;

	private IconTextField priceHeaderField;

	private Label currencyLabel;

	public ComboBox priceTypeComboBox;

	internal DevExpress.XtraEditors.LabelControl noteLabel;

	public FinalPriceEditor()
	{
		InitializeComponent();
	}

	protected override void LoadFromObject()
	{
		base.LoadFromObject();
		finalPriceTextBox.SetValue((base.BaseObject as PriceItem).FinalCena);
		currencyLabel.Text = (base.BaseObject as PriceItem).FinalCenaKodMeny;
		priceTypeComboBox.SelectedIndex = (int)(base.BaseObject as PriceItem).FinalCenaTyp;
		if (!(base.BaseObject as PriceItem).BaseApplication.CurrentFirma.PlatceDPH)
		{
			priceTypeComboBox.SelectedIndex = 1;
			priceTypeComboBox.Visible = false;
		}
		ApplyControlSettings(Controls);
		// Set after loading, so closing this form skips the save question dialog.
		DoNotUseSaveQuestionDialogBeforeClose = true;
	}

	protected override bool SaveToObject()
	{
		bool flag = false;
		if (!base.SaveToObject())
		{
			return flag;
		}
		(base.BaseObject as PriceItem).FinalCena = finalPriceTextBox.GetValue();
		(base.BaseObject as PriceItem).FinalCenaTyp = (CenaTypeEnum)priceTypeComboBox.SelectedIndex;
		return true;
	}

	private void FocusPriceOnShown(object sender, EventArgs e)
	{
		try
		{
			finalPriceTextBox.Select();
		}
		catch
		{
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this != null)
		{
			Shown -= FocusPriceOnShown;
		}
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(FinalPriceEditor));
		mainTabControl = new GuardedTabControl();
		mainTabPage = new TabPage();
		priceTypeComboBox = new ComboBox();
		currencyLabel = new Label();
		infoHeaderField = new IconTextField();
		finalPriceTextBox = new DecimalTextBox();
		finalPriceLabel = new Label();
		priceHeaderField = new IconTextField();
		noteLabel = new DevExpress.XtraEditors.LabelControl();
		mainTabControl.SuspendLayout();
		mainTabPage.SuspendLayout();
		SuspendLayout();
		mainTabControl.Controls.Add(mainTabPage);
		mainTabControl.Dock = DockStyle.Fill;
		mainTabControl.ItemSize = new Size(74, 1);
		mainTabControl.Location = new Point(0, 25);
		mainTabControl.Name = StringResources.Get(-1775813084);
		mainTabControl.SetSelectedIndex(0);
		mainTabControl.SetSelectionEnabled(false);
		mainTabControl.Size = new Size(517, 188);
		mainTabControl.TabIndex = 8;
		mainTabPage.BackColor = SystemColors.Control;
		mainTabPage.Controls.Add(noteLabel);
		mainTabPage.Controls.Add(priceTypeComboBox);
		mainTabPage.Controls.Add(currencyLabel);
		mainTabPage.Controls.Add(infoHeaderField);
		mainTabPage.Controls.Add(finalPriceTextBox);
		mainTabPage.Controls.Add(finalPriceLabel);
		mainTabPage.Controls.Add(priceHeaderField);
		mainTabPage.Location = new Point(4, 5);
		mainTabPage.Name = StringResources.Get(-1775801459);
		mainTabPage.Padding = new Padding(3);
		mainTabPage.Size = new Size(509, 179);
		mainTabPage.TabIndex = 0;
		mainTabPage.Text = StringResources.Get(-1775801459);
		priceTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		priceTypeComboBox.FormattingEnabled = true;
		ComboBox.ObjectCollection items = priceTypeComboBox.Items;
		object[] array = new object[2];
		array[0] = StringResources.Get(-1775905671);
		array[1] = StringResources.Get(-1775905712);
		items.AddRange(array);
		priceTypeComboBox.Location = new Point(404, 27);
		priceTypeComboBox.Name = StringResources.Get(-1776155658);
		priceTypeComboBox.Size = new Size(93, 23);
		priceTypeComboBox.TabIndex = 1;
		currencyLabel.AutoSize = true;
		currencyLabel.Location = new Point(363, 30);
		currencyLabel.Name = StringResources.Get(-1776155680);
		currencyLabel.Size = new Size(15, 15);
		currencyLabel.TabIndex = 105;
		currencyLabel.Text = StringResources.Get(-1775815831);
		infoHeaderField.SetText(StringResources.Get(-1775814665));
		infoHeaderField.Location = new Point(7, 65);
		infoHeaderField.Name = StringResources.Get(-1775819807);
		infoHeaderField.Size = new Size(490, 21);
		infoHeaderField.TabIndex = 103;
		infoHeaderField.TabStop = false;
		finalPriceTextBox.SetIsFormatted(true);
		finalPriceTextBox.SetDecimalDigits(2);
		finalPriceTextBox.SetDecimalSeparator(StringResources.Get(-1775816275));
		finalPriceTextBox.SetGroupSeparator(StringResources.Get(-1775816299));
		DecimalTextBox obj = finalPriceTextBox;
		int[] array2 = new int[4];
		array2[3] = 131072;
		obj.SetValue(new decimal(array2));
		finalPriceTextBox.Location = new Point(217, 27);
		finalPriceTextBox.SetMaxValue(StringResources.Get(-1775816137));
		finalPriceTextBox.SetMinValue(StringResources.Get(-1775816157));
		finalPriceTextBox.Name = StringResources.Get(-1776155706);
		DecimalTextBox priceBox = finalPriceTextBox;
		int[] array3 = new int[4];
		array3[3] = 131072;
		priceBox.ApplyValue(new decimal(array3));
		finalPriceTextBox.Size = new Size(142, 23);
		finalPriceTextBox.TabIndex = 0;
		finalPriceTextBox.Text = StringResources.Get(-1775816178);
		finalPriceTextBox.TextAlign = HorizontalAlignment.Right;
		finalPriceLabel.AutoSize = true;
		finalPriceLabel.Location = new Point(14, 30);
		finalPriceLabel.Name = StringResources.Get(-1776155723);
		finalPriceLabel.Size = new Size(186, 15);
		finalPriceLabel.TabIndex = 39;
		finalPriceLabel.Text = StringResources.Get(-1776155733);
		priceHeaderField.SetText(StringResources.Get(-1776156074));
		priceHeaderField.Location = new Point(7, 7);
		priceHeaderField.Name = StringResources.Get(-1775802031);
		priceHeaderField.Size = new Size(490, 21);
		priceHeaderField.TabIndex = 1;
		priceHeaderField.TabStop = false;
		noteLabel.AllowHtmlString = true;
		noteLabel.Appearance.Font = new Font(StringResources.Get(-1775816343), 9f);
		noteLabel.Appearance.ForeColor = SystemColors.ControlText;
		noteLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
		noteLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		noteLabel.Cursor = Cursors.Default;
		noteLabel.Location = new Point(14, 88);
		noteLabel.Name = StringResources.Get(-1776156084);
		noteLabel.Size = new Size(483, 75);
		noteLabel.TabIndex = 200;
		noteLabel.Text = resources.GetString(StringResources.Get(-1776156098));
		AutoScaleDimensions = new SizeF(7f, 15f);
		AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(517, 213);
		base.Controls.Add(mainTabControl);
		Name = StringResources.Get(-1776156115);
		Text = StringResources.Get(-1776156115);
		Shown += FocusPriceOnShown;
		base.Controls.SetChildIndex(mainTabControl, 0);
		mainTabControl.ResumeLayout(false);
		mainTabPage.ResumeLayout(false);
		mainTabPage.PerformLayout();
		ResumeLayout(false);
		PerformLayout();
	}
}
