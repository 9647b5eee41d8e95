/*
 * Fills the delivery and delivery-date option lists from the global settings for the current
 * document type, checks and copies the form's values into the CommercialDocument in SaveToObject,
 * and picks, creates, reloads or clears the buyer and consignee addresses and contacts. Most
 * address methods take a dodavatel flag: true targets the buyer controls (companyPicker,
 * contactPicker, streetBox and the rest), false targets the consignee controls
 * (secondaryPartnerEditor, partnerEditor, textBoxSpecificSymbol and the rest). RefreshTotals
 * pushes the payment editors into the document, recalculates it and writes the totals back, with
 * the suppressPaymentEvents flag keeping OnDetailsRefresh quiet meanwhile. Input handlers only set
 * WasChangeInComponent, and the lookup methods set a wait cursor and reset it on each exit path.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using valdatra;

/// <summary>
/// Formular nabidky, poptavky a objednavky.
/// </summary>
internal sealed partial class DocumentForm : BaseEditForm
{
	#region Metody
	/// <summary>
	/// Rebuilds comboBoxPaymentType, whose text CopyFormToDocument stores in Doprava. If the
	/// settings for this document type enable a custom list, the list holds those entries.
	/// Otherwise it holds five built-in entries.
	/// </summary>
	private void LoadDeliveryOptions() 
	{
		string doklLines = string.Empty;
		// Both defaults stay in force when TypDokladu is none of the three cases, so such a
		// document gets the built-in list.
		bool vlastniDoprava = false;

		switch (((CommercialDocument)BaseObject).TypDokladu)
		{
			case ObjRalsalioPopDokladTypeEnum.Poptavka: 
				vlastniDoprava = ((CommercialDocument)BaseObject).BaseApplication.CurrentGlobalniNastaveni.PoptavkaVlastniDoprava;
				doklLines = ((CommercialDocument)BaseObject).BaseApplication.CurrentGlobalniNastaveni.PoptavkaDopravaLines;
				break;
			case ObjRalsalioPopDokladTypeEnum.Nabidka: 
				vlastniDoprava = ((CommercialDocument)BaseObject).BaseApplication.CurrentGlobalniNastaveni.NabidkaVlastniDoprava;
				doklLines = ((CommercialDocument)BaseObject).BaseApplication.CurrentGlobalniNastaveni.NabidkaDopravaLines;
				break;
			case ObjRalsalioPopDokladTypeEnum.Objednavka: 
				vlastniDoprava = ((CommercialDocument)BaseObject).BaseApplication.CurrentGlobalniNastaveni.ObjednavkaVlastniDoprava;
				doklLines = ((CommercialDocument)BaseObject).BaseApplication.CurrentGlobalniNastaveni.ObjednavkaDopravaLines;
				break;
		}

		comboBoxPaymentType.Items.Clear();

		if (vlastniDoprava)
		{
			// Each semicolon-separated entry becomes one item, cut to the combo box's MaxLength.
			// For example, "A;B;" yields three items, "A", "B" and an empty one, and an empty
			// setting yields a single empty item.
			foreach (string line in doklLines.Split(';')) 
			{
				comboBoxPaymentType.Items.Add(SettingsContainer.DatabaseSettings.TruncateText(line,comboBoxPaymentType.MaxLength));
			}
			
			// The early return keeps the built-in entries below out of a custom list.
			return;
		}

		comboBoxPaymentType.Items.Add(StringResources.GetString(-1776085987)); 
		comboBoxPaymentType.Items.Add(StringResources.GetString(-1775892748)); 
		comboBoxPaymentType.Items.Add(StringResources.GetString(-1776086008)); 
		comboBoxPaymentType.Items.Add(StringResources.GetString(-1776085781)); 
		comboBoxPaymentType.Items.Add(StringResources.GetString(-1776085840)); 
	}
	
	/// <summary>
	/// Same pattern as LoadDeliveryOptions, but for comboBoxCustomerType, whose text becomes
	/// PredpokladanyTerminDod. Without a custom list the combo box stays empty, because there are
	/// no built-in entries here.
	/// </summary>
	private void LoadDeliveryDateOptions() 
	{
		string doklLines = string.Empty;
		bool vlastniDoprava = false;

		switch (((CommercialDocument)BaseObject).TypDokladu)
		{
			case ObjRalsalioPopDokladTypeEnum.Poptavka: 
				vlastniDoprava = ((CommercialDocument)BaseObject).BaseApplication.CurrentGlobalniNastaveni.PoptavkaVlastniPredpokladanyTerminDod;
				doklLines = ((CommercialDocument)BaseObject).BaseApplication.CurrentGlobalniNastaveni.PoptavkaPredpokladanyTerminDodLines;
				break;
			case ObjRalsalioPopDokladTypeEnum.Nabidka: 
				vlastniDoprava = ((CommercialDocument)BaseObject).BaseApplication.CurrentGlobalniNastaveni.NabidkaVlastniPredpokladanyTerminDod;
				doklLines = ((CommercialDocument)BaseObject).BaseApplication.CurrentGlobalniNastaveni.NabidkaPredpokladanyTerminDodLines;
				break;
			case ObjRalsalioPopDokladTypeEnum.Objednavka: 
				vlastniDoprava = ((CommercialDocument)BaseObject).BaseApplication.CurrentGlobalniNastaveni.ObjednavkaVlastniPredpokladanyTerminDod;
				doklLines = ((CommercialDocument)BaseObject).BaseApplication.CurrentGlobalniNastaveni.ObjednavkaPredpokladanyTerminDodLines;
				break;
		}

		comboBoxCustomerType.Items.Clear();

		if (vlastniDoprava)
		{
			foreach (string line in doklLines.Split(';')) 
			{
				comboBoxCustomerType.Items.Add(SettingsContainer.DatabaseSettings.TruncateText(line,comboBoxCustomerType.MaxLength));
			}
		}

		// This runs on both paths, so vatBox7 is always reset to today's date with no time part.
		vatBox7.DateTimeValue = DateTime.Now.Date;
	}
	
	/// <summary>
	/// Provede kontrolu hodnot zadanych uzivatelem pred ulozenim dokladu.
	/// </summary>
	protected override bool SaveToObject() 
	{
		// The base checks run first, and a failure there stops the save before any prompt or
		// change to the document.
		if (!base.SaveToObject()) 
		{
			return false;
		}

		// The && chain short-circuits, so the question is asked only when vatBox3 is enabled and
		// still holds the MinDate placeholder. Answering Yes puts today's date in it, and
		// answering No keeps MinDate, which CopyFormToDocument then stores as DatumVyrizeni.
		if (vatBox3.Enabled &&
			vatBox3.DateTimeValue == SettingsContainer.DatabaseSettings.MinDate &&
			((CommercialDocument)BaseObject).BaseApplication.ShowMessage(StringResources.GetString(-1776085842),StringResources.GetString(-1775814564),MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
		{
			vatBox3.DateTimeValue = DateTime.Now.Date;
		}

		// Offering to create address records from typed text applies only to a document that has
		// not been saved yet.
		if (((CommercialDocument)BaseObject).IsNew) 
		{

			// The question text is formatted with two arguments: a label for the party and the
			// name typed into its picker.
			string otazka = StringResources.GetString(-1776085217);

			// An empty ID with non-empty text means the user typed a name without choosing an
			// existing address.
			if (companyPicker.GetSelectedId() == Guid.Empty)
			{
				if (!string.IsNullOrEmpty(companyPicker.GetText()))
				{
					if (((CommercialDocument)BaseObject).BaseApplication.ShowMessage(string.Format(otazka,StringResources.GetString(-1776085422),companyPicker.GetText()),StringResources.GetString(-1775814564),MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// A cancelled or failed creation aborts the whole save. Answering No
						// instead lets the save go on with the typed name and an empty ID.
						if (!CreateNewAddress(true))
							return false;
					}
				}
			}

			// The consignee is checked only while checkBoxRoundTotal is ticked, the same flag
			// CopyFormToDocument stores as OdlisnyKonPrij.
			if (checkBoxRoundTotal.Checked && secondaryPartnerEditor.GetSelectedId() == Guid.Empty)
			{
				if (!string.IsNullOrEmpty(secondaryPartnerEditor.GetText()))
				{
					if (((CommercialDocument)BaseObject).BaseApplication.ShowMessage(string.Format(otazka,StringResources.GetString(-1776085431),secondaryPartnerEditor.GetText()),StringResources.GetString(-1775814564),MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
					{
						if (!CreateNewAddress(false))
							return false;
					}
				}
			}
		}


		// The received-documents editor runs only when the document has rows in
		// SeznamPrevzatychDokladuTable, and a false result from Edit cancels the save.
		if (((CommercialDocument)BaseObject).SeznamPrevzatychDokladuTable.Rows.Count > 0)
		{
			using (ReceivedDocumentsEditor daOrderDocOutObj = new ReceivedDocumentsEditor(((CommercialDocument)BaseObject).BaseApplication,((CommercialDocument)BaseObject).SeznamPrevzatychDokladuTable)) 
			{
				daOrderDocOutObj.IsInnerObject = true;

				// The editor runs as an inner object whose data row is built from the editor
				// itself.
				daOrderDocOutObj.InnerObjectDataRow = daOrderDocOutObj.CreateDataRow(new object[]{daOrderDocOutObj});

				if (!daOrderDocOutObj.Edit(daOrderDocOutObj.Id))
				{
					return false;
				} 
			}
		}

		// This has to come after the address prompts, because CreateNewAddress sets the picker IDs
		// that are copied here. It unboxes partnerPicker.Tag as int and vatRateEditor.Tag as Guid,
		// so both Tags must hold values of exactly those types or the cast throws.
		CopyFormToDocument();

		// The item and attachment IDs are gathered into the document's collections before Save,
		// and each failure shows its control's ErrorMessage and stops the save.
		if (!itemList.ListIds(((CommercialDocument)BaseObject).Polozky)) 
		{
			((CommercialDocument)BaseObject).BaseApplication.ShowError(string.Format(StringResources.GetString(-1776085476),itemList.ErrorMessage));
			return false;
		}

		if (!attachmentsControl.ListIds(((CommercialDocument)BaseObject).PripojeneDokumenty)) 
		{
			((CommercialDocument)BaseObject).BaseApplication.ShowError(string.Format(StringResources.GetString(-1775824714),attachmentsControl.ErrorMessage));
			return false;
		}

		// When Save fails, the error is shown first. A licence-related failure then also offers to
		// open the agenda editor.
		if (!((CommercialDocument)BaseObject).Save()) 
		{
			((CommercialDocument)BaseObject).BaseApplication.ShowError(string.Format(StringResources.GetString(-1775824133),((CommercialDocument)BaseObject).ErrorMessage));	

			if (((CommercialDocument)BaseObject).LicenceForSaveRecordError) 
			{	
				if (((CommercialDocument)BaseObject).BaseApplication.ShowMessage(StringResources.GetString(-1776085375),StringResources.GetString(-1775814564),MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
				{
					Cursor = Cursors.WaitCursor;

					using (AgendaObjectEditor formBaseObj = new AgendaObjectEditor(((CommercialDocument)BaseObject).BaseApplication))
					{
						formBaseObj.EditAsInnerObject();
					}

					Cursor = Cursors.Default;
				}
			}

			// The result is false even if the user opened the agenda editor, so the document stays
			// unsaved until it is saved again.
			return false;
		}

		return true;
	}
	
	// Set while RefreshTotals writes the totals into the payment editors (see OnDetailsRefresh).
	private bool suppressPaymentEvents;

	/// <summary>
	/// Prenese hodnoty z formulare do dokladu.
	/// </summary>
	private void CopyFormToDocument()
	{
		((CommercialDocument)BaseObject).CisloDokladu = partnerPicker.GetText();
		((CommercialDocument)BaseObject).CisloDokladuRada_ID = partnerPicker.GetSelectedId();
		((CommercialDocument)BaseObject).CisloDokladuRada_Cislo = (int)partnerPicker.Tag;
		((CommercialDocument)BaseObject).JobId = agendaPicker.GetSelectedId();
		((CommercialDocument)BaseObject).JobAbbreviation = agendaPicker.GetText();
		((CommercialDocument)BaseObject).Nadpis = textBoxDocumentNumber.Text;
		((CommercialDocument)BaseObject).NadpisZalohovaFaktura = textBoxCustomerLink.Text;
		((CommercialDocument)BaseObject).PlatbaPredmet = textBoxSummaryNote.Text;
		((CommercialDocument)BaseObject).Varianta_Cislo = (int)vatRateEditor.NumericValue();
		((CommercialDocument)BaseObject).Varianta_ID = (Guid)vatRateEditor.Tag;
		((CommercialDocument)BaseObject).Popis = textBoxDescription.Text;
		((CommercialDocument)BaseObject).ZpPlatby = comboBoxCurrency.Text;
		((CommercialDocument)BaseObject).Doprava = comboBoxPaymentType.Text;
		((CommercialDocument)BaseObject).PrijatyDokladNadpis = textBoxCustomerNote.Text;
		((CommercialDocument)BaseObject).PrijatyDoklad = textBoxExchangeRate.Text;
		((CommercialDocument)BaseObject).PrijatyDokladDatum = vatBox4.DateTimeValue.Date;
		((CommercialDocument)BaseObject).DatumVystaveni = vatBox1.DateTimeValue.Date;
		((CommercialDocument)BaseObject).DatumVyrizeni = vatBox3.DateTimeValue.Date;
		((CommercialDocument)BaseObject).DatumPlatnosti = vatBox2.DateTimeValue.Date;
		((CommercialDocument)BaseObject).TextPred = vatSummaryControlA.editor.Rtf;
		((CommercialDocument)BaseObject).TextZa = vatSummaryControlB.editor.Rtf;
		((CommercialDocument)BaseObject).Poznamka = customerPicker.outputBox.Text;
		((CommercialDocument)BaseObject).KomentarText = secondaryCustomerPicker.outputBox.Text;
		((CommercialDocument)BaseObject).PredpokladanyTerminDod = comboBoxCustomerType.Text;
		((CommercialDocument)BaseObject).OdlisnyKonPrij = checkBoxRoundTotal.Checked;
		((CommercialDocument)BaseObject).Odberatel_Nazev = companyPicker.GetText();
		((CommercialDocument)BaseObject).Odberatel_ID = companyPicker.GetSelectedId();
		((CommercialDocument)BaseObject).OdberatelKontakt_JmenoPrijmeni = contactPicker.GetText();
		((CommercialDocument)BaseObject).OdberatelKontakt_ID = contactPicker.GetSelectedId();
		((CommercialDocument)BaseObject).Odberatel_Ulice = streetBox.Text;
		((CommercialDocument)BaseObject).Odberatel_PSC = textBoxAddressZip.Text;
		((CommercialDocument)BaseObject).Odberatel_Misto = cityBox.Text;
		((CommercialDocument)BaseObject).Odberatel_Stat = textBoxAddressCountry.Text;
		((CommercialDocument)BaseObject).Odberatel_ICO = totalsPanel.NullableText();
		((CommercialDocument)BaseObject).Odberatel_DIC = textBoxAddressName.Text;

		// The consignee fields are written only while the separate-consignee box is ticked.
		// Otherwise the document keeps whatever KonPrij values it already held.
		if (checkBoxRoundTotal.Checked)
		{
			((CommercialDocument)BaseObject).KonPrij_Nazev = secondaryPartnerEditor.GetText();
			((CommercialDocument)BaseObject).KonPrij_ID = secondaryPartnerEditor.GetSelectedId();
			((CommercialDocument)BaseObject).KonPrijKontakt_JmenoPrijmeni = partnerEditor.GetText();
			((CommercialDocument)BaseObject).KonPrijKontakt_ID = partnerEditor.GetSelectedId();
			((CommercialDocument)BaseObject).KonPrij_Ulice = textBoxSpecificSymbol.Text;
			((CommercialDocument)BaseObject).KonPrij_PSC = textBoxVariableSymbol.Text;
			((CommercialDocument)BaseObject).KonPrij_Misto = textBoxBankAccount.Text;
			((CommercialDocument)BaseObject).KonPrij_Stat = textBoxDueDays.Text;
			((CommercialDocument)BaseObject).KonPrij_ICO = totalsPanelTwo.NullableText();
			((CommercialDocument)BaseObject).KonPrij_DIC = textBoxNote.Text;
		}

		((CommercialDocument)BaseObject).Stav = paymentTypeSelector.GetSelectedState();
		((CommercialDocument)BaseObject).StavPoznamka = textBoxTotalWords.Text;
		((CommercialDocument)BaseObject).CenHladinaZAdresy = checkBoxPrintDetails.Checked;
		((CommercialDocument)BaseObject).VariabilniSymbol = textBoxFooterCaption.Text;
		((CommercialDocument)BaseObject).AutoVarSymbol = checkBoxFooterVisible.Checked;
		((CommercialDocument)BaseObject).VariabilniSymbol = textBoxFooterCaption.Text;
		((CommercialDocument)BaseObject).AutoVarSymbol = checkBoxFooterVisible.Checked;
		((CommercialDocument)BaseObject).BankovniUcet_ID = footerEditor.GetSelectedId();
		((CommercialDocument)BaseObject).PlatbaCelkem = footerRateEditor.NumericValue();
		((CommercialDocument)BaseObject).PlatbaPodleProcent = checkBoxFooterPaid.Checked;
		((CommercialDocument)BaseObject).PlatbaProcento = footerAmountEditor.NumericValue();
		((CommercialDocument)BaseObject).PlatbaDatumSplatnosti = vatBox5.DateTimeValue.Date;
		((CommercialDocument)BaseObject).PlatbaUhrazeno = footerSumEditor.NumericValue();
		((CommercialDocument)BaseObject).PlatbaDatumUhrady = vatBox6.DateTimeValue.Date;
		((CommercialDocument)BaseObject).PlatbaZbyvaUhradit = footerTotalEditor.NumericValue();
		((CommercialDocument)BaseObject).ZalohovaFaktura = checkBoxOrderConfirmed.Checked;

		// SaveFieldValues must run before the arrays are read. Each array needs at least ten
		// entries, or the indexing throws.
		itemsPanel.SaveFieldValues();
		((CommercialDocument)BaseObject).GlobalUzivPole1 = itemsPanel.GlobalUzivPoleValue[0];
		((CommercialDocument)BaseObject).GlobalUzivPole2 = itemsPanel.GlobalUzivPoleValue[1];
		((CommercialDocument)BaseObject).GlobalUzivPole3 = itemsPanel.GlobalUzivPoleValue[2];
		((CommercialDocument)BaseObject).GlobalUzivPole4 = itemsPanel.GlobalUzivPoleValue[3];
		((CommercialDocument)BaseObject).GlobalUzivPole5 = itemsPanel.GlobalUzivPoleValue[4];
		((CommercialDocument)BaseObject).GlobalUzivPole6 = itemsPanel.GlobalUzivPoleValue[5];
		((CommercialDocument)BaseObject).GlobalUzivPole7 = itemsPanel.GlobalUzivPoleValue[6];
		((CommercialDocument)BaseObject).GlobalUzivPole8 = itemsPanel.GlobalUzivPoleValue[7];
		((CommercialDocument)BaseObject).GlobalUzivPole9 = itemsPanel.GlobalUzivPoleValue[8];
		((CommercialDocument)BaseObject).GlobalUzivPole10 = itemsPanel.GlobalUzivPoleValue[9];

		((CommercialDocument)BaseObject).UzivPole1 = itemsPanel.UzivPoleValue[0];
		((CommercialDocument)BaseObject).UzivPole2 = itemsPanel.UzivPoleValue[1];
		((CommercialDocument)BaseObject).UzivPole3 = itemsPanel.UzivPoleValue[2];
		((CommercialDocument)BaseObject).UzivPole4 = itemsPanel.UzivPoleValue[3];
		((CommercialDocument)BaseObject).UzivPole5 = itemsPanel.UzivPoleValue[4];
		((CommercialDocument)BaseObject).UzivPole6 = itemsPanel.UzivPoleValue[5];
		((CommercialDocument)BaseObject).UzivPole7 = itemsPanel.UzivPoleValue[6];
		((CommercialDocument)BaseObject).UzivPole8 = itemsPanel.UzivPoleValue[7];
		((CommercialDocument)BaseObject).UzivPole9 = itemsPanel.UzivPoleValue[8];
		((CommercialDocument)BaseObject).UzivPole10 = itemsPanel.UzivPoleValue[9];
	}
	
	/// <summary>
	/// The base help runs first, then the program help file opens at a topic keyword taken from the
	/// string resources.
	/// </summary>
	protected override void ShowHelp() 
	{
		base.ShowHelp();
		
		Help.ShowHelp(this,((CommercialDocument)BaseObject).BaseApplication.ProgramHelpFile,StringResources.GetString(-1776084506));
	}
	
	/// <summary>
	/// Any input change marks the form as modified so that closing it can detect unsaved edits.
	/// </summary>
	private void OnInputChanged(object sender, EventArgs e) 
	{
		WasChangeInComponent = true;
	}
	
	/// <summary>
	/// Nepropusti klavesu Enter z poznamky ke stavu a z vybranych zalozek.
	/// </summary>
	protected override void HandleKeyDown(object sender, KeyEventArgs e) 
	{
		if (textBoxTotalWords.Focused && !e.Control && e.KeyCode == Keys.Return)
		{
			return;
		}

		if (tabControlMain.GetSelectedPage() == TabPageDelivery &&
			!e.Control && e.KeyCode == Keys.Return)
		{
			return;
		}

		if (tabControlMain.GetSelectedPage() == TabPageTotals &&
			!e.Control && e.KeyCode == Keys.Return)
		{
			return;
		}

		if (tabControlMain.GetSelectedPage() == TabPageNotes &&
			!e.Control && e.KeyCode == Keys.Return)
		{
			return;
		}

		if (tabControlMain.GetSelectedPage() == TabPageCustomer &&
			!e.Control && e.KeyCode == Keys.Return)
		{
			return;
		}

		// Only keys not swallowed above get the base form's handling.
		base.HandleKeyDown(sender,e);
	}
	
	/// <summary>
	/// With platbaChanged true, the item IDs and the four payment editor values are pushed into the
	/// document and RecalculateTotals runs. Either way the recalculated totals, currency labels and
	/// panel visibility are then refreshed from the document.
	/// </summary>
	private void RefreshTotals(bool platbaChanged)
	{
		if (platbaChanged)
		{
			// An item-list failure shows the error and leaves the whole display untouched,
			// including the labels and panels below.
			if (!itemList.ListIds(((CommercialDocument)BaseObject).Polozky)) 
			{
				((CommercialDocument)BaseObject).BaseApplication.ShowError(itemList.ErrorMessage);
				return;
			}

			((CommercialDocument)BaseObject).PlatbaCelkem = footerRateEditor.NumericValue();
			((CommercialDocument)BaseObject).PlatbaPodleProcent = checkBoxFooterPaid.Checked;
			((CommercialDocument)BaseObject).PlatbaProcento = footerAmountEditor.NumericValue();
			((CommercialDocument)BaseObject).PlatbaUhrazeno = footerSumEditor.NumericValue();
			((CommercialDocument)BaseObject).RecalculateTotals();
		}

		// The binder is refreshed before the editors so the summary and the editors show the same
		// figures.
		currentDocumentBinder.RefreshData();

		// Setting the editor values can raise their change events. The previous flag value is
		// saved and restored only if it was false, so a nested call never clears a flag that an
		// outer caller set.
		bool puvodniStav = suppressPaymentEvents;
		suppressPaymentEvents = true;
		signatureEditor.SetNumericValue(((CommercialDocument)BaseObject).CelkemSDPH);
		footerRateEditor.SetNumericValue(((CommercialDocument)BaseObject).PlatbaCelkem);
		footerTotalEditor.SetNumericValue(((CommercialDocument)BaseObject).PlatbaZbyvaUhradit);
		if (!puvodniStav)
			suppressPaymentEvents = false;

		// The same currency symbol from GetCurrencySymbol(false) labels the four amount fields.
		labelStampNote.Text = ((CommercialDocument)BaseObject).GetCurrencySymbol(false);
		labelFooterDate.Text = ((CommercialDocument)BaseObject).GetCurrencySymbol(false);
		labelFooterBase.Text = ((CommercialDocument)BaseObject).GetCurrencySymbol(false);
		labelFooterRounding.Text = ((CommercialDocument)BaseObject).GetCurrencySymbol(false);

		// The binder and panelCustomer are shown one at a time, depending on whether some item has
		// a VAT rate that does not exist. The breakdown panel appears only when
		// RozpisNadpisovychPolozekTable has rows.
		currentDocumentBinder.Visible = !((CommercialDocument)BaseObject).NeexistujiciSazbaDPHNaPolozkach;
		panelCustomer.Visible = ((CommercialDocument)BaseObject).NeexistujiciSazbaDPHNaPolozkach;
		scrollPanelCustomer.Visible = ((CommercialDocument)BaseObject).RozpisNadpisovychPolozekTable.Rows.Count > 0;

		// The presenter is moved back to its first row after the refresh.
		documentPresenter.MoveToFirstRow(); 
	}
	
	private void OnDeliveryOptionChanged(object sender, EventArgs e) 
	{
		WasChangeInComponent = true;
	}
	
	/// <summary>
	/// Wired to the payment inputs so that every change recalculates the document's totals.
	/// </summary>
	private void RecalculateTotalsOnChange(object sender, EventArgs e) 
	{
		RefreshTotals(true);
	}
	
	private void OnAddressFieldChanged(object sender, EventArgs e) 
	{
		WasChangeInComponent = true;
	}
	
	private void OnNumberingSeriesClicked(object sender, EventArgs e) 
	{
		PickNumberingSeries();
	}
	
	/// <summary>
	/// Opens the agenda item list filtered to the numbering series of the current document type
	/// and, after a choice, builds its final number into partnerPicker. partnerPicker.Tag receives
	/// the series counter that CopyFormToDocument later unboxes as int.
	/// </summary>
	private void PickNumberingSeries() 
	{
		Cursor = Cursors.WaitCursor;

		string currCis = string.Empty;

		// For a document type outside the three cases, currCis stays empty and the filter is
		// formatted with an empty value.
		switch (((CommercialDocument)BaseObject).TypDokladu)
		{
			case ObjRalsalioPopDokladTypeEnum.Poptavka: 
				currCis = StringResources.GetString(-1775869510); 
				break;
			case ObjRalsalioPopDokladTypeEnum.Nabidka: 
				currCis = StringResources.GetString(-1775869540); 
				break;
			case ObjRalsalioPopDokladTypeEnum.Objednavka: 
				currCis = StringResources.GetString(-1775869839);
				break;
		}

		using (AgendaItemListModule formType = new AgendaItemListModule(((CommercialDocument)BaseObject).BaseApplication)) 
		{
			formType.PreFilterExpressionList.Add(string.Format(StringResources.GetString(-1776084523),currCis));

			// Cancelling the list leaves partnerPicker unchanged, and so does a series that fails
			// to load, which happens silently.
			if (formType.RunStandalone())
			{
				using (NumberSeries formCisladokl = new NumberSeries(((CommercialDocument)BaseObject).BaseApplication))
				{
					if (formCisladokl.LoadRecord(formType.SelectedID))
					{
						// A failure to build the number resets the cursor before the error is
						// shown, since the return skips the reset at the end.
						if (!formCisladokl.BuildFinalNumber())
						{
							Cursor = Cursors.Default;
							((CommercialDocument)BaseObject).BaseApplication.ShowError(formCisladokl.ErrorMessage);
							return;
						}

						partnerPicker.SetValue(formCisladokl.Id,formCisladokl.FinalCiselnaRada);
						partnerPicker.Tag = formCisladokl.Cislo;
					}
				}
			}
		}

		Cursor = Cursors.Default;
	}
	
	/// <summary>
	/// On FormClosed the item list, the attachments control and the info links are disposed, so
	/// none of them may be used after the form closes.
	/// </summary>
	private void ReleaseComponents(object sender, FormClosedEventArgs e)
	{
		itemList.Dispose();
		attachmentsControl.Dispose();
		infoLinks.Dispose();
	}
	
	/// <summary>
	/// While RefreshTotals is writing totals into the editors, their change events end here, and
	/// UpdateControlStates does not run.
	/// </summary>
	private void OnDetailsRefresh(object sender, EventArgs e) 
	{
		if (suppressPaymentEvents)
		{
			return;
		}

		UpdateControlStates();
	}
	
	private void OnSelectBuyerAddressClicked(object sender, EventArgs e) 
	{
		SelectBuyerAddress();
	}
	 
	private void SelectBuyerAddress() 
	{
		SelectAddressFromList(true);
	}
	
	/// <summary>
	/// Copies a loaded address into the buyer or consignee controls. With contactData set, it also
	/// sets the contact picker to the first contact marked PrimKontakt, or to an empty name and ID
	/// when there is none. It always returns true.
	/// </summary>
	private bool ApplyCustomerAddress(bool dodavatel, AddressRecord obj, bool contactData) 
	{
		ContactPerson contact = null;
		string kontaktJmeno = string.Empty;
		// new Guid() equals Guid.Empty, so a missing primary contact leaves the contact picker
		// with an empty ID.
		Guid kontaktID = new Guid();

		if (contactData)
		{
			// The loop stops at the first primary contact, and later contacts are not looked at.
			foreach (ContactPerson c in obj.Kontakty)
			{
				contact = c;

				if (contact.PrimKontakt)
				{
					kontaktJmeno = contact.FullName();
					kontaktID = contact.Id;
					break;
				}
			}
		}

		if (dodavatel)
		{
			companyPicker.SetValue(obj.Id,obj.Nazev);

			if (contactData)
				contactPicker.SetValue(kontaktID,kontaktJmeno);

			streetBox.Text = obj.Ulice;
			textBoxAddressZip.Text = obj.PostalCode;
			cityBox.Text = obj.Misto;
			textBoxAddressCountry.Text = obj.Stat;
			totalsPanel.NullableText(obj.ICO);
			textBoxAddressName.Text = obj.TaxId;

			// With checkBoxPrintDetails ticked, the buyer's price level is loaded from the address
			// and applied to any items. The consignee branch has no such step.
			if (checkBoxPrintDetails.Checked)
			{
				priceLevelPicker.LoadFromDatabase(((CommercialDocument)BaseObject).BaseApplication.SQLServer.AgendaConnection,StringResources.GetString(-1775816736),StringResources.GetString(-1775816740),obj.CenHladina_ID);
				ApplyPriceLevelIfItems(true);
			}
		}
		else
		{
			secondaryPartnerEditor.SetValue(obj.Id,obj.Nazev);

			if (contactData)
				partnerEditor.SetValue(kontaktID,kontaktJmeno);

			textBoxSpecificSymbol.Text = obj.Ulice;
			textBoxVariableSymbol.Text = obj.PostalCode;
			textBoxBankAccount.Text = obj.Misto;
			textBoxDueDays.Text = obj.Stat;
			totalsPanelTwo.NullableText(obj.ICO);
			textBoxNote.Text = obj.TaxId;
		}

		// The branch field is shown only when the address has a separate branch.
		ShowBranchAddress(dodavatel,obj);

		// The cursor is reset here as well as in the callers, because the message box below may be
		// shown.
		Cursor = Cursors.Default;

		UpdateControlStates();

		// An address with a note makes a message appear after the fields are filled, showing the
		// address name and the note.
		if (!string.IsNullOrEmpty(obj.Zprava))
		{
			((CommercialDocument)BaseObject).BaseApplication.ShowMessage(string.Format(StringResources.GetString(-1775987911),obj.Nazev,obj.Zprava));
		}

		return true;
	}
	
	/// <summary>
	/// Opens the single-select address list with OK captions chosen by document type, then loads
	/// the chosen record and applies it together with its primary contact. Each exit path resets
	/// the cursor.
	/// </summary>
	private void SelectAddressFromList(bool dodavatel) 
	{
		Cursor = Cursors.WaitCursor;
		
		using (AddressListModule formAdr = new AddressListModule(((CommercialDocument)BaseObject).BaseApplication))
		{
			switch (((CommercialDocument)BaseObject).TypDokladu)
			{
				case ObjRalsalioPopDokladTypeEnum.Poptavka:
					formAdr.OtherOKButtonCaption = StringResources.GetString(-1776084532);
					break;
				case ObjRalsalioPopDokladTypeEnum.Nabidka:
					formAdr.OtherOKButtonCaption = StringResources.GetString(-1776084589);
					break;
				case ObjRalsalioPopDokladTypeEnum.Objednavka:
					formAdr.OtherOKButtonCaption = StringResources.GetString(-1776084872);
					break;
			}

			formAdr.OtherCancelButtonCaption = StringResources.GetString(-1775966787);
			formAdr.AllowMultiselect = false;

			// Cancelling the list ends the method with the form unchanged.
			if (!formAdr.OpenEditDialog())
			{
				Cursor = Cursors.Default;
				return;
			}

			using (AddressRecord formAddr = new AddressRecord(((CommercialDocument)BaseObject).BaseApplication))
			{
				if (!formAddr.LoadRecord(formAdr.SelectedID))
				{
					Cursor = Cursors.Default;
					((CommercialDocument)BaseObject).BaseApplication.ShowError(formAddr.ErrorMessage);
					return;
				}

				// ApplyCustomerAddress returns true as the code stands, so this branch never runs.
				if (!ApplyCustomerAddress(dodavatel,formAddr,true))
				{
					Cursor = Cursors.Default;
					return;
				}
			}
		}

		Cursor = Cursors.Default;
	}
	
	/// <summary>
	/// Guid.Empty hides the branch field without a database lookup. Otherwise the record is loaded
	/// only to decide whether the branch field is shown, and the other address fields are not
	/// touched.
	/// </summary>
	private void SelectAddressById(bool dodavatel, Guid orgUnitID) 
	{
		if (orgUnitID == Guid.Empty)
		{
			ShowBranchAddress(dodavatel,null);
			return;
		}

		using (AddressRecord orgUnit = new AddressRecord(((CommercialDocument)BaseObject).BaseApplication))
		{
			if (!orgUnit.LoadRecord(orgUnitID))
			{
				((CommercialDocument)BaseObject).BaseApplication.ShowError(orgUnit.ErrorMessage);
				return;
			}

			ShowBranchAddress(dodavatel,orgUnit);
		}
	}
	
	/// <summary>
	/// The field is shown only for a non-null address whose OdlisnaProvozovna is set. When it is
	/// hidden, the old text is left in the text box and only reappears with new text.
	/// </summary>
	private void ShowBranchAddress(bool dodavatel, AddressRecord obj) 
	{
		bool visible = false;
		string prov = string.Empty;

		if (obj != null)
		{
			if (obj.OdlisnaProvozovna)
			{
				prov = obj.BuildBranchName();
				visible = true;
			}
		}

		if (dodavatel)
		{
			labelDetailsNote.Visible = visible;
			textBoxDetailsNote.Visible = visible;

			if (visible)
			{
				textBoxDetailsNote.Text = prov;
			}
		}
		else
		{
			labelDetailsRef.Visible = visible;
			textBoxDetailsRef.Visible = visible;

			if (visible)
			{
				textBoxDetailsRef.Text = prov;
			}
		}
	}
	
	/// <summary>
	/// Ulozi novou organizacni jednotku z udaju vyplnenych na formulari.
	/// </summary>
	/// <param name="dodavatel">Jedna se o odberatele. Pokud ne, tak jde o konecneho prijemce</param>
	private bool CreateNewAddress(bool dodavatel) 
	{
		SheetSelector ipOrgUnitGroupForm = default(SheetSelector);

		Cursor = Cursors.WaitCursor;

		// The new address takes its name, and later its other fields, from the same controls that
		// the dodavatel flag picks throughout.
		string orgUnitName = dodavatel ? companyPicker.GetText() : secondaryPartnerEditor.GetText();

		using (AddressListModule orgUnitWhereSheetForm = new AddressListModule(((CommercialDocument)BaseObject).BaseApplication))
		{
			using (ipOrgUnitGroupForm = new SheetSelector(orgUnitWhereSheetForm,((CommercialDocument)BaseObject).BaseApplication))
			{
				ipOrgUnitGroupForm.SelectSheetCaption = StringResources.GetString(-1776084917);
				ipOrgUnitGroupForm.SelectGroupCaption = StringResources.GetString(-1776084974);
				ipOrgUnitGroupForm.InfoText = string.Format(StringResources.GetString(-1776084743),orgUnitName);

				// Cancelling the sheet and group choice returns false, which makes SaveToObject
				// abort the save.
				if (!ipOrgUnitGroupForm.ShowSelectionDialog())
				{
					Cursor = Cursors.Default;
					return false;
				}

				using (AddressRecord tOrgUnit = new AddressRecord(((CommercialDocument)BaseObject).BaseApplication))
				{
					// The new record is filed under the sheet and group chosen in the dialog.
					tOrgUnit.Sheet_ID = ipOrgUnitGroupForm.SelectedSheetID;
					tOrgUnit.Group_ID = ipOrgUnitGroupForm.SelectedGroupID;
					tOrgUnit.Nazev = orgUnitName;
					tOrgUnit.Ulice = dodavatel ? streetBox.Text : textBoxSpecificSymbol.Text;
					tOrgUnit.PostalCode = dodavatel ? textBoxAddressZip.Text : textBoxVariableSymbol.Text;
					tOrgUnit.Misto = dodavatel ? cityBox.Text : textBoxBankAccount.Text;
					tOrgUnit.Stat = dodavatel ? textBoxAddressCountry.Text : textBoxDueDays.Text;
					tOrgUnit.ICO = dodavatel ? totalsPanel.NullableText() : totalsPanelTwo.NullableText();
					tOrgUnit.TaxId = dodavatel ? textBoxAddressName.Text : textBoxNote.Text;

					// If Edit returns false, nothing is applied to the form and the caller aborts.
					if (!tOrgUnit.Edit())
					{
						Cursor = Cursors.Default;
						return false;
					}

					// Applying the new record writes its ID into the picker, and that is how the
					// later CopyFormToDocument stores a real Odberatel_ID or KonPrij_ID.
					if (!ApplyCustomerAddress(dodavatel,tOrgUnit,true))
					{
						Cursor = Cursors.Default;
						return false;
					}
				}
			}
		}

		Cursor = Cursors.Default;
		return true;
	}
	
	/// <summary>
	/// Empties the buyer or consignee controls, including the picker IDs, then hides the branch
	/// field and refreshes the control states.
	/// </summary>
	private void ClearAddressFields(bool dodavatel) 
	{
		if (dodavatel)
		{
			companyPicker.ClearValue();
			contactPicker.ClearValue();
			streetBox.Text = string.Empty;
			textBoxAddressZip.Text = string.Empty;
			cityBox.Text = string.Empty;
			textBoxAddressCountry.Text = string.Empty;
			totalsPanel.NullableText(string.Empty);
			textBoxAddressName.Text = string.Empty;

			// As in ApplyCustomerAddress, the price level is reset only for the buyer and only
			// while checkBoxPrintDetails is ticked, and the items are then repriced.
			if (checkBoxPrintDetails.Checked)
			{
				priceLevelPicker.SetValue(default(Guid),string.Empty);
				ApplyPriceLevelIfItems(true);
			}
		}
		else
		{
			secondaryPartnerEditor.ClearValue();
			partnerEditor.ClearValue();
			textBoxSpecificSymbol.Text = string.Empty;
			textBoxVariableSymbol.Text = string.Empty;
			textBoxBankAccount.Text = string.Empty;
			textBoxDueDays.Text = string.Empty;
			totalsPanelTwo.NullableText(string.Empty);
			textBoxNote.Text = string.Empty;
		}

		ShowBranchAddress(dodavatel,null);
		UpdateControlStates();
	}
	
	private void OnClearBuyerAddressClicked(object sender, EventArgs e)
	{
		ClearBuyerAddress();
	}
	
	private void ClearBuyerAddress() 
	{
		ClearAddressFields(true);
	}
	
	private void OnReloadBuyerAddressClicked(object sender, EventArgs e) 
	{
		ReloadBuyerAddress();
	}
	
	private void ReloadBuyerAddress() 
	{
		// Reloads using the buyer ID currently in companyPicker, with the flag set to true for the
		// buyer side.
		LoadAddressById(companyPicker.GetSelectedId(),true);
	}
	
	private void OnPickBuyerContactClicked(object sender, EventArgs e) 
	{
		PickBuyerContact();
	}
	
	private void PickBuyerContact() 
	{
		PickContact(true);
	}
	
	/// <summary>
	/// Opens a single-select list prefiltered by the selected company ID, or by the consignee's ID
	/// when dodavatel is false. When no address is chosen, Guid.Empty is what goes into the filter.
	/// </summary>
	private void PickContact(bool dodavatel) 
	{
		Cursor = Cursors.WaitCursor;
				
		using (AgendaModule formAdr = new AgendaModule(((CommercialDocument)BaseObject).BaseApplication))
		{
			formAdr.PreFilterExpressionList.Add(string.Format(StringResources.GetString(-1775884279),dodavatel ? companyPicker.GetSelectedId() : secondaryPartnerEditor.GetSelectedId()));
			formAdr.AllowMultiselect = false;

			// The cursor is reset after the dialog whether or not a contact was chosen.
			if (formAdr.ShowEditDialog())
			{
				ApplyContactById(formAdr.SelectedID,dodavatel);
			}
		}

		Cursor = Cursors.Default;
	}
	 
	/// <summary>
	/// Loads one contact by ID and writes its ID and full name into the buyer's or the consignee's
	/// contact picker.
	/// </summary>
	private void ApplyContactById(Guid kontaktID, bool dodavatel) 
	{
		using (ContactPerson formKont = new ContactPerson(((CommercialDocument)BaseObject).BaseApplication))
		{
			// The cursor is reset before the error, because a failed load leaves the picker
			// unchanged and returns early.
			if (!formKont.LoadRecord(kontaktID))
			{
				Cursor = Cursors.Default;
				((CommercialDocument)BaseObject).BaseApplication.ShowError(formKont.ErrorMessage);
				return;
			}

			if (dodavatel)
			{
				contactPicker.SetValue(formKont.Id,formKont.FullName());
			}
			else
			{
				partnerEditor.SetValue(formKont.Id,formKont.FullName());
			}
		}
	}
	
	private void OnPickConsigneeAddressClicked(object sender, EventArgs e) 
	{
		PickConsigneeAddress();
	}
	
	/// <summary>
	/// The consignee counterpart of SelectBuyerAddress, which opens the address list with the
	/// dodavatel flag set to false.
	/// </summary>
	private void PickConsigneeAddress() 
	{
		SelectAddressFromList(false);
	}
	
	private void OnClearConsigneeAddressClicked(object sender, EventArgs e) 
	{
		ClearConsigneeAddress();
	}
	
	/// <summary>
	/// Clears the consignee fields only, and the buyer's fields stay as they are.
	/// </summary>
	private void ClearConsigneeAddress() 
	{
		ClearAddressFields(false);
	}
	
	private void OnReloadConsigneeClicked(object sender, EventArgs e) 
	{
		ReloadConsignee();
	}

	#endregion
}
