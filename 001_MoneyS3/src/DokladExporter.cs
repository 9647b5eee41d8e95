/*
 * Turns a source XML, stored as text in a settings row, into a new XML document of Poptavka,
 * Nabidka, Objednavka or Faktura records and saves it to a file. BuildDocument drives one run. It
 * loads the source, sets the documentType string used in every XPath, fills itemsTable through
 * PrepareItemsTable, builds the output skeleton, calls ExportDoklad for each source document and
 * saves. ExportDoklad writes one document element and hands partner data, the dodavatel block and
 * either item lines or summary lines to helper methods, which share the output through the node
 * fields. Price-list entries from ExportPriceListItem go under the application element, beside the
 * section, and most choices come from settings-row columns and the context's host markers.
 */
using System;
using System.Data;
using System.Xml;

/// <summary>
/// Instances hold state: each BuildDocument call reassigns the source, the table and the output
/// fields, and SaveDocument clears the document, so two builds on one instance must not overlap.
/// </summary>
internal sealed class DokladExporter
{
    /// <summary>
    /// Output document. CreateDocument creates it and SaveDocument sets it back to null after
    /// writing, so every build needs CreateDocument to run first.
    /// </summary>
    private System.Xml.XmlDocument document;
    /// <summary>
    /// Top element of the output and parent of both applicationNode and sectionNode.
    /// </summary>
    private System.Xml.XmlNode rootNode;
    /// <summary>
    /// Child of the root that ExportPriceListItem appends price-list entries to, so those entries
    /// sit outside the section and outside every document element.
    /// </summary>
    private System.Xml.XmlNode applicationNode;
    /// <summary>
    /// Section element that CreateDocument chooses from the export type; ExportDoklad appends every
    /// document element here.
    /// </summary>
    private System.Xml.XmlNode sectionNode;
    /// <summary>
    /// Element of the document currently being written. ExportDoklad replaces it for each source
    /// node, and ExportPartner and ExportAddressOrSummary append to whatever it holds at that
    /// moment.
    /// </summary>
    private System.Xml.XmlNode documentNode;

    /// <summary>
    /// Where line elements go: the document element itself for PoptavkaPrijata, NabidkaVystavena
    /// and ObjednavkaPrijata, or a separate child element for the two Faktura export types.
    /// </summary>
    private System.Xml.XmlNode itemsNode;
    /// <summary>
    /// Parsed source XML from the settings row, read both by PrepareItemsTable and by the export
    /// loop in BuildDocument.
    /// </summary>
    private System.Xml.XmlDocument sourceDocument;
    /// <summary>
    /// Source-type string that BuildDocument sets and that is substituted into the document and
    /// item XPath formats, so it must be set before PrepareItemsTable or ExportItems run.
    /// </summary>
    private string documentType;
    /// <summary>
    /// One row per accepted source line, keyed by the line's zboziId GUID, with a flag column that
    /// the context's MarkMatchedItems receives; IsItemAlreadyUsed reads that flag.
    /// </summary>
    private System.Data.DataTable itemsTable;
    /// <summary>
    /// Price-list mode from the settings row. PrepareItemsTable sets it before any of its early
    /// returns, so ExportItems can always switch on it.
    /// </summary>
    private erpexchange.ExportCenikPolozkaModeTypeEnum exportCenikMode;

    /// <summary>
    /// Settings store: GetRow supplies every option and the source XML, GetKey the output path
    /// prefix, GetLines the list of written paths, and SaveValue receives write errors.
    /// </summary>
    private DataStore settings;
    /// <summary>
    /// Context queried for host markers, the alternate-source and skip switches, Version() and the
    /// item matching.
    /// </summary>
    private ImportTask context;
    /// <summary>
    /// Path of the most recently saved output, set in SaveDocument.
    /// </summary>
    private string filePath;

    /// <summary>
    /// Only stores the two dependencies; no XML or table work happens until BuildDocument.
    /// </summary>
    public DokladExporter(DataStore settings, ImportTask context)
    {
        SetSettings(settings);
        SetContext(context);
    }

    public DataStore GetSettings()
    {
        return settings;
    }

    public void SetSettings(DataStore value)
    {
        settings = value;
    }

    public ImportTask GetContext()
    {
        return context;
    }

    public void SetContext(ImportTask value)
    {
        context = value;
    }

    public string GetFilePath()
    {
        return filePath;
    }

    /// <summary>
    /// SaveDocument sets this on every build, so a value set beforehand is overwritten.
    /// </summary>
    public void SetFilePath(string value)
    {
        filePath = value;
    }

    /// <summary>
    /// Runs one complete export and returns true only when table preparation, document creation,
    /// every ExportDoklad call and saving all return true. The order matters. documentType must be
    /// set before any XPath is formatted, PrepareItemsTable must fill itemsTable and
    /// exportCenikMode before ExportItems reads them, and CreateDocument must create the section
    /// before documents are appended. If any step returns false, the method returns before
    /// SaveDocument runs.
    /// </summary>
    public bool BuildDocument()
    {
        bool result = false;
        sourceDocument = new System.Xml.XmlDocument();
        // With the resolver set to null, the parser does not fetch external DTDs or entities that
        // the source text refers to.
        sourceDocument.XmlResolver = null;
        // The source is the XML text held in one settings-row column. LoadXml throws XmlException
        // on malformed text, and this method does not catch it.
        sourceDocument.LoadXml(GetSettings().GetRow()[StringDecoder.DecodeString(1675564463)].ToString());
        // Maps the source document type to the string placed into XPaths. A value outside the
        // three cases leaves documentType as it was.
        switch ((erpexchange.ObjRalsalioPopDokladTypeEnum)GetSettings().GetRow()[StringDecoder.DecodeString(1675589037)])
        {
            case erpexchange.ObjRalsalioPopDokladTypeEnum.Poptavka:
                documentType = StringDecoder.DecodeString(1675588934);
                break;

            case erpexchange.ObjRalsalioPopDokladTypeEnum.Nabidka:
                documentType = StringDecoder.DecodeString(1675588951);
                break;

            case erpexchange.ObjRalsalioPopDokladTypeEnum.Objednavka:
                documentType = StringDecoder.DecodeString(1675588961);
                break;
        }

        // Runs before CreateDocument and the loop. It also sets exportCenikMode, and a false
        // result from the context's matching stops the build before any output exists.
        if (!this.PrepareItemsTable())
        {
            return result;
        }

        if (!this.CreateDocument())
        {
            return result;
        }

        // The format takes documentType twice. PrepareItemsTable uses the same format, so both
        // walk the same set of source documents.
        foreach (XmlNode node in sourceDocument.SelectNodes(string.Format(StringDecoder.DecodeString(1675588976), documentType, documentType)))
        {
            // The same settings column that makes PrepareItemsTable return early decides here
            // between summary lines and item lines. It is read again for each document.
            if (!this.ExportDoklad(node, (bool)GetSettings().GetRow()[StringDecoder.DecodeString(1675589524)]))
            {
                return false;
            }
        }

        // Saving comes last, so the file holds every document the loop exported.
        if (!this.SaveDocument())
        {
            return result;
        }

        result = true;
        return result;
    }

    /// <summary>
    /// Writes the output to a new file and records the path. The path is the settings key followed
    /// directly by the GUID text, with no separator added. For example, a key ending in a folder
    /// separator gives a file named only by the GUID.
    /// </summary>
    private bool SaveDocument()
    {
        bool result = false;
        this.SetFilePath(GetSettings().GetKey() + Guid.NewGuid());
        // The path goes into the settings lines before Save is attempted, so it is listed even
        // when writing throws.
        GetSettings().GetLines().Add(this.GetFilePath());
        try
        {
            this.document.Save(this.GetFilePath());
            result = true;
        }
        catch (Exception ex)
        {
            // A write failure is not rethrown; its path and exception message are formatted and
            // passed to SaveValue instead.
            GetSettings().SaveValue(string.Format(StringDecoder.DecodeString(1675588874), GetFilePath(), ex.Message));
        }

        // Dropping the document means a later build on this instance must call CreateDocument
        // again before anything is appended.
        document = null;
        result = true;
        return result;
    }

    /// <summary>
    /// Builds the fixed skeleton: an XML declaration, the root element, the application element and
    /// one section element whose name depends on the export type in the settings row.
    /// </summary>
    private bool CreateDocument()
    {
        bool result = false;
        document = new XmlDocument();
        // The first two declaration arguments come from StringDecoder. The standalone argument is
        // null, so no standalone attribute is written.
        XmlNode node = document.CreateXmlDeclaration(StringDecoder.DecodeString(1675588741), StringDecoder.DecodeString(1675588755), null);
        document.AppendChild(node);
        rootNode = document.CreateElement(StringDecoder.DecodeString(1675588767));
        document.AppendChild(rootNode);
        applicationNode = document.CreateElement(StringDecoder.DecodeString(1675588783));
        rootNode.AppendChild(applicationNode);
        // ExportDoklad switches on the same settings column to name each document element, so the
        // section and its documents always come from one export type.
        switch ((erpexchange.DataExchangeDokladTypeEnum)GetSettings().GetRow()[StringDecoder.DecodeString(1675573399)])
        {
            case erpexchange.DataExchangeDokladTypeEnum.PoptavkaPrijata:
                sectionNode = document.CreateElement(StringDecoder.DecodeString(1675588796));
                break;

            case erpexchange.DataExchangeDokladTypeEnum.NabidkaVystavena:
                sectionNode = document.CreateElement(StringDecoder.DecodeString(1675588695));
                break;

            case erpexchange.DataExchangeDokladTypeEnum.ObjednavkaPrijata:
                sectionNode = document.CreateElement(StringDecoder.DecodeString(1675588708));
                break;

            // ZalohovaFakturaVystavena and FakturaVystavena share one section name. ExportDoklad
            // later tells them apart by the name of the items element and by the text chosen
            // through flag2.
            case erpexchange.DataExchangeDokladTypeEnum.ZalohovaFakturaVystavena:
            case erpexchange.DataExchangeDokladTypeEnum.FakturaVystavena:
                sectionNode = document.CreateElement(StringDecoder.DecodeString(1675588728));
                break;
        }

        rootNode.AppendChild(sectionNode);
        result = true;
        return result;
    }

    /// <summary>
    /// Writes one document element for one source document: header fields, two partner elements, an
    /// optional dodavatel block, and then either summary lines or item lines. flag marks the two
    /// Faktura export types and changes several element names and which fields appear. flag2 is
    /// passed on as isDaleDoFaktury.
    /// </summary>
    private bool ExportDoklad(XmlNode modelNode, bool isTypeNabidka)
    {
        bool result = false;
        bool flag = false;
        bool flag2 = false;
        // Flags by export type: PoptavkaPrijata, NabidkaVystavena and ObjednavkaPrijata give flag
        // false, flag2 true and lines directly in the document. ZalohovaFakturaVystavena gives
        // true and true, and FakturaVystavena gives true and false. The two Faktura types share
        // the document element name but get different items element names.
        switch ((erpexchange.DataExchangeDokladTypeEnum)GetSettings().GetRow()[StringDecoder.DecodeString(1675573399)])
        {
            case erpexchange.DataExchangeDokladTypeEnum.PoptavkaPrijata:
                documentNode = document.CreateElement(StringDecoder.DecodeString(1675588620));
                sectionNode.AppendChild(documentNode);
                itemsNode = documentNode;
                flag = false;
                flag2 = true;
                break;

            case erpexchange.DataExchangeDokladTypeEnum.NabidkaVystavena:
                documentNode = document.CreateElement(StringDecoder.DecodeString(1675588637));
                sectionNode.AppendChild(documentNode);
                itemsNode = documentNode;
                flag = false;
                flag2 = true;
                break;

            case erpexchange.DataExchangeDokladTypeEnum.ObjednavkaPrijata:
                documentNode = document.CreateElement(StringDecoder.DecodeString(1675588648));
                sectionNode.AppendChild(documentNode);
                itemsNode = documentNode;
                flag = false;
                flag2 = true;
                break;

            case erpexchange.DataExchangeDokladTypeEnum.ZalohovaFakturaVystavena:
                documentNode = document.CreateElement(StringDecoder.DecodeString(1675588666));
                sectionNode.AppendChild(documentNode);
                itemsNode = document.CreateElement(StringDecoder.DecodeString(1675588548));
                documentNode.AppendChild(itemsNode);
                flag = true;
                flag2 = true;
                break;

            case erpexchange.DataExchangeDokladTypeEnum.FakturaVystavena:
                documentNode = document.CreateElement(StringDecoder.DecodeString(1675588666));
                sectionNode.AppendChild(documentNode);
                itemsNode = document.CreateElement(StringDecoder.DecodeString(1675588573));
                documentNode.AppendChild(itemsNode);
                flag = true;
                flag2 = false;
                break;

            default:
                flag = false;
                flag2 = false;
                break;
        }

        // The name of this first element depends on flag. Its text is a single settings-row value,
        // so every document in one run carries the same text here.
        XmlElement xmlElement = document.CreateElement(flag ? StringDecoder.DecodeString(1675590560) : StringDecoder.DecodeString(1675588593));
        xmlElement.InnerText = GetSettings().GetRow()[StringDecoder.DecodeString(1675588480)].ToString();
        documentNode.AppendChild(xmlElement);
        // Only the Faktura export types get this extra element. Its text is one constant when
        // flag2 is true (ZalohovaFakturaVystavena) and another for FakturaVystavena.
        if (flag)
        {
            xmlElement = document.CreateElement(StringDecoder.DecodeString(1675573368));
            xmlElement.InnerText = (flag2 ? StringDecoder.DecodeString(1675588504) : StringDecoder.DecodeString(1675573360));
            documentNode.AppendChild(xmlElement);
        }

        // Each optional header field below is written only when the context's HostName() does not
        // contain a marker string, and each field has its own marker.
        if (!this.GetContext().HostName().Contains(StringDecoder.DecodeString(1675588512)))
        {
            // Missing source nodes leave externiCislo or predmet as empty strings, so the
            // formatted text is still written, with an empty slot for the missing part.
            var xmlNode = modelNode.SelectSingleNode(StringDecoder.DecodeString(1675588530));
            string externiCislo = string.Empty;
            if (xmlNode != null)
            {
                externiCislo = xmlNode.InnerText;
            }

            xmlNode = modelNode.SelectSingleNode(StringDecoder.DecodeString(1675573325));
            string predmet = string.Empty;
            if (xmlNode != null)
            {
                predmet = xmlNode.InnerText;
            }

            xmlElement = document.CreateElement(StringDecoder.DecodeString(1675573325));
            // The format string is chosen by source type. For a value outside the three cases, the
            // element is still appended, with empty text.
            switch ((erpexchange.ObjRalsalioPopDokladTypeEnum)GetSettings().GetRow()[StringDecoder.DecodeString(1675589037)])
            {
                case erpexchange.ObjRalsalioPopDokladTypeEnum.Nabidka:
                    xmlElement.InnerText = string.Format(StringDecoder.DecodeString(1675588423), externiCislo, predmet);
                    break;

                case erpexchange.ObjRalsalioPopDokladTypeEnum.Poptavka:
                    xmlElement.InnerText = string.Format(StringDecoder.DecodeString(1675588441), externiCislo, predmet);
                    break;

                case erpexchange.ObjRalsalioPopDokladTypeEnum.Objednavka:
                    xmlElement.InnerText = string.Format(StringDecoder.DecodeString(1675588466), externiCislo, predmet);
                    break;
            }

            documentNode.AppendChild(xmlElement);
        }

        // Skipped for NabidkaVystavena exports whatever the host is. The element name depends on
        // flag, and it is written only when its source node exists.
        if (!this.GetContext().HostName().Contains(StringDecoder.DecodeString(1675588361)) && (erpexchange.DataExchangeDokladTypeEnum)GetSettings().GetRow()[StringDecoder.DecodeString(1675573399)] != erpexchange.DataExchangeDokladTypeEnum.NabidkaVystavena)
        {
            var xmlNode2 = modelNode.SelectSingleNode(StringDecoder.DecodeString(1675588382));
            if (xmlNode2 != null)
            {
                xmlElement = document.CreateElement(flag ? StringDecoder.DecodeString(1675588289) : StringDecoder.DecodeString(1675588402));
                xmlElement.InnerText = xmlNode2.InnerText;
                documentNode.AppendChild(xmlElement);
            }
        }

        // This field and the next are written only for non-Faktura exports, each behind its own
        // host marker.
        if (!this.GetContext().HostName().Contains(StringDecoder.DecodeString(1675588304)) && !flag)
        {
            var xmlNode3 = modelNode.SelectSingleNode(StringDecoder.DecodeString(1675588329));
            if (xmlNode3 != null)
            {
                xmlElement = document.CreateElement(StringDecoder.DecodeString(1675588348));
                xmlElement.InnerText = xmlNode3.InnerText;
                documentNode.AppendChild(xmlElement);
            }
        }

        if (!this.GetContext().HostName().Contains(StringDecoder.DecodeString(1675588236)) && !flag)
        {
            var xmlNode3 = modelNode.SelectSingleNode(StringDecoder.DecodeString(1675588261));
            if (xmlNode3 != null)
            {
                xmlElement = document.CreateElement(StringDecoder.DecodeString(1675588280));
                xmlElement.InnerText = xmlNode3.InnerText;
                documentNode.AppendChild(xmlElement);
            }
        }

        // These two values are copied for every export type. When the summary path runs,
        // ExportAddressOrSummary reads the same two source nodes again as the d values for its
        // second and third passes.
        var xmlNode4 = modelNode.SelectSingleNode(StringDecoder.DecodeString(1675588175));
        if (xmlNode4 != null)
        {
            xmlElement = document.CreateElement(StringDecoder.DecodeString(1675588193));
            xmlElement.InnerText = xmlNode4.InnerText;
            documentNode.AppendChild(xmlElement);
        }

        xmlNode4 = modelNode.SelectSingleNode(StringDecoder.DecodeString(1675588209));
        if (xmlNode4 != null)
        {
            xmlElement = document.CreateElement(StringDecoder.DecodeString(1675588106));
            xmlElement.InnerText = xmlNode4.InnerText;
            documentNode.AppendChild(xmlElement);
        }

        // The true variant is written first and the false one second. The call order fixes the
        // order of the two partner elements inside the document.
        this.ExportPartner(modelNode, true);
        this.ExportPartner(modelNode, false);
        bool flag3 = false;
        // The dodavatel block is created only when this source node exists and has non-empty text.
        // Whether it exists later switches the price element name in every line.
        xmlNode4 = modelNode.SelectSingleNode(StringDecoder.DecodeString(1675588122));
        if (xmlNode4 != null && !string.IsNullOrEmpty(xmlNode4.InnerText))
        {
            flag3 = true;
        }

        XmlNode xmlNode5 = null;
        if (flag3)
        {
            xmlNode5 = document.CreateElement(StringDecoder.DecodeString(1675588132));
            documentNode.AppendChild(xmlNode5);
            XmlNode xmlNode6 = document.CreateElement(StringDecoder.DecodeString(1675588151));
            xmlNode5.AppendChild(xmlNode6);
            xmlElement = document.CreateElement(StringDecoder.DecodeString(1675588156));
            // After the non-empty check, the two further source nodes are read without a null
            // check. A source document that has the first value must also contain both of them, or
            // a NullReferenceException is thrown.
            xmlElement.InnerText = modelNode.SelectSingleNode(StringDecoder.DecodeString(1675588122)).InnerText;
            xmlNode6.AppendChild(xmlElement);
            xmlElement = document.CreateElement(StringDecoder.DecodeString(1675588042));
            xmlElement.InnerText = modelNode.SelectSingleNode(StringDecoder.DecodeString(1675588059)).InnerText;
            xmlNode6.AppendChild(xmlElement);
            xmlElement = document.CreateElement(StringDecoder.DecodeString(1675588072));
            xmlElement.InnerText = modelNode.SelectSingleNode(StringDecoder.DecodeString(1675588085)).InnerText;
            xmlNode6.AppendChild(xmlElement);
        }

        // The settings value passed in as isTypeNabidka selects summary lines instead of item
        // lines. flag is passed on as isAdreseTuzemska or isTypeFaktura, and xmlNode5, which is
        // null without a dodavatel block, is passed as dodavatelNode.
        if (isTypeNabidka)
        {
            this.ExportAddressOrSummary(modelNode, flag, xmlNode5);
        }
        else
        {
            this.ExportItems(modelNode, flag, flag2, xmlNode5);
        }

        result = true;
        return result;
    }

    /// <summary>
    /// Writes one item element into itemsNode for each accepted source line, then possibly one
    /// negative line. For each line, flag2 decides whether it links to a price-list entry. That
    /// decision uses the settings, the line's price-list GUID, exportCenikMode and
    /// IsItemAlreadyUsed. A linked line gets a reference with one key field; an unlinked line gets
    /// an inline block of its own fields.
    /// </summary>
    private bool ExportItems(XmlNode modelNode, bool isTypeFaktura, bool isDaleDoFaktury, XmlNode dodavatelNode)
    {
        bool result = false;
        // flag is true when the dodavatel block exists. It switches the price element name, both
        // here and in the negative line.
        bool flag = !(dodavatelNode == null);
        // Uses the same item XPath as PrepareItemsTable, so the GUIDs looked up below match the
        // rows that method stored.
        foreach (XmlNode xmlNode in modelNode.SelectNodes(string.Format(StringDecoder.DecodeString(1675587974), this.documentType)))
        {
            // The type node is read without a null check, so a line without it throws
            // NullReferenceException.
            string text = xmlNode.SelectSingleNode(StringDecoder.DecodeString(1675587997)).InnerText;
            // A line is kept only when its type text equals one of two StringDecoder values and
            // both boolean fields are false. XmlConvert.ToBoolean accepts true, false, 1 or 0 and
            // throws FormatException otherwise. PrepareItemsTable accepts only the second of the
            // two type values, so lines of the first type never have a row in itemsTable.
            if (!(text == StringDecoder.DecodeString(1675570076) || text == StringDecoder.DecodeString(1675570084)) || (XmlConvert.ToBoolean(xmlNode.SelectSingleNode(StringDecoder.DecodeString(1675588012)).InnerText) || XmlConvert.ToBoolean(xmlNode.SelectSingleNode(StringDecoder.DecodeString(1675588031)).InnerText)))
            {
                continue;
            }

            XmlElement itemElement = document.CreateElement(StringDecoder.DecodeString(1675587919));
            this.itemsNode.AppendChild(itemElement);
            // This GUID is the key that IsItemAlreadyUsed searches for in itemsTable. ToGuid
            // throws FormatException on text that is not a GUID.
            Guid needToImport = XmlConvert.ToGuid(xmlNode.SelectSingleNode(StringDecoder.DecodeString(1675571122)).InnerText);
            XmlElement xmlElement;
            // The name field copied here is the same value PrepareItemsTable stores in the table's
            // name column.
            XmlNode xmlNode2 = xmlNode.SelectSingleNode(StringDecoder.DecodeString(1675573325));
            if (xmlNode2 != null)
            {
                xmlElement = document.CreateElement(StringDecoder.DecodeString(1675573325));
                xmlElement.InnerText = xmlNode2.InnerText;
                itemElement.AppendChild(xmlElement);
            }

            // SecondaryHost() markers gate individual fields here; ExportPriceListItem checks the
            // same marker too.
            if (!this.GetContext().SecondaryHost().Contains(StringDecoder.DecodeString(1675587929)))
            {
                xmlNode2 = xmlNode.SelectSingleNode(StringDecoder.DecodeString(1675570786));
                if (xmlNode2 != null)
                {
                    xmlElement = document.CreateElement(StringDecoder.DecodeString(1675570786));
                    xmlElement.InnerText = xmlNode2.InnerText;
                    itemElement.AppendChild(xmlElement);
                }
            }

            xmlNode2 = xmlNode.SelectSingleNode(StringDecoder.DecodeString(1675587944));
            if (xmlNode2 != null)
            {
                xmlElement = document.CreateElement(StringDecoder.DecodeString(1675587944));
                xmlElement.InnerText = xmlNode2.InnerText;
                itemElement.AppendChild(xmlElement);
            }

            xmlNode2 = xmlNode.SelectSingleNode(StringDecoder.DecodeString(1675587962));
            if (xmlNode2 != null)
            {
                xmlElement = document.CreateElement(StringDecoder.DecodeString(1675587962));
                xmlElement.InnerText = xmlNode2.InnerText;
                itemElement.AppendChild(xmlElement);
            }

            xmlNode2 = xmlNode.SelectSingleNode(StringDecoder.DecodeString(1675587851));
            if (xmlNode2 != null)
            {
                // The price element takes one name when dodavatelNode was given and the other name
                // without it.
                xmlElement = document.CreateElement(flag ? StringDecoder.DecodeString(1675588132) : StringDecoder.DecodeString(1675587864));
                xmlElement.InnerText = xmlNode2.InnerText;
                itemElement.AppendChild(xmlElement);
            }

            xmlNode2 = xmlNode.SelectSingleNode(StringDecoder.DecodeString(1675572690));
            if (xmlNode2 != null)
            {
                // The element name depends on isDaleDoFaktury. The text is normalised to two
                // values: the source text is kept when it equals one StringDecoder value and is
                // replaced by a fixed other value in every other case.
                xmlElement = document.CreateElement(isDaleDoFaktury ? StringDecoder.DecodeString(1675587895) : StringDecoder.DecodeString(1675587877));
                xmlElement.InnerText = ((xmlNode2.InnerText == StringDecoder.DecodeString(1675570076)) ? StringDecoder.DecodeString(1675570076) : StringDecoder.DecodeString(1675587777));
                itemElement.AppendChild(xmlElement);
            }

            // This element is always written with the same fixed value, whatever the source line
            // holds.
            xmlElement = document.CreateElement(StringDecoder.DecodeString(1675587785));
            xmlElement.InnerText = StringDecoder.DecodeString(1675570084);
            itemElement.AppendChild(xmlElement);
            xmlNode2 = xmlNode.SelectSingleNode(StringDecoder.DecodeString(1675587807));
            if (xmlNode2 != null)
            {
                xmlElement = document.CreateElement(StringDecoder.DecodeString(1675587807));
                xmlElement.InnerText = xmlNode2.InnerText;
                itemElement.AppendChild(xmlElement);
            }

            xmlNode2 = xmlNode.SelectSingleNode(StringDecoder.DecodeString(1675587819));
            if (xmlNode2 != null)
            {
                xmlElement = document.CreateElement(StringDecoder.DecodeString(1675587819));
                xmlElement.InnerText = xmlNode2.InnerText;
                itemElement.AppendChild(xmlElement);
            }

            // flag2 starts false. It becomes true only when the price-list setting is on and the
            // line's price-list GUID node exists and does not equal Guid.Empty.
            bool flag2 = false;
            if ((bool)GetSettings().GetRow()[StringDecoder.DecodeString(1675589629)])
            {
                xmlNode2 = xmlNode.SelectSingleNode(StringDecoder.DecodeString(1675587830));
                if (xmlNode2 != null)
                {
                    flag2 = (XmlConvert.ToGuid(xmlNode2.InnerText) != Guid.Empty);
                }

                if (flag2)
                {
                    // Mode handling, where "used" means IsItemAlreadyUsed returns true. None keeps
                    // the link and writes no entry. NewConvertToNoCenik keeps the link only for
                    // used items. NewAndUpdate always writes an entry. OnlyNew writes an entry
                    // only for unused items. UpdateAndNewConvertToNoCenik drops the link for
                    // unused items and writes an entry for used ones.
                    switch (this.exportCenikMode)
                    {
                        case erpexchange.ExportCenikPolozkaModeTypeEnum.None:
                            break;
                        case erpexchange.ExportCenikPolozkaModeTypeEnum.NewConvertToNoCenik:
                            if (!this.IsItemAlreadyUsed(needToImport))
                            {
                                flag2 = false;
                            }

                            break;
                        case erpexchange.ExportCenikPolozkaModeTypeEnum.NewAndUpdate:
                            if (!this.ExportPriceListItem(xmlNode))
                            {
                                return result;
                            }

                            break;
                        case erpexchange.ExportCenikPolozkaModeTypeEnum.OnlyNew:
                            if (!this.IsItemAlreadyUsed(needToImport) && !this.ExportPriceListItem(xmlNode))
                            {
                                return result;
                            }

                            break;
                        case erpexchange.ExportCenikPolozkaModeTypeEnum.UpdateAndNewConvertToNoCenik:
                            if (!this.IsItemAlreadyUsed(needToImport))
                            {
                                flag2 = false;
                                break;
                            }

                            if (!this.ExportPriceListItem(xmlNode))
                            {
                                return result;
                            }

                            break;
                    }
                }
            }

            XmlNode parentNode;
            // A linked line refers to the price list. With isDaleDoFaktury the reference goes
            // straight into the item element; otherwise it goes into a wrapper element.
            if (flag2)
            {
                if (!isDaleDoFaktury)
                {
                    parentNode = this.document.CreateElement(StringDecoder.DecodeString(1675587719));
                    itemElement.AppendChild(parentNode);
                }
                else
                {
                    parentNode = itemElement;
                }

                XmlElement xmlElement2 = this.document.CreateElement(StringDecoder.DecodeString(1675573525));
                parentNode.AppendChild(xmlElement2);
                xmlElement = this.document.CreateElement(StringDecoder.DecodeString(1675573641));
                // Same settings value that PrepareItemsTable stores in every row and that
                // ExportPriceListItem writes into its entry.
                xmlElement.InnerText = this.GetSettings().GetRow()[StringDecoder.DecodeString(1675587734)].ToString();
                xmlElement2.AppendChild(xmlElement);
                xmlElement2 = this.document.CreateElement(StringDecoder.DecodeString(1675589491));
                parentNode.AppendChild(xmlElement2);
                // Only the key field matching the configured primary-key type is written. For
                // Zkratka, or for any type outside the listed cases other than ID, the key element
                // stays empty.
                erpexchange.ImportCenikPrimaryKeyTypeEnum importzCenikePrimaryKeyType = (erpexchange.ImportCenikPrimaryKeyTypeEnum)this.GetSettings().GetRow()[StringDecoder.DecodeString(1675589554)];
                switch (importzCenikePrimaryKeyType)
                {
                    case erpexchange.ImportCenikPrimaryKeyTypeEnum.Zkratka:
                        break;
                    case erpexchange.ImportCenikPrimaryKeyTypeEnum.PLU:
                        if (!this.GetContext().SecondaryHost().Contains(StringDecoder.DecodeString(1675587663)))
                        {
                            xmlNode2 = xmlNode.SelectSingleNode(StringDecoder.DecodeString(1675587675));
                            if (xmlNode2 != null)
                            {
                                xmlElement = document.CreateElement(StringDecoder.DecodeString(1675572985));
                                // The same PadWithZeros(..., 6) conversion is used in PrepareItemsTable, so
                                // the exported PLU matches the key that was looked up.
                                xmlElement.InnerText = SqlConfig.Defaults.PadWithZeros(xmlNode2.InnerText, 6);
                                xmlElement2.AppendChild(xmlElement);
                            }
                        }

                        break;
                    case erpexchange.ImportCenikPrimaryKeyTypeEnum.Katalog:
                        if (!this.GetContext().SecondaryHost().Contains(StringDecoder.DecodeString(1675587707)))
                        {
                            xmlNode2 = xmlNode.SelectSingleNode(StringDecoder.DecodeString(1675587595));
                            if (xmlNode2 != null)
                            {
                                xmlElement = document.CreateElement(StringDecoder.DecodeString(1675572961));
                                xmlElement.InnerText = xmlNode2.InnerText;
                                xmlElement2.AppendChild(xmlElement);
                            }
                        }

                        break;
                    case erpexchange.ImportCenikPrimaryKeyTypeEnum.CarovyKod:
                        if (!this.GetContext().SecondaryHost().Contains(StringDecoder.DecodeString(1675587631)))
                        {
                            xmlNode2 = xmlNode.SelectSingleNode(StringDecoder.DecodeString(1675587645));
                            if (xmlNode2 != null)
                            {
                                xmlElement = document.CreateElement(StringDecoder.DecodeString(1675572902));
                                xmlElement.InnerText = xmlNode2.InnerText;
                                xmlElement2.AppendChild(xmlElement);
                            }
                        }

                        break;
                    default:
                        if (importzCenikePrimaryKeyType == erpexchange.ImportCenikPrimaryKeyTypeEnum.ID)
                        {
                            xmlNode2 = xmlNode.SelectSingleNode(StringDecoder.DecodeString(1675587758));
                            if (xmlNode2 != null)
                            {
                                xmlElement = document.CreateElement(StringDecoder.DecodeString(1675574180));
                                // ID keys pass through BuildLikePattern, as in PrepareItemsTable,
                                // so the written value has the same form as the stored key.
                                xmlElement.InnerText = this.BuildLikePattern(xmlNode2.InnerText);
                                xmlElement2.AppendChild(xmlElement);
                            }
                        }

                        break;
                }
            }
            else
            {
                // An unlinked line carries its own fields inline. Each field is copied when its
                // source node exists and its SecondaryHost marker allows it, and a fixed value
                // closes the block. Each marker guards the same output element in
                // ExportPriceListItem.
                parentNode = document.CreateElement(StringDecoder.DecodeString(1675579367));
                itemElement.AppendChild(parentNode);
                if (!this.GetContext().SecondaryHost().Contains(StringDecoder.DecodeString(1675579380)))
                {
                    xmlNode2 = xmlNode.SelectSingleNode(StringDecoder.DecodeString(1675572925));
                    if (xmlNode2 != null)
                    {
                        xmlElement = document.CreateElement(StringDecoder.DecodeString(1675572808));
                        xmlElement.InnerText = xmlNode2.InnerText;
                        parentNode.AppendChild(xmlElement);
                    }
                }

                if (!this.GetContext().SecondaryHost().Contains(StringDecoder.DecodeString(1675587707)))
                {
                    xmlNode2 = xmlNode.SelectSingleNode(StringDecoder.DecodeString(1675572961));
                    if (xmlNode2 != null)
                    {
                        xmlElement = document.CreateElement(StringDecoder.DecodeString(1675572961));
                        xmlElement.InnerText = xmlNode2.InnerText;
                        parentNode.AppendChild(xmlElement);
                    }
                }

                if (!this.GetContext().SecondaryHost().Contains(StringDecoder.DecodeString(1675587631)))
                {
                    xmlNode2 = xmlNode.SelectSingleNode(StringDecoder.DecodeString(1675572886));
                    if (xmlNode2 != null)
                    {
                        xmlElement = document.CreateElement(StringDecoder.DecodeString(1675572902));
                        xmlElement.InnerText = xmlNode2.InnerText;
                        parentNode.AppendChild(xmlElement);
                    }
                }

                if (!this.GetContext().SecondaryHost().Contains(StringDecoder.DecodeString(1675579269)))
                {
                    xmlNode2 = xmlNode.SelectSingleNode(StringDecoder.DecodeString(1675573315));
                    if (xmlNode2 != null)
                    {
                        xmlElement = document.CreateElement(StringDecoder.DecodeString(1675572874));
                        xmlElement.InnerText = xmlNode2.InnerText;
                        parentNode.AppendChild(xmlElement);
                    }
                }

                if (!this.GetContext().SecondaryHost().Contains(StringDecoder.DecodeString(1675587663)))
                {
                    xmlNode2 = xmlNode.SelectSingleNode(StringDecoder.DecodeString(1675572979));
                    if (xmlNode2 != null)
                    {
                        xmlElement = document.CreateElement(StringDecoder.DecodeString(1675572985));
                        xmlElement.InnerText = SqlConfig.Defaults.PadWithZeros(xmlNode2.InnerText, 6);
                        parentNode.AppendChild(xmlElement);
                    }
                }

                xmlElement = document.CreateElement(StringDecoder.DecodeString(1675579285));
                xmlElement.InnerText = StringDecoder.DecodeString(1675573360);
                parentNode.AppendChild(xmlElement);
            }
        }

        // A negative line is added after all items only when the context uses the alternate
        // source, the source type is Objednavka, the export type is FakturaVystavena and the
        // document's flag node reads true.
        if (this.GetContext().UseAlternateSource() && (erpexchange.ObjRalsalioPopDokladTypeEnum)this.GetSettings().GetRow()[StringDecoder.DecodeString(1675589037)] == erpexchange.ObjRalsalioPopDokladTypeEnum.Objednavka && (erpexchange.DataExchangeDokladTypeEnum)this.GetSettings().GetRow()[StringDecoder.DecodeString(1675573399)] == erpexchange.DataExchangeDokladTypeEnum.FakturaVystavena)
        {
            XmlNode xmlNode3 = modelNode.SelectSingleNode(StringDecoder.DecodeString(1675579300));
            // The flag node must hold XmlConvert boolean text; if it is missing, no negative line
            // is added.
            if (xmlNode3 != null && XmlConvert.ToBoolean(xmlNode3.InnerText))
            {
                decimal d = new decimal(0);
                xmlNode3 = modelNode.SelectSingleNode(StringDecoder.DecodeString(1675579326));
                if (xmlNode3 != null)
                {
                    d = XmlConvert.ToDecimal(xmlNode3.InnerText);
                }

                // Only a positive amount produces a line; a zero, negative or missing amount adds
                // nothing. For example, an amount of 150.00 is written as -150.00, because
                // multiplying a decimal by -1 keeps its scale.
                if (d > new decimal(0))
                {
                    XmlElement xmlElement3 = this.document.CreateElement(StringDecoder.DecodeString(1675587919));
                    this.itemsNode.AppendChild(xmlElement3);
                    XmlElement xmlElement = document.CreateElement(StringDecoder.DecodeString(1675573325));
                    xmlElement.InnerText = StringDecoder.DecodeString(1675579217);
                    xmlElement3.AppendChild(xmlElement);
                    xmlElement = document.CreateElement(StringDecoder.DecodeString(1675587944));
                    xmlElement.InnerText = StringDecoder.DecodeString(1675570084);
                    xmlElement3.AppendChild(xmlElement);
                    xmlElement = document.CreateElement(StringDecoder.DecodeString(1675587962));
                    // This element takes the context's Version() value, formatted by XmlConvert.
                    xmlElement.InnerText = XmlConvert.ToString(this.GetContext().Version());
                    xmlElement3.AppendChild(xmlElement);
                    xmlElement = document.CreateElement(flag ? StringDecoder.DecodeString(1675588132) : StringDecoder.DecodeString(1675587864));
                    xmlElement.InnerText = XmlConvert.ToString(d * new decimal(-1));
                    xmlElement3.AppendChild(xmlElement);
                    xmlElement = document.CreateElement(StringDecoder.DecodeString(1675587877));
                    xmlElement.InnerText = StringDecoder.DecodeString(1675587777);
                    xmlElement3.AppendChild(xmlElement);
                    xmlElement = document.CreateElement(StringDecoder.DecodeString(1675587785));
                    xmlElement.InnerText = StringDecoder.DecodeString(1675570084);
                    xmlElement3.AppendChild(xmlElement);
                    // The negative line gets an inline block that holds only one fixed element and
                    // none of the copied fields.
                    XmlElement xmlElement4 = document.CreateElement(StringDecoder.DecodeString(1675579367));
                    xmlElement3.AppendChild(xmlElement4);
                    xmlElement = document.CreateElement(StringDecoder.DecodeString(1675579254));
                    xmlElement.InnerText = StringDecoder.DecodeString(1675570084);
                    xmlElement4.AppendChild(xmlElement);
                }
            }
        }

        result = true;
        return result;
    }

    /// <summary>
    /// Appends one price-list entry for the given source line under applicationNode, outside the
    /// current document. Nothing here checks for an earlier entry, so a line that reaches this
    /// method in several documents gives one entry per call. Unlike the reference in ExportItems,
    /// the key part holds every key field its marker allows, adding the ID form only when ID is the
    /// configured key type.
    /// </summary>
    private bool ExportPriceListItem(XmlNode modelNode)
    {
        bool result = false;
        // When this source node is missing, nothing is written and true is returned, so
        // ExportItems goes on to write the line reference.
        if (modelNode.SelectSingleNode(StringDecoder.DecodeString(1675579137)) == null)
        {
            result = true;
            return result;
        }

        XmlElement xmlElement = this.document.CreateElement(StringDecoder.DecodeString(1675579165));
        this.applicationNode.AppendChild(xmlElement);
        XmlElement xmlElement2 = document.CreateElement(StringDecoder.DecodeString(1675579176));
        xmlElement.AppendChild(xmlElement2);
        XmlElement xmlElement3 = document.CreateElement(StringDecoder.DecodeString(1675579198));
        xmlElement3.InnerText = StringDecoder.DecodeString(1675573253);
        xmlElement2.AppendChild(xmlElement3);
        // One source value is written into two header elements.
        XmlNode xmlNode = modelNode.SelectSingleNode(StringDecoder.DecodeString(1675579087));
        if (xmlNode != null)
        {
            xmlElement3 = document.CreateElement(StringDecoder.DecodeString(1675579124));
            xmlElement3.InnerText = xmlNode.InnerText;
            xmlElement2.AppendChild(xmlElement3);
            xmlElement3 = document.CreateElement(StringDecoder.DecodeString(1675579012));
            xmlElement3.InnerText = xmlNode.InnerText;
            xmlElement2.AppendChild(xmlElement3);
        }

        if (!this.GetContext().SecondaryHost().Contains(StringDecoder.DecodeString(1675587929)))
        {
            xmlNode = modelNode.SelectSingleNode(StringDecoder.DecodeString(1675579035));
            if (xmlNode != null)
            {
                // This field is appended to the entry element itself, not to the header element.
                xmlElement3 = this.document.CreateElement(StringDecoder.DecodeString(1675572912));
                xmlElement3.InnerText = xmlNode.InnerText;
                xmlElement.AppendChild(xmlElement3);
            }
        }

        // The key part uses the same element name as the key element of the line reference in
        // ExportItems.
        xmlElement2 = this.document.CreateElement(StringDecoder.DecodeString(1675589491));
        xmlElement.AppendChild(xmlElement2);
        xmlNode = modelNode.SelectSingleNode(StringDecoder.DecodeString(1675579070));
        if (xmlNode != null)
        {
            xmlElement3 = document.CreateElement(StringDecoder.DecodeString(1675573325));
            xmlElement3.InnerText = xmlNode.InnerText;
            xmlElement2.AppendChild(xmlElement3);
        }

        if (!this.GetContext().SecondaryHost().Contains(StringDecoder.DecodeString(1675579269)))
        {
            xmlNode = modelNode.SelectSingleNode(StringDecoder.DecodeString(1675578972));
            if (xmlNode != null)
            {
                xmlElement3 = document.CreateElement(StringDecoder.DecodeString(1675572874));
                xmlElement3.InnerText = xmlNode.InnerText;
                xmlElement2.AppendChild(xmlElement3);
            }
        }

        if (!this.GetContext().SecondaryHost().Contains(StringDecoder.DecodeString(1675579380)))
        {
            xmlNode = modelNode.SelectSingleNode(StringDecoder.DecodeString(1675578880));
            if (xmlNode != null)
            {
                xmlElement3 = document.CreateElement(StringDecoder.DecodeString(1675572808));
                xmlElement3.InnerText = xmlNode.InnerText;
                xmlElement2.AppendChild(xmlElement3);
            }
        }

        if (!this.GetContext().SecondaryHost().Contains(StringDecoder.DecodeString(1675587663)))
        {
            xmlNode = modelNode.SelectSingleNode(StringDecoder.DecodeString(1675587675));
            if (xmlNode != null)
            {
                xmlElement3 = document.CreateElement(StringDecoder.DecodeString(1675572985));
                // Padded the same way as the PLU key in the line reference, so the entry and the
                // reference carry identical key text.
                xmlElement3.InnerText = SqlConfig.Defaults.PadWithZeros(xmlNode.InnerText, 6);
                xmlElement2.AppendChild(xmlElement3);
            }
        }

        if ((erpexchange.ImportCenikPrimaryKeyTypeEnum)this.GetSettings().GetRow()[StringDecoder.DecodeString(1675589554)] == erpexchange.ImportCenikPrimaryKeyTypeEnum.ID)
        {
            xmlNode = modelNode.SelectSingleNode(StringDecoder.DecodeString(1675587758));
            if (xmlNode != null)
            {
                xmlElement3 = document.CreateElement(StringDecoder.DecodeString(1675574180));
                xmlElement3.InnerText = this.BuildLikePattern(xmlNode.InnerText);
                xmlElement2.AppendChild(xmlElement3);
            }
        }

        if (!this.GetContext().SecondaryHost().Contains(StringDecoder.DecodeString(1675587707)))
        {
            xmlNode = modelNode.SelectSingleNode(StringDecoder.DecodeString(1675587595));
            if (xmlNode != null)
            {
                xmlElement3 = document.CreateElement(StringDecoder.DecodeString(1675572961));
                xmlElement3.InnerText = xmlNode.InnerText;
                xmlElement2.AppendChild(xmlElement3);
            }
        }

        if (!this.GetContext().SecondaryHost().Contains(StringDecoder.DecodeString(1675587631)))
        {
            xmlNode = modelNode.SelectSingleNode(StringDecoder.DecodeString(1675587645));
            if (xmlNode != null)
            {
                xmlElement3 = document.CreateElement(StringDecoder.DecodeString(1675572902));
                xmlElement3.InnerText = xmlNode.InnerText;
                xmlElement2.AppendChild(xmlElement3);
            }
        }

        // The key part always ends with a fixed element and value.
        xmlElement3 = this.document.CreateElement(StringDecoder.DecodeString(1675578917));
        xmlElement3.InnerText = StringDecoder.DecodeString(1675578934);
        xmlElement2.AppendChild(xmlElement3);
        xmlElement2 = document.CreateElement(StringDecoder.DecodeString(1675573525));
        xmlElement.AppendChild(xmlElement2);
        xmlElement3 = document.CreateElement(StringDecoder.DecodeString(1675573641));
        // Same settings value as in the line reference written by ExportItems.
        xmlElement3.InnerText = this.GetSettings().GetRow()[StringDecoder.DecodeString(1675587734)].ToString();
        xmlElement2.AppendChild(xmlElement3);
        // The price part writes only the first price node whose checked child is missing or empty,
        // then breaks out of the loop; later nodes are ignored. That node's two other children are
        // read without a null check and must exist.
        if (!this.GetContext().SecondaryHost().Contains(StringDecoder.DecodeString(1675578821)))
        {
            xmlElement2 = document.CreateElement(StringDecoder.DecodeString(1675578840));
            xmlElement.AppendChild(xmlElement2);
            foreach (XmlNode xmlNode2 in modelNode.SelectNodes(StringDecoder.DecodeString(1675578855)))
            {
                xmlNode = xmlNode2.SelectSingleNode(StringDecoder.DecodeString(1675578777));
                if (xmlNode == null || string.IsNullOrEmpty(xmlNode.InnerText))
                {
                    xmlElement3 = document.CreateElement(StringDecoder.DecodeString(1675578795));
                    xmlElement3.InnerText = xmlNode2.SelectSingleNode(StringDecoder.DecodeString(1675572690)).InnerText;
                    xmlElement2.AppendChild(xmlElement3);
                    XmlElement xmlElement4 = document.CreateElement(StringDecoder.DecodeString(1675578800));
                    xmlElement2.AppendChild(xmlElement4);

                    xmlElement3 = document.CreateElement(StringDecoder.DecodeString(1675587864));
                    xmlElement3.InnerText = xmlNode2.SelectSingleNode(StringDecoder.DecodeString(1675587851)).InnerText;
                    xmlElement4.AppendChild(xmlElement3);
                    break;
                }
            }
        }

        result = true;
        return result;
    }

    /// <summary>
    /// Looks up a line's GUID in itemsTable through a DataTable.Select filter built from the GUID
    /// text. If no row is found the result is false, which is also the result for every GUID when
    /// PrepareItemsTable left the table empty. When the same GUID appears on two lines, only the
    /// flag of the first row Select returns counts.
    /// </summary>
    private bool IsItemAlreadyUsed(Guid zboziId)
    {
        bool result = false;
        DataRow[] array = this.itemsTable.Select(string.Format(StringDecoder.DecodeString(1675578812), zboziId.ToString()));
        if (array.Length <= 0)
        {
            return result;
        }

        // PrepareItemsTable fills this column with false, and in this class only the context's
        // MarkMatchedItems gets the table afterwards.
        result = (bool)array[0][StringDecoder.DecodeString(1675590549)];
        return result;
    }

    /// <summary>
    /// Runs instead of ExportItems when the summary setting is on. With isAdreseTuzemska true
    /// (ExportDoklad passes its Faktura flag), it writes a block of copied fields, placed in the
    /// dodavatel block when one exists and in the document otherwise. With false, it writes up to
    /// four summary lines into itemsNode, one for each non-zero amount.
    /// </summary>
    private bool ExportAddressOrSummary(XmlNode modelNode, bool isAdreseTuzemska, XmlNode dodavatelNode)
    {
        bool result = false;
        bool isRegistred = !(dodavatelNode == null);
        if (isAdreseTuzemska)
        {
            // The block is created before any field is read, so it is appended even when all of
            // its source nodes are missing.
            XmlElement xmlElement = document.CreateElement(StringDecoder.DecodeString(1675578707));
            if (isRegistred)
            {
                dodavatelNode.AppendChild(xmlElement);
            }
            else
            {
                this.documentNode.AppendChild(xmlElement);
            }

            XmlNode xmlNode = modelNode.SelectSingleNode(StringDecoder.DecodeString(1675578723));
            if (xmlNode != null)
            {
                XmlNode xmlNode2 = document.CreateElement(StringDecoder.DecodeString(1675578746));
                xmlNode2.InnerText = xmlNode.InnerText;
                xmlElement.AppendChild(xmlNode2);
            }

            xmlNode = modelNode.SelectSingleNode(StringDecoder.DecodeString(1675578628));
            if (xmlNode != null)
            {
                XmlNode xmlNode2 = document.CreateElement(StringDecoder.DecodeString(1675578662));
                xmlNode2.InnerText = xmlNode.InnerText;
                xmlElement.AppendChild(xmlNode2);
            }

            xmlNode = modelNode.SelectSingleNode(StringDecoder.DecodeString(1675578672));
            if (xmlNode != null)
            {
                XmlNode xmlNode2 = document.CreateElement(StringDecoder.DecodeString(1675578579));
                xmlNode2.InnerText = xmlNode.InnerText;
                xmlElement.AppendChild(xmlNode2);
            }

            xmlNode = modelNode.SelectSingleNode(StringDecoder.DecodeString(1675578584));
            if (xmlNode != null)
            {
                XmlNode xmlNode2 = document.CreateElement(StringDecoder.DecodeString(1675578617));
                xmlNode2.InnerText = xmlNode.InnerText;
                xmlElement.AppendChild(xmlNode2);
            }

            xmlNode = modelNode.SelectSingleNode(StringDecoder.DecodeString(1675578506));
            if (xmlNode != null)
            {
                XmlNode xmlNode2 = document.CreateElement(StringDecoder.DecodeString(1675578532));
                xmlNode2.InnerText = xmlNode.InnerText;
                xmlElement.AppendChild(xmlNode2);
            }

            // The nested pair is created only when this node exists; its two further fields are
            // optional.
            xmlNode = modelNode.SelectSingleNode(StringDecoder.DecodeString(1675578544));
            if (xmlNode != null)
            {
                XmlElement xmlElement2 = document.CreateElement(StringDecoder.DecodeString(1675578443));
                xmlElement.AppendChild(xmlElement2);
                XmlElement xmlElement3 = document.CreateElement(StringDecoder.DecodeString(1675578460));
                xmlElement2.AppendChild(xmlElement3);
                XmlNode xmlNode2 = document.CreateElement(StringDecoder.DecodeString(1675578483));
                xmlNode2.InnerText = xmlNode.InnerText;
                xmlElement3.AppendChild(xmlNode2);
                xmlNode = modelNode.SelectSingleNode(StringDecoder.DecodeString(1675578495));
                if (xmlNode != null)
                {
                    xmlNode2 = document.CreateElement(StringDecoder.DecodeString(1675578394));
                    xmlNode2.InnerText = xmlNode.InnerText;
                    xmlElement3.AppendChild(xmlNode2);
                }

                xmlNode = modelNode.SelectSingleNode(StringDecoder.DecodeString(1675578405));
                if (xmlNode != null)
                {
                    xmlNode2 = document.CreateElement(StringDecoder.DecodeString(1675578305));
                    xmlNode2.InnerText = xmlNode.InnerText;
                    xmlElement3.AppendChild(xmlNode2);
                }
            }
        }
        else
        {
            // Each pass reads one amount and skips it when the node is missing or the amount is
            // zero. Pass 1 uses d = 0. Passes 2 and 3 take d from the two nodes ExportDoklad
            // copies as header fields, and pass 4 takes it from another node. Those d nodes are
            // read without null checks and must exist whenever their amount is non-zero. For
            // example, amounts 0, 1000, 0 and 50 give two lines, for passes 2 and 4.
            for (int i = 1; i <= 4; i++)
            {
                decimal price = new decimal(0);
                decimal d = new decimal(0);
                XmlNode xmlNode;
                switch (i)
                {
                    case 1:
                        xmlNode = modelNode.SelectSingleNode(StringDecoder.DecodeString(1675578723));
                        // XmlConvert.ToDecimal throws FormatException on non-numeric text. Text
                        // such as 0.00 equals zero, so that pass is skipped.
                        if (xmlNode == null || XmlConvert.ToDecimal(xmlNode.InnerText) == new decimal(0))
                        {
                            continue;
                        }

                        d = new decimal(0);
                        price = XmlConvert.ToDecimal(xmlNode.InnerText);
                        break;
                    case 2:
                        xmlNode = modelNode.SelectSingleNode(StringDecoder.DecodeString(1675578628));
                        if (xmlNode == null || XmlConvert.ToDecimal(xmlNode.InnerText) == new decimal(0))
                        {
                            continue;
                        }

                        d = XmlConvert.ToDecimal(modelNode.SelectSingleNode(StringDecoder.DecodeString(1675588175)).InnerText);
                        price = XmlConvert.ToDecimal(xmlNode.InnerText);
                        break;
                    case 3:
                        xmlNode = modelNode.SelectSingleNode(StringDecoder.DecodeString(1675578584));
                        if (xmlNode == null || XmlConvert.ToDecimal(xmlNode.InnerText) == new decimal(0))
                        {
                            continue;
                        }

                        d = XmlConvert.ToDecimal(modelNode.SelectSingleNode(StringDecoder.DecodeString(1675588209)).InnerText);
                        price = XmlConvert.ToDecimal(xmlNode.InnerText);
                        break;
                    case 4:
                        xmlNode = modelNode.SelectSingleNode(StringDecoder.DecodeString(1675578495));
                        if (xmlNode == null || XmlConvert.ToDecimal(xmlNode.InnerText) == new decimal(0))
                        {
                            continue;
                        }

                        d = XmlConvert.ToDecimal(modelNode.SelectSingleNode(StringDecoder.DecodeString(1675578544)).InnerText);
                        price = XmlConvert.ToDecimal(xmlNode.InnerText);
                        break;
                }

                // Each summary line is appended to itemsNode in the same way as a regular item.
                XmlElement xmlElement4 = document.CreateElement(StringDecoder.DecodeString(1675587919));
                this.itemsNode.AppendChild(xmlElement4);
                xmlNode = document.CreateElement(StringDecoder.DecodeString(1675573325));
                // The line text is built from d with a format string from StringDecoder, and d is
                // also written as a number further down.
                xmlNode.InnerText = string.Format(StringDecoder.DecodeString(1675578319), d.ToString(StringDecoder.DecodeString(1675578333)));
                xmlElement4.AppendChild(xmlNode);
                // The price element name switches on isRegistred, the same rule ExportItems
                // applies when the dodavatel block exists.
                xmlNode = document.CreateElement(isRegistred ? StringDecoder.DecodeString(1675588132) : StringDecoder.DecodeString(1675587864));
                xmlNode.InnerText = XmlConvert.ToString(price);
                xmlElement4.AppendChild(xmlNode);
                xmlNode = document.CreateElement(StringDecoder.DecodeString(1675587962));
                xmlNode.InnerText = XmlConvert.ToString(d);
                xmlElement4.AppendChild(xmlNode);
                xmlNode = document.CreateElement(StringDecoder.DecodeString(1675587944));
                xmlNode.InnerText = StringDecoder.DecodeString(1675570084);
                xmlElement4.AppendChild(xmlNode);
                // Summary lines always use the isDaleDoFaktury element name with a fixed value,
                // plus an inline block with one fixed element.
                xmlNode = document.CreateElement(StringDecoder.DecodeString(1675587895));
                xmlNode.InnerText = StringDecoder.DecodeString(1675570076);
                xmlElement4.AppendChild(xmlNode);
                XmlElement xmlElement2 = document.CreateElement(StringDecoder.DecodeString(1675579367));
                xmlElement4.AppendChild(xmlElement2);
                xmlNode = document.CreateElement(StringDecoder.DecodeString(1675579285));
                xmlNode.InnerText = StringDecoder.DecodeString(1675573360);
                xmlElement2.AppendChild(xmlNode);
            }
        }

        result = true;
        return result;
    }

    /// <summary>
    /// Builds itemsTable from the accepted lines of all source documents and lets the context mark
    /// the matched ones. exportCenikMode is set first, so it is valid even when the method returns
    /// early with an empty table. The early returns happen when the context reports Skipped(), when
    /// the summary setting is on, or when price-list linking is off. The method returns false only
    /// when MarkMatchedItems does.
    /// </summary>
    private bool PrepareItemsTable()
    {
        bool result = false;
        // A new table on each call discards rows from any earlier build on this instance.
        itemsTable = new DataTable(StringDecoder.DecodeString(1675578340));
        // Columns: the line's GUID, the line's name, the lookup key, one settings value shared by
        // every row, and the flag that IsItemAlreadyUsed reads.
        itemsTable.Columns.Add(StringDecoder.DecodeString(1675571122), typeof(Guid));
        itemsTable.Columns.Add(StringDecoder.DecodeString(1675591086), typeof(string));
        itemsTable.Columns.Add(StringDecoder.DecodeString(1675590754), typeof(string));
        itemsTable.Columns.Add(StringDecoder.DecodeString(1675573641), typeof(string));
        itemsTable.Columns.Add(StringDecoder.DecodeString(1675590549), typeof(bool));
        exportCenikMode = (erpexchange.ExportCenikPolozkaModeTypeEnum)this.GetSettings().GetRow()[StringDecoder.DecodeString(1675578364)];
        // When Skipped() is true the table stays empty, so IsItemAlreadyUsed returns false for
        // every line and the mode switch in ExportItems treats every item as unused.
        if (this.GetContext().Skipped())
        {
            result = true;
            return result;
        }

        // The first column is the one that makes ExportDoklad write summary lines, which never
        // consult the table. The second is the same switch ExportItems checks before linking to
        // the price list.
        if ((bool)GetSettings().GetRow()[StringDecoder.DecodeString(1675589524)] || !(bool)GetSettings().GetRow()[StringDecoder.DecodeString(1675589629)])
        {
            result = true;
            return result;
        }

        Guid zboziId = default(Guid);
        string skladMluvCislo = string.Empty;
        // Read once, so every row gets the same value.
        string iDPorizKLibRada = this.GetSettings().GetRow()[StringDecoder.DecodeString(1675587734)].ToString();
        string mluvSklCiselnik = string.Empty;
        XmlNode xmlNode;
        erpexchange.ImportCenikPrimaryKeyTypeEnum importzCenikePrimaryKeyType = (erpexchange.ImportCenikPrimaryKeyTypeEnum)this.GetSettings().GetRow()[StringDecoder.DecodeString(1675589554)];
        // Walks the same documents and items as the export loop and ExportItems, so a GUID that
        // ExportItems looks up was stored here whenever its line passed this filter too.
        foreach (XmlNode dokladNode in sourceDocument.SelectNodes(string.Format(StringDecoder.DecodeString(1675588976), documentType, documentType)))
        {
            foreach (XmlNode xmlNode3 in dokladNode.SelectNodes(string.Format(StringDecoder.DecodeString(1675587974), documentType)))
            {
                // Only lines whose type equals one StringDecoder value and whose two boolean
                // fields are both false get a row. A GUID that appears on two lines gets two rows.
                if (!(xmlNode3.SelectSingleNode(StringDecoder.DecodeString(1675587997)).InnerText != StringDecoder.DecodeString(1675570084)) && !XmlConvert.ToBoolean(xmlNode3.SelectSingleNode(StringDecoder.DecodeString(1675588012)).InnerText) && !XmlConvert.ToBoolean(xmlNode3.SelectSingleNode(StringDecoder.DecodeString(1675588031)).InnerText))
                {
                    zboziId = XmlConvert.ToGuid(xmlNode3.SelectSingleNode(StringDecoder.DecodeString(1675571122)).InnerText);
                    xmlNode = xmlNode3.SelectSingleNode(StringDecoder.DecodeString(1675573325));
                    mluvSklCiselnik = ((xmlNode == null) ? string.Empty : xmlNode.InnerText);
                    // The key source depends on the primary-key type. That type does not change
                    // inside the loop, so for Zkratka or any type other than PLU, Katalog,
                    // CarovyKod or ID, the key column stays the empty string for every row.
                    erpexchange.ImportCenikPrimaryKeyTypeEnum importzCenikePrimaryKeyType2 = importzCenikePrimaryKeyType;
                    switch (importzCenikePrimaryKeyType2)
                    {
                        case erpexchange.ImportCenikPrimaryKeyTypeEnum.PLU:
                            xmlNode = xmlNode3.SelectSingleNode(StringDecoder.DecodeString(1675587675));
                            // The PLU key goes through the same PadWithZeros(..., 6) call as in ExportItems
                            // and ExportPriceListItem. Keys stored here then compare equal to the
                            // keys written to the output.
                            skladMluvCislo = ((xmlNode == null) ? string.Empty : SqlConfig.Defaults.PadWithZeros(xmlNode.InnerText, 6));
                            break;
                        case erpexchange.ImportCenikPrimaryKeyTypeEnum.Katalog:
                            xmlNode = xmlNode3.SelectSingleNode(StringDecoder.DecodeString(1675587595));
                            skladMluvCislo = ((xmlNode == null) ? string.Empty : xmlNode.InnerText);
                            break;
                        case erpexchange.ImportCenikPrimaryKeyTypeEnum.CarovyKod:
                            xmlNode = xmlNode3.SelectSingleNode(StringDecoder.DecodeString(1675587645));
                            skladMluvCislo = ((xmlNode == null) ? string.Empty : xmlNode.InnerText);
                            break;
                        default:
                            if (importzCenikePrimaryKeyType2 == erpexchange.ImportCenikPrimaryKeyTypeEnum.ID)
                            {
                                xmlNode = xmlNode3.SelectSingleNode(StringDecoder.DecodeString(1675587758));
                                // ID keys use BuildLikePattern, the same form that ExportItems and
                                // ExportPriceListItem write.
                                skladMluvCislo = ((xmlNode == null) ? string.Empty : this.BuildLikePattern(xmlNode.InnerText));
                            }

                            break;
                    }

                    DataRow dataRow = itemsTable.NewRow();
                    dataRow[StringDecoder.DecodeString(1675571122)] = zboziId;
                    dataRow[StringDecoder.DecodeString(1675591086)] = mluvSklCiselnik;
                    dataRow[StringDecoder.DecodeString(1675590754)] = skladMluvCislo;
                    dataRow[StringDecoder.DecodeString(1675573641)] = iDPorizKLibRada;
                    dataRow[StringDecoder.DecodeString(1675590549)] = false;
                    itemsTable.Rows.Add(dataRow);
                }
            }
        }

        // The context receives the filled table and the key type. A false result here makes
        // BuildDocument stop before the output document is created.
        if (!GetContext().MarkMatchedItems(itemsTable, importzCenikePrimaryKeyType))
        {
            return result;
        }

        result = true;
        return result;
    }

    /// <summary>
    /// Appends one partner element to the current document for the variant chosen by
    /// isAdreseTuzemska. The variant's string is substituted into every XPath format, and isOdlisna
    /// is true when the source has a certain node for that variant. Three address groups are
    /// written: the first and third always copy the same four base fields, while the second group
    /// and the element just before it use alternate XPaths when isOdlisna is true.
    /// </summary>
    private bool ExportPartner(XmlNode modelNode, bool isAdreseTuzemska)
    {
        bool result = false;
        // The string chosen here is placed into each XPath format below, so both variants share
        // the same field list.
        string text = isAdreseTuzemska ? StringDecoder.DecodeString(1675578285) : StringDecoder.DecodeString(1675578275);
        bool isOdlisna = modelNode.SelectSingleNode(string.Format(StringDecoder.DecodeString(1675578301), text)) != null;
        // The partner element name also depends on the variant. It is appended before any field is
        // read, so it exists even when the source has none of the fields.
        XmlElement xmlElement2 = this.document.CreateElement(isAdreseTuzemska ? StringDecoder.DecodeString(1675578204) : StringDecoder.DecodeString(1675578188));
        this.documentNode.AppendChild(xmlElement2);
        XmlNode xmlNode;
        XmlElement xmlElement3;
        // The ID element is written only when the settings option is on and isOdlisna is true. It
        // uses BuildLikePattern, like the ID keys of the lines.
        if ((bool)GetSettings().GetRow()[StringDecoder.DecodeString(1675589640)] && isOdlisna)
        {
            xmlNode = modelNode.SelectSingleNode(string.Format(StringDecoder.DecodeString(1675578223), text));
            if (xmlNode != null)
            {
                xmlElement3 = document.CreateElement(StringDecoder.DecodeString(1675574180));
                xmlElement3.InnerText = this.BuildLikePattern(xmlNode.InnerText);
                xmlElement2.AppendChild(xmlElement3);
            }
        }

        xmlNode = modelNode.SelectSingleNode(string.Format(StringDecoder.DecodeString(1675578234), text));
        if (xmlNode != null)
        {
            xmlElement3 = document.CreateElement(StringDecoder.DecodeString(1675573942));
            xmlElement3.InnerText = xmlNode.InnerText;
            xmlElement2.AppendChild(xmlElement3);
        }

        xmlNode = modelNode.SelectSingleNode(string.Format(StringDecoder.DecodeString(1675578135), text));
        if (xmlNode != null)
        {
            xmlElement3 = document.CreateElement(StringDecoder.DecodeString(1675574063));
            xmlElement3.InnerText = xmlNode.InnerText;
            xmlElement2.AppendChild(xmlElement3);
        }

        xmlNode = modelNode.SelectSingleNode(string.Format(StringDecoder.DecodeString(1675578145), text));
        if (xmlNode != null)
        {
            xmlElement3 = document.CreateElement(StringDecoder.DecodeString(1675574069));
            xmlElement3.InnerText = xmlNode.InnerText;
            xmlElement2.AppendChild(xmlElement3);
        }

        // This field and the next each get their own parent element, and both use the same child
        // element name.
        xmlNode = modelNode.SelectSingleNode(string.Format(StringDecoder.DecodeString(1675578163), text));
        if (xmlNode != null)
        {
            xmlElement3 = document.CreateElement(StringDecoder.DecodeString(1675578058));
            xmlElement2.AppendChild(xmlElement3);
            XmlElement xmlElement4 = document.CreateElement(StringDecoder.DecodeString(1675574168));
            xmlElement4.InnerText = xmlNode.InnerText;
            xmlElement3.AppendChild(xmlElement4);
        }

        xmlNode = modelNode.SelectSingleNode(string.Format(StringDecoder.DecodeString(1675578064), text));
        if (xmlNode != null)
        {
            xmlElement3 = document.CreateElement(StringDecoder.DecodeString(1675573993));
            xmlElement2.AppendChild(xmlElement3);
            XmlElement xmlElement4 = document.CreateElement(StringDecoder.DecodeString(1675574168));
            xmlElement4.InnerText = xmlNode.InnerText;
            xmlElement3.AppendChild(xmlElement4);
        }

        xmlNode = modelNode.SelectSingleNode(string.Format(StringDecoder.DecodeString(1675578091), text));
        if (xmlNode != null)
        {
            xmlElement3 = document.CreateElement(StringDecoder.DecodeString(1675573900));
            xmlElement3.InnerText = xmlNode.InnerText;
            xmlElement2.AppendChild(xmlElement3);
        }

        xmlNode = modelNode.SelectSingleNode(string.Format(StringDecoder.DecodeString(1675578108), text));
        if (xmlNode != null)
        {
            xmlElement3 = document.CreateElement(StringDecoder.DecodeString(1675573912));
            xmlElement3.InnerText = xmlNode.InnerText;
            xmlElement2.AppendChild(xmlElement3);
        }

        xmlNode = modelNode.SelectSingleNode(string.Format(StringDecoder.DecodeString(1675578007), text));
        if (xmlNode != null)
        {
            xmlElement3 = document.CreateElement(StringDecoder.DecodeString(1675570786));
            xmlElement3.InnerText = xmlNode.InnerText;
            xmlElement2.AppendChild(xmlElement3);
        }

        xmlNode = modelNode.SelectSingleNode(string.Format(StringDecoder.DecodeString(1675578029), text));
        if (xmlNode != null)
        {
            xmlElement3 = document.CreateElement(StringDecoder.DecodeString(1675574193));
            xmlElement3.InnerText = xmlNode.InnerText;
            xmlElement2.AppendChild(xmlElement3);
        }

        // This group element is always appended, even when none of its four fields exist in the
        // source.
        xmlElement3 = document.CreateElement(StringDecoder.DecodeString(1675578045));
        xmlElement2.AppendChild(xmlElement3);
        xmlNode = modelNode.SelectSingleNode(string.Format(StringDecoder.DecodeString(1675577932), text));
        if (xmlNode != null)
        {
            XmlElement xmlElement4 = document.CreateElement(StringDecoder.DecodeString(1675574081));
            xmlElement4.InnerText = xmlNode.InnerText;
            xmlElement3.AppendChild(xmlElement4);
        }

        xmlNode = modelNode.SelectSingleNode(string.Format(StringDecoder.DecodeString(1675577948), text));
        if (xmlNode != null)
        {
            XmlElement xmlElement4 = document.CreateElement(StringDecoder.DecodeString(1675574109));
            xmlElement4.InnerText = xmlNode.InnerText;
            xmlElement3.AppendChild(xmlElement4);
        }

        xmlNode = modelNode.SelectSingleNode(string.Format(StringDecoder.DecodeString(1675577966), text));
        if (xmlNode != null)
        {
            XmlElement xmlElement4 = document.CreateElement(StringDecoder.DecodeString(1675574133));
            xmlElement4.InnerText = xmlNode.InnerText;
            xmlElement3.AppendChild(xmlElement4);
        }

        xmlNode = modelNode.SelectSingleNode(string.Format(StringDecoder.DecodeString(1675577982), text));
        if (xmlNode != null)
        {
            XmlElement xmlElement4 = document.CreateElement(StringDecoder.DecodeString(1675574033));
            xmlElement4.InnerText = xmlNode.InnerText;
            xmlElement3.AppendChild(xmlElement4);
        }

        // With isOdlisna, this element and the following group take their values from alternate
        // XPaths. Otherwise they repeat the base fields, so without isOdlisna all three groups
        // hold identical values.
        xmlNode = modelNode.SelectSingleNode(string.Format(isOdlisna ? StringDecoder.DecodeString(1675577871) : StringDecoder.DecodeString(1675578029), text));
        if (xmlNode != null)
        {
            xmlElement3 = document.CreateElement(StringDecoder.DecodeString(1675574435));
            xmlElement3.InnerText = xmlNode.InnerText;
            xmlElement2.AppendChild(xmlElement3);
        }

        xmlElement3 = document.CreateElement(StringDecoder.DecodeString(1675577902));
        xmlElement2.AppendChild(xmlElement3);
        xmlNode = modelNode.SelectSingleNode(string.Format(isOdlisna ? StringDecoder.DecodeString(1675577913) : StringDecoder.DecodeString(1675577932), text));
        if (xmlNode != null)
        {
            XmlElement xmlElement4 = document.CreateElement(StringDecoder.DecodeString(1675574081));
            xmlElement4.InnerText = xmlNode.InnerText;
            xmlElement3.AppendChild(xmlElement4);
        }

        xmlNode = modelNode.SelectSingleNode(string.Format(isOdlisna ? StringDecoder.DecodeString(1675577816) : StringDecoder.DecodeString(1675577948), text));
        if (xmlNode != null)
        {
            XmlElement xmlElement4 = document.CreateElement(StringDecoder.DecodeString(1675574109));
            xmlElement4.InnerText = xmlNode.InnerText;
            xmlElement3.AppendChild(xmlElement4);
        }

        xmlNode = modelNode.SelectSingleNode(string.Format(isOdlisna ? StringDecoder.DecodeString(1675577849) : StringDecoder.DecodeString(1675577966), text));
        if (xmlNode != null)
        {
            XmlElement xmlElement4 = document.CreateElement(StringDecoder.DecodeString(1675574133));
            xmlElement4.InnerText = xmlNode.InnerText;
            xmlElement3.AppendChild(xmlElement4);
        }

        xmlNode = modelNode.SelectSingleNode(string.Format(isOdlisna ? StringDecoder.DecodeString(1675577752) : StringDecoder.DecodeString(1675577982), text));
        if (xmlNode != null)
        {
            XmlElement xmlElement4 = document.CreateElement(StringDecoder.DecodeString(1675574033));
            xmlElement4.InnerText = xmlNode.InnerText;
            xmlElement3.AppendChild(xmlElement4);
        }

        // Copies the same base node used for an earlier single element, into a different element
        // name.
        xmlNode = modelNode.SelectSingleNode(string.Format(StringDecoder.DecodeString(1675578029), text));
        if (xmlNode != null)
        {
            xmlElement3 = document.CreateElement(StringDecoder.DecodeString(1675577784));
            xmlElement3.InnerText = xmlNode.InnerText;
            xmlElement2.AppendChild(xmlElement3);
        }

        // The third group always carries the four base fields, whatever isOdlisna is.
        xmlElement3 = document.CreateElement(StringDecoder.DecodeString(1675577672));
        xmlElement2.AppendChild(xmlElement3);
        xmlNode = modelNode.SelectSingleNode(string.Format(StringDecoder.DecodeString(1675577932), text));
        if (xmlNode != null)
        {
            XmlElement xmlElement4 = document.CreateElement(StringDecoder.DecodeString(1675574081));
            xmlElement4.InnerText = xmlNode.InnerText;
            xmlElement3.AppendChild(xmlElement4);
        }

        xmlNode = modelNode.SelectSingleNode(string.Format(StringDecoder.DecodeString(1675577948), text));
        if (xmlNode != null)
        {
            XmlElement xmlElement4 = document.CreateElement(StringDecoder.DecodeString(1675574109));
            xmlElement4.InnerText = xmlNode.InnerText;
            xmlElement3.AppendChild(xmlElement4);
        }

        xmlNode = modelNode.SelectSingleNode(string.Format(StringDecoder.DecodeString(1675577966), text));
        if (xmlNode != null)
        {
            XmlElement xmlElement4 = document.CreateElement(StringDecoder.DecodeString(1675574133));
            xmlElement4.InnerText = xmlNode.InnerText;
            xmlElement3.AppendChild(xmlElement4);
        }

        xmlNode = modelNode.SelectSingleNode(string.Format(StringDecoder.DecodeString(1675577982), text));
        if (xmlNode != null)
        {
            XmlElement xmlElement4 = document.CreateElement(StringDecoder.DecodeString(1675574033));
            xmlElement4.InnerText = xmlNode.InnerText;
            xmlElement3.AppendChild(xmlElement4);
        }

        result = true;
        return result;
    }

    /// <summary>
    /// Wraps the upper-cased value between a prefix and a suffix from StringDecoder; ToUpper uses
    /// the current culture. For example, ab12 becomes the prefix, then AB12, then the suffix, so
    /// keys built here in different methods compare equal whatever case the source uses.
    /// </summary>
    private string BuildLikePattern(string mluvSklCiselnik)
    {
        return StringDecoder.DecodeString(1675577695) + mluvSklCiselnik.ToUpper() + StringDecoder.DecodeString(1675577703);
    }

    private enum ModulPolozkyTypeEnum
    {
        Faktura,
        SkladovyDoklad,
        ObjPopRalsalio
    }
}
