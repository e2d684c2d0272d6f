using System;
using ALVOFEN.Base.Comm;

namespace ALVOFEN.Base.Entity
{
    /// <summary>
    /// 枚举组数据
    /// </summary>
    public class EnumsData
    {
        /// <summary>
        /// 流水号
        /// </summary>
        public long FlowID { get; set; }

        /// <summary>
        /// 枚举组
        /// </summary>
        public string GroupNo { get; set; }

        /// <summary>
        /// 枚举编号
        /// </summary>
        public string TypeID { get; set; }

        /// <summary>
        /// 枚举名称
        /// </summary>
        public string TypeName { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime OperDate { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 构造函数 
        /// </summary>
        public EnumsData()
        {
            // Every string starts empty rather than null, so callers can compare or display fields
            // without null checks; OperDate defaults to the moment of construction.
            GroupNo = string.Empty;
            TypeID = string.Empty;
            TypeName = string.Empty;
            Remark = string.Empty;
            OperDate = DateTime.Now;
        }
    }
}
