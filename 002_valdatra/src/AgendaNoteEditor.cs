/*
 * Edits one agenda note record: group and sheet IDs, a name capped by LengthField at 100 and memo
 * text. Edit, Create and Delete each run the matching base check first and then LoadRecord, which
 * fills the fields through LoadObject. Edit and Create then open PageDetailForm on this object,
 * and the lock is released once the dialog closes. Create uses a loaded record as the template for
 * a new one.
 */
using System;

using valdatra;

/// <summary>
/// API functions for MemoText
/// </summary>
internal sealed class AgendaNoteEditor : BusinessObject
{
  private Guid _Group_ID;
  private Guid _Sheet_ID;
  private string _Nazev;
  private string _MemoText;
  private bool _ShowNoRTFInfo;

  public AgendaNoteEditor(MainApplication BaseApplication)
    : base()
  {
    this.BaseApplication = BaseApplication;

    this.ObjectLocation = DBObjectLocationEnum.Agenda;
    this.ObjectName = "MemoText";
    this.ModuleCaption = "Poznámka agendy";
    this.HasAccessRights = true;

    // Starts in the non-new state; Create switches to the new state only after the source
    // record has been locked.
    this.Initialize(false);
  }

  #region === Persistent propeties ===

  [Persisted]
  public Guid Group_ID
  {
    get
    {
      return _Group_ID;
    }
    set
    {
      _Group_ID = value;
    }
  }

  [Persisted]
  public Guid Sheet_ID
  {
    get
    {
      return _Sheet_ID;
    }
    set
    {
      _Sheet_ID = value;
    }
  }

  [Persisted]
  [LengthField(100)]
  public string Nazev
  {
    get
    {
      return _Nazev;
    }
    set
    {
      _Nazev = value;
    }
  }

  [LengthField(0)]
  [Persisted]
  public string MemoText
  {
    get
    {
      return _MemoText;
    }
    set
    {
      _MemoText = value;
    }
  }

  /// <summary>
  /// Promena pro zobrazeni upozorneni, ze poznámka agendy neni RTF typu
  /// </summary>
  public bool ShowNoRTFInfo
  {
    get
    {
      return _ShowNoRTFInfo;
    }
    set
    {
      _ShowNoRTFInfo = value;
    }
  }

  #endregion

  #region === Virtual BTN operations ===

  /// <summary>
  /// Unlike Edit(Guid), this overload does not load anything, so the dialog shows whatever values
  /// the object already holds.
  /// </summary>
  public override bool Edit()
  {
    bool ret = false;

    if (!base.Edit())
    {
      return ret;
    }

    ret = ShowEditForm();

    return ret;
  }

  public override bool Edit(Guid ID)
  {
    bool ret = false;

    if (!base.Edit(ID))
    {
      return ret;
    }

    // If the load fails, the error is shown and false is returned without opening the dialog.
    if (!LoadRecord(ID))
    {
      BaseApplication.ShowErrorMessage(this.ErrorMessage);
      return ret;
    }

    ret = ShowEditForm();

    return ret;
  }

  public override bool Create(Guid ID)
  {
    bool ret = false;

    if (!base.Create(ID))
    {
      return ret;
    }

    if (!LoadRecord(ID))
    {
      BaseApplication.ShowErrorMessage(this.ErrorMessage);
      return ret;
    }

    // IsNew is set before Initialize so the dialog saves the loaded values as a new record
    // instead of overwriting the locked source.
    this.IsNew = true;
    this.Initialize(true);
    ret = ShowEditForm();

    return ret;
  }

  /// <summary>
  /// Succeeds only when both the base check and LoadObject succeed; LoadObject writes the stored
  /// values into this instance's persisted properties.
  /// </summary>
  public override bool LoadRecord(Guid ID)
  {
    bool ret = false;

    if (!base.LoadRecord(ID))
    {
      return ret;
    }

    if (!LoadObject(ID, this))
    {
      return ret;
    }

    ret = true;
    return ret;
  }

  public override bool Save()
  {
    bool ret = false;

    if (!base.Save())
    {
      return ret;
    }

    if (!SaveObject(this))
    {
      return ret;
    }

    ret = true;
    return ret;
  }

  /// <summary>
  /// The record is loaded before DeleteObject runs, so an ID that cannot be loaded shows an error
  /// and nothing is deleted.
  /// </summary>
  public override bool Delete(Guid ID, bool takeOver)
  {
    bool ret = false;

    if (!base.Delete(ID, takeOver))
    {
      return ret;
    }

    if (!LoadRecord(ID))
    {
      BaseApplication.ShowErrorMessage(this.ErrorMessage);
      return ret;
    }

    ret = DeleteObject(ID, this);
    return ret;
  }

  #endregion

  #region === Public functions ===

  /// <summary>
  /// Returns true only when the dialog closes with OK.
  /// </summary>
  public override bool ShowEditForm()
  {
    bool ret = false;

    if (!base.ShowEditForm())
    {
      return ret;
    }

    using (PageDetailForm fmMT = new PageDetailForm())
    {
      fmMT.BaseObject = this;
      if (fmMT.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        ret = true;
      }
    }

    // Runs after both OK and cancel. It is skipped only when the base check fails, because that
    // path returns early.
    ReleaseLock();

    return ret;
  }

  #endregion

  #region === Private and protected functions ===

  /// <summary>
  /// Funkce vrati text poznamky MemoText bez RTF formatovani.
  /// </summary>
  public string GetPlainMemoText()
  {
    // Returns the memo text with RTF formatting stripped by the database settings helper. The
    // stored MemoText is left unchanged.
    return SettingsContainer.DatabaseSettings.GetPlainText(this.MemoText);
  }

  protected override bool Initialize(bool takeOver)
  {
    bool ret = false;

    base.Initialize(takeOver);

    ret = true;
    return ret;
  }

  /// <summary>
  /// Nazev is the only required field. Null or empty fails, but a name of only spaces passes. On
  /// failure, ErrorMessage holds the missing field's caption for the caller to show.
  /// </summary>
  protected override bool Validate()
  {
    bool ret = false;

    if (!base.Validate())
    {
      return ret;
    }

    // Povinne polozky
    if (string.IsNullOrEmpty(this.Nazev))
    {
      this.ErrorMessage = "Název poznámky.";
      return ret;
    }
    ret = true;
    return ret;
  }

  protected override void ReleaseResources(bool takeOver)
  {
    base.ReleaseResources(takeOver);
  }

  #endregion
}
