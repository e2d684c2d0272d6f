/*
 * Carries version details returned by the server: a download address, version and software ids,
 * and a system name.
 */
namespace ALVOFEN.Base.Entity
{
    /// <summary>
    /// 服务器返回的版本信息
    /// </summary>
    public class ProgramMenu
    {
        public string DownUrl { get; set; }
        public string VersionID { get; set; }
        public string SoftID { get; set; }
        public string SystemName { get; set; }
    }
}
