/*
 * Keeps one shared socket connection to a message server for the logged-in user, drains messages
 * the server has stored before connecting, and passes received notifications to loaded plugins.
 * SocketBufferPoolThenLgoin pages through stored messages on a pool thread, hands each page to
 * plugins as a batch, saves and deletes the ones plugins flag for removal, and replays the rest
 * through UnReadMsgEvent. It then calls Login on the main form's thread. Login creates and wires
 * the client once, connects, and starts a background writer thread. UnReadMsgEvent and that thread
 * share a lock-guarded dictionary: new messages are buffered there and written to SQLite in
 * batches every 30 seconds, with a final flush in ThreadStop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pub.Class.Net;
using ALVOFEN.Message.Business;
using ALVOFEN.Main.Entity;
using ALVOFEN.Base.SqliteDal;
using ALVOFEN.Utility;
using System.ComponentModel;
using ALVOFEN.Base.Entity;
using ALVOFEN.Base.Comm;
using ALVOFEN.WinControl;
using ALVOFEN.Main.Common;
using ALVOFEN.Main.MainComm;
using ALVOFEN.Main.WebService;
using ALVOFEN.Main.InitService;
using ALVOFEN.Main.Properties;
using System.Threading;
using ALVOFEN.Message.Entity;
using System.Windows.Forms;

namespace ALVOFEN.Main
{
    /// <summary>
    /// Socket提供者
    /// </summary>
    public class SocketProvider
    {
        /// <summary>
        /// Created on the first read of Singleton and reused afterward; the public constructor
        /// still allows separate instances to be built.
        /// </summary>
        protected static SocketProvider _Singleton;
        public static SocketProvider Singleton //单例
        {
            get
            {
                if (_Singleton == null)
                {
                    _Singleton = new SocketProvider();
                }
                return _Singleton;
            }
        }
        /// <summary>
        /// Stays null until Login runs, and the logout and failed-login callbacks set it back to
        /// null, so every use checks it first.
        /// </summary>
        SocketClient _client;
        private SocketClient Client
        {
            get
            {
                return _client;
            }
        }
        /// <summary>
        /// Read only by the disconnect callback; while it is false, a dropped connection leads to a
        /// reconnect as long as a client exists.
        /// </summary>
        bool _isClose = false;//是否释放
        /// <summary>
        /// 构造函数
        /// </summary>
        public SocketProvider()
        {
        }

        #region 属性
        /// <summary>
        /// Socket 连接状态
        /// </summary>
        public int ConnectStatus
        {
            // Maps the client state to three codes. It returns -1 when there is no client or it is
            // not connected, 1 when connected but at least one heartbeat was lost, and 0 when
            // connected with none lost. For example, a connected client with HeartBeatLostCount 2
            // gives 1.
            get
            {
                if (_client == null)
                {
                    return -1;
                }
                if (_client.IsConnected)
                {
                    if (_client.HeartBeatLostCount > 0)
                    {
                        return 1;
                    }
                    return 0;
                }
                return -1;
            }
        }

        #endregion

        #region 登录登出
        /// <summary>
        /// 登录
        /// </summary>
        public void Login(string userid)
        {
            // A null or empty user id ends the call before any client is created or connected.
            if (string.IsNullOrEmpty(userid))
            {
                return;
            }
            // Handlers are attached only when the client is first created. A later Login that
            // reuses the client keeps these handlers, including the user id captured by the
            // connect callback on the first call.
            if (_client == null)
            {
                //创建
                _client = new SocketClient();
                _client.ClientConnected += new ClientConnectCallback(delegate(IAsyncSocketClient c)
                {
                    //发送登录信息
                    StreamPackage<LoginPost> pack = new StreamPackage<LoginPost>();
                    // The login package carries the user id and the current user's token encrypted
                    // with DES. It is sent from the connect callback, so every successful connect
                    // is followed by a login.
                    pack.Command = Command.ClientLogin.ToString();
                    pack.Data.UserID = userid;
                    pack.Data.Token = EncryptToDES.Encrypt(AppInfo.CurUser.Token, "YOUR_DES_KEY"); //将Token加密后替代之前username&password
                    c.Send(pack.DataBytes(true));
                    //
                    WriteLog("ClientConnected 连接成功，发送连接数据！");
                });
                _client.ClientDisconnected += new ClientDisconnectCallback(delegate()
                {
                    // Once _isClose is set, disconnects are left alone. Otherwise the client waits
                    // one second and reconnects to the host and port read from WebProvider, with
                    // 9527 given to TryInt as the fallback port.
                    if (_isClose)
                        return;
                    #region Disconnected
                    //重新连接
                    if (_client != null)
                    {
                        WriteLog("ClientDisconnected 释放连接后导致的重新连接服务器...");
                        System.Threading.Thread.Sleep(1000);
                        _client.Connect("tcp://" + WebProvider.GetUrl(WebType.SocketUrl) + ":" + StringEx.TryInt(WebProvider.GetUrl(WebType.SocketPort), 9527));
                    }
                    #endregion
                });
                _client.ClientError += new ClientErrorCallback(delegate(IAsyncSocketClient c, AsyncSocketErrorEventArgs args)
                {
                    WriteLog("ClientError 错误:" + args.ErrorCode.ToString() + args.Message);
                    #region ClientError
                    //建立连接总是直接报错不走ClientConnected 
                    if (args.ErrorCode == AsyncSocketErrorCode.ConnectFailed || args.ErrorCode == AsyncSocketErrorCode.LostConnect)
                    {
                        //重新连接
                        WriteLog("ClientError 错误导致的重新连接服务器...");
                        System.Threading.Thread.Sleep(1000);
                        _client.Connect("tcp://" + WebProvider.GetUrl(WebType.SocketUrl) + ":" + StringEx.TryInt(WebProvider.GetUrl(WebType.SocketPort), 9527));
                    }
                    #endregion
                });
                _client.ClientLogin += new ClientLoginCallback(delegate(IAsyncSocketClient c, Result r)
                {
                    // On a failed login the client is disconnected and dropped. ConnectStatus then
                    // reports -1, and the next Login call creates and wires a fresh client.
                    if (r.Success)
                    {
                        //登录成功
                        WriteLog("ClientLogin Socket登录成功...");
                    }
                    else
                    {
                        //登录失败
                        LogMange.WriteException("ClientLogin Socket登录失败！");
                        _client.Disconnect();
                        _client = null;
                    }
                });
                _client.ClientHeartBeat += new ClientHeartBeatCallback(delegate(IAsyncSocketClient c, HeartBeat r)
                {
                    // Status 1 is the only value treated as a received heartbeat; any other value
                    // is logged with its number.
                    if (r.Status == 1)
                    {
                        //代表接收成功啦
                        WriteLog("ClientHeartBeat 心跳包发送成功");
                    }
                    else
                    {
                        WriteLog("ClientHeartBeat 心跳包发送失败，状态值Status :" + r.Status);
                    }
                });
                _client.ClientTestNotification += new ClientTestNotificationCallback(delegate(IAsyncSocketClient c, TestNotification r)
                {
                    WriteLog("ClientTestNotification 测试消息");
                    //接收到消息
                    GWinform.Singleton.SendToMainMsg(EnumSendMsgToMainType.RefreshRecentMessage.ToString(),
                        new RecentMessage() { MsgType = (int)MsgType.Todo, Jason = string.Empty, MsgData = string.Empty, CreateDate = DateTime.Now, NotReadCount = 1, Remark = r.Text,
                        DateFormat = DateTime.Now.ToString("yyyyMMdd"), Title = "Socket消息测试", ImageData = ImageUtil.ConvertImgToBytes(Resources.main_message_default), Status = 1, IsNeedSaveSqlite = true });
                });
               
                //退出成功
                _client.ClientLogout += new ClientLogoutCallback(delegate(IAsyncSocketClient c, Result r)
                {
                    // After this callback the client is disconnected and released, the same as in
                    // the failed-login path.
                    WriteLog("ClientLogout 退出登陆");
                    _client.Disconnect();
                    _client = null;
                });
                _client.ClientUnread += new ClientUnreadCallback(delegate(IAsyncSocketClient c, UnRead r)
                {
                    WriteLog("ClientUnread 未读消息：" + r.Count);
                });
                // Notifications and offline notices go to named methods, so the buffer drain can
                // also call UnReadMsgEvent directly with a null client.
                _client.ClientNotification += new ClientNotificationCallback(UnReadMsgEvent);
                _client.ClientOffline += new ClientOfflineCallback(OfflineEvent);
            }
            //连接服务端
            _client.Connect("tcp://" + WebProvider.GetUrl(WebType.SocketUrl) + ":" + StringEx.TryInt(WebProvider.GetUrl(WebType.SocketPort), 9527));
            WriteLog("正在连接服务器...");
            //启用
            ThreadStart();
        }
        /// <summary>
        /// 退出登录
        /// </summary>
        public void Logout()
        {
            // Asks the client to log out, where the ClientLogout callback clears it. It then stops
            // the writer thread, which also flushes buffered messages to SQLite. An exception is
            // logged with its message and not rethrown.
            try
            {
                if (_client != null)
                {
                    _client.Logout();
                }

                //线程停止
                ThreadStop();
            }
            catch (Exception ex)
            {
                LogMange.WriteException("退出Socket失败,详细信息如下：\r\n" + ex.Message);
            }
        }
        private void OfflineEvent(IAsyncSocketClient c, Result r)
        {
            // Runs when the server reports the same user logged in elsewhere. With a main form,
            // the message box and CloseEx(false) run on the UI thread through BeginInvokeMethod.
            // Without one, the box is shown directly and the application exits.
            WriteLog("ClientOffline 用户在别处登录,被踢下线...");
            if (_client != null)
            {
                _client.Logout();
            }
            //提示发送主项目去退出登录
            if (this.IMain != null)
            {
                BeginInvokeMethod(() =>
                {
                    GMsgBox.Show(Resources.Str_Socket_OffLine, this.IMain.GetForm());
                    //刷新页面
                    IMain.CloseEx(false);
                });
            }
            else
            {
                GMsgBox.Show(Resources.Str_Socket_OffLine);
                System.Windows.Forms.Application.Exit();
            }
        }
        /// <summary>
        /// 接收到未读消息：可以直接回复也可入库
        /// 事件具有并发问题
        /// </summary>
        private void UnReadMsgEvent(IAsyncSocketClient c, Notification r)
        {
            // Takes notifications from two sources: the live socket, where c is set, and the
            // buffer drain, which passes null. Live messages are acknowledged by echoing FlowID
            // and MsgType back with sender "Replay"; drained ones get a background DeleteSocket
            // call for the current shop. Messages then pass the duplicate check and reach plugins.
            WriteLog("UnReadMsgEvent 通知:" + r.Title + "|" + r.FlowID + "|" + r.MsgType + "|" + r.CreateDate.ToString());
            if (c != null)
            {
                //直接回复

                #region WaitCallback
                Notification message = r;
                StreamPackage<Notification> replay = new StreamPackage<Notification>();
                replay.Command = Command.ClientNotification.ToString();
                replay.Data.FlowID = message.FlowID;
                replay.Data.SenderID = "Replay";
                replay.Data.SenderName = "Replay";
                replay.Data.MsgType = message.MsgType;
                // An empty Jason or Title is replaced with "Replay" in the echo; a null one is
                // copied as is, since only equality with "" is tested.
                replay.Data.Jason = message.Jason == "" ? "Replay" : message.Jason;
                replay.Data.Title = message.Title == "" ? "Replay" : message.Title;
                replay.Data.CreateDate = DateTime.Now;
                c.Send(replay.DataBytes(true));
                #endregion
            }
            else
            {
                // The delete runs on a pool thread, so this method goes on to the duplicate check
                // without waiting for the web service.
                ThreadPool.QueueUserWorkItem(new WaitCallback(delegate(object o)
               {
                   #region 服务器
                   WSProvider.Singleton.InitServer.DeleteSocket(AppInfo.CurShop.ShopID,r.FlowID);
                   #endregion
               }));

            }


            //是否重复
            if (r.FlowID > 0)
            {
                #region 重复消息
                // The duplicate check has two steps: first against messages already stored in
                // SQLite, then, under _lockMsg, against messages buffered but not yet written. A
                // repeat found by either step returns before plugins see it. A FlowID of 0 or less
                // skips both checks and is never buffered, but still reaches plugins.
                if (SqliteProvider.Singleton.MessageInfoDal.GetModel(r.FlowID.ToString()) != null)
                {
                    return;
                }
                // The check and the Add share one lock, so two notifications with the same FlowID
                // arriving together cannot both be added. The writer thread empties the dictionary
                // under the same lock.
                lock (_lockMsg)
                {
                    if (_dirReceivedMsg.ContainsKey(r.FlowID))
                        return;
                    // A missing sender name becomes a fixed default. The receiver fields come from
                    // the logged-in user, and UniqueID is the FlowID as text.
                    _dirReceivedMsg.Add(r.FlowID,
                        new ALVOFEN.Main.Entity.MessageInfo()
                        {
                            FlowID = r.FlowID,
                            Sender = string.IsNullOrEmpty(r.SenderName) ? "缺省名称" : r.SenderName,
                            SenderID = r.SenderID,
                            Receiver = AppInfo.CurUser.LoginName,
                            ReceiverID = AppInfo.CurUser.UserID,
                            MsgType = r.MsgType,
                            Title = r.Title,
                            Jason = r.Jason,
                            CreateDate = r.CreateDate,
                            UniqueID = r.FlowID.ToString()
                        });
                }
                #endregion
            }

            #region 非重复消息
            // Each message that got past the duplicate check is wrapped with CanHander true and
            // sent to plugins as a single message.
            SokectMessage sokectMsg = new SokectMessage()
            {
                FlowID = r.FlowID,
                Jason = r.Jason,
                LastTime = r.CreateDate,
                MessgeType = r.MsgType,
                Title = r.Title,
                UserID = r.SenderID,
                UserName = r.SenderName,
                CanHander = true
            };
            SokectMessageForSingle(sokectMsg);
            #endregion
        }
        /// <summary>
        /// 消息给插件(单个消息)
        /// </summary>
        /// <param name="sokectMsg">消息</param>
        private void SokectMessageForSingle(SokectMessage sokectMsg)
        {
            //声明引用插件
            var pluginsBill = MyPluginsManage.Singleton.ListPlugins.Where(a => a.PluginInfo.PluginsType == (int)EnumPluginsType.Bill || a.PluginInfo.PluginsType == (int)EnumPluginsType.Shortcut);
            // Bill and Shortcut plugins are called first, then Other plugins. Plugins of any other
            // type are skipped, as are entries without a Hander. An exception from one plugin is
            // logged with its name, and the loop goes on to the rest.
            foreach (var item in pluginsBill)
            {
                //判断 特殊模块不执行
                if (item.Hander != null)
                {
                    try
                    {
                        item.Hander.ReceiveMainMsg(EnumSendMsgToPluginType.SocketMsg.ToString(), sokectMsg);
                    }
                    catch (Exception ex)
                    {
                        LogMange.WriteException(string.Format("ResetMoreFunc/插件{0}执行接口ReceiveMainMsg/SocketMsg失败:{1}", item.PluginInfo.PluginsName, ex.Message));
                    }
                }
            }

            //其它
            var plugins = MyPluginsManage.Singleton.ListPlugins.Where(a => a.PluginInfo.PluginsType == (int)EnumPluginsType.Other);
            foreach (var item in plugins)
            {
                //判断 特殊模块不执行
                if (item.Hander != null)
                {
                    try
                    {
                        item.Hander.ReceiveMainMsg(EnumSendMsgToPluginType.SocketMsg.ToString(), sokectMsg);
                    }
                    catch (Exception ex)
                    {
                        LogMange.WriteException(string.Format("ResetMoreFunc/插件{0}执行接口ReceiveMainMsg/SocketMsg失败:{1}", item.PluginInfo.PluginsName, ex.Message));
                    }
                }
            }
        }
        /// <summary>
        /// 集合消息
        /// </summary>
        /// <param name="list">消息集合</param>
        private void SokectMessageForList(List<SokectMessage> list)
        {
            //声明引用插件
            var pluginsBill = MyPluginsManage.Singleton.ListPlugins.Where(a => a.PluginInfo.PluginsType == (int)EnumPluginsType.Bill || a.PluginInfo.PluginsType== (int)EnumPluginsType.Shortcut);
            // Uses the same two-pass order as the single-message dispatch, but with the
            // SocketMsgForBatch key and the whole list. Plugins get the list objects themselves,
            // so a NeedRemove flag they set is what the drain loop reads after this returns.
            foreach (var item in pluginsBill)
            {
                //判断 特殊模块不执行
                if (item.Hander != null)
                {
                    try
                    {
                        item.Hander.ReceiveMainMsg(EnumSendMsgToPluginType.SocketMsgForBatch.ToString(), list);
                    }
                    catch (Exception ex)
                    {
                        LogMange.WriteException(string.Format("ResetMoreFunc/插件{0}执行接口ReceiveMainMsg/SocketMsgForBatch失败:{1}", item.PluginInfo.PluginsName, ex.Message));
                    }
                }
            }

            //其它
            var plugins = MyPluginsManage.Singleton.ListPlugins.Where(a => a.PluginInfo.PluginsType == (int)EnumPluginsType.Other);
            foreach (var item in plugins)
            {
                //判断 特殊模块不执行
                if (item.Hander != null)
                {
                    try
                    {
                        item.Hander.ReceiveMainMsg(EnumSendMsgToPluginType.SocketMsgForBatch.ToString(), list);
                    }
                    catch (Exception ex)
                    {
                        LogMange.WriteException(string.Format("ResetMoreFunc/插件{0}执行接口ReceiveMainMsg/SocketMsgForBatch失败:{1}", item.PluginInfo.PluginsName, ex.Message));
                    }
                }
            }
        }
        #endregion

        #region Socket数据缓冲池
        /// <summary>
        /// 缓存、登录
        /// </summary>
        public void SocketBufferPoolThenLgoin()
        {
            // The drain runs on a pool thread and ends with Login marshalled to the main form, so
            // the live connection opens only after stored messages are processed. If there is no
            // main form, BeginInvokeMethod does nothing and Login is not called.
            ThreadPool.QueueUserWorkItem(new WaitCallback(delegate(object o)
            {
                int i = 0;
                while (true)
                {
                    #region 入库
                    // PageIndex is never advanced. Each fetched message is sent for deletion,
                    // marked ones in one batch call and the rest one by one through
                    // UnReadMsgEvent, and page 0 is requested again.
                    PageEntity request = new PageEntity(){PageIndex=0,PageSize=200};
                    //连接初始化服务器
                    SuccessReult<List<MSMQ>> result = WSProvider.Singleton.InitServer.GetSocketList(AppInfo.CurUser.UserID, request);

                    // A failed call or a null entity ends the drain, and the Login step still
                    // follows.
                    if (!result.IsSuccess||result.Entity==null)
                    {
                        break;
                    }

                    #region 转换
                    List<SokectMessage> list = result.Entity.Select(r => new SokectMessage()
                    {
                        FlowID = r.FlowID,
                        Jason = r.Jason,
                        LastTime = r.CreateDate,
                        MessgeType = r.MsgType,
                        Title = r.Title,
                        UserID = r.SenderID,
                        UserName = r.Sender,
                        CanHander=true,
                        NeedRemove=false
                    }).ToList();
                    #endregion

                    #region 消息处理
                    SokectMessageForList(list);

                    // Messages a plugin marked NeedRemove are saved to SQLite if they are absent,
                    // then deleted on the server in one call. If that call fails, the drain stops
                    // without replaying this page's unmarked messages.
                    List<SokectMessage> removeList= list.FindAll(m => m.NeedRemove);
                    if (removeList.Count > 0)
                    {
                        foreach (var item in removeList)
                        {
                            ALVOFEN.Main.Entity.MessageInfo info = SqliteProvider.Singleton.MessageInfoDal.GetModel(item.FlowID.ToString());
                            if (info == null)
                            {
                                SqliteProvider.Singleton.MessageInfoDal.Create(new ALVOFEN.Main.Entity.MessageInfo()
                                {
                                    FlowID = item.FlowID,
                                    Sender = item.UserName,
                                    SenderID = item.UserID,
                                    Receiver = AppInfo.CurUser.LoginName,
                                    ReceiverID = AppInfo.CurUser.UserID,
                                    MsgType = item.MessgeType,
                                    Title = item.Title,
                                    Jason = item.Jason,
                                    CreateDate = item.LastTime,
                                    UniqueID = item.FlowID.ToString()
                                });
                            }
                        }

                        SuccessReult<bool> removeResult = WSProvider.Singleton.InitServer.DeleteSocketBatch(AppInfo.CurUser.UserID, removeList.Select(m => m.FlowID).ToList());
                        if (!removeResult.IsSuccess)
                        {
                            break;
                        }
                    }

                    // Unmarked messages are replayed as notifications with a null client. This
                    // sends them through UnReadMsgEvent's server delete, duplicate check,
                    // buffering and single-message plugin dispatch.
                    List<SokectMessage> unRemoveList = list.FindAll(m => !m.NeedRemove);
                    if (unRemoveList.Count > 0)
                    {
                        foreach (var item in unRemoveList)
                        {
                            Notification notifi=new Notification();
                            notifi.FlowID=item.FlowID;
                            notifi.CreateDate=item.LastTime;
                            notifi.Jason=item.Jason;
                            notifi.MsgType=item.MessgeType;
                            notifi.SenderID=item.UserID;
                            notifi.SenderName=item.UserName;
                            notifi.Title=item.Title;

                            UnReadMsgEvent(null,notifi);
                        }
                    }
                    // A page shorter than 200 ends the loop; for example, 37 items stop it. A full
                    // page of 200 leads to another fetch after a 100 ms pause.
                    if (result.Entity.Count < request.PageSize)
                    {
                        break;
                    }
                    i++;
                    Thread.Sleep(100);
                    #endregion
                    #endregion
                }

                BeginInvokeMethod(delegate()
                {
                    //登录
                    Login(AppInfo.CurUser.UserID);
                });
            }));
        }
        #endregion Socket数据缓冲池

        #region Socket消息持久化

        /// <summary>
        /// The delegate is not run at all when no main form implementing IMainEx is available.
        /// </summary>
        private void BeginInvokeMethod(System.Threading.ThreadStart invokeMethod)
        {
            if (this.IMain != null)
            {
                this.IMain.BeginInvokeMethod(invokeMethod);
            }
        }
        /// <summary>
        /// 主窗体
        /// </summary>
        private IMainEx IMain
        {
            get
            {
                // Read again on every access, so it follows whatever main form GWinform reports at
                // that moment. It is null when the form is missing or does not implement IMainEx.
                return GWinform.Singleton.GetMainForm() as IMainEx;
            }
        }
        private void WriteLog(string strMsg)
        {
            //写入文本
            LogMange.WriteTest(strMsg);
        }
        #endregion 

        #region 线程批量写入Socket消息
        /// <summary>
        /// Buffers received messages keyed by FlowID. UnReadMsgEvent fills it, and the writer
        /// thread and ThreadStop empty it; every access goes through _lockMsg.
        /// </summary>
        [Description("高速缓存")]
        private Dictionary<int, ALVOFEN.Main.Entity.MessageInfo> _dirReceivedMsg = new Dictionary<int, ALVOFEN.Main.Entity.MessageInfo>();
        private object _lockMsg = new object();
        /// <summary>
        /// Pause between batch writes in milliseconds, so a buffered message reaches SQLite up to
        /// about 30 seconds after it arrives.
        /// </summary>
        private int _Interval = 30000;
        private Thread _BackTread;
        /// <summary>
        /// True while a pass collects and writes, false during its sleep; ThreadStop uses it to
        /// decide whether to keep waiting. _NeedStop is the loop's exit flag.
        /// </summary>
        private bool _IsRunning = false;
        private bool _NeedStop = false;
        /// <summary>
        /// 启动工作线程
        /// </summary>
        private void ThreadStart()
        {
            // Both flags are reset before the thread starts, so an earlier ThreadStop does not end
            // the new loop at once. The thread is a background thread, so it does not keep the
            // process alive.
            _IsRunning = true;
            _NeedStop = false;
            _BackTread = new Thread(new ThreadStart(ThreadRun));
            _BackTread.Name = "SocketMessageThread";
            _BackTread.IsBackground = true;
            _BackTread.Start();
        }
        /// <summary>
        /// 工作线程方法
        /// </summary>
        private void ThreadRun()
        {
            // Each pass takes a snapshot of the buffer and clears it under the lock, then writes
            // outside the lock, so UnReadMsgEvent is not held up by the database. A failed write
            // is logged, and that batch is not retried because it has already left the buffer.
            while (!_NeedStop)
            {
                _IsRunning = true;
                //获得集合
                List<ALVOFEN.Main.Entity.MessageInfo> list = new List<ALVOFEN.Main.Entity.MessageInfo>();
                lock (_lockMsg)
                {
                    list = _dirReceivedMsg.Values.ToList();
                    _dirReceivedMsg.Clear();
                }
                #region 批处理数据
                if (list.Count > 0)
                {
                    Utility.StopwatchEx.Start();
                    try
                    {
                        //入库
                        SqliteProvider.Singleton.MessageInfoDal.CreateList(list);
                    }
                    catch (Exception ex)
                    {
                        LogMange.WriteException("批量写入Socket信息,详细信息如下：\r\n" + ex.Message );
                    }
                }
                #endregion
                _IsRunning = false;
                //延长缓慢执行操作
                Thread.Sleep(_Interval);
            }
        }
        /// <summary>
        /// 停止工作线程
        /// </summary>
        public void ThreadStop()
        {
            //退出标志
            _NeedStop = true;
            //等待0.5秒，以确保线程完成
            int i;
            // Waits at most five 100 ms steps (0.5 s) for a running pass, leaving early once
            // _IsRunning is false. A thread sleeping between passes already has it false, so the
            // wait ends at once.
            for (i = 0; i < 5; i++)
            {
                //如果线程已完成，退出等待
                if (!_IsRunning)
                {
                    break;
                }
                //等待
                Thread.Sleep(100);
            }
            // The thread is then aborted whether or not its pass finished, and any exception from
            // Abort is ignored.
            if (_BackTread != null)
            {
                try
                {
                    //强制结束线程
                    _BackTread.Abort();
                }
                catch
                {

                }
            }
            #region 批处理数据
            // Messages the thread did not write are flushed here under the same lock, so messages
            // buffered since the last pass are still stored when the thread stops.
            List<ALVOFEN.Main.Entity.MessageInfo> list = new List<ALVOFEN.Main.Entity.MessageInfo>();
            lock (_lockMsg)
            {
                list = _dirReceivedMsg.Values.ToList();
                _dirReceivedMsg.Clear();
            }
            if (list.Count > 0)
            {
                try
                {
                    //入库
                    SqliteProvider.Singleton.MessageInfoDal.CreateList(list);
                }
                catch (Exception ex)
                {
                    LogMange.WriteException("批量写入Socket信息,详细信息如下：\r\n" + ex.Message);
                }
            }
            #endregion
        }
        #endregion
    }
}
