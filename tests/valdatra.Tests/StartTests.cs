using System;
using Xunit;

public class StartTests
{
    [Fact]
    public void BevelControlPaintsWithoutError()
    {
        using (var c = new BevelControl())
        using (var bmp = new System.Drawing.Bitmap(40, 40))
        {
            c.Size = new System.Drawing.Size(40, 40);
            c.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, 40, 40));
        }
    }
}
