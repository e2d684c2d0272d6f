using ALVOFEN.Base;
using ALVOFEN.Base.Comm;
using ALVOFEN.Main.Common;

namespace ALVOFEN.Main.User
{
    /// <summary>
    /// 插件管理类，此类实现IPlugins
    /// </summary>
    public class PluginManage : IPlugins
    {
        public FrmChild OpenWindow(string typename)
        {
            // "Main", "Mine" and "Bottom" all open the same profile window; any other name is
            // logged and yields null.
            if (typename == "Main" || typename == "Mine" || typename == "Bottom")
            {
                return GWinform.Singleton.OpenWinform(typeof(FrmPerson), "ALVOFEN.Main.User.dll");
            }

            LogMange.WriteException("ALVOFEN.Main.User.PluginManage.OpenWindow异常:" + typename);
            return null;
        }

        public object ReceiveMainMsg(string typename, object obj)
        {
            // Both icon requests return the same resource; unknown names return null.
            if (typename == "SmallImage")
            {
                return Properties.Resources.IcoSys;
            }
            else if (typename == "BigImage")
            {
                return Properties.Resources.IcoSys;
            }
            else if (typename == "LocationType")
            {
                // First flag: listed in the QQ window's main function panel, which opens FrmPerson.
                return "1000";
            }
            else if (typename == "GetMenu")
            {
                // The plugin's one menu (系统消息) opens the system message report.
                return new RptSysInfo();
            }
            else
            {
                return null;
            }
        }
    }
}
