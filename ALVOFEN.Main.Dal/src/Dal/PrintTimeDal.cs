/*
 * Keeps a per-date print counter in the SQLite table PrintTime, reached through the ReadSqliteDb
 * connection from RepositoryBase. CreateTable has to run before the other methods, since every
 * query expects the table to exist. A date's row is added by Create and read back by GetModel.
 * Update then adds one to PrintNum inside SQL rather than writing a value taken from an entity.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Data.SQLite;
using ALVOFEN.DBUtility;
using System.Data.SqlClient;
using ALVOFEN.Utility;
namespace ALVOFEN.Main.Dal
{
    //数据访问
    public class PrintTimeDal : RepositoryBase
    {
        #region 基本方法

        /// <summary>
        /// 创建表
        /// </summary>
        public void CreateTable()
        {
            // FlowID, filled in by SQLite, is the only key, so nothing in the schema stops two
            // rows from sharing a PrintDate.
            string strsql = @"CREATE TABLE PrintTime(
                     FlowID INTEGER  NOT NULL PRIMARY KEY AUTOINCREMENT,
                     PrintDate         varchar(10)    NULL,
                     PrintNum          int            NULL )";

            // Checking first lets the method be called again harmlessly: a later call finds the
            // table and does nothing, where a bare CREATE TABLE would fail.
            if (!SqliteHelper.TabExists(ReadSqliteDb, "PrintTime"))
            {
                SqliteHelper.ExecuteSql(ReadSqliteDb, strsql);
            }
        }
        #region 脚本
        public string GetInsertSql(bool ignore)
        {
            StringBuilder strSql = new StringBuilder();
            // With ignore true the statement becomes INSERT OR IGNORE, so SQLite skips a row that
            // breaks a constraint instead of raising an error; Create passes true.
            if (ignore)
            {
                strSql.Append("INSERT OR IGNORE INTO ");
            }
            else
            {
                strSql.Append("INSERT INTO ");
            }
            strSql.Append("PrintTime(");
            strSql.Append("PrintDate,PrintNum");
            strSql.Append(") values (");
            strSql.Append("@PrintDate,@PrintNum");
            strSql.Append(") ");
            return strSql.ToString();
        }
        /// <summary>
        /// SQL语句参数
        /// </summary>
        public SQLiteParameter[] GetSqlParam(Entity.PrintTime entity)
        {
            SQLiteParameter[] paramters ={
                    new SQLiteParameter("@PrintDate", DbType.String,10),
                    new SQLiteParameter("@PrintNum", DbType.Int32,4)
            };
            // PrintDate is converted with TryStr before binding.
            paramters[0].Value = entity.PrintDate.TryStr();
            // Values line up by index with the names above; FlowID is not bound because SQLite
            // assigns it on insert.
            paramters[1].Value = entity.PrintNum;
            return paramters;
        }
        /// <summary>
        /// 主键查询参数
        /// </summary>
        public SQLiteParameter[] GetKeyParam(int FlowID)
        {
            SQLiteParameter[] paramters ={
                new SQLiteParameter("@FlowID", DbType.Int32,4)};
            paramters[0].Value = FlowID;
            return paramters;
        }
        #endregion

        /// <summary>
        /// 获取实体
        /// </summary>
        public Entity.PrintTime GetEntity(DataRow row)
        {
            Entity.PrintTime entity = new Entity.PrintTime();
            entity.FlowID = row["FlowID"].TryInt();
            entity.PrintNum = row["PrintNum"].TryInt();
            entity.PrintDate = row["PrintDate"].TryStr();
            return entity;
        }
        /// <summary>
        /// 获取实体
        /// </summary>
        /// <param name="PrintDate"></param>
        public Entity.PrintTime GetModel(string PrintDate)
        {
            string strSql = " select * from  PrintTime where PrintDate = @PrintDate ";
            DataSet ds = SqliteHelper.Query(ReadSqliteDb, strSql, new SQLiteParameter("@PrintDate", PrintDate));
            // The row is mapped by DataTableToIList, not by GetEntity; when several rows share the
            // date only the first is returned, and null means none.
            List<Entity.PrintTime> list = DataSetT.DataTableToIList<Entity.PrintTime>(ds.Tables[0]);
            if (list.Count > 0)
            {
                return list[0];
            }
            return null;
        }

        /// <summary>
        /// 修改记录
        /// </summary>
        /// <param name="PrintDate"></param>
        public bool Update(string PrintDate)
        {
            // The increment runs inside SQLite, so no prior read is needed; it returns false when
            // no row has that date, so the row has to be created first.
            string strSql = " Update PrintTime set PrintNum = PrintNum + 1 where PrintDate = @PrintDate ";
            return SqliteHelper.ExecuteSql(ReadSqliteDb, strSql, new SQLiteParameter("@PrintDate", PrintDate)) > 0;
        }
        public bool Create(Entity.PrintTime entity)
        {
            // True when the insert reports at least one changed row; an insert skipped by OR
            // IGNORE reports zero and gives false.
            return SqliteHelper.ExecuteSql(ReadSqliteDb, GetInsertSql(true), GetSqlParam(entity)) > 0;
        }
        #endregion
    }
}
