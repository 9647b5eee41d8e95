// Stand-in for DevExpress (not served by any registry), written from the program's callers:
// only the types and members that 002_valdatra uses. DevExpress.Utils: appearance, format and small enums.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum WordWrap { Default, NoWrap, Wrap }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum FormatType { None, Numeric, DateTime, Custom }

    /// <summary>Display format of a column or an editor: a .NET format string applied to the value.</summary>
    public class FormatInfo
    {
        private FormatType formatType;
        private string formatString = string.Empty;
        internal Action Changed;

        public FormatType FormatType { get { return formatType; } set { formatType = value; Changed?.Invoke(); } }
        public string FormatString { get { return formatString; } set { formatString = value ?? string.Empty; Changed?.Invoke(); } }
    }

    public sealed class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseBackColor { get; set; }
    }

    public sealed class TextOptions
    {
        private readonly AppearanceObject owner;
        private WordWrap wordWrap;
        private HorzAlignment hAlignment;
        internal TextOptions(AppearanceObject owner) { this.owner = owner; }
        public WordWrap WordWrap { get { return wordWrap; } set { wordWrap = value; owner.OnChanged(); } }
        public HorzAlignment HAlignment { get { return hAlignment; } set { hAlignment = value; owner.OnChanged(); } }
    }

    /// <summary>Font and colours of a control or a grid cell; the owning control applies them on Changed.</summary>
    public class AppearanceObject
    {
        private Font font;
        private Color foreColor = Color.Empty, backColor = Color.Empty;

        public AppearanceObject() { TextOptions = new TextOptions(this); }

        public event EventHandler Changed;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; }
        public Font Font { get { return font; } set { font = value; Options.UseFont = value != null; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }
        public Color BackColor { get { return backColor; } set { backColor = value; Options.UseBackColor = !value.IsEmpty; OnChanged(); } }

        internal void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class HyperlinkClickEventArgs : EventArgs
    {
        public string Link { get; set; }
        public string Text { get; set; }
    }

    public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);

    /// <summary>Images as stored in a form's resources.</summary>
    [Serializable]
    public sealed class ImageCollectionStreamer
    {
        public List<Image> Images { get; } = new List<Image>();
    }

    public sealed class ImageCollectionImages : List<Image>
    {
        private readonly Dictionary<int, string> keys = new Dictionary<int, string>();
        public void SetKeyName(int index, string name) { keys[index] = name; }
    }

    /// <summary>A list of images with names, used by labels that show images in their text.</summary>
    public sealed class ImageCollection : System.ComponentModel.Component, System.ComponentModel.ISupportInitialize
    {
        public ImageCollection() { }
        public ImageCollection(System.ComponentModel.IContainer container) { container.Add(this); }

        public ImageCollectionImages Images { get; } = new ImageCollectionImages();
        public Size ImageSize { get; set; } = new Size(16, 16);
        public ImageCollectionStreamer ImageStream
        {
            get { ImageCollectionStreamer s = new ImageCollectionStreamer(); s.Images.AddRange(Images); return s; }
            set { Images.Clear(); if (value != null) Images.AddRange(value.Images); }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
