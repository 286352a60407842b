using System;
using Common;
using System.Collections.Generic;
using System.Text;
using System.Data;

namespace CourseManagerSystem
{
    /// <summary>
    /// Course data access: creates, deletes and updates courses and answers queries against the
    /// course database.
    /// </summary>
    class CourseManager : IDataManager<Course>, IQuery
    {
        /// <summary>
        /// Each manager holds its own DataService, built from the shared connection settings in
        /// GlobalConstants.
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
            // The existing record is removed first so that Create replaces it instead of adding a
            // second copy of the same course.
            Delete(Data);
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("");
            int i = this.dataService.ExcuteCommand(sbSql.ToString());
            // Success means exactly one row was affected; zero rows or several rows both return
            // false.
            return (i == 1) ? true : false;
        }

        public Course Delete(Course Data)
        {
            throw new NotImplementedException();
        }

        public bool Update(Course Data)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region IQuery 成员

        public DataSet QueryData(string TableName, List<string> Fields, string Where)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region IQuery 成员

        public DataSet QueryData(string SqlCommandText)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
