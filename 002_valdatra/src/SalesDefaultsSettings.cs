/*
 * Holds the company-wide sales defaults as one business object stored in the agenda database: VAT
 * rates, the home currency symbol, per-document templates and record-check modes, default text
 * lines, attachment names, custom field definitions and job format styles. LoadRecord fills the
 * persisted properties and then derives runtime lists from the serialized custom-field set, the
 * style set, the advanced config text and the plugin rows. Edit(Guid) captures the VAT rates,
 * custom-field keys and profit calculation type before the settings dialog runs. After a confirmed
 * dialog it installs this instance as the application's current settings and pushes the
 * differences into stored documents. Save writes the plugin list and the object in one transaction
 * and then rebuilds the plugin menu map. Two XML helpers move custom field values between
 * index-named nodes and field-specific nodes for a given module.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Newtonsoft.Json;
using valdatra;
using DbSettings = SettingsContainer.DatabaseSettings;

/// <summary>
/// Properties marked [Persisted] are the stored settings, and LengthField gives each string a
/// length: 3 for the currency symbol, 50 for attachment names and 0 for the multi-line texts and
/// serialized sets. UzivatelskePole, ZakazkaCustomFormatStyle, Advanced_CopyPoznamkaToPopis2,
/// PluginListTable and PluginListForMenuItems have no [Persisted] attribute. They are rebuilt from
/// stored data by LoadRecord or Validate.
/// </summary>
internal sealed class SalesDefaultsSettings : BusinessObject
{
    #region Private data

    /// <summary>
    /// The three VAT rates are read by IsKnownVatRate and GetDefaultVatRate. UpdateChangedVatRates
    /// compares them with the values captured before the dialog to decide which stored rates to
    /// rewrite.
    /// </summary>
    private decimal sazbaDPHZakladni;
    private decimal sazbaDPHSnizena;
    /// <summary>
    /// Validate rejects the record while this is null or empty.
    /// </summary>
    private string symbolDomaciMeny;
    /// <summary>
    /// Each document kind has a template id with a matching selection flag.
    /// </summary>
    private Guid adresaSablonaId;
    private bool adresaSablonaVyber;
    /// <summary>
    /// Each record-check mode is a RecordCheckTypeEnum value kept per kind of check, empty or
    /// duplicate, and per entity.
    /// </summary>
    private RecordCheckTypeEnum adresaKontrolaEmptyICO;
    private RecordCheckTypeEnum adresaKontrolaDuplicateICO;
    private RecordCheckTypeEnum adresaKontrolaEmptyKodAdresy;
    private RecordCheckTypeEnum adresaKontrolaDuplicateKodAdresy;
    private Guid cenikSablonaId;
    private bool cenikSablonaVyber;
    private RecordCheckTypeEnum cenikKontrolaEmptyKatalog;
    private RecordCheckTypeEnum cenikKontrolaDuplicateKatalog;
    private RecordCheckTypeEnum cenikKontrolaEmptyCarovyKod;
    private RecordCheckTypeEnum cenikKontrolaDuplicateCarovyKod;
    private RecordCheckTypeEnum cenikKontrolaEmptyPLU;
    private RecordCheckTypeEnum cenikKontrolaDuplicatePLU;
    private RecordCheckTypeEnum cenikKontrolaEmptyZkratka;
    private RecordCheckTypeEnum cenikKontrolaDuplicateZkratka;
    private Guid poptavkaSablonaId;
    private bool poptavkaSablonaVyber;
    private Guid nabidkaSablonaId;
    private bool nabidkaSablonaVyber;
    private Guid objednavkaSablonaId;
    private bool objednavkaSablonaVyber;
    private RecordCheckTypeEnum objednavkaKontrolaEmptyVarSymbol;
    private RecordCheckTypeEnum objednavkaKontrolaDuplicateVarSymbol;
    private bool adresaPridatKategorieNACE;
    private bool adresaUseAutomatGDPR;
    private int adresaAutomatGDPRPlatnostPocet;
    private bool adresaAddToAkce;
    private bool adresaPrintExportAddToAkce;
    private string objednavkaPredpokladanyTerminDodLines;
    private string nabidkaPredpokladanyTerminDodLines;
    private string poptavkaPredpokladanyTerminDodLines;
    private int nabidkaPlatnostDnu;
    private bool cenikZobrazAlternatNazvy;
    private bool cenikZobrazFinMarzi;
    private decimal sazbaDPHDalsi1;
    private SazbaDPHTypeEnum vychoziSazbaDPHTyp;
    private CenaTypeEnum vychoziCenaTyp;
    private bool vlozitZnackuDoKomentare;
    private bool poptavkaVlastniPredpokladanyTerminDod;
    private bool nabidkaVlastniPredpokladanyTerminDod;
    private bool objednavkaVlastniPredpokladanyTerminDod;
    private bool poptavkaVlastniZpPlatby;
    private string poptavkaZpPlatbyLines;
    private bool nabidkaVlastniZpPlatby;
    private string nabidkaZpPlatbyLines;
    private bool objednavkaVlastniZpPlatby;
    private string objednavkaZpPlatbyLines;
    private bool poptavkaVlastniDoprava;
    private string poptavkaDopravaLines;
    private bool nabidkaVlastniDoprava;
    private string nabidkaDopravaLines;
    private bool objednavkaVlastniDoprava;
    private string objednavkaDopravaLines;
    private string poptavkaNazevPrilohy;
    private string nabidkaNazevPrilohy;
    private string objednavkaNazevPrilohy;
    private string zalohovaFakturaNazevPrilohy;
    /// <summary>
    /// This is INI-style text that LoadAdvancedConfig parses into advancedCopyPoznamkaToPopis2. It
    /// is the only source of that flag.
    /// </summary>
    private string advancedConfigData;
    /// <summary>
    /// This serialized definition text is parsed by LoadCustomFields into uzivatelskePole. Changing
    /// this string without reparsing leaves the list out of step.
    /// </summary>
    private string uzivatelskePoleSet;
    private bool zakazkaUseCustomFormatStyle;
    /// <summary>
    /// This serialized style text is parsed by LoadCustomFormatStyles into
    /// zakazkaCustomFormatStyle.
    /// </summary>
    private string zakazkaCustomFormatStyleSet;
    /// <summary>
    /// Edit(Guid) compares this value before and after the dialog and recalculates stored job
    /// profits when it differs.
    /// </summary>
    private ZakazkaZiskCalculateTypeEnum zakazkaZiskVypocetTyp;
    /// <summary>
    /// This list is replaced as a whole on every successful LoadCustomFields call; it is never
    /// edited in place here.
    /// </summary>
    private List<CustomFieldSettings> uzivatelskePole;
    private List<ColumnStyleObject> zakazkaCustomFormatStyle;
    private bool poptavkaZadavatZakazku;
    private bool nabidkaZadavatZakazku;
    private bool objednavkaZadavatZakazku;
    private bool cenikNezapisovatHistoriiCen;
    private bool poptavkaTisknoutVolitelnePolozkyOddelene;
    private bool nabidkaTisknoutVolitelnePolozkyOddelene;
    private bool objednavkaTisknoutVolitelnePolozkyOddelene;
    private ZaokrouhleniTypeEnum vychoziZaokrouhleniVolnychPolozek;
    private bool autoUpdateKurzovnihoListku;
    private bool advancedCopyPoznamkaToPopis2;
    /// <summary>
    /// The table has two string columns, created in the constructor. LoadPluginList fills it from
    /// the database and SavePluginList treats its rows as the desired set of plugins.
    /// </summary>
    private DataTable pluginListTable;
    /// <summary>
    /// Keys are trimmed, lower-cased menu item names. Each value holds newline-separated formatted
    /// entries, one per plugin column that declared that menu item.
    /// </summary>
    private Dictionary<string, string> pluginListForMenuItems;

    #endregion

    #region External Props

    [Persisted]
    public decimal SazbaDPHZakladni { get => sazbaDPHZakladni; set => sazbaDPHZakladni = value; }

    [Persisted]
    public decimal SazbaDPHSnizena { get => sazbaDPHSnizena; set => sazbaDPHSnizena = value; }

    /// <summary>
    /// The length is limited to 3 characters, and Validate requires a non-empty value.
    /// </summary>
    [Persisted]
    [LengthField(3)]
    public string SymbolDomaciMeny { get => symbolDomaciMeny; set => symbolDomaciMeny = value; }

    [Persisted]
    public Guid AdresaSablona_ID { get => adresaSablonaId; set => adresaSablonaId = value; }

    [Persisted]
    public bool AdresaSablonaVyber { get => adresaSablonaVyber; set => adresaSablonaVyber = value; }

    [Persisted]
    public RecordCheckTypeEnum AdresaKontrolaEmptyICO { get => adresaKontrolaEmptyICO; set => adresaKontrolaEmptyICO = value; }

    [Persisted]
    public RecordCheckTypeEnum AdresaKontrolaDuplicateICO { get => adresaKontrolaDuplicateICO; set => adresaKontrolaDuplicateICO = value; }

    [Persisted]
    public RecordCheckTypeEnum AdresaKontrolaEmptyKodAdresy { get => adresaKontrolaEmptyKodAdresy; set => adresaKontrolaEmptyKodAdresy = value; }

    [Persisted]
    public RecordCheckTypeEnum AdresaKontrolaDuplicateKodAdresy { get => adresaKontrolaDuplicateKodAdresy; set => adresaKontrolaDuplicateKodAdresy = value; }

    [Persisted]
    public Guid CenikSablona_ID { get => cenikSablonaId; set => cenikSablonaId = value; }

    [Persisted]
    public bool CenikSablonaVyber { get => cenikSablonaVyber; set => cenikSablonaVyber = value; }

    [Persisted]
    public RecordCheckTypeEnum CenikKontrolaEmptyKatalog { get => cenikKontrolaEmptyKatalog; set => cenikKontrolaEmptyKatalog = value; }

    [Persisted]
    public RecordCheckTypeEnum CenikKontrolaDuplicateKatalog { get => cenikKontrolaDuplicateKatalog; set => cenikKontrolaDuplicateKatalog = value; }

    [Persisted]
    public RecordCheckTypeEnum CenikKontrolaEmptyCarovyKod { get => cenikKontrolaEmptyCarovyKod; set => cenikKontrolaEmptyCarovyKod = value; }

    [Persisted]
    public RecordCheckTypeEnum CenikKontrolaDuplicateCarovyKod { get => cenikKontrolaDuplicateCarovyKod; set => cenikKontrolaDuplicateCarovyKod = value; }

    [Persisted]
    public RecordCheckTypeEnum CenikKontrolaEmptyPLU { get => cenikKontrolaEmptyPLU; set => cenikKontrolaEmptyPLU = value; }

    [Persisted]
    public RecordCheckTypeEnum CenikKontrolaDuplicatePLU { get => cenikKontrolaDuplicatePLU; set => cenikKontrolaDuplicatePLU = value; }

    [Persisted]
    public RecordCheckTypeEnum CenikKontrolaEmptyZkratka { get => cenikKontrolaEmptyZkratka; set => cenikKontrolaEmptyZkratka = value; }

    [Persisted]
    public RecordCheckTypeEnum CenikKontrolaDuplicateZkratka { get => cenikKontrolaDuplicateZkratka; set => cenikKontrolaDuplicateZkratka = value; }

    [Persisted]
    public Guid PoptavkaSablona_ID { get => poptavkaSablonaId; set => poptavkaSablonaId = value; }

    [Persisted]
    public bool PoptavkaSablonaVyber { get => poptavkaSablonaVyber; set => poptavkaSablonaVyber = value; }

    [Persisted]
    public Guid NabidkaSablona_ID { get => nabidkaSablonaId; set => nabidkaSablonaId = value; }

    [Persisted]
    public bool NabidkaSablonaVyber { get => nabidkaSablonaVyber; set => nabidkaSablonaVyber = value; }

    [Persisted]
    public Guid ObjednavkaSablona_ID { get => objednavkaSablonaId; set => objednavkaSablonaId = value; }

    [Persisted]
    public bool ObjednavkaSablonaVyber { get => objednavkaSablonaVyber; set => objednavkaSablonaVyber = value; }

    [Persisted]
    public RecordCheckTypeEnum ObjednavkaKontrolaEmptyVarSymbol { get => objednavkaKontrolaEmptyVarSymbol; set => objednavkaKontrolaEmptyVarSymbol = value; }

    [Persisted]
    public RecordCheckTypeEnum ObjednavkaKontrolaDuplicateVarSymbol { get => objednavkaKontrolaDuplicateVarSymbol; set => objednavkaKontrolaDuplicateVarSymbol = value; }

    [Persisted]
    public bool AdresaPridatKategorieNACE { get => adresaPridatKategorieNACE; set => adresaPridatKategorieNACE = value; }

    [Persisted]
    public bool AdresaUseAutomatGDPR { get => adresaUseAutomatGDPR; set => adresaUseAutomatGDPR = value; }

    /// <summary>
    /// This is a plain count with no range check in this class.
    /// </summary>
    [Persisted]
    public int AdresaAutomatGDPRPlatnostPocet { get => adresaAutomatGDPRPlatnostPocet; set => adresaAutomatGDPRPlatnostPocet = value; }

    [Persisted]
    public bool AdresaAddToAkce { get => adresaAddToAkce; set => adresaAddToAkce = value; }

    [Persisted]
    public bool AdresaPrintExportAddToAkce { get => adresaPrintExportAddToAkce; set => adresaPrintExportAddToAkce = value; }

    /// <summary>
    /// LengthField(0) is used here and on the other multi-line text properties, unlike the 3 and 50
    /// limits elsewhere.
    /// </summary>
    [Persisted]
    [LengthField(0)]
    public string ObjednavkaPredpokladanyTerminDodLines { get => objednavkaPredpokladanyTerminDodLines; set => objednavkaPredpokladanyTerminDodLines = value; }

    [Persisted]
    [LengthField(0)]
    public string NabidkaPredpokladanyTerminDodLines { get => nabidkaPredpokladanyTerminDodLines; set => nabidkaPredpokladanyTerminDodLines = value; }

    [Persisted]
    [LengthField(0)]
    public string PoptavkaPredpokladanyTerminDodLines { get => poptavkaPredpokladanyTerminDodLines; set => poptavkaPredpokladanyTerminDodLines = value; }

    [Persisted]
    public int NabidkaPlatnostDnu { get => nabidkaPlatnostDnu; set => nabidkaPlatnostDnu = value; }

    [Persisted]
    public bool CenikZobrazAlternatNazvy { get => cenikZobrazAlternatNazvy; set => cenikZobrazAlternatNazvy = value; }

    [Persisted]
    public bool CenikZobrazFinMarzi { get => cenikZobrazFinMarzi; set => cenikZobrazFinMarzi = value; }

    [Persisted]
    public decimal SazbaDPHDalsi1 { get => sazbaDPHDalsi1; set => sazbaDPHDalsi1 = value; }

    [Persisted]
    public SazbaDPHTypeEnum VychoziSazbaDPHTyp { get => vychoziSazbaDPHTyp; set => vychoziSazbaDPHTyp = value; }

    [Persisted]
    public CenaTypeEnum VychoziCenaTyp { get => vychoziCenaTyp; set => vychoziCenaTyp = value; }

    [Persisted]
    public bool VlozitZnackuDoKomentare { get => vlozitZnackuDoKomentare; set => vlozitZnackuDoKomentare = value; }

    [Persisted]
    public bool PoptavkaVlastniPredpokladanyTerminDod { get => poptavkaVlastniPredpokladanyTerminDod; set => poptavkaVlastniPredpokladanyTerminDod = value; }

    [Persisted]
    public bool NabidkaVlastniPredpokladanyTerminDod { get => nabidkaVlastniPredpokladanyTerminDod; set => nabidkaVlastniPredpokladanyTerminDod = value; }

    [Persisted]
    public bool ObjednavkaVlastniPredpokladanyTerminDod { get => objednavkaVlastniPredpokladanyTerminDod; set => objednavkaVlastniPredpokladanyTerminDod = value; }

    [Persisted]
    public bool PoptavkaVlastniZpPlatby { get => poptavkaVlastniZpPlatby; set => poptavkaVlastniZpPlatby = value; }

    [Persisted]
    [LengthField(0)]
    public string PoptavkaZpPlatbyLines { get => poptavkaZpPlatbyLines; set => poptavkaZpPlatbyLines = value; }

    [Persisted]
    public bool NabidkaVlastniZpPlatby { get => nabidkaVlastniZpPlatby; set => nabidkaVlastniZpPlatby = value; }

    [Persisted]
    [LengthField(0)]
    public string NabidkaZpPlatbyLines { get => nabidkaZpPlatbyLines; set => nabidkaZpPlatbyLines = value; }

    [Persisted]
    public bool ObjednavkaVlastniZpPlatby { get => objednavkaVlastniZpPlatby; set => objednavkaVlastniZpPlatby = value; }

    [Persisted]
    [LengthField(0)]
    public string ObjednavkaZpPlatbyLines { get => objednavkaZpPlatbyLines; set => objednavkaZpPlatbyLines = value; }

    [Persisted]
    public bool PoptavkaVlastniDoprava { get => poptavkaVlastniDoprava; set => poptavkaVlastniDoprava = value; }

    [Persisted]
    [LengthField(0)]
    public string PoptavkaDopravaLines { get => poptavkaDopravaLines; set => poptavkaDopravaLines = value; }

    [Persisted]
    public bool NabidkaVlastniDoprava { get => nabidkaVlastniDoprava; set => nabidkaVlastniDoprava = value; }

    [Persisted]
    [LengthField(0)]
    public string NabidkaDopravaLines { get => nabidkaDopravaLines; set => nabidkaDopravaLines = value; }

    [Persisted]
    public bool ObjednavkaVlastniDoprava { get => objednavkaVlastniDoprava; set => objednavkaVlastniDoprava = value; }

    [Persisted]
    [LengthField(0)]
    public string ObjednavkaDopravaLines { get => objednavkaDopravaLines; set => objednavkaDopravaLines = value; }

    /// <summary>
    /// Attachment name properties for the four document kinds each carry a 50-character length.
    /// </summary>
    [Persisted]
    [LengthField(50)]
    public string PoptavkaNazevPrilohy { get => poptavkaNazevPrilohy; set => poptavkaNazevPrilohy = value; }

    [Persisted]
    [LengthField(50)]
    public string NabidkaNazevPrilohy { get => nabidkaNazevPrilohy; set => nabidkaNazevPrilohy = value; }

    [Persisted]
    [LengthField(50)]
    public string ObjednavkaNazevPrilohy { get => objednavkaNazevPrilohy; set => objednavkaNazevPrilohy = value; }

    [Persisted]
    [LengthField(50)]
    public string ZalohovaFakturaNazevPrilohy { get => zalohovaFakturaNazevPrilohy; set => zalohovaFakturaNazevPrilohy = value; }

    /// <summary>
    /// This text is parsed only by LoadAdvancedConfig; a change takes effect after the next
    /// LoadRecord or Validate.
    /// </summary>
    [Persisted]
    [LengthField(0)]
    public string AdvancedConfigData { get => advancedConfigData; set => advancedConfigData = value; }

    [Persisted]
    [LengthField(0)]
    public string UzivatelskePoleSet { get => uzivatelskePoleSet; set => uzivatelskePoleSet = value; }

    [Persisted]
    public bool ZakazkaUseCustomFormatStyle { get => zakazkaUseCustomFormatStyle; set => zakazkaUseCustomFormatStyle = value; }

    [Persisted]
    [LengthField(0)]
    public string ZakazkaCustomFormatStyleSet { get => zakazkaCustomFormatStyleSet; set => zakazkaCustomFormatStyleSet = value; }

    [Persisted]
    public ZakazkaZiskCalculateTypeEnum ZakazkaZiskVypocetTyp { get => zakazkaZiskVypocetTyp; set => zakazkaZiskVypocetTyp = value; }

    /// <summary>
    /// This list is not persisted itself; it mirrors UzivatelskePoleSet. Callers such as
    /// GetCustomFieldCaption and the XML helpers expect it to be non-null, which LoadCustomFields
    /// provides.
    /// </summary>
    public List<CustomFieldSettings> UzivatelskePole { get => uzivatelskePole; set => uzivatelskePole = value; }

    //RuntimeProp
    public int UzivatelskePoleMaxCount => 10;

    /// <summary>
    /// This list is derived from ZakazkaCustomFormatStyleSet by LoadCustomFormatStyles.
    /// </summary>
    public List<ColumnStyleObject> ZakazkaCustomFormatStyle { get => zakazkaCustomFormatStyle; set => zakazkaCustomFormatStyle = value; }

    //RuntimeProp
    public int ZakazkaCustomFormatStyleMaxCount => 10;

    [Persisted]
    public bool PoptavkaZadavatZakazku { get => poptavkaZadavatZakazku; set => poptavkaZadavatZakazku = value; }

    [Persisted]
    public bool NabidkaZadavatZakazku { get => nabidkaZadavatZakazku; set => nabidkaZadavatZakazku = value; }

    [Persisted]
    public bool ObjednavkaZadavatZakazku { get => objednavkaZadavatZakazku; set => objednavkaZadavatZakazku = value; }

    [Persisted]
    public bool CenikNezapisovatHistoriiCen { get => cenikNezapisovatHistoriiCen; set => cenikNezapisovatHistoriiCen = value; }

    [Persisted]
    public bool PoptavkaTisknoutVolitelnePolozkyOddelene { get => poptavkaTisknoutVolitelnePolozkyOddelene; set => poptavkaTisknoutVolitelnePolozkyOddelene = value; }

    [Persisted]
    public bool NabidkaTisknoutVolitelnePolozkyOddelene { get => nabidkaTisknoutVolitelnePolozkyOddelene; set => nabidkaTisknoutVolitelnePolozkyOddelene = value; }

    [Persisted]
    public bool ObjednavkaTisknoutVolitelnePolozkyOddelene { get => objednavkaTisknoutVolitelnePolozkyOddelene; set => objednavkaTisknoutVolitelnePolozkyOddelene = value; }

    [Persisted]
    public ZaokrouhleniTypeEnum VychoziZaokrouhleniVolnychPolozek { get => vychoziZaokrouhleniVolnychPolozek; set => vychoziZaokrouhleniVolnychPolozek = value; }

    [Persisted]
    public bool AutoUpdateKurzovnihoListku { get => autoUpdateKurzovnihoListku; set => autoUpdateKurzovnihoListku = value; }

    /// <summary>
    /// This flag is derived from AdvancedConfigData and reset to false before each parse.
    /// </summary>
    public bool Advanced_CopyPoznamkaToPopis2 { get => advancedCopyPoznamkaToPopis2; set => advancedCopyPoznamkaToPopis2 = value; }

    /// <summary>
    /// LoadPluginList clears and refills this table, and SavePluginList and ReleaseResources
    /// dereference it. It therefore has to exist from construction until disposal.
    /// </summary>
    public DataTable PluginListTable { get => pluginListTable; set => pluginListTable = value; }

    /// <summary>
    /// LoadPluginList replaces this with a new dictionary on every load.
    /// </summary>
    public Dictionary<string, string> PluginListForMenuItems { get => pluginListForMenuItems; set => pluginListForMenuItems = value; }

    #endregion

    #region Constructor

    /// <summary>
    /// The constructor sets the object's location, names and access-rights flag, and prepares the
    /// plugin table before Initialize runs. No record is loaded here; Edit, Create and Delete load
    /// one by id.
    /// </summary>
    public SalesDefaultsSettings(MainApplication application)
    {
        BaseApplication = application;
        ObjectLocation = DBObjectLocationEnum.Agenda;
        ObjectName = StringResources.GetString(-1775897000);
        ModuleCaption = StringResources.GetString(-1775897040);
        HasAccessRights = true;
        // This must come before any LoadRecord or Save, because LoadPluginList clears
        // PluginListTable's rows without creating the table.
        CreatePluginListTable();

        Initialize(false);
    }

    #endregion

    #region Methods

    /// <summary>
    /// This overload only shows the dialog after the base check passes. It captures no previous
    /// values, so VAT rates, custom field values and job profits are not propagated here as they
    /// are in Edit(Guid).
    /// </summary>
    public override bool Edit()
    {
        bool result = false;
        if (!base.Edit())
            return result;

        result = ShowEditForm();

        return result;
    }

    /// <summary>
    /// The order is: base check, load by id, capture the old values, show the dialog, and only on
    /// OK propagate the changes. A failed load shows ErrorMessage and returns false without opening
    /// the dialog.
    /// </summary>
    public override bool Edit(Guid id)
    {
        bool result = false;
        if (!base.Edit(id))
            return result;

        if (!LoadRecord(id))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return result;
        }

        // Old VAT rates must be captured before ShowEditForm, because the dialog writes the new
        // rates into the same properties.
        decimal sazbaDPHZakladni = SazbaDPHZakladni;
        // These copies are compared with the edited properties in UpdateChangedVatRates.
        decimal sazbaDPHSnizena = SazbaDPHSnizena;
        decimal sazbaDPHDalsi = SazbaDPHDalsi1;

        // The key is each field's Id and the value encodes its entity type and index.
        // DeleteRemovedCustomFieldValues splits the value on '|', reading the type from part 0 and
        // the index from part 1. The format must keep that shape, so entity type 3 with index 2
        // would give "3|2".
        Dictionary<Guid, string> uzivPoleBefore = new Dictionary<Guid, string>();

        // Dictionary.Add throws if two loaded fields share an Id.
        foreach (CustomFieldSettings uzivatelskePole in UzivatelskePole)
        {
            uzivPoleBefore.Add(uzivatelskePole.Id, string.Format(StringResources.GetString(-1775897047), (int)uzivatelskePole.EntityType, uzivatelskePole.FieldIndex));
        }

        // This value is handed to RecalculateJobProfit, which acts only when it differs from the
        // value the dialog leaves.
        ZakazkaZiskCalculateTypeEnum ziskovaMarzeTypVypoctuBefore = ZakazkaZiskVypocetTyp;

        result = ShowEditForm();

        if (result)
        {
            //Recalc
            BaseApplication.CurrentGlobalniNastaveni.Dispose();
            // From here on, the application reads settings from this instance. The propagation
            // steps below run after the swap.
            BaseApplication.CurrentGlobalniNastaveni = this;

            // These steps run in sequence and none of them stops the others. Each one shows its
            // own messages rather than changing the returned result.
            UpdateChangedVatRates(sazbaDPHZakladni, sazbaDPHSnizena, sazbaDPHDalsi);
            DeleteRemovedCustomFieldValues(uzivPoleBefore);
            RecalculateJobProfit(ziskovaMarzeTypVypoctuBefore);
        }

        return result;
    }

    /// <summary>
    /// Create loads the given id and then marks the object new and initializes it for a new record
    /// before showing the dialog. No previous values are captured and nothing is propagated
    /// afterwards.
    /// </summary>
    public override bool Create(Guid id)
    {
        bool result = false;
        if (!base.Create(id))
            return result;

        if (!LoadRecord(id))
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
    /// LoadRecord fills the persisted properties and then derives the runtime data in a fixed
    /// order. The order is: custom fields, format styles, advanced config, then plugins. Any
    /// failing step returns false but leaves the steps before it applied.
    /// </summary>
    public override bool LoadRecord(Guid id)
    {
        bool result = false;
        if (!base.LoadRecord(id))
            return result;

        if (!LoadObject(id, this))
            return result;

        // When the company is not a VAT payer, the zero rate and prices without VAT are forced as
        // defaults, overriding whatever was stored.
        if (!BaseApplication.CurrentFirma.PlatceDPH)
        {
            VychoziSazbaDPHTyp = SazbaDPHTypeEnum.Nulova;
            VychoziCenaTyp = CenaTypeEnum.BezDPH;
        }

        if (!LoadCustomFields())
            return result;

        if (!LoadCustomFormatStyles())
            return result;

        // This step has no failure result; an empty config just leaves the flag false.
        LoadAdvancedConfig();

        if (!LoadPluginList())
            return result;

        result = true;
        return result;
    }

    /// <summary>
    /// The scalar result is unboxed straight to Guid, so any query result that is not a Guid throws
    /// rather than returning a value.
    /// </summary>
    public Guid NextGuidFromDb()
    {
        Guid globalSetId = (Guid)DbSettings.ExecuteScalar(StringResources.GetString(-1775897061), BaseApplication.SQLServer.AgendaConnection, null);

        return globalSetId;
    }

    /// <summary>
    /// Save writes the plugin rows first and the settings object second, sharing one transaction,
    /// then reloads the plugin list from the database. Any write failure returns false, with
    /// ErrorMessage set by the failing step.
    /// </summary>
    public override bool Save()
    {
        bool result = false;
        if (!base.Save())
            return result;

        // hasInternalTrans is true only when no transaction was open on entry. In that case this
        // method owns the commit or rollback; otherwise the caller's transaction decides the
        // outcome.
        bool hasInternalTrans = transaction == null;
        SqlTransaction globalTransaction = BeginTransaction();
        // The transaction is attached to the object so that SaveObject and ReplaceVatRate, which
        // reads the transaction field, run inside it.
        SetTransaction(globalTransaction);

        // If a plugin row fails, the object itself is not saved, and an owned transaction is
        // rolled back so earlier plugin inserts or updates are undone.
        if (!SavePluginList(globalTransaction))
        {
            if (hasInternalTrans)
            {
                RollbackTransaction(true);
            }
            return result;
        }

        if (!SaveObject(this))
        {
            if (hasInternalTrans)
            {
                RollbackTransaction(true);
            }
            return result;
        }

        // The commit happens only for an owned transaction; a caller's transaction stays open.
        if (hasInternalTrans)
        {
            if (hasInternalTrans)
            {
                CommitTransaction(true);
            }
        }

        // The reload rebuilds PluginListTable and the menu map from the rows just written. As
        // shown, LoadPluginList returns true, so the result depends on the earlier steps.
        if (!LoadPluginList())
            return result;

        result = true;
        return result;
    }

    /// <summary>
    /// The record is loaded first so that a missing or unreadable id shows ErrorMessage instead of
    /// reaching DeleteObject.
    /// </summary>
    public override bool Delete(Guid iDToDelete, bool gDPRHardDelete)
    {
        bool result = false;
        if (!base.Delete(iDToDelete, gDPRHardDelete))
            return result;

        if (!LoadRecord(iDToDelete))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return result;
        }

        result = DeleteObject(iDToDelete, this);

        return result;
    }

    /// <summary>
    /// The dialog receives this object as BaseObject and works on its properties directly. Only an
    /// OK result returns true.
    /// </summary>
    public override bool ShowEditForm()
    {
        bool result = false;
        if (!base.ShowEditForm())
            return result;

        using (CompanySettingsForm dialog = new CompanySettingsForm())
        {
            dialog.BaseObject = this;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                result = true;
            }
        }
        // ReleaseLock runs whether the dialog was confirmed or cancelled.
        ReleaseLock();

        return result;
    }

    /// <summary>
    /// Zero counts as known even when none of the three configured rates is zero. For example, with
    /// rates 21, 12 and 10, the values 12 and 0 return true and 15 returns false.
    /// </summary>
    public bool IsKnownVatRate(decimal vatRate)
    {
        bool result = false;
        if (vatRate == 0 || (vatRate == this.SazbaDPHZakladni || vatRate == SazbaDPHSnizena || vatRate == SazbaDPHDalsi1))
            result = true;

        return result;
    }

    /// <summary>
    /// This maps the default rate type to the matching configured rate. With type Snizena and
    /// SazbaDPHSnizena 12 it returns 12, and any enum value not listed returns 0.
    /// </summary>
    public decimal GetDefaultVatRate()
    {
        decimal result = 0;
        switch (VychoziSazbaDPHTyp)
        {
            case SazbaDPHTypeEnum.Nulova:
                result = 0;
                break;
            case SazbaDPHTypeEnum.Snizena:
                result = SazbaDPHSnizena;
                break;
            case SazbaDPHTypeEnum.Zakladni:
                result = SazbaDPHZakladni;
                break;
            case SazbaDPHTypeEnum.Dalsi1:
                result = SazbaDPHDalsi1;
                break;
        }

        return result;
    }

    // The code calls the methods above under these names too.
    public string GetUserFieldCaption(UzivatelskePoleEntityTypeEnum entityType, int fieldIndex) { return GetCustomFieldCaption(entityType, fieldIndex); }
    public string GetUzivatelskePoleNazev(UzivatelskePoleEntityTypeEnum entityType, int fieldIndex) { return GetCustomFieldCaption(entityType, fieldIndex); }
    public decimal GetSazbaDPH() { return GetDefaultVatRate(); }
    public decimal GetGlobalVatValue() { return GetDefaultVatRate(); }

    /// <summary>
    /// The method collects stored rows for the selected entity kinds and deletes each one through
    /// an ActionRecord2. It stops at the first failed delete or when the user cancels. Rows deleted
    /// before the stop are not restored, and the return is false in both stop cases.
    /// </summary>
    public bool ProcessEntitiesSince(DateTime sinceDate, bool includeGlobalDocuments, bool includeSalesDocuments)
    {
        bool result = false;

        // The global document key is added when includeGlobalDocuments is set, and the three sales
        // document keys when includeSalesDocuments is set. With both false the list stays empty.
        List<string> enTypes = new List<string>();
        if (includeGlobalDocuments)
        {
            enTypes.Add(StringResources.GetString(-1775819765));
        }

        if (includeSalesDocuments)
        {
            enTypes.Add(StringResources.GetString(-1775827665));
            enTypes.Add(StringResources.GetString(-1775827682));
            enTypes.Add(StringResources.GetString(-1775827712));
        }

        // A separator goes only between items, so three keys produce item, separator, item,
        // separator, item.
        string inItems = string.Empty;
        foreach (string enType in enTypes)
        {
            if (!string.IsNullOrEmpty(inItems))
            {
                inItems += StringResources.GetString(-1775764365);
            }
            inItems += string.Format(StringResources.GetString(-1775896875), enType);
        }
        // The date passed to the query is one day after sinceDate, formatted with the database
        // date format from DbSettings.
        string sqlPrikaz = string.Format(StringResources.GetString(-1775896888), sinceDate.AddDays(1).ToString(DbSettings.GetDateFormat()), inItems);

        int counter = 0;
        DataTable dt = DbSettings.GetDataTable(sqlPrikaz, BaseApplication.SQLServer.AgendaConnection, null);
        foreach (DataRow dr in dt.Rows)
        {
            counter++;
            // Messages are pumped on every tenth row (10, 20, 30...). This keeps the window
            // responsive and lets the cancel flag checked just below be set meanwhile.
            if (counter % 10 == 0)
            {
                Application.DoEvents();
            }
            if (BaseApplication.CancelFlag)
            {
                ErrorMessage = StringResources.GetString(-1775797671);
                return result;
            }

            // A fresh ActionRecord2 is created and disposed for each row. Its delete error is
            // copied to ErrorMessage before returning.
            using (ActionRecord2 uzivatelskaPoleHodnota = new ActionRecord2(BaseApplication, default, string.Empty))
            {
                if (!uzivatelskaPoleHodnota.Delete((Guid)dr[StringResources.GetString(-1775816048)], false))
                {
                    ErrorMessage = uzivatelskaPoleHodnota.ErrorMessage;
                    return result;
                }
            }
        }

        result = true;

        return result;
    }

    /// <summary>
    /// The caption starts as a generic text formatted with the field index. It is replaced by the
    /// name of the first configured field matching both the entity type and the index; with no
    /// match the generic text is returned.
    /// </summary>
    public string GetCustomFieldCaption(UzivatelskePoleEntityTypeEnum entityType, int fieldIndex)
    {
        string result = string.Format(StringResources.GetString(-1775896218), fieldIndex);

        using (CustomFieldSettings field = UzivatelskePole.Find(p => p.EntityType == entityType && p.FieldIndex == fieldIndex))
        {
            if (field != null)
            {
                result = field.Nazev;
            }
        }

        return result;
    }

    /// <summary>
    /// The method turns index-named custom field nodes under parentNode into nodes named by each
    /// field's XmlName, gathered in one container element. An unknown moduleKey returns without
    /// touching the XML. Positional nodes are removed whether or not a field is defined for them,
    /// so values at undefined indexes are dropped.
    /// </summary>
    public void ImportCustomFieldsXml(string moduleKey, ref XmlNode parentNode, bool skipAppend)
    {
        UzivatelskePoleEntityTypeEnum enType = UzivatelskePoleEntityTypeEnum.DokladGlobalni;
        bool isDocument = false;
        if (moduleKey == StringResources.GetString(-1775827471))
        {
            isDocument = false;
            enType = UzivatelskePoleEntityTypeEnum.Zakazka;
        }
        else if (moduleKey == StringResources.GetString(-1775827665))
        {
            isDocument = true;
            enType = UzivatelskePoleEntityTypeEnum.Poptavka;
        }
        else if (moduleKey == StringResources.GetString(-1775827682))
        {
            isDocument = true;
            enType = UzivatelskePoleEntityTypeEnum.Nabidka;
        }
        else if (moduleKey == StringResources.GetString(-1775827712))
        {
            isDocument = true;
            enType = UzivatelskePoleEntityTypeEnum.Objednavka;
        }
        else
        {
            return;
        }

        //Backup to values
        XmlNode nodeValues = parentNode.OwnerDocument.CreateElement(StringResources.GetString(-1775896299));
        // The container is created detached and is attached to parentNode only at the end, when
        // skipAppend is false. With skipAppend true, the removed values are not kept anywhere in
        // parentNode.
        XmlNode tmpNode = null;

        // Pass 1 uses the module's own entity type and node name. Pass 2 runs only for documents
        // (inquiry, offer, order) and reads the global document fields under a second node name.
        for (int entityTypeId = 1; entityTypeId <= 2; entityTypeId++)
        {
            string xmlNodeName = entityTypeId == 1 ? StringResources.GetString(-1775896072) : StringResources.GetString(-1775896305);
            // enType is overwritten here, so pass 2 matches only fields of the global document
            // type.
            if (entityTypeId == 2)
            {
                if (!isDocument)
                {
                    break;
                }
                enType = UzivatelskePoleEntityTypeEnum.DokladGlobalni;
            }

            // Indexes run from 1 to UzivatelskePoleMaxCount, which is 10, so nodes for higher
            // indexes are left in place.
            for (int fieldId = 1; fieldId <= UzivatelskePoleMaxCount; fieldId++)
            {
                // Only the first node found for each index is moved by this method.
                tmpNode = parentNode.SelectSingleNode(string.Format(StringResources.GetString(-1775818314), xmlNodeName, fieldId));
                if (tmpNode != null)
                {
                    using (CustomFieldSettings uzivatelskePole = UzivatelskePole.Find(p => p.EntityType == enType && p.FieldIndex == fieldId))
                    {
                        if (uzivatelskePole != null)
                        {
                            //Create new node name by ID
                            XmlNode updateNode = parentNode.OwnerDocument.CreateElement(uzivatelskePole.XmlName);
                            // For example, offer field 2 with XmlName X becomes an element X
                            // holding the old node's inner XML. CreateElement throws if XmlName is
                            // not a valid element name.
                            updateNode.InnerXml = tmpNode.InnerXml;
                            nodeValues.AppendChild(updateNode);
                            //Remove old node
                            parentNode.RemoveChild(tmpNode);
                        }
                        else
                        {
                            //Remove old node
                            parentNode.RemoveChild(tmpNode);
                        }
                    }
                }
            }
        }

        // The container is appended after all positional nodes have been removed, so it ends up as
        // the last child.
        if (!skipAppend)
        {
            parentNode.AppendChild(nodeValues);
        }
    }

    /// <summary>
    /// Export reverses ImportCustomFieldsXml. It reads the container element, writes each value
    /// back under the index-named node for the field's current index, and then removes the
    /// container. If the container is missing, nothing is changed. If a field's index changed
    /// between import and export, for example from 2 to 4, its value comes back under index 4.
    /// </summary>
    public void ExportCustomFieldsXml(string moduleKey, ref XmlNode parentNode)
    {
        UzivatelskePoleEntityTypeEnum enType = UzivatelskePoleEntityTypeEnum.DokladGlobalni;
        bool isDocument = false;
        if (moduleKey == StringResources.GetString(-1775827471))
        {
            isDocument = false;
            enType = UzivatelskePoleEntityTypeEnum.Zakazka;
        }
        else if (moduleKey == StringResources.GetString(-1775827665))
        {
            isDocument = true;
            enType = UzivatelskePoleEntityTypeEnum.Poptavka;
        }
        else if (moduleKey == StringResources.GetString(-1775827682))
        {
            isDocument = true;
            enType = UzivatelskePoleEntityTypeEnum.Nabidka;
        }
        else if (moduleKey == StringResources.GetString(-1775827712))
        {
            isDocument = true;
            enType = UzivatelskePoleEntityTypeEnum.Objednavka;
        }
        else
        {
            return;
        }

        //Backup to values
        XmlNode nodeValues = parentNode.SelectSingleNode(StringResources.GetString(-1775896299));
        // Without the container, even the positional nodes are left as they are.
        if (nodeValues != null)
        {
            for (int entityTypeId = 1; entityTypeId <= 2; entityTypeId++)
            {
                string xmlNodeName = entityTypeId == 1 ? StringResources.GetString(-1775896072) : StringResources.GetString(-1775896305);
                if (entityTypeId == 2)
                {
                    if (!isDocument)
                    {
                        break;
                    }
                    enType = UzivatelskePoleEntityTypeEnum.DokladGlobalni;
                }

                //Remove old nodes
                for (int fieldId = 1; fieldId <= UzivatelskePoleMaxCount; fieldId++)
                {
                    // Every positional node from 1 to 10 for this pass is removed first. Values
                    // for fields without a container entry are therefore not kept.
                    foreach (XmlNode tmpNode in parentNode.SelectNodes(string.Format(StringResources.GetString(-1775818314), xmlNodeName, fieldId)))
                    {
                        parentNode.RemoveChild(tmpNode);
                    }
                }

                //Insert new nodes
                foreach (CustomFieldSettings usPole in UzivatelskePole)
                {
                    // Only fields of the pass's entity type are written, so in pass 2 only global
                    // document fields are written.
                    if (usPole.EntityType == enType)
                    {
                        string tmpNodeName = usPole.XmlName;
                        string tmpFieldNodeName = string.Format(StringResources.GetString(-1775818314), xmlNodeName, usPole.FieldIndex);
                        // A field with no container node of its XmlName gets no positional node at
                        // all.
                        XmlNode tmpNode = nodeValues.SelectSingleNode(tmpNodeName);
                        if (tmpNode != null)
                        {
                            XmlNode newNode = parentNode.OwnerDocument.CreateElement(tmpFieldNodeName);
                            newNode.InnerXml = tmpNode.InnerXml;
                            // New nodes are appended at the end of parentNode, not at their
                            // original positions.
                            parentNode.AppendChild(newNode);
                        }
                    }
                }
            }

            // The container is removed after both passes, leaving only index-named nodes.
            parentNode.RemoveChild(nodeValues);
        }
    }

    /// <summary>
    /// This adds no defaults of its own beyond the base initialization, and it reports success
    /// regardless of the base result.
    /// </summary>
    protected override bool Initialize(bool isNew)
    {
        base.Initialize(isNew);
        return true;
    }

    /// <summary>
    /// After the base checks and the currency symbol check, Validate reparses the custom fields,
    /// format styles and advanced config from their serialized strings. This keeps the runtime
    /// lists consistent with the text the dialog left. A parse failure sets ErrorMessage and
    /// returns false.
    /// </summary>
    protected override bool Validate()
    {
        bool result = false;
        if (!base.Validate())
        {
            return result;
        }

        if (string.IsNullOrEmpty(this.SymbolDomaciMeny))
        {
            ErrorMessage = StringResources.GetString(-1775896085);
            return result;
        }

        if (!LoadCustomFields())
            return result;

        if (!LoadCustomFormatStyles())
            return result;

        LoadAdvancedConfig();
        result = true;
        return result;
    }

    /// <summary>
    /// UpdateChangedVatRates rewrites stored VAT rates through ReplaceVatRate. For example, if the
    /// base rate goes from 21 to 22, rows at 21 first become -1 and then 22.
    /// </summary>
    private void UpdateChangedVatRates(decimal oldZakladni, decimal oldSnizena, decimal oldDalsi1)
    {
        bool recalcNeeded = false;
        // Each changed rate first goes to its own negative placeholder and only then to its new
        // value, so when rates swap (for example 21 and 15 becoming 15 and 21) the second update
        // does not also turn the rows just changed by the first.
        if (this.SazbaDPHZakladni != oldZakladni)
        {
            ReplaceVatRate(oldZakladni, -1m);
            recalcNeeded = true;
        }

        if (this.SazbaDPHSnizena != oldSnizena)
        {
            ReplaceVatRate(oldSnizena, -2m);
            recalcNeeded = true;
        }

        // The additional rate is replaced only when both its old and new values are non-zero.
        // Replacing an old 0 would move every zero-rate row, and a new 0 would merge those rows
        // into the zero rate.
        if (this.SazbaDPHDalsi1 != oldDalsi1 && this.SazbaDPHDalsi1 != 0 && oldDalsi1 != 0)
        {
            ReplaceVatRate(oldDalsi1, -3m);
            recalcNeeded = true;
        }

        // The placeholders then take the new rates, and the message is shown once however many
        // rates changed.
        if (recalcNeeded)
        {
            // All three placeholders are mapped back even if only one rate changed. For an
            // unchanged rate the update matches only rows already holding that placeholder.
            ReplaceVatRate(-1m, this.SazbaDPHZakladni);
            ReplaceVatRate(-2m, this.SazbaDPHSnizena);
            ReplaceVatRate(-3m, this.SazbaDPHDalsi1);
            BaseApplication.ShowInfoMessage(string.Format(StringResources.GetString(-1775896174), Environment.NewLine));
        }
    }

    /// <summary>
    /// For each field Id captured before the dialog that is no longer defined, the method deletes
    /// its stored values with commands built from the decoded type and index. A field that keeps
    /// its Id but changes name or index is not treated as removed.
    /// </summary>
    private void DeleteRemovedCustomFieldValues(Dictionary<Guid, string> fieldsBefore)
    {
        foreach (KeyValuePair<Guid, string> kvp in fieldsBefore)
        {
            if (UzivatelskePole.Find(p => p.Id == kvp.Key) == null)
            {
                // The value is split on '|' as written in Edit(Guid). Part 0 is cast back to the
                // enum and part 1 is the field index.
                UzivatelskePoleEntityTypeEnum enType = (UzivatelskePoleEntityTypeEnum)Convert.ToInt32(kvp.Value.Split('|')[0]);
                int fieldIndex = Convert.ToInt32(kvp.Value.Split('|')[1]);

                List<string> prikazy = new List<string>();
                // Global document fields get three commands, presumably one per document kind that
                // shares them. Every other type gets a single command keyed by its entity key.
                if (enType == UzivatelskePoleEntityTypeEnum.DokladGlobalni)
                {
                    prikazy.Add(string.Format(StringResources.GetString(-1775895613), fieldIndex));
                    prikazy.Add(string.Format(StringResources.GetString(-1775895650), fieldIndex));
                    prikazy.Add(string.Format(StringResources.GetString(-1775895956), fieldIndex));
                }
                else
                {
                    string entityKey = string.Empty;
                    // An enum value outside the four cases leaves entityKey empty in the formatted
                    // command.
                    switch (enType)
                    {
                        case UzivatelskePoleEntityTypeEnum.Poptavka:
                            entityKey = StringResources.GetString(-1775827665);
                            break;
                        case UzivatelskePoleEntityTypeEnum.Nabidka:
                            entityKey = StringResources.GetString(-1775827682);
                            break;
                        case UzivatelskePoleEntityTypeEnum.Objednavka:
                            entityKey = StringResources.GetString(-1775827712);
                            break;
                        case UzivatelskePoleEntityTypeEnum.Zakazka:
                            entityKey = StringResources.GetString(-1775827471);
                            break;
                    }
                    prikazy.Add(string.Format(StringResources.GetString(-1775896007), entityKey, fieldIndex));
                }

                // The commands run one by one without a transaction. A failing command shows an
                // error and the loop continues with the next command and field.
                foreach (string prikaz in prikazy)
                {
                    using (SqlCommand cmd = BaseApplication.SQLServer.AgendaConnection.CreateCommand())
                    {
                        cmd.CommandTimeout = DbSettings.CommandTimeout;

                        cmd.Parameters.Clear();
                        cmd.CommandText = prikaz;

                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            BaseApplication.ShowErrorMessage(string.Format(StringResources.GetString(-1775896063), ex.Message));
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// This runs only when the profit calculation type changed. It reloads every row returned by
    /// the query as an InquiryRecord and saves it, so that saving applies the new calculation. Rows
    /// that fail to load are skipped, and the Save result is not checked.
    /// </summary>
    private void RecalculateJobProfit(ZakazkaZiskCalculateTypeEnum calculationTypeBefore)
    {
        if (ZakazkaZiskVypocetTyp != calculationTypeBefore)
        {
            DataTable dt = DbSettings.GetDataTable(StringResources.GetString(-1775895910), BaseApplication.SQLServer.AgendaConnection, null);
            foreach (DataRow dr in dt.Rows)
            {
                using (InquiryRecord zakazkaPolozka = new InquiryRecord(BaseApplication))
                {
                    if (zakazkaPolozka.LoadRecord((Guid)dr[StringResources.GetString(-1775816048)]))
                    {
                        zakazkaPolozka.Save();
                    }
                }
            }
        }
    }

    /// <summary>
    /// The rates are bound as parameters, the new value first and then the old one. The command
    /// joins the object's current transaction field; when that is null, the statement runs on its
    /// own.
    /// </summary>
    private void ReplaceVatRate(decimal oldRate, decimal newRate)
    {
        using (SqlCommand cmd = BaseApplication.SQLServer.AgendaConnection.CreateCommand())
        {
            cmd.CommandTimeout = DbSettings.CommandTimeout;
            cmd.Transaction = transaction;

            cmd.Parameters.Clear();
            cmd.CommandText = StringResources.GetString(-1775895188);

            cmd.Parameters.AddWithValue(StringResources.GetString(-1775895286), newRate);
            cmd.Parameters.AddWithValue(StringResources.GetString(-1775895047), oldRate);
            // A database error while replacing a rate is shown as a message; a failed update
            // leaves old rates in place.
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                BaseApplication.ShowErrorMessage(ex.Message);
            }
        }
    }

    /// <summary>
    /// On a parse failure, ErrorMessage includes the parser's text and UzivatelskePole keeps its
    /// previous list.
    /// </summary>
    private bool LoadCustomFields()
    {
        bool result = false;

        if (!CustomFieldsEditor.TryLoadFields(UzivatelskePoleSet, BaseApplication, out List<CustomFieldSettings> uzivatelskaPoleList, out string errorText))
        {
            ErrorMessage = string.Format(StringResources.GetString(-1775895084), errorText);
            return result;
        }

        UzivatelskePole = uzivatelskaPoleList;

        result = true;
        return result;
    }

    /// <summary>
    /// Styles are parsed for the job module. On failure, ErrorMessage carries the parser's text and
    /// the previous list is kept.
    /// </summary>
    private bool LoadCustomFormatStyles()
    {
        bool result = false;

        if (!XmlItemCollection.ParseXml(ZakazkaCustomFormatStyleSet, BaseApplication, out List<ColumnStyleObject> cfsList, out string errorText, ProgramModuleEnum.Zakazky))
        {
            ErrorMessage = string.Format(StringResources.GetString(-1775895455), errorText);
            return result;
        }

        ZakazkaCustomFormatStyle = cfsList;

        result = true;
        return result;
    }

    private void LoadAdvancedConfig()
    {
        // The flag is reset first, so clearing AdvancedConfigData also clears a previously set
        // true. The false passed to ReadBool is the value used when the key is absent.
        Advanced_CopyPoznamkaToPopis2 = false;
        if (!string.IsNullOrEmpty(AdvancedConfigData))
        {
            IniFile config = new IniFile(AdvancedConfigData, false);
            Advanced_CopyPoznamkaToPopis2 = config.ReadBool(StringResources.GetString(-1775806108), StringResources.GetString(-1775895304), false);
            config.Close();
            config = null;
        }
    }

    /// <summary>
    /// The table is rebuilt and the menu map replaced from the database rows. The menu column is
    /// split on ';', and blank items are skipped. For example, a row with menu text " Tools;;Export
    /// " and columns "A;B" adds two entries under "tools" and two under "export". Entries from
    /// several plugins sharing a menu key accumulate under that key.
    /// </summary>
    private bool LoadPluginList()
    {
        PluginListTable.Rows.Clear();
        // AcceptChanges after clearing leaves the refilled table with only newly added rows and
        // nothing pending from before.
        PluginListTable.AcceptChanges();

        PluginListForMenuItems = new Dictionary<string, string>();
        foreach (DataRow drGS in DbSettings.GetDataTable(StringResources.GetString(-1775895329), BaseApplication.SQLServer.AgendaConnection, null).Rows)
        {
            DataRow newDrGs = PluginListTable.NewRow();
            newDrGs[StringResources.GetString(-1775806613)] = drGS[StringResources.GetString(-1775806613)].ToString();
            newDrGs[StringResources.GetString(-1775895419)] = drGS[StringResources.GetString(-1775895419)].ToString();
            PluginListTable.Rows.Add(newDrGs);

            string tmpRibbonMenuItem = string.Empty;
            string[] menuItems = drGS[StringResources.GetString(-1775894657)].ToString().Split(new char[] { ';' });
            for (int menuItemIndex = 0; menuItemIndex < menuItems.Length; menuItemIndex++)
            {
                string currentItemValue = menuItems[menuItemIndex];
                if (string.IsNullOrEmpty(currentItemValue.Trim()))
                {
                    continue;
                }
                tmpRibbonMenuItem = currentItemValue.Trim().ToLower();

                // The key is added once with an empty value so that the append below can
                // concatenate onto it.
                if (!PluginListForMenuItems.ContainsKey(tmpRibbonMenuItem))
                {
                    PluginListForMenuItems.Add(tmpRibbonMenuItem, string.Empty);
                }

                // Splitting an empty column string yields one empty element, so a plugin with no
                // columns still contributes one entry per menu item.
                string[] columns = drGS[StringResources.GetString(-1775895419)].ToString().Split(new char[] { ';' });
                foreach (string column in columns)
                {
                    // An empty column uses the plain assembly value; otherwise the assembly and
                    // column are combined through a format string.
                    string columnAssembly = string.IsNullOrEmpty(column) ? drGS[StringResources.GetString(-1775894675)].ToString() : string.Format(StringResources.GetString(-1775791484), drGS[StringResources.GetString(-1775894675)].ToString(), column);

                    string output = string.Format(StringResources.GetString(-1775894715), drGS[StringResources.GetString(-1775816048)].ToString()
                        , columnAssembly
                        , drGS[StringResources.GetString(-1775806613)].ToString()
                        , drGS[StringResources.GetString(-1775894725)].ToString()
                        , column);

                    // A newline goes only between entries, so a key's value never starts with one.
                    if (!string.IsNullOrEmpty(PluginListForMenuItems[tmpRibbonMenuItem]))
                    {
                        PluginListForMenuItems[tmpRibbonMenuItem] += Environment.NewLine;
                    }

                    PluginListForMenuItems[tmpRibbonMenuItem] += output;
                }
            }
        }

        return true;
    }

    private bool SavePluginList(SqlTransaction sqlTransaction)
    {
        bool result = false;
        // Each table row is looked up in the database by its name column. A missing row is
        // inserted using properties read by PluginRunner, and an existing row has its column list
        // updated. The first failure sets ErrorMessage and returns false, and Save then rolls back
        // an owned transaction.
        foreach (DataRow drGS in PluginListTable.Rows)
        {
            //Update Changed
            Guid? pluginId = (Guid?)DbSettings.ExecuteScalar(StringResources.GetString(-1775894744), BaseApplication.SQLServer.AgendaConnection, sqlTransaction,
                StringResources.GetString(-1775765173), drGS[StringResources.GetString(-1775806613)].ToString());
            // A null result means no stored plugin matches this name, so the insert branch runs.
            // The insert uses the id, path, version, order and key that LoadPluginProperties
            // returns.
            if (pluginId == null)
            {
                //Add new
                using (PluginRunner plugins = new PluginRunner(BaseApplication))
                {
                    if (!plugins.LoadPluginProperties(drGS[StringResources.GetString(-1775806613)].ToString(), out Guid outCsPluginId, out string outPath, out string outVer, out int outVerOrder, out string outKey, out bool isSystem))
                    {
                        ErrorMessage = plugins.ErrorMessage;
                        return result;
                    }

                    using (SqlCommand cmd = BaseApplication.SQLServer.AgendaConnection.CreateCommand())
                    {
                        cmd.CommandTimeout = DbSettings.CommandTimeout;
                        cmd.Transaction = sqlTransaction;

                        cmd.Parameters.Clear();
                        cmd.CommandText = StringResources.GetString(-1775894563);

                        cmd.Parameters.AddWithValue(StringResources.GetString(-1775806873), outCsPluginId);
                        cmd.Parameters.AddWithValue(StringResources.GetString(-1775765173), outPath);
                        cmd.Parameters.AddWithValue(StringResources.GetString(-1775895034), outVer);
                        cmd.Parameters.AddWithValue(StringResources.GetString(-1775894785), outVerOrder);
                        cmd.Parameters.AddWithValue(StringResources.GetString(-1775894803), outKey);
                        cmd.Parameters.AddWithValue(StringResources.GetString(-1775894824), drGS[StringResources.GetString(-1775895419)].ToString());

                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            ErrorMessage = string.Format(StringResources.GetString(-1775894861), drGS[StringResources.GetString(-1775806613)].ToString(), ex.Message);
                            return result;
                        }
                    }
                }
            }
            else
            {
                using (SqlCommand cmd = BaseApplication.SQLServer.AgendaConnection.CreateCommand())
                {
                    cmd.CommandTimeout = DbSettings.CommandTimeout;
                    cmd.Transaction = sqlTransaction;

                    cmd.Parameters.Clear();
                    cmd.CommandText = StringResources.GetString(-1775902410);

                    cmd.Parameters.AddWithValue(StringResources.GetString(-1775894824), drGS[StringResources.GetString(-1775895419)].ToString());
                    cmd.Parameters.AddWithValue(StringResources.GetString(-1775806873), (Guid)pluginId);

                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        ErrorMessage = string.Format(StringResources.GetString(-1775902213), drGS[StringResources.GetString(-1775806613)].ToString(), ex.Message);
                        return result;
                    }
                }
            }
        }

        //Delete Unnecessary
        foreach (DataRow dr in DbSettings.GetDataTable(StringResources.GetString(-1775902602), BaseApplication.SQLServer.AgendaConnection, sqlTransaction).Rows)
        {
            // Stored plugins whose name no longer appears in PluginListTable are deleted by id.
            // This runs after all inserts and updates, within the same transaction.
            if (PluginListTable.Select(string.Format(StringResources.GetString(-1775902642), dr[StringResources.GetString(-1775806613)].ToString())).Length == 0)
            {
                using (SqlCommand cmd = BaseApplication.SQLServer.AgendaConnection.CreateCommand())
                {
                    cmd.CommandTimeout = DbSettings.CommandTimeout;
                    cmd.Transaction = sqlTransaction;

                    cmd.Parameters.Clear();
                    cmd.CommandText = StringResources.GetString(-1775902681);

                    // The stored id is read as text and parsed with new Guid, which throws on text
                    // that is not a Guid.
                    cmd.Parameters.AddWithValue(StringResources.GetString(-1775806873), new Guid(dr[StringResources.GetString(-1775816048)].ToString()));

                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        ErrorMessage = string.Format(StringResources.GetString(-1775902710), dr[StringResources.GetString(-1775806613)].ToString(), ex.Message);
                        return result;
                    }
                }
            }
        }

        result = true;
        return result;
    }

    /// <summary>
    /// The column names match the ones LoadPluginList fills and SavePluginList reads, so renaming
    /// one means changing it in all three places.
    /// </summary>
    private void CreatePluginListTable()
    {
        PluginListTable = new DataTable();
        PluginListTable.Columns.Add(StringResources.GetString(-1775806613), typeof(string));
        PluginListTable.Columns.Add(StringResources.GetString(-1775895419), typeof(string));
    }

    /// <summary>
    /// On disposal the plugin table is cleared, disposed and nulled, and the null check lets a
    /// second call pass. The base release runs last in both disposing and finalizing paths.
    /// </summary>
    protected override void ReleaseResources(bool disposing)
    {
        if (disposing)
        {
            if(PluginListTable != null)
            {
                PluginListTable.Clear();
                PluginListTable.Dispose();
                PluginListTable = null;
            }
        }

        base.ReleaseResources(disposing);
    }
    #endregion
}
