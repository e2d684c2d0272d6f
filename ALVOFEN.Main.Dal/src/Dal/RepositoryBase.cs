/*
 * Serves as the base for the SQLite data access classes, giving them connection strings read from
 * ParamConfig.xml in the application directory and a way to run SQL while ignoring failures. Each
 * connection property opens and parses the file on every read. It returns the connectionString of
 * the add element with its own name, so a value written by DbConnect takes effect on the next
 * access without a restart.
 */
using ALVOFEN.Main.Common;
using System.Xml;
using System.IO;
using ALVOFEN.DBUtility;
using ALVOFEN.Utility;

namespace ALVOFEN.Main.Dal
{
    /// <summary>
    /// 数据库操作基类
    /// </summary>
    public class RepositoryBase
    {
        protected string ReadSqliteDb
        {
            get
            {
                XmlReader reader = null;

                try
                {
                     reader = new XmlTextReader(Path.Combine(AppInfo.AppDir, "ParamConfig.xml")) { XmlResolver = null };
                    XmlDocument doc = new XmlDocument();
                    doc.Load(reader);

                    // The ReadSqliteDb entry and its connectionString attribute must exist;
                    // FileDataDal and MessageInfoDal pass the returned text straight to
                    // SqliteHelper.
                    XmlNode node = doc.SelectSingleNode
                      (string.Format("/ApplicationSettings/ConnectionStrings/add[@name='ReadSqliteDb']"));

                    return node.Attributes["connectionString"].Value;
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
        }

        /// <summary>
        /// This is read the same way as ReadSqliteDb; DbConnect.SetSqliteConn writes it when given
        /// the name ShopReadSqliteDb.
        /// </summary>
        protected string ShopReadSqliteDb
        {
            get
            {
                XmlReader reader = null;

                try
                {
                    reader = new XmlTextReader(Path.Combine(AppInfo.AppDir, "ParamConfig.xml")) { XmlResolver = null };
                    XmlDocument doc = new XmlDocument();
                    doc.Load(reader);

                    XmlNode node = doc.SelectSingleNode
                      (string.Format("/ApplicationSettings/ConnectionStrings/add[@name='ShopReadSqliteDb']"));

                    return node.Attributes["connectionString"].Value;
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
        }

        /// <summary>
        /// Holds the SQL Server connection string that DbConnect.SetJxcReadSqlDb stores, in the
        /// same Data Source/Initial CataLog form that TestConn checks.
        /// </summary>
        protected string JxcReadSqlDb
        {
            get
            {
                XmlReader reader = null;

                try
                {
                    reader = new XmlTextReader(Path.Combine(AppInfo.AppDir, "ParamConfig.xml")) { XmlResolver = null };
                    XmlDocument doc = new XmlDocument();
                    doc.Load(reader);

                    XmlNode node = doc.SelectSingleNode
                      (string.Format("/ApplicationSettings/ConnectionStrings/add[@name='JxcReadSqlDb']"));

                    return node.Attributes["connectionString"].Value;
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
        }

        /// <summary>
        /// 执行SQL-不抛出异常
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="strSql"></param>
        protected void ExecuteSqlNotException(string connectionString, string strSql)
        {
            // Every exception from the statement is discarded and nothing is returned;
            // MessageInfoDal relies on this to repeat its ALTER TABLE on each CreateTable.
            try
            {
                SqliteHelper.ExecuteSql(connectionString, strSql);
            }
            catch
            {
            }
        }
    }
}
