using System;
using valdatra;

/// <summary>
/// One export definition of an entity (address book, price list, documents, jobs): its name, code,
/// note, target type and file, and the program run after the export. It is a row of the table
/// that AgendaListModule2 lists (ExportDefinition2 maps the same table); ExportableEntityEditor
/// edits it and RecordExporter runs it.
/// </summary>
internal sealed class ExportDefinition : BusinessObject
{
    public ExportDefinition(MainApplication application, string entityName)
    {
        BaseApplication = application;
        ObjectLocation = DBObjectLocationEnum.Agenda;
        ObjectName = StringResources.GetString(-1775860653);
        ModuleCaption = StringResources.GetString(-1775858416);

        // The rights of the entity the definition exports apply, as in its list.
        HasAccessRights = true;
        ParentAccessRightsObjectName = entityName;
        EntityName = entityName;

        Initialize(false);
    }

    [Persisted]
    [LengthField(100)]
    public string Nazev { get; set; }

    [Persisted]
    [LengthField(10)]
    public string Kod { get; set; }

    [Persisted]
    [LengthField(0)]
    public string Poznamka { get; set; }

    [Persisted]
    [LengthField(50)]
    public string EntityName { get; set; }

    [Persisted]
    public ExportTargetTypeEnum ExportTargetType { get; set; }

    [Persisted]
    [LengthField(255)]
    public string TargetFileName { get; set; }

    [Persisted]
    [LengthField(255)]
    public string ExternalAppAfterPath { get; set; }

    [Persisted]
    [LengthField(255)]
    public string ExternalAppAfterParams { get; set; }

    /// <summary>The module of EntityName, by the same names RecordExporter reads; any other is None.</summary>
    public ProgramModuleEnum EntityType
    {
        get
        {
            if (EntityName == StringResources.GetString(-1775819765))
                return ProgramModuleEnum.Adresar;
            if (EntityName == StringResources.GetString(-1775805302))
                return ProgramModuleEnum.Cenik;
            if (EntityName == StringResources.GetString(-1775827665))
                return ProgramModuleEnum.Poptavky;
            if (EntityName == StringResources.GetString(-1775827682))
                return ProgramModuleEnum.Nabidky;
            if (EntityName == StringResources.GetString(-1775827712))
                return ProgramModuleEnum.Objednavky;
            if (EntityName == StringResources.GetString(-1775827471))
                return ProgramModuleEnum.Zakazky;
            return ProgramModuleEnum.None;
        }
    }

    public override bool Edit()
    {
        if (!base.Edit())
            return false;
        return ShowEditForm();
    }

    public override bool Edit(Guid id)
    {
        if (!base.Edit(id))
            return false;
        if (!LoadRecord(id))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return false;
        }
        return ShowEditForm();
    }

    public override bool Create(Guid id)
    {
        if (!base.Create(id))
            return false;
        if (!LoadRecord(id))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return false;
        }
        // The copy is written as a new record with a code of its own.
        IsNew = true;
        Initialize(true);
        return ShowEditForm();
    }

    public override bool LoadRecord(Guid id)
    {
        if (!base.LoadRecord(id))
            return false;
        return LoadObject(id, this);
    }

    public override bool Save()
    {
        if (!base.Save())
            return false;
        return SaveObject(this);
    }

    public override bool Delete(Guid id, bool isInnerObject)
    {
        if (!base.Delete(id, isInnerObject))
            return false;
        if (!LoadRecord(id))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return false;
        }
        return DeleteObject(id, this);
    }

    public override bool ShowEditForm()
    {
        if (!base.ShowEditForm())
            return false;
        bool result = false;
        using (ExportableEntityEditor form = new ExportableEntityEditor())
        {
            form.BaseObject = this;
            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                result = true;
        }
        ReleaseLock();
        return result;
    }

    /// <summary>
    /// A new definition exports to XML (the one target RecordExporter writes); false also sets the
    /// defaults, true keeps the values of the record just copied. Either way it gets a new code.
    /// </summary>
    protected override bool Initialize(bool keepValues)
    {
        base.Initialize(keepValues);
        if (!keepValues)
            ExportTargetType = ExportTargetTypeEnum.XML;
        Kod = GetNextCode(ObjectName, "Kod");
        return true;
    }
}
