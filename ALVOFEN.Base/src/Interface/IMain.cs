using System;

namespace ALVOFEN.Base.Interface
{
    /// <summary>
    /// 主窗体接口
    /// </summary>
    public interface IMain
    {
        /// <summary>
        /// 主窗体传递对象给Plugins
        /// </summary>
        /// <param name="typename"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        object ReceiveaMsg(string typename, Object obj);
    }
}
