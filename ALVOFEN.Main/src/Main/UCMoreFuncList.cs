/*
 * Shows a scrollable grid of plugin icons, highlights the icon under the mouse and reports clicks
 * through btnClickEvent. InitDate supplies the list; OnPaint lays the icons out row by row, draws
 * each one with DrawItem and stores its rectangle in the entity's Bounds, in scrolled content
 * coordinates. The mouse handlers hit-test those stored Bounds after adding the scroll offset to
 * the pointer's Y, so hover and click only work once a paint has run. A ChatListVScroll shares the
 * control's surface: OnPaint gives it the content height and draws it, and the mouse handlers
 * drive its slider. With IsAutoSize set, OnSizeChanged sets the height to fit all rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ALVOFEN.Base;
using ALVOFEN.WinControl;
using ALVOFEN.Main.Entity;

namespace ALVOFEN.Main.Main
{
    public class UCMoreFuncList : UserControlBase
    {
        #region 属性
        /// <summary>
        /// 是否自适应
        /// </summary>
        [Description("是否自适应")]
        public bool IsAutoSize = false;
        /// <summary>
        /// 滚动条
        /// </summary>
        [Description("滚动条")]
        private ChatListVScroll _chatVScroll;
        /// <summary>
        /// 点击按钮坐标
        /// </summary>
        [Description("点击按钮坐标")]
        private Point _m_ptMousePos = new Point();
        /// <summary>
        /// 当前鼠标经过item
        /// </summary>
        [Description("当前鼠标经过item")]
        private MianPluginsEntity _itemmouseon;

        /// <summary>
        /// 插件list
        /// </summary>
        private List<MianPluginsEntity> _listItem = new List<MianPluginsEntity>();
        /// <summary>
        /// 当前点击的插件项
        /// </summary>
        /// <param name="entity"></param>
        [Description("当前点击的插件项")]
        public delegate void btnClickHandle(MianPluginsEntity entity);

        /// <summary>
        /// Called from OnMouseClick with each plugin whose stored Bounds contain the click; while
        /// it is null, clicks on items do nothing.
        /// </summary>
        public btnClickHandle btnClickEvent;
        #endregion
        #region 构造函数
        public UCMoreFuncList()
        {
            InitializeComponent();
            //启用双缓冲
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            this.ResizeRedraw = true;
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = Color.Black;

            // OnPaint, the mouse handlers and OnSizeChanged all read this scroll bar's Value,
            // ShouldBeDraw and RealWidth, so it must exist before any of them runs.
            _chatVScroll = new ChatListVScroll(this);
            this.BackColor = Color.FromArgb(50, 255, 255, 255);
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
            // A null list paints nothing and leaves the scroll height unchanged.
            base.OnPaint(e);
            if (_listItem == null)
            {
                return;
            }
            Graphics g = e.Graphics;
            // Drawing is shifted up by the scroll offset, so item rectangles are laid out in
            // content coordinates and the same values saved into Bounds serve for hit-testing.
            g.TranslateTransform(0, -_chatVScroll.Value);
            // When the scroll bar is visible, its width is taken off the usable row width.
            int MaxItemRight = _chatVScroll.ShouldBeDraw ? this.Width - _chatVScroll.RealWidth : this.Width;
            using (SolidBrush brush = new SolidBrush(Color.Red))
            {
                int i = 1;
                int count = _listItem.Count;
                // Each cell needs about 67 pixels of width, with at least one per row; a usable
                // width of 300 gives 300 / 67 = 4 items per row.
                int lineitemcount = MaxItemRight / 67 > 1 ? MaxItemRight / 67 : 1;
                //插件项的位置
                Rectangle rectItem = new Rectangle(8, 0, 58, 76);
                // The counter runs from 1 so that i % lineitemcount == 0 marks the last item of a
                // row.
                for (; i < count + 1; i++)
                {
                    MianPluginsEntity item = _listItem[i - 1];
                    this.DrawItem(g, item, ref rectItem, brush);
                    // Bounds is written even when DrawItem skips an item that has no image, so
                    // such an item can still be hovered and clicked.
                    item.Bounds = new Rectangle(rectItem.Location, rectItem.Size);
                    // The next cell starts 10 pixels after this one: X goes 8, 76, 144, 212.
                    rectItem.X = rectItem.Right + 10;
                    rectItem.Width = 58;
                    // After a full row the next item wraps to X = 8, one pixel below, so rows sit
                    // 77 pixels apart (Y 0, 77, 154).
                    if (i % lineitemcount == 0)
                    {
                        rectItem.X = 8;
                        rectItem.Y = rectItem.Bottom + 1;
                        rectItem.Height = 76;
                    }
                }
                // The translation is undone so the scroll bar is drawn in client coordinates.
                g.ResetTransform();
                int extraRowHeight = 0;
                if (IsAutoSize)
                {
                    extraRowHeight = 76;
                }
                // rectItem now describes the slot after the last item, so its Bottom gives the
                // content height; when the last row is exactly full it already points at an empty
                // next row. For 5 items at 4 per row, rectItem is in the second row, Bottom = 77 +
                // 76 = 153; IsAutoSize subtracts 76, giving 77.
                _chatVScroll.VirtualHeight = rectItem.Bottom - extraRowHeight;
                if (_chatVScroll.ShouldBeDraw)
                {
                    _chatVScroll.ReDrawScroll(g);
                }
            }
        }
        /// <summary>
        /// 插件项绘制
        /// </summary>
        /// <param name="g"></param>
        /// <param name="model"></param>
        /// <param name="rectItem"></param>
        /// <param name="brush"></param>
        protected void DrawItem(Graphics g, MianPluginsEntity model, ref Rectangle rectItem
            , SolidBrush brush)
        {
            // An item without DisPlayImage draws nothing, not even the hover overlay.
            if (model.DisPlayImage == null)
            {
                return;
            }

            g.DrawImage(model.DisPlayImage, rectItem);
            //鼠标经过重绘底色
            if (_itemmouseon == model)
            {
                // Hover is matched by reference to the entity stored by OnMouseMove, and the
                // selection image is drawn over the icon in the same rectangle.
                g.DrawImage(Properties.Resources.menu_selected, rectItem);
            }
        }
        /// <summary>
        /// 增加ittem选中状态
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_listItem == null)
            {
                return;
            }
            _m_ptMousePos = e.Location;
            // While the slider is being dragged, movement only moves the slider and item hover is
            // not updated.
            if (_chatVScroll.IsMouseDown)
            {
                _chatVScroll.MoveSliderFromLocation(e.Y);
                return;
            }

            //鼠标滚动控件
            if (_chatVScroll.ShouldBeDraw)
            {
                // Anywhere over the scroll bar, all three of its hover flags are set together and
                // item hover is left as it was.
                if (_chatVScroll.Bounds.Contains(_m_ptMousePos))
                {
                    _chatVScroll.IsMouseOnSlider = true;
                    _chatVScroll.IsMouseOnUp = true;
                    _chatVScroll.IsMouseOnDown = true;
                    return;
                }
                _chatVScroll.ClearAllMouseOn();

            }
            // The pointer is converted to content coordinates to match the Bounds stored by
            // OnPaint.
            _m_ptMousePos.Y += _chatVScroll.Value;
            //item鼠标悬停设置
            int i = 0;
            int count = _listItem.Count;
            int existcount = 0;
            MianPluginsEntity itemmouseon;
            // If several Bounds contain the point, the last one in list order becomes the hovered
            // item.
            for (; i < count; i++)
            {
                itemmouseon = _listItem[i];
                if (itemmouseon.Bounds.Contains(_m_ptMousePos))
                {
                    _itemmouseon = itemmouseon;
                    this.Cursor = Cursors.Hand;
                    existcount++;
                }
                this.Invalidate(itemmouseon.Bounds);
            }
            // With nothing under the pointer, the cursor is restored and hover is cleared for the
            // whole control.
            if (existcount <= 0)
            {
                this.Cursor = Cursors.Default;
                _itemmouseon = null;
                this.Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Clearing hover keeps any item from staying highlighted after the pointer leaves.
            _itemmouseon = null;
            this.Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            _m_ptMousePos = e.Location;
            // point is in content coordinates for item hit-testing, while the slider test uses the
            // raw client position.
            Point point = new Point(e.X, e.Y + _chatVScroll.Value);
            if (_chatVScroll.SliderBounds.Contains(_m_ptMousePos))
            {
                if (e.Button == MouseButtons.Left)
                {
                    // A left press on the slider starts a drag that OnMouseMove follows until
                    // OnMouseUp clears IsMouseDown.
                    _chatVScroll.IsMouseDown = true;
                    _chatVScroll.MouseDownY = e.Y;
                }
                base.OnMouseDown(e);
                return;
            }

            //判断当前点击的item
            if (_listItem == null)
            {
                return;
            }
            for (int i = 0, count = _listItem.Count; i < count; i++)
            {
                MianPluginsEntity itemmouseon = _listItem[i];
                // Every item whose Bounds contain the point raises the event, not only the first.
                if (itemmouseon.Bounds.Contains(point) && btnClickEvent != null)
                {
                    btnClickEvent(itemmouseon);
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Taking focus on any press lets the control receive mouse-wheel scrolling.
            this.Focus();
            _m_ptMousePos = e.Location;
            Point point = new Point(e.X, e.Y + _chatVScroll.Value);
            if (_chatVScroll.SliderBounds.Contains(_m_ptMousePos))
            {
                if (e.Button == MouseButtons.Left)
                {
                    _chatVScroll.IsMouseDown = true;
                    _chatVScroll.MouseDownY = e.Y;
                }
                base.OnMouseDown(e);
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

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (IsAutoSize)
            {
                int count = _listItem == null ? 0 : _listItem.Count;
                int MaxItemRight = _chatVScroll.ShouldBeDraw ? this.Width - _chatVScroll.RealWidth : this.Width;
                int lineitemcount = MaxItemRight / 67 > 1 ? MaxItemRight / 67 : 1;
                // Height is rows × 77, with a partial last row counted as a full row: 5 items at 4
                // per row give 2 rows, 154 pixels; 0 items give 0.
                this.Height = (count % lineitemcount == 0 ? count / lineitemcount : count / lineitemcount + 1) * 77;
            }
        }

        #endregion
        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="entitylist"></param>
        public void InitDate(List<MianPluginsEntity> entitylist)
        {
            // Only a repaint is requested; positions and Bounds are rebuilt in OnPaint, and the
            // IsAutoSize height changes only at the next size change.
            _listItem = entitylist;
            Invalidate();
        }
    }
}
