/*
 * Prepares the local SQLite storage. SetSqliteConn creates the database file when it is missing
 * and stores its path in a named config entry. InitCommTable and InitUserTable create their tables
 * if absent. InitCommTable must run after the tables exist, because it then fills in the common
 * parameters.
 */
using System.IO;
using ALVOFEN.Base.Comm;
using ALVOFEN.DBUtility;
using ALVOFEN.Utility;

namespace ALVOFEN.Base.SqliteDal
{
    public class DbConnect
    {
        public void SetSqliteConn(string filePath, string connectionName)
        {
            if (!File.Exists(filePath))
            {
                SqliteHelper.CreateFile(filePath);
            }
            // The stored value has the form " Data Source =path ", with the spaces kept as
            // written.
            XmlUtil.SetAttributeValue(GAppInfo.ParamConfigFilePath, string.Format("/ApplicationSettings/ConnectionStrings/add[@name='{0}']", connectionName), "connectionString", string.Format(" Data Source ={0} ", filePath));
        }
        public void InitCommTable()
        {
            SqliteProvider.Singleton.ParamInfoDal.CreateTable();
            SqliteProvider.Singleton.FileDataDal.CreateTable();
            SqliteProvider.Singleton.EnumsDataDal.CreateTable();

            // Runs only after the three CreateTable calls, so the parameter tables it needs are
            // already there.
            GParamHelper.InitCommParm();
        }
        public void InitUserTable()
        {
            SqliteProvider.Singleton.UserParamInfoDal.CreateTable();
            SqliteProvider.Singleton.PrinterInfoDal.CreateTable();
            SqliteProvider.Singleton.TransLogDal.CreateTable();
            SqliteProvider.Singleton.RecentMessageDal.CreateTable();
            SqliteProvider.Singleton.MessageInfoDal.CreateTable();
            SqliteProvider.Singleton.PrinterInfoSettingDal.CreateTable();
        }
    }
}
