/*
 * Draws a scrollable vertical list of chat contacts by hand and turns mouse input into hover,
 * selection, deletion and window-level system commands. OnPaint lays out each ChatUserData as a
 * 42-pixel row with a 32-pixel head image and writes the row and head rectangles back into the
 * item. OnMouseMove and OnMouseDown hit-test against those cached rectangles, so a list change
 * only takes effect for the mouse after the next paint. The mouse handlers set the shared fields
 * _itemmouseon, _itemSelected, _itembtnDel and _mousebtnDel, and DrawItem reads them on the
 * following paint. The scroll offset is applied as a translate transform when drawing and added to
 * the mouse Y when testing, so rows and points are compared in unscrolled content coordinates.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Collections.Generic;
using ALVOFEN.WinControl;

namespace ALVOFEN.Base.UC
{
    public class UCChatUser : UserControlBase
    {
        /// <summary>
        /// 鼠标经过item删除按钮
        /// </summary>
        [Description("鼠标经过item删除按钮")]
        private MouseActionType _mousebtnDel = MouseActionType.None;
        private enum MouseActionType
        {
            None,
            Hover,
            Seleted
        }

        [Description("滚动条")]
        private ChatListVScroll _chatVScroll = null;
        [Description("滚动条宽度")]
        private int _chatVScrollWidth = 0;
        [Description("点击按钮坐标")]
        private Point _m_ptMousePos;
        [Description("当前鼠标Menuitem")]
        private ChatUserData _itemmouseon = null;
        [Description("当前选中Menuitem")]
        private ChatUserData _itemSelected = null;
        [Description("当前删除按钮item")]
        private ChatUserData _itembtnDel = null;
        [Description("查看信息")]
        public GetInfoHandler ItemClick = null;
        [Description("删除信息")]
        public AddOperaHandler DelEvent = null;

        [Description("数据源")]
        public List<ChatUserData> DataSoure
        {
            get
            {
                return _listItem;
            }
            set
            {
                _listItem = value;
                Invalidate();
            }
        }
        /// <summary>
        /// DrawItem compares rows with this value by reference, so the value must be an instance
        /// from the list to be highlighted.
        /// </summary>
        public ChatUserData ItemSelected
        {
            get
            {
                return _itemSelected;
            }
            set
            {
                _itemSelected = value;
                Invalidate();
            }
        }

        [Serializable]
        public class ChatUserData
        {
            [Description("item缓存")]
            private Rectangle _bounds;
            [Description("子项的缓存")]
            private Rectangle _subItemBounds;
            [Description("item头像缓存")]
            private Rectangle _headbounds;
            [Description("删除按钮缓存")]
            private Rectangle _btnDelItem;

            [Description("用户ID")]
            public string UserID { get; set; }
            [Description("分组ID")]
            public string ParentID { get; set; }
            [Description("导航名称")]
            public string DisplayName { get; set; }
            [Description("导航头像")]
            public Image HeadImage { get; set; }
            [Description("分组名称")]
            public string GroupName { get; set; }
            [Description("显示图片")]
            public Image DisplayImage { get; set; }
            [Description("数据源子项")]
            public object EnityData { get; set; }

            public Rectangle Bounds { get { return _bounds; } set { _bounds = value; } }
            public Rectangle SubItemBounds { get { return _subItemBounds; } set { _subItemBounds = value; } }
            public Rectangle HeadBounds { get { return _headbounds; } set { _headbounds = value; } }
            public Rectangle btnDelItem { get { return _btnDelItem; } set { _btnDelItem = value; } }
        }

        private List<ChatUserData> _listItem = new List<ChatUserData>();
        public delegate void GetInfoHandler(ChatUserData item);
        public delegate void AddOperaHandler(ChatUserData item);

        public UCChatUser()
        {
            InitializeComponent();
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            ResizeRedraw = true;
            this.Size = new Size(890, 400);
            this.Font = new System.Drawing.Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = Color.Black;
            _chatVScroll = new ChatListVScroll(this);

            // A back colour with alpha 50 is accepted only because SupportsTransparentBackColor
            // was enabled above; WinForms rejects a translucent BackColor without that style.
            this.BackColor = Color.FromArgb(50, 255, 255, 255);

        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UCChatUser
            // 
            this.ResumeLayout(false);

        }

        #region "事件"

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_listItem == null) { return; }

            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;

            // Shifting the drawing up by the scroll value lets every row be laid out and cached at
            // its unscrolled position.
            g.TranslateTransform(0, -_chatVScroll.Value);

            // When the scroll bar is shown, rows are narrowed by its width so they do not paint
            // under it.
            int width = _chatVScroll.ShouldBeDraw ? this.Width - _chatVScroll.RealWidth : this.Width;
            _chatVScrollWidth = _chatVScroll.ShouldBeDraw ? _chatVScroll.RealWidth : 0;

            // The first row starts at y=2 and is 42 high; the head sits at (7,7), which is 7
            // pixels in and 5 below the row top.
            Rectangle rectItem = new Rectangle(0, 2, width, 42);
            Rectangle rectHeadItem = new Rectangle(7, 7, 32, 32);

            using (SolidBrush brush = new SolidBrush(Color.Red))
            {
                for (int count = 1; count < _listItem.Count + 1; count++)
                {
                    ChatUserData info = _listItem[count - 1];
                    DrawItem(g, info, ref rectItem, ref rectHeadItem, brush);
                    info.Bounds = new Rectangle(rectItem.Location, rectItem.Size);
                    info.HeadBounds = new Rectangle(rectHeadItem.Location, rectHeadItem.Size);

                    // Both rectangles advance by 43 per row: 42 + 1 for the row, and 32 + 11 for
                    // the head. So row 1 is at Y=45 with its head at Y=50, and the 5-pixel inset
                    // holds for every row.
                    rectItem.Y = rectItem.Bottom + 1;
                    rectHeadItem.Y = rectHeadItem.Bottom + 11;
                }

                // The transform is reset before the scroll bar is drawn, so the bar stays fixed in
                // the view instead of scrolling with the rows.
                g.ResetTransform();
                // rectItem now sits one row past the last item; with 3 items its Y is 131 and its
                // Bottom 173, so VirtualHeight becomes 138; for an empty list it becomes 9.
                _chatVScroll.VirtualHeight = rectItem.Bottom - 35;
                if (_chatVScroll.ShouldBeDraw)
                {
                    _chatVScroll.ReDrawScroll(g);
                }
            }
            base.OnPaint(e);
        }

        /// <summary>
        /// Paints one row in layers: the hover background, then the selected background, then the
        /// head image or a default, a rounded frame in a state colour, the name and, only for
        /// _itembtnDel, the delete button. It does not move the ref rectangles; OnPaint advances
        /// them after each call.
        /// </summary>
        protected void DrawItem(Graphics g, ChatUserData info, ref Rectangle rectItem, ref Rectangle rectHeadItem, SolidBrush brush)
        {
            info.Bounds = rectItem;
            Bitmap bmpDel = Properties.Resources.chat_close_normal;
            Color _drawcolor = Color.FromArgb(160, 178, 215);
            if (info == _itemmouseon)
            {
                g.DrawImage(Properties.Resources.chat_btn_hover, new Rectangle(info.Bounds.X + 3, info.Bounds.Y, info.Bounds.Width - 6, info.Bounds.Height));
                _drawcolor = Color.FromArgb(178, 192, 222);
            }
            // Checked after hover so that a row that is both hovered and selected ends up with the
            // selected image and frame colour.
            if (info == _itemSelected)
            {
                g.DrawImage(Properties.Resources.chat_btn_selected, new Rectangle(info.Bounds.X + 3, info.Bounds.Y, info.Bounds.Width - 6, info.Bounds.Height));
                _drawcolor = Color.FromArgb(212, 220, 237);
            }

            if (info.HeadImage != null)
            {
                g.DrawImage(info.HeadImage, rectHeadItem);
            }
            else
            {
                g.DrawImage(Properties.Resources.default_shop, rectHeadItem);
            }

            // The frame is 1 pixel larger than the head on every side and rounded with radius 10;
            // its 3.5-pixel pen takes the colour chosen above.
            Rectangle rectDraw = new Rectangle(rectHeadItem.X - 1, rectHeadItem.Y - 1, rectHeadItem.Width + 2, rectHeadItem.Height + 2);
            using (GraphicsPath path = GraphicsPathHelper.CreatePath(rectDraw, 10))
            using (Pen pen = new Pen(_drawcolor, 3.5f))
            {
                g.DrawPath(pen, path);
            }

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Center;
            if (info.DisplayName != null)
            {
                // The name starts 40 pixels right of the row's left edge and is centred vertically
                // in the 42-pixel row.
                g.DrawString(info.DisplayName, this.Font, new SolidBrush(Color.FromArgb(68, 68, 68)), new RectangleF(rectItem.X + 40, rectItem.Y, info.Bounds.Width - 40, info.Bounds.Height), sf);
            }

            switch (_mousebtnDel)
            {
                case MouseActionType.None:
                    bmpDel = Properties.Resources.chat_close_normal;
                    break;
                case MouseActionType.Hover:
                    bmpDel = Properties.Resources.chat_close_hover;
                    break;
                case MouseActionType.Seleted:
                    bmpDel = Properties.Resources.chat_close_click;
                    break;
            }
            if (info == _itembtnDel)
            {
                // The button is 16x16 at a fixed X of 105 minus the scroll bar width and 13 below
                // the row top; a row at Y=45 with no scroll bar gets its button at (105,58),
                // whatever the row's width.
                info.btnDelItem = new Rectangle(info.Bounds.X + 105 - _chatVScrollWidth, info.Bounds.Y + 13, 16, 16);
                g.DrawImage(bmpDel, info.btnDelItem);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (_listItem == null) { return; }
            _m_ptMousePos = e.Location;

            // While the slider is being dragged, movement only moves the slider and skips all row
            // hover handling.
            if (_chatVScroll.IsMouseDown)
            {
                _chatVScroll.MoveSliderFromLocation(e.Y);
                return;
            }

            if (_chatVScroll.ShouldBeDraw)
            {
                Rectangle chatbounds = _chatVScroll.Bounds;
                // Over the scroll bar area, all three hover flags are raised together and row
                // hover is left unchanged.
                if (chatbounds.Contains(_m_ptMousePos))
                {
                    _chatVScroll.IsMouseOnSlider = true;
                    _chatVScroll.IsMouseOnUp = true;
                    _chatVScroll.IsMouseOnDown = true;
                    return;
                }
                _chatVScroll.ClearAllMouseOn();
            }

            // Adding the scroll offset converts the view point to content coordinates, matching
            // the cached Bounds and btnDelItem.
            _m_ptMousePos.Y += _chatVScroll.Value;
            int i = 0, count = _listItem.Count, yescount = 0;
            for (; i < count; i++)
            {
                ChatUserData info = _listItem[i];
                Rectangle itembounds = info.Bounds;
                if (itembounds.Contains(_m_ptMousePos))
                {
                    _itemmouseon = info;
                    _itembtnDel = info;
                    // Reset to None on each row under the pointer and raised to Hover only if the
                    // pointer is also inside that row's last drawn delete button.
                    _mousebtnDel = MouseActionType.None;
                    Rectangle btnbounds = info.btnDelItem;
                    if (btnbounds.Contains(_m_ptMousePos))
                    {
                        _itembtnDel = info;
                        _mousebtnDel = MouseActionType.Hover;
                    }
                    yescount++;
                }
                // Every row is invalidated on each move, converted back to view coordinates by
                // subtracting the scroll value, so rows that lost hover are redrawn too.
                Invalidate(new Rectangle(info.Bounds.X, info.Bounds.Y - _chatVScroll.Value, info.Bounds.Width, info.Bounds.Height));
            }
            // With no row under the pointer, both hover and the delete button target are cleared
            // and the whole control is repainted.
            if (yescount <= 0)
            {
                _itemmouseon = null;
                _itembtnDel = null;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _itemmouseon = null;
            _itembtnDel = null;
            Invalidate();
        }

        /// <summary>
        /// A press on the slider starts a drag and records its Y. Other left presses test each
        /// row's delete button first and then the row itself. A left press that hits neither
        /// releases mouse capture and sends a WM_SYSCOMMAND to the parent form, or to this control
        /// when there is no parent form.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            _m_ptMousePos = e.Location;
            // Shifted copy in content coordinates, used for the delete-button and row tests.
            // _m_ptMousePos keeps the raw point.
            Point contentPoint = new Point(e.X, e.Y + _chatVScroll.Value);

            Rectangle sliderbounds = _chatVScroll.SliderBounds;
            // The slider is drawn after the transform is reset, so it is tested with the raw view
            // point rather than contentPoint.
            if (sliderbounds.Contains(_m_ptMousePos))
            {
                if (e.Button == MouseButtons.Left)
                {
                    _chatVScroll.IsMouseDown = true;
                    _chatVScroll.MouseDownY = e.Y;
                }
                base.OnMouseDown(e);
            }
            else
            {
                if (e.Button == MouseButtons.Left)
                {
                    bool IsFindSeleted = false;
                    for (int i = 0, count = _listItem == null ? 0 : _listItem.Count; i < count; i++)
                    {
                        ChatUserData info = _listItem[i];
                        Rectangle btnbounds = info.btnDelItem;
                        if (btnbounds.Contains(contentPoint))
                        {
                            IsFindSeleted = true;
                            _itembtnDel = info;
                            _mousebtnDel = MouseActionType.Seleted;
                            if (DelEvent != null) DelEvent(info);
                            _listItem.Remove(info);
                            count--;
                            Invalidate(new Rectangle(info.Bounds.X + 105, info.Bounds.Y - _chatVScrollWidth + 13, 16, 16));
                        }
                        else
                        {
                            Invalidate(new Rectangle(info.Bounds.X + 105, info.Bounds.Y - _chatVScrollWidth + 13, 16, 16));
                            Rectangle itembounds = info.Bounds;
                            // Selection is set on the field directly rather than through
                            // ItemSelected, so the setter's full repaint is not triggered here.
                            if (itembounds.Contains(contentPoint))
                            {
                                IsFindSeleted = true;
                                _itemSelected = info;
                                if (ItemClick != null) ItemClick(info);
                            }
                            Invalidate(new Rectangle(info.Bounds.X, info.Bounds.Y - _chatVScrollWidth, info.Bounds.Width, info.Bounds.Height));
                        }
                    }
                    if (!IsFindSeleted)
                    {
                        ALVOFEN.WinControl.Win32.ReleaseCapture();

                        if (ParentForm != null)//页面移动
                        {
                            ALVOFEN.WinControl.Win32.SendMessage(base.ParentForm.Handle, ALVOFEN.WinControl.Win32.WM_SYSCOMMAND, 0xF011, 0);
                        }
                        else
                        {
                            ALVOFEN.WinControl.Win32.SendMessage(base.Handle, ALVOFEN.WinControl.Win32.WM_SYSCOMMAND, 0xF011, 0);
                        }
                    }
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Releasing the left button anywhere ends a slider drag started in OnMouseDown.
            if (e.Button == MouseButtons.Left) _chatVScroll.IsMouseDown = false;
            base.OnMouseUp(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Only the sign of Delta is used, so every wheel event moves the view 50 pixels,
            // whatever its magnitude.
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
        #endregion

        #region "Public Method"
        [Description("添加用户")]
        public void AddUser(ChatUserData newitem)
        {
            if (newitem == null) { return; }
            if (_listItem == null)
            {
                _listItem = new List<ChatUserData>();
            }
            ChatUserData item = _listItem.Find(m => m.ParentID == newitem.ParentID && m.UserID == newitem.UserID);
            if (item == null)
            {
                _listItem.Add(newitem);
                ItemSelected = newitem;
            }
            else
            {
                ItemSelected = item;
            }
        }

        [Description("删除用户")]
        public void DelUser(string prarentid, string userid)
        {
            if (userid == null) return;
            if (_listItem == null) { return; }
            ChatUserData item = _listItem.Find(m => m.ParentID == prarentid && m.UserID == userid);
            if (item == null) { return; }
            _listItem.Remove(item);
        }

        [Description("选择用户")]
        public void SeletedUser(string prarentid, string userid)
        {
            if (_listItem == null)
            {
                _listItem = new List<ChatUserData>();
            }
            ChatUserData item = _listItem.Find(m => m.ParentID == prarentid && m.UserID == userid);
            if (item != null)
            {
                ItemSelected = item;
            }
        }
        #endregion
    }
}
