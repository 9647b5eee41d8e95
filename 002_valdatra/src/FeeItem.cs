using valdatra;
using System;
using System.Text;
using System.Windows.Forms;
using System.Xml;

/// <summary>
/// Objekty rustu
/// </summary>
internal sealed class FeeItem : BusinessObject
{

    #region Úložiště Proměnných 

    /// <summary>
    /// Guid of the parent item this fee line belongs to; persisted.
    /// </summary>
    private Guid _Parent_ID; // 0
    private Decimal _PocetMJ; // 1
    private Guid _Poplatek_ID; // 2
    /// <summary>
    /// Not persisted; filled from the fee table on each load.
    /// </summary>
    private string _Popis; // 3

    #endregion // Úložiště Proměnných
    #region Konstruktor, destruktor 

    /// <summary>
    /// Konstruktor
    /// </summary>
    /// <param name="newBaseApplication">třída aplikace</param>
    public FeeItem(MainApplication newBaseApplication)
        : base()
    {
        base.BaseApplication = newBaseApplication;

        base.ObjectLocation = DBObjectLocationEnum.Agenda;
        base.ObjectName = "Lib.Base.ObjektRust";
        base.ModuleCaption = StringResources.GetString(-1775888028);
        base.HasAccessRights = false;
        // With false, PocetMJ starts at 1 for a freshly constructed line.
        this.Initialize(false);
    }

    #endregion // Konstruktor, destruktor
    #region Properties 

    /// <summary>
    /// Rodičovská položka (Proměnná _Parent_ID)
    /// </summary>
    [Persisted]
    public Guid Parent_ID
    {
        get { return this._Parent_ID; }
        set { this._Parent_ID = value; }
    }

    /// <summary>
    /// Pocet MJ (Proměnná _PocetMJ)
    /// </summary>
    [Persisted]
    public Decimal PocetMJ
    {
        get { return this._PocetMJ; }
        set { this._PocetMJ = value; }
    }

    /// <summary>
    /// Poplatek (Proměnná _Poplatek_ID)
    /// </summary>
    [Persisted]
    public Guid Poplatek_ID
    {
        get { return this._Poplatek_ID; }
        set { this._Poplatek_ID = value; }
    }



    /// <summary>
    /// Popis položky rozpočtu (Proměnná _Popis)
    /// </summary>
    [DisplayField]
    public string Popis
    {
        get { return this._Popis; }
        set { this._Popis = value; }
    }

    #endregion // Properties
    #region Public Methods 

    /// <summary>
    /// Metoda nastavi housenitko pro metodu NaCti...
    /// </summary>
    /// <returns>housenitko</returns>
    public override bool Edit()
    {
        bool res = false;
        if (!base.Edit())
            return res;

        res = this.ShowEditForm();
        return res;
    }

    /// <summary>
    /// Metoda nastavi DBConnection pro metodu NaCti...
    /// </summary>
    /// <param name="instanceGuid">instanceGuid objektu s kterym se bude pracovat (if Guid=Guid.Empty => NEW Object)</param>
    /// <returns>housenitko</returns>
    public override bool Edit(Guid instanceGuid)
    {
        bool res = false;
        if (!base.Edit(instanceGuid))
            return res;

        if (!this.LoadRecord(instanceGuid))
        {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return res;
        }

        res = this.ShowEditForm();
        return res;
    }

    /// <summary>
    /// Metoda nastavi DBConnection pro metodu NovyZaznam...
    /// </summary>
    /// <param name="instanceGuid">instanceGuid objektu s kterym se bude pracovat (if Guid=Guid.Empty => NEW Object)</param>
    /// <returns>housenitko</returns>
    public override bool Create(Guid instanceGuid)
    {
        bool res = false;
        if (!base.Create(instanceGuid))
            return res;

        if (!this.LoadRecord(instanceGuid))
        {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return res;
        }

        this.IsNew = true;
        // With true, PocetMJ is not reset, so the quantity read by LoadRecord is kept.
        this.Initialize(true);
        res = this.ShowEditForm();
        return res;
    }

    /// <summary>
    /// Metoda pro naplneni buzku property z DataRow
    /// </summary>
    /// <param name="instanceGuid">instanceGuid objektu s kterym se bude pracovat (if Guid=Guid.Empty => NEW Object)</param>
    /// <returns>false - metoda skoncila chybou, true - metoda probehla v poradku</returns>
    public override bool LoadRecord(Guid instanceGuid)
    {
        bool res = false;
        if (!base.LoadRecord(instanceGuid))
            return res;

        if (!base.LoadObject(instanceGuid, this))
            return res;

        // The description is looked up by Poplatek_ID on every load. If no row matches, the scalar
        // is null and Popis keeps its previous value.
        Object popis = SettingsContainer.DatabaseSettings.ExecuteScalar(String.Format("SELECT Name FROM PlatbyPoplatky WHERE ID = '{0}'", this.Poplatek_ID), GetConnection(), transaction, new object[0]);
        if (popis != null)
            Popis = popis.ToString();

        res = true;
        return res;
    }

    /// <summary>
    /// Metoda zkontroluje a nastavi property po nacteni Firma
    /// </summary>
    /// <returns>false - metoda skoncila chybou, true - metoda probehla v poradku</returns>
    public override bool Save()
    {
        bool res = false;
        if (!base.Save())
            return res;

        if (!base.SaveObject(this))
            return res;

        res = true;
        return res;
    }

    /// <summary>
    /// Metoda pro upravu dat
    /// </summary>
    /// <param name="instanceGuid">instanceGuid objektu s kterym se bude pracovat</param>
    /// <param name="DLG">Zobrazit dialog</param>
    /// <returns>false - metoda skoncila chybou, true - metoda probehla v poradku</returns>
    public override bool Delete(Guid instanceGuid, bool DLG)
    {
        bool res = false;
        if (!base.Delete(instanceGuid, DLG))
            return res;

        if (!this.LoadRecord(instanceGuid))
        {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return res;
        }

        res = DeleteObject(instanceGuid, this);
        return res;
    }

    /// <summary>
    /// Metoda pro editaci dat
    /// </summary>
    /// <returns>false - metoda skoncila chybou, true - metoda probehla v poradku</returns>
    public override bool ShowEditForm()
    {
        bool res = false;
        if (!base.ShowEditForm())
            return res;

        using (UnitCountEditForm dlgEditor = new UnitCountEditForm())
        {
            dlgEditor.BaseObject = this;
            if (dlgEditor.ShowDialog() == DialogResult.OK)
                res = true;
        }
        this.ReleaseLock();

        return res;
    }

    /// <summary>
    /// Metoda pro zpracování říhozího Xml
    /// </summary>
    /// <param name="xmlInputDoc">Vstup</param>
    /// <param name="xmlOutputParentNode">Node výstupu</param>
    /// <returns>false (chyba)</returns>
    public override bool ExportToXml(XmlDocument xmlInputDoc, out XmlNode xmlOutputParentNode)
    {
        bool res = false;
        if (!base.ExportToXml(xmlInputDoc, out xmlOutputParentNode))
            return res;

        // This exclusion must be added before ExportObjectToXml runs, because that call reads the
        // list. Popis is derived from Poplatek_ID, which is written: the import finds the fee by it.
        XMLExportExcludePropertyList.Add("Popis");

        if (!this.ExportObjectToXml(this, xmlInputDoc, out xmlOutputParentNode))
            return res;


        res = true;
        return res;
    }



    /// <summary>
    /// Metoda potomka
    /// </summary>
    /// <param name="AddValidate">Zda se bude IsValidEvent volat</param>
    /// <returns>false - metoda skoncila chybou, true - metoda probehla v poradku</returns>
    protected override bool Initialize(bool AddValidate)
    {
        base.Initialize(AddValidate);

        // Only the initial call sets the quantity; a call with validation leaves the current value
        // alone.
        if (!AddValidate)
            this.PocetMJ = 1;

        return true;
    }

    /// <summary>
    /// Metoda kontrolniho mechanizmu - slouzi ke kontrole spravnosti zadanych dat
    /// </summary>
    /// <returns>false - metoda skoncila chybou, true - metoda probehla v poradku</returns>
    protected override bool Validate()
    {
        bool res = false;
        if (!base.Validate())
            return res;

        // Zero and negative quantities are rejected; fractions such as 0.5 pass, since PocetMJ is
        // a decimal.
        if (this.PocetMJ <= 0)
        {
            this.ErrorMessage = StringResources.GetString(-1775888047);
            return res;
        }

        res = true;
        return res;
    }



    #endregion // Public Methods
    #region Events Handling 

    /// <summary>
    /// Predchazi se nastaveni property relativnim cislem.
    /// </summary>
    /// <param name="justCheck">zda se jedna o Check</param>
    protected override void ReleaseResources(bool justCheck)
    {
        base.ReleaseResources(justCheck);
    }

    #endregion // Events Handling
}
