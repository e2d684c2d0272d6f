/*
 * Gives the data-access classes their SQLite and SQL Server connection strings. Each one is read
 * from a named entry in the parameter config file. It also provides a helper that runs a statement
 * and ignores any error it raises.
 */
using System.Data.SQLite;
using ALVOFEN.Base.Comm;
using ALVOFEN.Utility;

namespace ALVOFEN.Base.SqliteDal
{
    public class RepositoryBase
    {
        /// <summary>
        /// Each access reads the config file again, so a change saved by SetSqliteConn takes effect
        /// on the next call.
        /// </summary>
        protected string ReadSqliteDb
        {
            get { return GetConnectionString(string.Format("/ApplicationSettings/ConnectionStrings/add[@name='{0}']", "ReadSqliteDb")); }
        }
        protected string ShopReadSqliteDb
        {
            get { return GetConnectionString(string.Format("/ApplicationSettings/ConnectionStrings/add[@name='{0}']", "ShopReadSqliteDb")); }
        }
        protected string JxcReadSqlDb
        {
            get { return GetConnectionString(string.Format("/ApplicationSettings/ConnectionStrings/add[@name='{0}']", "JxcReadSqlDb")); }
        }

        private string GetConnectionString(string xpath, string attributes = "connectionString")
        {
            return XmlUtil.GetAttributeValue(GAppInfo.ParamConfigFilePath, xpath, attributes);
        }

        /// <summary>
        /// Swallows every exception. It suits statements that fail harmlessly on repeat runs, such
        /// as the ALTER TABLE in MessageInfoDal.
        /// </summary>
        protected void ExecuteSqlNotException(string connectionString, string strSql)
        {
            try { ALVOFEN.DBUtility.SqliteHelper.ExecuteSql(connectionString, strSql); }
            catch { }
        }
    }
}
