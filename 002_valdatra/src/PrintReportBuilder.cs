/*
 * Builds the DataSet that a print report reads for an address-book agenda: a parent table of the
 * record's own fields and a child contact table linked to it by a DataRelation. The caller
 * supplies the DataSet and calls BuildReport or BuildDataTables once to add both tables and the
 * relation. It then calls FillReportTables for each record, passing the parent table. That call
 * loads the record through AddressRecord and writes one parent row and one child row per contact.
 * When FillReportExternDocumentsList is set, it also collects the file paths of attached
 * documents. Disposal only clears that path list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using valdatra;

using Data = System.Data;

/// <summary>
/// Pomocná třída pro načítání dat pro tisk agendy
/// </summary>
internal sealed class PrintReportBuilder : IDisposable
{
    #region Private Members
    private bool disposed = false;
    private MainApplication _BaseApplication;
    private PrintSourceTypeEnum _PrintSourceType;
    private DataSet _ReportDataset;
    private List<string> _ReportExternDocumentsList;
    /// <summary>
    /// Off after construction; it must be set before FillReportTables for any attachment paths to
    /// be collected.
    /// </summary>
    private bool _FillReportExternDocumentsList;
    #endregion Private Members

    #region Constructors

    /// <summary>
    /// Konstruktor pro PrintReportBuilder
    /// </summary>
    /// <param name="aApplication">Application.</param>
    /// <param name="aPrintSourceType">Typ tisku - karta, sestava.</param>
    /// <param name="aReportDataset">DataSet pro sestavu.</param>
    public PrintReportBuilder(MainApplication aApplication, PrintSourceTypeEnum aPrintSourceType, DataSet aReportDataset)
    {
        BaseApplication = aApplication;
        PrintSourceType = aPrintSourceType;
        ReportDataset = aReportDataset;
        // The list starts empty and grows across FillReportTables calls; the shown code clears it
        // only in DisposeResources, so paths from every filled record accumulate.
        ReportExternDocumentsList = new List<string>();
        FillReportExternDocumentsList = false;
    }
    #endregion Constructors

    #region Public Properties
    /// <summary>
    /// Vlastnost pro práci s instancí třídy, kde je zaručena referenční integrita. 
    /// </summary>
    public MainApplication BaseApplication
    {
        get { return this._BaseApplication; }
        set { this._BaseApplication = value; }
    }

    /// <summary>
    /// Typ tisku - karta, sestava.
    /// </summary>
    public PrintSourceTypeEnum PrintSourceType
    {
        get { return _PrintSourceType; }
        set { _PrintSourceType = value; }
    }

    /// <summary>
    /// DataSet pro sestavu.
    /// </summary>
    public DataSet ReportDataset
    {
        get { return _ReportDataset; }
        set { _ReportDataset = value; }
    }

    /// <summary>
    /// Seznam cest připojeného souboru.
    /// </summary>
    public List<string> ReportExternDocumentsList
    {
        get { return _ReportExternDocumentsList; }
        set { _ReportExternDocumentsList = value; }
    }

    /// <summary>
    /// Naplnit seznam ReportExternDocumentsList.
    /// </summary>
    public bool FillReportExternDocumentsList
    {
        get { return _FillReportExternDocumentsList; }
        set { _FillReportExternDocumentsList = value; }
    }

    /// <summary>
    /// Pevná část názvu pro rejstřík e-mailu.
    /// </summary>
    public string BaseNameForEmailAttach
    {
        get
        {
            // Card printing reuses the resource string that also names the agenda table; every
            // other source type gets the fixed name Adresar.
            switch (PrintSourceType)
            {
                case PrintSourceTypeEnum.Card:
                    return StringResources.GetString(-1775819765);
                default:
                    return "Adresar";
            }

        }
    }
    #endregion Public Properties

    #region Public Methods

    /// <summary>
    /// Metoda naplnění DataSetu pro tisk agendy.
    /// </summary>
    public void BuildDataTables()
    {
        #region Create & add source dataTables

        // Both tables are added to the caller's DataSet, so calling this twice on the same DataSet
        // throws DuplicateNameException for the repeated table names.
        DataTable dataTable = CreateDataTableForAgenda();
        ReportDataset.Tables.Add(dataTable);

        DataTable dataTable1n = CreateDataTableForKontakty();
        ReportDataset.Tables.Add(dataTable1n);

        #endregion Create & add source dataTables

        #region Prepare DataRelations

        // The parent table is looked up by the same resource string that CreateDataTableForAgenda
        // uses as its table name, so the two must stay identical. A relation built with this
        // constructor and then added creates a unique constraint on the parent ID column and a
        // foreign-key constraint on the child Agenda_ID column. While the DataSet enforces
        // constraints, a contact row is accepted only if its parent row already exists.
        DataRelation relation = new DataRelation("NKAdresar",
           ReportDataset.Tables[StringResources.GetString(-1775819765)].Columns["ID"],
           ReportDataset.Tables["KontaktTable"].Columns["Agenda_ID"]
           );

        ReportDataset.Relations.Add(relation);

        #endregion Prepare DataRelations
    }

    /// <summary>
    /// Metoda naplnění DataSetu pro tisk agendy.
    /// </summary>
    public void BuildReport()
    {
        // Creates only the table structure and relation; rows come from later FillReportTables
        // calls.
        BuildDataTables();
    }

    /// <summary>
    /// Metoda načtení agendy pro tisk.
    /// </summary>
    public bool FillReportTables(System.Data.DataTable aDataTable, Guid aAgenda_ID, Guid aAgenda, ref string aErrorMessage)
    {
        // aAgenda_ID selects the record to load, and aAgenda is only copied into the Adresar_ID
        // column. Contact rows always go into KontaktTable of ReportDataset, whichever table is
        // passed as aDataTable.
        bool Result = false;
        DataRow row;
        DataRow row1n;

        #region Showing data for agenda's itself

        using (AddressRecord Adresa = new AddressRecord(this.BaseApplication))
        {
            if (!Adresa.LoadRecord(aAgenda_ID))
            {
                // On a failed load, the record's error text is returned through aErrorMessage and
                // the method returns false before any row is added.
                aErrorMessage = Adresa.ErrorMessage;
                return Result;
            }

            row = aDataTable.NewRow();
            #region Data Binding
            // ID here and Agenda_ID in each contact row both take Adresa.Id, which is the key pair
            // the relation joins on.
            row["ID"] = Adresa.Id;
            row["Adresar_ID"] = aAgenda;
            row["CreateUser_Name"] = Adresa.CreateUser_Jmeno;
            row["Nazev"] = Adresa.Nazev;
            row["Ulice"] = Adresa.Ulice;
            row["PSC"] = Adresa.PostalCode;
            row["Misto"] = Adresa.Misto;
            row["Stat"] = Adresa.Stat;
            row["ICO"] = Adresa.ICO;
            row["DIC"] = Adresa.TaxId;
            row["Zprava"] = Adresa.Zprava;
            row["Telefon"] = Adresa.Telefon;
            row["Fax"] = Adresa.Fax;
            row["Email"] = Adresa.Email;
            row["WWW"] = Adresa.Website;
            row["Poznamka"] = Adresa.Note;
            row["KodAdresy"] = Adresa.KodAdresy;
            row["ProvozovnaNazev"] = Adresa.ProvozovnaNazev;
            row["ProvozovnaUlice"] = Adresa.ProvozovnaUlice;
            row["ProvozovnaPSC"] = Adresa.BranchPostalCode;
            row["ProvozovnaMisto"] = Adresa.ProvozovnaMisto;
            row["ProvozovnaStat"] = Adresa.ProvozovnaStat;
            row["OdlisnaProvozovna"] = Adresa.OdlisnaProvozovna;
            #endregion Data Binding
            // The parent row is added before the contact loop; under the relation's constraints,
            // contacts added first would fail because their Agenda_ID would have no matching
            // parent.
            aDataTable.Rows.Add(row);

            #region Prepare List of Report External Documents
            // Only attachments stored as files contribute a path; every other location type is
            // skipped.
            if (FillReportExternDocumentsList)
            {
                foreach (DocumentAttachment item in Adresa.PripojeneDokumenty)
                {
                    DocumentAttachment itm = item;
                    if (itm.LocationType != PripojenyDokumentLocationTypeEnum.File) { continue; }
                    this.ReportExternDocumentsList.Add(itm.GetFullPath());
                }
            }
            #endregion Prepare List of Report External Documents

            #endregion Showing data for agenda's itself

            #region Showing data for 1:N Contacts
            // One child row per contact; a record with no contacts yields only the parent row.
            foreach (ContactPerson item in Adresa.Kontakty)
            {
                ContactPerson kont = item;

                row1n = ReportDataset.Tables["KontaktTable"].NewRow();
                #region Data Binding
                row1n["ID"] = kont.Id;
                row1n["Agenda_ID"] = Adresa.Id;
                row1n["TitulPred"] = kont.TitulPred;
                row1n["TitulZa"] = kont.TitulZa;
                row1n["Prijmeni"] = kont.Prijmeni;
                row1n["Jmeno"] = kont.Jmeno;
                row1n["Ulice"] = kont.Ulice;
                row1n["PSC"] = kont.PostalCode;
                row1n["Misto"] = kont.Misto;
                row1n["Telefon"] = kont.Telefon;
                row1n["Mobil"] = kont.Mobil;
                row1n["Email"] = kont.Email;
                row1n["Poznamka"] = kont.Note;
                row1n["Funkce"] = kont.Funkce;
                row1n["PrimKontakt"] = kont.PrimKontakt;
                #endregion Data Binding
                ReportDataset.Tables["KontaktTable"].Rows.Add(row1n);
            }
            #endregion Showing data for 1:N Contacts
        }

        // The failed load is the only path that returns false; anything else that goes wrong while
        // binding or adding rows propagates as an exception.
        Result = true;
        return Result;
    }

    /// <summary>
    /// Datová tabulka pro samotnou agendu.
    /// </summary>
    private DataTable CreateDataTableForAgenda()
    {
        // Column names must match the keys written in FillReportTables, because DataRow's string
        // indexer throws ArgumentException for an unknown column.
        DataTable result = new DataTable(StringResources.GetString(-1775819765));
        result.Columns.Add("ID", typeof(System.Guid));
        result.Columns.Add("Adresar_ID", typeof(System.Guid));
        result.Columns.Add("CreateUser_Name", typeof(string));
        result.Columns.Add("Nazev", typeof(string));
        result.Columns.Add("Ulice", typeof(string));
        result.Columns.Add("PSC", typeof(string));
        result.Columns.Add("Misto", typeof(string));
        result.Columns.Add("Stat", typeof(string));
        result.Columns.Add("ICO", typeof(string));
        result.Columns.Add("DIC", typeof(string));
        result.Columns.Add("Zprava", typeof(string));
        result.Columns.Add("Telefon", typeof(string));
        result.Columns.Add("Fax", typeof(string));
        result.Columns.Add("Email", typeof(string));
        result.Columns.Add("WWW", typeof(string));
        result.Columns.Add("Poznamka", typeof(string));
        result.Columns.Add("KodAdresy", typeof(string));
        result.Columns.Add("ProvozovnaNazev", typeof(string));
        result.Columns.Add("ProvozovnaUlice", typeof(string));
        result.Columns.Add("ProvozovnaPSC", typeof(string));
        result.Columns.Add("ProvozovnaMisto", typeof(string));
        result.Columns.Add("ProvozovnaStat", typeof(string));
        result.Columns.Add("OdlisnaProvozovna", typeof(bool));

        return result;
    }

    /// <summary>
    /// Datová tabulka pro 1:N Kontakty.
    /// </summary>
    private DataTable CreateDataTableForKontakty()
    {
        // The name KontaktTable is written literally here, in BuildDataTables and in
        // FillReportTables, and all three must agree.
        DataTable result = new DataTable("KontaktTable");
        result.Columns.Add("ID", typeof(System.Guid));
        result.Columns.Add("Agenda_ID", typeof(System.Guid));
        result.Columns.Add("TitulPred", typeof(string));
        result.Columns.Add("TitulZa", typeof(string));
        result.Columns.Add("Prijmeni", typeof(string));
        result.Columns.Add("Jmeno", typeof(string));
        result.Columns.Add("Ulice", typeof(string));
        result.Columns.Add("PSC", typeof(string));
        result.Columns.Add("Misto", typeof(string));
        result.Columns.Add("Telefon", typeof(string));
        result.Columns.Add("Mobil", typeof(string));
        result.Columns.Add("Email", typeof(string));
        result.Columns.Add("Poznamka", typeof(string));
        result.Columns.Add("Funkce", typeof(string));
        result.Columns.Add("PrimKontakt", typeof(bool));

        return result;
    }

    #endregion Public Methods

    #region IDisposable Members

    public void Dispose()
    {
        // Guarded by the disposed flag, so calls after the first do nothing.
        DisposeResources(true);
        GC.SuppressFinalize(this);
    }
    #endregion IDisposable Members

    #region Protected Methods

    protected void DisposeResources(bool disposing)
    {
        if (!this.disposed)
        {
            if (disposing)
            {
                // The list is cleared and then nulled, so ReportExternDocumentsList is null after
                // disposal, and any caller still holding its own reference to the list finds it
                // empty.
                if (ReportExternDocumentsList != null)
                {
                    this.ReportExternDocumentsList.Clear();
                    this.ReportExternDocumentsList = null;
                }
            }
            this.disposed = true;
        }
    }

    #endregion Protected Methods
}
