/*
 * Holds the fields of one price level entry and drives its edit, create, load, save and delete
 * through the BusinessObject base. Each operation calls its base version first and returns false
 * as soon as that fails. Edit by id and delete load the record first, and a failed load shows the
 * object's ErrorMessage. Create loads the given instance, then marks it new and reinitializes it
 * before opening PriceLevelEditForm, which receives this object as BaseObject. The lock is
 * released after the dialog closes.
 */
#region #using Directives
using System;
using System.Windows.Forms;
#endregion

internal sealed class PriceLevelItem : BusinessObject
{
    private string mZkratka;
    private decimal mProdejniCena;
    private valdatra.CenaTypeEnum mProdejniCenaTyp;
    private string mSymbolMeny;
    private valdatra.CenovaHladinaTypZmenyTypeEnum mTypZmeny;
    private valdatra.CenovaHladinaVychoziCenaTypeEnum mVychoziCena;
    private decimal mHodnotaZmeny;
    private bool mFixni;
    
    public PriceLevelItem( MainApplication app ): base()
    {
        this.BaseApplication        = app;
        this.ObjectLocation         = valdatra.DBObjectLocationEnum.Agenda;
        this.ObjectName             = StringResources.hic(-1775894342);
        this.ModuleCaption          = StringResources.hic(-1775822168);
        this.HasAccessRights        = false;

        // An existing record is assumed here, and Create later calls Initialize(true) once loading
        // is done.
        this.Initialize(false);
    }

    #region Public Properties
    public string Zkratka
    {
        get { return mZkratka; }
        set { mZkratka = value; }
    }

    public decimal ProdejniCena
    {
        get { return mProdejniCena; }
        set { mProdejniCena = value; }
    }

    public valdatra.CenaTypeEnum ProdejniCenaTyp
    {
        get { return mProdejniCenaTyp; }
        set { mProdejniCenaTyp = value; }
    }

    public string SymbolMeny
    {
        get { return mSymbolMeny; }
        set { mSymbolMeny = value; }
    }

    public valdatra.CenovaHladinaTypZmenyTypeEnum TypZmeny
    {
        get { return mTypZmeny; }
        set { mTypZmeny = value; }
    }

    public valdatra.CenovaHladinaVychoziCenaTypeEnum VychoziCena
    {
        get { return mVychoziCena; }
        set { mVychoziCena = value; }
    }

    public decimal HodnotaZmeny
    {
        get { return mHodnotaZmeny; }
        set { mHodnotaZmeny = value; }
    }

    public bool Fixni
    {
        get { return mFixni; }
        set { mFixni = value; }
    }
    #endregion

    public override bool Edit()
    {
        bool result = false;
        if (!base.Edit())
            return result;

        // Without an id nothing is reloaded, so the form opens on the values already held in the
        // fields.
        result = ShowEditForm();

        return result;
    }

    public override bool Edit(Guid idInstance)
    {
        bool result = false;
        if (!base.Edit(idInstance))
            return result;

        // When the load fails, the error is shown and false is returned without opening the form.
        if (!LoadRecord(idInstance))
        {
            BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return result;
        }
        result = ShowEditForm();

        return result;
    }

    public override bool Create(Guid idInstance)
    {
        bool result = false;
        if (!base.Create(idInstance))
            return result;

        if (!LoadRecord(idInstance))
        {
            BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return result;
        }
        // The record is loaded first, then flagged new and initialized with isNew true, so the
        // edit form opens on an object marked as new.
        this.IsNew = true;

        this.Initialize(true);
        result = ShowEditForm();

        return result;
    }

    /// <summary>
    /// Returns true only when both the base load and LoadObject succeed for this instance.
    /// </summary>
    public override bool LoadRecord(Guid idInstance)
    {
        bool result = false;

        if (!base.LoadRecord(idInstance))
            return result;

        // LoadObject receives this instance as the target for the given id, and its failure alone
        // makes the result false.
        if (!LoadObject(idInstance, this))
            return result;

        result = true;
        return result;
    }

    /// <summary>
    /// Saves the record; true only if the base check and SaveObject both pass.
    /// </summary>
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

    /// <summary>
    /// Loads the record and deletes it (DeleteObject); no edit dialog opens.
    /// </summary>
    public override bool Delete(Guid idInstance, bool deleteCascade)
    {
        bool result = false;
        if (!base.Delete(idInstance, deleteCascade))
            return result;

        if (!LoadRecord(idInstance))
        {
            BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return result;
        }

        // The delete result is returned as is, and no message is shown here when it fails.
        result = DeleteObject(idInstance, this);
        return result;
    }

    /// <summary>
    /// Returns true only when the dialog closes with OK; ReleaseLock runs after the dialog whatever the
    /// result.
    /// </summary>
    public override bool ShowEditForm()
    {
        bool result = false;
        if (! base.ShowEditForm() ) return result;

        // The using block disposes the dialog before the lock is released.
        using (PriceLevelEditForm f = new PriceLevelEditForm())
        {
            f.BaseObject = this;
            if (f.ShowDialog() == DialogResult.OK)
            {
                result = true;
            }
        }

        // This point is reached only if base.ShowEditForm succeeded, because the early false
        // return skips ReleaseLock.
        this.ReleaseLock();
        return result;
    }
    #region Protected Functions

    protected override bool Initialize(bool isNew)
    {
        // The base result is ignored, so this override always reports true.
        base.Initialize(isNew);

        return true;
    }

    protected override bool Validate()
    {
        bool result = false;
        // No field checks are added, so validity is decided by the base Validate alone.
        if (!base.Validate()) return result;


        result = true;
        return result;
    }
    #endregion

    protected override void ReleaseResources(bool bApplyChange)
    {
        // The bApplyChange flag is passed through unchanged to the base cleanup.
        base.ReleaseResources(bApplyChange);
    }

}
