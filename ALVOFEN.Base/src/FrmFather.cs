/*
 * Hosts several FrmManage windows as tabs inside one container form, with a side list (ucFormList)
 * used to switch between them. Init, Add and ActivateChild all go through GetTabPage, which finds
 * or creates the tab whose Text equals the MenuForm's FormID, and then through DockForm, which
 * turns the form into a borderless child filling that tab. Clicking an item in the list selects
 * the tab with the same FormID. CloseForm closes either one tab or the whole container, and Split
 * turns every docked form back into a separate top-level window before disposing the container.
 * MaxWindow toggles a screen-filling size and is triggered by a double click detected in
 * OnMouseDown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ALVOFEN.Base.Comm;
using ALVOFEN.Utility;
using System.Threading;
using ALVOFEN.WinControl.BaseForm;
using ALVOFEN.WinControl;
using ALVOFEN.Base.Interface;
using ALVOFEN.Base.Properties;

namespace ALVOFEN.Base
{
    public class FrmFather : FrmBase, ISkin, ILanguage
    {
        #region 字段和属性

        /// <summary>
        /// Size and location saved just before MaxWindow fills the screen, so the next toggle can
        /// restore them; a zero width, height or coordinate is treated as "nothing saved".
        /// </summary>
        private Size _oldSize = new Size(0, 0);
        private Point _oldLocation = new Point(0, 0);
        /// <summary>
        /// Tracks MaxWindow's own screen-filling state, which is separate from WindowState because
        /// MaxWindow sets Size and Location directly instead of maximizing.
        /// </summary>
        private bool _isMaxWindowState = false;
        /// <summary>
        /// Position and time of the previous mouse-down, compared against the next one to detect a
        /// double click.
        /// </summary>
        private Point _oldMouseClickPoint = new Point(0, 0);
        private DateTime _oldMouseClickTime = DateTime.Now;

        private System.ComponentModel.IContainer components = null;
        private SkinTabControl tabMain;
        private UCFormListNew ucFormList;

        #endregion

        #region 构造函数
        /// <summary>
        /// Both constructors wire the list-click handler before Init so that ucFormList already
        /// raises into it while the initial tabs are built.
        /// </summary>
        public FrmFather(List<MenuForm> list)
        {
            InitializeComponent();
            InitEvent();
            Init(list);
        }

        public FrmFather(MenuForm item)
        {
            InitializeComponent();
            InitEvent();
            List<MenuForm> list = new List<MenuForm>();
            list.Add(item);
            Init(list);
        }
        #endregion

        #region 注册事件
        private void InitEvent()
        {
            // FormID is the key that ties a list item to its tab, since every tab page's Text is
            // set to the FormID that created it.
            ucFormList.ItemClickEvent += delegate(MenuForm e1)
            {
                int index = -1;
                // 查询控件的集合
                int i = 0;
                foreach (TabPage iControl in tabMain.TabPages)
                {
                    if (iControl.Text == e1.FormID)
                    {
                        index = i;
                        break;
                    }
                    i++;
                }
                try
                {
                    if (index >= 0)
                    {
                        tabMain.SelectedIndex = index;
                    }
                    // If Form is set but is not a FrmManage, the cast yields null and reading Text
                    // throws; the catch below logs that instead of letting the click fail.
                    this.Text = e1.Form == null ? Resources.Str_FrmFather_Combine : (e1.Form as FrmManage).Text;
                }
                catch (Exception ex)
                {
                    ALVOFEN.Main.Common.LogMange.WriteException(ex.Message);
                }
            };
        }

        #endregion

        #region 加载
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!DesignMode)
            {
                // The DesignMode guard keeps the designer from reading the application parameter
                // store; TopMost is on only when the stored value is exactly "1".
                this.TopMost = GParamHelper.GetCommParmByEnum(EnumCommParam.TopMost) == "1";
            }
            SetSkinControl();
            Comm.GWinform.Singleton.RetLocation(this);
        }
        #endregion

        #region  事件
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // A click counts as the second half of a double click only when it lands strictly
            // within 5 px on each axis of the previous one, e.g. (100,40) then (103,42) qualifies
            // but (100,40) then (105,40) does not.
            if (_oldMouseClickPoint.X + 5 > e.Location.X && _oldMouseClickPoint.X - 5 < e.Location.X && _oldMouseClickPoint.Y + 5 > e.Location.Y && _oldMouseClickPoint.Y - 5 < e.Location.Y)
            {
                TimeSpan ts = DateTime.Now - _oldMouseClickTime;
                // TotalSeconds < 2 is the deciding test; a second click 1.2 s after the first
                // toggles MaxWindow, one after 2.5 s just becomes the new first click.
                if (ts.Days == 0 && ts.Hours == 0 && ts.Minutes == 0 && ts.TotalSeconds < 2)
                {
                    //双击
                    MaxWindow();
                    // Resetting the stored point makes the next click compare against the origin
                    // instead of this click, so a third quick click does not toggle the size back.
                    _oldMouseClickPoint = new Point(0, 0);//只能连续双击
                    _oldMouseClickTime = DateTime.Now;
                    return;
                }
            }
            _oldMouseClickPoint = e.Location;//只能连续双击
            _oldMouseClickTime = DateTime.Now;
        }
        #endregion

        #region 控制
        /// <summary>
        /// 初始化集合的窗体菜单列表
        /// </summary>
        /// <param name="list"></param>
        public void Init(List<MenuForm> list)
        {
            // The first pass strips shadows and hides every live form before any tab exists, so no
            // form is shown as a free window while docking.
            FrmManage form;
            foreach (MenuForm item in list)
            {
                form = item.Form as FrmManage;
                if (!form.IsDisposed)
                {
                    // 阴影窗体
                    if (this.Shadow)
                    {
                        form.ShowShadowWindow(false);
                    }
                    form.Shadow = false;
                    // 隐藏非Dock窗体
                    if (form.Visible)
                    {
                        form.Hide();
                    }
                }
            }
            // Tabs are cleared and rebuilt from the list; items sharing a FormID get one tab, and
            // the later DockForm replaces the earlier form in it because DockForm clears the page.
            this.ucFormList.InitDate(list); // 初始化菜单
            this.tabMain.TabPages.Clear();
            foreach (MenuForm item in list)
            {
                System.Tuple<TabPage, bool> tp = GetTabPage(item);
                DockForm(tp.Item1, item.Form as FrmManage);
            }
        }

        /// <summary>
        /// 新增菜单窗体
        /// </summary>
        /// <param name="item"></param>
        public void Add(MenuForm item)
        {
            // An existing tab means the form is already docked, so it is only selected; a newly
            // created tab gets the form docked into it.
            this.ucFormList.AddItem(item);
            System.Tuple<TabPage, bool> tp = GetTabPage(item);
            if (tp.Item2)
            {
                DockForm(tp.Item1, item.Form as FrmManage);
            }
            else
            {
                this.tabMain.SelectedTab = tp.Item1;
            }
        }

        /// <summary>
        /// 装载窗体
        /// </summary>
        /// <param name="page">父容器</param>
        /// <param name="form">要挂载的窗体</param>
        public void DockForm(TabPage page, FrmManage form)
        {
            // A null form leaves the tab empty; ActivateChild treats an empty tab as "not docked
            // yet" and docks again on the next call.
            if (form == null) return;
            #region 窗体处理
            // 在任务栏不显示
            if (form.ShowInTaskbar)
            {
                form.ShowInTaskbar = false;
            }
            // 隐藏非Dock窗体
            if (form.Visible)
            {
                // 阴影窗体
                if (this.Shadow)
                {
                    form.ShowShadowWindow(false);
                }
                form.Shadow = false;
            }
            // IsNeedChangeCanSize records that resizing was on before docking, so Split can turn
            // CanResize back on only for forms that originally had it.
            if (!form.CanResize)
            { }
            else
            {
                form.IsNeedChangeCanSize = true;
                form.CanResize = false; // 禁止改变大小
            }
            #endregion

            // TopLevel must be false before the form is added to a control collection, because
            // WinForms rejects adding a top-level control as a child.
            form.TopLevel = false;
            form.Dock = DockStyle.Fill;
            // Clearing first keeps exactly one form per tab, so Split and ActivateChild can rely
            // on Controls[0] being that tab's form.
            page.Controls.Clear();
            page.Controls.Add(form);
            form.Shadow = false;
            if (!form.Visible)
                form.Show();
            // 设置标题栏
            this.Text = form.Text;
            this.tabMain.SelectedTab = page;
        }

        /// <summary>
        /// 激活窗体
        /// </summary>
        /// <param name="item"></param>
        public void ActivateChild(MenuForm item)
        {
            // A tab with controls already holds its form and only needs selecting; an empty tab,
            // including one GetTabPage just created, gets the list item and the docked form.
            System.Tuple<TabPage, bool> tp = GetTabPage(item);
            if (tp.Item1.Controls.Count > 0)
            {
                this.ucFormList.SeleteItem(item);
                this.tabMain.SelectedTab = tp.Item1;
            }
            else
            {
                this.ucFormList.AddItem(item);
                DockForm(tp.Item1, item.Form as FrmManage);
            }

            // Restoring from minimized before Activate ensures the requested tab is actually
            // visible to the user.
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            Activate();
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="form"></param>
        public void CloseForm(FrmManage form)
        {
            // The FormID is built from the form's type name, so the matching tab is found only
            // when the form was originally registered with that same type name as FormID.
            CloseForm(new MenuForm() { Form = form, FormID = form.GetType().ToString(), Image = form.DisplayImage });
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="item"></param>
        public void CloseForm(MenuForm item)
        {
            bool isCloseFormWindow = false; //是否关闭窗口
            // With a single tab there is nothing else to keep, so the whole container is closed
            // without asking.
            if (this.tabMain.TabPages.Count > 1) //有多个会话
            {
                FrmMsgBox msg = new FrmMsgBox(GAppInfo.AppName, "关闭此窗口所有会话还是仅关闭当前会话?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                msg.FirstButtonText = "关闭所有";
                msg.SecondButtonText = "关闭当前";
                DialogResult result = msg.ShowDialog(this);
                // OK closes the whole window, Cancel aborts without closing anything, and any
                // other result falls through to removing only the matching tab.
                switch (result)
                {
                    case DialogResult.OK:
                        isCloseFormWindow = true;
                        break;
                    case DialogResult.Cancel:
                        return;
                }
            }
            else
            {
                isCloseFormWindow = true;
            }
            if (isCloseFormWindow)
            {
                // Close followed by Dispose releases the container and every form docked in its
                // tabs, since they are its child controls.
                this.Close();
                this.Dispose();
                return;
            }
            // Switching to the first tab before removal moves the selection away from the tab
            // about to be removed.
            this.tabMain.SelectedIndex = 0;
            TabPage tabPage = null;
            foreach (TabPage item1 in this.tabMain.TabPages)
            {
                if (item1.Text == item.FormID)
                {
                    tabPage = item1;
                    break;
                }
            }
            // The FormID is removed from the GWinform registry, and pending window messages are
            // processed with a short pause, before the tab itself is taken out of the control.
            GWinform.Singleton.Remove(item.FormID);
            Application.DoEvents();
            Thread.Sleep(200);
            if (tabPage != null)
                this.tabMain.TabPages.Remove(tabPage);
            this.ucFormList.RemoveItem(item);
            this.ucFormList.Refresh();
        }

        /// <summary>
        /// 拆分当前界面
        /// </summary>
        public void Split()
        {
            // The start point centers a 1000x633 window on the primary working area; for a
            // 1920x1040 area that is (460,203).
            Point originalLocation = new Point((System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - 1000) / 2, (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - 633) / 2);
            this.Hide();
            int i = 0; //计数器
            // Page 0 is removed on every pass whether or not it held a form, so the loop always
            // ends once the tabs are exhausted.
            while (this.tabMain.TabPages.Count > 0)
            {
                TabPage tabPage = this.tabMain.TabPages[0];
                if (tabPage.Controls.Count > 0)
                {
                    FrmManage form = tabPage.Controls[0] as FrmManage;
                    if (form != null)
                    {
                        try
                        {
                            //删除Dock状态
                            form.Hide();
                            // Detaching from the page and setting TopLevel back to true is
                            // required before the form can be shown as an independent window.
                            form.Parent = null;
                            form.TopLevel = true;
                            // 阴影窗体
                            form.Shadow = true;
                            form.ShowInTaskbar = true;
                            form.Size = new Size(1000, 633);
                            // Each split form is cascaded 10 px right and down from the previous
                            // one: with the start point above, the third form (i = 2) lands at
                            // (480,223); i only advances for forms that were split without an
                            // exception.
                            form.Location = new Point(originalLocation.X + i * 10, originalLocation.Y + i * 10);
                            if (form.IsNeedChangeCanSize)
                            {
                                form.CanResize = true;
                            }
                            form.ShowShadowWindow(true);
                            form.Show();
                            i++;
                        }
                        catch (Exception e)
                        {
                            ALVOFEN.Main.Common.LogMange.WriteException("拆分窗口异常:" + e.Message);
                        }
                    }
                }
                this.tabMain.TabPages.Remove(tabPage);
            }
            if (!this.IsDisposed)
            {
                this.Close();
                this.Dispose();
            }
            // The FormCombine parameter is stored as "0" after the container is gone.
            GParamHelper.UpdateCommParmByEnum(EnumCommParam.FormCombine, "0");
        }

        /// <summary>
        /// 左Dbl最大化窗体
        /// </summary>
        public void MaxWindow()
        {
            // Leaving the Maximized state first lets the explicit Size and Location below take
            // effect.
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            if (_isMaxWindowState)
            {
                // Without a saved size the window falls back to 1024x650; a saved location with
                // any coordinate at or below zero is replaced by centering, e.g. 1024x650 on a
                // 1920x1040 working area gives (448,195).
                if (_oldSize.Width == 0 || _oldSize.Height == 0)
                {
                    this.Size = new Size(1024, 650);
                }
                else
                {
                    this.Size = _oldSize;
                }
                if (_oldLocation.X <= 0 || _oldLocation.Y <= 0)
                {
                    this.Location = new Point((System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - this.Size.Width) / 2, (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - this.Size.Height) / 2);
                }
                else
                {
                    this.Location = _oldLocation;
                }
                _isMaxWindowState = false;
            }
            else
            {
                // The current bounds are saved before the window is stretched over the whole
                // primary working area, so the next call can restore them.
                _oldSize = this.Size;
                _oldLocation = this.Location;
                this.Location = new Point(0, 0);
                this.Size = new Size(Screen.PrimaryScreen.WorkingArea.Width, System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height);
                _isMaxWindowState = true;
            }
        }
        #endregion

        #region 辅助
        /// <summary>
        /// 获取Tab页,并检查是否需要创建新的
        /// </summary>
        /// <param name="item"></param>
        /// <returns>Item1标签页;Item2true 是否需要创建标签页</returns>
        private System.Tuple<TabPage, bool> GetTabPage(MenuForm item)
        {
            // 查询控件的集合
            foreach (TabPage iControl in tabMain.TabPages)
            {
                if (iControl.Text == item.FormID)
                {
                    return new System.Tuple<TabPage, bool>(iControl, false);
                }
            }

            #region 如果为找到
            TabPage page = new TabPage();
            page.Location = new Point(0, 0);
            page.Name = "page" + item.FormID;
            page.Padding = new Padding(0);
            page.Size = new Size(935, 609);
            page.TabIndex = 0;
            page.Text = item.FormID;
            page.UseVisualStyleBackColor = true;

            tabMain.TabPages.Add(page);
            return new System.Tuple<TabPage, bool>(page, true);
            #endregion
        }
        #endregion

        #region 辅助方法
        /// <summary>
        /// 在界面线程上同步执行委托
        /// </summary>
        /// <param name="invokeMethod"></param>
        public void InvokeMethod(ThreadStart invokeMethod)
        {
            // Runs the delegate through GControlHelper with this form as the target control.
            GControlHelper.InvokeMethod(this, invokeMethod);
        }

        public void ShowErr(string strErr)
        {
            GMsgBox.ShowErr(this, strErr);
        }

        public void ShowMessage(string strMsg)
        {
            GMsgBox.ShowMessage(this, strMsg);
        }

        public bool ShowYesNo(string strMsg)
        {
            return GMsgBox.ShowYesNo(this, strMsg);
        }

        public DialogResult ShowYesNoCancel(string strMsg)
        {
            return GMsgBox.ShowYesNoCancel(this, strMsg);
        }
        public string LanguageID { get; set; }
        public virtual void SetLanguageControl()
        {
        }
        public void SetLanguageID()
        {
        }

        #region 更换皮肤
        /// <summary>
        /// 皮肤ID
        /// </summary>
        protected string _SkinID;
        public string SkinID
        {
            get { return _SkinID; }
            set
            {
                _SkinID = value;
            }
        }

        /// <summary>
        /// Called from OnLoad; overrides can extend it, and the base version only applies the skin
        /// provider's back color.
        /// </summary>
        public virtual void SetSkinControl()
        {
            this.BackColor = GSkinProvider.Singleton.BackColor;
        }
        #endregion
        #endregion

        #region 设计器生成的代码
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tab control's top edge sits above the client area and to the right of the 62-px-wide
        /// form list, which is the control used for switching between tabs.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFather));
            this.tabMain = new ALVOFEN.WinControl.SkinTabControl();
            this.ucFormList = new UCFormListNew();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabMain.BaseColor = System.Drawing.Color.Transparent;
            this.tabMain.BorderColor = System.Drawing.Color.Transparent;
            this.tabMain.BtnArrowDown = ((System.Drawing.Image)(resources.GetObject("tabMain.BtnArrowDown")));
            this.tabMain.BtnArrowHover = ((System.Drawing.Image)(resources.GetObject("tabMain.BtnArrowHover")));
            this.tabMain.BtnArrowNorml = ((System.Drawing.Image)(resources.GetObject("tabMain.BtnArrowNorml")));
            this.tabMain.Location = new System.Drawing.Point(59, -26);
            this.tabMain.Margin = new System.Windows.Forms.Padding(0);
            this.tabMain.Name = "tabMain";
            this.tabMain.PageColor = System.Drawing.Color.Transparent;
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(969, 666);
            this.tabMain.TabIndex = 1;
            // 
            // ucFormList
            // 
            this.ucFormList.BackColor = System.Drawing.Color.Transparent;
            this.ucFormList.BackgroundImage = global::ALVOFEN.Base.Properties.Resources.father_tab_shadow;
            this.ucFormList.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucFormList.ForeColor = System.Drawing.Color.Black;
            this.ucFormList.IsDoubleBuffer = false;
            this.ucFormList.LanguageID = null;
            this.ucFormList.Location = new System.Drawing.Point(1, 1);
            this.ucFormList.Name = "ucFormList";
            this.ucFormList.Size = new System.Drawing.Size(62, 632);
            this.ucFormList.SkinID = null;
            this.ucFormList.TabIndex = 2;
            // 
            // FrmFather
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CaptionHeight = 3;
            this.ClientSize = new System.Drawing.Size(1024, 633);
            this.CloseBoxSize = new System.Drawing.Size(0, 0);
            this.ControlBoxOffset = new System.Drawing.Point(-10, 0);
            this.Controls.Add(this.ucFormList);
            this.Controls.Add(this.tabMain);
            this.EffectCaption = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaxSize = new System.Drawing.Size(0, 0);
            this.MinimumSize = new System.Drawing.Size(700, 500);
            this.MiniSize = new System.Drawing.Size(0, 0);
            this.Name = "FrmFather";
            this.RoundStyle = ALVOFEN.WinControl.RoundStyle.None;
            this.ShowBorder = false;
            this.Text = "合并窗体";
            this.ResumeLayout(false);

        }
        #endregion
    }

    /// <summary>
    /// Describes one hostable form: FormID names its tab and list item, and Form must be a
    /// FrmManage for docking to take place.
    /// </summary>
    [Serializable]
    public class MenuForm : EventArgs
    {
        /// <summary>
        /// Compared against TabPage.Text in every lookup, so two items with the same FormID share
        /// one tab.
        /// </summary>
        public String FormID { get; set; }
        public Image Image { get; set; }
        public Object Form { get; set; }
        public Rectangle Bounds { get; set; }
    }
}
