/*
 * Shows an "about" window with two sections: the main program's name, executable, version and
 * date, and one plugin's name, file, version, date and picture. OnLoad takes the main program's
 * values from GAppInfo, and it reads the plugin's values from the version resource of the file at
 * the given path. GetDate and GetFileInfo both read that resource and swallow any error, handing
 * back a placeholder or null. Plugin data is stored by the constructor and only applied in OnLoad,
 * so it must be passed in before the form is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using ALVOFEN.Utility;
using ALVOFEN.WinControl;
using ALVOFEN.Base.Comm;
using ALVOFEN.Base.Properties;
namespace ALVOFEN.Base
{
    /// <summary>
    /// 版本信息窗口
    /// </summary>
    public class FrmVersion : FrmChild
    {
        private System.ComponentModel.IContainer components = null;
        private Label label3;
        private Label label1;
        private Panel panel1;
        private Label lbMainAppName;
        private Label lbMainFileName;
        private Label label5;
        private Label lbMainVersion;
        private Label label7;
        private Label lbMainDate;
        private Label lbMain2;
        private Label lbPluginDate;
        private Label label11;
        private Label lbPluginVersion;
        private Label label13;
        private Label lbPlunginFile;
        private Label label15;
        private Label lbPlunginName;
        private Panel panel2;
        private Label label17;
        private Label label18;
        private PictureBox picImage;
        private PictureBox pictureBox2;
        private Label label19;
        private ALVOFEN.Base.UC.SkinButtonEx btnClose;

        private string _pluginname = string.Empty;
        /// <summary>
        /// With the parameterless constructor this stays empty, and File.Exists on an empty path is
        /// false, so every plugin detail label shows "暂缺".
        /// </summary>
        private string _pluginpath = string.Empty;
        /// <summary>
        /// This is the default picture; OnLoad also falls back to it when a null image is passed
        /// in.
        /// </summary>
        private Image _pluginimage =Resources.menu_default;
        /// <summary>
        /// 版本信息
        /// </summary>
        public FrmVersion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 版本信息
        /// </summary>
        /// <param name="pluginname">插件名称</param>
        /// <param name="pluginpath">插件路径</param>
        /// <param name="img">插件图片</param>
        public FrmVersion(string pluginname, string pluginpath,Image img)
        {
            InitializeComponent();
            this._pluginname = pluginname;
            this._pluginpath = pluginpath;
            this._pluginimage = img;

        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            //设置基本信息
            lbMainAppName.Text = GAppInfo.AppName;
            lbMainFileName.Text = GAppInfo.AppExe;
            lbMainVersion.Text = GAppInfo.VersionID;
            // The date is the Comments field of the executable's version resource, not the file's
            // timestamp on disk.
            lbMainDate.Text = GetDate(Path.Combine(GAppInfo.AppDir, GAppInfo.AppExe));
            // The result is null when the plugin file is missing or unreadable, and each plugin
            // label then falls back to "暂缺".
            FileVersionInfo info = GetFileInfo(_pluginpath);
            //设置插件信息
            lbPlunginName.Text = this._pluginname;
            lbPlunginFile.Text =info==null?"暂缺": info.OriginalFilename;
            lbPluginVersion.Text = info == null ? "暂缺" : info.FileVersion;
            // As for the main program, the plugin date comes from the Comments field.
            lbPluginDate.Text = info == null ? "暂缺" : info.Comments;
            if (this._pluginimage == null)
            {
                this.picImage.Image =  Resources.menu_default;
                return;
            }
            this.picImage.Image = this._pluginimage;
        }

        /// <summary>
        /// 获取日期
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns></returns>
        private string GetDate(string filepath)
        {
            // A missing file, or an exception while reading, yields the fixed text "00000000".
            if (!File.Exists(filepath))
            {
                return "00000000";
            }

            try
            {
                FileVersionInfo info = FileVersionInfo.GetVersionInfo(filepath);
                if (info != null)
                {
                    return info.Comments.TryStr();
                }
            }
            catch
            {
            }

            return "00000000";
        }

        /// <summary>
        /// This returns null rather than throwing, for both a missing file and a failed read, so
        /// callers must check for null.
        /// </summary>
        private FileVersionInfo GetFileInfo(string filepath)
        {
            if (!File.Exists(filepath))
            {
                return null;
            }
            try
            {
                FileVersionInfo info = FileVersionInfo.GetVersionInfo(filepath);
                if (info != null)
                {
                    return info;
                }
            }
            catch
            {
            }

            return null;
        }
        //关闭
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This is the designer layout: the two 400×1 panels draw the divider lines, and btnClose
        /// is the only control that has an event handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmVersion));
            this.label3 = new Label();
            this.label1 = new Label();
            this.panel1 = new Panel();
            this.lbMainAppName = new Label();
            this.lbMainFileName = new Label();
            this.label5 = new Label();
            this.lbMainVersion = new Label();
            this.label7 = new Label();
            this.lbMainDate = new Label();
            this.lbMain2 = new Label();
            this.lbPluginDate = new Label();
            this.label11 = new Label();
            this.lbPluginVersion = new Label();
            this.label13 = new Label();
            this.lbPlunginFile = new Label();
            this.label15 = new Label();
            this.lbPlunginName = new Label();
            this.panel2 = new Panel();
            this.label17 = new Label();
            this.label18 = new Label();
            this.picImage = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.label19 = new Label();
            this.btnClose = new ALVOFEN.Base.UC.SkinButtonEx();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.ForeColor = Color.FromArgb(68, 68, 68);
            this.label3.Location = new Point(28, 52);
            this.label3.Name = "label3";
            this.label3.Size = new Size(41, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "主程序";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.ForeColor = Color.FromArgb(68, 68, 68);
            this.label1.Location = new Point(111, 88);
            this.label1.Name = "label1";
            this.label1.Size = new Size(59, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "程序名称:";
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(68, 68, 68);
            this.panel1.Location = new Point(29, 71);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(400, 1);
            this.panel1.TabIndex = 4;
            // 
            // lbMainAppName
            // 
            this.lbMainAppName.AutoSize = true;
            this.lbMainAppName.BackColor = Color.Transparent;
            this.lbMainAppName.ForeColor = Color.FromArgb(68, 68, 68);
            this.lbMainAppName.Location = new Point(176, 88);
            this.lbMainAppName.Name = "lbMainAppName";
            this.lbMainAppName.Size = new Size(41, 12);
            this.lbMainAppName.TabIndex = 5;
            this.lbMainAppName.Text = "点店通";
            // 
            // lbMainFileName
            // 
            this.lbMainFileName.AutoSize = true;
            this.lbMainFileName.BackColor = Color.Transparent;
            this.lbMainFileName.ForeColor = Color.FromArgb(68, 68, 68);
            this.lbMainFileName.Location = new Point(176, 115);
            this.lbMainFileName.Name = "lbMainFileName";
            this.lbMainFileName.Size = new Size(125, 12);
            this.lbMainFileName.TabIndex = 7;
            this.lbMainFileName.Text = "ALVOFEN.Main.WebOrder.dll";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.ForeColor = Color.FromArgb(68, 68, 68);
            this.label5.Location = new Point(111, 115);
            this.label5.Name = "label5";
            this.label5.Size = new Size(59, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "文件名称:";
            // 
            // lbMainVersion
            // 
            this.lbMainVersion.AutoSize = true;
            this.lbMainVersion.BackColor = Color.Transparent;
            this.lbMainVersion.ForeColor = Color.FromArgb(68, 68, 68);
            this.lbMainVersion.Location = new Point(176, 140);
            this.lbMainVersion.Name = "lbMainVersion";
            this.lbMainVersion.Size = new Size(47, 12);
            this.lbMainVersion.TabIndex = 9;
            this.lbMainVersion.Text = "1.0.0.1";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = Color.Transparent;
            this.label7.ForeColor = Color.FromArgb(68, 68, 68);
            this.label7.Location = new Point(111, 140);
            this.label7.Name = "label7";
            this.label7.Size = new Size(59, 12);
            this.label7.TabIndex = 8;
            this.label7.Text = "版本信息:";
            // 
            // lbMainDate
            // 
            this.lbMainDate.AutoSize = true;
            this.lbMainDate.BackColor = Color.Transparent;
            this.lbMainDate.ForeColor = Color.FromArgb(68, 68, 68);
            this.lbMainDate.Location = new Point(176, 163);
            this.lbMainDate.Name = "lbMainDate";
            this.lbMainDate.Size = new Size(53, 12);
            this.lbMainDate.TabIndex = 11;
            this.lbMainDate.Text = "20150105";
            // 
            // lbMain2
            // 
            this.lbMain2.AutoSize = true;
            this.lbMain2.BackColor = Color.Transparent;
            this.lbMain2.ForeColor = Color.FromArgb(68, 68, 68);
            this.lbMain2.Location = new Point(111, 163);
            this.lbMain2.Name = "lbMain2";
            this.lbMain2.Size = new Size(59, 12);
            this.lbMain2.TabIndex = 10;
            this.lbMain2.Text = "修改日期:";
            // 
            // lbPluginDate
            // 
            this.lbPluginDate.AutoSize = true;
            this.lbPluginDate.BackColor = Color.Transparent;
            this.lbPluginDate.ForeColor = Color.FromArgb(68, 68, 68);
            this.lbPluginDate.Location = new Point(177, 305);
            this.lbPluginDate.Name = "lbPluginDate";
            this.lbPluginDate.Size = new Size(29, 12);
            this.lbPluginDate.TabIndex = 21;
            this.lbPluginDate.Text = "信息";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = Color.Transparent;
            this.label11.ForeColor = Color.FromArgb(68, 68, 68);
            this.label11.Location = new Point(112, 305);
            this.label11.Name = "label11";
            this.label11.Size = new Size(59, 12);
            this.label11.TabIndex = 20;
            this.label11.Text = "修改日期:";
            // 
            // lbPluginVersion
            // 
            this.lbPluginVersion.AutoSize = true;
            this.lbPluginVersion.BackColor = Color.Transparent;
            this.lbPluginVersion.ForeColor = Color.FromArgb(68, 68, 68);
            this.lbPluginVersion.Location = new Point(177, 282);
            this.lbPluginVersion.Name = "lbPluginVersion";
            this.lbPluginVersion.Size = new Size(29, 12);
            this.lbPluginVersion.TabIndex = 19;
            this.lbPluginVersion.Text = "信息";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = Color.Transparent;
            this.label13.ForeColor = Color.FromArgb(68, 68, 68);
            this.label13.Location = new Point(112, 282);
            this.label13.Name = "label13";
            this.label13.Size = new Size(59, 12);
            this.label13.TabIndex = 18;
            this.label13.Text = "版本信息:";
            // 
            // lbPlunginFile
            // 
            this.lbPlunginFile.AutoSize = true;
            this.lbPlunginFile.BackColor = Color.Transparent;
            this.lbPlunginFile.ForeColor = Color.FromArgb(68, 68, 68);
            this.lbPlunginFile.Location = new Point(177, 257);
            this.lbPlunginFile.Name = "lbPlunginFile";
            this.lbPlunginFile.Size = new Size(29, 12);
            this.lbPlunginFile.TabIndex = 17;
            this.lbPlunginFile.Text = "信息";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = Color.Transparent;
            this.label15.ForeColor = Color.FromArgb(68, 68, 68);
            this.label15.Location = new Point(112, 257);
            this.label15.Name = "label15";
            this.label15.Size = new Size(59, 12);
            this.label15.TabIndex = 16;
            this.label15.Text = "文件名称:";
            // 
            // lbPlunginName
            // 
            this.lbPlunginName.AutoSize = true;
            this.lbPlunginName.BackColor = Color.Transparent;
            this.lbPlunginName.ForeColor = Color.FromArgb(68, 68, 68);
            this.lbPlunginName.Location = new Point(177, 230);
            this.lbPlunginName.Name = "lbPlunginName";
            this.lbPlunginName.Size = new Size(29, 12);
            this.lbPlunginName.TabIndex = 15;
            this.lbPlunginName.Text = "信息";
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.FromArgb(68, 68, 68);
            this.panel2.Location = new Point(30, 210);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(400, 1);
            this.panel2.TabIndex = 14;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = Color.Transparent;
            this.label17.ForeColor = Color.FromArgb(68, 68, 68);
            this.label17.Location = new Point(112, 230);
            this.label17.Name = "label17";
            this.label17.Size = new Size(59, 12);
            this.label17.TabIndex = 13;
            this.label17.Text = "插件名称:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = Color.Transparent;
            this.label18.ForeColor = Color.FromArgb(68, 68, 68);
            this.label18.Location = new Point(28, 194);
            this.label18.Name = "label18";
            this.label18.Size = new Size(29, 12);
            this.label18.TabIndex = 12;
            this.label18.Text = "插件";
            // 
            // picImage
            // 
            this.picImage.BackColor = Color.Transparent;
            this.picImage.Location = new Point(31, 225);
            this.picImage.Name = "picImage";
            this.picImage.Size = new Size(58, 76);
            this.picImage.TabIndex = 22;
            this.picImage.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = Color.Transparent;
            this.pictureBox2.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox2.Image = ((Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new Point(38, 87);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(48, 48);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 23;
            this.pictureBox2.TabStop = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = Color.Transparent;
            this.label19.ForeColor = Color.FromArgb(102, 102, 102);
            this.label19.Location = new Point(42, 140);
            this.label19.Name = "label19";
            this.label19.Size = new Size(41, 12);
            this.label19.TabIndex = 24;
            this.label19.Text = "点店通";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.FromArgb(200, 200, 200);
            this.btnClose.BackRectangle = new Rectangle(10, 10, 10, 10);
            this.btnClose.BaseColor = Color.FromArgb(230, 230, 230);
            this.btnClose.ControlState = ControlState.Normal;
            this.btnClose.Create = false;
            this.btnClose.DownBack = ((Image)(resources.GetObject("btnClose.DownBack")));
            this.btnClose.DrawType = DrawStyle.Img;
            this.btnClose.ForeColor = Color.White;
            this.btnClose.ImageWidth = 18;
            this.btnClose.Location = new Point(329, 334);
            this.btnClose.MouseBack = ((Image)(resources.GetObject("btnClose.MouseBack")));
            this.btnClose.Name = "btnClose";
            this.btnClose.NormlBack = ((Image)(resources.GetObject("btnClose.NormlBack")));
            this.btnClose.Palace = true;
            this.btnClose.Radius = 4;
            this.btnClose.RoundStyle = RoundStyle.All;
            this.btnClose.Size = new Size(100, 30);
            this.btnClose.TabIndex = 32;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // FrmVersion
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(68, 68, 68);
            this.ClientSize = new Size(461, 384);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.picImage);
            this.Controls.Add(this.lbPluginDate);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.lbPluginVersion);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.lbPlunginFile);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.lbPlunginName);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.lbMainDate);
            this.Controls.Add(this.lbMain2);
            this.Controls.Add(this.lbMainVersion);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lbMainFileName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbMainAppName);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Name = "FrmVersion";
            this.Text = "系统信息";
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
