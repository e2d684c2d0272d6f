using Pub.Class.Net;

namespace ALVOFEN.Message.Business
{
    /// <summary>
    /// 未读通知
    /// </summary>
    public class UnRead : IStreamMessage
    {
        /// <summary>
        /// 条数
        /// </summary>
        public int Count;

        #region IStreamMessage 成员
        /// <summary>
        /// 读
        /// </summary>
        /// <param name="reader">流读取器</param>
        public void Read(StreamReader reader)
        {
            // Reads the single int that Write emits, so both sides must agree on this one-field
            // layout.
            Count = reader.ReadInt();
        }
        /// <summary>
        /// 写
        /// </summary>
        /// <param name="writer">流写入器</param>
        public void Write(StreamWriter writer)
        {
            // Count is the only field on the wire; adding a field needs a matching change in Read.
            writer.Write(Count);
        }

        #endregion
    }
}
