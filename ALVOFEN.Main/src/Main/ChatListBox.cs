using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ALVOFEN.Base.Entity;

namespace ALVOFEN.Main.Main
{
    /// <summary>
    /// 聊天列表：分组（点击展开/收起）及其用户，双击用户引发 DoubleClickSubItem，右键显示分组的菜单。
    /// 列表每 500 毫秒重绘一次，新消息的用户头像随之闪动。
    /// </summary>
    public class ChatListBox : Control
    {
        private List<ChatListItem> _items = new List<ChatListItem>();
        private Timer _timer = new Timer();
        private bool _twinkle;

        public ChatListEventHandler DoubleClickSubItem;

        public ChatListBox()
        {
            // Double buffering keeps the full repaint every 500 ms from flickering.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            _timer.Interval = 500;
            // Each tick flips the blink phase and repaints the whole control, whether or not any
            // user is blinking.
            _timer.Tick += (sender, e) => { _twinkle = !_twinkle; Invalidate(); };
            _timer.Start();
        }

        public List<ChatListItem> Items
        {
            get { return _items; }
        }

        /// <summary>
        /// 当前选中的用户
        /// </summary>
        public ChatListSubItem SelectSubItem { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int y = 0;
            // Both loops walk array copies, so a change to the lists during painting cannot break
            // the enumeration.
            foreach (ChatListItem item in _items.ToArray())
            {
                // Bounds are set only here, so hit testing uses the last painted layout. Headers
                // are 25 px and open user rows 45 px: a group open with two users puts the next
                // header at y = 25 + 2 × 45 = 115.
                item.Bounds = new Rectangle(0, y, Width, 25);
                string text = (item.IsOpen ? "▼ " : "► ") + item.Text + (item.Isloading ? " (加载中...)" : string.Format(" [{0}]", item.SubItems.Count));
                TextRenderer.DrawText(g, text, Font, new Rectangle(5, y, Width - 5, 25), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                y += 25;
                foreach (ChatListSubItem sub in item.SubItems.ToArray())
                {
                    // Users of a closed group get an empty rectangle, so clicks cannot land on
                    // rows left over from when it was open.
                    sub.Bounds = item.IsOpen ? new Rectangle(0, y, Width, 45) : Rectangle.Empty;
                    if (!item.IsOpen) continue;
                    if (sub == SelectSubItem) g.FillRectangle(new SolidBrush(Color.FromArgb(198, 223, 241)), sub.Bounds);
                    // A blinking user's picture is skipped on every other tick: 500 ms shown, 500
                    // ms hidden.
                    if (sub.HeadImage != null && !(sub.IsTwinkle && _twinkle)) g.DrawImage(sub.HeadImage, new Rectangle(8, y + 5, 35, 35));
                    Color color = sub.Status == ChatListSubItem.UserStatus.OffLine ? Color.Gray : ForeColor;
                    TextRenderer.DrawText(g, string.IsNullOrEmpty(sub.DisplayName) ? sub.NicName : string.Format("{0}({1})", sub.NicName, sub.DisplayName), Font, new Rectangle(50, y + 4, Width - 50, 18), color, TextFormatFlags.Left);
                    TextRenderer.DrawText(g, sub.PersonalMsg, Font, new Rectangle(50, y + 23, Width - 50, 18), Color.Gray, TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                    y += 45;
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Headers are tested first; a header click only toggles the group and never selects a
            // user.
            ChatListItem item = _items.Find(m => m.Bounds.Contains(e.Location));
            if (item != null)
            {
                item.IsOpen = !item.IsOpen;
                Invalidate();
                return;
            }
            ChatListSubItem sub = FindSubItem(e.Location);
            if (sub == null) return;
            SelectSubItem = sub;
            Invalidate();
            // The menu comes from the user's group, which only AddAccordingToStatus sets.
            if (e.Button == MouseButtons.Right && sub.OwnerListItem.ListSubItemMenu != null)
            {
                sub.OwnerListItem.ListSubItemMenu.Show(this, e.Location);
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            ChatListSubItem sub = FindSubItem(e.Location);
            if (sub != null && DoubleClickSubItem != null) DoubleClickSubItem(this, new ChatListEventArgs() { SelectSubItem = sub });
        }

        private ChatListSubItem FindSubItem(Point p)
        {
            foreach (ChatListItem item in _items)
            {
                ChatListSubItem sub = item.SubItems.Find(m => m.Bounds.Contains(p));
                if (sub != null) return sub;
            }
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing the timer stops ticks from invalidating a disposed control.
            if (disposing) _timer.Dispose();
            base.Dispose(disposing);
        }

        public delegate void ChatListEventHandler(object sender, ChatListEventArgs e);
    }

    public class ChatListEventArgs : EventArgs
    {
        public ChatListSubItem SelectSubItem { get; set; }
    }

    /// <summary>
    /// 聊天列表分组
    /// </summary>
    public class ChatListItem
    {
        public ChatListItem()
        {
            SubItems = new ChatListSubItemCollection(this);
        }

        public string Gunid { get; set; }
        public string Text { get; set; }
        public bool IsOpen { get; set; }
        public bool Isloading { get; set; }
        public object EntiyData { get; set; }
        public ContextMenuStrip ListSubItemMenu { get; set; }
        public ChatListSubItemCollection SubItems { get; private set; }
        public Rectangle Bounds { get; set; }
    }

    /// <summary>
    /// 分组下的用户集合，加入时记下所属分组
    /// </summary>
    public class ChatListSubItemCollection : List<ChatListSubItem>
    {
        private ChatListItem _owner;

        public ChatListSubItemCollection(ChatListItem owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// 加入用户：在线的排在前面
        /// </summary>
        public void AddAccordingToStatus(ChatListSubItem item)
        {
            item.OwnerListItem = _owner;
            // Inserts before the first user that sorts after the new one, so equal users keep
            // their arrival order; -1 means append.
            int index = FindIndex(m => m.CompareTo(item) > 0);
            Insert(index < 0 ? Count : index, item);
        }
    }

    /// <summary>
    /// 聊天用户
    /// </summary>
    public class ChatListSubItem : IComparable<ChatListSubItem>
    {
        /// <summary>
        /// Order matters: CompareTo sorts by the numeric value, so QMe comes first and OffLine
        /// last.
        /// </summary>
        public enum UserStatus { QMe, Online, Away, Busy, DontDisturb, OffLine }

        public ChatListSubItem(string gunid, string nicname, string displayname, string personalmsg, OnlineUserInfo.OnlineStatus status, Image headimage)
        {
            Gunid = gunid;
            NicName = nicname;
            DisplayName = displayname;
            PersonalMsg = personalmsg;
            // Both enums list the same states in the same order.
            Status = (UserStatus)status;
            HeadImage = headimage;
        }

        public string Gunid { get; set; }
        public string NicName { get; set; }
        public string DisplayName { get; set; }
        public string PersonalMsg { get; set; }
        public UserStatus Status { get; set; }
        public Image HeadImage { get; set; }
        public DateTime LastLoginDate { get; set; }
        public object EntiyData { get; set; }
        public bool IsTwinkle { get; set; }
        public ChatListItem OwnerListItem { get; set; }
        public Rectangle Bounds { get; set; }

        /// <summary>
        /// 在线状态靠前，同状态按最后登录时间倒序
        /// </summary>
        public int CompareTo(ChatListSubItem other)
        {
            int c = ((int)Status).CompareTo((int)other.Status);
            // Within the same status, the later LastLoginDate comes first. The constructor does
            // not set LastLoginDate, so until it is assigned it stays DateTime.MinValue and the
            // user sorts last within that status.
            return c != 0 ? c : other.LastLoginDate.CompareTo(LastLoginDate);
        }
    }
}
