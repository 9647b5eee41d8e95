/*
 * Bevel options: lowered or raised style, and box, frame, single-edge line or spacer shapes.
 */
namespace Bevel
{
    public enum BevelStyle
    {
        Lowered = 0,
        Raised = 1
    }

    public enum BevelType
    {
        Box = 0,
        Frame = 1,
        TopLine = 2,
        BottomLine = 3,
        LeftLine = 4,
        RightLine = 5,
        Spacer = 6
    }
}
