/*
 * Sets up a multi-select list window over Inquiry records kept in the agenda location, with
 * filtering, global find, groups, legend, user locks and comments. When the current user's list of
 * accessible creator IDs is non-empty, that list narrows the rows. Open runs the base open first,
 * then creates and shows an OfferListForm, and reports success only when that form closes with OK.
 * Dispose releases the form it created.
 */
using System.Windows.Forms;

internal sealed class AgendaList2 : ObjectListForm
{
    public AgendaList2(MainApplication BaseApplication)
    {
        this.BaseApplication = BaseApplication;
        ListObjectName = "ModulPoznamkaFirmy";
        ListObjectLocation = valdatra.DBObjectLocationEnum.Agenda;
        PersistentObjectType = typeof(Inquiry);
        SupportGroupsAndSheets = true;
        AllowLegenda = true;
        AllowFilter = true;
        Filter = new ObjectFilterSettings(BaseApplication, string.Empty);
        AllowGlobalFind = true;
        AllowMultiselect = true;
        ModuleCaption = "Poznámky";
        HasAccessRights = true;
        SupportDetails = false;
        SupportsUserLocks = true;
        SupportKomentare = true;
        KomentarCaptionPrefix = "Poznámka ke mali";
        KomentarCaptionFieldName = "Nadpis";
        // The pre-filter is added only when the user's ID list is non-empty; a null or empty list
        // adds no restriction here.
        if (!string.IsNullOrEmpty(BaseApplication.CurrentUser.AccessibleCreateUserIDs_Poptavka)) PreFilterExpressionList.Add(string.Format(StringResources.hic(-1775971512), BaseApplication.CurrentUser.AccessibleCreateUserIDs_Poptavka));
    }

    public delegate void ModuleOpenHandler(valdatra.ProgramModuleEnum programModuleEnumValue);
    ModuleOpenHandler openModule;
    public ModuleOpenHandler OpenModule
    {
        get { return openModule; }
        set { openModule = value; }
    }

    public bool ShowFilter3()
    {
        // Passing null opens the window without a parent control.
        return Open(null);
    }

    public override bool Open(System.Windows.Forms.Control parentControl)
    {
        // If the base open fails, no form is created and false is returned.
        if (!base.Open(parentControl)) return false;
        parentForm = new OfferListForm();
        return ShowObjectForm(parentForm as OfferListForm, parentControl, this) == DialogResult.OK;
    }

    protected override void SetupPredefinedPreFilters()
    {
        base.SetupPredefinedPreFilters();
        // Clears any real-time filter expressions left by the base setup, so only the pre-filters
        // from the base remain.
        RealTimeFilterExpressionList.Clear();
    }

    protected override void LoadGlobalFindFields()
    {
        base.LoadGlobalFindFields();
    }

    protected override void Dispose(bool isDisposeForm)
    {
        // The form is disposed only on the disposing path, and the field is set to null so a
        // second call does not dispose it again.
        if (isDisposeForm == true && parentForm != null)
        {
            parentForm.Dispose();
            parentForm = null;
        }
        base.Dispose(isDisposeForm);
    }
}
