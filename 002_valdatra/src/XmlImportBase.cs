using System;
using System.Data;
using System.Globalization;
using System.Xml;
using FlexCel.XlsAdapter;
using valdatra;

/// <summary>
/// Base of the XML importers (XmlImportWorker: addresses, XmlImportTask: price list,
/// XmlRecordImporter: documents). RunImportSourceSheets turns the source of the current import
/// definition (the rows of an Excel/CSV/clipboard sheet, or the records of an XML document in the
/// program's export layout) into records of WorkDocument, laid out as RecordExporter writes them,
/// and then lets the subclass import them (ImportRows). A source record is looked up in the
/// entity's table by the definition's key field; the data mode decides whether new and existing
/// records are taken.
/// </summary>
internal abstract class XmlImportBase : IDisposable
{
    private bool disposed;
    // The record of an XML source being read; fields are then read from its child elements.
    private XmlNode currentSourceNode;

    protected MainApplication BaseApplication;
    /// <summary>The sheet of an Excel, CSV or clipboard source; null for an XML source.</summary>
    protected XlsFile FlexCelDoc;
    /// <summary>The document of an XML source; null for a sheet.</summary>
    protected XmlDocument XMLDoc;
    protected ImportController CurrentImportWorkerCard;
    /// <summary>The controller has a progress bar to drive.</summary>
    protected bool HasProgress;
    /// <summary>The records to import: root element, entity list element (WorkRootNode), records.</summary>
    protected XmlDocument WorkDocument;
    protected XmlNode WorkRootNode;

    public int TotalNumberRecords { get; protected set; }
    public int SuccessfulNumberRecords { get; protected set; }
    public int ErrorNumberRecords { get; protected set; }

    /// <summary>Creates the empty work document; the subclasses call it once their sources are set.</summary>
    protected void Initialize()
    {
        WorkDocument = new XmlDocument();
        XmlNode root = WorkDocument.CreateElement(StringResources.GetString(-1775792168));
        WorkDocument.AppendChild(root);
        WorkRootNode = WorkDocument.CreateElement(string.Format(StringResources.GetString(-1775792178), CurrentImportWorkerCard.EntityName));
        root.AppendChild(WorkRootNode);
    }

    /// <summary>
    /// Builds the records from the source and imports them. Every source record counts in
    /// TotalNumberRecords; those not imported (skipped, unreadable or refused) are the errors.
    /// </summary>
    public bool RunImportSourceSheets()
    {
        TotalNumberRecords = 0;
        SuccessfulNumberRecords = 0;
        ErrorNumberRecords = 0;
        bool result = FlexCelDoc != null ? BuildFromSheet() : BuildFromXml();
        if (result && !BaseApplication.CancelFlag)
        {
            result = ImportRows();
        }
        ErrorNumberRecords = TotalNumberRecords - SuccessfulNumberRecords;
        return result;
    }

    /// <summary>Imports the records of WorkDocument and counts the successful ones.</summary>
    protected abstract bool ImportRows();

    /// <summary>
    /// The record node of one source row or record: the entity's element with the record's Id. The
    /// subclasses add the fields and append it to WorkRootNode. isNew is true when the record is
    /// not in the table yet.
    /// </summary>
    protected virtual XmlNode BuildNodeFromFields(Guid recordOid, int rowIndex, bool isNew)
    {
        XmlNode recordNode = WorkDocument.CreateElement(XmlConvert.EncodeLocalName(CurrentImportWorkerCard.EntityName));
        XmlNode idNode = WorkDocument.CreateElement("Id");
        idNode.InnerText = XmlConvert.ToString(recordOid);
        recordNode.AppendChild(idNode);
        return recordNode;
    }

    /// <summary>The record node of a record of an XML source: built from the definition's fields, read from sourceNode.</summary>
    protected virtual XmlNode BuildNodeWithChildren(Guid recordOid, int rowIndex, bool isNew, XmlNode sourceNode)
    {
        currentSourceNode = sourceNode;
        return BuildNodeFromFields(recordOid, rowIndex, isNew);
    }

    /// <summary>
    /// Copies the two item lists of the source record (listName, otherListName) into recordNode.
    /// With removeEmpty, item elements without text are left out, and so is an item that then has
    /// neither keyName nor valueName.
    /// </summary>
    protected bool CopyChildNodes(int rowIndex, XmlNode sourceNode, XmlNode recordNode, string itemName, string listName, string otherListName, string keyName, string valueName, bool removeEmpty)
    {
        foreach (XmlNode sourceList in sourceNode.ChildNodes)
        {
            if (sourceList.Name != listName && sourceList.Name != otherListName)
            {
                continue;
            }
            XmlNode list = WorkDocument.CreateElement(sourceList.Name);
            foreach (XmlNode sourceItem in sourceList.ChildNodes)
            {
                if (sourceItem.Name != itemName)
                {
                    continue;
                }
                XmlNode item = WorkDocument.CreateElement(itemName);
                foreach (XmlNode value in sourceItem.ChildNodes)
                {
                    if (removeEmpty && value.InnerText.Trim().Length == 0)
                    {
                        continue;
                    }
                    XmlNode copy = WorkDocument.CreateElement(value.Name);
                    copy.InnerXml = value.InnerXml;
                    item.AppendChild(copy);
                }
                if (removeEmpty && item[keyName] == null && item[valueName] == null)
                {
                    continue;
                }
                list.AppendChild(item);
            }
            recordNode.AppendChild(list);
        }
        return true;
    }

    /// <summary>
    /// Writes the field as an item of the list listName of recordNode: itemName holding the field
    /// (keyName) and its value (valueName). With removeEmpty an empty value writes nothing. False
    /// when the value cannot be read.
    /// </summary>
    protected bool BuildAddressNodes(ImportFieldInfo field, int rowIndex, XmlNode recordNode, string itemName, string keyName, string listName, string valueName, bool removeEmpty)
    {
        string value;
        if (!TryGetFieldValue(field, rowIndex, out value))
        {
            return false;
        }
        if (removeEmpty && value.Trim().Length == 0)
        {
            return true;
        }
        XmlNode list = recordNode[listName];
        if (list == null)
        {
            list = WorkDocument.CreateElement(listName);
            recordNode.AppendChild(list);
        }
        XmlNode item = WorkDocument.CreateElement(itemName);
        XmlNode key = WorkDocument.CreateElement(keyName);
        key.InnerText = field.Name;
        item.AppendChild(key);
        XmlNode valueNode = WorkDocument.CreateElement(valueName);
        valueNode.InnerText = value;
        item.AppendChild(valueNode);
        list.AppendChild(item);
        return true;
    }

    /// <summary>
    /// The value of the field in the row (sheet) or the current record (XML source), or its fixed
    /// value, as XML text of the field's type. A value that is not of that type is logged as a
    /// warning and gives false: the record is left out.
    /// </summary>
    protected bool TryGetFieldValue(ImportFieldInfo field, int rowIndex, out string value)
    {
        if (field.UseFixValue)
        {
            value = FixValueText(field);
            return true;
        }
        string text;
        if (FlexCelDoc != null)
        {
            if (field.FixValueType == typeof(decimal))
            {
                decimal number;
                if (XlsCellHelper.TryGetCellDecimal(FlexCelDoc, rowIndex, field.ColPos, DecimalSeparator(), out number))
                {
                    value = XmlConvert.ToString(number);
                    return true;
                }
                return InvalidValue(field, rowIndex, XlsCellHelper.GetCellText(FlexCelDoc, rowIndex, field.ColPos), out value);
            }
            text = XlsCellHelper.GetCellText(FlexCelDoc, rowIndex, field.ColPos).Trim();
        }
        else
        {
            // An XML source holds its values in the XML form already.
            XmlNode sourceValue = currentSourceNode == null || string.IsNullOrEmpty(field.ColumnName) ? null : currentSourceNode[field.ColumnName];
            value = sourceValue == null ? string.Empty : sourceValue.InnerText;
            return true;
        }
        int integer;
        Guid guid;
        if (field.FixValueType == typeof(int))
        {
            if (!int.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out integer))
            {
                return InvalidValue(field, rowIndex, text, out value);
            }
            value = XmlConvert.ToString(integer);
        }
        else if (field.FixValueType == typeof(Guid))
        {
            if (!Guid.TryParse(text, out guid))
            {
                return InvalidValue(field, rowIndex, text, out value);
            }
            value = XmlConvert.ToString(guid);
        }
        else
        {
            value = text;
        }
        return true;
    }

    /// <summary>A number written with the definition's decimal separator; 0 when the text is no number.</summary>
    protected decimal ConvertValue(string text)
    {
        NumberFormatInfo format = (NumberFormatInfo)CultureInfo.CurrentCulture.NumberFormat.Clone();
        string separator = DecimalSeparator();
        if (separator.Length > 0)
        {
            format.NumberDecimalSeparator = separator;
        }
        decimal number;
        return decimal.TryParse(text, NumberStyles.Float, format, out number) ? number : decimal.Zero;
    }

    /// <summary>Releases the sources and the work document.</summary>
    protected virtual void ReleaseResources(bool disposing)
    {
        if (disposed)
        {
            return;
        }
        if (disposing)
        {
            WorkRootNode = null;
            WorkDocument = null;
            XMLDoc = null;
            FlexCelDoc = null;
            currentSourceNode = null;
        }
        disposed = true;
    }

    public void Dispose()
    {
        ReleaseResources(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>One record node per data row of the sheet (the header row left out).</summary>
    private bool BuildFromSheet()
    {
        ImportDefinitionCard definition = CurrentImportWorkerCard.CurrentImportDef;
        if (!FindColumns(definition))
        {
            return false;
        }
        ImportFieldInfo keyField = definition.GetPrimaryKeyField();
        for (int row = definition.FirstRowIsColHeader ? 2 : 1; row <= FlexCelDoc.RowCount; row++)
        {
            if (BaseApplication.CancelFlag)
            {
                break;
            }
            TotalNumberRecords++;
            Guid recordOid;
            bool isNew;
            if (FindRecord(definition, keyField, row, out recordOid, out isNew))
            {
                BuildNodeFromFields(recordOid, row, isNew);
            }
        }
        return true;
    }

    /// <summary>One record node per record of the XML source: the elements of each list under its root.</summary>
    private bool BuildFromXml()
    {
        ImportDefinitionCard definition = CurrentImportWorkerCard.CurrentImportDef;
        ImportFieldInfo keyField = definition.GetPrimaryKeyField();
        int index = 0;
        foreach (XmlNode list in XMLDoc.DocumentElement.ChildNodes)
        {
            foreach (XmlNode record in list.ChildNodes)
            {
                if (record.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                if (BaseApplication.CancelFlag)
                {
                    return true;
                }
                index++;
                TotalNumberRecords++;
                currentSourceNode = record;
                Guid recordOid;
                bool isNew;
                if (FindRecord(definition, keyField, index, out recordOid, out isNew))
                {
                    BuildNodeWithChildren(recordOid, index, isNew, record);
                }
            }
        }
        currentSourceNode = null;
        return true;
    }

    /// <summary>
    /// Sets the column of each enabled field read from the sheet: by its header text (Name) or by
    /// its number. A column that is not there stops the import with an error.
    /// </summary>
    private bool FindColumns(ImportDefinitionCard definition)
    {
        foreach (ImportFieldInfo field in definition.ImportDefSelectList.Values)
        {
            if (!field.FieldEnabled || field.UseFixValue)
            {
                continue;
            }
            int col = -1;
            if (definition.ImportColFindType == ImportColFindTypeEnum.Number)
            {
                if (!int.TryParse(field.ColumnName, out col) || col < 1 || col > FlexCelDoc.ColCount)
                {
                    col = -1;
                }
            }
            else if (!string.IsNullOrEmpty(field.ColumnName))
            {
                col = XlsCellHelper.FindColumnIndex(field.ColumnName, FlexCelDoc);
            }
            if (col == -1)
            {
                CurrentImportWorkerCard.ImportLogMessage(string.Format(StringResources.GetString("XmlImportBase_ColumnNotFound"), field.ColumnName, field.Name), ExportImportStatusTypeEnum.Error);
                return false;
            }
            field.ColPos = col;
        }
        return true;
    }

    /// <summary>
    /// The Id of the record in the entity's table whose key column holds the row's key value, or a
    /// new Id when there is none (or no key field). False, with a warning, when the data mode does
    /// not take the record, when the key matches several records or the key cannot be read.
    /// </summary>
    private bool FindRecord(ImportDefinitionCard definition, ImportFieldInfo keyField, int rowIndex, out Guid recordOid, out bool isNew)
    {
        recordOid = Guid.NewGuid();
        isNew = true;
        if (keyField != null && keyField.FieldEnabled)
        {
            string keyValue;
            if (!TryGetFieldValue(keyField, rowIndex, out keyValue))
            {
                return false;
            }
            if (keyValue.Length > 0)
            {
                // The column is the INSERT parameter of the key field without its '@'; the value
                // is passed as a parameter.
                string column = keyField.SQLFieldName.TrimStart('@');
                DataTable found;
                try
                {
                    found = SettingsContainer.DatabaseSettings.GetDataTable(
                        string.Format("SELECT [Id] FROM [{0}] WHERE [{1}] = @Key", CurrentImportWorkerCard.EntityName, column),
                        CurrentImportWorkerCard.GetConnection(), null, "@Key", keyValue);
                }
                catch (Exception ex)
                {
                    CurrentImportWorkerCard.ImportLogMessage(string.Format(StringResources.GetString("XmlImportBase_KeyLookupError"), rowIndex, keyValue, ex.Message), ExportImportStatusTypeEnum.Warning);
                    return false;
                }
                using (found)
                {
                    if (found.Rows.Count > 1)
                    {
                        CurrentImportWorkerCard.ImportLogMessage(string.Format(StringResources.GetString("XmlImportBase_KeyNotUnique"), rowIndex, keyValue), ExportImportStatusTypeEnum.Warning);
                        return false;
                    }
                    if (found.Rows.Count == 1)
                    {
                        recordOid = (Guid)found.Rows[0][0];
                        isNew = false;
                    }
                }
            }
        }
        if (isNew ? definition.ImportDataModeType == ImportDataModeTypeEnum.OnlyUpdate : definition.ImportDataModeType == ImportDataModeTypeEnum.OnlyNew)
        {
            CurrentImportWorkerCard.ImportLogMessage(string.Format(isNew ? StringResources.GetString("XmlImportBase_OnlyUpdateSkipsNew") : StringResources.GetString("XmlImportBase_OnlyNewSkipsExisting"), rowIndex), ExportImportStatusTypeEnum.Warning);
            return false;
        }
        return true;
    }

    /// <summary>The fixed value of the field as XML text of its type.</summary>
    private static string FixValueText(ImportFieldInfo field)
    {
        if (field.FixValue is decimal)
            return XmlConvert.ToString((decimal)field.FixValue);
        if (field.FixValue is int)
            return XmlConvert.ToString((int)field.FixValue);
        if (field.FixValue is Guid)
            return XmlConvert.ToString((Guid)field.FixValue);
        if (field.FixValue is bool)
            return XmlConvert.ToString((bool)field.FixValue);
        return Convert.ToString(field.FixValue, CultureInfo.CurrentCulture);
    }

    /// <summary>
    /// The separator numbers of the sheet are read with, as PriceListImport reads them: comma or
    /// dot, or (empty) the installation's own.
    /// </summary>
    private string DecimalSeparator()
    {
        ImportDecimalSeparatorTypeEnum type = CurrentImportWorkerCard.CurrentImportDef.ImportDecimalSeparatorType;
        if (type == ImportDecimalSeparatorTypeEnum.BaseCurrencyInstalation)
        {
            return string.Empty;
        }
        return type == ImportDecimalSeparatorTypeEnum.Comma ? "," : ".";
    }

    private bool InvalidValue(ImportFieldInfo field, int rowIndex, string text, out string value)
    {
        value = string.Empty;
        CurrentImportWorkerCard.ImportLogMessage(string.Format(StringResources.GetString("XmlImportBase_InvalidValue"), rowIndex, field.Name, text), ExportImportStatusTypeEnum.Warning);
        return false;
    }
}
