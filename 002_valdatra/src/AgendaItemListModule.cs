/*
 * Sets up a list module over NumberingSeries objects in the Agenda location, with global find and
 * multiselect on and filters, legend, groups and sheets off. Open returns false if the base open
 * fails. Otherwise it creates an AgendaListForm, keeps it in parentForm, and returns true only
 * when ShowObjectForm returns DialogResult.OK. RunStandalone opens it with no parent control.
 */
using valdatra;
using System.Windows.Forms;

internal sealed class AgendaItemListModule : ObjectListForm {

    public AgendaItemListModule(MainApplication inputBase) {
        BaseApplication = inputBase;
        ListObjectName = StringResources.hic(-1775863049);
        ListObjectLocation = DBObjectLocationEnum.Agenda;
        PersistentObjectType = typeof(NumberingSeries);
        SupportGroupsAndSheets = false;
        AllowLegenda = false;    
        AllowFilter = false; 
        AllowGlobalFind = true;
        AllowMultiselect = true;
        ModuleCaption = StringResources.hic(-1775868873);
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
        parentForm = new AgendaListForm();
        return (base.ShowObjectForm(parentForm as AgendaListForm, inputParentControl, this) == DialogResult.OK);
    }

    protected override void SetupPredefinedPreFilters() {
        base.SetupPredefinedPreFilters();
        // Clearing after the base setup drops every real-time filter expression the base added.
        RealTimeFilterExpressionList.Clear();
    }

    protected override void LoadGlobalFindFields() {
        base.LoadGlobalFindFields();
        // Removes one name from the list the base call has just filled, so global find skips that
        // field.
        GlobalFindFieldsNames.Remove(StringResources.hic(-1775791131));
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
