/*
 * Paints a menu strip background as a vertical gradient band over a solid fill, then draws a thin
 * line near the bottom. OnPaint fills the background first, then lets the base strip draw its
 * items on top, and draws the line last so it stays over them.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ALVOFEN.WinControl
{
    [Description("菜单.")]
    [ToolboxItemFilter("System.Windows.Forms")]
    [System.Drawing.ToolboxBitmap(typeof(MenuStripEx))]
    [ToolboxItem(true)]
    public class MenuStripEx : MenuStrip
    {
        #region 属性
        /// <summary>
        /// Color of the line OnPaint draws two pixels above the bottom edge, across the full width.
        /// </summary>
        private System.Drawing.Color _lineColor = Color.FromArgb(192, 192, 192);
        [Description("线条颜色")]
        [Category("自定义属性")]
        public Color LineColor
        {
            get { return _lineColor; }
            set { _lineColor = value; }
        }
        /// <summary>
        /// Top color of the gradient band. Both colors start transparent, so until one is set the
        /// band adds no visible color. The setter repaints only when the value changes.
        /// </summary>
        private System.Drawing.Color _beginColor = Color.Transparent;
        //色彩
        [Description("初始时颜色")]
        [Category("自定义")]
        public Color BeginColor
        {
            get { return _beginColor; }
            set { if (_beginColor != value) { _beginColor = value; this.Invalidate(); } }
        }
        /// <summary>
        /// Bottom color of the gradient, and also the solid color used for everything below
        /// ShadowHeight.
        /// </summary>
        private System.Drawing.Color _endColor = Color.Transparent;
        [Description("结束时颜色")]
        [Category("自定义")]
        public Color EndColor
        {
            get { return _endColor; }
            set { if (_endColor != value) { _endColor = value; this.Invalidate(); } }
        }
        /// <summary>
        /// Height in pixels of the gradient band, measured from the top. With a strip 40 high and
        /// the default 30, rows 0–29 get the gradient and rows 30–39 get solid EndColor. Zero or
        /// less skips both fills and leaves the base background.
        /// </summary>
        private int _ShadowHeight = 30;
        [Description("渐变区域高度")]
        [Category("自定义")]
        public int ShadowHeight
        {
            get { return _ShadowHeight; }
            set { _ShadowHeight = value; this.Invalidate(); }
        }
        #endregion
        #region 构造
        private System.ComponentModel.IContainer components;
        public MenuStripEx()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Registering with the designer container lets the container dispose this strip along with
        /// its other components.
        /// </summary>
        public MenuStripEx(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// 绘制事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.ShadowHeight > 0)
            {
                int SH = this.ShadowHeight;

                using (LinearGradientBrush br = new LinearGradientBrush(new Rectangle(0, 0, this.Width, SH),
                    this.BeginColor, this.EndColor, LinearGradientMode.Vertical))
                {
                    e.Graphics.FillRectangle(br, new Rectangle(0, 0, this.Width, SH));
                }
                using (SolidBrush br = new SolidBrush(this.EndColor))
                {
                    e.Graphics.FillRectangle(br, new Rectangle(0, SH, this.Width, this.Height - SH));
                }

            }
            // Base painting comes after the fills, so the menu items draw over the custom
            // background.
            base.OnPaint(e);
            /*绘制底部线条*/
            using (Pen pen = new Pen(new SolidBrush(this._lineColor)))
            {
                e.Graphics.DrawLine(pen, new Point(0, this.Height - 2), new Point(this.Width, this.Height - 2));
            }
        }
        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent and is disposed only on explicit
            // disposal, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
