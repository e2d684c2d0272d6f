using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ALVOFEN.WinControl
{
    /// <summary>
    /// 皮肤右键菜单: Back with rounded corners, items under the mouse in ItemHover/ItemPressed with HoverFore text,
    /// separators in ItemSplitter.
    /// </summary>
    public class SkinContextMenuStrip : ContextMenuStrip, ISkinStrip
    {
        [Category("Skin")] public Color Back { get; set; } = Color.White;
        [Category("Skin")] public Color Base { get; set; } = Color.FromArgb(229, 229, 229);
        [Category("Skin")] public Color Fore { get; set; } = Color.FromArgb(68, 68, 68);
        [Category("Skin")] public Color HoverFore { get; set; } = Color.White;
        [Category("Skin")] public Color Arrow { get; set; } = Color.DimGray;
        [Category("Skin")] public Color ItemHover { get; set; } = Color.FromArgb(51, 127, 209);
        [Category("Skin")] public Color ItemPressed { get; set; } = Color.FromArgb(51, 127, 209);
        [Category("Skin")] public Color ItemBorder { get; set; } = Color.FromArgb(51, 127, 209);
        [Category("Skin")] public bool ItemBorderShow { get; set; }
        [Category("Skin")] public bool ItemAnamorphosis { get; set; }
        [Category("Skin")] public int ItemRadius { get; set; } = 2;
        [Category("Skin")] public RoundStyle ItemRadiusStyle { get; set; }
        [Category("Skin")] public Color ItemSplitter { get; set; } = Color.Silver;
        [Category("Skin")] public int BackRadius { get; set; } = 4;
        [Category("Skin")] public RoundStyle RadiusStyle { get; set; }
        [Category("Skin")] public Color DropDownImageSeparator { get; set; } = Color.FromArgb(197, 197, 197);
        [Category("Skin"), Description("标题(设计器保存的值,不参与绘制)")] public Color TitleColor { get; set; }
        [Category("Skin"), Description("标题(设计器保存的值,不参与绘制)")] public bool TitleAnamorphosis { get; set; }
        [Category("Skin"), Description("标题(设计器保存的值,不参与绘制)")] public int TitleRadius { get; set; }
        [Category("Skin"), Description("标题(设计器保存的值,不参与绘制)")] public RoundStyle TitleRadiusStyle { get; set; }

        public SkinContextMenuStrip()
        {
            Renderer = new SkinStripRenderer(this);
        }
    }
}
