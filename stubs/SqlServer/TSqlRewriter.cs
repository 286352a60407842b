// 替身说明：SQL Server 替身的语句改写部分，只改写本项目的 SQL 用到而 SQLite 没有的 T-SQL。
using System.Collections.Generic;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>
    /// 把 T-SQL 改写成 SQLite 的写法：len()、isnull()、字符串间的 +、
    /// 任意嵌套层次的 SELECT TOP n、newid()、datetime 列与文字的 between 比较。
    /// 其余原样保留（SQLite 本来就认 [COUNT] 这类写法）。
    /// </summary>
    internal static class TSqlRewriter
    {
        #region 词法

        /// <summary>
        /// 记号种类
        /// </summary>
        private enum Kind { Space, Word, Text, Symbol }

        /// <summary>
        /// 一个记号
        /// </summary>
        private struct Token
        {
            public Kind Kind;
            public string Value;
        }

        /// <summary>
        /// 切成记号：空白与注释、单词（含数字、[名字]、"名字"）、'字符串'、单个符号
        /// </summary>
        private static List<Token> Tokenize(string sql)
        {
            List<Token> tokens = new List<Token>();
            int i = 0;
            while (i < sql.Length)
            {
                int start = i;
                char c = sql[i];
                Kind kind;
                if (char.IsWhiteSpace(c))
                {
                    while (i < sql.Length && char.IsWhiteSpace(sql[i])) i++;
                    kind = Kind.Space;
                }
                else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    while (i < sql.Length && sql[i] != '\n') i++;
                    kind = Kind.Space;
                }
                else if (c == '/' && i + 1 < sql.Length && sql[i + 1] == '*')
                {
                    int end = sql.IndexOf("*/", i + 2);
                    i = end < 0 ? sql.Length : end + 2;
                    kind = Kind.Space;
                }
                else if (c == '\'')
                {
                    i++;
                    while (i < sql.Length)
                    {
                        if (sql[i] == '\'' && i + 1 < sql.Length && sql[i + 1] == '\'') i += 2;
                        else if (sql[i] == '\'') { i++; break; }
                        else i++;
                    }
                    kind = Kind.Text;
                }
                else if (c == '[' || c == '"')
                {
                    int end = sql.IndexOf(c == '[' ? ']' : '"', i + 1);
                    i = end < 0 ? sql.Length : end + 1;
                    kind = Kind.Word;
                }
                else if (char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$')
                {
                    while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '@' || sql[i] == '#' || sql[i] == '$' || sql[i] == '.' && char.IsDigit(c))) i++;
                    kind = Kind.Word;
                }
                else
                {
                    i++;
                    kind = Kind.Symbol;
                }
                tokens.Add(new Token { Kind = kind, Value = sql.Substring(start, i - start) });
            }
            return tokens;
        }

        /// <summary>
        /// 从 index 起第一个非空白记号的位置；没有则为 tokens.Count
        /// </summary>
        private static int NextSolid(List<Token> tokens, int index)
        {
            while (index < tokens.Count && tokens[index].Kind == Kind.Space) index++;
            return index;
        }

        /// <summary>
        /// 该位置的记号是否为给定的单词或符号（不分大小写）
        /// </summary>
        private static bool Is(List<Token> tokens, int index, string value)
        {
            return index < tokens.Count && string.Equals(tokens[index].Value, value, System.StringComparison.OrdinalIgnoreCase);
        }

        #endregion

        #region 改写

        /// <summary>
        /// newid() 的 SQLite 写法：36 个字符的 GUID 字符串，小写，与客户端 Guid.ToString() 的写法相同，
        /// 这样按读回的 ID 做 = 比较也能对上
        /// </summary>
        private const string NewIdExpression =
            "(lower(hex(randomblob(4))||'-'||hex(randomblob(2))||'-'||hex(randomblob(2))||'-'||hex(randomblob(2))||'-'||hex(randomblob(6))))";

        /// <summary>
        /// 改写一段 T-SQL（可含多条以分号分隔的语句）；dateColumns 为声明为 datetime 的列名
        /// </summary>
        public static string Rewrite(string sql, ICollection<string> dateColumns)
        {
            List<Token> tokens = Tokenize(sql);
            StringBuilder output = new StringBuilder();
            // 每一层括号（最外层算一层）记着该层 SELECT TOP 留下的 LIMIT，在该层结束处补上
            Stack<string> limits = new Stack<string>();
            limits.Push(null);
            Kind previous = Kind.Space;
            for (int i = 0; i < tokens.Count; i++)
            {
                Token token = tokens[i];
                string word = token.Value.ToLowerInvariant();
                int next = NextSolid(tokens, i + 1);
                if (token.Kind == Kind.Word && word == "select" && Is(tokens, next, "top"))
                {
                    // SELECT TOP n：去掉 TOP，记下本层的 LIMIT n
                    int at = NextSolid(tokens, next + 1);
                    limits.Pop();
                    // Only the one token after TOP is taken as the count, so forms SQL Server also
                    // allows, such as TOP (n) or TOP n PERCENT, do not become the intended LIMIT.
                    limits.Push(tokens[at].Value);
                    output.Append(token.Value);
                    i = at;
                }
                else if (token.Kind == Kind.Word && dateColumns.Contains(token.Value) && Is(tokens, next, "between"))
                {
                    // datetime 列 between a and b：两端如 SQL Server 那样转成日期再比较
                    int low = NextSolid(tokens, next + 1);
                    int high = NextSolid(tokens, NextSolid(tokens, low + 1) + 1);
                    output.Append(token.Value + " between SQLDATE(" + tokens[low].Value + ") and SQLDATE(" + tokens[high].Value + ")");
                    i = high;
                }
                else if (token.Kind == Kind.Word && (word == "len" || word == "isnull") && Is(tokens, next, "("))
                {
                    // LEN becomes length, which also counts trailing spaces: for 'ab  ' SQL
                    // Server's LEN gives 2 and this gives 4.
                    output.Append(word == "len" ? "length" : "ifnull");
                }
                else if (token.Kind == Kind.Word && word == "newid" && Is(tokens, next, "(") && Is(tokens, NextSolid(tokens, next + 1), ")"))
                {
                    // The value is stored as text rather than as a 16-byte uniqueidentifier as in
                    // SQL Server.
                    output.Append(NewIdExpression);
                    i = NextSolid(tokens, next + 1);
                }
                else if (token.Value == "(")
                {
                    limits.Push(null);
                    output.Append("(");
                }
                else if (token.Value == ")" || token.Value == ";")
                {
                    AppendLimit(output, limits.Peek());
                    if (token.Value == ")" && limits.Count > 1) limits.Pop();
                    else { limits.Pop(); limits.Push(null); }
                    output.Append(token.Value);
                }
                else if (token.Value == "+" && (previous == Kind.Text || next < tokens.Count && tokens[next].Kind == Kind.Text))
                {
                    // 与字符串常量相加即字符串拼接，如 (select …)+'%'
                    output.Append("||");
                }
                else
                {
                    // Everything else is copied as is, including + between two string columns,
                    // which SQLite adds as numbers while SQL Server concatenates them.
                    output.Append(token.Value);
                }
                if (token.Kind != Kind.Space) previous = token.Kind;
            }
            AppendLimit(output, limits.Peek());
            return output.ToString();
        }

        /// <summary>
        /// 在本层末尾补上 LIMIT n
        /// </summary>
        private static void AppendLimit(StringBuilder output, string limit)
        {
            if (limit != null) output.Append(" LIMIT " + limit + " ");
        }

        #endregion
    }
}
