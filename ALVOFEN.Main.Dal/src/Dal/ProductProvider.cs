/*
 * Looks up SQL text in an XML interface file whose path is stored as the JxcProductFile entry of
 * ParamConfig.xml. GetSqlText(SqlStr) first reads that path, and GetXmlValue then opens the
 * interface file and returns the text of the SqlStr element whose id equals the requested name.
 * GetEntity reads the id, Name and Init attributes of the file's Product root. Failures are
 * rethrown to the caller, and each reader is closed in finally.
 */
using System;
using System.IO;
using System.Xml;
using ALVOFEN.Utility;
using ALVOFEN.Main.Common;

namespace ALVOFEN.Main.Dal
{
    /// <summary>
    /// 销售系统接口文件
    /// </summary>
    public class ProductProvider
    {
        /// <summary>
        /// 获取读取SQL语句
        /// </summary>
        /// <param name="strType"></param>
        /// <returns></returns>
        public static string GetSqlText(SqlStr strType)
        {
            string filePath = string.Empty;
            XmlReader reader = null;

            try
            {
                reader = new XmlTextReader(Path.Combine(AppInfo.AppDir, "ParamConfig.xml")) { XmlResolver = null };
                XmlDocument doc = new XmlDocument();
                doc.Load(reader);

                XmlNode node = doc.SelectSingleNode
                  (string.Format("/ApplicationSettings/ConnectionStrings/add[@name='JxcProductFile']"));

                // The JxcProductFile entry must exist with a connectionString attribute;
                // DbConnect.SetJxcProductFile writes it.
                filePath = node.Attributes["connectionString"].Value;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

            // The name returned by ToString, not the enum's numeric value, is matched against the
            // id attribute.
            return GetXmlValue(filePath, strType.ToString());

        }

        /// <summary>
        /// 获取读取SQL语句
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="strType"></param>
        /// <returns></returns>
        public static string GetSqlText(string filePath, string strType)
        {
            return GetXmlValue(filePath, strType);
        }

        /// <summary>
        /// 获取系统参数
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        protected static ProductEntity GetEntity(string filePath)
        {
            XmlReader reader = null;

            ProductEntity entity = null;

            try
            {
                // Checking first gives an error message that names the missing path.
                if (!File.Exists(filePath))
                {
                    throw (new Exception(string.Format("接口文件[{0}]不存在!", filePath)));
                }

                reader = new XmlTextReader(filePath) { XmlResolver = null };
                XmlDocument doc = new XmlDocument();
                doc.Load(reader);

                // Evaluated from the document node, "Product" matches only a root element with
                // that name, so any other root gives null and the exception below.
                XmlNode node = doc.SelectSingleNode
                   (string.Format("Product"));

                if (node == null)
                {
                    throw (new Exception(string.Format("接口文件,节点[Product]数据异常！")));
                }

                entity = new ProductEntity();
                // The id, Name and Init attributes are all required, and attribute names are
                // case-sensitive: "id" is lower case while the others are capitalised.
                entity.ID = StringEx.TryStr(node.Attributes["id"].Value);
                entity.Name = StringEx.TryStr(node.Attributes["Name"].Value);
                entity.Init = StringEx.TryStr(node.Attributes["Init"].Value);
                entity.Path = filePath;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

            return entity;
        }

        /// <summary>
        /// 获取SQL语句
        /// </summary>
        /// <param name="productPath"></param>
        /// <param name="strNode"></param>
        /// <returns></returns>
        protected static string GetXmlValue(string productPath, string strNode)
        {
            XmlReader reader = null;

            try
            {
                reader = new XmlTextReader(productPath) { XmlResolver = null };
                XmlDocument doc = new XmlDocument();
                doc.Load(reader);

                // The "//" step finds a SqlStr at any depth below the Product root, and
                // SelectSingleNode returns the first one in document order if several share the
                // id.
                XmlNode node = doc.SelectSingleNode
                   (string.Format("Product//SqlStr[@id='{0}']", strNode));

                if (node == null)
                {
                    throw (new Exception(string.Format("[{0}]->[{1}],数据异常！", productPath, strNode)));
                }

                // InnerText joins the text of all descendant nodes, so SQL written in a CDATA
                // section or spread over several text nodes comes back as one string.
                return node.InnerText;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

            
        }

        /// <summary>
        /// 接口文件信息
        /// </summary>
        public class ProductEntity
        {
            public string ID { get; set; }

            public string Name { get; set; }

            public string Init { get; set; }

            public string Path { get; set; }
        }
    }
}
