/*
 * Writes and queries log entries with a success flag in the TransLog table of the ShopReadSqliteDb
 * database. CreateTable builds the table and then adds the GroupNo column, so it must run before
 * any insert, since the insert lists that column. Both Create overloads insert with INSERT OR
 * IGNORE from GetInsertSql and take their values from GetSqlParam; the second overload first
 * builds the entity from plain arguments. The GetList overloads select entries by OperDate range,
 * optionally limited to one group, newest first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using System.Data;
using ALVOFEN.Utility;
using ALVOFEN.Base.Entity;
using ALVOFEN.DBUtility;

namespace ALVOFEN.Base.SqliteDal
{
    /// <summary>
    /// 日志数据接口实现
    /// </summary>
    public class TransLogDal : RepositoryBase
    {
        #region ITransLogDal 成员

        /// <summary>
        /// 如果表不存在，建表
        /// </summary>
        public void CreateTable()
        {

            StringBuilder sqlCreate = new StringBuilder();
            //创建表
            sqlCreate.Append(
                @"CREATE TABLE TransLog(
                     FlowID INTEGER  NOT NULL PRIMARY KEY AUTOINCREMENT,
                     TypeName  varchar(100)   NULL,
                     IsSuccess  int           NULL,
                     Remark    varchar(500)   NULL,
                     OperDate  datetime       NULL)");
            // The CREATE runs only when the table is missing, and its column list has no GroupNo.
            if (!SqliteHelper.TabExists(ShopReadSqliteDb, "TransLog"))
            {
                SqliteHelper.ExecuteSql(ShopReadSqliteDb, sqlCreate.ToString());
            }
            // This ALTER runs on every call, whether the table was just created or already
            // existed, and it is what gives TransLog its GroupNo column. SQLite rejects adding a
            // column that already exists, which is why this goes through ExecuteSqlNotException
            // rather than ExecuteSql.
            string alterSql = @" ALTER TABLE TransLog ADD GroupNo varchar(100)  NULL ;";
            ExecuteSqlNotException(ShopReadSqliteDb, alterSql);
        }
        /// <summary>
        /// 获取日志插入SQL语句
        /// </summary>
        /// <param name="ignore">ignore:true为忽略已经插入的数据,false:重复插入</param>
        /// <returns></returns>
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
            // FlowID is left out so that AUTOINCREMENT assigns it. With ignore true, SQLite skips
            // a row that would break a constraint instead of failing.
            strSql.Append("TransLog(");
            strSql.Append("GroupNO,TypeName,Remark,OperDate,IsSuccess");
            strSql.Append(") values (");
            strSql.Append("@GroupNO,@TypeName,@Remark,@OperDate,@IsSuccess");
            strSql.Append(") ");
            return strSql.ToString();
        }
        /// <summary>
        /// 获取日志插入参数
        /// </summary>
        public SQLiteParameter[] GetSqlParam(TransLog entity)
        {
            // The array order differs from the column list in GetInsertSql: GroupNo comes last
            // here and first there. Unlike TypeName and Remark, GroupNo is assigned without
            // TryStr.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@TypeName", DbType.String,100),
					new SQLiteParameter("@Remark", DbType.String,500),
					new SQLiteParameter("@OperDate", DbType.DateTime),
                    new SQLiteParameter("@IsSuccess", DbType.Int32),
                    new SQLiteParameter("@GroupNo", DbType.String,100)
					};
            parameters[0].Value = entity.TypeName.TryStr();
            parameters[1].Value = entity.Remark.TryStr();
            parameters[2].Value = entity.OperDate;
            parameters[3].Value = entity.IsSuccess;
            parameters[4].Value = entity.GroupNo;
            return parameters;
        }
        /// <summary>
        /// 主键PAram
        /// </summary>
        public SQLiteParameter[] GetKeyParam(int FlowID)
        {
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@FlowID", DbType.Int32,4)			};
            parameters[0].Value = FlowID;
            return parameters;
        }
        /// <summary>
        /// 获取日志实体
        /// </summary>
        public TransLog GetEntity(DataRow row)
        {
            // GroupNo is read like the other columns, so the row must come from a table that
            // already has the column CreateTable adds; otherwise the indexer has no such column to
            // read.
            return new TransLog
            {
                FlowID = row["FlowID"].TryInt(),
                TypeName = row["TypeName"].TryStr(),
                Remark = row["Remark"].TryStr(),
                OperDate = row["OperDate"].TryDateTime(),
                IsSuccess = row["IsSuccess"].TryInt(),
                GroupNo = row["GroupNo"].TryStr(),
            };
        }

        /// <summary>
        /// 获取日志信息
        /// </summary>
        public List<TransLog> GetList(DateTime start, DateTime end)
        {
            try
            {
                StringBuilder selStr = new StringBuilder();
                selStr.Append(" select * from  TransLog ");
                // BETWEEN includes both ends, so entries stamped exactly at start or at end are
                // returned.
                selStr.Append(" where  OperDate between @StartDt and @EndDt  ");
                selStr.Append(" order by OperDate desc  ");
                SQLiteParameter[] paraArray = new SQLiteParameter[]{
                            new SQLiteParameter("@StartDt",start),
                	        new SQLiteParameter("@EndDt",end)
                            };
                DataSet ds = SqliteHelper.Query(ShopReadSqliteDb, selStr.ToString(), paraArray);
                List<TransLog> list = DataSetT.DataTableToIList<TransLog>(ds.Tables[0]);
                // An empty result yields a new empty list, so a successful query never returns
                // null.
                if (list.Count > 0) return list;
                return new List<TransLog>();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// 获取日志信息
        /// </summary>
        public List<TransLog> GetList(string groupno, DateTime start, DateTime end)
        {
            try
            {
                StringBuilder selStr = new StringBuilder();
                selStr.Append(" select * from  TransLog ");
                // Works like the date-only overload, with rows further limited to those whose
                // GroupNo equals groupno.
                selStr.Append(" where  OperDate between @StartDt and @EndDt and GroupNo =@GroupNo ");
                selStr.Append(" order by OperDate desc  ");
                SQLiteParameter[] paraArray = new SQLiteParameter[]{
                            new SQLiteParameter("@StartDt",start),
                	        new SQLiteParameter("@EndDt",end),
                            new SQLiteParameter("@GroupNo",groupno)
                            };
                DataSet ds = SqliteHelper.Query(ShopReadSqliteDb, selStr.ToString(), paraArray);
                List<TransLog> list = DataSetT.DataTableToIList<TransLog>(ds.Tables[0]);
                if (list.Count > 0) return list;
                return new List<TransLog>();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }


        public bool Create(TransLog entity)
        {
            // Uses INSERT OR IGNORE and returns false when no row was written.
            return SqliteHelper.ExecuteSql(ShopReadSqliteDb, GetInsertSql(true), GetSqlParam(entity)) > 0;
        }

        public bool Create(string groupNo, string typeName, bool isSuccess, string remark)
        {
            // isSuccess is stored as 1 or 0 in the int IsSuccess column. OperDate is not set here,
            // so the stored value is whatever a new TransLog holds by default.
            return SqliteHelper.ExecuteSql(ShopReadSqliteDb, GetInsertSql(true), GetSqlParam(new TransLog()
            {
                GroupNo = groupNo,
                TypeName = typeName,
                IsSuccess = isSuccess ? 1 : 0,
                Remark = remark,
            })) > 0;
        }

        #endregion
    }
}
