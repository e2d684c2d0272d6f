/*
 * Draws a header strip: an optional title at the top left and a grey dashed rule running to within
 * 10 pixels of the right edge. Setting the title or resizing the control triggers a repaint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ALVOFEN.Base;

namespace ALVOFEN.Main.Main
{
    /// <summary>
    /// 界面方块
    /// </summary>
    internal class UCDisplay : UserControlBase
    {
        public UCDisplay()
        {
            InitializeComponent();
            //双缓冲
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            // ResizeRedraw repaints the whole control on every size change, so the rule's end
            // point at Width - 10 follows the new width instead of leaving old pixels behind.
            this.ResizeRedraw = true;
        }
        string _Title = String.Empty;
        /// <summary>
        /// 标题
        /// </summary>
        [Category("界面"), DescriptionAttribute("标题")]
        public string Title
        {
            get { return _Title; }
            // Invalidate schedules a repaint, so a new title shows at once; a null or empty title
            // draws nothing.
            set { _Title = value; Invalidate(); }
        }
        /// <summary>
        /// 重绘系统事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (!string.IsNullOrEmpty(_Title))
                e.Graphics.DrawString(_Title, this.Font, new SolidBrush(this.ForeColor), new Rectangle(10, 10, 70, 15));

            // The rule sits at y = 15 and starts at x = 70; on the default 288-pixel width it ends
            // at x = 278. The title box spans x 10 to 80, so the two share the 70 to 80 range.
            e.Graphics.DrawLine(new Pen(Color.Gray, 1) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash }
                                     , new Point(70, 15), new Point(Width - 10, 15));

        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; everything else is left to the base
            // class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UCDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCDisplay";
            this.Size = new System.Drawing.Size(288, 30);
            this.ResumeLayout(false);
        }
    }
}
