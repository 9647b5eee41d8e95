/*
 * Holds agenda-level sales settings, and three of its flags live in per-user settings under the
 * Agenda location. LoadRecord first loads the object and then reads the flags. Save writes them
 * back only after SaveObject succeeds. Edit, Create and the inner-object entry points all load
 * through LoadRecord and then open SalesSettingsEditor in ShowEditForm, which releases the lock
 * after the dialog closes. Create also marks the loaded record as new and runs Initialize(true)
 * before showing the editor.
 */
using System;
using System.Windows.Forms;


internal sealed class AgendaObject : BusinessObject
{

  // fields

  private bool usePoptavky;
  /// <summary>
  /// LoadRecord overwrites these flags from user settings after LoadObject runs.
  /// </summary>
  private bool useNabidky;
  private bool useObjednavky;


  // constructors

  public AgendaObject(MainApplication application)
  {
    BaseApplication = application;

    //  Filling the relevant variables.
    ObjectLocation = valdatra.DBObjectLocationEnum.Agenda;
    ObjectName = StringResources.hic(-1775883383);
    ModuleCaption = StringResources.hic(-1775883692);
    HasAccessRights = false;
    // The constructor initializes in non-editable mode; only Create calls Initialize(true).
    Initialize(false);
  }


  // properties

  public string ObjectNameForUserSettings
  {
    // Settings are keyed by ObjectName, so changing ObjectName also changes where the three flags
    // are stored.
    get { return ObjectName; }
  }

  public bool UsePoptavky
  {
    get { return usePoptavky; }
    set { usePoptavky = value; }
  }

  public bool UseNabidky
  {
    get { return useNabidky; }
    set { useNabidky = value; }
  }

  public bool UseObjednavky
  {
    get { return useObjednavky; }
    set { useObjednavky = value; }
  }


  // methods

  public override bool Edit()
  {
    // Unlike Edit(Guid), this overload loads nothing and opens the editor on the object's current
    // state.
    if (!base.Edit()) return false;

    // Answering.
    return ShowEditForm();
  }


  public override bool Edit(Guid id)
  {
    if (!base.Edit(id)) return false;

    // The load error is shown to the user here, so callers only see false.
    if (!LoadRecord(id)) { BaseApplication.ShowErrorMessage(ErrorMessage); return false; }

    return ShowEditForm();
  }

  public override bool Create(Guid id)
  {
    if (!base.Create(id)) return false;

    if (!LoadRecord(id)) { BaseApplication.ShowErrorMessage(ErrorMessage); return false; }

    // Filling default settings when new object.
    IsNew = true;
    // IsNew is set after the source record has loaded, so the loaded values are kept when
    // Initialize(true) runs.
    Initialize(true);

    return ShowEditForm();
  }


  public override bool LoadRecord(Guid id)
  {
    if (!base.LoadRecord(id)) return false;
    if (!LoadObject(id, this)) return false;

    // These three keys must match the ones written in Save. Each read passes true as its third
    // argument.
    UsePoptavky = BaseApplication.UserSettings.ReadSetting(ObjectNameForUserSettings, StringResources.hic(-1775802408), true, valdatra.DBObjectLocationEnum.Agenda);
    UseNabidky = BaseApplication.UserSettings.ReadSetting(ObjectNameForUserSettings, StringResources.hic(-1775802442), true, valdatra.DBObjectLocationEnum.Agenda);
    UseObjednavky = BaseApplication.UserSettings.ReadSetting(ObjectNameForUserSettings, StringResources.hic(-1775802457), true, valdatra.DBObjectLocationEnum.Agenda);
    return true;
  }

  public override bool Save()
  {
    if (!base.Save()) return false;

    // The three flags are written only after SaveObject succeeds; the keys match those read during
    // loading.
    if (!SaveObject(this)) return false;

    BaseApplication.UserSettings.WriteUserBool(ObjectNameForUserSettings, StringResources.hic(-1775802408), UsePoptavky, valdatra.DBObjectLocationEnum.Agenda);
    BaseApplication.UserSettings.WriteUserBool(ObjectNameForUserSettings, StringResources.hic(-1775802442), UseNabidky, valdatra.DBObjectLocationEnum.Agenda);
    BaseApplication.UserSettings.WriteUserBool(ObjectNameForUserSettings, StringResources.hic(-1775802457), UseObjednavky, valdatra.DBObjectLocationEnum.Agenda);

    return true;
  }

  public override bool Delete(Guid id, bool undo)
  {
    if (!base.Delete(id, undo)) return false;

    if (!LoadRecord(id)) { BaseApplication.ShowErrorMessage(ErrorMessage); return false; }

    // Deletion is allowed only if the record loads and DeleteObject accepts it.
    return DeleteObject(id, this);
  }

  public override bool ShowEditForm()
  {
    if (!base.ShowEditForm()) return false;

    // dpDialogResult is declared outside the using block so that the result is still available
    // after the editor is disposed.
    AgendaObject dpInternalObj = this;
    DialogResult dpDialogResult;

    // The editor is disposed before ReleaseLock runs, and only DialogResult.OK counts as success.
    using (SalesSettingsEditor body = new SalesSettingsEditor())
    {
      body.BaseObject = dpInternalObj;
      dpDialogResult = body.ShowDialog();
    }

    ReleaseLock();

    return dpDialogResult == DialogResult.OK;
  }

  public bool EditAsInner()
  {
    // Both inner-object entry points mark the object as inner and wrap it in a one-element data
    // row before loading. They load by the current Id, so Id must already be set.
    IsInnerObject = true;
    InnerObjectDataRow = CreateDataRow(new AgendaObject[] { this });

    if (!LoadRecord(Id)) { BaseApplication.ShowErrorMessage(ErrorMessage); return false; }

    return ShowEditForm();
  }

  public bool LoadAsInner()
  {
    IsInnerObject = true;
    InnerObjectDataRow = CreateDataRow(new AgendaObject[] { this });

    // Unlike EditAsInner, a load failure here is not shown to the user.
    if (!LoadRecord(Id)) return false;
    return true;
  }

  protected override bool Initialize(bool editable)
  {
    // The base result is ignored, so Initialize always returns true.
    base.Initialize(editable);

    return true;
  }


  protected override bool Validate()
  {
    // No checks are added beyond those in the base class.
    if (!base.Validate()) return false;

    return true;
  }


  protected override void ReleaseResources(bool busy)
  {
    base.ReleaseResources(busy);
  }

}
