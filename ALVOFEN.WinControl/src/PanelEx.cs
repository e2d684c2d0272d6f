/*
 * Makes a panel act as a movable, resizable frame at run time and draws a border around it.
 * WndProc intercepts the hit-test message and lets the base class answer first. When IsSizeEnabled
 * is set, WndProChangeSize then replaces that answer according to where the cursor sits relative
 * to an 8-pixel band along each edge. OnPaint draws the border chosen by LineStyle over the normal
 * panel painting.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ALVOFEN.WinControl
{
    public class PanelEx : Panel
    {
        /// <summary>
        /// Windows sends this message to ask which part of the window is under the cursor. The HT
        /// codes below are possible answers. Returning an edge or corner code makes default
        /// handling treat a press there as a resize from that side, and HTCAPTION treats it as a
        /// move.
        /// </summary>
        const int WM_NCHITTEST = 0x0084;
        const int HTCAPTION = 2;
        const int HTLEFT = 10;
        const int HTRIGHT = 11;
        const int HTTOP = 12;
        const int HTTOPLEFT = 13;
        const int HTTOPRIGHT = 14;
        const int HTBOTTOM = 15;
        const int HTBOTTOMLEFT = 16;
        const int HTBOTTOMRIGHT = 17;

        #region 属性
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// 边框。
        /// </summary>
        private LineBorderStyle lineStyle;
        /// <summary>
        /// 边框。
        /// </summary>
        public LineBorderStyle LineStyle
        {
            get { return lineStyle; }
            set { lineStyle = value; }
        }
        /// <summary>
        /// 是否是运行时window大小自动调整
        /// </summary>
        private bool _isSizeEnabled;
        /// <summary>
        /// 运行时window大小自动调整
        /// </summary>
        public bool IsSizeEnabled
        {
            get { return _isSizeEnabled; }

            set
            {
                _isSizeEnabled = value;
            }
        }
        #endregion

        public PanelEx()
        {
            InitializeComponent();
        }

        public PanelEx(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }


        /// <summary>
        /// 运行时window大小自动调整
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // base.WndProc sets the default result first, and WndProChangeSize then replaces
                // it when sizing is enabled.
                case WM_NCHITTEST:
                    base.WndProc(ref m);
                    // Order matters: calling the base after WndProChangeSize would overwrite the
                    // result it set.
                    WndProChangeSize(ref m);
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }
        /// <summary>
        /// 运行时window大小自动调整实现方法。
        /// </summary>
        /// <param name="m"></param>
        protected void WndProChangeSize(ref Message m)
        {
            if (!this.IsSizeEnabled)
            {
                return;
            }
            Point mousePoint;

            // LParam holds screen coordinates, with X in the low word and Y in the high word, each
            // signed, so a screen left of or above the primary one gives negative values. For
            // example, 0x00C80064 gives (100, 200).
            mousePoint = new System.Drawing.Point((short)(m.LParam.ToInt32() & 0XFFFF), (short)(m.LParam.ToInt32() >> 16));

            // Converting to client coordinates lets the edge tests compare directly against Width
            // and Height.
            mousePoint = PointToClient(mousePoint);

            // Left and right columns are tested first, so a corner takes priority over a plain
            // edge. For a 200x100 panel, (5, 50) gives HTLEFT. (195, 3) gives HTTOPRIGHT because
            // 195 >= 192 and 3 <= 8. (5, 95) gives HTBOTTOMLEFT because 95 > 92.
            if (mousePoint.X <= 8)
            {
                if (mousePoint.Y <= 8)
                {
                    m.Result = new IntPtr(HTTOPLEFT);
                }
                else if (mousePoint.Y > (Height - 8))
                {
                    m.Result = new IntPtr(HTBOTTOMLEFT);
                }
                else
                {
                    m.Result = new IntPtr(HTLEFT);
                }
            }
            else if (mousePoint.X >= (Width - 8))
            {
                if (mousePoint.Y <= 8)
                {
                    m.Result = new IntPtr(HTTOPRIGHT);
                }
                else if (mousePoint.Y > (Height - 8))
                {
                    m.Result = new IntPtr(HTBOTTOMRIGHT);
                }
                else
                {
                    m.Result = new IntPtr(HTRIGHT);
                }
            }
            else if (mousePoint.Y <= 8)
            {
                // Reached only when X lies between the two side bands, so (100, 4) on a 200x100
                // panel reports the top edge.
                m.Result = new IntPtr(HTTOP);
            }
            else if (mousePoint.Y >= (Height - 8))
            {
                m.Result = new IntPtr(HTBOTTOM);
            }
            else
            {
                // Any point outside the edge bands reports caption, so dragging from the panel's
                // middle moves it.
                m.Result = new IntPtr(HTCAPTION);
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The border is drawn after base painting, so it lies over the background.
            GraphicsHelper.PaintBorder(e.Graphics, this, lineStyle);
        }
        #region
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        private void InitializeComponent()
        {
           
            this.components = new System.ComponentModel.Container();
        }
        #endregion
        #endregion
    }
}
