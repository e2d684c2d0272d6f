/*
 * Enumerates the shared application settings as keys. Each member carries a string default through
 * DefaultValueAttribute and a readable label through DescriptionAttribute, which code can read by
 * reflection. On/off switches use "0" and "1" as strings, and other members default to names, a
 * count or an empty string.
 */
using System.ComponentModel;

namespace ALVOFEN.Base.Comm
{
    public enum EnumCommParam
    {
        /// <summary>
        /// UserLoginAuto is pinned to 0, so each later member's value is its position: SkinID is 4
        /// and CommMainWindowModeAutoLogin is 26. Inserting or reordering members shifts the
        /// numbers of every member after it.
        /// </summary>
        [DefaultValue("0"), Description("自动登录")]
        UserLoginAuto=0,

        [DefaultValue("0"), Description("记住密码")]
        UserLoginRemenber,

        /// <summary>
        /// An empty default means no previous user is recorded.
        /// </summary>
        [DefaultValue(""), Description("前一用户")]
        UserLoginId,

        [DefaultValue(""), Description("更换用户")]
        UserChange,

        [DefaultValue("Default"), Description("皮肤ID")]
        SkinID,

        [DefaultValue("zh-CN"), Description("语言ID")]
        LanguageID,

        /// <summary>
        /// The default is an image file name, not a number.
        /// </summary>
        [DefaultValue("bg_01.jpg"), Description("背景ID")]
        BackSkin,

        [DefaultValue("0"), Description("自启动插件")]
        AutoStartPlugins,

        [DefaultValue("1"), Description("透明度")]
        MainTranPer,

        [DefaultValue("1"), Description("退出程序提示")]
        ExitTips,
        /// <summary>
        /// 退出程序最小化至托盘
        /// </summary>
        [DefaultValue("0"), Description("退出程序最小化至托盘")]
        ExitMin,

        /// <summary>
        /// The default "0" leaves the window out of the topmost layer.
        /// </summary>
        [DefaultValue("0"), Description("前端显示")]
        TopMost,

        /// <summary>
        /// 合并窗口显示
        /// </summary>
        [DefaultValue("1"), Description("合并窗口显示")]
        FormCombine,

        /// <summary>
        /// 是否多打印机打印
        /// </summary>
        [DefaultValue("0"), Description("是否多打印机打印")]
        IsListPrint,

        /// <summary>
        /// 启动端口打印
        /// </summary>
        [DefaultValue("0"), Description("启动端口打印")]
        IsPortPrint,

        /// <summary>
        /// 驱动打印机名称
        /// </summary>
        [DefaultValue(""), Description("驱动打印机名称")]
        DrivePrintName,

        /// <summary>
        /// 端口打印机名称
        /// </summary>
        [DefaultValue(""), Description("端口打印机名称")]
        PortPrintName,

        /// <summary>
        /// 端口打印机端口
        /// </summary>
        [DefaultValue("NONE"), Description("端口打印机端口")]
        PrintPort,

        /// <summary>
        /// 消息盒子显示
        /// </summary>
        [DefaultValue("1"), Description("接受到消息通知时，自动显示右下角的消息盒子")]
        MessageBoxDisplay,

        /// <summary>
        /// 消息盒子持续显示时间
        /// </summary>
        [DefaultValue("10"), Description("消息盒子窗体持续显示时间")]
        MessageBoxDisplayTimes,

        /// <summary> 
        /// 消息盒子置顶显示
        /// </summary>
        [DefaultValue("1"), Description("消息盒子窗体置顶显示")]
        MessageBoxDisplayTopMost,


        /// <summary>
        /// 关闭声音
        /// </summary>
        [DefaultValue("0"), Description("关闭所有声音")]
        CloseSound,

        /// <summary>
        /// "1" shows the shop image when the user has a shop, and otherwise shows the user's
        /// avatar.
        /// </summary>
        [DefaultValue("1"), Description("存在归属店铺时显示店铺图片，否则则显示用户头像")]
        DisplyShopImage,

        /// <summary>
        /// The description maps 0, 1 and 2 to the system message, chat and more-functions screens,
        /// so the default "2" opens the more-functions screen.
        /// </summary>
        [DefaultValue("2"), Description("最后选择的主界面屏幕 0系统消息  1 聊天窗口 2更多功能")]
        LasterMainScreen,

        [DefaultValue("1"), Description("启动智能内存处理")]
        StartIntelligenceMemory,

        [DefaultValue("1"), Description("启动窗体阴影")]
        StartWindowShadow,

        [DefaultValue("0"), Description("切换窗体模式自动登录")]
        CommMainWindowModeAutoLogin
    }
}
