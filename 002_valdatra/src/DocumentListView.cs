/*
 * Sets up a list window for the attached-documents agenda and shows it inside a column-sorted list
 * form. The constructor fixes the list's name, location and feature flags before any call to Open;
 * Open builds the host form only after the base Open succeeds, and Dispose releases that form.
 */
using System.Windows.Forms;
using valdatra;

internal sealed class DocumentListView : ObjectListForm
{
    public DocumentListView(MainApplication application)
    {
        BaseApplication = application;
        ListObjectName = "AGENDAPRIPOJENEDOKUMENTY";
        ListObjectLocation = DBObjectLocationEnum.Agenda;
        PersistentObjectType = typeof(OrderTemplate);
        SupportGroupsAndSheets = false;
        AllowLegenda = false;
        AllowFilter = false;
        AllowGlobalFind = true;
        AllowMultiselect = true;
        ModuleCaption = ResStrings.srsAgPripoj;
        HasAccessRights = false;
    }

    public bool EditWithoutOwner()
    {
        // Passes a null owner through Open to ShowObjectForm.
        return Open(null);
    }

    public override bool Open(Control owner)
    {
        if (!base.Open(owner))
        {
            return false;
        }

        parentForm = new ColumnSortedListForm();

        // Returns true only when the shown form ends with OK; any other dialog result gives false.
        return ShowObjectForm(parentForm as ColumnSortedListForm, owner, this) == DialogResult.OK;
    }

    protected override void SetupPredefinedPreFilters()
    {
        base.SetupPredefinedPreFilters();
        // Empties the real-time filter list after the base setup runs.
        RealTimeFilterExpressionList.Clear();
    }

    protected override void LoadGlobalFindFields()
    {
        base.LoadGlobalFindFields();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && parentForm != null)
        {
            parentForm.Dispose();
            parentForm = null;
        }
        base.Dispose(disposing);
    }
}
