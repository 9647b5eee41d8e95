using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using valdatra;


/// <summary>
/// Třída okna se seznamem příslušenství, do kterého lze vybrat a přidat položky.
/// </summary>
internal sealed class ItemListForm : ListForm2
{
	private IContainer components = null;


	/// <summary>
	/// Konstruktor třídy.
	/// </summary>
	public ItemListForm()
	{
		// Inicializace komponent formuláře
		this.InitializeComponent();
	}

	/// <summary>
	/// Metoda pro inicializaci a načtení instance komponenty.
	/// </summary>
	/// <returns>
	/// Návratová hodnota je true - pokud inicializace proběhla, jinak false.
	/// </returns>
	protected override bool InitializeLayout()
	{
		bool isInitialized = false;

		if (!base.InitializeLayout())
		{
			return isInitialized;
		}

		this.ThirdButton.Visible = false;
		// The third button is hidden, so only add and edit actions are offered.
		this.FirstButton.Text = "Vyberte položku, která bude vložena do položek";

		this.Grid.AddTextColumn("ID");
		this.Grid.AddTextColumn("Nazev", "Název", true, 350);
		this.Grid.AddTextColumn("DatabaseName", "Umístění dat", true, 100, "Center");
		this.Grid.AddTextColumn("Pokoj", "Pokoj", true, 50);
		this.Grid.AddTextColumn("Cislo", "Číslo", true, 50);
		// The grid binds directly to the list object's table. Rows created from items appear
		// without rebinding.
		this.Grid.innerGridControl.DataSource = this.BaseObject.InnerObjectDataTable;
		this.Grid.innerGridView.MoveFirst();

		// Aktualizace stavu tlačítek
		this.UpdateButtonStates();

		isInitialized = true;

		return isInitialized;
	}

	/// <summary>
	/// Metoda pro přidání vybraného příslušenství do vnitřního seznamu.
	/// </summary>
	protected override void FocusGrid()
	{
		base.FocusGrid();

		PriceListModule selectedForm = new PriceListModule(this.BaseObject.BaseApplication);

		try
		{
			// If the price list dialog is cancelled, nothing is added. The finally block still
			// disposes the dialog.
			if (!selectedForm.ShowDefaultEditDialog()) return;

			// The description is taken from the Nazev column of the selected type in the agenda
			// database.
			string innerObjectName = SettingsContainer.DatabaseSettings.GetDescription(this.BaseObject.BaseApplication.SQLServer.AgendaConnection, "PrislusenstviType", "Nazev", selectedForm.SelectedID);
			AgendaAccessory item = new AgendaAccessory(this.BaseObject.BaseApplication);

			item.IsInnerObject = true;
			item.Parent_ID = (this.BaseObject as AccessoryListObject).Parent_ID;
			item.Prislusenstvi_ID = selectedForm.SelectedID;
			item.Popis = innerObjectName;

			// An item that fails validation is dropped silently, with no row and no message.
			if (item.Edit())
			{
				// A null row means creation failed, and the list object's ErrorMessage explains
				// why.
				if (this.BaseObject.CreateRowFromObject(item) != null)
				{
					this.Grid.selectItem(item.ID);
				}
				else
				{
					this.BaseObject.BaseApplication.ShowErrorMessage(this.BaseObject.ErrorMessage);
				}
			}
		}
		finally
		{
			selectedForm.Dispose();
		}
	}

	/// <summary>
	/// Metoda pro úpravu vybrané položky seznamu.
	/// </summary>
	protected override void SelectGrid()
	{
		base.SelectGrid();

		// Načtení položky
		DataRow parentDataRow = this.Grid.GetFocusedDataRow();

		AgendaAccessory item = new AgendaAccessory(this.BaseObject.BaseApplication);
		item.IsInnerObject = true;
		item.InnerObjectDataRow = parentDataRow;

		// The row is refreshed only when the focused ID is accepted. Otherwise the row keeps its
		// old values.
		if (item.Edit(this.Grid.GetFocusedRowID()))
		{
			this.BaseObject.FillRowFromObject(item, parentDataRow);
			this.Grid.selectItem(item.ID);
		}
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
		ComponentResourceManager resources = new ComponentResourceManager(typeof(ItemListForm));
		this.ContentPanel.SuspendLayout();
		this.SuspendLayout();

		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(565, 262);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.Name = "SelectListViewForm";
		this.Text = "SelectListViewForm";

		this.ContentPanel.ResumeLayout(false);
		this.ContentPanel.PerformLayout();
		this.ResumeLayout(false);
	}
}
