/*
 * Shows a vertical strip of tab items, one UCFormItem per MenuForm, inside a FlowLayoutPanel with
 * a custom scroll bar. Init, Add and Remove first re-invoke themselves on the UI thread, then
 * update _listID and the panel's controls together, matching entries by FormID. After each change
 * one item is marked selected. ResetSize gives the panel 76 pixels per entry, and ShowScroll shows
 * the bar when the panel is taller than the control. Scrolling moves the panel by setting its Top
 * to minus the bar value, and clicking an item selects it and raises ItemClick with that item's
 * MenuForm.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace ALVOFEN.Base
{
    internal partial class UCFormList : UserControl
    {
        public UCFormList()
        {
            InitializeComponent();
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.StandardDoubleClick, false);
            SetStyle(ControlStyles.Selectable, true);
            UpdateStyles();//刷新 
        }

        public delegate void InitHandler(List<MenuForm> listID);
        /// <summary>
        /// Stores the given list reference and rebuilds all items; only the last entry is selected,
        /// so with 3 forms indices 0 and 1 are unselected and 2 is selected, and an empty list
        /// leaves the panel empty.
        /// </summary>
        public void Init(List<MenuForm> listID)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has run the rebuild.
                this.Invoke(new InitHandler(Init), new object[] { listID });
                return;
            }
            ListID = listID;
            plMain.Controls.Clear();
            int count = 0;
            foreach (MenuForm form in listID)
            {
                UCFormItem uc = CreteItem(form);
                if (count == listID.Count - 1)
                {
                    uc.IsSeleted = true;
                }
                else
                {
                    uc.IsSeleted = false;
                }
                plMain.Controls.Add(uc);
                count++;
            }
            ResetSize();
        }

        public delegate void AddHandler(MenuForm form);
        /// <summary>
        /// A form whose FormID is already in the list is not added again; its existing item is
        /// selected instead.
        /// </summary>
        public void Add(MenuForm form)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new AddHandler(Add), new object[] { form });
                return;
            }
            MenuForm entity = _listID.Find(m => m.FormID == form.FormID);
            if (entity == null)
            {
                _listID.Add(form);
                UCFormItem uc = CreteItem(form);
                plMain.Controls.Add(uc);
                RefreshItemSelected(uc);
                ResetSize();
            }
            else
            {
                RefreshItemSelected(entity);
            }
        }

        public delegate void RemoveHandler(MenuForm form);
        /// <summary>
        /// The entry is removed from the data list and its control from the panel independently by
        /// FormID. Afterwards the first remaining item is selected, whichever item was selected
        /// before.
        /// </summary>
        public void Remove(MenuForm form)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new RemoveHandler(Remove), new object[] { form });
                return;
            }
            MenuForm entity = _listID.Find(m => m.FormID == form.FormID);
            if (entity != null)
            {
                _listID.Remove(entity);
            }
            UCFormItem uc = null;
            foreach (Control cl in plMain.Controls)
            {
                UCFormItem uci = cl as UCFormItem;
                if (uci != null && uci.BingEntity.FormID == form.FormID)
                {
                    uc = uci; break;
                }
            }
            if (uc != null)
            {
                plMain.Controls.Remove(uc);
            }
            if (plMain.Controls.Count > 0)
            {
                RefreshItemSelected(plMain.Controls[0] as UCFormItem);
            }
            ResetSize();
        }

        /// <summary>
        /// 数据列表
        /// </summary>
        public List<MenuForm> ListID
        {
            get { return _listID; }
            set { _listID = value; }
        }
        private List<MenuForm> _listID = new List<MenuForm>();

        /// <summary>
        /// 创建Item
        /// </summary>
        /// <param name="form"></param>
        /// <returns></returns>
        private UCFormItem CreteItem(MenuForm form)
        {
            UCFormItem model = new UCFormItem();
            model.Padding = new Padding(0);
            model.Margin = new Padding(0);
            model.Name = "uc" + form.FormID;
            model.Dock = DockStyle.Top;
            model.Size = new Size(58, 76);
            model.SeletedImage = Properties.Resources.father_tab_seleted;
            model.NoneImage = null;
            model.HoverImage = Properties.Resources.father_tab_hover;
            model.DisPlayImageLocation = new Point(0, 0);
            model.BackColor = Color.Transparent;
            model.BingEntity = form;
            model.Click += new EventHandler(
                (object sender1, EventArgs e1) =>
                {
                    RefreshItemSelected(model);
                    this.ItemClick(this, form);
                }
                );
            return model;
        }


        /// <summary>
        /// 添加的时候重设容器
        /// </summary>
        private void ResetSize()
        {
            // The height comes from the data list count, not the control count; 6 forms give 456
            // pixels.
            plMain.Height = _listID.Count * 76 + 0;
            // Without a parent the scroll check is skipped; OnSizeChanged runs ShowScroll again
            // once the control is sized.
            if (this.Parent == null) { return; }
            ShowScroll();
        }

        /// <summary>
        /// Matches items by FormID, while the private overload below matches by control reference;
        /// both only write IsSeleted when its value changes.
        /// </summary>
        public void RefreshItemSelected(MenuForm item)
        {
            foreach (var uc in plMain.Controls)
            {
                UCFormItem ucitem = uc as UCFormItem;
                if (ucitem != null)
                {
                    if (ucitem.BingEntity.FormID == item.FormID)
                    {
                        if (!ucitem.IsSeleted)
                        {
                            ucitem.IsSeleted = true;
                        }
                    }
                    else
                    {
                        if (ucitem.IsSeleted)
                        {
                            ucitem.IsSeleted = false;
                        }
                    }
                }
            }
        }

        private void RefreshItemSelected(UCFormItem item)
        {
            foreach (var uc in plMain.Controls)
            {
                UCFormItem ucitem = uc as UCFormItem;
                if (ucitem != null)
                {
                    if (ucitem == item)
                    {
                        if (!ucitem.IsSeleted)
                        {
                            ucitem.IsSeleted = true;
                        }
                    }
                    else
                    {
                        if (ucitem.IsSeleted)
                        {
                            ucitem.IsSeleted = false;
                        }
                    }
                }
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ShowScroll();
        }

        /// <summary>
        /// 当高度超出页面时显示滚动条
        /// </summary>
        private void ShowScroll()
        {
            // When everything fits, the panel returns to the top and the bar is hidden with zero
            // width.
            if (plMain.Height <= this.Height)
            {
                plMain.Top = 0;
                vsbar.Width = 0;
                vsbar.Visible = false;
                return;
            }
            // The maximum equals the overflow; a 456-pixel panel in a 400-pixel control gives 56.
            vsbar.Maximum = plMain.Height - this.Height;
            // Removing before adding keeps a single subscription however often ShowScroll runs.
            vsbar.Scroll -= new ScrollEventHandler(vsbar_Scroll);
            vsbar.Scroll += new ScrollEventHandler(vsbar_Scroll);
            vsbar.Visible = true;
            vsbar.Width = 10;
            vsbar.BringToFront();
        }

        /// <summary>
        /// 滚动时变化界面位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void vsbar_Scroll(Object sender, ScrollEventArgs e)
        {
            plMain.Top = -vsbar.Value;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!vsbar.Visible) { return; }
            // Wheel steps are 5 pixels, clamped to 0 and Maximum; a Value of 3 scrolled up becomes
            // 0, and 54 scrolled down with Maximum 56 becomes 56.
            if (e.Delta > 0)
            {
                if ((vsbar.Value - 5) > 0)
                {
                    vsbar.Value -= 5;
                }
                else
                {
                    vsbar.Value = 0;
                }
            }
            else
            {
                if (vsbar.Maximum > (vsbar.Value + 5))
                {
                    vsbar.Value += 5;
                }
                else
                {
                    vsbar.Value = vsbar.Maximum;
                }
            }
            plMain.Top = -vsbar.Value;
        }

        /// <summary>
        /// A press on the control's own surface, outside any item, releases mouse capture and sends
        /// a WM_SYSCOMMAND to the parent form; nothing is sent when there is no parent form.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (this.ParentForm != null)//页面移动
            {
                ALVOFEN.WinControl.Win32.ReleaseCapture();
                ALVOFEN.WinControl.Win32.SendMessage(base.ParentForm.Handle, ALVOFEN.WinControl.Win32.WM_SYSCOMMAND, 0xF011, 0);
            }
        }

        /// <summary>
        /// 切换事件
        /// </summary>
        public event EventHandler<MenuForm> ItemClick;
    }
}
