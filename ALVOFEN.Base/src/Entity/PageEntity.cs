/*
 * Carries paging input and results for a list query: page size and index, page and row totals,
 * ordering text and a delay.
 */
namespace ALVOFEN.Base.Entity
{
    /// <summary>
    /// 分页查询条件
    /// </summary>
    public class PageEntity
    {
        public int PageSize { get; set; }
        public int PageIndex { get; set; }
        public int PageCount { get; set; }
        public int TotalCount { get; set; }
        public string OrderStr { get; set; }
        public int DelayTime { get; set; }
    }
}
