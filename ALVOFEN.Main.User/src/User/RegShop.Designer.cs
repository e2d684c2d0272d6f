namespace ALVOFEN.Main.User
{
    partial class RegShop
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegShop));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.plMap = new ALVOFEN.WinControl.PanelEx(this.components);
            this.WebMap = new System.Windows.Forms.WebBrowser();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.btnNext = new ALVOFEN.WinControl.ButtonEx();
            this.StoreType = new ALVOFEN.Base.UC.SkinComboBoxEx();
            this.DeliveryAmount = new ALVOFEN.Base.UC.SkinWaterTextEx();
            this.DeliveryCosts = new ALVOFEN.Base.UC.SkinWaterTextEx();
            this.Address = new ALVOFEN.Base.UC.SkinWaterTextEx();
            this.DeliverAddress = new ALVOFEN.Base.UC.SkinWaterTextEx();
            this.CloseTime = new ALVOFEN.Base.UC.SkinWaterTextEx();
            this.OpenTime = new ALVOFEN.Base.UC.SkinWaterTextEx();
            this.PhoneNo = new ALVOFEN.Base.UC.SkinWaterTextEx();
            this.LinkMan = new ALVOFEN.Base.UC.SkinWaterTextEx();
            this.ShopName = new ALVOFEN.Base.UC.SkinWaterTextEx();
            this.ShopNo = new ALVOFEN.Base.UC.SkinWaterTextEx();
            this.toolShow = new System.Windows.Forms.ToolTip(this.components);
            this.plMap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 10F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(55, 55, 55);
            this.label1.Location = new System.Drawing.Point(39, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 14);
            this.label1.TabIndex = 12;
            this.label1.Text = "商家编码:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 10F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(55, 55, 55);
            this.label2.Location = new System.Drawing.Point(39, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 14);
            this.label2.TabIndex = 14;
            this.label2.Text = "店铺名称:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("宋体", 10F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(55, 55, 55);
            this.label3.Location = new System.Drawing.Point(39, 106);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 14);
            this.label3.TabIndex = 16;
            this.label3.Text = "联 系 人:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("宋体", 10F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(55, 55, 55);
            this.label4.Location = new System.Drawing.Point(39, 148);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 14);
            this.label4.TabIndex = 18;
            this.label4.Text = "联系电话:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("宋体", 10F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(55, 55, 55);
            this.label5.Location = new System.Drawing.Point(39, 190);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 14);
            this.label5.TabIndex = 20;
            this.label5.Text = "营业开始:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("宋体", 10F);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(55, 55, 55);
            this.label6.Location = new System.Drawing.Point(39, 232);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 14);
            this.label6.TabIndex = 22;
            this.label6.Text = "营业结束:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("宋体", 10F);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(55, 55, 55);
            this.label7.Location = new System.Drawing.Point(39, 313);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 14);
            this.label7.TabIndex = 24;
            this.label7.Text = "店铺说明:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("宋体", 10F);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(55, 55, 55);
            this.label8.Location = new System.Drawing.Point(39, 275);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 14);
            this.label8.TabIndex = 26;
            this.label8.Text = "行业类型:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("宋体", 10F);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(55, 55, 55);
            this.label9.Location = new System.Drawing.Point(394, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 14);
            this.label9.TabIndex = 29;
            this.label9.Text = "地    址:";
            // 
            // plMap
            // 
            this.plMap.BackColor = System.Drawing.Color.White;
            this.plMap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plMap.Controls.Add(this.WebMap);
            this.plMap.IsSizeEnabled = false;
            this.plMap.LineStyle = ALVOFEN.WinControl.LineBorderStyle.None;
            this.plMap.Location = new System.Drawing.Point(398, 50);
            this.plMap.Name = "plMap";
            this.plMap.Size = new System.Drawing.Size(355, 330);
            this.plMap.TabIndex = 132;
            // 
            // WebMap
            // 
            this.WebMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WebMap.Location = new System.Drawing.Point(0, 0);
            this.WebMap.MinimumSize = new System.Drawing.Size(20, 20);
            this.WebMap.Name = "WebMap";
            this.WebMap.ScrollBarsEnabled = false;
            this.WebMap.Size = new System.Drawing.Size(353, 328);
            this.WebMap.TabIndex = 15;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(397, 386);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(358, 45);
            this.pictureBox1.TabIndex = 133;
            this.pictureBox1.TabStop = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("宋体", 10F);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(55, 55, 55);
            this.label10.Location = new System.Drawing.Point(222, 232);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(70, 14);
            this.label10.TabIndex = 136;
            this.label10.Text = "最低配送:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("宋体", 10F);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(55, 55, 55);
            this.label11.Location = new System.Drawing.Point(222, 190);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(70, 14);
            this.label11.TabIndex = 134;
            this.label11.Text = "运    费:";
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.BaseColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnNext.ControlState = ALVOFEN.WinControl.ControlState.Normal;
            this.btnNext.DownBack = ((System.Drawing.Image)(resources.GetObject("btnNext.DownBack")));
            this.btnNext.DrawType = ALVOFEN.WinControl.DrawStyle.Img;
            this.btnNext.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnNext.Location = new System.Drawing.Point(109, 385);
            this.btnNext.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnNext.MouseBack")));
            this.btnNext.Name = "btnNext";
            this.btnNext.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnNext.NormlBack")));
            this.btnNext.Palace = true;
            this.btnNext.Radius = 4;
            this.btnNext.RoundStyle = ALVOFEN.WinControl.RoundStyle.All;
            this.btnNext.Size = new System.Drawing.Size(139, 44);
            this.btnNext.TabIndex = 138;
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // StoreType
            // 
            this.StoreType.BackColor = System.Drawing.Color.Transparent;
            this.StoreType.DataSource = null;
            this.StoreType.DisplayText = "";
            this.StoreType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StoreType.Font = new System.Drawing.Font("宋体", 10F);
            this.StoreType.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.StoreType.Location = new System.Drawing.Point(107, 263);
            this.StoreType.Margin = new System.Windows.Forms.Padding(0);
            this.StoreType.MouseBack = null;
            this.StoreType.Name = "StoreType";
            this.StoreType.NormlBack = null;
            this.StoreType.Padding = new System.Windows.Forms.Padding(8, 8, 8, 10);
            this.StoreType.ReadOnly = false;
            this.StoreType.Size = new System.Drawing.Size(265, 40);
            this.StoreType.TabIndex = 141;
            // 
            // DeliveryAmount
            // 
            this.DeliveryAmount.BackColor = System.Drawing.Color.Transparent;
            this.DeliveryAmount.Font = new System.Drawing.Font("宋体", 10F);
            this.DeliveryAmount.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.DeliveryAmount.Icon = null;
            this.DeliveryAmount.IconIsButton = false;
            this.DeliveryAmount.IconSize = new System.Drawing.Size(20, 20);
            this.DeliveryAmount.IsPasswordChat = '\0';
            this.DeliveryAmount.IsSystemPasswordChar = false;
            this.DeliveryAmount.Lines = new string[] { "0.00" };
            this.DeliveryAmount.Location = new System.Drawing.Point(287, 219);
            this.DeliveryAmount.Margin = new System.Windows.Forms.Padding(0);
            this.DeliveryAmount.MaxLen = 1000;
            this.DeliveryAmount.MaxLength = 32767;
            this.DeliveryAmount.MouseBack = ((System.Drawing.Bitmap)(resources.GetObject("DeliveryAmount.MouseBack")));
            this.DeliveryAmount.Multiline = false;
            this.DeliveryAmount.Name = "DeliveryAmount";
            this.DeliveryAmount.NormlBack = ((System.Drawing.Bitmap)(resources.GetObject("DeliveryAmount.NormlBack")));
            this.DeliveryAmount.Padding = new System.Windows.Forms.Padding(8, 12, 28, 5);
            this.DeliveryAmount.ReadOnly = false;
            this.DeliveryAmount.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.DeliveryAmount.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.DeliveryAmount.Size = new System.Drawing.Size(85, 40);
            this.DeliveryAmount.TabIndex = 137;
            this.DeliveryAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.DeliveryAmount.ValueType = ALVOFEN.WinControl.TextBoxEx.TextType.Decimal;
            this.DeliveryAmount.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.DeliveryAmount.WaterText = "";
            this.DeliveryAmount.WordWrap = true;
            // 
            // DeliveryCosts
            // 
            this.DeliveryCosts.BackColor = System.Drawing.Color.Transparent;
            this.DeliveryCosts.Font = new System.Drawing.Font("宋体", 10F);
            this.DeliveryCosts.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.DeliveryCosts.Icon = null;
            this.DeliveryCosts.IconIsButton = false;
            this.DeliveryCosts.IconSize = new System.Drawing.Size(20, 20);
            this.DeliveryCosts.IsPasswordChat = '\0';
            this.DeliveryCosts.IsSystemPasswordChar = false;
            this.DeliveryCosts.Lines = new string[] { "0.00" };
            this.DeliveryCosts.Location = new System.Drawing.Point(287, 177);
            this.DeliveryCosts.Margin = new System.Windows.Forms.Padding(0);
            this.DeliveryCosts.MaxLen = 1000;
            this.DeliveryCosts.MaxLength = 32767;
            this.DeliveryCosts.MouseBack = ((System.Drawing.Bitmap)(resources.GetObject("DeliveryCosts.MouseBack")));
            this.DeliveryCosts.Multiline = false;
            this.DeliveryCosts.Name = "DeliveryCosts";
            this.DeliveryCosts.NormlBack = ((System.Drawing.Bitmap)(resources.GetObject("DeliveryCosts.NormlBack")));
            this.DeliveryCosts.Padding = new System.Windows.Forms.Padding(8, 12, 28, 5);
            this.DeliveryCosts.ReadOnly = false;
            this.DeliveryCosts.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.DeliveryCosts.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.DeliveryCosts.Size = new System.Drawing.Size(85, 40);
            this.DeliveryCosts.TabIndex = 135;
            this.DeliveryCosts.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.DeliveryCosts.ValueType = ALVOFEN.WinControl.TextBoxEx.TextType.Decimal;
            this.DeliveryCosts.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.DeliveryCosts.WaterText = "";
            this.DeliveryCosts.WordWrap = true;
            // 
            // Address
            // 
            this.Address.BackColor = System.Drawing.Color.Transparent;
            this.Address.Font = new System.Drawing.Font("宋体", 10F);
            this.Address.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Address.Icon = ((System.Drawing.Image)(resources.GetObject("Address.Icon")));
            this.Address.IconIsButton = true;
            this.Address.IconSize = new System.Drawing.Size(38, 32);
            this.Address.IsPasswordChat = '\0';
            this.Address.IsSystemPasswordChar = false;
            this.Address.Lines = new string[0];
            this.Address.Location = new System.Drawing.Point(466, 9);
            this.Address.Margin = new System.Windows.Forms.Padding(0);
            this.Address.MaxLen = 200;
            this.Address.MaxLength = 32767;
            this.Address.MouseBack = ((System.Drawing.Bitmap)(resources.GetObject("Address.MouseBack")));
            this.Address.Multiline = false;
            this.Address.Name = "Address";
            this.Address.NormlBack = ((System.Drawing.Bitmap)(resources.GetObject("Address.NormlBack")));
            this.Address.Padding = new System.Windows.Forms.Padding(8, 12, 40, 5);
            this.Address.ReadOnly = false;
            this.Address.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.Address.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.Address.Size = new System.Drawing.Size(289, 40);
            this.Address.TabIndex = 30;
            this.Address.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Address.ValueType = ALVOFEN.WinControl.TextBoxEx.TextType.Text;
            this.Address.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.Address.WaterText = "";
            this.Address.WordWrap = true;
            this.Address.IconClick += new System.EventHandler(this.Address_IconClick);
            // 
            // DeliverAddress
            // 
            this.DeliverAddress.BackColor = System.Drawing.Color.Transparent;
            this.DeliverAddress.Font = new System.Drawing.Font("宋体", 10F);
            this.DeliverAddress.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.DeliverAddress.Icon = null;
            this.DeliverAddress.IconIsButton = false;
            this.DeliverAddress.IconSize = new System.Drawing.Size(20, 20);
            this.DeliverAddress.IsPasswordChat = '\0';
            this.DeliverAddress.IsSystemPasswordChar = false;
            this.DeliverAddress.Lines = new string[0];
            this.DeliverAddress.Location = new System.Drawing.Point(107, 302);
            this.DeliverAddress.Margin = new System.Windows.Forms.Padding(0);
            this.DeliverAddress.MaxLen = 200;
            this.DeliverAddress.MaxLength = 32767;
            this.DeliverAddress.MouseBack = ((System.Drawing.Bitmap)(resources.GetObject("DeliverAddress.MouseBack")));
            this.DeliverAddress.Multiline = true;
            this.DeliverAddress.Name = "DeliverAddress";
            this.DeliverAddress.NormlBack = ((System.Drawing.Bitmap)(resources.GetObject("DeliverAddress.NormlBack")));
            this.DeliverAddress.Padding = new System.Windows.Forms.Padding(8, 8, 10, 10);
            this.DeliverAddress.ReadOnly = false;
            this.DeliverAddress.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.DeliverAddress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DeliverAddress.Size = new System.Drawing.Size(265, 78);
            this.DeliverAddress.TabIndex = 25;
            this.DeliverAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.DeliverAddress.ValueType = ALVOFEN.WinControl.TextBoxEx.TextType.Text;
            this.DeliverAddress.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.DeliverAddress.WaterText = "";
            this.DeliverAddress.WordWrap = true;
            // 
            // CloseTime
            // 
            this.CloseTime.BackColor = System.Drawing.Color.Transparent;
            this.CloseTime.Font = new System.Drawing.Font("宋体", 10F);
            this.CloseTime.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.CloseTime.Icon = null;
            this.CloseTime.IconIsButton = false;
            this.CloseTime.IconSize = new System.Drawing.Size(20, 20);
            this.CloseTime.IsPasswordChat = '\0';
            this.CloseTime.IsSystemPasswordChar = false;
            this.CloseTime.Lines = new string[] { "23:59" };
            this.CloseTime.Location = new System.Drawing.Point(107, 219);
            this.CloseTime.Margin = new System.Windows.Forms.Padding(0);
            this.CloseTime.MaxLen = 5;
            this.CloseTime.MaxLength = 32767;
            this.CloseTime.MouseBack = ((System.Drawing.Bitmap)(resources.GetObject("CloseTime.MouseBack")));
            this.CloseTime.Multiline = false;
            this.CloseTime.Name = "CloseTime";
            this.CloseTime.NormlBack = ((System.Drawing.Bitmap)(resources.GetObject("CloseTime.NormlBack")));
            this.CloseTime.Padding = new System.Windows.Forms.Padding(8, 12, 28, 5);
            this.CloseTime.ReadOnly = false;
            this.CloseTime.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.CloseTime.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.CloseTime.Size = new System.Drawing.Size(115, 40);
            this.CloseTime.TabIndex = 23;
            this.CloseTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.CloseTime.ValueType = ALVOFEN.WinControl.TextBoxEx.TextType.Text;
            this.CloseTime.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.CloseTime.WaterText = "时分格式";
            this.CloseTime.WordWrap = true;
            // 
            // OpenTime
            // 
            this.OpenTime.BackColor = System.Drawing.Color.Transparent;
            this.OpenTime.Font = new System.Drawing.Font("宋体", 10F);
            this.OpenTime.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.OpenTime.Icon = null;
            this.OpenTime.IconIsButton = false;
            this.OpenTime.IconSize = new System.Drawing.Size(20, 20);
            this.OpenTime.IsPasswordChat = '\0';
            this.OpenTime.IsSystemPasswordChar = false;
            this.OpenTime.Lines = new string[] { "00:00" };
            this.OpenTime.Location = new System.Drawing.Point(107, 177);
            this.OpenTime.Margin = new System.Windows.Forms.Padding(0);
            this.OpenTime.MaxLen = 5;
            this.OpenTime.MaxLength = 32767;
            this.OpenTime.MouseBack = ((System.Drawing.Bitmap)(resources.GetObject("OpenTime.MouseBack")));
            this.OpenTime.Multiline = false;
            this.OpenTime.Name = "OpenTime";
            this.OpenTime.NormlBack = ((System.Drawing.Bitmap)(resources.GetObject("OpenTime.NormlBack")));
            this.OpenTime.Padding = new System.Windows.Forms.Padding(8, 12, 28, 5);
            this.OpenTime.ReadOnly = false;
            this.OpenTime.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.OpenTime.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.OpenTime.Size = new System.Drawing.Size(115, 40);
            this.OpenTime.TabIndex = 21;
            this.OpenTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.OpenTime.ValueType = ALVOFEN.WinControl.TextBoxEx.TextType.Text;
            this.OpenTime.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.OpenTime.WaterText = "时分格式";
            this.OpenTime.WordWrap = true;
            // 
            // PhoneNo
            // 
            this.PhoneNo.BackColor = System.Drawing.Color.Transparent;
            this.PhoneNo.Font = new System.Drawing.Font("宋体", 10F);
            this.PhoneNo.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PhoneNo.Icon = null;
            this.PhoneNo.IconIsButton = false;
            this.PhoneNo.IconSize = new System.Drawing.Size(20, 20);
            this.PhoneNo.IsPasswordChat = '\0';
            this.PhoneNo.IsSystemPasswordChar = false;
            this.PhoneNo.Lines = new string[0];
            this.PhoneNo.Location = new System.Drawing.Point(107, 135);
            this.PhoneNo.Margin = new System.Windows.Forms.Padding(0);
            this.PhoneNo.MaxLen = 50;
            this.PhoneNo.MaxLength = 32767;
            this.PhoneNo.MouseBack = ((System.Drawing.Bitmap)(resources.GetObject("PhoneNo.MouseBack")));
            this.PhoneNo.Multiline = false;
            this.PhoneNo.Name = "PhoneNo";
            this.PhoneNo.NormlBack = ((System.Drawing.Bitmap)(resources.GetObject("PhoneNo.NormlBack")));
            this.PhoneNo.Padding = new System.Windows.Forms.Padding(8, 12, 28, 5);
            this.PhoneNo.ReadOnly = false;
            this.PhoneNo.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.PhoneNo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.PhoneNo.Size = new System.Drawing.Size(265, 40);
            this.PhoneNo.TabIndex = 19;
            this.PhoneNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.PhoneNo.ValueType = ALVOFEN.WinControl.TextBoxEx.TextType.Text;
            this.PhoneNo.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.PhoneNo.WaterText = "";
            this.PhoneNo.WordWrap = true;
            // 
            // LinkMan
            // 
            this.LinkMan.BackColor = System.Drawing.Color.Transparent;
            this.LinkMan.Font = new System.Drawing.Font("宋体", 10F);
            this.LinkMan.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.LinkMan.Icon = null;
            this.LinkMan.IconIsButton = false;
            this.LinkMan.IconSize = new System.Drawing.Size(20, 20);
            this.LinkMan.IsPasswordChat = '\0';
            this.LinkMan.IsSystemPasswordChar = false;
            this.LinkMan.Lines = new string[0];
            this.LinkMan.Location = new System.Drawing.Point(107, 93);
            this.LinkMan.Margin = new System.Windows.Forms.Padding(0);
            this.LinkMan.MaxLen = 50;
            this.LinkMan.MaxLength = 32767;
            this.LinkMan.MouseBack = ((System.Drawing.Bitmap)(resources.GetObject("LinkMan.MouseBack")));
            this.LinkMan.Multiline = false;
            this.LinkMan.Name = "LinkMan";
            this.LinkMan.NormlBack = ((System.Drawing.Bitmap)(resources.GetObject("LinkMan.NormlBack")));
            this.LinkMan.Padding = new System.Windows.Forms.Padding(8, 12, 28, 5);
            this.LinkMan.ReadOnly = false;
            this.LinkMan.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.LinkMan.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.LinkMan.Size = new System.Drawing.Size(265, 40);
            this.LinkMan.TabIndex = 17;
            this.LinkMan.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.LinkMan.ValueType = ALVOFEN.WinControl.TextBoxEx.TextType.Text;
            this.LinkMan.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.LinkMan.WaterText = "";
            this.LinkMan.WordWrap = true;
            // 
            // ShopName
            // 
            this.ShopName.BackColor = System.Drawing.Color.Transparent;
            this.ShopName.Font = new System.Drawing.Font("宋体", 10F);
            this.ShopName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ShopName.Icon = null;
            this.ShopName.IconIsButton = false;
            this.ShopName.IconSize = new System.Drawing.Size(20, 20);
            this.ShopName.IsPasswordChat = '\0';
            this.ShopName.IsSystemPasswordChar = false;
            this.ShopName.Lines = new string[0];
            this.ShopName.Location = new System.Drawing.Point(107, 51);
            this.ShopName.Margin = new System.Windows.Forms.Padding(0);
            this.ShopName.MaxLen = 40;
            this.ShopName.MaxLength = 32767;
            this.ShopName.MouseBack = ((System.Drawing.Bitmap)(resources.GetObject("ShopName.MouseBack")));
            this.ShopName.Multiline = false;
            this.ShopName.Name = "ShopName";
            this.ShopName.NormlBack = ((System.Drawing.Bitmap)(resources.GetObject("ShopName.NormlBack")));
            this.ShopName.Padding = new System.Windows.Forms.Padding(8, 12, 28, 5);
            this.ShopName.ReadOnly = false;
            this.ShopName.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.ShopName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.ShopName.Size = new System.Drawing.Size(265, 40);
            this.ShopName.TabIndex = 15;
            this.ShopName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.ShopName.ValueType = ALVOFEN.WinControl.TextBoxEx.TextType.Text;
            this.ShopName.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.ShopName.WaterText = "名称长度在2-40个字节";
            this.ShopName.WordWrap = true;
            // 
            // ShopNo
            // 
            this.ShopNo.BackColor = System.Drawing.Color.Transparent;
            this.ShopNo.Font = new System.Drawing.Font("宋体", 10F);
            this.ShopNo.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ShopNo.Icon = null;
            this.ShopNo.IconIsButton = false;
            this.ShopNo.IconSize = new System.Drawing.Size(20, 20);
            this.ShopNo.IsPasswordChat = '\0';
            this.ShopNo.IsSystemPasswordChar = false;
            this.ShopNo.Lines = new string[0];
            this.ShopNo.Location = new System.Drawing.Point(107, 9);
            this.ShopNo.Margin = new System.Windows.Forms.Padding(0);
            this.ShopNo.MaxLen = 40;
            this.ShopNo.MaxLength = 32767;
            this.ShopNo.MouseBack = null;
            this.ShopNo.Multiline = false;
            this.ShopNo.Name = "ShopNo";
            this.ShopNo.NormlBack = null;
            this.ShopNo.Padding = new System.Windows.Forms.Padding(8, 12, 28, 5);
            this.ShopNo.ReadOnly = false;
            this.ShopNo.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.ShopNo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.ShopNo.Size = new System.Drawing.Size(265, 40);
            this.ShopNo.TabIndex = 13;
            this.ShopNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.ShopNo.ValueType = ALVOFEN.WinControl.TextBoxEx.TextType.Text;
            this.ShopNo.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.ShopNo.WaterText = "编码长度在3-20个字符";
            this.ShopNo.WordWrap = true;
            // 
            // toolShow
            // 
            this.toolShow.IsBalloon = true;
            // 
            // RegShop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.StoreType);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.DeliveryAmount);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.DeliveryCosts);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.plMap);
            this.Controls.Add(this.Address);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.DeliverAddress);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.CloseTime);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.OpenTime);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.PhoneNo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.LinkMan);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ShopName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ShopNo);
            this.Controls.Add(this.label1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "RegShop";
            this.Size = new System.Drawing.Size(796, 470);
            this.plMap.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ALVOFEN.Base.UC.SkinWaterTextEx ShopNo;
        private System.Windows.Forms.Label label1;
        private ALVOFEN.Base.UC.SkinWaterTextEx ShopName;
        private System.Windows.Forms.Label label2;
        private ALVOFEN.Base.UC.SkinWaterTextEx LinkMan;
        private System.Windows.Forms.Label label3;
        private ALVOFEN.Base.UC.SkinWaterTextEx PhoneNo;
        private System.Windows.Forms.Label label4;
        private ALVOFEN.Base.UC.SkinWaterTextEx OpenTime;
        private System.Windows.Forms.Label label5;
        private ALVOFEN.Base.UC.SkinWaterTextEx CloseTime;
        private System.Windows.Forms.Label label6;
        private ALVOFEN.Base.UC.SkinWaterTextEx DeliverAddress;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private ALVOFEN.Base.UC.SkinWaterTextEx Address;
        private System.Windows.Forms.Label label9;
        private ALVOFEN.WinControl.PanelEx plMap;
        private System.Windows.Forms.WebBrowser WebMap;
        private System.Windows.Forms.PictureBox pictureBox1;
        private ALVOFEN.Base.UC.SkinWaterTextEx DeliveryAmount;
        private System.Windows.Forms.Label label10;
        private ALVOFEN.Base.UC.SkinWaterTextEx DeliveryCosts;
        private System.Windows.Forms.Label label11;
        private ALVOFEN.WinControl.ButtonEx btnNext;
        private ALVOFEN.Base.UC.SkinComboBoxEx StoreType;
        private System.Windows.Forms.ToolTip toolShow;
    }
}
