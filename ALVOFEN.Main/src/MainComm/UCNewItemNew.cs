/*
 * Shows a list of RecentMessage rows, each 45 pixels high with no scrolling, holding an avatar, a
 * title, a remark and a 25-pixel ignore button at its right edge. OnPaint stores each row's
 * rectangle in Bounds and DrawItem stores the button's rectangle in Btnbounds. OnMouseMove and
 * OnMouseDown test the pointer against those rectangles, so they follow the latest paint's layout.
 * Hovering highlights the row and swaps the button image when over the button. Pressing the button
 * raises MessageIgnoreEvent, pressing elsewhere on the row raises MessageClickEvent, and Init
 * replaces the list and repaints.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ALVOFEN.Base.Entity;
using ALVOFEN.Main.Properties;
using ALVOFEN.WinControl;

namespace ALVOFEN.Main.MainComm
{
    /// <summary>
    /// 消息列表 显示
    /// </summary>
    public class UCNewItemNew : UserControl
    {
        /// <summary>
        /// 消息条展示集合
        /// </summary>
        private List<RecentMessage> _listItem = new List<RecentMessage>();
        /// <summary>
        /// color
        /// </summary>
        private Color _titleFontColor = Color.FromArgb(10, 10, 10);
        private Color _remarkFontColor = Color.FromArgb(68, 68, 68);
        /// <summary>
        /// This colour fills the row under the pointer.
        /// </summary>
        private Color _seletedColor = Color.FromArgb(198, 223, 241);
        /// <summary>
        /// Button image state: Hover while the pointer is over the button of _itembtnDel, otherwise
        /// None.
        /// </summary>
        [DescriptionAttribute("鼠标经过item删除按钮")]
        private MouseActionType _mousebtnDel;
        [DescriptionAttribute("点击按钮坐标")]
        private Point _m_ptMousePos;
        [DescriptionAttribute("当前鼠标Menuitem")]
        private RecentMessage _itemmouseon;
        /// <summary>
        /// This is the row whose button was last hovered, and only this row draws the image chosen
        /// from _mousebtnDel.
        /// </summary>
        [DescriptionAttribute("当前删除按钮item")]
        private RecentMessage _itembtnDel;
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
                Invalidate();
            }
            get { return _itemSelected; }
        }

        /// <summary>
        /// 消息点击事件
        /// </summary>
        public MessageClickEventHandler MessageClickEvent;
        /// <summary>
        /// 消息点击事件忽略
        /// </summary>
        public MessageIgnoreEventHandler MessageIgnoreEvent;
        /// <summary>
        /// 鼠标状态
        /// </summary>
        private enum MouseActionType
        {
            None,
            Hover,
            Seleted
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public UCNewItemNew()
        {
            InitializeComponent();

            //双缓冲
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.ResizeRedraw = true;

            this.Font = new System.Drawing.Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = Color.Black;
        }
        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.ResumeLayout(false);

        }
        /// <summary>
        /// 重绘控件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_listItem == null)
                return;
            if (_listItem == null)
                return;
            Graphics g = e.Graphics;
            //画列表
            int width = Width;
            // Rows are 45 pixels high and each starts one pixel after the previous bottom, so tops
            // fall at 0, 46, 92; the separator line fills that 1-pixel gap.
            Rectangle rectItem = new Rectangle(0, 0, width, 45);
            using (SolidBrush brush = new SolidBrush(Color.Red))
            {
                for (int index = 1, count = _listItem.Count; index < count + 1; index++)
                {
                    RecentMessage item = _listItem[index - 1];
                    DrawItem(g, item, ref rectItem, brush);
                    // Bounds is in client coordinates because no scroll offset applies in this
                    // control.
                    item.Bounds = new Rectangle(rectItem.Location, rectItem.Size);
                    rectItem.Y = rectItem.Bottom + 1;
                }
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
            // Only the hovered row gets a background fill here.
            if (info == _itemmouseon)
            {
                //背景色
                g.FillRectangle(new SolidBrush(_seletedColor), rectItem);
            }
            //绘制图片
            if (info.DisplayImage != null)
            {
                g.DrawImage(info.DisplayImage, new Rectangle(rectItem.X + 5, rectItem.Y + 5, 35, 35));
            }
            else
            {
                g.DrawImage(Resources.message_welcome_default, new Rectangle(rectItem.X + 5, rectItem.Y + 5, 35, 35));
            }

            //画文字
            if (info != null)
            {
                // Text starts at x = 45, right of the 35-pixel avatar at x 5 to 40. The remark box
                // ends at Width - 25, the button's left edge, and the title box stops 35 pixels
                // earlier.
                if (!string.IsNullOrEmpty(info.Title))
                    g.DrawString(info.Title, Font, new SolidBrush(_titleFontColor), new Rectangle(45, rectItem.Y + 8, Width - 105, 17));
                if (!string.IsNullOrEmpty(info.Remark))
                    g.DrawString(info.Remark, Font, new SolidBrush(_remarkFontColor), new Rectangle(45, rectItem.Y + 25, Width - 70, 17));
            }

            //右边按钮
            if (info != null)
            {
                var img = Resources.btnInorge_NormlBack;
                // Hover picks the mouse-over image; None keeps the normal one.
                if (MouseActionType.None == _mousebtnDel)
                {
                    img = Resources.btnInorge_NormlBack;
                }
                else if (MouseActionType.Hover == _mousebtnDel)
                {
                    img = Resources.btnInorge_MouseBack;
                }

                // The chosen image applies only to _itembtnDel; every other row shows the normal
                // image.
                if (info == _itembtnDel)
                    g.DrawImage(img, new Rectangle(rectItem.Width - 25, rectItem.Y, 25, 45));
                else
                    g.DrawImage(Resources.btnInorge_NormlBack, new Rectangle(rectItem.Width - 25, rectItem.Y, 25, 45));

                // Btnbounds is refreshed on every paint. On a 300-pixel-wide control the button
                // spans x 275 to 300 over the row's full 45-pixel height.
                info.Btnbounds = new Rectangle(rectItem.Width - 25, rectItem.Y, 25, 45);
            }
            //画分隔
            g.DrawLine(new Pen(Color.FromArgb(235, 235, 235))
                                , new Point(0, rectItem.Y + 45)
                                , new Point(rectItem.Width, rectItem.Y + 45));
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

                    findIndex++;
                    // Each matching row first resets the button state, then sets Hover only if the
                    // pointer is on its button. _itembtnDel keeps the last hovered row, but with
                    // the state at None it draws the normal image.
                    _mousebtnDel = MouseActionType.None;

                    if (item.Btnbounds.Contains(_m_ptMousePos))
                    {
                        _itembtnDel = item;
                        _mousebtnDel = MouseActionType.Hover;
                    }
                }
                // Every row is repainted on each move, so both the old and the new highlight
                // refresh.
                Invalidate(new Rectangle(item.Bounds.X, item.Bounds.Y, item.Bounds.Width, item.Bounds.Height));
            }
            // When the pointer is over no row, the hover row, the button row and the button state
            // are all cleared, and the whole control repaints.
            if (findIndex <= 0)
            {
                Cursor = Cursors.Default;
                _itemmouseon = null;
                _itembtnDel = null;
                _mousebtnDel = MouseActionType.None;
                Invalidate();
            }
        }

        /// <summary>
        /// 鼠标按下
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            _m_ptMousePos = e.Location;

            for (int i = 0, ic = _listItem.Count; i < ic; i++)
            {
                RecentMessage msgInfo = _listItem[i];
                //点击处理
                if (msgInfo.Bounds.Contains(_m_ptMousePos))
                {
                    // The button lies inside the row, so it is tested first; a press on it raises
                    // only the ignore event, not the click event.
                    if (msgInfo.Btnbounds.Contains(_m_ptMousePos))//右边点击
                    {
                        if (MessageIgnoreEvent != null)
                            MessageIgnoreEvent(msgInfo);
                    }
                    else
                    {
                        if (MessageClickEvent != null)
                            MessageClickEvent(msgInfo);
                    }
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
            _mousebtnDel = MouseActionType.None;
            // Leaving the control clears the hover and button state, so no row stays highlighted.
            _itembtnDel = null;
            Invalidate();
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        [DescriptionAttribute("初始化数据")]
        public void Init(List<RecentMessage> listItem)
        {
            // The list is stored by reference, and a null list makes OnPaint draw nothing.
            _listItem = listItem;
            this.Invalidate();
        }

        /// <summary>
        /// 处理消息点击 RecentMessage
        /// </summary>
        /// <param name="msg"></param>
        [DescriptionAttribute("消息点击")]
        public delegate void MessageClickEventHandler(RecentMessage msg);

        /// <summary>
        /// 处理消息忽略 RecentMessage
        /// </summary>
        /// <param name="msg"></param>
        [DescriptionAttribute("忽略消息")]
        public delegate void MessageIgnoreEventHandler(RecentMessage msg);
    }
}
