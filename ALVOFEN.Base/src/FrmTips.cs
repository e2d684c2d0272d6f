/*
 * A borderless, topmost, semi-transparent black form shows a short message centred over a given
 * form or control, then fades and closes by itself. The constructor stores the text and the
 * target; OnLoad measures the text through GetTextRect, sizes and places the window, then starts a
 * pool thread that lowers Opacity every 100 ms and finally calls Close. Each of those UI changes
 * is handed to GControlHelper.InvokeMethod rather than made directly on the pool thread. OnPaint
 * draws the text into the measured rectangle, centred in the window.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using ALVOFEN.Base.Comm;

namespace ALVOFEN.Base
{
    /// <summary>
    /// 提示窗口
    /// 定时释放，窗口渐渐消失后关闭。提示显示在目标窗口或控件的中央
    /// </summary>
    public class FrmTips : Form
    {
        /// <summary>
        /// Form or control the tip is centred over; it is read only in OnLoad.
        /// </summary>
        private Control father;
        private IContainer components;
        /// <summary>
        /// Margin added on each side of the text, so the window is 30 pixels wider and taller than
        /// the text area.
        /// </summary>
        private int offset = 15;
        //最小显示参数及显示尺寸
        private string message = "参数差缺!";
        /// <summary>
        /// The floor applies to the window's text area only; textsize itself keeps the measured
        /// value, which OnPaint centres inside it.
        /// </summary>
        private Size min = new Size(170, 20);
        private Size max = new Size(800, 600);
        //提示窗口大小
        private Size textsize = new Size(170, 20);
        /// <summary>
        /// 构造 ALVOFEN.Base.FrmTips
        /// </summary>
        /// <param name="msg">提示信息</param>
        /// <param name="father">父容器</param>
        public FrmTips(string msg, Control father)
        {
            InitializeComponent(); this.message = msg;
            this.father = father;
        }
        /// <summary>
        /// 窗口加载完成事件
        /// 设置提示位置及关闭方式
        /// </summary>
        /// <param name="e">参数</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            //计算窗体尺寸和透明度。如果长度小于底线时提升到底线
            textsize = GetTextRect(message);
            int w = textsize.Width;
            int h = textsize.Height;
            if (w < min.Width) w = min.Width;
            if (h < min.Height) h = min.Height;
            // Example: text measuring 100 by 15 becomes 103 by 18 in GetTextRect, is raised to 170
            // by 20, and gives a 200 by 50 window.
            Size = new Size(w + offset * 2, h + offset * 2);
            //提示的透明度
            this.Opacity = 0.8;
            // Opacity starts at 0.8, so the tip is fully transparent after 80 steps; with
            // GAppInfo.TipTime of 5, 50 steps run and it closes at 0.3.
            double opacityStep = 0.01;
            //设置提示的显示位置模块
            if (father is Form)
            {
                //当为顶级窗口时，以原始窗口直接进行定位
                if ((father as Form).TopLevel == true)
                {
                    StartPosition = FormStartPosition.Manual;
                    // A top-level form's Location is already in screen coordinates.
                    Location = new Point(father.Location.X + (father.Width - Width) / 2, father.Location.Y + (father.Height - Height) / 2);
                }
                else
                {
                    //针对父控件为窗口,直接相对于父窗口定位
                    StartPosition = FormStartPosition.Manual;
                    // A child form's Location is relative to its parent, so the parent converts it
                    // to screen coordinates.
                    Point p1 = father.Parent == null ? father.PointToScreen(father.Location) : father.Parent.PointToScreen(father.Location);
                    Location = new Point(p1.X + (father.Width - Width) / 2, p1.Y + (father.Height - Height) / 2);
                }
            }
            else
            {
                //针对控件.以控件为基础进行定位
                StartPosition = FormStartPosition.Manual;
                // Point.Empty is the control's client origin, turned into a screen point.
                Point p1 = father.PointToScreen(Point.Empty);
                Location = new Point(p1.X + (father.Width - Width) / 2, p1.Y + (father.Height - Height) / 2);
            }
            // The loop runs TipTime times 10 steps of 100 ms, so the tip stays about TipTime times
            // 1000 ms.
            ThreadPool.QueueUserWorkItem(delegate
            {
                //定时关闭功能
                for (int i = 0; i < GAppInfo.TipTime * 10; i++)
                {
                    Thread.Sleep(100);
                    GControlHelper.InvokeMethod(this, delegate
                    {
                        //逐渐变淡。达到消失效果
                        this.Opacity -= opacityStep;
                    });
                }
                GControlHelper.InvokeMethod(this, delegate
                {
                    Close();
                });
            });
        }

        /// <summary>
        /// Adds 3 pixels to the measured text, caps it at the max size and returns the area the
        /// text is drawn in.
        /// </summary>
        private Size GetTextRect(string strTips)
        {
            int width = 0, height = 0;
            System.Drawing.Graphics g = this.CreateGraphics();
            SizeF sizef = g.MeasureString(strTips, this.Font);
            g.Dispose();
            Size sz = new Size((int)sizef.Width + 3, (int)sizef.Height + 3);
            //限制窗体最大尺寸
            if (sz.Width > max.Width) 
            {
                width = max.Width;
                // Over-wide text is cut to 800 pixels and given 20 more pixels of height for the
                // wrapped part.
                sz.Height += 20;
            }
            else
            {
                width = sz.Width;
            }
            if (sz.Height > max.Height) 
            {
                height = max.Height;
            }else
            {
                height = sz.Height;
            }
            return new Size(width,height);
        }
        /// <summary>
        /// 重绘文本
        /// </summary>
        /// <param name="e">参数</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The rectangle is textsize centred in the window; text that does not fit is cut with
            // an ellipsis.
            e.Graphics.DrawString(message, this.Font, new System.Drawing.SolidBrush(ForeColor), new Rectangle((Width - textsize.Width) / 2, (Height - textsize.Height) / 2, textsize.Width, textsize.Height), new StringFormat() { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter });
        }

        #region 释放资源窗口默认提示

        /// <summary>
        /// 释放资源文件
        /// </summary>
        /// <param name="disposing">释放标志</param>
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
            this.SuspendLayout();
            // 
            // FrmTips
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(200, 50);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTips";
            this.Opacity = 0.8D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FrmTips";
            this.TopMost = true;
            this.ResumeLayout(false);

        }
        #endregion
    }
}
