using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ALVOFEN.WinControl
{
    /// <summary>
    /// 提示框: when OwnerDraw, a white tip with a grey border and dark text.
    /// </summary>
    public class ToolTipEx : ToolTip
    {
        public ToolTipEx(IContainer container) : base(container)
        {
            Draw += (s, e) =>
            {
                e.Graphics.FillRectangle(Brushes.White, e.Bounds);
                ControlPaint.DrawBorder(e.Graphics, e.Bounds, Color.FromArgb(180, 180, 180), ButtonBorderStyle.Solid);
                TextRenderer.DrawText(e.Graphics, e.ToolTipText, e.Font, e.Bounds, Color.FromArgb(68, 68, 68),
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            };
        }
    }
}
