using Pub.Class.Net;

namespace ALVOFEN.Message.Business
{
    /// <summary>
    /// 登录
    /// </summary>
    public class LoginPost : IStreamMessage
    {
        /// <summary>
        /// 用户帐号
        /// </summary>
        public string UserID = "";
        /// <summary>
        /// 身份标识
        /// </summary>
        public string Token = "";

        #region IStreamMessage 成员
        /// <summary>
        /// 读
        /// </summary>
        /// <param name="reader">流读取器</param>
        public void Read(StreamReader reader)
        {
            // UserID comes before Token on the wire, and Write uses the same order.
            UserID = reader.ReadUTF();
            Token = reader.ReadUTF();
        }
        /// <summary>
        /// 写
        /// </summary>
        /// <param name="writer">流写入器</param>
        public void Write(StreamWriter writer)
        {
            // Fields go out in the order Read expects; an empty string is still written as a
            // field.
            writer.WriteUTF(UserID);
            writer.WriteUTF(Token);
        }

        #endregion
    }
}
