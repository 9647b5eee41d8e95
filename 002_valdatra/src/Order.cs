/*
 * Maps one row of the persisted table "Objednavka" to an object through the DevExpress XPO
 * library, which reads and writes it inside a session. Each stored column pairs a private backing
 * field with a public property whose name also serves as the column name. Each setter hands the
 * new value to SetPropertyValue, so XPO records the change and raises change notifications before
 * the session commits. The class holds no logic of its own: totals, states, flags and the
 * free-form fields are stored exactly as callers assign them.
 */
using DevExpress.Xpo;
using System;


/// <summary>
/// The attribute binds the class to the table name given here rather than to the class name, so
/// renaming the class leaves the mapping intact. Properties carry no attribute of their own, so
/// each one maps to a column named exactly like the property.
/// </summary>
[Persistent("Objednavka")]
sealed class Order : XPLiteObject {
			  /// <summary>
			  /// Backing fields are private and unattributed, so XPO persists the public properties
			  /// below, not these fields. Their English names never reach the database.
			  /// </summary>
			  Guid id;
			  Guid groupId;
			  Guid sheetId;
			  string documentNumber;
			  string description;
			  string paymentMethod;
			  string shipping;
			  DateTime issueDate;
			  DateTime completionDate;
			  DateTime validityDate;
			  Guid customerId;
			  string customerName;
			  string customerStreet;
			  string customerPostalCode;
			  string customerCity;
			  string customerCountry;
			  string customerCompanyId;
			  string customerTaxId;
			  string customerContactName;
			  Guid consigneeId;
			  string consigneeName;
			  string consigneeStreet;
			  string consigneePostalCode;
			  string consigneeCity;
			  string consigneeCountry;
			  string consigneeCompanyId;
			  string consigneeTaxId;
			  string consigneeContactName;
			  int state;
			  string variableSymbol;
			  string receivedDocument;
			  Guid jobId;
			  string jobCode;
			  bool userLock;
			  string currencyCode;
			  decimal purchasePriceTotal;
			  decimal profitTotal;
			  decimal totalExclVat;
			  decimal totalInclVat;
			  string expectedDeliveryTerm;
			  Guid createUserId;
			  string createUserName;
			  string title;
			  decimal paymentRemaining;
			  bool advanceInvoice;
			  string commentText;
			  int commentFlag;
			  string userField1;
			  string userField2;
			  string userField3;
			  string userField4;
			  string userField5;
			  string userField6;
			  string userField7;
			  string userField8;
			  string userField9;
			  string userField10;
			  string globalUserField1;
			  string globalUserField2;
			  string globalUserField3;
			  string globalUserField4;
			  string globalUserField5;
			  string globalUserField6;
			  string globalUserField7;
			  string globalUserField8;
			  string globalUserField9;
			  string globalUserField10;
	/// <summary>
	/// Key(false) marks ID as the primary key and tells XPO not to generate it. The caller must
	/// assign a unique Guid before the object is saved, or the insert collides with or lacks a
	/// valid key.
	/// </summary>
	[Key(false)]
	public Guid ID {
		get {
			return id;
		}
		// The string passed to SetPropertyValue must match the property name exactly. A mismatch
		// makes XPO report the change under the wrong member, which can leave bound views or
		// change tracking out of step. The same pattern repeats in every setter below.
		set { SetPropertyValue<Guid>("ID", ref id, value); }
	}
	/// <summary>
	/// Group_ID and Sheet_ID are bare Guid columns with no XPO association declared, so loading the
	/// related record takes a separate query.
	/// </summary>
	public Guid Group_ID {
		get {
			return groupId;
		}
		set { SetPropertyValue<Guid>("Group_ID", ref groupId, value); }
	}
	public Guid Sheet_ID {
		get {
			return sheetId;
		}
		set { SetPropertyValue<Guid>("Sheet_ID", ref sheetId, value); }
	}
	/// <summary>
	/// String columns accept null. No length or format check happens here, so any limit comes only
	/// from the database column.
	/// </summary>
	public string CisloDokladu {
		get {
			return documentNumber;
		}
		set { SetPropertyValue<string>("CisloDokladu", ref documentNumber, value); }
	}
	public string Popis {
		get {
			return description;
		}
		set { SetPropertyValue<string>("Popis", ref description, value); }
	}
	public string ZpPlatby {
		get {
			return paymentMethod;
		}
		set { SetPropertyValue<string>("ZpPlatby", ref paymentMethod, value); }
	}
	public string Doprava {
		get {
			return shipping;
		}
		set { SetPropertyValue<string>("Doprava", ref shipping, value); }
	}
	/// <summary>
	/// The three dates are non-nullable DateTime. An unset date is stored as DateTime's default
	/// value, not as a database null, so code reading them must treat that default as "no date".
	/// </summary>
	public DateTime DatumVystaveni {
		get {
			return issueDate;
		}
		set { SetPropertyValue<DateTime>("DatumVystaveni", ref issueDate, value); }
	}
	public DateTime DatumVyrizeni {
		get {
			return completionDate;
		}
		set { SetPropertyValue<DateTime>("DatumVyrizeni", ref completionDate, value); }
	}
	public DateTime DatumPlatnosti {
		get {
			return validityDate;
		}
		set { SetPropertyValue<DateTime>("DatumPlatnosti", ref validityDate, value); }
	}
	/// <summary>
	/// The customer is stored twice: as an ID and as name, address, company and tax number columns
	/// on the order itself. Nothing in this class keeps the two in step, so changing one leaves the
	/// other as it was.
	/// </summary>
	public Guid Odberatel_ID {
		get {
			return customerId;
		}
		set { SetPropertyValue<Guid>("Odberatel_ID", ref customerId, value); }
	}
	public string Odberatel_Nazev {
		get {
			return customerName;
		}
		set { SetPropertyValue<string>("Odberatel_Nazev", ref customerName, value); }
	}
	public string Odberatel_Ulice {
		get {
			return customerStreet;
		}
		set { SetPropertyValue<string>("Odberatel_Ulice", ref customerStreet, value); }
	}
	public string Odberatel_PSC {
		get {
			return customerPostalCode;
		}
		set { SetPropertyValue<string>("Odberatel_PSC", ref customerPostalCode, value); }
	}
	public string Odberatel_Misto {
		get {
			return customerCity;
		}
		set { SetPropertyValue<string>("Odberatel_Misto", ref customerCity, value); }
	}
	public string Odberatel_Stat {
		get {
			return customerCountry;
		}
		set { SetPropertyValue<string>("Odberatel_Stat", ref customerCountry, value); }
	}
	public string Odberatel_ICO {
		get {
			return customerCompanyId;
		}
		set { SetPropertyValue<string>("Odberatel_ICO", ref customerCompanyId, value); }
	}
	public string Odberatel_DIC {
		get {
			return customerTaxId;
		}
		set { SetPropertyValue<string>("Odberatel_DIC", ref customerTaxId, value); }
	}
	/// <summary>
	/// Contact name is a single column holding the whole name, not separate first and last name
	/// fields.
	/// </summary>
	public string OdberatelKontakt_JmenoPrijmeni {
		get {
			return customerContactName;
		}
		set { SetPropertyValue<string>("OdberatelKontakt_JmenoPrijmeni", ref customerContactName, value); }
	}
	/// <summary>
	/// The consignee block mirrors the customer block field for field with the same split between
	/// ID and inline text. The two parties are independent columns, so one can differ from the
	/// other.
	/// </summary>
	public Guid KonPrij_ID {
		get {
			return consigneeId;
		}
		set { SetPropertyValue<Guid>("KonPrij_ID", ref consigneeId, value); }
	}
	public string KonPrij_Nazev {
		get {
			return consigneeName;
		}
		set { SetPropertyValue<string>("KonPrij_Nazev", ref consigneeName, value); }
	}
	public string KonPrij_Ulice {
		get {
			return consigneeStreet;
		}
		set { SetPropertyValue<string>("KonPrij_Ulice", ref consigneeStreet, value); }
	}
	public string KonPrij_PSC {
		get {
			return consigneePostalCode;
		}
		set { SetPropertyValue<string>("KonPrij_PSC", ref consigneePostalCode, value); }
	}
	public string KonPrij_Misto {
		get {
			return consigneeCity;
		}
		set { SetPropertyValue<string>("KonPrij_Misto", ref consigneeCity, value); }
	}
	public string KonPrij_Stat {
		get {
			return consigneeCountry;
		}
		set { SetPropertyValue<string>("KonPrij_Stat", ref consigneeCountry, value); }
	}
	public string KonPrij_ICO {
		get {
			return consigneeCompanyId;
		}
		set { SetPropertyValue<string>("KonPrij_ICO", ref consigneeCompanyId, value); }
	}
	public string KonPrij_DIC {
		get {
			return consigneeTaxId;
		}
		set { SetPropertyValue<string>("KonPrij_DIC", ref consigneeTaxId, value); }
	}
	public string KonPrijKontakt_JmenoPrijmeni {
		get {
			return consigneeContactName;
		}
		set { SetPropertyValue<string>("KonPrijKontakt_JmenoPrijmeni", ref consigneeContactName, value); }
	}
	/// <summary>
	/// Stav is a raw int with no enum or range check. Any value a caller sets is persisted
	/// unchanged.
	/// </summary>
	public int Stav {
		get {
			return state;
		}
		set { SetPropertyValue<int>("Stav", ref state, value); }
	}
	public string VariabilniSymbol {
		get {
			return variableSymbol;
		}
		set { SetPropertyValue<string>("VariabilniSymbol", ref variableSymbol, value); }
	}
	public string PrijatyDoklad {
		get {
			return receivedDocument;
		}
		set { SetPropertyValue<string>("PrijatyDoklad", ref receivedDocument, value); }
	}
	/// <summary>
	/// The job is held as an ID plus a code string, with the same lack of synchronisation as the
	/// customer block.
	/// </summary>
	public Guid Zakazka_ID {
		get {
			return jobId;
		}
		set { SetPropertyValue<Guid>("Zakazka_ID", ref jobId, value); }
	}
	public string Zakazka_Zkratka {
		get {
			return jobCode;
		}
		set { SetPropertyValue<string>("Zakazka_Zkratka", ref jobCode, value); }
	}
	/// <summary>
	/// UserLock is only stored. No setter in this class reads it, so setting it to true does not
	/// stop the other properties from being changed.
	/// </summary>
	public bool UserLock {
		get {
			return userLock;
		}
		set { SetPropertyValue<bool>("UserLock", ref userLock, value); }
	}
	public string MenaKod {
		get {
			return currencyCode;
		}
		set { SetPropertyValue<string>("MenaKod", ref currencyCode, value); }
	}
	/// <summary>
	/// The monetary totals are independent columns. For example, setting CelkemBDPH does not
	/// recompute CelkemSDPH, ZiskCelkem or PlatbaZbyvaUhradit, so a caller that changes one must
	/// update any dependent total itself.
	/// </summary>
	public decimal NakupniCenaBDPHCelkem {
		get {
			return purchasePriceTotal;
		}
		set { SetPropertyValue<decimal>("NakupniCenaBDPHCelkem", ref purchasePriceTotal, value); }
	}
	public decimal ZiskCelkem {
		get {
			return profitTotal;
		}
		set { SetPropertyValue<decimal>("ZiskCelkem", ref profitTotal, value); }
	}
	public decimal CelkemBDPH {
		get {
			return totalExclVat;
		}
		set { SetPropertyValue<decimal>("CelkemBDPH", ref totalExclVat, value); }
	}
	public decimal CelkemSDPH {
		get {
			return totalInclVat;
		}
		set { SetPropertyValue<decimal>("CelkemSDPH", ref totalInclVat, value); }
	}
	/// <summary>
	/// The expected delivery term is free text rather than a DateTime, so it is not validated or
	/// comparable as a date.
	/// </summary>
	public string PredpokladanyTerminDod {
		get {
			return expectedDeliveryTerm;
		}
		set { SetPropertyValue<string>("PredpokladanyTerminDod", ref expectedDeliveryTerm, value); }
	}
	public Guid CreateUser_ID {
		get {
			return createUserId;
		}
		set { SetPropertyValue<Guid>("CreateUser_ID", ref createUserId, value); }
	}
	public string CreateUser_Jmeno {
		get {
			return createUserName;
		}
		set { SetPropertyValue<string>("CreateUser_Jmeno", ref createUserName, value); }
	}
	public string Nadpis {
		get {
			return title;
		}
		set { SetPropertyValue<string>("Nadpis", ref title, value); }
	}
	/// <summary>
	/// The remaining amount is stored as given and is not derived here from the totals or from any
	/// payment records.
	/// </summary>
	public decimal PlatbaZbyvaUhradit {
		get {
			return paymentRemaining;
		}
		set { SetPropertyValue<decimal>("PlatbaZbyvaUhradit", ref paymentRemaining, value); }
	}
	/// <summary>
	/// ZalohovaFaktura is a plain stored bool. No property in this class changes its behaviour
	/// based on it.
	/// </summary>
	public bool ZalohovaFaktura {
		get {
			return advanceInvoice;
		}
		set { SetPropertyValue<bool>("ZalohovaFaktura", ref advanceInvoice, value); }
	}
	public string KomentarText {
		get {
			return commentText;
		}
		set { SetPropertyValue<string>("KomentarText", ref commentText, value); }
	}
	/// <summary>
	/// KomentarFlag is a raw int stored alongside KomentarText with no tie between the two enforced
	/// here.
	/// </summary>
	public int KomentarFlag {
		get {
			return commentFlag;
		}
		set { SetPropertyValue<int>("KomentarFlag", ref commentFlag, value); }
	}
	/// <summary>
	/// UzivPole1 to UzivPole10 are ten uniform free-text columns that differ only in name and
	/// backing field. Adding another needs a field, a property and a matching table column, because
	/// XPO expects the column named after the property to exist.
	/// </summary>
	public string UzivPole1 {
		get {
			return userField1;
		}
		set { SetPropertyValue<string>("UzivPole1", ref userField1, value); }
	}
	public string UzivPole2 {
		get {
			return userField2;
		}
		set { SetPropertyValue<string>("UzivPole2", ref userField2, value); }
	}
	public string UzivPole3 {
		get {
			return userField3;
		}
		set { SetPropertyValue<string>("UzivPole3", ref userField3, value); }
	}
	public string UzivPole4 {
		get {
			return userField4;
		}
		set { SetPropertyValue<string>("UzivPole4", ref userField4, value); }
	}
	public string UzivPole5 {
		get {
			return userField5;
		}
		set { SetPropertyValue<string>("UzivPole5", ref userField5, value); }
	}
	public string UzivPole6 {
		get {
			return userField6;
		}
		set { SetPropertyValue<string>("UzivPole6", ref userField6, value); }
	}
	public string UzivPole7 {
		get {
			return userField7;
		}
		set { SetPropertyValue<string>("UzivPole7", ref userField7, value); }
	}
	public string UzivPole8 {
		get {
			return userField8;
		}
		set { SetPropertyValue<string>("UzivPole8", ref userField8, value); }
	}
	public string UzivPole9 {
		get {
			return userField9;
		}
		set { SetPropertyValue<string>("UzivPole9", ref userField9, value); }
	}
	public string UzivPole10 {
		get {
			return userField10;
		}
		set { SetPropertyValue<string>("UzivPole10", ref userField10, value); }
	}
	/// <summary>
	/// GlobalUzivPole1 to GlobalUzivPole10 follow the same pattern as the UzivPole set but are
	/// separate columns, so values in one set never appear in the other.
	/// </summary>
	public string GlobalUzivPole1 {
		get {
			return globalUserField1;
		}
		set { SetPropertyValue<string>("GlobalUzivPole1", ref globalUserField1, value); }
	}
	public string GlobalUzivPole2 {
		get {
			return globalUserField2;
		}
		set { SetPropertyValue<string>("GlobalUzivPole2", ref globalUserField2, value); }
	}
	public string GlobalUzivPole3 {
		get {
			return globalUserField3;
		}
		set { SetPropertyValue<string>("GlobalUzivPole3", ref globalUserField3, value); }
	}
	public string GlobalUzivPole4 {
		get {
			return globalUserField4;
		}
		set { SetPropertyValue<string>("GlobalUzivPole4", ref globalUserField4, value); }
	}
	public string GlobalUzivPole5 {
		get {
			return globalUserField5;
		}
		set { SetPropertyValue<string>("GlobalUzivPole5", ref globalUserField5, value); }
	}
	public string GlobalUzivPole6 {
		get {
			return globalUserField6;
		}
		set { SetPropertyValue<string>("GlobalUzivPole6", ref globalUserField6, value); }
	}
	public string GlobalUzivPole7 {
		get {
			return globalUserField7;
		}
		set { SetPropertyValue<string>("GlobalUzivPole7", ref globalUserField7, value); }
	}
	public string GlobalUzivPole8 {
		get {
			return globalUserField8;
		}
		set { SetPropertyValue<string>("GlobalUzivPole8", ref globalUserField8, value); }
	}
	public string GlobalUzivPole9 {
		get {
			return globalUserField9;
		}
		set { SetPropertyValue<string>("GlobalUzivPole9", ref globalUserField9, value); }
	}
	public string GlobalUzivPole10 {
		get {
			return globalUserField10;
		}
		// As in every other setter, the name string here has to change together with the property
		// name when the property is renamed, and the table column then needs the same rename.
		set { SetPropertyValue<string>("GlobalUzivPole10", ref globalUserField10, value); }
	}
}
