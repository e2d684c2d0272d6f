namespace ALVOFEN.Base {
    public partial class FrmManage {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components=null;
        
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
         protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(FrmManage));
            this.tabMain=new ALVOFEN.WinControl.SkinTabControl();
            this.cmsSys=new ALVOFEN.WinControl.SkinContextMenuStrip();
            this.tsmTopMast=new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCombine=new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDescribe=new System.Windows.Forms.ToolStripMenuItem();
            this.plMenu=new System.Windows.Forms.Panel();
            this.btnMaxWindow=new ALVOFEN.Base.UC.SkinButtonEx();
            this.cmsSys.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Alignment=System.Windows.Forms.TabAlignment.Left;
            this.tabMain.Anchor=((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)
|System.Windows.Forms.AnchorStyles.Left)
|System.Windows.Forms.AnchorStyles.Right)));
            this.tabMain.BackColor=System.Drawing.Color.White;
            this.tabMain.BaseColor=System.Drawing.Color.Transparent;
            this.tabMain.BorderColor=System.Drawing.Color.White;
            this.tabMain.BtnArrowDown=null;
            this.tabMain.BtnArrowHover=null;
            this.tabMain.BtnArrowNorml=null;
            this.tabMain.ItemSize=new System.Drawing.Size(1, 2);
            this.tabMain.Location=new System.Drawing.Point(-6, 96);
            this.tabMain.Margin=new System.Windows.Forms.Padding(0);
            this.tabMain.Multiline=true;
            this.tabMain.Name="tabMain";
            this.tabMain.Padding=new System.Drawing.Point(0, 0);
            this.tabMain.PageColor=System.Drawing.Color.White;
            this.tabMain.SelectedIndex=0;
            this.tabMain.Size=new System.Drawing.Size(1012, 536);
            this.tabMain.SizeMode=System.Windows.Forms.TabSizeMode.Fixed;
            this.tabMain.TabIndex=0;
            // 
            // cmsSys
            // 
            this.cmsSys.Arrow=System.Drawing.Color.DimGray;
            this.cmsSys.Back=System.Drawing.Color.White;
            this.cmsSys.BackRadius=4;
            this.cmsSys.Base=System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.cmsSys.DropDownImageSeparator=System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.cmsSys.Fore=System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.cmsSys.HoverFore=System.Drawing.Color.White;
            this.cmsSys.ImageScalingSize=new System.Drawing.Size(11, 11);
            this.cmsSys.ItemAnamorphosis=false;
            this.cmsSys.ItemBorder=System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(127)))), ((int)(((byte)(209)))));
            this.cmsSys.ItemBorderShow=false;
            this.cmsSys.ItemHover=System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(127)))), ((int)(((byte)(209)))));
            this.cmsSys.ItemPressed=System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(127)))), ((int)(((byte)(209)))));
            this.cmsSys.ItemRadius=2;
            this.cmsSys.ItemRadiusStyle=ALVOFEN.WinControl.RoundStyle.None;
            this.cmsSys.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmTopMast,
            this.tsmCombine,
            this.tsmDescribe});
            this.cmsSys.ItemSplitter=System.Drawing.Color.Silver;
            this.cmsSys.Name="MenuState";
            this.cmsSys.RadiusStyle=ALVOFEN.WinControl.RoundStyle.None;
            this.cmsSys.Size=new System.Drawing.Size(143, 70);
            this.cmsSys.TitleAnamorphosis=false;
            this.cmsSys.TitleColor=System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.cmsSys.TitleRadius=4;
            this.cmsSys.TitleRadiusStyle=ALVOFEN.WinControl.RoundStyle.None;
            // 
            // tsmTopMast
            // 
            this.tsmTopMast.Name="tsmTopMast";
            this.tsmTopMast.Size=new System.Drawing.Size(142, 22);
            this.tsmTopMast.Tag="";
            this.tsmTopMast.Text="保持窗口最前";
            this.tsmTopMast.Click += new System.EventHandler(this.tsmTopMast_Click);
            // 
            // tsmCombine
            // 
            this.tsmCombine.Name="tsmCombine";
            this.tsmCombine.Size=new System.Drawing.Size(142, 22);
            this.tsmCombine.Text="合并会话窗口";
            this.tsmCombine.Click += new System.EventHandler(this.tsmCombine_Click);
            // 
            // tsmDescribe
            // 
            this.tsmDescribe.Name="tsmDescribe";
            this.tsmDescribe.Size=new System.Drawing.Size(142, 22);
            this.tsmDescribe.Text="系统信息";
            this.tsmDescribe.Click += new System.EventHandler(this.tsmDescribe_Click);
            // 
            // plMenu
            // 
            this.plMenu.BackColor=System.Drawing.Color.Transparent;
            this.plMenu.Location=new System.Drawing.Point(22, 24);
            this.plMenu.Margin=new System.Windows.Forms.Padding(0);
            this.plMenu.Name="plMenu";
            this.plMenu.Size=new System.Drawing.Size(78, 72);
            this.plMenu.TabIndex=1;
            // 
            // btnMaxWindow
            // 
            this.btnMaxWindow.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right)));
            this.btnMaxWindow.BackColor=System.Drawing.Color.Transparent;
            this.btnMaxWindow.BackgroundImageLayout=System.Windows.Forms.ImageLayout.None;
            this.btnMaxWindow.BackRectangle=new System.Drawing.Rectangle(10, 10, 10, 10);
            this.btnMaxWindow.BaseColor=System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btnMaxWindow.ControlState=ALVOFEN.WinControl.ControlState.Normal;
            this.btnMaxWindow.Create=false;
            this.btnMaxWindow.DownBack=((System.Drawing.Image)(resources.GetObject("btnMaxWindow.DownBack")));
            this.btnMaxWindow.DrawType=ALVOFEN.WinControl.DrawStyle.Image;
            this.btnMaxWindow.ForeColor=System.Drawing.Color.White;
            this.btnMaxWindow.ImageWidth=12;
            this.btnMaxWindow.Location=new System.Drawing.Point(949, -1);
            this.btnMaxWindow.MouseBack=((System.Drawing.Image)(resources.GetObject("btnMaxWindow.MouseBack")));
            this.btnMaxWindow.Name="btnMaxWindow";
            this.btnMaxWindow.NormlBack=((System.Drawing.Image)(resources.GetObject("btnMaxWindow.NormlBack")));
            this.btnMaxWindow.Palace=false;
            this.btnMaxWindow.Radius=4;
            this.btnMaxWindow.RoundStyle=ALVOFEN.WinControl.RoundStyle.Top;
            this.btnMaxWindow.Size=new System.Drawing.Size(24, 30);
            this.btnMaxWindow.TabIndex=6;
            this.btnMaxWindow.ToolTipText="放大或缩小";
            this.btnMaxWindow.UseVisualStyleBackColor=false;
            this.btnMaxWindow.Click += new System.EventHandler(this.btnMaxWindow_Click);
            // 
            // FrmManage
            // 
            this.AutoScaleDimensions=new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor=System.Drawing.Color.Gray;
            this.BackPalace=null;
            this.BackRectangle=new System.Drawing.Rectangle(10, 25, 10, 10);
            this.CanResize=true;
            this.ClientSize=new System.Drawing.Size(1000, 633);
            this.Controls.Add(this.btnMaxWindow);
            this.Controls.Add(this.plMenu);
            this.Controls.Add(this.tabMain);
            this.IsMoveParentForm=true;
            this.MaxDownBack=((System.Drawing.Image)(resources.GetObject("$this.MaxDownBack")));
            this.MaximizeBox=true;
            this.MaxMouseBack=((System.Drawing.Image)(resources.GetObject("$this.MaxMouseBack")));
            this.MaxNormlBack=((System.Drawing.Image)(resources.GetObject("$this.MaxNormlBack")));
            this.MiniDownBack=((System.Drawing.Image)(resources.GetObject("$this.MiniDownBack")));
            this.MinimizeBox=true;
            this.MiniMouseBack=((System.Drawing.Image)(resources.GetObject("$this.MiniMouseBack")));
            this.MinimumSize=new System.Drawing.Size(800, 600);
            this.MiniNormlBack=((System.Drawing.Image)(resources.GetObject("$this.MiniNormlBack")));
            this.Name="FrmManage";
            this.RestoreDownBack=((System.Drawing.Image)(resources.GetObject("$this.RestoreDownBack")));
            this.RestoreMouseBack=((System.Drawing.Image)(resources.GetObject("$this.RestoreMouseBack")));
            this.RestoreNormlBack=((System.Drawing.Image)(resources.GetObject("$this.RestoreNormlBack")));
            this.ShowInTaskbar=true;
            this.SysBottomDown=((System.Drawing.Image)(resources.GetObject("$this.SysBottomDown")));
            this.SysBottomMouse=((System.Drawing.Image)(resources.GetObject("$this.SysBottomMouse")));
            this.SysBottomNorml=((System.Drawing.Image)(resources.GetObject("$this.SysBottomNorml")));
            this.SysBottomSize=new System.Drawing.Size(24, 30);
            this.SysBottomVisibale=true;
            this.Text="我的商品";
            this.SysBottomClick += new ALVOFEN.WinControl.BaseForm.FrmBase.SysBottomEventHandler(this.FrmManage_SysBottomClick);
            this.cmsSys.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion
        protected ALVOFEN.WinControl.SkinTabControl tabMain;
        private ALVOFEN.WinControl.SkinContextMenuStrip cmsSys;
        private System.Windows.Forms.ToolStripMenuItem tsmTopMast;
        private System.Windows.Forms.ToolStripMenuItem tsmCombine;
        private System.Windows.Forms.Panel plMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmDescribe;
        private ALVOFEN.Base.UC.SkinButtonEx btnMaxWindow;
    }
}
