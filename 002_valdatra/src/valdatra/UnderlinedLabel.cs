/*
 * Draws a bold heading label in one of two states. In the normal state the text is drawn in the
 * accent color, followed by a two-line etched rule (shadow over highlight) running from the end of
 * the text to the right edge at mid-height. In the highlighted state the text is black, with one
 * line across the full width four pixels above the bottom. SetHighlighted and ClearHighlighted
 * switch the state and repaint. The Text setter repaints only when the label is visible and the
 * text has changed.
 */
using System.Drawing;
using System.Windows.Forms;

namespace valdatra {
    [System.ComponentModel.DesignTimeVisible(true)]
    [System.ComponentModel.ToolboxItem(true)]
    public sealed class UnderlinedLabel : System.Windows.Forms.Control {
        private bool highlighted = false;
        private System.Drawing.Color accentColor = System.Drawing.Color.SteelBlue;

        public UnderlinedLabel() {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;	// Nastav barvu pozadí

            ForeColor = System.Drawing.Color.SteelBlue;	// Nastav barvu popisku

            SetHighlighted(false);
            Margin = new Padding(3,  0,  3,  0);
            TabStop = false;
            // Overrides the 21-pixel height from DefaultSize; OnPaint centres the text and the
            // rules on this height.
            Height = 16;
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            this.ResumeLayout(false);

        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) {
            Graphics graphics = e.Graphics;
            Font boldFont = new Font(Font.FontFamily,  Font.Size, FontStyle.Bold);
            Size textSize = TextRenderer.MeasureText(Text,  boldFont);
            // Centres the text vertically and lifts it 2 pixels. Height 16 with text 13 high gives
            // 8 - 6 - 2 = 0, since integer division drops the half pixel.
            int textTop = (Height / 2) - (textSize.Height / 2) - 2;
            if (highlighted == true) {
                graphics.DrawString(Text, boldFont, new SolidBrush(Color.Black), 0,  textTop);
                graphics.DrawLine(new Pen(Color.FromArgb(127, 157, 185)), 0, Height - 4, GetWidth() - 0, Height - 4);	// Označení nadpisu
            } else {
                graphics.DrawString(Text,  boldFont, new SolidBrush(GetAccentColor()), 0,  textTop);	// Nadpis
                // The rule starts at the measured width of the bold text, so it begins right after
                // the text. The highlight line one pixel lower produces the inset look.
                graphics.DrawLine(new Pen(SystemColors.ButtonShadow), new Point(textSize.Width, (Height / 2) - 2), new Point((GetWidth() - 1), (Height / 2) - 2));	// INSET - První čára
                graphics.DrawLine(new Pen(SystemColors.ButtonHighlight), new Point(textSize.Width, (Height / 2) - 1), new Point((GetWidth() - 1), (Height / 2) - 1));	// INSET - Druhá čára
            }
            boldFont.Dispose();
            boldFont = null;
            graphics = null;
        }

        protected override Size DefaultSize {
            get {
                return new Size(75, 21);
            }
        }

        public System.Drawing.Color GetAccentColor() {
            {
                var withBlock = this;
                return withBlock.accentColor;
            }
        }

        public void SetAccentColor(System.Drawing.Color color) {
            accentColor = color;
        }

        [System.ComponentModel.Localizable(true)]
        public override string Text {
            get {
                return base.Text;
            }
            set {
                string oldText = base.Text;

                base.Text = value;

                // An invisible label is painted anyway when it is shown, so only a visible one
                // with changed text needs Invalidate.
                if (this.Visible) {
                    if (oldText != value) {
                        this.Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// Always returns false after clearing the highlight.
        /// </summary>
        public bool ClearHighlighted() {
            highlighted = false;
            Invalidate();
            return false;
        }

        public void SetHighlighted(bool value) {
            highlighted = value;
            Invalidate();
        }

        public int GetWidth() {
            return this.Size.Width;
        }

        public void SetWidth(int width) {
            this.Size = new System.Drawing.Size(width, this.Height);
        }
    }

}
