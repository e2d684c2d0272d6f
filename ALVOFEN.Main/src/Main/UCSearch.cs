/*
 * A search box that shows a watermark until it is clicked, then reveals a borderless text box and
 * passes its trimmed text to QueryEvent. ChangeMode(true), called from OnClick or OnGotFocus,
 * shows the hidden text box; ChangeMode(false) hides it again when it loses focus while empty.
 * OnPaint draws the watermark outside edit mode and a light bottom rule in edit mode. A query is
 * sent on every key release in the text box and on each click of the search button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ALVOFEN.Main.Properties;
using ALVOFEN.WinControl;

namespace ALVOFEN.Main.Main
{
    /// <summary>
    /// 搜索框
    /// </summary>
    public class UCSearch : UserControl
    {
        /// <summary>
        /// 提交查询
        /// </summary>
        /// <param name="data"></param>
        public delegate void QueryHandler(string data);
        /// <summary>
        /// This receives the trimmed text box contents; while it is null, queries are dropped.
        /// </summary>
        public QueryHandler QueryEvent;

        /// <summary>
        /// 初始化代码
        /// </summary>
        public UCSearch()
        {
            InitializeComponent();
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.StandardDoubleClick, false);
            // Selectable lets the control itself take focus, and gaining focus goes through
            // OnGotFocus into edit mode.
            SetStyle(ControlStyles.Selectable, true);
            UpdateStyles();
            txtValue.LostFocus += txtValue_LostFocus;
            txtValue.GotFocus += txtValue_GotFocus;

            txtValue.KeyUp += txtValue_KeyUp;
        }
        /// <summary>
        /// 键盘事件
        /// </summary>
        private void txtValue_KeyUp(object sender, KeyEventArgs e)
        {
            // Every key release, including navigation keys, sends a query, so the handler sees the
            // text as it is typed.
            btnSearch_Click(sender, e);
        }
        /// <summary>
        /// 设置当前为编辑状态
        /// </summary>
        private void txtValue_GotFocus(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 失去编辑状态
        /// </summary>
        private void txtValue_LostFocus(object sender, EventArgs e)
        {
            // The box leaves edit mode only when it is empty and not focused, so any typed text
            // keeps it on screen.
            if (txtValue.Text.Length == 0 && !string.IsNullOrEmpty(WaterText) && !txtValue.Focused)
            {
                ChangeMode(false);
            }
        }
        /// <summary>
        ///     搜索按钮
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (QueryEvent != null)
                QueryEvent(txtValue.Text.Trim());
        }

        private string WaterText
        {
            get
            {
                return Resources.Str_UCSearch_WaterText;
            }
        }
        /// <summary>
        /// 是否处理编辑状态
        /// </summary>
        private bool IsEdit
        {
            // Once the text box is visible this stays true, whatever its focus or text.
            get { return txtValue.Visible || txtValue.Focused || (txtValue.Text.Length > 0); }
        }
        /// <summary>
        /// 背景色
        /// </summary>
        private Color BackColorEx = Color.FromArgb(16, 0, 0, 0);


        /// <summary>
        ///     重绘系统事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            //无输入
            if (!IsEdit)
            {
                // Text here is this control's own Text, not the text box's.
                if (Text.Length == 0 && (!string.IsNullOrEmpty(WaterText)) && !Focused)
                {
                    TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter;
                    if (RightToLeft == RightToLeft.Yes)
                    {
                        flags |= TextFormatFlags.RightToLeft | TextFormatFlags.Right;
                    }
                    // The watermark is drawn in white, cut with an ellipsis, and right-aligned
                    // when RightToLeft is Yes.
                    TextRenderer.DrawText(e.Graphics, WaterText, this.Font, base.ClientRectangle, Color.White, flags);
                }
            }
            else
            {
                e.Graphics.DrawLine(new Pen(Color.FromArgb(229, 226, 224))
                                       , new Point(0, Height - 1), new Point(this.Width, Height - 1));
            }

            // Because IsEdit counts Visible, this line can only reveal the box, which happens when
            // it is focused or holds text; hiding is left to ChangeMode(false).
            txtValue.Visible = IsEdit;
        }
        /// <summary>
        ///     更改状态
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            ChangeMode(true);
        }
        /// <summary>
        ///     更改状态
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ChangeMode(true);
        }

        /// <summary>
        /// 动作处理
        /// </summary>
        protected void ChangeMode(bool isEdit)
        {
            txtValue.Visible = isEdit;
            txtValue.Focus();
            // Edit mode uses a white background; otherwise the translucent BackColorEx is used,
            // which is the same value the designer sets.
            this.BackColor = isEdit ? Color.White : BackColorEx;
            Invalidate();
        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ALVOFEN.WinControl.ButtonEx btnSearch;
        private System.Windows.Forms.TextBox txtValue;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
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
            this.btnSearch = new ALVOFEN.WinControl.ButtonEx();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.BaseColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnSearch.ControlState = ALVOFEN.WinControl.ControlState.Normal;
            this.btnSearch.DownBack = Resources.main_search;
            this.btnSearch.DrawType = ALVOFEN.WinControl.DrawStyle.Img;
            this.btnSearch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSearch.Location = new System.Drawing.Point(275, 8);
            this.btnSearch.MouseBack = Resources.main_search;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.NormlBack = Resources.main_search;
            this.btnSearch.Radius = 4;
            this.btnSearch.Size = new System.Drawing.Size(15, 15);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtValue
            // 
            this.txtValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtValue.Location = new System.Drawing.Point(5, 8);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(264, 14);
            this.txtValue.TabIndex = 1;
            this.txtValue.Visible = false;
            // 
            // UCSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(16, 0, 0, 0);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.btnSearch);
            this.Name = "UCSearch";
            this.Size = new System.Drawing.Size(297, 31);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
