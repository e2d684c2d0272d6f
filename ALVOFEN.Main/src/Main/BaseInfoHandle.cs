/*
 * Sets up the main window's header picture and position. Init loads the picture, moves the window
 * near the top-right of the primary screen and makes a click on the head image open a management
 * form. RefreshShopImage picks a path and fetches the image on a pool thread, so it can be called
 * again to reload the picture. Dispose does nothing.
 */
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ALVOFEN.Base.Comm;
using ALVOFEN.Base.Interface;
using ALVOFEN.Main.Common;
using ALVOFEN.Main.User;

namespace ALVOFEN.Main.Main
{
    public class BaseInfoHandle
    {
        private FrmMainQQ _Main;

        public BaseInfoHandle(FrmMainQQ main)
        {
            _Main = main;
        }

        #region 初始化
        /// <summary>
        /// 初始化
        /// </summary>
        [Description("初始化")]
        public void Init()
        {
            this.RefreshShopImage();

            // Puts the form 20 pixels left of the working area's right edge and 10 pixels below
            // its top; a 1920-wide working area and a 300-wide form give x = 1600.
            _Main.Location = new Point(Screen.PrimaryScreen.WorkingArea.Width - _Main.Width - 20, 10);

            _Main.HeadImage.Click += (sender1, e1) =>
            {
                GWinform.Singleton.OpenWinform("ALVOFEN.Main.ShopCenter.FrmManage", "ALVOFEN.Main.ShopCenter.dll");
            };
        }
        #endregion

        #region RefreshShopImage
        /// <summary>
        /// 刷新图片
        /// </summary>
        [Description("刷新图片")]
        public void RefreshShopImage()
        {
            string strwebpath = string.Empty;


            // The store picture is used only when the DisplyShopImage parameter is exactly "1" and
            // a current store exists; otherwise the user's picture path is used.
            if (GParamHelper.GetCommParmByEnum(EnumCommParam.DisplyShopImage) == "1" && AppInfo.CurStore != null)
            {
                strwebpath = AppInfo.CurStore.PicPath;
            }
            else
            {
                strwebpath = AppInfo.CurUser.ImgPath;
            }

            // An empty path returns early and leaves the picture already shown.
            if (string.IsNullOrEmpty(strwebpath))
            {
                return;
            }

            // The image is fetched off the UI thread, and the control is touched only inside
            // BeginInvokeMethod; a null result leaves the current picture in place.
            ThreadPool.QueueUserWorkItem(delegate
            {
                Image img = GImageHelper.GetNormalImage(EnumImageSize.Middle, strwebpath, true);

                if (img != null)
                {
                    this._Main.BeginInvokeMethod(delegate
                    {
                        this._Main.HeadImage.DisplayImage = img;
                    });
                }
            });
        }
        #endregion

        #region Dispose
        /// <summary>
        /// 释放资源
        /// </summary>
        [Description("释放资源")]
        public void Dispose()
        {
        }
        #endregion
    }
}
