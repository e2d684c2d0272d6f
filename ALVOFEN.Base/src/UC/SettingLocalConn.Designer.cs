namespace ALVOFEN.Base.UC
{
    partial class SettingLocalConn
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingLocalConn));
            this.chkInterface = new ALVOFEN.WinControl.CheckBoxEx(this.components);
            this.plSetting = new System.Windows.Forms.Panel();
            this.txtPath = new SkinWaterTextEx();
            this.SaPwd = new SkinWaterTextEx();
            this.labelEx5 = new ALVOFEN.WinControl.LabelEx(this.components);
            this.Sa = new SkinWaterTextEx();
            this.labelEx4 = new ALVOFEN.WinControl.LabelEx(this.components);
            this.Port = new SkinWaterTextEx();
            this.labelEx3 = new ALVOFEN.WinControl.LabelEx(this.components);
            this.DBName = new SkinWaterTextEx();
            this.labelEx2 = new ALVOFEN.WinControl.LabelEx(this.components);
            this.Server = new SkinWaterTextEx();
            this.labelEx1 = new ALVOFEN.WinControl.LabelEx(this.components);
            this.btnGet = new ALVOFEN.WinControl.ButtonEx();
            this.lbInterface = new ALVOFEN.WinControl.LabelEx(this.components);
            this.btnDbTest = new ALVOFEN.WinControl.ButtonEx();
            this.rdYH = new ALVOFEN.WinControl.RadioButtonEx();
            this.rdYHOther = new ALVOFEN.WinControl.RadioButtonEx();
            this.plSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkInterface
            // 
            this.chkInterface.AutoSize = true;
            this.chkInterface.BackColor = System.Drawing.Color.Transparent;
            this.chkInterface.BaseColor = System.Drawing.Color.Gray;
            this.chkInterface.ControlState = ALVOFEN.WinControl.ControlState.Focused;
            this.chkInterface.DownBack = null;
            this.chkInterface.Font = new System.Drawing.Font("宋体", 9F);
            this.chkInterface.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.chkInterface.LightEffect = false;
            this.chkInterface.Location = new System.Drawing.Point(23, 3);
            this.chkInterface.MouseBack = null;
            this.chkInterface.Name = "chkInterface";
            this.chkInterface.NormlBack = null;
            this.chkInterface.SelectedDownBack = null;
            this.chkInterface.SelectedMouseBack = null;
            this.chkInterface.SelectedNormlBack = null;
            this.chkInterface.Size = new System.Drawing.Size(192, 16);
            this.chkInterface.TabIndex = 1;
            this.chkInterface.Text = "启动软件接口(本地进销存软件)";
            this.chkInterface.UseVisualStyleBackColor = false;
            // 
            // plSetting
            // 
            this.plSetting.Controls.Add(this.txtPath);
            this.plSetting.Controls.Add(this.SaPwd);
            this.plSetting.Controls.Add(this.labelEx5);
            this.plSetting.Controls.Add(this.Sa);
            this.plSetting.Controls.Add(this.labelEx4);
            this.plSetting.Controls.Add(this.Port);
            this.plSetting.Controls.Add(this.labelEx3);
            this.plSetting.Controls.Add(this.DBName);
            this.plSetting.Controls.Add(this.labelEx2);
            this.plSetting.Controls.Add(this.Server);
            this.plSetting.Controls.Add(this.labelEx1);
            this.plSetting.Controls.Add(this.btnGet);
            this.plSetting.Controls.Add(this.lbInterface);
            this.plSetting.Controls.Add(this.btnDbTest);
            this.plSetting.Controls.Add(this.rdYH);
            this.plSetting.Controls.Add(this.rdYHOther);
            this.plSetting.Location = new System.Drawing.Point(2, 27);
            this.plSetting.Name = "plSetting";
            this.plSetting.Size = new System.Drawing.Size(452, 265);
            this.plSetting.TabIndex = 56;
            // 
            // txtPath
            // 
            this.txtPath.AllowCharacter = true;
            this.txtPath.AllowChina = true;
            this.txtPath.AllowNumber = true;
            this.txtPath.AllowSpecial = true;
            this.txtPath.AllowSpecialString = "";
            this.txtPath.BackColor = System.Drawing.Color.Transparent;
            this.txtPath.Font = new System.Drawing.Font("宋体", 9F);
            this.txtPath.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtPath.Icon = null;
            this.txtPath.IconIsButton = false;
            this.txtPath.IconSize = new System.Drawing.Size(20, 20);
            this.txtPath.IsPasswordChat = '\0';
            this.txtPath.IsSystemPasswordChar = false;
            this.txtPath.Lines = new string[0];
            this.txtPath.Location = new System.Drawing.Point(252, 25);
            this.txtPath.Margin = new System.Windows.Forms.Padding(0);
            this.txtPath.MaxLen = 1000;
            this.txtPath.MaxLength = 32767;
            this.txtPath.MouseBack = null;
            this.txtPath.Multiline = false;
            this.txtPath.Name = "txtPath";
            this.txtPath.NormlBack = null;
            this.txtPath.Padding = new System.Windows.Forms.Padding(8, 12, 30, 5);
            this.txtPath.ReadOnly = false;
            this.txtPath.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.txtPath.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPath.Size = new System.Drawing.Size(47, 31);
            this.txtPath.TabIndex = 57;
            this.txtPath.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtPath.ValueType = ALVOFEN.WinControl.TextBoxEx.TextType.String;
            this.txtPath.Visible = false;
            this.txtPath.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.txtPath.WaterText = "";
            this.txtPath.WordWrap = true;
            // 
            // SaPwd
            // 
            this.SaPwd.AllowCharacter = true;
            this.SaPwd.AllowChina = true;
            this.SaPwd.AllowNumber = true;
            this.SaPwd.AllowSpecial = true;
            this.SaPwd.AllowSpecialString = "";
            this.SaPwd.BackColor = System.Drawing.Color.Transparent;
            this.SaPwd.Font = new System.Drawing.Font("宋体", 9F);
            this.SaPwd.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.SaPwd.Icon = null;
            this.SaPwd.IconIsButton = false;
            this.SaPwd.IconSize = new System.Drawing.Size(20, 20);
            this.SaPwd.IsPasswordChat = '●';
            this.SaPwd.IsSystemPasswordChar = true;
            this.SaPwd.Lines = new string[0];
            this.SaPwd.Location = new System.Drawing.Point(98, 211);
            this.SaPwd.Margin = new System.Windows.Forms.Padding(0);
            this.SaPwd.MaxLen = 1000;
            this.SaPwd.MaxLength = 32767;
            this.SaPwd.MouseBack = null;
            this.SaPwd.Multiline = false;
            this.SaPwd.Name = "SaPwd";
            this.SaPwd.NormlBack = null;
            this.SaPwd.Padding = new System.Windows.Forms.Padding(8, 12, 8, 5);
            this.SaPwd.ReadOnly = false;
            this.SaPwd.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.SaPwd.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.SaPwd.Size = new System.Drawing.Size(294, 40);
            this.SaPwd.TabIndex = 56;
            this.SaPwd.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.SaPwd.UseWaitCursor = true;
            this.SaPwd.ValueType = ALVOFEN.WinControl.TextBoxEx.TextType.String;
            this.SaPwd.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.SaPwd.WaterText = "";
            this.SaPwd.WordWrap = true;
            // 
            // labelEx5
            // 
            this.labelEx5.AutoSize = true;
            this.labelEx5.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.labelEx5.Location = new System.Drawing.Point(38, 226);
            this.labelEx5.Name = "labelEx5";
            this.labelEx5.Size = new System.Drawing.Size(59, 12);
            this.labelEx5.TabIndex = 55;
            this.labelEx5.Text = "密    码:";
            // 
            // Sa
            // 
            this.Sa.AllowCharacter = true;
            this.Sa.AllowChina = true;
            this.Sa.AllowNumber = true;
            this.Sa.AllowSpecial = true;
            this.Sa.AllowSpecialString = "";
            this.Sa.BackColor = System.Drawing.Color.Transparent;
            this.Sa.Font = new System.Drawing.Font("宋体", 9F);
            this.Sa.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Sa.Icon = null;
            this.Sa.IconIsButton = false;
            this.Sa.IconSize = new System.Drawing.Size(20, 20);
            this.Sa.IsPasswordChat = '\0';
            this.Sa.IsSystemPasswordChar = false;
            this.Sa.Lines = new string[0];
            this.Sa.Location = new System.Drawing.Point(98, 174);
            this.Sa.Margin = new System.Windows.Forms.Padding(0);
            this.Sa.MaxLen = 1000;
            this.Sa.MaxLength = 32767;
            this.Sa.MouseBack = null;
            this.Sa.Multiline = false;
            this.Sa.Name = "Sa";
            this.Sa.NormlBack = null;
            this.Sa.Padding = new System.Windows.Forms.Padding(8, 12, 8, 5);
            this.Sa.ReadOnly = false;
            this.Sa.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.Sa.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.Sa.Size = new System.Drawing.Size(294, 40);
            this.Sa.TabIndex = 54;
            this.Sa.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Sa.ValueType = ALVOFEN.WinControl.TextBoxEx.TextType.String;
            this.Sa.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.Sa.WaterText = "请输入数据库账户，如sa";
            this.Sa.WordWrap = true;
            // 
            // labelEx4
            // 
            this.labelEx4.AutoSize = true;
            this.labelEx4.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.labelEx4.Location = new System.Drawing.Point(38, 189);
            this.labelEx4.Name = "labelEx4";
            this.labelEx4.Size = new System.Drawing.Size(59, 12);
            this.labelEx4.TabIndex = 53;
            this.labelEx4.Text = "账    号:";
            // 
            // Port
            // 
            this.Port.AllowCharacter = true;
            this.Port.AllowChina = true;
            this.Port.AllowNumber = true;
            this.Port.AllowSpecial = true;
            this.Port.AllowSpecialString = "";
            this.Port.BackColor = System.Drawing.Color.Transparent;
            this.Port.Font = new System.Drawing.Font("宋体", 9F);
            this.Port.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Port.Icon = null;
            this.Port.IconIsButton = false;
            this.Port.IconSize = new System.Drawing.Size(20, 20);
            this.Port.IsPasswordChat = '\0';
            this.Port.IsSystemPasswordChar = false;
            this.Port.Lines = new string[0];
            this.Port.Location = new System.Drawing.Point(98, 136);
            this.Port.Margin = new System.Windows.Forms.Padding(0);
            this.Port.MaxLen = 1000;
            this.Port.MaxLength = 32767;
            this.Port.MouseBack = null;
            this.Port.Multiline = false;
            this.Port.Name = "Port";
            this.Port.NormlBack = null;
            this.Port.Padding = new System.Windows.Forms.Padding(8, 12, 8, 5);
            this.Port.ReadOnly = false;
            this.Port.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.Port.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.Port.Size = new System.Drawing.Size(294, 40);
            this.Port.TabIndex = 52;
            this.Port.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Port.ValueType = ALVOFEN.WinControl.TextBoxEx.TextType.String;
            this.Port.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.Port.WaterText = "";
            this.Port.WordWrap = true;
            // 
            // labelEx3
            // 
            this.labelEx3.AutoSize = true;
            this.labelEx3.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.labelEx3.Location = new System.Drawing.Point(38, 151);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Size = new System.Drawing.Size(59, 12);
            this.labelEx3.TabIndex = 51;
            this.labelEx3.Text = "端    口:";
            // 
            // DBName
            // 
            this.DBName.AllowCharacter = true;
            this.DBName.AllowChina = true;
            this.DBName.AllowNumber = true;
            this.DBName.AllowSpecial = true;
            this.DBName.AllowSpecialString = "";
            this.DBName.BackColor = System.Drawing.Color.Transparent;
            this.DBName.Font = new System.Drawing.Font("宋体", 9F);
            this.DBName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.DBName.Icon = null;
            this.DBName.IconIsButton = false;
            this.DBName.IconSize = new System.Drawing.Size(20, 20);
            this.DBName.IsPasswordChat = '\0';
            this.DBName.IsSystemPasswordChar = false;
            this.DBName.Lines = new string[0];
            this.DBName.Location = new System.Drawing.Point(98, 99);
            this.DBName.Margin = new System.Windows.Forms.Padding(0);
            this.DBName.MaxLen = 1000;
            this.DBName.MaxLength = 32767;
            this.DBName.MouseBack = null;
            this.DBName.Multiline = false;
            this.DBName.Name = "DBName";
            this.DBName.NormlBack = null;
            this.DBName.Padding = new System.Windows.Forms.Padding(8, 12, 8, 5);
            this.DBName.ReadOnly = false;
            this.DBName.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.DBName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.DBName.Size = new System.Drawing.Size(294, 40);
            this.DBName.TabIndex = 50;
            this.DBName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.DBName.ValueType = ALVOFEN.WinControl.TextBoxEx.TextType.String;
            this.DBName.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.DBName.WaterText = "请输入数据库名称";
            this.DBName.WordWrap = true;
            // 
            // labelEx2
            // 
            this.labelEx2.AutoSize = true;
            this.labelEx2.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.labelEx2.Location = new System.Drawing.Point(38, 112);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(59, 12);
            this.labelEx2.TabIndex = 49;
            this.labelEx2.Text = "数据库名:";
            // 
            // Server
            // 
            this.Server.AllowCharacter = true;
            this.Server.AllowChina = true;
            this.Server.AllowNumber = true;
            this.Server.AllowSpecial = true;
            this.Server.AllowSpecialString = "";
            this.Server.BackColor = System.Drawing.Color.Transparent;
            this.Server.Font = new System.Drawing.Font("宋体", 9F);
            this.Server.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Server.Icon = null;
            this.Server.IconIsButton = false;
            this.Server.IconSize = new System.Drawing.Size(20, 20);
            this.Server.IsPasswordChat = '\0';
            this.Server.IsSystemPasswordChar = false;
            this.Server.Lines = new string[0];
            this.Server.Location = new System.Drawing.Point(98, 61);
            this.Server.Margin = new System.Windows.Forms.Padding(0);
            this.Server.MaxLen = 1000;
            this.Server.MaxLength = 32767;
            this.Server.MouseBack = null;
            this.Server.Multiline = false;
            this.Server.Name = "Server";
            this.Server.NormlBack = null;
            this.Server.Padding = new System.Windows.Forms.Padding(8, 12, 8, 5);
            this.Server.ReadOnly = false;
            this.Server.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.Server.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.Server.Size = new System.Drawing.Size(294, 40);
            this.Server.TabIndex = 48;
            this.Server.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Server.ValueType = ALVOFEN.WinControl.TextBoxEx.TextType.String;
            this.Server.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.Server.WaterText = "请输入数据库的服务器地址";
            this.Server.WordWrap = true;
            // 
            // labelEx1
            // 
            this.labelEx1.AutoSize = true;
            this.labelEx1.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.labelEx1.Location = new System.Drawing.Point(38, 75);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(59, 12);
            this.labelEx1.TabIndex = 47;
            this.labelEx1.Text = "服 务 器:";
            // 
            // btnGet
            // 
            this.btnGet.BackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.btnGet.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.btnGet.BaseColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnGet.ControlState = ALVOFEN.WinControl.ControlState.Normal;
            this.btnGet.Create = false;
            this.btnGet.DownBack = ((System.Drawing.Image)(resources.GetObject("btnGet.DownBack")));
            this.btnGet.DrawType = ALVOFEN.WinControl.DrawStyle.Img;
            this.btnGet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnGet.ImageWidth = 18;
            this.btnGet.Location = new System.Drawing.Point(119, 28);
            this.btnGet.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnGet.MouseBack")));
            this.btnGet.Name = "btnGet";
            this.btnGet.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnGet.NormlBack")));
            this.btnGet.Palace = false;
            this.btnGet.Radius = 4;
            this.btnGet.RoundStyle = ALVOFEN.WinControl.RoundStyle.All;
            this.btnGet.Size = new System.Drawing.Size(59, 23);
            this.btnGet.TabIndex = 44;
            this.btnGet.Text = "导入(&I)";
            this.btnGet.UseVisualStyleBackColor = false;
            // 
            // lbInterface
            // 
            this.lbInterface.AutoSize = true;
            this.lbInterface.ForeColor = System.Drawing.Color.FromArgb(255, 60, 60);
            this.lbInterface.Location = new System.Drawing.Point(184, 34);
            this.lbInterface.Name = "lbInterface";
            this.lbInterface.Size = new System.Drawing.Size(65, 12);
            this.lbInterface.TabIndex = 45;
            this.lbInterface.Text = "接口名称()";
            // 
            // btnDbTest
            // 
            this.btnDbTest.BackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.btnDbTest.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.btnDbTest.BaseColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnDbTest.ControlState = ALVOFEN.WinControl.ControlState.Normal;
            this.btnDbTest.Create = false;
            this.btnDbTest.DownBack = ((System.Drawing.Image)(resources.GetObject("btnDbTest.DownBack")));
            this.btnDbTest.DrawType = ALVOFEN.WinControl.DrawStyle.Img;
            this.btnDbTest.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDbTest.ImageWidth = 18;
            this.btnDbTest.Location = new System.Drawing.Point(392, 215);
            this.btnDbTest.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnDbTest.MouseBack")));
            this.btnDbTest.Name = "btnDbTest";
            this.btnDbTest.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnDbTest.NormlBack")));
            this.btnDbTest.Palace = true;
            this.btnDbTest.Radius = 4;
            this.btnDbTest.RoundStyle = ALVOFEN.WinControl.RoundStyle.All;
            this.btnDbTest.Size = new System.Drawing.Size(51, 32);
            this.btnDbTest.TabIndex = 12;
            this.btnDbTest.Text = "测试";
            this.btnDbTest.UseVisualStyleBackColor = false;
            // 
            // rdYH
            // 
            this.rdYH.AutoSize = true;
            this.rdYH.BackColor = System.Drawing.Color.Transparent;
            this.rdYH.BaseColor = System.Drawing.Color.Gray;
            this.rdYH.Checked = true;
            this.rdYH.ControlState = ALVOFEN.WinControl.ControlState.Normal;
            this.rdYH.DownBack = null;
            this.rdYH.Font = new System.Drawing.Font("宋体", 9F);
            this.rdYH.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.rdYH.LightEffect = false;
            this.rdYH.Location = new System.Drawing.Point(40, 4);
            this.rdYH.MouseBack = null;
            this.rdYH.Name = "rdYH";
            this.rdYH.NormlBack = null;
            this.rdYH.SelectedDownBack = null;
            this.rdYH.SelectedMouseBack = null;
            this.rdYH.SelectedNormlBack = null;
            this.rdYH.Size = new System.Drawing.Size(179, 16);
            this.rdYH.TabIndex = 2;
            this.rdYH.TabStop = true;
            this.rdYH.Text = "星联旗下各大零售进销存软件";
            this.rdYH.UseVisualStyleBackColor = false;
            // 
            // rdYHOther
            // 
            this.rdYHOther.AutoSize = true;
            this.rdYHOther.BackColor = System.Drawing.Color.Transparent;
            this.rdYHOther.BaseColor = System.Drawing.Color.Gray;
            this.rdYHOther.ControlState = ALVOFEN.WinControl.ControlState.Normal;
            this.rdYHOther.DownBack = null;
            this.rdYHOther.Font = new System.Drawing.Font("宋体", 9F);
            this.rdYHOther.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.rdYHOther.LightEffect = false;
            this.rdYHOther.Location = new System.Drawing.Point(40, 31);
            this.rdYHOther.MouseBack = null;
            this.rdYHOther.Name = "rdYHOther";
            this.rdYHOther.NormlBack = null;
            this.rdYHOther.SelectedDownBack = null;
            this.rdYHOther.SelectedMouseBack = null;
            this.rdYHOther.SelectedNormlBack = null;
            this.rdYHOther.Size = new System.Drawing.Size(83, 16);
            this.rdYHOther.TabIndex = 3;
            this.rdYHOther.Text = "第三方接口";
            this.rdYHOther.UseVisualStyleBackColor = false;
            // 
            // SettingLocalConn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.chkInterface);
            this.Controls.Add(this.plSetting);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SettingLocalConn";
            this.Size = new System.Drawing.Size(458, 294);
            this.plSetting.ResumeLayout(false);
            this.plSetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ALVOFEN.WinControl.CheckBoxEx chkInterface;
        private System.Windows.Forms.Panel plSetting;
        private ALVOFEN.WinControl.ButtonEx btnDbTest;
        private ALVOFEN.WinControl.RadioButtonEx rdYH;
        private ALVOFEN.WinControl.RadioButtonEx rdYHOther;
        private ALVOFEN.WinControl.ButtonEx btnGet;
        private ALVOFEN.WinControl.LabelEx lbInterface;
        private ALVOFEN.WinControl.LabelEx labelEx1;
        private SkinWaterTextEx Server;
        private SkinWaterTextEx DBName;
        private ALVOFEN.WinControl.LabelEx labelEx2;
        private SkinWaterTextEx Port;
        private ALVOFEN.WinControl.LabelEx labelEx3;
        private SkinWaterTextEx SaPwd;
        private ALVOFEN.WinControl.LabelEx labelEx5;
        private SkinWaterTextEx Sa;
        private ALVOFEN.WinControl.LabelEx labelEx4;
        private SkinWaterTextEx txtPath;
    }
}
