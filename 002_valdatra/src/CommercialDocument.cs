/*
 * Holds the header of a commercial document as a BusinessObject: the document number and its
 * series, dates, two parallel groups of party data (Odberatel_* and KonPrij_*, each with an ID,
 * name, address, ICO, DIC and a contact), VAT rates, currency, job link and stored totals. The
 * constructor fixes the object's identity and type, creates the item and link lists, and then
 * calls CreateDataTables and Initialize(false) in that order. Nearly every property is a plain
 * pass-through to its backing field, marked Persisted, and string ones also carry LengthField. The
 * one exception is the CisloDokladu setter, which can rewrite VariabilniSymbol.
 */
using System;
using System.Collections.Generic;
using System.Data;
using valdatra;

    internal partial class CommercialDocument : BusinessObject
    {
        /// <summary>
        /// Backing field for CisloDokladu; assigning it through the property can also overwrite
        /// variabilniSymbol when AutoVarSymbol is true.
        /// </summary>
        private string cisloDokladu;

        private Guid groupId;

        private Guid sheetId;

        /// <summary>
        /// The series ID and series number sit beside cisloDokladu as separate values; none of the
        /// setters shown derives one from another.
        /// </summary>
        private Guid cisloDokladuRadaId;

        private int cisloDokladuRadaCislo;

        private string popis;

        private string zpPlatby;

        private string doprava;

        private DateTime datumVystaveni;

        private DateTime datumVyrizeni;

        private DateTime datumPlatnosti;

        private Guid odberatelId;

        private string odberatelNazev;

        private string odberatelUlice;

        private string odberatelPsc;

        private string odberatelMisto;

        private string odberatelStat;

        private string odberatelIco;

        private string odberatelDic;

        private Guid odberatelKontaktId;

        private string odberatelKontaktJmenoPrijmeni;

        private Guid konPrijId;

        private string konPrijNazev;

        private string konPrijUlice;

        private string konPrijPsc;

        private string konPrijMisto;

        private string konPrijStat;

        private string konPrijIco;

        private string konPrijDic;

        private Guid konPrijKontaktId;

        private string konPrijKontaktJmenoPrijmeni;

        private string nadpis;

        private string nadpisZalohovaFaktura;

        private string textPred;

        private string textZa;

        private string poznamka;

        /// <summary>
        /// Until assigned, this enum field holds the enum's zero value, as a field of any enum type
        /// does.
        /// </summary>
        private ObjRalsalioPopStavTypeEnum stav;

        private string stavPoznamka;

        private decimal sazbaDphZakladni;

        private decimal sazbaDphSnizena;

        private decimal sazbaDphDalsi1;

        private string variabilniSymbol;

        private string prijatyDoklad;

        private string zakazkaZkratka;

        private Guid zakazkaId;

        private bool odlisnyKonPrij;

        private Guid cenHladinaId;

        private bool cenHladinaZAdresy;

        private string menaKod;

        private int menaMnozstvi;

        private decimal menaKurz;

        private decimal nakupniCenaBdphCelkem;

        private decimal nakupniCenaBdphCelkemDm;

        private decimal ziskCelkem;

        private decimal ziskCelkemDm;

        private decimal celkemNulovaSazba;

        private decimal celkemNulovaSazbaDm;

        private decimal celkemBdphSnizenaSazba;

        private decimal amountTa;

        private decimal amountTb;

        private decimal amountTc;

        private decimal amountTd;

        private decimal amountTe;

        private decimal amountTf;

        private decimal amountTg;

        private decimal amountTh;

        private decimal amountTi;

        private decimal amountTj;

        private decimal amountTk;

        private decimal amountTl;

        private decimal amountTm;

        private decimal amountTn;

        private decimal amountTo;

        private decimal amountTp;

        private decimal amountTq;

        private decimal amountTr;

        private decimal amountTs;

        private decimal amountTt;

        private decimal amountTu;

        private ZaokrouhleniTypeEnum zaokrouhleni;

        private decimal amountTw;

        private decimal amountTx;

        private decimal amountTy;

        private decimal amountTz;

        private decimal amountUa;

        private decimal amountUb;

        private decimal amountUc;

        private decimal amountUd;

        private Guid uniqueId;

        private int sequenceNumber;

        private string note;

        private decimal amountUh;

        private bool flagUi;

        private bool autoVarSymbol;

        private Guid bankovniUcet_ID;

        private decimal amountUl;

        private bool flagUm;

        private decimal amountUn;

        private DateTime dateUo;

        private decimal amountUp;

        private DateTime dateUq;

        private decimal amountUr;

        private DateTime dateUs;

        private string prijatyDokladNadpis;

        private bool flagUu;

        private string platbaPredmet;

        private RozpusteniZaokrouhleniTypeEnum rozpZaokrouhleni;

        private string globalUzivPole1;

        private string globalUzivPole2;

        private string globalUzivPole3;

        private string globalUzivPole4;

        private string globalUzivPole5;

        private string globalUzivPole6;

        private string globalUzivPole7;

        private string globalUzivPole8;

        private string globalUzivPole9;

        private string globalUzivPole10;

        private string textVh;

        private string textVi;

        private string textVj;

        private string textVk;

        private string textVl;

        private string textVm;

        private string textVn;

        private string textVo;

        private string textVp;

        private string textVq;

        /// <summary>
        /// The constructor assigns a new empty List&lt;OfferItem&gt; through the Polozky property
        /// before it calls Initialize.
        /// </summary>
        private List<OfferItem> polozky;

        private ObjRalsalioPopDokladTypeEnum typDokladu;

        /// <summary>
        /// Together with linksTable, these are DataTable fields; the constructor calls
        /// CreateDataTables before Initialize runs.
        /// </summary>
        private DataTable itemsTable;

        private DataTable linksTable;

        private bool copiedAsAnotherVariant;

        private bool flagVw;

        private bool flagVx;

        private Guid currentStateOnFormOdberatelId;

        private Guid currentStateOnFormKonPrijId;

        private bool currentStateOnFormTabOdberatelIsSelected;

        /// <summary>
        /// Like polozky, this gets a fresh empty list through its property in the constructor.
        /// </summary>
        private List<InformationLink> informacniVazby;

        private bool flagWc;

        private Guid referenceIdD;

        private string komentarText;

        private KomentarFlagTypeEnum komentarFlag;

        private bool flagWg;

        private bool enforceGenerateUniqueCisloDokladuRada;

        /// <summary>
        /// Initialized to default(Guid), the same value as Guid.Empty; as an instance field, each
        /// document carries its own copy.
        /// </summary>
        private Guid emptyGuid = default(Guid);

        /// <summary>
        /// Sets identity and type first, creates the collections, builds the data tables, and only
        /// then calls Initialize(false). So when Initialize runs, TypDokladu, both lists and the
        /// DataTables are already in place, and the access-rights and attached-documents flags are
        /// already true.
        /// </summary>
        public CommercialDocument(MainApplication gridMenu, string apName, string capName, ObjRalsalioPopDokladTypeEnum tdok)
        {
            this.BaseApplication = gridMenu;
            this.ObjectLocation = DBObjectLocationEnum.Agenda;
            this.ObjectName = apName;
            this.ModuleCaption = capName;
            // The document type comes only from the tdok argument, so each instance is bound to
            // the type chosen by whoever constructs it.
            this.TypDokladu = tdok;
            this.HasAccessRights = true;
            this.SupportPripojeneDokumenty = true;
            // Both lists start empty rather than null, so code that runs after the constructor can
            // add to Polozky and InformacniVazby without creating them first.
            this.Polozky = new List<OfferItem>();
            this.InformacniVazby = new List<InformationLink>();
            // The tables are created before Initialize(false), so anything Initialize does with
            // them finds them already built.
            this.CreateDataTables();
            // Runs last, after every field this constructor sets, and passes false.
            this.Initialize(false);
        }

        /// <summary>
        /// ID
        /// </summary>
        [Persisted]
        public Guid Group_ID
        {
            get
            {
                return this.groupId;
            }
            set
            {
                this.groupId = value;
            }
        }

        /// <summary>
        /// A plain pass-through like Group_ID; a Guid property with Persisted and no LengthField.
        /// Among the properties shown, only string ones carry LengthField.
        /// </summary>
        [Persisted]
        public Guid Sheet_ID
        {
            get
            {
                return this.sheetId;
            }
            set
            {
                this.sheetId = value;
            }
        }

        /// <summary>
        /// Číslo
        /// </summary>
        [LengthField(10)]
        [Persisted]
        public string CisloDokladu
        {
            get
            {
                return this.cisloDokladu;
            }
            // Stores the number, then re-derives VariabilniSymbol when AutoVarSymbol is true. The
            // check reads AutoVarSymbol at the moment of assignment, so the order in which a
            // loader sets AutoVarSymbol and CisloDokladu decides whether a symbol is derived.
            set
            {
                // The field is written before the check, so NormalizeNumber receives the new
                // number, not the previous one.
                this.cisloDokladu = value;
                // When AutoVarSymbol is false, VariabilniSymbol keeps whatever it held before,
                // even if that came from an older number.
                if (AutoVarSymbol)
                {
                    // Goes through the VariabilniSymbol property, whose setter stores the value as
                    // is. When the flag is on, a manually entered symbol is lost the next time
                    // CisloDokladu is set.
                    VariabilniSymbol = this.NormalizeNumber(this.cisloDokladu);
                }
            }
        }

        /// <summary>
        /// Číslo / Rada ID
        /// </summary>
        [Persisted]
        public Guid CisloDokladuRada_ID
        {
            get
            {
                return this.cisloDokladuRadaId;
            }
            // Changing the series ID leaves CisloDokladu and CisloDokladuRada_Cislo untouched;
            // keeping the three consistent is left to the code that sets them.
            set
            {
                this.cisloDokladuRadaId = value;
            }
        }

        /// <summary>
        /// Číslo / Rada Číslo
        /// </summary>
        [Persisted]
        public int CisloDokladuRada_Cislo
        {
            get
            {
                return this.cisloDokladuRadaCislo;
            }
            set
            {
                this.cisloDokladuRadaCislo = value;
            }
        }

        /// <summary>
        /// Popis
        /// </summary>
        [Persisted]
        [LengthField(100)]
        public string Popis
        {
            get
            {
                return this.popis;
            }
            // Stores any string, including null; the setter does no length check, so the limit
            // from LengthField applies only where that attribute is read.
            set
            {
                this.popis = value;
            }
        }

        /// <summary>
        /// Způsob platby
        /// </summary>
        [LengthField(30)]
        [Persisted]
        public string ZpPlatby
        {
            get
            {
                return this.zpPlatby;
            }
            set
            {
                this.zpPlatby = value;
            }
        }

        /// <summary>
        /// Doprava
        /// </summary>
        [LengthField(30)]
        [Persisted]
        public string Doprava
        {
            get
            {
                return this.doprava;
            }
            set
            {
                this.doprava = value;
            }
        }

        /// <summary>
        /// Datum vystavení
        /// </summary>
        [Persisted]
        public DateTime DatumVystaveni
        {
            // Before any assignment, the backing field holds default(DateTime), which is
            // DateTime.MinValue.
            get
            {
                return this.datumVystaveni;
            }
            set
            {
                this.datumVystaveni = value;
            }
        }

        /// <summary>
        /// Datum vyřízení
        /// </summary>
        [Persisted]
        public DateTime DatumVyrizeni
        {
            get
            {
                return this.datumVyrizeni;
            }
            // Each of the three dates is set on its own; no setter compares DatumVyrizeni or
            // DatumPlatnosti with DatumVystaveni.
            set
            {
                this.datumVyrizeni = value;
            }
        }

        [Persisted]
        public DateTime DatumPlatnosti
        {
            get
            {
                return this.datumPlatnosti;
            }
            set
            {
                this.datumPlatnosti = value;
            }
        }

        /// <summary>
        /// Odb. / ID
        /// </summary>
        [Persisted]
        public Guid Odberatel_ID
        {
            get
            {
                return this.odberatelId;
            }
            // Setting the ID does not refill Odberatel_Nazev, the address fields, ICO, DIC or the
            // contact fields. They are stored separately, so the ID and the copied texts can
            // disagree until a caller writes both.
            set
            {
                this.odberatelId = value;
            }
        }

        /// <summary>
        /// Odb. / Název
        /// </summary>
        [Persisted]
        [LengthField(255)]
        public string Odberatel_Nazev
        {
            get
            {
                return this.odberatelNazev;
            }
            set
            {
                this.odberatelNazev = value;
            }
        }

        /// <summary>
        /// Odb. / Ulice
        /// </summary>
        [Persisted]
        [LengthField(100)]
        public string Odberatel_Ulice
        {
            get
            {
                return this.odberatelUlice;
            }
            set
            {
                this.odberatelUlice = value;
            }
        }

        /// <summary>
        /// Odb. / PSČ
        /// </summary>
        [LengthField(10)]
        [Persisted]
        public string Odberatel_PSC
        {
            get
            {
                return this.odberatelPsc;
            }
            set
            {
                this.odberatelPsc = value;
            }
        }

        /// <summary>
        /// Odb. / Obec
        /// </summary>
        [LengthField(100)]
        [Persisted]
        public string Odberatel_Misto
        {
            get
            {
                return this.odberatelMisto;
            }
            set
            {
                this.odberatelMisto = value;
            }
        }

        /// <summary>
        /// Odb. / Stát
        /// </summary>
        [LengthField(50)]
        [Persisted]
        public string Odberatel_Stat
        {
            get
            {
                return this.odberatelStat;
            }
            set
            {
                this.odberatelStat = value;
            }
        }

        /// <summary>
        /// Odb. / IČO
        /// </summary>
        [Persisted]
        [LengthField(10)]
        public string Odberatel_ICO
        {
            // Like every other string property shown, the value is stored unchecked; a longer
            // string is kept in the field as given.
            get
            {
                return this.odberatelIco;
            }
            set
            {
                this.odberatelIco = value;
            }
        }

        /// <summary>
        /// Odb. / DIČ
        /// </summary>
        [Persisted]
        [LengthField(20)]
        public string Odberatel_DIC
        {
            get
            {
                return this.odberatelDic;
            }
            set
            {
                this.odberatelDic = value;
            }
        }

        /// <summary>
        /// The contact ID and OdberatelKontakt_JmenoPrijmeni are two independent fields; setting
        /// one never updates the other.
        /// </summary>
        [Persisted]
        public Guid OdberatelKontakt_ID
        {
            get
            {
                return this.odberatelKontaktId;
            }
            set
            {
                this.odberatelKontaktId = value;
            }
        }

        [Persisted]
        [LengthField(100)]
        public string OdberatelKontakt_JmenoPrijmeni
        {
            get
            {
                return this.odberatelKontaktJmenoPrijmeni;
            }
            set
            {
                this.odberatelKontaktJmenoPrijmeni = value;
            }
        }

        /// <summary>
        /// The KonPrij_* group mirrors the Odberatel_* group field for field, with the same
        /// LengthField sizes, and is just as independent of its ID.
        /// </summary>
        [Persisted]
        public Guid KonPrij_ID
        {
            get
            {
                return this.konPrijId;
            }
            set
            {
                this.konPrijId = value;
            }
        }

        [Persisted]
        [LengthField(255)]
        public string KonPrij_Nazev
        {
            get
            {
                return this.konPrijNazev;
            }
            set
            {
                this.konPrijNazev = value;
            }
        }

        [Persisted]
        [LengthField(100)]
        public string KonPrij_Ulice
        {
            get
            {
                return this.konPrijUlice;
            }
            set
            {
                this.konPrijUlice = value;
            }
        }

        [LengthField(10)]
        [Persisted]
        public string KonPrij_PSC
        {
            get
            {
                return this.konPrijPsc;
            }
            set
            {
                this.konPrijPsc = value;
            }
        }

        [LengthField(100)]
        [Persisted]
        public string KonPrij_Misto
        {
            get
            {
                return this.konPrijMisto;
            }
            set
            {
                this.konPrijMisto = value;
            }
        }

        [Persisted]
        [LengthField(50)]
        public string KonPrij_Stat
        {
            get
            {
                return this.konPrijStat;
            }
            set
            {
                this.konPrijStat = value;
            }
        }

        [Persisted]
        [LengthField(10)]
        public string KonPrij_ICO
        {
            get
            {
                return this.konPrijIco;
            }
            set
            {
                this.konPrijIco = value;
            }
        }

        [Persisted]
        [LengthField(20)]
        public string KonPrij_DIC
        {
            get
            {
                return this.konPrijDic;
            }
            set
            {
                this.konPrijDic = value;
            }
        }

        /// <summary>
        /// Stored apart from KonPrijKontakt_JmenoPrijmeni, in the same way as the OdberatelKontakt
        /// pair.
        /// </summary>
        [Persisted]
        public Guid KonPrijKontakt_ID
        {
            get
            {
                return this.konPrijKontaktId;
            }
            set
            {
                this.konPrijKontaktId = value;
            }
        }

        [LengthField(100)]
        [Persisted]
        public string KonPrijKontakt_JmenoPrijmeni
        {
            get
            {
                return this.konPrijKontaktJmenoPrijmeni;
            }
            set
            {
                this.konPrijKontaktJmenoPrijmeni = value;
            }
        }

        [Persisted]
        [LengthField(50)]
        public string Nadpis
        {
            get
            {
                return this.nadpis;
            }
            set
            {
                this.nadpis = value;
            }
        }

        /// <summary>
        /// A separate heading field with the same declared length as Nadpis; neither setter reads
        /// or writes the other.
        /// </summary>
        [LengthField(50)]
        [Persisted]
        public string NadpisZalohovaFaktura
        {
            get
            {
                return this.nadpisZalohovaFaktura;
            }
            set
            {
                this.nadpisZalohovaFaktura = value;
            }
        }

        /// <summary>
        /// Text nad soupisem
        /// </summary>
        [ExcludedField]
        [Persisted]
        [LengthField(0)]
        public string TextPred
        {
            // TextPred and TextZa are the only properties shown that carry ExcludedField next to
            // Persisted and LengthField(0). Their getters and setters are still plain
            // pass-throughs.
            get
            {
                return this.textPred;
            }
            set
            {
                this.textPred = value;
            }
        }

        /// <summary>
        /// Text pod soupisem
        /// </summary>
        [ExcludedField]
        [LengthField(0)]
        [Persisted]
        public string TextZa
        {
            get
            {
                return this.textZa;
            }
            set
            {
                this.textZa = value;
            }
        }

        /// <summary>
        /// Poznámka
        /// </summary>
        [LengthField(0)]
        [Persisted]
        public string Poznamka
        {
            // LengthField(0) appears on Poznamka, StavPoznamka, TextPred and TextZa, but not
            // ExcludedField here.
            get
            {
                return this.poznamka;
            }
            set
            {
                this.poznamka = value;
            }
        }

        /// <summary>
        /// Stav
        /// </summary>
        [Persisted]
        public ObjRalsalioPopStavTypeEnum Stav
        {
            get
            {
                return this.stav;
            }
            // Accepts any ObjRalsalioPopStavTypeEnum value; the setter does not check a transition
            // from the current stav and leaves StavPoznamka as it was.
            set
            {
                this.stav = value;
            }
        }

        /// <summary>
        /// Stav / Poznámka
        /// </summary>
        [Persisted]
        [LengthField(0)]
        public string StavPoznamka
        {
            get
            {
                return this.stavPoznamka;
            }
            set
            {
                this.stavPoznamka = value;
            }
        }

        /// <summary>
        /// The three VAT rates are stored as plain decimals with no range check.
        /// </summary>
        [Persisted]
        public decimal SazbaDPHZakladni
        {
            get
            {
                return this.sazbaDphZakladni;
            }
            set
            {
                this.sazbaDphZakladni = value;
            }
        }

        [Persisted]
        public decimal SazbaDPHSnizena
        {
            get
            {
                return this.sazbaDphSnizena;
            }
            set
            {
                this.sazbaDphSnizena = value;
            }
        }

        [Persisted]
        public decimal SazbaDPHDalsi1
        {
            get
            {
                return this.sazbaDphDalsi1;
            }
            set
            {
                this.sazbaDphDalsi1 = value;
            }
        }

        /// <summary>
        /// Normally written by the CisloDokladu setter when AutoVarSymbol is true, but it stays
        /// directly settable.
        /// </summary>
        [LengthField(20)]
        [Persisted]
        public string VariabilniSymbol
        {
            get
            {
                return this.variabilniSymbol;
            }
            // A direct write here is overwritten by the next CisloDokladu assignment made while
            // AutoVarSymbol is true.
            set
            {
                this.variabilniSymbol = value;
            }
        }

        [LengthField(50)]
        [Persisted]
        public string PrijatyDoklad
        {
            get
            {
                return this.prijatyDoklad;
            }
            set
            {
                this.prijatyDoklad = value;
            }
        }

        [LengthField(20)]
        [Persisted]
        public string Zakazka_Zkratka
        {
            get
            {
                return this.zakazkaZkratka;
            }
            set
            {
                this.zakazkaZkratka = value;
            }
        }

        [Persisted]
        public Guid Zakazka_ID
        {
            get
            {
                return this.zakazkaId;
            }
            set
            {
                this.zakazkaId = value;
            }
        }

        // The names the callers use for the two job columns above.
        public string JobAbbreviation { get { return this.Zakazka_Zkratka; } set { this.Zakazka_Zkratka = value; } }

        /// <summary>
        /// Both alias properties read and write through Zakazka_Zkratka and Zakazka_ID, so each
        /// pair shares one backing field. Only the Zakazka_* properties carry Persisted.
        /// </summary>
        public Guid JobId { get { return this.Zakazka_ID; } set { this.Zakazka_ID = value; } }

        /// <summary>
        /// A plain flag; setting it to false does not clear the KonPrij_* fields, and setting it to
        /// true does not fill them.
        /// </summary>
        [Persisted]
        public bool OdlisnyKonPrij
        {
            get
            {
                return this.odlisnyKonPrij;
            }
            set
            {
                this.odlisnyKonPrij = value;
            }
        }

        [Persisted]
        public Guid CenHladina_ID
        {
            get
            {
                return this.cenHladinaId;
            }
            set
            {
                this.cenHladinaId = value;
            }
        }

        /// <summary>
        /// Stored independently of CenHladina_ID; neither setter reads the other.
        /// </summary>
        [Persisted]
        public bool CenHladinaZAdresy
        {
            get
            {
                return this.cenHladinaZAdresy;
            }
            set
            {
                this.cenHladinaZAdresy = value;
            }
        }

        /// <summary>
        /// Ceny v cizí měně / Měna
        /// </summary>
        [LengthField(3)]
        [Persisted]
        public string MenaKod
        {
            get
            {
                return this.menaKod;
            }
            set
            {
                this.menaKod = value;
            }
        }

        /// <summary>
        /// An int that is 0 until assigned; the setter accepts any value.
        /// </summary>
        [Persisted]
        public int MenaMnozstvi
        {
            get
            {
                return this.menaMnozstvi;
            }
            set
            {
                this.menaMnozstvi = value;
            }
        }

        /// <summary>
        /// Ceny v cizí měně / Kurz
        /// </summary>
        [Persisted]
        public decimal MenaKurz
        {
            // Stored as given, next to MenaKod and MenaMnozstvi; no conversion is applied in these
            // properties.
            get
            {
                return this.menaKurz;
            }
            set
            {
                this.menaKurz = value;
            }
        }

        /// <summary>
        /// Položky / Nákupní cena BDPH celkem (cizí měna)
        /// </summary>
        [Persisted]
        public decimal NakupniCenaBDPHCelkem
        {
            get
            {
                return this.nakupniCenaBdphCelkem;
            }
            // The total is stored as assigned; this property does not sum Polozky. Any
            // recalculation has to write it explicitly.
            set
            {
                this.nakupniCenaBdphCelkem = value;
            }
        }

        /// <summary>
        /// Položky / Nákupní cena BDPH celkem (DM)
        /// </summary>
        [Persisted]
        public decimal NakupniCenaBDPHCelkem_DM
        {
            // Stored as a separate value from NakupniCenaBDPHCelkem; setting one leaves the other
            // as it was.
            get
            {
                return this.nakupniCenaBdphCelkemDm;
            }
            set
            {
                this.nakupniCenaBdphCelkemDm = value;
            }
        }

        /// <summary>
        /// Zisk / Celkem
        /// </summary>
        [Persisted]
        public decimal ZiskCelkem
        {
            get
            {
                return this.ziskCelkem;
            }
            set
            {
                this.ziskCelkem = value;
            }
        }

        /// <summary>
        /// Like the other *_DM totals, this is kept beside its counterpart rather than derived from
        /// it with MenaKurz here.
        /// </summary>
        [Persisted]
        public decimal ZiskCelkem_DM
        {
            get
            {
                return this.ziskCelkemDm;
            }
            set
            {
                this.ziskCelkemDm = value;
            }
        }

        /// <summary>
        /// Another stored total; its _DM partner below is likewise set on its own.
        /// </summary>
        [Persisted]
        public decimal Celkem_NulovaSazba
        {
            get
            {
                return this.celkemNulovaSazba;
            }
            set
            {
                this.celkemNulovaSazba = value;
            }
        }

        [Persisted]
        public decimal Celkem_NulovaSazba_DM
        {
            get
            {
                return this.celkemNulovaSazbaDm;
            }
            set
            {
                this.celkemNulovaSazbaDm = value;
            }
        }

        /// <summary>
        /// Holds whatever value it was last given; like the other totals shown, it is not
        /// recomputed when items or rates change.
        /// </summary>
        [Persisted]
        public decimal CelkemBDPH_SnizenaSazba
        {
            get
            {
                return this.celkemBdphSnizenaSazba;
            }
            set
            {
                this.celkemBdphSnizenaSazba = value;
            }
        }
    }
