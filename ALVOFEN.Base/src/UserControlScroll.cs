/*
 * Scrollable container: content sits in plMain, and the custom vertical bar scrolls it by setting
 * plMain.Top to the negative of the bar's value. ResetScroll runs whenever the control or plMain
 * changes size. When the content fits, ResetScroll parks the bar off the right edge; otherwise it
 * sizes the bar's range to the overflow. _isSizeChanging blocks re-entry, because ResetScroll
 * itself resizes plMain. Mouse wheel steps move the content 40 pixels at a time.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ALVOFEN.Base
{
    public class UserControlScroll : UserControlBase
    {
        protected System.Windows.Forms.Panel plMain;
        private ALVOFEN.WinControl.SkinVScrollBar vsbar;

        /// <summary>
        /// 正在处理布局
        /// </summary>
        [System.ComponentModel.Category("设置"),System.ComponentModel.Description("正在处理布局")]
        public bool IsLayout { get; protected set; }

        protected object lockobject = new object();
        public UserControlScroll()
        {
            InitializeComponent();
            // ResetScroll sets plMain.Width, which raises this event again; the _isSizeChanging
            // check stops that recursion.
            plMain.SizeChanged += (sender1, e1) =>
                {
                    if (!_isSizeChanging)
                    {
                        this.ResetScroll();
                    }
                };
        }

        private void InitializeComponent()
        {
            this.plMain = new System.Windows.Forms.Panel();
            this.vsbar = new ALVOFEN.WinControl.SkinVScrollBar();
            this.SuspendLayout();
            // 
            // plMain
            // 
            this.plMain.BackColor = System.Drawing.Color.White;
            this.plMain.Location = new System.Drawing.Point(0, 0);
            this.plMain.Margin = new System.Windows.Forms.Padding(0);
            this.plMain.Name = "plMain";
            this.plMain.Size = new System.Drawing.Size(385, 0);
            this.plMain.TabIndex = 1;
            // 
            // vsbar
            // 
            this.vsbar.BackHover = System.Drawing.Color.DarkGray;
            this.vsbar.BackNormal = System.Drawing.Color.Silver;
            this.vsbar.BackPressed = System.Drawing.Color.DimGray;
            this.vsbar.Base = System.Drawing.Color.FromArgb(230, 230, 230);
            this.vsbar.Border = System.Drawing.Color.FromArgb(230, 230, 230);
            this.vsbar.Fore = System.Drawing.Color.FromArgb(230, 230, 230);
            this.vsbar.InnerBorder = System.Drawing.Color.Transparent;
            this.vsbar.Location = new System.Drawing.Point(388, 0);
            this.vsbar.Name = "vsbar";
            this.vsbar.Size = new System.Drawing.Size(12, 428);
            this.vsbar.TabIndex = 2;
            // 
            // UserControlScroll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.vsbar);
            this.Controls.Add(this.plMain);
            this.Name = "UserControlScroll";
            this.Size = new System.Drawing.Size(400, 428);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Does nothing here; derived controls can override it.
        /// </summary>
        public virtual void CreateRows<T>(List<T> datasource) { }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (!_isSizeChanging)
            {
                this.ResetScroll();
            }
        }

        protected bool _isSizeChanging;
        public virtual void ResetScroll() 
        {
            if (null == this.plMain)
            {
                return;
            }
            _isSizeChanging = true;
            // When the content fits, the bar is moved to Width + 10, past the right edge, instead
            // of being hidden, so its Visible setting is left unchanged.
            if (this.plMain.Height <= this.Height)
            {
                this.plMain.Width = this.Width;
                this.plMain.Top = 0;

                this.vsbar.Location = new System.Drawing.Point(this.Width + 10, 0);
            }
            else
            {
                this.plMain.Top = 0;
                this.plMain.Width = this.Width - this.vsbar.Width;
                this.vsbar.Minimum = 0;
                // Value is reset to 0 to match plMain.Top = 0, so each reset scrolls back to the
                // top.
                this.vsbar.Value = 0;
                // Example: a panel 1000 high in a 428-high control gives Maximum 572, plus 40
                // makes 612, LargeChange 100 and SmallChange 33.
                this.vsbar.Maximum = this.plMain.Height - this.Height;
                this.vsbar.Maximum += 40;
                this.vsbar.LargeChange = this.plMain.Height / 10;
                this.vsbar.SmallChange = this.vsbar.LargeChange / 3;
                // Removing the handler before adding it keeps exactly one handler attached,
                // however often ResetScroll runs.
                this.vsbar.Scroll -= new ScrollEventHandler(vsbar_Scroll);
                this.vsbar.Scroll += new ScrollEventHandler(vsbar_Scroll);
                this.vsbar.Location = new System.Drawing.Point(this.Width - this.vsbar.Width, 0);
                this.vsbar.Size = new System.Drawing.Size(this.vsbar.Width, this.Height);
                this.vsbar.BringToFront();
                this.vsbar.Invalidate();
                this.vsbar.Refresh();
            }
            _isSizeChanging = false;   
        }

        protected void vsbar_Scroll(object sender, ScrollEventArgs e)
        {
            this.plMain.Top = -this.vsbar.Value;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (this.vsbar.Visible && this.plMain.Height > this.Height)
            {
                // A positive Delta scrolls up 40 and stops at 0 (for example, Value 20 becomes 0);
                // a negative Delta scrolls down and stops at Maximum.
                if (e.Delta > 0)
                {
                    if (this.vsbar.Value - 40 > 0)
                    {
                        this.vsbar.Value -= 40;
                    }
                    else
                    {
                        this.vsbar.Value = 0;
                    }
                }
                else
                {
                    if (this.vsbar.Maximum > this.vsbar.Value + 40)
                    {
                        this.vsbar.Value += 40;
                    }
                    else
                    {
                        this.vsbar.Value = this.vsbar.Maximum;
                    }
                }
                this.plMain.Top = -this.vsbar.Value;
            }
        }
    }
}
