/*
 * Configures a list module over an Agenda list object, with global find and multiselect on and
 * groups, legend and filter off. Open builds a detail form, shows it through ShowObjectForm and
 * reports whether it closed with OK. Dispose releases that form.
 */
using System.Windows.Forms;
using valdatra;

sealed class ObjectListModule : ObjectListForm
{
    public ObjectListModule(MainApplication baseApplication)
    {
        this.BaseApplication = baseApplication;

        this.ListObjectName = "Agenda.ObjednavkaDokladListy";
        this.ListObjectLocation = DBObjectLocationEnum.Agenda;
        this.PersistentObjectType = typeof(PriceListTemplate);

        this.SupportGroupsAndSheets = false;
        this.AllowLegenda = false;
        this.AllowFilter = false;
        this.AllowGlobalFind = true;
        this.AllowMultiselect = true;

        this.ModuleCaption = "Odběratelské objednávky";
        this.HasAccessRights = false;
    }
    public bool TryEditDefault()
    {
        return this.Open(null);
    }
    public override bool Open(Control parentControl)
    {
        if (!base.Open(parentControl)) return false;

        // A new form is built on each Open. parentForm keeps it so that Dispose can release it.
        parentForm = new PaymentTypeListForm();

        return ShowObjectForm(parentForm as BaseDetailForm, parentControl, this) == DialogResult.OK;
    }
    protected override void SetupPredefinedPreFilters()
    {
        base.SetupPredefinedPreFilters();
        // The base pre-filters are set up first, then the real-time filter list is emptied.
        RealTimeFilterExpressionList.Clear();
    }
    protected override void LoadGlobalFindFields()
    {
        base.LoadGlobalFindFields();
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && parentForm != null) { parentForm.Dispose(); parentForm = null; }

        base.Dispose(disposing);
    }
}
