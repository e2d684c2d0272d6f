/*
 * Draws a horizontal strip of menu entries from a list of MenuEntity objects and turns mouse input
 * on that strip into hover highlighting, selection and a click callback. Painting lays the items
 * out left to right and writes each item's rectangle back into its Bounds. The mouse handlers
 * hit-test against those stored rectangles, so an item can only be hovered or clicked after a
 * paint has placed it. Hover and selection are kept in two private fields, and DrawItem compares
 * them by reference to decide which items get the highlight image.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using ALVOFEN.Base.Entity;
using System.Windows.Forms;
using ALVOFEN.Base.Properties;
using System.ComponentModel;
using ALVOFEN.Base.Comm;

namespace ALVOFEN.Base
{
    /// <summary>
    /// UCModelList 列表
    /// </summary>
    public class UCModelList : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Backing list for DataSoure; painting and hit testing read it directly, and when it is
        /// null every handler returns early.
        /// </summary>
        private List<MenuEntity> _listItem = new List<MenuEntity>();
        public delegate void MenuItemClickHandler(MenuEntity msg);

        /// <summary>
        /// Public delegate field rather than an event; OnMouseDown and both SelectAndClickItem
        /// overloads call it with the chosen entity when it is set.
        /// </summary>
        public MenuItemClickHandler MenuItemClickEvent;
        #region 变量
        [Description("点击按钮坐标")]
        private Point _m_ptMousePos = new Point();
        [Description("当前鼠标Menuitem")]
        private MenuEntity _itemmouseon = null;
        [Description("数据源")]
        public List<MenuEntity> DataSoure
        {
            get
            {
                return _listItem;
            }
            set
            {
                // Replacing the list does not reset hover or selection, so those fields can still
                // reference entities from the old list until the next mouse move or selection.
                _listItem = value;
                Invalidate();
            }
        }
        [Description("当前选中Menuitem")]
        private MenuEntity _itemSelected = null;
        public MenuEntity ItemSelected
        {
            get { return _itemSelected; }
            // Setting it only repaints; unlike SelectAndClickItem it does not call
            // MenuItemClickEvent.
            set { _itemSelected = value; Invalidate(); }
        }
        #endregion
        public UCModelList()
        {
            InitializeComponent();
            // Double buffering together with UserPaint and AllPaintingInWmPaint lets OnPaint draw
            // the whole strip itself, and ResizeRedraw repaints on every size change.
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.ResizeRedraw = true;
            this.Size = new Size(890, 400);
            this.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = Color.Black;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_listItem == null)
            {
                return;
            }
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

            // Every item gets a fixed 78 by 72 slot, starting at the top-left corner.
            Rectangle rectItem = new Rectangle(0, 0, 78, 72);

            using (SolidBrush brush = new SolidBrush(Color.Red))
            {
                // The loop runs i from 1 to Count and reads index i - 1, visiting every item once
                // in list order.
                for (int i = 1, j = _listItem.Count; i < j + 1; i++)
                {
                    MenuEntity model = _listItem[i - 1];
                    DrawItem(g, model, ref rectItem, brush);
                    //为菜单赋值
                    model.Bounds = new Rectangle(rectItem.Location, rectItem.Size);
                    // The next slot starts 10 pixels after this one: items land at X = 0, 88, 176
                    // and so on, all at Y = 0.
                    rectItem.X = rectItem.Right + 10;
                }
            }

        }
        #region 菜单项信息区域

        /// <summary>
        /// Draws one entity in rectItem: the highlight image first when it is the hovered or the
        /// selected entity, then the entity's ICO on top, so the icon stays visible over the
        /// highlight. rectItem is only read here.
        /// </summary>
        protected void DrawItem(Graphics g, MenuEntity info, ref Rectangle rectItem, SolidBrush brush)
        {
            //画鼠标移动状态
            if (_itemmouseon == info)
            {
                g.DrawImage(Resources.manage_selected, rectItem);
            }

            //画鼠标选中状态
            if (_itemSelected == info)
            {
                g.DrawImage(Resources.manage_selected, rectItem);
            }

            if (info.ICO != null)
            {
                g.DrawImage(info.ICO, rectItem);
            }
            #endregion
        }

        #region 重载鼠标事件
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_listItem == null)
            {
                return;
            }
            _m_ptMousePos = e.Location;
            int i = 0;
            int count = _listItem.Count;
            int hitCount = 0;
            // Every item's area is invalidated on each move so a highlight left on the previous
            // item is erased; when several bounds contain the point, the last one in the list
            // becomes the hovered item.
            for (; i < count; i++)
            {
                MenuEntity model = _listItem[i];
                Rectangle bounds = model.Bounds;
                //判断进入鼠标区域
                if (bounds.Contains(_m_ptMousePos))
                {
                    _itemmouseon = model;
                    this.Cursor = System.Windows.Forms.Cursors.Hand;
                    hitCount++;
                }
                this.Invalidate(new Rectangle(model.Bounds.X, model.Bounds.Y, model.Bounds.Width, model.Bounds.Height));
            }
            //判断离开按钮区域，重置为默认
            if (hitCount <= 0)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                _itemmouseon = null;
                this.Invalidate();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            this.Focus();
            _m_ptMousePos = e.Location;
            if (_listItem == null)
            {
                return;
            }
            // Each item whose bounds contain the click becomes the selected entity and is passed
            // to MenuItemClickEvent; a click outside all items leaves the selection unchanged.
            for (int i = 0, j = _listItem.Count; i < j; i++)
            {
                MenuEntity model = _listItem[i];
                if (model.Bounds.Contains(_m_ptMousePos))
                {
                    _itemSelected = model;
                    //执行委托
                    if (MenuItemClickEvent != null)
                    {
                        MenuItemClickEvent(model);
                    }
                }
            }
        }

        [Description("点击并选择该菜单项")]
        public void SelectAndClickItem(MenuEntity item)
        {
            _itemSelected = item;
            this.Invalidate();
            //执行委托
            if (MenuItemClickEvent != null)
            {
                MenuItemClickEvent(item);
            }
        }

        [Description("点击并选择该菜单项")]
        public void SelectAndClickItem(string id)
        {
            if (_listItem == null)
            {
                return;
            }

            // Matches ID case-insensitively through ToLower and takes the first match; id must not
            // be null, and an unknown id leaves the selection and the delegate untouched.
            MenuEntity item = _listItem.Find(m => { return m.ID.ToLower() == id.ToLower(); });
            if (item != null)
            {
                SelectAndClickItem(item);
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Only the hover is cleared; the selection stays highlighted after the mouse leaves.
            _itemmouseon = null;
            this.Invalidate();
        }
        #endregion
    }
}
