/*
 * Defines the main window of the classic layout: a borderless skinned form with a painted title
 * band, a row of top-right buttons and a central content panel. The constructor builds the
 * controls, wires the buttons, fills the store and user captions and applies the skin. OnLoad then
 * creates four helper handlers and starts two background work items: a one-second loop that
 * recolours the server-signal button, and a one-off update check. Plugins reach the form through
 * ReceiveaMsg, a string-keyed dispatcher that marshals UI work onto the form's thread. Closing can
 * be vetoed or turned into hide-to-tray, depending on parameters and the _ShowExitTips flag.
 */
using System;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using ALVOFEN.Base.Interface;
using ALVOFEN.WinControl;
using ALVOFEN.WinControl.BaseForm;
using ALVOFEN.Base.Comm;
using ALVOFEN.Base.UC;
using ALVOFEN.Base.Entity;
using ALVOFEN.Main.Bll;
using ALVOFEN.Main.Common;
using ALVOFEN.Base.Trans;
using ALVOFEN.Utility;
using ALVOFEN.Main.Main360;
using ALVOFEN.Main.MainComm;

namespace ALVOFEN.Main
{
    /// <summary>
    /// 360窗体主界面
    /// </summary>
    public class FrmMain360 : FrmBase, ISkin, IMain, IMainEx
    {
        private IContainer components = null;
        private Panel plContent;
        private SkinButtonEx btnSkin;
        private SkinButtonEx btnMainMenu;
        private SkinButtonEx btnSuggest;
        private SkinButtonEx btnChangeMode;
        private SkinButtonEx btnServerSignal;
        private SkinButtonEx btnMax;
        private ContextMenuStrip _MainMenu;
        /// <summary>
        /// True while the form fills the working area through MaxWindow's own resize logic. This is
        /// tracked apart from WindowState, which MaxWindow never sets to Maximized.
        /// </summary>
        private bool _isMaxWindowState = false;
        /// <summary>
        /// A size of 0x0 means no normal size has been saved yet, and MaxWindow then restores to
        /// 1024x650.
        /// </summary>
        private Size _oldSize = new Size(0, 0);
        /// <summary>
        /// A point with X or Y at or below 0 makes MaxWindow centre the form instead of restoring
        /// this point.
        /// </summary>
        private Point _oldLocation = new Point(0, 0);

        /// <summary>
        /// This and the other handlers stay null until OnLoad runs. OpenMenu, ReceiveaMsg and
        /// OnClosed dereference them, so they rely on the form having loaded.
        /// </summary>
        private TopPageHandle _TopPageHandle = null;                                //顶部菜单标签页管理，涉及打开菜单界面
        private TuopanHandle _TuopanHandle = null;                                  //托盘处理
        private MainMenuHandle _MainMenuHandle = null;                              //主菜单处理
        private CustomerHandle _CustomerHandle = null;                              //快捷搜索和快捷注册

        /// <summary>
        /// 窗体中部菜单操作区域
        /// </summary>
        public Panel PanelContent
        {
            // Returns the designer panel that starts at y 110, below the painted title band and
            // the button row.
            get { return plContent; }
        }

        public FrmMain360()
        {
            // The order matters: InitEvent attaches handlers to buttons created here, and
            // InitAppInfo then overwrites the empty Text and the designer Icon with application
            // values.
            InitializeComponent();
            InitEvent();       
            InitAppInfo();
            this.SetSkinControl();
        }

        /// <summary>
        /// 初始化控件操作模式
        /// </summary>
        private void InitEvent()
        {
            //快捷换肤
            btnSkin.Click += (sender1, e1) =>
            {
                FrmSelectImage frm = new FrmSelectImage();
                frm.ShowDialog(this);
            };

            //菜单
            btnMainMenu.Click += (sender1, e1) =>
            {
                // The menu is supplied later through AddMainMenu, so a click before that does
                // nothing.
                if (_MainMenu == null)
                {
                    return;
                }
                // The offset (-25, 30) is relative to the button, so the menu drops just below its
                // 30-pixel height and starts a little to its left.
                _MainMenu.Show(btnMainMenu, new Point(-25, 30), ToolStripDropDownDirection.BelowRight);
            };

            //快捷建议反馈
            btnSuggest.Click += (sender1, e1) =>
            {
                GWinform.Singleton.OpenWinform("ALVOFEN.Main.FrmSuggest", "ALVOFEN.Main.exe");
            };

            //模式转换
            btnChangeMode.Click += (sender1, e1) =>
            {
                if (GMsgBox.ShowYesNo(this,"亲,进入迷你聊天模式需要重启程序喔,确认重启下试试?"))
                {
                    // Stores window mode "0" for the user and turns the mode auto-login flag on,
                    // so the next start opens in the other layout without asking for a login.
                    GParamHelper.UpdateUserParm(EnumParamFlag.CommMainWindowMode.ToString(), 0.ToString());
                    GParamHelper.UpdateCommParmByEnum(EnumCommParam.CommMainWindowModeAutoLogin, "1");

                    GAppInfo.IsRestartApp = true;
                    // Passing false makes OnClosing skip both the exit-confirmation dialog and the
                    // minimize-instead-of-close rule, so the restart really closes the form.
                    this.CloseEx(false);                                       
                }
            };

            //窗口最大化或最小化
            btnMax.Click += (sender1, e1) =>
            {
                this.MaxWindow();
            };
        }

        /// <summary>
        /// 初始化应用程序信息
        /// 如用户名等
        /// </summary>
        private void InitAppInfo()
        {
            // A CompanyID of 0 marks a single store. Otherwise the store is labelled head or
            // branch by comparing it with the company's HeadStoreID. Each label ends with the
            // store ID in brackets.
            if(AppInfo.CurCompany.CompanyID == 0)
            {
                _StoreName = string.Format("{0}(单店)[{1}]", AppInfo.CurStore.StoreName, AppInfo.CurStore.StoreID);
            }
            else if (AppInfo.CurStore.StoreID == AppInfo.CurCompany.HeadStoreID)
            {
                _StoreName = string.Format("{0}(总店)[{1}]", AppInfo.CurStore.StoreName, AppInfo.CurStore.StoreID);
            }
            else
            {
                _StoreName = string.Format("{0}(分店)[{1}]", AppInfo.CurStore.StoreName, AppInfo.CurStore.StoreID);
            }
            
            // A user whose UserID equals the ShopID is labelled super administrator; every other
            // user gets the ordinary operator label.
            if (AppInfo.CurUser.UserID == AppInfo.CurShop.ShopID)
            {
                _UserName = AppInfo.CurUser.LoginName + "(超级管理员)";
            }
            else
            {
                _UserName = AppInfo.CurUser.LoginName + "(普通操作员)";
            }

            this.Text = GAppInfo.AppName;
            this.Icon = GAppInfo.Icon;
            // One parsed value sets both Opacity and SkinOpacity so the two stay equal, as
            // SetSkinOpacity also keeps them. 1d is the second argument of TryDouble.
            this.Opacity = this.SkinOpacity = ALVOFEN.Utility.StringEx.TryDouble(GParamHelper.GetCommParmByEnum(EnumCommParam.MainTranPer), 1d);
            // The shadow is on only when the parameter is exactly "1"; any other value, including
            // an empty one, turns it off.
            this.Shadow = (GParamHelper.GetCommParmByEnum(EnumCommParam.StartWindowShadow) == "1");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The handlers are created only after base.OnLoad, so the form and its controls
            // already exist when each Init runs.
            _TopPageHandle = new TopPageHandle(this);
            _TopPageHandle.Init();

            _MainMenuHandle = new MainMenuHandle(this);
            _MainMenuHandle.Init();

            _CustomerHandle = new CustomerHandle(this);
            _CustomerHandle.Init();

            _TuopanHandle = new TuopanHandle(this);
            _TuopanHandle.Init();
            
            //启动连接服务器端
            SocketProvider.Singleton.SocketBufferPoolThenLgoin();
            // This polling loop runs on a pool thread for the life of the form and ends at the
            // first pass after the form is disposed.
            ThreadPool.QueueUserWorkItem((d) =>
            {
                while (true)
                {
                    if (this.IsDisposed)
                    {
                        return;
                    }
                    // A ConnectStatus of -1 selects main_signal_bad and 1 selects main_signal_can.
                    // Any other value, including 0, selects main_signal_good.
                    Bitmap img = ALVOFEN.Main.Properties.Resources.main_signal_bad;
                    if (SocketProvider.Singleton.ConnectStatus == -1)
                    {
                        img = ALVOFEN.Main.Properties.Resources.main_signal_bad;
                    }
                    else if (SocketProvider.Singleton.ConnectStatus == 1)
                    {
                        img = ALVOFEN.Main.Properties.Resources.main_signal_can;
                    }
                    else
                    {
                        img = ALVOFEN.Main.Properties.Resources.main_signal_good;
                    }
                    // The button belongs to the UI thread, so the image change is marshalled. All
                    // three state images get the same bitmap, so hovering or pressing does not
                    // change the light.
                    this.InvokeMethod(() =>
                    {
                        btnServerSignal.NormlBack = btnServerSignal.MouseBack = btnServerSignal.DownBack = img;
                    });
                    Thread.Sleep(1000);
                }                
            });

            //发送消息通知插件框架程序
            MyPluginsManage.Singleton.SendMessage(EnumSendMsgToPluginType.InitDataAfterMain, this);

            //检查升级
            ThreadPool.QueueUserWorkItem((d) =>
            {
                // Waits one second after load before checking whether the update window should
                // open. The window itself is opened on the UI thread.
                Thread.Sleep(1000);
                if (UpdateLogManage.Singleton.IsNeedOpenUpdateWindow)//需要升级
                {
                    // Opening the menu touches UI controls, so it is marshalled back to the form's
                    // thread.
                    this.InvokeMethod(() => GMenuManage.Singleton.OpenSpecilMenu("10099101"));
                }
            });

            // This raises the form above other windows once the handlers and background work have
            // been started.
            this.BringToFront();
        }

        /// <summary>
        /// 窗体重画事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            base.OnInvalidated(e);
        }

        /// <summary>
        /// 窗体正在关闭事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // _ShowExitTips is true by default. CloseEx(false) clears it, which skips both checks
            // below.
            if (_ShowExitTips)
            {
                // With ExitTips set to "1", the close goes ahead only if FrmCloseTips reports
                // IsFinish after its dialog closes; otherwise the close is cancelled.
                if (GParamHelper.GetCommParmByEnum(EnumCommParam.ExitTips) == "1")
                {
                    FrmCloseTips frm = new FrmCloseTips();
                    frm.ShowDialog(this);
                    if (!frm.IsFinish)
                    {
                        e.Cancel = true;
                        return;
                    }
                }

                // With ExitMin set to "1", closing only hides and minimizes the form, and the
                // close is cancelled. This is checked after the tips dialog, so a confirmed dialog
                // can still end in hiding.
                if (GParamHelper.GetCommParmByEnum(EnumCommParam.ExitMin) == "1")
                {
                    HideMain();
                    e.Cancel = true;
                    return;
                }
            }

            //发送消息通知插件框架程序
            MyPluginsManage.Singleton.SendMessage(EnumSendMsgToPluginType.Close, this);
            HideMain();
            // The flag is reset so that a later close of this instance asks again.
            _ShowExitTips = true;
            base.OnClosing(e);            
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // The handlers are disposed only after the base close has finished.
            _TopPageHandle.Dispose();
            _MainMenuHandle.Dispose();
            _TuopanHandle.Dispose();
            _CustomerHandle.Dispose();
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
        }
        
        //当前显示商店
        string _StoreName = string.Empty;
        //当前操作员姓名
        string _UserName = string.Empty;
        //窗体正在关闭时，是否需要提示
        private bool _ShowExitTips = true;

        /// <summary>
        /// 重写绘制事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // The title image, the version text and the store and user captions are repainted on
            // every paint, so they follow the form's width.
            using ( SolidBrush b = new SolidBrush(Color.FromArgb(20,20,20)))
            {
                g.DrawImage(ALVOFEN.Main.Properties.Resources.main_title, new Point(0, 5));
                // The version string is centred in a 150x50 box that starts at (75, 15), over the
                // title image drawn at (0, 5).
                g.DrawString("V" + ALVOFEN.Base.Comm.GAppInfo.VersionID,new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(134))), new SolidBrush(Color.White),
                     new Rectangle(75, 15, 150, 50), new StringFormat()
                     {
                         Alignment = StringAlignment.Center,
                         LineAlignment = StringAlignment.Center
                     });
                // The store and user captions are right- and bottom-aligned in a band from x 150
                // to the form's right edge and 55 pixels high, so they sit just above the content
                // panel. On a 1024-wide form the band is 874 pixels wide.
                g.DrawString(_StoreName + "      " + _UserName, new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(134))), new SolidBrush(Color.White),
                    new Rectangle(150, 0, this.Width - 150, 55), new StringFormat() {
                        Alignment = StringAlignment.Far,
                        LineAlignment = StringAlignment.Far
                    });
            }
        }

        #region 虚拟消息窗口中处理消息
        /// <summary>
        /// 0x0312 is the Win32 WM_HOTKEY message, which Windows posts for global hot keys
        /// registered on this window.
        /// </summary>
        private const int WM_HOTKEY = 0x0312;

        /// <summary>
        /// 窗体消息处理
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {           
            switch (m.Msg)
            {
                case WM_HOTKEY:
                    // The whole message is passed to the plugins. The break still falls through to
                    // base.WndProc, so default handling also runs.
                    MyPluginsManage.Singleton.SendMessage(EnumSendMsgToPluginType.HotKey, m);
                    break;
                default:                    
                    break;
            }      
            base.WndProc(ref m);
        }

        #endregion

        /// <summary>
        /// Position of the last mouse-down. It is reset to (0, 0) after a detected double click, so
        /// a third click cannot chain into another toggle.
        /// </summary>
        private Point _oldMouseClickPoint = new Point(0, 0);
        /// <summary>
        /// Set at construction and on every mouse-down. OnMouseDown compares against it to find the
        /// two-second window.
        /// </summary>
        private DateTime _oldMouseClickTime = DateTime.Now;
        /// <summary>
        /// 重载鼠标按压事件 
        /// 实现双击标题栏最大化窗口
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Two presses count as a double click only if they are less than 5 pixels apart on
            // each axis (strictly) and less than 2 seconds apart. For example, (100, 20) and then
            // (103, 23) after 1.5 seconds toggles MaxWindow, but (100, 20) and then (105, 20) does
            // not.
            if ((_oldMouseClickPoint.X + 5 > e.Location.X) &&
                _oldMouseClickPoint.X - 5 < e.Location.X &&
                _oldMouseClickPoint.Y + 5 > e.Location.Y &&
                _oldMouseClickPoint.Y - 5 < e.Location.Y)
            {
                TimeSpan ts = DateTime.Now - _oldMouseClickTime;
                if (ts.Days == 0 && ts.Hours == 0 && ts.Minutes == 0 && ts.TotalSeconds < 2)
                {
                    this.MaxWindow();
                    _oldMouseClickPoint = new Point(0,0);
                    _oldMouseClickTime = System.DateTime.Now;
                    return;
                }
            }
            // Any press that does not complete a double click becomes the reference for the next
            // one.
            _oldMouseClickPoint = e.Location;
            _oldMouseClickTime = System.DateTime.Now;
        }

        #region ISkin 成员

        /// <summary>
        /// 皮肤ID
        /// </summary>
        public string SkinID { get; set; }

        /// <summary>
        /// 设置皮肤图片及颜色
        /// </summary>
        public void SetSkinControl()
        {
            // For the listed image names, the skin image is stretched over the form. Any other
            // name clears the background image and uses the colour that ImageHelper returns for
            // that name.
            if (GSkinProvider.Singleton.BackImageName == "bg_02.jpg" || //默认的图片不要进行拉伸
                GSkinProvider.Singleton.BackImageName == "bg_03.jpg" ||
                GSkinProvider.Singleton.BackImageName == "bg_04.jpg" ||
                GSkinProvider.Singleton.BackImageName == "bg_05.jpg" ||
                GSkinProvider.Singleton.BackImageName == "bg_06.jpg" ||
                GSkinProvider.Singleton.BackImageName == "bg_07.jpg" ||
                GSkinProvider.Singleton.BackImageName == "bg_08.jpg" ||
                GSkinProvider.Singleton.BackImageName == "bg_09.jpg" ||
                GSkinProvider.Singleton.BackImageName == "bg_other.jpg")
            {
                this.BackgroundImageLayout = ImageLayout.Stretch;
                this.BackgroundImage = ImageHelper.GetBackImage(GSkinProvider.Singleton.BackImageName);
            }
            else
            {
                this.BackgroundImage = null;
                this.BackColor = ImageHelper.GetBackColor(GSkinProvider.Singleton.BackImageName);
            }
        }

        #endregion

        #region IMain 成员

        public Form GetForm()
        {
            return this;
        }       

        public void ShowMain()
        {
            // Centres the form in the primary screen's working area. With a 1920x1040 area and a
            // 1024x650 form, the location is (448, 195).
            this.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2);
            this.Show();
            this.Activate();
            this.BringToFront();
            // WindowState is set back to Normal after Show, which undoes the Minimized state that
            // HideMain leaves.
            this.WindowState = FormWindowState.Normal;
        }

        public void HideMain()
        {
            this.Hide();
            // The form is hidden first and then minimized. ShowMain reverses both steps.
            this.WindowState = FormWindowState.Minimized;
        }

        public void BeginInvokeMethod(ThreadStart invokeMethod)
        {
            // GControlHelper receives this form as the control to marshal onto, so callers on any
            // thread can use these two methods.
            GControlHelper.BeginInvokeMethod(this, invokeMethod);
        }

        public void InvokeMethod(ThreadStart invokeMethod)
        {
            GControlHelper.InvokeMethod(this, invokeMethod);
        }

        public void CloseEx(bool showexittips)
        {
            // The flag is read in OnClosing during the Close call below. OnClosing sets it back to
            // true unless that run ends in a cancel.
            _ShowExitTips = showexittips;
            this.Close();
        }

        /// <summary>
        /// 设置皮肤透明度
        /// </summary>
        /// <param name="opacity"></param>
        public void SetSkinOpacity(double opacity)
        {
            // SkinOpacity and Opacity are kept equal, as InitAppInfo sets them.
            this.SkinOpacity = opacity;
            this.Opacity = opacity;
        }

        /// <summary>
        /// 设置置顶
        /// </summary>
        /// <param name="topmost"></param>
        public void SetTopMost(bool topmost)
        {
            this.TopMost = topmost;
        }

        /// <summary>
        /// 设置鼠标移动
        /// </summary>
        /// <param name="isMouseDown"></param>
        public void SetMouseDown(bool isMouseDown)
        {
        }

        #endregion

        /// <summary>
        /// 注册插件菜单
        /// </summary>
        /// <param name="menu"></param>
        public void AddMainMenu(ContextMenuStrip menu)
        {
            // A later call replaces the menu shown by the main-menu button; null turns the button
            // into a no-op.
            _MainMenu = menu;
        }

        /// <summary>
        /// 打开菜单
        /// </summary>
        /// <param name="menuid"></param>
        [Description("打开菜单")]
        public void OpenMenu(string menuid)
        {
            // Passes false as the second argument, whereas the OpenMenu message in ReceiveaMsg
            // passes true for the same call.
            _TopPageHandle.OpenMenu(menuid, false);
        }

        /// <summary>
        /// 窗体最大化和最小化
        /// </summary>
        [Description("窗体最大化和最小化")]
        public void MaxWindow()
        {
            // A real Maximized state is first dropped to Normal, so the manual sizing below works
            // on a normal window.
            if (WindowState == FormWindowState.Maximized)
            {
                WindowState = FormWindowState.Normal;
            }
            if (_isMaxWindowState == false)
            {
                // The current bounds are saved, and then the form is resized to cover the primary
                // working area from (0, 0).
                _oldSize = this.Size;
                _oldLocation = this.Location;
                this.Location = new Point(0, 0);
                this.Size = Screen.PrimaryScreen.WorkingArea.Size;
                _isMaxWindowState = true;
            }
            else
            {
                // Restores the saved size, or 1024x650 if nothing was saved. A saved location with
                // X or Y at or below 0 is replaced by centring. For example, a 1024x650 form in a
                // 1920x1040 area goes to (448, 195). A form that was at (0, 5) before filling the
                // screen is also centred.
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
                    this.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - this.Size.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - this.Size.Height) / 2);
                }
                else
                {
                    this.Location = _oldLocation;
                }
                _isMaxWindowState = false;
            }
        }

        #region IMain 成员


        /// <summary>
        /// Dispatches on the string name of an EnumSendMsgToMainType value. Branches that update UI
        /// use BeginInvokeMethod, which queues the work and returns null at once. Query branches
        /// return their result directly. An unknown name, or a guard that fails, falls through to
        /// null.
        /// </summary>
        public object ReceiveaMsg(string typename, object obj)
        {
            if (typename == EnumSendMsgToMainType.ShowTupanMessageIco.ToString())
            {
                this.BeginInvokeMethod(() =>
                {
                    _TuopanHandle.ShowTupanMessageIco(obj);
                });
            }
            else if (typename == EnumSendMsgToMainType.RefreshRecentMessage.ToString())
            {
                // Unlike the tray-icon branch, this calls the tray handler directly on the
                // caller's thread and passes null if obj is not a RecentMessage.
                _TuopanHandle.AddNews(obj as RecentMessage);
            }
            else if (typename == EnumSendMsgToMainType.OpenWindow.ToString())
            {
                string strtext = StringEx.TryStr(obj).Trim();

                // Splits a "first&second" string into two arguments; pieces after the second are
                // ignored. For example, "A&B&C" opens ("A", "B"). Split always returns at least
                // one element, so an input without '&' opens (input, empty), and an empty input
                // opens ("", "").
                string[] ss = strtext.Split('&');
                if (ss.Length > 1)
                {
                    MyPluginsManage.Singleton.OpenWindow(ss[0], ss[1]);
                }
                else if (ss.Length == 1)
                {
                    MyPluginsManage.Singleton.OpenWindow(ss[0], string.Empty);
                }
            }
            else if (typename == EnumSendMsgToMainType.OpenMenu.ToString())
            {
                _TopPageHandle.OpenMenu(StringEx.TryStr(obj), true);
            }
            else if (typename == EnumSendMsgToMainType.GetMenuControl.ToString())
            {
                // Runs synchronously on the caller's thread and returns whatever control the
                // top-page handler finds for the id.
                return _TopPageHandle.GetMenuControl(StringEx.TryStr(obj));
            }
            else if (typename == EnumSendMsgToMainType.GetNeedTranList.ToString())
            {
                // Always returns a new empty list.
                return new List<TransInfoGroup>();
            }
            else if (typename == EnumSendMsgToMainType.AddChatUser.ToString())
            {
                // The chat handler exists only after the index page has been created. Until then,
                // chat updates are dropped without error and the method returns null.
                if (_TopPageHandle.MIndex != null && _TopPageHandle.MIndex.ChatHandle != null)
                {
                    this.BeginInvokeMethod(() =>
                    {
                        _TopPageHandle.MIndex.ChatHandle.AddChatUser(obj as OnlineUserInfo);
                    });
                }
            }
            else if (typename == EnumSendMsgToMainType.DelChatUser.ToString())
            {
                if (_TopPageHandle.MIndex != null && _TopPageHandle.MIndex.ChatHandle != null)
                {
                    this.BeginInvokeMethod(() =>
                    {
                        _TopPageHandle.MIndex.ChatHandle.DelChatUser(obj as OnlineUserInfo);
                    });
                }
            }
            else if (typename == EnumSendMsgToMainType.UpdateChatUserOnline.ToString())
            {
                if (_TopPageHandle.MIndex != null && _TopPageHandle.MIndex.ChatHandle != null)
                {
                    this.BeginInvokeMethod(() =>
                    {
                        _TopPageHandle.MIndex.ChatHandle.UpdateChatUserOnline(obj as OnlineUserInfo);
                    });
                }
            }
            else if (typename == EnumSendMsgToMainType.UpdateChatUserOffline.ToString())
            {
                if (_TopPageHandle.MIndex != null && _TopPageHandle.MIndex.ChatHandle != null)
                {
                    this.BeginInvokeMethod(() =>
                    {
                        _TopPageHandle.MIndex.ChatHandle.UpdateChatUserOffline(obj as OnlineUserInfo);
                    });
                }
            }
            else if (typename == EnumSendMsgToMainType.UpdateChatUserNewMsg.ToString())
            {
                if (_TopPageHandle.MIndex != null && _TopPageHandle.MIndex.ChatHandle != null)
                {
                    this.BeginInvokeMethod(() =>
                    {
                        _TopPageHandle.MIndex.ChatHandle.UpdateChatUserNewMsg(obj as OnlineUserInfo);
                    });
                }
            }
            else if (typename == EnumSendMsgToMainType.GetChatSelectedUser.ToString())
            {
                if (_TopPageHandle.MIndex != null && _TopPageHandle.MIndex.ChatHandle != null)
                {
                    return _TopPageHandle.MIndex.ChatHandle.GetChatSelectedUser();
                }
            }
            else if (typename == EnumSendMsgToMainType.GetChatUser.ToString())
            {
                if (_TopPageHandle.MIndex != null && _TopPageHandle.MIndex.ChatHandle != null)
                {
                    // obj must be an object[] with exactly two elements. Each element is converted
                    // with StringEx.TryStr; any other shape returns null.
                    object[] ob = obj as object[];
                    if (ob != null && ob.Length == 2)
                    {
                        return _TopPageHandle.MIndex.ChatHandle.GetChatUser(StringEx.TryStr(ob[0]), StringEx.TryStr(ob[1]));
                    }
                }
            }
            else if (typename == EnumSendMsgToMainType.UpdateChatUserNotIsTwinkle.ToString())
            {
                if (_TopPageHandle.MIndex != null && _TopPageHandle.MIndex.ChatHandle != null)
                {
                    object[] ob = obj as object[];
                    if (ob != null && ob.Length == 2)
                    {
                        // Returns the chat handler's result directly, so this branch runs on the
                        // caller's thread.
                        return _TopPageHandle.MIndex.ChatHandle.UpdateChatUserNotIsTwinkle(StringEx.TryStr(ob[0]), StringEx.TryStr(ob[1]));
                    }
                }
            }
            else if (typename == EnumSendMsgToMainType.GetSendMsgToAllPlugin.ToString())
            {
                object[] ob = obj as object[];
                // Expects exactly three elements: the first two are converted to strings and the
                // third is passed through unchanged to every plugin through SendMessageEx.
                if (ob != null && ob.Length == 3)
                {
                    return MyPluginsManage.Singleton.SendMessageEx(StringEx.TryStr(ob[0]), StringEx.TryStr(ob[1]), ob[2]);
                }
            }

            return null;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container before the base form disposes itself and its
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The content panel starts at y 110 and is anchored on all four
        /// sides, so it grows with the form. The buttons are anchored top-right, so they keep their
        /// distance from the right edge when MaxWindow resizes the form. The signal button starts
        /// on main_signal_bad until the polling loop in OnLoad updates it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain360));
            this.plContent = new System.Windows.Forms.Panel();
            this.btnMainMenu = new ALVOFEN.Base.UC.SkinButtonEx();
            this.btnSkin = new ALVOFEN.Base.UC.SkinButtonEx();
            this.btnSuggest = new ALVOFEN.Base.UC.SkinButtonEx();
            this.btnChangeMode = new ALVOFEN.Base.UC.SkinButtonEx();
            this.btnServerSignal = new ALVOFEN.Base.UC.SkinButtonEx();
            this.btnMax = new ALVOFEN.Base.UC.SkinButtonEx();
            this.SuspendLayout();
            // 
            // plContent
            // 
            this.plContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plContent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.plContent.Location = new System.Drawing.Point(0, 110);
            this.plContent.Name = "plContent";
            this.plContent.Size = new System.Drawing.Size(1024, 540);
            this.plContent.TabIndex = 0;
            // 
            // btnMainMenu
            // 
            this.btnMainMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMainMenu.BackColor = System.Drawing.Color.Transparent;
            this.btnMainMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnMainMenu.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.btnMainMenu.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btnMainMenu.ControlState = ALVOFEN.WinControl.ControlState.Normal;
            this.btnMainMenu.Create = false;
            this.btnMainMenu.DownBack = ((System.Drawing.Image)(resources.GetObject("btnMainMenu.DownBack")));
            this.btnMainMenu.DrawType = ALVOFEN.WinControl.DrawStyle.Img;
            this.btnMainMenu.ForeColor = System.Drawing.Color.White;
            this.btnMainMenu.ImageWidth = 12;
            this.btnMainMenu.Location = new System.Drawing.Point(928, 0);
            this.btnMainMenu.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnMainMenu.MouseBack")));
            this.btnMainMenu.Name = "btnMainMenu";
            this.btnMainMenu.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnMainMenu.NormlBack")));
            this.btnMainMenu.Palace = false;
            this.btnMainMenu.Radius = 4;
            this.btnMainMenu.RoundStyle = ALVOFEN.WinControl.RoundStyle.All;
            this.btnMainMenu.Size = new System.Drawing.Size(24, 30);
            this.btnMainMenu.TabIndex = 1;
            this.btnMainMenu.ToolTipText = "主菜单";
            this.btnMainMenu.UseVisualStyleBackColor = false;
            // 
            // btnSkin
            // 
            this.btnSkin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSkin.BackColor = System.Drawing.Color.Transparent;
            this.btnSkin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSkin.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.btnSkin.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btnSkin.ControlState = ALVOFEN.WinControl.ControlState.Normal;
            this.btnSkin.Create = false;
            this.btnSkin.DownBack = ((System.Drawing.Image)(resources.GetObject("btnSkin.DownBack")));
            this.btnSkin.DrawType = ALVOFEN.WinControl.DrawStyle.Img;
            this.btnSkin.ForeColor = System.Drawing.Color.White;
            this.btnSkin.ImageWidth = 12;
            this.btnSkin.Location = new System.Drawing.Point(903, 0);
            this.btnSkin.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnSkin.MouseBack")));
            this.btnSkin.Name = "btnSkin";
            this.btnSkin.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnSkin.NormlBack")));
            this.btnSkin.Palace = false;
            this.btnSkin.Radius = 4;
            this.btnSkin.RoundStyle = ALVOFEN.WinControl.RoundStyle.All;
            this.btnSkin.Size = new System.Drawing.Size(24, 30);
            this.btnSkin.TabIndex = 0;
            this.btnSkin.ToolTipText = "换肤";
            this.btnSkin.UseVisualStyleBackColor = false;
            // 
            // btnSuggest
            // 
            this.btnSuggest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSuggest.BackColor = System.Drawing.Color.Transparent;
            this.btnSuggest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSuggest.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.btnSuggest.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btnSuggest.ControlState = ALVOFEN.WinControl.ControlState.Normal;
            this.btnSuggest.Create = false;
            this.btnSuggest.DownBack = ((System.Drawing.Image)(resources.GetObject("btnSuggest.DownBack")));
            this.btnSuggest.DrawType = ALVOFEN.WinControl.DrawStyle.Img;
            this.btnSuggest.ForeColor = System.Drawing.Color.White;
            this.btnSuggest.ImageWidth = 12;
            this.btnSuggest.Location = new System.Drawing.Point(865, 5);
            this.btnSuggest.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnSuggest.MouseBack")));
            this.btnSuggest.Name = "btnSuggest";
            this.btnSuggest.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnSuggest.NormlBack")));
            this.btnSuggest.Palace = false;
            this.btnSuggest.Radius = 4;
            this.btnSuggest.RoundStyle = ALVOFEN.WinControl.RoundStyle.All;
            this.btnSuggest.Size = new System.Drawing.Size(40, 20);
            this.btnSuggest.TabIndex = 2;
            this.btnSuggest.ToolTipText = "建议反馈";
            this.btnSuggest.UseVisualStyleBackColor = false;
            // 
            // btnChangeMode
            // 
            this.btnChangeMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChangeMode.BackColor = System.Drawing.Color.Transparent;
            this.btnChangeMode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnChangeMode.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.btnChangeMode.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btnChangeMode.ControlState = ALVOFEN.WinControl.ControlState.Normal;
            this.btnChangeMode.Create = false;
            this.btnChangeMode.DownBack = ((System.Drawing.Image)(resources.GetObject("btnChangeMode.DownBack")));
            this.btnChangeMode.DrawType = ALVOFEN.WinControl.DrawStyle.Img;
            this.btnChangeMode.ForeColor = System.Drawing.Color.White;
            this.btnChangeMode.ImageWidth = 12;
            this.btnChangeMode.Location = new System.Drawing.Point(810, 5);
            this.btnChangeMode.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnChangeMode.MouseBack")));
            this.btnChangeMode.Name = "btnChangeMode";
            this.btnChangeMode.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnChangeMode.NormlBack")));
            this.btnChangeMode.Palace = false;
            this.btnChangeMode.Radius = 4;
            this.btnChangeMode.RoundStyle = ALVOFEN.WinControl.RoundStyle.All;
            this.btnChangeMode.Size = new System.Drawing.Size(60, 20);
            this.btnChangeMode.TabIndex = 3;
            this.btnChangeMode.ToolTipText = "当前为经典版,可切换为聊天版";
            this.btnChangeMode.UseVisualStyleBackColor = false;
            // 
            // btnServerSignal
            // 
            this.btnServerSignal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnServerSignal.BackColor = System.Drawing.Color.Transparent;
            this.btnServerSignal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnServerSignal.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.btnServerSignal.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btnServerSignal.ControlState = ALVOFEN.WinControl.ControlState.Normal;
            this.btnServerSignal.Create = false;
            this.btnServerSignal.DownBack = ALVOFEN.Main.Properties.Resources.main_signal_bad;
            this.btnServerSignal.DrawType = ALVOFEN.WinControl.DrawStyle.Img;
            this.btnServerSignal.ForeColor = System.Drawing.Color.White;
            this.btnServerSignal.ImageWidth = 12;
            this.btnServerSignal.Location = new System.Drawing.Point(789, 5);
            this.btnServerSignal.MouseBack = ALVOFEN.Main.Properties.Resources.main_signal_bad;
            this.btnServerSignal.Name = "btnServerSignal";
            this.btnServerSignal.NormlBack = ALVOFEN.Main.Properties.Resources.main_signal_bad;
            this.btnServerSignal.Palace = false;
            this.btnServerSignal.Radius = 4;
            this.btnServerSignal.RoundStyle = ALVOFEN.WinControl.RoundStyle.All;
            this.btnServerSignal.Size = new System.Drawing.Size(20, 20);
            this.btnServerSignal.TabIndex = 4;
            this.btnServerSignal.ToolTipText = "服务器信号灯 绿色:连接正常 黄色:连接不稳定 红色:连接失败";
            this.btnServerSignal.UseVisualStyleBackColor = false;
            // 
            // btnMax
            // 
            this.btnMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMax.BackColor = System.Drawing.Color.Transparent;
            this.btnMax.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnMax.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.btnMax.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btnMax.ControlState = ALVOFEN.WinControl.ControlState.Normal;
            this.btnMax.Create = false;
            this.btnMax.DownBack = ((System.Drawing.Image)(resources.GetObject("btnMax.DownBack")));
            this.btnMax.DrawType = ALVOFEN.WinControl.DrawStyle.Img;
            this.btnMax.ForeColor = System.Drawing.Color.White;
            this.btnMax.ImageWidth = 12;
            this.btnMax.Location = new System.Drawing.Point(973, -1);
            this.btnMax.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnMax.MouseBack")));
            this.btnMax.Name = "btnMax";
            this.btnMax.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnMax.NormlBack")));
            this.btnMax.Palace = false;
            this.btnMax.Radius = 4;
            this.btnMax.RoundStyle = ALVOFEN.WinControl.RoundStyle.All;
            this.btnMax.Size = new System.Drawing.Size(24, 30);
            this.btnMax.TabIndex = 5;
            this.btnMax.ToolTipText = "放大或缩小";
            this.btnMax.UseVisualStyleBackColor = false;
            // 
            // FrmMain360
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None; // Font scaling under Mono pushes the right-anchored buttons off the form.
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.BorderWidth = 4;
            this.ClientSize = new System.Drawing.Size(1024, 650);
            this.CloseBoxSize = new System.Drawing.Size(26, 30);
            this.CloseDownBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseDownBack")));
            this.CloseMouseBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseMouseBack")));
            this.CloseNormlBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseNormlBack")));
            this.ControlBoxOffset = new System.Drawing.Point(0, -1);
            this.Controls.Add(this.btnMax);
            this.Controls.Add(this.btnServerSignal);
            this.Controls.Add(this.btnChangeMode);
            this.Controls.Add(this.btnSuggest);
            this.Controls.Add(this.btnMainMenu);
            this.Controls.Add(this.btnSkin);
            this.Controls.Add(this.plContent);
            this.EffectCaption = false;
            this.EffectWidth = 0;
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMinClickToHide = true;
            this.MaxDownBack = ((System.Drawing.Image)(resources.GetObject("$this.MaxDownBack")));
            this.MaxMouseBack = ((System.Drawing.Image)(resources.GetObject("$this.MaxMouseBack")));
            this.MaxNormlBack = ((System.Drawing.Image)(resources.GetObject("$this.MaxNormlBack")));
            this.MaxSize = new System.Drawing.Size(24, 30);
            this.MiniDownBack = ((System.Drawing.Image)(resources.GetObject("$this.MiniDownBack")));
            this.MiniMouseBack = ((System.Drawing.Image)(resources.GetObject("$this.MiniMouseBack")));
            this.MinimumSize = new System.Drawing.Size(1024, 576);
            this.MiniNormlBack = ((System.Drawing.Image)(resources.GetObject("$this.MiniNormlBack")));
            this.MiniSize = new System.Drawing.Size(24, 30);
            this.Name = "FrmMain360";
            this.RestoreDownBack = ((System.Drawing.Image)(resources.GetObject("$this.RestoreDownBack")));
            this.RestoreMouseBack = ((System.Drawing.Image)(resources.GetObject("$this.RestoreMouseBack")));
            this.RestoreNormlBack = ((System.Drawing.Image)(resources.GetObject("$this.RestoreNormlBack")));
            this.RoundStyle = ALVOFEN.WinControl.RoundStyle.None;
            this.ShowBorder = false;
            this.ShowDrawIcon = false;
            this.ShowSystemMenu = true;
            this.Special = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.SysBottomDown = ((System.Drawing.Image)(resources.GetObject("$this.SysBottomDown")));
            this.SysBottomMouse = ((System.Drawing.Image)(resources.GetObject("$this.SysBottomMouse")));
            this.SysBottomNorml = ((System.Drawing.Image)(resources.GetObject("$this.SysBottomNorml")));
            this.SysBottomSize = new System.Drawing.Size(0, 0);
            this.SysBottomToolTip = "";
            this.Text = "";
            this.ResumeLayout(false);
        }
    }
}
