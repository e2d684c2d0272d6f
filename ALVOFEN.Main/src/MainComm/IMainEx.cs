/*
 * Interface through which callers reach the main form: getting the Form, showing, hiding and
 * closing it, running ThreadStart delegates through two invoke methods, and setting opacity,
 * topmost, mouse-down state and a context menu.
 */
using System.Threading;
using System.Windows.Forms;

namespace ALVOFEN.Main.MainComm
{
    /// <summary>
    /// 主窗体（360 与 QQ 两种模式）供托盘、菜单和消息处理调用的接口
    /// </summary>
    public interface IMainEx
    {
        Form GetForm();
        void ShowMain();
        void HideMain();
        void BeginInvokeMethod(ThreadStart invokeMethod);
        void InvokeMethod(ThreadStart invokeMethod);
        void CloseEx(bool showexittips);
        void SetSkinOpacity(double opacity);
        void SetTopMost(bool topmost);
        void SetMouseDown(bool isMouseDown);
        void AddMainMenu(ContextMenuStrip menu);
    }
}
