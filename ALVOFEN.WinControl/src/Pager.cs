using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ALVOFEN.WinControl
{
    /// <summary>
    /// 分页参数: the page asked for (0-based).
    /// </summary>
    public class EventPagingArg : EventArgs
    {
        public int PageIndex { get; private set; }

        public EventPagingArg(int pageIndex)
        {
            PageIndex = pageIndex;
        }
    }

    /// <summary>
    /// 分页控件: 首页/上一页/下一页/末页 and, when ShowPageSize, a page size list. PageCurrent is 0-based and the page count
    /// is TotalCount / PageSize rounded up. Going to another page raises EventPaging, whose result is the new TotalCount.
    /// </summary>
    public class Pager : UserControl
    {
        public delegate int EventPagingHandler(EventPagingArg e);

        /// <summary>
        /// 翻页: returns the total record count.
        /// </summary>
        public event EventPagingHandler EventPaging;

        private readonly FlowLayoutPanel _panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft, BackColor = Color.Transparent, WrapContents = false };
        private readonly Label _info = new Label { Name = "lblInfo", AutoSize = true, Margin = new Padding(3, 8, 10, 0) };
        private readonly ComboBox _size = new ComboBox { Name = "cmbPageSize", DropDownStyle = ComboBoxStyle.DropDownList, Width = 50, Margin = new Padding(3, 4, 3, 0) };
        private readonly Button _first, _prev, _next, _last;
        private int _pageSize = 20;

        [Category("Skin")] public Color BeginColor { get; set; } = Color.FromArgb(242, 242, 242);
        [Category("Skin")] public Color EndColor { get; set; } = Color.FromArgb(242, 242, 242);
        [Category("Skin")] public Color TopLineColor { get; set; } = Color.FromArgb(205, 205, 205);
        [Category("Page"), Description("当前页(从0开始)")] public int PageCurrent { get; set; }
        [Category("Page"), Description("总记录数")] public int TotalCount { get; set; }

        [Category("Page"), Description("每页记录数")]
        public int PageSize
        {
            get { return _pageSize; }
            set { _pageSize = value; _size.Text = value.ToString(); }
        }

        [Category("Page"), Description("是否显示每页记录数")]
        public bool ShowPageSize
        {
            get { return _size.Visible; }
            set { _size.Visible = value; }
        }

        private int PageCount
        {
            get { return _pageSize > 0 ? (TotalCount + _pageSize - 1) / _pageSize : 0; }
        }

        public Pager()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            _last = AddButton("btnLast", "末页", () => PageCount - 1);
            _next = AddButton("btnNext", "下一页", () => PageCurrent + 1);
            _prev = AddButton("btnPrev", "上一页", () => PageCurrent - 1);
            _first = AddButton("btnFirst", "首页", () => 0);
            _panel.Controls.Add(_info);
            _size.Items.AddRange(new object[] { "10", "20", "50", "100" });
            _size.SelectedIndexChanged += delegate
            {
                int size = int.Parse(_size.Text);
                if (size == _pageSize)
                    return;
                _pageSize = size;
                GoTo(0);
            };
            _panel.Controls.Add(_size);
            Controls.Add(_panel);
            RefreshUI();
        }

        private Button AddButton(string name, string text, Func<int> page)
        {
            Button b = new Button { Name = name, Text = text, AutoSize = true, FlatStyle = FlatStyle.Flat, Margin = new Padding(2, 3, 2, 0), Cursor = Cursors.Hand };
            b.FlatAppearance.BorderColor = Color.FromArgb(205, 205, 205);
            b.Click += delegate { GoTo(page()); };
            _panel.Controls.Add(b);
            return b;
        }

        /// <summary>
        /// Moves to page index (when it exists), asks EventPaging for its data and takes the count it returns.
        /// </summary>
        private void GoTo(int index)
        {
            if (index < 0 || (index >= PageCount && index != 0))
                return;
            PageCurrent = index;
            if (EventPaging != null)
                TotalCount = EventPaging(new EventPagingArg(index));
            RefreshUI();
        }

        /// <summary>
        /// Shows PageCurrent, PageSize and TotalCount as they are now.
        /// </summary>
        public void RefreshUI()
        {
            int count = PageCount;
            _info.Text = string.Format("共{0}条记录 第{1}/{2}页", TotalCount, count == 0 ? 0 : PageCurrent + 1, count);
            _first.Enabled = _prev.Enabled = PageCurrent > 0;
            _next.Enabled = _last.Enabled = PageCurrent < count - 1;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (Width <= 0 || Height <= 0)
                return;
            using (LinearGradientBrush b = new LinearGradientBrush(ClientRectangle, BeginColor, EndColor, LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(b, ClientRectangle);
            using (Pen p = new Pen(TopLineColor))
                e.Graphics.DrawLine(p, 0, 0, Width, 0);
        }
    }
}
