/*
 * Counts how often each sheet number has been printed, in the SQLite table PrinterInfo reached
 * through ReadSqliteDb from RepositoryBase. CreateTable has to run before the other methods.
 * Create inserts a row with its starting PrintNum and ModifyDate, and GetModel finds it again by
 * SheetNo. Update raises PrintNum by one inside SQL.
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
    public class PrinterInfoDal : RepositoryBase
    {
        #region 基本方法

        /// <summary>
        /// 创建表
        /// </summary>
        public void CreateTable()
        {
            // SheetNo is not declared unique; FlowID, assigned by SQLite, is the only key.
            string strsql = @"CREATE TABLE PrinterInfo(
                     FlowID INTEGER  NOT NULL PRIMARY KEY AUTOINCREMENT,
                     SheetNo           varchar(80)    NULL,
                     PrintNum          int            NULL,
                     ModifyDate       datetime       NULL )";

            // The existence check lets the method be called again harmlessly, where a bare CREATE
            // TABLE on an existing table would fail.
            if (!SqliteHelper.TabExists(ReadSqliteDb, "PrinterInfo"))
            {
                SqliteHelper.ExecuteSql(ReadSqliteDb, strsql);
            }
        }
        #region 脚本
        public string GetInsertSql(bool ignore)
        {
            StringBuilder strSql = new StringBuilder();
            // Passing true yields INSERT OR IGNORE, which skips a row breaking a constraint
            // instead of raising an error; Create always passes true.
            if (ignore)
            {
                strSql.Append("INSERT OR IGNORE INTO ");
            }
            else
            {
                strSql.Append("INSERT INTO ");
            }
            strSql.Append("PrinterInfo(");
            strSql.Append("SheetNo,PrintNum,ModifyDate");
            strSql.Append(") values (");
            strSql.Append("@SheetNo,@PrintNum,@ModifyDate");
            strSql.Append(") ");
            return strSql.ToString();
        }
        /// <summary>
        /// SQL语句参数
        /// </summary>
        public SQLiteParameter[] GetSqlParam(Entity.PrinterInfo entity)
        {
            SQLiteParameter[] paramters ={
                    new SQLiteParameter("@SheetNo", DbType.String,80),
                    new SQLiteParameter("@PrintNum", DbType.Int32,4),
                    new SQLiteParameter("@ModifyDate", DbType.DateTime)
            };
            // SheetNo passes through TryStr before binding.
            paramters[0].Value = entity.SheetNo.TryStr();
            paramters[1].Value = entity.PrintNum;
            // ModifyDate is written only through this insert path; Update changes PrintNum alone
            // and leaves the stored date as it was.
            paramters[2].Value = entity.ModifyDate;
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
        public Entity.PrinterInfo GetEntity(DataRow row)
        {
            Entity.PrinterInfo entity = new Entity.PrinterInfo();
            entity.FlowID = row["FlowID"].TryInt();
            entity.SheetNo = row["SheetNo"].TryStr();
            entity.PrintNum = row["PrintNum"].TryInt();
            // Each column is read through TryInt, TryStr or TryDateTime, so the row must carry all
            // four names used here.
            entity.ModifyDate = row["ModifyDate"].TryDateTime();
            return entity;
        }
        /// <summary>
        /// 获取实体
        /// </summary>
        /// <param name="SheetNo"></param>
        public Entity.PrinterInfo GetModel(string SheetNo)
        {
            string strSql = " select * from  PrinterInfo where SheetNo = @SheetNo ";
            DataSet ds = SqliteHelper.Query(ReadSqliteDb, strSql, new SQLiteParameter("@SheetNo", SheetNo));
            // Mapping goes through DataTableToIList rather than GetEntity; with several rows for
            // one SheetNo only the first is returned, and null means no match.
            List<Entity.PrinterInfo> list = DataSetT.DataTableToIList<Entity.PrinterInfo>(ds.Tables[0]);
            if (list.Count > 0)
            {
                return list[0];
            }
            return null;
        }

        /// <summary>
        /// 修改记录
        /// </summary>
        /// <param name="SheetNo"></param>
        public bool Update(string SheetNo)
        {
            // Returns false when no row has this SheetNo, so Create must have run first; each
            // successful call adds exactly one, so two calls raise PrintNum by two.
            string strSql = " Update PrinterInfo set PrintNum = PrintNum + 1 where SheetNo = @SheetNo ";
            return SqliteHelper.ExecuteSql(ReadSqliteDb, strSql, new SQLiteParameter("@SheetNo", SheetNo)) > 0;
        }
        public bool Create(Entity.PrinterInfo entity)
        {
            // True only when the insert reports a changed row; an insert skipped by OR IGNORE
            // gives false.
            return SqliteHelper.ExecuteSql(ReadSqliteDb, GetInsertSql(true), GetSqlParam(entity)) > 0;
        }
        #endregion
    }
}
