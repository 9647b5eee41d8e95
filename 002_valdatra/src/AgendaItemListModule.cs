using valdatra;
using System.Windows.Forms;

/// <summary>
/// List module for the agenda, holding NumberingSeries objects. Grouping and the filter are turned
/// off, while global find and multiselect are on.
/// </summary>
internal sealed class AgendaItemListModule : ObjectListForm {

    public AgendaItemListModule(MainApplication inputBase) {
        BaseApplication = inputBase;
        ListObjectName = kq.hic(-1775863049);
        ListObjectLocation = DBObjectLocationEnum.Agenda;
        PersistentObjectType = typeof(NumberingSeries);
        SupportGroupsAndSheets = false;
        AllowLegenda = false;    
        AllowFilter = false; 
        AllowGlobalFind = true;
        AllowMultiselect = true;
        ModuleCaption = kq.hic(-1775868873);
        HasAccessRights = true;
    }

    /// <summary>
    /// With a null parent control, the list opens as its own top-level window.
    /// </summary>
    public bool RunStandalone() {
        bool result;
        result = __n0cd03b3cdaf061e7b1f5ba2a((Control)null);
        return result;
    }
    

    #region Overridden methods from existing ones

    /// <summary>
    /// parentForm is created only after the base accepts the call. It is disposed in the bool
    /// override.
    /// </summary>
    public override bool __n0cd03b3cdaf061e7b1f5ba2a(Control inputParentControl) {
        if (!base.__n0cd03b3cdaf061e7b1f5ba2a(inputParentControl))
            return false;
        parentForm = new AgendaListForm();
        return (base.ShowObjectForm((BaseDetailForm)(parentForm as AgendaListForm), inputParentControl, this) == DialogResult.OK);
    }

    protected override void __n0cd03b3cdaf061e7b1f5ba2a() {
        base.__n0cd03b3cdaf061e7b1f5ba2a();
        // The real-time filter list is cleared after the base has run, so no filter expressions
        // are applied to this list.
        RealTimeFilterExpressionList.Clear();
    }

    protected override void LoadGlobalFindFields() {
        base.LoadGlobalFindFields();
        // One field name is removed from the global-find fields after the base has loaded them.
        GlobalFindFieldsNames.Remove(kq.hic(-1775791131));
    }

    protected override void __n0cd03b3cdaf061e7b1f5ba2a(bool input) {

        if (input && parentForm != null) {
            parentForm.Dispose();
            parentForm = null;
        }

        base.__n0cd03b3cdaf061e7b1f5ba2a(input);
    }

    #endregion
    
}
