/*
 * A bordered panel whose button click hands a fixed URL to a new, unshown WebBrowser to navigate.
 * Any exception from that is logged, not rethrown.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ALVOFEN.Main.Main360
{
	public partial class MCustomer : UserControl
	{
        public MCustomer()
		{
			InitializeComponent();
		}

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Drawing after the base paint keeps the grey frame on top. The 2-pixel pen straddles
            // the control edge, so roughly one pixel shows per side.
            e.Graphics.DrawRectangle(new Pen(Color.FromArgb(194, 194, 194), 2), new Rectangle(0, 0, this.Width, this.Height));
        }

        private void btnChangeMode_Click(object sender, EventArgs e)
        {
            try
            {
                string url = "tencent://message/?Menu=yes&uin=10000&Service=58&SigT=SIGT_PLACEHOLDER&SigU=SIGU_PLACEHOLDER";
                
                if (!string.IsNullOrEmpty(url))
                {
                    WebBrowser wb = new WebBrowser();
                    wb.Navigate(url);
                }
            }
            catch (Exception exc)
            {
                // The user sees nothing; only the log records the failure.
                ALVOFEN.Main.Common.LogMange.WriteException("打开QQ失败:" + exc.Message);
            }
        }
	}
}
