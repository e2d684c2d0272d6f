/*
 * Covers an area of a WinForms control with a PictureBox showing a dimmed snapshot of what was
 * there. It serves either as a named grey layer with an optional hole or as a fixed loading
 * notice. Both public calls go through Refresh, which first removes and disposes any earlier
 * overlay of the same name. So calling again with isShow false clears it, and each name has at
 * most one overlay per parent.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ALVOFEN.Base.Comm
{
    /// <summary>
    /// 遮罩层:RefreshLayer以gunid为名在父控件的rect区域盖一层灰色遮罩(exclude区域留空),RefreshLoading在rect区域显示加载提示
    /// </summary>
    public class LoadingLayerHelper
    {
        public static void RefreshLayer(bool isShow, Control father, Rectangle rect, Rectangle exclude, string gunid)
        {
            PictureBox layer = Refresh(isShow, father, rect, gunid, null);
            if (layer != null && !exclude.IsEmpty)
            {
                Region region = new Region(new Rectangle(Point.Empty, layer.Size));
                // exclude arrives in parent coordinates, while a Region uses the layer's own. For
                // example, a layer at (100,50) turns exclude (120,70,40,20) into (20,20,40,20),
                // and that part is cut out so the live controls beneath show through.
                exclude.Offset(-layer.Left, -layer.Top);
                region.Exclude(exclude);
                layer.Region = region;
            }
        }

        public static void RefreshLoading(bool isShow, Control father, Rectangle rect)
        {
            Refresh(isShow, father, rect, "RefreshLoadingControl", "数据正在加载中,请您耐心等待...");
        }

        private static PictureBox Refresh(bool isShow, Control father, Rectangle rect, string name, string title)
        {
            Control old = father.Controls[name];
            if (old != null)
            {
                father.Controls.Remove(old);
                old.Dispose();
            }
            // rect is clipped to the parent's size; an area wholly outside it leaves nothing to
            // show and returns null.
            rect.Intersect(new Rectangle(0, 0, father.Width, father.Height));
            if (!isShow || rect.Width <= 0 || rect.Height <= 0)
            {
                return null;
            }
            // A snapshot of the parent under a grey wash, so sibling controls stay visible but dimmed.
            Bitmap b = new Bitmap(father.Width, father.Height);
            // The snapshot is taken after the old overlay was removed, so an earlier grey wash is
            // not captured and darkened twice. It is frozen, so later changes under the layer stay
            // unseen until the next refresh.
            father.DrawToBitmap(b, new Rectangle(0, 0, father.Width, father.Height));
            Bitmap back = b.Clone(rect, b.PixelFormat);
            b.Dispose();
            using (Graphics g = Graphics.FromImage(back))
            {
                // Alpha 120 of 255 keeps the snapshot visible beneath a mid-grey tint.
                g.FillRectangle(new SolidBrush(Color.FromArgb(120, 128, 128, 128)), 0, 0, rect.Width, rect.Height);
                if (title != null)
                    g.DrawString(title, father.Font, Brushes.White, new RectangleF(0, 0, rect.Width, rect.Height), new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
            }
            PictureBox layer = new PictureBox { Name = name, Bounds = rect, Image = back };
            father.Controls.Add(layer);
            layer.BringToFront();
            return layer;
        }
    }
}
