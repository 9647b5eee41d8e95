/*
 * Configures a list module over GdprReason records, with access rights off and no pre-filter, and
 * opens it inside a ListFilterDialog. The constructor sets the base list flags, Open creates and
 * shows the dialog, and Dispose releases it.
 */
using valdatra;
using System.Windows.Forms;

internal sealed class ItemListModule : ObjectListForm
{
    public ItemListModule(MainApplication application) {
        this.BaseApplication = application;
        this.ListObjectName = StringResources.GetString(-1776149189);
        this.ListObjectLocation = DBObjectLocationEnum.Agenda;
        this.PersistentObjectType = typeof(GdprReason);
        this.SupportGroupsAndSheets = false;
        this.AllowLegenda = false;
        this.AllowFilter = false;
        this.AllowGlobalFind = true;
        this.AllowMultiselect = true;
        this.ModuleCaption = StringResources.GetString(-1776148911);
        this.HasAccessRights = false;
    }

    public bool OpenFilterDialog() {
        return this.Open(null);
    }

    /// <inheritdoc />
    public override bool Open(Control owner) {
        // The dialog is created only after a successful base Open. Overall success also needs
        // DialogResult.OK.
        if (!base.Open(owner)) {
            return false;
        }
        this.parentForm = new ListFilterDialog();
        return this.ShowObjectForm(this.parentForm as ListFilterDialog, owner, this) == DialogResult.OK;
    }

    /// <inheritdoc />
    protected override void SetupPredefinedPreFilters() {
        base.SetupPredefinedPreFilters();
        // This runs after the base setup, so any real-time filter expressions from the base are
        // removed.
        this.RealTimeFilterExpressionList.Clear();
    }

    /// <inheritdoc />
    protected override void LoadGlobalFindFields() {
        base.LoadGlobalFindFields();
    }

    /// <inheritdoc />
    protected override void Dispose(bool disposing) {
        // Releases the dialog kept from Open. Setting the field to null makes a second Dispose
        // skip it.
        if (disposing && this.parentForm != null) {
            this.parentForm.Dispose();
            this.parentForm = null;
        }
        base.Dispose(disposing);
    }
}
