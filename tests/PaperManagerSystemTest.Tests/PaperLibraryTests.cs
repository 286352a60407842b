/*
 * Drives the paper library view end to end on the fixture's UI thread. It seeds a root catalog
 * with a child, 65 papers under the child and four dated papers under another bar. It then checks
 * paging, content, name and creator searches, the date range in the search window, double-click
 * opening through the xdg-open shim, and ticking then deleting a paper. Private controls and
 * handlers are reached through TestUtil, and message boxes are answered by the fixture's timer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;
using Xunit;

namespace PaperManagerSystemTest.Tests
{
    /// <summary>
    /// 试卷库：栏目树、翻页、搜索、勾选、删除
    /// </summary>
    [Collection("Program")]
    public class PaperLibraryTests
    {
        /// <summary>
        /// This fixture is shared by the whole Program collection, so its Answer and message list
        /// carry over between tests unless reset.
        /// </summary>
        private readonly ProgramFixture m_Fixture;

        public PaperLibraryTests(ProgramFixture Fixture)
        {
            this.m_Fixture = Fixture;
        }

        /// <summary>
        /// 用 SavePaper.DBpaper 存入一个栏目下的若干试卷
        /// </summary>
        private static void SavePapers(string Bar, int Count)
        {
            // All papers point at one temporary file, whose text is later compared with the file
            // handed to xdg-open. Only the paper at index 7 gets the keyword used by the content
            // search.
            string File1 = Path.GetTempFileName();
            File.WriteAllText(File1, "{\\rtf1 paper}");
            for (int i = 0; i < Count; i++)
            {
                SavePaper sp = new SavePaper();
                sp.PaperName = "库试卷" + i;
                sp.PaperFileName = File1;
                sp.PaperBar = Bar;
                sp.PaperContent = i == 7 ? "含关键字勾股定理" : "正文";
                Assert.True(SavePaper.DBpaper(sp));
            }
        }

        private static List<string> Numbers(DataGridView Grid)
        {
            List<string> Nums = new List<string>();
            foreach (DataGridViewRow Row in Grid.Rows)
            {
                // Each row's Tag is taken as the paper's identity, and the paging check relies on
                // these tags being distinct.
                Nums.Add(Row.Tag.ToString());
            }
            return Nums;
        }

        [Fact]
        public void BrowsePagesSearchTickAndDelete()
        {
            DataService Data = new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);
            // LB is a root catalog with an empty parent and LB01 is its child, so selecting LB
            // must also list the papers saved under LB01.
            Data.ExcuteCommand("insert into BIZ_NRM_PAPERCATLOG (COL_NRM_CODE, COL_NRM_NAME, COL_NRM_PARENTID, COL_NRM_ORDERNO) values ('LB', '试卷库栏目', '', 'LB')");
            Data.ExcuteCommand("insert into BIZ_NRM_PAPERCATLOG (COL_NRM_CODE, COL_NRM_NAME, COL_NRM_PARENTID, COL_NRM_ORDERNO) values ('LB01', '下级栏目', 'LB', 'LB01')");
            SavePapers("LB01", 65);
            // 两个学年里的试卷，创建时间按 SQL Server 的写法写成文字
            string[] Dates = { "10/15/2025 09:00:00", "2026/02/27 23:00:00", "02/28/2026 10:00:00", "12/10/2026 10:00:00" };
            for (int i = 0; i < Dates.Length; i++)
            {
                // These rows get no file content, which the first double-click check below depends
                // on.
                Data.ExcuteCommand("insert into BIZ_NRM_PAPER (COL_NRM_PAPERNAME, COL_NRM_PAPERCREATETIME, COL_NRM_PAPERBAR) values (?, ?, 'DT')",
                    new List<IDataParameter> { new SqlParameter("@n", "日期卷" + i), new SqlParameter("@d", Dates[i]) });
            }

            this.m_Fixture.Ui(delegate
            {
                PaperView View = Program.CreatePaperLibrary();
                View.Show();
                ProgramFixture.Pump(300);
                PaperColumns Columns = View.Columns;
                TreeView Tree = TestUtil.Field<TreeView>(Columns, "tvColumns");
                DataGridView Grid = TestUtil.Field<DataGridView>(View, "dgvInfo");
                Assert.True(Columns.Visible);

                // 选中上级栏目，列出其下所有试卷，每页 30 份，末页 5 份，不重复
                TreeNode Node = null;
                foreach (TreeNode n in Tree.Nodes)
                {
                    if (n.Tag.ToString() == "LB") Node = n;
                }
                Tree.SelectedNode = Node;
                // 65 papers at 30 a page give 3 pages: 30, 30 and 5.
                Assert.Equal(65, View.Count);
                Assert.Equal(3, View.PageCount);
                List<string> All = Numbers(Grid);
                Assert.Equal(30, All.Count);
                TestUtil.Call(View, "toolStrip_Click", TestUtil.Field<object>(View, "toolStripNextPage"), System.EventArgs.Empty);
                List<string> Second = Numbers(Grid);
                Assert.Equal(30, Second.Count);
                TestUtil.Call(View, "toolStrip_Click", TestUtil.Field<object>(View, "toolStripLastPage"), System.EventArgs.Empty);
                List<string> Last = Numbers(Grid);
                Assert.Equal(5, Last.Count);
                All.AddRange(Second);
                All.AddRange(Last);
                // The distinct tags over the first, second and last page must total 65, so no
                // paper appears on two pages and none is skipped.
                Assert.Equal(65, new HashSet<string>(All).Count);

                // 搜索关键词（试卷正文）
                PaperSearch.Columns.View.RefreshView("", "勾股", "", "", "");
                Assert.Single(Numbers(Grid));
                Assert.Equal("库试卷7", Grid.Rows[0].Cells["PapersName"].Value);

                // 按名称与创建人；无条件时列表不变
                PaperSearch.Columns.View.RefreshView("试卷1", "", "测试", "", "");
                // The names containing 试卷1 are 库试卷1 and 库试卷10 to 库试卷19, eleven in all, so the
                // creator filter 测试 must keep all of them.
                Assert.Equal(11, Numbers(Grid).Count);
                PaperSearch.Columns.View.RefreshView("", "", "", "", "");
                Assert.Equal(11, Numbers(Grid).Count);

                // 在搜索窗口按创建日期范围搜索：跨年按日期比较，结束日取当天零点；不勾选时不看日期
                PaperSearch Search = ProgramFixture.OpenForms().OfType<PaperSearch>().Last();
                TestUtil.Field<TextBox>(Search, "tbxPaperName").Text = "日期卷";
                TestUtil.Field<CheckBox>(Search, "cbxCreateTime").Checked = true;
                TestUtil.Field<DateTimePicker>(Search, "data1").Value = new DateTime(2025, 10, 1);
                TestUtil.Field<DateTimePicker>(Search, "data2").Value = new DateTime(2026, 2, 28);
                TestUtil.Call(Search, "BtnSearch_Click", null, EventArgs.Empty);
                // From 2025-10-01 to 2026-02-28: 日期卷0 (2025-10-15 09:00) and 日期卷1 (2026-02-27
                // 23:00) fall inside the range. 日期卷2 (2026-02-28 10:00) lies after the end day's
                // midnight, and 日期卷3 lies past the range. Names are sorted because grid order is
                // not checked.
                Assert.Equal(new[] { "日期卷0", "日期卷1" }, Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["PapersName"].Value).OrderBy(n => n));
                // Also checks that the text date was stored as a date and is shown using the
                // default DateTime.ToString format of the current culture.
                Assert.Equal(new DateTime(2025, 10, 15, 9, 0, 0).ToString(), Grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["PapersName"].Value.Equals("日期卷0")).Cells["CreateDate"].Value);
                TestUtil.Field<CheckBox>(Search, "cbxCreateTime").Checked = false;
                TestUtil.Call(Search, "BtnSearch_Click", null, EventArgs.Empty);
                Assert.Equal(4, Grid.Rows.Count);

                // 没存文件内容的试卷：双击两次，不出错，也不把没写出的文件交给 xdg-open
                int Opened = this.m_Fixture.Opened().Count;
                for (int i = 0; i < 2; i++)
                {
                    Grid.Rows[0].Selected = true;
                    TestUtil.Call(View, "dgvInfo_MouseDoubleClick", Grid, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                }
                System.Threading.Thread.Sleep(500);
                Assert.Equal(Opened, this.m_Fixture.Opened().Count);

                // 双击打开试卷：存的 .doc 写到程序旁边，交给 xdg-open 的是存在的文件
                PaperSearch.Columns.View.RefreshView("库试卷7", "", "", "", "");
                Grid.Rows[0].Selected = true;
                TestUtil.Call(View, "dgvInfo_MouseDoubleClick", Grid, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                System.Threading.Thread.Sleep(500);
                // Opened lists paths in call order, so Last is this double-click. Reading it
                // proves the file exists and that it matches the temporary file given to
                // SavePapers.
                Assert.Equal("{\\rtf1 paper}", File.ReadAllText(this.m_Fixture.Opened().Last()));

                // 勾选与删除
                Grid.Rows[0].Cells["CHOOCE"].Value = true;
                Assert.Equal(new List<string> { Grid.Rows[0].Cells["PapersNumber"].Value.ToString() }, View.GetSelectPaperNum());
                Grid.Rows[0].Selected = true;
                // Yes answers the delete confirmation. Messages taken before the delete are
                // discarded so that only those from DeletePaper are checked, and Answer goes back
                // to OK so that later message boxes in the shared fixture are not answered Yes.
                this.m_Fixture.Answer = DialogResult.Yes;
                this.m_Fixture.TakeMessages();
                View.DeletePaper();
                this.m_Fixture.Answer = DialogResult.OK;
                Assert.Contains("删除试题成功。", this.m_Fixture.TakeMessages());
                // 64 is the 65 papers under LB less the deleted one.
                Assert.Equal(64, View.Count);
                View.Close();
            });
        }
    }
}
