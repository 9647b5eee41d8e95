/*
 * Keeps one address-book entry (name, address, company and tax numbers, a separate branch address,
 * an address code drawn from a number series, categories, a GDPR validity set) together with its
 * contact persons, attached documents and attached images. Edit, Create and Edit(Guid) load or
 * prepare the record, optionally apply a template, and open the edit dialog, which releases the
 * record lock when it closes. Save and Delete chain their steps through one SqlTransaction and
 * commit or roll back only when no outer transaction was already set. Validate fills the branch
 * fields and checks the company number and the address code before a save. The code series is read
 * in ApplyAddressCodeSeries, and its counter is moved on at save time. XML export and import carry
 * the GDPR set and the contacts as extra child nodes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml;

using System.Collections.Generic;

using valdatra;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;


/// --------------------------------------------------------
/// <summary>
///     Adresa v adresáři.
/// </summary>
/// 
internal sealed class AddressRecord : BusinessObject
{

    #region MEMBERS

    private Guid           groupId;
    private Guid           sheetId;
    private String         name;
    private String         street;
    private String         postalCode;
    private String         city;
    private String         country;
    private String         companyNumber;
    private String         taxId;
    private String         message;
    private String         phone;
    private String         fax;
    private String         email;
    private String         website;
    private String         note;
    private String         addressCode;
    private Guid           priceLevelId;
    private Guid           addressCodeSeriesId;
    private Int32          addressCodeSeriesNumber;
    /// <summary>
    /// Holds the category ids as one string; ImportCategories appends to it and skips an id whose
    /// text it already contains.
    /// </summary>
    private String         categoryIds;
    /// <summary>
    /// When false, Validate overwrites every branch field with the main address before the checks
    /// run.
    /// </summary>
    private Boolean        differentBranch;
    private String         branchName;
    private String         branchStreet;
    private String         branchPostalCode;
    private String         branchCity;
    private String         branchCountry;
    private Guid           templateId;
    /// <summary>
    /// Text and flag are reset by Initialize(true), so a copied address starts with no comment.
    /// </summary>
    private String         commentText;
    private KomentarFlagTypeEnum commentFlag;
    private Boolean        naturalPerson;
    /// <summary>
    /// Stored as XML markup: ExportToXml writes it through InnerXml and ImportFromXml takes it from
    /// a node's InnerXml.
    /// </summary>
    private String         gdprSet;
    /// <summary>
    /// Loaded by LoadContacts, saved by SaveContacts, and set to null by ReleaseResources(true).
    /// </summary>
    private List<ContactPerson> contacts;
    /// <summary>
    /// Makes Validate run EnsureUniqueCode even for an empty code, and makes
    /// UpdateCodeSeriesCounter advance the series for an existing record too.
    /// </summary>
    private Boolean        enforceUniqueCode;
    private Boolean        selfOpenContactMode;
    private Guid           selfOpenContactId;
    /// <summary>
    /// Switches ExportToXml to a short list of document properties with no GDPR or contact nodes.
    /// </summary>
    private Boolean        xmlExportOnlyDocumentMode;

    #endregion

    #region CONSTRUCTOR

    /// <summary>
    /// Sets the identity and resource names, turns on document and image attachments, and creates
    /// the contact list before Initialize runs. Initialize, LoadContacts and AssignParentIds all
    /// iterate Kontakty, so the list must exist first.
    /// </summary>
    public AddressRecord(MainApplication obj)
    {
        BaseApplication        = obj;
        ObjectLocation         = DBObjectLocationEnum.Agenda;
        ObjectName             = StringResources.Get(-1775819765);
        ModuleCaption          = StringResources.Get(-1775819524);
        HasAccessRights        = true;

        SupportPripojeneDokumenty = true;
        SupportPripojeneObrazky   = true;
        // An empty list rather than null, so a new address with no contacts can be saved and
        // exported without a null check.
        Kontakty                  = new List<ContactPerson>();

        // With false, Initialize only runs the base setup; the child re-marking and code drawing
        // happen only on the copy path.
        Initialize(false);
    }

    #endregion

    #region PROPERTIES

    [Persisted]
    public Guid Group_ID
    {
        get { return groupId; }
        set { groupId = value; }
    }
    [Persisted]
    public Guid Sheet_ID
    {
        get { return sheetId; }
        set { sheetId = value; }
    }
    [LengthField(255)]
    [Persisted]
    public String Nazev
    {
        get { return name; }
        set { name = value; }
    }
    [LengthField(100)]
    [Persisted]
    public String Ulice
    {
        get { return street; }
        set { street = value; }
    }
    [LengthField(10)]
    [Persisted]
    public String PSC
    {
        get { return postalCode; }
        set { postalCode = value; }
    }
    [Persisted]
    [LengthField(100)]
    public String Misto
    {
        get { return city; }
        set { city = value; }
    }
    [LengthField(50)]
    [Persisted]
    public String Stat
    {
        get { return country; }
        set { country = value; }
    }
    [LengthField(10)]
    [Persisted]
    public String ICO
    {
        get { return companyNumber; }
        set { companyNumber = value; }
    }
    [Persisted]
    [LengthField(20)]
    public String DIC
    {
        get { return taxId; }
        set { taxId = value; }
    }
    [Persisted]
    [LengthField(255)]
    public String Zprava
    {
        get { return message; }
        set { message = value; }
    }
    [LengthField(30)]
    [Persisted]
    public String Telefon
    {
        get { return phone; }
        set { phone = value; }
    }
    [LengthField(30)]
    [Persisted]
    public String Fax
    {
        get { return fax; }
        set { fax = value; }
    }
    [Persisted]
    [LengthField(50)]
    public String Email
    {
        get { return email; }
        set { email = value; }
    }
    [LengthField(50)]
    [Persisted]
    public String WWW
    {
        get { return website; }
        set { website = value; }
    }
    [LengthField(0)]
    [Persisted]
    public String Poznamka
    {
        get { return note; }
        set { note = value; }
    }
    [LengthField(20)]
    [Persisted]
    public String KodAdresy
    {
        get { return addressCode; }
        set { addressCode = value; }
    }
    [Persisted]
    public Guid CenHladina_ID
    {
        get { return priceLevelId; }
        set { priceLevelId = value; }
    }
    [Persisted]
    public Guid KodAdresyRada_ID
    {
        get { return addressCodeSeriesId; }
        set { addressCodeSeriesId = value; }
    }
    [Persisted]
    public Int32 KodAdresyRada_Cislo
    {
        get { return addressCodeSeriesNumber; }
        set { addressCodeSeriesNumber = value; }
    }
    /// <summary>
    /// Free text holding the category ids that ImportCategories fills.
    /// </summary>
    [Persisted]
    [LengthField(0)]
    public String Category_IDs
    {
        get { return categoryIds; }
        set { categoryIds = value; }
    }
    [Persisted]
    public Boolean OdlisnaProvozovna
    {
        get { return differentBranch; }
        set { differentBranch = value; }
    }
    [LengthField(255)]
    [Persisted]
    public String ProvozovnaNazev
    {
        get { return branchName; }
        set { branchName = value; }
    }
    [LengthField(100)]
    [Persisted]
    public String ProvozovnaUlice
    {
        get { return branchStreet; }
        set { branchStreet = value; }
    }
    [Persisted]
    [LengthField(10)]
    public String ProvozovnaPSC
    {
        get { return branchPostalCode; }
        set { branchPostalCode = value; }
    }
    // Other names of the columns above, used by the document and report code.
    public String PostalCode { get { return PSC; } set { PSC = value; } }
    public String TaxId { get { return DIC; } set { DIC = value; } }
    public String Website { get { return WWW; } set { WWW = value; } }
    public String Note { get { return Poznamka; } set { Poznamka = value; } }
    public String BranchPostalCode { get { return ProvozovnaPSC; } set { ProvozovnaPSC = value; } }
    [LengthField(100)]
    [Persisted]
    public String ProvozovnaMisto
    {
        get { return branchCity; }
        set { branchCity = value; }
    }
    [LengthField(50)]
    [Persisted]
    public String ProvozovnaStat
    {
        get { return branchCountry; }
        set { branchCountry = value; }
    }
    [Persisted]
    public Guid Sablona_ID
    {
        get { return templateId; }
        set { templateId = value; }
    }
    [Persisted]
    [LengthField(0)]
    public String KomentarText
    {
        get { return commentText; }
        set { commentText = value; }
    }
    [Persisted]
    public KomentarFlagTypeEnum KomentarFlag
    {
        get { return commentFlag; }
        set { commentFlag = value; }
    }
    [Persisted]
    public Boolean FyzickaOsoba
    {
        get { return naturalPerson; }
        set { naturalPerson = value; }
    }
    [LengthField(0)]
    [Persisted]
    public String DuvodGDPRSet
    {
        get { return gdprSet; }
        set { gdprSet = value; }
    }

    /// --------------------------------------------------------
    /// <summary>
    ///     Navigační prop Group.
    /// </summary>
    /// 
    public String Group_Kod
    {
        get
        {
            // Looked up through GetGroupCode on every read, with nothing cached, so each access
            // may query again.
            return GetGroupCode(Group_ID);
        }
    }

    /// --------------------------------------------------------
    /// <summary>
    ///     Navigační prop Sheet.
    /// </summary>
    /// 
    public String Sheet_Kod
    {
        get
        {
            // Resolved on every read, like Group_Kod.
            return GetSheetCode(Sheet_ID);
        }
    }

    /// --------------------------------------------------------
    /// <summary>
    ///     Navigační prop Sablona.
    /// </summary>
    /// 
    public String Sablona_Kod
    {
        get
        {
            // Resolved on every read from Sablona_ID; ApplyTemplate is what sets that id.
            return GetTemplateCode(Sablona_ID);
        }
    }

    /// --------------------------------------------------------
    /// <summary>
    ///     Navigační prop CenHladina.
    /// </summary>
    /// 
    public String CenHladina_Zkratka
    {
        get
        {
            // Returns an empty string when no price level is set or the lookup finds no row.
            return GetPriceLevelShortcut(CenHladina_ID);
        }
    }

    /// --------------------------------------------------------
    /// <summary>
    ///     Kontaktní osoby.
    /// </summary>
    /// 
    public List<ContactPerson> Kontakty
    {
        get { return contacts; }
        // Replacing the list also replaces what Save, Delete and ExportToXml iterate, so a new
        // list must hold ContactPerson objects already linked to this address.
        set { contacts = value; }
    }

    /// --------------------------------------------------------
    /// <summary>
    ///     Vynutit unikátní kód adresy z číselné řady.
    /// </summary>
    public Boolean EnforceGenerateUnique_KodAdresyRada
    {
        get { return enforceUniqueCode; }
        set { enforceUniqueCode = value; }
    }

    /// --------------------------------------------------------
    /// <summary>
    ///     Self open Kontakt into edit mode.
    /// </summary>
    /// 
    public Boolean SelfOpenKontaktMode
    {
        // Only stored and returned here; the code that reads it lies elsewhere.
        get { return selfOpenContactMode; }
        set { selfOpenContactMode = value; }
    }

    /// --------------------------------------------------------
    /// <summary>
    ///     Self open Kontakt ID.
    /// </summary>
    /// 
    public Guid SelfOpenKontakt_ID
    {
        // Stored alongside SelfOpenKontaktMode and not used by the methods here.
        get { return selfOpenContactId; }
        set { selfOpenContactId = value; }
    }

    /// --------------------------------------------------------
    /// <summary>
    ///     XML export pouze dokladových vlastností adresy.
    /// </summary>
    /// 
    public Boolean UseXMLExportOnlyDokladPropertyMode
    {
        get { return xmlExportOnlyDocumentMode; }
        set { xmlExportOnlyDocumentMode = value; }
    }

    #endregion


    #region PUBLIC FUNCTIONS


    /// --------------------------------------------------------
    /// <summary>
    ///     Aktualizuje GDPR set podle dokladu.
    /// </summary>
    public static Boolean CheckDocumentNumbering( valdatra.ObjRalsalioPopDokladTypeEnum docType, String externalId, DateTime from, DateTime to, MainApplication obj, Guid id, ref String gdprSetText, out Boolean changed, out String info )
    {
        // Static, so callers without a loaded AddressRecord can update a GDPR set text by address
        // id. A query is chosen from the document type, and a ValidityPeriodEditor loads its table
        // and applies the validity range from/to. Any failure returns false with the editor's
        // message in info. On success the ref text is replaced only when changed is true.
        Boolean result   = false;
        changed          = false;
        info             = String.Empty;

        String query     = String.Empty;
        // Each of the three document types selects its own query format, and externalId is placed
        // into it. Any other type leaves the query empty, and that empty query is still passed to
        // UpdateValidity.
        switch( docType )
        {
            case valdatra.ObjRalsalioPopDokladTypeEnum.Poptavka:    query = String.Format( StringResources.Get(-1775819541), externalId ); break;
            case valdatra.ObjRalsalioPopDokladTypeEnum.Nabidka:     query = String.Format( StringResources.Get(-1775819578), externalId ); break;
            case valdatra.ObjRalsalioPopDokladTypeEnum.Objednavka:  query = String.Format( StringResources.Get(-1775819596), externalId ); break;
        }

        // The editor starts from the caller's current set text and the address id, so
        // UpdateValidity produces a new set from that starting point.
        ValidityPeriodEditor editor = new ValidityPeriodEditor( obj, id, gdprSetText );
        try
        {
            if( !editor.LoadTable() )             { info = editor.ErrorMessage; return false; }
            String newSet;
            if( !editor.UpdateValidity( query, from, to, out newSet, out changed ) )  { info = editor.ErrorMessage; return false; }
            // Leaving the ref text alone when nothing changed lets the caller compare or skip
            // writing back; ApplyDocumentNumbering relies on this.
            if( changed ) gdprSetText = newSet;
        }
        finally
        {
            // Disposed in finally, so the early returns after a failed load or update still
            // release the editor.
            editor.Dispose();
        }
        result = true;

        return result;
    }


    /// --------------------------------------------------------
    /// <summary>
    ///     Založí novou položku přes dialog.
    /// </summary>
    /// 
    public override Boolean Edit()
    {
        // Creates a new address through the dialog. After the base check, a TemplateResolver picks
        // a template id, which ApplyTemplate applies when it is not empty; the edit form then
        // opens. The result is the dialog outcome: true only when the form closed with OK.
        Boolean result = false;

        if( !base.Edit() )
            return result;

        Guid id;
        TemplateResolver resolver = new TemplateResolver( BaseApplication, ObjectName );
        try
        {
            // A false result ends the flow without opening the form; an empty id with true means
            // no template was chosen and creation goes on.
            if( !resolver.TryResolveTemplate( out id ) )
            {
                // ShowEditForm, which normally releases the lock, is never reached on this path,
                // so the lock is released here.
                ReleaseLock();
                return result;
            }
        }
        finally
        {
            resolver.Dispose();
        }

        // Guid.Empty skips ApplyTemplate altogether, so an address created without a template gets
        // no series code from this step.
        if( ( id != Guid.Empty ) && !ApplyTemplate( id ) )
        {
            // Released here as well, because the error return also skips ShowEditForm.
            ReleaseLock();
            BaseApplication.ShowErrorMessage( ErrorMessage );
            return result;
        }

        result = ShowEditForm();

        return result;
    }



    /// --------------------------------------------------------
    /// <summary>
    ///     Upraví zadanou položku v dialogu.
    /// </summary>
    /// 
    public override Boolean Edit( Guid pouzepro )
    {
        // Loads the stored address and opens the dialog. When the user saved and the address
        // content changed, it asks whether to push the address to the agenda. The return value is
        // only the dialog outcome; a refused or failed agenda update does not change it.
        Boolean result = false;

        if( !base.Edit( pouzepro ) )
            return result;

        if( !LoadRecord( pouzepro ) ) { BaseApplication.ShowErrorMessage( ErrorMessage ); return result; }

        // Taken before the dialog so the later comparison sees only changes made in the form.
        // Example: Misto changed from Brno to Praha gives a different key and triggers the
        // question; a change to Telefon alone does not.
        String zdeRegKod = BuildContentKey();
        result = ShowEditForm();

        // Short-circuit order matters: when the dialog is cancelled, BuildContentKey is not
        // evaluated and no question is asked.
        if( result && ( zdeRegKod != BuildContentKey() ) )
        {
            Boolean good = DialogResult.Yes == BaseApplication.ShowMessage( StringResources.Get(-1775819615), StringResources.Get(-1775814564), MessageBoxButtons.YesNo, MessageBoxIcon.Question );
            if( good )
            {
                // The module is given a one-element list with this address's Id, so only this
                // record is written to the agenda.
                AddressListModule module = new AddressListModule( BaseApplication );
                try
                {
                    List<Guid> ids = new List<Guid>();
                    ids.Add( Id );
                    good = module.SaveAddressesToAgenda( ids );
                    if( !good ) BaseApplication.ShowErrorMessage( module.ErrorMessage );
                }
                finally
                {
                    // Disposed in finally, so a failed save still releases the module after its
                    // error is shown.
                    module.Dispose();
                }
            }
        }

        return result;
    }


    /// --------------------------------------------------------
    /// <summary>
    ///     Vytvoří novou položku jako kopii zadané.
    /// </summary>
    /// 
    public override Boolean Create( Guid pouzepro )
    {
        // Copies an existing address: it loads the source with its contacts and attachments, turns
        // the loaded state into a new record, and opens the edit form on it. The source row is not
        // changed, because the children are re-pointed in memory before any save.
        Boolean result = false;

        if( !base.Create( pouzepro ) )
            return result;

        if( !LoadRecord( pouzepro ) ) { BaseApplication.ShowErrorMessage( ErrorMessage ); return result; }
        // IsNew must be set before Initialize. That call then marks all children as new, points
        // them at the new Id, and draws a fresh code from the series.
        IsNew = true;
        // A failed code draw from the series stops the copy before the dialog opens and shows
        // ErrorMessage.
        if( !Initialize( true ) ) { BaseApplication.ShowErrorMessage( ErrorMessage ); return result; }
        result = ShowEditForm();

        return result;
    }

    /// --------------------------------------------------------
    /// <summary>
    ///     Načte položku včetně kontaktů a příloh.
    /// </summary>
    /// 
    public override Boolean LoadRecord( Guid pouzepro )
    {
        // Each step returns at its first failure. Later parts are then not loaded, and earlier
        // ones stay filled in memory. The children load inside the object's current transaction
        // field, so loading within an outer save or delete sees its uncommitted rows.
        bool result       = false;
        if( !base.LoadRecord( pouzepro ) )        return result;
        if( !this.LoadObject( pouzepro, this ) )                          return result;
        // The true flag marks each loaded contact as an inner object; SaveContacts loads its
        // comparison list with false.
        if( !this.LoadContacts( Kontakty, true, transaction ) )                                return result;
        if( !this.LoadAttachments( PripojeneDokumenty, true, transaction ) )           return result;
        if( !this.LoadAttachments( PripojeneObrazky, true, transaction ) )             return result;
        result = true;
        return result;
    }

    /// --------------------------------------------------------
    /// <summary>
    ///     Uloží položku do databáze.
    /// </summary>
    /// <returns>True - při správném proběhnutí</returns>
    /// 
    public override Boolean Save()
    {
        // Writes the address and all its children in one transaction. The order is: series
        // counter, the address row, contacts, documents, images, and optionally an action entry.
        // Any failed step rolls back when this call opened the transaction and returns false. When
        // an outer transaction was supplied, rollback and commit are left to its owner.
        Boolean result = false;

        if( !base.Save() )
            return result;

        // Read before BeginTransaction so the method can tell whether it owns the transaction.
        // With an outer transaction set, this is false and none of the commit or rollback calls
        // below run.
        Boolean ownTrans = ( transaction == null );

        SqlTransaction trans    = BeginTransaction();
        // Runs first and inside the same transaction, so a later failure rolls the counter change
        // back with the rest. Example: KodAdresyRada_Cislo 41 stores 42 as the series counter.
        if( !UpdateCodeSeriesCounter( trans ) ) { if( ownTrans ) RollbackTransaction( true ); return result; }
        // Set after the counter update and before SaveObject, so the address row is written in the
        // same transaction.
        SetTransaction( trans );

        if( !SaveObject( ( this ) ) ) { if( ownTrans ) RollbackTransaction( true ); return result; }
        // SaveContacts compares the in-memory contacts with the stored ones within this
        // transaction, so contacts removed from Kontakty are handled in the same unit of work.
        if( !this.SaveContacts( trans ) )                              { if( ownTrans ) RollbackTransaction( true ); return result; }
        if( !this.SaveDocuments( trans ) )                            { if( ownTrans ) RollbackTransaction( true ); return result; }
        if( !SaveImages( trans ) )                            { if( ownTrans ) RollbackTransaction( true ); return result; }

        // A global setting decides whether each save also writes an action entry; when it is off,
        // AddToActions is skipped entirely.
        if( BaseApplication.CurrentGlobalniNastaveni.AdresaAddToAkce )
        {
            if( !AddToActions( trans ) ) { if( ownTrans ) RollbackTransaction( true ); return result; }
        }

        if( ownTrans )
            if( ownTrans ) CommitTransaction( true );

        result = true;
        return result;
    }



    /// --------------------------------------------------------
    /// <summary>
    ///     Smaže položku z databáze.
    /// </summary>
    /// 
    public override Boolean Delete( Guid pouzepro, Boolean unload )
    {
        // Deletes an address with everything attached to it. The record is loaded first so the
        // child lists are filled. Contacts, documents, images and action entries are deleted, and
        // the address row is deleted last, all in one transaction. Any failure rolls back when
        // this call owns the transaction.
        Boolean result = false;

        if( !base.Delete( pouzepro, unload ) )
            return result;

        // Without this load the child lists would be empty, and DeleteChildren would have nothing
        // to remove.
        if( !LoadRecord( pouzepro ) ) { BaseApplication.ShowErrorMessage( ErrorMessage ); return result; }

        Boolean ownTrans = ( transaction == null );

        SqlTransaction trans = BeginTransaction();
        // Each child kind is passed as an array copy together with its own resource name for
        // DeleteChildren.
        if( !this.DeleteChildren( Kontakty.ToArray(), trans, StringResources.Get(-1775818820) ) )
        {
            if( ownTrans ) RollbackTransaction( true );
            return result;
        }
        if( !this.DeleteChildren( PripojeneDokumenty.ToArray(), trans, StringResources.Get(-1775818839) ) )
        {
            if( ownTrans ) RollbackTransaction( true );
            return result;
        }
        if( !this.DeleteChildren( PripojeneObrazky.ToArray(), trans, StringResources.Get(-1775819140) ) )
        {
            if( ownTrans ) RollbackTransaction( true );
            return result;
        }

        // Action entries are deleted before the address row, while Id still refers to the record
        // being removed.
        if( !RemoveFromActions( trans ) ) { if( ownTrans ) RollbackTransaction( true ); return result; }

        // Set only now so DeleteObject uses the shared transaction; the steps above take trans
        // directly.
        SetTransaction( trans );
        if( !DeleteObject( pouzepro, this ) ) { if( ownTrans ) RollbackTransaction( true ); return result; }

        if( ownTrans )
            CommitTransaction( true );

        result = true;

        return result;
    }





    /// --------------------------------------------------------
    /// <summary>
    ///     Odebere kontaktní osobu z adresy.
    /// </summary>
    /// 
    /// <summary>
    ///     Records the save of the address as an action of the address (Parent_ID) in the
    ///     transaction of the save.
    /// </summary>
    private Boolean AddToActions( SqlTransaction trans )
    {
        // Writes one change-of-record action under this address, with its name cut to 255
        // characters and empty data. As an inner object on the caller's transaction, it commits or
        // rolls back together with the address save. A failed action save copies its message into
        // ErrorMessage.
        using( ActionRecord2 action = new ActionRecord2( BaseApplication, Id, ObjectName ) )
        {
            action.IsInnerObject = true;
            action.SetTransaction( trans );
            action.TypAkce   = TypAkceTypeEnum.ZmenaZaznamu;
            action.NazevAkce = SettingsContainer.DatabaseSettings.Truncate( Nazev, 255 );
            action.DataAkce  = string.Empty;
            if( !action.Save() ) { ErrorMessage = action.ErrorMessage; return false; }
        }
        return true;
    }

    /// <summary>
    ///     Deletes the actions of the address in the transaction of the delete.
    /// </summary>
    private Boolean RemoveFromActions( SqlTransaction trans )
    {
        // The ActionRecord2 instance here only supplies the table name through its ObjectName. The
        // delete itself is a parameterized command that matches both Parent_ID and this record's
        // ObjectName as EntityName, so entries of other entity types sharing an id are kept.
        using( ActionRecord2 action = new ActionRecord2( BaseApplication, Id, ObjectName ) )
        using( SqlCommand command = trans.Connection.CreateCommand() )
        {
            command.Transaction = trans;
            command.CommandText = "DELETE FROM [" + action.ObjectName + "] WHERE Parent_ID = @Parent_ID AND EntityName = @EntityName";
            command.Parameters.AddWithValue( "@Parent_ID", Id );
            command.Parameters.AddWithValue( "@EntityName", ObjectName );
            try
            {
                SettingsContainer.DatabaseSettings.ExecuteNonQuery( command );
            }
            catch( SqlException ex )
            {
                // Only SqlException is turned into a false result with its message; other
                // exceptions leave the method.
                ErrorMessage = ex.Message;
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Removes one contact from the address with the given id and saves the address again. The
    /// contact is looked up in the freshly loaded Kontakty by deleteInAfterSuccess. If it is
    /// missing, the error message names both ids. The removal then reaches the database through
    /// Save and SaveContacts, which hand the current and stored contact lists to SaveChildren.
    /// </summary>
    public Boolean RemoveContact( Guid id, Guid deleteInAfterSuccess, Boolean unload )
    {
        ContactPerson contact;
        Boolean result = false;

        if( !base.Delete( id, unload ) )
            return result;

        if( !LoadRecord( id ) )                     { ErrorMessage = ErrorMessage; return result; }

        // Matches on the contact's Id; null means the address has no such contact.
        contact = Kontakty.Find( w=>w.Id == deleteInAfterSuccess );
        if( contact == null )                                        { ErrorMessage = String.Format( StringResources.Get(-1775819195), deleteInAfterSuccess.ToString(), id.ToString() ); return result; }

        if( !Kontakty.Remove( contact ) )                            { ErrorMessage = String.Format( StringResources.Get(-1775819254), deleteInAfterSuccess.ToString() ); return result; }

        if( !Save() )                                  { return result; }

        result = true;

        return result;
    }


    /// <summary>
    /// Opens CompanyEditForm modally on this object and returns true only for DialogResult.OK. The
    /// lock is released after the dialog closes, whatever the result. It is not released when
    /// base.ShowEditForm fails, because the method returns before the dialog.
    /// </summary>
    public override Boolean ShowEditForm()
    {
        Boolean result = false;

        if( !base.ShowEditForm() ) return result;
        using( CompanyEditForm form = new CompanyEditForm() )
        {
            form.BaseObject = this;
            if( form.ShowDialog() == DialogResult.OK )
            {
                result = true;
            }
        }
        ReleaseLock();

        return result;
    }


    /// --------------------------------------------------------
    /// <summary>
    ///     Použije nastavení zadané šablony.
    /// </summary>
    /// 
    public Boolean ApplyTemplate( Guid sablona_id )
    {
        // Loads the template as a NumberSeries2 record and stores its id in Sablona_ID. When the
        // template names an address code series and the card is not in Edit mode, a code is drawn
        // from that series. So applying a template while editing an existing address keeps its
        // code. A failed template load returns false with the template's message formatted into
        // ErrorMessage.
        Boolean result = false;

        NumberSeries2 sbl = new NumberSeries2( BaseApplication );
        try
        {
            if( !sbl.LoadRecord( sablona_id ) ) { ErrorMessage=String.Format( StringResources.Get(-1775819121), sbl.ErrorMessage ); return result; }
            Sablona_ID = sablona_id;

            // Example: a template with a series applied from Create draws a new code; the same
            // template applied while CardActionWithForm is Edit leaves KodAdresy as it was.
            if( ( sbl.KodAdresyRada_ID != System.Guid.Empty ) && ( CardActionWithForm != valdatra.CardActionWithFormEnum.Edit ) )
                { if( !ApplyAddressCodeSeries( sbl.KodAdresyRada_ID ) ) return result; }
        }
        finally
        {
            sbl.Dispose();
        }
        result = true;

        return result;
    }

    /// --------------------------------------------------------
    /// <summary>
    ///     Doplní kategorie adresy podle tabulky.
    /// </summary>
    /// 
    public Boolean ImportCategories( DataTable cat )
    {
        // Matches each row of the table to a category by a code built from a fixed prefix and the
        // row's code column. When no category matches, it creates and saves a CodedEntity with the
        // name cut to 100 characters and the code cut to 20. The found or created ids are then
        // appended to Category_IDs. A failed save returns false at that row, and nothing is
        // appended for any row.
        Boolean result      = false;
        CodedEntity category        = null;
        List<Guid> newCategoryIds   = null;
        String ObjectName2  = StringResources.Get(-1775818440);

        newCategoryIds = new List<Guid>();

        foreach( DataRow dr in cat.Rows )
        {
            // A null scalar means no category with that built code exists yet; otherwise the
            // returned value is used as the category's Guid.
            Object obj = SettingsContainer.DatabaseSettings.ExecuteScalar( StringResources.Get(-1775818463), GetConnection(), transaction, new Object[] { StringResources.Get(-1775818301), String.Format( StringResources.Get(-1775818314), ObjectName2, dr[ StringResources.Get(-1775818309) ].ToString() ) } );
            if( obj == null )
            {
                category = new CodedEntity( BaseApplication, StringResources.Get(-1775819765) );
                try
                {
                    category.Nazev = SettingsContainer.DatabaseSettings.Truncate( dr[ StringResources.Get(-1775818322) ].ToString(), 100 );
                    // The code is built the same way as in the lookup above, so a later import of
                    // the same row finds this category, as long as the built code fits in 20
                    // characters.
                    category.Kod   = SettingsContainer.DatabaseSettings.Truncate( String.Format( StringResources.Get(-1775818314), ObjectName2, dr[ StringResources.Get(-1775818309) ].ToString() ), 20 );
                    if( !category.Save() ) { ErrorMessage = category.ErrorMessage; return result; }
                    newCategoryIds.Add( category.Id );
                }
                finally
                {
                    category.Dispose();
                }
            }
            else
            {
                newCategoryIds.Add( ( Guid )obj );
            }
        }

        // Runs only after every row succeeded. The Contains test on the id text keeps an id that
        // is already present from being added twice.
        foreach( Guid id in newCategoryIds )
          if( !Category_IDs.Contains( id.ToString() ) ) Category_IDs += String.Format( StringResources.Get(-1775818337), id.ToString() );

        result = true;
        return result;
    }

    /// --------------------------------------------------------
    /// <summary>
    ///     Export do XML.
    /// </summary>
    /// 
    public override Boolean ExportToXml( XmlDocument xmldoc, out XmlNode objnode )
    {
        // Builds the address's XML node in one of two modes. In the document-only mode, the export
        // list is replaced with eight fixed properties and only this object's node is written.
        // Otherwise three properties are excluded, four are added to the export list, and the GDPR
        // set and the contacts follow as child elements. A failing contact export stops with that
        // contact's message.
        Boolean result = false;

        if( !base.ExportToXml( xmldoc, out objnode ) )
            return result;

        if( UseXMLExportOnlyDokladPropertyMode )
        {
            // Clearing first makes the eight entries below the complete list in this mode.
            XMLExportPropertyList.Clear();
            XMLExportPropertyList.Add ( StringResources.Get(-1775816048) );
            XMLExportPropertyList.Add ( StringResources.Get(-1775815170) );
            XMLExportPropertyList.Add ( StringResources.Get(-1775819471) );
            XMLExportPropertyList.Add ( StringResources.Get(-1775819483) );
            XMLExportPropertyList.Add ( StringResources.Get(-1775819477) );
            XMLExportPropertyList.Add ( StringResources.Get(-1775819489) );
            XMLExportPropertyList.Add ( StringResources.Get(-1775819518) );
            XMLExportPropertyList.Add ( StringResources.Get(-1775819512) );
            UseSaveXMLNodeOnlyCurrrentObject = true;
        }
        else
        {
            // These additions go onto lists that are not cleared here; ImportFromXml excludes the
            // same three properties on the way in.
            XMLExportExcludePropertyList.Add ( StringResources.Get(-1775818367) );
            XMLExportExcludePropertyList.Add ( StringResources.Get(-1775818632) );
            XMLExportExcludePropertyList.Add ( StringResources.Get(-1775818658) );

            XMLExportPropertyList.Add ( StringResources.Get(-1775818675) );
            XMLExportPropertyList.Add ( StringResources.Get(-1775818691) );
            XMLExportPropertyList.Add ( StringResources.Get(-1775818707) );
            XMLExportPropertyList.Add ( StringResources.Get(-1775818725) );
        }

        if( !this.ExportObjectToXml( this, xmldoc, out objnode ) )
            return result;
        XmlNode objnode2, snode;
        String pkom  = StringResources.Get(-1775818512);
        String pkont = StringResources.Get(-1775818521);
        if( !UseXMLExportOnlyDokladPropertyMode )
        {
            // An empty set is written only when AllwaysExportXMLEmptyValues asks for empty values.
            if( !String.IsNullOrEmpty( DuvodGDPRSet ) || AllwaysExportXMLEmptyValues )
            {
                objnode2 = xmldoc.CreateElement( pkom );
                // InnerXml parses the stored set as markup, so DuvodGDPRSet has to be a
                // well-formed XML fragment; otherwise XmlDocument throws.
                objnode2.InnerXml = DuvodGDPRSet;
                objnode.AppendChild( objnode2 );
            }

            // No contacts means no contact container element at all, whatever the empty-values
            // setting says.
            if( Kontakty.Count > 0 )
            {
                objnode2 = xmldoc.CreateElement( pkont );
                foreach( ContactPerson kon in Kontakty )
                {
                    // Each contact inherits the address's empty-values setting before it exports.
                    kon.AllwaysExportXMLEmptyValues = AllwaysExportXMLEmptyValues;
                    if( !kon.ExportToXml( xmldoc, out snode ) ) { ErrorMessage = kon.ErrorMessage; return result; }
                    objnode2.AppendChild( snode );
                }
                objnode.AppendChild( objnode2 );
            }
        }
        result = true;

        return result;
    }

    /// --------------------------------------------------------
    /// <summary>
    ///     Import z XML.
    /// </summary>
    /// 
    public override Boolean ImportFromXml( XmlNode objnode )
    {
        // Fills the address from an XML node and saves it. With XML ids in use, sheet, group and
        // template come from the node. Otherwise the stored record with the current Id is loaded
        // first and then overwritten. After the properties, the GDPR node is parsed, its periods
        // are saved, and it is stored. Contact nodes are merged into the contact list through an
        // AddressContactModule, and everything is written by Save at the end.
        Boolean result = false;

        if( !base.ImportFromXml( objnode ) )
            return result;

        // These are the same three properties that ExportToXml leaves out, so a round trip does
        // not import them.
        XMLImportExcludePropertyList.Add ( StringResources.Get(-1775818367) );
        XMLImportExcludePropertyList.Add ( StringResources.Get(-1775818632) );
        XMLImportExcludePropertyList.Add ( StringResources.Get(-1775818658) );

        Boolean pouzitIDObjektuzXML;
        if( !this.ReadUseXmlIds( objnode, out pouzitIDObjektuzXML ) )
            return result;

        if( pouzitIDObjektuzXML )
        {
            Guid sheet_id = Guid.Empty;
            Guid group_id = Guid.Empty;
            if( !this.ReadSheetAndGroup( objnode, out sheet_id, out group_id ) )
            {
                return result;
            }
            // Only non-empty ids from the node replace the current sheet and group.
            if( sheet_id != Guid.Empty ) Sheet_ID = sheet_id;
            if( group_id != Guid.Empty ) Group_ID = group_id;

            Guid sbn_id = Guid.Empty;
            XmlNode sbn  = objnode.SelectSingleNode( StringResources.Get(-1775818538) );
            if( sbn != null )
            {
                // A template node with text that is not a Guid stops the import instead of being
                // ignored.
                if( !SettingsContainer.DatabaseSettings.IsGuid( sbn.InnerText ) ) { ErrorMessage = StringResources.Get(-1775818553); return result; }
                sbn_id = XmlConvert.ToGuid( sbn.InnerText );
            }

            if( sbn_id != Guid.Empty )
            {
                if( !ApplyTemplate( sbn_id ) ) return result;

                // This node name comes from the same resource BuildXmlDescription uses for the
                // KodAdresy tag. When the node is present, the code drawn from the template's
                // series is cleared along with its series id and number, so the code imported next
                // is not tied to the series.
                if( objnode.SelectSingleNode( StringResources.Get(-1775819328) ) != null )
                {
                    KodAdresy          = String.Empty;
                    KodAdresyRada_ID   = Guid.Empty;
                    KodAdresyRada_Cislo= 0;
                }
            }
        }
        else if( !LoadRecord( Id ) ) return result;

        if( !this.ImportObjectFromXml( this, objnode ) ) return result;

        XmlNode snode2 = objnode.SelectSingleNode( StringResources.Get(-1775818512) );
        if( snode2 != null )
        {
            List<ValidityRecord> periods=null;
            String info =String.Empty;
            // The parsed periods are checked and saved one by one before the raw set text is taken
            // over.
            if( !ValidityPeriodEditor.ParseItems( snode2.InnerXml, BaseApplication, out periods, out info ) ) { ErrorMessage = String.Format( StringResources.Get(-1775818582), info ); return result; }
            foreach( var period in periods )
            {
                if( !period.Save() ) { ErrorMessage = String.Format( StringResources.Get(-1775818582), period.ErrorMessage ); return result; }
                // The check runs after period.Save. Example: codes A, B, A stop at the first A,
                // after it was saved, with that code in the message.
                if( periods.FindAll( w=>w.Kod == period.Kod ).Count > 1 ) { ErrorMessage = String.Format( StringResources.Get(-1775817867), period.Kod ); return result; }
            }
            // The raw markup is stored as it came; ExportToXml later writes it back through
            // InnerXml.
            DuvodGDPRSet = snode2.InnerXml;
            if( periods != null )
            {
                periods.Clear();
                periods = null;
            }
        }

        XmlNode pnode = objnode.SelectSingleNode( StringResources.Get(-1775818521) );
        if( pnode != null )
        {
            String ObjectName2 = StringResources.Get(-1775817970);
            // The module starts from an array copy of the current contacts and this address's Id;
            // its rows are copied back into Kontakty by ListIds at the end.
            AddressContactModule contactModule = new AddressContactModule( BaseApplication, Kontakty.ToArray(), Id, ObjectName2, ObjectLocation );
            try
            {
                contactModule.LoadTable();

                Guid cnt_id = Guid.Empty;
                Boolean insert;
                XmlNode node2;
                foreach( XmlNode node  in pnode.SelectNodes( ObjectName2 ) )
                {
                    insert = true;
                    cnt_id = Guid.Empty;
                    node2 = node.SelectSingleNode( StringResources.Get(-1775816048) );
                    // An Id node that is not a valid Guid stops the import; a missing Id node
                    // leaves cnt_id empty, and a new contact is created.
                    if( ( node2 != null ) && !Guid.TryParse( node2.InnerText, out cnt_id ) ) { ErrorMessage = StringResources.Get(-1775817744); return result; }
                    if( !pouzitIDObjektuzXML && ( cnt_id != Guid.Empty ) && contactModule.ContainsId( cnt_id ) ) insert = false; // Je-li ID Kontaktu nastaveno, import nepoužívá ID z XML a ID už v kolekci je, provede se update
                    // Přidání nové nebo přepis existující
                    if( insert )
                    {
                        ContactPerson contact = new ContactPerson( BaseApplication );
                        contact.IsInnerObject = true;
                        contact.Adresa_ID = contactModule.Adresa_ID;
                        // When XML ids are in use, a matching id still goes to this branch, so the
                        // new contact takes the id from the XML.
                        if( cnt_id != Guid.Empty) contact.Id = cnt_id;
                        if( !contact.ImportFromXml( node ) ) { ErrorMessage = contact.ErrorMessage; return result; }
                        contactModule.CreateRowFromObject( contact );
                    }
                    else
                    {
                        DataRow row = contactModule.FindRow( cnt_id );
                        // The row keeps the ContactPerson object itself in a column, so the
                        // existing instance is updated in place.
                        ContactPerson contact      = ( ContactPerson )row[ StringResources.Get(-1775817779) ];
                        if( !contact.ImportFromXml( node ) ) { ErrorMessage = contact.ErrorMessage; return result; }
                        contactModule.FillRowFromObject( contact, row );
                    }
                }
                // Copies the merged rows back into Kontakty, so the following Save works on the
                // imported contact set.
                if( !contactModule.ListIds( Kontakty ) ) { ErrorMessage = String.Format( StringResources.Get(-1775817797), contactModule.ErrorMessage ); return result; }
            }
            finally
            {
                contactModule.Dispose();
            }
        }

        // The import ends by saving, so a failed save or validation makes the whole import report
        // false.
        if( !Save() ) return result;
        result = true;

        return result;
    }

    /// --------------------------------------------------------
    /// <summary>
    ///     Aktualizuje GDPR set adresy podle dokladu.
    /// </summary>
    /// 
    public Boolean ApplyDocumentNumbering( valdatra.ObjRalsalioPopDokladTypeEnum doklad_type, String ext_ident, DateTime od, DateTime ddo, out Boolean chgs )
    {
        // Instance form of CheckDocumentNumbering: it passes this address's Id and DuvodGDPRSet,
        // and writes the text back only when a change was reported. A failure puts the static
        // method's info text into ErrorMessage.
        Boolean result = false;
        chgs           = false;
        String info    = String.Empty;

        String gdprText     = this.DuvodGDPRSet;
        if( !AddressRecord.CheckDocumentNumbering( doklad_type, ext_ident, od, ddo, this.BaseApplication, this.Id, ref gdprText, out chgs, out info ) ) { ErrorMessage = info; return result; }
        if( chgs ) this.DuvodGDPRSet = gdprText;

        result = true;

        return result;
    }

    /// --------------------------------------------------------
    /// <summary>
    ///     Přiřadí kód adresy z číselné řady.
    /// </summary>
    /// 
    public Boolean ApplyAddressCodeSeries( Guid idcr )
    {
        // Loads the series, has it build its next final number, and copies the formatted code, the
        // series id and its number onto the address. The series counter is not written here;
        // UpdateCodeSeriesCounter stores number + 1 during Save. Two addresses drawing from the
        // same series before either is saved can therefore get the same number. Validate's
        // EnsureUniqueCode handles that case when duplicate codes are not allowed.
        Boolean result   = false;

        NumberSeries series = new NumberSeries( BaseApplication );
        try
        {
            if( !series.LoadRecord( idcr ) )
            { ErrorMessage = String.Format( StringResources.Get(-1775818198), series.ErrorMessage ); return result; }

            if( !series.BuildFinalNumber() )
            { ErrorMessage = String.Format( StringResources.Get(-1775818035), series.ErrorMessage ); return result; }

            KodAdresy          = series.FinalCiselnaRada;
            KodAdresyRada_ID   = series.Id;
            KodAdresyRada_Cislo= series.Cislo;
        }
        finally
        {
            series.Dispose();
        }
        result = true;

        return result;
    }

    /// --------------------------------------------------------
    /// <summary>
    ///     Vrací text odlišné provozovny.
    /// </summary>
    public String BuildBranchName()
    {
        // Returns an empty string unless OdlisnaProvozovna is set. Otherwise it joins the
        // non-empty branch name, street, city and country, in that order, with AppendWithDelimiter
        // and a resource delimiter. ProvozovnaPSC is not part of the text.
        String res  = String.Empty;
        if( !OdlisnaProvozovna) return res;
        String del   = StringResources.Get(-1775817368);
        if( !String.IsNullOrEmpty( ProvozovnaNazev ) ) res = SettingsContainer.DatabaseSettings.AppendWithDelimiter( res, ProvozovnaNazev, del );
        if( !String.IsNullOrEmpty( ProvozovnaUlice ) ) res = SettingsContainer.DatabaseSettings.AppendWithDelimiter( res, ProvozovnaUlice, del );
        if( !String.IsNullOrEmpty( ProvozovnaMisto ) ) res = SettingsContainer.DatabaseSettings.AppendWithDelimiter( res, ProvozovnaMisto, del );
        if( !String.IsNullOrEmpty( ProvozovnaStat  ) ) res = SettingsContainer.DatabaseSettings.AppendWithDelimiter( res, ProvozovnaStat, del );
        return res;
    }


    #endregion

    #region PRIVATE FUNCTIONS



    /// --------------------------------------------------------
    /// <summary>
    ///     Nastaví stav nového objektu a jeho podřízených položek.
    /// </summary>
    /// 
    protected override Boolean Initialize( Boolean vloz )
    {
        // The base setup always runs. With vloz true, the object is prepared as a new copy: every
        // contact, document and image is marked new and pointed at the current Id, a fresh code is
        // drawn when a code series is set, and the comment is cleared. Only a failed code draw
        // makes it return false.
        Boolean result = false;
        base.Initialize( vloz );
        if( vloz )
        {
            foreach( var o in Kontakty )
            {
                o.IsNew = true;
                o.Adresa_ID = Id;
            }

            foreach( DocumentAttachment o in PripojeneDokumenty )
            {
                o.IsNew      = true;
                o.Parent_ID  = Id;
            }

            foreach( AttachedImageDocument o in PripojeneObrazky )
            {
                o.IsNew      = true;
                o.Parent_ID  = Id;
            }

            if( KodAdresyRada_ID != System.Guid.Empty )
            {
                // Draws from the series already stored on the copied record, so a copy gets the
                // next code in the source's series rather than the source's code.
                if( !ApplyAddressCodeSeries( KodAdresyRada_ID ) ) return result;
            }

            KomentarText  = String.Empty;
            KomentarFlag  = KomentarFlagTypeEnum.None;
        }
        result = true;

        return result;
    }



    /// --------------------------------------------------------
    /// <summary>
    ///     Nastaví potřebné hodnoty u objektu a kontroluje je
    ///     před insertem/updatem.
    /// </summary>
    protected override Boolean Validate()
    {
        // Runs the base checks, then the licence check. When no separate branch is set, the main
        // address is copied into the branch fields. Name and branch name are required. The company
        // number and the address code are then checked for being empty and for duplicates, using
        // the global settings. Depending on these settings, either a unique code is secured from
        // the series or only a duplicate check runs. The last argument of each check is true when
        // the card is shown in a form.
        Boolean result   = false;
        Guid seriesId;
        Int32 seriesNumber;
        String text;

        if ( !base.Validate() ) return result;

        if ( !BaseApplication.LicenceInfo.CheckLicence( ObjectName, out text, transaction ) ) { ErrorMessage = text; return result; }

        if ( !OdlisnaProvozovna)
        {
            // Example: with OdlisnaProvozovna false and Nazev "ABC", ProvozovnaNazev becomes
            // "ABC", so the branch-name check below fails only when a separate branch is set and
            // its name is empty.
            ProvozovnaNazev = Nazev;
            ProvozovnaUlice = Ulice;
            ProvozovnaPSC   = PSC;
            ProvozovnaMisto = Misto;
            ProvozovnaStat  = Stat;
        }

        if ( String.IsNullOrEmpty(Nazev) )                                                    { ErrorMessage = StringResources.Get(-1775817391);  return result; }
        if ( String.IsNullOrEmpty(ProvozovnaNazev) )                                          { ErrorMessage = StringResources.Get(-1775817450); return result; }

        if ( !this.CheckEmptyValue( StringResources.Get(-1775817275), ICO, BaseApplication.CurrentGlobalniNastaveni.AdresaKontrolaEmptyICO, ( CardActionWithForm != valdatra.CardActionWithFormEnum.None ) ) ) return result;
        // Duplicate checks are skipped for the anonymized value from GdprExport, which all
        // anonymized records share.
        if ( ICO != GdprExport.AnonymizeString && !this.CheckDuplicateValue( StringResources.Get(-1775819518), StringResources.Get(-1775817275), ICO, StringResources.Get(-1775815170), BaseApplication.CurrentGlobalniNastaveni.AdresaKontrolaDuplicateICO, ( CardActionWithForm != valdatra.CardActionWithFormEnum.None ) ) ) return result;

        if ( !this.CheckEmptyValue( StringResources.Get(-1775817290), KodAdresy, BaseApplication.CurrentGlobalniNastaveni.AdresaKontrolaEmptyKodAdresy, ( CardActionWithForm != valdatra.CardActionWithFormEnum.None ) ) ) return result;
        if ( KodAdresy != GdprExport.AnonymizeString)
        {
            // With duplicate codes set to DoNotAllow, or when uniqueness is forced, the code is
            // made unique instead of only being reported.
            if ( (BaseApplication.CurrentGlobalniNastaveni.AdresaKontrolaDuplicateKodAdresy == valdatra.RecordCheckTypeEnum.DoNotAllow) || EnforceGenerateUnique_KodAdresyRada )
            {
                // An empty code is left empty unless uniqueness is forced, in which case
                // EnsureUniqueCode may generate one.
                if ( !String.IsNullOrEmpty( KodAdresy ) || EnforceGenerateUnique_KodAdresyRada )
                {
                    // Kontrola a zajištění unikátního kódu adresy
                    seriesId      = KodAdresyRada_ID;
                    seriesNumber  = KodAdresyRada_Cislo;
                    text          = KodAdresy;
                    // Works on local copies, and writes back series id, number and code only when
                    // EnsureUniqueCode succeeds.
                    if ( !this.EnsureUniqueCode( ref seriesId, ref seriesNumber, ref text, StringResources.Get(-1775819328), StringResources.Get(-1775817290), EnforceGenerateUnique_KodAdresyRada ) ) return result;
                    KodAdresyRada_ID = seriesId;
                    KodAdresyRada_Cislo = seriesNumber;
                    KodAdresy        = text;
                }
            }
            else if ( !this.CheckDuplicateValue( StringResources.Get(-1775819328), StringResources.Get(-1775817290), KodAdresy, StringResources.Get(-1775815170), BaseApplication.CurrentGlobalniNastaveni.AdresaKontrolaDuplicateKodAdresy, ( CardActionWithForm != CardActionWithFormEnum.None ) ) ) return result;
        }

        result     = true;
        return result;
    }

    /// --------------------------------------------------------
    /// <summary>
    ///     Nastaví ID rodiče podřízeným položkám objektu.
    /// </summary>
    /// 
    protected override void AssignParentIds( Guid id )
    {
        // After the base call, every contact gets Adresa_ID and every document and image gets
        // Parent_ID set to the object's Id property.
        base.AssignParentIds( id );

        foreach( var o in Kontakty )
        {
            o.Adresa_ID = Id;
        }
        foreach( DocumentAttachment o in PripojeneDokumenty )
        {
            o.Parent_ID = Id;
        }
        foreach( AttachedImageDocument o in PripojeneObrazky )
        {
            o.Parent_ID = Id;
        }
    }




    /// --------------------------------------------------------
    /// <summary>
    ///     Načte kontaktní osoby adresy z databáze.
    /// </summary>
    /// 
    private Boolean LoadContacts( List<ContactPerson> contacts, Boolean unload, SqlTransaction trans )
    {
        // Clears the given list, reads the contact ids for this address's Id, and loads each
        // contact as a full ContactPerson in the given transaction. The unload flag becomes each
        // contact's IsInnerObject. A failed load returns false and leaves the contacts read so far
        // in the list.
        ContactPerson obj;
        Boolean result = false;

        contacts.Clear();

        String query   = StringResources.Get(-1775817305);
        DataTable dt   = SettingsContainer.DatabaseSettings.GetDataTable( String.Format( query, Id.ToString() ), GetConnection(), trans, new Object[0] );

        foreach( DataRow row in dt.Rows )
        {
            obj = new ContactPerson( BaseApplication );
            obj.SetTransaction( trans );
            if( !obj.LoadRecord( ( Guid )row[ StringResources.Get(-1775816048) ] ) ) { ErrorMessage = String.Format( StringResources.Get(-1775817629), obj.ErrorMessage ); return result; }
            obj.IsInnerObject = unload;
            contacts.Add( obj );
        }

        result = true;
        return result;
    }

    /// --------------------------------------------------------
    /// <summary>
    ///     Uloží kontaktní osoby adresy.
    /// </summary>
    /// <returns>True - při správném proběhnutí, jinak False.</returns>
    /// 
    private Boolean SaveContacts( SqlTransaction trans )
    {
        // Builds the stored contact list in a separate list without touching Kontakty, and passes
        // the current and the stored contacts to SaveChildren. For a new address the database
        // cannot hold contacts yet, so the load is skipped and the stored list stays empty.
        Boolean result = false;
        List<ContactPerson> zanos = new List<ContactPerson>();

        if( !IsNew ) // při insertu to neprovádím, obejde se to.
        {
            if( !this.LoadContacts( zanos, false, trans ) )
                return result;
        }
        if( !this.SaveChildren( Kontakty.ToArray(), zanos.ToArray(), trans, StringResources.Get(-1775817716) ) )
            return result;

        result = true;
        return result;
    }


    /// --------------------------------------------------------
    /// <summary>
    ///     Aktualizuje počitadlo číselné řady kódu adresy.
    /// </summary>
    /// <returns>True</returns>
    /// 
    private Boolean UpdateCodeSeriesCounter( SqlTransaction trans )
    {
        // Moves the series counter on only when a series is set and the address is new or
        // uniqueness is forced; saving an existing address leaves the counter alone. A failure
        // message from SaveCounter is placed in ErrorMessage.
        String err = String.Empty;
        if( this.KodAdresyRada_ID != System.Guid.Empty )
        {
            if( IsNew || EnforceGenerateUnique_KodAdresyRada )
            {
                // Stores the number after the one this address took, so the next draw from the
                // series continues from there.
                if( !NumberSeries.SaveCounter( KodAdresyRada_ID, KodAdresyRada_Cislo + 1, trans, out err ) )
                {
                    ErrorMessage = err;
                }
            }
        }
        return true;
    }

    /// --------------------------------------------------------
    /// <summary>
    ///     Textový identifikátor záznamu. Používá se k porovnání adresy podle obsahu adresy bez ohledu na ID a Kód.
    /// </summary>
    /// 
    private String BuildContentKey()
    {
        // Joins the fields with no separator, and a null field adds nothing. The key leaves out
        // code, phone, email and branch fields, so changes to those do not trigger the agenda
        // question in Edit(Guid).
        return Nazev + Ulice + PSC + Misto + Stat + ICO + DIC;
    }

    /// --------------------------------------------------------
    /// <summary>
    ///     Vrací zkratku cenové hladiny.
    /// </summary>
    /// 
    private String GetPriceLevelShortcut( Guid ltuc_id )
    {
        // Returns an empty string for an empty id or when the query returns null; otherwise the
        // scalar is converted to a string.
        String result  = String.Empty;

        if( ltuc_id != Guid.Empty )
        {
            Object value = SettingsContainer.DatabaseSettings.ExecuteScalar( String.Format( StringResources.Get(-1775817479), ltuc_id.ToString() ), GetConnection(), transaction,
                                    new Object[0] );

            if( value != null ) result = value.ToString();
        }

        return result;
    }

    /// --------------------------------------------------------
    /// <summary>
    ///     Popis položky pro import.
    /// </summary>
    /// 
    protected override Boolean BuildXmlDescription( out String labelworkspace, out String label_body )
    {
        // Builds the two texts that describe this address for import. The label combines a
        // new-or-existing wording with Nazev. The body is a small XML document whose root is named
        // after ObjectName and holds a boolean true tag, then name, street, postal code, city,
        // phone, email and address code. Setting InnerText escapes the values, so the body stays
        // well-formed whatever the fields contain.
        Boolean result = false;

        if( !base.BuildXmlDescription( out labelworkspace, out label_body ) )
            return result;

        labelworkspace = String.Format( StringResources.Get(-1775817553), ( IsNew ? StringResources.Get(-1775817591) : StringResources.Get(-1775817576) ), Nazev );

        XmlDocument xmldoc = new XmlDocument();
        XmlNode el = xmldoc.CreateElement( ObjectName );
        xmldoc.AppendChild( el );

        XmlNode tag = xmldoc.CreateElement( StringResources.Get(-1775816862) );
        tag.InnerText = XmlConvert.ToString( true );
        el.AppendChild( tag );

        tag = xmldoc.CreateElement( StringResources.Get(-1775815170) );
        tag.InnerText = this.Nazev;
        el.AppendChild( tag );
        tag = xmldoc.CreateElement( StringResources.Get(-1775819471) );
        tag.InnerText = this.Ulice;
        el.AppendChild( tag );
        tag = xmldoc.CreateElement( StringResources.Get(-1775819483) );
        tag.InnerText = this.PSC;
        el.AppendChild( tag );
        tag = xmldoc.CreateElement( StringResources.Get(-1775819477) );
        tag.InnerText = this.Misto;
        el.AppendChild( tag );

        tag = xmldoc.CreateElement( StringResources.Get(-1775819266) );
        tag.InnerText = this.Telefon;
        el.AppendChild( tag );
        tag = xmldoc.CreateElement( StringResources.Get(-1775819306) );
        tag.InnerText = this.Email;
        el.AppendChild( tag );
        tag = xmldoc.CreateElement( StringResources.Get(-1775819328) );
        tag.InnerText = this.KodAdresy;
        el.AppendChild( tag );

        label_body = xmldoc.InnerXml;

        result = true;

        return result;
    }




    /// --------------------------------------------------------
    /// <summary>
    ///     Uvolní alokované proměnné uvnitř objektu, zejména pole
    ///     reprezentující vlastnosti rodič - potomek v objektu.
    /// </summary>
    /// 
    protected override void ReleaseResources( Boolean ukoncit )
    {
        // Clears and drops the contact list only when ukoncit is true, before the base release
        // runs. After that, Kontakty is null, and any method that iterates it would throw.
        if( ukoncit && ( Kontakty != null ) )
        {
            Kontakty.Clear();
            Kontakty = null;
        }
        base.ReleaseResources( ukoncit );
    }


    #endregion
}
