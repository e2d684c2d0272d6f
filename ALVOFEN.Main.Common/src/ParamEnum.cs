namespace ALVOFEN.Main.Common
{
    /// <summary>
    /// 服务端参数(按成员名存取)
    /// </summary>
    public class ParamEnum
    {
        public enum Param
        {
            /// <summary>
            /// 是否显示升级日志
            /// </summary>
            CommonMainShowUpdateLog,
            /// <summary>
            /// 已读的升级日志版本
            /// </summary>
            CommonMainShowUpdateLogVersion
        }
    }

    /// <summary>
    /// 插件窗口打开位置
    /// </summary>
    public enum LocationType
    {
        Main,
        Bottom
    }

    /// <summary>
    /// 插件类型(PluginInfo.PluginsType)
    /// </summary>
    public enum EnumPluginsType
    {
        Other = 0,
        Bill = 1,
        Shortcut = 2
    }

    /// <summary>
    /// 消息类型
    /// </summary>
    public enum MsgType
    {
        /// <summary>
        /// 待办
        /// </summary>
        Todo
    }
}
