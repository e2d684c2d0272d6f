using System;
using ALVOFEN.Base.Entity;
using ALVOFEN.Main.InitService;

namespace ALVOFEN.Main
{
    /// <summary>
    /// 程序菜单处理类
    /// </summary>
    public class MyPlugins
    {
        /// <summary>
        /// 插件信息
        /// </summary>
        public Plugins PluginInfo { get; set; }
        /// <summary>
        /// 插件处理
        /// </summary>
        public ALVOFEN.Base.IPlugins Hander { get; set; }
        /// <summary>
        /// 插件类型
        /// </summary>
        public MyPluginsType Type { get; set; }
        /// <summary>
        /// 程序菜单
        /// </summary>
        public ProgramMenu Program { get; set; }
   }
}
