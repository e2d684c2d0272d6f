/*
 * One parameter record holding its number, name, current and default values, class and notes, each
 * kept as text.
 */
namespace ALVOFEN.Base.Entity
{
    /// <summary>
    /// 参数表(ParamInfo)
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
}
