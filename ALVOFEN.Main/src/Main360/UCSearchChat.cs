/*
 * A search box that shows a watermark text over a gray background while idle and reveals a
 * borderless TextBox once it is focused or clicked. IsEdit (box visible, focused or non-empty)
 * decides what OnPaint draws, and OnPaint also syncs the box's visibility to it. ChangeMode
 * switches the background color and moves focus to the box. Every key release in the box and every
 * click of the search button raise QueryEvent with the trimmed box text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ALVOFEN.Main.MainEx;
using ALVOFEN.Main.Properties;
using ALVOFEN.WinControl;

namespace ALVOFEN.Main.Main360
{
    public class UCSearchChat : UserControl
    {
        private IContainer components;
        private ButtonEx btnSearch;
        private TextBox txtValue;

        private string WaterText
        {
            get
            {
                return Resources.Str_UCSearch_WaterText;
            }
        }

        /// <summary>
        /// 是否是编辑状态
        /// </summary>
        private bool IsEdit
        {
            get
            {
                // Any one of the three conditions keeps the control in edit mode, so typed text
                // keeps the box shown after focus leaves.
                return this.txtValue.Visible || txtValue.Focused || txtValue.Text.Length > 0;
            }
        }

        /// <summary>
        /// 非编辑状态背景颜色
        /// </summary>
        private Color BackColorEx
        {
            get
            {
                return Color.FromArgb(210, 210, 210);
            }
        }

        public UCSearchChat()
        {
            InitializeComponent();
            txtValue.LostFocus += txtValue_LostFocus;
            txtValue.GotFocus += txtValue_GotFocus;
            txtValue.KeyUp += new KeyEventHandler(txtValue_KeyUp);
        }

        /// <summary>
        /// Queries on every key release, so results update as the user types, not only when the
        /// search button is clicked.
        /// </summary>
        void txtValue_KeyUp(object sender, KeyEventArgs e)
        {
            btnSearch_Click(sender, e);
        }

        private void txtValue_GotFocus(object sender, EventArgs e)
        {
        }

        private void txtValue_LostFocus(object sender, EventArgs e)
        {
            // Returns to watermark mode only when the box is empty, a watermark text exists and
            // the box no longer has focus.
            if (txtValue.Text.Length == 0 && !String.IsNullOrEmpty(WaterText)&&!txtValue.Focused)
            {
                ChangeMode(false);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (QueryEvent != null)
            {
                QueryEvent(txtValue.Text.Trim());
            }
        }

        #region 绘图
        #region 重绘方法 

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!IsEdit)
            {
                // The watermark test reads this control's own Text, not the text box's.
                if (this.Text.Length == 0 && !String.IsNullOrEmpty(WaterText) && !this.Focused)
                {
                    TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis;
                    if (RightToLeft == RightToLeft.Yes)
                    {
                        flags |= TextFormatFlags.RightToLeft | TextFormatFlags.Right;
                    }

                    TextRenderer.DrawText(e.Graphics, WaterText, Font, this.ClientRectangle, Color.White, flags);
                }
            }
            else
            {
                // In edit mode a light bottom border line is drawn instead of the watermark.
                e.Graphics.DrawLine(new Pen(Color.FromArgb(229, 226, 224)), new Point(0, Height - 1), new Point(Width, Height - 1));
            }

            this.txtValue.Visible = IsEdit;
        }
        #endregion

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            ChangeMode(true);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ChangeMode(true);
        }

        /// <summary>
        /// Shows or hides the box and moves focus to it, then uses white for edit mode and the gray
        /// BackColorEx otherwise.
        /// </summary>
        protected void ChangeMode(bool isEdit)
        {
            this.txtValue.Visible = isEdit;
            this.txtValue.Focus();

            this.BackColor = isEdit ? Color.White : BackColorEx;
            Invalidate();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnSearch = new ButtonEx();
            this.txtValue = new TextBox();
            this.SuspendLayout();
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSearch.BackColor = Color.Transparent;
            this.btnSearch.BaseColor = Color.FromArgb(230, 230, 230);
            this.btnSearch.ControlState = ControlState.Normal;
            this.btnSearch.DownBack = Resources.main_search;
            this.btnSearch.DrawType = DrawStyle.Img;
            this.btnSearch.ForeColor = SystemColors.ControlText;
            this.btnSearch.Location = new Point(275, 8);
            this.btnSearch.MouseBack = Resources.main_search;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.NormlBack = Resources.main_search;
            this.btnSearch.Radius = 4;
            this.btnSearch.Size = new Size(15, 15);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // txtValue
            // 
            this.txtValue.BorderStyle = BorderStyle.None;
            this.txtValue.Location = new Point(5, 8);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new Size(264, 14);
            this.txtValue.TabIndex = 1;
            this.txtValue.Visible = false;
            // 
            // UCSearchChat
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(16, 0, 0, 0);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.btnSearch);
            this.Name = "UCSearch";
            this.Size = new Size(297, 31);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// QueryEvent receives the trimmed search text; while it is null, searches do nothing.
        /// </summary>
        public delegate void QueryHandler(string data);
        public QueryHandler QueryEvent;
    }
}
