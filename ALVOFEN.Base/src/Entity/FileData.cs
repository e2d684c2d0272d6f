/*
 * A cached file record: its row id, numeric type, name, raw content bytes and last modification
 * time.
 */
using System;

namespace ALVOFEN.Base.Entity
{
    /// <summary>
    /// 文件缓存(FileData)
    /// </summary>
    public class FileData
    {
        public long FlowID { get; set; }
        public int FileType { get; set; }
        public string FileName { get; set; }
        public byte[] Data { get; set; }
        public DateTime ModifyDate { get; set; }
    }
}
