/*
 * Loads a CommercialDocument held in BaseObject into the form's controls and handles the form's
 * rate, currency and selection actions. Each action builds an inner editing object
 * (VatRateSettings, DocumentVatRates, ItemSummaryObject or CurrencyRate) around a one-row data row
 * that holds the object itself, copies document or form values into it, and opens it with Edit.
 * Values are written back only when Edit returns true, and then the changes are pushed into
 * itemList and the totals are refreshed. UpdateControlStates then works out tab pages, read-only
 * flags and date-box state from the checkboxes and pickers. Every member reads the document
 * through the cast BaseObject as CommercialDocument, so BaseObject must hold that type.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using valdatra;

internal sealed partial class DocumentForm : BaseEditForm
{
	/// <summary>
	/// Copies the document's fields into the controls in a fixed order. The pickers get both an ID
	/// and display text, while the date boxes and RTF editors take raw values. The address pickers
	/// must be filled before SelectAddressById runs, because that call receives the same
	/// Odberatel_ID and KonPrij_ID. The user-field arrays on itemsPanel must be filled before
	/// LoadFieldValues reads them at the end.
	/// </summary>
	private void LoadDocumentFields()
	{
		partnerPicker.SetValue((BaseObject as CommercialDocument).CisloDokladuRada_ID, (BaseObject as CommercialDocument).CisloDokladu);
		partnerPicker.Tag = (BaseObject as CommercialDocument).CisloDokladuRada_Cislo;
		// agendaPicker is filled from the agenda database connection and then positioned on the
		// document's JobId. The two resource strings select what is loaded.
		agendaPicker.LoadFromDatabase((BaseObject as CommercialDocument).BaseApplication.SQLServer.AgendaConnection, StringResources.hic(-1775827471), StringResources.hic(-1775816740), (BaseObject as CommercialDocument).JobId);
		textBoxDocumentNumber.Text = (BaseObject as CommercialDocument).Nadpis;
		textBoxCustomerLink.Text = (BaseObject as CommercialDocument).NadpisZalohovaFaktura;
		textBoxSummaryNote.Text = (BaseObject as CommercialDocument).PlatbaPredmet;
		// Varianta_Cislo is shown as a decimal value, and Varianta_ID is kept in Tag so the number
		// and its ID travel together.
		vatRateEditor.SetValue(Convert.ToDecimal((BaseObject as CommercialDocument).Varianta_Cislo));
		vatRateEditor.Tag = (BaseObject as CommercialDocument).Varianta_ID;
		textBoxDescription.Text = (BaseObject as CommercialDocument).Popis;
		comboBoxCurrency.Text = (BaseObject as CommercialDocument).ZpPlatby;
		comboBoxPaymentType.Text = (BaseObject as CommercialDocument).Doprava;
		textBoxCustomerNote.Text = (BaseObject as CommercialDocument).PrijatyDokladNadpis;
		textBoxExchangeRate.Text = (BaseObject as CommercialDocument).PrijatyDoklad;
		vatBox4.DateValue = (BaseObject as CommercialDocument).PrijatyDokladDatum;
		vatBox1.DateValue = (BaseObject as CommercialDocument).DatumVystaveni;
		vatBox3.DateValue = (BaseObject as CommercialDocument).DatumVyrizeni;
		vatBox2.DateValue = (BaseObject as CommercialDocument).DatumPlatnosti;
		vatSummaryControlA.editor.Rtf = (BaseObject as CommercialDocument).TextPred;
		vatSummaryControlB.editor.Rtf = (BaseObject as CommercialDocument).TextZa;
		customerPicker.outputBox.Text = (BaseObject as CommercialDocument).Poznamka;
		secondaryCustomerPicker.outputBox.Text = (BaseObject as CommercialDocument).KomentarText;
		comboBoxCustomerType.Text = (BaseObject as CommercialDocument).PredpokladanyTerminDod;
		checkBoxRoundTotal.Checked = (BaseObject as CommercialDocument).OdlisnyKonPrij;
		companyPicker.SetValue((BaseObject as CommercialDocument).Odberatel_ID, (BaseObject as CommercialDocument).Odberatel_Nazev);
		contactPicker.SetValue((BaseObject as CommercialDocument).OdberatelKontakt_ID, (BaseObject as CommercialDocument).OdberatelKontakt_JmenoPrijmeni);
		streetBox.Text = (BaseObject as CommercialDocument).Odberatel_Ulice;
		textBoxAddressZip.Text = (BaseObject as CommercialDocument).Odberatel_PSC;
		cityBox.Text = (BaseObject as CommercialDocument).Odberatel_Misto;
		textBoxAddressCountry.Text = (BaseObject as CommercialDocument).Odberatel_Stat;
		totalsPanel.SetPath((BaseObject as CommercialDocument).Odberatel_ICO);
		textBoxAddressName.Text = (BaseObject as CommercialDocument).Odberatel_DIC;
		secondaryPartnerEditor.SetValue((BaseObject as CommercialDocument).KonPrij_ID, (BaseObject as CommercialDocument).KonPrij_Nazev);
		partnerEditor.SetValue((BaseObject as CommercialDocument).KonPrijKontakt_ID, (BaseObject as CommercialDocument).KonPrijKontakt_JmenoPrijmeni);
		textBoxSpecificSymbol.Text = (BaseObject as CommercialDocument).KonPrij_Ulice;
		textBoxVariableSymbol.Text = (BaseObject as CommercialDocument).KonPrij_PSC;
		textBoxBankAccount.Text = (BaseObject as CommercialDocument).KonPrij_Misto;
		textBoxDueDays.Text = (BaseObject as CommercialDocument).KonPrij_Stat;
		totalsPanelTwo.SetPath((BaseObject as CommercialDocument).KonPrij_ICO);
		textBoxNote.Text = (BaseObject as CommercialDocument).KonPrij_DIC;
		// The first argument picks which address block is matched: true for the Odberatel pair set
		// above, false for the KonPrij pair.
		SelectAddressById(true, (BaseObject as CommercialDocument).Odberatel_ID);
		SelectAddressById(false, (BaseObject as CommercialDocument).KonPrij_ID);
		paymentTypeSelector.SelectState((BaseObject as CommercialDocument).Stav);
		textBoxTotalWords.Text = (BaseObject as CommercialDocument).StavPoznamka;
		checkBoxPrintDetails.Checked = (BaseObject as CommercialDocument).CenHladinaZAdresy;
		// When a company is selected and checkBoxPrintDetails (just loaded from CenHladinaZAdresy)
		// is checked, the document's CenHladina_ID is replaced by the ID that LookupRelatedId
		// returns for that company. This must happen before priceLevelPicker is loaded below, or
		// the picker would show the stored level instead of the derived one.
		if (companyPicker.SelectedId() != Guid.Empty && checkBoxPrintDetails.Checked)
		{
			(BaseObject as CommercialDocument).CenHladina_ID = (BaseObject as CommercialDocument).LookupRelatedId(companyPicker.SelectedId());
		}
		priceLevelPicker.LoadFromDatabase((BaseObject as CommercialDocument).BaseApplication.SQLServer.AgendaConnection, StringResources.hic(-1775816736), StringResources.hic(-1775816740), (BaseObject as CommercialDocument).CenHladina_ID);
		textBoxFooterCaption.Text = (BaseObject as CommercialDocument).VariabilniSymbol;
		checkBoxFooterVisible.Checked = (BaseObject as CommercialDocument).AutoVarSymbol;
		// footerEditor is loaded from the agenda connection in the same way and positioned on
		// BankovniUcet_ID.
		footerEditor.LoadFromDatabase((BaseObject as CommercialDocument).BaseApplication.SQLServer.AgendaConnection, StringResources.hic(-1775781320), StringResources.hic(-1775815170), (BaseObject as CommercialDocument).BankovniUcet_ID);
		footerRateEditor.SetValue((BaseObject as CommercialDocument).PlatbaCelkem);
		checkBoxFooterPaid.Checked = (BaseObject as CommercialDocument).PlatbaPodleProcent;
		footerAmountEditor.SetValue((BaseObject as CommercialDocument).PlatbaProcento);
		vatBox5.DateValue = (BaseObject as CommercialDocument).PlatbaDatumSplatnosti;
		footerSumEditor.SetValue((BaseObject as CommercialDocument).PlatbaUhrazeno);
		vatBox6.DateValue = (BaseObject as CommercialDocument).PlatbaDatumUhrady;
		footerTotalEditor.SetValue((BaseObject as CommercialDocument).PlatbaZbyvaUhradit);
		checkBoxOrderConfirmed.Checked = (BaseObject as CommercialDocument).ZalohovaFaktura;
		// Indices 0 to 9 hold fields 1 to 10 of each set: GlobalUzivPole1 goes to index 0, and
		// GlobalUzivPole10 goes to index 9. The UzivPole set follows the same mapping.
		itemsPanel.GlobalUzivPoleValue[0] = (BaseObject as CommercialDocument).GlobalUzivPole1;
		itemsPanel.GlobalUzivPoleValue[1] = (BaseObject as CommercialDocument).GlobalUzivPole2;
		itemsPanel.GlobalUzivPoleValue[2] = (BaseObject as CommercialDocument).GlobalUzivPole3;
		itemsPanel.GlobalUzivPoleValue[3] = (BaseObject as CommercialDocument).GlobalUzivPole4;
		itemsPanel.GlobalUzivPoleValue[4] = (BaseObject as CommercialDocument).GlobalUzivPole5;
		itemsPanel.GlobalUzivPoleValue[5] = (BaseObject as CommercialDocument).GlobalUzivPole6;
		itemsPanel.GlobalUzivPoleValue[6] = (BaseObject as CommercialDocument).GlobalUzivPole7;
		itemsPanel.GlobalUzivPoleValue[7] = (BaseObject as CommercialDocument).GlobalUzivPole8;
		itemsPanel.GlobalUzivPoleValue[8] = (BaseObject as CommercialDocument).GlobalUzivPole9;
		itemsPanel.GlobalUzivPoleValue[9] = (BaseObject as CommercialDocument).GlobalUzivPole10;
		itemsPanel.UzivPoleValue[0] = (BaseObject as CommercialDocument).UzivPole1;
		itemsPanel.UzivPoleValue[1] = (BaseObject as CommercialDocument).UzivPole2;
		itemsPanel.UzivPoleValue[2] = (BaseObject as CommercialDocument).UzivPole3;
		itemsPanel.UzivPoleValue[3] = (BaseObject as CommercialDocument).UzivPole4;
		itemsPanel.UzivPoleValue[4] = (BaseObject as CommercialDocument).UzivPole5;
		itemsPanel.UzivPoleValue[5] = (BaseObject as CommercialDocument).UzivPole6;
		itemsPanel.UzivPoleValue[6] = (BaseObject as CommercialDocument).UzivPole7;
		itemsPanel.UzivPoleValue[7] = (BaseObject as CommercialDocument).UzivPole8;
		itemsPanel.UzivPoleValue[8] = (BaseObject as CommercialDocument).UzivPole9;
		itemsPanel.UzivPoleValue[9] = (BaseObject as CommercialDocument).UzivPole10;
		itemsPanel.LoadFieldValues();
	}

	/// <summary>
	/// Runs only while checkBoxFooterVisible is checked. It then rebuilds textBoxFooterCaption from
	/// the partner picker's display text through NormalizeNumber. Unchecking the box leaves the
	/// current text as it is. UpdateControlStates keeps the box read-only while the box is checked.
	/// </summary>
	private void OnAutoVarSymbolChanged(object sender, EventArgs e)
	{
		if (checkBoxFooterVisible.Checked)
		{
			textBoxFooterCaption.Text = (BaseObject as CommercialDocument).NormalizeNumber(partnerPicker.DisplayText());
		}
	}

	protected void OnDropDownMouseDown(object sender, MouseEventArgs e)
	{
		MenuButtonActions.ShowDropDown();
	}

	/// <summary>
	/// Marks the form as changed by a sub-component and re-derives every dependent control state at
	/// once.
	/// </summary>
	private void OnComponentChanged(object sender, EventArgs e)
	{
		WasChangeInComponent = true;
		UpdateControlStates();
	}

	/// <summary>
	/// ButtonRefresh is shown exactly when the current user has AllowNakupniCena. ButtonCopy needs
	/// that permission and also the global CenikZobrazFinMarzi setting. For example, a permitted
	/// user with the setting off sees ButtonRefresh but not ButtonCopy.
	/// </summary>
	private void UpdateCostVisibility()
	{
		bool allowNakupniCena = (BaseObject as CommercialDocument).BaseApplication.CurrentUser.AllowNakupniCena;
		ButtonRefresh.Visible = allowNakupniCena;
		ButtonCopy.Visible = allowNakupniCena;
		if (!(BaseObject as CommercialDocument).BaseApplication.CurrentGlobalniNastaveni.CenikZobrazFinMarzi)
		{
			ButtonCopy.Visible = false;
		}
	}

	/// <summary>
	/// Writes the picked ID straight to the document with no other refresh; totals are not
	/// recalculated here.
	/// </summary>
	private void OnPriceLevelChanged(object sender, EventArgs e)
	{
		(BaseObject as CommercialDocument).CenHladina_ID = priceLevelPicker.SelectedId();
	}

	private void OnRecalculateVatRequested(object sender, EventArgs e)
	{
		RecalculateVatTotals();
	}

	/// <summary>
	/// Fills a VatRateSettings object with the form's three rates and the document's totals, in two
	/// parallel sets: plain and _DM. It lets the user edit them. Only the two rounding types come
	/// back to the document, and then RefreshTotals(true) recomputes the displayed totals. The wait
	/// cursor is set before the object is created and restored after the finally block disposes it.
	/// </summary>
	private void RecalculateVatTotals()
	{
		Cursor = Cursors.WaitCursor;
		VatRateSettings settings = new VatRateSettings((BaseObject as CommercialDocument).BaseApplication);
		try
		{
			settings.IsInnerObject = true;
			// The inner object's data row is created from an array holding the object itself. The
			// object is then marked as inner, so it is edited in memory and not loaded by Id.
			settings.InnerObjectDataRow = settings.CreateDataRow(new object[]
			{
				settings
			});
			// The rounding caption depends on whether the current company has PlatceDPH set; each
			// case uses its own resource string.
			settings.ZaokrouhleniCaption = ((!(BaseObject as CommercialDocument).BaseApplication.CurrentFirma.PlatceDPH) ? StringResources.hic(-1776086915) : StringResources.hic(-1776086947));
			settings.ZaokrouhleniType = (BaseObject as CommercialDocument).Zaokrouhleni;
			settings.RozpZaokrouhleniType = (BaseObject as CommercialDocument).RozpZaokrouhleni;
			settings.SnizenaSazba = SazbaDPHSnizena;
			settings.ZakladniSazba = SazbaDPHZakladni;
			settings.Dalsi1Sazba = SazbaDPHDalsi1;
			// The zero rate has only a base amount (Celkem_NulovaSazba). The three rated bands
			// each carry base (BDPH), DPH and total (SDPH) values.
			settings.BDPH_NulovaSazba = (BaseObject as CommercialDocument).Celkem_NulovaSazba;
			settings.BDPH_SnizenaSazba = (BaseObject as CommercialDocument).CelkemBDPH_SnizenaSazba;
			settings.BDPH_ZakladniSazba = (BaseObject as CommercialDocument).CelkemBDPH_ZakladniSazba;
			settings.BDPH_Dalsi1Sazba = (BaseObject as CommercialDocument).CelkemBDPH_Dalsi1Sazba;
			settings.DPH_SnizenaSazba = (BaseObject as CommercialDocument).CelkemDPH_SnizenaSazba;
			settings.DPH_ZakladniSazba = (BaseObject as CommercialDocument).CelkemDPH_ZakladniSazba;
			settings.DPH_Dalsi1Sazba = (BaseObject as CommercialDocument).CelkemDPH_Dalsi1Sazba;
			settings.SDPH_SnizenaSazba = (BaseObject as CommercialDocument).CelkemSDPH_SnizenaSazba;
			settings.SDPH_ZakladniSazba = (BaseObject as CommercialDocument).CelkemSDPH_ZakladniSazba;
			settings.SDPH_Dalsi1Sazba = (BaseObject as CommercialDocument).CelkemSDPH_Dalsi1Sazba;
			settings.BDPHCelkem = (BaseObject as CommercialDocument).CelkemBDPH;
			// DPHCelkem is not read from a stored total; it is the sum of the three band amounts.
			// For example, 210 + 12 + 0 gives 222. The _DM set below is built the same way.
			settings.DPHCelkem = (BaseObject as CommercialDocument).CelkemDPH_SnizenaSazba + (BaseObject as CommercialDocument).CelkemDPH_ZakladniSazba + (BaseObject as CommercialDocument).CelkemDPH_Dalsi1Sazba;
			settings.SDPHCelkem = (BaseObject as CommercialDocument).CelkemSDPH;
			settings.VyseZaokrouhleni = (BaseObject as CommercialDocument).VyseZaokrouhleni;
			settings.BDPH_NulovaSazba_DM = (BaseObject as CommercialDocument).Celkem_NulovaSazba_DM;
			settings.BDPH_SnizenaSazba_DM = (BaseObject as CommercialDocument).CelkemBDPH_SnizenaSazba_DM;
			settings.BDPH_ZakladniSazba_DM = (BaseObject as CommercialDocument).CelkemBDPH_ZakladniSazba_DM;
			settings.BDPH_Dalsi1Sazba_DM = (BaseObject as CommercialDocument).CelkemBDPH_Dalsi1Sazba_DM;
			settings.DPH_SnizenaSazba_DM = (BaseObject as CommercialDocument).CelkemDPH_SnizenaSazba_DM;
			settings.DPH_ZakladniSazba_DM = (BaseObject as CommercialDocument).CelkemDPH_ZakladniSazba_DM;
			settings.DPH_Dalsi1Sazba_DM = (BaseObject as CommercialDocument).CelkemDPH_Dalsi1Sazba_DM;
			settings.SDPH_SnizenaSazba_DM = (BaseObject as CommercialDocument).CelkemSDPH_SnizenaSazba_DM;
			settings.SDPH_ZakladniSazba_DM = (BaseObject as CommercialDocument).CelkemSDPH_ZakladniSazba_DM;
			settings.SDPH_Dalsi1Sazba_DM = (BaseObject as CommercialDocument).CelkemSDPH_Dalsi1Sazba_DM;
			settings.BDPHCelkem_DM = (BaseObject as CommercialDocument).CelkemBDPH_DM;
			settings.DPHCelkem_DM = (BaseObject as CommercialDocument).CelkemDPH_SnizenaSazba_DM + (BaseObject as CommercialDocument).CelkemDPH_ZakladniSazba_DM + (BaseObject as CommercialDocument).CelkemDPH_Dalsi1Sazba_DM;
			settings.SDPHCelkem_DM = (BaseObject as CommercialDocument).CelkemSDPH_DM;
			settings.MenaKod = (BaseObject as CommercialDocument).MenaKod;
			// Edit returns true only when the user confirms. Only then are the rounding choices
			// copied back and WasChangeInComponent raised.
			if (settings.Edit(settings.Id))
			{
				(BaseObject as CommercialDocument).Zaokrouhleni = settings.ZaokrouhleniType;
				(BaseObject as CommercialDocument).RozpZaokrouhleni = settings.RozpZaokrouhleniType;
				RefreshTotals(true);
				WasChangeInComponent = true;
			}
		}
		finally
		{
            settings.Dispose();
		}
		Cursor = Cursors.Default;
	}

	private void OnSaveVatRatesRequested(object sender, EventArgs e)
	{
		SaveVatRates();
	}

	/// <summary>
	/// Lets the user change the form's three rate fields through DocumentVatRates, then moves the
	/// document's items from each old rate to its new one with ApplyMassChange. The reduced and
	/// basic rates are processed first and the Dalsi1 rate last. The form fields are updated before
	/// any item change, and they keep the new values if a later mass change fails. Each failure
	/// restores the cursor, shows itemList.ErrorMessage and returns early. The finally block still
	/// disposes vatRates.
	/// </summary>
	private void SaveVatRates()
	{
		Cursor = Cursors.WaitCursor;
		DocumentVatRates vatRates = new DocumentVatRates((BaseObject as CommercialDocument).BaseApplication);
		try
		{
			vatRates.IsInnerObject = true;
			vatRates.InnerObjectDataRow = vatRates.CreateDataRow(new object[]
			{
				vatRates
			});
			vatRates.SazbaDPHSnizenaDoklad = SazbaDPHSnizena;
			vatRates.SazbaDPHZakladniDoklad = SazbaDPHZakladni;
			vatRates.SazbaDPHDalsi1Doklad = SazbaDPHDalsi1;
			// The Old_ properties on vatRates give the rate each item is matched against, while
			// the first rate argument is the value items are moved to.
			if (vatRates.Edit(vatRates.Id))
			{
				SazbaDPHSnizena = vatRates.SazbaDPHSnizenaDoklad;
				SazbaDPHZakladni = vatRates.SazbaDPHZakladniDoklad;
				SazbaDPHDalsi1 = vatRates.SazbaDPHDalsi1Doklad;
				bool changed = false;
				string errorMessage = string.Empty;
				if (!itemList.ApplyMassChange(ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaSazbyDPH, vatRates.SazbaDPHSnizenaDoklad, vatRates.Old_SazbaDPHSnizenaDoklad, false, out changed, out errorMessage, true))
				{
					Cursor = Cursors.Default;
					(BaseObject as CommercialDocument).BaseApplication.ShowErrorMessage(itemList.ErrorMessage);
					return;
				}
				if (!itemList.ApplyMassChange(ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaSazbyDPH, vatRates.SazbaDPHZakladniDoklad, vatRates.Old_SazbaDPHZakladniDoklad, false, out changed, out errorMessage, true))
				{
					Cursor = Cursors.Default;
					(BaseObject as CommercialDocument).BaseApplication.ShowErrorMessage(itemList.ErrorMessage);
					return;
				}
				// The third rate is processed only if the old value was non-zero. A new non-zero
				// value simply replaces it. If the new value is zero, the user is asked where
				// those items should go.
				if (vatRates.Old_SazbaDPHDalsi1Doklad != 0m)
				{
					// Despite its name, this variable holds the target rate for items at the old
					// Dalsi1 rate, whichever branch sets it.
					decimal sazbaDPHZakladni;
					if (vatRates.SazbaDPHDalsi1Doklad != 0m)
					{
						sazbaDPHZakladni = vatRates.SazbaDPHDalsi1Doklad;
					}
					else
					{
						StringBuilder stringBuilder = new StringBuilder();
						stringBuilder.AppendLine(string.Format(StringResources.hic(-1776087001), vatRates.Old_SazbaDPHDalsi1Doklad));
						stringBuilder.AppendLine();
						stringBuilder.AppendLine(StringResources.hic(-1776086264));
						stringBuilder.AppendLine(StringResources.hic(-1776086447));
						stringBuilder.AppendLine(StringResources.hic(-1776086344));
						// Yes moves the items to the new basic rate, No moves them to the new
						// reduced rate, and Cancel or any other result uses 0. For example, with
						// an old Dalsi1 of 10 and a new basic rate of 21, choosing Yes moves items
						// from 10 to 21.
						switch ((BaseObject as CommercialDocument).BaseApplication.ShowMessage(stringBuilder.ToString(), StringResources.hic(-1775814564), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
						{
						case DialogResult.Yes:
							sazbaDPHZakladni = vatRates.SazbaDPHZakladniDoklad;
							break;
						case DialogResult.No:
							sazbaDPHZakladni = vatRates.SazbaDPHSnizenaDoklad;
							break;
						default:
							sazbaDPHZakladni = 0m;
							break;
						}
					}
					if (!itemList.ApplyMassChange(ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaSazbyDPH, sazbaDPHZakladni, vatRates.Old_SazbaDPHDalsi1Doklad, false, out changed, out errorMessage, true))
					{
						Cursor = Cursors.Default;
						(BaseObject as CommercialDocument).BaseApplication.ShowErrorMessage(itemList.ErrorMessage);
						return;
					}
				}
			}
		}
		finally
		{
            vatRates.Dispose();
		}
		Cursor = Cursors.Default;
	}

	private void OnApplyAbbreviationRequested(object sender, EventArgs e)
	{
		ApplyAbbreviationSelection();
	}

	private void ApplyAbbreviationSelection()
	{
		// Nothing happens unless CheckCanEdit() allows it. The item list is loaded from the document's
		// items before the selection dialog opens.
		if (!CheckCanEdit())
		{
			return;
		}
		Cursor = Cursors.WaitCursor;
		// The item list is first filled with the IDs of the document's Polozky. The summary object
		// is created by the document and disposed by the using block. Items are selected by the
		// chosen Zkratky only if the dialog is confirmed.
		itemList.ListIds((BaseObject as CommercialDocument).Polozky);
		using (ItemSummaryObject summary = (BaseObject as CommercialDocument).CreateInnerObject())
		{
			if (summary.Edit(summary.Id))
			{
				itemList.SelectItemsMatching(summary.SelectedZkratky.ToList<string>());
			}
		}
		Cursor = Cursors.Default;
	}

	private void OnSaveCurrencyRequested(object sender, EventArgs e)
	{
		SaveCurrencyRate();
	}

	/// <summary>
	/// Lets the user edit the document's currency code, quantity and rate through CurrencyRate.
	/// When confirmed, it stores them on the document, converts the footer amounts and item prices,
	/// and refreshes control states, which include the currency-dependent ButtonPrint.
	/// </summary>
	private void SaveCurrencyRate()
	{
		Cursor = Cursors.WaitCursor;
		CurrencyRate currencyRate = new CurrencyRate((BaseObject as CommercialDocument).BaseApplication);
		try
		{
			currencyRate.IsInnerObject = true;
			currencyRate.InnerObjectDataRow = currencyRate.CreateDataRow(new object[]
			{
				currencyRate
			});
			currencyRate.Kod = (BaseObject as CommercialDocument).MenaKod;
			currencyRate.Mnozstvi = (BaseObject as CommercialDocument).MenaMnozstvi;
			currencyRate.Kurz = (BaseObject as CommercialDocument).MenaKurz;
			// The old quantity and rate are captured before Edit because the document is
			// overwritten on confirmation. RecalculateForeignAmounts needs the old pair to convert
			// existing amounts back.
			int previousQuantity = (BaseObject as CommercialDocument).MenaMnozstvi;
			decimal previousRate = (BaseObject as CommercialDocument).MenaKurz;
			if (currencyRate.Edit(currencyRate.Id))
			{
				(BaseObject as CommercialDocument).MenaKod = currencyRate.Kod;
				(BaseObject as CommercialDocument).MenaMnozstvi = currencyRate.Mnozstvi;
				(BaseObject as CommercialDocument).MenaKurz = currencyRate.Kurz;
				RecalculateForeignAmounts(previousQuantity, previousRate);
				UpdateControlStates();
			}
		}
		finally
		{
            currencyRate.Dispose();
		}
		Cursor = Cursors.Default;
	}

	/// <summary>
	/// quantity and rate are the previous currency values, and the document already holds the new
	/// ones. noCurrency therefore reflects the newly chosen code, so clearing the code only
	/// converts amounts back to home currency. All conversions round to 4 decimal places.
	/// </summary>
	private void RecalculateForeignAmounts(int quantity, decimal rate)
	{
		bool noCurrency = string.IsNullOrEmpty((BaseObject as CommercialDocument).MenaKod);
		// footerRateEditor is converted only while checkBoxFooterPaid is unchecked; when it is
		// checked, UpdateControlStates makes that editor read-only. footerSumEditor is always
		// converted.
		if (!checkBoxFooterPaid.Checked)
		{
			// Amounts are brought to home currency with the previous rate and quantity (ConvertCurrency); with
			// a currency code they are then converted with the document's new rate and quantity (ConvertFromHomeCurrency).
			if (noCurrency)
			{
				footerRateEditor.SetValue(SettingsContainer.DatabaseSettings.ConvertCurrency(footerRateEditor.GetValue(), rate, quantity, 4));
			}
			else
			{
				footerRateEditor.SetValue(SettingsContainer.DatabaseSettings.ConvertFromHomeCurrency(SettingsContainer.DatabaseSettings.ConvertCurrency(footerRateEditor.GetValue(), rate, quantity, 4), (BaseObject as CommercialDocument).MenaKurz, (BaseObject as CommercialDocument).MenaMnozstvi, 4));
			}
		}
		if (noCurrency)
		{
			footerSumEditor.SetValue(SettingsContainer.DatabaseSettings.ConvertCurrency(footerSumEditor.GetValue(), rate, quantity, 4));
		}
		else
		{
			footerSumEditor.SetValue(SettingsContainer.DatabaseSettings.ConvertFromHomeCurrency(SettingsContainer.DatabaseSettings.ConvertCurrency(footerSumEditor.GetValue(), rate, quantity, 4), (BaseObject as CommercialDocument).MenaKurz, (BaseObject as CommercialDocument).MenaMnozstvi, 4));
		}
		// A failed price recalculation only shows a formatted error. The preview flags are still
		// reset and the totals are still refreshed afterwards.
		if (!itemList.RecalculatePrices())
		{
			(BaseObject as CommercialDocument).BaseApplication.ShowErrorMessage(string.Format(StringResources.hic(-1776085747), itemList.ErrorMessage));
		}
		currentDocumentBinder.DomaciMenaPreview = false;
		documentPresenter.DomaciMenaPreview = false;
		RefreshTotals(true);
	}

	/// <summary>
	/// Recomputes all state-dependent UI from the current control values. It can be called
	/// repeatedly, for example from OnComponentChanged. It also writes the selected partner IDs and
	/// the active address tab back to the document, so the document sees the form's current state
	/// and not only saved values.
	/// </summary>
	protected override void UpdateControlStates()
	{
		if (checkBoxRoundTotal.Checked)
		{
			// The Contains checks stop repeated calls from adding a page twice or removing one
			// that is absent. A page that is added again goes to the end of TabPages.
			if (!tabControlDetails.TabPages.Contains(TabPageHistory))
			{
				tabControlDetails.TabPages.Add(TabPageHistory);
			}
		}
		else if (tabControlDetails.TabPages.Contains(TabPageHistory))
		{
			tabControlDetails.TabPages.Remove(TabPageHistory);
		}
		if (checkBoxOrderConfirmed.Checked)
		{
			if (!tabControlMain.TabPages.Contains(TabPageFooter))
			{
				tabControlMain.TabPages.Add(TabPageFooter);
			}
		}
		else if (tabControlMain.TabPages.Contains(TabPageFooter))
		{
			tabControlMain.TabPages.Remove(TabPageFooter);
		}
		linkLabelCustomer.Visible = checkBoxOrderConfirmed.Checked;
		// When a company is linked, its address fields become read-only and only then can its
		// contact be browsed. The same rule is applied to the second partner through the reused
		// isLinked variable.
		bool isLinked = companyPicker.SelectedId() != Guid.Empty;
		streetBox.ReadOnly = isLinked;
		textBoxAddressZip.ReadOnly = isLinked;
		cityBox.ReadOnly = isLinked;
		textBoxAddressCountry.ReadOnly = isLinked;
		totalsPanel.PathTextBox.ReadOnly = isLinked;
		textBoxAddressName.ReadOnly = isLinked;
		contactPicker.BrowseButton.Enabled = isLinked;
		isLinked = (secondaryPartnerEditor.SelectedId() != Guid.Empty);
		textBoxSpecificSymbol.ReadOnly = isLinked;
		textBoxVariableSymbol.ReadOnly = isLinked;
		textBoxBankAccount.ReadOnly = isLinked;
		textBoxDueDays.ReadOnly = isLinked;
		totalsPanelTwo.PathTextBox.ReadOnly = isLinked;
		textBoxNote.ReadOnly = isLinked;
		partnerEditor.BrowseButton.Enabled = isLinked;
		(BaseObject as CommercialDocument).CurrentStateOnForm_Odberatel_ID = companyPicker.SelectedId();
		(BaseObject as CommercialDocument).CurrentStateOnForm_KonPrij_ID = secondaryPartnerEditor.SelectedId();
		(BaseObject as CommercialDocument).CurrentStateOnForm_TabOdberatelIsSelected = (tabControlDetails.GetSelectedTab() == TabPageAddress);
		// The price-level browse button is hidden while the level is taken from the company
		// (checkBoxPrintDetails).
		priceLevelPicker.BrowseButton.Visible = !checkBoxPrintDetails.Checked;
		// ButtonPrint appears only when the document has a currency code. Its text combines the
		// two currency symbols returned for false and true.
		ButtonPrint.Visible = !string.IsNullOrEmpty((BaseObject as CommercialDocument).MenaKod);
		ButtonPrint.Text = string.Format(StringResources.hic(-1775779548), (BaseObject as CommercialDocument).GetCurrencySymbol(false), (BaseObject as CommercialDocument).GetCurrencySymbol(true));
		// For each document type, some states clear vatBox3 to MinDate and disable it, and all
		// other states enable it. For example, an Objednavka in Potvrzena is cleared and disabled,
		// while one in any unlisted state is enabled. Types not listed leave vatBox3 untouched.
		switch ((BaseObject as CommercialDocument).TypDokladu)
		{
		case ObjRalsalioPopDokladTypeEnum.Poptavka:
			switch (paymentTypeSelector.GetSelectedState())
			{
			case ObjRalsalioPopStavTypeEnum.Prijata:
			case ObjRalsalioPopStavTypeEnum.Neuplna:
				vatBox3.DateValue = SettingsContainer.DatabaseSettings.MinDate;
                        vatBox3.Enabled = false;
				break;
			default:
                        vatBox3.Enabled = true;
				break;
			}
			break;
		case ObjRalsalioPopDokladTypeEnum.Nabidka:
			switch (paymentTypeSelector.GetSelectedState())
			{
			case ObjRalsalioPopStavTypeEnum.Rozpracovana:
			case ObjRalsalioPopStavTypeEnum.Odeslana:
			case ObjRalsalioPopStavTypeEnum.Korekce:
				vatBox3.DateValue = SettingsContainer.DatabaseSettings.MinDate;
                        vatBox3.Enabled = false;
				break;
			default:
                        vatBox3.Enabled = true;
				break;
			}
			break;
		case ObjRalsalioPopDokladTypeEnum.Objednavka:
			switch (paymentTypeSelector.GetSelectedState())
			{
			case ObjRalsalioPopStavTypeEnum.Prijata:
			case ObjRalsalioPopStavTypeEnum.Neuplna:
			case ObjRalsalioPopStavTypeEnum.Potvrzena:
			case ObjRalsalioPopStavTypeEnum.VyrizujeSe:
			case ObjRalsalioPopStavTypeEnum.CastecneVyrizena:
				vatBox3.DateValue = SettingsContainer.DatabaseSettings.MinDate;
                        vatBox3.Enabled = false;
				break;
			default:
                        vatBox3.Enabled = true;
				break;
			}
			break;
		}
		// Auto mode for the footer caption makes the text box read-only. checkBoxFooterPaid both
		// locks footerRateEditor and enables footerAmountEditor, so only one of the two can be
		// edited at a time.
		textBoxFooterCaption.ReadOnly = checkBoxFooterVisible.Checked;
		footerRateEditor.ReadOnly = checkBoxFooterPaid.Checked;
		footerAmountEditor.Enabled = checkBoxFooterPaid.Checked;
		// The status label copies the caption and back colour from the current state in
		// paymentTypeSelector.
		labelLayoutSpacer.Text = paymentTypeSelector.CurrentCaption;
		labelLayoutSpacer.BackColor = paymentTypeSelector.CurrentBackColor;
	}

	/// <summary>
	/// Every listed label and field follows the document's RozsirenaKartaDokladu flag. The null
	/// check lets this run before itemList has been created.
	/// </summary>
	private void UpdateExtendedCardVisibility()
	{
		labelDeliveryNote.Visible = (BaseObject as CommercialDocument).RozsirenaKartaDokladu;
		agendaPicker.Visible = (BaseObject as CommercialDocument).RozsirenaKartaDokladu;
		labelCurrency.Visible = (BaseObject as CommercialDocument).RozsirenaKartaDokladu;
		comboBoxCurrency.Visible = (BaseObject as CommercialDocument).RozsirenaKartaDokladu;
		labelExchangeRate.Visible = (BaseObject as CommercialDocument).RozsirenaKartaDokladu;
		comboBoxPaymentType.Visible = (BaseObject as CommercialDocument).RozsirenaKartaDokladu;
		labelVatNote.Visible = (BaseObject as CommercialDocument).RozsirenaKartaDokladu;
		comboBoxCustomerType.Visible = (BaseObject as CommercialDocument).RozsirenaKartaDokladu;
        vatBox7.Visible = (BaseObject as CommercialDocument).RozsirenaKartaDokladu;
		textBoxCustomerNote.Visible = (BaseObject as CommercialDocument).RozsirenaKartaDokladu;
		textBoxExchangeRate.Visible = (BaseObject as CommercialDocument).RozsirenaKartaDokladu;
		labelCustomerType.Visible = (BaseObject as CommercialDocument).RozsirenaKartaDokladu;
        vatBox4.Visible = (BaseObject as CommercialDocument).RozsirenaKartaDokladu;
		labelPrintNote.Visible = (BaseObject as CommercialDocument).RozsirenaKartaDokladu;
		priceLevelPicker.Visible = (BaseObject as CommercialDocument).RozsirenaKartaDokladu;
		checkBoxPrintDetails.Visible = (BaseObject as CommercialDocument).RozsirenaKartaDokladu;
		labelTotalWords.Visible = (BaseObject as CommercialDocument).RozsirenaKartaDokladu;
		textBoxTotalWords.Visible = (BaseObject as CommercialDocument).RozsirenaKartaDokladu;
		if (itemList != null)
		{
			itemList.ActivateEditDialog();
		}
	}

	/// <summary>
	/// Fills comboBoxCurrency's list from the global settings for the document's type. If that
	/// type's custom flag is set, the stored string is split on semicolons and each part is
	/// truncated to the combo's MaxLength. Empty parts still become items; for example, "a;;b"
	/// gives three entries. Otherwise six fixed resource entries are added, which also happens for
	/// any type not listed.
	/// </summary>
	private void FillPaymentNotes()
	{
		string lines = string.Empty;
		bool useCustomLines = false;
		switch ((BaseObject as CommercialDocument).TypDokladu)
		{
		case ObjRalsalioPopDokladTypeEnum.Poptavka:
			useCustomLines = (BaseObject as CommercialDocument).BaseApplication.CurrentGlobalniNastaveni.PoptavkaVlastniZpPlatby;
			lines = (BaseObject as CommercialDocument).BaseApplication.CurrentGlobalniNastaveni.PoptavkaZpPlatbyLines;
			break;
		case ObjRalsalioPopDokladTypeEnum.Nabidka:
			useCustomLines = (BaseObject as CommercialDocument).BaseApplication.CurrentGlobalniNastaveni.NabidkaVlastniZpPlatby;
			lines = (BaseObject as CommercialDocument).BaseApplication.CurrentGlobalniNastaveni.NabidkaZpPlatbyLines;
			break;
		case ObjRalsalioPopDokladTypeEnum.Objednavka:
			useCustomLines = (BaseObject as CommercialDocument).BaseApplication.CurrentGlobalniNastaveni.ObjednavkaVlastniZpPlatby;
			lines = (BaseObject as CommercialDocument).BaseApplication.CurrentGlobalniNastaveni.ObjednavkaZpPlatbyLines;
			break;
		}
		// Items is cleared first, so calling this again replaces the list instead of appending to
		// it.
		comboBoxCurrency.Items.Clear();
		if (useCustomLines)
		{
			foreach (string value in lines.Split(new char[]
			{
				';'
			}))
			{
				comboBoxCurrency.Items.Add(SettingsContainer.DatabaseSettings.Truncate(value, comboBoxCurrency.MaxLength));
			}
			// Returning here keeps the default entries out of a custom list.
			return;
		}
		comboBoxCurrency.Items.Add(StringResources.hic(-1776085586));
		comboBoxCurrency.Items.Add(StringResources.hic(-1776085603));
		comboBoxCurrency.Items.Add(StringResources.hic(-1776085920));
		comboBoxCurrency.Items.Add(StringResources.hic(-1776085927));
		comboBoxCurrency.Items.Add(StringResources.hic(-1776085944));
		comboBoxCurrency.Items.Add(StringResources.hic(-1776085982));
	}
}
