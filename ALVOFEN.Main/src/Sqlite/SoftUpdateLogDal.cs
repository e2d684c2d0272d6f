/*
 * Stores and reads software update log rows in the SoftUpdateLog table of ShopReadSqliteDb through
 * SqliteHelper. CreateTable has to run before the other methods, since each of them queries or
 * writes that table. Inserts pair the text from GetInsertSql with the values from GetSqlParam, so
 * the placeholder names in both must match. Reads are mapped either from a data reader by
 * GetModel(SQLiteDataReader) or from a DataSet by DataSetT. Lookups key on SoftID and VersionID,
 * and the newest entry is chosen by UpdateTime.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using System.Data;
using System.Data.Common;
using ALVOFEN.Main.Entity;
using ALVOFEN.Utility;
using ALVOFEN.DBUtility;

namespace ALVOFEN.Main.Sqlite
{
    public class SoftUpdateLogDal : RepositoryBase
    {
        /// <summary>
        /// 创建表
        /// </summary>
        public void CreateTable()
        {
            // FlowID is declared INTEGER PRIMARY KEY, which SQLite treats as the rowid alias, so
            // inserts that leave it out get the next number assigned automatically.
            string sql = @"CREATE TABLE SoftUpdateLog(
                    [FlowID]     INTEGER NOT NULL PRIMARY KEY,
                    [SoftID]     [varchar](50) NOT NULL,
	                [ID]         [int] NOT NULL,
                    [VersionID]  [varchar](20) NOT NULL,
                    [UpdateTime] [datetime] NOT NULL,
                    [AddFunDescription] [TEXT] NULL,
                    [ImproveFunDescription] [TEXT] NULL,
                    [BugRepairDescription] [TEXT] NULL
                    ) ";
            // The existence check lets CreateTable be called on every start without failing once
            // the table is there.
            if (!SqliteHelper.TabExists(ShopReadSqliteDb, "SoftUpdateLog"))
            {
                SqliteHelper.ExecuteSql(ShopReadSqliteDb, sql);
            }
        }

        public string GetInsertSql(bool ignore)
        {
            StringBuilder strSql = new StringBuilder();
            // With ignore set, SQLite skips a row that breaks a constraint instead of raising an
            // error; that includes a NULL in a NOT NULL column, since IGNORE applies to NOT NULL
            // as well.
            if (ignore)
            {
                strSql.Append("INSERT OR IGNORE INTO ");
            }
            else
            {
                strSql.Append("INSERT INTO ");
            }
            strSql.Append(" SoftUpdateLog(");
            // FlowID is left out of the column list so SQLite assigns it.
            strSql.Append(" SoftID,ID,VersionID,UpdateTime,AddFunDescription, ImproveFunDescription,BugRepairDescription ");
            strSql.Append(" ) values (");
            strSql.Append(" @SoftID,@ID,@VersionID,@UpdateTime,@AddFunDescription, @ImproveFunDescription,@BugRepairDescription ");
            strSql.Append(" ) ");
            return strSql.ToString();
        }

        public SQLiteParameter[] GetSqlParam(SoftUpdateLog entity)
        {
            // Values are set by array index below, so the order here must stay in step with the
            // index assignments.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@SoftID",DbType.String,50),
					new SQLiteParameter("@ID",DbType.Int32),
					new SQLiteParameter("@VersionID",DbType.String,20),
					new SQLiteParameter("@UpdateTime",DbType.DateTime),
					new SQLiteParameter("@AddFunDescription",DbType.String),
                    new SQLiteParameter("@ImproveFunDescription",DbType.String),
                    new SQLiteParameter("@BugRepairDescription",DbType.String)};
            parameters[0].Value = entity.SoftID;
            parameters[1].Value = entity.ID;
            parameters[2].Value = entity.VersionID.TryStr();
            // The entity property UpdateDate feeds the UpdateTime column.
            parameters[3].Value = entity.UpdateDate;
            parameters[4].Value = entity.AddFunDescription.TryStr();
            parameters[5].Value = entity.ImproveFunDescription.TryStr();
            parameters[6].Value = entity.BugRepairDescription.TryStr();              
            return parameters;
        }

        public List<SoftUpdateLog> GetList(string softid)
        {
            var list = new List<SoftUpdateLog>();
            var sb = new StringBuilder();
            sb.Append(" select * from SoftUpdateLog where SoftID = @SoftID ");
            var pars = new[] { new SQLiteParameter("@SoftID", softid) };
            // The reader is disposed only after GetModelList has read every row, so the returned
            // list does not depend on it.
            using (var dr = SqliteHelper.ExecuteReader(ShopReadSqliteDb, sb.ToString(), pars))
            {
                return GetModelList(dr);
            }
        }
        public DateTime? GetMaxDate()
        {
            var sb = new StringBuilder();
            sb.Append(" select max(UpdateTime) from SoftUpdateLog ");
            var obj = SqliteHelper.GetSingle(ShopReadSqliteDb, sb.ToString());
            // MAX over an empty table yields one NULL cell, which comes back as DBNull and is
            // returned as null.
            if (obj == null||obj==DBNull.Value) return null;
            else return obj.TryDateTime();
        }
        public bool Create(SoftUpdateLog entity)
        {
            // Because this uses INSERT OR IGNORE, a skipped row changes zero rows and the method
            // returns false rather than throwing.
            return SqliteHelper.ExecuteSql(ShopReadSqliteDb, GetInsertSql(true), GetSqlParam(entity)) > 0;
        }
        public SoftUpdateLog GetModel(string softid,string versionid)
        {
            var sb = new StringBuilder();
            // The schema puts no unique constraint on SoftID and VersionID, so several rows can
            // match; only the first row returned is used.
            sb.Append(" select * from SoftUpdateLog where SoftID = @SoftID and VersionID =@VersionID ");
            var pars = new[]{
                new SQLiteParameter("@SoftID",softid),
                new SQLiteParameter("@VersionID",versionid)
            };
            var ds = SqliteHelper.Query(ShopReadSqliteDb, sb.ToString(), pars);
            var list = DataSetT.DataTableToIList<SoftUpdateLog>(ds.Tables[0]);
            if (list.Count > 0)
            {
                return list[0];
            }
            else return null;
        }
        public SoftUpdateLog GetMaxDateModel()
        {
            var sb = new StringBuilder();
            // Sorting by UpdateTime descending with LIMIT 1 picks the most recent entry; an empty
            // table gives an empty result and the method returns null.
            sb.Append(" select * from SoftUpdateLog order by UpdateTime desc limit 1 ");
            var obj = SqliteHelper.GetSingle(ShopReadSqliteDb, sb.ToString());
            var ds = SqliteHelper.Query(ShopReadSqliteDb, sb.ToString());
            var list = DataSetT.DataTableToIList<SoftUpdateLog>(ds.Tables[0]);
            if (list.Count > 0)
            {
                return list[0];
            }
            else return null;
        }
        public bool UpdateModel(InitService.SoftUpdate model)
        {
            var sb = new StringBuilder();
            // The placeholder @UpdateDate writes the UpdateTime column. Every row matching both
            // SoftID and VersionID is updated, and the method returns true when at least one row
            // changed.
            sb.Append(" update SoftUpdateLog set AddFunDescription = @AddFunDescription,ImproveFunDescription = @ImproveFunDescription,BugRepairDescription =@BugRepairDescription,UpdateTime=@UpdateDate where SoftID = @SoftID and VersionID = @VersionID ");
            var pars =
            new[]{
                new SQLiteParameter("@AddFunDescription",model.AddFunDescription),
                new SQLiteParameter("@ImproveFunDescription",model.ImproveFunDescription),
                new SQLiteParameter("@BugRepairDescription",model.BugRepairDescription),
                new SQLiteParameter("@UpdateDate",model.UpdateDate),
                new SQLiteParameter("@SoftID",model.SoftID),
                new SQLiteParameter("@VersionID",model.VersionID)
            };
            return SqliteHelper.ExecuteSql(ShopReadSqliteDb, sb.ToString(), pars) > 0;
        }
        /// <summary>
        /// 得到软件更新日志实体信息列表
        /// </summary>
        /// <param name="dr">数据仓库</param>
        /// <returns></returns>
        public List<SoftUpdateLog> GetModelList(SQLiteDataReader dr)
        {
            List<SoftUpdateLog> list = new List<SoftUpdateLog>();
            // Each Read call advances the reader, so rows already read by the caller are not
            // included.
            while (dr.Read())
            {
                list.Add(GetModel(dr));
            }
            return list;
        }
        /// <summary>
        /// 得到软件更新日志实体信息
        /// </summary>
        /// <param name="dr">数据仓库</param>
        /// <returns>软件更新日志实体信息</returns>
        public SoftUpdateLog GetModel(SQLiteDataReader dr)
        {
            // Fields are matched by column name rather than by position, so the select column
            // order does not matter. Columns without a case, such as FlowID, are skipped.
            int fieldCount = dr.FieldCount;   //See how many fields in this row 
            var entity = new SoftUpdateLog();
            for (int i = 0; i < fieldCount; i++)     //deal with each field. 
            {
                string name = dr.GetName(i);
                switch (name)
                {
                    case "ID":
                        // The direct casts here and for SoftID, VersionID and UpdateTime require
                        // the cell to already hold that exact type. The NOT NULL constraints keep
                        // these cells from being DBNull.
                        entity.ID = (int)dr[i];
                        break;
                    case "SoftID":
                        entity.SoftID = (string)dr[i];
                        break;
                    case "VersionID":
                        entity.VersionID = (string)dr[i];
                        break;
                    case "UpdateTime":
                        entity.UpdateDate = (DateTime)dr[i];
                        break;
                    case "AddFunDescription":
                        // A NULL cell comes back as DBNull and is read as null.
                        entity.AddFunDescription = dr[i] as string;
                        break;
                    case "ImproveFunDescription":
                        entity.ImproveFunDescription = dr[i] as string;
                        break;
                    case "BugRepairDescription":
                        entity.BugRepairDescription = dr[i] as string;
                        break;
                }
            }
            return entity;
        }
    }
}
