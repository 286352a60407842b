/*
 * Reads, checks and inserts paper-composition schemes in the BIZ_NRM_PAPERSCHEME table, keyed by
 * the scheme name kept in PaperHeader. Each of the nine string properties maps one-to-one onto a
 * COL_NRM_ column. All three static methods go through one shared DataService, passing values as
 * parameters whose list order matches the ? placeholders. GetPaperScheme turns a row into an
 * object, CheckPaperschema counts rows with a given name, and SavePaperSchema inserts one row. The
 * insert does not look for an existing name itself, so callers that want unique names use
 * CheckPaperschema first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Common;

namespace PaperManagerSystemTest
{
    /// <summary>
    /// 组卷方案
    /// </summary>
    public class PaperScheme
    {
        #region 私有字段
        /// <summary>
        /// 读写方案表的数据服务
        /// </summary>
        private static DataService s_Data = new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);
        /// <summary>
        /// All fields are strings, including the test time, creation time and score, so no format
        /// or range is enforced here; whatever text is set is what gets written.
        /// </summary>
        private string m_PaperHeader;
        private string m_OneName;
        private string m_TwoName;
        private string m_PrimaryTitle;
        private string m_SecondaryTitle;
        private string m_TestTime;
        private string m_CreateTime;
        private string m_Score;
        private string m_TemplateType;
        #endregion

        #region 属性
        /// <summary>
        /// 方案名称（试卷标题）
        /// </summary>
        public string PaperHeader
        {
            get { return m_PaperHeader; }
            set { m_PaperHeader = value; }
        }
        /// <summary>
        /// 试卷标题
        /// </summary>
        public string OneName
        {
            get { return m_OneName; }
            set { m_OneName = value; }
        }
        /// <summary>
        /// 副标题
        /// </summary>
        public string TwoName
        {
            get { return m_TwoName; }
            set { m_TwoName = value; }
        }
        /// <summary>
        /// 一级编号
        /// </summary>
        public string PrimaryTitle
        {
            get { return m_PrimaryTitle; }
            set { m_PrimaryTitle = value; }
        }
        /// <summary>
        /// 二级编号
        /// </summary>
        public string SecondaryTitle
        {
            get { return m_SecondaryTitle; }
            set { m_SecondaryTitle = value; }
        }
        /// <summary>
        /// 考试时间
        /// </summary>
        public string TestTime
        {
            get { return m_TestTime; }
            set { m_TestTime = value; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTime
        {
            get { return m_CreateTime; }
            set { m_CreateTime = value; }
        }
        /// <summary>
        /// 试卷总分
        /// </summary>
        public string Score
        {
            get { return m_Score; }
            set { m_Score = value; }
        }
        /// <summary>
        /// 试卷模板
        /// </summary>
        public string TemplateType
        {
            get { return m_TemplateType; }
            set { m_TemplateType = value; }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 按方案名称读取组卷方案
        /// </summary>
        /// <param name="PaperHeader">方案名称</param>
        /// <returns>组卷方案，没有时返回null</returns>
        public static PaperScheme GetPaperScheme(string PaperHeader)
        {
            // Values go in as parameters rather than being joined into the SQL text, so quotes in
            // a name do not change the query.
            List<IDataParameter> param = new List<IDataParameter>();
            param.Add(new SqlParameter("@name", PaperHeader));
            // Only the name is filtered on, so if several rows share a name the query can return
            // more than one.
            DataTable dt = s_Data.GetDataTable("select COL_NRM_PAPERNAME,COL_NRM_ONENAME,COL_NRM_TWONAME,COL_NRM_PRIMARYTITLE,COL_NRM_SECONDARYTITLE,COL_NRM_TESTTIME,COL_NRM_CREATETIME,COL_NRM_SCORE,COL_NRM_TEMPLATETYPE from BIZ_NRM_PAPERSCHEME where COL_NRM_PAPERNAME = ?", param);
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            // Only the first row is used; with duplicate names, which one comes first depends on
            // the order the database returns.
            DataRow dr = dt.Rows[0];
            PaperScheme scheme = new PaperScheme();
            // A NULL column arrives as DBNull, whose ToString gives an empty string, so missing
            // values become "" rather than null.
            scheme.PaperHeader = dr["COL_NRM_PAPERNAME"].ToString();
            scheme.OneName = dr["COL_NRM_ONENAME"].ToString();
            scheme.TwoName = dr["COL_NRM_TWONAME"].ToString();
            scheme.PrimaryTitle = dr["COL_NRM_PRIMARYTITLE"].ToString();
            scheme.SecondaryTitle = dr["COL_NRM_SECONDARYTITLE"].ToString();
            scheme.TestTime = dr["COL_NRM_TESTTIME"].ToString();
            scheme.CreateTime = dr["COL_NRM_CREATETIME"].ToString();
            scheme.Score = dr["COL_NRM_SCORE"].ToString();
            scheme.TemplateType = dr["COL_NRM_TEMPLATETYPE"].ToString();
            return scheme;
        }

        /// <summary>
        /// 检查方案名称是否可用
        /// </summary>
        /// <param name="PaperHeader">方案名称</param>
        /// <returns>还没有同名方案时返回true</returns>
        public static bool CheckPaperschema(string PaperHeader)
        {
            List<IDataParameter> param = new List<IDataParameter>();
            param.Add(new SqlParameter("@name", PaperHeader));
            object count = s_Data.ExcuteScalar("select count(*) from BIZ_NRM_PAPERSCHEME where COL_NRM_PAPERNAME = ?", param);
            // Convert.ToInt32 turns the scalar count into an int, and the name is free only when
            // it is 0; for example, one existing scheme with the name gives 1 and so false.
            return Convert.ToInt32(count) == 0;
        }

        /// <summary>
        /// 保存组卷方案
        /// </summary>
        /// <param name="Scheme">组卷方案</param>
        /// <returns>保存了一行时返回true</returns>
        public static bool SavePaperSchema(PaperScheme Scheme)
        {
            List<IDataParameter> param = new List<IDataParameter>();
            // The nine parameters are added in the same order as the column list and the ?
            // placeholders below; reordering either one would store values in the wrong columns.
            param.Add(new SqlParameter("@name", Scheme.PaperHeader));
            param.Add(new SqlParameter("@one", Scheme.OneName));
            param.Add(new SqlParameter("@two", Scheme.TwoName));
            param.Add(new SqlParameter("@primary", Scheme.PrimaryTitle));
            param.Add(new SqlParameter("@secondary", Scheme.SecondaryTitle));
            param.Add(new SqlParameter("@testtime", Scheme.TestTime));
            param.Add(new SqlParameter("@createtime", Scheme.CreateTime));
            param.Add(new SqlParameter("@score", Scheme.Score));
            param.Add(new SqlParameter("@template", Scheme.TemplateType));
            int count = s_Data.ExcuteCommand("insert into BIZ_NRM_PAPERSCHEME (COL_NRM_PAPERNAME,COL_NRM_ONENAME,COL_NRM_TWONAME,COL_NRM_PRIMARYTITLE,COL_NRM_SECONDARYTITLE,COL_NRM_TESTTIME,COL_NRM_CREATETIME,COL_NRM_SCORE,COL_NRM_TEMPLATETYPE) values (?,?,?,?,?,?,?,?,?)", param);
            // The insert returns the affected-row count; 1 means the scheme was written, and any
            // other count yields false.
            return count == 1;
        }
        #endregion
    }
}
