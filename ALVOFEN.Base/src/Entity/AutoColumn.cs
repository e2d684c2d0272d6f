namespace ALVOFEN.Base.Entity
{
    /// <summary>
    /// 报表自动列(RptSysInfo only names it through a using alias)
    /// </summary>
    public class AutoColumn
    {
    }
}
