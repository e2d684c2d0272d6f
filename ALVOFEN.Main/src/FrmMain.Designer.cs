namespace ALVOFEN.Main
{
    partial class FrmMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.topFuncToolStrip = new ALVOFEN.WinControl.SkinToolStrip();
            this.tsbMsg = new System.Windows.Forms.ToolStripButton();
            this.headImage = new ALVOFEN.WinControl.HeadImage();
            this.tsbottom = new ALVOFEN.WinControl.SkinToolStrip();
            this.niTupan = new System.Windows.Forms.NotifyIcon(this.components);
            this.ucSearch = new ALVOFEN.Main.Main.UCSearch();
            this.tabMain = new ALVOFEN.Main.Main.SkinTabControl();
            this.tpNews = new System.Windows.Forms.TabPage();
            this.tpChat = new System.Windows.Forms.TabPage();
            this.chatListBox = new ALVOFEN.Main.Main.ChatListBox();
            this.tpFunc = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.topFuncToolStrip.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tpChat.SuspendLayout();
            this.SuspendLayout();
            // 
            // topFuncToolStrip
            // 
            this.topFuncToolStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.topFuncToolStrip.Arrow = System.Drawing.Color.FromArgb(64, 64, 64);
            this.topFuncToolStrip.AutoSize = false;
            this.topFuncToolStrip.Back = System.Drawing.Color.White;
            this.topFuncToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.topFuncToolStrip.BackRadius = 4;
            this.topFuncToolStrip.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.topFuncToolStrip.Base = System.Drawing.Color.Transparent;
            this.topFuncToolStrip.BaseFore = System.Drawing.Color.Black;
            this.topFuncToolStrip.BaseForeAnamorphosis = true;
            this.topFuncToolStrip.BaseForeAnamorphosisBorder = 4;
            this.topFuncToolStrip.BaseForeAnamorphosisColor = System.Drawing.Color.White;
            this.topFuncToolStrip.BaseHoverFore = System.Drawing.Color.Black;
            this.topFuncToolStrip.BaseItemAnamorphosis = true;
            this.topFuncToolStrip.BaseItemBorder = System.Drawing.Color.FromArgb(123, 123, 123);
            this.topFuncToolStrip.BaseItemBorderShow = true;
            this.topFuncToolStrip.BaseItemDown = global::ALVOFEN.Main.Properties.Resources.main_item_active;
            this.topFuncToolStrip.BaseItemHover = System.Drawing.Color.FromArgb(30, 255, 255, 255);
            this.topFuncToolStrip.BaseItemMouse = global::ALVOFEN.Main.Properties.Resources.main_item_mouse;
            this.topFuncToolStrip.BaseItemPressed = System.Drawing.Color.Transparent;
            this.topFuncToolStrip.BaseItemRadius = 1;
            this.topFuncToolStrip.BaseItemRadiusStyle = ALVOFEN.WinControl.RoundStyle.None;
            this.topFuncToolStrip.BaseItemSplitter = System.Drawing.Color.Transparent;
            this.topFuncToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.topFuncToolStrip.DropDownImageSeparator = System.Drawing.Color.FromArgb(197, 197, 197);
            this.topFuncToolStrip.Fore = System.Drawing.Color.Black;
            this.topFuncToolStrip.GripMargin = new System.Windows.Forms.Padding(2, 2, 4, 2);
            this.topFuncToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.topFuncToolStrip.HoverFore = System.Drawing.Color.White;
            this.topFuncToolStrip.ItemAnamorphosis = false;
            this.topFuncToolStrip.ItemBorder = System.Drawing.Color.White;
            this.topFuncToolStrip.ItemBorderShow = false;
            this.topFuncToolStrip.ItemHover = System.Drawing.Color.FromArgb(197, 197, 197);
            this.topFuncToolStrip.ItemPressed = System.Drawing.Color.Gray;
            this.topFuncToolStrip.ItemRadius = 3;
            this.topFuncToolStrip.ItemRadiusStyle = ALVOFEN.WinControl.RoundStyle.None;
            this.topFuncToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbMsg});
            this.topFuncToolStrip.Location = new System.Drawing.Point(9, 81);
            this.topFuncToolStrip.Name = "topFuncToolStrip";
            this.topFuncToolStrip.RadiusStyle = ALVOFEN.WinControl.RoundStyle.None;
            this.topFuncToolStrip.Size = new System.Drawing.Size(258, 26);
            this.topFuncToolStrip.TabIndex = 141;
            this.topFuncToolStrip.Text = "头部功能区";
            this.topFuncToolStrip.TitleAnamorphosis = false;
            this.topFuncToolStrip.TitleColor = System.Drawing.Color.FromArgb(229, 229, 229);
            this.topFuncToolStrip.TitleRadius = 4;
            this.topFuncToolStrip.TitleRadiusStyle = ALVOFEN.WinControl.RoundStyle.None;
            // 
            // tsbMsg
            // 
            this.tsbMsg.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tsbMsg.Image = ((System.Drawing.Image)(resources.GetObject("tsbMsg.Image")));
            this.tsbMsg.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbMsg.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMsg.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
            this.tsbMsg.Name = "tsbMsg";
            this.tsbMsg.Size = new System.Drawing.Size(24, 23);
            this.tsbMsg.ToolTipText = "消息";
            // 
            // headImage
            // 
            this.headImage.BackColor = System.Drawing.Color.WhiteSmoke;
            this.headImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.headImage.BorderColorHover = System.Drawing.Color.FromArgb(32, 137, 255);
            this.headImage.BorderColorNormal = System.Drawing.Color.White;
            this.headImage.DisplayImage = null;
            this.headImage.DisplayText = null;
            this.headImage.Location = new System.Drawing.Point(16, 37);
            this.headImage.Margin = new System.Windows.Forms.Padding(0);
            this.headImage.Name = "headImage";
            this.headImage.Size = new System.Drawing.Size(42, 42);
            this.headImage.TabIndex = 138;
            this.headImage.ToolTipText = "";
            // 
            // tsbottom
            // 
            this.tsbottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tsbottom.Arrow = System.Drawing.Color.FromArgb(64, 64, 64);
            this.tsbottom.AutoSize = false;
            this.tsbottom.Back = System.Drawing.Color.White;
            this.tsbottom.BackColor = System.Drawing.Color.Transparent;
            this.tsbottom.BackRadius = 4;
            this.tsbottom.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.tsbottom.Base = System.Drawing.Color.Transparent;
            this.tsbottom.BaseFore = System.Drawing.Color.Black;
            this.tsbottom.BaseForeAnamorphosis = true;
            this.tsbottom.BaseForeAnamorphosisBorder = 4;
            this.tsbottom.BaseForeAnamorphosisColor = System.Drawing.Color.White;
            this.tsbottom.BaseHoverFore = System.Drawing.Color.Black;
            this.tsbottom.BaseItemAnamorphosis = true;
            this.tsbottom.BaseItemBorder = System.Drawing.Color.FromArgb(123, 123, 123);
            this.tsbottom.BaseItemBorderShow = true;
            this.tsbottom.BaseItemDown = global::ALVOFEN.Main.Properties.Resources.main_item_active;
            this.tsbottom.BaseItemHover = System.Drawing.Color.FromArgb(30, 255, 255, 255);
            this.tsbottom.BaseItemMouse = global::ALVOFEN.Main.Properties.Resources.main_item_mouse;
            this.tsbottom.BaseItemPressed = System.Drawing.Color.Transparent;
            this.tsbottom.BaseItemRadius = 2;
            this.tsbottom.BaseItemRadiusStyle = ALVOFEN.WinControl.RoundStyle.All;
            this.tsbottom.BaseItemSplitter = System.Drawing.Color.Transparent;
            this.tsbottom.Dock = System.Windows.Forms.DockStyle.None;
            this.tsbottom.DropDownImageSeparator = System.Drawing.Color.FromArgb(197, 197, 197);
            this.tsbottom.Fore = System.Drawing.Color.Black;
            this.tsbottom.GripMargin = new System.Windows.Forms.Padding(2, 2, 4, 2);
            this.tsbottom.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsbottom.HoverFore = System.Drawing.Color.White;
            this.tsbottom.ItemAnamorphosis = false;
            this.tsbottom.ItemBorder = System.Drawing.Color.FromArgb(60, 148, 212);
            this.tsbottom.ItemBorderShow = false;
            this.tsbottom.ItemHover = System.Drawing.Color.FromArgb(60, 148, 212);
            this.tsbottom.ItemPressed = System.Drawing.Color.FromArgb(60, 148, 212);
            this.tsbottom.ItemRadius = 3;
            this.tsbottom.ItemRadiusStyle = ALVOFEN.WinControl.RoundStyle.None;
            this.tsbottom.Location = new System.Drawing.Point(1, 605);
            this.tsbottom.Name = "tsbottom";
            this.tsbottom.Padding = new System.Windows.Forms.Padding(0);
            this.tsbottom.RadiusStyle = ALVOFEN.WinControl.RoundStyle.All;
            this.tsbottom.Size = new System.Drawing.Size(278, 25);
            this.tsbottom.TabIndex = 147;
            this.tsbottom.TitleAnamorphosis = false;
            this.tsbottom.TitleColor = System.Drawing.Color.FromArgb(209, 228, 236);
            this.tsbottom.TitleRadius = 4;
            this.tsbottom.TitleRadiusStyle = ALVOFEN.WinControl.RoundStyle.None;
            // 
            // niTupan
            // 
            this.niTupan.Icon = ((System.Drawing.Icon)(resources.GetObject("niTupan.Icon")));
            this.niTupan.Text = "点店通";
            this.niTupan.Visible = true;
            // 
            // ucSearch
            // 
            this.ucSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucSearch.BackColor = System.Drawing.Color.FromArgb(40, 0, 0, 0);
            this.ucSearch.Location = new System.Drawing.Point(0, 110);
            this.ucSearch.Margin = new System.Windows.Forms.Padding(0);
            this.ucSearch.Name = "ucSearch";
            this.ucSearch.Size = new System.Drawing.Size(279, 31);
            this.ucSearch.TabIndex = 146;
            // 
            // tabMain
            // 
            this.tabMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabMain.BackColor = System.Drawing.Color.White;
            this.tabMain.BaseColor = System.Drawing.Color.Gray;
            this.tabMain.BorderColor = System.Drawing.Color.FromArgb(229, 226, 224);
            this.tabMain.Controls.Add(this.tpNews);
            this.tabMain.Controls.Add(this.tpChat);
            this.tabMain.Controls.Add(this.tpFunc);
            this.tabMain.ItemSize = new System.Drawing.Size(93, 45);
            this.tabMain.Location = new System.Drawing.Point(-4, 133);
            this.tabMain.Margin = new System.Windows.Forms.Padding(0);
            this.tabMain.Name = "tabMain";
            this.tabMain.Padding = new System.Drawing.Point(0, 0);
            this.tabMain.PageColor = System.Drawing.Color.White;
            this.tabMain.SelectedIndex = 0;
            this.tabMain.ShowToolTips = true;
            this.tabMain.Size = new System.Drawing.Size(287, 470);
            this.tabMain.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabMain.TabIndex = 10;
            // 
            // tpNews
            // 
            this.tpNews.BackColor = System.Drawing.Color.White;
            this.tpNews.ForeColor = System.Drawing.Color.Black;
            this.tpNews.Location = new System.Drawing.Point(4, 49);
            this.tpNews.Margin = new System.Windows.Forms.Padding(0);
            this.tpNews.Name = "tpNews";
            this.tpNews.Size = new System.Drawing.Size(279, 417);
            this.tpNews.TabIndex = 0;
            this.tpNews.ToolTipText = "系统消息";
            // 
            // tpChat
            // 
            this.tpChat.BackColor = System.Drawing.Color.White;
            this.tpChat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tpChat.Controls.Add(this.chatListBox);
            this.tpChat.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tpChat.Location = new System.Drawing.Point(4, 49);
            this.tpChat.Margin = new System.Windows.Forms.Padding(0);
            this.tpChat.Name = "tpChat";
            this.tpChat.Size = new System.Drawing.Size(279, 417);
            this.tpChat.TabIndex = 1;
            this.tpChat.ToolTipText = "聊天信息";
            // 
            // chatListBox
            // 
            this.chatListBox.BackColor = System.Drawing.Color.FromArgb(50, 255, 255, 255);
            this.chatListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chatListBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chatListBox.ForeColor = System.Drawing.Color.Black;
            this.chatListBox.Location = new System.Drawing.Point(0, 0);
            this.chatListBox.Margin = new System.Windows.Forms.Padding(0);
            this.chatListBox.Name = "chatListBox";
            this.chatListBox.Size = new System.Drawing.Size(279, 417);
            this.chatListBox.TabIndex = 0;
            // 
            // tpFunc
            // 
            this.tpFunc.BackColor = System.Drawing.Color.White;
            this.tpFunc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tpFunc.Location = new System.Drawing.Point(4, 49);
            this.tpFunc.Margin = new System.Windows.Forms.Padding(0);
            this.tpFunc.Name = "tpFunc";
            this.tpFunc.Size = new System.Drawing.Size(279, 417);
            this.tpFunc.TabIndex = 2;
            this.tpFunc.ToolTipText = "功能列表";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.FromArgb(70, 255, 255, 255);
            this.panel2.Location = new System.Drawing.Point(0, 630);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(297, 30);
            this.panel2.TabIndex = 145;
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(2, 156, 228);
            this.BorderWidth = 4;
            this.ClientSize = new System.Drawing.Size(279, 632);
            this.CloseBoxSize = new System.Drawing.Size(25, 23);
            this.CloseDownBack = global::ALVOFEN.Main.Properties.Resources.btn_close_down;
            this.CloseMouseBack = global::ALVOFEN.Main.Properties.Resources.btn_close_down;
            this.CloseNormlBack = global::ALVOFEN.Main.Properties.Resources.btn_close_disable;
            this.ControlBoxOffset = new System.Drawing.Point(0, -1);
            this.Controls.Add(this.tsbottom);
            this.Controls.Add(this.ucSearch);
            this.Controls.Add(this.topFuncToolStrip);
            this.Controls.Add(this.headImage);
            this.Controls.Add(this.tabMain);
            this.EffectWidth = 0;
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMinClickToHide = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(530, 800);
            this.MaxSize = new System.Drawing.Size(0, 0);
            this.MiniDownBack = global::ALVOFEN.Main.Properties.Resources.btn_mini_down;
            this.MiniMouseBack = global::ALVOFEN.Main.Properties.Resources.btn_mini_highlight;
            this.MinimumSize = new System.Drawing.Size(279, 600);
            this.MiniNormlBack = global::ALVOFEN.Main.Properties.Resources.btn_mini_normal;
            this.MiniSize = new System.Drawing.Size(25, 23);
            this.Name = "FrmMain";
            this.RoundStyle = ALVOFEN.WinControl.RoundStyle.None;
            this.ShowBorder = false;
            this.ShowDrawIcon = false;
            this.ShowInTaskbar = false;
            this.ShowSystemMenu = true;
            this.Special = false;
            this.SysBottomDown = global::ALVOFEN.Main.Properties.Resources.btn_skin_down;
            this.SysBottomMouse = global::ALVOFEN.Main.Properties.Resources.btn_skin_highlight;
            this.SysBottomNorml = global::ALVOFEN.Main.Properties.Resources.btn_skin_normal;
            this.SysBottomSize = new System.Drawing.Size(25, 23);
            this.SysBottomVisibale = true;
            this.Text = "  点店通";
            this.SysBottomClick += new ALVOFEN.WinControl.BaseForm.FrmBase.SysBottomEventHandler(this.FrmMain_SysBottomClick);
            this.topFuncToolStrip.ResumeLayout(false);
            this.topFuncToolStrip.PerformLayout();
            this.tabMain.ResumeLayout(false);
            this.tpChat.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ALVOFEN.WinControl.HeadImage headImage;
        private ALVOFEN.WinControl.SkinToolStrip topFuncToolStrip;
        private ALVOFEN.Main.Main.SkinTabControl tabMain;
        private System.Windows.Forms.TabPage tpNews;
        private System.Windows.Forms.TabPage tpChat;
        private System.Windows.Forms.NotifyIcon niTupan;
        private System.Windows.Forms.ToolStripButton tsbMsg;
        private ALVOFEN.Main.Main.UCSearch ucSearch;
        private System.Windows.Forms.TabPage tpFunc;
        private System.Windows.Forms.Panel panel2;
        private ALVOFEN.WinControl.SkinToolStrip tsbottom;
        private ALVOFEN.Main.Main.ChatListBox chatListBox;
    }
}
