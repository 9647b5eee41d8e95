// The rest of ValueEditorControl (ValueEditorControl.cs holds its fields, constructor
// and FixValueTypeEnum), written from its callers: the import-definition screens and the pricing
// plug-in control. One row per target field: the check box (caption) turns the field on, the mode
// combo chooses between a source column (right picker) and a fixed value (text, number, choice or
// left picker, by FixValueType).
using System;
using System.Windows.Forms;

internal sealed partial class ValueEditorControl
{
    private void InitializeComponent()
    {
        this.enableCheckBox = new System.Windows.Forms.CheckBox();
        this.typeComboBox = new System.Windows.Forms.ComboBox();
        this.valueTextBox = new System.Windows.Forms.TextBox();
        this.numberBox = new DecimalTextBox();
        this.choiceComboBox = new System.Windows.Forms.ComboBox();
        this.leftValuePicker = new FilePathBox();
        this.rightValuePicker = new FilePathBox();
        this.SuspendLayout();
        this.enableCheckBox.Dock = System.Windows.Forms.DockStyle.Left;
        this.enableCheckBox.Size = new System.Drawing.Size(200, 25);
        this.enableCheckBox.TabIndex = 0;
        this.enableCheckBox.CheckedChanged += new System.EventHandler(this.OnEnableCheckBoxCheckedChanged);
        // The items are the values of UseFixValue: false maps a source column, true a fixed value.
        this.typeComboBox.Dock = System.Windows.Forms.DockStyle.Left;
        this.typeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.typeComboBox.Items.AddRange(new object[] { false, true });
        this.typeComboBox.SelectedIndex = 0;
        this.typeComboBox.Size = new System.Drawing.Size(100, 23);
        this.typeComboBox.TabIndex = 1;
        this.typeComboBox.SelectedIndexChanged += new System.EventHandler(this.OnTypeComboBoxSelectedIndexChanged);
        this.valueTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.valueTextBox.TabIndex = 2;
        this.numberBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.numberBox.TabIndex = 3;
        this.choiceComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.choiceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.choiceComboBox.TabIndex = 4;
        this.choiceComboBox.DropDown += new System.EventHandler(this.OnChoiceComboBoxDropDown);
        this.leftValuePicker.Dock = System.Windows.Forms.DockStyle.Fill;
        this.leftValuePicker.TabIndex = 5;
        this.rightValuePicker.Dock = System.Windows.Forms.DockStyle.Fill;
        this.rightValuePicker.TabIndex = 6;
        this.Controls.Add(this.valueTextBox);
        this.Controls.Add(this.numberBox);
        this.Controls.Add(this.choiceComboBox);
        this.Controls.Add(this.leftValuePicker);
        this.Controls.Add(this.rightValuePicker);
        this.Controls.Add(this.typeComboBox);
        this.Controls.Add(this.enableCheckBox);
        this.Size = new System.Drawing.Size(520, 25);
        this.ResumeLayout(false);
    }

    /// <summary>Whether the field is imported at all (the check box).</summary>
    public bool GetFieldEnabled() { return isEnabled; }
    public void SetFieldEnabled(bool value)
    {
        isEnabled = value;
        enableCheckBox.Checked = value;
        UpdateState();
    }

    /// <summary>A required field cannot be switched off by the user.</summary>
    public void SetRequired(bool value) { enableCheckBox.Enabled = !value; }

    public void SetCaption(string value) { enableCheckBox.Text = value; }

    /// <summary>The field's caption; the column wizard shows it as the field to find a column for.</summary>
    public string GetDefinitionText() { return enableCheckBox.Text; }

    public FixValueTypeEnum GetFixValueType() { return valueType; }
    public void SetFixValueType(FixValueTypeEnum value)
    {
        valueType = value;
        UpdateState();
    }

    /// <summary>With the picker shown, the fixed value is chosen through the left picker's button, not typed.</summary>
    public void SetPickerVisible(bool value)
    {
        leftValuePicker.browseButton.Visible = value;
        leftValuePicker.SetReadOnly(value);
    }

    public void SetMaxLength(int value)
    {
        valueTextBox.MaxLength = value;
        leftValuePicker.SetMaxLength(value);
    }

    /// <summary>True: the fixed value is used; false: the value comes from the source column.</summary>
    public bool GetUseFixValue() { return typeComboBox.SelectedIndex == 1; }
    public void SetUseFixValue(bool value)
    {
        typeComboBox.SelectedIndex = value ? 1 : 0;
        UpdateState();
    }

    public void SetValueLoader(EventHandler value) { valueLoader = value; }

    /// <summary>Default value loader: the hosts fill choiceComboBox themselves.</summary>
    private void LoadValues(object sender, EventArgs e)
    {
    }

    /// <summary>Shows the editor of the current mode and type; all of them follow the check box.</summary>
    private void UpdateState()
    {
        bool fix = GetUseFixValue();
        valueTextBox.Visible = fix && valueType == FixValueTypeEnum.Text;
        numberBox.Visible = fix && valueType == FixValueTypeEnum.Number;
        choiceComboBox.Visible = fix && valueType == FixValueTypeEnum.Combo;
        leftValuePicker.Visible = fix && valueType == FixValueTypeEnum.ButtonText;
        rightValuePicker.Visible = !fix;
        typeComboBox.Enabled = isEnabled;
        valueTextBox.Enabled = numberBox.Enabled = choiceComboBox.Enabled = isEnabled;
        leftValuePicker.Enabled = rightValuePicker.Enabled = isEnabled;
    }

    private void OnEnableCheckBoxCheckedChanged(object sender, EventArgs e)
    {
        isEnabled = enableCheckBox.Checked;
        UpdateState();
    }

    private void OnTypeComboBoxSelectedIndexChanged(object sender, EventArgs e) { UpdateState(); }

    private void OnChoiceComboBoxDropDown(object sender, EventArgs e) { valueLoader(this, e); }

    // The same members under the names other callers use.
    public void SetShowButton(bool value) { SetFieldEnabled(value); }
    public void SetAllowNull(bool value) { SetRequired(value); }
    public void SetValueType(FixValueTypeEnum value) { SetFixValueType(value); }
    public void SetReadOnly(bool value) { SetPickerVisible(value); }
    public void SetDecimals(int value) { SetMaxLength(value); }
    public void SetChoiceVisible(bool value) { SetUseFixValue(value); }
}
