/*
 * Checks how NullableDateEdit treats text cleared from its mask box and a date below its lower
 * bound, driving the editor as typed input.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class DevExpressGridTests
{
    // Types the text into the editor's text box and presses Enter, as a user would.
    private static void Type(NullableDateEdit edit, string text)
    {
        edit.MaskBox.Text = text;
        // OnKeyDown is protected on Control, so it is called through reflection to deliver Enter
        // as a keypress would.
        typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(edit.MaskBox, new object[] { new KeyEventArgs(Keys.Enter) });
    }

    [Fact]
    public void ClearedDateEditHoldsNoDate()
    {
        using (var edit = new NullableDateEdit())
        {
            edit.DateValue = new DateTime(2021, 3, 15);
            Type(edit, string.Empty);
            Assert.Null(edit.EditValue);
            // With no date, EditValue is null and DateValue reads back as MinDate.
            Assert.Equal(NullableDateEdit.MinDate, edit.DateValue);
        }
    }

    [Fact]
    public void DateBeforeTheLowerBoundIsKeptAtItAndShownEmpty()
    {
        using (var edit = new NullableDateEdit())
        {
            edit.NullValue = string.Empty;
            edit.DateValue = new DateTime(1700, 1, 1);
            Assert.Equal(NullableDateEdit.MinDate, edit.DateValue);
            Assert.Equal(string.Empty, edit.MaskBox.Text);
        }
    }
}
