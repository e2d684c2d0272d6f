/*
 * A toolbox entry control that paints an optional icon and a text caption at rectangles set
 * through its properties. The item gets a filled, bordered highlight while the mouse is over it or
 * while it is selected. Each property setter stores its value and calls Invalidate, so every
 * change leads to a repaint through OnPaint. The mouse handlers only update the hover and
 * selection state; all drawing happens in OnPaint.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

/***
 * Contains: 工具箱子项
 * 
 * 操作说明：
 * 控件属性
 *   1、_DisplayTextRect：设置 显示文本位置和大小
 *   2、_DisplayImage：设置 显示图片
 *   3、_DisplayImageRect：设置 显示图片位置和大小
 */
namespace ALVOFEN.WinControl
{
    public class ToolboxItem : UserControl
    {
        private Rectangle _DisplayTextRect;
        private Image _DisplayImage;
        private Rectangle _DisplayImageRect;
        /// <summary>
        /// Within this class only OnMouseDown sets this, and only to true; clearing the selection
        /// takes an outside assignment to IsSelect.
        /// </summary>
        private bool _IsSelect;
        private Color _BorderColor;
        private Color _SelectedColor;
        /// <summary>
        /// Set by OnMouseEnter and cleared by OnMouseLeave; OnPaint combines it with IsSelect to
        /// decide whether to draw the highlight.
        /// </summary>
        private bool _isMouseEnter;
        /// <summary>
        /// Near alignment starts the caption at the left edge of DisplayTextRect.
        /// </summary>
        private StringFormat _sf;
        private IContainer components;

        private string _DisplayText = string.Empty;

        [Description("显示文本")]
        [Category("自定义属性")]
        public string DisplayText
        {
            get { return _DisplayText; }
            set
            {
                _DisplayText = value;
                this.Invalidate();
            }
        }

        [Category("自定义属性")]
        [Description("显示文本位置+大小")]
        public Rectangle DisplayTextRect
        {
            get { return _DisplayTextRect; }
            set
            {
                _DisplayTextRect = value;
                this.Invalidate();
            }
        }

        [Category("自定义属性")]
        [Description("显示图标")]
        public Image DisplayImage
        {
            get { return _DisplayImage; }
            set
            {
                _DisplayImage = value;
                this.Invalidate();
            }
        }

        [Category("自定义属性")]
        [Description("显示图标位置+大小")]
        public Rectangle DisplayImageRect
        {
            get { return _DisplayImageRect; }
            set
            {
                _DisplayImageRect = value;
                this.Invalidate();
            }
        }

        [Description("控件是否被选中状态改变时")]
        [Category("自定义属性")]
        public event EventHandler SelectStatusChanged;

        [Description("控件是否被选中")]
        [Category("自定义属性")]
        public bool IsSelect
        {
            get { return _IsSelect; }
            // The event is raised on every assignment, even when the value is unchanged. Handlers
            // already see the new value, and the repaint is requested after they return.
            set
            {
                _IsSelect = value;
                EventHandler handler = SelectStatusChanged;
                if (handler != null)
                {
                    handler(this, new EventArgs());
                }
                this.Invalidate();
            }
        }

        [Description("边框颜色")]
        [Category("自定义属性（颜色）")]
        public Color BorderColor
        {
            get { return _BorderColor; }
            set
            {
                _BorderColor = value;
                this.Invalidate();
            }
        }

        [Category("自定义属性（颜色）")]
        [Description("选中背景色")]
        public Color SelectedColor
        {
            get { return _SelectedColor; }
            set
            {
                _SelectedColor = value;
                this.Invalidate();
            }
        }

        public ToolboxItem()
        {
            InitializeComponent();
            _DisplayText = string.Empty;
            // The defaults leave a 3-pixel gap between icon and text: the icon spans x 16 to 32
            // and the text starts at x 35. Both rectangles run from y 2 to y 18, inside the
            // control's default height of 23.
            _DisplayTextRect = new Rectangle(35, 2, 100, 16);
            _DisplayImage = null;
            _DisplayImageRect = new Rectangle(16, 2, 16, 16);
            _IsSelect = false;
            _BorderColor = Color.FromArgb(229, 195, 101);
            _SelectedColor = Color.FromArgb(255, 239, 187);
            _sf = new StringFormat() { Alignment = StringAlignment.Near };
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            _isMouseEnter = true;
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _isMouseEnter = false;
            this.Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Assigning through the property, not the field, raises SelectStatusChanged, so
            // pressing an already selected item fires it again.
            IsSelect = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The frame is composed in an off-screen buffer over the clip rectangle and copied to
            // the screen in one step by Render.
            using (BufferedGraphics buffer = BufferedGraphicsManager.Current.Allocate(e.Graphics, e.ClipRectangle))
            {
                Graphics g = buffer.Graphics;
                g.Clear(this.BackColor);
                // The highlight fill and border cover the clip rectangle rather than the control's
                // full client area.
                if (_isMouseEnter || IsSelect)
                {
                    using (SolidBrush selectedBrush = new SolidBrush(SelectedColor))
                    {
                        g.FillRectangle(selectedBrush, e.ClipRectangle);
                    }
                    using (Pen borderPen = new Pen(BorderColor))
                    {
                        g.DrawRectangle(borderPen, e.ClipRectangle);
                    }
                }
                // With no image only the text is drawn; an empty DisplayText draws nothing
                // visible.
                if (DisplayImage != null)
                {
                    g.DrawImage(DisplayImage, DisplayImageRect);
                }
                using (SolidBrush textBrush = new SolidBrush(this.ForeColor))
                {
                    g.DrawString(DisplayText, this.Font, textBrush, DisplayTextRect, _sf);
                }
                buffer.Render(e.Graphics);
                g.Dispose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components and is disposed only on an explicit
            // Dispose, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the default white background and the 166 by 23 size that the default rectangles are
        /// laid out to fit.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "ToolboxItem";
            this.Size = new Size(166, 23);
            this.ResumeLayout(false);
        }
    }
}
