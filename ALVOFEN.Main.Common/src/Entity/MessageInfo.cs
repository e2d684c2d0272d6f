using System;

namespace ALVOFEN.Main.Entity
{
    /// <summary>
    /// 消息记录(表MessageInfo)
    /// </summary>
    public class MessageInfo
    {
        /// <summary>
        /// FlowID is an int key; UniqueID is a separate string key.
        /// </summary>
        public int FlowID { get; set; }
        public string Sender { get; set; }
        public string SenderID { get; set; }
        public string Receiver { get; set; }
        public string ReceiverID { get; set; }
        /// <summary>
        /// A plain int; its values are not defined here.
        /// </summary>
        public int MsgType { get; set; }
        public string Title { get; set; }
        public string Jason { get; set; }
        public string Remark { get; set; }
        public DateTime CreateDate { get; set; }
        public string UniqueID { get; set; }
    }
}
