/*
 * Dialog for editing a PriceDiscount's original price, percentage and new price. LoadFromObject
 * takes captions, decimal digits and currency codes from the object, calculates the new price and
 * fills the boxes. Editing the percentage recomputes the new price, and editing the new price
 * recomputes the percentage. Each handler copies the boxes into the object, runs the calculation
 * and writes the results back. SaveToObject copies the boxes into the object and saves it,
 * reporting the object's error message if saving fails.
 */
#region Using directives
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
#endregion

internal sealed class PriceEditForm : BaseEditForm
{
	private System.ComponentModel.IContainer components;
	private GuardedTabControl materialBordered1;
	private TabPage tabPageBase;
	private IconTextField imageLabel1;
	private Label label_OriginalPrice_Caption;
	private DecimalTextBox textBoxDecimal_NewOriginalPrice;
	private DecimalTextBox textBoxDecimal_PercentageValue;
	private DecimalTextBox textBoxDecimal_NewPrice;
	private Label label1;
	private Label label2;
	private Label label3;
	private Label label4;
	private IconTextField imageLabel2;
	private Label label5;
	private Label labelPercentValue_NewPrice;
	private Label labelOriginalPrice_NewPrice;
	internal DevExpress.XtraEditors.LabelControl InfoLabel;
	TableLayoutPanel tableLayoutPanel1;
	private FlowLayoutPanel flowLayoutPanel1;
	/// <summary>
	/// Set while a handler recalculates, so the text changes caused by writing results back start
	/// no second recalculation.
	/// </summary>
	private bool m_TextChanging;

	public PriceEditForm()
	{
		InitializeComponent();
	}

	protected override void LoadFromObject()
	{
		base.LoadFromObject();

		label_OriginalPrice_Caption.Text = (BaseObject as PriceDiscount).OriginalPriceCaption;
		textBoxDecimal_NewOriginalPrice.SetDecimalDigits((BaseObject as PriceDiscount).DecimalDigits);
		textBoxDecimal_NewPrice.SetDecimalDigits((BaseObject as PriceDiscount).DecimalDigits);

		labelOriginalPrice_NewPrice.Text = (BaseObject as PriceDiscount).PriceCurrencyCode;
		labelPercentValue_NewPrice.Text = (BaseObject as PriceDiscount).PriceCurrencyCode;

		(BaseObject as PriceDiscount).CalculateNewPrice();
		// Runs after CalculateNewPrice so the boxes show the computed price.
		PostProcessData();
		KeyLayouting(this.Controls);

		DoNotUseSaveQuestionDialogBeforeClose = true;
	}

	/// <summary>
	/// Copies object values into the boxes and highlights by sign. Both labels are reset first, so
	/// an old highlight clears: 5 makes label2 bold blue, -3 makes label4 bold orange, and 0 leaves
	/// both regular.
	/// </summary>
	void PostProcessData()
	{
		textBoxDecimal_NewOriginalPrice.SetValue((BaseObject as PriceDiscount).OriginalPrice);
		textBoxDecimal_PercentageValue.SetValue((BaseObject as PriceDiscount).PercentageValue);

		textBoxDecimal_NewPrice.SetValue((BaseObject as PriceDiscount).NewPrice);
		label2.Font = new Font(label2.Font, FontStyle.Regular);
		label4.Font = new Font(label4.Font, FontStyle.Regular);

		label2.ForeColor = label_OriginalPrice_Caption.ForeColor;
		label4.ForeColor = label_OriginalPrice_Caption.ForeColor;

		if (textBoxDecimal_PercentageValue.GetValue() > 0)
		{
			label2.Font = new Font(label2.Font, FontStyle.Bold);
			label2.ForeColor = Color.Blue;
		}
		else if (textBoxDecimal_PercentageValue.GetValue() < 0)
		{
			label4.Font = new Font(label4.Font, FontStyle.Bold);
			label4.ForeColor = Color.Orange;
		}
	}

	/// <summary>
	/// Does the reverse of PostProcessData. The original price box is read-only, so it returns the
	/// loaded value.
	/// </summary>
	void GetPostProcessData()
	{
		(BaseObject as PriceDiscount).OriginalPrice = textBoxDecimal_NewOriginalPrice.GetValue();
		(BaseObject as PriceDiscount).PercentageValue = textBoxDecimal_PercentageValue.GetValue();
		(BaseObject as PriceDiscount).NewPrice = textBoxDecimal_NewPrice.GetValue();
	}

	protected override bool SaveToObject()
	{
		bool lResult = false;
		// If the base save fails, the object is not touched and false is returned.
		if (!base.SaveToObject())
		{
			return lResult;
		}

		GetPostProcessData();

		// Any failure is shown to the user using the object's ErrorMessage.
		if (!(BaseObject as PriceDiscount).Save())
		{
			(BaseObject as PriceDiscount).BaseApplication.ShowErrorMessage(string.Format("Problém při ukládání dat, kontaktujte prosím podporu:\n{0}", ((PriceDiscount)BaseObject).ErrorMessage));
			return lResult;
		}
		lResult = true;
		return lResult;
	}

	/// <summary>
	/// Focuses the percentage box when the form is shown, and any exception from Select is ignored.
	/// </summary>
	void textBoxDecimal_PercentageValue_Shown(object sender, EventArgs e)
	{
		try
		{
			textBoxDecimal_PercentageValue.Select();
		}
		catch { }
	}

	/// <summary>
	/// Recomputes the new price from the percentage.
	/// </summary>
	void textBoxDecimal_PercentageValue_TextChanged(object sender, EventArgs e)
	{
		if (!m_TextChanging)
		{
			m_TextChanging = true;
			GetPostProcessData();
			(BaseObject as PriceDiscount).CalculateNewPrice();
			PostProcessData();
			m_TextChanging = false;
		}
	}

	/// <summary>
	/// Recomputes the percentage from the new price.
	/// </summary>
	void NewPrice_TextChanged(object sender, EventArgs e)
	{
		if (!m_TextChanging)
		{
			m_TextChanging = true;
			GetPostProcessData();
			(BaseObject as PriceDiscount).CalculatePercentageFromPrices();
			PostProcessData();
			m_TextChanging = false;
		}
	}

	/// <summary>
	/// Unhooks the handlers attached in InitializeComponent before disposing the components.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (textBoxDecimal_NewPrice != null)
			{
				textBoxDecimal_NewPrice.TextChanged -= new EventHandler(this.NewPrice_TextChanged);
			}
			if (textBoxDecimal_PercentageValue != null)
			{
				textBoxDecimal_PercentageValue.TextChanged -= new EventHandler(this.textBoxDecimal_PercentageValue_TextChanged);
			}
			if (this != null)
			{
				this.Shown -= new EventHandler(this.textBoxDecimal_PercentageValue_Shown);
			}
		}
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PriceEditForm));
		this.materialBordered1 = new GuardedTabControl();
		this.tabPageBase = new System.Windows.Forms.TabPage();
		this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
		this.imageLabel1 = new IconTextField();
		this.InfoLabel = new DevExpress.XtraEditors.LabelControl();
		this.label_OriginalPrice_Caption = new System.Windows.Forms.Label();
		this.imageLabel2 = new IconTextField();
		this.labelPercentValue_NewPrice = new System.Windows.Forms.Label();
		this.label5 = new System.Windows.Forms.Label();
		this.textBoxDecimal_NewOriginalPrice = new DecimalTextBox();
		this.textBoxDecimal_NewPrice = new DecimalTextBox();
		this.label1 = new System.Windows.Forms.Label();
		this.labelOriginalPrice_NewPrice = new System.Windows.Forms.Label();
		this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
		this.label4 = new System.Windows.Forms.Label();
		this.label3 = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		this.textBoxDecimal_PercentageValue = new DecimalTextBox();
		this.materialBordered1.SuspendLayout();
		this.tabPageBase.SuspendLayout();
		this.tableLayoutPanel1.SuspendLayout();
		this.flowLayoutPanel1.SuspendLayout();
		this.SuspendLayout();
		// 
		// materialBordered1
		// 
		this.materialBordered1.Controls.Add(this.tabPageBase);
		this.materialBordered1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.materialBordered1.ItemSize = new System.Drawing.Size(74, 1);
		this.materialBordered1.Location = new System.Drawing.Point(0, 25);
		this.materialBordered1.Name = "materialBordered1";
		this.materialBordered1.SetSelectedIndex(0);
		this.materialBordered1.SetSelectionEnabled(false);
		this.materialBordered1.Size = new System.Drawing.Size(404, 292);
		this.materialBordered1.TabIndex = 10;
		// 
		// tabPageBase
		// 
		this.tabPageBase.BackColor = System.Drawing.SystemColors.Control;
		this.tabPageBase.Controls.Add(this.tableLayoutPanel1);
		this.tabPageBase.Location = new System.Drawing.Point(4, 5);
		this.tabPageBase.Name = "tabPageBase";
		this.tabPageBase.Padding = new System.Windows.Forms.Padding(3);
		this.tabPageBase.Size = new System.Drawing.Size(396, 283);
		this.tabPageBase.TabIndex = 0;
		this.tabPageBase.Text = "tabPageBase";
		// 
		// tableLayoutPanel1
		// 
		this.tableLayoutPanel1.ColumnCount = 3;
		this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
		this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
		this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
		this.tableLayoutPanel1.Controls.Add(this.imageLabel1, 0, 0);
		this.tableLayoutPanel1.Controls.Add(this.InfoLabel, 0, 6);
		this.tableLayoutPanel1.Controls.Add(this.label_OriginalPrice_Caption, 0, 1);
		this.tableLayoutPanel1.Controls.Add(this.imageLabel2, 0, 4);
		this.tableLayoutPanel1.Controls.Add(this.labelPercentValue_NewPrice, 2, 3);
		this.tableLayoutPanel1.Controls.Add(this.label5, 2, 2);
		this.tableLayoutPanel1.Controls.Add(this.textBoxDecimal_NewOriginalPrice, 1, 1);
		this.tableLayoutPanel1.Controls.Add(this.textBoxDecimal_NewPrice, 1, 3);
		this.tableLayoutPanel1.Controls.Add(this.label1, 0, 3);
		this.tableLayoutPanel1.Controls.Add(this.labelOriginalPrice_NewPrice, 2, 1);
		this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 2);
		this.tableLayoutPanel1.Controls.Add(this.textBoxDecimal_PercentageValue, 1, 2);
		this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
		this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
		this.tableLayoutPanel1.Name = "tableLayoutPanel1";
		this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(12, 6, 12, 0);
		this.tableLayoutPanel1.RowCount = 7;
		this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
		this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
		this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
		this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
		this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
		this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
		this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
		this.tableLayoutPanel1.Size = new System.Drawing.Size(390, 277);
		this.tableLayoutPanel1.TabIndex = 201;
		// 
		// imageLabel1
		// 
		this.imageLabel1.SetText("");
		this.tableLayoutPanel1.SetColumnSpan(this.imageLabel1, 3);
		this.imageLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.imageLabel1.Location = new System.Drawing.Point(12, 6);
		this.imageLabel1.Margin = new System.Windows.Forms.Padding(0);
		this.imageLabel1.Name = "imageLabel1";
		this.imageLabel1.Size = new System.Drawing.Size(366, 18);
		this.imageLabel1.TabIndex = 2;
		this.imageLabel1.TabStop = false;
		// 
		// InfoLabel
		// 
		this.InfoLabel.AllowHtmlString = true;
		this.InfoLabel.Appearance.Font = new System.Drawing.Font("Verdana", 9F);
		this.InfoLabel.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
		this.InfoLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
		this.InfoLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		this.tableLayoutPanel1.SetColumnSpan(this.InfoLabel, 3);
		this.InfoLabel.Cursor = System.Windows.Forms.Cursors.Default;
		this.InfoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.InfoLabel.Location = new System.Drawing.Point(12, 120);
		this.InfoLabel.Margin = new System.Windows.Forms.Padding(0);
		this.InfoLabel.Name = "labelcontrol_Info";
		this.InfoLabel.Size = new System.Drawing.Size(366, 135);
		this.InfoLabel.TabIndex = 200;
		this.InfoLabel.Text = resources.GetString("labelcontrol_Info.Text");
		// 
		// label_OriginalPrice_Caption
		// 
		this.label_OriginalPrice_Caption.Dock = System.Windows.Forms.DockStyle.Fill;
		this.label_OriginalPrice_Caption.Location = new System.Drawing.Point(12, 24);
		this.label_OriginalPrice_Caption.Margin = new System.Windows.Forms.Padding(0);
		this.label_OriginalPrice_Caption.Name = "label_OriginalPrice_Caption";
		this.label_OriginalPrice_Caption.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
		this.label_OriginalPrice_Caption.Size = new System.Drawing.Size(216, 24);
		this.label_OriginalPrice_Caption.TabIndex = 52;
		this.label_OriginalPrice_Caption.Text = "Kč";
		this.label_OriginalPrice_Caption.TextAlign = System.Drawing.ContentAlignment.TopRight;
		// 
		// imageLabel2
		// 
		this.imageLabel2.SetText("");
		this.tableLayoutPanel1.SetColumnSpan(this.imageLabel2, 3);
		this.imageLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
		this.imageLabel2.Location = new System.Drawing.Point(12, 96);
		this.imageLabel2.Margin = new System.Windows.Forms.Padding(0);
		this.imageLabel2.Name = "imageLabel2";
		this.imageLabel2.Size = new System.Drawing.Size(366, 18);
		this.imageLabel2.TabIndex = 59;
		this.imageLabel2.TabStop = false;
		// 
		// labelPercentValue_NewPrice
		// 
		this.labelPercentValue_NewPrice.Dock = System.Windows.Forms.DockStyle.Fill;
		this.labelPercentValue_NewPrice.Location = new System.Drawing.Point(328, 72);
		this.labelPercentValue_NewPrice.Margin = new System.Windows.Forms.Padding(0);
		this.labelPercentValue_NewPrice.Name = "labelPercentValue_NewPrice";
		this.labelPercentValue_NewPrice.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
		this.labelPercentValue_NewPrice.Size = new System.Drawing.Size(50, 24);
		this.labelPercentValue_NewPrice.TabIndex = 63;
		this.labelPercentValue_NewPrice.Text = "Kč";
		// 
		// label5
		// 
		this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
		this.label5.Location = new System.Drawing.Point(328, 48);
		this.label5.Margin = new System.Windows.Forms.Padding(0);
		this.label5.Name = "label5";
		this.label5.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
		this.label5.Size = new System.Drawing.Size(50, 24);
		this.label5.TabIndex = 64;
		this.label5.Text = "%";
		// 
		// textBoxDecimal_NewOriginalPrice
		// 
		this.textBoxDecimal_NewOriginalPrice.SetIsFormatted(true);
		this.textBoxDecimal_NewOriginalPrice.SetDecimalDigits(4);
		this.textBoxDecimal_NewOriginalPrice.SetDecimalSeparator("#,##0.############");
		this.textBoxDecimal_NewOriginalPrice.SetGroupSeparator("18446744073709551616");
		this.textBoxDecimal_NewOriginalPrice.SetValue(new decimal(new int[] {
		0,
		0,
		0,
		262144}));
		this.textBoxDecimal_NewOriginalPrice.Dock = System.Windows.Forms.DockStyle.Fill;
		this.textBoxDecimal_NewOriginalPrice.Location = new System.Drawing.Point(228, 24);
		this.textBoxDecimal_NewOriginalPrice.Margin = new System.Windows.Forms.Padding(0);
		this.textBoxDecimal_NewOriginalPrice.SetMaxValue("");
		this.textBoxDecimal_NewOriginalPrice.SetMinValue("");
		this.textBoxDecimal_NewOriginalPrice.Name = "textBoxDecimal_NewOriginalPrice";
		this.textBoxDecimal_NewOriginalPrice.ApplyValue(new decimal(new int[] {
		0,
		0,
		0,
		262144}));
		this.textBoxDecimal_NewOriginalPrice.ReadOnly = true;
		this.textBoxDecimal_NewOriginalPrice.Size = new System.Drawing.Size(100, 23);
		this.textBoxDecimal_NewOriginalPrice.TabIndex = 0;
		this.textBoxDecimal_NewOriginalPrice.TabStop = false;
		this.textBoxDecimal_NewOriginalPrice.Text = "";
		this.textBoxDecimal_NewOriginalPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		// 
		// textBoxDecimal_NewPrice
		// 
		this.textBoxDecimal_NewPrice.SetIsFormatted(true);
		this.textBoxDecimal_NewPrice.SetDecimalDigits(4);
		this.textBoxDecimal_NewPrice.SetDecimalSeparator("#,##0.############");
		this.textBoxDecimal_NewPrice.SetGroupSeparator("18446744073709551616");
		this.textBoxDecimal_NewPrice.SetValue(new decimal(new int[] {
		0,
		0,
		0,
		262144}));
		this.textBoxDecimal_NewPrice.Dock = System.Windows.Forms.DockStyle.Fill;
		this.textBoxDecimal_NewPrice.Location = new System.Drawing.Point(228, 72);
		this.textBoxDecimal_NewPrice.Margin = new System.Windows.Forms.Padding(0);
		this.textBoxDecimal_NewPrice.SetMaxValue("");
		this.textBoxDecimal_NewPrice.SetMinValue("");
		this.textBoxDecimal_NewPrice.Name = "textBoxDecimal_NewPrice";
		this.textBoxDecimal_NewPrice.ApplyValue(new decimal(new int[] {
		0,
		0,
		0,
		262144}));
		this.textBoxDecimal_NewPrice.Size = new System.Drawing.Size(100, 23);
		this.textBoxDecimal_NewPrice.TabIndex = 2;
		this.textBoxDecimal_NewPrice.Text = "";
		this.textBoxDecimal_NewPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.textBoxDecimal_NewPrice.TextChanged += new System.EventHandler(this.NewPrice_TextChanged);
		// 
		// label1
		// 
		this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.label1.Location = new System.Drawing.Point(12, 72);
		this.label1.Margin = new System.Windows.Forms.Padding(0);
		this.label1.Name = "label1";
		this.label1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
		this.label1.Size = new System.Drawing.Size(216, 24);
		this.label1.TabIndex = 55;
		this.label1.Text = "Vaše nabídka";
		this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
		// 
		// labelOriginalPrice_NewPrice
		// 
		this.labelOriginalPrice_NewPrice.Dock = System.Windows.Forms.DockStyle.Fill;
		this.labelOriginalPrice_NewPrice.Location = new System.Drawing.Point(328, 24);
		this.labelOriginalPrice_NewPrice.Margin = new System.Windows.Forms.Padding(0);
		this.labelOriginalPrice_NewPrice.Name = "labelOriginalPrice_NewPrice";
		this.labelOriginalPrice_NewPrice.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
		this.labelOriginalPrice_NewPrice.Size = new System.Drawing.Size(50, 24);
		this.labelOriginalPrice_NewPrice.TabIndex = 62;
		this.labelOriginalPrice_NewPrice.Text = "Kč";
		// 
		// flowLayoutPanel1
		// 
		this.flowLayoutPanel1.Controls.Add(this.label4);
		this.flowLayoutPanel1.Controls.Add(this.label3);
		this.flowLayoutPanel1.Controls.Add(this.label2);
		this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
		this.flowLayoutPanel1.Location = new System.Drawing.Point(12, 48);
		this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
		this.flowLayoutPanel1.Name = "flowLayoutPanel1";
		this.flowLayoutPanel1.Size = new System.Drawing.Size(216, 24);
		this.flowLayoutPanel1.TabIndex = 63;
		// 
		// label4
		// 
		this.label4.AutoSize = true;
		this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
		this.label4.Font = new System.Drawing.Font("Verdana", 9F);
		this.label4.Location = new System.Drawing.Point(168, 0);
		this.label4.Margin = new System.Windows.Forms.Padding(0);
		this.label4.Name = "label4";
		this.label4.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
		this.label4.Size = new System.Drawing.Size(48, 18);
		this.label4.TabIndex = 57;
		this.label4.Text = "Sleva";
		// 
		// label3
		// 
		this.label3.AutoSize = true;
		this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
		this.label3.Font = new System.Drawing.Font("Verdana", 9F);
		this.label3.Location = new System.Drawing.Point(156, 0);
		this.label3.Margin = new System.Windows.Forms.Padding(0);
		this.label3.Name = "label3";
		this.label3.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
		this.label3.Size = new System.Drawing.Size(12, 18);
		this.label3.TabIndex = 58;
		this.label3.Text = "/";
		// 
		// label2
		// 
		this.label2.AutoSize = true;
		this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
		this.label2.Font = new System.Drawing.Font("Verdana", 9F);
		this.label2.Location = new System.Drawing.Point(122, 0);
		this.label2.Margin = new System.Windows.Forms.Padding(0);
		this.label2.Name = "label2";
		this.label2.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
		this.label2.Size = new System.Drawing.Size(34, 18);
		this.label2.TabIndex = 56;
		this.label2.Text = "Zisk";
		// 
		// textBoxDecimal_PercentageValue
		// 
		this.textBoxDecimal_PercentageValue.SetIsFormatted(true);
		this.textBoxDecimal_PercentageValue.SetDecimalDigits(2);
		this.textBoxDecimal_PercentageValue.SetDecimalSeparator("#,##0.############");
		this.textBoxDecimal_PercentageValue.SetGroupSeparator("18446744073709551616");
		this.textBoxDecimal_PercentageValue.SetValue(new decimal(new int[] {
		0,
		0,
		0,
		131072}));
		this.textBoxDecimal_PercentageValue.Dock = System.Windows.Forms.DockStyle.Fill;
		this.textBoxDecimal_PercentageValue.Location = new System.Drawing.Point(228, 48);
		this.textBoxDecimal_PercentageValue.Margin = new System.Windows.Forms.Padding(0);
		this.textBoxDecimal_PercentageValue.SetMaxValue("");
		this.textBoxDecimal_PercentageValue.SetMinValue("");
		this.textBoxDecimal_PercentageValue.Name = "textBoxDecimal_PercentageValue";
		this.textBoxDecimal_PercentageValue.ApplyValue(new decimal(new int[] {
		0,
		0,
		0,
		131072}));
		this.textBoxDecimal_PercentageValue.Size = new System.Drawing.Size(100, 23);
		this.textBoxDecimal_PercentageValue.TabIndex = 1;
		this.textBoxDecimal_PercentageValue.Text = "0";
		this.textBoxDecimal_PercentageValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.textBoxDecimal_PercentageValue.TextChanged += new System.EventHandler(this.textBoxDecimal_PercentageValue_TextChanged);
		// 
		// PriceEditForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(404, 317);
		this.Controls.Add(this.materialBordered1);
		this.Name = "QuotationEditDialog";
		this.Text = "QuotationEditDialog";
		this.Shown += new System.EventHandler(this.textBoxDecimal_PercentageValue_Shown);
		this.Controls.SetChildIndex(this.materialBordered1, 0);
		this.materialBordered1.ResumeLayout(false);
		this.tabPageBase.ResumeLayout(false);
		this.tableLayoutPanel1.ResumeLayout(false);
		this.tableLayoutPanel1.PerformLayout();
		this.flowLayoutPanel1.ResumeLayout(false);
		this.flowLayoutPanel1.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion
}
