namespace ALVOFEN.Main.Update
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ALVOFEN.Base;
    using ALVOFEN.Base.Comm;
    using ALVOFEN.Main.Bll;
    using ALVOFEN.Main.Common;
    using ALVOFEN.Message.Business;
    using ALVOFEN.Utility;

    public class FrmAboutSystem : FrmChild
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel plMain;
        private System.Windows.Forms.Label lbVersion;
        private System.Windows.Forms.LinkLabel lkUpdateLogDetail;
        private System.Windows.Forms.LinkLabel lkSuggest;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lbCopyright;
        #region 构造函数
        public FrmAboutSystem()
        {
            InitializeComponent();
            // This runs after InitializeComponent because that is where the two links are created;
            // if it ran earlier, the handlers would be attached to fields that are still null.
            InitEvent();
        }
        #endregion

        #region 初始化
        /// <summary>
        /// 初始化事件
        /// </summary>
        private void InitEvent()
        {
            lkUpdateLogDetail.Click += (sender1, e1) =>
            {
                // Opens a window by its menu code through GMenuManage, as a menu click would. The
                // feedback link below differs only in the code it passes.
                GMenuManage.Singleton.OpenSpecilMenu("10099101");
            };

            lkSuggest.Click += (sender1, e1) =>
            {
                GMenuManage.Singleton.OpenSpecilMenu("10099198");
            };
        }
        #endregion

        #region
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Init();
        }
        private void Init()
        {
            // This is read at load, so the label shows the running build rather than the designer
            // text. "(2016)" is appended as fixed text.
            lbVersion.Text = "Version " + GAppInfo.VersionID + "(2016)";
            // This is the same text the designer assigns, so the label changes at load only if one
            // of the two strings is edited without the other.
            lbCopyright.Text = "Copyright @ 2012-2016 优户软件 All Rights Reserved.";
        }
        #endregion

        #region 释放

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAboutSystem));
            this.plMain = new System.Windows.Forms.Panel();
            this.lbCopyright = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lkSuggest = new System.Windows.Forms.LinkLabel();
            this.lkUpdateLogDetail = new System.Windows.Forms.LinkLabel();
            this.lbVersion = new System.Windows.Forms.Label();
            this.plMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // plMain
            // 
            this.plMain.BackColor = System.Drawing.Color.White;
            this.plMain.Controls.Add(this.lbCopyright);
            this.plMain.Controls.Add(this.panel2);
            this.plMain.Controls.Add(this.lkSuggest);
            this.plMain.Controls.Add(this.lkUpdateLogDetail);
            this.plMain.Controls.Add(this.lbVersion);
            this.plMain.Location = new System.Drawing.Point(-1, 212);
            this.plMain.Name = "plMain";
            this.plMain.Size = new System.Drawing.Size(473, 131);
            this.plMain.TabIndex = 1;
            // 
            // lbCopyright
            // 
            this.lbCopyright.AutoSize = true;
            this.lbCopyright.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.lbCopyright.Location = new System.Drawing.Point(17, 71);
            this.lbCopyright.Name = "lbCopyright";
            this.lbCopyright.Size = new System.Drawing.Size(311, 12);
            this.lbCopyright.TabIndex = 154;
            this.lbCopyright.Text = "Copyright @ 2012-2016 优户软件 All Rights Reserved.";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(115)))), ((int)(((byte)(179)))));
            this.panel2.Location = new System.Drawing.Point(373, 104);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1, 16);
            this.panel2.TabIndex = 153;
            // 
            // lkSuggest
            // 
            this.lkSuggest.Image = ((System.Drawing.Image)(resources.GetObject("lkSuggest.Image")));
            this.lkSuggest.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lkSuggest.LinkArea = new System.Windows.Forms.LinkArea(4, 8);
            this.lkSuggest.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lkSuggest.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(115)))), ((int)(((byte)(179)))));
            this.lkSuggest.Location = new System.Drawing.Point(381, 104);
            this.lkSuggest.Name = "lkSuggest";
            this.lkSuggest.Size = new System.Drawing.Size(82, 18);
            this.lkSuggest.TabIndex = 152;
            this.lkSuggest.TabStop = true;
            this.lkSuggest.Text = "    意见反馈";
            this.lkSuggest.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lkSuggest.UseCompatibleTextRendering = true;
            this.lkSuggest.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(115)))), ((int)(((byte)(179)))));
            // 
            // lkUpdateLogDetail
            // 
            this.lkUpdateLogDetail.Image = ((System.Drawing.Image)(resources.GetObject("lkUpdateLogDetail.Image")));
            this.lkUpdateLogDetail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lkUpdateLogDetail.LinkArea = new System.Windows.Forms.LinkArea(4, 8);
            this.lkUpdateLogDetail.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lkUpdateLogDetail.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(115)))), ((int)(((byte)(179)))));
            this.lkUpdateLogDetail.Location = new System.Drawing.Point(291, 104);
            this.lkUpdateLogDetail.Name = "lkUpdateLogDetail";
            this.lkUpdateLogDetail.Size = new System.Drawing.Size(82, 18);
            this.lkUpdateLogDetail.TabIndex = 151;
            this.lkUpdateLogDetail.TabStop = true;
            this.lkUpdateLogDetail.Text = "    升级详情";
            this.lkUpdateLogDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lkUpdateLogDetail.UseCompatibleTextRendering = true;
            this.lkUpdateLogDetail.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(115)))), ((int)(((byte)(179)))));
            // 
            // lbVersion
            // 
            this.lbVersion.AutoSize = true;
            this.lbVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.lbVersion.Location = new System.Drawing.Point(17, 52);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new System.Drawing.Size(131, 12);
            this.lbVersion.TabIndex = 0;
            this.lbVersion.Text = "Version 3.0.0.3(2016)";
            // 
            // FrmAboutSystem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BackRectangle = new System.Drawing.Rectangle(10, 12, 10, 57);
            this.ClientSize = new System.Drawing.Size(469, 340);
            this.Controls.Add(this.plMain);
            this.Name = "FrmAboutSystem";
            this.Text = "关于系统";
            this.plMain.ResumeLayout(false);
            this.plMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
