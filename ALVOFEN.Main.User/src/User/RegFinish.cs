/*
 * Builds a fixed 796x470 white page with a success label and a button whose click raises
 * FinishEvent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ALVOFEN.Base;
using ALVOFEN.Base.UC;

namespace ALVOFEN.Main.User
{
    /// <summary>
    /// 注册完成（注册向导最后一页）
    /// </summary>
    public class RegFinish : UserControlBase
    {
        /// <summary>
        /// A plain delegate field rather than an event, so assigning it replaces any earlier
        /// handler and outside code can invoke it.
        /// </summary>
        public EventHandler FinishEvent;

        private Label lbTips;
        private SkinButtonEx btnFinish;

        public RegFinish()
        {
            lbTips = new Label { Text = "恭喜您，注册成功！", Font = new Font("宋体", 14F), AutoSize = true, Location = new Point(300, 150) };
            btnFinish = new SkinButtonEx { Text = "完成", Size = new Size(100, 30), Location = new Point(348, 220), Radius = 4, RoundStyle = ALVOFEN.WinControl.RoundStyle.All, NormlBack = Properties.Resources.btn_blue_normal, MouseBack = Properties.Resources.btn_blue_hover, DownBack = Properties.Resources.btn_blue_click };
            // With no handler assigned, clicking the button does nothing.
            btnFinish.Click += (sender, e) => { if (FinishEvent != null) FinishEvent(this, EventArgs.Empty); };
            BackColor = Color.White;
            Size = new Size(796, 470);
            Controls.Add(lbTips);
            Controls.Add(btnFinish);
        }
    }
}
