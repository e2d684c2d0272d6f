/*
 * Borderless base form with rounded corners that draws its own gray outline. When IsSizeEnabled is
 * set, it handles WM_NCHITTEST itself, so the window can be resized from an 8-pixel band on each
 * edge and dragged from anywhere else. GetGraphicsPath builds the rounded rectangle used by both
 * the size-change handler, which clips the window region to it, and OnPaint, which strokes it. The
 * designer code adds a title panel docked at the top, which derived forms such as FrmUpdate fill
 * with their own controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ALVOFEN.Update
{
    /// <summary>
    /// 基类窗体
    /// </summary>
    public class FrmBase : Form
    {
        private IContainer components;

        /// <summary>
        /// Windows message and hit-test result codes. Returning one of the HT values from
        /// WM_NCHITTEST makes the system treat the point as that edge, corner or caption.
        /// </summary>
        private const int WM_NCHITTEST = 0x0084;
        private const int HTCAPTION = 0x0002;
        private const int HTLEFT = 0x000a;
        private const int HTRIGHT = 0x000b;
        private const int HTTOP = 0x000c;
        private const int HTTOPLEFT = 0x000d;
        private const int HTTOPRIGHT = 0x000e;
        private const int HTBOTTOM = 0x000f;
        private const int HTBOTTOMLEFT = 0x0010;
        private const int HTBOTTOMRIGHT = 0x0011;

        /// <summary>
        /// Exposed read-only through IsFinish, so only this class and derived forms can change it.
        /// </summary>
        protected bool _isFinish;
        protected bool _isHideAnchor;
        public bool IsFinish
        {
            get { return _isFinish; }
        }
        public bool IsHideAnchor
        {
            get { return  _isHideAnchor; }
            set { _isHideAnchor = value; }
        }
        public FrmBase()
        {
            InitializeComponent();

            SetStyle(ControlStyles.UserPaint, true); //自行绘制，不使用系统的绘制风格

            SetStyle(ControlStyles.DoubleBuffer, true); //双缓冲，防止闪烁

            // Repaints the whole form on every resize, so the outline drawn in OnPaint follows the
            // new size.
            SetStyle(ControlStyles.ResizeRedraw, true);

            SetStyle(ControlStyles.AllPaintingInWmPaint, true); //重绘由WM_PAINT消息产生的所有窗体时忽略WM_ERASEBKGND消息,可以减少闪烁

            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            SetStyle(ControlStyles.SupportsTransparentBackColor, true); //使控件允许透明亮
        }
        /// <summary>  
        /// GraphicsPath 生成区域的图形对象   
        /// </summary>  
        /// <param name="rc">控件区域</param>  
        /// <param name="r">圆角半径</param>  
        ///  
        /// <returns></returns>  
        private GraphicsPath GetGraphicsPath(Rectangle rc, int r)
        {
            // AddArc takes a bounding square, so r is the corner's diameter rather than its
            // radius. The four quarter arcs run clockwise from the top-left, and CloseFigure joins
            // them with straight edges. For rc = (0,0,547,461) and r = 3, the top-right arc sits
            // in the square at (544,0).
            int x = rc.X;
            int y = rc.Y;
            int w = rc.Width;
            int h = rc.Height;

            GraphicsPath path = new GraphicsPath();
            // 左上角    
            path.AddArc(x, y, r, r, 180, 90);
            // 右上角    
            path.AddArc(x + w - r, y, r, r, 270, 90);
            // 右下角    
            path.AddArc(x + w - r, y + h - r, r, r, 0, 90);
            // 左下角    
            path.AddArc(x, y + h - r, r, r, 90, 90);

            // 关闭形状并返回该形状的图形路径
            path.CloseFigure();
            return path;
        }
        /// <summary>
        /// Clips the window to a rounded rectangle of its full size, so the corners outside the
        /// arcs are neither drawn nor hit by the mouse. It has to be rebuilt after every size
        /// change because a Region keeps its original size.
        /// </summary>
        private void FrmBase_SizeChanged(object sender, EventArgs e)
        {
            GraphicsPath path = GetGraphicsPath(new Rectangle(0, 0, Width, Height),3);
            Region = new Region(path);
        }
        
        /// <summary>
        /// 首先捕获指针是否接近边框
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Only WM_NCHITTEST is intercepted; every other message goes to the normal handler.
            switch (m.Msg)
            {
                case WM_NCHITTEST:
                    WndProChangeSize(ref m);
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }
        private bool _isSizeEnabled;
        public bool IsSizeEnabled
        {
            get { return _isSizeEnabled; }
            set { _isSizeEnabled = value; }
        }
        /// <summary>
        /// Answers WM_NCHITTEST, falling back to the default result while IsSizeEnabled is false.
        /// Any point not near an edge returns HTCAPTION, so the form can be dragged by its body.
        /// </summary>
        protected void WndProChangeSize(ref Message m)
        {
            if(!IsSizeEnabled)
            {
                base.WndProc(ref m);
                return;
            }
            // LParam holds screen coordinates, with x in the low word and y in the high word. The
            // short casts keep negative values on monitors left of or above the primary one.
            Point vPoint = new Point((short) ((int) m.LParam & 0xFFFF), (short) ((int) m.LParam >> 16));
            vPoint = PointToClient(vPoint);

            // Corners are tested before edges, within 8 pixels of the client border. For example,
            // on a 461-high form the client point (3, 300) gives HTLEFT and (3, 458) gives
            // HTBOTTOMLEFT, since 458 > 453.
            if (vPoint.X <= 8)
            {
                if (vPoint.Y <= 8)
                    m.Result = new IntPtr(HTTOPLEFT);
                else if (vPoint.Y > Height - 8)
                    m.Result = new IntPtr(HTBOTTOMLEFT);
                else
                    m.Result = new IntPtr(HTLEFT);
            }
            else if (vPoint.X >= Width - 8)
            {
                if (vPoint.Y <= 8)
                    m.Result = new IntPtr(HTTOPRIGHT);
                else if (vPoint.Y > Height - 8)
                    m.Result = new IntPtr(HTBOTTOMRIGHT);
                else
                    m.Result = new IntPtr(HTRIGHT);
            }
            else if (vPoint.Y <= 8)
                m.Result = new IntPtr(HTTOP);
            else if (vPoint.Y >= Height - 8)
                m.Result = new IntPtr(HTBOTTOM);
            else m.Result = new IntPtr(HTCAPTION);
        }
        /// <summary>
        /// 边框绘制
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The rectangle is one pixel smaller, so the right and bottom strokes land inside the
            // client area instead of past its edge.
            GraphicsPath path = GetGraphicsPath(new Rectangle(0, 0, Width - 1, Height - 1), 2);
            e.Graphics.DrawPath(new Pen(Color.Gray), path);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Title strip docked to the top. It is protected so derived forms can add their own title
        /// controls to it.
        /// </summary>
        protected TitlePanel plTitle;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBase));
            this.plTitle = new ALVOFEN.Update.TitlePanel(this.components);
            this.SuspendLayout();
            // 
            // plTitle
            // 
            this.plTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("plTitle.BackgroundImage")));
            this.plTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.plTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.plTitle.IsShadow = false;
            this.plTitle.Location = new System.Drawing.Point(0, 0);
            this.plTitle.Margin = new System.Windows.Forms.Padding(2);
            this.plTitle.Name = "plTitle";
            this.plTitle.Size = new System.Drawing.Size(547, 33);
            this.plTitle.TabIndex = 0;
            // 
            // FrmBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(547, 461);
            this.Controls.Add(this.plTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmBase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmBase";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
