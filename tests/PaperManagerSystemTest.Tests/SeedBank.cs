using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Common;

namespace PaperManagerSystemTest.Tests
{
    /// <summary>
    /// 测试题库：知识点、试题（RTF 内容与答案）、试卷目录
    /// </summary>
    internal static class SeedBank
    {
        /// <summary>
        /// 中文写成 \uN? 的 RTF
        /// </summary>
        public static string Rtf(string Text)
        {
            StringBuilder sb = new StringBuilder("{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 SimSun;}}\\f0\\fs21 ");
            foreach (char c in Text)
            {
                if (c < 128) sb.Append(c); else sb.Append("\\u" + (int)c + "?");
            }
            return sb.Append("\\par}").ToString();
        }

        private static void Insert(DataService Data, string Sql, params object[] Values)
        {
            List<IDataParameter> param = new List<IDataParameter>();
            // Parameters are named @p0, @p1 and so on in the order given, one for each ? mark.
            foreach (object v in Values) param.Add(new SqlParameter("@p" + param.Count, v));
            Data.ExcuteCommand(Sql, param);
        }

        public static void Run()
        {
            DataService Data = new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);
            string Kp = "insert into BIZ_NRM_KNOWLEDGEPOINT (COL_NRM_CODE, COL_NRM_PARENTID, COL_NRM_NAME, COL_NRM_ISKNOWLEDGE, COL_NRM_ORDERNO) values (?, ?, ?, ?, ?)";
            // A knowledge point's code is its parent's code plus three or six digits. Roots have
            // an empty parent id, and the order number repeats the code.
            Insert(Data, Kp, "000001000001", "", "函数", "否", "000001000001");
            Insert(Data, Kp, "000001000001000001", "000001000001", "一次函数", "否", "000001000001000001");
            Insert(Data, Kp, "000001000001001", "000001000001", "定义域", "是", "000001000001001");
            Insert(Data, Kp, "000001000001002", "000001000001", "值域", "是", "000001000001002");
            Insert(Data, Kp, "000001000001002001", "000001000001002", "值域求法", "是", "000001000001002001");
            Insert(Data, Kp, "000001000002", "", "几何", "否", "000001000002");
            Insert(Data, Kp, "000001000002001", "000001000002", "勾股定理", "是", "000001000002001");
            // 题型：单项选择题 001001000001，填空题 001001000003，简答题 001001000005；难度：容易 001002000001，中等 001002000003
            string Q = "insert into BIZ_NRM_QUESTIONS (COL_NRM_QUESNUM, COL_NRM_CODE, COL_NRM_TYPE, COL_NRM_DIFFICULTY, COL_NRM_KNOWLEDGELIST, COL_NRM_ONEBARNAME, COL_NRM_TWOBARNAME, COL_NRM_RTFCONTENT, COL_NRM_TEXTCONTENT, COL_NRM_ANSWER) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            // Knowledge lists are wrapped in bars. Q006 has no bar names and points only at the
            // third-level point 值域求法.
            string[][] Rows = {
                new[] { "Q001", "001001000001", "001002000001", "|000001000001001|", "000001000001", "000001000001000001", "函数y=2x+1的定义域是", "答案全体实数" },
                new[] { "Q002", "001001000001", "001002000001", "|000001000001002|", "000001000001", "000001000001000001", "函数y=x*x的值域是", "答案非负数" },
                new[] { "Q003", "001001000001", "001002000001", "|000001000001001|", "000001000001", "000001000001000001", "函数y=1/x的定义域是", "答案不为零" },
                new[] { "Q004", "001001000005", "001002000003", "|000001000002001|", "000001000002", "", "直角边为3和4求斜边", "答案斜边为5" },
                new[] { "Q005", "001001000005", "001002000003", "|000001000002001|", "000001000002", "", "叙述勾股定理", "答案平方和" },
                new[] { "Q0010", "001001000001", "001002000003", "|000001000002001|", "000001000002", "", "勾股数3,4,5", "答案是" },
                new[] { "Q006", "001001000001", "001002000003", "|000001000001002001|", "", "", "求y=x+1的值域", "答案全体实数" } };
            foreach (string[] r in Rows)
            {
                // Column 0 fills both the question number and the code. The question text fills
                // both the RTF and the plain-text content, while the answer is stored only as RTF.
                Insert(Data, Q, r[0], r[0], r[1], r[2], r[3], r[4], r[5], Rtf(r[6]), r[6], Rtf(r[7]));
            }
            // A single root catalog with an empty parent, in the same form the paper library test
            // uses for LB.
            Insert(Data, "insert into BIZ_NRM_PAPERCATLOG (COL_NRM_CODE, COL_NRM_NAME, COL_NRM_PARENTID, COL_NRM_ORDERNO) values (?, ?, ?, ?)", "01", "期中试卷", "", "01");
        }
    }
}
