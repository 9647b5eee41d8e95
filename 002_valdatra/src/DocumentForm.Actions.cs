/*
 * Handles the toolbar and menu actions of the commercial document edit form: opening customer and
 * partner contacts, linking an inquiry, choosing and applying a price level, mass changes to
 * items, the address report, copying from another record and importing other documents. Most
 * actions cast BaseObject to CommercialDocument and use its BaseApplication to open child records
 * and dialogs. Many of them show the wait cursor while a dialog or database call runs and reset it
 * before each return. Actions that change items first require a non-empty item list, then ask for
 * Yes/No confirmation, then pass the work to itemList.ApplyMassChange and show a protocol dialog
 * when that call asks for one. Imports and copies first push form values into the document with
 * CopyFormToDocument, then reload fields, items and totals and set WasChangeInComponent so the
 * form counts as changed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using valdatra;

internal sealed partial class DocumentForm : BaseEditForm
{
    /// <summary>
    /// Reloads the address chosen in the secondary partner editor through LoadAddressById, on the
    /// non-customer path (isCustomer false).
    /// </summary>
    private void ReloadConsignee()
    {
        LoadAddressById(secondaryPartnerEditor.SelectedId(), false);
    }

    /// <summary>
    /// Opens the address record in its own edit dialog. Only when Edit returns true is the address
    /// copied back into the form by ApplyCustomerAddress, so cancelling leaves the form untouched.
    /// The using block disposes the record before the cursor is reset.
    /// </summary>
    private void LoadAddressById(Guid addressId, bool isCustomer)
    {
        this.Cursor = Cursors.WaitCursor;
        using (AddressRecord address = new AddressRecord((BaseObject as CommercialDocument).BaseApplication))
        {
            if (address.Edit(addressId))
            {
                ApplyCustomerAddress(isCustomer, address, false);
            }
        }
        this.Cursor = Cursors.Default;
    }

    private void OnPickContactClicked(object sender, EventArgs e)
    {
        PickCustomerContact();
    }

    private void PickCustomerContact()
    {
        PickContact(false);
    }

    private void OnOpenCustomerContactClicked(object sender, EventArgs e)
    {
        OpenCustomerContact();
    }

    /// <summary>
    /// Customer side: the contact comes from contactPicker, its owning address from companyPicker,
    /// and isCustomer is true.
    /// </summary>
    private void OpenCustomerContact()
    {
        OpenContact(contactPicker.SelectedId(), companyPicker.SelectedId(), true);
    }

    private void OnOpenPartnerContactClicked(object sender, EventArgs e)
    {
        OpenPartnerContact();
    }

    /// <summary>
    /// Partner side: pairs partnerEditor's contact with secondaryPartnerEditor's address and passes
    /// isCustomer false, mirroring OpenCustomerContact.
    /// </summary>
    private void OpenPartnerContact()
    {
        OpenContact(partnerEditor.SelectedId(), secondaryPartnerEditor.SelectedId(), false);
    }

    /// <summary>
    /// Contacts are opened through their owning address. The record is switched into a mode that
    /// goes straight to the given contact, and both properties must be set before Edit shows the
    /// dialog. When Edit reports success, ApplyContactById reloads that contact into the form for
    /// the matching side.
    /// </summary>
    private void OpenContact(Guid contactId, Guid addressId, bool isCustomer)
    {
        this.Cursor = Cursors.WaitCursor;
        using (AddressRecord address = new AddressRecord((BaseObject as CommercialDocument).BaseApplication))
        {
            address.SelfOpenKontaktMode = true;
            address.SelfOpenKontakt_ID = contactId;
            if (address.Edit(addressId))
            {
                ApplyContactById(contactId, isCustomer);
            }
        }
        this.Cursor = Cursors.Default;
    }

    private void OnSelectInquiryClicked(object sender, EventArgs e)
    {
        SelectInquiry();
    }

    /// <summary>
    /// Lets the user pick one record, loads it as an inquiry and shows it in agendaPicker. Only
    /// when no company is chosen yet does it fill the customer fields and contact from the inquiry,
    /// so an existing company choice is never overwritten.
    /// </summary>
    private void SelectInquiry()
    {
        CommercialDocument document = BaseObject as CommercialDocument;
        this.Cursor = Cursors.WaitCursor;
        using (FallbackActionObject selection = new FallbackActionObject(document.BaseApplication))
        {
            // The OK caption depends on the document type. Any other type keeps the dialog's
            // default caption.
            switch (document.TypDokladu)
            {
                case ObjRalsalioPopDokladTypeEnum.Poptavka:
                    selection.OtherOKButtonCaption = StringResources.GetString(-1776084532);
                    break;
                case ObjRalsalioPopDokladTypeEnum.Nabidka:
                    selection.OtherOKButtonCaption = StringResources.GetString(-1776084589);
                    break;
                case ObjRalsalioPopDokladTypeEnum.Objednavka:
                    selection.OtherOKButtonCaption = StringResources.GetString(-1776084872);
                    break;
            }
            selection.OtherCancelButtonCaption = StringResources.GetString(-1775966787);
            // A single selection is required because only one SelectedID is read below.
            selection.AllowMultiselect = false;
            // Cancelling the dialog ends the action with nothing changed and no
            // UpdateControlStates call.
            if (!selection.ShowSelection())
            {
                this.Cursor = Cursors.Default;
                return;
            }

            using (InquiryRecord inquiry = new InquiryRecord(document.BaseApplication))
            {
                // A failed load shows the record's ErrorMessage and leaves the pickers as they
                // were.
                if (!inquiry.LoadRecord(selection.SelectedID))
                {
                    this.Cursor = Cursors.Default;
                    document.BaseApplication.ShowError(inquiry.ErrorMessage);
                    return;
                }

                // Fills agendaPicker's id and display text from the agenda database for this
                // inquiry's Id, using two resource strings as query arguments. OpenInquiry repeats
                // the same call.
                agendaPicker.LoadFromDatabase(document.BaseApplication.SQLServer.AgendaConnection, StringResources.GetString(-1775827471), StringResources.GetString(-1775816740), inquiry.Id);

                // Both checks are needed. A company typed by hand has Guid.Empty as its id but
                // non-empty text, and this condition keeps it.
                if (companyPicker.SelectedId() == Guid.Empty && string.IsNullOrEmpty(companyPicker.DisplayText()))
                {
                    // A linked company is loaded as a full address record. Without one, the
                    // inquiry's free-text name, street, zip and city are copied in, with an empty
                    // id.
                    if (inquiry.Firma_ID != Guid.Empty)
                    {
                        using (AddressRecord address = new AddressRecord(document.BaseApplication))
                        {
                            // If the record loads but ApplyCustomerAddress returns false, the
                            // action stops before the contact is set and before
                            // UpdateControlStates. If LoadRecord itself returns false, the code
                            // falls through and still sets the contact.
                            if (address.LoadRecord(inquiry.Firma_ID) && !ApplyCustomerAddress(true, address, false))
                            {
                                this.Cursor = Cursors.Default;
                                return;
                            }
                        }
                    }
                    else
                    {
                        companyPicker.SetValue(Guid.Empty, inquiry.Firma_Nazev);
                        streetBox.Text = inquiry.Firma_Ulice;
                        textBoxAddressZip.Text = inquiry.Firma_PSC;
                        cityBox.Text = inquiry.Firma_Misto;
                    }
                    // Runs in both branches, setting the inquiry's contact id and full name.
                    contactPicker.SetValue(inquiry.FirmaKontakt_ID, inquiry.FirmaKontakt_JmenoPrijmeni);
                }
            }
        }
        this.Cursor = Cursors.Default;
        // Reached only on the full path, so enabled states reflect the new inquiry and customer.
        UpdateControlStates();
    }

    private void OnOpenInquiryClicked(object sender, EventArgs e)
    {
        OpenInquiry();
    }

    /// <summary>
    /// Opens the inquiry linked in agendaPicker for editing. After a confirmed edit, the picker is
    /// reloaded with the same query as SelectInquiry so edited data shows in the form.
    /// </summary>
    private void OpenInquiry()
    {
        CommercialDocument document = BaseObject as CommercialDocument;
        this.Cursor = Cursors.WaitCursor;
        using (InquiryRecord inquiry = new InquiryRecord(document.BaseApplication))
        {
            if (inquiry.Edit(agendaPicker.SelectedId()))
            {
                agendaPicker.LoadFromDatabase(document.BaseApplication.SQLServer.AgendaConnection, StringResources.GetString(-1775827471), StringResources.GetString(-1775816740), inquiry.Id);
            }
        }
        this.Cursor = Cursors.Default;
    }

    private void OnSelectPriceLevelClicked(object sender, EventArgs e)
    {
        SelectPriceLevel();
    }

    /// <summary>
    /// Lets the user pick one card and loads it into priceLevelPicker, then offers to reapply
    /// prices when items exist. Cancelling changes nothing and shows no prompt.
    /// </summary>
    private void SelectPriceLevel()
    {
        CommercialDocument document = BaseObject as CommercialDocument;
        using (CardSelectionObject selection = new CardSelectionObject(document.BaseApplication))
        {
            selection.AllowMultiselect = false;
            if (selection.SelectItem())
            {
                priceLevelPicker.LoadFromDatabase(document.BaseApplication.SQLServer.AgendaConnection, StringResources.GetString(-1775816736), StringResources.GetString(-1775816740), selection.SelectedID);
                ApplyPriceLevelIfItems(false);
            }
        }
    }

    private void OnOpenPriceLevelClicked(object sender, EventArgs e)
    {
        OpenPriceLevel();
    }

    /// <summary>
    /// IsReadOnly is set before Edit, so the level is only viewed here. The picker is still
    /// reloaded when Edit returns true.
    /// </summary>
    private void OpenPriceLevel()
    {
        CommercialDocument document = BaseObject as CommercialDocument;
        using (PriceLevel priceLevel = new PriceLevel(document.BaseApplication))
        {
            priceLevel.IsReadOnly = true;
            if (priceLevel.Edit(priceLevelPicker.SelectedId()))
            {
                priceLevelPicker.LoadFromDatabase(document.BaseApplication.SQLServer.AgendaConnection, StringResources.GetString(-1775816736), StringResources.GetString(-1775816740), priceLevel.Id);
            }
        }
    }

    /// <summary>
    /// When the checkbox is checked, the price level is taken from the chosen company's address
    /// record, or cleared if no company is chosen, and then offered for reapplying to items. When
    /// it is unchecked, the price level is left as it is and only control states are refreshed.
    /// </summary>
    private void OnUseCompanyPriceLevelChanged(object sender, EventArgs e)
    {
        // ImportDocuments sets isLoading while it refills the form, so changes made by code during
        // loading do not raise this prompt.
        if (isLoading)
        {
            return;
        }

        if (checkBoxPrintDetails.Checked)
        {
            if (companyPicker.SelectedId() == Guid.Empty)
            {
                // Without a company there is no company price level, so the picker is cleared to
                // an empty id and empty text.
                priceLevelPicker.SetValue(Guid.Empty, string.Empty);
            }
            else
            {
                CommercialDocument document = BaseObject as CommercialDocument;
                using (AddressRecord address = new AddressRecord(document.BaseApplication))
                {
                    if (!address.LoadRecord(companyPicker.SelectedId()))
                    {
                        document.BaseApplication.ShowError(string.Format(StringResources.GetString(-1776084110), address.ErrorMessage));
                        // The early return skips both the price application and
                        // UpdateControlStates.
                        return;
                    }
                    // The address's CenHladina_ID is loaded into priceLevelPicker with the same
                    // query that SelectPriceLevel uses.
                    priceLevelPicker.LoadFromDatabase(document.BaseApplication.SQLServer.AgendaConnection, StringResources.GetString(-1775816736), StringResources.GetString(-1775816740), address.CenHladina_ID);
                }
            }
            ApplyPriceLevelIfItems(false);
        }
        UpdateControlStates();
    }

    /// <summary>
    /// Returns silently on an empty list, which keeps CheckHasItems' empty-list message from
    /// appearing after each price level change. Otherwise it runs the apply step marked as
    /// following a price level change. That mode applies to all items and adds an explanation to
    /// the prompt. extendedNotice adds an extra resource text to that explanation.
    /// </summary>
    private void ApplyPriceLevelIfItems(bool extendedNotice)
    {
        if (!itemList.HasItems)
        {
            return;
        }
        ApplyPriceLevelToItems(true, extendedNotice);
    }

    private void OnPriceLevelValueChanged(object sender, EventArgs e)
    {
        ReapplyPriceLevel();
    }

    /// <summary>
    /// Unlike OnUseCompanyPriceLevelChanged, this path checks no isLoading flag before prompting.
    /// </summary>
    private void ReapplyPriceLevel()
    {
        ApplyPriceLevelIfItems(false);
    }

    private void OnToggleHomeCurrencyClicked(object sender, EventArgs e)
    {
        ToggleHomeCurrencyPreview();
    }

    /// <summary>
    /// Flips the binder's home-currency preview flag and refreshes its data, then copies the
    /// binder's flag to documentPresenter so both show the same mode. Calling it twice returns to
    /// the starting mode.
    /// </summary>
    private void ToggleHomeCurrencyPreview()
    {
        currentDocumentBinder.DomaciMenaPreview = !currentDocumentBinder.DomaciMenaPreview;
        currentDocumentBinder.RefreshData();
        documentPresenter.DomaciMenaPreview = currentDocumentBinder.DomaciMenaPreview;
    }

    private void OnActionsButtonClicked(object sender, EventArgs e)
    {
        ShowActionsMenu();
    }

    /// <summary>
    /// BuildActionsMenu returns true on every path, so the menu always opens, placed at x 0 and y
    /// equal to the button's Height, just under actionsButton.
    /// </summary>
    private void ShowActionsMenu()
    {
        if (!BuildActionsMenu())
        {
            return;
        }
        actionsMenu.Show(actionsButton, 0, actionsButton.Height);
    }

    /// <summary>
    /// Rebuilds the drop-down from scratch on each call from rows loaded for the document. It adds
    /// a bold steel-blue header whose text depends on whether any rows exist, a separator only when
    /// there are rows, and one clickable item per row.
    /// </summary>
    private bool BuildActionsMenu()
    {
        actionsMenu.Items.Clear();
        // The DataTable is disposed once the menu is built. The items keep only the formatted
        // strings and the value stored in Tag.
        using (DataTable rows = (BaseObject as CommercialDocument).LoadRelatedRows())
        {
            string headerText = rows.Rows.Count > 0 ? StringResources.GetString(-1776084022) : StringResources.GetString(-1776084191);
            ToolStripMenuItem item = new ToolStripMenuItem(headerText);
            item.Image = ImageResources.GetBitmapResource12();
            item.ForeColor = Color.SteelBlue;
            item.Font = new Font(item.Font, FontStyle.Bold);
            actionsMenu.Items.Add(item);

            if (rows.Rows.Count > 0)
            {
                actionsMenu.Items.Add(new ToolStripSeparator());
            }

            foreach (DataRow row in rows.Rows)
            {
                // Formats three columns of the row into a resource format string. Each value goes
                // through ToString, so a DBNull cell shows as empty text.
                item = new ToolStripMenuItem(string.Format(StringResources.GetString(-1776084082),
                    row[StringResources.GetString(-1775964961)].ToString(),
                    row[StringResources.GetString(-1775799406)].ToString(),
                    row[StringResources.GetString(-1775796994)].ToString()));
                // OnStateHistoryItemClicked unboxes this value with a (Guid) cast, so this column
                // must hold a Guid.
                item.Tag = row[StringResources.GetString(-1775816048)];
                item.Click += new EventHandler(OnStateHistoryItemClicked);
                actionsMenu.Items.Add(item);
            }
        }
        return true;
    }

    /// <summary>
    /// Opens the record whose id is in the clicked item's Tag, read-only, in a form that neither
    /// loads nor saves its window position.
    /// </summary>
    private void OnStateHistoryItemClicked(object sender, EventArgs e)
    {
        ToolStripItem item = sender as ToolStripItem;
        this.Cursor = Cursors.WaitCursor;
        using (ApplyStateForm stateForm = new ApplyStateForm((BaseObject as CommercialDocument).BaseApplication))
        {
            stateForm.DoNotLoadAndSaveWindowPosition = true;
            stateForm.IsReadOnly = true;
            stateForm.Edit((Guid)item.Tag);
        }
        this.Cursor = Cursors.Default;
    }

    private void OnApplyPriceLevelClicked(object sender, EventArgs e)
    {
        ApplyPriceLevelToItems(false, false);
    }

    /// <summary>
    /// Builds a confirmation text and, on Yes, sets the document's price level on the items through
    /// ApplyMassChange. Scope example: with 3 grid rows selected and afterPriceLevelChange false,
    /// only those 3 items change. With afterPriceLevelChange true, selectedOnly is forced to false,
    /// so every item changes whatever the selection.
    /// </summary>
    private void ApplyPriceLevelToItems(bool afterPriceLevelChange, bool extendedNotice)
    {
        if (!CheckHasItems())
        {
            return;
        }

        CommercialDocument document = BaseObject as CommercialDocument;
        bool selectedOnly = itemList.MainGrid.SelectedCount > 0;
        StringBuilder message = new StringBuilder();
        if (afterPriceLevelChange)
        {
            message.AppendLine(string.Format(StringResources.GetString(-1776084409), extendedNotice ? StringResources.GetString(-1776084268) : string.Empty));
            message.AppendLine();
        }
        message.AppendLine(StringResources.GetString(-1776083645));
        message.AppendLine();
        // The prompt names the level by the picker's display text, or uses a separate text when
        // the document has no level (Guid.Empty).
        if (document.CenHladina_ID == Guid.Empty)
        {
            message.AppendLine(StringResources.GetString(-1776083934));
        }
        else
        {
            message.AppendLine(string.Format(StringResources.GetString(-1776083115), priceLevelPicker.DisplayText()));
        }
        if (afterPriceLevelChange)
        {
            selectedOnly = false;
            message.AppendLine(StringResources.GetString(-1776083389));
        }
        else if (selectedOnly)
        {
            message.AppendLine(string.Format(StringResources.GetString(-1776090754), itemList.MainGrid.SelectedCount));
        }
        else
        {
            message.AppendLine(StringResources.GetString(-1776090631));
        }
        message.AppendLine();
        message.AppendLine(StringResources.GetString(-1776090908));

        // Any answer but Yes, including closing the box, cancels without touching items.
        if (document.BaseApplication.ShowMessage(message.ToString(), StringResources.GetString(-1775814564), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
        {
            return;
        }

        bool showProtocol = false;
        string protocolText = string.Empty;
        this.Cursor = Cursors.WaitCursor;
        // The document's CenHladina_ID is the change value. On failure the cursor is reset before
        // the error box appears. The protocol is shown only on success and only when the call sets
        // showProtocol.
        if (!itemList.ApplyMassChange(ObjRalsalioPopPolozkaMassChangesTypeEnum.NastaveniCenoveHladiny, document.CenHladina_ID, null, selectedOnly, out showProtocol, out protocolText, false))
        {
            this.Cursor = Cursors.Default;
            document.BaseApplication.ShowError(itemList.ErrorMessage);
            return;
        }
        this.Cursor = Cursors.Default;

        if (showProtocol)
        {
            using (ProtocolDialog protocol = new ProtocolDialog(document.BaseApplication))
            {
                protocol.EditProtocol(protocolText);
            }
        }
    }

    private void OnUpdatePriceListPricesClicked(object sender, EventArgs e)
    {
        UpdatePriceListPrices();
    }

    /// <summary>
    /// Follows the same confirm-then-mass-change flow as ApplyPriceLevelToItems, but with the
    /// price-list update type and no change value. The scope is the selected rows when any are
    /// selected, otherwise all items, and there is no forced all-items mode.
    /// </summary>
    private void UpdatePriceListPrices()
    {
        if (!CheckHasItems())
        {
            return;
        }

        CommercialDocument document = BaseObject as CommercialDocument;
        bool selectedOnly = itemList.MainGrid.SelectedCount > 0;
        StringBuilder message = new StringBuilder(StringResources.GetString(-1776090949));
        message.AppendLine();
        message.AppendLine();
        message.AppendLine(StringResources.GetString(-1776090190));
        message.AppendLine(StringResources.GetString(-1776090547));
        message.AppendLine(StringResources.GetString(-1776089782));
        if (selectedOnly)
        {
            message.AppendLine(string.Format(StringResources.GetString(-1776090754), itemList.MainGrid.SelectedCount));
        }
        else
        {
            message.AppendLine(StringResources.GetString(-1776090631));
        }
        message.AppendLine();
        message.AppendLine(StringResources.GetString(-1776090908));

        if (document.BaseApplication.ShowMessage(message.ToString(), StringResources.GetString(-1775814564), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
        {
            return;
        }

        bool showProtocol = false;
        string protocolText = string.Empty;
        this.Cursor = Cursors.WaitCursor;
        if (!itemList.ApplyMassChange(ObjRalsalioPopPolozkaMassChangesTypeEnum.AktualizaceCenikovychCen, null, null, selectedOnly, out showProtocol, out protocolText, false))
        {
            this.Cursor = Cursors.Default;
            document.BaseApplication.ShowError(itemList.ErrorMessage);
            return;
        }
        this.Cursor = Cursors.Default;

        if (showProtocol)
        {
            using (ProtocolDialog protocol = new ProtocolDialog(document.BaseApplication))
            {
                protocol.EditProtocol(protocolText);
            }
        }
    }

    private void OnChangeVatRateClicked(object sender, EventArgs e)
    {
        ChangeVatRate();
    }

    /// <summary>
    /// Blocks the change on an empty list and leaves the rest to RunMassChange. ChangeOtherData
    /// does the same with a different change type.
    /// </summary>
    private void ChangeVatRate()
    {
        if (!CheckHasItems())
        {
            return;
        }
        RunMassChange(ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaSazbyDPH);
    }

    private void OnChangeOtherDataClicked(object sender, EventArgs e)
    {
        ChangeOtherData();
    }

    private void ChangeOtherData()
    {
        if (!CheckHasItems())
        {
            return;
        }
        RunMassChange(ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaJinychUdaju);
    }

    private void OnAddressReportClicked(object sender, EventArgs e)
    {
        PrintAddresses();
    }

    /// <summary>
    /// Collects the company and secondary partner address ids, skipping empty ids and a partner
    /// equal to the company, so the report gets 0, 1 or 2 distinct ids. Example: company A with
    /// partner A gives [A]; an empty company with partner B gives [B]. With no ids, only a message
    /// is shown.
    /// </summary>
    private void PrintAddresses()
    {
        CommercialDocument document = BaseObject as CommercialDocument;
        this.Cursor = Cursors.WaitCursor;
        List<Guid> addressIds = new List<Guid>();
        if (companyPicker.SelectedId() != Guid.Empty)
        {
            addressIds.Add(companyPicker.SelectedId());
        }
        if (secondaryPartnerEditor.SelectedId() != Guid.Empty && secondaryPartnerEditor.SelectedId() != companyPicker.SelectedId())
        {
            addressIds.Add(secondaryPartnerEditor.SelectedId());
        }

        if (addressIds.Count == 0)
        {
            document.BaseApplication.ShowMessage(StringResources.GetString(-1776090003));
        }
        else
        {
            // The report receives the address ids, the document's Id and Guid.Empty, is run
            // through SaveAsInnerObject and is disposed at the end of the block.
            using (DocumentAddressReport report = new DocumentAddressReport(document.BaseApplication, addressIds, document.Id, Guid.Empty))
            {
                report.SaveAsInnerObject();
            }
        }
        this.Cursor = Cursors.Default;
    }

    private void OnCopyFromDocumentClicked(object sender, EventArgs e)
    {
        CopyFromDocument();
    }

    /// <summary>
    /// Picks a source record with a list that depends on the document type. Other types, or a
    /// cancelled list, leave sourceId empty and nothing happens.
    /// </summary>
    private void CopyFromDocument()
    {
        CommercialDocument document = BaseObject as CommercialDocument;
        Guid sourceId = Guid.Empty;
        switch (document.TypDokladu)
        {
            case ObjRalsalioPopDokladTypeEnum.Poptavka:
                using (ContactListObject list = new ContactListObject(document.BaseApplication))
                {
                    if (list.ShowFilter2())
                    {
                        sourceId = list.SelectedID;
                    }
                }
                break;
            case ObjRalsalioPopDokladTypeEnum.Nabidka:
                using (AgendaListObject list = new AgendaListObject(document.BaseApplication))
                {
                    if (list.OpenFilterDialog())
                    {
                        sourceId = list.SelectedID;
                    }
                }
                break;
            case ObjRalsalioPopDokladTypeEnum.Objednavka:
                using (DocumentListView list = new DocumentListView(document.BaseApplication))
                {
                    if (list.EditWithoutOwner())
                    {
                        sourceId = list.SelectedID;
                    }
                }
                break;
        }

        if (sourceId != Guid.Empty)
        {
            this.Cursor = Cursors.WaitCursor;
            // Form values are copied into the document first. Otherwise unsaved edits would be
            // overwritten when LoadDocumentFields reloads the fields from the document.
            CopyFormToDocument();
            if (document.ApplyTemplate(sourceId))
            {
                LoadDocumentFields();
                RefreshTotals(true);
                WasChangeInComponent = true;
            }
            else
            {
                // On failure the document's ErrorMessage is shown and the form is not reloaded.
                // The values copied in just before remain in the document.
                document.BaseApplication.ShowError(document.ErrorMessage);
            }
            this.Cursor = Cursors.Default;
        }
    }

    private void OnExtendedCardClicked(object sender, EventArgs e)
    {
        SwitchToExtendedCard();
    }

    /// <summary>
    /// Turns the extended card on for this document and updates the layout. It stores the flag as
    /// an agenda-level user setting and hides MenuItemOpenDetail. Nothing here switches back to the
    /// short card.
    /// </summary>
    private void SwitchToExtendedCard()
    {
        CommercialDocument document = BaseObject as CommercialDocument;
        document.RozsirenaKartaDokladu = true;
        UpdateExtendedCardVisibility();
        document.BaseApplication.UserSettings.SaveUserSetting(StringResources.GetString(-1775813685), StringResources.GetString(-1776080376), document.RozsirenaKartaDokladu, DBObjectLocationEnum.Agenda);
        MenuItemOpenDetail.Visible = false;
    }

    private void OnImportInquiryClicked(object sender, EventArgs e)
    {
        ImportInquiry();
    }

    private void ImportInquiry()
    {
        ImportWithLink(ObjRalsalioPopDokladTypeEnum.Poptavka);
    }

    private void OnImportOfferClicked(object sender, EventArgs e)
    {
        ImportOffer();
    }

    private void ImportOffer()
    {
        ImportWithLink(ObjRalsalioPopDokladTypeEnum.Nabidka);
    }

    /// <summary>
    /// Linked import (ImportBezVazby false) from the given source type. The import object is
    /// created and disposed here, and ImportDocuments does the rest.
    /// </summary>
    private void ImportWithLink(ObjRalsalioPopDokladTypeEnum documentType)
    {
        using (AgendaImportObject2 import = new AgendaImportObject2((BaseObject as CommercialDocument).BaseApplication))
        {
            import.ImportBezVazby = false;
            ImportDocuments(documentType, import);
        }
    }

    private void OnImportPriceListClicked(object sender, EventArgs e)
    {
        ImportPriceList();
    }

    /// <summary>
    /// Runs the price list import against itemList. A protocol with the import log is shown only
    /// when ProcessAsInnerObject succeeds and ImportResult is non-zero.
    /// </summary>
    private void ImportPriceList()
    {
        CommercialDocument document = BaseObject as CommercialDocument;
        this.Cursor = Cursors.WaitCursor;
        using (PriceListImport import = new PriceListImport(document.BaseApplication, itemList))
        {
            if (import.ProcessAsInnerObject() && import.ImportResult != 0)
            {
                using (ProtocolDialog protocol = new ProtocolDialog(document.BaseApplication))
                {
                    protocol.OtherOKButtonCaption = StringResources.GetString(-1775883004);
                    protocol.EditProtocol(import.GetImportLog());
                }
            }
        }
        this.Cursor = Cursors.Default;
    }

    private void OnImportWithoutLinkClicked(object sender, EventArgs e)
    {
        ImportWithoutLink();
    }

    /// <summary>
    /// An unlinked import uses the current document's own type as the source type. A type outside
    /// the three cases keeps default(ObjRalsalioPopDokladTypeEnum), the enum's zero value.
    /// </summary>
    private void ImportWithoutLink()
    {
        CommercialDocument document = BaseObject as CommercialDocument;
        using (AgendaImportObject2 import = new AgendaImportObject2(document.BaseApplication))
        {
            import.ImportBezVazby = true;
            ObjRalsalioPopDokladTypeEnum documentType = default(ObjRalsalioPopDokladTypeEnum);
            switch (document.TypDokladu)
            {
                case ObjRalsalioPopDokladTypeEnum.Poptavka:
                    documentType = ObjRalsalioPopDokladTypeEnum.Poptavka;
                    break;
                case ObjRalsalioPopDokladTypeEnum.Nabidka:
                    documentType = ObjRalsalioPopDokladTypeEnum.Nabidka;
                    break;
                case ObjRalsalioPopDokladTypeEnum.Objednavka:
                    documentType = ObjRalsalioPopDokladTypeEnum.Objednavka;
                    break;
            }
            ImportDocuments(documentType, import);
        }
    }

    /// <summary>
    /// Lets the user pick source documents of the given type, then imports each one into this
    /// document in turn and refreshes the form after each. For linked imports, each list gets an
    /// extra pre-filter built from the database minimum date in SQL date format. Unlinked imports
    /// open the lists without that filter.
    /// </summary>
    private void ImportDocuments(ObjRalsalioPopDokladTypeEnum documentType, AgendaImportObject2 import)
    {
        CommercialDocument document = BaseObject as CommercialDocument;
        this.Cursor = Cursors.WaitCursor;
        List<Guid> selectedIds = new List<Guid>();
        // The OK caption of the selection list depends on whether the import is linked or
        // unlinked.
        string okCaption = import.ImportBezVazby ? StringResources.GetString(-1776020335) : StringResources.GetString(-1776089970);

        switch (documentType)
        {
            case ObjRalsalioPopDokladTypeEnum.Poptavka:
                using (AgendaList2 list = new AgendaList2(document.BaseApplication))
                {
                    list.OtherOKButtonCaption = okCaption;
                    if (!import.ImportBezVazby)
                    {
                        list.PreFilterExpressionList.Add(string.Format(StringResources.GetString(-1775964660), SettingsContainer.DatabaseSettings.MinDate.ToString(SettingsContainer.DatabaseSettings.GetSqlDateFormat())));
                    }
                    // Cancelling any selection dialog resets the cursor and returns before
                    // anything is imported.
                    if (!list.ShowFilter3())
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    selectedIds = list.SelectedIDs.ToList();
                }
                break;
            case ObjRalsalioPopDokladTypeEnum.Nabidka:
                using (AgendaListModule3 list = new AgendaListModule3(document.BaseApplication))
                {
                    list.OtherOKButtonCaption = okCaption;
                    if (!import.ImportBezVazby)
                    {
                        list.PreFilterExpressionList.Add(string.Format(StringResources.GetString(-1775964660), SettingsContainer.DatabaseSettings.MinDate.ToString(SettingsContainer.DatabaseSettings.GetSqlDateFormat())));
                    }
                    if (!list.ShowSelectionDialog())
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    selectedIds = list.SelectedIDs.ToList();
                }
                break;
            case ObjRalsalioPopDokladTypeEnum.Objednavka:
                using (OrderSelector list = new OrderSelector(document.BaseApplication))
                {
                    list.OtherOKButtonCaption = okCaption;
                    if (!import.ImportBezVazby)
                    {
                        list.PreFilterExpressionList.Add(string.Format(StringResources.GetString(-1775964660), SettingsContainer.DatabaseSettings.MinDate.ToString(SettingsContainer.DatabaseSettings.GetSqlDateFormat())));
                    }
                    if (!list.ShowSelection())
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    selectedIds = list.SelectedIDs.ToList();
                }
                break;
        }

        // For unlinked imports, three options are read from user settings with defaults true,
        // false and false before ImportFromCurrent runs. They are saved back only when it returns
        // true. On false the import stops and the stored settings stay unchanged.
        if (import.ImportBezVazby)
        {
            import.ImportovatPolozky = document.BaseApplication.UserSettings.LoadSetting(ObjectNameForUserSettings, StringResources.GetString(-1776089221), true, DBObjectLocationEnum.Agenda);
            import.ImportovatTextPred = document.BaseApplication.UserSettings.LoadSetting(ObjectNameForUserSettings, StringResources.GetString(-1776089278), false, DBObjectLocationEnum.Agenda);
            import.ImportovatTextZa = document.BaseApplication.UserSettings.LoadSetting(ObjectNameForUserSettings, StringResources.GetString(-1776089302), false, DBObjectLocationEnum.Agenda);
            if (!import.ImportFromCurrent())
            {
                this.Cursor = Cursors.Default;
                return;
            }
            document.BaseApplication.UserSettings.SaveSetting(ObjectNameForUserSettings, StringResources.GetString(-1776089221), import.ImportovatPolozky, DBObjectLocationEnum.Agenda);
            document.BaseApplication.UserSettings.SaveSetting(ObjectNameForUserSettings, StringResources.GetString(-1776089278), import.ImportovatTextPred, DBObjectLocationEnum.Agenda);
            document.BaseApplication.UserSettings.SaveSetting(ObjectNameForUserSettings, StringResources.GetString(-1776089302), import.ImportovatTextZa, DBObjectLocationEnum.Agenda);
        }

        // Form values go into the document before the imports, so the reload after each import
        // does not lose unsaved edits.
        CopyFormToDocument();
        itemList.ListIds(document.Polozky);

        foreach (Guid sourceId in selectedIds)
        {
            // Each import gets itemList.MaxPosition() at that moment. Because the list is reloaded
            // after each successful import, the value read for the next source includes items
            // already added. A failed source shows its error and the loop moves on to the next
            // one.
            if (!document.ImportDocument(sourceId, documentType, itemList.MaxPosition(), import))
            {
                document.BaseApplication.ShowError(document.ErrorMessage);
                continue;
            }

            // isLoading stays set while fields and tables are refilled, so guarded handlers such
            // as OnUseCompanyPriceLevelChanged do not react. It is cleared before totals and
            // control states are refreshed.
            isLoading = true;
            LoadDocumentFields();
            itemList.InnerObject = document.Polozky.ToArray();
            itemList.LoadTable();
            infoLinks.InnerObject = document.InformacniVazby.ToArray();
            infoLinks.LoadTable();
            // When the current company is not a VAT payer, the imported items get VAT rate 0
            // through a mass change over all items, followed by SetPricesWithoutVat. An error
            // there is shown, but the import still continues.
            if (!document.BaseApplication.CurrentFirma.PlatceDPH)
            {
                bool showProtocol = false;
                string protocolText = string.Empty;
                if (!itemList.ApplyMassChange(ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaSazbyDPH, 0m, null, false, out showProtocol, out protocolText, true))
                {
                    document.BaseApplication.ShowError(itemList.ErrorMessage);
                }
                itemList.SetPricesWithoutVat();
            }
            isLoading = false;
            RefreshTotals(true);
            UpdateControlStates();
            WasChangeInComponent = true;
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Counts rows in the item table and, unlike the silent HasItems check in
    /// ApplyPriceLevelIfItems, tells the user when the list is empty. Callers stop when it returns
    /// false.
    /// </summary>
    private bool CheckHasItems()
    {
        if (itemList.InnerObjectDataTable.Rows.Count < 1)
        {
            (BaseObject as CommercialDocument).BaseApplication.ShowMessage(StringResources.GetString(-1776089100));
            return false;
        }
        return true;
    }

    private void OnCreateFinalPriceClicked(object sender, EventArgs e)
    {
        CreateFinalPrice();
    }
}
