// Pub.Class.Net (TCP client, receive dispatch and server): a stand-in replacement written for this project from its callers
// (008 SocketClient and SocketServer, 003 SocketProvider); the original library is not served by any registry.
// One receive thread per connection. A peer that closes raises Disconnected, a failing socket raises Error(LostConnect),
// a refused connect raises Error(ConnectFailed); Disconnect() by the owner raises nothing.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Pub.Class.Net
{
    public enum AsyncSocketErrorCode { ConnectFailed, LostConnect }

    public class AsyncSocketErrorEventArgs : EventArgs
    {
        public Guid ConnectionID;
        public AsyncSocketErrorCode ErrorCode;
        public string Message;
    }

    /// <summary>Connection event; Data holds the received bytes (DataReceived only).</summary>
    public class AsyncSocketTokenEventArgs : EventArgs
    {
        public Guid ConnectionID;
        public byte[] Data;
    }

    public interface IAsyncSocketClient
    {
        event EventHandler<AsyncSocketTokenEventArgs> Connected;
        event EventHandler<AsyncSocketTokenEventArgs> Disconnected;
        event EventHandler<AsyncSocketTokenEventArgs> DataReceived;
        event EventHandler<AsyncSocketErrorEventArgs> Error;
        bool IsConnected { get; }
        /// <summary>Connects to "tcp://host:port"; async connects on a pool thread. Ignored while connected or connecting.</summary>
        void Connect(string url, bool async);
        void Send(byte[] data);
        void Disconnect();
    }

    /// <summary>Handles one received command; registered under its class name without the "ClientEvent" suffix.</summary>
    public interface ISocketClientEvent
    {
        void Process(INetPackage package, IAsyncSocketClient client);
    }

    internal static class Pump
    {
        /// <summary>Receives on its own thread until the peer closes (ended(null)) or the socket fails (ended(error)).</summary>
        internal static void Run(Socket socket, int bufferSize, Action<byte[]> received, Action<Exception> ended)
        {
            new Thread(() =>
            {
                byte[] buffer = new byte[bufferSize];
                try
                {
                    int n;
                    while ((n = socket.Receive(buffer)) > 0)
                    {
                        byte[] data = new byte[n];
                        Array.Copy(buffer, data, n);
                        received(data);
                    }
                }
                catch (Exception ex)
                {
                    ended(ex);
                    return;
                }
                ended(null);
            }) { IsBackground = true }.Start();
        }

        internal static void Close(Socket socket)
        {
            try { socket.Shutdown(SocketShutdown.Both); } catch (SocketException) { }
            socket.Close();
        }
    }

    /// <summary>TCP client (the buffer size is the receive buffer; one connection at a time, so the pool size is not used).</summary>
    public class AsyncSocketClientPool : IAsyncSocketClient
    {
        private readonly int bufferSize;
        private readonly object sync = new object();
        private Socket socket;
        private Guid connectionId;
        private bool connecting;

        public event EventHandler<AsyncSocketTokenEventArgs> Connected;
        public event EventHandler<AsyncSocketTokenEventArgs> Disconnected;
        public event EventHandler<AsyncSocketTokenEventArgs> DataReceived;
        public event EventHandler<AsyncSocketErrorEventArgs> Error;

        public AsyncSocketClientPool(int bufferSize, int poolSize)
        {
            this.bufferSize = bufferSize;
        }

        public bool IsConnected { get { return socket != null; } }

        public void Connect(string url, bool async)
        {
            lock (sync)
            {
                if (connecting || socket != null) return;
                connecting = true;
            }
            if (async) ThreadPool.QueueUserWorkItem(o => Open(url)); else Open(url);
        }

        private void Open(string url)
        {
            Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                Uri uri = new Uri(url);
                s.Connect(uri.Host, uri.Port);
            }
            catch (Exception ex)
            {
                s.Close();
                connecting = false;
                Error?.Invoke(this, new AsyncSocketErrorEventArgs { ErrorCode = AsyncSocketErrorCode.ConnectFailed, Message = ex.Message });
                return;
            }
            Guid id = Guid.NewGuid();
            lock (sync)
            {
                socket = s;
                connectionId = id;
                connecting = false;
            }
            Connected?.Invoke(this, new AsyncSocketTokenEventArgs { ConnectionID = id });
            Pump.Run(s, bufferSize, data => DataReceived?.Invoke(this, new AsyncSocketTokenEventArgs { ConnectionID = id, Data = data }), ex => Lost(s, id, ex));
        }

        private void Lost(Socket s, Guid id, Exception ex)
        {
            lock (sync)
            {
                if (socket != s) return;
                socket = null;
            }
            s.Close();
            if (ex == null)
                Disconnected?.Invoke(this, new AsyncSocketTokenEventArgs { ConnectionID = id });
            else
                Error?.Invoke(this, new AsyncSocketErrorEventArgs { ConnectionID = id, ErrorCode = AsyncSocketErrorCode.LostConnect, Message = ex.Message });
        }

        /// <summary>Sends on the open connection; does nothing when not connected.</summary>
        public void Send(byte[] data)
        {
            Socket s = socket;
            if (s == null) return;
            try
            {
                lock (s) s.Send(data);
            }
            catch (Exception ex)
            {
                Lost(s, connectionId, ex);
            }
        }

        public void Disconnect()
        {
            Socket s;
            lock (sync)
            {
                s = socket;
                socket = null;
            }
            if (s != null) Pump.Close(s);
        }
    }

    /// <summary>Feeds received bytes to a per-connection parser and hands each package to the event registered for its command.</summary>
    public static class AsyncSocketClientReceive
    {
        private static readonly ConcurrentDictionary<string, ISocketClientEvent> events = new ConcurrentDictionary<string, ISocketClientEvent>();
        private static readonly ConcurrentDictionary<Guid, StreamPackageParse> listeners = new ConcurrentDictionary<Guid, StreamPackageParse>();

        public static void RegisterEvent<T>() where T : ISocketClientEvent, new()
        {
            events[typeof(T).Name.Replace("ClientEvent", "")] = new T();
        }

        public static void RemoveAllEvent()
        {
            events.Clear();
        }

        public static void Listener<T>(AsyncSocketTokenEventArgs e, IAsyncSocketClient client) where T : StreamPackageParse, new()
        {
            foreach (INetPackage package in listeners.GetOrAdd(e.ConnectionID, id => new T()).Parse(e.Data))
            {
                ISocketClientEvent handler;
                if (events.TryGetValue(package.Command, out handler)) handler.Process(package, client);
            }
        }

        public static void RemoveListener<T>(Guid connectionId) where T : StreamPackageParse
        {
            StreamPackageParse parse;
            listeners.TryRemove(connectionId, out parse);
        }
    }

    /// <summary>TCP server: one Guid per accepted connection.</summary>
    public class AsyncSocketServer
    {
        private readonly TcpListener listener;
        private readonly int bufferSize;
        private readonly ConcurrentDictionary<Guid, Socket> clients = new ConcurrentDictionary<Guid, Socket>();

        public event EventHandler<AsyncSocketTokenEventArgs> Connected;
        public event EventHandler<AsyncSocketTokenEventArgs> Disconnected;
        public event EventHandler<AsyncSocketTokenEventArgs> DataReceived;

        public AsyncSocketServer(IPAddress address, int port, int bufferSize)
        {
            listener = new TcpListener(address, port);
            this.bufferSize = bufferSize;
        }

        /// <summary>The port listened on (the system's choice when started with port 0).</summary>
        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public void Start()
        {
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    Socket s = listener.AcceptSocket();
                    Guid id = Guid.NewGuid();
                    clients[id] = s;
                    Connected?.Invoke(this, new AsyncSocketTokenEventArgs { ConnectionID = id });
                    Pump.Run(s, bufferSize, data => DataReceived?.Invoke(this, new AsyncSocketTokenEventArgs { ConnectionID = id, Data = data }), ex => Disconnect(id));
                }
            }
            catch (Exception)
            {
                // the listener was stopped
            }
        }

        public void Send(Guid client, byte[] data)
        {
            Socket s;
            if (!clients.TryGetValue(client, out s)) return;
            try
            {
                lock (s) s.Send(data);
            }
            catch (Exception)
            {
                Disconnect(client);
            }
        }

        /// <summary>Closes one connection and raises Disconnected for it.</summary>
        public void Disconnect(Guid client)
        {
            Socket s;
            if (!clients.TryRemove(client, out s)) return;
            Pump.Close(s);
            Disconnected?.Invoke(this, new AsyncSocketTokenEventArgs { ConnectionID = client });
        }

        public void Stop()
        {
            listener.Stop();
            foreach (Guid id in new List<Guid>(clients.Keys)) Disconnect(id);
        }
    }
}
