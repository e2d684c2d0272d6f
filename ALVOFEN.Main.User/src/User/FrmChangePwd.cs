/*
 * Lets the current user change their password. The button handler checks the three boxes in order
 * and stops at the first failure with a message; otherwise it hashes the trimmed old and new
 * passwords and sends them with the current user's ID to the user web service. Success clears the
 * boxes, sets IsFinish and closes; an exception is shown and the form stays open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ALVOFEN.Base;
using ALVOFEN.Base.Comm;
using ALVOFEN.Main.Common;
using ALVOFEN.Main.User.WebService;
using ALVOFEN.Utility;

namespace ALVOFEN.Main.User
{
	/// <summary>
	/// 更改密码窗体
	/// </summary>
	public class FrmChangePwd : FrmChild
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private ALVOFEN.Base.UC.SkinWaterTextEx OldPwd;
		private ALVOFEN.Base.UC.SkinWaterTextEx newPWd;
		private ALVOFEN.Base.UC.SkinWaterTextEx newPWd2;
		private ALVOFEN.Base.UC.SkinButtonEx btnPWd;

		/// <summary>
		/// 构造函数
		/// </summary>
		public FrmChangePwd()
		{
			InitializeComponent();
		}

		private void btnPWd_Click(object sender, System.EventArgs e)
		{
			if (OldPwd.SkinTxt.Text.Trim() == string.Empty)
			{
				ShowControlValue(OldPwd, "请输入旧密码！");
				return;
			}
			if (newPWd.SkinTxt.Text.Trim() == string.Empty)
			{
				ShowControlValue(newPWd, "请输入新密码！");
				return;
			}
			// Length is counted after trimming, so "  12345  " has 5 characters and is rejected.
			if (newPWd.SkinTxt.Text.Trim().Length < 6)
			{
				ShowControlValue(newPWd, "登录密码长度至少为6位！");
				return;
			}
			if (newPWd2.SkinTxt.Text.Trim() == string.Empty)
			{
				ShowControlValue(newPWd2, "请输入确认密码！");
				return;
			}
			if (newPWd.SkinTxt.Text.Trim() != newPWd2.SkinTxt.Text.Trim())
			{
				ShowControlValue(newPWd2, "新密码与确认密码不一致！");
				return;
			}
			// Both values are trimmed before hashing, so spaces at either end are not part of what
			// the server receives.
			string oldpwd = EncryptToMD5.Encrypt(OldPwd.SkinTxt.Text.Trim());
			string newpwd = EncryptToMD5.Encrypt(newPWd.SkinTxt.Text.Trim());
			try
			{
				WSProvider.Singleton.UserServer.ChangePwd(AppInfo.CurUser.UserID, oldpwd, newpwd);
				// The boxes are cleared only after the service call returns without throwing.
				OldPwd.SkinTxt.Text = string.Empty;
				newPWd.SkinTxt.Text = string.Empty;
				newPWd2.SkinTxt.Text = string.Empty;
				GMsgBox.Show("更改密码成功！");
				IsFinish = true;
				Close();
			}
			catch(Exception ex)
			{
				GMsgBox.ShowErr("更改密码失败: " + ex.Message);
			}
		}

		private void ShowControlValue(Control child, string strMsg)
		{
			ShowMessage(strMsg);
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
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.OldPwd = new ALVOFEN.Base.UC.SkinWaterTextEx();
			this.newPWd = new ALVOFEN.Base.UC.SkinWaterTextEx();
			this.newPWd2 = new ALVOFEN.Base.UC.SkinWaterTextEx();
			this.btnPWd = new ALVOFEN.Base.UC.SkinButtonEx();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
			this.label2.Location = new System.Drawing.Point(48, 75);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(59, 12);
			this.label2.TabIndex = 10;
			this.label2.Text = "旧 密 码:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
			this.label3.Location = new System.Drawing.Point(48, 114);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(59, 12);
			this.label3.TabIndex = 13;
			this.label3.Text = "新 密 码:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
			this.label4.Location = new System.Drawing.Point(48, 153);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(59, 12);
			this.label4.TabIndex = 61;
			this.label4.Text = "密码确认:";
			// 
			// OldPwd
			// 
			this.OldPwd.AllowCharacter = true;
			this.OldPwd.AllowChina = true;
			this.OldPwd.AllowMoreByte = true;
			this.OldPwd.AllowNumber = true;
			this.OldPwd.AllowSpecial = true;
			this.OldPwd.AllowSpecialString = "";
			this.OldPwd.BackColor = System.Drawing.Color.Transparent;
			this.OldPwd.Font = new System.Drawing.Font("宋体", 11F);
			this.OldPwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this.OldPwd.Icon = null;
			this.OldPwd.IconIsButton = false;
			this.OldPwd.IconSize = new System.Drawing.Size(20, 20);
			this.OldPwd.IsDisplayBorderImage = true;
			this.OldPwd.IsPasswordChat = '●';
			this.OldPwd.IsSystemPasswordChar = true;
			this.OldPwd.Lines = new string[0];
			this.OldPwd.Location = new System.Drawing.Point(114, 61);
			this.OldPwd.Margin = new System.Windows.Forms.Padding(0);
			this.OldPwd.MaxLen = 1000;
			this.OldPwd.MaxLength = 32767;
			this.OldPwd.MinimumSize = new System.Drawing.Size(28, 28);
			this.OldPwd.MouseBack = null;
			this.OldPwd.Multiline = false;
			this.OldPwd.Name = "OldPwd";
			this.OldPwd.NormlBack = null;
			this.OldPwd.Padding = new System.Windows.Forms.Padding(8, 12, 30, 5);
			this.OldPwd.ReadOnly = false;
			this.OldPwd.ReadOnlyColor = System.Drawing.SystemColors.Control;
			this.OldPwd.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.OldPwd.Size = new System.Drawing.Size(262, 40);
			this.OldPwd.TabIndex = 62;
			this.OldPwd.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.OldPwd.ValueType = ALVOFEN.WinControl.TextBoxEx.TextType.String;
			this.OldPwd.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
			this.OldPwd.WaterText = "请输入旧密码";
			this.OldPwd.WordWrap = true;
			// 
			// newPWd
			// 
			this.newPWd.AllowCharacter = true;
			this.newPWd.AllowChina = true;
			this.newPWd.AllowMoreByte = true;
			this.newPWd.AllowNumber = true;
			this.newPWd.AllowSpecial = true;
			this.newPWd.AllowSpecialString = "";
			this.newPWd.BackColor = System.Drawing.Color.Transparent;
			this.newPWd.Font = new System.Drawing.Font("宋体", 11F);
			this.newPWd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this.newPWd.Icon = null;
			this.newPWd.IconIsButton = false;
			this.newPWd.IconSize = new System.Drawing.Size(20, 20);
			this.newPWd.IsDisplayBorderImage = true;
			this.newPWd.IsPasswordChat = '●';
			this.newPWd.IsSystemPasswordChar = true;
			this.newPWd.Lines = new string[0];
			this.newPWd.Location = new System.Drawing.Point(114, 100);
			this.newPWd.Margin = new System.Windows.Forms.Padding(0);
			this.newPWd.MaxLen = 1000;
			this.newPWd.MaxLength = 32767;
			this.newPWd.MinimumSize = new System.Drawing.Size(28, 28);
			this.newPWd.MouseBack = null;
			this.newPWd.Multiline = false;
			this.newPWd.Name = "newPWd";
			this.newPWd.NormlBack = null;
			this.newPWd.Padding = new System.Windows.Forms.Padding(8, 12, 30, 5);
			this.newPWd.ReadOnly = false;
			this.newPWd.ReadOnlyColor = System.Drawing.SystemColors.Control;
			this.newPWd.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.newPWd.Size = new System.Drawing.Size(262, 40);
			this.newPWd.TabIndex = 63;
			this.newPWd.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.newPWd.ValueType = ALVOFEN.WinControl.TextBoxEx.TextType.String;
			this.newPWd.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
			this.newPWd.WaterText = "请输入新密码";
			this.newPWd.WordWrap = true;
			// 
			// newPWd2
			// 
			this.newPWd2.AllowCharacter = true;
			this.newPWd2.AllowChina = true;
			this.newPWd2.AllowMoreByte = true;
			this.newPWd2.AllowNumber = true;
			this.newPWd2.AllowSpecial = true;
			this.newPWd2.AllowSpecialString = "";
			this.newPWd2.BackColor = System.Drawing.Color.Transparent;
			this.newPWd2.Font = new System.Drawing.Font("宋体", 11F);
			this.newPWd2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this.newPWd2.Icon = null;
			this.newPWd2.IconIsButton = false;
			this.newPWd2.IconSize = new System.Drawing.Size(20, 20);
			this.newPWd2.IsDisplayBorderImage = true;
			this.newPWd2.IsPasswordChat = '●';
			this.newPWd2.IsSystemPasswordChar = true;
			this.newPWd2.Lines = new string[0];
			this.newPWd2.Location = new System.Drawing.Point(114, 140);
			this.newPWd2.Margin = new System.Windows.Forms.Padding(0);
			this.newPWd2.MaxLen = 1000;
			this.newPWd2.MaxLength = 32767;
			this.newPWd2.MinimumSize = new System.Drawing.Size(28, 28);
			this.newPWd2.MouseBack = null;
			this.newPWd2.Multiline = false;
			this.newPWd2.Name = "newPWd2";
			this.newPWd2.NormlBack = null;
			this.newPWd2.Padding = new System.Windows.Forms.Padding(8, 12, 30, 5);
			this.newPWd2.ReadOnly = false;
			this.newPWd2.ReadOnlyColor = System.Drawing.SystemColors.Control;
			this.newPWd2.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.newPWd2.Size = new System.Drawing.Size(262, 40);
			this.newPWd2.TabIndex = 64;
			this.newPWd2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.newPWd2.ValueType = ALVOFEN.WinControl.TextBoxEx.TextType.String;
			this.newPWd2.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
			this.newPWd2.WaterText = "确认新密码";
			this.newPWd2.WordWrap = true;
			// 
			// btnPWd
			// 
			this.btnPWd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
			this.btnPWd.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
			this.btnPWd.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.btnPWd.ControlState = ALVOFEN.WinControl.ControlState.Normal;
			this.btnPWd.Create = false;
			this.btnPWd.DownBack = global::ALVOFEN.Main.User.Properties.Resources.btn_blue_click;
			this.btnPWd.DrawType = ALVOFEN.WinControl.DrawStyle.Clip;
			this.btnPWd.ForeColor = System.Drawing.Color.White;
			this.btnPWd.ImageWidth = 18;
			this.btnPWd.Location = new System.Drawing.Point(273, 189);
			this.btnPWd.MouseBack = global::ALVOFEN.Main.User.Properties.Resources.btn_blue_hover;
			this.btnPWd.Name = "btnPWd";
			this.btnPWd.NormlBack = global::ALVOFEN.Main.User.Properties.Resources.btn_blue_normal;
			this.btnPWd.Palace = true;
			this.btnPWd.Radius = 4;
			this.btnPWd.RoundStyle = ALVOFEN.WinControl.RoundStyle.All;
			this.btnPWd.Size = new System.Drawing.Size(100, 30);
			this.btnPWd.TabIndex = 32;
			this.btnPWd.Text = " 更改密码";
			this.btnPWd.UseVisualStyleBackColor = false;
			this.btnPWd.Click += new System.EventHandler(this.btnPWd_Click);
			// 
			// FrmChangePwd
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(419, 248);
			this.Controls.Add(this.btnPWd);
			this.Controls.Add(this.newPWd2);
			this.Controls.Add(this.newPWd);
			this.Controls.Add(this.OldPwd);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Name = "FrmChangePwd";
			this.Text = "密码更改";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
