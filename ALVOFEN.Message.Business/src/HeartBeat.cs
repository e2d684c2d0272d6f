using Pub.Class.Net;

namespace ALVOFEN.Message.Business
{
    /// <summary>
    /// 心跳
    /// </summary>
    public class HeartBeat : IStreamMessage
    {
        /// <summary>
        /// 状态 1-成功 0-掉线
        /// </summary>
        public int Status;

        #region IStreamMessage 成员
        /// <summary>
        /// 读
        /// </summary>
        /// <param name="reader">流读取器</param>
        public void Read(StreamReader reader)
        {
            // A single int carries the whole message; the field doc gives 1 as success and 0 as
            // dropped.
            Status = reader.ReadInt();
        }
        /// <summary>
        /// 写
        /// </summary>
        /// <param name="writer">流写入器</param>
        public void Write(StreamWriter writer)
        {
            // Mirrors Read: one int and nothing else.
            writer.Write(Status);
        }

        #endregion
    }
}
