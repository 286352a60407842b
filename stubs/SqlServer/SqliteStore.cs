// 替身说明：SQL Server 替身的存储部分，用 SQLite 文件代替 SQL Server 的数据库。
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>
    /// 一个结果集：列名、声明类型和各行的值
    /// </summary>
    internal class ResultSet
    {
        /// <summary>
        /// 列名
        /// </summary>
        public List<string> Names = new List<string>();

        /// <summary>
        /// 列在表中声明的类型（表达式列为空串）
        /// </summary>
        public List<string> DeclaredTypes = new List<string>();

        /// <summary>
        /// 各行的值，NULL 为 DBNull
        /// </summary>
        public List<object[]> Rows = new List<object[]>();
    }

    /// <summary>
    /// 一个批处理的执行结果
    /// </summary>
    internal class BatchResult
    {
        /// <summary>
        /// 查询得到的结果集
        /// </summary>
        public List<ResultSet> Sets = new List<ResultSet>();

        /// <summary>
        /// insert/update/delete 影响的行数；没有这类语句时为 -1
        /// </summary>
        public int RowsAffected = -1;
    }

    /// <summary>
    /// 共用一个 SQLite 连接执行改写后的语句，各会话排队使用
    /// </summary>
    internal class SqliteStore
    {
        #region 字段

        private readonly SqliteConnection connection;
        private readonly object gate = new object();

        /// <summary>
        /// 各表中声明为 datetime 的列名
        /// </summary>
        private readonly HashSet<string> dateColumns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        #endregion

        #region 构造

        /// <summary>
        /// 打开（或新建）SQLite 文件
        /// </summary>
        public SqliteStore(string path)
        {
            SqliteFunction.RegisterFunction(typeof(SqlDateFunction));
            this.connection = new SqliteConnection("Data Source=" + path + ";Version=3");
            this.connection.Open();
            this.FindDateColumns();
        }

        #endregion

        #region 执行

        /// <summary>
        /// 执行 T-SQL 建库脚本：以单独一行的 GO 分段，逐段执行
        /// </summary>
        public void RunScript(string script)
        {
            foreach (string part in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                if (part.Trim().Length > 0)
                {
                    this.Execute(part, new List<KeyValuePair<string, object>>());
                }
            }
            this.FindDateColumns();
        }

        /// <summary>
        /// 记下声明为 datetime 的列，并为每列建插入触发器：写入的文字如 SQL Server 那样转成日期，
        /// 存成能按文字比较先后的 yyyy-MM-dd HH:mm:ss.fff
        /// </summary>
        private void FindDateColumns()
        {
            List<string> tables = new List<string>();
            foreach (object[] row in this.Execute("select name from sqlite_master where type = 'table'", new List<KeyValuePair<string, object>>()).Sets[0].Rows)
            {
                tables.Add((string)row[0]);
            }
            foreach (string table in tables)
            {
                foreach (object[] column in this.Execute("pragma table_info([" + table + "])", new List<KeyValuePair<string, object>>()).Sets[0].Rows)
                {
                    string name = (string)column[1];
                    if (!string.Equals((string)column[2], "datetime", StringComparison.OrdinalIgnoreCase)) continue;
                    this.dateColumns.Add(name);
                    // Only inserts are converted; a datetime column changed by update keeps the
                    // text as written, while SQL Server converts it there too.
                    this.Execute("create trigger if not exists [" + table + "_" + name + "_date] after insert on [" + table + "] begin update [" + table
                        + "] set [" + name + "] = SQLDATE(NEW.[" + name + "]) where rowid = NEW.rowid; end", new List<KeyValuePair<string, object>>());
                }
            }
        }

        /// <summary>
        /// 改写并执行一个 T-SQL 批处理，参数按名字绑定（如 @p0）
        /// </summary>
        public BatchResult Execute(string tsql, List<KeyValuePair<string, object>> parameters)
        {
            string sql = TSqlRewriter.Rewrite(tsql, this.dateColumns);
            BatchResult result = new BatchResult();
            // All sessions share one SQLite connection, so a transaction begun in one session also
            // covers statements from the others, unlike SQL Server's per-session transactions.
            lock (this.gate)
            {
                using (SqliteCommand command = this.connection.CreateCommand())
                {
                    command.CommandText = sql;
                    foreach (KeyValuePair<string, object> p in parameters)
                    {
                        command.Parameters.Add(new SqliteParameter(p.Key, p.Value));
                    }
                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        do
                        {
                            if (reader.FieldCount > 0)
                            {
                                result.Sets.Add(this.ReadSet(reader));
                            }
                        }
                        while (reader.NextResult());
                        // At most one count is reported, and only when the rewritten batch starts
                        // with insert, update or delete; SQL Server reports a count for each such
                        // statement.
                        if (Regex.IsMatch(sql, @"^\s*(insert|update|delete)\b", RegexOptions.IgnoreCase))
                        {
                            result.RowsAffected = Math.Max(reader.RecordsAffected, 0);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 读出当前结果集的全部行
        /// </summary>
        private ResultSet ReadSet(SqliteDataReader reader)
        {
            ResultSet set = new ResultSet();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                set.Names.Add(reader.GetName(i));
                set.DeclaredTypes.Add(reader.GetDataTypeName(i) ?? string.Empty);
            }
            while (reader.Read())
            {
                object[] row = new object[reader.FieldCount];
                for (int i = 0; i < row.Length; i++)
                {
                    row[i] = reader.IsDBNull(i) ? DBNull.Value : reader.GetValue(i);
                }
                set.Rows.Add(row);
            }
            return set;
        }

        #endregion
    }

    /// <summary>
    /// SQLDATE(文字)：按 SQL Server 把文字转成 datetime 的规则读日期（月/日/年，年在前时为年/月/日，
    /// 可带时间与 AM/PM），返回 yyyy-MM-dd HH:mm:ss；读不懂时报转换错误
    /// </summary>
    [SqliteFunction(Name = "SQLDATE", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class SqlDateFunction : SqliteFunction
    {
        /// <summary>
        /// 日期文字：三段数字，可带 时:分[:秒] 与 AM/PM
        /// </summary>
        private static readonly Regex DatePattern = new Regex(
            @"^\s*(\d{1,4})[-/.](\d{1,2})[-/.](\d{1,4})(?:\s+(\d{1,2}):(\d{1,2})(?::(\d{1,2}))?\s*([AP]M)?)?\s*$", RegexOptions.IgnoreCase);

        /// <summary>
        /// 转换一个值；NULL 仍为 NULL
        /// </summary>
        public override object Invoke(object[] args)
        {
            if (args[0] == null || args[0] is DBNull) return DBNull.Value;
            // Only numeric dates with separators are read, so forms SQL Server also takes, such as
            // unseparated yyyymmdd or month names, raise the conversion error here.
            Match m = DatePattern.Match(Convert.ToString(args[0], CultureInfo.InvariantCulture));
            if (!m.Success) throw new FormatException("Conversion failed when converting date and/or time from character string.");
            Func<int, int> part = delegate (int i) { return m.Groups[i].Success ? int.Parse(m.Groups[i].Value) : 0; };
            bool yearFirst = m.Groups[1].Value.Length > 2;
            int hour = m.Groups[7].Success ? part(4) % 12 + (m.Groups[7].Value.ToUpperInvariant() == "PM" ? 12 : 0) : part(4);
            // A two-digit year is used as written, so 1/2/24 becomes year 24 here, whereas SQL
            // Server reads it as 2024.
            DateTime date = new DateTime(yearFirst ? part(1) : part(3), yearFirst ? part(2) : part(1), yearFirst ? part(3) : part(2), hour, part(5), part(6));
            return date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }
}
