/*
 * Declares the program's value sets as enums with no behaviour of their own, so each one's meaning
 * for the code that casts it lies only in its member order or explicit numbers. Members without a
 * number count up from 0, so the first one is also the default value of its type. The five import
 * key enums start at 1 instead, and the print and mass-change sheet choices share the same three
 * names in the same order.
 */
namespace valdatra
{
    // Value sets read by the program. Where a combo index, a stored setting or a database column
    // is cast to or from one of them, the member order (or the explicit number) follows that use.

    /// <summary>Combo index N is value N (UserEditForm), 0 to 3.</summary>
    internal enum AccessRightsEnum
    {
        /// <summary>
        /// Combo index 2 gives Full and index 3 gives FullAccess; the explicit numbers keep that
        /// pairing even if members are reordered.
        /// </summary>
        None = 0,
        ReadOnly = 1,
        Full = 2,
        FullAccess = 3
    }

    /// <summary>Stored as int; 1 (Agenda) is the default read back in ExitConfirmation.</summary>
    internal enum DBObjectLocationEnum
    {
        System = 0,
        /// <summary>
        /// Keep Agenda at 1: that number is the default read back, so giving it another value would
        /// change which location the default stands for.
        /// </summary>
        Agenda = 1,
        External = 2
    }

    internal enum ProgramModuleEnum
    {
        /// <summary>
        /// None is 0, the value of an unassigned ProgramModuleEnum field.
        /// </summary>
        None,
        Adresar,
        Cenik,
        Poptavky,
        Nabidky,
        Objednavky,
        Zakazky,
        KontaktniOsoby,
        KurzovniListek,
        BankovniUcty,
        SeznamAgend,
        SeznamCiselnychRad,
        SeznamUzivatelu,
        AutomatickeAkce,
        Poznamky
    }

    /// <summary>Three combo items: no check, warning, refusal.</summary>
    internal enum RecordCheckTypeEnum
    {
        /// <summary>
        /// The explicit 0 to 2 match the three combo items, so choosing the second item stores
        /// Warning.
        /// </summary>
        None = 0,
        Warning = 1,
        DoNotAllow = 2
    }

    internal enum ZaokrouhleniTypeEnum
    {
        /// <summary>
        /// Zadne is 0 and the default; the other two follow as 1 and 2.
        /// </summary>
        Zadne,
        Desetiny,
        Jednotky
    }

    internal enum RozpusteniZaokrouhleniTypeEnum
    {
        Zadne,
        NulovaSazba,
        NejvyssiNenulova
    }

    /// <summary>Two combo items, index = value.</summary>
    internal enum CenaTypeEnum
    {
        /// <summary>
        /// Combo index 0 is BezDPH and index 1 is SDPH; swapping the members would swap what each
        /// item means.
        /// </summary>
        BezDPH,
        SDPH
    }

    internal enum SazbaDPHTypeEnum
    {
        Zakladni,
        Snizena,
        Dalsi1,
        Nulova
    }

    internal enum ObjRalsalioPopDokladTypeEnum
    {
        Poptavka,
        Nabidka,
        Objednavka
    }

    internal enum ObjRalsalioPopStavTypeEnum
    {
        /// <summary>
        /// Implicit values run from 0 (Prijata) to 14 (Vyrizena); adding a member anywhere but the
        /// end shifts every later number.
        /// </summary>
        Prijata,
        Neuplna,
        Prevzata,
        Zamitnuta,
        Stornovana,
        Rozpracovana,
        Odeslana,
        Korekce,
        Uzavrena,
        BezReakce,
        ZvolenaJinaVarianta,
        Potvrzena,
        VyrizujeSe,
        CastecneVyrizena,
        Vyrizena
    }

    internal enum ObjRalsalioPopPolozkaTypeEnum
    {
        /// <summary>
        /// Six members, 0 (Cenikova) to 5 (VolnaText).
        /// </summary>
        Cenikova,
        Volna,
        Nadpisova,
        Textova,
        VolnaNadpis,
        VolnaText
    }

    internal enum ObjRalsalioPopPolozkaMassChangesTypeEnum
    {
        /// <summary>
        /// Nine members, 0 to 8; NastaveniCenoveHladiny is last at 8.
        /// </summary>
        NastaveniZruseniZamku,
        PrepocetCenZMeny,
        AktualizaceCenikovychCen,
        ZmenaObchPrirazky,
        ZmenaFinMarze,
        ZmenaSlevy,
        ZmenaSazbyDPH,
        ZmenaJinychUdaju,
        NastaveniCenoveHladiny
    }

    internal enum OptionsMassChangesObjRalsalioPopDokladTypeEnum
    {
        Set,
        Added,
        Reset
    }

    internal enum ExportImportStatusTypeEnum
    {
        OK,
        Info,
        Warning,
        Error
    }

    internal enum PrintSourceTypeEnum
    {
        List,
        Card
    }

    /// <summary>Stored as int in the report table (PrintReport).</summary>
    internal enum PrintReportTypeEnum
    {
        /// <summary>
        /// Report rows hold these numbers, for example KartaPoznamky as 10 and Protokol as 12, so a
        /// member inserted earlier would make stored rows name the wrong report.
        /// </summary>
        SeznamAdres,
        SeznamCeniku,
        SeznamPoptavek,
        KartaPoptavky,
        SeznamNabidek,
        KartaNabidky,
        SeznamObjednavek,
        KartaObjednavky,
        SeznamZakazek,
        KartaZakazky,
        KartaPoznamky,
        SeznamIdentifikatoru,
        Protokol
    }

    internal enum PrintSheetTypeEnum
    {
        /// <summary>
        /// Same three names and order as MassChangesSheetTypeEnum; the two are separate types, so
        /// moving a value between them needs a cast, which keeps the meaning only while both orders
        /// match.
        /// </summary>
        OnlyActiveSheet,
        AllSheets,
        SelectedSheets
    }

    internal enum PrintExportOperationTypeEnum
    {
        Print,
        PDF,
        Other,
        MultiRecords
    }

    internal enum MassChangesSheetTypeEnum
    {
        OnlyActiveSheet,
        AllSheets,
        SelectedSheets
    }

    internal enum AutoPrepocetCenikovaCenaTypeEnum
    {
        NakladySkladovQPrirazkam,
        FinMarze
    }

    internal enum CalculatePolozkaSourceTypeEnum
    {
        ProdejniCenaPredSlevou,
        ProdejniCena,
        ObchPrirazka,
        FinMarze
    }

    internal enum CenikMassChangesTypeEnum
    {
        ZmenaTextovychUdaju,
        Preceneni
    }

    internal enum AdresaMassChangesTypeEnum
    {
        ZmenaTextovychUdaju
    }

    internal enum CenikPrintDruhCenyTypeEnum
    {
        Zadna,
        VychoziCena,
        ZakladniProdejniCena,
        NakupniCena,
        CenovaHladina,
        NezadanaCena
    }

    internal enum CenovaHladinaSkupinyTypeEnum
    {
        GlobalniHladina,
        VlastniHladina,
        StandardniVypocet,
        PouzitaVProdejnichCenach,
        PouzitaVNakupnichCenach
    }

    internal enum CenovaHladinaTypZmenyTypeEnum
    {
        Sleva,
        ObchPrirazka,
        FinMarze
    }

    internal enum CenovaHladinaVychoziCenaTypeEnum
    {
        Prodejni,
        ZaklProdejni,
        Nakupni
    }

    /// <summary>Price change: value 1 home currency, 2 chosen currency (combo index + 1).</summary>
    internal enum PrepocetCenyMenaTypeEnum
    {
        /// <summary>
        /// Under the combo index + 1 mapping, index 0 gives 1 and index 1 gives 2; VsechnyMeny (0)
        /// never comes from that combo.
        /// </summary>
        VsechnyMeny = 0,
        PouzeDomaciMena = 1,
        PouzeVybranaMena = 2
    }

    internal enum PrepocetDruhCenyTypeEnum
    {
        ProdejniCena,
        NakupniCena,
        CenovaHladina
    }

    /// <summary>Indexes 0, 3 and 4 give money amounts (PriceMassChangesEditor).</summary>
    internal enum PrepocetTypZmenyTypeEnum
    {
        /// <summary>
        /// Reordering must keep VynasobitKoeficientem at 0, Navysit at 3 and NastavitJednotne at 4,
        /// the three indexes named above.
        /// </summary>
        VynasobitKoeficientem,
        PrepocitatPodleObchPrirazky,
        PrepocitatPodleFinMarze,
        Navysit,
        NastavitJednotne
    }

    /// <summary>Combo index = value; ImportSettingsEditor: index 1 is the clipboard.</summary>
    internal enum ImportSourceTypeEnum
    {
        /// <summary>
        /// Excel is 0, Clipboard 1, CSV 2 and XML 3, matching the combo order.
        /// </summary>
        Excel,
        Clipboard,
        CSV,
        XML
    }

    internal enum ImportColFindTypeEnum
    {
        Number,
        Name
    }

    internal enum ImportDataModeTypeEnum
    {
        None,
        OnlyNew,
        OnlyUpdate,
        NewAndUpdate
    }

    internal enum ImportDecimalSeparatorTypeEnum
    {
        System,
        Comma,
        BaseCurrencyInstalation
    }

    /// <summary>Combo position = value, 0 is no key (ImportSettingsForm).</summary>
    internal enum ImportAdresaPrimaryKeyTypeEnum
    {
        /// <summary>
        /// Combo position 7 gives ID; position 0 has no member, and casting 0 still yields a value,
        /// just one equal to none of these names.
        /// </summary>
        KodAdresy = 1,
        ICO = 2,
        DIC = 3,
        Email = 4,
        Telefon = 5,
        Nazev = 6,
        ID = 7
    }

    /// <summary>Combo position = value, 0 is no key, 12 is ID (ImportSettingsForm).</summary>
    internal enum ImportCenikPrimaryKeyTypeEnum
    {
        /// <summary>
        /// Numbers 1 to 12 run without gaps, so every combo position after 0 maps to exactly one
        /// member.
        /// </summary>
        Katalog = 1,
        Katalog2 = 2,
        Katalog3 = 3,
        Katalog4 = 4,
        PLU = 5,
        Zkratka = 6,
        CarovyKod = 7,
        Popis = 8,
        Popis2 = 9,
        Popis3 = 10,
        Popis4 = 11,
        ID = 12
    }

    internal enum ImportPoptavkaPrimaryKeyTypeEnum
    {
        /// <summary>
        /// As in the offer and order key enums, 1 is CisloDokladu and 2 is ID, so the same number
        /// means the same key in all three.
        /// </summary>
        CisloDokladu = 1,
        ID = 2
    }

    internal enum ImportNabidkaPrimaryKeyTypeEnum
    {
        CisloDokladu = 1,
        ID = 2
    }

    internal enum ImportObjednavkaPrimaryKeyTypeEnum
    {
        CisloDokladu = 1,
        ID = 2
    }

    internal enum InformacniVazbaTypVazbyTypeEnum
    {
        Prevzato,
        Navazano
    }

    /// <summary>Values run 0 to n-1 (BaseDialogForm fills its combo by number).</summary>
    internal enum KomentarFlagTypeEnum
    {
        /// <summary>
        /// Seven members, 0 (None) to 6 (Purple); an explicit number that left a gap would break
        /// the 0 to n-1 rule.
        /// </summary>
        None,
        Red,
        Green,
        Blue,
        Gray,
        Yellow,
        Purple
    }

    internal enum PrioritaPoznamkyTypeEnum
    {
        Normalni,
        Vysoka,
        Nizka
    }

    internal enum PripojenyDokumentBaseTypeEnum
    {
        Document,
        Image
    }

    /// <summary>Combo index = value; index 0 (a copied file) names the attachment from its file.</summary>
    internal enum PripojenyDokumentLocationTypeEnum
    {
        /// <summary>
        /// File is 0, FileLink 1 and WebLink 2.
        /// </summary>
        File,
        FileLink,
        WebLink
    }

    internal enum PripojenyDokumentSaveActionEnum
    {
        None,
        CopyToSharedFolder,
        AddNewVersionWithFile
    }

    internal enum PrehledovaSestavaTypeEnum
    {
        ZakazkyZisk,
        ZakazkyObratBDPH,
        OdberateleZisk,
        OdberateleObratBDPH
    }

    internal enum AdresaSeskupeniTypeEnum
    {
        ID,
        ICO,
        Nazev,
        PSC,
        Misto
    }

    internal enum FindFilterGDPRTypeEnum
    {
        Text,
        Vazba,
        DuvodGDPR,
        EmptyDuvodGDPR,
        ExpiredDuvodGDPR
    }

    internal enum DataExchangeTypeEnum
    {
        Server,
        Client
    }

    internal enum TypAkceTypeEnum
    {
        TiskExportZaznamu,
        ZmenaZaznamu
    }

    internal enum AresOperationEnum
    {
        VyhledaniOR,
        Vypis_RES
    }

    internal enum AresResponseStatusEnum
    {
        None,
        OK,
        CompareOK,
        Unchanged,
        Error
    }

    internal enum ConnectTypeEnum
    {
        Unknown,
        Local,
        LocalDB,
        Server
    }

    internal enum SQLSrvAuthentication
    {
        Windows,
        SQLServer
    }

    /// <summary>Cast from the licence client's numeric status (LicenceManager).</summary>
    internal enum LicenceStatusType
    {
        /// <summary>
        /// A numeric status of 2 reads as ExpiredTrial; a number outside 0 to 3 casts without error
        /// to a value matching no member.
        /// </summary>
        Unregistered,
        Trial,
        ExpiredTrial,
        Registered
    }

    internal enum LicenceVariantType
    {
        Lite,
        Profi,
        Premium
    }

    internal enum LicenceActionTypeEnum
    {
        LoadOnly,
        LoadAndShowFormWhenUnregistered,
        Check,
        CheckSilent,
        ChangeNewLicence,
        RefreshCurrentLicence
    }

    /// <summary>How a business object's card was opened (BusinessObject.CardActionWithForm).</summary>
    internal enum CardActionWithFormEnum
    {
        /// <summary>
        /// None is 0 and the default, so a card whose action was never set reads as None.
        /// </summary>
        None,
        AddNew,
        Edit,
        Copy
    }

    internal enum NumberProcesingEnum
    {
        /// <summary>
        /// The only member, Vypocet, is 0 and the default value.
        /// </summary>
        Vypocet
    }
}
