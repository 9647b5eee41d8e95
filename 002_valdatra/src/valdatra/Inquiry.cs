/*
 * Maps one row of the Poptavka table to an XPO persistent object, so the rest of the program can
 * load, edit and save inquiry records through XPO. Every property wraps a plain backing field: the
 * getter returns it, and the setter routes through SetPropertyValue, which stores the new value
 * and raises XPO's change notification so the object is tracked as modified. Most column names
 * come from the property names, but attributes rename the order link and order code to Zakazka_
 * columns. The class holds no logic of its own: totals, state codes and free-text values are
 * stored as given, and nothing is computed or checked here.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Data.Linq;
using DevExpress.Data.Linq.Helpers;
using System.Xml.Serialization;

namespace valdatra {
	/// <summary>
	/// The table name is fixed by this attribute rather than taken from the class name. Deriving
	/// from XPLiteObject means the table needs no optimistic-locking column and no
	/// deferred-deletion column, so a delete removes the row outright.
	/// </summary>
	[Persistent("Poptavka")]
	sealed class Inquiry : XPLiteObject {
		Guid id;
		/// <summary>
		/// Key(false) tells XPO not to generate the key, so a caller assigns the Guid before the
		/// first save. If it is left unset it stays Guid.Empty, and two unsaved objects left that
		/// way would share the same key value.
		/// </summary>
		[Key(false)]
		public Guid Id {
			get { return id; }
			set { SetPropertyValue("ID", ref id, value); }
		}
		/// <summary>
		/// Group and sheet links are raw Guid values rather than XPO object references, so no
		/// related object is loaded or checked, and an unassigned link reads as Guid.Empty.
		/// </summary>
		Guid groupId;
		public Guid Group_ID {
			get { return groupId; }
			set { SetPropertyValue("Group_ID", ref groupId, value); }
		}
		Guid sheetId;
		public Guid Sheet_ID {
			get { return sheetId; }
			set { SetPropertyValue("Sheet_ID", ref sheetId, value); }
		}
		string cisloDokladu;
		public string CisloDokladu {
			get { return cisloDokladu; }
			set { SetPropertyValue("CisloDokladu", ref cisloDokladu, value); }
		}
		string popis;
		public string Popis {
			get { return popis; }
			set { SetPropertyValue("Popis", ref popis, value); }
		}
		string zpPlatby;
		public string ZpPlatby {
			get { return zpPlatby; }
			set { SetPropertyValue("ZpPlatby", ref zpPlatby, value); }
		}
		string doprava;
		public string Doprava {
			get { return doprava; }
			set { SetPropertyValue("Doprava", ref doprava, value); }
		}
		/// <summary>
		/// DateTime is a value type, so an unset date holds DateTime.MinValue rather than null, and
		/// a check for a missing date has to compare against that value. The same holds for the two
		/// dates below.
		/// </summary>
		DateTime datumVystaveni;
		public DateTime DatumVystaveni {
			get { return datumVystaveni; }
			set { SetPropertyValue("DatumVystaveni", ref datumVystaveni, value); }
		}
		DateTime datumVyrizeni;
		public DateTime DatumVyrizeni {
			get { return datumVyrizeni; }
			set { SetPropertyValue("DatumVyrizeni", ref datumVyrizeni, value); }
		}
		DateTime datumPlatnosti;
		public DateTime DatumPlatnosti {
			get { return datumPlatnosti; }
			set { SetPropertyValue("DatumPlatnosti", ref datumPlatnosti, value); }
		}
		/// <summary>
		/// The Odberatel_ text columns that follow sit beside this ID but are set independently of
		/// it, and nothing in this class keeps them in step with the ID.
		/// </summary>
		Guid odberatelId;
		public Guid Odberatel_ID {
			get { return odberatelId; }
			set { SetPropertyValue("Odberatel_ID", ref odberatelId, value); }
		}
		string odberatelNazev;
		public string Odberatel_Nazev {
			get { return odberatelNazev; }
			set { SetPropertyValue("Odberatel_Nazev", ref odberatelNazev, value); }
		}
		string odberatelUlice;
		public string Odberatel_Ulice {
			get { return odberatelUlice; }
			set { SetPropertyValue("Odberatel_Ulice", ref odberatelUlice, value); }
		}
		string odberatelPsc;
		public string Odberatel_PSC {
			get { return odberatelPsc; }
			set { SetPropertyValue("Odberatel_PSC", ref odberatelPsc, value); }
		}
		string odberatelMisto;
		public string Odberatel_Misto {
			get { return odberatelMisto; }
			set { SetPropertyValue("Odberatel_Misto", ref odberatelMisto, value); }
		}
		string odberatelStat;
		public string Odberatel_Stat {
			get { return odberatelStat; }
			set { SetPropertyValue("Odberatel_Stat", ref odberatelStat, value); }
		}
		string odberatelIco;
		public string Odberatel_ICO {
			get { return odberatelIco; }
			set { SetPropertyValue("Odberatel_ICO", ref odberatelIco, value); }
		}
		string odberatelDic;
		public string Odberatel_DIC {
			get { return odberatelDic; }
			set { SetPropertyValue("Odberatel_DIC", ref odberatelDic, value); }
		}
		string odberatelKontaktJmenoPrijmeni;
		public string OdberatelKontakt_JmenoPrijmeni {
			get { return odberatelKontaktJmenoPrijmeni; }
			set { SetPropertyValue("OdberatelKontakt_JmenoPrijmeni", ref odberatelKontaktJmenoPrijmeni, value); }
		}
		/// <summary>
		/// The KonPrij_ group mirrors the Odberatel_ group with its own ID, address, tax numbers
		/// and contact name. Each field is set separately, so any combination of empty and filled
		/// values can be saved.
		/// </summary>
		Guid konPrijId;
		public Guid KonPrij_ID {
			get { return konPrijId; }
			set { SetPropertyValue("KonPrij_ID", ref konPrijId, value); }
		}
		string konPrijNazev;
		public string KonPrij_Nazev {
			get { return konPrijNazev; }
			set { SetPropertyValue("KonPrij_Nazev", ref konPrijNazev, value); }
		}
		string konPrijUlice;
		public string KonPrij_Ulice {
			get { return konPrijUlice; }
			set { SetPropertyValue("KonPrij_Ulice", ref konPrijUlice, value); }
		}
		string konPrijPsc;
		public string KonPrij_PSC {
			get { return konPrijPsc; }
			set { SetPropertyValue("KonPrij_PSC", ref konPrijPsc, value); }
		}
		string konPrijMisto;
		public string KonPrij_Misto {
			get { return konPrijMisto; }
			set { SetPropertyValue("KonPrij_Misto", ref konPrijMisto, value); }
		}
		string konPrijStat;
		public string KonPrij_Stat {
			get { return konPrijStat; }
			set { SetPropertyValue("KonPrij_Stat", ref konPrijStat, value); }
		}
		string konPrijIco;
		public string KonPrij_ICO {
			get { return konPrijIco; }
			set { SetPropertyValue("KonPrij_ICO", ref konPrijIco, value); }
		}
		string konPrijDic;
		public string KonPrij_DIC {
			get { return konPrijDic; }
			set { SetPropertyValue("KonPrij_DIC", ref konPrijDic, value); }
		}
		string konPrijKontaktJmenoPrijmeni;
		public string KonPrijKontakt_JmenoPrijmeni {
			get { return konPrijKontaktJmenoPrijmeni; }
			set { SetPropertyValue("KonPrijKontakt_JmenoPrijmeni", ref konPrijKontaktJmenoPrijmeni, value); }
		}
		/// <summary>
		/// Stav accepts any integer, and a new object starts at 0. This class gives the values no
		/// meaning and does not check them.
		/// </summary>
		int stav;
		public int Stav {
			get { return stav; }
			set { SetPropertyValue("Stav", ref stav, value); }
		}
		string prijatyDoklad;
		public string PrijatyDoklad {
			get { return prijatyDoklad; }
			set { SetPropertyValue("PrijatyDoklad", ref prijatyDoklad, value); }
		}
		Guid orderId;
		/// <summary>
		/// The Persistent attribute stores this property in the Zakazka_ID column. Raw SQL against
		/// the table uses that column name, while code and XPO criteria use OrderId.
		/// </summary>
		[Persistent("Zakazka_ID")]
		public Guid OrderId {
			get { return orderId; }
			set { SetPropertyValue("Zakazka_ID", ref orderId, value); }
		}
		string orderCode;
		/// <summary>
		/// OrderCode is stored in the Zakazka_Zkratka column. It is set separately from OrderId, so
		/// the two are not kept consistent here.
		/// </summary>
		[Persistent("Zakazka_Zkratka")]
		public string OrderCode {
			get { return orderCode; }
			set { SetPropertyValue("Zakazka_Zkratka", ref orderCode, value); }
		}
		/// <summary>
		/// UserLock is only a stored flag. Setting it does not stop any property of this object
		/// from being changed or saved.
		/// </summary>
		bool userLock;
		public bool UserLock {
			get { return userLock; }
			set { SetPropertyValue("UserLock", ref userLock, value); }
		}
		string menaKod;
		public string MenaKod {
			get { return menaKod; }
			set { SetPropertyValue("MenaKod", ref menaKod, value); }
		}
		/// <summary>
		/// The money totals use decimal to avoid binary rounding, and none of them is derived from
		/// another here. For example, setting CelkemBDPH to 100 leaves CelkemSDPH and ZiskCelkem
		/// unchanged, so a caller that changes one total updates the related totals itself.
		/// </summary>
		decimal nakupniCenaBDPHCelkem;
		public decimal NakupniCenaBDPHCelkem {
			get { return nakupniCenaBDPHCelkem; }
			set { SetPropertyValue("NakupniCenaBDPHCelkem", ref nakupniCenaBDPHCelkem, value); }
		}
		decimal ziskCelkem;
		public decimal ZiskCelkem {
			get { return ziskCelkem; }
			set { SetPropertyValue("ZiskCelkem", ref ziskCelkem, value); }
		}
		decimal celkemBDPH;
		public decimal CelkemBDPH {
			get { return celkemBDPH; }
			set { SetPropertyValue("CelkemBDPH", ref celkemBDPH, value); }
		}
		decimal celkemSDPH;
		public decimal CelkemSDPH {
			get { return celkemSDPH; }
			set { SetPropertyValue("CelkemSDPH", ref celkemSDPH, value); }
		}
		/// <summary>
		/// The expected delivery term is held as free text rather than as a DateTime, so any string
		/// is accepted, including an empty one or null.
		/// </summary>
		string predpokladanyTerminDod;
		public string PredpokladanyTerminDod {
			get { return predpokladanyTerminDod; }
			set { SetPropertyValue("PredpokladanyTerminDod", ref predpokladanyTerminDod, value); }
		}
		Guid createUserId;
		public Guid CreateUser_ID {
			get { return createUserId; }
			set { SetPropertyValue("CreateUser_ID", ref createUserId, value); }
		}
		string createUserJmeno;
		public string CreateUser_Jmeno {
			get { return createUserJmeno; }
			set { SetPropertyValue("CreateUser_Jmeno", ref createUserJmeno, value); }
		}
		string nadpis;
		public string Nadpis {
			get { return nadpis; }
			set { SetPropertyValue("Nadpis", ref nadpis, value); }
		}
		/// <summary>
		/// The comment text and its integer flag are separate columns. Setting one does not change
		/// the other, and the flag defaults to 0.
		/// </summary>
		string komentarText;
		public string KomentarText {
			get { return komentarText; }
			set { SetPropertyValue("KomentarText", ref komentarText, value); }
		}
		int komentarFlag;
		public int KomentarFlag {
			get { return komentarFlag; }
			set { SetPropertyValue("KomentarFlag", ref komentarFlag, value); }
		}
		/// <summary>
		/// The ten numbered UzivPole columns are free-text slots stored without validation. A null
		/// value is written to the database as null rather than as an empty string.
		/// </summary>
		string uzivPole1;
		public string UzivPole1 {
			get { return uzivPole1; }
			set { SetPropertyValue("UzivPole1", ref uzivPole1, value); }
		}
		string uzivPole2;
		public string UzivPole2 {
			get { return uzivPole2; }
			set { SetPropertyValue("UzivPole2", ref uzivPole2, value); }
		}
		string uzivPole3;
		public string UzivPole3 {
			get { return uzivPole3; }
			set { SetPropertyValue("UzivPole3", ref uzivPole3, value); }
		}
		string uzivPole4;
		public string UzivPole4 {
			get { return uzivPole4; }
			set { SetPropertyValue("UzivPole4", ref uzivPole4, value); }
		}
		string uzivPole5;
		public string UzivPole5 {
			get { return uzivPole5; }
			set { SetPropertyValue("UzivPole5", ref uzivPole5, value); }
		}
		string uzivPole6;
		public string UzivPole6 {
			get { return uzivPole6; }
			set { SetPropertyValue("UzivPole6", ref uzivPole6, value); }
		}
		string uzivPole7;
		public string UzivPole7 {
			get { return uzivPole7; }
			set { SetPropertyValue("UzivPole7", ref uzivPole7, value); }
		}
		string uzivPole8;
		public string UzivPole8 {
			get { return uzivPole8; }
			set { SetPropertyValue("UzivPole8", ref uzivPole8, value); }
		}
		string uzivPole9;
		public string UzivPole9 {
			get { return uzivPole9; }
			set { SetPropertyValue("UzivPole9", ref uzivPole9, value); }
		}
		string uzivPole10;
		public string UzivPole10 {
			get { return uzivPole10; }
			set { SetPropertyValue("UzivPole10", ref uzivPole10, value); }
		}
		/// <summary>
		/// The GlobalUzivPole1 to GlobalUzivPole10 columns are a second set of ten free-text slots,
		/// separate from the UzivPole set above. Each is stored and tracked on its own, and writing
		/// to one set never copies into the other.
		/// </summary>
		string globalUzivPole1;
		public string GlobalUzivPole1 {
			get { return globalUzivPole1; }
			set { SetPropertyValue("GlobalUzivPole1", ref globalUzivPole1, value); }
		}
		string globalUzivPole2;
		public string GlobalUzivPole2 {
			get { return globalUzivPole2; }
			set { SetPropertyValue("GlobalUzivPole2", ref globalUzivPole2, value); }
		}
		string globalUzivPole3;
		public string GlobalUzivPole3 {
			get { return globalUzivPole3; }
			set { SetPropertyValue("GlobalUzivPole3", ref globalUzivPole3, value); }
		}
		string globalUzivPole4;
		public string GlobalUzivPole4 {
			get { return globalUzivPole4; }
			set { SetPropertyValue("GlobalUzivPole4", ref globalUzivPole4, value); }
		}
		string globalUzivPole5;
		public string GlobalUzivPole5 {
			get { return globalUzivPole5; }
			set { SetPropertyValue("GlobalUzivPole5", ref globalUzivPole5, value); }
		}
		string globalUzivPole6;
		public string GlobalUzivPole6 {
			get { return globalUzivPole6; }
			set { SetPropertyValue("GlobalUzivPole6", ref globalUzivPole6, value); }
		}
		string globalUzivPole7;
		public string GlobalUzivPole7 {
			get { return globalUzivPole7; }
			set { SetPropertyValue("GlobalUzivPole7", ref globalUzivPole7, value); }
		}
		string globalUzivPole8;
		public string GlobalUzivPole8 {
			get { return globalUzivPole8; }
			set { SetPropertyValue("GlobalUzivPole8", ref globalUzivPole8, value); }
		}
		string globalUzivPole9;
		public string GlobalUzivPole9 {
			get { return globalUzivPole9; }
			set { SetPropertyValue("GlobalUzivPole9", ref globalUzivPole9, value); }
		}
		string globalUzivPole10;
		public string GlobalUzivPole10 {
			get { return globalUzivPole10; }
			set { SetPropertyValue("GlobalUzivPole10", ref globalUzivPole10, value); }
		}
	}
}
