/*
 * Holds one import template record: its persisted settings plus a dictionary of importable fields
 * for the target entity, whose per-field settings are stored in the DefData text column. The field
 * list is picked through EntityType, which is recomputed from EntityName on every read, so the
 * constructor sets EntityName, then builds the list, then fills in defaults. LoadRecord fills the
 * persisted properties and then parses DefData into the list, and Save does the reverse by
 * rewriting DefData from the list before the record is written. ShowEditForm passes the object
 * itself to ImportSettingsForm, and GetPrimaryKeyField maps the chosen key option of the current
 * entity to one list entry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using valdatra;

/// <summary>
/// Most public overrides call the base implementation first and return false at the first step that
/// fails. Save is the exception, because it rebuilds DefData before calling base.Save.
/// </summary>
internal sealed class ImportDefinitionCard : BusinessObject
{
    /// <summary>
    /// Konstruktor.
    /// </summary>
    public ImportDefinitionCard(MainApplication nBaseApplication, string sEntityName, bool EmbeddedXMLDefMode)
    {
        // BaseApplication must be set before Initialize runs, because the defaults read
        // CurrentGlobalniNastaveni through it, and the error paths use it to show ErrorMessage.
        BaseApplication = nBaseApplication;

        ObjectLocation = DBObjectLocationEnum.Agenda;
        // ObjectName is passed to GetNextCode in Initialize, while Validate and Delete write the
        // table name "CImport" literally. Renaming the object means changing all three.
        ObjectName = "CImport";
        ModuleCaption = "Importní šablony";

        // EntityName has to be assigned before InitSelectLists and Initialize run, since
        // EntityType is derived from it on every read.
        this.EntityName = sEntityName;
        // The constructor argument is only a starting value. Delete reads this property to decide
        // whether to run its extra Kod lookup.
        this.EmbeddedXMLDefMode = EmbeddedXMLDefMode;

        HasAccessRights = true;
        // The entity name passed in, for example "cCenik", becomes the parent object name for
        // access rights, so two cards built for different entities use different parents.
        ParentAccessRightsObjectName = sEntityName;


        // The field list must exist before Initialize, because the defaults index it by key and
        // would throw KeyNotFoundException on an empty dictionary. It also needs EntityName, set
        // above, because the list is chosen through EntityType.
        InitSelectLists();

        // The argument is false here, and Initialize applies its defaults only when isNew is
        // false, so a freshly constructed card gets the default field settings. Create passes
        // true, which skips those defaults.
        Initialize(false);
    }


    #region Stavové property
    /// <summary>
    /// [Nazev]:[nvarchar](100)
    /// </summary>
    [Persisted]
    [LengthField(100)]
    public String Nazev { get; set; }


    /// <summary>
    /// [Kod]:[nvarchar](10)
    /// </summary>
    [Persisted]
    [LengthField(10)]
    public String Kod { get; set; }


    /// <summary>
    /// [Poznamka]:[nvarchar](max)
    /// </summary>
    [Persisted]
    [LengthField(0)]
    public String Poznamka { get; set; }


    /// <summary>
    /// [EntityName]:[nvarchar](50)
    /// </summary>
    [Persisted]
    [LengthField(50)]
    public String EntityName { get; set; }


    /// <summary>
    /// [DefData]:[nvarchar](max)
    /// </summary>
    [Persisted]
    [LengthField(0)]
    public String DefData { get; set; }


    /// <summary>
    /// [ImportSourceType]:[int]
    /// </summary>
    [Persisted]
    public ImportSourceTypeEnum ImportSourceType { get; set; }


    /// <summary>
    /// [SourceFileName]:[nvarchar](255)
    /// </summary>
    [Persisted]
    [LengthField(255)]
    public String SourceFileName { get; set; }


    /// <summary>
    /// [ImportDataModeType]:[int]
    /// </summary>
    [Persisted]
    public ImportDataModeTypeEnum ImportDataModeType { get; set; }


    /// <summary>
    /// [FirstRowIsColHeader]:[bit]
    /// </summary>
    [Persisted]
    public Boolean FirstRowIsColHeader { get; set; }


    /// <summary>
    /// [ImportColFindType]:[int]
    /// </summary>
    [Persisted]
    public ImportColFindTypeEnum ImportColFindType { get; set; }


    /// <summary>
    /// [ImportDecimalSeparatorType]:[int]
    /// </summary>
    [Persisted]
    public ImportDecimalSeparatorTypeEnum ImportDecimalSeparatorType { get; set; }


    /// <summary>
    /// [UseSubDef1]:[bit]
    /// </summary>
    [Persisted]
    public Boolean UseSubDef1 { get; set; }


    /// <summary>
    /// [SubDef1_ID]:[uniqueidentifier]
    /// </summary>
    [Persisted]
    public Guid SubDef1_ID { get; set; }


    /// <summary>
    /// [IgnorePrimaryKeySubDef1]:[bit]
    /// </summary>
    [Persisted]
    public Boolean IgnorePrimaryKeySubDef1 { get; set; }


    /// <summary>
    /// [UseSubDef2]:[bit]
    /// </summary>
    [Persisted]
    public Boolean UseSubDef2 { get; set; }


    /// <summary>
    /// [SubDef2_ID]:[uniqueidentifier]
    /// </summary>
    [Persisted]
    public Guid SubDef2_ID { get; set; }


    /// <summary>
    /// [IgnorePrimaryKeySubDef2]:[bit]
    /// </summary>
    [Persisted]
    public Boolean IgnorePrimaryKeySubDef2 { get; set; }


    /// <summary>
    /// [EmbeddedXMLDefMode]:[bit]
    /// </summary>
    [Persisted]
    public Boolean EmbeddedXMLDefMode { get; set; }


    /// <summary>
    /// [ExternalAppPath]:[nvarchar](255)
    /// </summary>
    [Persisted]
    [LengthField(255)]
    public String ExternalAppPath { get; set; }


    /// <summary>
    /// [ExternalAppParams]:[nvarchar](255)
    /// </summary>
    [Persisted]
    [LengthField(255)]
    public String ExternalAppParams { get; set; }


    /// <summary>
    /// [ExternalAppAfterPath]:[nvarchar](255)
    /// </summary>
    [Persisted]
    [LengthField(255)]
    public String ExternalAppAfterPath { get; set; }


    /// <summary>
    /// [ExternalAppAfterParams]:[nvarchar](255)
    /// </summary>
    [Persisted]
    [LengthField(255)]
    public String ExternalAppAfterParams { get; set; }


    /// <summary>
    /// Zda u adresáře má primární klíč být Deafult: Id nebo DIC, nebo e-mail, nebo IČO, nebo Kód adresáře, nebo Název, nebo Telefon
    /// </summary>
    public ImportAdresaPrimaryKeyTypeEnum Adresa_PrimaryKeyType { get; set; }


    /// <summary>
    /// Zda u ceníku má primární klíč být Id, nebo katalogové číslo, PLU, zkratka, EAN
    /// </summary>
    public ImportCenikPrimaryKeyTypeEnum Cenik_PrimaryKeyType { get; set; }


    /// <summary>
    /// Zda u poptávky má primární klíč být Id, nebo číslo dokladu
    /// </summary>
    public ImportPoptavkaPrimaryKeyTypeEnum Poptavka_PrimaryKeyType { get; set; }


    /// <summary>
    /// Zda u nabídky má primární klíč být Id, nebo číslo dokladu
    /// </summary>
    public ImportNabidkaPrimaryKeyTypeEnum Nabidka_PrimaryKeyType { get; set; }


    /// <summary>
    /// Zda u objednávky má primární klíč být Id, nebo číslo dokladu
    /// </summary>
    public ImportObjednavkaPrimaryKeyTypeEnum Objednavka_PrimaryKeyType { get; set; }


    /// <summary>
    /// Slovník se záznamy definovaných klíčů pro definici importu do libovolné entity a pro SQL databázi.
    /// </summary>
    public Dictionary<String, ImportFieldInfo> ImportDefSelectList { get; set; }


    /// <summary>
    /// Typ entity modulu, se kterou agenda pracuje.
    /// </summary>
    public ProgramModuleEnum EntityType
    {
        // The value is recomputed on every read, so assigning EntityName after construction
        // switches the entity without rebuilding ImportDefSelectList. After such a change,
        // Initialize and GetPrimaryKeyField would index keys that the old list may lack.
        get
        {
            // The match is exact and case-sensitive: "cAdresar" gives Adresar, but "CAdresar" or a
            // null EntityName falls to the default branch and gives None. With None the field list
            // stays empty, Initialize sets only the common defaults, and GetPrimaryKeyField
            // returns null.
            switch (EntityName)
            {
                case "cAdresar":
                    return ProgramModuleEnum.Adresar;
                case "cCenik":
                    return ProgramModuleEnum.Cenik;
                case "cPoptavka":
                    return ProgramModuleEnum.Poptavky;
                case "cNabidka":
                    return ProgramModuleEnum.Nabidky;
                case "cObjednavka":
                    return ProgramModuleEnum.Objednavky;
                default:
                    return ProgramModuleEnum.None;
            }
        }
    }

    /// <summary>
    /// Zda jde o import do dokladu nabídek, poptávek nebo objednávek, který má položky.
    /// </summary>
    public bool IsImportDokladu
    {
        get
        {
            // Only the three document modules return true. Adresar, Cenik and None all return
            // false.
            switch (EntityType)
            {
                case ProgramModuleEnum.Poptavky:
                case ProgramModuleEnum.Nabidky:
                case ProgramModuleEnum.Objednavky:
                    return true;
                default:
                    return false;
            }
        }
    }
    #endregion


    #region Privátní obsluhné metody

    /// <summary>
    /// Automatické nasteveni property values z XML definice.
    /// </summary>
    private Boolean LoadDefinition()
    {
        // The IniFile is built from the DefData text. Every GetValue below supplies a default, so
        // a key missing from DefData gives that default rather than an error.
        IniFile nKeyValueList = new IniFile(DefData, false);

        string sGroup = "ImportCardDefinition";
        // A missing key yields 0, and the casts turn that into whichever enum member has the value
        // 0. SaveDefinition writes these same five keys as ints.
        Adresa_PrimaryKeyType = (ImportAdresaPrimaryKeyTypeEnum)nKeyValueList.GetValue(sGroup, "Adresa_PrimaryKeyType", 0);
        Cenik_PrimaryKeyType = (ImportCenikPrimaryKeyTypeEnum)nKeyValueList.GetValue(sGroup, "Cenik_PrimaryKeyType", 0);
        Poptavka_PrimaryKeyType = (ImportPoptavkaPrimaryKeyTypeEnum)nKeyValueList.GetValue(sGroup, "Poptavka_PrimaryKeyType", 0);
        Nabidka_PrimaryKeyType = (ImportNabidkaPrimaryKeyTypeEnum)nKeyValueList.GetValue(sGroup, "Nabidka_PrimaryKeyType", 0);
        Objednavka_PrimaryKeyType = (ImportObjednavkaPrimaryKeyTypeEnum)nKeyValueList.GetValue(sGroup, "Objednavka_PrimaryKeyType", 0);

        // Only fields present in the current list are read, so any entries in DefData for other
        // field names are left unused. nField refers to the dictionary's own object, so the
        // assignments update the list in place.
        foreach (KeyValuePair<String, ImportFieldInfo> nValue in ImportDefSelectList)
        {
            ImportFieldInfo nField = nValue.Value;

            // The key names are the prefix plus the field name. For the Cenik field c_EAN the keys
            // are "FieldEnabled_c_EAN", "ColumnName_c_EAN", "UseFixValue_c_EAN" and
            // "FixValue_c_EAN", matching what SaveDefinition writes.
            nField.FieldEnabled = nKeyValueList.GetValue(sGroup, String.Format("FieldEnabled_{0}", nField.Name), false);
            nField.ColumnName = nKeyValueList.GetValue(sGroup, String.Format("ColumnName_{0}", nField.Name), String.Empty);

            nField.UseFixValue = nKeyValueList.GetValue(sGroup, String.Format("UseFixValue_{0}", nField.Name), false);

            // FixValueType decides how the stored text is parsed. XmlConvert uses a
            // culture-independent format, so "12.5" parses to 12.5m while "12,5" throws
            // FormatException, and that exception propagates out of LoadRecord. The defaults are
            // written in the same format, so a missing key parses to zero, an empty Guid or false.
            // Any type not handled by the branches keeps the raw string.
            if (nField.FixValueType == typeof(Decimal))
                nField.FixValue = XmlConvert.ToDecimal(nKeyValueList.GetValue(sGroup, String.Format("FixValue_{0}", nField.Name), "0"));
            else if (nField.FixValueType == typeof(int))
                nField.FixValue = XmlConvert.ToInt32(nKeyValueList.GetValue(sGroup, String.Format("FixValue_{0}", nField.Name), "0"));
            else if (nField.FixValueType == typeof(Guid))
                nField.FixValue = XmlConvert.ToGuid(nKeyValueList.GetValue(sGroup, String.Format("FixValue_{0}", nField.Name), XmlConvert.ToString(new Guid())));
            else if (nField.FixValueType == typeof(Boolean))
                nField.FixValue = XmlConvert.ToBoolean(nKeyValueList.GetValue(sGroup, String.Format("FixValue_{0}", nField.Name), XmlConvert.ToString(false)));
            else
                nField.FixValue = nKeyValueList.GetValue(sGroup, String.Format("FixValue_{0}", nField.Name), String.Empty);
        }

        nKeyValueList.CloseKeys();
        nKeyValueList = null;

        // The method has no false path: it either returns true or lets a parse exception escape.
        return true;
    }


    /// <summary>
    /// Automatické uložení property values z XML definice.
    /// </summary>
    private Boolean SaveDefinition()
    {
        // Unlike LoadDefinition, the IniFile starts from an empty string rather than from DefData.
        // DefData is then replaced wholesale by GetValueList at the end.
        IniFile nKeyValueList = new IniFile(String.Empty, false);

        string sGroup = "ImportCardDefinition";
        // The enums are stored as ints so that LoadDefinition can read them back with an int
        // default and cast them.
        nKeyValueList.SetValue(sGroup, "Adresa_PrimaryKeyType", (int)Adresa_PrimaryKeyType, false);
        nKeyValueList.SetValue(sGroup, "Cenik_PrimaryKeyType", (int)Cenik_PrimaryKeyType, false);
        nKeyValueList.SetValue(sGroup, "Poptavka_PrimaryKeyType", (int)Poptavka_PrimaryKeyType, false);
        nKeyValueList.SetValue(sGroup, "Nabidka_PrimaryKeyType", (int)Nabidka_PrimaryKeyType, false);
        nKeyValueList.SetValue(sGroup, "Objednavka_PrimaryKeyType", (int)Objednavka_PrimaryKeyType, false);

        // The key names must stay identical to those read in LoadDefinition, for example
        // "UseFixValue_c_Ref_CenikTyp". Renaming a prefix on only one side would make every saved
        // value fall back to its default on the next load.
        foreach (KeyValuePair<String, ImportFieldInfo> nValue in ImportDefSelectList)
        {
            ImportFieldInfo nField = nValue.Value;

            nKeyValueList.SetValue(sGroup, String.Format("FieldEnabled_{0}", nField.Name), nField.FieldEnabled, false);
            nKeyValueList.SetValue(sGroup, String.Format("ColumnName_{0}", nField.Name), nField.ColumnName, false);

            nKeyValueList.SetValue(sGroup, String.Format("UseFixValue_{0}", nField.Name), nField.UseFixValue, false);

            // The unboxing casts require FixValue to hold a value of exactly FixValueType. For
            // example, c_Pole1 is Int32 and Initialize stores the int 1, so the (int) cast
            // succeeds. A boxed int in a Decimal field would throw InvalidCastException, and the
            // last branch needs a non-null FixValue for ToString.
            if (nField.FixValueType == typeof(Decimal))
                nKeyValueList.SetValue(sGroup, String.Format("FixValue_{0}", nField.Name), XmlConvert.ToString((Decimal)nField.FixValue), false);
            else if (nField.FixValueType == typeof(int))
                nKeyValueList.SetValue(sGroup, String.Format("FixValue_{0}", nField.Name), XmlConvert.ToString((int)nField.FixValue), false);
            else if (nField.FixValueType == typeof(Guid))
                nKeyValueList.SetValue(sGroup, String.Format("FixValue_{0}", nField.Name), XmlConvert.ToString((Guid)nField.FixValue), false);
            else if (nField.FixValueType == typeof(Boolean))
                nKeyValueList.SetValue(sGroup, String.Format("FixValue_{0}", nField.Name), XmlConvert.ToString((Boolean)nField.FixValue), false);
            else
                nKeyValueList.SetValue(sGroup, String.Format("FixValue_{0}", nField.Name), nField.FixValue.ToString(), false);
        }

        // The order is kept as Flush, then GetValueList, then CloseKeys: DefData is taken after
        // the flush and before the keys are closed.
        nKeyValueList.Flush();

        // This text is what SaveObject persists in Save and what LoadDefinition parses on the next
        // LoadRecord.
        DefData = nKeyValueList.GetValueList();

        nKeyValueList.CloseKeys();
        nKeyValueList = null;

        return true;
    }


    /// <summary>
    /// Získá ID entity pro defaultní hodnoty sloupců záznamů.
    /// </summary>
    private Guid GetEntityID(String EntityName)
    {
        // The result stays Guid.Empty unless the query below returns exactly one row.
        Guid nFormID = Guid.Empty;

        // Doubling single quotes keeps the name inside the SQL string literal, so O'Neil becomes
        // 'O''Neil'. A null name formats as an empty literal ''.
        String sEntityName = EntityName == null ? null : EntityName.Replace("'", "''");

        using (DataTable nDataTable = SettingsContainer.DatabaseSettings.ExecuteQuery(String.Format(@"SELECT ID FROM [Raadl] WHERE Kod = '{0}'", sEntityName), GetConnection(), null, new object[0]))
        {
            // Zero rows or two or more rows both give Guid.Empty. For example, two [Raadl] rows
            // with Kod cAdresar leave the default unset. A DBNull ID would make the Guid cast
            // throw.
            if (nDataTable.Rows.Count == 1)
                return (Guid)nDataTable.Rows[0]["ID"];
        }

        return nFormID;
    }


    /// <summary>
    /// Inicializace seznamu dostupných sloupců záznamů do importu.
    /// </summary>
    private void InitSelectLists()
    {
        // A new dictionary is created on each call, so any earlier list and its settings are
        // discarded. Dictionary.Add throws on a repeated key, so each name may appear only once
        // per entity.
        ImportDefSelectList = new Dictionary<String, ImportFieldInfo>();

        // The same string serves as the dictionary key and as the ImportFieldInfo name. Initialize
        // and GetPrimaryKeyField look fields up by key, while the Load and Save methods build key
        // names from nField.Name, so the two must stay equal.
        String sFieldName = String.Empty;

        // EntityType None matches no case and leaves the dictionary empty. DefData then carries
        // only the five primary key entries.
        switch (EntityType)
        {
            case ProgramModuleEnum.Adresar:
                {
                    sFieldName = "c_Ref_AdresarTyp";
                    // Initialize indexes both c_Ref_AdresarTyp and c_Ref_AdresarType, so removing
                    // either entry makes the constructor throw KeyNotFoundException.
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(Guid), "@Ref_AdresarTyp"));
                    sFieldName = "c_Ref_AdresarType";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(Guid), "@Ref_AdresarType"));
                    sFieldName = "c_Ref_AdresarSablona";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(Guid), "@Ref_AdresarSablona"));
                    sFieldName = "c_Nazev";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@Nazev"));
                    sFieldName = "c_Ulice";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@Ulice"));
                    sFieldName = "c_CisloDomovni";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@CisloDomovni"));
                    sFieldName = "c_CisloOrientacni";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@CisloOrientacni"));
                    sFieldName = "c_Mesto";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@Mesto"));
                    sFieldName = "c_ICO";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@ICO"));
                    sFieldName = "c_DIC";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@DIC"));
                    sFieldName = "c_PSC";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@PSC"));
                    sFieldName = "c_Telefon";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@Telefon"));
                    sFieldName = "c_Fax";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@Fax"));
                    sFieldName = "c_Email";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@Email"));
                    sFieldName = "c_InternetURL";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@InternetURL"));
                    sFieldName = "c_FaxServer";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@FaxServer"));
                    sFieldName = "c_Kod";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@Kod"));
                    sFieldName = "c_Ref_Czk_Zeme";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(Guid), "@Ref_Czk_Zeme"));
                    sFieldName = "c_Pole1";
                    // c_Pole1 is typed Int32 because Initialize stores the int 1 as its fixed
                    // value, and SaveDefinition unboxes it with an (int) cast.
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(Int32), "@Pole1"));
                    sFieldName = "c_Pole2";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@Pole2"));
                    sFieldName = "c_Pole3";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@Pole3"));
                    sFieldName = "c_Pole4";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@Pole4"));
                    sFieldName = "c_Pole5";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@Pole5"));
                    sFieldName = "c_Pole6";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@Pole6"));
                    sFieldName = "c_Czk_Zeme";
                    // c_Czk_Zeme is the only Adresar entry whose third argument is empty instead
                    // of a name starting with "@".
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), String.Empty));
                    sFieldName = "ID";
                    // Each of the seven options that GetPrimaryKeyField can choose for Adresar
                    // (c_DIC, c_Email, c_ICO, c_Kod, c_Nazev, c_Telefon, ID) is added in this
                    // case, so its final lookup always finds its key.
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@ID"));
                    break;
                }
            case ProgramModuleEnum.Cenik:
                {
                    // Initialize indexes c_Ref_CenikTyp, c_Ref_CenikType, c_Ref_CenikSablona,
                    // c_Ref_ObchodniPodminka, c_Ref_Mj, c_Ref_ScMj and c_Ref_PpmJ, so all of them
                    // must stay in this list.
                    sFieldName = "c_Ref_CenikTyp";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(Guid), "@Ref_CenikTyp"));
                    sFieldName = "c_Ref_CenikType";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(Guid), "@Ref_CenikType"));
                    sFieldName = "c_Ref_CenikSablona";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(Guid), "@Ref_CenikSablona"));
                    sFieldName = "c_Ref_CenikKatalog";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@Ref_CenikKatalog"));
                    sFieldName = "c_Ref_CenikKatalog2";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@Ref_CenikKatalog2"));
                    sFieldName = "c_Ref_CenikKatalog3";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@Ref_CenikKatalog3"));
                    sFieldName = "c_Ref_CenikKatalog4";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@Ref_CenikKatalog4"));
                    sFieldName = "c_Ref_CenikPLU";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@Ref_CenikPLU"));
                    sFieldName = "c_Zkratka";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@Zkratka"));
                    sFieldName = "c_EAN";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@EAN"));
                    sFieldName = "c_Kod";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@Kod"));
                    sFieldName = "c_RozsirenyNazev";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@RozsirenyNazev"));
                    sFieldName = "c_Ref_Czk_SazbaDPH_SZb";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(Int32), "@Ref_Czk_SazbaDPH_SZb"));
                    sFieldName = "c_Popis";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@Popis"));
                    sFieldName = "c_Popis2";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@Popis2"));
                    sFieldName = "c_Popis3";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@Popis3"));
                    sFieldName = "c_Popis4";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@Popis4"));
                    sFieldName = "c_Ref_Mj";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@Ref_Mj"));
                    sFieldName = "c_Ref_ScMj";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(Decimal), "@Ref_ScMj"));
                    sFieldName = "c_Ref_PpmJ";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(Decimal), "@Ref_PpmJ"));
                    sFieldName = "c_Ref_PpmS";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(Decimal), "@Ref_PpmS"));
                    sFieldName = "c_Ref_Czk_Zeme";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(Int32), "@Ref_Czk_Zeme"));
                    sFieldName = "c_Ref_Czk_SazbaDPH_VP";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(Int32), "@Ref_Czk_SazbaDPH_VP"));
                    sFieldName = "c_Ref_ObchodniPodminka";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(Guid), "@Ref_ObchodniPodminka"));
                    sFieldName = "ID";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@ID"));
                    sFieldName = "c_Poznamka";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), String.Empty));
                    sFieldName = "c_Ref_Prodano";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(Decimal), "@Ref_Prodano"));
                    // The loop runs for i = 0, 1 and 2 and adds 13 entries per pass, giving 39
                    // price fields. The names run from "c_Ref_ListCena0_C" to
                    // "c_Ref_ListCena2_C_S_ZaokrouhlitNa", and the index is what keeps them
                    // distinct for Add.
                    for (int i = 0; i < 3; i++)
                    {
                        sFieldName = String.Format("c_Ref_ListCena{0}_C", i.ToString());
                        ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(Decimal), String.Empty));
                        sFieldName = String.Format("c_Ref_ListCena{0}_C_Vyc", i.ToString());
                        ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(Decimal), String.Empty));
                        sFieldName = String.Format("c_Ref_ListCena{0}_C_Zaokrouhleni", i.ToString());
                        ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(Int32), String.Empty));
                        sFieldName = String.Format("c_Ref_ListCena{0}_C_S", i.ToString());
                        ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(Decimal), String.Empty));
                        sFieldName = String.Format("c_Ref_ListCena{0}_C_S_Vyc", i.ToString());
                        ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(Decimal), String.Empty));
                        sFieldName = String.Format("c_Ref_ListCena{0}_C_S_Zaokrouhleni", i.ToString());
                        ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(Decimal), String.Empty));
                        sFieldName = String.Format("c_Ref_ListCena{0}_C_ForceZeroD", i.ToString());
                        // The types differ between similarly named entries, for example Boolean
                        // here and Int32 for _C_S_ForceZeroD. Each entry's FixValueType alone
                        // decides how its fixed value is parsed and written.
                        ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(Boolean), String.Empty));
                        sFieldName = String.Format("c_Ref_ListCena{0}_C_ZaokrouhlitNa_D", i.ToString());
                        ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), String.Empty));
                        sFieldName = String.Format("c_Ref_ListCena{0}_C_S_ForceZeroD", i.ToString());
                        ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(Int32), String.Empty));
                        sFieldName = String.Format("c_Ref_ListCena{0}_C_S_ZaokrouhlitNa_D", i.ToString());
                        ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(Boolean), String.Empty));
                        sFieldName = String.Format("c_Ref_ListCena{0}_ZakladniCislo", i.ToString());
                        ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), String.Empty));
                        sFieldName = String.Format("c_Ref_ListCena{0}_ZaokrouhlitNa", i.ToString());
                        ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), String.Empty));
                        sFieldName = String.Format("c_Ref_ListCena{0}_C_S_ZaokrouhlitNa", i.ToString());
                        ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), String.Empty));
                    }
                    break;
                }
            // The three document modules get the same five fields. GetPrimaryKeyField uses only
            // c_Ref_VCislo and ID from them.
            case ProgramModuleEnum.Poptavky:
                {
                    sFieldName = "c_Ref_VCislo";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@Ref_VCislo"));
                    sFieldName = "ID";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@ID"));
                    sFieldName = "c_Ref_Cui_Adresar";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(Guid), "@Ref_Cui_Adresar"));
                    sFieldName = "c_Ref_Cui_Prijemce";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(Guid), "@Ref_Cui_Prijemce"));
                    sFieldName = "c_Ref_SplatnostCiselnik";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(Guid), "@Ref_SplatnostCiselnik"));
                    break;
                }
            case ProgramModuleEnum.Nabidky:
                {
                    sFieldName = "c_Ref_VCislo";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@Ref_VCislo"));
                    sFieldName = "ID";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@ID"));
                    sFieldName = "c_Ref_Cui_Adresar";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(Guid), "@Ref_Cui_Adresar"));
                    sFieldName = "c_Ref_Cui_Prijemce";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(Guid), "@Ref_Cui_Prijemce"));
                    sFieldName = "c_Ref_SplatnostCiselnik";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(Guid), "@Ref_SplatnostCiselnik"));
                    break;
                }
            case ProgramModuleEnum.Objednavky:
                {
                    sFieldName = "c_Ref_VCislo";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@Ref_VCislo"));
                    sFieldName = "ID";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(String), "@ID"));
                    sFieldName = "c_Ref_Cui_Adresar";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(Guid), "@Ref_Cui_Adresar"));
                    sFieldName = "c_Ref_Cui_Prijemce";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(Guid), "@Ref_Cui_Prijemce"));
                    sFieldName = "c_Ref_SplatnostCiselnik";
                    ImportDefSelectList.Add(sFieldName, new ImportFieldInfo(sFieldName, typeof(Guid), "@Ref_SplatnostCiselnik"));
                    break;
                }
        }
    }
    #endregion


    #region Public metody
    /// <summary>
    /// Ověření záznamu a zobrazení dialogu pro jeho editaci.
    /// </summary>
    public override Boolean Edit()
    {
        Boolean nResult = false;

        // If the base check fails, no dialog is shown and false is returned.
        if (!base.Edit())
            return nResult;

        // The result is true only when the dialog closes with OK.
        nResult = ShowEditForm();

        return nResult;
    }


    /// <summary>
    /// Načtení dat záznamu na základě zadaného PrimaryKey a zobrazení dialogu pro jeho editaci.
    /// </summary>
    public override Boolean Edit(Guid PrimaryKey)
    {
        Boolean nResult = false;

        if (!base.Edit(PrimaryKey))
            return nResult;

        // A load failure shows whatever ErrorMessage currently holds and stops before any dialog
        // opens.
        if (!LoadRecord(PrimaryKey))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return nResult;
        }

        nResult = ShowEditForm();

        return nResult;
    }


    /// <summary>
    /// Vytvoření nového záznamu a načtení dat záznamu do plnohodnotného objektu s daty ze záznamu na základě zadaného PrimaryKey.
    /// </summary>
    public override Boolean Create(Guid PrimaryKey)
    {
        Boolean nResult = false;

        // This method copies the record stored under PrimaryKey: it loads that record as the
        // source and then turns the in-memory object into a new one.
        if (!base.Create(PrimaryKey))
            return nResult;

        if (!LoadRecord(PrimaryKey))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return nResult;
        }

        // IsNew is set before Initialize(true), so that the copy is written as a new record
        // with a freshly generated code.
        IsNew = true;

        // With true, Initialize skips the default field settings, so the loaded values and field
        // list are kept and only Kod is replaced with the next code.
        if (!Initialize(true))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return nResult;
        }

        nResult = ShowEditForm();

        return nResult;
    }


    /// <summary>
    /// Načtení definice objektu.
    /// </summary> 
    public override Boolean LoadRecord(Guid PrimaryKey)
    {
        Boolean nResult = false;

        if (!base.LoadRecord(PrimaryKey))
            return nResult;

        // LoadObject must run before LoadDefinition, because LoadDefinition parses DefData.
        // Swapping the two would parse the DefData the object held before the load.
        if (!this.LoadObject(PrimaryKey, this))
            return nResult;

        // Any parse exception from LoadDefinition propagates to the caller rather than turning
        // into a false result.
        if (!LoadDefinition())
            return nResult;

        nResult = true;

        return nResult;
    }


    /// <summary>
    /// Kontroluje validitu záznamu před uložením.
    /// </summary>
    public override bool Save()
    {
        Boolean nResult = false;

        // DefData is rebuilt from the field list before anything is written, so SaveObject
        // persists the current field settings. If a later step fails, DefData has still been
        // changed in memory.
        if (!SaveDefinition())
            return nResult;

        if (!base.Save())
            return nResult;

        // SaveObject runs only after base.Save succeeds, so a record is written only when both
        // earlier steps return true.
        if (!SaveObject(this))
            return nResult;

        nResult = true;

        return nResult;
    }


    /// <summary>
    /// Načtení záznamu a jeho smazání z databáze.
    /// </summary>
    public override bool Delete(Guid PrimaryKey, bool bCheck)
    {
        Boolean nResult = false;

        if (!base.Delete(PrimaryKey, bCheck))
            return nResult;

        // The record is reloaded before deleting. This replaces any in-memory values with those
        // stored under PrimaryKey.
        if (!LoadRecord(PrimaryKey))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return nResult;
        }

        // In embedded mode a template whose Kod equals Id must not already exist. Any row found
        // stops the delete.
        if (EmbeddedXMLDefMode)
        {
            String SelectCommand = "SELECT * FROM [CImport] WHERE Kod = '{0}'";
            // The Kod value searched for is the text form of Id, and it is inserted into the query
            // as is.
            String lKod = Id.ToString();

            // Any non-null result counts as a match. Unlike GetEntityID, this query passes the
            // current transaction.
            object nValue = SettingsContainer.DatabaseSettings.ExecuteScalar(String.Format(SelectCommand, lKod), GetConnection(), transaction, new object[0]);

            if (nValue != null)
            {
                BaseApplication.ShowErrorMessage("Číselný kód č.1 ({0}) je již použit. \rNelze založit nový záznam! \r\rZměňte číselný kód v nastavení importní šablony!");
                return nResult;
            }
        }

        // The result of DeleteObject is returned directly.
        nResult = this.DeleteObject(PrimaryKey, this);

        return nResult;
    }


    /// <summary>
    /// Zobrazí dialog pro editaci navázaného záznamu na aktuální záznam.
    /// </summary>
    public override Boolean ShowEditForm()
    {
        Boolean nResult = false;

        if (!base.ShowEditForm())
            return nResult;

        // The form receives this object as BaseObject, so whatever it changes is changed on this
        // card. The using block disposes the form after the dialog closes.
        using (ImportSettingsForm nForm = new ImportSettingsForm())
        {
            nForm.BaseObject = this;

            if (nForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Boolean nRslt = true;

                nResult = nRslt;
            }
        }

        // The lock is released whether the dialog returned OK or not. It is not released when
        // base.ShowEditForm fails, because that path returns earlier.
        ReleaseLock();

        return nResult;
    }


    /// <summary>
    /// Vrátí definici sloupce, který slouží jako primární klíč importu.
    /// </summary>
    public ImportFieldInfo GetPrimaryKeyField()
    {
        // The result is null when sKey stays empty. That happens for EntityType None and for a key
        // option value that matches no case below. For example, Cenik with CarovyKod maps to
        // "c_EAN" and returns that list entry.
        ImportFieldInfo nFieldDef = null;
        String sKey = String.Empty;

        switch (EntityType)
        {
            case ProgramModuleEnum.Adresar:
                {
                    switch (Adresa_PrimaryKeyType)
                    {
                        case ImportAdresaPrimaryKeyTypeEnum.DIC:
                            {
                                sKey = "c_DIC";
                                break;
                            }
                        case ImportAdresaPrimaryKeyTypeEnum.Email:
                            {
                                sKey = "c_Email";
                                break;
                            }
                        case ImportAdresaPrimaryKeyTypeEnum.ICO:
                            {
                                sKey = "c_ICO";
                                break;
                            }
                        case ImportAdresaPrimaryKeyTypeEnum.KodAdresy:
                            {
                                sKey = "c_Kod";
                                break;
                            }
                        case ImportAdresaPrimaryKeyTypeEnum.Nazev:
                            {
                                sKey = "c_Nazev";
                                break;
                            }
                        case ImportAdresaPrimaryKeyTypeEnum.Telefon:
                            {
                                sKey = "c_Telefon";
                                break;
                            }
                        case ImportAdresaPrimaryKeyTypeEnum.ID:
                            {
                                sKey = "ID";
                                break;
                            }
                    }

                    break;
                }
            case ProgramModuleEnum.Cenik:
                {
                    switch (Cenik_PrimaryKeyType)
                    {
                        case ImportCenikPrimaryKeyTypeEnum.Katalog:
                            {
                                sKey = "c_Ref_CenikKatalog";
                                break;
                            }
                        case ImportCenikPrimaryKeyTypeEnum.Katalog2:
                            {
                                sKey = "c_Ref_CenikKatalog2";
                                break;
                            }
                        case ImportCenikPrimaryKeyTypeEnum.Katalog3:
                            {
                                sKey = "c_Ref_CenikKatalog3";
                                break;
                            }
                        case ImportCenikPrimaryKeyTypeEnum.Katalog4:
                            {
                                sKey = "c_Ref_CenikKatalog4";
                                break;
                            }
                        case ImportCenikPrimaryKeyTypeEnum.PLU:
                            {
                                sKey = "c_Ref_CenikPLU";
                                break;
                            }
                        case ImportCenikPrimaryKeyTypeEnum.Zkratka:
                            {
                                sKey = "c_Zkratka";
                                break;
                            }
                        case ImportCenikPrimaryKeyTypeEnum.CarovyKod:
                            {
                                sKey = "c_EAN";
                                break;
                            }
                        case ImportCenikPrimaryKeyTypeEnum.Popis:
                            {
                                sKey = "c_Popis";
                                break;
                            }
                        case ImportCenikPrimaryKeyTypeEnum.Popis2:
                            {
                                sKey = "c_Popis2";
                                break;
                            }
                        case ImportCenikPrimaryKeyTypeEnum.Popis3:
                            {
                                sKey = "c_Popis3";
                                break;
                            }
                        case ImportCenikPrimaryKeyTypeEnum.Popis4:
                            {
                                sKey = "c_Popis4";
                                break;
                            }
                        case ImportCenikPrimaryKeyTypeEnum.ID:
                            {
                                sKey = "ID";
                                break;
                            }
                    }

                    break;
                }
            case ProgramModuleEnum.Poptavky:
                {
                    switch (Poptavka_PrimaryKeyType)
                    {
                        case ImportPoptavkaPrimaryKeyTypeEnum.CisloDokladu:
                            {
                                sKey = "c_Ref_VCislo";
                                break;
                            }
                        case ImportPoptavkaPrimaryKeyTypeEnum.ID:
                            {
                                sKey = "ID";
                                break;
                            }
                    }

                    break;
                }
            case ProgramModuleEnum.Nabidky:
                {
                    switch (Nabidka_PrimaryKeyType)
                    {
                        case ImportNabidkaPrimaryKeyTypeEnum.CisloDokladu:
                            {
                                sKey = "c_Ref_VCislo";
                                break;
                            }
                        case ImportNabidkaPrimaryKeyTypeEnum.ID:
                            {
                                sKey = "ID";
                                break;
                            }
                    }

                    break;
                }
            case ProgramModuleEnum.Objednavky:
                {
                    switch (Objednavka_PrimaryKeyType)
                    {
                        case ImportObjednavkaPrimaryKeyTypeEnum.CisloDokladu:
                            {
                                sKey = "c_Ref_VCislo";
                                break;
                            }
                        case ImportObjednavkaPrimaryKeyTypeEnum.ID:
                            {
                                sKey = "ID";
                                break;
                            }
                    }

                    break;
                }
        }

        if (!String.IsNullOrEmpty(sKey))
        {
            // Every key chosen above is added by InitSelectLists for the same entity. The indexer
            // can throw KeyNotFoundException only if the list was built for a different
            // EntityName.
            nFieldDef = ImportDefSelectList[sKey];
        }

        return nFieldDef;
    }


    /// <summary>
    /// Nastavení výchozích hodnot záznamu.
    /// </summary>
    protected override Boolean Initialize(Boolean isNew)
    {
        base.Initialize(isNew);

        // The defaults run only when isNew is false, which is what the constructor passes. Create
        // passes true to keep the field settings it has just loaded.
        if (!isNew)
        {
            // These common settings apply to every entity, including None. The document modules
            // then override ImportSourceType below.
            ImportSourceType = ImportSourceTypeEnum.Excel;
            FirstRowIsColHeader = true;
            ImportColFindType = ImportColFindTypeEnum.Name;
            ImportDecimalSeparatorType = ImportDecimalSeparatorTypeEnum.System;

            ImportDataModeType = ImportDataModeTypeEnum.NewAndUpdate;

            switch (EntityType)
            {
                case ProgramModuleEnum.Adresar:
                    {
                        ImportDefSelectList["c_Ref_AdresarTyp"].FieldEnabled = true;
                        ImportDefSelectList["c_Ref_AdresarTyp"].UseFixValue = true;
                        // GetEntityID looks up the [Raadl] row whose Kod is "cAdresar". If no such
                        // row, or more than one, is found, the fixed value becomes Guid.Empty.
                        ImportDefSelectList["c_Ref_AdresarTyp"].FixValue = GetEntityID("cAdresar");
                        ImportDefSelectList["c_Ref_AdresarType"].UseFixValue = true;
                        ImportDefSelectList["c_Ref_AdresarSablona"].UseFixValue = true;

                        // If template selection is allowed, or no template ID is set,
                        // c_Ref_AdresarSablona keeps UseFixValue but stays disabled, and no fixed
                        // value is assigned to it here.
                        if (!BaseApplication.CurrentGlobalniNastaveni.AdresaSablonaVyber && BaseApplication.CurrentGlobalniNastaveni.AdresaSablona_ID != Guid.Empty)
                        {
                            ImportDefSelectList["c_Ref_AdresarSablona"].FixValue = BaseApplication.CurrentGlobalniNastaveni.AdresaSablona_ID;
                            ImportDefSelectList["c_Ref_AdresarSablona"].FieldEnabled = true;
                        }

                        ImportDefSelectList["c_Pole1"].UseFixValue = true;
                        // The value is boxed as an int, which matches the field's Int32 type.
                        ImportDefSelectList["c_Pole1"].FixValue = 1;
                        ImportDefSelectList["c_Ref_Czk_Zeme"].UseFixValue = true;

                        break;
                    }
                case ProgramModuleEnum.Cenik:
                    {
                        ImportDefSelectList["c_Ref_CenikTyp"].FieldEnabled = true;
                        ImportDefSelectList["c_Ref_CenikTyp"].UseFixValue = true;
                        // As with Adresar, the fixed type value is the [Raadl] row ID for
                        // "cCenik", or Guid.Empty when there is not exactly one match.
                        ImportDefSelectList["c_Ref_CenikTyp"].FixValue = GetEntityID("cCenik");
                        ImportDefSelectList["c_Ref_CenikType"].UseFixValue = true;
                        ImportDefSelectList["c_Ref_CenikSablona"].UseFixValue = true;

                        // The template entry is enabled with the global template ID only when
                        // selection is not allowed and that ID is non-empty.
                        if (!BaseApplication.CurrentGlobalniNastaveni.CenikSablonaVyber && BaseApplication.CurrentGlobalniNastaveni.CenikSablona_ID != Guid.Empty)
                        {
                            ImportDefSelectList["c_Ref_CenikSablona"].FixValue = BaseApplication.CurrentGlobalniNastaveni.CenikSablona_ID;
                            ImportDefSelectList["c_Ref_CenikSablona"].FieldEnabled = true;
                        }

                        ImportDefSelectList["c_Ref_ObchodniPodminka"].UseFixValue = true;
                        ImportDefSelectList["c_Ref_Mj"].UseFixValue = true;
                        ImportDefSelectList["c_Ref_ScMj"].UseFixValue = true;
                        ImportDefSelectList["c_Ref_PpmJ"].UseFixValue = true;

                        break;
                    }
                case ProgramModuleEnum.Poptavky:
                case ProgramModuleEnum.Nabidky:
                case ProgramModuleEnum.Objednavky:
                    {
                        // For documents, only the source type changes from the common Excel
                        // default to XML. Their field entries keep the state they were created
                        // with.
                        ImportSourceType = ImportSourceTypeEnum.XML;

                        break;
                    }
            }
        }


        // This runs for both values of isNew, so both the constructor and Create draw a new code
        // from the Kod column of ObjectName.
        Kod = this.GetNextCode(ObjectName, "Kod");

        // The result is always true, and the result of base.Initialize is not used.
        return true;
    }


    /// <summary>
    /// Kontrola vyplněných hodnot záznamu.
    /// </summary>
    protected override bool Validate()
    {
        Boolean nResult = false;

        if (!base.Validate())
            return nResult;

        // Only null or "" is rejected; a name made of spaces passes this check.
        if (String.IsNullOrEmpty(Nazev))
        {
            ErrorMessage = "Název nesmí být prázdný!";
            return nResult;
        }

        // Both checks receive the same final argument, which is true whenever CardActionWithForm
        // is not None.
        if (!this.CheckEmptyValue("Kod", Kod, RecordCheckTypeEnum.DoNotAllow, !(CardActionWithForm == CardActionWithFormEnum.None)))
            return nResult;

        // Kod must be unique within the CImport table. A failing check makes Validate return
        // false.
        if (!this.CheckDuplicateValue("CImport", "Kod", Kod, "Nazev", RecordCheckTypeEnum.DoNotAllow, !(CardActionWithForm == CardActionWithFormEnum.None)))
            return nResult;

        nResult = true;

        return nResult;
    }
    #endregion


    /// <summary>
    /// Dispose objektu.
    /// </summary>
    protected override void ReleaseResources(bool disposing)
    {
        // After disposal the list is null, so LoadDefinition, SaveDefinition, Initialize and
        // GetPrimaryKeyField would throw NullReferenceException if called.
        if (disposing && ImportDefSelectList != null)
        {
            ImportDefSelectList.Clear();
            ImportDefSelectList = null;
        }

        // The base cleanup runs last, after this class has released its own list.
        base.ReleaseResources(disposing);
    }
} // internal sealed class ImportDefinitionCard : BusinessObject
