using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

using valdatra;

/// <summary>
/// Members of the commercial document that its own code and its callers use and that none of the
/// other pieces of the class holds: the state of a new document, the action record of a save and a
/// delete, and the customer and recipient blocks of the XML import.
/// </summary>
internal partial class CommercialDocument : BusinessObject
{
    /// <summary>
    /// Set by a caller that opens the card of a linked document: the card neither loads nor saves
    /// its window position and opens in the normal window state.
    /// </summary>
    public bool DoNotLoadAndSaveWindowPosition { get; set; }

    /// <summary>
    /// A new document (keepValues false) is issued today, in the home currency (quantity and rate 1)
    /// with the agenda's three VAT rates; an offer is valid for the agenda's number of days. A copy
    /// (keepValues true) keeps the values read from its source, and its items, links and
    /// attachments become new records of the copy (a link to the source now links the copy).
    /// </summary>
    protected override bool Initialize(bool keepValues)
    {
        Guid sourceId = Id;
        if (!base.Initialize(keepValues))
            return false;

        if (!keepValues)
        {
            DatumVystaveni = DateTime.Now.Date;
            DatumVyrizeni = SettingsContainer.DatabaseSettings.MinDate;
            DatumPlatnosti = SettingsContainer.DatabaseSettings.MinDate;
            PrijatyDokladDatum = SettingsContainer.DatabaseSettings.MinDate;
            PlatbaDatumSplatnosti = SettingsContainer.DatabaseSettings.MinDate;
            PlatbaDatumUhrady = SettingsContainer.DatabaseSettings.MinDate;
            MenaKod = string.Empty;
            MenaMnozstvi = 1;
            MenaKurz = 1;
            SazbaDPHZakladni = BaseApplication.CurrentGlobalniNastaveni.SazbaDPHZakladni;
            SazbaDPHSnizena = BaseApplication.CurrentGlobalniNastaveni.SazbaDPHSnizena;
            SazbaDPHDalsi1 = BaseApplication.CurrentGlobalniNastaveni.SazbaDPHDalsi1;
            if (TypDokladu == ObjRalsalioPopDokladTypeEnum.Nabidka)
                DatumPlatnosti = DatumVystaveni.AddDays(BaseApplication.CurrentGlobalniNastaveni.NabidkaPlatnostDnu);
        }
        else
        {
            foreach (OfferItem item in Polozky)
            {
                item.IsNew = true;
                item.Id = Guid.NewGuid();
                item.Parent_ID = Id;
            }
            foreach (InformationLink link in InformacniVazby)
            {
                link.IsNew = true;
                link.Id = Guid.NewGuid();
                if (link.Cil_ID == sourceId)
                    link.Cil_ID = Id;
                if (link.Zdroj_ID == sourceId)
                    link.Zdroj_ID = Id;
            }
            foreach (DocumentAttachment attachment in PripojeneDokumenty)
            {
                attachment.IsNew = true;
                attachment.Id = Guid.NewGuid();
                attachment.Parent_ID = Id;
            }
            KomentarText = string.Empty;
            KomentarFlag = KomentarFlagTypeEnum.None;
        }
        return true;
    }

    /// <summary>
    /// Records the save as an action of the document (Parent_ID, EntityName) in the transaction of
    /// the save; its name and data are the description and the XML of BuildXmlDescription.
    /// </summary>
    private bool CompleteWrite(SqlTransaction sqlTransaction)
    {
        string description;
        string xml;
        if (!BuildXmlDescription(out description, out xml))
            return false;

        using (ActionRecord2 action = new ActionRecord2(BaseApplication, Id, ObjectName))
        {
            action.IsInnerObject = true;
            action.SetTransaction(sqlTransaction);
            action.TypAkce = TypAkceTypeEnum.ZmenaZaznamu;
            action.NazevAkce = SettingsContainer.DatabaseSettings.Truncate(description, 255);
            action.DataAkce = xml;
            if (!action.Save())
            {
                ErrorMessage = action.ErrorMessage;
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Deletes the actions of the document in the transaction of the delete, so that none is left
    /// without its document.
    /// </summary>
    private bool DobraNySmazOsirelyZaznamyAkci(SqlTransaction sqlTransaction)
    {
        using (ActionRecord2 action = new ActionRecord2(BaseApplication, Id, ObjectName))
        using (SqlCommand command = sqlTransaction.Connection.CreateCommand())
        {
            command.Transaction = sqlTransaction;
            command.CommandText = "DELETE FROM [" + action.ObjectName + "] WHERE Parent_ID = @Parent_ID AND EntityName = @EntityName";
            command.Parameters.AddWithValue("@Parent_ID", Id);
            command.Parameters.AddWithValue("@EntityName", ObjectName);
            try
            {
                SettingsContainer.DatabaseSettings.ExecuteNonQuery(command);
            }
            catch (SqlException ex)
            {
                ErrorMessage = ex.Message;
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Reads the customer and the final recipient from the two blocks that ExportToXml writes, each
    /// holding the address record: its Id and the name, street, postal code, place, country, ICO and
    /// DIC stored on the document. A missing block or element leaves the document's value as it
    /// is; an Id that is not a Guid stops the import.
    /// </summary>
    private bool ImportAddressesFromXml(XmlNode node)
    {
        for (int pass = 1; pass <= 2; pass++)
        {
            XmlNode container = node[pass == 1 ? StringResources.hic(-1775884268) : StringResources.hic(-1775884254)];
            if (container == null || container.FirstChild == null)
                continue;

            XmlNode address = container.FirstChild;
            Guid id = pass == 1 ? Odberatel_ID : KonPrij_ID;
            XmlNode idNode = address["Id"];
            if (idNode != null && idNode.InnerText.Length > 0)
            {
                if (!SettingsContainer.DatabaseSettings.IsGuid(idNode.InnerText))
                {
                    ErrorMessage = StringResources.GetString("CommercialDocument_InvalidAddressId");
                    return false;
                }
                id = XmlConvert.ToGuid(idNode.InnerText);
            }

            if (pass == 1)
            {
                Odberatel_ID = id;
                Odberatel_Nazev = ReadAddressText(address, "Nazev", Odberatel_Nazev);
                Odberatel_Ulice = ReadAddressText(address, "Ulice", Odberatel_Ulice);
                Odberatel_PSC = ReadAddressText(address, "PSC", Odberatel_PSC);
                Odberatel_Misto = ReadAddressText(address, "Misto", Odberatel_Misto);
                Odberatel_Stat = ReadAddressText(address, "Stat", Odberatel_Stat);
                Odberatel_ICO = ReadAddressText(address, "ICO", Odberatel_ICO);
                Odberatel_DIC = ReadAddressText(address, "DIC", Odberatel_DIC);
            }
            else
            {
                KonPrij_ID = id;
                KonPrij_Nazev = ReadAddressText(address, "Nazev", KonPrij_Nazev);
                KonPrij_Ulice = ReadAddressText(address, "Ulice", KonPrij_Ulice);
                KonPrij_PSC = ReadAddressText(address, "PSC", KonPrij_PSC);
                KonPrij_Misto = ReadAddressText(address, "Misto", KonPrij_Misto);
                KonPrij_Stat = ReadAddressText(address, "Stat", KonPrij_Stat);
                KonPrij_ICO = ReadAddressText(address, "ICO", KonPrij_ICO);
                KonPrij_DIC = ReadAddressText(address, "DIC", KonPrij_DIC);
            }
        }
        return true;
    }

    private static string ReadAddressText(XmlNode address, string name, string current)
    {
        XmlNode valueNode = address[name];
        return valueNode == null ? current : valueNode.InnerText;
    }
}

/// <summary>
/// One row of the detail table of the XML import (Parent_ID is the item made for the row) while
/// the items are matched to it.
/// </summary>
internal sealed class RowContext
{
    public DataRow Row;

    /// <summary>True for the item that the row was made for.</summary>
    public bool IsItemOfRow(OfferItem item)
    {
        return item.Id == (Guid)Row["Parent_ID"];
    }
}
