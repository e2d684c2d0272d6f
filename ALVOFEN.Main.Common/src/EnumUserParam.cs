/*
 * Names the supply-server connection and stock-interface settings. Each member's DefaultValue
 * gives its fallback, held as a string even for the port and for JxcInterface's "0".
 */
using System.ComponentModel;

namespace ALVOFEN.Main.Common
{
    /// <summary>
    /// 用户参数，INI_TYPE = 7 时才有
    /// </summary>
    public enum EnumUserParam
    {
        [DefaultValue("127.0.0.1")]
        [Description("服务器地址")]
        SupplyServerIP,
        [DefaultValue("")]
        [Description("服务器端口")]
        SupplyServerPort,
        [DefaultValue("yhpos")]
        [Description("服务器数据库")]
        SupplyServerDB,
        [Description("数据库用户")]
        [DefaultValue("sa")]
        SupplyServerUser,
        [Description("数据库密码")]
        [DefaultValue("")]
        SupplyServerPwd,
        /// <summary>
        /// JxcVersion defaults to an XML file name rather than a version number.
        /// </summary>
        [DefaultValue("Product_YH.xml")]
        [Description("进销存接口版本")]
        JxcVersion,
        [Description("启动接口")]
        [DefaultValue("0")]
        JxcInterface
    }
}
