/*
 * Updates SQL Server connection settings and runs statements against a server described by
 * separate host, port, database and login values. Each method builds the same connection string:
 * it adds the port after a comma only when one is given, so host plus 1433 becomes "Data
 * Source=host,1433" and an empty port leaves just the host. Exec and TestConn pass that string
 * straight to DbHelper. SetJxcReadSqlDb and SetJxcProductFile instead load the parameter config
 * file, change the connectionString attribute of one named add entry, and save the file back.
 */
using System.Xml;
using ALVOFEN.Base.Comm;
using ALVOFEN.DBUtility;
using ALVOFEN.Utility;

namespace ALVOFEN.Base.SqlDal
{
    public class DbConnect
    {
        public int Exec(string serverIP, string serverPort, string dbName, string userId, string pwd, string strSql)
        {
            string connectionString = string.Format(@"Data Source={0}{1};Initial CataLog={2}; User Id = {3};Password = {4}", serverIP, string.IsNullOrEmpty(serverPort) ? serverPort : "," + serverPort, dbName, userId, pwd);
            return DbHelper.ExecuteSql(connectionString, strSql);
        }

        public bool TestConn(string serverIP, string serverPort, string dbName, string userId, string pwd)
        {
            string connectionString = string.Format(@"Data Source={0}{1};Initial CataLog={2}; User Id = {3};Password = {4}", serverIP, string.IsNullOrEmpty(serverPort) ? serverPort : "," + serverPort, dbName, userId, pwd);
            return DbHelper.TestConn(connectionString);
        }
        public void SetJxcReadSqlDb(string connetionname, string serverIP, string serverPort, string dbName, string userId, string pwd)
        {
            string connectionString = string.Format(@"Data Source={0}{1};Initial CataLog={2}; User Id = {3};Password = {4}", serverIP, string.IsNullOrEmpty(serverPort) ? serverPort : "," + serverPort, dbName, userId, pwd);

            // Declared outside the try so the finally block can close the writer even when Save
            // throws.
            XmlTextWriter writer = null;
            try
            {
                XmlDocument xml = new XmlDocument();
                xml.Load(GAppInfo.ParamConfigFilePath);
                // 选择单个节点
                XmlNode node = xml.SelectSingleNode(string.Format("/ApplicationSettings/ConnectionStrings/add[@name='{0}']", connetionname));
                node.Attributes["connectionString"].Value = connectionString;

                // Load has already read the whole file into memory, so reopening the same path for
                // writing overwrites it with the edited document.
                writer = new XmlTextWriter(GAppInfo.ParamConfigFilePath, System.Text.Encoding.UTF8);
                xml.Save(writer);
            }
            catch { throw; }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }
        /// <summary>
        /// Puts a file path, not a connection string, into the connectionString attribute of the
        /// fixed JxcProductFile entry, and saves the file the same way SetJxcReadSqlDb does.
        /// </summary>
        public void SetJxcProductFile(string filePath)
        {
            XmlTextWriter writer = null;
            try
            {
                XmlDocument xml = new XmlDocument();
                xml.Load(GAppInfo.ParamConfigFilePath);
                // 选择单个节点
                XmlNode node = xml.SelectSingleNode(string.Format("/ApplicationSettings/ConnectionStrings/add[@name='JxcProductFile']"));
                node.Attributes["connectionString"].Value = filePath ;

                writer = new XmlTextWriter(GAppInfo.ParamConfigFilePath, System.Text.Encoding.UTF8);
                xml.Save(writer);
            }
            catch { throw; }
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
