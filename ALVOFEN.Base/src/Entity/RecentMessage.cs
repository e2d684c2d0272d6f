/*
 * Holds one recent-message entry: unread count, type, title, text payloads, creation time and its
 * display format, status, plugin id and an image as bytes, plus view-only drawing fields.
 */
using System;
using System.Drawing;

namespace ALVOFEN.Base.Entity
{
    /// <summary>
    /// 最近消息(RecentMessage);DisplayImage、Bounds、Btnbounds、IsNeedSaveSqlite只在界面与内存中使用
    /// </summary>
    public class RecentMessage
    {
        public int FlowID { get; set; }
        public int NotReadCount { get; set; }
        public int MsgType { get; set; }
        public string Title { get; set; }
        public string Jason { get; set; }
        public string Remark { get; set; }
        public DateTime CreateDate { get; set; }
        public string DateFormat { get; set; }
        public string MsgData { get; set; }
        public int Status { get; set; }
        public string PluginID { get; set; }
        /// <summary>
        /// The picture kept as raw bytes, the storable form; DisplayImage holds the drawable Image
        /// built for memory use.
        /// </summary>
        public byte[] ImageData { get; set; }
        public bool IsNeedSaveSqlite { get; set; }
        public Image DisplayImage { get; set; }
        public Rectangle Bounds { get; set; }
        public Rectangle Btnbounds { get; set; }
    }
}
