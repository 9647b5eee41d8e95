/*
 * Imports records from XML and builds XML record nodes in WorkDocument. ImportRows walks the
 * record nodes, loads each into a PriceListItem and logs a warning for each one it rejects,
 * updating the progress bar and checking the cancel flag as it goes. The two Build overrides
 * extend the node made by the base class, either with children copied from a source row or with
 * values from the enabled import field definitions, and append it to WorkRootNode only when every
 * step succeeds. AppendSubItems adds the nested item list for the field-based path.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

using valdatra;
using FlexCel.XlsAdapter;

internal sealed class XmlImportTask : XmlImportBase
{
    public XmlImportTask(MainApplication BaseApp, ImportController WorkerCard, XlsFile FlexCelDocument, System.Xml.XmlDocument XMLDoc)
    {
        BaseApplication = BaseApp;
        FlexCelDoc = FlexCelDocument;
        this.XMLDoc = XMLDoc;
        CurrentImportWorkerCard = WorkerCard;
        // HasProgress is fixed here, so a progress bar attached to the worker card later is not
        // used by ImportRows.
        HasProgress = (CurrentImportWorkerCard.ImportProgress != null);
        Initialize();
    }

    protected override bool ImportRows()
    {
        int countrec;
        string itemID = string.Empty;
        // Each node matched by this XPath is one record to import.
        XmlNodeList xmllist = WorkDocument.SelectNodes(StringResources.hic(-1775879026));
        if (HasProgress)
        {
            // Maximum equals the number of matched nodes; DoEvents lets the form repaint before
            // the loop starts.
            CurrentImportWorkerCard.ImportProgress.Maximum = xmllist.Count;
            CurrentImportWorkerCard.ImportProgress.Value = 0;
            Application.DoEvents();
        }
        countrec = 0;
        foreach (XmlNode item in xmllist)
        {
            if (HasProgress)
            {
                // The value is set before each record is processed, so it shows records already
                // handled: with three nodes it goes 0, 1, 2 and is not set to 3 after the last
                // one.
                CurrentImportWorkerCard.ImportProgress.Value = countrec;
                Application.DoEvents();
            }
            // Checked after DoEvents has processed pending UI messages; when set, the current and
            // remaining records are skipped and the method still returns true.
            if (BaseApplication.CancelFlag)
            {
                break;
            }
            //read data
            itemID = item.SelectSingleNode(StringResources.hic(-1775828931)).InnerText;
            // itemID is used only in the warning text. A fresh PriceListItem is created and
            // disposed for every record; a false ImportFromXml logs a warning with its
            // ErrorMessage and does not count the record, and the loop goes on.
            using (PriceListItem priceItem = new PriceListItem(BaseApplication))
            {
                if (!priceItem.ImportFromXml(item))
                {
                    CurrentImportWorkerCard.ImportLogMessage(string.Format(StringResources.hic(-1775878300), itemID, priceItem.ErrorMessage), ExportImportStatusTypeEnum.Warning);
                }
                else
                {
                    SuccessfulNumberRecords++;
                }
            }
            // countrec counts every processed record, failed or not, while SuccessfulNumberRecords
            // counts only imported ones.
            countrec++;
        }
        return true;
    }

    /// <summary>
    /// Adds to the base merged node every child of ParentRow that it lacks, except two names that
    /// CopyChildNodes handles itself, then appends it to WorkRootNode.
    /// </summary>
    protected override XmlNode BuildNodeWithChildren(Guid ID, int DocumentParentTypeID, bool ExternalID, XmlNode ParentRow)
    {
        XmlNode RetVal = null;
        XmlNode dobj = null;
        XmlNode tmpNode = base.BuildNodeWithChildren(ID, DocumentParentTypeID, ExternalID, ParentRow);

        // A null base node ends the method before ParentRow is read.
        if (tmpNode == null)
        {
            return RetVal;
        }
        foreach (XmlNode childNode in ParentRow.ChildNodes)
        {
            // The child name is used as a relative XPath, so elements the base node already has
            // keep their base value; if ParentRow has two children with the same name, the first
            // is copied and the second is then found and skipped.
            if (tmpNode.SelectSingleNode(childNode.Name) == null)
            {
                if (childNode.Name == StringResources.hic(-1775778493)
                    || childNode.Name == StringResources.hic(-1775778318)
                    )
                {
                    continue;
                }

                // InnerXml is copied rather than the node itself, so the new element belongs to
                // WorkDocument's document.
                dobj = WorkDocument.CreateElement(childNode.Name);
                dobj.InnerXml = childNode.InnerXml;
                tmpNode.AppendChild(dobj);
            }
        }
        // If CopyChildNodes fails, the node is not appended to WorkRootNode and null is returned.
        if (!CopyChildNodes(DocumentParentTypeID, ParentRow, tmpNode, StringResources.hic(-1775881239), StringResources.hic(-1775778318), StringResources.hic(-1775778493), StringResources.hic(-1775816740), StringResources.hic(-1775878169), true))
        {
            return RetVal;
        }
        // Only a node that passed every step is appended and returned; RetVal stays null on each
        // earlier exit.
        WorkRootNode.AppendChild(tmpNode);
        RetVal = tmpNode;
        return RetVal;
    }

    /// <summary>
    /// Builds a record node from the enabled import fields, then adds sub items and an optional ID
    /// block before appending it to WorkRootNode.
    /// </summary>
    protected override XmlNode BuildNodeFromFields(Guid ID, int DocumentParentTypeID, bool ExternalID)
    {
        XmlNode RetVal = null;
        XmlNode insNode = null;
        XmlNode IDNode = null;
        XmlNode valueNode = null;
        XmlNode tmpNode = base.BuildNodeFromFields(ID, DocumentParentTypeID, ExternalID);
        if (tmpNode == null)
        {
            return RetVal;
        }
        ImportFieldInfo Field;
        string tmpStr = string.Empty;
        // Each entry of the import definition can add one element named after its SQL field.
        foreach (KeyValuePair<string, ImportFieldInfo> keyValue in CurrentImportWorkerCard.CurrentImportDef.ImportDefSelectList)
        {
            Field = keyValue.Value;
            // For records without an external ID, these three SQL field names are never written
            // from the definition.
            if (!ExternalID)
            {
                string sqlName = Field.SQLFieldName;
                if (sqlName != null
                    && (sqlName == StringResources.hic(-1775819442)
                    || sqlName == StringResources.hic(-1775819425)
                    || sqlName == StringResources.hic(-1775818538)))
                {
                    continue;
                }
            }
            // Goes on only for an enabled field with an SQL field name that the node does not
            // contain yet, so values placed by the base method or by an earlier field win over
            // later ones.
            if (!(!Field.FieldEnabled
                || string.IsNullOrEmpty(Field.SQLFieldName)
                || tmpNode.SelectSingleNode(Field.SQLFieldName) != null))
            {
                if (Field.Name == StringResources.hic(-1775878192))
                {
                    // This field is written by BuildAddressNodes directly into tmpNode, so it skips the generic
                    // element creation below.
                    if (!BuildAddressNodes(Field, DocumentParentTypeID, tmpNode, StringResources.hic(-1775881239), StringResources.hic(-1775816740), StringResources.hic(-1775778318), StringResources.hic(-1775878169), true))
                    {
                        return RetVal;
                    }
                    continue;
                }

                if (Field.Name == StringResources.hic(-1775878197))
                {
                    // The value type is forced to string before TryGetFieldValue reads the field value.
                    Field.FixValueType = typeof(System.String);
                }
                string tmpValue;
                // A failed read drops the whole record: null is returned and nothing is appended.
                if (!TryGetFieldValue(Field, DocumentParentTypeID, out tmpValue))
                {
                    return RetVal;
                }

                // This field's value goes through ConvertValue and is written in XML canonical form,
                // independent of culture.
                if (Field.Name == StringResources.hic(-1775878238))
                {
                    tmpValue = XmlConvert.ToString(ConvertValue(tmpValue));
                }

                // With a fixed value, the text read above is replaced by the availability code for
                // that value, cast to int; the read must still succeed first.
                if (Field.Name == StringResources.hic(-1775878197)
                    && Field.UseFixValue)
                {
                    tmpValue = SettingsContainer.DatabaseSettings.GetAvailabilityCode((int)Field.FixValue);
                }

                insNode = WorkDocument.CreateElement(Field.SQLFieldName);
                insNode.InnerText = tmpValue;
                tmpNode.AppendChild(insNode);
            }
        }
        // A failing sub item stops the record: null is returned and nothing is appended to WorkRootNode.
        if (!AppendSubItems(DocumentParentTypeID, tmpNode))
        {
            return RetVal;
        }

        // The indexer requires this key to exist in the definition; a missing key throws instead
        // of skipping the ID block.
        Field = CurrentImportWorkerCard.CurrentImportDef.ImportDefSelectList[StringResources.hic(-1775878245)];
        if (Field.FieldEnabled)
        {
            if (!TryGetFieldValue(Field, DocumentParentTypeID, out tmpStr))
            {
                return RetVal;
            }
            // Writes a nested block: an ID element holding a value element, which holds the raw
            // value and its looked-up name.
            IDNode = WorkDocument.CreateElement(StringResources.hic(-1775828191));
            tmpNode.AppendChild(IDNode);
            valueNode = WorkDocument.CreateElement(StringResources.hic(-1775817155));
            IDNode.AppendChild(valueNode);
            insNode = WorkDocument.CreateElement(StringResources.hic(-1775828200));
            insNode.InnerText = tmpStr;
            valueNode.AppendChild(insNode);
            // If LookupDescription throws, the empty catch keeps this default name, so a failed
            // lookup does not drop the record.
            string nameStr = StringResources.hic(-1775828213);
            try
            {
                nameStr = SettingsContainer.DatabaseSettings.LookupDescription(tmpStr);
            }
            catch { }
            insNode = WorkDocument.CreateElement(StringResources.hic(-1775827975));
            insNode.InnerText = nameStr;
            valueNode.AppendChild(insNode);
        }
        WorkRootNode.AppendChild(tmpNode);
        RetVal = tmpNode;
        return RetVal;
    }

    /// <summary>
    /// Adds to ParentNode a list of up to three items, slots 0 to 2, each switched on by a boolean
    /// fixed value in the definition. Returns false as soon as a field value cannot be read; since
    /// the list is attached to ParentNode only at the end, this method then leaves ParentNode
    /// unchanged. Returns true with nothing added when no slot is on.
    /// </summary>
    private bool AppendSubItems(int DocumentParentTypeID, XmlNode ParentNode)
    {
        ImportFieldInfo field;
        XmlNode valueNode;
        string tmpValue = string.Empty;
        bool hasItems = false;
        XmlNode listNode = WorkDocument.CreateElement(StringResources.hic(-1775778504));

        for (int index = 0; index <= 2; index++)
        {
            string indexText = index.ToString();
            // The fixed value of this entry must be a boxed bool, since it is cast directly; false
            // skips the slot.
            if (!(bool)CurrentImportWorkerCard.CurrentImportDef.ImportDefSelectList[string.Format(StringResources.hic(-1775878555), indexText)].FixValue)
            {
                continue;
            }
            hasItems = true;
            XmlNode itemNode = WorkDocument.CreateElement(StringResources.hic(-1775776126));
            listNode.AppendChild(itemNode);

            // Slot 0 gets no element for this key; slots 1 and 2 take it from the entry's fixed
            // value. For example, if only slot 1 is on, the list holds one item that starts with
            // this element.
            if (index > 0)
            {
                valueNode = WorkDocument.CreateElement(StringResources.hic(-1775881871));
                valueNode.InnerText = CurrentImportWorkerCard.CurrentImportDef.ImportDefSelectList[string.Format(StringResources.hic(-1775878590), indexText)].FixValue.ToString();
                itemNode.AppendChild(valueNode);
            }

            field = CurrentImportWorkerCard.CurrentImportDef.ImportDefSelectList[string.Format(StringResources.hic(-1775878622), indexText)];
            if (field.FieldEnabled)
            {
                if (!TryGetFieldValue(field, DocumentParentTypeID, out tmpValue))
                {
                    return false;
                }
                valueNode = WorkDocument.CreateElement(StringResources.hic(-1775796493));
                valueNode.InnerText = tmpValue;
                itemNode.AppendChild(valueNode);
            }

            field = CurrentImportWorkerCard.CurrentImportDef.ImportDefSelectList[string.Format(StringResources.hic(-1775878642), indexText)];
            // When this field is on, its value and a companion fixed value are written as a pair.
            if (field.FieldEnabled)
            {
                if (!TryGetFieldValue(field, DocumentParentTypeID, out tmpValue))
                {
                    return false;
                }
                valueNode = WorkDocument.CreateElement(StringResources.hic(-1775881890));
                valueNode.InnerText = tmpValue;
                itemNode.AppendChild(valueNode);
                valueNode = WorkDocument.CreateElement(StringResources.hic(-1775881907));
                valueNode.InnerText = CurrentImportWorkerCard.CurrentImportDef.ImportDefSelectList[string.Format(StringResources.hic(-1775878417), indexText)].FixValue.ToString();
                itemNode.AppendChild(valueNode);
            }

            valueNode = WorkDocument.CreateElement(StringResources.hic(-1775882170));
            // This flag is written for every active slot in XML form, so its text is always true
            // or false whatever the culture.
            valueNode.InnerText = XmlConvert.ToString((bool)CurrentImportWorkerCard.CurrentImportDef.ImportDefSelectList[string.Format(StringResources.hic(-1775878453), indexText)].FixValue);
            itemNode.AppendChild(valueNode);

            field = CurrentImportWorkerCard.CurrentImportDef.ImportDefSelectList[string.Format(StringResources.hic(-1775878498), indexText)];
            if (field.FieldEnabled)
            {
                if (!TryGetFieldValue(field, DocumentParentTypeID, out tmpValue))
                {
                    return false;
                }
                valueNode = WorkDocument.CreateElement(StringResources.hic(-1775881885));
                valueNode.InnerText = tmpValue;
                itemNode.AppendChild(valueNode);
            }

            // Sub entries 1 to 3 are keyed by both the slot and the sub index; the sub list is
            // attached only if at least one of them is enabled.
            XmlNode subListNode = WorkDocument.CreateElement(StringResources.hic(-1775881945));
            bool hasSubItems = false;
            for (int subIndex = 1; subIndex <= 3; subIndex++)
            {
                string subIndexText = subIndex.ToString();
                field = CurrentImportWorkerCard.CurrentImportDef.ImportDefSelectList[string.Format(StringResources.hic(-1775885953), indexText, subIndexText)];
                if (!field.FieldEnabled)
                {
                    continue;
                }
                hasSubItems = true;
                XmlNode subNode = WorkDocument.CreateElement(StringResources.hic(-1775816736));
                subListNode.AppendChild(subNode);
                valueNode = WorkDocument.CreateElement(StringResources.hic(-1775816740));
                valueNode.InnerText = CurrentImportWorkerCard.CurrentImportDef.ImportDefSelectList[string.Format(StringResources.hic(-1775885989), indexText, subIndexText)].FixValue.ToString();
                subNode.AppendChild(valueNode);
                // The sub element is already attached before TryGetFieldValue runs, but a failure returns false
                // and the whole record is dropped.
                if (!TryGetFieldValue(field, DocumentParentTypeID, out tmpValue))
                {
                    return false;
                }
                valueNode = WorkDocument.CreateElement(StringResources.hic(-1775881890));
                valueNode.InnerText = tmpValue;
                subNode.AppendChild(valueNode);
            }
            if (hasSubItems)
            {
                itemNode.AppendChild(subListNode);
            }
        }
        if (hasItems)
        {
            ParentNode.AppendChild(listNode);
        }
        return true;
    }

    protected override void ReleaseResources(bool disposing)
    {
        // Adds nothing to the base cleanup.
        base.ReleaseResources(disposing);
    }
}
