/*
 * A context menu preset with a fixed look: white background, black text and arrow, white text on
 * hover, and a light title color. All of it is set in the constructor, and the class adds nothing
 * else to the base menu strip.
 */
using System.Windows.Forms;
using System.Drawing;
using ALVOFEN.WinControl;

namespace ALVOFEN.Base.UC
{
    public class SkinContextMenuStripEx : SkinContextMenuStrip
    {
        public SkinContextMenuStripEx()
            : base()
        {
            this.Arrow = System.Drawing.Color.Black;
            this.Back = System.Drawing.Color.White;
            this.BackRadius = 4;
            // The same accent color is used for the base, item border, item hover, item pressed
            // and splitter colors, so changing the accent means editing each of these lines.
            this.Base = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.Fore = System.Drawing.Color.Black;
            this.HoverFore = System.Drawing.Color.White;
            this.ItemAnamorphosis = false;
            this.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.ItemBorderShow = false;
            this.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.ItemRadius = 4;
            // Radius values of 4 are set for the items, background and title, while the item, menu
            // and title round styles are all None.
            this.ItemRadiusStyle = ALVOFEN.WinControl.RoundStyle.None;
            this.ItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.Name = "SkinContextMenuStripEx";
            this.RadiusStyle = ALVOFEN.WinControl.RoundStyle.None;
            this.Size = new System.Drawing.Size(153, 26);
            this.TitleAnamorphosis = true;
            this.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.TitleRadius = 4;
            this.TitleRadiusStyle = ALVOFEN.WinControl.RoundStyle.None;
        }
    }
}
