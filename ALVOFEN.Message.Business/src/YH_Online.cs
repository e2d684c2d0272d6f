using System;
using Pub.Class.Net;

namespace ALVOFEN.Message.Business
{
    /// <summary>
    /// 在线状态
    /// </summary>
    public class YH_Online
    {
        /// <summary>
        /// 流水账
        /// </summary>
        private int _FlowID;
        /// <summary>
        /// 流水账
        /// </summary>
        public int FlowID
        {
            // Stays 0 until assigned.
            get { return _FlowID; }
            set { _FlowID = value; }
        }

        /// <summary>
        /// 登录编号，可以是登录ID，Windows服务编号
        /// </summary>
        private string _OnlineID = string.Empty;
        /// <summary>
        /// 登录编号，可以是登录ID，Windows服务编号
        /// </summary>
        public string OnlineID
        {
            // OnlineID, OnlineName and OnlineKey start empty, not null; the setters store null if
            // given it.
            get { return _OnlineID; }
            set { _OnlineID = value; }
        }

        /// <summary>
        /// 登录用户名称，可以为登录账号，Windows服务名称
        /// </summary>
        private string _OnlineName = string.Empty;
        /// <summary>
        /// 登录用户名称，可以为登录账号，Windows服务名称
        /// </summary>
        public string OnlineName
        {
            get { return _OnlineName; }
            set { _OnlineName = value; }
        }

        /// <summary>
        /// 登录key
        /// </summary>
        private string _OnlineKey = string.Empty;
        /// <summary>
        /// 登录key
        /// </summary>
        public string OnlineKey
        {
            get { return _OnlineKey; }
            set { _OnlineKey = value; }
        }

        /// <summary>
        /// 在线类型
        /// </summary>
        private int _OnlineType;
        /// <summary>
        /// 在线类型
        /// </summary>
        public int OnlineType
        {
            // OnlineType and OnlineStatus stay 0 unless assigned, so 0 must be read as "not set"
            // as well as any meaning 0 carries.
            get { return _OnlineType; }
            set { _OnlineType = value; }
        }

        /// <summary>
        /// 在线状态
        /// </summary>
        private int _OnlineStatus;
        /// <summary>
        /// 在线状态
        /// </summary>
        public int OnlineStatus
        {
            get { return _OnlineStatus; }
            set { _OnlineStatus = value; }
        }

        /// <summary>
        /// 发心跳时间
        /// </summary>
        private DateTime _HeartbeatTime = DateTime.Now;
        /// <summary>
        /// 发心跳时间
        /// </summary>
        public DateTime HeartbeatTime
        {
            // Defaults to local DateTime.Now at construction, so a new record looks freshly alive
            // until a real heartbeat time is written.
            get { return _HeartbeatTime; }
            set { _HeartbeatTime = value; }
        }

        /// <summary>
        /// 登录时间
        /// </summary>
        private DateTime _CreateDate = DateTime.Now;
        /// <summary>
        /// 登录时间
        /// </summary>
        public DateTime CreateDate
        {
            // Also defaults to construction time; HeartbeatTime and CreateDate are each read from
            // the clock separately, so they can differ slightly.
            get { return _CreateDate; }
            set { _CreateDate = value; }
        }



        /// <summary>
        /// 单查询 - 消息队列的Guid转换来的。
        /// </summary>
        public Guid Guid { get; set; }
    }
}
