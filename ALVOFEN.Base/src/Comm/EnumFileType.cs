/*
 * File type filter; 所有 is -1, so 图片 is 0 and 音频 is 1.
 */
namespace ALVOFEN.Base.Comm
{
    public enum EnumFileType
    {
        所有=-1,
        图片,
        音频
    }
}
