/*
 * Resolves named URLs from the config file at AppInfo.ParamConfigFilePath: both public methods
 * pass the enum value's name from ToString to Get, which reloads and queries the file on every
 * call.
 */
using System.Xml;

namespace ALVOFEN.Main.Common
{
    /// <summary>
    /// 地址提供(ParamConfig.xml的WebUrl节点)
    /// </summary>
    public static class WebProvider
    {
        public static string GetUrl(WebType type)
        {
            return Get(type.ToString());
        }

        public static string GetWeb(WEB web)
        {
            return Get(web.ToString());
        }

        /// <summary>
        /// 取/ApplicationSettings/WebUrl/add[@name]的value,没有时为空串
        /// </summary>
        private static string Get(string name)
        {
            try
            {
                // A null XmlResolver stops the load from fetching external resources such as DTDs.
                XmlDocument doc = new XmlDocument() { XmlResolver = null };
                doc.Load(AppInfo.ParamConfigFilePath);
                XmlAttribute attr = doc.SelectSingleNode(string.Format("/ApplicationSettings/WebUrl/add[@name='{0}']/@value", name)) as XmlAttribute;
                return attr == null ? string.Empty : attr.Value;
            }
            catch
            {
                // Any failure, including a null path, a missing file or bad XML, yields the same
                // empty string as an absent entry.
                return string.Empty;
            }
        }
    }
}
