/*
 * Shows grouped search results as a scrollable list: each group's GroupName as a grey header,
 * followed by one row per user with an avatar and a name, and reports a double-clicked user row
 * through SubItemClickEvent. InitData stores the groups and flattens all their ListUser entries
 * into _userList, which the mouse handlers search. OnPaint lays the groups out top to bottom in
 * scrolled content coordinates, and DrawUserItem saves each row's rectangle into SubItemBounds.
 * Hover and double-click compare those rectangles with the pointer after adding the scroll offset,
 * so they depend on a prior paint. An embedded ChatListVScroll gets its content height from
 * OnPaint and is driven by the mouse handlers, and QueryResult serves as both group entry and user
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ALVOFEN.Main.Properties;
using ALVOFEN.WinControl;
using ALVOFEN.Main.Main;

namespace ALVOFEN.Main.MainComm
{
    public class UCQueryListResult : UserControl
    {
        #region 属性
        /// <summary>
        /// 点击委托
        /// </summary>
        [Description("点击按钮")]
        public SubItemClickHandle SubItemClickEvent;
        /// <summary>
        /// Signature of SubItemClickEvent, which OnMouseDoubleClick raises once for every user row
        /// whose SubItemBounds contain the pointer.
        /// </summary>
        public delegate void SubItemClickHandle(QueryResult entity);
        /// <summary>
        /// 点击按钮坐标
        /// </summary>
        [Description("点击按钮坐标")]
        private Point _m_ptMousePos = new Point();

        /// <summary>
        /// 滚动条
        /// </summary>
        [Description("滚动条")]
        private ALVOFEN.WinControl.ChatListVScroll _chatVScroll;
        /// <summary>
        /// 分组信息
        /// </summary>
        [Description("分组信息")]
        public List<QueryResult> _groupList = new List<QueryResult>();
        /// <summary>
        /// 下级信息
        /// </summary>
        [Description("下级信息")]
        private List<QueryResult> _userList = new List<QueryResult>();
        /// <summary>
        /// 当前鼠标经过的item
        /// </summary>
        [Description("当前鼠标Menuitem")]
        private QueryResult _itemmouseon = new QueryResult();
        #endregion
        #region 构造函数
        public UCQueryListResult()
        {
            InitializeComponent();
            //启用双缓冲
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            this.ResizeRedraw = true;
            _chatVScroll = new ChatListVScroll(this);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = Color.Black;
        }
        #endregion
        #region 方法
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 重画滚动条item
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // With no groups, three grey placeholder lines are centred at Y 20, 50 and 80;
            // painting then carries on, the loop draws nothing, and VirtualHeight becomes 65 − 60
            // = 5 from the starting row rectangle.
            if (_groupList == null || _groupList.Count <= 0)
            {
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;//居中绘图
                g.DrawString("无内部联系人搜索结果...", this.Font, new SolidBrush(Color.FromArgb(128, 128, 128)), new Rectangle(0, 20, Width, Height), format);
                g.DrawString("无本地搜索结果...", this.Font, new SolidBrush(Color.FromArgb(128, 128, 128)), new Rectangle(0, 50, Width, Height), format);
                g.DrawString("请到查询面板中重新查询", this.Font, new SolidBrush(Color.FromArgb(128, 128, 128)), new Rectangle(0, 80, Width, Height), format);
            }
            //开启抗锯齿模式
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            // Rows are drawn shifted up by the scroll offset, so the rectangles and the
            // SubItemBounds recorded below are in content coordinates.
            g.TranslateTransform(0, -_chatVScroll.Value);
            //空出滚动条位置
            int MaxItemRight = _chatVScroll.ShouldBeDraw ? this.Width - _chatVScroll.RealWidth : this.Width;
            //分组
            Rectangle rectStringItem = new Rectangle(12, 10, MaxItemRight, 20);
            //用户
            Rectangle rectSubItem = new Rectangle(0, rectStringItem.Height + 11, MaxItemRight, 34);
            Rectangle rectsubItemHeadImage = new Rectangle();
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(68, 68, 68)))
            {
                for (int i = 1, count = _groupList.Count; i < count + 1; i++)
                {
                    QueryResult infoitem = _groupList[i - 1];
                    //分组绘制
                    DrawGroupItem(g, infoitem, ref rectStringItem, brush);

                    List<QueryResult> listsubitem = infoitem.ListUser;
                    for (int j = 1, subcount = listsubitem.Count; j < subcount + 1; j++)
                    {
                        QueryResult subitem = listsubitem[j - 1];
                        //人员绘制
                        this.DrawUserItem(g, subitem, ref rectSubItem, ref rectsubItemHeadImage, brush);
                        // Rows are 34 pixels high with a 1-pixel gap, so they start 35 apart: Y
                        // 31, 66, 101.
                        rectSubItem.Y = rectSubItem.Bottom + 1;
                    }

                    //分组人之前分割
                    rectStringItem.Y = rectSubItem.Y + 20;

                    // The next header sits 20 pixels below where another row would have started,
                    // and the next group's first row sits 20 below that header: after two rows
                    // ending at 100, the header takes Y 121 and the next row Y 141.
                    rectSubItem.Y = rectSubItem.Y + rectStringItem.Height + 20;
                }
                // The translation is undone before the scroll bar is drawn. rectSubItem now points
                // 40 pixels past the slot after the last row, and subtracting 60 from its Bottom
                // trims that: one group of two rows gives 141 + 34 − 60 = 115, 15 pixels below the
                // last row.
                g.ResetTransform();
                //设置虚拟高度，滚动条使用
                _chatVScroll.VirtualHeight = rectSubItem.Bottom - 60;
                if (_chatVScroll.ShouldBeDraw)
                {
                    //重绘滚动条
                    _chatVScroll.ReDrawScroll(g);
                }
            }
        }
        

        /// <summary>
        /// 组别按钮绘制
        /// </summary>
        /// <param name="g"></param>
        /// <param name="model"></param>
        /// <param name="rectStringItem"></param>
        /// <param name="brush"></param>
        private void DrawGroupItem(Graphics g, QueryResult model, ref Rectangle rectStringItem, SolidBrush brush)
        {
            if (model == null)
            {
                return;
            }

            StringFormat StrFormatItem = new StringFormat();

            //绘制分组头文字
            g.DrawString(model.GroupName, this.Font, new SolidBrush(Color.FromArgb(128, 128, 128)), rectStringItem);
        }

        /// <summary>
        /// 子项按钮绘制
        /// </summary>
        /// <param name="g"></param>
        /// <param name="model"></param>
        /// <param name="rectSubItem"></param>
        /// <param name="rectsubItemHeadImage"></param>
        /// <param name="brush"></param>
        private void DrawUserItem(Graphics g, QueryResult model, ref Rectangle rectSubItem
            , ref Rectangle rectsubItemHeadImage, SolidBrush brush)
        {
            // Each drawn row records its content-coordinate rectangle in SubItemBounds, which
            // OnMouseMove and OnMouseDoubleClick test against.
            if (model == null)
            {
                return;
            }

            //绘制的子项
            model.SubItemBounds = new Rectangle(rectSubItem.Location, rectSubItem.Size);
            //绘制基础色
            Color drawcolor = Color.White;
            //鼠标经过重绘底色
            if (_itemmouseon != null && _itemmouseon.SubItemBounds == model.SubItemBounds)
            {
                // Hover is matched by equal rectangles rather than by reference, so the row drawn
                // at the stored hover rectangle is highlighted; the avatar frame then takes the
                // same pale fill colour.
                g.FillRectangle(new SolidBrush(Color.FromArgb(200, 252, 240, 193)), rectSubItem);
                drawcolor = Color.FromArgb(200, 252, 240, 193);
            }
            if (model.DisplayImage == null)
            {
                // A missing avatar is replaced by the default chat_user image and stored on the
                // entry, so later paints reuse it.
                model.DisplayImage = Resources.chat_user;
            }
            // The 27×27 avatar is placed 10 in and 3 down, leaving 4 pixels below it in the
            // 34-pixel row.
            g.DrawImage(model.DisplayImage, new Rectangle(rectSubItem.X + 10, rectSubItem.Y + 3, 27, 27));
            // The frame rectangle is one pixel larger on each side, and its 3.5-pixel stroke in
            // the row's background colour, following the path built by
            // GraphicsPathHelper.CreatePath, paints over the avatar's outer edge.
            Rectangle rectimage = new Rectangle(rectSubItem.X + 9, rectSubItem.Y + 2, 29, 29);
            using (GraphicsPath path = GraphicsPathHelper.CreatePath(rectimage, 10))
            {
                Pen pen = new Pen(drawcolor, 3.5f);
                g.DrawPath(pen, path);
            }

            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;//上下居中绘图
            string text = string.Empty;
            //绘制子项名称
            if (model.DisplayName != null)
            {
                // When DisplayName is present the label reads NicName(DisplayName), so "a" and "b"
                // give "a(b)".
                text= model.NicName + "(" + model.DisplayName + ")";
            }
            else
            {
                text= model.NicName;
            }
            // The text starts 45 pixels in, to the right of the avatar, and LineAlignment centres
            // it vertically in the row.
            g.DrawString(text, this.Font, brush, new RectangleF(rectSubItem.X + 45, rectSubItem.Y, rectSubItem.Width - 45, rectSubItem.Height), format);
        }

        /// <summary>
        /// 增加ittem选中状态
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_userList == null)
            {
                return;
            }
            _m_ptMousePos = e.Location;
            // While the slider is being dragged, movement only moves the slider and hover is not
            // updated.
            if (_chatVScroll.IsMouseDown)
            {
                _chatVScroll.MoveSliderFromLocation(e.Y);
                return;
            }

            //鼠标滚动控件
            if (_chatVScroll.ShouldBeDraw)
            {
                // Anywhere over the scroll bar, all three of its hover flags are set together and
                // row hover is left as it was.
                if (_chatVScroll.Bounds.Contains(_m_ptMousePos))
                {
                    _chatVScroll.IsMouseOnSlider = true;
                    _chatVScroll.IsMouseOnUp = true;
                    _chatVScroll.IsMouseOnDown = true;
                    return;
                }
                _chatVScroll.ClearAllMouseOn();

            }
            // The pointer is converted to content coordinates to compare with SubItemBounds.
            _m_ptMousePos.Y += _chatVScroll.Value;
            //item鼠标悬停设置
            int i = 0;
            int count = _userList.Count;
            int existcount = 0;
            QueryResult itemmouseon;
            // The flattened _userList is searched, so rows from every group are tested; with
            // several matches the last one wins, and the whole control is invalidated on each
            // pass.
            for (; i < count; i++)
            {
                itemmouseon = _userList[i];
                if (itemmouseon.SubItemBounds.Contains(_m_ptMousePos))
                {
                    _itemmouseon = itemmouseon;
                    existcount++;
                }
                this.Invalidate();
            }
            // With no row under the pointer, the hover highlight is cleared.
            if (existcount <= 0)
            {
                _itemmouseon = null;
                this.Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _itemmouseon = null;
            this.Invalidate();
        }

        /// <summary>
        /// 模拟子项的点击
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            _m_ptMousePos = e.Location;
            // SubItemClickEvent is raised only here, so choosing a row takes a double-click.
            if (_chatVScroll.IsMouseDown)
            {
                _chatVScroll.MoveSliderFromLocation(e.Y);
                return;
            }

            //Vscroll点击
            if (_chatVScroll.ShouldBeDraw)
            {
                // A double-click over the scroll bar only sets its hover flags and raises no row
                // event.
                if (_chatVScroll.Bounds.Contains(_m_ptMousePos))
                {
                    _chatVScroll.IsMouseOnSlider = true;
                    _chatVScroll.IsMouseOnUp = true;
                    _chatVScroll.IsMouseOnDown = true;
                    return;
                }
                _chatVScroll.ClearAllMouseOn();
            }
            _m_ptMousePos.Y += _chatVScroll.Value;
            // Each matching row raises SubItemClickEvent; nothing fires when no handler is
            // attached.
            for (int i = 0, count = _userList.Count; i < count; i++)
            {
                QueryResult itemmouseon = _userList[i];
                if (itemmouseon.SubItemBounds.Contains(_m_ptMousePos) && SubItemClickEvent != null)
                {
                    SubItemClickEvent(itemmouseon);
                }
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Each wheel event moves a fixed 50 pixels whatever the size of Delta; a Delta of 0
            // changes nothing.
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
            // Taking focus on any press lets the control receive mouse-wheel scrolling.
            this.Focus();
            _m_ptMousePos = e.Location;
            Point point = new Point(e.X, e.Y + _chatVScroll.Value);
            // Only a press on the slider itself, tested in client coordinates, starts a drag.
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
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Ends any slider drag started by a left press.
                _chatVScroll.IsMouseDown = false;
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// 初始化查询数据
        /// </summary>
        /// <param name="listGroup"></param>
        public void InitData(List<QueryResult> listGroup)
        {
            // The caller's list is stored as given, and _userList is rebuilt from each group's
            // ListUser in order; a null listGroup fails in the foreach, and a null ListUser makes
            // AddRange throw.
            _groupList = listGroup;
            // Clearing first keeps users from an earlier search out of hover and double-click
            // testing.
            _userList.Clear();
            ///绑定下级用户
            foreach (var v in _groupList)
            {
                _userList.AddRange(v.ListUser);
            }
            this.Invalidate();
        }
        #endregion

        /// <summary>
        /// 查询结果项
        /// </summary>
        [Serializable]
        public class QueryResult : EventArgs
        {
            /// <summary>
            /// 导航ID
            /// </summary>
            [Description("导航ID")]
            public string MenuID{ get; set; }
            /// <summary>
            /// 分组名称
            /// </summary>
            [Description("分组名称")]
            public string GroupName { get; set; }
            /// <summary>
            /// 昵称
            /// </summary>
            [Description("昵称")]
            public string NicName { get; set; }
            /// <summary>
            /// 显示名称
            /// </summary>
            [Description("显示名称")]
            public string DisplayName { get; set; }
            /// <summary>
            /// 显示图片
            /// </summary>
            [Description("显示图片")]
            public Image DisplayImage { get; set; }
            /// <summary>
            /// item缓存
            /// </summary>
            [Description("item缓存")]
            private Rectangle _bounds;
            public Rectangle Bounds
            {
                get
                {
                    return _bounds;
                }
                set
                {
                    _bounds = value;
                }
            }
            /// <summary>
            /// 子项的缓存
            /// </summary>
            [Description("子项的缓存")]
            private Rectangle _subItemBounds;
            /// <summary>
            /// Written by DrawUserItem on each paint and read by OnMouseMove and
            /// OnMouseDoubleClick; it stays Rectangle.Empty until the row has been drawn.
            /// </summary>
            public Rectangle SubItemBounds
            {
                get
                {
                    return _subItemBounds;
                }
                set
                {
                    _subItemBounds = value;
                }
            }
            /// <summary>
            /// 绑定实体
            /// </summary>
            [Description("绑定实体")]
            public object OnlineUserInfo { get; set; }
            /// <summary>
            /// 下级用户
            /// </summary>
            [Description("下级用户")]
            public List<QueryResult> ListUser { get; set; }
        }
    }
}
