/*
 * Draws one tab as a user control with three mouse states (none, hover, selected), each shown as
 * its own background image, with the bound MenuForm's image laid over it. Both images are
 * stretched to fill the control. Mouse enter and leave only move between none and hover. The
 * IsSeleted setter forces the state to selected or none. Each state change calls Invalidate so
 * that OnPaint redraws with the image for the new state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ALVOFEN.Base.Properties;


namespace ALVOFEN.Base
{
    /// <summary>
    /// 选项卡项
    /// </summary>
    internal class UCFormItem : UserControlBase
    {
        /// <summary>
        /// 鼠标操作类型
        /// </summary>
        private enum MouseActionType { None, Hover, Seleted }

        /// <summary>
        /// InitializeComponent here never assigns this container, so Dispose skips it while it is
        /// null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 属性

        /// <summary>
        /// 设置选中状态下的图片
        /// </summary>
        public Image SeletedImage { get; set; }
        /// <summary>
        /// 设置鼠标悬浮状态下的图片
        /// </summary>
        public Image HoverImage { get; set; }
        /// <summary>
        /// 设默认状态下的的图片
        /// </summary>
        public Image NoneImage { get; set; }

        /// <summary>
        /// 绑定的Model
        /// </summary>
        public MenuForm BingEntity { get; set; }

        /// <summary>
        /// ICO显示处理的坐标
        /// </summary>
        private Point _ICOImageLocation = new Point(0, 0);

        /// <summary>
        /// 显示ICO图片的坐标
        /// </summary>
        public Point DisPlayImageLocation
        {
            get { return _ICOImageLocation; }
            // Setting the location schedules a repaint through Invalidate.
            set
            {
                _ICOImageLocation = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 鼠标的活动情况
        /// </summary>
        private MouseActionType _mouseAction;

        /// <summary>
        /// Reads true only in the selected state, so a hovered tab reads false.
        /// </summary>
        public bool IsSeleted
        {
            get
            {
                if (_mouseAction == MouseActionType.Seleted) return true;
                else return false;
            }
            set
            {
                // Each branch repaints only when the state actually changes, which avoids needless
                // redraws when the same value is set again.
                if (value)
                {
                    if (_mouseAction != MouseActionType.Seleted)
                    {
                        _mouseAction = MouseActionType.Seleted;
                        this.Invalidate();
                    }
                }
                else
                {
                    // Clearing the selection also resets a hovered tab to none.
                    if (_mouseAction != MouseActionType.None)
                    {
                        _mouseAction = MouseActionType.None;
                        this.Invalidate();
                    }
                }
            }
        }
        #endregion

        public UCFormItem()
        {
            InitializeComponent();

            // User painting with double buffering draws the tab off screen first, so it does not
            // flicker. ResizeRedraw is off, so a resize does not force a full repaint. Selectable
            // is off, so the tab never takes focus.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, false);
            this.SetStyle(ControlStyles.Selectable, false);

            _mouseAction = MouseActionType.None;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // Hover applies only from the none state, so pointing at a selected tab keeps its
            // selected image and leaves the cursor as it is.
            if (_mouseAction == MouseActionType.None)
            {
                base.Cursor = Cursors.Hand;
                _mouseAction = MouseActionType.Hover;
                this.Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Only a hovered tab falls back to none, so a selected tab stays selected when the
            // mouse leaves.
            if (_mouseAction == MouseActionType.Hover)
            {
                base.Cursor = Cursors.Default;
                _mouseAction = MouseActionType.None;
                this.Invalidate();
            }
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            // The none image is the default. Hover and selected replace it, so a state whose image
            // is null draws no background at all.
            Image img = this.NoneImage;
            if (_mouseAction == MouseActionType.Hover)
            {
                img = this.HoverImage;
            }
            else if (_mouseAction == MouseActionType.Seleted)
            {
                img = this.SeletedImage;
            }
            // The source rectangle covers the whole image, and the target is the full client area,
            // so any image size is scaled to the control, for example 56×64 by default.
            if (img != null)
            {
                pe.Graphics.DrawImage(img,
                new Rectangle(0, 0, this.Width, this.Height),
                new Rectangle(0, 0, img.Width, img.Height),
                GraphicsUnit.Pixel);
            }
            // The entity image is drawn after the background so that it appears on top. It is
            // stretched the same way.
            if (BingEntity != null && BingEntity.Image != null)
            {
                pe.Graphics.DrawImage(BingEntity.Image,
                new Rectangle(0, 0, this.Width, this.Height),
                new Rectangle(0, 0, BingEntity.Image.Width, BingEntity.Image.Height),
                GraphicsUnit.Pixel);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the default tab size of 56×64.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCFormItem";
            this.Size = new System.Drawing.Size(56, 64);
            this.ResumeLayout(false);
        }
    }
}
