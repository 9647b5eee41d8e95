/*
 * Models a price-list item as a persisted record with child lists: a price row per currency in
 * CenikoveCeny, whose empty-currency row is also ZakladniCena, plus fees, accessories and
 * attachments. Edit, Edit(Guid) and Create load a record or apply a template, then open a modal
 * form. Save writes the PLU counter, header and children in one transaction, and commits or rolls
 * back only a transaction it opened itself. A snapshot of base prices from StoreLoadedPrices lets
 * Save stamp change dates and write price history. Helpers convert prices across currencies and
 * price-group levels, using reflection on numbered fixed-level slots, and import or export XML.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using valdatra;

/// <summary>
/// State shared by the methods: ZakladniCena is the same object as the CenikoveCeny row whose
/// KodMeny is empty, not a separate copy, so edits made through either are seen by both. The
/// loaded* fields hold a snapshot that UpdatePriceChangeDates compares with the header price
/// copies. The inherited transaction field decides in Save and Delete whether this object owns the
/// transaction it uses.
/// </summary>
internal sealed class PriceListItem : BusinessObject
{
	/// <summary>
	/// Sets the storage location, names and flags of the object. ObjectName is later passed to
	/// TemplateResolver in Edit and to the licence check in Validate, so it must be set before
	/// either runs.
	/// </summary>
	public PriceListItem(MainApplication BaseApplication)
		: base()
	{
		this.BaseApplication = BaseApplication;
		ObjectLocation = DBObjectLocationEnum.Agenda;
		ObjectName = StringResources.hic(-1775805302);
		ModuleCaption = StringResources.hic(-1775772652);
		HasAccessRights = true;

		SupportPripojeneDokumenty = true;
		SupportPripojeneObrazky = true;

		// The three lists are created here and set to null by ReleaseResources(true), so methods
		// that iterate them must not run after disposal.
		CenikoveCeny = new List<ProductPrice>();
		Poplatky = new List<FeeItem>();
		Prislusenstvi = new List<AgendaAccessory>();

		// Runs after the three child lists are created, because Initialize adds the base price
		// row to CenikoveCeny and records the loaded-price snapshot from ZakladniCena.
		Initialize(false);
	}

    /// <summary>
    /// Snapshot of the base row's purchase price without VAT, taken by StoreLoadedPrices.
    /// UpdatePriceChangeDates compares NakupniCenaBDPH_DM with it. Example: a snapshot of 100 and a
    /// header value of 120 after Validate means a history entry is requested.
    /// </summary>
    private decimal loadedNakupniCenaBDPH;
    /// <summary>
    /// Sale-price snapshots derived through GetPriceByType with the VAT rate current when the
    /// snapshot is taken; a later change of SazbaDPHProdej alone can therefore also show up as a
    /// price change on save.
    /// </summary>
    private decimal loadedProdejniCenaBDPH;
    private decimal loadedProdejniCenaSDPH;
    /// <summary>
    /// Change-date snapshots. If a date still equals its snapshot at save time,
    /// UpdatePriceChangeDates replaces it with today; a date that differs was set after loading and
    /// is kept.
    /// </summary>
    private DateTime loadedPoslZmenaNakupniCenaBDPH;
    private DateTime loadedPoslZmenaProdejniCenaBDPH;
    private DateTime loadedPoslZmenaProdejniCenaSDPH;
    private Guid groupId;
    private Guid sheetId;
    private string popis;
    private string popis2;
    private string popis3;
    private string popis4;
    private string katalog;
    private string katalog2;
    private string katalog3;
    private string katalog4;
    private string pluCode;
    private string abbreviation;
    private string carovyKod;
    private string note;
    private string textMJ;
    private string dostupnost;
    private decimal mnozstviNaSklade;
    /// <summary>
    /// Id of the number series that produced PluCode; together with pluRadaCislo it lets
    /// SavePluSeriesCounter advance the series counter.
    /// </summary>
    private Guid pluRadaId;
    private int pluRadaCislo;
    private string identifikatory;
    private decimal sazbaDPHProdej;
    /// <summary>
    /// Header copies of the base row prices. They are refreshed in Validate, compared with the
    /// snapshot on save and written to the price history.
    /// </summary>
    private decimal nakupniCenaBDPH_DM;
    private decimal prodejniCenaBDPH_DM;
    private decimal prodejniCenaSDPH_DM;
    /// <summary>
    /// Margin settings used by RecalculatePrices and RecalculatePriceLevelsForCurrency.
    /// ApplyTemplate and ImportPriceGroup overwrite them from the price group when that group has
    /// VlastniNastaveni false.
    /// </summary>
    private decimal pevnaObchPrirazka;
    private decimal pevnaFinMarze;
    private bool autoPrepocet;
    private AutoPrepocetCenikovaCenaTypeEnum autoPrepocetTyp;
    private Guid cenSkupinaId;
    /// <summary>
    /// All price rows, one per currency code, including the base row with an empty code. They are
    /// not persisted with the header: SavePrices and DeleteChildren handle these rows on their own.
    /// </summary>
    private List<ProductPrice> cenikoveCeny;
    /// <summary>
    /// Points at the base row inside cenikoveCeny; LoadPrices and Initialize(false) assign it.
    /// StoreLoadedPrices, Validate and the currency helpers dereference it without a null check.
    /// </summary>
    private ProductPrice zakladniCena;
    private Guid sablonaId;
    private string komentarText;
    private KomentarFlagTypeEnum komentarFlag;
    private DateTime poslZmenaNakupniCenaBDPH_DM;
    private DateTime poslZmenaProdejniCenaBDPH_DM;
    private DateTime poslZmenaProdejniCenaSDPH_DM;
    private List<FeeItem> poplatky;
    private List<AgendaAccessory> prislusenstvi;
    /// <summary>
    /// When set, Validate runs EnsureUniqueCode even for an empty PLU code, and
    /// SavePluSeriesCounter advances the series counter for existing records as well as new ones.
    /// </summary>
    private bool enforceGenerateUniquePluRada;
    /// <summary>
    /// When set, ExportToXml writes only a fixed list of header properties and no child elements.
    /// </summary>
    private bool useXmlExportOnlyDokladPropertyMode;

    [Persisted]
    public Guid Group_ID
    {
        get { return groupId;}
        set { this.groupId = value;}
    }

    [Persisted]
    public Guid Sheet_ID
    {
        get { return sheetId;}
        set { this.sheetId = value;}
    }
    /// <summary>
    /// Required: Validate rejects a null or empty Popis.
    /// </summary>
    [Persisted]
    [LengthField(100)]
    public string Popis
    {
        get { return popis;}
        set { this.popis = value;}
    }
    [LengthField(100)]
    [Persisted]
    public string Popis2
    {
        get { return popis2;}
        set { this.popis2 = value;}
    }
    [LengthField(100)]
    [Persisted]
    public string Popis3
    {
        get { return popis3;}
        set { this.popis3 = value;}
    }
    [LengthField(100)]
    [Persisted]
    public string Popis4
    {
        get { return popis4;}
        set { this.popis4 = value;}
    }
    /// <summary>
    /// Checked for empty and duplicate values under global settings. ApplyTemplate may fill it from
    /// the sheet's next catalog code while it is still empty.
    /// </summary>
    [LengthField(20)]
    [Persisted]
    public string Katalog
    {
        get { return katalog;}
        set { this.katalog = value;}
    }
    [Persisted]
    [LengthField(20)]
    public string Katalog2
    {
        get { return katalog2;}
        set { this.katalog2 = value;}
    }
    [LengthField(20)]
    [Persisted]
    public string Katalog3
    {
        get { return katalog3;}
        set { this.katalog3 = value;}
    }
    [LengthField(20)]
    [Persisted]
    public string Katalog4
    {
        get { return katalog4;}
        set { this.katalog4 = value;}
    }
    /// <summary>
    /// Filled by ApplyPluSeries or by import; Validate may replace it with a unique value through
    /// EnsureUniqueCode.
    /// </summary>
    [Persisted]
    [LengthField(10)]
    public string PluCode
    {
        get { return pluCode;}
        set { this.pluCode = value;}
    }
    [LengthField(20)]
    [Persisted]
    public string Abbreviation
    {
        get { return abbreviation;}
        set { this.abbreviation = value;}
    }
    [Persisted]
    [LengthField(20)]
    public string CarovyKod
    {
        get { return carovyKod;}
        set { this.carovyKod = value;}
    }
    /// <summary>
    /// When the global option Advanced_CopyPoznamkaToPopis2 is set, Validate copies this note,
    /// truncated to 100 characters, into Popis2.
    /// </summary>
    [LengthField(0)]
    [Persisted]
    public string Note
    {
        get { return note;}
        set { this.note = value;}
    }
    [LengthField(10)]
    [Persisted]
    public string TextMJ
    {
        get { return textMJ;}
        set { this.textMJ = value;}
    }
    /// <summary>
    /// One character; a non-empty value must give a non-zero GetAvailabilityIndex or Validate
    /// fails.
    /// </summary>
    [LengthField(1)]
    [Persisted]
    public string Dostupnost
    {
        get { return dostupnost;}
        set { this.dostupnost = value;}
    }
    [Persisted]
    public decimal MnozstviNaSklade
    {
        get { return mnozstviNaSklade;}
        set { this.mnozstviNaSklade = value;}
    }
    [Persisted]
    public Guid PLURada_ID
    {
        get { return pluRadaId;}
        set { this.pluRadaId = value;}
    }
    [Persisted]
    public int PLURada_Cislo
    {
        get { return pluRadaCislo;}
        set { this.pluRadaCislo = value;}
    }
    /// <summary>
    /// A non-empty value must start and end with the two resource strings checked in Validate.
    /// </summary>
    [Persisted]
    [LengthField(0)]
    public string Identifikatory
    {
        get { return identifikatory;}
        set { this.identifikatory = value;}
    }
    /// <summary>
    /// Valid range 0 to 99 inclusive. LoadRecord, ApplyTemplate and ImportFromXml force it to 0
    /// when the current company is not a VAT payer.
    /// </summary>
    [Persisted]
    public decimal SazbaDPHProdej
    {
        get { return sazbaDPHProdej;}
        set { this.sazbaDPHProdej = value;}
    }
    [Persisted]
    public decimal NakupniCenaBDPH_DM
    {
        get { return nakupniCenaBDPH_DM;}
        set { this.nakupniCenaBDPH_DM = value;}
    }
    [Persisted]
    public decimal ProdejniCenaBDPH_DM
    {
        get { return prodejniCenaBDPH_DM;}
        set { this.prodejniCenaBDPH_DM = value;}
    }
    [Persisted]
    public decimal ProdejniCenaSDPH_DM
    {
        get { return prodejniCenaSDPH_DM;}
        set { this.prodejniCenaSDPH_DM = value;}
    }

    [Persisted]
    public decimal PevnaObchPrirazka
    {
        get { return pevnaObchPrirazka;}
        set { this.pevnaObchPrirazka = value;}
    }
    [Persisted]
    public decimal PevnaFinMarze
    {
        get { return pevnaFinMarze;}
        set { this.pevnaFinMarze = value;}
    }
    [Persisted]
    public bool AutoPrepocet
    {
        get { return autoPrepocet;}
        set { this.autoPrepocet = value;}
    }
    [Persisted]
    public AutoPrepocetCenikovaCenaTypeEnum AutoPrepocetTyp
    {
        get { return autoPrepocetTyp;}
        set { this.autoPrepocetTyp = value;}
    }
    /// <summary>
    /// Price group of the item. Changing it through ImportPriceGroup carries fixed-level prices
    /// over and clears slot ids that the new group does not hold.
    /// </summary>
    [Persisted]
    public Guid CenSkupina_ID
    {
        get { return cenSkupinaId;}
        set { this.cenSkupinaId = value;}
    }
    /// <summary>
    /// Replacing the list through this setter does not update ZakladniCena, which keeps its
    /// previous object.
    /// </summary>
    public List<ProductPrice> CenikoveCeny
    {
        get { return cenikoveCeny;}
        set { this.cenikoveCeny = value;}
    }
    /// <summary>
    /// Setting this does not add the row to CenikoveCeny.
    /// </summary>
    public ProductPrice ZakladniCena
    {
        get { return zakladniCena;}
        set { this.zakladniCena = value;}
    }
    [Persisted]
    public Guid Sablona_ID
    {
        get { return sablonaId;}
        set { this.sablonaId = value;}
    }
    [LengthField(0)]
    [Persisted]
    public string KomentarText
    {
        get { return komentarText;}
        set { this.komentarText = value;}
    }
    [Persisted]
    public KomentarFlagTypeEnum KomentarFlag
    {
        get { return komentarFlag;}
        set { this.komentarFlag = value;}
    }
    /// <summary>
    /// Change dates: MinDate for a new item, and today when UpdatePriceChangeDates finds a changed
    /// price whose date was left as loaded.
    /// </summary>
    [Persisted]
    public DateTime PoslZmenaNakupniCenaBDPH_DM
    {
        get { return poslZmenaNakupniCenaBDPH_DM;}
        set { this.poslZmenaNakupniCenaBDPH_DM = value;}
    }
    [Persisted]
    public DateTime PoslZmenaProdejniCenaBDPH_DM
    {
        get { return poslZmenaProdejniCenaBDPH_DM;}
        set { this.poslZmenaProdejniCenaBDPH_DM = value;}
    }
    [Persisted]
    public DateTime PoslZmenaProdejniCenaSDPH_DM
    {
        get { return poslZmenaProdejniCenaSDPH_DM;}
        set { this.poslZmenaProdejniCenaSDPH_DM = value;}
    }
    /// <summary>
    /// Computed on every read from Group_ID and not stored.
    /// </summary>
    public string Group_Kod
    {
        get { return GetGroupCode(Group_ID); }
    }

    public string Sheet_Kod
    {
        get { return GetSheetCode(Sheet_ID); }
    }
    public string Sablona_Kod
    {
        get { return GetTemplateCode(Sablona_ID); }
    }

    /// <summary>
    /// Runs a scalar query on every read; the result is empty for an empty id or when the query
    /// returns null.
    /// </summary>
    public string CenSkupina_Zkratka
    {
        get { return GetPriceGroupAbbreviation(CenSkupina_ID); }
    }

    public List<FeeItem> Poplatky
    {
        get { return poplatky;}
        set { this.poplatky = value;}
    }
    public List<AgendaAccessory> Prislusenstvi
    {
        get { return prislusenstvi;}
        set { this.prislusenstvi = value;}
    }

    public bool EnforceGenerateUnique_PLURada
    {
        get { return enforceGenerateUniquePluRada;}
        set { this.enforceGenerateUniquePluRada = value;}
    }
    public bool UseXMLExportOnlyDokladPropertyMode
    {
        get { return useXmlExportOnlyDokladPropertyMode;}
        set { this.useXmlExportOnlyDokladPropertyMode = value;}
    }

    #region Funkce
    /// <summary>
    /// Before the card of a new item opens, a template resolved for this object type is applied when one
    /// exists. If none is resolved, the id is empty and that step is skipped. Cancelling the
    /// resolver or failing the template ends with false.
    /// </summary>
    public override bool Edit()
    {
        bool __returnValue = false;

        if (!(base.Edit()))
        {
            return __returnValue;
        }

        Guid rada_ID;
        using (TemplateResolver __taCiselnaRada = new TemplateResolver(BaseApplication, ObjectName))
        {
            if (!__taCiselnaRada.TryResolveTemplate(out rada_ID))
            {
                // ShowEditForm normally releases the lock, but it is not reached on this path, so
                // the lock is released here.
                ReleaseLock();
                return __returnValue;
            }
        }
        if (rada_ID != Guid.Empty)
        {
            if (!ApplyTemplate(rada_ID))
            {
                ReleaseLock();
                // ApplyTemplate leaves its reason in ErrorMessage, which is shown to the user
                // here.
                BaseApplication.ShowErrorMessage(ErrorMessage);
                return __returnValue;
            }
        }
        // The result of Edit is the result of the form: true only when the dialog closed with OK.
        __returnValue = ShowEditForm();

        return __returnValue;
    }

    public override bool Edit(Guid ID)
    {
        bool __returnValue = false;

        if (!(base.Edit(ID)))
        {
            return __returnValue;
        }

        // Loads the stored record with its price rows, fees, accessories and attachments before
        // the form opens; on failure ErrorMessage is shown and the form stays closed.
        if (!LoadRecord(ID))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return __returnValue;
        }

        __returnValue = ShowEditForm();

        return __returnValue;
    }

    /// <summary>
    /// Prepares a copy. The source is loaded into this object, then IsNew is set before
    /// Initialize(true), so the children are re-flagged as new under the new Id.
    /// </summary>
    public override bool Create(Guid copyFrom_ID)
    {
        bool __returnValue = false;

        if (!(base.Create(copyFrom_ID)))
        {
            return __returnValue;
        }

        if (!LoadRecord(copyFrom_ID))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return __returnValue;
        }
        IsNew = true;
        // Initialize(true) also draws a new PLU code when the source used a series, and clears the
        // comment, its flag and the stock quantity, so the copy does not inherit them.
        if (!Initialize(true))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return __returnValue;
        }

        __returnValue = ShowEditForm();

        return __returnValue;
    }



    public override bool LoadRecord(Guid id)
    {
        bool __returnValue = false;

        if (!(base.LoadRecord(id)))
        {
            return __returnValue;
        }

        // LoadObject fills the persisted properties of this object; the child lists are loaded
        // afterwards by Id.
        if (!this.LoadObject(id, this))
        {
            return __returnValue;
        }

        // The VAT rate is zeroed in memory when the current company is not a VAT payer, so the
        // price helpers compute without VAT.
        if (!BaseApplication.CurrentFirma.PlatceDPH)
        {
            SazbaDPHProdej = 0;
        }

        // Loads price rows in the current transaction field, which may be null. This also points
        // ZakladniCena at the loaded base row.
        if (!LoadPrices(CenikoveCeny, true, transaction))
        {
            return __returnValue;
        }
        // Drops fixed-level slot ids that do not belong to CenSkupina_ID, or every slot id when
        // the item has no group. This step always succeeds.
        if (!ClearInvalidFixedLevels(CenikoveCeny, CenSkupina_ID))
        {
            return __returnValue;
        }
        if (!LoadFees(Poplatky, true, transaction))
        {
            return __returnValue;
        }
        if (!LoadAccessories(Prislusenstvi, true, transaction))
        {
            return __returnValue;
        }
        if (!this.LoadAttachments(PripojeneDokumenty, true, transaction))
        {
            return __returnValue;
        }
        if (!this.LoadAttachments(PripojeneObrazky, true, transaction))
        {
            return __returnValue;
        }

        // The snapshot must follow LoadPrices, because it reads ZakladniCena and SazbaDPHProdej as
        // just loaded; taken earlier, it would read the row created by Initialize.
        StoreLoadedPrices();

        __returnValue = true;

        return __returnValue;
    }

    public override bool Save()
    {
        bool __returnValue = false;

        if (!(base.Save()))
        {
            return __returnValue;
        }

        // True when no outer transaction exists. Only then may this method commit (CommitTransaction) or roll
        // back (RollbackTransaction(true)); a nested save must leave both to its caller.
        bool __anOwnTransaction = (transaction == null);
        // ta is passed to each later step so that all writes share one transaction.
        SqlTransaction ta = BeginTransaction();
        // The PLU series counter is written first, inside ta.
        if (!SavePluSeriesCounter(ta))
        {
            if (__anOwnTransaction)
            {
                RollbackTransaction(true);
            }
            return __returnValue;
        }

        bool writeHistoryEntry = false;
        // Runs before SaveObject so that the dates stamped here are stored with the header in the
        // same write.
        if (!UpdatePriceChangeDates(out writeHistoryEntry))
        {
            if (__anOwnTransaction)
            {
                RollbackTransaction(true);
            }
            return __returnValue;
        }

        // SetTransaction makes SaveObject use ta; the child savers receive ta as an argument.
        SetTransaction(ta);

        if (!SaveObject(this))
        {
            if (__anOwnTransaction)
            {
                RollbackTransaction(true);
            }
            return __returnValue;
        }

        // Children are saved after the header row. Each of the following steps rolls back an owned
        // transaction on failure and returns false.
        if (!SavePrices(ta))
        {
            if (__anOwnTransaction)
            {
                RollbackTransaction(true);
            }
            return __returnValue;
        }

        if (!SaveFees(ta))
        {
            if (__anOwnTransaction)
            {
                RollbackTransaction(true);
            }
            return __returnValue;
        }
        if (!SaveAccessories(ta))
        {
            if (__anOwnTransaction)
            {
                RollbackTransaction(true);
            }
            return __returnValue;
        }
        if (!this.SaveDocuments(ta))
        {
            if (__anOwnTransaction)
            {
                RollbackTransaction(true);
            }
            return __returnValue;
        }

        if (!SaveImages(ta))
        {
            if (__anOwnTransaction)
            {
                RollbackTransaction(true);
            }
            return __returnValue;
        }
        // History is written only when a price changed or the card is a copy, and only while the
        // global option CenikNezapisovatHistoriiCen is off.
        if (writeHistoryEntry)
        {
            if (!BaseApplication.CurrentGlobalniNastaveni.CenikNezapisovatHistoriiCen)
            {
                if (!WritePriceHistory(ta))
                {
                    if (__anOwnTransaction)
                    {
                        RollbackTransaction(true);
                    }
                    return __returnValue;
                }
            }
        }

        if (__anOwnTransaction)
        {
            // Commits only when this call opened the transaction; a caller that passed one in
            // commits it itself.
            CommitTransaction(true);
        }

        __returnValue = true;

        return __returnValue;
    }

    public override bool Delete(Guid id, bool isInnerObject)
    {
        bool __returnValue = false;

        if (!(base.Delete(id, isInnerObject)))
        {
            return __returnValue;
        }

        // Reloading fills the child lists with the stored rows, which are then deleted one list at
        // a time.
        if (!LoadRecord(id))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return __returnValue;
        }

        bool __anOwnTransaction = (transaction == null);
        SqlTransaction ta = BeginTransaction();

        // Children are deleted first, then DeleteRecordRows runs, then DeleteObject removes the
        // header. Each failure rolls back an owned transaction.
        if (!this.DeleteChildren(CenikoveCeny.ToArray(), ta, StringResources.hic(-1775772669)))
        {
            if (__anOwnTransaction)
            {
                RollbackTransaction(true);
            }
            return __returnValue;
        }

        if (!this.DeleteChildren(Poplatky.ToArray(), ta, StringResources.hic(-1775772417)))
        {
            if (__anOwnTransaction)
            {
                RollbackTransaction(true);
            }
            return __returnValue;
        }

        if (!this.DeleteChildren(Prislusenstvi.ToArray(), ta, StringResources.hic(-1775772457)))
        {
            if (__anOwnTransaction)
            {
                RollbackTransaction(true);
            }
            return __returnValue;
        }

        if (!this.DeleteChildren(PripojeneDokumenty.ToArray(), ta, StringResources.hic(-1775818839)))
        {
            if (__anOwnTransaction)
            {
                RollbackTransaction(true);
            }
            return __returnValue;
        }

        if (!this.DeleteChildren(PripojeneObrazky.ToArray(), ta, StringResources.hic(-1775819140)))
        {
            if (__anOwnTransaction)
            {
                RollbackTransaction(true);
            }
            return __returnValue;
        }

        if (!DeleteRecordRows(ta))
        {
            if (__anOwnTransaction)
            {
                RollbackTransaction(true);
            }
            return __returnValue;
        }

        // SetTransaction makes DeleteObject run in ta, as SaveObject does in Save.
        SetTransaction(ta);

        if (!DeleteObject(id, this))
        {
            if (__anOwnTransaction)
            {
                RollbackTransaction(true);
            }
            return __returnValue;
        }

        if (__anOwnTransaction)
        {
            CommitTransaction(true);
        }

        __returnValue = true;

        return __returnValue;
    }

    public override bool ShowEditForm()
    {
        bool __returnValue = false;

        if (!(base.ShowEditForm()))
        {
            return __returnValue;
        }

        // The modal form receives this object through BaseObject and is disposed when the using
        // block ends.
        using (PriceListItemForm __fZobrazCernik = new PriceListItemForm())
        {
            __fZobrazCernik.BaseObject = this;
            if (__fZobrazCernik.ShowDialog() == DialogResult.OK)
            {
                __returnValue = true;
            }
        }

        // The lock is released whatever the dialog result, so callers need not release it after
        // ShowEditForm.
        ReleaseLock();

        return __returnValue;
    }
    #endregion

    #region Pomocne funkce
    public bool ApplyTemplate(Guid copyFrom_ID)
    {
        bool __returnValue = false;

        // The template is a PriceItem2 record loaded by copyFrom_ID. It is disposed in the finally
        // block on every exit path, including the early returns.
        PriceItem2 copyFrom_CenikezboziCard = new PriceItem2(BaseApplication);
        try
        {
            Func<ProductPrice, bool> matchesCurrency = null;
            if (!(copyFrom_CenikezboziCard.LoadRecord(copyFrom_ID)))
            {
                ErrorMessage = string.Format(StringResources.hic(-1775819121), copyFrom_CenikezboziCard.ErrorMessage);
                return __returnValue;
            }
            // The template id is stored only after the template has loaded.
            this.Sablona_ID = copyFrom_ID;

            if (copyFrom_CenikezboziCard.PLURada_ID != Guid.Empty)
            {
                // A PLU number is drawn from the template's series only when the card is not in
                // Edit mode, so an existing item keeps its code.
                if ((this.CardActionWithForm != CardActionWithFormEnum.Edit) && (!ApplyPluSeries(copyFrom_CenikezboziCard.PLURada_ID)))
                {
                    return __returnValue;
                }
            }

            // Identifikatory and TextMJ are copied only when the template gives a value; the
            // fields below are copied even when empty.
            if (!(string.IsNullOrEmpty(copyFrom_CenikezboziCard.Identifikatory)))
            {
                this.Identifikatory = copyFrom_CenikezboziCard.Identifikatory;
            }
            if (!(string.IsNullOrEmpty(copyFrom_CenikezboziCard.TextMJ)))
            {
                this.TextMJ = copyFrom_CenikezboziCard.TextMJ;
            }
            this.Dostupnost = copyFrom_CenikezboziCard.Dostupnost;
            // Non-payers get a zero rate whatever the template holds.
            this.SazbaDPHProdej = (BaseApplication.CurrentFirma.PlatceDPH ? copyFrom_CenikezboziCard.SazbaDPHProdej : 0);
            this.PevnaObchPrirazka = copyFrom_CenikezboziCard.PevnaObchPrirazka;
            this.PevnaFinMarze = copyFrom_CenikezboziCard.PevnaFinMarze;
            this.AutoPrepocet = copyFrom_CenikezboziCard.AutoPrepocet;
            this.AutoPrepocetTyp = copyFrom_CenikezboziCard.AutoPrepocetTyp;
            this.CenSkupina_ID = copyFrom_CenikezboziCard.CenSkupina_ID;
            // When the copied price group has no own settings, its margins and recalculation
            // settings replace the ones just copied from the template.
            if (CenSkupina_ID != Guid.Empty)
            {
                using (PriceGroup __FoundCenovaSkupinaCard = new PriceGroup(BaseApplication))
                {
                    if (!__FoundCenovaSkupinaCard.LoadRecord(CenSkupina_ID))
                    {
                        ErrorMessage = __FoundCenovaSkupinaCard.ErrorMessage;
                        return __returnValue;
                    }
                    if (!__FoundCenovaSkupinaCard.VlastniNastaveni)
                    {
                        this.PevnaObchPrirazka = __FoundCenovaSkupinaCard.PevnaObchPrirazka;
                        this.PevnaFinMarze = __FoundCenovaSkupinaCard.PevnaFinMarze;
                        this.AutoPrepocet = __FoundCenovaSkupinaCard.AutoPrepocet;
                        this.AutoPrepocetTyp = __FoundCenovaSkupinaCard.AutoPrepocetTyp;
                    }
                }
            }

            // Only when the template uses sheet catalog codes and Katalog is still empty: a scalar
            // query formatted with Sheet_ID supplies the next code, and a null result leaves
            // Katalog empty.
            if ((copyFrom_CenikezboziCard.UseKatalogKodListu) && (string.IsNullOrEmpty(Katalog)))
            {
                object __nextKatalogObject = SettingsContainer.DatabaseSettings.ExecuteScalar(string.Format(StringResources.hic(-1775772510), Sheet_ID.ToString()), GetConnection(), null);
                if (__nextKatalogObject != null)
                {
                    Katalog = __nextKatalogObject.ToString();
                }
            }

            // The base row takes its price type and rounding from the template's _0 properties.
            ZakladniCena.ProdejniCenaTyp = copyFrom_CenikezboziCard.ProdejniCenaTyp_0;
            ZakladniCena.Zaokrouhleni = copyFrom_CenikezboziCard.Zaokrouhleni_0;

            bool useCurrency = false;
            string currencyCode = string.Empty;
            // Walks the template's two currency settings. Each enabled, non-empty code is
            // upper-cased and gets a new price row unless one exists. Example: UseMena_1 true with
            // Mena_1 "eur" adds a row with KodMeny "EUR" when no row has that code; a disabled or
            // empty second currency adds nothing.
            for (int i = 1; i <= 2; i++)
            {
                int case_ID = i;
                switch (case_ID)
                {
                    case 1:
                        {
                            useCurrency = copyFrom_CenikezboziCard.UseMena_1;
                            currencyCode = copyFrom_CenikezboziCard.Mena_1;
                            break;
                        }
                    case 2:
                        {
                            useCurrency = copyFrom_CenikezboziCard.UseMena_2;
                            currencyCode = copyFrom_CenikezboziCard.Mena_2;
                            break;
                        }
                }
                if ((useCurrency) && (!(string.IsNullOrEmpty(currencyCode))))
                {
                    currencyCode = currencyCode.ToUpper();
                    // The lambda is created once and cached in matchesCurrency. It reads currencyCode at call
                    // time, so it still compares against the current iteration's code.
                    if (!(CenikoveCeny.Any(matchesCurrency == null ? (matchesCurrency = x => x.KodMeny == currencyCode) : matchesCurrency)))
                    {
                        // The new row belongs to this item through Parent_ID = Id and holds no
                        // prices yet.
                        var __newCenaCard = new ProductPrice(BaseApplication);
                        __newCenaCard.IsInnerObject = true;
                        __newCenaCard.KodMeny = currencyCode;
                        __newCenaCard.Parent_ID = Id;
                        CenikoveCeny.Add(__newCenaCard);
                    }
                }
            }
        }
        finally
        {
            copyFrom_CenikezboziCard.Dispose();
        }

        // The snapshot is refreshed because the template may have changed SazbaDPHProdej and the
        // base price type, which feed the derived sale prices.
        StoreLoadedPrices();

        __returnValue = true;

        return __returnValue;
    }

    /// <summary>
    /// With prepocetJenCurrencyCode false every row is recalculated. With true, only rows whose
    /// KodMeny equals currencyCode exactly are recalculated, and an empty code selects the base
    /// row.
    /// </summary>
    public void RefreshPricesForCurrency(bool prepocetJenCurrencyCode, string currencyCode)
    {
        foreach (var   objectItem in CenikoveCeny)
        {
            if (prepocetJenCurrencyCode)
            {
                if (objectItem.KodMeny != currencyCode)
                {
                    continue;
                }
            }

            this.RecalculatePrices(objectItem);
        }
    }

    /// <summary>
    /// Passes the header's VAT rate, margins and recalculation settings to ComputeSalePrice, so
    /// these must be set on the item before the call.
    /// </summary>
    public void RecalculatePrices(ProductPrice objectItem)
    {
        var __cenik = objectItem;
        var sazbaDPHProdej = this.SazbaDPHProdej;
        var pevnaObchPrirazka = this.PevnaObchPrirazka;
        var pevnaFinMarze = this.PevnaFinMarze;
        var autoPrepocet = this.AutoPrepocet;
        var autoPrepocetTyp = this.AutoPrepocetTyp;
        __cenik.ComputeSalePrice(sazbaDPHProdej, pevnaObchPrirazka, pevnaFinMarze, autoPrepocet, autoPrepocetTyp);
    }

    /// <summary>
    /// Without a group id, the row's prices by type without and with VAT are returned. Otherwise
    /// cenovaSkupinaID is compared with the CenHladina_ID of each level of cenovaSkupinaCard, which
    /// must then be non-null. A matching non-fixed level computes its own prices; a matching fixed
    /// level reads its price from the row slot that holds that id. The result is true when any
    /// level matched, even when no slot held the id, in which case both outputs stay 0.
    /// </summary>
    public bool CalculatePriceLevel(ProductPrice objectItem, decimal sazbaDPHProdej, Guid cenovaSkupinaID, PriceGroup cenovaSkupinaCard, out decimal nakupniCenaBDPH, out decimal prodejniCenaBDPH)
    {
        PriceLevelCard foundCenovaHladina;

        bool __returnValue = false;

        nakupniCenaBDPH = 0;
        prodejniCenaBDPH = 0;
        if (cenovaSkupinaID == Guid.Empty)
        {
            nakupniCenaBDPH = objectItem.GetPriceByType(CenaTypeEnum.BezDPH, sazbaDPHProdej);
            prodejniCenaBDPH = objectItem.GetPriceByType(CenaTypeEnum.SDPH, sazbaDPHProdej);
            __returnValue = true;
            return __returnValue;
        }

        foreach (PriceLevelCard cenovaHladinaObjectItem in cenovaSkupinaCard.CenoveHladiny)
        {
            foundCenovaHladina = cenovaHladinaObjectItem;
            if (foundCenovaHladina.CenHladina_ID == cenovaSkupinaID)
            {
                if (foundCenovaHladina.Fixni)
                {
                    var fixCenaPropName = string.Empty;
                    decimal fixCena = 0;
                    // Slot property names are built from a format string and the slot number
                    // 1..MaxPocetFixnichHladin, then read through reflection, so the row type must
                    // expose a property for each slot number.
                    for (int i = 1; i <= PriceGroup.MaxPocetFixnichHladin; i++)
                    {
                        fixCenaPropName = string.Format(StringResources.hic(-1775771808), i.ToString());
                        var property = objectItem.GetType().GetProperty(fixCenaPropName);
                        var fixniCenovaHladinaID = property.GetValue(objectItem, null);
                        if ((Guid)fixniCenovaHladinaID == cenovaSkupinaID)
                        {
                            property = objectItem.GetType().GetProperty(string.Format(StringResources.hic(-1775771813), i.ToString()));
                            var fixniCenaValue = property.GetValue(objectItem, null);
                            fixCena = (decimal)fixniCenaValue;
                            // The fixed value is taken as a price of the row's own type. For a
                            // BezDPH row it becomes the first output and AddVat derives the
                            // second; otherwise it becomes the second output and RemoveVat derives
                            // the first, both at 4 decimals.
                            if (objectItem.ProdejniCenaTyp == CenaTypeEnum.BezDPH)
                            {
                                nakupniCenaBDPH = fixCena;
                                prodejniCenaBDPH = SettingsContainer.DatabaseSettings.AddVat(fixCena, sazbaDPHProdej, 4, false);
                            }
                            else
                            {
                                prodejniCenaBDPH = fixCena;
                                nakupniCenaBDPH = SettingsContainer.DatabaseSettings.RemoveVat(fixCena, sazbaDPHProdej, 4, false);
                            }
                        }
                    }
                }
                else
                {
                    foundCenovaHladina.CalculatePrice(objectItem, sazbaDPHProdej, out nakupniCenaBDPH, out prodejniCenaBDPH);
                }
                __returnValue = true;
            }
        }

        return __returnValue;
    }

    /// <summary>
    /// Picks the price row for kodMeny, or the base row when the code is empty or has no row. A
    /// found row's prices are used as stored; base-row prices are converted from home currency only
    /// when kodMeny has no row. The price type and rounding always come from the chosen row.
    /// </summary>
    public bool ResolvePriceForCurrency(out decimal nakupniCenaBDPH, out decimal prodejniCenaBDPH, out CenaTypeEnum prodejniCenaTyp, out ZaokrouhleniTypeEnum zaokrouhleni, ref Guid cenovaSkupinaID, string kodMeny, int cenaRoundType, decimal cenaRoundValue)
    {
        ProductPrice foundObjectItem;
        ProductPrice prepocetnyObjectItem;
        PriceGroup cenovaSkupinaCard;

        bool __returnValue = false;

        nakupniCenaBDPH = 0;
        prodejniCenaBDPH = 0;
        prodejniCenaTyp = CenaTypeEnum.BezDPH;
        zaokrouhleni = ZaokrouhleniTypeEnum.Zadne;
        prepocetnyObjectItem = ZakladniCena;
        var useObjectCena = false;
        if (!string.IsNullOrEmpty(kodMeny))
        {
            foreach (var objectItem in CenikoveCeny)
            {
                foundObjectItem = objectItem;
                if (foundObjectItem.KodMeny == kodMeny)
                {
                    prepocetnyObjectItem = foundObjectItem;
                    useObjectCena = true;
                    break;
                }
            }
        }
        prodejniCenaTyp = prepocetnyObjectItem.ProdejniCenaTyp;
        zaokrouhleni = prepocetnyObjectItem.Zaokrouhleni;
        if (string.IsNullOrEmpty(kodMeny))
        {
            nakupniCenaBDPH = prepocetnyObjectItem.NakupniCenaBDPH;
        }
        else
        {
            if (useObjectCena)
            {
                nakupniCenaBDPH = prepocetnyObjectItem.NakupniCenaBDPH;
            }
            else
            {
                // cenaRoundValue and cenaRoundType fill the same argument positions that
                // RecalculatePriceLevelsForCurrency fills with the exchange rate and its
                // coefficient.
                nakupniCenaBDPH = SettingsContainer.DatabaseSettings.ConvertFromHomeCurrency(prepocetnyObjectItem.NakupniCenaBDPH, cenaRoundValue, cenaRoundType, 4);
            }
        }
        prodejniCenaBDPH = prepocetnyObjectItem.ProdejniCena;

        // A level applies only when both the requested level and the item's group are set. The
        // group is loaded from CenSkupina_ID, and the requested id is looked up as a level of it.
        // With no match, the ref argument is reset to Guid.Empty, which tells the caller that the
        // plain row price was returned.
        if ((cenovaSkupinaID != Guid.Empty) && (CenSkupina_ID != Guid.Empty))
        {
            using (cenovaSkupinaCard = new PriceGroup(BaseApplication))
            {
                if (!(cenovaSkupinaCard.LoadRecord(CenSkupina_ID)))
                {
                    ErrorMessage = cenovaSkupinaCard.ErrorMessage;
                    return __returnValue;
                }

                decimal fixniNakupniCenaBDPH = 0;
                decimal fixniProdejniCenaBDPH = 0;
                if (CalculatePriceLevel(prepocetnyObjectItem, SazbaDPHProdej, cenovaSkupinaID, cenovaSkupinaCard, out fixniNakupniCenaBDPH, out fixniProdejniCenaBDPH))
                {
                    // Picks the output that matches the row's own price type, so the returned sale
                    // price keeps the row's VAT basis.
                    prodejniCenaBDPH = prepocetnyObjectItem.ProdejniCenaTyp == CenaTypeEnum.BezDPH ? fixniNakupniCenaBDPH : fixniProdejniCenaBDPH;
                }
                else
                {
                    cenovaSkupinaID = Guid.Empty;
                }
            }
        }
        else
        {
            cenovaSkupinaID = Guid.Empty;
        }

        if (!string.IsNullOrEmpty(kodMeny))
        {
            if (!(useObjectCena))
            {
                // Conversion happens after the level lookup, so a level price taken from the base
                // row is converted too. The method returns false only when the group fails to
                // load.
                prodejniCenaBDPH = SettingsContainer.DatabaseSettings.ConvertFromHomeCurrency(prodejniCenaBDPH, cenaRoundValue, cenaRoundType, 4);
            }
        }

        __returnValue = true;
        return __returnValue;
    }

    /// <summary>
    /// Loads the group by id and delegates to CalculateFixedPriceFromGroup. An empty group id fails
    /// with a message that names the level id.
    /// </summary>
    public bool CalculateFixedPriceByGroup(ProductPrice objectItem, Guid cenovaSkupinaID, Guid cenovaHladinaID, out decimal fixniCena)
    {
        bool __returnValue = false;

        fixniCena = 0;
        if (cenovaSkupinaID == Guid.Empty)
        {
            ErrorMessage = string.Format(StringResources.hic(-1775771851), cenovaHladinaID.ToString());
        }
        else
        {
            using (PriceGroup __FoundCenovaSkupinaCard = new PriceGroup(BaseApplication))
            {
                if (!__FoundCenovaSkupinaCard.LoadRecord(cenovaSkupinaID))
                {
                    ErrorMessage = string.Format(StringResources.hic(-1775771774), cenovaSkupinaID.ToString(), __FoundCenovaSkupinaCard.ErrorMessage);
                }
                else
                {
                    __returnValue = CalculateFixedPriceFromGroup(objectItem, __FoundCenovaSkupinaCard, cenovaHladinaID, out fixniCena);
                }
            }
        }

        return __returnValue;
    }

    /// <summary>
    /// Succeeds when the group contains cenovaHladinaID as a fixed level. The price is read from
    /// the row slot that holds that id. Without such a slot the result is still true, with 0. If
    /// several slots held the id, the last one would win, because the loop does not stop at the
    /// first match.
    /// </summary>
    public bool CalculateFixedPriceFromGroup(ProductPrice objectItem, PriceGroup cenovaSkupinaCard, Guid cenovaHladinaID, out decimal fixniCena)
    {
        bool __returnValue = false;

        fixniCena = 0;
        if (cenovaSkupinaCard != null)
        {
            foreach (PriceLevelCard cenovaHladinaObjectItem in cenovaSkupinaCard.CenoveHladiny)
            {
                if ((cenovaHladinaObjectItem.CenHladina_ID != cenovaHladinaID) || (!cenovaHladinaObjectItem.Fixni))
                {
                    continue;
                }

                __returnValue = true;
                string fixCenaPropName = string.Empty;
                for (int i = 1; i <= PriceGroup.MaxPocetFixnichHladin; i++)
                {
                    fixCenaPropName = string.Format(StringResources.hic(-1775771808), i.ToString());
                    PropertyInfo property = objectItem.GetType().GetProperty(fixCenaPropName);
                    object fixniCenovaHladinaID = property.GetValue(objectItem, null);
                    if ((Guid)fixniCenovaHladinaID == cenovaHladinaID)
                    {
                        property = objectItem.GetType().GetProperty(string.Format(StringResources.hic(-1775771813), i.ToString()));
                        object fixniCenaValue = property.GetValue(objectItem, null);
                        fixniCena = (decimal)fixniCenaValue;
                    }
                }
            }
        }
        if (!(__returnValue))
        {
            ErrorMessage = string.Format(StringResources.hic(-1775771851), cenovaHladinaID.ToString());
        }

        return __returnValue;
    }

    /// <summary>
    /// Writes the fixed price into the first slot (1..MaxPocetFixnichHladin) whose level id equals
    /// the given id or is empty. A level that already has a slot keeps that slot; otherwise the
    /// first empty slot is used. When every slot holds another level, false is returned with a
    /// message naming the slot limit.
    /// </summary>
    public bool SetFixedLevelPrice(ProductPrice objectItem, Guid cenovaSkupinaID, decimal prodejniCena)
    {
        bool __returnValue = false;

        string cenovaHladinaPropName = string.Empty;
        PropertyInfo property;
        // A result of 0 is treated as no slot holding the id, and only in that case may an empty
        // slot be taken. Example with slots A, empty, B: setting B skips the empty second slot and
        // writes into the third, while setting a new level C takes the second.
        int existingIndex = objectItem.FindLevelIndex(cenovaSkupinaID);
        for (int i = 1; i <= PriceGroup.MaxPocetFixnichHladin; i++)
        {
            cenovaHladinaPropName = string.Format(StringResources.hic(-1775771808), i.ToString());
            property = objectItem.GetType().GetProperty(cenovaHladinaPropName);
            object objectCenovaHladinaID_temp = property.GetValue(objectItem, null);
            if (((Guid)objectCenovaHladinaID_temp == cenovaSkupinaID) || (((Guid)objectCenovaHladinaID_temp == Guid.Empty) && (existingIndex == 0)))
            {
                property.SetValue(objectItem, cenovaSkupinaID, null);

                cenovaHladinaPropName = string.Format(StringResources.hic(-1775771813), i.ToString());
                property = objectItem.GetType().GetProperty(cenovaHladinaPropName);
                property.SetValue(objectItem, prodejniCena, null);

                __returnValue = true;
                break;
            }
        }
        if (!(__returnValue))
        {
            ErrorMessage = string.Format(StringResources.hic(-1775772119), PriceGroup.MaxPocetFixnichHladin.ToString());
        }

        return __returnValue;
    }
    /// <summary>
    /// Loads the group and collects its fixed-level prices from the rows. An empty id or a failed
    /// load leaves the dictionary unchanged and reports no error.
    /// </summary>
    public void CollectFixedPricesByGroup(ref Dictionary<string, decimal> cenovaSkupinaCards, Guid cenovaSkupinaID, List<ProductPrice> objectItemCollection)
    {
        if (!(cenovaSkupinaID == Guid.Empty))
        {
            using (PriceGroup __FoundCenikovaSkupinaCard = new PriceGroup(BaseApplication))
            {
                if (__FoundCenikovaSkupinaCard.LoadRecord(cenovaSkupinaID))
                {
                    this.CollectFixedPrices(ref cenovaSkupinaCards, __FoundCenikovaSkupinaCard, objectItemCollection);
                }
            }
        }
    }


    /// <summary>
    /// For each fixed level and each row, the price is stored under a key built from the row's
    /// currency code and the level id; RestoreFixedPrices builds the same key. Only the first value
    /// for a key is kept. A row with no slot for the level still adds a key with value 0, because
    /// CalculateFixedPriceFromGroup returns true for it.
    /// </summary>
    public  void CollectFixedPrices(ref Dictionary<string, decimal> cenovaSkupinaCards, PriceGroup cenikovaSkupinaCard, List<ProductPrice> objectItemCollection)
    {
        decimal newFixniCena = 0;
        var fixniCenaPropName = string.Empty;
        if (cenikovaSkupinaCard != null)
        {
            foreach (var  cenikovaHladinaObjectItem in cenikovaSkupinaCard.CenoveHladiny)
            {
                if (cenikovaHladinaObjectItem.Fixni)
                {
                    foreach (ProductPrice objectItem in objectItemCollection)
                    {
                        if (CalculateFixedPriceFromGroup(objectItem, cenikovaSkupinaCard, cenikovaHladinaObjectItem.CenHladina_ID, out newFixniCena))
                        {
                            fixniCenaPropName = string.Format(StringResources.hic(-1775779548), objectItem.KodMeny,
                                cenikovaHladinaObjectItem.CenHladina_ID);
                            if (!(cenovaSkupinaCards.ContainsKey(fixniCenaPropName)))
                            {
                                cenovaSkupinaCards.Add(fixniCenaPropName, newFixniCena);
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Mirrors CollectFixedPricesByGroup: it does nothing, and reports nothing, on an empty id or a
    /// failed load.
    /// </summary>
    public void RestoreFixedPricesByGroup(Dictionary<string, decimal> cenovaSkupinaCards, Guid cenovaSkupinaID, List<ProductPrice> objectItemCollection)
    {
        if (!(cenovaSkupinaID == Guid.Empty))
        {
            using (PriceGroup __FoundCenikovaSkupinaCard = new PriceGroup(BaseApplication))
            {
                if (__FoundCenikovaSkupinaCard.LoadRecord(cenovaSkupinaID))
                {
                    this.RestoreFixedPrices(cenovaSkupinaCards, __FoundCenikovaSkupinaCard, objectItemCollection);
                }
            }
        }
    }
    /// <summary>
    /// Writes back each stored price whose currency-and-level key matches a fixed level of this
    /// group. The result of SetFixedLevelPrice is not checked, so a row with no free slot keeps no
    /// price for that level.
    /// </summary>
    public void RestoreFixedPrices(Dictionary<string, decimal> cenovaSkupinaCards, PriceGroup cenikovaSkupinaCard, List<ProductPrice> objectItemCollection)
    {
        string newFixniCenaPropName = string.Empty;
        if (cenikovaSkupinaCard != null)
        {
            foreach (PriceLevelCard cenikovaHladinaObjectItem in cenikovaSkupinaCard.CenoveHladiny)
            {
                if (cenikovaHladinaObjectItem.Fixni)
                {
                    foreach (ProductPrice objectItem in objectItemCollection)
                    {
                        newFixniCenaPropName = string.Format(StringResources.hic(-1775779548), objectItem.KodMeny, cenikovaHladinaObjectItem.CenHladina_ID);
                        if (cenovaSkupinaCards.ContainsKey(newFixniCenaPropName))
                        {
                            SetFixedLevelPrice(objectItem, cenikovaHladinaObjectItem.CenHladina_ID, cenovaSkupinaCards[newFixniCenaPropName]);
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Gives every row a slot for each fixed level of the group; new slots start at price 0 and
    /// existing slots keep their prices. An empty group id does nothing and succeeds.
    /// </summary>
    public bool RefreshFixedPriceLevels(List<ProductPrice> objectItemCollection, Guid cenovaSkupinaID)
    {
        bool __returnValue = false;

        if (!(cenovaSkupinaID == Guid.Empty))
        {
            using (PriceGroup __FoundCenikovaSkupinaCard = new PriceGroup(BaseApplication))
            {
                if (!(__FoundCenikovaSkupinaCard.LoadRecord(cenovaSkupinaID)))
                {
                    ErrorMessage = __FoundCenikovaSkupinaCard.ErrorMessage;
                    return __returnValue;
                }

                foreach (PriceLevelCard cenikovaHladinaObjectItem in __FoundCenikovaSkupinaCard.CenoveHladiny)
                {
                    if (cenikovaHladinaObjectItem.Fixni)
                    {
                        foreach (ProductPrice objectItem in objectItemCollection)
                        {
                            if (objectItem.FindLevelIndex(cenikovaHladinaObjectItem.CenHladina_ID) == 0)
                            {
                                SetFixedLevelPrice(objectItem, cenikovaHladinaObjectItem.CenHladina_ID, 0);
                            }
                        }
                    }
                }
            }
        }

        __returnValue = true;

        return __returnValue;
    }
    /// <summary>
    /// Checks each non-empty slot id against a table loaded once for the group, using a filter
    /// built from the id; a slot whose id finds no row loses its id. Without a group, every slot id
    /// is cleared. Only ids are cleared and slot prices stay. The method always returns true.
    /// </summary>
    public bool ClearInvalidFixedLevels(List<ProductPrice> objectItemCollection, Guid cenovaSkupinaID)
    {
        PropertyInfo property;

        bool isCenovaSkupinaSet = (cenovaSkupinaID != Guid.Empty);
        DataTable cenovaSkupinaData = null;
        if (isCenovaSkupinaSet)
        {
            // The query text is formatted with the group id and run on the item's connection with
            // no transaction.
            cenovaSkupinaData = SettingsContainer.DatabaseSettings.GetDataTable(string.Format(StringResources.hic(-1775779562), cenovaSkupinaID), GetConnection(), null);
        }

        string cenHladFixnProp = string.Empty;
        foreach (ProductPrice objectItem in objectItemCollection)
        {
            for (int i = 1; i <= PriceGroup.MaxPocetFixnichHladin; i++)
            {
                cenHladFixnProp = string.Format(StringResources.hic(-1775771808), i.ToString());
                property = objectItem.GetType().GetProperty(cenHladFixnProp);
                object objectCenHladFixnID = property.GetValue(objectItem, null);
                Guid cenHladFixnguid = (Guid)objectCenHladFixnID;
                if (cenHladFixnguid != Guid.Empty)
                {
                    if (isCenovaSkupinaSet)
                    {
                        if (cenovaSkupinaData.Select(string.Format(StringResources.hic(-1775779381),
                                                     cenHladFixnguid.ToString())).Length < 1)
                        {
                            property.SetValue(objectItem, Guid.Empty, null);
                        }
                    }
                    else
                    {
                        property.SetValue(objectItem, Guid.Empty, null);
                    }
                }
            }
        }
        return true;
    }
    /// <summary>
    /// Converts the row whose code is zakladniKodMeny into every other row, or only into
    /// otherKodMeny when that is given. A missing base row or an unknown base rate sets
    /// unkowenKodMeny with a message and still returns true. Unknown target rates skip only that
    /// row and add to the message. The method returns false only when RefreshFixedPriceLevels
    /// fails.
    /// </summary>
    public bool RecalculatePriceLevelsForCurrency(List<ProductPrice> objectItemCollection, DataTable kczTable, string zakladniKodMeny, string otherKodMeny, out bool unkowenKodMeny, out string unkowenKodMenyMessage, Guid cenovaSkupinaID)
    {
        bool __returnValue = false;

        unkowenKodMeny = false;
        unkowenKodMenyMessage = string.Empty;

        // Slots for every fixed level must exist first, because the copy below writes only into
        // slots that FindLevelIndex finds.
        if (!(RefreshFixedPriceLevels(objectItemCollection, cenovaSkupinaID)))
        {
            return __returnValue;
        }


        ProductPrice zakldObjectItem = null;
        foreach (ProductPrice objectItem in objectItemCollection)
        {
            if (objectItem.KodMeny == zakladniKodMeny)
            {
                zakldObjectItem = objectItem;
                break;
            }
        }

        if (zakldObjectItem == null)
        {
            unkowenKodMeny = true;
            // An empty base code is reported with the home currency symbol.
            unkowenKodMenyMessage = string.Format(StringResources.hic(-1775779409), (zakladniKodMeny == string.Empty ? BaseApplication.CurrentGlobalniNastaveni.SymbolDomaciMeny : zakladniKodMeny));
            return true;
        }

        // Rate 1 and coefficient 1 stand for the home currency; they are replaced only for a
        // foreign base row.
        decimal aktivniKurz = 1;
        int aktKoefRate = 1;
        decimal nakupniCenaBDPH = zakldObjectItem.NakupniCenaBDPH;
        decimal nakupniCenaBDPH_temp = 0;
        decimal prodejniCenaBDPH = zakldObjectItem.ProdejniCena;
        decimal prodejniCenaBDPH_temp = 0;
        string cenHladFixnPropName = string.Empty;
        // Slot i of the base row is held at index i - 1: its level id in fixniCeny and its price
        // in fixniCenyPridelKurzy.
        var fixniCeny = new Guid[PriceGroup.MaxPocetFixnichHladin];
        var fixniCenyPridelKurzy = new decimal[PriceGroup.MaxPocetFixnichHladin];

        for (int i = 1; i <= PriceGroup.MaxPocetFixnichHladin; i++)
        {
            cenHladFixnPropName = string.Format(StringResources.hic(-1775771808), i.ToString());
            var property = zakldObjectItem.GetType().GetProperty(cenHladFixnPropName);
            object __o1 = property.GetValue(zakldObjectItem, null);
            fixniCeny[i - 1] = (Guid)__o1;

            cenHladFixnPropName = string.Format(StringResources.hic(-1775771813), i.ToString());
            property = zakldObjectItem.GetType().GetProperty(cenHladFixnPropName);
            object __o2 = property.GetValue(zakldObjectItem, null);
            fixniCenyPridelKurzy[i - 1] = (decimal)__o2;
        }
        // A base row in a foreign currency is first brought to home currency with ConvertCurrency. The loop
        // below then converts home values to each target currency with ConvertFromHomeCurrency. An empty base code
        // means the values are already home amounts.
        if (zakldObjectItem.KodMeny != string.Empty)
        {
            if (!(AgendaListModule4.FindAgendaRecord(zakldObjectItem.KodMeny, kczTable, out aktivniKurz, out aktKoefRate)))
            {
                unkowenKodMeny = true;
                unkowenKodMenyMessage = string.Format(StringResources.hic(-1775779834), zakladniKodMeny);
                return true;
            }
            else if (aktivniKurz == 1)
            {
                // For a foreign code, a rate of exactly 1 is treated as missing, not as parity,
                // and stops the whole conversion.
                unkowenKodMeny = true;
                unkowenKodMenyMessage = string.Format(StringResources.hic(-1775778945), zakladniKodMeny);
                return true;
            }

            nakupniCenaBDPH = SettingsContainer.DatabaseSettings.ConvertCurrency(nakupniCenaBDPH, aktivniKurz, aktKoefRate, 4);

            prodejniCenaBDPH = SettingsContainer.DatabaseSettings.ConvertCurrency(prodejniCenaBDPH, aktivniKurz, aktKoefRate, 4);
            for (int i = 1; i <= PriceGroup.MaxPocetFixnichHladin; i++)
            {
                fixniCenyPridelKurzy[i - 1] = SettingsContainer.DatabaseSettings.ConvertCurrency(fixniCenyPridelKurzy[i - 1], aktivniKurz, aktKoefRate, 4);
            }
        }

        foreach (ProductPrice objectItem in objectItemCollection)
        {
            // The base row itself is skipped.
            if (objectItem.KodMeny == zakldObjectItem.KodMeny)
            {
                continue;
            }

            if ((!string.IsNullOrEmpty(otherKodMeny)) && (otherKodMeny != objectItem.KodMeny))
            {
                continue;
            }

            // A home-currency target takes the base values unchanged. Fixed prices are matched by
            // level id, not slot number: if base slot 2 holds level L and the target holds L in
            // slot 1, the target's slot 1 gets base slot 2's price.
            if (string.IsNullOrEmpty(objectItem.KodMeny))
            {
                nakupniCenaBDPH_temp = nakupniCenaBDPH;
                prodejniCenaBDPH_temp = prodejniCenaBDPH;
                for (int i = 1; i <= PriceGroup.MaxPocetFixnichHladin; i++)
                {
                    int fixCeneIndex = objectItem.FindLevelIndex(fixniCeny[i - 1]);
                    if (fixCeneIndex > 0)
                    {
                        cenHladFixnPropName = string.Format(StringResources.hic(-1775771813),
                                                          fixCeneIndex.ToString());
                        var property = objectItem.GetType().GetProperty(cenHladFixnPropName);
                        property.SetValue(objectItem, fixniCenyPridelKurzy[i - 1], null);
                    }
                }
            }
            else
            {
                // A foreign target needs its own rate. An unknown code or a rate of 1 adds to the
                // message and leaves that row unchanged while the loop goes on.
                if (!(AgendaListModule4.FindAgendaRecord(objectItem.KodMeny, kczTable, out aktivniKurz, out aktKoefRate)))
                {
                    unkowenKodMeny = true;
                    unkowenKodMenyMessage = unkowenKodMenyMessage + System.Environment.NewLine + string.Format(StringResources.hic(-1775778896), objectItem.KodMeny);
                    continue;
                }
                else if (aktivniKurz == 1)
                {
                    unkowenKodMeny = true;
                    unkowenKodMenyMessage = unkowenKodMenyMessage + string.Format(StringResources.hic(-1775779275), objectItem.KodMeny);
                    continue;
                }

                nakupniCenaBDPH_temp = SettingsContainer.DatabaseSettings.ConvertFromHomeCurrency(nakupniCenaBDPH, aktivniKurz, aktKoefRate, 4);
                prodejniCenaBDPH_temp = SettingsContainer.DatabaseSettings.ConvertFromHomeCurrency(prodejniCenaBDPH, aktivniKurz, aktKoefRate, 4);
                for (int i = 1; i <= PriceGroup.MaxPocetFixnichHladin; i++)
                {
                    int fixCeneIndex = objectItem.FindLevelIndex(fixniCeny[i - 1]);
                    if (fixCeneIndex > 0)
                    {
                        cenHladFixnPropName = string.Format(StringResources.hic(-1775771813),
                                                          fixCeneIndex.ToString());
                        var property = objectItem.GetType().GetProperty(cenHladFixnPropName);
                        property.SetValue(objectItem, SettingsContainer.DatabaseSettings.ConvertFromHomeCurrency(fixniCenyPridelKurzy[i - 1], aktivniKurz, aktKoefRate, 4), null);
                    }
                }
            }
            // With automatic recalculation, only the purchase price is copied and the sale price
            // is recomputed from the header margins. Otherwise the sale price is copied; when the
            // row types differ, it is converted between price types with the header VAT rate and
            // rounded to 4 places away from zero.
            if (AutoPrepocet)
            {
                objectItem.NakupniCenaBDPH = nakupniCenaBDPH_temp;
                objectItem.ComputeSalePrice(SazbaDPHProdej, PevnaObchPrirazka, PevnaFinMarze, AutoPrepocet, AutoPrepocetTyp);
            }
            else
            {
                objectItem.NakupniCenaBDPH = nakupniCenaBDPH_temp;
                if (objectItem.ProdejniCenaTyp == zakldObjectItem.ProdejniCenaTyp)
                {
                    objectItem.ProdejniCena = prodejniCenaBDPH_temp;
                }
                else
                {
                    objectItem.ProdejniCena = Math.Round(SettingsContainer.DatabaseSettings.ConvertPriceType(prodejniCenaBDPH_temp, zakldObjectItem.ProdejniCenaTyp,
                                                                SazbaDPHProdej, objectItem.ProdejniCenaTyp, false),
                                                      4, MidpointRounding.AwayFromZero);
                }
            }
        }



        __returnValue = true;
        return __returnValue;
    }

    public override bool ExportToXml(XmlDocument xmlDoc, out XmlNode outXmlNode)
    {
        bool __returnValue = false;

        if (!(base.ExportToXml(xmlDoc, out outXmlNode)))
        {
            return __returnValue;
        }

        // Document mode replaces the include list with a fixed set of property names and limits
        // the node to this object; no price, fee or accessory elements follow.
        if (UseXMLExportOnlyDokladPropertyMode)
        {
            XMLExportPropertyList.Clear();

            XMLExportPropertyList.Add(StringResources.hic(-1775816048));

            XMLExportPropertyList.Add(StringResources.hic(-1775796994));

            XMLExportPropertyList.Add(StringResources.hic(-1775773030));
            XMLExportPropertyList.Add(StringResources.hic(-1775773041));

            XMLExportPropertyList.Add(StringResources.hic(-1775772304));
            XMLExportPropertyList.Add(StringResources.hic(-1775796694));
            XMLExportPropertyList.Add(StringResources.hic(-1775772315));
            XMLExportPropertyList.Add(StringResources.hic(-1775772332));
            XMLExportPropertyList.Add(StringResources.hic(-1775772345));
            XMLExportPropertyList.Add(StringResources.hic(-1775772362));
            XMLExportPropertyList.Add(StringResources.hic(-1775816740));
            XMLExportPropertyList.Add(StringResources.hic(-1775772356));
            UseSaveXMLNodeOnlyCurrrentObject = true;
        }
        else
        {
            // Full mode: two names are always excluded, four more when the current user may not
            // see purchase prices, and four further names are added to the include list.
            XMLExportExcludePropertyList.Add(StringResources.hic(-1775779182));
            XMLExportExcludePropertyList.Add(StringResources.hic(-1775779197));
            if (!BaseApplication.CurrentUser.AllowNakupniCena)
            {
                XMLExportExcludePropertyList.Add(StringResources.hic(-1775772198));
                XMLExportExcludePropertyList.Add(StringResources.hic(-1775778433));
                XMLExportExcludePropertyList.Add(StringResources.hic(-1775778473));
                XMLExportExcludePropertyList.Add(StringResources.hic(-1775772273));
            }

            XMLExportPropertyList.Add(StringResources.hic(-1775818675));
            XMLExportPropertyList.Add(StringResources.hic(-1775818691));
            XMLExportPropertyList.Add(StringResources.hic(-1775818707));
            XMLExportPropertyList.Add(StringResources.hic(-1775778493));
        }

        if (!this.ExportObjectToXml(this, xmlDoc, out outXmlNode))
        {
            return __returnValue;
        }


        if (!(UseXMLExportOnlyDokladPropertyMode))
        {
            PriceGroup __CenovaSkupinaCard = null;
            // The price group is loaded once and handed to each price row's AppendXmlElement
            // together with this item.
            if (CenSkupina_ID != Guid.Empty)
            {
                __CenovaSkupinaCard = new PriceGroup(BaseApplication);
                if (!(__CenovaSkupinaCard.LoadRecord(CenSkupina_ID)))
                {
                    ErrorMessage = __CenovaSkupinaCard.ErrorMessage;
                    return __returnValue;
                }
            }

            // The prices element is written even when there are no rows, while the fees and
            // accessories elements appear only when their lists are non-empty. Each child takes
            // AllwaysExportXMLEmptyValues from this item.
            XmlNode cenikoveCenyXmlNode = xmlDoc.CreateElement(StringResources.hic(-1775778504));
            foreach (ProductPrice objectItem in CenikoveCeny)
            {
                objectItem.AllwaysExportXMLEmptyValues = this.AllwaysExportXMLEmptyValues;
                XmlNode objectItemXmlNode2;
                if (!(objectItem.AppendXmlElement(xmlDoc, out objectItemXmlNode2, __CenovaSkupinaCard, this)))
                {
                    ErrorMessage = objectItem.ErrorMessage;
                    return __returnValue;
                }

                cenikoveCenyXmlNode.AppendChild(objectItemXmlNode2);
            }
            outXmlNode.AppendChild(cenikoveCenyXmlNode);

            if (__CenovaSkupinaCard != null)
            {
                __CenovaSkupinaCard.Dispose();
                __CenovaSkupinaCard = null;
            }


            if (Poplatky.Count > 0)
            {
                XmlNode ObjectItemListXmlNode = xmlDoc.CreateElement(StringResources.hic(-1775778537));
                foreach (FeeItem objectItem in Poplatky)
                {
                    objectItem.AllwaysExportXMLEmptyValues = this.AllwaysExportXMLEmptyValues;
                    XmlNode objectItemXmlNode2;
                    if (!(objectItem.ExportToXml(xmlDoc, out objectItemXmlNode2)))
                    {
                        ErrorMessage = objectItem.ErrorMessage;
                        return __returnValue;
                    }

                    ObjectItemListXmlNode.AppendChild(objectItemXmlNode2);
                }
                outXmlNode.AppendChild(ObjectItemListXmlNode);
            }

            if (Prislusenstvi.Count > 0)
            {
                XmlNode ObjectItemListXmlNode = xmlDoc.CreateElement(StringResources.hic(-1775778554));
                foreach (AgendaAccessory objectItem in Prislusenstvi)
                {
                    objectItem.AllwaysExportXMLEmptyValues = this.AllwaysExportXMLEmptyValues;
                    XmlNode objectItemXmlNode2;
                    if (!(objectItem.ExportToXml(xmlDoc, out objectItemXmlNode2)))
                    {
                        ErrorMessage = objectItem.ErrorMessage;
                        return __returnValue;
                    }

                    ObjectItemListXmlNode.AppendChild(objectItemXmlNode2);
                }
                outXmlNode.AppendChild(ObjectItemListXmlNode);
            }
        }

        __returnValue = true;
        return __returnValue;
    }

    public override bool ImportFromXml(XmlNode inXmlNode)
    {
        bool __returnValue = false;

        if (!(base.ImportFromXml(inXmlNode)))
        {
            return __returnValue;
        }

        // The third excluded name is the element that ImportPriceGroup reads later, so the generic
        // import leaves it to that method, which also carries fixed prices over.
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775779182));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775779197));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775778318));

        bool transportNode;
        XmlNode xmlNode;
        // When transportNode is true, sheet, group and template come from the XML; when false, the
        // record with the current Id is reloaded before the XML values are applied.
        if (!(this.ReadUseXmlIds(inXmlNode, out transportNode)))
        {
            return __returnValue;
        }
        if (transportNode)
        {
            Guid sheetId;
            Guid groupId;
            if (!(this.ReadSheetAndGroup(inXmlNode, out sheetId, out groupId)))
            {
                return __returnValue;
            }
            // Empty ids in the XML leave the current sheet and group unchanged.
            if (sheetId != Guid.Empty)
            {
                this.Sheet_ID = sheetId;
            }
            if (groupId != Guid.Empty)
            {
                this.Group_ID = groupId;
            }

            Guid sablona_ID = Guid.Empty;
            xmlNode = inXmlNode.SelectSingleNode(StringResources.hic(-1775818538));
            if (xmlNode != null)
            {
                // A template element must hold a GUID, or import fails before the template is
                // applied.
                if (!(SettingsContainer.DatabaseSettings.IsGuid(xmlNode.InnerText)))
                {
                    ErrorMessage = StringResources.hic(-1775818553);
                    return __returnValue;
                }
                sablona_ID = XmlConvert.ToGuid(xmlNode.InnerText);
            }

            if (sablona_ID != Guid.Empty)
            {
                if (!this.ApplyTemplate(sablona_ID))
                {
                    return __returnValue;
                }

                // When the XML has the element named by the same resource that Validate passes to
                // EnsureUniqueCode, the PLU values, including any drawn from the template's
                // series, are cleared before ImportObjectFromXml reads the element values.
                if ((inXmlNode.SelectSingleNode(StringResources.hic(-1775772362)) != null))
                {
                    this.PluCode = string.Empty;
                    this.PLURada_ID = Guid.Empty;
                    this.PLURada_Cislo = 0;
                }
            }
        }
        else
        {
            if (!(LoadRecord(Id)))
            {
                return __returnValue;
            }
        }

        // For non-payers the VAT element is excluded and the rate is zeroed, so an imported rate
        // cannot bring VAT back.
        if (!(BaseApplication.CurrentFirma.PlatceDPH))
        {
            XMLImportExcludePropertyList.Add(StringResources.hic(-1775772191));
            SazbaDPHProdej = 0;
        }
        if (!this.ImportObjectFromXml(this, inXmlNode))
        {
            return __returnValue;
        }

        // The group is imported before the prices, because ImportPrices reads fixed-level prices
        // only when CenSkupina_ID is set and checks level ids against that group.
        xmlNode = inXmlNode.SelectSingleNode(StringResources.hic(-1775778318));
        if ((xmlNode != null))
        {
            if (!this.ImportPriceGroup(xmlNode, false))
            {
                return __returnValue;
            }
        }
        xmlNode = inXmlNode.SelectSingleNode(StringResources.hic(-1775778504));
        if ((xmlNode != null))
        {
            if (!this.ImportPrices(xmlNode))
            {
                return __returnValue;
            }
        }
        xmlNode = inXmlNode.SelectSingleNode(StringResources.hic(-1775778537));
        if ((xmlNode != null))
        {
            if (!ImportFees(xmlNode))
            {
                return __returnValue;
            }
        }
        xmlNode = inXmlNode.SelectSingleNode(StringResources.hic(-1775778554));
        if ((xmlNode != null))
        {
            if (!ImportAccessories(xmlNode))
            {
                return __returnValue;
            }
        }

        // Import ends by saving, so a successful call leaves the item stored.
        if (!Save())
        {
            return __returnValue;
        }

        __returnValue = true;
        return __returnValue;
    }

    /// <summary>
    /// Returns the row for outputKodMeny and creates it when it is missing. An empty code gives
    /// ZakladniCena. A new code must first be found by a parameterized scalar query, and a null
    /// result fails with a message.
    /// </summary>
    public bool FindOrCreatePriceLevel(string outputKodMeny, out ProductPrice cenikObjectItem)
    {
        ProductPrice objectItem;

        bool __returnValue = false;
        cenikObjectItem = null;

        if (string.IsNullOrEmpty(outputKodMeny))
        {
            cenikObjectItem = ZakladniCena;
        }
        else
        {
            foreach (var objectItemObjectItem in CenikoveCeny)
            {
                objectItem = objectItemObjectItem;
                if (objectItem.KodMeny == outputKodMeny)
                {
                    cenikObjectItem = objectItem;
                    break;
                }
            }
        }

        if (cenikObjectItem == null)
        {
            string __sqlString = StringResources.hic(-1775778322);
            object kczValue = SettingsContainer.DatabaseSettings.ExecuteScalar(__sqlString, GetConnection(), transaction, StringResources.hic(-1775818301), outputKodMeny);
            if (kczValue == null)
            {
                ErrorMessage = string.Format(StringResources.hic(-1775778392), outputKodMeny);
                return __returnValue;
            }

            // The new row is filled by converting the base row into this currency only. The
            // unknown-rate flags from that conversion are discarded, so the row may stay unfilled.
            var __newCenaCard = new ProductPrice(BaseApplication);
            __newCenaCard.IsInnerObject = true;
            __newCenaCard.Parent_ID = Id;
            __newCenaCard.KodMeny = outputKodMeny;
            CenikoveCeny.Add(__newCenaCard);

            using (DataTable __kurzovniListek = AgendaListModule4.LoadAgendaTable(GetConnection(), transaction))
            {
                bool __kangVnnkp = false;
                string __kangVnkp = string.Empty;
                RecalculatePriceLevelsForCurrency(CenikoveCeny, __kurzovniListek, string.Empty, outputKodMeny, out __kangVnnkp, out __kangVnkp, CenSkupina_ID);
            }

            cenikObjectItem = __newCenaCard;
        }

        __returnValue = true;

        return __returnValue;
    }
    /// <summary>
    /// Loads the number series by ptSheetID, builds its final number and copies the code, series id
    /// and Cislo to this item. SavePluSeriesCounter writes the series counter later.
    /// </summary>
    public bool ApplyPluSeries(Guid ptSheetID)
    {
        bool __returnValue = false;

        using (NumberSeries __taFinalPLURada = new NumberSeries(BaseApplication))
        {
            if (!__taFinalPLURada.LoadRecord(ptSheetID))
            {
                ErrorMessage = string.Format(StringResources.hic(-1775818198), __taFinalPLURada.ErrorMessage);
                return __returnValue;
            }
            if (!__taFinalPLURada.BuildFinalNumber())
            {
                ErrorMessage = string.Format(StringResources.hic(-1775818035), __taFinalPLURada.ErrorMessage);
                return __returnValue;
            }

            this.PluCode = __taFinalPLURada.FinalCiselnaRada;
            this.PLURada_ID = __taFinalPLURada.Id;
            this.PLURada_Cislo = __taFinalPLURada.Cislo;
        }

        __returnValue = true;

        return __returnValue;
    }

    /// <summary>
    /// Wraps the id in a throwaway element and reuses ImportPriceGroup. cNakupZobrazit goes to its
    /// inner parameter, so true skips the automatic price recalculation.
    /// </summary>
    public bool ImportPriceGroupFromXmlId(Guid cIdentifikatoryNakupZobrazit_ID, bool cNakupZobrazit)
    {
        bool __returnValue = false;

        XmlDocument xmlDoc = new XmlDocument();
        XmlNode cIdentifikatoryXmlNode = xmlDoc.CreateElement(StringResources.hic(-1775778318));
        cIdentifikatoryXmlNode.InnerText = XmlConvert.ToString(cIdentifikatoryNakupZobrazit_ID);

        if (!(this.ImportPriceGroup(cIdentifikatoryXmlNode, cNakupZobrazit)))
        {
            return __returnValue;
        }

        __returnValue = true;

        return __returnValue;
    }
    #endregion

    #region Base funkce
    /// <summary>
    /// base.Initialize runs first. Without copy, the item gets a default VAT rate, a fresh base row
    /// with an empty currency code that also becomes ZakladniCena, and MinDate change dates. With
    /// copy, the children of the loaded source become new rows under the current Id, and a series
    /// in use yields a new PLU code.
    /// </summary>
    protected override bool Initialize(bool copy_SaveCopy)
    {
        bool __returnValue = false;

        base.Initialize(copy_SaveCopy);

        if (!(copy_SaveCopy))
        {
            SazbaDPHProdej = BaseApplication.CurrentGlobalniNastaveni.GetDefaultVatRate();

            var cenikZipCurrencyObjectItem = new ProductPrice(BaseApplication);
            cenikZipCurrencyObjectItem.KodMeny = string.Empty;
            cenikZipCurrencyObjectItem.Parent_ID = Id;
            CenikoveCeny.Add(cenikZipCurrencyObjectItem);

            ZakladniCena = cenikZipCurrencyObjectItem;

            PoslZmenaNakupniCenaBDPH_DM = SettingsContainer.DatabaseSettings.MinDate;
            PoslZmenaProdejniCenaBDPH_DM = SettingsContainer.DatabaseSettings.MinDate;
            PoslZmenaProdejniCenaSDPH_DM = SettingsContainer.DatabaseSettings.MinDate;
        }
        else
        {
            foreach (var objectItem in CenikoveCeny)
            {
                objectItem.IsNew = true;
                objectItem.Parent_ID = Id;
            }
            foreach (var objectItem in Poplatky)
            {
                objectItem.IsNew = true;
                objectItem.Parent_ID = Id;
            }
            foreach (var objectItem in Prislusenstvi)
            {
                objectItem.IsNew = true;
                objectItem.Parent_ID = Id;
            }
            foreach (DocumentAttachment objectItem in PripojeneDokumenty)
            {
                objectItem.IsNew = true;
                objectItem.Parent_ID = Id;
            }
            foreach (AttachedImageDocument objectItem in PripojeneObrazky)
            {
                objectItem.IsNew = true;
                objectItem.Parent_ID = Id;
            }
            if (this.PLURada_ID != Guid.Empty)
            {
                if (!(ApplyPluSeries(this.PLURada_ID)))
                {
                    return __returnValue;
                }
            }
            KomentarText = string.Empty;
            KomentarFlag = KomentarFlagTypeEnum.None;
            MnozstviNaSklade = 0;
        }

        // For a copy the snapshot equals the source's prices, so UpdatePriceChangeDates relies on
        // the Copy action to request a history entry.
        this.StoreLoadedPrices();

        __returnValue = true;

        return __returnValue;
    }

    protected override bool Validate()
    {
        bool __returnValue = false;

        if (!(base.Validate()))
        {
            return __returnValue;
        }
        string errorMessage;

        // The licence check runs before any field rule, and its message becomes ErrorMessage.
        if (!(BaseApplication.LicenceInfo.lcr(ObjectName, out errorMessage, transaction)))
        {
            ErrorMessage = errorMessage;
            return __returnValue;
        }

        // Mandatory fields check
        if (string.IsNullOrEmpty(Popis))
        {
            ErrorMessage = StringResources.hic(-1775778563);
            return __returnValue;
        }


        // Data values check
        if (!(string.IsNullOrEmpty(Dostupnost)))
        {
            // An index of 0 means the value is not accepted, and validation fails.
            if (SettingsContainer.DatabaseSettings.GetAvailabilityIndex(Dostupnost) == 0)
            {
                ErrorMessage = string.Format(StringResources.hic(-1775778626), Dostupnost);
                return __returnValue;
            }
        }
        if (!(string.IsNullOrEmpty(Identifikatory)))
        {
            if (!(Identifikatory.StartsWith(StringResources.hic(-1775777981)) && Identifikatory.EndsWith(StringResources.hic(-1775791611))))
            {
                ErrorMessage = string.Format(StringResources.hic(-1775777973), Identifikatory);
                return __returnValue;
            }
        }
        // Example: 21 passes, while -1 and 100 fail.
        if ((SazbaDPHProdej < 0) || (SazbaDPHProdej > 99))
        {
            ErrorMessage = StringResources.hic(-1775777852);
            return __returnValue;
        }

        // Duplicate records check
        if (!(this.CheckEmptyValue(StringResources.hic(-1775796694), Katalog, BaseApplication.CurrentGlobalniNastaveni.CenikKontrolaEmptyKatalog, !(this.CardActionWithForm == CardActionWithFormEnum.None))))
        {
            return __returnValue;
        }

        // Each empty and duplicate check follows its global setting. The last argument is true
        // whenever the card was opened with a form action, that is, when CardActionWithForm is not
        // None.
        if (!this.CheckDuplicateValue(StringResources.hic(-1775796694), StringResources.hic(-1775796694), Katalog, StringResources.hic(-1775796994), BaseApplication.CurrentGlobalniNastaveni.CenikKontrolaDuplicateKatalog, !(this.CardActionWithForm == CardActionWithFormEnum.None)))
        {
            return __returnValue;
        }

        if (!(this.CheckEmptyValue(StringResources.hic(-1775778193), CarovyKod, BaseApplication.CurrentGlobalniNastaveni.CenikKontrolaEmptyCarovyKod, !(this.CardActionWithForm == CardActionWithFormEnum.None))))
        {
            return __returnValue;
        }
        if (!this.CheckDuplicateValue(StringResources.hic(-1775772356), StringResources.hic(-1775778193), CarovyKod, StringResources.hic(-1775796994), BaseApplication.CurrentGlobalniNastaveni.CenikKontrolaDuplicateCarovyKod, !(this.CardActionWithForm == CardActionWithFormEnum.None)))
        {
            return __returnValue;
        }

        if (!(this.CheckEmptyValue(StringResources.hic(-1775778238), PluCode, BaseApplication.CurrentGlobalniNastaveni.CenikKontrolaEmptyPLU, !(this.CardActionWithForm == CardActionWithFormEnum.None))))
        {
            return __returnValue;
        }
        // With duplicates forbidden or the enforce flag set, EnsureUniqueCode may change the
        // series id, number and code, which are then copied back. It is skipped only when PluCode
        // is empty and the flag is off; an empty code with the flag on is still passed to it.
        if ((BaseApplication.CurrentGlobalniNastaveni.CenikKontrolaDuplicatePLU == RecordCheckTypeEnum.DoNotAllow) ||
            (EnforceGenerateUnique_PLURada))
        {
            if (!((string.IsNullOrEmpty(PluCode)) && (!this.EnforceGenerateUnique_PLURada)))
            {
                Guid autoRada_ID = this.PLURada_ID;
                int autoRada_Repeat = this.PLURada_Cislo;
                string autoNumber = this.PluCode;
                if (!this.EnsureUniqueCode(ref autoRada_ID, ref autoRada_Repeat, ref autoNumber, StringResources.hic(-1775772362), StringResources.hic(-1775778238),
                                 this.EnforceGenerateUnique_PLURada))
                {
                    return __returnValue;
                }
                PLURada_ID = autoRada_ID;
                PLURada_Cislo = autoRada_Repeat ;
                PluCode = autoNumber;
            }
        }
        else
        {
            // Otherwise a plain duplicate check runs under the configured rule.
            if (!(this.CheckDuplicateValue(StringResources.hic(-1775772362), StringResources.hic(-1775778238), PluCode, StringResources.hic(-1775796994), BaseApplication.CurrentGlobalniNastaveni.CenikKontrolaDuplicatePLU, !(this.CardActionWithForm == CardActionWithFormEnum.None))))
            {
                return __returnValue;
            }
        }


        if (!(this.CheckEmptyValue(StringResources.hic(-1775816740), Abbreviation, BaseApplication.CurrentGlobalniNastaveni.CenikKontrolaEmptyZkratka, !(this.CardActionWithForm == CardActionWithFormEnum.None))))
        {
            return __returnValue;
        }
        if (!(this.CheckDuplicateValue(StringResources.hic(-1775816740), StringResources.hic(-1775816740), Abbreviation, StringResources.hic(-1775796994), BaseApplication.CurrentGlobalniNastaveni.CenikKontrolaDuplicateZkratka, !(this.CardActionWithForm == CardActionWithFormEnum.None))))
        {
            return __returnValue;
        }


        // Update detail data fields
        NakupniCenaBDPH_DM = ZakladniCena.NakupniCenaBDPH;
        // The header columns are a copy of the base price row, so lists can show prices without
        // loading the children. They must be refreshed here, before Save compares them with
        // the snapshot.
        ProdejniCenaBDPH_DM = ZakladniCena.GetPriceByType(CenaTypeEnum.BezDPH, SazbaDPHProdej);
        ProdejniCenaSDPH_DM = ZakladniCena.GetPriceByType(CenaTypeEnum.SDPH, SazbaDPHProdej);


        // Popis2 is overwritten from Note on every validation while the option is on, so text
        // entered directly in Popis2 does not survive.
        if (BaseApplication.CurrentGlobalniNastaveni.Advanced_CopyPoznamkaToPopis2)
        {
            Popis2 = SettingsContainer.DatabaseSettings.Truncate(Note, 100);
        }

        __returnValue = true;

        return __returnValue;
    }

    /// <summary>
    /// Needs ZakladniCena to be set. The two sale values are derived with the VAT rate current at
    /// the call, so LoadRecord, ApplyTemplate and Initialize call this once the rate is final.
    /// </summary>
    private void StoreLoadedPrices()
    {
        loadedNakupniCenaBDPH = ZakladniCena.NakupniCenaBDPH;
        loadedProdejniCenaBDPH = ZakladniCena.GetPriceByType(CenaTypeEnum.BezDPH, SazbaDPHProdej);
        loadedProdejniCenaSDPH = ZakladniCena.GetPriceByType(CenaTypeEnum.SDPH, SazbaDPHProdej);
        loadedPoslZmenaNakupniCenaBDPH = PoslZmenaNakupniCenaBDPH_DM;
        loadedPoslZmenaProdejniCenaBDPH = PoslZmenaProdejniCenaBDPH_DM;
        loadedPoslZmenaProdejniCenaSDPH = PoslZmenaProdejniCenaSDPH_DM;
    }
    /// <summary>
    /// Every child in all five lists is pointed at Id, which is read after the base call has run.
    /// </summary>
    protected override void AssignParentIds(Guid new_ID)
    {
        base.AssignParentIds(new_ID);

        // Update parent ID
        foreach (var objectItem in CenikoveCeny)
        {
            objectItem.Parent_ID = Id;
        }
        foreach (var objectItem in Poplatky)
        {
            objectItem.Parent_ID = Id;
        }
        foreach (var objectItem in Prislusenstvi)
        {
            objectItem.Parent_ID = Id;
        }
        foreach (DocumentAttachment objectItem in PripojeneDokumenty)
        {
            objectItem.Parent_ID = Id;
        }
        foreach (AttachedImageDocument objectItem in PripojeneObrazky)
        {
            objectItem.Parent_ID = Id;
        }
    }

    /// <summary>
    /// Replaces the collection contents with the rows stored for this item, each loaded inside
    /// userTransaction. When loading into CenikoveCeny, the row with an empty currency code becomes
    /// ZakladniCena; if none is found, ZakladniCena keeps its previous object. Stops at the first
    /// row that fails to load, leaving the collection partly filled.
    /// </summary>
    private bool LoadPrices(List<ProductPrice> objectItemCollection, bool inner, SqlTransaction userTransaction)
    {
        bool __returnValue = false;

        objectItemCollection.Clear();

        string sqlString = StringResources.hic(-1775778252);
        Guid __taRecordID = Id;
        // The query text from StringResources is formatted with this item's Id and run in
        // userTransaction.
        DataTable sourceData = SettingsContainer.DatabaseSettings.GetDataTable(string.Format(sqlString, __taRecordID.ToString()), GetConnection(), userTransaction);

        foreach (DataRow dataRow in sourceData.Rows)
        {
            var objectItem = new ProductPrice(BaseApplication);
            objectItem.SetTransaction(userTransaction);
            if (!(objectItem.LoadRecord((Guid)dataRow[StringResources.hic(-1775816048)])))
            {
                ErrorMessage = string.Format(StringResources.hic(-1775778090), objectItem.ErrorMessage);
                return __returnValue;
            }

            objectItem.IsInnerObject = inner;
            objectItemCollection.Add(objectItem);

            // The reference check means that a load into another list, such as the list of stored
            // rows in SavePrices, never replaces ZakladniCena.
            if ((objectItemCollection == CenikoveCeny) && string.IsNullOrEmpty(objectItem.KodMeny))
            {
                ZakladniCena = objectItem;
            }
        }
        __returnValue = true;
        return __returnValue;
    }
    /// <summary>
    /// For an existing item, the stored rows are loaded into a separate list that is not marked
    /// inner and passed to SaveChildren beside the current rows; a new item passes an empty stored
    /// list.
    /// </summary>
    private bool SavePrices(SqlTransaction userTransaction)
    {
        bool __returnValue = false;

        List<ProductPrice> old_CenikoveCeny = new List<ProductPrice>();
        if (!IsNew)
        {
            if (!(LoadPrices(old_CenikoveCeny, false, userTransaction)))
            {
                return __returnValue;
            }
        }

        if (!this.SaveChildren(CenikoveCeny.ToArray(), old_CenikoveCeny.ToArray(), userTransaction, StringResources.hic(-1775777419)))
        {
            return __returnValue;
        }

        __returnValue = true;
        return __returnValue;
    }

    /// <summary>
    /// The counter is written only when a series id is set, and only for a new item or when the
    /// enforce flag is on. It is set to PLURada_Cislo + 1, so a code drawn as number 41 stores 42.
    /// </summary>
    private bool SavePluSeriesCounter(SqlTransaction userTransaction)
    {
        string errorMessage = string.Empty;

        if (PLURada_ID != Guid.Empty)
        {
            if ((IsNew) || (this.EnforceGenerateUnique_PLURada))
            {
                if (!(NumberSeries.SaveCounter(PLURada_ID, PLURada_Cislo + 1, userTransaction, out errorMessage)))
                {
                    ErrorMessage = errorMessage;
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Follows the same pattern as LoadPrices, for fee rows, with no base-row case.
    /// </summary>
    private bool LoadFees(List<FeeItem> objectItemCollection, bool inner, SqlTransaction userTransaction)
    {
        bool __returnValue = false;

        objectItemCollection.Clear();

        string sqlString = StringResources.hic(-1775777439);
        Guid __taRecordID = Id;
        DataTable sourceData = SettingsContainer.DatabaseSettings.GetDataTable(string.Format(sqlString, __taRecordID.ToString()), GetConnection(), userTransaction);

        foreach (DataRow dataRow in sourceData.Rows)
        {
            var objectItem = new FeeItem(BaseApplication);
            objectItem.SetTransaction(userTransaction);
            if (!(objectItem.LoadRecord((Guid)dataRow[StringResources.hic(-1775816048)])))
            {
                ErrorMessage = string.Format(StringResources.hic(-1775777518), objectItem.ErrorMessage);
                return __returnValue;
            }

            objectItem.IsInnerObject = inner;
            objectItemCollection.Add(objectItem);
        }
        __returnValue = true;
        return __returnValue;
    }

    /// <summary>
    /// Follows the same pattern as SavePrices, for fees.
    /// </summary>
    private bool SaveFees(SqlTransaction userTransaction)
    {
        bool __returnValue = false;

        List<FeeItem> old_ObjectItemCollection = new List<FeeItem>();
        if (!IsNew)
        {
            if (!(LoadFees(old_ObjectItemCollection, false, userTransaction)))
            {
                return __returnValue;
            }
        }

        if (!this.SaveChildren(Poplatky.ToArray(), old_ObjectItemCollection.ToArray(), userTransaction, StringResources.hic(-1775777369)))
        {
            return __returnValue;
        }

        __returnValue = true;
        return __returnValue;
    }

    /// <summary>
    /// Follows the same pattern as LoadPrices, for accessory rows.
    /// </summary>
    private bool LoadAccessories(List<AgendaAccessory> objectItemCollection, bool inner, SqlTransaction userTransaction)
    {
        bool __returnValue = false;

        objectItemCollection.Clear();

        string sqlString = StringResources.hic(-1775777377);
        Guid __taRecordID = Id;
        DataTable sourceData = SettingsContainer.DatabaseSettings.GetDataTable(string.Format(sqlString, __taRecordID.ToString()), GetConnection(), userTransaction);

        foreach (DataRow dataRow in sourceData.Rows)
        {
            var objectItem = new AgendaAccessory(BaseApplication);
            objectItem.SetTransaction(userTransaction);
            if (!(objectItem.LoadRecord((Guid)dataRow[StringResources.hic(-1775816048)])))
            {
                ErrorMessage = string.Format(StringResources.hic(-1775777715), objectItem.ErrorMessage);
                return __returnValue;
            }

            objectItem.IsInnerObject = inner;
            objectItemCollection.Add(objectItem);
        }
        __returnValue = true;
        return __returnValue;
    }

    /// <summary>
    /// Follows the same pattern as SavePrices, for accessories.
    /// </summary>
    private bool SaveAccessories(SqlTransaction userTransaction)
    {
        bool __returnValue = false;

        List<AgendaAccessory> old_ObjectItemCollection = new List<AgendaAccessory>();
        if (!IsNew)
        {
            if (!(LoadAccessories(old_ObjectItemCollection, false, userTransaction)))
            {
                return __returnValue;
            }
        }

        if (!this.SaveChildren(Prislusenstvi.ToArray(), old_ObjectItemCollection.ToArray(), userTransaction, StringResources.hic(-1775777596)))
        {
            return __returnValue;
        }

        __returnValue = true;
        return __returnValue;
    }

    /// <summary>
    /// Compares each of the three header prices with its snapshot. Example: a selling price without
    /// VAT loaded as 100 and now 110, with its date still as loaded, gets today as its date and
    /// requests history; had the date been edited since loading, it would be kept. A copy requests
    /// history even with no change. Returns true in every case.
    /// </summary>
    private bool UpdatePriceChangeDates(out bool writeHistoryEntry)
    {
        writeHistoryEntry = false;

        if (NakupniCenaBDPH_DM != loadedNakupniCenaBDPH)
        {
            writeHistoryEntry = true;
            if (PoslZmenaNakupniCenaBDPH_DM == loadedPoslZmenaNakupniCenaBDPH)
            {
                // Only the date part of the current local time is stored.
                PoslZmenaNakupniCenaBDPH_DM = DateTime.Now.Date;
            }
        }

        if (ProdejniCenaBDPH_DM != loadedProdejniCenaBDPH)
        {
            writeHistoryEntry = true;
            if (PoslZmenaProdejniCenaBDPH_DM == loadedPoslZmenaProdejniCenaBDPH)
            {
                PoslZmenaProdejniCenaBDPH_DM = DateTime.Now.Date;
            }
        }

        if (ProdejniCenaSDPH_DM != loadedProdejniCenaSDPH)
        {
            writeHistoryEntry = true;
            if (PoslZmenaProdejniCenaSDPH_DM == loadedPoslZmenaProdejniCenaSDPH)
            {
                PoslZmenaProdejniCenaSDPH_DM = DateTime.Now.Date;
            }
        }

        if (CardActionWithForm == CardActionWithFormEnum.Copy)
        {
            writeHistoryEntry = true;
        }

        return true;
    }

    /// <summary>
    /// A scalar query formatted with Id and today's date, in the SQL date format, runs on the
    /// agenda connection in userTransaction. When it returns an id, that record is loaded and
    /// overwritten; otherwise a new history object is filled and saved.
    /// </summary>
    private bool WritePriceHistory(SqlTransaction userTransaction)
    {
        string insertString = StringResources.hic(-1775777645);
        object cenikHistorieEmptyID = SettingsContainer.DatabaseSettings.ExecuteScalar(string.Format(insertString, Id.ToString(),
            DateTime.Now.Date.ToString(SettingsContainer.DatabaseSettings.GetSqlDateFormat())), BaseApplication.SQLServer.AgendaConnection, userTransaction);

        using (AgendaAccessoryPrice __taCenikHistorie = new AgendaAccessoryPrice(BaseApplication, Id))
        {
            __taCenikHistorie.SetTransaction(userTransaction);
            if ((cenikHistorieEmptyID != null))
            {
                if (!(__taCenikHistorie.LoadRecord((Guid)cenikHistorieEmptyID)))
                {
                    ErrorMessage = __taCenikHistorie.ErrorMessage;
                    return false;
                }
            }
            // The history row stores today's date and the three header price copies refreshed in
            // Validate.
            __taCenikHistorie.Datum = DateTime.Now.Date;
            __taCenikHistorie.NakupniCenaBDPH = NakupniCenaBDPH_DM;
            __taCenikHistorie.ProdejniCenaBDPH = ProdejniCenaBDPH_DM;
            __taCenikHistorie.ProdejniCenaSDPH = ProdejniCenaSDPH_DM;

            if (!(__taCenikHistorie.Save()))
            {
                ErrorMessage = __taCenikHistorie.ErrorMessage;
                return false;
            }
        }
        return true;
    }

    private string GetPriceGroupAbbreviation(Guid cenovaSkupinaID)
    {
        string __returnValue = string.Empty;

        if (cenovaSkupinaID != Guid.Empty)
        {
            var value = SettingsContainer.DatabaseSettings.ExecuteScalar(string.Format(StringResources.hic(-1775776966), cenovaSkupinaID.ToString()), GetConnection(), transaction);
            if (value != null)
            {
                __returnValue = value.ToString();
            }
        }

        return __returnValue;
    }

    /// <summary>
    /// Replaces the fee list with the XML content. Every fee id must parse and exist in the
    /// database. The quantity defaults to 1 when an element gives none. The editor builds
    /// the rows and then lists their ids back into Poplatky.
    /// </summary>
    private bool ImportFees(XmlNode poplatekCollection)
    {
        bool __returnValue = false;

        // Clearing first means the editor starts from an empty array, so the XML fully replaces
        // the fees.
        this.Poplatky.Clear();
        using (FeeRecordEditor _poplatekCollectionControl = new FeeRecordEditor(BaseApplication,
                                                   this.Poplatky.ToArray(), Id, StringResources.hic(-1775776800), this.ObjectLocation))
        {
            _poplatekCollectionControl.LoadTable();
            Guid poplatekID = Guid.Empty;
            decimal  pocetMJ = 1;
            decimal cenaPoplatku = 0;
            string ErrorMessage_pom = string.Empty;
            foreach (XmlNode __PoplatekXmlNode in poplatekCollection.SelectNodes(StringResources.hic(-1775776800)))
            {
                // The quantity resets to 1 for every element, so a previous element's value does
                // not carry over.
                pocetMJ = 1;
                XmlNode __PoplatekXmlNode_PoplatekID = __PoplatekXmlNode.SelectSingleNode(StringResources.hic(-1775776805));

                //  Poplatek_ID
                if (__PoplatekXmlNode_PoplatekID == null)
                {
                    ErrorMessage = StringResources.hic(-1775776823);
                    return __returnValue;
                }

                if (!(Guid.TryParse(__PoplatekXmlNode_PoplatekID.InnerText, out poplatekID)))
                {
                    ErrorMessage = StringResources.hic(-1775777190);
                    return __returnValue;
                }

                // Existence is checked with a scalar query formatted with the parsed id; a null
                // result means the fee is unknown.
                if (SettingsContainer.DatabaseSettings.ExecuteScalar(string.Format(StringResources.hic(-1775777234), poplatekID.ToString()), GetConnection(), transaction) == null)
                {
                    ErrorMessage = string.Format(StringResources.hic(-1775777053), poplatekID.ToString());
                    return __returnValue;
                }


                //  PocetMJ
                XmlNode __xmlNode_PocetMJ = __PoplatekXmlNode.SelectSingleNode(StringResources.hic(-1775796735));

                if (__xmlNode_PocetMJ != null)
                {
                    if (!(SettingsContainer.DatabaseSettings.TryReadXmlValue(__xmlNode_PocetMJ, out cenaPoplatku, out ErrorMessage_pom)))
                    {
                        ErrorMessage = ErrorMessage_pom;
                        return __returnValue;
                    }

                    pocetMJ = cenaPoplatku;
                }

                // Save as new item
                var newPoplatekCard = new FeeItem(BaseApplication);
                newPoplatekCard.IsInnerObject = true;
                // New rows take the editor's Parent_ID.
                newPoplatekCard.Parent_ID = _poplatekCollectionControl.Parent_ID;
                newPoplatekCard.Poplatek_ID = poplatekID;
                newPoplatekCard.PocetMJ = pocetMJ;

                if ((_poplatekCollectionControl.CreateRowFromObject(newPoplatekCard)) == null)
                {
                    ErrorMessage = string.Format(StringResources.hic(-1775776424), _poplatekCollectionControl.ErrorMessage);
                    return __returnValue;
                }
            }

            // ListIds writes the rows built by the editor back into Poplatky.
            if (!(_poplatekCollectionControl.ListIds(this.Poplatky)))
            {
                ErrorMessage = string.Format(StringResources.hic(-1775776285), _poplatekCollectionControl.ErrorMessage);
                return __returnValue;
            }
        }

        __returnValue = true;
        return __returnValue;
    }

    /// <summary>
    /// Replaces the accessory list like ImportFees. Quantity, query and optional flags default to
    /// 1, true and false when an element gives none.
    /// </summary>
    private bool ImportAccessories(XmlNode prislusenstviCollection)
    {
        bool __returnValue = false;

        decimal pocetMJ = 1;
        bool dotaz = true;
        bool volitelna = false;

        this.Prislusenstvi.Clear();
        using (AccessoryListObject _prislusenstviCollectionControl = new AccessoryListObject(BaseApplication,
                                                   this.Prislusenstvi.ToArray(), Id, StringResources.hic(-1775776686), this.ObjectLocation))
        {
            _prislusenstviCollectionControl.LoadTable();
            Guid prislusenstviID = Guid.Empty;
            bool ok_dotaz = false;
            string errorMessage = string.Empty;
            foreach (XmlNode __PrislusenstviXmlNode in prislusenstviCollection.SelectNodes(StringResources.hic(-1775776686)))
            {
                // All three defaults are reset for every element.
                pocetMJ = 1;
                dotaz = true;
                volitelna = false;
                XmlNode __PrislusenstviXmlNode_PrislusenstviID = __PrislusenstviXmlNode.SelectSingleNode(StringResources.hic(-1775776714));

                //  Prislusenstvi_ID
                if (__PrislusenstviXmlNode_PrislusenstviID == null)
                {
                    ErrorMessage = StringResources.hic(-1775776735);
                    return __returnValue;
                }

                if (!(Guid.TryParse(__PrislusenstviXmlNode_PrislusenstviID.InnerText, out prislusenstviID)))
                {
                    ErrorMessage = StringResources.hic(-1775776594);
                    return __returnValue;
                }

                if (SettingsContainer.DatabaseSettings.ExecuteScalar(string.Format(StringResources.hic(-1775777234),prislusenstviID.ToString()), GetConnection(), transaction) == null)
                {
                    ErrorMessage = string.Format(StringResources.hic(-1775775873), prislusenstviID.ToString());
                    return __returnValue;
                }


                //  PocetMJ
                XmlNode __xmlNode_PocetMJ = __PrislusenstviXmlNode.SelectSingleNode(StringResources.hic(-1775796735));

                if (__xmlNode_PocetMJ != null)
                {
                    if (!(SettingsContainer.DatabaseSettings.TryReadXmlValue(__xmlNode_PocetMJ, out pocetMJ, out errorMessage)))
                    {
                        ErrorMessage = errorMessage;
                        return __returnValue;
                    }
                }
                // Both flag elements are read through the same temporary, ok_dotaz, and each value
                // is copied right after its read.
                __xmlNode_PocetMJ = __PrislusenstviXmlNode.SelectSingleNode(StringResources.hic(-1775814564));

                if (__xmlNode_PocetMJ != null)
                {
                    if (!(SettingsContainer.DatabaseSettings.TryReadXmlValue(__xmlNode_PocetMJ, out ok_dotaz, out errorMessage)))
                    {
                        ErrorMessage = errorMessage;
                        return __returnValue;
                    }
                    dotaz = ok_dotaz;
                }
                __xmlNode_PocetMJ = __PrislusenstviXmlNode.SelectSingleNode(StringResources.hic(-1775775782));

                if (__xmlNode_PocetMJ != null)
                {
                    if (!(SettingsContainer.DatabaseSettings.TryReadXmlValue(__xmlNode_PocetMJ, out ok_dotaz, out errorMessage)))
                    {
                        ErrorMessage = errorMessage;
                        return __returnValue;
                    }
                    volitelna = ok_dotaz;
                }

                // Save as new item
                var newPrislusenstviCard = new AgendaAccessory(BaseApplication);
                newPrislusenstviCard.IsInnerObject = true;
                newPrislusenstviCard.Parent_ID = _prislusenstviCollectionControl.Parent_ID;
                newPrislusenstviCard.Prislusenstvi_ID = prislusenstviID;
                newPrislusenstviCard.PocetMJ = pocetMJ;
                newPrislusenstviCard.Dotaz = dotaz;
                newPrislusenstviCard.Volitelna = volitelna;

                if ((_prislusenstviCollectionControl.CreateRowFromObject(newPrislusenstviCard)) == null)
                {
                    ErrorMessage = string.Format(StringResources.hic(-1775775798), _prislusenstviCollectionControl.ErrorMessage);
                    return __returnValue;
                }
            }

            if (!(_prislusenstviCollectionControl.ListIds(this.Prislusenstvi)))
            {
                ErrorMessage = string.Format(StringResources.hic(-1775776165), _prislusenstviCollectionControl.ErrorMessage);
                return __returnValue;
            }
        }

        __returnValue = true;
        return __returnValue;
    }

    /// <summary>
    /// Switches the item to the group named in xmlNode. Fixed prices are first collected under the
    /// old group, keyed by currency and level id; slot ids the new group lacks are cleared; then
    /// prices for levels of the new group are written back. Example: an EUR row with fixed level L
    /// at 50 keeps 50 when the new group also has L as fixed. With an empty new id, no group is
    /// loaded and every slot id is cleared.
    /// </summary>
    private bool ImportPriceGroup(XmlNode xmlNode, bool inner)
    {
        bool __returnValue = false;

        if (!(SettingsContainer.DatabaseSettings.IsGuid(xmlNode.InnerText)))
        {
            ErrorMessage = StringResources.hic(-1775776080);
            return __returnValue;
        }

        var cenovaSkupinaCards = new Dictionary<string, decimal>();
        this.CollectFixedPricesByGroup(ref cenovaSkupinaCards, CenSkupina_ID, CenikoveCeny);
        CenSkupina_ID = XmlConvert.ToGuid(xmlNode.InnerText);

        if (!(this.ClearInvalidFixedLevels(CenikoveCeny, CenSkupina_ID)))
        {
            return __returnValue;
        }

        if (CenSkupina_ID != Guid.Empty)
        {
            using (PriceGroup __FoundCenikovaSkupinaCard = new PriceGroup(BaseApplication))
            {
                if (!(__FoundCenikovaSkupinaCard.LoadRecord(CenSkupina_ID)))
                {
                    ErrorMessage = __FoundCenikovaSkupinaCard.ErrorMessage;
                    return __returnValue;
                }

                // A group without own settings imposes its margins and recalculation settings on
                // the item.
                if (!(__FoundCenikovaSkupinaCard.VlastniNastaveni))
                {
                    this.PevnaObchPrirazka = __FoundCenikovaSkupinaCard.PevnaObchPrirazka;
                    this.PevnaFinMarze = __FoundCenikovaSkupinaCard.PevnaFinMarze;
                    this.AutoPrepocet = __FoundCenikovaSkupinaCard.AutoPrepocet;
                    this.AutoPrepocetTyp = __FoundCenikovaSkupinaCard.AutoPrepocetTyp;
                }

                this.RestoreFixedPrices(cenovaSkupinaCards, __FoundCenikovaSkupinaCard, CenikoveCeny);

                // Rows are recalculated only under automatic recalculation and only when inner is
                // false.
                if ((this.AutoPrepocet) && (!inner))
                {
                    foreach (ProductPrice objectItem in CenikoveCeny)
                    {
                        RecalculatePrices(objectItem);
                    }
                }
            }
        }
        __returnValue = true;

        return __returnValue;
    }

    /// <summary>
    /// For each price element, the row for its upper-cased currency is found or created. The
    /// element's values are applied in order: rounding, purchase price with recalculation, sale
    /// price, fixed levels. An element flagged for exchange-rate use becomes the conversion source,
    /// with the last such element winning. After the loop every other row is converted from it, and
    /// the unknown-rate flags are discarded.
    /// </summary>
    private bool ImportPrices(XmlNode xmlNode)
    {
        bool __returnValue=false;

        XmlNode xmlNodeItem = null;

        string __fcenaKodMeny = string.Empty;
        ProductPrice foundCenikObjectItem = null;
        ProductPrice prepocetObjectItem = null;
        foreach (XmlNode __cenaXmlNode in xmlNode.SelectNodes(StringResources.hic(-1775776126)))
        {
            __fcenaKodMeny = string.Empty;
            xmlNodeItem = __cenaXmlNode.SelectSingleNode(StringResources.hic(-1775881871));
            if ((xmlNodeItem != null))
            {
                __fcenaKodMeny = xmlNodeItem.InnerText.ToUpper();
            }
            if (!(this.FindOrCreatePriceLevel(__fcenaKodMeny, out foundCenikObjectItem)))
            {
                return __returnValue;
            }

            int enumValue;
            decimal decimalValue;
            string __errorMessage;

            xmlNodeItem = __cenaXmlNode.SelectSingleNode(StringResources.hic(-1775881885));

            if (xmlNodeItem != null)
            {
                if (!(SettingsContainer.DatabaseSettings.TryReadXmlValue(xmlNodeItem, out enumValue, out __errorMessage)))
                {
                    ErrorMessage = __errorMessage;
                    return __returnValue;
                }
                // Enum values are checked against 0..count-1 of the enum's names; for a
                // three-member enum, 7 fails with a message naming the element.
                if ((enumValue < 0) ||
                    (enumValue > Enum.GetNames(typeof(ZaokrouhleniTypeEnum)).Length - 1))
                {
                    ErrorMessage = string.Format(StringResources.hic(-1775787269), xmlNodeItem.Name);
                    return __returnValue;
                }
                foundCenikObjectItem.Zaokrouhleni = (ZaokrouhleniTypeEnum)enumValue;
            }

            xmlNodeItem = __cenaXmlNode.SelectSingleNode(StringResources.hic(-1775796493));

            if (xmlNodeItem != null)
            {
                if (!(SettingsContainer.DatabaseSettings.TryReadXmlValue(xmlNodeItem, out decimalValue, out __errorMessage)))
                {
                    ErrorMessage = __errorMessage;
                    return __returnValue;
                }
                // The purchase price is stored without rounding and triggers RecalculatePrices; a
                // sale price given in the same element then overwrites the recomputed one.
                foundCenikObjectItem.NakupniCenaBDPH = SettingsContainer.DatabaseSettings.RoundPrice(decimalValue, ZaokrouhleniTypeEnum.Zadne);
                RecalculatePrices(foundCenikObjectItem);
            }

            xmlNodeItem = __cenaXmlNode.SelectSingleNode(StringResources.hic(-1775881890));

            if (xmlNodeItem != null)
            {
                // VAT payers may set the price type from the XML; for others the type is forced to
                // BezDPH even when the XML gives one.
                if (BaseApplication.CurrentFirma.PlatceDPH)
                {
                    var itemProdejniCenaTyp = __cenaXmlNode.SelectSingleNode(StringResources.hic(-1775881907));

                    if (itemProdejniCenaTyp != null)
                    {
                        if (!(SettingsContainer.DatabaseSettings.TryReadXmlValue(itemProdejniCenaTyp, out enumValue, out __errorMessage)))
                        {
                            ErrorMessage = __errorMessage;
                            return __returnValue;
                        }
                        if ((enumValue < 0) ||
                            (enumValue > Enum.GetNames(typeof(CenaTypeEnum)).Length - 1))
                        {
                            ErrorMessage = string.Format(StringResources.hic(-1775787269), itemProdejniCenaTyp.Name);
                            return __returnValue;
                        }
                        foundCenikObjectItem.ProdejniCenaTyp = (CenaTypeEnum)enumValue;
                    }
                }
                else
                {
                    foundCenikObjectItem.ProdejniCenaTyp = CenaTypeEnum.BezDPH;
                }

                if (!(SettingsContainer.DatabaseSettings.TryReadXmlValue(xmlNodeItem, out decimalValue, out __errorMessage)))
                {
                    ErrorMessage = __errorMessage;
                    return __returnValue;
                }
                foundCenikObjectItem.ProdejniCena = SettingsContainer.DatabaseSettings.RoundPrice(decimalValue, ZaokrouhleniTypeEnum.Zadne);
            }

            var cenoveHladinyXmlNode = __cenaXmlNode.SelectSingleNode(StringResources.hic(-1775881945));

            // Fixed-level prices are read only when the item has a group. Each level id must exist
            // in that group, and a non-fixed level or one without a price element is skipped.
            // Malformed id text makes XmlConvert.ToGuid throw a FormatException.
            if (
                (CenSkupina_ID != Guid.Empty)
                &&
                 (cenoveHladinyXmlNode != null)
                )
            {
                using (PriceGroup __FoundCenikovaSkupinaCard = new PriceGroup(BaseApplication))
                {
                    if (!(__FoundCenikovaSkupinaCard.LoadRecord(CenSkupina_ID)))
                    {
                        ErrorMessage = __FoundCenikovaSkupinaCard.ErrorMessage;
                        return __returnValue;
                    }

                    foreach (XmlNode cenovaHladinaXmlNode in cenoveHladinyXmlNode.SelectNodes(StringResources.hic(-1775816736)))
                    {
                        xmlNodeItem = cenovaHladinaXmlNode.SelectSingleNode(StringResources.hic(-1775816740));

                        if ((xmlNodeItem != null) && !(string.IsNullOrEmpty(xmlNodeItem.InnerText)))
                        {
                            var cenaCenovaHladina = __FoundCenikovaSkupinaCard.CenoveHladiny.Find(
                                x => x.CenHladina_ID == XmlConvert.ToGuid(xmlNodeItem.InnerText));

                            if (cenaCenovaHladina == null)
                            {
                                ErrorMessage = string.Format(StringResources.hic(-1775881965), xmlNodeItem.InnerText);
                                return __returnValue;
                            }

                            if (!(cenaCenovaHladina.Fixni))
                            {
                                continue;
                            }

                            xmlNodeItem = cenovaHladinaXmlNode.SelectSingleNode(StringResources.hic(-1775881890));
                            if (xmlNodeItem == null)
                            {
                                continue;
                            }

                            decimal fixniCena;
                            if (!(SettingsContainer.DatabaseSettings.TryReadXmlValue(xmlNodeItem, out fixniCena, out __errorMessage)))
                            {
                                ErrorMessage = __errorMessage;
                                return __returnValue;
                            }

                            if (!(SetFixedLevelPrice(foundCenikObjectItem, cenaCenovaHladina.CenHladina_ID, fixniCena)))
                            {
                                return __returnValue;
                            }
                        }
                    }
                }
            }

            xmlNodeItem = __cenaXmlNode.SelectSingleNode(StringResources.hic(-1775882170));

            if (xmlNodeItem != null)
            {
                bool aplikovatKurz;
                if (!(SettingsContainer.DatabaseSettings.TryReadXmlValue(xmlNodeItem, out aplikovatKurz, out __errorMessage)))
                {
                    ErrorMessage = __errorMessage;
                    return __returnValue;
                }
                if (aplikovatKurz)
                {
                    prepocetObjectItem = foundCenikObjectItem;
                }
            }
        }

        // Because the conversion runs after all elements, rows created or edited later in the XML
        // are also overwritten from the source row.
        if (prepocetObjectItem != null)
        {
            using (DataTable __kurzovniListek = AgendaListModule4.LoadAgendaTable(GetConnection(), transaction))
            {
                var unknownKodMeny = false;
                var unknownKodMenyMessage = string.Empty;
                RecalculatePriceLevelsForCurrency(CenikoveCeny, __kurzovniListek, prepocetObjectItem.KodMeny, string.Empty, out unknownKodMeny, out unknownKodMenyMessage, CenSkupina_ID);
            }
        }

        __returnValue = true;
        return __returnValue;
    }

    /// <summary>
    /// Runs one parameterized command with this item's Id inside userTransaction. A database
    /// exception is caught and turned into ErrorMessage with a false result.
    /// </summary>
    protected bool DeleteRecordRows(SqlTransaction userTransaction)
    {
        bool __returnValue = false;

        var __databaseConnection = GetConnection();
        using (SqlCommand __DBcommand = __databaseConnection.CreateCommand())
        {
            __DBcommand.CommandTimeout = SettingsContainer.DatabaseSettings.CommandTimeout;
            __DBcommand.Transaction = userTransaction;
            __DBcommand.CommandText = StringResources.hic(-1775882181);
            __DBcommand.Parameters.Clear();
            __DBcommand.Parameters.AddWithValue(StringResources.hic(-1775784126), Id);

            try
            {
                __DBcommand.ExecuteNonQuery();
            }
            catch (Exception __taException)
            {
                ErrorMessage = string.Format(StringResources.hic(-1775882011), __taException.Message);
                return __returnValue;
            }
        }
        __returnValue = true;
        return __returnValue;
    }

    /// <summary>
    /// Acts only when disposing: the lists are cleared and set to null, and ZakladniCena is the
    /// only row disposed, before the base release runs.
    /// </summary>
    protected override void ReleaseResources(bool disposing)
    {
        if (disposing)
        {
            if (CenikoveCeny != null)
            {
                CenikoveCeny.Clear();
                CenikoveCeny = null;
            }
            if (ZakladniCena != null)
            {
                ZakladniCena.Dispose();
                ZakladniCena = null;
            }

            if (Poplatky != null)
            {
                Poplatky.Clear();
                Poplatky = null;
            }

            if (Prislusenstvi != null)
            {
                Prislusenstvi.Clear();
                Prislusenstvi = null;
            }
        }
        base.ReleaseResources(disposing);
    }

    #endregion
}
