/*
 * Configures a list module over ExportDefinition2 records that belong to one parent object, and
 * opens that list inside an ImportEditForm. The constructor sets the base list's behaviour flags
 * and uses the parent name for access rights, for EntityName and for a pre-filter expression. Open
 * then builds the hosting form, and Dispose releases it.
 */
using valdatra;
using System.Windows.Forms;

internal sealed class AgendaListModule2 : ObjectListForm
{
    private string entityName;

    public AgendaListModule2(MainApplication application, string parentObjectName) {
        this.BaseApplication = application;
        this.ListObjectName = StringResources.GetString(-1775860653);
        this.ListObjectLocation = DBObjectLocationEnum.Agenda;
        this.PersistentObjectType = typeof(ExportDefinition2);
        this.SupportGroupsAndSheets = false;
        this.AllowLegenda = false;
        this.AllowFilter = false;
        this.AllowGlobalFind = true;
        this.AllowMultiselect = true;
        this.ModuleCaption = StringResources.GetString(-1775858416);
        this.HasAccessRights = true;
        this.ParentAccessRightsObjectName = parentObjectName;
        this.EntityName = parentObjectName;
        // The same parent name drives access rights, EntityName and this pre-filter, so all three
        // stay tied to one parent object.
        this.PreFilterExpressionList.Add(string.Format(StringResources.GetString(-1775808498), parentObjectName));
    }

    public string EntityName {
        get {
            return this.entityName;
        }
        set {
            this.entityName = value;
        }
    }

    public bool OpenFilterDialog() {
        // A null owner is passed through to Open, so the result is the same DialogResult.OK check.
        return this.Open(null);
    }

    /// <inheritdoc />
    public override bool Open(Control owner) {
        // If the base Open returns false, the method stops here before any form is created, so the
        // caller gets false without a dialog.
        if (!base.Open(owner)) {
            return false;
        }
        // The form is kept in parentForm so that Dispose can release it. Only a DialogResult.OK
        // from it counts as success.
        this.parentForm = new ImportEditForm();
        return this.ShowObjectForm(this.parentForm as ImportEditForm, owner, this) == DialogResult.OK;
    }

    /// <inheritdoc />
    protected override void SetupPredefinedPreFilters() {
        base.SetupPredefinedPreFilters();
        // This runs after the base setup, so any real-time filter expressions that setup prepared
        // are dropped. This override does not touch the pre-filter list built in the constructor.
        this.RealTimeFilterExpressionList.Clear();
    }

    /// <inheritdoc />
    protected override void LoadGlobalFindFields() {
        base.LoadGlobalFindFields();
    }

    /// <inheritdoc />
    protected override void Dispose(bool disposing) {
        if (disposing && this.parentForm != null) {
            this.parentForm.Dispose();
            this.parentForm = null;
        }
        base.Dispose(disposing);
    }
}
