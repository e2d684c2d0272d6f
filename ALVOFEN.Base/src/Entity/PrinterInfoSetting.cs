using System;
using System.ComponentModel;

namespace ALVOFEN.Base.Entity
{
    /// <summary>
    /// 已保存的打印机信息设置
    /// </summary>
    [Description("已保存的打印机信息设置")]
    public class PrinterInfoSetting
    {
        /// <summary>
        /// 流水号
        /// </summary>
        [Description("流水号")]
        public long FlowID { get; set; }

        /// <summary>
        /// 是否启用 1 启用  0 不启用
        /// </summary>
        [Description("是否启用 1 启用  0 不启用")]
        public int IsUser { get; set; }

        /// <summary>
        /// 是否端口打印机 1 端口打印机  0 驱动打印机
        /// </summary>
        [Description("是否端口打印机 1 端口打印机  0 驱动打印机")]
        public int IsPortPrint { get; set; }

        /// <summary>
        /// 驱动打印名称
        /// </summary>
        [Description("驱动打印名称")]
        public string DrivePrintName { get; set; }

        /// <summary>
        /// 端口打印机名称
        /// </summary>
        [Description("端口打印机名称")]
        public string PortPrintName { get; set; }

        /// <summary>
        /// 端口打印机端口
        /// </summary>
        [Description("端口打印机端口")]
        public string PrintPort { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [Description("备注")]
        public string Remark { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        [Description("更新时间")]
        public DateTime ModifyDate { get; set; }
    }
}
