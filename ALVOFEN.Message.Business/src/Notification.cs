using System;
using Pub.Class.Net;

namespace ALVOFEN.Message.Business
{
    /// <summary>
    /// 通知
    /// </summary>
    public class Notification : IStreamMessage
    {
        /// <summary>
        /// 流水号
        /// </summary>
        public int FlowID;
        /// <summary>
        /// 发送者
        /// </summary>
        public string SenderID = string.Empty;
        /// <summary>
        /// 消息类型
        /// </summary>
        public int MsgType;
        /// <summary>
        /// 发送者姓名
        /// </summary>
        public string SenderName = string.Empty;
        /// <summary>
        /// 消息
        /// </summary>
        public string Jason = string.Empty;
        /// <summary>
        /// 标题
        /// </summary>
        public string Title = string.Empty;
        /// <summary>
        /// 消息创建时间
        /// </summary>
        public DateTime CreateDate = DateTime.Now;

        #region IStreamMessage 成员
        /// <summary>
        /// 读
        /// </summary>
        /// <param name="reader">流读取器</param>
        public void Read(StreamReader reader)
        {
            // Fields are read in exactly the order Write emits them. Reordering either side shifts
            // every later field.
            FlowID = reader.ReadInt();
            SenderID = reader.ReadUTF();
            SenderName = reader.ReadUTF();
            MsgType = reader.ReadInt();
            Jason = reader.ReadUTF();
            Title = reader.ReadUTF();
            // The date is taken as a long and turned into ticks, so the writer must produce a
            // value this reader can take as ticks.
            CreateDate = new DateTime(reader.ReadLong());
        }
        /// <summary>
        /// 写
        /// </summary>
        /// <param name="writer">流写入器</param>
        public void Write(StreamWriter writer)
        {
            // Write order must mirror Read: FlowID, SenderID, SenderName, MsgType, Jason, Title,
            // CreateDate.
            writer.Write(FlowID);
            writer.WriteUTF(SenderID);
            writer.WriteUTF(SenderName);
            writer.Write(MsgType);
            writer.WriteUTF(Jason);
            writer.WriteUTF(Title);
            writer.Write(CreateDate);
        }

        #endregion
    }
}
