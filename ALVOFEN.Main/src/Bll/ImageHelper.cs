/*
 * Supplies images for the main program. It caches a user's head picture as a jpg under the temp
 * directory, picks background skins by name from embedded resources or from a user-supplied image
 * in the skin directory, and samples a background color from such an image. The name-based
 * GetBackImage is the core that the other overloads, the resizing and the color lookup call.
 * SetBackOther writes the image that the bg_other.jpg name later loads. Most failures are caught
 * and turned into a default image, a null or a default color.
 */
using System;

using ALVOFEN.Utility;

using ALVOFEN.Base.Comm;

using ALVOFEN.Main.Common;

namespace ALVOFEN.Main.Bll
{
    class ImageHelper
    {
        /// <summary>
        /// 获取用户图片（小）
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="httpPath"></param>
        /// <returns></returns>
        public static System.Drawing.Image GetUserImage(string userid, string httpPath)
        {
            try
            {
                string filePat1 = System.IO.Path.Combine(GAppInfo.TempDir, "Head");
                //如果文件夹不存在则创建
                if (!System.IO.Directory.Exists(filePat1))
                {
                    System.IO.Directory.CreateDirectory(filePat1);
                }

                // The picture is cached at TempDir\Head\{userid}.jpg, so user 42 gives
                // Head\42.jpg; the folder is created on first use.
                string fileName = System.IO.Path.Combine(filePat1, string.Format("{0}.jpg", userid));

                // With a URL, the downloaded image overwrites the cached file. Without one, or
                // when the download returns null, any earlier cached file is used.
                if (!string.IsNullOrEmpty(httpPath))
                {
                    System.Drawing.Image head = GImageHelper.GetNormalImage(EnumImageSize.Normal, httpPath);
                    if (head != null)
                    {
                        head.Save(fileName);
                    }
                }

                // No cached file at all gives the default_shop resource, while a file that fails
                // to load, or any exception, gives default_user.
                if (!System.IO.File.Exists(fileName))
                {
                    return Properties.Resources.default_shop;
                }

                System.Drawing.Image img = ImageUtil.GetImageFromFile(fileName);
                if (img == null)
                {
                    return Properties.Resources.default_user;
                }

                return img;
            }
            catch (Exception e)
            {
                LogMange.WriteException("用户图片获取异常： " + e.Message);
                return Properties.Resources.default_user;
            }
        }



        /// <summary>
        /// 获取本地背景图片
        /// </summary>
        /// <param name="imagename"></param>
        /// <returns></returns>
        public static System.Drawing.Image GetBackImage(string imagename)
        {
            System.Drawing.Image img = null;
            // Matching ignores case, so BG_01.JPG and bg_01.jpg pick the same resource.
            switch (imagename.TryStr().ToLower())
            {
                case "bg_01.jpg":
                    img = Properties.Resources.bg_01;
                    break;
                case "bg_02.jpg":
                    img = Properties.Resources.bg_02;
                    break;
                case "bg_03.jpg":
                    img = Properties.Resources.bg_03;
                    break;
                case "bg_04.jpg":
                    img = Properties.Resources.bg_04;
                    break;
                case "bg_05.jpg":
                    img = Properties.Resources.bg_05;
                    break;
                case "bg_06.jpg":
                    img = Properties.Resources.bg_06;
                    break;
                case "bg_07.jpg":
                    img = Properties.Resources.bg_07;
                    break;
                case "bg_08.jpg":
                    img = Properties.Resources.bg_08;
                    break;
                case "bg_09.jpg":
                    img = Properties.Resources.bg_09;
                    break;
                case "bg_yellow.png":
                    img = Properties.Resources.bg_yellow;
                    break;
                case "bg_red.png":
                    img = Properties.Resources.bg_red;
                    break;
                case "bg_blue.png":
                    img = Properties.Resources.bg_blue;
                    break;
                case "bg_green.png":
                    img = Properties.Resources.bg_green;
                    break;
                case "bg_lightgreen.png":
                    img = Properties.Resources.bg_lightgreen;
                    break;
                case "bg_orange.png":
                    img = Properties.Resources.bg_orange;
                    break;
                case "bg_other.jpg":
                    // This is the only name read from disk instead of resources; it loads whatever
                    // SetBackOther last copied in.
                    img = GetOtherImage();
                    break;
            }

            // Unknown names and a missing or unreadable custom image all fall back to bg_01.
            if (img == null)
            {
                img = Properties.Resources.bg_01;
            }
            return img;
        }

        /// <summary>
        /// 获取本地背景图片
        /// </summary>
        /// <returns></returns>
        public static System.Drawing.Image GetBackImage()
        {
            // Uses the name stored in the BackSkin common parameter.
            return GetBackImage(GParamHelper.GetCommParmByEnum(Base.Comm.EnumCommParam.BackSkin));
        }
        /// <summary>
        /// 获取本地背景图片
        /// </summary>
        /// <param name="imagename"></param>
        /// <returns></returns>
        public static System.Drawing.Image GetBackImage(string imagename, int width, int height)
        {
            return Resize(GetBackImage(imagename), width, height);
        }

        private static System.Drawing.Image GetOtherImage()
        {
            try
            {
                // This is the same path that SetBackOther writes. A missing file gives null, so
                // GetBackImage uses bg_01 instead.
                string backimagepath = System.IO.Path.Combine(GAppInfo.SkinDir, "Default", "BackGroup", "bg_other.jpg");
                if (System.IO.File.Exists(backimagepath))
                {
                    return ImageUtil.GetImageFromFile(backimagepath);
                }
                return null;
            }
            catch (Exception e)
            {
                LogMange.WriteException("获取用户自定义图片失败:" + e.Message);
                return null;
            }
        }

        private static System.Drawing.Image Resize(System.Drawing.Image backimg, int width, int height)
        {
            // Negative sizes give null instead of a resized image, while zero is passed on to
            // ResizeEx.
            if (backimg == null || width < 0 || height < 0)
            {
                return null;
            }

            return ImageUtil.ResizeEx(backimg, width, height);
        }


        /// <summary>
        /// 获取当前背景颜色
        /// </summary>
        /// <returns></returns>
        public static System.Drawing.Color GetBackColor(System.Drawing.Image img)
        {
            // LightBlue is returned when img is null, when it is not a Bitmap (bm is then null and
            // GetPixel throws), or when it is too small to have a pixel at (1,1); the empty catch
            // turns those errors into this default.
            System.Drawing.Color backcolor = System.Drawing.Color.LightBlue;
            try
            {
                if (img != null)
                {
                    System.Drawing.Bitmap bm = img as System.Drawing.Bitmap;
                    backcolor = bm.GetPixel(1, 1);
                }
            }
            catch { }

            return backcolor;
        }

        public static System.Drawing.Color GetBackColor(string imagename)
        {
            return GetBackColor(GetBackImage(imagename));
        }

        /// <summary>
        /// Copies the chosen image over Default\BackGroup\bg_other.jpg in the skin directory,
        /// creating the folder if needed, and returns the copy loaded from disk. Any failure, such
        /// as a missing source file, gives null.
        /// </summary>
        public static System.Drawing.Image SetBackOther(string fileName)
        {
            System.Drawing.Image img = null;
            try
            {
                string targetImagefileName = System.IO.Path.Combine(GAppInfo.SkinDir, "Default", "BackGroup", "bg_other.jpg");
                string targetdir = System.IO.Path.Combine(GAppInfo.SkinDir, "Default", "BackGroup");
                if (!System.IO.Directory.Exists(targetdir))
                {
                    System.IO.Directory.CreateDirectory(targetdir);
                }

                // The copy overwrites any earlier custom background, so if only the load below
                // fails, the old image is already gone.
                System.IO.File.Copy(fileName, targetImagefileName, true);
                img = ImageUtil.GetImageFromFile(targetImagefileName);
            }
            catch
            {
                img = null;
            }

            return img;
        }
    }
}
