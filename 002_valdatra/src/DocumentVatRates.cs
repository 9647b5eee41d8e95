/*
 * Holds three decimal rates for one record and takes them through the load, create, edit, save and
 * delete cycle of the BusinessObject base, with VatRatesPage as the edit dialog. The edit, load,
 * save and delete overrides call their base version first and return false as soon as it fails.
 * LoadRecord copies the loaded rates into the Old_ properties, so later code can compare edited
 * values with the stored ones. IsUsingDefaultRates compares the current rates with the
 * application's global settings.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

internal sealed class DocumentVatRates : BusinessObject
{
  private decimal mSazbaDPHSnizenaDoklad;
  private decimal mSazbaDPHZakladniDoklad;
  private decimal mSazbaDPHDalsi1Doklad;
  /// <summary>
  /// Snapshot of the three rates as they were last loaded. Edits made through the public rate
  /// setters leave these unchanged.
  /// </summary>
  private decimal mOld_SazbaDPHSnizenaDoklad;
  private decimal mOld_SazbaDPHZakladniDoklad;
  private decimal mOld_SazbaDPHDalsi1Doklad;

  public decimal SazbaDPHSnizenaDoklad
  {
    get
    {
      return this.mSazbaDPHSnizenaDoklad;
    }
    set
    {
      this.mSazbaDPHSnizenaDoklad = value;
    }
  }

  public decimal SazbaDPHZakladniDoklad
  {
    get
    {
      return this.mSazbaDPHZakladniDoklad;
    }
    set
    {
      this.mSazbaDPHZakladniDoklad = value;
    }
  }

  public decimal SazbaDPHDalsi1Doklad
  {
    get
    {
      return this.mSazbaDPHDalsi1Doklad;
    }
    set
    {
      this.mSazbaDPHDalsi1Doklad = value;
    }
  }

  /// <summary>
  /// Has a private setter, so only LoadRecord sets it. It stays at zero until a record is loaded.
  /// </summary>
  public decimal Old_SazbaDPHSnizenaDoklad
  {
    get
    {
      return this.mOld_SazbaDPHSnizenaDoklad;
    }
    private set
    {
      this.mOld_SazbaDPHSnizenaDoklad = value;
    }
  }

  public decimal Old_SazbaDPHZakladniDoklad
  {
    get
    {
      return this.mOld_SazbaDPHZakladniDoklad;
    }
    private set
    {
      this.mOld_SazbaDPHZakladniDoklad = value;
    }
  }

  public decimal Old_SazbaDPHDalsi1Doklad
  {
    get
    {
      return this.mOld_SazbaDPHDalsi1Doklad;
    }
    private set
    {
      this.mOld_SazbaDPHDalsi1Doklad = value;
    }
  }

  /// <summary>
  /// Initializes without taking a lock. Create calls Initialize(true) later, once a record has been
  /// loaded.
  /// </summary>
  public DocumentVatRates(MainApplication pBaseApplication)
  {
    this.BaseApplication = pBaseApplication;
    this.ObjectLocation = valdatra.DBObjectLocationEnum.Agenda;
    this.ObjectName = StringResources.GetString(-1775856348);
    this.ModuleCaption = StringResources.GetString(-1775856358);
    this.HasAccessRights = false;
    this.Initialize(false);
  }

  /// <summary>
  /// Loads nothing, so the dialog opens on whatever state the object already holds.
  /// </summary>
  public override bool Edit()
  {
    bool flag = false;
    if (!base.Edit())
      return flag;
    flag = this.ShowEditForm();
    return flag;
  }

  public override bool Edit(Guid pID)
  {
    bool flag = false;
    if (!base.Edit(pID))
      return flag;
    if (!this.LoadRecord(pID))
    {
      this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
      return flag;
    }
    flag = this.ShowEditForm();
    return flag;
  }

  /// <summary>
  /// If the source record can't be loaded, the error is shown and no dialog opens. IsNew is set
  /// before Initialize(true) runs, so the reinitialization applies to a record flagged as new.
  /// </summary>
  public override bool Create(Guid pID)
  {
    bool flag = false;
    if (!base.Create(pID))
      return flag;
    if (!this.LoadRecord(pID))
    {
      this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
      return flag;
    }
    this.IsNew = true;
    this.Initialize(true);
    flag = this.ShowEditForm();
    return flag;
  }

  /// <summary>
  /// The snapshot is taken only after LoadObject has filled the current rates. Example: the stored
  /// reduced rate is 10; after loading, both properties read 10, and editing the current one to 12
  /// leaves Old_ at 10.
  /// </summary>
  public override bool LoadRecord(Guid pID)
  {
    bool flag = false;
    if (!base.LoadRecord(pID))
      return flag;
    if (!this.LoadObject(pID, this))
      return flag;
    this.Old_SazbaDPHSnizenaDoklad = this.SazbaDPHSnizenaDoklad;
    this.Old_SazbaDPHZakladniDoklad = this.SazbaDPHZakladniDoklad;
    this.Old_SazbaDPHDalsi1Doklad = this.SazbaDPHDalsi1Doklad;
    flag = true;
    return flag;
  }

  public override bool Save()
  {
    bool flag = false;
    if (!base.Save())
      return flag;
    if (!this.SaveObject(this))
      return flag;
    flag = true;
    return flag;
  }

  /// <summary>
  /// The record is loaded before DeleteObject, so a record that can't be loaded shows an error and
  /// nothing is deleted.
  /// </summary>
  public override bool Delete(Guid pID, bool pLockRecord)
  {
    bool flag = false;
    if (!base.Delete(pID, pLockRecord))
      return flag;
    if (!this.LoadRecord(pID))
    {
      this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
      return flag;
    }
    flag = this.DeleteObject(pID, this);
    return flag;
  }

  /// <summary>
  /// The lock is released after the dialog is disposed, whether the user confirmed or cancelled.
  /// Only OK returns true.
  /// </summary>
  public override bool ShowEditForm()
  {
    bool flag = false;
    if (!base.ShowEditForm())
      return flag;
    using (VatRatesPage form = new VatRatesPage())
    {
      form.BaseObject = this;
      if (form.ShowDialog() == DialogResult.OK)
        flag = true;
    }
    this.ReleaseLock();
    return flag;
  }

  /// <summary>
  /// Returns true only when all three rates equal the global ones. Example: document 10, 21, 0
  /// against global 10, 21, 0 gives true. A reduced rate of 12 gives false.
  /// </summary>
  public bool IsUsingDefaultRates()
  {
    bool flag = false;
    if (this.SazbaDPHSnizenaDoklad != this.BaseApplication.CurrentGlobalniNastaveni.SazbaDPHSnizena || this.SazbaDPHZakladniDoklad != this.BaseApplication.CurrentGlobalniNastaveni.SazbaDPHZakladni || this.SazbaDPHDalsi1Doklad != this.BaseApplication.CurrentGlobalniNastaveni.SazbaDPHDalsi1)
      return flag;
    flag = true;
    return flag;
  }

  protected override bool Initialize(bool pAcquireLock)
  {
    base.Initialize(pAcquireLock);
    return true;
  }

  /// <summary>
  /// Adds no checks of its own; the result depends only on the base validation.
  /// </summary>
  protected override bool Validate()
  {
    bool flag = false;
    if (!base.Validate())
      return flag;
    flag = true;
    return flag;
  }

  protected override void ReleaseResources(bool pLooseLockOK)
  {
    base.ReleaseResources(pLooseLockOK);
  }
}
