/*
 * Child form that shows a strip of menu entries in plMenu and a left-aligned tab control with one
 * page per entry, each page holding that entry's Child control. The constructor asks the virtual
 * GetMenuControl for the entries, builds the menu list from them, then fills the pages. Clicking a
 * menu item raises MenuItemClickEvent, which leads to SelectTab and switches the visible page.
 * Close, minimize, maximize, top-most and combine commands go to the parent FrmFather when the
 * form is hosted non-top-level inside one, and are handled by this form otherwise. MaxWindow
 * toggles between saved bounds and the primary working area, and a quick second click in
 * OnMouseDown also toggles it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ALVOFEN.Base.Comm;
using ALVOFEN.Base.Entity;
using ALVOFEN.WinControl;

namespace ALVOFEN.Base
{
    /// <summary>
    /// 功能管理窗口
    /// </summary>
    public partial class FrmManage : FrmChild
    {
        #region 变量
        /// <summary>
        /// Default image passed to FrmVersion when the system-information menu item is clicked.
        /// </summary>
        private Image _DisplayImage = Properties.Resources.menu_default;
        /// <summary>
        /// 菜单列表
        /// </summary>
        private List<MenuEntity> _listMenu = new List<MenuEntity>();
        /// <summary>
        /// 显示图片
        /// </summary>
        public Image DisplayImage
        {
            get { return _DisplayImage; }
            set { _DisplayImage = value; }
        }
        /// <summary>
        /// 菜单列表
        /// </summary>
        public List<MenuEntity> ListMenu
        {
            // Returns the list instance itself, not a copy; the menu and tab pages are built from
            // it only when InitMenuControl and CreateControls run.
            get { return _listMenu; }
        }
        /// <summary>
        /// 点击内图表时是否改变窗体可变状态
        /// </summary>
        public bool IsNeedChangeCanSize { get { return _IsNeedChangeCanSize; } set { _IsNeedChangeCanSize = value; } }

        private bool _IsNeedChangeCanSize = false;
        /// <summary>
        /// Menu list created by InitMenuControl; it stays null until then, which is why
        /// SelectAndClickItem checks it.
        /// </summary>
        private UCModelList _modellist;
        #endregion

        #region 构造函数

        public FrmManage()
        {
            InitializeComponent();

            if (this.DesignMode)
                return;

            // Order matters: _listMenu must be filled first, because CreateMenuControls sizes the
            // list from its count, InitMenuControl selects its first entry, and CreateControls
            // makes one page per entry.
            _listMenu = GetMenuControl();
            InitMenuControl();
            CreateControls();
        }


        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (this.DesignMode)
                return;

            GWinform.Singleton.RetLocation(this);
            // Moves the tab control to the back of the z-order, below the menu panel and the
            // maximize button.
            this.tabMain.SendToBack();
        }
        #endregion

        #region 重载函数

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Escape closes the form through CloseClickEx and is not passed on to the base
            // handler.
            if (e.KeyData == Keys.Escape)
            {
                CloseClickEx();
                return;
            }
            base.OnKeyDown(e);
        }


        #endregion

        #region 初始化函数
        /// <summary>
        /// Hook for subclasses; the base returns an empty list, so a plain FrmManage has no menu
        /// entries and no tab pages.
        /// </summary>
        protected virtual List<MenuEntity> GetMenuControl()
        {
            return new List<MenuEntity>();
        }
        protected void InitMenuControl()
        {
            _modellist = CreateMenuControls();

            if (_listMenu.Count > 0)
            {
                // Preselects the first entry only when there is one; an empty list leaves nothing
                // selected.
                _modellist.ItemSelected = _listMenu[0];
            }

            _modellist.DataSoure = _listMenu;
            // The panel is widened to the list's width before the list is docked into it, so
            // DockStyle.Fill keeps that width instead of shrinking the list to the panel's
            // designer width of 78.
            this.plMenu.Width = this._modellist.Width;
            this.plMenu.Controls.Clear();
            this.plMenu.Controls.Add(this._modellist);
        }


        protected UCModelList CreateMenuControls()
        {
            UCModelList modellist = new UCModelList();
            modellist.Dock = DockStyle.Fill;
            modellist.Location = new Point(0, 0);
            modellist.Padding = new Padding(0);
            modellist.Margin = new Padding(0);
            modellist.Name = "ucmodellist";
            // Width is 88 pixels per entry and height matches the panel's 72; for example, three
            // entries give 264 by 72.
            modellist.Size = new Size(this._listMenu.Count * 88, 72);
            modellist.BackColor = Color.Transparent;
            // Each menu click switches the tab page to the clicked entry.
            modellist.MenuItemClickEvent += (item) =>
            {
                SelectTab(item);
            };
            return modellist;
        }

        protected void CreateControls()
        {
            // GetTabPage creates a page for each entry that has none, so every entry gets a page
            // even when its Child is null.
            foreach (MenuEntity entity in _listMenu)
            {
                AddControl(entity);
            }
        }
        #endregion
        #region 窗口管理

        /// <summary>
        /// Pages are found by the name "tp" plus the lowercased ID, so ID "Order" maps to
        /// "tporder". When no page matches, a new empty page is added and returned, so entries with
        /// the same ID share one page.
        /// </summary>
        protected TabPage GetTabPage(string id)
        {
            foreach (TabPage page in tabMain.TabPages)
            {
                if (page.Name == "tp" + id.ToString().ToLower())
                {
                    return page;
                }
            }

            TabPage tabPage = new TabPage();
            tabPage.Name = "tp" + id.ToString().ToLower();
            tabPage.Padding = new Padding(0);
            tabPage.Margin = new Padding(0);
            tabPage.Size = new Size(this.tabMain.Width - 10, this.tabMain.Height - 8);
            tabPage.TabIndex = 0;
            tabPage.Text = "";
            tabPage.UseVisualStyleBackColor = true;
            this.tabMain.TabPages.Add(tabPage);

            return tabPage;
        }


        /// <summary>
        /// Looking up an unknown ID adds an empty page as a side effect; the result is the page's
        /// first control, or null when the page is empty.
        /// </summary>
        protected Control GetControl(string id)
        {
            TabPage tabPage = GetTabPage(id);
            if (tabPage == null)
                return null;

            if (tabPage.Controls.Count == 0)
            {
                return null;
            }


            return tabPage.Controls[0];
        }


        protected void AddControl(MenuEntity func)
        {
            TabPage tabPage = GetTabPage(func.ID);
            AddControl(tabPage, func.Child);
        }


        protected void AddControl(Control father, Control child)
        {
            if (father == null)
                return;

            if (child == null)
                return;

            // The child fills the page; the Contains check keeps the same control from being added
            // twice.
            child.Dock = DockStyle.Fill;
            child.Size = father.Size;

            if (!father.Controls.Contains(child))
            {
                father.Controls.Add(child);
            }
        }

        /// <summary>
        /// Sets IsSeleted on each UCModel directly inside plMenu so that only the one whose
        /// Model.ID equals func.ID is marked, with the setter run only when the state changes. It
        /// then shows the page whose lowercased name matches; if none matches, the current page
        /// stays.
        /// </summary>
        protected virtual void SelectTab(MenuEntity func)
        {
            foreach (object control in plMenu.Controls)
            {
                UCModel ucModel = control as UCModel;
                if (ucModel != null)
                {
                    if (ucModel.Model.ID == func.ID)
                    {
                        if (!ucModel.IsSeleted)
                            ucModel.IsSeleted = true;
                    }
                    else
                    {
                        if (ucModel.IsSeleted)
                            ucModel.IsSeleted = false;
                    }
                }

            }

            foreach (TabPage tabPage in tabMain.TabPages)
            {
                if (tabPage.Name.ToLower() == "tp" + func.ID.ToString().ToLower())
                {
                    tabMain.SelectedTab = tabPage;
                    return;
                }
            }
        }

        /// <summary>
        /// 选择子窗口
        /// </summary>
        /// <param name="menuid"></param>
        public void SelectAndClickItem(string menuid)
        {
            if (this._modellist != null)
                this._modellist.SelectAndClickItem(menuid);
        }
        /// <summary>
        /// 设置皮肤
        /// </summary>
        public override void SetSkinControl()
        {
            base.SetSkinControl();
            foreach (TabPage tp in tabMain.TabPages)
            {
                foreach (Control ctrl in tp.Controls)
                {

                    // Errors from one control's skin update are caught and ignored, so the
                    // remaining controls are still reskinned.
                    try
                    {
                        if (ctrl is UserControlBase)
                        {
                            (ctrl as UserControlBase).SetSkinControl();
                        }
                        if (ctrl is FrmChild)
                        {
                            (ctrl as FrmChild).SetSkinControl();
                        }
                    }
                    catch { }
                }
            }
        }
        #endregion
        #region 刷新菜单
        public void RefreshMenu()
        {
            // Top-most is checked when the stored common parameter is "1"; combine is checked when
            // the form is hosted inside a FrmFather.
            this.tsmTopMast.Checked = GParamHelper.GetCommParmByEnum(EnumCommParam.TopMost) == "1";
            this.tsmCombine.Checked = !this.TopLevel && this.ParentForm is FrmFather;
        }
        private void tsmTopMast_Click(object sender, EventArgs e)
        {
            // Flips the check, stores it as "1" or "0", then applies top-most to the hosting
            // FrmFather if there is one, else to this form.
            this.tsmTopMast.Checked = !this.tsmTopMast.Checked;
            GParamHelper.UpdateCommParmByEnum(EnumCommParam.TopMost, this.tsmTopMast.Checked ? "1" : "0");

            if (!this.TopLevel && this.ParentForm is FrmFather)
            {
                (this.ParentForm as FrmFather).TopMost = this.tsmTopMast.Checked;
            }
            else
            {
                this.TopMost = this.tsmTopMast.Checked;
            }
        }

        private void tsmCombine_Click(object sender, EventArgs e)
        {
            // When hosted, the parent splits this form out; when standalone, GWinform combines the
            // windows.
            if (!this.TopLevel && this.ParentForm is FrmFather)
            {
                (this.ParentForm as FrmFather).Split();
            }
            else
            {
                GWinform.Singleton.Combine();
            }
        }
        private void tsmDescribe_Click(object sender, EventArgs e)
        {
            // The version dialog needs the assembly's file path; without an assembly or a location
            // it returns with no dialog.
            Assembly assembly = Assembly.GetAssembly(this.GetType());
            if (assembly == null)
                return;

            string location = assembly.Location;
            if (String.IsNullOrEmpty(location))
                return;

            FrmVersion fms = new FrmVersion(this.Text, location, DisplayImage);
            GFormHelper.ShowDialog(this, fms);
        }
        #endregion


        private void btnMaxWindow_Click(object sender, EventArgs e)
        {
            if (!this.TopLevel && this.ParentForm is FrmFather)
            {
                (this.ParentForm as FrmFather).MaxWindow();
            }
            else
            {
                MaxWindow();
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (this.DesignMode)
                return;

            // Refreshes the menu checks on every visibility change, so they reflect any combine or
            // split that happened since.
            RefreshMenu();
        }

        protected override void OnCloseClick(object e)
        {
            // Hosted forms ask the parent FrmFather to close them; standalone forms close
            // normally.
            if (!this.TopLevel && this.ParentForm is FrmFather)
            {
                (this.ParentForm as FrmFather).CloseForm(this);
            }
            else
            {
                base.OnCloseClick(e);
            }
        }

        protected override void OnMaxWindowClick(object e)
        {
            if (!this.TopLevel && this.ParentForm is FrmFather)
            {
                (this.ParentForm as FrmFather).MaxWindowClickEx(this.ParentForm as FrmFather);
            }
            else
            {
                base.OnMaxWindowClick(e);
            }
        }

        protected override void OnMinWindowClick(object e)
        {
            if (!this.TopLevel && this.ParentForm is FrmFather)
            {
                (this.ParentForm as FrmFather).MinWindowClickEx(this.ParentForm as FrmFather);
            }
            else
            {
                base.OnMinWindowClick(e);
            }
        }

        protected virtual void FrmManage_SysBottomClick(object sender)
        {
            // Opens the system menu near the top-right corner, e.g. at x 880 on a form 1000 wide.
            this.cmsSys.Show(this, this.Width - 120, 20);
        }
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Removes this window from the GWinform registry, which is keyed by the full type name.
            GWinform.Singleton.Remove(this.GetType().ToString());
        }


        /// <summary>
        /// Position and time of the previous mouse-down, used to detect a double click.
        /// </summary>
        Point _oldMouseClickPoint = new Point(0, 0);//上次点击窗体的点
        DateTime _oldMouseClickTime = DateTime.Now;//最后一次点击的时间

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            TimeSpan span = DateTime.Now - _oldMouseClickTime;
            // A second press within 5 pixels on both axes (exclusive) and under 2 seconds toggles
            // maximize. Example: a press at (100,50) then one at (104,53) one second later
            // toggles, but one at (105,50) does not. After a toggle, the stored point goes back to
            // (0,0), so a third quick click does not toggle again.
            if (_oldMouseClickPoint.X + 5 > e.Location.X && _oldMouseClickPoint.X - 5 < e.Location.X && _oldMouseClickPoint.Y + 5 > e.Location.Y && _oldMouseClickPoint.Y - 5 < e.Location.Y
                && span.Days == 0 && span.Hours == 0 && span.Minutes == 0 && span.TotalSeconds < 2)
            {
                if (!this.TopLevel && this.ParentForm is FrmFather)
                {
                    (this.ParentForm as FrmFather).MaxWindow();
                }
                else
                {
                    MaxWindow();
                }

                _oldMouseClickPoint = new Point(0, 0);
                _oldMouseClickTime = DateTime.Now;
            }
            else
            {
                _oldMouseClickPoint = e.Location;
                _oldMouseClickTime = DateTime.Now;
            }
        }

        /// <summary>
        /// Bounds saved before filling the working area, restored on the next toggle.
        /// </summary>
        Size _oldSize = new Size(0, 0);//正常显示的Size
        Point _oldLocation = new Point(0, 0);//正常显示的Location
        bool _isMaxWindowState = false;
        [Description("窗体最大化和最小化")]
        public void MaxWindow()
        {
            // Restores a minimized window first so the size and location changes below take
            // effect.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }

            if (_isMaxWindowState)
            {
                // A zero saved size falls back to 1024 by 650.
                if (_oldSize.Width == 0 || _oldSize.Height == 0)
                {
                    this.Size = new Size(1024, 650);
                }
                else
                {
                    this.Size = _oldSize;
                }
                // A saved location with either coordinate at or below zero is replaced by
                // centering on the primary working area, e.g. 1024 by 650 in 1920 by 1040 gives
                // (448,195).
                if (_oldLocation.X <= 0 || _oldLocation.Y <= 0)
                {
                    this.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - this.Size.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - this.Size.Height) / 2);
                }
                else
                {
                    this.Location = _oldLocation;
                }
                _isMaxWindowState = false;
            }
            else
            {
                // Saves the current bounds, then fills the primary working area from (0,0) with
                // WindowState left unchanged.
                _oldSize = this.Size;
                _oldLocation = this.Location;

                this.Location = new Point(0, 0);
                this.Size = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
                _isMaxWindowState = true;
            }
        }

    }
}
