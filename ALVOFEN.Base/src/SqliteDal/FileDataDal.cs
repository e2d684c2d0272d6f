/*
 * Stores and reads binary files in the FileData table of the ReadSqliteDb database. The table is
 * created once if it is absent. Rows are written through an INSERT that leaves FlowID out, so
 * SQLite assigns it. Rows are read back by file name, and the Data blob is copied into a byte
 * array.
 */
using System.Data;
using System.Data.SQLite;
using System.Text;
using ALVOFEN.Base.Entity;
using ALVOFEN.DBUtility;
using ALVOFEN.Utility;

namespace ALVOFEN.Base.SqliteDal
{
    public class FileDataDal : RepositoryBase
    {
        public void CreateTable()
        {
            string sql = @"CREATE TABLE FileData(
                     FlowID INTEGER  NOT NULL PRIMARY KEY AUTOINCREMENT,
                     FileType          int            NULL,
                     FileName          varchar(500)   NULL,
                     Data              BLOB           NULL,
                     ModifyDate        datetime       NULL )";
            // The check makes CreateTable safe to call on every start; an existing table is left
            // as it is.
            if (!SqliteHelper.TabExists(ReadSqliteDb, "FileData"))
            {
                SqliteHelper.ExecuteSql(ReadSqliteDb, sql.ToString());
            }
        }
        /// <summary>
        /// When ignore is true, the INSERT OR IGNORE form skips a row that breaks a constraint
        /// instead of failing.
        /// </summary>
        public string GetInsertSql(bool ignore)
        {
            StringBuilder strSql = new StringBuilder();
            if (ignore)
            {
                strSql.Append("INSERT OR IGNORE INTO ");
            }
            else
            {
                strSql.Append("INSERT INTO ");
            }
            strSql.Append("FileData(");
            strSql.Append("FileType,FileName,Data,ModifyDate");
            strSql.Append(") values (");
            strSql.Append("@FileType,@FileName,@Data,@ModifyDate");
            strSql.Append(") ");
            return strSql.ToString();
        }
        public SQLiteParameter[] GetSqlParam(FileData entity)
        {
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@FileType", DbType.Int32,4),
					new SQLiteParameter("@FileName", DbType.String,500),
					new SQLiteParameter("@Data", DbType.Binary),
					new SQLiteParameter("@ModifyDate", DbType.DateTime)};

            parameters[0].Value = entity.FileType;
            // FileName goes through TryStr, while Data and ModifyDate are passed as they are.
            parameters[1].Value = entity.FileName.TryStr();
            parameters[2].Value = entity.Data;
            parameters[3].Value = entity.ModifyDate;
            return parameters;
        }
        public SQLiteParameter[] GetKeyParam(int FlowID)
        {
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@FlowID", DbType.Int32,4)};
            parameters[0].Value = FlowID;
            return parameters;
        }

        /// <summary>
        /// Returns null when no row matches. When several rows share the name, each pass of the
        /// loop replaces data, so the last row read is returned.
        /// </summary>
        public FileData GetModel(string FileName)
        {
            string sql = @" select FlowID,FileType,FileName,Data,ModifyDate  from  FileData where FileName = @FileName ";
            FileData data = null;
            using (SQLiteDataReader dr = SqliteHelper.ExecuteReader(ReadSqliteDb, sql, new SQLiteParameter("@FileName", FileName)))
            {
                while (dr.Read())
                {
                    data = new FileData();
                    data.FlowID = dr["FlowID"].TryInt64();
                    data.FileName = dr["FileName"].TryStr();
                    data.FileType = dr["FileType"].TryInt();
                    data.ModifyDate = dr["ModifyDate"].TryDateTime();
                    // Column 3 is Data, following the order of the select list; a NULL blob leaves
                    // data.Data unset.
                    if (!dr.IsDBNull(3))
                    {
                        // A GetBytes call with a null buffer returns the blob length, which sizes
                        // the array that the second call fills.
                        int len = (int)dr.GetBytes(3, 0, null, 0, 0);
                        byte[] rowphoto = new byte[len];
                        dr.GetBytes(3, 0, rowphoto, 0, len); //数据存储格式 field, startIdx, outBuff, bufferIndex, length);
                        data.Data = rowphoto;
                    }
                }
            }
            return data;
        }
        public bool Create(FileData entity)
        {
            // Uses the OR IGNORE insert, so a skipped row gives a count of 0 and the method
            // returns false.
            return SqliteHelper.ExecuteSql(ReadSqliteDb, GetInsertSql(true), GetSqlParam(entity)) > 0;
        }
    }
}
