using System;
using Pub.Class.Net;

namespace ALVOFEN.Message.Business
{
    /// <summary>
    /// 测试通知
    /// </summary>
    public class TestNotification : IStreamMessage
    {
        /// <summary>
        /// 发送者
        /// </summary>
        public string SenderID = string.Empty;
        /// <summary>
        /// 发送者姓名
        /// </summary>
        public string SenderName = string.Empty;
        /// <summary>
        /// 消息
        /// </summary>
        public string Text = string.Empty;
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
            // Read order must match Write: SenderID, SenderName, Text, then the date.
            SenderID = reader.ReadUTF();
            SenderName = reader.ReadUTF();
            Text = reader.ReadUTF();
            // Unlike Notification, the date is read with ReadDateTime, so it pairs with
            // writer.Write(DateTime) below.
            CreateDate = reader.ReadDateTime();
        }
        /// <summary>
        /// 写
        /// </summary>
        /// <param name="writer">流写入器</param>
        public void Write(StreamWriter writer)
        {
            // Order must mirror Read, or the receiver puts each string in the wrong field.
            writer.WriteUTF(SenderID);
            writer.WriteUTF(SenderName);
            writer.WriteUTF(Text);
            writer.Write(CreateDate);
        }

        #endregion
    }
}
