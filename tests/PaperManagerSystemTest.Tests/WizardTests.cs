/*
 * Drives the manual paper wizard of HandPapersForm page by page against the database named in
 * GlobalConstants. It sets private controls and calls private handlers through reflection. Each
 * test body runs inside the fixture's Ui delegate. Each dialog is answered by an OnDialog callback
 * registered before the click that opens it. Message boxes are collected by the fixture and read
 * back with TakeMessages, which returns only what came since the last call, so tests call it first
 * to drop earlier text. Static lists on HandPapersForm carry the wizard's choices and are asserted
 * on directly; the Collection attribute puts the class in the xUnit collection named Program,
 * whose tests run one at a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;
using FarPoint.Win.Spread;
using IS.DNS.WinUI.Wizard;
using QuestionsManager;
using Xunit;

namespace PaperManagerSystemTest.Tests
{
    /// <summary>
    /// 手动出卷向导：从程序的主窗体开始，逐页走过各项工作
    /// </summary>
    [Collection("Program")]
    public class WizardTests
    {
        /// <summary>
        /// Supplies the UI-thread runner, dialog hooks, captured messages and the list of files the
        /// program opened.
        /// </summary>
        private readonly ProgramFixture m_Fixture;

        /// <summary>
        /// xUnit injects the collection fixture here.
        /// </summary>
        public WizardTests(ProgramFixture Fixture)
        {
            this.m_Fixture = Fixture;
        }

        #region 辅助
        /// <summary>
        /// A new connection object on each call, used to read or change rows directly, around the
        /// form.
        /// </summary>
        private static DataService Data()
        {
            return new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);
        }

        /// <summary>
        /// Shorthand for reading a private field of a form or dialog by its declared name.
        /// </summary>
        private static T F<T>(object Form, string Name)
        {
            return TestUtil.Field<T>(Form, Name);
        }

        /// <summary>
        /// 像程序启动时那样打开主窗体
        /// </summary>
        private HandPapersForm Open()
        {
            HandPapersForm f = new HandPapersForm();
            f.Show();
            // Pumps messages after Show so the first page is already filled when the caller reads
            // its controls.
            ProgramFixture.Pump(200);
            return f;
        }

        private static void Next(HandPapersForm f)
        {
            // Clicks the wizard's own private Next button, the path a user takes, so each page's
            // leave checks run.
            F<Button>(F<Wizard>(f, "wizard1"), "m_BtnNext").PerformClick();
        }

        private static void Back(HandPapersForm f)
        {
            F<Button>(F<Wizard>(f, "wizard1"), "m_BtnBack").PerformClick();
        }

        private static WizardPage Page(HandPapersForm f, int n)
        {
            // Pages are the form's fields wizardPage1 to wizardPage5, so n is 1-based.
            return F<WizardPage>(f, "wizardPage" + n);
        }

        /// <summary>
        /// 填写第一页并勾选题型
        /// </summary>
        private static void FillPage1(HandPapersForm f, string Title, params string[] Types)
        {
            F<TextBox>(f, "tbxPaperName").Text = Title;
            // The subtitle, score 100 and time 120 are fixed here; later tests expect exactly
            // these values in reloaded schemes and generated papers.
            F<TextBox>(f, "textBox1").Text = "副标题";
            F<TextBox>(f, "tbxScore").Text = "100";
            F<TextBox>(f, "txtTestTime").Text = "120";
            foreach (string t in Types)
            {
                // Checking an item also appends its type to the order list, in the order checked;
                // First throws if the bank has no such type.
                F<ObjectListView>(f, "lvwQuesType").Items.Cast<ListViewItem>().First(i => i.Text == t).Checked = true;
            }
        }

        private static ListBox.ObjectCollection List(HandPapersForm f, string Name)
        {
            return F<ListBox>(f, Name).Items;
        }

        /// <summary>
        /// 第二页：为选中的题型在知识点窗体里点选知识点，确定
        /// </summary>
        private void PickKnowledge(HandPapersForm f, string Type, params string[] Points)
        {
            // The type is selected first, so the knowledge dialog opened by BtnEnter works for
            // that type.
            F<ListBox>(f, "lbxSelectQues").SelectedItem = Type;
            // Registered before BtnEnter is clicked, since that click is what opens the dialog.
            this.m_Fixture.OnDialog<PaperChooseKnowledge>(d =>
            {
                foreach (string p in Points) ClickPoint(d, p);
                F<Button>(d, "BtnYes").PerformClick();
            });
            F<Button>(f, "BtnEnter").PerformClick();
        }

        /// <summary>
        /// 在知识点表格里单击写着 Name 的格子
        /// </summary>
        private static void ClickPoint(PaperChooseKnowledge d, string Name)
        {
            SheetView Sheet = F<SheetView>(d, "KnowledgeList_Sheet");
            for (int r = 0; r < Sheet.RowCount; r++)
            {
                // Starts at column 1 because column 0 holds the category name, such as 函数, so a
                // point name never matches a category cell.
                for (int c = 1; c < Sheet.ColumnCount; c++)
                {
                    if (Sheet.Cells[r, c].Text == Name)
                    {
                        // The handler is called directly with a synthetic click on the found cell;
                        // the first match wins.
                        TestUtil.Call(d, "KnowledgeList_Spread_CellClick", F<FpSpread>(d, "KnowledgeList_Spread"), new CellClickEventArgs(r, c));
                        return;
                    }
                }
            }
            // Thrown so that a misspelt or filtered-out point fails the test instead of silently
            // selecting nothing.
            throw new Exception("no knowledge point cell " + Name);
        }

        /// <summary>
        /// 第三页：设定题型×难度的题量
        /// </summary>
        private static void SetCount(HandPapersForm f, string Type, string Diff, int Count)
        {
            // Sets every row that matches both type and difficulty; with no match nothing changes
            // and no error is raised.
            foreach (DataGridViewRow r in F<DataGridView>(f, "DgvQuesType").Rows)
            {
                if (r.Cells["QuestionsType"].Value.ToString() == Type && r.Cells["DifficultLevel"].Value.ToString() == Diff)
                {
                    r.Cells["SetQuestionsCount"].Value = Count.ToString();
                }
            }
        }

        /// <summary>
        /// 第四页：选中目录树的节点
        /// </summary>
        private static void SelectCatalog(HandPapersForm f, string Name)
        {
            TreeView Tree = F<TreeView>(f, "treeView1");
            // Only the direct children of the first root are searched; setting SelectedNode raises
            // the tree's selection event, which reloads DgvQuesList.
            Tree.SelectedNode = Tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == Name);
        }

        /// <summary>
        /// 第四页：双击试题列表中的一题
        /// </summary>
        private static void DoubleClickQuestion(HandPapersForm f, string QuesNum)
        {
            DataGridView Grid = F<DataGridView>(f, "DgvQuesList");
            // Rows are matched on the whole Number text, so Q001 never matches Q0010.
            int Row = Grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Number"].Value.ToString() == QuesNum).Index;
            // Builds a left-button event with two clicks on column 0 of the found row and passes
            // it to the private double-click handler.
            TestUtil.Call(f, "DgvQuesList_CellMouseDoubleClick", Grid, new DataGridViewCellMouseEventArgs(0, Row, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
        }

        /// <summary>
        /// 从第一页走到第五页：单项选择题两道（容易），简答题一道（中等）
        /// </summary>
        private HandPapersForm WalkToPage5(string Title, string OneTitle, string TwoTitle)
        {
            // Shared setup for both page-five tests: two easy single-choice questions, Q001 and
            // Q002 from 函数, and one medium short-answer question, Q004 from 几何.
            HandPapersForm f = Open();
            FillPage1(f, Title, "单项选择题", "简答题");
            F<ComboBox>(f, "cbxOneNumber").SelectedItem = OneTitle;
            F<ComboBox>(f, "cbxTwoNumber").SelectedItem = TwoTitle;
            Next(f);
            PickKnowledge(f, "单项选择题", "定义域", "值域");
            PickKnowledge(f, "简答题", "勾股定理");
            Next(f);
            SetCount(f, "单项选择题", "容易", 2);
            SetCount(f, "简答题", "中等", 1);
            Next(f);
            SelectCatalog(f, "函数");
            DoubleClickQuestion(f, "Q001");
            DoubleClickQuestion(f, "Q002");
            SelectCatalog(f, "几何");
            DoubleClickQuestion(f, "Q004");
            Next(f);
            // Fails early if any page's check stopped the wizard on the way.
            Assert.True(Page(f, 5).Visible);
            return f;
        }

        /// <summary>
        /// 生成的 .doc 的文字
        /// </summary>
        private static string Text(object FileName)
        {
            return SavePaper.GetPaperContent(FileName.ToString());
        }

        /// <summary>
        /// 第五页：选定生成方式并预览
        /// </summary>
        private static void Generate(HandPapersForm f, string Mode, string SubMode)
        {
            // Mode and SubMode are field names of radio buttons; SubMode is null for modes without
            // a second choice.
            F<RadioButton>(f, Mode).Checked = true;
            if (SubMode != null) F<RadioButton>(f, SubMode).Checked = true;
            F<Button>(f, "BtnLookPaper").PerformClick();
        }

        private void AssertOpened(object FileName)
        {
            // Polls up to 50 times at 50 ms, about 2.5 seconds, for the fixture to record the file
            // as opened before asserting.
            for (int i = 0; i < 50 && !this.m_Fixture.Opened().Contains(FileName.ToString()); i++) System.Threading.Thread.Sleep(50);
            Assert.Contains(FileName.ToString(), this.m_Fixture.Opened());
        }

        /// <summary>
        /// Each part must appear after the end of the previous match, compared ordinally. For text
        /// "A1B1" and parts "1", "B", "1", the matches are at 1, 2 and 3. A repeated part such as
        /// "(1)" therefore needs a second occurrence.
        /// </summary>
        private static void AssertInOrder(string Text, params string[] Parts)
        {
            int At = 0;
            foreach (string p in Parts)
            {
                int i = Text.IndexOf(p, At, StringComparison.Ordinal);
                Assert.True(i >= 0, "missing in order: " + p + " in " + Text);
                At = i + p.Length;
            }
        }
        #endregion

        [Fact]
        public void StartFillsPageOneFromTheDatabase()
        {
            this.m_Fixture.Ui(delegate
            {
                // Drops messages left by earlier tests, so the next assertion sees exactly what
                // opening the form shows.
                this.m_Fixture.TakeMessages();
                HandPapersForm f = Open();
                Assert.Equal(new List<string> { "PaperManagerSystemTest" }, this.m_Fixture.TakeMessages());
                Assert.True(Page(f, 1).Visible);
                // The page is filled from the bank: five question types, two numbering styles per
                // level and six paper styles, with A4带密封线 preselected.
                Assert.Equal(new[] { "单项选择题", "多项选择题", "填空题", "判断题", "简答题" }, F<ObjectListView>(f, "lvwQuesType").Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal(new object[] { "一、二、三", "I、II、III" }, F<ComboBox>(f, "cbxOneNumber").Items.Cast<object>());
                Assert.Equal(2, F<ComboBox>(f, "cbxTwoNumber").Items.Count);
                Assert.Equal(6, F<ComboBox>(f, "cbxPaperStyle").Items.Count);
                Assert.Equal("A4带密封线", F<ComboBox>(f, "cbxPaperStyle").Text);
                // 关闭窗体不结束机器上别的 Word 进程
                string Word = Path.Combine(Path.GetTempPath(), "WINWORD");
                // The copied program is named WINWORD so its process name matches Word's; with
                // argument 30 it runs for thirty seconds, long enough to still be alive after
                // Close, and is killed at the end.
                File.Copy("/bin/sleep", Word, true);
                System.Diagnostics.Process.Start("chmod", "+x " + Word).WaitForExit();
                System.Diagnostics.Process Other = System.Diagnostics.Process.Start(Word, "30");
                f.Close();
                Assert.False(Other.HasExited);
                Other.Kill();
            });
        }

        [Fact]
        public void PageOneOrdersTypesEditsDescriptionsAndChecksFields()
        {
            this.m_Fixture.Ui(delegate
            {
                HandPapersForm f = Open();
                this.m_Fixture.TakeMessages();
                // 空标题：提示并停在第一页
                Next(f);
                Assert.Contains("未输入试卷标题！", this.m_Fixture.TakeMessages());
                Assert.True(Page(f, 1).Visible);

                // Types are checked in the order 填空题, 单项选择题, 简答题, and the order list follows that
                // checking order.
                FillPage1(f, "顺序", "填空题", "单项选择题", "简答题");
                ListBox Order = F<ListBox>(f, "lbxCheckQuesType");
                Assert.Equal(new object[] { "填空题", "单项选择题", "简答题" }, Order.Items.Cast<object>());
                Order.SelectedIndex = 1;
                // The handlers get a null sender and act on the list's selection. Up on index 1
                // gives 单项选择题, 填空题, 简答题; Down on the new index 1 gives 单项选择题, 简答题, 填空题; Delete on
                // index 2 leaves two types.
                TestUtil.Call(f, "BtnUp_Click", null, EventArgs.Empty);
                Order.SelectedIndex = 1;
                TestUtil.Call(f, "BtnDown_Click", null, EventArgs.Empty);
                Assert.Equal(new object[] { "单项选择题", "简答题", "填空题" }, Order.Items.Cast<object>());
                Order.SelectedIndex = 2;
                TestUtil.Call(f, "BtnDelete_Click", null, EventArgs.Empty);
                Assert.Equal(new object[] { "单项选择题", "简答题" }, Order.Items.Cast<object>());

                // 题型描述：单击第三列编辑，离开时写入字典
                ObjectListView QuesTypes = F<ObjectListView>(f, "lvwQuesType");
                ListViewItem Item = QuesTypes.Items.Cast<ListViewItem>().First(i => i.Text == "简答题");
                // A click on subitem 2 shows an editor text box inside the list view; Last takes
                // the one most recently added.
                TestUtil.Call(f, "lvwQuesType_SubItemClicked", QuesTypes, new SubItemEventArgs(Item, 2));
                TextBox Editor = QuesTypes.Controls.OfType<TextBox>().Last();
                Assert.True(Editor.Visible);
                Editor.Text = "每题10分";
                // Invoking OnLostFocus commits the edit without moving real focus; the text must
                // reach both the subitem and the dictionary row in the database.
                TestUtil.Call(Editor, "OnLostFocus", EventArgs.Empty);
                Assert.Equal("每题10分", Item.SubItems[2].Text);
                Assert.Equal("每题10分", Data().ExcuteScalar("select COL_NRM_DESCRIPTION from BIZ_NRM_DICTIONARY where COL_NRM_NAME = '简答题'"));

                // 缺总分只提示总分；分数不是整数：提示并停在第一页
                F<TextBox>(f, "tbxScore").Text = "";
                Next(f);
                // Only the missing score is reported, as a single message.
                Assert.Equal(new List<string> { "未输入试卷总分！" }, this.m_Fixture.TakeMessages());
                F<TextBox>(f, "tbxScore").Text = "99.5";
                Next(f);
                Assert.Contains("请输入整数分数！", this.m_Fixture.TakeMessages());
                Assert.True(Page(f, 1).Visible);
                F<TextBox>(f, "tbxScore").Text = "100";
                Next(f);
                Assert.True(Page(f, 2).Visible);
                // Page two lists the types in the reordered order; the deleted 填空题 is gone
                // although it is still checked.
                Assert.Equal(new object[] { "单项选择题", "简答题" }, List(f, "lbxSelectQues").Cast<object>());
                f.Close();
            });
        }

        [Fact]
        public void SchemesSaveLoadRefuseTakenNameAndDelete()
        {
            this.m_Fixture.Ui(delegate
            {
                HandPapersForm f = Open();
                FillPage1(f, "期中方案", "填空题");
                F<ComboBox>(f, "cbxOneNumber").SelectedItem = "I、II、III";
                F<TextBox>(f, "tbxScore").Text = "90";
                Next(f);
                this.m_Fixture.TakeMessages();
                // The second save has the same name and must be refused, so the two messages come
                // in that order.
                TestUtil.Call(f, "BtnSavePaperSchema_Click", null, EventArgs.Empty);
                TestUtil.Call(f, "BtnSavePaperSchema_Click", null, EventArgs.Empty);
                Assert.Equal(new List<string> { "组卷方案保存成功！", "无法保存重名的组卷方案！" }, this.m_Fixture.TakeMessages());
                f.Close();

                // 重新打开：方案在列表中，选中后填入第一页
                f = Open();
                ComboBox Schemes = F<ComboBox>(f, "cbxPaperSchmea");
                Assert.Contains("期中方案", Schemes.Items.Cast<string>());
                // Selecting a scheme refills page one, including the subtitle and time set by
                // FillPage1 and the chosen numbering style.
                Schemes.SelectedItem = "期中方案";
                Assert.Equal("期中方案", F<TextBox>(f, "tbxPaperName").Text);
                Assert.Equal("副标题", F<TextBox>(f, "textBox1").Text);
                Assert.Equal("90", F<TextBox>(f, "tbxScore").Text);
                Assert.Equal("120", F<TextBox>(f, "txtTestTime").Text);
                Assert.Equal("I、II、III", F<ComboBox>(f, "cbxOneNumber").Text);
                this.m_Fixture.TakeMessages();
                // Deletes the selected scheme; it must also leave the combo box, not only the
                // database.
                TestUtil.Call(f, "button5_Click", null, EventArgs.Empty);
                Assert.Contains("删除成功！", this.m_Fixture.TakeMessages());
                Assert.DoesNotContain("期中方案", Schemes.Items.Cast<string>());
                f.Close();
            });
        }

        [Fact]
        public void PageTwoPicksKnowledgePointsPerType()
        {
            this.m_Fixture.Ui(delegate
            {
                HandPapersForm f = Open();
                FillPage1(f, "知识点", "单项选择题", "简答题");
                Next(f);
                // 分类筛选后只画所选分类，清空的格子不可选；单击切换颜色与 CellList
                F<ListBox>(f, "lbxSelectQues").SelectedItem = "单项选择题";
                this.m_Fixture.OnDialog<PaperChooseKnowledge>(d =>
                {
                    SheetView Sheet = F<SheetView>(d, "KnowledgeList_Sheet");
                    // The sheet has one row per category, with the category name in column 0 and
                    // its points in the following columns.
                    Assert.Equal("函数", Sheet.Cells[0, 0].Text);
                    Assert.Equal(new[] { "定义域", "值域" }, new[] { Sheet.Cells[0, 1].Text, Sheet.Cells[0, 2].Text });
                    Assert.Equal("几何", Sheet.Cells[1, 0].Text);
                    // 筛选前选中的定义域：清空后不再着色，也不再算作选中
                    ClickPoint(d, "定义域");
                    // Filters the sheet to 几何, so 勾股定理 moves to row 0 and row 1 is cleared.
                    F<ListBox>(d, "lbxOneBar").SelectedItem = "几何";
                    F<Button>(d, "BtnEnter").PerformClick();
                    Assert.Equal("几何", Sheet.Cells[0, 0].Text);
                    Assert.Equal("勾股定理", Sheet.Cells[0, 1].Text);
                    Assert.Equal("", Sheet.Cells[1, 1].Text);
                    Assert.Equal(System.Drawing.Color.Empty, Sheet.Cells[1, 1].BackColor);
                    // A click on the cleared cell must not select anything; together with 定义域
                    // selected before the filter, it must leave CellList empty after the two
                    // clicks below.
                    TestUtil.Call(d, "KnowledgeList_Spread_CellClick", F<FpSpread>(d, "KnowledgeList_Spread"), new CellClickEventArgs(1, 1));
                    System.Drawing.Color Before = Sheet.Cells[0, 1].BackColor;
                    // A click toggles: the first one colours the cell LightSkyBlue and adds it to
                    // CellList, the second restores the earlier colour and removes it.
                    ClickPoint(d, "勾股定理");
                    Assert.Equal(System.Drawing.Color.LightSkyBlue, Sheet.Cells[0, 1].BackColor);
                    ClickPoint(d, "勾股定理");
                    Assert.Equal(Before, Sheet.Cells[0, 1].BackColor);
                    Assert.Empty(d.CellList);
                    ClickPoint(d, "勾股定理");
                    Assert.Single(d.CellList);
                    F<Button>(d, "BtnYes").PerformClick();
                });
                F<Button>(f, "BtnEnter").PerformClick();
                // This first pick gives 单项选择题 the point 勾股定理.
                Assert.Equal(new object[] { "勾股定理" }, List(f, "lbxQuesSelectKnow").Cast<object>());
                // A second pick for the same type appends to its existing points, in order, rather
                // than replacing them.
                PickKnowledge(f, "单项选择题", "定义域", "值域");
                Assert.Equal(new[] { "勾股定理", "定义域", "值域" }, HandPapersForm.QuesAndKnowDictionary["单项选择题"]);

                // 重新选中题型列出它的全部知识点，移除一个
                F<ListBox>(f, "lbxSelectQues").SelectedItem = "简答题";
                F<ListBox>(f, "lbxSelectQues").SelectedItem = "单项选择题";
                Assert.Equal(new object[] { "勾股定理", "定义域", "值域" }, List(f, "lbxQuesSelectKnow").Cast<object>());
                F<ListBox>(f, "lbxQuesSelectKnow").SelectedItem = "勾股定理";
                // Removes the selected point from the type's entry in QuesAndKnowDictionary.
                TestUtil.Call(f, "button2_Click_1", null, EventArgs.Empty);
                Assert.Equal(new[] { "定义域", "值域" }, HandPapersForm.QuesAndKnowDictionary["单项选择题"]);

                // 简答题还没有知识点：不能下一步
                this.m_Fixture.TakeMessages();
                // 简答题 was never given a point, so Next is refused and page two stays.
                Next(f);
                Assert.Contains("没有为'简答题'配置知识点", this.m_Fixture.TakeMessages());
                Assert.True(Page(f, 2).Visible);
                f.Close();
            });
        }

        [Fact]
        public void PageThreeCountsTheBankAndShowsTheStructure()
        {
            this.m_Fixture.Ui(delegate
            {
                HandPapersForm f = Open();
                FillPage1(f, "结构", "单项选择题", "简答题");
                // 取消勾选不移出顺序列表：简答题仍在试卷中
                F<ObjectListView>(f, "lvwQuesType").Items.Cast<ListViewItem>().First(i => i.Text == "简答题").Checked = false;
                Next(f);
                // 回到第一页再下一步：题型不重复计入结构
                Back(f);
                Next(f);
                Assert.Equal(new List<string> { "单项选择题", "简答题" }, HandPapersForm.SelectQuesList);
                PickKnowledge(f, "单项选择题", "定义域");
                PickKnowledge(f, "简答题", "勾股定理");
                Next(f);
                DataGridView Grid = F<DataGridView>(f, "DgvQuesType");
                Assert.Equal(10, Grid.Rows.Count);
                Func<string, string, object> Bank = (t, d) => Grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["QuestionsType"].Value.ToString() == t && r.Cells["DifficultLevel"].Value.ToString() == d).Cells["QuestionsCount"].Value;
                // QuestionsCount is what the bank holds for the picked points: 3 easy
                // single-choice under 定义域, 2 medium and 0 easy short-answer under 勾股定理.
                Assert.Equal(3, Convert.ToInt32(Bank("单项选择题", "容易")));
                Assert.Equal(2, Convert.ToInt32(Bank("简答题", "中等")));
                Assert.Equal(0, Convert.ToInt32(Bank("简答题", "容易")));
                SetCount(f, "单项选择题", "容易", 3);
                SetCount(f, "简答题", "中等", 1);
                this.m_Fixture.OnDialog<PaperStructLook>(d =>
                {
                    DataGridView Types = F<DataGridView>(d, "DgvQuesStruct");
                    Assert.Equal(2, Types.Rows.Count);
                    // With 3 single-choice and 1 short-answer questions the total is 4, so the
                    // shares are 3/4 = 75% and 1/4 = 25%.
                    Assert.Equal(new[] { "单项选择题", "3", "75%" }, new[] { Types[0, 0].Value, Types[1, 0].Value, Types[2, 0].Value });
                    Assert.Equal(new[] { "简答题", "1", "25%" }, new[] { Types[0, 1].Value, Types[1, 1].Value, Types[2, 1].Value });
                    // tbxShowTwoQues shows the 4 questions in total and tbxShowOneQues the 2
                    // types.
                    Assert.Equal("4", F<TextBox>(d, "tbxShowTwoQues").Text);
                    Assert.Equal("2", F<TextBox>(d, "tbxShowOneQues").Text);
                    d.Close();
                });
                F<Button>(f, "BtnLookStruct").PerformClick();
                Next(f);
                // Page four's type filter offers only the types of this paper.
                Assert.Equal(new object[] { "单项选择题", "简答题" }, F<ComboBox>(f, "cbxQuesType").Items.Cast<object>());
                f.Close();
            });
        }

        [Fact]
        public void PageFourListsSearchesPreviewsAndPicksWithinCounts()
        {
            this.m_Fixture.Ui(delegate
            {
                HandPapersForm f = Open();
                FillPage1(f, "选题", "单项选择题");
                Next(f);
                PickKnowledge(f, "单项选择题", "定义域", "值域");
                Next(f);
                SetCount(f, "单项选择题", "容易", 2);
                SetCount(f, "单项选择题", "中等", 1);
                Next(f);
                TreeView Tree = F<TreeView>(f, "treeView1");
                Assert.Equal(new[] { "函数", "几何" }, Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                // The catalog tree has a single root whose children are the top categories; 一次函数
                // is nested under 函数.
                Assert.Equal("一次函数", Tree.Nodes[0].Nodes[0].Nodes[0].Text);
                SelectCatalog(f, "函数");
                DataGridView Grid = F<DataGridView>(f, "DgvQuesList");
                Assert.Equal(new[] { "Q001", "Q002", "Q003" }, Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Number"].Value.ToString()));

                // 预览与上一题、下一题
                RichTextBox Look = F<RichTextBox>(f, "rtBoxLook");
                // Clicking row 0 shows Q001 in the preview; button7 steps to the next row, Q002,
                // and button6 steps back.
                TestUtil.Call(f, "DgvQuesList_CellClick", Grid, new DataGridViewCellEventArgs(0, 0));
                Assert.Contains("y=2x+1", Look.Text);
                TestUtil.Call(f, "button7_Click", null, EventArgs.Empty);
                Assert.Contains("y=x*x", Look.Text);
                TestUtil.Call(f, "button6_Click", null, EventArgs.Empty);
                Assert.Contains("y=2x+1", Look.Text);

                // 按题型、难度、知识点查询
                F<ComboBox>(f, "cbxQuesType").SelectedItem = "单项选择题";
                F<ComboBox>(f, "cbxDiffLevel").SelectedItem = "容易";
                // Type 单项选择题 and difficulty 容易 keep all three questions of 函数.
                TestUtil.Call(f, "button1_Click_1", null, EventArgs.Empty);
                Assert.Equal(new[] { "Q001", "Q002", "Q003" }, Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Number"].Value.ToString()));
                DataGridView Cond = F<DataGridView>(f, "dgvConfigKnowPoint");
                // Each condition row pairs a relation with a point. 包含 值域 keeps only Q002 and 不包含
                // 值域 keeps the other two.
                Cond.Rows.Add(1);
                Cond.Rows[0].Cells["col_RelShip"].Value = "包含";
                Cond.Rows[0].Cells["SelectKnow"].Value = "值域";
                TestUtil.Call(f, "button1_Click_1", null, EventArgs.Empty);
                Assert.Equal(new[] { "Q002" }, Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Number"].Value.ToString()));
                Cond.Rows[0].Cells["col_RelShip"].Value = "不包含";
                TestUtil.Call(f, "button1_Click_1", null, EventArgs.Empty);
                Assert.Equal(new[] { "Q001", "Q003" }, Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Number"].Value.ToString()));
                // 包含值域，或者定义域
                Cond.Rows[0].Cells["col_RelShip"].Value = "包含";
                Cond.Rows.Add(1);
                // A second row with 或者 adds the questions that have 定义域, so the union is all three
                // again.
                Cond.Rows[1].Cells["col_RelShip"].Value = "或者";
                Cond.Rows[1].Cells["SelectKnow"].Value = "定义域";
                TestUtil.Call(f, "button1_Click_1", null, EventArgs.Empty);
                Assert.Equal(new[] { "Q001", "Q002", "Q003" }, Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Number"].Value.ToString()));

                // 双击选题：不超过设定的题量，不重复（Q0010 不算 Q001）
                SelectCatalog(f, "几何");
                // Q0010 from 几何 is added first; later checks show it does not count as a duplicate
                // of Q001.
                DoubleClickQuestion(f, "Q0010");
                SelectCatalog(f, "函数");
                this.m_Fixture.TakeMessages();
                DoubleClickQuestion(f, "Q001");
                DoubleClickQuestion(f, "Q001");
                DoubleClickQuestion(f, "Q002");
                DoubleClickQuestion(f, "Q003");
                // The repeated Q001 is refused as a duplicate. Q003 is refused because
                // ChooseNumber for 容易 has reached 2, the easy limit set on page three.
                Assert.Equal(new List<string> { "您已经添加过此试题，请重新选择！", "已经达到您选题的上限！" }, this.m_Fixture.TakeMessages());
                Assert.Equal(new[] { "Q0010", "Q001", "Q002" }, HandPapersForm.quesNumList["单项选择题"]);
                Assert.Equal("2", F<DataGridView>(f, "DgvQuesSelect").Rows.Cast<DataGridViewRow>().First(r => r.Cells["dgvDiff"].Value.ToString() == "容易").Cells["ChooseNumber"].Value);

                // 上一步清空所选
                Back(f);
                // Going back to page three empties the picks but keeps the type key in
                // quesNumList.
                Assert.Empty(HandPapersForm.quesNumList["单项选择题"]);
                Next(f);
                SelectCatalog(f, "函数");
                DoubleClickQuestion(f, "Q001");
                Assert.Equal(new[] { "Q001" }, HandPapersForm.quesNumList["单项选择题"]);
                f.Close();
            });
        }

        [Fact]
        public void PageFiveGeneratesEachKindOfDocumentAndOpensIt()
        {
            this.m_Fixture.Ui(delegate
            {
                // Roman numerals for the parts and (1)(2)(3) for the questions, so the assertions
                // below can tell both levels apart.
                HandPapersForm f = WalkToPage5("罗马卷", "I、II、III", "(1)(2)(3)");
                string Q1 = "函数y=2x+1的定义域是", Q2 = "函数y=x*x的值域是", Q4 = "直角边为3和4求斜边";
                string A1 = "答案全体实数", A2 = "答案非负数", A4 = "答案斜边为5";

                Generate(f, "RbnOnlyCreatPaper", null);
                string Paper = Text(PaperCreate.WordPaperFileName);
                // Header fields come first: title, subtitle, time 120, score 100. Each part
                // restarts its question numbers, and no answers are written.
                AssertInOrder(Paper, "罗马卷", "副标题", "120", "100", "I、单项选择题", "(1)", Q1, "(2)", Q2, "II、简答题", "(1)", Q4);
                Assert.DoesNotContain(A1, Paper);
                AssertOpened(PaperCreate.WordPaperFileName);

                Generate(f, "RbnCreatAnswerAndQues", "RbnOneAnswerAfterQues");
                // Each answer follows its own question.
                AssertInOrder(Text(PaperCreate.WordPaperFileName), "I、单项选择题", Q1, A1, Q2, A2, "II、简答题", Q4, A4);
                AssertOpened(PaperCreate.WordPaperFileName);

                Generate(f, "RbnCreatAnswerAndQues", "RbtAllAnswerAfterQues");
                // All questions come first, then the answers, restarting at (1) in each part.
                AssertInOrder(Text(PaperCreate.WordPaperFileName), Q1, Q2, Q4, "(1)", A1, "(2)", A2, "(1)", A4);

                Generate(f, "RbnOnlyCreateAnswer", null);
                // The answer sheet numbers items 1., 2. whatever question style was chosen on page
                // one.
                AssertInOrder(Text(PaperAnswerCreat.AnswerFileName), "答案", "I、单项选择题", "1.", A1, "2.", A2, "II、简答题", "1.", A4);
                AssertOpened(PaperAnswerCreat.AnswerFileName);

                Generate(f, "RbnCreateAnswerPaper", null);
                string Card = Text(PaperAnswerCreat.AnswerFileName);
                // The answer card has the parts and item numbers but no answer text.
                AssertInOrder(Card, "答题卡", "I、单项选择题", "1.", "2.", "II、简答题", "1.");
                Assert.DoesNotContain(A1, Card);
                AssertOpened(PaperAnswerCreat.AnswerFileName);

                // 题型在字典里改了名，生成中途出错：每种文档都提示失败，文件里不存下写了一半的内容
                Data().ExcuteCommand("update BIZ_NRM_DICTIONARY set COL_NRM_NAME = '简答' where COL_NRM_NAME = '简答题'");
                try
                {
                    this.m_Fixture.TakeMessages();
                    foreach (string Mode in new[] { "RbnOnlyCreatPaper", "RbnOnlyCreateAnswer", "RbnCreateAnswerPaper" })
                    {
                        Generate(f, Mode, null);
                        Assert.Equal(new List<string> { "试卷生成失败！" }, this.m_Fixture.TakeMessages());
                        // Paper mode writes WordPaperFileName; both other modes write
                        // AnswerFileName, and neither may keep the part written before the
                        // failure.
                        Assert.DoesNotContain("单项选择题", Text(Mode == "RbnOnlyCreatPaper" ? PaperCreate.WordPaperFileName : PaperAnswerCreat.AnswerFileName));
                    }
                }
                finally
                {
                    // Restores the name even when an assertion above fails, since later tests read
                    // the same dictionary.
                    Data().ExcuteCommand("update BIZ_NRM_DICTIONARY set COL_NRM_NAME = '简答题' where COL_NRM_NAME = '简答'");
                }
                f.Close();
            });
        }

        [Fact]
        public void PageFiveAdjustsScoresAndSavesThePaper()
        {
            this.m_Fixture.Ui(delegate
            {
                HandPapersForm f = WalkToPage5("保存卷", "一、二、三", "1、2、3");
                // 只生成答题卡时没有试卷可存
                F<RadioButton>(f, "RbnCreateAnswerPaper").Checked = true;
                this.m_Fixture.TakeMessages();
                F<Button>(f, "BtnHandCreatPaper").PerformClick();
                Assert.Contains("请先生成试卷！", this.m_Fixture.TakeMessages());
                // 调整试题：删去 Q002，关闭；再打开，从选题窗体添加 Q003
                this.m_Fixture.OnDialog<QuestionAdjustForm>(d =>
                {
                    TreeView Tree = F<TreeView>(d, "TvQuestions");
                    // Selecting a question node in the tree previews its content; Q002 is the
                    // question deleted here.
                    Tree.SelectedNode = Tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "Q002");
                    Assert.Contains("y=x*x", F<RichTextBox>(d, "RtxContent").Text);
                    F<Button>(d, "BtnDelete").PerformClick();
                    d.Close();
                });
                // Opens the adjust dialog handled by the first callback; the second registration
                // serves the next BtnAdjust click.
                F<Button>(f, "BtnAdjust").PerformClick();
                this.m_Fixture.OnDialog<QuestionAdjustForm>(d =>
                {
                    // Nested: the question picker is opened by BtnAdd inside the adjust dialog, so
                    // its callback is registered there.
                    this.m_Fixture.OnDialog<ChooseQuestionForm>(c =>
                    {
                        F<ComboBox>(c, "cbxSelectQuesType").SelectedItem = "单项选择题";
                        F<ComboBox>(c, "cbxDiffLevel").SelectedItem = "容易";
                        DataGridView Found = F<DataGridView>(c, "dgvQuesList");
                        F<Button>(c, "BtnSearch").PerformClick();
                        Assert.Equal(new[] { "Q001", "Q002", "Q003" }, Found.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Number"].Value.ToString()));
                        DataGridView Cond = F<DataGridView>(c, "dataGridView1");
                        // 不包含值域：只含值域下级知识点的 Q006 不被排除
                        F<ComboBox>(c, "cbxDiffLevel").SelectedItem = "中等";
                        Cond.Rows.Add(1);
                        Cond.Rows[0].Cells[0].Value = "不包含";
                        Cond.Rows[0].Cells[1].Value = "值域";
                        F<Button>(c, "BtnSearch").PerformClick();
                        Assert.Equal(new[] { "Q0010", "Q006" }, Found.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Number"].Value.ToString()));
                        // 空的条件行之后的条件照样算
                        F<ComboBox>(c, "cbxDiffLevel").SelectedItem = "容易";
                        // Clearing row 0 leaves an empty condition ahead of a real one, which must
                        // still be applied.
                        Cond.Rows[0].Cells[0].Value = null;
                        Cond.Rows[0].Cells[1].Value = null;
                        Cond.Rows.Add(1);
                        Cond.Rows[1].Cells[0].Value = "包含";
                        Cond.Rows[1].Cells[1].Value = "定义域";
                        F<Button>(c, "BtnSearch").PerformClick();
                        Assert.Equal(new[] { "Q001", "Q003" }, Found.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Number"].Value.ToString()));
                        // 像用户一样单击 Q003 的单元格（不是行头）
                        System.Drawing.Rectangle Cell = Found.GetCellDisplayRectangle(0, 1, false);
                        MouseEventArgs Click = new MouseEventArgs(MouseButtons.Left, 1, Cell.X + 5, Cell.Y + 5, 0);
                        TestUtil.Call(Found, "OnMouseDown", Click);
                        TestUtil.Call(Found, "OnMouseUp", Click);
                        Assert.Contains("y=1/x", F<RichTextBox>(c, "RtxLookQuestion").Text);
                        F<Button>(c, "button1").PerformClick();
                    });
                    F<Button>(d, "BtnAdd").PerformClick();
                    Assert.Equal("Q003", F<TreeView>(d, "TvQuestions").SelectedNode.Text);
                    d.Close();
                });
                F<Button>(f, "BtnAdjust").PerformClick();
                // Q002 removed and Q003 added leave the single-choice picks as Q001, Q003.
                Assert.Equal(new[] { "Q001", "Q003" }, HandPapersForm.quesNumList["单项选择题"]);

                // 设置分数：每大题标题写出总分
                this.m_Fixture.TakeMessages();
                this.m_Fixture.OnDialog<PaperStructScore>(d =>
                {
                    DataGridView Grid = F<DataGridView>(d, "DgvScore");
                    // Part headings are followed by their questions, indented and numbered from 1.
                    // in each part.
                    Assert.Equal(new[] { "一、单项选择题", "    1.", "    2.", "二、简答题", "    1." }, Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()));
                    Grid.Rows[1].Cells["QuesScore"].Value = "5";
                    Grid.Rows[2].Cells["QuesScore"].Value = "5";
                    F<Button>(d, "BtnOK").PerformClick();
                    // OK is refused while the short-answer question Q004 has no score; the dialog
                    // stays open until row 4 is filled.
                    Assert.Contains("请为试题Q004输入整数分数！", this.m_Fixture.TakeMessages());
                    Grid.Rows[4].Cells["QuesScore"].Value = "20";
                    F<Button>(d, "BtnOK").PerformClick();
                });
                F<Button>(f, "button4").PerformClick();
                Assert.Contains("试卷题目分数设置完成！", this.m_Fixture.TakeMessages());
                Generate(f, "RbnOnlyCreatPaper", null);
                string Paper = Text(PaperCreate.WordPaperFileName);
                // Part totals are sums of question scores: 5 + 5 = 10 for single-choice and 20 for
                // the one short-answer question; Q003's text is now second.
                AssertInOrder(Paper, "一、单项选择题", "共10分", "1.", "函数y=2x+1的定义域是", "2.", "函数y=1/x的定义域是", "二、简答题", "共20分");

                // 保存试卷到所选目录
                this.m_Fixture.OnDialog<PaperSaveDataBase>(d =>
                {
                    // The save dialog proposes the paper title as the name; the catalog is chosen
                    // among the tree's top-level nodes.
                    Assert.Equal("保存卷", F<TextBox>(d, "tbxPaperName").Text);
                    TreeView Tree = F<TreeView>(d, "TvCatlog");
                    Tree.SelectedNode = Tree.Nodes.Cast<TreeNode>().First(n => n.Text == "期中试卷");
                    F<Button>(d, "BtnSave").PerformClick();
                });
                // The callback above handles the dialog opened by this click.
                F<Button>(f, "BtnHandCreatPaper").PerformClick();
                Assert.Contains("试卷保存成功！", this.m_Fixture.TakeMessages());
                DataTable Saved = Data().GetDataTable("select COL_NRM_PAPERBAR, COL_NRM_PAPERINFO, COL_NRM_TEXTCONTENT, COL_NRM_PAPERFOUNDER from BIZ_NRM_PAPER where COL_NRM_PAPERNAME = '保存卷'");
                Assert.Equal("01", Saved.Rows[0][0]);
                // The stored paper must equal the generated Word file byte for byte, and its text
                // column must hold the question text.
                Assert.Equal(File.ReadAllBytes(PaperCreate.WordPaperFileName.ToString()), (byte[])Saved.Rows[0][1]);
                Assert.Contains("直角边为3和4求斜边", Saved.Rows[0][2].ToString());
                Assert.Equal("测试员", Saved.Rows[0][3]);
                f.Close();
            });
        }
    }
}
