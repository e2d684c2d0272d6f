/*
 * Draws a scrollable, owner-painted list of update-log entries and tracks which entry the mouse is
 * over and which one was clicked. Each entry has a header with version and time and three text
 * sections. Init replaces the list. OnPaint then measures every entry through MeasureHeight,
 * stores the section heights and Bounds on the entry itself, and calls DrawItem, stacking entries
 * 10 pixels apart in content coordinates. The total stacked height becomes the scroll bar's
 * VirtualHeight, and the scroll Value offsets both painting and hit-testing. The mouse handlers
 * therefore rely on the Bounds written by the most recent full paint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ALVOFEN.Base;
using ALVOFEN.WinControl;
using ALVOFEN.Main.Main;

namespace ALVOFEN.Main.Update
{
    public partial class UCUpdateLog : UserControlBase
    {
        #region 定义属性
        /// <summary>
        /// 获取UCUpdateLog的子项数据
        /// </summary>
        [Description("数据源")]
        public List<BingData> ListItem
        {
            // Returns the same list object that Init stored, so changes made through it appear
            // when the control next repaints.
            get { return _listItem; }
        }

        /// <summary>
        /// 获取或设置鼠标所在的项
        /// </summary>
        public BingData ItemMouseon
        {
            get { return _itemmouseon; }
            set
            {
                _itemmouseon = value;
                // Repaints the whole control so the new value is drawn; the mouse handlers below
                // write the backing field directly and skip this repaint.
                Invalidate();
            }
        }
        /// <summary>
        /// 获取或设置被选中的项
        /// </summary>
        public BingData ItemSelected
        {
            get { return _itemSelected; }
            set
            {
                _itemSelected = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 是否正在加载
        /// </summary>
        [Description("是否正在加载")]
        public bool IsLoading
        {
            get { return _isLoading; }
            // The field is written inside the base class's InvokeMethod, and no repaint is
            // requested here, so OnPaint picks up the new state the next time the control paints.
            set { InvokeMethod(() => { _isLoading = value; }); }
        }

        #endregion
        #region 定义字段
        /// <summary>
        /// 数据源
        /// </summary>
        private List<BingData> _listItem = new List<BingData>();
        /// <summary>
        /// 滚动条
        /// </summary>
        [Description("滚动条")]
        private ChatListVScroll _chatVScroll;
        /// <summary>
        /// 滚动条宽度
        /// </summary>
        [Description("滚动条宽度")]
        private int _chatVScrollWidth = 0;
        /// <summary>
        /// 点击按钮坐标
        /// </summary>
        [Description("点击按钮坐标")]
        private Point _m_ptMousePos = new Point();
        /// <summary>
        /// 当前鼠标Menuitem
        /// </summary>
        [Description("当前鼠标Menuitem")]
        private BingData _itemmouseon = null;
        /// <summary>
        /// 当前选中Menuitem
        /// </summary>
        [Description("当前选中Menuitem")]
        private BingData _itemSelected = null;
        /// <summary>
        /// While true, OnPaint draws only a centred waiting message and skips entry layout and the
        /// scroll bar entirely.
        /// </summary>
        private bool _isLoading = false;
        #endregion
        #region 构造函数
        public UCUpdateLog()
        {
            InitializeComponent();
            // These styles make the control paint itself double-buffered and allow the
            // semi-transparent BackColor set below. ResizeRedraw matters because entry heights
            // depend on the control width, so a resize must re-run layout.
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            ResizeRedraw = true;
            Size = new Size(890, 400);
            this.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.ForeColor = Color.Black;
            // The scroll bar is created with this control as its owner; OnPaint draws it through
            // ReDrawScroll, and the mouse handlers feed it drag and hover state.
            _chatVScroll = new ChatListVScroll(this);
            // White at alpha 50, which relies on the SupportsTransparentBackColor style set above.
            this.BackColor = Color.FromArgb(50, 255, 255, 255);
        }

        /// <summary>
        /// 加载数据源
        /// </summary>
        /// <param name="datasource"></param>
        public void Init(List<BingData> datasource)
        {
            // Stores the caller's list by reference, null included; with a null list, OnPaint and
            // the entry hit-tests return early.
            _listItem = datasource;
            Invalidate();
        }
        #endregion
        #region Override事件
        /// <summary>
        /// 重写OnPaint事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_listItem == null)
                return;

            Graphics g = e.Graphics;
            //形成平移
            g.TranslateTransform(0, -_chatVScroll.Value);
            // The scroll bar width is taken from the bar's current state before layout, so entries
            // only narrow when the bar is shown. MeasureHeight reads the same field, which keeps
            // measured and drawn widths equal.
            _chatVScrollWidth = _chatVScroll.ShouldBeDraw ? _chatVScroll.RealWidth : 0;
            using (SolidBrush brush = new SolidBrush(Color.Red))
            {
                #region 依次绘制
                // itemix counts from 1, and the list is read at itemix - 1.
                int itemix = 1;
                int itemcount = _listItem.Count;
                // For example, a width of 890 with a hidden bar gives entries 885 pixels wide.
                int eachItemWidth = Width - _chatVScrollWidth - 5;
                //加载状态下
                if (IsLoading)
                {
                    // Returns before layout, so entry Bounds and VirtualHeight keep whatever
                    // values the last full paint gave them.
                    g.DrawString("数据正在加载中,请您耐心等待...", this.Font, new SolidBrush(Color.FromArgb(68, 68, 68)),
                        new Rectangle(0, 0, this.Width, this.Height),
                        new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
                    return;
                }
                else if (ListItem.Count == 0)
                {
                    // Same early return for an empty list, which also leaves VirtualHeight
                    // unchanged.
                    g.DrawString("暂无数据!", this.Font, new SolidBrush(Color.FromArgb(68, 68, 68)),
                        new Rectangle(0, 0, this.Width, this.Height),
                        new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
                    return;
                }
                // 181 is the fixed part of an entry. DrawItem uses 32 for the title, 8 of gap,
                // three 27-pixel labels with 5-pixel rules, and two 10-pixel gaps, which is 156,
                // leaving 25 below the last section. With every section at MeasureHeight's floor
                // of 40, an entry is 181 + 120 = 301 tall.
                Rectangle itmeBounds = new Rectangle(0, 0, eachItemWidth, 181);
                for (; itemix < itemcount + 1; itemix++)
                {
                    BingData item = _listItem[itemix - 1];
                    // The measured heights are cached on the entry so DrawItem lays out each text
                    // block with exactly the height counted here.
                    item.AddHegiht = MeasureHeight(item.FunctionAddText);
                    item.ImproveHegiht = MeasureHeight(item.FunctionUpdateText);
                    item.BugHegiht = MeasureHeight(item.BugModifyText);
                    itmeBounds = new Rectangle(itmeBounds.Location, new Size(eachItemWidth, 181 + item.AddHegiht + item.ImproveHegiht + item.BugHegiht));
                    // Bounds is in content coordinates; OnMouseMove and OnMouseDown add the scroll
                    // Value to the mouse position before testing it.
                    item.Bounds = new Rectangle(itmeBounds.Location, new Size(eachItemWidth, 181 + item.AddHegiht + item.ImproveHegiht + item.BugHegiht));
                    DrawItem(g, item);
                    // The next entry starts 10 pixels lower. For two minimal entries: the first
                    // spans 0–301, the second starts at 311 and ends at 612, and Y ends at 622,
                    // trailing gap included.
                    itmeBounds.Y = itmeBounds.Bottom + 10;
                }
                #endregion

                #region 绘制滚动条
                // Drops the scroll translation so the scroll bar is drawn in fixed control
                // coordinates.
                g.ResetTransform();
                // The running Y after the loop is the full content height that the scroll bar
                // scrolls over.
                _chatVScroll.VirtualHeight = itmeBounds.Y;

                if (_chatVScroll.ShouldBeDraw)
                {
                    _chatVScroll.ReDrawScroll(g);
                }
                #endregion
            }
        }


        /// <summary>
        /// 计算高度
        /// </summary>
        protected int MeasureHeight(string content)
        {
            // Text is measured at the width DrawItem draws it in, so the height grows with wrapped
            // lines. 20 pixels of padding are added with a floor of 40: a measured height of 14
            // gives 34, raised to 40, while 60 gives 80.
            int txtWidth = Width - _chatVScrollWidth - 5 - 50;
            // The 50 pixels removed match DrawItem's text width of entry width minus 50. The
            // unbounded height lets WordBreak wrap the text over as many lines as it needs.
            SizeF sizeF = TextRenderer.MeasureText(content, this.Font, new Size(txtWidth, int.MaxValue), TextFormatFlags.WordBreak);
            if ((int)sizeF.Height + 20 < 40)
            {
                return 40;
            }
            else
            {
                return (int)sizeF.Height + 20;
            }
        }

        /// <summary>
        /// 绘制子项
        /// </summary>
        protected void DrawItem(Graphics g, BingData info)
        {
            var txtForeClr = Color.FromArgb(68, 68, 68);
            Color itemTitleBackClr = Color.FromArgb(230, 230, 230);
            Color bakClr = Color.FromArgb(127, 127, 127);
            Color contentForeClr = Color.FromArgb(100, 100, 100);
            int titleHeitht = 32;
            int drawtxtX = 0;
            int drawtxtY = 0;
            //明细标题区
            Rectangle titlerect = new Rectangle(info.Bounds.X, info.Bounds.Y, info.Bounds.Size.Width, titleHeitht);
            // Header band across the full entry width; the section positions below all start under
            // it.
            g.FillRectangle(new SolidBrush(itemTitleBackClr), titlerect);
            drawtxtX = titlerect.X;
            drawtxtY = info.Bounds.Y + titleHeitht;
            g.DrawString("Version " + info.VersionText + "    " + info.UpdateTimeText, this.Font,
                        new SolidBrush(Color.FromArgb(68, 68, 68)),
                        new Rectangle(drawtxtX + 10, info.Bounds.Y, 600, titleHeitht),
                        new StringFormat()
                        {
                            LineAlignment = System.Drawing.StringAlignment.Center,
                            Alignment = System.Drawing.StringAlignment.Near,
                            Trimming = StringTrimming.EllipsisCharacter,
                            FormatFlags = StringFormatFlags.NoWrap
                        });
            // The marker image is anchored 50 pixels in from the entry's right edge at the top of
            // the header band.
            if (info.IsShowNew)
                g.DrawImage(Properties.Resources.update_new, new Point(info.Bounds.Right - 50, info.Bounds.Y));
            drawtxtY += 8;
            #region 新增

            // Each section label sits in a 90-by-27 box at the entry's left edge. The 27 pixels
            // match the drawtxtY advance that follows.
            Rectangle addText = new Rectangle(drawtxtX, drawtxtY, 90, titleHeitht - 5);
            g.DrawString("新增功能", this.Font,
                new SolidBrush(txtForeClr),
                addText,
                new StringFormat()
                {
                    LineAlignment = System.Drawing.StringAlignment.Center,
                    Alignment = System.Drawing.StringAlignment.Center,
                    Trimming = StringTrimming.EllipsisCharacter,
                    FormatFlags = StringFormatFlags.NoWrap
                });
            drawtxtY += (titleHeitht - 5);
            Pen pen = new Pen(new SolidBrush(Color.FromArgb(180, 200, 200, 200)), 0.5f);
            // A thin grey rule under the label, inset 17 pixels at each end.
            g.DrawLine(pen, new Point(drawtxtX + 17, drawtxtY), new Point(titlerect.Width - 17, drawtxtY));
            drawtxtY += 5;
            // This equals MeasureHeight's width, because titlerect is as wide as the entry: Width
            // minus scroll width minus 5, minus 50.
            int txtWidth = titlerect.Width - 50;
            // The text box is indented 25 pixels and is exactly the measured height. Vertical
            // centring places short text in the middle of the 40-pixel minimum.
            g.DrawString(info.FunctionAddText, this.Font,
               new SolidBrush(contentForeClr),
               new Rectangle(drawtxtX + 25, drawtxtY, txtWidth, info.AddHegiht),
               new StringFormat() { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center });
            // Advancing by the cached height plus 10 keeps this layout in step with the height
            // OnPaint assigned to Bounds.
            drawtxtY += info.AddHegiht + 10;
            #endregion
            #region 功能改进
            g.DrawString("功能改进", this.Font,
                new SolidBrush(txtForeClr),
                new Rectangle(drawtxtX, drawtxtY, 90, titleHeitht - 5),
                new StringFormat()
                {
                    Alignment = System.Drawing.StringAlignment.Center,
                    LineAlignment = System.Drawing.StringAlignment.Center
                });
            drawtxtY += (titleHeitht - 5);
            g.DrawLine(pen, new Point(drawtxtX + 17, drawtxtY), new Point(titlerect.Width - 17, drawtxtY));
            drawtxtY += 5;
            g.DrawString(info.FunctionUpdateText, this.Font,
                new SolidBrush(contentForeClr),
                new Rectangle(drawtxtX + 25, drawtxtY, txtWidth, info.ImproveHegiht),
                new StringFormat() { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center });
            drawtxtY += info.ImproveHegiht + 10;
            #endregion
            #region Bug修改
            g.DrawString("BUG修改", this.Font,
                new SolidBrush(txtForeClr),
                new Rectangle(drawtxtX, drawtxtY, 90, titleHeitht),
                new StringFormat()
                {
                    Alignment = System.Drawing.StringAlignment.Center,
                    LineAlignment = System.Drawing.StringAlignment.Center
                });
            drawtxtY += (titleHeitht - 5);
            g.DrawLine(pen, new Point(drawtxtX + 17, drawtxtY), new Point(titlerect.Width - 17, drawtxtY));
            drawtxtY += 5;
            g.DrawString(info.BugModifyText, this.Font,
                new SolidBrush(contentForeClr),
                new Rectangle(drawtxtX + 25, drawtxtY, txtWidth, info.BugHegiht),
                new StringFormat() { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center });
            #endregion
        }

        /// <summary>
        /// 重写OnMouseMove事件
        /// </summary>
        /// <param name="e"></param>

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_listItem == null)
                return;
            _m_ptMousePos = e.Location;
            // During a slider drag, each move goes only to the scroll bar, and entry hover
            // tracking is skipped.
            if (_chatVScroll.IsMouseDown)
            {
                _chatVScroll.MoveSliderFromLocation(e.Y);
                return;
            }
            #region 滚动条划过
            // 首先是滚动条
            if (_chatVScroll.ShouldBeDraw)
            {
                // Anywhere inside the bar's bounds sets all three hover flags at once and skips
                // entry hover tests.
                if (_chatVScroll.Bounds.Contains(_m_ptMousePos))
                {
                    _chatVScroll.IsMouseOnSlider = true;
                    _chatVScroll.IsMouseOnUp = true;
                    _chatVScroll.IsMouseOnDown = true;
                    return;
                }
                else
                {
                    _chatVScroll.ClearAllMouseOn();
                }
            }
            // Converts to content coordinates, matching the translation OnPaint applies, so Bounds
            // can be tested directly.
            _m_ptMousePos.Y += _chatVScroll.Value;//鼠标位置也应该偏移
            int ix = 0;

            int itemcount = _listItem.Count;
            int hoverCount = 0;
            // The loop does not stop at a match, so if Bounds overlapped, the last matching entry
            // would win.
            for (; ix < itemcount; ix++)
            {
                BingData item = _listItem[ix];
                if (item.Bounds.Contains(_m_ptMousePos))
                {
                    _itemmouseon = item;
                    Cursor = Cursors.Default;
                    hoverCount++;
                }
                // Each entry's area is invalidated in screen coordinates by subtracting the scroll
                // Value, on every mouse move.
                this.Invalidate(new Rectangle(item.Bounds.X, item.Bounds.Y - _chatVScroll.Value, item.Bounds.Width, item.Bounds.Height));
            }
            // With no entry under the mouse, the hover is cleared and the whole control repaints.
            if (hoverCount <= 0)
            {
                Cursor = Cursors.Default;
                _itemmouseon = null;
                this.Invalidate();
            }
            #endregion
        }

        /// <summary>
        /// 重写OnMouseWheel事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Every wheel event moves the scroll position by 100 pixels in the direction of Delta,
            // whatever its size. A Delta of 120 and a Delta of 240 both scroll 100.
            if (e.Delta > 0)
            {
                _chatVScroll.Value -= 100;
            }
            if (e.Delta < 0)
            {
                _chatVScroll.Value += 100;
            }
            base.OnMouseWheel(e);
        }

        /// <summary>
        /// 重写OnMouseUp事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Ends the slider drag that OnMouseDown began; OnMouseMove stops forwarding
                // positions after this.
                _chatVScroll.IsMouseDown = false;
            }
            base.OnMouseUp(e);
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            this.Focus();
            _m_ptMousePos = e.Location;
            // realmousepos is in content coordinates for the entry test; the slider is tested
            // against the unshifted position.
            Point realmousepos = new Point(e.X, e.Y + _chatVScroll.Value);
            #region 滚动条按下
            // The slider check comes before the null-list check, so the bar responds even without
            // data.
            if (_chatVScroll.SliderBounds.Contains(_m_ptMousePos))
            {
                if (e.Button == MouseButtons.Left)
                {
                    _chatVScroll.IsMouseDown = true;
                    // The press position is kept on the scroll bar; OnMouseMove then passes each
                    // e.Y to MoveSliderFromLocation until the button is released.
                    _chatVScroll.MouseDownY = e.Y;
                }
                base.OnMouseDown(e);
                return;
            }
            #endregion
            if (_listItem == null)
                return;
            int itemix = 0;
            int itemcount = _listItem.Count;
            for (; itemix < itemcount; itemix++)
            {
                BingData item = _listItem[itemix];
                if (item.Bounds.Contains(realmousepos))
                {
                    // Writes the field directly, so no repaint is requested. With overlapping
                    // Bounds, the last match would be kept.
                    _itemSelected = item;
                }
            }

        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Leaving the control clears the hover entry and repaints.
            _itemmouseon = null;
            Invalidate();
        }
        #endregion
        #region 数据类
        /// <summary>
        /// 更新日志子项数据
        /// </summary>
        [Serializable]
        public class BingData
        {
            /// <summary>
            /// 版本号
            /// </summary>
            public string VersionText { get; set; }
            /// <summary>
            /// 更新时间
            /// </summary>
            public string UpdateTimeText { get; set; }
            /// <summary>
            /// 新增功能
            /// </summary>
            public string FunctionAddText { get; set; }
            /// <summary>
            /// 功能改进
            /// </summary>
            public string FunctionUpdateText { get; set; }
            /// <summary>
            /// BUG修改
            /// </summary>
            public string BugModifyText { get; set; }
            /// <summary>
            /// 是否显示新版本标记
            /// </summary>
            public bool IsShowNew { get; set; }
            /// <summary>
            /// 子项区域
            /// </summary>
            public Rectangle Bounds { get; set; }
            /// <summary>
            /// 新增功能区高度
            /// </summary>
            public int AddHegiht { get; set; }
            /// <summary>
            /// 功能改进区高度
            /// </summary>
            public int ImproveHegiht { get; set; }
            /// <summary>
            /// BUG修改区高度
            /// </summary>
            public int BugHegiht { get; set; }

            /// <summary>
            /// Text properties start as empty strings so MeasureHeight and DrawItem receive strings
            /// rather than null. The section heights stay 0 until the first paint measures them.
            /// </summary>
            public BingData()
            {
                VersionText = string.Empty;
                UpdateTimeText = string.Empty;
                FunctionAddText = string.Empty;
                FunctionUpdateText = string.Empty;
                BugModifyText = string.Empty;
                IsShowNew = false;
                Bounds = new Rectangle(0, 0, 0, 0);
            }
        }
        #endregion

    }
}
