// Pub.Class.Net (messages and framing): a stand-in replacement written for this project from its callers
// (008 ALVOFEN.Message.Business, 003 SocketProvider); the original library is not served by any registry.
// Frame on the wire: [int32 length of the rest][string command][message fields], little-endian, strings as BinaryWriter writes them.
using System;
using System.Collections.Generic;
using System.IO;

namespace Pub.Class.Net
{
    /// <summary>A message that reads and writes its own fields.</summary>
    public interface IStreamMessage
    {
        void Read(StreamReader reader);
        void Write(StreamWriter writer);
    }

    /// <summary>Reads message fields in the order they were written.</summary>
    public class StreamReader
    {
        private readonly BinaryReader reader;
        public StreamReader(byte[] data, int index, int count) { reader = new BinaryReader(new MemoryStream(data, index, count)); }
        public int ReadInt() { return reader.ReadInt32(); }
        public long ReadLong() { return reader.ReadInt64(); }
        public string ReadUTF() { return reader.ReadString(); }
        public DateTime ReadDateTime() { return new DateTime(reader.ReadInt64()); }
    }

    /// <summary>Writes message fields; a DateTime goes out as its ticks.</summary>
    public class StreamWriter
    {
        internal readonly MemoryStream Stream = new MemoryStream();
        private readonly BinaryWriter writer;
        public StreamWriter() { writer = new BinaryWriter(Stream); }
        public void Write(int value) { writer.Write(value); }
        public void Write(DateTime value) { writer.Write(value.Ticks); }
        public void WriteUTF(string value) { writer.Write(value); }
    }

    /// <summary>A received package: its command and the message bytes.</summary>
    public interface INetPackage
    {
        string Command { get; }
        T NetMessage<T>() where T : IStreamMessage, new();
    }

    /// <summary>A package to send: command name plus message.</summary>
    public class StreamPackage<T> where T : IStreamMessage, new()
    {
        public string Command = string.Empty;
        public T Data = new T();

        /// <summary>The package bytes; with head, prefixed by the frame length that StreamPackageParse expects.</summary>
        public byte[] DataBytes(bool head)
        {
            StreamWriter writer = new StreamWriter();
            writer.WriteUTF(Command);
            Data.Write(writer);
            byte[] body = writer.Stream.ToArray();
            if (!head)
            {
                return body;
            }
            byte[] frame = new byte[body.Length + 4];
            BitConverter.GetBytes(body.Length).CopyTo(frame, 0);
            body.CopyTo(frame, 4);
            return frame;
        }
    }

    /// <summary>Cuts the byte stream of one connection into packages; keeps an incomplete frame for the next call.</summary>
    public class StreamPackageParse
    {
        private byte[] pending = new byte[0];

        public List<INetPackage> Parse(byte[] data)
        {
            byte[] buf = new byte[pending.Length + data.Length];
            pending.CopyTo(buf, 0);
            data.CopyTo(buf, pending.Length);
            List<INetPackage> list = new List<INetPackage>();
            int pos = 0;
            while (buf.Length - pos >= 4 && buf.Length - pos - 4 >= BitConverter.ToInt32(buf, pos))
            {
                int length = BitConverter.ToInt32(buf, pos);
                list.Add(new NetPackage(buf, pos + 4, length));
                pos += 4 + length;
            }
            pending = new byte[buf.Length - pos];
            Array.Copy(buf, pos, pending, 0, pending.Length);
            return list;
        }

        private class NetPackage : INetPackage
        {
            private readonly byte[] data;
            private readonly int start, end;
            public string Command { get; private set; }

            public NetPackage(byte[] buf, int index, int count)
            {
                data = buf;
                end = index + count;
                MemoryStream stream = new MemoryStream(buf, index, count);
                Command = new BinaryReader(stream).ReadString();
                start = index + (int)stream.Position;
            }

            public T NetMessage<T>() where T : IStreamMessage, new()
            {
                T message = new T();
                message.Read(new StreamReader(data, start, end - start));
                return message;
            }
        }
    }
}
