using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ALVOFEN.WinControl
{
    /// <summary>
    /// 菜单选项卡: each tab is filled with ArrowNormlColor, ArrowHoverColor under the mouse, ArrowDownColor while pressed and
    /// ArrowSeletedColor when selected; its title is drawn in TitleFont, TitleSeletedColor with a TitleSeletedLineColor bar
    /// of TitleSeletedLineLength on the page side when selected, TitleNoramlColor otherwise.
    /// </summary>
    public class MenuTabControl : SkinTabControl
    {
        private int _hover = -1;
        private bool _down;

        [Category("Skin")] public Color ArrowNormlColor { get; set; } = Color.FromArgb(240, 240, 240);
        [Category("Skin")] public Color ArrowHoverColor { get; set; } = Color.FromArgb(245, 245, 245);
        [Category("Skin")] public Color ArrowDownColor { get; set; } = Color.FromArgb(245, 245, 245);
        [Category("Skin")] public Color ArrowSeletedColor { get; set; } = Color.White;
        [Category("Skin")] public Font TitleFont { get; set; } = new Font("宋体", 9f);
        [Category("Skin")] public Color TitleNoramlColor { get; set; } = Color.FromArgb(68, 68, 68);
        [Category("Skin")] public Color TitleSeletedColor { get; set; } = Color.FromArgb(68, 142, 226);
        [Category("Skin")] public Color TitleSeletedLineColor { get; set; } = Color.FromArgb(68, 142, 226);
        [Category("Skin")] public int TitleSeletedLineLength { get; set; } = 3;

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int hover = -1;
            for (int i = 0; i < TabCount; i++)
                if (GetTabRect(i).Contains(e.Location))
                    hover = i;
            if (hover != _hover) { _hover = hover; Invalidate(); }
        }

        protected override void OnMouseLeave(System.EventArgs e) { base.OnMouseLeave(e); _hover = -1; Invalidate(); }
        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); _down = true; Invalidate(); }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); _down = false; Invalidate(); }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            Rectangle r = GetTabRect(e.Index);
            bool selected = e.Index == SelectedIndex;
            Color back = selected ? ArrowSeletedColor : e.Index != _hover ? ArrowNormlColor : _down ? ArrowDownColor : ArrowHoverColor;
            using (SolidBrush b = new SolidBrush(back))
                e.Graphics.FillRectangle(b, r);
            if (selected)
                using (SolidBrush b = new SolidBrush(TitleSeletedLineColor))
                    e.Graphics.FillRectangle(b, Alignment == TabAlignment.Left ? new Rectangle(r.Right - TitleSeletedLineLength, r.Y, TitleSeletedLineLength, r.Height)
                        : Alignment == TabAlignment.Right ? new Rectangle(r.X, r.Y, TitleSeletedLineLength, r.Height)
                        : Alignment == TabAlignment.Top ? new Rectangle(r.X, r.Bottom - TitleSeletedLineLength, r.Width, TitleSeletedLineLength)
                        : new Rectangle(r.X, r.Y, r.Width, TitleSeletedLineLength));
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, TitleFont, r, selected ? TitleSeletedColor : TitleNoramlColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }
}
