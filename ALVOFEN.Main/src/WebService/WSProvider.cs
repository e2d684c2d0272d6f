/*
 * Wraps the InitService web service. Each call builds a fresh proxy aimed at the WindowsJXC base
 * URL, and every call except UserLogin sends a token built from the logged-in user. All calls
 * except LoginOutAsync go through Call, which turns the reply into SuccessReult with IsSuccess,
 * Message and the payload. Exceptions come back as a failed result rather than being thrown.
 * WSProvider exposes one shared InitServer and forwards to ParamServer's singleton.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ALVOFEN.Utility;
using ALVOFEN.Main.Common;
using ALVOFEN.Base.Entity;
using ALVOFEN.Main.InitService;

namespace ALVOFEN.Main.WebService
{
    /// <summary>
    /// 初始化服务管理类
    /// </summary>
    public class InitServer
    {
        /// <summary>
        /// 创建服务令牌
        /// </summary>
        private UserToken CreateToken()
        {
            // Reads AppInfo at each call, so the token reflects whoever is logged in when the
            // request is made.
            return new UserToken() { UserID = AppInfo.CurUser.UserID, Token = AppInfo.CurUser.Token, IP = AppInfo.IP };
        }

        /// <summary>
        /// 调用服务并转换结果
        /// </summary>
        private SuccessReult<T> Call<R, T>(Func<InitService.InitService, R> call, Func<R, T> data) where R : SuccessResult
        {
            InitService.InitService web = null;
            try
            {
                // A new proxy per call, disposed in finally whether the call returns or throws.
                web = new InitService.InitService();
                web.Url = WebProvider.GetUrl(WebType.WindowsJXC) + "InitService.asmx";
                R result = call(web);
                // The payload is converted only on success. On failure Entity is default(T), for
                // example null for lists, 0 for int and false for bool.
                return new SuccessReult<T>() { Entity = result.Success ? data(result) : default(T), IsSuccess = result.Success, Message = result.Message };
            }
            catch (Exception ex)
            {
                LogMange.WriteException(ex.Message);
                // Exceptions from the request or from the conversion lambda both end up here as a
                // failed result with Entity left at default.
                return new SuccessReult<T>() { IsSuccess = false, Message = ex.Message };
            }
            finally
            {
                if (web != null) { web.Dispose(); }
            }
        }

        /// <summary>
        /// 用户登陆
        /// </summary>
        public SuccessReult<Users> UserLogin(string loginName, string pwd)
        {
            // This call carries the client IP instead of a token, since the token only exists
            // after login succeeds.
            return Call(web => web.UserLogin(loginName, EncryptToMD5.Encrypt(pwd), AppInfo.IP), r => r.Data);
        }

        public SuccessReult<Shop> GetShop()
        {
            return Call(web => web.GetShop(CreateToken()), r => r.Data);
        }

        public SuccessReult<ShopStore> GetShopStore(string shopId)
        {
            return Call(web => web.GetShopStore(CreateToken(), shopId), r => r.Data);
        }

        public SuccessReult<CompanyShop> GetCompanyShop(int storeId)
        {
            return Call(web => web.GetCompanyShop(CreateToken(), storeId), r => r.Data);
        }

        public SuccessReult<List<Plugins>> GetPluginsList(string softId)
        {
            // The service's array payload is copied into a List.
            return Call(web => web.GetPluginsList(CreateToken(), softId), r => r.Data.ToList());
        }

        public SuccessReult<List<DDTMenus>> GetMenuList()
        {
            return Call(web => web.GetMenuList(CreateToken()), r => r.Data.ToList());
        }

        /// <summary>
        /// 用户退出异步
        /// </summary>
        public void LoginOutAsync()
        {
            InitService.InitService web = null;
            try
            {
                web = new InitService.InitService();
                web.Url = WebProvider.GetUrl(WebType.WindowsJXC) + "InitService.asmx";
                // Starts the request without waiting for or checking its reply; exceptions raised
                // while starting it are only logged.
                web.LoginOutAsync(CreateToken());
            }
            catch (Exception ex)
            {
                LogMange.WriteException("删除Token失败,详细信息如下：\r\n" + ex.Message);
            }
            finally
            {
                if (web != null) { web.Dispose(); }
            }
        }

        /// <summary>
        /// 获取服务器缓存的消息
        /// </summary>
        public SuccessReult<List<MSMQ>> GetSocketList(string userId, PageEntity page)
        {
            // Page index and size are passed to the server unchanged.
            return Call(web => web.GetSocketList(CreateToken(), userId, page.PageIndex, page.PageSize), r => r.Data.ToList());
        }

        public SuccessReult<bool> DeleteSocket(string shopId, int flowId)
        {
            return Call(web => web.DeleteSocket(CreateToken(), shopId, flowId), r => r.Data);
        }

        public SuccessReult<bool> DeleteSocketBatch(string userId, List<int> flowIds)
        {
            return Call(web => web.DeleteSocketBatch(CreateToken(), userId, flowIds.ToArray()), r => r.Data);
        }

        /// <summary>
        /// 获取某日期之后的更新日志
        /// </summary>
        public SuccessReult<List<SoftUpdate>> GetSoftUpdateListByInc(string softId, DateTime? date)
        {
            return Call(web => web.GetSoftUpdateListByInc(CreateToken(), softId, date), r => r.Data.ToList());
        }

        public SuccessReult<int> SaveUserSuggestion(Suggestion suggestion)
        {
            return Call(web => web.SaveUserSuggestion(CreateToken(), suggestion), r => r.Data);
        }
    }

    /// <summary>
    /// 系统服务提供者
    /// </summary>
    public class WSProvider
    {
        protected static WSProvider _Singleton = new WSProvider();

        public static WSProvider Singleton
        {
            get { return _Singleton; }
        }

        /// <summary>
        /// One InitServer for the process; it has no fields of its own, and every call reads
        /// AppInfo afresh.
        /// </summary>
        protected InitServer _InitServer = new InitServer();

        public InitServer InitServer
        {
            get { return _InitServer; }
        }

        /// <summary>
        /// 参数服务: 007 的 ParamServer
        /// </summary>
        public ALVOFEN.Main.User.WebService.ParamServer ParamServer
        {
            // Returns ParamServer's own singleton rather than an instance held here.
            get { return ALVOFEN.Main.User.WebService.ParamServer.Singleton; }
        }
    }
}
