namespace ALVOFEN.Message.Business
{
    /// <summary>
    /// 命令类
    /// </summary>
    public enum Command
    {
        /// <summary>
        /// 通讯作用码
        /// </summary>
        BeginCommand = 500,
        /// <summary>
        /// 登录
        /// </summary>
        Login,
        /// <summary>
        /// 退出
        /// </summary>
        Logout,
        /// <summary>
        /// 强制下线
        /// </summary>
        Offline,
        /// <summary>
        /// 心跳
        /// </summary>
        HeartBeat,
        /// <summary>
        /// 有未读通知
        /// </summary>
        Unread,
        /// <summary>
        /// 通知
        /// </summary>
        Notification,
        /// <summary>
        /// 测试
        /// </summary>
        TestNotification,
        /// <summary>
        /// 客户端登录
        /// </summary>
        ClientLogin,
        /// <summary>
        /// 客户端通知回执
        /// </summary>
        ClientNotification,
        /// <summary>
        /// 通讯作用码
        /// </summary>
        EndCommand = 10000
    }
}
