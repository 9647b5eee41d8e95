/*
 * Settles source documents after a takeover, rewrites item link ids, runs numbering and lookup
 * queries, and carries a commercial document to and from XML. CloseSourceDocuments closes the
 * inquiries and offers listed in SeznamPrevzatychDokladuTable inside a transaction supplied by the
 * caller. ExportToXml first extends the instance's exclude and include lists, then writes the
 * document's own properties and nests address, job, bank account, item and price-list nodes under
 * the returned node. ImportFromXml extends the import exclude list, then either prepares a new
 * document from a template or loads and lock-checks a stored one, reads the properties and
 * sub-sections, and saves. The methods that can fail report it through ErrorMessage and a false
 * result, stopping at the first error.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using System.Collections.Generic;

using valdatra;

internal partial class CommercialDocument : BusinessObject
{
    #region "===========Transakce=========="

    /// <summary>
    /// Walks the taken-over documents and closes each source inquiry or offer that is still open,
    /// returning false with ErrorMessage set at the first load or save failure. Every load, save
    /// and query joins tr, and the method neither commits nor rolls it back, so saves made before a
    /// failure stay pending in that transaction for the caller. An empty table, or rows of other
    /// document types only, give true with nothing changed.
    /// </summary>
    public Boolean CloseSourceDocuments(SqlTransaction tr)
    {
        // bReturn stays false through every early exit and becomes true only after the whole loop
        // has run.
        Boolean bReturn = false;
        DataRow dataRowPrevzDoklad = null;
        string sErrMessage = string.Empty;
        valdatra.ObjRalsalioPopDokladTypeEnum TypPrevzatehoDokladu;

        foreach (DataRow row in SeznamPrevzatychDokladuTable.Rows)
        {
            dataRowPrevzDoklad = row;
            // A row whose flag column, named by the resource lookup, is true is skipped with no
            // load or save.
            if ((Boolean)dataRowPrevzDoklad[StringResources.hic(-1775976152)])
            {
                continue;
            }
            // The prefix carries this row's document number and is put before the inner object's
            // ErrorMessage on any failure below.
            sErrMessage = string.Format(StringResources.hic(-1775976186), dataRowPrevzDoklad["CisloDokladu"].ToString());

            // The column value is unboxed straight into the enum, so it must hold a value of that
            // enum's type.
            TypPrevzatehoDokladu = (ObjRalsalioPopDokladTypeEnum)dataRowPrevzDoklad[StringResources.hic(-1775976133)];
            switch (TypPrevzatehoDokladu)
            {
                case ObjRalsalioPopDokladTypeEnum.Poptavka:
                    using (DisposeForwardingObject poptavka = new DisposeForwardingObject(this.BaseApplication))
                    {
                        poptavka.SetTransaction(tr);
                        // The Guid of the source record comes from a resource-named column of the
                        // same row.
                        if (!poptavka.LoadRecord((Guid)dataRowPrevzDoklad[StringResources.hic(-1775797188)]))
                        {
                            this.ErrorMessage = sErrMessage + poptavka.ErrorMessage;
                            return bReturn;
                        }
                        // Only an inquiry whose DatumVyrizeni still equals the database minimum
                        // date gets today's date and the Prevzata state; any other date leaves it
                        // unchanged and unsaved.
                        if (poptavka.DatumVyrizeni == SettingsContainer.DatabaseSettings.MinDate)
                        {
                            // DateTime.Now.Date drops the time part, so the stored value is
                            // midnight of the current local day.
                            poptavka.DatumVyrizeni = DateTime.Now.Date;
                            poptavka.Stav = valdatra.ObjRalsalioPopStavTypeEnum.Prevzata;
                            if (!poptavka.Save())
                            {
                                this.ErrorMessage = sErrMessage + poptavka.ErrorMessage;
                                return bReturn;
                            }
                        }
                    }
                    break;
                case valdatra.ObjRalsalioPopDokladTypeEnum.Nabidka:
                    using (ApplyStateForm nabidka = new ApplyStateForm(this.BaseApplication))
                    {
                        nabidka.SetTransaction(tr);
                        if (!nabidka.LoadRecord((Guid)dataRowPrevzDoklad[StringResources.hic(-1775797188)]))
                        {
                            this.ErrorMessage = sErrMessage + nabidka.ErrorMessage;
                            return bReturn;
                        }
                        // The same minimum-date rule applies to offers, but an offer is closed
                        // with the Uzavrena state.
                        if (nabidka.DatumVyrizeni == SettingsContainer.DatabaseSettings.MinDate)
                        {
                            nabidka.DatumVyrizeni = DateTime.Now.Date;
                            nabidka.Stav = valdatra.ObjRalsalioPopStavTypeEnum.Uzavrena;
                            if (!nabidka.Save())
                            {
                                this.ErrorMessage = sErrMessage + nabidka.ErrorMessage;
                                return bReturn;
                            }
                        }

                        //test, zda nabidka nema jine varianty, ktere nejsou v tabulce SeznamPrevzatychDokladuTable
                        DataTable dtVarianty = SettingsContainer.DatabaseSettings.GetDataTable(String.Format(
                                "Select ObjRalsalioPop_Varianty.Section_ID from ObjRalsalioPop_Varianty where Section_ID <>'{0}' and Master_ID='{1}' and ISNULL(DatumVyrizeni,'{2}') = '{2}'",
                                nabidka.Varianta_ID.ToString(),
                                nabidka.Id.ToString(),
                                SettingsContainer.DatabaseSettings.MinDate.ToString(SettingsContainer.DatabaseSettings.GetSqlDateFormat())), GetConnection(), tr);

                        // The query returns the other variants of the same offer (same Master_ID,
                        // different Section_ID) whose DatumVyrizeni is null or the minimum date,
                        // and runs on this object's connection inside tr.
                        foreach (DataRow rowVarianta in dtVarianty.Rows)
                        {
                            // A variant is closed as not chosen only when no row of
                            // SeznamPrevzatychDokladuTable holds its Section_ID in
                            // ProhoziVariantu_ID. Example: an offer has open variants A, B and C,
                            // the current row loaded A, and only A is listed; B and C then get
                            // ZvolenaJinaVarianta while A keeps Uzavrena.
                            if (SeznamPrevzatychDokladuTable.Select(String.Format("ProhoziVariantu_ID='{0}'", ((Guid)rowVarianta["Section_ID"]).ToString())).Length == 0)
                            {
                                using (ApplyStateForm nabidkaNevybrana = new ApplyStateForm(this.BaseApplication))
                                {
                                    nabidkaNevybrana.SetTransaction(tr);
                                    if (!nabidkaNevybrana.LoadRecord((Guid)rowVarianta["Section_ID"]))
                                    {
                                        this.ErrorMessage = sErrMessage + nabidkaNevybrana.ErrorMessage;
                                        return bReturn;
                                    }
                                    // No minimum-date check is needed here because the query
                                    // returned only variants that are still open.
                                    nabidkaNevybrana.DatumVyrizeni = DateTime.Now.Date;
                                    nabidkaNevybrana.Stav = valdatra.ObjRalsalioPopStavTypeEnum.ZvolenaJinaVarianta;
                                    if (!nabidkaNevybrana.Save())
                                    {
                                        this.ErrorMessage = sErrMessage + nabidkaNevybrana.ErrorMessage;
                                        return bReturn;
                                    }
                                }
                            }
                        }
                    }
                    break;
                // Other document types have no source record to close and pass through unchanged.
                default:
                    break;
            }
        }
        // Reached only when every row was handled without error.
        bReturn = true;
        return bReturn;
    }
    #endregion

    #region "===========Metody========"
    /// <summary>
    /// Gives every distinct non-empty Master_ID and Detail_ID in the list a fresh Guid and changes
    /// the items in place. One dictionary is shared across all items and both fields, so links
    /// between items survive. Example: item A has Detail_ID X, and item B has Master_ID X and
    /// Detail_ID Y; both X references become the same new X', and Y becomes Y'. Guid.Empty is never
    /// remapped, so an item with no parent or detail id keeps the empty value.
    /// </summary>
    public void RegenerateItemIds(List<OfferItem> objekty)
    {
        Dictionary<Guid, Guid> dicGuidIDs = new Dictionary<Guid, Guid>();

        foreach (OfferItem polozka in objekty)
        {
            // The Master_ID entry is created before Detail_ID is checked, so an item whose two ids
            // are equal gets one new Guid for both.
            if (polozka.Master_ID != Guid.Empty)
            {
                if (!dicGuidIDs.ContainsKey(polozka.Master_ID))
                    dicGuidIDs.Add(polozka.Master_ID, Guid.NewGuid());
            }

            if (polozka.Detail_ID != Guid.Empty && !dicGuidIDs.ContainsKey(polozka.Detail_ID))
                dicGuidIDs.Add(polozka.Detail_ID, Guid.NewGuid());

            // By this point each non-empty id of this item has an entry, so neither lookup can
            // miss.
            if (polozka.Master_ID != Guid.Empty)
                polozka.Master_ID = dicGuidIDs[polozka.Master_ID];

            if (polozka.Detail_ID != Guid.Empty)
                polozka.Detail_ID = dicGuidIDs[polozka.Detail_ID];
        }
    }
    #endregion

    #region "===========Format desetinnych mist=========="
    /// <summary>
    /// Returns the home currency symbol when asked for it, or when the document has no MenaKod;
    /// otherwise it returns the document's currency code. The recursive call passes true, so it
    /// ends after one level.
    /// </summary>
    public string GetCurrencySymbol(Boolean bDomaciMena)
    {
        if (bDomaciMena)
            return BaseApplication.CurrentGlobalniNastaveni.SymbolDomaciMeny;

        if (!string.IsNullOrEmpty(MenaKod))
            return MenaKod;

        return GetCurrencySymbol(true);

    }

    #endregion

    #region "===========Kontrola pocitana do nabidkove ceny=========="
    /// <summary>
    /// Fills a query template from the resources with ObjectName, Varianta_ID and Id, runs it with
    /// a null transaction argument, and returns the Pocet value plus one. With no rows the result
    /// is 1. Example: Pocet 4 gives 5.
    /// </summary>
    public int GetNextSequenceNumber()
    {
        Guid gVarianta = Varianta_ID;
        Guid gID = Id;
        int iReturn = 0;
        String sSQL = String.Format(StringResources.hic(-1775976215), ObjectName, gVarianta.ToString(), gID.ToString());

        using (System.Data.DataTable dt = SettingsContainer.DatabaseSettings.GetDataTable(
            sSQL,
            GetConnection(),
            null))
        {
            foreach (DataRow row in dt.Rows)
            {
                // Each row overwrites iReturn, so when several rows come back only the last one's
                // Pocet counts.
                iReturn = (Int32)row["Pocet"];
            }
            // The increment happens once, after the loop, whether or not any row was read.
            iReturn++;
        }
        return iReturn;
    }
    /// <summary>
    /// Uses the same three format arguments as GetNextSequenceNumber with another resource query,
    /// also with a null transaction, and returns the DataTable to the caller without disposing it.
    /// </summary>
    public DataTable LoadRelatedRows()
    {
        Guid gVarianta = Varianta_ID;
        Guid gID = Id;
        DataTable dtReturn = SettingsContainer.DatabaseSettings.GetDataTable(
            String.Format(StringResources.hic(-1775975569), ObjectName, gVarianta.ToString(), gID.ToString()),
            GetConnection(),
            null);

        return dtReturn;
    }

    #endregion

    #region "===========Kopirovani=========="
    /// <summary>
    /// Builds an ItemSummaryObject bound to this document and flagged as an inner object; the item
    /// creates its own InnerObjectDataRow from a one-element array that holds only itself.
    /// </summary>
    public ItemSummaryObject CreateInnerObject()
    {
        ItemSummaryObject item = new ItemSummaryObject(this.BaseApplication, this);

        item.IsInnerObject = true;
        item.InnerObjectDataRow = item.CreateDataRow(new ItemSummaryObject[] { item });

        return item;
    }
    #endregion

    #region "===========XML Export==========="

    /// <summary>
    /// The base export runs first. The exclude and include lists are then extended, and only after
    /// that are the properties written through ExportObjectToXml. Any name added after that call has no effect on
    /// the property output.
    /// </summary>
    public override Boolean ExportToXml(XmlDocument doc, out XmlNode returnNode)
    {
        Boolean bReturn = false;
        // If the base export fails, returnNode keeps whatever the base assigned and no list is
        // changed.
        if (!base.ExportToXml(doc, out returnNode))
            return bReturn;

        // MenaKod and Mena_ID are left out of the property output whatever the currency.
        XMLExportExcludePropertyList.Add("MenaKod");
        XMLExportExcludePropertyList.Add("Mena_ID");

        XMLExportExcludePropertyList.Add("DataView");
        XMLExportExcludePropertyList.Add("Zpracovatel_ID");
        XMLExportExcludePropertyList.Add("__Tisk");

        // With no currency code, a fixed block of currency-dependent property names is excluded as
        // well.
        Boolean bBezMeny = string.IsNullOrEmpty(MenaKod);
        if (bBezMeny)
        {
            XMLExportExcludePropertyList.Add(StringResources.hic(-1775797057));
            XMLExportExcludePropertyList.Add(StringResources.hic(-1775975537));
            XMLExportExcludePropertyList.Add(StringResources.hic(-1775975814));
            XMLExportExcludePropertyList.Add(StringResources.hic(-1775968491));
            XMLExportExcludePropertyList.Add(StringResources.hic(-1775968332));
            XMLExportExcludePropertyList.Add(StringResources.hic(-1775975827));
            XMLExportExcludePropertyList.Add(StringResources.hic(-1775975871));
            XMLExportExcludePropertyList.Add(StringResources.hic(-1775975890));
            XMLExportExcludePropertyList.Add(StringResources.hic(-1775975924));
            XMLExportExcludePropertyList.Add(StringResources.hic(-1775975700));
            XMLExportExcludePropertyList.Add(StringResources.hic(-1775975731));
            XMLExportExcludePropertyList.Add(StringResources.hic(-1775975766));
            XMLExportExcludePropertyList.Add(StringResources.hic(-1775975800));
            XMLExportExcludePropertyList.Add(StringResources.hic(-1775975068));
            XMLExportExcludePropertyList.Add(StringResources.hic(-1775968686));
            XMLExportExcludePropertyList.Add(StringResources.hic(-1775968712));
            XMLExportExcludePropertyList.Add(StringResources.hic(-1775975088));
            XMLExportExcludePropertyList.Add(StringResources.hic(-1775975115));
            XMLExportExcludePropertyList.Add(StringResources.hic(-1775975146));
            XMLExportExcludePropertyList.Add(StringResources.hic(-1775974922));
            XMLExportExcludePropertyList.Add(StringResources.hic(-1775974935));
        }

        if (!BaseApplication.CurrentUser.AllowNakupniCena)
        {
            XMLExportExcludePropertyList.Add(StringResources.hic(-1775797090));
            XMLExportExcludePropertyList.Add(StringResources.hic(-1775797087));
            // The two names added here also appear in the no-currency block, so they are added
            // only when that block did not run. Example: a user without purchase-price rights on a
            // document with no MenaKod gets them from the block above; on a document with a
            // MenaKod they come from here.
            if (!bBezMeny)
            {
                XMLExportExcludePropertyList.Add(StringResources.hic(-1775968491));
                XMLExportExcludePropertyList.Add(StringResources.hic(-1775968332));
            }
        }

        // Only offers (Nabidka) export Pocet and its companion property.
        if (TypDokladu != valdatra.ObjRalsalioPopDokladTypeEnum.Nabidka)
        {
            XMLExportExcludePropertyList.Add(StringResources.hic(-1775964959));
            XMLExportExcludePropertyList.Add("Pocet");
        }

        // This property is written only for orders (Objednavka).
        if (TypDokladu != valdatra.ObjRalsalioPopDokladTypeEnum.Objednavka)
        {
            XMLExportExcludePropertyList.Add(StringResources.hic(-1775974967));
        }

        // The eleven names below are written only for an order with ZalohovaFaktura set; any other
        // type, or an order without that flag, excludes them.
        if (TypDokladu != valdatra.ObjRalsalioPopDokladTypeEnum.Objednavka || !ZalohovaFaktura)
        {
            XMLExportExcludePropertyList.Add(StringResources.hic(-1775975005));
            XMLExportExcludePropertyList.Add(StringResources.hic(-1775975033));
            XMLExportExcludePropertyList.Add(StringResources.hic(-1775975309));
            XMLExportExcludePropertyList.Add(StringResources.hic(-1775975314));
            XMLExportExcludePropertyList.Add(StringResources.hic(-1775975353));
            XMLExportExcludePropertyList.Add(StringResources.hic(-1775975376));
            XMLExportExcludePropertyList.Add(StringResources.hic(-1775975404));
            XMLExportExcludePropertyList.Add(StringResources.hic(-1775975423));
            XMLExportExcludePropertyList.Add(StringResources.hic(-1775975175));
            XMLExportExcludePropertyList.Add(StringResources.hic(-1775975202));
            XMLExportExcludePropertyList.Add(StringResources.hic(-1775975223));
        }

        // These sixteen names are excluded for every document, whatever its type or the user's
        // rights.
        XMLExportExcludePropertyList.Add(StringResources.hic(-1775826222));
        XMLExportExcludePropertyList.Add(StringResources.hic(-1775797022));
        XMLExportExcludePropertyList.Add(StringResources.hic(-1775964904));
        XMLExportExcludePropertyList.Add(StringResources.hic(-1775964686));
        XMLExportExcludePropertyList.Add(StringResources.hic(-1775964690));
        XMLExportExcludePropertyList.Add(StringResources.hic(-1775964712));
        XMLExportExcludePropertyList.Add(StringResources.hic(-1775964747));
        XMLExportExcludePropertyList.Add(StringResources.hic(-1775964767));
        XMLExportExcludePropertyList.Add(StringResources.hic(-1775826203));
        XMLExportExcludePropertyList.Add(StringResources.hic(-1775797028));
        XMLExportExcludePropertyList.Add(StringResources.hic(-1775964771));
        XMLExportExcludePropertyList.Add(StringResources.hic(-1775964791));
        XMLExportExcludePropertyList.Add(StringResources.hic(-1775965081));
        XMLExportExcludePropertyList.Add(StringResources.hic(-1775965101));
        XMLExportExcludePropertyList.Add(StringResources.hic(-1775965106));
        XMLExportExcludePropertyList.Add(StringResources.hic(-1775965124));

        // Four names go on the include list before the property write.
        XMLExportPropertyList.Add(StringResources.hic(-1775818675));
        XMLExportPropertyList.Add(StringResources.hic(-1775818691));
        XMLExportPropertyList.Add(StringResources.hic(-1775818707));
        XMLExportPropertyList.Add(StringResources.hic(-1775818725));

        // returnNode is reassigned here, so every node appended below hangs under the node this
        // call produces, not the one from the base export.
        if (!this.ExportObjectToXml(this, doc, out returnNode))
            return bReturn;

        // The text before and after the body is written as separate elements only when non-empty,
        // unless AllwaysExportXMLEmptyValues forces it out empty.
        if (!SettingsContainer.DatabaseSettings.IsEmpty(TextPred) || AllwaysExportXMLEmptyValues)
        {
            XmlNode textPredNode = doc.CreateElement(StringResources.hic(-1775975259));
            textPredNode.InnerText = TextPred;
            returnNode.AppendChild(textPredNode);
        }

        if (!SettingsContainer.DatabaseSettings.IsEmpty(TextZa) || AllwaysExportXMLEmptyValues)
        {
            XmlNode textZaNode = doc.CreateElement(StringResources.hic(-1775975280));
            textZaNode.InnerText = TextZa;
            returnNode.AppendChild(textZaNode);
        }

        // The buyer goes out through a temporary AddressRecord. A stored address is loaded first
        // when Odberatel_ID is set, then its name, street, postal code, place, country and
        // registration and tax ids are overwritten with the values copied onto this document, so
        // the XML shows the document's own copy. With an empty Odberatel_ID nothing is loaded and
        // only the copied values fill the record.
        XmlNode odberatelContainerNode = doc.CreateElement(StringResources.hic(-1775884268));
        using (AddressRecord odberatel = new AddressRecord(BaseApplication))
        {
            XmlNode odberatelNode;

            odberatel.AllwaysExportXMLEmptyValues = AllwaysExportXMLEmptyValues;
            if (Odberatel_ID != Guid.Empty && !odberatel.LoadRecord(Odberatel_ID))
            {
                ErrorMessage = odberatel.ErrorMessage;
                return bReturn;
            }
            odberatel.Nazev = Odberatel_Nazev;
            odberatel.Ulice = Odberatel_Ulice;
            odberatel.PostalCode = Odberatel_PSC;
            odberatel.Misto = Odberatel_Misto;
            odberatel.Stat = Odberatel_Stat;
            odberatel.ICO = Odberatel_ICO;
            odberatel.TaxId = Odberatel_DIC;
            odberatel.Id = Odberatel_ID;

            // UseXMLExportOnlyDokladPropertyMode is turned on when there is no stored address or
            // the current user's address rights are AccessRightsEnum.None.
            if (Odberatel_ID == Guid.Empty || BaseApplication.CurrentUser.Adresa_AR == valdatra.AccessRightsEnum.None)
                odberatel.UseXMLExportOnlyDokladPropertyMode = true;

            if (!odberatel.ExportToXml(doc, out odberatelNode))
            {
                ErrorMessage = odberatel.ErrorMessage;
                return bReturn;
            }

            // The container is attached to returnNode only after the inner export succeeded; on an
            // earlier failure the method returns false without it.
            odberatelContainerNode.AppendChild(odberatelNode);
            returnNode.AppendChild(odberatelContainerNode);
        }

        // The final recipient goes through the same steps as the buyer: load, overwrite with the
        // KonPrij_ fields, rights check and export.
        XmlNode konecnyPrijemceContainerNode = doc.CreateElement(StringResources.hic(-1775884254));
        using (AddressRecord konecnyPrijemce = new AddressRecord(BaseApplication))
        {
            XmlNode konecnyPrijemceNode;

            konecnyPrijemce.AllwaysExportXMLEmptyValues = AllwaysExportXMLEmptyValues;
            if (KonPrij_ID != Guid.Empty && !konecnyPrijemce.LoadRecord(KonPrij_ID))
            {
                ErrorMessage = konecnyPrijemce.ErrorMessage;
                return bReturn;
            }
            konecnyPrijemce.Nazev = KonPrij_Nazev;
            konecnyPrijemce.Ulice = KonPrij_Ulice;
            konecnyPrijemce.PostalCode = KonPrij_PSC;
            konecnyPrijemce.Misto = KonPrij_Misto;
            konecnyPrijemce.Stat = KonPrij_Stat;
            konecnyPrijemce.ICO = KonPrij_ICO;
            konecnyPrijemce.TaxId = KonPrij_DIC;
            konecnyPrijemce.Id = KonPrij_ID;

            if (KonPrij_ID == Guid.Empty || BaseApplication.CurrentUser.Adresa_AR == valdatra.AccessRightsEnum.None)
                konecnyPrijemce.UseXMLExportOnlyDokladPropertyMode = true;

            if (!konecnyPrijemce.ExportToXml(doc, out konecnyPrijemceNode))
            {
                ErrorMessage = konecnyPrijemce.ErrorMessage;
                return bReturn;
            }

            konecnyPrijemceContainerNode.AppendChild(konecnyPrijemceNode);
            returnNode.AppendChild(konecnyPrijemceContainerNode);
        }

        // The job is written only when JobId is set. It is always loaded from the database, and
        // only its Zkratka is replaced by this document's JobAbbreviation before export.
        if (JobId != Guid.Empty)
        {
            XmlNode zakazkaNode = doc.CreateElement("Zakazka");
            using (InquiryRecord zakazka = new InquiryRecord(this.BaseApplication))
            {
                zakazka.AllwaysExportXMLEmptyValues = AllwaysExportXMLEmptyValues;
                if (!zakazka.LoadRecord(JobId))
                {
                    ErrorMessage = zakazka.ErrorMessage;
                    return bReturn;
                }

                zakazka.Zkratka = JobAbbreviation;
                // Job export is limited by Zakazka_AR, separately from address rights.
                if (BaseApplication.CurrentUser.Zakazka_AR == valdatra.AccessRightsEnum.None)
                {
                    zakazka.UseXMLExportOnlyDokladPropertyMode = true;
                }

                XmlNode node;

                if (!zakazka.ExportToXml(doc, out node))
                {
                    ErrorMessage = zakazka.ErrorMessage;
                    return bReturn;
                }

                zakazkaNode.AppendChild(node);
                returnNode.AppendChild(zakazkaNode);
            }
        }

        // A bank account node is added only when ZalohovaFaktura is set and BankovniUcet_ID is
        // non-empty; no user-rights check is made for it.
        if (ZalohovaFaktura && BankovniUcet_ID != Guid.Empty)
        {
            XmlNode bankuContainerNode = doc.CreateElement("BankovniUcet");

            using (BankAccount bankovniUcet = new BankAccount(this.BaseApplication))
            {
                bankovniUcet.AllwaysExportXMLEmptyValues = AllwaysExportXMLEmptyValues;
                if (!bankovniUcet.LoadRecord(BankovniUcet_ID))
                {
                    ErrorMessage = bankovniUcet.ErrorMessage;
                    return bReturn;
                }

                XmlNode bankuNode;

                if (!bankovniUcet.ExportToXml(doc, out bankuNode))
                {
                    ErrorMessage = bankovniUcet.ErrorMessage;
                    return bReturn;
                }
                bankuContainerNode.AppendChild(bankuNode);
                returnNode.AppendChild(bankuContainerNode);
            }
        }

        // With no items, no item container element is written at all.
        if (Polozky.Count > 0)
        {
            XmlNode polozkyNode = doc.CreateElement("objektydoplneniKmenu");

            XmlNode tmpNodePolozky;

            foreach (OfferItem tmpRoP in Polozky)
            {
                // Each item takes this document's AllwaysExportXMLEmptyValues before its own
                // export.
                tmpRoP.AllwaysExportXMLEmptyValues = AllwaysExportXMLEmptyValues;
                if (!tmpRoP.ExportToXml(doc, out tmpNodePolozky))
                {
                    ErrorMessage = tmpRoP.ErrorMessage;
                    return bReturn;
                }
                polozkyNode.AppendChild(tmpNodePolozky);

                // The price-list entry is nested inside the item's own node, not beside it in the
                // item container.
                if (tmpRoP.Cenik_ID != Guid.Empty)
                {
                    XmlNode CenarozpocetNode = doc.CreateElement("Cenarozpocet");
                    using (PriceListItem cenarozpocet = new PriceListItem(this.BaseApplication))
                    {
                        cenarozpocet.AllwaysExportXMLEmptyValues = AllwaysExportXMLEmptyValues;
                        if (!cenarozpocet.LoadRecord(tmpRoP.Cenik_ID))
                        {
                            ErrorMessage = cenarozpocet.ErrorMessage;
                            return bReturn;
                        }
                        // Cenik_AR rights decide whether the price-list entry is exported in the
                        // restricted mode.
                        if (BaseApplication.CurrentUser.Cenik_AR == valdatra.AccessRightsEnum.None)
                            cenarozpocet.UseXMLExportOnlyDokladPropertyMode = true;

                        XmlNode node;

                        if (!cenarozpocet.ExportToXml(doc, out node))
                        {
                            ErrorMessage = cenarozpocet.ErrorMessage;
                            return bReturn;
                        }

                        CenarozpocetNode.AppendChild(node);
                        tmpNodePolozky.AppendChild(CenarozpocetNode);
                    }
                }
            }
            // The item container joins returnNode only after every item and price-list export
            // succeeded.
            returnNode.AppendChild(polozkyNode);
        }

        bReturn = true;
        return bReturn;
    }
    #endregion

    #region "===========XML Import==========="

    /// <summary>
    /// Import order matters. The exclude list must be complete before the property import ImportObjectFromXml(this,
    /// node). Template and lock handling must come before any field is read. Totals are
    /// recalculated only after items are read, and Insert runs last.
    /// </summary>
    public override Boolean ImportFromXml(XmlNode node)
    {
        // Any step that fails returns false at once; values already read into this object remain,
        // and nothing is saved because Save is the final step.
        Boolean returnValue = false;

        if (!base.ImportFromXml(node))
            return returnValue;

        // The import exclude list is broader than the export one: it also holds the
        // currency-dependent and purchase-price names, so the generic property import never takes
        // these from the XML.
        XMLImportExcludePropertyList.Add("MenaKod");
        XMLImportExcludePropertyList.Add("Mena_ID");
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775826222));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775797022));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775964904));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775964686));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775964690));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775964712));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775964747));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775964767));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775825954));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775917512));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775974568));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775826203));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775797028));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775964771));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775964791));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775965081));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775965101));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775965106));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775965124));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775825946));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775917563));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775797057));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775975537));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775975814));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775797090));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775968491));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775797087));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775968332));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775974603));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775975827));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775974614));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775975871));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775974644));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775975890));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775974417));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775975146));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775974464));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775975924));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775974491));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775975700));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775974521));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775974922));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775974789));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775975731));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775974819));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775975766));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775974852));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775974935));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775796366));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775975800));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775796381));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775975068));
        XMLImportExcludePropertyList.Add(StringResources.hic(-1775975175));

        XMLImportExcludePropertyList.Add("DataView");
        XMLImportExcludePropertyList.Add("Zpracovatel_ID");
        XMLImportExcludePropertyList.Add("__Tisk");

        // For a company that is not a VAT payer, Sazba_Uid is ignored on import as well.
        if (!BaseApplication.CurrentFirma.PlatceDPH)
            XMLImportExcludePropertyList.Add("Sazba_Uid");

        XmlNode subNode = null;

        Boolean bNovyDoklad;
        // ReadUseXmlIds decides whether the XML describes a new document (bNovyDoklad true) or one
        // already stored.
        if (!this.ReadUseXmlIds(node, out bNovyDoklad))
            return returnValue;

        if (bNovyDoklad)
        {
            Guid tmpSheetID = Guid.Empty;
            Guid tmpGroupID = Guid.Empty;

            //nacteni ObjRalsalioPop_Sheets.Section_ID
            if (!this.ReadSheetAndGroup(node, out tmpSheetID, out tmpGroupID))
                return returnValue;

            // Sheet and group are replaced only when the XML gives a non-empty id; otherwise the
            // values already on the object stay.
            if (tmpSheetID != Guid.Empty)
                Sheet_ID = tmpSheetID;

            if (tmpGroupID != Guid.Empty)
                Group_ID = tmpGroupID;

            Guid cisloDokladuRadaId = Guid.Empty;
            // The CisloDokladuRada_ID element is optional, but when it is present its text must be
            // a Guid, or the import stops with a message.
            subNode = node.SelectSingleNode("CisloDokladuRada_ID");
            if (subNode != null)
            {
                if (!SettingsContainer.DatabaseSettings.IsGuid(subNode.InnerText))
                {
                    ErrorMessage = "Hodnota veličiny CisloDokladuRada_ID ve vstupním xml souboru není vstup. ID GUID.";
                    return returnValue;
                }
                cisloDokladuRadaId = System.Xml.XmlConvert.ToGuid(subNode.InnerText);
            }

            // A non-empty series id applies that template to the new document before any property
            // is imported from the XML.
            if (cisloDokladuRadaId != Guid.Empty)
            {
                if (!ApplyTemplate(cisloDokladuRadaId))
                    return returnValue;

                // When the XML also has a CisloDokladu element, the number, the series id and the
                // series counter are reset after the template.
                if (node.SelectSingleNode("CisloDokladu") != null)
                {
                    CisloDokladu = string.Empty;
                    CisloDokladuRada_ID = Guid.Empty;
                    CisloDokladuRada_Cislo = 0;
                }
            }
        }
        else
        {
            //nacist danou polozku z DB
            if (!LoadRecord(Id))
                return returnValue;

            //test, zda je v DB zaznam editovatelny
            valdatra.ProgramModuleEnum programModule = ProgramModuleEnum.None;
            // The document type picks the program module for the lock check; any other type checks
            // with ProgramModuleEnum.None.
            switch (TypDokladu)
            {
                case ObjRalsalioPopDokladTypeEnum.Poptavka:
                    programModule = valdatra.ProgramModuleEnum.Poptavky;
                    break;
                case ObjRalsalioPopDokladTypeEnum.Nabidka:
                    programModule = valdatra.ProgramModuleEnum.Nabidky;
                    break;
                case ObjRalsalioPopDokladTypeEnum.Objednavka:
                    programModule = valdatra.ProgramModuleEnum.Objednavky;
                    break;
                default:
                    break;
            }

            // Two separate refusals share one message: a lock that cannot be taken on the agenda
            // connection within this object's transaction, and a UserLock already set on the
            // loaded record.
            if (!SettingsContainer.DatabaseSettings.CanLockRecord(Id, programModule, BaseApplication.SQLServer.AgendaConnection, transaction, BaseApplication))
            {
                ErrorMessage = String.Format("Nelze prevzit doklad č.{0}, protoze byl v nejake jine casti programu otevren pro editaci!", CisloDokladu);
                return returnValue;
            }
            if (UserLock)
            {
                ErrorMessage = String.Format("Nelze prevzit doklad č.{0}, protoze byl v nejake jine casti programu otevren pro editaci!", CisloDokladu);
                return returnValue;
            }
        }

        // The generic property import runs only after the new-or-stored branch, so it works on top
        // of the applied template or the loaded record.
        if (!this.ImportObjectFromXml(this, node))
            return returnValue;

        // The remaining sections are read by helper methods in this fixed order, and the first
        // failure ends the import.
        if (!ReadTextFields(node))
            return returnValue;

        if (!ImportAddressesFromXml(node))
            return returnValue;

        if (!ReadCurrency(node))
            return returnValue;

        if (!ReadItems(node))
            return returnValue;

        if (!ReadJob(node))
            return returnValue;

        // The bank account is read only for an order with ZalohovaFaktura set; the &&
        // short-circuits, so ReadBankAccount is not called otherwise, and the flag tested is the
        // value after the XML properties were imported.
        if (TypDokladu == ObjRalsalioPopDokladTypeEnum.Objednavka && ZalohovaFaktura && !ReadBankAccount(node))
            return returnValue;

        // RecalculateTotals runs unconditionally and has no failure result, so after it only Save
        // can still stop the import.
        RecalculateTotals();

        if (!Save())
            return returnValue;

        returnValue = true;
        return returnValue;
    }


    #endregion
}
