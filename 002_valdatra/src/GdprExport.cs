/*
 * Finds rows in the agenda database that match a chosen search, lists them in ObjectDataTable, and
 * then runs one of two passes over the rows the user selects: one overwrites chosen fields with
 * the AnonymizeString placeholder, the other changes the category lists of Adresa records. Callers
 * set the filter and toggle properties, call FindRecords to fill the grid, then call
 * ProcessSelectedRows with the chosen rows. Each grid row carries the object code, the ids, the
 * filter type and the search text that the passes need to build their SQL. Both passes write their
 * progress through AddProtocolMessage, which builds the protocol text, raises ProtocolMessageAdded
 * and keeps ExpImpResult. Both passes also share the caller-supplied progress bar and
 * BaseApplication.CancelFlag. All SQL runs on BaseApplication.SQLServer.AgendaConnection.
 */
using System;
using System.Collections.Generic;

internal sealed partial class GdprExport : BusinessObject
{
    /// <summary>
    /// Search switches read by FindRecords: the Adresa search and the Kontakt search each run only
    /// while their switch is on, and when both are on, the Kontakt rows are appended after the
    /// Adresa rows in the same table.
    /// </summary>
    private bool useFindAdresa;
    /// <summary>
    /// When set, AddRecordsByText appends an extra query fragment for the Adresar module, and
    /// FindIdsByValidity skips Adresa rows whose flag column is false, so both the text search and
    /// the validity search are narrowed the same way.
    /// </summary>
    private bool useFindAdresaFyzickaOsoba;
    private bool useFindKontakt;
    /// <summary>
    /// Adresa-side filter. The type picks the FindRecords branch. The Guid is used by the Vazba
    /// branch, the text by the Text branch, and the reason code by FindIdsByValidity when the type
    /// is DuvodGDPR.
    /// </summary>
    private valdatra.FindFilterGDPRTypeEnum findFilterAdresaType;
    private Guid findFilterAdresaVazbaId;
    private string findFilterAdresaText;
    private string findFilterAdresaDuvodGdprKod;
    /// <summary>
    /// The same four filter values for the Kontakt side; FindRecords and FindIdsByValidity read
    /// them when isAdresa is false.
    /// </summary>
    private valdatra.FindFilterGDPRTypeEnum findFilterKontaktType;
    private Guid findFilterKontaktVazbaId;
    private string findFilterKontaktText;
    private string findFilterKontaktDuvodGdprKod;
    /// <summary>
    /// Chooses the pass that ProcessSelectedRows runs: true runs AnonymizeRows, false runs
    /// UpdateAdresaCategories. Initialize sets it to true.
    /// </summary>
    private bool useAnonymization;
    private bool useSetCategory;
    /// <summary>
    /// Per-field toggles for Adresa data. AnonymizeAdresa reads all fifteen, AnonymizeDocument
    /// reads seven of them (Nazev, Ulice, PSC, Misto, Stat, ICO, DIC) and AnonymizeZakazka reads
    /// four (Nazev, Ulice, PSC, Misto). The same toggle therefore reaches different sets of fields
    /// depending on the kind of row.
    /// </summary>
    private bool useAnonymAdresaNazev;
    private bool useAnonymAdresaUlice;
    private bool useAnonymAdresaPsc;
    private bool useAnonymAdresaMisto;
    private bool useAnonymAdresaStat;
    private bool useAnonymAdresaTelefon;
    private bool useAnonymAdresaFax;
    private bool useAnonymAdresaEmail;
    private bool useAnonymAdresaWww;
    private bool useAnonymAdresaKodAdresy;
    private bool useAnonymAdresaIco;
    private bool useAnonymAdresaDic;
    private bool useAnonymAdresaZprava;
    private bool useAnonymAdresaPoznamka;
    private bool useAnonymAdresaKomentarText;
    /// <summary>
    /// Per-field toggles for Kontakt data. AnonymizeKontakt reads all nine, AnonymizeDocument reads
    /// just PrijmeniJmeno, and AnonymizeZakazka reads PrijmeniJmeno, Funkce, Telefon and Email.
    /// </summary>
    private bool useAnonymKontaktPrijmeniJmeno;
    private bool useAnonymKontaktUlice;
    private bool useAnonymKontaktPsc;
    private bool useAnonymKontaktMisto;
    private bool useAnonymKontaktFunkce;
    private bool useAnonymKontaktTelefon;
    private bool useAnonymKontaktMobil;
    private bool useAnonymKontaktEmail;
    private bool useAnonymKontaktPoznamka;
    /// <summary>
    /// Options for the category pass. In add mode the chosen ids are merged into each record's
    /// list, or the list is replaced outright when the third flag is set. When add mode is off, the
    /// chosen ids are removed. UpdateAdresaCategories branches on the add flag and the third flag;
    /// it does not read UseDeleteAdresaCategory.
    /// </summary>
    private bool useAddAdresaCategory;
    private bool useDeleteAdresaCategory;
    private bool useAdresaAddDeleteOtherCategory;
    /// <summary>
    /// Chosen category ids held as one string; UpdateAdresaCategories turns it into a list with
    /// ParseIds once per run.
    /// </summary>
    private string adresaCategoryIds;
    /// <summary>
    /// Text of the latest protocol line. It is stored before ProtocolMessageAdded is raised, so
    /// handlers can read it when the event fires.
    /// </summary>
    private string lastProtocolMessageText;
    /// <summary>
    /// Progress controls handed in by the caller. Either may be null, and both passes check the bar
    /// for null before each use. ReleaseResources disposes both, so this object ends up owning
    /// them.
    /// </summary>
    private System.Windows.Forms.Label expImpProgressInfo;
    private System.Windows.Forms.ProgressBar expImpProgress;
    /// <summary>
    /// Outcome of the current pass. ProcessSelectedRows resets it to OK, and each protocol message
    /// with a non-OK type whose text lacks the verbatim prefix overwrites it with that type.
    /// </summary>
    private valdatra.ExportImportStatusTypeEnum expImpResult;
    private SourceListRefreshCallback refreshSourceListForm;
    /// <summary>
    /// Result grid. CreateObjectDataTable defines its eleven columns once; FindRecords empties it
    /// and the Add* methods append rows to it.
    /// </summary>
    private System.Data.DataTable objectDataTable;
    /// <summary>
    /// Protocol text. ProcessSelectedRows swaps in a new builder, so each run starts empty;
    /// GetProtocolText returns whatever has been appended since then.
    /// </summary>
    private System.Text.StringBuilder protocol = new System.Text.StringBuilder();

    /// <summary>
    /// Raised after every protocol line. AddProtocolMessage invokes it directly, without a null
    /// check.
    /// </summary>
    public event EventHandler ProtocolMessageAdded;

    /// <summary>
    /// Sets up the module identity, subscribes the placeholder protocol handler, builds the empty
    /// grid table and applies default filter state. The table must exist before Initialize or
    /// any search touches it.
    /// </summary>
    public GdprExport(MainApplication application)
    {
        this.BaseApplication = application;
        this.ObjectLocation = valdatra.DBObjectLocationEnum.Agenda;
        this.ObjectName = StringResources.GetString(-1775918001);
        this.ModuleCaption = StringResources.GetString(-1775918020);
        this.HasAccessRights = true;
        // The empty handler keeps the event's invocation list non-empty, so the direct invoke in
        // AddProtocolMessage has a target even when no form has subscribed.
        this.ProtocolMessageAdded += new EventHandler(this.OnProtocolMessageAdded);
        this.CreateObjectDataTable();
        this.Initialize(false);
    }

    public bool UseFindAdresa
    {
        get
        {
            return this.useFindAdresa;
        }
        set
        {
            this.useFindAdresa = value;
        }
    }

    public bool UseFindAdresaFyzickaOsoba
    {
        get
        {
            return this.useFindAdresaFyzickaOsoba;
        }
        set
        {
            this.useFindAdresaFyzickaOsoba = value;
        }
    }

    public bool UseFindKontakt
    {
        get
        {
            return this.useFindKontakt;
        }
        set
        {
            this.useFindKontakt = value;
        }
    }

    public valdatra.FindFilterGDPRTypeEnum FindFilterAdresaType
    {
        get
        {
            return this.findFilterAdresaType;
        }
        set
        {
            this.findFilterAdresaType = value;
        }
    }

    /// <summary>
    /// Single id searched by the Vazba branch of FindRecords on the Adresa side; Initialize resets
    /// it to Guid.Empty.
    /// </summary>
    public Guid FindFilterAdresaVazba_ID
    {
        get
        {
            return this.findFilterAdresaVazbaId;
        }
        set
        {
            this.findFilterAdresaVazbaId = value;
        }
    }

    public string FindFilterAdresaText
    {
        get
        {
            return this.findFilterAdresaText;
        }
        set
        {
            this.findFilterAdresaText = value;
        }
    }

    /// <summary>
    /// Copied into ReasonFilterState by FindIdsByValidity and compared with ==, which is an ordinal
    /// comparison, so case and spacing must match the stored codes exactly.
    /// </summary>
    public string FindFilterAdresaDuvodGDPR_Kod
    {
        get
        {
            return this.findFilterAdresaDuvodGdprKod;
        }
        set
        {
            this.findFilterAdresaDuvodGdprKod = value;
        }
    }

    public valdatra.FindFilterGDPRTypeEnum FindFilterKontaktType
    {
        get
        {
            return this.findFilterKontaktType;
        }
        set
        {
            this.findFilterKontaktType = value;
        }
    }

    public Guid FindFilterKontaktVazba_ID
    {
        get
        {
            return this.findFilterKontaktVazbaId;
        }
        set
        {
            this.findFilterKontaktVazbaId = value;
        }
    }

    public string FindFilterKontaktText
    {
        get
        {
            return this.findFilterKontaktText;
        }
        set
        {
            this.findFilterKontaktText = value;
        }
    }

    /// <summary>
    /// Kontakt counterpart of the Adresa reason code, used in the same way by FindIdsByValidity.
    /// </summary>
    public string FindFilterKontaktDuvodGDPR_Kod
    {
        get
        {
            return this.findFilterKontaktDuvodGdprKod;
        }
        set
        {
            this.findFilterKontaktDuvodGdprKod = value;
        }
    }

    public bool UseAnonymization
    {
        get
        {
            return this.useAnonymization;
        }
        set
        {
            this.useAnonymization = value;
        }
    }

    public bool UseSetCategory
    {
        get
        {
            return this.useSetCategory;
        }
        set
        {
            this.useSetCategory = value;
        }
    }

    public bool UseAnonymAdresa_Nazev
    {
        get
        {
            return this.useAnonymAdresaNazev;
        }
        set
        {
            this.useAnonymAdresaNazev = value;
        }
    }

    public bool UseAnonymAdresa_Ulice
    {
        get
        {
            return this.useAnonymAdresaUlice;
        }
        set
        {
            this.useAnonymAdresaUlice = value;
        }
    }

    public bool UseAnonymAdresa_PSC
    {
        get
        {
            return this.useAnonymAdresaPsc;
        }
        set
        {
            this.useAnonymAdresaPsc = value;
        }
    }

    public bool UseAnonymAdresa_Misto
    {
        get
        {
            return this.useAnonymAdresaMisto;
        }
        set
        {
            this.useAnonymAdresaMisto = value;
        }
    }

    public bool UseAnonymAdresa_Stat
    {
        get
        {
            return this.useAnonymAdresaStat;
        }
        set
        {
            this.useAnonymAdresaStat = value;
        }
    }

    public bool UseAnonymAdresa_Telefon
    {
        get
        {
            return this.useAnonymAdresaTelefon;
        }
        set
        {
            this.useAnonymAdresaTelefon = value;
        }
    }

    public bool UseAnonymAdresa_Fax
    {
        get
        {
            return this.useAnonymAdresaFax;
        }
        set
        {
            this.useAnonymAdresaFax = value;
        }
    }

    public bool UseAnonymAdresa_Email
    {
        get
        {
            return this.useAnonymAdresaEmail;
        }
        set
        {
            this.useAnonymAdresaEmail = value;
        }
    }

    public bool UseAnonymAdresa_WWW
    {
        get
        {
            return this.useAnonymAdresaWww;
        }
        set
        {
            this.useAnonymAdresaWww = value;
        }
    }

    public bool UseAnonymAdresa_KodAdresy
    {
        get
        {
            return this.useAnonymAdresaKodAdresy;
        }
        set
        {
            this.useAnonymAdresaKodAdresy = value;
        }
    }

    public bool UseAnonymAdresa_ICO
    {
        get
        {
            return this.useAnonymAdresaIco;
        }
        set
        {
            this.useAnonymAdresaIco = value;
        }
    }

    public bool UseAnonymAdresa_DIC
    {
        get
        {
            return this.useAnonymAdresaDic;
        }
        set
        {
            this.useAnonymAdresaDic = value;
        }
    }

    public bool UseAnonymAdresa_Zprava
    {
        get
        {
            return this.useAnonymAdresaZprava;
        }
        set
        {
            this.useAnonymAdresaZprava = value;
        }
    }

    public bool UseAnonymAdresa_Poznamka
    {
        get
        {
            return this.useAnonymAdresaPoznamka;
        }
        set
        {
            this.useAnonymAdresaPoznamka = value;
        }
    }

    public bool UseAnonymAdresa_KomentarText
    {
        get
        {
            return this.useAnonymAdresaKomentarText;
        }
        set
        {
            this.useAnonymAdresaKomentarText = value;
        }
    }

    public bool UseAnonymKontakt_PrijmeniJmeno
    {
        get
        {
            return this.useAnonymKontaktPrijmeniJmeno;
        }
        set
        {
            this.useAnonymKontaktPrijmeniJmeno = value;
        }
    }

    public bool UseAnonymKontakt_Ulice
    {
        get
        {
            return this.useAnonymKontaktUlice;
        }
        set
        {
            this.useAnonymKontaktUlice = value;
        }
    }

    public bool UseAnonymKontakt_PSC
    {
        get
        {
            return this.useAnonymKontaktPsc;
        }
        set
        {
            this.useAnonymKontaktPsc = value;
        }
    }

    public bool UseAnonymKontakt_Misto
    {
        get
        {
            return this.useAnonymKontaktMisto;
        }
        set
        {
            this.useAnonymKontaktMisto = value;
        }
    }

    public bool UseAnonymKontakt_Funkce
    {
        get
        {
            return this.useAnonymKontaktFunkce;
        }
        set
        {
            this.useAnonymKontaktFunkce = value;
        }
    }

    public bool UseAnonymKontakt_Telefon
    {
        get
        {
            return this.useAnonymKontaktTelefon;
        }
        set
        {
            this.useAnonymKontaktTelefon = value;
        }
    }

    public bool UseAnonymKontakt_Mobil
    {
        get
        {
            return this.useAnonymKontaktMobil;
        }
        set
        {
            this.useAnonymKontaktMobil = value;
        }
    }

    public bool UseAnonymKontakt_Email
    {
        get
        {
            return this.useAnonymKontaktEmail;
        }
        set
        {
            this.useAnonymKontaktEmail = value;
        }
    }

    public bool UseAnonymKontakt_Poznamka
    {
        get
        {
            return this.useAnonymKontaktPoznamka;
        }
        set
        {
            this.useAnonymKontaktPoznamka = value;
        }
    }

    public bool UseAddAdresaCategory
    {
        get
        {
            return this.useAddAdresaCategory;
        }
        set
        {
            this.useAddAdresaCategory = value;
        }
    }

    public bool UseDeleteAdresaCategory
    {
        get
        {
            return this.useDeleteAdresaCategory;
        }
        set
        {
            this.useDeleteAdresaCategory = value;
        }
    }

    public bool UseAdresaAddDeleteOtherCategory
    {
        get
        {
            return this.useAdresaAddDeleteOtherCategory;
        }
        set
        {
            this.useAdresaAddDeleteOtherCategory = value;
        }
    }

    /// <summary>
    /// String form of the chosen category ids; it is parsed with ParseIds and written back to each
    /// record with IdsToString.
    /// </summary>
    public string AdresaCategory_IDs
    {
        get
        {
            return this.adresaCategoryIds;
        }
        set
        {
            this.adresaCategoryIds = value;
        }
    }

    /// <summary>
    /// The setter is private, and AddProtocolMessage is the one place in this class that assigns
    /// it.
    /// </summary>
    public string LastProtocolMessageText
    {
        get
        {
            return this.lastProtocolMessageText;
        }
        private set
        {
            this.lastProtocolMessageText = value;
        }
    }

    public System.Windows.Forms.Label ExpImpProgressInfo
    {
        get
        {
            return this.expImpProgressInfo;
        }
        set
        {
            this.expImpProgressInfo = value;
        }
    }

    public System.Windows.Forms.ProgressBar ExpImpProgress
    {
        get
        {
            return this.expImpProgress;
        }
        set
        {
            this.expImpProgress = value;
        }
    }

    /// <summary>
    /// The setter is private: ProcessSelectedRows resets the value, and AddProtocolMessage raises
    /// it to the type of each non-OK message.
    /// </summary>
    public valdatra.ExportImportStatusTypeEnum ExpImpResult
    {
        get
        {
            return this.expImpResult;
        }
        private set
        {
            this.expImpResult = value;
        }
    }

    public SourceListRefreshCallback RefreshSourceListForm
    {
        get
        {
            return this.refreshSourceListForm;
        }
        set
        {
            this.refreshSourceListForm = value;
        }
    }

    public System.Data.DataTable ObjectDataTable
    {
        get
        {
            return this.objectDataTable;
        }
        set
        {
            this.objectDataTable = value;
        }
    }

    /// <summary>
    /// Placeholder value that each anonymizing clause is formatted with. It is read from resources
    /// on every access rather than cached.
    /// </summary>
    public static string AnonymizeString
    {
        get
        {
            return StringResources.GetString(-1775917853);
        }
    }

    /// <summary>
    /// Passing the base check opens the search form. The method's result is the dialog outcome.
    /// </summary>
    public override bool Edit()
    {
        bool flag = false;
        if (!base.Edit())
        {
            return flag;
        }
        // ShowEditForm repeats its own base check, shows the dialog, and releases the lock
        // whatever the dialog returns.
        bool flag2 = this.ShowEditForm();
        return flag2;
    }

    /// <summary>
    /// Edit, Create and Delete all load the record first and show ErrorMessage if
    /// loading fails.
    /// </summary>
    public override bool Edit(Guid guid)
    {
        bool flag = false;
        if (!base.Edit(guid))
        {
            return flag;
        }
        if (!this.LoadRecord(guid))
        {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return flag;
        }
        bool flag2 = this.ShowEditForm();
        return flag2;
    }

    public override bool Create(Guid guid)
    {
        bool flag = false;
        if (!base.Create(guid))
        {
            return flag;
        }
        if (!this.LoadRecord(guid))
        {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return flag;
        }
        // Initialize runs after LoadRecord, so the defaults it assigns replace any search or
        // anonymization values that loading may have set on this object.
        this.IsNew = true;
        this.Initialize(true);
        bool flag2 = this.ShowEditForm();
        return flag2;
    }

    public override bool LoadRecord(Guid guid)
    {
        bool flag = false;
        // Both steps must succeed: the base check runs first, then LoadObject fills this same
        // instance; a false from either stops the load.
        if (!base.LoadRecord(guid))
        {
            return flag;
        }
        if (!this.LoadObject(guid, this))
        {
            return flag;
        }
        flag = true;
        return flag;
    }

    public override bool Save()
    {
        bool flag = false;
        // The base save check runs before SaveObject writes this instance; either one can stop the
        // save.
        if (!base.Save())
        {
            return flag;
        }
        if (!this.SaveObject(this))
        {
            return flag;
        }
        flag = true;
        return flag;
    }

    public override bool Delete(Guid guid, bool useTransaction)
    {
        bool flag = false;
        if (!base.Delete(guid, useTransaction))
        {
            return flag;
        }
        if (!this.LoadRecord(guid))
        {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return flag;
        }
        // The method's result comes from DeleteObject, run on the record that was just loaded.
        flag = this.DeleteObject(guid, this);
        return flag;
    }

    public override bool ShowEditForm()
    {
        bool flag = false;
        if (!base.ShowEditForm())
        {
            return flag;
        }
        using (GdprFindAndAnonymizeForm form = new GdprFindAndAnonymizeForm())
        {
            // The dialog receives this object as BaseObject; the method returns true only when the
            // dialog closes with OK.
            form.BaseObject = this;
            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                flag = true;
            }
        }
        // The lock is released after the dialog closes, whether or not it ended with OK.
        this.ReleaseLock();
        return flag;
    }

    /// <summary>
    /// Appends one line to the protocol. The four cases are: a blank line, text kept verbatim, an
    /// OK line wrapped in a template, and an error line wrapped with a severity label. After
    /// appending, it stores the line and raises ProtocolMessageAdded.
    /// </summary>
    public void AddProtocolMessage(string textValue, valdatra.ExportImportStatusTypeEnum errorType)
    {
        string text = textValue;
        // A null or empty text adds a blank line; LastProtocolMessageText then keeps that null or
        // empty value.
        if (string.IsNullOrEmpty(text))
        {
            this.protocol.AppendLine();
        }
        else if (text.StartsWith(StringResources.GetString(-1775820939)))
        {
            this.protocol.AppendLine(text);
        }
        else if (errorType == valdatra.ExportImportStatusTypeEnum.OK)
        {
            // OK lines are wrapped in a one-argument template before they are appended.
            text = string.Format(StringResources.GetString(-1775868204), text);
            this.protocol.AppendLine(text);
        }
        else
        {
            // Error gets the first label and any other non-OK type gets the second. ExpImpResult
            // takes the type of the latest such message, so an Error followed by a message of
            // another non-OK type leaves that other type in place.
            text = string.Format(StringResources.GetString(-1775868200), (errorType == valdatra.ExportImportStatusTypeEnum.Error) ? StringResources.GetString(-1775868231) : StringResources.GetString(-1775868216), text);
            this.protocol.AppendLine(text);
            this.ExpImpResult = errorType;
        }
        // DoEvents before and after raising the event lets pending window messages run, so a
        // listening form can repaint while a long pass is working on rows.
        System.Windows.Forms.Application.DoEvents();
        this.LastProtocolMessageText = text;
        this.ProtocolMessageAdded(this, null);
        System.Windows.Forms.Application.DoEvents();
    }

    public string GetProtocolText()
    {
        // Returns everything appended since ProcessSelectedRows last replaced the builder, or
        // since construction if no run has happened.
        return this.protocol.ToString();
    }

    public bool FindRecords()
    {
        bool flag = false;
        // AcceptChanges right after Clear leaves the table with no rows and no pending row states
        // before new rows are added.
        this.ObjectDataTable.Clear();
        this.ObjectDataTable.AcceptChanges();
        // The Adresa search runs before the Kontakt search and both append to the same table. A
        // document matched by both searches therefore appears twice, once with the Adresa flag set
        // and once without.
        if (this.UseFindAdresa)
        {
            System.Collections.Generic.List<Guid> array = null;
            switch (this.FindFilterAdresaType)
            {
                // The link filter searches a single chosen id. With the default Guid.Empty,
                // AddRecordsByIds finds no row and adds nothing for it.
                case valdatra.FindFilterGDPRTypeEnum.Vazba:
                    array = new System.Collections.Generic.List<Guid>();
                    array.Add(this.FindFilterAdresaVazba_ID);
                    // A failure in AddRecordsByIds returns false, and any rows added before that
                    // point stay in the grid.
                    if (this.AddRecordsByIds(array, this.FindFilterAdresaType, true))
                    {
                        break;
                    }
                    return flag;

                // A text search covers five modules in a fixed order: Adresar, Poptavky, Nabidky,
                // Objednavky, Zakazky. The first failure returns false and keeps the rows found so
                // far.
                case valdatra.FindFilterGDPRTypeEnum.Text:
                    if (!this.AddRecordsByText(valdatra.ProgramModuleEnum.Adresar, this.FindFilterAdresaType, this.FindFilterAdresaText, true))
                    {
                        return flag;
                    }
                    if (!this.AddRecordsByText(valdatra.ProgramModuleEnum.Poptavky, this.FindFilterAdresaType, this.FindFilterAdresaText, true))
                    {
                        return flag;
                    }
                    if (!this.AddRecordsByText(valdatra.ProgramModuleEnum.Nabidky, this.FindFilterAdresaType, this.FindFilterAdresaText, true))
                    {
                        return flag;
                    }
                    if (!this.AddRecordsByText(valdatra.ProgramModuleEnum.Objednavky, this.FindFilterAdresaType, this.FindFilterAdresaText, true))
                    {
                        return flag;
                    }
                    if (!this.AddRecordsByText(valdatra.ProgramModuleEnum.Zakazky, this.FindFilterAdresaType, this.FindFilterAdresaText, true))
                    {
                        return flag;
                    }
                    break;

                // Any filter type other than Vazba and Text goes through FindIdsByValidity. Each
                // id it returns is then added by AddRecordsByIds together with its linked document
                // and Zakazka rows.
                default:
                    if (!this.FindIdsByValidity(true, out array))
                    {
                        return flag;
                    }
                    if (!this.AddRecordsByIds(array, this.FindFilterAdresaType, true))
                    {
                        return flag;
                    }
                    break;
            }
        }
        // The Kontakt side mirrors the Adresa side with isAdresa false. Its text search starts
        // with the KontaktniOsoby module instead of Adresar.
        if (this.UseFindKontakt)
        {
            System.Collections.Generic.List<Guid> array2 = null;
            switch (this.FindFilterKontaktType)
            {
                case valdatra.FindFilterGDPRTypeEnum.Vazba:
                    array2 = new System.Collections.Generic.List<Guid>();
                    array2.Add(this.FindFilterKontaktVazba_ID);
                    if (this.AddRecordsByIds(array2, this.FindFilterKontaktType, false))
                    {
                        break;
                    }
                    return flag;

                case valdatra.FindFilterGDPRTypeEnum.Text:
                    if (!this.AddRecordsByText(valdatra.ProgramModuleEnum.KontaktniOsoby, this.FindFilterKontaktType, this.FindFilterKontaktText, false))
                    {
                        return flag;
                    }
                    if (!this.AddRecordsByText(valdatra.ProgramModuleEnum.Poptavky, this.FindFilterKontaktType, this.FindFilterKontaktText, false))
                    {
                        return flag;
                    }
                    if (!this.AddRecordsByText(valdatra.ProgramModuleEnum.Nabidky, this.FindFilterKontaktType, this.FindFilterKontaktText, false))
                    {
                        return flag;
                    }
                    if (!this.AddRecordsByText(valdatra.ProgramModuleEnum.Objednavky, this.FindFilterKontaktType, this.FindFilterKontaktText, false))
                    {
                        return flag;
                    }
                    if (!this.AddRecordsByText(valdatra.ProgramModuleEnum.Zakazky, this.FindFilterKontaktType, this.FindFilterKontaktText, false))
                    {
                        return flag;
                    }
                    break;

                default:
                    if (!this.FindIdsByValidity(false, out array2))
                    {
                        return flag;
                    }
                    if (!this.AddRecordsByIds(array2, this.FindFilterKontaktType, false))
                    {
                        return flag;
                    }
                    break;
            }
        }
        // Reaching this point means every enabled search succeeded. A search whose switch is off
        // adds nothing and is not an error.
        flag = true;
        return flag;
    }

    public bool ProcessSelectedRows(System.Data.DataRow[] selectedRows)
    {
        bool flag = false;
        // Clearing the flag here keeps a cancel from an earlier run from stopping this one at its
        // first row.
        this.BaseApplication.CancelFlag = false;
        this.ExpImpResult = valdatra.ExportImportStatusTypeEnum.OK;
        // A new builder, with the result reset to OK just before, means the protocol and
        // ExpImpResult describe this run alone.
        this.protocol = new System.Text.StringBuilder();
        // The header template is chosen by mode and filled with the current time; a blank line
        // follows it.
        this.AddProtocolMessage(string.Format(this.UseAnonymization ? StringResources.GetString(-1775917918) : StringResources.GetString(-1775917870), System.DateTime.Now.ToString()), valdatra.ExportImportStatusTypeEnum.OK);
        this.AddProtocolMessage(string.Empty, valdatra.ExportImportStatusTypeEnum.OK);
        if (this.UseAnonymization)
        {
            // The pass's own true or false is not used here. The footer is written even after a
            // cancel or a failure, and ExpImpResult shows the error.
            this.AnonymizeRows(selectedRows);
        }
        else
        {
            this.UpdateAdresaCategories(selectedRows);
        }
        this.AddProtocolMessage(string.Empty, valdatra.ExportImportStatusTypeEnum.OK);
        this.AddProtocolMessage(string.Format(StringResources.GetString(-1775867953), System.DateTime.Now.ToString()), valdatra.ExportImportStatusTypeEnum.OK);
        // The returned flag is never set to true here, so callers read the outcome from
        // ExpImpResult and GetProtocolText rather than from this value.
        return flag;
    }

    protected override bool Initialize(bool setDefaultValues)
    {
        // setDefaultValues is passed on to the base only. Every search, anonymization and category
        // setting below is reset on each call.
        base.Initialize(setDefaultValues);
        this.UseFindAdresa = false;
        this.UseFindAdresaFyzickaOsoba = false;
        this.UseFindKontakt = false;
        // By default the Vazba filter is selected with an empty id, the anonymizing pass is
        // chosen, add mode is on, and every field toggle is off.
        this.FindFilterAdresaType = valdatra.FindFilterGDPRTypeEnum.Vazba;
        this.FindFilterAdresaVazba_ID = new Guid();
        this.FindFilterAdresaText = string.Empty;
        this.FindFilterAdresaDuvodGDPR_Kod = string.Empty;
        this.FindFilterKontaktType = valdatra.FindFilterGDPRTypeEnum.Vazba;
        this.FindFilterKontaktVazba_ID = new Guid();
        this.FindFilterKontaktText = string.Empty;
        this.FindFilterKontaktDuvodGDPR_Kod = string.Empty;
        this.UseAnonymization = true;
        this.UseSetCategory = false;
        this.UseAnonymAdresa_Nazev = false;
        this.UseAnonymAdresa_Ulice = false;
        this.UseAnonymAdresa_PSC = false;
        this.UseAnonymAdresa_Misto = false;
        this.UseAnonymAdresa_Stat = false;
        this.UseAnonymAdresa_Telefon = false;
        this.UseAnonymAdresa_Fax = false;
        this.UseAnonymAdresa_Email = false;
        this.UseAnonymAdresa_WWW = false;
        this.UseAnonymAdresa_KodAdresy = false;
        this.UseAnonymAdresa_ICO = false;
        this.UseAnonymAdresa_DIC = false;
        this.UseAnonymAdresa_Zprava = false;
        this.UseAnonymAdresa_Poznamka = false;
        this.UseAnonymAdresa_KomentarText = false;
        this.UseAnonymKontakt_PrijmeniJmeno = false;
        this.UseAnonymKontakt_Ulice = false;
        this.UseAnonymKontakt_PSC = false;
        this.UseAnonymKontakt_Misto = false;
        this.UseAnonymKontakt_Funkce = false;
        this.UseAnonymKontakt_Telefon = false;
        this.UseAnonymKontakt_Mobil = false;
        this.UseAnonymKontakt_Email = false;
        this.UseAnonymKontakt_Poznamka = false;
        this.UseAddAdresaCategory = true;
        this.UseDeleteAdresaCategory = false;
        this.UseAdresaAddDeleteOtherCategory = false;
        this.AdresaCategory_IDs = string.Empty;
        return true;
    }

    protected override bool Validate()
    {
        // No checks beyond the base class are added.
        bool flag = false;
        if (!base.Validate())
        {
            return flag;
        }
        flag = true;
        return flag;
    }

    /// <summary>
    /// Empty handler, subscribed in the constructor and removed in ReleaseResources.
    /// </summary>
    private void OnProtocolMessageAdded(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Runs over the selected grid rows and anonymizes each one according to its object code. It
    /// first decides, per field, whether that field matched the search, and then calls the matching
    /// Anonymize method. Each row runs its own commands, so rows finished before a cancel or an
    /// error keep their changes.
    /// </summary>
    private bool AnonymizeRows(System.Data.DataRow[] selectedRows)
    {
        bool flag = false;
        if (this.ExpImpProgress != null)
        {
            // The bar's range is the number of selected rows; with zero rows the loop does not run
            // and the method returns true.
            this.ExpImpProgress.Maximum = selectedRows.Length;
            this.ExpImpProgress.Value = 0;
            System.Windows.Forms.Application.DoEvents();
        }
        int num = 0;
        foreach (System.Data.DataRow row in selectedRows)
        {
            if (this.ExpImpProgress != null)
            {
                // Value is set to the number of rows already handled before the current row is
                // worked on. With five rows the bar reads 0 through 4 inside the loop.
                this.ExpImpProgress.Value = num;
                System.Windows.Forms.Application.DoEvents();
            }
            if (this.BaseApplication.CancelFlag)
            {
                // A cancel logs an error line, which sets ExpImpResult, and stops before the
                // current row; rows handled earlier are not undone.
                this.AddProtocolMessage(StringResources.GetString(-1775797671), valdatra.ExportImportStatusTypeEnum.Error);
                return flag;
            }
            // The row's object code is lowercased before it is compared, so the comparison is
            // case-insensitive on the grid side only.
            string key = row[StringResources.GetString(-1775917195)].ToString().ToLower();
            if (key == StringResources.GetString(-1775917214))
            {
                Guid adresaId = (Guid) row[StringResources.GetString(-1775917283)];
                bool firstMatches = false;
                bool secondMatches = false;
                // For a text-found row, each of the two name fields is cleared only if it matched
                // the stored text. For rows found by link or by validity, both parts are cleared.
                if (((valdatra.FindFilterGDPRTypeEnum) row[StringResources.GetString(-1775917299)]) == valdatra.FindFilterGDPRTypeEnum.Text)
                {
                    firstMatches = this.IsAdresaTextMatching(adresaId, row[StringResources.GetString(-1775917086)].ToString(), false);
                    secondMatches = this.IsAdresaTextMatching(adresaId, row[StringResources.GetString(-1775917086)].ToString(), true);
                }
                else
                {
                    firstMatches = true;
                    secondMatches = true;
                }
                // A success line is logged when the update returns true. AnonymizeAdresa logs its
                // own error line on failure.
                if (this.AnonymizeAdresa(adresaId, firstMatches, secondMatches))
                {
                    this.AddProtocolMessage(string.Format(StringResources.GetString(-1775917089), row[StringResources.GetString(-1775917162)].ToString(), row[StringResources.GetString(-1775917184)].ToString(), row[StringResources.GetString(-1775917447)].ToString(), adresaId.ToString()), valdatra.ExportImportStatusTypeEnum.OK);
                }
            }
            else if (key == StringResources.GetString(-1775917225))
            {
                Guid kontaktId = (Guid) row[StringResources.GetString(-1775917283)];
                // Kontakt rows have no per-field match check; every enabled Kontakt toggle applies
                // to the record.
                if (this.AnonymizeKontakt(kontaktId))
                {
                    this.AddProtocolMessage(string.Format(StringResources.GetString(-1775917089), row[StringResources.GetString(-1775917162)].ToString(), row[StringResources.GetString(-1775917184)].ToString(), row[StringResources.GetString(-1775917447)].ToString(), kontaktId.ToString()), valdatra.ExportImportStatusTypeEnum.OK);
                }
            }
            else if ((key == StringResources.GetString(-1775917223)) || (key == StringResources.GetString(-1775917240)) || (key == StringResources.GetString(-1775917254)))
            {
                Guid documentId = (Guid) row[StringResources.GetString(-1775917283)];
                bool firstMatches = false;
                bool secondMatches = false;
                // The flag stored in the row says which side found the document, and that decides
                // which pair of fields is checked.
                bool isAdresa = (bool) row[StringResources.GetString(-1775917487)];
                if (isAdresa)
                {
                    if (((valdatra.FindFilterGDPRTypeEnum) row[StringResources.GetString(-1775917299)]) == valdatra.FindFilterGDPRTypeEnum.Text)
                    {
                        // For text-found rows each of the two fields is checked against the stored
                        // search text.
                        firstMatches = this.IsFieldMatchingText(documentId, row[StringResources.GetString(-1775917195)].ToString(), row[StringResources.GetString(-1775917086)].ToString(), StringResources.GetString(-1775797022));
                        secondMatches = this.IsFieldMatchingText(documentId, row[StringResources.GetString(-1775917195)].ToString(), row[StringResources.GetString(-1775917086)].ToString(), StringResources.GetString(-1775797028));
                    }
                    else
                    {
                        // For other rows each field is checked for a link to the row's linked id.
                        // AddLinkedDocuments filled that id with the Adresa or Kontakt id that led
                        // to this document.
                        firstMatches = this.IsFieldLinked(documentId, row[StringResources.GetString(-1775917195)].ToString(), (Guid) row[StringResources.GetString(-1775917492)], StringResources.GetString(-1775826222));
                        secondMatches = this.IsFieldLinked(documentId, row[StringResources.GetString(-1775917195)].ToString(), (Guid) row[StringResources.GetString(-1775917492)], StringResources.GetString(-1775826203));
                    }
                }
                else
                {
                    if (((valdatra.FindFilterGDPRTypeEnum) row[StringResources.GetString(-1775917299)]) == valdatra.FindFilterGDPRTypeEnum.Text)
                    {
                        firstMatches = this.IsFieldMatchingText(documentId, row[StringResources.GetString(-1775917195)].ToString(), row[StringResources.GetString(-1775917086)].ToString(), StringResources.GetString(-1775917512));
                        secondMatches = this.IsFieldMatchingText(documentId, row[StringResources.GetString(-1775917195)].ToString(), row[StringResources.GetString(-1775917086)].ToString(), StringResources.GetString(-1775917563));
                    }
                    else
                    {
                        firstMatches = this.IsFieldLinked(documentId, row[StringResources.GetString(-1775917195)].ToString(), (Guid) row[StringResources.GetString(-1775917492)], StringResources.GetString(-1775825954));
                        secondMatches = this.IsFieldLinked(documentId, row[StringResources.GetString(-1775917195)].ToString(), (Guid) row[StringResources.GetString(-1775917492)], StringResources.GetString(-1775825946));
                    }
                }
                // AnonymizeDocument is called with whatever the two checks returned; the flags
                // decide which clauses it adds.
                if (this.AnonymizeDocument(documentId, row[StringResources.GetString(-1775917195)].ToString(), firstMatches, secondMatches, isAdresa))
                {
                    this.AddProtocolMessage(string.Format(StringResources.GetString(-1775917089), row[StringResources.GetString(-1775917162)].ToString(), row[StringResources.GetString(-1775917184)].ToString(), row[StringResources.GetString(-1775917447)].ToString(), documentId.ToString()), valdatra.ExportImportStatusTypeEnum.OK);
                }
            }
            else if (key == StringResources.GetString(-1775917269))
            {
                Guid zakazkaId = (Guid) row[StringResources.GetString(-1775917283)];
                bool matches = false;
                bool isAdresa = (bool) row[StringResources.GetString(-1775917487)];
                if (isAdresa)
                {
                    if (((valdatra.FindFilterGDPRTypeEnum) row[StringResources.GetString(-1775917299)]) == valdatra.FindFilterGDPRTypeEnum.Text)
                    {
                        // Zakazka rows have a single field to check, chosen by side and by filter
                        // type in the same way as for documents.
                        matches = this.IsFieldMatchingText(zakazkaId, row[StringResources.GetString(-1775917195)].ToString(), row[StringResources.GetString(-1775917086)].ToString(), StringResources.GetString(-1775871525));
                    }
                    else
                    {
                        matches = this.IsFieldLinked(zakazkaId, row[StringResources.GetString(-1775917195)].ToString(), (Guid) row[StringResources.GetString(-1775917492)], StringResources.GetString(-1775826190));
                    }
                }
                else
                {
                    if (((valdatra.FindFilterGDPRTypeEnum) row[StringResources.GetString(-1775917299)]) == valdatra.FindFilterGDPRTypeEnum.Text)
                    {
                        matches = this.IsFieldMatchingText(zakazkaId, row[StringResources.GetString(-1775917195)].ToString(), row[StringResources.GetString(-1775917086)].ToString(), StringResources.GetString(-1775917344));
                    }
                    else
                    {
                        matches = this.IsFieldLinked(zakazkaId, row[StringResources.GetString(-1775917195)].ToString(), (Guid) row[StringResources.GetString(-1775917492)], StringResources.GetString(-1775826164));
                    }
                }
                // A Zakazka row is updated only when its field matched; otherwise it is skipped
                // without a protocol line.
                if (matches && this.AnonymizeZakazka(zakazkaId, isAdresa))
                {
                    this.AddProtocolMessage(string.Format(StringResources.GetString(-1775917089), row[StringResources.GetString(-1775917162)].ToString(), row[StringResources.GetString(-1775917184)].ToString(), row[StringResources.GetString(-1775917447)].ToString(), zakazkaId.ToString()), valdatra.ExportImportStatusTypeEnum.OK);
                }
            }
            // The counter advances for every row, including rows whose object code matched none of
            // the branches.
            num++;
        }
        flag = true;
        return flag;
    }

    /// <summary>
    /// Builds one UPDATE-style command for the document table named by objectCode, runs it, and
    /// then runs a second fixed command with the same code and id. Both commands must succeed for a
    /// true result; each failure is logged with its exception message.
    /// </summary>
    private bool AnonymizeDocument(Guid documentId, string objectCode, bool anonymizeFirst, bool anonymizeSecond, bool isAdresa)
    {
        string cmdText = null;
        bool flag = false;
        using (System.Data.SqlClient.SqlCommand command = this.BaseApplication.SQLServer.AgendaConnection.CreateCommand())
        {
            command.CommandTimeout = SettingsContainer.DatabaseSettings.CommandTimeout;
            command.Parameters.Clear();
            // The start of the command is formatted with the row's object code, so this one method
            // serves all three document kinds.
            cmdText = string.Format(StringResources.GetString(-1775917375), objectCode);
            // For Adresa-side rows, each enabled toggle adds the clause for the first field and/or
            // the second field, depending on the flags. Example: Nazev and PSC on, first true,
            // second false: two clauses are added, Nazev-first and PSC-first.
            if (isAdresa)
            {
                if (this.UseAnonymAdresa_Nazev)
                {
                    if (anonymizeFirst)
                    {
                        cmdText = cmdText + string.Format(StringResources.GetString(-1775917407), AnonymizeString);
                    }
                    if (anonymizeSecond)
                    {
                        cmdText = cmdText + string.Format(StringResources.GetString(-1775917439), AnonymizeString);
                    }
                }
                if (this.UseAnonymAdresa_Ulice)
                {
                    if (anonymizeFirst)
                    {
                        cmdText = cmdText + string.Format(StringResources.GetString(-1775916701), AnonymizeString);
                    }
                    if (anonymizeSecond)
                    {
                        cmdText = cmdText + string.Format(StringResources.GetString(-1775916733), AnonymizeString);
                    }
                }
                if (this.UseAnonymAdresa_PSC)
                {
                    if (anonymizeFirst)
                    {
                        cmdText = cmdText + string.Format(StringResources.GetString(-1775916763), AnonymizeString);
                    }
                    if (anonymizeSecond)
                    {
                        cmdText = cmdText + string.Format(StringResources.GetString(-1775916793), AnonymizeString);
                    }
                }
                if (this.UseAnonymAdresa_Misto)
                {
                    if (anonymizeFirst)
                    {
                        cmdText = cmdText + string.Format(StringResources.GetString(-1775916549), AnonymizeString);
                    }
                    if (anonymizeSecond)
                    {
                        cmdText = cmdText + string.Format(StringResources.GetString(-1775916581), AnonymizeString);
                    }
                }
                if (this.UseAnonymAdresa_Stat)
                {
                    if (anonymizeFirst)
                    {
                        cmdText = cmdText + string.Format(StringResources.GetString(-1775916611), AnonymizeString);
                    }
                    if (anonymizeSecond)
                    {
                        cmdText = cmdText + string.Format(StringResources.GetString(-1775916644), AnonymizeString);
                    }
                }
                if (this.UseAnonymAdresa_ICO)
                {
                    if (anonymizeFirst)
                    {
                        cmdText = cmdText + string.Format(StringResources.GetString(-1775916943), AnonymizeString);
                    }
                    if (anonymizeSecond)
                    {
                        cmdText = cmdText + string.Format(StringResources.GetString(-1775916973), AnonymizeString);
                    }
                }
                if (this.UseAnonymAdresa_DIC)
                {
                    if (anonymizeFirst)
                    {
                        cmdText = cmdText + string.Format(StringResources.GetString(-1775917001), AnonymizeString);
                    }
                    if (anonymizeSecond)
                    {
                        cmdText = cmdText + string.Format(StringResources.GetString(-1775917015), AnonymizeString);
                    }
                }
            }
            else
            {
                // For Kontakt-side rows, PrijmeniJmeno is the one toggle read here.
                if (this.UseAnonymKontakt_PrijmeniJmeno)
                {
                    if (anonymizeFirst)
                    {
                        cmdText = cmdText + string.Format(StringResources.GetString(-1775917043), AnonymizeString);
                    }
                    if (anonymizeSecond)
                    {
                        cmdText = cmdText + string.Format(StringResources.GetString(-1775916836), AnonymizeString);
                    }
                }
            }
            // The fixed tail ends the statement; the two parameters that follow both receive the
            // same document id.
            cmdText = cmdText + StringResources.GetString(-1775916895);
            command.CommandText = cmdText;
            command.Parameters.AddWithValue(StringResources.GetString(-1775806873), documentId);
            command.Parameters.AddWithValue(StringResources.GetString(-1775916904), documentId);
            try
            {
                command.ExecuteNonQuery();
            }
            catch (Exception exception)
            {
                this.AddProtocolMessage(string.Format(StringResources.GetString(-1775826602), objectCode, exception.Message), valdatra.ExportImportStatusTypeEnum.Error);
                // A failure here returns before the second command runs.
                return flag;
            }
        }
        using (System.Data.SqlClient.SqlCommand command2 = this.BaseApplication.SQLServer.AgendaConnection.CreateCommand())
        {
            command2.CommandTimeout = SettingsContainer.DatabaseSettings.CommandTimeout;
            command2.Parameters.Clear();
            command2.CommandText = StringResources.GetString(-1775784771);
            // The second command runs only after the first succeeded. If it fails, the error is
            // logged, but the update already made is not undone here.
            command2.Parameters.AddWithValue(StringResources.GetString(-1775784108), objectCode);
            command2.Parameters.AddWithValue(StringResources.GetString(-1775784126), documentId);
            try
            {
                command2.ExecuteNonQuery();
            }
            catch (Exception exception2)
            {
                this.AddProtocolMessage(string.Format(StringResources.GetString(-1775916913), exception2.Message), valdatra.ExportImportStatusTypeEnum.Error);
                return flag;
            }
        }
        flag = true;
        return flag;
    }

    /// <summary>
    /// Anonymizes one Zakazka row with a single command. There is no first/second split, and the
    /// Adresa or Kontakt toggle set is chosen by isAdresa.
    /// </summary>
    private bool AnonymizeZakazka(Guid zakazkaId, bool isAdresa)
    {
        string str = null;
        bool flag = false;
        using (System.Data.SqlClient.SqlCommand command = this.BaseApplication.SQLServer.AgendaConnection.CreateCommand())
        {
            command.CommandTimeout = SettingsContainer.DatabaseSettings.CommandTimeout;
            command.Parameters.Clear();
            // The table code is the same resource that AddLinkedZakazky and AddRecordsByText store
            // for Zakazka rows.
            str = string.Format(StringResources.GetString(-1775917375), StringResources.GetString(-1775827471));
            if (isAdresa)
            {
                if (this.UseAnonymAdresa_Nazev)
                {
                    str = str + string.Format(StringResources.GetString(-1775916260), AnonymizeString);
                }
                if (this.UseAnonymAdresa_Ulice)
                {
                    str = str + string.Format(StringResources.GetString(-1775916048), AnonymizeString);
                }
                if (this.UseAnonymAdresa_PSC)
                {
                    str = str + string.Format(StringResources.GetString(-1775916076), AnonymizeString);
                }
                if (this.UseAnonymAdresa_Misto)
                {
                    str = str + string.Format(StringResources.GetString(-1775916086), AnonymizeString);
                }
            }
            else
            {
                if (this.UseAnonymKontakt_PrijmeniJmeno)
                {
                    str = str + string.Format(StringResources.GetString(-1775916114), AnonymizeString);
                }
                if (this.UseAnonymKontakt_Funkce)
                {
                    str = str + string.Format(StringResources.GetString(-1775916427), AnonymizeString);
                }
                if (this.UseAnonymKontakt_Telefon)
                {
                    str = str + string.Format(StringResources.GetString(-1775916463), AnonymizeString);
                }
                if (this.UseAnonymKontakt_Email)
                {
                    str = str + string.Format(StringResources.GetString(-1775916486), AnonymizeString);
                }
            }
            // The same tail and id parameters are used as in the other anonymizing commands.
            str = str + StringResources.GetString(-1775916895);
            command.CommandText = str;
            command.Parameters.AddWithValue(StringResources.GetString(-1775806873), zakazkaId);
            command.Parameters.AddWithValue(StringResources.GetString(-1775916904), zakazkaId);
            try
            {
                command.ExecuteNonQuery();
            }
            catch (Exception exception)
            {
                this.AddProtocolMessage(string.Format(StringResources.GetString(-1775916519), exception.Message), valdatra.ExportImportStatusTypeEnum.Error);
                return flag;
            }
        }
        flag = true;
        return flag;
    }

    /// <summary>
    /// Anonymizes one Adresa record and then runs the second fixed command for it. Fields that come
    /// in pairs get separate clauses for each part; single fields are added when either part
    /// matched.
    /// </summary>
    private bool AnonymizeAdresa(Guid adresaId, bool anonymizeFirst, bool anonymizeSecond)
    {
        string str = null;
        bool flag = false;
        using (System.Data.SqlClient.SqlCommand command = this.BaseApplication.SQLServer.AgendaConnection.CreateCommand())
        {
            command.CommandTimeout = SettingsContainer.DatabaseSettings.CommandTimeout;
            command.Parameters.Clear();
            // This statement start is fixed, not formatted with an object code, because this
            // method targets a single table.
            str = StringResources.GetString(-1775916380);
            if (this.UseAnonymAdresa_Nazev)
            {
                if (anonymizeFirst)
                {
                    str = str + string.Format(StringResources.GetString(-1775916413), AnonymizeString);
                }
                if (anonymizeSecond)
                {
                    str = str + string.Format(StringResources.GetString(-1775915651), AnonymizeString);
                }
            }
            if (this.UseAnonymAdresa_Ulice)
            {
                if (anonymizeFirst)
                {
                    str = str + string.Format(StringResources.GetString(-1775915683), AnonymizeString);
                }
                if (anonymizeSecond)
                {
                    str = str + string.Format(StringResources.GetString(-1775915721), AnonymizeString);
                }
            }
            if (this.UseAnonymAdresa_PSC)
            {
                if (anonymizeFirst)
                {
                    str = str + string.Format(StringResources.GetString(-1775915753), AnonymizeString);
                }
                if (anonymizeSecond)
                {
                    str = str + string.Format(StringResources.GetString(-1775915773), AnonymizeString);
                }
            }
            if (this.UseAnonymAdresa_Misto)
            {
                if (anonymizeFirst)
                {
                    str = str + string.Format(StringResources.GetString(-1775915547), AnonymizeString);
                }
                if (anonymizeSecond)
                {
                    str = str + string.Format(StringResources.GetString(-1775915553), AnonymizeString);
                }
            }
            if (this.UseAnonymAdresa_Stat)
            {
                if (anonymizeFirst)
                {
                    str = str + string.Format(StringResources.GetString(-1775915585), AnonymizeString);
                }
                if (anonymizeSecond)
                {
                    str = str + string.Format(StringResources.GetString(-1775915608), AnonymizeString);
                }
            }
            // Single fields follow the either-flag rule. Example: Telefon on with first false and
            // second true still adds the Telefon clause, because the record matched on one of the
            // two parts.
            if (this.UseAnonymAdresa_Telefon && (anonymizeFirst || anonymizeSecond))
            {
                str = str + string.Format(StringResources.GetString(-1775915637), AnonymizeString);
            }
            if (this.UseAnonymAdresa_Fax && (anonymizeFirst || anonymizeSecond))
            {
                str = str + string.Format(StringResources.GetString(-1775915933), AnonymizeString);
            }
            if (this.UseAnonymAdresa_Email && (anonymizeFirst || anonymizeSecond))
            {
                str = str + string.Format(StringResources.GetString(-1775915937), AnonymizeString);
            }
            if (this.UseAnonymAdresa_WWW && (anonymizeFirst || anonymizeSecond))
            {
                str = str + string.Format(StringResources.GetString(-1775915959), AnonymizeString);
            }
            // KodAdresy adds its clause plus two more fixed fragments to the statement.
            if (this.UseAnonymAdresa_KodAdresy && (anonymizeFirst || anonymizeSecond))
            {
                str = str + string.Format(StringResources.GetString(-1775915995), AnonymizeString);
                str = str + StringResources.GetString(-1775916005);
                str = str + StringResources.GetString(-1775915781);
            }
            if (this.UseAnonymAdresa_ICO && (anonymizeFirst || anonymizeSecond))
            {
                str = str + string.Format(StringResources.GetString(-1775915813), AnonymizeString);
            }
            if (this.UseAnonymAdresa_DIC && (anonymizeFirst || anonymizeSecond))
            {
                str = str + string.Format(StringResources.GetString(-1775915849), AnonymizeString);
            }
            if (this.UseAnonymAdresa_Zprava && (anonymizeFirst || anonymizeSecond))
            {
                str = str + string.Format(StringResources.GetString(-1775915869), AnonymizeString);
            }
            if (this.UseAnonymAdresa_Poznamka && (anonymizeFirst || anonymizeSecond))
            {
                str = str + string.Format(StringResources.GetString(-1775915878), AnonymizeString);
            }
            if (this.UseAnonymAdresa_KomentarText && (anonymizeFirst || anonymizeSecond))
            {
                str = str + string.Format(StringResources.GetString(-1775915149), AnonymizeString);
            }
            str = str + StringResources.GetString(-1775916895);
            command.CommandText = str;
            command.Parameters.AddWithValue(StringResources.GetString(-1775806873), adresaId);
            command.Parameters.AddWithValue(StringResources.GetString(-1775916904), adresaId);
            try
            {
                command.ExecuteNonQuery();
            }
            catch (Exception exception)
            {
                this.AddProtocolMessage(string.Format(StringResources.GetString(-1775915180), exception.Message), valdatra.ExportImportStatusTypeEnum.Error);
                return flag;
            }
        }
        using (System.Data.SqlClient.SqlCommand command2 = this.BaseApplication.SQLServer.AgendaConnection.CreateCommand())
        {
            command2.CommandTimeout = SettingsContainer.DatabaseSettings.CommandTimeout;
            command2.Parameters.Clear();
            command2.CommandText = StringResources.GetString(-1775784771);
            // The object code passed here is the same resource that AddRecordsByIds and
            // AddRecordsByText store for Adresa rows.
            command2.Parameters.AddWithValue(StringResources.GetString(-1775784108), StringResources.GetString(-1775819765));
            command2.Parameters.AddWithValue(StringResources.GetString(-1775784126), adresaId);
            try
            {
                command2.ExecuteNonQuery();
            }
            catch (Exception exception2)
            {
                this.AddProtocolMessage(string.Format(StringResources.GetString(-1775916913), exception2.Message), valdatra.ExportImportStatusTypeEnum.Error);
                return flag;
            }
        }
        flag = true;
        return flag;
    }

    /// <summary>
    /// Anonymizes one Kontakt record with a single command. Each enabled toggle adds its clause
    /// with no per-field match check.
    /// </summary>
    private bool AnonymizeKontakt(Guid kontaktId)
    {
        bool flag = false;
        using (System.Data.SqlClient.SqlCommand command = this.BaseApplication.SQLServer.AgendaConnection.CreateCommand())
        {
            command.CommandTimeout = SettingsContainer.DatabaseSettings.CommandTimeout;
            command.Parameters.Clear();
            string str = StringResources.GetString(-1775915019);
            if (this.UseAnonymKontakt_PrijmeniJmeno)
            {
                // PrijmeniJmeno adds two clauses, one for each part of the name.
                str = str + string.Format(StringResources.GetString(-1775915055), AnonymizeString);
                str = str + string.Format(StringResources.GetString(-1775915082), AnonymizeString);
            }
            if (this.UseAnonymKontakt_Ulice)
            {
                // The Ulice, PSC, Misto, Telefon, Email and Poznamka clauses reuse the same
                // templates that AnonymizeAdresa uses for its first-part and single fields.
                str = str + string.Format(StringResources.GetString(-1775915683), AnonymizeString);
            }
            if (this.UseAnonymKontakt_PSC)
            {
                str = str + string.Format(StringResources.GetString(-1775915753), AnonymizeString);
            }
            if (this.UseAnonymKontakt_Misto)
            {
                str = str + string.Format(StringResources.GetString(-1775915547), AnonymizeString);
            }
            if (this.UseAnonymKontakt_Funkce)
            {
                str = str + string.Format(StringResources.GetString(-1775915104), AnonymizeString);
            }
            if (this.UseAnonymKontakt_Telefon)
            {
                str = str + string.Format(StringResources.GetString(-1775915637), AnonymizeString);
            }
            if (this.UseAnonymKontakt_Mobil)
            {
                str = str + string.Format(StringResources.GetString(-1775915109), AnonymizeString);
            }
            if (this.UseAnonymKontakt_Email)
            {
                str = str + string.Format(StringResources.GetString(-1775915937), AnonymizeString);
            }
            if (this.UseAnonymKontakt_Poznamka)
            {
                str = str + string.Format(StringResources.GetString(-1775915878), AnonymizeString);
            }
            str = str + StringResources.GetString(-1775916895);
            command.CommandText = str;
            command.Parameters.AddWithValue(StringResources.GetString(-1775806873), kontaktId);
            command.Parameters.AddWithValue(StringResources.GetString(-1775916904), kontaktId);
            try
            {
                command.ExecuteNonQuery();
            }
            catch (Exception exception)
            {
                this.AddProtocolMessage(string.Format(StringResources.GetString(-1775915403), exception.Message), valdatra.ExportImportStatusTypeEnum.Error);
                return flag;
            }
        }
        flag = true;
        return flag;
    }

    /// <summary>
    /// Checks whether the given field of the given object holds linkedId. The query is built by
    /// formatting code, id, field name and linked id into the template, and any non-null scalar
    /// counts as a link.
    /// </summary>
    private bool IsFieldLinked(Guid objectId, string objectCode, Guid linkedId, string fieldName)
    {
        bool flag = false;
        string str = StringResources.GetString(-1775915504);
        object[] args = new object[] { objectCode, objectId.ToString(), fieldName, linkedId.ToString() };
        string cmdText = string.Format(str, args);
        // The object array is empty, so the lookup runs with no parameters; all its values come
        // from the formatted text.
        flag = !(SettingsContainer.DatabaseSettings.ExecuteScalar(cmdText, this.BaseApplication.SQLServer.AgendaConnection, null, new object[0]) == null);
        return flag;
    }

    /// <summary>
    /// Checks whether the given field of the given object matches the text. The object and field
    /// are formatted into the query, and the text is passed as a parameter.
    /// </summary>
    private bool IsFieldMatchingText(Guid objectId, string objectCode, string value, string fieldName)
    {
        bool flag = false;
        // This replacement is the same one AddRecordsByText applies to the search text, so a
        // recheck compares in the same form as the search did.
        string str = value.Replace(StringResources.GetString(-1775814303), StringResources.GetString(-1775791271));
        string commandText = string.Format(StringResources.GetString(-1775915321), new object[] { objectCode, objectId.ToString(), fieldName });
        System.Data.SqlClient.SqlConnection sqlConnection = this.BaseApplication.SQLServer.AgendaConnection;
        System.Data.SqlClient.SqlTransaction transaction = null;
        // The array holds name/value pairs. The parameter name is built from the field name, and
        // the value wraps the adjusted text in a template.
        object[] args = new object[] { string.Format(StringResources.GetString(-1775826038), fieldName), string.Format(StringResources.GetString(-1775915384), str) };
        flag = !(SettingsContainer.DatabaseSettings.ExecuteScalar(commandText, sqlConnection, transaction, args) == null);
        return flag;
    }

    /// <summary>
    /// Text match check for an Adresa record, against one of its two name columns.
    /// </summary>
    private bool IsAdresaTextMatching(Guid adresaId, string value, bool useSecondField)
    {
        bool flag = false;
        string str = value.Replace(StringResources.GetString(-1775814303), StringResources.GetString(-1775791271));
        // The flag picks one of the two columns that AddRecordsByIds and AddRecordsByText join
        // into the Adresa display text.
        string field = useSecondField ? StringResources.GetString(-1775819345) : StringResources.GetString(-1775815170);
        string cmdText = string.Format(StringResources.GetString(-1775922820), field);
        // The pairs pass the id under the same parameter name the anonymizing commands use,
        // followed by the column-based name with the wrapped text.
        flag = !(SettingsContainer.DatabaseSettings.ExecuteScalar(cmdText, this.BaseApplication.SQLServer.AgendaConnection, null, new object[] { StringResources.GetString(-1775806873), adresaId.ToString(), string.Format(StringResources.GetString(-1775826038), field), string.Format(StringResources.GetString(-1775915384), str) }) == null);
        return flag;
    }

    /// <summary>
    /// Changes the category lists of the selected Adresa rows through AddressRecord load and save,
    /// logging one line per record. Rows of other kinds are only counted. A cancel stops the loop,
    /// while a failed load or save for one record is logged and the loop moves on.
    /// </summary>
    private bool UpdateAdresaCategories(System.Data.DataRow[] selectedRows)
    {
        bool flag = false;
        if (this.ExpImpProgress != null)
        {
            this.ExpImpProgress.Maximum = selectedRows.Length;
            this.ExpImpProgress.Value = 0;
            System.Windows.Forms.Application.DoEvents();
        }
        int num = 0;
        // The chosen ids are parsed once and reused for every record.
        System.Collections.Generic.List<Guid> list = SettingsContainer.DatabaseSettings.ParseIds(this.AdresaCategory_IDs);
        foreach (System.Data.DataRow row in selectedRows)
        {
            if (this.ExpImpProgress != null)
            {
                this.ExpImpProgress.Value = num;
                System.Windows.Forms.Application.DoEvents();
            }
            if (this.BaseApplication.CancelFlag)
            {
                this.AddProtocolMessage(StringResources.GetString(-1775797671), valdatra.ExportImportStatusTypeEnum.Error);
                return flag;
            }
            if (row[StringResources.GetString(-1775917195)].ToString().ToLower() == StringResources.GetString(-1775917214))
            {
                Guid guid = (Guid) row[StringResources.GetString(-1775917283)];
                // Each record gets its own AddressRecord, which the finally block disposes,
                // including on the continue paths inside the try.
                AddressRecord adresa = new AddressRecord(this.BaseApplication);
                try
                {
                    if (!adresa.LoadRecord(guid))
                    {
                        this.AddProtocolMessage(string.Format(StringResources.GetString(-1775922898), guid.ToString(), adresa.ErrorMessage), valdatra.ExportImportStatusTypeEnum.Error);
                        // The counter is advanced here because continue skips the increment at the
                        // end of the loop body.
                        num++;
                        continue;
                    }
                    // Example with an existing list {A,B} and chosen ids {B,C}: merge gives
                    // {A,B,C}, replace gives {B,C}, and remove gives {A}.
                    System.Collections.Generic.List<Guid> list2 = SettingsContainer.DatabaseSettings.ParseIds(adresa.Category_IDs);
                    if (this.UseAddAdresaCategory)
                    {
                        if (this.UseAdresaAddDeleteOtherCategory)
                        {
                            adresa.Category_IDs = SettingsContainer.DatabaseSettings.IdsToString(list);
                        }
                        else
                        {
                            // Merge keeps the existing order and appends only the chosen ids that
                            // are not already present, so no duplicates are added.
                            foreach (Guid guid2 in list)
                            {
                                if (!list2.Contains(guid2))
                                {
                                    list2.Add(guid2);
                                }
                            }
                            adresa.Category_IDs = SettingsContainer.DatabaseSettings.IdsToString(list2);
                        }
                    }
                    else
                    {
                        // Remove mode runs whenever add mode is off. Ids that are not in the
                        // record's list are ignored.
                        foreach (Guid guid3 in list)
                        {
                            if (list2.Contains(guid3))
                            {
                                list2.Remove(guid3);
                            }
                        }
                        adresa.Category_IDs = SettingsContainer.DatabaseSettings.IdsToString(list2);
                    }
                    // A failed save is logged with the record's own error message; the counter is
                    // advanced and the loop continues.
                    if (!adresa.Save())
                    {
                        this.AddProtocolMessage(string.Format(StringResources.GetString(-1775922747), guid.ToString(), adresa.ErrorMessage), valdatra.ExportImportStatusTypeEnum.Error);
                        num++;
                        continue;
                    }
                    this.AddProtocolMessage(string.Format(StringResources.GetString(-1775923080), new object[] { row[StringResources.GetString(-1775917162)].ToString(), row[StringResources.GetString(-1775917184)].ToString(), row[StringResources.GetString(-1775917447)].ToString(), guid.ToString() }), valdatra.ExportImportStatusTypeEnum.OK);
                }
                finally
                {
                    adresa.Dispose();
                }
            }
            num++;
        }
        flag = true;
        return flag;
    }

    /// <summary>
    /// Adds one grid row per id, followed by its linked documents and jobs; an id that finds no
    /// row is skipped. Returns false as soon as a linked lookup fails, and rows already added
    /// stay in the table.
    /// </summary>
    private bool AddRecordsByIds(System.Collections.Generic.List<Guid> objectIds, valdatra.FindFilterGDPRTypeEnum filterType, bool isAdresa)
    {
        bool flag = false;
        System.Data.DataTable table = null;
        System.Data.DataRow row = null;
        string cmdText = string.Empty;
        string objectCode = string.Empty;
        string objectCaption = string.Empty;
        // Each id goes through its own query and keeps its own row. The Vazba branch passes a
        // single id; the validity branch passes all ids that matched.
        foreach (Guid id in objectIds)
        {
            if (isAdresa)
            {
                objectCode = StringResources.GetString(-1775819765);
                objectCaption = StringResources.GetString(-1775922949);
                cmdText = string.Format(StringResources.GetString(-1775922986), id.ToString());
            }
            else
            {
                objectCode = StringResources.GetString(-1775817970);
                objectCaption = StringResources.GetString(-1775922317);
                cmdText = string.Format(StringResources.GetString(-1775922323), id.ToString());
            }
            table = SettingsContainer.DatabaseSettings.GetDataTable(cmdText, this.BaseApplication.SQLServer.AgendaConnection, null, new object[0]);
            if (table.Rows.Count == 0)
            {
                continue;
            }
            row = this.ObjectDataTable.NewRow();
            // Every grid row gets a new Guid as its key, so the same object can appear in more
            // than one row.
            row[StringResources.GetString(-1775816048)] = Guid.NewGuid();
            // This column holds the source object's own id, which AnonymizeRows and
            // UpdateAdresaCategories read.
            row[StringResources.GetString(-1775917283)] = table.Rows[0][StringResources.GetString(-1775816048)];
            // Kontakt rows copy a second id from the source row; Adresa rows store Guid.Empty
            // there.
            row[StringResources.GetString(-1775801950)] = isAdresa ? new Guid() : table.Rows[0][StringResources.GetString(-1775797655)];
            row[StringResources.GetString(-1775917195)] = objectCode;
            row[StringResources.GetString(-1775917162)] = objectCaption;
            // The filter type is stored as int to match the column type, and AnonymizeRows casts
            // it back to the enum.
            row[StringResources.GetString(-1775917299)] = (int) filterType;
            // Rows found by id carry no search text, which sends AnonymizeRows down its non-text
            // branches for them.
            row[StringResources.GetString(-1775917086)] = string.Empty;
            row[StringResources.GetString(-1775917487)] = isAdresa;
            // The top row's linked id stays empty; the linked rows added next carry this object's
            // id instead.
            row[StringResources.GetString(-1775917492)] = new Guid();
            if (isAdresa)
            {
                row[StringResources.GetString(-1775917184)] = string.Format(StringResources.GetString(-1775922178), table.Rows[0][StringResources.GetString(-1775815170)].ToString(), table.Rows[0][StringResources.GetString(-1775819345)].ToString());
                row[StringResources.GetString(-1775917447)] = string.Format(StringResources.GetString(-1775922225), table.Rows[0][StringResources.GetString(-1775819471)].ToString(), table.Rows[0][StringResources.GetString(-1775819477)].ToString(), table.Rows[0][StringResources.GetString(-1775819518)].ToString());
            }
            else
            {
                row[StringResources.GetString(-1775917184)] = string.Format(StringResources.GetString(-1775763715), table.Rows[0][StringResources.GetString(-1775802296)].ToString(), table.Rows[0][StringResources.GetString(-1775802309)].ToString());
                row[StringResources.GetString(-1775917447)] = string.Format(StringResources.GetString(-1775922570), table.Rows[0][StringResources.GetString(-1775819471)].ToString(), table.Rows[0][StringResources.GetString(-1775819477)].ToString(), table.Rows[0][StringResources.GetString(-1775802349)].ToString());
            }
            this.ObjectDataTable.Rows.Add(row);
            // Linked documents are added first and linked Zakazka rows after them, each directly
            // after its top row.
            if (!this.AddLinkedDocuments(id, filterType, isAdresa))
            {
                return flag;
            }
            if (!this.AddLinkedZakazky(id, filterType, isAdresa))
            {
                return flag;
            }
        }
        flag = true;
        return flag;
    }

    /// <summary>
    /// Adds one grid row for each document of the three document kinds that refers to linkedId.
    /// These are the same three codes AddRecordsByText uses for Poptavky, Nabidky and Objednavky.
    /// </summary>
    private bool AddLinkedDocuments(Guid linkedId, valdatra.FindFilterGDPRTypeEnum filterType, bool isAdresa)
    {
        System.Data.DataRow row = null;
        string objectCode = string.Empty;
        string objectCaption = string.Empty;
        System.Data.DataTable table = null;
        for (int i = 1; i <= 3; i++)
        {
            switch (i)
            {
                case 1:
                    objectCode = StringResources.GetString(-1775827665);
                    objectCaption = StringResources.GetString(-1775845438);
                    break;

                case 2:
                    objectCode = StringResources.GetString(-1775827682);
                    objectCaption = StringResources.GetString(-1775845451);
                    break;

                case 3:
                    objectCode = StringResources.GetString(-1775827712);
                    objectCaption = StringResources.GetString(-1775845465);
                    break;
            }
            // The lookup query depends on the side, because Adresa and Kontakt links sit in
            // different fields.
            if (isAdresa)
            {
                table = SettingsContainer.DatabaseSettings.GetDataTable(string.Format(StringResources.GetString(-1775922596), objectCode, linkedId.ToString()), this.BaseApplication.SQLServer.AgendaConnection, null, new object[0]);
            }
            else
            {
                table = SettingsContainer.DatabaseSettings.GetDataTable(string.Format(StringResources.GetString(-1775922507), objectCode, linkedId.ToString()), this.BaseApplication.SQLServer.AgendaConnection, null, new object[0]);
            }
            foreach (System.Data.DataRow sourceRow in table.Rows)
            {
                row = this.ObjectDataTable.NewRow();
                row[StringResources.GetString(-1775816048)] = Guid.NewGuid();
                row[StringResources.GetString(-1775917283)] = sourceRow[StringResources.GetString(-1775816048)];
                row[StringResources.GetString(-1775801950)] = new Guid();
                row[StringResources.GetString(-1775917195)] = objectCode;
                row[StringResources.GetString(-1775917162)] = objectCaption;
                row[StringResources.GetString(-1775917299)] = (int) filterType;
                row[StringResources.GetString(-1775917086)] = string.Empty;
                row[StringResources.GetString(-1775917487)] = isAdresa;
                // The linked id is stored so that AnonymizeRows can later use IsFieldLinked to
                // check which document fields hold it.
                row[StringResources.GetString(-1775917492)] = linkedId;
                if (isAdresa)
                {
                    row[StringResources.GetString(-1775917184)] = string.Format(StringResources.GetString(-1775921698), sourceRow[StringResources.GetString(-1775797022)].ToString(), sourceRow[StringResources.GetString(-1775797028)].ToString());
                }
                else
                {
                    row[StringResources.GetString(-1775917184)] = string.Format(StringResources.GetString(-1775922089), sourceRow[StringResources.GetString(-1775917512)].ToString(), sourceRow[StringResources.GetString(-1775917563)].ToString());
                }
                // The date column is cast directly to DateTime, so each source row must carry a
                // date there.
                row[StringResources.GetString(-1775917447)] = string.Format(StringResources.GetString(-1775921777), sourceRow[StringResources.GetString(-1775799406)].ToString(), ((DateTime) sourceRow[StringResources.GetString(-1775799341)]).ToString(StringResources.GetString(-1775814927)));
                this.ObjectDataTable.Rows.Add(row);
            }
        }
        // Returns true in every path shown; FindRecords still checks the result.
        return true;
    }

    /// <summary>
    /// Adds one grid row for each Zakazka row that refers to linkedId, using the same code and
    /// caption as the Zakazky text search.
    /// </summary>
    private bool AddLinkedZakazky(Guid linkedId, valdatra.FindFilterGDPRTypeEnum filterType, bool isAdresa)
    {
        System.Data.DataRow row = null;
        string objectCode = StringResources.GetString(-1775827471);
        System.Data.DataTable table = null;
        string objectCaption = StringResources.GetString(-1775845627);
        if (isAdresa)
        {
            table = SettingsContainer.DatabaseSettings.GetDataTable(string.Format(StringResources.GetString(-1775921948), objectCode, linkedId.ToString()), this.BaseApplication.SQLServer.AgendaConnection, null, new object[0]);
        }
        else
        {
            table = SettingsContainer.DatabaseSettings.GetDataTable(string.Format(StringResources.GetString(-1775922022), objectCode, linkedId.ToString()), this.BaseApplication.SQLServer.AgendaConnection, null, new object[0]);
        }
        // Rows are built in the same shape as the document rows, with the linked id set and an
        // empty search text.
        foreach (System.Data.DataRow sourceRow in table.Rows)
        {
            row = this.ObjectDataTable.NewRow();
            row[StringResources.GetString(-1775816048)] = Guid.NewGuid();
            row[StringResources.GetString(-1775917283)] = sourceRow[StringResources.GetString(-1775816048)];
            row[StringResources.GetString(-1775801950)] = new Guid();
            row[StringResources.GetString(-1775917195)] = objectCode;
            row[StringResources.GetString(-1775917162)] = objectCaption;
            row[StringResources.GetString(-1775917299)] = (int) filterType;
            row[StringResources.GetString(-1775917086)] = string.Empty;
            row[StringResources.GetString(-1775917487)] = isAdresa;
            row[StringResources.GetString(-1775917492)] = linkedId;
            if (isAdresa)
            {
                row[StringResources.GetString(-1775917184)] = string.Format(StringResources.GetString(-1775921377), sourceRow[StringResources.GetString(-1775871525)].ToString());
            }
            else
            {
                row[StringResources.GetString(-1775917184)] = string.Format(StringResources.GetString(-1775921193), sourceRow[StringResources.GetString(-1775917344)].ToString());
            }
            row[StringResources.GetString(-1775917447)] = string.Format(StringResources.GetString(-1775921396), sourceRow[StringResources.GetString(-1775816740)].ToString(), sourceRow[StringResources.GetString(-1775815170)].ToString());
            this.ObjectDataTable.Rows.Add(row);
        }
        return true;
    }

    /// <summary>
    /// Runs the text query for one module and side and adds a grid row for each hit. The original
    /// text is kept in the row so AnonymizeRows can recheck which fields matched.
    /// </summary>
    private bool AddRecordsByText(valdatra.ProgramModuleEnum module, valdatra.FindFilterGDPRTypeEnum filterType, string text, bool isAdresa)
    {
        System.Data.DataRow row = null;
        string cmdText = string.Empty;
        string objectCode = string.Empty;
        string objectCaption = string.Empty;
        System.Data.DataTable table = null;
        // The adjusted value goes into the parameters, while the unchanged text is stored in the
        // grid at the end of the method.
        string searchValue = text.Replace(StringResources.GetString(-1775814303), StringResources.GetString(-1775791271));
        switch (module)
        {
            case valdatra.ProgramModuleEnum.Adresar:
                objectCode = StringResources.GetString(-1775819765);
                objectCaption = StringResources.GetString(-1775922949);
                cmdText = StringResources.GetString(-1775921228);
                if (this.UseFindAdresaFyzickaOsoba)
                {
                    // With the extra flag set, a fixed fragment is appended to the Adresar query.
                    cmdText = cmdText + StringResources.GetString(-1775921621);
                }
                // Two name/value pairs carry the same wrapped value, so both searched fields use
                // the same text.
                table = SettingsContainer.DatabaseSettings.GetDataTable(cmdText, this.BaseApplication.SQLServer.AgendaConnection, null, new object[] { StringResources.GetString(-1775921654), string.Format(StringResources.GetString(-1775915384), searchValue), StringResources.GetString(-1775921409), string.Format(StringResources.GetString(-1775915384), searchValue) });
                break;

            case valdatra.ProgramModuleEnum.KontaktniOsoby:
                objectCode = StringResources.GetString(-1775817970);
                objectCaption = StringResources.GetString(-1775922317);
                cmdText = StringResources.GetString(-1775921450);
                table = SettingsContainer.DatabaseSettings.GetDataTable(cmdText, this.BaseApplication.SQLServer.AgendaConnection, null, new object[] { StringResources.GetString(-1775920790), string.Format(StringResources.GetString(-1775915384), searchValue) });
                break;

            case valdatra.ProgramModuleEnum.Zakazky:
                objectCode = StringResources.GetString(-1775827471);
                objectCaption = StringResources.GetString(-1775845627);
                // Zakazka rows are queried through different fields depending on the side, so each
                // side gets its own template and parameter name.
                if (isAdresa)
                {
                    cmdText = string.Format(StringResources.GetString(-1775920806), objectCode);
                    table = SettingsContainer.DatabaseSettings.GetDataTable(cmdText, this.BaseApplication.SQLServer.AgendaConnection, null, new object[] { StringResources.GetString(-1775827861), string.Format(StringResources.GetString(-1775915384), searchValue) });
                }
                else
                {
                    cmdText = string.Format(StringResources.GetString(-1775920669), objectCode);
                    table = SettingsContainer.DatabaseSettings.GetDataTable(cmdText, this.BaseApplication.SQLServer.AgendaConnection, null, new object[] { StringResources.GetString(-1775921074), string.Format(StringResources.GetString(-1775915384), searchValue) });
                }
                break;

            case valdatra.ProgramModuleEnum.Poptavky:
            case valdatra.ProgramModuleEnum.Nabidky:
            case valdatra.ProgramModuleEnum.Objednavky:
                // The three document modules share one query shape and differ only in code and
                // caption.
                if (module == valdatra.ProgramModuleEnum.Poptavky)
                {
                    objectCode = StringResources.GetString(-1775827665);
                    objectCaption = StringResources.GetString(-1775845438);
                }
                else if (module == valdatra.ProgramModuleEnum.Nabidky)
                {
                    objectCode = StringResources.GetString(-1775827682);
                    objectCaption = StringResources.GetString(-1775845451);
                }
                else
                {
                    objectCode = StringResources.GetString(-1775827712);
                    objectCaption = StringResources.GetString(-1775845465);
                }
                if (isAdresa)
                {
                    cmdText = string.Format(StringResources.GetString(-1775921108), objectCode);
                    table = SettingsContainer.DatabaseSettings.GetDataTable(cmdText, this.BaseApplication.SQLServer.AgendaConnection, null, new object[] { StringResources.GetString(-1775827117), string.Format(StringResources.GetString(-1775915384), searchValue), StringResources.GetString(-1775827212), string.Format(StringResources.GetString(-1775915384), searchValue) });
                }
                else
                {
                    cmdText = string.Format(StringResources.GetString(-1775920285), objectCode);
                    table = SettingsContainer.DatabaseSettings.GetDataTable(cmdText, this.BaseApplication.SQLServer.AgendaConnection, null, new object[] { StringResources.GetString(-1775920524), string.Format(StringResources.GetString(-1775915384), searchValue), StringResources.GetString(-1775920546), string.Format(StringResources.GetString(-1775915384), searchValue) });
                }
                break;
        }
        foreach (System.Data.DataRow sourceRow in table.Rows)
        {
            row = this.ObjectDataTable.NewRow();
            row[StringResources.GetString(-1775816048)] = Guid.NewGuid();
            row[StringResources.GetString(-1775917283)] = sourceRow[StringResources.GetString(-1775816048)];
            // KontaktniOsoby rows copy the same second id as Kontakt rows from AddRecordsByIds;
            // every other module stores Guid.Empty there.
            row[StringResources.GetString(-1775801950)] = (module == valdatra.ProgramModuleEnum.KontaktniOsoby) ? sourceRow[StringResources.GetString(-1775797655)] : new Guid();
            row[StringResources.GetString(-1775917195)] = objectCode;
            row[StringResources.GetString(-1775917162)] = objectCaption;
            row[StringResources.GetString(-1775917299)] = (int) filterType;
            // The unchanged search text is stored so the recheck can apply the same replacement
            // again.
            row[StringResources.GetString(-1775917086)] = text;
            row[StringResources.GetString(-1775917487)] = isAdresa;
            row[StringResources.GetString(-1775917492)] = new Guid();
            // Display strings are built in the same formats that AddRecordsByIds,
            // AddLinkedDocuments and AddLinkedZakazky use, so rows found by text and rows found by
            // id look alike in the grid.
            switch (module)
            {
                case valdatra.ProgramModuleEnum.Adresar:
                    row[StringResources.GetString(-1775917184)] = string.Format(StringResources.GetString(-1775922178), sourceRow[StringResources.GetString(-1775815170)].ToString(), sourceRow[StringResources.GetString(-1775819345)].ToString());
                    row[StringResources.GetString(-1775917447)] = string.Format(StringResources.GetString(-1775922225), sourceRow[StringResources.GetString(-1775819471)].ToString(), sourceRow[StringResources.GetString(-1775819477)].ToString(), sourceRow[StringResources.GetString(-1775819518)].ToString());
                    break;

                case valdatra.ProgramModuleEnum.KontaktniOsoby:
                    row[StringResources.GetString(-1775917184)] = string.Format(StringResources.GetString(-1775763715), sourceRow[StringResources.GetString(-1775802296)].ToString(), sourceRow[StringResources.GetString(-1775802309)].ToString());
                    row[StringResources.GetString(-1775917447)] = string.Format(StringResources.GetString(-1775922570), sourceRow[StringResources.GetString(-1775819471)].ToString(), sourceRow[StringResources.GetString(-1775819477)].ToString(), sourceRow[StringResources.GetString(-1775802349)].ToString());
                    break;

                case valdatra.ProgramModuleEnum.Zakazky:
                    if (isAdresa)
                    {
                        row[StringResources.GetString(-1775917184)] = string.Format(StringResources.GetString(-1775921377), sourceRow[StringResources.GetString(-1775871525)].ToString());
                    }
                    else
                    {
                        row[StringResources.GetString(-1775917184)] = string.Format(StringResources.GetString(-1775921193), sourceRow[StringResources.GetString(-1775917344)].ToString());
                    }
                    row[StringResources.GetString(-1775917447)] = string.Format(StringResources.GetString(-1775921396), sourceRow[StringResources.GetString(-1775816740)].ToString(), sourceRow[StringResources.GetString(-1775815170)].ToString());
                    break;

                default:
                    if (isAdresa)
                    {
                        row[StringResources.GetString(-1775917184)] = string.Format(StringResources.GetString(-1775921698), sourceRow[StringResources.GetString(-1775797022)].ToString(), sourceRow[StringResources.GetString(-1775797028)].ToString());
                    }
                    else
                    {
                        row[StringResources.GetString(-1775917184)] = string.Format(StringResources.GetString(-1775922089), sourceRow[StringResources.GetString(-1775917512)].ToString(), sourceRow[StringResources.GetString(-1775917563)].ToString());
                    }
                    row[StringResources.GetString(-1775917447)] = string.Format(StringResources.GetString(-1775921777), sourceRow[StringResources.GetString(-1775799406)].ToString(), ((DateTime) sourceRow[StringResources.GetString(-1775799341)]).ToString(StringResources.GetString(-1775814927)));
                    break;
            }
            this.ObjectDataTable.Rows.Add(row);
        }
        return true;
    }

    /// <summary>
    /// Loads every Adresa or Kontakt row and returns the ids whose validity items match the current
    /// filter type. A cancel or a parse failure returns false, and FindRecords then adds no rows
    /// for that side.
    /// </summary>
    private bool FindIdsByValidity(bool isAdresa, out System.Collections.Generic.List<Guid> objectIds)
    {
        bool flag = false;
        ReasonFilterState filterState = new ReasonFilterState();
        objectIds = new System.Collections.Generic.List<Guid>();
        string cmdText = isAdresa ? StringResources.GetString(-1775920398) : StringResources.GetString(-1775920582);
        System.Data.DataTable table = SettingsContainer.DatabaseSettings.GetDataTable(cmdText, this.BaseApplication.SQLServer.AgendaConnection, null, new object[0]);
        System.Collections.Generic.List<ValidityRecord> records = null;
        string errorMessage = string.Empty;
        valdatra.FindFilterGDPRTypeEnum filterType = isAdresa ? this.FindFilterAdresaType : this.FindFilterKontaktType;
        // The reason code is set once and shared by every Matches call in this run.
        filterState.ReasonCode = isAdresa ? this.FindFilterAdresaDuvodGDPR_Kod : this.FindFilterKontaktDuvodGDPR_Kod;
        foreach (System.Data.DataRow row in table.Rows)
        {
            if (this.BaseApplication.CancelFlag)
            {
                // A cancel returns false without setting ErrorMessage.
                return flag;
            }
            // With the extra flag on, Adresa rows whose flag column is false are skipped before
            // their items are parsed.
            if (isAdresa && this.UseFindAdresaFyzickaOsoba && !((bool) row[StringResources.GetString(-1775819748)]))
            {
                continue;
            }
            if (!ValidityPeriodEditor.ParseItems(row[StringResources.GetString(-1775818658)].ToString(), this.BaseApplication, out records, out errorMessage))
            {
                // A parse failure sets ErrorMessage with the object code, the row id and the
                // parser's message, and the whole search stops.
                this.ErrorMessage = string.Format(StringResources.GetString(-1775920449), isAdresa ? StringResources.GetString(-1775819765) : StringResources.GetString(-1775817970), row[StringResources.GetString(-1775816048)].ToString(), errorMessage);
                return flag;
            }
            bool matches;
            if (filterType == valdatra.FindFilterGDPRTypeEnum.DuvodGDPR)
            {
                // DuvodGDPR matches a row when any of its items carries the chosen code.
                matches = records.Find(new Predicate<ValidityRecord>(filterState.Matches)) != null;
            }
            else if (filterType == valdatra.FindFilterGDPRTypeEnum.EmptyDuvodGDPR)
            {
                // EmptyDuvodGDPR matches a row that has no items at all.
                matches = records.Count <= 0;
            }
            else if (records.Count < 1)
            {
                // For the other filter types, a row with no items does not match.
                matches = false;
            }
            else
            {
                // Every item must have ended before today. One item that is open-ended or still
                // running rejects the whole row.
                matches = true;
                foreach (ValidityRecord record in records)
                {
                    DateTime validTo = record.PlatnostDo;
                    // The end date is the earlier of PlatnostDo and Odvolano, and Odvolano alone
                    // when PlatnostDo is unset. Example: PlatnostDo ten days ahead and Odvolano
                    // two days ago gives an end two days ago, so that item does not block the
                    // match.
                    if (record.Odvolano != SettingsContainer.DatabaseSettings.MinDate)
                    {
                        if (record.PlatnostDo == SettingsContainer.DatabaseSettings.MinDate)
                        {
                            validTo = record.Odvolano;
                        }
                        else if (record.Odvolano < record.PlatnostDo)
                        {
                            validTo = record.Odvolano;
                        }
                    }
                    // An unset end date counts as still valid, and today itself counts as valid
                    // because the comparison is >=.
                    if ((validTo == SettingsContainer.DatabaseSettings.MinDate) || (validTo >= DateTime.Now.Date))
                    {
                        matches = false;
                        break;
                    }
                }
            }
            if (matches)
            {
                objectIds.Add((Guid) row[StringResources.GetString(-1775816048)]);
            }
        }
        flag = true;
        return flag;
    }

    private void CreateObjectDataTable()
    {
        // The column types must match the values the Add* methods write: Guid ids, an int filter
        // type, a bool side flag, and strings for code, caption, text and the two display columns.
        this.ObjectDataTable = new System.Data.DataTable(StringResources.GetString(-1775919812));
        this.ObjectDataTable.Columns.Add(StringResources.GetString(-1775816048), typeof(Guid));
        this.ObjectDataTable.Columns.Add(StringResources.GetString(-1775917283), typeof(Guid));
        this.ObjectDataTable.Columns.Add(StringResources.GetString(-1775801950), typeof(Guid));
        this.ObjectDataTable.Columns.Add(StringResources.GetString(-1775917195), typeof(string));
        this.ObjectDataTable.Columns.Add(StringResources.GetString(-1775917162), typeof(string));
        this.ObjectDataTable.Columns.Add(StringResources.GetString(-1775917299), typeof(int));
        this.ObjectDataTable.Columns.Add(StringResources.GetString(-1775917086), typeof(string));
        this.ObjectDataTable.Columns.Add(StringResources.GetString(-1775917487), typeof(bool));
        this.ObjectDataTable.Columns.Add(StringResources.GetString(-1775917492), typeof(Guid));
        this.ObjectDataTable.Columns.Add(StringResources.GetString(-1775917184), typeof(string));
        this.ObjectDataTable.Columns.Add(StringResources.GetString(-1775917447), typeof(string));
    }

    protected override void ReleaseResources(bool disposing)
    {
        if (disposing)
        {
            // The same delegate instance that the constructor added is removed here.
            this.ProtocolMessageAdded -= new EventHandler(this.OnProtocolMessageAdded);
            if (this.protocol != null)
            {
                this.protocol.Clear();
                this.protocol = null;
            }
            // The progress controls came from the caller, but they are disposed and cleared here.
            if (this.ExpImpProgress != null)
            {
                this.ExpImpProgress.Dispose();
                this.ExpImpProgress = null;
            }
            if (this.ExpImpProgressInfo != null)
            {
                this.ExpImpProgressInfo.Dispose();
                this.ExpImpProgressInfo = null;
            }
            if (this.ObjectDataTable != null)
            {
                // The table is cleared before it is disposed and then set to null.
                this.ObjectDataTable.Clear();
                this.ObjectDataTable.Dispose();
                this.ObjectDataTable = null;
            }
        }
        base.ReleaseResources(disposing);
    }

    private sealed partial class ReasonFilterState
    {
        /// <summary>
        /// Filled by FindIdsByValidity before its loop; Matches compares each item's code to it.
        /// </summary>
        public string ReasonCode;

        // A validity record matches when it carries the chosen reason code.
        public bool Matches(ValidityRecord record)
        {
            return record.Kod == this.ReasonCode;
        }
    }

    /// <summary>
    /// Parameterless callback type used by the RefreshSourceListForm property.
    /// </summary>
    public delegate void SourceListRefreshCallback();
}
