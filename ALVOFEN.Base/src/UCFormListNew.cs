/*
 * Shows a vertical, scrollable list of MenuForm tabs and draws each one in a 76-pixel row with a
 * custom scroll bar. OnPaint lays out the rows shifted by the scroll value and stores each row's
 * rectangle in the item's Bounds, in unscrolled content coordinates. The mouse handlers then
 * hit-test against those stored Bounds after adding the scroll value to the pointer, so hit
 * testing depends on a paint having run. Hover and selection are tracked as MenuForm references
 * but matched by FormID. A click selects a tab and invokes ItemClickEvent with it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ALVOFEN.Base.Properties;
using ALVOFEN.WinControl;


namespace ALVOFEN.Base
{
    /// <summary>
    /// 选项卡集合（垂直）
    /// </summary>
    public class UCFormListNew : UserControlBase
    {
        /// <summary>
        /// ResizeRedraw makes a width change repaint, which re-lays out the rows and their Bounds.
        /// The scroll bar is created with this control as its owner. The background is white at
        /// alpha 50, so it is partly transparent.
        /// </summary>
        public UCFormListNew()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.ResizeRedraw = true;
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.Black;
            this._chatVScroll = new ChatListVScroll(this);
            this.BackColor = System.Drawing.Color.FromArgb(50, 255, 255, 255);
        }

        #region Event
        /// <summary>
        /// ItemClickEvent is a plain public delegate field rather than an event, so callers assign
        /// or combine it directly. OnMouseDown invokes it with the tab that was hit.
        /// </summary>
        public delegate void ItemClickHandle(MenuForm model);
        /// <summary>
        /// 选项卡选择时触发
        /// </summary>
        public ItemClickHandle ItemClickEvent;

        #endregion
        #region 私有变量
        /// <summary>
        /// 滚动条
        /// </summary>
        [Description("滚动条")]
        private ChatListVScroll _chatVScroll;
        /// <summary>
        /// 点击按钮坐标
        /// </summary>
        [Description("点击按钮坐标")]
        private Point _m_ptMousePos;
        /// <summary>
        /// 当前鼠标经过Menuitem
        /// </summary>
        [Description("当前鼠标经过Menuitem")]
        private MenuForm _itemmouseon;
        /// <summary>
        /// 当前选中Menuitem
        /// </summary>
        [Description("当前选中Menuitem")]
        private MenuForm _itemSelected;

        /// <summary>
        /// 当前选中Menuitem
        /// </summary>
        public MenuForm ItemSelected
        {
            get
            {
                return _itemSelected;
            }
            // Unlike SeleteItem, the setter does not check that the item is in the list.
            // Highlighting in DrawItem matches by FormID.
            set
            {
                _itemSelected = value;
                this.Invalidate();
            }
        }

        #endregion

        #region 数据
        /// <summary>
        /// InitDate replaces this with the caller's list reference, so later AddItem and RemoveItem
        /// calls change that same list object.
        /// </summary>
        private List<MenuForm> _list = new List<MenuForm>();

        #endregion


        #region 绘制

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// 绘图
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_list == null) return;
            Graphics m_graphics = e.Graphics;

            // Shifts drawing up by the scroll value. With Value 100, the row stored at Y 152
            // appears at screen Y 52.
            m_graphics.TranslateTransform(0, -_chatVScroll.Value);//平移
            // When the scroll bar is shown, rows are narrowed by its width so that they do not run
            // under it.
            int width = _chatVScroll.ShouldBeDraw ? this.Width - _chatVScroll.RealWidth : this.Width;
            // Each row is 76 pixels high. The icon area is the left 58 pixels of the row.
            Rectangle rect = new Rectangle(0, 0, width, 76);
            Rectangle rectimg = new Rectangle(0, 0, 58, 76);
            using (SolidBrush brush = new SolidBrush(Color.Red))
            {
                // Both rectangles advance by one row per item. For example, the third item is
                // drawn at Y 152.
                for (int i = 1, len = _list.Count; i < len + 1; i++)
                {
                    MenuForm entity = _list[i - 1];
                    DrawItem(m_graphics, entity, ref rect, ref rectimg, brush);
                    // Bounds are recorded before the transform is reset, so they stay in content
                    // coordinates. This is why the mouse handlers add the scroll value before
                    // testing them.
                    entity.Bounds = new Rectangle(rect.Location, rect.Size);
                    rect.Y = rect.Bottom;
                    rectimg.Y = rectimg.Bottom;
                }
                // Resetting the transform makes the scroll bar draw in fixed control coordinates
                // instead of scrolling with the rows.
                m_graphics.ResetTransform();
                //滚动条虚拟高度
                _chatVScroll.VirtualHeight = rect.Bottom - 70;
                // VirtualHeight was just set to the last row's bottom minus 70. With three items,
                // the bottom is 228, giving 158.
                if (_chatVScroll.ShouldBeDraw)
                    _chatVScroll.ReDrawScroll(m_graphics);
            }
        }

        /// <summary>
        /// The hover background is drawn before the selected one, so a tab that is both hovered and
        /// selected shows the selected image. The icon is drawn last, on top. The ref rectangles
        /// are read but not changed here.
        /// </summary>
        private void DrawItem(Graphics g, MenuForm item, ref Rectangle rect, ref Rectangle rectimg, SolidBrush brush)
        {
            if (_itemmouseon != null && _itemmouseon.FormID == item.FormID)
            {
                g.DrawImage(Resources.father_tab_hover, rect);
            }
            if (_itemSelected != null && _itemSelected.FormID == item.FormID)
            {
                g.DrawImage(Resources.father_tab_seleted, rect);
            }
            if (item.Image != null)
            {
                g.DrawImage(item.Image, rectimg);
            }
        }
        #endregion

        #region 重写方法 事件处理
        /// <summary>
        /// 控件上的鼠标事件， 经过
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (_list == null) return;
            //处理滚动条
            _m_ptMousePos = e.Location;
            // While the slider is being dragged, movement only moves the slider and hover tracking
            // is skipped.
            if (_chatVScroll.IsMouseDown)
            {
                _chatVScroll.MoveSliderFromLocation(e.Y);
                return;
            }

            if (_chatVScroll.ShouldBeDraw)
            {
                //滑块所在区域
                Rectangle barRegion = _chatVScroll.Bounds;
                // A pointer over the scroll bar marks all of its parts as under the mouse and
                // skips item hover. Otherwise those flags are cleared.
                if (barRegion.Contains(this._m_ptMousePos))
                {
                    _chatVScroll.IsMouseOnSlider = true;
                    _chatVScroll.IsMouseOnUp = true;
                    _chatVScroll.IsMouseOnDown = true;
                    return;
                }
                _chatVScroll.ClearAllMouseOn();
            }
            // Converts the pointer to content coordinates. A pointer at Y 40 with Value 100
            // becomes 140, which lies inside the second row (76 to 152).
            _m_ptMousePos.Y += _chatVScroll.Value;
            int itemcount = 0;
            for (int i = 0, len = _list.Count; i < len; i++)
            {
                MenuForm view = _list[i];
                if (view.Bounds.Contains(this._m_ptMousePos))
                {
                    _itemmouseon = view;
                    this.Cursor = Cursors.Hand;
                    itemcount++;
                }
                // Every row's screen rectangle is invalidated on each move, so the row that loses
                // hover is repainted as well.
                this.Invalidate(new Rectangle(view.Bounds.X, view.Bounds.Y - _chatVScroll.Value, view.Bounds.Width, view.Bounds.Height));

            }
            // When no row is hit, hover is cleared and the whole control is repainted.
            if (itemcount <= 0)
            {
                _itemmouseon = null;
                this.Cursor = Cursors.Default;
                this.Invalidate();
            }

        }
        /// <summary>
        /// 鼠标按下
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            this.Focus();
            _m_ptMousePos = e.Location;
            Point contentPoint = new Point(e.X, e.Y + _chatVScroll.Value);
            // The slider is tested in control coordinates. A left press starts a drag and records
            // MouseDownY for MoveSliderFromLocation.
            Rectangle barRegion = _chatVScroll.SliderBounds;
            if (barRegion.Contains(this._m_ptMousePos))
            {
                if ((e.Button & MouseButtons.Left) != MouseButtons.None)
                {
                    _chatVScroll.IsMouseDown = true;
                    _chatVScroll.MouseDownY = e.Y;
                }
                // base.OnMouseDown runs only on this path, so MouseDown subscribers hear about
                // slider presses only.
                base.OnMouseDown(e);
                return;
            }
            for (int i = 0, len = _list.Count; i < len; i++)
            {
                MenuForm view = _list[i];
                // Any mouse button selects the tab under the pointer, and the field is set
                // directly before ItemClickEvent is invoked.
                if (view.Bounds.Contains(contentPoint))
                {
                    _itemSelected = view;
                    ItemClickEvent(view);
                }
                this.Invalidate(new Rectangle(view.Bounds.X, view.Bounds.Y - _chatVScroll.Value, view.Bounds.Width, view.Bounds.Height));
            }
        }
        /// <summary>
        /// 鼠标松开
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Only a left release ends a slider drag.
            if (e.Button == MouseButtons.Left)
            {
                _chatVScroll.IsMouseDown = false;
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// 鼠标滚动
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Each wheel notch moves the scroll value by a fixed 50, whatever the size of Delta.
            if (e.Delta > 0)
                _chatVScroll.Value -= 50;
            if (e.Delta < 0)
                _chatVScroll.Value += 50;
            base.OnMouseWheel(e);

        }

        /// <summary>
        /// 鼠标离开
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Leaving the control clears hover and repaints.
            this._itemmouseon = null;
            this.Invalidate();
        }

        #endregion
        #region 方法
        /// <summary>
        /// 添加选项卡项
        /// </summary>
        /// <param name="model"></param>
        public void AddItem(MenuForm model)
        {
            if (_list == null)
                _list.Add(model);
            else
            {
                // An item whose FormID already exists is not added again, but it is still
                // selected.
                var mf = _list.Find(m => m.FormID == model.FormID);
                if (mf == null)
                    _list.Add(model);
            }
            SeleteItem(model);
        }



        /// <summary>
        /// 删除选项卡项
        /// </summary>
        /// <param name="model"></param>
        public void RemoveItem(MenuForm model)
        {
            if (_list == null) return;
            var mf = _list.Find(m => m.FormID == model.FormID);
            if (mf == null) return;
            // The argument is swapped for the stored instance with the same FormID, so Remove can
            // find it even when the caller passed a different object.
            foreach (var f in _list)
            {
                if (f.FormID == model.FormID)
                {
                    model = f;
                }
            }
            _list.Remove(model);
            // After any removal, the selection resets to the first remaining tab, or to null when
            // the list is empty. ItemClickEvent is not invoked.
            _itemSelected = _list.Count > 0 ? _list[0] : null;
            this.Invalidate();
        }

        /// <summary>
        /// 选中选项卡
        /// </summary>
        /// <param name="model"></param>
        public void SeleteItem(MenuForm model)
        {
            // A model whose FormID is not in the list is ignored. Otherwise the argument itself
            // becomes the selection, not the stored instance.
            var mf = _list.Find(m => m.FormID == model.FormID);
            if (mf == null) return;
            _itemSelected = model;
            this.Invalidate();
        }
        /// <summary>
        /// 绑定集合
        /// </summary>
        /// <param name="list"></param>
        public void InitDate(List<MenuForm> list)
        {
            // An empty list makes _list[0] throw ArgumentOutOfRangeException. A non-empty list
            // selects its first tab.
            _list = list;
            SeleteItem(_list[0]);
            this.Validate();
        }

        #endregion
    }
}
