/*
 * Lets the user pick an image, fit it into the plBack area, crop it through plCut and upload the
 * crop. SetImage scales the image and centers plCut, btnCut_Click copies plCut's cut image into
 * the picUser preview, and btnUpload_Click saves that preview to a temp file and uploads it on a
 * worker thread. The preview is refreshed after each load or selection and whenever plCut is
 * invalidated.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ALVOFEN.Base.Comm;
using ALVOFEN.Utility;
using ALVOFEN.Main.Common;
using ALVOFEN.Main.User.Properties;

namespace ALVOFEN.Main.Sys
{
    public partial class FrmImage : ALVOFEN.Base.FrmChild
    {
        #region fields

        /// <summary>
        /// Image passed to the constructor; it is shown and cropped once, in OnLoad.
        /// </summary>
        System.Drawing.Image _displayImage;        
        /// <summary>
        /// Raised on the thread-pool thread after a successful upload, so handlers that touch
        /// controls must marshal to the UI thread themselves.
        /// </summary>
        public UpalodHandler UpalodEvent;
        #endregion       

        #region ctro

        public FrmImage(System.Drawing.Image displayImage)
        {
            InitializeComponent();
            _displayImage = displayImage;
            // Re-crops each time plCut is invalidated, so picUser keeps showing the current
            // selection.
            plCut.Invalidated += (sender1, e1) => {
                if(plCut.DisplayImage != null)
                btnCut_Click(null, null);
            };
        }

        #endregion

        #region method

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                if (_displayImage != null)
                {
                    SetImage(_displayImage);
                    btnCut_Click(null, null);
                }
            }
            catch
            {
                // If the given image cannot be shown, a blank white 100x100 image takes its place
                // so the form still opens.
                var img = new Bitmap(100, 100);
                using (Graphics g = Graphics.FromImage(img))
                {
                    g.Clear(Color.White);
                }
                SetImage(img);
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            string imgPath = GImageHelper.SelectImage();
            if (!string.IsNullOrEmpty(imgPath))
            {               
                SetImage(ImageUtil.GetImageFromFile(imgPath));
                btnCut_Click(sender, e);
            }
        }

        private void SetImage(System.Drawing.Image backimg)
        {
            if (backimg == null) return;
            var img = backimg;
            // An image under 100 pixels on either side is stretched to exactly 100x100, ignoring
            // its aspect ratio.
            if (backimg.Width < 100 || backimg.Height < 100)
            {
                img = ImageUtil.Resize(backimg as Bitmap, 100, 100);
            }
            int width = img.Width, height = img.Height;
            if (img != null && img.Width > 0 && img.Height > 0)
            {
                // Fits the image inside plBack, keeping its aspect ratio: 1000x800 in a 500x500
                // plBack gives height 800*500/1000 = 400, width 500; the second check then leaves
                // it alone.
                if (width > plBack.Width)
                {
                    height = height * plBack.Width / width;
                    width = plBack.Width;
                }
                if (height > plBack.Height)
                {
                    width = width * plBack.Height / height;
                    height = plBack.Height;
                }
            }
            img = ImageUtil.Resize(img as Bitmap, width, height);
            plCut.Size = new System.Drawing.Size(img.Width, img.Height);
            // Centers plCut in plBack; the 500x400 example lands at (0, 50).
            plCut.Location = new System.Drawing.Point((plBack.Width - width) / 2, (plBack.Height - height) / 2);
            plCut.DisplayImage2 = img;
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            if (plCut.DisplayImage == null) { ShowMessage("请选择图片！"); return; }
            // A GUID in the name gives each upload its own temp file. The file is not deleted here
            // because its path is passed to the listener. Path.Combine: Image.Save (libgdiplus under
            // Mono) would take a backslash in the name literally.
            string tempFile = System.IO.Path.Combine(GAppInfo.TempDir, string.Format("Temp{0}.jpg", Guid.NewGuid()));
            ImageUtil.CopyImage(picUser.BackgroundImage).Save(tempFile);
            picUser.BackgroundImage.Save(tempFile);
            // RefreshLoading is switched on and off inside the worker, and the finally clears it
            // on failure too.
            System.Threading.ThreadPool.QueueUserWorkItem((d) =>
            {
                try
                {
                    RefreshLoading(true, this);
                    // The returned path, not the temp file name, is what the listener receives as
                    // filePath.
                    var _path = GImageHelper.UploadImage(WebProvider.GetWeb(WEB.file), tempFile);
                    GImageHelper.SetNormalImage(EnumImageSize.Normal, _path, tempFile);
                    if (UpalodEvent != null) UpalodEvent(_path, tempFile);
                    InvokeMethod(() =>
                    {
                        ShowMessage("上传成功！");
                    });
                }
                catch (Exception ex)
                {
                    ShowMessage("上传失败: " + ex.Message);
                }
                finally
                {
                    RefreshLoading(false, this);
                }
            });
        }

        private void btnCut_Click(object sender, EventArgs e)
        {
            if (plCut.DisplayImage == null) { ShowMessage("请选择图片！"); return; }
            // The preview, and thus the uploaded file, is whatever plCut.GetCutImage returns for
            // the current selection.
            picUser.BackgroundImage = plCut.GetCutImage();
        }

        #endregion

        /// <summary>
        /// filePath is the path returned by GImageHelper.UploadImage; TempPic is the local temp
        /// file that was uploaded.
        /// </summary>
        public delegate void UpalodHandler(string filePath, string TempPic);
    }
}
