/*
 * Hosts several one-to-one conversations in one window: a left strip (ucChatUser) lists them, and
 * a right panel shows the control of the selected one. Each conversation is a ChatUserEx keyed by
 * the pair ChatUser.ParentID and Gunid. AddChat registers a conversation in _listChat and in the
 * strip, and SeletedChat swaps its MChatControl into plList. Strip clicks and delete buttons,
 * buttons raised inside each chat control through EnumEvent, and the form's own closing all lead
 * to SeletedChat or RemoveChat. Those two methods keep the list, the strip and the panel in step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using ALVOFEN.Base.Comm;
using ALVOFEN.Base.Entity;
using ALVOFEN.Base.UC;
using ALVOFEN.Base.Properties;
using ALVOFEN.Utility;
using System.Threading;
using System.IO;
using System.Drawing.Imaging;

namespace ALVOFEN.Base
{
    /// <summary>
    /// 聊天窗体
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class FrmChatManage : FrmChild
    {
        /// <summary>
        /// 聊天用户列表
        /// </summary>
        private List<ChatUserEx> _listChat = new List<ChatUserEx>();
        /// <summary>
        /// 聊天用户列表
        /// </summary>
        [Description("聊天用户列表")]
        public List<ChatUserEx> ListChat
        {
            // Returns the internal list itself rather than a copy, so a caller that changes it
            // bypasses the strip and the panel.
            get { return _listChat; }
        }

        /// <summary>
        /// 选中的聊天用户
        /// </summary>
        private ChatUserEx _selectedChat = null;
        /// <summary>
        /// 选中的聊天用户
        /// </summary>
        [Description("选中的聊天用户")]
        public ChatUserEx SelectedChat
        {
            // Null until the first conversation is selected, and again after RemoveChat closes the
            // form with an empty list.
            get { return _selectedChat; }
        }

        /// <summary>
        /// 控件锁
        /// </summary>
        [Description("控件锁")]
        private object _lockobj = new object();

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmChatManage()
        {
            InitializeComponent();

            //窗体初始化事件
            InitEvent();
        }

        /// <summary>
        /// AddChat runs before InitEvent, so the first conversation is added and selected before
        /// the strip's click and delete handlers are attached. The OperClick subscription made
        /// inside AddChat does not depend on InitEvent.
        /// </summary>
        public FrmChatManage(ChatUserEx user)
        {
            InitializeComponent();
            AddChat(user);
            //窗体初始化事件
            InitEvent();
        }


        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        #region 窗体加载
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            // The selected chat control is refreshed on activation so it repaints after the window
            // regains focus.
            if (_selectedChat != null)
            {
                _selectedChat.MChatControl.Refresh();
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            //窗体释放，避免在后台托盘中还能展示出窗体
            GChatform.Singleton.ChatManageForm = null;
        }

        /// <summary>
        /// 窗体初始化事件
        /// </summary>
        protected void InitEvent()
        {
            //窗口关闭
            this.FormClosing += (sender1, e1) => { FormClosingOper(e1); };

            //用户切换按钮
            ucChatUser.ItemClick += new UC.UCChatUser.GetInfoHandler((info) =>
            {
                // Clicks are resolved by the same ParentID and Gunid pair. An unknown pair is
                // ignored.
                ChatUserEx user = _listChat.Find(m => m.ChatUser.ParentID == info.ParentID && m.ChatUser.Gunid == info.UserID);

                if (user != null)
                {
                    SeletedChat(user);
                }
            });

            //删除按钮
            ucChatUser.DelEvent += new UC.UCChatUser.AddOperaHandler((info) =>
             {
                 // Deleting from the strip goes through RemoveChat, so deleting the selected entry
                 // moves the selection to another conversation or closes the form.
                 ChatUserEx user = _listChat.Find(m => m.ChatUser.ParentID == info.ParentID && m.ChatUser.Gunid == info.UserID);

                 if (user != null)
                 {
                     RemoveChat(user);
                 }
             });
        }
        #endregion 窗体加载

        #region 聊天操作
        /// <summary>
        /// 添加聊天用户
        /// </summary>
        /// <param name="user"></param>
        [Description("添加聊天用户")]
        public void AddChat(ChatUserEx user)
        {
            // A conversation is identified by the pair of ParentID and Gunid. Adding a pair that
            // already exists only selects the existing entry.
            ChatUserEx euser = _listChat.Find(m => m.ChatUser.ParentID == user.ChatUser.ParentID &&
                                                   m.ChatUser.Gunid == user.ChatUser.Gunid);

            // For a new conversation, OperClick is subscribed before the entry is listed, so
            // buttons inside its chat control reach EnumEvent.
            if (euser == null)
            {
                //用户与聊天框的对照扑捉
                user.MChatControl.OperClick += new MChatControl.ClickEventHandler((ALVOFEN.Base.Comm.EnumChatFormOper e1) => { EnumEvent(e1); });

                lock (_lockobj)
                {
                    _listChat.Add(user);
                }

                // The strip shows NicName, while SeletedChat puts DisplayName in the window
                // caption, so the two labels can differ.
                ucChatUser.AddUser(new UCChatUser.ChatUserData { UserID = user.ChatUser.Gunid, ParentID = user.ChatUser.ParentID, DisplayName = user.ChatUser.NicName, HeadImage = user.ChatUser.DisplayImage });

                SeletedChat(user);
            }
            else
            {
                // The passed-in user object is not stored and its OperClick is not subscribed.
                // Only the entry already in the list is shown.
                SeletedChat(euser);
            }
        }

        /// <summary>
        /// 移除聊天用户
        /// </summary>
        /// <param name="user"></param>
        [Description("移除聊天用户")]
        public void Remove(OnlineUserInfo user)
        {
            // Removal by OnlineUserInfo matches its ParentID and Gunid against the stored ChatUser
            // values. A null user or an unknown pair is ignored.
            if (user == null)
                return;

            ChatUserEx euser = _listChat.Find(m => m.ChatUser.ParentID == user.ParentID && m.ChatUser.Gunid == user.Gunid);

            if (euser == null)
                return;

            RemoveChat(euser);
        }

        /// <summary>
        /// 闪烁
        /// </summary>
        [Description("闪烁")]
        public void FlashWindow()
        {
            // The flash is run through InvokeMethod, so FlashWindow may be called from a non-UI
            // thread.
            InvokeMethod(() =>
            {
                // Exceptions from flashing are swallowed, so a failed flash never reaches the
                // caller.
                try
                {
                    Win32.FlashWindow(Handle, true);
                }
                catch
                { }
            });
        }
        #endregion 聊天操作

        #region 方法
        /// <summary>
        /// 皮肤
        /// </summary>
        [Description("皮肤")]
        public override void SetSkinControl()
        {
        }
        #endregion 方法

        #region 开放的方法

        /// <summary>
        /// 选中聊天用户
        /// </summary>
        /// <param name="user"></param>
        [Description("选中聊天用户")]
        public void SeletedChat(ChatUserEx user)
        {
            // Reselecting the current conversation is a no-op, so the panel is not cleared and
            // rebuilt.
            if (_selectedChat == user)
            {
                return;
            }

            // The strip highlight is moved before the panel is rebuilt.
            ucChatUser.SeletedUser(user.ChatUser.ParentID, user.ChatUser.Gunid);

            // The panel holds only the selected conversation's control. Other conversations stay
            // in _listChat but are detached from the form.
            plList.Controls.Clear();
            // Fill docking makes the chat control take the whole right panel, which is anchored on
            // all four sides.
            user.MChatControl.Dock = DockStyle.Fill;
            plList.Controls.Add(user.MChatControl);
            _selectedChat = user;
            _selectedChat.MChatControl.Refresh();
            // The window icon and caption follow the selected conversation.
            Icon = ImgConventIcon(user.ChatUser.DisplayImage);
            Text = user.ChatUser.DisplayName;
        }
        #endregion 开放的方法

        #region 界面
        private void FormClosingOper(FormClosingEventArgs e)
        {
            // Decides between disposing the whole form and removing only the selected
            // conversation.
            bool isClose = false;

            // A prompt appears only when more than one conversation is open. With one
            // conversation, closing goes straight to Dispose.
            if (_listChat.Count > 1)
            {
                // The first and second buttons are relabelled "close all" and "close current"; the
                // mapping of their results follows.
                FrmMsgBox frmMesBox = new FrmMsgBox(GAppInfo.AppName, "关闭此窗口所有会话还是仅关闭当前会话?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) { FirstButtonText = "关闭所有", SecondButtonText = "关闭当前" };

                DialogResult result = frmMesBox.ShowDialog();

                // OK (first button) disposes the whole form. Cancel cancels the close. Any other
                // result removes only the selected conversation and keeps the form open.
                if (result == DialogResult.OK)
                {
                    isClose = true;
                }
                else if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                isClose = true;
            }

            if (isClose)
            {
                // Close-all disposes the form from inside the FormClosing handler and leaves
                // e.Cancel false.
                Dispose();
            }
            else
            {
                // Pending window messages are processed and the thread waits 200 ms before the
                // selected conversation is removed.
                Application.DoEvents();
                Thread.Sleep(200);

                if (_selectedChat != null)
                {
                    RemoveChat(_selectedChat);
                }

                // The close is cancelled because RemoveChat itself calls Close when the last
                // conversation goes.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 移除聊天页面
        /// </summary>
        /// <param name="user"></param>
        private void RemoveChat(ChatUserEx user)
        {
            // A null conversation closes the whole form, which is what a close-chat click does
            // when nothing is selected.
            if (user == null)
            {
                Close();
                return;
            }

            ChatUserEx euser = _listChat.Find(m => m.ChatUser.ParentID == user.ChatUser.ParentID &&
                                                 m.ChatUser.Gunid == user.ChatUser.Gunid);

            if (euser != null)
            {
                // The strip entry is removed by key, and the list entry is then removed by
                // reference.
                ucChatUser.DelUser(user.ChatUser.ParentID, user.ChatUser.Gunid);

                _listChat.Remove(user);

                // Removing a conversation that is not selected leaves the panel and the caption
                // untouched.
                if (_selectedChat == user)
                {
                    // Removing the last conversation closes the form. Otherwise the most recently
                    // added remaining conversation becomes selected.
                    if (_listChat.Count == 0)
                    {
                        Close();
                    }
                    else
                    {
                        // Example: with list [A, B, C] and C selected, removing C leaves [A, B],
                        // and index Count-1 = 1 selects B. SeletedChat still runs in full because
                        // _selectedChat still holds the removed C at that point.
                        plList.Controls.Clear();
                        plList.Controls.Add(_listChat[_listChat.Count - 1].MChatControl);
                        SeletedChat(_listChat[_listChat.Count - 1]);
                        _selectedChat = _listChat[_listChat.Count - 1];
                    }
                }
            }
        }

        /// <summary>
        /// 用户与聊天框的对照扑捉
        /// </summary>
        /// <param name="enumoper"></param>
        private void EnumEvent(EnumChatFormOper enumoper)
        {
            //改变窗体大小
            if (enumoper == EnumChatFormOper.窗体放大 ||
                enumoper == EnumChatFormOper.双击窗体)
            {
                // Maximize and double-click both toggle between Maximized and Normal. The selected
                // chat control is then refreshed so it repaints at the new size.
                if (WindowState == FormWindowState.Maximized)
                {
                    WindowState = FormWindowState.Normal;
                }
                else
                {
                    WindowState = FormWindowState.Maximized;
                }

                if (_selectedChat != null)
                {//当前选中用户
                    _selectedChat.MChatControl.Refresh();
                }
            }
            else if (enumoper == EnumChatFormOper.窗体关闭)
            {
                Close();
            }
            else if (enumoper == EnumChatFormOper.聊天按钮关闭)
            {
                // _selectedChat may be null here, in which case RemoveChat closes the whole form.
                RemoveChat(_selectedChat);
            }
            else if (enumoper == EnumChatFormOper.窗体缩小)
            {
                WindowState = FormWindowState.Minimized;
            }
            else if (enumoper == EnumChatFormOper.保持窗体最前)
            {
                // Each press flips TopMost, so the button works as a toggle rather than a one-way
                // setting.
                TopMost = !TopMost;
                // The new TopMost state is persisted as "1" or "0", which FrmChild's constructor
                // reads for later windows.
                GParamHelper.UpdateCommParmByEnum(EnumCommParam.TopMost, TopMost ? "1" : "0");
            }
        }

        /// <summary>
        /// 将图片转换为图标
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        private Icon ImgConventIcon(Image image)
        {
            Icon ico = null;

            try
            {
                // The image is saved as a GIF into memory, reloaded as a Bitmap and turned into an
                // HICON that the returned Icon wraps. A null image or any failure in these steps
                // falls into the catch block.
                var ms = new MemoryStream();
                image.Save(ms, ImageFormat.Gif);
                ico = Icon.FromHandle(new Bitmap(ms).GetHicon());
                ms.Close();
            }
            catch (Exception)
            {
                // Any exception yields the bundled default user icon, so the caller always gets an
                // icon back.
                ico = Resources.user_default;
            }

            return ico;
        }
        #endregion 界面

        #region 界面
        /// <summary>
        /// 清除资源释放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose, not on finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 界面代码
        private IContainer components = null;
        /// <summary>
        /// plList hosts only the selected conversation's control. plLeft holds the user strip at a
        /// fixed width of 126 px on the left.
        /// </summary>
        private Panel plList;
        private Panel plLeft;
        private UCChatUser ucChatUser;
        #endregion 界面代码

        /// <summary>
        /// 界面初始化
        /// </summary>
        private void InitializeComponent()
        {
            this.plList = new System.Windows.Forms.Panel();
            this.plLeft = new System.Windows.Forms.Panel();
            this.ucChatUser = new ALVOFEN.Base.UC.UCChatUser();
            this.plLeft.SuspendLayout();
            this.SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(233, 240, 247);
            this.CaptionHeight = 3;
            this.ClientSize = new System.Drawing.Size(1025, 633);
            this.CloseBoxSize = new System.Drawing.Size(30, 27);
            this.ControlBoxOffset = new Point(0, 0);
            this.Controls.Add(this.plLeft);
            this.Controls.Add(this.plList);
            this.MaxSize = new System.Drawing.Size(30, 27);
            this.MinimumSize = new System.Drawing.Size(700, 500);
            this.MiniSize = new System.Drawing.Size(30, 27);
            this.Name = "FrmChatManage";
            this.ShowInTaskbar = true;
            this.SysBottomSize = new System.Drawing.Size(30, 27);
            this.SysBottomVisibale = true;
            this.Text = "";

            //聊天列表
            this.plList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plList.BackColor = Color.FromArgb(233, 240, 247);
            this.plList.Location = new System.Drawing.Point(126, 00);
            this.plList.Margin = new System.Windows.Forms.Padding(0);
            this.plList.Name = "plList";
            this.plList.Size = new System.Drawing.Size(899, 633);
            this.plList.TabIndex = 1;

            //聊天按钮
            this.plLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.plLeft.Controls.Add(this.ucChatUser);
            this.plLeft.Location = new System.Drawing.Point(0, 0);
            this.plLeft.Margin = new System.Windows.Forms.Padding(0);
            this.plLeft.Name = "plLeft";
            this.plLeft.Size = new System.Drawing.Size(126, 633);
            this.plLeft.TabIndex = 2;

            // 
            // ucChatUser
            // 
            this.ucChatUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ucChatUser.BackColor = System.Drawing.Color.FromArgb(160, 178, 215);
            this.ucChatUser.BackgroundImage = global::ALVOFEN.Base.Properties.Resources.father_tab_shadow;
            this.ucChatUser.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ucChatUser.DataSoure = null;
            this.ucChatUser.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucChatUser.ForeColor = System.Drawing.Color.Black;
            this.ucChatUser.IsDoubleBuffer = false;
            this.ucChatUser.ItemSelected = null;
            this.ucChatUser.LanguageID = null;
            this.ucChatUser.Location = new System.Drawing.Point(0, 0);
            this.ucChatUser.Margin = new System.Windows.Forms.Padding(0);
            this.ucChatUser.Name = "ucChatUser";
            this.ucChatUser.Size = new System.Drawing.Size(126, 636);
            this.ucChatUser.SkinID = null;
            this.ucChatUser.TabIndex = 0;
            this.plLeft.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
