/*
 * Builds the main drop-down menu for the main window and sends each item's click to the matching
 * action. The host passed to the constructor is stored and used twice: Init builds the skinned
 * context menu and hands it to that host through AddMainMenu, and the exit item calls its CloseEx.
 * Every other item passes a fixed code string to the shared GMenuManage singleton. Four items use
 * OpenMenu and four use OpenSpecilMenu. Init must run before any of these handlers can fire,
 * because the menu and its items only exist once CreateMenu has run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using ALVOFEN.Main.Bll;

namespace ALVOFEN.Main.Main360
{
    /// <summary>
    /// Holds references to the menu controls it creates so the event handlers can reach them after
    /// construction.
    /// </summary>
    public class MainMenuHandle
    {

        /// <summary>
        /// Null until Init calls CreateMenu. After that it is the same instance that was passed to
        /// the host's AddMainMenu.
        /// </summary>
        private ALVOFEN.WinControl.SkinContextMenuStrip cmsMenu;//菜单按钮右单菜单
        /// <summary>
        /// Its Image and Checked state are reset in cmsMenu_Closing, so the field must be set
        /// before the menu can first close.
        /// </summary>
        private ToolStripButton tslMenu;//状态菜单栏
        private ToolStripMenuItem tsmMyPicture;
        private ToolStripMenuItem tsmMyMessage;
        private ToolStripMenuItem tsmMyLocalLog;
        private ToolStripMenuItem tsmExceptionLog;
        private ToolStripMenuItem tsmUpdateLog;
        private ToolStripMenuItem tsmChangePwd;
        private ToolStripMenuItem tsmChangeUser;
        private ToolStripMenuItem tsmAboutSystem;
        private ToolStripMenuItem tsmExit2;
        /// <summary>
        /// Set once in the constructor. Init and tsmExit2_Click call it, so a null argument only
        /// fails later, in those calls.
        /// </summary>
        private ALVOFEN.Main.MainComm.IMainEx _IMain = null;

        /// <summary>
        /// Only stores the host. No controls are created until Init is called.
        /// </summary>
        public MainMenuHandle(ALVOFEN.Main.MainComm.IMainEx main)
        {
            _IMain = main;
        }

        [Description("初始化")]
        public void Init()
        {
            // CreateMenu has to run first. Without it cmsMenu is still null when it is handed to
            // the host on the next line.
            CreateMenu();
            _IMain.AddMainMenu(this.cmsMenu);
        }

        /// <summary>
        /// The body is empty, so calling it releases none of the controls created in CreateMenu.
        /// </summary>
        [Description("释放资源")]
        public void Dispose()
        {
        }

        /// <summary>
        /// 创建菜单按钮
        /// </summary>
        private ToolStripButton CreateMenu()
        {
            // Every control is created before any is configured, because the AddRange call and the
            // event hookups further down refer to the items by field.
            this.tslMenu = new System.Windows.Forms.ToolStripButton();
            this.cmsMenu = new ALVOFEN.WinControl.SkinContextMenuStrip();
            this.tsmMyPicture = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMyMessage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMyLocalLog = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExceptionLog = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUpdateLog = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmChangePwd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmChangeUser = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAboutSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExit2 = new System.Windows.Forms.ToolStripMenuItem();
            // With AutoSize off, the button keeps the fixed 24 by 24 Size set below instead of
            // sizing to its image.
            this.tslMenu.AutoSize = false;
            this.tslMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tslMenu.Image = global::ALVOFEN.Main.Properties.Resources.menu_btn_normal;
            // Pixels of this exact colour in the button image are drawn as transparent.
            this.tslMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tslMenu.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
            this.tslMenu.Name = "tslMenu";
            this.tslMenu.Size = new System.Drawing.Size(24, 24);
            this.tslMenu.Text = "tslMenuMain";
            this.tslMenu.ToolTipText = "主菜单";
            this.cmsMenu.Arrow = System.Drawing.Color.DimGray;
            this.cmsMenu.Back = System.Drawing.Color.White;
            this.cmsMenu.BackRadius = 4;
            // Each channel is cast to byte and then int, so all three stay within 0 to 255. This
            // gives a light grey with equal red, green and blue.
            this.cmsMenu.Base = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.cmsMenu.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.cmsMenu.Fore = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.cmsMenu.HoverFore = System.Drawing.Color.White;
            // Item images are scaled to 11 by 11 pixels, whatever their source size.
            this.cmsMenu.ImageScalingSize = new System.Drawing.Size(11, 11);
            this.cmsMenu.ItemAnamorphosis = false;
            this.cmsMenu.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(127)))), ((int)(((byte)(209)))));
            this.cmsMenu.ItemBorderShow = false;
            this.cmsMenu.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(127)))), ((int)(((byte)(209)))));
            this.cmsMenu.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(127)))), ((int)(((byte)(209)))));
            this.cmsMenu.ItemRadius = 4;
            this.cmsMenu.ItemRadiusStyle = WinControl.RoundStyle.None;
            // The array order is the order shown in the menu from top to bottom, so exit is the
            // last entry. The nine items are added before each item's own properties are set,
            // which WinForms allows because the same instances are configured afterwards.
            this.cmsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmMyPicture,
            this.tsmMyMessage,
            this.tsmMyLocalLog,
            this.tsmExceptionLog,
            this.tsmUpdateLog,
            this.tsmChangePwd,
            this.tsmChangeUser,
            this.tsmAboutSystem,
            this.tsmExit2});
            this.cmsMenu.ItemSplitter = System.Drawing.Color.Silver;
            this.cmsMenu.Name = "MenuState";
            this.cmsMenu.RadiusStyle = WinControl.RoundStyle.All;
            this.cmsMenu.Size = new System.Drawing.Size(119, 198);
            this.cmsMenu.TitleAnamorphosis = false;
            this.cmsMenu.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.cmsMenu.TitleRadius = 4;
            this.cmsMenu.TitleRadiusStyle = WinControl.RoundStyle.All;
            // This hookup means every close of the menu, whatever its cause, runs the handler that
            // resets the button.
            this.cmsMenu.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.cmsMenu_Closing);
            this.tsmMyPicture.Name = "tsmMyPicture";
            this.tsmMyPicture.Size = new System.Drawing.Size(118, 22);
            this.tsmMyPicture.Text = "我的图片";
            // Each item gets its own handler. The handler, not the item's text, decides which code
            // is sent to GMenuManage.
            this.tsmMyPicture.Click += new System.EventHandler(this.tsmMyPicture_Click);
            this.tsmMyMessage.Name = "tsmMyMessage";
            this.tsmMyMessage.Size = new System.Drawing.Size(118, 22);
            this.tsmMyMessage.Text = "消息管理器";
            this.tsmMyMessage.Click += new System.EventHandler(this.tsmMyMessage_Click);
            this.tsmMyLocalLog.Name = "tsmMyLocalLog";
            this.tsmMyLocalLog.Size = new System.Drawing.Size(118, 22);
            this.tsmMyLocalLog.Text = "本地日志";
            this.tsmMyLocalLog.Click += new System.EventHandler(this.tsmMyLocalLog_Click);
            this.tsmExceptionLog.Name = "tsmExceptionLog";
            this.tsmExceptionLog.Size = new System.Drawing.Size(118, 22);
            this.tsmExceptionLog.Text = "异常日志";
            this.tsmExceptionLog.Click += new System.EventHandler(this.tsmExceptionLog_Click);
            this.tsmUpdateLog.Name = "tsmUpdateLog";
            this.tsmUpdateLog.Size = new System.Drawing.Size(118, 22);
            this.tsmUpdateLog.Text = "升级日志";
            this.tsmUpdateLog.Click += new System.EventHandler(this.tsmUpdateLog_Click);
            this.tsmChangePwd.Name = "tsmChangePwd";
            this.tsmChangePwd.Size = new System.Drawing.Size(118, 22);
            this.tsmChangePwd.Text = "修改密码";
            this.tsmChangePwd.Click += new System.EventHandler(this.tsmChangePwd_Click);
            this.tsmChangeUser.Name = "tsmChangeUser";
            this.tsmChangeUser.Size = new System.Drawing.Size(118, 22);
            this.tsmChangeUser.Text = "更改用户";
            this.tsmChangeUser.Click += new System.EventHandler(this.tsmChangeUser_Click);
            this.tsmAboutSystem.Name = "tsmAboutSystem";
            this.tsmAboutSystem.Size = new System.Drawing.Size(118, 22);
            this.tsmAboutSystem.Text = "关于系统";
            this.tsmAboutSystem.Click += new System.EventHandler(this.tsmAboutSystem_Click);
            this.tsmExit2.Name = "tsmExit2";
            this.tsmExit2.Size = new System.Drawing.Size(118, 22);
            this.tsmExit2.Text = "退出";
            this.tsmExit2.Click += new System.EventHandler(this.tsmExit2_Click);

            // Returns the button it built. Init does not use the return value, so the button only
            // reaches the UI if other code adds it.
            return this.tslMenu;

        }

        /// <summary>
        /// Puts the button back to its normal image and unchecked state every time the menu closes.
        /// </summary>
        private void cmsMenu_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            tslMenu.Image = global::ALVOFEN.Main.Properties.Resources.menu_btn_normal;
            tslMenu.Checked = false;
        }

        private void tsmMyPicture_Click(object sender, EventArgs e)
        {
            // This handler and the next three pass their code to OpenMenu, not OpenSpecilMenu.
            // Changing a code changes what GMenuManage opens without any change here.
            GMenuManage.Singleton.OpenMenu("10099001");
        }

        private void tsmMyMessage_Click(object sender, EventArgs e)
        {
            GMenuManage.Singleton.OpenMenu("10099002");
        }

        private void tsmMyLocalLog_Click(object sender, EventArgs e)
        {
            GMenuManage.Singleton.OpenMenu("10099003");
        }

        private void tsmExceptionLog_Click(object sender, EventArgs e)
        {
            GMenuManage.Singleton.OpenMenu("10099004");
        }

        private void tsmUpdateLog_Click(object sender, EventArgs e)
        {
            // This handler and the next three use OpenSpecilMenu instead of OpenMenu. The code
            // string is passed unchanged.
            GMenuManage.Singleton.OpenSpecilMenu("10099101");
        }

        private void tsmChangePwd_Click(object sender, EventArgs e)
        {
            GMenuManage.Singleton.OpenSpecilMenu("10099102");
        }

        private void tsmChangeUser_Click(object sender, EventArgs e)
        {
            // Its code does not follow the consecutive pattern of its neighbours (10099101,
            // 10099102, 10099103), so it should not be renumbered along with them.
            GMenuManage.Singleton.OpenSpecilMenu("10099199");
        }

        private void tsmAboutSystem_Click(object sender, EventArgs e)
        {
            GMenuManage.Singleton.OpenSpecilMenu("10099103");
        }

        private void tsmExit2_Click(object sender, EventArgs e)
        {
            // Passes true to the host's CloseEx. The meaning of that flag is decided by the
            // IMainEx implementation, not by this class.
            _IMain.CloseEx(true);
        }
    }
}
