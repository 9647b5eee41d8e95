/*
 * Holds and edits one custom field record with a name, XML element name, values, order, field
 * index and entity type. Each public operation first calls its base counterpart and returns false
 * as soon as that fails. Edit by ID, Delete and Create load the record by ID before acting, and
 * Edit and Create then open UserFieldEditor on this object. Validate checks the names and, for
 * inner objects with a supplied DataTable, looks for another row with the same XmlName within a
 * scope chosen by EntityType. XML export and import work through lists of property names.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using valdatra;
using System.Data;

sealed class CustomFieldSettings : BusinessObject
{
    /// <summary>
    /// The table passed here is used only by the uniqueness check in Validate, and a null table
    /// skips that check; Initialize(false) runs after the location, names and access flag are set.
    /// </summary>
    public CustomFieldSettings(MainApplication application, DataTable dataTable) : base()
    {
        BaseApplication = application;

        this.ObjectLocation = DBObjectLocationEnum.Agenda;
        this.ObjectName = glb.FAK_NAZEV_MODUL + ".Uzivatelske Pole";
        this.ModuleCaption = glb.FAK_TITULEK_MODUL + ".Uzivatelské Pole";

        HasAccessRights = false;
        this.InnerObjectDataTable = dataTable;

        Initialize(false);
    }

    private DataTable _innerObjectDataTable;
    /// <summary>
    /// Validate filters these rows by columns named XmlName, Id, IsInnerObject and EntityType, so
    /// the table must contain those columns.
    /// </summary>
    public DataTable InnerObjectDataTable
    {
        get { return _innerObjectDataTable; }
        set { _innerObjectDataTable = value; }
    }

    private string _nazev;
    /// <summary>
    /// Název uživatelského pole.
    /// </summary>
    [DisplayField]
    public string Nazev
    {
        get { return _nazev; }
        set { _nazev = value; }
    }

    private string _xmlNazev;
    /// <summary>
    /// Nazev prvku v XML databázového uživatelského pole.
    /// </summary>
    [DisplayField]
    public string XmlName
    {
        get { return _xmlNazev; }
        set { _xmlNazev = value; }
    }

    private string _hodnoty;
    /// <summary>
    /// Hodnoty uživatelského pole.
    /// </summary>
    [DisplayField]
    public string Hodnoty
    {
        get { return _hodnoty; }
        set { _hodnoty = value; }
    }

    private int _poradi;
    /// <summary>
    /// Pořadí uživatelského pole.
    /// </summary>
    [DisplayField]
    public int Poradi
    {
        get { return _poradi; }
        set { _poradi = value; }
    }

    private int _fieldIndex;
    /// <summary>
    /// Označuje o jaké uživatelské pole se jedná.
    /// </summary>
    [DisplayField]
    public int FieldIndex
    {
        get { return _fieldIndex; }
        set { _fieldIndex = value; }
    }

    private UzivatelskePoleEntityTypeEnum _entityType;
    /// <summary>
    /// Do jaké entity patří.
    /// </summary>
    [DisplayField]
    public UzivatelskePoleEntityTypeEnum EntityType
    {
        get { return _entityType; }
        set { _entityType = value; }
    }

    /// <summary>
    /// Unlike Edit(Guid), no record is loaded, so the dialog edits whatever state this object
    /// already holds.
    /// </summary>
    public override bool Edit()
    {
        bool result = false;
        if (!base.Edit())
        {
            return result;
        }

        result = ShowEditForm();

        return result;
    }

    public override bool Edit(Guid ID)
    {
        bool result = false;
        if (!base.Edit(ID))
        {
            return result;
        }

        // A failed load shows ErrorMessage and returns false without opening the dialog.
        if (!LoadRecord(ID))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return result;
        }
        result = ShowEditForm();

        return result;
    }

    public override bool Delete(Guid ID, bool option)
    {
        bool result = false;
        if (!base.Delete(ID, option))
        {
            return result;
        }
        // The record is loaded first so DeleteObject receives this object filled from the stored
        // record.
        if (!LoadRecord(ID))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return result;
        }

        result = DeleteObject(ID, this);
        return result;
    }

    public override bool Create(Guid ID)
    {
        bool result = false;
        if (!base.Create(ID))
        {
            return result;
        }
        // The record for ID is loaded before the object is marked new, so the new entity starts
        // from the loaded values.
        if (!LoadRecord(ID))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return result;
        }

        // Marked new before Initialize(true) so the base state sees a new entity when deciding on
        // the incremented ID.
        IsNew = true;
        Initialize(true);
        result = ShowEditForm();

        return result;
    }

    /// <summary>
    /// Returns true only when both the base load and LoadObject succeed; it sets no message of its
    /// own, and callers show ErrorMessage on failure.
    /// </summary>
    public override bool LoadRecord(Guid ID)
    {
        bool result = false;
        if (!base.LoadRecord(ID))
        {
            return result;
        }
        if (!LoadObject(ID, this))
        {
            return result;
        }

        result = true;
        return result;
    }


    /// <summary>
    /// SaveObject runs only after base.Save succeeds; a false from either step gives false.
    /// </summary>
    public override bool Save()
    {
        bool result = false;
        if (!base.Save())
        {
            return result;
        }

        if (!SaveObject(this))
        {
            return result;
        }

        result = true;
        return result;
    }

    /// <summary>
    /// Returns true only when the dialog closes with OK; Cancel or any other result gives false.
    /// </summary>
    public override bool ShowEditForm()
    {
        bool result = false;
        if (!base.ShowEditForm())
        {
            return result;
        }

        using (UserFieldEditor dialog = new UserFieldEditor())
        {
            dialog.BaseObject = this;

            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                result = true;
            }
        }
        // The lock is released after the dialog closes, whatever its result, but not when
        // base.ShowEditForm fails, because that path returns early.
        ReleaseLock();

        return result;
    }

    public override bool ExportToXml(XmlDocument xmlDocument, out XmlNode xmlParent)
    {
        bool result = false;

        if (!base.ExportToXml(xmlDocument, out xmlParent))
        {
            return result;
        }
        // IsInnerObject is kept out of the export, while the six properties below are named for it
        // explicitly.
        XMLExportExcludePropertyList.Add(nameof(IsInnerObject));

        XMLExportPropertyList.Add(nameof(Nazev));
        XMLExportPropertyList.Add(nameof(XmlName));
        XMLExportPropertyList.Add(nameof(Hodnoty));
        XMLExportPropertyList.Add(nameof(Poradi));
        XMLExportPropertyList.Add(nameof(FieldIndex));
        XMLExportPropertyList.Add(nameof(EntityType));

        if (!ExportObjectToXml(this, xmlDocument, out xmlParent))
        {
            return result;
        }

        result = true;
        return result;
    }

    public override bool ImportFromXml(XmlNode xmlParent)
    {
        bool result = false;
        if (!base.ImportFromXml(xmlParent))
        {
            return result;
        }
        // Export excludes IsInnerObject, but import takes it out of its exclusion list, so the two
        // directions treat that property differently.
        XMLImportExcludePropertyList.Remove(nameof(IsInnerObject));

        if (!ImportObjectFromXml(this, xmlParent))
        {
            return result;
        }

        result = true;
        return result;
    }

    #region Protected

    /// <summary>
    /// Only forwards to the base and returns true whatever the base reports.
    /// </summary>
    protected override bool Initialize(bool entityIncremetIDCondition)
    {
        base.Initialize(entityIncremetIDCondition);

        return true;
    }

    /// <summary>
    /// The checks run in order, and the first failure sets ErrorMessage and returns false, so only
    /// one message is reported at a time.
    /// </summary>
    protected override bool Validate()
    {
        bool result = false;
        if (!base.Validate())
        {
            return result;
        }

        if (string.IsNullOrEmpty(Nazev))
        {
            ErrorMessage = glb.FAK_UZIVATELSKE_POLE_NAZEV_NESMI_BYT_PRAZDNY;
            return result;
        }

        if (string.IsNullOrEmpty(XmlName))
        {
            ErrorMessage = glb.FAK_UZIVATELSKE_POLE_XML_NAZEV_NESMI_BYT_PRAZDNY;
            return result;
        }

        string invalidCharacters = string.Empty;
        // The call fills invalidCharacters, which is inserted into the error message.
        if (!SettingsContainer.DatabaseSettings.IsValidXmlName(XmlName, out invalidCharacters))
        {
            ErrorMessage = string.Format(glb.FAK_UZIVATELSKE_POLE_XML_NAZEV_OBSAHUJE_NEPOVOLENE_ZNAKY, invalidCharacters);
            return result;
        }

        // Otestuj jedinečnost názvu elementu mezi vnitřními objekty
        if ((IsInnerObject) && (InnerObjectDataTable != null))
        {
            // The filter always has the XmlName match and Id <> this Id, so the record's own row
            // never counts as a duplicate; only the type scope changes.
            string where = string.Empty;
            switch (EntityType)
            { 
                // A DokladGlobalni name must be unique among inner rows of DokladGlobalni, Nabidka
                // and Objednavka, so a Nabidka row with XmlName 'A' blocks a DokladGlobalni field
                // named 'A'; Poptavka rows are not in this set.
                case UzivatelskePoleEntityTypeEnum.DokladGlobalni:
                    where = string.Format(nameof(XmlName) + " = '{0}' AND " + nameof(Id) + " <> '{1}' AND " +
                        nameof(IsInnerObject) + " = {2} AND " + nameof(EntityType) + " IN ({3}, {4}, {5})",
                        XmlName, Id,
                        1,
                        (int)EntityType, 
                        (int)UzivatelskePoleEntityTypeEnum.Nabidka, 
                        (int)UzivatelskePoleEntityTypeEnum.Objednavka);
                    break;
                // Each of these three types is checked only against inner rows of its own type.
                case UzivatelskePoleEntityTypeEnum.Poptavka:
                case UzivatelskePoleEntityTypeEnum.Nabidka:
                case UzivatelskePoleEntityTypeEnum.Objednavka:
                    where = string.Format(nameof(XmlName) + " = '{0}' AND " + nameof(Id) + " <> '{1}' AND " +
                                    nameof(IsInnerObject) + " = {2} AND " + nameof(EntityType) + " = {3}",
                                    XmlName, Id,
                                    1,
                                    (int)EntityType);
                    break;
                // Other types ignore IsInnerObject and match any row of the same type.
                default:
                    where = string.Format(nameof(XmlName) + " = '{0}' AND " + nameof(Id) + " <> '{1}' AND " +
                                    nameof(EntityType) + " = {2}",
                                    XmlName, Id, (int)EntityType);
                    break;
            }

            DataRow[] rows = InnerObjectDataTable.Select(where);
            // A single matching row is enough to fail validation.
            if (rows.Length > 0)
            {
                ErrorMessage = string.Format(glb.FAK_UZIVATELSKE_POLE_XML_NAZEV_JE_NEJEDINECNY, XmlName);
                return result;
            }
        }

        result = true;
        return result;
    }


    /// <summary>
    /// Adds nothing to the base cleanup and just passes entityChanged on.
    /// </summary>
    protected override void ReleaseResources(bool entityChanged)
    {
        base.ReleaseResources(entityChanged);

        return;
    }

    #endregion // Protected
}
