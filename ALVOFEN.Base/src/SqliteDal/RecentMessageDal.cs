/*
 * Stores and reads the recent-message list in a SQLite table reached through the ShopReadSqliteDb
 * connection string. CreateTable has to run before the other methods, because they all expect the
 * RecentMessage table and its later-added MsgData, Status and PluginID columns. Rows are matched
 * for updates by the pair MsgType and Jason, not by FlowID. GetModel, Update and CreateList all
 * look rows up by that pair, and GetSqlParam builds the one parameter set that the insert, update
 * and mark-read statements take their named values from. Status 1 marks a row that GetUnReadList
 * returns and the Read methods reset to 0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SQLite;

using ALVOFEN.Utility;
using ALVOFEN.DBUtility;
using System.Linq;
using ALVOFEN.Base.Entity;

namespace ALVOFEN.Base.SqliteDal
{
    /// <summary>
    /// RecentMessage数据层
    /// </summary>
    public class RecentMessageDal : RepositoryBase
    {
        #region 公共方法

        /// <summary>
        /// 创建表
        /// </summary>
        public void CreateTable()
        {
            // FlowID is the only key, and nothing in the schema makes MsgType plus Jason unique,
            // so that pairing is kept only by the lookups in Update and CreateList.
            string strsql = @"CREATE TABLE RecentMessage(
                     FlowID INTEGER  NOT NULL PRIMARY KEY AUTOINCREMENT,
                     NotReadCount     int            NULL,
                     MsgType          int            NULL,
                     DateFormat       varchar(256)   NULL,
                     Title            varchar(256)   NULL,
                     Jason            varchar(500)   NULL,
                     Remark           varchar(500)   NULL,
                     ImageData        BLOB           NULL,
                     CreateDate       datetime       NULL )";

            // The CREATE statement has no IF NOT EXISTS, so this existence check keeps a second
            // call from failing.
            if (!SqliteHelper.TabExists(ShopReadSqliteDb, "RecentMessage"))
            {
                SqliteHelper.ExecuteSql(ShopReadSqliteDb, strsql.ToString());
            }

            // These ALTER statements run on every call, including right after a fresh create, so
            // they must come after the CREATE. SQLite rejects adding a column that already exists,
            // and that is why they go through ExecuteSqlNotException instead of
            // SqliteHelper.ExecuteSql.
            ExecuteSqlNotException(ShopReadSqliteDb, " ALTER TABLE RecentMessage ADD MsgData varchar(500)  NULL ;");
            ExecuteSqlNotException(ShopReadSqliteDb, " ALTER TABLE RecentMessage ADD Status int NULL ;");
            ExecuteSqlNotException(ShopReadSqliteDb, " ALTER TABLE RecentMessage ADD PluginID varchar(100) NULL ;");
        }

        /// <summary>
        /// 新增插入Sql
        /// </summary>
        /// <param name="ignore">是否允许重复</param>
        /// <returns>执行Sql</returns>
        public string GetInsertSql(bool ignore)
        {
            var builder = new StringBuilder();
            // With ignore set, SQLite skips a row that breaks a constraint instead of raising an
            // error. FlowID is left out of the column list so AUTOINCREMENT assigns it.
            if (ignore)
            {
                builder.Append("INSERT OR IGNORE INTO ");
            }
            else
            {
                builder.Append("INSERT INTO ");
            }

            builder.Append("RecentMessage(");
            builder.Append("Status,ImageData,DateFormat,NotReadCount,MsgType,Title,Jason,Remark,CreateDate,MsgData,PluginID");
            builder.Append(") values (");
            builder.Append("@Status,@ImageData,@DateFormat,@NotReadCount,@MsgType,@Title,@Jason,@Remark,@CreateDate,@MsgData,@PluginID");
            builder.Append(") ");
            return builder.ToString();
        }

        /// <summary>
        /// 获取插入/修改数据参数
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>参数</returns>
        public SQLiteParameter[] GetSqlParam(RecentMessage entity)
        {
            // Values are assigned by array position below, so reordering this array without the
            // index lines shifts each value into the wrong parameter. The set holds every named
            // value used by GetInsertSql, the update text in Update and CreateList, and
            // Read(model), including @MsgType, @Jason and @DateFormat for their WHERE clauses.
            var parameters = new[]{
					new SQLiteParameter("@NotReadCount",DbType.Int32,80),

					new SQLiteParameter("@MsgType",DbType.Int32,4),

					new SQLiteParameter("@Title",DbType.String,256),

					new SQLiteParameter("@Jason",DbType.String,500),

					new SQLiteParameter("@Remark",DbType.String,500),
                    new SQLiteParameter("@MsgData",DbType.String,500),

					new SQLiteParameter("@CreateDate",DbType.DateTime),

                    new SQLiteParameter("@DateFormat",DbType.String,256),
                    new SQLiteParameter("@ImageData",DbType.Binary) ,
                    new SQLiteParameter("@Status",DbType.Int32,4) ,
                    new SQLiteParameter("@PluginID",DbType.String,100)
                    };
            parameters[0].Value = entity.NotReadCount;
            parameters[1].Value = entity.MsgType;
            // Only the four text fields pass through StringEx.TryStr. DateFormat, PluginID and
            // ImageData are bound as the entity holds them.
            parameters[2].Value = StringEx.TryStr(entity.Title);
            parameters[3].Value = StringEx.TryStr(entity.Jason);
            parameters[4].Value = StringEx.TryStr(entity.Remark);
            parameters[5].Value = StringEx.TryStr(entity.MsgData);
            parameters[6].Value = entity.CreateDate;
            parameters[7].Value = entity.DateFormat;
            parameters[8].Value = entity.ImageData;
            parameters[9].Value = entity.Status;
            parameters[10].Value = entity.PluginID;
            return parameters;
        }

        /// <summary>
        /// 获取条件参数
        /// </summary>
        /// <param name="FlowID">参数</param>
        /// <returns>参数</returns>
        public SQLiteParameter[] GetKeyParam(int FlowID)
        {
            // A single @FlowID parameter for statements keyed by the primary key.
            var parameters = new[]{
					new SQLiteParameter("@FlowID",DbType.Int32,4)};
            parameters[0].Value = FlowID;
            return parameters;
        }

        /// <summary>
        /// 获取集合
        /// </summary>
        /// <param name="limitCount">最大条数,小于等于0时为30</param>
        /// <returns>集合结果集</returns>
        public List<RecentMessage> GetRecentList(int limitCount)
        {
            // The limit is an int formatted into the text, not a bound parameter. A value of 0 or
            // -5 gives limit 30, and 50 gives limit 50. Rows with the newest CreateDate come
            // first.
            string strSql = String.Format(@" select * from RecentMessage order by CreateDate desc limit  {0}", limitCount > 0 ? limitCount : 30);
            List<RecentMessage> list = new List<RecentMessage>();
                using (SQLiteDataReader dr = SqliteHelper.ExecuteReader(ShopReadSqliteDb, strSql))
                {
                    while (dr.Read())
                    {
                        RecentMessage info = new RecentMessage
                        {
                            FlowID = StringEx.TryInt(dr["FlowID"]),
                            NotReadCount = StringEx.TryInt(dr["NotReadCount"]),
                            MsgType = StringEx.TryInt(dr["MsgType"]),
                            Title = StringEx.TryStr(dr["Title"]),
                            Jason = StringEx.TryStr(dr["Jason"]),
                            Remark = StringEx.TryStr(dr["Remark"]),
                            CreateDate = StringEx.TryDateTime(dr["CreateDate"]),
                            DateFormat = StringEx.TryStr(dr["DateFormat"]),
                            MsgData = StringEx.TryStr(dr["MsgData"]),
                            Status = StringEx.TryInt(dr["Status"]),
                            PluginID = StringEx.TryStr(dr["PluginID"]),
                        };
                        // ImageData is set only when the column is not null. The as Byte[] cast
                        // leaves it null if the stored value is not a byte array, so callers must
                        // handle a null image.
                        object obj = dr["ImageData"];
                        if (obj != DBNull.Value && obj != null)
                        {
                            info.ImageData = obj as Byte[];
                        }
                        list.Add(info);
                    }
                }

            return list;
        }

        /// <summary>
        /// 获取集合
        /// </summary>
        /// <returns>集合结果集</returns>
        public List<RecentMessage> GetUnReadList()
        {
            // Status 1 rows are the ones Read() resets to 0. They are returned oldest first and
            // capped at 1000, so rows beyond that are not returned by this call. String.Format has
            // no arguments here and only joins the text.
            string strSql = String.Format(@" select * from RecentMessage where " +
                                          "  Status = 1 order by CreateDate asc limit 1000 ");
            List<RecentMessage> list = new List<RecentMessage>();
                using (SQLiteDataReader dr = SqliteHelper.ExecuteReader(ShopReadSqliteDb, strSql))
                {
                    while (dr.Read())
                    {
                        RecentMessage info = new RecentMessage
                        {
                            FlowID = StringEx.TryInt(dr["FlowID"]),
                            NotReadCount = StringEx.TryInt(dr["NotReadCount"]),
                            MsgType = StringEx.TryInt(dr["MsgType"]),
                            Title = StringEx.TryStr(dr["Title"]),
                            Jason = StringEx.TryStr(dr["Jason"]),
                            Remark = StringEx.TryStr(dr["Remark"]),
                            CreateDate = StringEx.TryDateTime(dr["CreateDate"]),
                            DateFormat = StringEx.TryStr(dr["DateFormat"]),
                            MsgData = StringEx.TryStr(dr["MsgData"]),
                            Status = StringEx.TryInt(dr["Status"]),
                            PluginID = StringEx.TryStr(dr["PluginID"]),
                        };
                        object obj = dr["ImageData"];
                        if (obj != DBNull.Value && obj != null)
                        {
                            info.ImageData = obj as Byte[];
                        }
                        list.Add(info);
                    }
                }

            return list;
        }

        /// <summary>
        /// 通过公告类型和内容匹配来获取消息列表实体
        /// </summary>
        /// <param name="msgType"></param>
        /// <param name="jason"></param>
        /// <returns></returns>
        public RecentMessage GetModel(int msgType, string jason)
        {
            // There is no ORDER BY, so if several rows share MsgType and Jason, the query does not
            // fix which one comes back. Only the first row read is mapped, and info stays null
            // when nothing matches.
            string strSql = " select * from RecentMessage where MsgType = @MsgType and Jason = @Jason  ";
             RecentMessage info = null;
             var parameters = new[]{
					new SQLiteParameter("@MsgType",DbType.Int32,4),
					new SQLiteParameter("@Jason",DbType.String,500)
					};
             parameters[0].Value = msgType;
             parameters[1].Value = jason;
                using (SQLiteDataReader dr = SqliteHelper.ExecuteReader(ShopReadSqliteDb, strSql, parameters))
                {
                    if (dr.Read())
                    {
                        info = new RecentMessage
                        {
                            FlowID = StringEx.TryInt(dr["FlowID"]),
                            NotReadCount = StringEx.TryInt(dr["NotReadCount"]),
                            MsgType = StringEx.TryInt(dr["MsgType"]),
                            Title = StringEx.TryStr(dr["Title"]),
                            Jason = StringEx.TryStr(dr["Jason"]),
                            Remark = StringEx.TryStr(dr["Remark"]),
                            CreateDate = StringEx.TryDateTime(dr["CreateDate"]),
                            DateFormat = StringEx.TryStr(dr["DateFormat"]),
                            MsgData = StringEx.TryStr(dr["MsgData"]),
                            Status = StringEx.TryInt(dr["Status"]),
                            PluginID = StringEx.TryStr(dr["PluginID"]),
                        };
                        object obj = dr["ImageData"];
                        if (obj != DBNull.Value && obj != null)
                        {
                            info.ImageData = obj as Byte[];
                        }
                    }
                }
            return info;
        }

        /// <summary>
        /// 更新实体
        /// </summary>
        /// <param name="model">实体</param>
        /// <returns>成功/失败</returns>
        public bool Update(RecentMessage model)
        {
            // Works as an upsert keyed by MsgType and Jason: an existing match is updated, and
            // otherwise a new row is added with a plain INSERT.
            var msgModel = GetModel(model.MsgType, model.Jason);
            if (msgModel != null)
            {
                // The SET list leaves out DateFormat even though GetSqlParam binds it, so an
                // update keeps the stored DateFormat. Every row with the same MsgType and Jason is
                // overwritten, not only the one GetModel returned.
                var SQLString = " Update RecentMessage set PluginID=@PluginID ,Status = @Status,ImageData = @ImageData,"+
                                "MsgData=@MsgData, NotReadCount = @NotReadCount,Title = @Title,Remark = @Remark,"+
                                "CreateDate = @CreateDate where MsgType = @MsgType and Jason = @Jason ";
                // Returns true when at least one row was changed.
                return SqliteHelper.ExecuteSql(ShopReadSqliteDb, SQLString, GetSqlParam(model)) > 0;
            }
             return SqliteHelper.ExecuteSql(ShopReadSqliteDb, GetInsertSql(false), GetSqlParam(model)) > 0;
        }

        /// <summary>
        /// 标记已读
        /// </summary>
        /// <returns></returns>
        public bool Read(RecentMessage model)
        {
            // DateFormat joins MsgType and Jason in the match here, so a model whose DateFormat
            // differs from the stored one marks nothing and returns false.
            var SQLString = " Update RecentMessage set Status = 0 where MsgType = @MsgType and  DateFormat = @DateFormat and Jason = @Jason ";
            return SqliteHelper.ExecuteSql(ShopReadSqliteDb, SQLString, GetSqlParam(model)) > 0;
        }

        /// <summary>
        /// 标记已读
        /// </summary>
        /// <returns></returns>
        public bool Read()
        {
            // Marks all unread rows in one statement, and returns false when no row had Status 1.
            var SQLString = " Update RecentMessage set Status = 0 where Status = 1 ";
            return SqliteHelper.ExecuteSql(ShopReadSqliteDb, SQLString) > 0;
        }

        /// <summary>
        /// 批量新增更新
        /// </summary>
        /// <param name="list">集合</param>
        /// <returns>成功/失败</returns>
        public int CreateList(List<RecentMessage> list)
        {
            // Entities are sorted into inserts and updates before any write, each with its own
            // count query outside the transaction. Two list entries with the same new MsgType and
            // Jason both land in inserts, since neither exists yet when counted, and both are
            // inserted.
            var inserts = new List<RecentMessage>();
            var updates = new List<RecentMessage>();
            var sql = " select count(1) from RecentMessage where MsgType = @MsgType and Jason = @Jason  ";
            foreach (var entity in list)
            {
                if (StringEx.TryInt(SqliteHelper.GetSingle(ShopReadSqliteDb, sql,
                    new SQLiteParameter("@MsgType", DbType.Int32, 4) { Value = entity.MsgType },
                    new SQLiteParameter("@Jason", DbType.String, 500) { Value = entity.Jason })) > 0)
                {
                    updates.Add(entity);
                }
                else
                {
                    inserts.Add(entity);
                }
            }


            // ShopReadSqliteDb serves as a connection string here. All writes share one connection
            // and one transaction, so the batch is committed whole or not at all.
            using (var conn = new SQLiteConnection(ShopReadSqliteDb))
            {
                conn.Open();
                const string strsql = " Update RecentMessage set PluginID=@PluginID ,Status = @Status,ImageData = @ImageData," +
                                "MsgData=@MsgData, NotReadCount = @NotReadCount,Title = @Title,Remark = @Remark," +
                                "CreateDate = @CreateDate where MsgType = @MsgType and Jason = @Jason ";
                // This is a plain INSERT, not OR IGNORE, so a constraint error aborts and rolls
                // back the whole batch.
                var sqlInsert = GetInsertSql(false);
                using (SQLiteTransaction tran = conn.BeginTransaction())
                {
                    // One command object is reused for every entity, which is why its parameters
                    // are cleared after each execute.
                    using (var cmd = new SQLiteCommand())
                    {
                        try
                        {
                            // rows holds only the count from the last statement run, not a total.
                            // Three inserts and two single-row updates return 1, and an empty list
                            // returns 0 after committing an empty transaction.
                            var rows = 0;
                            foreach (var entity in inserts)
                            {
                                SQLiteParameter[] sParams = GetSqlParam(entity);
                                SqliteHelper.PrepareCommand(cmd, conn, tran, sqlInsert, sParams);
                                rows = cmd.ExecuteNonQuery();
                                cmd.Parameters.Clear();
                            }

                            foreach (var entity in updates)
                            {
                                SQLiteParameter[] sParams = GetSqlParam(entity);
                                SqliteHelper.PrepareCommand(cmd, conn, tran, strsql, sParams);
                                rows = cmd.ExecuteNonQuery();
                                cmd.Parameters.Clear();
                            }
                            tran.Commit();
                            return rows;
                        }
                        catch
                        {
                            // Any failure undoes every insert and update from this call and
                            // rethrows the original exception to the caller.
                            tran.Rollback();
                            throw;
                        }
                    }
                }
            }
        }

        #endregion
    }
}
