/*
 * Keeps one agenda record (name, code, order number, image index) and runs its edit, copy, delete
 * and XML import and export through the BusinessObject base class. Each public operation first
 * calls its base version and returns false if that fails. It then loads the record by ID where
 * needed and opens the edit dialog. Save works inside a transaction: a new record gets an order
 * number, is written, and then an AgendaSheet loaded by IDForNewDefaultGroup is filled in as its
 * default group in the table named by GroupTableName. The transaction is committed or rolled back
 * here only when none was open before Save began.
 */
using System;
using System.Data.SqlClient;
using System.Xml;

/// <span class="code-SummaryComment"><summary></span>
/// Definuje soubor objektu pro práci s seznamu (agendou)
/// <span class="code-SummaryComment"></summary></span>
internal sealed class AgendaGroup : BusinessObject
{
    private string _Nazev;
    private string _Kod;
    private int _Poradi;
    private int _ImageIndex;

    /// <summary>
    /// Sets the location, object name and caption used by the base class and sets HasAccessRights
    /// to false. It keeps the image list for the edit form and calls Initialize(false), which also
    /// gives IDForNewDefaultGroup a fresh GUID.
    /// </summary>
    public AgendaGroup(MainApplication BaseApplication, System.Windows.Forms.ImageList ImageIndexList)
    {
        this.BaseApplication = BaseApplication;
        this.ObjectLocation = valdatra.DBObjectLocationEnum.Agenda;
        this.ObjectName = "Agenda";
        this.ModuleCaption = "Agenda";

        this.HasAccessRights = false;

        this.ImageIndexList = ImageIndexList;

        this.Initialize(false);
    }

    [LengthFieldAttribute(100)]
    [PersistedAttribute()]
    public string Nazev
    {
        get { return this._Nazev; }
        set { this._Nazev = value; }
    }

    [PersistedAttribute()]
    [LengthFieldAttribute(10)]
    public string Kod
    {
        get { return this._Kod; }
        set { this._Kod = value; }
    }

    /// <summary>The name the group card uses for Kod.</summary>
    public string Code
    {
        get { return this.Kod; }
        set { this.Kod = value; }
    }

    [PersistedAttribute()]
    public int Poradi
    {
        get { return this._Poradi; }
        set { this._Poradi = value; }
    }

    [PersistedAttribute()]
    public int ImageIndex
    {
        get { return this._ImageIndex; }
        set { this._ImageIndex = value; }
    }

    /// <summary>
    /// GetDefaultGroupId queries this table, and Save assigns it as the ObjectName of the default
    /// group it creates. Nothing in this class sets it.
    /// </summary>
    public string GroupTableName { get; set; }

    /// <span class="code-SummaryComment"><summary></span>
    /// Definuje listu kontrolek - obrázků na kterz odkazuje prvek v odpovídajícím poli <see cref="ImageIndex"/>
    /// <span class="code-SummaryComment"></summary></span>
    public System.Windows.Forms.ImageList ImageIndexList { get; set; }

    /// <summary>
    /// Each Initialize call regenerates this value, so Create holds a new one before its form
    /// opens. For a new record, Save passes it to AgendaSheet.LoadById.
    /// </summary>
    public Guid IDForNewDefaultGroup { get; set; }

    public override bool Edit()
    {
        bool Result = false;

        if (!base.Edit()) return Result;

        Result = this.ShowEditForm();

        return (Result);
    }

    /// <summary>
    /// The record is loaded before the form opens so the form shows stored values. If loading
    /// fails, the error is shown to the user and false is returned without opening the form.
    /// </summary>
    public override bool Edit(Guid ID)
    {
        bool Result = false;

        if (!base.Edit(ID)) return Result;

        if (!this.LoadRecord(ID))
        {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return Result;
        }

        Result = this.ShowEditForm();

        return (Result);
    }

    /// <summary>
    /// Loads an existing record by ID, then sets IsNew and runs Initialize(true) before the form
    /// opens. Save therefore takes the new-record path: it assigns a fresh order number and creates
    /// a default group.
    /// </summary>
    public override bool Create(Guid ID)
    {
        bool Result = false;

        if (!base.Create(ID)) return Result;

        if (!this.LoadRecord(ID))
        {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return Result;
        }

        this.IsNew = true;

        Initialize(true);

        Result = this.ShowEditForm();

        return (Result);
    }

    public override bool LoadRecord(Guid ID)
    {
        bool Result = false;

        if (!base.LoadRecord(ID)) return Result;

        if (!this.LoadObject(ID, this)) return Result;

        Result = true;

        return (Result);
    }

    public override bool Save()
    {
        bool Result = false;

        if (!base.Save()) return Result;

        //Určuje zda jde o akci mimo transakci - tedy že ŽÁDNÁ tabulka není zamčena a je volná
        bool IsConnectionNotLocked = this.transaction == null;

        // BeginTransaction is called whether or not a transaction is already open. The flag
        // captured above decides whether this method commits or rolls back, so an outer
        // transaction is left to its owner.
        SqlTransaction SqlTransaction = this.BeginTransaction();

        // The order number is read inside the same transaction, before SaveObject writes the row.
        if (this.IsNew) this.Poradi = GetMaxPoradi(SqlTransaction);

        this.SetTransaction(SqlTransaction);

        if (!this.SaveObject(this))
        {
            if (IsConnectionNotLocked) this.RollbackTransaction(true);
            return Result;
        }

        // The default group is written in the same transaction. If it fails, the agenda row is
        // rolled back too, but only when this method owns the transaction.
        if (this.IsNew)
        {
            AgendaSheet AgendaSheet = new AgendaSheet(this.BaseApplication);
            AgendaSheet.SetTransaction(SqlTransaction);

            AgendaSheet.LoadById(this.IDForNewDefaultGroup);

            AgendaSheet.Nazev = AgendaSheet.DefaultGroupNazev;
            AgendaSheet.Kod = string.Empty;
            AgendaSheet.DefaultGroup = true;
            AgendaSheet.ObjectLocation = this.ObjectLocation;
            AgendaSheet.ObjectName = this.GroupTableName;
            // GetDefaultGroupId later finds this group through Sheet_ID equal to the agenda ID.
            AgendaSheet.Sheet_ID = this.ID;

            if (!AgendaSheet.Save())
            {
                if (IsConnectionNotLocked) this.RollbackTransaction(true);
                this.ErrorMessage = string.Format("Při pokusu o vytvoření defaultní skupiny došlo k dodatečné chybě\n\n{0}", AgendaSheet.ErrorMessage);
                return Result;
            }
        }

        if (IsConnectionNotLocked) this.CommitTransaction(true);

        Result = true;

        return (Result);
    }

    public override bool Delete(Guid ID, bool IsPortableQuery)
    {
        bool Result = false;

        if (!base.Delete(ID, IsPortableQuery)) return Result;

        if (!this.LoadRecord(ID))
        {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return Result;
        }

        Result = this.DeleteObject(ID, this);

        return (Result);
    }

    /// <summary>
    /// Returns true only when the dialog closes with OK. ReleaseLock runs after the dialog whatever
    /// its result, but it is not reached when the base check fails.
    /// </summary>
    public override bool ShowEditForm()
    {
        bool Result = false;

        if (!base.ShowEditForm()) return Result;

        using (ImageItemEditForm Form = new ImageItemEditForm())
        {
            Form.BaseObject = this;
            if (Form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Result = true;
            }
        }

        this.ReleaseLock();

        return (Result);
    }

    public override bool ExportToXml(XmlDocument XmlDocument, out XmlNode OutputXmlNode)
    {
        bool Result = false;

        if (!base.ExportToXml(XmlDocument, out OutputXmlNode)) return Result;

        // Poradi is left out of the export, and ImportFromXml also skips it. An imported new
        // record therefore gets its order number from GetMaxPoradi during Save.
        this.XMLExportExcludePropertyList.Add("Poradi");

        if (!this.ExportObjectToXml(this, XmlDocument, out OutputXmlNode)) return Result;

        Result = true;

        return Result;
    }

    public override bool ImportFromXml(XmlNode XmlNode)
    {
        bool Result = false;

        if (!base.ImportFromXml(XmlNode)) return Result;

        this.XMLImportExcludePropertyList.Add("Poradi");

        bool IsNew;
        // ReadUseXmlIds reports whether the node describes a new record. An existing record is
        // loaded first, so the import is applied on top of the stored row before Save runs.
        if (!this.ReadUseXmlIds(XmlNode, out IsNew)) return Result;

        if ((!IsNew) && (!this.LoadRecord(this.ID))) return Result; 
        
        if (!this.ImportObjectFromXml(this, XmlNode)) return Result;
        if (!this.Save()) return Result;

        Result = true;

        return Result;
    }

    public Guid GetDefaultGroupId()
    {
        // Returns Guid.Empty when the query gives no value.
        Guid Result = new Guid();

        // Selects the row in GroupTableName whose ID has bit 0 set and whose Sheet_ID is this
        // agenda, meaning its default group. The second format argument is not used; @ID is
        // supplied as a parameter.
        string CommandText = string.Format("SELECT ID FROM [{0}] ax (nolock) WHERE (ax.<#dbname#>.<#dbschema#>.fs_GetBit(ax.[ID], 0) = 1) AND (ax.[Sheet_ID] = @ID)", this.GroupTableName, this.ID.ToString());

        object Value =
            SettingsContainer.DatabaseSettings.ExecuteScalarCommand(CommandText, this.GetConnection(), this.transaction, "@ID", this.ID);

        if (Value != null) Result = (Guid)Value;

        return (Result);
    }


    /// <span class="code-SummaryComment"><summary></span>
    /// Nastaví defaultní parametry objektu a alokuje zdroje spojené s objektem
    ///
    /// Parametry:
    /// IsNew - Hodnota určující zda jde o nový záznam
    /// <span class="code-SummaryComment"></summary></span>
    protected override bool Initialize(bool IsNew)
    {
        base.Initialize(IsNew);

        this.IDForNewDefaultGroup = Guid.NewGuid();

        return true;
    }

    /// <span class="code-SummaryComment"><summary></span>
    /// Kontrola a inicializace objektu před uložením na server
    /// <span class="code-SummaryComment"></summary></span>
    protected override bool Validate()
    {
        bool Result = false;

        if (!base.Validate()) return Result;

        if (string.IsNullOrEmpty(this.Nazev))
        {
            this.ErrorMessage = "Není zadán název agendy";
            return Result;
        }

        // Kod must not repeat another record's code. The last argument is true whenever
        // CardActionWithForm is anything but None.
        if (!this.CheckDuplicateValue("Kod", "Kód", this.Kod, "Kód agendy", valdatra.RecordCheckTypeEnum.DoNotAllow, this.CardActionWithForm != valdatra.CardActionWithFormEnum.None))
        {
            return Result;
        }

        // ImageIndex must be between 0 and 5 inclusive; for example, 5 passes and 6 fails with
        // this message.
        if ((this.ImageIndex < 0) || (this.ImageIndex > 5))
        {
            this.ErrorMessage = "Zadanému poli <ImageIndex> musí být hodnota v kladném rozsahu 0-5";
            return Result;
        }

        Result = true;

        return (Result);
    }

    protected override void AssignParentIds(Guid ID)
    {
        base.AssignParentIds(ID);
    }

    private int GetMaxPoradi(SqlTransaction SqlTransaction)
    {
        // MAX over an empty table gives DBNull, so both a missing result and DBNull return 1.
        // The value is also incremented twice here: with a current
        // maximum of 4 this returns 6.
        Object TempObject = SettingsContainer.DatabaseSettings.ExecuteScalarCommand(string.Format("SELECT MAX([Poradi]) + 1 FROM [{0}] ax (nolock)", this.ObjectName), this.GetConnection(), SqlTransaction);
        if ((TempObject == null) || (TempObject == DBNull.Value)) return 1;
        else return ((int)TempObject) + 1;
    }

    protected override void ReleaseResources(bool Completed)
    {
        base.ReleaseResources(Completed);
    }
}
