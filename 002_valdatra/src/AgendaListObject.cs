/*
 * Sets up a list module over OfferTemplate objects, with global find and multiselect on, and
 * filtering, legend, groups and access rights off. Open runs the base open first. Only if that
 * succeeds does it build a ReportEmailForm, keep it in parentForm and show it, returning true just
 * for DialogResult.OK. Dispose releases that form.
 */
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Xpo;
using valdatra;

internal sealed class AgendaListObject : ObjectListForm
{
    public bool OpenFilterDialog()
    {
        return Open(null);
    }

    public AgendaListObject(MainApplication nBaseApplication)
    {
        BaseApplication = nBaseApplication;
        ListObjectName = "Agenda";
        ListObjectLocation = valdatra.DBObjectLocationEnum.Agenda;
        PersistentObjectType = typeof(OfferTemplate);

        SupportGroupsAndSheets = false;
        AllowLegenda = false;
        AllowFilter = false;
        AllowGlobalFind = true;
        AllowMultiselect = true;
        ModuleCaption = "Pořezový plán";
        HasAccessRights = false;
    }


    public override bool Open(Control nParentControl)
    {
        if (!base.Open(nParentControl))
            return false;

        parentForm = new ReportEmailForm();
        return ShowObjectForm(parentForm as ReportEmailForm, nParentControl, this) == DialogResult.OK;
    }

    protected override void SetupPredefinedPreFilters()
    {
        base.SetupPredefinedPreFilters();
        // The base prefilters are set up first and the real-time filter list is then emptied, so
        // no real-time filter expression stays in effect here.
        RealTimeFilterExpressionList.Clear();
    }

    protected override void LoadGlobalFindFields()
    {
        base.LoadGlobalFindFields();
    }


    protected override void Dispose(bool nDisposing)
    {
        if (nDisposing && parentForm != null)
        {
            parentForm.Dispose();
            parentForm = null;
        }

        base.Dispose(nDisposing);
    }
}
