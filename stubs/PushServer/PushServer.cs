// PushServer: a plain stand-in for the push server the program talks to (that server can't be had), written for this project
// from 008's messages and 003's SocketProvider. It listens on 127.0.0.1 (port 9527, or --port N), checks the LoginPost token
// against the web stand-in's tokens.txt, answers HeartBeat and Logout, sends a logged-in user UnRead and the notifications not
// yet acknowledged, forgets one when the client acknowledges it (ClientNotification), and sends Offline to the older session
// when the same user logs in again.
// Push by hand: mono PushServer.exe send <userId> <title> <json> [msgType] (a Notification) or test <userId> <text> (a
// TestNotification, sent only if the user is online) writes <stub data>/push/<guid>.txt, which the running server takes up
// within a second. Stub data folder: $ALVOFEN_STUB_DATA, else <repo>/stubs/data (beside bin/).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using ALVOFEN.Message.Business;
using ALVOFEN.Utility;
using Pub.Class.Net;

namespace PushServer
{
    public class PushServer
    {
        private readonly string dataDir;
        private readonly AsyncSocketServer server;
        private readonly ConcurrentDictionary<Guid, StreamPackageParse> parsers = new ConcurrentDictionary<Guid, StreamPackageParse>();
        private readonly Dictionary<string, OnlineUser> users = new Dictionary<string, OnlineUser>();
        private readonly List<OnlineMSMQ> queue = new List<OnlineMSMQ>();
        private readonly object sync = new object();
        private int flowId = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        private volatile bool running;

        public PushServer(string dataDir, int port)
        {
            this.dataDir = dataDir;
            server = new AsyncSocketServer(IPAddress.Loopback, port, 2048);
            server.DataReceived += Received;
            server.Disconnected += (s, e) => Disconnected(server, e.ConnectionID);
        }

        public int Port { get { return server.Port; } }

        public void Start()
        {
            server.Start();
            running = true;
            new Thread(() => { while (running) { Thread.Sleep(1000); TakeDrops(); } }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            running = false;
            server.Stop();
        }

        /// <summary>Queues a notification for its ReceiverID and sends it at once when that user is online.</summary>
        public void Push(OnlineMSMQ msg)
        {
            lock (sync)
            {
                queue.Add(msg);
                OnlineUser user;
                if (!users.TryGetValue(msg.ReceiverID, out user)) return;
                Send(user.Guid, Command.Unread, new UnRead { Count = queue.Count(m => m.ReceiverID == msg.ReceiverID) });
                Send(user.Guid, Command.Notification, ToNotification(msg));
            }
        }

        private void Received(object sender, AsyncSocketTokenEventArgs e)
        {
            foreach (INetPackage p in parsers.GetOrAdd(e.ConnectionID, id => new StreamPackageParse()).Parse(e.Data))
            {
                lock (sync)
                {
                    switch (p.Command)
                    {
                        case nameof(Command.ClientLogin): Login(server, e.ConnectionID, p.NetMessage<LoginPost>()); break;
                        case nameof(Command.HeartBeat): HeartBeat(server, e.ConnectionID, p.NetMessage<HeartBeat>()); break;
                        case nameof(Command.Logout): Logout(server, e.ConnectionID, p.NetMessage<Result>()); break;
                        case nameof(Command.ClientNotification): Acknowledge(server, e.ConnectionID, p.NetMessage<Notification>()); break;
                    }
                }
            }
        }

        // The handlers below have the signatures of 008's Server*Callback delegates (SocketServer.cs).
        private void Login(AsyncSocketServer s, Guid client, LoginPost post)
        {
            string token = StoredToken(post.UserID);
            bool ok = token != null && post.Token == EncryptToDES.Encrypt(token, "YOUR_DES_KEY");
            Console.WriteLine("login {0}: {1}", post.UserID, ok ? "ok" : "token refused");
            Send(client, Command.Login, new Result { Status = ok ? 1 : 0 });
            if (!ok) return;
            OnlineUser old;
            if (users.TryGetValue(post.UserID, out old) && old.Guid != client)
            {
                Console.WriteLine("offline {0}: older session kicked", post.UserID);
                Send(old.Guid, Command.Offline, new Result { Status = 1 });
            }
            users[post.UserID] = new OnlineUser { Guid = client, UserID = post.UserID };
            List<OnlineMSMQ> mine = queue.Where(m => m.ReceiverID == post.UserID).ToList();
            Send(client, Command.Unread, new UnRead { Count = mine.Count });
            foreach (OnlineMSMQ m in mine) Send(client, Command.Notification, ToNotification(m));
        }

        private void HeartBeat(AsyncSocketServer s, Guid client, HeartBeat result)
        {
            Send(client, Command.HeartBeat, new HeartBeat { Status = users.Values.Any(u => u.Guid == client) ? 1 : 0 });
        }

        private void Logout(AsyncSocketServer s, Guid client, Result result)
        {
            Disconnected(s, client);
            Send(client, Command.Logout, new Result { Status = 1 });
        }

        private void Acknowledge(AsyncSocketServer s, Guid client, Notification result)
        {
            // OnlineMSMQ equality is by FlowID alone
            if (queue.Remove(new OnlineMSMQ(result.FlowID))) Console.WriteLine("acknowledged {0}", result.FlowID);
        }

        private void Disconnected(AsyncSocketServer s, Guid client)
        {
            lock (sync)
            {
                foreach (OnlineUser u in users.Values.Where(u => u.Guid == client).ToList()) users.Remove(u.UserID);
            }
            StreamPackageParse parse;
            parsers.TryRemove(client, out parse);
        }

        private void Send<T>(Guid client, Command command, T message) where T : IStreamMessage, new()
        {
            server.Send(client, new StreamPackage<T> { Command = command.ToString(), Data = message }.DataBytes(true));
        }

        private static Notification ToNotification(OnlineMSMQ m)
        {
            return new Notification { FlowID = m.FlowID, SenderID = m.SenderID, SenderName = m.Sender, MsgType = m.MsgType, Jason = m.Jason, Title = m.Title, CreateDate = m.CreateDate };
        }

        /// <summary>The token the web stand-in issued last to this user (tokens.txt lines: UserID TAB Token).</summary>
        private string StoredToken(string userId)
        {
            string path = Path.Combine(dataDir, "tokens.txt");
            if (!File.Exists(path)) return null;
            return File.ReadAllLines(path).Select(l => l.Split('\t')).Where(f => f.Length == 2 && f[0] == userId).Select(f => f[1]).LastOrDefault();
        }

        /// <summary>Takes the files written by "send" (lines: send, userId, title, json, msgType) and "test" (lines: test, userId, text).</summary>
        private void TakeDrops()
        {
            string dir = Path.Combine(dataDir, "push");
            if (!Directory.Exists(dir)) return;
            foreach (string file in Directory.GetFiles(dir, "*.txt"))
            {
                string[] l = File.ReadAllLines(file);
                File.Delete(file);
                Console.WriteLine("{0} to {1}: {2}", l[0], l[1], l[2]);
                if (l[0] == "test")
                {
                    lock (sync)
                    {
                        OnlineUser user;
                        if (users.TryGetValue(l[1], out user)) Send(user.Guid, Command.TestNotification, new TestNotification { SenderID = "PushServer", SenderName = "推送服务", Text = l[2] });
                    }
                    continue;
                }
                Push(new OnlineMSMQ(Interlocked.Increment(ref flowId)) { ReceiverID = l[1], Title = l[2], Jason = l[3], MsgType = l.Length > 4 ? int.Parse(l[4]) : 0, SenderID = "PushServer", Sender = "推送服务" });
            }
        }

        public static void Main(string[] args)
        {
            string data = Environment.GetEnvironmentVariable("ALVOFEN_STUB_DATA") ?? Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "stubs", "data"));
            if (args.Length >= 4 && args[0] == "send" || args.Length >= 3 && args[0] == "test")
            {
                string dir = Directory.CreateDirectory(Path.Combine(data, "push")).FullName, name = Path.Combine(dir, Guid.NewGuid().ToString());
                File.WriteAllLines(name + ".tmp", args);
                File.Move(name + ".tmp", name + ".txt");
                return;
            }
            PushServer push = new PushServer(data, args.Length > 1 && args[0] == "--port" ? int.Parse(args[1]) : 9527);
            push.Start();
            Console.WriteLine("PushServer listening on 127.0.0.1:{0}, stub data {1}", push.Port, data);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
