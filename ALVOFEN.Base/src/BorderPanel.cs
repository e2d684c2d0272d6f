/*
 * A panel that draws a 2-pixel light gray rectangle around itself after its normal painting.
 * Toggling IsShowBorder repaints the control.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ALVOFEN.Base
{
    public class BorderPanel : Panel
    {
        [System.ComponentModel.Description("item缓存")]
        /// <summary>
        /// 是否显示边框
        /// </summary>
        public bool IsShowBorder
        {
            get { return _IsShowBorder; }
            set
            {
                // The control is invalidated only on a real change, so assigning the current value
                // causes no repaint.
                if (_IsShowBorder != value)
                {
                    _IsShowBorder = value;
                    this.Invalidate();
                }
            }
        }

        private bool _IsShowBorder = true;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_IsShowBorder)
            {
                // The border is drawn after base painting, so it sits on top of the background. It
                // spans the full Width and Height from the origin.
                e.Graphics.DrawRectangle(new Pen(Color.FromArgb(194, 194, 194), 2), new System.Drawing.Rectangle(0, 0, this.Width, this.Height));
            }
        }
    }
}
