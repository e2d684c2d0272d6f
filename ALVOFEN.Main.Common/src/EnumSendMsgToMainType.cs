/*
 * Lists the requests a plugin can send to the main program, each Description giving its purpose
 * and the main-program method signature it maps to. Members have no explicit values, so they count
 * from 0 in declaration order: RefreshShopImage is 0 and GetMenuControl is 15. Adding a member
 * anywhere but the end shifts every later value. Where a description says Object[] format, the
 * listed parameters travel together in one object array.
 */
using System.ComponentModel;

namespace ALVOFEN.Main.Common
{
    /// <summary>
    /// 发给主程的消息类型
    /// </summary>
    public enum EnumSendMsgToMainType
    {
        [Description("刷新商家图片, public void RefreshShopImage() ")]
        RefreshShopImage, 
        [Description("图片消息图标, public void ShowTupanMessageIco(Bitmap img) ")]
        ShowTupanMessageIco, 
        [Description("弹消息, public void RefreshRecentMessage(RecentMessage msg) ")]
        RefreshRecentMessage,
        [Description("传输组件向主程序获取需要传输的设置信息,public List<TransInfoGroup> GetNeedTranList(string typename) ")]
        GetNeedTranList,
        /// <summary>
        /// The single string argument holds a library name and a window parameter joined by
        /// '&amp;'.
        /// </summary>
        [Description("打开其它插件主窗口,public void OpenWindow(string strcommand)  strcommand：动态库名称 + & + 窗体参数 ")]
        OpenWindow,

        /// <summary>
        /// The five chat-list notices from here to UpdateChatUserNewMsg each pass one
        /// OnlineUserInfo and return nothing.
        /// </summary>
        [Description("聊天列表新用户添加（添加通知）,public void AddChatUser(OnlineUserInfo user) ")]
        AddChatUser, 
        [Description("聊天列表旧用户删除（删除通知）,public void DelChatUser(OnlineUserInfo user) ")]
        DelChatUser,
        [Description("聊天列表旧用户更新（上线通知）,public void UpdateChatUserOnline(OnlineUserInfo user) ")]
        UpdateChatUserOnline,
        [Description("聊天列表旧用户更新（下线通知）,public void UpdateChatUserOffline(OnlineUserInfo user) ")]
        UpdateChatUserOffline,
        [Description("聊天列表旧用户更新（新消息通知）,public void UpdateChatUserNewMsg(OnlineUserInfo user) ")]
        UpdateChatUserNewMsg,

        [Description("获取当前聊天列表选中的用户,public OnlineUserInfo GetChatSelectedUser() ")]
        GetChatSelectedUser,
        [Description("获取当前聊天列表选中的用户,public OnlineUserInfo GetChatUser(string groupid,string gunid) 使用Object[]格式 ")]
        GetChatUser,
        [Description("聊天用户闪动状态改为不闪动,public bool UpdateChatUserNotIsTwinkle(string groupid,string gunid) 使用Object[]格式 ")]
        UpdateChatUserNotIsTwinkle,

        /// <summary>
        /// Relays a query through the main program to its plugins, and the plugin action travels as
        /// a string rather than as an EnumSendMsgToPluginType value.
        /// </summary>
        [Description("通过主程序向其下属所有有效插件获取相应的信息内容,public object GetSendMsgToPlugin(string pluginid,string enumsendmsgtoplugintype, object obj) 使用Object[]格式 ")]
        GetSendMsgToAllPlugin,

        [Description("通过主程序打开菜单项,public void OpenMenu(string menuid) 使用Object[]格式 ")]
        OpenMenu,
        [Description("通过主程序打开菜单项,public Control GetMenuControl(string menuid) 使用Object[]格式 ")]
        GetMenuControl,
    }
}
