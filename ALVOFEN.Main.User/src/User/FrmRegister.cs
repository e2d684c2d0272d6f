/*
 * Runs a three-step registration wizard: an account panel, then a shop panel, then a finish panel,
 * each raising FinishEvent to move on. Each step handler swaps the banner image and slides the
 * current panel out while the next one slides into plCenter. After the account step, a Shop is
 * built either from the newly registered user, after logging that user in, or from AppInfo.CurUser
 * when no new user exists, and is passed to the shop panel through Init. Ret holds the login name
 * and password, or the current UserID and an empty password after TurnToShopReg, and is exposed
 * through RetOject. The form closes only from the finish panel's event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ALVOFEN.Base;
using ALVOFEN.Main.Common;
using ALVOFEN.Main.User.UserService;
using ALVOFEN.Main.User.WebService;
using ALVOFEN.Utility;
using ALVOFEN.WinControl;

namespace ALVOFEN.Main.User
{
    /// <summary>
    /// 用户注册窗体
    /// </summary>
    public class FrmUserRegister : FrmChild
    {
        /// <summary>
        /// 注册成功的用户（登录窗体取其账号和密码）
        /// </summary>
        public UserInfo RegeditUser
        {
            // Reads through to the account panel; UserRegFinish treats a null here as the
            // existing-user path.
            get { return userReg.RegeditUser; }
        }

        /// <summary>
        /// 返回结果
        /// </summary>
        public ALVOFEN.Utility.Tuple<string, string> Ret
        {
            get { return _Ret; }
            protected set { _Ret = value; }
        }

        /// <summary>
        /// 返回对象
        /// </summary>
        public override object RetOject
        {
            // Callers of the base property get the Ret tuple, which starts as two empty strings
            // rather than null.
            get { return Ret; }
        }

        /// <summary>
        /// 用户注册
        /// </summary>
        private RegUser userReg;

        /// <summary>
        /// 店铺注册
        /// </summary>
        private RegShop _shopReg = new RegShop();

        /// <summary>
        /// 注册完成
        /// </summary>
        private RegFinish _finishReg = new RegFinish();

        /// <summary>
        /// 返回结果
        /// </summary>
        private ALVOFEN.Utility.Tuple<string, string> _Ret = new ALVOFEN.Utility.Tuple<string, string>(string.Empty, string.Empty);

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmUserRegister()
        {
            // InitializeComponent must run first because it creates userReg; subscribing before
            // that would throw a NullReferenceException.
            InitializeComponent();

            InitEvent();
        }

        #endregion

        #region 初始化事件

        /// <summary>
        /// 初始化事件
        /// </summary>
        private void InitEvent()
        {
            this.userReg.FinishEvent += UserRegFinish;
            _shopReg.FinishEvent += ShopRegFinish;
            _finishReg.FinishEvent += FinishRegFinish;
        }

        /// <summary>
        /// 用户注册完成
        /// </summary>
        private void UserRegFinish(object sender, EventArgs e)
        {
            SetImage(Properties.Resources.step02);

            ResetLocation(this.userReg, _shopReg);

            if (userReg.RegeditUser != null)
            {
                // Ret changes only when a user was registered; otherwise it keeps its previous
                // value, initially two empty strings.
                Ret = new ALVOFEN.Utility.Tuple<string, string>(userReg.RegeditUser.LoginName, userReg.RegeditUser.Password);
            }
            // The form is marked finished as soon as the account step completes, before the shop
            // step runs.
            IsFinish = true;

            Shop shop = new Shop();
            if (userReg.RegeditUser == null)
            {
                // In the existing-user path, ShopNo is left empty and Linkman takes the login
                // name, the reverse of the new-user branch.
                shop.ShopID = AppInfo.CurUser.UserID;
                shop.ShopNo = string.Empty;
                shop.PhoneNo = AppInfo.CurUser.MobileNo;
                shop.MobileNo = AppInfo.CurUser.MobileNo;
                shop.Email = AppInfo.CurUser.Email;
                shop.Linkman = AppInfo.CurUser.LoginName;
            }
            else
            {
                // Signs the new account in, so the shop step runs with the fresh UserID and Token.
                // When a user comes back, this replaces CurUser entirely, and only those two fields are set.
                SuccessReult<Users> ret = WSProvider.Singleton.UserServer.Login(userReg.RegeditUser.LoginName, userReg.RegeditUser.Password);
                // If login fails or returns no entity, CurUser stays as it was, but the shop is
                // still built from the registered user.
                if (ret != null && ret.Entity != null)
                {
                    AppInfo.CurUser = new UserInfo();
                    AppInfo.CurUser.UserID = ret.Entity.UserID;
                    AppInfo.CurUser.Token = ret.Entity.Token;
                }

                shop.ShopNo = userReg.RegeditUser.LoginName;
                shop.ShopID = userReg.RegeditUser.UserID;
                shop.PhoneNo = userReg.RegeditUser.MobileNo;
                shop.MobileNo = userReg.RegeditUser.MobileNo;
                shop.Email = userReg.RegeditUser.Email;
                shop.Linkman = string.Empty;
            }
            shop.Address = "示例市示例区示例路1号";

            // The shop panel receives the prefilled Shop only after it has been slid into view.
            _shopReg.Init(shop);
        }

        /// <summary>
        /// 商铺注册
        /// </summary>
        private void ShopRegFinish(object sender, EventArgs e)
        {
            SetImage(Properties.Resources.step05);

            ResetLocation(_shopReg, _finishReg);
        }

        /// <summary>
        /// 快速跳转到商铺注册
        /// </summary>
        public void TurnToShopReg()
        {
            SetImage(Properties.Resources.step02);

            ResetLocation(userReg, _shopReg);

            // Unlike UserRegFinish, Ret carries the UserID rather than the login name, and an
            // empty password.
            Ret = new ALVOFEN.Utility.Tuple<string, string>(AppInfo.CurUser.UserID, string.Empty);
            IsFinish = true;

            Shop shop = new Shop();
            shop.ShopID = AppInfo.CurUser.UserID;
            shop.ShopNo = AppInfo.CurUser.LoginName;
            shop.PhoneNo = AppInfo.CurUser.MobileNo;
            shop.MobileNo = AppInfo.CurUser.MobileNo;
            shop.Email = AppInfo.CurUser.Email;
            shop.Linkman = string.Empty;
            shop.Address = "示例市示例区示例路1号";
            _shopReg.Init(shop);
        }

        /// <summary>
        /// 设置注册完成
        /// </summary>
        private void SetRegFinish(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 账号权限注册完成
        /// </summary>
        private void AuthRegFinish(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 跳转到账户权限注册
        /// </summary>
        public void TurnToAuthReg(string ShopID)
        {
        }

        /// <summary>
        /// 注册完成
        /// </summary>
        private void FinishRegFinish(object sender, EventArgs e)
        {
            IsFinish = true;
            Close();
        }

        #endregion

        #region 页面跳转

        /// <summary>
        /// 切换界面
        /// </summary>
        /// <param name="first">先填充的界面</param>
        /// <param name="secend">后填充的界面</param>
        private void ResetLocation(Control first, Control secend)
        {
            // The second panel is added only once, so a repeated transition does not put it in
            // plCenter twice.
            if (!plCenter.Controls.Contains(secend))
            {
                plCenter.Controls.Add(secend);
            }

            // The step is Width/10; with Width 800 it is 80 px. The first panel moves 0, -80, …,
            // -880 and stops once it is past -801. A second panel that starts right of 0 reaches 0
            // at i = 10 and is then held there. The loop always runs all 100 passes.
            for (int i = 0; i < 100; i++)
            {
                Point p = first.Location;
                if (p.X > -first.Width - 5)
                {
                    first.Location = new Point(-i * (this.Width / 10), 0);
                }
                if (secend.Location.X > 0)
                {
                    secend.Location = new Point(this.Width - i * (this.Width / 10), 0);
                }
                else
                {
                    secend.Location = new Point(0, 0);
                }
                // Sleep plus DoEvents pumps messages so that each frame paints, giving about one
                // second of animation on the UI thread. Input can also be handled during this
                // time.
                Thread.Sleep(10);
                Application.DoEvents();
            }

            // The final positions are set outright, whatever the loop arithmetic left behind.
            first.Location = new Point(-first.Width - 5, 0);
            secend.Location = new Point(0, 0);
        }

        /// <summary>
        /// 设置图片内容
        /// </summary>
        private void SetImage(Image img)
        {
            picImg.Image = img;
        }

        #endregion

        #region 窗体设计器生成的代码

        private IContainer components;
        private PictureBox picImg;
        private Panel plCenter;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit Dispose, not on the
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitializeComponent()
        {
            this.picImg = new PictureBox();
            this.plCenter = new Panel();
            this.userReg = new RegUser();
            ((ISupportInitialize)(this.picImg)).BeginInit();
            this.plCenter.SuspendLayout();
            this.SuspendLayout();
            // 
            // picImg
            // 
            this.picImg.BackColor = Color.White;
            this.picImg.Image = Properties.Resources.step01;
            this.picImg.Location = new Point(1, 30);
            this.picImg.Margin = new Padding(0);
            this.picImg.Name = "picImg";
            this.picImg.Size = new Size(798, 100);
            this.picImg.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picImg.TabIndex = 62;
            this.picImg.TabStop = false;
            // 
            // plCenter
            // 
            this.plCenter.BackColor = Color.White;
            this.plCenter.Controls.Add(this.userReg);
            this.plCenter.Location = new Point(2, 128);
            this.plCenter.Margin = new Padding(0);
            this.plCenter.Name = "plCenter";
            this.plCenter.Size = new Size(796, 470);
            this.plCenter.TabIndex = 63;
            // 
            // userReg
            // 
            this.userReg.BackColor = Color.Transparent;
            this.userReg.IsDoubleBuffer = false;
            this.userReg.LanguageID = null;
            this.userReg.Location = new Point(-1, 0);
            this.userReg.Name = "userReg";
            this.userReg.Size = new Size(796, 470);
            this.userReg.SkinID = null;
            this.userReg.TabIndex = 0;
            // 
            // FrmRegister
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Gray;
            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.plCenter);
            this.Controls.Add(this.picImg);
            this.Name = "FrmRegister";
            this.Text = "注册";
            ((ISupportInitialize)(this.picImg)).EndInit();
            this.plCenter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
