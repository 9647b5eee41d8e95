/*
 * Handles the document form's toolbar and menu actions, tab focus, and footer field events, and
 * detaches them all when the form is disposed. Edit actions first pass through CheckCanEdit. They
 * then either open an inner price editor and apply its amount to itemList, or hand itemList to a
 * mass-change editor for a given change type. Footer fields recompute one another through the
 * CommercialDocument held in BaseObject. Most handlers skip their work while IsLoading is set, so
 * values filled during loading do not trigger recalculation. Dispose removes the handlers first,
 * then disposes tab pages and child controls.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

   internal sealed partial class DocumentForm : BaseEditForm
   {
      /// <summary>
      /// True when the user may change the document: it is not opened read-only and the user has
      /// the right to write it. Otherwise the reason is shown and false is returned.
      /// </summary>
      private bool CheckCanEdit()
      {
         // BaseObject must hold a CommercialDocument here; any other object makes this cast throw
         // InvalidCastException.
         CommercialDocument document = (CommercialDocument) this.BaseObject;
         // The whole decision rests on CheckAccessRights(true). This method adds no check of its
         // own and only turns a refusal into an error box showing the document's ErrorMessage.
         if (!document.CheckAccessRights(true))
         {
            document.BaseApplication.MessageBoxError(document.ErrorMessage);
            return false;
         }
         return true;
      }

      /// <summary>
      /// Lets the user type a target total for the whole document, then spreads it over the items
      /// through itemList. A short-lived PriceItem serves as the dialog's data: it is marked as an
      /// inner object and given a data row built from an array that holds only itself, and only
      /// then is Edit called.
      /// </summary>
      private void CreateFinalPrice()
      {
         if (!this.CheckCanEdit())
            return;
         PriceItem priceItem = new PriceItem(((CommercialDocument) this.BaseObject).BaseApplication);
         try
         {
            priceItem.IsInnerObject = true;
            // The last used price type is read from user settings under this form's settings name,
            // a resource key and the document location, with 0 passed as the third argument. The
            // same key is written back after a confirmed edit, so the choice is kept per form and
            // location.
            priceItem.FinalCenaTyp = (CenaTypeEnum) ((CommercialDocument) this.BaseObject).BaseApplication.UserSettings.GetIntValue(this.ObjectNameForUserSettings, StringResources.GetString(-1776089189), 0, ((CommercialDocument) this.BaseObject).ObjectLocation);
            // The prefilled amount follows the type. BezDPH takes CelkemBDPH and any other value
            // takes CelkemSDPH. For example, with CelkemBDPH 1000, CelkemSDPH 1210 and a stored
            // BezDPH, the dialog opens at 1000.
            priceItem.FinalCena = priceItem.FinalCenaTyp == CenaTypeEnum.BezDPH ? ((CommercialDocument) this.BaseObject).CelkemBDPH : ((CommercialDocument) this.BaseObject).CelkemSDPH;
            priceItem.FinalCenaKodMeny = ((CommercialDocument) this.BaseObject).GetCurrencySymbol(false);
            PriceItem[] items = new PriceItem[1]
            {
               priceItem
            };
            priceItem.InnerObjectDataRow = priceItem.CreateDataRow(items);
            // If Edit returns false, the stored price type and the items stay untouched; the outer
            // finally still disposes the PriceItem.
            if (!priceItem.Edit(priceItem.Id))
               return;
            ((CommercialDocument) this.BaseObject).BaseApplication.UserSettings.SetIntValue(this.ObjectNameForUserSettings, StringResources.GetString(-1776089189), (int) priceItem.FinalCenaTyp, ((CommercialDocument) this.BaseObject).ObjectLocation);
            bool showProtocol = false;
            string protocol = string.Empty;
            // The wait cursor is reset on both outcomes of ApplyDiscountToTotal before any message
            // or dialog appears, so the user sees those with the normal cursor.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // ApplyDiscountToTotal gets the confirmed amount and price type and reports, through
            // out parameters, whether a protocol text should be shown. When it returns false, its
            // ErrorMessage is displayed and nothing else runs.
            if (!this.itemList.ApplyDiscountToTotal(priceItem.FinalCena, priceItem.FinalCenaTyp, out showProtocol, out protocol))
            {
               this.Cursor = System.Windows.Forms.Cursors.Default;
               ((CommercialDocument) this.BaseObject).BaseApplication.ShowError(this.itemList.ErrorMessage);
               return;
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
            // The protocol dialog opens only when itemList asks for it, and it is disposed even if
            // EditProtocol throws.
            if (showProtocol)
            {
               ProtocolDialog protocolDialog = new ProtocolDialog(((CommercialDocument) this.BaseObject).BaseApplication);
               try
               {
                  protocolDialog.EditProtocol(protocol);
               }
               finally
               {
                    protocolDialog.Dispose();
               }
            }
         }
         finally
         {
            priceItem.Dispose();
         }
      }

      /// <summary>
      /// Wired to ButtonDelete.Click, as the matching removal in Dispose shows.
      /// </summary>
      private void OnChangeMarginClick(object sender, EventArgs e)
      {
         this.ChangeDiscount();
      }

      /// <summary>
      /// Runs the mass-change editor in ZmenaSlevy mode after the rights check.
      /// ChangeTradeAllowance and ChangeFinancialMargin follow the same path and differ only in the
      /// change type.
      /// </summary>
      private void ChangeDiscount()
      {
         if (!this.CheckCanEdit())
            return;
         this.RunMassChange(ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaSlevy);
      }

      /// <summary>
      /// The editor receives the form's three VAT rates, the requested change type, the live
      /// itemList and a trailing false. No rights check is made here, so callers must call
      /// CheckCanEdit first.
      /// </summary>
      private void RunMassChange(ObjRalsalioPopPolozkaMassChangesTypeEnum changeType)
      {
         MassChangeItem massChange = new MassChangeItem(((CommercialDocument) this.BaseObject).BaseApplication, this.SazbaDPHSnizena, this.SazbaDPHZakladni, this.SazbaDPHDalsi1, changeType, this.itemList, false);
         try
         {
            // Any result of EditAsInnerObject is ignored here, and the finally disposes the editor
            // whether it succeeds or throws.
            massChange.EditAsInnerObject();
         }
         finally
         {
            massChange.Dispose();
         }
      }

      /// <summary>
      /// Wired to ButtonSendMail.Click, per Dispose.
      /// </summary>
      private void OnCreateInfoClick(object sender, EventArgs e)
      {
         this.ShowDocumentInfo();
      }

      /// <summary>
      /// Opens the automatic-action selector for this document, keyed by its ObjectName and Id. A
      /// document with IsNew set gets only an informational message and no selector.
      /// </summary>
      private void ShowDocumentInfo()
      {
         if (((CommercialDocument) this.BaseObject).IsNew)
         {
            ((CommercialDocument) this.BaseObject).BaseApplication.ShowMessage(StringResources.GetString(-1776089480));
            return;
         }
         AutomaticActionList actionList = new AutomaticActionList(((CommercialDocument) this.BaseObject).BaseApplication, ((CommercialDocument) this.BaseObject).ObjectName, ((CommercialDocument) this.BaseObject).Id);
         try
         {
            // str stays empty for any TypDokladu other than Poptavka, Nabidka and Objednavka, so
            // the info text is then formatted with an empty argument.
            string str = string.Empty;
            switch (((CommercialDocument) this.BaseObject).TypDokladu)
            {
               case ObjRalsalioPopDokladTypeEnum.Poptavka:
                  str = StringResources.GetString(-1775805221);
                  break;
               case ObjRalsalioPopDokladTypeEnum.Nabidka:
                  str = StringResources.GetString(-1775805238);
                  break;
               case ObjRalsalioPopDokladTypeEnum.Objednavka:
                  str = StringResources.GetString(-1775805252);
                  break;
            }
            // The type-specific text is the single argument of the resource format string that
            // becomes the selector's InfoText.
            actionList.InfoText = string.Format(StringResources.GetString(-1776089373), str);
            actionList.ShowSelector();
         }
         finally
         {
            // The action list is disposed after ShowSelector returns or throws.
            actionList.Dispose();
         }
      }

      /// <summary>
      /// Wired to ButtonHelp.Click, per Dispose.
      /// </summary>
      private void OnHostActionClick(object sender, EventArgs e)
      {
         this.RunHostAction();
      }

      private void RunHostAction()
      {
         // Ignores the document and opens the database settings held by SettingsContainer; no
         // rights check is made.
         SettingsContainer.DatabaseSettings.Show();
      }

      /// <summary>
      /// Wired to ButtonRefresh.Click, per Dispose.
      /// </summary>
      private void OnTradeAllowanceClick(object sender, EventArgs e)
      {
         this.ChangeTradeAllowance();
      }

      private void ChangeTradeAllowance()
      {
         if (!this.CheckCanEdit())
            return;
         this.RunMassChange(ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaObchPrirazky);
      }

      /// <summary>
      /// Wired to ButtonCopy.Click, per Dispose.
      /// </summary>
      private void OnFinancialMarginClick(object sender, EventArgs e)
      {
         this.ChangeFinancialMargin();
      }

      private void ChangeFinancialMargin()
      {
         if (!this.CheckCanEdit())
            return;
         this.RunMassChange(ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaFinMarze);
      }

      /// <summary>
      /// Wired to tabControlMain.SelectedIndexChanged. Moves keyboard focus to the main control of
      /// the newly selected page. Each focus call sits in an empty catch, so a control that cannot
      /// take focus never interrupts tab switching. Pages with no entry here keep the default
      /// focus.
      /// </summary>
      private void OnTabChanged(object sender, EventArgs e)
      {
         if (this.tabControlMain.GetSelectedTab() == this.TabPageGeneral)
         {
            try
            {
               this.itemList.FocusGrid();
            }
            catch
            {
            }
         }
         if (this.tabControlMain.GetSelectedTab() == this.TabPageDelivery)
         {
            try
            {
               this.vatSummaryControlA.Select();
            }
            catch
            {
            }
         }
         if (this.tabControlMain.GetSelectedTab() == this.TabPageTotals)
         {
            try
            {
               this.vatSummaryControlB.Select();
            }
            catch
            {
            }
         }
         if (this.tabControlMain.GetSelectedTab() == this.TabPageNotes)
         {
            try
            {
               // On the notes page, focus goes to customerPicker's outputBox rather than to a
               // notes field.
               this.customerPicker.outputBox.Select();
            }
            catch
            {
            }
         }
         if (this.tabControlMain.GetSelectedTab() == this.TabPageCustomer)
         {
            try
            {
               this.secondaryCustomerPicker.outputBox.Select();
            }
            catch
            {
            }
         }
         // The relations page is tested last with an inverted check; any page not handled above
         // returns here without a focus change.
         if (this.tabControlMain.GetSelectedTab() != this.TabPageRelations)
            return;
         try
         {
            this.infoLinks.FocusGrid();
         }
         catch
         {
         }
      }

      /// <summary>
      /// Wired to checkBoxFooterVisible.CheckedChanged. Checking the box calls
      /// OnAutoVarSymbolChanged directly with null sender and arguments before the states are
      /// refreshed; unchecking only refreshes the states.
      /// </summary>
      private void OnRecalcToggled(object sender, EventArgs e)
      {
         if (this.IsLoading)
            return;
         if (this.checkBoxFooterVisible.Checked)
            this.OnAutoVarSymbolChanged(null, null);
         this.UpdateControlStates();
      }

      private void OnAgendaChanged(object sender, EventArgs e)
      {
         this.SelectAgendaEntry();
      }

      /// <summary>
      /// Reached through OnAgendaChanged, which is wired to footerEditor's selection request. The
      /// user picks one entry from AgendaList, the BankAccount with that Id is loaded, and
      /// footerEditor is reloaded from the agenda connection for that account's Id.
      /// </summary>
      private void SelectAgendaEntry()
      {
         this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
         AgendaList agendaList = new AgendaList(((CommercialDocument) this.BaseObject).BaseApplication);
         try
         {
            // Multiselect is off, so SelectedID names a single record.
            agendaList.AllowMultiselect = false;
            // When PickDefault returns false, the cursor is restored and the footer keeps its
            // current value.
            if (!agendaList.PickDefault())
            {
               this.Cursor = System.Windows.Forms.Cursors.Default;
               return;
            }
            // The nested finally blocks dispose both the bank account and the agenda list on every
            // early return.
            BankAccount bankAccount = new BankAccount(((CommercialDocument) this.BaseObject).BaseApplication);
            try
            {
               // The selected bank account is loaded before the footer shows it by Id. On failure,
               // the footer is left untouched and the error is shown.
               if (!bankAccount.LoadRecord(agendaList.SelectedID))
               {
                  this.Cursor = System.Windows.Forms.Cursors.Default;
                  ((CommercialDocument) this.BaseObject).BaseApplication.ShowError(bankAccount.ErrorMessage);
                  return;
               }
               // The two resource strings are passed unchanged to LoadFromDatabase together with
               // the loaded account's Id; UpdateAgendaEntry uses the same arguments.
               this.footerEditor.LoadFromDatabase(((CommercialDocument) this.BaseObject).BaseApplication.SQLServer.AgendaConnection, StringResources.GetString(-1775781320), StringResources.GetString(-1775815170), bankAccount.Id);
            }
            finally
            {
                bankAccount.Dispose();
            }
         }
         finally
         {
            agendaList.Dispose();
         }
         // UpdateControlStates runs only on the success path, after the footer has been reloaded.
         this.Cursor = System.Windows.Forms.Cursors.Default;
         this.UpdateControlStates();
      }

      private void OnAgendaTextChanged(object sender, EventArgs e)
      {
         this.UpdateAgendaEntry();
      }

      /// <summary>
      /// Reached through OnAgendaTextChanged, which is wired to footerEditor's clear request. Opens
      /// the bank account currently selected in footerEditor for editing and reloads the footer
      /// only when Edit returns true.
      /// </summary>
      private void UpdateAgendaEntry()
      {
         this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
         BankAccount bankAccount = new BankAccount(((CommercialDocument) this.BaseObject).BaseApplication);
         try
         {
            if (bankAccount.Edit(this.footerEditor.SelectedId()))
               this.footerEditor.LoadFromDatabase(((CommercialDocument) this.BaseObject).BaseApplication.SQLServer.AgendaConnection, StringResources.GetString(-1775781320), StringResources.GetString(-1775815170), bankAccount.Id);
         }
         finally
         {
            bankAccount.Dispose();
         }
         this.Cursor = System.Windows.Forms.Cursors.Default;
      }

      /// <summary>
      /// Wired to footerAmountEditor.TextChanged. While checkBoxFooterPaid is checked, the rate is
      /// recomputed by ComputeRoundedPercent from CelkemSDPH, the entered amount and Zaokrouhleni.
      /// footerRateEditor's TextChanged is wired to OnBasePriceChanged, so a change in its text
      /// also refreshes footerTotalEditor.
      /// </summary>
      private void OnVatAmountChanged(object sender, EventArgs e)
      {
         if (!this.IsLoading && this.checkBoxFooterPaid.Checked)
            this.footerRateEditor.SetValue(((CommercialDocument) this.BaseObject).ComputeRoundedPercent(((CommercialDocument) this.BaseObject).CelkemSDPH, this.footerAmountEditor.GetValue(), ((CommercialDocument) this.BaseObject).Zaokrouhleni));
      }

      /// <summary>
      /// Wired to checkBoxFooterPaid.CheckedChanged. Checking the box recomputes the rate at once
      /// with the same formula as OnVatAmountChanged. Unchecking keeps the last rate and only
      /// refreshes the control states.
      /// </summary>
      private void OnShowVatChanged(object sender, EventArgs e)
      {
         if (this.IsLoading)
            return;
         if (this.checkBoxFooterPaid.Checked)
            this.footerRateEditor.SetValue(((CommercialDocument) this.BaseObject).ComputeRoundedPercent(((CommercialDocument) this.BaseObject).CelkemSDPH, this.footerAmountEditor.GetValue(), ((CommercialDocument) this.BaseObject).Zaokrouhleni));
         this.UpdateControlStates();
      }

      /// <summary>
      /// Wired to footerRateEditor.TextChanged. footerTotalEditor holds Difference(rate, sum).
      /// OnTotalVatChanged computes the same value for footerSumEditor, so a change to either input
      /// keeps the total current.
      /// </summary>
      private void OnBasePriceChanged(object sender, EventArgs e)
      {
         if (!this.IsLoading)
            this.footerTotalEditor.SetValue(((CommercialDocument) this.BaseObject).Difference(this.footerRateEditor.GetValue(), this.footerSumEditor.GetValue()));
      }

      private void OnTotalVatChanged(object sender, EventArgs e)
      {
         if (!this.IsLoading)
            this.footerTotalEditor.SetValue(((CommercialDocument) this.BaseObject).Difference(this.footerRateEditor.GetValue(), this.footerSumEditor.GetValue()));
      }

      /// <summary>
      /// Wired to checkBoxOrderConfirmed.CheckedChanged.
      /// </summary>
      private void OnFlagChanged(object sender, EventArgs e)
      {
         if (!this.IsLoading)
            this.UpdateControlStates();
      }

      /// <summary>
      /// Wired to linkLabelCustomer.LinkClicked; it only switches the main tab to TabPageFooter.
      /// </summary>
      private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         this.tabControlMain.SetSelectedTab(this.TabPageFooter);
      }

      /// <summary>
      /// Wired to vatBox7.CloseUp. Writes the picked date into comboBoxCustomerType's text, with
      /// the time part dropped through Date and formatted with a resource format string.
      /// </summary>
      private void OnDateCloseUp(object sender, CloseUpEventArgs e)
      {
         this.comboBoxCustomerType.Text = this.vatBox7.DateValue.Date.ToString(StringResources.GetString(-1776088594));
      }

      private void OnTabRefresh(object sender, EventArgs e)
      {
         if (!this.IsLoading)
            this.UpdateControlStates();
      }

      /// <summary>
      /// Wired to tabControlDetails.SelectedIndexChanged.
      /// </summary>
      private void OnSecondaryTabChanged(object sender, EventArgs e)
      {
         if (!this.IsLoading)
            this.UpdateControlStates();
      }

      /// <summary>
      /// Detaches handlers, then disposes the tab pages and child controls and sets their fields to
      /// null, so a repeated call skips them. For ordinary events, removing with a new delegate
      /// works because delegate equality compares the target and the method.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (this.ButtonEditCard != null)
               this.ButtonEditCard.Click -= new EventHandler(this.OnSaveCurrencyRequested);
            if (this.ButtonPrint != null)
               this.ButtonPrint.Click -= new EventHandler(this.OnToggleHomeCurrencyClicked);
            if (this.ButtonRefresh != null)
               this.ButtonRefresh.Click -= new EventHandler(this.OnTradeAllowanceClick);
            if (this.ButtonCopy != null)
               this.ButtonCopy.Click -= new EventHandler(this.OnFinancialMarginClick);
            if (this.ButtonDelete != null)
               this.ButtonDelete.Click -= new EventHandler(this.OnChangeMarginClick);
            if (this.ButtonSendMail != null)
               this.ButtonSendMail.Click -= new EventHandler(this.OnCreateInfoClick);
            if (this.ButtonHelp != null)
               this.ButtonHelp.Click -= new EventHandler(this.OnHostActionClick);
            if (this.MenuButtonActions != null)
               this.MenuButtonActions.MouseUp -= new MouseEventHandler(this.OnDropDownMouseDown);
            if (this.MenuItemVatPayer != null)
               this.MenuItemVatPayer.Click -= new EventHandler(this.OnRecalculateVatRequested);
            if (this.MenuItemEdit != null)
               this.MenuItemEdit.Click -= new EventHandler(this.OnApplyAbbreviationRequested);
            if (this.MenuItemVatReport != null)
               this.MenuItemVatReport.Click -= new EventHandler(this.OnSaveVatRatesRequested);
            if (this.MenuItemVatSettings != null)
               this.MenuItemVatSettings.Click -= new EventHandler(this.OnChangeVatRateClicked);
            if (this.MenuItemExportPdf != null)
               this.MenuItemExportPdf.Click -= new EventHandler(this.OnChangeOtherDataClicked);
            if (this.MenuItemSettings != null)
               this.MenuItemSettings.Click -= new EventHandler(this.OnUpdatePriceListPricesClicked);
            if (this.MenuItemPrintPreview != null)
               this.MenuItemPrintPreview.Click -= new EventHandler(this.OnApplyPriceLevelClicked);
            if (this.MenuItemOpenDetail != null)
               this.MenuItemOpenDetail.Click -= new EventHandler(this.OnExtendedCardClicked);
            if (this.MenuItemDuplicate != null)
               this.MenuItemDuplicate.Click -= new EventHandler(this.OnAddressReportClicked);
            if (this.MenuItemCopyToOrder != null)
               this.MenuItemCopyToOrder.Click -= new EventHandler(this.OnCopyFromDocumentClicked);
            if (this.MenuItemSendEmail != null)
               this.MenuItemSendEmail.Click -= new EventHandler(this.OnCreateFinalPriceClicked);
            if (this.MenuItemConvertToOrder != null)
               this.MenuItemConvertToOrder.Click -= new EventHandler(this.OnImportInquiryClicked);
            if (this.MenuItemConvertToInvoice != null)
               this.MenuItemConvertToInvoice.Click -= new EventHandler(this.OnImportOfferClicked);
            if (this.paymentTypeSelector != null)
               this.paymentTypeSelector.RemoveSelectionChanged(new EventHandler(this.OnComponentChanged));
            if (this.priceLevelPicker != null)
               this.priceLevelPicker.RemoveValueChanged(new EventHandler(this.OnPriceLevelChanged));
            if (this.attachmentsControl != null)
               this.attachmentsControl.RemoveChangedHandler(new EventHandler(this.OnAddressFieldChanged));
            // Both itemList handlers are removed before itemList itself is disposed further down.
            if (this.itemList != null)
               this.itemList.RemoveChangedHandler(new EventHandler(this.OnDeliveryOptionChanged));
            if (this.itemList != null)
               this.itemList.UnsubscribeItemsChanged(new EventHandler(this.RecalculateTotalsOnChange));
            if (this.itemsPanel != null)
               this.itemsPanel.RemoveChangeHandler(new EventHandler(this.OnInputChanged));
            if (this.MenuItemStatus != null)
               this.MenuItemStatus.Click -= new EventHandler(this.OnImportWithoutLinkClicked);
            if (this.MenuItemHistory != null)
               this.MenuItemHistory.Click -= new EventHandler(this.OnImportPriceListClicked);
            // Every item currently in actionsMenu loses OnStateHistoryItemClicked; for a standard
            // event, removing a handler that was never added has no effect.
            if (this.actionsMenu != null && this.actionsMenu.Items != null)
            {
               foreach (ToolStripItem item in this.actionsMenu.Items)
                  item.Click -= new EventHandler(this.OnStateHistoryItemClicked);
            }
            if (this.tabControlMain != null)
               this.tabControlMain.SelectedIndexChanged -= new EventHandler(this.OnTabChanged);
            if (this.contactPicker != null)
               this.contactPicker.RemoveSelectionRequested(new EventHandler(this.OnPickBuyerContactClicked));
            if (this.contactPicker != null)
               this.contactPicker.RemoveClearRequested(new EventHandler(this.OnOpenCustomerContactClicked));
            if (this.companyPicker != null)
               this.companyPicker.RemoveSelectionRequested(new EventHandler(this.OnSelectBuyerAddressClicked));
            if (this.companyPicker != null)
               this.companyPicker.RemoveClearRequested(new EventHandler(this.OnReloadBuyerAddressClicked));
            if (this.companyPicker != null)
               this.companyPicker.RemoveValueCleared(new EventHandler(this.OnClearBuyerAddressClicked));
            if (this.partnerEditor != null)
               this.partnerEditor.RemoveSelectionRequested(new EventHandler(this.OnPickContactClicked));
            if (this.partnerEditor != null)
               this.partnerEditor.RemoveClearRequested(new EventHandler(this.OnOpenPartnerContactClicked));
            if (this.secondaryPartnerEditor != null)
               this.secondaryPartnerEditor.RemoveSelectionRequested(new EventHandler(this.OnPickConsigneeAddressClicked));
            if (this.secondaryPartnerEditor != null)
               this.secondaryPartnerEditor.RemoveClearRequested(new EventHandler(this.OnReloadConsigneeClicked));
            if (this.secondaryPartnerEditor != null)
               this.secondaryPartnerEditor.RemoveValueCleared(new EventHandler(this.OnClearConsigneeAddressClicked));
            if (this.checkBoxRoundTotal != null)
               this.checkBoxRoundTotal.CheckedChanged -= new EventHandler(this.OnDetailsRefresh);
            if (this.vatBox7 != null)
                vatBox7.CloseUp -= new CloseUpEventHandler(this.OnDateCloseUp);
            if (this.actionsButton != null)
               this.actionsButton.Click -= new EventHandler(this.OnActionsButtonClicked);
            if (this.priceLevelPicker != null)
               this.priceLevelPicker.RemoveSelectionRequested(new EventHandler(this.OnSelectPriceLevelClicked));
            if (this.priceLevelPicker != null)
               this.priceLevelPicker.RemoveClearRequested(new EventHandler(this.OnOpenPriceLevelClicked));
            if (this.priceLevelPicker != null)
               this.priceLevelPicker.RemoveValueCleared(new EventHandler(this.OnPriceLevelValueChanged));
            if (this.checkBoxPrintDetails != null)
               this.checkBoxPrintDetails.CheckedChanged -= new EventHandler(this.OnUseCompanyPriceLevelChanged);
            if (this.agendaPicker != null)
               this.agendaPicker.RemoveSelectionRequested(new EventHandler(this.OnSelectInquiryClicked));
            if (this.agendaPicker != null)
               this.agendaPicker.RemoveClearRequested(new EventHandler(this.OnOpenInquiryClicked));
            if (this.partnerPicker != null)
               this.partnerPicker.RemoveSelectionRequested(new EventHandler(this.OnNumberingSeriesClicked));
            if (this.footerRateEditor != null)
               this.footerRateEditor.TextChanged -= new EventHandler(this.OnBasePriceChanged);
            if (this.footerSumEditor != null)
               this.footerSumEditor.TextChanged -= new EventHandler(this.OnTotalVatChanged);
            if (this.footerAmountEditor != null)
               this.footerAmountEditor.TextChanged -= new EventHandler(this.OnVatAmountChanged);
            if (this.checkBoxFooterPaid != null)
               this.checkBoxFooterPaid.CheckedChanged -= new EventHandler(this.OnShowVatChanged);
            if (this.footerEditor != null)
               this.footerEditor.RemoveSelectionRequested(new EventHandler(this.OnAgendaChanged));
            if (this.footerEditor != null)
               this.footerEditor.RemoveClearRequested(new EventHandler(this.OnAgendaTextChanged));
            if (this.checkBoxFooterVisible != null)
               this.checkBoxFooterVisible.CheckedChanged -= new EventHandler(this.OnRecalcToggled);
            if (this.checkBoxOrderConfirmed != null)
               this.checkBoxOrderConfirmed.CheckedChanged -= new EventHandler(this.OnFlagChanged);
            if (this.linkLabelCustomer != null)
               this.linkLabelCustomer.LinkClicked -= new LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            if (this.documentPresenter.gridControl != null)
               this.documentPresenter.gridControl.RemoveFocusedRowChangedHandler(new EventHandler(this.FocusSelectedItem));
            if (this.tabControlDetails != null)
               this.tabControlDetails.SelectedIndexChanged -= new EventHandler(this.OnSecondaryTabChanged);
            // No null check is needed, since the form itself is the event source.
            this.FormClosed -= new FormClosedEventHandler(this.ReleaseComponents);
            // Tab pages go first, then itemList, attachmentsControl and infoLinks, all after their
            // handlers have been detached above.
            if (this.TabPageAttachments != null)
            {
               this.TabPageAttachments.Dispose();
               this.TabPageAttachments = null;
            }
            if (this.TabPageItems != null)
            {
               this.TabPageItems.Dispose();
               this.TabPageItems = null;
            }
            if (this.TabPageRelations != null)
            {
               this.TabPageRelations.Dispose();
               this.TabPageRelations = null;
            }
            if (this.itemList != null)
            {
               this.itemList.Dispose();
               this.itemList = null;
            }
            if (this.attachmentsControl != null)
            {
               this.attachmentsControl.Dispose();
               this.attachmentsControl = null;
            }
            if (this.infoLinks != null)
            {
               this.infoLinks.Dispose();
               this.infoLinks = null;
            }
         }
         // components is disposed only on an explicit Dispose; base.Dispose runs in both cases,
         // including when disposing is false.
         if (disposing && this.components != null)
            this.components.Dispose();
         base.Dispose(disposing);
      }
   }
