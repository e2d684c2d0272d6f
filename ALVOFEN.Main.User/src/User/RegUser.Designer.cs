namespace ALVOFEN.Main.User
{
    partial class RegUser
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegUser));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnNext = new ALVOFEN.WinControl.ButtonEx();
            this.picWeiXin = new System.Windows.Forms.PictureBox();
            this.Code = new ALVOFEN.Base.UC.SkinWaterTextEx();
            this.Email = new ALVOFEN.Base.UC.SkinWaterTextEx();
            this.Pwd2 = new ALVOFEN.Base.UC.SkinWaterTextEx();
            this.Pwd = new ALVOFEN.Base.UC.SkinWaterTextEx();
            this.LoginName = new ALVOFEN.Base.UC.SkinWaterTextEx();
            this.toolShow = new ALVOFEN.WinControl.ToolTipEx(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picWeiXin)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 10F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(55)))), ((int)(((byte)(55)))));
            this.label1.Location = new System.Drawing.Point(122, 87);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 14);
            this.label1.TabIndex = 10;
            this.label1.Text = "登录名称:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 10F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(55)))), ((int)(((byte)(55)))));
            this.label2.Location = new System.Drawing.Point(122, 141);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 14);
            this.label2.TabIndex = 12;
            this.label2.Text = "密    码:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("宋体", 10F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(55)))), ((int)(((byte)(55)))));
            this.label3.Location = new System.Drawing.Point(122, 193);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 14);
            this.label3.TabIndex = 14;
            this.label3.Text = "确认密码:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("宋体", 10F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(55)))), ((int)(((byte)(55)))));
            this.label4.Location = new System.Drawing.Point(122, 247);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 14);
            this.label4.TabIndex = 16;
            this.label4.Text = "邮    箱:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("宋体", 10F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(55)))), ((int)(((byte)(55)))));
            this.label5.Location = new System.Drawing.Point(122, 302);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 14);
            this.label5.TabIndex = 18;
            this.label5.Text = "验 证 码:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.DimGray;
            this.label6.Location = new System.Drawing.Point(309, 297);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(149, 24);
            this.label6.TabIndex = 21;
            this.label6.Text = "扫描右侧二维码，\r\n关注回复\"验证码\"即可获取\r\n";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.DimGray;
            this.label7.Location = new System.Drawing.Point(521, 287);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 12);
            this.label7.TabIndex = 22;
            this.label7.Text = "微信公众号: ";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.DimGray;
            this.label8.Location = new System.Drawing.Point(594, 287);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 23;
            this.label8.Text = "示例公众号";
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.btnNext.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btnNext.ControlState = ALVOFEN.WinControl.ControlState.Normal;
            this.btnNext.Create = false;
            this.btnNext.DownBack = ((System.Drawing.Image)(resources.GetObject("btnNext.DownBack")));
            this.btnNext.DrawType = ALVOFEN.WinControl.DrawStyle.Img;
            this.btnNext.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnNext.ImageWidth = 18;
            this.btnNext.Location = new System.Drawing.Point(195, 349);
            this.btnNext.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnNext.MouseBack")));
            this.btnNext.Name = "btnNext";
            this.btnNext.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnNext.NormlBack")));
            this.btnNext.Palace = true;
            this.btnNext.Radius = 4;
            this.btnNext.RoundStyle = ALVOFEN.WinControl.RoundStyle.All;
            this.btnNext.Size = new System.Drawing.Size(139, 44);
            this.btnNext.TabIndex = 24;
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // picWeiXin
            // 
            this.picWeiXin.Image = ((System.Drawing.Image)(resources.GetObject("picWeiXin.Image")));
            this.picWeiXin.Location = new System.Drawing.Point(500, 73);
            this.picWeiXin.Name = "picWeiXin";
            this.picWeiXin.Size = new System.Drawing.Size(200, 200);
            this.picWeiXin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picWeiXin.TabIndex = 20;
            this.picWeiXin.TabStop = false;
            // 
            // Code
            // 
            this.Code.AllowCharacter = true;
            this.Code.AllowChina = true;
            this.Code.AllowMoreByte = true;
            this.Code.AllowNumber = true;
            this.Code.AllowSpecial = true;
            this.Code.AllowSpecialString = "";
            this.Code.BackColor = System.Drawing.Color.Transparent;
            this.Code.Font = new System.Drawing.Font("宋体", 10F);
            this.Code.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Code.Icon = null;
            this.Code.IconIsButton = false;
            this.Code.IconSize = new System.Drawing.Size(0, 0);
            this.Code.IsPasswordChat = '\0';
            this.Code.IsSystemPasswordChar = false;
            this.Code.Lines = new string[0];
            this.Code.Location = new System.Drawing.Point(192, 290);
            this.Code.Margin = new System.Windows.Forms.Padding(0);
            this.Code.MaxLen = 6;
            this.Code.MaxLength = 32767;
            this.Code.MouseBack = ((System.Drawing.Bitmap)(resources.GetObject("Code.MouseBack")));
            this.Code.Multiline = false;
            this.Code.Name = "Code";
            this.Code.NormlBack = ((System.Drawing.Bitmap)(resources.GetObject("Code.NormlBack")));
            this.Code.Padding = new System.Windows.Forms.Padding(8, 12, 10, 5);
            this.Code.ReadOnly = false;
            this.Code.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.Code.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.Code.Size = new System.Drawing.Size(114, 40);
            this.Code.TabIndex = 19;
            this.Code.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Code.ValueType = ALVOFEN.WinControl.TextBoxEx.TextType.Number;
            this.Code.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.Code.WaterText = "";
            this.Code.WordWrap = true;
            // 
            // Email
            // 
            this.Email.AllowCharacter = true;
            this.Email.AllowChina = true;
            this.Email.AllowMoreByte = true;
            this.Email.AllowNumber = true;
            this.Email.AllowSpecial = true;
            this.Email.AllowSpecialString = "";
            this.Email.BackColor = System.Drawing.Color.Transparent;
            this.Email.Font = new System.Drawing.Font("宋体", 10F);
            this.Email.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Email.Icon = null;
            this.Email.IconIsButton = false;
            this.Email.IconSize = new System.Drawing.Size(20, 20);
            this.Email.IsPasswordChat = '\0';
            this.Email.IsSystemPasswordChar = false;
            this.Email.Lines = new string[0];
            this.Email.Location = new System.Drawing.Point(192, 235);
            this.Email.Margin = new System.Windows.Forms.Padding(0);
            this.Email.MaxLen = 50;
            this.Email.MaxLength = 32767;
            this.Email.MouseBack = ((System.Drawing.Bitmap)(resources.GetObject("Email.MouseBack")));
            this.Email.Multiline = false;
            this.Email.Name = "Email";
            this.Email.NormlBack = ((System.Drawing.Bitmap)(resources.GetObject("Email.NormlBack")));
            this.Email.Padding = new System.Windows.Forms.Padding(8, 12, 30, 5);
            this.Email.ReadOnly = false;
            this.Email.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.Email.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.Email.Size = new System.Drawing.Size(270, 40);
            this.Email.TabIndex = 17;
            this.Email.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Email.ValueType = ALVOFEN.WinControl.TextBoxEx.TextType.General;
            this.Email.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.Email.WaterText = "邮箱长度在6-50个字符";
            this.Email.WordWrap = true;
            // 
            // Pwd2
            // 
            this.Pwd2.AllowCharacter = true;
            this.Pwd2.AllowChina = true;
            this.Pwd2.AllowMoreByte = true;
            this.Pwd2.AllowNumber = true;
            this.Pwd2.AllowSpecial = true;
            this.Pwd2.AllowSpecialString = "";
            this.Pwd2.BackColor = System.Drawing.Color.Transparent;
            this.Pwd2.Font = new System.Drawing.Font("宋体", 10F);
            this.Pwd2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Pwd2.Icon = null;
            this.Pwd2.IconIsButton = false;
            this.Pwd2.IconSize = new System.Drawing.Size(20, 20);
            this.Pwd2.IsPasswordChat = '●';
            this.Pwd2.IsSystemPasswordChar = true;
            this.Pwd2.Lines = new string[0];
            this.Pwd2.Location = new System.Drawing.Point(192, 181);
            this.Pwd2.Margin = new System.Windows.Forms.Padding(0);
            this.Pwd2.MaxLen = 30;
            this.Pwd2.MaxLength = 32767;
            this.Pwd2.MouseBack = ((System.Drawing.Bitmap)(resources.GetObject("Pwd2.MouseBack")));
            this.Pwd2.Multiline = false;
            this.Pwd2.Name = "Pwd2";
            this.Pwd2.NormlBack = ((System.Drawing.Bitmap)(resources.GetObject("Pwd2.NormlBack")));
            this.Pwd2.Padding = new System.Windows.Forms.Padding(8, 12, 30, 5);
            this.Pwd2.ReadOnly = false;
            this.Pwd2.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.Pwd2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.Pwd2.Size = new System.Drawing.Size(270, 40);
            this.Pwd2.TabIndex = 15;
            this.Pwd2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Pwd2.ValueType = ALVOFEN.WinControl.TextBoxEx.TextType.General;
            this.Pwd2.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.Pwd2.WaterText = "密码长度在6-30个字符";
            this.Pwd2.WordWrap = true;
            // 
            // Pwd
            // 
            this.Pwd.AllowCharacter = true;
            this.Pwd.AllowChina = true;
            this.Pwd.AllowMoreByte = true;
            this.Pwd.AllowNumber = true;
            this.Pwd.AllowSpecial = true;
            this.Pwd.AllowSpecialString = "";
            this.Pwd.BackColor = System.Drawing.Color.Transparent;
            this.Pwd.Font = new System.Drawing.Font("宋体", 10F);
            this.Pwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Pwd.Icon = null;
            this.Pwd.IconIsButton = false;
            this.Pwd.IconSize = new System.Drawing.Size(20, 20);
            this.Pwd.IsPasswordChat = '●';
            this.Pwd.IsSystemPasswordChar = true;
            this.Pwd.Lines = new string[0];
            this.Pwd.Location = new System.Drawing.Point(192, 128);
            this.Pwd.Margin = new System.Windows.Forms.Padding(0);
            this.Pwd.MaxLen = 30;
            this.Pwd.MaxLength = 32767;
            this.Pwd.MouseBack = ((System.Drawing.Bitmap)(resources.GetObject("Pwd.MouseBack")));
            this.Pwd.Multiline = false;
            this.Pwd.Name = "Pwd";
            this.Pwd.NormlBack = ((System.Drawing.Bitmap)(resources.GetObject("Pwd.NormlBack")));
            this.Pwd.Padding = new System.Windows.Forms.Padding(8, 12, 30, 5);
            this.Pwd.ReadOnly = false;
            this.Pwd.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.Pwd.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.Pwd.Size = new System.Drawing.Size(270, 40);
            this.Pwd.TabIndex = 13;
            this.Pwd.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Pwd.ValueType = ALVOFEN.WinControl.TextBoxEx.TextType.General;
            this.Pwd.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.Pwd.WaterText = "密码长度在6-30个字符";
            this.Pwd.WordWrap = true;
            // 
            // LoginName
            // 
            this.LoginName.AllowCharacter = true;
            this.LoginName.AllowChina = true;
            this.LoginName.AllowMoreByte = true;
            this.LoginName.AllowNumber = true;
            this.LoginName.AllowSpecial = true;
            this.LoginName.AllowSpecialString = "";
            this.LoginName.BackColor = System.Drawing.Color.Transparent;
            this.LoginName.Font = new System.Drawing.Font("宋体", 10F);
            this.LoginName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.LoginName.Icon = null;
            this.LoginName.IconIsButton = false;
            this.LoginName.IconSize = new System.Drawing.Size(20, 20);
            this.LoginName.IsPasswordChat = '\0';
            this.LoginName.IsSystemPasswordChar = false;
            this.LoginName.Lines = new string[0];
            this.LoginName.Location = new System.Drawing.Point(192, 74);
            this.LoginName.Margin = new System.Windows.Forms.Padding(0);
            this.LoginName.MaxLen = 20;
            this.LoginName.MaxLength = 32767;
            this.LoginName.MouseBack = ((System.Drawing.Bitmap)(resources.GetObject("LoginName.MouseBack")));
            this.LoginName.Multiline = false;
            this.LoginName.Name = "LoginName";
            this.LoginName.NormlBack = ((System.Drawing.Bitmap)(resources.GetObject("LoginName.NormlBack")));
            this.LoginName.Padding = new System.Windows.Forms.Padding(8, 12, 30, 5);
            this.LoginName.ReadOnly = false;
            this.LoginName.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.LoginName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.LoginName.Size = new System.Drawing.Size(270, 40);
            this.LoginName.TabIndex = 11;
            this.LoginName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.LoginName.ValueType = ALVOFEN.WinControl.TextBoxEx.TextType.Number;
            this.LoginName.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.LoginName.WaterText = "请输入手机号码(6-20个字符)";
            this.LoginName.WordWrap = true;
            // 
            // toolShow
            // 
            this.toolShow.AutoPopDelay = 5000;
            this.toolShow.InitialDelay = 500;
            this.toolShow.OwnerDraw = true;
            this.toolShow.ReshowDelay = 800;
            // 
            // RegUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.picWeiXin);
            this.Controls.Add(this.Code);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.Email);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.Pwd2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.Pwd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.LoginName);
            this.Controls.Add(this.label1);
            this.Name = "RegUser";
            this.Size = new System.Drawing.Size(796, 470);
            ((System.ComponentModel.ISupportInitialize)(this.picWeiXin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private ALVOFEN.Base.UC.SkinWaterTextEx LoginName;
        private ALVOFEN.Base.UC.SkinWaterTextEx Pwd;
        private System.Windows.Forms.Label label2;
        private ALVOFEN.Base.UC.SkinWaterTextEx Pwd2;
        private System.Windows.Forms.Label label3;
        private ALVOFEN.Base.UC.SkinWaterTextEx Email;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private ALVOFEN.Base.UC.SkinWaterTextEx Code;
        private System.Windows.Forms.PictureBox picWeiXin;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private ALVOFEN.WinControl.ButtonEx btnNext;
        private WinControl.ToolTipEx toolShow;



    }
}
