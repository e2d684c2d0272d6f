namespace ALVOFEN.Main
{
    partial class FrmSelectImage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectImage));
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.pic03 = new ALVOFEN.WinControl.PictureBoxEx();
            this.pic02 = new ALVOFEN.WinControl.PictureBoxEx();
            this.pic01 = new ALVOFEN.WinControl.PictureBoxEx();
            this.picYellow = new ALVOFEN.WinControl.PictureBoxEx();
            this.picRed = new ALVOFEN.WinControl.PictureBoxEx();
            this.picOrange = new ALVOFEN.WinControl.PictureBoxEx();
            this.picLightgreen = new ALVOFEN.WinControl.PictureBoxEx();
            this.picGreen = new ALVOFEN.WinControl.PictureBoxEx();
            this.picBlue = new ALVOFEN.WinControl.PictureBoxEx();
            this.pic04 = new ALVOFEN.WinControl.PictureBoxEx();
            this.pic05 = new ALVOFEN.WinControl.PictureBoxEx();
            this.pic06 = new ALVOFEN.WinControl.PictureBoxEx();
            this.pic07 = new ALVOFEN.WinControl.PictureBoxEx();
            this.pic09 = new ALVOFEN.WinControl.PictureBoxEx();
            this.pic08 = new ALVOFEN.WinControl.PictureBoxEx();
            this.btnSeletImage = new ALVOFEN.WinControl.ButtonEx();
            this.picImage = new ALVOFEN.WinControl.PictureBoxEx();
            this.btnOK = new ALVOFEN.WinControl.ButtonEx();
            this.btnClose = new ALVOFEN.WinControl.ButtonEx();
            this.label11 = new System.Windows.Forms.Label();
            this.tblMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picYellow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOrange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLightgreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic05)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic06)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic07)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic09)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic08)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.Transparent;
            this.tblMain.ColumnCount = 6;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tblMain.Controls.Add(this.pic03, 4, 0);
            this.tblMain.Controls.Add(this.pic02, 2, 0);
            this.tblMain.Controls.Add(this.pic01, 0, 0);
            this.tblMain.Controls.Add(this.picYellow, 0, 3);
            this.tblMain.Controls.Add(this.picRed, 1, 3);
            this.tblMain.Controls.Add(this.picOrange, 2, 3);
            this.tblMain.Controls.Add(this.picLightgreen, 3, 3);
            this.tblMain.Controls.Add(this.picGreen, 4, 3);
            this.tblMain.Controls.Add(this.picBlue, 5, 3);
            this.tblMain.Controls.Add(this.pic04, 0, 1);
            this.tblMain.Controls.Add(this.pic05, 2, 1);
            this.tblMain.Controls.Add(this.pic06, 4, 1);
            this.tblMain.Controls.Add(this.pic07, 0, 2);
            this.tblMain.Controls.Add(this.pic09, 4, 2);
            this.tblMain.Controls.Add(this.pic08, 2, 2);
            this.tblMain.Location = new System.Drawing.Point(265, 46);
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 4;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25.00062F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25.00062F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 24.99813F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25.00062F));
            this.tblMain.Size = new System.Drawing.Size(338, 331);
            this.tblMain.TabIndex = 1;
            // 
            // pic03
            // 
            this.pic03.BackColor = System.Drawing.Color.White;
            this.pic03.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tblMain.SetColumnSpan(this.pic03, 2);
            this.pic03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic03.DyImage = null;
            this.pic03.DyType = ALVOFEN.WinControl.PictureBoxEx.DynamicType.UnDynamic;
            this.pic03.IsLoading = false;
            this.pic03.IsSeleted = false;
            this.pic03.Location = new System.Drawing.Point(225, 1);
            this.pic03.Margin = new System.Windows.Forms.Padding(1);
            this.pic03.Name = "pic03";
            this.pic03.Size = new System.Drawing.Size(112, 80);
            this.pic03.TabIndex = 4;
            this.pic03.TabStop = false;
            this.pic03.Tag = "bg_03.jpg";
            // 
            // pic02
            // 
            this.pic02.BackColor = System.Drawing.Color.White;
            this.pic02.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tblMain.SetColumnSpan(this.pic02, 2);
            this.pic02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic02.DyImage = null;
            this.pic02.DyType = ALVOFEN.WinControl.PictureBoxEx.DynamicType.UnDynamic;
            this.pic02.IsLoading = false;
            this.pic02.IsSeleted = false;
            this.pic02.Location = new System.Drawing.Point(113, 1);
            this.pic02.Margin = new System.Windows.Forms.Padding(1);
            this.pic02.Name = "pic02";
            this.pic02.Size = new System.Drawing.Size(110, 80);
            this.pic02.TabIndex = 2;
            this.pic02.TabStop = false;
            this.pic02.Tag = "bg_02.jpg";
            // 
            // pic01
            // 
            this.pic01.BackColor = System.Drawing.Color.White;
            this.pic01.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tblMain.SetColumnSpan(this.pic01, 2);
            this.pic01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic01.DyImage = null;
            this.pic01.DyType = ALVOFEN.WinControl.PictureBoxEx.DynamicType.UnDynamic;
            this.pic01.IsLoading = false;
            this.pic01.IsSeleted = false;
            this.pic01.Location = new System.Drawing.Point(1, 1);
            this.pic01.Margin = new System.Windows.Forms.Padding(1);
            this.pic01.Name = "pic01";
            this.pic01.Size = new System.Drawing.Size(110, 80);
            this.pic01.TabIndex = 0;
            this.pic01.TabStop = false;
            this.pic01.Tag = "bg_01.jpg";
            // 
            // picYellow
            // 
            this.picYellow.BackColor = System.Drawing.Color.White;
            this.picYellow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picYellow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picYellow.DyImage = null;
            this.picYellow.DyType = ALVOFEN.WinControl.PictureBoxEx.DynamicType.UnDynamic;
            this.picYellow.IsLoading = false;
            this.picYellow.IsSeleted = false;
            this.picYellow.Location = new System.Drawing.Point(1, 247);
            this.picYellow.Margin = new System.Windows.Forms.Padding(1);
            this.picYellow.Name = "picYellow";
            this.picYellow.Size = new System.Drawing.Size(54, 83);
            this.picYellow.TabIndex = 6;
            this.picYellow.TabStop = false;
            this.picYellow.Tag = "bg_yellow.png";
            // 
            // picRed
            // 
            this.picRed.BackColor = System.Drawing.Color.White;
            this.picRed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picRed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picRed.DyImage = null;
            this.picRed.DyType = ALVOFEN.WinControl.PictureBoxEx.DynamicType.UnDynamic;
            this.picRed.IsLoading = false;
            this.picRed.IsSeleted = false;
            this.picRed.Location = new System.Drawing.Point(57, 247);
            this.picRed.Margin = new System.Windows.Forms.Padding(1);
            this.picRed.Name = "picRed";
            this.picRed.Size = new System.Drawing.Size(54, 83);
            this.picRed.TabIndex = 7;
            this.picRed.TabStop = false;
            this.picRed.Tag = "bg_Red.png";
            // 
            // picOrange
            // 
            this.picOrange.BackColor = System.Drawing.Color.White;
            this.picOrange.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picOrange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picOrange.DyImage = null;
            this.picOrange.DyType = ALVOFEN.WinControl.PictureBoxEx.DynamicType.UnDynamic;
            this.picOrange.IsLoading = false;
            this.picOrange.IsSeleted = false;
            this.picOrange.Location = new System.Drawing.Point(113, 247);
            this.picOrange.Margin = new System.Windows.Forms.Padding(1);
            this.picOrange.Name = "picOrange";
            this.picOrange.Size = new System.Drawing.Size(54, 83);
            this.picOrange.TabIndex = 8;
            this.picOrange.TabStop = false;
            this.picOrange.Tag = "bg_Orange.png";
            // 
            // picLightgreen
            // 
            this.picLightgreen.BackColor = System.Drawing.Color.White;
            this.picLightgreen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picLightgreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picLightgreen.DyImage = null;
            this.picLightgreen.DyType = ALVOFEN.WinControl.PictureBoxEx.DynamicType.UnDynamic;
            this.picLightgreen.IsLoading = false;
            this.picLightgreen.IsSeleted = false;
            this.picLightgreen.Location = new System.Drawing.Point(169, 247);
            this.picLightgreen.Margin = new System.Windows.Forms.Padding(1);
            this.picLightgreen.Name = "picLightgreen";
            this.picLightgreen.Size = new System.Drawing.Size(54, 83);
            this.picLightgreen.TabIndex = 9;
            this.picLightgreen.TabStop = false;
            this.picLightgreen.Tag = "bg_Lightgreen.png";
            // 
            // picGreen
            // 
            this.picGreen.BackColor = System.Drawing.Color.White;
            this.picGreen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picGreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picGreen.DyImage = null;
            this.picGreen.DyType = ALVOFEN.WinControl.PictureBoxEx.DynamicType.UnDynamic;
            this.picGreen.IsLoading = false;
            this.picGreen.IsSeleted = false;
            this.picGreen.Location = new System.Drawing.Point(225, 247);
            this.picGreen.Margin = new System.Windows.Forms.Padding(1);
            this.picGreen.Name = "picGreen";
            this.picGreen.Size = new System.Drawing.Size(54, 83);
            this.picGreen.TabIndex = 10;
            this.picGreen.TabStop = false;
            this.picGreen.Tag = "bg_Green.png";
            // 
            // picBlue
            // 
            this.picBlue.BackColor = System.Drawing.Color.White;
            this.picBlue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picBlue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBlue.DyImage = null;
            this.picBlue.DyType = ALVOFEN.WinControl.PictureBoxEx.DynamicType.UnDynamic;
            this.picBlue.IsLoading = false;
            this.picBlue.IsSeleted = false;
            this.picBlue.Location = new System.Drawing.Point(281, 247);
            this.picBlue.Margin = new System.Windows.Forms.Padding(1);
            this.picBlue.Name = "picBlue";
            this.picBlue.Size = new System.Drawing.Size(56, 83);
            this.picBlue.TabIndex = 11;
            this.picBlue.TabStop = false;
            this.picBlue.Tag = "bg_Blue.png";
            // 
            // pic04
            // 
            this.pic04.BackColor = System.Drawing.Color.White;
            this.pic04.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tblMain.SetColumnSpan(this.pic04, 2);
            this.pic04.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic04.DyImage = null;
            this.pic04.DyType = ALVOFEN.WinControl.PictureBoxEx.DynamicType.UnDynamic;
            this.pic04.IsLoading = false;
            this.pic04.IsSeleted = false;
            this.pic04.Location = new System.Drawing.Point(1, 83);
            this.pic04.Margin = new System.Windows.Forms.Padding(1);
            this.pic04.Name = "pic04";
            this.pic04.Size = new System.Drawing.Size(110, 80);
            this.pic04.TabIndex = 1;
            this.pic04.TabStop = false;
            this.pic04.Tag = "bg_04.jpg";
            // 
            // pic05
            // 
            this.pic05.BackColor = System.Drawing.Color.White;
            this.pic05.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tblMain.SetColumnSpan(this.pic05, 2);
            this.pic05.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic05.DyImage = null;
            this.pic05.DyType = ALVOFEN.WinControl.PictureBoxEx.DynamicType.UnDynamic;
            this.pic05.IsLoading = false;
            this.pic05.IsSeleted = false;
            this.pic05.Location = new System.Drawing.Point(113, 83);
            this.pic05.Margin = new System.Windows.Forms.Padding(1);
            this.pic05.Name = "pic05";
            this.pic05.Size = new System.Drawing.Size(110, 80);
            this.pic05.TabIndex = 3;
            this.pic05.TabStop = false;
            this.pic05.Tag = "bg_05.jpg";
            // 
            // pic06
            // 
            this.pic06.BackColor = System.Drawing.Color.White;
            this.pic06.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tblMain.SetColumnSpan(this.pic06, 2);
            this.pic06.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic06.DyImage = null;
            this.pic06.DyType = ALVOFEN.WinControl.PictureBoxEx.DynamicType.UnDynamic;
            this.pic06.IsLoading = false;
            this.pic06.IsSeleted = false;
            this.pic06.Location = new System.Drawing.Point(225, 83);
            this.pic06.Margin = new System.Windows.Forms.Padding(1);
            this.pic06.Name = "pic06";
            this.pic06.Size = new System.Drawing.Size(112, 80);
            this.pic06.TabIndex = 5;
            this.pic06.TabStop = false;
            this.pic06.Tag = "bg_06.jpg";
            // 
            // pic07
            // 
            this.pic07.BackColor = System.Drawing.Color.White;
            this.pic07.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tblMain.SetColumnSpan(this.pic07, 2);
            this.pic07.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic07.DyImage = null;
            this.pic07.DyType = ALVOFEN.WinControl.PictureBoxEx.DynamicType.UnDynamic;
            this.pic07.IsLoading = false;
            this.pic07.IsSeleted = false;
            this.pic07.Location = new System.Drawing.Point(1, 165);
            this.pic07.Margin = new System.Windows.Forms.Padding(1);
            this.pic07.Name = "pic07";
            this.pic07.Size = new System.Drawing.Size(110, 80);
            this.pic07.TabIndex = 12;
            this.pic07.TabStop = false;
            this.pic07.Tag = "bg_07.jpg";
            // 
            // pic09
            // 
            this.pic09.BackColor = System.Drawing.Color.White;
            this.pic09.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tblMain.SetColumnSpan(this.pic09, 2);
            this.pic09.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic09.DyImage = null;
            this.pic09.DyType = ALVOFEN.WinControl.PictureBoxEx.DynamicType.UnDynamic;
            this.pic09.IsLoading = false;
            this.pic09.IsSeleted = false;
            this.pic09.Location = new System.Drawing.Point(225, 165);
            this.pic09.Margin = new System.Windows.Forms.Padding(1);
            this.pic09.Name = "pic09";
            this.pic09.Size = new System.Drawing.Size(112, 80);
            this.pic09.TabIndex = 14;
            this.pic09.TabStop = false;
            this.pic09.Tag = "bg_09.jpg";
            // 
            // pic08
            // 
            this.pic08.BackColor = System.Drawing.Color.White;
            this.pic08.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tblMain.SetColumnSpan(this.pic08, 2);
            this.pic08.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic08.DyImage = null;
            this.pic08.DyType = ALVOFEN.WinControl.PictureBoxEx.DynamicType.UnDynamic;
            this.pic08.IsLoading = false;
            this.pic08.IsSeleted = false;
            this.pic08.Location = new System.Drawing.Point(113, 165);
            this.pic08.Margin = new System.Windows.Forms.Padding(1);
            this.pic08.Name = "pic08";
            this.pic08.Size = new System.Drawing.Size(110, 80);
            this.pic08.TabIndex = 13;
            this.pic08.TabStop = false;
            this.pic08.Tag = "bg_08.jpg";
            // 
            // btnSeletImage
            // 
            this.btnSeletImage.BackColor = System.Drawing.Color.Transparent;
            this.btnSeletImage.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.btnSeletImage.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btnSeletImage.ControlState = ALVOFEN.WinControl.ControlState.F叠加;
            this.btnSeletImage.Create = false;
            this.btnSeletImage.DownBack = ((System.Drawing.Image)(global::ALVOFEN.Main.Properties.Resources.btn_main_click));
            this.btnSeletImage.DrawType = ALVOFEN.WinControl.DrawStyle.IMG;
            this.btnSeletImage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSeletImage.ForeColor = System.Drawing.Color.White;
            this.btnSeletImage.ImageWidth = 18;
            this.btnSeletImage.Location = new System.Drawing.Point(265, 380);
            this.btnSeletImage.MouseBack = ((System.Drawing.Image)(global::ALVOFEN.Main.Properties.Resources.btn_main_hover));
            this.btnSeletImage.Name = "btnSeletImage";
            this.btnSeletImage.NormlBack = ((System.Drawing.Image)(global::ALVOFEN.Main.Properties.Resources.btn_main_normal));
            this.btnSeletImage.Palace = true;
            this.btnSeletImage.Radius = 4;
            this.btnSeletImage.RoundStyle = ALVOFEN.WinControl.RoundStyle.All;
            this.btnSeletImage.Size = new System.Drawing.Size(338, 30);
            this.btnSeletImage.TabIndex = 2;
            this.btnSeletImage.Text = "自定义背景";
            this.btnSeletImage.UseVisualStyleBackColor = false;
            this.btnSeletImage.Click += new System.EventHandler(this.btnSeletImage_Click);
            // 
            // picImage
            // 
            this.picImage.BackColor = System.Drawing.Color.White;
            this.picImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picImage.DyImage = null;
            this.picImage.DyType = ALVOFEN.WinControl.PictureBoxEx.DynamicType.UnDynamic;
            this.picImage.IsLoading = false;
            this.picImage.IsSeleted = false;
            this.picImage.Location = new System.Drawing.Point(13, 46);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(241, 364);
            this.picImage.TabIndex = 7;
            this.picImage.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnOK.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.btnOK.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btnOK.ControlState = ALVOFEN.WinControl.ControlState.F叠加;
            this.btnOK.Create = false;
            this.btnOK.DownBack = ((System.Drawing.Image)(resources.GetObject("btnOK.DownBack")));
            this.btnOK.DrawType = ALVOFEN.WinControl.DrawStyle.IMG;
            this.btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOK.ImageWidth = 18;
            this.btnOK.Location = new System.Drawing.Point(398, 420);
            this.btnOK.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnOK.MouseBack")));
            this.btnOK.Name = "btnOK";
            this.btnOK.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnOK.NormlBack")));
            this.btnOK.Palace = true;
            this.btnOK.Radius = 4;
            this.btnOK.RoundStyle = ALVOFEN.WinControl.RoundStyle.All;
            this.btnOK.Size = new System.Drawing.Size(100, 30);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnClose.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.btnClose.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btnClose.ControlState = ALVOFEN.WinControl.ControlState.F叠加;
            this.btnClose.Create = false;
            this.btnClose.DownBack = ((System.Drawing.Image)(resources.GetObject("btnClose.DownBack")));
            this.btnClose.DrawType = ALVOFEN.WinControl.DrawStyle.IMG;
            this.btnClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClose.ImageWidth = 18;
            this.btnClose.Location = new System.Drawing.Point(504, 420);
            this.btnClose.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnClose.MouseBack")));
            this.btnClose.Name = "btnClose";
            this.btnClose.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnClose.NormlBack")));
            this.btnClose.Palace = true;
            this.btnClose.Radius = 4;
            this.btnClose.RoundStyle = ALVOFEN.WinControl.RoundStyle.All;
            this.btnClose.Size = new System.Drawing.Size(100, 30);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "取消";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.label11.Location = new System.Drawing.Point(14, 422);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(317, 24);
            this.label11.TabIndex = 43;
            this.label11.Text = "注意: 1.自定义图片格式建议为JPG格式\r\n      2.自定义图片分辨率建议为530*800,否则做拉伸处理";
            // 
            // FrmSelectImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BackToColor = true;
            this.ClientSize = new System.Drawing.Size(616, 460);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.picImage);
            this.Controls.Add(this.btnSeletImage);
            this.Controls.Add(this.tblMain);
            this.Mobile = ALVOFEN.WinControl.BaseForm.MobileStyle.Drag;
            this.Name = "FrmSeletImage";
            this.ShowInTaskbar = true;
            this.Text = "更改外观";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmSeletImage_FormClosed);
            this.tblMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picYellow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOrange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLightgreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic05)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic06)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic07)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic09)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic08)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblMain;
        private WinControl.PictureBoxEx pic03;
        private WinControl.PictureBoxEx pic02;
        private WinControl.PictureBoxEx pic01;
        private WinControl.PictureBoxEx picYellow;
        private WinControl.PictureBoxEx picRed;
        private WinControl.PictureBoxEx picOrange;
        private WinControl.PictureBoxEx picLightgreen;
        private WinControl.PictureBoxEx picGreen;
        private WinControl.PictureBoxEx picBlue;
        private WinControl.PictureBoxEx pic04;
        private WinControl.PictureBoxEx pic05;
        private WinControl.PictureBoxEx pic06;
        private WinControl.ButtonEx btnSeletImage;
        private WinControl.PictureBoxEx picImage;
        private WinControl.ButtonEx btnOK;
        private WinControl.PictureBoxEx pic07;
        private WinControl.PictureBoxEx pic09;
        private WinControl.PictureBoxEx pic08;
        private WinControl.ButtonEx btnClose;
        private System.Windows.Forms.Label label11;
    }
}
