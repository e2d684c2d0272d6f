/*
 * A preset skinned button that shows an optional tooltip just below itself while the mouse is over
 * it. The constructor sets its colors, its three state images from the resources, its rounding and
 * its size. OnMouseEnter calls ShowToolTip when ToolTipText is not empty, and OnMouseLeave hides
 * the tooltip. A single ToolTip instance is created on the first show and then reused by every
 * later show and hide.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ALVOFEN.Base.Properties;
using ALVOFEN.WinControl;

namespace ALVOFEN.Base.UC
{
    /// <summary>
    ///     自定义按钮
    /// </summary>
    public class SkinButtonEx : ButtonEx
    {
        /// <summary>
        /// Stays null until a tooltip is first shown, which is why OnMouseLeave checks it before
        /// hiding.
        /// </summary>
        private ToolTip toolTip;

        /// <summary>
        ///     提示语句
        /// </summary>
        [Description("提示语句")]
        public string ToolTipText { get; set; }

        public SkinButtonEx()
        {
            BackColor = Color.FromArgb(200, 200, 200);
            BaseColor = Color.FromArgb(230, 230, 230);
            ControlState = ControlState.Out;
            DownBack = Resources.btn_main_click;
            DrawType = DrawStyle.MouseClick;
            ForeColor = Color.White;
            MouseBack = Resources.btn_main_hover;
            Name = "SkinButtonEx";
            NormlBack = Resources.btn_main_normal;
            Palace = true;
            Radius = 4;
            RoundStyle = RoundStyle.Round;
            Size = new Size(100, 30);
            TabIndex = 32;
            Text = "";
            UseVisualStyleBackColor = false;
        }

        /// <summary>
        ///     鼠标覆盖事件
        /// </summary>
        /// <param name="e">传递鼠标覆盖结果</param>
        protected override void OnMouseEnter(System.EventArgs e)
        {
            base.OnMouseEnter(e);

            if (!string.IsNullOrEmpty(ToolTipText))
            {
                // The point is relative to the button, so (0, Height) puts the tooltip at its
                // bottom-left corner; for the default 100x30 size that is (0, 30).
                ShowToolTip(ToolTipText, new System.Drawing.Point(0, Height));
            }
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            if (null != toolTip)
            {
                toolTip.Hide(this);
            }
        }

        /// <summary>
        /// When called off the UI thread, the work is sent through Invoke. Both paths create the
        /// ToolTip if needed and show the text for 3000 milliseconds.
        /// </summary>
        private void ShowToolTip(string strmsg, System.Drawing.Point p)
        {
            if (this.InvokeRequired)
            {
                System.Windows.Forms.MethodInvoker mi = () =>
                {
                    if (null == toolTip)
                    {
                        toolTip = new System.Windows.Forms.ToolTip();
                    }
                    toolTip.Show(strmsg + " ", this, p, 3000);
                };
                this.Invoke(mi);
            }
            else
            {
                if (null == toolTip)
                {
                    toolTip = new System.Windows.Forms.ToolTip();
                }
                toolTip.Show(strmsg + " ", this, p, 3000);
            }
        }
    }
}
