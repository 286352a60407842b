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
        private readonly ProgramFixture m_Fixture;

        public WizardTests(ProgramFixture Fixture)
        {
            this.m_Fixture = Fixture;
        }

        #region 辅助
        private static DataService Data()
        {
            return new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);
        }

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
            ProgramFixture.Pump(200);
            return f;
        }

        private static void Next(HandPapersForm f)
        {
            F<Button>(F<Wizard>(f, "wizard1"), "m_BtnNext").PerformClick();
        }

        private static void Back(HandPapersForm f)
        {
            F<Button>(F<Wizard>(f, "wizard1"), "m_BtnBack").PerformClick();
        }

        private static WizardPage Page(HandPapersForm f, int n)
        {
            return F<WizardPage>(f, "wizardPage" + n);
        }

        /// <summary>
        /// 填写第一页并勾选题型
        /// </summary>
        private static void FillPage1(HandPapersForm f, string Title, params string[] Types)
        {
            F<TextBox>(f, "tbxPaperName").Text = Title;
            F<TextBox>(f, "textBox1").Text = "副标题";
            F<TextBox>(f, "tbxScore").Text = "100";
            F<TextBox>(f, "txtTestTime").Text = "120";
            foreach (string t in Types)
            {
                F<ObjectListView>(f, "o").Items.Cast<ListViewItem>().First(i => i.Text == t).Checked = true;
            }
        }

        private static ListBox.ObjectCollection List(HandPapersForm f, string Name)
        {
            return F<ListBox>(f, Name).Items;
        }
        #endregion

        [Fact]
        public void StartFillsPageOneFromTheDatabase()
        {
            this.m_Fixture.Ui(delegate
            {
                this.m_Fixture.TakeMessages();
                HandPapersForm f = Open();
                Assert.Equal(new List<string> { "PaperManagerSystemTest" }, this.m_Fixture.TakeMessages());
                Assert.True(Page(f, 1).Visible);
                Assert.Equal(new[] { "单项选择题", "多项选择题", "填空题", "判断题", "简答题" }, F<ObjectListView>(f, "o").Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal(new object[] { "一、二、三", "I、II、III" }, F<ComboBox>(f, "cbxOneNumber").Items.Cast<object>());
                Assert.Equal(2, F<ComboBox>(f, "cbxTwoNumber").Items.Count);
                Assert.Equal(6, F<ComboBox>(f, "cbxPaperStyle").Items.Count);
                Assert.Equal("A4带密封线", F<ComboBox>(f, "cbxPaperStyle").Text);
                f.Close();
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

                FillPage1(f, "顺序", "填空题", "单项选择题", "简答题");
                ListBox Order = F<ListBox>(f, "lbxCheckQuesType");
                Assert.Equal(new object[] { "填空题", "单项选择题", "简答题" }, Order.Items.Cast<object>());
                Order.SelectedIndex = 1;
                TestUtil.Call(f, "BtnUp_Click", null, EventArgs.Empty);
                Order.SelectedIndex = 1;
                TestUtil.Call(f, "BtnDown_Click", null, EventArgs.Empty);
                Assert.Equal(new object[] { "单项选择题", "简答题", "填空题" }, Order.Items.Cast<object>());
                Order.SelectedIndex = 2;
                TestUtil.Call(f, "BtnDelete_Click", null, EventArgs.Empty);
                Assert.Equal(new object[] { "单项选择题", "简答题" }, Order.Items.Cast<object>());

                // 题型描述：单击第三列编辑，离开时写入字典
                ObjectListView o = F<ObjectListView>(f, "o");
                ListViewItem Item = o.Items.Cast<ListViewItem>().First(i => i.Text == "简答题");
                TestUtil.Call(f, "o_SubItemClicked", o, new SubItemEventArgs(Item, 2));
                TextBox Editor = o.Controls.OfType<TextBox>().Last();
                Assert.True(Editor.Visible);
                Editor.Text = "每题10分";
                TestUtil.Call(Editor, "OnLostFocus", EventArgs.Empty);
                Assert.Equal("每题10分", Item.SubItems[2].Text);
                Assert.Equal("每题10分", Data().ExcuteScalar("select COL_NRM_DESCRIPTION from BIZ_NRM_DICTIONARY where COL_NRM_NAME = '简答题'"));

                // 分数不是整数：提示并停在第一页
                F<TextBox>(f, "tbxScore").Text = "99.5";
                Next(f);
                Assert.Contains("请输入整数分数！", this.m_Fixture.TakeMessages());
                Assert.True(Page(f, 1).Visible);
                F<TextBox>(f, "tbxScore").Text = "100";
                Next(f);
                Assert.True(Page(f, 2).Visible);
                Assert.Equal(new object[] { "单项选择题", "简答题" }, List(f, "lbxSelectQues").Cast<object>());
                f.Close();
            });
        }
    }
}
