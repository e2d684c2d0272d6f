/*
 * Shows one boolean as a pair of side-by-side radio buttons, chkTrue and chkFalse. The Checked
 * property reads only chkTrue, and its setter forces chkFalse to the opposite value. Both click
 * handlers keep the same rule that exactly one button is selected.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ALVOFEN.WinControl;

namespace ALVOFEN.Base.UC
{
    public class SkinCheckedItem : UserControlBase
    {
        private IContainer components;
        private RadioButtonEx chkTrue;
        private RadioButtonEx chkFalse;

        [Description("是否选择")]
        public bool Checked
        {
            get
            {
                return this.chkTrue.Checked;
            }
            set
            {
                this.chkTrue.Checked = value;
                // Read back from chkTrue after the assignment, so the two buttons disagree;
                // setting true leaves chkFalse false.
                this.chkFalse.Checked = !this.chkTrue.Checked;
            }
        }
        public SkinCheckedItem()
        {
            this.InitializeComponent();
            // Each click sets both buttons explicitly, so exactly one stays selected.
            this.chkFalse.Click += delegate(object sender1, System.EventArgs e1)
            {
                this.chkTrue.Checked = false;
                this.chkFalse.Checked = true;
            };
            this.chkTrue.Click += delegate(object sender1, System.EventArgs e1)
            {
                this.chkTrue.Checked = true;
                this.chkFalse.Checked = false;
            };
            // Starts with chkTrue cleared and chkFalse selected.
            this.Checked = false;
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SkinCheckedItem));
            this.chkTrue = new RadioButtonEx();
            this.chkFalse = new RadioButtonEx();
            this.SuspendLayout();
            // 
            // chkTrue
            // 
            this.chkTrue.AutoSize = true;
            this.chkTrue.BackColor = Color.Transparent;
            this.chkTrue.ControlState = ControlState.Normal;
            this.chkTrue.DownBack = (Image)resources.GetObject("chkTrue.DownBack");
            this.chkTrue.Font = new Font("宋体", 9F);
            this.chkTrue.ForeColor = Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.chkTrue.LightEffect = false;
            this.chkTrue.Location = new Point(6, 5);
            this.chkTrue.MouseBack = (Image)resources.GetObject("chkTrue.MouseBack");
            this.chkTrue.Name = "chkTrue";
            this.chkTrue.NormlBack = (Image)resources.GetObject("chkTrue.NormlBack");
            this.chkTrue.SelectedDownBack = (Image)resources.GetObject("chkTrue.SelectedDownBack");
            this.chkTrue.SelectedMouseBack = (Image)resources.GetObject("chkTrue.SelectedMouseBack");
            this.chkTrue.SelectedNormlBack = (Image)resources.GetObject("chkTrue.SelectedNormlBack");
            this.chkTrue.Size = new Size(47, 16);
            this.chkTrue.TabIndex = 1;
            this.chkTrue.Text = "启用";
            this.chkTrue.UseVisualStyleBackColor = false;
            // 
            // chkFalse
            // 
            this.chkFalse.AutoSize = true;
            this.chkFalse.BackColor = Color.Transparent;
            this.chkFalse.Checked = true;
            this.chkFalse.ControlState = ControlState.Normal;
            this.chkFalse.DownBack = (Image)resources.GetObject("chkFalse.DownBack");
            this.chkFalse.Font = new Font("宋体", 9F);
            this.chkFalse.ForeColor = Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.chkFalse.LightEffect = false;
            this.chkFalse.Location = new Point(81, 5);
            this.chkFalse.MouseBack = (Image)resources.GetObject("chkFalse.MouseBack");
            this.chkFalse.Name = "chkFalse";
            this.chkFalse.NormlBack = (Image)resources.GetObject("chkFalse.NormlBack");
            this.chkFalse.SelectedDownBack = (Image)resources.GetObject("chkFalse.SelectedDownBack");
            this.chkFalse.SelectedMouseBack = (Image)resources.GetObject("chkFalse.SelectedMouseBack");
            this.chkFalse.SelectedNormlBack = (Image)resources.GetObject("chkFalse.SelectedNormlBack");
            this.chkFalse.Size = new Size(59, 16);
            this.chkFalse.TabIndex = 2;
            this.chkFalse.TabStop = true;
            this.chkFalse.Text = "不启用";
            this.chkFalse.UseVisualStyleBackColor = false;
            // 
            // SkinCheckedItem
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.chkFalse);
            this.Controls.Add(this.chkTrue);
            this.Name = "SkinCheckedItem";
            this.Size = new Size(143, 26);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
