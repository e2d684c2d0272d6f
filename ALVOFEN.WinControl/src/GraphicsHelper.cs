using System.Drawing;
using System.Windows.Forms;

namespace ALVOFEN.WinControl
{
    internal static class GraphicsHelper
    {
        /// <summary>
        /// 绘制控件边框
        /// </summary>
        public static void PaintBorder(Graphics g, Control c, LineBorderStyle style)
        {
            if (style == LineBorderStyle.Solid)
                ControlPaint.DrawBorder(g, c.ClientRectangle, Color.FromArgb(205, 205, 205), ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Draws the image nine-sliced over rect when margins (left, top, right, bottom as X, Y, Width, Height) are given,
        /// stretched otherwise; nothing when the image is null.
        /// </summary>
        public static void DrawImage(Graphics g, Image img, Rectangle rect, Rectangle margins)
        {
            if (img == null)
                return;
            if (margins.IsEmpty)
                g.DrawImage(img, rect);
            else
                Yh.ImageDrawRect.DrawRect(g, (Bitmap)img, rect, Rectangle.FromLTRB(margins.X, margins.Y, margins.Width, margins.Height), 1, 1);
        }
    }
}
