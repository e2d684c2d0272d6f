/*
 * Collects a feedback text and a contact detail, checks that neither is blank, and submits them as
 * a Suggestion on a thread-pool thread. The multiline content box starts hidden and is shown when
 * the background panel is clicked. While a request runs, both inputs are disabled. The worker
 * thread shows a loading state, then a result message, and re-enables the inputs through
 * InvokeMethod.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ALVOFEN.Main.Common;
using ALVOFEN.Utility;
using ALVOFEN.WinControl;
using System.Threading;
using ALVOFEN.Main.InitService;

namespace ALVOFEN.Main
{
    public class FrmSuggest : ALVOFEN.Base.FrmChild
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel plMain;
        private ALVOFEN.WinControl.ButtonEx btnOK;
        private System.Windows.Forms.TextBox txtLinkMan;
        private System.Windows.Forms.TextBox txtContent;

        public FrmSuggest()
        {
            InitializeComponent();
            InitEvent();
        }

        private void InitEvent()
        {
            // When the contact field gets focus and the content box is blank, the content box is
            // hidden and the panel's background image is uncovered. Clicking the panel brings the
            // box back.
            txtLinkMan.GotFocus += (sender1, e1) =>
            {
                if (txtContent.Text.Trim() == string.Empty)
                {
                    txtContent.Visible = false;
                }
            };
            plMain.Click += (sender1, e1) =>
            {
                txtContent.Visible = true;
                txtContent.Focus();
            };
            btnOK.Click += (sender1, e1) =>
            {
                SaveUserSuggestion();
            };
        }

        private void SaveUserSuggestion()
        {
            // Both checks trim the text, so input made only of whitespace counts as empty. The
            // content is checked first, so only one prompt is shown at a time.
            if (string.IsNullOrEmpty(txtContent.Text.Trim()))
            {
                this.ShowMessage("请输入您的反馈建议！");
                return;
            }
            if (string.IsNullOrEmpty(txtLinkMan.Text.Trim()))
            {
                this.ShowMessage("请输入您的联系方式！");
                return;
            }
            // Disabling the inputs keeps their text from changing while the request is in flight.
            txtContent.Enabled = false;
            txtContent.BackColor = Color.White;//解决禁用之后灰的的问题
            txtLinkMan.Enabled = false;
            txtLinkMan.BackColor = Color.White;//解决禁用之后灰的的问题
            // All values are captured here on the UI thread, so the worker reads only this object
            // and never touches the text boxes.
            Suggestion _Suggestion = new Suggestion()
            {
                CompanyID = AppInfo.CurCompany.CompanyID,
                ContactInfo = txtLinkMan.Text.Trim(),
                Remark = txtContent.Text.Trim(),
                UserID = AppInfo.CurUser.UserID,
                UserName = AppInfo.CurUser.LoginName,
                CreateDate = System.DateTime.Now
            };
            // RefreshLoading and ShowMessage are called straight from the worker, while control
            // changes go through InvokeMethod.
            ThreadPool.QueueUserWorkItem((d) =>
            {
                RefreshLoading(true, this);
                SuccessReult<int> _SuccessReult = WebService.WSProvider.Singleton.InitServer.SaveUserSuggestion(_Suggestion);
                RefreshLoading(false, this);
                // On success both fields are re-enabled, but only the content is cleared. On
                // failure the text is kept so the user can submit again.
                if (_SuccessReult.IsSuccess)
                {
                    this.ShowMessage("提交成功");
                    this.InvokeMethod(() =>
                    {
                        txtContent.Enabled = true;
                        txtContent.Text = string.Empty;
                        txtLinkMan.Enabled = true;
                    });
                }
                else
                {
                    this.ShowMessage(string.Format("提交失败,失败原因为:{0}", _SuccessReult.Message));
                    this.InvokeMethod(() =>
                    {
                        txtContent.Enabled = true;
                        txtLinkMan.Enabled = true;
                    });
                }
            });

        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSuggest));
            this.plMain = new System.Windows.Forms.Panel();
            this.txtContent = new System.Windows.Forms.TextBox();
            this.txtLinkMan = new System.Windows.Forms.TextBox();
            this.btnOK = new ALVOFEN.WinControl.ButtonEx();
            this.plMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // plMain
            // 
            this.plMain.BackColor = System.Drawing.Color.White;
            this.plMain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("plMain.BackgroundImage")));
            this.plMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.plMain.Controls.Add(this.txtContent);
            this.plMain.Controls.Add(this.txtLinkMan);
            this.plMain.Location = new System.Drawing.Point(27, 49);
            this.plMain.Name = "plMain";
            this.plMain.Size = new System.Drawing.Size(494, 319);
            this.plMain.TabIndex = 0;
            // 
            // txtContent
            // 
            this.txtContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtContent.Location = new System.Drawing.Point(10, 13);
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.Size = new System.Drawing.Size(462, 239);
            this.txtContent.TabIndex = 1;
            this.txtContent.Visible = false;
            // 
            // txtLinkMan
            // 
            this.txtLinkMan.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLinkMan.Location = new System.Drawing.Point(82, 283);
            this.txtLinkMan.MaxLength = 200;
            this.txtLinkMan.Multiline = true;
            this.txtLinkMan.Name = "txtLinkMan";
            this.txtLinkMan.Size = new System.Drawing.Size(225, 15);
            this.txtLinkMan.TabIndex = 0;
            this.txtLinkMan.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnOK.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.btnOK.BaseColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnOK.ControlState = ALVOFEN.WinControl.ControlState.Normal;
            this.btnOK.Create = false;
            this.btnOK.DownBack = ((System.Drawing.Image)(resources.GetObject("btnOK.DownBack")));
            this.btnOK.DrawType = ALVOFEN.WinControl.DrawStyle.Img;
            this.btnOK.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.btnOK.ImageWidth = 18;
            this.btnOK.Location = new System.Drawing.Point(409, 377);
            this.btnOK.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnOK.MouseBack")));
            this.btnOK.Name = "btnOK";
            this.btnOK.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnOK.NormlBack")));
            this.btnOK.Palace = true;
            this.btnOK.Radius = 4;
            this.btnOK.RoundStyle = ALVOFEN.WinControl.RoundStyle.All;
            this.btnOK.Size = new System.Drawing.Size(100, 30);
            this.btnOK.TabIndex = 0;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "提交建议";
            this.btnOK.UseVisualStyleBackColor = false;
            // 
            // FrmSuggest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(539, 421);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.plMain);
            this.Name = "FrmSuggest";
            this.Text = "反馈建议";
            this.plMain.ResumeLayout(false);
            this.plMain.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
