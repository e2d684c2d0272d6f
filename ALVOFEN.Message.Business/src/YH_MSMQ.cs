/*
 * Holds one queued message record: the sender and receiver identifiers, an integer message type, a
 * title, a JSON payload kept as text, a creation time and a group ID. Every string field starts as
 * string.Empty instead of null, and CreateDate starts at the local time the object was
 * constructed. Each property only reads or writes its backing field, with no validation or other
 * logic.
 */
using System;
using Pub.Class.Net;

namespace ALVOFEN.Message.Business
{
    /// <summary>
    /// 发送消息表
    /// </summary>
    public class YH_MSMQ
    {
        /// <summary>
        /// 流水号
        /// </summary>
        private int _FlowID;
        /// <summary>
        /// With no initializer, FlowID stays 0 until a caller assigns it.
        /// </summary>
        public int FlowID
        {
            get { return _FlowID; }
            set { _FlowID = value; }
        }
        /// <summary>
        /// 发送人IM号
        /// </summary>
        private string _Sender = string.Empty;
        /// <summary>
        /// The setter stores whatever it is given, so assigning null replaces the string.Empty
        /// default, and a reader can then get null back.
        /// </summary>
        public string Sender
        {
            get { return _Sender; }
            set { _Sender = value; }
        }
        /// <summary>
        /// 发送人IMID号
        /// </summary>
        private string _SenderID = string.Empty;
        public string SenderID
        {
            get { return _SenderID; }
            set { _SenderID = value; }
        }
        /// <summary>
        /// 接收人IM号
        /// </summary>
        private string _Receiver = string.Empty;
        public string Receiver
        {
            get { return _Receiver; }
            set { _Receiver = value; }
        }
        /// <summary>
        /// 接收人IMID号
        /// </summary>
        private string _ReceiverID = string.Empty;
        public string ReceiverID
        {
            get { return _ReceiverID; }
            set { _ReceiverID = value; }
        }
        /// <summary>
        /// 消息类型：后台请求【Bsk_Jobject表】
        /// </summary>
        private int _MsgType;
        /// <summary>
        /// 消息类型：后台请求【Bsk_Jobject表】
        /// </summary>
        public int MsgType
        {
            // Any int is accepted; nothing here checks the value against a list of known types.
            get { return _MsgType; }
            set { _MsgType = value; }
        }
        /// <summary>
        /// 消息标题：一般也是消息名称【Bsk_Jobject表】
        /// </summary>
        private string _Title = string.Empty;
        /// <summary>
        /// 消息标题：一般也是消息名称【Bsk_Jobject表】
        /// </summary>
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }
        /// <summary>
        /// 消息值，Json对象
        /// </summary>
        private string _Jason = string.Empty;
        /// <summary>
        /// 消息值，Json对象
        /// </summary>
        public string Jason
        {
            // The payload is stored as raw text; it is never parsed or checked to be valid JSON.
            get { return _Jason; }
            set { _Jason = value; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        private DateTime _CreateDate = DateTime.Now;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateDate
        {
            // Because the default comes from DateTime.Now, it holds local time, not UTC, unless a
            // caller overwrites it.
            get { return _CreateDate; }
            set { _CreateDate = value; }
        }
        /// <summary>
        /// 组ID
        /// </summary>
        private string _GroupID = string.Empty;
        /// <summary>
        /// 组ID
        /// </summary>
        public string GroupID
        {
            get { return _GroupID; }
            set { _GroupID = value; }
        }
    }
}
