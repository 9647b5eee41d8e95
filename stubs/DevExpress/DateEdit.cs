// Stand-in for DevExpress (not served by any registry), written from the program's callers:
// only the types and members that 002_valdatra uses. A drop-down date editor: a text box for typing
// the date, a button that opens a calendar, and EditValue holding a DateTime or null.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Repository
{
    public enum CalendarView { Default, Vista }

    /// <summary>Settings of the time part shown under the calendar.</summary>
    public class RepositoryItemTimeEdit : ISupportInitialize
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public MaskProperties Mask { get; } = new MaskProperties();
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Settings of a date editor.</summary>
    public class RepositoryItemDateEdit : ISupportInitialize
    {
        private string nullText = string.Empty;
        private BorderStyles borderStyle;

        internal event EventHandler Changed;

        public RepositoryItemDateEdit()
        {
            Appearance.Changed += delegate { OnChanged(); };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// Buttons added here are never drawn in this stub, which always shows its one drop-down
        /// button; DevExpress builds the editor's buttons from this collection.
        /// </summary>
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public MaskProperties Mask { get; } = new MaskProperties();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        /// <summary>
        /// Never read in this stub, so EditValueChanged is raised as soon as EditValue changes; in
        /// DevExpress the Buffered mode raises it only after a delay.
        /// </summary>
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
        /// <summary>
        /// VistaDisplayMode and CalendarView are not read by this stub, so the popup looks the same
        /// for every setting; in DevExpress they change the calendar's look and layout.
        /// </summary>
        public DefaultBoolean VistaDisplayMode { get; set; } = DefaultBoolean.Default;
        /// <summary>
        /// Ignored in this stub: the popup is a plain MonthCalendar with no time part, and a picked
        /// date keeps the time of the current value. DevExpress shows a time editor in the popup
        /// when this is True.
        /// </summary>
        public DefaultBoolean CalendarTimeEditing { get; set; } = DefaultBoolean.Default;
        public CalendarView CalendarView { get; set; }
        /// <summary>
        /// Not read by this stub: the height is set once from the text box's preferred height and
        /// does not follow later font changes, unlike DevExpress, where AutoHeight keeps the height
        /// fitted to the content.
        /// </summary>
        public bool AutoHeight { get; set; } = true;
        /// <summary>A value equal to NullDate is shown as NullText, as an empty value is.</summary>
        public object NullDate { get; set; }
        public DateTime MinValue { get; set; } = DateTime.MinValue;
        public DateTime MaxValue { get; set; } = DateTime.MinValue;
        public string NullText { get { return nullText; } set { nullText = value ?? string.Empty; OnChanged(); } }
        public BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; OnChanged(); } }

        public void BeginInit() { }
        public void EndInit() { }

        private void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>An editor with a text box and a drop-down button that opens a popup.</summary>
    public abstract class PopupBaseEdit : Control
    {
        private readonly TextBox maskBox = new TextBox();
        private readonly DropDownButton dropButton = new DropDownButton();
        private readonly ToolStripDropDown popup = new ToolStripDropDown();
        private object editValue;

        protected PopupBaseEdit()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            maskBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            maskBox.Leave += delegate { CommitText(); ShowValue(); };
            maskBox.Enter += delegate { ShowValue(); };
            maskBox.KeyDown += OnMaskBoxKeyDown;
            dropButton.Click += delegate { ShowPopup(); };
            popup.Padding = Padding.Empty;
            popup.Items.Add(new ToolStripControlHost(CreatePopupControl()) { Margin = Padding.Empty, Padding = Padding.Empty });
            Controls.Add(maskBox);
            Controls.Add(dropButton);
            Size = new Size(100, maskBox.PreferredHeight + 4);
        }

        public event EventHandler EditValueChanged;
        public event CloseUpEventHandler CloseUp;

        public TextBox MaskBox { get { return maskBox; } }

        [Bindable(true)]
        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) { ShowValue(); return; }
                editValue = value;
                ShowValue();
                OnEditValueChanged();
            }
        }

        public override string Text { get { return maskBox.Text; } set { maskBox.Text = value; } }

        public void SelectAll() { maskBox.SelectAll(); }

        /// <summary>Turns the value parsed from the text or picked in the popup into the new EditValue.</summary>
        protected virtual object ExtractParsedValue(ConvertEditValueEventArgs e) { return e.Value; }

        protected virtual void OnEditValueChanged() { EditValueChanged?.Invoke(this, EventArgs.Empty); }

        /// <summary>The control shown in the popup.</summary>
        protected abstract Control CreatePopupControl();
        /// <summary>Prepares the popup control for the current value before it opens.</summary>
        protected abstract void PreparePopup();
        /// <summary>Reads the typed text; returns false when the text is not a value.</summary>
        protected abstract bool ParseText(string text, out object value);
        protected abstract string FormatValue(object value, bool editing);

        protected void ClosePopup(object value)
        {
            popup.Close();
            CloseUpEventArgs e = new CloseUpEventArgs(value);
            CloseUp?.Invoke(this, e);
            EditValue = ExtractParsedValue(new ConvertEditValueEventArgs(e.Value));
            maskBox.Focus();
        }

        protected void ShowValue()
        {
            maskBox.Text = FormatValue(editValue, maskBox.Focused);
        }

        protected void CommitText()
        {
            object value;
            if (ParseText(maskBox.Text, out value))
                EditValue = ExtractParsedValue(new ConvertEditValueEventArgs(value));
        }

        protected void ApplyBorder(bool border, Font font)
        {
            if (font != null) maskBox.Font = font;
            Padding = border ? new Padding(2) : Padding.Empty;
            LayoutParts();
            Invalidate();
        }

        private void ShowPopup()
        {
            if (!Enabled) return;
            PreparePopup();
            popup.Show(this, new Point(0, Height));
        }

        private void OnMaskBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) { CommitText(); ShowValue(); }
            else if (e.KeyCode == Keys.Down && e.Alt || e.KeyCode == Keys.F4) { ShowPopup(); e.Handled = true; }
        }

        protected override void OnLayout(LayoutEventArgs levent) { base.OnLayout(levent); LayoutParts(); }

        private void LayoutParts()
        {
            Rectangle r = DisplayRectangle;
            int b = Math.Min(18, r.Width);
            dropButton.SetBounds(r.Right - b, r.Top, b, r.Height);
            maskBox.SetBounds(r.Left + 1, r.Top + Math.Max(0, (r.Height - maskBox.PreferredHeight) / 2), Math.Max(0, r.Width - b - 2), maskBox.PreferredHeight);
        }

        public override Rectangle DisplayRectangle
        {
            get { return new Rectangle(Padding.Left, Padding.Top, Math.Max(0, ClientSize.Width - Padding.Horizontal), Math.Max(0, ClientSize.Height - Padding.Vertical)); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Padding.Left > 0)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }

        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); maskBox.Enabled = dropButton.Enabled = Enabled; }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); if (!maskBox.Focused) maskBox.Focus(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) popup.Dispose();
            base.Dispose(disposing);
        }

        private sealed class DropDownButton : Control
        {
            public DropDownButton() { SetStyle(ControlStyles.Selectable, false); }

            protected override void OnPaint(PaintEventArgs e)
            {
                ControlPaint.DrawComboButton(e.Graphics, ClientRectangle, Enabled ? ButtonState.Normal : ButtonState.Inactive);
            }
        }
    }

    /// <summary>
    /// Date editor: EditValue is a DateTime or null. Text is read with Properties.Mask.EditMask
    /// (or the culture's date format); an empty text gives null unless AllowNullInput is False.
    /// </summary>
    public class DateEdit : PopupBaseEdit
    {
        private MonthCalendar calendar;
        private RepositoryItemDateEdit properties;

        public DateEdit()
        {
            Properties.Changed += delegate { ApplyProperties(); };
            ApplyProperties();
        }

        public event EventHandler DateTimeChanged;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemDateEdit Properties { get { return properties ?? (properties = new RepositoryItemDateEdit()); } }

        public DateTime DateTime
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            DateTimeChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override Control CreatePopupControl()
        {
            calendar = new MonthCalendar { MaxSelectionCount = 1 };
            calendar.DateSelected += delegate { ClosePopup(calendar.SelectionStart.Date + DateTime.TimeOfDay); };
            return calendar;
        }

        protected override void PreparePopup()
        {
            calendar.MinDate = Properties.MinValue > calendar.MinDate && Properties.MinValue != DateTime.MinValue ? Properties.MinValue : DateTimePicker.MinimumDateTime;
            calendar.MaxDate = Properties.MaxValue != DateTime.MinValue && Properties.MaxValue < DateTimePicker.MaximumDateTime ? Properties.MaxValue : DateTimePicker.MaximumDateTime;
            DateTime shown = IsNull(EditValue) ? DateTime.Today : DateTime;
            if (shown >= calendar.MinDate && shown <= calendar.MaxDate) calendar.SetDate(shown);
        }

        protected override bool ParseText(string text, out object value)
        {
            value = null;
            if (string.IsNullOrWhiteSpace(text) || text == Properties.NullText)
                return Properties.AllowNullInput != DefaultBoolean.False;
            DateTime d;
            // In this stub the mask is used only to read the text once it is committed, so any
            // characters can be typed; in DevExpress a DateTime mask type checks and guides the
            // text as it is typed.
            string mask = Properties.Mask.EditMask;
            if (!(!string.IsNullOrEmpty(mask) && DateTime.TryParseExact(text, mask, CultureInfo.CurrentCulture, DateTimeStyles.None, out d))
                && !DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out d))
                return false;
            if (Properties.MinValue != DateTime.MinValue && d < Properties.MinValue) return false;
            if (Properties.MaxValue != DateTime.MinValue && d > Properties.MaxValue) return false;
            value = d;
            return true;
        }

        protected override string FormatValue(object value, bool editing)
        {
            if (IsNull(value)) return editing ? string.Empty : Properties.NullText;
            if (!(value is DateTime)) return value.ToString();
            string format = editing || string.IsNullOrEmpty(Properties.DisplayFormat.FormatString)
                ? (!string.IsNullOrEmpty(Properties.Mask.EditMask) ? Properties.Mask.EditMask : !string.IsNullOrEmpty(Properties.EditFormat.FormatString) ? Properties.EditFormat.FormatString : "d")
                : Properties.DisplayFormat.FormatString;
            return ((DateTime)value).ToString(format, CultureInfo.CurrentCulture);
        }

        private bool IsNull(object value)
        {
            return value == null || value is DBNull || (Properties.NullDate != null && Equals(value, Properties.NullDate));
        }

        private void ApplyProperties()
        {
            ApplyBorder(Properties.BorderStyle != BorderStyles.NoBorder, Properties.Appearance.Font);
            ShowValue();
        }
    }
}
