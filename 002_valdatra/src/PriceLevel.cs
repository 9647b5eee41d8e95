/*
 * Business object for a price level record with a code, a name, a change value, a change type, a
 * default price choice and a fixed flag, each marked Persisted. Edit, copy and delete call the
 * base method, load the record by id, and then open PriceLevelEditForm2 or delete the loaded
 * object. Records can also be exported to XML and imported from it, and an import saves the record
 * at once. Validate requires a code that is unique after upper-casing, and a name.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using valdatra;

internal sealed class PriceLevel: BusinessObject
{
    public PriceLevel(MainApplication baseApplication)
    {
        BaseApplication = baseApplication;
        ObjectLocation = DBObjectLocationEnum.Agenda;
        ObjectName = StringResources.hic(-1775816736);
        ModuleCaption = StringResources.hic(-1775887718);
        // Access rights are switched on for this object.
        HasAccessRights = true;
        // Called with false here; Create calls it again with true after the record is marked
        // new.
        Initialize(false);

    }

    #region Vlastnosti
    
    /// <summary>
    /// Length limit 10; Validate requires it to be non-empty and stores it upper-cased.
    /// </summary>
    [LengthField(10)]
    [Persisted]
    public string Zkratka
    {
        get { return zkratka; }
        set { zkratka = value; }
    }

    /// <summary>
    /// Length limit 50; must be non-empty to pass Validate.
    /// </summary>
    [LengthField(50)]
    [Persisted]
    public string Nazev
    {
        get { return nazev; }
        set { nazev = value; }
    }

    [Persisted]
    public decimal HodnotaZmeny
    {
        get { return hodnotaZmeny; }
        set { hodnotaZmeny = value; }
    }

    [Persisted]
    public CenovaHladinaTypZmenyTypeEnum TypZmeny
    {
        get { return typZmeny; }
        set { typZmeny = value; }
    }

    [Persisted]
    public CenovaHladinaVychoziCenaTypeEnum VychoziCena
    {
        get { return vychoziCena; }
        set { vychoziCena = value; }
    }

    [Persisted]
    public bool Fixni
    {
        get { return fixni; }
        set { fixni = value; }
    }

    #endregion

    # region Metody

    #region Metody obrazovek

    #region Metody seznamů

    /// <summary>
    /// With no id, the form opens on the values the object already holds.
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
    /// Loads the record to copy, then sets IsNew and runs Initialize with true before the form
    /// opens; if loading fails, the stored ErrorMessage is shown and no form opens.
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

    /// <summary>
    /// Succeeds only when the base check and LoadObject both pass; LoadObject is given this object
    /// as its target.
    /// </summary>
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
    /// The record is loaded first so DeleteObject acts on a populated object; the check flag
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

        using (PriceLevelEditForm2 myEditForm = new PriceLevelEditForm2())
        {
            myEditForm.BaseObject = this;
            if (myEditForm.ShowDialog() == DialogResult.OK)
                result = true;
        }
        // The lock is released after the dialog closes, on OK or cancel alike, but not when the
        // base method returned false first.
        ReleaseLock();

        return result;
    }

    #endregion

    #region Metody tiskových sestav

    /// <summary>
    /// The out node set by the base call is replaced by the one ExportObjectToXml produces; false
    /// is returned if either step fails.
    /// </summary>
    public override bool ExportToXml(XmlDocument xmlDoc, out XmlNode result)
    {
        bool procResult = false;

        if (!base.ExportToXml(xmlDoc, out result))
            return procResult;

        if (!ExportObjectToXml(this, xmlDoc, out result))
            return procResult;

        procResult = true;

        return procResult;
    }

    #endregion

    #region Metody tisku

    public override bool ImportFromXml(XmlNode data)
    {
        bool result = false;

        if (!base.ImportFromXml(data))
            return result;

        bool primitiveEditor;

        // ReadUseXmlIds sets primitiveEditor; when it is false, the existing record for Id is
        // loaded before the XML values are applied over it.
        if (!ReadUseXmlIds(data, out primitiveEditor))
            return result;

        if (!primitiveEditor && !LoadRecord(Id))
            return result;

        if (!ImportObjectFromXml(this, data))
            return result;

        // The imported values must be saved before the import is reported as successful.
        if (!Save())
            return result;

        result = true;

        return result;
    }

    #endregion

    #endregion

    #region Metody skriptu

    protected override bool Initialize(bool kontrola)
    {
        // The base result is ignored, so this returns true in every case.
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

        // A null or empty code fails before upper-casing, which would throw on null.
        if (string.IsNullOrEmpty(Zkratka))
        {
            ErrorMessage = StringResources.hic(-1775886991);
            return result;
        }
        // Upper-casing before the duplicate check makes codes case-insensitive: abc becomes ABC
        // and clashes with an existing ABC.
        Zkratka = Zkratka.ToUpper();
        // Duplicates are refused; the last argument is true whenever CardActionWithForm is
        // anything other than None.
        if (!CheckDuplicateValue(StringResources.hic(-1775816740), StringResources.hic(-1775816740), Zkratka, StringResources.hic(-1775815170), RecordCheckTypeEnum.DoNotAllow, CardActionWithForm != CardActionWithFormEnum.None))
            return result;

        // The name is checked only after the code passes, so a record missing both reports the
        // code error.
        if (string.IsNullOrEmpty(Nazev))
        {
            ErrorMessage = StringResources.hic(-1775887044);
            return result;
        }

        result = true;

        return result;
    }

    #endregion

    #region Metody práce s tabulkami

    /// <summary>
    /// Only forwards to the base; no ids of its own are assigned here.
    /// </summary>
    protected override void AssignParentIds(Guid agendaId)
    {
        base.AssignParentIds(agendaId);
    }

    protected override void ReleaseResources(bool immediate)
    {
       
        base.ReleaseResources(immediate);
       
        
    }

    #endregion

    #endregion

    #region Variabilní objekty
    private string zkratka;
    private string nazev;
    private decimal hodnotaZmeny;
    private CenovaHladinaTypZmenyTypeEnum typZmeny;
    private CenovaHladinaVychoziCenaTypeEnum vychoziCena;
    private bool fixni;
    #endregion
}
