/*
 * Store categories keyed by fixed codes; 4, 5, 8 and 9 have no member.
 */
namespace ALVOFEN.Main.Common
{
    /// <summary>
    /// 门店类型
    /// </summary>
    public enum EnumStoreType
    {
        百货 = 1,
        餐饮 = 2,
        生活服务 = 3,
        服装 = 6,
        家具 = 7,
        文化艺术 = 10
    }
}
