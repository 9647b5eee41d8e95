/*
 * PriceGroup is a persisted record that owns a list of PriceLevelCard children, and it keeps both
 * in step through load, save, delete and XML import/export. Loading reads the group row and then
 * its non-deleted cards in PoradiLST order. Save writes the group and then syncs the cards in one
 * transaction, after checking how many cards have Fixni set. Delete removes the cards before the
 * group. Editing an existing group snapshots five settings, and when they change while
 * VlastniNastaveni ends up false, it offers to copy them into every CenikPolozka row of the group
 * and recalculate prices.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml;

using valdatra;

// +PriceGroup
sealed class PriceGroup : BusinessObject
{
    // Variables
    string fZkratka;
    string fNazev;
    bool fVlastniNastaveni;
    decimal fPevnaObchPrirazka;
    decimal fPevnaFinMarze;
    bool fAutoPrepocet;
    AutoPrepocetCenikovaCenaTypeEnum fAutoPrepocetTyp;
    /// <summary>
    /// Child cards of the group, filled by LoadCenoveHladiny or LoadPolozky; they are written
    /// through SaveChildren and DeleteChildren, not as a Persisted property of the group.
    /// </summary>
    List<PriceLevelCard> fCenoveHladiny;

    // Constructor
    public PriceGroup(MainApplication _BaseApplication)
    {
        BaseApplication = _BaseApplication;
        ObjectLocation = DBObjectLocationEnum.Agenda;
        ObjectName = "CenikSkupina";
        ModuleCaption = "ObjectName~CenikSkupina";
        HasAccessRights = true;

        // Created before Initialize so the list is non-null for every later method; only
        // ReleaseResources with finalizing sets it back to null.
        fCenoveHladiny = new List<PriceLevelCard>();

        Initialize(false);
    }

    /// <summary>
    /// Upper bound enforced in CheckOnlyFixNumOfCenoveHladinRecord: six cards with Fixni set make
    /// Save fail, five pass.
    /// </summary>
    public static int MaxPocetFixnichHladin { get { return 5; } } //maximalni pocet fixnich cenovych hladin

///// Properties
    [Persisted]
    [LengthField(10)]
    public string Code { get { return fZkratka; } set { fZkratka = value; } }

    [Persisted]
    [LengthField(50)]
    public string Nazev { get { return fNazev; } set { fNazev = value; } }

    [Persisted]
    public bool VlastniNastaveni { get { return fVlastniNastaveni; } set { fVlastniNastaveni = value; } }

    [Persisted]
    public decimal PevnaObchPrirazka { get { return fPevnaObchPrirazka; } set { fPevnaObchPrirazka = value; } }

    [Persisted]
    public decimal PevnaFinMarze { get { return fPevnaFinMarze; } set { fPevnaFinMarze = value;} }

    [Persisted]
    public bool AutoPrepocet { get { return fAutoPrepocet; } set { fAutoPrepocet = value; } }

    [Persisted]
    public AutoPrepocetCenikovaCenaTypeEnum AutoPrepocetTyp { get { return fAutoPrepocetTyp; } set { fAutoPrepocetTyp = value; } }

    /// <summary>
    /// Has no Persisted attribute, unlike the properties above.
    /// </summary>
    public List<PriceLevelCard> CenoveHladiny { get { return fCenoveHladiny; } set { fCenoveHladiny = value; } }

///// Public Methods
    // Edit
    public override bool Edit()
    {
        // This overload does not load a record and never offers the bulk recalculation; it only
        // shows the form for the current state.
        bool Result = false;

        if (!base.Edit())
            return Result;
        Result = ShowEditForm();

        return Result;
    }
    // Edit
    public override bool Edit(Guid pUserID)
    {
        bool Result = false;

        if (!base.Edit(pUserID))
            return Result;

        // Reloading fills the properties and the card list, so the snapshot below reflects stored
        // values rather than stale in-memory ones.
        if (!LoadRecord(pUserID))
        {
            BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return Result;
        }

        // Snapshot of the five settings that the group can push to its items, taken before the
        // form so changes can be detected afterwards.
        bool _vlastniNastaveni = this.VlastniNastaveni;
        decimal _pevnaObchPrirazka = this.PevnaObchPrirazka;
        decimal _pevnaFinMarze = this.PevnaFinMarze;
        bool _autoPrepocet = this.AutoPrepocet;
        AutoPrepocetCenikovaCenaTypeEnum _autoPrepocetTyp = this.AutoPrepocetTyp;

        Result = ShowEditForm();

        //pokud doslo ke zmene vlastniho nastaveni tak se dotazat chce li uzivatel zapsat nastaveni do vsech cenikovych polozek skupiny
        //pokud nedoslo ke zmenam tak zadny prepocet nenabiha
        if (Result && !this.VlastniNastaveni)
        {
            // A difference in VlastniNastaveni here can only mean it went from true to false,
            // because the outer condition requires it to be false now.
            if ((_vlastniNastaveni != this.VlastniNastaveni) || (_pevnaObchPrirazka != this.PevnaObchPrirazka) || (_pevnaFinMarze != this.PevnaFinMarze) ||
                (_autoPrepocet != this.AutoPrepocet) || (_autoPrepocetTyp != this.AutoPrepocetTyp))
            {
                var confirm = BaseApplication.ShowMessage(string.Format("CenikSkupinaObchodniPrirazkaText~Doslo k nastaveni automatickeho prepoctu ObchPrirazka a FinMarze, na vsechny vyrobky ve skupine. Je treba aktualni ObchodniPrirazky a FinMarze zaznamenat do vyrobku ve skupine.{0}Chcete provest hromadny prepocet techto hodnot?", Environment.NewLine), "CenikSkupinaObchodniPrirazkaTitle~Hromadny prepocet", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                //pokud se uzivatel rozhodne hromadne prenastavit obchPrirazky a FinMarze tak se provede vypocet a zapsani techto hodnot do vsech cenikovych polozek skupiny
                if (confirm == DialogResult.Yes)
                    CenikSkupinaObchodniPrirazka();
            }
        }

        return Result;
    }

    // Create
    public override bool Create(Guid pUserID)
    {
        bool Result = false;

        if (!base.Create(pUserID))
            return Result;

        if (!LoadRecord(pUserID))
        {
            BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return Result;
        }

        // IsNew is set before Initialize(true) so that any cards loaded by LoadRecord are marked
        // new and bound to this group's Id.
        IsNew = true;
        Initialize(true);
        Result = ShowEditForm();

        return Result;
    }

    // LoadRecord
    public override bool LoadRecord(Guid pUserID)
    {
        bool Result = false;
        if (!base.LoadRecord(pUserID))
            return Result;

        if (!LoadObject(pUserID, this))
            return Result;

        // Cenove hladiny
        if (!LoadCenoveHladiny(CenoveHladiny, true, transaction))
            return Result;

        Result = true;
        return Result;
    }

    // Save
    public override bool Save()
    {
        bool Result = false;
        if (!base.Save())
            return Result;

        // Traz is true only when no outer transaction exists; only then does this method commit or
        // roll back, otherwise the outer owner decides.
        bool Traz = (transaction == null);
        SqlTransaction _tr = BeginTransaction();

        // Binding the transaction before SaveObject makes the group row and the card sync below
        // part of the same unit of work.
        SetTransaction(_tr);
        // -----------------------------
        if (!SaveObject(this))
        {
            if (Traz) RollbackTransaction(true);
            return Result;
        }

        //check fixnich cenovych hladin
        if (!CheckOnlyFixNumOfCenoveHladinRecord(_tr))
        {
            if (Traz) RollbackTransaction(true);
            return Result;
        }

        // Closing
        if (Traz) // Close Transaction Only if Sub-Transaction was not Created
            CommitTransaction(true);

        Result = true;
        return Result;
    }
    // Delete
    public override bool Delete(Guid pUserID, bool pCommitFlag)
    {
        bool Result = false;

        if (!base.Delete(pUserID, pCommitFlag))
            return Result;

        if (!LoadRecord(pUserID))
        {
            BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return Result;
        }

        bool Traz = (transaction == null);
        SqlTransaction _tr = BeginTransaction();

        // -----------------------------
        if (!DeleteChildren(CenoveHladiny.ToArray(), _tr, "CenikSkupina.SaveRecords()"))
        {
            if (Traz) RollbackTransaction(true);
            return Result;
        }

        SetTransaction(_tr);

        // -----------------------------
        if (!DeleteObject(pUserID, this))
        {
            if (Traz) RollbackTransaction(true);
            return Result;
        }

        // Closing
        if (Traz) // Close Transaction Only if Sub-Transaction was not Created
            CommitTransaction(true);

        Result = true;
        return Result;
    }

    // ShowEditForm
    public override bool ShowEditForm()
    {
        bool Result = false;

        if (!base.ShowEditForm())
            return Result;

        // The form edits this object in place; only an OK result counts as success.
        using (PriceLevelEditor2 F = new PriceLevelEditor2())
        {
            F.BaseObject = this;
            if (F.ShowDialog() == DialogResult.OK)
                Result = true;
        }

        // The lock is released whatever the dialog result was, including Cancel.
        ReleaseLock();

        return Result;
    }

    // ExportToXml
    public override bool ExportToXml(XmlDocument XMLDoc, out XmlNode RetXmlNode)
    {
        bool Result = false;

        if (!base.ExportToXml(XMLDoc, out RetXmlNode))
            return Result;

        if (!ExportObjectToXml(this, XMLDoc, out RetXmlNode))
            return Result;

        // Polozky
        // --------------------
        XmlNode _sn;
        XmlNode _xn;
        // The CenikCenovaHladinaRecords element is written only when there is at least one card,
        // so an empty list produces no wrapper element.
        if (CenoveHladiny.Count > 0)
        {
            _sn = XMLDoc.CreateElement("CenikCenovaHladinaRecords");
            foreach (PriceLevelCard _cch in CenoveHladiny)
            {
                // Each card inherits the group's AllwaysExportXMLEmptyValues flag so the whole
                // tree is exported consistently.
                _cch.AllwaysExportXMLEmptyValues = this.AllwaysExportXMLEmptyValues;
                if (!_cch.ExportToXml(XMLDoc, out _xn))
                {
                    // The first card that fails stops the export and its error message becomes the
                    // group's.
                    this.ErrorMessage = _cch.ErrorMessage;
                    return Result;
                }
                _sn.AppendChild(_xn);
            }
            RetXmlNode.AppendChild(_sn);
        }

        Result = true;
        return Result;
    }
    // ImportFromXml
    public override bool ImportFromXml(XmlNode XmlNodeRecord)
    {
        bool Result = false;

        if (!base.ImportFromXml(XmlNodeRecord))
            return Result;

        // _insertRecord says whether the XML describes a new record; for an existing one the
        // stored record is loaded first so fields absent from the XML keep their database values.
        if (!ReadUseXmlIds(XmlNodeRecord, out bool _insertRecord))
            return Result;

        if (!_insertRecord)
            if (!LoadRecord(Id))
                return Result;

        if (!ImportObjectFromXml(this, XmlNodeRecord))
            return Result;

        //Polozky
        // ---------------------
        CenoveHladiny.Clear();
        XmlNode _xnd = XmlNodeRecord.SelectSingleNode("CenikCenovaHladinaRecords");
        if (_xnd != null)
        {
            if (!LoadPolozky(_xnd))
                return Result;
        }

        // Save allways
        if (!Save())
            return Result;

        Result = true;
        return Result;
    }

    // Initialize
    protected override bool Initialize(bool pNew)
    {
        base.Initialize(pNew);

        // Only a new record rebinds its cards; with pNew false the cards are left as they are.
        if (pNew)
        {
            foreach (PriceLevelCard _cch in CenoveHladiny)
            {
                _cch.IsNew = true;
                _cch.Skupina_ID = this.Id;
            }
        }

        return true;
    }

    // Validate
    protected override bool Validate()
    {
        bool Result = false;

        if (!base.Validate())
            return Result;

        // Code is checked for empty, then uppercased before the duplicate check, so "abc" is both
        // stored and compared as "ABC".
        if (String.IsNullOrEmpty(Code))
        {
            ErrorMessage = "CardAgenda ...nemuze byt prazdne";
            return Result;
        }

        Code = Code.ToUpper();

        // The last argument is true only when the action runs with a form, that is when
        // CardActionWithForm is not None.
        if (!CheckDuplicateValue("Cenik", "Cenik", Code, "Zkratka", RecordCheckTypeEnum.DoNotAllow, (CardActionWithForm != CardActionWithFormEnum.None)))
            return Result;

        if (String.IsNullOrEmpty(Nazev))
        {
            ErrorMessage = "Nazev ...nemuze byt prazdne";
            return Result;
        }

        return true;
    }

    // AssignParentIds
    protected override void AssignParentIds(Guid pUserID)
    {
        base.AssignParentIds(pUserID);

        // Every card is pointed at the group's Id, so cards added before the group received its Id
        // still reference it on save.
        foreach (PriceLevelCard _cch in CenoveHladiny)
        {
            _cch.Skupina_ID = this.Id;
        }
    }

///// Helpers
    //load cenove hladiny
    bool LoadCenoveHladiny(List<PriceLevelCard> pCenoveHladiny, bool IsInnerObject, SqlTransaction _tr)
    {
        bool Result = false;

        // The target list is cleared first; if a card fails to load, the method returns with the
        // list holding only the cards loaded before it.
        pCenoveHladiny.Clear();
        DataTable dt = SettingsContainer.DatabaseSettings.OpenDataTable(String.Format("select ID from CenikCenovaHladina where Cenik_Skupina_ID = '{0}' and Deleted = 0 order by PoradiLST", this.Id.ToString()), GetConnection(), _tr, new object[0]);
        foreach (DataRow dr in dt.Rows)
        {
            PriceLevelCard _cch = new PriceLevelCard(this.BaseApplication);
            _cch.SetTransaction(_tr);
            if (!_cch.LoadRecord((Guid)dr["ID"]))
            {
                ErrorMessage = String.Format("CenikCenovaHladina~Nelze zapsat Cenikovou hladinu důvod:{0}", _cch.ErrorMessage);
                return Result;
            }
            // true for the group's own list, false for the database snapshot used as a comparison
            // baseline in CheckOnlyFixNumOfCenoveHladinRecord.
            _cch.IsInnerObject = IsInnerObject;
            pCenoveHladiny.Add(_cch);
        }

        Result = true;
        return Result;
    }

    //zda findou fixni cenove hladiny
    bool CheckOnlyFixNumOfCenoveHladinRecord(SqlTransaction pTrans)
    {
        bool Result = false;

        int _fixnich = 0;
        foreach (PriceLevelCard hladina in CenoveHladiny)
            if (hladina.Fixni)
                _fixnich++;

        if (_fixnich > PriceGroup.MaxPocetFixnichHladin)
        {
            ErrorMessage = String.Format("CenikSkupina~Maximalni pocet fixnich hladin ({0}).", PriceGroup.MaxPocetFixnichHladin.ToString());
            return Result;
        }

        //kontroluji jestli uz nejsou zapsany ve stejnem poctu 
        List<PriceLevelCard> _dbCenoveHladiny = new List<PriceLevelCard>();
        if (!IsNew)
            if (!LoadCenoveHladiny(_dbCenoveHladiny, false, pTrans))
                return Result;

        if (!SaveChildren(CenoveHladiny.ToArray(), _dbCenoveHladiny.ToArray(), pTrans, "CenikSkupina~CenovaHladina"))
            return Result;

        Result = true;
        return Result;
    }

    //prepocet  ceniku pro vsechny vyrobky ve skupine, 
    void CenikSkupinaObchodniPrirazka()
    {
        // Users with None or ReadOnly rights on Cenik are stopped before any item is touched.
        if (BaseApplication.CurrentUser.Cenik_AR == AccessRightsEnum.None || BaseApplication.CurrentUser.Cenik_AR == AccessRightsEnum.ReadOnly)
        {
            BaseApplication.ShowErrorMessage("CenikSkupinaObchodniPrirazka~K provedeni prepoctu Ceniku nemate dostatecna prava.");
            return;
        }

        // Resetting CancelFlag prevents a cancel from an earlier run from ending this one
        // immediately.
        BaseApplication.CancelFlag = false;
        BaseApplication.ShowProgressWindow("CenikSkupinaObchodniPrirazka~Priprava dat...", true);

        bool _error = false;
        // Items are read without a transaction, and each item is saved by its own Save, so items
        // saved before a failure or cancel stay saved.
        string sql = "select ID from CenikPolozka where Deleted = 0 and Skupina_ID = '{0}' order by Kod";
        DataTable dt = SettingsContainer.DatabaseSettings.OpenDataTable(String.Format(sql, this.Id.ToString()), GetConnection(), null, new object[0]);

        int _idx = 0;
        foreach (DataRow dr in dt.Rows)
        {
            _idx++;
            // Progress and cancellation are checked every tenth row: with 25 rows the window
            // updates at 10 and 20, and a cancel is noticed only at those points.
            if (_idx % 10 == 0)
            {
                BaseApplication.ShowProgressWindow(String.Format("CenikSkupinaObchodniPrirazka~Prenastaveni obchodnich priplatku u polozek: {0}/{1}", _idx.ToString(), dt.Rows.Count.ToString()), true);
                if (BaseApplication.CancelFlag)
                    break;
            }

            using (PriceListItem _cp = new PriceListItem(BaseApplication))
            {
                if (!_cp.LoadRecord((Guid)dr["ID"]))
                {
                    // A failed load or save marks the run as failed but continues with the next
                    // item instead of stopping.
                    _error = true;
                    continue;
                }

                // Items are changed only while the group has VlastniNastaveni off; otherwise they
                // are loaded and left untouched.
                if (!this.VlastniNastaveni)
                {
                    _cp.PevnaObchPrirazka = this.PevnaObchPrirazka;
                    _cp.PevnaFinMarze = this.PevnaFinMarze;
                    _cp.AutoPrepocet = this.AutoPrepocet;
                    _cp.AutoPrepocetTyp = this.AutoPrepocetTyp;
                    // Prices are recalculated before Save, so the stored prices match the newly
                    // copied settings.
                    _cp.RefreshPricesForCurrency(false, String.Empty);

                    if (!_cp.Save())
                    {
                        _error = true;
                        continue;
                    }
                }
            }
        }

        BaseApplication.HideProgressWindow();
        // An error takes precedence over a cancel, so a cancelled run that also had failures shows
        // only the error.
        if (_error)
            BaseApplication.ShowErrorMessage("CenikSkupinaObchodniPrirazka~V prubehu prenastaveni obchodnich priplatku doslo k chybe.");
        else
        {
            if (BaseApplication.CancelFlag)
                BaseApplication.ShowInfoMessage("CenikSkupinaObchodniPrirazka~Prenastaveni obchodnich priplatku ukonceno.");
            else
                BaseApplication.ShowInfoMessage("CenikSkupinaObchodniPrirazka~Prenastaveni obchodnich priplatku probehlo v poradku.");
        }
    }

    //naplneni vsech cenovych skupin na skupine z Xml dat
    bool LoadPolozky(XmlNode node)
    {
        bool Result = false;

        // Natahnu polozky
        // -------------------------
        PriceLevelCard _cch;
        XmlNode _xnId;
        Guid _id;

        // The editor is built from an emptied list, so its table contains only the records read
        // from this XML.
        CenoveHladiny.Clear();
        GroupRecordEditor _mdCenoveHladiny = new GroupRecordEditor(BaseApplication, CenoveHladiny.ToArray(), this.Id, "CenikCenovaHladinaRecords/CenikCenovaHladinaRecord", ObjectLocation);
        using (_mdCenoveHladiny)
        {
            _mdCenoveHladiny.LoadTable();

            // Each record must carry a parseable ID that exists in CenikCenovaHladina; the first
            // record that fails aborts the whole load with its message.
            foreach (XmlNode _record in node.SelectNodes("CenikCenovaHladinaRecord"))
            {
                _xnId = _record.SelectSingleNode("ID");
                if (_xnId == null)
                {
                    ErrorMessage = "CenikCenovaHladina~Chybi identifikacni cislo cenove hladiny pro pozici v seznamu.";
                    return Result;
                }

                if (!Guid.TryParse(_xnId.InnerText, out _id))
                {
                    ErrorMessage = "CenikCenovaHladina~Chybne identifikacni cislo cenove hladiny pro pozici v seznamu.";
                    return Result;
                }
                // ExecuteScalar returns null when no row matches, which is read as an unknown ID.
                if (SettingsContainer.DatabaseSettings.ExecuteScalar(String.Format("SELECT CenovaHladina_ID FROM CenikCenovaHladina WHERE ID = '{0}' ", _id.ToString()), GetConnection(), transaction, new object[0]) == null)
                {
                    ErrorMessage = String.Format("CenikCenovaHladina~Polozka s ID '{0}' neexistuje v cenikove hladine, tj. pro dany poradek v seznamu ceniku nebude zaznamenana cena. Pro pridani cenove hladiny je nutna nejprve aktualizovat seznam cen. Postup: Typove ciselniky -> cenove hladiny -> sozdani noveho/upraveni stavajiciho cenoveho typu hladiny -> aktualizace seznamu cen ", _id.ToString());
                    return Result;
                }

                // The card is marked inner and bound to the group before its own import, so it is
                // imported as part of this group.
                _cch = new PriceLevelCard(BaseApplication);
                _cch.IsInnerObject = true;
                _cch.Skupina_ID = this.Id;
                if (!_cch.ImportFromXml(_record))
                {
                    ErrorMessage = String.Format("CenikCenovaHladina~Chyba pri nacitani polozek Cenove hladiny ze XML dat.. Chyba: {0}", _cch.ErrorMessage);
                    return Result;
                }

                //pridam do napnena polozky, naplneni polozek z DB bude potvrzeno pri ulozeni
                if (_mdCenoveHladiny.CreateRowFromObject(_cch) == null)
                {
                    ErrorMessage = String.Format("CenikCenovaHladina~Chyba pri ukladani polozek Cenove hladiny Chyba: {0}", _mdCenoveHladiny.ErrorMessage);
                    return Result;
                }
            }

            // Once all records are in the table, CenoveHladiny is filled from the editor,
            // replacing the list that was cleared above.
            if (!_mdCenoveHladiny.ListIds(CenoveHladiny))
            {
                ErrorMessage = String.Format("CenikCenovaHladina~Chyba pri ukladani polozek Cenove hladiny Chyba: {0}", _mdCenoveHladiny.ErrorMessage);
                return Result;
            }
        }

        Result = true;
        return Result;
    }

    protected override void ReleaseResources(bool pFinalizing)
    {
        // Only finalization clears and drops the list; after that CenoveHladiny returns null.
        if (pFinalizing && CenoveHladiny != null)
        {
            CenoveHladiny.Clear();
            CenoveHladiny = null;
        }

        base.ReleaseResources(pFinalizing);
    }

} // -PriceGroup
