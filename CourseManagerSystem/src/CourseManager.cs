/*
 * Stores, removes, renames and queries course rows (code and name) in the BIZ_NRM_COURSE table
 * through a single DataService built from the global connection settings. Create first calls
 * Delete for the same code and then inserts, so creating a course overwrites any existing one with
 * that code. Every SQL statement uses positional ? placeholders filled by Params, so each call
 * must pass its values in the order the placeholders appear. The two QueryData overloads build or
 * take raw SQL text and hand it to the same service.
 */
using System;
using Common;
using System.Collections.Generic;
using System.Text;
using System.Data;

namespace CourseManagerSystem
{
    class CourseManager : IDataManager<Course>, IQuery
    {
        /// <summary>
        /// Shared by all methods of this instance, so they all run against the same server and
        /// database.
        /// </summary>
        private DataService dataService = new DataService(
            GlobalConstants.ServerName,
            GlobalConstants.DBaseName,
            GlobalConstants.UserName,
            GlobalConstants.Password);

        #region IDataManager<Course> 成员

        /// <summary>
        /// 创建一条课程数据。
        /// </summary>
        /// <param name="Data">将要创建的课程数据。</param>
        /// <returns>创建成功，返回true；反之返回false。</returns>
        /// <requires>Data!=null</requires>
        /// <ensures>创建成功后，数据库中可以查到此条数据。</ensures>
        /// <remarks>
        /// 创建课程数据是指在数据库中创建将要创建的课程数据。
        /// </remarks>
        public bool Create(Course Data)
        {
            // The returned old row is ignored; the call only clears any row with this code so the
            // insert does not duplicate it.
            Delete(Data);
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("insert into BIZ_NRM_COURSE (COL_NRM_CODE, COL_NRM_NAME) values (?, ?)");
            int i = this.dataService.ExcuteCommand(sbSql.ToString(), Params(Data.Code, Data.Name));
            // Only exactly one inserted row counts as success.
            return (i == 1) ? true : false;
        }

        /// <summary>
        /// 按课程编号删除一条课程数据。
        /// </summary>
        /// <param name="Data">将要删除的课程数据。</param>
        /// <returns>删除前数据库中的课程数据；没有此课程时返回null。</returns>
        public Course Delete(Course Data)
        {
            DataTable dt = this.dataService.GetDataTable("select COL_NRM_CODE, COL_NRM_NAME from BIZ_NRM_COURSE where COL_NRM_CODE = ?", Params(Data.Code));
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            Course Old = new Course();
            // If several rows share the code, only the first is returned, while the delete below
            // removes all of them.
            Old.Code = dt.Rows[0]["COL_NRM_CODE"].ToString();
            Old.Name = dt.Rows[0]["COL_NRM_NAME"].ToString();
            this.dataService.ExcuteCommand("delete from BIZ_NRM_COURSE where COL_NRM_CODE = ?", Params(Data.Code));
            return Old;
        }

        /// <summary>
        /// 按课程编号修改课程名称。
        /// </summary>
        /// <param name="Data">修改后的课程数据。</param>
        /// <returns>修改了一条数据，返回true；反之返回false。</returns>
        public bool Update(Course Data)
        {
            // Name comes before Code to match the order of the ? placeholders; zero or several
            // changed rows both give false.
            int i = this.dataService.ExcuteCommand("update BIZ_NRM_COURSE set COL_NRM_NAME = ? where COL_NRM_CODE = ?", Params(Data.Name, Data.Code));
            return i == 1;
        }

        /// <summary>
        /// 按顺序生成与 ? 占位符对应的参数表。
        /// </summary>
        private static List<IDataParameter> Params(params object[] Values)
        {
            List<IDataParameter> param = new List<IDataParameter>();
            foreach (object Value in Values)
            {
                // Names run @p0, @p1, … in argument order, and null values are sent as
                // DBNull.Value.
                param.Add(new System.Data.SqlClient.SqlParameter("@p" + param.Count, Value ?? DBNull.Value));
            }
            return param;
        }

        #endregion

        #region IQuery 成员

        /// <summary>
        /// 查询指定表的指定字段。
        /// </summary>
        /// <param name="TableName">表名。</param>
        /// <param name="Fields">字段列表。</param>
        /// <param name="Where">查询条件，为空时不加条件。</param>
        public DataSet QueryData(string TableName, List<string> Fields, string Where)
        {
            StringBuilder sbSql = new StringBuilder();
            // For example, Fields [A, B] and table T give "select A, B from T"; a null or empty
            // Where adds no clause.
            sbSql.Append("select " + string.Join(", ", Fields.ToArray()) + " from " + TableName);
            if (!string.IsNullOrEmpty(Where))
            {
                sbSql.Append(" where " + Where);
            }
            return QueryData(sbSql.ToString());
        }

        #endregion

        #region IQuery 成员

        /// <summary>
        /// 执行查询语句。
        /// </summary>
        public DataSet QueryData(string SqlCommandText)
        {
            DataSet ds = new DataSet();
            // The DataSet holds exactly one table, the query result.
            ds.Tables.Add(this.dataService.GetDataTable(SqlCommandText));
            return ds;
        }

        #endregion
    }
}
