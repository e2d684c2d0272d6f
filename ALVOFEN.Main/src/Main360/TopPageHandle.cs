/*
 * Builds and drives the main form's top navigation: a strip of module buttons, a drop-down panel
 * of grouped menu entries, a tab strip of opened menus, and a content area that shows either the
 * home control or one opened menu control inside a bordered panel. Init creates all five controls
 * and starts a pool thread that checks every 500 ms, on the form's thread, whether the drop-down
 * should close. Hovering a module fills and positions the drop-down, and clicking an entry gets
 * the menu's control from the plugin manager. UCTopPageMenuHistoryDispaly then adds or selects a
 * tab and hands the control to CreateControl for layout. The tab list decides the 25-pixel top
 * offset and which control reappears when a tab closes, and the ID "00" marks the home entry
 * throughout.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ALVOFEN.Base;
using ALVOFEN.Base.Entity;
using ALVOFEN.Main.Bll;
using ALVOFEN.Main.MainEx;
using ALVOFEN.Base.Comm;
using System.Threading;
using ALVOFEN.Main.Common;

namespace ALVOFEN.Main.Main360
{
    /// <summary>
    /// 头部页面处理类
    /// </summary>
    public class TopPageHandle
    {
        /// <summary>
        /// 菜单主界面
        /// </summary>
        FrmMain360 _Main;

        /// <summary>
        /// 首页
        /// </summary>
        MIndex _mIndex;
        /// <summary>
        /// 菜单打开显示的区域控件
        /// </summary>
        BorderPanel _mBorder;

        /// <summary>
        /// 大菜单
        /// </summary>
        UCTopPageUnit _ucTopPageUnit;
        /// <summary>
        /// 子菜单栏
        /// </summary>
        UCTopPageMenuUnit _ucTopPageMenuUnit;
        /// <summary>
        /// 菜单打开的栏目
        /// </summary>
        UCTopPageMenuHistory _ucTopPageMenuHistory;

        /// <summary>
        /// 是否结束当前类的工作
        /// </summary>
        bool _isdispose;
        /// <summary>
        /// 初始化页面处理类
        /// </summary>
        /// <param name="main"></param>
        public TopPageHandle(FrmMain360 main)
        {
            // Only the form is kept here. The child controls are created by Init, so until it runs
            // the MIndex getter returns null and the other methods find their controls unset.
            this._Main = main;
        }

        /// <summary>
        /// 首页
        /// </summary>
        [System.ComponentModel.Description("首页")]
        public MIndex MIndex
        {
            get
            {
                // Returns the instance made by CreateMIndex. The same control is also set as the
                // Child of the home MenuEntity, so the home page and this property share one
                // control.
                return this._mIndex;
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        [System.ComponentModel.Description("初始化")]
        public void Init()
        {
            // Layout is suspended while the controls are added to the form and its PanelContent,
            // so positions and anchors are applied together when ResumeLayout runs; passing false
            // forces no immediate layout.
            this._Main.SuspendLayout();

            // All five controls must be set before the thread below starts. The watcher reads
            // _ucTopPageMenuUnit and _ucTopPageUnit, and CreateControl reads _mIndex, _mBorder and
            // the tab list.
            this.CreateMIndex();
            this.CreateMBorder();
            this.CreateUCTopPageUnit();
            this.CreateUCTopPageMenuUnit();
            this.CreateUCTopPageMenuHistory();

            this._Main.ResumeLayout(false);

            // The watcher runs on a pool thread for the form's lifetime. It stops when the form is
            // disposed or Dispose sets _isdispose, but it checks only before sleeping, so one more
            // cycle can run after either happens.
            ThreadPool.QueueUserWorkItem((d) =>
                {
                    while (true)
                    {
                        if (this._Main.IsDisposed)
                        {
                            return;
                        }
                        if (_isdispose)
                        {
                            return;
                        }
                        Thread.Sleep(500);
                        // Control geometry and visibility are read and changed on the UI thread,
                        // so each check is marshalled through GControlHelper.InvokeMethod instead
                        // of running on the pool thread.
                        GControlHelper.InvokeMethod(this._Main, new ThreadStart(() =>
                        {
                            Point mouseposition = new Point(0, 0);
                            // With the drop-down hidden there is nothing to close, so the cycle
                            // ends here. Otherwise the screen cursor is converted to form client
                            // coordinates to match the rectangles below.
                            if (this._ucTopPageMenuUnit.Visible)
                            {
                                mouseposition = this._Main.PointToClient(Control.MousePosition);
                            }
                            else
                            {
                                return;
                            }
                            Rectangle rectangle1 = new Rectangle(0, 0, 0, 0); ;

                            // rectangle1 is the hovered module button in form coordinates: the
                            // strip's X plus the item's X, and the strip's fixed Y of 60 plus the
                            // item's Y. Example: strip at X 0 with item bounds (200, 5, 100, 40)
                            // gives (200, 65, 100, 40). With no hovered item it stays zero-sized
                            // and contains no point.
                            if (_ucTopPageUnit.ItemMouseon != null)
                            {
                                rectangle1 = new Rectangle(_ucTopPageUnit.Location.X + _ucTopPageUnit.ItemMouseon.Bounds.X,
                                    60 + _ucTopPageUnit.ItemMouseon.Bounds.Y, _ucTopPageUnit.ItemMouseon.Bounds.Width, _ucTopPageUnit.ItemMouseon.Bounds.Height);
                            }
                            // rectangle2 is the drop-down's own bounds. Both rectangles use form
                            // client coordinates because both controls sit directly in
                            // _Main.Controls.
                            Rectangle rectangle2 = new Rectangle(this._ucTopPageMenuUnit.Location.X,
                                this._ucTopPageMenuUnit.Location.Y, this._ucTopPageMenuUnit.Width, this._ucTopPageMenuUnit.Height);

                            // The drop-down stays open while the cursor is over the button that
                            // opened it or over the panel itself, so the user can move from one to
                            // the other. Anywhere else it is hidden and the hovered item is
                            // cleared.
                            if ((rectangle1.Contains(mouseposition) || rectangle2.Contains(mouseposition)))
                            {
                                return;
                            }
                            this.UCTopPageMenuUnitHide();

                        }
                                                ));
                    }
                });
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        [System.ComponentModel.Description("释放资源")]
        public void Dispose()
        {
            // Only raises the flag the watcher loop polls; no control is removed or disposed here.
            this._isdispose = true;
        }

        /// <summary>
        /// 打开菜单
        /// </summary>
        /// <param name="menuid"></param>
        /// <param name="isshowmessage"></param>
        [System.ComponentModel.Description("打开菜单")]
        public void OpenMenu(string menuid, bool isshowmessage)
        {
            // A null or empty ID is ignored silently, even when isshowmessage is true.
            if (string.IsNullOrEmpty(menuid))
            {
                return;
            }

            // The lookup uses the menus held by GMenuManage. An ID not in that list is treated as
            // a menu without permission, and the tooltip appears only when isshowmessage is true.
            MenuEntity menu = GMenuManage.Singleton.ListMenu.Find(m => m.ID == menuid);

            if (menu == null)
            {
                if (isshowmessage)
                {
                    GControlHelper.ShowToolTip(this._Main, "您没有该菜单的功能权限！");
                }
                return;
            }
            string tips = string.Empty;

            // The plugin is asked for the menu's control only while Child is null, and the result
            // is kept on the MenuEntity, so reopening reuses that instance. If the plugin returns
            // no Control, Child stays null and the display call below stops, unless OpenSpecilMenu
            // supplies a control for this ID.
            if (menu.Child == null)
            {
                menu.Child = MyPluginsManage.Singleton.SendMessage(menu.PluginID, EnumSendMsgToPluginType.GetMenu, menu.ID) as Control;
                tips = menu.Name;
            }


            // isneedclose defaults to true, so a menu opened this way gets a closable tab.
            this.UCTopPageMenuHistoryDispaly(menu);

        }
        /// <summary>
        /// 获取已打开菜单控件
        /// </summary>
        /// <param name="menuid"></param>
        /// <returns></returns>
        [System.ComponentModel.Description("获取已打开菜单控件")]
        public Control GetMenuControl(string menuid)
        {
            // Only menus that currently have a tab are found. The home entry is never added to the
            // tab list, so asking for "00" returns null.
            if (string.IsNullOrEmpty(menuid))
            {
                return null;
            }
            var itemOpend = this._ucTopPageMenuHistory.ListItem.Find(m => (m.Data as MenuEntity).ID == menuid);

            if (itemOpend == null)
            {
                return null;
            }

            // Returns the control stored on the tab when it was created, which is the menu's Child
            // at that time.
            return itemOpend.Contorl as Control;
        }

        /// <summary>
        /// 创建首页
        /// </summary>
        private void CreateMIndex()
        {
            // The guard keeps a repeated Init from adding a second home control.
            if (this._mIndex != null)
            {
                return;
            }
            this._mIndex = new MIndex();
            this._mIndex.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._mIndex.Location = new Point(10, 10);
            this._mIndex.Name = "mIndex";
            // The control is sized to PanelContent with a 10-pixel margin on every side: a
            // 1000×600 panel gives a 980×580 control at (10, 10). CreateControl later recomputes
            // this to make room for tabs.
            this._mIndex.Size = new Size(this._Main.PanelContent.Width - 20, this._Main.PanelContent.Height - 20);
            this._mIndex.TabIndex = 0;
            this._mIndex.Visible = true;
            this._mIndex.Dock = DockStyle.None;
            this._Main.PanelContent.Controls.Add(this._mIndex);
        }

        /// <summary>
        /// 创建一个可以显示边框控件
        /// </summary>
        private void CreateMBorder()
        {

            // Uses the same guard and geometry as the home control. The border panel starts hidden
            // and is shown by CreateControl only when a non-home control is displayed.
            if (this._mBorder != null)
            {
                return;
            }
            this._mBorder = new BorderPanel();
            this._mBorder.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._mBorder.Location = new Point(10, 10);
            this._mBorder.Name = "mIndex";
            this._mBorder.Size = new Size(this._Main.PanelContent.Width - 20, this._Main.PanelContent.Height - 20);
            this._mBorder.TabIndex = 0;
            this._mBorder.Visible = false;
            this._mBorder.Dock = DockStyle.None;
            this._Main.PanelContent.Controls.Add(this._mBorder);
        }

        /// <summary>
        /// 创建头部控件
        /// </summary>
        private void CreateUCTopPageUnit()
        {
            // The control and its three event handlers are set up only once, but the module list
            // below is rebuilt on every call.
            if (this._ucTopPageUnit == null)
            {
                this._ucTopPageUnit = new UCTopPageUnit();
                this._ucTopPageUnit.Location = new Point(0, 60);
                // The strip sits at Y 60 across the full form width. The watcher's rectangle1
                // repeats that 60 to convert item bounds, so both values must change together.
                this._ucTopPageUnit.Size = new Size(this._Main.Width, 50);
                this._ucTopPageUnit.Dock = DockStyle.None;
                this._ucTopPageUnit.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
                this._ucTopPageUnit.Visible = true;
                this._Main.Controls.Add(this._ucTopPageUnit);

                // On hover, the "00" module closes any open drop-down, and any other module fills
                // the drop-down and shows it at the item X passed in locationx. Data that is not a
                // MenuModule is ignored.
                this._ucTopPageUnit.MessageMoveEvent += new UCTopPageUnit.MessageMoveEventHandler((UCTopPageUnit.BingData bingdata, int locationx) =>
                    {
                        MenuModule module = bingdata.Data as MenuModule;
                        if (module == null)
                        {
                            return;
                        }
                        if (module.ID == "00")
                        {
                            UCTopPageMenuUnitHide();
                            return;
                        }
                        UCTopPageMenuUnitDispaly(module, locationx);
                    });
                // A click acts only for "00", which shows the home page. Clicks on other modules
                // do nothing here, since their drop-down is opened by the hover handler.
                this._ucTopPageUnit.MessageClickEvent += new UCTopPageUnit.MessageClickEventHandler((UCTopPageUnit.BingData bingdata) =>
                    {
                        MenuModule module = bingdata.Data as MenuModule;
                        if (module == null)
                        {
                            return;
                        }
                        if (module.ID == "00")
                        {
                            UCTopPageMenuHistoryDispaly();
                        }
                    });

                // The strip's close event hides the drop-down and clears the hovered item, the
                // same way the watcher does.
                this._ucTopPageUnit.MessageCloseEvent += new UCTopPageUnit.MessageCloseHandler(() =>
                    {
                        UCTopPageMenuUnitHide();
                    });
            }
            try
            {
                // Creates one button item per module, in GMenuManage order, with the module itself
                // in Data so the handlers above can cast it back.
                var ListBingData = new System.Collections.Generic.List<UCTopPageUnit.BingData>();
                foreach (MenuModule module in GMenuManage.Singleton.ListModule)
                {
                    ListBingData.Add(new UCTopPageUnit.BingData()
                                                {
                                                    Text = module.ModuleName,
                                                    Data = module,
                                                    MouseImageNormal = module.NoramlImage,
                                                    MouseImageOn = module.MouseMoveOnImage
                                                });
                }
                this._ucTopPageUnit.Init(ListBingData);
            }
            catch (Exception ex)
            {
                // A failure while building the module items is logged rather than thrown, so Init
                // still goes on to create the remaining controls.
                LogMange.WriteException(ex.Message);
            }
        }

        /// <summary>
        /// 创建子菜单控件
        /// </summary>
        private void CreateUCTopPageMenuUnit()
        {
            // The instance is kept across calls, but its appearance and position are reset each
            // time.
            if (this._ucTopPageMenuUnit == null)
            {
                this._ucTopPageMenuUnit = new UCTopPageMenuUnit();
            }
            // An alpha of 50 out of 255 on white gives a mostly transparent background.
            this._ucTopPageMenuUnit.BackColor = System.Drawing.Color.FromArgb(50, 255, 255, 255);
            this._ucTopPageMenuUnit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._ucTopPageMenuUnit.ForeColor = System.Drawing.Color.Black;
            this._ucTopPageMenuUnit.IsDoubleBuffer = false;
            this._ucTopPageMenuUnit.ItemSelected = null;
            this._ucTopPageMenuUnit.LanguageID = null;
            // This is only a starting position; UCTopPageMenuUnitDispaly moves the panel under the
            // hovered module before showing it.
            this._ucTopPageMenuUnit.Location = new System.Drawing.Point(79, 58);
            this._ucTopPageMenuUnit.Name = "ucTopPageMenuUnit";
            this._ucTopPageMenuUnit.SkinID = null;
            this._ucTopPageMenuUnit.TabIndex = 0;
            this._ucTopPageMenuUnit.Visible = false;
            // The plugin is asked again on every click on an entry, unlike OpenMenu, which asks
            // only while Child is null. The menu's tab is then opened or selected.
            this._ucTopPageMenuUnit.MessageClickEvent += new UCTopPageMenuUnit.MessageClickEventHandler((UCTopPageMenuUnit.BingData bingdata) =>
                {
                    MenuEntity menu = bingdata.Data as MenuEntity;
                    menu.Child = MyPluginsManage.Singleton.SendMessage(menu.PluginID, EnumSendMsgToPluginType.GetMenu, menu.ID) as Control;
                    this.UCTopPageMenuHistoryDispaly(menu);
                });
            // The drop-down is added to the form itself, not to PanelContent, so it can lie over
            // the strip and the content area and share form coordinates with the watcher.
            this._Main.Controls.Add(_ucTopPageMenuUnit);
        }

        /// <summary>
        /// 显示菜单
        /// </summary>
        /// <param name="module"></param>
        /// <param name="locationx"></param>
        private void UCTopPageMenuUnitDispaly(MenuModule module, int locationx)
        {
            System.Collections.Generic.List<UCTopPageMenuUnit.BingData> listBingdata = new System.Collections.Generic.List<UCTopPageMenuUnit.BingData>();
            if (module == null)
            {
                return;
            }
            if (module.ID == "00")
            {
                this.UCTopPageMenuHistoryDispaly(new MenuEntity()
                                        {
                                            ID = "00",
                                            Child = this._mIndex,
                                            Name = "首页"
                                        }, false);
                return;
            }
            // Builds a two-level list with one group item per MenuGroup and one child item per
            // MenuEntity. Entries whose MenuType is 5 are flagged IsRedColor.
            foreach (MenuGroup group in module.ListGroup)
            {
                var listMenuEntity = group.ListMenu;
                UCTopPageMenuUnit.BingData groupdata = new UCTopPageMenuUnit.BingData()
                {
                    Text = group.GroupName
                };
                foreach (MenuEntity menu in listMenuEntity)
                {
                    groupdata.Childs.Add(new UCTopPageMenuUnit.BingData()
                    {
                        Text = menu.Name,
                        Data = menu,
                        IsRedColor = menu.MenuType == 5
                    });
                }
                listBingdata.Add(groupdata);
            }
            // The width checked below is read after Init has received the new items.
            this._ucTopPageMenuUnit.Init(listBingdata);

            bool isRightLine = true;
            // If the panel would run past the form's right edge, it is shifted left and
            // IsRightLine is cleared. Example: form width 1000, panel width 400 and locationx 800
            // gives 1200 > 1000, so X becomes 800 + 135 − 400 = 535. The Y of 110 is the strip's
            // top (60) plus its height (50).
            if (locationx + this._ucTopPageMenuUnit.Width > this._Main.Width)
            {
                locationx = locationx + 135 - this._ucTopPageMenuUnit.Width;
                isRightLine = false;
            }
            this._ucTopPageMenuUnit.Location = new Point(locationx, 110);
            this._ucTopPageMenuUnit.IsRightLine = isRightLine;
            if (!this._ucTopPageMenuUnit.Visible)
            {
                this._ucTopPageMenuUnit.Visible = true;
            }
            // Keeps the drop-down above the other controls on the form.
            this._ucTopPageMenuUnit.BringToFront();
        }

        /// <summary>
        /// 隐藏菜单
        /// </summary>
        private void UCTopPageMenuUnitHide()
        {
            // Both steps are conditional, so calling this with nothing open changes nothing.
            // Clearing ItemMouseon also makes the watcher's rectangle1 empty.
            if (this._ucTopPageMenuUnit.Visible)
            {
                this._ucTopPageMenuUnit.Visible = false;
            }
            if (_ucTopPageUnit.ItemMouseon != null)
            {
                _ucTopPageUnit.ItemMouseon = null;
            }
        }
        /// <summary>
        /// 创建已打开的菜单栏目控件
        /// </summary>
        private void CreateUCTopPageMenuHistory()
        {
            // Like the drop-down, the instance is kept and restyled on each call. It lives in
            // PanelContent at (0, 0) with a height of 25, the same 25 pixels CreateControl
            // reserves at the top when tabs exist.
            if (this._ucTopPageMenuHistory == null)
            {
                this._ucTopPageMenuHistory = new UCTopPageMenuHistory();
            }
            this._ucTopPageMenuHistory.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            this._ucTopPageMenuHistory.BackColor = System.Drawing.Color.FromArgb(50, 180, 180, 180);
            this._ucTopPageMenuHistory.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._ucTopPageMenuHistory.ForeColor = System.Drawing.Color.Black;
            this._ucTopPageMenuHistory.IsDoubleBuffer = false;
            this._ucTopPageMenuHistory.ItemSelected = null;
            this._ucTopPageMenuHistory.LanguageID = null;
            this._ucTopPageMenuHistory.Location = new System.Drawing.Point(0, 0);
            this._ucTopPageMenuHistory.Name = "ucTopPageMenuHistory";
            this._ucTopPageMenuHistory.Size = new System.Drawing.Size(this._Main.Width, 25);
            this._ucTopPageMenuHistory.SkinID = null;
            this._ucTopPageMenuHistory.TabIndex = 1;
            // The strip starts hidden and is shown once a non-home tab is added.
            this._ucTopPageMenuHistory.Visible = false;
            // Clicking a tab reopens its menu through the normal display path, and its close
            // button removes the tab through UCTopPageMenuHistoryClose.
            this._ucTopPageMenuHistory.MessageClickEvent += new UCTopPageMenuHistory.MessageClickEventHandler((UCTopPageMenuHistory.BingData bingdata) =>
                {
                    MenuEntity menu = bingdata.Data as MenuEntity;
                    this.UCTopPageMenuHistoryDispaly(menu);
                });
            this._ucTopPageMenuHistory.MessageCloseEvent += new UCTopPageMenuHistory.MessageCloseEventHandler((UCTopPageMenuHistory.BingData bingdata) =>
                {
                    MenuEntity menu = bingdata.Data as MenuEntity;
                    this.UCTopPageMenuHistoryClose(menu);
                });
            this._Main.PanelContent.Controls.Add(_ucTopPageMenuHistory);
        }

        /// <summary>
        /// 显示已打开的栏目
        /// </summary>
        private void UCTopPageMenuHistoryDispaly()
        {
            // Shows the home control without a closable tab, then clears the tab selection so no
            // tab looks active while the home page is displayed.
            this.UCTopPageMenuHistoryDispaly(new MenuEntity()
            {
                ID = "00",
                Child = this._mIndex,
                Name = "首页"
            }, false);
            this._ucTopPageMenuHistory.ItemSelected = null;
        }

        /// <summary>
        /// 显示已打开的栏目
        /// </summary>
        /// <param name="menu">菜单</param>
        /// <param name="isneedclose">是否需要关闭按钮</param>
        private void UCTopPageMenuHistoryDispaly(MenuEntity menu, bool isneedclose = true)
        {

            // The checks run in order. A control returned by OpenSpecilMenu is shown with a border
            // and skips both the tab strip and the Child check; otherwise a menu with no Child is
            // ignored.
            if (menu == null)
            {
                return;
            }
            var onlycontrol = GMenuManage.Singleton.OpenSpecilMenu(menu.ID);
            if (onlycontrol != null)
            {
                this.CreateControl(onlycontrol, true);
                return;
            }
            if (menu.Child == null)
            {
                return;
            }
            // The drop-down is hidden only when a control is about to be shown.
            this.UCTopPageMenuUnitHide();

            // The home entry is displayed directly and never added to the tab list.
            if (menu.ID == "00") //首页
            {
                this.CreateControl(menu.Child, menu.BorderLine);
                return;
            }

            var listItem = this._ucTopPageMenuHistory.ListItem;
            // Tabs are matched by menu ID, so opening a menu a second time selects its existing
            // tab instead of adding a duplicate.
            var ItemOpend = listItem.Find(m => (m.Data as MenuEntity).ID == menu.ID);

            if (ItemOpend == null) //之前没有打开
            {
                // The tab's group text is the name of the plugin that owns the menu, or empty if
                // no loaded plugin has that ID.
                var myplugin = MyPluginsManage.Singleton.ListPlugins.Find(m => m.PluginInfo.PluginsID == menu.PluginID);
                UCTopPageMenuHistory.BingData bingdata = new UCTopPageMenuHistory.BingData()
                {
                    GroupText = myplugin == null ? string.Empty : myplugin.PluginInfo.PluginsName,
                    Text = menu.Name,
                    Data = menu,
                    Contorl = menu.Child,
                    IsNeedClose = isneedclose
                };
                listItem.Add(bingdata);
                // The strip receives the whole updated list after each addition.
                this._ucTopPageMenuHistory.Init(listItem);
                ItemOpend = bingdata;
            }

            this._ucTopPageMenuHistory.ItemSelected = ItemOpend;


            this._ucTopPageMenuHistory.Location = new Point(0, 0);
            this._ucTopPageMenuHistory.Size = new Size(this._Main.Width, 25);
            this._ucTopPageMenuHistory.Visible = true;
            // The control is laid out after the tab is added, so CreateControl sees a non-empty
            // list and reserves the 25-pixel offset.
            this.CreateControl(menu.Child, menu.BorderLine);
        }

        /// <summary>
        /// 创建显示窗口
        /// </summary>
        /// <param name="displaycontrol">已经打开需要显示的控件</param>
        private void CreateControl(Control displaycontrol, bool isshowborder)
        {
            // Whenever the tab list holds at least one item, content starts 25 pixels lower to
            // leave room for the tab strip.
            int top = 0;
            if (this._ucTopPageMenuHistory.ListItem.Count > 0)
            {
                top = 25;
            }

            displaycontrol.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            displaycontrol.Margin = new Padding(0);
            // The home control lives directly in PanelContent. It is refreshed, resized below the
            // tab strip and brought to front, while the border panel is hidden and emptied.
            // Example: a 1000×600 panel with tabs open gives location (10, 35) and size 980×555.
            if (displaycontrol == this._mIndex)
            {
                if (!this._mIndex.Visible)
                {
                    this._mIndex.Visible = true;
                }
                this._mIndex.RefreshReport();
                this._mIndex.Location = new Point(10, 10 + top);
                this._mIndex.Size = new Size(this._Main.PanelContent.Width - 20, this._Main.PanelContent.Height - 20 - top);
                if (!displaycontrol.Visible)
                {
                    displaycontrol.Visible = true;
                }
                if (this._mBorder.Visible)
                {
                    this._mBorder.Visible = false;
                }
                this._mBorder.Controls.Clear();

                this._mIndex.BringToFront();
                return;
            }

            // Any other control goes inside the border panel, one pixel in from each edge. With
            // the border panel at 980×555, the control becomes 978×553 at (1, 1).
            displaycontrol.Visible = true;
            if (this._mIndex.Visible)
            {
                this._mIndex.Visible = false;
            }
            // isshowborder comes from the menu's BorderLine, or is true for a control returned by
            // OpenSpecilMenu.
            _mBorder.IsShowBorder = isshowborder;
            this._mBorder.Location = new Point(10, 10 + top);
            this._mBorder.Size = new Size(this._Main.PanelContent.Width - 20, this._Main.PanelContent.Height - 20 - top);
            if (!this._mBorder.Visible)
            {
                this._mBorder.Visible = true;
            }
            displaycontrol.Location = new Point(1, 1);
            displaycontrol.Size = new System.Drawing.Size(this._mBorder.Size.Width - 2, this._mBorder.Size.Height - 2);
            // The border panel keeps only the current control. The others are removed from it, not
            // disposed, and stay referenced by their MenuEntity Child.
            foreach (Control ct in this._mBorder.Controls)
            {
                if (ct != displaycontrol)
                {
                    this._mBorder.Controls.Remove(ct);
                }
            }
            // Adding is skipped when the control is already present, so a reopened control stays
            // where it is.
            if (!this._mBorder.Controls.Contains(displaycontrol))
            {
                this._mBorder.Controls.Add(displaycontrol);
            }

        }

        /// <summary>
        /// 已打开的菜单栏目点击关闭
        /// </summary>
        /// <param name="menu">菜单</param>
        private void UCTopPageMenuHistoryClose(MenuEntity menu)
        {
            // Hides the drop-down and removes the tab with a matching menu ID. It then shows
            // whichever tab is last in the list, not the one selected before.
            if (menu == null)
            {
                return;
            }
            this.UCTopPageMenuUnitHide();
            var listItem = this._ucTopPageMenuHistory.ListItem;
            var ItemOpend = listItem.Find(m => (m.Data as MenuEntity).ID == menu.ID);
            if (ItemOpend != null)
            {
                listItem.Remove(ItemOpend);
            }
            if (listItem.Count > 0)
            {
                // Example: with tabs A, B and C and B selected, closing B leaves A and C and shows
                // C.
                var lastitem = listItem[listItem.Count - 1];
                this._ucTopPageMenuHistory.Init(listItem);
                this._ucTopPageMenuHistory.ItemSelected = lastitem;
                this._ucTopPageMenuHistory.Location = new Point(0, 0);
                this._ucTopPageMenuHistory.Size = new Size(this._Main.Width, 25);
                this._ucTopPageMenuHistory.Visible = true;
                // The remaining last tab is shown using its MenuEntity's Child and BorderLine.
                this.CreateControl((lastitem.Data as MenuEntity).Child, (lastitem.Data as MenuEntity).BorderLine);
                return;
            }

            // With no tabs left, the strip is cleared and hidden and the home page is shown.
            // CreateControl then sees an empty list and uses a top offset of 0.
            this._ucTopPageMenuHistory.Init(listItem);
            this._ucTopPageMenuHistory.ItemSelected = null;
            this._ucTopPageMenuHistory.Location = new Point(0, 0);
            this._ucTopPageMenuHistory.Size = new Size(this._Main.Width, 25);
            this._ucTopPageMenuHistory.Visible = false;
            this.UCTopPageMenuHistoryDispaly();
        }

        /// <summary>
        /// 在主线程中执行操作
        /// </summary>
        /// <param name="invokeMethod"></param>     
        private void InvokeMethod(ThreadStart invokeMethod)
        {
            // Invoke blocks the calling thread until invokeMethod has run on the form's UI thread;
            // with no form, the call is skipped.
            if (this._Main != null)
            {
                this._Main.Invoke(invokeMethod);
            }
        }
    }
}
