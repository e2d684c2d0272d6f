/*
 * Carries a generic call result: a message, a success flag and a typed payload, each a plain
 * property over its own private field, with no checks.
 */
namespace ALVOFEN.Main.Print.RdlDesign
{
    /// <summary>
    /// 统一返回对象
    /// </summary>
    public class RutModel<T>
    {
        private string msg;
        /// <summary>
        /// 返回信息
        /// </summary>
        public string Msg
        {
            get { return msg; }
            set { msg = value; }
        }
        /// <summary>
        /// Starts false, so a new instance reads as failed until Isuccess is set.
        /// </summary>
        private bool isuccess;
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool Isuccess
        {
            get { return isuccess; }
            set { isuccess = value; }
        }
        /// <summary>
        /// Holds default(T) until set, for example null for a class or 0 for int.
        /// </summary>
        private T data;
        /// <summary>
        /// 返回数据结果
        /// </summary>
        public T Data
        {
            get { return data; }
            set { data = value; }
        }
    }
}
