/*
 * Holds one persisted record with a code, name, dates, a company and contact copy, user fields and
 * profit totals, and owns a list of ReportItem children and attached documents. Edit, Create and
 * Edit(Guid) load data as needed and open OrderDetailForm on this object. Save writes the series
 * counter, the record, its items and its attachments in one transaction, and Delete removes items
 * and attachments before the record. Validate upper-cases and de-duplicates the code, then calls
 * Recalculate, which fills the automatic dates and the cost, revenue and profit sums from database
 * queries and the items. ExportToXml writes the record, and in full mode also an address node and
 * the item nodes.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Xml;
using System.Xml.XPath;

namespace valdatra
{
    internal sealed class InquiryRecord : BusinessObject
    {
        /// <summary>
        /// Fixes the location, object name and caption for this record type and turns on access
        /// rights and attachments; Initialize(false) then sets the three automatic date flags.
        /// </summary>
        public InquiryRecord(MainApplication baseApplication)
        {
            BaseApplication = baseApplication;
            ObjectLocation = DBObjectLocationEnum.Agenda;
            ObjectName = StringResources.hic(-1775827471);
            ModuleCaption = StringResources.hic(-1776105642);
            HasAccessRights = true;
            SupportPripojeneDokumenty = true;
            // The list must exist before Initialize runs, because Initialize(true) walks it;
            // ReleaseResources later sets it to null.
            Polozky = new List<ReportItem>();
            Initialize(false);
        }

        //-
        private Guid groupId;

        /// <summary>
        /// Group_Kod and Sheet_Kod turn Group_ID and Sheet_ID into codes by calling a lookup on
        /// every read, so nothing is cached here.
        /// </summary>
        [Persisted]
        public Guid Group_ID 
        { 
            get { return groupId; } 
            set { groupId = value; }
        }
        //-
        private Guid sheetId;

        [Persisted]
        public Guid Sheet_ID 
        { 
            get { return sheetId; } 
            set { sheetId = value; }
        }
        //-
        private string zkratka = string.Empty;

        /// <summary>
        /// Validate upper-cases this code and rejects it when empty, then makes it unique through
        /// the number series in ZkratkaRada_ID or through a duplicate check, so "ab1" is checked as
        /// "AB1" unless the series supplies another code.
        /// </summary>
        [Persisted]
        [LengthField(20)]
        public string Zkratka
        {
            get { return zkratka; }
            set { zkratka = value; }
        }
        //-
        private string nazev = string.Empty;

        [Persisted]
        [LengthField(50)]
        public string Nazev
        {
            get { return nazev; }
            set { nazev = value; }
        }
        //-
        private string poznamka = string.Empty;

        [Persisted]
        [LengthField(0)]
        public string Poznamka
        {
            get { return poznamka; }
            set { poznamka = value; }
        }
        //-
        private Guid zkratkaRadaId;

        /// <summary>
        /// When this is Guid.Empty, Save writes no counter and Validate falls back to a duplicate
        /// check on Zkratka.
        /// </summary>
        [Persisted]
        public Guid ZkratkaRada_ID 
        { 
            get { return zkratkaRadaId; } 
            set { zkratkaRadaId = value; }
        }
        //-
        private int zkratkaRadaCislo;

        /// <summary>
        /// EnsureUniqueCode may change this number during Validate, and Save writes this value plus
        /// one as the series counter.
        /// </summary>
        [Persisted]
        public int ZkratkaRada_Cislo 
        { 
            get { return zkratkaRadaCislo; } 
            set { zkratkaRadaCislo = value; }
        }
        //-
        private bool uzavrena;

        [Persisted]
        public bool Uzavrena
        {
            get { return uzavrena; }
            set { uzavrena = value; }
        }
        //-
        private DateTime datumPlanZahajeni;

        [Persisted]
        public DateTime DatumPlanZahajeni
        {
            get { return datumPlanZahajeni; }
            set { datumPlanZahajeni = value; }
        }
        //-
        private DateTime datumZahajeni;

        [Persisted]
        public DateTime DatumZahajeni
        {
            get { return datumZahajeni; }
            set { datumZahajeni = value; }
        }
        //-
        private DateTime datumPlanPredani;

        [Persisted]
        public DateTime DatumPlanPredani
        {
            get { return datumPlanPredani; }
            set { datumPlanPredani = value; }
        }
        //-
        private DateTime datumPredani;

        [Persisted]
        public DateTime DatumPredani
        {
            get { return datumPredani; }
            set { datumPredani = value; }
        }
        //-
        private int hodnoceni = 1;

        /// <summary>
        /// Starts at 1; Validate rejects anything outside 0 to 100, so 0 and 100 pass but -1 and
        /// 101 fail.
        /// </summary>
        [Persisted]
        public int Hodnoceni
        {
            get { return hodnoceni; }
            set { hodnoceni = value; }
        }
        //-
        private string komentarText = string.Empty;

        /// <summary>
        /// Initialize(true) clears this text and KomentarFlag, so a copied record does not carry
        /// over the source's comment.
        /// </summary>
        [Persisted]
        [LengthField(0)]
        public string KomentarText
        {
            get { return komentarText; }
            set { komentarText = value; }
        }
        //-
        private KomentarFlagTypeEnum komentarFlag = KomentarFlagTypeEnum.None;

        [Persisted]
        public KomentarFlagTypeEnum KomentarFlag
        {
            get { return komentarFlag; }
            set { komentarFlag = value; }
        }
        //-
        private string uzivPole1 = string.Empty;

        [Persisted]
        [LengthField(255)]
        public string UzivPole1
        {
            get { return uzivPole1; }
            set { uzivPole1 = value; }
        }
        //-
        private string uzivPole2 = string.Empty;

        [Persisted]
        [LengthField(255)]
        public string UzivPole2
        {
            get { return uzivPole2; }
            set { uzivPole2 = value; }
        }
        //-
        private string uzivPole3 = string.Empty;

        [Persisted]
        [LengthField(255)]
        public string UzivPole3
        {
            get { return uzivPole3; }
            set { uzivPole3 = value; }
        }
        //-
        private string uzivPole4 = string.Empty;

        [Persisted]
        [LengthField(255)]
        public string UzivPole4
        {
            get { return uzivPole4; }
            set { uzivPole4 = value; }
        }
        //-
        private string uzivPole5 = string.Empty;

        [Persisted]
        [LengthField(255)]
        public string UzivPole5
        {
            get { return uzivPole5; }
            set { uzivPole5 = value; }
        }
        //-
        private string uzivPole6 = string.Empty;

        [Persisted]
        [LengthField(255)]
        public string UzivPole6
        {
            get { return uzivPole6; }
            set { uzivPole6 = value; }
        }
        //-
        private string uzivPole7 = string.Empty;

        [Persisted]
        [LengthField(255)]
        public string UzivPole7
        {
            get { return uzivPole7; }
            set { uzivPole7 = value; }
        }
        //-
        private string uzivPole8 = string.Empty;

        [Persisted]
        [LengthField(255)]
        public string UzivPole8
        {
            get { return uzivPole8; }
            set { uzivPole8 = value; }
        }
        //-
        private string uzivPole9 = string.Empty;

        [Persisted]
        [LengthField(255)]
        public string UzivPole9
        {
            get { return uzivPole9; }
            set { uzivPole9 = value; }
        }
        //-
        private string uzivPole10 = string.Empty;

        [Persisted]
        [LengthField(255)]
        public string UzivPole10
        {
            get { return uzivPole10; }
            set { uzivPole10 = value; }
        }
        //-
        private string firmaNazev = string.Empty;

        /// <summary>
        /// The Firma_ and FirmaKontakt_ fields keep a copy of the company and contact on the record
        /// itself; ExportToXml writes these copies into the exported address over the values loaded
        /// from Firma_ID.
        /// </summary>
        [Persisted]
        [LengthField(255)]
        public string Firma_Nazev
        {
            get { return firmaNazev; }
            set { firmaNazev = value; }
        }
        //-
        private Guid firmaId;

        [Persisted]
        public Guid Firma_ID 
        { 
            get { return firmaId; } 
            set { firmaId = value; }
        }
        //-
        private string firmaUlice = string.Empty;

        [Persisted]
        [LengthField(100)]
        public string Firma_Ulice
        {
            get { return firmaUlice; }
            set { firmaUlice = value; }
        }
        //-
        private string firmaPsc = string.Empty;

        [Persisted]
        [LengthField(10)]
        public string Firma_PSC
        {
            get { return firmaPsc; }
            set { firmaPsc = value; }
        }
        //-
        private string firmaMisto = string.Empty;

        [Persisted]
        [LengthField(100)]
        public string Firma_Misto
        {
            get { return firmaMisto; }
            set { firmaMisto = value; }
        }
        //-
        private string firmaStat = string.Empty;

        [Persisted]
        [LengthField(50)]
        public string Firma_Stat
        {
            get { return firmaStat; }
            set { firmaStat = value; }
        }
        //-
        private string firmaIco = string.Empty;

        [Persisted]
        [LengthField(10)]
        public string Firma_ICO
        {
            get { return firmaIco; }
            set { firmaIco = value; }
        }
        //-
        private string firmaDic = string.Empty;

        [Persisted]
        [LengthField(20)]
        public string Firma_DIC
        {
            get { return firmaDic; }
            set { firmaDic = value; }
        }
        //-
        private string firmaKontaktJmenoPrijmeni = string.Empty;

        [Persisted]
        [LengthField(100)]
        public string FirmaKontakt_JmenoPrijmeni
        {
            get { return firmaKontaktJmenoPrijmeni; }
            set { firmaKontaktJmenoPrijmeni = value; }
        }
        //-
        private Guid firmaKontaktId;

        [Persisted]
        public Guid FirmaKontakt_ID 
        { 
            get { return firmaKontaktId; } 
            set { firmaKontaktId = value; }
        }
        //-
        private string firmaKontaktFunkce = string.Empty;

        [Persisted]
        [LengthField(40)]
        public string FirmaKontakt_Funkce
        {
            get { return firmaKontaktFunkce; }
            set { firmaKontaktFunkce = value; }
        }
        //-
        private string firmaKontaktTelefon = string.Empty;

        [Persisted]
        [LengthField(30)]
        public string FirmaKontakt_Telefon
        {
            get { return firmaKontaktTelefon; }
            set { firmaKontaktTelefon = value; }
        }
        //-
        private string firmaKontaktEmail = string.Empty;

        [Persisted]
        [LengthField(50)]
        public string FirmaKontakt_Email
        {
            get { return firmaKontaktEmail; }
            set { firmaKontaktEmail = value; }
        }
        //-
        private DateTime datumPoptavky;

        /// <summary>
        /// UpdateAutoDates overwrites this date while AutoDatumPoptavky is true; DatumNabidky and
        /// DatumObjednavky pair with their flags in the same way.
        /// </summary>
        [Persisted]
        public DateTime DatumPoptavky
        {
            get { return datumPoptavky; }
            set { datumPoptavky = value; }
        }
        //-
        private bool autoDatumPoptavky = true;

        /// <summary>
        /// Defaults to true, and Initialize(false) sets it true again; while it is false,
        /// UpdateAutoDates leaves DatumPoptavky unchanged.
        /// </summary>
        [Persisted]
        public bool AutoDatumPoptavky
        {
            get { return autoDatumPoptavky; }
            set { autoDatumPoptavky = value; }
        }
        //-
        private DateTime datumZpracovatDo;

        [Persisted]
        public DateTime DatumZpracovatDo
        {
            get { return datumZpracovatDo; }
            set { datumZpracovatDo = value; }
        }
        //-
        private DateTime datumNabidky;

        [Persisted]
        public DateTime DatumNabidky
        {
            get { return datumNabidky; }
            set { datumNabidky = value; }
        }
        //-
        private bool autoDatumNabidky = true;

        [Persisted]
        public bool AutoDatumNabidky
        {
            get { return autoDatumNabidky; }
            set { autoDatumNabidky = value; }
        }
        //-
        private DateTime datumObjednavky;

        [Persisted]
        public DateTime DatumObjednavky
        {
            get { return datumObjednavky; }
            set { datumObjednavky = value; }
        }
        //-
        private bool autoDatumObjednavky = true;

        [Persisted]
        public bool AutoDatumObjednavky
        {
            get { return autoDatumObjednavky; }
            set { autoDatumObjednavky = value; }
        }
        //-
        private string osobaPoverena = string.Empty;

        [Persisted]
        [LengthField(255)]
        public string OsobaPoverena
        {
            get { return osobaPoverena; }
            set { osobaPoverena = value; }
        }
        //-
        private string osobaOdpovedna = string.Empty;

        [Persisted]
        [LengthField(255)]
        public string OsobaOdpovedna
        {
            get { return osobaOdpovedna; }
            set { osobaOdpovedna = value; }
        }
        //-
        private DateTime datumPoslOvereniStavu;

        [Persisted]
        public DateTime DatumPoslOvereniStavu
        {
            get { return datumPoslOvereniStavu; }
            set { datumPoslOvereniStavu = value; }
        }
        //-
        private decimal nakladyDm;

        /// <summary>
        /// Naklady_DM, Vynosy_DM and Zisk_DM are derived: CalculateProfit zeroes and recomputes all
        /// three each time Recalculate runs, so a value assigned directly is replaced at the next
        /// Validate.
        /// </summary>
        [Persisted]
        public decimal Naklady_DM
        {
            get { return nakladyDm; }
            set { nakladyDm = value; }
        }
        //-
        private decimal vynosyDm;

        [Persisted]
        public decimal Vynosy_DM
        {
            get { return vynosyDm; }
            set { vynosyDm = value; }
        }
        //-
        private decimal ziskDm;

        [Persisted]
        public decimal Zisk_DM
        {
            get { return ziskDm; }
            set { ziskDm = value; }
        }
        //-
        private List<ReportItem> polozky = null;

        /// <summary>
        /// LoadItems fills this list, SaveItems and Delete read it, and ReleaseResources sets it to
        /// null, so the list is only usable between construction and release.
        /// </summary>
        public List<ReportItem> Polozky
        {
            get { return polozky; }
            set { polozky = value; }
        }
        //-
        public string Group_Kod
        {
            get { return GetGroupCode(Group_ID); }
        }
        //-
        public string Sheet_Kod
        {
            get { return GetSheetCode(Sheet_ID); }
        }
        //-
        private bool enforceGenerateUniqueZkratkaRada = true;

        /// <summary>
        /// When true, a record that is not new also writes the series counter on save and passes
        /// the flag to the code check in Validate.
        /// </summary>
        public bool EnforceGenerateUnique_ZkratkaRada
        {
            get { return enforceGenerateUniqueZkratkaRada; }
            set { enforceGenerateUniqueZkratkaRada = value; }
        }
        //-
        private bool useXmlExportOnlyDokladPropertyMode = false;
        /// <summary>
        /// When true, ExportToXml writes only this record's own node with two named properties and
        /// skips the address and item children; ExportToXml also sets this flag on the exported
        /// address when the company is unset or the user has no address rights.
        /// </summary>
        public bool UseXMLExportOnlyDokladPropertyMode
        {
            get { return useXmlExportOnlyDokladPropertyMode; }
            set { useXmlExportOnlyDokladPropertyMode = value; }
        }
        //-
        public string PolozkaObjectName
        {
            // Used both as the object name of each loaded item and inside the item query, and
            // built by formatting a resource template with this record's ObjectName.
            get { return string.Format(StringResources.hic(-1775969269), ObjectName); }
        }
        //-
        public string PolozkaModuleCaption
        {
            get { return StringResources.hic(-1776105662); }
        }
        //-
        public override bool Edit()
        {
            // Returns false without opening the form when the base check fails; otherwise returns
            // whether the dialog was confirmed.
            bool result = false;

            if (!base.Edit()) return result;

            result = ShowEditForm();

            return result;
        }
        //-
        public override bool Edit(Guid id)
        {
            // Loads the record, its items and its attachments before the form opens; a failed load
            // shows ErrorMessage and returns false.
            bool result = false;

            if (!base.Edit(id)) return result;

            if (!LoadRecord(id)) { BaseApplication.ShowErrorMessage(ErrorMessage); return result; }
            result = ShowEditForm();

            return result;
        }
        //-
        public override bool Create(Guid copyedid)
        {
            // Copies an existing record: after the base check, the source record with its items
            // and attachments is loaded into this object.
            bool result = false;

            if (!base.Create(copyedid)) return result;

            // Zkopirovat cely zaznam navoleneho kopirovaciho zaznamu
            if (!LoadRecord(copyedid)) { BaseApplication.ShowErrorMessage(ErrorMessage); return result; }

            // Prehodit priznak noveho
            IsNew = true;

            // Nastavit Child_ID u kopirovanych neulozenych zaznamu
            Initialize(true);

            // Initialize(true) has marked the copied items and attachments as new under this
            // object's Id, so saving the copy inserts fresh child rows; the automatic date flags
            // keep the source's values.
            result = ShowEditForm();

            return result;
        }
        //-
        public override bool LoadRecord(Guid id)
        {
            // Loads the record row, then its items, then its attachments, all in the current
            // transaction; the first failing step returns false and leaves the later parts
            // unloaded.
            bool result = false;

            if (!base.LoadRecord(id)) return result;

            // Nacteni dat z DB podle ID
            if (!LoadObject(id, this)) return result;

            // Nacteni Seznamu polozek
            if (!LoadItems(Polozky, true, transaction)) return result;

            // Nacteni Seznamu pripojenych dokumentu
            if (!LoadAttachments(PripojeneDokumenty, true, transaction)) return result;

            result = true;

            return result;
        }
        //-
        public override bool Save()
        {
            // Saves in a fixed order: series counter, record, items, attachments; any failing step
            // rolls back and returns false.
            bool result = false;

            if (!base.Save()) return result;

            // Zjistit jestli se jedna o transakci nebo o jednotlive ulozeni
            bool isRollUp = (this.transaction == null) ? true : false;

            // Aktualizovat ciselnou radu
            SqlTransaction trans = BeginTransaction();
            // isRollUp is true only when no transaction was set before this call, and only then
            // does this method roll back or commit; inside an outer transaction the caller
            // decides. UpdateNumberSeries returns true even when the counter write fails, so the
            // save goes on with its message left in ErrorMessage.
            if (!UpdateNumberSeries(trans)) { if (isRollUp) RollbackTransaction(true); return result; }

            // The transaction is set on the object before SaveObject, so the record row is written
            // in the same transaction as the counter, the items and the attachments.
            SetTransaction(trans);
            if (!SaveObject(this)) { if (isRollUp) RollbackTransaction(true); return result; }

            // Ulozit podrizene zaznamy
            if (!SaveItems(trans)) { if (isRollUp) RollbackTransaction(true); return result; }

            // Ulozit zaznam samotny
            if (!SaveDocuments(trans)) { if (isRollUp) RollbackTransaction(true); return result; }

            // The commit comes only after all four steps succeed, so a failed attachment save also
            // undoes the counter and the record when this call owns the transaction.
            if (isRollUp)
            {
                // Potvrdit transakci
                if (isRollUp) CommitTransaction(true);
            }

            result = true;

            return result;
        }
        //-
        public override bool Delete(Guid id, bool isInnerObject)
        {
            // Deletes items, then attachments, then the record, in one transaction.
            bool result = false;

            if (!base.Delete(id, isInnerObject)) return result;

            // The record is loaded first because Polozky and PripojeneDokumenty must be filled for
            // the child deletes; a failed load shows the message and deletes nothing.
            if (!LoadRecord(id)) { BaseApplication.ShowErrorMessage(ErrorMessage); return result; }

            // Zjistit jestli se jedna o transakci nebo o jednotlive ulozeni
            bool isRollUp = (transaction == null) ? true : false;

            // Smazat vlastni podrizene zaznamy
            SqlTransaction trans = BeginTransaction();
            // Children are removed before their parent, so no item or attachment is left pointing
            // to a deleted record; each list is passed as an array copy.
            if (!DeleteChildren(Polozky.ToArray(), trans, StringResources.hic(-1776105681))) { if (isRollUp) RollbackTransaction(true); return result; }
            if (!DeleteChildren(PripojeneDokumenty.ToArray(), trans, StringResources.hic(-1775818839))) { if (isRollUp) RollbackTransaction(true); return result; }

            SetTransaction(trans);
            if (!DeleteObject(id, this)) { if (isRollUp) RollbackTransaction(true); return result; }

            // Potvrdit transakci
            if (isRollUp) CommitTransaction(true);

            result = true;

            return result;
        }
        //-
        public override bool ShowEditForm()
        {
            // Opens OrderDetailForm modally on this object and returns true only when it closes
            // with OK.
            bool result = false;

            if (!base.ShowEditForm()) return result;

            using (OrderDetailForm data = new OrderDetailForm())
            {
                data.BaseObject = this;
                if (data.ShowDialog() == DialogResult.OK)
                {
                    result = true;
                }
            }

            // ReleaseLock runs whether the dialog was confirmed or cancelled, but not when the
            // base check returned early.
            ReleaseLock();

            return result;
        }
        //-
        public override bool ExportToXml(XmlDocument xmlDoc, out XmlNode elementToAdd)
        {
            // Builds this record's node through ExportObjectToXml after choosing the included and
            // excluded property names by mode and user rights, then in full mode appends an
            // address element and an element holding the items.
            AddressRecord address;
            XmlNode orNode;
            XmlNode addNode;
            bool result = false;

            if (!base.ExportToXml(xmlDoc, out elementToAdd)) return result;

            // Provedit vynechani neexportovanych parametru
            if (UseXMLExportOnlyDokladPropertyMode)
            {
                // In restricted mode the include list is cleared, so only the two names added here
                // are exported, and the node is limited to this object alone.
                XMLExportPropertyList.Clear();
                XMLExportPropertyList.Add(StringResources.hic(-1775816740));
                XMLExportPropertyList.Add(StringResources.hic(-1775816048));
                UseSaveXMLNodeOnlyCurrrentObject = true;
            }
            else
            {
                // In full mode ten properties are excluded and two are added to the include list;
                // ExportObjectToXml reads these lists below, so they must be filled before that
                // call.
                XMLExportExcludePropertyList.Add(StringResources.hic(-1776105720));
                XMLExportExcludePropertyList.Add(StringResources.hic(-1776105499));
                XMLExportExcludePropertyList.Add(StringResources.hic(-1775826190));
                XMLExportExcludePropertyList.Add(StringResources.hic(-1775871525));
                XMLExportExcludePropertyList.Add(StringResources.hic(-1776106378));
                XMLExportExcludePropertyList.Add(StringResources.hic(-1776105507));
                XMLExportExcludePropertyList.Add(StringResources.hic(-1776106396));
                XMLExportExcludePropertyList.Add(StringResources.hic(-1776105523));
                XMLExportExcludePropertyList.Add(StringResources.hic(-1776105542));
                XMLExportExcludePropertyList.Add(StringResources.hic(-1776105558));
                XMLExportPropertyList.Add(StringResources.hic(-1775818675));
                XMLExportPropertyList.Add(StringResources.hic(-1775818691));
            }

            // Provedit vynechani neexportovanych firemnich parametru
            if (!BaseApplication.CurrentUser.AllowNakupniCena)
            {
                // A user without AllowNakupniCena gets two more properties excluded, in either
                // mode.
                XMLExportExcludePropertyList.Add(StringResources.hic(-1776106361));
                XMLExportExcludePropertyList.Add(StringResources.hic(-1776105628));
            }

            // Vytvorit kontejner
            if (!ExportObjectToXml(this, xmlDoc, out elementToAdd)) return result;
            if (!UseXMLExportOnlyDokladPropertyMode)
            {
                // Pridat podrizene zaznamy
                XmlNode elementListNode = xmlDoc.CreateElement(StringResources.hic(-1775912421));

                // The address is loaded from Firma_ID when one is set, then its fields are
                // overwritten with the copies stored on this record; with an empty Firma_ID a
                // blank address carries only those copies.
                address = new AddressRecord(BaseApplication);
                using (address)
                {
                    address.AllwaysExportXMLEmptyValues = AllwaysExportXMLEmptyValues;
                    // A failed load copies the address's message to ErrorMessage and returns
                    // false, after elementToAdd was already created without children.
                    if (Firma_ID != Guid.Empty && !address.LoadRecord(Firma_ID)) { ErrorMessage = address.ErrorMessage; return result; }
                    address.Nazev = Firma_Nazev;
                    address.Ulice = Firma_Ulice;
                    address.PostalCode = Firma_PSC;
                    address.Misto = Firma_Misto;
                    address.Stat = Firma_Stat;
                    address.ICO = Firma_ICO;
                    address.TaxId = Firma_DIC;                    
                    // An unset company, or a user with no address rights, makes the address export
                    // only its restricted set of properties.
                    if (Firma_ID == Guid.Empty || BaseApplication.CurrentUser.Adresa_AR == AccessRightsEnum.None) address.UseXMLExportOnlyDokladPropertyMode = true;
                    if (!address.ExportToXml(xmlDoc, out addNode)) { ErrorMessage = address.ErrorMessage; return result; }
                    elementListNode.AppendChild(addNode);
                    elementToAdd.AppendChild(elementListNode);
                }

                // Pridat podrizene zaznamy
                if (Polozky.Count > 0)
                {
                    // The item element is created only when there is at least one item, so a
                    // record without items gets no empty item element.
                    orNode = xmlDoc.CreateElement(StringResources.hic(-1775797303));
                    foreach (ReportItem tmpobj in Polozky)
                    {
                        // Each item takes over AllwaysExportXMLEmptyValues; the first failing item
                        // stops the export and passes its message up.
                        tmpobj.AllwaysExportXMLEmptyValues = AllwaysExportXMLEmptyValues;
                        if (!tmpobj.ExportToXml(xmlDoc, out addNode)) { ErrorMessage = tmpobj.ErrorMessage; return result; }
                        orNode.AppendChild(addNode);
                    }
                    elementToAdd.AppendChild(orNode);
                }
            }

            result = true;

            return result;
        }
        //-
        public void Recalculate()
        {
            // Dates are refreshed before profit; both steps query the database with this record's
            // Id and the current transaction.
            UpdateAutoDates();
            CalculateProfit();
        }
        //-
        protected override bool Initialize(bool setnew)
        {
            // Always returns true, whichever branch runs.
            base.Initialize(setnew);

            // With setnew false, as in the constructor, the three automatic date flags are set;
            // with setnew true, as in Create, the children are re-marked and the comment cleared.
            if (!setnew)
            {
                AutoDatumPoptavky = true;
                AutoDatumNabidky = true;
                AutoDatumObjednavky = true;
            }
            else
            {
                // Prehodit priznak noveho na vsechny podrizene zaznamy
                foreach (ReportItem tmpobj in Polozky)
                {
                    // Parent_ID takes this object's Id, so saving the copy writes the children
                    // under the copy instead of the source record.
                    tmpobj.IsNew = true;
                    tmpobj.Parent_ID = Id;
                }

                foreach (DocumentAttachment tmpobj in PripojeneDokumenty)
                {
                    tmpobj.IsNew = true;
                    tmpobj.Parent_ID = Id;
                }
                
                KomentarText = string.Empty;
                KomentarFlag = KomentarFlagTypeEnum.None;
            }
            return true;
        }
        //-
        protected override bool Validate()
        {
            // Checks the name, the rating range and the code, then recalculates; any failing check
            // sets ErrorMessage and returns false.
            bool result = false;

            // Upravit data
            if (!base.Validate()) return result;

            // Ošetřit prázdné řetězce
            if (string.IsNullOrEmpty(Nazev)) { ErrorMessage = StringResources.hic(-1776105574); return result; }
            if (Hodnoceni < 0 || Hodnoceni > 100) { ErrorMessage = StringResources.hic(-1776105889); return result; }

            // Upper-casing comes before the empty check and both uniqueness checks, so "ab1" and
            // "AB1" count as the same code.
            Zkratka = Zkratka.ToUpper();
            if (!CheckEmptyValue(StringResources.hic(-1775816740), Zkratka, RecordCheckTypeEnum.DoNotAllow, CardActionWithForm != CardActionWithFormEnum.None)) return result;

            if (ZkratkaRada_ID != Guid.Empty)
            {
                // EnsureUniqueCode takes series id, number and code by ref and may replace any of
                // them; locals are needed because C# properties cannot be passed by ref, and the
                // results are written back afterwards.
                Guid seriesId = ZkratkaRada_ID;
                int seriesNumber = ZkratkaRada_Cislo;
                string code = Zkratka;
                if (!EnsureUniqueCode(ref seriesId, ref seriesNumber, ref code, StringResources.hic(-1775816740), StringResources.hic(-1775816740), EnforceGenerateUnique_ZkratkaRada)) return result;
                ZkratkaRada_ID = seriesId;
                ZkratkaRada_Cislo = seriesNumber;
                Zkratka = code;
            }
            else if (!CheckDuplicateValue(StringResources.hic(-1775816740), StringResources.hic(-1775816740), Zkratka, StringResources.hic(-1775815170), RecordCheckTypeEnum.DoNotAllow, CardActionWithForm != CardActionWithFormEnum.None))
            {
                return result;
            }

            // Updatovat data
            Recalculate();

            // Recalculate has already refreshed the dates and the profit sums, so a passing
            // Validate leaves the derived fields current for the save.
            result = true;
            return result;
        }
        //-
        private bool LoadItems(List<ReportItem> list, bool isInnerObject, SqlTransaction trans)
        {
            // The list is cleared first, so reloading into the same list does not duplicate items.
            bool result = false;
            list.Clear();

            // The query is built from PolozkaObjectName and this record's Id and returns one row
            // per item id; an empty result leaves the list empty and still returns true.
            DataTable dt = SettingsContainer.DatabaseSettings.GetDataTable(string.Format(StringResources.hic(-1776081242), PolozkaObjectName, Id.ToString()), GetConnection(), trans, new object[0]);
            using (dt)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    ReportItem addobj = new ReportItem(BaseApplication, PolozkaObjectName, PolozkaModuleCaption);
                    // Each item shares the passed transaction, so its load runs in the same
                    // transaction as the save that may have written it.
                    addobj.SetTransaction(trans);
                    // The first failure wraps the item's message and returns false, leaving the
                    // items loaded so far in the list.
                    if (!addobj.LoadRecord((Guid)dr[StringResources.hic(-1775816048)])) { ErrorMessage = string.Format(StringResources.hic(-1776080558), addobj.ErrorMessage); return result; }
                    addobj.IsInnerObject = isInnerObject;
                    list.Add(addobj);
                }
            }

            result = true;
            return result;
        }
        //-
        private bool SaveItems(SqlTransaction trans)
        {
            // Compares the current items with those stored in the database through SaveChildren.
            bool result = false;

            List<ReportItem> tmpPolozky = new List<ReportItem>();

            // Nacist seznam polozek z DB ...
            if (!IsNew)
            {
                // For a new record nothing is stored yet, so the stored list stays empty;
                // otherwise the stored items are loaded with isInnerObject false and passed
                // alongside the current ones.
                if (!LoadItems(tmpPolozky, false, trans)) return result;
            }

            // A sjednotit ho s aktualnim seznamem ...
            if (!SaveChildren(Polozky.ToArray(), tmpPolozky.ToArray(), trans, StringResources.hic(-1776105662))) return result;

            result = true;

            return result;
        }
        //-
        private bool UpdateNumberSeries(SqlTransaction trans)
        {
            // Writes a counter only when a series is set and the record is new or
            // EnforceGenerateUnique_ZkratkaRada is true; the method returns true in every case.
            if (ZkratkaRada_ID != Guid.Empty)
            {
                if (IsNew || EnforceGenerateUnique_ZkratkaRada)
                {
                    // Nastavit nove cislo v nastavenenm rade
                    string errmsg = string.Empty;
                    // The saved counter is the current number plus one, so ZkratkaRada_Cislo 41
                    // stores 42; on failure only ErrorMessage is set.
                    if (!NumberSeries.SaveCounter(ZkratkaRada_ID, ZkratkaRada_Cislo + 1, trans, out errmsg))
                    {
                        ErrorMessage = errmsg;
                    }
                }
            }

            // Non stop ...
            return false || true;
        }
        //-
        private void CalculateProfit()
        {
            // All three sums start at zero, so repeated calls do not accumulate.
            Naklady_DM = 0;
            Vynosy_DM = 0;
            Zisk_DM = 0;

            // The Manualne setting skips only the document sums; item rows below are added in
            // every mode.
            if (BaseApplication.CurrentGlobalniNastaveni.ZakazkaZiskVypocetTyp != ZakazkaZiskCalculateTypeEnum.Manualne)
            {
                DataTable dtVynosyNaklady;

                string sqldoklady =
                    StringResources.hic(-1776105974);
                dtVynosyNaklady = null;

                if (BaseApplication.CurrentGlobalniNastaveni.ZakazkaZiskVypocetTyp == ZakazkaZiskCalculateTypeEnum.Nabidky)
                {
                    dtVynosyNaklady = SettingsContainer.DatabaseSettings.GetDataTable(string.Format(sqldoklady, StringResources.hic(-1775827682), Id.ToString(), string.Format(StringResources.hic(-1776105844), (int)DokladyTypeEnum.NakupVratkaVydejka)), GetConnection(), transaction, new object[0]);
                }

                if (BaseApplication.CurrentGlobalniNastaveni.ZakazkaZiskVypocetTyp == ZakazkaZiskCalculateTypeEnum.Objednavky)
                {
                    dtVynosyNaklady = SettingsContainer.DatabaseSettings.GetDataTable(string.Format(sqldoklady, StringResources.hic(-1775827712), Id.ToString(), string.Format(StringResources.hic(-1776105116), (int)ObjednavkakTypeEnum.VydejkaNaObjednavku, (int)ObjednavkakTypeEnum.PrijemkaNaObjednavku)), GetConnection(), transaction, new object[0]);
                }

                foreach (DataRow dr in dtVynosyNaklady.Rows)
                {
                    Naklady_DM += (decimal)dr[StringResources.hic(-1775968491)];
                    // Costs always come from the same column, while revenue comes from one of two
                    // columns depending on CurrentFirma.PlatceDPH.
                    if (BaseApplication.CurrentFirma.PlatceDPH) Vynosy_DM += (decimal)dr[StringResources.hic(-1775975800)];
                    else Vynosy_DM += (decimal)dr[StringResources.hic(-1775975068)];
                }
            }

            // Items of type Nakladova add to costs and every other type adds to revenue.
            foreach (ReportItem item in Polozky)
            {
                if (item.TypPolozky == VysledovkaPolozkaTypeEnum.Nakladova) Naklady_DM += item.Cena_DM;
                else Vynosy_DM += item.Cena_DM;
            }

            // With documents giving costs 100 and revenue 400 and items giving costs 300 and
            // revenue 500, Naklady_DM is 400, Vynosy_DM is 900 and Zisk_DM is 500.
            Zisk_DM = Vynosy_DM - Naklady_DM;
        }
        //-
        private bool UpdateAutoDates()
        {
            // All three dates use one query template filled with a source name, this record's Id
            // and an extra condition, which is empty except for the DatumNabidky query, where it
            // is built from two document types.
            string guidval = StringResources.hic(-1776105141);

            // AutoDatumPoptavky
            if (AutoDatumPoptavky)
            {
                object objDatumPoptavky = SettingsContainer.DatabaseSettings.ExecuteScalar(string.Format(guidval, StringResources.hic(-1775827665), Id.ToString(), string.Empty), GetConnection(), transaction, new object[0]);
                // When the query returns null the date becomes MinDate instead of keeping its old
                // value, so it is reset once no source record exists.
                if (objDatumPoptavky == null) DatumPoptavky = SettingsContainer.DatabaseSettings.MinDate;
                else DatumPoptavky = (DateTime)objDatumPoptavky;
            }

            // AutoDatumNabidky
            if (AutoDatumNabidky)
            {
                object objDatumNabidky = SettingsContainer.DatabaseSettings.ExecuteScalar(string.Format(guidval, StringResources.hic(-1775827682), Id.ToString(), string.Format(StringResources.hic(-1776105116), (int)DokladyTypeEnum.NabidkaPrijata, (int)DokladyTypeEnum.NabidkaVydana)), GetConnection(), transaction, new object[0]);
                if (objDatumNabidky == null) DatumNabidky = SettingsContainer.DatabaseSettings.MinDate;
                else DatumNabidky = (DateTime)objDatumNabidky;
            }

            // AutoDatumObjednavky
            if (AutoDatumObjednavky)
            {
                object objDatumObjednavky = SettingsContainer.DatabaseSettings.ExecuteScalar(string.Format(guidval, StringResources.hic(-1775827712), Id.ToString(), string.Empty), GetConnection(), transaction, new object[0]);
                if (objDatumObjednavky == null) DatumObjednavky = SettingsContainer.DatabaseSettings.MinDate;
                else DatumObjednavky = (DateTime)objDatumObjednavky;
            }

            // Non Stop
            return true;
        }
        //-
        protected override void ReleaseResources(bool disposing)
        {
            // Uvolnit spravovane prostredky
            if (disposing && Polozky != null)
            {
                // Clearing before nulling also empties the list for any other reference to the
                // same object, since the setter lets callers hold it.
                Polozky.Clear();
                Polozky = null;
            }

            // Base cleanup runs after the list is released, and it also runs when disposing is
            // false.
            base.ReleaseResources(disposing);
        }
    }
}
