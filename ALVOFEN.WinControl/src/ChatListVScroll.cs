using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ALVOFEN.WinControl
{
    /// <summary>
    /// 列表滚动条 drawn by its owner control at its right edge. VirtualHeight is the height of the owner's content; the bar is
    /// shown (ShouldBeDraw) when that exceeds the owner's height, and Value (0 .. VirtualHeight - owner height) is how far the
    /// content is scrolled. The owner passes mouse state in and calls ReDrawScroll from its paint.
    /// </summary>
    public class ChatListVScroll
    {
        private const int MinSliderHeight = 20;
        private readonly Control _owner;
        private int _value, _virtualHeight, _downValue;
        private bool _isMouseDown;

        public bool IsMouseOnSlider { get; set; }
        public bool IsMouseOnUp { get; set; }
        public bool IsMouseOnDown { get; set; }
        public int MouseDownY { get; set; }

        /// <summary>
        /// 滚动条宽度
        /// </summary>
        public int RealWidth { get { return 8; } }

        public ChatListVScroll(Control owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Set on a press on the slider; the slider then follows MoveSliderFromLocation from the value it had.
        /// </summary>
        public bool IsMouseDown
        {
            get { return _isMouseDown; }
            set { _isMouseDown = value; _downValue = _value; }
        }

        public int VirtualHeight
        {
            get { return _virtualHeight; }
            set { _virtualHeight = value; Value = _value; }
        }

        public bool ShouldBeDraw
        {
            get { return _virtualHeight > _owner.Height; }
        }

        public int Value
        {
            get { return _value; }
            set
            {
                int v = Math.Max(0, Math.Min(value, _virtualHeight - _owner.Height));
                if (v != _value)
                {
                    _value = v;
                    _owner.Invalidate();
                }
            }
        }

        /// <summary>
        /// 滚动条区域 (the strip at the owner's right edge)
        /// </summary>
        public Rectangle Bounds
        {
            get { return new Rectangle(_owner.Width - RealWidth, 0, RealWidth, _owner.Height); }
        }

        /// <summary>
        /// 滑块区域: as tall as the visible share of the content, placed by Value.
        /// </summary>
        public Rectangle SliderBounds
        {
            get
            {
                if (!ShouldBeDraw)
                    return Rectangle.Empty;
                int h = Math.Max(MinSliderHeight, _owner.Height * _owner.Height / _virtualHeight);
                int y = (int)((long)(_owner.Height - h) * _value / (_virtualHeight - _owner.Height));
                return new Rectangle(_owner.Width - RealWidth, y, RealWidth, h);
            }
        }

        /// <summary>
        /// Moves the slider with the mouse: y against MouseDownY, from the value at the press.
        /// </summary>
        public void MoveSliderFromLocation(int y)
        {
            int track = _owner.Height - SliderBounds.Height;
            if (track > 0)
                Value = _downValue + (int)((long)(y - MouseDownY) * (_virtualHeight - _owner.Height) / track);
        }

        public void ClearAllMouseOn()
        {
            if (!IsMouseOnSlider && !IsMouseOnUp && !IsMouseOnDown)
                return;
            IsMouseOnSlider = IsMouseOnUp = IsMouseOnDown = false;
            _owner.Invalidate(Bounds);
        }

        public void ReDrawScroll(Graphics g)
        {
            if (!ShouldBeDraw)
                return;
            using (SolidBrush b = new SolidBrush(Color.FromArgb(20, 0, 0, 0)))
                g.FillRectangle(b, Bounds);
            Rectangle slider = SliderBounds;
            slider.Inflate(-1, 0);
            using (GraphicsPath path = GraphicsPathHelper.CreatePath(slider, 3))
            using (SolidBrush b = new SolidBrush(IsMouseOnSlider || _isMouseDown ? Color.FromArgb(140, 0, 0, 0) : Color.FromArgb(80, 0, 0, 0)))
                g.FillPath(b, path);
        }
    }
}
