/*
 * A Panel that shows a loading notice: OnPaint draws a fixed message centered both horizontally
 * and vertically over the whole panel in ForeColor, which InitializeComponent sets to dark gray
 * (68, 68, 68).
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ALVOFEN.Base.UC
{
    public class UCLoadPage : Panel
    {
        public UCLoadPage()
        {
            InitializeComponent();

        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            e.Graphics.DrawString("请等待,正在加载页面...",
                this.Font, new SolidBrush(this.ForeColor),
                new Rectangle(0, 0, this.Width, this.Height),
                new StringFormat()
                { 
                    Alignment=StringAlignment.Center,
                    LineAlignment =StringAlignment.Center
                });
           
        }
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UCLoadPage
            // 
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.ResumeLayout(false);

        }
        #endregion
    }
}
