/*
 * Drives WinForms controls directly, through public members and exposed child fields, and checks
 * visibility, enabled state, number and date formatting, clamping, and layout positions. Tests
 * that read Visible or scroll positions first show a Form, because an unshown parent makes Visible
 * report false. The rest construct the control alone and dispose of it at the end.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

public class ControlsTests
{
    [Fact]
    public void ImportFieldEditorShowsTheEditorOfItsModeAndType()
    {
        using (Form host = new Form())
        {
            // The editor is hosted in a shown form; otherwise every Visible check below would read
            // false.
            ValueEditorControl editor = new ValueEditorControl();
            host.Controls.Add(editor);
            host.Show();
            editor.SetFixValueType(ValueEditorControl.FixValueTypeEnum.Number);

            // Once a number type is set, the picker is shown but disabled and the number box is
            // hidden until the field is enabled.
            Assert.True(editor.rightValuePicker.Visible);
            Assert.False(editor.numberBox.Visible);
            Assert.False(editor.rightValuePicker.Enabled);

            editor.enableCheckBox.Checked = true;
            // Enabling the field and choosing index 1 switches to the fixed-value mode: the number
            // box is shown and enabled, and both the picker and the text box are hidden.
            editor.typeComboBox.SelectedIndex = 1;

            Assert.True(editor.GetFieldEnabled());
            Assert.True(editor.GetUseFixValue());
            Assert.True(editor.numberBox.Visible);
            Assert.True(editor.numberBox.Enabled);
            Assert.False(editor.rightValuePicker.Visible);
            Assert.False(editor.valueTextBox.Visible);
        }
    }

    [Fact]
    public void RequiredImportFieldCannotBeSwitchedOff()
    {
        using (ValueEditorControl editor = new ValueEditorControl())
        {
            editor.SetRequired(true);
            // Once the field is required, enabling it disables the checkbox, so the field cannot
            // be switched off again.
            editor.SetFieldEnabled(true);
            Assert.False(editor.enableCheckBox.Enabled);
        }
    }

    [Fact]
    public void DecimalBoxShowsTwoDecimalsWithGroupsAndRoundsTypedText()
    {
        using (DecimalTextBox box = new DecimalTextBox())
        {
            box.SetValue(1234567.5m);
            // Dots group the thousands and a comma precedes exactly two decimals.
            Assert.Equal("1.234.567,50", box.Text);

            box.Text = "12,345";
            // The typed 12,345 rounds up to 12,35, not to the even 12,34.
            Assert.Equal("12,35", box.Text);
            Assert.Equal(12.35m, box.GetValue());
        }
    }

    [Fact]
    public void DecimalBoxClampsToItsLimits()
    {
        using (DecimalTextBox box = new DecimalTextBox())
        {
            // Limits are given as text. Values past them are clamped, so 250 becomes 100 and -7
            // becomes -5.
            box.SetMaxValue("100");
            box.SetValue(250m);
            Assert.Equal(100m, box.GetValue());

            box.SetMinValue("-5");
            box.SetValue(-7m);
            Assert.Equal(-5m, box.GetValue());
        }
    }

    [Fact]
    public void EmptyDateEditWithUpperNullBoundReadsTheUpperBound()
    {
        using (NullableDateEdit edit = new NullableDateEdit())
        {
            edit.SetNullValueType(NullableDateEdit.NullValueType.Max);
            edit.EditValue = null;
            Assert.Equal(NullableDateEdit.MaxDate, edit.DateValue);
        }
    }

    [Fact]
    public void PickerKeepsTypedNameWithoutId()
    {
        using (EntityPicker picker = new EntityPicker())
        {
            // Guid.Empty counts as no selection, but the typed name is kept for display.
            picker.SetValue(Guid.Empty, "Alfa");
            Assert.False(picker.HasValue());
            Assert.Equal("Alfa", picker.DisplayText());

            Guid id = Guid.NewGuid();
            picker.SetValue(id, "Beta");
            Assert.True(picker.HasValue());
            // A real id makes the display box read-only.
            Assert.True(picker.DisplayBox.ReadOnly);
            Assert.Equal(id, picker.SelectedId());
        }
    }

    [Fact]
    public void PrintStatusShowsErrorsInRedAndClears()
    {
        using (MainPanel panel = new MainPanel())
        {
            // The status label is reached by position: the first child of the panel's first child.
            Label label = (Label)panel.Controls[0].Controls[0];
            panel.SetStatusText("-1", MainPanel.PrintReportStatusTextTypeEnum.Error);
            Assert.Equal(Color.Red, label.ForeColor);

            panel.ClearStatusText();
            Assert.Equal(string.Empty, label.Text);
            Assert.Equal(SystemColors.ControlText, label.ForeColor);
        }
    }

    [Fact]
    public void PriceHeaderShowsColumnsOneToSixInTheirOrderAndWidths()
    {
        using (ColumnHeaderBar bar = new ColumnHeaderBar())
        {
            bar.PerformLayout();
            Label[] labels = { bar.ColumnOneLabel, bar.ColumnTwoLabel, bar.ColumnThreeLabel, bar.ColumnFourLabel, bar.ColumnFiveLabel, bar.ColumnSixLabel };
            // Left edges are checked only after PerformLayout.
            Assert.Equal(new[] { 0, 80, 285, 425, 495, 595 }, Array.ConvertAll(labels, l => l.Left));
        }
    }

    [Fact]
    public void DecimalBoxShowsAndReadsTheDecimalDigitsItIsGiven()
    {
        using (DecimalTextBox box = new DecimalTextBox())
        {
            box.SetDecimalDigits(4);
            box.SetValue(1.2345m);
            // Four digits show 1,2345. Zero digits show no comma at all.
            Assert.Equal("1,2345", box.Text);
            Assert.Equal(1.2345m, box.GetValue());

            box.SetDecimalDigits(0);
            box.SetValue(30m);
            Assert.Equal("30", box.Text);
        }
    }

    [Fact]
    public void DecimalBoxTakesMinusAfterItsTextWasCut()
    {
        using (DecimalTextBox box = new DecimalTextBox())
        {
            box.Text = string.Empty;
            KeyPressEventArgs minus = new KeyPressEventArgs('-');
            // OnKeyPress is protected, so it is called through reflection. Handled staying false
            // means the minus sign is accepted into the emptied box.
            typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(box, new object[] { minus });
            Assert.False(minus.Handled);
        }
    }

    [Fact]
    public void DatabaseInfoScrollButtonsStopAtTheEnds()
    {
        using (DatabaseInfoForm form = new DatabaseInfoForm())
        {
            form.Show();
            // Buttons and view are found by name, searching nested children.
            Button up = (Button)form.Controls.Find("iat", true)[0];
            Button down = (Button)form.Controls.Find("iax", true)[0];
            ScrollableControl view = (ScrollableControl)form.Controls.Find("iaq", true)[0];
            up.PerformClick();
            Assert.Equal(0, view.VerticalScroll.Value);
            // Ten clicks on the down button are expected to reach the bottom.
            for (int i = 0; i < 10; i++)
                down.PerformClick();
            Assert.Equal(view.VerticalScroll.Maximum, view.VerticalScroll.Value);
        }
    }
}
