using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace ALVOFEN.WinControl
{
    /// <summary>
    /// 动画图片: while IsRunning, steps through the frames of GixImage every 100 ms, drawn centred; stopped, only the
    /// picture box itself is drawn. The frames are those of an animated image, or else CutNumber equal parts side by side.
    /// </summary>
    public class GixPictureBox : PictureBox
    {
        private readonly Timer _timer = new Timer { Interval = 100 };
        private Image _gixImage;
        private int _frame;

        [Category("Skin"), Description("横向帧数")] public int CutNumber { get; set; } = 1;

        [Category("Skin")]
        public Image GixImage
        {
            get { return _gixImage; }
            set { _gixImage = value; _frame = 0; Invalidate(); }
        }

        [Category("Skin")]
        public bool IsRunning
        {
            get { return _timer.Enabled; }
            set { _timer.Enabled = value; Invalidate(); }
        }

        public GixPictureBox(IContainer container)
        {
            container.Add(this);
            container.Add(_timer);
            _timer.Tick += delegate { _frame++; Invalidate(); };
        }

        private bool IsAnimated
        {
            get { return _gixImage.FrameDimensionsList.Contains(FrameDimension.Time.Guid) && _gixImage.GetFrameCount(FrameDimension.Time) > 1; }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (_gixImage == null || !_timer.Enabled)
                return;
            if (IsAnimated)
            {
                _gixImage.SelectActiveFrame(FrameDimension.Time, _frame % _gixImage.GetFrameCount(FrameDimension.Time));
                pe.Graphics.DrawImage(_gixImage, (Width - _gixImage.Width) / 2, (Height - _gixImage.Height) / 2, _gixImage.Width, _gixImage.Height);
                return;
            }
            int count = CutNumber < 1 ? 1 : CutNumber, w = _gixImage.Width / count;
            pe.Graphics.DrawImage(_gixImage, new Rectangle((Width - w) / 2, (Height - _gixImage.Height) / 2, w, _gixImage.Height),
                new Rectangle(_frame % count * w, 0, w, _gixImage.Height), GraphicsUnit.Pixel);
        }
    }
}
