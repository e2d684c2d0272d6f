/*
 * Paints a panel background as a vertical gradient over its top ShadowHeight pixels, a solid fill
 * of the end colour below that, one-pixel lines along its top and bottom edges, and an optional
 * title. Each property setter invalidates the panel, and OnPaint reads every property again on
 * each repaint, so nothing is cached between paints.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ALVOFEN.WinControl
{
    public class ShadowPanel : Panel
    {
        #region 自定义属性
        /// <summary>
        /// All four colours default to transparent, so the gradient, fill and lines paint nothing
        /// visible until they are set.
        /// </summary>
        Color _beginColor = Color.Transparent;//开始颜色
        Color _endColor = Color.Transparent;//结束颜色
        Color _TopLineColor = Color.Transparent;//上边框颜色
        Color _DownLineColor = Color.Transparent;//下边框颜色
        /// <summary>
        /// Height in pixels of the gradient band at the top; zero or less skips the gradient, and
        /// the solid fill then covers the whole panel.
        /// </summary>
        int _ShadowHeight = 30;//渐变区域高度
        [Category("自定义"), Description("初始时颜色")]
        public Color BeginColor
        {
            get
            {
                return this._beginColor;
            }
            set
            {
                // Repaints only when the value actually changes, whereas the ShadowHeight and text
                // setters below repaint on every assignment.
                if (this._beginColor != value)
                {
                    this._beginColor = value;
                    this.Invalidate();
                }
            }
        }

        [Category("自定义"), Description("结束时颜色")]
        public Color EndColor
        {
            get
            {
                return this._endColor;
            }
            set
            {
                if (this._endColor != value)
                {
                    this._endColor = value;
                    this.Invalidate();
                }
            }
        }

        [Category("自定义"), Description("置顶颜色")]
        public Color TopLineColor
        {
            get
            {
                return this._TopLineColor;
            }
            set
            {
                if (this._TopLineColor != value)
                {
                    this._TopLineColor = value;
                    this.Invalidate();
                }
            }
        }

        [Category("自定义"), Description("置底颜色")]
        public Color DownLineColor
        {
            get
            {
                return this._DownLineColor;
            }
            set
            {
                if (this._DownLineColor != value)
                {
                    this._DownLineColor = value;
                    this.Invalidate();
                }
            }
        }

        [Category("自定义"), Description("渐变区域高度")]
        public int ShadowHeight
        {
            get
            {
                return _ShadowHeight;
            }
            set
            {
                _ShadowHeight = value;
                Invalidate();
            }
        }
        #endregion

        #region 文字设置
        /// <summary>
        /// TextRect starts empty and Title starts as an empty string, and OnPaint draws the title
        /// only after both have been set.
        /// </summary>
        Rectangle _TextRect = Rectangle.Empty;
        string _Title = string.Empty;
        Font _TitleFont = new Font("宋体", 9f);
        Color _TitleColor = Color.Black;


        [Category("文本"), Description("文字区域")]
        public Rectangle TextRect
        {
            set
            {
                _TextRect = value;
                this.Invalidate();
            }
            get
            {
                return _TextRect;
            }
        }

        [Category("文本"), Description("文字")]
        public string Title
        {
            set
            {
                _Title = value;
                this.Invalidate();
            }
            get
            {
                return _Title;
            }
        }


        [Category("文本"), Description("文字字体")]
        public Font TitleFont
        {
            set
            {
                _TitleFont = value;
                this.Invalidate();
            }
            get
            {
                return _TitleFont;
            }
        }

        [Category("文本"), Description("文字字体颜色")]
        public Color TitleColor
        {
            set
            {
                _TitleColor = value;
                this.Invalidate();
            }
            get
            {
                return _TitleColor;
            }
        }
      
        #endregion
        private System.ComponentModel.IContainer components = null;
        public ShadowPanel()
        {
            InitializeComponent();
            // ResizeRedraw repaints the whole panel on resize, which the gradient and edge lines
            // need because their extents follow Width and Height.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.CacheText | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public ShadowPanel(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.CacheText | ControlStyles.OptimizedDoubleBuffer, true);

        }

        protected override void OnPaint(PaintEventArgs e)
        {
            int height = this.ShadowHeight;
            //渲染头部
            if (height > 0)
            using (LinearGradientBrush linearGradientBrush = new LinearGradientBrush(new Rectangle(0, 0, this.Width, height),
                  this.BeginColor, this.EndColor, LinearGradientMode.Vertical))
            {
                // The gradient brush rejects a zero-width or zero-height rectangle, so it is drawn
                // only when ShadowHeight is positive, and the panel width must be positive.
                e.Graphics.FillRectangle(linearGradientBrush, new Rectangle(0, 0, this.Width, height));
            }
            using (SolidBrush brush = new SolidBrush(this.EndColor))
            {
                // The solid fill runs from the end of the gradient band to the bottom, so the
                // gradient meets a surface of its own end colour.
                e.Graphics.FillRectangle(brush, new Rectangle(0, height, this.Width, this.Height - height));
            }

            using (Pen pen1 = new Pen(this.TopLineColor))
            {
                // The top line is on row 0 and the bottom line on row Height - 1, the last visible
                // row.
                e.Graphics.DrawLine(pen1, new Point(0, 0), new Point(this.Width, 0));
            }

            using (Pen pen2 = new Pen(this.DownLineColor))
            {
                e.Graphics.DrawLine(pen2, new Point(0, this.Height - 1), new Point(this.Width, this.Height - 1));
            }

            #region 处理文字显示
            if (this.TextRect != Rectangle.Empty && this.Title != string.Empty)
            {
                // DrawString lays the title out inside TextRect and wraps it to that rectangle's
                // width.
                e.Graphics.DrawString(this.Title, this.TitleFont
                    , new SolidBrush(this.TitleColor), this.TextRect);
            }
            #endregion
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

        /// <summary>
        /// Disposes the designer container when disposing explicitly, then lets Panel release the
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }


}
