using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ALVOFEN.WinControl
{
    /// <summary>
    /// 分隔容器: the splitter carries a button (NormalShadeImage with NormalDisplayImage on it, the Enter* pair under the mouse)
    /// that folds Panel1 away and opens it again at SplitterDistanceEx; LineColor draws the outer frame (ShowOuterLine) and
    /// the splitter edges (ShowInnerLine).
    /// </summary>
    public class SplitContainerEx : SplitContainer
    {
        private bool _hover;

        [Category("Skin")] public Image NormalDisplayImage { get; set; }
        [Category("Skin")] public Image EnterDisplayImage { get; set; }
        [Category("Skin")] public Image NormalShadeImage { get; set; }
        [Category("Skin")] public Image EnterShadeImage { get; set; }
        [Category("Skin")] public Color LineColor { get; set; } = Color.FromArgb(205, 205, 205);
        [Category("Skin")] public bool ShowInnerLine { get; set; } = true;
        [Category("Skin")] public bool ShowOuterLine { get; set; } = true;
        [Category("Skin"), Description("展开时的分隔距离")] public int SplitterDistanceEx { get; set; } = 200;

        public SplitContainerEx()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        private Rectangle ButtonRect
        {
            get
            {
                Rectangle s = SplitterRectangle;
                return Orientation == Orientation.Vertical ? new Rectangle(s.X, s.Y + (s.Height - 60) / 2, s.Width, 60)
                    : new Rectangle(s.X + (s.Width - 60) / 2, s.Y, 60, s.Height);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle s = SplitterRectangle, b = ButtonRect;
            using (Pen pen = new Pen(LineColor))
            {
                if (ShowOuterLine)
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                if (ShowInnerLine && Orientation == Orientation.Vertical)
                {
                    e.Graphics.DrawLine(pen, s.Left, 0, s.Left, Height);
                    e.Graphics.DrawLine(pen, s.Right - 1, 0, s.Right - 1, Height);
                }
                else if (ShowInnerLine)
                {
                    e.Graphics.DrawLine(pen, 0, s.Top, Width, s.Top);
                    e.Graphics.DrawLine(pen, 0, s.Bottom - 1, Width, s.Bottom - 1);
                }
            }
            Image shade = _hover ? EnterShadeImage ?? NormalShadeImage : NormalShadeImage;
            Image display = _hover ? EnterDisplayImage ?? NormalDisplayImage : NormalDisplayImage;
            if (shade != null)
                e.Graphics.DrawImage(shade, b);
            if (display != null)
                e.Graphics.DrawImage(display, b.X + (b.Width - display.Width) / 2, b.Y + (b.Height - display.Height) / 2, display.Width, display.Height);
            else
                using (SolidBrush br = new SolidBrush(_hover ? Color.FromArgb(51, 161, 224) : Color.Gray))
                {
                    Point c = new Point(b.X + b.Width / 2, b.Y + b.Height / 2);
                    int d = SplitterDistance > Panel1MinSize ? -1 : 1;
                    e.Graphics.FillPolygon(br, Orientation == Orientation.Vertical
                        ? new[] { new Point(c.X - 2 * d, c.Y - 4), new Point(c.X + 2 * d, c.Y), new Point(c.X - 2 * d, c.Y + 4) }
                        : new[] { new Point(c.X - 4, c.Y - 2 * d), new Point(c.X, c.Y + 2 * d), new Point(c.X + 4, c.Y - 2 * d) });
                }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            bool hover = ButtonRect.Contains(e.Location);
            if (hover != _hover) { _hover = hover; Invalidate(); }
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            _hover = false;
            Invalidate();
        }

        /// <summary>
        /// The button folds Panel1 to its minimum size, or opens it at SplitterDistanceEx when folded.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (!ButtonRect.Contains(e.Location))
                return;
            if (SplitterDistance > Panel1MinSize)
                SplitterDistanceEx = SplitterDistance;
            SplitterDistance = SplitterDistance > Panel1MinSize ? Panel1MinSize : SplitterDistanceEx;
            Invalidate();
        }
    }
}
