using System.Drawing;
using System.Drawing.Drawing2D;

namespace ALVOFEN.WinControl
{
    /// <summary>
    /// 圆角路径
    /// </summary>
    public static class GraphicsPathHelper
    {
        /// <summary>
        /// Rounded rectangle path; the corners named by style get the radius, the others stay square.
        /// </summary>
        public static GraphicsPath CreatePath(Rectangle rect, int radius, RoundStyle style = RoundStyle.All)
        {
            GraphicsPath path = new GraphicsPath();
            int d = radius * 2;
            if (radius <= 0 || style == RoundStyle.None || d > rect.Width || d > rect.Height)
            {
                path.AddRectangle(rect);
                return path;
            }
            bool all = style == RoundStyle.All || style == RoundStyle.Round;
            bool tl = all || style == RoundStyle.Top || style == RoundStyle.Left;
            bool tr = all || style == RoundStyle.Top || style == RoundStyle.Right;
            bool br = all || style == RoundStyle.Bottom || style == RoundStyle.Right;
            bool bl = all || style == RoundStyle.Bottom || style == RoundStyle.Left;
            if (tl) path.AddArc(rect.X, rect.Y, d, d, 180, 90); else path.AddLine(rect.X, rect.Y, rect.X, rect.Y);
            if (tr) path.AddArc(rect.Right - d, rect.Y, d, d, 270, 90); else path.AddLine(rect.Right, rect.Y, rect.Right, rect.Y);
            if (br) path.AddArc(rect.Right - d, rect.Bottom - d, d, d, 0, 90); else path.AddLine(rect.Right, rect.Bottom, rect.Right, rect.Bottom);
            if (bl) path.AddArc(rect.X, rect.Bottom - d, d, d, 90, 90); else path.AddLine(rect.X, rect.Bottom, rect.X, rect.Bottom);
            path.CloseFigure();
            return path;
        }
    }
}
