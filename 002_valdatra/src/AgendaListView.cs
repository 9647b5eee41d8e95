/*
 * Configures an ObjectListForm as a multi-select agenda list limited to one entity name, and shows
 * it inside a FilteredListForm. The constructor sets the base-class options and adds a pre-filter
 * built from the entity name. Open creates the host form and reports whether it closed with OK.
 * Dispose releases that form and the selected-ID list before the base cleanup.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using valdatra;

internal sealed class AgendaListView : ObjectListForm
{
    private string entityName;
    private bool useShowAllButton;
    private List<Guid> currentSelectedIDs;

    public AgendaListView(MainApplication BaseApp, string EntityName)
    {
        BaseApplication = BaseApp;
        ListObjectName = StringResources.hic(-1775774131);
        ListObjectLocation = DBObjectLocationEnum.Agenda;
        PersistentObjectType = typeof(Category2);
        SupportGroupsAndSheets = false;
        AllowLegenda = false;
        AllowFilter = false;
        AllowGlobalFind = true;
        AllowMultiselect = true;
        ModuleCaption = StringResources.hic(-1775773454);
        HasAccessRights = true;
        // The same entity name feeds both the access-rights parent and the pre-filter added below,
        // so rights checks and filtering follow one value.
        ParentAccessRightsObjectName = EntityName;
        this.EntityName = EntityName;
        PreFilterExpressionList.Add(string.Format(StringResources.hic(-1775808498), EntityName));
        CurrentSelectedIDs = new List<Guid>();
    }

    public string EntityName
    {
        get { return entityName; }
        set { entityName = value; }
    }

    public bool UseShowAllButton
    {
        get { return useShowAllButton; }
        set { useShowAllButton = value; }
    }

    public List<Guid> CurrentSelectedIDs
    {
        get { return currentSelectedIDs; }
        set { currentSelectedIDs = value; }
    }

    public int MaxFilterSelectedCount
    {
        get { return 100; }
    }

    public bool OpenSelectionDialog()
    {
        return Open(null);
    }

    public override bool Open(Control parent)
    {
        // When base.Open fails, no form is created and false is returned; otherwise the result is
        // true only if ShowObjectForm ends with DialogResult.OK.
        if (!base.Open(parent))
        {
            return false;
        }
        // Each call stores a new FilteredListForm in the inherited parentForm field, which Dispose
        // releases later.
        parentForm = new FilteredListForm();
        return ShowObjectForm(parentForm as FilteredListForm, parent, this) == DialogResult.OK;
    }

    protected override void SetupPredefinedPreFilters()
    {
        base.SetupPredefinedPreFilters();
        // Real-time filters set up by the base are discarded, while the entity pre-filter added in
        // the constructor stays in PreFilterExpressionList.
        RealTimeFilterExpressionList.Clear();
    }

    protected override void LoadGlobalFindFields()
    {
        base.LoadGlobalFindFields();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (parentForm != null)
            {
                parentForm.Dispose();
                parentForm = null;
            }
            if (CurrentSelectedIDs != null)
            {
                CurrentSelectedIDs.Clear();
                CurrentSelectedIDs = null;
            }
        }
        base.Dispose(disposing);
    }
}
