/*
 * Runs the application's main window. The constructor builds the designer layout and applies the
 * skin. OnLoad hands the window's parts to four handlers, each given the form, then starts a 100
 * ms timer that slides the window in and out at a screen edge, notifies plugins, and waits on
 * Program.ProgramStarted before showing itself. Other senders reach the form through ReceiveaMsg,
 * which matches a type-name string and either returns data at once or queues UI work through
 * BeginInvokeMethod. _isMouseDown is shared by ShowMain, the focus overrides and the timer, and
 * decides whether the window may slide away.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ALVOFEN.Base.Comm;
using ALVOFEN.Base.Entity;
using ALVOFEN.Base.Interface;
using ALVOFEN.Base.Trans;
using ALVOFEN.Main.Bll;
using ALVOFEN.Main.Common;
using ALVOFEN.Main.Main;
using ALVOFEN.Utility;
using ALVOFEN.WinControl;
using ALVOFEN.WinControl.BaseForm;

namespace ALVOFEN.Main
{
    /// <summary>
    /// 主窗口
    /// </summary>
    public partial class FrmMain : FrmBase, ISkin, IMain
    {
        /// <summary>
        /// Windows posts this message for a registered hot key; WndProc forwards it to plugins.
        /// </summary>
        private const int WM_HOTKEY = 0x0312;

        /// <summary>
        /// While true, timerHide_Tick leaves the window where it is instead of sliding it off the
        /// edge. ShowMain sets it; deactivation, focus loss and the cursor entering the window
        /// clear it.
        /// </summary>
        private bool _isMouseDown = false;
        private Point _HideTempPoiont = new Point();
        private System.Windows.Forms.Timer timerHide = null;

        /// <summary>
        /// These four stay null until OnLoad creates them, and ReceiveaMsg dereferences them, so
        /// messages are only served after load.
        /// </summary>
        private BaseInfoHandle _baseHandle = null;
        private TopHandle _topfuncHandle = null;
        private CenterHandle _centerHandle = null;
        private BottomHandle _bottomHandle = null;
        /// <summary>
        /// 用户头像
        /// </summary>
        public HeadImage HeadImage { get { return headImage; } }

        /// <summary>
        /// 托盘图标
        /// </summary>
        public NotifyIcon Tupan { get { return niTupan; } }

        /// <summary>
        /// 顶部功能区
        /// </summary>
        public SkinToolStrip TopFuncToolStrip { get { return topFuncToolStrip; } }

        /// <summary>
        /// 标签的切
        /// </summary>
        public SkinTabControl CenterTabControl { get { return tabMain; } }

        /// <summary>
        /// 底部功能按钮
        /// </summary>
        public SkinToolStrip BottomFunc { get { return tsbottom; } }

        /// <summary>
        /// 底部聊天工具
        /// </summary>
        public ChatListBox ChatControl { get { return chatListBox; } }

        /// <summary>
        /// 简易窗口
        /// </summary>
        public UCSearch UCSearch { get { return ucSearch; } }

        /// <summary>
        /// 消息标签页
        /// </summary>
        public TabPage TabPageNews { get { return tpNews; } }

        /// <summary>
        /// 功能标签页
        /// </summary>
        public TabPage TabPageFunc { get { return tpFunc; } }

        /// <summary>
        /// 是否显示退出提示信息
        /// </summary>
        public bool ShowExitTips
        {
            get
            {
                return _ShowExitTips;

            }
            set
            {
                _ShowExitTips = value;
            }
        }
        /// <summary>
        /// Starts true, so OnClosing first consults the close settings. OnClosing sets it back to
        /// true once a close goes ahead.
        /// </summary>
        private bool _ShowExitTips = true;

        /// <summary>
        /// 鼠标是否按下
        /// </summary>
        public bool IsMouseDown
        {
            get { return _isMouseDown; }
            set { _isMouseDown = value; }
        }

        /// <summary>
        /// InitializeComponent must run first because SetSkinControl sizes the background image
        /// from MaximumSize, which the designer sets to 530×800.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
            SetSkinControl();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // All four handlers are constructed before any Init runs, and Init is then called in
            // the order base, top, center, bottom.
            _baseHandle = new BaseInfoHandle(this);
            _topfuncHandle = new TopHandle(this);
            _centerHandle = new CenterHandle(this);
            _bottomHandle = new BottomHandle(this);

            _baseHandle.Init();
            _topfuncHandle.Init();
            _centerHandle.Init();
            _bottomHandle.Init();

            // Index 1 is tpChat, the second page added to tabMain after tpNews.
            tabMain.SelectedIndex = 1;

            // The Forms timer ticks on the UI thread, so timerHide_Tick can move the form
            // directly.
            timerHide = new System.Windows.Forms.Timer();
            timerHide.Interval = 100;
            timerHide.Enabled = true;
            timerHide.Tick += new EventHandler(timerHide_Tick);
            timerHide.Start();

            //通知已添加的插件
            MyPluginsManage.Singleton.SendMessage(EnumSendMsgToPluginType.MainOnLoad, this);

            //客户端已成功启动
            SocketProvider.Singleton.SocketBufferPoolThenLgoin();


            //初始化主界面透明度
            this.Opacity = this.SkinOpacity = StringEx.TryDouble(GParamHelper.GetCommParmByEnum(EnumCommParam.MainFormOpacity), 1d);

            //通过事件触发主界面显示;
            ThreadPool.RegisterWaitForSingleObject(Program.ProgramStarted, (state, timeout) =>
            {
                // The wait callback runs on a thread-pool thread, with an infinite timeout (-1).
                // With executeOnlyOnce false, the registration stays active, so the form may
                // already be disposed when a later signal arrives.
                if (this.IsDisposed) return;

                // Showing the balloon for 2000 ms and the window is marshalled back to the form's
                // thread.
                BeginInvokeMethod(() =>
                {
                    this.niTupan.ShowBalloonTip(2000, GAppInfo.AppName, "我在这里...", ToolTipIcon.Info);
                    this.ShowMain();
                });
            }, null, -1, false);
        }

        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            base.OnInvalidated(e);
        }

        /// <summary>
        /// Close flow: when ShowExitTips is true and SysFormClose is "1", a modal FrmCloseTips
        /// runs, and the close is cancelled unless it reports IsFinish. Then, if SysCloseToTray is
        /// "1", the window is hidden and the close is cancelled. Only when neither cancels, or
        /// ShowExitTips is false, are plugins told MainClosing and the tray icon removed.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (this.ShowExitTips)
            {
                string totray = GParamHelper.GetCommParmByEnum(EnumCommParam.SysFormClose);

                if (totray == "1")
                {
                    FrmCloseTips closetips = new FrmCloseTips();
                    closetips.ShowDialog(this);
                    if (!closetips.IsFinish)
                    {
                        e.Cancel = true;
                        return;
                    }
                }

                if (GParamHelper.GetCommParmByEnum(EnumCommParam.SysCloseToTray) == "1")
                {
                    HideMain();
                    e.Cancel = true;
                    return;
                }
            }

            //通知已添加的插件
            MyPluginsManage.Singleton.SendMessage(EnumSendMsgToPluginType.MainClosing, this);

            HideMain();

            // This is reset so that a later close attempt goes through the prompts again.
            this.ShowExitTips = true;
            this.niTupan.Visible = false;
            base.OnClosing(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // NewsProvider is stopped only after the base close has completed.
            NewsProvider.Singleton.Stop();
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            // Clearing the flag lets the next timer tick slide the window away again.
            _isMouseDown = false;
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            _isMouseDown = false;
        }

        /// <summary>
        /// Paints a 30 px strip in white at alpha 200 along the bottom edge; with Height 632 it
        /// covers y 602 to 632. The store name, in bold, and the login name are drawn at x 62, just
        /// right of headImage, which spans x 16 to 58.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.FillRectangle(new SolidBrush(System.Drawing.Color.FromArgb(200, 255, 255, 255)), new Rectangle(0, this.Height - 30, this.Width, 30));

            using (SolidBrush drawStrBrush = new SolidBrush(System.Drawing.Color.FromArgb(20, 20, 20)))
            {
                g.DrawString(AppInfo.CurStore.StoreName, new System.Drawing.Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134))), drawStrBrush, new Rectangle(62, 41, 168, 12));
                g.DrawString(AppInfo.CurUser.LoginName, new System.Drawing.Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))), drawStrBrush, new Rectangle(62, 62, 168, 12));
            }
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            switch (m.Msg)
            {
                case WM_HOTKEY:
                    MyPluginsManage.Singleton.SendMessage(EnumSendMsgToPluginType.MainSystemMsg, m);
                    break;
                default:
                    break;
            }
            // Every message, including WM_HOTKEY after the plugins see it, still reaches the base
            // handler.
            base.WndProc(ref m);
        }

        /// <summary>
        /// 显示主窗口
        /// </summary>
        public void ShowMain()
        {
            // Clamps the position before showing, using a 10 px margin. If the right edge lies
            // left of x 10, X becomes 10. If X + 10 passes the working-area width, X moves to
            // width − Width − 10; with 1920 and 279 that is 1631.
            int newX, newY;
            newX = this.Location.X;
            newY = this.Location.Y;
            int PadingDis = 10;

            if (this.Location.X + this.Width < PadingDis)
            {
                newX = PadingDis;
            }

            if (this.Location.X + PadingDis > Screen.PrimaryScreen.WorkingArea.Width)
            {
                newX = Screen.PrimaryScreen.WorkingArea.Width - this.Width - PadingDis;
            }
            
            // Y is reset to 0 only when Location.Y + Width < 10, for example Y = −300 with Width
            // 279. Setting _isMouseDown then stops the next tick from sliding the window back up.
            if (this.Location.Y + this.Width < PadingDis)
            {
                this._isMouseDown = true;
                newY = 0;
            }

            this.Location = new Point(newX, newY);
            this.Show();
            this.Activate();
            this.BringToFront();

            // This undoes the Minimized state that HideMain sets.
            this.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// 隐藏主程序
        /// </summary>
        public void HideMain()
        {
            // The tray icon is made visible so the hidden window can still be reached.
            this.Hide();
            this.WindowState = FormWindowState.Minimized;
            this.niTupan.Visible = true;
        }

        /// <summary>
        /// 执行委托函数
        /// </summary>
        /// <param name="invokeMethod"></param>
        public void BeginInvokeMethod(ThreadStart invokeMethod)
        {
            // The thread-pool callback and the ReceiveaMsg branches route their UI work through
            // this method.
            GControlHelper.BeginInvokeMethod(this, invokeMethod);
        }

        public string SkinID { get; set; }
        public void SetSkinControl()
        {
            // Only these nine names get an image, scaled to MaximumSize. Any other name, null
            // included, clears the image and takes a colour from ImageHelper.GetBackColor instead.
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
                this.BackgroundImage = ImageHelper.GetBackImage(GSkinProvider.Singleton.BackImageName, this.MaximumSize.Width, this.MaximumSize.Height);
            }
            else
            {
                this.BackgroundImage = null;
                this.BackColor = ImageHelper.GetBackColor(GSkinProvider.Singleton.BackImageName);
            }
        }

        #region 底部按钮事件
        private void FrmMain_SysBottomClick(object sender)
        {
            // The skin-button click opens FrmSeletImage through GWinform, passing the executable
            // name.
            GWinform.Singleton.OpenWinform(typeof(FrmSeletImage), "ALVOFEN.Main.exe");
        }
        #endregion

        #region 三大功能区用到的方法
        /// <summary>
        /// Compares typename with each enum name in turn, and the first match returns. Most UI
        /// branches queue their work and return null at once, before that work has run. An
        /// unmatched name, or a malformed object[] argument, falls through to the final null.
        /// </summary>
        public object ReceiveaMsg(string typename, object obj)
        {
            if (typename == EnumSendMsgToMainType.ResetShopImg.ToString())
            {
                BeginInvokeMethod(() => 
                {
                    _baseHandle.RefreshShopImage();
                });
                return null;
            }
            if (typename == EnumSendMsgToMainType.ShowTupanMessageIco.ToString())
            {
                BeginInvokeMethod(() =>
                {
                    _centerHandle.ShowTupanMessageIco(obj);
                });
                return null;
            }
            if (typename == EnumSendMsgToMainType.AddIsFlashingTip.ToString())
            {
                BeginInvokeMethod(() =>
                {
                    // Page 0 (tpNews) starts flashing on the UI thread. AddNews, however, runs
                    // directly on the caller's thread, and `as` passes null if obj is not a
                    // RecentMessage.
                    tabMain.SetImageStatus(0, true);
                });
                _centerHandle.AddNews(obj as RecentMessage);
                return null;
            }
            if (typename == EnumSendMsgToMainType.GetNeedTranList.ToString())
            {
                // Runs synchronously on the caller's thread. A null obj throws here, because
                // ToString is called on it.
                return GetNeedTranList(obj.ToString());
            }
            if (typename == EnumSendMsgToMainType.OpenPluginWindow.ToString())
            {
                // Expects "name&arg": for example, "Orders&7" opens ("Orders", "7"), and a plain
                // "Orders" opens with an empty argument. Parts after the second are ignored. Split
                // always returns at least one element, so these two branches cover every input.
                string msg = StringEx.TryStr(obj).Trim();
                string[] msgarr = msg.Split('&');
                if (msgarr.Length > 1)
                {
                    MyPluginsManage.Singleton.OpenWindow(msgarr[0], msgarr[1]);
                }
                else if (msgarr.Length == 1)
                {
                    MyPluginsManage.Singleton.OpenWindow(msgarr[0], string.Empty);
                }
                return null;
            }
            //添加聊天好友
            if (typename == EnumSendMsgToMainType.AddChatUser.ToString())
            {
                // obj becomes null when it is not an OnlineUserInfo, and the handler receives that
                // null.
                BeginInvokeMethod(() => _centerHandle.Chathandle.AddChatUser(obj as OnlineUserInfo));
                return null;
            }
            //删除聊天好友
            if (typename == EnumSendMsgToMainType.DelChatUser.ToString())
            {
                BeginInvokeMethod(() => _centerHandle.Chathandle.DelChatUser(obj as OnlineUserInfo));
                return null;
            }
            //更新用户上线
            if (typename == EnumSendMsgToMainType.UpdateChatUserOnLine.ToString())
            {
                BeginInvokeMethod(() => _centerHandle.Chathandle.UpdateChatUserOnline(obj as OnlineUserInfo));
                return null;
            }
            //更新用户下线
            if (typename == EnumSendMsgToMainType.UpdateChatUserOffLine.ToString())
            {
                BeginInvokeMethod(() => _centerHandle.Chathandle.UpdateChatUserOffline(obj as OnlineUserInfo));
                return null;
            }
            //更新用户图标-有新消息
            if (typename == EnumSendMsgToMainType.UpdateChatUserNewMsg.ToString())
            {
                BeginInvokeMethod(() => _centerHandle.Chathandle.UpdateChatUserNewMsg(obj as OnlineUserInfo));
                return null;
            }
            //返回当前选中的聊天用户
            if (typename == EnumSendMsgToMainType.GetChatSelectedUser.ToString())
            {
                // Unlike the update branches, this query runs on the caller's thread and returns
                // its result directly.
                return _centerHandle.Chathandle.GetChatSelectedUser();
            }
            //获取聊天用户
            if (typename == EnumSendMsgToMainType.GetChatUser.ToString())
            {
                object[] o = obj as object[];
                // obj must be an object[] of exactly two items, each converted with
                // StringEx.TryStr. Any other shape returns null.
                if (o != null && o.Length == 2)
                    return _centerHandle.Chathandle.GetChatUser(StringEx.TryStr(o[0]), StringEx.TryStr(o[1]));
            }
            //更新任务列闪动
            if (typename == EnumSendMsgToMainType.UpdateChatUserNotIsTwinkle.ToString())
            {
                object[] o = obj as object[];
                if (o != null && o.Length == 2)
                    return _centerHandle.Chathandle.UpdateChatUserNotIsTwinkle(StringEx.TryStr(o[0]), StringEx.TryStr(o[1]));
            }
            return null;
        }

        /// <summary>
        /// 获取需要透传的数组
        /// </summary>
        /// <param name="typename">name类型</param>
        /// <returns></returns>
        private List<TransInfoGroup> GetNeedTranList(string typename)
        {
            // Queries plugins in two passes, PluginsType 0 first and then types 1 and 2, so the
            // groups are ordered by that pass. For example, plugin A of type 2 and plugin B of
            // type 0 yield [B, A]. Other types, and plugins with a null Hander, are never asked.
            List<TransInfoGroup> list = new List<TransInfoGroup>();
            IEnumerable<MyPlugins> mplist = MyPluginsManage.Singleton.ListPlugins.Where(a => a.PluginInfo.PluginsType == 0);
            foreach (MyPlugins item in mplist)
            {
                if (item.Hander != null)
                {
                    TransInfoGroup temp = null;
                    try
                    {
                        // A plugin that throws is logged and skipped. A reply that is not a
                        // TransInfoGroup becomes null through `as` and is not added.
                        temp = item.Hander.ReceiveMainMsg(EnumSendMsgToPluginType.GetPluginFuncMenu.ToString(), typename) as TransInfoGroup;
                    }
                    catch (Exception ex)
                    {
                        LogMange.WriteException(string.Format("ResetMoreFunc/插件{0}执行接口ReceiveMainMsg/{2}失败:{1}", item.PluginInfo.PluginsName, ex.Message, typename));

                    }
                    if (temp != null)
                    {
                        list.Add(temp);
                    }
                }
            }

            {
                IEnumerable<MyPlugins> mplist2 = MyPluginsManage.Singleton.ListPlugins.Where(a => a.PluginInfo.PluginsType == 1 || a.PluginInfo.PluginsType == 2);
                foreach (MyPlugins item in mplist2)
                {
                    if (item.Hander != null)
                    {
                        TransInfoGroup temp = null;
                        try
                        {
                            temp = item.Hander.ReceiveMainMsg(EnumSendMsgToPluginType.GetPluginFuncMenu.ToString(), typename) as TransInfoGroup;
                        }
                        catch (Exception ex)
                        {
                            LogMange.WriteException(string.Format("ResetMoreFunc/插件{0}执行接口ReceiveMainMsg/{2}失败:{1}", item.PluginInfo.PluginsName, ex.Message, typename));

                        }
                        if (temp != null)
                        {
                            list.Add(temp);
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Every 100 ms, when the cursor is inside Bounds, the window is pulled fully onto the edge
        /// named by Aanhor. Right uses Screen.PrimaryScreen.Bounds rather than WorkingArea.
        /// _isMouseDown is then cleared.
        /// </summary>
        private void timerHide_Tick(object sender, EventArgs e)
        {
            _HideTempPoiont.X = this.Location.X;
            _HideTempPoiont.Y = this.Location.Y;
            Rectangle rect = this.Bounds;
            if (rect.Contains(Cursor.Position))
            {
                switch (this.Aanhor)
                {
                    case AnchorStyles.Top:
                        //当前窗口坐标
                        this.Location = new Point(this.Location.X, 0);
                        break;
                    case AnchorStyles.Left:
                        this.Location = new Point(0, this.Location.Y);
                        break;
                    case AnchorStyles.Right:
                        //主工作区区域                        
                        this.Location = new Point(Screen.PrimaryScreen.Bounds.Width - this.Width, this.Location.Y);
                        break;
                    default:
                        break;
                }

                this._isMouseDown = false;
                return;
            }

            // With the cursor outside and _isMouseDown false, the window slides mostly off that
            // edge. Any other Aanhor value leaves it in place.
            if (!_isMouseDown)
            {
                switch (this.Aanhor)
                {
                    case AnchorStyles.Top:
                        //当前窗口坐标
                        this.Location = new Point(this.Location.X, (this.Height - 2) * (-1) + 2);
                        break;
                    case AnchorStyles.Left:
                        // X = −(Width − 2) + 5 = −Width + 7; with Width 279 that is −272, so 7 px
                        // stay visible.
                        this.Location = new Point((-1) * (this.Width - 2) + 5, this.Location.Y);
                        break;
                    case AnchorStyles.Right:
                        //主工作区区域
                        this.Location = new Point(Screen.PrimaryScreen.Bounds.Width - 2 - 5, this.Location.Y);
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion
    }
}
