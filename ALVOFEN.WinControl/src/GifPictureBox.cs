using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace ALVOFEN.WinControl
{
    /// <summary>
    /// 动画图片: while IsRunning, steps through the frames of GifImage every 100 ms, drawn centred; stopped, only the
    /// picture box itself is drawn. The frames are those of an animated image, or else CutNumber equal parts side by side.
    /// </summary>
    public class GifPictureBox : PictureBox
    {
        private readonly Timer _timer = new Timer { Interval = 100 };
        private Image _gifImage;
        private int _frame;

        [Category("Skin"), Description("横向帧数")] public int CutNumber { get; set; } = 1;

        [Category("Skin")]
        public Image GifImage
        {
            get { return _gifImage; }
            set { _gifImage = value; _frame = 0; Invalidate(); }
        }

        [Category("Skin")]
        public bool IsRunning
        {
            get { return _timer.Enabled; }
            set { _timer.Enabled = value; Invalidate(); }
        }

        public GifPictureBox(IContainer container)
        {
            container.Add(this);
            container.Add(_timer);
            _timer.Tick += delegate { _frame++; Invalidate(); };
        }

        private bool IsAnimated
        {
            get { return _gifImage.FrameDimensionsList.Contains(FrameDimension.Time.Guid) && _gifImage.GetFrameCount(FrameDimension.Time) > 1; }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (_gifImage == null || !_timer.Enabled)
                return;
            if (IsAnimated)
            {
                _gifImage.SelectActiveFrame(FrameDimension.Time, _frame % _gifImage.GetFrameCount(FrameDimension.Time));
                pe.Graphics.DrawImage(_gifImage, (Width - _gifImage.Width) / 2, (Height - _gifImage.Height) / 2, _gifImage.Width, _gifImage.Height);
                return;
            }
            int count = CutNumber < 1 ? 1 : CutNumber, w = _gifImage.Width / count;
            pe.Graphics.DrawImage(_gifImage, new Rectangle((Width - w) / 2, (Height - _gifImage.Height) / 2, w, _gifImage.Height),
                new Rectangle(_frame % count * w, 0, w, _gifImage.Height), GraphicsUnit.Pixel);
        }
    }
}
