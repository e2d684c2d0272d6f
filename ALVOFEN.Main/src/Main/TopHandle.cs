using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ALVOFEN.Main.Common;
using ALVOFEN.Utility;

namespace ALVOFEN.Main.Main
{
    /// <summary>
    /// QQ主界面头部功能区：插件的位置标记第四位为"1"时在此放一个按钮（与底部功能区的第三位同理）
    /// </summary>
    public class TopHandle
    {
        private FrmMainQQ _Main;

        public TopHandle(FrmMainQQ main)
        {
            this._Main = main;
        }

        [Description("初始化")]
        public void Init()
        {
            // Clearing first lets Init run again without duplicating buttons.
            this._Main.TopFuncToolStrip.Items.Clear();
            foreach (MyPlugins plugin in MyPluginsManage.Singleton.ListPlugins)
            {
                if (plugin.Hander == null) continue;
                string str = StringEx.TryStr(MyPluginsManage.Singleton.SendMessageForSingle(plugin, EnumSendMsgToPluginType.LocationType, _Main));
                // The fourth character of the location flag (index 3) decides: "0001" gets a
                // button, and replies shorter than four characters are skipped.
                if (str.Length < 4 || str.Substring(3, 1) != "1") continue;
                // Each button's click handler keeps its own plugin.
                MyPlugins p = plugin;
                ToolStripButton button = new ToolStripButton();
                button.DisplayStyle = ToolStripItemDisplayStyle.Image;
                // A reply that is not an Image leaves the button without a picture.
                button.Image = MyPluginsManage.Singleton.SendMessageForSingle(plugin, EnumSendMsgToPluginType.SmallImage, _Main) as Image;
                button.ToolTipText = plugin.PluginInfo.PluginsName;
                button.Click += (sender, e) => p.Hander.OpenWindow(LocationType.Main.ToString());
                this._Main.TopFuncToolStrip.Items.Add(button);
            }
        }

        [Description("释放资源")]
        public void Dispose()
        {
            this._Main.TopFuncToolStrip.Items.Clear();
        }
    }
}
