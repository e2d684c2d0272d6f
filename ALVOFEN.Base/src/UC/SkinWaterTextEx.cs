/*
 * A watermark text box preset for form input that shows a validation state through its background
 * image and a status icon at the right edge. SetNormal, SetSuccess and SetError each set both base
 * background images to one resource and choose the icon. The constructor starts the box in the
 * normal state with no icon. Read-only handling and focus go to the inner SkinTxt box.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ALVOFEN.Base.Properties;
using ALVOFEN.WinControl;

namespace ALVOFEN.Base.UC
{
    /// <summary>
    ///     皮肤水印文本框
    /// </summary>
    public class SkinWaterTextEx : TextBoxEx
    {
        /// <summary>
        ///     鼠标覆盖背景图像。
        /// </summary>
        [DesignOnly(false)]
        public Bitmap MouseBack { get; set; }

        /// <summary>
        ///     正常背景图像。
        /// </summary>
        [DesignOnly(false)]
        public Bitmap NormlBack { get; set; }

        /// <summary>
        ///     获取或设置一个值，该值指示文本框中的文本是否可编辑。
        /// </summary>
        [Category("Skin")]
        [Description("控制能否更改编辑控件中的文本。")]
        public new bool ReadOnly
        {
            get
            {
                return base.ReadOnly;
            }
            set
            {
                // Whatever the value, the inner box is kept white and visible, and then the
                // control is repainted.
                SkinTxt.ReadOnly = value;
                SkinTxt.BackColor = Color.White;
                SkinTxt.Visible = true;
                Invalidate();
            }
        }

        /// <summary>
        ///     获取ICON位置
        /// </summary>
        protected override Rectangle IconRect
        {
            get
            {
                // The icon sits 5 pixels from the right edge and is centered vertically; with
                // Width 270, Height 40 and a 16x16 icon the rectangle is (249, 12, 16, 16), inside
                // the right padding of 30.
                return new Rectangle(this.Width - this.IconSize.Width - 5, (Height - IconSize.Height) / 2, this.IconSize.Width, this.IconSize.Height);
            }
        }

        /// <summary>
        ///     构造函数
        /// </summary>
        public SkinWaterTextEx()
            : base()
        {
            this.WaterColor = Color.FromArgb(127, 127, 127);
            Size = new Size(270, 40);
            Font = new Font("宋体", 9);
            ForeColor = Color.FromArgb(51, 51, 51);
            Padding = new Padding(8, 12, 30, 5);
            SetNormal();
        }

        /// <summary>
        ///     设置状态为错误
        /// </summary>
        public void SetError()
        {
            base.MouseBack = base.NormlBack = Resources.text_error;
            Icon = Resources.invalid;
        }

        /// <summary>
        ///     设置状态为成功
        /// </summary>
        public void SetSuccess()
        {
            base.MouseBack = base.NormlBack = Resources.text_succes;
            Icon = Resources.valid;
        }

        /// <summary>
        ///     设置状态为正常
        /// </summary>
        public void SetNormal()
        {
            base.MouseBack = base.NormlBack = Resources.text_normal;
            Icon = null;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // SkinWaterText
            // 
            this.Lines = new string[] { };
            this.Name = "SkinWaterTextEx";
            ResumeLayout(false);
            PerformLayout();
        }

        public void FocusEx()
        {
            // Focus goes to the inner box so that keyboard input lands there rather than on the
            // wrapper.
            this.SkinTxt.Focus();
        }
    }
}
