/*
 * Loads plugin assemblies named in a list of plugin records and routes messages and window
 * requests from the main program to them. InitList rebuilds the shared plugin list, loading each
 * DLL from the application directory and creating its PluginManage handler. The message and window
 * methods then look up entries in that list and call the handler's ReceiveMainMsg or OpenWindow. A
 * record whose load throws is logged and left out, while a record without a DLL name or a matching
 * type stays in the list with a null handler and is skipped by every call. Handler exceptions are
 * caught and logged, so one failing plugin does not stop the rest of a broadcast.
 */
using ALVOFEN.Base;
using ALVOFEN.Main.Common;
using ALVOFEN.Main.InitService;
using ALVOFEN.Main.User;
using ALVOFEN.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace ALVOFEN.Main
{
    /// <summary>
    /// 功能名称：插件管理类
    /// </summary>
    public class MyPluginsManage
    {
        /// <summary>
        /// Shared instance, created on the first read of Singleton and reused afterwards.
        /// </summary>
        protected static MyPluginsManage _Singleton;
        /// <summary>
        /// Holds one entry per plugin record that InitList processed without an exception; a null
        /// assigned through the setter is tolerated by every method below.
        /// </summary>
        private List<MyPlugins> _ListPlugins = new List<MyPlugins>();

        /// <summary>
        /// 当前类的实例
        /// </summary>
        public static MyPluginsManage Singleton
        {
            get
            {
                if (_Singleton == null)
                    _Singleton = new MyPluginsManage();
                return _Singleton;
            }
        }

        /// <summary>
        /// 列表
        /// </summary>
        public List<MyPlugins> ListPlugins
        {
            get { return _ListPlugins; }
            set { _ListPlugins = value; }
        }

        /// <summary>
        /// 初始化列表
        /// </summary>
        public Boolean InitList(List<Plugins> listPlguins)
        {
            // Assigns a new list instead of clearing the old one, so a caller still holding the
            // previous list keeps its entries, and a second call reloads every assembly.
            ListPlugins = new List<MyPlugins>();
            foreach (Plugins p in listPlguins)
            {
                try
                {
                    IPlugins hander = null;
                    // Only names containing ".dll" are loaded. For example, "Foo.dll" loads
                    // AppDir\Foo.dll and looks up the type "Foo.PluginManage"; any other name is
                    // added with a null handler.
                    if (p.DllName.IndexOf(".dll") >= 0)
                    {
                        var assembly = Assembly.LoadFrom(Path.Combine(AppInfo.AppDir, p.DllName));
                        var type = assembly.GetType(p.DllName.Replace(".dll", string.Empty) + ".PluginManage");
                        if (type != null)
                        {
                            // The "as" cast yields null when the created object does not implement
                            // IPlugins, so such a plugin is kept but receives no calls.
                            hander = assembly.CreateInstance(p.DllName.Replace(".dll", string.Empty) + ".PluginManage") as IPlugins;
                        }
                    }

                    ListPlugins.Add(new MyPlugins()
                    {
                        PluginInfo = p,
                        Hander = hander,
                        Type = MyPluginsType.Plugins
                    });
                }
                catch (Exception ex)
                {
                    // The failing record is dropped from the list, yet the method still reports
                    // true.
                    LogMange.WriteException("插件列表初始化失败:" + ex.Message);
                }
            }
            return true;
        }

        /// <summary>
        /// 向所有插件发送消息
        /// </summary>
        /// <param name="msgtype">消息类型</param>
        /// <param name="obj">消息内容</param>       
        public void SendMessage(EnumSendMsgToPluginType msgtype, object obj)
        {
            if (ListPlugins == null)
                return;
            foreach (MyPlugins p in ListPlugins)
            {
                try
                {
                    if (p.Hander != null)
                    {
                        // The enum is passed as its member name, so handlers match on that string.
                        p.Hander.ReceiveMainMsg(msgtype.ToString(), obj);
                    }
                }
                catch (Exception ex)
                {
                    LogMange.WriteException(string.Format("插件{0}执行接口失败:{1}", p.PluginInfo.PluginsName, ex.Message));
                }
            }            
        }

        /// <summary>
        /// 向某一插件发送消息
        /// </summary>
        public object SendMessageForSingle(MyPlugins plugin, EnumSendMsgToPluginType msgtype, object obj)
        {
            // Stays null when the handler is missing, throws, or itself returns null, so callers
            // cannot tell these cases apart.
            object objret = null;
            try
            {
                if (plugin.Hander != null)
                {
                    objret = plugin.Hander.ReceiveMainMsg(msgtype.ToString(), obj);
                }
            }
            catch (Exception ex)
            {
                LogMange.WriteException(string.Format("插件{0}执行接口失败:{1}", plugin.PluginInfo.PluginsName, ex.Message));
            }
            return objret;
        }

        /// <summary>
        /// 向某个插件发送消息
        /// </summary>
        /// <param name="pluginid">插件ID</param>
        /// <param name="msgtype">消息类型</param>
        /// <param name="obj">消息内容</param>       
        /// <returns>事件处理返回结果</returns>
        public object SendMessage(string pluginid, EnumSendMsgToPluginType msgtype, object obj)
        {
            object objret = null;
            if (ListPlugins == null)
                return objret;
            // Find returns the first entry with this ID, so later entries with a duplicate ID are
            // never addressed individually.
            MyPlugins plugin = ListPlugins.Find(m => m.PluginInfo.PluginsID == pluginid);
            if (plugin == null)
            {
                // An unknown ID turns the call into a broadcast to all plugins, and their replies
                // are discarded, so the result is null.
                SendMessage(msgtype, obj);
                return objret;
            }
            objret = SendMessageForSingle(plugin, msgtype, obj);
            return objret;
        }

        /// <summary>
        /// 向某个插件发送消息
        /// </summary>
        /// <param name="pluginid">插件ID</param>
        /// <param name="msgtype">消息类型</param>
        /// <param name="obj">消息内容</param>       
        /// <returns>事件处理返回结果</returns>
        public List<object> SendMessageEx(string pluginid, string msgtype, object obj)
        {
            // Unlike SendMessage, this takes the message type as a raw string and gathers replies.
            // An unknown ID broadcasts and keeps every non-null reply in list order.
            List<object> objlist = new List<object>();
            if (ListPlugins == null)
                return new List<object>();
            MyPlugins plugin = ListPlugins.Find(m => m.PluginInfo.PluginsID == pluginid);
            if (plugin == null)
            {
                foreach (MyPlugins p in ListPlugins)
                {
                    try
                    {
                        if (p.Hander != null)
                        {
                            var tmpobj = p.Hander.ReceiveMainMsg(msgtype, obj);
                            if (tmpobj != null)
                            {
                                objlist.Add(tmpobj);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogMange.WriteException(string.Format("插件{0}执行接口失败:{1}", p.PluginInfo.PluginsName, ex.Message));
                    }
                }
            }
            else
            {
                try
                {
                    if (plugin.Hander != null)
                    {
                        var tmpobj = plugin.Hander.ReceiveMainMsg(msgtype, obj);
                        if (tmpobj != null)
                        {
                            objlist.Add(tmpobj);
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogMange.WriteException(string.Format("插件{0}执行接口失败:{1}", plugin.PluginInfo.PluginsName, ex.Message));
                }
            }
            // Empty when no handler replied with a value, including when the list is null.
            return objlist;
        }

        /// <summary>
        /// 打开应用系统窗体
        /// </summary>
        /// <param name="dllname">DLL名称</param>
        /// <param name="typename">窗体类型全名</param>
        public void OpenWindow(string dllname, string typename)
        {
            if (ListPlugins == null)
                return;
            foreach (MyPlugins p in ListPlugins)
            {
                // The comparison lowercases both names, so "Foo.DLL" matches "foo.dll".
                if (p.PluginInfo.DllName.TryStr().ToLower() == dllname.TryStr().ToLower())
                {
                    try
                    {
                        if (p.Hander != null)
                        {
                            p.Hander.OpenWindow(typename);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogMange.WriteException(string.Format("插件{0}执行接口失败:{1}", p.PluginInfo.PluginsName, ex.Message));
                    }
                    // Stops at the first entry whose DLL name matches, even when its handler is
                    // null or has thrown.
                    break;
                }
            }
        }

    }

}
