/*
 * A custom-painted tile. The mouse overrides keep two flags, hovered and pressed, and repaint on
 * each change. OnPaint chooses the background from those flags and draws an optional image and one
 * or two lines of text. TileClick fires only when a left-button press is released inside the tile
 * while it is enabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Dlazdice nastenky (MainForm2): barevna plocha s obrazkem na okraji, nadpisem a popisem. Pri
/// chovani tlacitka meni barvu pri najeti a stisku mysi a vyvola TileClick.
/// </summary>
internal sealed class MenuTile : Control
{
    /// <summary>
    /// The default, hover and click colours start equal, so hover and press show no change until
    /// the caller sets different ones.
    /// </summary>
    private Color defaultColor = Color.SteelBlue;
    private Color hoverColor = Color.SteelBlue;
    private Color clickColor = Color.SteelBlue;
    private Color disabledColor = Color.Gray;
    private Color textColor = Color.White;
    private Color disabledTextColor = Color.Black;
    private Image marginImage;
    private string buttonText = string.Empty;
    private string descriptionText = string.Empty;
    private bool hasButtonOptionBehaviour;
    private bool hovered;
    private bool pressed;

    public event EventHandler TileClick;

    public MenuTile()
    {
        // Double-buffered user painting, redrawn on every resize because the layout depends on
        // Width and Height.
        SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        Cursor = Cursors.Hand;
    }

    public Color DefaultColor { get { return defaultColor; } set { defaultColor = value; Invalidate(); } }
    /// <summary>
    /// Unlike the other setters, these two do not repaint. The new colour shows on the next hover
    /// or press, both of which repaint anyway.
    /// </summary>
    public Color HoverColor { get { return hoverColor; } set { hoverColor = value; } }
    public Color ClickColor { get { return clickColor; } set { clickColor = value; } }
    public Color DisabledColor { get { return disabledColor; } set { disabledColor = value; Invalidate(); } }
    public Color TextColor { get { return textColor; } set { textColor = value; Invalidate(); } }
    public Color DisabledTextColor { get { return disabledTextColor; } set { disabledTextColor = value; Invalidate(); } }
    public Image MarginImage { get { return marginImage; } set { marginImage = value; Invalidate(); } }
    public string ButtonText { get { return buttonText; } set { buttonText = value ?? string.Empty; Invalidate(); } }
    public string DescriptionText { get { return descriptionText; } set { descriptionText = value ?? string.Empty; Invalidate(); } }

    /// <summary>
    /// Dlazdice se chova jako tlacitko: barvy najeti a stisku se pouziji jen pri zapnute volbe.
    /// </summary>
    public bool HasButtonOptionBehaviour { get { return hasButtonOptionBehaviour; } set { hasButtonOptionBehaviour = value; } }

    protected override void OnMouseEnter(EventArgs e)
    {
        hovered = true;
        Invalidate();
        base.OnMouseEnter(e);
    }

    protected override void OnMouseLeave(EventArgs e)
    {
        hovered = false;
        // Leaving also drops the press, so the tile loses its pressed colour when the pointer
        // moves off.
        pressed = false;
        Invalidate();
        base.OnMouseLeave(e);
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        // Only the left button arms a click; other buttons neither change the colour nor lead to
        // TileClick.
        if (e.Button == MouseButtons.Left)
        {
            pressed = true;
            Invalidate();
        }
        base.OnMouseDown(e);
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
        // This is worked out before pressed is cleared. A press at (10,10) released at (-5,10)
        // lies outside ClientRectangle and raises nothing.
        bool click = pressed && ClientRectangle.Contains(e.Location);
        pressed = false;
        Invalidate();
        base.OnMouseUp(e);
        // Raised after the base MouseUp handlers, and never while the tile is disabled.
        if (click && Enabled && TileClick != null)
            TileClick(this, EventArgs.Empty);
    }

    protected override void OnEnabledChanged(EventArgs e)
    {
        Invalidate();
        base.OnEnabledChanged(e);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        Color back = DefaultColor;
        Color fore = TextColor;
        // Disabled takes priority over pressed, and pressed over hovered. The last two apply only
        // with HasButtonOptionBehaviour.
        if (!Enabled)
        {
            back = DisabledColor;
            fore = DisabledTextColor;
        }
        else if (HasButtonOptionBehaviour && pressed)
            back = ClickColor;
        else if (HasButtonOptionBehaviour && hovered)
            back = HoverColor;

        using (SolidBrush brush = new SolidBrush(back))
            e.Graphics.FillRectangle(brush, ClientRectangle);

        // Obrazek lezi na levem okraji, svisle na stredu; text zacina za nim.
        int left = 8;
        if (MarginImage != null)
        {
            // The image is drawn at its own size, 8 pixels from the left and centred vertically.
            // With Height 60 and a 32-pixel image it sits at y 14, and the text starts at 8 + 32 +
            // 8 = 48.
            e.Graphics.DrawImage(MarginImage, left, (Height - MarginImage.Height) / 2, MarginImage.Width, MarginImage.Height);
            left += MarginImage.Width + 8;
        }

        // The width is clamped at zero: a 50-pixel-wide tile with left at 48 would otherwise give
        // -2.
        Rectangle textArea = new Rectangle(left, 0, Math.Max(0, Width - left - 4), Height);
        // Without a description, the title is centred vertically in the regular font. Otherwise a
        // bold title sits at the bottom of the upper half and the description at the top of the
        // lower half, which gets the odd pixel (Height 61 gives 30 and 31).
        if (string.IsNullOrEmpty(DescriptionText))
        {
            TextRenderer.DrawText(e.Graphics, ButtonText, Font, textArea, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }
        else
        {
            // The bold copy of the font is disposed as soon as both lines are drawn.
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                Rectangle top = new Rectangle(textArea.Left, 0, textArea.Width, Height / 2);
                Rectangle bottom = new Rectangle(textArea.Left, Height / 2, textArea.Width, Height - Height / 2);
                TextRenderer.DrawText(e.Graphics, ButtonText, bold, top, fore, TextFormatFlags.Bottom | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                TextRenderer.DrawText(e.Graphics, DescriptionText, Font, bottom, fore, TextFormatFlags.Top | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
        }
        base.OnPaint(e);
    }
}
