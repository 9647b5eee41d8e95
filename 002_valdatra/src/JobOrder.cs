/*
 * Maps one record of the "Zakazka" table onto DevExpress XPO: a Guid key, two more Guid columns,
 * and text, flag, date, integer and decimal columns. Each public property reads its private field
 * and writes through SetPropertyValue. That call compares the new value with the old, stores it
 * into the field by reference and raises XPO's change notification, so the session knows the
 * object is modified and will save it. The class holds no logic of its own; loading, saving and
 * querying are left to an XPO session.
 */
using System;

//-----------------------------------------------------------------------------
[DevExpress.Xpo.Persistent("Zakazka")]
internal sealed class JobOrder : DevExpress.Xpo.XPLiteObject
{
	private Guid						id;
	/// <summary>
	/// The Key attribute with no arguments makes this Guid the primary key without auto-generation,
	/// so a caller must assign it before saving; otherwise new records would all carry Guid.Empty.
	/// </summary>
	[DevExpress.Xpo.Key()]
	public Guid ID { get { return id; } set { SetPropertyValue<Guid>("ID", ref id, value); } }
	/// <summary>
	/// Group_ID and Sheet_ID are stored as plain Guid values, not XPO references. XPO sets up no
	/// association for them and loads no related object, so any lookup is up to the caller.
	/// </summary>
	private Guid						groupId;
	public Guid Group_ID { get { return groupId; } set { SetPropertyValue<Guid>("Group_ID", ref groupId, value); } }
	private Guid						sheetId;
	public Guid Sheet_ID { get { return sheetId; } set { SetPropertyValue<Guid>("Sheet_ID", ref sheetId, value); } }
	/// <summary>
	/// The string given to SetPropertyValue is the name reported in the change notification, and
	/// here it equals the property's own name. Renaming a property means changing that string too,
	/// or listeners would hear of a property that does not exist.
	/// </summary>
	private string						abbreviation;
	public string Zkratka { get { return abbreviation; } set { SetPropertyValue<string>("Zkratka", ref abbreviation, value); } }
	private string						name;
	public string Nazev { get { return name; } set { SetPropertyValue<string>("Nazev", ref name, value); } }
	/// <summary>
	/// Uzavrena is only a stored flag; nothing in this class stops the other fields from being
	/// changed while it is true.
	/// </summary>
	private bool						closed;
	public bool Uzavrena { get { return closed; } set { SetPropertyValue<bool>("Uzavrena", ref closed, value); } }
	/// <summary>
	/// Dates are non-nullable DateTime, so a date never set reads as DateTime.MinValue rather than
	/// null. Code testing whether a date is filled in has to compare against that value.
	/// </summary>
	private DateTime					plannedStartDate;
	/// <summary>
	/// Some setters state the type argument and others let C# infer it from the field; both forms
	/// call the same generic method.
	/// </summary>
	public DateTime DatumPlanZahajeni { get { return plannedStartDate; } set { SetPropertyValue("DatumPlanZahajeni", ref plannedStartDate, value); } }
	private DateTime					startDate;
	public DateTime DatumZahajeni { get { return startDate; } set { SetPropertyValue("DatumZahajeni", ref startDate, value); } }
	private DateTime					plannedHandoverDate;
	public DateTime DatumPlanPredani { get { return plannedHandoverDate; } set { SetPropertyValue("DatumPlanPredani", ref plannedHandoverDate, value); } }
	private DateTime					handoverDate;
	public DateTime DatumPredani { get { return handoverDate; } set { SetPropertyValue("DatumPredani", ref handoverDate, value); } }
	/// <summary>
	/// Hodnoceni and KomentarFlag are plain ints with no range check, so any value is stored as
	/// given.
	/// </summary>
	private int							rating;
	public int Hodnoceni { get { return rating; } set { SetPropertyValue("Hodnoceni", ref rating, value); } }
	private string						commentText;
	public string KomentarText { get { return commentText; } set { SetPropertyValue<string>("KomentarText", ref commentText, value); } }
	private int							commentFlag;
	public int KomentarFlag { get { return commentFlag; } set { SetPropertyValue("KomentarFlag", ref commentFlag, value); } }
	/// <summary>
	/// The ten UzivPole columns are free strings with no length or content check here; an unset one
	/// reads as null.
	/// </summary>
	private string						userField1;
	public string UzivPole1 { get { return userField1; } set { SetPropertyValue<string>("UzivPole1", ref userField1, value); } }
	private string						userField2;
	public string UzivPole2 { get { return userField2; } set { SetPropertyValue<string>("UzivPole2", ref userField2, value); } }
	private string						userField3;
	public string UzivPole3 { get { return userField3; } set { SetPropertyValue<string>("UzivPole3", ref userField3, value); } }
	private string						userField4;
	public string UzivPole4 { get { return userField4; } set { SetPropertyValue<string>("UzivPole4", ref userField4, value); } }
	private string						userField5;
	public string UzivPole5 { get { return userField5; } set { SetPropertyValue<string>("UzivPole5", ref userField5, value); } }
	private string						userField6;
	public string UzivPole6 { get { return userField6; } set { SetPropertyValue<string>("UzivPole6", ref userField6, value); } }
	private string						userField7;
	public string UzivPole7 { get { return userField7; } set { SetPropertyValue<string>("UzivPole7", ref userField7, value); } }
	private string						userField8;
	public string UzivPole8 { get { return userField8; } set { SetPropertyValue<string>("UzivPole8", ref userField8, value); } }
	private string						userField9;
	public string UzivPole9 { get { return userField9; } set { SetPropertyValue<string>("UzivPole9", ref userField9, value); } }
	private string						userField10;
	public string UzivPole10 { get { return userField10; } set { SetPropertyValue<string>("UzivPole10", ref userField10, value); } }
	private string						companyName;
	public string Firma_Nazev { get { return companyName; } set { SetPropertyValue<string>("Firma_Nazev", ref companyName, value); } }
	private string						companyStreet;
	public string Firma_Ulice { get { return companyStreet; } set { SetPropertyValue<string>("Firma_Ulice", ref companyStreet, value); } }
	private string						companyCity;
	public string Firma_Misto { get { return companyCity; } set { SetPropertyValue<string>("Firma_Misto", ref companyCity, value); } }
	private string						contactFullName;
	public string FirmaKontakt_JmenoPrijmeni { get { return contactFullName; } set { SetPropertyValue<string>("FirmaKontakt_JmenoPrijmeni", ref contactFullName, value); } }
	private string						contactPhone;
	public string FirmaKontakt_Telefon { get { return contactPhone; } set { SetPropertyValue<string>("FirmaKontakt_Telefon", ref contactPhone, value); } }
	private string						contactEmail;
	public string FirmaKontakt_Email { get { return contactEmail; } set { SetPropertyValue<string>("FirmaKontakt_Email", ref contactEmail, value); } }
	private DateTime					inquiryDate;
	public DateTime DatumPoptavky { get { return inquiryDate; } set { SetPropertyValue("DatumPoptavky", ref inquiryDate, value); } }
	private DateTime					processByDate;
	public DateTime DatumZpracovatDo { get { return processByDate; } set { SetPropertyValue("DatumZpracovatDo", ref processByDate, value); } }
	private DateTime					offerDate;
	public DateTime DatumNabidky { get { return offerDate; } set { SetPropertyValue("DatumNabidky", ref offerDate, value); } }
	private DateTime					orderDate;
	public DateTime DatumObjednavky { get { return orderDate; } set { SetPropertyValue("DatumObjednavky", ref orderDate, value); } }
	private string						assignedPerson;
	public string OsobaPoverena { get { return assignedPerson; } set { SetPropertyValue<string>("OsobaPoverena", ref assignedPerson, value); } }
	private string						responsiblePerson;
	public string OsobaOdpovedna { get { return responsiblePerson; } set { SetPropertyValue<string>("OsobaOdpovedna", ref responsiblePerson, value); } }
	private DateTime					lastStatusCheckDate;
	public DateTime DatumPoslOvereniStavu { get { return lastStatusCheckDate; } set { SetPropertyValue("DatumPoslOvereniStavu", ref lastStatusCheckDate, value); } }
	/// <summary>
	/// The three decimal columns are each set on their own. Zisk_DM is not computed from Naklady_DM
	/// and Vynosy_DM here, so a caller that changes costs or revenues must also set Zisk_DM if the
	/// three are to agree.
	/// </summary>
	private decimal						costs;
	public decimal Naklady_DM { get { return costs; } set { SetPropertyValue("Naklady_DM", ref costs, value); } }
	private decimal						revenues;
	public decimal Vynosy_DM { get { return revenues; } set { SetPropertyValue("Vynosy_DM", ref revenues, value); } }
	private decimal						profit;
	public decimal Zisk_DM { get { return profit; } set { SetPropertyValue("Zisk_DM", ref profit, value); } }
}
//-----------------------------------------------------------------------------
