using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ALVOFEN.WinControl
{
    /// <summary>
    /// 皮肤工具栏: its own items are painted with the Base* set (BaseItemMouse/BaseItemDown images nine-sliced by
    /// BackRectangle, or the BaseItemHover/BaseItemPressed colours), drop-down parts with the Item* set.
    /// </summary>
    public class SkinToolStrip : ToolStrip, ISkinStrip
    {
        [Category("Skin")] public Color Back { get; set; } = Color.White;
        [Category("Skin")] public Color Base { get; set; } = Color.Transparent;
        [Category("Skin")] public Color Fore { get; set; } = Color.Black;
        [Category("Skin")] public Color HoverFore { get; set; } = Color.White;
        [Category("Skin")] public Color Arrow { get; set; } = Color.DimGray;
        [Category("Skin")] public Color ItemHover { get; set; } = Color.FromArgb(60, 148, 212);
        [Category("Skin")] public Color ItemPressed { get; set; } = Color.FromArgb(60, 148, 212);
        [Category("Skin")] public Color ItemBorder { get; set; } = Color.FromArgb(60, 148, 212);
        [Category("Skin")] public bool ItemBorderShow { get; set; }
        [Category("Skin")] public bool ItemAnamorphosis { get; set; }
        [Category("Skin")] public int ItemRadius { get; set; } = 3;
        [Category("Skin")] public RoundStyle ItemRadiusStyle { get; set; }
        [Category("Skin")] public int BackRadius { get; set; } = 4;
        [Category("Skin")] public RoundStyle RadiusStyle { get; set; } = RoundStyle.All;
        [Category("Skin")] public Color DropDownImageSeparator { get; set; } = Color.FromArgb(197, 197, 197);
        [Category("Skin"), Description("下拉标题(设计器保存的值,不参与绘制)")] public Color TitleColor { get; set; }
        [Category("Skin"), Description("下拉标题(设计器保存的值,不参与绘制)")] public bool TitleAnamorphosis { get; set; }
        [Category("Skin"), Description("下拉标题(设计器保存的值,不参与绘制)")] public int TitleRadius { get; set; }
        [Category("Skin"), Description("下拉标题(设计器保存的值,不参与绘制)")] public RoundStyle TitleRadiusStyle { get; set; }
        [Category("Base"), Description("BaseItem图片九宫格边距")] public Rectangle BackRectangle { get; set; } = new Rectangle(10, 10, 10, 10);
        [Category("Base")] public Color BaseFore { get; set; } = Color.Black;
        [Category("Base")] public Color BaseHoverFore { get; set; } = Color.Black;
        [Category("Base"), Description("文字衬底")] public bool BaseForeAnamorphosis { get; set; }
        [Category("Base")] public int BaseForeAnamorphosisBorder { get; set; } = 4;
        [Category("Base")] public Color BaseForeAnamorphosisColor { get; set; } = Color.White;
        [Category("Base")] public Image BaseItemMouse { get; set; }
        [Category("Base")] public Image BaseItemDown { get; set; }
        [Category("Base")] public Color BaseItemHover { get; set; } = Color.FromArgb(30, 255, 255, 255);
        [Category("Base")] public Color BaseItemPressed { get; set; } = Color.Transparent;
        [Category("Base")] public Color BaseItemBorder { get; set; } = Color.FromArgb(123, 123, 123);
        [Category("Base")] public bool BaseItemBorderShow { get; set; }
        [Category("Base")] public bool BaseItemAnamorphosis { get; set; }
        [Category("Base")] public int BaseItemRadius { get; set; } = 2;
        [Category("Base")] public RoundStyle BaseItemRadiusStyle { get; set; } = RoundStyle.All;
        [Category("Base")] public Color BaseItemSplitter { get; set; } = Color.Transparent;

        public SkinToolStrip()
        {
            Renderer = new SkinStripRenderer(this);
        }
    }
}
