/*
 * Runs the login sequence on a worker thread. It authenticates, loads the shop, store and company,
 * opens the user's local SQLite database, loads plugins and menus, and saves the account list.
 * Progress text goes through ReportProgress and failures through ReportMessage, and ThreadLogin
 * ends with ReportResult whether the login succeeds, fails or throws. The callbacks are called
 * directly, so all four must be set before the thread starts. Results land in AppInfo's static
 * current user, shop, store and company.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ALVOFEN.Base.Comm;
using ALVOFEN.Base.SqliteDal;
using ALVOFEN.Main.Bll;
using ALVOFEN.Main.Common;
using ALVOFEN.Main.Entity;
using ALVOFEN.Main.InitService;
using ALVOFEN.Main.WebService;
using ALVOFEN.Utility;

namespace ALVOFEN.Main.Prow.Login
{
    /// <summary>
    /// 登录处理：在后台线程中登录并准备主界面需要的数据，进度通过回调报告给登录窗体
    /// </summary>
    public class InitDataManage
    {
        protected static InitDataManage _Singleton = new InitDataManage();
        public static InitDataManage Singleton
        {
            get { return _Singleton; }
        }

        /// <summary>提示消息</summary>
        public Action<string> ReportMessage;
        /// <summary>用户还没有店铺时注册店铺，返回是否完成</summary>
        public Func<bool> RegeditStore;
        /// <summary>登录进度</summary>
        public Action<string> ReportProgress;
        /// <summary>登录结果</summary>
        public Action<bool> ReportResult;

        /// <summary>
        /// 登录线程入口，参数为 LoginEntity
        /// </summary>
        public void ThreadLogin(object obj)
        {
            // Stays false if Login throws, so ReportResult still reports failure.
            bool result = false;
            try
            {
                result = Login((LoginEntity)obj);
            }
            catch (Exception ex)
            {
                LogMange.WriteException("登录失败:" + ex.Message);
                ReportMessage("登录失败:" + ex.Message);
            }
            // Runs on the login thread, not the UI thread.
            ReportResult(result);
        }

        private bool Login(LoginEntity entity)
        {
            var server = WSProvider.Singleton.InitServer;
            ReportProgress("正在验证用户...");
            // The plain password is passed on; InitServer.UserLogin runs it through
            // EncryptToMD5.Encrypt before the service call.
            SuccessReult<Users> user = server.UserLogin(entity.LoginName, entity.PWD);
            if (!Check(user)) return false;
            Users u = user.Entity;
            // Later service calls build their token from this UserID and Token, so this must be
            // set before GetShop.
            AppInfo.CurUser = new UserInfo() { UserID = u.UserID, Token = u.Token, LoginName = u.LoginName, Password = u.Password, NickName = u.NickName, RealName = u.RealName, Idno = u.Idno,
                Birthday = u.Birthday, PhoneNo = u.PhoneNo, MobileNo = u.MobileNo, Email = u.Email, Address = u.Address, PersonalExplain = u.PersonalExplain, ImgPath = u.ImgPath };

            ReportProgress("正在获取店铺信息...");
            // Cleared first, so if a later step fails AppInfo.CurStore holds an empty record
            // rather than an earlier value.
            AppInfo.CurStore = new StoreInfo();
            SuccessReult<Shop> shop = server.GetShop();
            // Only when a successful call returns no shop is the user asked to register through
            // RegeditStore, and the server is asked again only if that returns true. A failed call
            // skips this and is reported by Check.
            if (shop.IsSuccess && shop.Entity == null && RegeditStore())
            {
                shop = server.GetShop();
            }
            if (!Check(shop)) return false;
            // If there is still no shop, because registration was declined or the retry returned
            // none, the login ends here.
            if (shop.Entity == null)
            {
                ReportMessage("您还没有注册店铺，请先注册店铺！");
                return false;
            }
            AppInfo.CurShop = new ShopInfo() { ShopID = shop.Entity.ShopID };
            SuccessReult<ShopStore> store = server.GetShopStore(shop.Entity.ShopID);
            if (!Check(store)) return false;
            AppInfo.CurStore = new StoreInfo() { StoreID = store.Entity.StoreID, StoreName = store.Entity.StoreName, StoreType = store.Entity.StoreType, PicPath = store.Entity.PicPath };
            // A store without a company record is a single store (CompanyID 0); the company record names its head store.
            SuccessReult<CompanyShop> company = server.GetCompanyShop(store.Entity.StoreID);
            // A failed company lookup does not stop the login; it falls back to an empty
            // CompanyInfo.
            AppInfo.CurCompany = company.IsSuccess && company.Entity != null ? new CompanyInfo() { CompanyID = company.Entity.CompanyID, HeadStoreID = company.Entity.StoreID } : new CompanyInfo();

            ReportProgress("正在初始化本地数据...");
            // The database file is named after the user ID inside the user directory, so each
            // account has its own local data. It is opened only after the shop and store checks
            // pass.
            SqliteProvider.Singleton.Connect.SetSqliteConn(Path.Combine(GAppInfo.UserDir, AppInfo.CurUser.UserID + ".db"), "ShopReadSqliteDb");
            SqliteProvider.Singleton.Connect.InitUserTable();

            ReportProgress("正在加载插件...");
            SuccessReult<List<Plugins>> plugins = server.GetPluginsList(GAppInfo.SoftID);
            if (!Check(plugins)) return false;
            MyPluginsManage.Singleton.InitList(plugins.Entity);
            ReportProgress("正在加载菜单...");
            SuccessReult<List<DDTMenus>> menus = server.GetMenuList();
            if (!Check(menus)) return false;
            GMenuManage.Singleton.Init(menus.Entity);
            UpdateLogManage.Singleton.Init();

            // The saved account goes first with its password (DES): the login form shows it only when "remember" is ticked, and logs in with it after a mode switch.
            List<UserData> list = UserDataManage.GetUserList();
            // Removing the current user first keeps one entry per user ID.
            list.RemoveAll(m => m.UserID == AppInfo.CurUser.UserID);
            list.Insert(0, new UserData() { UserID = AppInfo.CurUser.UserID, UserName = entity.LoginName, UserPwd = EncryptToDES.Encrypt(entity.PWD), KeepPwd = entity.KeepPwd, AutoLogin = entity.AutoLogin });
            UserDataManage.SaveUserList(list);
            GParamHelper.UpdateCommParmByEnum(EnumCommParam.UserLoginId, AppInfo.CurUser.UserID);
            return true;
        }

        /// <summary>
        /// Turns a service failure into a user message, so each caller only has to return false.
        /// </summary>
        private bool Check<T>(SuccessReult<T> result)
        {
            if (!result.IsSuccess) ReportMessage(result.Message);
            return result.IsSuccess;
        }
    }
}
