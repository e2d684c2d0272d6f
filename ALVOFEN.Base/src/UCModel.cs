/*
 * A picture box used as a menu tile that shows one of three backgrounds depending on mouse and
 * selection state, with an icon drawn over it. The private state field moves between None, Hover
 * and Seleted through the mouse-enter and mouse-leave overrides and the IsSeleted property. Each
 * change invalidates the control, so OnPaint redraws with the matching image. Model holds a
 * MenuEntity for callers; nothing here reads it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ALVOFEN.Base;
using ALVOFEN.Base.Entity;
using ALVOFEN.Utility;

namespace ALVOFEN.Base
{
    internal class UCModel : PictureBox
    {
        private enum MouseActionType
        {
            None,
            Hover,
            Seleted
        }
        /// <summary>
        /// Current visual state; each setter checks it first, so Invalidate runs only when the
        /// state really changes.
        /// </summary>
        private MouseActionType _mouseAction;
        private System.ComponentModel.IContainer components;
        private Point _ICOImageLocation = new Point(0, 0);
       
        /// <summary>
        /// ICOImage is the base Image property, so the picture box also paints it centered before
        /// OnPaint draws over it.
        /// </summary>
        public Image ICOImage
        {
            get
            {
                return this.Image;
            }
            set
            {
               this.Image = value;
               this.Invalidate();
              
             
            }
        }
        public Image SeletedImage { get; set; }
        public Image HoverImage { get; set; }
        public Image NoneImage { get; set; }
        /// <summary>
        /// Top-left point where OnPaint draws the icon at its native size.
        /// </summary>
        public Point DisPlayImageLocation
        {
            get
            {
                return _ICOImageLocation;
            }
            set
            {
                _ICOImageLocation = value;
                this.Invalidate();
            }
        }

        public bool IsSeleted
        {
            get
            {
                if (_mouseAction == MouseActionType.Seleted)
                    return true;

                return false;

            }
            set
            {

                // Deselecting returns to None from either Hover or Seleted, so a tile deselected
                // under the mouse also loses its hover look.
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
                    if (_mouseAction != MouseActionType.None)
                    {
                        _mouseAction = MouseActionType.None;
                        this.Invalidate();
                    }

                }


            }
        }

        public MenuEntity Model { get; set; }



        public UCModel()
        {
            InitializeComponent();

            // CenterImage keeps the base painting of ICOImage unscaled in the middle of the
            // control.
            this.SizeMode = PictureBoxSizeMode.CenterImage;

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

            // Hover is entered only from None, so a selected tile keeps its selected look while
            // the mouse passes over it.
            if (_mouseAction == MouseActionType.None)
            {
                this.Cursor = Cursors.Hand;

                _mouseAction = MouseActionType.Hover;
                this.Invalidate();

            }

        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            // Only Hover falls back to None, so leaving a selected tile keeps it selected.
            if (_mouseAction == MouseActionType.Hover)
            {
                this.Cursor = Cursors.Default;
                _mouseAction = MouseActionType.None;
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

            // NoneImage is the default; a null image for the current state simply skips the
            // background.
            Image img = this.NoneImage;

            if (this._mouseAction == MouseActionType.Hover)
            {
                img = this.HoverImage;

            }
            else if (this._mouseAction == MouseActionType.Seleted)
            {
                img = this.SeletedImage;
            }
            if (img != null)
            {

                // The state image is stretched from its full size over the whole control and drawn
                // after the base paint, covering what the picture box drew itself.
                pe.Graphics.DrawImage(img, new Rectangle(0,0,this.Width,this.Height), new Rectangle(0, 0, img.Width, img.Height), GraphicsUnit.Pixel);


            }


            if (this.ICOImage != null)
            {

                // The icon is drawn last, unscaled, at DisPlayImageLocation, so it sits on top of
                // the background; with the default point (0, 0) it starts at the top-left corner.
                pe.Graphics.DrawImage(this.ICOImage, this._ICOImageLocation.X, this._ICOImageLocation.Y, new Rectangle(0, 0, this.ICOImage.Width, this.ICOImage.Height), GraphicsUnit.Pixel);
            }





        }




        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is the container created in InitializeComponent and is released only when
            // disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

        }

        #endregion

    }
}
