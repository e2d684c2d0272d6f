/*
 * Owner-drawn drop-down menu that lays groups out as 135-pixel columns. Each column has a bold
 * header row with its child entries in 25-pixel rows beneath, and the control sizes itself to fit
 * the tallest column. Mouse moves track the hovered child for the highlight and hand cursor. A
 * press on a child records it in ItemSelected and raises MessageClickEvent. Only children are
 * hit-tested, so group headers never react.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ALVOFEN.Base;

namespace ALVOFEN.Main.MainEx
{
    /// <summary>
    /// 360主界面模块的下拉子菜单：每组一列（135 像素宽），组名在上，菜单逐行列出
    /// </summary>
    public class UCTopPageMenuUnit : UserControlBase
    {
        private List<BingData> _listItem = new List<BingData>();
        private BingData _itemMouseon;

        public MessageClickEventHandler MessageClickEvent;

        public UCTopPageMenuUnit()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// 当前选中菜单
        /// </summary>
        public BingData ItemSelected { get; set; }

        /// <summary>
        /// 子菜单在模块右侧展开时为 true（左边框线），否则右对齐
        /// </summary>
        public bool IsRightLine { get; set; }

        public void Init(List<BingData> datasource)
        {
            _listItem = datasource;
            int rows = 1;
            for (int i = 0; i < _listItem.Count; i++)
            {
                // Header row of group i: x = i * 135, with a 5-pixel top margin, so headers span y
                // 5 to 30.
                _listItem[i].Bounds = new Rectangle(i * 135, 5, 135, 25);
                for (int j = 0; j < _listItem[i].Childs.Count; j++)
                {
                    // Children start right under the header; group 1, child 2 gets the rectangle
                    // (135, 80, 135, 25).
                    _listItem[i].Childs[j].Bounds = new Rectangle(i * 135, 30 + j * 25, 135, 25);
                }
                // rows counts the header plus the children of the tallest group. It starts at 1,
                // so groups without children still leave one row.
                rows = System.Math.Max(rows, _listItem[i].Childs.Count + 1);
            }
            // Height adds 10 pixels of margin: a tallest group of 4 children gives rows 5 and
            // height 135. An empty list still gets one 135-pixel column.
            this.Size = new Size(System.Math.Max(1, _listItem.Count) * 135, rows * 25 + 10);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.FillRectangle(Brushes.White, this.ClientRectangle);
            g.DrawRectangle(Pens.LightGray, 0, 0, this.Width - 1, this.Height - 1);
            foreach (BingData group in _listItem)
            {
                TextRenderer.DrawText(g, group.Text, new Font(this.Font, FontStyle.Bold), group.Bounds, Color.FromArgb(68, 68, 68), TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
                foreach (BingData menu in group.Childs)
                {
                    if (menu == _itemMouseon) g.FillRectangle(new SolidBrush(Color.FromArgb(198, 223, 241)), menu.Bounds);
                    TextRenderer.DrawText(g, menu.Text, this.Font, menu.Bounds, menu.IsRedColor ? Color.Red : this.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
                }
            }
        }

        /// <summary>
        /// Returns the first child whose rectangle holds the point, searching the groups in order.
        /// Headers are never tested, so a point over one yields null.
        /// </summary>
        private BingData Find(Point p)
        {
            foreach (BingData group in _listItem)
            {
                BingData menu = group.Childs.Find(m => m.Bounds.Contains(p));
                if (menu != null) return menu;
            }
            return null;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            BingData menu = Find(e.Location);
            // Repaints and swaps the cursor only when the hovered child changes, not on every move
            // inside one entry.
            if (menu == _itemMouseon) return;
            _itemMouseon = menu;
            this.Cursor = menu == null ? Cursors.Default : Cursors.Hand;
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            BingData menu = Find(e.Location);
            // Presses on headers or empty space are ignored and leave ItemSelected unchanged.
            if (menu == null) return;
            this.ItemSelected = menu;
            if (MessageClickEvent != null) MessageClickEvent(menu);
        }

        public class BingData
        {
            public BingData()
            {
                Childs = new List<BingData>();
            }

            public string Text { get; set; }
            public object Data { get; set; }
            public bool IsRedColor { get; set; }
            public List<BingData> Childs { get; set; }
            public Rectangle Bounds { get; set; }
        }

        public delegate void MessageClickEventHandler(BingData bingdata);
    }
}
