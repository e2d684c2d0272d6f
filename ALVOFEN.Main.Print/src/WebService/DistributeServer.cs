/*
 * Wraps calls to a remote distribute web service for print templates and turns each service result
 * into a SuccessReult. Each call creates a new proxy pointed at the inherited DistributeUrl and
 * sends a token built from the current user and IP. It copies Data, Success and Message across.
 * Any exception becomes a failed result carrying the exception message instead of propagating to
 * the caller.
 */
using System;
using ALVOFEN.Utility;
using ALVOFEN.Main.Common;
using ALVOFEN.Main.Print.DistributeService;

namespace ALVOFEN.Main.Print.WebService
{
    /// <summary>
    /// 上下级服务
    /// </summary>
    public class DistributeServer : RepositoryBase
    {

        #region Private

        /// <summary>
        /// Builds the credential sent with each call from AppInfo's current user and IP, read at
        /// call time so the current login is used.
        /// </summary>
        private UserToken CreateToken()
        {
            return new UserToken
            {
                UserID = AppInfo.CurUser.UserID,
                Token = AppInfo.CurUser.Token,
                IP = AppInfo.IP
            };
        }

        #endregion

        #region 打印模板相关

        /// <summary>
        /// 获得模版
        /// </summary>
        public SuccessReult<PrintTemplate> GetPrintTemplate(int storeid, string tType, DateTime fileDate)
        {
            DistributeService.DistributeService proxy = null;
            try
            {
                proxy = new ALVOFEN.Main.Print.DistributeService.DistributeService();
                // The URL must be set before the call; the proxy is created per call, so calls
                // share no proxy state.
                proxy.Url = base.DistributeUrl;
                SuccessResultOfPrintTemplate source = proxy.GetPrintTemplate(this.CreateToken(), storeid, tType, fileDate);
                return new SuccessReult<PrintTemplate>
                {
                    Entity = source.Data,
                    IsSuccess = source.Success,
                    Message = source.Message
                };
            }
            catch (Exception ex)
            {
                // On failure the caller gets an empty PrintTemplate rather than null, so Entity
                // can be read without a null check.
                return new SuccessReult<PrintTemplate>
                {
                    Entity = new PrintTemplate(),
                    Message = ex.Message,
                    IsSuccess = false
                };
            }
        }

        /// <summary>
        /// 保存模版
        /// </summary>
        public SuccessReult<bool> SavePrintTemlate(PrintTemplate tTemp)
        {
            DistributeService.DistributeService proxy = null;
            try
            {
                proxy = new ALVOFEN.Main.Print.DistributeService.DistributeService();
                proxy.Url = base.DistributeUrl;
                SuccessResultOfBoolean successResultOfBoolean = proxy.SavePrintTemlate(CreateToken(), tTemp);
                return new SuccessReult<bool> { Entity = successResultOfBoolean.Data, IsSuccess = successResultOfBoolean.Success, Message = successResultOfBoolean.Message };
            }
            catch (Exception ex)
            {
                // Entity is false here just as when the service reports false, so callers must
                // check IsSuccess and Message to tell a failed call apart.
                return new SuccessReult<bool> { Entity = false, Message = ex.Message, IsSuccess = false };
            }

        }

        #endregion


    }
}
