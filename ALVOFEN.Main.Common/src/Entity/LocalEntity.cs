/*
 * Row shapes for the local tables named in the class comments, holding data only. ParamInfo keeps
 * lowercase property names, so any mapping by name must match that spelling; the other classes use
 * PascalCase with a FlowID key, long in FileData and int elsewhere.
 */
using System;

namespace ALVOFEN.Main.Entity
{
    /// <summary>
    /// 参数(表ParamInfo)
    /// </summary>
    public class ParamInfo
    {
        public string paramno { get; set; }
        public string paramname { get; set; }
        public string currentvalue { get; set; }
        public string defaultvalue { get; set; }
        public string paramclass { get; set; }
        public string notes { get; set; }
    }

    /// <summary>
    /// 文件数据(表FileData)
    /// </summary>
    public class FileData
    {
        public long FlowID { get; set; }
        public int FileType { get; set; }
        public string FileName { get; set; }
        /// <summary>
        /// Holds the whole file content in memory; it defaults to null until assigned.
        /// </summary>
        public byte[] Data { get; set; }
        public DateTime ModifyDate { get; set; }
    }

    /// <summary>
    /// 单据打印次数(表PrinterInfo)
    /// </summary>
    public class PrinterInfo
    {
        public int FlowID { get; set; }
        public string SheetNo { get; set; }
        public int PrintNum { get; set; }
        public DateTime ModifyDate { get; set; }
    }

    /// <summary>
    /// 每日打印次数(表PrintTime)
    /// </summary>
    public class PrintTime
    {
        public int FlowID { get; set; }
        public string PrintDate { get; set; }
        public int PrintNum { get; set; }
    }

    /// <summary>
    /// 表格列配置(表ColumnInfo)
    /// </summary>
    public class ColumnInfo
    {
        public int FlowID { get; set; }
        public string FrmID { get; set; }
        public string UserID { get; set; }
        public string ColumnType { get; set; }
        public string ColumnName { get; set; }
        public string ColumnText { get; set; }
        public int ColumnWidth { get; set; }
        /// <summary>
        /// A string, not a bool, so visibility is whatever text is stored.
        /// </summary>
        public string ColumnVisible { get; set; }
    }
}
