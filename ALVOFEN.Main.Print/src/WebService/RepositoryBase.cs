/*
 * Gives subclasses the distribution service address: the WindowsJXC base URL plus the asmx page.
 */
using ALVOFEN.Main.Common;

namespace ALVOFEN.Main.Print.WebService
{
    /// <summary>
    /// 接口基类
    /// </summary>
    public class RepositoryBase
    {
        protected string DistributeUrl
        {
            get { return WebProvider.GetUrl(WebType.WindowsJXC) + "DistributeService.asmx"; }
        }
    }
}
