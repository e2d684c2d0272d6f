/*
 * Shows a vertically scrolling list of RecentMessage rows, each with an avatar, a time, a title, a
 * remark and an unread badge, and lets the user hover, select and open rows. OnPaint lays the rows
 * out 55 pixels high in content coordinates, shifts them up by the scroll value, and writes each
 * row's rectangle back into the item's Bounds. The mouse handlers add the scroll value to the
 * pointer's Y and test it against those stored Bounds, so hit testing uses the layout from the
 * latest paint. Init swaps in a new list under lockobject, but only when the caller's id matches
 * RunningID. A single click selects a row and a double click raises MessageClickEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using ALVOFEN.Base.Entity;
using ALVOFEN.Main.Properties;
using ALVOFEN.WinControl;

namespace ALVOFEN.Main.Main
{
    /// <summary>
    /// 消息列表 显示
    /// </summary>
    public class UCMessageListNew : UserControl
    {
        /// <summary>
        /// This custom scroll bar holds the scroll offset (Value), which painting and every row hit
        /// test below rely on.
        /// </summary>
        [DescriptionAttribute("滚动条")]
        private ChatListVScroll _chatVScroll;
        [DescriptionAttribute("滚动条宽度")]
        private int _chatVScrollWidth;
        /// <summary>
        /// 消息条展示集合
        /// </summary>
        private List<RecentMessage> _listItem = new List<RecentMessage>();
        /// <summary>
        /// This is the last pointer position. OnMouseMove turns it into content coordinates by
        /// adding the scroll value, while OnMouseDown and OnMouseDoubleClick keep it in client
        /// coordinates for the slider test.
        /// </summary>
        [DescriptionAttribute("点击按钮坐标")]
        private Point _m_ptMousePos;
        /// <summary>
        /// This is the row under the pointer. DrawItem gives it a pale fill, and it is cleared when
        /// the pointer leaves the rows or the control.
        /// </summary>
        [DescriptionAttribute("当前鼠标Menuitem")]
        private RecentMessage _itemmouseon;
        /// <summary>
        /// This is the selected row, drawn with a stronger fill on top of any hover fill.
        /// </summary>
        [DescriptionAttribute("当前选中Menuitem")]
        private RecentMessage _itemSelected;

        /// <summary>
        /// 选中消息
        /// </summary>
        public RecentMessage ItemSelected
        {
            set
            {
                _itemSelected = value;
                // Setting the property repaints; OnMouseDown writes the field directly instead.
                Invalidate();
            }
            get { return _itemSelected; }
        }
        /// <summary>
        /// 共享资源
        /// </summary>
        [DescriptionAttribute("共享资源id ")]
        public int RunningID { set; get; }

        /// <summary>
        /// 对象锁
        /// </summary>
        public object lockobject{ get; set; }


        /// <summary>
        /// 消息点击事件
        /// </summary>
        public MessageClickEventHandler MessageClickEvent;
        /// <summary>
        /// 构造函数
        /// </summary>
        public UCMessageListNew()
        {
            InitializeComponent();

            //双缓冲
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.ResizeRedraw = true;

            // The control starts at 400 pixels high, so with 55-pixel rows the scroll bar's width
            // is reserved once there are 8 or more rows (8 × 55 = 440 > 400).
            Size = new System.Drawing.Size(890, 400);
            this.Font = new System.Drawing.Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = Color.Black;
            //滚动条
            _chatVScroll = new ChatListVScroll(this);
            // A partly transparent back colour is accepted only because
            // SupportsTransparentBackColor was enabled above; setting it before that style would
            // throw.
            this.BackColor = Color.FromArgb(50, 255, 255, 255);
        }
        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UCMessageListNew
            // 
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 重绘控件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Init can store a null list, and in that case nothing is painted.
            if (_listItem == null)
                return;

            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;
            // Everything drawn next is shifted up by the scroll value, so rows are laid out in
            // content coordinates starting at y = 0 whatever the scroll position.
            g.TranslateTransform(0, -_chatVScroll.Value);
            _chatVScrollWidth = _chatVScroll.ShouldBeDraw ? _chatVScroll.RealWidth : 0;

            //画列表
            using (SolidBrush brush = new SolidBrush(Color.Red))
            {
                int index = 1;
                int count = _listItem.Count;

                int width = Width;
                // The scroll bar's width is reserved when count × 55 exceeds the control's height;
                // that product leaves out the 1-pixel gaps between rows.
                if (count * 55 > Height)
                {
                    width = width - _chatVScroll.RealWidth;
                }

                Rectangle rectItem = new Rectangle(0, 0, width, 55);
                for (; index < count + 1; index++)
                {
                    // index runs from 1 to count, so index - 1 reaches each list element once.
                    RecentMessage item = _listItem[index - 1];
                    DrawItem(g, item, ref rectItem, brush);
                    // Bounds is saved in content coordinates. The mouse handlers compare it with a
                    // pointer Y that has the scroll value added.
                    item.Bounds = new Rectangle(rectItem.Location, rectItem.Size);
                    // Each row starts one pixel below the previous row's bottom, so with 55-pixel
                    // rows the tops fall at 0, 56, 112 and so on.
                    rectItem.Y = rectItem.Bottom + 1;
                }
                // The transform is reset before the scroll bar is drawn, so the bar stays fixed in
                // client coordinates.
                g.ResetTransform();

                // With 3 rows the loop leaves rectItem at y = 168 with Bottom 223, which gives a
                // virtual height of 223 - 60 = 163.
                _chatVScroll.VirtualHeight = rectItem.Bottom - 60;
                //画滚动条
                if (_chatVScroll.ShouldBeDraw)
                    _chatVScroll.ReDrawScroll(g);
            }
        }

        /// <summary>
        /// 设置子项显示样式
        /// </summary>
        /// <param name="g"></param>
        /// <param name="info"></param>
        /// <param name="rectItem"></param>
        /// <param name="brush"></param>
        protected void DrawItem(Graphics g, RecentMessage info, ref Rectangle rectItem, SolidBrush brush)
        {
            // A row that is both hovered and selected gets both fills, with the selection fill
            // drawn on top.
            if (info == _itemmouseon)
            {
                g.FillRectangle(new SolidBrush(Color.FromArgb(150, 252, 240, 193)), rectItem);
            }
            if (info == _itemSelected)
            {
                g.FillRectangle(new SolidBrush(Color.FromArgb(200, 252, 236, 172)), rectItem);
            }
            //绘制图片
            if (info.DisplayImage != null)
            {
                g.DrawImage(info.DisplayImage, new Rectangle(rectItem.X + 5, rectItem.Y + 8, 40, 40));
            }
            else
            {
                g.DrawImage(Resources.message_welcome_default, new Rectangle(rectItem.X + 5, rectItem.Y + 8, 40, 40));
            }

            //画文字
            if (info != null)
            {
                //时间
                string strTime = DateTime.Today.Date == info.CreateDate.Date
                    ? info.CreateDate.ToString("HH:mm")
                    : info.CreateDate.ToString("MM-dd");
                // Messages created today show hours and minutes, older ones show month and day.
                // The time is placed 45 pixels from the control's own right edge, not the row's.
                g.DrawString(strTime, Font, new SolidBrush(Color.FromArgb(128, 128, 128)), new Rectangle(Width - 45, rectItem.Y + 20, 50, 55));

                // Title and remark both start at x = 51, just right of the 40-pixel avatar at x 5
                // to 45, and each is clipped to a 17-pixel-high box Width - 105 wide.
                if (!string.IsNullOrEmpty(info.Title))
                    g.DrawString(info.Title, Font, new SolidBrush(Color.FromArgb(68, 68, 68)), new Rectangle(51, rectItem.Y + 13, Width - 105, 17));

                if (!string.IsNullOrEmpty(info.Remark))
                    g.DrawString(info.Remark, Font, new SolidBrush(Color.FromArgb(128, 128, 128)), new Rectangle(51, rectItem.Y + 30, Width - 105, 17));
            }

            // The badge is drawn at x + 40, y + 5, which overlaps the avatar's top right corner.
            if (info.Status == 1)//未读
            {
                g.DrawImage(Resources.message_yuan, new Point(rectItem.X + 40, rectItem.Y + 5));
            }
            //画分隔
            g.DrawLine(new Pen(new SolidBrush(Color.FromArgb(180, 200, 200, 200)), 0.5F)
                                , new Point(0, rectItem.Y + 56)
                                , new Point(rectItem.Width, rectItem.Y + 56));
        }

        /// <summary>
        /// 鼠标移动事件，
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (_listItem == null)
                return;
            _m_ptMousePos = e.Location;

            #region 处理滚动条
            // While the slider is being dragged, every move goes to the scroll bar and row hover
            // is skipped; the drag ends in OnMouseUp.
            if (_chatVScroll.IsMouseDown)
            {
                _chatVScroll.MoveSliderFromLocation(e.Y);
                return;
            }
            //鼠标位于滚动条上时设置滚动条的悬停状态
            if (_chatVScroll.ShouldBeDraw)
            {
                // The scroll bar's Bounds are tested with the raw client position, before the
                // scroll value is added below.
                if (_chatVScroll.Bounds.Contains(_m_ptMousePos))
                {
                    _chatVScroll.IsMouseOnSlider = true;
                    _chatVScroll.IsMouseOnUp = true;
                    _chatVScroll.IsMouseOnDown = true;

                    //如果鼠标位于滚动条上，不检查是否位于项上
                    return;
                }
                else
                    _chatVScroll.ClearAllMouseOn();
            }
            #endregion

            // From here on the point is in content coordinates, matching the Bounds stored by
            // OnPaint. For example, with Value 112 a pointer at y = 10 tests as y = 122, which
            // falls in the third row (112 to 166).
            _m_ptMousePos.Y += _chatVScroll.Value;

            int index = 0;
            int count = _listItem.Count;
            int findIndex = 0;
            for (; index < count; index++)
            {
                RecentMessage item = _listItem[index];

                if (item.Bounds.Contains(_m_ptMousePos))
                {
                    _itemmouseon = item;
                    Cursor = Cursors.Hand;

                    // findIndex only records whether any row matched; if none did, the block below
                    // clears the hover state.
                    findIndex++;
                }
                // Every row is invalidated on each move, and subtracting the scroll value converts
                // its Bounds back to client coordinates.
                Invalidate(new Rectangle(item.Bounds.X, item.Bounds.Y - _chatVScroll.Value, item.Bounds.Width, item.Bounds.Height));
            }
            if (findIndex <= 0)
            {
                Cursor = Cursors.Default;
                _itemmouseon = null;
                Invalidate();
            }
        }

        /// <summary>
        /// 鼠标滚动
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Each wheel notch moves a fixed 50 pixels whatever the size of Delta; a positive
            // Delta scrolls toward the top.
            if (e.Delta > 0)
                _chatVScroll.Value = _chatVScroll.Value - 50;
            if (e.Delta < 0)
                _chatVScroll.Value = _chatVScroll.Value + 50;
            base.OnMouseWheel(e);
        }

        /// <summary>
        /// 鼠标抬起
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releasing the left button ends a slider drag that OnMouseDown started.
                _chatVScroll.IsMouseDown = false;
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// 鼠标按下
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            _m_ptMousePos = e.Location;

            // ssp is the click point in content coordinates, used to compare against row Bounds.
            Point ssp = new Point(e.X, e.Y + _chatVScroll.Value);

            #region 处理滚动条
            // The slider test uses client coordinates. A left press on the slider starts a drag
            // and records the press Y in MouseDownY.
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
            #endregion

            // A null list is treated as empty. The selection goes straight to the field, and its
            // fill appears at the next repaint, such as those OnMouseMove triggers.
            for (int i = 0, ic = _listItem == null ? 0 : _listItem.Count; i < ic; i++)
            {
                RecentMessage msgInfo = _listItem[i];
                //点击处理
                if (msgInfo.Bounds.Contains(ssp))
                {
                    _itemSelected = msgInfo;

                }
            }

        }

        /// <summary>
        /// 鼠标离开
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _itemmouseon = null;
            Invalidate();
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        public void Init(List<RecentMessage> datasource, int runningid)
        {
            // lockobject must be assigned before Init is called, because locking on null throws
            // ArgumentNullException. A call whose runningid differs from RunningID is ignored, so
            // only data carrying the current id replaces the list.
            lock (lockobject)
            {
                if (runningid != RunningID)
                    return;

                // The list is stored by reference, not copied, and a null list makes OnPaint draw
                // nothing.
                _listItem = datasource;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 鼠标双击
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);

            _m_ptMousePos = e.Location;

            // This uses the same coordinate split as OnMouseDown: the slider is tested in client
            // coordinates and the rows in content coordinates.
            Point ssp = new Point(e.X, e.Y + _chatVScroll.Value);

            #region 处理滚动条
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
            #endregion

            for (int i = 0, ic = _listItem == null ? 0 : _listItem.Count; i < ic; i++)
            {
                RecentMessage msgInfo = _listItem[i];
                //点击处理
                if (msgInfo.Bounds.Contains(ssp))
                {
                    // A double click raises MessageClickEvent for each row whose Bounds contain
                    // the point, while single clicks only select.
                    if (MessageClickEvent != null)
                        MessageClickEvent(msgInfo);
                }
            }
        }

        /// <summary>
        /// 处理消息点击 RecentMessage
        /// </summary>
        /// <param name="msg"></param>
        public delegate void MessageClickEventHandler(RecentMessage msg);
    }
}
