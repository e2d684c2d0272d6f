using Pub.Class.Net;

namespace ALVOFEN.Message.Business
{
    /// <summary>
    /// 返回结果
    /// </summary>
    public class Result : IStreamMessage
    {
        /// <summary>
        /// 状态
        /// </summary>
        public int Status;
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool Success
        {
            get
            {
                // Only the value 1 counts as success; 0, negatives and any other value are all
                // failure.
                return Status == 1;
            }
        }

        #region IStreamMessage 成员
        /// <summary>
        /// 读
        /// </summary>
        /// <param name="reader">流读取器</param>
        public void Read(StreamReader reader)
        {
            // The whole message is one int, so Success depends entirely on this value.
            Status = reader.ReadInt();
        }
        /// <summary>
        /// 写
        /// </summary>
        /// <param name="writer">流写入器</param>
        public void Write(StreamWriter writer)
        {
            writer.Write(Status);
        }

        #endregion
    }
}
