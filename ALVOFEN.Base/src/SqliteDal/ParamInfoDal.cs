/*
 * Reads and writes named settings in the ParamInfo table of the ReadSqliteDb database, keyed by
 * paramno. Single-row calls bind paramno through GetKeyParam, and full-row writes bind every
 * column through GetSqlParam. GetList instead appends a caller-written WHERE text. There are two
 * update paths: Update(ParamInfo) rewrites every column, while Update(string, string) changes
 * currentvalue only and returns a row count.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Text;
using ALVOFEN.Base.Entity;
using ALVOFEN.DBUtility;
using ALVOFEN.Utility;

namespace ALVOFEN.Base.SqliteDal
{
    public class ParamInfoDal : RepositoryBase
    {
        public bool Exists(string paramno)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from ParamInfo");
            strSql.Append(" where ");
            strSql.Append(" paramno = @paramno  ");
            SQLiteParameter[] parameters = GetKeyParam(paramno);
            // True when the count query finds at least one row for the paramno.
            return SqliteHelper.Exists(ReadSqliteDb, strSql.ToString(), parameters);
        }

        /// <summary>
        /// paramno is the primary key, so adding a paramno that already exists breaks that
        /// constraint.
        /// </summary>
        public bool Add(ParamInfo entity)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into ParamInfo(");
            strSql.Append("paramno,paramname,currentvalue,defaultvalue,paramclass,notes");
            strSql.Append(") values (");
            strSql.Append("@paramno,@paramname,@currentvalue,@defaultvalue,@paramclass,@notes");
            strSql.Append(") ");
            SQLiteParameter[] parameters = GetSqlParam(entity);
            return SqliteHelper.ExecuteSql(ReadSqliteDb, strSql.ToString(), parameters) > 0;
        }
        /// <summary>
        /// Matches on paramno and writes it back unchanged along with the other columns. Returns
        /// false when no row has that paramno.
        /// </summary>
        public bool Update(ParamInfo entity)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update ParamInfo set ");
            strSql.Append(" paramno = @paramno , ");
            strSql.Append(" paramname = @paramname , ");
            strSql.Append(" currentvalue = @currentvalue , ");
            strSql.Append(" defaultvalue = @defaultvalue , ");
            strSql.Append(" paramclass = @paramclass , ");
            strSql.Append(" notes = @notes  ");
            strSql.Append(" where paramno=@paramno  ");

            SQLiteParameter[] parameters = GetSqlParam(entity);

            return SqliteHelper.ExecuteSql(ReadSqliteDb, strSql.ToString(), parameters) > 0;
        }
        public bool Delete(string paramno)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from ParamInfo ");
            strSql.Append(" where paramno=@paramno ");

            SQLiteParameter[] parameters = GetKeyParam(paramno);
            return SqliteHelper.ExecuteSql(ReadSqliteDb, strSql.ToString(), parameters) > 0;
        }
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM ParamInfo ");

            // strWhere is appended exactly as given. A blank or whitespace value returns every
            // row, and null throws on Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return SqliteHelper.Query(ReadSqliteDb, strSql.ToString());
        }
        /// <summary>
        /// Returns null when the paramno is absent; otherwise it maps the single matching row
        /// through GetEntity(DataRow).
        /// </summary>
        public ParamInfo GetEntity(string paramno)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select paramno, paramname, currentvalue, defaultvalue, paramclass, notes  ");
            strSql.Append("  from ParamInfo ");
            strSql.Append(" where paramno=@paramno ");
            SQLiteParameter[] parameters = GetKeyParam(paramno);

            DataSet ds = SqliteHelper.Query(ReadSqliteDb, strSql.ToString(), parameters);

            if (ds.Tables[0].Rows.Count > 0)
            {
                return GetEntity(ds.Tables[0].Rows[0]);
            }
            else return null;
        }
        public ParamInfo GetEntity(DataRow row)
        {
            return new ParamInfo()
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
        /// The parameter order matches the column order used by Add and Update.
        /// </summary>
        public SQLiteParameter[] GetSqlParam(ParamInfo entity)
        {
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
        public SQLiteParameter[] GetKeyParam(string paramno)
        {
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@paramno", DbType.String,30)};
            parameters[0].Value = paramno;
            return parameters;
        }

        public void CreateTable()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("CREATE TABLE ParamInfo (");
            sql.Append("[paramno] VARCHAR(30)  NOT NULL PRIMARY KEY,");
            sql.Append("[paramname] VARCHAR(64)  NULL,");
            sql.Append("[currentvalue] VARCHAR(64)  NULL,");
            sql.Append("[defaultvalue] VARCHAR(64)  NULL,");
            sql.Append("[paramclass] VARCHAR(30)  NULL,");
            sql.Append("[notes] VARCHAR(128)  NULL)");

            // The table is created only when it is missing, so existing parameters survive
            // repeated calls.
            if (!SqliteHelper.TabExists(ReadSqliteDb, "ParamInfo"))
            {
                SqliteHelper.ExecuteSql(ReadSqliteDb, sql.ToString());
            }
        }

        /// <summary>
        /// Returns the raw table, which has zero rows when the paramno is absent.
        /// </summary>
        public DataTable GetValue(string paramno)
        {
            string sql = @" select * from ParamInfo where paramno = @paramno ";
            return SqliteHelper.Query(ReadSqliteDb, sql,
                        new SQLiteParameter("@paramno", paramno)).Tables[0];
        }

        /// <summary>
        /// Changes currentvalue only and returns the number of rows updated, so an unknown paramno
        /// gives 0.
        /// </summary>
        public int Update(string paramno, string currentvalue)
        {
            string sql = @" update ParamInfo set currentvalue = @currentvalue where paramno = @paramno ";
            return SqliteHelper.ExecuteSql(ReadSqliteDb, sql,
                   new SQLiteParameter() { ParameterName = "@paramno", DbType = DbType.String, Size = 30, Value = paramno },
                   new SQLiteParameter() { ParameterName = "@currentvalue", DbType = DbType.String, Size = 64, Value = currentvalue });
        }
    }
}
