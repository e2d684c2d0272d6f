/*
 * Keeps printer settings in the PrinterInfoSetting table of the ReadSqliteDb database, and
 * CreateTable builds that table on first use. Both writes use the same parameter set from
 * GetSqlParam: Create pairs it with the INSERT from GetInsertSql, and Update pairs it with an
 * UPDATE whose target row is picked by the entity's FlowID. UpdateList chooses between the two for
 * each item. Reads go through SqliteHelper.ExecuteReader, and the reader overload of GetModel
 * turns each row into an entity by matching columns by name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SQLite;
using System.Data;
using ALVOFEN.Utility;
using ALVOFEN.Base.Entity;
using System.ComponentModel;
using ALVOFEN.DBUtility;

namespace ALVOFEN.Base.SqliteDal
{
    /// <summary>
    /// 打印机配置操作类
    /// </summary>
    [Description("配置好的打印机，公用的")]
    public class PrinterInfoSettingDal : RepositoryBase
    {

        [Description("建表SQL")]
        public void CreateTable()
        {
            string strSql = @"CREATE TABLE PrinterInfoSetting(
                     FlowID INTEGER  NOT NULL PRIMARY KEY AUTOINCREMENT,
                     IsUser           int            NULL,
                     IsPortPrint      int            NULL,
                     DrivePrintName   varchar(512)   NULL,
                     PortPrintName    varchar(512)   NULL,
                     PrintPort        varchar(100)   NULL,
                     Remark           varchar(1024)  NULL,
                     ModifyDate       datetime       NULL )";
            // The CREATE runs only when TabExists finds no PrinterInfoSetting table; an existing
            // table keeps its current columns.
            if (!SqliteHelper.TabExists(ReadSqliteDb, "PrinterInfoSetting"))
            {
                SqliteHelper.ExecuteSql(ReadSqliteDb, strSql.ToString());
            }
        }

        [Description("新增SQL")]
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
            strSql.Append(" PrinterInfoSetting(");
            strSql.Append(" IsUser,IsPortPrint,DrivePrintName,PortPrintName,PrintPort,Remark,ModifyDate");
            strSql.Append(" ) values (");
            // FlowID is omitted so that AUTOINCREMENT assigns it. Update reuses these same seven
            // parameter names, so renaming one here means renaming it in the UPDATE text as well.
            strSql.Append(" @IsUser,@IsPortPrint,@DrivePrintName,@PortPrintName,@PrintPort,@Remark,@ModifyDate");
            strSql.Append(" ) ");
            return strSql.ToString();
        }

        [Description("全部参数")]
        public SQLiteParameter[] GetSqlParam(PrinterInfoSetting entity)
        {
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@IsUser", DbType.Int32,4),
					new SQLiteParameter("@IsPortPrint", DbType.Int32,4),
					new SQLiteParameter("@DrivePrintName", DbType.String,512),
					new SQLiteParameter("@PortPrintName", DbType.String,512),
					new SQLiteParameter("@PrintPort", DbType.String,100),
					new SQLiteParameter("@Remark", DbType.String,1024),
					new SQLiteParameter("@ModifyDate", DbType.DateTime)
					};
            // IsUser and IsPortPrint are bound as they are, while the text columns go through
            // TryStr. FlowID is not in this array, which is why Update writes it into its SQL
            // text.
            parameters[0].Value = entity.IsUser;
            parameters[1].Value = entity.IsPortPrint;
            parameters[2].Value = entity.DrivePrintName.TryStr();
            parameters[3].Value = entity.PortPrintName.TryStr();
            parameters[4].Value = entity.PrintPort.TryStr();
            parameters[5].Value = entity.Remark.TryStr();
            parameters[6].Value = entity.ModifyDate;
            return parameters;
        }
        /// <summary>
        /// Walks the reader's columns by name rather than by position, so it works with any SELECT
        /// on this table. A column the query does not return leaves that property at its default,
        /// and unknown column names are ignored. The reader must already be positioned on a row,
        /// which both callers ensure with Read().
        /// </summary>
        [Description("获取实体")]
        public PrinterInfoSetting GetModel(System.Data.Common.DbDataReader dr)
        {
            PrinterInfoSetting model = new PrinterInfoSetting();
            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "FlowID":
                        model.FlowID = dr[i].TryInt64();
                        break;
                    case "IsUser":
                        model.IsUser = dr[i].TryInt();
                        break;
                    case "IsPortPrint":
                        model.IsPortPrint = dr[i].TryInt();
                        break;
                    case "DrivePrintName":
                        model.DrivePrintName = dr[i].TryStr();
                        break;
                    case "PortPrintName":
                        model.PortPrintName = dr[i].TryStr();
                        break;
                    case "PrintPort":
                        model.PrintPort = dr[i].TryStr();
                        break;
                    case "Remark":
                        model.Remark = dr[i].TryStr();
                        break;
                    case "ModifyDate":
                        // ModifyDate is the only column read with an explicit argument,
                        // DateTime.Now, passed to TryDateTime.
                        model.ModifyDate = dr[i].TryDateTime(DateTime.Now);
                        break;
                    default:
                        break;
                }
            }
            return model;
        }

        /// <summary>
        /// Returns null when no row has the given FlowID. FlowID is the primary key, so at most one
        /// row can match and a single Read is enough.
        /// </summary>
        [Description("根据流水号获取实体")]
        public PrinterInfoSetting GetModel(int flowid)
        {
            string selSql = @" select * from PrinterInfoSetting where FlowID = @FlowID ";
            List<SQLiteParameter> plist = new List<SQLiteParameter>();
            plist.Add(new SQLiteParameter("@FlowID", flowid));
            PrinterInfoSetting model = null;
            // The using block disposes the reader after the row is mapped and before the method
            // returns.
            using (System.Data.SQLite.SQLiteDataReader read = DBUtility.SqliteHelper.ExecuteReader(ReadSqliteDb, selSql.ToString(), plist.ToArray()))
            {
                if (read.Read())
                {
                    model = GetModel(read);
                }
            }
            return model;

        }
        [Description("获取所有打印机")]
        public List<PrinterInfoSetting> GetList()
        {
            string selSql = @" select * from PrinterInfoSetting  ";
            List<SQLiteParameter> plist = new List<SQLiteParameter>();
            List<PrinterInfoSetting> list = new List<PrinterInfoSetting>();
            // plist is empty because this query has no placeholders, but the helper is still given
            // an array.
            using (System.Data.SQLite.SQLiteDataReader read = DBUtility.SqliteHelper.ExecuteReader(ReadSqliteDb, selSql.ToString(), plist.ToArray()))
            {
                while (read.Read())
                {
                    list.Add(GetModel(read));
                }
            }
            return list;
        }
        [Description("获取所有打印机")]
        public List<PrinterInfoSetting> GetList(int isUser)
        {
            StringBuilder selSql = new StringBuilder();
            // The int is written into the SQL text by AppendFormat, so isUser 1 produces " where
            // IsUser = 1 " and plist stays empty.
            selSql.AppendFormat(@" select * from PrinterInfoSetting  where IsUser = {0} ", isUser);

            List<SQLiteParameter> plist = new List<SQLiteParameter>();
            List<PrinterInfoSetting> list = new List<PrinterInfoSetting>();
            using (System.Data.SQLite.SQLiteDataReader read = DBUtility.SqliteHelper.ExecuteReader(ReadSqliteDb, selSql.ToString(), plist.ToArray()))
            {
                while (read.Read())
                {
                    list.Add(GetModel(read));
                }
            }
            return list;
        }


        [Description("增加打印机")]
        public bool Create(PrinterInfoSetting entity)
        {
            // Always a plain INSERT, so each call adds a new row with a new FlowID; returns
            // whether a row was written.
            return SqliteHelper.ExecuteSql(ReadSqliteDb, GetInsertSql(false), GetSqlParam(entity)) > 0;
        }

        /// <summary>
        /// The target row is chosen by entity.FlowID, which AppendFormat writes into the WHERE
        /// clause (FlowID 5 produces "WHERE FlowID = 5"). Every other column is overwritten from
        /// GetSqlParam, and the method returns false when no row has that FlowID.
        /// </summary>
        [Description("更新打印机（根据flowid）")]
        public bool Update(PrinterInfoSetting entity)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat(@" UPDATE PrinterInfoSetting set ");
            strSql.AppendFormat(@" IsUser = @IsUser,IsPortPrint = @IsPortPrint,DrivePrintName = @DrivePrintName,PortPrintName = @PortPrintName ");
            strSql.AppendFormat(@" ,PrintPort = @PrintPort,Remark = @Remark,ModifyDate = @ModifyDate ");
            strSql.AppendFormat(@" WHERE FlowID = {0} ", entity.FlowID);
            return SqliteHelper.ExecuteSql(ReadSqliteDb, strSql.ToString(), GetSqlParam(entity)) > 0;
        }

        [Description("删除打印机（根据flowid）")]
        public bool Delete(long flowid)
        {
            StringBuilder sqlStr = new StringBuilder();
            // The lower-case flowid still matches the FlowID column, because SQLite column names
            // are not case-sensitive. Returns true only when a row was removed.
            sqlStr.AppendFormat(@" delete from PrinterInfoSetting where flowid =  @FlowID");
            SQLiteParameter[] para ={
                                              new SQLiteParameter("@FlowID",flowid)
                                          };
            return SqliteHelper.ExecuteSql(ReadSqliteDb, sqlStr.ToString(),para) > 0;
        }

        /// <summary>
        /// Items with FlowID above zero are updated in place and the rest are inserted as new rows.
        /// The per-item results are not checked, so the method returns true for every list,
        /// including an empty one.
        /// </summary>
        [Description("更新打印机（根据flowid）")]
        public bool UpdateList(List<PrinterInfoSetting> list)
        {
            foreach (PrinterInfoSetting item in list)
            {
                if (item.FlowID > 0)
                {
                    Update(item);
                }
                else
                {
                    Create(item);
                }
            }
            return true;
        }

    }
}
