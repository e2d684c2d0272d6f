using Pub.Class.Net;
using System;
using System.Timers;

namespace ALVOFEN.Message.Business
{
    /// <summary>
    /// 客户端连接时
    /// </summary>
    /// <param name="client"></param>
    public delegate void ClientConnectCallback(IAsyncSocketClient client);
    /// <summary>
    /// 客户端断开时
    /// </summary>
    public delegate void ClientDisconnectCallback();
    /// <summary>
    /// 客户端发生错误时
    /// </summary>
    /// <param name="client">客户端连接</param>
    /// <param name="e">异步Socket异常事件参数</param>
    public delegate void ClientErrorCallback(IAsyncSocketClient client, AsyncSocketErrorEventArgs e);
    /// <summary>
    /// 客户端登录
    /// </summary>
    /// <param name="client">客户端连接</param>
    /// <param name="result">结果</param>
    public delegate void ClientLoginCallback(IAsyncSocketClient client, Result result);
    /// <summary>
    /// 客户端退出
    /// </summary>
    /// <param name="client">客户端连接</param>
    /// <param name="result">结果</param>
    public delegate void ClientLogoutCallback(IAsyncSocketClient client, Result result);
    /// <summary>
    /// 客户端心跳
    /// </summary>
    /// <param name="client">客户端连接</param>
    /// <param name="result">结果</param>
    public delegate void ClientHeartBeatCallback(IAsyncSocketClient client, HeartBeat result);
    /// <summary>
    /// 客户端通知
    /// </summary>
    /// <param name="client">客户端连接</param>
    /// <param name="result">结果</param>
    public delegate void ClientNotificationCallback(IAsyncSocketClient client, Notification result);
    /// <summary>
    /// 客户端未读通知
    /// </summary>
    /// <param name="client">客户端连接</param>
    /// <param name="result">结果</param>
    public delegate void ClientUnreadCallback(IAsyncSocketClient client, UnRead result);
    /// <summary>
    /// 客户端强制下线
    /// </summary>
    /// <param name="client">客户端连接</param>
    /// <param name="result">结果</param>
    public delegate void ClientOfflineCallback(IAsyncSocketClient client, Result result);
    /// <summary>
    /// 客户端测试通知
    /// </summary>
    /// <param name="client">客户端连接</param>
    /// <param name="result">结果</param>
    public delegate void ClientTestNotificationCallback(IAsyncSocketClient client, TestNotification result);

    /// <summary>
    /// Socket客户端
    /// </summary>
    public class SocketClient
    {
        #region Event
        /// <summary>
        /// 客户端连接
        /// </summary>
        public event ClientConnectCallback ClientConnected;
        /// <summary>
        /// 客户端断开
        /// </summary>
        public event ClientDisconnectCallback ClientDisconnected;
        /// <summary>
        /// 客户端发生错误
        /// </summary>
        public event ClientErrorCallback ClientError;
        /// <summary>
        /// 客户端登录
        /// </summary>
        public event ClientLoginCallback ClientLogin;
        /// <summary>
        /// 客户端退出
        /// </summary>
        public event ClientLogoutCallback ClientLogout;
        /// <summary>
        /// 客户端心跳
        /// </summary>
        public event ClientHeartBeatCallback ClientHeartBeat;
        /// <summary>
        /// 客户端通知
        /// </summary>
        public event ClientNotificationCallback ClientNotification;
        /// <summary>
        /// 客户端未读通知
        /// </summary>
        public event ClientUnreadCallback ClientUnread;
        /// <summary>
        /// 客户端强制下线
        /// </summary>
        public event ClientOfflineCallback ClientOffline;
        /// <summary>
        /// 客户端测试通知
        /// </summary>
        public event ClientTestNotificationCallback ClientTestNotification;
        #endregion

        /// <summary>
        /// Set by the constructor to the most recently built client; the nested event classes and
        /// callbacks reach the client state only through this field.
        /// </summary>
        public static SocketClient Instance;
        /// <summary>
        /// 异步Socket客户端
        /// </summary>
        private IAsyncSocketClient client;
        /// <summary>
        /// Kept so the heartbeat timer can reconnect to the same address without the caller.
        /// </summary>
        private string Server;
        /// <summary>
        /// True only after the server's login reply reports success. The timer sends heartbeats or
        /// reconnects only while it is true.
        /// </summary>
        private bool Login = false;
        /// <summary>
        /// True after Disconnect has unregistered the command handlers.
        /// </summary>
        private bool EventsRemoved = false;
        /// <summary>
        /// 未应答的心跳数
        /// </summary>
        private int UnansweredHeartBeats = 0;
        /// <summary>
        /// 获取心跳丢失次数
        /// </summary>
        public int HeartBeatLostCount
        {
            get
            {
                // Counts heartbeats sent since the last heartbeat reply, not time elapsed. A reply
                // resets it to 0.
                return UnansweredHeartBeats;
            }
        }
        /// <summary>
        /// A System.Timers.Timer raises Elapsed on a thread-pool thread, so ticks run concurrently
        /// with socket callbacks.
        /// </summary>
        System.Timers.Timer heartBeatTimer;

        /// <summary>
        /// 客户端
        /// </summary>
        public SocketClient()
        {
            // Handlers for incoming commands are registered here, before any connection can
            // deliver data, and again by Connect after Disconnect removed them.
            RegisterEvents();
            // The nested event classes read and write this instance, so constructing a second
            // client redirects them.
            Instance = this;
        }

        /// <summary>
        /// 注册命令处理事件
        /// </summary>
        private void RegisterEvents()
        {
            AsyncSocketClientReceive.RegisterEvent<LoginClientEvent>();
            AsyncSocketClientReceive.RegisterEvent<HeartBeatClientEvent>();
            AsyncSocketClientReceive.RegisterEvent<NotificationClientEvent>();
            AsyncSocketClientReceive.RegisterEvent<LogoutClientEvent>();
            AsyncSocketClientReceive.RegisterEvent<UnreadClientEvent>();
            AsyncSocketClientReceive.RegisterEvent<OfflineClientEvent>();
            AsyncSocketClientReceive.RegisterEvent<TestNotificationClientEvent>();
        }

        #region Callback
        /// <summary>
        /// 连接到服务器回调
        /// </summary>
        /// <param name="sender">动作调用对象</param>
        /// <param name="e">异步Socket标签事件参数</param>
        void client_Connected(object sender, AsyncSocketTokenEventArgs e)
        {
            if (Instance.ClientConnected != null)
            {
                // Raised with BeginInvoke, so subscribers run asynchronously and do not block the
                // socket callback.
                foreach (ClientConnectCallback handler in Instance.ClientConnected.GetInvocationList())
                {
                    handler.BeginInvoke(client, null, null);
                }
            }
        }
        /// <summary>
        /// 断开连接回调
        /// </summary>
        /// <param name="sender">动作调用对象</param>
        /// <param name="e">异步Socket标签事件参数</param>
        void client_Disconnected(object sender, AsyncSocketTokenEventArgs e)
        {
            // Cleared first so that the timer stops sending heartbeats and does not reconnect
            // after a disconnect.
            Login = false;

            if (Instance.ClientDisconnected != null)
            {
                foreach (ClientDisconnectCallback handler in Instance.ClientDisconnected.GetInvocationList())
                {
                    handler.BeginInvoke(null, null);
                }
            }

            // Drops the parse state kept for this connection, so a later connection starts with a
            // fresh stream.
            AsyncSocketClientReceive.RemoveListener<StreamPackageParse>(e.ConnectionID);
        }
        /// <summary>
        /// 接受数据回调
        /// </summary>
        /// <param name="sender">动作调用对象</param>
        /// <param name="e">异步Socket标签事件参数</param>
        void client_DataReceived(object sender, AsyncSocketTokenEventArgs e)
        {
            // Incoming bytes go to the stream parser, which dispatches complete packages to the
            // registered event classes.
            AsyncSocketClientReceive.Listener<StreamPackageParse>(e, client);
        }
        /// <summary>
        /// 发生错误回调
        /// </summary>
        /// <param name="sender">动作调用对象</param>
        /// <param name="e">异步Socket异常事件参数</param>
        private void client_Error(object sender, AsyncSocketErrorEventArgs e)
        {
            if (Instance.ClientError != null)
            {
                // Errors are handed to subscribers asynchronously and are not otherwise handled
                // here.
                foreach (ClientErrorCallback handler in Instance.ClientError.GetInvocationList())
                {
                    handler.BeginInvoke(client, e, null, null);
                }
            }
        }
        #endregion

        #region 自动心跳
        /// <summary>
        /// 定时心跳
        /// </summary>
        /// <param name="sender">事件调用对象</param>
        /// <param name="e">事件参数</param>
        void heartBeatTimer_Elapsed(object sender, EventArgs e)
        {
            // Nothing happens before a successful login, and nothing happens after a logout or
            // disconnect.
            if (Login)
            {
                // Up to 4 heartbeats may go unanswered. At a 10 s interval the fifth tick, about
                // 40 s after the last reply, falls into the reconnect branch.
                if (client.IsConnected && UnansweredHeartBeats < 4)
                {
                    StreamPackage<HeartBeat> package = new StreamPackage<HeartBeat>();
                    package.Command = Command.HeartBeat.ToString();
                    package.Data.Status = 1;
                    // Each heartbeat carries Status 1 under the HeartBeat command name.
                    byte[] data = package.DataBytes(true);
                    // Counted before sending, so that a reply arriving at once brings it back to 0.
                    UnansweredHeartBeats++;
                    client.Send(data);
                }
                else
                {
                    // Cleared before reconnecting so later ticks stay idle until a new login reply
                    // sets it again.
                    Login = false;
                    UnansweredHeartBeats = 0;
                    client.Connect(Server, true);
                }
            }
        }
        #endregion


        /// <summary>
        /// 连接服务器
        /// </summary>
        /// <param name="server">服务器地址和端口</param>
        public void Connect(string server)
        {
            // A null or empty address is ignored, and the stored server and timer are left
            // unchanged.
            if (string.IsNullOrEmpty(server))
            {
                return;
            }

            // Stored before connecting so timer-driven reconnects use the latest address.
            Server = server;

            // The timer is created only once; later Connect calls reuse it.
            if (heartBeatTimer == null)
            {
                heartBeatTimer = new System.Timers.Timer();
                heartBeatTimer.Elapsed += new ElapsedEventHandler(heartBeatTimer_Elapsed);
                // The interval is 10 000 ms, which together with the limit of 4 in
                // heartBeatTimer_Elapsed sets the reconnect delay.
                heartBeatTimer.Interval = 10000;
            }
            heartBeatTimer.Start();
            // The socket client is created once, so the handlers below are attached only once and
            // repeated Connect calls never attach them twice.
            if (client == null)
            {
                client = new AsyncSocketClientPool(2048, 10);

                client.Connected += new EventHandler<AsyncSocketTokenEventArgs>(client_Connected);
                client.Disconnected += new EventHandler<AsyncSocketTokenEventArgs>(client_Disconnected);
                client.DataReceived += new EventHandler<AsyncSocketTokenEventArgs>(client_DataReceived);
                client.Error += new EventHandler<AsyncSocketErrorEventArgs>(client_Error);
            }
            if (EventsRemoved)
            {
                RegisterEvents();
                EventsRemoved = false;
            }
            // Runs on every call, including when the client already exists.
            client.Connect(server, true);
        }
        /// <summary>
        /// 断开连接
        /// </summary>
        public void Disconnect()
        {
            // Does nothing when not connected, so the timer and the registered events stay in
            // place in that case.
            if (client.IsConnected)
            {
                try
                {
                    heartBeatTimer.Stop();
                    client.Disconnect();
                    // Unregisters every command handler; without them, received packages are no
                    // longer dispatched until Connect registers them again.
                    AsyncSocketClientReceive.RemoveAllEvent();
                    EventsRemoved = true;
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// 获取连接状态
        /// </summary>
        public bool IsConnected
        {
            get
            {
                // Returns false before the first Connect instead of failing on a null client.
                return client != null && client.IsConnected;
            }
        }
        /// <summary>
        /// 退出
        /// </summary>
        public void Logout()
        {
            // Sends the Logout command with Status 1. Login is cleared only when the server's
            // logout reply arrives.
            StreamPackage<Result> package = new StreamPackage<Result>();
            package.Command = Command.Logout.ToString();
            package.Data.Status = 1;
            client.Send(package.DataBytes(true));
        }
        /// <summary>
        /// 发送流
        /// </summary>
        /// <param name="bytes">流</param>
        public void Send(byte[] bytes)
        {
            // The bytes are passed through unchanged, so callers must build a complete package
            // themselves.
            client.Send(bytes);
        }

        #region 事件类
        /// <summary>
        /// 登录
        /// </summary>
        public class LoginClientEvent : ISocketClientEvent
        {
            /// <summary>
            /// 客户端接受处理事件
            /// </summary>
            /// <param name="package">流对象</param>
            /// <param name="client">异步客户端</param>
            public void Process(INetPackage package, IAsyncSocketClient client)
            {
                // The login reply is a Result; Login becomes true only when Status is 1.
                Result result = package.NetMessage<Result>();
                SocketClient.Instance.Login = result.Success;
                if (SocketClient.Instance.ClientLogin != null)
                {
                    foreach (ClientLoginCallback handler in SocketClient.Instance.ClientLogin.GetInvocationList())
                    {
                        handler.BeginInvoke(client, result, null, null);
                    }
                }
            }
        }
        /// <summary>
        /// 退出
        /// </summary>
        public class LogoutClientEvent : ISocketClientEvent
        {
            /// <summary>
            /// 客户端接受处理事件
            /// </summary>
            /// <param name="package">流对象</param>
            /// <param name="client">异步客户端</param>
            public void Process(INetPackage package, IAsyncSocketClient client)
            {
                Result result = package.NetMessage<Result>();
                // Any logout reply clears Login, whatever its status, which also stops the
                // heartbeats.
                SocketClient.Instance.Login = false;
                if (SocketClient.Instance.ClientLogout != null)
                {
                    foreach (ClientLogoutCallback handler in SocketClient.Instance.ClientLogout.GetInvocationList())
                    {
                        handler.BeginInvoke(client, result, null, null);
                    }
                }
            }
        }
        /// <summary>
        /// 心跳
        /// </summary>
        public class HeartBeatClientEvent : ISocketClientEvent
        {
            /// <summary>
            /// 客户端接受处理事件
            /// </summary>
            /// <param name="package">流对象</param>
            /// <param name="client">异步客户端</param>
            public void Process(INetPackage package, IAsyncSocketClient client)
            {
                // Any heartbeat reply resets the missed count, even before any subscriber runs.
                SocketClient.Instance.UnansweredHeartBeats = 0;
                if (SocketClient.Instance.ClientHeartBeat != null)
                {
                    foreach (ClientHeartBeatCallback handler in SocketClient.Instance.ClientHeartBeat.GetInvocationList())
                    {
                        handler.BeginInvoke(client, package.NetMessage<HeartBeat>(), null, null);
                    }
                }
            }
        }
        /// <summary>
        /// 通知
        /// </summary>
        public class NotificationClientEvent : ISocketClientEvent
        {
            /// <summary>
            /// 客户端接受处理事件
            /// </summary>
            /// <param name="package">流对象</param>
            /// <param name="client">异步客户端</param>
            public void Process(INetPackage package, IAsyncSocketClient client)
            {
                if (SocketClient.Instance.ClientNotification != null)
                {
                    foreach (ClientNotificationCallback handler in SocketClient.Instance.ClientNotification.GetInvocationList())
                    {
                        handler.BeginInvoke(client, package.NetMessage<Notification>(), null, null);
                    }
                }
            }
        }
        /// <summary>
        /// 未读
        /// </summary>
        public class UnreadClientEvent : ISocketClientEvent
        {
            /// <summary>
            /// 客户端接受处理事件
            /// </summary>
            /// <param name="package">流对象</param>
            /// <param name="client">异步客户端</param>
            public void Process(INetPackage package, IAsyncSocketClient client)
            {
                if (SocketClient.Instance.ClientUnread != null)
                {
                    foreach (ClientUnreadCallback handler in SocketClient.Instance.ClientUnread.GetInvocationList())
                    {
                        handler.BeginInvoke(client, package.NetMessage<UnRead>(), null, null);
                    }
                }
            }
        }
        /// <summary>
        /// 强制下线
        /// </summary>
        public class OfflineClientEvent : ISocketClientEvent
        {
            /// <summary>
            /// 客户端接受处理事件
            /// </summary>
            /// <param name="package">流对象</param>
            /// <param name="client">异步客户端</param>
            public void Process(INetPackage package, IAsyncSocketClient client)
            {
                if (SocketClient.Instance.ClientOffline != null)
                {
                    // A forced-offline message only notifies subscribers; Login and the connection
                    // are left unchanged here.
                    foreach (ClientOfflineCallback handler in SocketClient.Instance.ClientOffline.GetInvocationList())
                    {
                        handler.BeginInvoke(client, package.NetMessage<Result>(), null, null);
                    }
                }
            }
        }
        /// <summary>
        /// 测试通知
        /// </summary>
        public class TestNotificationClientEvent : ISocketClientEvent
        {
            /// <summary>
            /// 客户端接受处理事件
            /// </summary>
            /// <param name="package">流对象</param>
            /// <param name="client">异步客户端</param>
            public void Process(INetPackage package, IAsyncSocketClient client)
            {
                if (SocketClient.Instance.ClientTestNotification != null)
                {
                    foreach (ClientTestNotificationCallback handler in SocketClient.Instance.ClientTestNotification.GetInvocationList())
                    {
                        handler.BeginInvoke(client, package.NetMessage<TestNotification>(), null, null);
                    }
                }
            }
        }
        #endregion
    }
}
