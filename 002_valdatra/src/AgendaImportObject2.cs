/*
 * Holds four import option flags as an agenda-level business object and shows them in an
 * ImportDialog. Edit(guid), Create and Delete each run the base check, then load the record by id,
 * and stop with an error message if loading fails. Create also marks the object new and
 * re-initializes it before the dialog. Every path that shows the dialog goes through ShowEditForm,
 * which releases the lock once the dialog closes.
 */
using System;
using System.Windows.Forms;
using valdatra;

internal sealed class AgendaImportObject2 : BusinessObject
{
  /// <summary>
  /// All four option flags start false; nothing in this class reads them, they are only exposed
  /// through the properties below.
  /// </summary>
  private bool importBezVazby = false;
  private bool importovatPolozky = false;
  private bool importovatTextPred = false;
  private bool importovatTextZa = false;

  public AgendaImportObject2(MainApplication Application)
  {
    BaseApplication = Application;
    ObjectLocation = DBObjectLocationEnum.Agenda;
    ObjectName = StringResources.GetString(-1776057692);
    ModuleCaption = StringResources.GetString(-1776057722);
    // Access rights are switched off for this object, and Initialize(false) prepares it as an
    // existing, not new, object.
    HasAccessRights = false;

    Initialize(false);
  }

  public bool ImportBezVazby
  {
    get { return importBezVazby; }
    set { importBezVazby = value; }
  }

  public bool ImportovatPolozky
  {
    get { return importovatPolozky; }
    set { importovatPolozky = value; }
  }

  public bool ImportovatTextPred
  {
    get { return importovatTextPred; }
    set { importovatTextPred = value; }
  }

  public bool ImportovatTextZa
  {
    get { return importovatTextZa; }
    set { importovatTextZa = value; }
  }


  public override bool Edit()
  {
    if (!base.Edit())
      return false;

    bool result = ShowEditForm();

    return result;
  }


  public override bool Edit(Guid guid)
  {
    if (!base.Edit(guid))
      return false;

    if (!LoadRecord(guid))
    {
      BaseApplication.ShowErrorMessage(ErrorMessage);
      return false;
    }

    bool result = ShowEditForm();

    return result;
  }


  public override bool LoadRecord(Guid id)
  {
    bool result = false;

    if (!base.LoadRecord(id))
      return result;

    // LoadObject fills this instance from the record; the result is true only if both the base
    // load and this step succeed.
    if (!LoadObject(id, this))
      return result;

    result = true;
    return result;
  }


  public override bool Create(Guid guid)
  {
    bool result = false;

    if (!base.Create(guid))
      return result;

    if (!LoadRecord(guid))
    {
      BaseApplication.ShowErrorMessage(ErrorMessage);
      return result;
    }

    // IsNew and Initialize(true) come after LoadRecord, so the new-object initialization runs on
    // the loaded state instead of being overwritten by it.
    IsNew = true;
    Initialize(true);
    result = ShowEditForm();

    return result;
  }


  public override bool Save()
  {
    bool result = false;

    if (!base.Save())
      return result;

    if (!SaveObject(this))
      return result;

    result = true;
    return result;
  }


  public override bool Delete(Guid guid, bool mode)
  {
    bool result = false;

    if (!base.Delete(guid, mode))
      return result;

    if (!LoadRecord(guid))
    {
      BaseApplication.ShowErrorMessage(ErrorMessage);
      return result;
    }

    // The record is loaded first, so DeleteObject receives this instance filled with the record's
    // data.
    result = DeleteObject(guid, this);
    return result;
  }


  public override bool ShowEditForm()
  {
    bool result = false;

    if (!base.ShowEditForm())
      return result;

    using (ImportDialog frm = new ImportDialog())
    {
      frm.BaseObject = this;
      if (frm.ShowDialog() == DialogResult.OK)
        result = true;
    }

    // The lock is released whether the dialog returned OK or was cancelled; result is true only
    // for OK.
    ReleaseLock();
    return result;
  }


  public bool ImportFromCurrent()
  {
    IsInnerObject = true;
    // Marks the instance as inner and builds its data row from an array holding only itself, so
    // the dialog edits this in-memory object instead of a loaded record.
    InnerObjectDataRow = CreateDataRow(new AgendaImportObject2[] { this });
    bool result = ShowEditForm();
    return result;
  }

  protected override bool Initialize(bool isNew)
  {
    base.Initialize(isNew);

    return true;
  }


  protected override bool Validate()
  {
    bool result = false;

    if (!base.Validate())
      return result;

    result = true;
    return result;
  }


  protected override void ReleaseResources(bool value)
  {
    base.ReleaseResources(value);
  }
}
