/*
 * Runs one parameterized statement per call, each on a connection of its own. Each public method
 * opens a new OleDbConnection, builds the command through Command, executes it and closes the
 * connection. The parameter array must not be null, because Command walks it with foreach; an
 * empty array runs the SQL with no parameters.
 */
using System;
using System.Data.OleDb;

namespace DAL
{
    /// <summary>
    /// 执行带参数的SQL语句. The parameters bind by position, in the order of their placeholders.
    /// </summary>
    public class SqlHelper
    {
        /// <summary>
        /// 执行增删改, 返回受影响的行数
        /// </summary>
        public static int ExecuteNonQuery(string connectionString, string sql, OleDbParameter[] paras)
        {
            OleDbConnection conn = new OleDbConnection(connectionString);
            conn.Open();
            int rows = Command(sql, conn, paras).ExecuteNonQuery();
            conn.Close();
            return rows;
        }

        /// <summary>
        /// 执行count查询, 返回第一个值
        /// </summary>
        public static int ExecuteQuery(string connectionString, string sql, OleDbParameter[] paras)
        {
            OleDbConnection conn = new OleDbConnection(connectionString);
            conn.Open();
            // Convert.ToInt32 turns a null scalar into 0.
            int count = Convert.ToInt32(Command(sql, conn, paras).ExecuteScalar());
            conn.Close();
            return count;
        }

        private static OleDbCommand Command(string sql, OleDbConnection conn, OleDbParameter[] paras)
        {
            OleDbCommand cmd = new OleDbCommand(sql, conn);
            foreach (OleDbParameter param in paras)
            {
                cmd.Parameters.Add(param);
            }
            return cmd;
        }
    }
}
