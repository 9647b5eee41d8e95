/*
 * Wraps one agenda record for the application's edit, create and delete paths. Each path first
 * runs the base-class step of the same name, then loads the record by oid through LoadRecord, and
 * for edit and create opens a LicenceDialog bound to this object. A false result at any step stops
 * the chain, and a load failure shows ErrorMessage through the application before returning false.
 */
using System;
using System.Windows.Forms;
using DevExpress.Xpo;
using valdatra;

sealed class AgendaObjectEditor : BusinessObject
{
    public AgendaObjectEditor(MainApplication application)
    {
        BaseApplication = application;
        // The object is set up as a read-only agenda module. It doesn't check access rights, and
        // Create is the only path here that switches it to editable.
        this.ObjectLocation = DBObjectLocationEnum.Agenda;
        this.ObjectName = BaseLib.clZkratkySys.ObjAgenda_zkr;
        this.ModuleCaption = BaseLib.clZkratkySys.ModAgenda_cap;
        this.HasAccessRights = false;
        Initialize(false);
    }
    public override bool Edit()
    {
        bool functionReturnValue = false;
        if (!base.Edit()) return functionReturnValue;
        functionReturnValue = ShowEditForm();
        return functionReturnValue;
    }
    public override bool Edit(Guid oid)
    {
        bool functionReturnValue = false;
        if (!base.Edit(oid)) return functionReturnValue;
        if (!LoadRecord(oid)) {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return functionReturnValue;
        }
        functionReturnValue = ShowEditForm();
        return functionReturnValue;
    }
    public override bool Create(Guid parent_oid)
    {
        bool functionReturnValue = false;
        if (!base.Create(parent_oid)) return functionReturnValue;
        // The record at parent_oid is loaded before IsNew is set and Initialize(true) runs, so the
        // loaded data is already in place when the object is reinitialised as new.
        if (!LoadRecord(parent_oid)) {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return functionReturnValue;
        }
        IsNew=true;
        Initialize(true);
        functionReturnValue = ShowEditForm();
        return functionReturnValue;
    }
    public override bool LoadRecord(Guid parent_oid)
    {
        bool functionReturnValue = false;
        if (!base.LoadRecord(parent_oid)) return functionReturnValue;
        // Succeeds only when both the base step and LoadObject succeed, and LoadObject gets this
        // instance as its target.
        if (!LoadObject(parent_oid,this)) return functionReturnValue;
        functionReturnValue = true;
        return functionReturnValue;
    }
    public override bool Save()
    {
        bool functionReturnValue = false;
        if (!base.Save()) return functionReturnValue;
        if (!SaveObject(this)) return functionReturnValue;
        functionReturnValue = true;
        return functionReturnValue;
    }
    /// <summary>
    /// Loads the record and deletes it, without showing the dialog.
    /// </summary>
    public override bool Delete(Guid oid, bool p_flag)
    {
        bool functionReturnValue = false;
        if (!base.Delete(oid, p_flag)) return functionReturnValue;
        if (!LoadRecord(oid)) {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return functionReturnValue;
        }
        // Deletion runs only after the load succeeded, and DeleteObject's result is returned
        // unchanged.
        functionReturnValue = DeleteObject(oid, this);
        return functionReturnValue;
    }
    public override bool ShowEditForm()
    {
        bool functionReturnValue = false;
        if (!base.ShowEditForm()) return functionReturnValue;
        using (LicenceDialog frm_d = new LicenceDialog())
        {
            frm_d.BaseObject = this;
            // Only the OK result makes this true; cancelling or closing the dialog leaves the
            // result false.
            if (frm_d.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                functionReturnValue = true;
            }
        }
        // The main form refresh and the lock release run after the dialog closes whatever the
        // outcome, but they are skipped when base.ShowEditForm fails at the start.
        BaseApplication.RefreshMainFormVisualItems();
        ReleaseLock();
        return functionReturnValue;
    }
    public bool EditAsInnerObject()
    {
        // Marks the object as inner and builds its data row from a one-element array holding this
        // instance, then opens the dialog directly, without the base Edit step that Edit runs.
        IsInnerObject=true;
        InnerObjectDataRow = CreateDataRow(new AgendaObjectEditor[] { this });
        bool functionReturnValue = ShowEditForm();
        return functionReturnValue;
    }
    
    protected override bool Initialize(bool p_isnew)
    {
         // The base result is ignored, so this override always reports success.
         base.Initialize(p_isnew);
         return true;
    }
    protected override bool Validate ()
    {
        bool functionReturnValue = false;
        if (!base.Validate ()) return functionReturnValue;
        functionReturnValue = true;
        return functionReturnValue;
    }
    protected override void ReleaseResources (bool p_iszoomevent)
    {
        base.ReleaseResources (p_iszoomevent);
    }
}
