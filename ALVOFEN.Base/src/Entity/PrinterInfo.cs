/*
 * Records how many times a sheet, identified by its number, has been printed, with a row id and
 * modification time.
 */
using System;

namespace ALVOFEN.Base.Entity
{
    /// <summary>
    /// 单据打印次数(PrinterInfo)
    /// </summary>
    public class PrinterInfo
    {
        public int FlowID { get; set; }
        public string SheetNo { get; set; }
        public int PrintNum { get; set; }
        public DateTime ModifyDate { get; set; }
    }
}
