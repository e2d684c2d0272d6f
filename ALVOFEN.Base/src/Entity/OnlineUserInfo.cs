/*
 * Describes one chat contact or contact group: ids, names, description, presence status, picture,
 * last login time, default-open flag and its context menu.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALVOFEN.Base.Entity
{
    /// <summary>
    /// 聊天用户(分组时IsGroup为真,ParentID为空)
    /// </summary>
    public class OnlineUserInfo
    {
        /// <summary>
        /// QMe is the first member, so a new instance's Status defaults to QMe (value 0), not
        /// Online or OffLine.
        /// </summary>
        public enum OnlineStatus { QMe, Online, Away, Busy, DontDisturb, OffLine }

        public string Gunid { get; set; }
        public string ParentID { get; set; }
        public string PluginID { get; set; }
        public string NicName { get; set; }
        public string DisplayName { get; set; }
        public string Describle { get; set; }
        public OnlineStatus Status { get; set; }
        public Image DisplayImage { get; set; }
        public DateTime LastLoginDate { get; set; }
        public bool IsGroup { get; set; }
        public bool IsDefaultOpen { get; set; }
        public ContextMenuStrip ListMenu { get; set; }
    }
}
