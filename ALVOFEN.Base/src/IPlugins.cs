namespace ALVOFEN.Base
{
    /// <summary>
    /// Contract a plugin implements so the main window can open its forms.
    /// </summary>
    public interface IPlugins
    {
        FrmChild OpenWindow(string typename);

        /// <summary>
        /// 主窗体向窗体传递数据
        /// </summary>
        /// <param name="typename">窗体名称</param>
        /// <param name="obj">传递对象</param>
        /// <returns>如果是根据条件 动态切换 相应的窗体，返回要切换的窗体名称，否则为null</returns>
        object ReceiveMainMsg(string typename, object obj);
    }
}
