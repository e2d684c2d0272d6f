/*
 * Holds the start and end of a date-range query; both stay DateTime.MinValue until set.
 */
using System;

namespace ALVOFEN.Base.Entity
{
    /// <summary>
    /// 日期范围查询条件
    /// </summary>
    public class QueryEntity
    {
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
