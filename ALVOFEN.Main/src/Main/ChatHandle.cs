/*
 * Fills and maintains a grouped contact list in a ChatListBox from the loaded plugins. Init clears
 * the box and adds a fixed "我" group with id "0", then every group the plugins report. It loads
 * each group's members on a thread-pool thread and switches to the UI thread to add them.
 * Double-clicking a member of group "0" opens its plugin's window; a member of any other group is
 * passed back to its plugin as a click message. The public methods add, remove, update and query
 * members by group id and member id.
 */
using System;
using System.Collections.Generic;
using ALVOFEN.Base.Entity;
using ALVOFEN.Main.Common;
using System.Windows.Forms;
using System.Drawing;
using ALVOFEN.Base.UC;
using System.Threading;

namespace ALVOFEN.Main.Main
{
    public class ChatHandle
    {
        /// <summary>
        /// Every method works on this control, and each one returns early or gives an empty result
        /// when it is null.
        /// </summary>
        private ChatListBox _ChatControl;
        /// <summary>
        /// 带参数的构造函数
        /// </summary>
        /// <param name="chatcontrol"></param>
        public ChatHandle(ChatListBox chatcontrol)
        {
            this._ChatControl = chatcontrol;
        }

        /// <summary>
        /// 初始化（必须先调次函数才能调用其他函数）
        /// </summary>
        public void Init()
        {
            if (_ChatControl == null)
            {
                return;
            }

            _ChatControl.Items.Clear();

            // Removing the handler before adding it keeps repeated Init calls from wiring the
            // double-click event twice. Wired twice, each double-click would open a window or send
            // a click message twice.
            _ChatControl.DoubleClickSubItem -= new ChatListBox.ChatListEventHandler(ChatControl_DoubleClickSubItem);

            _ChatControl.DoubleClickSubItem += new ChatListBox.ChatListEventHandler(ChatControl_DoubleClickSubItem);


            // The default group is added first and is always asked to open after loading. The
            // double-click handler uses its id "0" to tell it apart from plugin groups.
            ChatListItem groupdefault = GetDefaultGroup();
            // Isloading is set before the group is shown. The worker's finally block clears it
            // whether loading succeeds or fails.
            groupdefault.Isloading = true;
            _ChatControl.Items.Add(groupdefault);
            GetSubItemsAsyc(groupdefault, true);

            // The group list is fetched on the calling thread; only each group's members are
            // loaded in the background.
            List<OnlineUserInfo> listppgroup = GetGroupList();
            foreach (OnlineUserInfo item in listppgroup)
            {
                ChatListItem group = ConvertToChatListItem(item);
                group.Isloading = true;
                _ChatControl.Items.Add(group);
                // Whether a plugin group opens after loading comes from the plugin's IsDefaultOpen
                // flag.
                GetSubItemsAsyc(group, item.IsDefaultOpen);
            }
        }

        /// <summary>
        /// 异步获取聊天列表数据
        /// </summary>
        /// <param name="group"></param>
        private void GetSubItemsAsyc(ChatListItem group, bool isNeedOpen)
        {
            if (_ChatControl == null)
            {
                return;
            }
            // Each group gets its own work item, so groups can finish loading in any order.
            ThreadPool.QueueUserWorkItem(delegate(object d)
            {
                try
                {
                    // Plugins are queried off the UI thread; only building and adding the list
                    // items happens on the UI thread.
                    List<OnlineUserInfo> list = GetList(group);
                    RunOnUiThread(delegate
                    {
                        // An empty result leaves the group closed even when isNeedOpen is true,
                        // because IsOpen is set only inside this branch.
                        if (list.Count != 0)
                        {
                            foreach (OnlineUserInfo info in list)
                            {
                                string gunid = info.Gunid;
                                string name = info.NicName;
                                string displayname = info.DisplayName;
                                string describle = info.Describle;
                                OnlineUserInfo.OnlineStatus status = info.Status;
                                Image header;
                                if (info.DisplayImage != null)
                                {
                                    header = info.DisplayImage;
                                }
                                else
                                {
                                    // A contact without its own picture falls back to the built-in
                                    // chat_user image.
                                    header = ALVOFEN.Main.Properties.Resources.chat_user;
                                }

                                ChatListSubItem curSubItem = new ChatListSubItem(gunid, name, displayname, describle, status, header);
                                curSubItem.LastLoginDate = info.LastLoginDate;
                                curSubItem.EntiyData = info;

                                group.SubItems.AddAccordingToStatus(curSubItem);
                            }
                            // The group is sorted once, after the whole batch is added.
                            group.SubItems.Sort();
                            group.IsOpen = isNeedOpen;
                        }
                    });
                }
                catch (Exception ex)
                {
                    // Failures from GetList, or from the callback that Invoke runs, are logged
                    // here with the group id. Members already added before the failure stay in the
                    // group.
                    LogMange.WriteException(string.Format("异步获取分组[{0}]下数据失败:{1}！", group.Gunid, ex.Message));
                }
                finally
                {
                    // This runs on the worker thread after RunOnUiThread has returned, so the
                    // loading flag clears only once the members have been added.
                    group.Isloading = false;
                }
            });
        }

        /// <summary>
        /// 在界面线程上执行
        /// </summary>
        /// <param name="action"></param>
        private void RunOnUiThread(MethodInvoker action)
        {
            // From a worker thread, Invoke blocks until the UI thread has run the action. On the
            // UI thread itself, the action runs directly.
            if (_ChatControl.InvokeRequired)
            {
                _ChatControl.Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// 转换实体类型
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private ChatListItem ConvertToChatListItem(OnlineUserInfo info)
        {
            // Groups start closed; GetSubItemsAsyc opens them later if asked to. The group's item
            // menu is taken from the user's ListMenu.
            return new ChatListItem()
            {
                IsOpen = false,
                Text = info.DisplayName,
                EntiyData = info,
                Gunid = info.Gunid,
                ListSubItemMenu = info.ListMenu
            };
        }

        /// <summary>
        /// 获取对应组下的聊天集合
        /// </summary>
        /// <param name="group"></param>
        /// <returns></returns>
        private List<OnlineUserInfo> GetList(ChatListItem group)
        {
            if (_ChatControl == null)
            {
                return new List<OnlineUserInfo>(); ;
            }

            List<OnlineUserInfo> list = new List<OnlineUserInfo>();
            foreach (MyPlugins item in MyPluginsManage.Singleton.ListPlugins)
            {
                if (item.Hander != null)
                {
                    try
                    {
                        // Each plugin is handed the group's data object and may return members for
                        // it. Results from all plugins are concatenated in plugin order.
                        Object resultObj = item.Hander.ReceiveMainMsg(EnumSendMsgToPluginType.GetOnlineList.ToString(), group.EntiyData);
                        // Null, non-list and empty replies are skipped. An exception from one
                        // plugin is logged and the remaining plugins are still asked.
                        if (resultObj == null)
                        {
                            continue;
                        }

                        List<OnlineUserInfo> rlist = resultObj as List<OnlineUserInfo>;
                        if (rlist == null || rlist.Count == 0)
                        {
                            continue;
                        }
                        list.AddRange(rlist);
                    }
                    catch (Exception ex)
                    {
                        LogMange.WriteException(string.Format("插件{0}执行接口ReceiveMainMsg失败:{1}", item.PluginInfo.PluginsName, ex.Message));
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// 获取聊天分组集合
        /// </summary>
        /// <returns></returns>
        private List<OnlineUserInfo> GetGroupList()
        {
            List<OnlineUserInfo> list = new List<OnlineUserInfo>();

            foreach (MyPlugins item in MyPluginsManage.Singleton.ListPlugins)
            {
                if (item.Hander != null)
                {
                    try
                    {
                        // Works like GetList but passes no argument. Every plugin's groups are
                        // appended, so two plugins reporting the same id produce two groups, and
                        // later lookups by id find the first.
                        Object resultObj = item.Hander.ReceiveMainMsg(EnumSendMsgToPluginType.GetOnlineGroupList.ToString(), null);
                        if (resultObj == null)
                        {
                            continue;
                        }

                        List<OnlineUserInfo> rlist = resultObj as List<OnlineUserInfo>;
                        if (rlist == null || rlist.Count == 0)
                        {
                            continue;
                        }
                        list.AddRange(rlist);
                    }
                    catch (Exception ex)
                    {
                        LogMange.WriteException(string.Format("插件{0}执行接口ReceiveMainMsg失败:{1}", item.PluginInfo.PluginsName, ex.Message));
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// 默认分组
        /// </summary>
        /// <returns></returns>
        private ChatListItem GetDefaultGroup()
        {
            // Id "0" is the marker that ChatControl_DoubleClickSubItem checks to open a window
            // instead of forwarding the click.
            OnlineUserInfo user = new OnlineUserInfo()
            {
                Gunid = 0.ToString(),
                IsGroup = true,
                Describle = "",
                DisplayName = "我",
                ParentID = ""
            };

            SkinContextMenuStripEx menu = new SkinContextMenuStripEx();
            ToolStripMenuItem tsmOpenMainFunc = new ToolStripMenuItem();

            tsmOpenMainFunc.Name = "tsmitem1";
            tsmOpenMainFunc.Size = new System.Drawing.Size(192, 22);
            tsmOpenMainFunc.Text = "打开主功能";
            // The menu acts on the currently selected member: it finds the plugin whose PluginsID
            // equals the member's PluginID and opens that plugin's window. If there is no
            // selection, no user data, no matching plugin or no handler, it does nothing.
            tsmOpenMainFunc.Click += delegate(object sender1, EventArgs e1)
            {
                if(_ChatControl.SelectSubItem!=null)
                {
                    OnlineUserInfo userinfo = _ChatControl.SelectSubItem.EntiyData as OnlineUserInfo;
                    if (userinfo != null)
                    {
                        MyPlugins plugnsEntity = MyPluginsManage.Singleton.ListPlugins.Find(m => m.PluginInfo.PluginsID == userinfo.PluginID);
                        if (plugnsEntity != null)
                        {
                            if (plugnsEntity.Hander != null)
                            {
                                plugnsEntity.Hander.OpenWindow(LocationType.Main.ToString());}
                        }
                    }
                }
            };

            menu.Items.Add(tsmOpenMainFunc);

            ChatListItem item = ConvertToChatListItem(user);
            // Replaces the menu that ConvertToChatListItem copied from the user with the one built
            // above.
            item.ListSubItemMenu = menu;

            return item;
        }

        #region 聊天列表外部接口

        /// <summary>
        /// 双击聊天列象事件（子节点）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChatControl_DoubleClickSubItem(object sender, ChatListEventArgs e)
        {
            if (_ChatControl == null)
            {
                return;
            }

            if (e.SelectSubItem == null)
            {
                return;
            }

            ChatListItem group = e.SelectSubItem.OwnerListItem;
            //如果是我分组下的选项，则打开主窗口，否则通知插件有聊天框的消息
            if (group.Gunid == 0.ToString())
            {
                OnlineUserInfo user = e.SelectSubItem.EntiyData as OnlineUserInfo;
                if (user != null)
                {
                    // Find returns the first plugin with a matching id. A member whose plugin is
                    // gone or has no handler is ignored.
                    MyPlugins plugnsEntity = MyPluginsManage.Singleton.ListPlugins.Find(m => m.PluginInfo.PluginsID == user.PluginID);
                    if (plugnsEntity != null)
                    {
                        if (plugnsEntity.Hander != null)
                        {
                            plugnsEntity.Hander.OpenWindow(LocationType.Main.ToString());
                        }
                    }
                }
            }
            else
            {
                OnlineUserInfo user = e.SelectSubItem.EntiyData as OnlineUserInfo;
                if (user != null)
                {
                    MyPlugins plugnsEntity = MyPluginsManage.Singleton.ListPlugins.Find(m => m.PluginInfo.PluginsID == user.PluginID);
                    if (plugnsEntity != null)
                    {
                        if (plugnsEntity.Hander != null)
                        {
                            // For plugin groups, no window is opened here. The plugin receives the
                            // member's data with the OnlineUserClick message.
                            plugnsEntity.Hander.ReceiveMainMsg(EnumSendMsgToPluginType.OnlineUserClick.ToString(), e.SelectSubItem.EntiyData);}
                    }
                }
            }

            // A double-click also clears a blinking member, the same effect as
            // UpdateChatUserNotIsTwinkle.
            if (e.SelectSubItem.IsTwinkle)
            {
                e.SelectSubItem.IsTwinkle = !e.SelectSubItem.IsTwinkle;
            }
        }

        /// <summary>
        /// 添加聊天用户
        /// </summary>
        /// <param name="user"></param>
        public void AddChatUser(OnlineUserInfo user)
        {
            if (_ChatControl == null)
            {
                return;
            }

            if (user == null)
            {
                return;
            }
            // Only non-group users with a parent id are handled, so groups cannot be added through
            // this method. A missing parent group is logged and the call ends.
            if (!user.IsGroup && !string.IsNullOrEmpty(user.ParentID))
            {
                ChatListItem parent = _ChatControl.Items.Find(m => m.Gunid == user.ParentID);
                if (parent == null)
                {
                    ALVOFEN.Main.Common.LogMange.WriteException(string.Format("AddChatUser --> _ChatControl.Items.Find失败。"));
                    return;
                }

                // A member whose id already exists in the group is left unchanged, so repeated
                // adds neither duplicate it nor refresh its data.
                ChatListSubItem item = parent.SubItems.Find(m => m.Gunid == user.Gunid);
                if (item == null)
                {
                    string gunid = user.Gunid;
                    string name = user.NicName;
                    string displayname = user.DisplayName;
                    string describle = user.Describle;
                    OnlineUserInfo.OnlineStatus status = user.Status;
                    Image header;
                    if (user.DisplayImage != null)
                    {
                        header = user.DisplayImage;
                    }
                    else
                    {
                        header = ALVOFEN.Main.Properties.Resources.chat_user;
                    }

                    ChatListSubItem curSubItem = new ChatListSubItem(gunid, name, displayname, describle, status, header);
                    curSubItem.LastLoginDate = user.LastLoginDate;
                    curSubItem.EntiyData = user;
                    
                    parent.SubItems.AddAccordingToStatus(curSubItem);
                }
            }
        }

        /// <summary>
        /// 删除聊天用户
        /// </summary>
        /// <param name="user"></param>
        public void DelChatUser(OnlineUserInfo user)
        {
            if (_ChatControl == null)
            {
                return;
            }

            if (user == null)
            {
                return;
            }
            if (!user.IsGroup && !string.IsNullOrEmpty(user.ParentID))
            {
                ChatListItem parent = _ChatControl.Items.Find(m => m.Gunid == user.ParentID);
                if (parent == null)
                {
                    ALVOFEN.Main.Common.LogMange.WriteException(string.Format("DelChatUser --> _ChatControl.Items.Find失败。"));
                    return;
                }
                ChatListSubItem item = parent.SubItems.Find(m => m.Gunid == user.Gunid);
                // Removing an id that is not in the group does nothing.
                if (item != null)
                {
                    parent.SubItems.Remove(item);
                }
            }
        }

        /// <summary>
        /// 更新聊天用户在线状态
        /// </summary>
        /// <param name="user"></param>
        public void UpdateChatUserOnline(OnlineUserInfo user)
        {
            if (_ChatControl == null)
            {
                return;
            }

            if (user == null)
            {
                return;
            }
            if (!user.IsGroup && !string.IsNullOrEmpty(user.ParentID))
            {
                ChatListItem parent = _ChatControl.Items.Find(m => m.Gunid == user.ParentID);
                if (parent == null)
                {
                    ALVOFEN.Main.Common.LogMange.WriteException(string.Format("UpdateChatUserOnline --> _ChatControl.Items.Find失败。"));
                    return;
                }
                ChatListSubItem item = parent.SubItems.Find(m => m.Gunid == user.Gunid);
                if (item != null)
                {
                    // The last login date is copied only when the status changes to Online. A
                    // repeated online notice keeps the earlier date.
                    if (item.Status != ChatListSubItem.UserStatus.Online)
                    {
                        item.LastLoginDate = user.LastLoginDate;
                        item.Status = ChatListSubItem.UserStatus.Online;
                    }
                }
            }
        }

        /// <summary>
        /// 更新聊天用户在线状态
        /// </summary>
        /// <param name="user"></param>
        public void UpdateChatUserOffline(OnlineUserInfo user)
        {
            if (_ChatControl == null)
            {
                return;
            }

            if (user == null)
            {
                return;
            }

            if (!user.IsGroup && !string.IsNullOrEmpty(user.ParentID))
            {
                ChatListItem parent = _ChatControl.Items.Find(m => m.Gunid == user.ParentID);
                if (parent == null)
                {
                    ALVOFEN.Main.Common.LogMange.WriteException(string.Format("UpdateChatUserOffline --> _ChatControl.Items.Find失败。"));
                    return;
                }
                ChatListSubItem item = parent.SubItems.Find(m => m.Gunid == user.Gunid);
                if (item != null)
                {
                    // Only the status changes; LastLoginDate keeps its previous value.
                    if (item.Status != ChatListSubItem.UserStatus.OffLine)
                    {
                        item.Status = ChatListSubItem.UserStatus.OffLine;
                    }
                }
            }
        }

        /// <summary>
        /// 更新聊天用户闪动状态
        /// </summary>
        /// <param name="user"></param>
        public void UpdateChatUserNewMsg(OnlineUserInfo user)
        {
            if (_ChatControl == null)
            {
                return;
            }

            if (user == null)
            {
                return;
            }
            if (!user.IsGroup && !string.IsNullOrEmpty(user.ParentID))
            {
                ChatListItem parent = _ChatControl.Items.Find(m => m.Gunid == user.ParentID);
                if (parent == null)
                {
                    ALVOFEN.Main.Common.LogMange.WriteException(string.Format("UpdateChatUserOffline --> _ChatControl.Items.Find失败。"));
                    return;
                }
                ChatListSubItem item = parent.SubItems.Find(m => m.Gunid == user.Gunid);
                if (item != null)
                {
                    // Each call sets the flag, so the contact keeps blinking until it is cleared.
                    item.IsTwinkle = true;
                    // An online member's last login date is set to the current time on each new
                    // message; an offline member keeps its date.
                    if (item.Status == ChatListSubItem.UserStatus.Online)
                    {
                        item.LastLoginDate = DateTime.Now;
                    }
                }
            }
        }

        /// <summary>
        /// 停止闪动
        /// </summary>
        /// <param name="groupid"></param>
        /// <param name="gunid"></param>
        /// <returns></returns>
        public bool UpdateChatUserNotIsTwinkle(string groupid, string gunid)
        {
            // Unlike the user-based methods, this one takes ids directly and has no IsGroup check.
            // It returns true whenever the member exists, whether or not it was blinking.
            if (_ChatControl == null)
            {
                return false;
            }

            ChatListItem parent = _ChatControl.Items.Find(m => m.Gunid == groupid);
            if (parent == null)
            {
                ALVOFEN.Main.Common.LogMange.WriteException(string.Format("UpdateChatUserOffline --> _ChatControl.Items.Find失败。"));
                return false;
            }
            ChatListSubItem item = parent.SubItems.Find(m => m.Gunid == gunid);
            if (item != null)
            {
                if (item.IsTwinkle)
                {
                    item.IsTwinkle = false;
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// 获取列表里的某分组下的所用聊天用户
        /// </summary>
        /// <param name="groupid"></param>
        /// <returns></returns>
        public List<OnlineUserInfo> GetListByGroup(string groupid)
        {
            if (_ChatControl == null)
            {
                return new List<OnlineUserInfo>();
            }

            // Members whose data is not an OnlineUserInfo are skipped, and an unknown group id
            // yields an empty list.
            List<OnlineUserInfo> list = new List<OnlineUserInfo>();
            ChatListItem parent = _ChatControl.Items.Find(m => m.Gunid == groupid);
            if (parent != null)
            {
                foreach (ChatListSubItem item in parent.SubItems)
                {
                    OnlineUserInfo user = item.EntiyData as OnlineUserInfo;
                    if (user != null)
                    {
                        list.Add(user);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// 获取当前选择项
        /// </summary>
        /// <returns></returns>
        public OnlineUserInfo GetChatSelectedUser()
        {
            if (_ChatControl == null)
            {
                return null;
            }

            // Returns null both when nothing is selected and when the selected member's data is
            // not an OnlineUserInfo.
            ChatListSubItem item = _ChatControl.SelectSubItem;
            if (item != null)
            {
                return item.EntiyData as OnlineUserInfo;
            }
            return null;
        }

        /// <summary>
        /// 获取对应的聊天用户
        /// </summary>
        /// <param name="groupid"></param>
        /// <param name="gunid"></param>
        /// <returns></returns>
        public OnlineUserInfo GetChatUser(string groupid, string gunid)
        {
            if (_ChatControl == null)
            {
                return null;
            }

            // Matches on the Gunid of the stored OnlineUserInfo rather than on the list item's own
            // id. It scans members in order and returns the first match.
            ChatListItem parent = _ChatControl.Items.Find(m => m.Gunid == groupid);
            if (parent != null)
            {
                foreach (ChatListSubItem item in parent.SubItems)
                {
                    OnlineUserInfo user = item.EntiyData as OnlineUserInfo;
                    if (user != null)
                    {
                        if (user.Gunid == gunid)
                        {
                            return user;
                        }
                    }
                }
            }

            return null;
        }

        #endregion
    }
}
