/*
 * Writes connection settings into ParamConfig.xml in the application directory, where
 * RepositoryBase and ProductProvider read them back by entry name. Each of the three setters loads
 * the whole file and replaces the connectionString attribute of one add element under
 * /ApplicationSettings/ConnectionStrings. It then saves the document over the same path. TestConn
 * only builds a SQL Server style connection string and hands it to DbHelper, without touching the
 * file.
 */
using System.Text;
using ALVOFEN.DBUtility;
using System.IO;
using System.Xml;
using ALVOFEN.Main.Common;

namespace ALVOFEN.Main.Dal
{
    /// <summary>
    /// 连接数据库
    /// </summary>
    public class DbConnect
    {
        /// <summary>
        /// 设置sqlite本地数据库
        /// </summary>
        /// <param name="fullName">文件名(含路径)</param>
        /// <param name="conName">连接字符串名称</param>
        public void SetSqliteConn(string fullName, string conName)
        {
            // SqliteHelper.CreateFile is called only when nothing exists at fullName, so an
            // existing database file is left as it is.
            if (!File.Exists(fullName))
            {
                SqliteHelper.CreateFile(fullName);
            }

            XmlTextWriter writer = null;

            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, external DTDs or entities referenced by the file are not
                // fetched during Load.
                doc.XmlResolver = null;
                doc.Load(Path.Combine(AppInfo.AppDir, "ParamConfig.xml"));

                // The add element named conName must already exist and carry a connectionString
                // attribute; the setters only replace values and never add entries.
                XmlNode node = doc.SelectSingleNode
                  (string.Format("/ApplicationSettings/ConnectionStrings/add[@name='{0}']", conName));

                // For fullName app.db the stored value is " Data Source =app.db", leading space
                // included.
                node.Attributes["connectionString"].Value = (string.Format(" Data Source ={0}", fullName));

                // The writer is opened only after Load has finished, because XmlTextWriter on a
                // path creates the file anew and would empty it before it was read.
                writer = new XmlTextWriter(Path.Combine(AppInfo.AppDir, "ParamConfig.xml"), Encoding.UTF8);
                doc.Save(writer);
            }
            finally
            {
                // Closing in finally releases the file even when Save throws; writer is still null
                // if anything before it failed.
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }
        /// <summary>
        /// 测试连接
        /// </summary>
        public bool TestConn(string serverIP, string serverPort, string dbName, string userId, string pwd)
        {
            string sqlstr = "Data Source={0}{1};Initial CataLog={2}; User Id = {3};Password = {4}";
            // The port is appended after a comma only when given: server srv and port 1433 give
            // "Data Source=srv,1433;...", while an empty port gives "Data Source=srv;...".
            var connectString = string.Format(sqlstr, serverIP, string.IsNullOrEmpty(serverPort) ? serverPort : ("," + serverPort), dbName, userId, pwd);
            return DbHelper.TestConn(connectString);


        }
        /// <summary>
        /// 设置读取销售数据库
        /// </summary>
        /// <param name="serverIP"></param>
        /// <param name="serverPort"></param>
        /// <param name="dbName"></param>
        /// <param name="userId"></param>
        /// <param name="pwd"></param>
        public void SetJxcReadSqlDb(string serverIP, string serverPort, string dbName, string userId, string pwd)
        {
            string sqlstr = "Data Source={0}{1};Initial CataLog={2}; User Id = {3};Password = {4}";
            // This builds the same string as TestConn, so a combination that passed the test is
            // stored unchanged under JxcReadSqlDb, which RepositoryBase.JxcReadSqlDb returns.
            var connectString = string.Format(sqlstr, serverIP, string.IsNullOrEmpty(serverPort) ? serverPort : ("," + serverPort), dbName, userId, pwd);
             XmlTextWriter writer = null;

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(Path.Combine(AppInfo.AppDir, "ParamConfig.xml"));

                XmlNode node = doc.SelectSingleNode
                  (string.Format("/ApplicationSettings/ConnectionStrings/add[@name='JxcReadSqlDb']"));

                node.Attributes["connectionString"].Value = connectString;

                writer = new XmlTextWriter(Path.Combine(AppInfo.AppDir, "ParamConfig.xml"), Encoding.UTF8);
                doc.Save(writer);
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }
        /// <summary>
        /// 设置销售接口文件
        /// </summary>
        /// <param name="filePath"></param>
        public void SetJxcProductFile(string filePath)
        {
            XmlTextWriter writer = null;

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(Path.Combine(AppInfo.AppDir, "ParamConfig.xml"));

                XmlNode node = doc.SelectSingleNode
                  (string.Format("/ApplicationSettings/ConnectionStrings/add[@name='JxcProductFile']"));

                // The path is stored as given; ProductProvider.GetSqlText(SqlStr) later reads it
                // back and opens that file for its SqlStr entries.
                node.Attributes["connectionString"].Value = filePath;

                writer = new XmlTextWriter(Path.Combine(AppInfo.AppDir, "ParamConfig.xml"), Encoding.UTF8);
                doc.Save(writer);
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }
    }
}
