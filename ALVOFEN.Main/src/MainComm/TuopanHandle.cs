/*
 * Runs the system tray icon for the main window. Init builds the icon and its context menu
 * (opacity, display mode, show, exit), restores the saved opacity and top-most choices, and wires
 * mouse clicks to show the window. It subscribes to the news box provider, so arriving messages
 * refresh the news form and set a message icon. A 500 ms timer alternates that icon with the
 * application icon to make the tray icon blink. Each time Program.ProgramStarted is signalled, the
 * window is shown with a balloon tip. Dispose hides the icon and stops both message providers.
 */
using System;
using System.Windows.Forms;
using YHA = System.ComponentModel;
using YHB = ALVOFEN.Base.Comm;
using YHI = ALVOFEN.Base.Interface;
using YHM = ALVOFEN.Main.Main;
using YHMC = ALVOFEN.Main.Bll;
using YHMU = ALVOFEN.Main.User;
using YHU = ALVOFEN.Utility;
using YHW = ALVOFEN.WinControl;

namespace ALVOFEN.Main.MainComm
{
    public class TuopanHandle
    {
        #region 变量
        private object _lockMainMsgobj = new object();
        /// <summary>
        /// Guards _TupanMessageIco. ShowTupanMessageIco writes it, sometimes straight from a
        /// provider event rather than through BeginInvokeMethod, and the timer tick reads it.
        /// </summary>
        private object _lockMainTupanIcoobj = new object();

        private IMainEx _Main;
        /// <summary>
        /// Static, so every instance shares one news form. It is created lazily in InitNews and
        /// again in the init-message handler if it is still null.
        /// </summary>
        private static FrmNewsBox _NewBox;

        //托盘图标闪烁定时器
        private Timer timerMsg;
        /// <summary>
        /// Blink phase. It flips on every tick while a message icon is set; when true, the next
        /// tick shows the application icon.
        /// </summary>
        private Boolean _isChangeShow = false;
        /// <summary>
        /// Icon for unread messages. Null means the tray shows the application icon steadily.
        /// </summary>
        private System.Drawing.Icon _TupanMessageIco;
        private NotifyIcon _niTupan;
        /// <summary>
        /// These item fields are reassigned on every CreateTupanMenu call. Init calls it twice, so
        /// they end up pointing at the items of the menu that InitTupan attaches to the tray icon.
        /// </summary>
        private ToolStripMenuItem tsmTranPercent;
        private ToolStripMenuItem tsmTran100;
        private ToolStripMenuItem tsmTran95;
        private ToolStripMenuItem tsmTran85;
        private ToolStripMenuItem tsmTran75;
        private ToolStripMenuItem tsmTran50;
        private ToolStripMenuItem tsmTran25;
        private ToolStripMenuItem tsmTopMast;
        private ToolStripMenuItem tsmTopMastNot;
        private ToolStripMenuItem tsmTopMastYes;
        private ToolStripMenuItem tsmDisplay;
        private ToolStripMenuItem tsmExit;
        #endregion

        #region 构造函数
        /// <summary>
        /// Only stores the main window; nothing is created until Init runs.
        /// </summary>
        public TuopanHandle(IMainEx main)
        {
            this._Main = main;
        }

        #endregion

        #region 初始化
        #region 初始化
        /// <summary>
        /// 初始化
        /// </summary>
        [YHA.Description("初始化")]
        public void Init()
        {
            // Order matters: CreateTuoPan must create _niTupan before InitTupan attaches events
            // and a menu to it. InitTupan builds the menu again and reads the item fields.
            this.CreateTupanMenu();
            this.CreateTuoPan();
            this.InitTupan();
            this.InitNews();

            // Any exception while registering the wait is swallowed, so Init still goes on to
            // start the blink timer.
            try
            {
                System.Threading.EventWaitHandle ewh = Program.ProgramStarted;
                System.Threading.WaitOrTimerCallback waitOrTimerCallback = null;

                if (waitOrTimerCallback == null)
                {
                    // Runs on a pool thread each time the handle is signalled. It marshals to the
                    // UI thread, shows a 2000 ms balloon tip from the tray icon and brings up the
                    // main window.
                    waitOrTimerCallback = delegate(Object state, Boolean timeout)
                    {
                        this._Main.BeginInvokeMethod(delegate
                        {
                            _niTupan.ShowBalloonTip(2000, YHB.GAppInfo.AppName, "我在这里...", ToolTipIcon.Info);
                            this._Main.ShowMain();
                        });
                    };
                }

                // A timeout of -1 waits indefinitely. Passing false for execute-once keeps the
                // registration active, so every later signal runs the callback again.
                System.Threading.ThreadPool.RegisterWaitForSingleObject(ewh, waitOrTimerCallback, null, -1, false);
            }
            catch { }

            // A Windows Forms timer ticks on the UI thread, so timerMsg_Tick can change the tray
            // icon directly. Each 500 ms tick switches one blink phase.
            timerMsg = new Timer();
            timerMsg.Interval = 500;
            timerMsg.Enabled = true;
            timerMsg.Tick += new EventHandler(this.timerMsg_Tick);
            timerMsg.Start();

        }
        #endregion

        #region Dispose
        [YHA.Description("释放资源")]
        public void Dispose()
        {
            // Hides the tray icon, then stops the two providers that InitNews restarted.
            this._niTupan.Visible = false;
            YHMC.NewsBoxProvider.Singleton.Stop();
            YHMC.RecentMessageProvider.Singleton.Stop();
        }
        #endregion

        #region InitMessageData
        /// <summary>
        /// 消息初始化
        /// </summary>
        [YHA.Description("消息初始化")]
        public void InitNews()
        {
            // Subscribes to the news box provider, then restarts both providers. Because the
            // handlers are attached before Restart, they also receive any events Restart raises.
            if (_NewBox == null)
            {
                _NewBox = new FrmNewsBox();
            }

            // An empty list is ignored. A non-empty one is handled on the UI thread: it refreshes
            // the news form and sets the tray message icon from the provider's latest image.
            YHMC.NewsBoxProvider.Singleton.InitMessageEvent += new YHMC.NewsBoxProvider.InitMessageHandler((list) =>
            {
                if (list.Count > 0)
                {
                    this._Main.BeginInvokeMethod(delegate()
                    {
                        if (_NewBox == null)
                        {
                            _NewBox = new FrmNewsBox();
                        }

                        _NewBox.RefreshWinform(list);
                        this.ShowTupanMessageIco(YHMC.NewsBoxProvider.Singleton.GetLasterImage());
                    });
                }

            });

            // Called without marshalling, which is why ShowTupanMessageIco sets the icon under a
            // lock.
            YHMC.NewsBoxProvider.Singleton.RefreshMessageEvent += new YHMC.NewsBoxProvider.RefreshMessageHandler(() =>
            {
                this.ShowTupanMessageIco(YHMC.NewsBoxProvider.Singleton.GetLasterImage());
            });

            // Removing a message from the news box also removes it from the recent-message
            // provider, which keeps the two lists in step.
            YHMC.NewsBoxProvider.Singleton.RemoveMessageEvent += new YHMC.NewsBoxProvider.RemoveMessageHandler((msg) =>
            {
                YHMC.RecentMessageProvider.Singleton.RemoveMessage(msg);
            });

            YHMC.NewsBoxProvider.Singleton.Restart();
            YHMC.RecentMessageProvider.Singleton.Restart();
        }

        /// <summary>
        /// 消息到达
        /// </summary>
        [YHA.Description("消息到达")]
        public void AddNews(ALVOFEN.Base.Entity.RecentMessage msg)
        {
            // The same message goes to both providers. The news box provider is the one whose
            // events drive the tray form and icon here.
            YHMC.NewsBoxProvider.Singleton.AddMessage(msg);
            YHMC.RecentMessageProvider.Singleton.AddMessage(msg);
        }
        #endregion

        #region ShowTupanMessageIco
        /// <summary>
        /// 显示图标
        /// </summary>
        [YHA.Description("显示图标")]
        public void ShowTupanMessageIco(Object obj)
        {
            // Anything that is not a Bitmap, including null, leaves ico null. That clears the
            // message icon, and the next tick restores the application icon.
            System.Drawing.Icon ico = null;

            if (obj is System.Drawing.Bitmap)
            {
                ico = YHU.ImageUtil.ConvertImgToIco((System.Drawing.Bitmap)obj, YHB.GAppInfo.Icon);
            }

            lock (_lockMainTupanIcoobj)
            {
                _TupanMessageIco = ico;
            }
        }
        #endregion

        #region 托盘
        /// <summary>
        /// The tray icon starts with the application icon and name as its tooltip text, and it is
        /// visible immediately.
        /// </summary>
        private void CreateTuoPan()
        {
            this._niTupan = new NotifyIcon();
            this._niTupan.Icon = YHB.GAppInfo.Icon;
            this._niTupan.Text = YHB.GAppInfo.AppName;
            this._niTupan.Visible = true;
        }

        /// <summary>
        /// Each call builds a fresh skinned menu and reassigns every item field. The opacity and
        /// display-mode items are wired to handlers that keep their check marks exclusive.
        /// </summary>
        private YHW.SkinContextMenuStrip CreateTupanMenu()
        {
            YHW.SkinContextMenuStrip menu = new YHW.SkinContextMenuStrip();
            this.tsmTranPercent = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTran100 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTran95 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTran85 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTran75 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTran50 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTran25 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTopMast = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTopMastNot = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTopMastYes = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDisplay = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExit = new System.Windows.Forms.ToolStripMenuItem();

            // Layout is suspended while the many properties are set, then resumed once at the end.
            menu.SuspendLayout();

            menu.Arrow = System.Drawing.Color.DimGray;
            menu.Back = System.Drawing.Color.White;
            menu.BackRadius = 4;
            menu.Base = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            menu.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            menu.Fore = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            menu.HoverFore = System.Drawing.Color.White;
            menu.ImageScalingSize = new System.Drawing.Size(11, 11);
            menu.ItemAnamorphosis = false;
            menu.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(127)))), ((int)(((byte)(209)))));
            menu.ItemBorderShow = false;
            menu.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(127)))), ((int)(((byte)(209)))));
            menu.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(127)))), ((int)(((byte)(209)))));
            menu.ItemRadius = 2;
            menu.ItemRadiusStyle = YHW.RoundStyle.None;
            // Top-level order of the menu: opacity, display mode, show window, exit.
            menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmTranPercent,
            this.tsmTopMast,
            this.tsmDisplay,
            this.tsmExit});
            menu.ItemSplitter = System.Drawing.Color.Silver;
            menu.Name = "MenuState";
            menu.RadiusStyle = YHW.RoundStyle.None;
            menu.Size = new System.Drawing.Size(119, 92);
            menu.TitleAnamorphosis = false;
            menu.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            menu.TitleRadius = 4;
            menu.TitleRadiusStyle = YHW.RoundStyle.None;
            // 
            // tsmTranPercent
            // 
            this.tsmTranPercent.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmTran100,
            this.tsmTran95,
            this.tsmTran85,
            this.tsmTran75,
            this.tsmTran50,
            this.tsmTran25});
            // The opacity submenu holds six items, from opaque down to 25%.
            this.tsmTranPercent.Name = "tsmTranPercent";
            this.tsmTranPercent.Size = new System.Drawing.Size(118, 22);
            this.tsmTranPercent.Tag = "";
            this.tsmTranPercent.Text = "透明度";
            // 
            // tsmTran100
            // 
            this.tsmTran100.Name = "tsmTran100";
            this.tsmTran100.Size = new System.Drawing.Size(106, 22);
            this.tsmTran100.Text = "不透明";
            // Tag holds the opacity as a number string, with "1" meaning opaque. All six items
            // share tsmTran_Click, which parses this Tag. InitTupan matches it against the
            // saved opacity.
            this.tsmTran100.Tag = "1";
            this.tsmTran100.Click += new System.EventHandler(this.tsmTran_Click);
            // 
            // tsmTran95
            // 
            this.tsmTran95.Name = "tsmTran95";
            this.tsmTran95.Size = new System.Drawing.Size(106, 22);
            this.tsmTran95.Tag = "0.95";
            this.tsmTran95.Text = "95%";
            this.tsmTran95.Click += new System.EventHandler(this.tsmTran_Click);
            // 
            // tsmTran85
            // 
            this.tsmTran85.Name = "tsmTran85";
            this.tsmTran85.Size = new System.Drawing.Size(106, 22);
            this.tsmTran85.Tag = "0.85";
            this.tsmTran85.Text = "85%";
            this.tsmTran85.Click += new System.EventHandler(this.tsmTran_Click);
            // 
            // tsmTran75
            // 
            this.tsmTran75.Name = "tsmTran75";
            this.tsmTran75.Size = new System.Drawing.Size(106, 22);
            this.tsmTran75.Tag = "0.75";
            this.tsmTran75.Text = "75%";
            this.tsmTran75.Click += new System.EventHandler(this.tsmTran_Click);
            // 
            // tsmTran50
            // 
            this.tsmTran50.Name = "tsmTran50";
            this.tsmTran50.Size = new System.Drawing.Size(106, 22);
            this.tsmTran50.Tag = "0.5";
            this.tsmTran50.Text = "50%";
            this.tsmTran50.Click += new System.EventHandler(this.tsmTran_Click);
            // 
            // tsmTran25
            // 
            this.tsmTran25.Name = "tsmTran25";
            this.tsmTran25.Size = new System.Drawing.Size(106, 22);
            this.tsmTran25.Tag = "0.25";
            this.tsmTran25.Text = "25%";
            this.tsmTran25.Click += new System.EventHandler(this.tsmTran_Click);
            // 
            // tsmTopMast
            // 
            this.tsmTopMast.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmTopMastNot,
            this.tsmTopMastYes});
            // The display-mode submenu has two items; their handlers keep exactly one of them
            // checked.
            this.tsmTopMast.Name = "tsmTopMast";
            this.tsmTopMast.Size = new System.Drawing.Size(118, 22);
            this.tsmTopMast.Text = "显示方式";
            // 
            // tsmTopMastNot
            // 
            this.tsmTopMastNot.Name = "tsmTopMastNot";
            this.tsmTopMastNot.Size = new System.Drawing.Size(178, 22);
            this.tsmTopMastNot.Text = "不在前端显示";
            this.tsmTopMastNot.Click += new System.EventHandler(this.tsmTopMastNot_Click);
            // 
            // tsmTopMastYes
            // 
            this.tsmTopMastYes.Name = "tsmTopMastYes";
            this.tsmTopMastYes.Size = new System.Drawing.Size(178, 22);
            this.tsmTopMastYes.Text = "在其它窗口前端显示";
            this.tsmTopMastYes.Click += new System.EventHandler(this.tsmTopMastYes_Click);
            // 
            // tsmDisplay
            // 
            this.tsmDisplay.Name = "tsmDisplay";
            this.tsmDisplay.Size = new System.Drawing.Size(118, 22);
            this.tsmDisplay.Text = "显示界面";
            this.tsmDisplay.Click += new System.EventHandler(this.tsmDisplay_Click);
            // 
            // tsmExit
            // 
            this.tsmExit.Name = "tsmExit";
            this.tsmExit.Size = new System.Drawing.Size(118, 22);
            this.tsmExit.Text = "退出";
            this.tsmExit.Click += new System.EventHandler(this.tsmExit_Click);

            menu.ResumeLayout(false);

            return menu;
        }

        #endregion

        #region InitTupan
        /// <summary>
        /// Wires the tray mouse events, attaches a newly built menu, and restores the saved opacity
        /// check mark and top-most state.
        /// </summary>
        private void InitTupan()
        {
            this._niTupan.MouseMove += (sender1, e1) =>
            {
                if (_NewBox != null)
                {
                    // Moving the mouse over the tray icon passes false to the news form's Dislapy.
                    _NewBox.Dislapy(false);
                }
            };

            // A left click calls RemoveMessage(true) on the news provider and shows the window. A
            // right click calls SetMouseDown(true) on the main window, and the NotifyIcon opens
            // its context menu.
            this._niTupan.MouseClick += (sender1, e1) =>
            {
                if (e1.Button == MouseButtons.Left)
                {
                    YHMC.NewsBoxProvider.Singleton.RemoveMessage(true);
                    this._Main.ShowMain();
                }
                else if (e1.Button == MouseButtons.Right)
                {
                    this._Main.SetMouseDown(true);
                }
            };

            this._niTupan.MouseDoubleClick += (sender1, e1) =>
            {
                this._Main.ShowMain();
            };

            // This second menu is the one actually shown. The loop below reads the item fields,
            // which now belong to it.
            this._niTupan.ContextMenuStrip = this.CreateTupanMenu();

            // The saved opacity is parsed as a decimal, with 1 passed as the fallback. Decimal
            // comparison makes the saved string "0.85" match the Tag "0.85" exactly.
            decimal savedOpacity = YHU.StringEx.TryDec(YHB.GParamHelper.GetCommParmByEnum(YHB.EnumCommParam.MainTranPer), 1);
            ToolStripMenuItem selMenu = null;

            // The first item whose Tag equals the saved value is checked. If none matches, no item
            // is checked. Only the check mark is set here; SetSkinOpacity is not called.
            foreach (ToolStripMenuItem checkItem in this.tsmTranPercent.DropDownItems)
            {
                if (YHU.StringEx.TryDec(checkItem.Tag) == savedOpacity)
                {
                    selMenu = checkItem;
                    break;
                }
            }

            if (selMenu != null)
            {
                selMenu.Checked = true;
            }

            // Calls the click handlers directly, so the check marks, the window and the saved
            // parameter are all set the same way as a user click. Any value other than "1",
            // including a missing one, means not top-most and saves "0".
            if (YHB.GParamHelper.GetCommParmByEnum(YHB.EnumCommParam.TopMost) == "1")
            {
                this.tsmTopMastYes_Click(this.tsmTopMastYes, new EventArgs());
            }
            else
            {
                this.tsmTopMastNot_Click(this.tsmTopMastNot, new EventArgs());
            }
        }

        private void tsmDisplay_Click(object sender, EventArgs e)
        {
            this._Main.ShowMain();
        }

        private void tsmExit_Click(object sender, EventArgs e)
        {
            this._Main.CloseEx(false);
        }

        /// <summary>
        /// Shared by all six opacity items. It checks only the clicked one, applies the Tag parsed
        /// as a double (fallback 1) and saves it; for example, the 50% item applies 0.5 and stores
        /// "0.5".
        /// </summary>
        private void tsmTran_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsm = sender as ToolStripMenuItem;

            foreach (ToolStripMenuItem item in this.tsmTranPercent.DropDownItems)
            {
                if (item != tsm)
                {
                    item.Checked = false;
                }
            }

            tsm.Checked = true;

            this._Main.SetSkinOpacity(YHU.StringEx.TryDouble(tsm.Tag, 1));

            YHB.GParamHelper.UpdateCommParmByEnum(YHB.EnumCommParam.MainTranPer, YHU.StringEx.TryDouble(tsm.Tag, 1).ToString());
        }

        /// <summary>
        /// Unchecks the other mode, clears top-most on the window and saves "0".
        /// </summary>
        private void tsmTopMastNot_Click(object sender, EventArgs e)
        {
            this.tsmTopMastNot.Checked = true;
            this.tsmTopMastYes.Checked = false;
            this._Main.SetTopMost(false);
            YHB.GParamHelper.UpdateCommParmByEnum(YHB.EnumCommParam.TopMost, "0");
        }

        /// <summary>
        /// Checks this mode, makes the window top-most and saves "1".
        /// </summary>
        private void tsmTopMastYes_Click(object sender, EventArgs e)
        {
            this.tsmTopMastNot.Checked = false;
            this.tsmTopMastYes.Checked = true;
            this._Main.SetTopMost(true);
            YHB.GParamHelper.UpdateCommParmByEnum(YHB.EnumCommParam.TopMost, "1");
        }

        #endregion
        #endregion

        #region Event
        /// <summary>
        /// 让托盘图标闪烁
        /// </summary>
        private void timerMsg_Tick(object sender, EventArgs e)
        {
            #region 切换图标
            // With no message icon set, the tray shows the application icon. Icons are compared by
            // reference, so the icon is only reassigned when it differs.
            if (this._TupanMessageIco == null)
            {
                if (this._niTupan.Icon != YHB.GAppInfo.Icon)
                {
                    this._niTupan.Icon = YHB.GAppInfo.Icon;
                }
            }
            else
            {


                // Phase trace with a message icon set: on a tick with false, the message icon is
                // shown and the phase becomes true. On the next tick, the application icon is
                // shown and the phase becomes false. Each icon stays up for 500 ms.
                if (_isChangeShow && this._niTupan.Icon != YHB.GAppInfo.Icon)
                {
                    this._niTupan.Icon = YHB.GAppInfo.Icon;
                }
                else
                {
                    lock (_lockMainTupanIcoobj)
                    {
                        // The re-check under the lock covers the icon being cleared by
                        // ShowTupanMessageIco after the unlocked null test above.
                        if (this._TupanMessageIco != null)
                        {
                            this._niTupan.Icon = _TupanMessageIco;
                        }
                    }
                }

                _isChangeShow = !_isChangeShow;
            }
            #endregion
        }

        #endregion
    }
}
