/*
 * Shows an image under a square crop frame that the user moves or resizes with the left mouse
 * button, and copies the framed pixels out as a new bitmap. Setting DisplayImage renders the
 * picture into a control-sized bitmap. The frame's control coordinates are then also pixel
 * coordinates in that bitmap, which OnPaint draws 1:1 and GetCutImage copies from. The mouse
 * handlers share the frame object, the drag flag, the last drag point and the current cursor mode.
 * Moving without the button picks a mode from where the pointer sits in the frame, and dragging
 * with the left button applies that mode, clamps the frame and repaints.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace ALVOFEN.WinControl
{
    public class MoveControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Holds either the control-sized bitmap rendered by the DisplayImage setter or the image
        /// passed to DisplayImage2 unchanged; both properties read and write this one field.
        /// </summary>
        Image _DisplayImage = null;

        /// <summary>
        /// Colour of the frame's handles and inner outline; setting it repaints at once.
        /// </summary>
        [Category("自定义属性"), Description("边框颜色")]
        public Color BorderColor
        {
            get
            {
                return _BorderColor;
            }
            set
            {
                _BorderColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 图片对象,保持图片比例
        /// </summary>
        [Category("自定义属性"), Description("图片")]
        public Image DisplayImage
        {
            get
            {
                return _DisplayImage;
            }
            set
            {
                // Stores the rendered copy, not the passed image, so the getter returns a bitmap
                // sized to the control at the moment of setting. Resizing the control later does
                // not re-render it, and GetImage needs a positive Width and Height because the
                // Bitmap constructor rejects zero.
                _DisplayImage = GetImage(value);
                Invalidate();
            }
        }

        /// <summary>
        /// 图片对象,不适用于大尺寸图片
        /// </summary>
        [Category("自定义属性"), Description("图片")]
        public Image DisplayImage2
        {
            get
            {
                return _DisplayImage;
            }
            set
            {
                // Keeps the image as passed, without scaling, so OnPaint shows only its top-left
                // Width by Height pixels.
                _DisplayImage = value;
                if (_DisplayImage != null && _curCut != null)
                {
                    // Makes the frame a square as large as the image's shorter side and centres it
                    // on the control, e.g. a 640x480 image in a 400x300 control gives a 480x480
                    // frame at (-40,-90); nothing clamps it here.
                    int min = _DisplayImage.Width > _DisplayImage.Height ? _DisplayImage.Height : _DisplayImage.Width;
                    _curCut.Size = new Size(min, min);
                    _curCut.Location = new Point((this.Width - _curCut.Width) / 2, (this.Height - _curCut.Height) / 2);
                }
                Invalidate();
            }
        }

        /// <summary>
        /// Resize or move mode picked from where the pointer sits relative to the frame: NONE
        /// outside it, ALL inside away from the edges, and one value for each corner and side.
        /// </summary>
        enum CursorsType
        {
            NONE,
            ALL,
            SizeNW,
            SizeNE,
            SizeSE,
            SizeSW,
            SizeE,
            SizeW,
            SizeS,
            SizeN
        }

        /// <summary>
        /// Setting the mode also sets the control's cursor; opposite corners share one diagonal
        /// cursor and opposite sides share one straight one. OnMouseMove reads this value to decide
        /// how a drag changes the frame.
        /// </summary>
        private CursorsType CurCusrsors
        {
            get
            {
                return _CurCusrsors;
            }
            set
            {
                _CurCusrsors = value;
             
                //设置鼠标样式
                if (_CurCusrsors == CursorsType.SizeNW)
                {
                    this.Cursor = Cursors.SizeNWSE;
                }
                else if (_CurCusrsors == CursorsType.SizeNE)
                {
                    this.Cursor = Cursors.SizeNESW;
                }
                else if (_CurCusrsors == CursorsType.SizeSE)
                {
                    this.Cursor = Cursors.SizeNWSE;
                }
                else if (_CurCusrsors == CursorsType.SizeSW)
                {
                    this.Cursor = Cursors.SizeNESW;
                }
                else if (_CurCusrsors == CursorsType.SizeE)
                {
                    this.Cursor = Cursors.SizeWE;
                }
                else if (_CurCusrsors == CursorsType.SizeW)
                {
                    this.Cursor = Cursors.SizeWE;
                }
                else if (_CurCusrsors == CursorsType.SizeS)
                {
                    this.Cursor = Cursors.SizeNS;
                }
                else if (_CurCusrsors == CursorsType.SizeN)
                {
                    this.Cursor = Cursors.SizeNS;
                }
                else if (_CurCusrsors == CursorsType.ALL)
                {
                    this.Cursor = Cursors.SizeAll;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }
        CursorsType _CurCusrsors = CursorsType.NONE;

        Color _BorderColor = Color.FromArgb(42, 182, 250);
        /// <summary>
        /// True from a left press until release or until the pointer leaves the control;
        /// OnMouseMove applies drags only while it is set.
        /// </summary>
        private bool _isDragging = false;
        /// <summary>
        /// Pointer position from which the next drag delta is measured. It is updated on a press
        /// inside the frame, on release, and after every applied drag step.
        /// </summary>
        Point _DraggingStart = new Point(0, 0);
        /// <summary>
        /// The crop frame in control coordinates; it starts at (0,0) with a 100x100 size and is
        /// centred in OnLoad.
        /// </summary>
        UCCut _curCut = new UCCut();
        private System.ComponentModel.IContainer components = null;
        public MoveControl()
        {
            InitializeComponent();
            // Double buffering plus full user painting stops flicker while the frame is redrawn on
            // every mouse move.
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.StandardDoubleClick, false);
            this.SetStyle(ControlStyles.Selectable, true);
            this.UpdateStyles();
            this.BackColor = Color.White;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            //处理其他初始化任务...
            _curCut.Location = new Point((this.Width - _curCut.Width) / 2, (this.Height - _curCut.Height) / 2);
        }

        #region 对外部开放的方法
        /// <summary>
        /// 处理显示的图片
        /// </summary>
        private Image GetImage(Image img)
        {
            // The canvas matches the control, so the picture is letterboxed onto white and control
            // coordinates map one-to-one onto it.
            Bitmap bmp = new Bitmap(this.Width, this.Height);

            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                if (img != null && img.Width > 0 && img.Height > 0)
                {
                    // Scales down only, never up, keeping the aspect ratio with integer division.
                    // An 800x400 image in a 400x300 control becomes 400x200 after the width check,
                    // passes the height check, and is drawn at (0,50).
                    int w = img.Width, h = img.Height;
                    if (w > this.Width)
                    {
                        h = h * this.Width / w;
                        w = this.Width;
                    }
                    if (h > this.Height)
                    {
                        w = w * this.Height / h;
                        h = this.Height;
                    }
                    g.DrawImage(img, new Rectangle((this.Width - w) / 2, (this.Height - h) / 2, w, h),
                        new Rectangle(0, 0, img.Width, img.Height), GraphicsUnit.Pixel);
                }
            }

            return bmp;
        }

        /// <summary>
        /// 获取选中区域的图片
        /// </summary>
        /// <returns></returns>
        public Image GetCutImage()
        {
            // Returns null when no image is set, so callers must check the result.
            if (DisplayImage == null)
            {
                return null;
            }

            int li_CutX = _curCut.Rect.X;
            int li_CutY = _curCut.Rect.Y;

            int li_Cutwidth = _curCut.Rect.Width;
            int li_Cutheight = _curCut.Rect.Height;
            // The output always has the frame's size, even when the frame extends past the image.
            Bitmap mybitmap = new Bitmap(li_Cutwidth, li_Cutheight);

            // Only the source origin is clamped. A frame at X = -10 copies from X = 0 with its
            // full width, so the copy is shifted rather than cut.
            if (li_CutX < 0)
            {
                li_CutX = 0;
            }
            if (li_CutY < 0)
            {
                li_CutY = 0;
            }

            // Areas the image does not reach stay white. The copy reads the stored image at 1:1
            // pixel scale, which matches what is on screen only when DisplayImage supplied a
            // control-sized bitmap; the caller owns the returned bitmap.
            using (Graphics mygraphics = Graphics.FromImage(mybitmap))
            {
                mygraphics.Clear(Color.White);
                if (DisplayImage != null)
                {
                    mygraphics.DrawImage(DisplayImage, new Rectangle(0, 0, li_Cutwidth, li_Cutheight),
                        new Rectangle(li_CutX, li_CutY, li_Cutwidth, li_Cutheight), GraphicsUnit.Pixel);
                }
            }
            return mybitmap;
        }
        #endregion

        #region 对外部拖拽功能区域处理
        /// <summary>
        /// 根据当前光标的位置刷新鼠标光标
        /// </summary>
        /// <param name="mouse"></param>
        protected void RefreshCursor(Point mouse)
        {
            // Converts the pointer to frame-relative coordinates and tests 5-pixel bands along
            // each edge, corners first. All bounds are strict, so a pointer exactly on the frame's
            // first row or column falls through to ALL.
            Point point = new Point(mouse.X - _curCut.Location.X, mouse.Y - _curCut.Location.Y);
            int HitBandWidth = 5;

            // Example: a 100x100 frame at (50,50) with the pointer at (52,52) gives (2,2), which
            // is SizeNW. The pointer at (148,100) gives (98,50): inside the right band and between
            // the corner bands, so SizeE.
            if (point.X > 0 && point.X < HitBandWidth && point.Y > 0 && point.Y < HitBandWidth)
            {
                CurCusrsors = CursorsType.SizeNW;
            }
            else if (point.X > _curCut.Width - HitBandWidth && point.X < _curCut.Width && point.Y > 0 && point.Y < HitBandWidth)
            {
                CurCusrsors = CursorsType.SizeNE;
            }
            else if (point.X > _curCut.Width - HitBandWidth && point.X < _curCut.Width &&
                        point.Y > _curCut.Height - HitBandWidth && point.Y < _curCut.Height)
            {
                CurCusrsors = CursorsType.SizeSE;
            }
            else if (point.X > 0 && point.X < HitBandWidth && point.Y > _curCut.Height - HitBandWidth && point.Y < _curCut.Height)
            {
                CurCusrsors = CursorsType.SizeSW;
            }
            else if (point.X > HitBandWidth && point.X < _curCut.Width - HitBandWidth && point.Y > 0 && point.Y < HitBandWidth)
            {
                CurCusrsors = CursorsType.SizeN;
            }
            else if (point.X > _curCut.Width - HitBandWidth && point.X < _curCut.Width && point.Y > HitBandWidth && point.Y < _curCut.Height - HitBandWidth)
            {
                CurCusrsors = CursorsType.SizeE;
            }
            else if (point.X > HitBandWidth && point.X < _curCut.Width - HitBandWidth &&
                        point.Y > _curCut.Height - HitBandWidth && point.Y < _curCut.Height)
            {
                CurCusrsors = CursorsType.SizeS;
            }
            else if (point.X > 0 && point.X < HitBandWidth && point.X < _curCut.Width && point.Y > HitBandWidth && point.Y < _curCut.Height - HitBandWidth)
            {
                CurCusrsors = CursorsType.SizeW;
            }
            else
            {
                CurCusrsors = CursorsType.ALL;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // A left press starts a drag wherever it lands, but the start point is reset only when
            // the press is inside the frame. Outside it, the mode left by the last hover is NONE,
            // so no branch in OnMouseMove changes the frame, though its clamping still runs.
            if (e.Button == MouseButtons.Left)
            {
                _isDragging = true;
                Point mouse = new Point(e.X, e.Y);
                if (_curCut.Rect.Contains(mouse))
                {
                    _DraggingStart = new Point(e.X, e.Y);
                }
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Leaving the control ends the drag, so coming back with the button still held does
            // not resume it.
            _isDragging = false;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _isDragging = false;
            // A later press outside the frame measures its deltas from this release point.
            _DraggingStart = new Point(e.X, e.Y);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Without the left button only the cursor mode is refreshed. The mode is not
            // recomputed during a drag, so the one chosen while hovering before the press governs
            // the whole drag.
            if (e.Button != MouseButtons.Left)
            {
                //根据光标的位置刷新当前鼠标的样式
                Point P = new Point(e.X, e.Y);
                Rectangle rect = new Rectangle(_curCut.Location.X, _curCut.Location.Y, _curCut.Width, _curCut.Height);
                if (rect.Contains(P))
                {
                    RefreshCursor(P);
                }
                else
                {
                    CurCusrsors = CursorsType.NONE;
                }

                return;
            }
            else if (_isDragging)
            {
                Point pt = new Point(e.X, e.Y);

                if (CurCusrsors == CursorsType.ALL)
                {
                    // Moves the frame by the delta since the last event, then pushes it back
                    // inside the control on each side. If the frame is larger than the control,
                    // the right and bottom checks run last and win, leaving a negative X or Y.
                    _curCut.Location = new Point(_curCut.Location.X + (pt.X - _DraggingStart.X), _curCut.Location.Y + (pt.Y - _DraggingStart.Y));
                    //处理边界
                    if (_curCut.Location.X < 0)
                    {
                        _curCut.Location = new Point(0, _curCut.Location.Y);
                    }
                    if (_curCut.Location.X + _curCut.Width > this.Width)
                    {
                        _curCut.Location = new Point(this.Width - _curCut.Width, _curCut.Location.Y);
                    }
                    if (_curCut.Location.Y < 0)
                    {
                        _curCut.Location = new Point(_curCut.Location.X, 0);
                    }
                    if (_curCut.Location.Y + _curCut.Height > this.Height)
                    {
                        _curCut.Location = new Point(_curCut.Location.X, this.Height - _curCut.Height);
                    }

                }
                else if (CurCusrsors == CursorsType.SizeE)
                {
                    // Every resize mode keeps the frame square by changing width and height by the
                    // same amount. The corner and E/W handles use the horizontal delta for both,
                    // while the N and S handles use the vertical one.
                    _curCut.Size = new Size(_curCut.Width + (e.X - _DraggingStart.X), _curCut.Height + (e.X - _DraggingStart.X));
                }
                else if (CurCusrsors == CursorsType.SizeW)
                {
                    // For W and NW the origin moves by the delta on both axes while the size
                    // shrinks by it, so the right and bottom edges stay put. Dragging left by 10
                    // moves the origin by (-10,-10) and grows a 100 frame to 110.
                    _curCut.Location = new Point(_curCut.Location.X + (e.X - _DraggingStart.X), _curCut.Location.Y + (e.X - _DraggingStart.X));
                    _curCut.Size = new Size(_curCut.Width - (e.X - _DraggingStart.X), _curCut.Height - (e.X - _DraggingStart.X));
                }
                else if (CurCusrsors == CursorsType.SizeS)
                {
                    _curCut.Size = new Size(_curCut.Width + (e.Y - _DraggingStart.Y), _curCut.Height + (e.Y - _DraggingStart.Y));
                }
                else if (CurCusrsors == CursorsType.SizeN)
                {
                    // N moves only the top edge and shrinks the square by the same delta, so the
                    // bottom and left edges stay fixed.
                    _curCut.Location = new Point(_curCut.Location.X, _curCut.Location.Y + (e.Y - _DraggingStart.Y));
                    _curCut.Size = new Size(_curCut.Width - (e.Y - _DraggingStart.Y), _curCut.Height - (e.Y - _DraggingStart.Y));
                }
                else if (CurCusrsors == CursorsType.SizeSE)
                {
                    _curCut.Size = new Size(_curCut.Width + (e.X - _DraggingStart.X), _curCut.Height + (e.X - _DraggingStart.X));
                }
                else if (CurCusrsors == CursorsType.SizeSW)
                {
                    // SW moves only the left edge, keeping the top and right edges fixed.
                    _curCut.Location = new Point(_curCut.Location.X + (e.X - _DraggingStart.X), _curCut.Location.Y);
                    _curCut.Size = new Size(_curCut.Width - (e.X - _DraggingStart.X), _curCut.Height - (e.X - _DraggingStart.X));
                }
                else if (CurCusrsors == CursorsType.SizeNE)
                {
                    // NE raises the top by the horizontal delta as the size grows by it, so the
                    // left and bottom edges stay fixed. Dragging right by 10 moves Y up by 10 and
                    // grows a 100 frame to 110.
                    _curCut.Location = new Point(_curCut.Location.X, _curCut.Location.Y - (e.X - _DraggingStart.X));
                    _curCut.Size = new Size(_curCut.Width + (e.X - _DraggingStart.X), _curCut.Height + (e.X - _DraggingStart.X));
                }
                else if (CurCusrsors == CursorsType.SizeNW)
                {
                    _curCut.Location = new Point(_curCut.Location.X + (e.X - _DraggingStart.X), _curCut.Location.Y + (e.X - _DraggingStart.X));
                    _curCut.Size = new Size(_curCut.Width - (e.X - _DraggingStart.X), _curCut.Height - (e.X - _DraggingStart.X));
                }

                //处理边界
                if (_curCut.Width < 100)//最小区域
                {
                    _curCut.Size = new Size(100, 100);
                }
                // X has just been reset to 0, so this comparison is width against height, and the
                // frame becomes a square of the smaller side. For example, 120x100 at X = -5
                // becomes 100x100 at X = 0.
                if (_curCut.Location.X < 0)
                {
                    _curCut.Location = new Point(0, _curCut.Location.Y);
                    if (_curCut.Size.Width + _curCut.Location.X > _curCut.Size.Height)
                    {
                        _curCut.Size = new Size(_curCut.Size.Height, _curCut.Size.Height);
                    }
                    else
                    {
                        _curCut.Size = new Size(_curCut.Size.Width + _curCut.Location.X, _curCut.Size.Width + _curCut.Location.X);
                    }
                }
                if (_curCut.Location.Y < 0)
                {
                    _curCut.Location = new Point(_curCut.Location.X, 0);
                    if (_curCut.Size.Height + _curCut.Location.Y > _curCut.Size.Width)
                    {
                        _curCut.Size = new Size(_curCut.Size.Width, _curCut.Size.Width);
                    }
                    else
                    {
                        _curCut.Size = new Size(_curCut.Size.Height + _curCut.Location.Y, _curCut.Size.Height + _curCut.Location.Y);
                    }
                }

                // The right and bottom checks shrink the square so it ends at the control edge,
                // keeping its origin. A frame at X = 350 in a 400-wide control becomes 50x50.
                if (_curCut.Location.X + _curCut.Size.Width > this.Width)
                {
                    _curCut.Size = new Size(this.Width - _curCut.Location.X, this.Width - _curCut.Location.X);
                }

                if (_curCut.Location.Y + _curCut.Size.Height > this.Height)
                {
                    _curCut.Size = new Size(this.Height - _curCut.Location.Y, this.Height - _curCut.Location.Y);
                }

                //处理鼠标开始位置
                _DraggingStart = pt;
                Invalidate();
            }
        }
        #endregion

        #region 重载绘制相关处理
        /// <summary>
        /// Plain holder for the frame's origin and size. Rect builds a new Rectangle from them on
        /// every read, so changes must go through Location and Size.
        /// </summary>
        private class UCCut
        {
            Point _Position = new Point(0, 0);
            Size _Size = new Size(100, 100);

            public Point Location
            {
                get
                {
                    return _Position;
                }
                set
                {
                    _Position = value;
                }
            }

            public Size Size
            {
                get
                {
                    return _Size;
                }
                set
                {
                    _Size = value;
                }
            }

            public int Width
            {
                get
                {
                    return _Size.Width;
                }
            }

            public int Height
            {
                get
                {
                    return _Size.Height;
                }
            }

            public Rectangle Rect
            {
                get
                {
                    return new Rectangle(Location, Size);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            //绘制图片
            if (DisplayImage != null)
            {
                // Draws the stored image unscaled from its top-left corner over the whole control,
                // which fits the control-sized bitmap from DisplayImage exactly.
                e.Graphics.DrawImage(DisplayImage,
                  new Rectangle(0, 0, this.Width, this.Height),
                  new Rectangle(0, 0, this.Width, this.Height),
                  GraphicsUnit.Pixel);
            }

            //绘制相关边框
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(100, 68, 68, 68)))
            {
                // Four translucent grey rectangles cover everything outside the frame: full-width
                // bands above and below it, plus bands to its left and right between them. The
                // framed area stays undimmed.
                e.Graphics.FillRectangles(brush,
                    new Rectangle[]
                    {
                        //整体区域
                        new Rectangle(0,0,Width,_curCut.Location.Y),
                        new Rectangle(0,_curCut.Location.Y + _curCut.Height,Width,Height - _curCut.Location.Y - _curCut.Height),
                        new Rectangle(0,_curCut.Location.Y,_curCut.Location.X,_curCut.Height),
                        new Rectangle(_curCut.Location.X + _curCut.Width,_curCut.Location.Y,Width - _curCut.Location.X - _curCut.Width,_curCut.Height) 
                    });
            }


            if (_curCut != null)
            {
                using (SolidBrush brush = new SolidBrush(BorderColor))
                {
                    //绘制格子
                    const int SelectSize = 3;
                    const int ShowSize = 6;
                    Rectangle rect = _curCut.Rect;
                    e.Graphics.FillRectangles(brush,
                        new Rectangle[]{ new Rectangle(rect.X-SelectSize+2,rect.Y-SelectSize+2,ShowSize,ShowSize),
                    new Rectangle(rect.X+rect.Width/2-SelectSize,rect.Y-SelectSize+2,ShowSize,ShowSize),
                    new Rectangle(rect.X+rect.Width-SelectSize-2,rect.Y-SelectSize+2,ShowSize,ShowSize),

                    new Rectangle(rect.X-SelectSize+2,rect.Y+rect.Height-SelectSize-2,ShowSize,ShowSize),
                    new Rectangle(rect.X+rect.Width/2-SelectSize,rect.Y+rect.Height-SelectSize-2,ShowSize,ShowSize),
                    new Rectangle(rect.X+rect.Width-SelectSize-2,rect.Y+rect.Height-SelectSize-2,ShowSize,ShowSize),

                
                    new Rectangle(rect.X-SelectSize+2,rect.Y+rect.Height/2-SelectSize,ShowSize,ShowSize),                    
                    new Rectangle(rect.X+rect.Width-SelectSize-2,rect.Y+rect.Height/2-SelectSize,ShowSize,ShowSize)});
                }

                // The outline is inset 2 pixels on each side of the frame, so it runs through the
                // handles.
                e.Graphics.DrawRectangle(new Pen(BorderColor, 1)
                    , new Rectangle(
                        _curCut.Rect.X + 2,
                        _curCut.Rect.Y + 2,
                        _curCut.Rect.Width - 4,
                        _curCut.Rect.Height - 4));
            }
            // Light grey one-pixel border around the control; Width - 1 and Height - 1 keep its
            // right and bottom lines inside the client area.
            e.Graphics.DrawRectangle(new Pen(Color.FromArgb(200, 200, 200))
                , new Rectangle(0, 0, Width - 1, Height - 1));

        }
        #endregion

        #region 继承初类自带虚函数
        /// <summary>
        /// Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container before the base class disposes the
            // control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            //
            // MoveControl
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
        #endregion
    }
}
