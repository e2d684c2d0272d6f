/*
 * Wraps the remote user and parameter web services behind client classes that turn each remote
 * reply into a SuccessReult. RepositoryBase builds each endpoint by appending an .asmx file name
 * to the base address that WebProvider returns for WebType.WindowsJXC. For every call, ParamServer
 * and UserServer create a fresh proxy, point it at that endpoint, attach a token built from
 * AppInfo when the remote method takes one, map the reply, and dispose the proxy in finally. Most
 * methods log exceptions and return a failure carrying the Str_Web_Tips resource text, while
 * LoginOut, UpdateRemark and ChangePwd rethrow them. WSProvider exposes one UserServer and one
 * ParamServer through a static singleton.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;
using ALVOFEN.Main.User.UserService;
using ALVOFEN.Main.User.ParamService;
using ALVOFEN.Utility;
using ALVOFEN.Main.Common;

namespace ALVOFEN.Main.User.WebService
{
    /// <summary>
    /// 接口基类
    /// </summary>
    public class RepositoryBase
    {
        protected string UserUrl
        {
            // The base address and file name are joined with no separator added, so the address
            // from WebProvider must already end with one.
            get { return WebProvider.GetUrl(WebType.WindowsJXC) + "UserService.asmx"; }
        }

        protected string ParamUrl
        {
            get
            {
                // Built the same way as UserUrl, so the same trailing-separator rule applies.
                return WebProvider.GetUrl(WebType.WindowsJXC) + @"ParamService.asmx";
            }
        }

    }

    /// <summary>
    /// 系统服务管理类
    /// </summary>
    public class ParamServer : RepositoryBase
    {
        /// <summary>
        /// Shared by every call on this instance: each method overwrites it with a new proxy and
        /// disposes that proxy in its finally block.
        /// </summary>
        private ParamService.ParamService web;

        /// <summary>
        /// Created when the type initializes; WSProvider builds its own separate ParamServer, so it
        /// is a different instance from this one.
        /// </summary>
        protected static ParamServer _Singleton = new ParamServer();

        public static ParamServer Singleton
        {
            get { return _Singleton; }
        }


        /// <summary>
        /// 创建服务令牌
        /// </summary>
        private ParamService.UserToken CreateToken()
        {
            // Reads AppInfo.CurUser and AppInfo.IP each time it is called, so the current user
            // must be set before any call that sends a token.
            return new ParamService.UserToken() { UserID = AppInfo.CurUser.UserID, Token = AppInfo.CurUser.Token, IP = AppInfo.IP };
        }


        /// <summary>
        /// 获取系统参数
        /// </summary>
        public SuccessReult<string> GetValue(int storeid, string paramno)
        {
            try
            {
                // A new proxy is created per call, because the one from the previous call was
                // disposed in its finally block.
                web = new ParamService.ParamService();
                web.Url = ParamUrl;

                ParamService.SuccessResultOfString result = web.GetValue(CreateToken(), storeid, paramno);
                // Data, Success and Message are copied as they are, so a remote failure comes back
                // with whatever Data the service returned.
                return new SuccessReult<string>() { Entity = result.Data, IsSuccess = result.Success, Message = result.Message };


            }
            catch (Exception ex)
            {
                LogMange.WriteException(ex.Message);
                // Only the exception message is logged; the caller gets the generic resource text,
                // not the exception detail.
                return new SuccessReult<string>() { IsSuccess = false, Message = Main.User.Properties.Resources.Str_Web_Tips };
            }
            finally
            {
                if (web != null) { web.Dispose(); }
            }
        }


        /// <summary>
        /// 设置系统参数
        /// </summary>
        public SuccessReult<bool> SetValue(int storeid, string paramno, string currentvalue)
        {
            try
            {
                web = new ParamService.ParamService();
                web.Url = ParamUrl;
                // The new value is passed through as a string; any conversion is left to the
                // remote side.
                ParamService.SuccessResultOfBoolean result = web.SetValue(CreateToken(), storeid, paramno, currentvalue);

                return new SuccessReult<bool>() { Entity = result.Data, IsSuccess = result.Success, Message = result.Message };


            }
            catch (Exception ex)
            {
                LogMange.WriteException(ex.Message);
                return new SuccessReult<bool>() { IsSuccess = false, Message = Main.User.Properties.Resources.Str_Web_Tips };
            }
            finally
            {
                if (web != null) { web.Dispose(); }
            }
        }


        /// <summary>
        /// 获取下级区域列表
        /// </summary>
        public SuccessReult<List<Area>> GetChildArea(int parent)
        {
            try
            {
                web = new ParamService.ParamService();
                web.Url = ParamUrl;
                // The remote method called is GetTopArea, with the parent id passed as its
                // argument.
                ParamService.SuccessResultOfListOfArea result = web.GetTopArea(CreateToken(), parent);

                // If the service returns null Data, ToList throws, and the catch below turns that
                // into the generic failure with a null Entity.
                return new SuccessReult<List<Area>>() { Entity = result.Data.ToList(), IsSuccess = result.Success, Message = result.Message };


            }
            catch (Exception ex)
            {
                LogMange.WriteException(ex.Message);
                return new SuccessReult<List<Area>>() { Entity = null, IsSuccess = false, Message = Main.User.Properties.Resources.Str_Web_Tips };
            }
            finally
            {
                if (web != null) { web.Dispose(); }
            }
        }


        /// <summary>
        /// 获取枚举列表
        /// </summary>
        public SuccessReult<List<EnumEntity>> GetEnumList(string enumname)
        {
            // Starts as an empty list, so a reply that is not successful still returns a non-null
            // empty Entity along with the remote message.
            List<EnumEntity> result = new List<EnumEntity>();
            try
            {
                web = new ParamService.ParamService();
                web.Url = ParamUrl;

                ParamService.SuccessResultOfListOfEnumEntity resultweb = web.GetEnumList(CreateToken(), enumname);
                if (resultweb.Success)
                {
                    // Data is converted only when Success is true, so null Data on a failed reply
                    // is never touched.
                    result = resultweb.Data.ToList();
                }

                return new SuccessReult<List<EnumEntity>>() { Entity = result, IsSuccess = resultweb.Success, Message = resultweb.Message };


            }
            catch (Exception ex)
            {

                LogMange.WriteException(ex.Message);
                // On the exception path Entity stays at its default value rather than the empty
                // list.
                return new SuccessReult<List<EnumEntity>>() { IsSuccess = false, Message = Main.User.Properties.Resources.Str_Web_Tips };
            }
            finally
            {
                if (web != null) { web.Dispose(); }
            }
        }


    }


    /// <summary>
    /// 用户服务管理类
    /// </summary>
    public class UserServer : RepositoryBase
    {
        /// <summary>
        /// 创建服务令牌
        /// </summary>
        private UserService.UserToken CreateToken()
        {
            // Same fields as the ParamServer token, but built as the UserService token type,
            // because each proxy has its own generated class.
            return new UserService.UserToken() { UserID = AppInfo.CurUser.UserID, Token = AppInfo.CurUser.Token, IP = AppInfo.IP };
        }



        /// <summary>
        /// 用户登陆
        /// </summary>
        public SuccessReult<Users> Login(string UserLogin, string PWD)
        {
            UserService.UserService web = null;
            try
            {
                web = new UserService.UserService();
                web.Url = UserUrl;
                // No token is sent because none exists yet; the password is hashed with
                // EncryptToMD5 before it is sent, and the session is requested as the main token
                // type.
                Users _user = web.UserLogin(UserLogin, EncryptToMD5.Encrypt(PWD), AppInfo.IP, true, EnumUserTokenType.main);

                // A login counts as successful only when a user object comes back and its UserID,
                // converted with TryStr, is not empty; otherwise the fixed user-not-found or
                // wrong-password message is returned.
                if (_user != null && _user.UserID.TryStr() != string.Empty)
                {
                    return new SuccessReult<Users>() { Entity = _user, IsSuccess = true };
                }
                else
                {
                    return new SuccessReult<Users>() { IsSuccess = false, Message = "用户不存在或密码有误！" };
                }
            }
            catch (Exception ex)
            {
                LogMange.WriteException(ex.Message);
                return new SuccessReult<Users>() { IsSuccess = false, Message = Main.User.Properties.Resources.Str_Web_Tips };
            }
            finally
            {
                if (web != null) { web.Dispose(); }
            }


        }

        /// <summary>
        /// 用户退出
        /// </summary>
        public bool LoginOut()
        {
            UserService.UserService web = null;
            try
            {
                web = new UserService.UserService();
                web.Url = UserUrl;
                // Returns the remote result directly; any exception is rethrown to the caller
                // after the proxy is disposed.
                return web.UserLoginOut(CreateToken(), EnumUserTokenType.main);



            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (web != null) { web.Dispose(); }
            }

        }

        /// <summary>
        /// 用户退出异步
        /// </summary>
        public void LoginOutAsync()
        {
            UserService.UserService web = null;
            try
            {
                web = new UserService.UserService();
                web.Url = UserUrl;
                // Only starts the asynchronous logout; no result is observed, and the proxy is
                // disposed in finally as soon as the call has been issued.
                web.UserLoginOutAsync(CreateToken(), EnumUserTokenType.main);
            }
            catch (Exception ex)
            {
                // Errors raised while starting the call are logged with a prefix saying the token
                // could not be deleted, and the method returns normally.
                LogMange.WriteException("删除Token失败,详细信息如下：\r\n" + ex.Message);
            }

            finally
            {
                if (web != null) { web.Dispose(); }
            }
        }

        /// <summary>
        /// 获取用户信息
        /// </summary>
        public SuccessReult<Users> GetBaseInfo(string UserID)
        {
            UserService.UserService web = null;
            try
            {
                web = new UserService.UserService();
                web.Url = UserUrl;
                SuccessResultOfUsers resultwebuser = web.GetBaseInfo(CreateToken(), UserID);


                // On failure only the remote Message is passed on; on success only Data is copied
                // and Message is left unset.
                if (!resultwebuser.Success)
                {
                    return new SuccessReult<Users>() { IsSuccess = false, Message = resultwebuser.Message };
                }
                return new SuccessReult<Users>() { Entity = resultwebuser.Data, IsSuccess = true };

            }
            catch (Exception ex)
            {
                LogMange.WriteException(ex.Message);
                return new SuccessReult<Users>() { IsSuccess = false, Message = Main.User.Properties.Resources.Str_Web_Tips };
            }
            finally
            {
                if (web != null) { web.Dispose(); }
            }
        }


        /// <summary>
        /// 更新签名
        /// </summary>
        /// <param name="PersonalContent">签名内容</param>
        public bool UpdateRemark(string PersonalContent)
        {
            UserService.UserService web = null;
            try
            {
                web = new UserService.UserService();
                web.Url = UserUrl;
                UserService.SuccessResultOfInt32 result = web.UpdateRemark(CreateToken(), PersonalContent);
                // Only the Success flag reaches the caller; the Int32 Data in the reply is
                // discarded.
                return result.Success;


            }
            catch (Exception ex)
            {
                // Exceptions propagate to the caller, so callers must handle them themselves,
                // unlike the SuccessReult-returning methods.
                throw ex;
            }
            finally
            {
                if (web != null) { web.Dispose(); }
            }
        }




        /// <summary>
        /// 更新用户头像
        /// </summary>
        public SuccessReult<int> UpdateImgPath(string ImgPath)
        {
            UserService.UserService web = null;
            try
            {
                web = new UserService.UserService();
                web.Url = UserUrl;
                // The image path is sent as given; on success the remote Int32 Data becomes the
                // Entity.
                UserService.SuccessResultOfInt32 resultweb = web.UpdateImgPath(CreateToken(), ImgPath);

                if (!resultweb.Success)
                {
                    return new SuccessReult<int>() { IsSuccess = false, Message = resultweb.Message };
                }
                return new SuccessReult<int>() { Entity = resultweb.Data, IsSuccess = true };

            }
            catch (Exception ex)
            {
                LogMange.WriteException(ex.Message);
                return new SuccessReult<int>() { IsSuccess = false, Message = Main.User.Properties.Resources.Str_Web_Tips };
            }
            finally
            {
                if (web != null) { web.Dispose(); }
            }
        }

        #region 修改密码
        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="OldPWD">原密码</param>
        /// <param name="NewPWD">新密码</param>
        public SuccessReult<string> ChangePwd(string UserID, string OldPWD, string NewPWD)
        {
            UserService.UserService web = null;

            try
            {
                web = new UserService.UserService();
                web.Url = UserUrl;
                // No token is sent, and both passwords go out exactly as given, without the MD5
                // step used by Login.
                UserService.SuccessResultOfString result = web.ChangePwd(UserID, OldPWD, NewPWD);
                if (!result.Success)
                {
                    // A remote failure is turned into an exception carrying the remote message,
                    // which the catch rethrows, so this method never returns IsSuccess false.
                    throw (new Exception(result.Message));
                }
                return new SuccessReult<string>() { Entity = result.Data, IsSuccess = true };



            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (web != null) { web.Dispose(); }
            }
        }


        #endregion

        #region 注册

        /// <summary>
        /// 客户注册
        /// </summary>
        public SuccessReult<string> Register(string LoginName, string Password, string MobileNo, string Email)
        {
            UserService.UserService web = null;
            try
            {
                web = new UserService.UserService();
                web.Url = UserUrl;
                // Builds a new Users entity from the arguments, sending the password exactly as
                // given and fixing Sex to "0".
                UserService.SuccessResultOfString result = web.Register(new UserService.Users()
                {
                    LoginName = LoginName,
                    Password = Password,
                    MobileNo = MobileNo,
                    Email = Email,
                    Sex = "0"

                });
                return new SuccessReult<string>() { Entity = result.Data, IsSuccess = result.Success, Message = result.Message };
            }
            catch (Exception ex)
            {
                LogMange.WriteException(ex.Message);
                // Unlike most failure paths, Entity is set to an empty string rather than left
                // null.
                return new SuccessReult<string>() { Entity = string.Empty, IsSuccess = false, Message = Main.User.Properties.Resources.Str_Web_Tips };
            }
            finally
            {
                if (web != null) { web.Dispose(); }
            }


        }

        /// <summary>
        /// 手机号验证码验证
        /// </summary>
        public SuccessReult<bool> IsCodeVerification(string VerificationCode)
        {
         UserService.UserService web = null;
            try
            {
                web = new UserService.UserService();
                web.Url = UserUrl;
                // The code is checked without a token; a successful reply carries the verification
                // verdict in Data.
                UserService.SuccessResultOfBoolean result = web.IsCodeVerification(VerificationCode);
                if (!result.Success)
                {
                    return new SuccessReult<bool>() { IsSuccess = false, Message = result.Message };
                }
                return new SuccessReult<bool>() { IsSuccess = true, Entity = result.Data };
            }
            catch (Exception ex)
            {
                LogMange.WriteException(ex.Message);
                return new SuccessReult<bool>() { IsSuccess = false, Message = Main.User.Properties.Resources.Str_Web_Tips };
            }
            finally
            {
                if (web != null) { web.Dispose(); }
            }
        }

        #endregion


        /// <summary>
        /// 开店
        /// </summary>
        /// <param name="shopentity">店铺实体</param>
        /// <param name="storeentity">门店实体</param>
        /// <param name="area">省市县编码</param>
        public SuccessReult<int> CreateShop(Shop shopentity, ShopStore storeentity, StoreArea area)
        {
            UserService.UserService web = null;
            try
            {
                web = new UserService.UserService();
                web.Url = UserUrl;
                // The shop, store and area entities are passed to the service as they are, with
                // the current user's token.
                UserService.SuccessResultOfInt32 resultweb = web.CreateShop(CreateToken(), shopentity, storeentity, area);
                if (!resultweb.Success)
                {
                    return new SuccessReult<int>() { IsSuccess = false, Message = resultweb.Message };
                }
                // Data from a successful reply becomes the Entity; on failure only the remote
                // message is returned.
                return new SuccessReult<int>() { Entity = resultweb.Data, IsSuccess = true };
            }
            catch (Exception ex)
            {
                LogMange.WriteException(ex.Message);
                return new SuccessReult<int>() { IsSuccess = false, Message = Main.User.Properties.Resources.Str_Web_Tips };
            }
            finally
            {
                if (web != null)
                {
                    web.Dispose();
                }
            }
        }





    }

    /// <summary>
    /// 系统服务提供者
    /// </summary>
    public class WSProvider
    {
        /// <summary>
        /// Created at type initialization, together with the two client instances its fields
        /// create.
        /// </summary>
        protected static WSProvider _Singleton = new WSProvider();

        public static WSProvider Singleton
        {
            get { return _Singleton; }
        }


        /// <summary>
        /// Each WSProvider owns one UserServer, created with the provider and reused for all calls.
        /// </summary>
        protected UserServer _UserServer = new UserServer();

        public UserServer UserServer
        {
            get { return _UserServer; }
        }

        /// <summary>
        /// Separate from ParamServer.Singleton, so code that uses both is working with two
        /// instances.
        /// </summary>
        protected ParamServer _ParamServer = new ParamServer();

        public ParamServer ParamServer
        {
            get { return _ParamServer; }
        }




    }

}
