/*
 * Stores and queries messages in the MessageInfo table of the ShopReadSqliteDb database.
 * CreateTable makes the table if it is absent and then tries to add a UniqueID column, so older
 * tables gain that column. Inserts all share the column list from GetInsertSql and the values from
 * GetSqlParam, either one row at a time or many rows in one transaction. Reads select by date
 * range, by UniqueID, or by date range with type and title filters, and map the rows with
 * DataTableToIList.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data;
using System.Text;
using ALVOFEN.Utility;
using System.Linq;
using ALVOFEN.DBUtility;
using ALVOFEN.Main.Entity;

namespace ALVOFEN.Base.SqliteDal
{
    public class MessageInfoDal : RepositoryBase
    {
        public void CreateTable()
        {
            string sql = @"CREATE TABLE MessageInfo(
                     FlowID INTEGER  NOT NULL PRIMARY KEY AUTOINCREMENT,
                     Sender           varchar(80)    NULL,
                     SenderID         varchar(40)    NULL,
                     Receiver         varchar(100)   NULL,
                     ReceiverID       varchar(40)    NULL, 
                     MsgType          int            NULL,
                     Title            varchar(256)   NULL,
                     Jason            varchar(500)   NULL,
                     Remark           varchar(500)   NULL,
                     CreateDate       datetime       NULL )";
            if (!SqliteHelper.TabExists(ShopReadSqliteDb, "MessageInfo"))
            {
                SqliteHelper.ExecuteSql(ShopReadSqliteDb, sql.ToString());
            }
            // Runs every time CreateTable is called; once the column exists the ALTER fails and
            // ExecuteSqlNotException ignores the error.
            ExecuteSqlNotException(ShopReadSqliteDb, @" ALTER TABLE MessageInfo ADD UniqueID varchar(500)  NULL ;");
        }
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
            strSql.Append("MessageInfo(");
            // UniqueID is not part of the CREATE TABLE text, so these inserts depend on the ALTER
            // in CreateTable having run.
            strSql.Append("Sender,SenderID,Receiver,ReceiverID,MsgType,Title,Jason,Remark,CreateDate,UniqueID");
            strSql.Append(") values (");
            strSql.Append("@Sender,@SenderID,@Receiver,@ReceiverID,@MsgType,@Title,@Jason,@Remark,@CreateDate,@UniqueID");
            strSql.Append(") ");
            return strSql.ToString();
        }
        public SQLiteParameter[] GetSqlParam(MessageInfo entity)
        {
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Sender", DbType.String,80), 
					new SQLiteParameter("@SenderID", DbType.String,40), 
					new SQLiteParameter("@Receiver", DbType.String,80), 
					new SQLiteParameter("@ReceiverID", DbType.String,40), 
					new SQLiteParameter("@MsgType", DbType.Int32,4),
					new SQLiteParameter("@Title", DbType.String,256),
					new SQLiteParameter("@Jason", DbType.String,500),
					new SQLiteParameter("@Remark", DbType.String,500),
					new SQLiteParameter("@CreateDate", DbType.DateTime),
					new SQLiteParameter("@UniqueID", DbType.String,500)};

            parameters[0].Value = entity.Sender.TryStr();
            parameters[1].Value = entity.SenderID.TryStr();
            parameters[2].Value = entity.Receiver.TryStr();
            parameters[3].Value = entity.ReceiverID.TryStr();
            parameters[4].Value = entity.MsgType;
            parameters[5].Value = entity.Title.TryStr();
            parameters[6].Value = entity.Jason.TryStr();
            parameters[7].Value = entity.Remark.TryStr();
            parameters[8].Value = entity.CreateDate;
            // UniqueID is passed without TryStr, unlike the other string fields.
            parameters[9].Value = entity.UniqueID;
            return parameters;
        }
        public SQLiteParameter[] GetKeyParam(int flowid)
        {
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@FlowID", DbType.Int32,4)};
            parameters[0].Value = flowid;
            return parameters;
        }

        /// <summary>
        /// Maps one DataRow into a MessageInfo, converting each column with the Try helpers.
        /// </summary>
        public MessageInfo GetEntity(DataRow row)
        {
            return new MessageInfo()
            {
                FlowID = row["FlowID"].TryInt(),
                Sender = row["Sender"].TryStr(),
                SenderID = row["SenderID"].TryStr(),
                Receiver = row["Receiver"].TryStr(),
                ReceiverID = row["ReceiverID"].TryStr(),
                MsgType = row["MsgType"].TryInt(),
                Title = row["Title"].TryStr(),
                Jason = row["Jason"].TryStr(),
                Remark = row["Remark"].TryStr(),
                CreateDate = row["CreateDate"].TryDateTime(),
                UniqueID = row["UniqueID"].TryStr(),
            };
        }

        public List<MessageInfo> GetList(DateTime beginDt, DateTime endDt)
        {
            // BETWEEN includes both ends. Rows with MsgType 8 are left out, and the newest
            // messages come first.
            string sql = @" select * from  MessageInfo where CreateDate between @beginDt and @endDt and  MsgType <> 8 order by CreateDate desc ";
            DataSet ds = SqliteHelper.Query(ShopReadSqliteDb, sql, new SQLiteParameter("@beginDt", beginDt), new SQLiteParameter("@endDt", endDt));
            return ds.Tables[0].DataTableToIList<MessageInfo>();
        }
        public bool Create(MessageInfo entity)
        {
            return SqliteHelper.ExecuteSql(ShopReadSqliteDb, GetInsertSql(false), GetSqlParam(entity)) > 0;
        }
        /// <summary>
        /// All inserts share one connection, one transaction and one reused command. Any failure
        /// rolls back every row and rethrows. An empty list commits nothing and returns 0.
        /// </summary>
        public int CreateList(List<MessageInfo> list)
        {
            using (SQLiteConnection conn = new SQLiteConnection(ShopReadSqliteDb))
            {
                conn.Open();
                string sql = GetInsertSql(false);
                using (SQLiteTransaction trans = conn.BeginTransaction())
                {
                    SQLiteCommand cmd = new SQLiteCommand();
                    try
                    {
                        int rows = 0;
                        foreach (MessageInfo cmdparms in list)
                        {
                            var param = GetSqlParam(cmdparms);
                            SqliteHelper.PrepareCommand(cmd, conn, trans, sql, param);
                            // rows is overwritten on each pass, so the result is the count of the
                            // last insert only: three items that each insert one row return 1.
                            rows = cmd.ExecuteNonQuery();
                            // Clearing the parameters lets the next PrepareCommand attach a fresh
                            // set without duplicates.
                            cmd.Parameters.Clear();
                        }
                        trans.Commit();
                        return rows;
                    }
                    catch
                    {
                        trans.Rollback();
                        throw;
                    }
                }
            }
        }

        public MessageInfo GetModel(string uniqueid)
        {
            string sql = @" select * from  MessageInfo where UniqueID = @UniqueID ";
            DataSet ds = SqliteHelper.Query(ShopReadSqliteDb, sql, new SQLiteParameter("@UniqueID", uniqueid));
            var list = ds.Tables[0].DataTableToIList<MessageInfo>();
            // Returns the first row when several share the UniqueID, or null when none match.
            if (list.Count > 0)
                return list[0];
            return null;
        }
        public bool Exist(string uniqueid)
        {
            string sql = @" select count(1) from  MessageInfo where UniqueID = @UniqueID ";
            return SqliteHelper.GetSingle(ShopReadSqliteDb, sql, new SQLiteParameter("@UniqueID", uniqueid)).TryInt() > 0;
        }
        /// <summary>
        /// The date range is always applied, while the type and keyword filters are added only when
        /// given. Unlike the other GetList, the results have no ORDER BY and MsgType 8 is not
        /// excluded.
        /// </summary>
        public List<MessageInfo> GetList(DateTime beginDt, DateTime endDt, List<int> msgtype, string keyword)
        {
            List<SQLiteParameter> param = new List<SQLiteParameter>();
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat(@" select * from  MessageInfo  ");
            strSql.AppendFormat(@" where CreateDate between @beginDt and @endDt ");
            param.Add(new SQLiteParameter("@beginDt", beginDt));
            param.Add(new SQLiteParameter("@endDt", endDt));
            // An empty msgtype list skips the type filter. For [1,3] the clause becomes "MsgType
            // in ('1','3')", built from the integers' text.
            if (msgtype.Count > 0)
            {
                strSql.AppendFormat(@" and MsgType in ('{0}') ", string.Join("','", msgtype.Select(m => m.ToString()).ToArray()));
            }
            if (!string.IsNullOrEmpty(keyword))
            {
                strSql.AppendFormat(@" and Title like @keywords ");
                // The keyword is trimmed and wrapped in %, so "abc" matches any Title containing
                // abc.
                param.Add(new SQLiteParameter("@keywords", "%" + keyword.Trim() + "%"));
            }
            DataSet ds = SqliteHelper.Query(ShopReadSqliteDb, strSql.ToString(), param.ToArray());
            return ds.Tables[0].DataTableToIList<MessageInfo>();
        }
    }
}
