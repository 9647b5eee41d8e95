/*
 * Edits the customer overview settings held in a ReportSettings. LoadFromObject first fills the
 * drop-down lists with the enum members and the currency codes from the agenda table, and only
 * then selects the stored values, since a DropDownList can select only items it contains. It then
 * sets the check boxes and dates and applies UpdateControlStates. Check_Changed runs
 * UpdateControlStates again when the user toggles a box. SaveToObject copies every control back
 * and calls Save, showing ErrorMessage if that fails.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using valdatra;

/// <summary>
/// Card of the customer overview report's settings (ReportSettings): the kind of overview, the
/// issue date range, advance invoices and paid ones (orders), how addresses are grouped, the
/// currency and whether foreign currency amounts are shown. Saving writes them back and stores
/// them in the user's settings.
/// </summary>
internal sealed class ReportSettingsForm : BaseEditForm
{
    private TableLayoutPanel layoutPanel;
    private ComboBox reportTypeComboBox;
    private CheckBox useDateCheckBox;
    private DateTimePicker dateFromPicker;
    private DateTimePicker dateToPicker;
    private CheckBox advanceInvoiceCheckBox;
    private CheckBox paidCheckBox;
    private ComboBox groupingComboBox;
    private CheckBox useCurrencyCheckBox;
    private ComboBox currencyComboBox;
    private CheckBox foreignCurrencyCheckBox;

    public ReportSettingsForm()
    {
        InitializeComponent();
    }

    protected override void LoadFromObject()
    {
        base.LoadFromObject();
        ReportSettings settings = (ReportSettings)BaseObject;
        TitleLabel.Text = settings.ModuleCaption;

        // The enum values themselves are the items, so SelectedItem compares equal to the stored
        // setting and can be unboxed back in SaveToObject.
        foreach (PrehledovaSestavaTypeEnum type in Enum.GetValues(typeof(PrehledovaSestavaTypeEnum)))
            reportTypeComboBox.Items.Add(type);
        foreach (AdresaSeskupeniTypeEnum type in Enum.GetValues(typeof(AdresaSeskupeniTypeEnum)))
            groupingComboBox.Items.Add(type);
        // The currencies of the exchange rate list.
        currencyComboBox.Items.Add(string.Empty);
        // Each row's "Kod" column becomes one item, after the empty item that stands for no
        // currency. The table is disposed once the codes are copied.
        using (DataTable rates = AgendaListModule4.LoadAgendaTable(settings.BaseApplication.SQLServer.AgendaConnection, null))
        {
            foreach (DataRow row in rates.Rows)
                currencyComboBox.Items.Add(row["Kod"].ToString());
        }
        // A stored code that is missing from the table is added, so the selection below can still
        // show it.
        if (!string.IsNullOrEmpty(settings.Mena) && !currencyComboBox.Items.Contains(settings.Mena))
            currencyComboBox.Items.Add(settings.Mena);

        reportTypeComboBox.SelectedItem = settings.SestavaType;
        useDateCheckBox.Checked = settings.UseDatumVystaveni;
        // DateTimePicker.Value throws for dates below MinimumDateTime. ToPickerDate therefore
        // replaces such a date, for example DateTime.MinValue, with today.
        dateFromPicker.Value = ToPickerDate(settings.DatumVystaveniOd);
        dateToPicker.Value = ToPickerDate(settings.DatumVystaveniDo);
        advanceInvoiceCheckBox.Checked = settings.UseZalohovaFaktura;
        paidCheckBox.Checked = settings.UseUhrazeno;
        // Advance invoices and payments are kept only on orders.
        advanceInvoiceCheckBox.Visible = settings.EntityType == ProgramModuleEnum.Objednavky;
        paidCheckBox.Visible = settings.EntityType == ProgramModuleEnum.Objednavky;
        groupingComboBox.SelectedItem = settings.AdresaSeskupeniType;
        useCurrencyCheckBox.Checked = settings.UseMena;
        // A null Mena selects the empty item.
        currencyComboBox.SelectedItem = settings.Mena ?? string.Empty;
        foreignCurrencyCheckBox.Checked = settings.ZobrazovatCiziMenu;
        UpdateControlStates();
        RegisterControls(Controls);
    }

    protected override bool SaveToObject()
    {
        if (!base.SaveToObject())
            return false;
        ReportSettings settings = (ReportSettings)BaseObject;
        // This unboxes the selected enum value and relies on an item being selected, as
        // LoadFromObject does from the stored settings.
        settings.SestavaType = (PrehledovaSestavaTypeEnum)reportTypeComboBox.SelectedItem;
        settings.UseDatumVystaveni = useDateCheckBox.Checked;
        // Date drops the time part of the picker value.
        settings.DatumVystaveniOd = dateFromPicker.Value.Date;
        settings.DatumVystaveniDo = dateToPicker.Value.Date;
        settings.UseZalohovaFaktura = advanceInvoiceCheckBox.Checked;
        settings.UseUhrazeno = paidCheckBox.Checked;
        settings.AdresaSeskupeniType = (AdresaSeskupeniTypeEnum)groupingComboBox.SelectedItem;
        settings.UseMena = useCurrencyCheckBox.Checked;
        // An empty selection is stored as an empty string, matching the empty item.
        settings.Mena = currencyComboBox.SelectedItem == null ? string.Empty : currencyComboBox.SelectedItem.ToString();
        settings.ZobrazovatCiziMenu = foreignCurrencyCheckBox.Checked;
        if (!settings.Save())
        {
            settings.BaseApplication.ShowErrorMessage(settings.ErrorMessage);
            return false;
        }
        return true;
    }

    protected override void UpdateControlStates()
    {
        dateFromPicker.Enabled = useDateCheckBox.Checked;
        dateToPicker.Enabled = useDateCheckBox.Checked;
        // Paid is enabled only together with advance invoices, but its checked value is kept
        // either way.
        paidCheckBox.Enabled = advanceInvoiceCheckBox.Checked;
        currencyComboBox.Enabled = useCurrencyCheckBox.Checked;
    }

    private static DateTime ToPickerDate(DateTime value)
    {
        return value < DateTimePicker.MinimumDateTime ? DateTime.Now.Date : value;
    }

    private void Check_Changed(object sender, EventArgs e)
    {
        // Skipped while loading, because LoadFromObject calls UpdateControlStates itself once all
        // the check boxes are set.
        if (!IsLoading)
            UpdateControlStates();
    }

    private void InitializeComponent()
    {
        layoutPanel = CardLayout.Create("layoutPanel");
        reportTypeComboBox = new ComboBox();
        useDateCheckBox = new CheckBox();
        dateFromPicker = new DateTimePicker();
        dateToPicker = new DateTimePicker();
        advanceInvoiceCheckBox = new CheckBox();
        paidCheckBox = new CheckBox();
        groupingComboBox = new ComboBox();
        useCurrencyCheckBox = new CheckBox();
        currencyComboBox = new ComboBox();
        foreignCurrencyCheckBox = new CheckBox();
        SuspendLayout();
        reportTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        groupingComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        currencyComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        dateFromPicker.Format = DateTimePickerFormat.Short;
        dateToPicker.Format = DateTimePickerFormat.Short;
        useDateCheckBox.Text = StringResources.GetString("ReportSettingsForm_IssueDate");
        advanceInvoiceCheckBox.Text = StringResources.GetString("ReportSettingsForm_AdvanceInvoice");
        paidCheckBox.Text = StringResources.GetString("ReportSettingsForm_Paid");
        useCurrencyCheckBox.Text = StringResources.GetString("ReportSettingsForm_UseCurrency");
        foreignCurrencyCheckBox.Text = StringResources.GetString("ReportSettingsForm_ForeignCurrency");
        useDateCheckBox.CheckedChanged += new EventHandler(Check_Changed);
        advanceInvoiceCheckBox.CheckedChanged += new EventHandler(Check_Changed);
        useCurrencyCheckBox.CheckedChanged += new EventHandler(Check_Changed);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("ReportSettingsForm_Report"), reportTypeComboBox);
        CardLayout.AddRow(layoutPanel, string.Empty, useDateCheckBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("ReportSettingsForm_From"), dateFromPicker);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("ReportSettingsForm_To"), dateToPicker);
        CardLayout.AddRow(layoutPanel, string.Empty, advanceInvoiceCheckBox);
        CardLayout.AddRow(layoutPanel, string.Empty, paidCheckBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("ReportSettingsForm_Grouping"), groupingComboBox);
        CardLayout.AddRow(layoutPanel, string.Empty, useCurrencyCheckBox);
        CardLayout.AddRow(layoutPanel, StringResources.GetString("ReportSettingsForm_Currency"), currencyComboBox);
        CardLayout.AddRow(layoutPanel, string.Empty, foreignCurrencyCheckBox);
        CardLayout.Attach(this, layoutPanel, new Size(420, 360));
        Name = "ReportSettingsForm";
        ResumeLayout(false);
        PerformLayout();
    }
}
