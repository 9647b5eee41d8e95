/*
 * Builds a summary report of sales documents for one entity type and shows it in a modal form.
 * ShowEditForm first runs ApplyFilter, which lets the user edit a new ReportSettings and then
 * calls BuildReportData. BuildReportData assembles SQL from resource fragments, the filter and a
 * module-specific filter string, then sums the query's value columns into one row per grouping key
 * in the full table. It then calls FillSortedRows to copy the top rows into the second table. Both
 * tables live in ReportDataSet, which the constructor creates before anything reads it. Loading,
 * saving and deleting go through the base class's object persistence.
 */
using System;
using System.Data;
using DevExpress.Xpo;
using valdatra;

internal sealed class SalesReport : BusinessObject
{
    /// <summary>
    /// EntityType compares this name against resource strings, and BuildReportData formats it into
    /// the base SQL, so it selects both the module and the source of the query.
    /// </summary>
    private string entityName;
    /// <summary>
    /// Replaced by ApplyFilter on each call and read throughout BuildReportData and FillSortedRows,
    /// so it must be set before either of them runs.
    /// </summary>
    private ReportSettings filter;
    /// <summary>
    /// Holds the full aggregated table and the top-rows table, both created by
    /// InitializeReportDataSet with the same five columns.
    /// </summary>
    private DataSet reportDataSet;

    public SalesReport(MainApplication application, string entityName)
    {
        BaseApplication = application;
        ObjectLocation = DBObjectLocationEnum.Agenda;
        ObjectName = StringResources.hic(-1776056813);
        ModuleCaption = StringResources.hic(-1775971781);
        HasAccessRights = false;
        EntityName = entityName;
        // The data set must exist before Initialize and any report build, because BuildReportData
        // and FillSortedRows fetch their tables from it by name.
        InitializeReportDataSet();
        Initialize(false);
    }

    public string EntityName
    {
        get { return entityName; }
        set { entityName = value; }
    }

    public ReportSettings Filter
    {
        get { return filter; }
        set { filter = value; }
    }
            
    public DataSet ReportDataSet
    {
        get { return reportDataSet; }
        set { reportDataSet = value; }
    }

    /// <summary>
    /// Any name other than the three matched resource strings maps to None; BuildReportData then
    /// adds no module condition and no extra filter string to the query.
    /// </summary>
    public ProgramModuleEnum EntityType
    {
        get
        {
            string name = EntityName;
            if (name == StringResources.hic(-1775827665)) return ProgramModuleEnum.Poptavky;
            if (name == StringResources.hic(-1775827682)) return ProgramModuleEnum.Nabidky;
            if (name == StringResources.hic(-1775827712)) return ProgramModuleEnum.Objednavky;

            return ProgramModuleEnum.None;
        }
    }

    public override bool Edit()
    {
        bool result = false;
        if (!base.Edit()) return result;

        result = ShowEditForm();
        return result;
    }

    public override bool Edit(Guid id)
    {
        bool result = false;
        if (!base.Edit(id)) return result;

        if (!LoadRecord(id))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return result;
        }

        result = ShowEditForm();
        return result;
    }

    public override bool Create(Guid id)
    {
        bool result = false;
        if (!base.Create(id)) return result;

        if (!LoadRecord(id))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return result;
        }

        // IsNew is set before Initialize(true) so the loaded source record is treated as a new
        // one; the result of Initialize is not checked here.
        IsNew = true;
        Initialize(true);
        result = ShowEditForm();
        return result;
    }

    public override bool LoadRecord(Guid id)
    {
        bool result = false;
        if (!base.LoadRecord(id)) return result;

        if (!LoadObject(id, this))
        {
            return result;
        }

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

    public override bool Delete(Guid id, bool detailCardMode)
    {
        bool result = false;
        if (!base.Delete(id, detailCardMode)) return result;

        if (!LoadRecord(id))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return result;
        }

        result = DeleteObject(id, this);
        return result;
    }

    public override bool ShowEditForm()
    {
        bool result = false;
        // The filter dialog comes first: if the user cancels it or the report build fails, false
        // is returned before the form is shown and before ReleaseLock is reached.
        if (!ApplyFilter()) return result;
        if (!base.ShowEditForm()) return result;

        using (SalesReportForm form = new SalesReportForm())
        {
            form.BaseObject = this;
            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                result = true;
            }
        }

        // Runs after the dialog is disposed, whether or not it closed with OK.
        ReleaseLock();
        return result;
    }

    public bool EditInnerObject()
    {
        IsInnerObject = true;
        // IsInnerObject and a one-row InnerObjectDataRow built from this instance are set before
        // ShowEditForm, which then takes the same filter-and-report path as Edit.
        InnerObjectDataRow = this.CreateDataRow(new SalesReport[] { this });
        bool result = ShowEditForm();
        return result;
    }

    public bool ApplyFilter()
    {
        bool result = false;

        // A fresh ReportSettings for the current EntityType is created on every call, so earlier
        // filter choices are not carried over; if EditInner returns false, no data is read.
        Filter = new ReportSettings(BaseApplication, EntityType);
        if (!Filter.EditInner()) return result;

        // The progress window appears only after the filter is accepted and is hidden after a
        // successful build.
        BaseApplication.ShowProgressWindow(StringResources.hic(-1776056821), true);

        if (!BuildReportData())
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return result;
        }

        BaseApplication.HideProgressWindow();
        result = true;
        return result;
    }

    public bool BuildReportData()
    {
        // Clearing and accepting changes first makes a repeated build start from an empty table
        // instead of adding to the previous totals.
        DataTable allDT = ReportDataSet.Tables[StringResources.hic(-1776056658)];
        allDT.Clear();
        allDT.AcceptChanges();

        // The base query is formatted with EntityName, and each fragment below is appended in
        // order to the same statement.
        string sql = string.Format(StringResources.hic(-1776056685), EntityName);
        string addColumn = string.Empty;
        switch (EntityType)
        {
            case ProgramModuleEnum.Poptavky:
                // Each module fills a resource fragment with fixed numbers and takes an extra
                // condition from its own list engine; the engine is disposed as soon as its filter
                // string is read.
                sql += string.Format(StringResources.hic(-1776055822), 10.ToString());
                using (AgendaList2 engine = new AgendaList2(BaseApplication))
                {
                    addColumn = engine.BuildFilterString(true);
                }
                break;
            case ProgramModuleEnum.Nabidky:
                sql += string.Format(StringResources.hic(-1776055822), 3.ToString());
                using (AgendaListModule3 engine = new AgendaListModule3(BaseApplication))
                {
                    addColumn = engine.BuildFilterString(true);
                }
                break;
            case ProgramModuleEnum.Objednavky:
                // The order case fills a three-value fragment, while the other two modules use a
                // one-value fragment.
                sql += string.Format(StringResources.hic(-1776055839), 9.ToString(), 5.ToString(), 6.ToString());
                using (OrderSelector engine = new OrderSelector(BaseApplication))
                {
                    addColumn = engine.BuildFilterString(true);
                }
                break;
        }

        // An empty filter string, or no matching module, adds nothing to the query.
        if (!string.IsNullOrEmpty(addColumn))
        {
            sql += string.Format(StringResources.hic(-1775796832), addColumn);
        }

        if (Filter.UseDatumVystaveni)
        {
            // Both bounds are written with the date format from the database settings rather than
            // the default ToString form.
            sql += string.Format(StringResources.hic(-1776055897), Filter.DatumVystaveniOd.ToString(SettingsContainer.DatabaseSettings.GetSqlDateFormat()), Filter.DatumVystaveniDo.ToString(SettingsContainer.DatabaseSettings.GetSqlDateFormat()));
        }

        // The UseZalohovaFaktura condition applies only to orders, and the UseUhrazeno condition
        // is added only inside it, so UseUhrazeno alone has no effect.
        if (EntityType == ProgramModuleEnum.Objednavky && Filter.UseZalohovaFaktura)
        {
            sql += StringResources.hic(-1776056224);
            if (Filter.UseUhrazeno)
            {
                sql += StringResources.hic(-1776056244);
            }
        }

        if (Filter.UseMena)
        {
            // When UseMena is set but Mena is empty, a separate fragment is appended instead of a
            // comparison with an empty string.
            if (string.IsNullOrEmpty(Filter.Mena))
            {
                sql += StringResources.hic(-1776056279);
            }
            else
            {
                // Doubling each single quote keeps an apostrophe in Mena inside the SQL string
                // literal.
                sql += string.Format(StringResources.hic(-1776056070), Filter.Mena.Replace("'", "''"));
            }
        }

        string projectIDColumn = string.Empty;
        string firmaIDColumn = string.Empty;
        string firmaAdresaIDColumn = string.Empty;
        string idtext = string.Empty;
        string lekceAllText = string.Empty;
        // Here the code picks the grouping key column, the description column and the label for
        // rows with an empty key. The ZakazkyZisk and ZakazkyObratBDPH types ignore
        // AdresaSeskupeniType and use one column as both key and description.
        if (Filter.SestavaType == PrehledovaSestavaTypeEnum.ZakazkyZisk ||
            Filter.SestavaType == PrehledovaSestavaTypeEnum.ZakazkyObratBDPH)
        {
            projectIDColumn = StringResources.hic(-1775965178);
            firmaAdresaIDColumn = StringResources.hic(-1775965178);
            lekceAllText = StringResources.hic(-1776056097);
        }
        else
        {
            switch (Filter.AdresaSeskupeniType)
            {
                case AdresaSeskupeniTypeEnum.ID:
                    projectIDColumn = StringResources.hic(-1775826222);
                    firmaAdresaIDColumn = StringResources.hic(-1775797022);
                    lekceAllText = StringResources.hic(-1776056141);
                    break;
                // ICO and PSC also set firmaIDColumn, which makes each new row's description a
                // formatted pair of two columns instead of a single value.
                case AdresaSeskupeniTypeEnum.ICO:
                    projectIDColumn = StringResources.hic(-1775964747);
                    firmaAdresaIDColumn = StringResources.hic(-1775797022);
                    firmaIDColumn = StringResources.hic(-1775964747);
                    lekceAllText = StringResources.hic(-1776055454);
                    break;
                case AdresaSeskupeniTypeEnum.Nazev:
                    projectIDColumn = StringResources.hic(-1775797022);
                    firmaAdresaIDColumn = StringResources.hic(-1775797022);
                    lekceAllText = StringResources.hic(-1776055477);
                    break;
                case AdresaSeskupeniTypeEnum.PSC:
                    projectIDColumn = StringResources.hic(-1775964686);
                    firmaAdresaIDColumn = StringResources.hic(-1775964686);
                    firmaIDColumn = StringResources.hic(-1775964690);
                    lekceAllText = StringResources.hic(-1776055509);
                    break;
                case AdresaSeskupeniTypeEnum.Misto:
                    projectIDColumn = StringResources.hic(-1775964690);
                    firmaAdresaIDColumn = StringResources.hic(-1775964690);
                    lekceAllText = StringResources.hic(-1776055312);
                    break;
            }
        }

        DataRow thisRow = null;
        DataRow[] rows = null;
        string dokladovaHodnotaColumn = StringResources.hic(-1775796366);
        string dokladovaNakupniCenaColumn = StringResources.hic(-1775797087);
        // The alternate value and purchase-price columns are summed only when a non-empty Mena is
        // filtered and ZobrazovatCiziMenu is off; otherwise the default pair is used.
        if (Filter.UseMena && !string.IsNullOrEmpty(Filter.Mena) && !Filter.ZobrazovatCiziMenu)
        {
            dokladovaHodnotaColumn = StringResources.hic(-1775975800);
            dokladovaNakupniCenaColumn = StringResources.hic(-1775968332);
        }

        // Each query row is folded into the full table under its grouping key.
        using (DataTable data = SettingsContainer.DatabaseSettings.GetDataTable(sql, GetConnection(), transaction, new object[0]))
        {
            foreach (DataRow dr in data.Rows)
            {
                // The resource substring is stripped from the key text, which is then used both to
                // look up an existing row and as the stored key.
                idtext = dr[projectIDColumn].ToString().Replace(StringResources.hic(-1775816299), string.Empty);
                rows = ReportDataSet.Tables[StringResources.hic(-1776056658)].Select(string.Format(StringResources.hic(-1776055338), idtext));
                // A row already holding this key is reused. Otherwise a new row gets a fresh Guid,
                // the key, a description from the first query row seen for that key, and zero
                // totals.
                if (rows.Length > 0)
                {
                    thisRow = rows[0];
                }
                else
                {
                    thisRow = ReportDataSet.Tables[StringResources.hic(-1776056658)].NewRow();
                    thisRow[StringResources.hic(-1775816048)] = Guid.NewGuid();
                    thisRow[StringResources.hic(-1776055357)] = idtext;
                    if (string.IsNullOrEmpty(firmaIDColumn))
                    {
                        thisRow[StringResources.hic(-1776055372)] = dr[firmaAdresaIDColumn].ToString();
                    }
                    else
                    {
                        thisRow[StringResources.hic(-1776055372)] = string.Format(StringResources.hic(-1775791484), dr[firmaAdresaIDColumn].ToString(), dr[firmaIDColumn].ToString());
                    }

                    thisRow[StringResources.hic(-1776055387)] = 0;
                    thisRow[StringResources.hic(-1776055393)] = 0;
                    ReportDataSet.Tables[StringResources.hic(-1776056658)].Rows.Add(thisRow);
                }

                thisRow.BeginEdit();
                // Totals accumulate across query rows that share a key: two rows with key K valued
                // 100 and 250 give one row whose value is 350. Both casts need non-null decimal
                // values in the source columns.
                thisRow[StringResources.hic(-1776055387)] = (decimal)thisRow[StringResources.hic(-1776055387)] + (decimal)dr[dokladovaHodnotaColumn];

                // Without AllowNakupniCena, the purchase-price total stays at its initial zero.
                if (BaseApplication.CurrentUser.AllowNakupniCena)
                {
                    thisRow[StringResources.hic(-1776055393)] = (decimal)thisRow[StringResources.hic(-1776055393)] + (decimal)dr[dokladovaNakupniCenaColumn];
                }

                // Accepting after each edit leaves no pending changes in the table once the loop
                // ends.
                thisRow.AcceptChanges();
            }
        }

        // A second pass rewrites descriptions. Rows with an empty key get the label chosen
        // earlier. For the ZakazkyObratBDPH and ZakazkyZisk types, a non-empty key is parsed as a
        // Guid and its description is read from the database, so that key must be Guid text or the
        // Guid constructor throws.
        foreach (DataRow dr in ReportDataSet.Tables[StringResources.hic(-1776056658)].Rows)
        {
            if (string.IsNullOrEmpty(dr[StringResources.hic(-1776055357)].ToString()))
            {
                dr.BeginEdit();
                dr[StringResources.hic(-1776055372)] = lekceAllText;
                dr.AcceptChanges();
            }
            else if (Filter.SestavaType == PrehledovaSestavaTypeEnum.ZakazkyObratBDPH ||
                Filter.SestavaType == PrehledovaSestavaTypeEnum.ZakazkyZisk)
            {
                dr.BeginEdit();
                dr[StringResources.hic(-1776055372)] = SettingsContainer.DatabaseSettings.GetDescription(GetConnection(), StringResources.hic(-1775827471), StringResources.hic(-1775815170), new Guid(dr[StringResources.hic(-1776055357)].ToString()));
                dr.AcceptChanges();
            }
        }

        // Passing null ranks the whole full table by the filter's sort column.
        FillSortedRows(null);
        return true;
    }

    public void FillSortedRows(DataRow[] rows)
    {
        DataTable top10DT = ReportDataSet.Tables[StringResources.hic(-1776055412)];
        top10DT.Clear();
        top10DT.AcceptChanges();
        // With null rows, the full table is sorted by the formatted SortColumnName expression and
        // imported until TOPCount rows are copied. The check follows the import, so TOPCount 10
        // over 25 rows copies 10, and a TOPCount of zero or less still copies the first row.
        if (rows == null)
        {
            int count = 1;
            foreach (DataRow dr in ReportDataSet.Tables[StringResources.hic(-1776056658)].Select(string.Empty, string.Format(StringResources.hic(-1776055684), Filter.SortColumnName)))
            {
                top10DT.ImportRow(dr);
                if (count >= Filter.TOPCount)
                {
                    break;
                }

                count++;
            }
        }
        else
        {
            // A given array is copied whole and in its own order, with no TOPCount limit;
            // ImportRow fits because both tables share column names and types.
            foreach (DataRow dr in rows)
            {
                top10DT.ImportRow(dr);
            }
        }
    }

    protected override bool Initialize(bool internalNewMode)
    {
        base.Initialize(internalNewMode);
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
    /// Both tables get the same five columns in the same order: a Guid id, the key text, the
    /// description, and the two decimal totals that BuildReportData adds to.
    /// </summary>
    private void InitializeReportDataSet()
    {
        ReportDataSet = new DataSet();

        DataTable vsechnaDT = new DataTable(StringResources.hic(-1776056658));
        vsechnaDT.Columns.Add(StringResources.hic(-1775816048), typeof(Guid));
        vsechnaDT.Columns.Add(StringResources.hic(-1776055357), typeof(string));
        vsechnaDT.Columns.Add(StringResources.hic(-1776055372), typeof(string));
        vsechnaDT.Columns.Add(StringResources.hic(-1776055387), typeof(decimal));
        vsechnaDT.Columns.Add(StringResources.hic(-1776055393), typeof(decimal));
        ReportDataSet.Tables.Add(vsechnaDT);

        DataTable top10DT = new DataTable(StringResources.hic(-1776055412));
        top10DT.Columns.Add(StringResources.hic(-1775816048), typeof(Guid));
        top10DT.Columns.Add(StringResources.hic(-1776055357), typeof(string));
        top10DT.Columns.Add(StringResources.hic(-1776055372), typeof(string));
        top10DT.Columns.Add(StringResources.hic(-1776055387), typeof(decimal));
        top10DT.Columns.Add(StringResources.hic(-1776055393), typeof(decimal));
        ReportDataSet.Tables.Add(top10DT);
    }

    protected override void ReleaseResources(bool disposing)
    {
        // Filter and ReportDataSet are disposed and cleared only on explicit disposal, before the
        // base class releases its own resources.
        if (disposing)
        {
            if (Filter != null)
            {
                Filter.Dispose();
                Filter = null;
            }

            if (ReportDataSet != null)
            {
                ReportDataSet.Dispose();
                ReportDataSet = null;
            }
        }

        base.ReleaseResources(disposing);
    }
}
