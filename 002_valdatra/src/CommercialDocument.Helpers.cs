/*
 * Supplies the internal steps a commercial document uses to fill and save itself. It assigns a
 * document number from a number series and creates the schemas of two helper tables. It copies
 * offer items, looks up a contact name, and builds an audit description with an XML snapshot. It
 * pushes retention dates to the linked address and contact records and re-saves linked inquiry
 * records. The methods that take a SqlTransaction do all their loads and saves inside the caller's
 * transaction. A failing step copies the inner object's ErrorMessage onto this document and
 * returns false, so the caller must stop and read ErrorMessage.
 */
using System;
using System.Data;
using System.Xml;
using System.Data.SqlClient;
using System.Windows.Forms;

using valdatra;

internal partial class CommercialDocument : BusinessObject
{
    #region PRIVATE

    /// <summary>
    /// Loads the number series by id, asks it to build the final number, then copies the number,
    /// the series id and the series Cislo onto this document. The series object is disposed by the
    /// using block even on an early return.
    /// </summary>
    private bool AssignNumberSeries(Guid seriesId)
    {
        bool result = false;

        using (NumberSeries numberSeries = new NumberSeries(BaseApplication))
        {
            if (!numberSeries.LoadRecord(seriesId))
            {
                // The same prefix is used for a load failure and a build failure, and the series'
                // own message is appended after a line break to tell them apart.
                ErrorMessage = string.Format("Při zjišťování identifikátorů dokladu došlo k chybě:\r\n{0}", numberSeries.ErrorMessage);
                return result;
            }
            if (!numberSeries.BuildFinalNumber())
            {
                ErrorMessage = string.Format("Při zjišťování identifikátorů dokladu došlo k chybě:\r\n{0}", numberSeries.ErrorMessage);
                return result;
            }
            // These fields change only after both calls succeed, so a failure leaves the
            // document's previous number untouched.
            this.CisloDokladu = numberSeries.FinalCiselnaRada;
            this.CisloDokladuRada_ID = numberSeries.Id;
            this.CisloDokladuRada_Cislo = numberSeries.Cislo;
        }

        result = true;
        return result;
    }

    /// <summary>
    /// Builds only the column schemas of the two helper tables and adds no rows. Code that fills or
    /// reads them must use exactly these column names and types.
    /// </summary>
    private void CreateDataTables()
    {
        this.SeznamPrevzatychDokladuTable = new DataTable();
        this.SeznamPrevzatychDokladuTable.Columns.Add("ID", typeof(Guid));
        this.SeznamPrevzatychDokladuTable.Columns.Add("CisloDokladu", typeof(string));
        this.SeznamPrevzatychDokladuTable.Columns.Add("CisloDokladuRada_ID", typeof(Guid));
        this.SeznamPrevzatychDokladuTable.Columns.Add("CisloDokladuRada_Cislo", typeof(int));
        this.SeznamPrevzatychDokladuTable.Columns.Add("Popis", typeof(string));
        this.SeznamPrevzatychDokladuTable.Columns.Add("Uzavreno", typeof(bool));

        // Besides the overall totals, this table has one CelkemBDPH column for each suffix listed
        // below and DPH columns for two of those suffixes.
        this.RozpisNadpisovychPolozekTable = new DataTable();
        this.RozpisNadpisovychPolozekTable.Columns.Add("ID", typeof(Guid));
        this.RozpisNadpisovychPolozekTable.Columns.Add("Popis", typeof(string));
        this.RozpisNadpisovychPolozekTable.Columns.Add("NakupniCenaBDPHCelkem", typeof(decimal));
        this.RozpisNadpisovychPolozekTable.Columns.Add("CelkemBDPH", typeof(decimal));
        this.RozpisNadpisovychPolozekTable.Columns.Add("CelkemSDPH", typeof(decimal));
        this.RozpisNadpisovychPolozekTable.Columns.Add("ZiskCelkem", typeof(decimal));
        this.RozpisNadpisovychPolozekTable.Columns.Add("CelkemBDPH0", typeof(decimal));
        this.RozpisNadpisovychPolozekTable.Columns.Add("CelkemBDPH12", typeof(decimal));
        this.RozpisNadpisovychPolozekTable.Columns.Add("CelkemBDPH17", typeof(decimal));
        this.RozpisNadpisovychPolozekTable.Columns.Add("CelkemBDPH19", typeof(decimal));
        this.RozpisNadpisovychPolozekTable.Columns.Add("CelkemBDPH21", typeof(decimal));
        this.RozpisNadpisovychPolozekTable.Columns.Add("CelkemBDPH22", typeof(decimal));
        this.RozpisNadpisovychPolozekTable.Columns.Add("DPH12", typeof(decimal));
        this.RozpisNadpisovychPolozekTable.Columns.Add("DPH17", typeof(decimal));
    }

    /// <summary>
    /// Builds a new item owned by this document: it is marked as an inner object, and Parent_ID
    /// points at this document rather than at the source's parent. Every listed field comes from
    /// the source except Poradi, which takes the order argument so the caller can renumber the
    /// copies.
    /// </summary>
    private OfferItem CopyItem(OfferItem source, int order)
    {
        OfferItem item = new OfferItem(BaseApplication, PolozkaObjectName, PolozkaModuleCaption, this);
        item.IsInnerObject = true;
        item.Parent_ID = this.Id;
        item.UserLock = source.UserLock;
        item.Popis = source.Popis;
        item.Popis2 = source.Popis2;
        item.Popis3 = source.Popis3;
        item.Popis4 = source.Popis4;
        item.Identifikatory = source.Identifikatory;
        item.Katalog = source.Katalog;
        item.Katalog2 = source.Katalog2;
        item.Katalog3 = source.Katalog3;
        item.Katalog4 = source.Katalog4;
        item.Plu = source.Plu;
        item.Abbreviation = source.Abbreviation;
        item.CarovyKod = source.CarovyKod;
        item.Note = source.Note;
        item.TextMJ = source.TextMJ;
        item.PocetMJ = source.PocetMJ;
        item.Poradi = order;
        item.TypPolozky = source.TypPolozky;
        item.NakupniCenaBDPH = source.NakupniCenaBDPH;
        item.ObchPrirazka = source.ObchPrirazka;
        item.FinMarze = source.FinMarze;
        item.Rounding = source.Rounding;
        item.ProdejniCena = source.ProdejniCena;
        item.ProdejniCenaTyp = source.ProdejniCenaTyp;
        item.VatRate = source.VatRate;
        item.Sleva = source.Sleva;
        item.Hidden = source.Hidden;
        item.Locked = source.Locked;
        item.ProdejniCenaPredSlevou = source.ProdejniCenaPredSlevou;
        item.Master_ID = source.Master_ID;
        item.Detail_ID = source.Detail_ID;
        item.Detail_PocetMJ = source.Detail_PocetMJ;
        item.Volitelna = source.Volitelna;
        item.Cenik_ID = source.Cenik_ID;
        item.Poplatek = source.Poplatek;
        item.CenovaHladina_ID = source.CenovaHladina_ID;
        item.KodPolozky = source.KodPolozky;
        item.RemainingUnits = source.RemainingUnits;
        // Runs after every input field is set, so the derived prices come from the copied
        // quantities, rates and discounts and not from defaults.
        item.CalculatePrices();
        return item;
    }

    /// <summary>
    /// Returns an empty string for Guid.Empty without querying, and also when the query returns
    /// null. The query matches the id against both ID and Master_ID and runs on this document's
    /// connection and transaction, so it sees rows that are not yet committed.
    /// </summary>
    private string GetNameById(Guid contactId)
    {
        string name = string.Empty;
        if (contactId != Guid.Empty)
        {
            object value = SettingsContainer.DatabaseSettings.ExecuteScalar(string.Format("SELECT JmenoPrijmeni FROM KontaktyStandard WHERE ID='{0}' OR Master_ID='{0}'", contactId.ToString()), this.GetConnection(), this.transaction, new object[0]);
            if (value != null)
            {
                name = value.ToString();
            }
        }
        return name;
    }

    /// <summary>
    /// A static accessor in the shape of a delegate, so it can serve as a sort or selection key
    /// over items by Poradi.
    /// </summary>
    private static int GetItemOrder(OfferItem item)
    {
        return item.Poradi;
    }

    /// <summary>
    /// Returns the entry's Amount; like GetItemOrder, it suits being passed as a delegate.
    /// </summary>
    private static decimal GetEpxValue(AmountEntry entry)
    {
        return entry.Amount;
    }

    #endregion
    // /PRIVATE

    #region PROTECTED

    protected override bool BuildXmlDescription(out string description, out string xml)
    {
        // The base result comes first; if the base fails, the method returns false and the out
        // values stay as the base left them.
        if (!base.BuildXmlDescription(out description, out xml))
        {
            return false;
        }
        string documentTypeText = string.Empty;
        // A document type without a case here leaves the type text empty, and the description then
        // has a double space.
        switch (this.TypDokladu)
        {
            case ObjRalsalioPopDokladTypeEnum.Poptavka:
                documentTypeText = "poptávky";
                break;
            case ObjRalsalioPopDokladTypeEnum.Nabidka:
                documentTypeText = "nabídky";
                break;
            case ObjRalsalioPopDokladTypeEnum.Objednavka:
                documentTypeText = "objednávky";
                break;
            default:
                break;
        }
        // For example, a new Nabidka numbered "N1" gives "Vytvoření objektové nabídky 'N1'", and
        // an existing one gives "Úprava …" instead.
        description = string.Format("{0} objektové {1} '{2}'", this.IsNew ? "Vytvoření" : "Úprava", documentTypeText, this.CisloDokladu);
        XmlDocument document = new XmlDocument();
        XmlNode rootNode = document.CreateElement(this.ObjectName);
        document.AppendChild(rootNode);
        XmlNode node = document.CreateElement("IsInnerObject");
        // Written as true whatever the object's current IsInnerObject value is.
        node.InnerText = XmlConvert.ToString(true);
        rootNode.AppendChild(node);
        node = document.CreateElement("CisloDokladu");
        node.InnerText = this.CisloDokladu;
        rootNode.AppendChild(node);
        node = document.CreateElement("Popis");
        node.InnerText = this.Popis;
        rootNode.AppendChild(node);
        node = document.CreateElement("DatumVystaveni");
        // Unspecified mode writes each date with no time zone offset, which keeps the three dates
        // comparable as plain local values.
        node.InnerText = XmlConvert.ToString(this.DatumVystaveni, XmlDateTimeSerializationMode.Unspecified);
        rootNode.AppendChild(node);
        node = document.CreateElement("DatumVyrizeni");
        node.InnerText = XmlConvert.ToString(this.DatumVyrizeni, XmlDateTimeSerializationMode.Unspecified);
        rootNode.AppendChild(node);
        node = document.CreateElement("DatumPlatnosti");
        node.InnerText = XmlConvert.ToString(this.DatumPlatnosti, XmlDateTimeSerializationMode.Unspecified);
        rootNode.AppendChild(node);
        node = document.CreateElement("OdberatelKontakt_JmenoPrijmeni");
        node.InnerText = this.OdberatelKontakt_JmenoPrijmeni;
        rootNode.AppendChild(node);
        // The customer's company name, street, PSC and Misto go under a nested
        // OdberatelInfo/FirmaInfo pair rather than on the root.
        XmlNode customerNode = document.CreateElement("OdberatelInfo");
        rootNode.AppendChild(customerNode);
        XmlNode companyNode = document.CreateElement("FirmaInfo");
        customerNode.AppendChild(companyNode);
        node = document.CreateElement("Nazev");
        node.InnerText = this.Odberatel_Nazev;
        companyNode.AppendChild(node);
        node = document.CreateElement("Ulice");
        node.InnerText = this.Odberatel_Ulice;
        companyNode.AppendChild(node);
        node = document.CreateElement("PSC");
        node.InnerText = this.Odberatel_PSC;
        companyNode.AppendChild(node);
        node = document.CreateElement("MistoUrceni");
        node.InnerText = this.Odberatel_Misto;
        companyNode.AppendChild(node);
        node = document.CreateElement("Stav");
        // The enum is cast to int, so the snapshot stores the numeric state.
        node.InnerText = XmlConvert.ToString((int)this.Stav);
        rootNode.AppendChild(node);
        node = document.CreateElement("StavPoznamka");
        node.InnerText = this.StavPoznamka;
        rootNode.AppendChild(node);
        node = document.CreateElement("MenaKod");
        node.InnerText = this.MenaKod;
        rootNode.AppendChild(node);
        node = document.CreateElement("NakupniCenaBDPHCelkem");
        node.InnerText = XmlConvert.ToString(this.NakupniCenaBDPHCelkem);
        rootNode.AppendChild(node);
        node = document.CreateElement("ZiskCelkem");
        node.InnerText = XmlConvert.ToString(this.ZiskCelkem);
        rootNode.AppendChild(node);
        node = document.CreateElement("CelkemBDPH");
        node.InnerText = XmlConvert.ToString(this.CelkemBDPH);
        rootNode.AppendChild(node);
        node = document.CreateElement("CelkemSDPH");
        node.InnerText = XmlConvert.ToString(this.CelkemSDPH);
        rootNode.AppendChild(node);

        // The Polozky element is created only when there is at least one item, so a document with
        // no items has no empty Polozky node.
        if (this.Polozky.Count > 0)
        {
            XmlNode itemsNode = document.CreateElement("Polozky");
            foreach (OfferItem item in this.Polozky)
            {
                // Each item element is named after the document's ObjectName with an "r" prefix.
                XmlNode itemNode = document.CreateElement(string.Format("r{0}", this.ObjectName));
                node = document.CreateElement("ID");
                node.InnerText = XmlConvert.ToString(item.Id);
                itemNode.AppendChild(node);
                // Nadpisova and Textova items carry no prices, so only ID, Popis, Poradi and
                // TypPolozky are written for them.
                if (item.TypPolozky == ObjRalsalioPopPolozkaTypeEnum.Nadpisova || item.TypPolozky == ObjRalsalioPopPolozkaTypeEnum.Textova)
                {
                    node = document.CreateElement("Popis");
                    node.InnerText = item.Popis;
                    itemNode.AppendChild(node);
                    node = document.CreateElement("Poradi");
                    node.InnerText = XmlConvert.ToString(item.Poradi);
                    itemNode.AppendChild(node);
                    node = document.CreateElement("TypPolozky");
                    node.InnerText = XmlConvert.ToString((int)item.TypPolozky);
                    itemNode.AppendChild(node);
                }
                else
                {
                    node = document.CreateElement("Popis");
                    node.InnerText = item.Popis;
                    itemNode.AppendChild(node);
                    node = document.CreateElement("Poradi");
                    node.InnerText = XmlConvert.ToString(item.Poradi);
                    itemNode.AppendChild(node);
                    node = document.CreateElement("TypPolozky");
                    node.InnerText = XmlConvert.ToString((int)item.TypPolozky);
                    itemNode.AppendChild(node);
                    node = document.CreateElement("Katalog");
                    node.InnerText = item.Katalog;
                    itemNode.AppendChild(node);
                    node = document.CreateElement("PocetMJ");
                    node.InnerText = XmlConvert.ToString(item.PocetMJ);
                    itemNode.AppendChild(node);
                    node = document.CreateElement("NakupniCenaBDPH");
                    node.InnerText = XmlConvert.ToString(item.NakupniCenaBDPH);
                    itemNode.AppendChild(node);
                    node = document.CreateElement("ProdejniCenaBDPHMJ");
                    node.InnerText = XmlConvert.ToString(item.ProdejniCenaBDPHMJ);
                    itemNode.AppendChild(node);
                    node = document.CreateElement("ProdejniCenaSDPHMJ");
                    node.InnerText = XmlConvert.ToString(item.ProdejniCenaSDPHMJ);
                    itemNode.AppendChild(node);
                    node = document.CreateElement("ObchPrirazka");
                    node.InnerText = XmlConvert.ToString(item.ObchPrirazka);
                    itemNode.AppendChild(node);
                    node = document.CreateElement("FinMarze");
                    node.InnerText = XmlConvert.ToString(item.FinMarze);
                    itemNode.AppendChild(node);
                    node = document.CreateElement("SazbaDPH");
                    // Several element names differ from their properties: SazbaDPH holds VatRate,
                    // ZiskMJ holds UnitProfit, Skryta holds Hidden and ZbyvaMJ holds
                    // RemainingUnits.
                    node.InnerText = XmlConvert.ToString(item.VatRate);
                    itemNode.AppendChild(node);
                    node = document.CreateElement("Sleva");
                    node.InnerText = XmlConvert.ToString(item.Sleva);
                    itemNode.AppendChild(node);
                    node = document.CreateElement("ZiskMJ");
                    node.InnerText = XmlConvert.ToString(item.UnitProfit);
                    itemNode.AppendChild(node);
                    node = document.CreateElement("Skryta");
                    node.InnerText = XmlConvert.ToString(item.Hidden);
                    itemNode.AppendChild(node);
                    node = document.CreateElement("Volitelna");
                    node.InnerText = XmlConvert.ToString(item.Volitelna);
                    itemNode.AppendChild(node);
                    node = document.CreateElement("Poplatek");
                    node.InnerText = XmlConvert.ToString(item.Poplatek);
                    itemNode.AppendChild(node);
                    node = document.CreateElement("ZbyvaMJ");
                    node.InnerText = XmlConvert.ToString(item.RemainingUnits);
                    itemNode.AppendChild(node);
                    node = document.CreateElement("Cenik_ID");
                    node.InnerText = XmlConvert.ToString(item.Cenik_ID);
                    itemNode.AppendChild(node);
                }
                itemsNode.AppendChild(itemNode);
            }
            rootNode.AppendChild(itemsNode);
        }

        // InnerXml of a document with no declaration node gives just the root element as a string.
        xml = document.InnerXml;
        return true;
    }

    /// <summary>
    /// Pushes this document's type, number and date range to the customer's address record and,
    /// when OdlisnyKonPrij is set, to the KonPrij address record, along with their chosen contacts.
    /// Every load and save runs in the given transaction.
    /// </summary>
    private bool ApplyGdprRetention(SqlTransaction sqlTransaction)
    {
        bool result = false;
        DateTime issueDate = this.DatumVystaveni;
        // The issue date falls back to the date part of LastModifyDate when DatumVystaveni is
        // unset (MinDate).
        if (issueDate == SettingsContainer.DatabaseSettings.MinDate)
        {
            issueDate = this.LastModifyDate.Date;
        }
        DateTime validUntil = SettingsContainer.DatabaseSettings.MinDate;
        validUntil = this.DatumPlatnosti;
        // The end date is taken from DatumPlatnosti, then from the raw DatumVystaveni, then from
        // the date part of LastModifyDate, checking each for MinDate in turn.
        if (validUntil == SettingsContainer.DatabaseSettings.MinDate)
        {
            validUntil = this.DatumVystaveni;
        }
        if (validUntil == SettingsContainer.DatabaseSettings.MinDate)
        {
            validUntil = this.LastModifyDate.Date;
        }
        // The configured day count is added to whichever date was chosen. For example, with no
        // DatumPlatnosti, a DatumVystaveni of day D and a count of 30, the end date is D + 30.
        validUntil = validUntil.AddDays(BaseApplication.CurrentGlobalniNastaveni.AdresaAutomatGDPRPlatnostPocet);
        for (int pass = 1; pass <= 2; pass++)
        {
            // The ids are reset on every pass, so in pass 2 with OdlisnyKonPrij false both stay
            // empty and the pass does nothing.
            Guid companyId = Guid.Empty, contactId = Guid.Empty;
            switch (pass)
            {
                case 1:
                    {
                        companyId = this.Odberatel_ID;
                        contactId = this.OdberatelKontakt_ID;
                        break;
                    }
                case 2:
                    {
                        if (this.OdlisnyKonPrij)
                        {
                            companyId = this.KonPrij_ID;
                            contactId = this.KonPrijKontakt_ID;
                        }
                        break;
                    }
            }

            if (companyId != Guid.Empty)
            {
                using (AddressRecord address = new AddressRecord(this.BaseApplication))
                {
                    // The transaction is set before LoadRecord so that the read and the later Save
                    // share the caller's transaction.
                    address.SetTransaction(sqlTransaction);
                    if (!address.LoadRecord(companyId))
                    {
                        this.ErrorMessage = address.ErrorMessage;
                        return result;
                    }

                    bool changed = false;
                    // changed reports whether the address record was modified, and it decides
                    // below whether a Save is needed at all.
                    if (!address.ApplyDocumentNumbering(this.TypDokladu, this.CisloDokladu, issueDate, validUntil, out changed))
                    {
                        this.ErrorMessage = address.ErrorMessage;
                        return result;
                    }
                    if (contactId != Guid.Empty)
                    {
                        // A contact id that is not in the loaded address's Kontakty list gives
                        // null and is skipped without an error.
                        ContactPerson contact = address.Kontakty.Find(person => 
                            person.Id == contactId);
                        if (contact != null)
                        {
                            bool contactChanged = false;
                            if (!contact.ApplyDocumentFilter(this.TypDokladu, this.CisloDokladu, issueDate, validUntil, out contactChanged))
                            {
                                this.ErrorMessage = contact.ErrorMessage;
                                return result;
                            }
                            if (contactChanged)
                            {
                                changed = true;
                            }
                        }
                    }
                    // The address is saved only when the address or its contact reports a change;
                    // the address Save is expected to write the changed contact along with it.
                    if (changed)
                    {
                        if (!address.Save())
                        {
                            this.ErrorMessage = address.ErrorMessage;
                            // Returning here does not undo a save already done in pass 1; rolling
                            // that back is left to the owner of the transaction.
                            return result;
                        }
                    }
                }
            }
        }
        result = true;
        return result;
    }

    /// <summary>
    /// Re-saves the inquiry record for the current JobId and then the one held in emptyGuid, all in
    /// the given transaction.
    /// </summary>
    private void RefreshOrderLinks(SqlTransaction sqlTransaction)
    {
        for (int pass = 1; pass <= 2; pass++)
        {
            Guid jobId = new Guid();
            switch (pass)
            {
                // default shares case 1's body; the loop only produces passes 1 and 2.
                default:
                case 1:
                    {
                        jobId = this.JobId;
                        break;
                    }
                case 2:
                    {
                        // When emptyGuid equals JobId, that record was already re-saved in pass 1,
                        // so the method returns without saving it twice.
                        if (this.emptyGuid == this.JobId)
                        {
                            return;
                        }
                        jobId = this.emptyGuid;
                        break;
                    }
            }
            // Empty ids are skipped.
            if (jobId != Guid.Empty)
            {
                using (InquiryRecord job = new InquiryRecord(this.BaseApplication))
                {
                    job.SetTransaction(sqlTransaction);
                    // A record that fails to load is skipped silently, and Save's result is not
                    // checked, so this method never reports failure.
                    if (job.LoadRecord(jobId))
                    {
                        job.Save();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs the owned-object cleanup only when disposing. Lists are cleared and then nulled, so
    /// later code must check for null. The base cleanup is called last, whether or not disposing is
    /// true.
    /// </summary>
    protected override void ReleaseResources(bool disposing)
    {
        if (disposing)
        {
            if (this.Polozky != null)
            {
                this.Polozky.Clear();
                this.Polozky = null;
            }
            if (this.InformacniVazby != null)
            {
                this.InformacniVazby.Clear();
                this.InformacniVazby = null;
            }
            // The table is cleared before it is disposed, and the field is then nulled.
            if (this.SeznamPrevzatychDokladuTable != null)
            {
                this.SeznamPrevzatychDokladuTable.Clear();
                this.SeznamPrevzatychDokladuTable.Dispose();
                this.SeznamPrevzatychDokladuTable = null;
            }
        }
        base.ReleaseResources(disposing);
    }

    #endregion
    // /PROTECTED
}
