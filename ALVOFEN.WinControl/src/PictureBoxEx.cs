using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ALVOFEN.WinControl
{
    /// <summary>
    /// 图片框: draws a selection frame when IsSeleted and DyImage in the middle while IsLoading (animated when DyType is
    /// Dynamic and the image has frames).
    /// </summary>
    public class PictureBoxEx : PictureBox
    {
        public enum DynamicType { UnDynamic, Dynamic }

        private bool _isSeleted, _isLoading;

        [Category("Skin"), Description("加载中显示的图片")] public Image DyImage { get; set; }
        [Category("Skin")] public DynamicType DyType { get; set; }

        [Category("Skin"), Description("是否选中")]
        public bool IsSeleted
        {
            get { return _isSeleted; }
            set { _isSeleted = value; Invalidate(); }
        }

        [Category("Skin"), Description("是否加载中")]
        public bool IsLoading
        {
            get { return _isLoading; }
            set
            {
                _isLoading = value;
                if (DyImage != null && DyType == DynamicType.Dynamic && ImageAnimator.CanAnimate(DyImage))
                {
                    if (value) ImageAnimator.Animate(DyImage, OnFrameChanged);
                    else ImageAnimator.StopAnimate(DyImage, OnFrameChanged);
                }
                Invalidate();
            }
        }

        private void OnFrameChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (_isLoading && DyImage != null)
            {
                if (DyType == DynamicType.Dynamic)
                    ImageAnimator.UpdateFrames(DyImage);
                pe.Graphics.DrawImage(DyImage, (Width - DyImage.Width) / 2, (Height - DyImage.Height) / 2, DyImage.Width, DyImage.Height);
            }
            if (_isSeleted)
                using (Pen pen = new Pen(Color.FromArgb(51, 161, 224), 3))
                    pe.Graphics.DrawRectangle(pen, 1, 1, Width - 3, Height - 3);
        }
    }
}
