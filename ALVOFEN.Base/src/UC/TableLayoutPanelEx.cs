/*
 * A TableLayoutPanel that turns on double-buffered, user-drawn painting with support for a
 * transparent back color, and redraws itself on resize to reduce flicker when its layout changes.
 */
using System.Windows.Forms;

namespace ALVOFEN.Base.UC
{
    public class TableLayoutPanelEx : TableLayoutPanel
    {
        public TableLayoutPanelEx()
            : base()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);// 双缓冲 
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);// 禁止擦除背景. 
            this.SetStyle(ControlStyles.UserPaint, true);// 自行绘制 
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);//透明背景 
            this.SetStyle(ControlStyles.Opaque, false);//不透明 
            this.SetStyle(ControlStyles.ResizeRedraw, true); // 调整大小时重绘 
            // The SetStyle calls above take effect once UpdateStyles applies them to the control.
            this.UpdateStyles();//刷新样式
        }
    }
}
