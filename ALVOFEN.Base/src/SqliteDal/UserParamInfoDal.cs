/*
 * Stores named settings in the ParamInfo table of the ShopReadSqliteDb database, one row per
 * paramno, which is the primary key. Add and Update share the full parameter set from GetSqlParam,
 * while Exists, Delete and GetEntity(string) bind only the key through GetKeyParam.
 * GetEntity(DataRow) maps rows to ParamInfo objects. GetValue and the two-argument Update read and
 * write a single setting's row. Only CreateTable creates the table, so it must run before any of
 * the other methods.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;
using ALVOFEN.DBUtility;
using ALVOFEN.Utility;
using ALVOFEN.Base.Entity;


namespace ALVOFEN.Base.SqliteDal
{
    /// <summary>
    /// 数据访问类:UserParamInfoDal
    /// </summary>
    public class UserParamInfoDal : RepositoryBase
    {
        #region UserParamInfoDal 成员

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string paramno)
        {
            StringBuilder strSql = new StringBuilder();
            // SqliteHelper.Exists is given a count(1) query. Because paramno is the key, the count
            // is at most one.
            strSql.Append("select count(1) from ParamInfo");
            strSql.Append(" where ");
            strSql.Append(" paramno = @paramno  ");
            SQLiteParameter[] parameters = GetKeyParam(paramno);
            return SqliteHelper.Exists(ShopReadSqliteDb, strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(ALVOFEN.Base.Entity.ParamInfo entity)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ParamInfo(");
            strSql.Append("paramno,paramname,currentvalue,defaultvalue,paramclass,notes");
            strSql.Append(") values (");
            // A second Add with a paramno already in the table breaks the PRIMARY KEY, so Exists
            // is the way to check beforehand.
            strSql.Append("@paramno,@paramname,@currentvalue,@defaultvalue,@paramclass,@notes");
            strSql.Append(") ");
            SQLiteParameter[] parameters = GetSqlParam(entity);
            return SqliteHelper.ExecuteSql(ShopReadSqliteDb, strSql.ToString(), parameters) > 0;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(ALVOFEN.Base.Entity.ParamInfo entity)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ParamInfo set ");
            strSql.Append(" paramno = @paramno , ");
            strSql.Append(" paramname = @paramname , ");
            strSql.Append(" currentvalue = @currentvalue , ");
            strSql.Append(" defaultvalue = @defaultvalue , ");
            strSql.Append(" paramclass = @paramclass , ");
            strSql.Append(" notes = @notes  ");
            // paramno is set to its own value, so this method cannot rename a key. It returns
            // false when no row has the entity's paramno.
            strSql.Append(" where paramno=@paramno  ");
            SQLiteParameter[] parameters = GetSqlParam(entity);
            return SqliteHelper.ExecuteSql(ShopReadSqliteDb, strSql.ToString(), parameters) > 0;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string paramno)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ParamInfo ");
            // Returns true when the row was removed and false when the paramno was not present.
            strSql.Append(" where paramno=@paramno ");
            SQLiteParameter[] parameters = GetKeyParam(paramno);
            return SqliteHelper.ExecuteSql(ShopReadSqliteDb, strSql.ToString(), parameters) > 0;
        }
        /// <summary>
        /// 获取记录列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM ParamInfo ");
            // strWhere is appended as SQL text after " where "; for example, "paramclass='A'"
            // produces "select *  FROM ParamInfo  where paramclass='A'". An empty or
            // whitespace-only string returns every row, and a null one throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return SqliteHelper.Query(ShopReadSqliteDb, strSql.ToString());
        }

        /// <summary>
        /// 获取记录
        /// </summary>
        public ALVOFEN.Base.Entity.ParamInfo GetEntity(string paramno)
        {
            StringBuilder strSql = new StringBuilder();
            // This column list names exactly the six columns GetEntity(DataRow) reads, so the two
            // must change together.
            strSql.Append("select paramno, paramname, currentvalue, defaultvalue, paramclass, notes  ");
            strSql.Append("  from ParamInfo ");
            strSql.Append(" where paramno=@paramno ");
            SQLiteParameter[] parameters = GetKeyParam(paramno);
            DataSet ds = SqliteHelper.Query(ShopReadSqliteDb, strSql.ToString(), parameters);
            // Returns null when the key is absent, otherwise the single matching row.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return GetEntity(ds.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 获取实体
        /// </summary>
        public ALVOFEN.Base.Entity.ParamInfo GetEntity(DataRow row)
        {
            // Reads the six columns by name, so the row must come from a query that returns all of
            // them, such as GetEntity(string) or select *.
            return new ALVOFEN.Base.Entity.ParamInfo
            {
                paramno = row["paramno"].TryStr(),
                paramname = row["paramname"].TryStr(),
                currentvalue = row["currentvalue"].TryStr(),
                defaultvalue = row["defaultvalue"].TryStr(),
                paramclass = row["paramclass"].TryStr(),
                notes = row["notes"].TryStr(),
            };
        }
        /// <summary>
        /// 获取参数
        /// </summary>
        public SQLiteParameter[] GetSqlParam(ALVOFEN.Base.Entity.ParamInfo entity)
        {
            // Values are bound as the entity holds them, without TryStr. The six names cover every
            // placeholder used by the INSERT in Add and the SET list in Update.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@paramno", DbType.String,30),
					new SQLiteParameter("@paramname", DbType.String,64),
					new SQLiteParameter("@currentvalue", DbType.String,256),
					new SQLiteParameter("@defaultvalue", DbType.String,256),
					new SQLiteParameter("@paramclass", DbType.String,30),
                    new SQLiteParameter("@notes", DbType.String,128)};
            parameters[0].Value = entity.paramno;
            parameters[1].Value = entity.paramname;
            parameters[2].Value = entity.currentvalue;
            parameters[3].Value = entity.defaultvalue;
            parameters[4].Value = entity.paramclass;
            parameters[5].Value = entity.notes;
            return parameters;
        }
        /// <summary>
        /// 获取主键参数
        /// </summary>
        public SQLiteParameter[] GetKeyParam(string paramno)
        {
            // This single @paramno parameter is shared by Exists, Delete and GetEntity(string), so
            // its name must match the placeholder in each of their queries.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@paramno", DbType.String,30)			};
            parameters[0].Value = paramno;
            return parameters;
        }


        /// <summary>
        /// 建表
        /// </summary>
        public void CreateTable()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("CREATE TABLE ParamInfo (");
            strSql.Append("[paramno] VARCHAR(30)  NOT NULL PRIMARY KEY,");
            strSql.Append("[paramname] VARCHAR(64)  NULL,");
            strSql.Append("[currentvalue] VARCHAR(64)  NULL,");
            strSql.Append("[defaultvalue] VARCHAR(64)  NULL,");
            strSql.Append("[paramclass] VARCHAR(30)  NULL,");
            strSql.Append("[notes] VARCHAR(128)  NULL)");
            // The CREATE runs only when the table is missing; an existing ParamInfo table keeps
            // its current columns.
            if (!SqliteHelper.TabExists(ShopReadSqliteDb, "ParamInfo"))
            {
                SqliteHelper.ExecuteSql(ShopReadSqliteDb, strSql.ToString());
            }
        }
        /// <summary>
        /// 获取配置
        /// </summary>
        public DataTable GetValue(string paramno)
        {
            // Returns the whole DataTable rather than a single value. The table has no rows when
            // paramno is absent and at most one otherwise.
            string strSql = @" select * from ParamInfo where paramno = @paramno ";
            return SqliteHelper.Query(ShopReadSqliteDb, strSql, new SQLiteParameter[]{
            new SQLiteParameter("@paramno",paramno)}).Tables[0];
        }
        /// <summary>
        /// 修改配置
        /// </summary>
        public int Update(string paramno, string currentvalue)
        {
            // Changes only currentvalue and returns the affected row count: 1 when paramno exists
            // and 0 when it does not.
            string strSql = @" update ParamInfo set currentvalue = @currentvalue where paramno = @paramno ";
            return SqliteHelper.ExecuteSql(ShopReadSqliteDb, strSql, new SQLiteParameter[]{
            new SQLiteParameter(){ParameterName = "@paramno",DbType=DbType.String, Size=30,Value=paramno},
            new SQLiteParameter(){ParameterName = "@currentvalue",DbType=DbType.String, Size=64,Value=currentvalue},

            });
        }

        #endregion

    }
}
