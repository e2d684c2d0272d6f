/*
 * Stores files as BLOB rows in a FileData table of the SQLite database named by ReadSqliteDb.
 * CreateTable has to run before the other members, since inserts and reads assume the table
 * exists. Create combines GetInsertSql and GetSqlParam into one parameterised INSERT OR IGNORE.
 * GetModel reads a row back by file name and copies its BLOB into a byte array.
 */
using System;

using System.Text;
using ALVOFEN.DBUtility;
using System.Data.SQLite;
using ALVOFEN.Utility;
using System.Data;

namespace ALVOFEN.Main.Dal
{
    /// <summary>
    /// 文件数据
    /// </summary>
     public class FileDataDal : RepositoryBase
    {
        /// <summary>
        /// 创建表
        /// </summary>
        public void CreateTable()
        {
            // FlowID is filled by SQLite through AUTOINCREMENT, so the insert statement leaves it
            // out.
            string strsql = @"CREATE TABLE FileData(
                     FlowID INTEGER  NOT NULL PRIMARY KEY AUTOINCREMENT,
                     FileType          int            NULL,
                     FileName          varchar(500)   NULL,
                     Data              BLOB           NULL,
                     ModifyDate        datetime       NULL )";

            // The table is created only when absent, so changing this DDL has no effect on a
            // database that already holds FileData.
            if (!SqliteHelper.TabExists(ReadSqliteDb, "FileData"))
            {
                SqliteHelper.ExecuteSql(ReadSqliteDb, strsql);
            }
        }



        /// <summary>
        /// 获取插入SQL语句
        /// </summary>
        /// <returns></returns>
        public string GetInsertSql(bool ignore)
        {
            StringBuilder strSql = new StringBuilder();
            // With ignore, SQLite skips a row that breaks a constraint instead of failing, and the
            // statement then affects zero rows.
            if (ignore)
                strSql.Append("INSERT OR IGNORE INTO ");
            else
                strSql.Append("INSERT INTO ");

            strSql.Append("FileData(");
            strSql.Append("FileType,FileName,Data,ModifyDate");
            strSql.Append(") values (");
            strSql.Append("@FileType,@FileName,@Data,@ModifyDate");
            strSql.Append(") ");
            return strSql.ToString();
        }

        /// <summary>
        /// 获取列参数
        /// </summary>
        /// <returns></returns>
        public SQLiteParameter[] GetSqlParam(ALVOFEN.Main.Entity.FileData entity)
        {
            // Names match the placeholders in GetInsertSql; the order here matters only for the
            // index-based assignments that follow.
            SQLiteParameter[] parameters ={
					        new SQLiteParameter("@FileType",System.Data.DbType.Int32,4),
			            new SQLiteParameter("@FileName",System.Data.DbType.String,500),
			            new SQLiteParameter("@Data",System.Data.DbType.Binary),
			            new SQLiteParameter("@ModifyDate",System.Data.DbType.DateTime)             
              };
            parameters[0].Value = entity.FileType;
            parameters[1].Value = entity.FileName.TryStr();
            parameters[2].Value = entity.Data;
            parameters[3].Value = entity.ModifyDate;
            return parameters;
        }

        /// <summary>
        /// 获取列参数
        /// </summary>
        /// <returns></returns>
        public SQLiteParameter[] GetKeyParam(int FlowID)
        {
            SQLiteParameter[] parameters ={
					        new SQLiteParameter("@FlowID",System.Data.DbType.Int32,4)             
              };
            parameters[0].Value = FlowID;
            return parameters;
        }



              /// <summary>
        /// 根据文件名称获取数据。
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public ALVOFEN.Main.Entity.FileData GetModel(string FileName)
        {
            string sql = " select FlowID,FileType,FileName,Data,ModifyDate " +
                " from  FileData where FileName = @FileName ";

            ALVOFEN.Main.Entity.FileData entity = null;
            using (SQLiteDataReader sdr = SqliteHelper.ExecuteReader(ReadSqliteDb, sql,
                new SQLiteParameter("@FileName", FileName)))
            {
                // Each matching row overwrites entity, so if several rows share a FileName the
                // last one read is returned; with no match the result stays null.
                while (sdr.Read())
                {
                    entity = new ALVOFEN.Main.Entity.FileData();
                    entity.FlowID = StringEx.TryInt64(sdr["FlowID"]);
                    entity.FileType = StringEx.TryInt(sdr["FileType"]);
                    entity.FileName = StringEx.TryStr(sdr["FileName"]);
                    entity.ModifyDate = StringEx.TryDateTime(sdr["ModifyDate"]);
                    

                    // Passing a null buffer makes GetBytes return the field length, column 3 being
                    // Data; for a 2048-byte file size is 2048, and the second call copies all 2048
                    // bytes from offset 0.
                    int size = (int)sdr.GetBytes(3, 0, null, 0, 0);
                    Byte[] bytes = new Byte[size];
                    sdr.GetBytes(3, 0, bytes, 0, size);
                    entity.Data = bytes;
                }
            }

          
            return entity;
        }


        /// <summary>
        /// 创建实体
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool Create(ALVOFEN.Main.Entity.FileData entity)
        {
            // Returns false when nothing was inserted, which includes a row skipped by INSERT OR
            // IGNORE.
            return SqliteHelper.ExecuteSql(ReadSqliteDb, GetInsertSql(true), GetSqlParam(entity))>0;
        }
    }
}
