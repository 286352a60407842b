using System.Collections.Generic;
using System.Data;
using CourseManagerSystem;
using Xunit;

namespace PaperManagerSystemTest.Tests
{
    /// <summary>
    /// 课程数据的增、删、改、查
    /// </summary>
    [Collection("Program")]
    public class CourseManagerTests
    {
        private static Course NewCourse(string Code, string Name)
        {
            Course c = new Course();
            c.Code = Code;
            c.Name = Name;
            return c;
        }

        [Fact]
        public void CreateUpdateQueryAndDeleteCourse()
        {
            CourseManager Manager = new CourseManager();
            Assert.True(Manager.Create(NewCourse("C01", "语文")));
            // 已有的课程再创建一次：先删后插，仍只有一条
            Assert.True(Manager.Create(NewCourse("C01", "语文'二")));
            DataSet ds = Manager.QueryData("BIZ_NRM_COURSE", new List<string> { "COL_NRM_CODE", "COL_NRM_NAME" }, "COL_NRM_CODE = 'C01'");
            Assert.Single(ds.Tables[0].Rows);
            // The name holds a single quote, so this also checks that such a name reaches the
            // table and comes back unchanged.
            Assert.Equal("语文'二", ds.Tables[0].Rows[0]["COL_NRM_NAME"]);

            Assert.True(Manager.Update(NewCourse("C01", "数学")));
            Assert.False(Manager.Update(NewCourse("C99", "无")));
            Assert.Equal("数学", Manager.QueryData("select COL_NRM_NAME from BIZ_NRM_COURSE where COL_NRM_CODE = 'C01'").Tables[0].Rows[0][0]);

            Course Old = Manager.Delete(NewCourse("C01", null));
            Assert.Equal("数学", Old.Name);
            Assert.Null(Manager.Delete(NewCourse("C01", null)));
            // An empty filter reads the whole table, so this passes only if no other test has left
            // course rows in the shared database.
            Assert.Empty(Manager.QueryData("BIZ_NRM_COURSE", new List<string> { "COL_NRM_CODE" }, "").Tables[0].Rows);
        }
    }
}
