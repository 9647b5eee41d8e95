/*
 * Holds the settings for printing a price list: a title, two flags, a fixed set of price columns
 * and a currency rate table. Initialize builds PocetSloupcu column items, which must exist before
 * ApplySettingsText fills them from INI-style text. That text is kept in UserSettings under
 * ObjectName and key "TextForRead", not in the record. LoadRecord loads the object, applies that
 * text and reloads KurzovniListek; BuildSettingsText writes the same keys back and Save stores
 * them. Edit, Create and LoadAsInnerObject load and then open PriceTableForm through ShowEditForm,
 * which releases the lock when the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using valdatra;

/// <summary>
/// evidence dat zebricku ceniku pro tisk - sloupce vcetne nadpisu
/// </summary>
internal sealed class PriceListPrintSettings : BusinessObject
{
    private string _nadpisCeniku;
    /// <summary>
    /// Item i-1 holds column i, which is stored under keys ending in i, for example "DruhCeny1" for
    /// the first item.
    /// </summary>
    private List<PriceListPrintOptions> _cenoveSloupce;
    private bool    _neexistujiciHladinaTiskZPC;
    private bool _netisknoutNazvyListu;
    /// <summary>
    /// Replaced on every LoadRecord, and cleared and disposed in ReleaseResources.
    /// </summary>
    private DataTable _kurzovniListek;

    /// <summary>
    /// Initialize(false) builds the column list here, so ApplySettingsText can index it on the
    /// first LoadRecord.
    /// </summary>
    public PriceListPrintSettings(MainApplication application) {
        BaseApplication = application;
        ObjectLocation = DBObjectLocationEnum.Agenda;
        ObjectName = "EvidPrtZebricek";
        ModuleCaption = "jen tak";
        HasAccessRights = false;

        Initialize(false);
    }

    #region -= Atributy =-

    /// <summary>
    /// Number of columns
    /// </summary>
    public static int PocetSloupcu {
        // Sets the number of price columns; Initialize, ApplySettingsText and BuildSettingsText
        // all count from 1 to this value, so the list needs exactly this many items.
        get { return 6; }
    }

    /// <summary>
    /// Nadpis celého ceníku
    /// </summary>
    public String NadpisCeniku {
        get { return this._nadpisCeniku; }
        set { this._nadpisCeniku = value; }
    }
    /// <summary>
    /// Sloupce cen
    /// </summary>
    public List<PriceListPrintOptions> CenoveSloupce {
        // The setter replaces the whole list. ApplySettingsText and BuildSettingsText index items
        // 0 through PocetSloupcu-1, so a shorter list makes the List indexer throw
        // ArgumentOutOfRangeException.
        get { return this._cenoveSloupce; }
        set { this._cenoveSloupce = value; }
    }

    /// <summary>
    /// Nastaveni co udelat, kdyz neexistuje hladina tisku z PC
    /// </summary>
    public bool NeexistujiciHladinaTiskZPC {
        get { return this._neexistujiciHladinaTiskZPC; }
        set { this._neexistujiciHladinaTiskZPC = value; }
    }

    /// <summary>
    /// netisknout nazvy listu, pokud jsou stejne jako nadpis
    /// </summary>
    public bool NetisknoutNazvyListu {
        get { return _netisknoutNazvyListu; }
        set { _netisknoutNazvyListu = value; }
    }

    /// <summary>
    /// obsahuje aktualni kurzovni listek
    /// </summary>
    public DataTable KurzovniListek {
        get { return _kurzovniListek; }
        set { _kurzovniListek = value; }
    }
    #endregion

    #region -= Ovladani zaznamu =-
    public override  bool Edit() {
        bool success = false;

        if (!base.Edit()) return success;

        success = ShowEditForm();

        return success;
    }

    public override  bool Edit(Guid id) {
        bool success = false;

        if (!base.Edit(id)) return success;
        if (!LoadRecord(id)) {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return success;
        }
        success = ShowEditForm();

        return success;
    }

    public override  bool Create(Guid id) {
        bool success = false;

        if (!base.Create(id)) return success;
        if (!LoadRecord(id)) {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return success;
        }

        // After loading, the object is marked new and Initialize(true) replaces the column list
        // with fresh items, so the form opens with new column objects rather than the loaded ones.
        IsNew = true;
        Initialize(true);
        success = ShowEditForm();

        return success;
    }

    public override  bool LoadRecord(Guid id) {
        bool success = false;

        if (!base.LoadRecord(id)) return success;
        if (!LoadObject(id, this)) return success;
        
        // With no stored text, each ReadValue falls back to its default: the title "Ceník", both
        // flags true, column 1 VychoziCena and the other columns NezadanaCena.
        ApplySettingsText(BaseApplication.UserSettings.GetValue(ObjectName, "TextForRead", string.Empty, DBObjectLocationEnum.Agenda));
        // The rate table is reloaded on every LoadRecord, within the base's transaction.
        KurzovniListek = AgendaListModule4.LoadAgendaTable(BaseApplication.SQLServer.AgendaConnection, transaction);
        success = true;

        return success;
    }

    public override  bool Save() {
        bool success = false;

        if (!base.Save()) return success;
        if (!SaveObject(this)) return success;

        // Runs only after SaveObject succeeds, so a failed save leaves the stored text as it was.
        BaseApplication.UserSettings.SetValue(ObjectName, "TextForRead", BuildSettingsText(), DBObjectLocationEnum.Agenda);

        success = true;
        return success;
    }

    public override  bool Delete(Guid id, bool flag) {
        bool success = false;
        if (!base.Delete(id, flag)) return success;
        // The record is loaded before DeleteObject, and the edit form is not opened.
        if (!LoadRecord(id)) {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return success;
        }

        success = DeleteObject(id, this);
        return success;
    }

    public override  bool ShowEditForm() {
        bool success = false;

        if (!base.ShowEditForm()) return success;

        // Returns true only when the dialog closes with OK. ReleaseLock runs after any dialog
        // result, but not when base.ShowEditForm fails.
        using (PriceTableForm form = new PriceTableForm()) {
            form.BaseObject = this;
            if(form.ShowDialog() == System.Windows.Forms.DialogResult.OK) success = true;
        }
        ReleaseLock();
        return success;
    }

    #endregion

    #region -= Public metody =-
    public bool LoadAsInnerObject() {
        IsInnerObject = true;
        // Builds the inner data row from this object itself, then loads using the current Id.
        InnerObjectDataRow = CreateInnerObjectDataRow(new object[] { this });
        if (!LoadRecord(Id)) {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return false;
        }
        return ShowEditForm();
    }
    #endregion

    #region -= public metody =-
    /// <summary>
    /// donecte z textoveho retezce ceniky
    /// </summary>
    public void ApplySettingsText(string par) {
        // Every key is read from section "v", the same section BuildSettingsText writes.
        IniFile xHelper = new IniFile(par, false);

        NadpisCeniku = xHelper.ReadValue("v", "NadpisCeniku", "Ceník");
        NeexistujiciHladinaTiskZPC = xHelper.ReadValue("v", "NeexistujiciHladinaTiskZPC", true);
        NetisknoutNazvyListu = xHelper.ReadValue("v", "NetisknoutNazvyListu", true);

        for (int i = 1; i <= PriceListPrintSettings.PocetSloupcu; i++) {
            // Column 1 defaults to the start price, and every other column defaults to
            // NezadanaCena.
            CenoveSloupce[i-1].DruhCeny = (CenikPrintDruhCenyTypeEnum)xHelper.ReadValue("v", "DruhCeny" + i.ToString(), i == 1 ? (int)CenikPrintDruhCenyTypeEnum.VychoziCena : (int)CenikPrintDruhCenyTypeEnum.NezadanaCena);
            CenoveSloupce[i-1].Mena = xHelper.ReadValue("v", "Mena" + i.ToString(), string.Empty);
            // For a firm that is not a VAT payer, TypCeny is always BezDPH, whatever is stored.
            CenoveSloupce[i-1].TypCeny = BaseApplication.CurrentFirma.PlatceDPH ? (CenaTypeEnum)xHelper.ReadValue("v", "TypCeny" + i.ToString(), (int)CenaTypeEnum.BezDPH) : CenaTypeEnum.BezDPH;
            // The Guid is read as an XmlConvert string, which matches how BuildSettingsText writes
            // it.
            CenoveSloupce[i-1].Hladina_ID = XmlConvert.ToGuid(xHelper.ReadValue("v", "Hladina" + i.ToString(), XmlConvert.ToString(default(Guid))));
            CenoveSloupce[i-1].Nadpis = xHelper.ReadValue("v", "Nazev" + i.ToString(), string.Empty);
        }
        xHelper.Close();
        xHelper = null;
    }

    /// <summary>
    /// vraci datovy retezec s vlastnostmi dokladu
    /// </summary>
    public string BuildSettingsText() {
        string par = string.Empty;
        // Starts from empty text, so the result holds only the keys written below.
        IniFile xHelper = new IniFile(string.Empty, false);

        xHelper.WriteValue("v", "NadpisCeniku", NadpisCeniku, false);
        xHelper.WriteValue("v", "NeexistujiciHladinaTiskZPC", NeexistujiciHladinaTiskZPC, false);
        xHelper.WriteValue("v", "NetisknoutNazvyListu", NetisknoutNazvyListu, false);

        for (int i = 1; i <= PriceListPrintSettings.PocetSloupcu; i++) {
            xHelper.WriteValue("v", "DruhCeny" + i.ToString(), (int)CenoveSloupce[i-1].DruhCeny, false);
            xHelper.WriteValue("v", "Mena" + i.ToString(), CenoveSloupce[i-1].Mena, false);
            // TypCeny is written as held even for a firm that is not a VAT payer;
            // ApplySettingsText overrides it on read.
            xHelper.WriteValue("v", "TypCeny" + i.ToString(), (int)CenoveSloupce[i-1].TypCeny, false);
            xHelper.WriteValue("v", "Hladina" + i.ToString(), XmlConvert.ToString(CenoveSloupce[i-1].Hladina_ID), false);
            xHelper.WriteValue("v", "Nazev" + i.ToString(), CenoveSloupce[i-1].Nadpis, false);
        }

        // Commit is called before GetText reads the resulting text.
        xHelper.Commit();
        par = xHelper.GetText();
        xHelper.Close();
        xHelper = null;

        return par;
    }
    #endregion

    #region -= Privatni metody =-
    /// <summary>
    /// Every call discards the old list and adds PocetSloupcu new items; the method returns true
    /// whatever the base returns.
    /// </summary>
    protected override  bool Initialize(bool reset) {
        base.Initialize(reset);

        CenoveSloupce = new List<PriceListPrintOptions>();
        for (int i = 1; i <= PriceListPrintSettings.PocetSloupcu; i++) {
            PriceListPrintOptions item = new PriceListPrintOptions();
            CenoveSloupce.Add(item);
        }

        return true;
    }

    /// <summary>
    /// No checks are made beyond the base validation.
    /// </summary>
    protected override  bool Validate() {
        bool success = false;

        if (!base.Validate()) return success;

        success = true;
        return success;
    }

    protected override  void ReleaseResources(bool disposing) {
        // The table is cleared and disposed only when disposing and when a table has been loaded.
        if (disposing && KurzovniListek != null) {
            KurzovniListek.Clear();
            KurzovniListek.Dispose();
        }
        base.ReleaseResources(disposing);
    }
    #endregion
}
