/*
 * Shows the signed-in user's profile. On load it fills the name label and head picture from
 * AppInfo.CurUser, then copies each profile field into its label, or removes the user tab when
 * nobody is signed in. Clicking the picture opens an FrmImage dialog whose upload event first
 * sends the new path to the user web service. Only when that succeeds does it update CurUser,
 * store the image, tell the main window and redraw the picture.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

using ALVOFEN.Base;

using ALVOFEN.Base.Comm;
using ALVOFEN.Main.Common;
using ALVOFEN.Main.Sys;
using ALVOFEN.Main.User.WebService;
using ALVOFEN.Utility;

namespace ALVOFEN.Main.User
{
    /// <summary>
    /// 我的信息
    /// </summary>
    public partial class FrmPerson : FrmChild
    {
        #region 构造函数、加载设置
        public FrmPerson()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            TilteDisplayName = string.Empty;
            InitBaseInfo();
            //用于设置窗口的初始位置
            GWinform.Singleton.RetLocation(this);
        }
        #endregion

        protected void InitBaseInfo()
        {
            // Reads AppInfo.CurUser only when a user is signed in; InitUserInfo handles the
            // null case.
            if (AppInfo.CurUser != null)
            {
                this.lbShopName.Text = AppInfo.CurUser.LoginName;
                this.plImage.DisplayImage = GImageHelper.GetHeadImage(AppInfo.CurUser.UserID, AppInfo.CurUser.ImgPath);             
            }
            InitUserInfo();
        }

        private void plImage_Click(object sender, EventArgs e)
        {
            FrmImage frmuser = new FrmImage(plImage.DisplayImage);
            frmuser.UpalodEvent += (filePath, TempPic) =>
            {
                // The server is asked first, so local state changes only for a path it accepted.
                SuccessReult<int> result = WSProvider.Singleton.UserServer.UpdateImgPath(filePath);
                if (!result.IsSuccess)
                {
                    // On failure the message shows in the still-open image dialog, and ImgPath
                    // keeps its old value.
                    frmuser.ShowMessage(result.Message);
                    return;
                }
               
                AppInfo.CurUser.ImgPath = filePath;
                //从临时文件夹读取图片文件，保存到正常文件夹
                GImageHelper.SetNormalImage(EnumImageSize.Normal, filePath, TempPic);
                // Keeps the user's head picture that the login form shows at the next start, as this form's load does.
                GImageHelper.GetHeadImage(AppInfo.CurUser.UserID, filePath);
                // Lets the main window refresh its own copy of the picture.
                GWinform.Singleton.SendToMainMsg("RefreshShopImage", this);
                // The handler may run off the UI thread, so the control is updated through
                // InvokeMethod. Read under the size it was stored with just above.
                InvokeMethod(new ThreadStart(delegate
                {
                    this.plImage.DisplayImage = GImageHelper.GetNormalImage(EnumImageSize.Normal, filePath);
                }));
            };
            // Blocks until the dialog closes. The handler is attached above, so uploads made
            // inside the dialog reach it.
            frmuser.ShowDialog();
        }

        /// <summary>
        /// Any exception is swallowed, so labels not yet reached keep their designer text.
        /// </summary>
        protected void InitUserInfo()
        {
            try
            {
                if (AppInfo.CurUser == null)
                {
                    tabMain.TabPages.Remove(this.tpUser);
                    return;
                }
                UserInfo user = AppInfo.CurUser;
                // A null birthday shows as empty. Otherwise it is formatted with
                // GAppInfo.FormatDateTime.
                lbBirthday.Text = user.Birthday == null ? string.Empty : (user.Birthday.Value).ToString(GAppInfo.FormatDateTime);
                lbLoginName.Text = user.LoginName;
                lbNickName.Text = user.NickName;
                lbRealName.Text = user.RealName;
                lbIdno.Text = user.Idno;
                lbPhoneNo.Text = user.PhoneNo;
                lbMobileNo.Text = user.MobileNo;
                lbEmail.Text = user.Email;
                lbAddress.Text = user.Address;
                lbPersonalExplain.Text = user.PersonalExplain;
            }
            catch
            {

            }
        }
    }
}
