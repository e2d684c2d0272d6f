/*
 * Print job states; 所有 at -1 lies outside 0 to 3.
 */
namespace ALVOFEN.Base.Comm
{
    public enum EnumPrintStatus
    {
        所有=-1,
        等待打印 = 0,
        正在打印 = 1,
        已打印 = 2,
        打印失败 = 3
            
    }
}
