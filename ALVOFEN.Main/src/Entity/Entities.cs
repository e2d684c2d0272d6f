using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using ALVOFEN.Main.InitService;

namespace ALVOFEN.Main
{
    /// <summary>
    /// 用户参数（存于用户自己的数据库，GParamHelper.InitUserParm 据此建行）
    /// </summary>
    public enum EnumParamFlag
    {
        [DefaultValue("1"), Description("主界面模式 0聊天版 1经典版")]
        CommMainWindowMode
    }

    /// <summary>
    /// 插件类型
    /// </summary>
    public enum MyPluginsType
    {
        Plugins
    }
}

namespace ALVOFEN.Main.Entity
{
    /// <summary>
    /// 登录信息
    /// </summary>
    public class LoginEntity
    {
        /// <summary>
        /// Filled by the login form with trimmed text; PWD is the password as typed, not encrypted.
        /// </summary>
        public string LoginName { get; set; }
        public string PWD { get; set; }
        /// <summary>
        /// The login form keeps AutoLogin true only while KeepPwd is true.
        /// </summary>
        public bool AutoLogin { get; set; }
        public bool KeepPwd { get; set; }
    }

    /// <summary>
    /// 本地缓存的登录账号（UserData\UserList.dt），UserPwd 为 DES 加密后的密码
    /// </summary>
    public class UserData
    {
        /// <summary>
        /// Compared with the UserLoginId parameter to preselect this account on the login form.
        /// </summary>
        public string UserID { get; set; }
        public string UserName { get; set; }
        public string UserPwd { get; set; }
        public bool KeepPwd { get; set; }
        public bool AutoLogin { get; set; }
    }

    /// <summary>
    /// 升级日志（本地缓存表 SoftUpdateLog）
    /// </summary>
    public class SoftUpdateLog
    {
        public int ID { get; set; }
        public string SoftID { get; set; }
        public string VersionID { get; set; }
        public DateTime UpdateDate { get; set; }
        public string AddFunDescription { get; set; }
        public string ImproveFunDescription { get; set; }
        public string BugRepairDescription { get; set; }
    }

    /// <summary>
    /// 主界面功能列表项
    /// </summary>
    public class MianPluginsEntity
    {
        public Plugins PluginInfo { get; set; }
        public Image DisPlayImage { get; set; }
        public ALVOFEN.Base.IPlugins Hander { get; set; }
        public MyPluginsType Type { get; set; }
        public Rectangle Bounds { get; set; }
    }

    /// <summary>
    /// 查询结果项（分组及其用户）
    /// </summary>
    public class UserQueryEntity
    {
        public string GroupName { get; set; }
        /// <summary>
        /// Nests the same type: a group entry lists its users here.
        /// </summary>
        public List<UserQueryEntity> ListUser { get; set; }
        public string NicName { get; set; }
        public string DisplayName { get; set; }
        public Image DisplayImage { get; set; }
        public Rectangle SubItemBounds { get; set; }
        public object EntiyData { get; set; }
    }
}
