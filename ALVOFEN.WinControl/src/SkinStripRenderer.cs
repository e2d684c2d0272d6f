using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ALVOFEN.WinControl
{
    /// <summary>
    /// Colours shared by SkinToolStrip and SkinContextMenuStrip for their drop-down parts.
    /// </summary>
    internal interface ISkinStrip
    {
        Color Back { get; }
        Color Base { get; }
        Color Fore { get; }
        Color HoverFore { get; }
        Color Arrow { get; }
        Color ItemHover { get; }
        Color ItemPressed { get; }
        Color ItemBorder { get; }
        bool ItemBorderShow { get; }
        bool ItemAnamorphosis { get; }
        int ItemRadius { get; }
        RoundStyle ItemRadiusStyle { get; }
        int BackRadius { get; }
        RoundStyle RadiusStyle { get; }
        Color DropDownImageSeparator { get; }
    }

    /// <summary>
    /// Paints a skinned strip: drop-downs in Back with rounded corners, items under the mouse in ItemHover/ItemPressed (a
    /// gradient when ItemAnamorphosis) and their text in HoverFore; the items of a SkinToolStrip itself use its Base* set.
    /// </summary>
    internal class SkinStripRenderer : ToolStripProfessionalRenderer
    {
        private readonly ISkinStrip _skin;

        public SkinStripRenderer(ISkinStrip skin)
        {
            _skin = skin;
            RoundedEdges = false;
        }

        private SkinToolStrip TopStrip(ToolStripItem item)
        {
            return item.Owner is ToolStripDropDown ? null : _skin as SkinToolStrip;
        }

        private static void Fill(Graphics g, Rectangle r, Color c, int radius, RoundStyle style, bool gradient, Color border, bool showBorder)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath path = GraphicsPathHelper.CreatePath(r, radius, style))
            {
                using (Brush b = gradient && c.A > 0 ? (Brush)new LinearGradientBrush(r, ControlPaint.Light(c), c, 90f) : new SolidBrush(c))
                    g.FillPath(b, path);
                if (showBorder)
                    using (Pen p = new Pen(border))
                        g.DrawPath(p, path);
            }
        }

        private void DrawItemBack(Graphics g, ToolStripItem item)
        {
            ToolStripButton button = item as ToolStripButton;
            if (!item.Selected && !item.Pressed && (button == null || !button.Checked))
                return;
            Rectangle r = item.Owner is ToolStripDropDown ? new Rectangle(2, 0, item.Width - 4, item.Height - 1) : new Rectangle(0, 0, item.Width - 1, item.Height - 1);
            SkinToolStrip top = TopStrip(item);
            if (top == null)
                Fill(g, r, item.Pressed ? _skin.ItemPressed : _skin.ItemHover, _skin.ItemRadius, _skin.ItemRadiusStyle, _skin.ItemAnamorphosis, _skin.ItemBorder, _skin.ItemBorderShow);
            else if ((item.Pressed ? top.BaseItemDown ?? top.BaseItemMouse : top.BaseItemMouse) != null)
                GraphicsHelper.DrawImage(g, item.Pressed ? top.BaseItemDown ?? top.BaseItemMouse : top.BaseItemMouse, new Rectangle(Point.Empty, item.Size), top.BackRectangle);
            else
                Fill(g, r, item.Pressed ? top.BaseItemPressed : top.BaseItemHover, top.BaseItemRadius, top.BaseItemRadiusStyle, top.BaseItemAnamorphosis, top.BaseItemBorder, top.BaseItemBorderShow);
        }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            bool drop = e.ToolStrip is ToolStripDropDown;
            Color c = drop ? _skin.Back : _skin.Base;
            if (c.A > 0)
                Fill(e.Graphics, new Rectangle(Point.Empty, e.ToolStrip.Size), c, _skin.BackRadius, drop ? _skin.RadiusStyle : RoundStyle.None, false, c, false);
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            if (e.ToolStrip is ToolStripDropDown)
                Fill(e.Graphics, new Rectangle(0, 0, e.ToolStrip.Width - 1, e.ToolStrip.Height - 1), Color.Transparent, _skin.BackRadius, _skin.RadiusStyle, false, _skin.DropDownImageSeparator, true);
        }

        /// <summary>
        /// No separate image margin: the drop-down's Back shows through.
        /// </summary>
        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
        {
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e) { DrawItemBack(e.Graphics, e.Item); }
        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e) { DrawItemBack(e.Graphics, e.Item); }
        protected override void OnRenderDropDownButtonBackground(ToolStripItemRenderEventArgs e) { DrawItemBack(e.Graphics, e.Item); }
        protected override void OnRenderSplitButtonBackground(ToolStripItemRenderEventArgs e) { DrawItemBack(e.Graphics, e.Item); }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            SkinToolStrip top = TopStrip(e.Item);
            bool hot = e.Item.Selected || e.Item.Pressed;
            e.TextColor = top == null ? (hot ? _skin.HoverFore : _skin.Fore) : hot ? top.BaseHoverFore : top.BaseFore;
            if (top != null && top.BaseForeAnamorphosis && top.BaseForeAnamorphosisBorder > 0)
                using (SolidBrush b = new SolidBrush(Color.FromArgb(60, top.BaseForeAnamorphosisColor)))
                using (GraphicsPath path = GraphicsPathHelper.CreatePath(Rectangle.Inflate(e.TextRectangle, 2, 0), top.BaseForeAnamorphosisBorder))
                    e.Graphics.FillPath(b, path);
            base.OnRenderItemText(e);
        }

        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            e.ArrowColor = _skin.Arrow;
            base.OnRenderArrow(e);
        }

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            SkinContextMenuStrip menu = _skin as SkinContextMenuStrip;
            SkinToolStrip top = TopStrip(e.Item);
            Color c = top != null ? top.BaseItemSplitter : menu != null ? menu.ItemSplitter : _skin.DropDownImageSeparator;
            using (Pen p = new Pen(c))
                if (e.Vertical)
                    e.Graphics.DrawLine(p, e.Item.Width / 2, 3, e.Item.Width / 2, e.Item.Height - 3);
                else
                    e.Graphics.DrawLine(p, 4, e.Item.Height / 2, e.Item.Width - 4, e.Item.Height / 2);
        }
    }
}
