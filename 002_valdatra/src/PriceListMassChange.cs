/*
 * Holds the settings for a mass change of price-list records: the target sheet IDs, the list form
 * it was started from, the selected record count, the change type, and many option fields, most
 * paired with a Boolean Use flag. The constructor sets the identity fields on the BusinessObject
 * base and calls Initialize(false). Edit(Guid), Create and Delete each pass their base check, then
 * call LoadRecord, which fills this instance through LoadObject, before acting. ShowEditForm
 * passes this instance to a modal PriceMassChangesEditor and then releases the lock. Initialize
 * creates the empty ID list and ReleaseResources(true) clears it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using valdatra;
using PluginContracts;

internal sealed class PriceListMassChange : BusinessObject
{
	/// <summary>
	/// Created empty by Initialize. ReleaseResources(true) clears it and sets it to null, so code
	/// that runs after that cleanup must allow for null.
	/// </summary>
	private List<Guid> _SheetIDsForChanges;
	/// <summary>
	/// Stored as the constructor receives it. Nothing in this class checks it for null.
	/// </summary>
	private ObjectListForm _CurrentBaseList;
	private CenikMassChangesTypeEnum _CenikMassChangesType;
	private Boolean _UseFilter;
	private String _FilterSettingsXMLString;
	/// <summary>
	/// Stored as passed to the constructor. It is not checked here for zero or negative values.
	/// </summary>
	private Int32 _SelectedRecordCount;
	private MassChangesSheetTypeEnum _MassChangesSheetType;
	/// <summary>
	/// Each Boolean Use field comes right before the value field or fields that share its name. The
	/// class stores the flag and the value independently, so a value can be set while its flag is
	/// false.
	/// </summary>
	private Boolean _UsePopis;
	private String _Popis;
	private Boolean _UseKatalog;
	private String _Katalog;
	private Boolean _UseCarovyKod;
	private String _CarovyKod;
	private Boolean _UsePLU;
	private String _PLU;
	private Boolean _UsePLURada;
	/// <summary>
	/// Stays Guid.Empty until it is assigned or loaded, like the other Guid fields.
	/// </summary>
	private Guid _PLURada_ID;
	private Boolean _UseZkratka;
	private String _Zkratka;
	private Boolean _UseTextMJ;
	private String _TextMJ;
	private Boolean _UseIdentifikatory;
	private String _Identifikatory;
	private Boolean _UseDostupnost;
	private String _Dostupnost;		
	private Boolean _UseMnozstviNaSklade;
	private Decimal _MnozstviNaSklade;	
	private Boolean _UseOnlyPrepocetCen;
	/// <summary>
	/// Together with OnlyPrepocetCenMenaKod this gives two fields for one option, both behind the
	/// single UseOnlyPrepocetCen flag.
	/// </summary>
	private PrepocetCenyMenaTypeEnum _OnlyPrepocetCenTypMeny;
	private String _OnlyPrepocetCenMenaKod;
	private Boolean _UsePevnaObchPrirazka;
	private Decimal _PevnaObchPrirazka;
	private Boolean _UsePevnaFinMarze;
	private Decimal _PevnaFinMarze;
	/// <summary>
	/// UseAutoPrepocet and AutoPrepocet are two separate Booleans: the first is the Use flag and
	/// the second is the value it pairs with.
	/// </summary>
	private Boolean _UseAutoPrepocet;
	private Boolean _AutoPrepocet;
	private Boolean _UseAutoPrepocetTyp;
	private AutoPrepocetCenikovaCenaTypeEnum _AutoPrepocetTyp;
	private Boolean _UseSazbaDPHProdej;
	private Decimal _SazbaDPHProdej;
	private Boolean _UseCenSkupina;
	private Guid _CenSkupina_ID;
	private Boolean _UseDalsiCiziMena;
	private String _DalsiCiziMenaKod;
	private Boolean _UseZmenaCeny;
	/// <summary>
	/// Initialize sets this to PouzeDomaciMena. It is the only option field given a value other
	/// than its type default.
	/// </summary>
	private PrepocetCenyMenaTypeEnum _ZmenaCenyTypMeny;
	private String _ZmenaCenyMenaKod;
	/// <summary>
	/// UsePreceneniCeny is the one flag for the next four fields: price kind, level ID, change type
	/// and change value.
	/// </summary>
	private Boolean _UsePreceneniCeny;
	private PrepocetDruhCenyTypeEnum _PreceneniDruhCeny;
	private Guid _PreceneniHladina_ID;
	private PrepocetTypZmenyTypeEnum _PreceneniCenyTypZmeny;
	private Decimal _PreceneniCenyHodnotaZmeny;
	private Boolean _UsePreceneniProdejniCenaTyp;
	private CenaTypeEnum _PreceneniProdejniCenaTyp;
	/// <summary>
	/// This single flag sits before two rounding fields, PreceneniZaokrouhleni and
	/// PreceneniCenyZaokrouhleni.
	/// </summary>
	private Boolean _UsePreceneniZaokrouhleni;
	private ZaokrouhleniTypeEnum _PreceneniZaokrouhleni;
	private ZaokrouhleniTypeEnum _PreceneniCenyZaokrouhleni;
	private Boolean _UsePreceneniPrepocitatOstatniMeny;
	/// <summary>
	/// Unlike most option fields, this one has no matching Use flag.
	/// </summary>
	private Boolean _NeprovadetPrepocet;

	/// <summary>
	/// The setter replaces the reference and does not copy it. Initialize and ReleaseResources both
	/// reassign it.
	/// </summary>
	public List<Guid> SheetIDsForChanges { get { return _SheetIDsForChanges; } set { _SheetIDsForChanges = value; } }
	public ObjectListForm CurrentBaseList { get { return _CurrentBaseList; } set { _CurrentBaseList = value; } }
	public CenikMassChangesTypeEnum CenikMassChangesType { get { return _CenikMassChangesType; } set { _CenikMassChangesType = value; } }
	public Boolean UseFilter { get { return _UseFilter; } set { _UseFilter = value; } }
	public String FilterSettingsXMLString { get { return _FilterSettingsXMLString; } set { _FilterSettingsXMLString = value; } }
	public Int32 SelectedRecordCount { get { return _SelectedRecordCount; } set { _SelectedRecordCount = value; } }
	public MassChangesSheetTypeEnum MassChangesSheetType { get { return _MassChangesSheetType; } set { _MassChangesSheetType = value; } }
	public Boolean UsePopis { get { return _UsePopis; } set { _UsePopis = value; } }
	public String Popis { get { return _Popis; } set { _Popis = value; } }
	public Boolean UseKatalog { get { return _UseKatalog; } set { _UseKatalog = value; } }
	public String Katalog { get { return _Katalog; } set { _Katalog = value; } }
	public Boolean UseCarovyKod { get { return _UseCarovyKod; } set { _UseCarovyKod = value; } }
	public String CarovyKod { get { return _CarovyKod; } set { _CarovyKod = value; } }
	public Boolean UsePLU { get { return _UsePLU; } set { _UsePLU = value; } }
	public String PLU { get { return _PLU; } set { _PLU = value; } }
	public Boolean UsePLURada { get { return _UsePLURada; } set { _UsePLURada = value; } }
	public Guid PLURada_ID { get { return _PLURada_ID; } set { _PLURada_ID = value; } }
	public Boolean UseZkratka { get { return _UseZkratka; } set { _UseZkratka = value; } }
	public String Zkratka { get { return _Zkratka; } set { _Zkratka = value; } }
	public Boolean UseTextMJ { get { return _UseTextMJ; } set { _UseTextMJ = value; } }
	public String TextMJ { get { return _TextMJ; } set { _TextMJ = value; } }
	public Boolean UseIdentifikatory { get { return _UseIdentifikatory; } set { _UseIdentifikatory = value; } }
	public String Identifikatory { get { return _Identifikatory; } set { _Identifikatory = value; } }
	public Boolean UseDostupnost { get { return _UseDostupnost; } set { _UseDostupnost = value; } }
	public String Dostupnost { get { return _Dostupnost; } set { _Dostupnost = value; } }
	public Boolean UseMnozstviNaSklade { get { return _UseMnozstviNaSklade; } set { _UseMnozstviNaSklade = value; } }
	public Decimal MnozstviNaSklade { get { return _MnozstviNaSklade; } set { _MnozstviNaSklade = value; } }
	public Boolean UseOnlyPrepocetCen { get { return _UseOnlyPrepocetCen; } set { _UseOnlyPrepocetCen = value; } }
	public PrepocetCenyMenaTypeEnum OnlyPrepocetCenTypMeny { get { return _OnlyPrepocetCenTypMeny; } set { _OnlyPrepocetCenTypMeny = value; } }
	public String OnlyPrepocetCenMenaKod { get { return _OnlyPrepocetCenMenaKod; } set { _OnlyPrepocetCenMenaKod = value; } }
	public Boolean UsePevnaObchPrirazka { get { return _UsePevnaObchPrirazka; } set { _UsePevnaObchPrirazka = value; } }
	public Decimal PevnaObchPrirazka { get { return _PevnaObchPrirazka; } set { _PevnaObchPrirazka = value; } }
	public Boolean UsePevnaFinMarze { get { return _UsePevnaFinMarze; } set { _UsePevnaFinMarze = value; } }
	public Decimal PevnaFinMarze { get { return _PevnaFinMarze; } set { _PevnaFinMarze = value; } }
	public Boolean UseAutoPrepocet { get { return _UseAutoPrepocet; } set { _UseAutoPrepocet = value; } }
	public Boolean AutoPrepocet { get { return _AutoPrepocet; } set { _AutoPrepocet = value; } }
	public Boolean UseAutoPrepocetTyp { get { return _UseAutoPrepocetTyp; } set { _UseAutoPrepocetTyp = value; } }
	public AutoPrepocetCenikovaCenaTypeEnum AutoPrepocetTyp { get { return _AutoPrepocetTyp; } set { _AutoPrepocetTyp = value; } }
	public Boolean UseSazbaDPHProdej { get { return _UseSazbaDPHProdej; } set { _UseSazbaDPHProdej = value; } }
	public Decimal SazbaDPHProdej { get { return _SazbaDPHProdej; } set { _SazbaDPHProdej = value; } }
	public Boolean UseCenSkupina { get { return _UseCenSkupina; } set { _UseCenSkupina = value; } }
	public Guid CenSkupina_ID { get { return _CenSkupina_ID; } set { _CenSkupina_ID = value; } }
	public Boolean UseDalsiCiziMena { get { return _UseDalsiCiziMena; } set { _UseDalsiCiziMena = value; } }
	public String DalsiCiziMenaKod { get { return _DalsiCiziMenaKod; } set { _DalsiCiziMenaKod = value; } }
	public Boolean UseZmenaCeny { get { return _UseZmenaCeny; } set { _UseZmenaCeny = value; } }
	public PrepocetCenyMenaTypeEnum ZmenaCenyTypMeny { get { return _ZmenaCenyTypMeny; } set { _ZmenaCenyTypMeny = value; } }
	public String ZmenaCenyMenaKod { get { return _ZmenaCenyMenaKod; } set { _ZmenaCenyMenaKod = value; } }
	public Boolean UsePreceneniCeny { get { return _UsePreceneniCeny; } set { _UsePreceneniCeny = value; } }
	public PrepocetDruhCenyTypeEnum PreceneniDruhCeny { get { return _PreceneniDruhCeny; } set { _PreceneniDruhCeny = value; } }
	public Guid PreceneniHladina_ID { get { return _PreceneniHladina_ID; } set { _PreceneniHladina_ID = value; } }
	public PrepocetTypZmenyTypeEnum PreceneniCenyTypZmeny { get { return _PreceneniCenyTypZmeny; } set { _PreceneniCenyTypZmeny = value; } }
	public Decimal PreceneniCenyHodnotaZmeny { get { return _PreceneniCenyHodnotaZmeny; } set { _PreceneniCenyHodnotaZmeny = value; } }
	public Boolean UsePreceneniProdejniCenaTyp { get { return _UsePreceneniProdejniCenaTyp; } set { _UsePreceneniProdejniCenaTyp = value; } }
	public CenaTypeEnum PreceneniProdejniCenaTyp { get { return _PreceneniProdejniCenaTyp; } set { _PreceneniProdejniCenaTyp = value; } }


    public Boolean UsePreceneniZaokrouhleni { get { return _UsePreceneniZaokrouhleni; } set { _UsePreceneniZaokrouhleni = value; } }
	public ZaokrouhleniTypeEnum PreceneniZaokrouhleni { get { return _PreceneniZaokrouhleni; } set { _PreceneniZaokrouhleni = value; } }
	public ZaokrouhleniTypeEnum PreceneniCenyZaokrouhleni { get { return _PreceneniCenyZaokrouhleni; } set { _PreceneniCenyZaokrouhleni = value; } }
	public Boolean UsePreceneniPrepocitatOstatniMeny { get { return _UsePreceneniPrepocitatOstatniMeny; } set { _UsePreceneniPrepocitatOstatniMeny = value; } }
	public Boolean NeprovadetPrepocet { get { return _NeprovadetPrepocet; } set { _NeprovadetPrepocet = value; } }

	/// <summary>
	/// The identity fields are set before Initialize(false). That call creates the empty ID list
	/// and sets ZmenaCenyTypMeny, so the caller should assign those two only after construction.
	/// </summary>
	public PriceListMassChange(MainApplication pPluginApplication, ObjectListForm pCurrentBaseList, Int32 pSelectedRecordCount, CenikMassChangesTypeEnum pCenikMassChangesType)
	{
		BaseApplication = pPluginApplication;
		ObjectLocation = DBObjectLocationEnum.Agenda;
		ObjectName = "PKDloznikCenikModule";
		ModuleCaption = "Hromadné zadání/změna složené ceníkové ceny složka";
		HasAccessRights = false;
		CurrentBaseList = pCurrentBaseList;
		SelectedRecordCount = pSelectedRecordCount;
		CenikMassChangesType = pCenikMassChangesType;
		Initialize(false);
	}

	/// <summary>
	/// Edit() never runs LoadRecord. Only the base check guards the dialog.
	/// </summary>
	public override Boolean Edit()
	{
		Boolean result = false;
		if (!base.Edit()) { return result; }
		result = ShowEditForm();
		return result;
	}

	/// <summary>
	/// Loads the record by the session ID first. If loading fails, ErrorMessage is shown and the
	/// method returns false without opening the dialog.
	/// </summary>
	public override Boolean Edit(Guid pSessionID)
	{
		Boolean result = false;
		if (!base.Edit(pSessionID)) { return result; }
		if (!LoadRecord(pSessionID))
		{
			BaseApplication.ShowErrorMessage(ErrorMessage);
			return result;
		}
		result = ShowEditForm();
		return result;
	}

	/// <summary>
	/// The order matters: LoadRecord fills the fields, IsNew marks the object, and Initialize(true)
	/// then replaces the ID list and resets ZmenaCenyTypMeny. Those two values from the loaded
	/// record are lost, while all other loaded fields stay.
	/// </summary>
	public override Boolean Create(Guid pCheckKeyID)
	{
		Boolean result = false;
		if (!base.Create(pCheckKeyID)) { return result; }
		if (!LoadRecord(pCheckKeyID))
		{
			BaseApplication.ShowErrorMessage(ErrorMessage);
			return result;
		}
		IsNew = true;
		Initialize(true);
		result = ShowEditForm();
		return result;
	}

	/// <summary>
	/// Returns true only when both the base load and LoadObject succeed. No message is shown here;
	/// Edit(Guid), Create and Delete display ErrorMessage themselves.
	/// </summary>
	public override Boolean LoadRecord(Guid pCheckKeyID)
	{
		Boolean result = false;
		if (!base.LoadRecord(pCheckKeyID)) { return result; }
		if (!LoadObject(pCheckKeyID, this)) { return result; }
		result = true;
		return result;
	}

	/// <summary>
	/// Calls SaveObject on this instance only after the base check passes. Returns false if either
	/// step fails.
	/// </summary>
	public override Boolean Save()
	{
		Boolean result = false;
		if (!base.Save()) { return result; }
		if (!SaveObject(this)) { return result; }
		result = true;
		return result;
	}

	/// <summary>
	/// The record is loaded first, so a failed load shows ErrorMessage and nothing is deleted.
	/// Otherwise the result of DeleteObject is returned as is.
	/// </summary>
	public override Boolean Delete(Guid pCheckKeyID, Boolean pDeletingRight)
	{
		Boolean result = false;
		if (!base.Delete(pCheckKeyID, pDeletingRight)) { return result; }
		if (!LoadRecord(pCheckKeyID))
		{
			BaseApplication.ShowErrorMessage(ErrorMessage);
			return result;
		}
		result = DeleteObject(pCheckKeyID, this);
		return result;
	}

	/// <summary>
	/// Returns true only if the dialog closes with OK. Cancel or any other result leaves it false.
	/// </summary>
	public override Boolean ShowEditForm()
	{
		Boolean result = false;
		if (!base.ShowEditForm()) { return result; }
		// The using block disposes the form before ReleaseLock runs.
		using (PriceMassChangesEditor form = new PriceMassChangesEditor())
		{
			form.BaseObject = this;
			if (form.ShowDialog() == DialogResult.OK)
			{
				result = true;
			}
		}
		// Runs whether the dialog ended with OK or not. It is skipped only when the base check
		// returns early.
		ReleaseLock();
		return result;
	}

	/// <summary>
	/// pCallFrom is only passed on to the base. The method always returns true, whatever the base
	/// call returns.
	/// </summary>
	protected override Boolean Initialize(Boolean pCallFrom)
	{
		base.Initialize(pCallFrom);
		// A new list replaces the old reference. The previous list is not cleared, so anyone still
		// holding it keeps its contents.
		SheetIDsForChanges = new List<Guid>();
		ZmenaCenyTypMeny = PrepocetCenyMenaTypeEnum.PouzeDomaciMena;
		return true;
	}

	/// <summary>
	/// Adds no checks of its own, so the result depends only on the base validation.
	/// </summary>
	protected override Boolean Validate()
	{
		Boolean result = false;
		if (!base.Validate()) { return result; }
		result = true;
		return result;
	}

	protected override void ReleaseResources(Boolean pCallFrom)
	{
		// Only a true pCallFrom drops the ID list. With false the list stays as it is before the
		// base cleanup.
		if (pCallFrom)
		{
			if (SheetIDsForChanges != null)
			{
				// Clear comes before the null assignment so that any other holder of the same list
				// reference also sees it empty.
				SheetIDsForChanges.Clear();
				SheetIDsForChanges = null;
			}
		}
		base.ReleaseResources(pCallFrom);
	}
}
