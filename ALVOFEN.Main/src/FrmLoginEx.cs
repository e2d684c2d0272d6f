/*
 * Runs a login window that stays in a "connecting" state until a delayed version check on a pool
 * thread succeeds, then slides the input panel up and may log in on its own. Login runs on a
 * background thread inside InitDataManage.Singleton, which reports back through four callbacks
 * this form sets in InitEvent, and those callbacks move work onto the UI thread before touching
 * controls. Cached accounts come from UserDataManage and fill a drop-down menu, with one extra
 * entry that wipes the cache. The remember-password and auto-login boxes are linked so that
 * auto-login is never left on without remember-password.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Threading;
using System.Drawing;

using ALVOFEN.Base.Comm;
using ALVOFEN.Utility;
using ALVOFEN.Main.Entity;
using ALVOFEN.Main.Properties;
using ALVOFEN.Main.Bll;
using ALVOFEN.Base.Interface;
using ALVOFEN.Main.Prow.Login;

namespace ALVOFEN.Main
{
    public class FrmLoginEx : ALVOFEN.WinControl.BaseForm.FrmBase, ISkin
    {
        /// <summary>
        /// Holds the most recent login thread; each call to Login replaces it with a new background
        /// thread.
        /// </summary>
        protected Thread _thread;
        /// <summary>
        /// Cached accounts plus, when any exist, the clear-cache entry marked by the all-zero user
        /// ID, so lookups by ID or name can also match that entry.
        /// </summary>
        List<UserData> _listUser = new List<UserData>();

        /// <summary>
        /// Set to true only in ReportResult, right before the form closes after a successful login.
        /// </summary>
        public bool IsFinish { get; protected set; }

        #region 窗体的基本事件

        public FrmLoginEx()
        {
            // Must run first because InitEvent and InitControl attach to and configure controls
            // that InitializeComponent creates.
            InitializeComponent();

            InitEvent();
            InitControl();
        }

        private void InitEvent()
        {
            txtUserNo.KeyUp += new KeyEventHandler(txtUserNo_KeyUp);
            txtUserNo.LostFocus += new EventHandler(txtUserNo_LostFocus);
            chkAutoLogin.CheckedChanged += new EventHandler(chkAutoLogin_CheckedChanged);
            chkRememberPwd.CheckedChanged += new EventHandler(chkRememberPwd_CheckedChanged);
            btnUserList.Click += new EventHandler(btnUserList_Click);
            menuStripId.Closing += new ToolStripDropDownClosingEventHandler(menuStripId_Closing);
            btnKeybord.Click += new EventHandler(btnKeybord_Click);
            btnRegister.Click += new EventHandler(btnRegister_Click);
            btnFindPwd.Click += new EventHandler(btnFindPwd_Click);
            btnLogin.Click += new EventHandler(btnLogin_Click);

            // Plain assignment replaces any callbacks set earlier on the shared singleton, so the
            // last form built receives every later login report.
            InitDataManage.Singleton.ReportMessage = ReportMessage;
            InitDataManage.Singleton.RegeditStore = RegeditStore;
            InitDataManage.Singleton.ReportProgress = ReportProgress;
            InitDataManage.Singleton.ReportResult = ReportResult;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            SetSkinControl();
            InitControl();
            InitUserControl();

            // Centres the window on the primary screen's working area, for example (1920 - 500) /
            // 2 = 710 across; the two zeros are passed as the size arguments.
            Win32.SetWindowPos(this.Handle, -1, (Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2, 0, 0, 0x0001);

            // Started last so the cached-user menu and the prefilled fields exist before the
            // version check can trigger auto-login.
            InitVersion();
        }

        private void InitControl()
        {
            btnRegister.LinkBehavior = LinkBehavior.HoverUnderline;
            btnFindPwd.LinkBehavior = LinkBehavior.HoverUnderline;
            txtPwd.UseSystemPasswordChar = true;
            this.Shadow = GParamHelper.GetCommParmByEnum(EnumCommParam.StartWindowShadow) == "1";
        }

        /// <summary>
        /// Builds one 45-pixel menu item per cached account and grows the menu by 45 each time, so
        /// two accounts plus the clear entry take the designer height of 4 to 139.
        /// </summary>
        private void InitUserControl()
        {
            _listUser = UserDataManage.GetUserList();
            // The clear-cache entry is added only when at least one account is cached, so an empty
            // cache yields an empty menu.
            if (_listUser.Count > 0)
            {
                _listUser.Add(new UserData()
                {
                    UserID = "0000000000000000000000000000000000000000",
                    AutoLogin = false,
                    KeepPwd = false,
                    UserName = "清空缓存账号",
                    UserPwd = string.Empty
                });
            }

            foreach (UserData entity in _listUser)
            {
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.AutoSize = false;
                item.Size = new System.Drawing.Size(182, 45);
                item.Text = entity.UserName;
                item.Tag = entity;

                if (entity.UserID == "0000000000000000000000000000000000000000")
                {
                    item.Image = Resources.user_delete;
                }
                else
                {
                    item.Image = ImageHelper.GetUserImage(entity.UserID, string.Empty);
                }
                item.Click += new EventHandler(toolStripMenuItemID_Click);
                this.menuStripId.Height += 45;
                this.menuStripId.Items.Add(item);
            }

            // Preselects the account whose ID matches the stored last-login ID; the password is
            // decrypted into the box only when that account kept it.
            string userId = GParamHelper.GetCommParmByEnum(EnumCommParam.UserLoginId);
   
            UserData userinfo = _listUser.Find(m => m.UserID == userId);
            if (userinfo != null)
            {
                this.txtUserNo.Text = userinfo.UserName;
                this.chkRememberPwd.Checked = userinfo.KeepPwd;
                this.chkAutoLogin.Checked = userinfo.AutoLogin;

                this.plHeadImage.BackgroundImage = ImageHelper.GetUserImage(userinfo.UserID, string.Empty);
                this.txtPwd.Text = string.Empty;
                if (this.chkRememberPwd.Checked)
                {
                    this.txtPwd.Text = EncryptToDES.Decrypt(userinfo.UserPwd);
                }
            }
        }

        /// <summary>
        /// Waits five seconds on a pool thread, then checks the version; a failed result shows its
        /// message, if it has one, and closes the form, while success reveals the login panel.
        /// </summary>
        private void InitVersion()
        {
            ThreadPool.QueueUserWorkItem(d =>
            {
                Thread.Sleep(5000);
                SuccessReult<bool> result = GUpdateAppHelper.InitVersion(Common.WebProvider.GetUrl(Common.WebType.ApiMain), GAppInfo.SoftID, GAppInfo.VersionID, GAppInfo.VersionToken);
                if (!result.IsSuccess)
                {
                    // 存在新版本，自动提示更新后，退出
                    InvokeMethod(delegate
                    {
                        if (!string.IsNullOrEmpty(result.Message))
                        {
                            GMsgBox.Show(result.Message, this);
                        }
                        this.Close();
                    });
                }
                else
                {
                    //朝上弹动画
                    InvokeMethod(delegate
                    {
                        this.lbServer.Visible = false;
                        this.plMain.Location = new Point(0, 451);
                        this.plMain.Visible = true;

                        // Re-enables the login button and shows the input controls, which the
                        // designer leaves disabled or hidden until this point.
                        RefreshLogin(false);

                        // Moves the panel up 15 pixels every 30 ms from y = 451, the bottom edge
                        // of the 500x451 client area; at i = 14, 451 - 210 = 241 falls below 256,
                        // so the panel is clamped at 256 and the loop stops.
                        int i = 0;
                        for (; i < 15; i++ )
                        {
                            // The loop runs on the UI thread, so DoEvents is what lets each new
                            // position repaint between the sleeps.
                            System.Windows.Forms.Application.DoEvents();
                            Thread.Sleep(30);

                            if ((451 - i * 15) < 256)
                            {
                                this.plMain.Location = new Point(0, 256);
                                break;
                            }

                            this.plMain.Location = new Point(0, 451 - i * 15);
                        }

                        // Auto-login starts true only when both boxes are ticked from the
                        // preselected account.
                        bool islogin = false;
                        if (chkRememberPwd.Checked && chkAutoLogin.Checked)
                        {
                            islogin = true;
                        }

                        //判断ini文件中的详细设置
                        if (GParamHelper.GetCommParmByEnum(EnumCommParam.UserChange) == "1")
                        {
                            islogin = false;
                            GParamHelper.UpdateCommParmByEnum(EnumCommParam.UserChange, "0");
                        }

                        // This check comes after the user-change check, so when set it forces
                        // login for the stored account even if the previous step cancelled it; the
                        // flag is reset to "0" whether or not that account is found.
                        if (GParamHelper.GetCommParmByEnum(EnumCommParam.CommMainWindowModeAutoLogin) == "1")
                        {
                            string defaultuserid = GParamHelper.GetCommParmByEnum(EnumCommParam.UserLoginId);
                            UserData userinfo = _listUser.Find(m => m.UserID == defaultuserid);
                            if (userinfo != null)
                            {
                                // Fills in the stored password only when the box is still empty,
                                // so a password already shown from InitUserControl is kept.
                                if (this.txtPwd.Text.Trim() == string.Empty)
                                {
                                    this.txtPwd.Text = EncryptToDES.Decrypt(userinfo.UserPwd);
                                }
                                islogin = true;
                            }

                            GParamHelper.UpdateCommParm(EnumCommParam.CommMainWindowModeAutoLogin.ToString(), "0");
                        }

                        //是否自动登录
                        if (islogin)
                        {
                            Login();
                        }
                    });
                }
            });
        }

        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            // Repaints both text boxes whenever the form is invalidated, so they redraw along with
            // it.
            this.txtUserNo.Invalidate();
            this.txtPwd.Invalidate();

            base.OnInvalidated(e);
        }

        /// <summary>
        /// Every update coming from the pool thread or the login thread goes through this wrapper
        /// before it touches controls.
        /// </summary>
        protected void InvokeMethod(ThreadStart invokeMethod)
        {
            GControlHelper.InvokeMethod(this, invokeMethod);
        }

        #endregion

        #region 界面事件处理

        private void toolStripMenuItemID_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            UserData entity = item.Tag as UserData;
            // Choosing the clear entry empties the menu, the in-memory list and the saved list;
            // the menu height grown in InitUserControl is left as it is.
            if (entity.UserID == "0000000000000000000000000000000000000000")
            {
                this.menuStripId.Items.Clear();
                _listUser.Clear();
                UserDataManage.SaveUserList(new List<UserData>());
                GControlHelper.ShowToolTip(this, "已清空所有缓存用户帐户数据！");
            }
            else
            {
                this.txtUserNo.Text = entity.UserName;
                this.chkRememberPwd.Checked = entity.KeepPwd;
                this.chkAutoLogin.Checked = entity.AutoLogin;

                // The password box is cleared first so that switching to an account without a kept
                // password does not carry over the previous one.
                this.txtPwd.Text = string.Empty;
                if (this.chkRememberPwd.Checked)
                {
                    this.txtPwd.Text = EncryptToDES.Decrypt(entity.UserPwd);
                }

                this.plHeadImage.BackgroundImage = ImageHelper.GetUserImage(entity.UserID, string.Empty);
            }
        }

        void txtUserNo_KeyUp(object sender1, KeyEventArgs e1)
        {
            // Matches the trimmed text against cached user names on every key release; with no
            // match the default shop image is shown and the password box is cleared.
            UserData userinfo = _listUser.Find(m => m.UserName == this.txtUserNo.Text.Trim());
            if (userinfo != null)
            {
                this.plHeadImage.BackgroundImage = ImageHelper.GetUserImage(userinfo.UserID, string.Empty);
                // The stored password is filled in only while remember-password is ticked.
                if (this.chkRememberPwd.Checked)
                {
                    this.txtPwd.Text = EncryptToDES.Decrypt(userinfo.UserPwd);
                }
            }
            else
            {
                this.plHeadImage.BackgroundImage = Resources.default_shop;
                this.txtPwd.Text = string.Empty;
            }
        }

        void txtUserNo_LostFocus(object sender1, EventArgs e1)
        {
            if (this.txtUserNo.Text.Trim() != string.Empty)
            {
                UserData userinfo = _listUser.Find(m => m.UserName == this.txtUserNo.Text.Trim());
                if (userinfo != null)
                {
                    this.plHeadImage.BackgroundImage = ImageHelper.GetUserImage(userinfo.UserID, string.Empty);
                    return;
                }
            }

            // Reached when the box is empty or the name matches no cached account.
            this.plHeadImage.BackgroundImage = Resources.default_user;
        }

        void chkAutoLogin_CheckedChanged(object sender1, EventArgs e1)
        {
            // Ticking auto-login also ticks remember-password; unticking it leaves
            // remember-password as it was.
            this.chkRememberPwd.Checked = this.chkAutoLogin.Checked || this.chkRememberPwd.Checked;
        }

        void chkRememberPwd_CheckedChanged(object sender1, EventArgs e1)
        {
            // Unticking remember-password also unticks auto-login, which keeps the rule that
            // auto-login implies remember-password.
            if (!this.chkRememberPwd.Checked && this.chkAutoLogin.Checked)
            {
                this.chkAutoLogin.Checked = false;
            }
        }

        void btnUserList_Click(object sender1, EventArgs e1)
        {
            // Disabled while the menu is open and re-enabled by menuStripId_Closing; the menu
            // opens just below the account box.
            this.btnUserList.Enabled = false;
            this.menuStripId.Show(this.txtUserNo, 1, this.txtUserNo.Height + 1);
        }

        void menuStripId_Closing(object sender1, ToolStripDropDownClosingEventArgs e1)
        {
            this.btnUserList.Enabled = true;
            this.btnUserList.ControlState = ALVOFEN.WinControl.ControlState.Normal;
        }

        void btnKeybord_Click(object sender1, EventArgs e1)
        {
            ALVOFEN.WinControl.PassKey.PassKey key;
            // Places the on-screen keyboard at a fixed offset of (95, 214) from the form's
            // top-left corner and binds it to the password box.
            key = new ALVOFEN.WinControl.PassKey.PassKey(this.Location.X + 95, this.Location.Y + 214, this.txtPwd);
            key.Show();
        }

        void btnRegister_Click(object sender1, EventArgs e1)
        {
            try
            {
                User.FrmUserRegister register = new User.FrmUserRegister();
                register.ShowDialog(this);
                // Only a finished registration copies the new login name and password into the
                // boxes; any exception from the dialog is caught and leaves the form unchanged.
                if (register.IsFinish)
                {
                    this.txtUserNo.Text = register.RegeditUser.LoginName;
                    this.txtPwd.Text = register.RegeditUser.Password;
                    this.plHeadImage.BackgroundImage = Resources.default_user;
                }
            }
            catch
            {

            }
        }

        static void btnFindPwd_Click(object sender1, EventArgs e1)
        {
            UrlUtil.OpenByBrowser(Common.WebProvider.GetWeb(Common.WEB.Web_Find));
        }

        void btnLogin_Click(object sender1, EventArgs e1)
        {
            Login();
        }

        #endregion

        #region 登录逻辑处理

        /// <summary>
        /// Both fields are checked after trimming, and the first empty one gets a tooltip and
        /// focus; otherwise the values are packed into a LoginEntity and handed to a new background
        /// thread.
        /// </summary>
        private void Login()
        {
            if (this.txtUserNo.Text.Trim() == string.Empty)
            {
                GControlHelper.ShowToolTip(this.txtUserNo, this.toolShow, "请输入登录账号!");
                this.txtUserNo.Focus();
                return;
            }
            if (this.txtPwd.Text.Trim() == string.Empty)
            {
                GControlHelper.ShowToolTip(this.txtPwd, this.toolShow, "请输入登录密码!");
                this.txtPwd.Focus();
                return;
            }

            LoginEntity entity = new LoginEntity();
            entity.LoginName = this.txtUserNo.Text.Trim();
            entity.PWD = this.txtPwd.Text.Trim();
            entity.AutoLogin = this.chkAutoLogin.Checked;
            entity.KeepPwd = this.chkRememberPwd.Checked;

            // Switches to the loading layout before the thread starts, so the disabled button
            // blocks a second click while the login runs.
            RefreshLogin(true);

            _thread = new Thread(new ParameterizedThreadStart(InitDataManage.Singleton.ThreadLogin));
            // As a background thread it does not keep the process alive once the form's message
            // loop ends.
            _thread.IsBackground = true;
            _thread.Start(entity);
        }

        #endregion

        #region 登录后台跑的线程

        private void ReportMessage(string strMsg)
        {
            GControlHelper.ShowToolTip(this, strMsg);
        }

        /// <summary>
        /// Called from the login thread; Invoke blocks that thread until the shop registration
        /// dialog closes on the UI thread, and the dialog's IsFinish becomes the return value.
        /// </summary>
        private bool RegeditStore()
        {
            bool result = false;
            this.Invoke(new EventHandler(delegate
            {
                ALVOFEN.Main.User.UserService.Shop entity = new User.UserService.Shop();
                // The shop is prefilled from the current user, with the mobile number used for
                // both phone fields.
                entity.ShopID = Common.AppInfo.CurUser.UserID;
                entity.ShopNo = Common.AppInfo.CurUser.LoginName;
                entity.PhoneNo = Common.AppInfo.CurUser.MobileNo;
                entity.MobileNo = Common.AppInfo.CurUser.MobileNo;
                entity.Email = Common.AppInfo.CurUser.Email;
                entity.Linkman = string.Empty;
                entity.Address = "示例市示例区示例路1号";


                User.FrmShopRegister frm = new User.FrmShopRegister(entity);
                frm.ShowDialog(this);

                result = frm.IsFinish;
            }));

            return result;
        }

        private void ReportProgress(string strMsg)
        {
            InvokeMethod(delegate
            {
                lbTips.Text = strMsg;
            });
        }

        /// <summary>
        /// Success marks IsFinish and closes the form; failure only restores the input layout so
        /// the user can try again.
        /// </summary>
        private void ReportResult(bool issuccess)
        {
            InvokeMethod(delegate
            {
                if (issuccess)
                {
                    RefreshLogin(false);

                    this.IsFinish = true;

                    this.Close();
                }
                else
                {
                    RefreshLogin(false);
                }
            });
        }

        #endregion

        /// <summary>
        /// The loading layout moves the head image to x = 226, hides the inputs, checkboxes and
        /// links, disables login and shows the progress label; the other layout reverses each of
        /// these steps.
        /// </summary>
        private void RefreshLogin(bool isloading)
        {
            if (isloading)
            {
                plHeadImage.Location = new System.Drawing.Point(226, 37);
                plHeadImage.Visible = true;
                plUser.Visible = false;
                chkRememberPwd.Visible = false;
                chkAutoLogin.Visible = false;
                btnLogin.Enabled = false;
                btnRegister.Visible = false;
                btnFindPwd.Visible = false;
                lbTips.Visible = true;
            }
            else
            {
                plHeadImage.Location = new System.Drawing.Point(47, 37);
                plHeadImage.Visible = true;
                plUser.Visible = true;
                chkRememberPwd.Visible = true;
                chkAutoLogin.Visible = true;
                btnLogin.Enabled = true;
                btnRegister.Visible = true;
                btnFindPwd.Visible = true;
                lbTips.Visible = false;
            }
        }

        #region ISkin 成员

        public string SkinID
        {
            get;
            set;
        }

        public void SetSkinControl()
        {

        }

        #endregion

        #region Windows 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private ALVOFEN.WinControl.ButtonEx btnLogin;
        private ALVOFEN.WinControl.CheckBoxEx chkAutoLogin;
        private ALVOFEN.WinControl.SkinPanel plHeadImage;
        private ALVOFEN.WinControl.SkinContextMenuStrip menuStripId;
        private ALVOFEN.WinControl.CheckBoxEx chkRememberPwd;
        private System.Windows.Forms.Label lbTips;
        private ALVOFEN.WinControl.ToolTipEx toolShow;
        private System.Windows.Forms.Panel plMain;
        private System.Windows.Forms.LinkLabel btnFindPwd;
        private System.Windows.Forms.LinkLabel btnRegister;
        private System.Windows.Forms.Panel plUser;
        private ALVOFEN.WinControl.WaterTextBox txtUserNo;
        private ALVOFEN.WinControl.WaterTextBox txtPwd;
        private ALVOFEN.WinControl.ButtonEx btnUserList;
        private ALVOFEN.WinControl.ButtonEx btnKeybord;
        private System.Windows.Forms.Label lbServer;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer leaves plMain hidden and the login button disabled, so only the connecting
        /// label shows until InitVersion's success path reveals and enables them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLoginEx));
            this.btnLogin = new ALVOFEN.WinControl.ButtonEx();
            this.chkAutoLogin = new ALVOFEN.WinControl.CheckBoxEx(this.components);
            this.plHeadImage = new ALVOFEN.WinControl.SkinPanel();
            this.menuStripId = new ALVOFEN.WinControl.SkinContextMenuStrip();
            this.chkRememberPwd = new ALVOFEN.WinControl.CheckBoxEx(this.components);
            this.lbTips = new System.Windows.Forms.Label();
            this.toolShow = new ALVOFEN.WinControl.ToolTipEx(this.components);
            this.plMain = new System.Windows.Forms.Panel();
            this.plUser = new System.Windows.Forms.Panel();
            this.btnKeybord = new ALVOFEN.WinControl.ButtonEx();
            this.btnUserList = new ALVOFEN.WinControl.ButtonEx();
            this.txtPwd = new ALVOFEN.WinControl.WaterTextBox();
            this.txtUserNo = new ALVOFEN.WinControl.WaterTextBox();
            this.btnFindPwd = new System.Windows.Forms.LinkLabel();
            this.btnRegister = new System.Windows.Forms.LinkLabel();
            this.lbServer = new System.Windows.Forms.Label();
            this.plMain.SuspendLayout();
            this.plUser.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnLogin
            // 
            this.btnLogin.BackColor = System.Drawing.Color.Transparent;
            this.btnLogin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnLogin.BackRectangle = new System.Drawing.Rectangle(50, 23, 50, 23);
            this.btnLogin.BaseColor = System.Drawing.Color.White;
            this.btnLogin.ControlState = ALVOFEN.WinControl.ControlState.Normal;
            this.btnLogin.Create = false;
            this.btnLogin.DownBack = ((System.Drawing.Image)(resources.GetObject("btnLogin.DownBack")));
            this.btnLogin.DrawType = ALVOFEN.WinControl.DrawStyle.Img;
            this.btnLogin.Enabled = false;
            this.btnLogin.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLogin.ForeColor = System.Drawing.Color.White;
            this.btnLogin.ImageWidth = 18;
            this.btnLogin.Location = new System.Drawing.Point(150, 136);
            this.btnLogin.Margin = new System.Windows.Forms.Padding(0);
            this.btnLogin.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnLogin.MouseBack")));
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnLogin.NormlBack")));
            this.btnLogin.Palace = true;
            this.btnLogin.Radius = 3;
            this.btnLogin.RoundStyle = ALVOFEN.WinControl.RoundStyle.All;
            this.btnLogin.Size = new System.Drawing.Size(237, 35);
            this.btnLogin.TabIndex = 5;
            this.btnLogin.Text = "登        录";
            this.btnLogin.UseVisualStyleBackColor = false;
            // 
            // chkAutoLogin
            // 
            this.chkAutoLogin.AutoSize = true;
            this.chkAutoLogin.BackColor = System.Drawing.Color.Transparent;
            this.chkAutoLogin.BaseColor = System.Drawing.Color.DimGray;
            this.chkAutoLogin.ControlState = ALVOFEN.WinControl.ControlState.Normal;
            this.chkAutoLogin.DefaultCheckButtonWidth = 15;
            this.chkAutoLogin.DownBack = ((System.Drawing.Image)(resources.GetObject("chkAutoLogin.DownBack")));
            this.chkAutoLogin.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkAutoLogin.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.chkAutoLogin.LightEffect = false;
            this.chkAutoLogin.Location = new System.Drawing.Point(313, 106);
            this.chkAutoLogin.MouseBack = ((System.Drawing.Image)(resources.GetObject("chkAutoLogin.MouseBack")));
            this.chkAutoLogin.Name = "chkAutoLogin";
            this.chkAutoLogin.NormlBack = ((System.Drawing.Image)(resources.GetObject("chkAutoLogin.NormlBack")));
            this.chkAutoLogin.SelectedDownBack = ((System.Drawing.Image)(resources.GetObject("chkAutoLogin.SelectedDownBack")));
            this.chkAutoLogin.SelectedMouseBack = ((System.Drawing.Image)(resources.GetObject("chkAutoLogin.SelectedMouseBack")));
            this.chkAutoLogin.SelectedNormlBack = ((System.Drawing.Image)(resources.GetObject("chkAutoLogin.SelectedNormlBack")));
            this.chkAutoLogin.Size = new System.Drawing.Size(72, 16);
            this.chkAutoLogin.TabIndex = 4;
            this.chkAutoLogin.Text = "自动登录";
            this.chkAutoLogin.UseVisualStyleBackColor = false;
            this.chkAutoLogin.Visible = false;
            // 
            // plHeadImage
            // 
            this.plHeadImage.BackColor = System.Drawing.Color.Transparent;
            this.plHeadImage.BackgroundImage = Resources.chat_user;
            this.plHeadImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.plHeadImage.ControlState = ALVOFEN.WinControl.ControlState.Normal;
            this.plHeadImage.DownBack = null;
            this.plHeadImage.Location = new System.Drawing.Point(47, 37);
            this.plHeadImage.Margin = new System.Windows.Forms.Padding(0);
            this.plHeadImage.MouseBack = null;
            this.plHeadImage.Name = "plHeadImage";
            this.plHeadImage.NormlBack = null;
            this.plHeadImage.Size = new System.Drawing.Size(85, 85);
            this.plHeadImage.TabIndex = 11;
            this.plHeadImage.Visible = false;
            // 
            // menuStripId
            // 
            this.menuStripId.Arrow = System.Drawing.Color.Black;
            this.menuStripId.AutoSize = false;
            this.menuStripId.Back = System.Drawing.Color.White;
            this.menuStripId.BackColor = System.Drawing.Color.White;
            this.menuStripId.BackRadius = 4;
            this.menuStripId.Base = System.Drawing.Color.FromArgb(105, 200, 254);
            this.menuStripId.DropDownImageSeparator = System.Drawing.Color.FromArgb(0, 147, 209);
            this.menuStripId.Fore = System.Drawing.Color.Black;
            this.menuStripId.HoverFore = System.Drawing.Color.White;
            this.menuStripId.ImageScalingSize = new System.Drawing.Size(40, 40);
            this.menuStripId.ItemAnamorphosis = false;
            this.menuStripId.ItemBorder = System.Drawing.Color.FromArgb(60, 148, 212);
            this.menuStripId.ItemBorderShow = false;
            this.menuStripId.ItemHover = System.Drawing.Color.FromArgb(60, 148, 212);
            this.menuStripId.ItemPressed = System.Drawing.Color.FromArgb(60, 148, 212);
            this.menuStripId.ItemRadius = 4;
            this.menuStripId.ItemRadiusStyle = ALVOFEN.WinControl.RoundStyle.All;
            this.menuStripId.ItemSplitter = System.Drawing.Color.FromArgb(197, 197, 197);
            this.menuStripId.Name = "MenuId";
            this.menuStripId.RadiusStyle = ALVOFEN.WinControl.RoundStyle.All;
            this.menuStripId.Size = new System.Drawing.Size(183, 4);
            this.menuStripId.TitleAnamorphosis = false;
            this.menuStripId.TitleColor = System.Drawing.Color.White;
            this.menuStripId.TitleRadius = 4;
            this.menuStripId.TitleRadiusStyle = ALVOFEN.WinControl.RoundStyle.All;
            // 
            // chkRememberPwd
            // 
            this.chkRememberPwd.AutoSize = true;
            this.chkRememberPwd.BackColor = System.Drawing.Color.Transparent;
            this.chkRememberPwd.BaseColor = System.Drawing.Color.DimGray;
            this.chkRememberPwd.ControlState = ALVOFEN.WinControl.ControlState.Normal;
            this.chkRememberPwd.DefaultCheckButtonWidth = 15;
            this.chkRememberPwd.DownBack = ((System.Drawing.Image)(resources.GetObject("chkRememberPwd.DownBack")));
            this.chkRememberPwd.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkRememberPwd.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.chkRememberPwd.LightEffect = false;
            this.chkRememberPwd.Location = new System.Drawing.Point(150, 106);
            this.chkRememberPwd.MouseBack = ((System.Drawing.Image)(resources.GetObject("chkRememberPwd.MouseBack")));
            this.chkRememberPwd.Name = "chkRememberPwd";
            this.chkRememberPwd.NormlBack = ((System.Drawing.Image)(resources.GetObject("chkRememberPwd.NormlBack")));
            this.chkRememberPwd.SelectedDownBack = ((System.Drawing.Image)(resources.GetObject("chkRememberPwd.SelectedDownBack")));
            this.chkRememberPwd.SelectedMouseBack = ((System.Drawing.Image)(resources.GetObject("chkRememberPwd.SelectedMouseBack")));
            this.chkRememberPwd.SelectedNormlBack = ((System.Drawing.Image)(resources.GetObject("chkRememberPwd.SelectedNormlBack")));
            this.chkRememberPwd.Size = new System.Drawing.Size(72, 16);
            this.chkRememberPwd.TabIndex = 3;
            this.chkRememberPwd.Text = "记住密码";
            this.chkRememberPwd.UseVisualStyleBackColor = false;
            this.chkRememberPwd.Visible = false;
            // 
            // lbTips
            // 
            this.lbTips.AutoSize = true;
            this.lbTips.BackColor = System.Drawing.Color.Transparent;
            this.lbTips.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.lbTips.Location = new System.Drawing.Point(6, 175);
            this.lbTips.Name = "lbTips";
            this.lbTips.Size = new System.Drawing.Size(95, 12);
            this.lbTips.TabIndex = 37;
            this.lbTips.Text = "连接服务器中...";
            // 
            // toolShow
            // 
            this.toolShow.AutoPopDelay = 5000;
            this.toolShow.InitialDelay = 500;
            this.toolShow.OwnerDraw = true;
            this.toolShow.ReshowDelay = 800;
            // 
            // plMain
            // 
            this.plMain.BackColor = System.Drawing.Color.FromArgb(235, 242, 239);
            this.plMain.Controls.Add(this.plUser);
            this.plMain.Controls.Add(this.btnFindPwd);
            this.plMain.Controls.Add(this.btnRegister);
            this.plMain.Controls.Add(this.plHeadImage);
            this.plMain.Controls.Add(this.lbTips);
            this.plMain.Controls.Add(this.btnLogin);
            this.plMain.Controls.Add(this.chkRememberPwd);
            this.plMain.Controls.Add(this.chkAutoLogin);
            this.plMain.Location = new System.Drawing.Point(0, 0);
            this.plMain.Name = "plMain";
            this.plMain.Size = new System.Drawing.Size(500, 195);
            this.plMain.TabIndex = 38;
            this.plMain.Visible = false;
            // 
            // plUser
            // 
            this.plUser.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("plUser.BackgroundImage")));
            this.plUser.Controls.Add(this.btnKeybord);
            this.plUser.Controls.Add(this.btnUserList);
            this.plUser.Controls.Add(this.txtPwd);
            this.plUser.Controls.Add(this.txtUserNo);
            this.plUser.Location = new System.Drawing.Point(150, 35);
            this.plUser.Name = "plUser";
            this.plUser.Size = new System.Drawing.Size(241, 65);
            this.plUser.TabIndex = 40;
            // 
            // btnKeybord
            // 
            this.btnKeybord.BackColor = System.Drawing.Color.Transparent;
            this.btnKeybord.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.btnKeybord.BaseColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnKeybord.ControlState = ALVOFEN.WinControl.ControlState.Normal;
            this.btnKeybord.Create = false;
            this.btnKeybord.DownBack = ((System.Drawing.Image)(resources.GetObject("btnKeybord.DownBack")));
            this.btnKeybord.DrawType = ALVOFEN.WinControl.DrawStyle.Img;
            this.btnKeybord.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnKeybord.ImageWidth = 18;
            this.btnKeybord.Location = new System.Drawing.Point(214, 36);
            this.btnKeybord.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnKeybord.MouseBack")));
            this.btnKeybord.Name = "btnKeybord";
            this.btnKeybord.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnKeybord.NormlBack")));
            this.btnKeybord.Palace = true;
            this.btnKeybord.Radius = 3;
            this.btnKeybord.RoundStyle = ALVOFEN.WinControl.RoundStyle.All;
            this.btnKeybord.Size = new System.Drawing.Size(21, 21);
            this.btnKeybord.TabIndex = 42;
            this.btnKeybord.UseVisualStyleBackColor = false;
            // 
            // btnUserList
            // 
            this.btnUserList.BackColor = System.Drawing.Color.Transparent;
            this.btnUserList.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.btnUserList.BaseColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnUserList.ControlState = ALVOFEN.WinControl.ControlState.Normal;
            this.btnUserList.Create = false;
            this.btnUserList.DownBack = ((System.Drawing.Image)(resources.GetObject("btnUserList.DownBack")));
            this.btnUserList.DrawType = ALVOFEN.WinControl.DrawStyle.Img;
            this.btnUserList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnUserList.ImageWidth = 18;
            this.btnUserList.Location = new System.Drawing.Point(215, 6);
            this.btnUserList.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnUserList.MouseBack")));
            this.btnUserList.Name = "btnUserList";
            this.btnUserList.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnUserList.NormlBack")));
            this.btnUserList.Palace = true;
            this.btnUserList.Radius = 3;
            this.btnUserList.RoundStyle = ALVOFEN.WinControl.RoundStyle.All;
            this.btnUserList.Size = new System.Drawing.Size(21, 21);
            this.btnUserList.TabIndex = 41;
            this.btnUserList.UseVisualStyleBackColor = false;
            // 
            // txtPwd
            // 
            this.txtPwd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPwd.Font = new System.Drawing.Font("宋体", 11F);
            this.txtPwd.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.txtPwd.Location = new System.Drawing.Point(6, 39);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.Size = new System.Drawing.Size(200, 17);
            this.txtPwd.TabIndex = 1;
            this.txtPwd.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.txtPwd.WaterText = "密码";
            // 
            // txtUserNo
            // 
            this.txtUserNo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUserNo.Font = new System.Drawing.Font("宋体", 11F);
            this.txtUserNo.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.txtUserNo.Location = new System.Drawing.Point(6, 9);
            this.txtUserNo.Name = "txtUserNo";
            this.txtUserNo.Size = new System.Drawing.Size(200, 17);
            this.txtUserNo.TabIndex = 0;
            this.txtUserNo.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.txtUserNo.WaterText = "账号\\手机\\邮箱";
            // 
            // btnFindPwd
            // 
            this.btnFindPwd.ActiveLinkColor = System.Drawing.Color.FromArgb(68, 142, 246);
            this.btnFindPwd.AutoSize = true;
            this.btnFindPwd.DisabledLinkColor = System.Drawing.Color.FromArgb(68, 142, 226);
            this.btnFindPwd.ForeColor = System.Drawing.Color.FromArgb(68, 142, 226);
            this.btnFindPwd.LinkColor = System.Drawing.Color.FromArgb(68, 142, 226);
            this.btnFindPwd.Location = new System.Drawing.Point(396, 77);
            this.btnFindPwd.Name = "btnFindPwd";
            this.btnFindPwd.Size = new System.Drawing.Size(53, 12);
            this.btnFindPwd.TabIndex = 39;
            this.btnFindPwd.TabStop = true;
            this.btnFindPwd.Text = "找回密码";
            this.btnFindPwd.VisitedLinkColor = System.Drawing.Color.FromArgb(68, 142, 226);
            // 
            // btnRegister
            // 
            this.btnRegister.ActiveLinkColor = System.Drawing.Color.FromArgb(68, 142, 246);
            this.btnRegister.AutoSize = true;
            this.btnRegister.DisabledLinkColor = System.Drawing.Color.FromArgb(68, 142, 226);
            this.btnRegister.ForeColor = System.Drawing.Color.FromArgb(68, 142, 226);
            this.btnRegister.LinkColor = System.Drawing.Color.FromArgb(68, 142, 226);
            this.btnRegister.Location = new System.Drawing.Point(396, 46);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(53, 12);
            this.btnRegister.TabIndex = 38;
            this.btnRegister.TabStop = true;
            this.btnRegister.Text = "注册帐号";
            this.btnRegister.VisitedLinkColor = System.Drawing.Color.FromArgb(68, 142, 226);
            // 
            // lbServer
            // 
            this.lbServer.AutoSize = true;
            this.lbServer.BackColor = System.Drawing.Color.Transparent;
            this.lbServer.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbServer.ForeColor = System.Drawing.Color.White;
            this.lbServer.Location = new System.Drawing.Point(152, 335);
            this.lbServer.Name = "lbServer";
            this.lbServer.Size = new System.Drawing.Size(187, 27);
            this.lbServer.TabIndex = 40;
            this.lbServer.Text = "正在连接服务器中...";
            // 
            // FrmLoginEx
            // 
            this.AcceptButton = this.btnLogin;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackToColor = false;
            this.CanResize = false;
            this.ClientSize = new System.Drawing.Size(500, 451);
            this.CloseBoxSize = new System.Drawing.Size(25, 23);
            this.CloseDownBack = Resources.btn_close_down;
            this.CloseMouseBack = Resources.btn_close_down;
            this.CloseNormlBack = Resources.btn_close_disable;
            this.ControlBoxOffset = new System.Drawing.Point(0, -1);
            this.Controls.Add(this.lbServer);
            this.Controls.Add(this.plMain);
            this.EffectCaption = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaxDownBack = Resources.btn_max_down;
            this.MaximizeBox = false;
            this.MaxMouseBack = Resources.btn_max_highlight;
            this.MaxNormlBack = Resources.btn_max_normal;
            this.MaxSize = new System.Drawing.Size(0, 0);
            this.MiniDownBack = Resources.btn_mini_down;
            this.MiniMouseBack = Resources.btn_mini_highlight;
            this.MiniNormlBack = Resources.btn_mini_normal;
            this.MiniSize = new System.Drawing.Size(25, 23);
            this.Name = "FrmLoginEx";
            this.RestoreDownBack = ((System.Drawing.Image)(resources.GetObject("$this.RestoreDownBack")));
            this.RestoreMouseBack = ((System.Drawing.Image)(resources.GetObject("$this.RestoreMouseBack")));
            this.RestoreNormlBack = ((System.Drawing.Image)(resources.GetObject("$this.RestoreNormlBack")));
            this.RoundStyle = ALVOFEN.WinControl.RoundStyle.None;
            this.ShowBorder = false;
            this.ShowDrawIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.SysBottomToolTip = "设置";
            this.Text = "点店通";
            this.plMain.ResumeLayout(false);
            this.plMain.PerformLayout();
            this.plUser.ResumeLayout(false);
            this.plUser.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
