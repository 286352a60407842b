using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Common;
using IS.DNS.WinUI.Wizard;
using Xunit;

namespace PaperManagerSystemTest.Tests
{
    /// <summary>
    /// 公共库：数据服务、编号转换、向导控件
    /// </summary>
    [Collection("Program")]
    public class CommonTests
    {
        private readonly ProgramFixture m_Fixture;

        public CommonTests(ProgramFixture Fixture)
        {
            this.m_Fixture = Fixture;
        }

        private static DataService Data()
        {
            return new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);
        }

        [Fact]
        public void DataServicePlaceholdersFollowListOrderAndSkipQuotedMarks()
        {
            List<IDataParameter> param = new List<IDataParameter>();
            param.Add(new SqlParameter("@b", "题型难度"));
            param.Add(new SqlParameter("@a", "容易"));
            DataTable dt = Data().GetDataTable("select '?' Q, COL_NRM_NAME from BIZ_NRM_DICTIONARY where COL_NRM_NAME = ? or COL_NRM_NAME = ? order by COL_NRM_ORDERNO", param);
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal("?", dt.Rows[0]["Q"]);
            Assert.Equal("题型难度", dt.Rows[0]["COL_NRM_NAME"]);
            Assert.Equal("容易", dt.Rows[1]["COL_NRM_NAME"]);
        }

        [Fact]
        public void DataServiceScalarIsNullWithoutRowAndFailuresRaiseSqlException()
        {
            Assert.Null(Data().ExcuteScalar("select COL_NRM_NAME from BIZ_NRM_DICTIONARY where COL_NRM_NAME = '没有'"));
            Assert.Equal(0, Data().ExcuteCommand("update BIZ_NRM_DICTIONARY set COL_NRM_DESCRIPTION = 'x' where COL_NRM_NAME = '没有'"));
            Assert.Throws<SqlException>(() => Data().GetDataTable("select * from NO_SUCH_TABLE"));
        }

        [Fact]
        public void NumeralsConvertToChineseAndRoman()
        {
            Assert.Equal(new[] { "一", "九", "十", "十一", "二十", "二十三" },
                new[] { 1, 9, 10, 11, 20, 23 }.Select(Arabic_Numerals_Convert.Chinese_Numerals));
            Assert.Equal(new[] { "I", "III", "IV", "IX", "XIV", "XL" },
                new[] { 1, 3, 4, 9, 14, 40 }.Select(Arabic_Numerals_Convert.ToRoman_Numerals));
        }

        [Fact]
        public void WizardShowsThePageTheHandlerChooses()
        {
            this.m_Fixture.Ui(delegate
            {
                Form f = new Form();
                Wizard w = new Wizard();
                w.Dock = DockStyle.Fill;
                WizardPage p1 = new WizardPage(), p2 = new WizardPage(), p3 = new WizardPage();
                w.Controls.Add(p1);
                w.Controls.Add(p2);
                w.Controls.Add(p3);
                w.Pages.AddRange(new WizardPage[] { p1, p2, p3 });
                f.Controls.Add(w);
                bool Stay = true;
                List<string> Seen = new List<string>();
                p1.CloseFromNext += delegate (object s, PageEventArgs e) { Seen.Add("next:" + (e.Page == p2)); if (Stay) e.Page = p1; };
                p2.CloseFromNext += delegate (object s, PageEventArgs e) { e.Page = p1; };
                p2.CloseFromBack += delegate (object s, PageEventArgs e) { Seen.Add("back:" + (e.Page == p1)); };
                f.Show();
                Button Next = TestUtil.Field<Button>(w, "m_BtnNext");
                Button Back = TestUtil.Field<Button>(w, "m_BtnBack");
                Assert.True(p1.Visible);
                Next.PerformClick();
                Assert.True(p1.Visible && !p2.Visible);
                Stay = false;
                Next.PerformClick();
                Assert.True(p2.Visible && !p1.Visible);
                Back.PerformClick();
                Assert.True(p1.Visible);
                Next.PerformClick();
                Next.PerformClick();
                Assert.True(p1.Visible && !p3.Visible);
                Assert.Equal(new[] { "next:True", "next:True", "back:True", "next:True" }, Seen);
                f.Close();
            });
        }

        [Fact]
        public void StandInReadsBackPaperBytesAndChineseText()
        {
            string FileName = System.IO.Path.GetTempFileName();
            byte[] Bytes = new byte[70000];
            for (int i = 0; i < Bytes.Length; i++) Bytes[i] = (byte)(i * 7);
            System.IO.File.WriteAllBytes(FileName, Bytes);
            SavePaper sp = new SavePaper();
            sp.PaperName = "字节试卷";
            sp.PaperFileName = FileName;
            sp.PaperBar = "ZZ";
            sp.PaperContent = new string('测', 5000) + "中文正文";
            Assert.True(SavePaper.DBpaper(sp));
            DataTable dt = Data().GetDataTable("select COL_NRM_PAPERINFO, COL_NRM_TEXTCONTENT, COL_NRM_PAPERFOUNDER, COL_NRM_UPLOAD, ID from BIZ_NRM_PAPER where COL_NRM_PAPERBAR = 'ZZ'");
            Assert.Equal(Bytes, (byte[])dt.Rows[0][0]);
            Assert.Equal(sp.PaperContent, dt.Rows[0][1]);
            Assert.Equal("测试员", dt.Rows[0][2]);
            Assert.Equal("0", dt.Rows[0][3].ToString());
            Assert.Equal(36, dt.Rows[0][4].ToString().Length);
            Assert.IsType<int>(Data().ExcuteScalar("select count(ID) from BIZ_NRM_PAPER where COL_NRM_PAPERBAR = 'ZZ'"));
        }
    }
}
