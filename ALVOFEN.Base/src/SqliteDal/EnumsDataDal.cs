/*
 * Stores groups of code/name pairs in the EnumsData table of the ReadSqliteDb database and reads
 * them back. CreateTable must run before the other members, because the inserts and queries expect
 * the table to exist. Create first looks for a row with the same GroupNo, TypeID and TypeName.
 * When none exists, it inserts using the SQL from GetInsertSql and the values from GetSqlParam.
 * CreateByEnum sends each member of a .NET enum type through Create under one group, and GetList
 * returns a group's rows as entities.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SQLite;
using System.Data;
using ALVOFEN.Utility;
using ALVOFEN.Base.Entity;
using ALVOFEN.DBUtility;

namespace ALVOFEN.Base.SqliteDal
{
    /// <summary>
    /// 枚举组数据访问类
    /// </summary>
    public class EnumsDataDal : RepositoryBase
    {
        /// <summary>
        /// 如果表不存在，建表
        /// </summary>
        public void CreateTable()
        {
            string strSql = @"CREATE TABLE EnumsData(
                     FlowID INTEGER  NOT NULL PRIMARY KEY AUTOINCREMENT,
                     GroupNo         varchar(100)    NULL,
                     TypeID          varchar(100)    NULL,
                     TypeName        varchar(256)    NULL,
                     Remark          varchar(256)    NULL,
                     OperDate        datetime        NULL )";
            // The CREATE statement runs only when TabExists finds no EnumsData table, so calling
            // CreateTable on every start leaves existing data in place. An existing table keeps
            // its current columns even if this schema text changes.
            if (!SqliteHelper.TabExists(ReadSqliteDb, "EnumsData"))
            {
                SqliteHelper.ExecuteSql(ReadSqliteDb, strSql.ToString());
            }
        }
        /// <summary>
        /// 获取插入SQL语句
        /// </summary>
        /// <param name="ignore">ignore:true为忽略已经插入的数据,false:重复插入</param>
        /// <returns></returns>
        public string GetInsertSql(bool ignore)
        {
            StringBuilder strSql = new StringBuilder();
            // With ignore true the statement becomes INSERT OR IGNORE, so SQLite skips a row that
            // would break a constraint instead of failing. Here the only constraint is on FlowID,
            // which the statement never supplies.
            if (ignore)
            {
                strSql.Append("INSERT OR IGNORE INTO ");
            }
            else
            {
                strSql.Append("INSERT INTO ");
            }
            strSql.Append("EnumsData(");
            strSql.Append("GroupNo,TypeID,TypeName,Remark,OperDate");
            strSql.Append(") values (");
            // FlowID is left out so that SQLite assigns it through AUTOINCREMENT. The five
            // placeholders must match the names that GetSqlParam creates.
            strSql.Append("@GroupNo,@TypeID,@TypeName,@Remark,@OperDate");
            strSql.Append(") ");
            return strSql.ToString();
        }
        /// <summary>
        /// 获取插入参数
        /// </summary>
        public SQLiteParameter[] GetSqlParam(EnumsData entity)
        {
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@GroupNo", DbType.String,100),
					new SQLiteParameter("@TypeID", DbType.String,100),
					new SQLiteParameter("@TypeName", DbType.String,256),
					new SQLiteParameter("@Remark", DbType.String,256) ,
					new SQLiteParameter("@OperDate", DbType.DateTime)
					};
            // Positions follow the array above, from index 0 (@GroupNo) to index 4 (@OperDate), so
            // adding a column means changing both the array and these assignments.
            parameters[0].Value = entity.GroupNo.TryStr();
            parameters[1].Value = entity.TypeID.TryStr();
            parameters[2].Value = entity.TypeName.TryStr();
            parameters[3].Value = entity.Remark.TryStr();
            parameters[4].Value = entity.OperDate;
            return parameters;
        }
        /// <summary>
        /// 主键Param
        /// </summary>
        public SQLiteParameter[] GetKeyParam(int FlowID)
        {
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@FlowID", DbType.Int32,4)			};
            parameters[0].Value = FlowID;
            return parameters;
        }

        /// <summary>
        /// 获取枚举数据实体
        /// </summary>
        public EnumsData GetEntity(DataRow row)
        {
            // Reads every column by name, so the DataRow must come from a query that returns all
            // six columns, such as select *.
            return new EnumsData
            {
                FlowID = row["FlowID"].TryInt(),
                GroupNo = row["GroupNo"].TryStr(),
                TypeID = row["TypeID"].TryStr(),
                TypeName = row["TypeName"].TryStr(),
                Remark = row["Remark"].TryStr(),
                OperDate = row["OperDate"].TryDateTime(),
            };
        }

        /// <summary>
        /// Returns false without inserting when a row with the same GroupNo, TypeID and TypeName
        /// already exists. For example, calling Create("G","1","Red") twice inserts one row; on the
        /// second call the count query returns 1, so it returns false. Otherwise it returns whether
        /// the plain INSERT wrote a row.
        /// </summary>
        public bool Create(string GroupNo, string TypeID, string TypeName)
        {
            int count = DBUtility.SqliteHelper.GetSingle(ReadSqliteDb, @" select count(1) from EnumsData where GroupNo = @GroupNo and TypeID = @TypeID and TypeName=@TypeName ", new SQLiteParameter[]{
                new SQLiteParameter("@GroupNo",GroupNo.TryStr()),
                new SQLiteParameter("@TypeID",TypeID.TryStr()),
                    new SQLiteParameter("@TypeName",TypeName.TryStr())
            }).TryInt();
            if (count > 0) return false;
            // OperDate is not set in this initializer, so the stored date is whatever the
            // EnumsData entity holds by default.
            return SqliteHelper.ExecuteSql(ReadSqliteDb, GetInsertSql(false), GetSqlParam(new EnumsData()
            {
                GroupNo = GroupNo,
                TypeID = TypeID,
                TypeName = TypeName
            })) > 0;
        }

        /// <summary>
        /// Returns false only when EnumUtil yields no items for the type. The result of each Create
        /// call is discarded, so items already present are skipped and the method still returns
        /// true.
        /// </summary>
        public bool CreateByEnum(string GroupNo, Type enums)
        {
            List<EnumEntity> list = EnumUtil.GetEnumList(enums);
            if (list.Count == 0) return false;
            foreach (var item in list)
            {
                Create(GroupNo, item.ID.TryStr(), item.Name.TryStr());
            }
            return true;
        }

        public List<EnumsData> GetList(string GroupNo)
        {
            // TypeID is a varchar column, so the descending sort is text order: TypeIDs "2" and
            // "10" come back as "2" then "10".
            string strSql = @" select * from  EnumsData where GroupNo = @GroupNo order by TypeID desc ";
            DataSet ds = SqliteHelper.Query(ReadSqliteDb, strSql, new SQLiteParameter[]{
                new SQLiteParameter("@GroupNo",GroupNo)
            });
            return DataSetT.DataTableToIList<EnumsData>(ds.Tables[0]);
        }
    }
}
