/*
 * Report kinds, plus the callback that passes one with text.
 */
namespace ALVOFEN.Base.Trans
{
    public enum MessageState
    {
        General,
        Expection,
        Other
    }

    public delegate void ReportMsgDelegate(MessageState state, string strmsg);
}
