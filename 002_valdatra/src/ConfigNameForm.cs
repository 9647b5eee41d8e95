/*
 * Lets the user pick the name under which an AgendaConfig is loaded or saved. LoadFromObject sets
 * the title and the combo style from UseLoad and fills the list from the stored names.
 * SaveToObject trims the typed or picked text, rejects it if empty and writes it to ConfigName.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Name of a stored setting (AgendaConfig, BaseObject): when loading (UseLoad) one of the stored
/// names is picked, when saving a stored name is picked or a new one typed. The chosen name is
/// left in ConfigName.
/// </summary>
internal sealed class ConfigNameForm : BaseEditForm
{
    private Label nameLabel;
    private ComboBox nameComboBox;

    public ConfigNameForm()
    {
        InitializeComponent();
    }

    protected override void LoadFromObject()
    {
        base.LoadFromObject();
        // BaseObject must be an AgendaConfig; any other object makes this cast throw
        // InvalidCastException.
        AgendaConfig config = (AgendaConfig)BaseObject;
        this.TitleLabel.Text = config.UseLoad ? StringResources.GetString("ConfigNameForm_LoadTitle") : StringResources.GetString("ConfigNameForm_SaveTitle");
        // DropDownList allows only an existing name, which suits loading; DropDown also lets a new
        // name be typed when saving.
        nameComboBox.DropDownStyle = config.UseLoad ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        // If reading the names fails, the error is shown and the form still opens, listing any
        // names added before the failure.
        try
        {
            config.LoadConfigNames();
            foreach (DataRow row in config.ConfigNameList.Rows)
            {
                nameComboBox.Items.Add(Convert.ToString(row["Name"]));
            }
        }
        catch (Exception ex)
        {
            config.BaseApplication.ShowErrorMessage(ex.Message);
        }
        nameComboBox.Text = config.ConfigName;
        this.RegisterControls(this.Controls);
    }

    protected override bool SaveToObject()
    {
        if (!base.SaveToObject())
            return false;
        AgendaConfig config = (AgendaConfig)BaseObject;
        // Whitespace-only text counts as empty, so "  " is rejected and ConfigName is left
        // unchanged.
        if (string.IsNullOrEmpty(nameComboBox.Text.Trim()))
        {
            config.BaseApplication.ShowErrorMessage(StringResources.GetString("ConfigNameForm_NameRequired"));
            return false;
        }
        // The name is stored trimmed, so " Q1 " is saved as "Q1".
        config.ConfigName = nameComboBox.Text.Trim();
        return true;
    }

    private void InitializeComponent()
    {
        nameLabel = new Label();
        nameComboBox = new ComboBox();
        Panel panel = new Panel();

        nameLabel.Text = StringResources.GetString("ConfigNameForm_Name");
        nameLabel.SetBounds(16, 18, 120, 20);
        nameComboBox.SetBounds(140, 16, 260, 24);
        panel.Dock = DockStyle.Fill;
        panel.Controls.AddRange(new Control[] { nameLabel, nameComboBox });

        this.ClientSize = new Size(420, 140);
        this.Controls.Add(panel);
        panel.BringToFront();
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringResources.GetString("ConfigNameForm_Caption");
    }
}
