/*
 * Adds a 24x24 image-only button to the main form's bottom strip for each loaded plugin whose
 * location answer marks the bottom slot. Init runs ResetBottomFunc, which asks each plugin for its
 * location string and passes the accepted ones to CreateToolStripButton. That method asks the same
 * plugin for its small image and wires a click to open the plugin's window. Plugin call failures
 * are logged and do not stop the loop.
 */
using System.Windows.Forms;
using ALVOFEN.Base.Interface;
using ALVOFEN.Main.Common;
using ALVOFEN.Utility;
using System.Drawing;

namespace ALVOFEN.Main.Main
{
    /// <summary>
    /// 主窗体底部其他图标处理
    /// Builds the bottom toolbar's plugin buttons on the main form's BottomFunc strip.
    /// </summary>
    public class BottomOtherHandle
    {
        private FrmMainQQ _Main;
        /// <summary>
        /// Read through the main form on every access, so buttons go onto whatever strip BottomFunc
        /// returns at that moment.
        /// </summary>
        private ALVOFEN.WinControl.SkinToolStrip tsbottom
        {
            get
            {
                return _Main.BottomFunc;
            }
        }
        public BottomOtherHandle(FrmMainQQ main)
        {
            _Main = main;
        }

        public void Init()
        {
            ResetBottomFunc();
        }

        private void ResetBottomFunc()
        {

            string str = "0000000000";
            foreach (MyPlugins plugin in MyPluginsManage.Singleton.ListPlugins)
            {
                // Plugins without a handler cannot be queried or opened, so they get no button.
                if (plugin.Hander == null)
                {
                    continue;
                }
                try
                {
                    str = plugin.Hander.ReceiveMainMsg(EnumSendMsgToPluginType.LocationType.ToString(), _Main).TryStr();
                }
                catch (System.Exception ex)
                {
                    LogMange.WriteException(string.Format("ResetMoreFunc/插件{0}执行接口ReceiveMainMsg/失败:{1}", plugin.PluginInfo.PluginsName, ex.Message));
                }
                // Only the third character decides placement. For example, "0010000000" has "1" at
                // index 2 and gets a button. The default "0000000000", or any answer shorter than
                // three characters, is skipped.
                if ((str.Length < 3) || (str.Substring(2, 1) != "1"))
                {
                    continue;
                }

                this.tsbottom.Items.Add(CreateToolStripButton(plugin));


            }


        }

        private ToolStripButton CreateToolStripButton(MyPlugins plugin)
        {
            ToolStripButton button = new ToolStripButton();

            button.AutoSize = false;
            button.DisplayStyle = ToolStripItemDisplayStyle.Image;
            System.Drawing.Image image = null;
            try
            {
                // The as cast leaves image null when the plugin returns something other than an
                // Image. A thrown exception is logged with the same result, so the button can end
                // up with no picture.
                image = plugin.Hander.ReceiveMainMsg(EnumSendMsgToPluginType.SmallImage.ToString(), _Main) as Image;
            }
            catch (System.Exception ex)
            {
                LogMange.WriteException(string.Format("BottomOtherHandle/插件{0}执行接口ReceiveMainMsg/失败:{1}", plugin.PluginInfo.PluginsName, ex.Message));
            }

            button.Image = image;
            button.ImageScaling = ToolStripItemImageScaling.None;
            button.ImageTransparentColor = System.Drawing.Color.Magenta;
            button.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
            button.Name = "tsmitem" + plugin.PluginInfo.PluginsID;

            button.Size = new System.Drawing.Size(24, 24);
            button.Text = string.Empty;
            button.ToolTipText = plugin.PluginInfo.PluginsName;
            button.Click += delegate(object sender1, System.EventArgs e1)
            {
                plugin.Hander.OpenWindow(LocationType.Bottom.ToString());
            };
            // Tag carries the plugin object, so code walking the strip's items can tell which
            // plugin a button belongs to.
            button.Tag = plugin;
            return button;
        }
    }
}
