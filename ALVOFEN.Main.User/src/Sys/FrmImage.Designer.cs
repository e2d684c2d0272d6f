namespace ALVOFEN.Main.Sys
{
    partial class FrmImage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImage));
            this.plCut = new ALVOFEN.WinControl.MoveControl();
            this.picUser = new ALVOFEN.WinControl.PanelEx(this.components);
            this.label11 = new System.Windows.Forms.Label();
            this.plBack = new System.Windows.Forms.Panel();
            this.btnSelect = new ALVOFEN.Base.UC.SkinButtonEx();
            this.btnUpload2 = new ALVOFEN.Base.UC.SkinButtonEx();
            this.plBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // plCut
            // 
            this.plCut.BackColor = System.Drawing.Color.Transparent;
            this.plCut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.plCut.BorderColor = System.Drawing.Color.FromArgb(42, 182, 250);
            this.plCut.DisplayImage = ((System.Drawing.Image)(resources.GetObject("plCut.DisplayImage")));
            this.plCut.DisplayImage2 = ((System.Drawing.Image)(resources.GetObject("plCut.DisplayImage2")));
            this.plCut.Location = new System.Drawing.Point(68, 85);
            this.plCut.Name = "plCut";
            this.plCut.Size = new System.Drawing.Size(288, 286);
            this.plCut.TabIndex = 0;
            // 
            // picUser
            // 
            this.picUser.BackColor = System.Drawing.Color.WhiteSmoke;
            this.picUser.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picUser.IsSizeEnabled = false;
            this.picUser.LineStyle = ALVOFEN.WinControl.LineBorderStyle.Solid;
            this.picUser.Location = new System.Drawing.Point(522, 410);
            this.picUser.Name = "picUser";
            this.picUser.Size = new System.Drawing.Size(100, 100);
            this.picUser.TabIndex = 40;
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(11, 555);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(323, 24);
            this.label11.TabIndex = 42;
            this.label11.Text = "注意: 1.图片大小不能超过500K\r\n      2.图片分辨率建议为500*500,低于100*100做拉伸处理";
            // 
            // plBack
            // 
            this.plBack.BackColor = System.Drawing.Color.Gray;
            this.plBack.Controls.Add(this.plCut);
            this.plBack.Location = new System.Drawing.Point(13, 45);
            this.plBack.Name = "plBack";
            this.plBack.Size = new System.Drawing.Size(500, 500);
            this.plBack.TabIndex = 43;
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.btnSelect.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.btnSelect.BaseColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnSelect.ControlState = ALVOFEN.WinControl.ControlState.Normal;
            this.btnSelect.Create = false;
            this.btnSelect.DownBack = global::ALVOFEN.Main.User.Properties.Resources.btn_blue_click;
            this.btnSelect.DrawType = ALVOFEN.WinControl.DrawStyle.Img;
            this.btnSelect.ForeColor = System.Drawing.Color.White;
            this.btnSelect.ImageWidth = 18;
            this.btnSelect.Location = new System.Drawing.Point(522, 44);
            this.btnSelect.MouseBack = global::ALVOFEN.Main.User.Properties.Resources.btn_blue_hover;
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.NormlBack = global::ALVOFEN.Main.User.Properties.Resources.btn_blue_normal;
            this.btnSelect.Palace = true;
            this.btnSelect.Radius = 4;
            this.btnSelect.RoundStyle = ALVOFEN.WinControl.RoundStyle.All;
            this.btnSelect.Size = new System.Drawing.Size(100, 30);
            this.btnSelect.TabIndex = 32;
            this.btnSelect.Text = "选择图片";
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnUpload2
            // 
            this.btnUpload2.BackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.btnUpload2.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.btnUpload2.BaseColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnUpload2.ControlState = ALVOFEN.WinControl.ControlState.Normal;
            this.btnUpload2.Create = false;
            this.btnUpload2.DownBack = global::ALVOFEN.Main.User.Properties.Resources.btn_blue_click;
            this.btnUpload2.DrawType = ALVOFEN.WinControl.DrawStyle.Img;
            this.btnUpload2.ForeColor = System.Drawing.Color.White;
            this.btnUpload2.ImageWidth = 18;
            this.btnUpload2.Location = new System.Drawing.Point(522, 516);
            this.btnUpload2.MouseBack = global::ALVOFEN.Main.User.Properties.Resources.btn_blue_hover;
            this.btnUpload2.Name = "btnUpload2";
            this.btnUpload2.NormlBack = global::ALVOFEN.Main.User.Properties.Resources.btn_blue_normal;
            this.btnUpload2.Palace = true;
            this.btnUpload2.Radius = 4;
            this.btnUpload2.RoundStyle = ALVOFEN.WinControl.RoundStyle.All;
            this.btnUpload2.Size = new System.Drawing.Size(100, 30);
            this.btnUpload2.TabIndex = 44;
            this.btnUpload2.Text = "上传";
            this.btnUpload2.UseVisualStyleBackColor = false;
            this.btnUpload2.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // FrmImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(638, 590);
            this.Controls.Add(this.btnUpload2);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.plBack);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.picUser);
            this.Name = "FrmImage";
            this.Text = "图像选择";
            this.plBack.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ALVOFEN.WinControl.MoveControl plCut;
        private ALVOFEN.WinControl.PanelEx picUser;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel plBack;
        private ALVOFEN.Base.UC.SkinButtonEx btnSelect;
        private ALVOFEN.Base.UC.SkinButtonEx btnUpload2;
    }
}
