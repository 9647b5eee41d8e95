// The rest of NullableDateEdit (NullableDateEdit.cs holds its constructors, enums and overrides),
// written from its callers: the display mode, which bound stands for "no date", the date value and
// the required-field mark.
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

public sealed partial class NullableDateEdit
{
    private bool isRequired;

    private void InitializeComponent()
    {
        components = new Container();
        Properties.MinValue = MinDate;
        Properties.MaxValue = MaxDate;
        SetNullValueType(NullValueType.Min);
    }

    /// <summary>What the editor shows and reads: the .NET format of each display mode.</summary>
    public DateTimeTypeEnum DateTimeType
    {
        get { return myMetaType; }
        set
        {
            myMetaType = value;
            string[] formats = { "d", "t", "g", "t", "y", "M", "MMMM", "MM", "dddd", "dd", "yyyy", "g", "T", "G" };
            string format = formats[(int)value];
            Properties.Mask.EditMask = format;
            Properties.DisplayFormat.FormatType = FormatType.DateTime;
            Properties.DisplayFormat.FormatString = format;
            Properties.EditFormat.FormatType = FormatType.DateTime;
            Properties.EditFormat.FormatString = format;
        }
    }

    /// <summary>Which bound (MinDate or MaxDate) stands for "no date": it is shown empty and read back when the editor is empty.</summary>
    public void SetNullValueType(NullValueType nullValueType)
    {
        myNullValueType = nullValueType;
        Properties.NullDate = NullDateValue;
    }

    /// <summary>The date; an empty editor gives the bound that stands for "no date".</summary>
    public DateTime DateValue
    {
        get { return EditValue is DateTime ? (DateTime)EditValue : NullDateValue; }
        set { EditValue = DateTimeMinMax(value); }
    }

    /// <summary>A required editor is marked while it holds no date.</summary>
    public bool IsRequired
    {
        get { return isRequired; }
        set { isRequired = value; Invalidate(); }
    }

    public object BoundValue { get; set; }

    private DateTime NullDateValue
    {
        get { return myNullValueType == NullValueType.Max ? MaxDate : MinDate; }
    }

    /// <summary>Keeps the date within MinDate and MaxDate.</summary>
    private static DateTime DateTimeMinMax(DateTime value)
    {
        return value < MinDate ? MinDate : value > MaxDate ? MaxDate : value;
    }

    private void ZobrazovatPovinne()
    {
        bool empty = !(EditValue is DateTime) || (DateTime)EditValue == NullDateValue;
        Color back = isRequired && empty ? Color.MistyRose : SystemColors.Window;
        if (MaskBox.BackColor != back) MaskBox.BackColor = back;
    }
}
