/*
 * Starts the push server in-process with a token file in a fresh folder, and connects SocketClient
 * instances to it over local TCP. Client subscribes a login step that sends an encrypted
 * ClientLogin package on each connection, and feeds every login reply into one shared queue. Take
 * blocks on such queues, so assertions can follow asynchronous events. Dispose disconnects every
 * client made, stops the server and deletes the folder. The tests cover token checks, heartbeats,
 * reconnects, notification fields, a second login pushing the first offline, server loss and a
 * failed connect.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using ALVOFEN.Message.Business;
using ALVOFEN.Utility;
using Pub.Class.Net;
using Xunit;

namespace Message.Tests
{
    /// <summary>008's SocketClient against the push-server stand-in, started in-process on a free port.</summary>
    public class SocketClientTests : IDisposable
    {
        /// <summary>
        /// A fresh data folder for each test instance holds the server's token file.
        /// </summary>
        private readonly string data = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "push-" + Guid.NewGuid())).FullName;
        private readonly PushServer.PushServer server;
        private readonly List<SocketClient> clients = new List<SocketClient>();
        /// <summary>
        /// Login replies from every client arrive here, in arrival order.
        /// </summary>
        private readonly BlockingCollection<Result> logins = new BlockingCollection<Result>();

        public SocketClientTests()
        {
            // Two tokens for u1, old then t1; the login theory expects only the later one to be
            // accepted.
            File.WriteAllText(Path.Combine(data, "tokens.txt"), "u1\told\nu1\tt1\n");
            // With port 0 the server takes a free port, which Url reads back through server.Port.
            server = new PushServer.PushServer(data, 0);
            server.Start();
        }

        public void Dispose()
        {
            clients.ForEach(c => c.Disconnect());
            server.Stop();
            Directory.Delete(data, true);
        }

        private string Url { get { return "tcp://127.0.0.1:" + server.Port; } }

        /// <summary>A SocketClient that logs in the way 003's SocketProvider does once connected.</summary>
        private SocketClient Client(string token, Action<IAsyncSocketClient> connected = null)
        {
            SocketClient client = new SocketClient();
            // The login is sent from the connected handler, so it goes out on every connection,
            // reconnects included.
            client.ClientConnected += c =>
            {
                connected?.Invoke(c);
                StreamPackage<LoginPost> pack = new StreamPackage<LoginPost>();
                pack.Command = Command.ClientLogin.ToString();
                pack.Data.UserID = "u1";
                // The token travels DES-encrypted, not as plain text.
                pack.Data.Token = EncryptToDES.Encrypt(token, "YOUR_DES_KEY");
                c.Send(pack.DataBytes(true));
            };
            client.ClientLogin += (c, r) => logins.Add(r);
            clients.Add(client);
            return client;
        }

        private static T Take<T>(BlockingCollection<T> items, int ms = 5000)
        {
            T item;
            // TryTake waits up to ms milliseconds, and a timeout fails the test rather than
            // hanging it.
            Assert.True(items.TryTake(out item, ms), "timed out");
            return item;
        }

        [Theory]
        [InlineData("t1", true)]
        [InlineData("old", false)]
        public void Login_OnlyTheLatestIssuedTokenIsAccepted(string token, bool success)
        {
            Client(token).Connect(Url);
            Assert.Equal(success, Take(logins).Success);
        }

        [Fact]
        public void LoggedIn_HeartBeatIsAnswered()
        {
            SocketClient client = Client("t1");
            BlockingCollection<HeartBeat> beats = new BlockingCollection<HeartBeat>();
            client.ClientHeartBeat += (c, r) => beats.Add(r);
            client.Connect(Url);
            Assert.True(Take(logins).Success);
            // Waits up to 15 s for the first heartbeat reply. Status 1 and a lost count of 0 show
            // that the server answered.
            Assert.Equal(1, Take(beats, 15000).Status);
            Assert.Equal(0, client.HeartBeatLostCount);
        }

        [Fact]
        public void Reconnect_AfterDisconnect_EveryLoginSubscriberHearsTheReply()
        {
            SocketClient client = Client("t1");
            BlockingCollection<Result> second = new BlockingCollection<Result>();
            // A second subscriber. After a disconnect and reconnect both must hear the reply, so
            // subscriptions survive Connect.
            client.ClientLogin += (c, r) => second.Add(r);
            client.Connect(Url);
            Assert.True(Take(logins).Success);
            Assert.True(Take(second).Success);

            client.Disconnect();
            client.Connect(Url);
            Assert.True(Take(logins).Success);
            Assert.True(Take(second).Success);
        }

        [Fact]
        public void Notification_EveryFieldArrives()
        {
            SocketClient client = Client("t1");
            BlockingCollection<Notification> notes = new BlockingCollection<Notification>();
            BlockingCollection<UnRead> unread = new BlockingCollection<UnRead>();
            client.ClientNotification += (c, r) => notes.Add(r);
            client.ClientUnread += (c, r) => unread.Add(r);
            client.Connect(Url);
            Assert.True(Take(logins).Success);
            // Right after login the server reports zero unread; the push below raises the count to
            // 1.
            Assert.Equal(0, Take(unread).Count);

            DateTime created = new DateTime(2026, 1, 2, 3, 4, 5, 678);
            // 77 becomes FlowID. Each field set here, including the milliseconds of CreateDate, is
            // compared on the received Notification.
            server.Push(new OnlineMSMQ(77) { ReceiverID = "u1", SenderID = "s9", Sender = "张三", MsgType = 3, Title = "新订单", Jason = "{\"OrderID\":12}", CreateDate = created });
            Notification n = Take(notes);
            Assert.Equal(1, Take(unread).Count);
            Assert.Equal(77, n.FlowID);
            Assert.Equal("s9", n.SenderID);
            Assert.Equal("张三", n.SenderName);
            Assert.Equal(3, n.MsgType);
            Assert.Equal("新订单", n.Title);
            Assert.Equal("{\"OrderID\":12}", n.Jason);
            Assert.Equal(created, n.CreateDate);
        }

        [Fact]
        public void SecondLogin_FirstSessionGetsOffline()
        {
            IAsyncSocketClient first = null;
            // Keeps the first connection object so it can be compared with the one reported
            // offline.
            Client("t1", c => first = c).Connect(Url);
            Assert.True(Take(logins).Success);

            // the nested event classes report to SocketClient.Instance, i.e. the newest client, with the connection that received it
            SocketClient second = Client("t1");
            BlockingCollection<IAsyncSocketClient> kicked = new BlockingCollection<IAsyncSocketClient>();
            second.ClientOffline += (c, r) => kicked.Add(c);
            second.Connect(Url);
            Assert.True(Take(logins).Success);
            // Same, not Equal: the very connection of the first login.
            Assert.Same(first, Take(kicked));
        }

        [Fact]
        public void ServerGone_DisconnectIsReported()
        {
            SocketClient client = Client("t1");
            BlockingCollection<bool> gone = new BlockingCollection<bool>();
            client.ClientDisconnected += () => gone.Add(true);
            client.Connect(Url);
            Assert.True(Take(logins).Success);
            // Stopping the server drops the connection, so ClientDisconnected fires and
            // IsConnected turns false.
            server.Stop();
            Assert.True(Take(gone));
            Assert.False(client.IsConnected);
        }

        [Fact]
        public void NoServer_ConnectFailedIsReported()
        {
            // Binds port 0 to learn a free port and then releases it, so nothing listens there
            // when the client connects.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            SocketClient client = Client("t1");
            BlockingCollection<AsyncSocketErrorCode> errors = new BlockingCollection<AsyncSocketErrorCode>();
            client.ClientError += (c, e) => errors.Add(e.ErrorCode);
            client.Connect("tcp://127.0.0.1:" + port);
            // The failure arrives through ClientError as ConnectFailed; the Connect call itself
            // did not throw.
            Assert.Equal(AsyncSocketErrorCode.ConnectFailed, Take(errors));
        }
    }
}
