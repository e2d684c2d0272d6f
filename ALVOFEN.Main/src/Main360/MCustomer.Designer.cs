namespace ALVOFEN.Main.Main360
{
	partial class MCustomer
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MCustomer));
            this.labelEx1 = new ALVOFEN.WinControl.LabelEx(this.components);
            this.btnChangeMode = new ALVOFEN.Base.UC.SkinButtonEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelEx2 = new ALVOFEN.WinControl.LabelEx(this.components);
            this.labelEx3 = new ALVOFEN.WinControl.LabelEx(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelEx4 = new ALVOFEN.WinControl.LabelEx(this.components);
            this.labelEx5 = new ALVOFEN.WinControl.LabelEx(this.components);
            this.labelEx6 = new ALVOFEN.WinControl.LabelEx(this.components);
            this.SuspendLayout();
            // 
            // labelEx1
            // 
            this.labelEx1.AutoSize = true;
            this.labelEx1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.labelEx1.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.labelEx1.Location = new System.Drawing.Point(8, 11);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(45, 12);
            this.labelEx1.TabIndex = 0;
            this.labelEx1.Text = "客服QQ";
            // 
            // btnChangeMode
            // 
            this.btnChangeMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChangeMode.BackColor = System.Drawing.Color.Transparent;
            this.btnChangeMode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnChangeMode.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.btnChangeMode.BaseColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnChangeMode.ControlState = ALVOFEN.WinControl.ControlState.Normal;
            this.btnChangeMode.Create = false;
            this.btnChangeMode.DownBack = ((System.Drawing.Image)(resources.GetObject("btnChangeMode.DownBack")));
            this.btnChangeMode.DrawType = ALVOFEN.WinControl.DrawStyle.Img;
            this.btnChangeMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnChangeMode.ForeColor = System.Drawing.Color.White;
            this.btnChangeMode.ImageWidth = 12;
            this.btnChangeMode.Location = new System.Drawing.Point(9, 34);
            this.btnChangeMode.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnChangeMode.MouseBack")));
            this.btnChangeMode.Name = "btnChangeMode";
            this.btnChangeMode.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnChangeMode.NormlBack")));
            this.btnChangeMode.Palace = false;
            this.btnChangeMode.Radius = 4;
            this.btnChangeMode.RoundStyle = ALVOFEN.WinControl.RoundStyle.All;
            this.btnChangeMode.Size = new System.Drawing.Size(132, 22);
            this.btnChangeMode.TabIndex = 4;
            this.btnChangeMode.ToolTipText = "";
            this.btnChangeMode.UseVisualStyleBackColor = false;
            this.btnChangeMode.Click += new System.EventHandler(this.btnChangeMode_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.panel1.Location = new System.Drawing.Point(-1, 67);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 1);
            this.panel1.TabIndex = 5;
            // 
            // labelEx2
            // 
            this.labelEx2.AutoSize = true;
            this.labelEx2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.labelEx2.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.labelEx2.Location = new System.Drawing.Point(8, 81);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(57, 12);
            this.labelEx2.TabIndex = 6;
            this.labelEx2.Text = "客服电话";
            // 
            // labelEx3
            // 
            this.labelEx3.Font = new System.Drawing.Font("宋体", 9F);
            this.labelEx3.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.labelEx3.Image = ((System.Drawing.Image)(resources.GetObject("labelEx3.Image")));
            this.labelEx3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx3.Location = new System.Drawing.Point(10, 108);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Size = new System.Drawing.Size(118, 20);
            this.labelEx3.TabIndex = 7;
            this.labelEx3.Text = " 4000-000-000";
            this.labelEx3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.panel2.Location = new System.Drawing.Point(-25, 143);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(200, 1);
            this.panel2.TabIndex = 8;
            // 
            // labelEx4
            // 
            this.labelEx4.AutoSize = true;
            this.labelEx4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.labelEx4.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.labelEx4.Location = new System.Drawing.Point(8, 159);
            this.labelEx4.Name = "labelEx4";
            this.labelEx4.Size = new System.Drawing.Size(57, 12);
            this.labelEx4.TabIndex = 9;
            this.labelEx4.Text = "服务时间";
            // 
            // labelEx5
            // 
            this.labelEx5.AutoSize = true;
            this.labelEx5.Font = new System.Drawing.Font("宋体", 9F);
            this.labelEx5.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.labelEx5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx5.Location = new System.Drawing.Point(71, 197);
            this.labelEx5.Name = "labelEx5";
            this.labelEx5.Size = new System.Drawing.Size(71, 12);
            this.labelEx5.TabIndex = 10;
            this.labelEx5.Text = "14:00-16:00";
            // 
            // labelEx6
            // 
            this.labelEx6.AutoSize = true;
            this.labelEx6.Font = new System.Drawing.Font("宋体", 9F);
            this.labelEx6.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.labelEx6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx6.Location = new System.Drawing.Point(6, 177);
            this.labelEx6.Name = "labelEx6";
            this.labelEx6.Size = new System.Drawing.Size(137, 12);
            this.labelEx6.TabIndex = 11;
            this.labelEx6.Text = "周一至周五: 9:00-12:30";
            // 
            // MCustomer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.labelEx6);
            this.Controls.Add(this.labelEx5);
            this.Controls.Add(this.labelEx4);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.labelEx3);
            this.Controls.Add(this.labelEx2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnChangeMode);
            this.Controls.Add(this.labelEx1);
            this.Name = "MCustomer";
            this.Size = new System.Drawing.Size(150, 226);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ALVOFEN.WinControl.LabelEx labelEx1;
        private ALVOFEN.Base.UC.SkinButtonEx btnChangeMode;
        private System.Windows.Forms.Panel panel1;
        private ALVOFEN.WinControl.LabelEx labelEx2;
        private ALVOFEN.WinControl.LabelEx labelEx3;
        private System.Windows.Forms.Panel panel2;
        private ALVOFEN.WinControl.LabelEx labelEx4;
        private ALVOFEN.WinControl.LabelEx labelEx5;
        private ALVOFEN.WinControl.LabelEx labelEx6;
	}
}
