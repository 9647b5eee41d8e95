/*
 * Business object for a currency rate record that holds a code, a quantity and a rate. Edit,
 * Create and Delete each call the base method first. They then load the record by id through
 * LoadRecord, and if loading fails they show the stored ErrorMessage and stop. Editing ends in a
 * modal LineItemDialog bound to this object. Validate rejects a zero rate, and Save writes the
 * object only after the base Save succeeds.
 */
using System;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using valdatra;

internal sealed class CurrencyRate: BusinessObject
{
    /// <summary>
    /// Access rights are switched off for this object, and Initialize runs with false at
    /// construction.
    /// </summary>
    public CurrencyRate(MainApplication baseApplication)
    {
        BaseApplication = baseApplication;
        ObjectLocation = DBObjectLocationEnum.Agenda;
        ObjectName = StringResources.hic(-1775938161);
        ModuleCaption = StringResources.hic(-1775938462);
        HasAccessRights = false;
        Initialize(false);

    }

    #region Vlastnosti

    public string Kod
    {
        get { return kod; }
        set { kod = value; }
    }

    public int Mnozstvi
    {
        get { return mnozstvi; }
        set { mnozstvi = value; }
    }

    public decimal Kurz
    {
        get { return kurz; }
        set { kurz = value; }
    }
    #endregion

    # region Metody

    #region Metody obrazovek

    #region Metody seznamů

    /// <summary>
    /// With no id, no record is loaded, so the form opens on the values the object already holds.
    /// </summary>
    public override bool Edit()
    {
        bool result = false;

        if (!base.Edit())
            return result;

        result = ShowEditForm();

        return result;
    }

    public override bool Edit(Guid id)
    {
        bool result = false;

        if (!base.Edit(id))
            return result;

        if (!LoadRecord(id))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return result;
        }

        result = ShowEditForm();

        return result;
    }

    /// <summary>
    /// Loads the existing record with this id, then sets IsNew and runs Initialize with true before
    /// the form opens, so the loaded values are edited as a new record.
    /// </summary>
    public override bool Create(Guid id)
    {
        bool result = false;

        if (!base.Create(id))
            return result;

        if (!LoadRecord(id))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return result;
        }

        IsNew = true;
        Initialize(true);
        result = ShowEditForm();

        return result;
    }

    public override bool LoadRecord(Guid id)
    {
        bool result = false;

        if (!base.LoadRecord(id))
            return result;

        if (!LoadObject(id, this))
            return result;

        result = true;

        return result;
    }

    #endregion

    #region Metody primitivních editorů
        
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
    /// The record is loaded before DeleteObject so the object holds its values; the check flag
    /// reaches only the base method.
    /// </summary>
    public override bool Delete(Guid id, bool check)
    {
        bool result = false;

        if (!base.Delete(id, check))
            return result;

        if (!LoadRecord(id))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return result;
        }

        result = DeleteObject(id, this);

        return result;
    }
        
    #endregion

    #region Metody editorů

    public override bool ShowEditForm()
    {
        bool result = false;

        if (!base.ShowEditForm())
            return result;

        using (LineItemDialog myEditForm = new LineItemDialog())
        {
            myEditForm.BaseObject = this;
            if (myEditForm.ShowDialog() == DialogResult.OK)
                result = true;
        }
        // The lock is released after the dialog closes, whether it was confirmed or cancelled, but
        // not when the base method returned false first.
        ReleaseLock();

        return result;
    }

    #endregion

    #endregion

    #region Metody skriptu

    /// <summary>
    /// The base result is ignored, so this returns true in every case.
    /// </summary>
    protected override bool Initialize(bool kontrola)
    {
        base.Initialize(kontrola);
        return true;
    }

    #endregion

    #region Metody kontroly

    protected override bool Validate()
    {
        bool result = false;

        if (!base.Validate())
            return result;

        // Only a rate of exactly 0 fails; a negative rate passes, and Kod and Mnozstvi are not
        // checked here.
        if (Kurz == 0)
        {
            ErrorMessage = StringResources.hic(-1775938483);
            return result;
        }

        result = true;

        return result;
    }

    #endregion

    #region Metody práce s tabulkami

    protected override void ReleaseResources(bool immediate)
    {
       
        base.ReleaseResources(immediate);
       
        
    }

    #endregion

    #endregion

    #region Variabilní objekty
    private string kod;
    private int mnozstvi;
    private decimal kurz;
    #endregion
}
