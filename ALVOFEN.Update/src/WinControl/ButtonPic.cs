/*
 * Picture-box button that draws one frame of a horizontal image strip according to mouse state.
 * Mouse events set _mouseAction and invalidate the control. OnPaint then asks GetImage for a
 * bitmap cut from DisPlayImage at an offset of Width times the frame index: normal, hover and
 * pressed frames while enabled, and a fourth frame when disabled. Clicks are raised by the
 * PictureBox base, so the button's action comes from its Click handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ALVOFEN.WinControl
{
    [Description("Raises an event when the user clicks it."),ToolboxItem(true),ToolboxBitmap(typeof(ButtonPic)),ToolboxItemFilter("System.Windows.Forms")]
    public class ButtonPic : PictureBox
    {
        private Image _DisPlayImage;
        private MouseActionType _mouseAction;

        private IContainer components;

        public ButtonPic()
        {
            InitializeComponent();

            SetStyle(ControlStyles.UserPaint, true); //自行绘制，不使用系统的绘制风格

            SetStyle(ControlStyles.DoubleBuffer, true); //双缓冲，防止闪烁

            SetStyle(ControlStyles.AllPaintingInWmPaint, true); //重绘由WM_PAINT消息产生的所有窗体时忽略WM_ERASEBKGND消息,可以减少闪烁

            SetStyle(ControlStyles.SupportsTransparentBackColor, true); //使控件允许透明亮

            SetStyle(ControlStyles.Selectable, true); //控件能够被选中，必须设为TRUE
        }

        [Category("自定义属性"), Description("矢量图"), DefaultValue(typeof(Image), null)]
        public virtual Image DisPlayImage
        {
            get { return _DisPlayImage; }
            // Setting a new strip resets the state to the normal frame and repaints.
            set
            {
                _DisPlayImage = value;
                _mouseAction = MouseActionType.None;
                Invalidate();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only the left button shows the pressed frame. The state stays pressed until the
            // mouse leaves, since OnMouseUp does not change it.
            if (e.Button == MouseButtons.Left)
            {
                Cursor = Cursors.Hand;
                _mouseAction = MouseActionType.Click;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
        }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            Cursor = Cursors.Hand;

            _mouseAction = MouseActionType.Hover;
            Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // Entering shows the hover frame at once; OnMouseHover sets the same state again after
            // the hover delay.
            Cursor = Cursors.Hand;

            _mouseAction = MouseActionType.Hover;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            Cursor = Cursors.Default;
            _mouseAction = MouseActionType.None;
            Invalidate();
        }

        /// <summary>
        /// Returns a new bitmap as wide as the control and as tall as the strip, or null when there
        /// is no strip. The caller owns the bitmap and must dispose it.
        /// </summary>
        public Image GetImage()
        {
            Bitmap bitmap = null;
            if(DisPlayImage == null)
            {
                return bitmap;
            }
            int x = 0;
            int y = 0;
            int width = 0;
            int height = 0;
            width = Width;
            height = DisPlayImage.Height;
            bitmap = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(bitmap);

            // Frame offsets for a 39-pixel-wide button are normal 0, hover 39, pressed 78 and
            // disabled 117, so a strip of four such frames is 156 pixels wide.
            if (Enabled)
            {
                switch (_mouseAction)
                {
                    case MouseActionType.None:
                        x = 0;
                        y = 0;
                        break;
                    case MouseActionType.Hover:
                        x = Width;
                        y = 0;
                        break;
                    case MouseActionType.Click:
                        x = Width * 2;
                        y = 0;
                        break;
                }
            }
            else
            {
                x = Width * 3;
                y = 0;
            }
            // Copies the source rectangle at (x, 0) to the bitmap's top-left corner, in pixels.
            g.DrawImage(DisPlayImage, 0, 0, new Rectangle(x, y, width, height), GraphicsUnit.Pixel);
            g.Dispose();
            return bitmap;
        }
        /// <summary>
        /// 绘制按键
        /// </summary>
        /// <param name="pe"></param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            if (DisPlayImage == null)
            {
                return;
            }
            // The frame bitmap is disposed right after drawing because a new one is built on every
            // paint.
            Image image = GetImage();
            pe.Graphics.DrawImage(image, 0, 0, new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
            image.Dispose();
            // The base paint runs after the frame, so Paint handlers draw on top of it.
            base.OnPaint(pe);
        }
        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        /// <summary>
        /// Chooses which frame GetImage selects: None 0, Hover 1, Click 2.
        /// </summary>
        private enum MouseActionType
        {
            /// <summary>
            /// 按钮处于UP状态。
            /// </summary>
            None,
            /// <summary>
            /// 鼠标进入
            /// </summary>
            Hover,
            /// <summary>
            /// 鼠标按下
            /// </summary>
            Click
        }

        #endregion
    }
}
