/*
 * Declares the signatures of server-side handlers; each gets the AsyncSocketServer, and all but
 * the error callback identify the client connection by a Guid instead of an IAsyncSocketClient.
 */
using Pub.Class.Net;
using System;

namespace ALVOFEN.Message.Business
{
    /// <summary>
    /// 客户端连接时
    /// </summary>
    /// <param name="server">异步Socket服务器</param>
    /// <param name="client">客户端连接ID</param>
    public delegate void ServerConnectCallback(AsyncSocketServer server, Guid client);
    /// <summary>
    /// 客户端断开时
    /// </summary>
    /// <param name="server">异步Socket服务器</param>
    /// <param name="client">客户端连接ID</param>
    public delegate void ServerDisconnectCallback(AsyncSocketServer server, Guid client);
    /// <summary>
    /// 客户端发生错误时
    /// </summary>
    /// <param name="server">异步Socket服务器</param>
    /// <param name="e">异步Socket异常事件参数</param>
    public delegate void ServerErrorCallback(AsyncSocketServer server, AsyncSocketErrorEventArgs e);
    /// <summary>
    /// Gets the LoginPost read from the stream: first UserID, then Token.
    /// </summary>
    public delegate void ServerLoginCallback(AsyncSocketServer server, Guid client, LoginPost result);
    public delegate void ServerLogoutCallback(AsyncSocketServer server, Guid client, Result result);
    public delegate void ServerHeartBeatCallback(AsyncSocketServer server, Guid client, HeartBeat result);
    /// <summary>
    /// Gets the Notification with its fields read in this order: FlowID, SenderID, SenderName,
    /// MsgType, Jason, Title, CreateDate.
    /// </summary>
    public delegate void ServerNotificationCallback(AsyncSocketServer server, Guid client, Notification result);
    public delegate void ServerTestNotificationCallback(AsyncSocketServer server, Guid client, TestNotification result);
    public delegate void ServerUnreadCallback(AsyncSocketServer server, Guid client, Result result);
}
