/*
 * Reads a third-party inventory interface file, an XML document whose root element Product holds
 * numbered SqlStr nodes, and hands out its SQL. GetSqlText finds the file through the
 * application's parameter configuration and looks up one SQL by id. GetEntity returns the root's
 * descriptive attributes, and GetInitStrs yields the setup SQL in the order the Init attribute
 * lists it. Every call reloads the file through Load, so nothing is cached and edits take effect
 * on the next call.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using ALVOFEN.Utility;

namespace ALVOFEN.Base.Comm
{
    /// <summary>
    /// 第三方进销存接口文件:根节点Product(属性id、Name、Init),SQL在Product//SqlStr[@id]下;
    /// Init列出建库时依次执行的SqlStr编号(逗号分隔)
    /// </summary>
    public class GProductManage
    {
        public class ProductEntity
        {
            public string ID { get; set; }
            public string Name { get; set; }
            public string Init { get; set; }
        }

        /// <summary>
        /// 从ParamConfig.xml的JxcProductFile所指的接口文件取SQL;文件或SQL不存在时返回空串
        /// </summary>
        public static string GetSqlText(string sqltype)
        {
            string path = XmlUtil.GetAttributeValue(GAppInfo.ParamConfigFilePath, "/ApplicationSettings/ConnectionStrings/add[@name='JxcProductFile']", "connectionString");
            // File.Exists is checked first because Load throws FileNotFoundException; here a
            // missing file yields an empty string instead.
            XmlNode node = File.Exists(path) ? Load(path).SelectSingleNode(string.Format("Product//SqlStr[@id='{0}']", sqltype)) : null;
            return node == null ? string.Empty : node.InnerText;
        }

        /// <summary>
        /// 读取接口文件信息,根节点不是Product时返回null
        /// </summary>
        public static ProductEntity GetEntity(string path)
        {
            XmlElement root = Load(path).DocumentElement;
            if (root == null || root.Name != "Product") return null;
            return new ProductEntity { ID = root.GetAttribute("id"), Name = root.GetAttribute("Name"), Init = root.GetAttribute("Init") };
        }

        /// <summary>
        /// Runs lazily as an iterator, so the file is only loaded (and a missing file only throws)
        /// when enumeration starts. For example, Init="1, 3,,5" yields SqlStr 1, 3 and 5 in that
        /// order, and ids with no matching node are skipped.
        /// </summary>
        public static IEnumerable<string> GetInitStrs(string path)
        {
            XmlDocument doc = Load(path);
            foreach (string id in doc.DocumentElement.GetAttribute("Init").Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                XmlNode node = doc.SelectSingleNode(string.Format("Product//SqlStr[@id='{0}']", id.Trim()));
                if (node != null) yield return node.InnerText;
            }
        }

        private static XmlDocument Load(string path)
        {
            if (!File.Exists(path)) throw new FileNotFoundException(string.Format("接口文件[{0}]不存在!", path));
            // A null XmlResolver stops the loader from fetching external DTDs or entities that the
            // file references.
            XmlDocument doc = new XmlDocument { XmlResolver = null };
            doc.Load(path);
            return doc;
        }
    }
}
