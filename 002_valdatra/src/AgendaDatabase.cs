using valdatra;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using System.Net.Cache;
using System.Text;
using System.Web;
using System.Windows.Forms;

/// <summary>
/// Firma
/// </summary>
internal sealed class AgendaDatabase : BusinessObject
{

    #region Úložiště Proměnných 

    /// <summary>
    /// Filled only for new records, from SchemaUpdater.CreateUniqueName in IsValidDatabaseAgenda;
    /// persisted with a 50-character limit.
    /// </summary>
    private string _DatabaseName; // 0
    private string _Name; // 1
    private bool _CreateDEMOAgendaDatabase;

    #endregion // Úložiště Proměnných

    #region Konstruktor, destruktor 

    /// <summary>
    /// Konstruktor
    /// </summary>
    /// <param name="newBaseApplication">třída aplikace</param>
    /// <param name="createDEMOAgendaDatabase">Bude se zakládat DEMO firma</param>
    public AgendaDatabase(MainApplication newBaseApplication, bool createDEMOAgendaDatabase)
        : base()
    {
        base.BaseApplication = newBaseApplication;

        base.ObjectLocation = DBObjectLocationEnum.System;
        base.ObjectName = "Lib.Base.Firma";
        base.ModuleCaption = StringResources.GetString(-1775802158);
        base.HasAccessRights = true;
        // Must be set before Initialize, because the default name is chosen from this flag.
        this.CreateDEMOAgendaDatabase = createDEMOAgendaDatabase;
        // With false, the name is set at construction without running the added validation.
        this.Initialize(false);
    }

    #endregion // Konstruktor, destruktor

    #region Properties 

    /// <summary>
    /// Databáze datové položky agendy (Proměnná _DatabaseName)
    /// </summary>
    [Persisted]
    [LengthField(50)]
    public string DatabaseName
    {
        get { return this._DatabaseName; }
        set { this._DatabaseName = value; }
    }

    /// <summary>
    /// Název agendy
    /// </summary>
    [LengthField(255)]
    [Persisted]
    public string Name
    {
        get { return this._Name; }
        set { this._Name = value; }
    }


    /// <summary>
    /// Bude se zakládat DEMO firma (Proměnná _CreateDEMOAgendaDatabase)
    /// </summary>
    public bool CreateDEMOAgendaDatabase
    {
        get { return this._CreateDEMOAgendaDatabase; }
        set { this._CreateDEMOAgendaDatabase = value; }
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
        // LoadRecord has just overwritten the properties, so the default name is applied again to
        // the new record.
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


        // Only a new record gets a freshly named and updated database; an existing record keeps
        // its stored DatabaseName.
        if (this.IsNew)
        {
            // Runs before CheckProperties, so DatabaseName is already filled when the properties
            // are checked.
            if (!this.IsValidDatabaseAgenda())
                return res;
        }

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

        // The schema is executed against the stored DatabaseName before the properties are saved;
        // if this fails, UpdateProperties is never reached.
        if (!this.CreateDatabase())
            return res;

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

        using (NameEditForm dlgEditor = new NameEditForm())
        {
            dlgEditor.BaseObject = this;
            if (dlgEditor.ShowDialog() == DialogResult.OK)
                res = true;
        }
        // Runs whether the dialog ended with OK or not.
        this.ReleaseLock();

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
        // The demo flag selects between two resource names, so demo and regular companies start
        // with different default names.
        string n = this.CreateDEMOAgendaDatabase ? StringResources.GetString(-1775802177) : StringResources.GetString(-1775802175);
        this.Name = n;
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

        // A null or empty name is rejected before Replace, which would throw on null.
        if (String.IsNullOrEmpty(this.Name))
        {
            this.ErrorMessage = StringResources.GetString(-1775802221);
            return res;
        }
        // Every occurrence of the resource string is removed, and this happens after the emptiness
        // check, so the stored name can still end up empty.
        this.Name = this.Name.Replace(StringResources.GetString(-1775801530), string.Empty);

        res = true;
        return res;
    }

    #endregion // Public Methods

    #region Common Private Methods 

    /// <summary>
    /// Vytvori databazi pro agendu
    /// </summary>
    /// <returns>true - OK, false-chyba</returns>
    private bool CreateDatabase()
    {
        SqlConnection newSqlConnection = null;
        SchemaUpdater newAGDbTools = null;
        bool res = false;
        // A failed Open returns false with the exception text in ErrorMessage, and no
        // SchemaUpdater is created.
        newSqlConnection = BaseApplication.SQLServer.GetSqlConnection();
        try
        {
            newSqlConnection.Open();
        }
        catch (Exception ex)
        {
            this.ErrorMessage = ex.Message;
            return res;
        }

        newAGDbTools = new SchemaUpdater(BaseApplication, DBObjectLocationEnum.Agenda, newSqlConnection);
        using (newAGDbTools)
        {
            // On failure, ErrorMessage is copied from the updater and the connection is closed
            // before returning.
            if (!newAGDbTools.ExecuteLogged(this.DatabaseName, true))
            {
                this.ErrorMessage = newAGDbTools.ErrorMessage;
                if (newSqlConnection != null)
                    newSqlConnection.Close();
                return res;
            }
        }

        if (newSqlConnection != null)
            newSqlConnection.Close();

        res = true;
        return res;
    }

    /// <summary>
    /// IsValidEvent - volani nove firmy
    /// </summary>
    /// <returns>true - OK, false-chyba</returns>
    private bool IsValidDatabaseAgenda()
    {
        SqlConnection newSqlConnection = null;
        SchemaUpdater newAGDbTools = null;
        bool res = false;
        newSqlConnection = BaseApplication.SQLServer.GetSqlConnection();
        try
        {
            newSqlConnection.Open();
        }
        catch (Exception ex)
        {
            this.ErrorMessage = ex.Message;
            return res;
        }

        newAGDbTools = new SchemaUpdater(BaseApplication, DBObjectLocationEnum.Agenda, newSqlConnection);
        using (newAGDbTools)
        {
            // A new unique name is generated on every call and stored before ApplyUpdate uses it.
            // The company name and Id are passed to the updater alongside it.
            this.DatabaseName = newAGDbTools.CreateUniqueName();

            newAGDbTools.FirmaNazev = this.Name;
            newAGDbTools.AgendaID = this.Id;
            if (!newAGDbTools.ApplyUpdate(this.DatabaseName))
            {
                this.ErrorMessage = newAGDbTools.ErrorMessage;
                if (newSqlConnection != null)
                    newSqlConnection.Close();
                return res;

            }

            // Demo data is applied only after the schema update has succeeded, on the same
            // connection and database.
            if (this.CreateDEMOAgendaDatabase)
            {
                if (!newAGDbTools.ApplySetupScript(this.DatabaseName))
                {
                    this.ErrorMessage = newAGDbTools.ErrorMessage;
                    if (newSqlConnection != null)
                        newSqlConnection.Close();
                    return res;
                }
            }
        }

        if (newSqlConnection != null)
            newSqlConnection.Close();



        // The notice is sent only while the licence is not Registered. It is sent after the
        // database work, so it cannot affect whether the database was created.
        if (BaseApplication.LicenceInfo.LicenceStatus != LicenceStatusType.Registered)
        {
            // For example, program "Agenda", version "2.1" and name "Demo" give "Agenda 2.1
            // created Demo".
            string text = String.Format("{0} {1} created {2}",
                    BaseApplication.ProgramName,
                    BaseApplication.ProgramVersion,
                    this.Name);
            // Any exception here is swallowed and the download is started without waiting for it,
            // so the result is always true once the database steps succeed.
            try
            {
                WebClient client = new WebClient();
                RequestCachePolicy nocachePolicy = new RequestCachePolicy(RequestCacheLevel.Reload);
                client.CachePolicy = nocachePolicy;
                // This is a process-wide setting; it changes the allowed protocols for every later
                // connection in the application.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls;
                // The text is URL-encoded, so spaces become '+' and other reserved characters are
                // escaped in the query value.
                client.DownloadStringAsync(new Uri(String.Format("https://stats.example/_sw.php?key={0}", HttpUtility.UrlEncode(text))));
            }
            catch { }
        }


        res = true;
        return res;
    }

    #endregion // Common Private Methods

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
