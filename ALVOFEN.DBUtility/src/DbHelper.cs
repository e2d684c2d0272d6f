/*
 * Wraps SQL Server access in static calls that each open their own connection from a connection
 * string and close it before returning. The reader methods are the exception: they hand the
 * connection to the returned reader. CommandInfo pairs SQL text with provider-neutral DbParameter
 * objects, so the same batch type serves both this class and SqliteHelper. Batch writes run in one
 * transaction that commits only after every command succeeds.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace ALVOFEN.DBUtility
{
    /// <summary>
    /// 一条SQL语句及其参数(SQLite或SQL Server参数)
    /// </summary>
    public class CommandInfo
    {
        public string CommandText { get; set; }
        public DbParameter[] Parameters { get; set; }
    }

    /// <summary>
    /// SQL Server数据访问
    /// </summary>
    public class DbHelper
    {
        public static bool TestConn(string connectionString)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    conn.Open();
                    return true;
                }
            }
            catch (SqlException)
            {
                // Only SqlException counts as a failed connection; other exceptions, such as one
                // from a malformed connection string, still propagate.
                return false;
            }
        }

        public static int ExecuteSql(string connectionString, string sql)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 事务中依次执行,返回影响的总行数;出错回滚并抛出
        /// </summary>
        public static int ExecuteSqlTran(string connectionString, List<CommandInfo> list)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlTransaction trans = conn.BeginTransaction())
                {
                    int rows = 0;
                    foreach (CommandInfo info in list)
                    {
                        using (SqlCommand cmd = new SqlCommand(info.CommandText, conn, trans))
                        {
                            if (info.Parameters != null) cmd.Parameters.AddRange(info.Parameters);
                            rows += cmd.ExecuteNonQuery();
                            // Clearing detaches the caller's parameter objects from this command,
                            // since a SqlParameter that belongs to one collection cannot be added
                            // to another.
                            cmd.Parameters.Clear();
                        }
                    }
                    // If any command throws, Commit is never reached, and disposing the
                    // uncommitted transaction rolls back every earlier command in the list.
                    trans.Commit();
                    return rows;
                }
            }
        }

        public static object GetSingle(string connectionString, string sql)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                conn.Open();
                object obj = cmd.ExecuteScalar();
                // DBNull becomes null, so callers test one value for both a NULL result and no
                // rows at all.
                return obj == System.DBNull.Value ? null : obj;
            }
        }

        /// <summary>
        /// 读取器关闭时连接随之关闭
        /// </summary>
        public static SqlDataReader ExecuteReader(string connectionString, string sql, params SqlParameter[] parms)
        {
            // No using block here, because the connection must outlive this method; disposing the
            // returned reader is what closes it.
            SqlConnection conn = new SqlConnection(connectionString);
            SqlCommand cmd = new SqlCommand(sql, conn);
            cmd.Parameters.AddRange(parms);
            conn.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Output and return-value parameters in parms are filled only once the returned reader is
        /// closed.
        /// </summary>
        public static SqlDataReader RunProcedure(string connectionString, string procName, SqlParameter[] parms)
        {
            SqlConnection conn = new SqlConnection(connectionString);
            SqlCommand cmd = new SqlCommand(procName, conn) { CommandType = CommandType.StoredProcedure };
            cmd.Parameters.AddRange(parms);
            conn.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }
    }
}
