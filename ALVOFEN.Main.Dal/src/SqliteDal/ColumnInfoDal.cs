/*
 * Stores per-form grid column settings (type, name, caption text, width and a visibility flag) in
 * the SQLite table ColumnInfo, each row tagged with a form ID and a user ID. CreateTable has to
 * run once before use. Update replaces a form's whole set of columns: one transaction deletes
 * every row with that FrmID, then inserts the given list. SQL text comes from the GetInsertSql
 * family and values from GetSqlParam, which binds an entity's seven fields by name for inserts,
 * for the FrmID-only delete and for GetList.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Data.SQLite;
using System.Collections;
using ALVOFEN.Utility;
using ALVOFEN.DBUtility;
using ALVOFEN.Main.Entity;
using System.Data.SqlClient;
using ALVOFEN.Main.Dal;
namespace ALVOFEN.Main.SqliteDal
{
    //数据访问
    public class ColumnInfoDal : ALVOFEN.Main.Dal.RepositoryBase
    {
        #region 基本方法
        /// <summary>
        /// 创建表
        /// </summary>
        public void CreateTable()
        {
            // ColumnVisible is a single character and defaults to an empty string only when an
            // insert leaves the column out.
            string strsql = @"CREATE TABLE ColumnInfo(
                     FlowID INTEGER  NOT NULL PRIMARY KEY AUTOINCREMENT,
                     FrmID           varchar(100)    NULL,
                     UserID          varchar(100)    NULL,
                     ColumnType      varchar(100)    NULL,
                     ColumnName      varchar(100)    NULL,
                     ColumnText      varchar(200)    NULL,
                     ColumnWidth     int    NULL,
                     ColumnVisible   char(1)    DEFAULT '' NULL)";

            // Checking first lets the method be called again harmlessly, where a bare CREATE TABLE
            // would fail on an existing table.
            if (!SqliteHelper.TabExists(ReadSqliteDb, "ColumnInfo"))
            {
                SqliteHelper.ExecuteSql(ReadSqliteDb, strsql);
            }
        }
        #region 脚本
        public string GetInsertSql(bool ignore)
        {
            StringBuilder strSql = new StringBuilder();
            // Update asks for the plain INSERT (false), so a row that breaks a constraint raises
            // an error inside its transaction instead of being skipped.
            if (ignore)
            {
                strSql.Append("INSERT OR IGNORE INTO ");
            }
            else
            {
                strSql.Append("INSERT INTO ");
            }
            strSql.Append("ColumnInfo(");
            strSql.Append("FrmID,UserID,ColumnType,ColumnName,ColumnText,ColumnWidth,ColumnVisible");
            strSql.Append(") values (");
            strSql.Append("@FrmID,@UserID,@ColumnType,@ColumnName,@ColumnText,@ColumnWidth,@ColumnVisible");
            strSql.Append(") ");
            return strSql.ToString();
        }
        /// <summary>
        ///修改脚本
        /// </summary>
        public string GetUpdateSql()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ColumnInfo set ");
            strSql.Append(" FrmID = @FrmID , ");
            strSql.Append(" UserID = @UserID , ");
            strSql.Append(" ColumnType = @ColumnType , ");
            strSql.Append(" ColumnName = @ColumnName , ");
            strSql.Append(" ColumnText = @ColumnText , ");
            strSql.Append(" ColumnWidth = @ColumnWidth , ");
            strSql.Append(" ColumnVisible = @ColumnVisible  ");
            strSql.Append(" where FlowID=@FlowID ");
            return strSql.ToString();
        }
        /// <summary>
        /// 删除脚本
        /// </summary>
        public string GetDeleteSql()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ColumnInfo ");
            strSql.Append(" where FlowID=@FlowID");
            return strSql.ToString();
        }
        /// <summary>
        /// SQL语句参数
        /// </summary>
        public SQLiteParameter[] GetSqlParam(Entity.ColumnInfo entity)
        {
            // Update and GetList call this with an entity that has only FrmID set, so there only
            // @FrmID carries a meaningful value.
            SQLiteParameter[] paramters ={
                    new SQLiteParameter("@FrmID", DbType.String,100),
                    new SQLiteParameter("@UserID", DbType.String,100),
                    new SQLiteParameter("@ColumnType", DbType.String,100),
                    new SQLiteParameter("@ColumnName", DbType.String,100),
                    new SQLiteParameter("@ColumnText", DbType.String,200),
                    new SQLiteParameter("@ColumnWidth", DbType.Int32,4),
                    new SQLiteParameter("@ColumnVisible", DbType.String,1)
            };
            paramters[0].Value = entity.FrmID;
            paramters[1].Value = entity.UserID;
            paramters[2].Value = entity.ColumnType;
            paramters[3].Value = entity.ColumnName;
            paramters[4].Value = entity.ColumnText;
            paramters[5].Value = entity.ColumnWidth;
            paramters[6].Value = entity.ColumnVisible;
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
        public Entity.ColumnInfo GetEntity(DataRow row)
        {
            Entity.ColumnInfo entity = new Entity.ColumnInfo();
            // ToString of DBNull is an empty string, so the first test already skips a NULL FlowID
            // and leaves the entity's default; a non-numeric text would make int.Parse throw.
            if (row["FlowID"].ToString() != "" && row["FlowID"] != System.DBNull.Value && row["FlowID"] != null)
            {
                entity.FlowID = int.Parse(row["FlowID"].ToString());
            }
            // String columns go through ToString, so a NULL column becomes an empty string rather
            // than null.
            entity.FrmID = row["FrmID"].ToString();
            entity.UserID = row["UserID"].ToString();
            entity.ColumnType = row["ColumnType"].ToString();
            entity.ColumnName = row["ColumnName"].ToString();
            entity.ColumnText = row["ColumnText"].ToString();
            // Same guard as FlowID: a stored 120 parses to 120, while NULL or empty keeps the
            // entity's default width.
            if (row["ColumnWidth"].ToString() != "" && row["ColumnWidth"] != System.DBNull.Value && row["ColumnWidth"] != null)
            {
                entity.ColumnWidth = int.Parse(row["ColumnWidth"].ToString());
            }
            entity.ColumnVisible = row["ColumnVisible"].ToString();
            return entity;
        }
        #endregion
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int FlowID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from ColumnInfo");
            strSql.Append(" where ");
            strSql.Append(" FlowID = @FlowID  ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@FlowID", DbType.Int32,4)};
            parameters[0].Value = FlowID;
            return SqliteHelper.Exists(ReadSqliteDb, strSql.ToString(), parameters);
        }

        /// <summary>
        ///更新一条数据
        /// </summary>
        public bool Update(string FrmID, IList<Entity.ColumnInfo> listEntity)
        {
            List<CommandInfo> sqllist = new List<CommandInfo>();
            // The delete matches FrmID only, so it removes the form's rows for every UserID; the
            // list passed in must therefore be the complete set for that form.
            sqllist.Add(new CommandInfo { CommandText = "delete from ColumnInfo where FrmID = @FrmID", Parameters = GetSqlParam(new Entity.ColumnInfo { FrmID = FrmID }) });

            // With an empty list only the delete runs and the form's columns are cleared; a null
            // list throws at Count.
            if (listEntity.Count > 0)
            {
                // The SQL text is built once outside the loop, while each entity gets its own
                // parameter array.
                string strSql = GetInsertSql(false);
                foreach (Entity.ColumnInfo model in listEntity)
                {
                    sqllist.Add(new CommandInfo { CommandText = strSql, Parameters = GetSqlParam(model) });
                }
            }

            // All commands go to ExecuteSqlTran together as one transaction; the method reports
            // true when the helper returns a positive number.
            return SqliteHelper.ExecuteSqlTran(ReadSqliteDb, sqllist) > 0;
        }
        /// <summary>
        /// 获得窗体的数据列表
        /// </summary>
        /// <param name="FrmID"></param>
        public List<Entity.ColumnInfo> GetList(string FrmID)
        {
            string strSql = " select * from  ColumnInfo where FrmID = @FrmID ";
            // Rows for every user of the form come back, mapped by DataTableToIList rather than
            // GetEntity.
            DataTable table = SqliteHelper.Query(ReadSqliteDb, strSql, GetSqlParam(new Entity.ColumnInfo { FrmID = FrmID })).Tables[0];
            return DataSetT.DataTableToIList<Entity.ColumnInfo>(table);
        }
        #endregion
    }
}
