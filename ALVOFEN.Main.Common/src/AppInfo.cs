/*
 * Keeps process-wide state in static properties: file and folder paths, an IP string, and the
 * session objects for the current user, shop, store, company and menu list, each a plain property
 * bag. Nothing here initialises or locks these properties, so each reads null until some caller
 * assigns it. WebProvider in this document reads ParamConfigFilePath on every lookup, so changing
 * that path redirects later URL lookups without a restart.
 */
using System;
using System.Collections.Generic;

namespace ALVOFEN.Main.Common
{
    /// <summary>
    /// 程序信息(路径由Program.ResetAppInfo设置,会话由登录设置)
    /// </summary>
    public static class AppInfo
    {
        public static string AppDir { get; set; }
        public static string AppConfig { get; set; }
        public static string LogDir { get; set; }
        public static string BaiduMapFile { get; set; }
        public static string ParamConfigFilePath { get; set; }
        public static string IP { get; set; }
        /// <summary>
        /// 当前用户
        /// </summary>
        public static UserInfo CurUser { get; set; }
        /// <summary>
        /// 当前商家
        /// </summary>
        public static ShopInfo CurShop { get; set; }
        /// <summary>
        /// 当前门店
        /// </summary>
        public static StoreInfo CurStore { get; set; }
        /// <summary>
        /// 当前企业(CompanyID为0时为单店)
        /// </summary>
        public static CompanyInfo CurCompany { get; set; }
        /// <summary>
        /// 用户菜单
        /// </summary>
        public static List<UserMenu> ListUserMenu { get; set; }
    }

    /// <summary>
    /// 用户信息
    /// </summary>
    public class UserInfo
    {
        public string UserID { get; set; }
        public string Token { get; set; }
        public string LoginName { get; set; }
        public string Password { get; set; }
        public string NickName { get; set; }
        public string RealName { get; set; }
        public string Idno { get; set; }
        /// <summary>
        /// Nullable, so an unknown birthday stays null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? Birthday { get; set; }
        public string PhoneNo { get; set; }
        public string MobileNo { get; set; }
        public string Email { get; set; }
        public string Address { get; set; }
        public string PersonalExplain { get; set; }
        public string ImgPath { get; set; }
    }

    /// <summary>
    /// 商家信息
    /// </summary>
    public class ShopInfo
    {
        public string ShopID { get; set; }
    }

    /// <summary>
    /// 门店信息
    /// </summary>
    public class StoreInfo
    {
        public int StoreID { get; set; }
        public string StoreName { get; set; }
        public int StoreType { get; set; }
        public string PicPath { get; set; }
    }

    /// <summary>
    /// 企业信息
    /// </summary>
    public class CompanyInfo
    {
        public int CompanyID { get; set; }
        public int HeadStoreID { get; set; }
    }

    /// <summary>
    /// 用户菜单
    /// </summary>
    public class UserMenu
    {
        public string MenuID { get; set; }
        /// <summary>
        /// Spelled PrarentMenuID; any name-based mapping has to use that exact spelling.
        /// </summary>
        public string PrarentMenuID { get; set; }
        public string PluginsID { get; set; }
        public string MenuName { get; set; }
        public int MenuLevel { get; set; }
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// An int rather than a bool; nothing here limits it to 0 or 1, so only the stored value
        /// says whether the menu is enabled.
        /// </summary>
        public int IsEnabled { get; set; }
    }
}
