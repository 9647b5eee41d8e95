using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

internal sealed class OrderDetailForm : BaseEditForm
{
    public OrderDetailForm()
    {
        InitializeComponent();
    }

    protected override void LoadFromObject()
    {
        base.LoadFromObject();
        InquiryRecord order = BaseObject as InquiryRecord;
        bool useCustomFormatStyle = order.BaseApplication.CurrentGlobalniNastaveni.ZakazkaUseCustomFormatStyle;
        SaveButton.Text = StringResources.hic(-1776105020);
        HelpToolButton.Visible = true;
        HelpToolButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
        if (useCustomFormatStyle)
        {
            styleLegendPanel.Configure(order.BaseApplication, valdatra.ProgramModuleEnum.Zakazky, this.FontHeight, true);
            styleLegendPanel.InitializeLabels();
            summaryLayout.SetRowSpan(styleLegendPanel, 3);
        }
        styleLegendPanel.Visible = useCustomFormatStyle;
        CustomFormatLabel.Visible = useCustomFormatStyle;
        HelpLinkLabel.Visible = !useCustomFormatStyle;
        abbreviationPicker.ClearButton.Visible = false;
        abbreviationPicker.DisplayBox.CharacterCasing = CharacterCasing.Upper;
        abbreviationPicker.SetValue(order.ZkratkaRada_ID, order.Zkratka);
        abbreviationPicker.Tag = order.ZkratkaRada_Cislo;
        nameBox.Text = order.Nazev;
        plannedStartDateEdit.DateValue = order.DatumPlanZahajeni;
        startDateEdit.DateValue = order.DatumZahajeni;
        plannedHandoverDateEdit.DateValue = order.DatumPlanPredani;
        handoverDateEdit.DateValue = order.DatumPredani;
        closedCheckBox.Checked = order.Uzavrena;
        companyPicker.SetValue(order.Firma_ID, order.Firma_Nazev);
        contactPicker.SetValue(order.FirmaKontakt_ID, order.FirmaKontakt_JmenoPrijmeni);
        streetBox.Text = order.Firma_Ulice;
        postalCodeBox.Text = order.Firma_PSC;
        cityBox.Text = order.Firma_Misto;
        countryBox.Text = order.Firma_Stat;
        companyIdBox.SetPath(order.Firma_ICO);
        companyIdBox.browseButton.Visible = false;
        taxIdBox.Text = order.Firma_DIC;
        functionBox.Text = order.FirmaKontakt_Funkce;
        phoneBox.Text = order.FirmaKontakt_Telefon;
        emailBox.SetPath(order.FirmaKontakt_Email);
        inquiryDateEdit.DateValue = order.DatumPoptavky;
        autoInquiryDateCheckBox.Checked = order.AutoDatumPoptavky;
        processByDateEdit.DateValue = order.DatumZpracovatDo;
        offerDateEdit.DateValue = order.DatumNabidky;
        autoOfferDateCheckBox.Checked = order.AutoDatumNabidky;
        orderDateEdit.DateValue = order.DatumObjednavky;
        autoOrderDateCheckBox.Checked = order.AutoDatumObjednavky;
        assignedPersonBox.Text = order.OsobaPoverena;
        responsiblePersonBox.Text = order.OsobaOdpovedna;
        lastCheckDateEdit.DateValue = order.DatumPoslOvereniStavu;

        relatedDocumentsTabPage = new TabPage(StringResources.hic(-1776105053));
        relatedDocumentsTabPage.ImageIndex = 0;
        detailTabControl.TabPages.Add(relatedDocumentsTabPage);

        itemsTabPage = new TabPage(StringResources.hic(-1776105077));
        itemsTabPage.ImageIndex = 0;
        detailTabControl.TabPages.Add(itemsTabPage);
        itemListGrid = new ItemListGrid(order.BaseApplication, order.Polozky.ToArray(), order.PolozkaObjectName, order.ObjectLocation, order.Id);
        itemListGrid.LoadTable();
        itemListGrid.ShowSelectionDialog(itemsTabPage);
        itemListGrid.AddChangedHandler(new EventHandler(OnItemsChanged));
        itemListGrid.AddChangedHandler2(new EventHandler(OnItemsRecalculationRequested));
        ComponentPages.Add(StringResources.hic(-1776105361), 0);

        attachmentsTabPage = new TabPage(StringResources.hic(-1775816795));
        attachmentsTabPage.ImageIndex = 0;
        detailTabControl.TabPages.Add(attachmentsTabPage);
        attachmentsEditor = new ParentLinkedListEditor(order.BaseApplication, order.PripojeneDokumenty.ToArray(), order.Id, StringResources.hic(-1775817098), order.ObjectLocation);
        attachmentsEditor.LoadTable();
        attachmentsEditor.ShowListEditor(attachmentsTabPage);
        attachmentsEditor.AddChangedHandler(new EventHandler(OnAttachmentsChanged));
        ComponentPages.Add(StringResources.hic(-1775817106), 0);

        ratingBox.SetValue(order.Hodnoceni);
        switch (order.BaseApplication.CurrentGlobalniNastaveni.ZakazkaZiskVypocetTyp)
        {
            case valdatra.ZakazkaZiskCalculateTypeEnum.Nabidky:
                ProfitBasisLabel.Text = StringResources.hic(-1776105396);
                break;
            case valdatra.ZakazkaZiskCalculateTypeEnum.Objednavky:
                ProfitBasisLabel.Text = StringResources.hic(-1776104478);
                break;
            case valdatra.ZakazkaZiskCalculateTypeEnum.Manualne:
                ProfitBasisLabel.Text = StringResources.hic(-1776104091);
                break;
        }
        profitSummaryPanel.SetApplication(order.BaseApplication);
        profitSummaryPanel.Naklady = order.Naklady_DM;
        profitSummaryPanel.Vynosy = order.Vynosy_DM;
        profitSummaryPanel.Zisk = order.Zisk_DM;
        profitSummaryPanel.RefreshSummary();

        notesTabPage = new TabPage(StringResources.hic(-1775821716));
        notesTabControl.TabPages.Add(notesTabPage);
        notesEditor = new TextLoaderControl();
        notesEditor.Dock = DockStyle.Fill;
        notesEditor.Name = StringResources.hic(-1776061344);
        notesEditor.SetToolbarHidden(true);
        notesTabPage.Controls.Add(notesEditor);
        notesEditor.AssignApplication(order.BaseApplication);
        notesEditor.outputBox.Text = order.Poznamka;

        commentTabPage = new TabPage(StringResources.hic(-1775824890));
        notesTabControl.TabPages.Add(commentTabPage);
        commentEditor = new TextLoaderControl();
        commentEditor.Dock = DockStyle.Fill;
        commentEditor.Name = StringResources.hic(-1775824655);
        commentEditor.SetLoadHidden(true);
        commentEditor.SetAppendHidden(true);
        commentTabPage.Controls.Add(commentEditor);
        commentEditor.AssignApplication(order.BaseApplication);
        commentEditor.outputBox.Text = order.KomentarText;

        abbreviationPicker.Enabled = order.CardActionWithForm != valdatra.CardActionWithFormEnum.Edit;
        customFieldsPanel.LoadApplicationSettings(order.BaseApplication);
        customFieldsPanel.UzivPoleValue[0] = order.UzivPole1;
        customFieldsPanel.UzivPoleValue[1] = order.UzivPole2;
        customFieldsPanel.UzivPoleValue[2] = order.UzivPole3;
        customFieldsPanel.UzivPoleValue[3] = order.UzivPole4;
        customFieldsPanel.UzivPoleValue[4] = order.UzivPole5;
        customFieldsPanel.UzivPoleValue[5] = order.UzivPole6;
        customFieldsPanel.UzivPoleValue[6] = order.UzivPole7;
        customFieldsPanel.UzivPoleValue[7] = order.UzivPole8;
        customFieldsPanel.UzivPoleValue[8] = order.UzivPole9;
        customFieldsPanel.UzivPoleValue[9] = order.UzivPole10;
        customFieldsPanel.BuildFieldRows(valdatra.UzivatelskePoleEntityTypeEnum.Zakazka, 150);
        customFieldsPanel.AddChangeHandler(new EventHandler(OnCustomFieldsChanged));
        RefreshProfit(false);
        try
        {
            nameBox.Select();
        }
        catch
        {
        }
        this.RegisterControls(this.Controls);
    }

    protected override bool SaveToObject()
    {
        if (!base.SaveToObject())
        {
            return false;
        }
        InquiryRecord order = BaseObject as InquiryRecord;
        order.Zkratka = abbreviationPicker.DisplayText();
        order.ZkratkaRada_ID = abbreviationPicker.SelectedId();
        order.ZkratkaRada_Cislo = (int)abbreviationPicker.Tag;
        order.Nazev = nameBox.Text;
        order.DatumPlanZahajeni = plannedStartDateEdit.DateValue.Date;
        order.DatumZahajeni = startDateEdit.DateValue.Date;
        order.DatumPlanPredani = plannedHandoverDateEdit.DateValue.Date;
        order.DatumPredani = handoverDateEdit.DateValue.Date;
        order.Hodnoceni = (int)ratingBox.GetValue();
        order.Uzavrena = closedCheckBox.Checked;
        order.Poznamka = notesEditor.outputBox.Text;
        order.KomentarText = commentEditor.outputBox.Text;
        order.Firma_Nazev = companyPicker.DisplayText();
        order.Firma_ID = companyPicker.SelectedId();
        order.Firma_Ulice = streetBox.Text;
        order.Firma_PSC = postalCodeBox.Text;
        order.Firma_Misto = cityBox.Text;
        order.Firma_Stat = countryBox.Text;
        order.Firma_ICO = companyIdBox.GetPath();
        order.Firma_DIC = taxIdBox.Text;
        order.FirmaKontakt_JmenoPrijmeni = contactPicker.DisplayText();
        order.FirmaKontakt_ID = contactPicker.SelectedId();
        order.FirmaKontakt_Funkce = functionBox.Text;
        order.FirmaKontakt_Telefon = phoneBox.Text;
        order.FirmaKontakt_Email = emailBox.GetPath();
        order.DatumPoptavky = inquiryDateEdit.DateValue.Date;
        order.AutoDatumPoptavky = autoInquiryDateCheckBox.Checked;
        order.DatumZpracovatDo = processByDateEdit.DateValue.Date;
        order.DatumNabidky = offerDateEdit.DateValue.Date;
        order.AutoDatumNabidky = autoOfferDateCheckBox.Checked;
        order.DatumObjednavky = orderDateEdit.DateValue.Date;
        order.AutoDatumObjednavky = autoOrderDateCheckBox.Checked;
        order.OsobaPoverena = assignedPersonBox.Text;
        order.OsobaOdpovedna = responsiblePersonBox.Text;
        order.DatumPoslOvereniStavu = lastCheckDateEdit.DateValue.Date;
        customFieldsPanel.SaveFieldValues();
        order.UzivPole1 = customFieldsPanel.UzivPoleValue[0];
        order.UzivPole2 = customFieldsPanel.UzivPoleValue[1];
        order.UzivPole3 = customFieldsPanel.UzivPoleValue[2];
        order.UzivPole4 = customFieldsPanel.UzivPoleValue[3];
        order.UzivPole5 = customFieldsPanel.UzivPoleValue[4];
        order.UzivPole6 = customFieldsPanel.UzivPoleValue[5];
        order.UzivPole7 = customFieldsPanel.UzivPoleValue[6];
        order.UzivPole8 = customFieldsPanel.UzivPoleValue[7];
        order.UzivPole9 = customFieldsPanel.UzivPoleValue[8];
        order.UzivPole10 = customFieldsPanel.UzivPoleValue[9];
        if (!itemListGrid.ListIds(order.Polozky))
        {
            order.BaseApplication.ShowErrorMessage(string.Format(StringResources.hic(-1776085476), itemListGrid.ErrorMessage));
            return false;
        }
        if (!attachmentsEditor.ListIds(order.PripojeneDokumenty))
        {
            order.BaseApplication.ShowErrorMessage(string.Format(StringResources.hic(-1775824714), attachmentsEditor.ErrorMessage));
            return false;
        }
        if (!order.Save())
        {
            order.BaseApplication.ShowErrorMessage(string.Format(StringResources.hic(-1775824133), order.ErrorMessage));
            return false;
        }
        return true;
    }

    protected override void ShowHelp()
    {
        base.ShowHelp();
        Help.ShowHelp(this, (BaseObject as InquiryRecord).BaseApplication.ProgramHelpFile, StringResources.hic(-1776104408));
    }

    private void RefreshProfit(bool recalculate)
    {
        InquiryRecord order = BaseObject as InquiryRecord;
        if (recalculate)
        {
            if (!itemListGrid.ListIds(order.Polozky))
            {
                order.BaseApplication.ShowErrorMessage(itemListGrid.ErrorMessage);
                return;
            }
            order.Recalculate();
        }
        profitSummaryPanel.Naklady = order.Naklady_DM;
        profitSummaryPanel.Vynosy = order.Vynosy_DM;
        profitSummaryPanel.Zisk = order.Zisk_DM;
        profitSummaryPanel.RefreshSummary();
    }

    private void OnItemsChanged(object sender, EventArgs e)
    {
        WasChangeInComponent = true;
    }

    private void OnItemsRecalculationRequested(object sender, EventArgs e)
    {
        RefreshProfit(true);
    }

    private void OnCustomFieldsChanged(object sender, EventArgs e)
    {
        WasChangeInComponent = true;
    }

    private void OnAttachmentsChanged(object sender, EventArgs e)
    {
        WasChangeInComponent = true;
    }

    protected override void HandleKeyDown(object sender, KeyEventArgs e)
    {
        if (notesEditor.outputBox.Focused && !e.Control && e.KeyCode == Keys.Return)
        {
            return;
        }
        if (commentEditor.outputBox.Focused && !e.Control && e.KeyCode == Keys.Return)
        {
            return;
        }
        base.HandleKeyDown(sender, e);
    }

    private void SelectNumberSeries()
    {
        InquiryRecord order = BaseObject as InquiryRecord;
        using (AgendaItemListModule module = new AgendaItemListModule(order.BaseApplication))
        {
            module.PreFilterExpressionList.Add(StringResources.hic(-1776104444));
            if (module.RunStandalone())
            {
                using (NumberSeries series = new NumberSeries(order.BaseApplication))
                {
                    if (series.LoadRecord(module.SelectedID))
                    {
                        if (!series.BuildFinalNumber())
                        {
                            order.BaseApplication.ShowErrorMessage(series.ErrorMessage);
                            return;
                        }
                        abbreviationPicker.SetValue(series.Id, series.FinalCiselnaRada);
                        abbreviationPicker.Tag = series.Cislo;
                    }
                }
            }
        }
    }

    private void OnAbbreviationSelectionRequested(object sender, EventArgs e)
    {
        SelectNumberSeries();
    }

    private void OnFormClosed(object sender, FormClosedEventArgs e)
    {
        itemListGrid.CloseSelectionDialog();
    }

    private void LoadRelatedDocuments()
    {
        InquiryRecord order = BaseObject as InquiryRecord;
        this.Cursor = Cursors.WaitCursor;
        Application.DoEvents();
        relatedDocumentsEditor = new RelatedDocumentsEditor(order.BaseApplication, order.Id, valdatra.ProgramModuleEnum.Zakazky);
        relatedDocumentsEditor.LoadTable();
        relatedDocumentsEditor.ShowEditDialog(relatedDocumentsTabPage);
        if (!ComponentPages.ContainsKey(StringResources.hic(-1775822945)))
        {
            ComponentPages.Add(StringResources.hic(-1775822945), 0);
        }
        this.Cursor = Cursors.Default;
    }

    private void OnCompanySelectionRequested(object sender, EventArgs e)
    {
        SelectCompany();
    }

    private void SelectCompany()
    {
        InquiryRecord order = BaseObject as InquiryRecord;
        this.Cursor = Cursors.WaitCursor;
        using (AddressListModule module = new AddressListModule(order.BaseApplication))
        {
            module.OtherOKButtonCaption = StringResources.hic(-1776104223);
            module.OtherCancelButtonCaption = StringResources.hic(-1775792110);
            module.AllowMultiselect = false;
            if (!module.OpenEditDialog())
            {
                this.Cursor = Cursors.Default;
                return;
            }
            using (AddressRecord address = new AddressRecord(order.BaseApplication))
            {
                if (!address.LoadRecord(module.SelectedID))
                {
                    this.Cursor = Cursors.Default;
                    order.BaseApplication.ShowErrorMessage(address.ErrorMessage);
                    return;
                }
                if (!ApplyCompany(address, true))
                {
                    this.Cursor = Cursors.Default;
                    return;
                }
            }
        }
        this.Cursor = Cursors.Default;
    }

    private bool ApplyCompany(AddressRecord address, bool withPrimaryContact)
    {
        string contactName = string.Empty;
        string contactFunction = string.Empty;
        string contactPhone = string.Empty;
        string contactEmail = string.Empty;
        Guid contactId = Guid.Empty;
        if (withPrimaryContact)
        {
            foreach (ContactPerson contact in address.Kontakty)
            {
                if (contact.PrimKontakt)
                {
                    contactName = contact.FullName();
                    contactId = contact.Id;
                    contactFunction = contact.Funkce;
                    contactPhone = contact.Telefon;
                    contactEmail = contact.Email;
                    break;
                }
            }
        }
        companyPicker.SetValue(address.Id, address.Nazev);
        streetBox.Text = address.Ulice;
        postalCodeBox.Text = address.PostalCode;
        cityBox.Text = address.Misto;
        countryBox.Text = address.Stat;
        companyIdBox.SetPath(address.ICO);
        taxIdBox.Text = address.TaxId;
        if (withPrimaryContact && string.IsNullOrEmpty(contactPicker.DisplayText().Trim()))
        {
            contactPicker.SetValue(contactId, contactName);
            functionBox.Text = contactFunction;
            phoneBox.Text = contactPhone;
            emailBox.SetPath(contactEmail);
        }
        this.Cursor = Cursors.Default;
        UpdateControlStates();
        if (!string.IsNullOrEmpty(address.Zprava))
        {
            (BaseObject as InquiryRecord).BaseApplication.ShowMessage(string.Format(StringResources.hic(-1775987911), address.Nazev, address.Zprava));
        }
        return true;
    }

    private void OnCompanyValueCleared(object sender, EventArgs e)
    {
        ClearCompany();
    }

    private void ClearCompany()
    {
        ClearCompanyFields();
    }

    private void ClearCompanyFields()
    {
        companyPicker.ClearValue();
        streetBox.Text = string.Empty;
        postalCodeBox.Text = string.Empty;
        cityBox.Text = string.Empty;
        countryBox.Text = string.Empty;
        companyIdBox.SetPath(string.Empty);
        taxIdBox.Text = string.Empty;
        if (contactPicker.HasValue())
        {
            contactPicker.ClearValue();
            functionBox.Text = string.Empty;
            phoneBox.Text = string.Empty;
            emailBox.SetPath(string.Empty);
        }
        UpdateControlStates();
    }

    private void OnCompanyDetailRequested(object sender, EventArgs e)
    {
        OpenCompanyDetail();
    }

    private void OpenCompanyDetail()
    {
        ShowCompany(companyPicker.SelectedId());
    }

    private void ShowCompany(Guid companyId)
    {
        this.Cursor = Cursors.WaitCursor;
        using (AddressRecord address = new AddressRecord((BaseObject as InquiryRecord).BaseApplication))
        {
            if (address.Edit(companyId))
            {
                ApplyCompany(address, false);
            }
        }
        this.Cursor = Cursors.Default;
    }

    protected override void UpdateControlStates()
    {
        InquiryRecord order = BaseObject as InquiryRecord;
        bool hasCompany = companyPicker.SelectedId() != Guid.Empty;
        streetBox.ReadOnly = hasCompany;
        postalCodeBox.ReadOnly = hasCompany;
        cityBox.ReadOnly = hasCompany;
        countryBox.ReadOnly = hasCompany;
        companyIdBox.SetReadOnly(hasCompany);
        taxIdBox.ReadOnly = hasCompany;
        contactPicker.BrowseButton.Enabled = hasCompany;
        bool hasContact = contactPicker.SelectedId() != Guid.Empty;
        functionBox.ReadOnly = hasContact;
        phoneBox.ReadOnly = hasContact;
        emailBox.pathTextBox.ReadOnly = hasContact;
        inquiryDateEdit.Enabled = !autoInquiryDateCheckBox.Checked;
        offerDateEdit.Enabled = !autoOfferDateCheckBox.Checked;
        orderDateEdit.Enabled = !autoOrderDateCheckBox.Checked;

        Color inactiveColor = Color.Gray;
        Color doneColor = Color.FromArgb(0, 145, 72);
        Color lateColor = Color.FromArgb(187, 0, 0);
        Color pendingColor = Color.SteelBlue;
        DateTime minDate = SettingsContainer.DatabaseSettings.MinDate;
        if (closedCheckBox.Checked)
        {
            closedCheckBox.BackColor = inactiveColor;
            closedCheckBox.ForeColor = Color.White;
            inquiryHeaderLabel.BackColor = inactiveColor;
            inquiryBadgeLabel.BackColor = inquiryHeaderLabel.BackColor;
            processingHeaderLabel.BackColor = inactiveColor;
            processingBadgeLabel.BackColor = processingHeaderLabel.BackColor;
            UpdateDeadlineStatus(Color.Black, doneColor, lateColor, inactiveColor);
            offerHeaderLabel.BackColor = inactiveColor;
            offerBadgeLabel.BackColor = offerHeaderLabel.BackColor;
            orderHeaderLabel.BackColor = inactiveColor;
            orderBadgeLabel.BackColor = orderHeaderLabel.BackColor;
            plannedHeaderLabel.BackColor = inactiveColor;
            plannedBadgeLabel.BackColor = plannedHeaderLabel.BackColor;
            actualHeaderLabel.BackColor = inactiveColor;
            actualBadgeLabel.BackColor = actualHeaderLabel.BackColor;
        }
        else
        {
            closedCheckBox.BackColor = Color.FromName(StringResources.hic(-1775769507));
            closedCheckBox.ForeColor = Color.FromName(StringResources.hic(-1775771141));
            inquiryHeaderLabel.BackColor = inquiryDateEdit.DateValue.Date == minDate ? inactiveColor : doneColor;
            inquiryBadgeLabel.BackColor = inquiryHeaderLabel.BackColor;
            if (processByDateEdit.DateValue.Date == minDate)
            {
                processingHeaderLabel.BackColor = inactiveColor;
            }
            else
            {
                processingHeaderLabel.BackColor = offerDateEdit.DateValue.Date == minDate ? lateColor : doneColor;
            }
            processingBadgeLabel.BackColor = processingHeaderLabel.BackColor;
            UpdateDeadlineStatus(Color.Black, doneColor, lateColor, inactiveColor);
            offerHeaderLabel.BackColor = offerDateEdit.DateValue.Date == minDate ? inactiveColor : doneColor;
            offerBadgeLabel.BackColor = offerHeaderLabel.BackColor;
            orderHeaderLabel.BackColor = orderDateEdit.DateValue.Date == minDate ? inactiveColor : doneColor;
            orderBadgeLabel.BackColor = orderHeaderLabel.BackColor;
            if (plannedStartDateEdit.DateValue.Date == minDate && plannedHandoverDateEdit.DateValue.Date == minDate)
            {
                plannedHeaderLabel.BackColor = inactiveColor;
            }
            else
            {
                plannedHeaderLabel.BackColor = doneColor;
            }
            plannedBadgeLabel.BackColor = plannedHeaderLabel.BackColor;
            if (startDateEdit.DateValue.Date == minDate && handoverDateEdit.DateValue.Date == minDate)
            {
                actualHeaderLabel.BackColor = inactiveColor;
            }
            else
            {
                actualHeaderLabel.BackColor = handoverDateEdit.DateValue.Date == minDate ? pendingColor : doneColor;
            }
            actualBadgeLabel.BackColor = actualHeaderLabel.BackColor;
        }

        Color ratingColor = Color.FromName(StringResources.hic(-1775769507));
        if (order.BaseApplication.CurrentGlobalniNastaveni.ZakazkaUseCustomFormatStyle)
        {
            ColumnStyleObject style = order.BaseApplication.CurrentGlobalniNastaveni.ZakazkaCustomFormatStyle.Find(new Predicate<ColumnStyleObject>(MatchesRating));
            if (style != null)
            {
                ratingColor = style.Color1;
            }
        }
        ratingPanel.BackColor = ratingColor;
    }

    private void UpdateDeadlineStatus(Color normalColor, Color doneColor, Color lateColor, Color closedColor)
    {
        DateTime minDate = SettingsContainer.DatabaseSettings.MinDate;
        deadlineStatusLabel.Text = string.Empty;
        deadlineStatusLabel.ForeColor = normalColor;
        if (processByDateEdit.DateValue.Date == minDate)
        {
            return;
        }
        if (offerDateEdit.DateValue.Date != minDate)
        {
            deadlineStatusLabel.Text = string.Format(StringResources.hic(-1776104266), offerDateEdit.DateValue.Date.ToShortDateString());
            deadlineStatusLabel.ForeColor = closedCheckBox.Checked ? closedColor : doneColor;
            return;
        }
        int daysLeft = (int)(processByDateEdit.DateValue.Date.ToOADate() - DateTime.Today.Date.ToOADate());
        if (daysLeft > 0)
        {
            deadlineStatusLabel.Text = string.Format(StringResources.hic(-1776104273), daysLeft);
            deadlineStatusLabel.ForeColor = closedCheckBox.Checked ? closedColor : normalColor;
            return;
        }
        if (daysLeft == 0)
        {
            deadlineStatusLabel.Text = StringResources.hic(-1776103604);
            deadlineStatusLabel.ForeColor = closedCheckBox.Checked ? closedColor : lateColor;
            return;
        }
        deadlineStatusLabel.Text = StringResources.hic(-1776103649);
        deadlineStatusLabel.ForeColor = closedCheckBox.Checked ? closedColor : lateColor;
    }

    private void OnContactSelectionRequested(object sender, EventArgs e)
    {
        SelectContact();
    }

    private void SelectContact()
    {
        this.Cursor = Cursors.WaitCursor;
        using (AgendaModule module = new AgendaModule((BaseObject as InquiryRecord).BaseApplication))
        {
            module.PreFilterExpressionList.Add(string.Format(StringResources.hic(-1775884279), companyPicker.SelectedId().ToString()));
            module.AllowMultiselect = false;
            if (module.ShowEditDialog())
            {
                ApplyContact(module.SelectedID);
            }
        }
        UpdateControlStates();
        this.Cursor = Cursors.Default;
    }

    private void ApplyContact(Guid contactId)
    {
        InquiryRecord order = BaseObject as InquiryRecord;
        using (ContactPerson contact = new ContactPerson(order.BaseApplication))
        {
            if (!contact.LoadRecord(contactId))
            {
                this.Cursor = Cursors.Default;
                order.BaseApplication.ShowErrorMessage(contact.ErrorMessage);
                return;
            }
            contactPicker.SetValue(contact.Id, contact.FullName());
            functionBox.Text = contact.Funkce;
            phoneBox.Text = contact.Telefon;
            emailBox.SetPath(contact.Email);
        }
    }

    private void OnContactValueCleared(object sender, EventArgs e)
    {
        ClearContact();
    }

    private void ClearContact()
    {
        ClearContactFields();
    }

    private void ClearContactFields()
    {
        contactPicker.ClearValue();
        functionBox.Text = string.Empty;
        phoneBox.Text = string.Empty;
        emailBox.SetPath(string.Empty);
        UpdateControlStates();
    }

    private void OnContactDetailRequested(object sender, EventArgs e)
    {
        OpenContactDetail();
    }

    private void OpenContactDetail()
    {
        OpenContact(contactPicker.SelectedId(), companyPicker.SelectedId());
    }

    private void OpenContact(Guid contactId, Guid companyId)
    {
        this.Cursor = Cursors.WaitCursor;
        using (AddressRecord address = new AddressRecord((BaseObject as InquiryRecord).BaseApplication))
        {
            address.SelfOpenKontaktMode = true;
            address.SelfOpenKontakt_ID = contactId;
            if (address.Edit(companyId))
            {
                ApplyContact(contactId);
            }
        }
        this.Cursor = Cursors.Default;
    }

    private void OnEmailBrowseRequested(object sender, EventArgs e)
    {
        SendEmail();
    }

    private void SendEmail()
    {
        if (string.IsNullOrEmpty(emailBox.GetPath().Trim()))
        {
            (BaseObject as InquiryRecord).BaseApplication.ShowMessage(StringResources.hic(-1775822856));
            emailBox.Select();
            return;
        }
        Process.Start(string.Format(StringResources.hic(-1775822887), emailBox.GetPath()));
    }

    private void OnAutoInquiryDateChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnAutoOfferDateChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnAutoOrderDateChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnInquiryDateChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnProcessByDateChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnOfferDateChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnOrderDateChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnPlannedStartDateChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnPlannedHandoverDateChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnStartDateChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnHandoverDateChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnClosedChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnRatingChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
        }
    }

    private void OnDetailTabSelected(object sender, TabControlEventArgs e)
    {
        if (e.TabPage == relatedDocumentsTabPage && relatedDocumentsEditor == null)
        {
            LoadRelatedDocuments();
        }
        if (e.TabPage == itemsTabPage)
        {
            itemListGrid.FocusGrid();
        }
    }

    private void OnHelpLinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
    {
        Help.ShowHelp(this, (BaseObject as InquiryRecord).BaseApplication.ProgramHelpFile, StringResources.hic(-1776104408));
    }

    private bool MatchesRating(ColumnStyleObject style)
    {
        int rating = (int)ratingBox.GetValue();
        return style.Expression1 == rating.ToString();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (this.abbreviationPicker != null)
            {
                this.abbreviationPicker.RemoveSelectionRequested(new EventHandler(this.OnAbbreviationSelectionRequested));
            }
            if (this.detailTabControl != null)
            {
                this.detailTabControl.Selected -= new TabControlEventHandler(this.OnDetailTabSelected);
            }
            if (this.companyPicker != null)
            {
                this.companyPicker.RemoveSelectionRequested(new EventHandler(this.OnCompanySelectionRequested));
            }
            if (this.companyPicker != null)
            {
                this.companyPicker.RemoveValueCleared(new EventHandler(this.OnCompanyValueCleared));
            }
            if (this.companyPicker != null)
            {
                this.companyPicker.RemoveClearRequested(new EventHandler(this.OnCompanyDetailRequested));
            }
            if (this.contactPicker != null)
            {
                this.contactPicker.RemoveSelectionRequested(new EventHandler(this.OnContactSelectionRequested));
            }
            if (this.contactPicker != null)
            {
                this.contactPicker.RemoveValueCleared(new EventHandler(this.OnContactValueCleared));
            }
            if (this.contactPicker != null)
            {
                this.contactPicker.RemoveClearRequested(new EventHandler(this.OnContactDetailRequested));
            }
            if (this.emailBox != null)
            {
                this.emailBox.RemoveBrowseRequested(new EventHandler(this.OnEmailBrowseRequested));
            }
            if (this.customFieldsPanel != null)
            {
                this.customFieldsPanel.RemoveChangeHandler(new EventHandler(this.OnCustomFieldsChanged));
            }
            if (this.inquiryDateEdit != null)
            {
                this.inquiryDateEdit.DateTimeChanged -= new EventHandler(this.OnInquiryDateChanged);
            }
            if (this.autoInquiryDateCheckBox != null)
            {
                this.autoInquiryDateCheckBox.CheckedChanged -= new EventHandler(this.OnAutoInquiryDateChanged);
            }
            if (this.processByDateEdit != null)
            {
                this.processByDateEdit.DateTimeChanged -= new EventHandler(this.OnProcessByDateChanged);
            }
            if (this.offerDateEdit != null)
            {
                this.offerDateEdit.DateTimeChanged -= new EventHandler(this.OnOfferDateChanged);
            }
            if (this.autoOfferDateCheckBox != null)
            {
                this.autoOfferDateCheckBox.CheckedChanged -= new EventHandler(this.OnAutoOfferDateChanged);
            }
            if (this.orderDateEdit != null)
            {
                this.orderDateEdit.DateTimeChanged -= new EventHandler(this.OnOrderDateChanged);
            }
            if (this.autoOrderDateCheckBox != null)
            {
                this.autoOrderDateCheckBox.CheckedChanged -= new EventHandler(this.OnAutoOrderDateChanged);
            }
            if (this.plannedStartDateEdit != null)
            {
                this.plannedStartDateEdit.DateTimeChanged -= new EventHandler(this.OnPlannedStartDateChanged);
            }
            if (this.plannedHandoverDateEdit != null)
            {
                this.plannedHandoverDateEdit.DateTimeChanged -= new EventHandler(this.OnPlannedHandoverDateChanged);
            }
            if (this.startDateEdit != null)
            {
                this.startDateEdit.DateTimeChanged -= new EventHandler(this.OnStartDateChanged);
            }
            if (this.handoverDateEdit != null)
            {
                this.handoverDateEdit.DateTimeChanged -= new EventHandler(this.OnHandoverDateChanged);
            }
            if (this.closedCheckBox != null)
            {
                this.closedCheckBox.CheckedChanged -= new EventHandler(this.OnClosedChanged);
            }
            if (this.ratingBox != null)
            {
                this.ratingBox.TextChanged -= new EventHandler(this.OnRatingChanged);
            }
            if (this.HelpLinkLabel != null)
            {
                this.HelpLinkLabel.HyperlinkClick -= new DevExpress.Utils.HyperlinkClickEventHandler(this.OnHelpLinkClick);
            }
            this.FormClosed -= new FormClosedEventHandler(this.OnFormClosed);
            if (this.notesEditor != null)
            {
                this.notesEditor.Dispose();
                this.notesEditor = null;
            }
            if (this.notesTabPage != null)
            {
                this.notesTabPage.Dispose();
                this.notesTabPage = null;
            }
            if (this.commentEditor != null)
            {
                this.commentEditor.Dispose();
                this.commentEditor = null;
            }
            if (this.commentTabPage != null)
            {
                this.commentTabPage.Dispose();
                this.commentTabPage = null;
            }
            if (this.relatedDocumentsTabPage != null)
            {
                this.relatedDocumentsTabPage.Dispose();
                this.relatedDocumentsTabPage = null;
            }
            if (this.relatedDocumentsEditor != null)
            {
                this.relatedDocumentsEditor.Dispose();
                this.relatedDocumentsEditor = null;
            }
        }

        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(OrderDetailForm));
        this.mainTabControl = new GuardedTabControl();
        this.mainTabPage = new TabPage();
        this.customFieldsPanel = new CustomFieldsPanel();
        this.summaryLayout = new TableLayoutPanel();
        this.notesTabControl = new TabControl();
        this.summaryHeaderField = new IconTextField();
        this.HelpLinkLabel = new DevExpress.XtraEditors.LabelControl();
        this.ProfitBasisLabel = new DevExpress.XtraEditors.LabelControl();
        this.CustomFormatLabel = new DevExpress.XtraEditors.LabelControl();
        this.styleLegendPanel = new OrderStyleLegendPanel();
        this.profitSummaryPanel = new ProfitSummaryPanel();
        this.ratingPanel = new Panel();
        this.ratingBox = new DecimalTextBox();
        this.ratingLabel = new Label();
        this.peopleLayout = new TableLayoutPanel();
        this.responsiblePersonLabel = new Label();
        this.lastCheckLabel = new Label();
        this.assignedPersonBox = new TextBox();
        this.responsiblePersonBox = new TextBox();
        this.lastCheckDateEdit = new NullableDateEdit(this.components);
        this.closedCheckBox = new CheckBox();
        this.assignedPersonLabel = new Label();
        this.companyLayout = new TableLayoutPanel();
        this.companyLayoutSpacerLabel = new Label();
        this.companyLabel = new Label();
        this.companyPicker = new EntityPicker();
        this.contactLabel = new Label();
        this.contactPicker = new EntityPicker();
        this.streetLabel = new Label();
        this.streetBox = new TextBox();
        this.postalCodeLabel = new Label();
        this.postalCodeBox = new TextBox();
        this.functionLabel = new Label();
        this.taxIdBox = new TextBox();
        this.companyIdBox = new FilePathBox();
        this.taxIdLabel = new Label();
        this.functionBox = new TextBox();
        this.cityLabel = new Label();
        this.cityBox = new TextBox();
        this.companyIdLabel = new Label();
        this.countryLabel = new Label();
        this.countryBox = new TextBox();
        this.phoneLabel = new Label();
        this.phoneBox = new TextBox();
        this.emailLabel = new Label();
        this.emailBox = new FilePathBox();
        this.headerLayout = new TableLayoutPanel();
        this.abbreviationLabel = new Label();
        this.abbreviationPicker = new EntityPicker();
        this.nameLabel = new Label();
        this.nameBox = new TextBox();
        this.detailTabControl = new TabControl();
        this.datesTabPage = new TabPage();
        this.actualLayout = new TableLayoutPanel();
        this.actualBadgeLabel = new Label();
        this.actualHeaderLabel = new Label();
        this.startLabel = new Label();
        this.startDateEdit = new NullableDateEdit(this.components);
        this.handoverLabel = new Label();
        this.handoverDateEdit = new NullableDateEdit(this.components);
        this.plannedLayout = new TableLayoutPanel();
        this.plannedBadgeLabel = new Label();
        this.plannedHeaderLabel = new Label();
        this.plannedStartLabel = new Label();
        this.plannedStartDateEdit = new NullableDateEdit(this.components);
        this.plannedHandoverLabel = new Label();
        this.plannedHandoverDateEdit = new NullableDateEdit(this.components);
        this.orderLayout = new TableLayoutPanel();
        this.orderBadgeLabel = new Label();
        this.orderHeaderLabel = new Label();
        this.orderDateLabel = new Label();
        this.orderDateEdit = new NullableDateEdit(this.components);
        this.autoOrderDateCheckBox = new CheckBox();
        this.offerLayout = new TableLayoutPanel();
        this.offerBadgeLabel = new Label();
        this.offerHeaderLabel = new Label();
        this.offerDateLabel = new Label();
        this.offerDateEdit = new NullableDateEdit(this.components);
        this.autoOfferDateCheckBox = new CheckBox();
        this.processingLayout = new TableLayoutPanel();
        this.processingBadgeLabel = new Label();
        this.processingHeaderLabel = new Label();
        this.processByLabel = new Label();
        this.processByDateEdit = new NullableDateEdit(this.components);
        this.deadlineStatusLabel = new Label();
        this.inquiryLayout = new TableLayoutPanel();
        this.inquiryHeaderLabel = new Label();
        this.inquiryBadgeLabel = new Label();
        this.inquiryDateEdit = new NullableDateEdit(this.components);
        this.autoInquiryDateCheckBox = new CheckBox();
        this.inquiryDateLabel = new Label();
        this.hintLabel = new Label();
        this.tabImageList = new ImageList(this.components);
        this.spacerLabel = new Label();
        this.customFieldsHeaderField = new IconTextField();
        this.peopleHeaderField = new IconTextField();
        this.companyHeaderField = new IconTextField();
        this.titleHeaderField = new IconTextField();
        this.mainTabControl.SuspendLayout();
        this.mainTabPage.SuspendLayout();
        this.summaryLayout.SuspendLayout();
        this.ratingPanel.SuspendLayout();
        this.peopleLayout.SuspendLayout();
        ((ISupportInitialize)(this.lastCheckDateEdit.Properties.CalendarTimeProperties)).BeginInit();
        ((ISupportInitialize)(this.lastCheckDateEdit.Properties)).BeginInit();
        this.companyLayout.SuspendLayout();
        this.headerLayout.SuspendLayout();
        this.detailTabControl.SuspendLayout();
        this.datesTabPage.SuspendLayout();
        this.actualLayout.SuspendLayout();
        ((ISupportInitialize)(this.startDateEdit.Properties.CalendarTimeProperties)).BeginInit();
        ((ISupportInitialize)(this.startDateEdit.Properties)).BeginInit();
        ((ISupportInitialize)(this.handoverDateEdit.Properties.CalendarTimeProperties)).BeginInit();
        ((ISupportInitialize)(this.handoverDateEdit.Properties)).BeginInit();
        this.plannedLayout.SuspendLayout();
        ((ISupportInitialize)(this.plannedStartDateEdit.Properties.CalendarTimeProperties)).BeginInit();
        ((ISupportInitialize)(this.plannedStartDateEdit.Properties)).BeginInit();
        ((ISupportInitialize)(this.plannedHandoverDateEdit.Properties.CalendarTimeProperties)).BeginInit();
        ((ISupportInitialize)(this.plannedHandoverDateEdit.Properties)).BeginInit();
        this.orderLayout.SuspendLayout();
        ((ISupportInitialize)(this.orderDateEdit.Properties.CalendarTimeProperties)).BeginInit();
        ((ISupportInitialize)(this.orderDateEdit.Properties)).BeginInit();
        this.offerLayout.SuspendLayout();
        ((ISupportInitialize)(this.offerDateEdit.Properties.CalendarTimeProperties)).BeginInit();
        ((ISupportInitialize)(this.offerDateEdit.Properties)).BeginInit();
        this.processingLayout.SuspendLayout();
        ((ISupportInitialize)(this.processByDateEdit.Properties.CalendarTimeProperties)).BeginInit();
        ((ISupportInitialize)(this.processByDateEdit.Properties)).BeginInit();
        this.inquiryLayout.SuspendLayout();
        ((ISupportInitialize)(this.inquiryDateEdit.Properties.CalendarTimeProperties)).BeginInit();
        ((ISupportInitialize)(this.inquiryDateEdit.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // mainTabControl
        // 
        this.mainTabControl.Controls.Add(this.mainTabPage);
        this.mainTabControl.Dock = DockStyle.Fill;
        this.mainTabControl.ItemSize = new Size(74, 1);
        this.mainTabControl.Location = new Point(0, 25);
        this.mainTabControl.Name = StringResources.hic(-1775813084);
        this.mainTabControl.SetSelectedIndex(0);
        this.mainTabControl.SetSelectionEnabled(false);
        this.mainTabControl.Size = new Size(1008, 696);
        this.mainTabControl.TabIndex = 5;
        // 
        // mainTabPage
        // 
        this.mainTabPage.BackColor = SystemColors.Control;
        this.mainTabPage.Controls.Add(this.customFieldsPanel);
        this.mainTabPage.Controls.Add(this.summaryLayout);
        this.mainTabPage.Controls.Add(this.peopleLayout);
        this.mainTabPage.Controls.Add(this.companyLayout);
        this.mainTabPage.Controls.Add(this.headerLayout);
        this.mainTabPage.Controls.Add(this.detailTabControl);
        this.mainTabPage.Controls.Add(this.spacerLabel);
        this.mainTabPage.Controls.Add(this.customFieldsHeaderField);
        this.mainTabPage.Controls.Add(this.peopleHeaderField);
        this.mainTabPage.Controls.Add(this.companyHeaderField);
        this.mainTabPage.Controls.Add(this.titleHeaderField);
        this.mainTabPage.Location = new Point(4, 5);
        this.mainTabPage.Name = StringResources.hic(-1775801459);
        this.mainTabPage.Padding = new Padding(3);
        this.mainTabPage.Size = new Size(1000, 687);
        this.mainTabPage.TabIndex = 0;
        this.mainTabPage.Text = StringResources.hic(-1775801459);
        // 
        // customFieldsPanel
        // 
        this.customFieldsPanel.BaseApplication = null;
        this.customFieldsPanel.EntityType = valdatra.UzivatelskePoleEntityTypeEnum.Zakazka;
        this.customFieldsPanel.Font = new Font(StringResources.hic(-1775816343), 9F);
        this.customFieldsPanel.GlobalUzivPoleValue = null;
        this.customFieldsPanel.Location = new Point(594, 22);
        this.customFieldsPanel.Name = StringResources.hic(-1776088626);
        this.customFieldsPanel.Size = new Size(405, 233);
        this.customFieldsPanel.TabIndex = 114;
        this.customFieldsPanel.UzivPoleValue = null;
        // 
        // summaryLayout
        // 
        this.summaryLayout.ColumnCount = 3;
        this.summaryLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 483F));
        this.summaryLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.summaryLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
        this.summaryLayout.Controls.Add(this.notesTabControl, 0, 0);
        this.summaryLayout.Controls.Add(this.summaryHeaderField, 1, 0);
        this.summaryLayout.Controls.Add(this.HelpLinkLabel, 2, 2);
        this.summaryLayout.Controls.Add(this.ProfitBasisLabel, 1, 3);
        this.summaryLayout.Controls.Add(this.CustomFormatLabel, 2, 0);
        this.summaryLayout.Controls.Add(this.styleLegendPanel, 2, 1);
        this.summaryLayout.Controls.Add(this.profitSummaryPanel, 1, 1);
        this.summaryLayout.Controls.Add(this.ratingPanel, 1, 2);
        this.summaryLayout.Location = new Point(12, 488);
        this.summaryLayout.Name = StringResources.hic(-1775907836);
        this.summaryLayout.RowCount = 4;
        this.summaryLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
        this.summaryLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 75F));
        this.summaryLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
        this.summaryLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.summaryLayout.Size = new Size(983, 196);
        this.summaryLayout.TabIndex = 202;
        // 
        // notesTabControl
        // 
        this.notesTabControl.Dock = DockStyle.Fill;
        this.notesTabControl.Location = new Point(3, 3);
        this.notesTabControl.Name = StringResources.hic(-1776103502);
        this.summaryLayout.SetRowSpan(this.notesTabControl, 4);
        this.notesTabControl.SelectedIndex = 0;
        this.notesTabControl.Size = new Size(477, 190);
        this.notesTabControl.TabIndex = 113;
        // 
        // summaryHeaderField
        // 
        this.summaryHeaderField.SetText(StringResources.hic(-1776103510));
        this.summaryHeaderField.Location = new Point(486, 3);
        this.summaryHeaderField.Name = StringResources.hic(-1775903154);
        this.summaryHeaderField.Size = new Size(294, 19);
        this.summaryHeaderField.TabIndex = 189;
        this.summaryHeaderField.TabStop = false;
        // 
        // HelpLinkLabel
        // 
        this.HelpLinkLabel.AllowHtmlString = true;
        this.HelpLinkLabel.Appearance.Font = new Font(StringResources.hic(-1775816343), 9F);
        this.HelpLinkLabel.Appearance.ForeColor = Color.SlateGray;
        this.HelpLinkLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        this.HelpLinkLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.HelpLinkLabel.Cursor = Cursors.Hand;
        this.HelpLinkLabel.Dock = DockStyle.Fill;
        this.HelpLinkLabel.Location = new Point(786, 103);
        this.HelpLinkLabel.Name = StringResources.hic(-1776103547);
        this.HelpLinkLabel.Size = new Size(194, 60);
        this.HelpLinkLabel.TabIndex = 196;
        this.HelpLinkLabel.Text = StringResources.hic(-1776103826);
        this.HelpLinkLabel.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.OnHelpLinkClick);
        // 
        // ProfitBasisLabel
        // 
        this.ProfitBasisLabel.AllowHtmlString = true;
        this.ProfitBasisLabel.Appearance.Font = new Font(StringResources.hic(-1775816343), 9F);
        this.ProfitBasisLabel.Appearance.ForeColor = Color.SlateGray;
        this.ProfitBasisLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        this.ProfitBasisLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.ProfitBasisLabel.Dock = DockStyle.Fill;
        this.ProfitBasisLabel.Location = new Point(486, 137);
        this.ProfitBasisLabel.Name = StringResources.hic(-1776209617);
        this.ProfitBasisLabel.Size = new Size(294, 15);
        this.ProfitBasisLabel.TabIndex = 195;
        this.ProfitBasisLabel.Text = StringResources.hic(-1775815831);
        // 
        // CustomFormatLabel
        // 
        this.CustomFormatLabel.AllowHtmlString = true;
        this.CustomFormatLabel.Appearance.Font = new Font(StringResources.hic(-1775816343), 9F);
        this.CustomFormatLabel.Appearance.ForeColor = Color.SlateGray;
        this.CustomFormatLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        this.CustomFormatLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.CustomFormatLabel.Location = new Point(786, 3);
        this.CustomFormatLabel.Name = StringResources.hic(-1776209652);
        this.CustomFormatLabel.Size = new Size(176, 15);
        this.CustomFormatLabel.TabIndex = 197;
        this.CustomFormatLabel.Text = StringResources.hic(-1776209427);
        // 
        // styleLegendPanel
        // 
        this.styleLegendPanel.BackColor = SystemColors.Control;
        this.styleLegendPanel.BaseApplication = null;
        this.styleLegendPanel.Dock = DockStyle.Fill;
        this.styleLegendPanel.Font = new Font(StringResources.hic(-1775816343), 9F);
        this.styleLegendPanel.LineHeight = 0;
        this.styleLegendPanel.Location = new Point(786, 28);
        this.styleLegendPanel.Name = StringResources.hic(-1776209459);
        this.styleLegendPanel.ProgramModule = valdatra.ProgramModuleEnum.None;
        this.styleLegendPanel.Size = new Size(194, 69);
        this.styleLegendPanel.TabIndex = 179;
        this.styleLegendPanel.UseEqualsPrefix = false;
        // 
        // profitSummaryPanel
        // 
        this.profitSummaryPanel.BaseApplication = null;
        this.profitSummaryPanel.Dock = DockStyle.Fill;
        this.profitSummaryPanel.Font = new Font(StringResources.hic(-1775816343), 9F);
        this.profitSummaryPanel.Location = new Point(486, 28);
        this.profitSummaryPanel.Naklady = new decimal(new int[] { 0, 0, 0, 0 });
        this.profitSummaryPanel.Name = StringResources.hic(-1776209502);
        this.profitSummaryPanel.Size = new Size(294, 69);
        this.profitSummaryPanel.TabIndex = 190;
        this.profitSummaryPanel.Vynosy = new decimal(new int[] { 0, 0, 0, 0 });
        this.profitSummaryPanel.Zisk = new decimal(new int[] { 0, 0, 0, 0 });
        // 
        // ratingPanel
        // 
        this.ratingPanel.BackColor = Color.SteelBlue;
        this.ratingPanel.Controls.Add(this.ratingBox);
        this.ratingPanel.Controls.Add(this.ratingLabel);
        this.ratingPanel.Dock = DockStyle.Fill;
        this.ratingPanel.Location = new Point(486, 103);
        this.ratingPanel.Name = StringResources.hic(-1776209519);
        this.ratingPanel.Padding = new Padding(3);
        this.ratingPanel.Size = new Size(294, 28);
        this.ratingPanel.TabIndex = 203;
        // 
        // ratingBox
        // 
        this.ratingBox.SetIsFormatted(true);
        this.ratingBox.SetDecimalDigits(0);
        this.ratingBox.SetDecimalSeparator(StringResources.hic(-1775816275));
        this.ratingBox.SetGroupSeparator(StringResources.hic(-1775816299));
        this.ratingBox.SetValue(new decimal(new int[] { 0, 0, 0, 0 }));
        this.ratingBox.Dock = DockStyle.Right;
        this.ratingBox.Location = new Point(252, 3);
        this.ratingBox.SetMaxValue(StringResources.hic(-1775857524));
        this.ratingBox.SetMinValue(StringResources.hic(-1775816315));
        this.ratingBox.Name = StringResources.hic(-1776209524);
        this.ratingBox.ApplyValue(new decimal(new int[] { 0, 0, 0, 0 }));
        this.ratingBox.Size = new Size(39, 23);
        this.ratingBox.TabIndex = 2;
        this.ratingBox.Text = StringResources.hic(-1775816315);
        this.ratingBox.TextAlign = HorizontalAlignment.Right;
        this.ratingBox.TextChanged += new EventHandler(this.OnRatingChanged);
        // 
        // ratingLabel
        // 
        this.ratingLabel.BackColor = SystemColors.Control;
        this.ratingLabel.Dock = DockStyle.Fill;
        this.ratingLabel.Location = new Point(3, 3);
        this.ratingLabel.Name = StringResources.hic(-1776209797);
        this.ratingLabel.Padding = new Padding(0, 4, 0, 0);
        this.ratingLabel.Size = new Size(288, 22);
        this.ratingLabel.TabIndex = 111;
        this.ratingLabel.Text = StringResources.hic(-1776209834);
        // 
        // peopleLayout
        // 
        this.peopleLayout.ColumnCount = 4;
        this.peopleLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 49.99999F));
        this.peopleLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50.00001F));
        this.peopleLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 135F));
        this.peopleLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 211F));
        this.peopleLayout.Controls.Add(this.responsiblePersonLabel, 1, 0);
        this.peopleLayout.Controls.Add(this.lastCheckLabel, 2, 0);
        this.peopleLayout.Controls.Add(this.assignedPersonBox, 0, 1);
        this.peopleLayout.Controls.Add(this.responsiblePersonBox, 1, 1);
        this.peopleLayout.Controls.Add(this.lastCheckDateEdit, 2, 1);
        this.peopleLayout.Controls.Add(this.closedCheckBox, 3, 1);
        this.peopleLayout.Controls.Add(this.assignedPersonLabel, 0, 0);
        this.peopleLayout.Location = new Point(12, 206);
        this.peopleLayout.Name = StringResources.hic(-1775847582);
        this.peopleLayout.RowCount = 2;
        this.peopleLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 16F));
        this.peopleLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.peopleLayout.Size = new Size(588, 46);
        this.peopleLayout.TabIndex = 201;
        // 
        // responsiblePersonLabel
        // 
        this.responsiblePersonLabel.AutoSize = true;
        this.responsiblePersonLabel.Location = new Point(120, 0);
        this.responsiblePersonLabel.Margin = new Padding(0);
        this.responsiblePersonLabel.Name = StringResources.hic(-1776209866);
        this.responsiblePersonLabel.Size = new Size(104, 15);
        this.responsiblePersonLabel.TabIndex = 136;
        this.responsiblePersonLabel.Text = StringResources.hic(-1776209874);
        // 
        // lastCheckLabel
        // 
        this.lastCheckLabel.AutoSize = true;
        this.lastCheckLabel.Location = new Point(241, 0);
        this.lastCheckLabel.Margin = new Padding(0);
        this.lastCheckLabel.Name = StringResources.hic(-1776209909);
        this.lastCheckLabel.Size = new Size(109, 15);
        this.lastCheckLabel.TabIndex = 161;
        this.lastCheckLabel.Text = StringResources.hic(-1776209686);
        // 
        // assignedPersonBox
        // 
        this.assignedPersonBox.Dock = DockStyle.Fill;
        this.assignedPersonBox.Location = new Point(3, 19);
        this.assignedPersonBox.MaxLength = 255;
        this.assignedPersonBox.Name = StringResources.hic(-1776209741);
        this.assignedPersonBox.Size = new Size(114, 23);
        this.assignedPersonBox.TabIndex = 26;
        // 
        // responsiblePersonBox
        // 
        this.responsiblePersonBox.Dock = DockStyle.Fill;
        this.responsiblePersonBox.Location = new Point(123, 19);
        this.responsiblePersonBox.MaxLength = 255;
        this.responsiblePersonBox.Name = StringResources.hic(-1776209747);
        this.responsiblePersonBox.Size = new Size(115, 23);
        this.responsiblePersonBox.TabIndex = 27;
        // 
        // lastCheckDateEdit
        // 
        this.lastCheckDateEdit.Dock = DockStyle.Fill;
        this.lastCheckDateEdit.EditValue = null;
        this.lastCheckDateEdit.Location = new Point(244, 19);
        this.lastCheckDateEdit.Name = StringResources.hic(-1776209788);
        this.lastCheckDateEdit.SetNullValueType(NullableDateEdit.NullValueType.Min);
        this.lastCheckDateEdit.NullValue = string.Empty;
        this.lastCheckDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
        this.lastCheckDateEdit.Properties.Appearance.Font = new Font(StringResources.hic(-1775816343), 9F);
        this.lastCheckDateEdit.Properties.Appearance.Options.UseFont = true;
        this.lastCheckDateEdit.Properties.AutoHeight = false;
        this.lastCheckDateEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
        this.lastCheckDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lastCheckDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lastCheckDateEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
        this.lastCheckDateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
        this.lastCheckDateEdit.Properties.MaxValue = new DateTime(9998, 12, 31, 0, 0, 0, 0);
        this.lastCheckDateEdit.Properties.MinValue = new DateTime(1753, 1, 1, 0, 0, 0, 0);
        this.lastCheckDateEdit.Properties.NullDate = new DateTime(1753, 1, 1, 0, 0, 0, 0);
        this.lastCheckDateEdit.IsRequired = false;
        this.lastCheckDateEdit.Size = new Size(129, 24);
        this.lastCheckDateEdit.TabIndex = 28;
        this.lastCheckDateEdit.BoundValue = null;
        // 
        // closedCheckBox
        // 
        this.closedCheckBox.AutoSize = true;
        this.closedCheckBox.BackColor = SystemColors.Control;
        this.closedCheckBox.Dock = DockStyle.Fill;
        this.closedCheckBox.ForeColor = Color.Black;
        this.closedCheckBox.Location = new Point(379, 19);
        this.closedCheckBox.Name = StringResources.hic(-1776209049);
        this.closedCheckBox.Padding = new Padding(3, 2, 0, 0);
        this.closedCheckBox.Size = new Size(206, 24);
        this.closedCheckBox.TabIndex = 3;
        this.closedCheckBox.Text = StringResources.hic(-1776209070);
        this.closedCheckBox.UseVisualStyleBackColor = false;
        this.closedCheckBox.CheckedChanged += new EventHandler(this.OnClosedChanged);
        // 
        // assignedPersonLabel
        // 
        this.assignedPersonLabel.AutoSize = true;
        this.assignedPersonLabel.Location = new Point(0, 0);
        this.assignedPersonLabel.Margin = new Padding(0);
        this.assignedPersonLabel.Name = StringResources.hic(-1776209091);
        this.assignedPersonLabel.Size = new Size(93, 15);
        this.assignedPersonLabel.TabIndex = 134;
        this.assignedPersonLabel.Text = StringResources.hic(-1776209132);
        // 
        // companyLayout
        // 
        this.companyLayout.ColumnCount = 7;
        this.companyLayout.ColumnStyles.Add(new ColumnStyle());
        this.companyLayout.ColumnStyles.Add(new ColumnStyle());
        this.companyLayout.ColumnStyles.Add(new ColumnStyle());
        this.companyLayout.ColumnStyles.Add(new ColumnStyle());
        this.companyLayout.ColumnStyles.Add(new ColumnStyle());
        this.companyLayout.ColumnStyles.Add(new ColumnStyle());
        this.companyLayout.ColumnStyles.Add(new ColumnStyle());
        this.companyLayout.Controls.Add(this.companyLayoutSpacerLabel, 6, 0);
        this.companyLayout.Controls.Add(this.companyLabel, 0, 0);
        this.companyLayout.Controls.Add(this.companyPicker, 1, 0);
        this.companyLayout.Controls.Add(this.contactLabel, 4, 0);
        this.companyLayout.Controls.Add(this.contactPicker, 5, 0);
        this.companyLayout.Controls.Add(this.streetLabel, 0, 1);
        this.companyLayout.Controls.Add(this.streetBox, 1, 1);
        this.companyLayout.Controls.Add(this.postalCodeLabel, 2, 1);
        this.companyLayout.Controls.Add(this.postalCodeBox, 3, 1);
        this.companyLayout.Controls.Add(this.functionLabel, 4, 1);
        this.companyLayout.Controls.Add(this.taxIdBox, 3, 3);
        this.companyLayout.Controls.Add(this.companyIdBox, 1, 3);
        this.companyLayout.Controls.Add(this.taxIdLabel, 2, 3);
        this.companyLayout.Controls.Add(this.functionBox, 5, 1);
        this.companyLayout.Controls.Add(this.cityLabel, 0, 2);
        this.companyLayout.Controls.Add(this.cityBox, 1, 2);
        this.companyLayout.Controls.Add(this.companyIdLabel, 0, 3);
        this.companyLayout.Controls.Add(this.countryLabel, 2, 2);
        this.companyLayout.Controls.Add(this.countryBox, 3, 2);
        this.companyLayout.Controls.Add(this.phoneLabel, 4, 2);
        this.companyLayout.Controls.Add(this.phoneBox, 5, 2);
        this.companyLayout.Controls.Add(this.emailLabel, 4, 3);
        this.companyLayout.Controls.Add(this.emailBox, 5, 3);
        this.companyLayout.Location = new Point(12, 70);
        this.companyLayout.Name = StringResources.hic(-1775883168);
        this.companyLayout.RowCount = 4;
        this.companyLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
        this.companyLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
        this.companyLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
        this.companyLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
        this.companyLayout.Size = new Size(592, 116);
        this.companyLayout.TabIndex = 200;
        // 
        // companyLayoutSpacerLabel
        // 
        this.companyLayoutSpacerLabel.AutoSize = true;
        this.companyLayoutSpacerLabel.ForeColor = SystemColors.Control;
        this.companyLayoutSpacerLabel.Location = new Point(578, 0);
        this.companyLayoutSpacerLabel.Name = StringResources.hic(-1775820265);
        this.companyLayoutSpacerLabel.Size = new Size(10, 15);
        this.companyLayoutSpacerLabel.TabIndex = 201;
        this.companyLayoutSpacerLabel.Text = StringResources.hic(-1775816597);
        // 
        // companyLabel
        // 
        this.companyLabel.AutoSize = true;
        this.companyLabel.Dock = DockStyle.Right;
        this.companyLabel.Location = new Point(3, 0);
        this.companyLabel.Name = StringResources.hic(-1776208909);
        this.companyLabel.Padding = new Padding(0, 6, 0, 0);
        this.companyLabel.Size = new Size(70, 29);
        this.companyLabel.TabIndex = 117;
        this.companyLabel.Text = StringResources.hic(-1775799049);
        // 
        // companyPicker
        // 
        this.companyPicker.AllowEdit(true);
        this.companyLayout.SetColumnSpan(this.companyPicker, 3);
        this.companyPicker.Dock = DockStyle.Fill;
        this.companyPicker.Font = new Font(StringResources.hic(-1775816343), 9F);
        this.companyPicker.Location = new Point(79, 3);
        this.companyPicker.MaximumSize = new Size(2333, 30);
        this.companyPicker.MaxLength(255);
        this.companyPicker.Name = StringResources.hic(-1776208916);
        this.companyPicker.EditBackColor(Color.FromArgb(255, 255, 225));
        this.companyPicker.Size = new Size(304, 23);
        this.companyPicker.TabIndex = 4;
        this.companyPicker.EmptyTooltip(StringResources.hic(-1775925887));
        this.companyPicker.SelectedTooltip(StringResources.hic(-1776088463));
        this.companyPicker.ClearTooltip(StringResources.hic(-1775926205));
        this.companyPicker.AddSelectionRequested(new EventHandler(this.OnCompanySelectionRequested));
        this.companyPicker.AddClearRequested(new EventHandler(this.OnCompanyDetailRequested));
        this.companyPicker.AddValueCleared(new EventHandler(this.OnCompanyValueCleared));
        // 
        // contactLabel
        // 
        this.contactLabel.AutoSize = true;
        this.contactLabel.Dock = DockStyle.Right;
        this.contactLabel.Location = new Point(393, 0);
        this.contactLabel.Name = StringResources.hic(-1776208935);
        this.contactLabel.Padding = new Padding(0, 6, 0, 0);
        this.contactLabel.Size = new Size(41, 29);
        this.contactLabel.TabIndex = 118;
        this.contactLabel.Text = StringResources.hic(-1776088369);
        // 
        // contactPicker
        // 
        this.contactPicker.AllowEdit(true);
        this.contactPicker.Dock = DockStyle.Fill;
        this.contactPicker.Font = new Font(StringResources.hic(-1775816343), 9F);
        this.contactPicker.Location = new Point(440, 3);
        this.contactPicker.MaximumSize = new Size(2333, 23);
        this.contactPicker.MaxLength(100);
        this.contactPicker.Name = StringResources.hic(-1776208987);
        this.contactPicker.EditBackColor(Color.FromArgb(255, 255, 225));
        this.contactPicker.Size = new Size(132, 23);
        this.contactPicker.TabIndex = 11;
        this.contactPicker.EmptyTooltip(StringResources.hic(-1776087694));
        this.contactPicker.SelectedTooltip(StringResources.hic(-1776087741));
        this.contactPicker.ClearTooltip(StringResources.hic(-1776087796));
        this.contactPicker.AddSelectionRequested(new EventHandler(this.OnContactSelectionRequested));
        this.contactPicker.AddClearRequested(new EventHandler(this.OnContactDetailRequested));
        this.contactPicker.AddValueCleared(new EventHandler(this.OnContactValueCleared));
        // 
        // streetLabel
        // 
        this.streetLabel.AutoSize = true;
        this.streetLabel.Dock = DockStyle.Right;
        this.streetLabel.Location = new Point(40, 29);
        this.streetLabel.Name = StringResources.hic(-1776209023);
        this.streetLabel.Padding = new Padding(0, 6, 0, 0);
        this.streetLabel.Size = new Size(33, 29);
        this.streetLabel.TabIndex = 166;
        this.streetLabel.Text = StringResources.hic(-1775819471);
        // 
        // streetBox
        // 
        this.streetBox.Dock = DockStyle.Fill;
        this.streetBox.Location = new Point(79, 32);
        this.streetBox.MaxLength = 100;
        this.streetBox.Name = StringResources.hic(-1776209286);
        this.streetBox.Size = new Size(132, 23);
        this.streetBox.TabIndex = 5;
        // 
        // postalCodeLabel
        // 
        this.postalCodeLabel.AutoSize = true;
        this.postalCodeLabel.Dock = DockStyle.Right;
        this.postalCodeLabel.Location = new Point(217, 29);
        this.postalCodeLabel.Name = StringResources.hic(-1776209322);
        this.postalCodeLabel.Padding = new Padding(0, 6, 0, 0);
        this.postalCodeLabel.Size = new Size(28, 29);
        this.postalCodeLabel.TabIndex = 167;
        this.postalCodeLabel.Text = StringResources.hic(-1775822402);
        // 
        // postalCodeBox
        // 
        this.postalCodeBox.Dock = DockStyle.Fill;
        this.postalCodeBox.Location = new Point(251, 32);
        this.postalCodeBox.MaxLength = 10;
        this.postalCodeBox.Name = StringResources.hic(-1776209339);
        this.postalCodeBox.Size = new Size(132, 23);
        this.postalCodeBox.TabIndex = 6;
        // 
        // functionLabel
        // 
        this.functionLabel.AutoSize = true;
        this.functionLabel.Dock = DockStyle.Right;
        this.functionLabel.Location = new Point(389, 29);
        this.functionLabel.Name = StringResources.hic(-1776209357);
        this.functionLabel.Padding = new Padding(0, 6, 0, 0);
        this.functionLabel.Size = new Size(45, 29);
        this.functionLabel.TabIndex = 125;
        this.functionLabel.Text = StringResources.hic(-1775802349);
        // 
        // taxIdBox
        // 
        this.taxIdBox.Dock = DockStyle.Fill;
        this.taxIdBox.Location = new Point(251, 90);
        this.taxIdBox.MaxLength = 20;
        this.taxIdBox.Name = StringResources.hic(-1776209388);
        this.taxIdBox.Size = new Size(132, 23);
        this.taxIdBox.TabIndex = 10;
        // 
        // companyIdBox
        // 
        this.companyIdBox.Dock = DockStyle.Fill;
        this.companyIdBox.SetPath(string.Empty);
        this.companyIdBox.SetReadOnly(false);
        this.companyIdBox.Font = new Font(StringResources.hic(-1775816343), 9F);
        this.companyIdBox.Location = new Point(79, 90);
        this.companyIdBox.MaximumSize = new Size(2333, 23);
        this.companyIdBox.SetMaxLength(10);
        this.companyIdBox.Name = StringResources.hic(-1776209406);
        this.companyIdBox.SetBrowseEnabled(true);
        this.companyIdBox.SetButtonImage((Image)resources.GetObject(StringResources.hic(-1776209168)));
        this.companyIdBox.Size = new Size(132, 23);
        this.companyIdBox.TabIndex = 9;
        this.companyIdBox.SetToolTipText(StringResources.hic(-1776088320));
        // 
        // taxIdLabel
        // 
        this.taxIdLabel.AutoSize = true;
        this.taxIdLabel.Dock = DockStyle.Right;
        this.taxIdLabel.Location = new Point(219, 87);
        this.taxIdLabel.Name = StringResources.hic(-1776209188);
        this.taxIdLabel.Padding = new Padding(0, 6, 0, 0);
        this.taxIdLabel.Size = new Size(26, 29);
        this.taxIdLabel.TabIndex = 188;
        this.taxIdLabel.Text = StringResources.hic(-1775821374);
        // 
        // functionBox
        // 
        this.functionBox.Dock = DockStyle.Fill;
        this.functionBox.Location = new Point(440, 32);
        this.functionBox.MaxLength = 40;
        this.functionBox.Name = StringResources.hic(-1776209205);
        this.functionBox.Size = new Size(132, 23);
        this.functionBox.TabIndex = 12;
        // 
        // cityLabel
        // 
        this.cityLabel.AutoSize = true;
        this.cityLabel.Dock = DockStyle.Right;
        this.cityLabel.Location = new Point(36, 58);
        this.cityLabel.Name = StringResources.hic(-1776209233);
        this.cityLabel.Padding = new Padding(0, 6, 0, 0);
        this.cityLabel.Size = new Size(37, 29);
        this.cityLabel.TabIndex = 168;
        this.cityLabel.Text = StringResources.hic(-1775822561);
        // 
        // cityBox
        // 
        this.cityBox.Dock = DockStyle.Fill;
        this.cityBox.Location = new Point(79, 61);
        this.cityBox.MaxLength = 100;
        this.cityBox.Name = StringResources.hic(-1776209256);
        this.cityBox.Size = new Size(132, 23);
        this.cityBox.TabIndex = 7;
        // 
        // companyIdLabel
        // 
        this.companyIdLabel.AutoSize = true;
        this.companyIdLabel.Dock = DockStyle.Right;
        this.companyIdLabel.Location = new Point(46, 87);
        this.companyIdLabel.Name = StringResources.hic(-1776208524);
        this.companyIdLabel.Padding = new Padding(0, 6, 0, 0);
        this.companyIdLabel.Size = new Size(27, 29);
        this.companyIdLabel.TabIndex = 187;
        this.companyIdLabel.Text = StringResources.hic(-1775817275);
        // 
        // countryLabel
        // 
        this.countryLabel.AutoSize = true;
        this.countryLabel.Dock = DockStyle.Right;
        this.countryLabel.Location = new Point(218, 58);
        this.countryLabel.Name = StringResources.hic(-1776208541);
        this.countryLabel.Padding = new Padding(0, 6, 0, 0);
        this.countryLabel.Size = new Size(27, 29);
        this.countryLabel.TabIndex = 184;
        this.countryLabel.Text = StringResources.hic(-1775822443);
        // 
        // countryBox
        // 
        this.countryBox.Dock = DockStyle.Fill;
        this.countryBox.Location = new Point(251, 61);
        this.countryBox.MaxLength = 50;
        this.countryBox.Name = StringResources.hic(-1776208545);
        this.countryBox.Size = new Size(132, 23);
        this.countryBox.TabIndex = 8;
        // 
        // phoneLabel
        // 
        this.phoneLabel.AutoSize = true;
        this.phoneLabel.Dock = DockStyle.Right;
        this.phoneLabel.Location = new Point(389, 58);
        this.phoneLabel.Name = StringResources.hic(-1776208566);
        this.phoneLabel.Padding = new Padding(0, 6, 0, 0);
        this.phoneLabel.Size = new Size(45, 29);
        this.phoneLabel.TabIndex = 120;
        this.phoneLabel.Text = StringResources.hic(-1775819266);
        // 
        // phoneBox
        // 
        this.phoneBox.Dock = DockStyle.Fill;
        this.phoneBox.Location = new Point(440, 61);
        this.phoneBox.MaxLength = 30;
        this.phoneBox.Name = StringResources.hic(-1776208596);
        this.phoneBox.Size = new Size(132, 23);
        this.phoneBox.TabIndex = 13;
        // 
        // emailLabel
        // 
        this.emailLabel.AutoSize = true;
        this.emailLabel.Dock = DockStyle.Right;
        this.emailLabel.Location = new Point(393, 87);
        this.emailLabel.Name = StringResources.hic(-1776208639);
        this.emailLabel.Padding = new Padding(0, 6, 0, 0);
        this.emailLabel.Size = new Size(41, 29);
        this.emailLabel.TabIndex = 122;
        this.emailLabel.Text = StringResources.hic(-1775821490);
        // 
        // emailBox
        // 
        this.emailBox.Dock = DockStyle.Fill;
        this.emailBox.SetPath(string.Empty);
        this.emailBox.SetReadOnly(false);
        this.emailBox.Font = new Font(StringResources.hic(-1775816343), 9F);
        this.emailBox.Location = new Point(440, 90);
        this.emailBox.MaximumSize = new Size(2333, 23);
        this.emailBox.SetMaxLength(50);
        this.emailBox.Name = StringResources.hic(-1776208411);
        this.emailBox.SetBrowseEnabled(true);
        this.emailBox.SetButtonImage((Image)resources.GetObject(StringResources.hic(-1776208424)));
        this.emailBox.Size = new Size(132, 23);
        this.emailBox.TabIndex = 14;
        this.emailBox.SetToolTipText(StringResources.hic(-1775822245));
        this.emailBox.AddBrowseRequested(new EventHandler(this.OnEmailBrowseRequested));
        // 
        // headerLayout
        // 
        this.headerLayout.ColumnCount = 4;
        this.headerLayout.ColumnStyles.Add(new ColumnStyle());
        this.headerLayout.ColumnStyles.Add(new ColumnStyle());
        this.headerLayout.ColumnStyles.Add(new ColumnStyle());
        this.headerLayout.ColumnStyles.Add(new ColumnStyle());
        this.headerLayout.Controls.Add(this.abbreviationLabel, 0, 0);
        this.headerLayout.Controls.Add(this.abbreviationPicker, 1, 0);
        this.headerLayout.Controls.Add(this.nameLabel, 2, 0);
        this.headerLayout.Controls.Add(this.nameBox, 3, 0);
        this.headerLayout.Location = new Point(12, 22);
        this.headerLayout.Name = StringResources.hic(-1775802838);
        this.headerLayout.RowCount = 1;
        this.headerLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.headerLayout.Size = new Size(574, 32);
        this.headerLayout.TabIndex = 199;
        // 
        // abbreviationLabel
        // 
        this.abbreviationLabel.AutoSize = true;
        this.abbreviationLabel.Dock = DockStyle.Right;
        this.abbreviationLabel.Location = new Point(3, 0);
        this.abbreviationLabel.Name = StringResources.hic(-1775879781);
        this.abbreviationLabel.Padding = new Padding(0, 6, 0, 0);
        this.abbreviationLabel.Size = new Size(46, 32);
        this.abbreviationLabel.TabIndex = 41;
        this.abbreviationLabel.Text = StringResources.hic(-1775816740);
        // 
        // abbreviationPicker
        // 
        this.abbreviationPicker.AllowEdit(true);
        this.abbreviationPicker.Dock = DockStyle.Fill;
        this.abbreviationPicker.Font = new Font(StringResources.hic(-1775816343), 9F);
        this.abbreviationPicker.Location = new Point(55, 3);
        this.abbreviationPicker.MaximumSize = new Size(2333, 23);
        this.abbreviationPicker.MaxLength(20);
        this.abbreviationPicker.Name = StringResources.hic(-1776208467);
        this.abbreviationPicker.EditBackColor(Color.FromArgb(255, 255, 225));
        this.abbreviationPicker.Size = new Size(143, 23);
        this.abbreviationPicker.TabIndex = 0;
        this.abbreviationPicker.EmptyTooltip(StringResources.hic(-1775821986));
        this.abbreviationPicker.SelectedTooltip(StringResources.hic(-1775822043));
        this.abbreviationPicker.ClearTooltip(null);
        this.abbreviationPicker.AddSelectionRequested(new EventHandler(this.OnAbbreviationSelectionRequested));
        // 
        // nameLabel
        // 
        this.nameLabel.AutoSize = true;
        this.nameLabel.Dock = DockStyle.Right;
        this.nameLabel.Location = new Point(204, 0);
        this.nameLabel.Name = StringResources.hic(-1775822361);
        this.nameLabel.Padding = new Padding(0, 6, 0, 0);
        this.nameLabel.Size = new Size(82, 32);
        this.nameLabel.TabIndex = 39;
        this.nameLabel.Text = StringResources.hic(-1776208486);
        // 
        // nameBox
        // 
        this.nameBox.Dock = DockStyle.Fill;
        this.nameBox.Location = new Point(292, 3);
        this.nameBox.MaxLength = 50;
        this.nameBox.Name = StringResources.hic(-1775822347);
        this.nameBox.Size = new Size(279, 23);
        this.nameBox.TabIndex = 1;
        // 
        // detailTabControl
        // 
        this.detailTabControl.Controls.Add(this.datesTabPage);
        this.detailTabControl.ImageList = this.tabImageList;
        this.detailTabControl.Location = new Point(12, 260);
        this.detailTabControl.Name = StringResources.hic(-1775821748);
        this.detailTabControl.SelectedIndex = 0;
        this.detailTabControl.Size = new Size(987, 225);
        this.detailTabControl.TabIndex = 194;
        this.detailTabControl.Selected += new TabControlEventHandler(this.OnDetailTabSelected);
        // 
        // datesTabPage
        // 
        this.datesTabPage.BackColor = SystemColors.Control;
        this.datesTabPage.Controls.Add(this.actualLayout);
        this.datesTabPage.Controls.Add(this.plannedLayout);
        this.datesTabPage.Controls.Add(this.orderLayout);
        this.datesTabPage.Controls.Add(this.offerLayout);
        this.datesTabPage.Controls.Add(this.processingLayout);
        this.datesTabPage.Controls.Add(this.inquiryLayout);
        this.datesTabPage.Controls.Add(this.hintLabel);
        this.datesTabPage.ImageIndex = 0;
        this.datesTabPage.Location = new Point(4, 24);
        this.datesTabPage.Name = StringResources.hic(-1776208778);
        this.datesTabPage.Padding = new Padding(3);
        this.datesTabPage.Size = new Size(979, 197);
        this.datesTabPage.TabIndex = 0;
        this.datesTabPage.Text = StringResources.hic(-1776208785);
        // 
        // actualLayout
        // 
        this.actualLayout.ColumnCount = 5;
        this.actualLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
        this.actualLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
        this.actualLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
        this.actualLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.actualLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
        this.actualLayout.Controls.Add(this.actualBadgeLabel, 0, 0);
        this.actualLayout.Controls.Add(this.actualHeaderLabel, 1, 0);
        this.actualLayout.Controls.Add(this.startLabel, 0, 1);
        this.actualLayout.Controls.Add(this.startDateEdit, 2, 1);
        this.actualLayout.Controls.Add(this.handoverLabel, 3, 1);
        this.actualLayout.Controls.Add(this.handoverDateEdit, 4, 1);
        this.actualLayout.Location = new Point(469, 142);
        this.actualLayout.Name = StringResources.hic(-1775908054);
        this.actualLayout.RowCount = 2;
        this.actualLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        this.actualLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        this.actualLayout.Size = new Size(505, 57);
        this.actualLayout.TabIndex = 202;
        // 
        // actualBadgeLabel
        // 
        this.actualBadgeLabel.BackColor = Color.Gray;
        this.actualBadgeLabel.Dock = DockStyle.Fill;
        this.actualBadgeLabel.ForeColor = Color.White;
        this.actualBadgeLabel.Location = new Point(3, 0);
        this.actualBadgeLabel.Name = StringResources.hic(-1776208844);
        this.actualBadgeLabel.Padding = new Padding(2);
        this.actualBadgeLabel.Size = new Size(21, 28);
        this.actualBadgeLabel.TabIndex = 157;
        this.actualBadgeLabel.Text = StringResources.hic(-1776208876);
        this.actualBadgeLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // actualHeaderLabel
        // 
        this.actualHeaderLabel.BackColor = Color.Gray;
        this.actualLayout.SetColumnSpan(this.actualHeaderLabel, 4);
        this.actualHeaderLabel.Dock = DockStyle.Fill;
        this.actualHeaderLabel.ForeColor = Color.White;
        this.actualHeaderLabel.Location = new Point(30, 0);
        this.actualHeaderLabel.Name = StringResources.hic(-1776208867);
        this.actualHeaderLabel.Padding = new Padding(2);
        this.actualHeaderLabel.Size = new Size(472, 28);
        this.actualHeaderLabel.TabIndex = 148;
        this.actualHeaderLabel.Text = StringResources.hic(-1776208653);
        this.actualHeaderLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // startLabel
        // 
        this.startLabel.AutoSize = true;
        this.actualLayout.SetColumnSpan(this.startLabel, 2);
        this.startLabel.Dock = DockStyle.Right;
        this.startLabel.Location = new Point(45, 28);
        this.startLabel.Name = StringResources.hic(-1776208669);
        this.startLabel.Padding = new Padding(0, 6, 0, 0);
        this.startLabel.Size = new Size(89, 29);
        this.startLabel.TabIndex = 106;
        this.startLabel.Text = StringResources.hic(-1776208678);
        // 
        // startDateEdit
        // 
        this.startDateEdit.Dock = DockStyle.Fill;
        this.startDateEdit.EditValue = null;
        this.startDateEdit.Location = new Point(140, 31);
        this.startDateEdit.Name = StringResources.hic(-1776208713);
        this.startDateEdit.SetNullValueType(NullableDateEdit.NullValueType.Min);
        this.startDateEdit.NullValue = string.Empty;
        this.startDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
        this.startDateEdit.Properties.Appearance.Font = new Font(StringResources.hic(-1775816343), 9F);
        this.startDateEdit.Properties.Appearance.Options.UseFont = true;
        this.startDateEdit.Properties.AutoHeight = false;
        this.startDateEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
        this.startDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.startDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.startDateEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
        this.startDateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
        this.startDateEdit.Properties.MaxValue = new DateTime(9998, 12, 31, 0, 0, 0, 0);
        this.startDateEdit.Properties.MinValue = new DateTime(1753, 1, 1, 0, 0, 0, 0);
        this.startDateEdit.Properties.NullDate = new DateTime(1753, 1, 1, 0, 0, 0, 0);
        this.startDateEdit.IsRequired = false;
        this.startDateEdit.Size = new Size(84, 23);
        this.startDateEdit.TabIndex = 24;
        this.startDateEdit.BoundValue = null;
        this.startDateEdit.DateTimeChanged += new EventHandler(this.OnStartDateChanged);
        // 
        // handoverLabel
        // 
        this.handoverLabel.AutoSize = true;
        this.handoverLabel.Dock = DockStyle.Right;
        this.handoverLabel.Location = new Point(326, 28);
        this.handoverLabel.Name = StringResources.hic(-1776208722);
        this.handoverLabel.Padding = new Padding(0, 6, 0, 0);
        this.handoverLabel.Size = new Size(86, 29);
        this.handoverLabel.TabIndex = 110;
        this.handoverLabel.Text = StringResources.hic(-1776208744);
        // 
        // handoverDateEdit
        // 
        this.handoverDateEdit.Dock = DockStyle.Fill;
        this.handoverDateEdit.EditValue = null;
        this.handoverDateEdit.Location = new Point(418, 31);
        this.handoverDateEdit.Name = StringResources.hic(-1776208007);
        this.handoverDateEdit.SetNullValueType(NullableDateEdit.NullValueType.Min);
        this.handoverDateEdit.NullValue = string.Empty;
        this.handoverDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
        this.handoverDateEdit.Properties.Appearance.Font = new Font(StringResources.hic(-1775816343), 9F);
        this.handoverDateEdit.Properties.Appearance.Options.UseFont = true;
        this.handoverDateEdit.Properties.AutoHeight = false;
        this.handoverDateEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
        this.handoverDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.handoverDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.handoverDateEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
        this.handoverDateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
        this.handoverDateEdit.Properties.MaxValue = new DateTime(9998, 12, 31, 0, 0, 0, 0);
        this.handoverDateEdit.Properties.MinValue = new DateTime(1753, 1, 1, 0, 0, 0, 0);
        this.handoverDateEdit.Properties.NullDate = new DateTime(1753, 1, 1, 0, 0, 0, 0);
        this.handoverDateEdit.IsRequired = false;
        this.handoverDateEdit.Size = new Size(84, 23);
        this.handoverDateEdit.TabIndex = 25;
        this.handoverDateEdit.BoundValue = null;
        this.handoverDateEdit.DateTimeChanged += new EventHandler(this.OnHandoverDateChanged);
        // 
        // plannedLayout
        // 
        this.plannedLayout.ColumnCount = 5;
        this.plannedLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
        this.plannedLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
        this.plannedLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
        this.plannedLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.plannedLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
        this.plannedLayout.Controls.Add(this.plannedBadgeLabel, 0, 0);
        this.plannedLayout.Controls.Add(this.plannedHeaderLabel, 1, 0);
        this.plannedLayout.Controls.Add(this.plannedStartLabel, 0, 1);
        this.plannedLayout.Controls.Add(this.plannedStartDateEdit, 2, 1);
        this.plannedLayout.Controls.Add(this.plannedHandoverLabel, 3, 1);
        this.plannedLayout.Controls.Add(this.plannedHandoverDateEdit, 4, 1);
        this.plannedLayout.Location = new Point(2, 142);
        this.plannedLayout.Name = StringResources.hic(-1775908955);
        this.plannedLayout.RowCount = 2;
        this.plannedLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        this.plannedLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        this.plannedLayout.Size = new Size(465, 57);
        this.plannedLayout.TabIndex = 202;
        // 
        // plannedBadgeLabel
        // 
        this.plannedBadgeLabel.BackColor = Color.Gray;
        this.plannedBadgeLabel.Dock = DockStyle.Fill;
        this.plannedBadgeLabel.ForeColor = Color.White;
        this.plannedBadgeLabel.Location = new Point(3, 0);
        this.plannedBadgeLabel.Name = StringResources.hic(-1776208045);
        this.plannedBadgeLabel.Padding = new Padding(2);
        this.plannedBadgeLabel.Size = new Size(21, 28);
        this.plannedBadgeLabel.TabIndex = 156;
        this.plannedBadgeLabel.Text = StringResources.hic(-1776208074);
        this.plannedBadgeLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // plannedHeaderLabel
        // 
        this.plannedHeaderLabel.BackColor = Color.Gray;
        this.plannedLayout.SetColumnSpan(this.plannedHeaderLabel, 4);
        this.plannedHeaderLabel.Dock = DockStyle.Fill;
        this.plannedHeaderLabel.ForeColor = Color.White;
        this.plannedHeaderLabel.Location = new Point(30, 0);
        this.plannedHeaderLabel.Name = StringResources.hic(-1776208065);
        this.plannedHeaderLabel.Padding = new Padding(2);
        this.plannedHeaderLabel.Size = new Size(432, 28);
        this.plannedHeaderLabel.TabIndex = 149;
        this.plannedHeaderLabel.Text = StringResources.hic(-1776208088);
        this.plannedHeaderLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // plannedStartLabel
        // 
        this.plannedStartLabel.AutoSize = true;
        this.plannedLayout.SetColumnSpan(this.plannedStartLabel, 2);
        this.plannedStartLabel.Dock = DockStyle.Right;
        this.plannedStartLabel.Location = new Point(6, 28);
        this.plannedStartLabel.Name = StringResources.hic(-1776208097);
        this.plannedStartLabel.Padding = new Padding(0, 6, 0, 0);
        this.plannedStartLabel.Size = new Size(108, 29);
        this.plannedStartLabel.TabIndex = 104;
        this.plannedStartLabel.Text = StringResources.hic(-1776207886);
        // 
        // plannedStartDateEdit
        // 
        this.plannedStartDateEdit.Dock = DockStyle.Fill;
        this.plannedStartDateEdit.EditValue = null;
        this.plannedStartDateEdit.Location = new Point(120, 31);
        this.plannedStartDateEdit.Name = StringResources.hic(-1776207893);
        this.plannedStartDateEdit.SetNullValueType(NullableDateEdit.NullValueType.Min);
        this.plannedStartDateEdit.NullValue = string.Empty;
        this.plannedStartDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
        this.plannedStartDateEdit.Properties.Appearance.Font = new Font(StringResources.hic(-1775816343), 9F);
        this.plannedStartDateEdit.Properties.Appearance.Options.UseFont = true;
        this.plannedStartDateEdit.Properties.AutoHeight = false;
        this.plannedStartDateEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
        this.plannedStartDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.plannedStartDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.plannedStartDateEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
        this.plannedStartDateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
        this.plannedStartDateEdit.Properties.MaxValue = new DateTime(9998, 12, 31, 0, 0, 0, 0);
        this.plannedStartDateEdit.Properties.MinValue = new DateTime(1753, 1, 1, 0, 0, 0, 0);
        this.plannedStartDateEdit.Properties.NullDate = new DateTime(1753, 1, 1, 0, 0, 0, 0);
        this.plannedStartDateEdit.IsRequired = false;
        this.plannedStartDateEdit.Size = new Size(84, 23);
        this.plannedStartDateEdit.TabIndex = 22;
        this.plannedStartDateEdit.BoundValue = null;
        this.plannedStartDateEdit.DateTimeChanged += new EventHandler(this.OnPlannedStartDateChanged);
        // 
        // plannedHandoverLabel
        // 
        this.plannedHandoverLabel.AutoSize = true;
        this.plannedHandoverLabel.Dock = DockStyle.Right;
        this.plannedHandoverLabel.Location = new Point(267, 28);
        this.plannedHandoverLabel.Name = StringResources.hic(-1776207922);
        this.plannedHandoverLabel.Padding = new Padding(0, 6, 0, 0);
        this.plannedHandoverLabel.Size = new Size(105, 29);
        this.plannedHandoverLabel.TabIndex = 108;
        this.plannedHandoverLabel.Text = StringResources.hic(-1776207964);
        // 
        // plannedHandoverDateEdit
        // 
        this.plannedHandoverDateEdit.Dock = DockStyle.Fill;
        this.plannedHandoverDateEdit.EditValue = null;
        this.plannedHandoverDateEdit.Location = new Point(378, 31);
        this.plannedHandoverDateEdit.Name = StringResources.hic(-1776207987);
        this.plannedHandoverDateEdit.SetNullValueType(NullableDateEdit.NullValueType.Min);
        this.plannedHandoverDateEdit.NullValue = string.Empty;
        this.plannedHandoverDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
        this.plannedHandoverDateEdit.Properties.Appearance.Font = new Font(StringResources.hic(-1775816343), 9F);
        this.plannedHandoverDateEdit.Properties.Appearance.Options.UseFont = true;
        this.plannedHandoverDateEdit.Properties.AutoHeight = false;
        this.plannedHandoverDateEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
        this.plannedHandoverDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.plannedHandoverDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.plannedHandoverDateEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
        this.plannedHandoverDateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
        this.plannedHandoverDateEdit.Properties.MaxValue = new DateTime(9998, 12, 31, 0, 0, 0, 0);
        this.plannedHandoverDateEdit.Properties.MinValue = new DateTime(1753, 1, 1, 0, 0, 0, 0);
        this.plannedHandoverDateEdit.Properties.NullDate = new DateTime(1753, 1, 1, 0, 0, 0, 0);
        this.plannedHandoverDateEdit.IsRequired = false;
        this.plannedHandoverDateEdit.Size = new Size(84, 23);
        this.plannedHandoverDateEdit.TabIndex = 23;
        this.plannedHandoverDateEdit.BoundValue = null;
        this.plannedHandoverDateEdit.DateTimeChanged += new EventHandler(this.OnPlannedHandoverDateChanged);
        // 
        // orderLayout
        // 
        this.orderLayout.ColumnCount = 4;
        this.orderLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
        this.orderLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
        this.orderLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
        this.orderLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.orderLayout.Controls.Add(this.orderBadgeLabel, 0, 0);
        this.orderLayout.Controls.Add(this.orderHeaderLabel, 1, 0);
        this.orderLayout.Controls.Add(this.orderDateLabel, 0, 1);
        this.orderLayout.Controls.Add(this.orderDateEdit, 2, 1);
        this.orderLayout.Controls.Add(this.autoOrderDateCheckBox, 3, 1);
        this.orderLayout.Location = new Point(469, 63);
        this.orderLayout.Name = StringResources.hic(-1775910466);
        this.orderLayout.RowCount = 2;
        this.orderLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        this.orderLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        this.orderLayout.Size = new Size(505, 57);
        this.orderLayout.TabIndex = 202;
        // 
        // orderBadgeLabel
        // 
        this.orderBadgeLabel.BackColor = Color.Gray;
        this.orderBadgeLabel.Dock = DockStyle.Fill;
        this.orderBadgeLabel.ForeColor = Color.White;
        this.orderBadgeLabel.Location = new Point(3, 0);
        this.orderBadgeLabel.Name = StringResources.hic(-1776208285);
        this.orderBadgeLabel.Padding = new Padding(2);
        this.orderBadgeLabel.Size = new Size(21, 28);
        this.orderBadgeLabel.TabIndex = 155;
        this.orderBadgeLabel.Text = StringResources.hic(-1776208320);
        this.orderBadgeLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // orderHeaderLabel
        // 
        this.orderHeaderLabel.BackColor = Color.Gray;
        this.orderLayout.SetColumnSpan(this.orderHeaderLabel, 3);
        this.orderHeaderLabel.Dock = DockStyle.Fill;
        this.orderHeaderLabel.ForeColor = Color.White;
        this.orderHeaderLabel.Location = new Point(30, 0);
        this.orderHeaderLabel.Name = StringResources.hic(-1776208311);
        this.orderHeaderLabel.Padding = new Padding(2);
        this.orderHeaderLabel.Size = new Size(472, 28);
        this.orderHeaderLabel.TabIndex = 147;
        this.orderHeaderLabel.Text = StringResources.hic(-1775845465);
        this.orderHeaderLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // orderDateLabel
        // 
        this.orderDateLabel.AutoSize = true;
        this.orderLayout.SetColumnSpan(this.orderDateLabel, 2);
        this.orderDateLabel.Dock = DockStyle.Right;
        this.orderDateLabel.Location = new Point(27, 28);
        this.orderDateLabel.Name = StringResources.hic(-1776208340);
        this.orderDateLabel.Padding = new Padding(0, 6, 0, 0);
        this.orderDateLabel.Size = new Size(107, 29);
        this.orderDateLabel.TabIndex = 145;
        this.orderDateLabel.Text = StringResources.hic(-1776208379);
        // 
        // orderDateEdit
        // 
        this.orderDateEdit.Dock = DockStyle.Fill;
        this.orderDateEdit.EditValue = null;
        this.orderDateEdit.Location = new Point(140, 31);
        this.orderDateEdit.Name = StringResources.hic(-1776208132);
        this.orderDateEdit.SetNullValueType(NullableDateEdit.NullValueType.Min);
        this.orderDateEdit.NullValue = string.Empty;
        this.orderDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
        this.orderDateEdit.Properties.Appearance.Font = new Font(StringResources.hic(-1775816343), 9F);
        this.orderDateEdit.Properties.Appearance.Options.UseFont = true;
        this.orderDateEdit.Properties.AutoHeight = false;
        this.orderDateEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
        this.orderDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.orderDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.orderDateEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
        this.orderDateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
        this.orderDateEdit.Properties.MaxValue = new DateTime(9998, 12, 31, 0, 0, 0, 0);
        this.orderDateEdit.Properties.MinValue = new DateTime(1753, 1, 1, 0, 0, 0, 0);
        this.orderDateEdit.Properties.NullDate = new DateTime(1753, 1, 1, 0, 0, 0, 0);
        this.orderDateEdit.IsRequired = false;
        this.orderDateEdit.Size = new Size(84, 23);
        this.orderDateEdit.TabIndex = 20;
        this.orderDateEdit.BoundValue = null;
        this.orderDateEdit.DateTimeChanged += new EventHandler(this.OnOrderDateChanged);
        // 
        // autoOrderDateCheckBox
        // 
        this.autoOrderDateCheckBox.AutoSize = true;
        this.autoOrderDateCheckBox.Dock = DockStyle.Fill;
        this.autoOrderDateCheckBox.Location = new Point(230, 31);
        this.autoOrderDateCheckBox.Name = StringResources.hic(-1776208171);
        this.autoOrderDateCheckBox.Padding = new Padding(0, 2, 0, 0);
        this.autoOrderDateCheckBox.Size = new Size(272, 23);
        this.autoOrderDateCheckBox.TabIndex = 21;
        this.autoOrderDateCheckBox.Text = StringResources.hic(-1776208201);
        this.autoOrderDateCheckBox.UseVisualStyleBackColor = true;
        this.autoOrderDateCheckBox.CheckedChanged += new EventHandler(this.OnAutoOrderDateChanged);
        // 
        // offerLayout
        // 
        this.offerLayout.ColumnCount = 4;
        this.offerLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
        this.offerLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
        this.offerLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
        this.offerLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.offerLayout.Controls.Add(this.offerBadgeLabel, 0, 0);
        this.offerLayout.Controls.Add(this.offerHeaderLabel, 1, 0);
        this.offerLayout.Controls.Add(this.offerDateLabel, 0, 1);
        this.offerLayout.Controls.Add(this.offerDateEdit, 2, 1);
        this.offerLayout.Controls.Add(this.autoOfferDateCheckBox, 3, 1);
        this.offerLayout.Location = new Point(2, 63);
        this.offerLayout.Name = StringResources.hic(-1775903196);
        this.offerLayout.RowCount = 2;
        this.offerLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        this.offerLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        this.offerLayout.Size = new Size(465, 57);
        this.offerLayout.TabIndex = 202;
        // 
        // offerBadgeLabel
        // 
        this.offerBadgeLabel.BackColor = Color.Gray;
        this.offerBadgeLabel.Dock = DockStyle.Fill;
        this.offerBadgeLabel.ForeColor = Color.White;
        this.offerBadgeLabel.Location = new Point(3, 0);
        this.offerBadgeLabel.Name = StringResources.hic(-1776207510);
        this.offerBadgeLabel.Padding = new Padding(2);
        this.offerBadgeLabel.Size = new Size(21, 28);
        this.offerBadgeLabel.TabIndex = 154;
        this.offerBadgeLabel.Text = StringResources.hic(-1776207540);
        this.offerBadgeLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // offerHeaderLabel
        // 
        this.offerHeaderLabel.BackColor = Color.Gray;
        this.offerLayout.SetColumnSpan(this.offerHeaderLabel, 3);
        this.offerHeaderLabel.Dock = DockStyle.Fill;
        this.offerHeaderLabel.ForeColor = Color.White;
        this.offerHeaderLabel.Location = new Point(30, 0);
        this.offerHeaderLabel.Name = StringResources.hic(-1776207563);
        this.offerHeaderLabel.Padding = new Padding(2);
        this.offerHeaderLabel.Size = new Size(432, 28);
        this.offerHeaderLabel.TabIndex = 143;
        this.offerHeaderLabel.Text = StringResources.hic(-1775845451);
        this.offerHeaderLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // offerDateLabel
        // 
        this.offerDateLabel.AutoSize = true;
        this.offerLayout.SetColumnSpan(this.offerDateLabel, 2);
        this.offerDateLabel.Dock = DockStyle.Right;
        this.offerDateLabel.Location = new Point(26, 28);
        this.offerDateLabel.Name = StringResources.hic(-1776207571);
        this.offerDateLabel.Padding = new Padding(0, 6, 0, 0);
        this.offerDateLabel.Size = new Size(88, 29);
        this.offerDateLabel.TabIndex = 139;
        this.offerDateLabel.Text = StringResources.hic(-1776207609);
        // 
        // offerDateEdit
        // 
        this.offerDateEdit.Dock = DockStyle.Fill;
        this.offerDateEdit.EditValue = null;
        this.offerDateEdit.Location = new Point(120, 31);
        this.offerDateEdit.Name = StringResources.hic(-1776207373);
        this.offerDateEdit.SetNullValueType(NullableDateEdit.NullValueType.Min);
        this.offerDateEdit.NullValue = string.Empty;
        this.offerDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
        this.offerDateEdit.Properties.Appearance.Font = new Font(StringResources.hic(-1775816343), 9F);
        this.offerDateEdit.Properties.Appearance.Options.UseFont = true;
        this.offerDateEdit.Properties.AutoHeight = false;
        this.offerDateEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
        this.offerDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.offerDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.offerDateEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
        this.offerDateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
        this.offerDateEdit.Properties.MaxValue = new DateTime(9998, 12, 31, 0, 0, 0, 0);
        this.offerDateEdit.Properties.MinValue = new DateTime(1753, 1, 1, 0, 0, 0, 0);
        this.offerDateEdit.Properties.NullDate = new DateTime(1753, 1, 1, 0, 0, 0, 0);
        this.offerDateEdit.IsRequired = false;
        this.offerDateEdit.Size = new Size(84, 23);
        this.offerDateEdit.TabIndex = 18;
        this.offerDateEdit.BoundValue = null;
        this.offerDateEdit.DateTimeChanged += new EventHandler(this.OnOfferDateChanged);
        // 
        // autoOfferDateCheckBox
        // 
        this.autoOfferDateCheckBox.AutoSize = true;
        this.autoOfferDateCheckBox.Dock = DockStyle.Fill;
        this.autoOfferDateCheckBox.Location = new Point(210, 31);
        this.autoOfferDateCheckBox.Name = StringResources.hic(-1776207379);
        this.autoOfferDateCheckBox.Padding = new Padding(0, 2, 0, 0);
        this.autoOfferDateCheckBox.Size = new Size(252, 23);
        this.autoOfferDateCheckBox.TabIndex = 19;
        this.autoOfferDateCheckBox.Text = StringResources.hic(-1776207424);
        this.autoOfferDateCheckBox.UseVisualStyleBackColor = true;
        this.autoOfferDateCheckBox.CheckedChanged += new EventHandler(this.OnAutoOfferDateChanged);
        // 
        // processingLayout
        // 
        this.processingLayout.ColumnCount = 4;
        this.processingLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
        this.processingLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
        this.processingLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
        this.processingLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.processingLayout.Controls.Add(this.processingBadgeLabel, 0, 0);
        this.processingLayout.Controls.Add(this.processingHeaderLabel, 1, 0);
        this.processingLayout.Controls.Add(this.processByLabel, 0, 1);
        this.processingLayout.Controls.Add(this.processByDateEdit, 2, 1);
        this.processingLayout.Controls.Add(this.deadlineStatusLabel, 3, 1);
        this.processingLayout.Location = new Point(469, 0);
        this.processingLayout.Name = StringResources.hic(-1775903676);
        this.processingLayout.RowCount = 2;
        this.processingLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        this.processingLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        this.processingLayout.Size = new Size(505, 57);
        this.processingLayout.TabIndex = 202;
        // 
        // processingBadgeLabel
        // 
        this.processingBadgeLabel.BackColor = Color.Gray;
        this.processingBadgeLabel.Dock = DockStyle.Fill;
        this.processingBadgeLabel.ForeColor = Color.White;
        this.processingBadgeLabel.Location = new Point(3, 0);
        this.processingBadgeLabel.Name = StringResources.hic(-1776207751);
        this.processingBadgeLabel.Padding = new Padding(2);
        this.processingBadgeLabel.Size = new Size(21, 28);
        this.processingBadgeLabel.TabIndex = 153;
        this.processingBadgeLabel.Text = StringResources.hic(-1776207783);
        this.processingBadgeLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // processingHeaderLabel
        // 
        this.processingHeaderLabel.BackColor = Color.Gray;
        this.processingLayout.SetColumnSpan(this.processingHeaderLabel, 3);
        this.processingHeaderLabel.Dock = DockStyle.Fill;
        this.processingHeaderLabel.ForeColor = Color.White;
        this.processingHeaderLabel.Location = new Point(30, 0);
        this.processingHeaderLabel.Name = StringResources.hic(-1776207794);
        this.processingHeaderLabel.Padding = new Padding(2);
        this.processingHeaderLabel.Size = new Size(472, 28);
        this.processingHeaderLabel.TabIndex = 150;
        this.processingHeaderLabel.Text = StringResources.hic(-1776207836);
        this.processingHeaderLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // processByLabel
        // 
        this.processByLabel.AutoSize = true;
        this.processingLayout.SetColumnSpan(this.processByLabel, 2);
        this.processByLabel.Dock = DockStyle.Right;
        this.processByLabel.Location = new Point(11, 28);
        this.processByLabel.Name = StringResources.hic(-1776207631);
        this.processByLabel.Padding = new Padding(0, 6, 0, 0);
        this.processByLabel.Size = new Size(123, 29);
        this.processByLabel.TabIndex = 132;
        this.processByLabel.Text = StringResources.hic(-1776207657);
        // 
        // processByDateEdit
        // 
        this.processByDateEdit.Dock = DockStyle.Fill;
        this.processByDateEdit.EditValue = null;
        this.processByDateEdit.Location = new Point(140, 31);
        this.processByDateEdit.Name = StringResources.hic(-1776207670);
        this.processByDateEdit.SetNullValueType(NullableDateEdit.NullValueType.Min);
        this.processByDateEdit.NullValue = string.Empty;
        this.processByDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
        this.processByDateEdit.Properties.Appearance.Font = new Font(StringResources.hic(-1775816343), 9F);
        this.processByDateEdit.Properties.Appearance.Options.UseFont = true;
        this.processByDateEdit.Properties.AutoHeight = false;
        this.processByDateEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
        this.processByDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.processByDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.processByDateEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
        this.processByDateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
        this.processByDateEdit.Properties.MaxValue = new DateTime(9998, 12, 31, 0, 0, 0, 0);
        this.processByDateEdit.Properties.MinValue = new DateTime(1753, 1, 1, 0, 0, 0, 0);
        this.processByDateEdit.Properties.NullDate = new DateTime(1753, 1, 1, 0, 0, 0, 0);
        this.processByDateEdit.IsRequired = false;
        this.processByDateEdit.Size = new Size(84, 23);
        this.processByDateEdit.TabIndex = 17;
        this.processByDateEdit.BoundValue = null;
        this.processByDateEdit.DateTimeChanged += new EventHandler(this.OnProcessByDateChanged);
        // 
        // deadlineStatusLabel
        // 
        this.deadlineStatusLabel.AutoSize = true;
        this.deadlineStatusLabel.Dock = DockStyle.Fill;
        this.deadlineStatusLabel.Font = new Font(StringResources.hic(-1775816343), 9F);
        this.deadlineStatusLabel.ForeColor = Color.Black;
        this.deadlineStatusLabel.Location = new Point(230, 28);
        this.deadlineStatusLabel.Name = StringResources.hic(-1776207712);
        this.deadlineStatusLabel.Padding = new Padding(0, 6, 0, 0);
        this.deadlineStatusLabel.Size = new Size(272, 29);
        this.deadlineStatusLabel.TabIndex = 158;
        this.deadlineStatusLabel.Text = StringResources.hic(-1775815831);
        // 
        // inquiryLayout
        // 
        this.inquiryLayout.ColumnCount = 4;
        this.inquiryLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
        this.inquiryLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
        this.inquiryLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
        this.inquiryLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.inquiryLayout.Controls.Add(this.inquiryHeaderLabel, 1, 0);
        this.inquiryLayout.Controls.Add(this.inquiryBadgeLabel, 0, 0);
        this.inquiryLayout.Controls.Add(this.inquiryDateEdit, 2, 1);
        this.inquiryLayout.Controls.Add(this.autoInquiryDateCheckBox, 3, 1);
        this.inquiryLayout.Controls.Add(this.inquiryDateLabel, 0, 1);
        this.inquiryLayout.Location = new Point(2, 0);
        this.inquiryLayout.Name = StringResources.hic(-1775904876);
        this.inquiryLayout.RowCount = 2;
        this.inquiryLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        this.inquiryLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        this.inquiryLayout.Size = new Size(465, 57);
        this.inquiryLayout.TabIndex = 202;
        // 
        // inquiryHeaderLabel
        // 
        this.inquiryHeaderLabel.BackColor = Color.Gray;
        this.inquiryLayout.SetColumnSpan(this.inquiryHeaderLabel, 3);
        this.inquiryHeaderLabel.Dock = DockStyle.Fill;
        this.inquiryHeaderLabel.ForeColor = Color.White;
        this.inquiryHeaderLabel.Location = new Point(30, 0);
        this.inquiryHeaderLabel.Name = StringResources.hic(-1776207739);
        this.inquiryHeaderLabel.Padding = new Padding(2);
        this.inquiryHeaderLabel.Size = new Size(432, 28);
        this.inquiryHeaderLabel.TabIndex = 142;
        this.inquiryHeaderLabel.Text = StringResources.hic(-1775845438);
        this.inquiryHeaderLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // inquiryBadgeLabel
        // 
        this.inquiryBadgeLabel.BackColor = Color.Gray;
        this.inquiryBadgeLabel.Dock = DockStyle.Fill;
        this.inquiryBadgeLabel.ForeColor = Color.White;
        this.inquiryBadgeLabel.Location = new Point(3, 0);
        this.inquiryBadgeLabel.Name = StringResources.hic(-1776206982);
        this.inquiryBadgeLabel.Padding = new Padding(2);
        this.inquiryBadgeLabel.Size = new Size(21, 28);
        this.inquiryBadgeLabel.TabIndex = 152;
        this.inquiryBadgeLabel.Text = StringResources.hic(-1776207011);
        this.inquiryBadgeLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // inquiryDateEdit
        // 
        this.inquiryDateEdit.Dock = DockStyle.Fill;
        this.inquiryDateEdit.EditValue = null;
        this.inquiryDateEdit.Location = new Point(120, 31);
        this.inquiryDateEdit.Name = StringResources.hic(-1776207038);
        this.inquiryDateEdit.SetNullValueType(NullableDateEdit.NullValueType.Min);
        this.inquiryDateEdit.NullValue = string.Empty;
        this.inquiryDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
        this.inquiryDateEdit.Properties.Appearance.Font = new Font(StringResources.hic(-1775816343), 9F);
        this.inquiryDateEdit.Properties.Appearance.Options.UseFont = true;
        this.inquiryDateEdit.Properties.AutoHeight = false;
        this.inquiryDateEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
        this.inquiryDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.inquiryDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.inquiryDateEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
        this.inquiryDateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
        this.inquiryDateEdit.Properties.MaxValue = new DateTime(9998, 12, 31, 0, 0, 0, 0);
        this.inquiryDateEdit.Properties.MinValue = new DateTime(1753, 1, 1, 0, 0, 0, 0);
        this.inquiryDateEdit.Properties.NullDate = new DateTime(1753, 1, 1, 0, 0, 0, 0);
        this.inquiryDateEdit.IsRequired = false;
        this.inquiryDateEdit.Size = new Size(84, 23);
        this.inquiryDateEdit.TabIndex = 15;
        this.inquiryDateEdit.BoundValue = null;
        this.inquiryDateEdit.DateTimeChanged += new EventHandler(this.OnInquiryDateChanged);
        // 
        // autoInquiryDateCheckBox
        // 
        this.autoInquiryDateCheckBox.AutoSize = true;
        this.autoInquiryDateCheckBox.Dock = DockStyle.Fill;
        this.autoInquiryDateCheckBox.Location = new Point(210, 31);
        this.autoInquiryDateCheckBox.Name = StringResources.hic(-1776207043);
        this.autoInquiryDateCheckBox.Padding = new Padding(0, 2, 0, 0);
        this.autoInquiryDateCheckBox.Size = new Size(252, 23);
        this.autoInquiryDateCheckBox.TabIndex = 16;
        this.autoInquiryDateCheckBox.Text = StringResources.hic(-1776207087);
        this.autoInquiryDateCheckBox.UseVisualStyleBackColor = true;
        this.autoInquiryDateCheckBox.CheckedChanged += new EventHandler(this.OnAutoInquiryDateChanged);
        // 
        // inquiryDateLabel
        // 
        this.inquiryDateLabel.AutoSize = true;
        this.inquiryLayout.SetColumnSpan(this.inquiryDateLabel, 2);
        this.inquiryDateLabel.Dock = DockStyle.Right;
        this.inquiryDateLabel.Location = new Point(19, 28);
        this.inquiryDateLabel.Name = StringResources.hic(-1776206904);
        this.inquiryDateLabel.Padding = new Padding(0, 6, 0, 0);
        this.inquiryDateLabel.Size = new Size(95, 29);
        this.inquiryDateLabel.TabIndex = 129;
        this.inquiryDateLabel.Text = StringResources.hic(-1776206941);
        // 
        // hintLabel
        // 
        this.hintLabel.AutoSize = true;
        this.hintLabel.Location = new Point(104, 119);
        this.hintLabel.Name = StringResources.hic(-1776206948);
        this.hintLabel.Size = new Size(601, 15);
        this.hintLabel.TabIndex = 178;
        this.hintLabel.Text = StringResources.hic(-1776207246);
        // 
        // tabImageList
        // 
        this.tabImageList.ImageStream = (ImageListStreamer)resources.GetObject(StringResources.hic(-1776207211));
        this.tabImageList.TransparentColor = Color.Transparent;
        this.tabImageList.Images.SetKeyName(0, StringResources.hic(-1776207222));
        // 
        // spacerLabel
        // 
        this.spacerLabel.BackColor = SystemColors.Control;
        this.spacerLabel.Location = new Point(773, 656);
        this.spacerLabel.Name = StringResources.hic(-1776206493);
        this.spacerLabel.Size = new Size(41, 25);
        this.spacerLabel.TabIndex = 181;
        // 
        // customFieldsHeaderField
        // 
        this.customFieldsHeaderField.SetText(StringResources.hic(-1775901905));
        this.customFieldsHeaderField.Location = new Point(594, 3);
        this.customFieldsHeaderField.Name = StringResources.hic(-1775893397);
        this.customFieldsHeaderField.Size = new Size(402, 21);
        this.customFieldsHeaderField.TabIndex = 162;
        this.customFieldsHeaderField.TabStop = false;
        // 
        // peopleHeaderField
        // 
        this.peopleHeaderField.SetText(StringResources.hic(-1776206527));
        this.peopleHeaderField.Location = new Point(7, 187);
        this.peopleHeaderField.Name = StringResources.hic(-1775918353);
        this.peopleHeaderField.Size = new Size(576, 21);
        this.peopleHeaderField.TabIndex = 159;
        this.peopleHeaderField.TabStop = false;
        // 
        // companyHeaderField
        // 
        this.companyHeaderField.SetText(StringResources.hic(-1775912421));
        this.companyHeaderField.Location = new Point(7, 51);
        this.companyHeaderField.Name = StringResources.hic(-1775887146);
        this.companyHeaderField.Size = new Size(576, 21);
        this.companyHeaderField.TabIndex = 123;
        this.companyHeaderField.TabStop = false;
        // 
        // titleHeaderField
        // 
        this.titleHeaderField.SetText(StringResources.hic(-1776206564));
        this.titleHeaderField.Location = new Point(7, 3);
        this.titleHeaderField.Name = StringResources.hic(-1775819807);
        this.titleHeaderField.Size = new Size(576, 21);
        this.titleHeaderField.TabIndex = 1;
        this.titleHeaderField.TabStop = false;
        // 
        // OrderDetailForm
        // 
        this.AutoScaleDimensions = new SizeF(7F, 15F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(1008, 721);
        this.Controls.Add(this.mainTabControl);
        this.Name = StringResources.hic(-1776206349);
        this.Text = StringResources.hic(-1775816307);
        this.FormClosed += new FormClosedEventHandler(this.OnFormClosed);
        this.Controls.SetChildIndex(this.mainTabControl, 0);
        this.mainTabControl.ResumeLayout(false);
        this.mainTabPage.ResumeLayout(false);
        this.summaryLayout.ResumeLayout(false);
        this.ratingPanel.ResumeLayout(false);
        this.ratingPanel.PerformLayout();
        this.peopleLayout.ResumeLayout(false);
        this.peopleLayout.PerformLayout();
        ((ISupportInitialize)(this.lastCheckDateEdit.Properties.CalendarTimeProperties)).EndInit();
        ((ISupportInitialize)(this.lastCheckDateEdit.Properties)).EndInit();
        this.companyLayout.ResumeLayout(false);
        this.companyLayout.PerformLayout();
        this.headerLayout.ResumeLayout(false);
        this.headerLayout.PerformLayout();
        this.detailTabControl.ResumeLayout(false);
        this.datesTabPage.ResumeLayout(false);
        this.datesTabPage.PerformLayout();
        this.actualLayout.ResumeLayout(false);
        this.actualLayout.PerformLayout();
        ((ISupportInitialize)(this.startDateEdit.Properties.CalendarTimeProperties)).EndInit();
        ((ISupportInitialize)(this.startDateEdit.Properties)).EndInit();
        ((ISupportInitialize)(this.handoverDateEdit.Properties.CalendarTimeProperties)).EndInit();
        ((ISupportInitialize)(this.handoverDateEdit.Properties)).EndInit();
        this.plannedLayout.ResumeLayout(false);
        this.plannedLayout.PerformLayout();
        ((ISupportInitialize)(this.plannedStartDateEdit.Properties.CalendarTimeProperties)).EndInit();
        ((ISupportInitialize)(this.plannedStartDateEdit.Properties)).EndInit();
        ((ISupportInitialize)(this.plannedHandoverDateEdit.Properties.CalendarTimeProperties)).EndInit();
        ((ISupportInitialize)(this.plannedHandoverDateEdit.Properties)).EndInit();
        this.orderLayout.ResumeLayout(false);
        this.orderLayout.PerformLayout();
        ((ISupportInitialize)(this.orderDateEdit.Properties.CalendarTimeProperties)).EndInit();
        ((ISupportInitialize)(this.orderDateEdit.Properties)).EndInit();
        this.offerLayout.ResumeLayout(false);
        this.offerLayout.PerformLayout();
        ((ISupportInitialize)(this.offerDateEdit.Properties.CalendarTimeProperties)).EndInit();
        ((ISupportInitialize)(this.offerDateEdit.Properties)).EndInit();
        this.processingLayout.ResumeLayout(false);
        this.processingLayout.PerformLayout();
        ((ISupportInitialize)(this.processByDateEdit.Properties.CalendarTimeProperties)).EndInit();
        ((ISupportInitialize)(this.processByDateEdit.Properties)).EndInit();
        this.inquiryLayout.ResumeLayout(false);
        this.inquiryLayout.PerformLayout();
        ((ISupportInitialize)(this.inquiryDateEdit.Properties.CalendarTimeProperties)).EndInit();
        ((ISupportInitialize)(this.inquiryDateEdit.Properties)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private TabPage notesTabPage;
    private TextLoaderControl notesEditor;
    private TabPage commentTabPage;
    private TextLoaderControl commentEditor;
    private TabPage relatedDocumentsTabPage;
    private RelatedDocumentsEditor relatedDocumentsEditor;
    private TabPage itemsTabPage;
    private ItemListGrid itemListGrid;
    private TabPage attachmentsTabPage;
    private ParentLinkedListEditor attachmentsEditor;
    private IContainer components;
    private GuardedTabControl mainTabControl;
    private TabPage mainTabPage;
    private IconTextField titleHeaderField;
    private CheckBox closedCheckBox;
    private Label ratingLabel;
    private Label handoverLabel;
    private Label plannedHandoverLabel;
    private Label startLabel;
    private Label plannedStartLabel;
    private DecimalTextBox ratingBox;
    private TabControl notesTabControl;
    private Label companyLabel;
    private EntityPicker contactPicker;
    private EntityPicker companyPicker;
    private Label contactLabel;
    private TextBox phoneBox;
    private Label phoneLabel;
    private FilePathBox emailBox;
    private Label emailLabel;
    private IconTextField companyHeaderField;
    private Label functionLabel;
    private TextBox functionBox;
    private CheckBox autoInquiryDateCheckBox;
    private Label inquiryDateLabel;
    private Label responsiblePersonLabel;
    private TextBox responsiblePersonBox;
    private Label assignedPersonLabel;
    private TextBox assignedPersonBox;
    private Label processByLabel;
    private CheckBox autoOfferDateCheckBox;
    private Label offerDateLabel;
    private Label offerHeaderLabel;
    private Label inquiryHeaderLabel;
    private Label orderHeaderLabel;
    private CheckBox autoOrderDateCheckBox;
    private Label orderDateLabel;
    private Label processingHeaderLabel;
    private Label plannedHeaderLabel;
    private Label actualHeaderLabel;
    private Label processingBadgeLabel;
    private Label inquiryBadgeLabel;
    private Label offerBadgeLabel;
    private Label orderBadgeLabel;
    private Label actualBadgeLabel;
    private Label plannedBadgeLabel;
    private Label deadlineStatusLabel;
    private IconTextField peopleHeaderField;
    private Label lastCheckLabel;
    private IconTextField customFieldsHeaderField;
    private Label cityLabel;
    private TextBox cityBox;
    private TextBox postalCodeBox;
    private Label postalCodeLabel;
    private Label streetLabel;
    private TextBox streetBox;
    private NullableDateEdit inquiryDateEdit;
    private NullableDateEdit processByDateEdit;
    private NullableDateEdit offerDateEdit;
    private NullableDateEdit orderDateEdit;
    private NullableDateEdit plannedStartDateEdit;
    private NullableDateEdit plannedHandoverDateEdit;
    private NullableDateEdit startDateEdit;
    private NullableDateEdit handoverDateEdit;
    private NullableDateEdit lastCheckDateEdit;
    private Label hintLabel;
    private OrderStyleLegendPanel styleLegendPanel;
    private Label spacerLabel;
    private Label countryLabel;
    private TextBox countryBox;
    private FilePathBox companyIdBox;
    private TextBox taxIdBox;
    private Label taxIdLabel;
    private Label companyIdLabel;
    private IconTextField summaryHeaderField;
    private ProfitSummaryPanel profitSummaryPanel;
    private TabControl detailTabControl;
    private TabPage datesTabPage;
    private ImageList tabImageList;
    internal DevExpress.XtraEditors.LabelControl ProfitBasisLabel;
    internal DevExpress.XtraEditors.LabelControl HelpLinkLabel;
    internal DevExpress.XtraEditors.LabelControl CustomFormatLabel;
    private TableLayoutPanel headerLayout;
    private Label abbreviationLabel;
    private EntityPicker abbreviationPicker;
    private Label nameLabel;
    private TextBox nameBox;
    private TableLayoutPanel companyLayout;
    private Label companyLayoutSpacerLabel;
    private TableLayoutPanel peopleLayout;
    private TableLayoutPanel inquiryLayout;
    private TableLayoutPanel processingLayout;
    private TableLayoutPanel offerLayout;
    private TableLayoutPanel orderLayout;
    private TableLayoutPanel plannedLayout;
    private TableLayoutPanel actualLayout;
    private TableLayoutPanel summaryLayout;
    private Panel ratingPanel;
    private CustomFieldsPanel customFieldsPanel;
}
