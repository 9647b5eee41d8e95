/*
 * Represents a persisted record for the Agenda location with a name, a code, a VAT rate, fixed
 * markups, auto-recalculation settings and three groups of price type, rounding and optional
 * currency. Edit, Create and Delete by ID first fetch the record through LoadRecord, which reads
 * the stored values and then forces a zero rate and BezDPH price types when the current company's
 * PlatceDPH is false. Edit and Create then open a modal PriceItemPage bound to this object and
 * release the lock once the dialog closes. Save runs base.Save, then SaveObject, and Validate
 * requires a non-empty Nazev and a non-empty, unique Kod.
 */
using System;
using System.Data;
using System.Text;
using valdatra;

// Agenda

sealed class PriceItem2 : BusinessObject
{
    /// <summary>
    /// BaseApplication must be assigned before Initialize(false), because Initialize reads
    /// CurrentGlobalniNastaveni and CurrentFirma from it and would throw on a null application.
    /// </summary>
    public PriceItem2(MainApplication vApplication)
    {
        BaseApplication = vApplication;
        ObjectLocation = DBObjectLocationEnum.Agenda;
        
        ObjectName = StringResources.GetString(-1775901835);
        ModuleCaption = StringResources.GetString(-1776135765);
        HasAccessRights = false;
        
        Initialize(false);
    }

    #region public
    
    private string _Nazev;
    [LengthField(50)]
    [Persisted()]
    public string Nazev
    {
        get { return _Nazev; }
        set { _Nazev = value; }
    }

    private string _Kod;
    [LengthField(10)]
    [Persisted()]
    public string Kod
    {
        get { return _Kod; }
        set { _Kod = value; }
    }
    
    private Guid _PLURada_ID;
    [Persisted()]
    public Guid PLURada_ID
    {
        get { return _PLURada_ID; }
        set { _PLURada_ID = value; }
    }
    
    private bool _UseKatalogKodListu;
    [Persisted()]
    public bool UseKatalogKodListu
    {
        get { return _UseKatalogKodListu; }
        set { _UseKatalogKodListu = value; }
    }
    
    private string _TextMJ;
    [LengthField(10)]
    [Persisted()]
    public string TextMJ
    {
        get { return _TextMJ; }
        set { _TextMJ = value; }
    }
    
    private string _Identifikatory;
    [LengthField(0)]
    [Persisted()]
    public string Identifikatory
    {
        get { return _Identifikatory; }
        set { _Identifikatory = value; }
    }
    
    private string _Dostupnost;
    [LengthField(1)]
    [Persisted()]
    public string Dostupnost
    {
        get { return _Dostupnost; }
        set { _Dostupnost = value; }
    }
    
    /// <summary>
    /// Set to zero whenever the current company's PlatceDPH is false, both after loading and after
    /// initializing, so a stored or default rate never survives for such a company.
    /// </summary>
    private decimal _SazbaDPHProdej;
    [Persisted()]
    public decimal SazbaDPHProdej
    {
        get { return _SazbaDPHProdej; }
        set { _SazbaDPHProdej = value; }
    }
    
    private decimal _PevnaObchPrirazka;
    [Persisted()]
    public decimal PevnaObchPrirazka
    {
        get { return _PevnaObchPrirazka; }
        set { _PevnaObchPrirazka = value; }
    }

    private decimal _PevnaFinMarze;
    [Persisted()]
    public decimal PevnaFinMarze
    {
        get { return _PevnaFinMarze; }
        set { _PevnaFinMarze = value; }
    }
    
    private bool _AutoPrepocet;
    [Persisted()]
    public bool AutoPrepocet
    {
        get { return _AutoPrepocet; }
        set { _AutoPrepocet = value; }
    }
    
    private AutoPrepocetCenikovaCenaTypeEnum _AutoPrepocetTyp;
    [Persisted()]
    public valdatra.AutoPrepocetCenikovaCenaTypeEnum AutoPrepocetTyp
    {
        get { return _AutoPrepocetTyp; }
        set { _AutoPrepocetTyp = value; }
    }
    
    private Guid _CenSkupina_ID;
    [Persisted()]
    public Guid CenSkupina_ID
    {
        get { return _CenSkupina_ID; }
        set { _CenSkupina_ID = value; }
    }
    
    /// <summary>
    /// The backing field is named _PLUCenaTyp_0 while the property is ProdejniCenaTyp_0; the
    /// Persisted attribute sits on the property.
    /// </summary>
    private CenaTypeEnum _PLUCenaTyp_0;
    [Persisted()]
    public CenaTypeEnum ProdejniCenaTyp_0
    {
        get { return _PLUCenaTyp_0; }
        set { _PLUCenaTyp_0 = value; }
    }

    private ZaokrouhleniTypeEnum _Zaokrouhleni_0;
    [Persisted()]
    public ZaokrouhleniTypeEnum Zaokrouhleni_0
    {
        get { return _Zaokrouhleni_0; }
        set { _Zaokrouhleni_0 = value; }
    }

    /// <summary>
    /// UseMena_1, the three-character Mena_1, ProdejniCenaTyp_1 and Zaokrouhleni_1 form the second
    /// price group, and the _2 members repeat the pattern for the third.
    /// </summary>
    private bool _UseMena_1;
    [Persisted()]
    public bool UseMena_1
    {
        get { return _UseMena_1; }
        set { _UseMena_1 = value; }
    }
    
    private string _Mena_1;
    [LengthField(3)]
    [Persisted()]
    public string Mena_1
    {
        get { return _Mena_1; }
        set { _Mena_1 = value; }
    }
    
    private CenaTypeEnum _PLUCenaTyp_1;
    [Persisted()]
    public CenaTypeEnum ProdejniCenaTyp_1
    {
        get { return _PLUCenaTyp_1; }
        set { _PLUCenaTyp_1 = value; }
    }

    private ZaokrouhleniTypeEnum _Zaokrouhleni_1;
    [Persisted()]
    public ZaokrouhleniTypeEnum Zaokrouhleni_1
    {
        get { return _Zaokrouhleni_1; }
        set { _Zaokrouhleni_1 = value; }
    }

    private bool _UseMena_2;
    [Persisted()]
    public bool UseMena_2
    {
        get { return _UseMena_2; }
        set { _UseMena_2 = value; }
    }
    
    private string _Mena_2;
    [LengthField(3)]
    [Persisted()]
    public string Mena_2
    {
        get { return _Mena_2; }
        set { _Mena_2 = value; }
    }

    private CenaTypeEnum _PLUCenaTyp_2;
    [Persisted()]
    public CenaTypeEnum ProdejniCenaTyp_2
    {
        get { return _PLUCenaTyp_2; }
        set { _PLUCenaTyp_2 = value; }
    }

    private ZaokrouhleniTypeEnum _Zaokrouhleni_2;
    [Persisted()]
    public ZaokrouhleniTypeEnum Zaokrouhleni_2
    {
        get { return _Zaokrouhleni_2; }
        set { _Zaokrouhleni_2 = value; }
    }

    /// <summary>
    /// Loads nothing and opens the form on the object's current values; the result is true only if
    /// the base check passes and the dialog returns OK.
    /// </summary>
    public override bool Edit()
    {
        if (!base.Edit())
        {
            return false;
        }
        
        if (!ShowEditForm())
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// If LoadRecord fails, its ErrorMessage is shown and the form is never opened.
    /// </summary>
    public override bool Edit(Guid vZaber_ID)
    {
        if (!base.Edit(vZaber_ID))
        {
            return false;
        }

        if (!LoadRecord(vZaber_ID))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return false;
        }

        if (!ShowEditForm())
        {
            return false;
        }
        
        return true;
    }

    /// <summary>
    /// Loads the record by ID, marks it new, then reinitializes with clearAll true. This assigns a
    /// fresh Kod but skips copying the default VAT rate.
    /// </summary>
    public override bool Create(Guid vZaber_ID)
    {
        if (!base.Create(vZaber_ID))
        {
            return false;
        }

        if (!LoadRecord(vZaber_ID))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return false;
        }

        IsNew = true;

        // Initialize must follow the IsNew flag; running it first would give the code and defaults
        // to a record still marked as existing.
        Initialize(true);

        if (!ShowEditForm())
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// The PlatceDPH override changes only the in-memory values. For example, a stored rate of 21
    /// is shown as 0 with BezDPH price types, and it reaches storage only if Save is called
    /// afterwards.
    /// </summary>
    public override bool LoadRecord(Guid vZaber_ID)
    {
        if (!base.LoadRecord(vZaber_ID))
        {
            return false;
        }
        
        if (!LoadObject(vZaber_ID, this))
        {
            return false;
        }

        if (!BaseApplication.CurrentFirma.PlatceDPH)
        {
            SazbaDPHProdej = 0;
            ProdejniCenaTyp_0 = CenaTypeEnum.BezDPH;
            ProdejniCenaTyp_1 = CenaTypeEnum.BezDPH;
            ProdejniCenaTyp_2 = CenaTypeEnum.BezDPH;
        }

        return true;
    }

    /// <summary>
    /// Each step must succeed, and the first failure returns false without running the next one.
    /// </summary>
    public override bool Save()
    {
        if (!base.Save())
        {
            return false;
        }

        if (!SaveObject(this))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// The record is loaded before DeleteObject. If loading fails, the error is shown and nothing
    /// is deleted. vBrowse goes only to the base check.
    /// </summary>
    public override bool Delete(Guid vZaber_ID, bool vBrowse)
    {
        if (!base.Delete(vZaber_ID, vBrowse))
        {
            return false;
        }

        if (!LoadRecord(vZaber_ID))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return false;
        }

        return DeleteObject(vZaber_ID, this);
    }

    public override bool ShowEditForm()
    {
        if (!base.ShowEditForm())
        {
            return false;
        }

        bool result = false;
        
        // The using block disposes the dialog before the lock is released.
        using (PriceItemPage faF = new PriceItemPage())
        {
            faF.BaseObject = this;

            if (faF.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                result = true;
            }
        }

        // Runs whether the dialog returned OK or was cancelled, so the lock is freed either way
        // unless ShowDialog throws.
        ReleaseLock();

        return result;
    }

    #endregion

    #region protected

    /// <summary>
    /// With clearAll false, as in the constructor, the global default rate is copied in. With
    /// clearAll true, as in Create, the rate is left as base.Initialize and the earlier load set
    /// it. Every call assigns a new Kod from GetNextCode.
    /// </summary>
    protected override bool Initialize(bool clearAll)
    {
        base.Initialize(clearAll);

        if (!clearAll)
        {
            SazbaDPHProdej = BaseApplication.CurrentGlobalniNastaveni.SazbaDPHZakladni;
        }

        Kod = GetNextCode(ObjectName, StringResources.GetString(-1775806987));

        // Runs after the default rate is copied, so it overrides it. For example, a default of 21
        // becomes 0 with all three price types set to BezDPH.
        if (!BaseApplication.CurrentFirma.PlatceDPH)
        {
            SazbaDPHProdej = 0;
            ProdejniCenaTyp_0 = CenaTypeEnum.BezDPH;
            ProdejniCenaTyp_1 = CenaTypeEnum.BezDPH;
            ProdejniCenaTyp_2 = CenaTypeEnum.BezDPH;
        }

        return true;
    }

    protected override bool Validate()
    {
        if (!base.Validate())
        {
            return false;
        }

        // Only null or empty text fails here, so a name made only of spaces passes.
        if (String.IsNullOrEmpty(Nazev))
        {
            ErrorMessage = StringResources.GetString(-1776128314);
            return false;
        }

        // The last argument is true whenever CardActionWithForm is anything other than None.
        if (!CheckEmptyValue(StringResources.GetString(-1775833561), Kod, RecordCheckTypeEnum.DoNotAllow, CardActionWithForm != CardActionWithFormEnum.None))
        {
            return false;
        }

        // Rejects a Kod already used by another record, with the same form-related flag as the
        // empty check.
        if (!CheckDuplicateValue(StringResources.GetString(-1775806987), StringResources.GetString(-1775833561), Kod, StringResources.GetString(-1775815170), RecordCheckTypeEnum.DoNotAllow, CardActionWithForm != CardActionWithFormEnum.None))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Adds nothing to the base cleanup and only forwards toAgenda.
    /// </summary>
    protected override void ReleaseResources(bool toAgenda)
    {
        base.ReleaseResources(toAgenda);
    }

    #endregion
}
