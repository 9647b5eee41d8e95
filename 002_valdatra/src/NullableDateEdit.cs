/*
 * DevExpress date editor that leaves a null value empty, passes every parsed date through
 * DateTimeMinMax, and replaces any other value with today's date. It takes its focus state from
 * the inner mask box and selects all text on focus in Time mode. It calls ZobrazovatPovinne after
 * each paint. Static MinDate and MaxDate are public date bounds.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.DXErrorProvider;
#pragma warning disable CS0675
#pragma warning disable CS0618

[ToolboxItem(true), DesignTimeVisible(true)]
public sealed partial class NullableDateEdit : DevExpress.XtraEditors.DateEdit
{
    #region Enums

    /// <summary>
    /// The members after Date count up from 0, so Time is 1 and DateLongTime is 13.
    /// </summary>
    public enum DateTimeTypeEnum
    {
        Date = 0,
        Time,
        DateTime,
        ShortTime,
        YearMonth,
        MonthDay,
        MonthText,
        MonthNumber,
        DayOfWeek,
        Day,
        Year,
        DateShortTime,
        LongTime,
        DateLongTime
    }

    public enum NullValueType
    {
        Min = 0,
        Max
    }

    public enum DateTimeMetaTypeEnum
    {
        DateMin = 0,
        DateMax,
        DateTimeMin,
        DateTimeMax,
        Time
    }

    #endregion

    #region Constructor

    public NullableDateEdit()
    {
        InitializeComponent();
    }

    public NullableDateEdit(IContainer container)
    {
        container.Add(this);
        InitializeComponent();
    }

    #endregion

    #region Static Variables

    public static System.DateTime MaxDate = new System.DateTime(9998, 12, 31);
    /// <summary>
    /// MinDate equals the lowest date the SQL Server datetime type stores; MinDateNextYear is
    /// exactly one year after it.
    /// </summary>
    public static System.DateTime MinDate = new System.DateTime(1753, 1, 1);
    public static DateTime MinDateNextYear = new System.DateTime(1753, 1, 1).AddYears(1);

    #endregion

    #region Properties

    [
        Localizable(true),
        Description(""),
        Browsable(true),
        Category("Behavior")
    ]
    public string NullValue
    {
        // Write-only; the text goes to the editor's NullText, which is shown while the value is
        // empty.
        set { base.Properties.NullText = value; }
    }

    public override bool Focused
    {
        // Focus is read from the inner mask box, where typing happens, not from the outer control.
        get { return MaskBox.Focused; }
    }

    #endregion

    #region Functions

    protected override void OnGotFocus(EventArgs e)
    {
        base.OnGotFocus(e);

        // myMetaType holds Date, the enum's 0 member, until it is assigned.
        if (this.myMetaType == DateTimeTypeEnum.Time)
            SelectAll();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        ZobrazovatPovinne();
    }

    protected override object ExtractParsedValue(ConvertEditValueEventArgs e)
    {
        // In the designer the base conversion is used unchanged.
        if (DesignMode)
            return base.ExtractParsedValue(e);

        // A null or DBNull value stays empty; any other non-date value becomes today's date.
        if (e.Value is DateTime)
            e.Value = (DateTimeMinMax((DateTime)(e.Value)));
        else if (e.Value != null && !(e.Value is DBNull))
            e.Value = DateTime.Today;

        // Marks the conversion as handled, so the adjusted value is returned here.
        e.Handled = true;
        return e.Value;
    }

    public override string ToString()
    {
        return EditValue.ToString();
    }

    #endregion

    #region Dispose

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion

    #region Variabilni objekty

    private NullValueType myNullValueType;
    private DateTimeTypeEnum myMetaType;
    private IContainer components;
    private DateTimeMetaTypeEnum myDateTimeMetaType;

    #endregion
}
