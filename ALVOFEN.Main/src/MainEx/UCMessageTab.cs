/*
 * Owner-drawn tab strip that splits its width evenly among the supplied items. It fills the
 * selected tab and paints a red dot on flagged ones. A click selects the tab under the mouse and
 * raises MessageClickEvent. Tab bounds are computed only in Init, so Init must run before anything
 * is drawn or clickable, and again after a resize.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ALVOFEN.Base;

namespace ALVOFEN.Main.MainEx
{
    /// <summary>
    /// 首页消息区的页签（最新消息/聊天用户），新内容到达时页签上显示红点
    /// </summary>
    public class UCMessageTab : UserControlBase
    {
        private List<BingData> _listItem = new List<BingData>();

        public MessageClickEventHandler MessageClickEvent;

        public UCMessageTab()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        }

        public BingData ItemMouseon { get; set; }

        public BingData ItemSelected { get; set; }

        public void Init(List<BingData> datasource)
        {
            _listItem = datasource;
            // Integer division: a 301-pixel control with 3 items gives 100-pixel tabs and leaves a
            // 1-pixel strip on the right. Math.Max keeps an empty list from dividing by zero.
            int width = this.Width / System.Math.Max(1, _listItem.Count);
            for (int i = 0; i < _listItem.Count; i++)
            {
                _listItem[i].Bounds = new Rectangle(i * width, 0, width, this.Height);
            }
            // Each Init resets the selection to the first tab; an empty list leaves nothing
            // selected.
            this.ItemSelected = _listItem.Count > 0 ? _listItem[0] : null;
            Invalidate();
        }

        public void ShowRedPoint(string id, bool isShow)
        {
            // Matches the first item with that ID; an unknown ID is ignored without a repaint.
            BingData item = _listItem.Find(m => m.ID == id);
            if (item == null) return;
            item.IsShowRedPoint = isShow;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (BingData item in _listItem)
            {
                if (item == this.ItemSelected) e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(135, 184, 240)), item.Bounds);
                TextRenderer.DrawText(e.Graphics, item.Text, this.Font, item.Bounds, item == this.ItemSelected ? Color.White : Color.FromArgb(68, 68, 68), TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
                if (item.IsShowRedPoint) e.Graphics.FillEllipse(Brushes.Red, item.Bounds.Right - 14, item.Bounds.Y + 5, 7, 7);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Hit test against the bounds set in Init; a click on the leftover strip finds nothing
            // and keeps the current selection.
            BingData item = _listItem.Find(m => m.Bounds.Contains(e.Location));
            if (item == null) return;
            this.ItemSelected = item;
            Invalidate();
            // Raised even when the clicked tab was already selected.
            if (MessageClickEvent != null) MessageClickEvent(item);
        }

        public class BingData
        {
            public string ID { get; set; }
            public string Text { get; set; }
            public bool IsShowRedPoint { get; set; }
            public Rectangle Bounds { get; set; }
        }

        public delegate void MessageClickEventHandler(BingData data);
    }
}
