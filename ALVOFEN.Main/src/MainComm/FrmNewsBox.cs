using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ALVOFEN.Base.Comm;
using ALVOFEN.Base.Entity;
using ALVOFEN.Main.Bll;
using ALVOFEN.Main.Common;
using ALVOFEN.Utility;

namespace ALVOFEN.Main.MainComm
{
    /// <summary>
    /// 右下角消息盒子：显示未读的新消息，点击或忽略后移除
    /// </summary>
    public class FrmNewsBox : Form
    {
        private UCNewItemNew _ucNews = new UCNewItemNew();
        private Timer _timerHide = new Timer();

        public FrmNewsBox()
        {
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "新消息";
            this.Size = new Size(280, 240);
            this._ucNews.Dock = DockStyle.Fill;
            this.Controls.Add(this._ucNews);
            // Clicking a message removes it from the provider, forwards it to plugins and hides
            // the box.
            this._ucNews.MessageClickEvent += (msg) =>
            {
                NewsBoxProvider.Singleton.RemoveMessage(msg, true);
                MyPluginsManage.Singleton.SendMessage(EnumSendMsgToPluginType.RecentMessageClick, msg);
                this.Hide();
            };
            // Ignoring only removes the message; the box stays open.
            this._ucNews.MessageIgnoreEvent += (msg) => NewsBoxProvider.Singleton.RemoveMessage(msg, true);
            // One-shot: the timer stops itself before hiding.
            this._timerHide.Tick += (sender, e) => { this._timerHide.Stop(); this.Hide(); };
        }

        /// <summary>
        /// 刷新消息并弹出，按设置的时间后自动隐藏
        /// </summary>
        public void RefreshWinform(List<RecentMessage> list)
        {
            this._ucNews.Init(list);
            this.Dislapy(true);
        }

        /// <summary>
        /// 显示消息盒子；isAutoHide 时按 MessageBoxDisplayTimes（秒）后隐藏
        /// </summary>
        public void Dislapy(bool isAutoHide)
        {
            // Nothing is shown while the provider returns no image.
            if (NewsBoxProvider.Singleton.GetLasterImage() == null) return;
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            // Bottom-right corner of the primary screen's working area, so the box sits above the
            // taskbar.
            this.Location = new Point(area.Right - this.Width, area.Bottom - this.Height);
            this.TopMost = GParamHelper.GetCommParmByEnum(EnumCommParam.MessageBoxDisplayTopMost) == "1";
            this.Show();
            // Stopping first restarts the countdown, so every refresh gets a full interval.
            this._timerHide.Stop();
            if (isAutoHide)
            {
                // The setting is in seconds, with 10 passed to TryInt as the fallback and a floor
                // of 1. "5" gives 5000 ms, and "0" gives 1000 ms.
                this._timerHide.Interval = Math.Max(1, StringEx.TryInt(GParamHelper.GetCommParmByEnum(EnumCommParam.MessageBoxDisplayTimes), 10)) * 1000;
                this._timerHide.Start();
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Closing only hides the box; the tray handle keeps the one instance.
            e.Cancel = e.CloseReason == CloseReason.UserClosing;
            // Hidden on every close reason; only user closes are cancelled.
            this.Hide();
            base.OnFormClosing(e);
        }
    }
}
