/*
 * Builds the buttons on the main form's bottom tool strip and handles their clicks. Init adds a
 * main-menu button with a pop-up context menu first. It then adds a customer-service button only
 * when a service URL can be resolved, and a search button only when some loaded plugin answers a
 * Search message with a non-empty menu list. The strip is never stored here; it is read from the
 * main form passed to the constructor each time it is used, so that form must already expose it
 * when Init runs. Menu items either forward a code to GMenuManage or open a form by type and
 * assembly name through GWinform.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using ALVOFEN.Base.Entity;

namespace ALVOFEN.Main.Main
{
    /// <summary>
    /// Keeps every created item in a field so that click and closing handlers can reach them later,
    /// for example to swap the menu button's image or show the drop-down.
    /// </summary>
    public class BottomMainHandle
    {
        private ToolStripButton tslMenu;
        private ALVOFEN.WinControl.SkinContextMenuStrip cmsMenu;
        private ToolStripMenuItem tsmMyPicture;
        private ToolStripMenuItem tsmMyMessage;
        private ToolStripMenuItem tsmMyLog;
        private ToolStripMenuItem tsmChangePwd;
        private ToolStripMenuItem tsmChangeUser;
        private ToolStripMenuItem tsmAboutSystem;
        private ToolStripMenuItem tsmUpdateLog;
        private ToolStripMenuItem tsmExit2;
        private ToolStripButton tsbQQ;
        /// <summary>
        /// Owning main form; it supplies the bottom strip and is the form closed by the exit item.
        /// </summary>
        private FrmMainQQ _Main;

        /// <summary>
        /// Not cached: every access reads BottomFunc from the main form, so a null strip there
        /// surfaces as an exception at the first Items.Add in Init.
        /// </summary>
        private ALVOFEN.WinControl.SkinToolStrip tsbottom
        {
            get
            {
                return this._Main.BottomFunc;
            }
        }

        /// <summary>
        /// Only stores the form; no controls exist until Init is called.
        /// </summary>
        public BottomMainHandle(FrmMainQQ main)
        {
            this._Main = main;
        }

        [DescriptionAttribute("初始化")]
        public void Init()
        {
            // CreateMenu must run before the Add because it assigns tslMenu; its return value is
            // ignored and the field is used instead. This keeps the menu button first on the
            // strip.
            CreateMenu();
            tsbottom.Items.Add(this.tslMenu);

            string url = string.Empty;
            // Any exception from the URL lookup is swallowed, leaving url empty, so a failing
            // lookup hides the service button instead of aborting the rest of Init.
            try
            {
                url = ALVOFEN.Main.Common.WebProvider.GetUrl(ALVOFEN.Main.Common.WebType.SERVICE);
            }
            catch
            { }

            if (!string.IsNullOrEmpty(url))
            {
                // CreateQQ assigns tsbQQ, which is why it has to precede the Add.
                CreateQQ();
                tsbottom.Items.Add(this.tsbQQ);
            }

            // Becomes true at the first plugin that returns a non-empty list; the loop then
            // breaks, so later plugins are not asked.
            bool isExist = false;
            List<MenuEntity> lstQueryMenus;

            foreach (var plugin in MyPluginsManage.Singleton.ListPlugins)
            {
                // Plugins without a handler cannot be queried and are skipped.
                if (plugin.Hander == null)
                    continue;

                // Reset for each plugin. If ReceiveMainMsg throws, the list stays empty. If it
                // returns something that is not a List<MenuEntity>, the as cast gives null. Either
                // way that plugin counts as having no search menus.
                lstQueryMenus = new List<MenuEntity>();
                try
                {
                    // Sends the Search enum name as the message with a null payload; the reply is
                    // used only to decide whether the search button appears.
                    lstQueryMenus = plugin.Hander.ReceiveMainMsg(ALVOFEN.Main.Common.EnumSendMsgToPluginType.Search.ToString(), null) as List<MenuEntity>;
                }
                catch (Exception ex)
                {
                    // The failure is logged with the plugin name and the loop moves on to the next
                    // plugin.
                    ALVOFEN.Main.Common.LogMange.WriteException(string.Format("ResetMoreFunc/插件{0}执行接口ReceiveMainMsg/失败:{1}", plugin.PluginInfo.PluginsName, ex.Message));
                }

                if (lstQueryMenus != null && lstQueryMenus.Count > 0)
                {
                    isExist = true;
                    break;
                }
            }

            // Added last, so when all three appear the strip order is menu, service, search.
            if (isExist)
            {
                CreateQuery();
                tsbottom.Items.Add(this.tsbQuery);
            }
        }

        [DescriptionAttribute("释放资源")]
        public void Dispose()
        {

        }

        /// <summary>
        /// Stays null unless a plugin reported search menus during Init, since CreateQuery is only
        /// called then.
        /// </summary>
        private ToolStripButton tsbQuery;
        private ToolStripButton CreateQuery()
        {
            this.tsbQuery = new System.Windows.Forms.ToolStripButton();
            // With AutoSize off, the fixed 50x22 size below holds regardless of text length.
            this.tsbQuery.AutoSize = false;
            this.tsbQuery.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsbQuery.Image = global::ALVOFEN.Main.Properties.Resources.main_tsbQuery;
            // Magenta pixels in the resource image are drawn as transparent; the same setting is
            // used on every button here.
            this.tsbQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbQuery.Name = "tsbQuery";
            this.tsbQuery.Size = new System.Drawing.Size(50, 22);
            this.tsbQuery.Margin = new Padding(0);
            this.tsbQuery.Text = "查找";
            tsbQuery.ForeColor = Color.FromArgb(68, 68, 68);
            this.tsbQuery.Click += new System.EventHandler(this.tsbQuery_Click);

            return this.tsbQuery;
        }

        void tsbQuery_Click(object sender, EventArgs e)
        {
            // Opens the search form by its type name and the assembly that contains it.
            ALVOFEN.Base.Comm.GWinform.Singleton.OpenWinform("ALVOFEN.Main.FrmSearch", "ALVOFEN.Main.exe");
        }

        /// <summary>
        /// Builds the customer-service button with image and text; unlike the search button,
        /// AutoSize is not changed here.
        /// </summary>
        private ToolStripButton CreateQQ()
        {
            this.tsbQQ = new System.Windows.Forms.ToolStripButton();
            this.tsbQQ.Image = global::ALVOFEN.Main.Properties.Resources.main_tsbQQ;
            this.tsbQQ.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbQQ.Name = "tsbQQ";
            this.tsbQQ.Size = new System.Drawing.Size(43, 22);
            this.tsbQQ.Text = "客服";
            this.tsbQQ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsbQQ.Click += new System.EventHandler(this.tsbQQ_Click);

            return tsbQQ;
        }

        private void tsbQQ_Click(object sender, EventArgs e)
        {
            try
            {
                // The URL is resolved again at click time rather than reused from Init, and any
                // exception is logged instead of reaching the UI.
                string url = ALVOFEN.Main.Common.WebProvider.GetUrl(ALVOFEN.Main.Common.WebType.SERVICE);
                if (!string.IsNullOrEmpty(url))
                {
                    WebBrowser webBrowser = new System.Windows.Forms.WebBrowser();
                    webBrowser.Navigate(url);
                }
            }
            catch (Exception ex)
            {
                ALVOFEN.Main.Common.LogMange.WriteException("打开QQ失败:" + ex.Message);
            }
        }

        /// <summary>
        /// Builds the menu button and its context menu. The context menu is never added to the
        /// strip; tslMenu_Click shows it on demand.
        /// </summary>
        private ToolStripButton CreateMenu()
        {
            this.tslMenu = new System.Windows.Forms.ToolStripButton();

            this.cmsMenu = new ALVOFEN.WinControl.SkinContextMenuStrip();
            this.tsmMyMessage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMyPicture = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMyLog = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmChangePwd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmChangeUser = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUpdateLog = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAboutSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExit2 = new System.Windows.Forms.ToolStripMenuItem();

            // 
            // tslMenu
            // 
            this.tslMenu.AutoSize = false;
            // Only the image is drawn, so Text is not visible; the tooltip supplies the label
            // users see.
            this.tslMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tslMenu.Image = global::ALVOFEN.Main.Properties.Resources.menu_btn_normal;
            this.tslMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            // Margin of 4 left, 1 top, 0 right, 2 bottom positions the 24x24 button within the
            // strip.
            this.tslMenu.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
            this.tslMenu.Name = "tslMenu";
            this.tslMenu.Size = new System.Drawing.Size(24, 24);
            this.tslMenu.Text = "tslMenuMain";
            this.tslMenu.ToolTipText = "主菜单";
            this.tslMenu.Click += new System.EventHandler(this.tslMenu_Click);

            // 
            // cmsMenu
            // 
            this.cmsMenu.Arrow = System.Drawing.Color.Gray;
            this.cmsMenu.Back = System.Drawing.Color.White;
            this.cmsMenu.BackRadius = 4;
            this.cmsMenu.Base = System.Drawing.Color.FromArgb(105, 200, 254);
            this.cmsMenu.DropDownImageSeparator = System.Drawing.Color.FromArgb(197, 197, 197);
            this.cmsMenu.Fore = System.Drawing.Color.Black;
            this.cmsMenu.HoverFore = System.Drawing.Color.White;
            this.cmsMenu.ImageScalingSize = new System.Drawing.Size(11, 11);
            this.cmsMenu.ItemAnamorphosis = false;
            this.cmsMenu.ItemBorder = System.Drawing.Color.FromArgb(60, 148, 212);
            this.cmsMenu.ItemBorderShow = false;
            this.cmsMenu.ItemHover = System.Drawing.Color.FromArgb(60, 148, 212);
            this.cmsMenu.ItemPressed = System.Drawing.Color.FromArgb(60, 148, 212);
            this.cmsMenu.ItemRadius = 4;
            this.cmsMenu.ItemRadiusStyle = ALVOFEN.WinControl.RoundStyle.None;
            // The AddRange order, not the construction order above, decides the top-to-bottom
            // order: pictures come before messages here, with exit last.
            this.cmsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmMyPicture,
            this.tsmMyMessage,
            this.tsmMyLog,
            this.tsmChangePwd,
            this.tsmChangeUser,
            this.tsmUpdateLog,
            this.tsmAboutSystem,
            this.tsmExit2});
            this.cmsMenu.ItemSplitter = System.Drawing.Color.FromArgb(197, 197, 197);
            this.cmsMenu.Name = "MenuState";
            this.cmsMenu.RadiusStyle = ALVOFEN.WinControl.RoundStyle.All;
            this.cmsMenu.Size = new System.Drawing.Size(119, 198);
            this.cmsMenu.TitleAnamorphosis = false;
            this.cmsMenu.TitleColor = System.Drawing.Color.FromArgb(209, 228, 236);
            this.cmsMenu.TitleRadius = 4;
            this.cmsMenu.TitleRadiusStyle = ALVOFEN.WinControl.RoundStyle.All;

            // Restores the button's normal look whenever the menu closes, undoing what
            // tslMenu_Click sets.
            this.cmsMenu.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.cmsMenu_Closing);

            // 
            // tsmMyPicture
            // 
            this.tsmMyPicture.Name = "tsmMyPicture";
            this.tsmMyPicture.Size = new System.Drawing.Size(118, 22);
            this.tsmMyPicture.Text = "我的图片";

            this.tsmMyPicture.Click += new System.EventHandler(this.tsmMyPicture_Click);

            // 
            // tsmMyMessage
            // 
            this.tsmMyMessage.Name = "tsmMyMessage";
            this.tsmMyMessage.Size = new System.Drawing.Size(118, 22);
            this.tsmMyMessage.Text = "消息管理器";

            this.tsmMyMessage.Click += new System.EventHandler(this.tsmMyMessage_Click);

            // 
            // tsmMyLog
            // 
            this.tsmMyLog.Name = "tsmMyLog";
            this.tsmMyLog.Size = new System.Drawing.Size(118, 22);
            this.tsmMyLog.Text = "我的日志";

            this.tsmMyLog.Click += new System.EventHandler(this.tsmMyLog_Click);

            // 
            // tsmChangePwd
            // 
            this.tsmChangePwd.Name = "tsmChangePwd";
            this.tsmChangePwd.Size = new System.Drawing.Size(118, 22);
            this.tsmChangePwd.Text = "修改密码";

            this.tsmChangePwd.Click += new System.EventHandler(this.tsmChangePwd_Click);

            // 
            // tsmChangeUser
            // 
            this.tsmChangeUser.Name = "tsmChangeUser";
            this.tsmChangeUser.Size = new System.Drawing.Size(118, 22);
            this.tsmChangeUser.Text = "更改用户";

            this.tsmChangeUser.Click += new System.EventHandler(this.tsmChangeUser_Click);

            // 
            // tsmUpdateLog
            // 
            this.tsmUpdateLog.Name = "tsmUpdateLog";
            this.tsmUpdateLog.Size = new System.Drawing.Size(118, 22);
            this.tsmUpdateLog.Text = "升级日志";

            this.tsmUpdateLog.Click += new System.EventHandler(this.tsmUpdateLog_Click);

            // 
            // tsmAboutSystem
            // 
            this.tsmAboutSystem.Name = "tsmAboutSystem";
            this.tsmAboutSystem.Size = new System.Drawing.Size(118, 22);
            this.tsmAboutSystem.Text = "关于系统";

            this.tsmAboutSystem.Click += new System.EventHandler(this.tsmAboutSystem_Click);

            // 
            // tsmExit2
            // 
            this.tsmExit2.Name = "tsmExit2";
            this.tsmExit2.Size = new System.Drawing.Size(118, 22);
            this.tsmExit2.Text = "退出";

            this.tsmExit2.Click += new System.EventHandler(this.tsmExit2_Click);

            return this.tslMenu;
        }

        private void tslMenu_Click(object sender, EventArgs e)
        {
            // Anchored to the strip at (3, -2) and opened AboveRight, so the menu grows upward
            // from the bottom strip. The image is then highlighted and Checked set;
            // cmsMenu_Closing reverts both for any close reason.
            this.cmsMenu.Show(this.tsbottom, new Point(3, -2), ToolStripDropDownDirection.AboveRight);
            tslMenu.Image = global::ALVOFEN.Main.Properties.Resources.menu_btn_highlight;
            this.tslMenu.Checked = true;
        }

        private void cmsMenu_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            // Runs on every close, whether by item click, focus loss or Escape, so the button
            // never stays highlighted.
            tslMenu.Image = global::ALVOFEN.Main.Properties.Resources.menu_btn_normal;
            this.tslMenu.Checked = false;
        }

        private void tsmMyPicture_Click(object sender, EventArgs e)
        {
            // Goes through GMenuManage.OpenMenu with a menu code, as does the message item; the
            // password, user, update-log and about items use OpenSpecilMenu instead.
            ALVOFEN.Main.Bll.GMenuManage.Singleton.OpenMenu("10099001");
        }

        private void tsmMyMessage_Click(object sender, EventArgs e)
        {
            ALVOFEN.Main.Bll.GMenuManage.Singleton.OpenMenu("10099002");
        }

        private void tsmMyLog_Click(object sender, EventArgs e)
        {
            // Opens the log form directly by type and assembly name instead of through a menu
            // code.
            ALVOFEN.Base.Comm.GWinform.Singleton.OpenWinform("ALVOFEN.Main.Sys.FrmLog", "ALVOFEN.Main.Sys.dll");
        }

        private void tsmChangePwd_Click(object sender, EventArgs e)
        {
            // Each of the four items from here down passes a different code to OpenSpecilMenu.
            ALVOFEN.Main.Bll.GMenuManage.Singleton.OpenSpecilMenu("10099102");
        }

        private void tsmChangeUser_Click(object sender, EventArgs e)
        {
            ALVOFEN.Main.Bll.GMenuManage.Singleton.OpenSpecilMenu("10099199");
        }

        private void tsmUpdateLog_Click(object sender, EventArgs e)
        {
            ALVOFEN.Main.Bll.GMenuManage.Singleton.OpenSpecilMenu("10099101");
        }

        private void tsmAboutSystem_Click(object sender, EventArgs e)
        {
            ALVOFEN.Main.Bll.GMenuManage.Singleton.OpenSpecilMenu("10099103");
        }

        private void tsmExit2_Click(object sender, EventArgs e)
        {
            // Closes the owning main form itself rather than any child window.
            this._Main.Close();
        }

        private void tsmSetting_Click(object sender, EventArgs e)
        {
            // Opens the management form by type name from the same assembly as the log form.
            ALVOFEN.Base.Comm.GWinform.Singleton.OpenWinform("ALVOFEN.Main.Sys.FrmManage", "ALVOFEN.Main.Sys.dll");
        }
    }
}
