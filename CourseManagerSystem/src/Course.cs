/*
 * Holds a course's code and name as two strings. Each property reads and writes its private field
 * directly, with no checks, so null and empty values are kept as given.
 */
namespace CourseManagerSystem
{
    /// <summary>
    /// 课程
    /// </summary>
    public class Course
    {
        #region 私有字段
        private string m_Code;
        private string m_Name;
        #endregion

        #region 属性
        /// <summary>
        /// 课程编号
        /// </summary>
        public string Code
        {
            get { return m_Code; }
            set { m_Code = value; }
        }
        /// <summary>
        /// 课程名称
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        #endregion
    }
}
