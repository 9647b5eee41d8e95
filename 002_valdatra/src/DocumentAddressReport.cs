/*
 * Builds a three-table report data set (addresses, their documents, and those documents' items)
 * for a list of address IDs, and shows it in a dialog. Every path that opens the dialog goes
 * through ShowEditForm, which first calls PrepareReport. PrepareReport loads the stored filter and
 * then calls LoadReportData. LoadReportData walks each address and up to three document kinds:
 * enquiries, offers and orders. It keeps only the kinds enabled in the filter and allowed by the
 * current user's access rights. The tables must already exist from InitializeReportDataSet, and
 * Filter must be set before LoadReportData runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using DevExpress.XtraPrinting;

using valdatra;

internal sealed class DocumentAddressReport : BusinessObject
{
    /// <summary>
    /// Each ID adds one Adresa row if found; an empty list leaves all tables empty; a repeated ID
    /// adds another Adresa row but no new Doklad or Polozka rows, because documents are matched by
    /// Doklad_ID.
    /// </summary>
    private List<Guid> mAdresyIDs;
    private Guid mCurrentDoklad_ID;
    private Guid mCurrentAdresa_ID;
    /// <summary>
    /// Replaced by PrepareReport on each call; LoadReportData reads its per-kind switches and
    /// OnlyCenikove, so it must be set first.
    /// </summary>
    private FilterSettings mFilter;

    /// <summary>
    /// Holds the Adresa, Doklad and Polozka tables created by InitializeReportDataSet;
    /// LoadReportData looks them up by these names.
    /// </summary>
    private DataSet mReportDataSet;

    #region Constructor

    /// <summary>
    /// The data set is built before Initialize so the tables exist before any base-class initialisation
    /// runs.
    /// </summary>
    public DocumentAddressReport(MainApplication pBaseApplication, List<Guid> pAdresaIDs, Guid pCurrentDoklad_ID, Guid pCurrentAdresa_ID)
    {
        this.BaseApplication = pBaseApplication;

        this.ObjectLocation = DBObjectLocationEnum.Agenda;

        this.ObjectName = "Protistranky";
        this.ModuleCaption = "Protistrany";
        this.HasAccessRights = false;
        this.AdresyIDs = pAdresaIDs;
        this.CurrentDoklad_ID = pCurrentDoklad_ID;
        this.CurrentAdresa_ID = pCurrentAdresa_ID;

        this.InitializeReportDataSet();
        this.Initialize(false);
    }
    #endregion Constructor

    #region Properties
    public List<Guid> AdresyIDs
    {
        #region get
        get
        {
            return this.mAdresyIDs;
        }
        #endregion get
        #region set
        set
        {
            this.mAdresyIDs = value;
        }
        #endregion set
    }

    public Guid CurrentDoklad_ID
    {
        #region get
        get
        {
            return this.mCurrentDoklad_ID;
        }
        #endregion get
        #region set
        set
        {
            this.mCurrentDoklad_ID = value;
        }
        #endregion set
    }

    public Guid CurrentAdresa_ID
    {
        #region get
        get
        {
            return this.mCurrentAdresa_ID;
        }
        #endregion get
        #region set
        set
        {
            this.mCurrentAdresa_ID = value;
        }
        #endregion set
    }

    public FilterSettings Filter
    {
        #region get
        get
        {
            return this.mFilter;
        }
        #endregion get
        #region set
        set
        {
            this.mFilter = value;
        }
        #endregion set
    }

    public DataSet ReportDataSet
    {
        #region get
        get
        {
            return this.mReportDataSet;
        }
        #endregion get
        #region set
        set
        {
            this.mReportDataSet = value;
        }
        #endregion set
    }
    #endregion properties

    #region public Methods

    #region reporting
    /// <summary>
    /// The form is shown only when the base check passes; ShowEditForm then loads the report data
    /// before the dialog opens.
    /// </summary>
    public override bool Edit()
    {
        bool Result = false;

        if (!base.Edit())
        {
            return Result;
        }

        Result = this.ShowEditForm();

        return Result;
    }

    /// <summary>
    /// The stored record is loaded before the form so it opens with its values; on a load failure
    /// the error text left in ErrorMessage is shown and false is returned.
    /// </summary>
    public override bool Edit(Guid pReportDefinition_ID)
    {
        bool Result = false;

        if (!base.Edit(pReportDefinition_ID))
        {
            return Result;
        }

        if (!this.LoadRecord(pReportDefinition_ID))
        {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return Result;
        }

        Result = this.ShowEditForm();

        return Result;
    }
    #endregion reporting

    #region saving and loading
    /// <summary>
    /// The given record is loaded first and only then marked IsNew, so its values stay while the
    /// object counts as new. Initialize then runs again with pCheck true before the form opens.
    /// </summary>
    public override bool Create(Guid pEditingRecord_ID)
    {
        bool Result = false;

        if (!base.Create(pEditingRecord_ID))
        {
            return Result;
        }

        if (!this.LoadRecord(pEditingRecord_ID))
        {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return Result;
        }
        this.IsNew = true;
        this.Initialize(true);

        Result = this.ShowEditForm();

        return Result;
    }

    /// <summary>
    /// The record is loaded before DeleteObject so this object carries its values; pSaveAllRecords
    /// only reaches the base check.
    /// </summary>
    public override bool Delete(Guid pEditingRecord_ID, bool pSaveAllRecords)
    {
        bool Result = false;

        if (!base.Delete(pEditingRecord_ID, pSaveAllRecords))
        {
            return Result;
        }

        if (!this.LoadRecord(pEditingRecord_ID))
        {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return Result;
        }

        Result = this.DeleteObject(pEditingRecord_ID, this);

        return Result;
    }

    /// <summary>
    /// Returns true only when both the base check and SaveObject succeed.
    /// </summary>
    public override bool Save()
    {
        bool Result = false;

        if (!base.Save())
        {
            return Result;
        }

        if (!this.SaveObject(this))
        {
            return Result;
        }

        Result = true;

        return Result;
    }
    #endregion saving and loading

    #region reporting
    /// <summary>
    /// Marks this object as inner and builds its data row from a one-element array holding itself,
    /// then opens the form, which reloads the report data.
    /// </summary>
    public bool SaveAsInnerObject()
    {
        this.IsInnerObject = true;

        DocumentAddressReport[] InnerObjects = { this };

        this.InnerObjectDataRow = this.CreateDataRow(InnerObjects);
        return this.ShowEditForm();
    }

    /// <summary>
    /// Returns false, after showing the error, if either the stored filter or the report data fails
    /// to load.
    /// </summary>
    public bool PrepareReport()
    {
        Boolean Result = false;

        // Cleared so that a cancel left over from an earlier run does not stop this load at its
        // first check.
        this.BaseApplication.CancelFlag = false;

        this.Filter = new FilterSettings(this.BaseApplication);
        if (!this.Filter.LoadStored())
        {
            this.BaseApplication.ShowErrorMessage(this.Filter.ErrorMessage);
            return Result;
        }

        if (!this.LoadReportData(true))
        {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return Result;
        }

        Result = true;
        return Result;
    }

    /// <summary>
    /// Clears the three tables, then for each address copies its row and, for each allowed document
    /// kind, its matching documents and their items. It returns false with ErrorMessage set when
    /// the user cancels, and hides the progress window on that path and at the normal end.
    /// </summary>
    public bool LoadReportData(bool pShowProgress)
    {
        Boolean Result = false;

        if (pShowProgress)
        {
            this.BaseApplication.ShowProgressWindow("Probíhá načítání dat...", true);
        }

        DataTable AdresaTable = this.ReportDataSet.Tables["Adresa"];
        // Rows are cleared and changes accepted so that a reload starts from empty tables instead
        // of adding to the previous run.
        AdresaTable.Rows.Clear();
        AdresaTable.AcceptChanges();
        DataTable DokladTable = this.ReportDataSet.Tables["Doklad"];
        DokladTable.Rows.Clear();
        DokladTable.AcceptChanges();
        DataTable PolozkaTable = this.ReportDataSet.Tables["Polozka"];
        PolozkaTable.Rows.Clear();
        PolozkaTable.AcceptChanges();

        // When the user may not see purchase prices, every price and total column copied below is
        // written as zero.
        bool UseNakupniCena = this.BaseApplication.CurrentUser.AllowNakupniCena;

        string DokladName = String.Empty;
        string PolozkaName = String.Empty;
        ProgramModuleEnum DokladModule = ProgramModuleEnum.Poptavky;
        string SqlWhere = String.Empty;
        string FilterSqlWhere = String.Empty;
        // These locals are set by the switch on each pass; the SQL and the Doklad rows below use
        // whatever the current kind set.
        ObjRalsalioPopDokladTypeEnum DokladTypeEnum = ObjRalsalioPopDokladTypeEnum.Poptavka;
        foreach (Guid AdresaID in this.AdresyIDs)
        {
            // GetDataTable takes only a where clause; the address is matched by its ID.
            SqlWhere = String.Format("Adresa.ID = '{0}'", AdresaID.ToString());
            using (DataTable AdresaSourceTable = SettingsContainer.DatabaseSettings.GetDataTable(SqlWhere, this.GetConnection(), this.transaction, new object[0]))
            {
                // A missing address adds no Adresa row, but its documents are still queried below.
                if (AdresaSourceTable.Rows.Count > 0)
                {
                    DataRow AdresaRow = AdresaTable.NewRow();
                    AdresaRow["ID"] = Guid.NewGuid();
                    AdresaRow["Adresa_ID"] = AdresaID;
                    AdresaRow["Firma"] = AdresaSourceTable.Rows[0]["Firma"].ToString();
                    AdresaRow["Ulice"] = AdresaSourceTable.Rows[0]["Ulice"].ToString();
                    AdresaRow["Obec"] = AdresaSourceTable.Rows[0]["Obec"].ToString();
                    AdresaRow["Psc"] = AdresaSourceTable.Rows[0]["Psc"].ToString();
                    AdresaTable.Rows.Add(AdresaRow);
                    AdresaTable.AcceptChanges();
                }
            }

            // i picks the document kind: 1 enquiries, 2 offers, 3 orders.
            for (int i = 1; i <= 3; i++)
            {
                // DoEvents lets the progress window process a cancel click before CancelFlag is
                // checked.
                Application.DoEvents();
                if (this.BaseApplication.CancelFlag)
                {
                    this.ErrorMessage = "Uživatelem přerušeno";
                    if (pShowProgress)
                    {
                        this.BaseApplication.HideProgressWindow();
                    }
                    return Result;
                }

                switch (i)
                {
                    case 1:
                        // continue here moves to the next i, so a kind is skipped when the filter
                        // excludes it or the user has no right to it; for example, UseNabidky
                        // false skips i = 2.
                        if (!Filter.UsePoptavky || this.BaseApplication.CurrentUser.Poptavka_AR == AccessRightsEnum.None)
                        {
                            continue;
                        }
                        DokladName = "Poptavka";
                        PolozkaName = "Poptavka_Polozka";
                        DokladModule = ProgramModuleEnum.Poptavky;
                        DokladTypeEnum = ObjRalsalioPopDokladTypeEnum.Poptavka;

                        // The filter condition comes from the module's own list object, which is
                        // disposed right after.
                        using (AgendaList2 PopObj = new AgendaList2(this.BaseApplication))
                        {
                            FilterSqlWhere = PopObj.BuildFilterString(true);
                        }
                        break;
                    case 2:
                        if (!Filter.UseNabidky || this.BaseApplication.CurrentUser.Nabidka_AR == AccessRightsEnum.None)
                        {
                            continue;
                        }
                        DokladName = "Nabidka";
                        PolozkaName = "Nabidka_Polozka";
                        DokladModule = ProgramModuleEnum.Nabidky;
                        DokladTypeEnum = ObjRalsalioPopDokladTypeEnum.Nabidka;

                        using (AgendaListModule3 RalsalioObj = new AgendaListModule3(this.BaseApplication))
                        {
                            FilterSqlWhere = RalsalioObj.BuildFilterString(true);
                        }
                        break;
                    case 3:
                        if (!Filter.UseObjednavky || this.BaseApplication.CurrentUser.Objednavka_AR == AccessRightsEnum.None)
                        {
                            continue;
                        }
                        DokladName = "Objednavka";
                        PolozkaName = "Objednavka_Polozka";
                        DokladModule = ProgramModuleEnum.Objednavky;
                        DokladTypeEnum = ObjRalsalioPopDokladTypeEnum.Objednavka;

                        using (OrderSelector ObjObj = new OrderSelector(this.BaseApplication))
                        {
                            FilterSqlWhere = ObjObj.BuildFilterString(true);
                        }
                        break;
                    default:
                        break;
                }

                // Limits documents to the current address and ANDs the module filter, for example
                // "Nabidka.Adresa_ID = '…' AND <filter>"; an empty filter leaves only the address
                // condition.
                SqlWhere = String.Format("{0}.Adresa_ID = '{1}'", DokladName, AdresaID.ToString());
                if (!String.IsNullOrEmpty(FilterSqlWhere))
                {
                    SqlWhere += String.Format(" AND {0}", FilterSqlWhere);
                }
                using (DataTable DokladSourceTable = SettingsContainer.DatabaseSettings.GetDataTable(SqlWhere, this.GetConnection(), this.transaction, new object[0]))
                {
                    // Used for the progress text, for example " (3/10)" for the third of ten
                    // documents.
                    int RecordNumbers = DokladSourceTable.Rows.Count;
                    int RecordNumber = 0;
                    foreach (DataRow SourceDokladRow in DokladSourceTable.Rows)
                    {
                        Application.DoEvents();
                        ++RecordNumber;
                        if (pShowProgress)
                        {
                            this.BaseApplication.ShowProgressWindow(String.Format(" ({0}/{1})", RecordNumber, RecordNumbers), true);
                        }
                        if (this.BaseApplication.CancelFlag)
                        {
                            this.ErrorMessage = "Uživatelem přerušeno";
                            if (pShowProgress)
                            {
                                this.BaseApplication.HideProgressWindow();
                            }
                            return Result;
                        }
                        // A document already in the table is skipped together with its items, so
                        // it appears only once even if reached again.
                        DataRow[] SearchDokladRows = DokladTable.Select(String.Format("Doklad_ID = '{0}'", SourceDokladRow["ID"].ToString()));
                        if (SearchDokladRows.Length == 0)
                        {
                            DataRow DokladRow = DokladTable.NewRow();
                            DokladRow["ID"] = Guid.NewGuid();
                            DokladRow["Doklad_ID"] = SourceDokladRow["ID"];
                            // The module enum is stored in the Int32 column.
                            DokladRow["Modul"] = DokladModule;
                            // Obdobi holds the upper-case caption of the document kind.
                            DokladRow["Obdobi"] = this.GetCiloveObdobi(DokladModule);
                            DokladRow["Cislo"] = SourceDokladRow["Cislo"];
                            DokladRow["Nazev"] = SourceDokladRow["Nazev"];
                            DokladRow["Issued"] = SourceDokladRow["Issued"];
                            DokladRow["StatusCode"] = SourceDokladRow["StatusCode"];
                            DokladRow["Vystavitel_ID"] = SourceDokladRow["Vystavitel_ID"];
                            DokladRow["VystavitelFullName"] = SourceDokladRow["VystavitelFullName"];
                            DokladRow["Zpracovatel_ID"] = SourceDokladRow["Zpracovatel_ID"];
                            // When the source value is empty or DBNull (whose ToString is empty),
                            // the home currency symbol from the global settings is used instead.
                            DokladRow["PohledavkaSymbol"] = String.IsNullOrEmpty(SourceDokladRow[StringResources.hic(-1775797057)].ToString()) ? this.BaseApplication.CurrentGlobalniNastaveni.SymbolDomaciMeny : SourceDokladRow[StringResources.hic(-1775797057)].ToString();
                            DokladRow["CelkemBezDph"] = UseNakupniCena ? SourceDokladRow["CelkemBezDph"] : 0;
                            DokladRow["Celkem"] = UseNakupniCena ? SourceDokladRow["Celkem"] : new Decimal(0);
                            DokladRow["SlevaPercent"] = SourceDokladRow["SlevaPercent"];
                            DokladRow["SlevaHodnota"] = SourceDokladRow["SlevaHodnota"];
                            // The state name is resolved from the document kind and the row's
                            // StavType.
                            DokladRow["Stav"] = SettingsContainer.DatabaseSettings.GetStateName(DokladTypeEnum, (ObjRalsalioPopStavTypeEnum)SourceDokladRow["StavType"]);
                            DokladTable.Rows.Add(DokladRow);
                            DokladTable.AcceptChanges();

                            // Builds the ShowPol list: "1" when OnlyCenikove is set, otherwise "1,
                            // 0", giving "ShowPol IN (1, 0)".
                            int ShowPol = 1;
                            string CechaName = ShowPol.ToString();
                            if (!Filter.OnlyCenikove)
                            {
                                CechaName = String.Format("{0}, {1}", CechaName, 0.ToString());
                            }
                            SqlWhere = String.Format("{0}.Doklad_ID = '{1}' AND {0}.ShowPol IN ({2})", PolozkaName, SourceDokladRow["ID"].ToString(), CechaName);
                            // Items are read only for documents added in this pass, so each
                            // document's items are copied once.
                            using (DataTable PolozkaSourceTable = SettingsContainer.DatabaseSettings.GetDataTable(SqlWhere, this.GetConnection(), this.transaction, new object[0]))
                            {
                                foreach (DataRow SourcePolozkaRow in PolozkaSourceTable.Rows)
                                {
                                    DataRow PolozkaRow = PolozkaTable.NewRow();
                                    PolozkaRow["ID"] = Guid.NewGuid();
                                    PolozkaRow["Polozka_ID"] = SourcePolozkaRow["ID"];
                                    PolozkaRow["Nazev"] = SourcePolozkaRow["Nazev"];
                                    PolozkaRow[StringResources.hic(-1775796694)] = SourcePolozkaRow[StringResources.hic(-1775796694)];
                                    PolozkaRow[StringResources.hic(-1775796708)] = SourcePolozkaRow[StringResources.hic(-1775796708)];
                                    PolozkaRow[StringResources.hic(-1775796735)] = SourcePolozkaRow[StringResources.hic(-1775796735)];
                                    PolozkaRow["CenaOsoba"] = UseNakupniCena ? SourcePolozkaRow["CenaOsoba"] : new Decimal(0);
                                    PolozkaRow["VATHodnotaSazba"] = SourcePolozkaRow["VATHodnotaSazba"];
                                    PolozkaRow["CenaJednotka_Mena_Sazba"] = SourcePolozkaRow["CenaJednotka_Mena_Sazba"];
                                    PolozkaRow["CelkemBezDph"] = UseNakupniCena ? SourcePolozkaRow["CelkemBezDph"] : new Decimal(0);
                                    PolozkaRow["CenaJednotka"] = UseNakupniCena ? SourcePolozkaRow["CenaJednotka"] : new Decimal(0);
                                    PolozkaRow["ZbyvaScenoveKm"] = UseNakupniCena ? SourcePolozkaRow["ZbyvaScenoveKm"] : new Decimal(0);
                                    PolozkaRow[StringResources.hic(-1775796583)] = SourcePolozkaRow[StringResources.hic(-1775796583)];
                                    PolozkaRow[StringResources.hic(-1775796600)] = SourcePolozkaRow[StringResources.hic(-1775796600)];
                                    // Document fields are repeated on every item row, so the item
                                    // table can be grouped by document without a join.
                                    PolozkaRow["Cislo"] = DokladRow["Cislo"];
                                    PolozkaRow["StatusCode"] = DokladRow["StatusCode"];
                                    PolozkaRow["Vystavitel_ID"] = DokladRow["Vystavitel_ID"];
                                    PolozkaRow["VystavitelFullName"] = DokladRow["VystavitelFullName"];
                                    PolozkaRow["Zpracovatel_ID"] = DokladRow["Zpracovatel_ID"];
                                    PolozkaRow["Doklad_ID"] = DokladRow["Doklad_ID"];
                                    PolozkaRow["Modul"] = DokladRow["Modul"];
                                    PolozkaRow["Obdobi"] = DokladRow["Obdobi"];
                                    PolozkaRow["PohledavkaSymbol"] = DokladRow["PohledavkaSymbol"];
                                    PolozkaRow["Issued"] = DokladRow["Issued"];

                                    // Taken from the source document row, so it matches the Stav
                                    // written on the Doklad row.
                                    PolozkaRow["Stav"] = SettingsContainer.DatabaseSettings.GetStateName(DokladTypeEnum, (ObjRalsalioPopStavTypeEnum)SourceDokladRow["StavType"]);
                                    PolozkaTable.Rows.Add(PolozkaRow);
                                    PolozkaTable.AcceptChanges();
                                }
                            }
                        }
                    }
                }
            }
        }

        // Reached only when no cancel occurred; the cancel paths hide the window themselves.
        if (pShowProgress)
        {
            this.BaseApplication.HideProgressWindow();
        }

        Result = true;
        return Result;
    }

    #region helping functions
    /// <summary>
    /// Maps the three document modules to their captions; any other module gives an empty string.
    /// </summary>
    private string GetCiloveObdobi(ProgramModuleEnum pModul)
    {
        string Result = String.Empty;

        switch (pModul)
        {
            case ProgramModuleEnum.Poptavky:
                Result = "POPTÁVKY";
                break;
            case ProgramModuleEnum.Nabidky:
                Result = "NABÍDKY";
                break;
            case ProgramModuleEnum.Objednavky:
                Result = "OBJEDNÁVKY";
                break;
        }

        return Result;
    }
    #endregion helping functions

    #endregion reporting

    #endregion public Methods

    #region protected Methods

    #region Initializing and Finalizing
    /// <summary>
    /// The result is always true, whatever the base initialisation does.
    /// </summary>
    protected override bool Initialize(Boolean pCheck)
    {
        bool Result = false;

        base.Initialize(pCheck);

        Result = true;

        return Result;
    }
    #endregion Initializing and Finalizing

    /// <summary>
    /// Adds no checks of its own; the result is the base validation.
    /// </summary>
    protected override bool Validate()
    {
        bool Result = false;

        if (!base.Validate())
        {
            return Result;
        }
        
        Result = true;

        return Result;
    }

    #region Reporting
    /// <summary>
    /// Column names and types must match what LoadReportData writes. Modul is Int32 so the module
    /// enum fits, and Issued is DateTime. Each call replaces ReportDataSet with a new set.
    /// </summary>
    private void InitializeReportDataSet()
    {
        #region Adresa
        this.ReportDataSet = new DataSet();
        DataTable Table = new DataTable("Adresa");
        Table.Columns.Add("ID", typeof(Guid));
        Table.Columns.Add("Adresa_ID", typeof(Guid));
        Table.Columns.Add("Firma", typeof(String));
        Table.Columns.Add("Ulice", typeof(String));
        Table.Columns.Add("Obec", typeof(String));
        Table.Columns.Add("Psc", typeof(String));
        this.ReportDataSet.Tables.Add(Table);
        #endregion Adresa

        #region Doklad
        Table = new DataTable("Doklad");
        Table.Columns.Add("ID", typeof(Guid));
        Table.Columns.Add("Doklad_ID", typeof(Guid));
        Table.Columns.Add("Modul", typeof(Int32));
        Table.Columns.Add("Obdobi", typeof(String));
        Table.Columns.Add("Cislo", typeof(String));
        Table.Columns.Add("Nazev", typeof(String));
        Table.Columns.Add("Issued", typeof(DateTime));
        Table.Columns.Add("StatusCode", typeof(String));
        Table.Columns.Add("Vystavitel_ID", typeof(Guid));
        Table.Columns.Add("VystavitelFullName", typeof(String));
        Table.Columns.Add("Zpracovatel_ID", typeof(Guid));
        Table.Columns.Add("PohledavkaSymbol", typeof(String));
        Table.Columns.Add("CelkemBezDph", typeof(Decimal));
        Table.Columns.Add("Celkem", typeof(Decimal));
        Table.Columns.Add("SlevaPercent", typeof(Decimal));
        Table.Columns.Add("SlevaHodnota", typeof(Decimal));
        Table.Columns.Add("Stav", typeof(String));
        this.ReportDataSet.Tables.Add(Table);
        #endregion Doklad

        #region Polozka
        Table = new DataTable("Polozka");
        Table.Columns.Add("ID", typeof(Guid));
        Table.Columns.Add("Polozka_ID", typeof(Guid));
        Table.Columns.Add("Nazev", typeof(String));
        Table.Columns.Add(StringResources.hic(-1775796694), typeof(String));
        Table.Columns.Add(StringResources.hic(-1775796708), typeof(String));
        Table.Columns.Add(StringResources.hic(-1775796735), typeof(Decimal));
        Table.Columns.Add("CenaOsoba", typeof(Decimal));
        Table.Columns.Add("VATHodnotaSazba", typeof(Decimal));
        Table.Columns.Add("CenaJednotka_Mena_Sazba", typeof(Decimal));
        Table.Columns.Add("CelkemBezDph", typeof(Decimal));
        Table.Columns.Add("CenaJednotka", typeof(Decimal));
        Table.Columns.Add("ZbyvaScenoveKm", typeof(Decimal));
        Table.Columns.Add(StringResources.hic(-1775796583), typeof(Decimal));
        Table.Columns.Add(StringResources.hic(-1775796600), typeof(Decimal));
        Table.Columns.Add("Cislo", typeof(String));
        Table.Columns.Add("StatusCode", typeof(String));
        Table.Columns.Add("Vystavitel_ID", typeof(Guid));
        Table.Columns.Add("VystavitelFullName", typeof(String));
        Table.Columns.Add("Zpracovatel_ID", typeof(Guid));
        Table.Columns.Add("Doklad_ID", typeof(Guid));
        Table.Columns.Add("Modul", typeof(Int32));
        Table.Columns.Add("Obdobi", typeof(String));
        Table.Columns.Add("PohledavkaSymbol", typeof(String));
        Table.Columns.Add("Issued", typeof(DateTime));
        Table.Columns.Add("Stav", typeof(String));
        this.ReportDataSet.Tables.Add(Table);
        #endregion Polozka
    }
    #endregion Reporting

    #region reporting
    /// <summary>
    /// Fills this object from the stored record through LoadObject after the base check passes.
    /// </summary>
    public override bool LoadRecord(Guid pReportDefinition_ID)
    {
        bool Result = false;

        if (!base.LoadRecord(pReportDefinition_ID))
        {
            return Result;
        }

        if (!this.LoadObject(pReportDefinition_ID, this))
        {
            return Result;
        }

        Result = true;

        return Result;
    }

    /// <summary>
    /// The report data is loaded before the base check and the dialog, and true is returned only
    /// when the dialog closes with OK. ReleaseLock runs after the dialog whatever its result, but
    /// not on the early returns before it.
    /// </summary>
    public override bool ShowEditForm()
    {
        bool Result = false;

        if (!this.PrepareReport())
        {
            return Result;
        }

        if (!base.ShowEditForm())
        {
            return Result;
        }

        using (AddressDetailForm DetailForm = new AddressDetailForm())
        {
            // The form gets this object, through which it reaches ReportDataSet.
            DetailForm.BaseObject = this;
            if (DetailForm.ShowDialog() == DialogResult.OK)
            {
                Result = true;
            }
        }
        this.ReleaseLock();

        return Result;
    }
    #endregion reporting
    #endregion protected Methods

    #region private Methods

    #region Initializing and Finalizing
    /// <summary>
    /// Disposes the data set and filter and sets them to null, so a second call skips them; the
    /// base release runs last.
    /// </summary>
    protected override void ReleaseResources(bool pDisposing)
    {
        if (pDisposing)
        {
            if (this.ReportDataSet != null)
            {
                this.ReportDataSet.Dispose();
                this.ReportDataSet = null;
            }

            if (this.Filter != null)
            {
                this.Filter.Dispose();
                this.Filter = null;
            }
        }

        base.ReleaseResources(pDisposing);
    }
    #endregion Initializing and Finalizing
    #endregion private Methods
}
