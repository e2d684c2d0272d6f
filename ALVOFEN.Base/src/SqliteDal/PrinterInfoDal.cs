/*
 * Keeps one running print count per document number in the PrinterInfo table of the database that
 * ShopReadSqliteDb names. CreateTable has to run first, since every other statement assumes the
 * table exists. To count a print, a caller uses Update, and when that returns false because no row
 * matches the SheetNo, it inserts a first row with Create; GetModel reads the row back.
 * GetInsertSql and GetSqlParam work as a pair, linked by the @-names of the placeholders.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using ALVOFEN.Base.Entity;
using ALVOFEN.DBUtility;
using ALVOFEN.Utility;

namespace ALVOFEN.Base.SqliteDal
{
    /// <summary>
    /// PrinterInfo数据层
    /// </summary>
    public class PrinterInfoDal : RepositoryBase
    {
        #region 公共方法

        /// <summary>
        /// 创建表
        /// </summary>
        public void CreateTable()
        {
            string strsql = @"CREATE TABLE PrinterInfo(
                     FlowID INTEGER  NOT NULL PRIMARY KEY AUTOINCREMENT,
                     SheetNo           varchar(80)    NULL,
                     PrintNum          int            NULL,
                     ModifyDate       datetime       NULL )";

            // CREATE TABLE has no IF NOT EXISTS, so this check keeps a second run from failing and
            // leaves existing rows untouched.
            if (!SqliteHelper.TabExists(ShopReadSqliteDb, "PrinterInfo"))
            {
                SqliteHelper.ExecuteSql(ShopReadSqliteDb, strsql.ToString());
            }
        }

        /// <summary>
        /// 新增插入Sql
        /// </summary>
        /// <param name="ignore">是否允许重复</param>
        /// <returns>执行Sql</returns>
        public string GetInsertSql(bool ignore)
        {
            var builder = new StringBuilder();
            // OR IGNORE only skips rows that break a constraint, and the sole one is the
            // autoincrement key, which inserts never supply; SheetNo is not unique, so a second
            // insert for the same number adds another row.
            if (ignore)
            {
                builder.Append("INSERT OR IGNORE INTO ");
            }
            else
            {
                builder.Append("INSERT INTO ");
            }

            builder.Append("PrinterInfo(");
            builder.Append("SheetNo,PrintNum,ModifyDate");
            builder.Append(") values (");
            builder.Append("@SheetNo,@PrintNum,@ModifyDate");
            builder.Append(") ");
            return builder.ToString();
        }

        /// <summary>
        /// 获取插入/修改数据参数
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>参数</returns>
        public SQLiteParameter[] GetSqlParam(PrinterInfo entity)
        {
            // The names must match the placeholders in GetInsertSql, and the indices below follow
            // this array's order. SQLite does not enforce the 80-character size.
            var parameters = new[]{
					new SQLiteParameter("@SheetNo",DbType.String,80),
                    new SQLiteParameter("@PrintNum",DbType.Int32,4),
					new SQLiteParameter("@ModifyDate",DbType.DateTime)};
            parameters[0].Value = StringEx.TryStr(entity.SheetNo);
            parameters[1].Value = entity.PrintNum;
            parameters[2].Value = entity.ModifyDate;
            return parameters;
        }

        /// <summary>
        /// 获取条件参数
        /// </summary>
        /// <param name="FlowID">参数</param>
        /// <returns>参数</returns>
        public SQLiteParameter[] GetKeyParam(int FlowID)
        {
            var parameters = new[]{
					new SQLiteParameter("@FlowID",DbType.Int32,4)};
            parameters[0].Value = FlowID;
            return parameters;
        }

        /// <summary>
        /// 根据datarow创建实体
        /// </summary>
        /// <param name="row">datarow</param>
        /// <returns>实体</returns>
        public PrinterInfo GetEntity(DataRow row)
        {
            return new PrinterInfo
            {
                FlowID = StringEx.TryInt(row["FlowID"]),
                SheetNo = StringEx.TryStr(row["SheetNo"]),
                PrintNum = StringEx.TryInt(row["PrintNum"]),
                ModifyDate = StringEx.TryDateTime(row["ModifyDate"]),
            };
        }

        /// <summary>
        /// 通过SheetNo获取实体
        /// </summary>
        /// <param name="SheetNo"></param>
        /// <returns></returns>
        public PrinterInfo GetModel(string SheetNo)
        {
            string SQLString = " select * from  PrinterInfo where SheetNo = @SheetNo ";
            DataSet ds = SqliteHelper.Query(ShopReadSqliteDb, SQLString, new SQLiteParameter("@SheetNo", SheetNo));
            var list = ds.Tables[0].DataTableToIList<PrinterInfo>();
            // SheetNo is not unique, so with duplicates only the first row in the table's
            // unspecified order is returned, and no match gives null.
            if (list.Count > 0)
            {
                return list[0];
            }
            return null;
        }

        /// <summary>
        /// 打印累加
        /// </summary>
        /// <returns></returns>
        public bool Update(string SheetNo)
        {
            // Adds one in place. With no row for SheetNo the affected count is 0 and false comes
            // back. A NULL PrintNum stays NULL, since NULL + 1 is NULL.
            var SQLString = " Update PrinterInfo set PrintNum = PrintNum + 1 where SheetNo = @SheetNo ";
            return SqliteHelper.ExecuteSql(ShopReadSqliteDb, SQLString, new SQLiteParameter("@SheetNo", SheetNo)) > 0;
        }

        /// <summary>
        /// 新增插入
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>成功/失败</returns>
        public bool Create(PrinterInfo entity)
        {
            // ignore is always true here, so a dropped row gives false instead of an exception.
            return SqliteHelper.ExecuteSql(ShopReadSqliteDb, GetInsertSql(true), GetSqlParam(entity)) > 0;
        }

        #endregion
    }
}
