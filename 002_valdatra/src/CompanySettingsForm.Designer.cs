using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

internal sealed partial class CompanySettingsForm : BaseEditForm
{
    private void AddPickerThreeItem()
    {
        AgendaListObject list = new AgendaListObject(((SalesDefaultsSettings)(this.BaseObject)).BaseApplication);
        try
        {
            if (list.OpenFilterDialog())
            {
                OfferTemplateList.LoadFromDatabase(((SalesDefaultsSettings)(this.BaseObject)).BaseApplication.SQLServer.AgendaConnection, StringResources.hic(-1775901862), StringResources.hic(-1775815170), list.SelectedID);
            }
        }
        finally
        {
            list.Dispose();
        }
    }

    private void OnPickerThreeEditClick(object sender, System.EventArgs e)
    {
        EditPickerThreeItem();
    }

    private void EditPickerThreeItem()
    {
        RoundingCard card = new RoundingCard(((SalesDefaultsSettings)(this.BaseObject)).BaseApplication);
        try
        {
            if (card.Edit(OfferTemplateList.SelectedId()))
            {
                OfferTemplateList.LoadFromDatabase(((SalesDefaultsSettings)(this.BaseObject)).BaseApplication.SQLServer.AgendaConnection, StringResources.hic(-1775901862), StringResources.hic(-1775815170), card.Id);
            }
        }
        finally
        {
            card.Dispose();
        }
    }

    private void OnOptionFiveChanged(object sender, System.EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
            this.WasChangeInComponent = true;
        }
    }

    private void OnOptionEightChanged(object sender, System.EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
            this.WasChangeInComponent = true;
        }
    }

    private void OnOptionTenChanged(object sender, System.EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
            this.WasChangeInComponent = true;
        }
    }

    private void OnPickerFourAddClick(object sender, System.EventArgs e)
    {
        AddPickerFourItem();
    }

    private void AddPickerFourItem()
    {
        ContactListObject list = new ContactListObject(((SalesDefaultsSettings)(this.BaseObject)).BaseApplication);
        try
        {
            if (list.ShowFilter2())
            {
                RequestTemplateList.LoadFromDatabase(((SalesDefaultsSettings)(this.BaseObject)).BaseApplication.SQLServer.AgendaConnection, StringResources.hic(-1775901856), StringResources.hic(-1775815170), list.SelectedID);
            }
        }
        finally
        {
            list.Dispose();
        }
    }

    private void OnPickerFiveAddClick(object sender, System.EventArgs e)
    {
        AddPickerFiveItem();
    }

    private void AddPickerFiveItem()
    {
        DocumentListView list = new DocumentListView(((SalesDefaultsSettings)(this.BaseObject)).BaseApplication);
        try
        {
            if (list.EditWithoutOwner())
            {
                OrderTemplateList.LoadFromDatabase(((SalesDefaultsSettings)(this.BaseObject)).BaseApplication.SQLServer.AgendaConnection, StringResources.hic(-1775901897), StringResources.hic(-1775815170), list.SelectedID);
            }
        }
        finally
        {
            list.Dispose();
        }
    }

    private void OnPickerFourEditClick(object sender, System.EventArgs e)
    {
        EditPickerFourItem();
    }

    private void EditPickerFourItem()
    {
        DocumentNumberSeriesCard card = new DocumentNumberSeriesCard(((SalesDefaultsSettings)(this.BaseObject)).BaseApplication);
        try
        {
            if (card.Edit(RequestTemplateList.SelectedId()))
            {
                RequestTemplateList.LoadFromDatabase(((SalesDefaultsSettings)(this.BaseObject)).BaseApplication.SQLServer.AgendaConnection, StringResources.hic(-1775901856), StringResources.hic(-1775815170), card.Id);
            }
        }
        finally
        {
            card.Dispose();
        }
    }

    private void OnPickerFiveEditClick(object sender, System.EventArgs e)
    {
        EditPickerFiveItem();
    }

    private void EditPickerFiveItem()
    {
        PaymentTypeCard card = new PaymentTypeCard(((SalesDefaultsSettings)(this.BaseObject)).BaseApplication);
        try
        {
            if (card.Edit(OrderTemplateList.SelectedId()))
            {
                OrderTemplateList.LoadFromDatabase(((SalesDefaultsSettings)(this.BaseObject)).BaseApplication.SQLServer.AgendaConnection, StringResources.hic(-1775901897), StringResources.hic(-1775815170), card.Id);
            }
        }
        finally
        {
            card.Dispose();
        }
    }

    private void OnOptionNineChanged(object sender, System.EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
            this.WasChangeInComponent = true;
        }
    }

    private void OnOptionSevenChanged(object sender, System.EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
            this.WasChangeInComponent = true;
        }
    }

    private void OnCheckOptionOneChanged(object sender, System.EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
            this.WasChangeInComponent = true;
        }
    }

    private void OnCheckOptionTwoChanged(object sender, System.EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
            this.WasChangeInComponent = true;
        }
    }

    private void OnCheckOptionThreeChanged(object sender, System.EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
            this.WasChangeInComponent = true;
        }
    }

    private void OnCheckOptionFourChanged(object sender, System.EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
            this.WasChangeInComponent = true;
        }
    }

    private void OnCheckOptionSixChanged(object sender, System.EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
            this.WasChangeInComponent = true;
        }
    }

    private void OnCheckOptionFiveChanged(object sender, System.EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
            this.WasChangeInComponent = true;
        }
    }

    private void OnCheckOptionEightChanged(object sender, System.EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
            this.WasChangeInComponent = true;
        }
    }

    private void OnCheckOptionSevenChanged(object sender, System.EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
            this.WasChangeInComponent = true;
        }
    }

    private void OnCheckOptionTenChanged(object sender, System.EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
            this.WasChangeInComponent = true;
        }
    }

    private void OnCheckOptionNineChanged(object sender, System.EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
            this.WasChangeInComponent = true;
        }
    }

    private void OnLoadXmlClick(object sender, System.EventArgs e)
    {
        LoadXmlData();
    }

    private void LoadXmlData()
    {
        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
        AgendaXmlObject xmlObject = new AgendaXmlObject(((SalesDefaultsSettings)(this.BaseObject)).BaseApplication, _advancedConfigData);
        try
        {
            xmlObject.HelpForXMLData = StringResources.hic(-1775900307);
            if (xmlObject.EditAsInnerObject())
            {
                this._advancedConfigData = xmlObject.XMLData;
                this.WasChangeInComponent = true;
            }
        }
        finally
        {
            xmlObject.Dispose();
        }
        this.Cursor = System.Windows.Forms.Cursors.Default;
    }

    private void OnSearchKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
        if (((TabPage)(this.MainTabs.GetSelectedTab())) == this.VatTab && !this.AdvancedConfigButton.Visible)
        {
            this.PendingFormatStyle += e.KeyChar.ToString();
            if (this.PendingFormatStyle.ToLower().Contains(StringResources.hic(-1775900672)))
            {
                this.AdvancedConfigButton.Visible = true;
            }
        }
    }

    private void OnToggleAdvancedClick(object sender, System.EventArgs e)
    {
        ToggleAdvancedMode();
    }

    private void ToggleAdvancedMode()
    {
        if (!((SalesDefaultsSettings)(this.BaseObject)).BaseApplication.CurrentUser.IsAdministrator)
        {
            ((SalesDefaultsSettings)(this.BaseObject)).BaseApplication.ShowMessage(StringResources.hic(-1775900429));
            return;
        }

        this.SetAdvancedMode(true);
    }

    private void SetAdvancedMode(bool advanced)
    {
        this.ExtraSettingsPanel.DateValue = DateTime.Now.Date;
        this.CustomFormatOptionTwo.Checked = true;
        this.CustomFormatOptionOne.Checked = false;
        this.TableLayoutTop.Visible = advanced;
        this.ExportButton.Enabled = !advanced;
    }

    private void OnSaveDeadlineClick(object sender, System.EventArgs e)
    {
        SaveDeadline();
    }

    private void SaveDeadline()
    {
        if (this.ExtraSettingsPanel.DateValue.Date == SettingsContainer.DatabaseSettings.MinDate)
        {
            ((SalesDefaultsSettings)(this.BaseObject)).BaseApplication.ShowMessage(StringResources.hic(-1775899814));
            return;
        }

        if (!(this.CustomFormatOptionTwo.Checked || this.CustomFormatOptionOne.Checked))
        {
            ((SalesDefaultsSettings)(this.BaseObject)).BaseApplication.ShowMessage(StringResources.hic(-1775899867));
            return;
        }

        if (((SalesDefaultsSettings)(this.BaseObject)).BaseApplication.ShowMessage(StringResources.hic(-1775899663), StringResources.hic(-1775814564), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation) != System.Windows.Forms.DialogResult.Yes)
        {
            return;
        }

        ((SalesDefaultsSettings)(this.BaseObject)).BaseApplication.CancelFlag = false;
        ((SalesDefaultsSettings)(this.BaseObject)).BaseApplication.ShowProgressWindow(StringResources.hic(-1775900046), true);
        if (((SalesDefaultsSettings)(this.BaseObject)).ProcessEntitiesSince(this.ExtraSettingsPanel.DateValue.Date, this.CustomFormatOptionTwo.Checked, this.CustomFormatOptionOne.Checked))
        {
            ((SalesDefaultsSettings)(this.BaseObject)).BaseApplication.ShowMessage(StringResources.hic(-1775900119));
        }
        else
        {
            ((SalesDefaultsSettings)(this.BaseObject)).BaseApplication.ShowErrorMessage(((SalesDefaultsSettings)(this.BaseObject)).ErrorMessage);
        }

        ((SalesDefaultsSettings)(this.BaseObject)).BaseApplication.HideProgressWindow();
    }

    private void OnShowPluginsLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
        ShowCustomFormatEditor();
    }

    private void ShowCustomFormatEditor()
    {
        this.CustomFormatLink.Visible = false;
        this.FormatStyleEditor = new XmlItemCollection(((SalesDefaultsSettings)(this.BaseObject)).BaseApplication, ((SalesDefaultsSettings)(this.BaseObject)).ZakazkaCustomFormatStyleSet, ((SalesDefaultsSettings)(this.BaseObject)).ZakazkaCustomFormatStyleMaxCount, valdatra.ProgramModuleEnum.Zakazky);
        this.FormatStyleEditor.LoadTable();
        this.FormatStyleEditor.ShowEditDialog(this.CustomFormatGroup);
        this.FormatStyleEditor.AddChangedHandler(new System.EventHandler(MarkAddressChanged));
        this.ComponentPages.Add(StringResources.hic(-1775856269), 0);
    }

    private void OnCheckOptionElevenChanged(object sender, System.EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
            this.WasChangeInComponent = true;
        }
    }

    private void OnDeadlineFieldChanged(object sender, System.EventArgs e)
    {
        if (!IsLoading)
        {
            UpdateControlStates();
            this.WasChangeInComponent = true;
        }
    }

    private void OnAddPluginClick(object sender, System.EventArgs e)
    {
        LoadPluginNames();
    }

    private void LoadPluginNames()
    {
        PluginRunner runner = new PluginRunner(((SalesDefaultsSettings)(this.BaseObject)).BaseApplication);
        try
        {
            System.Collections.Generic.List<string> names = runner.ListPluginFiles();
            if (names.Count == 0)
            {
                ((SalesDefaultsSettings)(this.BaseObject)).BaseApplication.ShowMessage(StringResources.hic(-1775899932));
                return;
            }

            this.IsLoading = true;
            this.PluginCombo.Items.Clear();
            foreach (string name in names)
            {
                this.PluginCombo.Items.Add(name);
            }

            this.IsLoading = false;
            this.PluginCombo.Visible = true;
            this.PluginLabel.Visible = true;
        }
        finally
        {
            runner.Dispose();
        }
    }

    private void OnPluginNameChosen(object sender, System.EventArgs e)
    {
        if (!IsLoading)
        {
            string name = this.PluginCombo.Items[this.PluginCombo.SelectedIndex].ToString();
            if (((SalesDefaultsSettings)(this.BaseObject)).PluginListTable.Select(string.Format(StringResources.hic(-1775902642), name)).Length == 0)
            {
                System.Data.DataRow row = ((SalesDefaultsSettings)(this.BaseObject)).PluginListTable.NewRow();
                row[StringResources.hic(-1775806613)] = name;
                row[StringResources.hic(-1775895419)] = string.Empty;
                ((SalesDefaultsSettings)(this.BaseObject)).PluginListTable.Rows.Add(row);
                ((SalesDefaultsSettings)(this.BaseObject)).PluginListTable.AcceptChanges();
                this.WasChangeInComponent = true;
            }

            this.PluginCombo.Visible = false;
            this.PluginLabel.Visible = false;
            UpdateControlStates();
        }
    }

    private void OnRemovePluginClick(object sender, System.EventArgs e)
    {
        RemovePluginRow();
    }

    private void RemovePluginRow()
    {
        if (!HasPluginRows())
        {
            return;
        }

        System.Windows.Forms.BindingSource source = ((System.Windows.Forms.BindingSource)(this.PluginGrid.DataSource));
        source.RemoveCurrent();
        ((SalesDefaultsSettings)(this.BaseObject)).PluginListTable.AcceptChanges();
        this.WasChangeInComponent = true;
        UpdateControlStates();
    }

    private void OnAddShortcutClick(object sender, System.EventArgs e)
    {
        AddShortcutItem();
    }

    private void AddShortcutItem()
    {
        if (!HasPluginRows())
        {
            return;
        }

        System.Data.DataRow row = ((System.Data.DataRowView)(((System.Windows.Forms.BindingSource)(this.PluginGrid.DataSource)).Current)).Row;
        if (string.IsNullOrEmpty(row[StringResources.hic(-1775895419)].ToString()))
        {
            if (((SalesDefaultsSettings)(this.BaseObject)).BaseApplication.ShowMessage(string.Format(StringResources.hic(-1775900005), System.Environment.NewLine), StringResources.hic(-1775814564), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
        }

        string abbreviation = string.Empty;
        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
        AbbreviationObject item = new AbbreviationObject(((SalesDefaultsSettings)(this.BaseObject)).BaseApplication);
        try
        {
            item.IsInnerObject = true;
            item.InnerObjectDataRow = item.CreateDataRow(new object[] { item });
            item.Zkratka = abbreviation;
            if (item.Edit(item.Id))
            {
                abbreviation = item.Zkratka;
            }
            else
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                return;
            }
        }
        finally
        {
            item.Dispose();
        }

        this.Cursor = System.Windows.Forms.Cursors.Default;
        string current = row[StringResources.hic(-1775895419)].ToString();
        foreach (string part in current.Split(new char[] { ';' }))
        {
            if (part.ToUpper() == abbreviation.ToUpper())
            {
                ((SalesDefaultsSettings)(this.BaseObject)).BaseApplication.ShowErrorMessage(string.Format(StringResources.hic(-1775899403), abbreviation));
                return;
            }
        }

        row.BeginEdit();
        row[StringResources.hic(-1775895419)] = row[StringResources.hic(-1775895419)].ToString() + StringResources.hic(-1775898762);
        row[StringResources.hic(-1775895419)] = row[StringResources.hic(-1775895419)].ToString() + abbreviation;
        row.AcceptChanges();
        ((SalesDefaultsSettings)(this.BaseObject)).PluginListTable.AcceptChanges();
        this.WasChangeInComponent = true;
        ((SalesDefaultsSettings)(this.BaseObject)).BaseApplication.ShowMessage(string.Format(StringResources.hic(-1775898754), abbreviation));
    }

    private bool HasPluginRows()
    {
        bool result = false;
        System.Windows.Forms.BindingSource source = ((System.Windows.Forms.BindingSource)(this.PluginGrid.DataSource));
        if (source.Count == 0)
        {
            ((SalesDefaultsSettings)(this.BaseObject)).BaseApplication.ShowMessage(StringResources.hic(-1775898857));
            return result;
        }

        result = true;
        return result;
    }

    private void OnMoreClick(object sender, System.EventArgs e)
    {
        ShowItemMenu();
    }

    private void ShowItemMenu()
    {
        if (!HasPluginRows())
        {
            return;
        }

        System.Windows.Forms.ToolStripMenuItem menuItem;
        System.Data.DataRow row;
        row = ((System.Data.DataRowView)(((System.Windows.Forms.BindingSource)(this.PluginGrid.DataSource)).Current)).Row;
        if (string.IsNullOrEmpty(row[StringResources.hic(-1775895419)].ToString()))
        {
            ((SalesDefaultsSettings)(this.BaseObject)).BaseApplication.ShowMessage(StringResources.hic(-1775898658));
            return;
        }

        this.PluginContextMenu.Items.Clear();
        menuItem = new System.Windows.Forms.ToolStripMenuItem(StringResources.hic(-1775899033));
        menuItem.ForeColor = System.Drawing.Color.SteelBlue;
        menuItem.Click += new System.EventHandler(this.OnMenuItemClick);
        this.PluginContextMenu.Items.Add(menuItem);
        foreach (string part in row[StringResources.hic(-1775895419)].ToString().Split(new char[] { ';' }))
        {
            if (!string.IsNullOrEmpty(part))
            {
                menuItem = new System.Windows.Forms.ToolStripMenuItem(part);
                menuItem.Tag = part;
                menuItem.Click += new System.EventHandler(this.OnMenuItemClick);
                this.PluginContextMenu.Items.Add(menuItem);
            }
        }

        this.PluginContextMenu.Show(this.PluginRefreshButton, 0, this.PluginRefreshButton.Height);
    }

    private void OnMenuItemClick(object sender, System.EventArgs e)
    {
        System.Windows.Forms.ToolStripItem item = sender as System.Windows.Forms.ToolStripItem;
        if (item.Tag != null)
        {
            string tag = item.Tag.ToString();
            System.Data.DataRow row = ((System.Data.DataRowView)(((System.Windows.Forms.BindingSource)(this.PluginGrid.DataSource)).Current)).Row;
            string result = StringResources.hic(-1775898762);
            foreach (string part in row[StringResources.hic(-1775895419)].ToString().Split(new char[] { ';' }))
            {
                if (part != tag)
                {
                    if (!result.EndsWith(StringResources.hic(-1775898762)))
                    {
                        result += StringResources.hic(-1775898762);
                    }

                    result += part;
                }
            }

            if (result == StringResources.hic(-1775898762))
            {
                result = string.Empty;
            }

            row.BeginEdit();
            row[StringResources.hic(-1775895419)] = result;
            row.AcceptChanges();
            ((SalesDefaultsSettings)(this.BaseObject)).PluginListTable.AcceptChanges();
            this.WasChangeInComponent = true;
            ((SalesDefaultsSettings)(this.BaseObject)).BaseApplication.ShowMessage(string.Format(StringResources.hic(-1775899086), tag));
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (this.PluginContextMenu != null && this.PluginContextMenu.Items != null)
            {
                System.Collections.IEnumerator enumerator = this.PluginContextMenu.Items.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        System.Windows.Forms.ToolStripItem item = (System.Windows.Forms.ToolStripItem)enumerator.Current;
                        item.Click -= this.OnMenuItemClick;
                    }
                }
                finally
                {
                    System.IDisposable disposable = enumerator as System.IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }

            if (this.RequestOwnExpectedDelivery != null)
                this.RequestOwnExpectedDelivery.CheckedChanged -= new System.EventHandler(this.OnCheckOptionTwoChanged);
            if (this.OfferOwnExpectedDelivery != null)
                this.OfferOwnExpectedDelivery.CheckedChanged -= new System.EventHandler(this.OnCheckOptionThreeChanged);
            if (this.OrderOwnExpectedDelivery != null)
                this.OrderOwnExpectedDelivery.CheckedChanged -= new System.EventHandler(this.OnCheckOptionFourChanged);
            if (this.RequestOwnPayment != null)
                this.RequestOwnPayment.CheckedChanged -= new System.EventHandler(this.OnCheckOptionSixChanged);
            if (this.RequestOwnDelivery != null)
                this.RequestOwnDelivery.CheckedChanged -= new System.EventHandler(this.OnCheckOptionFiveChanged);
            if (this.OfferOwnPayment != null)
                this.OfferOwnPayment.CheckedChanged -= new System.EventHandler(this.OnCheckOptionEightChanged);
            if (this.OfferOwnDelivery != null)
                this.OfferOwnDelivery.CheckedChanged -= new System.EventHandler(this.OnCheckOptionSevenChanged);
            if (this.OrderOwnPayment != null)
                this.OrderOwnPayment.CheckedChanged -= new System.EventHandler(this.OnCheckOptionTenChanged);
            if (this.OrderOwnDelivery != null)
                this.OrderOwnDelivery.CheckedChanged -= new System.EventHandler(this.OnCheckOptionNineChanged);
            if (this.AddressUseTemplate != null)
                this.AddressUseTemplate.CheckedChanged -= new System.EventHandler(this.OnPriceTextChanged);
            if (this.AddressTemplateList != null)
                this.AddressTemplateList.RemoveSelectionRequested(new System.EventHandler(this.OnAddressPickRequested));
            if (this.AddressTemplateList != null)
                this.AddressTemplateList.RemoveClearRequested(new System.EventHandler(this.OnAddressEditRequested));
            if (this.AddressNoTemplate != null)
                this.AddressNoTemplate.CheckedChanged -= new System.EventHandler(this.OnPriceChecked);
            if (this.PriceUseTemplate != null)
                this.PriceUseTemplate.CheckedChanged -= new System.EventHandler(this.OnOfferTextChanged);
            if (this.PriceTemplateList != null)
                this.PriceTemplateList.RemoveSelectionRequested(new System.EventHandler(this.OnPriceTemplatePickRequested));
            if (this.PriceTemplateList != null)
                this.PriceTemplateList.RemoveClearRequested(new System.EventHandler(this.OnPriceEditRequested));
            if (this.PriceNoTemplate != null)
                this.PriceNoTemplate.CheckedChanged -= new System.EventHandler(this.OnOfferChecked);
            if (this.RequestUseTemplate != null)
                this.RequestUseTemplate.CheckedChanged -= new System.EventHandler(this.OnOptionSevenChanged);
            if (this.RequestTemplateList != null)
                this.RequestTemplateList.RemoveSelectionRequested(new System.EventHandler(this.OnPickerFourAddClick));
            if (this.RequestTemplateList != null)
                this.RequestTemplateList.RemoveClearRequested(new System.EventHandler(this.OnPickerFourEditClick));
            if (this.RequestNoTemplate != null)
                this.RequestNoTemplate.CheckedChanged -= new System.EventHandler(this.OnOptionEightChanged);
            if (this.OfferUseTemplate != null)
                this.OfferUseTemplate.CheckedChanged -= new System.EventHandler(this.OnOptionFiveChanged);
            if (this.OfferTemplateList != null)
                this.OfferTemplateList.RemoveSelectionRequested(new System.EventHandler(this.OnRequestPickRequested));
            if (this.OfferTemplateList != null)
                this.OfferTemplateList.RemoveClearRequested(new System.EventHandler(this.OnPickerThreeEditClick));
            if (this.OfferNoTemplate != null)
                this.OfferNoTemplate.CheckedChanged -= new System.EventHandler(this.OnRequestChecked);
            if (this.OrderUseTemplate != null)
                this.OrderUseTemplate.CheckedChanged -= new System.EventHandler(this.OnOptionNineChanged);
            if (this.OrderTemplateList != null)
                this.OrderTemplateList.RemoveSelectionRequested(new System.EventHandler(this.OnPickerFiveAddClick));
            if (this.OrderTemplateList != null)
                this.OrderTemplateList.RemoveClearRequested(new System.EventHandler(this.OnPickerFiveEditClick));
            if (this.OrderNoTemplate != null)
                this.OrderNoTemplate.CheckedChanged -= new System.EventHandler(this.OnOptionTenChanged);
            if (this.VatThirdRateEnabled != null)
                this.VatThirdRateEnabled.CheckedChanged -= new System.EventHandler(this.OnCheckOptionOneChanged);
            if (this != null)
                this.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(this.OnSearchKeyPress);
            if (this.ExportButton != null)
                this.ExportButton.Click -= new System.EventHandler(this.OnToggleAdvancedClick);
            if (this.ImportButton != null)
                this.ImportButton.Click -= new System.EventHandler(this.OnSaveDeadlineClick);
            if (this.CustomFormatLink != null)
                this.CustomFormatLink.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnShowPluginsLinkClicked);
            if (this.UseCustomFormatStyle != null)
                this.UseCustomFormatStyle.CheckedChanged -= new System.EventHandler(this.OnCheckOptionElevenChanged);
            if (this.UserFieldsEditor != null)
                this.UserFieldsEditor.RemoveChangedHandler(new System.EventHandler(this.MarkChanged));
            if (this.FormatStyleEditor != null)
                this.FormatStyleEditor.RemoveChangedHandler(new System.EventHandler(this.MarkAddressChanged));
            if (this.PluginAddButton != null)
                this.PluginAddButton.Click -= new System.EventHandler(this.OnAddPluginClick);
            if (this.PluginCombo != null)
                this.PluginCombo.SelectedIndexChanged -= new System.EventHandler(this.OnPluginNameChosen);
            if (this.PluginEditButton != null)
                this.PluginEditButton.Click -= new System.EventHandler(this.OnRemovePluginClick);
            if (this.PluginRemoveButton != null)
                this.PluginRemoveButton.Click -= new System.EventHandler(this.OnAddShortcutClick);
            if (this.PluginRefreshButton != null)
                this.PluginRefreshButton.Click -= new System.EventHandler(this.OnMoreClick);
            if (this.UserFieldsTab != null)
            {
                this.UserFieldsTab.Dispose();
                this.UserFieldsTab = null;
            }

            if (this.UserFieldsEditor != null)
            {
                this.UserFieldsEditor.Dispose();
                this.UserFieldsEditor = null;
            }

            if (this.FormatStyleEditor != null)
            {
                this.FormatStyleEditor.Dispose();
                this.FormatStyleEditor = null;
            }
        }

        if (disposing)
        {
            if (this.components != null)
                this.components.Dispose();
        }

        base.Dispose(disposing);
    }
}
