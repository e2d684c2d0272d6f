using System.ComponentModel;
using ALVOFEN.Base.Comm;
using ALVOFEN.Base.Entity;

namespace ALVOFEN.Base 
{
    /// <summary>
    /// 聊天父类窗体
    /// </summary>
    [Description("聊天父类窗体")]
    public class MChatControl : UserControlBase
    {
        /// <summary>
        /// 当前对方聊天数据对象
        /// </summary>
        [Description("当前对方聊天数据对象")]
        protected virtual OnlineUserInfo ChatUser { get; set; }

        /// <summary>
        /// 响应点击事件
        /// </summary>
        /// <param name="oper"></param>
        public delegate void ClickEventHandler(EnumChatFormOper oper);
        /// <summary>
        /// 点击事件
        /// </summary>
        [Description("点击事件")]
        public ClickEventHandler OperClick;
    }
}
