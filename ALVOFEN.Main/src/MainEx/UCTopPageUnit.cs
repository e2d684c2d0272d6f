/*
 * Owner-drawn module bar that places items left to right in 135-pixel cells spanning the control
 * height. Each cell gets a 32-pixel icon and white bold text, and the hovered cell gets a
 * translucent wash. Hover changes go to the owner: entering an item raises MessageMoveEvent with
 * its x position in the parent's coordinates, and moving onto no item raises MessageCloseEvent. A
 * press on an item raises MessageClickEvent.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ALVOFEN.Base;

namespace ALVOFEN.Main.MainEx
{
    /// <summary>
    /// 360主界面顶部模块栏：模块从左到右排列，每项 135 像素宽；悬停与点击通过事件交给 TopPageHandle
    /// </summary>
    public class UCTopPageUnit : UserControlBase
    {
        private List<BingData> _listItem = new List<BingData>();
        private BingData _itemMouseon;

        public MessageMoveEventHandler MessageMoveEvent;
        public MessageClickEventHandler MessageClickEvent;
        public MessageCloseHandler MessageCloseEvent;

        public UCTopPageUnit()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
            this.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
        }

        /// <summary>
        /// 当前鼠标所在模块
        /// </summary>
        public BingData ItemMouseon
        {
            get { return _itemMouseon; }
            // Repaints at once, so an outside assignment shows without a mouse move. The next move
            // compares against this value, so such an assignment also decides whether that move
            // raises an event.
            set { _itemMouseon = value; Invalidate(); }
        }

        public void Init(List<BingData> datasource)
        {
            _listItem = datasource;
            for (int i = 0; i < _listItem.Count; i++)
            {
                // Cells take the current Height, so a later height change needs another Init.
                _listItem[i].Bounds = new Rectangle(i * 135, 0, 135, this.Height);
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (BingData item in _listItem)
            {
                if (item == _itemMouseon)
                {
                    // Alpha 80 lets the parent background show through a light white wash behind
                    // the hovered cell.
                    using (SolidBrush b = new SolidBrush(Color.FromArgb(80, 255, 255, 255))) e.Graphics.FillRectangle(b, item.Bounds);
                }
                Image img = item == _itemMouseon ? item.MouseImageOn : item.MouseImageNormal;
                // The 32x32 icon sits 8 pixels in from the cell's left edge and is centred
                // vertically; a 50-pixel-tall cell puts it at y 9.
                if (img != null) e.Graphics.DrawImage(img, new Rectangle(item.Bounds.X + 8, item.Bounds.Y + (item.Bounds.Height - 32) / 2, 32, 32));
                // Text uses the cell minus its first 40 pixels, starting just right of the icon.
                TextRenderer.DrawText(e.Graphics, item.Text, this.Font, new Rectangle(item.Bounds.X + 40, item.Bounds.Y, item.Bounds.Width - 40, item.Bounds.Height), Color.White, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            BingData item = _listItem.Find(m => m.Bounds.Contains(e.Location));
            // Events fire only when the hovered item changes, not on every move within one item.
            if (item == _itemMouseon) return;
            this.ItemMouseon = item;
            this.Cursor = item == null ? Cursors.Default : Cursors.Hand;
            if (item == null)
            {
                // Leaving the control raises no mouse move here, so this fires only when the
                // pointer crosses into the empty area past the last cell.
                if (MessageCloseEvent != null) MessageCloseEvent();
            }
            else if (MessageMoveEvent != null)
            {
                // Adding this.Left turns the cell's x into the parent's coordinates; with Left 20,
                // hovering the third item reports 290.
                MessageMoveEvent(item, this.Left + item.Bounds.X);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            BingData item = _listItem.Find(m => m.Bounds.Contains(e.Location));
            if (item != null && MessageClickEvent != null) MessageClickEvent(item);
        }

        public class BingData
        {
            public string Text { get; set; }
            public object Data { get; set; }
            public Image MouseImageNormal { get; set; }
            public Image MouseImageOn { get; set; }
            public Rectangle Bounds { get; set; }
        }

        public delegate void MessageMoveEventHandler(BingData bingdata, int locationx);
        public delegate void MessageClickEventHandler(BingData bingdata);
        public delegate void MessageCloseHandler();
    }
}
