/*
 * Wraps SQLite access in static calls that each build a connection from the given string.
 * PrepareCommand is the shared step that opens the connection and binds text, transaction and
 * parameters to a command. Most calls dispose their connection before returning, while
 * ExecuteReader leaves it to the returned reader. ExecuteSqlTran runs a CommandInfo batch on one
 * connection in one transaction, and Exists and TabExists build on GetSingle to turn a count query
 * into a bool.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace ALVOFEN.DBUtility
{
    /// <summary>
    /// SQLite数据访问(每次调用按连接字符串新开连接)
    /// </summary>
    public class SqliteHelper
    {
        public static void CreateFile(string filePath)
        {
            SQLiteConnection.CreateFile(filePath);
        }

        public static int ExecuteSql(string connectionString, string sql, params SQLiteParameter[] parms)
        {
            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                PrepareCommand(cmd, conn, null, sql, parms);
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 事务中依次执行,返回影响的总行数;出错回滚并抛出
        /// </summary>
        public static int ExecuteSqlTran(string connectionString, List<CommandInfo> list)
        {
            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            {
                conn.Open();
                using (SQLiteTransaction trans = conn.BeginTransaction())
                using (SQLiteCommand cmd = new SQLiteCommand())
                {
                    int rows = 0;
                    foreach (CommandInfo info in list)
                    {
                        // The cast needs Parameters to be an actual SQLiteParameter array or null.
                        // A DbParameter[] holding SQLite parameters still fails with
                        // InvalidCastException.
                        PrepareCommand(cmd, conn, trans, info.CommandText, (SQLiteParameter[])info.Parameters);
                        rows += cmd.ExecuteNonQuery();
                        // The one command object is reused for every item, so without clearing,
                        // each statement would also carry the previous statement's parameters.
                        cmd.Parameters.Clear();
                    }
                    // A throw before this point leaves the transaction uncommitted, and its
                    // disposal rolls back the whole batch.
                    trans.Commit();
                    return rows;
                }
            }
        }

        public static object GetSingle(string connectionString, string sql, params SQLiteParameter[] parms)
        {
            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                PrepareCommand(cmd, conn, null, sql, parms);
                object obj = cmd.ExecuteScalar();
                return obj == System.DBNull.Value ? null : obj;
            }
        }

        public static bool Exists(string connectionString, string sql, params SQLiteParameter[] parms)
        {
            object obj = GetSingle(connectionString, sql, parms);
            // count(1) comes back as a 64-bit integer, so 0 gives false and 3 gives true. A null
            // scalar (NULL or no row) also gives false.
            return obj != null && System.Convert.ToInt64(obj) > 0;
        }

        public static bool TabExists(string connectionString, string tableName)
        {
            // Only entries of type 'table' count, so a view or index with the same name returns
            // false.
            return Exists(connectionString, "select count(1) from sqlite_master where type='table' and name=@name", new SQLiteParameter("@name", tableName));
        }

        public static DataSet Query(string connectionString, string sql, params SQLiteParameter[] parms)
        {
            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                PrepareCommand(cmd, conn, null, sql, parms);
                DataSet ds = new DataSet();
                // The first result table is named "ds", so callers read it as ds.Tables["ds"] or
                // Tables[0].
                new SQLiteDataAdapter(cmd).Fill(ds, "ds");
                return ds;
            }
        }

        /// <summary>
        /// 读取器关闭时连接随之关闭
        /// </summary>
        public static SQLiteDataReader ExecuteReader(string connectionString, string sql, params SQLiteParameter[] parms)
        {
            SQLiteConnection conn = new SQLiteConnection(connectionString);
            SQLiteCommand cmd = new SQLiteCommand();
            PrepareCommand(cmd, conn, null, sql, parms);
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public static void PrepareCommand(SQLiteCommand cmd, SQLiteConnection conn, SQLiteTransaction trans, string sql, SQLiteParameter[] parms)
        {
            // Opening only when not already open lets ExecuteSqlTran pass the connection it opened
            // for its transaction.
            if (conn.State != ConnectionState.Open) conn.Open();
            cmd.Connection = conn;
            cmd.CommandText = sql;
            cmd.Transaction = trans;
            // parms may be null, for example from a CommandInfo without parameters passed by
            // ExecuteSqlTran.
            if (parms != null) cmd.Parameters.AddRange(parms);
        }
    }
}
