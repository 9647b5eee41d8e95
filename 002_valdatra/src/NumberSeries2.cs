/*
 * A business object in the agenda location with a name, a short code and a Guid reference. It does
 * not use access rights. Every Initialize call, from the constructor and from Create, assigns the
 * next code in the sequence, so a copy never reuses its source's code. Validate requires a name
 * and a code, and the code must be unique. Edit, Create and Delete follow the same order: base
 * check, then load by ID, then the dialog or the delete.
 */
using System;
using System.Windows.Forms;

internal sealed class NumberSeries2 : BusinessObject
{
    public NumberSeries2(MainApplication BaseApplication)
    {
        this.BaseApplication = BaseApplication;
        ObjectLocation = valdatra.DBObjectLocationEnum.Agenda;
        ObjectName = "AgendaSubTypObjektu";
        ModuleCaption = "Typy objekt";
        // Access rights are turned off for this object.
        HasAccessRights = false;
        Initialize(false);
    }

    string nazev;
    [Persisted]
    [LengthField(50)]
    public string Nazev
    {
        get { return nazev; }
        set { nazev = value; }
    }

    string kod;
    [Persisted]
    [LengthField(10)]
    public string Kod
    {
        get { return kod; }
        set { kod = value; }
    }

    /// <summary>
    /// Initialize does not touch this reference, so a copy keeps the source's value.
    /// </summary>
    System.Guid kodAdresyRadaId;
    [Persisted]
    public System.Guid KodAdresyRada_ID
    {
        get { return kodAdresyRadaId; }
        set { kodAdresyRadaId = value; }
    }

    public override bool Edit()
    {
        bool returnValue = false;
        if (!base.Edit()) return returnValue;

        returnValue = ShowEditForm();
        return returnValue;
    }

    public override bool Edit(System.Guid recordId)
    {
        bool returnValue = false;
        if (!base.Edit(recordId)) return returnValue;

        if (!LoadRecord(recordId))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return returnValue;
        }
        returnValue = ShowEditForm();
        return returnValue;
    }

    public override bool Create(System.Guid copyRecordId)
    {
        bool returnValue = false;
        if (!base.Create(copyRecordId)) return returnValue;

        if (!LoadRecord(copyRecordId))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return returnValue;
        }
        IsNew = true;
        // The result of Initialize is not checked. Here its job is to give the copy a new code in
        // place of the one loaded from the source.
        Initialize(true);
        returnValue = ShowEditForm();
        return returnValue;
    }

    public override bool LoadRecord(System.Guid loadingID)
    {
        if (!base.LoadRecord(loadingID)) return false;

        if (!LoadObject(loadingID, this)) return false;

        return true;
    }

    public override bool Save()
    {
        bool returnValue = false;
        if (!base.Save()) return returnValue;

        if (!SaveObject(this)) return returnValue;

        returnValue = true;
        return returnValue;
    }

    public override bool Delete(System.Guid recordId, bool checkRights)
    {
        bool returnValue = false;
        if (!base.Delete(recordId, checkRights)) return returnValue;

        if (!LoadRecord(recordId))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return returnValue;
        }
        returnValue = DeleteObject(recordId, this);
        return returnValue;
    }

    public override bool ShowEditForm()
    {
        bool returnValue = false;
        if (!base.ShowEditForm()) return returnValue;

        // The form is modal and is disposed by the using block, whatever the user chose.
        using (NumberSeriesForm frmKartaNadrizenyVyrobek = new NumberSeriesForm())
        {
            frmKartaNadrizenyVyrobek.BaseObject = this;
            if (frmKartaNadrizenyVyrobek.ShowDialog() == DialogResult.OK) returnValue = true;
        }

        // The lock is released after the dialog closes, on both OK and cancel.
        ReleaseLock();
        return returnValue;
    }

    protected override bool Initialize(bool isCopy)
    {
        base.Initialize(isCopy);
        // GetNextCode receives the object name and a resource string, and each call takes the next
        // code, including the call from the constructor.
        Kod = this.GetNextCode(ObjectName, StringResources.hic(-1775806987));
        return true;
    }

    /// <summary>
    /// Metoda kontroluje správnost vstupních dat.
    /// </summary>
    /// <returns>True = vše proběhlo v pořádku, false = nastala chyba</returns>
    protected override bool Validate()
    {
        bool returnValue = false;
        if (!base.Validate()) return returnValue;

        // A missing name fails validation and sets ErrorMessage, which the callers show to the
        // user.
        if (string.IsNullOrEmpty(Nazev))
        {
            ErrorMessage = "Není vyplněn Název přacovištì!";
            return returnValue;
        }

        // The final argument is true whenever CardActionWithForm is anything but None. With
        // DoNotAllow, an empty code fails validation.
        if (!this.CheckEmptyValue("Kód", Kod, valdatra.RecordCheckTypeEnum.DoNotAllow, !(CardActionWithForm == valdatra.CardActionWithFormEnum.None))) return returnValue;

        // The code must not already exist for another record. The same form-action flag is passed
        // as in the empty-value check.
        if (!this.CheckDuplicateValue(StringResources.hic(-1775806987), "Kód", Kod, StringResources.hic(-1775815170), valdatra.RecordCheckTypeEnum.DoNotAllow, !(CardActionWithForm == valdatra.CardActionWithFormEnum.None))) return returnValue;
            
        returnValue = true;
        return returnValue;
    }

    protected override void ReleaseResources(bool disposing)
    {
        base.ReleaseResources(disposing);
    }
}
