/*
 * The main window in its chat layout: after the constructor wires the mode button and skin, OnLoad
 * hands the form to five handlers, calls Init on each, restores opacity and the last tab, starts a
 * 100 ms timer that slides the window in and out at a screen edge, and queues a delayed check for
 * the update window. Plugins reach it through ReceiveaMsg, which queues most UI work onto the
 * form's thread with BeginInvokeMethod and answers queries directly. Closing depends on
 * _ShowExitTips and the exit parameters: it may be cancelled, turned into a hide, or allowed, and
 * OnClosed then disposes the handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using ALVOFEN.Base.Comm;
using ALVOFEN.Base.Entity;
using ALVOFEN.Base.Interface;
using ALVOFEN.Base.Trans;
using ALVOFEN.Base.UC;
using ALVOFEN.Main.Bll;
using ALVOFEN.Main.Common;
using ALVOFEN.Main.MainComm;
using ALVOFEN.Main.Properties;
using ALVOFEN.Message.Business;
using ALVOFEN.Utility;
using ALVOFEN.WinControl;
using ALVOFEN.WinControl.BaseForm;

namespace ALVOFEN.Main
{
    /// <summary>
    /// 主窗口的处理类
    /// </summary>
    public partial class FrmMainQQ : FrmBase, ISkin, IMain, ALVOFEN.Main.MainComm.IMainEx
    {
        /// <summary>
        /// When true, the hide timer leaves the window where it is while the cursor is outside it.
        /// It is set by ShowMain and SetMouseDown, and cleared when the cursor enters the window,
        /// on deactivation and on loss of focus.
        /// </summary>
        private bool _IsMouseDown = false;
        /// <summary>
        /// Receives the window location at the start of every hide-timer tick.
        /// </summary>
        private Point _HideTempPoiont;
        /// <summary>
        /// Created in OnLoad, so it stays null until the form has loaded.
        /// </summary>
        private System.Windows.Forms.Timer _TimerHide = null;

        /// <summary>
        /// Created in OnLoad rather than in the constructor and disposed in OnClosed. ReceiveaMsg
        /// calls into them, so it relies on OnLoad having run first.
        /// </summary>
        private ALVOFEN.Main.Main.BaseInfoHandle _baseHandle;
        private ALVOFEN.Main.Main.TopHandle _topfuncHandle;
        private ALVOFEN.Main.Main.CenterHandle _centerHandle;
        private ALVOFEN.Main.Main.BottomHandle _bottomHandle;

        private TuopanHandle _TuopanHandle;
        #region 字段定义
        /// <summary>
        /// When true, OnClosing may show the exit prompt or turn the close into a hide.
        /// CloseEx(false) clears it so the close goes straight through, and OnClosing sets it back
        /// to true once a close proceeds.
        /// </summary>
        private bool _ShowExitTips = true;
        /// <summary>
        /// Filled by InitData and drawn by OnPaint beside the head image. An empty value means
        /// OnPaint skips that line.
        /// </summary>
        private String _StoreName = string.Empty;
        private String _UserName = string.Empty;


        /// <summary>
        /// 得到头像控件
        /// </summary>
        public HeadImage HeadImage
        {
            get { return headImage; }
        }

        /// <summary>
        /// 得到顶部功能区
        /// </summary>
        public ALVOFEN.WinControl.SkinToolStrip TopFuncToolStrip
        {
            get { return tsTopFuncToolStrip; }
        }

        /// <summary>
        /// 中间切换功能区控件
        /// </summary>
        public Main.SkinTabControl CenterTabControl
        {
            get { return tabMain; }
        }

        /// <summary>
        /// 底部功能区
        /// </summary>
        public ALVOFEN.WinControl.SkinToolStrip BottomFunc
        {
            get { return tsbottom; }
        }

        /// <summary>
        /// 得到聊天列表
        /// </summary>
        public Main.ChatListBox ChatControl
        {
            get { return chatListBox; }
        }

        /// <summary>
        /// Exposes the search control that the designer places above the tab control.
        /// </summary>
        public Main.UCSearch UCSearch
        {
            get { return ucSearch; }
        }

        /// <summary>
        /// 通知列表
        /// </summary>
        public TabPage TabPageNews
        {
            get { return tpNews; }
        }

        /// <summary>
        /// 功能列表
        /// </summary>
        public TabPage TabPageFunc
        {
            get { return tpFunc; }
        }
        #endregion

        /// <summary>
        /// Only the event wiring and the skin are set up here. Everything that needs the loaded
        /// window and the handlers waits for OnLoad.
        /// </summary>
        public FrmMainQQ()
        {
            InitializeComponent();

            InitEvent();

            SetSkinControl();
        }

        private void InitEvent()
        {
            // Switches to the classic mode after the user confirms a restart. The choice is
            // written to both parameter stores before the restart flag is set and the form closes.
            this.btnChangeMode.Click += delegate(object sender1, EventArgs e1)
            {
                if (GMsgBox.ShowYesNo(this, "亲,进入经典版后台模式需要重启程序喔,确认重启下试试?"))
                {
                    // The mode goes to the user parameters and the auto-login-after-switch flag to
                    // the common ones before the restart flag is set.
                    GParamHelper.UpdateUserParm(EnumParamFlag.CommMainWindowMode.ToString(), "1");
                    GParamHelper.UpdateCommParmByEnum(EnumCommParam.CommMainWindowModeAutoLogin, "1");
                    GAppInfo.IsRestartApp = true;

                    // False skips the exit prompt and the minimise-on-close check in OnClosing, so
                    // the form really closes and the restart can happen.
                    this.CloseEx(false);
                }

            };
        }

        /// <summary>
        /// 设置各控件(各功能区)相关信息
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            _baseHandle = new ALVOFEN.Main.Main.BaseInfoHandle(this);
            _topfuncHandle = new ALVOFEN.Main.Main.TopHandle(this);
            _centerHandle = new ALVOFEN.Main.Main.CenterHandle(this);
            _bottomHandle = new ALVOFEN.Main.Main.BottomHandle(this);
            _TuopanHandle = new ALVOFEN.Main.MainComm.TuopanHandle(this);

            // Each Init is called only after all five handlers exist, and all of them finish
            // before the plugins are told below that the main window is ready.
            _baseHandle.Init();
            _topfuncHandle.Init();
            _centerHandle.Init();
            _bottomHandle.Init();
            _TuopanHandle.Init();

            //默认展示功能列表
            tabMain.SelectedIndex = 1;
            // Plugins receive InitDataAfterMain with tab index 1 already selected. The saved tab
            // restored further down may replace that selection.
            MyPluginsManage.Singleton.SendMessage(EnumSendMsgToPluginType.InitDataAfterMain, this);


            //处理掉缓冲池
            SocketProvider.Singleton.SocketBufferPoolThenLgoin();


            //主界面透明
            this.Opacity = this.SkinOpacity = GParamHelper.GetCommParmByEnum(EnumCommParam.MainTranPer).TryDouble(1);

            //记录上一次打开的tab页标签
            try
            {
                // TryInt turns the stored value into an index. The catch swallows any exception
                // from SelectedIndex, such as an out-of-range value, and keeps the tab chosen
                // earlier.
                tabMain.SelectedIndex = GParamHelper.GetCommParmByEnum(EnumCommParam.LasterMainScreen).TryInt();
            }
            catch
            { }

            // Sets the title, the store and user lines drawn by OnPaint, and the shadow flag.
            InitData();


            // A Windows Forms timer, so every tick runs timerHide_Tick on the UI thread, every 100
            // ms for the life of the form.
            _TimerHide = new System.Windows.Forms.Timer();
            _TimerHide.Interval = 100;
            _TimerHide.Enabled = true;
            _TimerHide.Tick += new System.EventHandler(this.timerHide_Tick);
            _TimerHide.Start();


            // Runs on a pool thread so that the one-second wait does not block loading.
            ThreadPool.QueueUserWorkItem((object d) =>
            {
                // Waits one second after load before checking whether the update window should
                // open. The window itself is opened on the UI thread.
                System.Threading.Thread.Sleep(1000);

                if (UpdateLogManage.Singleton.IsNeedOpenUpdateWindow)
                {
                    // The menu must open on the UI thread, so the call is marshalled through
                    // InvokeMethod from this pool thread.
                    this.InvokeMethod(() => GMenuManage.Singleton.OpenSpecilMenu("10099101"));
                }
            });

            // Raises the window above others once loading has finished.
            this.BringToFront();
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        protected void InitData()
        {
            // The same application name is also drawn in the top-left corner by OnPaint.
            this.Text = GAppInfo.AppName;

            // A CompanyID of 0 labels the store as a single store. Otherwise the store is labelled
            // head store when its ID equals the company's HeadStoreID, and branch store in every
            // other case.
            if (AppInfo.CurCompany.CompanyID == 0)//单店模式
            {
                _StoreName = AppInfo.CurStore.StoreName + "(单店)";
            }

            else if (AppInfo.CurStore.StoreID == AppInfo.CurCompany.HeadStoreID)
            {
                _StoreName = AppInfo.CurStore.StoreName + "(总店)";
            }
            else
            {
                _StoreName = AppInfo.CurStore.StoreName + "(分店)";
            }


            // A user is labelled super administrator only when its UserID equals the shop's
            // ShopID. Every other user is labelled an ordinary operator.
            if (AppInfo.CurUser.UserID == AppInfo.CurShop.ShopID)
            {
                _UserName = AppInfo.CurUser.LoginName + "(超级管理员)";
            }
            else
            {
                _UserName = AppInfo.CurUser.LoginName + "(普通操作员)";
            }


            //主界面阴影
            this.Shadow = GParamHelper.GetCommParmByEnum(EnumCommParam.StartWindowShadow) == "1";
        }

        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            base.OnInvalidated(e);
        }

        /// <summary>
        /// 重写窗口关闭
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Trace with _ShowExitTips true. With ExitTips "1" the dialog appears, and the close
            // is cancelled unless the dialog reports IsFinish. Then, with ExitMin "1", the window
            // is hidden and the close is still cancelled. With both parameters at "0", control
            // falls through to the real close below.
            if (this._ShowExitTips)
            {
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

                if (GParamHelper.GetCommParmByEnum(EnumCommParam.ExitMin) == "1")
                {
                    HideMain();
                    e.Cancel = true;
                    return;
                }
            }

            // Reached only when the form will really close. Plugins are told first, the window is
            // hidden, and the flag is reset so the next ordinary close shows the prompts again.
            MyPluginsManage.Singleton.SendMessage(EnumSendMsgToPluginType.Close, this);

            HideMain();

            this._ShowExitTips = true;
            base.OnClosing(e);
        }

        /// <summary>
        /// The handlers are disposed after the base close completes, in the order they were
        /// created.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            _baseHandle.Dispose();
            _topfuncHandle.Dispose();
            _centerHandle.Dispose();
            _bottomHandle.Dispose();
            _TuopanHandle.Dispose();

        }
        protected override void OnDeactivate(EventArgs e)
        {
            //对端点隐藏鼠标按下处理
            base.OnDeactivate(e);
            // Clearing the flag here lets the hide timer slide the window away once the user has
            // switched elsewhere.
            _IsMouseDown = false;
        }
        protected override void OnLostFocus(EventArgs e)
        {
            //对端点隐藏鼠标按下处理
            base.OnLostFocus(e);
            _IsMouseDown = false;
        }


        /// <summary>
        /// The fixed rectangles follow the designer layout. The 67x30 box at the top-left holds the
        /// application name. The store line at (62, 41) and the user line at (62, 62) sit to the
        /// right of the 42 px head image at (16, 37). For a 279 px wide form, each text line is 279
        /// - 80 = 199 px wide.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;

            //给底部画一层半透明白色背景
            g.FillRectangle(new SolidBrush(Color.FromArgb(200, 255, 255, 255)), new Rectangle(0, this.Height - 30, this.Width, 30));

            using (SolidBrush sb = new SolidBrush(Color.FromArgb(20, 20, 20)))
            {
                g.DrawString(GAppInfo.AppName, new Font("宋体", 9, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(134))),
                    sb, new Rectangle(0, 0, 67, 30), new StringFormat()
                    {
                        Alignment = StringAlignment.Center,
                        LineAlignment = StringAlignment.Center
                    });

                if (!String.IsNullOrEmpty(this._StoreName))
                {
                    g.DrawString(this._StoreName, new Font("宋体", 9, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(134))), sb,
                        new Rectangle(62, 41, this.Width - 80, 12));
                }

                if (!String.IsNullOrEmpty(this._UserName))
                {
                    g.DrawString(this._UserName, new Font("宋体", 9, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))), sb,
                        new Rectangle(62, 62, this.Width - 80, 12));
                }
            }
        }
        /// <summary>
        /// 0x312 is the Win32 hot-key message. It is forwarded to the plugins and then still passed
        /// on to the base handler.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            switch (m.Msg)
            {
                case 0x312:
                    {
                        MyPluginsManage.Singleton.SendMessage(EnumSendMsgToPluginType.HotKey, m);
                        break;
                    }
            }
            base.WndProc(ref m);
        }
        #region 接口实现

        public string SkinID { get; set; }

        public void SetSkinControl()
        {

            // For the listed background names, the image is requested at MaximumSize (530x800) so
            // it covers the window at any size the form allows. Any other name is turned into a
            // plain colour by ImageHelper.GetBackColor.
            if (GSkinProvider.Singleton.BackImageName == "bg_02.jpg" ||
                GSkinProvider.Singleton.BackImageName == "bg_03.jpg" ||
                GSkinProvider.Singleton.BackImageName == "bg_04.jpg" ||
                GSkinProvider.Singleton.BackImageName == "bg_05.jpg" ||
                GSkinProvider.Singleton.BackImageName == "bg_06.jpg" ||
                GSkinProvider.Singleton.BackImageName == "bg_07.jpg" ||
                GSkinProvider.Singleton.BackImageName == "bg_08.jpg" ||
                GSkinProvider.Singleton.BackImageName == "bg_09.jpg" ||
                GSkinProvider.Singleton.BackImageName == "bg_other.jpg")
            {
                //背景图
                base.BackgroundImage = ImageHelper.GetBackImage(GSkinProvider.Singleton.BackImageName, this.MaximumSize.Width, this.MaximumSize.Height);
            }
            else
            {
                base.BackgroundImage = null;
                base.BackColor = ImageHelper.GetBackColor(GSkinProvider.Singleton.BackImageName);
            }
        }

        /// <summary>
        /// 切换肤色
        /// </summary>
        void FrmMainQQ_SysBottomClick(object sender)
        {
            // Opens the skin picker window when the base form's system button is clicked. The
            // designer wires this handler to SysBottomClick.
            GWinform.Singleton.OpenWinform(typeof(FrmSelectImage), "ALVOFEN.Main.exe");
        }
        /// <summary>
        /// 接收消息
        /// </summary>
        public object ReceiveaMsg(string typename, object obj)
        {
            // Dispatches by comparing the message name with enum names. UI branches queue their
            // work and return null immediately. Query branches run on the caller's thread and
            // return data. An unknown name, or an argument array of the wrong shape, ends in null.
            if (typename == EnumSendMsgToMainType.RefreshShopImage.ToString())//用户头像
            {
                this.BeginInvokeMethod(delegate() { _baseHandle.RefreshShopImage(); });
                return null;
            }
            else if (typename == EnumSendMsgToMainType.ShowTupanMessageIco.ToString())//展示托盘图标
            {
                this.BeginInvokeMethod(delegate() { _TuopanHandle.ShowTupanMessageIco(obj); });
                return null;
            }
            else if (typename == EnumSendMsgToMainType.RefreshRecentMessage.ToString())//添加消息
            {
                // Only the tab image update is marshalled to the UI thread. AddNews runs directly
                // on the caller's thread.
                this.BeginInvokeMethod(delegate() { tabMain.SetImageStatus(0, true); });
                _TuopanHandle.AddNews(obj as RecentMessage);

                return null;
            }
            else if (typename == EnumSendMsgToMainType.OpenWindow.ToString())
            {
                String name = ALVOFEN.Utility.StringEx.TryStr(obj).Trim();

                // Expected form is "name&param". With no '&' the whole string is the name and the
                // param is empty; with "A&B&C" A opens with B and C is dropped.
                String[] vlist = name.Split('&');

                if (vlist.Length > 1)
                {
                    MyPluginsManage.Singleton.OpenWindow(vlist[0], vlist[1]);
                }
                else if (vlist.Length == 1)
                {
                    MyPluginsManage.Singleton.OpenWindow(vlist[0], String.Empty);
                }
            }
            else if (typename == EnumSendMsgToMainType.GetNeedTranList.ToString())
            {
                // Returns a new, empty list on every call.
                return new List<TransInfoGroup>();
            }
            else if (typename == EnumSendMsgToMainType.AddChatUser.ToString())//添加用户列表
            {
                this.BeginInvokeMethod(delegate() { _centerHandle.ChatHandle.AddChatUser(obj as OnlineUserInfo); });

                return null;
            }
            else if (typename == EnumSendMsgToMainType.DelChatUser.ToString())//删除用户列表
            {
                this.BeginInvokeMethod(delegate() { _centerHandle.ChatHandle.DelChatUser(obj as OnlineUserInfo); });

                return null;
            }
            else if (typename == EnumSendMsgToMainType.UpdateChatUserOnline.ToString())//用户上线
            {
                this.BeginInvokeMethod(delegate() { _centerHandle.ChatHandle.UpdateChatUserOnline(obj as OnlineUserInfo); });

                return null;
            }
            else if (typename == EnumSendMsgToMainType.UpdateChatUserOffline.ToString())//用户离线
            {
                this.BeginInvokeMethod(delegate() { _centerHandle.ChatHandle.UpdateChatUserOffline(obj as OnlineUserInfo); });

                return null;
            }
            else if (typename == EnumSendMsgToMainType.UpdateChatUserNewMsg.ToString())//用户推送新消息
            {
                this.BeginInvokeMethod(delegate() { _centerHandle.ChatHandle.UpdateChatUserNewMsg(obj as OnlineUserInfo); });

                return null;
            }
            else if (typename == EnumSendMsgToMainType.GetChatSelectedUser.ToString())//得到选中用户
            {
                // Not marshalled, so the chat list is read on whatever thread sent the message.
                return _centerHandle.ChatHandle.GetChatSelectedUser();
            }
            else if (typename == EnumSendMsgToMainType.GetChatUser.ToString())//得到指定用户
            {
                // Needs an object array of exactly two items. Both items are converted with TryStr
                // before GetChatUser is called.
                Object[] plist = obj as Object[];

                if (plist != null && plist.Length == 2)
                {
                    return _centerHandle.ChatHandle.GetChatUser(plist[0].TryStr(), plist[1].TryStr());
                }
            }
            else if (typename == EnumSendMsgToMainType.UpdateChatUserNotIsTwinkle.ToString())//更新新消息闪动状态
            {
                Object[] plist = obj as Object[];

                if (plist != null && plist.Length == 2)
                {
                    return _centerHandle.ChatHandle.UpdateChatUserNotIsTwinkle(plist[0].TryStr(), plist[1].TryStr());
                }
            }
            else if (typename == EnumSendMsgToMainType.GetSendMsgToAllPlugin.ToString())
            {
                Object[] plist = obj as Object[];
                // Needs exactly three items. The first two are converted to strings, and the third
                // is passed through unchanged.
                if (plist != null && plist.Length == 3)
                {
                    return MyPluginsManage.Singleton.SendMessageEx(plist[0].TryStr(), plist[1].TryStr(), plist[2]);
                }
            }
            return null;
        }

        public Form GetForm()
        {
            return this;
        }


        #region 界面操作
        /// <summary>
        /// 显示主窗口
        /// </summary>
        public void ShowMain()
        {
            // Pulls the window back on screen before showing it. With a width of 279 and a 1920 px
            // working area, an X of -300 gives -21, which is under 10, so X becomes 10. An X of
            // 1915 gives 1925, which is past 1920, so X becomes 1920 - 279 - 10 = 1631.
            int x = this.Location.X;
            int y = this.Location.Y;

            int minbord = 10;

            if (this.Location.X + this.Width < minbord)
            {
                x = minbord;
            }

            if (this.Location.X + minbord > Screen.PrimaryScreen.WorkingArea.Width)
            {
                x = Screen.PrimaryScreen.WorkingArea.Width - this.Width - minbord;
            }

            // The test adds Width to Y. With a width of 279, any Y below -269 moves the window to
            // the top edge and sets _IsMouseDown, so the hide timer does not slide it away until
            // the cursor has entered once.
            if (this.Location.Y + this.Width < minbord)
            {
                _IsMouseDown = true;
                y = 0;
            }

            this.Location = new Point(x, y);

            this.Show();
            this.Activate();
            this.BringToFront();
            // Restores the normal state that HideMain replaced with Minimized.
            this.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// 隐藏主窗口
        /// </summary>
        public void HideMain()
        {
            // Minimising after hiding keeps the form out of view. ShowMain restores the Normal
            // state.
            this.Hide();
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// 异步执行
        /// </summary>
        public void BeginInvokeMethod(ThreadStart invokeMethod)
        {
            GControlHelper.BeginInvokeMethod(this, invokeMethod);
        }
        /// <summary>
        /// 同步执行
        /// </summary>
        public void InvokeMethod(ThreadStart invokeMethod)
        {
            GControlHelper.InvokeMethod(this, invokeMethod);
        }
        #endregion

        #region 主界面

        /// <summary>
        /// Stores the flag read by OnClosing before starting the close.
        /// </summary>
        public void CloseEx(Boolean showexittips)
        {
            _ShowExitTips = showexittips;
            this.Close();
        }



        /// <summary>
        /// 设置窗体透明度
        /// </summary>
        public void SetSkinOpacity(double opacity)
        {
            // Sets both values, as OnLoad does, so the skin opacity and the actual window opacity
            // stay equal.
            base.SkinOpacity = opacity;
            base.Opacity = opacity;
        }

        /// <summary>
        /// 设置窗体是否总是在桌面顶层
        /// </summary>
        public void SetTopMost(Boolean topmost)
        {
            base.TopMost = topmost;
        }
        /// <summary>
        /// Lets other code hold the window in place against the hide timer while the cursor is
        /// outside it.
        /// </summary>
        public void SetMouseDown(Boolean isMouseDown)
        {
            _IsMouseDown = isMouseDown;
        }
        public void AddMainMenu(ContextMenuStrip menu)
        {
        }
        #endregion
        #endregion
        #region 在屏幕两边自动隐藏
        /// <summary>
        /// 定时隐藏事件
        /// </summary>
        private void timerHide_Tick(object sender, EventArgs e)
        {
            // Aanhor is inherited from the base form and names the edge the window is docked to.
            // For any value other than Top, Left or Right, neither switch moves the window.
            _HideTempPoiont = this.Location;

            // While the cursor is over the window, it is shown fully against its edge. For
            // example, docked right on a 1920 px screen with a width of 279, X becomes 1641.
            if (this.Bounds.Contains(Cursor.Position))
            {
                switch (Aanhor)
                {
                    case AnchorStyles.Top:
                        this.Location = new Point(this.Location.X, 0);
                        break;
                    case AnchorStyles.Left:
                        this.Location = new Point(0, this.Location.Y);
                        break;
                    case AnchorStyles.Right:
                        this.Location = new Point(Screen.PrimaryScreen.Bounds.Width - this.Width, this.Location.Y);
                        break;
                }

                // Cleared so that once the cursor leaves again, the window can slide away.
                _IsMouseDown = false;
            }
            else
            {
                if (!_IsMouseDown)
                {
                    switch (Aanhor)
                    {
                        case AnchorStyles.Top:
                            // Y becomes 4 - Height, so only the bottom 4 px stay visible at the
                            // top edge.
                            this.Location = new Point(this.Location.X, (this.Height - 2) * -1 + 2);
                            break;
                        case AnchorStyles.Left:
                            // X becomes 7 - Width, for example -272 for a width of 279, leaving a
                            // 7 px strip visible.
                            this.Location = new Point((this.Width - 2) * -1 + 5, this.Location.Y);
                            break;
                        case AnchorStyles.Right:
                            // X becomes the screen width minus 7, leaving the same 7 px strip
                            // visible at the right edge.
                            this.Location = new Point(Screen.PrimaryScreen.Bounds.Width - 2 - 5, this.Location.Y);
                            break;
                    }
                }
            }
        }

        #endregion
    }
}
