/*
 * Builds a three-table DataSet for a price list card, with partner, document and item rows
 * gathered from the Poptavky, Nabidky and Objednavky modules, and shows it in a PriceListCardForm
 * dialog. The constructor creates the empty DataSet before calling Initialize. Each entry point
 * (Edit, Create, LoadInnerObject) ends in ShowEditForm, which first runs PromptFilter to load a
 * fresh AgendaObject filter and fill the tables through BuildReport. BuildReport runs up to three
 * passes, one per module: it queries the card's item rows by Cenik_ID, then each item's document,
 * while AddContactRow keeps partner ids unique. The application's shared CancelFlag lets the user
 * stop the build between passes or items.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using PluginContracts;
using System.Windows.Forms;
using valdatra;

/// <summary>
/// The report object.
/// </summary>
internal sealed class PriceListReport : BusinessObject {

    /// <summary>
    /// Creates the report for a price list card.
    /// </summary>
    public PriceListReport(MainApplication application, System.Guid cenikId, string cenikovaKartaPopis, System.Guid currentDokladId) {
        // The application must be set first, because the later steps read BaseApplication for
        // strings, the user and the database.
        BaseApplication = application;
        ObjectLocation = valdatra.DBObjectLocationEnum.Agenda;
        ObjectName = StringResources.GetString(-1775884723);
        ModuleCaption = StringResources.GetString(-1775884754);
        // Access rights are switched off for this object; the per-module rights are checked inside
        // BuildReport instead.
        HasAccessRights = false;
        // The three values are stored before CreateReportDataSet and Initialize run, so any base
        // initialization already sees them.
        Cenik_ID = cenikId;
        CenikovaKartaPopis = cenikovaKartaPopis;
        CurrentDoklad_ID = currentDokladId;
        // The DataSet has to exist before any report build, because BuildReport looks up its
        // tables by name and does not create them.
        CreateReportDataSet();
        Initialize(false);
    }

    #region \"Custom Properties\"

    /// <summary>
    /// Identifier of the price list card whose items BuildReport queries, formatted into the item
    /// SQL as a string.
    /// </summary>
    private System.Guid cenikId;

    /// <summary>
    /// Cenik_ID.
    /// </summary>
    public System.Guid Cenik_ID {
        get {
            return cenikId;
        }
        set {
            cenikId = value;
        }
    }

    /// <summary>
    /// Description text passed in by the caller and kept as supplied.
    /// </summary>
    private string cenikovaKartaPopis;

    /// <summary>
    /// CenikovaKartaPopis.
    /// </summary>
    public string CenikovaKartaPopis {
        get {
            return cenikovaKartaPopis;
        }
        set {
            cenikovaKartaPopis = value;
        }
    }

    /// <summary>
    /// Document identifier passed in by the caller and kept as supplied.
    /// </summary>
    private System.Guid currentDokladId;

    /// <summary>
    /// CurrentDoklad_ID.
    /// </summary>
    public System.Guid CurrentDoklad_ID {
        get {
            return currentDokladId;
        }
        set {
            currentDokladId = value;
        }
    }

    /// <summary>
    /// Filter loaded by PromptFilter; its UsePoptavky, UseNabidky and UseObjednavky flags decide
    /// which passes BuildReport runs. It is replaced on each PromptFilter call and disposed in
    /// ReleaseResources.
    /// </summary>
    private AgendaObject filter;

    /// <summary>
    /// Filter.
    /// </summary>
    public AgendaObject Filter {
        get {
            return filter;
        }
        set {
            filter = value;
        }
    }

    /// <summary>
    /// Holds the partner, document and item tables built by CreateReportDataSet; BuildReport
    /// empties and refills them in place, so the same table objects remain valid across rebuilds.
    /// </summary>
    private DataSet reportDataSet;

    /// <summary>
    /// ReportDataSet.
    /// </summary>
    public DataSet ReportDataSet {
        get {
            return reportDataSet;
        }
        set {
            reportDataSet = value;
        }
    }

    #endregion

    #region \"Implementations\"

    /// <summary>
    /// Edit check - parent.
    /// </summary>
    /// <returns>
    /// System.Boolean.
    /// </returns>
    public override bool Edit() {

        // checkign parent method
        bool retVal = false;
        // The base check comes first; on failure no report is built and no dialog is shown.
        if (!base.Edit()) {
            // return failed
            return retVal;
        }

        // load and display report
        retVal = ShowEditForm();

        // The result is true only when the dialog closed with OK.
        return retVal;
    }

    /// <summary>
    /// Edit check by id - parent.
    /// </summary>
    /// <param name="id">
    /// A <see cref="System.Guid"/>
    /// </param>
    /// <returns>
    /// A <see cref="System.Boolean"/>.
    /// bool.
    /// </returns>
    public override bool Edit(System.Guid id) {

        // checkign parent method
        bool retVal = false;
        // Unlike the parameterless Edit, this overload loads the record by id before showing the
        // report and reports a load failure to the user with the base error message.
        if (!base.Edit(id)) {
            // return failed
            return retVal;
        }

        // load object
        if (!LoadRecord(id)) {
            // display error
            base.BaseApplication.ShowErrorMessage(base.ErrorMessage);
            // return failed
            return retVal;
        }

        // load and display report
        retVal = ShowEditForm();

        // False means a failed base check, a failed load, a failed filter or report build, or a
        // dialog closed without OK.
        return retVal;
    }

    /// <summary>
    /// New object - parent.
    /// </summary>
    /// <param name="id">
    /// A <see cref="Guid"/>.
    /// </param>
    public override bool Create(System.Guid id) {

        // check parent new obj
        bool retVal = false;
        // The base create runs before the record is loaded, so any state it prepares is in place
        // when LoadRecord runs.
        if (!base.Create(id)) {
            // return fail
            return retVal;
        }

        // load object
        if (!LoadRecord(id)) {
            // display error
            base.BaseApplication.ShowErrorMessage(base.ErrorMessage);
            // return failed
            return retVal;
        }

        // tag is new
        base.IsNew = true;

        // initialize object
        Initialize(true);

        // load and display report
        retVal = ShowEditForm();

        // As with Edit, the result is the OK state of the report dialog.
        return retVal;
    }

    /// <summary>
    /// Load object by id - parent.
    /// </summary>
    /// <param name="id">
    /// A <see cref="System.Guid"/>.
    /// </param>
    /// <returns>
    /// A <see cref="System.Boolean"/>.
    /// bool.
    /// </returns>
    public override bool LoadRecord(System.Guid id) {

        // checkign parent method
        bool retVal = false;
        // Both the base load and LoadObject must succeed; LoadObject receives this instance as the
        // target to fill.
        if (!base.LoadRecord(id)) {
            // return failed
            return retVal;
        }

        // load data
        if (!this.LoadObject(id, this)) {
            // return failed
            return retVal;
        }

        // return success
        retVal = true;

        // Callers such as Edit(id), Create and Delete show ErrorMessage when this returns false,
        // so failures here are expected to set it.
        return retVal;
    }

    /// <summary>
    /// Create check - parent.
    /// </summary>
    /// <returns>
    /// A <see cref="System.Boolean"/>.
    /// bool.
    /// </returns>
    public override bool Save() {

        // checkign parent method
        bool retVal = false;
        // The base save check gates SaveObject; either failure returns false without further
        // steps.
        if (!base.Save()) {
            // return failed
            return retVal;
        }

        // save data
        if (!SaveObject(this)) {
            // return failed
            return retVal;
        }

        // return success
        retVal = true;

        // True only when both the base check and SaveObject succeeded.
        return retVal;
    }

    /// <summary>
    /// Delete check - parent.
    /// </summary>
    /// <returns>
    /// A <see cref="System.Boolean"/>.
    /// bool.
    /// </returns>
    public override bool Delete(System.Guid id, bool close) {

        // checkign parent method
        bool retVal = false;
        // The record is loaded before deletion, so DeleteObject works on an object filled for that
        // id; a load failure stops the delete and shows the error.
        if (!base.Delete(id, close)) {
            // return failed
            return retVal;
        }

        // load object
        if (!LoadRecord(id)) {
            // display error
            base.BaseApplication.ShowErrorMessage(base.ErrorMessage);
            // return failed
            return retVal;
        }

        // delete data
        retVal = DeleteObject(id, this);

        // The result is whatever DeleteObject returns.
        return retVal;
    }

    /// <summary>
    /// Load and display report - parent.
    /// </summary>
    /// <returns>
    /// A <see cref="System.Boolean"/>.
    /// bool.
    /// </returns>
    public override bool ShowEditForm() {

        // parent
        bool retVal = false;

        // prepare report data 
        if (!PromptFilter()) {
            // return failed
            return retVal;
        }

        // The report data is built before the base form check, so a cancelled or failed build
        // never opens the dialog.
        if (!base.ShowEditForm()) {
            // return failed
            return retVal;
        }

        // The form gets this object as BaseObject, so it reads ReportDataSet from here; the using
        // block disposes the form once the dialog closes.
        using (PriceListCardForm form = new PriceListCardForm()) {
            form.BaseObject = this;
            // Only DialogResult.OK counts as success; any other close yields false.
            if (form.ShowDialog() == DialogResult.OK) {
                // return ok
                retVal = true;
            }
        }

        // release object
        ReleaseLock();

        // ReleaseLock runs after the dialog closes, whatever its result, but the early returns
        // above leave before reaching it.
        return retVal;
    }

    /// <summary>
    /// Marks this object as an inner object and builds its data row from this instance before
    /// running the same show path as Edit.
    /// </summary>
    public bool LoadInnerObject() {

        // load data
        IsInnerObject = true;
        InnerObjectDataRow = this.CreateDataRow(new object[] { this });
        return ShowEditForm();
    }

    /// <summary>
    /// Resets the shared cancel flag, loads a new filter and rebuilds the report with the progress
    /// window shown; each failure shows its own error message and returns false.
    /// </summary>
    public bool PromptFilter() {

        // prepare report data 
        bool retVal = false;

        // cancel flag
        base.BaseApplication.CancelFlag = false;

        // inicializace filtru
        Filter = new AgendaObject(BaseApplication);

        // The filter's own ErrorMessage is shown here, not this object's, because the failure
        // happened inside the filter.
        if (!Filter.LoadAsInner()) {
            // display error
            BaseApplication.ShowErrorMessage(Filter.ErrorMessage);
            // return fail
            return retVal;
        }

        // naplneni datasetu
        if (!BuildReport(true)) {
            // display error
            BaseApplication.ShowErrorMessage(ErrorMessage);
            // return fail
            return retVal;
        }

        // ok
        retVal = true;

        return retVal;
    }

    /// <summary>
    /// Fills the report tables from inquiries, offers and orders.
    /// </summary>
    public bool BuildReport(bool showProgress) {

        // Stays false on every cancel path; it becomes true only after all three passes complete.
        bool retVal = false;

        if (showProgress) {
            BaseApplication.ShowProgressWindow(StringResources.GetString(-1775797473), true);
        }

        // clear report tables
        DataTable partnerTable = ReportDataSet.Tables[StringResources.GetString(-1775797294)];
        // AcceptChanges after Clear drops the removed rows from change tracking, so a rebuild
        // starts from empty, unchanged tables.
        partnerTable.Clear();
        partnerTable.AcceptChanges();
        DataTable documentTable = ReportDataSet.Tables[StringResources.GetString(-1775797305)];
        documentTable.Clear();
        documentTable.AcceptChanges();
        DataTable itemTable = ReportDataSet.Tables[StringResources.GetString(-1775797303)];
        itemTable.Clear();
        itemTable.AcceptChanges();

        // Read once for the whole build; when false, the purchase-related columns below are
        // written as zero instead of copied from the database.
        bool allowPurchasePrice = BaseApplication.CurrentUser.AllowNakupniCena;
        string documentSource = string.Empty;
        string itemSource = string.Empty;
        ProgramModuleEnum module = ProgramModuleEnum.Poptavky;
        string sql = string.Empty;
        string listFilter = string.Empty;
        ObjRalsalioPopDokladTypeEnum documentType = ObjRalsalioPopDokladTypeEnum.Poptavka;

        // Passes 1, 2 and 3 handle Poptavky, Nabidky and Objednavky in that order; a pass whose
        // filter flag is off or whose module access right is None is skipped with continue.
        for (int pass = 1; pass <= 3; pass++) {
            // DoEvents lets the UI process input, including a cancel request, while the build runs
            // on the UI thread.
            Application.DoEvents();

            // cancel
            if (BaseApplication.CancelFlag) {
                // On cancel, the tables keep whatever rows were already added before the stop; the
                // caller shows this ErrorMessage.
                ErrorMessage = StringResources.GetString(-1775797671);
                if (showProgress) {
                    BaseApplication.HideProgressWindow();
                }
                return retVal;
            }

            switch (pass) {
                case 1:
                    if (!Filter.UsePoptavky || BaseApplication.CurrentUser.Poptavka_AR == AccessRightsEnum.None) {
                        // Inside the switch, continue moves to the next pass of the for loop, so
                        // none of the query code below runs for this module.
                        continue;
                    }
                    documentSource = StringResources.GetString(-1775827665);
                    itemSource = StringResources.GetString(-1775797748);
                    module = ProgramModuleEnum.Poptavky;
                    documentType = ObjRalsalioPopDokladTypeEnum.Poptavka;
                    using (AgendaList2 list = new AgendaList2(BaseApplication)) {
                        // The list object is created only to get its filter string and is disposed
                        // at once; the string is appended to each document query of this pass.
                        listFilter = list.BuildFilterString(true);
                    }
                    break;
                case 2:
                    if (!Filter.UseNabidky || BaseApplication.CurrentUser.Nabidka_AR == AccessRightsEnum.None) {
                        continue;
                    }
                    documentSource = StringResources.GetString(-1775827682);
                    itemSource = StringResources.GetString(-1775797530);
                    module = ProgramModuleEnum.Nabidky;
                    documentType = ObjRalsalioPopDokladTypeEnum.Nabidka;
                    using (AgendaListModule3 list = new AgendaListModule3(BaseApplication)) {
                        listFilter = list.BuildFilterString(true);
                    }
                    break;
                case 3:
                    if (!Filter.UseObjednavky || BaseApplication.CurrentUser.Objednavka_AR == AccessRightsEnum.None) {
                        continue;
                    }
                    documentSource = StringResources.GetString(-1775827712);
                    itemSource = StringResources.GetString(-1775797549);
                    module = ProgramModuleEnum.Objednavky;
                    documentType = ObjRalsalioPopDokladTypeEnum.Objednavka;
                    using (OrderSelector list = new OrderSelector(BaseApplication)) {
                        listFilter = list.BuildFilterString(true);
                    }
                    break;
            }

            // items of the price list card
            sql = string.Format(StringResources.GetString(-1775884554), itemSource, Cenik_ID.ToString());
            // Item rows of the card are read from this pass's item source; an empty result simply
            // adds nothing for this module.
            using (DataTable itemRows = SettingsContainer.DatabaseSettings.ExecuteQuery(sql, GetConnection(), transaction, new object[0])) {
                int count = itemRows.Rows.Count;
                int position = 0;
                foreach (DataRow itemRow in itemRows.Rows) {
                    Application.DoEvents();
                    position++;
                    if (showProgress) {
                        // Position and count give the progress text, e.g. the third of 10 item
                        // rows passes 3 and 10.
                        BaseApplication.ShowProgressWindow(string.Format(StringResources.GetString(-1775796847), position, count), true);
                    }

                    // cancel
                    if (BaseApplication.CancelFlag) {
                        ErrorMessage = StringResources.GetString(-1775797671);
                        if (showProgress) {
                            BaseApplication.HideProgressWindow();
                        }
                        return retVal;
                    }

                    // document of the item
                    sql = string.Format(StringResources.GetString(-1775883985), documentSource, itemRow[StringResources.GetString(-1775801950)].ToString());
                    if (!string.IsNullOrEmpty(listFilter)) {
                        sql += string.Format(StringResources.GetString(-1775796832), listFilter);
                    }

                    using (DataTable documentRows = SettingsContainer.DatabaseSettings.ExecuteQuery(sql, GetConnection(), transaction, new object[0])) {
                        if (documentRows.Rows.Count == 0) {
                            // An item whose document is not found or is filtered out adds no rows
                            // to any table.
                            continue;
                        }

                        // Only the first returned document row is used. Each matching item adds
                        // its own document row, so a document shared by several items appears once
                        // per item.
                        DataRow documentRow = documentRows.Rows[0];
                        // Both calls return the partner id (Guid.Empty when the column is null)
                        // and add a partner row only if that id is not yet in the table.
                        Guid customerId = AddContactRow(partnerTable, documentRow, true);
                        Guid supplierId = AddContactRow(partnerTable, documentRow, false);

                        // document row
                        DataRow newDocument = documentTable.NewRow();
                        // Each report row gets a fresh Guid as its own key; the source document
                        // key is copied into a separate column.
                        newDocument[StringResources.GetString(-1775816048)] = Guid.NewGuid();
                        newDocument[StringResources.GetString(-1775797188)] = documentRow[StringResources.GetString(-1775816048)];
                        newDocument[StringResources.GetString(-1775797204)] = module;
                        newDocument[StringResources.GetString(-1775797241)] = GetModuleName(module);
                        newDocument[StringResources.GetString(-1775799406)] = documentRow[StringResources.GetString(-1775799406)];
                        newDocument[StringResources.GetString(-1775796994)] = documentRow[StringResources.GetString(-1775796994)];
                        newDocument[StringResources.GetString(-1775799341)] = documentRow[StringResources.GetString(-1775799341)];
                        newDocument[StringResources.GetString(-1775797022)] = documentRow[StringResources.GetString(-1775797022)];
                        newDocument[StringResources.GetString(-1775826222)] = customerId;
                        newDocument[StringResources.GetString(-1775797028)] = documentRow[StringResources.GetString(-1775797028)];
                        newDocument[StringResources.GetString(-1775826203)] = supplierId;
                        // An empty currency value falls back to the global home currency symbol,
                        // so the column is never left empty.
                        newDocument[StringResources.GetString(-1775797048)] = string.IsNullOrEmpty(documentRow[StringResources.GetString(-1775797057)].ToString())
                            ? BaseApplication.CurrentGlobalniNastaveni.SymbolDomaciMeny
                            : documentRow[StringResources.GetString(-1775797057)].ToString();
                        newDocument[StringResources.GetString(-1775797087)] = allowPurchasePrice ? documentRow[StringResources.GetString(-1775797087)] : 0;
                        newDocument[StringResources.GetString(-1775797090)] = allowPurchasePrice ? documentRow[StringResources.GetString(-1775797090)] : 0m;
                        newDocument[StringResources.GetString(-1775796366)] = documentRow[StringResources.GetString(-1775796366)];
                        newDocument[StringResources.GetString(-1775796381)] = documentRow[StringResources.GetString(-1775796381)];
                        // The state column must hold an int; the cast throws if it is null, and
                        // the text depends on both the document type and that state value.
                        newDocument[StringResources.GetString(-1775796400)] = SettingsContainer.DatabaseSettings.GetStateText(documentType, (ObjRalsalioPopStavTypeEnum)(int)documentRow[StringResources.GetString(-1775796407)]);
                        documentTable.Rows.Add(newDocument);
                        // AcceptChanges after each Add keeps every report row in the unchanged
                        // state.
                        documentTable.AcceptChanges();

                        // item row
                        DataRow newItem = itemTable.NewRow();
                        newItem[StringResources.GetString(-1775816048)] = Guid.NewGuid();
                        // The source item key goes into its own column, while the first column
                        // again gets a fresh Guid.
                        newItem[StringResources.GetString(-1775796675)] = itemRow[StringResources.GetString(-1775816048)];
                        newItem[StringResources.GetString(-1775796994)] = itemRow[StringResources.GetString(-1775796994)];
                        newItem[StringResources.GetString(-1775796694)] = itemRow[StringResources.GetString(-1775796694)];
                        newItem[StringResources.GetString(-1775796708)] = itemRow[StringResources.GetString(-1775796708)];
                        newItem[StringResources.GetString(-1775796735)] = itemRow[StringResources.GetString(-1775796735)];
                        newItem[StringResources.GetString(-1775796493)] = allowPurchasePrice ? itemRow[StringResources.GetString(-1775796493)] : 0m;
                        newItem[StringResources.GetString(-1775796499)] = itemRow[StringResources.GetString(-1775796499)];
                        newItem[StringResources.GetString(-1775796542)] = itemRow[StringResources.GetString(-1775796542)];
                        newItem[StringResources.GetString(-1775797087)] = allowPurchasePrice ? itemRow[StringResources.GetString(-1775797087)] : 0m;
                        newItem[StringResources.GetString(-1775796549)] = allowPurchasePrice ? itemRow[StringResources.GetString(-1775796549)] : 0m;
                        newItem[StringResources.GetString(-1775796586)] = allowPurchasePrice ? itemRow[StringResources.GetString(-1775796586)] : 0m;
                        newItem[StringResources.GetString(-1775796583)] = itemRow[StringResources.GetString(-1775796583)];
                        newItem[StringResources.GetString(-1775796600)] = itemRow[StringResources.GetString(-1775796600)];
                        // The document fields are copied onto each item row from the new document
                        // row, so the item table can be read without joining to the document
                        // table.
                        newItem[StringResources.GetString(-1775799406)] = newDocument[StringResources.GetString(-1775799406)];
                        newItem[StringResources.GetString(-1775797022)] = newDocument[StringResources.GetString(-1775797022)];
                        newItem[StringResources.GetString(-1775826222)] = newDocument[StringResources.GetString(-1775826222)];
                        newItem[StringResources.GetString(-1775797028)] = newDocument[StringResources.GetString(-1775797028)];
                        newItem[StringResources.GetString(-1775826203)] = newDocument[StringResources.GetString(-1775826203)];
                        newItem[StringResources.GetString(-1775797188)] = newDocument[StringResources.GetString(-1775797188)];
                        newItem[StringResources.GetString(-1775797204)] = newDocument[StringResources.GetString(-1775797204)];
                        newItem[StringResources.GetString(-1775797241)] = newDocument[StringResources.GetString(-1775797241)];
                        newItem[StringResources.GetString(-1775797048)] = newDocument[StringResources.GetString(-1775797048)];
                        newItem[StringResources.GetString(-1775799341)] = newDocument[StringResources.GetString(-1775799341)];
                        // The state text is looked up again from the source document row with the
                        // same type and value as the document row above.
                        newItem[StringResources.GetString(-1775796400)] = SettingsContainer.DatabaseSettings.GetStateText(documentType, (ObjRalsalioPopStavTypeEnum)(int)documentRow[StringResources.GetString(-1775796407)]);
                        itemTable.Rows.Add(newItem);
                        itemTable.AcceptChanges();
                    }
                }
            }
        }

        // The progress window is hidden only on the normal end; the cancel paths hide it
        // themselves before returning.
        if (showProgress) {
            BaseApplication.HideProgressWindow();
        }

        // ok
        retVal = true;

        return retVal;
    }

    /// <summary>
    /// Maps each of the three report modules to a display name; any other module gives an empty
    /// string.
    /// </summary>
    private string GetModuleName(ProgramModuleEnum module) {

        string retVal = string.Empty;

        switch (module) {
            case ProgramModuleEnum.Poptavky:
                retVal = StringResources.GetString(-1775804036);
                break;
            case ProgramModuleEnum.Nabidky:
                retVal = StringResources.GetString(-1775804049);
                break;
            case ProgramModuleEnum.Objednavky:
                retVal = StringResources.GetString(-1775804079);
                break;
        }

        return retVal;
    }

    /// <summary>
    /// Reads the customer or supplier partner of a document by using a column-name prefix, adds it
    /// to the partner table once per id, and returns the id for the document row.
    /// </summary>
    private Guid AddContactRow(DataTable partnerTable, DataRow documentRow, bool customer) {

        string prefix = customer ? StringResources.GetString(-1775884268) : StringResources.GetString(-1775884254);

        // A null partner column gives Guid.Empty; otherwise the value's text is parsed as a Guid,
        // which throws if it is not in Guid format.
        Guid partnerId = documentRow[string.Format(StringResources.GetString(-1775884284), prefix)] != DBNull.Value
            ? new Guid(documentRow[string.Format(StringResources.GetString(-1775884284), prefix)].ToString())
            : Guid.Empty;

        DataRow[] found = partnerTable.Select(string.Format(StringResources.GetString(-1775884279), partnerId.ToString()));
        // Duplicates are skipped, so a partner shared by many documents, or by both roles, gets
        // one row.
        if (found.Length == 0) {
            DataRow newRow = partnerTable.NewRow();
            newRow[StringResources.GetString(-1775816048)] = Guid.NewGuid();
            newRow[StringResources.GetString(-1775797655)] = partnerId;
            // Documents with no partner all share one Guid.Empty row that has a fixed resource
            // name and empty text fields.
            if (partnerId == Guid.Empty) {
                newRow[StringResources.GetString(-1775815170)] = StringResources.GetString(-1775884063);
                newRow[StringResources.GetString(-1775819471)] = string.Empty;
                newRow[StringResources.GetString(-1775819483)] = string.Empty;
                newRow[StringResources.GetString(-1775819477)] = string.Empty;
            } else {
                newRow[StringResources.GetString(-1775815170)] = documentRow[string.Format(StringResources.GetString(-1775884134), prefix)].ToString();
                newRow[StringResources.GetString(-1775819471)] = documentRow[string.Format(StringResources.GetString(-1775884150), prefix)].ToString();
                newRow[StringResources.GetString(-1775819483)] = documentRow[string.Format(StringResources.GetString(-1775883398), prefix)].ToString();
                newRow[StringResources.GetString(-1775819477)] = documentRow[string.Format(StringResources.GetString(-1775883412), prefix)].ToString();
            }
            partnerTable.Rows.Add(newRow);
            partnerTable.AcceptChanges();
        }

        // The id is returned even when the row already existed, so the document row always points
        // at a partner row.
        return partnerId;
    }

    #endregion

    #region \"Memory menagement\"

    /// <summary>
    /// The base initialization runs, but this override returns true whatever the base returns.
    /// </summary>
    protected override bool Initialize(bool value) {
        base.Initialize(value);
        return true;
    }

    protected override bool Validate() {

        // check parent obj check 
        bool retVal = false;
        // Validation adds no checks of its own; the result follows the base validation.
        if (!base.Validate()) {
            // return failed
            return retVal;
        }

        // form valid
        retVal = true;
        return retVal;
    }

    /// <summary>
    /// Builds the three empty tables that BuildReport fills; the same resource keys name the
    /// matching columns in several tables, so values copied between rows land in columns of the
    /// same name and type.
    /// </summary>
    private void CreateReportDataSet() {

        ReportDataSet = new DataSet();

        // partners
        DataTable partnerTable = new DataTable(StringResources.GetString(-1775797294));
        partnerTable.Columns.Add(StringResources.GetString(-1775816048), typeof(Guid));
        partnerTable.Columns.Add(StringResources.GetString(-1775797655), typeof(Guid));
        partnerTable.Columns.Add(StringResources.GetString(-1775815170), typeof(string));
        partnerTable.Columns.Add(StringResources.GetString(-1775819471), typeof(string));
        partnerTable.Columns.Add(StringResources.GetString(-1775819483), typeof(string));
        partnerTable.Columns.Add(StringResources.GetString(-1775819477), typeof(string));
        ReportDataSet.Tables.Add(partnerTable);

        // documents
        DataTable documentTable = new DataTable(StringResources.GetString(-1775797305));
        documentTable.Columns.Add(StringResources.GetString(-1775816048), typeof(Guid));
        documentTable.Columns.Add(StringResources.GetString(-1775797188), typeof(Guid));
        // The module column is typed int while the code stores a ProgramModuleEnum value in it.
        documentTable.Columns.Add(StringResources.GetString(-1775797204), typeof(int));
        documentTable.Columns.Add(StringResources.GetString(-1775797241), typeof(string));
        documentTable.Columns.Add(StringResources.GetString(-1775799406), typeof(string));
        documentTable.Columns.Add(StringResources.GetString(-1775796994), typeof(string));
        // Typed DateTime, so the copied source value must be convertible to a date when the row is
        // filled.
        documentTable.Columns.Add(StringResources.GetString(-1775799341), typeof(DateTime));
        documentTable.Columns.Add(StringResources.GetString(-1775797022), typeof(string));
        documentTable.Columns.Add(StringResources.GetString(-1775826222), typeof(Guid));
        documentTable.Columns.Add(StringResources.GetString(-1775797028), typeof(string));
        documentTable.Columns.Add(StringResources.GetString(-1775826203), typeof(Guid));
        documentTable.Columns.Add(StringResources.GetString(-1775797048), typeof(string));
        // Decimal columns that receive zero when the user may not see purchase prices.
        documentTable.Columns.Add(StringResources.GetString(-1775797087), typeof(decimal));
        documentTable.Columns.Add(StringResources.GetString(-1775797090), typeof(decimal));
        documentTable.Columns.Add(StringResources.GetString(-1775796366), typeof(decimal));
        documentTable.Columns.Add(StringResources.GetString(-1775796381), typeof(decimal));
        documentTable.Columns.Add(StringResources.GetString(-1775796400), typeof(string));
        ReportDataSet.Tables.Add(documentTable);

        // items
        DataTable itemTable = new DataTable(StringResources.GetString(-1775797303));
        itemTable.Columns.Add(StringResources.GetString(-1775816048), typeof(Guid));
        itemTable.Columns.Add(StringResources.GetString(-1775796675), typeof(Guid));
        itemTable.Columns.Add(StringResources.GetString(-1775796994), typeof(string));
        itemTable.Columns.Add(StringResources.GetString(-1775796694), typeof(string));
        itemTable.Columns.Add(StringResources.GetString(-1775796708), typeof(string));
        itemTable.Columns.Add(StringResources.GetString(-1775796735), typeof(decimal));
        itemTable.Columns.Add(StringResources.GetString(-1775796493), typeof(decimal));
        itemTable.Columns.Add(StringResources.GetString(-1775796499), typeof(decimal));
        itemTable.Columns.Add(StringResources.GetString(-1775796542), typeof(decimal));
        itemTable.Columns.Add(StringResources.GetString(-1775797087), typeof(decimal));
        itemTable.Columns.Add(StringResources.GetString(-1775796549), typeof(decimal));
        itemTable.Columns.Add(StringResources.GetString(-1775796586), typeof(decimal));
        itemTable.Columns.Add(StringResources.GetString(-1775796583), typeof(decimal));
        itemTable.Columns.Add(StringResources.GetString(-1775796600), typeof(decimal));
        itemTable.Columns.Add(StringResources.GetString(-1775799406), typeof(string));
        itemTable.Columns.Add(StringResources.GetString(-1775797022), typeof(string));
        itemTable.Columns.Add(StringResources.GetString(-1775826222), typeof(Guid));
        itemTable.Columns.Add(StringResources.GetString(-1775797028), typeof(string));
        itemTable.Columns.Add(StringResources.GetString(-1775826203), typeof(Guid));
        itemTable.Columns.Add(StringResources.GetString(-1775797188), typeof(Guid));
        itemTable.Columns.Add(StringResources.GetString(-1775797204), typeof(int));
        itemTable.Columns.Add(StringResources.GetString(-1775797241), typeof(string));
        itemTable.Columns.Add(StringResources.GetString(-1775797048), typeof(string));
        itemTable.Columns.Add(StringResources.GetString(-1775799341), typeof(DateTime));
        itemTable.Columns.Add(StringResources.GetString(-1775796400), typeof(string));
        ReportDataSet.Tables.Add(itemTable);
    }

    /// <summary>
    /// Custom on dispose method.
    /// </summary>
    protected override void ReleaseResources(bool druhe) {

        // Filter and ReportDataSet are disposed and cleared only when druhe is true; the base
        // release runs in both cases.
        if (druhe) {
            // release filter
            if (Filter != null) {
                Filter.Dispose();
                Filter = null;
            }
            // release ReportDataSet
            if (ReportDataSet != null) {
                ReportDataSet.Dispose();
                // After this, BuildReport would fail on the null ReportDataSet, so the object must
                // not be used to rebuild the report once released.
                ReportDataSet = null;
            }
        }

        // parent
        base.ReleaseResources(druhe);
    }

    #endregion
}
