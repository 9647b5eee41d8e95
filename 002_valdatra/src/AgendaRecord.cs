/*
 * Business object for one Agenda record that adds three plain data fields to the base record
 * lifecycle of edit, copy-create, load, save and delete. Every public override first calls the
 * base implementation and returns false at once if the base does. Only then does it do its own
 * step: load by ID through LoadObject, persist through SaveObject, remove through DeleteObject, or
 * open ObjectEditDialog bound to this instance. Loading by ID comes before the edit form or the
 * delete, and ShowEditForm releases the record lock once the dialog has closed.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using valdatra;

using Data = System.Data;

/// <summary>
/// Business object pro údaj Agenda.
/// </summary>
internal sealed class AgendaRecord : BusinessObject
{
    #region Private Members

    private int _Poradi;
    private int _MaxCount;
    private string _PopisPolozky;

    #endregion Private Members

    #region Constructors

    /// <summary>
    /// Sets the database location, the resource-based object name and caption, and turns off
    /// access-rights checking, then runs Initialize(false) as a record not created from a parent.
    /// </summary>
    public AgendaRecord(MainApplication aApplication)
    {
        BaseApplication = aApplication;
        ObjectLocation = DBObjectLocationEnum.Agenda;
        ObjectName = StringResources.GetString(-1776045511);
        ModuleCaption = StringResources.GetString(-1776045549);
        HasAccessRights = false;
        Initialize(false);
    }

    #endregion Constructors

    #region Public Properties

    /// <summary>
    /// Pořadí údaje.
    /// </summary>
    public int Poradi
    {
        get { return _Poradi; }
        set { _Poradi = value; }
    }

    /// <summary>
    /// Maximální počet opakování údaje.
    /// </summary>
    public int MaxCount
    {
        get { return _MaxCount; }
        set { _MaxCount = value; }
    }

    /// <summary>
    /// Popis položky.
    /// </summary>
    public string PopisPolozky
    {
        get { return _PopisPolozky; }
        set { _PopisPolozky = value; }
    }

    #endregion Public Properties

    #region Public Methods

    #region EditObject()

    /// <summary>
    /// Edits the values this instance already holds; unlike Edit(Guid) it loads nothing before
    /// opening the form.
    /// </summary>
    public override bool Edit()
    {
        bool Result = false;

        Result = base.Edit();
        if (!Result) { return Result; }

        Result = ShowEditForm();

        return Result;
    }

    #endregion EditObject()

    #region EditObjectById(Guid aID)

    public override bool Edit(Guid aID)
    {
        bool Result = false;

        Result = base.Edit(aID);
        if (!Result) { return Result; }

        // A failed load is shown to the user with the ErrorMessage left by the load, and false is
        // returned without opening the form.
        if (!LoadRecord(aID))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return Result;
        }

        Result = ShowEditForm();

        return Result;
    }

    #endregion EditObjectById(Guid aID)

    #region CopyObject(Guid aID)

    /// <summary>
    /// Builds a new record from an existing one: the source is loaded by aID, then the instance is
    /// flagged IsNew and reinitialized with Initialize(true), so the form opens with the loaded
    /// values on a record marked as new.
    /// </summary>
    public override bool Create(Guid aID)
    {
        bool Result = false;

        Result = base.Create(aID);
        if (!Result) { return Result; }

        if (!LoadRecord(aID))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return Result;
        }

        IsNew = true;
        Initialize(true);
        Result = ShowEditForm();

        return Result;
    }

    #endregion CopyObject(Guid aID)

    #region Load(Guid aID)

    public override bool LoadRecord(Guid aID)
    {
        bool Result = false;

        Result = base.LoadRecord(aID);
        if (!Result) { return Result; }

        // LoadObject fills this instance for aID; if it fails, Result is still false from the
        // guard above and is returned as is.
        if (!LoadObject(aID, this)) { return Result; }

        Result = true;

        return Result;
    }

    #endregion Load(Guid aID)

    #region CanCopyObject()

    public override bool Save()
    {
        bool Result = false;

        Result = base.Save();
        if (!Result) { return Result; }

        // Persists this instance through SaveObject; true is returned only when both the base
        // check and the save succeed.
        if (!SaveObject(this)) { return Result; }
        Result = true;

        return Result;
    }

    #endregion CanCopyObject()

    #region EditObjectByIdFlagged(Guid aID, bool IsNewFromParent)

    public override bool Delete(Guid aID, bool IsNewFromParent)
    {
        bool Result = false;

        Result = base.Delete(aID, IsNewFromParent);
        if (!Result) { return Result; }

        // The record is loaded before DeleteObject, so a missing or unreadable record is reported
        // and stops the delete; IsNewFromParent is passed only to the base check.
        if (!LoadRecord(aID))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return Result;
        }

        Result = DeleteObject(aID, this);

        return Result;
    }

    #endregion EditObjectByIdFlagged(Guid aID, bool IsNewFromParent)

    #region ShowEditForm()

    public override bool ShowEditForm()
    {
        bool Result = false;

        Result = base.ShowEditForm();
        if (!Result) { return Result; }

        using (ObjectEditDialog formAgen = new ObjectEditDialog())
        {
            formAgen.BaseObject = this;
            if (formAgen.ShowDialog() == DialogResult.OK)
            {
                Result = true;
            }
        }

        // The lock is released whether the dialog ended with OK or not; only a false
        // base.ShowEditForm skips it, because that path returns before the dialog is created.
        ReleaseLock();
        return Result;
    }

    #endregion ShowEditForm()

    #region InitializeObject(bool IsNewFromParent)

    protected override bool Initialize(bool IsNewFromParent)
    {
        // The base result is not passed on; this override always reports success.
        base.Initialize(IsNewFromParent);
        return true;
    }

    #endregion InitializeObject(bool IsNewFromParent)

    #region MarkInitialized()

    protected override bool Validate()
    {
        bool Result = false;

        // No checks are added here, so the result equals base.Validate().
        Result = base.Validate();
        if (!Result) { return Result; }
        Result = true;
        return Result;
    }

    #endregion MarkInitialized()

    #region ReleaseResources()

    protected override void ReleaseResources(bool IsNewFromParent)
    {
        base.ReleaseResources(IsNewFromParent);
    }

    #endregion ReleaseResources()

    #endregion Protected Methods
}
