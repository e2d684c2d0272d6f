/*
 * Image helpers. They load images without keeping a file lock, convert between Image and PNG
 * bytes, copy images, and scale them. Resize stretches an image to an exact size. ResizeEx scales
 * an image to cover the target and crops the overflow equally on both sides. ConvertImgToIco lays
 * a picture over the lower-right quarter of an icon.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace ALVOFEN.Utility
{
    /// <summary>
    /// 图片读取、转换与缩放
    /// </summary>
    public class ImageUtil
    {
        /// <summary>
        /// 读取图片文件(不锁定文件)
        /// </summary>
        public static Image GetImageFromFile(string path)
        {
            // The whole file is read into memory first, so the file itself is released at once.
            // The memory stream stays open because GDI+ reads from it for as long as the image
            // lives.
            return Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
        }

        public static byte[] ConvertImgToBytes(Image img)
        {
            if (img == null) return null;
            using (MemoryStream ms = new MemoryStream())
            {
                // The bytes are always PNG, whatever the source image's format was.
                new Bitmap(img).Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        public static Image ConvertBytesToImg(byte[] data)
        {
            return data == null || data.Length == 0 ? null : Image.FromStream(new MemoryStream(data));
        }

        public static Image CopyImage(Image img)
        {
            return new Bitmap(img);
        }

        /// <summary>
        /// 拉伸到指定大小
        /// </summary>
        public static Bitmap Resize(Bitmap img, int width, int height)
        {
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(img, 0, 0, width, height);
            }
            return bmp;
        }

        /// <summary>
        /// 等比缩放铺满指定大小,居中裁去多余部分;宽或高为0时返回原图
        /// </summary>
        public static Image ResizeEx(Image img, int width, int height)
        {
            if (width <= 0 || height <= 0) return img;
            // Taking the larger ratio makes the image cover both dimensions. Example: 400×200 into
            // 100×100 gives a scale of 0.5. The image is drawn at 200×100 starting at x = −50, so
            // 50 pixels are cut off on each side.
            float scale = System.Math.Max((float)width / img.Width, (float)height / img.Height);
            int w = (int)(img.Width * scale), h = (int)(img.Height * scale);
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(img, (width - w) / 2, (height - h) / 2, w, h);
            }
            return bmp;
        }

        /// <summary>
        /// 把图片画在图标右下角,生成新图标
        /// </summary>
        public static Icon ConvertImgToIco(Bitmap img, Icon icon)
        {
            // Without an icon, a 16×16 canvas is used.
            Size size = icon == null ? new Size(16, 16) : icon.Size;
            using (Bitmap bmp = new Bitmap(size.Width, size.Height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    if (icon != null) g.DrawIcon(icon, new Rectangle(Point.Empty, size));
                    // The picture is scaled into the bottom-right quarter, for example 8×8 at
                    // (8,8) on a 16×16 icon.
                    g.DrawImage(img, size.Width / 2, size.Height / 2, size.Width / 2, size.Height / 2);
                }
                // GetHicon creates a separate icon handle, so disposing the bitmap when the using
                // block ends does not affect the returned icon.
                return Icon.FromHandle(bmp.GetHicon());
            }
        }
    }
}
