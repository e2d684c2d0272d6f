/*
 * Shows and removes full-size overlay layers on a WinForms parent control: a message box that can
 * close itself, and a busy screen with a title. Each show call looks among the parent's direct
 * children for an existing layer of the same private type and name. It reuses that layer or builds
 * a new one over a bitmap snapshot of the parent, then stretches it across the parent and brings
 * it to the front. Removal repeats the lookup, repaints the layer without its overlay, pauses
 * briefly, then detaches and disposes it. These calls pump messages and touch controls, so they
 * belong on the parent's UI thread.
 */
namespace ALVOFEN.Base.Comm
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Text;
    using System.Threading;
    using System.Windows.Forms;
    using ALVOFEN.Base.Properties;
    using ALVOFEN.Utility;
    using ALVOFEN.WinControl;
    using ALVOFEN.WinControl.Yh;

    /// <summary>
    /// 加载提示工具
    /// </summary>
    public class  GLoadingLayerHelperEx
    { 

        /// <summary>
        /// 显示成功结果
        /// </summary>
        /// <param name="father"></param>
        /// <param name="message"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public static PictureBox ShowMessage(Control father, string message,int count) {
            // Passes autoclose as true, so the layer closes itself after about count seconds (see
            // the ShowMessageControl constructor).
            return ShowMessage(father, message, true, count);
        }

        /// <summary>
        /// 显示成功结果
        /// </summary>
        /// <param name="father"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static PictureBox ShowMessage(Control father, string message, bool autoclose, int count)
        {
            ShowMessageControl layer = null;
            // The loop does not stop at a match, so the last ShowMessageControl child decides. It
            // is kept only if still named ShowMessageControl; otherwise the result is null and a
            // new layer is built.
            foreach (Control control in father.Controls)
            {
                if (control is ShowMessageControl)
                {
                    layer = control as ShowMessageControl;
                    if (layer.Name != "ShowMessageControl")
                    {
                        layer = null;
                    }
                }
            }
            try
            {
                // A reused layer keeps the message, close mode and timer it was created with; only
                // its size, position and visibility are refreshed below.
                if (layer == null)
                {
                    layer = new ShowMessageControl(father, message, autoclose, count);
                    layer.Name = "ShowMessageControl";
                    // DrawToBitmap renders the parent and its children as they look now. Used as
                    // the background with layout None, this frozen picture sits under the
                    // translucent fill, because a transparent BackColor alone shows only the
                    // parent's own background and not its child controls.
                    Bitmap b = new Bitmap(father.Width, father.Height);
                    father.DrawToBitmap(b, new Rectangle(0, 0, father.Width, father.Height));
                    layer.PaintBack = true;
                    layer.BackgroundImage = b;
                    layer.BackgroundImageLayout = ImageLayout.None;
                    layer.BackColor = Color.Transparent;
                    // Clicking the layer closes it; the autoclose timer also ends here, by raising
                    // OnClick.
                    layer.Click += (sender1, e1) =>
                    {
                        ShowMessageEnd(father);
                    };
                    father.Controls.Add(layer);
                }
                // The layer fills the parent from the origin and is anchored on all four sides, so
                // it follows the parent when resized; the snapshot itself is not rescaled.
                layer.Size = new Size(father.Width, father.Height);
                layer.Location = new Point(0, 0);
                layer.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
                layer.Enabled = true;
                layer.Visible = true;
                layer.BringToFront();
                return layer;
            }
            catch
            {
                // Any failure, such as a zero-sized parent making the Bitmap constructor throw,
                // yields null instead of an exception.
                return null;
            }
        }

        /// <summary>
        /// 关闭消息提示层
        /// </summary>
        /// <param name="father"></param>
        public static void ShowMessageEnd(Control father)
        {
            // Same lookup as ShowMessage. It returns without doing anything when no matching layer
            // exists, so a second call, or a call after autoclose has run, finds nothing to
            // remove.
            ShowMessageControl layer = null;
            foreach (Control control in father.Controls)
            {
                if (control is ShowMessageControl)
                {
                    layer = control as ShowMessageControl;
                    if (layer.Name != "ShowMessageControl")
                    {
                        layer = null;
                    }
                }
            }
            if (layer == null)
            {
                return;
            }
            // Turning PaintBack off and letting DoEvents process the repaint clears the grey fill
            // and text first, so only the snapshot shows during the 100 ms pause before the layer
            // is detached.
            layer.PaintBack = false;
            layer.Invalidate();
            Application.DoEvents();
            Thread.Sleep(100);

            // Detaching before disposing removes the layer from the parent's children; clearing
            // BackgroundImage drops the layer's reference to the snapshot bitmap.
            father.Controls.Remove(layer);
            layer.BackgroundImage = null;
            layer.Dispose();
            layer = null;
        }

        /// <summary>
        /// 刷新图层
        /// </summary>
        /// <param name="isShow"></param>
        /// <param name="father"></param>
        /// <returns></returns>
        public static PictureBox RefreshLayer(bool isShow, Control father)
        {
            // Uses a default busy text as the title.
            return RefreshLayer(isShow, father, "数据正在处理中,请您耐心等待...");
        }

        /// <summary>
        /// 刷新图层
        /// </summary>
        /// <param name="isShow"></param>
        /// <param name="father"></param>
        /// <param name="title"></param>
        /// <returns></returns>
        public static PictureBox RefreshLayer(bool isShow, Control father, string title)
        {
            try
            {
                // With isShow true the busy layer is created or reused and returned; with false it
                // is removed and null is returned. Every exception is swallowed and also gives
                // null.
                RefreshLayerControl layer = null;
                foreach (Control control in father.Controls)
                {
                    if (control is RefreshLayerControl)
                    {
                        layer = control as RefreshLayerControl;
                        if (layer.Name != "RefreshLayerControl")
                        {
                            layer = null;
                        }
                    }
                }
                if (isShow)
                {
                    try
                    {
                        // The title is applied only when the layer is created; showing again with
                        // a different title keeps the first one.
                        if (layer == null)
                        {
                            layer = new RefreshLayerControl();
                            layer.Name = "RefreshLayerControl";
                            layer.Title = title;
                            layer.BorderSize = Size.Empty;
                            Bitmap b = new Bitmap(father.Width, father.Height);
                            father.DrawToBitmap(b, new Rectangle(0, 0, father.Width, father.Height));
                            layer.PaintBack = true;
                            layer.BackgroundImage = b;
                            layer.BackgroundImageLayout = ImageLayout.None;
                            layer.BackColor = Color.Transparent;
                            father.Controls.Add(layer);
                        }
                        layer.Size = new Size(father.Width, father.Height);
                        layer.Location = new Point(0, 0);
                        layer.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
                        layer.Enabled = true;
                        layer.Visible = true;
                        layer.BringToFront();
                        return layer;
                    }
                    catch
                    {
                        return null;
                    }
                }
                // Hiding when no layer is present returns null without doing anything.
                if (layer == null)
                {
                    return null;
                }
                // Same teardown as ShowMessageEnd, but with a 200 ms pause.
                layer.PaintBack = false;
                layer.Invalidate();
                Application.DoEvents();
                Thread.Sleep(200);

                father.Controls.Remove(layer);
                layer.BackgroundImage = null;
                layer.Dispose();
                layer = null;

            }
            catch
            {
            }
            return null;
        }


        /// <summary>
        /// 提示消息
        /// </summary>
        private class ShowMessageControl : PictureBox
        {
         
            /// <summary>
            /// _isautoclose chooses both the fill color and whether the close timer runs; _father
            /// holds the parent passed to the constructor.
            /// </summary>
            private bool _isautoclose;
            private Control _father;

            /// <summary>
            /// 是否需要背景
            /// </summary>
            public bool PaintBack{ get; set; }

            /// <summary>
            /// 文本
            /// </summary>
            private string _Message = string.Empty;

            /// <summary>
            /// 文本尺寸
            /// </summary>
            private Size _TextSize = Size.Empty;

            /// <summary>
            /// 边框
            /// </summary>
            private Size _BorderSize = Size.Empty;

            /// <summary>
            /// 背景色
            /// </summary>
            private Color _BackColor = Color.FromArgb(120,128, 128, 128);

            /// <summary>
            /// 字体
            /// </summary>
            private Font _font = new Font("宋体", 9f, FontStyle.Regular);

            /// <summary>
            /// 计算文本区域尺寸
            /// </summary>
            /// <param name="fathersize">父容器尺寸</param>
            /// <param name="strTips">字符串</param>
            /// <returns></returns>
            private Size GetTextRect(Size fathersize, string strTips)
            {
                // Measures the message in _font, adds 20 px on each axis, then clamps to the
                // parent. A width overflow is capped at the parent width and gains 20 px of height
                // for a wrapped line; height is capped at the parent height. Example: a 150×12
                // measurement in a 400×300 parent gives 170×32, while 500×12 gives 520×32 and then
                // 400×52.
                int width = 0;
                int height = 0;
                Graphics g = CreateGraphics();
                SizeF size = g.MeasureString(strTips, _font);
                g.Dispose();
                Size sizetip=new Size((int)(size.Width)+20,(int)(size.Height)+20);
                if (sizetip.Width > fathersize.Width)
                {
                    width = fathersize.Width;
                    sizetip.Height += 20;
                }
                else {
                    width = sizetip.Width;
                }
                if (sizetip.Height > fathersize.Height)
                {
                    height = fathersize.Height;
                }
                else {
                    height = sizetip.Height;
                }
                return new Size(width, height);
            }

            /// <summary>
            /// Sizes are fixed here from the parent's size at creation. The white text box is
            /// _TextSize and the border box is 10 px larger each way, so 170×32 becomes 180×42.
            /// </summary>
            public ShowMessageControl(Control father, string message, bool isautoclose,int count) {
                // Double-buffered user painting lets OnPaint draw the whole overlay without
                // flicker.
                SetStyle(ControlStyles.DoubleBuffer, true);
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                SetStyle(ControlStyles.StandardDoubleClick, false);
                SetStyle(ControlStyles.Selectable, true); 
                UpdateStyles();


                _Message = message;
                _TextSize = this.GetTextRect(father.Size, message);
                _BorderSize = new Size(_TextSize.Width + 10, _TextSize.Height + 10);

                _isautoclose = isautoclose;
                _father = father;
                // Autoclose layers get a fully transparent fill, leaving the snapshot visible
                // around the white box; other layers get grey at alpha 120.
                if (_isautoclose)
                {
                    _BackColor = Color.Transparent;
                }
                else {
                    _BackColor =  Color.FromArgb(120, 128, 128, 128);
                }
                if (_isautoclose)
                {
                    // A pool thread sleeps 100 ms count × 10 times, about count seconds (a count
                    // of 3 gives 30 sleeps). It then raises OnClick through
                    // GControlHelper.InvokeMethod, which fires the Click handler added in
                    // ShowMessage and so ShowMessageEnd. A count of zero or less skips the wait.
                    // Any exception, for example when the layer is already gone, is swallowed.
                    ThreadPool.QueueUserWorkItem((d) =>
                    {
                        try
                        {
                        for (int i = 0; i < count * 10; i++)
                        {
                            Thread.Sleep(100);
                        }
                        GControlHelper.InvokeMethod(this, () => { this.OnClick(new EventArgs()); });
                        }
                        catch
                        {
                        }});
                }
                
            }
            protected override void OnPaint(PaintEventArgs pe)
            {
                base.OnPaint(pe);
                // Without PaintBack only the base PictureBox painting runs; ShowMessageEnd relies
                // on this to blank the overlay before removal.
                if (this.PaintBack)
                {
                    pe.Graphics.FillRectangle(new SolidBrush(_BackColor), new Rectangle(0, 0, this.Width, this.Height));
                    // The white box is centered using the sizes fixed in the constructor, but the
                    // text is centered in the whole control with ellipsis trimming. Text too long
                    // for the box is therefore cut at the control's edges, not the box's.
                    pe.Graphics.FillRectangle(new SolidBrush(Color.White), new Rectangle((this.Width - _TextSize.Width) / 2, (this.Height - _TextSize.Height) / 2, _TextSize.Width, _TextSize.Height));
                    if (!string.IsNullOrEmpty(_Message))
                    {
                        pe.Graphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                        pe.Graphics.DrawString(_Message, _font, new SolidBrush(Color.FromArgb(242, 62, 0)), new Rectangle(0, 0, this.Width, this.Height), new StringFormat() { Trimming = StringTrimming.EllipsisCharacter, Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
                    }
                    if (_BorderSize != Size.Empty)
                    {
                        // The border image is drawn around a box centered the same way as the text
                        // box; the 20s here build the rectangle passed to ImageDrawRect.DrawRect
                        // along with the resource image.
                        Rectangle _BorderRoundRectangle = new Rectangle(20, 20, 20, 20);
                        pe.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                        ImageDrawRect.DrawRect(pe.Graphics, Resources.main_light_bkg_top123, new Rectangle((this.Width - _BorderSize.Width) / 2, (this.Height - _BorderSize.Height) / 2, _BorderSize.Width, _BorderSize.Height),
					    Rectangle.FromLTRB(_BorderRoundRectangle.X, _BorderRoundRectangle.Y, _BorderRoundRectangle.Width, _BorderRoundRectangle.Height), 1, 1);
            
                    }
                }
            }
        }






        /// <summary>
        /// 刷新图层
        /// </summary>
        private class RefreshLayerControl : PictureBox
        {
            private Font _font = new Font("宋体", 9f, System.Drawing.FontStyle.Regular);

            /// <summary>
            /// 边框尺寸
            /// </summary>
            public Size BorderSize { get; set; }

            /// <summary>
            /// 标题
            /// </summary>
            public string Title { get; set; }   

            /// <summary>
            /// 是否绘制背景
            /// </summary>
            public bool PaintBack { get; set; }  

            /// <summary>
            /// Uses the same paint styles as ShowMessageControl; all visible content comes from
            /// OnPaint.
            /// </summary>
            public RefreshLayerControl()
            {
                SetStyle(ControlStyles.DoubleBuffer, true);
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                SetStyle(ControlStyles.StandardDoubleClick, false);
                SetStyle(ControlStyles.Selectable, true); 
                UpdateStyles();
            }   

            protected override void OnPaint(PaintEventArgs pe)
            {
                base.OnPaint(pe);

                // Draws a grey fill at alpha 120 over the snapshot, with the title in white
                // centered in the whole layer; clearing PaintBack leaves only the base painting.
                if (PaintBack)
                {
                    pe.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(120, 128, 128, 128)), new Rectangle(0, 0, this.Width, this.Height)); 
                     
                    if (!string.IsNullOrEmpty(this.Title))
                    {
                        pe.Graphics.DrawString(this.Title, _font, new SolidBrush(Color.FromArgb(255,255,255)), new Rectangle(0, 0, this.Width, this.Height), new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
                    }
                }

            }
        }




    }
}
