/*
 * Turns Poptavka, Nabidka and Objednavka documents into rows of a DataSet that a report binds to.
 * A caller first adds the empty tables and their relations to the supplied dataset with
 * AddReportTablesAndRelations, or only the header table with AddHeaderTable. It then calls
 * AppendDocumentRows once per document. That method loads the business object for the configured
 * document type and writes one header row into the table it is given. For Card printing it also
 * adds item, Souhrn, NadpisoveSkupiny and DalsiCisloDokladu child rows keyed by the document ID.
 * State updated on each append lets BaseNameForEmailAttach and GetLastCustomerName describe the
 * most recently appended document afterwards.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.IO;
using System.Windows.Forms;
using valdatra;
using DevExpress.Xpo;
using System.Resources;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;

/// <summary>
/// Holds the target dataset, the document type and print source, and the state gathered across
/// AppendDocumentRows calls. The document type decides which loader AppendDocumentRows uses and
/// which naming case BaseNameForEmailAttach applies. The print source decides whether child tables
/// receive rows at all. Disposing clears only the collected attachment path list and does not touch
/// the dataset.
/// </summary>
internal sealed class ReportBuilder : IDisposable
{
    #region Fields

    /// <summary>
    /// Set by the first ReleaseResources call, so later Dispose calls find it true and do nothing.
    /// </summary>
    private bool disposed = false;
    /// <summary>
    /// Incremented in AppendDocumentRows for every document whose record loaded and whose header
    /// row was added, even when the later Card Souhrn load fails. BaseNameForEmailAttach puts the
    /// document number into the name only when this is exactly 1. With 0, or with 2 or more
    /// appended documents, the substitution value is an empty string.
    /// </summary>
    private int iReportDataset_PolozkyDokladuIDCounter = 0;
    /// <summary>
    /// Turned on when an appended document has ZalohovaFaktura set, and never turned off again by
    /// this class. One such document among many is therefore enough for BaseNameForEmailAttach to
    /// pick the ZalohovaFakturaNazevPrilohy setting for a Card Objednavka.
    /// </summary>
    private bool bNeedMakeZalohovaFaktura = false;

    /// <summary>
    /// Supplies the current user, the global settings and the SQL connections used by every loader
    /// and query in this class.
    /// </summary>
    private MainApplication baseApplication;
    /// <summary>
    /// Chosen at construction but publicly settable. Changing it between appends changes which
    /// loader later AppendDocumentRows calls use and which naming case BaseNameForEmailAttach
    /// takes.
    /// </summary>
    private valdatra.ObjRalsalioPopDokladTypeEnum objRalsalioPopDokladType;
    /// <summary>
    /// Card adds child rows and uses the configured attachment names. Any other value produces
    /// header rows only and resource-string names.
    /// </summary>
    private valdatra.PrintSourceTypeEnum printSourceType;
    /// <summary>
    /// Owned by the caller. The Add methods put tables and relations into it, and
    /// AppendDocumentRows fills those tables by name.
    /// </summary>
    private DataSet reportDataset;
    /// <summary>
    /// Receives full paths of File-type attachments while FillReportExternDocumentsList is true.
    /// Dispose sets it to null, so after disposal the property returns null.
    /// </summary>
    private List<string> reportExternDocumentsList;
    private bool fillReportExternDocumentsList;

    /// <summary>
    /// These values are overwritten near the end of each AppendDocumentRows call that gets past the
    /// record load. After a batch they therefore describe the last document appended, not the
    /// first. GetLastCustomerName uses the two Odberatel IDs from this group and skips any that
    /// equal Guid.Empty, which is their starting value.
    /// </summary>
    private Guid lastOdberatel_ID;
    private string lastOdberatel_Nazev;
    private Guid lastOdberatelKontakt_ID;
    private Guid lastKonPrij_ID;
    private string lastKonPrij_Nazev;
    private string lastCisloDokladu;
  
    #endregion

    #region Constructor

    /// <summary>
    /// Stores the collaborators and the chosen document type and print source. It starts with an
    /// empty attachment list that is not filled until FillReportExternDocumentsList is set, and
    /// resets the remembered last-document values to Guid.Empty and empty strings. The dataset is
    /// used as given; tables are added to it only when one of the Add methods is called.
    /// </summary>
    public ReportBuilder(MainApplication baseApplication, valdatra.ObjRalsalioPopDokladTypeEnum objRalsalioPopDokladType, valdatra.PrintSourceTypeEnum printSourceType, System.Data.DataSet reportDataset)
    {
        this.BaseApplication = baseApplication;
        this.ObjRalsalioPopDokladType = objRalsalioPopDokladType;
        this.PrintSourceType = printSourceType;
        this.ReportDataset = reportDataset;

        ReportExternDocumentsList = new List<string>();
        FillReportExternDocumentsList = false;

        // new Guid() equals Guid.Empty, which GetLastCustomerName treats as no ID recorded.
        LastOdberatel_ID = new Guid();
        LastOdberatel_Nazev = string.Empty;
        LastOdberatelKontakt_ID = new Guid();
        LastKonPrij_ID = new Guid();
        LastKonPrij_Nazev = string.Empty;
        LastCisloDokladu = string.Empty;
    }

    #endregion

    #region Overrides Dispose

    /// <summary>
    /// Runs the release logic with disposing set to true and tells the garbage collector not to
    /// finalize this instance. A second call does nothing because ReleaseResources checks the
    /// disposed flag.
    /// </summary>
    public void Dispose()
    { 
        ReleaseResources(true); 
        GC.SuppressFinalize(this); 
    }
    
    /// <summary>
    /// When disposing is true, it empties and drops the attachment path list. In either case it
    /// marks the instance disposed, so the work runs once. The dataset and the application object
    /// are not released here.
    /// </summary>
    protected void ReleaseResources(bool disposing) 
    { 
        if (!this.disposed) 
        { 
            if (disposing) 
            {
                // The null check covers a list that was already replaced with null through the
                // public setter.
                if (this.ReportExternDocumentsList != null)
                {
                    ReportExternDocumentsList.Clear();
                    ReportExternDocumentsList = null;
                }
            } 
            disposed = true;
        } 
    }
    #endregion

    #region Properties

    /// <summary>
    /// objekt aktuální aplikce
    /// </summary>
    public MainApplication BaseApplication
    {
        get { return baseApplication; }
        set { baseApplication = value; }
    }

    /// <summary>
    /// typ dokladu pro kter0 se tiskne
    /// </summary>
    public valdatra.ObjRalsalioPopDokladTypeEnum ObjRalsalioPopDokladType
    {
        get { return objRalsalioPopDokladType; }
        set { objRalsalioPopDokladType = value; }
    }

    /// <summary>
    /// Typ tisku, Karta / Evidence
    /// </summary>
    public valdatra.PrintSourceTypeEnum PrintSourceType
    {
        get { return printSourceType; }
        set { printSourceType = value; }
    }

    /// <summary>
    /// Dataset pro tisk
    /// </summary>
    public DataSet ReportDataset
    {
        get { return reportDataset; }
        set { reportDataset = value; }
    }

    /// <summary>
    /// Seznam cest k připojeným dokumentům
    /// </summary>
    public List<string> ReportExternDocumentsList
    {
        get { return reportExternDocumentsList; }
        set { reportExternDocumentsList = value; }
    }

    /// <summary>
    /// Indikace zda mají být vyplnovány připojené dokumenty
    /// </summary>
    public bool FillReportExternDocumentsList
    {
        get { return fillReportExternDocumentsList; }
        set { fillReportExternDocumentsList = value; }
    }

    /// <summary>
    /// poslední načtený odběratel
    /// </summary>
    public Guid LastOdberatel_ID
    {
        get { return lastOdberatel_ID; }
        set { lastOdberatel_ID = value; }
    }

    /// <summary>
    /// Poslední načtený název odběratele
    /// </summary>
    public string LastOdberatel_Nazev
    {
        get { return lastOdberatel_Nazev; }
        set { lastOdberatel_Nazev = value; }
    }
 
    /// <summary>
    /// ID poslední načteného kontaktu odběratele
    /// </summary>
    public Guid LastOdberatelKontakt_ID
    {
        get { return lastOdberatelKontakt_ID; }
        set { lastOdberatelKontakt_ID = value; }
    }

    /// <summary>
    /// poslední načtený kontaktní příjemce
    /// </summary>
    public Guid LastKonPrij_ID
    {
        get { return lastKonPrij_ID; }
        set { lastKonPrij_ID = value; }
    }

    /// <summary>
    /// poslední načtený název kontaktního příjemce
    /// </summary>
    public string LastKonPrij_Nazev
    {
        get { return lastKonPrij_Nazev; }
        set { lastKonPrij_Nazev = value; }
    }

    /// <summary>
    /// Poslední načtené číslo dokladu
    /// </summary>
    public string LastCisloDokladu
    {
        get { return lastCisloDokladu; }
        set { lastCisloDokladu = value; }
    }

    /// <summary>
    /// Naformátuje název pro přílohu emailu
    /// </summary>
    public string BaseNameForEmailAttach
    {
        // Builds an attachment file name in three steps. It picks a template by document type and
        // print source, passes it to DatabaseSettings.ReplaceText together with a resource token
        // and the document number or an empty string, and then hands the result to
        // RemoveNotAllowedFileNameChars with '_' as replacement. Reading it before any
        // AppendDocumentRows call gives an empty substitution value, since the counter is still 0.
        get
        {
            //název přílohy
            string attachName = StringResources.GetString(-1776058842);
            // The resource default set just before this switch survives only for document types
            // the switch does not list.
            switch (objRalsalioPopDokladType)
            {
                case (valdatra.ObjRalsalioPopDokladTypeEnum.Poptavka):
                    // Card printing uses the name configured in the global settings. Any other
                    // print source uses a fixed resource string instead.
                    attachName = PrintSourceType == valdatra.PrintSourceTypeEnum.Card ? BaseApplication.CurrentGlobalniNastaveni.PoptavkaNazevPrilohy : StringResources.GetString(-1776058839);
                    break;
                case (valdatra.ObjRalsalioPopDokladTypeEnum.Nabidka):
                    attachName = PrintSourceType == valdatra.PrintSourceTypeEnum.Card ? BaseApplication.CurrentGlobalniNastaveni.NabidkaNazevPrilohy : StringResources.GetString(-1775972216);
                    break;
                case (valdatra.ObjRalsalioPopDokladTypeEnum.Objednavka):
                    // For Card printing, the ZalohovaFaktura flag gathered while appending decides
                    // between the two configured names. Non-Card printing ignores the flag and
                    // uses a resource string.
                    if (PrintSourceType == valdatra.PrintSourceTypeEnum.Card)
                    {
                        if (this.bNeedMakeZalohovaFaktura)
                            attachName = BaseApplication.CurrentGlobalniNastaveni.ZalohovaFakturaNazevPrilohy;
                        else
                            attachName = BaseApplication.CurrentGlobalniNastaveni.ObjednavkaNazevPrilohy;
                    }
                    else
                        attachName = StringResources.GetString(-1776058877);
                    break;
                // Unlisted document types keep the resource default.
                default:
                    break;
            }

            //číslo dokladu
            attachName = SettingsContainer.DatabaseSettings.ReplaceText(attachName, StringResources.GetString(-1776058629), iReportDataset_PolozkyDokladuIDCounter == 1 ? LastCisloDokladu : string.Empty);

            //nahradit nepovolené znaky
            attachName = SettingsContainer.DatabaseSettings.RemoveNotAllowedFileNameChars(attachName, '_');

            // The number passed to ReplaceText is LastCisloDokladu only when exactly one document
            // was appended. For example, one Objednavka gives that document's number, while three
            // give an empty string. After that, characters not allowed in file names are swapped
            // for '_'.
            return attachName;
        }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Naplní dataset odpovídající tabulkami a sloupci.
    /// </summary>
    public void AddReportTablesAndRelations()
    {
        // Adds six tables to ReportDataset, then five relations from the header table's ID column
        // to the parent-ID column of each child table. The tables must be added first because the
        // relations look them up by name. Calling this twice on the same dataset would add tables
        // with names already present, which DataTableCollection rejects with an exception.
        DataTable reportTable_ObjednavkaEvOrKartaDokladu = Fill_ReportTable_ObjednavkaEvOrKartaDokladu();
        ReportDataset.Tables.Add(reportTable_ObjednavkaEvOrKartaDokladu);

        // Both PolozkyDokladu tables share one schema from Fill_ReportTable_PolozkyDokladu and
        // differ only by name. AppendDocumentRows sends optional items to the second table when
        // the print setting asks for them separately.
        DataTable reportTable_PolozkyDokladu_1 = Fill_ReportTable_PolozkyDokladu(StringResources.GetString(-1775797303));
        ReportDataset.Tables.Add(reportTable_PolozkyDokladu_1);

        DataTable reportTable_PolozkyDokladu_2 = Fill_ReportTable_PolozkyDokladu(StringResources.GetString(-1776058655));
        ReportDataset.Tables.Add(reportTable_PolozkyDokladu_2);

        // The Souhrn table receives rows copied from the object returned by CreateInnerObject
        // during Card appends.
        DataTable reportTable_ObjednavkaEvOrKartaSouhrn = Fill_ReportTable_ObjednavkaEvOrKartaSouhrn();
        ReportDataset.Tables.Add(reportTable_ObjednavkaEvOrKartaSouhrn);

        // The NadpisoveSkupiny and DalsiCisloDokladu tables follow. All six names must be in the
        // dataset before the relations below are created.
        DataTable reportTable_NadpisoveSkupiny = Fill_ReportTable_NadpisoveSkupiny();
        ReportDataset.Tables.Add(reportTable_NadpisoveSkupiny);
        
        DataTable reportTable_DalsiCisloDokladu = Fill_ReportTable_DalsiCisloDokladu();
        ReportDataset.Tables.Add(reportTable_DalsiCisloDokladu);

        // Each relation makes the header table's ID column the parent and the child table's
        // parent-ID column the child. This constructor also adds a unique constraint on the parent
        // column and a foreign key on the child column. While the dataset enforces constraints, a
        // header row must therefore exist before its children, and the same document ID cannot be
        // appended twice.
        DataRelation relation_1 = new DataRelation(
          StringResources.GetString(-1776058664), this.ReportDataset.Tables[StringResources.GetString(-1775803949)].Columns[StringResources.GetString(-1775816048)],
          this.ReportDataset.Tables[StringResources.GetString(-1775797303)].Columns[StringResources.GetString(-1775801950)]);
        this.ReportDataset.Relations.Add(relation_1);

        // Same parent column, linked to the second PolozkyDokladu table that holds separately
        // printed optional items.
        DataRelation relation_2 = new DataRelation(
          StringResources.GetString(-1776058700), this.ReportDataset.Tables[StringResources.GetString(-1775803949)].Columns[StringResources.GetString(-1775816048)],
          this.ReportDataset.Tables[StringResources.GetString(-1776058655)].Columns[StringResources.GetString(-1775801950)]);
        this.ReportDataset.Relations.Add(relation_2);

        // Links the header to the Souhrn table.
        DataRelation relation_3 = new DataRelation(
          StringResources.GetString(-1776058711), this.ReportDataset.Tables[StringResources.GetString(-1775803949)].Columns[StringResources.GetString(-1775816048)],
          this.ReportDataset.Tables[StringResources.GetString(-1776066186)].Columns[StringResources.GetString(-1775801950)]);
        this.ReportDataset.Relations.Add(relation_3);

        // Links the header to the NadpisoveSkupiny table filled from
        // RozpisNadpisovychPolozekTable.
        DataRelation relation_4 = new DataRelation(
          StringResources.GetString(-1776066195), this.ReportDataset.Tables[StringResources.GetString(-1775803949)].Columns[StringResources.GetString(-1775816048)],
          this.ReportDataset.Tables[StringResources.GetString(-1776066250)].Columns[StringResources.GetString(-1775801950)]);
        this.ReportDataset.Relations.Add(relation_4);

        // Links the header to the DalsiCisloDokladu table, which AppendDocumentRows fills with one
        // row per Card document.
        DataRelation relation_5 = new DataRelation(
        StringResources.GetString(-1776066263), this.ReportDataset.Tables[StringResources.GetString(-1775803949)].Columns[StringResources.GetString(-1775816048)],
        this.ReportDataset.Tables[StringResources.GetString(-1776066290)].Columns[StringResources.GetString(-1775801950)]);
        this.ReportDataset.Relations.Add(relation_5);
    }

    /// <summary>
    /// Vytvoří dataset pro prázdný report.
    /// </summary>
    public void AddHeaderTable()
    {
        // Adds only the header table, for a report with no child data. Card-mode
        // AppendDocumentRows looks up the child tables by name, so it needs
        // AddReportTablesAndRelations instead; with only this table those lookups return null.
        DataTable reportTable_ObjednavkaEvOrKartaDokladu = Fill_ReportTable_ObjednavkaEvOrKartaDokladu();
        ReportDataset.Tables.Add(reportTable_ObjednavkaEvOrKartaDokladu);
    }

    #region Standardní report - tiskové tabulky pro report

    /// <summary>
    /// Vyplní řádek dokladu a tabulky položek dokladu
    /// </summary>
    /// <param name="dataTable">datová tabulka</param>
    /// <param name="masterId">Id master</param>
    /// <param name="masterDetail_Id">Id masterDetail</param>
    /// <param name="outputMessages">výstupní zpráva</param>
    /// <returns></returns>
    public bool AppendDocumentRows(DataTable dataTable, Guid masterId, Guid masterDetail_Id, ref string outputMessages)
    {
        // Appends one document to the report. It loads the document by masterId through the loader
        // for ObjRalsalioPopDokladType and writes a header row into dataTable with masterDetail_Id
        // in the parent-ID column. It optionally collects attachment paths, records the
        // last-document state and, for Card printing, adds the child rows. It returns false with
        // outputMessages set when a record load fails, and true otherwise. dataTable needs the
        // header schema, because every column is written by name and an unknown name makes the
        // DataRow indexer throw.
        bool bRet = false;
        CommercialDocument iPrintData;
        bool allowNakupniCena;

        // Read once for the whole call. When it is false, each value written through a ternary on
        // this flag below becomes 0 instead of the real amount, in header, item, Souhrn and
        // NadpisoveSkupiny rows.
        allowNakupniCena = BaseApplication.CurrentUser.AllowNakupniCena;
        iPrintData = null;
        bool bTisknoutVolitelnePolozky = false;

        // Each case creates a different loader class and stores it as CommercialDocument, so
        // everything after the switch is type-independent. A type outside the three cases leaves
        // iPrintData null, and the first member access after the switch throws
        // NullReferenceException.
        switch (this.ObjRalsalioPopDokladType)
        {
            case (valdatra.ObjRalsalioPopDokladTypeEnum.Poptavka):
                // The loader stays alive through iPrintData until the end of the method, where it
                // is disposed.
                DisposeForwardingObject objednavka_Evidence_Or_Karta_Poptavky = new DisposeForwardingObject(BaseApplication);
                // On a failed load, the loader's error text goes to outputMessages, the loader is
                // disposed and false is returned before any row is created. dataTable, the counter
                // and the last-document values stay unchanged.
                if (!objednavka_Evidence_Or_Karta_Poptavky.LoadRecord(masterId))
                {
                    outputMessages = objednavka_Evidence_Or_Karta_Poptavky.ErrorMessage;
                    objednavka_Evidence_Or_Karta_Poptavky.Dispose();
                    return bRet;
                }
                iPrintData = objednavka_Evidence_Or_Karta_Poptavky;
                // Remembered per document type for routing Volitelna items later in the Card
                // branch.
                bTisknoutVolitelnePolozky = BaseApplication.CurrentGlobalniNastaveni.PoptavkaTisknoutVolitelnePolozkyOddelene;
                break;
            case (valdatra.ObjRalsalioPopDokladTypeEnum.Nabidka):
                ApplyStateForm objednavka_Evidence_Or_Karta_Nabidky = new ApplyStateForm(BaseApplication);
                if (!objednavka_Evidence_Or_Karta_Nabidky.LoadRecord(masterId))
                {
                    outputMessages = objednavka_Evidence_Or_Karta_Nabidky.ErrorMessage;
                    objednavka_Evidence_Or_Karta_Nabidky.Dispose();
                    return bRet;
                }
                iPrintData = objednavka_Evidence_Or_Karta_Nabidky;
                bTisknoutVolitelnePolozky = BaseApplication.CurrentGlobalniNastaveni.NabidkaTisknoutVolitelnePolozkyOddelene;
                break;
            case (valdatra.ObjRalsalioPopDokladTypeEnum.Objednavka):
                StateRelay objednavka_Evidence_Or_Karta_Objednavky= new StateRelay(BaseApplication);
                if (!objednavka_Evidence_Or_Karta_Objednavky.LoadRecord(masterId))
                {
                    outputMessages = objednavka_Evidence_Or_Karta_Objednavky.ErrorMessage;
                    objednavka_Evidence_Or_Karta_Objednavky.Dispose();
                    return bRet;
                }
                iPrintData = objednavka_Evidence_Or_Karta_Objednavky;
                bTisknoutVolitelnePolozky = BaseApplication.CurrentGlobalniNastaveni.ObjednavkaTisknoutVolitelnePolozkyOddelene;
                break;
        }

        // The row is filled completely, including two flags that are provisionally false, before
        // it is added to dataTable. The Card branch later updates those two flags on the
        // already-added row.
        DataRow dataRow = dataTable.NewRow();

        // The document ID becomes the key that every child row points back to through the
        // relations. masterDetail_Id comes from the caller and is not checked here.
        dataRow[StringResources.GetString(-1775816048)] = iPrintData.ID;
        dataRow[StringResources.GetString(-1775801950)] = masterDetail_Id;

        // Fills the three columns FillUzivTable handles from the system database when
        // CreateUser_ID is not empty; otherwise they stay DBNull.
        FillUzivTable(iPrintData.CreateUser_ID, ref dataRow);
        //typ dokladu
        dataRow[StringResources.GetString(-1775976133)] = (int)ObjRalsalioPopDokladType;
        dataRow[StringResources.GetString(-1775995215)] = Get_TypDokladu(ObjRalsalioPopDokladType);
        // Text, date, address and total fields below are copied exactly as the loaded document
        // reports them, with no formatting or null handling in this method.
        dataRow[StringResources.GetString(-1775799406)] = iPrintData.CisloDokladu;
        dataRow[StringResources.GetString(-1775796994)] = iPrintData.Popis;
        dataRow[StringResources.GetString(-1775964853)] = iPrintData.ZpPlatby;
        dataRow[StringResources.GetString(-1775964870)] = iPrintData.Doprava;
        dataRow[StringResources.GetString(-1775799341)] = iPrintData.DatumVystaveni;
        dataRow[StringResources.GetString(-1775964884)] = iPrintData.DatumVyrizeni;
        dataRow[StringResources.GetString(-1775799367)] = iPrintData.DatumPlatnosti;
        dataRow[StringResources.GetString(-1775797022)] = iPrintData.Odberatel_Nazev;
        dataRow[StringResources.GetString(-1775964904)] = iPrintData.Odberatel_Ulice;
        dataRow[StringResources.GetString(-1775964686)] = iPrintData.Odberatel_PSC;
        dataRow[StringResources.GetString(-1775964690)] = iPrintData.Odberatel_Misto;
        dataRow[StringResources.GetString(-1775964712)] = iPrintData.Odberatel_Stat;
        dataRow[StringResources.GetString(-1775964747)] = iPrintData.Odberatel_ICO;
        dataRow[StringResources.GetString(-1775964767)] = iPrintData.Odberatel_DIC;
        dataRow[StringResources.GetString(-1775917512)] = iPrintData.OdberatelKontakt_JmenoPrijmeni;
        dataRow[StringResources.GetString(-1775797028)] = iPrintData.KonPrij_Nazev;
        dataRow[StringResources.GetString(-1775964771)] = iPrintData.KonPrij_Ulice;
        dataRow[StringResources.GetString(-1775964791)] = iPrintData.KonPrij_PSC;
        dataRow[StringResources.GetString(-1775965081)] = iPrintData.KonPrij_Misto;
        dataRow[StringResources.GetString(-1775965101)] = iPrintData.KonPrij_Stat;
        dataRow[StringResources.GetString(-1775965106)] = iPrintData.KonPrij_ICO;
        dataRow[StringResources.GetString(-1775965124)] = iPrintData.KonPrij_DIC;
        dataRow[StringResources.GetString(-1775917563)] = iPrintData.KonPrijKontakt_JmenoPrijmeni;
        dataRow[StringResources.GetString(-1775965011)] = iPrintData.Nadpis;
        dataRow[StringResources.GetString(-1775975005)] = iPrintData.NadpisZalohovaFaktura;
        dataRow[StringResources.GetString(-1775975223)] = iPrintData.PlatbaPredmet;
        dataRow[StringResources.GetString(-1776066051)] = iPrintData.TextPred;
        dataRow[StringResources.GetString(-1776066068)] = iPrintData.TextZa;
        dataRow[StringResources.GetString(-1775797785)] = iPrintData.Poznamka;
        dataRow[StringResources.GetString(-1775796407)] = iPrintData.Stav;
        // The three Sazba columns are declared decimal in the header schema, so the rates are
        // stored as numbers for the report to format.
        dataRow[StringResources.GetString(-1776066095)] = iPrintData.SazbaDPHZakladni;
        dataRow[StringResources.GetString(-1776066104)] = iPrintData.SazbaDPHSnizena;
        dataRow[StringResources.GetString(-1776066142)] = iPrintData.SazbaDPHDalsi1;
        dataRow[StringResources.GetString(-1775975202)] = iPrintData.VariabilniSymbol;
        dataRow[StringResources.GetString(-1776066145)] = iPrintData.PrijatyDokladNadpis;
        dataRow[StringResources.GetString(-1775965142)] = iPrintData.PrijatyDoklad;
        dataRow[StringResources.GetString(-1776066443)] = iPrintData.PrijatyDokladDatum;
        dataRow[StringResources.GetString(-1775964937)] = iPrintData.JobAbbreviation;
        // Runs a scalar query on the agenda connection even when JobId is Guid.Empty; a missing
        // result yields an empty string.
        dataRow[StringResources.GetString(-1776066454)] = Get_Zakazka_Nazev(iPrintData.JobId);
        dataRow[StringResources.GetString(-1776080723)] = iPrintData.StavPoznamka;
        dataRow[StringResources.GetString(-1775797057)] = iPrintData.GetCurrencySymbol(false);
        dataRow[StringResources.GetString(-1775975537)] = iPrintData.MenaMnozstvi;
        dataRow[StringResources.GetString(-1775975814)] = iPrintData.MenaKurz;
        // NakupniCena and Zisk totals follow allowNakupniCena. The matching _DM columns a few
        // lines below are masked the same way, while the other _DM totals are copied unmasked.
        dataRow[StringResources.GetString(-1775797090)] = allowNakupniCena ? iPrintData.NakupniCenaBDPHCelkem : 0;
        dataRow[StringResources.GetString(-1775797087)] = allowNakupniCena ? iPrintData.ZiskCelkem : 0;
        dataRow[StringResources.GetString(-1775974603)] = iPrintData.Celkem_NulovaSazba;
        dataRow[StringResources.GetString(-1775974614)] = iPrintData.CelkemBDPH_SnizenaSazba;
        dataRow[StringResources.GetString(-1775974644)] = iPrintData.CelkemBDPH_ZakladniSazba;
        dataRow[StringResources.GetString(-1775974417)] = iPrintData.CelkemBDPH_Dalsi1Sazba;
        dataRow[StringResources.GetString(-1775974464)] = iPrintData.CelkemDPH_SnizenaSazba;
        dataRow[StringResources.GetString(-1775974491)] = iPrintData.CelkemDPH_ZakladniSazba;
        dataRow[StringResources.GetString(-1775974521)] = iPrintData.CelkemDPH_Dalsi1Sazba;
        dataRow[StringResources.GetString(-1775974789)] = iPrintData.CelkemSDPH_SnizenaSazba;
        dataRow[StringResources.GetString(-1775974819)] = iPrintData.CelkemSDPH_ZakladniSazba;
        dataRow[StringResources.GetString(-1775974852)] = iPrintData.CelkemSDPH_Dalsi1Sazba;
        dataRow[StringResources.GetString(-1775796366)] = iPrintData.CelkemBDPH;
        dataRow[StringResources.GetString(-1775796381)] = iPrintData.CelkemSDPH;
        dataRow[StringResources.GetString(-1775968491)] = allowNakupniCena ? iPrintData.NakupniCenaBDPHCelkem_DM : 0;
        dataRow[StringResources.GetString(-1775968332)] = allowNakupniCena ? iPrintData.ZiskCelkem_DM : 0;
        dataRow[StringResources.GetString(-1775975827)] = iPrintData.Celkem_NulovaSazba_DM;
        dataRow[StringResources.GetString(-1775975871)] = iPrintData.CelkemBDPH_SnizenaSazba_DM;
        dataRow[StringResources.GetString(-1775975890)] = iPrintData.CelkemBDPH_ZakladniSazba_DM;
        dataRow[StringResources.GetString(-1775975146)] = iPrintData.CelkemBDPH_Dalsi1Sazba_DM;
        dataRow[StringResources.GetString(-1775975924)] = iPrintData.CelkemDPH_SnizenaSazba_DM;
        dataRow[StringResources.GetString(-1775975700)] = iPrintData.CelkemDPH_ZakladniSazba_DM;
        dataRow[StringResources.GetString(-1775974922)] = iPrintData.CelkemDPH_Dalsi1Sazba_DM;
        dataRow[StringResources.GetString(-1775975731)] = iPrintData.CelkemSDPH_SnizenaSazba_DM;
        dataRow[StringResources.GetString(-1775975766)] = iPrintData.CelkemSDPH_ZakladniSazba_DM;
        dataRow[StringResources.GetString(-1775974935)] = iPrintData.CelkemSDPH_Dalsi1Sazba_DM;
        dataRow[StringResources.GetString(-1775975800)] = iPrintData.CelkemBDPH_DM;
        dataRow[StringResources.GetString(-1775975068)] = iPrintData.CelkemSDPH_DM;
        dataRow[StringResources.GetString(-1775964961)] = iPrintData.Varianta_Cislo;
        // True only for a Nabidka that has related rows, as computed by Get_VarRozsah.
        dataRow[StringResources.GetString(-1776066490)] = Get_VarRozsah(iPrintData);
        dataRow[StringResources.GetString(-1775964984)] = iPrintData.PredpokladanyTerminDod;
        dataRow[StringResources.GetString(-1776066512)] = iPrintData.VyseZaokrouhleni;
        dataRow[StringResources.GetString(-1775968352)] = iPrintData.ProdejniCenaBDPHCelkemPredSlevou;
        dataRow[StringResources.GetString(-1775968686)] = iPrintData.ProdejniCenaBDPHCelkemPredSlevou_DM;
        dataRow[StringResources.GetString(-1775968373)] = iPrintData.ProdejniCenaSDPHCelkemPredSlevou;
        dataRow[StringResources.GetString(-1775968712)] = iPrintData.ProdejniCenaSDPHCelkemPredSlevou_DM;
        dataRow[StringResources.GetString(-1776066517)] = iPrintData.VyseSlevyBDPHCelkem;
        dataRow[StringResources.GetString(-1775975088)] = iPrintData.VyseSlevyBDPHCelkem_DM;
        dataRow[StringResources.GetString(-1776066559)] = iPrintData.VyseSlevySDPHCelkem;
        dataRow[StringResources.GetString(-1775975115)] = iPrintData.VyseSlevySDPHCelkem_DM;
        dataRow[StringResources.GetString(-1776066329)] = iPrintData.ObsahujeVolitelnouPolozku;
        // Clears six bank columns to empty strings first, then fills them from the BankAccount
        // record if BankovniUcet_ID is set and the record loads.
        FillBankovniUcet(iPrintData.BankovniUcet_ID, ref dataRow);
        // Payment fields follow the bank columns. PlatbaPodleProcent goes into a bool column,
        // PlatbaProcento into a decimal one, and the two Platba dates into DateTime columns.
        dataRow[StringResources.GetString(-1775975309)] = iPrintData.PlatbaCelkem;
        dataRow[StringResources.GetString(-1775975314)] = iPrintData.PlatbaPodleProcent;
        dataRow[StringResources.GetString(-1775975353)] = iPrintData.PlatbaProcento;
        dataRow[StringResources.GetString(-1775975376)] = iPrintData.PlatbaDatumSplatnosti;
        dataRow[StringResources.GetString(-1775975404)] = iPrintData.PlatbaUhrazeno;
        dataRow[StringResources.GetString(-1775975423)] = iPrintData.PlatbaDatumUhrady;
        dataRow[StringResources.GetString(-1775975175)] = iPrintData.PlatbaZbyvaUhradit;
        dataRow[StringResources.GetString(-1775974967)] = iPrintData.ZalohovaFaktura;
        // GlobalUzivPole1 to 10 and UzivPole1 to 10 are each written to a fixed resource column
        // name. The header schema must contain all twenty of those names, or the indexer throws.
        dataRow[StringResources.GetString(-1775964161)] = iPrintData.GlobalUzivPole1;
        dataRow[StringResources.GetString(-1775964183)] = iPrintData.GlobalUzivPole2;
        dataRow[StringResources.GetString(-1775964221)] = iPrintData.GlobalUzivPole3;
        dataRow[StringResources.GetString(-1775964227)] = iPrintData.GlobalUzivPole4;
        dataRow[StringResources.GetString(-1775964265)] = iPrintData.GlobalUzivPole5;
        dataRow[StringResources.GetString(-1775964287)] = iPrintData.GlobalUzivPole6;
        dataRow[StringResources.GetString(-1775964549)] = iPrintData.GlobalUzivPole7;
        dataRow[StringResources.GetString(-1775964587)] = iPrintData.GlobalUzivPole8;
        dataRow[StringResources.GetString(-1775964593)] = iPrintData.GlobalUzivPole9;
        dataRow[StringResources.GetString(-1775964615)] = iPrintData.GlobalUzivPole10;
        dataRow[StringResources.GetString(-1775965026)] = iPrintData.UzivPole1;
        dataRow[StringResources.GetString(-1775965042)] = iPrintData.UzivPole2;
        dataRow[StringResources.GetString(-1775964290)] = iPrintData.UzivPole3;
        dataRow[StringResources.GetString(-1775964306)] = iPrintData.UzivPole4;
        dataRow[StringResources.GetString(-1775964322)] = iPrintData.UzivPole5;
        dataRow[StringResources.GetString(-1775964338)] = iPrintData.UzivPole6;
        dataRow[StringResources.GetString(-1775964354)] = iPrintData.UzivPole7;
        dataRow[StringResources.GetString(-1775964370)] = iPrintData.UzivPole8;
        dataRow[StringResources.GetString(-1775964386)] = iPrintData.UzivPole9;
        dataRow[StringResources.GetString(-1775964402)] = iPrintData.UzivPole10;

        // Both address prefixes are first reset with a null address: the branch columns copy other
        // prefixed columns of the same row, and the contact columns become empty. Because the
        // defaults are read from this row, they take whatever those source columns hold at this
        // point. The loads below may then overwrite them.
        FillCleanHodnotyAdresy(null, StringResources.GetString(-1775884268), ref dataRow);
        FillCleanHodnotyAdresy(null, StringResources.GetString(-1775884254), ref dataRow);

        // With a non-empty Odberatel_ID, the Odberatel's address record fills the first prefix. If
        // the record fails to load, both prefixes keep the defaults just written. The try/finally
        // disposes the record whether or not loading or filling throws.
        if (iPrintData.Odberatel_ID != Guid.Empty)
        {
            AddressRecord objednavka_Evidence_Or_Karta_Adresy_Nakladu_Odberatele = new AddressRecord(BaseApplication);

            try
            {
                if (objednavka_Evidence_Or_Karta_Adresy_Nakladu_Odberatele.LoadRecord(iPrintData.Odberatel_ID))
                {
                    FillCleanHodnotyAdresy(objednavka_Evidence_Or_Karta_Adresy_Nakladu_Odberatele, StringResources.GetString(-1775884268), ref dataRow);

                    // Without OdlisnyKonPrij, the second prefix mirrors the Odberatel's address,
                    // so both prefixes end up identical.
                    if (!iPrintData.OdlisnyKonPrij)
                    {
                        FillCleanHodnotyAdresy(objednavka_Evidence_Or_Karta_Adresy_Nakladu_Odberatele, StringResources.GetString(-1775884254), ref dataRow);
                    }
                }
            }
            finally
            {
                objednavka_Evidence_Or_Karta_Adresy_Nakladu_Odberatele.Dispose();
            }
        }

        // With OdlisnyKonPrij set, the KonPrij record overwrites the second prefix. If
        // OdlisnyKonPrij is set but KonPrij_ID is empty, or the load fails, that prefix keeps the
        // null-address defaults rather than the Odberatel's values.
        if (iPrintData.OdlisnyKonPrij && iPrintData.KonPrij_ID != Guid.Empty)
        {
            AddressRecord objednavka_Evidence_Or_Karta_Adresy_Nakladu_KonPrij = new AddressRecord(BaseApplication);

            try
            {
                if (objednavka_Evidence_Or_Karta_Adresy_Nakladu_KonPrij.LoadRecord(iPrintData.KonPrij_ID))
                {
                    FillCleanHodnotyAdresy(objednavka_Evidence_Or_Karta_Adresy_Nakladu_KonPrij, StringResources.GetString(-1775884254), ref dataRow);
                }
            }
            finally
            {
                objednavka_Evidence_Or_Karta_Adresy_Nakladu_KonPrij.Dispose();
            }
        }

        // Placeholders so the row can be added now. The Card branch replaces them with whether any
        // visible item has a Sleva or a Note; non-Card printing leaves them false.
        dataRow[StringResources.GetString(-1776066361)] = false;
        dataRow[StringResources.GetString(-1776066372)] = false;

        // The header row is added before any child row because the foreign keys created by the
        // relations need the parent ID present when children are added.
        dataTable.Rows.Add(dataRow);

        string tableName;
        // Only attachments whose LocationType is File contribute a path; other attachments are
        // skipped. Paths accumulate across calls without deduplication, so a file attached to two
        // documents appears twice.
        if (FillReportExternDocumentsList)
        {
            foreach (DocumentAttachment rcAttach in iPrintData.PripojeneDokumenty)
            {
                if (rcAttach.LocationType == PripojenyDokumentLocationTypeEnum.File)
                {
                    this.ReportExternDocumentsList.Add(rcAttach.GetFullPath());
                }
            }
        }

        this.lastCisloDokladu = iPrintData.CisloDokladu;
        // Counted here, before the Card branch, so a document whose Souhrn load later fails is
        // still counted.
        iReportDataset_PolozkyDokladuIDCounter++;

        // The flag is only ever set here; a later document without ZalohovaFaktura does not clear
        // it.
        if (iPrintData.ZalohovaFaktura)
        {
            bNeedMakeZalohovaFaktura = true;
        }

        // These values feed GetLastCustomerName and are overwritten by each call that reaches this
        // point.
        this.lastOdberatel_ID = iPrintData.Odberatel_ID;
        this.lastOdberatelKontakt_ID = iPrintData.OdberatelKontakt_ID;
        this.lastOdberatel_Nazev = iPrintData.Odberatel_Nazev;
        this.lastKonPrij_ID = iPrintData.KonPrij_ID;
        this.lastKonPrij_Nazev = iPrintData.KonPrij_Nazev;

        // Child tables are filled only for Card printing. Any other print source produces header
        // rows alone.
        if (PrintSourceType == valdatra.PrintSourceTypeEnum.Card)
        {
            // Both flags start false for each document and can only become true inside the loop.
            bool bObsahujeSlevu = false;
            bool bObsahujePoznamky = false;

            foreach (OfferItem iPrintData_Polozka in iPrintData.Polozky)
            {
                // Hidden items are skipped entirely. They get no row and do not count toward the
                // Sleva and Note flags.
                if (!iPrintData_Polozka.Hidden)
                {
                    tableName = StringResources.GetString(-1775797303);
                    // Routing example: an item with Volitelna true goes to the second item table
                    // only when the per-type TisknoutVolitelnePolozkyOddelene setting is on. With
                    // the setting off, it lands in the first table with the other items.
                    if (iPrintData_Polozka.Volitelna)
                    {
                        if (bTisknoutVolitelnePolozky)
                        {
                            tableName = StringResources.GetString(-1776058655);
                        }
                    }

                    // NewRow on the chosen table gives a row with that table's schema. The table
                    // must already exist in ReportDataset.
                    DataRow dataRowChild = ReportDataset.Tables[tableName].NewRow();
                    dataRowChild[StringResources.GetString(-1775816048)] = iPrintData_Polozka.ID;
                    // The parent-ID column holds the document ID, so the relation to the header
                    // row resolves. The header row's own parent-ID column holds masterDetail_Id
                    // instead.
                    dataRowChild[StringResources.GetString(-1775801950)] = iPrintData.ID;
                    dataRowChild[StringResources.GetString(-1775796994)] = iPrintData_Polozka.Popis;
                    dataRowChild[StringResources.GetString(-1775773030)] = iPrintData_Polozka.Popis2;
                    dataRowChild[StringResources.GetString(-1775773030)] = iPrintData_Polozka.Popis2;
                    dataRowChild[StringResources.GetString(-1775773041)] = iPrintData_Polozka.Popis3;
                    dataRowChild[StringResources.GetString(-1775772304)] = iPrintData_Polozka.Popis4;
                    dataRowChild[StringResources.GetString(-1775772172)] = iPrintData_Polozka.Identifikatory;
                    dataRowChild[StringResources.GetString(-1775796694)] = iPrintData_Polozka.Katalog;
                    dataRowChild[StringResources.GetString(-1775772315)] = iPrintData_Polozka.Katalog2;
                    dataRowChild[StringResources.GetString(-1775772332)] = iPrintData_Polozka.Katalog3;
                    dataRowChild[StringResources.GetString(-1775772345)] = iPrintData_Polozka.Katalog4;
                    dataRowChild[StringResources.GetString(-1775772362)] = iPrintData_Polozka.Plu;
                    dataRowChild[StringResources.GetString(-1775816740)] = iPrintData_Polozka.Abbreviation;
                    dataRowChild[StringResources.GetString(-1775772356)] = iPrintData_Polozka.CarovyKod;
                    dataRowChild[StringResources.GetString(-1775797785)] = iPrintData_Polozka.Note;
                    // A non-empty Note on any visible item sets the header's notes flag.
                    if (!string.IsNullOrEmpty(iPrintData_Polozka.Note))
                        bObsahujePoznamky = true;
                    dataRowChild[StringResources.GetString(-1775796708)] = iPrintData_Polozka.TextMJ;
                    // PocetMJ goes into a decimal column, and Poradi and TypPolozky into int
                    // columns, matching the item schema.
                    dataRowChild[StringResources.GetString(-1775796735)] = iPrintData_Polozka.PocetMJ;
                    dataRowChild[StringResources.GetString(-1776080744)] = iPrintData_Polozka.Poradi;
                    dataRowChild[StringResources.GetString(-1776075294)] = iPrintData_Polozka.TypPolozky;
                    // ObchPrirazka and FinMarze are masked together with the NakupniCena value by
                    // the same flag.
                    dataRowChild[StringResources.GetString(-1775796493)] = allowNakupniCena ? iPrintData_Polozka.NakupniCenaBDPH : 0;
                    dataRowChild[StringResources.GetString(-1775796549)] = allowNakupniCena ? iPrintData_Polozka.ObchPrirazka : 0;
                    dataRowChild[StringResources.GetString(-1775796586)] = allowNakupniCena ? iPrintData_Polozka.FinMarze : 0;
                    dataRowChild[StringResources.GetString(-1775881890)] = iPrintData_Polozka.ProdejniCena;
                    dataRowChild[StringResources.GetString(-1775881907)] = iPrintData_Polozka.ProdejniCenaTyp;
                    dataRowChild[StringResources.GetString(-1775796583)] = iPrintData_Polozka.VatRate;
                    dataRowChild[StringResources.GetString(-1775796600)] = iPrintData_Polozka.Sleva;
                    // Any visible item with a non-zero Sleva, positive or negative, sets the
                    // header's Sleva flag. Zero on all items leaves the flag false.
                    if (iPrintData_Polozka.Sleva != 0)
                        bObsahujeSlevu = true;
                    dataRowChild[StringResources.GetString(-1775796499)] = iPrintData_Polozka.ProdejniCenaBDPHMJ;
                    dataRowChild[StringResources.GetString(-1775796542)] = iPrintData_Polozka.ProdejniCenaSDPHMJ;
                    dataRowChild[StringResources.GetString(-1775803628)] = iPrintData_Polozka.ProdejniCenaBDPHCelkem;
                    dataRowChild[StringResources.GetString(-1775968464)] = iPrintData_Polozka.ProdejniCenaSDPHCelkem;
                    dataRowChild[StringResources.GetString(-1776066416)] = iPrintData_Polozka.ProdejniCenaBDPHMJPredSlevou;
                    dataRowChild[StringResources.GetString(-1776065665)] = iPrintData_Polozka.ProdejniCenaSDPHMJPredSlevou;
                    dataRowChild[StringResources.GetString(-1775968352)] = iPrintData_Polozka.ProdejniCenaBDPHCelkemPredSlevou;
                    dataRowChild[StringResources.GetString(-1775968373)] = iPrintData_Polozka.ProdejniCenaSDPHCelkemPredSlevou;
                    dataRowChild[StringResources.GetString(-1776080755)] = allowNakupniCena ? iPrintData_Polozka.UnitProfit : 0;
                    dataRowChild[StringResources.GetString(-1775797087)] = allowNakupniCena ? iPrintData_Polozka.ZiskCelkem : 0;
                    dataRowChild[StringResources.GetString(-1775797090)] = allowNakupniCena ? iPrintData_Polozka.NakupniCenaBDPHCelkem : 0;
                    dataRowChild[StringResources.GetString(-1775772198)] = allowNakupniCena ? iPrintData_Polozka.NakupniCenaBDPH_DM : 0; 
                    dataRowChild[StringResources.GetString(-1776065702)] = iPrintData_Polozka.ProdejniCena_DM;
                    dataRowChild[StringResources.GetString(-1776065740)] = iPrintData_Polozka.ProdejniCenaBDPHMJ_DM;
                    dataRowChild[StringResources.GetString(-1776065752)] = iPrintData_Polozka.ProdejniCenaSDPHMJ_DM;
                    dataRowChild[StringResources.GetString(-1775968268)] = iPrintData_Polozka.ProdejniCenaBDPHCelkem_DM;
                    dataRowChild[StringResources.GetString(-1775968300)] = iPrintData_Polozka.ProdejniCenaSDPHCelkem_DM;
                    dataRowChild[StringResources.GetString(-1776065780)] = iPrintData_Polozka.ProdejniCenaBDPHMJPredSlevou_DM;
                    dataRowChild[StringResources.GetString(-1776065578)] = iPrintData_Polozka.ProdejniCenaSDPHMJPredSlevou_DM;
                    dataRowChild[StringResources.GetString(-1775968686)] = iPrintData_Polozka.ProdejniCenaBDPHCelkemPredSlevou_DM;
                    dataRowChild[StringResources.GetString(-1775968712)] = iPrintData_Polozka.ProdejniCenaSDPHCelkemPredSlevou_DM;
                    dataRowChild[StringResources.GetString(-1776065616)] = allowNakupniCena ? iPrintData_Polozka.UnitProfitForeign : 0;
                    dataRowChild[StringResources.GetString(-1775968332)] = allowNakupniCena ? iPrintData_Polozka.ZiskCelkem_DM : 0;
                    dataRowChild[StringResources.GetString(-1776065632)] = iPrintData_Polozka.ProdejniCenaPredSlevou;
                    dataRowChild[StringResources.GetString(-1776065659)] = iPrintData_Polozka.ProdejniCenaPredSlevou_DM;
                    dataRowChild[StringResources.GetString(-1775968491)] = allowNakupniCena ? iPrintData_Polozka.NakupniCenaBDPHCelkem_DM : 0;
                    // Master_ID and Detail_ID go into Guid columns, and Detail_PocetMJ into a
                    // decimal one.
                    dataRowChild[StringResources.GetString(-1776076049)] = iPrintData_Polozka.Master_ID;
                    dataRowChild[StringResources.GetString(-1776076065)] = iPrintData_Polozka.Detail_ID;
                    dataRowChild[StringResources.GetString(-1776076081)] = iPrintData_Polozka.Detail_PocetMJ;
                    dataRowChild[StringResources.GetString(-1775775782)] = iPrintData_Polozka.Volitelna;
                    dataRowChild[StringResources.GetString(-1776080029)] = iPrintData_Polozka.Poplatek;
                    dataRowChild[StringResources.GetString(-1776081749)] = iPrintData_Polozka.CenovaHladina_Zkratka;
                    dataRowChild[StringResources.GetString(-1776009980)] = iPrintData_Polozka.KodPolozky;
                    dataRowChild[StringResources.GetString(-1776080046)] = iPrintData_Polozka.RemainingUnits;
                    // Get_Identifikatory gives the full path of the linked PriceListItem's first
                    // picture, or an empty string.
                    dataRowChild[StringResources.GetString(-1775889978)] = Get_Identifikatory(iPrintData_Polozka);
                    // Copies the value just written to this row's Popis column into one more
                    // column, so both hold the same text.
                    dataRowChild[StringResources.GetString(-1776065947)] = dataRowChild[StringResources.GetString(-1775796994)];

                    // Added after the header row, which the foreign key requires.
                    ReportDataset.Tables[tableName].Rows.Add(dataRowChild);
                }
            }

            // The row already belongs to dataTable, so the flags are updated in place.
            // AcceptChanges ends the edit and marks the row Unchanged.
            dataRow.BeginEdit();
            dataRow[StringResources.GetString(-1776066361)] = bObsahujeSlevu;
            dataRow[StringResources.GetString(-1776066372)] = bObsahujePoznamky;
            dataRow.AcceptChanges();

            // The object created by CreateInnerObject is loaded, and its ObjectDataTable rows are
            // copied into the Souhrn table.
            ItemSummaryObject objednavka_Evidence_Or_Karta_SlevovaHlavicka = iPrintData.CreateInnerObject();
            // If this load fails, the document is disposed and false is returned. The header row,
            // item rows, collected paths and last-document state from this call remain in place.
            if (!objednavka_Evidence_Or_Karta_SlevovaHlavicka.LoadRecord(objednavka_Evidence_Or_Karta_SlevovaHlavicka.ID))
            {
                outputMessages = objednavka_Evidence_Or_Karta_SlevovaHlavicka.ErrorMessage;
                iPrintData.Dispose();
                return bRet;
            }

            // Columns are copied by name one to one. The parent-ID column is replaced by the
            // document ID, and the NakupniCena and Zisk columns are masked by allowNakupniCena.
            foreach (DataRow drbd in objednavka_Evidence_Or_Karta_SlevovaHlavicka.ObjectDataTable.Rows)
            {
                DataRow drbdNew = ReportDataset.Tables[StringResources.GetString(-1776066186)].NewRow();
                drbdNew[StringResources.GetString(-1775816048)] = drbd[StringResources.GetString(-1775816048)];
                // Souhrn rows get the document ID as parent, not the parent value from the source
                // row.
                drbdNew[StringResources.GetString(-1775801950)] = iPrintData.ID;
                drbdNew[StringResources.GetString(-1775816740)] = drbd[StringResources.GetString(-1775816740)];
                drbdNew[StringResources.GetString(-1775815170)] = drbd[StringResources.GetString(-1775815170)];
                drbdNew[StringResources.GetString(-1775797090)] = allowNakupniCena ? drbd[StringResources.GetString(-1775797090)] : 0;
                drbdNew[StringResources.GetString(-1775803628)] = drbd[StringResources.GetString(-1775803628)];
                drbdNew[StringResources.GetString(-1775968464)] = drbd[StringResources.GetString(-1775968464)];
                drbdNew[StringResources.GetString(-1775797087)] = allowNakupniCena ? drbd[StringResources.GetString(-1775797087)] : 0;
                drbdNew[StringResources.GetString(-1775968491)] = allowNakupniCena ? drbd[StringResources.GetString(-1775968491)] : 0;
                drbdNew[StringResources.GetString(-1775968268)] = drbd[StringResources.GetString(-1775968268)];
                drbdNew[StringResources.GetString(-1775968300)] = drbd[StringResources.GetString(-1775968300)];
                drbdNew[StringResources.GetString(-1775968332)] = allowNakupniCena ? drbd[StringResources.GetString(-1775968332)] : 0;
                drbdNew[StringResources.GetString(-1775797057)] = drbd[StringResources.GetString(-1775797057)];
                drbdNew[StringResources.GetString(-1776065968)] = drbd[StringResources.GetString(-1776065968)];
                drbdNew[StringResources.GetString(-1775968352)] = drbd[StringResources.GetString(-1775968352)];
                drbdNew[StringResources.GetString(-1775968373)] = drbd[StringResources.GetString(-1775968373)];
                drbdNew[StringResources.GetString(-1775968686)] = drbd[StringResources.GetString(-1775968686)];
                drbdNew[StringResources.GetString(-1775968712)] = drbd[StringResources.GetString(-1775968712)];

                ReportDataset.Tables[StringResources.GetString(-1776066186)].Rows.Add(drbdNew);
            }

            // RecalculateTotals runs before RozpisNadpisovychPolozekTable is read, so the
            // NadpisoveSkupiny rows are copied after the recalculation.
            iPrintData.RecalculateTotals();
            foreach (DataRow drbd in iPrintData.RozpisNadpisovychPolozekTable.Rows)
            {
                DataRow drbdNew = ReportDataset.Tables[StringResources.GetString(-1776066250)].NewRow();

                // Same pattern as the Souhrn copy: source keys and amounts are copied, the parent
                // is replaced by the document ID, and cost and Zisk columns are masked.
                drbdNew[StringResources.GetString(-1775816048)] = drbd[StringResources.GetString(-1775816048)];
                drbdNew[StringResources.GetString(-1775801950)] = iPrintData.ID;
                drbdNew[StringResources.GetString(-1775796994)] = drbd[StringResources.GetString(-1775796994)];
                drbdNew[StringResources.GetString(-1775797090)] = allowNakupniCena ? drbd[StringResources.GetString(-1775797090)] : 0;
                drbdNew[StringResources.GetString(-1775803628)] = drbd[StringResources.GetString(-1775803628)];
                drbdNew[StringResources.GetString(-1775968464)] = drbd[StringResources.GetString(-1775968464)];
                drbdNew[StringResources.GetString(-1775797087)] = allowNakupniCena ? drbd[StringResources.GetString(-1775797087)] : 0;
                drbdNew[StringResources.GetString(-1775968491)] = allowNakupniCena ? drbd[StringResources.GetString(-1775968491)] : 0;
                drbdNew[StringResources.GetString(-1775968268)] = drbd[StringResources.GetString(-1775968268)];
                drbdNew[StringResources.GetString(-1775968300)] = drbd[StringResources.GetString(-1775968300)];
                drbdNew[StringResources.GetString(-1775968332)] = allowNakupniCena ? drbd[StringResources.GetString(-1775968332)] : 0;
                drbdNew[StringResources.GetString(-1775968352)] = drbd[StringResources.GetString(-1775968352)];
                drbdNew[StringResources.GetString(-1775968373)] = drbd[StringResources.GetString(-1775968373)];
                drbdNew[StringResources.GetString(-1775968686)] = drbd[StringResources.GetString(-1775968686)];
                drbdNew[StringResources.GetString(-1775968712)] = drbd[StringResources.GetString(-1775968712)];

                ReportDataset.Tables[StringResources.GetString(-1776066250)].Rows.Add(drbdNew);
            }

            // Adds exactly one row per Card document, with a fresh random key and the document ID
            // as parent, so the relation yields one child row for this document.
            DataRow drbd_ZemeClenskyPartner = ReportDataset.Tables[StringResources.GetString(-1776066290)].NewRow();
            drbd_ZemeClenskyPartner[StringResources.GetString(-1775816048)] = Guid.NewGuid();
            drbd_ZemeClenskyPartner[StringResources.GetString(-1775801950)] = iPrintData.ID;

            ReportDataset.Tables[StringResources.GetString(-1776066290)].Rows.Add(drbd_ZemeClenskyPartner);
        }

        // Disposes the loaded document once all rows are written.
        iPrintData.Dispose();
        iPrintData = null; ;

        // true means the header row and, for Card printing, all child rows were added.
        bRet = true;
        return bRet;
    }
    #endregion

    /// <summary>
    /// hledá kod odběratele v adresách
    /// </summary>
    /// <returns></returns>
    public string GetLastCustomerName()
    {
        // Returns a code for the last appended Odberatel. It first queries with
        // LastOdberatelKontakt_ID; if that ID is empty or the query yields no text, it queries
        // with LastOdberatel_ID. Both queries run on the agenda connection. A null result, or one
        // whose text is empty, falls through to the next step.
        Guid kontaktId = new Guid();
        string kodOdberatele = string.Empty;

        if (LastOdberatelKontakt_ID != Guid.Empty)
        {
            string finddDataCommandText = StringResources.GetString(-1776065983);
            kontaktId = LastOdberatelKontakt_ID;

            // DbExecuteScalar yields a single value. A DBNull result gives an empty string from
            // ToString and so falls through like null.
            object findResult = SettingsContainer.DatabaseSettings.DbExecuteScalar(string.Format(finddDataCommandText, kontaktId.ToString()), BaseApplication.SQLServer.AgendaConnection, null);
            if (findResult != null)
            {
                if (!string.IsNullOrEmpty(findResult.ToString()))
                {
                    kodOdberatele = findResult.ToString();
                    // A code found through the contact wins, and the Odberatel lookup is not run.
                    return kodOdberatele;
                }
            }
        }

        // Fallback used when no contact was recorded or the contact lookup gave no code.
        if (LastOdberatel_ID != Guid.Empty)
        {
            object findResult = SettingsContainer.DatabaseSettings.DbExecuteScalar(string.Format(StringResources.GetString(-1776066033), LastOdberatel_ID.ToString()), BaseApplication.SQLServer.AgendaConnection, null);
            if (findResult != null)
            {
                if (!string.IsNullOrEmpty(findResult.ToString()))
                {
                    kodOdberatele = findResult.ToString();
                    return kodOdberatele;
                }
            }
        }

        // Reached with an empty string when both IDs are empty or neither query returns text.
        return kodOdberatele;
    }

    /// <summary>
    /// tisk evidenčního nebo kartového dokladu
    /// </summary>
    private DataTable Fill_ReportTable_ObjednavkaEvOrKartaDokladu()
    {
        // Defines the header table schema. Every column that AppendDocumentRows, FillUzivTable,
        // FillCleanHodnotyAdresy and FillBankovniUcet write by name must be declared here, or the
        // DataRow indexer throws ArgumentException. The declared types fix how values are stored:
        // the document type as int, dates as DateTime and amounts as decimal.
        DataTable reportTable = new DataTable(StringResources.GetString(-1775803949));
        reportTable.Columns.Add(StringResources.GetString(-1775816048), typeof(Guid));
        reportTable.Columns.Add(StringResources.GetString(-1775801950), typeof(Guid));
        reportTable.Columns.Add(StringResources.GetString(-1775801966), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1776065157), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1776065198), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775976133), typeof(int));
        reportTable.Columns.Add(StringResources.GetString(-1775995215), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775799406), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775796994), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775964853), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775964870), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775799341), typeof(DateTime));
        reportTable.Columns.Add(StringResources.GetString(-1775964884), typeof(DateTime));
        reportTable.Columns.Add(StringResources.GetString(-1775799367), typeof(DateTime));
        reportTable.Columns.Add(StringResources.GetString(-1775797022), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775964904), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775964686), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775964690), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775964712), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775964747), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775964767), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775917512), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775797028), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775964771), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775964791), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775965081), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775965101), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775965106), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775965124), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775917563), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775965011), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775975005), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775975223), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1776066051), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1776066068), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775797785), typeof(string));
        // Declared int; AppendDocumentRows assigns the document's Stav to it.
        reportTable.Columns.Add(StringResources.GetString(-1775796407), typeof(int));
        reportTable.Columns.Add(StringResources.GetString(-1776066095), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1776066104), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1776066142), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775975202), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1776066145), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775965142), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1776066443), typeof(DateTime));
        reportTable.Columns.Add(StringResources.GetString(-1775964937), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1776066454), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1776080723), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775797057), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775975537), typeof(int));
        reportTable.Columns.Add(StringResources.GetString(-1775975814), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775797090), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775797087), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775974603), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775974614), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775974644), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775974417), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775974464), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775974491), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775974521), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775974789), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775974819), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775974852), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775796366), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775796381), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775968491), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775968332), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775975827), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775975871), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775975890), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775975146), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775975924), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775975700), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775974922), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775975731), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775975766), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775974935), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775975800), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775975068), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775964961), typeof(int));
        // bool column that receives Get_VarRozsah's result.
        reportTable.Columns.Add(StringResources.GetString(-1776066490), typeof(bool));
        reportTable.Columns.Add(StringResources.GetString(-1775964984), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1776066512), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775968352), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775968686), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775968373), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775968712), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1776066517), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775975088), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1776066559), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775975115), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1776066329), typeof(bool));
        //bankovní účet
        reportTable.Columns.Add(StringResources.GetString(-1776065205), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1776065248), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1776065275), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1776065031), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1776065071), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1776065098), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775975309), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775975314), typeof(bool));
        reportTable.Columns.Add(StringResources.GetString(-1775975353), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775975376), typeof(DateTime));
        reportTable.Columns.Add(StringResources.GetString(-1775975404), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775975423), typeof(DateTime));
        reportTable.Columns.Add(StringResources.GetString(-1775975175), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775974967), typeof(bool));
        reportTable.Columns.Add(StringResources.GetString(-1776065112), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1776065144), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1776065432), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1776065462), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1776065494), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1776065523), typeof(bool));
        reportTable.Columns.Add(StringResources.GetString(-1776065301), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1776065341), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1776065345), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1776065367), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1776065403), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1776064645), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1776064675), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1776064705), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1776064749), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1776064523), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1776064554), typeof(bool));
        reportTable.Columns.Add(StringResources.GetString(-1776064586), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1776064608), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1776064610), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1776064630), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1776064904), typeof(string));
        // The two flags AppendDocumentRows sets to false first and updates in the Card branch.
        reportTable.Columns.Add(StringResources.GetString(-1776066361), typeof(bool));
        reportTable.Columns.Add(StringResources.GetString(-1776066372), typeof(bool));

        // Adds one column per index for each of two name patterns, numbered from 1 to
        // UzivatelskePoleMaxCount. With a count of 10 that makes ten columns per pattern, twenty
        // in all; with 0 it adds none.
        for (int i = 1; i <= BaseApplication.CurrentGlobalniNastaveni.UzivatelskePoleMaxCount; i++)
        {
            reportTable.Columns.Add(string.Format(StringResources.GetString(-1775970642), i), typeof(string));
        }

        for (int i = 1; i <= BaseApplication.CurrentGlobalniNastaveni.UzivatelskePoleMaxCount; i++)
        {
            reportTable.Columns.Add(string.Format(StringResources.GetString(-1775970682), i), typeof(string));
        }

        return reportTable;
    }

    /// <summary>
    /// položky dokladu
    /// </summary>
    /// <param name="reportTableName">Název tabulky</param>
    private DataTable Fill_ReportTable_PolozkyDokladu(string reportTableName)
    {
        // Schema shared by both PolozkyDokladu tables. Its column names must match those written
        // in the Card item loop of AppendDocumentRows.
        DataTable reportTable = new DataTable(reportTableName);
        
        reportTable.Columns.Add(StringResources.GetString(-1775816048), typeof(Guid));
        reportTable.Columns.Add(StringResources.GetString(-1775801950), typeof(Guid));
        reportTable.Columns.Add(StringResources.GetString(-1775796994), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775773030), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775773041), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775772304), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775772172), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775796694), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775772315), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775772332), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775772345), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775772362), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775816740), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775772356), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775797785), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775796708), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775796735), typeof(decimal));
        // int columns for Poradi and TypPolozky.
        reportTable.Columns.Add(StringResources.GetString(-1776080744), typeof(int));
        reportTable.Columns.Add(StringResources.GetString(-1776075294), typeof(int));
        reportTable.Columns.Add(StringResources.GetString(-1775796493), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775796549), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775796586), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775881890), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775881907), typeof(int));
        reportTable.Columns.Add(StringResources.GetString(-1775796583), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775796600), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775796499), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775796542), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775803628), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775968464), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1776066416), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1776065665), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775968352), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775968373), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1776080755), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775797087), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775797090), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775772198), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1776065702), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1776065740), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1776065752), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775968268), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775968300), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1776065780), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1776065578), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775968686), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775968712), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1776065616), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775968332), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1776065632), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1776065659), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775968491), typeof(decimal));
        // The two Guid columns take the item's Master_ID and Detail_ID.
        reportTable.Columns.Add(StringResources.GetString(-1776076049), typeof(Guid));
        reportTable.Columns.Add(StringResources.GetString(-1776076065), typeof(Guid));
        reportTable.Columns.Add(StringResources.GetString(-1776076081), typeof(decimal));
        // Volitelna and Poplatek are stored as bools.
        reportTable.Columns.Add(StringResources.GetString(-1775775782), typeof(bool));
        reportTable.Columns.Add(StringResources.GetString(-1776080029), typeof(bool));
        reportTable.Columns.Add(StringResources.GetString(-1776081749), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1776009980), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1776080046), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775889978), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1776065947), typeof(string));

        return reportTable;
    }

    /// <summary>
    /// Karta - slevová hlavička dokladu
    /// </summary>
    private DataTable Fill_ReportTable_ObjednavkaEvOrKartaSouhrn()
    {
        // Schema for the Souhrn table. Apart from the two key columns, it mirrors the columns
        // AppendDocumentRows copies by name from the ObjectDataTable of the CreateInnerObject
        // result.
        DataTable reportTable = new DataTable(StringResources.GetString(-1776066186));
        reportTable.Columns.Add(StringResources.GetString(-1775816048), typeof(Guid));
        reportTable.Columns.Add(StringResources.GetString(-1775801950), typeof(Guid));
        reportTable.Columns.Add(StringResources.GetString(-1775816740), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775815170), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775797090), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775803628), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775968464), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775797087), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775968491), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775968268), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775968300), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775968332), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775797057), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1776065968), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775968352), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775968373), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775968686), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775968712), typeof(decimal));

        return reportTable;
    }

    /// <summary>
    /// Karta - položky dokladu - nadpisové skupiny
    /// </summary>
    private DataTable Fill_ReportTable_NadpisoveSkupiny()
    {
        // Schema for rows copied from RozpisNadpisovychPolozekTable: the two keys, one text column
        // and the amount columns.
        DataTable reportTable = new DataTable(StringResources.GetString(-1776066250));
        reportTable.Columns.Add(StringResources.GetString(-1775816048), typeof(Guid));
        reportTable.Columns.Add(StringResources.GetString(-1775801950), typeof(Guid));
        reportTable.Columns.Add(StringResources.GetString(-1775796994), typeof(string));
        reportTable.Columns.Add(StringResources.GetString(-1775797090), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775803628), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775968464), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775797087), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775968491), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775968268), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775968300), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775968332), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775968352), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775968373), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775968686), typeof(decimal));
        reportTable.Columns.Add(StringResources.GetString(-1775968712), typeof(decimal));

        return reportTable;
    }

    /// <summary>
    /// ev.nabídka, pop.objednávka, karta nabídky,objednávky - další čísla dokladu
    /// </summary>
    private DataTable Fill_ReportTable_DalsiCisloDokladu()
    {
        // Holds only the two key columns. Its rows link one child row to each Card document and
        // carry no other data.
        DataTable reportTable = new DataTable(StringResources.GetString(-1776066290));
        reportTable.Columns.Add(StringResources.GetString(-1775816048), typeof(Guid));
        reportTable.Columns.Add(StringResources.GetString(-1775801950), typeof(Guid));

        return reportTable;
    }

    #region Standardní report - naplnění jednotlivých tabulek

    /// <summary>
    /// Vyplní do řádku údaje uživatele na základě ID uživatele.
    /// </summary>
    /// <param name="uzivatelID">id uzivatele</param>
    /// <param name="dataRow">reference řádku pro vytvoření řádku tabulky</param>
    private void FillUzivTable(Guid uzivatelID, ref DataRow dataRow)
    {
        // Looks the user up on the system connection, not the agenda one, and an empty ID skips
        // the query. Only the first returned row is used. When no row comes back, the three target
        // columns are left untouched.
        if (uzivatelID != Guid.Empty)
        {
            using (DataTable dict2 = SettingsContainer.DatabaseSettings.DbExecuteQuery(string.Format(StringResources.GetString(-1776065844), uzivatelID.ToString()), BaseApplication.SQLServer.SystemConnection, null))
            {
                if (dict2.Rows.Count > 0)
                {
                    // Values of the first result row are copied as-is, so a DBNull in the source
                    // stays DBNull in the report.
                    dataRow[StringResources.GetString(-1775801966)] = dict2.Rows[0][StringResources.GetString(-1775802309)];
                    dataRow[StringResources.GetString(-1776065157)] = dict2.Rows[0][StringResources.GetString(-1775819306)];
                    dataRow[StringResources.GetString(-1776065198)] = dict2.Rows[0][StringResources.GetString(-1775819266)];
                }
            }
        }
    }
  
    /// <summary>
    /// Vyplní hodnoty adresy (provozovna a kontakty) do řádku; bez adresy ponechá výchozí hodnoty.
    /// </summary>
    /// <param name="cAddressTable">objekt adresy</param>
    /// <param name="tablePrefix">prefix tabulky</param>
    /// <param name="dataRow">reference řádku pro vytvoření řádku tabulky</param>
    private void FillCleanHodnotyAdresy(AddressRecord cAddressTable, string tablePrefix, ref DataRow dataRow)
    {
        // Resets the prefixed address columns before optionally filling them. The flag becomes
        // false, five branch columns copy the row's matching prefixed source columns, and five
        // contact columns become empty strings. With a null address these defaults are the result.
        // tablePrefix is placed into each resource column-name pattern by string.Format, so the
        // same code serves both address blocks.
        dataRow[string.Format(StringResources.GetString(-1776065009), tablePrefix)] = false;
        dataRow[string.Format(StringResources.GetString(-1776064797), tablePrefix)] = dataRow[string.Format(StringResources.GetString(-1775884134), tablePrefix)];
        dataRow[string.Format(StringResources.GetString(-1776064807), tablePrefix)] = dataRow[string.Format(StringResources.GetString(-1775884150), tablePrefix)];
        dataRow[string.Format(StringResources.GetString(-1776064833), tablePrefix)] = dataRow[string.Format(StringResources.GetString(-1775883398), tablePrefix)];
        dataRow[string.Format(StringResources.GetString(-1776064873), tablePrefix)] = dataRow[string.Format(StringResources.GetString(-1775883412), tablePrefix)];
        dataRow[string.Format(StringResources.GetString(-1776064883), tablePrefix)] = dataRow[string.Format(StringResources.GetString(-1776064158), tablePrefix)];
        dataRow[string.Format(StringResources.GetString(-1776064171), tablePrefix)] = string.Empty;
        dataRow[string.Format(StringResources.GetString(-1776064189), tablePrefix)] = string.Empty;
        dataRow[string.Format(StringResources.GetString(-1776064203), tablePrefix)] = string.Empty;
        dataRow[string.Format(StringResources.GetString(-1776064219), tablePrefix)] = string.Empty;
        dataRow[string.Format(StringResources.GetString(-1776064233), tablePrefix)] = string.Empty;

        // A loaded AddressRecord overwrites all eleven columns set above, even with empty values.
        if (cAddressTable != null)
        {
            dataRow[string.Format(StringResources.GetString(-1776065009), tablePrefix)] = cAddressTable.OdlisnaProvozovna;
            dataRow[string.Format(StringResources.GetString(-1776064797), tablePrefix)] = cAddressTable.ProvozovnaNazev;
            dataRow[string.Format(StringResources.GetString(-1776064807), tablePrefix)] = cAddressTable.ProvozovnaUlice;
            dataRow[string.Format(StringResources.GetString(-1776064833), tablePrefix)] = cAddressTable.BranchPostalCode;
            dataRow[string.Format(StringResources.GetString(-1776064873), tablePrefix)] = cAddressTable.ProvozovnaMisto;
            dataRow[string.Format(StringResources.GetString(-1776064883), tablePrefix)] = cAddressTable.ProvozovnaStat;
            dataRow[string.Format(StringResources.GetString(-1776064171), tablePrefix)] = cAddressTable.Telefon;
            dataRow[string.Format(StringResources.GetString(-1776064189), tablePrefix)] = cAddressTable.Fax;
            dataRow[string.Format(StringResources.GetString(-1776064203), tablePrefix)] = cAddressTable.Email;
            dataRow[string.Format(StringResources.GetString(-1776064219), tablePrefix)] = cAddressTable.Website;
            // KodAdresy lands in the last contact column, which otherwise stays an empty string.
            dataRow[string.Format(StringResources.GetString(-1776064233), tablePrefix)] = cAddressTable.KodAdresy;
        }
    }

    /// <summary>
    /// danné bankovního účtu.
    /// </summary>
    /// <param name="bankovniUcetID">ID účtu</param>
    /// <param name="dataRow">řádek tabulky</param>
    private void FillBankovniUcet(Guid bankovniUcetID, ref DataRow dataRow)
    {
        // Clears the six bank columns first, so a missing or unloadable account leaves empty
        // strings instead of DBNull.
        dataRow[StringResources.GetString(-1776065205)] = string.Empty;
        dataRow[StringResources.GetString(-1776065248)] = string.Empty;
        dataRow[StringResources.GetString(-1776065275)] = string.Empty;
        dataRow[StringResources.GetString(-1776065031)] = string.Empty;
        dataRow[StringResources.GetString(-1776065071)] = string.Empty;
        dataRow[StringResources.GetString(-1776065098)] = string.Empty;

        // The BankAccount is disposed in the finally block even when loading throws.
        if (bankovniUcetID != Guid.Empty)
        {
            BankAccount bankUcet = new BankAccount(BaseApplication);

            try
            {
                // If the record does not load, the cleared empty strings stay.
                if (bankUcet.LoadRecord(bankovniUcetID))
                {
                    dataRow[StringResources.GetString(-1776065205)] = bankUcet.Nazev;
                    dataRow[StringResources.GetString(-1776065248)] = bankUcet.CisloUctu;
                    dataRow[StringResources.GetString(-1776065275)] = bankUcet.KodBanky;
                    dataRow[StringResources.GetString(-1776065031)] = bankUcet.IBAN;
                    dataRow[StringResources.GetString(-1776065071)] = bankUcet.SWIFT;
                    dataRow[StringResources.GetString(-1776065098)] = bankUcet.NazevBanky;
                }
            }
            finally
            {
                bankUcet.Dispose();
            }
        }
    }
   
    #endregion

    #region Standardní report - vyplňování textového požadavku

    /// <summary>
    /// Text typu dokladu pro tiskové sestavy
    /// </summary>
    /// <param name="value">hodnota výčtu</param>
    private string Get_TypDokladu(valdatra.ObjRalsalioPopDokladTypeEnum value)
    {
        // Maps the three handled document types to resource text; any other value gives an empty
        // string.
        switch (value)
        {
            case ObjRalsalioPopDokladTypeEnum.Poptavka:
                return StringResources.GetString(-1775804036);
            case ObjRalsalioPopDokladTypeEnum.Nabidka:
                return StringResources.GetString(-1775804049);
            case ObjRalsalioPopDokladTypeEnum.Objednavka:
                return StringResources.GetString(-1776064944);
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Naplní název zakázky k názvu.
    /// </summary>
    /// <param name="iD">id zakázky</param>
    private string Get_Zakazka_Nazev(Guid iD)
    {
        // A null result (no row) becomes an empty string. A DBNull value does too, since its
        // ToString is empty.
        object findResult = SettingsContainer.DatabaseSettings.DbExecuteScalar(string.Format(StringResources.GetString(-1776064959), iD.ToString()), BaseApplication.SQLServer.AgendaConnection, null);
        if (findResult != null)
        {
            return findResult.ToString();
        }

        return string.Empty;
    }

    /// <summary>
    /// Supplies the bool written to the header row. It returns false for any document that is not a
    /// Nabidka, without querying. For a Nabidka, it returns true when LoadRelatedRows returns at
    /// least one row.
    /// </summary>
    private bool Get_VarRozsah(CommercialDocument iPrintData)
    {
        if (iPrintData.TypDokladu != ObjRalsalioPopDokladTypeEnum.Nabidka)
        {
            return false;
        }

        // LoadRelatedRows is reached only for Nabidka documents, and only the row count of its
        // result is used.
        DataTable varRozsahTable = iPrintData.LoadRelatedRows();
        if (varRozsahTable.Rows.Count > 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// For Cenikova items, loads the PriceListItem by Cenik_ID and returns the full path of the
    /// first entry in PripojeneObrazky. Items of any other TypPolozky, a failed load and an item
    /// with no pictures all give an empty string. The finally block disposes the PriceListItem
    /// whenever it was created.
    /// </summary>
    private string Get_Identifikatory(OfferItem iPrintData_Polozka)
    {
        string iPrintData_Polozka_Identifikatory = string.Empty;

        if (iPrintData_Polozka.TypPolozky != ObjRalsalioPopPolozkaTypeEnum.Cenikova)
            return iPrintData_Polozka_Identifikatory;

        PriceListItem katalogPolozka_Cenik = new PriceListItem(BaseApplication);
        try
        {
            // A failed load returns before the picture check; the finally block still runs.
            if (!katalogPolozka_Cenik.LoadRecord(iPrintData_Polozka.Cenik_ID))
                return iPrintData_Polozka_Identifikatory;

            if (katalogPolozka_Cenik.PripojeneObrazky.Count == 0)
                return iPrintData_Polozka_Identifikatory;
        
            // Only the first picture is used; any further pictures are ignored.
            iPrintData_Polozka_Identifikatory = katalogPolozka_Cenik.PripojeneObrazky[0].GetFullPath();
        }
        finally
        {
            katalogPolozka_Cenik.Dispose();
        }

        return iPrintData_Polozka_Identifikatory;
    }

    #endregion

    #endregion
}
