using System.ComponentModel;
using System.Windows.Forms;

namespace ALVOFEN.WinControl
{
    /// <summary>
    /// 标签: a Label that joins its designer container.
    /// </summary>
    public class LabelEx : Label
    {
        public LabelEx(IContainer container)
        {
            container.Add(this);
        }
    }
}
