 /*
  * Shows a prompt asking whether closing the window should minimise the program to the system tray
  * or quit it, with a "don't remind me" box. On load it fills the controls from the ExitTips and
  * ExitMin common parameters. OK saves both settings and sets IsFinish to true; Cancel saves
  * nothing and sets IsFinish to false. OnPaint draws a translucent band across the bottom of the
  * form.
  */
 using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ALVOFEN.Base;
using ALVOFEN.Base.Comm;
using ALVOFEN.WinControl;

namespace ALVOFEN.Main
{
    /// <summary>
    /// 关闭提示
    /// </summary>
    public class FrmCloseTips : ALVOFEN.Base.FrmChild
    {
        private IContainer components;
        private Label lbText;
        private PictureBox picImage;
        private ButtonEx btnOK;
        private ButtonEx btnClose;
        private RadioButtonEx rdMin;
        private RadioButtonEx rdQuit;
        private CheckBoxEx chkCue;

        public FrmCloseTips()
        {
            InitializeComponent();
        }

        #region 确定
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Stored inverted: "1" means keep showing this dialog, so ticking "don't remind me"
            // saves "0". Load reads it back the same way.
            GParamHelper.UpdateCommParmByEnum(EnumCommParam.ExitTips, !chkCue.Checked ? "1":"0");
            // Stores "1" when minimise is selected and "0" for quit, which Load maps back to the
            // radio buttons.
            GParamHelper.UpdateCommParmByEnum(EnumCommParam.ExitMin, rdMin.Checked ? "1" : "0");

            // IsFinish is set before Close so it already holds the result while the form is
            // closing.
            this.IsFinish = true;
            this.Close();
        }
        #endregion

        #region 取消
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Cancel leaves both stored parameters unchanged.
            this.IsFinish = false;
            this.Close();
        }
        #endregion

        #region FrmCloseTips_Load
        private void FrmCloseTips_Load(object sender, EventArgs e)
        {
            // Any value other than "1" leaves the box ticked.
            chkCue.Checked = GParamHelper.GetCommParmByEnum(EnumCommParam.ExitTips) == ("1") ? false:true;
            rdMin.Checked = GParamHelper.GetCommParmByEnum(EnumCommParam.ExitMin) == ("1") ? true:false;
            // Set explicitly so exactly one option is selected. Any ExitMin value other than "1"
            // selects quit.
            rdQuit.Checked = !rdMin.Checked;
        }
        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Alpha 150 over the form's own colour gives a translucent band across the bottom 40
            // px behind the buttons.
            SolidBrush solidBrush = new SolidBrush(Color.FromArgb(150, this.BackColor));

            // Height is the outer form height, so the band is measured up from the outer bottom
            // edge rather than the client area.
            e.Graphics.FillRectangle(solidBrush, new Rectangle(new Point(0, this.Height - 40), new Size(this.Width, 40)));
        }

        protected override void Dispose(bool disposing)
        {
            // chkCue is the only control built with the components container, so it is disposed
            // here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmCloseTips));
            this.lbText = new Label();
            this.picImage = new PictureBox();
            this.btnOK = new ButtonEx();
            this.btnClose = new ButtonEx();
            this.rdMin = new RadioButtonEx();
            this.rdQuit = new RadioButtonEx();
            this.chkCue = new CheckBoxEx(this.components);
            ((ISupportInitialize)(this.picImage)).BeginInit();
            this.SuspendLayout();
            // 
            // lbText
            // 
            this.lbText.AutoSize = true;
            this.lbText.BackColor = Color.Transparent;
            this.lbText.Font = new Font("宋体", 9F);
            this.lbText.ForeColor = Color.FromArgb(68, 68, 68);
            this.lbText.Location = new Point(94, 54);
            this.lbText.Name = "lbText";
            this.lbText.Size = new Size(155, 12);
            this.lbText.TabIndex = 14;
            this.lbText.Text = "您点击了关闭按钮，您是想:\r\n";
            this.lbText.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // picImage
            // 
            this.picImage.BackColor = Color.Transparent;
            this.picImage.BackgroundImageLayout = ImageLayout.Center;
            this.picImage.Image = ALVOFEN.Main.Properties.Resources.msg_info;
            this.picImage.Location = new Point(21, 52);
            this.picImage.Name = "picImage";
            this.picImage.Size = new Size(60, 60);
            this.picImage.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picImage.TabIndex = 13;
            this.picImage.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            this.btnOK.BackColor = Color.FromArgb(200, 200, 200);
            this.btnOK.BackRectangle = new Rectangle(10, 10, 10, 10);
            this.btnOK.BaseColor = Color.FromArgb(230, 230, 230);
            this.btnOK.ControlState = ControlState.Normal;
            this.btnOK.Create = false;
            this.btnOK.DownBack = (Image)resources.GetObject("btnOK.DownBack");
            this.btnOK.DrawType = DrawStyle.Img;
            this.btnOK.ForeColor = SystemColors.ControlText;
            this.btnOK.ImageWidth = 18;
            this.btnOK.Location = new Point(141, 135);
            this.btnOK.MouseBack = (Image)resources.GetObject("btnOK.MouseBack");
            this.btnOK.Name = "btnOK";
            this.btnOK.NormlBack = (Image)resources.GetObject("btnOK.NormlBack");
            this.btnOK.Palace = true;
            this.btnOK.Radius = 3;
            this.btnOK.RoundStyle = RoundStyle.All;
            this.btnOK.Size = new Size(89, 30);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            this.btnClose.BackColor = Color.FromArgb(200, 200, 200);
            this.btnClose.BackRectangle = new Rectangle(10, 10, 10, 10);
            this.btnClose.BaseColor = Color.FromArgb(230, 230, 230);
            this.btnClose.ControlState = ControlState.Normal;
            this.btnClose.Create = false;
            this.btnClose.DownBack = (Image)resources.GetObject("btnClose.DownBack");
            this.btnClose.DrawType = DrawStyle.Img;
            this.btnClose.ForeColor = SystemColors.ControlText;
            this.btnClose.ImageWidth = 18;
            this.btnClose.Location = new Point(236, 135);
            this.btnClose.MouseBack = (Image)resources.GetObject("btnClose.MouseBack");
            this.btnClose.Name = "btnClose";
            this.btnClose.NormlBack = (Image)resources.GetObject("btnClose.NormlBack");
            this.btnClose.Palace = true;
            this.btnClose.Radius = 3;
            this.btnClose.RoundStyle = RoundStyle.All;
            this.btnClose.Size = new Size(89, 30);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "取消";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // rdMin
            // 
            this.rdMin.AutoSize = true;
            this.rdMin.BackColor = Color.Transparent;
            this.rdMin.BaseColor = Color.Gray;
            this.rdMin.ControlState = ControlState.Normal;
            this.rdMin.DownBack = null;
            this.rdMin.Font = new Font("宋体", 9F);
            this.rdMin.ForeColor = Color.FromArgb(68, 68, 68);
            this.rdMin.LightEffect = false;
            this.rdMin.Location = new Point(96, 75);
            this.rdMin.MouseBack = null;
            this.rdMin.Name = "rdMin";
            this.rdMin.NormlBack = null;
            this.rdMin.SelectedDownBack = null;
            this.rdMin.SelectedMouseBack = null;
            this.rdMin.SelectedNormlBack = null;
            this.rdMin.Size = new Size(197, 16);
            this.rdMin.TabIndex = 1;
            this.rdMin.TabStop = true;
            this.rdMin.Text = "最小化到系统托盘区,不退出程序";
            this.rdMin.UseVisualStyleBackColor = false;
            // 
            // rdQuit
            // 
            this.rdQuit.AutoSize = true;
            this.rdQuit.BackColor = Color.Transparent;
            this.rdQuit.BaseColor = Color.Gray;
            this.rdQuit.ControlState = ControlState.Normal;
            this.rdQuit.DownBack = null;
            this.rdQuit.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.rdQuit.ForeColor = Color.FromArgb(68, 68, 68);
            this.rdQuit.LightEffect = false;
            this.rdQuit.Location = new Point(96, 102);
            this.rdQuit.MouseBack = null;
            this.rdQuit.Name = "rdQuit";
            this.rdQuit.NormlBack = null;
            this.rdQuit.SelectedDownBack = null;
            this.rdQuit.SelectedMouseBack = null;
            this.rdQuit.SelectedNormlBack = null;
            this.rdQuit.Size = new Size(71, 16);
            this.rdQuit.TabIndex = 2;
            this.rdQuit.TabStop = true;
            this.rdQuit.Text = "退出程序";
            this.rdQuit.UseVisualStyleBackColor = false;
            // 
            // chkCue
            // 
            this.chkCue.AutoSize = true;
            this.chkCue.BackColor = Color.Transparent;
            this.chkCue.ControlState = ControlState.Normal;
            this.chkCue.DownBack = null;
            this.chkCue.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.chkCue.ForeColor = Color.FromArgb(68, 68, 68);
            this.chkCue.LightEffect = false;
            this.chkCue.Location = new Point(13, 141);
            this.chkCue.MouseBack = null;
            this.chkCue.Name = "chkCue";
            this.chkCue.NormlBack = null;
            this.chkCue.SelectedDownBack = null;
            this.chkCue.SelectedMouseBack = null;
            this.chkCue.SelectedNormlBack = null;
            this.chkCue.Size = new Size(72, 16);
            this.chkCue.TabIndex = 3;
            this.chkCue.Text = "不再提醒";
            this.chkCue.UseVisualStyleBackColor = false;
            // 
            // FrmCloseTips
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(334, 169);
            this.Controls.Add(this.chkCue);
            this.Controls.Add(this.rdQuit);
            this.Controls.Add(this.rdMin);
            this.Controls.Add(this.lbText);
            this.Controls.Add(this.picImage);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnClose);
            this.Name = "FrmCloseTips";
            this.Text = "关闭提示";
            this.Load += new EventHandler(this.FrmCloseTips_Load);
            ((ISupportInitialize)(this.picImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
