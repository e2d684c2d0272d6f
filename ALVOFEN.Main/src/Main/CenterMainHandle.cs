/*
 * Builds the function tab of the main window from the loaded plugins. Each plugin is asked for a
 * location string and a large image, and the first and second characters of that string decide
 * whether it shows in the main list, the "more" list, or both. Init empties the tab and rebuilds
 * three docked controls in a fixed order: the "more" list that fills the remaining space, a reused
 * title panel, and a size-capped main list. Clicking an entry in either list asks that entry's
 * plugin to open its window with the Main location name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ALVOFEN.Utility;
using ALVOFEN.Base.Comm;

using ALVOFEN.Main.Common;
using ALVOFEN.Main.Entity;
using ALVOFEN.Main.Properties;

namespace ALVOFEN.Main.Main
{
    /// <summary>
    /// 描述：中部导航栏“功能”按钮逻辑及界面控制类
    /// </summary>
    public class CenterMainHandle
    {

        #region 全局变量
        /// <summary>
        /// Owning window; its TabPageFunc is the container that Init empties and refills.
        /// </summary>
        private FrmMainQQ _Main;

        /// <summary>
        /// Created on the first Init and reused afterwards, unlike the two lists, which are rebuilt
        /// on every call.
        /// </summary>
        private UCDisplay _TitlePanel;
        private UCMoreFuncList _Mainfunclist;//主功能
        private UCMoreFuncList _Morefunclist;//更多功能

        /// <summary>
        /// Each reset replaces this with a new list, so entries never pile up across repeated Init
        /// calls.
        /// </summary>
        private List<MianPluginsEntity> _listMain = new List<MianPluginsEntity>();
        private List<MianPluginsEntity> _listMore = new List<MianPluginsEntity>();
        #endregion

        #region 方法
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="main"></param>
        public CenterMainHandle(FrmMainQQ main)
        {
            _Main = main;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            // Emptying the tab first lets Init run again without leaving the previous controls
            // behind. The add order is more list, title, main list. WinForms docks from the last
            // added control backward, so the top-docked main list and title stack above, and the
            // fill-docked more list takes what is left.
            _Main.TabPageFunc.Controls.Clear();
            ResetMoreFunc();
            ResetTitleFunc();
            ResetMainFunc();
        }

        #region 主功能相函数

        /// <summary>
        /// 重置主功能集合
        /// </summary>
        private void ResetMainFunc()
        {
            _listMain = new List<MianPluginsEntity>();
            string str = "0000000000";
            foreach (MyPlugins item in MyPluginsManage.Singleton.ListPlugins)
            {
                if (item.Hander != null)
                {
                    try
                    {
                        // Each plugin is queried twice per list, once for its location string and
                        // once for its image. Each call has its own try block, so a failing image
                        // call does not undo the location decision.
                        str = StringEx.TryStr(item.Hander.ReceiveMainMsg(EnumSendMsgToPluginType.LocationType.ToString(), _Main));
                    }
                    catch (Exception ex)
                    {
                        LogMange.WriteException(string.Format("插件{0}执行接口ReceiveMainMsg失败:{1}", item.PluginInfo.PluginsName, ex.Message));
                    }

                    Image image = null;
                    try
                    {
                        // The "as Image" cast yields null for a reply that is not an image, so an
                        // entry can be added with no picture.
                        image = item.Hander.ReceiveMainMsg(EnumSendMsgToPluginType.BigImage.ToString(), _Main) as Image;
                    }
                    catch (Exception ex)
                    {
                        LogMange.WriteException(string.Format("ResetMainFunc/插件{0}执行接口ReceiveMainMsg失败:{1}", item.PluginInfo.PluginsName, ex.Message));
                    }
                    // Example: a location string of "10" puts the plugin only in this list, and
                    // "11" puts it in the more list as well. The length check keeps an empty
                    // string from throwing in Substring.
                    if (str.Length >= 1 && str.Substring(0, 1) == "1")
                    {
                        _listMain.Add(ConventPlugin(item, image));
                    }
                }
            }

            _Mainfunclist = Createfunclist();
            _Mainfunclist.InitDate(_listMain);
            _Mainfunclist.Dock = DockStyle.Top;
            // Caps the main list at 530 by 310 pixels; the fill-docked more list gets whatever
            // height remains.
            _Mainfunclist.MaximumSize = new Size(530, 310);
            _Main.TabPageFunc.Controls.Add(_Mainfunclist);
        }

        /// <summary>
        /// 重置标题栏
        /// </summary>
        private void ResetTitleFunc()
        {
            if (_TitlePanel == null)
            {
                _TitlePanel = CreateTiltePanel();
            }
            _TitlePanel.Dock = DockStyle.Top;
            _Main.TabPageFunc.Controls.Add(_TitlePanel);
        }

        /// <summary>
        /// 重置更多功能集合
        /// </summary>
        private void ResetMoreFunc()
        {
            _listMore = new List<MianPluginsEntity>();
            string str = "0000000000";
            foreach (MyPlugins item in MyPluginsManage.Singleton.ListPlugins)
            {
                if (item.Hander != null)
                {
                    try
                    {
                        str = StringEx.TryStr(item.Hander.ReceiveMainMsg(EnumSendMsgToPluginType.LocationType.ToString(), _Main));
                    }
                    catch (Exception ex)
                    {
                        LogMange.WriteException(string.Format("ResetMoreFunc/插件{0}执行接口ReceiveMainMsg/失败:{1}", item.PluginInfo.PluginsName, ex.Message));
                    }

                    Image image = null;
                    try
                    {
                        image = item.Hander.ReceiveMainMsg(EnumSendMsgToPluginType.BigImage.ToString(), _Main) as Image;
                    }
                    catch (Exception ex)
                    {
                        LogMange.WriteException(string.Format("ResetMoreFunc/插件{0}执行接口ReceiveMainMsg/失败:{1}", item.PluginInfo.PluginsName, ex.Message));
                    }


                    // The second character selects the more list. A one-character reply such as
                    // "1" fails the length check and never lands here.
                    if (str.Length >= 2 && str.Substring(1, 1) == "1")
                    {
                        _listMore.Add(ConventPlugin(item, image));
                    }
                }
            }

            _Morefunclist = CreateMorefunclist();
            _Morefunclist.InitDate(_listMore);
            _Morefunclist.Dock = DockStyle.Fill;
            _Main.TabPageFunc.Controls.Add(_Morefunclist);
        }

        /// <summary>
        /// 转换为主功能实体类
        /// </summary>
        /// <param name="plugins"></param>
        /// <param name="defaultimg"></param>
        /// <returns></returns>
        private MianPluginsEntity ConventPlugin(MyPlugins plugins, Image defaultimg)
        {
            // Copies the plugin's info, handler and type into a new entity and attaches the image
            // the caller fetched, which may be null.
            return new MianPluginsEntity()
            {
                PluginInfo = plugins.PluginInfo,
                DisPlayImage = defaultimg,
                Hander = plugins.Hander,
                Type = plugins.Type
            };
        }

        /// <summary>
        /// 创建功能列表
        /// </summary>
        /// <returns></returns>
        private UCMoreFuncList Createfunclist()
        {
            UCMoreFuncList flowControl = new UCMoreFuncList();
            // This list and the one from CreateMorefunclist differ only in auto sizing, docking,
            // name and tab index; both route clicks the same way.
            flowControl.IsAutoSize = true;
            flowControl.Dock = System.Windows.Forms.DockStyle.Top;
            flowControl.Location = new System.Drawing.Point(0, 0);
            flowControl.Padding = new System.Windows.Forms.Padding(0);
            flowControl.Margin = new System.Windows.Forms.Padding(0);
            flowControl.Name = "FlowFuncList";
            flowControl.BackColor = Color.Transparent;
            flowControl.TabIndex = 1;
            // A click asks the clicked entry's plugin handler to open its window, passing the name
            // of LocationType.Main.
            flowControl.btnClickEvent += delegate(MianPluginsEntity info)
            {
                info.Hander.OpenWindow(LocationType.Main.ToString());
            };
            return flowControl;
        }

        /// <summary>
        /// 创建更多功能列表
        /// </summary>
        /// <returns></returns>
        private UCMoreFuncList CreateMorefunclist()
        {
            UCMoreFuncList flowControl = new UCMoreFuncList();
            flowControl.IsAutoSize = false;
            flowControl.Dock = System.Windows.Forms.DockStyle.Fill;
            flowControl.Location = new System.Drawing.Point(0, 0);
            flowControl.Padding = new System.Windows.Forms.Padding(0);
            flowControl.Margin = new System.Windows.Forms.Padding(0);
            flowControl.Name = "Movelist";
            flowControl.BackColor = Color.Transparent;
            flowControl.TabIndex = 2;
            flowControl.btnClickEvent += delegate(MianPluginsEntity info)
            {
                info.Hander.OpenWindow(LocationType.Main.ToString());
            };
            return flowControl;
        }

        /// <summary>
        /// 创建标题栏
        /// </summary>
        /// <returns></returns>
        private UCDisplay CreateTiltePanel()
        {
            // The title text comes from a resource string. In the docked layout built by Init,
            // this panel sits between the main list and the more list.
            return new UCDisplay()
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                LanguageID = null,
                Location = new System.Drawing.Point(10, 12),
                Name = "ucDisplay",
                Size = new System.Drawing.Size(289, 30),
                SkinID = null,
                TabIndex = 12,
                Title = Resources.Str_CenterFuncMainHandle_MoreFunc
            };
        }
        #endregion

        /// <summary>
        /// 读取XML文件节点数据
        /// </summary>
        /// <param name="path"></param>
        /// <param name="xpath"></param>
        /// <returns></returns>
        private string GetXmlValue(string path, string xpath)
        {
            // Any exception from reading the XML is swallowed and returned as an empty string, so
            // a caller cannot tell a failure from an empty node value.
            try
            {
                return XmlUtil.GetValue(path, xpath);
            }
            catch
            {
                return string.Empty;
            }
        }

        #endregion
    }

}
