/*
 * Wraps a data-link record, named in code as PrevzateDokladyDataLink, in the BusinessObject edit
 * workflow, and carries a DataTable passed in by the caller. Edit, Create and Delete each call the
 * base version first and stop on false. They then load the record by key and either open the
 * dialog or delete. ShowEditForm shows TakenOverDocumentsForm modally with this object as its
 * BaseObject and releases the lock once the dialog closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using valdatra;

internal sealed class ReceivedDocumentsEditor : BusinessObject
{
    private DataTable receivedDocumentsTable;
    /// <summary>
    /// The table and identity fields are all assigned before Initialize(false) runs, so
    /// initialization sees them already set.
    /// </summary>
    public ReceivedDocumentsEditor(MainApplication __baseApplication, DataTable __seznamPrevzatychDokladuTable)
    {
        this.BaseApplication = __baseApplication;
        this.ObjectLocation = DBObjectLocationEnum.Agenda;
        this.ObjectName = "PrevzateDokladyDataLink";
        ModuleCaption = "Pøevzaté doklady";
        this.HasAccessRights = false;
        SeznamPrevzatychDokladuTable = __seznamPrevzatychDokladuTable;
        this.Initialize(false);
    }

    public DataTable SeznamPrevzatychDokladuTable { get { return receivedDocumentsTable; } set { receivedDocumentsTable = value; } }

    public override bool Edit()
    {
        bool functionReturnValue = false;
        if (base.Edit() == false)
            return functionReturnValue;
        functionReturnValue = this.ShowEditForm();
        return functionReturnValue;
    }
    public override bool Edit(Guid __key)
    {
        bool functionReturnValue = false;
        if (base.Edit(__key) == false)
            return functionReturnValue;
        // A load failure is reported to the user here, while LoadRecord itself shows no message.
        if (this.LoadRecord(__key) == false)
        {
            BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return functionReturnValue;
        }
        functionReturnValue = this.ShowEditForm();
        return functionReturnValue;
    }
    /// <summary>
    /// Create loads an existing record by key, marks the object IsNew, and calls Initialize again
    /// with disableEvents true before opening the form.
    /// </summary>
    public override bool Create(Guid __key)
    {
        bool functionReturnValue = false;
        if (base.Create(__key) == false)
            return functionReturnValue;
        if (this.LoadRecord(__key) == false)
        {
            BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return functionReturnValue;
        }

        IsNew = true;
        this.Initialize(true);
        functionReturnValue = this.ShowEditForm();
        return functionReturnValue;
    }
    /// <summary>
    /// Returns true only when both the base check and LoadObject, called with this instance,
    /// succeed.
    /// </summary>
    public override bool LoadRecord(Guid __key)
    {
        bool functionReturnValue = false;
        if (base.LoadRecord(__key) == false)
            return functionReturnValue;
        if (this.LoadObject(__key, this) == false)
            return functionReturnValue;

        functionReturnValue = true;

        return functionReturnValue;
    }
    /// <summary>
    /// Returns true only when base.Save and SaveObject both succeed.
    /// </summary>
    public override bool Save()
    {
        bool functionReturnValue = false;
        if (base.Save() == false)
            return functionReturnValue;
        if (this.SaveObject(this) == false)
            return functionReturnValue;
        functionReturnValue = true;
        return functionReturnValue;
    }
    public override bool Delete(Guid __key, bool __delete)
    {
        bool functionReturnValue = false;

        if (base.Delete(__key, __delete) == false)
            return functionReturnValue;

        // The record is loaded before DeleteObject is called; if loading fails the user sees
        // ErrorMessage and nothing is deleted.
        if (this.LoadRecord(__key) == false)
        {
            BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return functionReturnValue;
        }

        // The result of the delete is the result of DeleteObject.
        functionReturnValue = this.DeleteObject(__key, this);

        return functionReturnValue;
    }
    public override bool ShowEditForm()
    {
        bool functionReturnValue = false;

        if (base.ShowEditForm() == false)
            return functionReturnValue;

        using (TakenOverDocumentsForm __frm = new TakenOverDocumentsForm())
        {
            __frm.BaseObject = this;
            if (__frm.ShowDialog() == DialogResult.OK)
                functionReturnValue = true;
        }

        // The lock is released whether the dialog ended with OK or not, but this line is skipped
        // when the base check fails and the method returns early.
        this.ReleaseLock();

        return functionReturnValue;
    }
    /// <summary>
    /// Always reports success, whatever the base Initialize does.
    /// </summary>
    protected override bool Initialize(bool disableEvents)
    {
        base.Initialize(disableEvents);
        return true;
    }
    protected override bool Validate()
    {

        bool functionReturnValue = false;

        // No checks are added beyond the base validation.
        if (base.Validate() == false)
            return functionReturnValue;

        functionReturnValue = true;
        return functionReturnValue;
    }
    protected override void ReleaseResources(bool disableEvents)
    {
        // Only passes the call through to the base class.
        base.ReleaseResources(disableEvents);
    }
}
