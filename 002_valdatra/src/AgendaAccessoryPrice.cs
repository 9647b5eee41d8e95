using System;
using System.Windows.Forms;
using DevExpress.Xpo;
using valdatra;

/// <summary>
/// One row of a price list item's price history (table CenikovaCenaHistorie, which PriceHistory
/// maps for the history list); PriceListItem writes it when the item's prices are saved.
/// </summary>
internal sealed class AgendaAccessoryPrice : BusinessObject
{
	#region Lokální proměnné

	/// <summary>
	/// Identifikační hodnota nadřízeného objektu.
	/// </summary>
	private Guid _parentID;

	/// <summary>
	/// Nákupní cena bez DPH.
	/// </summary>
	private decimal _nakupniCenaBDPH;

	/// <summary>
	/// Prodejní cena bez DPH.
	/// </summary>
	private decimal _prodejniCenaBDPH;

	/// <summary>
	/// Prodejní cena s DPH.
	/// </summary>
	private decimal _prodejniCenaSDPH;

	/// <summary>
	/// Datum.
	/// </summary>
	private DateTime _datum;

	#endregion Lokální proměnné



	#region Konstruktory

	/// <summary>
	/// Konstruktor třídy.
	/// </summary>
	/// <param name="baseApplication">
	/// Instance třídy vrstvy základních funkcí.
	/// </param>
	/// <param name="parentID">
	/// Nadřízený identifikátor.
	/// </param>
	public AgendaAccessoryPrice(MainApplication baseApplication, Guid parentID)
	{
		// Inicializace vlastností objektu
		this.BaseApplication = baseApplication;
		this.ObjectLocation = valdatra.DBObjectLocationEnum.Agenda;
		this.ObjectName = "CenikovaCenaHistorie";
		this.ModuleCaption = "Agenda - Příslušenství";
		this.HasAccessRights = false;

		// Inicializace vlastnosti nadřízeného objektu
		this.Parent_ID = parentID;
		// Passing false initialises state as an existing object rather than a new one.
		this.Initialize(false);
	}

	#endregion Konstruktory



	#region Vlastnosti

	/// <summary>
	/// Identifikátor nadřízeného objektu.
	/// </summary>
	[Persisted]
	public Guid Parent_ID
	{
		get
		{
			Guid parentID = this._parentID;

			return parentID;
		}
		set
		{
			this._parentID = value;
		}
	}

	/// <summary>
	/// Netto cena vstupní
	/// </summary>
	[Persisted]
	public decimal NakupniCenaBDPH
	{
		get
		{
			decimal nakupniCenaBDPH = this._nakupniCenaBDPH;

			return nakupniCenaBDPH;
		}
		set
		{
			this._nakupniCenaBDPH = value;
		}
	}

	/// <summary>
	/// Netto cena výstupní
	/// </summary>
	[Persisted]
	public decimal ProdejniCenaBDPH
	{
		get
		{
			decimal prodejniCenaBDPH = this._prodejniCenaBDPH;

			return prodejniCenaBDPH;
		}
		set
		{
			this._prodejniCenaBDPH = value;
		}
	}

	/// <summary>
	/// Brutto cena výstupní
	/// </summary>
	[Persisted]
	public decimal ProdejniCenaSDPH
	{
		get
		{
			decimal prodejniCenaSDPH = this._prodejniCenaSDPH;

			return prodejniCenaSDPH;
		}
		set
		{
			this._prodejniCenaSDPH = value;
		}
	}

	/// <summary>
	/// Datum, kdy akce proběhla
	/// </summary>
	[Persisted]
	public DateTime Datum
	{
		get
		{
			DateTime datum = this._datum;

			return datum;
		}
		set
		{
			this._datum = value;
		}
	}

	#endregion Vlastnosti



	#region Metody obsluhy běhového cyklu objektu

	/// <summary>
	/// Metoda pro uložení dat objektu.
	/// </summary>
	/// <returns>
	/// Návratová hodnota je true - pokud byl objekt uložen, jinka je false.
	/// </returns>
	public override bool Edit()
	{
		bool isSaved = false;
		
		// 1) Ukládání objektu z předka
		if (!base.Edit())
		{
			return isSaved;
		}
		
		// 2) Zobrazení editačního okna
		isSaved = this.ShowEditForm();

		return isSaved;
	}

	/// <summary>
	/// Metoda pro uložení dat objektu.
	/// </summary>
	/// <param name="primaryKeyID">
	/// Explicitně zadaný primární klíč ukládané instance objektu.
	/// </param>
	/// <returns>
	/// Návratová hodnota je true - pokud byl objekt uložen, jinka je false.
	/// </returns>
	public override bool Edit(Guid primaryKeyID)
	{
		bool isSaved = false;
		
		// 1) Ukládání objektu z předka
		if (!base.Edit(primaryKeyID))
		{
			return isSaved;
		}
		
		// 2) Načtení objektu
		if (!this.LoadRecord(primaryKeyID))
		{
			this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
			return isSaved;
		}

		isSaved = this.ShowEditForm();

		return isSaved;
	}

	/// <summary>
	/// Metoda pro vložení objektu jako nové instance podle zadaného primárního klíče.
	/// </summary>
	/// <param name="primaryKeyID">
	/// Explicitně zadaný primární klíč zdrojového objektu.
	/// </param>
	/// <returns>
	/// Návratová hodnota je true - pokud byl objekt vložen, jinka je false.
	/// </returns>
	public override bool Create(Guid primaryKeyID)
	{
		bool isInserted = false;

		if (!base.Create(primaryKeyID))
		{
			return isInserted;
		}

		// The source record is loaded, then marked new and reinitialised, so confirming the form
		// creates a copy rather than changing the source.
		if (!this.LoadRecord(primaryKeyID))
		{
			this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
			return isInserted;
		}

		this.IsNew = true;
		this.Initialize(true);
		isInserted = this.ShowEditForm();

		return isInserted;
	}

	/// <summary>
	/// Metoda pro načtení objekut z datových úložišť DB.
	/// </summary>
	/// <param name="primaryKeyID">
	/// Explicitně zadaný primární klíč načítaného objektu.
	/// </param>
	/// <returns>
	/// Návratova hodnota je true - pokud proběhlo načtení objektu, jinka je false.
	/// </returns>
	public override bool LoadRecord(Guid primaryKeyID)
	{
		bool isLoaded = false;
		
		if (!base.LoadRecord(primaryKeyID))
		{
			return isLoaded;
		}
		
		// Base loading alone is not enough. LoadObject fills this instance's persisted fields.
		if (!this.LoadObject(primaryKeyID, this))
		{
			return isLoaded;
		}

		isLoaded = true;

		return isLoaded;
	}

	/// <summary>
	/// Metoda pro vložení dat objektu.
	/// </summary>
	/// <returns>
	/// Návratová hodnota je true - pokud byl objekt vložen, jinka je false.
	/// </returns>
	public override bool Save()
	{
		bool isInserted = false;

		if (!base.Save())
		{
			return isInserted;
		}

		// Insert succeeds only if both the base step and InsertObject succeed.
		if (!this.SaveObject(this))
		{
			return isInserted;
		}

		isInserted = true;

		return isInserted;
	}

	/// <summary>
	/// Metoda pro uložení nebo aktualizaci dat objektu podle zadaného primárního klíče.
	/// </summary>
	/// <param name="primaryKeyID">
	/// Explicitně zadaný primární klíč objektu.
	/// </param>
	/// <param name="update">
	/// Příznak předávaný předkovi.
	/// </param>
	/// <returns>
	/// Návratová hodnota je true - pokud byl objekt uložen, jinka je false.
	/// </returns>
	public override bool Delete(Guid primaryKeyID, bool update)
	{
		bool isSaved = false;

		if (!base.Delete(primaryKeyID, update))
		{
			return isSaved;
		}

		// The stored record is reloaded before the update, so the update writes the loaded values
		// under the given key.
		if (!this.LoadRecord(primaryKeyID))
		{
			this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
			return isSaved;
		}

		isSaved = this.DeleteObject(primaryKeyID, this);

		return isSaved;
	}
	
	/// <summary>
	/// Metoda pro úpravu dat objektu ve formě jeho dialogového okna.
	/// </summary>
	/// <returns>
	/// Návratová hodnota je true - pokud bylo okno potvrzeno, jinka je false.
	/// </returns>
	public override bool ShowEditForm()
	{
		bool isSaved = false;

		if (!base.ShowEditForm())
		{
			return isSaved;
		}

		// Refrence na okno
		using (CaptionedForm form = new CaptionedForm())
		{
			form.BaseObject = this;
			
			// Only an OK result counts as saved. Closing or cancelling returns false.
			if (form.ShowDialog() == DialogResult.OK)
			{
				isSaved = true;
			}
		}

		// The lock is released whatever the dialog result.
		this.ReleaseLock();
		return isSaved;
	}

	/// <summary>
	/// Metoda jenž nastaví výchozí hodnoty z parametru: newInstance.
	/// </summary>
	/// <param name="newInstance">
	/// Příznak jestli jde o novou instanci objektu.
	/// </param>
	/// <returns>
	/// Návratová hodnota je vždy true.
	/// </returns>
	protected override bool Initialize(bool newInstance)
	{
		// The base result is ignored, so this method always returns true.
		base.Initialize(newInstance);

		return true;
	}

	/// <summary>
	/// Metoda jenž nastaví základní výchozí hodnoty objektu.
	/// </summary>
	/// <returns>
	/// Návratová hodnota je true - pokud je výchozí hodnoty objektu nastaveny, jinka je false.
	/// </returns>
	protected override bool Validate()
	{
		bool isSeted = false;

		if (!base.Validate())
		{
			return isSeted;
		}
	
		isSeted = true;
		
		return isSeted;
	}

	/// <summary>
	/// Metoda zajištující dealokaci instance vnitřních komponent objektu.
	/// </summary>
	/// <param name="disposing">
	/// Výchozí parametr jenž indikuje jestli při destruktoru má dojít i k odstranění instancí komponent objektu.
	/// </param>
	protected override void ReleaseResources(bool disposing)
	{
		base.ReleaseResources(disposing);
	}

	#endregion Metody obsluhy běhového cyklu objektu
}
