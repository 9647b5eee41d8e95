/*
 * Reads a commercial document's header values and line items from an XML import node, then loads
 * and saves those items and the document's information links inside a SQL transaction. ReadItems
 * walks the item records and sends each one either to AddFreeItem or to the price-list path. That
 * path is ImportPriceListItem, optionally preceded by ImportNewPriceListItem, which first imports
 * the price-list record. Every added item also gets a row in a temporary details table through
 * AddDetailRow, and those rows are cross-checked afterwards to attach TPV links to the items. Read
 * methods report failure by setting ErrorMessage and returning false, and lookups during import
 * run on the shared `transaction` field.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Xml;
using valdatra;
using System.Data;
internal partial class CommercialDocument: BusinessObject
{
/// <summary>
/// Each while loop below runs at most once, because its body always ends in break or return, so it
/// acts as a conditional. If TextZa fails validation, TextPred may already have been assigned.
/// </summary>
bool ReadTextFields(XmlNode node)
{
XmlNode textNode= null;
textNode = node.SelectSingleNode("TextPred");

while (textNode!=null)
{
if (SettingsContainer.DatabaseSettings.IsValidRichText(textNode.InnerText) == false)
{
ErrorMessage = "Nesprávně zadaný textový povinný popis před.";
return false;
}

TextPred = textNode.InnerText;
break;
}


textNode= node.SelectSingleNode("TextZa");

while (textNode!=null)
{
if (SettingsContainer.DatabaseSettings.IsValidRichText(textNode.InnerText) == false)
{
ErrorMessage = "Nesprávně zadaný textový povinný popis za.";
return false;
}

TextZa = textNode.InnerText;
break;
}

return true;
}

/// <summary>
/// Resets the currency to code empty, amount 1 and rate 1 first, so a missing or empty MenaKod
/// leaves the document without a foreign currency. The override nodes MenaKurz and MenaMnozstvi are
/// read only when a currency code was found.
/// </summary>
bool ReadCurrency(XmlNode node)
{
XmlNode valueNode;
MenaKod = String.Empty;
MenaMnozstvi = 1;
MenaKurz = 1;
valueNode= node.SelectSingleNode("MenaKod");

if (valueNode!=null && String.IsNullOrEmpty(valueNode.InnerText) == false)
{
// ExecuteScalar yields null when no currency has the given code; otherwise the result is cast to
// Guid for LoadRecord.
object currencyId = SettingsContainer.DatabaseSettings.ExecuteScalar(StringResources.hic(-1776077601), BaseApplication.SQLServer.AgendaConnection, transaction, new object[] { "@Kod", valueNode.InnerText });

if (currencyId == null)
{
ErrorMessage = "Záznam do evidence měn se zadaným kódem " + valueNode.InnerText + " nebyl nalezen.";
return false;
}


CurrencyRecord currency = new CurrencyRecord(BaseApplication);
try
{
// The loaded currency record supplies the default code, amount and rate, which the XML below may
// override.
if (currency.LoadRecord((Guid) currencyId) == false)
{
ErrorMessage = currency.ErrorMessage;
return false;
}

MenaKod = currency.Kod;
MenaMnozstvi= currency.Mnozstvi;
MenaKurz= currency.Kurz;
}
finally
{
// The finally block disposes the record on every path, including the early return when loading
// fails.
currency.Dispose();
}

String message;
decimal rate = 1;
int amount = 1;
message = String.Empty;



// An explicit rate overrides the stored one and must be positive. For example, 25.5 is accepted,
// while 0 or -1 sets the error.
valueNode= node.SelectSingleNode("MenaKurz");

if (valueNode!=null)
{
if (SettingsContainer.DatabaseSettings.TryReadXmlValue (valueNode, out rate, out message)==false)
{
ErrorMessage = message;
return false;
}

MenaKurz= rate;
if (MenaKurz <= 0)
{
ErrorMessage = "Je nutné zadat nenulový a nezáporný kurz cizí měny.";
return false;
}




// Once a rate is given, the amount node becomes mandatory and must also be positive. For example,
// rate 25.5 with amount 100 is stored as is.
valueNode= node.SelectSingleNode("MenaMnozstvi");
if (valueNode == null)
{
ErrorMessage = "Není zadáno množství pro zadanou kurzy cizí měny.";
return false;
}

if (SettingsContainer.DatabaseSettings.TryReadXmlValue (valueNode, out amount, out message)==false)
{
ErrorMessage = message;
return false;
}

MenaMnozstvi = amount;
if (MenaMnozstvi <= 0)
{
ErrorMessage = "Je nutné zadat nenulové a nezáporné množství a pro daný kurz cizí měny.";
return false;
}
}
}
return true;
}

/// <summary>
/// Zakazka_ID takes precedence over Zakazka_Zkratka. When neither node is present, JobId and
/// JobAbbreviation keep their current values and the method succeeds.
/// </summary>
bool ReadJob(XmlNode node)
{
XmlNode valueNode= node.SelectSingleNode("Zakazka_ID");

if (valueNode!=null)
{
if (SettingsContainer.DatabaseSettings.IsGuid(valueNode.InnerText) == false)
{
ErrorMessage = "Nesprávně zadaný identifikátor záznamu v agendě Zakázky.";
return false;
}

// Constructing the Guid is reached only after IsGuid accepted the text.
Guid jobId = new Guid(valueNode.InnerText);

// An all-zero ID clears the job without any database lookup.
if (jobId == System.Guid.Empty)
{
JobId = jobId;
JobAbbreviation = String.Empty;
return true;
}


object abbreviation = SettingsContainer.DatabaseSettings.ExecuteScalar("SELECT [Zkratka] FROM dbo.Zakazka WHERE [ID]='" + jobId.ToString() + "'", this.BaseApplication.SQLServer.AgendaConnection, this.transaction, new object[0]);

if (abbreviation == null)
{
ErrorMessage = "V agendě Zakázky nebyl nalezen záznam s identifikátorem " + jobId.ToString() + ".";
return false;
}

JobId = jobId;
JobAbbreviation = abbreviation.ToString();
}
else
{
valueNode= node.SelectSingleNode("Zakazka_Zkratka");

if (valueNode!=null)
{
// An empty abbreviation clears the job, just as an all-zero ID does above.
if (String.IsNullOrEmpty(valueNode.InnerText) == true)
{
JobId = System.Guid.Empty;
JobAbbreviation = String.Empty;
return true;
}

object foundId= SettingsContainer.DatabaseSettings.ExecuteScalar ("SELECT [ID] FROM dbo.Zakazka WHERE [Zkratka]=@Zkratka", BaseApplication.SQLServer.AgendaConnection, transaction, new object[] { "@Zkratka", valueNode.InnerText });

if (foundId == null)
{
ErrorMessage = "V agendě Zakázky nebyl nalezen záznam s identifikátorem " + valueNode.InnerText + ".";
return false;
}

JobId = (Guid) foundId;
// The abbreviation is read back by the found ID, so JobAbbreviation holds the stored value rather
// than the XML text.
JobAbbreviation = SettingsContainer.DatabaseSettings.ExecuteScalar ("SELECT [Zkratka] FROM dbo.Zakazka WHERE [ID]='" + JobId.ToString() + "'", BaseApplication.SQLServer.AgendaConnection, transaction, new object[0]).ToString();
}
}
return true;
}

/// <summary>
/// BankovniUcet_ID takes precedence over BankovniUcet_Cislo, and if neither node exists the account
/// stays unchanged. Unlike the job, an empty account number is an error rather than a reset.
/// </summary>
bool ReadBankAccount(XmlNode node)
{
XmlNode valueNode;
valueNode= node.SelectSingleNode("BankovniUcet_ID");

if (valueNode!=null)
{
if (SettingsContainer.DatabaseSettings.IsGuid(valueNode.InnerText) == false)
{
ErrorMessage = "Nesprávně zadaný identifikátor záznamu u bankovního účtu.";
return false;
}


Guid accountId= new Guid(valueNode.InnerText);

// The existence check uses the account ID formatted into the query; a null result means no such
// account.
if (SettingsContainer.DatabaseSettings.ExecuteScalar(string.Format(StringResources.hic(-1776076545), accountId.ToString()), BaseApplication.SQLServer.AgendaConnection, transaction, new object[0]) == null)
{
ErrorMessage = "V agendě Bankovní účty nebyl nalezen záznam s identifikátorem " + accountId.ToString() + ".";
return false;
}

BankovniUcet_ID = accountId;
}
else
{
valueNode= node.SelectSingleNode("BankovniUcet_Cislo");

if (valueNode!=null)
{
if (String.IsNullOrEmpty(valueNode.InnerText) == true)
{
ErrorMessage = "Není zadáno povinné číslo bankovního účtu.";
return false;
}
object foundId= SettingsContainer.DatabaseSettings.ExecuteScalar(StringResources.hic(-1776075842), BaseApplication.SQLServer.AgendaConnection, transaction, new object[] { "@Cislo", valueNode.InnerText });

if (foundId == null)
{
ErrorMessage = "V agendě Bankovní účty nebyl nalezen záznam s číslem" + valueNode.InnerText + ".";
return false;
}

BankovniUcet_ID = (Guid) foundId;
}
}
return true;
}

/// <summary>
/// Replaces all items with those in the XML. Both EnforceGenerateUnique flags must be present,
/// because their nodes are dereferenced directly. The details table gets one row per added item,
/// keyed by the item Id in Parent_ID.
/// </summary>
bool ReadItems(XmlNode node)
{
Boolean enforceDocumentNumber;
Boolean enforceItemNumber;
ImportFieldInfo keyField= null;
ImportDefinitionCard importDefinition= null;
enforceDocumentNumber = XmlConvert.ToBoolean(node.SelectSingleNode("EnforceGenerateUnique_CisloDokladu").InnerText);
enforceItemNumber = XmlConvert.ToBoolean(node.SelectSingleNode("EnforceGenerateUnique_CisloPolozky").InnerText);
Polozky.Clear();

DataTable details= new DataTable();
try
{
details.Columns.Add ("Parent_ID", typeof(Guid));
details.Columns.Add ("Detail_ID", typeof(Guid));
details.Columns.Add ("Detail_TPV_ID", typeof(Guid));
details.Columns.Add ("Detail_PocetMJ", typeof(Decimal));

importDefinition= new ImportDefinitionCard(BaseApplication, StringResources.hic(-1775805302), true);
try
{
// The import definition and its key field are loaded only when document numbering is enforced. The
// price-list branch below also requires that flag, so keyField is set whenever it is used there.
if (enforceDocumentNumber==true)
{
if (importDefinition.LoadRecord (XmlConvert.ToGuid (node.SelectSingleNode("TypDokladu_ID").InnerText))==false)
{
ErrorMessage = "Není možná výchozí inicializace záznamu se zadaným identifikátorem " + importDefinition.Id.ToString() + ".\r\n" + importDefinition.ErrorMessage;
return false;
}

keyField = importDefinition.GetPrimaryKeyField();
}

// Each matching Data node is one item record under Groups/G{ObjectName}/Records.
foreach (XmlNode record in node.SelectNodes("Groups/G" + ObjectName + "/Records/*/Data"))
{
Boolean fromPriceList= false;
XmlNode flagNode= record.SelectSingleNode("Detail_VolnaPolozka");

while (flagNode!=null)
{
// A value equal to XmlConvert.ToString(1), i.e. "1", routes the record to the price-list path; any
// other value, or a missing node, makes it a free item.
if (flagNode.InnerText == XmlConvert.ToString (1))
{
fromPriceList = true;
break;
}

break;
}

if (enforceDocumentNumber == true && fromPriceList==true)
{
// A record without a usable key becomes a free item when item numbering is enforced; otherwise it
// is rejected.
object keyValue= GetKeyValue(keyField, record);

if (keyValue == null)
{
if (enforceItemNumber == true)
{
if (AddFreeItem(record,details) == true)
{
continue;
}

return false;
}

ErrorMessage = "Není zadána hodnota pro identifikační číslo u řádku detailu vazby.";
return false;
}

Boolean addItem= false;
// The definition's import mode decides whether the price-list record is imported first (addItem
// true) or only looked up. In OnlyNew, an existing key is just looked up; in OnlyUpdate, an
// existing key is imported and a missing one is looked up; in NewAndUpdate, every record is
// imported.
switch (importDefinition.ImportDataModeType)
{

case ImportDataModeTypeEnum.None:


if (ImportPriceListItem(record,keyField.SQLFieldName,keyValue,enforceItemNumber,details)== false)
{
return false;
}

addItem = false;

break;


case ImportDataModeTypeEnum.OnlyNew:

// This runs the same lookup query that ImportPriceListItem uses, formatted with the key field name
// and bound to its value; a non-null result means a matching price-list row exists.
if (SettingsContainer.DatabaseSettings.ExecuteScalar (string.Format(StringResources.hic(-1776075712), keyField.SQLFieldName), BaseApplication.SQLServer.AgendaConnection, transaction, new object[] { "@" + keyField.SQLFieldName, keyValue.ToString() }) != null)
{
if (ImportPriceListItem(record,keyField.SQLFieldName,keyValue,enforceItemNumber,details)== false)
{
return false;
}

addItem = false;
}
else
{
addItem = true;
}

break;


case ImportDataModeTypeEnum.OnlyUpdate:

if (SettingsContainer.DatabaseSettings.ExecuteScalar (string.Format(StringResources.hic(-1776075712), keyField.SQLFieldName), BaseApplication.SQLServer.AgendaConnection, transaction, new object[] { "@" + keyField.SQLFieldName, keyValue.ToString() }) != null)
{
addItem = true;
}
else
{
if (ImportPriceListItem(record,keyField.SQLFieldName,keyValue,enforceItemNumber,details)== false)
{
return false;
}

addItem = false;
}


break;


case ImportDataModeTypeEnum.NewAndUpdate:

addItem = true;
break;

}

// ImportNewPriceListItem runs only when addItem is true, and it adds the item itself after
// importing.
if (addItem == true && ImportNewPriceListItem(record, enforceItemNumber, keyValue, node, details)==false)
{
return false;
}

continue;
}

// Records reach this point when they are not price-list records or when document numbering is not
// enforced.
if (AddFreeItem(record,details)==false)
{
return false;
}
}

// The second pass runs after all items exist. Each row that names a TPV row must point to an
// existing Detail_ID and have a positive unit count. The matching item then stores the TPV ID and
// count.
foreach (DataRow detailRow in details.Rows)
{
RowContext context= new RowContext();
context.Row = detailRow;

if ((Guid) context.Row["Detail_TPV_ID"]!= System.Guid.Empty)
{
DataRow[] parentRows= details.Select("Detail_ID='" + ((Guid) context.Row["Detail_TPV_ID"]).ToString() + "'");

if (parentRows.Length == 0)
{
ErrorMessage = "Nebyl nalezen řádek s identifikátorem " + context.Row["Detail_TPV_ID"].ToString() + ".";
return false;
}

if (parentRows[0]["Parent_ID"]== context.Row["Parent_ID"])
{
ErrorMessage = "Jeden z řádků má zadán jako řádek TPV sám sebe, to není přípustné. Zadaný identifikátor " + context.Row["Detail_TPV_ID"].ToString() + ".";
return false;
}

if ((Decimal) context.Row["Detail_PocetMJ"]<= 0)
{
ErrorMessage = "Je nutné zadat kladný počet jednotek TPV - řádek s identifikátorem " + context.Row["Detail_TPV_ID"].ToString() + ".";
return false;
}


List<OfferItem> items= this.Polozky;
// The item is located through context.IsItemOfRow for the current detail row.
OfferItem item = items.Find(context.IsItemOfRow);

item.Detail_ID = (Guid) context.Row["Detail_TPV_ID"];
item.Detail_PocetMJ  = (Decimal) context.Row["Detail_PocetMJ"];
}
}
}
finally
{
importDefinition.Dispose();
}
}
finally
{
details.Dispose();
}
return true;
}

/// <summary>
/// Builds a one-record import document, runs the price-list import with a definition loaded from
/// TypDokladu_ID, and then looks up the resulting row through ImportPriceListItem. When the import
/// fails but item numbering is enforced, the lookup still runs, so that it can fall back to a free
/// item.
/// </summary>
bool ImportNewPriceListItem(XmlNode record, bool enforceItemNumber, Object keyValue, XmlNode root, DataTable details)
{
XmlDocument importDocument= BuildImportDocument(record);
ImportController importer= new ImportController(BaseApplication, StringResources.hic(-1775805302));
try
{
ImportDefinitionCard importDefinition = new ImportDefinitionCard(BaseApplication, StringResources.hic(-1775805302), true);

if (importDefinition.LoadRecord (XmlConvert.ToGuid (root.SelectSingleNode("TypDokladu_ID").InnerText))==false)
{
ErrorMessage = "Není možná výchozí inicializace záznamu se zadaným identifikátorem " + importDefinition.Id.ToString() + ".\r\n" + importDefinition.ErrorMessage;
return false;
}

ImportFieldInfo keyField= importDefinition.GetPrimaryKeyField();


Boolean importFailed= false;

if (importer.Import (importDefinition, importDocument)==false)
{
importFailed = true;
}
else if (importer.TotalNumberRecords >0 && importer.ErrorNumberRecords >0)
{
importFailed = true;
}



if (importFailed == false)
{
if (ImportPriceListItem(record,keyField.SQLFieldName,keyValue,enforceItemNumber,details)==false)
{
return false;
}
}
else if (enforceItemNumber == true)
{
if (ImportPriceListItem(record,keyField.SQLFieldName,keyValue,enforceItemNumber,details)==false)
{
return false;
}
}
else
{
// The error message appends the importer's protocol text so the cause of the rejected record is
// visible.
ErrorMessage = "Do agendy " + importDefinition.Nazev + " v celé databázi nelze zadat vazbu s identifikátorem " + keyValue + ".\r\n" + "Detailní popis chyby je níže.\r\n" + importer.GetProtocolText();
return false;
}
}
finally
{
importer.Dispose();
}
return true;
}

/// <summary>
/// Produces a NumberingImports root containing a group element and a records element, both named
/// from resources. The inner XML of one child of the record is copied into the records element;
/// without that child, the records element stays empty.
/// </summary>
XmlDocument BuildImportDocument(XmlNode record)
{
XmlDocument document= new XmlDocument();

XmlNode rootNode= document.CreateElement("NumberingImports");

document.AppendChild(rootNode);

XmlNode groupNode= document.CreateElement(StringResources.hic(-1775873772));

rootNode.AppendChild(groupNode);

XmlNode recordsNode= document.CreateElement(StringResources.hic(-1775805302));

groupNode.AppendChild(recordsNode);

XmlNode sourceNode= record.SelectSingleNode(StringResources.hic(-1776082917));

if (sourceNode!=null)
{
recordsNode.InnerXml = sourceNode.InnerXml;
}

return document;
}

/// <summary>
/// Reads the key from Data/{field name} below the record and returns null when the node is missing
/// or empty. For the Detail_ID field, the value must also be a non-zero Guid and is returned as a
/// Guid; for example, an all-zero Guid gives null. Any other field returns the raw text.
/// </summary>
object GetKeyValue(ImportFieldInfo field, XmlNode record)
{
object keyValue = null;
String path= "Data/" + field.SQLFieldName;
XmlNode valueNode = record.SelectSingleNode(path);

if (valueNode == null)
{
return keyValue;
}

if (String.IsNullOrEmpty(valueNode.InnerText)==true)
{
return keyValue;
}

if (field.SQLFieldName == "Detail_ID")
{
if (SettingsContainer.DatabaseSettings.IsGuid(valueNode.InnerText) == false)
{
return keyValue;
}

if (new Guid(valueNode.InnerText) == System.Guid.Empty)
{
return keyValue;
}

keyValue = new Guid(valueNode.InnerText);
}
else
{
keyValue = valueNode.InnerText;
}

return keyValue;
}

/// <summary>
/// Requires some price-list access right. The lookup must match exactly one row: zero or several
/// matches fall back to a free item when item numbering is enforced, and are otherwise errors.
/// </summary>
bool ImportPriceListItem(XmlNode record, String fieldName, Object keyValue, bool enforceItemNumber, DataTable details)
{
if (BaseApplication.CurrentUser.Cenik_AR == AccessRightsEnum.None)
{
ErrorMessage = "Nemáte přístupová práva do ceníků.";
return false;
}


DataTable foundRows= SettingsContainer.DatabaseSettings.GetDataTable(string.Format(StringResources.hic(-1776075712), fieldName), BaseApplication.SQLServer.AgendaConnection, transaction, new object[] { "@" + fieldName, keyValue.ToString() });
try
{

if (foundRows.Rows.Count == 0)
{
if (enforceItemNumber == true)
{
if (AddFreeItem(record,details)==true)
{
return true;
}

return false;
}

ErrorMessage = "Nebylo nalezeno cenové hladiny s " + fieldName + " s hodnotou " + keyValue.ToString() + ".";
return false;
}
else if (foundRows.Rows.Count > 1)
{
if (enforceItemNumber == true)
{
if (AddFreeItem(record,details)==true)
{
return true;
}

return false;
}

ErrorMessage = "V cílové databázi je více ceníků zadaného čísla " + keyValue.ToString() + ".";
return false;
}

PriceListItem priceListItem= new PriceListItem(BaseApplication);
try
{
// The single matching row's ID identifies the price-list record that seeds the new item.
if (priceListItem.LoadRecord ((Guid) foundRows.Rows[0]["ID"])==false)
{
ErrorMessage = "Není možná výchozí inicializace ceníku se zadaným identifikátorem " + priceListItem.Id.ToString() + ".\r\n" + priceListItem.ErrorMessage;
return false;
}

decimal quantity= 1;
Decimal price= 1;
bool changed= false;
// The new item is placed after the existing ones; with 3 items already present, order is 4.
int order= Polozky.Count + 1;
OfferItem item;
// The item is created from the price list with quantity 1 and price 1, and ImportFromXml then
// overlays the record's own values.
if (this.CreatePriceItem(out item, priceListItem, ref quantity, false, out changed, ref order, default(Guid), 1, false, false, ref price)==false)
{
item.Dispose();
return false;
}

if (item.ImportFromXml (record) == false)
{
ErrorMessage = item.ErrorMessage;
return false;
}

XmlNode priceLevelNode;
priceLevelNode = record.SelectSingleNode("CenovaHladina_ID");

// CenovaHladina_ID takes precedence over CenovaHladina_Nazev. An all-zero ID or an empty name
// clears the price level, and any other value must exist in the price-level table.
if (priceLevelNode!=null)
{
if (SettingsContainer.DatabaseSettings.IsGuid(priceLevelNode.InnerText) == false)
{
ErrorMessage = "Nesprávně zadaný identifikátor záznamu cenové hladiny.";
item.Dispose();
return false;
}


Guid priceLevelId = new Guid(priceLevelNode.InnerText);

if (priceLevelId == System.Guid.Empty)
{
item.CenovaHladina_ID = System.Guid.Empty;
}
else
{
object foundId= SettingsContainer.DatabaseSettings.ExecuteScalar (string.Format(StringResources.hic(-1776081521), priceLevelId.ToString()), BaseApplication.SQLServer.AgendaConnection, transaction, new object[0]);
if (foundId == null)
{
ErrorMessage = "V agendě Cenové hladiny nebyl nalezen záznam s identifikátorem " + priceLevelNode.InnerText + ".";
item.Dispose();
return false;
}

item.CenovaHladina_ID = (Guid) foundId;
}
}
else
{
priceLevelNode = record.SelectSingleNode("CenovaHladina_Nazev");

if (priceLevelNode!=null)
{
if (String.IsNullOrEmpty(priceLevelNode.InnerText) == true)
{
item.CenovaHladina_ID = System.Guid.Empty;
}
else
{
object foundId= SettingsContainer.DatabaseSettings.ExecuteScalar ("SELECT [ID] FROM dbo.CenovaHladina WHERE [Nazev] =@Nazev", BaseApplication.SQLServer.AgendaConnection, transaction, new object[] { "@Nazev", priceLevelNode.InnerText });
if (foundId == null)
{
ErrorMessage = "V agendě Cenové hladiny nebyl nalezen záznam s názvem" + priceLevelNode.InnerText + ".";
item.Dispose();
return false;
}

item.CenovaHladina_ID = (Guid) foundId;
}
}
}


// Prices are recalculated only after the price level is final, because the level is set after the
// item was created.
item.CalculatePrices();
Polozky.Add(item);
if (this.AddDetailRow(record, details, item.Id)==false)
{
return false;
}
}
finally
{
priceListItem.Dispose();
}
}
finally
{
foundRows.Dispose();
}
return true;
}

/// <summary>
/// Creates an item owned by this document, with the next order number and a free type. If the XML
/// sets the item to a price-list type, it is forced back to free, so a free item never claims a
/// price-list link.
/// </summary>
bool AddFreeItem(XmlNode record, DataTable details)
{
OfferItem item= new OfferItem(BaseApplication, PolozkaObjectName, PolozkaModuleCaption, this);
item.IsInnerObject = true;
item.Parent_ID = Id;
item.Poradi = Polozky.Count + 1;
item.TypPolozky = ObjRalsalioPopPolozkaTypeEnum.Volna;

if (item.ImportFromXml(record) == false)
{
ErrorMessage = item.ErrorMessage;
item.Dispose();
return false;
}

if (item.TypPolozky == ObjRalsalioPopPolozkaTypeEnum.Cenikova)
{
item.TypPolozky = ObjRalsalioPopPolozkaTypeEnum.Volna;
}

item.CalculatePrices();
Polozky.Add(item);

if (this.AddDetailRow(record,details,item.Id)==false)
{
return false;
}

return true;
}

/// <summary>
/// Detail_ID, Detail_TPV_ID and Detail_PocetMJ are optional and default to an empty Guid or zero.
/// The row is added to the table only after all three values parse.
/// </summary>
bool AddDetailRow(XmlNode record, DataTable details, Guid parentId)
{
XmlNode valueNode;
bool result= false;
Guid detailId;
Guid tpvId;
String message;

detailId = System.Guid.Empty;
tpvId = System.Guid.Empty;
message =  String.Empty;
valueNode= null;


DataRow row = details.NewRow();
row["Parent_ID"] = parentId;
valueNode = record.SelectSingleNode("Detail_ID");

if (valueNode!=null)
{
if (SettingsContainer.DatabaseSettings.TryReadXmlValue(valueNode, out detailId,out message)==false)
{
ErrorMessage = message;
return result;
}
}
else
{
detailId = System.Guid.Empty;
}



// Runs at most once. A non-empty Detail_ID already in the table is rejected, while empty IDs may
// repeat.
while (detailId != System.Guid.Empty && details.Select("Detail_ID='" + detailId.ToString() + "'").Length > 0)
{
ErrorMessage = "Je zadán duplicitní identifikátor detailu obsahující řádek TPV " + detailId.ToString() + ".";
return result;
}

row["Detail_ID"] = detailId;


valueNode= record.SelectSingleNode("Detail_TPV_ID");

if (valueNode!=null)
{
if (SettingsContainer.DatabaseSettings.TryReadXmlValue(valueNode, out tpvId,out message)==false)
{
ErrorMessage = message;
return result;
}
}
else
{
tpvId = System.Guid.Empty;
}

row["Detail_TPV_ID"] = tpvId;

Decimal unitCount= System.Decimal.Zero;
valueNode= record.SelectSingleNode("Detail_PocetMJ");

if (valueNode!=null)
{
if (SettingsContainer.DatabaseSettings.TryReadXmlValue(valueNode, out unitCount,out message)==false)
{
ErrorMessage = message;
return result;
}
}
else
{
unitCount = System.Decimal.Zero;
}



row["Detail_PocetMJ"] = unitCount;



details.Rows.Add(row);

return true;
}

/// <summary>
/// Loads every stored item whose Parent_ID equals this document's Id, using the given transaction.
/// A price-list item with no price-list ID is downgraded to a free item with no price level.
/// </summary>
bool LoadItems(List<OfferItem> items, bool innerObject, SqlTransaction sqlTransaction)
{
Guid parentId;
items.Clear();
parentId= Id;

DataTable rows= SettingsContainer.DatabaseSettings.GetDataTable("SELECT " + PolozkaObjectName + ".[ID]" + Environment.NewLine + 
"FROM " + PolozkaObjectName + Environment.NewLine + 
"WHERE " + PolozkaObjectName + ".[Parent_ID]='" + parentId.ToString() + "'", GetConnection(), sqlTransaction, new object[0]);
try
{
foreach (DataRow row in rows.Rows)
{
OfferItem item= new OfferItem(BaseApplication, PolozkaObjectName, PolozkaModuleCaption, this);
item.SetTransaction(sqlTransaction);

if (item.LoadRecord((Guid) row["ID"])==false)
{
ErrorMessage = "Při načítání položek v databázi došlo k následující chybě: " + item.ErrorMessage;
return false;
}



item.IsInnerObject = innerObject;

if (item.TypPolozky ==   ObjRalsalioPopPolozkaTypeEnum.Cenikova && item.Cenik_ID ==   System.Guid.Empty)
{
item.TypPolozky = ObjRalsalioPopPolozkaTypeEnum.Volna;
item.CenovaHladina_ID = System.Guid.Empty;
}



items.Add(item);
}


}
finally
{
rows.Dispose();
}
return true;
}

bool SaveItems(SqlTransaction sqlTransaction)
{
List <OfferItem> existingItems= new List<OfferItem>();

// For an existing document, the stored items are loaded for comparison, so SaveChildren can tell which rows
// to insert, update or delete.
if (IsNew==false)
{
if (this.LoadItems(existingItems, false, sqlTransaction)==false)
{
return false;
}
}

foreach (OfferItem item in Polozky)
{
// Once DatumVyrizeni differs from MinDate, every item's RemainingUnits is set to zero before
// saving.
if (DatumVyrizeni != SettingsContainer.DatabaseSettings.MinDate)
{
item.RemainingUnits = 0;
}

// A price-list item whose price-list record is no longer found is turned into a free item with its
// price-list and price-level links cleared.
if (item.TypPolozky == ObjRalsalioPopPolozkaTypeEnum.Cenikova && item.Cenik_ID != System.Guid.Empty)
{

if (SettingsContainer.DatabaseSettings.ExecuteScalar(string.Format(StringResources.hic(-1776080625), item.Cenik_ID.ToString()), GetConnection(), sqlTransaction, new object[0]) == null)
{
item.TypPolozky = ObjRalsalioPopPolozkaTypeEnum.Volna;
item.Cenik_ID = System.Guid.Empty;
item.CenovaHladina_ID = System.Guid.Empty;
}
}

}
// SaveChildren receives the current items, the stored items (empty for a new document) and a
// column name, and it stops the save on failure.
if (this.SaveChildren(Polozky.ToArray(), existingItems.ToArray(), sqlTransaction, "SpecPozKRalsalio_Code")==false)
{
return false;
}

return true;
}

/// <summary>
/// Loads all information links returned by the query, which is formatted with this document's Id
/// twice, and applies the given transaction to each link.
/// </summary>
bool LoadInfoLinks(List<InformationLink> links, bool innerObject, SqlTransaction sqlTransaction)
{
links.Clear();

DataTable rows= SettingsContainer.DatabaseSettings.GetDataTable(string.Format(StringResources.hic(-1776080448), Id.ToString(), Id.ToString()), GetConnection(), sqlTransaction, new object[0]);
try
{
foreach (DataRow row in rows.Rows)
{
InformationLink link= new InformationLink(BaseApplication, Id);
link.SetTransaction(sqlTransaction);

if (link.LoadRecord((Guid) row["ID"])==false)
{
ErrorMessage = "Při načítání informačních vazeb v databázi došlo k následující chybě: " + link.ErrorMessage;
return false;
}



link.IsInnerObject = innerObject;


links.Add(link);
}


}
finally
{
rows.Dispose();
}
return true;
}

/// <summary>
/// For an existing document, the stored links are loaded so that SaveChildren can compare them with
/// InformacniVazby.
/// </summary>
bool SaveInfoLinks(SqlTransaction sqlTransaction)
{
List <InformationLink> existingLinks= new List<InformationLink>();

if (IsNew==false)
{
if (this.LoadInfoLinks(existingLinks, false, sqlTransaction)==false)
{
return false;
}
}

if (this.SaveChildren(InformacniVazby.ToArray(), existingLinks.ToArray(), sqlTransaction, "[Code]")==false)
{
return false;
}

return true;
}

/// <summary>
/// The counter advances only when a number series is set and the document is new or regeneration is
/// enforced. It is saved as the current number plus one, so 41 becomes 42. On failure, ErrorMessage
/// receives the message.
/// </summary>
bool GenerateNumberSeries(SqlTransaction sqlTransaction)
{
String message = String.Empty;
if (CisloDokladuRada_ID != System.Guid.Empty) 
{
if (IsNew==true || EnforceGenerateUnique_CisloDokladuRada==true)
{
if (NumberSeries.SaveCounter(CisloDokladuRada_ID, CisloDokladuRada_Cislo+1, sqlTransaction, out message)==false)
{
ErrorMessage = message;
}
}

}

return true;
}
}
