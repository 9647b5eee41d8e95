// Column names and keys that several lists and editors read by name. Where a column is one of the
// properties of the objects the list is built from (BusinessObject.CreateDataTable), it holds that
// property's name; a name whose column the code cannot tell holds its own name.

/// <summary>Columns of the document items table (the OfferItem rows of DocumentItemsEditor).</summary>
internal static class ObjRalsalioPopPolozkaColumnNames
{
    public const string Poradi = "Poradi";
    public const string PopisPolozky = "Popis";
    public const string PocetMJ = "PocetMJ";
    public const string ZbyvaMJ = "RemainingUnits";
    public const string MJ_ID = "TextMJ";
    public const string TypSazby_ID = "VatRate";
    public const string CenaSDPH = "ProdejniCenaSDPHMJ";
    public const string CelkemSDPH = "ProdejniCenaSDPHCelkem";
    public const string CenaBezDPH = "ProdejniCenaBDPHMJ";
    public const string CelkemBezDPH = "ProdejniCenaBDPHCelkem";
    public const string CenaPoSleveMJ = "ProdejniCena";
    public const string NakupniCenaMJ = "NakupniCenaBDPH";
    public const string CelkemMojeSDPH = "NakupniCenaBDPHCelkem";
    public const string Rozdil = "UnitProfit";
    public const string ZbyvaCelkemMoje = "ZiskCelkem";
    public const string ZbyvaCelkemMojeSDPH = nameof(ZbyvaCelkemMojeSDPH);
    public const string ObjednanoMJ = nameof(ObjednanoMJ);
    public const string AltCenaMJ = nameof(AltCenaMJ);
    public const string AutoCenaMJ = nameof(AutoCenaMJ);
    public const string DatumDodani = nameof(DatumDodani);
    public const string VIN_ID = nameof(VIN_ID);
    public const string KoeficientKalkulace = nameof(KoeficientKalkulace);
    public const string DetailKalkulace_ID = nameof(DetailKalkulace_ID);
    public const string VychoziObjekt_ID = nameof(VychoziObjekt_ID);
    public const string VychoziObjekt_Entita = nameof(VychoziObjekt_Entita);
    public const string NadrazenaPolozkaKalkulace_ID = nameof(NadrazenaPolozkaKalkulace_ID);
    public const string SkupinaVyrobku_ID = nameof(SkupinaVyrobku_ID);
    public const string PopisPolozkyZCeniku = nameof(PopisPolozkyZCeniku);
    public const string NakupSkladba = nameof(NakupSkladba);
    public const string CDP_ID = nameof(CDP_ID);
    public const string VTP_ID = nameof(VTP_ID);
    public const string Typ_ID = "TypPolozky";
    public const string Poznamka = nameof(Poznamka);
    public const string PriznakObjektu = nameof(PriznakObjektu);
    public const string Detail_Dodavatelska_kalkulace_zobrazit = nameof(Detail_Dodavatelska_kalkulace_zobrazit);
    public const string CDPUkazVDetailu = nameof(CDPUkazVDetailu);
}

/// <summary>Price levels of a price group (the PriceLevelCard rows of GroupRecordEditor).</summary>
internal static class CeniHladZadanyKlient
{
    internal static class ColumnNames
    {
        public const string ID = "Id";
        public const string Zkratka = "Abbreviation";
        public const string Nazev = "Nazev";
        public const string TypHladiny = "TypHladiny";
        public const string TypZmeny = "ChangeType";
        public const string TypHladinyVychoziCena = "VychoziCena";
        public const string CenHladina_ID = "CenHladina_ID";
        // A fixed level takes no change and no starting price: the list shows it as a relation.
        public const string Relace = "Fixni";
    }
}

/// <summary>Columns of the sheet tabs (GuidTabControl) and of the agenda list (Agenda2), and two message keys.</summary>
internal static class TabColumnNames
{
    public const string DATA_TOMID = "ID";
    public const string DATA_NAME = nameof(DATA_NAME);
    public const string DATA_TOMSORT = nameof(DATA_TOMSORT);
    public const string DATA_IMAGEINDEX = nameof(DATA_IMAGEINDEX);
    public const string DATA_AGENDANAME = "Name";
    public const string DATA_AGENDABESCHREIBUNG = "DatabaseName";
    public const string MSG_AGENDA_NEW = nameof(MSG_AGENDA_NEW);
    public const string ERROR_PARAMETER_IS = nameof(ERROR_PARAMETER_IS);
}

/// <summary>Section and keys of the header of a data-exchange package.</summary>
internal static class EIConstants
{
    public const string InfoFileHashRow = nameof(InfoFileHashRow);
    public const string InfoFileCountOfSheet = nameof(InfoFileCountOfSheet);
    public const string InfoFileContainPriceInfo = nameof(InfoFileContainPriceInfo);
    public const string InfoFileDescription = nameof(InfoFileDescription);
    public const string InfoFileCanContainDesign = nameof(InfoFileCanContainDesign);
    public const string InfoFileCanContainPrice = nameof(InfoFileCanContainPrice);
}

internal static class EditorFunctions
{
    /// <summary>The characters a custom field's data (XML) name is built from.</summary>
    public const string AllowedXMLCharacters = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789_";
}
