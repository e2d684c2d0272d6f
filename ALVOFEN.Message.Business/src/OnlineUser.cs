using System;

namespace ALVOFEN.Message.Business
{
    /// <summary>
    /// 在线用户
    /// </summary>
    public class OnlineUser
    {
        /// <summary>
        /// Defaults to Guid.Empty until it is assigned. The server callbacks identify connections
        /// by Guid.
        /// </summary>
        private Guid _Guid;
        /// <summary>
        /// Guid
        /// </summary>
        public Guid Guid
        {
            get { return _Guid; }
            set { _Guid = value; }
        }
        /// <summary>
        /// 帐号
        /// </summary>
        private string _UserID = string.Empty;
        /// <summary>
        /// 帐号
        /// </summary>
        public string UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        /// <summary>
        /// 用户名称
        /// </summary>
        private string _UserName = string.Empty;
        /// <summary>
        /// 用户名称
        /// </summary>
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }
        /// <summary>
        /// 店铺ID
        /// </summary>
        private int _StoreID;
        /// <summary>
        /// 店铺ID
        /// </summary>
        public int StoreID
        {
            get { return _StoreID; }
            set { _StoreID = value; }
        }
        /// <summary>
        /// 店铺名称
        /// </summary>
        private string _StoreName = string.Empty;
        /// <summary>
        /// 店铺名称
        /// </summary>
        public string StoreName
        {
            get { return _StoreName; }
            set { _StoreName = value; }
        }
        /// <summary>
        /// 用户类型
        /// </summary>
        private int _UserType;
        /// <summary>
        /// 用户类型
        /// </summary>
        public int UserType
        {
            // Stored as a raw int with no range checks.
            get { return _UserType; }
            set { _UserType = value; }
        }
        /// <summary>
        /// 心跳
        /// </summary>
        private DateTime _HeartbeatTime = DateTime.Now;
        /// <summary>
        /// 心跳
        /// </summary>
        public DateTime HeartbeatTime
        {
            // Starts at construction time, so a new user looks freshly active until a heartbeat
            // updates it.
            get { return _HeartbeatTime; }
            set { _HeartbeatTime = value; }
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
            // Defaults to the local time when the object is created, and the setter may overwrite
            // it.
            get { return _CreateDate; }
            set { _CreateDate = value; }
        }
    }
}
