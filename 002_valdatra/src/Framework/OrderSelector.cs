using System;
using System.Windows.Forms;
using valdatra;

/// <summary>
/// List module of the orders: the Order records in OrderListForm, with groups and sheets, legend,
/// the order filter (DocumentFilter), global find, user locks and comments. Opened by the main
/// window, and as a picker by the documents and reports.
/// </summary>
internal sealed class OrderSelector : ObjectListForm
{
    public delegate void OpenModuleHandler(ProgramModuleEnum programModule);
    private OpenModuleHandler openModule;

    public OrderSelector(MainApplication baseApplication)
    {
        BaseApplication = baseApplication;

        // The object name by which the automatic jobs and reports know the orders.
        ListObjectName = StringResources.GetString(-1775827712);
        ListObjectLocation = DBObjectLocationEnum.Agenda;

        PersistentObjectType = typeof(Order);

        SupportGroupsAndSheets = true;
        AllowLegenda = true;

        AllowFilter = true;
        Filter = new DocumentFilter(BaseApplication, string.Empty);

        AllowGlobalFind = true;
        AllowMultiselect = true;

        ModuleCaption = StringResources.GetString("OrderSelector_Caption");

        HasAccessRights = true;
        SupportDetails = false;

        SupportsUserLocks = true;
        SupportKomentare = true;
        KomentarCaptionPrefix = StringResources.GetString(-1775971732);
        KomentarCaptionFieldName = "CisloDokladu";

        // An empty list of creators adds no restriction; otherwise only their orders are listed.
        if (!string.IsNullOrEmpty(BaseApplication.CurrentUser.AccessibleCreateUserIDs_Objednavka))
        {
            PreFilterExpressionList.Add(string.Format(StringResources.hic(-1775971512), BaseApplication.CurrentUser.AccessibleCreateUserIDs_Objednavka));
        }
    }

    /// <summary>
    /// Opens another module of the main window (the list form's "open module" command).
    /// </summary>
    public OpenModuleHandler OpenModule
    {
        get { return openModule; }
        set { openModule = value; }
    }

    /// <summary>
    /// Shows the list as a modal picker; true when the user confirmed a choice.
    /// </summary>
    public bool ShowSelectionDialog()
    {
        return Open(null);
    }

    public bool ShowSelection()
    {
        return ShowSelectionDialog();
    }

    public override bool Open(Control parentControl)
    {
        if (!base.Open(parentControl))
            return false;

        parentForm = new OrderListForm();
        return ShowObjectForm((BaseDetailForm)parentForm, parentControl, this) == DialogResult.OK;
    }

    protected override void SetupPredefinedPreFilters()
    {
        base.SetupPredefinedPreFilters();
        RealTimeFilterExpressionList.Clear();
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
