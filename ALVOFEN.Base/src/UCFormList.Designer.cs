namespace ALVOFEN.Base
{
    partial class UCFormList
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
            this.plMain = new System.Windows.Forms.FlowLayoutPanel();
            this.vsbar = new ALVOFEN.WinControl.SkinVScrollBar();
            this.SuspendLayout();
            // 
            // plMain
            // 
            this.plMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.plMain.BackColor = System.Drawing.Color.Transparent;
            this.plMain.Location = new System.Drawing.Point(0, 0);
            this.plMain.Margin = new System.Windows.Forms.Padding(0);
            this.plMain.Name = "plMain";
            this.plMain.Size = new System.Drawing.Size(60, 400);
            this.plMain.TabIndex = 7;
            // 
            // vsbar
            // 
            this.vsbar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.vsbar.BackHover = System.Drawing.Color.DarkGray;
            this.vsbar.BackNormal = System.Drawing.Color.Silver;
            this.vsbar.BackPressed = System.Drawing.Color.DimGray;
            this.vsbar.Base = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.vsbar.Border = System.Drawing.Color.Transparent;
            this.vsbar.Fore = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(129)))));
            this.vsbar.InnerBorder = System.Drawing.Color.Transparent;
            this.vsbar.Location = new System.Drawing.Point(47, 0);
            this.vsbar.Name = "vsbar";
            this.vsbar.Size = new System.Drawing.Size(10, 400);
            this.vsbar.TabIndex = 6;
            this.vsbar.Visible = false;
            // 
            // UCFormList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.vsbar);
            this.Controls.Add(this.plMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCFormList";
            this.Size = new System.Drawing.Size(60, 400);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel plMain;
        private WinControl.SkinVScrollBar vsbar;
    }
}
