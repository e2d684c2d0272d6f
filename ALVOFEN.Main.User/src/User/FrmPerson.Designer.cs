namespace ALVOFEN.Main.User
{
    partial class FrmPerson
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPerson));
            this.lbShopName = new ALVOFEN.WinControl.LabelEx(this.components);
            this.tabMain = new ALVOFEN.WinControl.SkinTabControl();
            this.tpUser = new System.Windows.Forms.TabPage();
            this.lbPersonalExplain = new System.Windows.Forms.Label();
            this.lbAddress = new System.Windows.Forms.Label();
            this.lbMobileNo = new System.Windows.Forms.Label();
            this.lbPhoneNo = new System.Windows.Forms.Label();
            this.lbEmail = new System.Windows.Forms.Label();
            this.lbBirthday = new System.Windows.Forms.Label();
            this.lbIdno = new System.Windows.Forms.Label();
            this.lbRealName = new System.Windows.Forms.Label();
            this.lbNickName = new System.Windows.Forms.Label();
            this.lbLoginName = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.plImage = new ALVOFEN.WinControl.HeadImage();
            this.tabMain.SuspendLayout();
            this.tpUser.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbShopName
            // 
            this.lbShopName.BackColor = System.Drawing.Color.Transparent;
            this.lbShopName.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.lbShopName.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lbShopName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbShopName.Location = new System.Drawing.Point(112, 59);
            this.lbShopName.Margin = new System.Windows.Forms.Padding(0, 12, 3, 0);
            this.lbShopName.Name = "lbShopName";
            this.lbShopName.Size = new System.Drawing.Size(190, 32);
            this.lbShopName.TabIndex = 126;
            this.lbShopName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabMain
            // 
            this.tabMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabMain.BaseColor = System.Drawing.Color.Transparent;
            this.tabMain.BorderColor = System.Drawing.Color.Transparent;
            this.tabMain.BtnArrowDown = ((System.Drawing.Image)(resources.GetObject("tabMain.BtnArrowDown")));
            this.tabMain.BtnArrowHover = ((System.Drawing.Image)(resources.GetObject("tabMain.BtnArrowHover")));
            this.tabMain.BtnArrowNorml = ((System.Drawing.Image)(resources.GetObject("tabMain.BtnArrowNorml")));
            this.tabMain.Controls.Add(this.tpUser);
            this.tabMain.ItemSize = new System.Drawing.Size(70, 36);
            this.tabMain.Location = new System.Drawing.Point(-3, 136);
            this.tabMain.Margin = new System.Windows.Forms.Padding(0);
            this.tabMain.Name = "tabMain";
            this.tabMain.Padding = new System.Drawing.Point(10, 3);
            this.tabMain.PageColor = System.Drawing.Color.White;
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(289, 400);
            this.tabMain.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabMain.TabIndex = 132;
            // 
            // tpUser
            // 
            this.tpUser.BackColor = System.Drawing.Color.White;
            this.tpUser.Controls.Add(this.lbPersonalExplain);
            this.tpUser.Controls.Add(this.lbAddress);
            this.tpUser.Controls.Add(this.lbMobileNo);
            this.tpUser.Controls.Add(this.lbPhoneNo);
            this.tpUser.Controls.Add(this.lbEmail);
            this.tpUser.Controls.Add(this.lbBirthday);
            this.tpUser.Controls.Add(this.lbIdno);
            this.tpUser.Controls.Add(this.lbRealName);
            this.tpUser.Controls.Add(this.lbNickName);
            this.tpUser.Controls.Add(this.lbLoginName);
            this.tpUser.Controls.Add(this.label22);
            this.tpUser.Controls.Add(this.label21);
            this.tpUser.Controls.Add(this.label20);
            this.tpUser.Controls.Add(this.label19);
            this.tpUser.Controls.Add(this.label18);
            this.tpUser.Controls.Add(this.label17);
            this.tpUser.Controls.Add(this.label16);
            this.tpUser.Controls.Add(this.label15);
            this.tpUser.Controls.Add(this.label14);
            this.tpUser.Controls.Add(this.label13);
            this.tpUser.ForeColor = System.Drawing.Color.Black;
            this.tpUser.Location = new System.Drawing.Point(4, 40);
            this.tpUser.Margin = new System.Windows.Forms.Padding(0);
            this.tpUser.Name = "tpUser";
            this.tpUser.Size = new System.Drawing.Size(281, 356);
            this.tpUser.TabIndex = 0;
            this.tpUser.Text = "用户信息";
            // 
            // lbPersonalExplain
            // 
            this.lbPersonalExplain.AutoSize = true;
            this.lbPersonalExplain.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.lbPersonalExplain.Location = new System.Drawing.Point(99, 308);
            this.lbPersonalExplain.Name = "lbPersonalExplain";
            this.lbPersonalExplain.Size = new System.Drawing.Size(0, 12);
            this.lbPersonalExplain.TabIndex = 30;
            // 
            // lbAddress
            // 
            this.lbAddress.AutoSize = true;
            this.lbAddress.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.lbAddress.Location = new System.Drawing.Point(99, 278);
            this.lbAddress.Name = "lbAddress";
            this.lbAddress.Size = new System.Drawing.Size(0, 12);
            this.lbAddress.TabIndex = 29;
            // 
            // lbMobileNo
            // 
            this.lbMobileNo.AutoSize = true;
            this.lbMobileNo.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.lbMobileNo.Location = new System.Drawing.Point(99, 248);
            this.lbMobileNo.Name = "lbMobileNo";
            this.lbMobileNo.Size = new System.Drawing.Size(0, 12);
            this.lbMobileNo.TabIndex = 28;
            // 
            // lbPhoneNo
            // 
            this.lbPhoneNo.AutoSize = true;
            this.lbPhoneNo.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.lbPhoneNo.Location = new System.Drawing.Point(99, 218);
            this.lbPhoneNo.Name = "lbPhoneNo";
            this.lbPhoneNo.Size = new System.Drawing.Size(0, 12);
            this.lbPhoneNo.TabIndex = 27;
            // 
            // lbEmail
            // 
            this.lbEmail.AutoSize = true;
            this.lbEmail.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.lbEmail.Location = new System.Drawing.Point(99, 188);
            this.lbEmail.Name = "lbEmail";
            this.lbEmail.Size = new System.Drawing.Size(0, 12);
            this.lbEmail.TabIndex = 26;
            // 
            // lbBirthday
            // 
            this.lbBirthday.AutoSize = true;
            this.lbBirthday.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.lbBirthday.Location = new System.Drawing.Point(99, 158);
            this.lbBirthday.Name = "lbBirthday";
            this.lbBirthday.Size = new System.Drawing.Size(0, 12);
            this.lbBirthday.TabIndex = 25;
            // 
            // lbIdno
            // 
            this.lbIdno.AutoSize = true;
            this.lbIdno.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.lbIdno.Location = new System.Drawing.Point(99, 128);
            this.lbIdno.Name = "lbIdno";
            this.lbIdno.Size = new System.Drawing.Size(0, 12);
            this.lbIdno.TabIndex = 24;
            // 
            // lbRealName
            // 
            this.lbRealName.AutoSize = true;
            this.lbRealName.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.lbRealName.Location = new System.Drawing.Point(99, 98);
            this.lbRealName.Name = "lbRealName";
            this.lbRealName.Size = new System.Drawing.Size(0, 12);
            this.lbRealName.TabIndex = 23;
            // 
            // lbNickName
            // 
            this.lbNickName.AutoSize = true;
            this.lbNickName.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.lbNickName.Location = new System.Drawing.Point(99, 68);
            this.lbNickName.Name = "lbNickName";
            this.lbNickName.Size = new System.Drawing.Size(0, 12);
            this.lbNickName.TabIndex = 22;
            // 
            // lbLoginName
            // 
            this.lbLoginName.AutoSize = true;
            this.lbLoginName.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.lbLoginName.Location = new System.Drawing.Point(99, 38);
            this.lbLoginName.Name = "lbLoginName";
            this.lbLoginName.Size = new System.Drawing.Size(0, 12);
            this.lbLoginName.TabIndex = 21;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.label22.Location = new System.Drawing.Point(30, 307);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(59, 12);
            this.label22.TabIndex = 20;
            this.label22.Text = "个人说明:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.label21.Location = new System.Drawing.Point(30, 277);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(59, 12);
            this.label21.TabIndex = 19;
            this.label21.Text = "居住地址:";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.label20.Location = new System.Drawing.Point(30, 247);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(59, 12);
            this.label20.TabIndex = 18;
            this.label20.Text = "手    机:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.label19.Location = new System.Drawing.Point(30, 217);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(59, 12);
            this.label19.TabIndex = 17;
            this.label19.Text = "联系电话:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.label18.Location = new System.Drawing.Point(30, 187);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(59, 12);
            this.label18.TabIndex = 16;
            this.label18.Text = "邮    箱:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.label17.Location = new System.Drawing.Point(30, 157);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(59, 12);
            this.label17.TabIndex = 15;
            this.label17.Text = "生    日:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.label16.Location = new System.Drawing.Point(30, 127);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(59, 12);
            this.label16.TabIndex = 14;
            this.label16.Text = "身 份 证:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.label15.Location = new System.Drawing.Point(30, 97);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(59, 12);
            this.label15.TabIndex = 13;
            this.label15.Text = "真实姓名:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.label14.Location = new System.Drawing.Point(30, 67);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(59, 12);
            this.label14.TabIndex = 12;
            this.label14.Text = "昵    称:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.label13.Location = new System.Drawing.Point(30, 37);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(59, 12);
            this.label13.TabIndex = 11;
            this.label13.Text = "登 录 名:";
            // 
            // plImage
            // 
            this.plImage.BackColor = System.Drawing.Color.Transparent;
            this.plImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.plImage.BorderColorHover = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(137)))), ((int)(((byte)(255)))));
            this.plImage.BorderColorNormal = System.Drawing.Color.White;
            this.plImage.Cursor = System.Windows.Forms.Cursors.Default;
            this.plImage.DisplayImage = null;
            this.plImage.DisplayText = "更换图片";
            this.plImage.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.plImage.Location = new System.Drawing.Point(10, 29);
            this.plImage.Margin = new System.Windows.Forms.Padding(0);
            this.plImage.Name = "plImage";
            this.plImage.Size = new System.Drawing.Size(100, 100);
            this.plImage.TabIndex = 133;
            this.plImage.ToolTipText = "该图将显示在相关网站和移动终端上，建议使用门店照片";
            this.plImage.Click += new System.EventHandler(this.plImage_Click);
            // 
            // FrmPerson
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.BackLayout = false;
            this.BackPalace = null;
            this.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.BorderRectangle = new System.Drawing.Rectangle(10, 80, 10, 70);
            this.ClientSize = new System.Drawing.Size(286, 536);
            this.Controls.Add(this.plImage);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.lbShopName);
            this.Name = "FrmPerson";
            this.ShowInTaskbar = true;
            this.Text = "我的信息";
            this.tabMain.ResumeLayout(false);
            this.tpUser.ResumeLayout(false);
            this.tpUser.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ALVOFEN.WinControl.LabelEx lbShopName;
        private ALVOFEN.WinControl.SkinTabControl tabMain;
        private System.Windows.Forms.TabPage tpUser;
        private ALVOFEN.WinControl.HeadImage plImage;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lbLoginName;
        private System.Windows.Forms.Label lbNickName;
        private System.Windows.Forms.Label lbPersonalExplain;
        private System.Windows.Forms.Label lbAddress;
        private System.Windows.Forms.Label lbMobileNo;
        private System.Windows.Forms.Label lbPhoneNo;
        private System.Windows.Forms.Label lbEmail;
        private System.Windows.Forms.Label lbBirthday;
        private System.Windows.Forms.Label lbIdno;
        private System.Windows.Forms.Label lbRealName;
    }
}
