/// <summary>
/// Parses an XML string into a list of ValidityRecord items, lets callers update or add one record
/// by its Kod, and serializes the list back to XML. Reload parses itemsXml and exposes a snapshot
/// array through InnerObject. A parse failure is kept in loadError and blocks every later XML
/// build. ApplyValidity edits or appends a record, then builds XML without validation, while
/// TryExportXml validates with ListIds first. EditInDialog shows a ValidityForm bound to this list,
/// which CloseForm and disposal can close.
/// </summary>
internal sealed class ValidityPeriodEditor : DataObjectList
{
    /// <summary>
    /// Stays null until EditInDialog runs, so CloseForm and disposal check it before use.
    /// </summary>
    private ValidityForm form;
    private System.Collections.Generic.List<ValidityRecord> items;
    /// <summary>
    /// Kept from the constructor, and every Reload reparses this same string, so a reload with
    /// another parentId still yields the same records.
    /// </summary>
    private string itemsXml;
    private System.Guid parentId;
    /// <summary>
    /// Null after a successful parse; after a failed one it holds the parser's message, or an empty
    /// string if none was given.
    /// </summary>
    private string loadError;
    public ValidityPeriodEditor(MainApplication application, System.Guid parentId, string itemsXml)
    {
        BaseApplication = application;
        ListObjectName = StringResources.GetString(-1775936675);
        ListObjectLocation = valdatra.DBObjectLocationEnum.Agenda;
        this.itemsXml = itemsXml;
        // Must run here: items stays null until LoadItems assigns it, and BuildXml and
        // ApplyValidity enumerate it.
        this.Reload(parentId);
    }
    public System.Guid Parent_ID
    {
        get
        {
            return this.parentId;
        }
        set
        {
            this.parentId = value;
        }
    }
    public override System.Data.DataRow CreateRowFromObject(object item)
    {
        return base.CreateRowFromObject(item);
    }
    public override void FillRowFromObject(object item, System.Data.DataRow row)
    {
        base.FillRowFromObject(item, row);
    }
    /// <summary>
    /// Each call creates a new form and replaces the stored reference; the result is true only for
    /// DialogResult.OK.
    /// </summary>
    public bool EditInDialog(System.Windows.Forms.Control owner)
    {
        this.form = new ValidityForm();
        return base.ShowAsChildForm(this.form, owner, this) == System.Windows.Forms.DialogResult.OK;
    }
    public void CloseForm()
    {
        if (this.form != null)
        {
            this.form.Close();
        }
    }
    public void Reload(System.Guid parentId)
    {
        this.Parent_ID = parentId;
        this.LoadItems();
        // ToArray gives a new array holding the same record references, so later edits to existing
        // records show through, but records added by ApplyValidity do not.
        base.InnerObject = this.items.ToArray();
    }
    public bool TryExportXml(out string xml)
    {
        // Passing true makes ListIds check the items before anything is serialized.
        return this.BuildXml(out xml, true);
    }
    private bool BuildXml(out string xml, bool validate)
    {
        bool result = false;
        xml = string.Empty;
        if (this.loadError != null)
        {
            this.ErrorMessage = this.loadError;
            return result;
        }
        if (validate)
        {
            if (!this.ListIds(this.items))
            {
                this.ErrorMessage = base.ErrorMessage;
                return result;
            }
        }
        // An empty list succeeds with xml left as an empty string, not as an empty root element.
        if (this.items.Count < 1)
        {
            result = true;
            return result;
        }
        System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
        System.Xml.XmlNode xmlNode = xmlDocument.CreateElement(StringResources.GetString(-1775935642));
        xmlDocument.AppendChild(xmlNode);
        using (System.Collections.Generic.List<ValidityRecord>.Enumerator enumerator = this.items.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                ValidityRecord current = enumerator.Current;
                System.Xml.XmlNode newChild;
                // The first record that fails export stops the build, leaving xml empty and
                // surfacing that record's message.
                if (!current.ExportToXml(xmlDocument, out newChild))
                {
                    this.ErrorMessage = current.ErrorMessage;

                    return result;
                }
                xmlNode.AppendChild(newChild);
            }
        }
        // No XML declaration node was added, so InnerXml holds just the root element and its
        // children.
        xml = xmlDocument.InnerXml;
        result = true;
        return result;
    }
    public bool UpdateValidity(string reason, System.DateTime validFrom, System.DateTime validTo, out string xml, out bool changed)
    {
        // Uses the fixed AutomatKod code and a count of -1, clears revocation, and allows only
        // extensions.
        return this.ApplyValidity(ProcessingRecord.AutomatKod, reason, validFrom, validTo, -1, true, true, out xml, out changed);
    }
    public bool ApplyValidity(string code, string reason, System.DateTime validFrom, System.DateTime validTo, int count, bool clearRevocation, bool onlyExtend, out string xml, out bool changed)
    {
        bool result = false;
        xml = string.Empty;
        changed = false;
        ValidityRecord record = null;
        // Linear search where the first record with a matching Kod wins, so any later duplicates
        // are never touched.
        using (System.Collections.Generic.List<ValidityRecord>.Enumerator enumerator = this.items.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                ValidityRecord current = enumerator.Current;
                if (current.Kod == code)
                {
                    record = current;
                    break;
                }
            }
        }
        if (record != null)
        {
            bool flag = false;
            // With onlyExtend, a validTo equal to or later than the stored PlatnostDo is applied.
            // An earlier one leaves the record as is with changed false, yet XML is still built
            // and true is returned.
            if (onlyExtend)
            {
                if (validTo >= record.PlatnostDo)
                {
                    flag = true;
                }
            }
            else
            {
                flag = true;
            }
            if (flag)
            {
                record.DuvodZpracovani = reason;
                record.PlatnostOd = validFrom;
                record.PlatnostDo = validTo;
                record.PlatnostPocet = count;
                if (clearRevocation)
                {
                    record.Odvolano = SettingsContainer.DatabaseSettings.MinDate;
                }
                // Existing records are saved at once. If the save fails, false is returned with
                // xml empty, and the fields keep their new in-memory values.
                if (!record.Save())
                {
                    this.ErrorMessage = record.ErrorMessage;
                    return result;
                }
                changed = true;
            }
        }
        else
        {
            // A new record is only added to items and not saved here, so it survives only through
            // the XML returned below.
            record = new ValidityRecord(base.BaseApplication, null);
            record.IsInnerObject = true;
            record.Kod = code;
            record.DuvodZpracovani = reason;
            record.PlatnostOd = validFrom;
            record.PlatnostDo = validTo;
            record.PlatnostPocet = count;
            this.items.Add(record);
            changed = true;
        }
        // Built without validation, so ListIds is skipped, but a stored loadError still makes this
        // fail.
        if (!this.BuildXml(out xml, false))
        {
            return result;
        }
        result = true;
        return result;
    }
    public static bool ParseItems(string xml, MainApplication application, out System.Collections.Generic.List<ValidityRecord> records, out string errorMessage)
    {
        bool result = false;
        errorMessage = string.Empty;
        records = new System.Collections.Generic.List<ValidityRecord>();
        // A null or empty string gives success with an empty list.
        if (!string.IsNullOrEmpty(xml))
        {
            System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
            // LoadXml throws on malformed XML. Nothing catches it here, so it reaches the caller,
            // including the constructor through Reload.
            xmlDocument.LoadXml(xml);
            System.Xml.XmlNodeList xmlNodeList = xmlDocument.SelectNodes(StringResources.GetString(-1775935657));
            System.Collections.IEnumerator enumerator = xmlNodeList.GetEnumerator();
            using (enumerator as System.IDisposable)
            {
                while (enumerator.MoveNext())
                {
                    System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)enumerator.Current;
                    ValidityRecord record = new ValidityRecord(application, null);
                    record.IsInnerObject = true;
                    // The first import failure returns false, and records then holds only the
                    // records imported before it.
                    if (!record.ImportFromXml(xmlNode))
                    {
                        errorMessage = record.ErrorMessage;
                        return result;
                    }
                    records.Add(record);
                }
            }
        }
        result = true;
        return result;
    }
    private void LoadItems()
    {
        string errorMessage = null;
        // A failed parse leaves a partial list, so building XML is refused until a successful reload.
        this.loadError = ValidityPeriodEditor.ParseItems(this.itemsXml, base.BaseApplication, out this.items, out errorMessage) ? null : (errorMessage ?? string.Empty);
        if (this.loadError != null)
        {
            this.ErrorMessage = this.loadError;
        }
    }
    protected override void ReleaseManagedResources(bool disposing)
    {
        if (disposing)
        {
            if (this.items != null)
            {
                this.items.Clear();
                this.items = null;
            }
            if (this.form != null)
            {
                this.form.Dispose();
                this.form = null;
            }
        }
        // The base cleanup always runs, after this class's own items and form are released.
        base.ReleaseManagedResources(disposing);
    }
}
