/*
 * Keeps a log of messages in a MessageInfo table of the SQLite database named by ReadSqliteDb.
 * CreateTable builds the table and then adds a UniqueID column, which GetInsertSql, GetSqlParam
 * and the queries all rely on, so it has to run before Create or any read. Writes go through a
 * parameterised INSERT built from GetInsertSql and GetSqlParam. Reads either map a DataRow by hand
 * in GetEntity or convert a query result with DataSetT.DataTableToIList.
 */
using System;

using System.Text;
using ALVOFEN.DBUtility;
using System.Data.SQLite;
using ALVOFEN.Utility;
using System.Data;
using System.Collections.Generic;

namespace ALVOFEN.Main.Dal
{
    /// <summary>
    /// 消息记录
    /// </summary>
     public class MessageInfoDal: RepositoryBase
    {
        /// <summary>
        /// 创建表
        /// </summary>
        public void CreateTable()
        {
            string strsql = @"CREATE TABLE MessageInfo(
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

            // The table is created only when absent, so an existing table keeps its old columns;
            // that is why UniqueID is added separately below.
            if (!SqliteHelper.TabExists(ReadSqliteDb, "MessageInfo"))
            {
                SqliteHelper.ExecuteSql(ReadSqliteDb, strsql);
            }

            #region 扩展 UniqueID

            try
            {
                // This runs on every call: on a table that already has UniqueID, SQLite rejects
                // the duplicate column and ExecuteSqlNotException swallows the error, so repeated
                // calls leave the schema unchanged.
                this.ExecuteSqlNotException(ReadSqliteDb,
                    @" ALTER TABLE MessageInfo ADD UniqueID varchar(500)  NULL ;");
            }
            catch { }

            #endregion

        }

        /// <summary>
        /// 获取插入SQL语句
        /// </summary>
        /// <returns></returns>
        public string GetInsertSql(bool ignore)
        {
            StringBuilder strSql = new StringBuilder();
            // With ignore, a row that breaks a constraint is skipped rather than raising an error;
            // Create passes false.
            if (ignore)
                strSql.Append("INSERT OR IGNORE INTO ");
            else
                strSql.Append("INSERT INTO ");

            strSql.Append("MessageInfo(");
            // The column list and the placeholder list must stay in the same order, since VALUES
            // are matched to columns by position.
            strSql.Append("Sender,SenderID,Receiver,ReceiverID,MsgType,Title,Jason,Remark,CreateDate,UniqueID");
            strSql.Append(") values (");
            strSql.Append("@Sender,@SenderID,@Receiver,@ReceiverID,@MsgType,@Title,@Jason,@Remark,@CreateDate,@UniqueID");
            strSql.Append(") ");
            return strSql.ToString();
        }

        /// <summary>
        /// 获取列参数
        /// </summary>
        /// <returns></returns>
        public SQLiteParameter[] GetSqlParam(ALVOFEN.Main.Entity.MessageInfo entity)
        {
            // Placeholders are bound by name, so this array's order only has to match the index
            // assignments below.
            SQLiteParameter[] parameters ={
					        new SQLiteParameter("@Sender",System.Data.DbType.String,80),
			            new SQLiteParameter("@SenderID",System.Data.DbType.String,40),
			            new SQLiteParameter("@Receiver",System.Data.DbType.String,80),
			            new SQLiteParameter("@ReceiverID",System.Data.DbType.String,40),
			            new SQLiteParameter("@MsgType",System.Data.DbType.Int32,4),
			            new SQLiteParameter("@Title",System.Data.DbType.String,256),
			            new SQLiteParameter("@Jason",System.Data.DbType.String,500),
			            new SQLiteParameter("@Remark",System.Data.DbType.String,500),
			            new SQLiteParameter("@CreateDate",System.Data.DbType.DateTime) ,
                        new SQLiteParameter("@UniqueID",System.Data.DbType.String,500)           
              };
            parameters[0].Value = entity.Sender.TryStr();
            parameters[1].Value = entity.SenderID.TryStr();
            parameters[2].Value = entity.Receiver.TryStr();
            parameters[3].Value = entity.ReceiverID.TryStr();
            parameters[4].Value = entity.MsgType;
            parameters[5].Value = entity.Title.TryStr();
            parameters[6].Value = entity.Jason.TryStr();
            parameters[7].Value = entity.Remark.TryStr();
            parameters[8].Value = entity.CreateDate;
            parameters[9].Value = entity.UniqueID;
            return parameters;
        }

        /// <summary>
        /// 获取列参数
        /// </summary>
        /// <returns></returns>
        public SQLiteParameter[] GetKeyParam(int FlowID)
        {
            // Builds the single @FlowID parameter for statements keyed on the row identifier.
            SQLiteParameter[] parameters ={
					        new SQLiteParameter("@FlowID",System.Data.DbType.Int32,4)             
              };
            parameters[0].Value = FlowID;
            return parameters;
        }

        /// <summary>
        /// 获取实体
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public ALVOFEN.Main.Entity.MessageInfo GetEntity(System.Data.DataRow row)
        {
            ALVOFEN.Main.Entity.MessageInfo entity = new ALVOFEN.Main.Entity.MessageInfo();

            // Every column read here, UniqueID included, must be present in the row, so the row
            // has to come from a select over a table that already has the added column.
            entity.FlowID = row["FlowID"].TryInt();
            entity.Sender = row["Sender"].TryStr();
            entity.SenderID = row["SenderID"].TryStr();
            entity.Receiver = row["Receiver"].TryStr();
            entity.ReceiverID = row["ReceiverID"].TryStr();
            entity.MsgType = row["MsgType"].TryInt();
            entity.Title = row["Title"].TryStr();
            entity.Jason = row["Jason"].TryStr();
            entity.Remark = row["Remark"].TryStr();
            entity.CreateDate = row["CreateDate"].TryDateTime();
            entity.UniqueID = row["UniqueID"].TryStr();

            return entity;



        }

        /// <summary>
        /// 历史信息
        /// </summary>
        /// <returns></returns>
        public List<ALVOFEN.Main.Entity.MessageInfo> GetList(DateTime beginDt, DateTime endDt)
        {
            // BETWEEN includes both bounds, so a message created exactly at endDt is returned;
            // rows with MsgType 8 are left out, and the newest row comes first.
            string strSql = @" select * from  MessageInfo where CreateDate between @beginDt and @endDt and  MsgType <> 8 order by CreateDate desc ";


            DataSet ds = SqliteHelper.Query(ReadSqliteDb, strSql,
                                          new SQLiteParameter("@beginDt", beginDt),
                                          new SQLiteParameter("@endDt", endDt));

            // Rows are converted by DataSetT.DataTableToIList, not by GetEntity, and only the
            // first table of the result is used.
            return DataSetT.DataTableToIList<ALVOFEN.Main.Entity.MessageInfo>(ds.Tables[0]);




        }

        /// <summary>
        /// 创建实体
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool Create(ALVOFEN.Main.Entity.MessageInfo entity)
        {
            // This is a plain INSERT, so the result is true when the row was written; unlike
            // FileDataDal.Create, no conflicting row is silently skipped.
            return SqliteHelper.ExecuteSql(ReadSqliteDb, GetInsertSql(false), GetSqlParam(entity))>0;
        }

        /// <summary>
        /// 获取Model
        /// </summary>
        /// <param name="UniqueID"></param>
        /// <returns></returns>
        public ALVOFEN.Main.Entity.MessageInfo GetModel(string UniqueID)
        {
            string strSql = @" select * from  MessageInfo where UniqueID = @UniqueID ";


            DataSet ds = SqliteHelper.Query(ReadSqliteDb, strSql,
                                          new SQLiteParameter("@UniqueID", UniqueID));

            var list = DataSetT.DataTableToIList<ALVOFEN.Main.Entity.MessageInfo>(ds.Tables[0]);
            // Without an ORDER BY, which row comes first among duplicates of a UniqueID is not
            // defined; no match gives null.
            if (list.Count > 0)
            {
                return list[0];
            }
            return null;
        }

    }
}
