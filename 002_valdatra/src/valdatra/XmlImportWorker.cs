/*
 * Imports address records from an XML work document and builds the record nodes of that document.
 * ImportRows walks the selected record nodes, hands each one to a new AddressRecord, counts
 * successes and logs failures as warnings. It stops early when BaseApplication.CancelFlag is set.
 * The two Build overrides take the node the base class creates, add child elements to it and
 * append it to WorkRootNode. Either one returns null as soon as a step fails, and the node is then
 * left unattached. All element and path names come from StringResources.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using FlexCel.XlsAdapter;

namespace valdatra
{
    #region XmlImportWorker
    /// <summary>
    /// Class XmlImportWorker
    /// </summary>
    internal sealed class XmlImportWorker : XmlImportBase
    {
        #region Constructor, destructor

        public XmlImportWorker(MainApplication baseApplication, ImportController importController, XlsFile flexCelDoc, XmlDocument xmlDoc)
        {
            BaseApplication = baseApplication;
            FlexCelDoc = flexCelDoc;
            XMLDoc = xmlDoc;
            CurrentImportWorkerCard = importController;
            // The progress bar is optional; every later use checks HasProgress first.
            HasProgress = CurrentImportWorkerCard.ImportProgress != null;
            Initialize();
        }

        #endregion
        #region Other overriden methods

        protected override bool ImportRows()
        {
            int index;
            AddressRecord record;
            string recordCode = string.Empty;
            // WorkDocument is the document the Build methods below fill, so import reads back the
            // nodes they appended.
            XmlNodeList recordNodes = WorkDocument.SelectNodes(StringResources.GetString(-1775828903));
            if (HasProgress)
            {
                CurrentImportWorkerCard.ImportProgress.Maximum = recordNodes.Count;
                CurrentImportWorkerCard.ImportProgress.Value = 0;
                // DoEvents repaints the bar and processes UI input while the loop runs, which is
                // also how a cancel request can set CancelFlag during the import.
                Application.DoEvents();
            }
            index = 0;
            foreach (XmlNode recordNode in recordNodes)
            {
                if (HasProgress)
                {
                    // The value is set to the index before the record is processed, so with 10
                    // nodes the bar stops at 9.
                    CurrentImportWorkerCard.ImportProgress.Value = index;
                    Application.DoEvents();
                }
                // Cancelling ends the loop but the method still returns true; the records imported
                // so far stay counted.
                if (BaseApplication.CancelFlag)
                {
                    break;
                }
                // The code is read only to name the record in a warning message.
                recordCode = recordNode.SelectSingleNode(StringResources.GetString(-1775828931)).InnerText;
                // Each node gets its own AddressRecord, which the using block disposes before the
                // next one.
                using (record = new AddressRecord(BaseApplication))
                {
                    if (!record.ImportFromXml(recordNode))
                    {
                        // A failed record is logged and skipped, and the loop goes on with the
                        // next node.
                        CurrentImportWorkerCard.ImportLogMessage(string.Format(StringResources.GetString(-1775828971), recordCode, record.ErrorMessage), ExportImportStatusTypeEnum.Warning);
                    }
                    else
                    {
                        SuccessfulNumberRecords += 1;
                    }
                }
                index++;
            }
            return true;
        }

        protected override XmlNode BuildNodeWithChildren(Guid recordOid, int rowIndex, bool allFields, XmlNode sourceNode)
        {
            XmlNode newChild = null;
            // The base class decides whether a node is created at all; a null from it stops the
            // method before anything is added.
            XmlNode recordNode = base.BuildNodeWithChildren(recordOid, rowIndex, allFields, sourceNode);
            if (recordNode == null)
            {
                return null;
            }
            foreach (XmlNode child in sourceNode.ChildNodes)
            {
                // Copies each source child whose name is not yet in the record node, except for
                // two names handled elsewhere. A second child with the same name is skipped
                // because the first copy is already there.
                if (recordNode.SelectSingleNode(child.Name) == null && child.Name != StringResources.GetString(-1775818725) && child.Name != StringResources.GetString(-1775828826))
                {
                    newChild = WorkDocument.CreateElement(child.Name);
                    newChild.InnerXml = child.InnerXml;
                    recordNode.AppendChild(newChild);
                }
            }
            // The remaining children are copied through CopyChildNodes with fixed resource names;
            // a failure there discards the whole node.
            if (!CopyChildNodes(rowIndex, sourceNode, recordNode, StringResources.GetString(-1775816736), StringResources.GetString(-1775828826), StringResources.GetString(-1775818725), StringResources.GetString(-1775816740), StringResources.GetString(-1775828846), true))
            {
                return null;
            }
            // Only a fully built node is attached to the root.
            WorkRootNode.AppendChild(recordNode);
            return recordNode;
        }

        protected override XmlNode BuildNodeFromFields(Guid recordOid, int rowIndex, bool allFields)
        {
            ImportFieldInfo field;
            XmlNode valueNode;
            // Fields are appended to the node the base builds, and any element already in it is
            // skipped.
            XmlNode recordNode = base.BuildNodeFromFields(recordOid, rowIndex, allFields);
            if (recordNode == null)
            {
                return null;
            }
            valueNode = null;
            string fieldValue = string.Empty;
            foreach (KeyValuePair<string, ImportFieldInfo> pair in CurrentImportWorkerCard.CurrentImportDef.ImportDefSelectList)
            {
                field = pair.Value;
                // Without allFields, three specific SQL fields are left out of the node.
                if (!allFields)
                {
                    string fieldName = field.SQLFieldName;
                    if (fieldName != null && (fieldName == StringResources.GetString(-1775819442) || fieldName == StringResources.GetString(-1775819425) || fieldName == StringResources.GetString(-1775818538)))
                    {
                        continue;
                    }
                }
                // A field is written only when it is enabled, has an SQL name, and no element of
                // that name exists yet.
                if (field.FieldEnabled && !string.IsNullOrEmpty(field.SQLFieldName) && recordNode.SelectSingleNode(field.SQLFieldName) == null)
                {
                    // One field is expanded by BuildAddressNodes into several elements instead of
                    // one value element; if that fails, the node is dropped.
                    if (field.Name == StringResources.GetString(-1775828849))
                    {
                        if (BuildAddressNodes(field, rowIndex, recordNode, StringResources.GetString(-1775816736), StringResources.GetString(-1775816740), StringResources.GetString(-1775828826), StringResources.GetString(-1775828846), true))
                        {
                            continue;
                        }
                        return null;
                    }
                    if (!TryGetFieldValue(field, rowIndex, out fieldValue))
                    {
                        return null;
                    }
                    if (field.Name == StringResources.GetString(-1775828121))
                    {
                        // This field's value goes through ConvertValue and is then written in XML
                        // format by XmlConvert.
                        fieldValue = XmlConvert.ToString(ConvertValue(fieldValue));
                    }
                    valueNode = WorkDocument.CreateElement(field.SQLFieldName);
                    valueNode.InnerText = fieldValue;
                    recordNode.AppendChild(valueNode);
                }
            }
            // The dictionary indexer throws if this key is missing from the import definition.
            field = CurrentImportWorkerCard.CurrentImportDef.ImportDefSelectList[StringResources.GetString(-1775828154)];
            if (field.FieldEnabled)
            {
                if (!TryGetFieldValue(field, rowIndex, out fieldValue))
                {
                    return null;
                }
                // The value is wrapped as list, item and value elements, with a description
                // element next to the value.
                XmlNode listNode = WorkDocument.CreateElement(StringResources.GetString(-1775828191));
                recordNode.AppendChild(listNode);
                XmlNode itemNode = WorkDocument.CreateElement(StringResources.GetString(-1775817155));
                listNode.AppendChild(itemNode);
                valueNode = WorkDocument.CreateElement(StringResources.GetString(-1775828200));
                valueNode.InnerText = fieldValue;
                itemNode.AppendChild(valueNode);
                // Any exception from LookupDescription is swallowed and the default description
                // from resources is written instead.
                string description = StringResources.GetString(-1775828213);
                try
                {
                    description = SettingsContainer.DatabaseSettings.LookupDescription(fieldValue);
                }
                catch
                {
                }
                valueNode = WorkDocument.CreateElement(StringResources.GetString(-1775827975));
                valueNode.InnerText = description;
                itemNode.AppendChild(valueNode);
            }
            WorkRootNode.AppendChild(recordNode);
            return recordNode;
        }

        protected override void ReleaseResources(bool disposing)
        {
            base.ReleaseResources(disposing);
        }

        #endregion
    }

    #endregion
}
