/*
 * One transfer log record: group number and type name, success stored as an int, a remark and the
 * operation time.
 */
using System;

namespace ALVOFEN.Base.Entity
{
    /// <summary>
    /// 传输日志(TransLog)
    /// </summary>
    public class TransLog
    {
        public int FlowID { get; set; }
        public string GroupNo { get; set; }
        public string TypeName { get; set; }
        public int IsSuccess { get; set; }
        public string Remark { get; set; }
        public DateTime OperDate { get; set; }
    }
}
