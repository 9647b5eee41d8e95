/*
 * Holds one price level assigned to a group: a stored link to a PriceLevel (CenHladina_ID), a
 * level type and calculation settings, plus an abbreviation and name for display. LoadRecord reads
 * the stored fields and then opens the linked PriceLevel in the same transaction. That load fills
 * the display fields and, for standard-calculation levels, replaces the calculation settings with
 * the linked level's values. CalculatePrice applies those settings to a ProductPrice to produce
 * net and gross prices. XML export and import leave out listed properties, and every other
 * operation calls its base override first and stops on failure.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.Xpo;
using valdatra;

#region CenovaHladinaSkupiny obchodního případu
sealed internal class PriceLevelCard : BusinessObject
{
    #region Properties
    /// <summary>
    /// Abbreviation and Nazev below carry no [Persisted] attribute; LoadRecord fills them from the
    /// linked PriceLevel.
    /// </summary>
    [Persisted]
    public System.Guid Skupina_ID
    {
        get { return skupinaId; }
        set { skupinaId = value; }
    }
    private System.Guid skupinaId;
    [Persisted]
    public CenovaHladinaSkupinyTypeEnum TypHladiny
    {
        get { return typHladiny; }
        set { typHladiny = value; }
    }
    /// <summary>
    /// In LoadRecord, StandardniVypocet makes the calculation settings come from the linked
    /// PriceLevel; any other type keeps the values loaded for this record.
    /// </summary>
    private CenovaHladinaSkupinyTypeEnum typHladiny;
    [Persisted]
    public System.Guid CenHladina_ID
    {
        get { return cenHladinaId; }
        set { cenHladinaId = value; }
    }
    private System.Guid cenHladinaId;
    [Persisted]
    public decimal HodnotaZmeny
    {
        get { return hodnotaZmeny; }
        set { hodnotaZmeny = value; }
    }
    private decimal hodnotaZmeny;
    [Persisted]
    public CenovaHladinaTypZmenyTypeEnum ChangeType
    {
        get { return changeType; }
        set { changeType = value; }
    }
    private CenovaHladinaTypZmenyTypeEnum changeType;
    [Persisted]
    public CenovaHladinaVychoziCenaTypeEnum VychoziCena
    {
        get { return vychoziCena; }
        set { vychoziCena = value; }
    }
    private CenovaHladinaVychoziCenaTypeEnum vychoziCena;
    [Persisted]
    public bool Fixni
    {
        get { return fixni; }
        set { fixni = value; }
    }
    /// <summary>
    /// When true, CalculatePrice returns false at once and leaves both outputs at 0.
    /// </summary>
    private bool fixni;
    [DisplayField]
    public string Abbreviation
    {
        get { return abbreviation; }
        set { abbreviation = value; }
    }
    private string abbreviation;
    [DisplayField]
    public string Nazev
    {
        get { return nazev; }
        set { nazev = value; }
    }
    private string nazev;
    #endregion
    #region Application Methods
    /// <summary>
    /// Sets the application, location, captions and disabled access rights before
    /// Initialize(false), so initialisation runs with that metadata in place.
    /// </summary>
    public PriceLevelCard(MainApplication application)
    {
        BaseApplication = application;
        ObjectLocation = DBObjectLocationEnum.Agenda;
        ObjectName = StringResources.GetString(-1775894079);
        ModuleCaption = StringResources.GetString(-1775894108);
        HasAccessRights = false;
        Initialize(false);
    }
    public override bool Edit()
    {
        bool functionReturnValue = false;
        if (!base.Edit()) { return functionReturnValue; }
        functionReturnValue = ShowEditForm();
        return functionReturnValue;
    }
    public override bool Edit(System.Guid objGuid)
    {
        bool functionReturnValue = false;
        if (!base.Edit(objGuid)) { return functionReturnValue; }
        if (!LoadRecord(objGuid))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return functionReturnValue;
        }
        functionReturnValue = ShowEditForm();
        return functionReturnValue;
    }
    public override bool Create(System.Guid objGuid)
    {
        bool functionReturnValue = false;
        if (!base.Create(objGuid)) { return functionReturnValue; }
        if (!LoadRecord(objGuid))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return functionReturnValue;
        }
        IsNew = true;
        Initialize(true);
        functionReturnValue = ShowEditForm();
        return functionReturnValue;
    }
    public override bool LoadRecord(System.Guid objGuid)
    {
        bool functionReturnValue = false;
        if (!base.LoadRecord(objGuid)) { return functionReturnValue; }
        if (!LoadObject(objGuid, this)) return functionReturnValue;
        // The linked level uses this object's transaction, so it is read in the same database
        // context, and it is disposed in finally even if loading throws.
        PriceLevel objCenovaHladina = new PriceLevel(BaseApplication);
        try
        {
            objCenovaHladina.SetTransaction(transaction);
            // A failed load only sets ErrorMessage. The method still copies whatever the
            // PriceLevel object holds and returns true.
            if (!objCenovaHladina.LoadRecord(CenHladina_ID))
                ErrorMessage = StringResources.GetString(-1775894431) + objCenovaHladina.ErrorMessage;
            Abbreviation = objCenovaHladina.Zkratka;
            Nazev = objCenovaHladina.Nazev;
            // For any other level type, HodnotaZmeny, ChangeType, VychoziCena and Fixni keep the
            // values read by LoadObject.
            if (TypHladiny == CenovaHladinaSkupinyTypeEnum.StandardniVypocet)
            {
                HodnotaZmeny = objCenovaHladina.HodnotaZmeny;
                ChangeType = objCenovaHladina.TypZmeny;
                VychoziCena = objCenovaHladina.VychoziCena;
                Fixni = objCenovaHladina.Fixni;
            }
        }
        finally { objCenovaHladina.Dispose(); }
        functionReturnValue = true;
        return functionReturnValue;
    }
    public override bool Save()
    {
        bool functionReturnValue = false;
        if (!base.Save()) { return functionReturnValue; }
        if (!SaveObject(this)) return functionReturnValue;
        functionReturnValue = true;
        return functionReturnValue;
    }
    public override bool Delete(System.Guid objGuid, bool permanentDelete)
    {
        bool functionReturnValue = false;
        if (!base.Delete(objGuid, permanentDelete)) { return functionReturnValue; }
        if (!LoadRecord(objGuid))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return functionReturnValue;
        }
        functionReturnValue = DeleteObject(objGuid, this);
        return functionReturnValue;
    }
    public override bool ShowEditForm()
    {
        bool functionReturnValue = false;
        if (!base.ShowEditForm()) { return functionReturnValue; }
        // The editor gets this object as its BaseObject; only DialogResult.OK yields true.
        using (PriceLevelEditor childForm = new PriceLevelEditor())
        {
            childForm.BaseObject = this;
            if (childForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                functionReturnValue = true;
            }
        }
        // Releases the lock after the dialog is disposed, whether it was confirmed or cancelled.
        ReleaseLock();
        return functionReturnValue;
    }
    #endregion
    #region Custom Methods
    /// <summary>
    /// Outputs start at 0, so they hold defined values even on the early false return for a Fixni
    /// level. On the normal path the method returns true with CenaBDPH_Out and CenaSDPH_Out derived
    /// from objProdejniCenik and ProdejniCena_Mnozstvi.
    /// </summary>
    public bool CalculatePrice(ProductPrice objProdejniCenik, decimal ProdejniCena_Mnozstvi, out decimal CenaBDPH_Out, out decimal CenaSDPH_Out)
    {
        bool functionReturnValue = false;
        CenaBDPH_Out = 0;
        CenaSDPH_Out = 0;
        if (Fixni) { return functionReturnValue; }
        decimal CenaZaklad = 0;
        // Nakupni takes NakupniCenaBDPH. Any other value falls to the default and takes
        // GetPriceByType for the given quantity, as BezDPH or SDPH to match the price list's
        // ProdejniCenaTyp.
        switch (VychoziCena)
        {
            case CenovaHladinaVychoziCenaTypeEnum.Nakupni:
                CenaZaklad = objProdejniCenik.NakupniCenaBDPH;
                break;
            default: // CenovaHladinaVychoziCenaTypeEnum.Prodejni
                CenaZaklad = 
                    (objProdejniCenik.ProdejniCenaTyp == CenaTypeEnum.BezDPH)
                    ? objProdejniCenik.GetPriceByType(CenaTypeEnum.BezDPH, ProdejniCena_Mnozstvi) 
                    : objProdejniCenik.GetPriceByType(CenaTypeEnum.SDPH, ProdejniCena_Mnozstvi);
                break;
        }
        decimal CenaNova = 0;
        // Each case applies HodnotaZmeny to the base price with the named DatabaseSettings
        // operation in Vypocet mode, then passes the result through PlusOper with the price list's
        // Zaokrouhleni. A ChangeType not listed leaves CenaNova at 0, and both outputs are then
        // derived from 0.
        switch (ChangeType)
        {
            case CenovaHladinaTypZmenyTypeEnum.Sleva:
                CenaNova = SettingsContainer.DatabaseSettings.PlusOper(SettingsContainer.DatabaseSettings.PlusOper(CenaZaklad, HodnotaZmeny, NumberProcesingEnum.Vypocet), objProdejniCenik.Zaokrouhleni);
                break;
            case CenovaHladinaTypZmenyTypeEnum.ObchPrirazka:
                CenaNova = SettingsContainer.DatabaseSettings.PlusOper(SettingsContainer.DatabaseSettings.MinusOper(CenaZaklad, HodnotaZmeny, NumberProcesingEnum.Vypocet), objProdejniCenik.Zaokrouhleni);
                break;
            case CenovaHladinaTypZmenyTypeEnum.FinMarze:
                CenaNova = SettingsContainer.DatabaseSettings.PlusOper(SettingsContainer.DatabaseSettings.MarginOper(CenaZaklad, HodnotaZmeny, NumberProcesingEnum.Vypocet), objProdejniCenik.Zaokrouhleni);
                break;
        }
        // ProdejniCenaTyp decides which output receives CenaNova. The other output is derived from
        // it with PlusOper or MinusOper, using ProdejniCena_Mnozstvi and a final false argument.
        if (objProdejniCenik.ProdejniCenaTyp == CenaTypeEnum.BezDPH)
        {
            CenaBDPH_Out = CenaNova;
            CenaSDPH_Out = SettingsContainer.DatabaseSettings.PlusOper(CenaBDPH_Out, ProdejniCena_Mnozstvi, NumberProcesingEnum.Vypocet, false);
        }
        else
        {
            CenaSDPH_Out = CenaNova;
            CenaBDPH_Out = SettingsContainer.DatabaseSettings.MinusOper(CenaSDPH_Out, ProdejniCena_Mnozstvi, NumberProcesingEnum.Vypocet, false);
        }
        functionReturnValue = true;
        return functionReturnValue;
    }
    public override bool ExportToXml(XmlDocument XMLDoc, out XmlNode objRootNode)
    {
        bool functionReturnValue = false;
        if (!base.ExportToXml(XMLDoc, out objRootNode)) { return functionReturnValue; }
        // After the base call succeeds, three resource-named properties are added to the exclusion
        // list before ExportObjectToXml serialises this object.
        XMLExportExcludePropertyList.Add(StringResources.GetString(-1775894290));
        XMLExportExcludePropertyList.Add(StringResources.GetString(-1775801966));
        XMLExportExcludePropertyList.Add(StringResources.GetString(-1775816048));
        if (!ExportObjectToXml(this, XMLDoc, out objRootNode)) return functionReturnValue;
        functionReturnValue = true;
        return functionReturnValue;
    }
    public override bool ImportFromXml(XmlNode objRootNode)
    {
        bool functionReturnValue = false;
        if (!base.ImportFromXml(objRootNode)) { return functionReturnValue; }
        // Only the first of the three names excluded on export is added here, so just that
        // property is kept out of ImportObjectFromXml.
        XMLImportExcludePropertyList.Add(StringResources.GetString(-1775894290));
        if (!ImportObjectFromXml(this, objRootNode)) return functionReturnValue;
        functionReturnValue = true;
        return functionReturnValue;
    }
    /// <summary>
    /// Returns true whatever base.Initialize does and adds no setup of its own.
    /// </summary>
    protected override bool Initialize(bool isNewObject)
    {
        base.Initialize(isNewObject);
        return true;
    }
    protected override bool Validate()
    {
        bool functionReturnValue = false;
        if (!base.Validate()) { return functionReturnValue; }
        functionReturnValue = true;
        return functionReturnValue;
    }
    protected override void ReleaseResources(bool tempTransaction)
    {
        base.ReleaseResources(tempTransaction);
    }
    #endregion
}
#endregion
