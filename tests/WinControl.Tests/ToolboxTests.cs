/*
 * Renders a selected ToolboxItem into a same-sized bitmap, then checks two pixel colours: the left
 * edge must match BorderColor and a pixel inside must match SelectedColor.
 */
using System.Drawing;
using ALVOFEN.WinControl;
using Xunit;

public class ToolboxTests
{
    [Fact]
    public void SelectedItemShowsItsBorderOverTheFill()
    {
        ToolboxItem item = new ToolboxItem { Size = new Size(100, 23), IsSelect = true };
        using (Bitmap shot = new Bitmap(100, 23))
        {
            item.DrawToBitmap(shot, new Rectangle(0, 0, 100, 23));
            // Column 0 is the item's left edge, and column 5 lies inside it.
            Assert.Equal(item.BorderColor.ToArgb(), shot.GetPixel(0, 10).ToArgb());
            Assert.Equal(item.SelectedColor.ToArgb(), shot.GetPixel(5, 10).ToArgb());
        }
    }
}
