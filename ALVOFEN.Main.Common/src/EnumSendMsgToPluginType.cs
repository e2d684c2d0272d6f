/*
 * Lists the actions the main program can ask of a plugin, each Description giving its purpose and
 * the plugin-side method signature. Values count from 0 in declaration order up to 25 for
 * OpenMenu, so inserting a member shifts every later value. OpenMenu also exists in
 * EnumSendMsgToMainType, where its value is 14. Converting between the two enums by number rather
 * than by name therefore pairs different members.
 */
using System.ComponentModel;


namespace ALVOFEN.Main.Common
{
    /// <summary>
    /// 插件应用X,这里标记插件应用X的动作
    /// </summary>
    public enum EnumSendMsgToPluginType
    {
        [Description("业务应用图片(大图，用于主业务等), public Image GetBigImage() ")]
        BigImage,
        [Description("业务应用图片(大图，用于主业务等), public Image GetSmallImage() ")]
        SmallImage,
        [Description("插件显示位置, public string GetSmallImage(FrmMain main) ")]
        LocationType,
        [Description("登录后初始化数据, public void OperInitDataAfterLogin(FrmLoginEx login) ")]
        InitDataAfterLogin,
        /// <summary>
        /// The lifecycle hooks from here to HotKey receive the main form and return nothing.
        /// </summary>
        [Description("主窗体启动后处理, public void OperInitDataAfterMain(FrmMain main) ")]
        InitDataAfterMain,
        [Description("退出程序处理, public void OperClose(FrmMain main) ")]
        Close,
        [Description("热键监听（附加在主程序上）, public void OperHotKey(FrmMain main) ")]
        HotKey,

        /// <summary>
        /// SocketMsg handles one message. SocketMsgForBatch takes the whole list built up during
        /// login and, by its description, runs off the main thread.
        /// </summary>
        [Description("Socket消息推送/消息线程中发送请求, public void OperSocketMsg(SokectMessage sokectMsg) ")]
        SocketMsg,
        [Description("登录时，累计大批量Socket消息处理(非主线程中处理)/消息线程中发送请求, public void OperSocketMsgForBatch(List<SokectMessage> list) ")]
        SocketMsgForBatch,
        [Description("消息点击/主线程中发送请求, public void OperRecentMessageClick(RecentMessage msg) ")]
        RecentMessageClick,
        [Description("是否需要门店信息,默认需要,该接口还未开启, 用于门店多操作人员,  public bool GetNeedStoreInfo() ")]
        NeedStoreInfo,

        /// <summary>
        /// GetOnlineGroupList supplies the chat list's groups, and GetOnlineList takes one such
        /// group and returns the entries under it.
        /// </summary>
        [Description("主程序向插件获取需要聊天列表需要的分组信息,  public List<OnlineUserInfo> GetOnlineGroupList()")]
        GetOnlineGroupList,
        [Description("主程序向插件获取需要聊天列表需要的分组下的信息,  public List<OnlineUserInfo> GetOnlineList(OnlineUserInfo group)")]
        GetOnlineList,
        [Description("消息点击/主线程中发送请求, public void OperOnlineUserClick(OnlineUserInfo user) ")]
        OnlineUserClick,

        #region 菜单相关
        [Description("查询菜单, public List<MenuEntity> Search() ")]
        Search,
        [Description("查询设置菜单, public List<MenuEntity> Setting() ")]
        Setting,
        [Description("获取菜单列表, public List<MenuEntity> GetMenuList() ")]
        GetMenuList,
        [Description("获取菜单页, public Control GetMenu(string menuid) ")]
        GetMenu,
        [Description("获取显示小插件列表, public List<Control> GetDisplayControls() ")]
        GetDisplayControls,
        [Description("获取模块下菜单列表, public List<MenuModulePlugin> GetMenuModulePluginList() ")]
        GetMenuModulePluginList,
        /// <summary>
        /// Unlike the other menu queries here, this one takes a menu list in and returns a reworked
        /// list.
        /// </summary>
        [Description("获取重新处理后的菜单列表, public List<MenuEntity> GetRealMenuList(List<MenuEntity> list) ")]
        GetRealMenuList,
        [Description("日志设置菜单, public List<MenuEntity> GetLogMenu() ")]
        GetLogMenu,
        [Description("消息菜单菜单, public List<MenuEntity> GetMessageMenu() ")]
        GetMessageMenu,
        #endregion

        [Description("获取小插件模块列表, public List<MenuEntity> ListWidgetModule() ")]
        ListWidgetModule,
        [Description("获取小插件分组列表, public List<MenuEntity> ListWidgetGroup() ")]
        ListWidgetGroup,
        [Description("打开菜单, public void OpenMenu(string menuid) ")]
        OpenMenu,
    }
}
