/*
 * A panel used as a custom title bar. Dragging it with the left button moves the form that
 * contains it, and when IsShadow is set a four-pixel gradient is painted along its bottom edge.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ALVOFEN.Update
{
    /// <summary>
    /// 标题栏:按住左键拖动所在窗体;IsShadow时底边画一条阴影
    /// </summary>
    public class TitlePanel : Panel
    {
        private Point _downPoint;

        public TitlePanel(IContainer container)
        {
            // Adding the panel to the container makes the container dispose it together with the
            // other components.
            container.Add(this);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        [DefaultValue(false)]
        public bool IsShadow { get; set; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // The press point is kept in panel coordinates. Each later move shifts the form by the
            // pointer's offset from that point, so the grabbed spot stays under the cursor.
            _downPoint = e.Location;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Form form = FindForm();
            // Forms that are maximized or minimized are not moved.
            if (e.Button == MouseButtons.Left && form != null && form.WindowState == FormWindowState.Normal)
            {
                form.Location = new Point(form.Left + e.X - _downPoint.X, form.Top + e.Y - _downPoint.Y);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (IsShadow)
            {
                Rectangle rect = new Rectangle(0, Height - 4, Width, 4);
                // Alpha runs from 0 at the top of the strip to 60 at the bottom, so the shadow
                // darkens toward the edge.
                using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.FromArgb(0, Color.Black), Color.FromArgb(60, Color.Black), LinearGradientMode.Vertical))
                {
                    e.Graphics.FillRectangle(brush, rect);
                }
            }
        }
    }
}
