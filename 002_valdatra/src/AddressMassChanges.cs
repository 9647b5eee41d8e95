/*
 * Holds the settings for a mass change over address records picked from a list form: the sheets to
 * change, whether a filter applies, and one flag and value pair per kind of change. The
 * constructor sets the object's identity and calls Initialize(false) for defaults. Each edit,
 * create, load, save and delete override first calls its base version and returns false if that
 * fails. Editing happens in a modal AddressMassChangesForm that receives this object.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

internal sealed class AddressMassChanges : BusinessObject
{
	/// <summary>
	/// Ids of the sheets the change applies to. Initialize replaces this with a new empty list, and
	/// ReleaseResources clears it and drops it.
	/// </summary>
	private List<Guid> sheetIdsForChanges;

	private ObjectListForm currentBaseList;

	private valdatra.AdresaMassChangesTypeEnum adresaMassChangesType;

	private bool useFilter;

	private string filterSettingsXmlString;

	/// <summary>
	/// The record count passed to the constructor; this class only stores it.
	/// </summary>
	private int selectedRecordCount;

	private valdatra.MassChangesSheetTypeEnum massChangesSheetType;

	/// <summary>
	/// Each Use flag pairs with the value field that follows it. This class only stores these
	/// pairs, so how they are applied depends on the code that reads the properties.
	/// </summary>
	private bool useCenHladina;

	private Guid cenHladinaId;

	private bool useKodAdresy;

	private string kodAdresy;

	private bool useKodAdresyRada;

	private Guid kodAdresyRadaId;

	private bool useFyzickaOsoba;

	private bool fyzickaOsoba;

	private bool useCategory;

	private bool useAddAdresaCategory;

	private bool useDeleteAdresaCategory;

	private bool useAdresaAddDeleteOtherCategory;

	/// <summary>
	/// Category ids kept as one string, used together with the add, delete and other-category flags
	/// above.
	/// </summary>
	private string categoryIds;

	private bool useDuvodGdpr;

	private bool useDuvodGdprObjectAdresa;

	private bool useDuvodGdprObjectKontakt;

	private bool useAutomatDuvodGdpr;

	private string duvodGdprSet;

	public AddressMassChanges(MainApplication application, ObjectListForm baseList, int recordCount, valdatra.AdresaMassChangesTypeEnum changesType)
	{
		BaseApplication = application;
		ObjectLocation = valdatra.DBObjectLocationEnum.Agenda;
		ObjectName = StringResources.hic(-1775985613);
		ModuleCaption = StringResources.hic(-1775985641);
		// Access rights are turned off for this object before Initialize runs.
		HasAccessRights = false;
		CurrentBaseList = baseList;
		SelectedRecordCount = recordCount;
		AdresaMassChangesType = changesType;
		// Defaults are set for an existing object, not a new one.
		Initialize(false);
	}

	public List<System.Guid> SheetIDsForChanges
	{
		get
		{
			return sheetIdsForChanges;
		}
		set
		{
			sheetIdsForChanges = value;
		}
	}

	public ObjectListForm CurrentBaseList
	{
		get
		{
			return currentBaseList;
		}
		set
		{
			currentBaseList = value;
		}
	}

	public valdatra.AdresaMassChangesTypeEnum AdresaMassChangesType
	{
		get
		{
			return adresaMassChangesType;
		}
		set
		{
			adresaMassChangesType = value;
		}
	}

	public bool UseFilter
	{
		get
		{
			return useFilter;
		}
		set
		{
			useFilter = value;
		}
	}

	public string FilterSettingsXMLString
	{
		get
		{
			return filterSettingsXmlString;
		}
		set
		{
			filterSettingsXmlString = value;
		}
	}

	public int SelectedRecordCount
	{
		get
		{
			return selectedRecordCount;
		}
		set
		{
			selectedRecordCount = value;
		}
	}

	public valdatra.MassChangesSheetTypeEnum MassChangesSheetType
	{
		get
		{
			return massChangesSheetType;
		}
		set
		{
			massChangesSheetType = value;
		}
	}

	public bool UseCenHladina
	{
		get
		{
			return useCenHladina;
		}
		set
		{
			useCenHladina = value;
		}
	}

	public Guid CenHladina_ID
	{
		get
		{
			return cenHladinaId;
		}
		set
		{
			cenHladinaId = value;
		}
	}

	public bool UseKodAdresy
	{
		get
		{
			return useKodAdresy;
		}
		set
		{
			useKodAdresy = value;
		}
	}

	public string KodAdresy
	{
		get
		{
			return kodAdresy;
		}
		set
		{
			kodAdresy = value;
		}
	}

	public bool UseKodAdresyRada
	{
		get
		{
			return useKodAdresyRada;
		}
		set
		{
			useKodAdresyRada = value;
		}
	}

	public Guid KodAdresyRada_ID
	{
		get
		{
			return kodAdresyRadaId;
		}
		set
		{
			kodAdresyRadaId = value;
		}
	}

	public bool UseFyzickaOsoba
	{
		get
		{
			return useFyzickaOsoba;
		}
		set
		{
			useFyzickaOsoba = value;
		}
	}

	public bool FyzickaOsoba
	{
		get
		{
			return fyzickaOsoba;
		}
		set
		{
			fyzickaOsoba = value;
		}
	}

	public bool UseCategory
	{
		get
		{
			return useCategory;
		}
		set
		{
			useCategory = value;
		}
	}

	public bool UseAddAdresaCategory
	{
		get
		{
			return useAddAdresaCategory;
		}
		set
		{
			useAddAdresaCategory = value;
		}
	}

	public bool UseDeleteAdresaCategory
	{
		get
		{
			return useDeleteAdresaCategory;
		}
		set
		{
			useDeleteAdresaCategory = value;
		}
	}

	public bool UseAdresaAddDeleteOtherCategory
	{
		get
		{
			return useAdresaAddDeleteOtherCategory;
		}
		set
		{
			useAdresaAddDeleteOtherCategory = value;
		}
	}

	public string Category_IDs
	{
		get
		{
			return categoryIds;
		}
		set
		{
			categoryIds = value;
		}
	}

	public bool UseDuvodGDPR
	{
		get
		{
			return useDuvodGdpr;
		}
		set
		{
			useDuvodGdpr = value;
		}
	}

	public bool UseDuvodGDPRObjectAdresa
	{
		get
		{
			return useDuvodGdprObjectAdresa;
		}
		set
		{
			useDuvodGdprObjectAdresa = value;
		}
	}

	public bool UseDuvodGDPRObjectKontakt
	{
		get
		{
			return useDuvodGdprObjectKontakt;
		}
		set
		{
			useDuvodGdprObjectKontakt = value;
		}
	}

	public bool UseAutomatDuvodGDPR
	{
		get
		{
			return useAutomatDuvodGdpr;
		}
		set
		{
			useAutomatDuvodGdpr = value;
		}
	}

	public string DuvodGDPRSet
	{
		get
		{
			return duvodGdprSet;
		}
		set
		{
			duvodGdprSet = value;
		}
	}

	public override bool Edit()
	{
		bool result = false;
		if (!base.Edit())
		{
			return result;
		}
		result = ShowEditForm();
		return result;
	}

	public override bool Edit(Guid id)
	{
		bool result = false;
		if (!base.Edit(id))
		{
			return result;
		}
		// If the id fails to load, ErrorMessage is shown and no form opens.
		if (!LoadRecord(id))
		{
			BaseApplication.ShowErrorMessage(ErrorMessage);
			return result;
		}
		result = ShowEditForm();
		return result;
	}

	public override bool Create(Guid id)
	{
		bool result = false;
		if (!base.Create(id))
		{
			return result;
		}
		if (!LoadRecord(id))
		{
			BaseApplication.ShowErrorMessage(ErrorMessage);
			return result;
		}
		// IsNew and Initialize(true) come after LoadRecord. As a result, the sheet list becomes a
		// new empty list and the three default flags are set to true again, replacing anything the
		// load put into them.
		IsNew = true;
		Initialize(true);
		result = ShowEditForm();
		return result;
	}

	public override bool LoadRecord(Guid id)
	{
		bool result = false;
		if (!base.LoadRecord(id))
		{
			return result;
		}
		// LoadObject fills this instance's members for the id. The result is true only when both
		// the base load and this load succeed.
		if (!this.LoadObject(id, this))
		{
			return result;
		}
		result = true;
		return result;
	}

	public override bool Save()
	{
		bool result = false;
		if (!base.Save())
		{
			return result;
		}
		if (!SaveObject(this))
		{
			return result;
		}
		result = true;
		return result;
	}

	public override bool Delete(Guid id, bool flag)
	{
		bool result = false;
		if (!base.Delete(id, flag))
		{
			return result;
		}
		// The record is loaded first, so a missing id is reported instead of being passed to
		// DeleteObject.
		if (!LoadRecord(id))
		{
			BaseApplication.ShowErrorMessage(ErrorMessage);
			return result;
		}
		result = DeleteObject(id, this);
		return result;
	}

	public override bool ShowEditForm()
	{
		bool result = false;
		if (!base.ShowEditForm())
		{
			return result;
		}
		using (AddressMassChangesForm form = new AddressMassChangesForm())
		{
			form.BaseObject = this;
			// Only OK counts as success; any other dialog result returns false.
			if (form.ShowDialog() == DialogResult.OK)
			{
				result = true;
			}
		}
		// The lock is released after the dialog closes, whatever its result. It is not released
		// when base.ShowEditForm fails, because that path returns earlier.
		ReleaseLock();
		return result;
	}

	protected override bool Initialize(bool isNew)
	{
		base.Initialize(isNew);
		// Defaults are a new empty sheet list, both GDPR target objects switched on, and
		// categories set to be added. The base result is ignored and true is always returned.
		SheetIDsForChanges = new List<Guid>();
		UseDuvodGDPRObjectAdresa = true;
		UseDuvodGDPRObjectKontakt = true;
		UseAddAdresaCategory = true;
		return true;
	}

	protected override bool Validate()
	{
		bool result = false;
		if (!base.Validate())
		{
			return result;
		}
		// Adds no checks of its own beyond the base ones.
		result = true;
		return result;
	}

	protected override void ReleaseResources(bool disposing)
	{
		// The list is cleared and dropped only when disposing is true, before the base releases
		// its own resources.
		if (disposing && SheetIDsForChanges != null)
		{
			SheetIDsForChanges.Clear();
			SheetIDsForChanges = null;
		}
		base.ReleaseResources(disposing);
	}
}
