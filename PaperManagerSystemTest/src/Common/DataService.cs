/*
 * Runs SQL against SQL Server. Each call opens its own connection inside a using block, so the
 * connection is closed when the call returns. The overloads that take parameters send the SQL
 * through CreateCommand. CreateCommand rewrites each ? outside quoted literals into @p0, @p1 and
 * so on, and binds the list values by position. The overloads without parameters pass null, so
 * their SQL is sent unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace Common
{
    /// <summary>
    /// 数据服务：通过System.Data.SqlClient访问SQL Server，每次调用打开并关闭一个连接
    /// </summary>
    public class DataService
    {
        #region 私有字段
        private string m_ConnectionString;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="server">服务器名</param>
        /// <param name="database">数据库名</param>
        /// <param name="user">用户名</param>
        /// <param name="password">密码</param>
        public DataService(string server, string database, string user, string password)
        {
            // Only these four keys are set; every other connection option keeps the SqlClient
            // default.
            this.m_ConnectionString = "server=" + server + ";database=" + database + ";user=" + user + ";password=" + password;
        }
        #endregion

        #region 方法
        /// <summary>
        /// 执行SQL命令
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <returns>受影响的行数</returns>
        public int ExcuteCommand(string sql)
        {
            // A null list skips the ? rewriting, so a literal ? in sql is sent as is.
            return this.ExcuteCommand(sql, null);
        }

        /// <summary>
        /// 执行带参数的SQL命令，参数值以?占位，按列表顺序对应
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="parameters">参数列表</param>
        /// <returns>受影响的行数</returns>
        public int ExcuteCommand(string sql, List<IDataParameter> parameters)
        {
            using (SqlConnection conn = new SqlConnection(this.m_ConnectionString))
            {
                // The command is built before Open because the connection only has to be open when
                // the command executes.
                SqlCommand comm = this.CreateCommand(conn, sql, parameters);
                conn.Open();
                // Returning inside the using block disposes the connection after the row count has
                // been read.
                return comm.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 执行查询，返回第一行第一列的值
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <returns>第一行第一列的值；没有行时返回null</returns>
        public object ExcuteScalar(string sql)
        {
            return this.ExcuteScalar(sql, null);
        }

        /// <summary>
        /// 执行带参数的查询，返回第一行第一列的值，参数值以?占位，按列表顺序对应
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="parameters">参数列表</param>
        /// <returns>第一行第一列的值；没有行时返回null</returns>
        public object ExcuteScalar(string sql, List<IDataParameter> parameters)
        {
            using (SqlConnection conn = new SqlConnection(this.m_ConnectionString))
            {
                SqlCommand comm = this.CreateCommand(conn, sql, parameters);
                conn.Open();
                // ExecuteScalar returns null when there is no row, and DBNull when the first cell
                // holds SQL NULL.
                return comm.ExecuteScalar();
            }
        }

        /// <summary>
        /// 执行查询，返回数据表
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <returns>数据表</returns>
        public DataTable GetDataTable(string sql)
        {
            return this.GetDataTable(sql, null);
        }

        /// <summary>
        /// 执行带参数的查询，返回数据表，参数值以?占位，按列表顺序对应
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="parameters">参数列表</param>
        /// <returns>数据表</returns>
        public DataTable GetDataTable(string sql, List<IDataParameter> parameters)
        {
            using (SqlConnection conn = new SqlConnection(this.m_ConnectionString))
            {
                SqlCommand comm = this.CreateCommand(conn, sql, parameters);
                DataTable table = new DataTable();
                // Fill opens a closed connection by itself and closes it again, which is why this
                // method has no Open call.
                SqlDataAdapter adapter = new SqlDataAdapter(comm);
                adapter.Fill(table);
                return table;
            }
        }

        /// <summary>
        /// 创建命令：把字符串常量以外的?依次换成@p0、@p1……，并按列表顺序加入参数值
        /// </summary>
        /// <param name="conn">数据库连接</param>
        /// <param name="sql">SQL语句</param>
        /// <param name="parameters">参数列表，可为null</param>
        /// <returns>SQL命令</returns>
        private SqlCommand CreateCommand(SqlConnection conn, string sql, List<IDataParameter> parameters)
        {
            SqlCommand comm = new SqlCommand();
            comm.Connection = conn;
            comm.CommandType = CommandType.Text;
            if (parameters == null)
            {
                comm.CommandText = sql;
                return comm;
            }

            StringBuilder sb = new StringBuilder();
            // This flag is true while the scan is inside a single-quoted literal, so a ? inside
            // quotes stays text.
            bool inString = false;
            int index = 0;
            foreach (char c in sql)
            {
                if (c == '\'')
                {
                    // 字符串中的''会切换两次，状态不变
                    inString = !inString;
                }
                // Example: "where a = ? and b = 'x?'" becomes "where a = @p0 and b = 'x?'".
                if (c == '?' && !inString)
                {
                    sb.Append("@p" + index);
                    // Placeholders are counted here, and the parameters below are numbered by list
                    // position. The count of ? marks and the list length must therefore match.
                    index++;
                }
                else
                {
                    sb.Append(c);
                }
            }
            comm.CommandText = sb.ToString();

            for (int i = 0; i < parameters.Count; i++)
            {
                // Only the value is taken; the parameter's own name, such as @num, and its
                // declared type are ignored.
                object value = parameters[i].Value;
                // A parameter whose value is null counts as not supplied, so null is turned into
                // DBNull to send SQL NULL.
                comm.Parameters.AddWithValue("@p" + i, value == null ? DBNull.Value : value);
            }
            return comm;
        }
        #endregion
    }
}
