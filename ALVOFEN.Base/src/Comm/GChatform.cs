/*
 * Keeps one lazily created chat manager window and sends open, remove, find and list requests to
 * it. OpenChatForm wraps a user and its control in a ChatUserEx. On the first call it constructs
 * the FrmChatManage with that chat; later calls add the chat to the existing window, which is then
 * shown, restored and raised. RemoveChatUser and GetChatList pass their work to the form's
 * InvokeMethod as delegates, while FindChatUser reads the form's ListChat directly. Find and list
 * return null or an empty list when no form exists or it has been disposed. GetUrl maps the enum
 * to HTML files under GAppInfo.AppDir.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using ALVOFEN.WinControl;
using ALVOFEN.Base.Entity;

namespace ALVOFEN.Base.Comm
{
    /// <summary>
    /// 聊天窗体
    /// </summary>
    public class GChatform
    {
        #region 字段
        /// <summary>
        /// Filled in on the first read of Singleton; it is protected so derived classes can reach
        /// it.
        /// </summary>
        protected static GChatform _Singleton;
        #endregion
        #region 属性
        /// <summary>
        /// 聊天窗口单例
        /// </summary>
        public static GChatform Singleton
        {
            get
            {
                // Lazy creation: the instance exists only after the first access, with no locking
                // around the check.
                if (_Singleton == null)
                {
                    _Singleton = new GChatform();
                }
                return _Singleton;
            }
        }

        /// <summary>
        /// 聊天窗体
        /// </summary>
        [Description("聊天窗体")]
        public FrmChatManage ChatManageForm { set; get; }

        /// <summary>
        /// Each value selects one HTML page in GetUrl.
        /// </summary>
        public enum UrlEnum
        {
            聊天内容,
            聊天编辑,
            聊天历史,
        }
        #endregion

        #region 方法
        /// <summary>
        /// 根据用户打开聊天窗口
        /// </summary>
        [Description("操作：根据用户打开聊天窗口")]
        public void OpenChatForm(OnlineUserInfo user,MChatControl mchat)
        {
            // A null user is ignored silently; mchat is not checked and may be stored as null in
            // the wrapper.
            if (user == null)
            {
                return;
            }
            ChatUserEx chatuser = new ChatUserEx() { ChatUser=user,MChatControl=mchat};
            // The first chat is given to the constructor and later chats go through AddChat, so
            // every chat shares one manager window.
            if (ChatManageForm == null)
            {
                ChatManageForm = new FrmChatManage(chatuser);
            }
            else
            {
                ChatManageForm.AddChat(chatuser);
            }
            if (!ChatManageForm.Visible)
            {
                ChatManageForm.Show();
            }
            // The window is restored before BringToFront; raising a minimized window alone would
            // leave it on the taskbar.
            if (ChatManageForm.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                ChatManageForm.WindowState = System.Windows.Forms.FormWindowState.Normal;
            }
            ChatManageForm.BringToFront();
        }

        /// <summary>
        /// 移除聊天窗口
        /// </summary>
        [Description("操作：移除聊天窗口")]
        public void RemoveChatUser(OnlineUserInfo user)
        {
            if (ChatManageForm != null && !ChatManageForm.IsDisposed)
            {
                // The removal is wrapped in a ThreadStart delegate and handed to the form's
                // InvokeMethod instead of calling Remove directly.
                ChatManageForm.InvokeMethod(new ThreadStart(() =>
                {
                    ChatManageForm.Remove(user);
                }));
            }
        }

        /// <summary>
        /// 查找聊天用户
        /// </summary>
        [Description("操作：移除聊天窗口")]
        public ChatUserEx FindChatUser(string parentid, string gunid)
        {
            if (ChatManageForm == null)
            {
                return null;
            }
            if (ChatManageForm.IsDisposed)
            {
                return null;
            }
            // Both ParentID and Gunid must match. List.Find returns the first such entry, or null
            // when there is none.
            return ChatManageForm.ListChat.Find(m => m.ChatUser.ParentID == parentid && m.ChatUser.Gunid == gunid);
        }


        /// <summary>
        /// 获取聊天列表
        /// </summary>
        [Description("操作：获取聊天列表")]
        public List<ChatUserEx> GetChatList()
        {
            // Starts as a new empty list, so callers get an empty list, never null, when there is
            // no usable form.
            List<ChatUserEx> list = new List<ChatUserEx>();
            if (ChatManageForm == null)
            {
                return list;
            }
            if (ChatManageForm.IsDisposed)
            {
                return list;
            }
            ChatManageForm.InvokeMethod(new ThreadStart(() => {
                // The local variable is replaced by whatever ListChat returns inside the delegate
                // passed to InvokeMethod.
                list = ChatManageForm.ListChat;
            }));
            return list;
        }

        /// <summary>
        /// 获取地址
        /// </summary>
        [Description("获取地址")]
        public string GetUrl(UrlEnum url)
        {
            // Plain concatenation. With AppDir "C:\App" and 聊天编辑, the result is
            // "C:\App\Resource\Chat\…\Chat\ChatEdit.html".
            string dir = GAppInfo.AppDir + @"\Resource\Chat\kindeditor-4.1.7\Chat";
            if (url == UrlEnum.聊天内容)
            {
                return dir + @"\ChatContent.html";
            }
            else if (url == UrlEnum.聊天编辑)
            {
                return dir + @"\ChatEdit.html";
            }
            else if (url == UrlEnum.聊天历史)
            {
                return dir + @"\ChatHistory.html";
            }
            // Reached only for an enum value outside the three declared members, such as an int
            // cast to UrlEnum.
            return string.Empty;
        }

        #endregion

    }

    /// <summary>
    /// 聊天用户数据
    /// </summary>
    [Description("聊天用户数据")]
    public class ChatUserEx
    {
        #region 属性

        /// <summary>
        /// 聊天用户数据源
        /// </summary>
        [Description("聊天用户数据源")]
        public OnlineUserInfo ChatUser { set; get; }

        /// <summary>
        /// 聊天用户控件
        /// </summary>
        [Description("聊天用户控件")]
        public MChatControl MChatControl { set; get; }

        #endregion
    }
}
