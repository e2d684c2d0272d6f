using System;

namespace ALVOFEN.Message.Entity
{
    /// <summary>
    /// Socket消息（主程序交给插件处理）
    /// </summary>
    public class SokectMessage
    {
        /// <summary>
        /// 流水号
        /// </summary>
        public int FlowID { get; set; }
        /// <summary>
        /// 消息类型
        /// </summary>
        public int MessgeType { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 消息，Json对象
        /// </summary>
        public string Jason { get; set; }
        /// <summary>
        /// 发送者帐号
        /// </summary>
        public string UserID { get; set; }
        /// <summary>
        /// 发送者姓名
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 消息时间
        /// </summary>
        public DateTime LastTime { get; set; }
        /// <summary>
        /// 插件可以处理
        /// </summary>
        public bool CanHander { get; set; }
        /// <summary>
        /// 插件已处理，可从服务器删除
        /// </summary>
        public bool NeedRemove { get; set; }
    }
}
