using System.Drawing;
using System.Drawing.Drawing2D;

namespace ALVOFEN.WinControl.Yh
{
    /// <summary>
    /// 九宫格绘图
    /// </summary>
    public static class ImageDrawRect
    {
        /// <summary>
        /// img holds totalIndex frames side by side; frame index (1-based) is drawn into r with its corners kept at the
        /// margins lr.Left, lr.Top, lr.Right, lr.Bottom and the edges and centre stretched.
        /// </summary>
        public static void DrawRect(Graphics g, Bitmap img, Rectangle r, Rectangle lr, int index, int totalIndex)
        {
            if (img == null || r.Width <= 0 || r.Height <= 0)
                return;
            int w = img.Width / (totalIndex < 1 ? 1 : totalIndex);
            Rectangle src = new Rectangle((index - 1) * w, 0, w, img.Height);
            int l = lr.Left, t = lr.Top, rt = lr.Right, b = lr.Bottom;
            int[] sx = { src.X, src.X + l, src.Right - rt, src.Right }, sy = { 0, t, img.Height - b, img.Height };
            int[] dx = { r.X, r.X + l, r.Right - rt, r.Right }, dy = { r.Y, r.Y + t, r.Bottom - b, r.Bottom };
            InterpolationMode mode = g.InterpolationMode;
            PixelOffsetMode offset = g.PixelOffsetMode;
            g.InterpolationMode = InterpolationMode.NearestNeighbor;
            g.PixelOffsetMode = PixelOffsetMode.Half;
            // Each part is cut out and drawn whole: libgdiplus (Mono) does not stretch a source rectangle.
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    if (dx[i + 1] > dx[i] && dy[j + 1] > dy[j] && sx[i + 1] > sx[i] && sy[j + 1] > sy[j])
                        using (Bitmap part = img.Clone(Rectangle.FromLTRB(sx[i], sy[j], sx[i + 1], sy[j + 1]), img.PixelFormat))
                            g.DrawImage(part, Rectangle.FromLTRB(dx[i], dy[j], dx[i + 1], dy[j + 1]));
            g.InterpolationMode = mode;
            g.PixelOffsetMode = offset;
        }
    }
}
