using System;

namespace ALVOFEN.Message.Business
{
    /// <summary>
    /// 内存队列
    /// </summary>
    public class OnlineMSMQ
    {
        /// <summary>
        /// Read-only and set only by the constructor, because equality and the hash code depend on
        /// it.
        /// </summary>
        private readonly int _FlowID;
        private int _MsgType;

        /// <summary>
        /// 流水号
        /// </summary>
        public int FlowID
        {
            get { return _FlowID; }
        }
        /// <summary>
        /// 发送者
        /// </summary>
        private string _Sender = string.Empty;
        /// <summary>
        /// 发送者
        /// </summary>
        public string Sender
        {
            get { return _Sender; }
            set { _Sender = value; }
        }
        /// <summary>
        /// 发送者帐号
        /// </summary>
        private string _SenderID = string.Empty;
        /// <summary>
        /// 发送者帐号
        /// </summary>
        public string SenderID
        {
            get { return _SenderID; }
            set { _SenderID = value; }
        }
        /// <summary>
        /// 接收者
        /// </summary>
        private string _Receiver = string.Empty;
        /// <summary>
        /// 接收者
        /// </summary>
        public string Receiver
        {
            get { return _Receiver; }
            set { _Receiver = value; }
        }
        /// <summary>
        /// 接收者帐号
        /// </summary>
        private string _ReceiverID = string.Empty;
        /// <summary>
        /// 接收者帐号
        /// </summary>
        public string ReceiverID
        {
            get { return _ReceiverID; }
            set { _ReceiverID = value; }
        }
        /// <summary>
        /// 消息类型
        /// </summary>
        public int MsgType
        {
            get { return _MsgType; }
            set { _MsgType = value; }
        }
        /// <summary>
        /// 标题
        /// </summary>
        private string _Title = string.Empty;
        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }
        /// <summary>
        /// 消息
        /// </summary>
        private string _Jason = string.Empty;
        /// <summary>
        /// 消息
        /// </summary>
        public string Jason
        {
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
            get { return _CreateDate; }
            set { _CreateDate = value; }
        }
        /// <summary>
        /// 店铺ID
        /// </summary>
        private string _GroupID = string.Empty;
        /// <summary>
        /// 店铺ID
        /// </summary>
        public string GroupID
        {
            get { return _GroupID; }
            set { _GroupID = value; }
        }

        /// <summary>
        /// 内存队列
        /// </summary>
        /// <param name="flowid">流水号</param>
        public OnlineMSMQ(int flowid)
        {
            // The flow number fixes identity for the object's lifetime; every other field can
            // change after construction.
            _FlowID = flowid;
        }

        /// <summary>
        /// 重写 Equals 类
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // An exact type match is required, so a subclass instance never equals a base instance
            // with the same FlowID.
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }
            // Only FlowID is compared; two entries with different content but the same flow number
            // count as duplicates in sets and dictionaries.
            return FlowID == ((OnlineMSMQ)obj).FlowID;
        }

        /// <summary>
        /// 重写 GetHashCode 类
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Built from FlowID alone to stay consistent with Equals. Example: two entries with
            // FlowID 7 give the same hash and compare equal.
            return _FlowID.GetHashCode();
        }
    }
}
