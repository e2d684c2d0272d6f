/*
 * Draws a horizontal strip of tabs from a list of BingData items, each tab 105 by 25 pixels and
 * placed left to right, with a cross-shaped close area in its right 25 pixels when IsNeedClose is
 * set. OnPaint assigns each item's Bounds and CloseBounds before drawing it. The mouse handlers
 * hit-test against those stored rectangles, so clicks rely on an earlier paint. Hover, selection
 * and the item list are fields shared by painting and mouse handling, and each state has its own
 * colors. A press on a close area raises MessageCloseEvent, a press elsewhere on a tab selects it
 * and raises MessageClickEvent, and moving onto a new tab shows a tooltip with its group and text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ALVOFEN.Base;

namespace ALVOFEN.Main.MainEx
{
    public class UCTopPageMenuHistory : UserControlBase
    {
        private ToolTip toolTip;

        public UCTopPageMenuHistory()
        {
            InitializeComponent();

            //设置双缓冲
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            //设置由用户进行绘图
            SetStyle(ControlStyles.UserPaint, true);
            //支持透明背景色
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // With StandardDoubleClick off, the control raises no double-click events, and each
            // press is handled by OnMouseDown.
            SetStyle(ControlStyles.StandardDoubleClick, false);
            // Selectable lets the Focus call in OnMouseDown give this control focus.
            SetStyle(ControlStyles.Selectable, true);

            // Applies the style bits set above to the window.
            UpdateStyles();
            Size = new Size(400, 25);
            Font = new Font("宋体", 9, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
        }

        #region 属性

        /// <summary>
        /// 数据源
        /// </summary>
        [Description("数据源")]
        public List<BingData> ListItem
        {
            get { return _listItem; }
            // Setting the list repaints but, unlike Init, leaves the selection unchanged.
            set
            {
                _listItem = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 当前鼠标Menu
        /// </summary>
        public BingData ItemMouseon
        {
            get { return _itemmouseon; }
            set
            {
                _itemmouseon = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 当前选中Menu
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

        #endregion
        #region 变量 

        /// <summary>
        /// 点击事件
        /// </summary>
        [Description("点击事件")]
        public MessageClickEventHandler MessageClickEvent;

        /// <summary>
        /// 关闭事件
        /// </summary>
        [Description("关闭事件")]
        public MessageCloseEventHandler MessageCloseEvent;

        /// <summary>
        /// 点击按钮坐标
        /// </summary>
        [Description("点击按钮坐标")]
        private Point _m_ptMousePos = new Point();

        /// <summary>
        /// 数据源
        /// </summary>
        private List<BingData> _listItem = new List<BingData>();
        /// <summary>
        /// 当前鼠标Menuitem 
        /// </summary>
        [Description("当前鼠标Menuitem")]
        private BingData _itemmouseon;

        /// <summary>
        /// 当前选中Menuitem 
        /// </summary>
        [Description("当前选中Menuitem")]
        private BingData _itemSelected;

        /// <summary>
        /// 数据源锁
        /// </summary>
        [Description("数据源锁")]
        private object _lockobject = new object();

        #endregion
        #region 方法
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Swaps in the list under _lockobject and selects its first item. An empty list keeps the
        /// previous selection, and a null list is not accepted, since its Count is read at once.
        /// </summary>
        public void Init(List<BingData> datasource)
        {
            lock (_lockobject)
            {
                _listItem = datasource;
                if (_listItem.Count > 0)
                {
                    _itemSelected = _listItem[0];
                }
                Invalidate();
            }
        }

        #endregion
        #region 绘图
        #region 重绘方法 
        /// <summary>
        /// Lays out tabs left to right: tab i starts at X = 105 * i, so the third tab spans 210 to
        /// 315 and its close area spans 290 to 315.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_listItem == null)
            {
                return;
            }
            Graphics g = e.Graphics;
            // High-quality smoothing and pixel offset apply to the fills and the close-area
            // crosses drawn below.
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;
            using (SolidBrush brush = new SolidBrush(Color.Red))
            {
                int index = 1;
                int count = _listItem.Count;
                Rectangle rectItem = new Rectangle(0, 0, 105, 25);
                for (; index < count + 1; index++)
                {
                    BingData info = _listItem[index - 1];
                    info.Bounds = new Rectangle(rectItem.Location, rectItem.Size);
                    // Computed for every tab, even when IsNeedClose is false; OnMouseDown tests it
                    // only when IsNeedClose is set.
                    info.CloseBounds = new Rectangle(rectItem.Location.X + 80, rectItem.Location.Y, 25,
                                                     rectItem.Size.Height);
                    DrawItem(g, info, rectItem, brush);
                    // Advances to the right edge of the tab just laid out, leaving no gap between
                    // tabs.
                    rectItem.X = rectItem.Right;
                }
            }
        }

        /// <summary>
        /// Fills the tab with the selected, hover or normal colors, with selected taking priority
        /// over hover, and bolds the selected tab's text. Text is centered on one line and trimmed
        /// by character. The text rectangle loses 25 pixels on the right when a close area is
        /// drawn, which leaves 105 - 25 = 80 pixels of text width.
        /// </summary>
        protected void DrawItem(Graphics g, BingData info, Rectangle rectItem, SolidBrush brush)
        {
            int right = info.IsNeedClose ? 25 : 0;
            if (info == _itemSelected)
            {
                using (SolidBrush back = new SolidBrush(Color.FromArgb(135, 184, 240)))
                using (Font bold = new Font(Font, FontStyle.Bold))
                using (SolidBrush fore = new SolidBrush(Color.FromArgb(250, 250, 250)))
                using (StringFormat format = new StringFormat
                             {
                                 LineAlignment = StringAlignment.Center,
                                 Alignment = StringAlignment.Center,
                                 Trimming = StringTrimming.Character,
                                 FormatFlags = StringFormatFlags.NoWrap
                             })
                {
                    g.FillRectangle(back, rectItem);
                    g.DrawString(info.Text, bold, fore,
                                 new Rectangle(rectItem.X, 0, rectItem.Width - right, rectItem.Height), format);
                }
            }
            else if (info == _itemmouseon)
            {
                using (SolidBrush back = new SolidBrush(Color.FromArgb(150, 135, 184, 240)))
                using (SolidBrush fore = new SolidBrush(Color.FromArgb(250, 250, 250)))
                using (StringFormat format = new StringFormat
                             {
                                 LineAlignment = StringAlignment.Center,
                                 Alignment = StringAlignment.Center,
                                 Trimming = StringTrimming.Character,
                                 FormatFlags = StringFormatFlags.NoWrap
                             })
                {
                    g.FillRectangle(back, rectItem);
                    g.DrawString(info.Text, Font, fore,
                                 new Rectangle(rectItem.X, 0, rectItem.Width - right, rectItem.Height), format);
                }
            }
            else
            {
                using (SolidBrush back = new SolidBrush(Color.FromArgb(208, 208, 208)))
                using (SolidBrush fore = new SolidBrush(Color.FromArgb(108, 108, 108)))
                using (StringFormat format = new StringFormat
                             {
                                 LineAlignment = StringAlignment.Center,
                                 Alignment = StringAlignment.Center,
                                 Trimming = StringTrimming.Character,
                                 FormatFlags = StringFormatFlags.NoWrap
                             })
                {
                    g.FillRectangle(back, rectItem);
                    g.DrawString(info.Text, Font, fore,
                                 new Rectangle(rectItem.X, 0, rectItem.Width - right, rectItem.Height), format);
                }
            }
            if (info.IsNeedClose)
            {
                DrawItemColse(g, info, info.CloseBounds);
            }
        }

        /// <summary>
        /// Fills the close area and draws a cross inset 8 pixels from each side; in a 25 by 25 area
        /// the strokes run from offset 8 to offset 17. Colors follow the same selected, hover,
        /// normal priority as DrawItem.
        /// </summary>
        protected void DrawItemColse(Graphics g, BingData info, Rectangle colserect)
        {
            Color crossColor = Color.White;
            Color closeBackColor = Color.White;
            int inset = 8;
            if (info == _itemSelected)
            {
                crossColor = Color.FromArgb(250, 250, 250);
                closeBackColor = Color.FromArgb(85, 152, 229);
            }
            else if (info == _itemmouseon)
            {
                crossColor = Color.FromArgb(17, 17, 17);
                closeBackColor = Color.FromArgb(150, 85, 152, 229);
            }
            else
            {
                crossColor = Color.FromArgb(108, 108, 108);
                closeBackColor = Color.FromArgb(208, 208, 208);
            }
            using (SolidBrush back = new SolidBrush(closeBackColor))
            using (Pen pen = new Pen(crossColor))
            {
                g.FillRectangle(back, colserect);
                g.DrawLine(pen, new Point(colserect.X + inset, colserect.Y + inset),
                           new Point(colserect.X + colserect.Width - inset, colserect.Y + colserect.Height - inset));
                g.DrawLine(pen, new Point(colserect.X + colserect.Width - inset, colserect.Y + inset),
                           new Point(colserect.X + inset, colserect.Y + colserect.Height - inset));
            }
        }
        #endregion
        #region 鼠标事件
        /// <summary>
        /// Compares each tab with the tab that was hovered when this move began. That tab keeps its
        /// hover while the pointer stays inside it and loses it otherwise, and any other tab under
        /// the pointer becomes the hovered one.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_listItem == null)
            {
                return;
            }
            _m_ptMousePos = e.Location;
            int index = 0;
            int hoverCount = 0;
            BingData item = _itemmouseon;
            for (; index < _listItem.Count; index++)
            {
                BingData info = _listItem[index];
                if (info == item)
                {
                    if (info.Bounds.Contains(_m_ptMousePos))
                    {
                        hoverCount++;
                    }
                    else
                    {
                        _itemmouseon = null;
                        // Only the tab that lost hover is repainted here.
                        Invalidate(info.Bounds);
                    }
                }
                else
                {
                    if (info.Bounds.Contains(_m_ptMousePos))
                    {
                        Cursor = Cursors.Hand;
                        _itemmouseon = info;
                        hoverCount++;
                        Invalidate(info.Bounds);
                        // The tooltip appears only when the pointer enters a tab that was not
                        // already hovered, placed at the tab's right edge 5 pixels below its
                        // bottom; GroupText, when set, is prefixed with a hyphen separator.
                        if (String.IsNullOrEmpty(_itemmouseon.GroupText))
                            ShowToolTip(_itemmouseon.Text, new Point(_itemmouseon.Bounds.X + _itemmouseon.Bounds.Width, _itemmouseon.Bounds.Bottom + 5));
                        else
                            ShowToolTip(_itemmouseon.GroupText + "-" + _itemmouseon.Text, new Point(_itemmouseon.Bounds.X + _itemmouseon.Bounds.Width, _itemmouseon.Bounds.Bottom + 5));
                    }
                }
            }
            // When the pointer is outside every tab, the cursor is reset and hover is cleared with
            // a full repaint.
            if (hoverCount <= 0)
            {
                Cursor = Cursors.Default;
                _itemmouseon = null;
                Invalidate();
            }
        }

        /// <summary>
        /// Wheel, button release and double-click add nothing to the base behavior.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

        }

        /// <summary>
        /// Hit-tests the press point against the tab Bounds stored by OnPaint, in plain control
        /// coordinates with no scroll offset.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            _m_ptMousePos = e.Location;
            Point point = new Point(e.X, e.Y);
            if (_listItem == null)
            {
                return;
            }
            for (int index = 0, count = _listItem.Count; index < count; index++)
            {
                BingData info = _listItem[index];
                if (info.Bounds.Contains(point))
                {
                    // A press inside the close area of a closable tab raises MessageCloseEvent and
                    // returns, so the tab is not selected and MessageClickEvent is not raised.
                    if (info.IsNeedClose && info.CloseBounds.Contains(point))
                    {
                        if (MessageCloseEvent != null)
                            MessageCloseEvent(info);
                        return;
                    }
                    // Any other press on a tab selects it, repaints, and raises MessageClickEvent
                    // with it.
                    _itemSelected = info;
                    Invalidate();
                    if (MessageClickEvent != null)
                        MessageClickEvent(info);
                }
            }
        }

        /// <summary>
        /// Clears hover and hides the tooltip, which exists only once ShowToolTip has run.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _itemmouseon = null;
            Invalidate();
            if (toolTip != null)
            {
                toolTip.Hide(this);
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);

        }
        #endregion
        #endregion

        #region 内部类

        /// <summary>
        /// Data for one tab. GroupText and Text form the label and the tooltip, while Bounds and
        /// CloseBounds are overwritten by OnPaint on each paint.
        /// </summary>
        [Serializable]
        public class BingData
        {
            /// <summary>
            /// 父名称
            /// </summary>
            public string GroupText { get; set; }

            public string Text { get; set; }

            public object Data { get; set; }

            public object Contorl { get; set; }
            public bool IsNeedClose
            {
                get;
                set;
            }

            public Rectangle Bounds { get; set; }

            public Rectangle CloseBounds { get; set; }

            /// <summary>
            /// New items default to empty texts, zero rectangles and the close area enabled.
            /// </summary>
            public BingData()
            {
                GroupText = string.Empty;
                Text = string.Empty;
                Data = null;
                IsNeedClose = true;
                Bounds = new Rectangle(0, 0, 0, 0);
                CloseBounds = new Rectangle(0, 0, 0, 0);
            }
        }

        #endregion
        #region 委托定义

        /// <summary>
        /// MessageClickEvent and MessageCloseEvent receive the tab that was pressed.
        /// </summary>
        public delegate void MessageClickEventHandler(BingData msg);
        public delegate void MessageCloseEventHandler(BingData msg);
        #endregion
        /// <summary>
        /// Shows strmsg for 3000 milliseconds at p, relative to this control, and creates the
        /// ToolTip on first use. When called off the UI thread, it runs the same steps through
        /// Invoke.
        /// </summary>
        private void ShowToolTip(string strmsg,Point p)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    if (toolTip == null)
                    {
                        toolTip = new System.Windows.Forms.ToolTip();
                    }
                    toolTip.Show(strmsg + " ", this, p, 3000);
                }));
            }
            else
            {
                if (toolTip == null)
                {
                    toolTip = new System.Windows.Forms.ToolTip();
                }
                toolTip.Show(strmsg + " ", this, p, 3000);
            }

        }
    }
}
