/*
 * Manages a commercial document's record lifecycle and builds its price-list items. Edit, Edit(id)
 * and Create prepare the record from a template, an existing ID or a copy of one, then open a
 * modal DocumentForm. LoadRecord fills the header, items, information links and attachments before
 * totals are recalculated. Save and Delete run every write in one SqlTransaction and commit or
 * roll back only when they opened it themselves. ApplyTemplate copies defaults that depend on
 * TypDokladu, and AddPriceItem, AddFeeItems and CreatePriceItem turn price-list entries into
 * OfferItem rows, with fees added after their parent row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using valdatra;

partial class CommercialDocument : BusinessObject
{
	#region Interface Properties

	/// <summary>
	/// The three user fields below are persisted and declared with a length of 255.
	/// </summary>
	[LengthField( 255 )]
	[Persisted]
	public string UzivPole8
	{
		get { return textVo; }
		set { textVo = value; }
	}

	[Persisted]
	[LengthField( 255 )]
	public string UzivPole9
	{
		get { return textVp; }
		set { textVp = value; }
	}

	[Persisted]
	[LengthField( 255 )]
	public string UzivPole10
	{
		get { return textVq; }
		set { textVq = value; }
	}

	public List<OfferItem> Polozky
	{
		get { return polozky; }
		set { polozky = value; }
	}

	public ObjRalsalioPopDokladTypeEnum TypDokladu
	{
		get { return typDokladu; }
		set { typDokladu = value; }
	}

	public System.Data.DataTable SeznamPrevzatychDokladuTable
	{
		get { return itemsTable; }
		set { itemsTable = value; }
	}

	public System.Data.DataTable RozpisNadpisovychPolozekTable
	{
		get { return linksTable; }
		set { linksTable = value; }
	}

	public bool CopiedAsAnotherVariant
	{
		get { return copiedAsAnotherVariant; }
		set { copiedAsAnotherVariant = value; }
	}

	/// <summary>
	/// Only this class can set this flag; outside code can only read it.
	/// </summary>
	public bool LicenceForSaveRecordError
	{
		get { return flagVw; }
		private set { flagVw = value; }
	}

	public bool RozsirenaKartaDokladu
	{
		get { return flagVx; }
		set { flagVx = value; }
	}

	public Guid CurrentStateOnForm_Odberatel_ID
	{
		get { return currentStateOnFormOdberatelId; }
		set { currentStateOnFormOdberatelId = value; }
	}

	public Guid CurrentStateOnForm_KonPrij_ID
	{
		get { return currentStateOnFormKonPrijId; }
		set { currentStateOnFormKonPrijId = value; }
	}

	public bool CurrentStateOnForm_TabOdberatelIsSelected
	{
		get { return currentStateOnFormTabOdberatelIsSelected; }
		set { currentStateOnFormTabOdberatelIsSelected = value; }
	}

	public string PolozkaObjectName
	{
		// The formatted result is passed as the object name to every OfferItem that
		// CreatePriceItem builds.
		get { return String.Format( StringResources.GetString( -1775969269 ), ObjectName ); }
	}

	public string PolozkaModuleCaption
	{
		get { return StringResources.GetString( -1775969032 ); }
	}

	public List<InformationLink> InformacniVazby
	{
		get { return informacniVazby; }
		set { informacniVazby = value; }
	}

	/// <summary>
	/// Only this class can set this flag; outside code can only read it.
	/// </summary>
	public bool NeexistujiciSazbaDPHNaPolozkach
	{
		get { return flagWc; }
		private set { flagWc = value; }
	}

	[Persisted]
	public Guid Sablona_ID
	{
		get { return referenceIdD; }
		set { referenceIdD = value; }
	}

	[Persisted]
	[LengthField( 0 )]
	public String KomentarText
	{
		get { return komentarText; }
		set { komentarText = value; }
	}

	[Persisted]
	public KomentarFlagTypeEnum KomentarFlag
	{
		get { return komentarFlag; }
		set { komentarFlag = value; }
	}

	[Persisted]
	public bool PouzitDPHKoeficient
	{
		get { return flagWg; }
		set { flagWg = value; }
	}

	/// <summary>
	/// This and the three code properties below look up their value on every read and do not cache
	/// it, so they always follow the current ID.
	/// </summary>
	public string Group_Kod
	{
		get { return GetGroupCode( Group_ID ); }
	}

	public string Sheet_Kod
	{
		get { return GetSheetCode( Sheet_ID ); }
	}

	public string Sablona_Kod
	{
		get { return GetTemplateCode( Sablona_ID ); }
	}

	public string CenHladina_Zkratka
	{
		get { return GetNameById( CenHladina_ID ); }
	}

	public bool EnforceGenerateUnique_CisloDokladuRada
	{
		get { return enforceGenerateUniqueCisloDokladuRada; }
		set { enforceGenerateUniqueCisloDokladuRada = value; }
	}
	#endregion

	#region Public Methods and Operators

	public override bool Edit()
	{
		bool result = false;

		// If the base check fails, the method returns before any template is resolved.
		if( !base.Edit() ) { return result; }

		Guid seriesID;

		using( var resolver = new TemplateResolver( BaseApplication, ObjectName ) )
		{
			// A failed or declined template choice ends the action before the form opens.
			if( !resolver.TryResolveTemplate( out seriesID ) )
			{
				ReleaseLock();
				return result;
			}
		}

		// An empty resolved ID skips ApplyTemplate, and the form opens with the current values. If
		// the template fails, the lock is released before the error is shown.
		if( seriesID != Guid.Empty && !ApplyTemplate( seriesID ) )
		{
			ReleaseLock();
			BaseApplication.MessageBoxError( ErrorMessage );
			return result;
		}

		result = ShowEditForm();

		return result;
	}

	public override bool Edit( Guid id )
	{
		bool result = false;

		if( !base.Edit( id ) ) { return result; }

		// A load failure shows ErrorMessage. On this path the form never opens, so ShowEditForm
		// never reaches its own ReleaseLock call.
		if( !LoadRecord( id ) )
		{
			BaseApplication.MessageBoxError( ErrorMessage );
			return result;
		}

		result = ShowEditForm();

		return result;
	}

	public override bool Create( Guid id )
	{
		bool result = false;

		if( !base.Create( id ) ) { return result; }

		if( !LoadRecord( id ) )
		{
			BaseApplication.MessageBoxError( ErrorMessage );
			return result;
		}

		// IsNew is set only after the existing record has been loaded. The loaded data therefore
		// becomes the starting point of the new record, and Initialize(true) then runs on it.
		IsNew = true;

		if( !Initialize( true ) )
		{
			BaseApplication.MessageBoxError( ErrorMessage );
			return result;
		}

		result = ShowEditForm();

		return result;
	}

	public override bool LoadRecord( Guid id )
	{
		bool result = false;

		// Each step runs only if the one before it succeeded, and the first failure returns false.
		// The header is loaded first, then the items, information links and attachments, all
		// through the shared transaction field.
		if( !base.LoadRecord( id ) ) { return result; }

		if( !LoadObject( id, this ) ) { return result; }

		if( !LoadItems( Polozky, true, transaction ) ) { return result; }

		if( !LoadInfoLinks( InformacniVazby, true, transaction ) ) { return result; }

		if( !LoadAttachments( PripojeneDokumenty, true, transaction ) ) { return result; }

		// Totals are recalculated only after Polozky has been loaded, so they reflect the items
		// just read.
		RecalculateTotals();

		emptyGuid = JobId;

		result = true;

		return result;
	}

	public override bool Save()
	{
		bool result = false;

		if( !base.Save() ) { return result; }

		// This is read before BeginTransaction. If a caller already supplied a transaction, this
		// method never commits or rolls back and leaves that to the caller. Each failure path
		// below follows the same rule.
		bool transactionIsNull = transaction == null;

		SqlTransaction tr = BeginTransaction();

		// The number series is generated before SetTransaction is called, using the transaction
		// object directly.
		if( !GenerateNumberSeries( tr ) )
		{
			if( transactionIsNull ) RollbackTransaction( true );

			return result;
		}

		// Puts the header write into the same transaction as the items, links and attachments that
		// follow.
		SetTransaction( tr );

		if( !SaveObject( this ) )
		{
			if( transactionIsNull ) RollbackTransaction( true );

			return result;
		}

		// Save items
		if( !SaveItems( tr ) )
		{
			if( transactionIsNull ) RollbackTransaction( true );

			return result;
		}

		// Save informacni vazby
		if( !SaveInfoLinks( tr ) )
		{
			if( transactionIsNull ) RollbackTransaction( true );

			return result;
		}

		// Save dalsi pripojene doklady // prilohy
		if( !SaveDocuments( tr ) )
		{
			if( transactionIsNull ) RollbackTransaction( true );

			return result;
		}

		// Source documents are closed only after every part of this document has been written,
		// inside the same transaction.
		if( !CloseSourceDocuments( tr ) )
		{
			if( transactionIsNull ) RollbackTransaction( true );

			return result;
		}

		if( !CompleteWrite( tr ) )
		{
			if( transactionIsNull ) RollbackTransaction( true );

			return result;
		}

		// The GDPR step runs only when the global address setting enables it. A failure here still
		// rolls back every earlier write.
		if( BaseApplication.CurrentGlobalniNastaveni.AdresaUseAutomatGDPR && !ApplyGdprRetention( tr ) )
		{
			if( transactionIsNull ) RollbackTransaction( true );

			return result;
		}

		// The commit happens only when this call opened the transaction. With an outer transaction
		// the writes stay pending.
		if( transactionIsNull )
			CommitTransaction( true );

		// RefreshOrderLinks runs after the commit decision and still receives tr.
		RefreshOrderLinks( tr );

		result = true;

		return result;
	}

	public override bool Delete( Guid guid, bool vymaz )
	{
		bool nResult = false;
		if ( !base.Delete( guid, vymaz ) )
			return nResult;

		// The record is loaded first so that Polozky, InformacniVazby and PripojeneDokumenty hold
		// the child rows that must be deleted.
		if( !LoadRecord( guid ) )
		{
			BaseApplication.MessageBoxError( ErrorMessage );
			return nResult;
		}
		bool transactionIsNull = transaction == null;
		SqlTransaction oTransaction = BeginTransaction();

		// Each child collection is copied with ToArray before deletion. A failure rolls back, when
		// this call owns the transaction, and returns false.
		if( !DeleteChildren( Polozky.ToArray(), oTransaction, "Záznamy položek k internímu dokladu nebyly odstraněny! " ) )
		{
			if( transactionIsNull )
				RollbackTransaction( true );
			return nResult;
		}

		if( !DeleteChildren( InformacniVazby.ToArray(), oTransaction, "Informační záznamy k internímu dokladu nebyly odstraněny! " ) )
		{
			if( transactionIsNull ) RollbackTransaction( true );
			return nResult;
		}

		if( !DeleteChildren( PripojeneDokumenty.ToArray(), oTransaction, "Položky pro připojené doklady nebyly odstraněny!" ) )
		{
			if( transactionIsNull ) RollbackTransaction( true );
			return nResult;
		}

		if( !DobraNySmazOsirelyZaznamyAkci( oTransaction ) )
		{
			if( transactionIsNull ) RollbackTransaction( true );
			return nResult;
		}
		// The header is deleted in the same transaction, only after all child records have been
		// removed.
		SetTransaction( oTransaction );
		if( !DeleteObject( guid, this ) )
		{
			if( transactionIsNull ) RollbackTransaction( true );
			return nResult;
		}
		if( transactionIsNull )
			CommitTransaction( true );
		// As in Save, order links are refreshed after the commit decision.
		RefreshOrderLinks( oTransaction );
		nResult = true;
		return nResult;

	}

	public override bool ShowEditForm()
	{
		bool result = false;

		if( !base.ShowEditForm() ) { return result; }

		// The dialog is modal, and only an OK result makes the method return true.
		using( var frm = new DocumentForm() )
		{
			frm.BaseObject = this;

			if( frm.ShowDialog() == DialogResult.OK )
			{
				result = true;
			}
		}

		// The lock is released whether the dialog was confirmed or cancelled.
		ReleaseLock();

		return result;
	}

	public bool ApplyTemplate( Guid sablonaID )
	{
		bool result = false;

		Guid seriesID = Guid.Empty;

		// Each document type loads its template from a different card type, and each card exposes
		// differently named rounding properties. Any other type loads nothing, so seriesID stays
		// empty and the method returns true without changes.
		switch( TypDokladu )
		{
			case ObjRalsalioPopDokladTypeEnum.Poptavka:
				using( var sablona = new DocumentNumberSeriesCard( BaseApplication ) )
				{
					if( !sablona.LoadRecord( sablonaID ) )
					{
						ErrorMessage = String.Format( StringResources.GetString( -1775819121 ), sablona.ErrorMessage );

						return result;
					}

					Sablona_ID = sablonaID;

					seriesID = sablona.CisloDokladuRada_ID;

					// Empty template text leaves the current value in place. The rounding
					// settings, however, are always overwritten.
					if( !String.IsNullOrEmpty( sablona.Nadpis ) ) Nadpis = sablona.Nadpis;
					Zaokrouhleni = sablona.RoundingType;
					RozpZaokrouhleni = sablona.RoundingDistributionType;
					if( !SettingsContainer.DatabaseSettings.IsEmpty( sablona.TextPred ) ) TextPred = sablona.TextPred;
					if( !SettingsContainer.DatabaseSettings.IsEmpty( sablona.TextZa ) ) TextZa = sablona.TextZa;
				}
				break;

			case ObjRalsalioPopDokladTypeEnum.Nabidka:
				using( var sablona = new RoundingCard( BaseApplication ) )
				{
					if( !sablona.LoadRecord( sablonaID ) )
					{
						ErrorMessage = String.Format( StringResources.GetString( -1775819121 ), sablona.ErrorMessage );

						return result;
					}

					Sablona_ID = sablonaID;

					seriesID = sablona.CisloDokladuRada_ID;

					if( !String.IsNullOrEmpty( sablona.Nadpis ) ) Nadpis = sablona.Nadpis;

					Zaokrouhleni = sablona.Rounding;
					RozpZaokrouhleni = sablona.DissolutionRounding;
					if( !SettingsContainer.DatabaseSettings.IsEmpty( sablona.TextPred ) ) TextPred = sablona.TextPred;
					if( !SettingsContainer.DatabaseSettings.IsEmpty( sablona.TextZa ) ) TextZa = sablona.TextZa;
				}
				break;

			case ObjRalsalioPopDokladTypeEnum.Objednavka:
				using( var sablona = new PaymentTypeCard( BaseApplication ) )
				{
					if( !sablona.LoadRecord( sablonaID ) )
					{
						ErrorMessage = String.Format( StringResources.GetString( -1775819121 ), sablona.ErrorMessage );

						return result;
					}

					Sablona_ID = sablonaID;

					seriesID = sablona.CisloDokladuRada_ID;

					if( !String.IsNullOrEmpty( sablona.Nadpis ) ) Nadpis = sablona.Nadpis;
					// Only the Objednavka template also copies the payment settings. Its bank
					// account is applied only when it is not Guid.Empty.
					AutoVarSymbol = sablona.AutoVarSymbol;
					if( sablona.BankovniUcet_ID != Guid.Empty ) BankovniUcet_ID = sablona.BankovniUcet_ID;
					PlatbaPodleProcent = sablona.PlatbaPodleProcent;
					PlatbaProcento = sablona.PlatbaProcento;
					ZalohovaFaktura = sablona.ZalohovaFaktura;
					if( !String.IsNullOrEmpty( sablona.NadpisZalohovaFaktura ) ) NadpisZalohovaFaktura = sablona.NadpisZalohovaFaktura;
					Zaokrouhleni = sablona.RoundingType;
					RozpZaokrouhleni = sablona.DissolveRoundingType;
					if( !SettingsContainer.DatabaseSettings.IsEmpty( sablona.TextPred ) ) TextPred = sablona.TextPred;
					if( !SettingsContainer.DatabaseSettings.IsEmpty( sablona.TextZa ) ) TextZa = sablona.TextZa;
				}
				break;

			default:
				break;
		}

		// A number series is assigned only when the template has one and the form is not in Edit
		// mode. An edited document therefore keeps its existing number.
		if( seriesID != Guid.Empty && CardActionWithForm != CardActionWithFormEnum.Edit && !AssignNumberSeries( seriesID ) )
		{
			return result;
		}

		result = true;

		return result;
	}

	#endregion

	#region Methods

	public string NormalizeNumber( string dokument_id )
	{
		// The trimmed number is left-padded with zeros to ten characters. For example, "123"
		// becomes "0000000123", while a value of ten or more characters is returned unchanged.
		string newdokument_id = SettingsContainer.DatabaseSettings.TrimNumber( dokument_id );

		if( newdokument_id.Length < 10 )
		{
			newdokument_id = newdokument_id.PadLeft( 10, '0' );
		}

		return newdokument_id;
	}

	/// <summary>
	/// An empty ID skips the query. A null or DBNull result also yields Guid.Empty, because new
	/// Guid() equals Guid.Empty.
	/// </summary>
	public Guid LookupRelatedId( Guid poptavkaID )
	{
		Guid result = new Guid();

		if( poptavkaID != Guid.Empty )
		{
			object obj = SettingsContainer.DatabaseSettings.ExecuteScalar(
					   String.Format( StringResources.GetString( -1775969143 ), poptavkaID.ToString() ),
					   GetConnection(),
					   transaction,
					   new object[0] );

			if( obj != null && obj != DBNull.Value ) { result = (Guid)obj; }
		}

		return result;
	}

	public bool AddPriceItem( List<OfferItem> polozkyList, PriceListItem cenikObject, ref decimal totalMnozstviStorno, bool ignoreNakupniCena, bool pridatPoplatky, out bool isExists, ref int poradi, Guid detailID, decimal detailPocetMJ, bool volitelna, ref decimal pocetMJPolozkyZbyva )
	{
		bool result = false;
		isExists = false;

		OfferItem polozkaAux;

		// CreatePriceItem always creates the item before it can fail, so polozkaAux can be
		// disposed on every path here.
		if( !CreatePriceItem( out polozkaAux, cenikObject, ref totalMnozstviStorno, ignoreNakupniCena, out isExists, ref poradi, detailID, detailPocetMJ, volitelna, false, ref pocetMJPolozkyZbyva ) )
		{
			ErrorMessage = cenikObject.ErrorMessage;

			polozkaAux.Dispose();

			return result;
		}

		// isExists set to true means the item was discarded rather than added. It is disposed and
		// the method still returns true, so the caller carries on with the next entry.
		if( !isExists )
		{
			Guid master_ID = polozkaAux.Master_ID;

			polozkyList.Add( polozkaAux );

			// Fees are added right after their parent row and are linked to it through the
			// parent's Master_ID. By this point totalMnozstviStorno already holds the parent's
			// final quantity.
			if( pridatPoplatky && cenikObject.Poplatky.Count > 0 )
			{
				if( !AddFeeItems( polozkyList, cenikObject, totalMnozstviStorno, ref poradi, master_ID, pocetMJPolozkyZbyva ) )
				{
					ErrorMessage = cenikObject.ErrorMessage;

					return result;
				}
			}
		}
		else
		{
			polozkaAux.Dispose();
		}

		result = true;

		return result;
	}

	public bool AddFeeItems( List<OfferItem> polozkyList, PriceListItem cenikObject, decimal totalMnozstviStorno, ref int poradi, Guid master_ID, decimal pocetMJPolozkyZbyva )
	{
		bool result = false;

		// Each fee entry loads its own price-list record, which is disposed after use or on
		// failure.
		foreach( FeeItem poplatek in cenikObject.Poplatky )
		{
			PriceListItem cenikPoplatek = new PriceListItem( BaseApplication );

			if( !cenikPoplatek.LoadRecord( poplatek.Poplatek_ID ) )
			{
				ErrorMessage = cenikPoplatek.ErrorMessage;

				cenikPoplatek.Dispose();

				return result;
			}

			// Fee quantities scale with the parent's quantities. For example, a parent quantity of
			// 3 and a fee PocetMJ of 2 give a fee total of 6, and 1 remaining unit gives a balance
			// of 2.
			decimal total = totalMnozstviStorno * poplatek.PocetMJ;
			decimal balanceNow = pocetMJPolozkyZbyva * poplatek.PocetMJ;

			OfferItem polozkaPoplatek;
			bool isExists;

			// Fees always take the Save path, because ignoreNakupniCena is false. They are never
			// optional, are flagged as fees, and use master_ID as their Detail_ID.
			if( !CreatePriceItem( out polozkaPoplatek, cenikPoplatek, ref total, false, out isExists, ref poradi, master_ID, poplatek.PocetMJ, false, true, ref balanceNow ) )
			{
				ErrorMessage = cenikObject.ErrorMessage;

				cenikPoplatek.Dispose();

				return result;
			}

			polozkyList.Add( polozkaPoplatek );

			cenikPoplatek.Dispose();
		}

		result = true;

		return result;
	}

	/// <summary>
	/// Vrati true pokud pokracujeme dalsi polozkou, vrati false pokud se ukoncuje pokus o presun polozky z prevratu
	/// </summary>
	public bool CreatePriceItem( out OfferItem nadpolozka, PriceListItem cenik, ref decimal totalMnozstviStorno, bool ignoreNakupniCena, out bool isExists, ref int poradi, Guid detailID, decimal detailPocetMJ, bool volitelna, bool isPoplatek, ref decimal pocetMJPolozkyZbyva )
	{
		bool result = false;
		isExists = false;

		// The new item is bound to this document through Parent_ID. It takes its descriptive
		// fields from the price-list entry and its quantity from totalMnozstviStorno.
		nadpolozka = new OfferItem( BaseApplication, this.PolozkaObjectName, this.PolozkaModuleCaption, this );
		nadpolozka.IsInnerObject = true;
		nadpolozka.Parent_ID = this.Id;
		nadpolozka.Cenik_ID = cenik.Id;
		nadpolozka.Popis = cenik.Popis;
		nadpolozka.Popis2 = cenik.Popis2;
		nadpolozka.Popis3 = cenik.Popis3;
		nadpolozka.Popis4 = cenik.Popis4;
		nadpolozka.Identifikatory = cenik.Identifikatory;
		nadpolozka.Katalog = cenik.Katalog;
		nadpolozka.Katalog2 = cenik.Katalog2;
		nadpolozka.Katalog3 = cenik.Katalog3;
		nadpolozka.Katalog4 = cenik.Katalog4;
		nadpolozka.Plu = cenik.PluCode;
		nadpolozka.Abbreviation = cenik.Abbreviation;
		nadpolozka.CarovyKod = cenik.CarovyKod;
		nadpolozka.Note = cenik.Note;
		nadpolozka.TextMJ = cenik.TextMJ;
		nadpolozka.PocetMJ = totalMnozstviStorno;
		nadpolozka.RemainingUnits = pocetMJPolozkyZbyva;
		nadpolozka.Poradi = poradi;
		nadpolozka.TypPolozky = ObjRalsalioPopPolozkaTypeEnum.Cenikova;
		nadpolozka.Detail_ID = detailID;
		nadpolozka.Detail_PocetMJ = detailPocetMJ;
		nadpolozka.Volitelna = volitelna;
		nadpolozka.Poplatek = isPoplatek;

		decimal nakupniCenaBDPH = 0;
		decimal prodejniCenaPredSlevou = 0;
		CenaTypeEnum prodejniCenaTyp = CenaTypeEnum.BezDPH;
		ZaokrouhleniTypeEnum roundType = ZaokrouhleniTypeEnum.Zadne;
		Guid cenHladina_ID = this.CenHladina_ID;

		// The price is resolved in the document's currency. cenHladina_ID starts from the
		// document's price level and may come back as a different level, which is the one stored
		// on the item.
		if( !cenik.ResolvePriceForCurrency( out nakupniCenaBDPH, out prodejniCenaPredSlevou, out prodejniCenaTyp, out roundType, ref cenHladina_ID, this.MenaKod, this.MenaMnozstvi, this.MenaKurz ) )
		{
			ErrorMessage = cenik.ErrorMessage;

			return result;
		}

		nadpolozka.CenovaHladina_ID = cenHladina_ID;

		// An empty price level gets an empty abbreviation, so no name lookup is made for
		// Guid.Empty.
		nadpolozka.CenovaHladina_Zkratka = nadpolozka.CenovaHladina_ID == Guid.Empty ? String.Empty : nadpolozka.GetPriceLevelName( nadpolozka.CenovaHladina_ID );

		nadpolozka.NakupniCenaBDPH = nakupniCenaBDPH;
		nadpolozka.ProdejniCenaPredSlevou = prodejniCenaPredSlevou;
		nadpolozka.ProdejniCenaTyp = prodejniCenaTyp;
		nadpolozka.VatRate = cenik.SazbaDPHProdej;
		nadpolozka.Rounding = roundType;

		// Prices are derived from the selling price before discount, after all price inputs have
		// been set.
		nadpolozka.CalculatePrices( CalculatePolozkaSourceTypeEnum.ProdejniCenaPredSlevou );

		// When ignoreNakupniCena is true, the item goes through Edit instead of Save. If Edit
		// returns false, the item is marked as existing and the method returns true, so the caller
		// discards it but continues.
		if( ignoreNakupniCena )
		{
			if( !nadpolozka.Edit() )
			{
				isExists = true;

				result = true;

				return result;
			}
		}
		else if( !nadpolozka.Save() )
		{
			ErrorMessage = nadpolozka.ErrorMessage;

			return result;
		}

		// The final quantity and remaining units are copied back to the caller's ref values, so
		// fee quantities in AddPriceItem scale from them.
		totalMnozstviStorno = nadpolozka.PocetMJ;

		pocetMJPolozkyZbyva = nadpolozka.RemainingUnits;

		// The order counter advances only when an item is kept. For example, an item placed at
		// order 5 leaves poradi at 6 for the next one.
		poradi++;

		result = true;

		return result;
	}
	#endregion
}
