using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ALVOFEN.WinControl
{
    /// <summary>
    /// 皮肤选项卡: draws its tabs itself, the selected one in PageColor and the others in BaseColor, with a BorderColor
    /// frame; every page takes PageColor as its background.
    /// </summary>
    public class SkinTabControl : TabControl
    {
        private Color _pageColor = Color.White;

        [Category("Skin")] public Color BaseColor { get; set; } = Color.FromArgb(240, 240, 240);
        [Category("Skin")] public Color BorderColor { get; set; } = Color.FromArgb(205, 205, 205);
        [Category("Skin"), Description("滚动箭头图片(设计器保存的值,箭头由系统绘制)")] public Image BtnArrowNorml { get; set; }
        [Category("Skin"), Description("滚动箭头图片(设计器保存的值,箭头由系统绘制)")] public Image BtnArrowHover { get; set; }
        [Category("Skin"), Description("滚动箭头图片(设计器保存的值,箭头由系统绘制)")] public Image BtnArrowDown { get; set; }

        [Category("Skin")]
        public Color PageColor
        {
            get { return _pageColor; }
            set
            {
                _pageColor = value;
                foreach (TabPage page in TabPages)
                    page.BackColor = value;
            }
        }

        public SkinTabControl()
        {
            DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.BackColor = _pageColor;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            Rectangle r = GetTabRect(e.Index);
            bool selected = e.Index == SelectedIndex;
            using (SolidBrush b = new SolidBrush(selected ? _pageColor : BaseColor))
                e.Graphics.FillRectangle(b, r);
            using (Pen pen = new Pen(BorderColor))
                e.Graphics.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, r, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            base.OnDrawItem(e);
        }
    }
}
