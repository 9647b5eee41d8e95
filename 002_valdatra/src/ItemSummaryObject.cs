/*
 * Sums the items of a commercial document into a DataTable of totals per identifier and shows the
 * table in a currency preview dialog. The constructor builds the empty table. LoadRecord loads the
 * object, clears the table and refills it from CurrentBaseDoklad.Polozky. Each item's identifier
 * list is split on semicolons, and the item's purchase, sale, profit and pre-discount totals are
 * added to one row per identifier. A row is created only when the GetGridLayout database lookup
 * finds the identifier with Zobrazit false.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;
using valdatra;

sealed class ItemSummaryObject : BusinessObject
{
    /// <summary>
    /// Built once by CreateObjectDataTable in the constructor, refilled by LoadRecord, and disposed
    /// in ReleaseResources.
    /// </summary>
    DataTable objectDataTable;
    /// <summary>
    /// Fixes the object to Agenda storage with its name and caption, turns access rights off, and
    /// keeps the document whose items are summed. The table and the list exist before
    /// Initialize(false) runs.
    /// </summary>
    public ItemSummaryObject(MainApplication baseApplication, CommercialDocument baseDoklad)
    {
        this.BaseApplication = baseApplication;
        this.ObjectLocation = DBObjectLocationEnum.Agenda;
        this.ObjectName = "Agenda.-XPObjednavka";
        this.ModuleCaption = "Odběratelská objednávka";
        this.HasAccessRights = false;
        this.CurrentBaseDoklad = baseDoklad;

        this.CreateObjectDataTable();

        this.SelectedZkratky = new List<string>();

        this.Initialize(false);
    }
    public DataTable ObjectDataTable { get { return objectDataTable; } set { objectDataTable = value; } }
    CommercialDocument currentBaseDoklad;
    public CommercialDocument CurrentBaseDoklad { get { return currentBaseDoklad; } set { currentBaseDoklad = value; } }
    bool ignorovatSkrytePolozky;
    /// <summary>
    /// When true, FillObjectDataTable also skips items marked Hidden. It has to be set before
    /// LoadRecord to affect the table.
    /// </summary>
    public bool IgnorovatSkrytePolozky { get { return ignorovatSkrytePolozky; } set { ignorovatSkrytePolozky = value; } }
    bool domaciMenaPreview;
    public bool DomaciMenaPreview { get { return domaciMenaPreview; } set { domaciMenaPreview = value; } }
    List<string> selectedZkratky;
    public List<string> SelectedZkratky { get { return selectedZkratky; } set { selectedZkratky = value; } }
    /// <summary>
    /// Shows the preview without loading a record, so the table holds whatever the last LoadRecord
    /// left in it, or nothing if no load has run.
    /// </summary>
    public override bool Edit()
    {
        bool result = false;
        if (!base.Edit()) return result;

        result = this.ShowEditForm();

        return result;
    }
    public override bool Edit(Guid objectID)
    {
        bool result = false;
        if (!base.Edit(objectID)) return result;

        if (!this.LoadRecord(objectID))
        {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return result;
        }

        result = this.ShowEditForm();

        return result;
    }
    /// <summary>
    /// Loads the record for id first, then marks the object new and reinitialises it before the
    /// preview. A failed load shows the error message and returns false.
    /// </summary>
    public override bool Create(Guid id)
    {
        bool result = false;
        if (!base.Create(id)) return result;

        if (!this.LoadRecord(id))
        {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return result;
        }

        this.IsNew = true;

        this.Initialize(true);

        result = this.ShowEditForm();

        return result;
    }
    /// <summary>
    /// Loading fails if the base load, LoadObject or filling the table fails; the fill itself always
    /// reports success.
    /// </summary>
    public override bool LoadRecord(Guid objectID)
    {
        bool result = false;
        if (!base.LoadRecord(objectID)) return result;

        if (!this.LoadObject(objectID, this)) return result;

        //Naplnění DataTable pro prezentační vrstvu
        ObjectDataTable.Clear();
        if (!this.FillObjectDataTable()) return result;

        result = true;
        return result;
    }
    public override bool Save()
    {
        bool result = false;
        if (!base.Save()) return result;

        if (!SaveObject(this)) return result;
        result = true;
        return result;
    }
    /// <summary>
    /// Deletion first requires the data to load; the outcome of DeleteObject is returned as is.
    /// </summary>
    public override bool Delete(Guid objectID, bool flag)
    {
        bool result = false;
        if (!base.Delete(objectID, flag)) return result;

        if (!this.LoadRecord(objectID))
        {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return result;
        }

        result = DeleteObject(objectID, this);
        return result;
    }
    /// <summary>
    /// Returns true only when the preview closes with OK; ReleaseLock runs after the dialog closes whatever
    /// its result.
    /// </summary>
    public override bool ShowEditForm()
    {
        bool result = false;
        if (!base.ShowEditForm()) return result;

        using (CurrencyPreviewForm previewForm = new CurrencyPreviewForm())
        {
            previewForm.BaseObject = this;
            // Only DialogResult.OK counts, and any other result returns false.
            if (previewForm.ShowDialog() == DialogResult.OK)
            {
                result = true;
            }
        }

        ReleaseLock();

        return result;
    }
    protected override bool Initialize(bool isNew)
    {
        // The base result is ignored, so Initialize always reports success.
        base.Initialize(isNew);

        return true;
    }
    protected override bool Validate()
    {
        bool result = false;
        if (!base.Validate()) return result;

        result = true;
        return result;
    }
    /// <summary>
    /// Each _DM column is filled from the item property of the same name. MernaJednotka and
    /// MernaJednotka2 take the symbols from GetCurrencySymbol(false) and GetCurrencySymbol(true).
    /// </summary>
    void CreateObjectDataTable()
    {
        ObjectDataTable = new DataTable();
        ObjectDataTable.Columns.Add("ID", typeof(Guid));
        ObjectDataTable.Columns.Add("Identifikatory", typeof(string));
        ObjectDataTable.Columns.Add("Nazev", typeof(string));
        ObjectDataTable.Columns.Add("NakupniCenaBDPHCelkem", typeof(decimal));
        ObjectDataTable.Columns.Add("ProdejniCenaBDPHCelkem", typeof(decimal));
        ObjectDataTable.Columns.Add("ProdejniCenaSDPHCelkem", typeof(decimal));
        ObjectDataTable.Columns.Add("ZiskCelkem", typeof(decimal));
        ObjectDataTable.Columns.Add("NakupniCenaBDPHCelkem_DM", typeof(decimal));
        ObjectDataTable.Columns.Add("ProdejniCenaBDPHCelkem_DM", typeof(decimal));
        ObjectDataTable.Columns.Add("ProdejniCenaSDPHCelkem_DM", typeof(decimal));
        ObjectDataTable.Columns.Add("ZiskCelkem_DM", typeof(decimal));
        ObjectDataTable.Columns.Add("MernaJednotka", typeof(string));
        ObjectDataTable.Columns.Add("MernaJednotka2", typeof(string));
        ObjectDataTable.Columns.Add("ProdejniCenaBDPHCelkemPredSlevou", typeof(decimal));
        ObjectDataTable.Columns.Add("ProdejniCenaSDPHCelkemPredSlevou", typeof(decimal));
        ObjectDataTable.Columns.Add("ProdejniCenaBDPHCelkemPredSlevou_DM", typeof(decimal));
        ObjectDataTable.Columns.Add("ProdejniCenaSDPHCelkemPredSlevou_DM", typeof(decimal));
    }
    bool FillObjectDataTable()
    {
        // Holds the row being totalled. Each identifier sets it again before it is used.
        DataRow dataRowItem = null;
        string izsIDItem;
        string currentIdentifikatory;

        // Optional items are always left out; hidden items are left out only when
        // IgnorovatSkrytePolozky is set. Rows are appended to the table, which LoadRecord clears
        // first.
        foreach (OfferItem baseDokladItem in this.CurrentBaseDoklad.Polozky)
        {
            if (baseDokladItem.Volitelna)
                continue;

            if (this.IgnorovatSkrytePolozky && baseDokladItem.Hidden)
                continue;

            if (!string.IsNullOrEmpty(baseDokladItem.Identifikatory))
            {
                // RemoveEmptyEntries drops blanks, so "A;;B;" gives only A and B.
                string[] izsIDs = baseDokladItem.Identifikatory.Split(new string[] { ";" }, System.StringSplitOptions.RemoveEmptyEntries);

                for (int j = 0; j < izsIDs.Length; j++)
                {
                    izsIDItem = izsIDs[j];

                    // Row keys end with a semicolon, so identifier A becomes "A;". This string is
                    // both the row lookup key and the value passed to GetGridLayout.
                    currentIdentifikatory = izsIDItem + ";";

                    // Single quotes are doubled because DataTable.Select reads the filter as an
                    // expression in which a quote ends a string literal. Reusing a found row lets
                    // totals from several items build up in one row.
                    DataRow[] orows = ObjectDataTable.Select(string.Format("Identifikatory = '{0}'", currentIdentifikatory.Replace("'", "''")));
                    if (orows.Length > 0)
                    {
                        dataRowItem = orows[0];
                    }
                    else
                    {
                        string nazev;
                        bool zobrazit;

                        // A row is created only when the lookup finds the identifier and its
                        // Zobrazit is false. Otherwise the identifier is skipped for this item,
                        // and the lookup runs again for any later item with the same identifier.
                        if (!this.GetGridLayout(currentIdentifikatory, out nazev, out zobrazit) || zobrazit)
                            continue;

                        // Every sum starts at zero, so the additions below can cast each cell to
                        // decimal.
                        dataRowItem = ObjectDataTable.NewRow();

                        dataRowItem["ID"] = Guid.NewGuid();
                        dataRowItem["Identifikatory"] = currentIdentifikatory;
                        dataRowItem["Nazev"] = nazev;
                        dataRowItem["NakupniCenaBDPHCelkem"] = 0;
                        dataRowItem["ProdejniCenaBDPHCelkem"] = 0;
                        dataRowItem["ProdejniCenaSDPHCelkem"] = 0;
                        dataRowItem["ZiskCelkem"] = 0;
                        dataRowItem["NakupniCenaBDPHCelkem_DM"] = 0;
                        dataRowItem["ProdejniCenaBDPHCelkem_DM"] = 0;
                        dataRowItem["ProdejniCenaSDPHCelkem_DM"] = 0;
                        dataRowItem["ZiskCelkem_DM"] = 0;
                        dataRowItem["MernaJednotka"] = this.CurrentBaseDoklad.GetCurrencySymbol(false);
                        dataRowItem["MernaJednotka2"] = this.CurrentBaseDoklad.GetCurrencySymbol(true);
                        dataRowItem["ProdejniCenaBDPHCelkemPredSlevou"] = 0;
                        dataRowItem["ProdejniCenaSDPHCelkemPredSlevou"] = 0;
                        dataRowItem["ProdejniCenaBDPHCelkemPredSlevou_DM"] = 0;
                        dataRowItem["ProdejniCenaSDPHCelkemPredSlevou_DM"] = 0;

                        ObjectDataTable.Rows.Add(dataRowItem);
                    }

                    //Updatování sloupců
                    dataRowItem.BeginEdit();

                    // An item adds its totals to every identifier row it names. An item with
                    // identifiers "A;B" and ProdejniCenaBDPHCelkem 100 raises both the A row and
                    // the B row by 100, so the rows can sum to more than the document total.
                    dataRowItem["NakupniCenaBDPHCelkem"] = (decimal)dataRowItem["NakupniCenaBDPHCelkem"] + baseDokladItem.NakupniCenaBDPHCelkem;
                    dataRowItem["ProdejniCenaBDPHCelkem"] = (decimal)dataRowItem["ProdejniCenaBDPHCelkem"] + baseDokladItem.ProdejniCenaBDPHCelkem;
                    dataRowItem["ProdejniCenaSDPHCelkem"] = (decimal)dataRowItem["ProdejniCenaSDPHCelkem"] + baseDokladItem.ProdejniCenaSDPHCelkem;
                    dataRowItem["ZiskCelkem"] = (decimal)dataRowItem["ZiskCelkem"] + baseDokladItem.ZiskCelkem;
                    dataRowItem["NakupniCenaBDPHCelkem_DM"] = (decimal)dataRowItem["NakupniCenaBDPHCelkem_DM"] + baseDokladItem.NakupniCenaBDPHCelkem_DM;
                    dataRowItem["ProdejniCenaBDPHCelkem_DM"] = (decimal)dataRowItem["ProdejniCenaBDPHCelkem_DM"] + baseDokladItem.ProdejniCenaBDPHCelkem_DM;
                    dataRowItem["ProdejniCenaSDPHCelkem_DM"] = (decimal)dataRowItem["ProdejniCenaSDPHCelkem_DM"] + baseDokladItem.ProdejniCenaSDPHCelkem_DM;
                    dataRowItem["ZiskCelkem_DM"] = (decimal)dataRowItem["ZiskCelkem_DM"] + baseDokladItem.ZiskCelkem_DM;
                    dataRowItem["ProdejniCenaBDPHCelkemPredSlevou"] = (decimal)dataRowItem["ProdejniCenaBDPHCelkemPredSlevou"] + baseDokladItem.ProdejniCenaBDPHCelkemPredSlevou;
                    dataRowItem["ProdejniCenaSDPHCelkemPredSlevou"] = (decimal)dataRowItem["ProdejniCenaSDPHCelkemPredSlevou"] + baseDokladItem.ProdejniCenaSDPHCelkemPredSlevou;
                    dataRowItem["ProdejniCenaBDPHCelkemPredSlevou_DM"] = (decimal)dataRowItem["ProdejniCenaBDPHCelkemPredSlevou_DM"] + baseDokladItem.ProdejniCenaBDPHCelkemPredSlevou_DM;
                    dataRowItem["ProdejniCenaSDPHCelkemPredSlevou_DM"] = (decimal)dataRowItem["ProdejniCenaSDPHCelkemPredSlevou_DM"] + baseDokladItem.ProdejniCenaSDPHCelkemPredSlevou_DM;

                    // AcceptChanges ends the edit and marks the row Unchanged, so the table keeps
                    // no pending changes.
                    dataRowItem.AcceptChanges();
                }
            }
        }

        return true;
    }
    bool GetGridLayout(string currentIdentifikatory, out string nazev, out bool zobrazit)
    {
        object[] param = null;
        bool result = false;
        nazev = string.Empty;
        zobrazit = false;

        string query = "@CurrentIdentifikatory = ";

        // Agenda objects query the agenda connection and others the system connection. The
        // constructor sets Agenda.
        System.Data.SqlClient.SqlConnection primaryConnection = this.ObjectLocation == valdatra.DBObjectLocationEnum.Agenda ? this.BaseApplication.SQLServer.AgendaConnection : this.BaseApplication.SQLServer.SystemConnection;
        SqlTransaction sqlTransaction = null;
        param = new object[] { "@CurrentIdentifikatory", currentIdentifikatory };

        // Only the first returned row is read. An empty result leaves nazev empty and zobrazit
        // false, and the method returns false.
        using (DataTable dt = SettingsContainer.DatabaseSettings.GetDataTable(query, primaryConnection, sqlTransaction, param))
        {
            if (dt.Rows.Count > 0)
            {
                nazev = dt.Rows[0]["Nazev"].ToString();
                zobrazit = (bool)dt.Rows[0]["Zobrazit"];
                result = true;
            }
        }
        return result;
    }
    protected override void ReleaseResources(bool disposing)
    {
        if (disposing)
        {
            // Nulling after clearing lets a later call see that the list and table are already
            // released.
            if (SelectedZkratky != null)
            {
                SelectedZkratky.Clear();
                SelectedZkratky = null;
            }
            if (ObjectDataTable != null)
            {
                ObjectDataTable.Clear();
                ObjectDataTable.Dispose();
                ObjectDataTable = null;
            }
        }
        base.ReleaseResources(disposing);
    }
}
