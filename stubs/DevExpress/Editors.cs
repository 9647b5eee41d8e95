// Stand-in for DevExpress (not served by any registry), written from the program's callers:
// only the types and members that 002_valdatra uses. Labels, scrollable panel and editor settings.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    /// <summary>
    /// A label whose text may carry simple HTML (b, i, u, br, href) when AllowHtmlString is set:
    /// the tags are taken out of the shown text and each href part becomes a link that raises
    /// HyperlinkClick with its target.
    /// </summary>
    public class LabelControl : LinkLabel
    {
        private LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;
        private bool allowHtmlString;
        private bool stripping;
        private bool sizing;

        public LabelControl()
        {
            Appearance.Changed += delegate { ApplyAppearance(); };
            LinkBehavior = LinkBehavior.HoverUnderline;
        }

        public event HyperlinkClickEventHandler HyperlinkClick;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ImageCollection HtmlImages { get; set; }

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set { autoSizeMode = value; base.AutoSize = value == LabelAutoSizeMode.Horizontal || value == LabelAutoSizeMode.Default; FitHeight(); }
        }

        public bool AllowHtmlString
        {
            get { return allowHtmlString; }
            set { allowHtmlString = value; OnTextChanged(EventArgs.Empty); }
        }

        /// <summary>With AllowHtmlString the tags are taken out of the text and the href parts become links.</summary>
        protected override void OnTextChanged(EventArgs e)
        {
            if (!stripping)
            {
                stripping = true;
                List<KeyValuePair<LinkArea, string>> links = new List<KeyValuePair<LinkArea, string>>();
                if (allowHtmlString) Text = StripHtml(Text, links);
                Links.Clear();
                foreach (KeyValuePair<LinkArea, string> l in links)
                    Links.Add(l.Key.Start, l.Key.Length, l.Value);
                stripping = false;
            }
            base.OnTextChanged(e);
            FitHeight();
        }

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            HyperlinkClick?.Invoke(this, new HyperlinkClickEventArgs
            {
                Link = e.Link.LinkData as string,
                Text = Text.Substring(e.Link.Start, e.Link.Length)
            });
        }

        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); FitHeight(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); FitHeight(); }

        private void ApplyAppearance()
        {
            if (Appearance.Font != null) Font = Appearance.Font;
            if (!Appearance.ForeColor.IsEmpty) ForeColor = Appearance.ForeColor;
            if (!Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor;
            TextAlign = Appearance.TextOptions.HAlignment == HorzAlignment.Center ? ContentAlignment.TopCenter
                : Appearance.TextOptions.HAlignment == HorzAlignment.Far ? ContentAlignment.TopRight : ContentAlignment.TopLeft;
            FitHeight();
        }

        /// <summary>Vertical: the width stays, the height follows the wrapped text.</summary>
        private void FitHeight()
        {
            if (autoSizeMode != LabelAutoSizeMode.Vertical || sizing || Width <= 0) return;
            sizing = true;
            Size s = TextRenderer.MeasureText(Text + " ", Font, new Size(Width - Padding.Horizontal, int.MaxValue), TextFormatFlags.WordBreak);
            Height = s.Height + Padding.Vertical;
            sizing = false;
        }

        private static string StripHtml(string html, List<KeyValuePair<LinkArea, string>> links)
        {
            StringBuilder text = new StringBuilder();
            int linkStart = -1;
            string linkTarget = null;
            int i = 0;
            while (i < html.Length)
            {
                int close = html[i] == '<' ? html.IndexOf('>', i) : -1;
                if (close < 0) { text.Append(html[i]); i++; continue; }
                string tag = html.Substring(i + 1, close - i - 1).Trim();
                string lower = tag.ToLowerInvariant();
                if (lower.StartsWith("href"))
                {
                    int eq = tag.IndexOf('=');
                    linkTarget = eq < 0 ? string.Empty : tag.Substring(eq + 1).Trim().Trim('"', '\'');
                    linkStart = text.Length;
                }
                else if (lower == "/href" && linkStart >= 0)
                {
                    links.Add(new KeyValuePair<LinkArea, string>(new LinkArea(linkStart, text.Length - linkStart), linkTarget));
                    linkStart = -1;
                }
                else if (lower == "br" || lower == "br/")
                    text.Append(Environment.NewLine);
                i = close + 1;
            }
            return text.ToString();
        }
    }

    /// <summary>A panel that scrolls its content.</summary>
    public class XtraScrollableControl : Panel
    {
        public XtraScrollableControl()
        {
            AutoScroll = true;
            Appearance.Changed += delegate { if (!Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor; };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo }
    public enum BorderStyles { Default, NoBorder, Simple }
    public enum EditValueChangedFiringMode { Default, Buffered }

    /// <summary>The editor shows its one drop-down button whatever buttons are listed.</summary>
    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
    }

    public class ConvertEditValueEventArgs : EventArgs
    {
        public ConvertEditValueEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Handled { get; set; }
    }

    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value) { Value = value; }
        /// <summary>The value picked in the popup; the editor takes it after the event.</summary>
        public object Value { get; set; }
    }

    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTimeAdvancingCaret }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        /// <summary>A .NET date format string; typed text is read with it first.</summary>
        public string EditMask { get; set; } = string.Empty;
    }
}
