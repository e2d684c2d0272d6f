/*
 * Image size choices, with NONE as the zero default.
 */
namespace ALVOFEN.Base.Comm
{
    /// <summary>
    /// 图片大小
    /// </summary>
    public enum EnumImageSize
    {
        NONE, W80H80, W130H130, W210H210, W310H310, W500H500, Middle, Normal
    }
}
