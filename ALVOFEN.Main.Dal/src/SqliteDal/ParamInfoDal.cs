/*
 * Keeps named settings in the SQLite table ParamInfo, keyed by the text column paramno, each with
 * a name, current value, default value, class and notes. CreateTable has to run before the rest.
 * Add, Update, Delete and Exists build their SQL with StringBuilder and take values from
 * GetSqlParam or GetKeyParam, both of which bind by parameter name. GetEntity(string) reads one
 * row and passes it to GetEntity(DataRow) for mapping. GetValue and the two-argument Update read
 * or change one setting's current value directly.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using ALVOFEN.DBUtility;
using System.Data.SqlClient;
using ALVOFEN.Utility;
using ALVOFEN.Main.Entity;
using ALVOFEN.Main.Dal;
namespace ALVOFEN.Main.SqliteDal
{
    //数据访问
    public class ParamInfoDal : ALVOFEN.Main.Dal.RepositoryBase
    {
        #region 基本方法
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string paramno)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from ParamInfo");
            strSql.Append(" where ");
            strSql.Append(" paramno = @paramno  ");
            // Reusing GetKeyParam keeps the parameter name identical to the @paramno in the WHERE
            // clause.
            SQLiteParameter[] parameters = GetKeyParam(paramno);
            return SqliteHelper.Exists(ReadSqliteDb, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Entity.ParamInfo entity)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ParamInfo(");
            strSql.Append("paramno,paramname,currentvalue,defaultvalue,paramclass,notes");
            strSql.Append(") values (");
            strSql.Append("@paramno,@paramname,@currentvalue,@defaultvalue,@paramclass,@notes");
            strSql.Append(") ");
            SQLiteParameter[] parameters = GetSqlParam(entity);
            // paramno is the primary key, so adding an existing paramno is rejected by SQLite as a
            // constraint violation instead of overwriting the old row.
            return SqliteHelper.ExecuteSql(ReadSqliteDb, strSql.ToString(), parameters) > 0;
        }

        /// <summary>
        ///更新一条数据
        /// </summary>
        public bool Update(Entity.ParamInfo entity)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ParamInfo set ");
            // paramno is assigned to itself because the same @paramno value also picks the row in
            // WHERE, so this method cannot rename a key.
            strSql.Append(" paramno = @paramno , ");
            strSql.Append(" paramname = @paramname , ");
            strSql.Append(" currentvalue = @currentvalue , ");
            strSql.Append(" defaultvalue = @defaultvalue , ");
            strSql.Append(" paramclass = @paramclass , ");
            strSql.Append(" notes = @notes  ");
            strSql.Append(" where paramno=@paramno  ");
            SQLiteParameter[] parameters = GetSqlParam(entity);
            // False when no row has the given paramno; nothing is inserted in that case.
            return SqliteHelper.ExecuteSql(ReadSqliteDb, strSql.ToString(), parameters) > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string paramno)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ParamInfo ");
            strSql.Append(" where paramno=@paramno ");
            SQLiteParameter[] parameters = GetKeyParam(paramno);
            return SqliteHelper.ExecuteSql(ReadSqliteDb, strSql.ToString(), parameters) > 0;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM ParamInfo ");
            // strWhere is placed after WHERE exactly as given, so it must be a complete condition
            // over ParamInfo's columns; an empty or blank string returns every row, and null
            // throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return SqliteHelper.Query(ReadSqliteDb, strSql.ToString());
        }

        /// <summary>
        /// 获取实体
        /// </summary>
        public Entity.ParamInfo GetEntity(string paramno)
        {
            StringBuilder strSql = new StringBuilder();
            // The six columns are named explicitly so that GetEntity(DataRow) finds every name it
            // reads.
            strSql.Append("select paramno, paramname, currentvalue, defaultvalue, paramclass, notes  ");
            strSql.Append("  from ParamInfo ");
            strSql.Append(" where paramno=@paramno ");
            SQLiteParameter[] parameters = GetKeyParam(paramno);

            DataSet result = SqliteHelper.Query(ReadSqliteDb, strSql.ToString(), parameters);
            // paramno is the primary key, so at most one row can match; no match returns null.
            if (result.Tables[0].Rows.Count > 0)
            {
                return GetEntity(result.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// 获取实体
        /// </summary>
        public Entity.ParamInfo GetEntity(DataRow row)
        {
            Entity.ParamInfo entity = new Entity.ParamInfo();
            // Every column goes through TryStr, so the row must contain all six names read here.
            entity.paramno = row["paramno"].TryStr();
            entity.paramname = row["paramname"].TryStr();
            entity.currentvalue = row["currentvalue"].TryStr();
            entity.defaultvalue = row["defaultvalue"].TryStr();
            entity.paramclass = row["paramclass"].TryStr();
            entity.notes = row["notes"].TryStr();

            return entity;
        }

        /// <summary>
        /// SQL语句参数
        /// </summary>
        public SQLiteParameter[] GetSqlParam(Entity.ParamInfo entity)
        {
            // The sizes are only hints, since SQLite does not enforce VARCHAR lengths; a
            // 256-character value is accepted even though CreateTable declares 64.
            SQLiteParameter[] paramters ={
                    new SQLiteParameter("@paramno", DbType.String,30),
                    new SQLiteParameter("@paramname", DbType.String,64),
                    new SQLiteParameter("@currentvalue", DbType.String,256),
                    new SQLiteParameter("@defaultvalue", DbType.String,256),
                    new SQLiteParameter("@paramclass", DbType.String,30),
                    new SQLiteParameter("@notes", DbType.String,128)
            };
            paramters[0].Value = entity.paramno;
            paramters[1].Value = entity.paramname;
            paramters[2].Value = entity.currentvalue;
            paramters[3].Value = entity.defaultvalue;
            paramters[4].Value = entity.paramclass;
            paramters[5].Value = entity.notes;
            return paramters;
        }

        /// <summary>
        /// 主键查询参数
        /// </summary>
        public SQLiteParameter[] GetKeyParam(string paramno)
        {
            SQLiteParameter[] paramters ={
                new SQLiteParameter("@paramno", DbType.String,30)};
            paramters[0].Value = paramno;
            return paramters;
        }

        /// <summary>
        /// 创建表
        /// </summary>
        public void CreateTable()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("CREATE TABLE ParamInfo (");
            // Declaring paramno as PRIMARY KEY is what makes Add reject duplicates and lets at
            // most one row match any lookup by paramno.
            strSql.Append("[paramno] VARCHAR(30)  NOT NULL PRIMARY KEY,");
            strSql.Append("[paramname] VARCHAR(64)  NULL,");
            strSql.Append("[currentvalue] VARCHAR(64)  NULL,");
            strSql.Append("[defaultvalue] VARCHAR(64)  NULL,");
            strSql.Append("[paramclass] VARCHAR(30)  NULL,");
            strSql.Append("[notes] VARCHAR(128)  NULL)");

            // Checking first lets the method be called again harmlessly, where a bare CREATE TABLE
            // would fail on an existing table.
            if (!SqliteHelper.TabExists(ReadSqliteDb, "ParamInfo"))
            {
                SqliteHelper.ExecuteSql(ReadSqliteDb, strSql.ToString());
            }
        }
        public DataTable GetValue(string paramno)
        {
            string strSql = " select * from ParamInfo where paramno = @paramno ";
            // Returns every column of the matching row as a raw DataTable instead of mapping it to
            // an entity.
            return SqliteHelper.Query(ReadSqliteDb, strSql, new SQLiteParameter("@paramno", paramno)).Tables[0];
        }
        public int Update(string paramno, string currentvalue)
        {
            // Changes only currentvalue and leaves name, default and notes alone; because paramno
            // is unique, the returned count is 1 for a known paramno and 0 otherwise.
            string sql = " update ParamInfo set currentvalue = @currentvalue where paramno = @paramno ";
            return SqliteHelper.ExecuteSql(ReadSqliteDb, sql,
                new SQLiteParameter { ParameterName = "@paramno", DbType = DbType.String, Size = 30, Value = paramno },
                new SQLiteParameter { ParameterName = "@currentvalue", DbType = DbType.String, Size = 64, Value = currentvalue }
                );
        }
        #endregion
    }
}
