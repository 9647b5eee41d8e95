/*
 * Holds one persisted record of the archive register (sheet id, name, code, default flag) and
 * routes its editing, loading, saving, deleting and XML transfer through the BusinessObject base.
 * Each override calls the base version first and returns false if the base refuses. Edit with an
 * id, Create and Delete load the record by id and show ErrorMessage if loading fails. Edit and
 * Create then open a modal GroupEditForm. XML import either takes the parent sheet id from the
 * node or reloads the current record, then overlays the node's values and saves.
 */
using System;
using System.Data.SqlClient;
using System.Xml;
using valdatra;
using DevExpress.XtraGrid.Columns;
using System.Windows.Forms;

/// <summary>
/// One cell of an archive register sheet. Validate enforces a non-empty name and a unique
/// code before the record is saved.
/// </summary>
internal sealed class AgendaSheet : BusinessObject
{
    /// <summary>
    /// The location, object name, caption and access-rights flag are set before Initialize(false)
    /// is called.
    /// </summary>
    public AgendaSheet(MainApplication App)
    {
        BaseApplication = App;
        ObjectLocation = DBObjectLocationEnum.Agenda;
        ObjectName = "C_ArchivEvidenceList";
        ModuleCaption = "Buňky seznamu archivních listů";
        HasAccessRights = false;

        Initialize(false);

    }

    /// <summary>
    /// Validate writes this name into Nazev whenever DefaultGroup is set.
    /// </summary>
    public static string DefaultGroupNazev { get { return "bex"; } }

    private Guid sheetId;
    [Persisted]
    public Guid Sheet_ID
    {
        get { return sheetId; }
        set { sheetId = value; }
    }

    private string nazev;
    [LengthField(100)]
    [Persisted]
    public string Nazev
    {
        get { return nazev; }
        set { nazev = value; }
    }

    private string kod;
    [LengthField(10)]
    [Persisted]
    public string Kod
    {
        get { return kod; }
        set { kod = value; }
    }

    private bool defaultGroup;
    [Persisted]
    public bool DefaultGroup
    {
        get { return defaultGroup; }
        set { defaultGroup = value; }
    }

    private string sheetTableName;
    /// <summary>
    /// Unlike the other properties, this one has no [Persisted] attribute.
    /// </summary>
    public string SheetTableName
    {
        get { return sheetTableName; }
        set { sheetTableName = value; }
    }

    #region single operations

    /// <summary>
    /// Opens the form on the values already in memory and loads nothing first.
    /// </summary>
    public override bool Edit()
    {
        bool __result = false;
        if (!base.Edit()) return __result;

        __result = ShowEditForm();

        return __result;
    }

    public override bool Edit(Guid ParentID)
    {
        bool __result = false;
        if (!base.Edit(ParentID)) return __result;

        // Loads by the given id. If that fails, the loader's ErrorMessage is shown and no form
        // opens.
        if (!LoadRecord(ParentID))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return __result;
        }

        __result = ShowEditForm();

        return __result;
    }

    public override bool Create(Guid RecID)
    {
        bool __result = false;
        if (!base.Create(RecID)) return __result;

        if (!LoadRecord(RecID))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return __result;
        }

        // After loading, the record is marked new and reinitialized with true before the form
        // opens.
        IsNew = true;
        Initialize(true);

        __result = ShowEditForm();

        return __result;
    }
    #endregion

    #region I_Presovatelny_M
    public override bool LoadRecord(Guid RecID)
    {
        bool __result = false;
        if (!base.LoadRecord(RecID)) return __result;

        // LoadObject fills this instance's properties from the stored record.
        if (!this.LoadObject(RecID, this)) return __result;

        __result = true;

        return __result;
    }

    public override bool Save()
    {
        bool __result = false;
        if (!base.Save()) return __result;
        // Creation here means persisting the current field values. ImportFromXml relies on this to
        // store imported data.
        if (!SaveObject(this)) return __result;

        __result = true;
        return __result;
    }

    public override bool Delete(Guid ParentID, bool PresunoutD)
    {
        bool __result = false;
        if (!base.Delete(ParentID, PresunoutD)) return __result;

        // Only a record that loads is deleted. If loading fails, the error is shown and false is
        // returned.
        if (!LoadRecord(ParentID))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return __result;
        }

        __result = DeleteObject(ParentID, this);

        return __result;
    }

    /// <returns>true-uspech, false-selhani</returns>
    public override bool ShowEditForm()
    {
        bool __result = false;
        if (!base.ShowEditForm()) return __result;

        using (GroupEditForm frm = new GroupEditForm())
        {
            frm.BaseObject = this;

            // The result is true only when the dialog returns OK. Any other result leaves it
            // false.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                bool updated = true;
                if (updated)
                 { __result = updated; }
            }
        }

        // Runs after the form is disposed, whether the dialog was accepted or not. It does not run
        // when base.ShowEditForm refuses.
        ReleaseLock();

        return __result;
    }
    #endregion

    #region XML
    public override bool ExportToXml(XmlDocument Soubor, out XmlNode Uzel)
    {
        bool __result = false;
        if (!base.ExportToXml(Soubor, out Uzel)) return __result;
        // Keeps ParentID out of the exported node.
        XMLExportExcludePropertyList.Add("ParentID");

        if (!this.ExportObjectToXml(this, Soubor, out Uzel)) return __result;

        __result = true;
        return __result;
    }

    public override bool ImportFromXml(XmlNode Uzel)
    {
        bool __result = false;
        if (!base.ImportFromXml(Uzel)) return __result;
        // ParentID in the node is not applied to this object.
        XMLImportExcludePropertyList.Add("ParentID");

        bool bPrirazovaniIDModuluNadrazeneho;
        if (!this.ReadUseXmlIds(Uzel, out bPrirazovaniIDModuluNadrazeneho)) return __result;
        // When set, Sheet_ID comes from the node's parent id, and an empty parent id leaves
        // Sheet_ID unchanged. Otherwise the record with the current Id is loaded first, so the
        // node's values overlay the stored ones.
        if (bPrirazovaniIDModuluNadrazeneho)
        {
            Guid ParentID = new Guid();
            Guid RecID = new Guid();
            if (!this.ReadSheetAndGroup(Uzel, out ParentID, out RecID)) return __result;

            if (ParentID != Guid.Empty)
            {
                Sheet_ID = ParentID;
            }
        }
        else if (!LoadRecord(Id))
        {
            return __result;
        }

        if (!this.ImportObjectFromXml(this, Uzel)) return __result;
        // Persists the imported values. If saving fails, the import returns false.
        if (!Save()) return __result;

        __result = true;
        return __result;
    }
    #endregion

    public void LoadById(Guid __otevrit)
    {
        AssignParentIds(__otevrit);
    }
    
    protected override bool Initialize(bool disabledB)
    {
        // Returns true whatever the base initialization returns.
        base.Initialize(disabledB);
        return true;
    }

    protected override bool Validate()
    {
        bool __result = false;
        if (!base.Validate()) return __result;
        // For example, with DefaultGroup true and Nazev empty, Nazev becomes "bex" and the
        // empty-name check below passes.
        if (DefaultGroup)
        {
            Nazev = DefaultGroupNazev;
        }
        if (string.IsNullOrEmpty(Nazev))
        {
            ErrorMessage = "Je nutné uvést název!";
            return __result;
        }
        // The last argument is true only when CardActionWithForm is not None.
        if (!this.CheckDuplicateValue("I_Vlastnosti", "Kod", Kod, "Agenda", RecordCheckTypeEnum.DoNotAllow, CardActionWithForm != CardActionWithFormEnum.None)) return __result;

        __result = true;
        return __result;
    }

    protected override void AssignParentIds(Guid __otevrit)
    {
        base.AssignParentIds(__otevrit);
    }

    protected override void ReleaseResources(bool V)
    {
        base.ReleaseResources(V);
    }
}
