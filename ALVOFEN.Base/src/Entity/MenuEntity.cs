/*
 * Holds one function-menu item: ids linking it to its parent and plugin, a border flag and type,
 * an optional hosted control, and the images and bounds used to draw it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ALVOFEN.Base.Entity
{
    /// <summary>
    /// 功能菜单;Data存放下级菜单集合(List&lt;MenuEntity&gt;)
    /// </summary>
    public class MenuEntity
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string ParenID { get; set; }
        public string PluginID { get; set; }
        public bool BorderLine { get; set; }
        public int MenuType { get; set; }
        public Control Child { get; set; }
        public Image ICO { get; set; }
        public Image MouseMoveOnImage { get; set; }
        public object Data { get; set; }
        public Rectangle Bounds { get; set; }
    }
}
