/*
 * Defines an XPO mapping for a bank-account table and a business object that carries the settings
 * of one mass change over document items: the change value, the change and option types, three VAT
 * rates and the items editor. Each public operation first calls its base method and stops as soon
 * as that returns false. The edit, create and delete paths load the stored record by ID before
 * they show the modal MassChangeForm or delete the object. Validate zeroes the change value for a
 * reset unless the change is a VAT-rate change.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Xpo;
using valdatra;

/// <summary>
/// The Persistent attribute maps this class to the "BankovniUcet" table; XPLiteObject adds no
/// optimistic-locking or deferred-deletion columns.
/// </summary>
[Persistent("BankovniUcet")]
internal sealed class BankAccount2 : XPLiteObject
{
	Guid _ID;
	/// <summary>
	/// Key marks Id as the primary key, and the setter goes through SetPropertyValue so XPO records
	/// the change.
	/// </summary>
	[Key]
	public Guid Id
	{
		get { return _ID; }
		set { SetPropertyValue("ID", ref _ID, value); }
	}

	string _Nazev;
	public string Nazev { get { return _Nazev; } set { SetPropertyValue("Nazev", ref _Nazev, value); } }

	string _CisloUctu;
	public string CisloUctu { get { return _CisloUctu; } set { SetPropertyValue("CisloUctu", ref _CisloUctu, value); } }

	string _KodBanky;
	public string KodBanky { get { return _KodBanky; } set { SetPropertyValue("KodBanky", ref _KodBanky, value); } }

	string _IBAN;
	public string IBAN { get { return _IBAN; } set { SetPropertyValue("IBAN", ref _IBAN, value); } }

	string _SWIFT;
	public string SWIFT { get { return _SWIFT; } set { SetPropertyValue("SWIFT", ref _SWIFT, value); } }
}


internal sealed class MassChangeItem : BusinessObject
{
    #region properties
    decimal _ChangeValue;
    public decimal ChangeValue { get { return _ChangeValue; } set { _ChangeValue = value; } }

    ObjRalsalioPopPolozkaMassChangesTypeEnum _ChangesType;
    public ObjRalsalioPopPolozkaMassChangesTypeEnum ChangesType { get { return _ChangesType; } set { _ChangesType = value; } }

    OptionsMassChangesObjRalsalioPopDokladTypeEnum _OptionsType;
    public OptionsMassChangesObjRalsalioPopDokladTypeEnum OptionsType { get { return _OptionsType; } set { _OptionsType = value; } }

	SearchOptions _ConfigJineUdaje;
    public SearchOptions ConfigJineUdaje { get { return _ConfigJineUdaje; } set { _ConfigJineUdaje = value; } }

    bool _UseTrackBar;
    public bool UseTrackBar { get { return _UseTrackBar; } set { _UseTrackBar = value; } }

	decimal _SazbaDPHSnizena;
	public decimal SazbaDPHSnizena { get { return _SazbaDPHSnizena; } set { _SazbaDPHSnizena = value; } }

	decimal _SazbaDPHZakladni;
    public decimal SazbaDPHZakladni { get { return _SazbaDPHZakladni; } set { _SazbaDPHZakladni = value; } }

    decimal _SazbaDPHDalsi1;
    public decimal SazbaDPHDalsi1 { get { return _SazbaDPHDalsi1; } set { _SazbaDPHDalsi1 = value; } }

    DocumentItemsEditor _PolozkyInnerList;
    public DocumentItemsEditor PolozkyInnerList { get { return _PolozkyInnerList; } set { _PolozkyInnerList = value; } }
    #endregion

    #region constructor
    /// <summary>
    /// Takes the VAT rates, change type, items editor and trackbar flag from the caller. It creates
    /// its own SearchOptions, which ReleaseResources disposes, and calls Initialize(false) so the
    /// key value is kept.
    /// </summary>
    public MassChangeItem(MainApplication aBaseApplication, decimal aSazbaDPHSnizena, decimal aSazbaDPHZakladni,decimal aSazbaDPHDalsi1, ObjRalsalioPopPolozkaMassChangesTypeEnum aChangesType, DocumentItemsEditor aPolozkyInnerList, bool aUseTrackBar)
    {
        BaseApplication = aBaseApplication;
        ObjectLocation = DBObjectLocationEnum.Agenda;
        ObjectName = "ObjRalsalioPopPolozkaMassChanges";
        ModuleCaption = "Hromadné změny hlavičkových údajů";
        HasAccessRights = false;
        SazbaDPHSnizena = aSazbaDPHSnizena;
        SazbaDPHZakladni = aSazbaDPHZakladni;
        SazbaDPHDalsi1 = aSazbaDPHDalsi1;
        ChangesType = aChangesType;
        PolozkyInnerList = aPolozkyInnerList;
        UseTrackBar = aUseTrackBar;
        ConfigJineUdaje = new SearchOptions(aBaseApplication);
        Initialize(false);
    }
    #endregion

    #region public methods
    public override bool Edit()
    {
        bool IsSuccessfull = false;
        // The base method's result gates the rest; on false the method returns false without
        // opening the form.
        if(!base.Edit())
            return IsSuccessfull;
        IsSuccessfull = ShowEditForm();
        return IsSuccessfull;
    }

    public override bool Edit(Guid aID)
    {
        bool IsSuccessfull = false;
        if(!base.Edit(aID))
            return IsSuccessfull;
        // On a failed load the user sees the text left in ErrorMessage, and no form is shown.
        if(!LoadRecord(aID))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return IsSuccessfull;
        }
        IsSuccessfull = ShowEditForm();
        return IsSuccessfull;
    }

    public override bool Create(Guid aID)
    {
        bool IsSuccessfull = false;
        if(!base.Create(aID))
            return IsSuccessfull;
        if(!LoadRecord(aID))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return IsSuccessfull;
        }
        // An existing record is loaded first and then flagged as new. Initialize runs with
        // aClearKeyValue true, so its values are kept while the key is reset.
        IsNew = true;
        Initialize(true);
        IsSuccessfull = ShowEditForm();
        return IsSuccessfull;
    }

    public override bool LoadRecord(Guid aID)
    {
        bool IsSuccessfull = false;
        if(!base.LoadRecord(aID))
            return IsSuccessfull;
		// LoadObject fills this instance's own fields from the record with the given ID.
		if(!LoadObject(aID, this))
			return IsSuccessfull;
        IsSuccessfull = true;
        return IsSuccessfull;
    }

    public override bool Save()
    {
		bool IsSuccessfull = false;
		if (!base.Save())
			return IsSuccessfull;
		// SaveObject writes this instance only after base.Save has succeeded.
		if (!SaveObject(this))
			return IsSuccessfull;
		IsSuccessfull = true;
		return IsSuccessfull;
    }

    /// <summary>
    /// This overload opens no dialog. It loads the record and deletes
    /// it straight back under the same ID.
    /// </summary>
    public override bool Delete(Guid aID, bool aOption)
    {
        bool IsSuccessfull = false;
        if(!base.Delete(aID, aOption))
            return IsSuccessfull;
        if(!LoadRecord(aID))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return IsSuccessfull;
        }
        IsSuccessfull = DeleteObject(aID, this);
        return IsSuccessfull;
    }

    public override bool ShowEditForm()
    {
        bool IsSuccessfull = false;
        if(!base.ShowEditForm())
            return IsSuccessfull;
        using(MassChangeForm form = new MassChangeForm())
        {
            form.BaseObject = this;
            // Only an OK result counts as success; closing the dialog any other way returns false.
            if(form.ShowDialog() == DialogResult.OK)
                IsSuccessfull = true;
        }
        // The lock is released after the dialog closes, whatever the result. It is not released
        // when base.ShowEditForm fails and the method returns early.
        ReleaseLock();
        return IsSuccessfull;
    }

	public bool EditAsInnerObject()
	{
		IsInnerObject = true;

		// CreateDataRow takes a collection, so this object is wrapped in a one-element array. The
		// row is built from its current values before the dialog opens.
		MassChangeItem[] p = { this };
		InnerObjectDataRow = CreateDataRow(p);

		bool IsSuccessfull = ShowEditForm();

		return IsSuccessfull;
	}
    #endregion

    #region protected methods
    protected override bool Initialize(bool aClearKeyValue)
    {
        bool IsSuccessfull = base.Initialize(aClearKeyValue);
        // Returns true whatever base.Initialize reported.
        IsSuccessfull = true;
        return IsSuccessfull;
    }

    protected override bool Validate()
    {
        bool IsSuccessfull = false;
        if(!base.Validate())
            return IsSuccessfull;
        // For example, with ChangesType other than ZmenaSazbyDPH, OptionsType Reset and
        // ChangeValue 15, the value becomes 0. For a VAT-rate change the value is kept.
        if (ChangesType != ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaSazbyDPH && OptionsType == OptionsMassChangesObjRalsalioPopDokladTypeEnum.Reset) ChangeValue = 0;
        IsSuccessfull = true;
        return IsSuccessfull;
    }

    protected override void ReleaseResources(bool aDisposing)
    {
        if(aDisposing)
        {
            // Disposes the SearchOptions created in the constructor, only on an explicit dispose
            // and before the base releases its own resources.
            ConfigJineUdaje.Dispose();
        }
        base.ReleaseResources(aDisposing);
    }
    #endregion
}
