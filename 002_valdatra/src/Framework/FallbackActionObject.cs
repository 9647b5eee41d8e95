using System;
using System.Windows.Forms;
using valdatra;

/// <summary>
/// List module of the job orders: the JobOrder records in OrderListView, with groups and sheets,
/// legend, the name/comment filter, global find, user locks and comments. Closed job orders are
/// left out until the list's "including closed" button sets VcetneUzavrenychFilter. Opened by the
/// main window, and as a picker by the documents and filters.
/// </summary>
internal sealed class FallbackActionObject : ObjectListForm
{
    public FallbackActionObject(MainApplication baseApplication)
    {
        BaseApplication = baseApplication;

        // The object name by which the automatic jobs and InquiryRecord know the job orders.
        ListObjectName = StringResources.GetString(-1775827471);
        ListObjectLocation = DBObjectLocationEnum.Agenda;

        PersistentObjectType = typeof(JobOrder);

        SupportGroupsAndSheets = true;
        AllowLegenda = true;

        AllowFilter = true;
        Filter = new NameCommentFilter(BaseApplication, string.Empty);

        AllowGlobalFind = true;
        AllowMultiselect = true;

        ModuleCaption = StringResources.GetString("FallbackActionObject_Caption");

        HasAccessRights = true;
        SupportDetails = false;

        SupportsUserLocks = true;
        SupportKomentare = true;
        KomentarCaptionPrefix = StringResources.GetString("FallbackActionObject_CommentPrefix");
        KomentarCaptionFieldName = "Zkratka";
    }

    /// <summary>
    /// When true, closed job orders are listed too.
    /// </summary>
    public bool VcetneUzavrenychFilter { get; set; }

    /// <summary>
    /// Shows the list as a modal picker; true when the user confirmed a choice.
    /// </summary>
    public bool ShowSelection()
    {
        return Open(null);
    }

    public bool OpenForm()
    {
        return ShowSelection();
    }

    public override bool Open(Control parentControl)
    {
        if (!base.Open(parentControl))
            return false;

        parentForm = new OrderListView();
        return ShowObjectForm((BaseDetailForm)parentForm, parentControl, this) == DialogResult.OK;
    }

    protected override void SetupPredefinedPreFilters()
    {
        base.SetupPredefinedPreFilters();
        RealTimeFilterExpressionList.Clear();
        if (!VcetneUzavrenychFilter)
        {
            RealTimeFilterExpressionList.Add(VSR.ActiveFilter_Post_Neuzavrene);
        }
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
