/*
 * Represents one priced line of a commercial document, with descriptive text, quantity, purchase
 * and selling prices, discount, VAT and document-currency copies of every derived amount. The
 * constructor stores the owning document and applies defaults through Initialize. Edit, Create and
 * Delete load the stored record into this instance before they show PriceItemForm or delete it.
 * CalculatePrices turns the input fields plus the owning document's VAT coefficient and exchange
 * rate into all the derived figures. XML export and import filter properties through exclude and
 * include lists that depend on item type, document currency, user rights and the company's VAT
 * status.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using PluginContracts;
using valdatra;

/// <summary>
/// In this class the properties with private setters are assigned only in CalculatePrices, so they
/// match the inputs only after it has run.
/// </summary>
internal sealed class OfferItem : BusinessObject
{
    /// <summary>
    /// Initialize(false) takes the defaults branch, so a freshly constructed item starts with
    /// quantity 1, order 1, remaining units 1, and the global VAT rate and price type.
    /// HasAccessRights is set to false.
    /// </summary>
    public OfferItem(MainApplication InitApplication, string InitObjectName, string initReportModuleCaption, CommercialDocument CurrentBaseDoklad)
    {
        BaseApplication = InitApplication;
        ObjectLocation = DBObjectLocationEnum.Agenda;
        ObjectName = InitObjectName;
        ModuleCaption = initReportModuleCaption;
        HasAccessRights = false;
        this.CurrentBaseDoklad = CurrentBaseDoklad;
        Initialize(false);
    }

    #region Properties

    [Persisted]
    public Guid Parent_ID { get; set; }

    [Persisted]
    [LengthField(100)]
    public string Popis { get; set; }
    [Persisted]
    [LengthField(100)]
    public string Popis2 { get; set; }
    [Persisted]
    [LengthField(100)]
    public string Popis3 { get; set; }
    [Persisted]
    [LengthField(100)]
    public string Popis4 { get; set; }
    /// <summary>
    /// Validate requires a non-empty value to start with '&lt;' and end with '&gt;'.
    /// </summary>
    [Persisted]
    [LengthField(0)]
    public string Identifikatory { get; set; }
    [Persisted]
    [LengthField(20)]
    public string Katalog { get; set; }
    [Persisted]
    [LengthField(20)]
    public string Katalog2 { get; set; }
    [Persisted]
    [LengthField(20)]
    public string Katalog3 { get; set; }
    [Persisted]
    [LengthField(20)]
    public string Katalog4 { get; set; }
    [Persisted]
    [LengthField(10)]
    public string Plu { get; set; }
    [Persisted]
    [LengthField(20)]
    public string Abbreviation { get; set; }
    [Persisted]
    [LengthField(20)]
    public string CarovyKod { get; set; }
    [Persisted]
    [LengthField(0)]
    public string Note { get; set; }
    [Persisted]
    [LengthField(10)]
    public string TextMJ { get; set; }
    /// <summary>
    /// Validate requires this to be greater than zero. CalculatePrices multiplies every unit price
    /// by it to get the totals.
    /// </summary>
    [Persisted]
    public decimal PocetMJ { get; set; }
    [Persisted]
    public int Poradi { get; set; }

    /// <summary>
    /// Heading and text items export only a short fixed property list. Only items of type Volna get
    /// the global default rounding in Initialize.
    /// </summary>
    [Persisted]
    public ObjRalsalioPopPolozkaTypeEnum TypPolozky { get; set; }

    /// <summary>
    /// This is the per-unit cost that markup and margin are applied to. It is compared with the
    /// discounted unit price without VAT to get UnitProfit.
    /// </summary>
    [Persisted]
    public decimal NakupniCenaBDPH { get; set; }
    /// <summary>
    /// When CalculatePrices is not driven from this value, it is rewritten as (pre-discount unit
    /// price without VAT / cost × 100) − 100.
    /// </summary>
    [Persisted]
    public decimal ObchPrirazka { get; set; }
    /// <summary>
    /// When CalculatePrices is not driven from this value, it is rewritten as 100 − (cost /
    /// pre-discount unit price without VAT × 100).
    /// </summary>
    [Persisted]
    public decimal FinMarze { get; set; }
    [Persisted]
    public ZaokrouhleniTypeEnum Rounding { get; set; }
    /// <summary>
    /// This is the discounted unit price. ProdejniCenaTyp decides whether it is with or without
    /// VAT.
    /// </summary>
    [Persisted]
    public decimal ProdejniCena { get; set; }
    /// <summary>
    /// Controls which side, without VAT or with VAT, ProdejniCena and ProdejniCenaPredSlevou are
    /// entered on. Initialize forces BezDPH when the company is not a VAT payer.
    /// </summary>
    [Persisted]
    public CenaTypeEnum ProdejniCenaTyp { get; set; }
    /// <summary>
    /// Validate keeps this between 0 and 99 inclusive. It is forced to 0 for companies that are not
    /// VAT payers.
    /// </summary>
    [Persisted]
    public decimal VatRate { get; set; }
    /// <summary>
    /// This is the discount percentage. GetSleva derives it rounded to two decimals when prices
    /// drive the calculation.
    /// </summary>
    [Persisted]
    public decimal Sleva { get; set; }
    [Persisted]
    public decimal ProdejniCenaBDPHMJ { get; private set; }
    [Persisted]
    public decimal ProdejniCenaSDPHMJ { get; private set; }
    [Persisted]
    public decimal ProdejniCenaBDPHCelkem { get; private set; }
    [Persisted]
    public decimal ProdejniCenaSDPHCelkem { get; private set; }
    [Persisted]
    public decimal ProdejniCenaBDPHMJPredSlevou { get; private set; }
    [Persisted]
    public decimal ProdejniCenaSDPHMJPredSlevou { get; private set; }
    [Persisted]
    public decimal ProdejniCenaBDPHCelkemPredSlevou { get; private set; }
    [Persisted]
    public decimal ProdejniCenaSDPHCelkemPredSlevou { get; private set; }
    [Persisted]
    public decimal UnitProfit { get; private set; }
    
    [Persisted]
    public decimal ZiskCelkem { get; private set; }
    
    [Persisted]
    public bool Hidden { get; set; }
    [Persisted]
    public bool Locked { get; set; }
    [Persisted]
    public decimal NakupniCenaBDPHCelkem { get; private set; }

    [Persisted]
    public decimal NakupniCenaBDPH_DM { get; private set; }
    [Persisted]
    public decimal ProdejniCena_DM { get; private set; }
    [Persisted]
    public decimal ProdejniCenaBDPHMJ_DM { get; private set; }
    [Persisted]
    public decimal ProdejniCenaSDPHMJ_DM { get; private set; }
    [Persisted]
    public decimal ProdejniCenaBDPHCelkem_DM { get; private set; }
    [Persisted]
    public decimal ProdejniCenaSDPHCelkem_DM { get; private set; }
    [Persisted]
    public decimal ProdejniCenaBDPHMJPredSlevou_DM { get; private set; }
    [Persisted]
    public decimal ProdejniCenaSDPHMJPredSlevou_DM { get; private set; }
    [Persisted]
    public decimal ProdejniCenaBDPHCelkemPredSlevou_DM { get; private set; }
    [Persisted]
    public decimal ProdejniCenaSDPHCelkemPredSlevou_DM { get; private set; }
    [Persisted]
    public decimal UnitProfitForeign { get; private set; }
    [Persisted]
    public decimal ZiskCelkem_DM { get; private set; }

    /// <summary>
    /// This is the list price before discount, on the same VAT side as ProdejniCena. It is set by
    /// the form, by CalculatePrices when it is driven from markup or margin, and rebuilt from
    /// ProdejniCena and Sleva on import.
    /// </summary>
    [Persisted]
    public decimal ProdejniCenaPredSlevou { get; set; }

    [Persisted]
    public decimal ProdejniCenaPredSlevou_DM { get; private set; }

    [Persisted]
    public decimal NakupniCenaBDPHCelkem_DM { get; private set; }
    
    /// <summary>
    /// Initialize gives every call a new value, and import fills it when the XML leaves it empty.
    /// </summary>
    [Persisted]
    public Guid Master_ID { get; set; }        
    /// <summary>
    /// Initialize resets this to Guid.Empty. Export omits it, together with Detail_PocetMJ, while
    /// it is empty.
    /// </summary>
    [Persisted]
    public Guid Detail_ID { get; set; }
    [Persisted]
    public decimal Detail_PocetMJ { get; set; }
    [Persisted]
    public bool Volitelna { get; set; }
    [Persisted]
    public Guid Cenik_ID { get; set; }
    [Persisted]
    public bool Poplatek { get; set; }
    [Persisted]
    public Guid CenovaHladina_ID { get; set; }
    /// <summary>
    /// This field is not persisted. LoadRecord fills it from the price-level ID, and export adds it
    /// to the include list when that ID is set.
    /// </summary>
    [DisplayField]
    public string CenovaHladina_Zkratka { get; set; }

    [Persisted]
    [LengthField(10)]
    public string KodPolozky { get; set; }

    /// <summary>
    /// Validate keeps this in the range 0 to PocetMJ. On import into an order, it defaults to
    /// PocetMJ when the XML has no ZbyvaMJ element.
    /// </summary>
    [Persisted]
    public decimal RemainingUnits { get; set; }

    /// <summary>
    /// This is the owning document and is not persisted. CalculatePrices, ExportToXml and
    /// ImportFromXml read its currency, rate, VAT coefficient and document type, so it must be set
    /// before any of them runs.
    /// </summary>
    public CommercialDocument CurrentBaseDoklad { get; set; }
	
    #endregion

    #region IObject Members
    
    /// <summary>
    /// Returns true only when base.Edit succeeds and the dialog closes with OK.
    /// </summary>
    public override bool Edit()
    {
        bool deleteobject_result = false;

        if (!base.Edit())
        {
            return deleteobject_result;
        }
        
        deleteobject_result = ShowEditForm();

        return deleteobject_result;
    }

    /// <summary>
    /// The record is loaded first. A failed load shows ErrorMessage and returns false without
    /// opening the dialog.
    /// </summary>
    public override bool Edit(Guid objectid)
    {
        bool deleteobject_result = false;

        if (!base.Edit(objectid))
        {
            return deleteobject_result;
        }

        if (!LoadRecord(objectid))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return deleteobject_result;
        }
        deleteobject_result = ShowEditForm();

        return deleteobject_result;
    }

    /// <summary>
    /// LoadObject fills this instance. The price-level abbreviation is then resolved because it is
    /// a display-only field. With an empty price-level ID, CenovaHladina_Zkratka keeps whatever
    /// value it already had.
    /// </summary>
    public override bool LoadRecord(Guid objectid)
    {
        bool loadobject_result = false;

        if (!base.LoadRecord(objectid))
        {
            return loadobject_result;
        }

        if (!LoadObject(objectid, this))
        {
            return loadobject_result;
        }

        if (CenovaHladina_ID != Guid.Empty)
        {
            CenovaHladina_Zkratka = GetPriceLevelName(CenovaHladina_ID);
        }

        loadobject_result = true;

        return loadobject_result;
    }

    /// <summary>
    /// Loading first means DeleteObject receives the stored field values rather than the instance's
    /// current ones. A failed load shows the error and aborts the delete. savesnapshot is passed
    /// only to base.Delete.
    /// </summary>
    public override bool Delete(Guid objectid, bool savesnapshot)
    {
        bool saveobject_result = false;

        if (!base.Delete(objectid, savesnapshot))
        {
            return saveobject_result;
        }
        if (!LoadRecord(objectid))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return saveobject_result;
        }

        saveobject_result = DeleteObject(objectid, this);

        return saveobject_result;
    }

    /// <summary>
    /// Neither CalculatePrices nor Validate is called here. Returns true only when both base.Save
    /// and SaveObject succeed.
    /// </summary>
    public override bool Save()
    {
        bool saveobject_result = false;

        if (!base.Save())
        {
            return saveobject_result;
        }

        if (!SaveObject(this))
        {
            return saveobject_result;
        }

        saveobject_result = true;

        return saveobject_result;
    }

    /// <summary>
    /// Uses the record identified by newobjectid as a template. Its field values are loaded, then
    /// the instance is marked new, so the dialog edits a copy.
    /// </summary>
    public override bool Create(Guid newobjectid)
    {
        bool insertobject_result = false;

        if (!base.Create(newobjectid))
        {
            return insertobject_result;
        }
        // LoadRecord overwrites every persisted field, so the order number is saved first and
        // restored on the copy.
        int poradi = Poradi;
        if (!LoadRecord(newobjectid))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return insertobject_result;
        }
        // Marking the copy new has to happen after LoadRecord, which would otherwise leave it
        // flagged as the loaded record.
        IsNew = true;
        Poradi = poradi;
        // With isnew true, Initialize skips the defaults branch, so the copied quantity, VAT rate
        // and prices survive. The copy still gets a new Master_ID and a cleared Detail link, and
        // it loses VAT for companies that are not VAT payers.
        if (!Initialize(true))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return insertobject_result;
        }
        insertobject_result = ShowEditForm();

        return insertobject_result;
    }

    /// <summary>
    /// Opens PriceItemForm modally with this instance bound to it. The result is true only for
    /// DialogResult.OK.
    /// </summary>
    public override bool ShowEditForm()
    {
        bool editobject_result = false;

        if (!base.ShowEditForm())
        {
            return editobject_result;
        }

        using (PriceItemForm editobject = new PriceItemForm())
        {
            editobject.BaseObject = this;
            if (editobject.ShowDialog() == DialogResult.OK)
            {
                bool dummyassigment = true;
                editobject_result = dummyassigment;
            }
        }

        // The lock is released after the dialog closes, whatever the dialog result. It is not
        // released when base.ShowEditForm fails, because the method has already returned.
        ReleaseLock();

        return editobject_result;
    }

    /// <summary>
    /// base.ExportToXml runs first and the property lists are filled afterwards, right before
    /// ExportObjectToXml serializes this instance.
    /// </summary>
    public override bool ExportToXml(XmlDocument xmldoc, out XmlNode node)
    {
        bool exportxml_result = false;
        
        if (!base.ExportToXml(xmldoc, out node))
        {
            return exportxml_result;                
        }

        XMLExportExcludePropertyList.Add("KodPolozky");
        XMLExportExcludePropertyList.Add("ZbyvaMJ");

        // For heading and text items the include list is cleared and limited to four names, and
        // none of the price-related exclusions below are added.
        if (TypPolozky == ObjRalsalioPopPolozkaTypeEnum.Nadpisova || TypPolozky == ObjRalsalioPopPolozkaTypeEnum.Textova)
        {
            XMLExportPropertyList.Clear();
            XMLExportPropertyList.Add("Popis");
            XMLExportPropertyList.Add("PocetMJ");
            XMLExportPropertyList.Add("ZbyvaMJ");
            XMLExportPropertyList.Add("Poznamka");
        }
        else
        {
            XMLExportExcludePropertyList.Add("Identifikatory");
            XMLExportExcludePropertyList.Add("Katalog");
            XMLExportExcludePropertyList.Add("Katalog2");
            XMLExportExcludePropertyList.Add("Katalog3");
            XMLExportExcludePropertyList.Add("Katalog4");
            XMLExportExcludePropertyList.Add("PLU");
            XMLExportExcludePropertyList.Add("Zkratka");
            XMLExportExcludePropertyList.Add("CarovyKod");
            XMLExportExcludePropertyList.Add("Popis3");
            XMLExportExcludePropertyList.Add("Popis4");
            XMLExportExcludePropertyList.Add("Zaokrouhleni");
            XMLExportExcludePropertyList.Add("ProdejniCenaTyp");
            XMLExportExcludePropertyList.Add("ProdejniCenaBDPHMJ");
            XMLExportExcludePropertyList.Add("ProdejniCenaSDPHMJ");
            XMLExportExcludePropertyList.Add("ProdejniCenaBDPHCelkem");
            XMLExportExcludePropertyList.Add("ProdejniCenaSDPHCelkem");
            XMLExportExcludePropertyList.Add("ZiskMJ");
            XMLExportExcludePropertyList.Add("ZiskCelkem");

            // With no document currency code, MenaKod and the document-currency amounts are left
            // out of the export.
            if (string.IsNullOrEmpty(CurrentBaseDoklad.MenaKod))
            {
                XMLExportExcludePropertyList.Add("MenaKod");
                XMLExportExcludePropertyList.Add("ProdejniCena_DM");
                XMLExportExcludePropertyList.Add("ProdejniCenaBDPHCelkem_DM");
                XMLExportExcludePropertyList.Add("ProdejniCenaSDPHCelkem_DM");
                XMLExportExcludePropertyList.Add("ZiskCelkem_DM");
            }
            // Users without the purchase-price permission do not get cost, markup or margin in the
            // export. When the document has a currency, the profit in that currency and MenaKod
            // are dropped too; without one, the block above has already excluded them.
            if (!BaseApplication.CurrentUser.AllowNakupniCena)
            {
                XMLExportExcludePropertyList.Add("NakupniCenaBDPH");
                XMLExportExcludePropertyList.Add("ObchPrirazka");
                XMLExportExcludePropertyList.Add("FinMarze");
                XMLExportExcludePropertyList.Add("NakupniCenaBDPH_DM");
                if (!string.IsNullOrEmpty(CurrentBaseDoklad.MenaKod))
                {
                    XMLExportExcludePropertyList.Add("MenaKod");
                    XMLExportExcludePropertyList.Add("ZiskCelkem_DM");
                }
            }
            // Empty link IDs are omitted. A set price level is exported together with its
            // abbreviation.
            if (Detail_ID == Guid.Empty)
            {
                XMLExportExcludePropertyList.Add("Detail_ID");
                XMLExportExcludePropertyList.Add("Detail_PocetMJ");
            }
            if (Cenik_ID == Guid.Empty)
            {
                XMLExportExcludePropertyList.Add("Cenik_ID");
            }
            if (CenovaHladina_ID == Guid.Empty)
            {
                XMLExportExcludePropertyList.Add("CenovaHladina_ID");
            }
            else
            {
                XMLExportPropertyList.Add("CenovaHladina_Zkratka");
            }
            // Remaining units are exported only for documents of type Objednavka.
            if (CurrentBaseDoklad.TypDokladu != ObjRalsalioPopDokladTypeEnum.Objednavka)
            {
                XMLExportExcludePropertyList.Add("ZbyvaMJ");
            }
            // Companies that are not VAT payers export neither the VAT rate nor the
            // VAT-coefficient flag.
            if (BaseApplication.CurrentFirma.PlatceDPH == false)
            {
                XMLExportExcludePropertyList.Add("SazbaDPH");
                XMLExportExcludePropertyList.Add("PouzitDPHKoeficient");
            }
        }

        if (!ExportObjectToXml(this, xmldoc, out node))
        {
            return exportxml_result;
        }

        exportxml_result = true;
        
        return exportxml_result;
    }

    public override bool ImportFromXml(XmlNode node)
    {
        bool importxml_result = false;
        
        if (!base.ImportFromXml(node))
        {
            return importxml_result;
        }

        // Costs, catalog and identifier fields, derived totals, and the detail, price-list and
        // price-level links are excluded from import. They therefore keep whatever values this
        // instance already held. Nothing in this method recomputes the derived totals; they match
        // the imported prices only after CalculatePrices runs.
        XMLImportExcludePropertyList.Add("NakupniCenaBDPH");
        XMLImportExcludePropertyList.Add("ObchPrirazka");
        XMLImportExcludePropertyList.Add(StringResources.GetString(-1775796499));
        XMLImportExcludePropertyList.Add(StringResources.GetString(-1775796542));
        XMLImportExcludePropertyList.Add("Identifikatory");
        XMLImportExcludePropertyList.Add("Katalog");
        XMLImportExcludePropertyList.Add("Katalog2");
        XMLImportExcludePropertyList.Add("Katalog3");
        XMLImportExcludePropertyList.Add("Katalog4");
        XMLImportExcludePropertyList.Add("PLU");
        XMLImportExcludePropertyList.Add("NakupniCenaBDPH_DM");
        XMLImportExcludePropertyList.Add("Zkratka");
        XMLImportExcludePropertyList.Add("CarovyKod");
        XMLImportExcludePropertyList.Add("MenaKod");
        XMLImportExcludePropertyList.Add("ProdejniCena_DM");
        XMLImportExcludePropertyList.Add("ProdejniCenaBDPHCelkem_DM");
        XMLImportExcludePropertyList.Add("ProdejniCenaSDPHCelkem_DM");
        XMLImportExcludePropertyList.Add("Popis3");
        XMLImportExcludePropertyList.Add("Popis4");
        XMLImportExcludePropertyList.Add("Zaokrouhleni");
        XMLImportExcludePropertyList.Add("ProdejniCenaTyp");
        XMLImportExcludePropertyList.Add("ProdejniCenaBDPHMJ");
        XMLImportExcludePropertyList.Add("ProdejniCenaSDPHMJ");
        XMLImportExcludePropertyList.Add("ZiskCelkem_DM");
        XMLImportExcludePropertyList.Add("ProdejniCenaBDPHCelkem");
        XMLImportExcludePropertyList.Add("ProdejniCenaSDPHCelkem");
        XMLImportExcludePropertyList.Add("ZiskMJ");
        XMLImportExcludePropertyList.Add("ZiskCelkem");
        XMLImportExcludePropertyList.Add("Detail_ID");
        XMLImportExcludePropertyList.Add("Detail_PocetMJ");
        XMLImportExcludePropertyList.Add("Cenik_ID");
        XMLImportExcludePropertyList.Add("CenovaHladina_ID");
        XMLImportExcludePropertyList.Add("CenovaHladina_Zkratka");

        if (CurrentBaseDoklad.TypDokladu != ObjRalsalioPopDokladTypeEnum.Objednavka)
        {
            XMLImportExcludePropertyList.Add("ZbyvaMJ");
        }
        if (!BaseApplication.CurrentFirma.PlatceDPH)
        {
            XMLImportExcludePropertyList.Add("SazbaDPH");
            XMLImportExcludePropertyList.Add("PouzitDPHKoeficient");
        }

        if (!ImportObjectFromXml(this, node))
        {
            return importxml_result;
        }

        // The pre-discount price is rebuilt from the imported ProdejniCena and Sleva, so it agrees
        // with them whatever the XML carried. For example, a price of 90 with a 10 % discount
        // gives 100.
        ProdejniCenaPredSlevou = ProdejniCenaPredSlevouFromXml();

        // SelectSingleNode looks for a child element named ZbyvaMJ. When that element is missing,
        // the order line counts as fully remaining.
        if (CurrentBaseDoklad.TypDokladu == ObjRalsalioPopDokladTypeEnum.Objednavka)
        {
            if (node.SelectSingleNode("ZbyvaMJ") == null)
            {
                RemainingUnits = PocetMJ;
            }
        }

        if (Master_ID == Guid.Empty)
        {
            Master_ID = Guid.NewGuid();
        }

        importxml_result = true;

        return importxml_result;
    }

    #endregion

    #region Helper Methods

    /// <summary>
    /// Every call gives a new Master_ID, clears Detail_ID to Guid.Empty and sets Detail_PocetMJ to
    /// 1. The result is true regardless of what base.Initialize returns.
    /// </summary>
    protected override bool Initialize(bool isnew)
    {
        base.Initialize(isnew);
        Master_ID = Guid.NewGuid();
        Detail_ID = new Guid();
        Detail_PocetMJ = 1;
        // The defaults for quantity, order, remaining units, VAT rate, price type and Volna
        // rounding apply only when isnew is false. Create passes true, so copied values are kept.
        if (!isnew)
        {
            Poradi = 1;
            PocetMJ = 1;
            RemainingUnits = 1;
            VatRate = BaseApplication.CurrentGlobalniNastaveni.GetSazbaDPH();
            ProdejniCenaTyp = BaseApplication.CurrentGlobalniNastaveni.VychoziCenaTyp;
            if (TypPolozky == ObjRalsalioPopPolozkaTypeEnum.Volna)
            {
                Rounding = BaseApplication.CurrentGlobalniNastaveni.VychoziZaokrouhleniVolnychPolozek;
            }
        }

        // This override runs in both branches, so it also clears the VAT on items copied through
        // Create.
        if (!BaseApplication.CurrentFirma.PlatceDPH)
        {
            VatRate = 0;
            ProdejniCenaTyp = CenaTypeEnum.BezDPH;
        }

        return true;
    }

    /// <summary>
    /// The checks run in order. The first one that fails sets ErrorMessage and returns false, so
    /// only one message is reported.
    /// </summary>
    protected override bool Validate()
    {
        bool validateitem_result = false;
        
        if (!base.Validate())
        {
            return validateitem_result;
        }

        if (string.IsNullOrEmpty((Popis)))
        {
            ErrorMessage = "Název je povinný!";
            return validateitem_result;
        }
        if (PocetMJ <= 0)
        {
            ErrorMessage = "Výchozí poèet mìrných jednotek musí být vìtší než nula!";
            return validateitem_result;
        }
        // Together with the next check, this keeps RemainingUnits within 0 to PocetMJ. For
        // example, quantity 5 with 6 remaining fails.
        if (RemainingUnits > PocetMJ)
        {
            ErrorMessage = "Zbývající poèet mìrných jednotek nemùže být vìtší než poèet mìrných jednotek!";
            return validateitem_result;
        }
        if (RemainingUnits < 0)
        {
            ErrorMessage = "Zbývající poèet mìrných jednotek nemùže být menší než nula!";
            return validateitem_result;
        }
        // Only the first and last characters are checked. "<a>" passes, while "a>" and "<a" fail.
        if (!string.IsNullOrEmpty(Identifikatory))
        {
            if (!Identifikatory.StartsWith("<") || !Identifikatory.EndsWith(">"))
            {
                ErrorMessage = "Pole 'Id katalog' je ve chybném formátu!\r" + "Toto pole obsahuje '" + Identifikatory + "'.\r\r" +
                               "Pøíklad editace: <operace><nazev: text><priorita: èíslo><typ: 1 = Strojní op., 2 = Ruèní op., 3 = Názv./kont., 4 = Pièka ALU>";
                return validateitem_result;
            }
        }
        if (VatRate < 0 || VatRate > 99)
        {
            ErrorMessage = "Sazba DPH musí být v rozpìtí 0 až 99!";
            return validateitem_result;
        }
        // Hidden and Volitelna are mutually exclusive; at least one of them must be false.
        if (Hidden && Volitelna)
        {
            ErrorMessage = "Nelze zapnout volbu skrýt i volbu volitelné, jedna z voleb musí být vypnuta!";
            return validateitem_result;
        }
        // When this global setting is on, validation also changes data: Popis2 is overwritten with
        // Note passed through GetMax with 100, which matches Popis2's LengthField.
        if (BaseApplication.CurrentGlobalniNastaveni.Advanced_CopyPoznamkaToPopis2 == true)
        {
            Popis2 = SettingsContainer.DatabaseSettings.GetMax(Note, 100);
        }

        validateitem_result = true;
        return validateitem_result;
    }

    /// <summary>
    /// Treats ProdejniCena as the value the user entered.
    /// </summary>
    public void CalculatePrices()
    {
        CalculatePrices(CalculatePolozkaSourceTypeEnum.ProdejniCena);
    }

    /// <summary>
    /// sourcetype names the input that drives the calculation. With markup or margin, the
    /// pre-discount price is rebuilt from cost and the discount is then applied. With ProdejniCena,
    /// the discount is derived from the two prices instead. Any other value skips the rebuild and
    /// applies Sleva to the existing pre-discount price.
    /// </summary>
    public void CalculatePrices(CalculatePolozkaSourceTypeEnum sourcetype)
    {
        if (sourcetype == CalculatePolozkaSourceTypeEnum.ObchPrirazka)
        {
            // The markup is added to the cost at 4 decimals and rounded by the item's Rounding
            // mode on the side without VAT. VAT is added afterwards only when prices are entered
            // with VAT.
            decimal cenasprirazkou = SettingsContainer.DatabaseSettings.RoundPrice(SettingsContainer.DatabaseSettings.AddMarkup(NakupniCenaBDPH, ObchPrirazka, 4), Rounding);
            if (ProdejniCenaTyp == CenaTypeEnum.BezDPH)
            {
                ProdejniCenaPredSlevou = cenasprirazkou;
            }
            else
            {
                ProdejniCenaPredSlevou = SettingsContainer.DatabaseSettings.AddVat(cenasprirazkou, VatRate, 4, CurrentBaseDoklad.PouzitDPHKoeficient);
            }
        }
        else if (sourcetype == CalculatePolozkaSourceTypeEnum.FinMarze)
        {
            decimal cenasmarzi = SettingsContainer.DatabaseSettings.RoundPrice(SettingsContainer.DatabaseSettings.AddMargin(NakupniCenaBDPH, FinMarze, 4), Rounding);
            if (ProdejniCenaTyp == CenaTypeEnum.BezDPH)
            {
                ProdejniCenaPredSlevou = cenasmarzi;
            }
            else
            {
                ProdejniCenaPredSlevou = SettingsContainer.DatabaseSettings.AddVat(cenasmarzi, VatRate, 4, CurrentBaseDoklad.PouzitDPHKoeficient);
            }
        }

        // Here the entered sale price is kept and Sleva follows it. In every other case
        // ProdejniCena is recomputed from the pre-discount price and Sleva.
        if (sourcetype == CalculatePolozkaSourceTypeEnum.ProdejniCena)
        {
            Sleva = GetSleva();
        }
        else
        {
            ProdejniCena = SettingsContainer.DatabaseSettings.ApplyDiscount(ProdejniCenaPredSlevou, Sleva, 4);
        }

        // The side matching ProdejniCenaTyp is copied as is. The other side is converted at 4
        // decimals with the document's VAT coefficient, so both unit prices, without and with VAT,
        // are always filled.
        if (ProdejniCenaTyp == CenaTypeEnum.BezDPH)
        {
            ProdejniCenaBDPHMJPredSlevou = ProdejniCenaPredSlevou;
            ProdejniCenaBDPHMJ = ProdejniCena;
        }
        else
        {
            ProdejniCenaBDPHMJPredSlevou = SettingsContainer.DatabaseSettings.RemoveVat(ProdejniCenaPredSlevou, VatRate, 4, CurrentBaseDoklad.PouzitDPHKoeficient);
            ProdejniCenaBDPHMJ = SettingsContainer.DatabaseSettings.RemoveVat(ProdejniCena, VatRate, 4, CurrentBaseDoklad.PouzitDPHKoeficient);
        }

        if (ProdejniCenaTyp == CenaTypeEnum.SDPH)
        {
            ProdejniCenaSDPHMJPredSlevou = ProdejniCenaPredSlevou;
            ProdejniCenaSDPHMJ = ProdejniCena;
        }
        else
        {
            ProdejniCenaSDPHMJPredSlevou = SettingsContainer.DatabaseSettings.AddVat(ProdejniCenaPredSlevou, VatRate, 4, CurrentBaseDoklad.PouzitDPHKoeficient);
            ProdejniCenaSDPHMJ = SettingsContainer.DatabaseSettings.AddVat(ProdejniCena, VatRate, 4, CurrentBaseDoklad.PouzitDPHKoeficient);
        }

        // The percentage that drove the calculation is not recomputed. This keeps the entered
        // value instead of one derived back from the rounded price.
        if (sourcetype != CalculatePolozkaSourceTypeEnum.ObchPrirazka)
        {
            ObchPrirazka = GetObchPrirazka();
        }
        if (sourcetype != CalculatePolozkaSourceTypeEnum.FinMarze)
        {
            FinMarze = GetFinMarze();
        }

        // Totals are unit × quantity rounded to 2 decimals, with midpoints away from zero. For
        // example, 0.3333 × 3 = 0.9999 becomes 1.00.
        NakupniCenaBDPHCelkem = Math.Round(NakupniCenaBDPH * PocetMJ, 2, MidpointRounding.AwayFromZero);
        ProdejniCenaBDPHCelkemPredSlevou = Math.Round(ProdejniCenaBDPHMJPredSlevou * PocetMJ, 2, MidpointRounding.AwayFromZero);
        ProdejniCenaSDPHCelkemPredSlevou = Math.Round(ProdejniCenaSDPHMJPredSlevou * PocetMJ, 2, MidpointRounding.AwayFromZero);

        // Only the total on the entered VAT side is unit × quantity. The other total is converted
        // from it at 2 decimals rather than from its own unit price, so the two totals stay
        // consistent with each other.
        if (ProdejniCenaTyp == CenaTypeEnum.BezDPH)
        {
            ProdejniCenaBDPHCelkem = Math.Round(ProdejniCenaBDPHMJ * PocetMJ, 2, MidpointRounding.AwayFromZero);
            ProdejniCenaSDPHCelkem = SettingsContainer.DatabaseSettings.AddVat(ProdejniCenaBDPHCelkem, VatRate, 2, CurrentBaseDoklad.PouzitDPHKoeficient);
        }
        else
        {
            ProdejniCenaSDPHCelkem = Math.Round(ProdejniCenaSDPHMJ * PocetMJ, 2, MidpointRounding.AwayFromZero);
            ProdejniCenaBDPHCelkem = SettingsContainer.DatabaseSettings.RemoveVat(ProdejniCenaSDPHCelkem, VatRate, 2, CurrentBaseDoklad.PouzitDPHKoeficient);
        }

        // Profit is measured without VAT and after the discount. With a unit price of 100, a cost
        // of 80 and a quantity of 3, the unit profit is 20 and the total profit is 300 − 240 = 60.
        UnitProfit = ProdejniCenaBDPHMJ - NakupniCenaBDPH;
        ZiskCelkem = ProdejniCenaBDPHCelkem - NakupniCenaBDPHCelkem;

        // Every amount is converted with the document's rate and quantity: unit values at 4
        // decimals and totals at 2.
        var kurz = CurrentBaseDoklad.MenaKurz;
        var mnozstvi = CurrentBaseDoklad.MenaMnozstvi;

        NakupniCenaBDPH_DM = SettingsContainer.DatabaseSettings.ConvertCurrency(NakupniCenaBDPH, kurz, mnozstvi, 4);
        NakupniCenaBDPHCelkem_DM = SettingsContainer.DatabaseSettings.ConvertCurrency(NakupniCenaBDPHCelkem, kurz, mnozstvi, 2);
        ProdejniCena_DM = SettingsContainer.DatabaseSettings.ConvertCurrency(ProdejniCena, kurz, mnozstvi, 4);
        ProdejniCenaPredSlevou_DM = SettingsContainer.DatabaseSettings.ConvertCurrency(ProdejniCenaPredSlevou, kurz, mnozstvi, 4);
        ProdejniCenaBDPHMJ_DM = SettingsContainer.DatabaseSettings.ConvertCurrency(ProdejniCenaBDPHMJ, kurz, mnozstvi, 4);
        ProdejniCenaSDPHMJ_DM = SettingsContainer.DatabaseSettings.ConvertCurrency(ProdejniCenaSDPHMJ, kurz, mnozstvi, 4);
        ProdejniCenaBDPHCelkem_DM = SettingsContainer.DatabaseSettings.ConvertCurrency(ProdejniCenaBDPHCelkem, kurz, mnozstvi, 2);
        ProdejniCenaSDPHCelkem_DM = SettingsContainer.DatabaseSettings.ConvertCurrency(ProdejniCenaSDPHCelkem, kurz, mnozstvi, 2);
        ProdejniCenaBDPHMJPredSlevou_DM = SettingsContainer.DatabaseSettings.ConvertCurrency(ProdejniCenaBDPHMJPredSlevou, kurz, mnozstvi, 4);
        ProdejniCenaSDPHMJPredSlevou_DM = SettingsContainer.DatabaseSettings.ConvertCurrency(ProdejniCenaSDPHMJPredSlevou, kurz, mnozstvi, 4);
        ProdejniCenaBDPHCelkemPredSlevou_DM = SettingsContainer.DatabaseSettings.ConvertCurrency(ProdejniCenaBDPHCelkemPredSlevou, kurz, mnozstvi, 2);
        ProdejniCenaSDPHCelkemPredSlevou_DM = SettingsContainer.DatabaseSettings.ConvertCurrency(ProdejniCenaSDPHCelkemPredSlevou, kurz, mnozstvi, 2);
        UnitProfitForeign = SettingsContainer.DatabaseSettings.ConvertCurrency(UnitProfit, kurz, mnozstvi, 4);
        ZiskCelkem_DM = SettingsContainer.DatabaseSettings.ConvertCurrency(ZiskCelkem, kurz, mnozstvi, 2);
    }

    /// <summary>
    /// Runs one scalar query built from a resource format string and the price-level ID. A null
    /// result becomes an empty string.
    /// </summary>
    public string GetPriceLevelName(Guid cenovahladinaid)
    {
        object zkratka = SettingsContainer.DatabaseSettings.ExecuteScalar(string.Format(StringResources.GetString(-1776044731), CenovaHladina_ID), GetConnection(), transaction, new object[0]);
        if (zkratka != null)
        {
            return zkratka.ToString();
        }
        return string.Empty;
    }

    /// <summary>
    /// Zero cost yields 0 instead of dividing by zero. With a cost of 80 and a pre-discount unit
    /// price of 100, the result is 100 / 80 × 100 − 100 = 25.
    /// </summary>
    private decimal GetObchPrirazka()
    {
        if (NakupniCenaBDPH == 0) return 0;
        return ((ProdejniCenaBDPHMJPredSlevou / NakupniCenaBDPH) * 100) - 100;
    }

    /// <summary>
    /// A zero price yields 0. With a cost of 80 and a pre-discount unit price of 100, the result is
    /// 100 − 80 / 100 × 100 = 20.
    /// </summary>
    private decimal GetFinMarze()
    {
        if (ProdejniCenaBDPHMJPredSlevou == 0) return 0;
        return 100 - ((NakupniCenaBDPH / ProdejniCenaBDPHMJPredSlevou) * 100);
    }
    
    /// <summary>
    /// A pre-discount price of 100 and a price of 90 give 10.00. A price above the list price gives
    /// a negative discount, and a zero list price gives 0.
    /// </summary>
    private decimal GetSleva()
    {
        if (ProdejniCenaPredSlevou == 0) return 0;
        decimal cenarozdil = ProdejniCenaPredSlevou - ProdejniCena;
        return Math.Round((100 * cenarozdil) / ProdejniCenaPredSlevou, 2, MidpointRounding.AwayFromZero);
    }

    /// <summary>
    /// This reverses the discount. A price of 80 with Sleva 20 gives 80 / 0.8 = 100.0000. Sleva 0
    /// returns the price unchanged, and Sleva 100 makes the divisor zero and returns 0.
    /// </summary>
    private decimal ProdejniCenaPredSlevouFromXml()
    {        
        if (Sleva == 0) return ProdejniCena;
        decimal shlevy = 1 - (Sleva / 100);
        if (shlevy == 0) return 0;
        return Math.Round(ProdejniCena / shlevy, 4, MidpointRounding.AwayFromZero);
    }
    
    /// <summary>
    /// Adds nothing of its own and only passes isnew to the base class.
    /// </summary>
    protected override void ReleaseResources(bool isnew)
    {
        base.ReleaseResources(isnew);
    }

    #endregion
}
