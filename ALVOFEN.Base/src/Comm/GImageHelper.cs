/*
 * Picks image files through file dialogs, uploads files by HTTP POST, and keeps downloaded or
 * uploaded images in a SQLite-backed FileData cache keyed by the image URL. A size value turns a
 * base URL into a variant URL with GetPath before any cache lookup. GetNormalImage reads the cache
 * and fills it on a miss. SetNormalImage fills it from a local file, so an image just uploaded is
 * never downloaded again. Upload chains these steps for each img element of an HTML document.
 * GetHeadImage and GetMenuImage fall back to built-in resources when no image can be made.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using ALVOFEN.Base.Entity;
using ALVOFEN.Base.SqliteDal;
using ALVOFEN.Utility;

using System.Windows.Forms;
using System.IO;
using ALVOFEN.Base.Properties;
using System.Drawing;
using ALVOFEN.DBUtility;

namespace ALVOFEN.Base.Comm
{
    public class GImageHelper
    {

        public static string SelectImage()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = false;
            // The filter lists .jpg files first and all files second, and FilterIndex 1 preselects
            // the .jpg entry.
            openFileDialog.Filter = "图片文件|*.jpg|所有文件|*.*";
            openFileDialog.FilterIndex = 1;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                return openFileDialog.FileName;
            }
            else
            {
                // A cancelled dialog gives an empty string rather than null, so callers should
                // test with IsNullOrEmpty.
                return string.Empty;
            }
        }
        public static List<string> SelectImages(IWin32Window owner)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = true;
            openFileDialog.Filter = "图片文件|*.jpg|所有文件|*.*";
            openFileDialog.FilterIndex = 1;

            if (openFileDialog.ShowDialog(owner) == DialogResult.OK)
            {
                return openFileDialog.FileNames.ToList();
            }
            else
            {
                // Cancelling gives an empty list, never null.
                return new List<string>();
            }
        }

        public static string UploadImage( string address, string localfile)
        {
            WebClient MyWebClient = new WebClient();

            // The request carries the current Windows user's credentials.
            MyWebClient.Credentials = CredentialCache.DefaultCredentials;//获取或设置用于对向 Internet 资源的请求进行身份验证的网络凭据。   

            byte[] responseArray = MyWebClient.UploadFile(address, "POST", localfile);

            // The server's whole response body, decoded with the system default code page, is
            // returned as is. Upload later uses this text as the image's network address.
            return Encoding.Default.GetString(responseArray);
        }

        public static string GetPath(EnumImageSize size, string sourcepath)
        {
            string path = string.Empty;
            if (size == EnumImageSize.NONE)
                return sourcepath;

            string strpath = size.ToString().Replace("W",".").Replace("H", "-") + ".jpg";
            path = sourcepath + strpath;

            return path;
        }

        public static Image GetNormalImage(string httpPath)
        {
            return GetNormalImage(EnumImageSize.NONE,httpPath);
        }

        public static Image GetNormalImage(EnumImageSize imgSize, string httpPath)
        {
            return GetNormalImage(imgSize, httpPath, true);
        }

        public static Image GetNormalImage(EnumImageSize imgSize, string httpPath, bool downLoad)
        {
            try
            {
                string dir = Path.Combine(GAppInfo.TempDir, "Normal");
                if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);

                if (string.IsNullOrEmpty(httpPath))
                {
                    return null;
                }

                
                // The cache is keyed by the sized URL, so each size variant is downloaded and
                // stored on its own.
                httpPath = GetPath(imgSize, httpPath);

                FileData fileData;
                fileData = SqliteProvider.Singleton.FileDataDal.GetModel(httpPath);

                // On a cache miss with downLoad false, or when the URL does not exist, fileData
                // stays null and the method returns null.
                if (fileData == null)
                {
                    if (downLoad)
                    {
                        // A fresh GUID name keeps concurrent downloads, for example from
                        // GetNormalImageAsync, from writing to the same temporary file.
                        string localpath = Path.Combine(dir, Guid.NewGuid() + ".jpg");
                        Image image;
                        if (UrlUtil.FileExist(httpPath))
                        {
                            HttpFileDownload.DownloadFile(httpPath, localpath);

                            image = ImageUtil.GetImageFromFile(localpath);
                            SqliteProvider.Singleton.FileDataDal.Create(new FileData()
                            {
                                FileName = httpPath,
                                FileType = 0,
                                Data = ImageUtil.ConvertImgToBytes(image),
                                ModifyDate = DateTime.Now
                            });

                            // The image is disposed only after its bytes are stored. After that
                            // the temporary file can be deleted, because the bitmap may hold the
                            // file open while it lives.
                            if (image != null)
                            {
                                image.Dispose();
                                image = null;
                            }

                            if (File.Exists(localpath))
                                File.Delete(localpath);

                            // The entry is read back from the cache, so the returned image comes
                            // from the stored bytes in the same way as on a cache hit.
                            fileData = SqliteProvider.Singleton.FileDataDal.GetModel(httpPath);
                        }

                    }
                }

                // A new Image is built from the bytes on each call, and the caller owns it.
                return fileData == null ? null : ImageUtil.ConvertBytesToImg(fileData.Data);

            }
            catch (Exception ex)
            {
                ALVOFEN.Main.Common.LogMange.WriteException("普通图像获取异常： " + ex.Message);
                return null;
            }
        }

        public delegate Image DelegateParam();
        public delegate void DelegateResult(Image img);
        /// <summary>
        /// The load runs through the delegate's BeginInvoke on a thread-pool thread. The result
        /// callback runs on that same thread, not the UI thread, so a UI caller must marshal before
        /// it touches controls.
        /// </summary>
        public static IAsyncResult GetNormalImageAsync(string httpPath , DelegateResult  result)
        {
            DelegateParam loadImage = delegate()
            {
                return GetNormalImage(EnumImageSize.NONE, httpPath);
            };

            AsyncCallback callback = delegate(IAsyncResult ar)
            {
                try
                {
                    DelegateParam del = ((DelegateParam)ar.AsyncState);
                    Image img = del.EndInvoke(ar);
                    
                    // Any exception from the load or from the result handler is caught here and
                    // logged, so it never reaches the thread pool.
                    if (result != null)
                    {                        
                        result(img);
                    }                   
                }
                catch (Exception ex)
                {
                    ALVOFEN.Main.Common.LogMange.WriteException(string.Format("异步获取图片失败,原因为[{0}]!", ex.Message));
                }
            };

            // loadImage is passed as the async state so the callback can recover it from
            // AsyncState and call EndInvoke.
            return loadImage.BeginInvoke(callback, loadImage);
        }

        public static bool SetNormalImage(EnumImageSize imgSize, string httpPath,  string filePath)
        {
            string dir = Path.Combine(GAppInfo.TempDir, "Normal");
            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);

            // It returns false only when an argument is empty. It returns true whether or not a
            // new entry was written.
            if (string.IsNullOrEmpty(filePath) || string.IsNullOrEmpty(httpPath))
            {
                return false;
            }

            httpPath = GetPath(imgSize, httpPath);
            FileData fileData = SqliteProvider.Singleton.FileDataDal.GetModel(httpPath);

            // An existing cache entry for the sized URL is kept and never overwritten by the local
            // file.
            if (fileData == null)
            {
                Image image = ImageUtil.GetImageFromFile(filePath);
                SqliteProvider.Singleton.FileDataDal.Create(new FileData()
                {
                    FileName = httpPath,
                    FileType = 0,
                    Data = ImageUtil.ConvertImgToBytes(image),
                    ModifyDate = DateTime.Now
                });

                if (image != null)
                {
                    image.Dispose();
                    image = null;
                }

            }

            return true;
        }

        public static Image GetHeadImage(string userid, string httppath)
        {
            try
            {
                string dir = Path.Combine(GAppInfo.TempDir, "Head");
                if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                // The head image is stored per user as TempDir/Head/<userid>.jpg. It is
                // overwritten on each successful fetch.
                string localpath = Path.Combine(dir, string.Format("{0}.jpg", userid));
                Image img;

                // If httppath is empty or nothing can be fetched, the image saved earlier for this
                // user is used. If there is none, the default resource is used.
                if (!string.IsNullOrEmpty(httppath))
                {
                    img = GetNormalImage(EnumImageSize.NONE, httppath);
                    if (img != null)
                    {
                        img.Save(localpath);
                    }
                }

                // The image is always loaded from the saved file rather than from img, so both
                // cases go through one path.
                Image image = ImageUtil.GetImageFromFile(localpath);

                if (image == null)
                {
                    return Resources.default_user;
                }
                else
                {
                    return image;
                }
                

            }
            catch (Exception ex)
            {
                ALVOFEN.Main.Common.LogMange.WriteException("用户头像获取异常： " + ex.Message);
                return Resources.default_user;
            }
        }

        public static Image GetMenuImage(string strimg)
        {
            Image img = Resources.main_program_selected;

            try
            {
                // strimg must be Base64-encoded image bytes. Null, bad Base64 or undecodable bytes
                // all lead to the default menu resource.
                img = ImageUtil.ConvertBytesToImg(Convert.FromBase64String(strimg));
            }
            catch
            { 
                img = Resources.main_program_selected;
            }
            
            return img;
        }

        /// <summary>
        /// 上传文档中的本地图片并缓存，再把图片地址替换为上传后的网络地址。
        /// </summary>
        public static void Upload(string address,HtmlDocument document)
        {
            if (document == null) return;
            HtmlElementCollection elementCollection = document.GetElementsByTagName("img");

            foreach (HtmlElement el in elementCollection)
            {
                string src = el.GetAttribute("src");

                if (!string.IsNullOrEmpty(src))
                {
                    // Percent-escapes are decoded first so that a local path with encoded
                    // characters matches a real file.
                    src = Uri.UnescapeDataString(src);
                }

                if (!string.IsNullOrEmpty(src))
                {
                    if (src.ToLower().StartsWith("file:"))
                    {
                        src = src.Replace("file:///", string.Empty).Replace("file://", string.Empty).Replace("file:/", string.Empty).Replace("file:", string.Empty);
                    }

                    // Only src values that name an existing local file are uploaded. Remote URLs
                    // are left as they are.
                    if (File.Exists(src))
                    {
                        string localpath = Path.Combine(GAppInfo.TempDir, string.Format("Temp{0}.jpg", Guid.NewGuid()));

                        // The upload sends a temporary copy rather than the user's file.
                        File.Copy(src, localpath, true);
                        string netadress = GImageHelper.UploadImage(address, localpath);
                        // Seeding the cache under the returned address lets later GetNormalImage
                        // calls for that address use the local bytes without downloading.
                        GImageHelper.SetNormalImage(EnumImageSize.NONE, netadress, localpath);

                        File.Delete(localpath);

                        //img 的 src
                        el.SetAttribute("src", netadress);
                    }

                }

            }

        }


    }
}
