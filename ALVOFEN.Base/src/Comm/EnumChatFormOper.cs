/*
 * Names chat window operations; 窗体设置 is the zero value.
 */
namespace ALVOFEN.Base.Comm
{
    public enum EnumChatFormOper
    {
         窗体设置,窗体缩小,窗体放大, 窗体关闭, 聊天按钮关闭, 双击窗体, 保持窗体最前, 系统信息
    }
}
