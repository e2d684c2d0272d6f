/*
 * Draws a vertically scrolling list of RecentMessage rows entirely in OnPaint, each row showing an
 * avatar image, a time or date label, a title, a remark and an optional status badge. OnPaint lays
 * out the rows and stores each row's Bounds in scrolled content coordinates. The mouse handlers
 * hit-test against those stored Bounds, so hover and clicks work only after a paint has laid the
 * rows out. Hover, selection and the row list are fields shared by painting and mouse handling,
 * while the ChatListVScroll instance holds the scroll offset and the drag state. Init replaces the
 * list only when its run id matches RunningID, and a double-click on a row raises
 * MessageClickEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ALVOFEN.Base;
using ALVOFEN.WinControl;
using ALVOFEN.Base.Entity;
using ALVOFEN.Main.Main;
using ALVOFEN.Main.Properties;

namespace ALVOFEN.Main.Main360
{
    public class UCMessageList : UserControl
    {
        public UCMessageList()
        {
            InitializeComponent();

            // Double-buffered user painting with a full repaint on resize keeps the custom-drawn
            // rows from flickering.
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
          
            ResizeRedraw = true;
            Size = new Size(890, 400);

            Font = new Font("宋体", 9, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            ForeColor = Color.Black;
            _chatVScroll = new ChatListVScroll(this);
            // A translucent BackColor (alpha 50) is accepted by WinForms only because
            // SupportsTransparentBackColor was enabled above.
            BackColor = Color.FromArgb(50, 255, 255, 255);
        }

        #region 变量

        /// <summary>
        /// Raised from OnMouseDoubleClick with the row under the pointer; while it is null,
        /// double-clicks on rows do nothing.
        /// </summary>
        public MessageClickEventHandler MessageClickEvent;
        /// <summary>
        /// 滚动条
        /// </summary>
        [Description("滚动条")]
        private ChatListVScroll _chatVScroll;

        /// <summary>
        /// 滚动条宽度
        /// </summary>
        [Description("滚动条宽度")]
        private int _chatVScrollWidth;

        /// <summary>
        /// 点击按钮坐标
        /// </summary>
        [Description("点击按钮坐标")]
        private Point _m_ptMousePos = new Point();

        /// <summary>
        /// 数据源
        /// </summary>
        private List<RecentMessage> _listItem = new List<RecentMessage>();

        /// <summary>
        /// 当前鼠标Menuitem 
        /// </summary>
        [Description("当前鼠标Menuitem")]
        private RecentMessage _itemmouseon;

        /// <summary>
        /// 当前选中Menuitem 
        /// </summary>
        [Description("当前选中Menuitem")]
        private RecentMessage _itemSelected;

        /// <summary>
        /// Init compares its runningid argument with this value and drops any list that carries a
        /// different id.
        /// </summary>
        [Description("共享资源id ")]
        public int RunningID { get; set; }

        /// <summary>
        /// Guards the list swap in Init.
        /// </summary>
        private object lockobject = new object();
        #endregion
        #region 属性 

        public RecentMessage ItemSelected
        {
            get { return _itemSelected; }
            set
            {
                _itemSelected = value;
                Invalidate();
            }
        }
        #endregion
        #region 方法
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Replaces the data source and repaints, but only when runningid equals RunningID; with
        /// RunningID 3, Init(list, 2) returns and the old list stays on screen. The list is kept by
        /// reference, so later changes to it show up on the next paint.
        /// </summary>
        public void Init(List<RecentMessage> datasource,int runningid)
        {
            lock (lockobject)
            {
                if (runningid != this.RunningID) return;
                this._listItem = datasource;
                Invalidate();
            }
        }
        #endregion

        #region 绘图
        #region 重绘方法 

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_listItem == null)
            {
                return;
            }

            Graphics g = e.Graphics;
            // Shifts drawing up by the scroll offset, so rows are laid out in content coordinates
            // that start at 0.
            g.TranslateTransform(0, -_chatVScroll.Value);
            _chatVScrollWidth = _chatVScroll.ShouldBeDraw ? _chatVScroll.RealWidth : 0;
            using (SolidBrush brush = new SolidBrush(Color.Red))
            {
                int index = 1;
                int count = _listItem.Count;
                int width = Width;
                // Rows are 41 pixels apart, but the scroll bar width is reserved once the count
                // times 55 exceeds the height: with Height 400, 8 rows (440) narrow the rows and 7
                // rows (385) do not.
                if (count * 55 > Height)
                {
                    width -= _chatVScroll.RealWidth;
                }
                Rectangle rectItem = new Rectangle(0, 0, width, 40);
                for (; index < count + 1; index++)
                {
                    RecentMessage info = _listItem[index - 1];
                    DrawItem(g, info, ref rectItem, brush);
                    // Bounds is recorded in content coordinates, before the scroll offset is
                    // applied, and the mouse handlers hit-test against it.
                    info.Bounds = new Rectangle(rectItem.Location, rectItem.Size);
                    // Each row is 40 high with a 1-pixel gap, so rows start at Y 0, 41, 82 and so
                    // on.
                    rectItem.Y = rectItem.Bottom + 1;
                }
                // The scroll bar is drawn after the transform is reset, so it stays fixed while
                // the rows scroll.
                g.ResetTransform();
                // After the loop rectItem is the slot after the last row: with 3 rows its Y is
                // 123, its Bottom 163, and VirtualHeight becomes 118.
                _chatVScroll.VirtualHeight = rectItem.Bottom - 45;
                if (_chatVScroll.ShouldBeDraw)
                {
                    _chatVScroll.ReDrawScroll(g);
                }
            }
        }

        /// <summary>
        /// Paints one row in rectItem. The hover fill is drawn first, so a row that is both hovered
        /// and selected ends up with the selected fill on top. The avatar falls back to the
        /// message_welcome_default resource when the row has no DisplayImage.
        /// </summary>
        protected void DrawItem(Graphics g, RecentMessage info, ref Rectangle rectItem, SolidBrush brush)
        {
            if (info == _itemmouseon)
            {
                g.FillRectangle(new SolidBrush(Color.FromArgb(150, 252, 240, 193)), rectItem);
            }

            if (info == _itemSelected)
            {
                g.FillRectangle(new SolidBrush(Color.FromArgb(200, 252, 236, 172)), rectItem);
            }

            if (info.DisplayImage != null)
            {
                g.DrawImage(info.DisplayImage, new Rectangle(rectItem.X + 5, rectItem.Y + 5, 30, 30));
            }
            else
            {
                g.DrawImage(Resources.message_welcome_default, new Rectangle(rectItem.X + 5, rectItem.Y + 5, 30, 30));
            }
            if (info != null)
            {
                // Messages created today show their time as HH:mm, and older ones show their month
                // and day as MM-dd.
                string text = DateTime.Today.Date == info.CreateDate.Date?info.CreateDate.ToString("HH:mm"):info.CreateDate.ToString("MM-dd") ;
                // The label sits in the rightmost 40 pixels of the full control Width, not the
                // width narrowed for the scroll bar.
                g.DrawString(text, Font, new SolidBrush(Color.FromArgb(128, 128, 128)), new Rectangle(Width - 40, rectItem.Y, 40, 40), new StringFormat
                {
                    Alignment = StringAlignment.Center,
                    LineAlignment = StringAlignment.Center,
                });

                // Title and remark are two 15-pixel lines at offsets 5 and 22 from the row top,
                // starting at X 40, just right of the 30-pixel avatar.
                if (!String.IsNullOrEmpty(info.Title))
                    g.DrawString(info.Title, Font, new SolidBrush(Color.FromArgb(68, 68, 68)), new Rectangle(40, rectItem.Y + 5, Width - 105, 15));

                if (!String.IsNullOrEmpty(info.Remark))
                    g.DrawString(info.Remark, Font, new SolidBrush(Color.FromArgb(128, 128,128)), new Rectangle(40, rectItem.Y + 22, Width - 105, 15));
            }
            // A Status of 1 overlays the message_yuan image near the avatar's top-right corner,
            // since the avatar spans X+5 to X+35.
            if (info.Status == 1)
            {
                g.DrawImage(Resources.message_yuan, new Point(rectItem.X + 30, rectItem.Y + 3));
            }
            // A thin separator is drawn 41 pixels below the row top, across the row width.
            g.DrawLine(new Pen(new SolidBrush(Color.FromArgb(180, 200, 200, 200)), 0.5F), new Point(0, rectItem.Y + 41), new Point(rectItem.Width, rectItem.Y + 41));
        }
        #endregion
        #region 鼠标事件
        /// <summary>
        /// Tracks hover. While the slider is being dragged it only moves the slider; otherwise it
        /// sets or clears the scroll bar hover flags, then hit-tests every row against the pointer
        /// shifted into content coordinates.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_listItem == null)
            {
                return;
            }
            _m_ptMousePos = e.Location;

            if (_chatVScroll.IsMouseDown)
            {
                _chatVScroll.MoveSliderFromLocation(e.Y);
                return;
            }
            if (_chatVScroll.ShouldBeDraw)
            {
                if (_chatVScroll.Bounds.Contains(_m_ptMousePos))
                {
                    // The slider, up and down hover flags are set together whenever the pointer is
                    // anywhere over the scroll bar, and row hover is left unchanged.
                    _chatVScroll.IsMouseOnSlider = true;
                    _chatVScroll.IsMouseOnUp = true;
                    _chatVScroll.IsMouseOnDown = true;
                    return;
                }
                _chatVScroll.ClearAllMouseOn();
            }
            // Adds the scroll offset so the point matches the content-coordinate Bounds stored by
            // OnPaint.
            _m_ptMousePos.Y += _chatVScroll.Value;
            int index = 0;
            int count = _listItem.Count;
            int hoverCount = 0;
            for (; index < count; index++)
            {
                RecentMessage info = _listItem[index];
                if (info.Bounds.Contains(_m_ptMousePos))
                {
                    _itemmouseon = info;
                    Cursor = Cursors.Hand;
                    hoverCount++;
                }
                // Each row's area is invalidated after its Bounds is converted back to screen
                // coordinates by subtracting the scroll offset.
                Invalidate(new Rectangle(info.Bounds.X, info.Bounds.Y - _chatVScroll.Value, info.Bounds.Width, info.Bounds.Height));
            }
            // When no row is under the pointer, the hover row is cleared and the whole control
            // repaints.
            if (hoverCount <= 0)
            {
                Cursor = Cursors.Default;
                _itemmouseon = null;
                Invalidate();
            }
        }

        /// <summary>
        /// Every wheel notch moves the scroll offset by a fixed 50 pixels, whatever the magnitude
        /// of Delta.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                _chatVScroll.Value -= 50;
            }
            if (e.Delta < 0)
            {
                _chatVScroll.Value += 50;
            }
            base.OnMouseWheel(e);
        }

        /// <summary>
        /// Releasing the left button ends a slider drag started in OnMouseDown.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                _chatVScroll.IsMouseDown = false;
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// A left press on the slider starts a drag and records the press Y for later
        /// MoveSliderFromLocation calls. A press elsewhere makes the row under the pointer the
        /// selected row.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            _m_ptMousePos = e.Location;
            Point point = new Point(e.X, e.Y + _chatVScroll.Value);
            // The slider is tested with the unshifted point because the scroll bar is drawn
            // without the scroll transform.
            if (_chatVScroll.SliderBounds.Contains(_m_ptMousePos))
            {
                if (e.Button == MouseButtons.Left)
                {
                    _chatVScroll.IsMouseDown = true;
                    _chatVScroll.MouseDownY = e.Y;
                }
                base.OnMouseDown(e);
                return;
            }

            for (int index = 0, count = _listItem == null ? 0 : _listItem.Count; index < count; index++)
            {
                RecentMessage info = _listItem[index];
                if (info.Bounds.Contains(point))
                {
                    _itemSelected = info;
                }
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _itemmouseon = null;
            Invalidate();
        }

        /// <summary>
        /// Handles the slider the same way as OnMouseDown. Otherwise it raises MessageClickEvent
        /// for each row whose Bounds contains the pointer in content coordinates.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            _m_ptMousePos = e.Location;
            Point point = new Point(e.X, e.Y + _chatVScroll.Value);
            if (_chatVScroll.SliderBounds.Contains(_m_ptMousePos))
            {
                if (e.Button == MouseButtons.Left)
                {
                    _chatVScroll.IsMouseDown = true;
                    _chatVScroll.MouseDownY = e.Y;
                }
                base.OnMouseDown(e);
                return;
            }

            for (int index = 0, count = _listItem == null ? 0 : _listItem.Count; index < count; index++)
            {
                RecentMessage info = _listItem[index];
                if (info.Bounds.Contains(point))
                {
                    if (MessageClickEvent != null)
                        MessageClickEvent(info);
                }
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Signature of MessageClickEvent, which receives the row that was double-clicked.
        /// </summary>
        public delegate void MessageClickEventHandler(RecentMessage msg);
    }
}
