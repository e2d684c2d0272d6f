using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ALVOFEN.WinControl
{
    /// <summary>
    /// 水印文本框: shows WaterText in WaterColor while the box is empty; the first typed character clears it.
    /// </summary>
    public class WaterTextBox : TextBox
    {
        private string _waterText = string.Empty;
        private Color _waterColor = Color.DarkGray;

        [Category("Skin"), Description("水印文字")]
        public string WaterText
        {
            get { return _waterText; }
            set { _waterText = value; Invalidate(); }
        }

        [Category("Skin"), Description("水印颜色")]
        public Color WaterColor
        {
            get { return _waterColor; }
            set { _waterColor = value; Invalidate(); }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        /// <summary>
        /// The text box paints itself; the water text is drawn after it on each paint.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == 0x000F && Text.Length == 0 && !string.IsNullOrEmpty(_waterText))
                using (Graphics g = CreateGraphics())
                    TextRenderer.DrawText(g, _waterText, Font, new Rectangle(1, 1, Width - 2, Height - 2), _waterColor,
                        TextFormatFlags.Left | (Multiline ? TextFormatFlags.Top : TextFormatFlags.VerticalCenter));
        }
    }
}
