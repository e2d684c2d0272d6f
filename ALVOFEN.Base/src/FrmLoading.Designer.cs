namespace ALVOFEN.Base
{
    partial class FrmLoading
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLoading));
            this.lbTips = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.picBack = new ALVOFEN.WinControl.GifPictureBox(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).BeginInit();
            this.SuspendLayout();
            // 
            // lbTips
            // 
            this.lbTips.AutoSize = true;
            this.lbTips.BackColor = System.Drawing.Color.Transparent;
            this.lbTips.Location = new System.Drawing.Point(18, 173);
            this.lbTips.Name = "lbTips";
            this.lbTips.Size = new System.Drawing.Size(29, 12);
            this.lbTips.TabIndex = 5;
            this.lbTips.Text = "进度";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            // 
            // picBack
            // 
            this.picBack.BackColor = System.Drawing.Color.Transparent;
            this.picBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picBack.BackgroundImage")));
            this.picBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picBack.CutNumber = 6;
            this.picBack.GifImage = global::ALVOFEN.Base.Properties.Resources.UpdateLoading;
            this.picBack.IsRunning = true;
            this.picBack.Location = new System.Drawing.Point(19, 55);
            this.picBack.Name = "picBack";
            this.picBack.Size = new System.Drawing.Size(391, 96);
            this.picBack.TabIndex = 103;
            this.picBack.TabStop = false;
            // 
            // FrmLoading
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackRectangle = new System.Drawing.Rectangle(10, 80, 10, 10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(424, 200);
            this.Controls.Add(this.picBack);
            this.Controls.Add(this.lbTips);
            this.IsShowTitle = true;
            this.Name = "FrmProgress";
            this.Text = "";
            this.Controls.SetChildIndex(this.lbTips, 0);
            this.Controls.SetChildIndex(this.picBack, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbTips;
        private System.Windows.Forms.Timer timer1;
        private ALVOFEN.WinControl.GifPictureBox picBack;
    }
}
