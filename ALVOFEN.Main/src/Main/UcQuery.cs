/*
 * Draws search results as a scrollable list: group names as gray headings, each followed by its
 * users with avatar and name, plus a placeholder message when there are no groups. InitData stores
 * the groups and flattens every group's users into one list, then asks for a repaint. OnPaint lays
 * out the rows and records each user's SubItemBounds in scroll-independent content coordinates.
 * The mouse handlers add the scroll offset to the pointer and hit-test the flat user list against
 * those bounds, so they only find users after a paint has run. Hovering highlights a row and
 * double-clicking raises SubItemClickEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ALVOFEN.Main.Entity;
using ALVOFEN.Main.Properties;
using ALVOFEN.WinControl;

namespace ALVOFEN.Main.Main
{
    /// <summary>
    /// 右侧查询结果
    /// </summary>
    public class UcQuery : UserControl
    {
        #region DoMain

        //点击事件
        [Description("点击按钮")]
        public SubItemClickHandle SubItemClickEvent;

        /// <summary>
        /// Last pointer position; before the item hit-tests it is shifted by the scroll value into
        /// content coordinates.
        /// </summary>
        [Description("点击按钮坐标")]
        private Point _m_ptMousePos;

        /// <summary>
        /// Scrollbar drawn inside this control; OnPaint sets its VirtualHeight and the mouse
        /// handlers drive its state.
        /// </summary>
        [Description("滚动条")]
        private ChatListVScroll _chatVScroll;

        /// <summary>
        /// Groups to draw, replaced by InitData; when null or empty, OnPaint draws the placeholder
        /// text.
        /// </summary>
        [Description("分组信息")]
        public List<UserQueryEntity> _groupList = new List<UserQueryEntity>();

        /// <summary>
        /// All users of all groups in drawing order, used only for mouse hit-tests; rebuilt by
        /// InitData.
        /// </summary>
        [Description("下级信息")]
        private List<UserQueryEntity> _userList = new List<UserQueryEntity>();

        /// <summary>
        /// User currently under the pointer; null means no row is highlighted.
        /// </summary>
        [Description("当前鼠标Menuitem")]
        private UserQueryEntity _itemmouseon = new UserQueryEntity();

        #endregion DoMain

        #region 构造函数

        public UcQuery()
        {
            InitializeComponent();
            // Double buffering and user painting let the whole list be redrawn on each invalidate
            // without flicker.
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);//禁止擦除背景.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);//使控件支持透明
            ResizeRedraw = true;
            _chatVScroll = new ChatListVScroll(this);

            Font = new Font("宋体", 9f,FontStyle.Regular,GraphicsUnit.Point,134);//134
            ForeColor = System.Drawing.Color.Black;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            ResumeLayout(false);
        }

        #endregion 构造函数

        #region 重写OnPaint事件

        /// <summary>
        /// Layout example: the first heading is at Y 10 and the first row at Y 31. Rows are 34
        /// high, spaced 35 apart. One group with two users puts rows at 31 and 66; the next heading
        /// is at 121 and its first row at 141.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;

            if (_groupList == null || _groupList.Count <= 0)
            {
                var format = new StringFormat { Alignment = StringAlignment.Center };
                g.DrawString("无内部联系人搜索结果...", Font, new SolidBrush(Color.FromArgb(128, 128, 128)),new Rectangle(0, 20, Width, Height), format);
                g.DrawString("无本地搜索结果...", Font, new SolidBrush(Color.FromArgb(128, 128, 128)),new Rectangle(0, 50, Width, Height), format);
                g.DrawString("请到查询面板中重新查询", Font, new SolidBrush(Color.FromArgb(128, 128, 128)),new Rectangle(0, 80, Width, Height), format);
            }
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;
            // Draws content shifted up by the scroll value, so stored row bounds stay in content
            // coordinates.
            g.TranslateTransform(0, -_chatVScroll.Value);
            // When the scrollbar is shown, rows are narrowed by its width so they do not run under
            // it.
            int SubItemPanelWidth = _chatVScroll.ShouldBeDraw ? this.Width - _chatVScroll.RealWidth : this.Width;

            var allteamrect = new Rectangle(12, 10, SubItemPanelWidth, 20);

            var allusersubitemrect = new Rectangle(0, allteamrect.Height + 11, SubItemPanelWidth, 34);

            var subitemrect2 = new Rectangle();
            //未取得模板的默认方式生成View
            using (var brush = new SolidBrush(Color.FromArgb(68, 68, 68)))
            {
                for (int i = 1, l = _groupList.Count; i < l + 1; i++)
                {
                    var entity = _groupList[i - 1];
                    DrawGroupItem(g,entity, ref allteamrect, brush);
                    var udtos = entity.ListUser;
                    for (int j = 1, m = udtos.Count; j < m + 1; j++)
                    {
                        var udto = udtos[j - 1];
                        DrawUserItem(g,udto, ref allusersubitemrect, ref subitemrect2, brush);
                        allusersubitemrect.Y = allusersubitemrect.Bottom + 1;
                    }
                    // The next heading starts 20 below the row slot after the last user, and its
                    // rows start 20 below that heading.
                    allteamrect.Y = allusersubitemrect.Y + 20;
                    allusersubitemrect.Y = allusersubitemrect.Y + allteamrect.Height + 20;
                }

                // Clears the scroll shift so the scrollbar is drawn fixed in the visible area.
                g.ResetTransform();
                //设置虚拟高度，滚动条使用
                _chatVScroll.VirtualHeight = allusersubitemrect.Bottom - 60;
                //判断是否绘制滚动条
                if (_chatVScroll.ShouldBeDraw)
                {
                    _chatVScroll.ReDrawScroll(g);
                }
            }
        }

        /// <summary>
        /// 绘制分组帮助方法
        /// </summary>
        /// <param name="g"></param>
        /// <param name="model"></param>
        /// <param name="rectStringItem"></param>
        /// <param name="brush"></param>
        private void DrawGroupItem(Graphics g, UserQueryEntity model, ref Rectangle rectStringItem, SolidBrush brush)
        {
            if (model == null)
            {
                return;
            }
            var format = new StringFormat();
            // The heading rectangle is only read here; OnPaint moves it down between groups.
            g.DrawString(model.GroupName, Font, new SolidBrush(Color.FromArgb(128, 128, 128)), rectStringItem);
        }

        /// <summary>
        /// 绘制联系人
        /// </summary>
        /// <param name="g"></param>
        /// <param name="model"></param>
        /// <param name="rectSubItem"></param>
        /// <param name="rectsubItemHeadImage"></param>
        /// <param name="brush"></param>
        private void DrawUserItem(Graphics g, UserQueryEntity model, ref Rectangle rectSubItem, ref Rectangle rectsubItemHeadImage, SolidBrush brush)
        {
            if (model == null)
            {
                return;
            }
            //将UIModel赋值meun，代表是当前menu，实现鼠标放到menu上渐变效果
            model.SubItemBounds = new Rectangle(rectSubItem.Location, rectSubItem.Size);
            // The row's bounds were just recorded above in content coordinates; a hovered row
            // matches when its stored bounds equal this row's.
            Color borderColor = System.Drawing.Color.White;
            if (_itemmouseon != null && _itemmouseon.SubItemBounds == model.SubItemBounds)
            {
                g.FillRectangle(new SolidBrush(Color.FromArgb(200, 252, 240, 193)), rectSubItem);//FCF0C1
                borderColor = System.Drawing.Color.FromArgb(200, 252, 240, 193);
            }

            //设置头像的框框和阴影
            //设置headpath数值

            if (model.DisplayImage == null)
            {
                // The fallback image is stored on the model, so later paints reuse it.
                model.DisplayImage = Resources.chat_user;
            }
            g.DrawImage(model.DisplayImage, new Rectangle(rectSubItem.X + 10, rectSubItem.Y + 3, 27, 27));

            // The frame is one pixel larger than the 27x27 avatar on each side. It is white, or
            // the highlight color on a hovered row, so it blends with the row background.
            Rectangle headpath = new Rectangle(rectSubItem.X + 9, rectSubItem.Y + 2, 29, 29);
            using (GraphicsPath gp = GraphicsPathHelper.CreatePath(headpath, 10))
            {
                Pen pen = new Pen(borderColor, 3.5f);
                g.DrawPath(pen, gp);
            }

            //将昵称以及服务器文字绘制上去
            var stringformatsubitemdetail = new StringFormat { LineAlignment = StringAlignment.Center };
            string name = string.Empty;
            // With a display name the text reads NicName(DisplayName); otherwise it is the
            // nickname alone.
            if (model.DisplayName != null)
            {
                name = model.NicName + "(" + model.DisplayName + ")";
            }
            else
            {
                name = model.NicName;
            }
            // Text starts 45 pixels in, past the avatar, and is centered vertically in the 34-high
            // row.
            g.DrawString(name, Font, brush, new Rectangle(rectSubItem.X + 45, rectSubItem.Y, rectSubItem.Width - 45, rectSubItem.Height), stringformatsubitemdetail);
          
        }
        #endregion

        #region 鼠标事件

        /// <summary>
        /// Order matters: a slider drag takes priority, then the scrollbar area, and only then the
        /// item hover test.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_userList == null)
            {
                return;
            }
            _m_ptMousePos = e.Location;

            //处理鼠标移动滚动部分
            if (_chatVScroll.IsMouseDown)
            {
                // While the slider is held, pointer movement scrolls the list and no hover test is
                // done.
                _chatVScroll.MoveSliderFromLocation(e.Y);
                return;
            }

            //处理鼠标移动滚动条部分
            if (_chatVScroll.ShouldBeDraw)
            {
                //判断是否处理
                // While the pointer is over the scrollbar, the method returns before the item
                // scan, so the last hovered item stays highlighted.
                if (_chatVScroll.Bounds.Contains(_m_ptMousePos))
                {
                    _chatVScroll.IsMouseOnSlider = true;
                    _chatVScroll.IsMouseOnUp = true;
                    _chatVScroll.IsMouseOnDown = true;
                    return;
                }
                // When the pointer is off the scrollbar, its hover flags are reset before items
                // are checked.
                _chatVScroll.ClearAllMouseOn();
            }

            //处理整体item部分
            _m_ptMousePos.Y += _chatVScroll.Value;
            // Example: with scroll value 100, a pointer at Y 20 becomes 120 and falls in the
            // second row of the first group (66 to 100 is the second row, 101 to 135 the third).
            int i = 0;
            int k = _userList.Count;
            int j = 0;
            for (; i < k; i++)
            {
                var udto = _userList[i];
                if (udto.SubItemBounds.Contains(_m_ptMousePos))
                {
                    _itemmouseon = udto;
                    j++;
                }
                Invalidate();
            }
            // j counts the rows that contain the pointer; when it is zero, the highlight is
            // cleared.
            if (j <= 0)
            {
                _itemmouseon = null;
                Invalidate();
            }
        }

        /// <summary>
        /// Leaving the control removes any highlight.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _itemmouseon = null;
            Invalidate();
        }

        /// <summary>
        /// Uses the same scrollbar checks and coordinate shift as OnMouseMove before the row test.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);

            _m_ptMousePos = e.Location;
            //处理鼠标移动滚动部分
            if (_chatVScroll.IsMouseDown)
            {
                _chatVScroll.MoveSliderFromLocation(e.Y);
                return;
            }

            //处理鼠标移动滚动条部分
            if (_chatVScroll.ShouldBeDraw)
            {
                //判断是否处理
                if (_chatVScroll.Bounds.Contains(_m_ptMousePos))
                {
                    _chatVScroll.IsMouseOnSlider = true;
                    _chatVScroll.IsMouseOnUp = true;
                    _chatVScroll.IsMouseOnDown = true;
                    return;
                }
                _chatVScroll.ClearAllMouseOn();
            }

            //处理整体item部分
            _m_ptMousePos.Y += _chatVScroll.Value;

            //判断双击坐标
            for (int i = 0, j = _userList.Count; i < j; i++)
            {
                var udto = _userList[i];
                // The event is raised for every user whose bounds contain the point, and only when
                // a handler is attached.
                if (udto.SubItemBounds.Contains(_m_ptMousePos) && SubItemClickEvent != null)
                {
                    SubItemClickEvent(udto);
                }
            }
        }

        /// <summary>
        /// Each wheel event scrolls 50 pixels, up for a positive delta and down for a negative one,
        /// whatever the delta's size.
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

        protected override void OnMouseDown(MouseEventArgs e)
        {
            this.Focus();
            _m_ptMousePos = e.Location;
            Point ptApp = new System.Drawing.Point(e.X, e.Y + _chatVScroll.Value);
            // The test uses the unshifted pointer because the slider is drawn after the scroll
            // transform is reset.
            if (_chatVScroll.SliderBounds.Contains(_m_ptMousePos))
            {
                if (e.Button == MouseButtons.Left)
                {
                    _chatVScroll.IsMouseDown = true;
                    // The press Y is recorded as the start of the drag that OnMouseMove continues.
                    _chatVScroll.MouseDownY = e.Y;
                }

                base.OnMouseDown(e);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releasing the left button ends any slider drag started in OnMouseDown.
                _chatVScroll.IsMouseDown = false;
            }
            base.OnMouseUp(e);
        }

        #endregion

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="listGroup"></param>
        public void InitData(List<UserQueryEntity> listGroup)
        {
            // The flat user list is rebuilt in the same group and user order that OnPaint draws.
            // Row bounds are assigned only on the repaint requested at the end of this method.
            this._groupList = listGroup;
            _userList.Clear();
            foreach (UserQueryEntity item in _groupList)
            {
                _userList.AddRange(item.ListUser);
            }
            Invalidate();
        }

        /// <summary>
        /// 委托事件
        /// </summary>
        public delegate void SubItemClickHandle(UserQueryEntity entity);
    }
}
