using System;
using System.Windows.Forms;
using DevExpress.Xpo;
using valdatra;

/// <summary>
/// Editor for agenda records that opens each record in a modal dialog.
/// </summary>
sealed class AgendaObjectEditor : BusinessObject
{
    public AgendaObjectEditor(MainApplication application)
    {
        BaseApplication = application;
        // The object is set up as a read-only agenda module. It doesn't check access rights, and
        // CreateNew is the only path here that switches it to editable.
        this.ObjectLocation = DBObjectLocationEnum.Agenda;
        this.ObjectName = BaseLib.clZkratkySys.ObjAgenda_zkr;
        this.ModuleCaption = BaseLib.clZkratkySys.ModAgenda_cap;
        this.HasAccessRights = false;
        ApplyEditable(false);
    }
    public override bool CanEdit()
    {
        bool functionReturnValue = false;
        if (!base.CanEdit()) return functionReturnValue;
        functionReturnValue = MyLoadModuleData();
        return functionReturnValue;
    }
    public override bool CanEdit(Guid oid)
    {
        bool functionReturnValue = false;
        if (!base.CanEdit(oid)) return functionReturnValue;
        // If loading the record's source fails, the user is told and the dialog never opens.
        if (!SetListDataModuleSource(oid)) {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return functionReturnValue;
        }
        functionReturnValue = MyLoadModuleData();
        return functionReturnValue;
    }
    public override bool CreateNew(Guid parent_oid)
    {
        bool functionReturnValue = false;
        if (!base.CreateNew(parent_oid)) return functionReturnValue;
        // The data source is loaded for the parent record before the object is marked new. This
        // way a failed load leaves IsNew and the editable state unchanged.
        if (!SetListDataModuleSource(parent_oid)) {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return functionReturnValue;
        }
        IsNew=true;
        ApplyEditable(true);
        // Returns true only if the user confirmed the dialog with OK.
        functionReturnValue = MyLoadModuleData();
        return functionReturnValue;
    }
    public override bool SetListDataModuleSource(Guid parent_oid)
    {
        bool functionReturnValue = false;
        if (!base.SetListDataModuleSource(parent_oid)) return functionReturnValue;
        if (!LoadModuleDataSourceLocal(parent_oid,this)) return functionReturnValue;
        functionReturnValue = true;
        return functionReturnValue;
    }
    public override bool CanCreate()
    {
        bool functionReturnValue = false;
        if (!base.CanCreate()) return functionReturnValue;
        if (!AddModuleDataFormLocal(this)) return functionReturnValue;
        functionReturnValue = true;
        return functionReturnValue;
    }
    /// <summary>
    /// Unlike the other CanEdit overloads, this one loads the data without showing the dialog.
    /// </summary>
    public override bool CanEdit(Guid oid, bool p_flag)
    {
        bool functionReturnValue = false;
        if (!base.CanEdit(oid, p_flag)) return functionReturnValue;
        if (!SetListDataModuleSource(oid)) {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return functionReturnValue;
        }
        functionReturnValue = LoadModuleDataLocal(oid, this);
        return functionReturnValue;
    }
    /// <summary>
    /// Returns true only when the dialog closes with OK. The main window and the view are refreshed
    /// on cancel as well.
    /// </summary>
    public override bool MyLoadModuleData()
    {
        bool functionReturnValue = false;
        if (!base.MyLoadModuleData()) return functionReturnValue;
        using (LicenceDialog frm_d = new LicenceDialog())
        {
            frm_d.BaseObject = this;
            if (frm_d.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                functionReturnValue = true;
            }
        }
        // This runs after the dialog is disposed, so the refresh sees whatever the dialog changed.
        BaseApplication.RefreshMainFormVisualItems();
        MyRefreshView();
        return functionReturnValue;
    }
    public bool EditAsInnerObject()
    {
        // The inner-object flag and the focused row must be set before the dialog opens, because
        // the dialog reads them through BaseObject.
        IsInnerObject=true;
        InnerObjectDataRow = GetFocusedDataRow(new AgendaObjectEditor[] { this });
        bool functionReturnValue = MyLoadModuleData();
        return functionReturnValue;
    }
    
    protected override bool ApplyEditable(bool p_isnew)
    {
         base.ApplyEditable(p_isnew);
         return true;
    }
    protected override bool ValidateState ()
    {
        bool functionReturnValue = false;
        if (!base.ValidateState ()) return functionReturnValue;
        functionReturnValue = true;
        return functionReturnValue;
    }
    protected override void RefreshView (bool p_iszoomevent)
    {
        base.RefreshView (p_iszoomevent);
    }
}
