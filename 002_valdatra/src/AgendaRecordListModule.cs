/*
 * Sets up a list module over PriceGroup2 objects in the Agenda location, shown in a plain
 * ListForm, with global find and multiselect on and filters, legend, groups and sheets off. Open
 * succeeds only when the base open succeeds and ShowObjectForm returns DialogResult.OK.
 * RunStandalone opens it without a parent control. The created form stays in parentForm and is
 * disposed with the module.
 */
using valdatra;
using System.Windows.Forms;

internal sealed class AgendaRecordListModule : ObjectListForm {

    public AgendaRecordListModule(MainApplication inputBase) {
        BaseApplication = inputBase;
        ListObjectName = StringResources.hic(-1775881239);
        ListObjectLocation = DBObjectLocationEnum.Agenda;
        PersistentObjectType = typeof(PriceGroup2);
        SupportGroupsAndSheets = false;
        AllowLegenda = false;
        AllowFilter = false;
        AllowGlobalFind = true;
        AllowMultiselect = true;
        ModuleCaption = StringResources.hic(-1775863360);
        HasAccessRights = true;
    }

    public bool RunStandalone() {
        bool result;
        result = Open(null);
        return result;
    }

    #region Overridden methods from existing ones

    public override bool Open(Control inputParentControl) {
        if (!base.Open(inputParentControl))
            return false;
            
        parentForm = new ListForm();
        return (base.ShowObjectForm(parentForm as ListForm, inputParentControl, this) == DialogResult.OK);
    }

    protected override void SetupPredefinedPreFilters() {
        base.SetupPredefinedPreFilters();
        // Clearing after the base call drops every real-time filter expression the base set up.
        RealTimeFilterExpressionList.Clear();
    }

    protected override void LoadGlobalFindFields() {
        base.LoadGlobalFindFields();
    }

    protected override void Dispose(bool input) {

        if (input && parentForm != null) {
            parentForm.Dispose();
            parentForm = null;
        }

        base.Dispose(input);
    }

    #endregion
    
}
