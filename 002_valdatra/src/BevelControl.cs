using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

/// <summary>
/// Provides a WinForms control that allows panel-like beveling and styling with settable borders
/// </summary>
public sealed class BevelControl : Control {

    #region Fields

    Bevel.BevelStyle style;

    Bevel.BevelType shape;

    Color shadowColor = SystemColors.ButtonShadow;

    Color highlightColor = SystemColors.ButtonHighlight;

    #endregion

    #region Constructors

    public BevelControl() {
        SetStyle(ControlStyles.ResizeRedraw, true);

    }
    #endregion

    #region Methods

    /// <summary>
    /// Allocate a new pen for one side of the bevel
    /// </summary>
    /// <param name="index">0 for the top and left edges, 1 for the bottom and right edges</param>
    /// <returns>A new pen of the selected colour</returns>
    protected Pen CreatePen(int index) {
        // The starting colour is always replaced below; the pen colour depends only on the edge
        // index and the current style.
        Color color = Color.Black;
        if (index.Equals(0)) {
            // Lowered puts the shadow on the top and left edges and the highlight on the bottom
            // and right, so the area looks sunk. Any other style swaps the two colours.
            color = style.Equals(Bevel.BevelStyle.Lowered) ? shadowColor : highlightColor;
        } else {
            color = style.Equals(Bevel.BevelStyle.Lowered) ? highlightColor : shadowColor;
        }
        return new Pen(color);
    }
    /// <summary>
    /// Draws a series of lines around the specified graphics
    /// </summary>
    /// <param name="graphics">The Graphics object to draw on</param>
    /// <param name="rectangle">A rectangle bounding the area to draw within</param>
    protected void DrawBox(Graphics graphics, Rectangle rectangle) {
        // The dark pen, which is index 0, draws the left edge and then the top edge. The light pen
        // draws the right and bottom edges, so the corners meet at the top-left and the
        // bottom-right.
        using (Pen dark = CreatePen(0)) {
            graphics.DrawLine(dark, rectangle.Left, rectangle.Bottom, rectangle.Left, rectangle.Top);
            graphics.DrawLine(dark, rectangle.Left, rectangle.Top, rectangle.Right, rectangle.Top);
        }
        using (Pen light = CreatePen(1)) {
            graphics.DrawLine(light, rectangle.Right, rectangle.Top, rectangle.Right, rectangle.Bottom);
            graphics.DrawLine(light, rectangle.Right, rectangle.Bottom, rectangle.Left, rectangle.Bottom);
        }
    }
    /// <summary>
    /// Draws a rectangular border around the specified graphics
    /// </summary>
    /// <param name="graphics">The Graphics object to draw on</param>
    /// <param name="rectangle">A Rectangle that bounds the area to draw within</param>
    protected void DrawFrame(Graphics graphics, Rectangle rectangle) {

        // The light rectangle is drawn first, and the dark one is then drawn one pixel up and to
        // the left over it. Light shows only on the outer bottom and right and the inner top and
        // left, which gives a grooved line. For a width of 100, the light rectangle spans x 1..99
        // and the dark one spans x 0..98.
        using (Pen light = CreatePen(1)) {
            graphics.DrawRectangle(light, rectangle);
        }

        rectangle = new Rectangle(rectangle.Left - 1, rectangle.Top - 1, rectangle.Width, rectangle.Height);
        using (Pen dark = CreatePen(0)) {
            graphics.DrawRectangle(dark, rectangle);
        }
    }
    /// <summary>
    /// Draws a line in a Graphics object using the specified pen and 
    /// coordinates of the line
    /// </summary>
    /// <param name="pen">The pen to draw the line with</param>
    /// <param name="graphics">The Graphics object to draw on</param>
    /// <param name="left">The x coordinate of the start point</param>
    /// <param name="top">The y coordinate of the start point</param>
    /// <param name="right">The x coordinate of the end point</param>
    /// <param name="bottom">The y coordinate of the end point</param>
    protected void DrawLineWithPen(Pen pen, Graphics graphics, int left, int top, int right, int bottom) {
        graphics.DrawLine(pen, left, top, right, bottom);
    }
    /// <summary>
    /// Draws a dotted border that marks a spacer at design time
    /// </summary>
    /// <param name="graphics">The Graphics object to draw on</param>
    /// <param name="rectangle">A Rectangle that bounds the area to draw within</param>
    protected void DrawDesignBorder(Graphics graphics, Rectangle rectangle) {
        using (Pen dotted = new Pen(Color.Black)) {
            dotted.DashStyle = DashStyle.Dot;
            graphics.DrawRectangle(dotted, rectangle);
        }
    }
    /// <summary>
    /// Draws a bevelled edge
    /// </summary>
    /// <param name="e">A PaintEventArgs that contains the event data.</param>
    protected override void OnPaint(PaintEventArgs e) {
        // The base call runs first so that any Paint handlers and the background come before the
        // bevel lines.
        base.OnPaint(e);
        switch (shape) {
            case Bevel.BevelType.Box:
                // Width - 1 and Height - 1 are the last pixel columns and rows, because the line
                // ends are inclusive. For a width of 50, Right is 49.
                DrawBox(e.Graphics, new Rectangle(0, 0, Width - 1, Height - 1));
                break;
            case Bevel.BevelType.Frame:
                DrawFrame(e.Graphics, new Rectangle(1, 1, Width - 2, Height - 2));
                break;
            case Bevel.BevelType.TopLine:
                using (Pen topLine = CreatePen(0)) {
                    // Each single-line shape is two pixels thick: the index-0 colour on the outer
                    // row or column and the index-1 colour next to it.
                    DrawLineWithPen(topLine, e.Graphics, 0, 0, Width, 0);
                }
                using (Pen bottomLine = CreatePen(1)) {
                    DrawLineWithPen(bottomLine, e.Graphics, 0, 1, Width, 1);
                }

                break;
            case Bevel.BevelType.BottomLine:
                using (Pen topLine = CreatePen(0)) {
                    // These lines sit on the last two pixel rows, Height - 2 and Height - 1, so
                    // the line hugs the bottom edge.
                    DrawLineWithPen(topLine, e.Graphics, 0, Height - 2, Width, Height - 2);
                }
                using (Pen bottomLine = CreatePen(1)) {
                    DrawLineWithPen(bottomLine, e.Graphics, 0, Height - 1, Width, Height - 1);
                }
                break;
            case Bevel.BevelType.LeftLine:
                using (Pen leftLine = CreatePen(0)) {
                    DrawLineWithPen(leftLine, e.Graphics, 0, 0, 0, Height);
                }
                using (Pen rightLine = CreatePen(1)) {
                    DrawLineWithPen(rightLine, e.Graphics, 1, 0, 1, Height);
                }
                break;
            case Bevel.BevelType.RightLine:
                using (Pen leftLine = CreatePen(0)) {
                    DrawLineWithPen(leftLine, e.Graphics, Width - 2, 0, Width - 2, Height);
                }
                using (Pen rightLine = CreatePen(1)) {
                    DrawLineWithPen(rightLine, e.Graphics, Width - 1, 0, Width - 1, Height);
                }
                break;
            case Bevel.BevelType.Spacer:
                // A spacer draws nothing at run time. The dotted outline appears only in the
                // designer, so the otherwise invisible control can be found there.
                if (this.DesignMode) {
                    this.DrawDesignBorder(e.Graphics, new Rectangle(0, 0, Width - 1, Height - 1));
                }
                break;
            default:
                break;
        }
    }

    #endregion

    #region Properties

    [Category("Bevel")]
    [Description("How to draw edge")]
    public Bevel.BevelStyle Style {
        get {
            return this.style;
        }
        set {
            this.style = value;
            // Refresh repaints at once, so a changed value shows without waiting for another
            // invalidation. The other property setters below do the same.
            this.Refresh();
        }
    }

    [Category("Bevel")]
    [Description("Where to draw edge")]
    public Bevel.BevelType Shape {
        get {
            return this.shape;
        }
        set {
            this.shape = value;
            this.Refresh();
        }
    }

    [Category("Bevel")]
    [Browsable(true)]
    public Color HighlightColor {
        get {
            return this.highlightColor;
        }
        set {
            this.highlightColor = value;
            this.Refresh();
        }
    }

    [Category("Bevel")]
    [Browsable(true)]
    public Color ShadowColor {
        get {
            return this.shadowColor;
        }
        set {
            this.shadowColor = value;
            this.Refresh();
        }
    }

    #endregion
}
