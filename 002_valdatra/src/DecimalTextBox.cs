/*
 * Turns a TextBox into a numeric editor whose text is always a formatted decimal, with '.'
 * grouping and ',' before a fixed count of fraction digits. The key handlers filter input. Digits
 * either go through ReplaceSelection and CalculateValue, or overtype a selected character.
 * Backspace and Delete are done by hand around the decimal separator, and every other character
 * except a leading '-' is dropped. Most paths end in SetValue, which clamps the value to the
 * min/max range and rewrites Text with the editing flag set. SetValue skips values equal to
 * _prevvalue, so callers that must force a redraw first move _prevvalue elsewhere.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;

[ToolboxItem(true)]
[DesignTimeVisible(true)]
/// <summary>
/// NumTextbox sadece sayıları ve numeric keydeki rakamları alır.
/// </summary>
public sealed class DecimalTextBox : TextBox
{
    /// <summary>
    /// Desteklenebilecek maksimum sayı 9999999999999
    /// şeklinde tahmin edilebilecek bir sayıdır.
    /// Dolayısıyla en büyük negatif değer de -9999999999999 şeklindedir.
    /// </summary>
    private decimal maxvalue = 9999999999999M;
    private decimal minvalue = -9999999999999M;
    private bool isnegative = true;
    /// <summary>
    /// Each control builds its own NumberFormatInfo in the constructor, so the separator and digit
    /// setters affect only this instance; GetValue parses with it and SetValue formats with it.
    /// </summary>
    private NumberFormatInfo nfi;
    /// <summary>
    /// Last value SetValue rendered, after clamping; decimal.MaxValue serves as a sentinel that no
    /// stored value can equal, because clamped values never exceed 9999999999999.
    /// </summary>
    private decimal _prevvalue;

    /// <summary>
    /// True while the control writes Text itself, so OnTextChanged does not reparse and reformat
    /// its own output.
    /// </summary>
    private bool editing;

    public DecimalTextBox()
    {
        InitializeComponent();
        this.TextAlign = HorizontalAlignment.Right;
        nfi = new CultureInfo("tr-TR").NumberFormat;
        nfi.CurrencyDecimalSeparator = ",";
        nfi.CurrencyGroupSeparator = ".";
        nfi.CurrencyNegativePattern = 1;
        nfi.CurrencySymbol = string.Empty;  
        nfi.NumberDecimalSeparator = ",";
        nfi.NumberGroupSeparator = ".";
        // _prevvalue starts at 0, so this SetValue(0) returns at once; CalculateValue then resets
        // the sentinel and renders the empty text's value as "0,00", using tr-TR's two currency
        // digits.
        this.SetValue(0);
        this.CalculateValue();
    }

    [Browsable(false)]
    [DefaultValue("")]
    public string CurrencySymbol
    {
        get { return this.nfi.CurrencySymbol; }
        set { this.nfi.CurrencySymbol = value; }
    }

    private int GetFractionStart()
    {
        // Index of the first fraction digit, with the decimal separator one before it: for
        // "1.234,50" this gives 8 - 2 = 6; with zero digits it equals Text.Length.
        return this.Text.Length - this.GetDecimalDigits();
    }

    private void FixLocationOfSelectionStart()
    {
        int sl = this.SelectionStart;
        // Backspace with no selection removes the character before the caret and reassigns Text,
        // which makes OnTextChanged reformat it; when the caret sits just after the separator, the
        // caret only steps left over it.
        if (sl > 0)
        {
            if (sl != GetFractionStart())
            {
                string tmp = this.Text;
                tmp = tmp.Remove(sl - 1, 1);
                this.Text = tmp;
                // Reformatting can drop a group separator and shorten Text, so the caret is pulled
                // back by the difference: "1.234,50" with the caret at 3 becomes "1.34,50", which
                // reformats to "134,50", so sl falls to 2 and the caret lands at 1, before '3'.
                if (tmp.Length > this.Text.Length && sl > (tmp.Length - this.Text.Length)) sl -= (tmp.Length - this.Text.Length);
            }
            this.SelectionStart = sl - 1;
        }
    }
    /// <summary>
    /// textboxtan silme yapıldığı zaman sil tuşunu yakalar.
    /// </summary>
    private void FixLocationOfSelectionStart2()
    {
        int sl = this.SelectionStart;
        if (sl < this.Text.Length)
        {
            // Delete with no selection removes the character at the caret unless that character is
            // the decimal separator, in which case the caret only moves past it; any shrink from
            // reformatting is subtracted from the caret, keeping sl if the result would be
            // negative.
            if (sl != GetFractionStart() - 1)
            {
                string tmp = this.Text;
                tmp = tmp.Remove(sl, 1);
                this.Text = tmp;
                int newselstart = sl - (tmp.Length - this.Text.Length);
                this.SelectionStart = (newselstart >= 0) ? newselstart : sl;
                return;
            }
            this.SelectionStart = sl + 1;
        }
    }

    private void CalculateValue(string appendChar, int start, int length)
    {
        // Counts space-separated chunks before the caret, so the caret can be corrected if
        // reformatting adds or removes spaces ahead of it; with '.' grouping the count stays 1.
        string[] str = this.Text.Substring(0, start).Split(' ');
        int oldtotalspace = str.Length;
        // If the replaced range held the separator, a ',' is re-added after the typed text: "0,00"
        // fully selected with '5' typed becomes "5,", which parses to 5 and renders "5,00", with
        // the caret at 0 + 1 = 1.
        bool isdec = this.Text.Substring(start, length).Contains(",");
        string txt = this.Text;
        txt = txt.Remove(start, length);
        if (isdec)
            appendChar += ",";
        txt = txt.Insert(start, appendChar);
        try
        {
            this.SetValue(Convert.ToDecimal(txt, nfi));
        }
        catch
        {
            // Text that no longer parses resets the value to zero instead of staying unformatted.
            this.SetValue(0);
        }
        int end = start + 1 > this.Text.Length ? this.Text.Length : start + 1;
        string[] str2 = (!string.IsNullOrEmpty(this.Text) ? this.Text.Substring(0, end) : this.Text).Split(' ');
        int newtotalspace = str2.Length;
        this.SelectionStart = start + 1 - (oldtotalspace - newtotalspace);
    }
    private void ReplaceSelection(string appendChar)
    {
        this.CalculateValue(appendChar, this.SelectionStart, this.SelectionLength);
    }
    private void CalculateValue()
    {
        this.editing = true;
        decimal value = this.GetValue();
        // Forces SetValue to redraw even when the parsed value equals the last one, as after
        // SetDecimalDigits changes the digit count.
        this._prevvalue = decimal.MaxValue;
        this.SetValue(value);
        this.editing = false;
    }
    private void CalculateNonZeroValue()
    {
        this.editing = true;
        decimal value = this.GetValue();
        // A zero result is left as typed, so a cleared box or transient text such as "-,00" is not
        // rewritten to "0,00" mid-edit.
        if (value != 0)
        {
            this._prevvalue = decimal.MaxValue;
            this.SetValue(value);
        }
        this.editing = false;
    }
    public string GetDecimalSeparator()
    {
        return this.nfi.CurrencyDecimalSeparator;
    }
    public void SetDecimalSeparator(string value)
    {
        this.nfi.CurrencyDecimalSeparator = value;
    }

    public int GetDecimalDigits()
    {
        return this.nfi.CurrencyDecimalDigits;
    }
    public void SetDecimalDigits(int value)
    {
        this.nfi.CurrencyDecimalDigits = value;
        this.CalculateValue();
    }

    public string GetGroupSeparator()
    {
        return this.nfi.CurrencyGroupSeparator;
    }
    public void SetGroupSeparator(string value)
    {
        this.nfi.CurrencyGroupSeparator = value;

    }
    public string GetMaxValueText()
    {
        return this.maxvalue.ToString();
    }

    public void SetMaxValue(string value)
    {
        // Parsed with the current culture, not nfi; unparsable input restores the default and
        // larger values are capped at 9999999999999, and current text is not re-clamped until the
        // next SetValue.
        if (!decimal.TryParse(value, out this.maxvalue)) this.maxvalue = 9999999999999M;
        else if (this.maxvalue > 9999999999999M) this.maxvalue = 9999999999999M; 
    }

    public string GetMinValueText()
    {
        return this.minvalue.ToString();
    }

    public void SetMinValue(string value)
    {
        if (!decimal.TryParse(value, out this.minvalue)) this.minvalue = -9999999999999M;
        else if (this.minvalue < -9999999999999M) this.minvalue = -9999999999999M; 
    }

    public decimal GetValue()
    {
        decimal rtn = 0;
        try
        {
            // Empty, whitespace or unparsable text all yield zero; only the maximum is applied
            // here, while SetValue clamps both ends.
            if (this.Text.Trim().Length > 0)
            {
                rtn = Convert.ToDecimal(this.Text.Trim(), nfi);
                //Burada max değer kısıtlamasını işletiyoruz
                if (rtn > this.maxvalue) rtn = this.maxvalue;
            }
        }
        catch (Exception) { rtn = 0; }
        return rtn;
    }

    public void SetValue(decimal value)
    {
        // Returns without redrawing when the value equals the last rendered one, which is why
        // callers set the sentinel, or call SetValue(1) first, before re-rendering the same value.
        if (this._prevvalue == value) return;
        // With the default range, 1e14 is stored and shown as 9999999999999.
        if (value > this.maxvalue) 
            this._prevvalue = this.maxvalue; 
        else if (value < this.minvalue) 
            this._prevvalue = this.minvalue; 
        else this._prevvalue = value;
        int pos = this.SelectionStart;
        int oldlength = this.Text.Length;
        try
        {
            // The pattern renders the configured number of fraction digits with group separators,
            // so with two digits 1234567.5 shows as "1.234.567,50".
            string pattern = this.GetDecimalDigits() > 0 ? "#,###0." + new string('0', this.GetDecimalDigits()) : "#,###0";
            string tmp = this._prevvalue.ToString(pattern, nfi);
            this.editing = true;
            this.Text = tmp;
            this.editing = false;
        }
        catch (Exception) { this.Text = string.Empty; }
        
        // The caret keeps its distance from the end: "999,00" with the caret at 3 becomes
        // "1.000,00", two characters longer, so the caret moves to 5.
        int l = this.Text.Length - oldlength;
        pos = pos + l;
        this.SelectionStart = pos > 0 ? pos : 0;
    } 

    public decimal GetCurrentValue()
    {
        return GetValue();
    }

    public void ApplyValue(decimal value)
    {
        SetValue(value);
    }

    public decimal NumericValue() { return GetValue(); }
    public void SetNumericValue(decimal value) { SetValue(value); }

    public bool GetIsFormatted()
    {
        return this.isnegative;
    }
    public void SetIsFormatted(bool value)
    {
        this.isnegative = value;
    }
    private void PasteValue()
    {
        // Parsed with the current thread culture rather than nfi; clipboard text that does not
        // parse leaves the box unchanged.
        string text = Clipboard.GetText();
        decimal result = 0;
        if (decimal.TryParse(text, out result))
        {
            this.SetValue(result);
        }
    }

    protected override void OnTextChanged(System.EventArgs e)
    {
        // Text coming from native typing or from callers is reparsed and reformatted unless it
        // reads as zero.
        if (!this.editing)
            this.CalculateNonZeroValue();
        base.OnTextChanged (e);
    }
    protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
    {
        if (this.ReadOnly == true)
            return;
        if (Char.IsDigit(e.KeyChar))
        {
            // With no fraction digits, a lone "0" is replaced outright, so typing 7 gives "7"
            // rather than "07".
            if (this.GetDecimalDigits() == 0 && this.Text == "0")
            {
                char newNumber = e.KeyChar;
                this.Text = newNumber.ToString();
                this.SelectionStart = this.Text.Length;
                e.Handled = true;
            }
            else if (this.SelectionLength > 0 || this.GetDecimalDigits() == 0)
            {
                char newNumber = e.KeyChar;
                string slct = newNumber.ToString();
                this.ReplaceSelection(slct);
                e.Handled = true;
            }
            else if (this.SelectionStart > this.Text.Length - this.GetDecimalDigits() - 1)
            {
                if (this.SelectionStart == this.Text.Length)
                    e.Handled = true;
                else
                    this.SelectionLength = 1;
            }
            else
            {
                int index = this.Text.IndexOf('-');
                // IndexOf gives -1 when there is no sign, so only digits typed at or before an
                // existing '-' are refused.
                if (this.SelectionStart <= index)
                {
                    e.Handled = true;
                }
                else if (this.SelectionStart == 0 && this.GetValue() == 0 && this.Text[0] == '0')
                {
                    this.SelectionLength = 1;
                }
            }
        }
        else
        {
            if (e.KeyChar == '-')
            {
                if (this.SelectionStart == 0)
                {
                    // A '-' over unsigned text is let through natively; a selection is first
                    // narrowed to the integer digits, up to the separator, so the fraction
                    // survives.
                    if (this.Text.Length == 0 || char.IsDigit(this.Text[0]))
                    {
                        if (this.SelectionLength > 0) this.SelectionLength = this.Text.Length - this.GetDecimalDigits() - 1;
                    }
                    else
                    {
                        if (this.Text[0] == '-')
                        {
                            e.Handled = true;
                        }
                    }
                }
                else if (this.SelectionStart == 1 && this.GetValue() == 0)
                {
                    this.SelectionStart = 0;
                    this.SelectionLength = 1;
                }
                else e.Handled = true;
            }
            else
            {
                // Every other character, including ',', '.' and Backspace's control character, is
                // dropped here; the period keys and Backspace are handled in OnKeyDown.
                e.Handled = true;
            }
        }
    }
    protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
    {
        if (this.ReadOnly == true)
            return;
        if (e.Alt == true) return;
        if (e.Control == true)
        {
            switch (e.KeyCode)
            {
                case Keys.C:
                case Keys.Insert:
                    if (!string.IsNullOrEmpty(this.SelectedText)) Clipboard.SetText(this.SelectedText);
                    break;
                case Keys.V:
                    PasteValue();
                    e.Handled = true;
                    break;
            }
        }
        else if (e.Shift == true)
        {
            switch (e.KeyCode)
            {
                case Keys.Insert:
                    PasteValue();
                    e.Handled = true;
                    break;
            }
        }
        else
        {
            switch (e.KeyCode)
            {
                case Keys.Back:
                    if (this.Text.Length <= 1)
                    {
                        // SetValue(1) moves _prevvalue off zero so that SetValue(0) really redraws
                        // "0,00", and then the whole text is selected so the next digit replaces
                        // it.
                        this.SetValue(1);
                        this.SetValue(0);
                        this.SelectionStart = 0;
                        this.SelectionLength = this.Text.Length;
                    }
                    else
                    {
                        if (this.SelectionLength > 0)
                            this.ReplaceSelection(string.Empty);
                        else
                            FixLocationOfSelectionStart();
                    }
                    e.Handled = true;
                    break;
                case Keys.Delete:
                    if (this.Text.Length <= 1)
                    {
                        this.SetValue(1);
                        this.SetValue(0);
                        this.SelectionStart = 0;
                        this.SelectionLength = this.Text.Length;
                    }
                    else
                    {
                        if (this.SelectionLength > 0)
                            this.ReplaceSelection(string.Empty);
                        else
                        {
                            FixLocationOfSelectionStart2();
                        }
                    }
                    e.Handled = true;
                    break;
                case Keys.Up:
                    // Steps by one; SetValue clamps the result to the range.
                    this.SetValue(this.GetValue() + 1);
                    e.Handled = true;
                    break;
                case Keys.Down:
                    this.SetValue(this.GetValue() - 1);
                    e.Handled = true;
                    break;
                case Keys.Decimal:
                case Keys.OemPeriod:
                    // The '.' and numpad decimal keys jump the caret to the first fraction digit,
                    // while the character itself is dropped later in OnKeyPress.
                    this.SelectionStart = GetFractionStart() > 0 ? GetFractionStart() : 0;
                    break;
            }
        }
    }

    private void Sel_All(object sender, System.EventArgs e)
    {
        this.SelectAll();
    }
    private void ReCalculate(object sender, System.EventArgs e)
    {
        this.CalculateValue();
    }
    /// <summary>
    /// Numeric deki fareye çift tıklamada olduğu gibi texboxumuza focus girdiğimiz zaman tüm text in seçilmiş şekilde gelmesini sağlar
    /// </summary>
    /// <param name="e"></param>
    protected override void OnDoubleClick(System.EventArgs e)
    {
        base.OnDoubleClick(e);
        SelectionStart = 0;
        SelectionLength = Text.Length;
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.ResumeLayout(false);
    }
    #endregion

    protected override void OnEnter(EventArgs e)
    {
        base.OnEnter(e);
        SelectionStart = 0;
        SelectionLength = Text.Length;
    }
    protected override void OnMouseUp(MouseEventArgs e)
    {
        // This forwards to the base OnMouseUp so MouseUp listeners are raised.
        base.OnMouseUp(e);
        // Runs on every mouse release, so a click never leaves the caret where it landed; the
        // whole text ends up selected.
        SelectionStart = 0;
        SelectionLength = Text.Length;
    }
}
