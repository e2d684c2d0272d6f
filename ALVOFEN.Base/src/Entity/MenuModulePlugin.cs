using System.Collections.Generic;
using System.Drawing;

namespace ALVOFEN.Base.Entity
{
    /// <summary>
    /// 菜单模块与插件的对应关系
    /// </summary>
    [System.Serializable]
    public class MenuModulePlugin
    {
        /// <summary>
        /// 插件路径
        /// </summary>
        public List<string> ListPlugin { get; set; }

        /// <summary>
        /// 模块名称
        /// </summary>
        public string ModuleName { get; set; }

        /// <summary>
        /// 模块ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 平常图片
        /// </summary>
        public Image NoramlImage { get; set; }

        /// <summary>
        /// 移动到上面图片
        /// </summary>
        public Image MouseMoveOnImage { get; set; }
    }
}
