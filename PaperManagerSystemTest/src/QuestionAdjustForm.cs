/*
 * Lets the user review, delete and add the questions chosen for each question type before a paper
 * is built. The constructor keeps the caller's dictionary itself, so removals here change the
 * caller's lists. It also refills the static itemslist and QuesCountDic with the types and their
 * counts from HandPapersForm.SelectQuesDic. InitQuesTree redraws the tree from that dictionary
 * after every change, and selecting a question node loads its RTF content from BIZ_NRM_QUESTIONS.
 * Adding goes through ChooseQuestionForm, with the static QUESNUM naming the question to select
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Common;
using PaperManagerSystemTest;

namespace QuestionsManager
{
    /// <summary>
    /// 调整选中的试题
    /// </summary>
    public class QuestionAdjustForm : Form
    {
        private GroupBox groupBox1;
        private TreeView TvQuestions;
        private GroupBox groupBox2;
        private RichTextBox RtxContent;
        private Button BtnDelete;
        private Button BtnAdd;
        private Button BtnClose;
        /// <summary>
        /// 题型（按出卷顺序）
        /// </summary>
        public static List<string> itemslist = new List<string>();
        /// <summary>
        /// 每个题型可容纳的题数（第三页为该题型设定的题数之和）
        /// </summary>
        public static Dictionary<string, int> QuesCountDic = new Dictionary<string, int>();
        /// <summary>
        /// 刚添加的试题编号
        /// </summary>
        public static string QUESNUM = null;
        /// <summary>
        /// 每个题型选中的试题编号
        /// </summary>
        private Dictionary<string, List<string>> QuesNumList;
        private DataService q_Data = new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="quesNumList">每个题型选中的试题编号</param>
        public QuestionAdjustForm(Dictionary<string, List<string>> quesNumList)
        {
            InitializeComponent();
            this.QuesNumList = quesNumList;
            // Both lists are static, so they are cleared first; otherwise a second form would add
            // duplicate types, and Add on QuesCountDic would throw for an existing key.
            itemslist.Clear();
            QuesCountDic.Clear();
            foreach (string QuesType in quesNumList.Keys)
            {
                itemslist.Add(QuesType);
                // Each type in the given dictionary must also be a key of SelectQuesDic, or the
                // indexer throws KeyNotFoundException.
                QuesCountDic.Add(QuesType, HandPapersForm.SelectQuesDic[QuesType]);
            }
        }

        #region Components Define

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.TvQuestions = new System.Windows.Forms.TreeView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.RtxContent = new System.Windows.Forms.RichTextBox();
            this.BtnDelete = new System.Windows.Forms.Button();
            this.BtnAdd = new System.Windows.Forms.Button();
            this.BtnClose = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.TvQuestions);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(220, 360);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "选中的试题";
            // 
            // TvQuestions
            // 
            this.TvQuestions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TvQuestions.HideSelection = false;
            this.TvQuestions.Location = new System.Drawing.Point(3, 17);
            this.TvQuestions.Name = "TvQuestions";
            this.TvQuestions.Size = new System.Drawing.Size(214, 340);
            this.TvQuestions.TabIndex = 0;
            this.TvQuestions.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TvQuestions_AfterSelect);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.RtxContent);
            this.groupBox2.Location = new System.Drawing.Point(238, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(400, 360);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "题目内容";
            // 
            // RtxContent
            // 
            this.RtxContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RtxContent.Location = new System.Drawing.Point(3, 17);
            this.RtxContent.Name = "RtxContent";
            this.RtxContent.ReadOnly = true;
            this.RtxContent.Size = new System.Drawing.Size(394, 340);
            this.RtxContent.TabIndex = 0;
            this.RtxContent.Text = "";
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(401, 382);
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Size = new System.Drawing.Size(75, 23);
            this.BtnDelete.TabIndex = 2;
            this.BtnDelete.Text = "删 除";
            this.BtnDelete.UseVisualStyleBackColor = true;
            this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // BtnAdd
            // 
            this.BtnAdd.Location = new System.Drawing.Point(482, 382);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Size = new System.Drawing.Size(75, 23);
            this.BtnAdd.TabIndex = 3;
            this.BtnAdd.Text = "添 加";
            this.BtnAdd.UseVisualStyleBackColor = true;
            this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // BtnClose
            // 
            this.BtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnClose.Location = new System.Drawing.Point(563, 382);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(75, 23);
            this.BtnClose.TabIndex = 4;
            this.BtnClose.Text = "关 闭";
            this.BtnClose.UseVisualStyleBackColor = true;
            // 
            // QuestionAdjustForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnClose;
            this.ClientSize = new System.Drawing.Size(650, 417);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.BtnAdd);
            this.Controls.Add(this.BtnDelete);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QuestionAdjustForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "调整试题";
            this.Load += new System.EventHandler(this.QuestionAdjustForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        #region 方法

        /// <summary>
        /// 加载试题列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QuestionAdjustForm_Load(object sender, EventArgs e)
        {
            this.InitQuesTree(null);
        }

        /// <summary>
        /// 按题型列出试题
        /// </summary>
        /// <param name="SelectQuesNum">要选中的试题编号，可为null</param>
        private void InitQuesTree(string SelectQuesNum)
        {
            this.TvQuestions.Nodes.Clear();
            // Cleared before rebuilding because selecting a node in the loop below fires
            // AfterSelect, which fills the box with that question's content.
            this.RtxContent.Text = "";
            foreach (string QuesType in this.QuesNumList.Keys)
            {
                TreeNode TypeNode = this.TvQuestions.Nodes.Add(QuesType);
                foreach (string QuesNum in this.QuesNumList[QuesType])
                {
                    TreeNode QuesNode = TypeNode.Nodes.Add(QuesNum);
                    // Only question nodes get a Tag; type nodes keep a null Tag, which is how
                    // AfterSelect and BtnDelete_Click tell them apart.
                    QuesNode.Tag = QuesNum;
                    if (QuesNum == SelectQuesNum)
                    {
                        this.TvQuestions.SelectedNode = QuesNode;
                    }
                }
            }
            this.TvQuestions.ExpandAll();
        }

        /// <summary>
        /// 显示选中试题的内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TvQuestions_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.RtxContent.Text = "";
            // Type nodes have no tag; only question nodes show content.
            if (e.Node.Tag == null)
            {
                return;
            }
            List<IDataParameter> param = new List<IDataParameter>();
            param.Add(new SqlParameter("@num", e.Node.Tag.ToString()));
            object Content = this.q_Data.ExcuteScalar("select COL_NRM_RTFCONTENT from BIZ_NRM_QUESTIONS where COL_NRM_QUESNUM = ?", param);
            // No matching row gives null, and the box stays empty.
            if (Content != null)
            {
                this.RtxContent.Rtf = Content.ToString();
            }
        }

        /// <summary>
        /// 删除选中的试题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            TreeNode node = this.TvQuestions.SelectedNode;
            if (node == null || node.Tag == null)
            {
                MessageBox.Show("请选择要删除的试题！");
                return;
            }
            // A question node always has a type node as parent, and that node's text is the
            // dictionary key; Remove drops the first matching number from that type's list.
            this.QuesNumList[node.Parent.Text].Remove(node.Tag.ToString());
            this.InitQuesTree(null);
        }

        /// <summary>
        /// 添加试题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            // Reset before the chooser opens, so if nothing is added the tree is rebuilt with no
            // selection instead of reselecting an older number.
            QUESNUM = null;
            ChooseQuestionForm Choose = new ChooseQuestionForm();
            Choose.ShowDialog();
            this.InitQuesTree(QUESNUM);
        }
        #endregion
    }
}
