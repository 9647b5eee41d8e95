/*
 * Edits a FilterSettings object through four check boxes. LoadFromObject copies the flags
 * UsePoptavky, UseNabidky, UseObjednavky and OnlyCenikove into the boxes. SaveToObject checks that
 * at least one of the first three is set, writes all four back and saves the object, showing a
 * message when a step fails.
 */
using System.Windows.Forms;
using DevExpress.Xpo;

internal sealed class OfferFilterForm : BaseEditForm
{
	#region - Designer

	private System.ComponentModel.IContainer components;
	private TableLayoutPanel tableLayoutPanel;
	private CheckBox onlyPriceListCheckBox;
	private CheckBox demandsCheckBox;
	private CheckBox offersCheckBox;
	private CheckBox ordersCheckBox;
	private IconTextField infoField;
	#endregion

	#region - Constructor

	public OfferFilterForm() { InitializeComponent(); }
	#endregion

	#region - CheckIntegrity/Fill

	protected override void LoadFromObject()
	{
		base.LoadFromObject();

        SaveButton.Text = StringResources.hic(-1775802482);

		// Each check box mirrors one FilterSettings flag, and SaveToObject writes the same four
		// flags back in the same pairing.
		demandsCheckBox.Checked = ((FilterSettings)this.BaseObject).UsePoptavky;
		offersCheckBox.Checked = ((FilterSettings)this.BaseObject).UseNabidky;
		ordersCheckBox.Checked = ((FilterSettings)this.BaseObject).UseObjednavky;
		onlyPriceListCheckBox.Checked = ((FilterSettings)this.BaseObject).OnlyCenikove;

		this.RegisterControls(this.Controls);
		DoNotUseSaveQuestionDialogBeforeClose = true;
    }
	#endregion
	#region - SaveData

	/// <summary>
	/// Returns false, leaving the dialog open, when base validation fails, when no kind is checked,
	/// or when saving the settings fails.
	/// </summary>
	protected override bool SaveToObject()
	{
		// Base validation runs first, and when it fails no flag is touched.
		bool result = false;	if (!base.SaveToObject()) return result;

		// The price-list box is not part of this test, so with only it checked the message is
		// shown and nothing is written.
		if (!demandsCheckBox.Checked && !offersCheckBox.Checked && !ordersCheckBox.Checked)
		{
            ((FilterSettings)this.BaseObject).BaseApplication.ShowMessage(StringResources.hic(-1775802755));
			return result;
		}

		((FilterSettings)this.BaseObject).UsePoptavky = demandsCheckBox.Checked;
		((FilterSettings)this.BaseObject).UseNabidky = offersCheckBox.Checked;
		((FilterSettings)this.BaseObject).UseObjednavky = ordersCheckBox.Checked;
		((FilterSettings)this.BaseObject).OnlyCenikove = onlyPriceListCheckBox.Checked;

		// The flags are already written to the settings at this point, so a failed save still
		// leaves them changed on the object.
		if (!((FilterSettings)this.BaseObject).Save())
		{
            ((FilterSettings)this.BaseObject).BaseApplication.ShowErrorMessage(string.Format(StringResources.hic(-1775824133), ((FilterSettings)this.BaseObject).ErrorMessage));
			return result;
		}

		result = true;	return result;
	}
    #endregion

    #region - Dispose

    protected override void Dispose(bool disposing)
	{
		if (disposing && components != null) components.Dispose();
		base.Dispose(disposing);
	}
	#endregion

	#region - InitializeComponent
	/// <summary>
	/// Column 0 is a fixed 6 px indent and column 1 holds the boxes. The info field fills row 0
	/// across both columns, and row 1 is a 6 px spacer. Rows 2 to 4 hold the three kind boxes, row
	/// 5 is left as an empty 24 px gap, row 6 holds the price-list box and row 7 takes the
	/// remaining height.
	/// </summary>
	private void InitializeComponent()
	{
		this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
		this.demandsCheckBox = new System.Windows.Forms.CheckBox();
		this.offersCheckBox = new System.Windows.Forms.CheckBox();
		this.ordersCheckBox = new System.Windows.Forms.CheckBox();
		infoField = new IconTextField();
		this.onlyPriceListCheckBox = new System.Windows.Forms.CheckBox();
		this.tableLayoutPanel.SuspendLayout();
		this.SuspendLayout();
			this.tableLayoutPanel.ColumnCount = 2;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Controls.Add(this.onlyPriceListCheckBox, 1, 6);
			this.tableLayoutPanel.Controls.Add(this.demandsCheckBox, 1, 2);
			this.tableLayoutPanel.Controls.Add(this.offersCheckBox, 1, 3);
			this.tableLayoutPanel.Controls.Add(this.ordersCheckBox, 1, 4);
			this.tableLayoutPanel.Controls.Add(this.infoField, 0, 0);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 25);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel.Name = StringResources.hic(-1775802838);
			this.tableLayoutPanel.Padding = new System.Windows.Forms.Padding(12, 6, 12, 12);
			this.tableLayoutPanel.RowCount = 8;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(357, 163);
			this.tableLayoutPanel.TabIndex = 3;
			this.demandsCheckBox.AutoSize = true;
			this.demandsCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.demandsCheckBox.Location = new System.Drawing.Point(18, 30);
            this.demandsCheckBox.Margin = new System.Windows.Forms.Padding(0);
			this.demandsCheckBox.Name = StringResources.hic(-1775802878);
			this.demandsCheckBox.Size = new System.Drawing.Size(327, 24);
			this.demandsCheckBox.TabIndex = 92;
			this.demandsCheckBox.Text = StringResources.hic(-1775802628);
			this.demandsCheckBox.UseVisualStyleBackColor = true;
			this.offersCheckBox.AutoSize = true;
			this.offersCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.offersCheckBox.Location = new System.Drawing.Point(18, 54);
            this.offersCheckBox.Margin = new System.Windows.Forms.Padding(0);
			this.offersCheckBox.Name = StringResources.hic(-1775802669);
			this.offersCheckBox.Size = new System.Drawing.Size(327, 24);
			this.offersCheckBox.TabIndex = 93;
			this.offersCheckBox.Text = StringResources.hic(-1775802676);
			this.offersCheckBox.UseVisualStyleBackColor = true;
			this.ordersCheckBox.AutoSize = true;
			this.ordersCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ordersCheckBox.Location = new System.Drawing.Point(18, 78);
            this.ordersCheckBox.Margin = new System.Windows.Forms.Padding(0);
			this.ordersCheckBox.Name = StringResources.hic(-1775802718);
			this.ordersCheckBox.Size = new System.Drawing.Size(327, 24);
			this.ordersCheckBox.TabIndex = 94;
			this.ordersCheckBox.Text = StringResources.hic(-1775802726);
			this.ordersCheckBox.UseVisualStyleBackColor = true;
			this.infoField.SetText(StringResources.hic(-1775801985));
			this.tableLayoutPanel.SetColumnSpan(this.infoField, 2);
			this.infoField.Dock = System.Windows.Forms.DockStyle.Fill;
			this.infoField.Location = new System.Drawing.Point(12, 6);
            this.infoField.Margin = new System.Windows.Forms.Padding(0);
			this.infoField.Name = StringResources.hic(-1775802031);
			this.infoField.Size = new System.Drawing.Size(333, 18);
			this.infoField.TabIndex = 91;
			this.onlyPriceListCheckBox.AutoSize = true;
			this.onlyPriceListCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.onlyPriceListCheckBox.Location = new System.Drawing.Point(18, 126);
            this.onlyPriceListCheckBox.Margin = new System.Windows.Forms.Padding(0);
			this.onlyPriceListCheckBox.Name = StringResources.hic(-1775802047);
			this.onlyPriceListCheckBox.Size = new System.Drawing.Size(327, 24);
			this.onlyPriceListCheckBox.TabIndex = 95;
			this.onlyPriceListCheckBox.Text = StringResources.hic(-1775802056);
			this.onlyPriceListCheckBox.UseVisualStyleBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(357, 188);
			this.Controls.Add(this.tableLayoutPanel);
			this.Name = StringResources.hic(-1775801865);
			this.Text = StringResources.hic(-1775801865);
			this.Controls.SetChildIndex(this.tableLayoutPanel, 0);
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
	}
	#endregion
}
