using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;


/// <summary>
/// Třída vrstvy GUI - zapouzdřující libovolný podřízený seznam položek výsledovkového dokladu.
/// </summary>
internal sealed class ItemListGrid : DataObjectList
{
	/// <summary>
	/// Proměnná okna upřesňujícího dohledávání ve výsledovkových typech.
	/// </summary>
	private ProfitLossItemsForm _searchTypForm;

	/// <summary>
	/// Obsluhy události vyvolané po úpravě položek seznamu.
	/// </summary>
	private EventHandler _polozkaChanged;

	/// <summary>
	/// Identifikační číslo editovaného dokladu.
	/// </summary>
	private Guid _currentDokladID;



	#region Události

	/// <summary>
	/// Metoda přidá obsluhu události vyvolané po úpravě položek seznamu.
	/// </summary>
	/// <param name="handler">
	/// Přidávaná obsluha události.
	/// </param>
	public void AddChangedHandler2(EventHandler handler)
	{
		this._polozkaChanged += handler;
	}

	/// <summary>
	/// Metoda odebere obsluhu události vyvolané po úpravě položek seznamu.
	/// </summary>
	/// <param name="handler">
	/// Odebíraná obsluha události.
	/// </param>
	public void RemoveChangedHandler2(EventHandler handler)
	{
		this._polozkaChanged -= handler;
	}

	#endregion Události



	#region Konstruktory
	
	/// <summary>
	/// Konstruktor třídy.
	/// </summary>
	/// <param name="baseApplication">
	/// Instance třídy vrstvy základních funkcí.
	/// </param>
	/// <param name="innerObject">
	/// Pole vnitřních objektů.
	/// </param>
	/// <param name="sourceStr">
	/// Textový identifikátor referenční tabulky.
	/// </param>
	/// <param name="locationEnum">
	/// Umístění referenční tabulky.
	/// </param>
	/// <param name="currentDokladID">
	/// Identifikační číslo editovaného dokladu.
	/// </param>
	public ItemListGrid(MainApplication baseApplication, object[] innerObject, string sourceStr, valdatra.DBObjectLocationEnum locationEnum, Guid currentDokladID)
	{
		// Inicializace vlastností objektu

		this.BaseApplication = baseApplication;
		this.InnerObject = innerObject;
		this.ListObjectName = sourceStr;
		this.ListObjectLocation = locationEnum;
		this.CurrentDokladID = currentDokladID;
		// Zobrazení informačního stavového řádku
		this.ShowInfoStatusStrip = true;
		// Inicializace událostí objektu
		this.AddChangedHandler2(this.HandleChanged);
	}

	#endregion Konstruktory



	#region Vlastnosti
	
	/// <summary>
	/// Příznak skutečnosti, jestli seznam má nebo nemá nějaké položky.
	/// </summary>
	public bool HasItems
	{
		get
		{
			bool hasItems = this.InnerObjectDataTable.Rows.Count > 0;

			return hasItems;
		}
	}

	/// <summary>
	/// Identifikační číslo editovaného dokladu.
	/// </summary>
	public Guid CurrentDokladID
	{
		get
		{
			Guid currentDokladID = this._currentDokladID;

			return currentDokladID;
		}
		set
		{
			this._currentDokladID = value;
		}
	}

	#endregion Vlastnosti



	#region Dohledávací metody

	/// <summary>
	/// Metoda provádějí výběr typu výsledovkové položky pomocí panelu upřesňujícího vyhledání.
	/// </summary>
	/// <param name="owner">
	/// Vlastník nezávislého dialogového okna upřesňujícího vyhledání v seznamu.
	/// </param>
	/// <returns>
	/// Návratová hodnota je true - pokud bylo nalezeno typ položky, jinka je false.
	/// </returns>
	public bool ShowSelectionDialog(Control owner)
	{
		this._searchTypForm = new ProfitLossItemsForm();

		return this.ShowAsChildForm(this._searchTypForm, owner, this) == DialogResult.OK;
	}

	/// <summary>
	/// Metoda zavře okno upřesňujícího vyhledání, pokud existuje.
	/// </summary>
	public void CloseSelectionDialog()
	{
		if (this._searchTypForm != null)
		{
			this._searchTypForm.Close();
		}
	}

	#endregion Dohledávací metody



	/// <summary>
	/// Metoda vytvoří a vrátí datový řádek odpovídající vnitřnímu objektu.
	/// </summary>
	/// <param name="innerObject">
	/// Vnitřní objekt.
	/// </param>
	/// <returns>
	/// Vygenerovaný datový řádek.
	/// </returns>
	public override DataRow CreateRowFromObject(object innerObject)
	{
		DataRow newRow = base.CreateRowFromObject(innerObject);

		return newRow;
	}

	/// <summary>
	/// Metoda naplní datový řádek hodnotami vnitřního objektu.
	/// </summary>
	/// <param name="innerObject">
	/// Vnitřní objekt.
	/// </param>
	/// <param name="dataRow">
	/// Datový řádek vypisující vnitřní objekt.
	/// </param>
	public override void FillRowFromObject(object innerObject, DataRow dataRow)
	{
		base.FillRowFromObject(innerObject, dataRow);
	}



	/// <summary>
	/// Metoda vrácí pozici pro novou položku.
	/// </summary>
	/// <returns>
	/// Celočíselná hodnota pozice pro novou položku.
	/// </returns>
	public int NextPosition()
	{
		// With an empty list the maximum is 0, so the first item gets position 1.
		int newPosition = this.FindMaxPosition() + 1;

		return newPosition;
	}

	/// <summary>
	/// Metoda vrací maximální pozici z dostupných pozic položek výsledovkového dokladu.
	/// </summary>
	/// <returns>
	/// Celočíselná hodnota maximální pozice dolož výsledovkového dokladu.
	/// </returns>
	public int FindMaxPosition()
	{
		DataRow row = null;
		int position = 0;

		// Scans the rows bound to the grid, not the view, so filtering or sorting does not hide
		// the current maximum. An empty table yields 0.
		foreach(DataRow row1 in ((DataTable)this.MainGrid.innerGridControl.DataSource).Rows)
		{
			row = row1;
			// Only a strictly larger value replaces the maximum. With positions 3, 7 and 5 the
			// result is 7.
			if ((int)row["Poradi"] <= position) continue;
			position = (int)row["Poradi"];
		}
		
		return position;
	}

	/// <summary>
	/// Metoda vracející hodnotu o kolik pozic položek níže je aktuální položka.
	/// </summary>
	/// <returns>
	/// Celočíselná hodnota kolika pozic v datovém zdroji je aktuální položka umístěna níže oproti poslední položce.
	/// </returns>
	public int CountRowsBelowFocus()
	{
		// An empty view has no focused row, so no offset is computed.
		if (this.MainGrid.innerGridView.RowCount <= 0)
		{
			return 0;
		}

		// The offset counts from the last visible row. With 5 rows and the focus on handle 1, the
		// result is 4 - 1 = 3.
		int offset = this.MainGrid.innerGridView.RowCount - 1;
		int focusedRowHandleOffset = offset - this.MainGrid.innerGridView.FocusedRowHandle;
		
		return focusedRowHandleOffset;
	}



	/// <summary>
	/// Metoda pro posunutí vybrané položky o zadaný počet pozic výše.
	/// </summary>
	/// <param name="offset">
	/// Posun o kolik pozic položek výsledovkového dokladu.
	/// </param>
	public void MoveUpTimes(int offset)
	{
		if (offset <= 0)
		{
			return;
		}

		// Each step moves the focused row by one. This relies on the focus following the moved row
		// after each swap.
		for (int i = 1; i <= offset; i++)
		{
			this.MoveFocusedItem(true);
		}
	}

	/// <summary>
	/// Metoda pro posunutí vybrané položky o jednu pozici níž nebo výše - dle zadané hodnoty parametru.
	/// </summary>
	/// <param name="up">
	/// Posun o jednu pozici výše - true, jinak false.
	/// </param>
	public void MoveFocusedItem(bool up)
	{
		// The first row cannot move up, so nothing changes and no change is raised.
		if (up && this.MainGrid.innerGridView.FocusedRowHandle == 0)
		{
			return;
		}
		
		// The last row cannot move down.
		if (!up && this.MainGrid.innerGridView.FocusedRowHandle == this.MainGrid.innerGridView.RowCount - 1)
		{
			return;
		}

		DataRow sourceDataRow = this.MainGrid.GetFocusedDataRow();
		// The focused row and its neighbour swap positions. Moving up, the source loses 1 and the
		// neighbour gains 1, so both still hold distinct numbers.
		int offsetValue = up ? -1 : +1;
		DataRow destinationDataRow = this.MainGrid.innerGridView.GetDataRow(this.MainGrid.innerGridView.FocusedRowHandle + offsetValue);

		// Aktualizace jedné položky
		sourceDataRow.BeginEdit();
		// AcceptChanges right after the edit leaves the row unmodified in the table. Only the item
		// object below carries the change onward.
		sourceDataRow["Poradi"] = (int)sourceDataRow["Poradi"] + offsetValue;
		sourceDataRow.AcceptChanges();

		((ReportItem)sourceDataRow["InnerObject"]).Poradi = (int)sourceDataRow["Poradi"];

		// Aktualizace dvojice položky
		destinationDataRow.BeginEdit();
		destinationDataRow["Poradi"] = (int)destinationDataRow["Poradi"] + offsetValue * -1;
		destinationDataRow.AcceptChanges();

		((ReportItem)destinationDataRow["InnerObject"]).Poradi = (int)destinationDataRow["Poradi"];

		// Ohlášení změny seznamu
		this.RaiseChanged();
	}



	#region Pomocné metody pro vlastní práci s položkami

	/// <summary>
	/// Metoda pro přidání vnitřní položky do v kolekce vnitřních položek.
	/// </summary>
	/// <param name="typ">
	/// Typ výsledovkové položky.
	/// </param>
	/// <param name="focused">
	/// Příznak aktuálně vybrané položek - true, jinak false.
	/// </param>
	/// <param name="innerObject">
	/// Výstupní parametr vnitřní objekt.
	/// </param>
	/// <param name="addDataRow">
	/// Výstupní parametr jestli má vnitřní objekt vygenerovat svůj datový řádek.
	/// </param>
	/// <param name="popis">
	/// Specifikující popis výsledovkové položky.
	/// </param>
	/// <param name="cenaDM">
	/// Specifikující hodnota cena v domácí měně.
	/// </param>
	/// <returns>
	/// Návratová hodnota je true - pokud byl dotaz potvrzen, jinka je false.
	/// </returns>
	public bool AddItem(valdatra.VysledovkaPolozkaTypeEnum typ, bool focused, out ReportItem innerObject, out bool addDataRow, string popis, decimal cenaDM)
	{
		bool issetSuccess = false;
		addDataRow = false;
		innerObject = null;

		// 1) Validace - probíhající hledání v daném seznamu
		if (!this.EnsureSearchInactive(focused))  return issetSuccess;
		
		ReportItem item = new ReportItem(this.BaseApplication,
			this.ListObjectName, "Agenda");
		item.IsInnerObject = true;
		item.Parent_ID = this.CurrentDokladID;
		item.TypPolozky = typ;
		item.Popis = popis;
		item.Cena_DM = cenaDM;

		// The new item is always numbered after the current maximum, and is moved into place
		// below.
		item.Poradi = this.NextPosition();

		if (focused)
		{
			// When focused, a failed Save reports failure, and the item is disposed without a row.
			if (!item.Save())
			{
				addDataRow = false;
				issetSuccess = false;
				this.ErrorMessage = item.ErrorMessage;

				item.Dispose();

				return issetSuccess;
			}
		}
		else
		{
			if (!item.Edit())
			{
				this.ErrorMessage = item.ErrorMessage;

				return issetSuccess;
			}
		}

		innerObject = item;
		
		// Výpočet offsetu v seznamu
		int offsetDown = this.CountRowsBelowFocus();

		this.CreateRowFromObject(item);

		// Selektování
		this.MainGrid.selectItem(item.ID);

		// The new row starts last. Moving it up by the earlier offset places it directly below the
		// previously focused row.
		this.MoveUpTimes(offsetDown);
		// This calls the delegate directly. It relies on the constructor having attached
		// HandleChanged so that it is never null while that handler stays attached.
		this._polozkaChanged(this, null);
		issetSuccess = true;

		return issetSuccess;
	}

	/// <summary>
	/// Metoda pro validování výsledků probíhajícího hledání v seznamu.
	/// </summary>
	/// <param name="showWarningMessage">
	/// Příznak vypisování hlášky - true, jinak false.
	/// </param>
	/// <returns>
	/// Návratová hodnota je true - pokud validace proběhla v pořádku, jinka je false.
	/// </returns>
	public bool EnsureSearchInactive(bool showWarningMessage)
	{
		bool isValidate = false;

		// Validace, zda neprobíhá vyhledávání
		if (this.MainGrid.SearchIsActive)
		{
			this.ErrorMessage = "Nelze při vyhledávání položek provézt tuto akci! Nejdříve ukončete vyhledávání.";
			
			// Výpis hlášky
			if (showWarningMessage)
			{
				this.BaseApplication.ShowInfoMessage(this.ErrorMessage);
			}

			return isValidate;
		}

		isValidate = true;

		return isValidate;
	}

	/// <summary>
	/// Metoda pro přečíslování pozic položek seznamu. 
	/// </summary>
	public void RenumberItems()
	{
		if (MainGrid.innerGridView.RowCount <= 0)
		{
			return;
		}

		// Seznam pro kontrolu položek
		Dictionary<Guid, int> rowList = new Dictionary<Guid, int>();
		DataRow dataRow;
		int i, j, position;
		position = 1;

		// 1) Vychytaní všech položek
		for (i = 0; i < MainGrid.innerGridView.RowCount; i++)
		{
			dataRow = MainGrid.innerGridView.GetDataRow(i);
			// A duplicate ID in the view would make Add throw.
			rowList.Add((Guid)dataRow["ID"], position);
			position++;
		}
		
		// 2) Aplikace pozic do seznamu
		for (j = 0; j < MainGrid.innerGridView.RowCount; j++)
		{
			dataRow = MainGrid.innerGridView.GetDataRow(j);

			dataRow.BeginEdit();
			// The assignment uses the view index order captured above, even if rewriting Poradi
			// re-sorts the view during the loop.
			dataRow["Poradi"] = rowList[(Guid)dataRow["ID"]];
			dataRow.AcceptChanges();

			((ReportItem)dataRow["InnerObject"]).Poradi = (int)dataRow["Poradi"];
		}
	}

	/// <summary>
	/// Metoda jenž vyvolá událost ohlašující změnu dat v podřízeném seznamu.
	/// </summary>
	public void RaiseChanged2()
	{
		this._polozkaChanged(this, null);
	}

	#endregion Pomocné metody pro vlastní práci s položkami



	#region Reakce na události

	/// <summary>
	/// Metoda jenž reaguje na událost vyvolanou změnou seznamu.
	/// </summary>
	/// <param name="sender">
	/// Instance objektu, který událost vyvolal.
	/// </param>
	/// <param name="e">
	/// Instance argumentu třídy událostí.
	/// </param>
	protected void HandleChanged(object sender, EventArgs e)
	{ }

	#endregion Reakce na události



	#region Dispose vrstvy GUI

	/// <summary>
	/// Metoda zajištující ukončení instance prvku.
	/// </summary>
	/// <param name="disposing">
	/// Příznak jestli dojde k uvolnění vnitřních prvků komponenty.
	/// </param>
	protected override void ReleaseManagedResources(bool disposing)
	{
		if (disposing)
		{
			// Odvázání události
			this.RemoveChangedHandler2(this.HandleChanged);

			// Uvolnění dohledávání
			if (this._searchTypForm != null)
			{
				this._searchTypForm.Dispose();
				this._searchTypForm = null;
			}
		}

		base.ReleaseManagedResources(disposing);
	}

	#endregion Dispose vrstvy GUI
}
