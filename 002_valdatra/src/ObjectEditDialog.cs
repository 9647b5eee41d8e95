/*
 * Lets the user set an AgendaRecord's position (Poradi). LoadFromObject reads the record's
 * description, MaxCount and Poradi from BaseObject. It limits the numeric edit to the range 1 to
 * MaxCount and shows that range in maximumLabel. SaveToObject writes the entered number back to
 * Poradi and saves the record, showing the record's error text if that fails. BaseObject must be
 * an AgendaRecord, or the casts in both methods fail.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using valdatra;


/// <summary>
/// Třída dialogového okna pro nastavení pozice položky v rozsahu povolených pozic.
/// </summary>
internal sealed class ObjectEditDialog : BaseEditForm
{

	private IContainer components = null;
	private GuardedTabControl addItemTabControl;
	private TabPage grantedTabPage;
	private TableLayoutPanel numericTabContentPanel;
	private IconTextField itemTextEdit;
	private Label maximumLabel;
	private DecimalTextBox positionNumericEdit;
	private Label rangeLabel;


	/// <summary>
	/// Konstruktor třídy.
	/// </summary>
	public ObjectEditDialog()
	{
		// Inicializace komponent formuláře
		this.InitializeComponent();
	}

	/// <summary>
	/// Metoda pro vlastní načtení parametrů dialogu.
	/// </summary>
	protected override void LoadFromObject()
	{
		int maxValue;
		base.LoadFromObject();

		// 1) Nastavení hodnot a převedení hodnot
		this.itemTextEdit.SetText(((AgendaRecord)this.BaseObject).PopisPolozky);
		// The minimum of 1 set here replaces the designer's 0. The label below reads both bounds
		// back from the edit, so the text always matches the range in force.
		this.positionNumericEdit.SetMinValue("1");
		maxValue = ((AgendaRecord)this.BaseObject).MaxCount;
		this.positionNumericEdit.SetMaxValue(maxValue.ToString());
		this.maximumLabel.Text = string.Format("pozice {0} až {1}/max.", this.positionNumericEdit.GetMinValueText(), this.positionNumericEdit.GetMaxValueText());
		this.positionNumericEdit.SetValue(((AgendaRecord)this.BaseObject).Poradi);

		// 2) Nastavení fokusu
		try
		{
			// A failure to move focus is swallowed, so it cannot stop the dialog from loading.
			this.positionNumericEdit.Select();
		}
		catch { }

		this.InitializeControls(this.Controls);

		// Nastavení indikaci uložení
		this.DoNotUseSaveQuestionDialogBeforeClose = true;
	}

	/// <summary>
	/// Metoda jenž provádí uložení dokladu.
	/// </summary>
	/// <returns>
	/// Návratová hodnota je true - pokud byl záznam uložen, jinak false.
	/// </returns>
	protected override bool SaveToObject()
	{
		bool returnVal = false;

		// If the base class refuses to save, nothing is written to the record.
		if (!base.SaveToObject())
		{
			return returnVal;
		}

		(this.BaseObject as AgendaRecord).Poradi = (int)this.positionNumericEdit.GetValue();

		// Uložení / Update objektu
		if (!(this.BaseObject as AgendaRecord).Save())
		{
			(this.BaseObject as AgendaRecord).BaseApplication.ShowErrorMessage(string.Format("Chyba při pokusu o uložení položky. Podrobnější informace:\r\n\r\n{0}", ((AgendaRecord)this.BaseObject).ErrorMessage));
			// Poradi has already been changed on the object at this point, even though the save
			// failed.
			return returnVal;
		}

		returnVal = true;

		return returnVal;
	}

	/// <summary>
	/// Metoda zajištující ukončení instance prvku.
	/// </summary>
	/// <param name="disposing">
	/// Příznak jestli dojde k uvolnění vnitřních prvků komponenty.
	/// </param>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (this.components != null))
		{
			this.components.Dispose();
		}
		
		base.Dispose(disposing);
	}

	/// <summary>
	/// Metoda zajištující vytvoření a nastavení instance pro prvky formuláře.
	/// </summary>
	private void InitializeComponent()
	{
		this.addItemTabControl = new GuardedTabControl();
		this.grantedTabPage = new TabPage();
		this.numericTabContentPanel = new TableLayoutPanel();
		this.rangeLabel = new Label();
		this.positionNumericEdit = new DecimalTextBox();
		this.itemTextEdit = new IconTextField();
		this.maximumLabel = new Label();
		this.addItemTabControl.SuspendLayout();
		this.grantedTabPage.SuspendLayout();
		this.numericTabContentPanel.SuspendLayout();
		this.SuspendLayout();
		// 
		// addItemTabControl
		// 
		this.addItemTabControl.Controls.Add(this.grantedTabPage);
		this.addItemTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
		this.addItemTabControl.ItemSize = new System.Drawing.Size(74, 1);
		this.addItemTabControl.Location = new System.Drawing.Point(0, 25);
		this.addItemTabControl.Name = "addItemTabControl";
		this.addItemTabControl.SetSelectedIndex(0);
		this.addItemTabControl.SetSelectionEnabled(false);
		this.addItemTabControl.Size = new System.Drawing.Size(466, 102);
		this.addItemTabControl.TabIndex = 6;
		// 
		// grantedTabPage
		// 
		this.grantedTabPage.BackColor = System.Drawing.SystemColors.Control;
		this.grantedTabPage.Controls.Add(this.numericTabContentPanel);
		this.grantedTabPage.Location = new System.Drawing.Point(4, 5);
		this.grantedTabPage.Name = "grantedTabPage";
		this.grantedTabPage.Padding = new System.Windows.Forms.Padding(3);
		this.grantedTabPage.Size = new System.Drawing.Size(458, 93);
		this.grantedTabPage.TabIndex = 0;
		this.grantedTabPage.Text = "grantedTabPage";
		// 
		// numericTabContentPanel
		// 
		this.numericTabContentPanel.ColumnCount = 2;
		this.numericTabContentPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
		this.numericTabContentPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
		this.numericTabContentPanel.Controls.Add(this.maximumLabel, 1, 2);
		this.numericTabContentPanel.Controls.Add(this.positionNumericEdit, 0, 2);
		this.numericTabContentPanel.Controls.Add(this.itemTextEdit, 0, 0);
		this.numericTabContentPanel.Controls.Add(this.rangeLabel, 0, 1);
		this.numericTabContentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.numericTabContentPanel.Location = new System.Drawing.Point(3, 3);
		this.numericTabContentPanel.Margin = new System.Windows.Forms.Padding(0);
		this.numericTabContentPanel.Name = "numericTabContentPanel";
		this.numericTabContentPanel.Padding = new System.Windows.Forms.Padding(12, 6, 12, 12);
		this.numericTabContentPanel.RowCount = 4;
		this.numericTabContentPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
		this.numericTabContentPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
		this.numericTabContentPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
		this.numericTabContentPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
		this.numericTabContentPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
		this.numericTabContentPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
		this.numericTabContentPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
		this.numericTabContentPanel.Size = new System.Drawing.Size(452, 87);
		this.numericTabContentPanel.TabIndex = 173;
		// 
		// rangeLabel
		// 
		this.rangeLabel.AutoSize = true;
		this.numericTabContentPanel.SetColumnSpan(this.rangeLabel, 2);
		this.rangeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.rangeLabel.Location = new System.Drawing.Point(12, 24);
		this.rangeLabel.Margin = new System.Windows.Forms.Padding(0);
		this.rangeLabel.Name = "rangeLabel";
		this.rangeLabel.Size = new System.Drawing.Size(428, 24);
		this.rangeLabel.TabIndex = 38;
		this.rangeLabel.Text = "Umístit jako";
		this.rangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// positionNumericEdit
		// 
		this.positionNumericEdit.SetIsFormatted(true);
		this.positionNumericEdit.SetDecimalDigits(0);
		this.positionNumericEdit.SetDecimalSeparator(",");
		this.positionNumericEdit.SetGroupSeparator("");
		this.positionNumericEdit.SetValue(new decimal(new int[] { 0, 0, 0, 0 }));
		this.positionNumericEdit.Dock = System.Windows.Forms.DockStyle.Fill;
		this.positionNumericEdit.Location = new System.Drawing.Point(12, 48);
		this.positionNumericEdit.Margin = new System.Windows.Forms.Padding(0);
		this.positionNumericEdit.SetMaxValue("");
		this.positionNumericEdit.SetMinValue("0");
		this.positionNumericEdit.Name = "positionNumericEdit";
		this.positionNumericEdit.ApplyValue(new decimal(new int[] { 0, 0, 0, 0 }));
		this.positionNumericEdit.Size = new System.Drawing.Size(120, 23);
		this.positionNumericEdit.TabIndex = 39;
		this.positionNumericEdit.Text = "0";
		this.positionNumericEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		// 
		// itemTextEdit
		// 
		this.itemTextEdit.SetText("ItemNameText");
		this.numericTabContentPanel.SetColumnSpan(this.itemTextEdit, 2);
		this.itemTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
		this.itemTextEdit.Location = new System.Drawing.Point(12, 6);
		this.itemTextEdit.Margin = new System.Windows.Forms.Padding(0);
		this.itemTextEdit.Name = "itemTextEdit";
		this.itemTextEdit.Size = new System.Drawing.Size(428, 18);
		this.itemTextEdit.TabIndex = 1;
		this.itemTextEdit.TabStop = false;
		// 
		// maximumLabel
		// 
		this.maximumLabel.AutoSize = true;
		this.maximumLabel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.maximumLabel.Location = new System.Drawing.Point(132, 48);
		this.maximumLabel.Margin = new System.Windows.Forms.Padding(0);
		this.maximumLabel.Name = "maximumLabel";
		this.maximumLabel.Size = new System.Drawing.Size(308, 24);
		this.maximumLabel.TabIndex = 40;
		this.maximumLabel.Text = "Umístit jako";
		this.maximumLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// AddPolozkaItemForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(466, 127);
		this.Controls.Add(this.addItemTabControl);
		this.Name = "AddPolozkaItemForm";
		this.Text = "AddPolozkaItemForm";
		this.Controls.SetChildIndex(this.addItemTabControl, 0);
		this.addItemTabControl.ResumeLayout(false);
		this.grantedTabPage.ResumeLayout(false);
		this.numericTabContentPanel.ResumeLayout(false);
		this.numericTabContentPanel.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
