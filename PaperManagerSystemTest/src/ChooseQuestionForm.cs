/*
 * Shows a dialog where the user filters questions by type, difficulty and knowledge-point
 * conditions, previews one, and hands its number to a paper-building form. On load the difficulty
 * list is read from the dictionary table and the type list is copied from
 * QuestionAdjustForm.itemslist; selecting a type refills the knowledge-point column of the
 * condition grid. A search copies the condition rows into QuesKnowLedgeDic, InitQuestionTable
 * turns them into one SQL query plus an in-memory exclusion pass, binds the result, and the
 * dictionary is then reset. Clicking a result row loads its RTF text into the preview box. OK
 * appends the selected number to HandPapersForm or AutoPapersForm, chosen by the static
 * CreatPaperType, up to the limit in QuestionAdjustForm.QuesCountDic, and then closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Common;
using System.Drawing.Drawing2D;
using System.Text;
using System.Data.SqlClient;
using QuestionsManager;
namespace PaperManagerSystemTest
{
    /// <summary>
    /// Search conditions live in QuesKnowLedgeDic only from the moment a search reads the grid
    /// until that search ends, and the chosen question leaves this form only through static members
    /// of other forms.
    /// </summary>
    public class ChooseQuestionForm : Form
    {
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.ComboBox cbxDiffLevel;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cbxSelectQuesType;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.DataGridView dgvQuesList;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button BtnSearch;
        private System.Windows.Forms.DataGridView dataGridView1;
        /// <summary>
        /// Column1 is the relation column in Cells[0] of each condition row, and its four items are
        /// fixed in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn Column1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button BtnAdd;
        /// <summary>
        /// Number, Type and Dlevel are bound by DataPropertyName to the aliases code, type and diff
        /// of the query in InitQuestionTable, while score has no DataPropertyName, so it stays
        /// empty after binding.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Number;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dlevel;
        private System.Windows.Forms.DataGridViewTextBoxColumn score;
        private System.Windows.Forms.RichTextBox RtxLookQuestion;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// cbx is the knowledge-point column, and its items are replaced each time the question
        /// type changes.
        /// </summary>
        DataGridViewComboBoxColumn cbx = new DataGridViewComboBoxColumn();
        /// <summary>
        /// These static members are shared by every instance of the form and outlive it.
        /// </summary>
        public static DataTable NewTable = new DataTable();
        /// <summary>
        /// button1_Click and cbxSelectQuesType_SelectedValueChanged compare this against the two
        /// literals "手动出卷" and "自动出卷", so null or any other value makes both of them do nothing.
        /// Because it is static, the caller sets it before the form is shown.
        /// </summary>
        public static string CreatPaperType = null;
        /// <summary>
        /// RowIndex is only written and read in dgvQuesList_CellClick.
        /// </summary>
        private int RowIndex = 0;//获取当前操作的行数
        /// <summary>
        /// These static initializers read GlobalConstants once, when the class is first used, so
        /// every later instance connects with those same values.
        /// </summary>
        private static string c_server = GlobalConstants.ServerName;
        private static string c_database = GlobalConstants.DBaseName;
        private static string c_user = GlobalConstants.UserName;
        private static string c_pass = GlobalConstants.Password;
        /// <summary>
        /// QuesKnowLedgeDic maps each relation text to the knowledge-point names chosen for it. It
        /// is filled in Load, added to by BtnSearch_Click and rebuilt by ClearQuesDic.
        /// </summary>
        private Dictionary<string, List<string>> QuesKnowLedgeDic = new Dictionary<string, List<string>>();
        /// <summary>
        /// Each instance builds its own DataService from the static connection settings.
        /// </summary>
        private DataService c_Data = new DataService(c_server, c_database, c_user, c_pass);
        StringBuilder str = new StringBuilder();
        public static StringBuilder Knowlist = new StringBuilder();//获取知识点的集合
        /// <summary>
        /// QuesCode is set in dgvQuesList_CellClick to the number of the question last previewed,
        /// and being static it is shared by every instance.
        /// </summary>
        private static string QuesCode = null;
        public static List<string> NewQuesCodeList = new List<string>();//保存出现过的题号
        public ChooseQuestionForm()
        {
            InitializeComponent();
        }
        private void ChooseQuestionForm_Load(object sender, EventArgs e)
        {
            // These four keys must match the items of Column1 exactly, because BtnSearch_Click
            // looks up each row's relation text as a key and InitQuestionTable reads all four keys
            // directly.
            QuesKnowLedgeDic.Add("包含", new List<string>());
            QuesKnowLedgeDic.Add("仅包含", new List<string>());
            QuesKnowLedgeDic.Add("或者", new List<string>());
            QuesKnowLedgeDic.Add("不包含", new List<string>());
            // This column is added after Column1, so it becomes Cells[1] of each condition row,
            // while Column1 holds the relation in Cells[0].
            cbx.HeaderText = "选择知识点";
            cbx.Width = 100;
            dataGridView1.Columns.Add(cbx);
            // Setting SelectedIndex in InitQuesType raises cbxSelectQuesType_SelectedValueChanged,
            // which fills this column's items, so the column has to be added first. CreatPaperType
            // must also be set before the form loads, or no knowledge points are offered.
            InitQuesDiff();
            InitQuesType();
        }
        private string getType()
        {
            return CreatPaperType;
        }
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // The method doubles each single quote so the value stays inside a quoted SQL literal,
            // so for example a'b becomes a''b. Null is returned as null, and string concatenation
            // then turns it into the empty literal ''.
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// 初始化题型
        /// </summary>
        private void InitQuesType()
        {
            cbxSelectQuesType.Items.Clear();
            foreach (string item in QuestionAdjustForm.itemslist)
                cbxSelectQuesType.Items.Add(item);
            // When itemslist is empty, index 0 is out of range and this assignment throws.
            cbxSelectQuesType.SelectedIndex = 0;
        }
        /// <summary>
        /// 初始化题目难度
        /// </summary>
        private void InitQuesDiff()
        {
            cbxDiffLevel.Items.Clear();
            DataTable DiffTable = new DataTable();
            // str is a field that is never cleared, so this query is only correct while
            // InitQuesDiff runs once per instance.
            str.Append("select COL_NRM_NAME from BIZ_NRM_DICTIONARY ");
            str.Append(" where COL_NRM_ORDERNO like ");
            // This picks the entries whose order number starts with the order number of the '题型难度'
            // entry and is exactly 12 characters long.
            str.Append(" (select COL_NRM_ORDERNO from BIZ_NRM_DICTIONARY where COL_NRM_NAME = '题型难度')+'%'");
            str.Append(" and len(COL_NRM_ORDERNO) = 12");
            DiffTable = c_Data.GetDataTable(str.ToString());
            // Only the first column of each result row, the name, is added as an item.
            foreach (DataRow dr in DiffTable.Rows)
                cbxDiffLevel.Items.Add(dr.ItemArray[0].ToString());
            // As in InitQuesType, this throws when the query returns no rows.
            cbxDiffLevel.SelectedIndex = 0;
        }
        #region 用户操作的事件处理模块
        /// <summary>
        /// 单击表格改变当前行数值
        /// </summary>
        private void dgvQuesList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A header click gives RowIndex -1, so the indexer throws and the catch clears the
                // preview.
                RowIndex = e.RowIndex;
                dgvQuesList.Rows[RowIndex].Selected = true;
                // A null cell value makes ToString throw, and the catch then blanks the preview as
                // well.
                string QuesNum = dgvQuesList["Number", RowIndex].Value.ToString();
                if (QuesNum == "")
                {
                    RtxLookQuestion.Text = "";
                }
                else
                {
                    object RtfContent = c_Data.ExcuteScalar("select COL_NRM_RTFCONTENT from BIZ_NRM_QUESTIONS where COL_NRM_QUESNUM = '" + EscapeSql(QuesNum) + "'");
                    QuesCode = QuesNum;
                    // When the scalar result is null, the previous preview is left on screen.
                    if (RtfContent != null)
                        RtxLookQuestion.Rtf = RtfContent.ToString();
                }
            }
            catch
            {
                RtxLookQuestion.Text = "";
            }
        }
        /// <summary>
        /// 改变了知识点的数据内容
        /// </summary>
        private void lbxKnowList_SelectedIndexChanged(object sender, EventArgs e)
        { }
        #endregion

        /// <summary>
        /// 搜索满足条件的试题信息
        /// </summary>
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            // The type and difficulty are taken as the displayed text, because InitQuestionTable
            // matches them by name against the dictionary table.
            string type = cbxSelectQuesType.Text;
            string diff = cbxDiffLevel.Text;
            try
            {
                // A row counts as a condition only if both its relation and its knowledge point
                // cell hold values. Repeating the same pair adds the name only once.
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if (dataGridView1.Rows[i].Cells[0].Value == null || dataGridView1.Rows[i].Cells[1].Value == null)
                        continue;
                    // A relation text that is not one of the dictionary keys is ignored.
                    if (QuesKnowLedgeDic.ContainsKey(dataGridView1.Rows[i].Cells[0].Value.ToString()))
                    {
                        if (QuesKnowLedgeDic[dataGridView1.Rows[i].Cells[0].Value.ToString()].Contains(dataGridView1.Rows[i].Cells[1].Value.ToString()))
                        { }
                        else
                            QuesKnowLedgeDic[dataGridView1.Rows[i].Cells[0].Value.ToString()].Add(dataGridView1.Rows[i].Cells[1].Value.ToString());
                    }
                }
            }
            catch { }
            InitQuestionTable(QuesKnowLedgeDic, diff, type);//向表中添加满足要求的当前记录
            // The lists are emptied after each search so the next search is built only from the
            // rows in the grid at that time.
            ClearQuesDic(QuesKnowLedgeDic);//清空前面查询的记录了

        }

        /// <summary>
        /// 清空之前设置的搜索条件
        /// </summary>
        public void ClearQuesDic(Dictionary<string, List<string>> QuesKnowDic)
        {
            // All four keys are added back because InitQuestionTable indexes them without
            // checking.
            QuesKnowDic.Clear();
            //再加上一级菜单条件
            QuesKnowLedgeDic.Add("包含", new List<string>());
            QuesKnowLedgeDic.Add("仅包含", new List<string>());
            QuesKnowLedgeDic.Add("或者", new List<string>());
            QuesKnowLedgeDic.Add("不包含", new List<string>());
        }
        /// <summary>
        /// 初始化表格
        /// </summary>
        /// <param name="QuesKnowDic">知识点</param>
        /// <param name="QuesDiff">难易度</param>
        /// <param name="QuesType">题型</param>
        private void InitQuestionTable(Dictionary<string, List<string>> QuesKnowDic, string QuesDiff, string QuesType)
        {
            DataTable table = new DataTable();
            StringBuilder know = new StringBuilder();
            // Each name is turned into its code, and the condition tests for that code between
            // pipe characters. For example, '%|12|%' matches '|3|12|' but not '|123|'.
            if (QuesKnowDic["包含"].Count != 0)
            {
                know.Append("(");
                foreach (string KnowName in QuesKnowDic["包含"])
                {
                    // The name is looked up only among knowledge-point rows marked '是', and its
                    // code is what the question's knowledge list stores.
                    object KnowCode = c_Data.ExcuteScalar("select COL_NRM_CODE from BIZ_NRM_KNOWLEDGEPOINT where COL_NRM_ISKNOWLEDGE='是' and COL_NRM_NAME ='" + EscapeSql(KnowName) + "'");

                    know.Append(" COL_NRM_KNOWLEDGELIST like '%|" + KnowCode.ToString() + "|%' or");
                }
                // This drops the trailing "or" left by the loop. For example, "( A or B or"
                // becomes "( A or B ", and then ")" closes it.
                know.Remove(know.Length - 2, 2);
                know.Append(")");
            }
            // The groups are joined with "or", so a question passes if it meets any one group.
            if (QuesKnowDic["或者"].Count != 0)
            {
                if (know.Length > 0)
                    know.Append("or ( ");
                else
                    know.Append(" ( ");
                // This group, like 包含, joins its conditions with "or", so a question needs only
                // one of the listed codes to pass.
                foreach (string KnowName in QuesKnowDic["或者"])
                {
                    object KnowCode
                   = c_Data.ExcuteScalar("select COL_NRM_CODE from BIZ_NRM_KNOWLEDGEPOINT where COL_NRM_ISKNOWLEDGE='是' and COL_NRM_NAME ='" + EscapeSql(KnowName) + "'");

                    know.Append("COL_NRM_KNOWLEDGELIST like '%|" + KnowCode.ToString() + "|%' or");
                }
                know.Remove(know.Length - 2, 2);
                know.Append(")");
            }
            // In this group the conditions are joined with "and", so a question must carry every
            // listed code.
            if (QuesKnowDic["仅包含"].Count != 0)
            {
                // As a worked example, 包含 {A, B} with 仅包含 {C, D} builds "( A or B )or ( C and D
                // )", where A stands for the like test on A's code.
                if (know.Length > 0)
                    know.Append("or (");
                else
                    know.Append(" ( ");
                foreach (string KnowName in QuesKnowDic["仅包含"])
                {
                    object KnowCode
                   = c_Data.ExcuteScalar("select COL_NRM_CODE from BIZ_NRM_KNOWLEDGEPOINT where COL_NRM_ISKNOWLEDGE='是' and COL_NRM_NAME ='" + EscapeSql(KnowName) + "'");

                    // KnowCode is concatenated here without ToString, and for a non-null value
                    // this gives the same text.
                    know.Append(" COL_NRM_KNOWLEDGELIST like '%|" + KnowCode + "|%' and");
                }
                // "and" is three characters long, so three are removed here, where the other
                // groups remove the two of "or".
                know.Remove(know.Length - 3, 3);
                know.Append(")");
            }

            StringBuilder Sql = new StringBuilder();
            Sql.Append("select COL_NRM_QUESNUM code,");
            Sql.Append(" (select COL_NRM_NAME from BIZ_NRM_DICTIONARY where COL_NRM_CODE = BIZ_NRM_QUESTIONS.COL_NRM_TYPE) type,");
            Sql.Append(" (select COL_NRM_NAME from BIZ_NRM_DICTIONARY where COL_NRM_CODE = BIZ_NRM_QUESTIONS.COL_NRM_DIFFICULTY) diff,");
            // The groups built above are placed inside these parentheses and combined with "and"
            // with the type and difficulty conditions.
            Sql.Append(" COL_NRM_KNOWLEDGELIST know from BIZ_NRM_QUESTIONS where (");
            // With no knowledge groups, "1 = 1" keeps the parentheses valid, so only type and
            // difficulty filter the rows.
            Sql.Append(know.Length > 0 ? know.ToString() : "1 = 1");
            // Each name must match a single row of BIZ_NRM_DICTIONARY, because a subquery compared
            // with "=" may return at most one value.
            Sql.Append(" ) and COL_NRM_TYPE = (select COL_NRM_CODE from BIZ_NRM_DICTIONARY where COL_NRM_NAME ='" + EscapeSql(QuesType) + "')");
            Sql.Append(" and COL_NRM_DIFFICULTY = (select COL_NRM_CODE from BIZ_NRM_DICTIONARY where COL_NRM_NAME ='" + EscapeSql(QuesDiff) + "')");
            table = c_Data.GetDataTable(Sql.ToString());
            try
            {
                // Select() returns a separate array of rows, so removing rows from the table
                // inside this loop does not disturb the loop.
                foreach (DataRow dr in table.Select())
                {
                    // With no excluded names, every row from the query is kept.
                    if (QuesKnowDic["不包含"].Count != 0)
                    {
                        foreach (string KnowName in QuesKnowDic["不包含"])
                        {
                            object KnowCode
                           = c_Data.ExcuteScalar("select COL_NRM_CODE from BIZ_NRM_KNOWLEDGEPOINT where COL_NRM_ISKNOWLEDGE='是' and COL_NRM_NAME ='" + EscapeSql(KnowName) + "'");
                            // Exclusion is applied in memory after the query. The code is matched
                            // between the pipe characters, so a longer code that contains it does
                            // not count. One lookup runs per excluded name per row.
                            if (dr.ItemArray[3].ToString().Contains("|" + KnowCode.ToString() + "|"))
                            {
                                table.Rows.Remove(dr);
                                // Once a row has been removed, its other excluded names are not
                                // checked.
                                break;
                            }
                        }
                    }
                }
            }
            catch { }
            // If the exclusion loop throws partway, the catch lets the table be bound with
            // whatever rows remain at that point.
            dgvQuesList.DataSource = table;
        }
        /// <summary>
        /// 调整当前可以增添的试题内容
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // A type that is missing from quesNumList or QuesCountDic, or an empty row selection,
            // throws inside this block. The catch then shows a message and the dialog still
            // closes.
            try
            {
                // CreatPaperType decides which form's question lists receive the choice. Any other
                // value adds nothing, and the dialog still closes.
                if (CreatPaperType == "手动出卷")
                {
                    // A question is added only while the count for the selected type is below the
                    // limit set in QuestionAdjustForm.QuesCountDic.
                    if (HandPapersForm.quesNumList[cbxSelectQuesType.Text].Count < QuestionAdjustForm.QuesCountDic[cbxSelectQuesType.Text])
                    {
                        //搜索当前满足的题型是否大于当前的需要的题型
                        HandPapersForm.quesNumList[cbxSelectQuesType.Text].Add(dgvQuesList.Rows[dgvQuesList.SelectedRows[0].Index].Cells["Number"].Value.ToString());
                        // QUESNUM holds the number just added and is overwritten by each later
                        // choice.
                        QuestionAdjustForm.QUESNUM = dgvQuesList.Rows[dgvQuesList.SelectedRows[0].Index].Cells["Number"].Value.ToString();

                    }
                    else
                    {
                        // The message shows the limit taken from QuesCountDic for the selected
                        // type.
                        MessageBox.Show("已经达到添加的题目的上限,您选择的数目为：" + QuestionAdjustForm.QuesCountDic[cbxSelectQuesType.Text].ToString());
                    }
                }
                else if (CreatPaperType == "自动出卷")
                {
                    // This branch works like the manual one but fills AutoPapersForm's lists, and
                    // it is checked against the same QuesCountDic limit.
                    if (AutoPapersForm.quesNumList[cbxSelectQuesType.Text].Count < QuestionAdjustForm.QuesCountDic[cbxSelectQuesType.Text])
                    {
                        //搜索当前满足的题型是否大于当前的需要的题型
                        AutoPapersForm.quesNumList[cbxSelectQuesType.Text].Add(dgvQuesList.Rows[dgvQuesList.SelectedRows[0].Index].Cells["Number"].Value.ToString());
                        QuestionAdjustForm.QUESNUM = dgvQuesList.Rows[dgvQuesList.SelectedRows[0].Index].Cells["Number"].Value.ToString();

                    }
                    else
                    {
                        MessageBox.Show("已经达到添加的题目的上限,您选择的数目为：" + QuestionAdjustForm.QuesCountDic[cbxSelectQuesType.Text].ToString());
                    }
                }
            }
            catch
            {
                MessageBox.Show("没有调整任何题目！");
            }
            // The dialog closes whether or not a question was added. button1's DialogResult is OK
            // in either case.
            this.Close();//当前点击确定后直接关闭当前窗口
        }
        /// <summary>
        /// 取消选择当前窗体中的信息
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // button2's DialogResult is Cancel, so the caller sees Cancel after this Close.
            this.Close();
        }
        /// <summary>
        /// 添加知识点
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            // The new row starts with both cells null, so a search skips it until both a relation
            // and a knowledge point are chosen.
            dataGridView1.Rows.Add(1);//每次增加一行新的数据
        }
        /// <summary>
        /// 删除最后的一行
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // The guard keeps RemoveAt from being called with -1 when the grid has no rows.
            if (dataGridView1.Rows.Count > 0)
                dataGridView1.Rows.RemoveAt(dataGridView1.Rows.Count - 1);//每次减少最后一行的数据
        }
        //知识菜单条件重置
        private void cbxSelectQuesType_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Rows are removed from last to first so the remaining indices stay valid.
                for (int i = dataGridView1.Rows.Count - 1; i >= 0; i--)
                {
                    dataGridView1.Rows.RemoveAt(i);//每次减少最后一行的数据
                }
            }
            catch { }
            // The knowledge point choices depend on the question type, so they are replaced
            // whenever the type changes, and the old condition rows are cleared before this.
            cbx.Items.Clear();
            string QuesType = cbxSelectQuesType.SelectedItem.ToString();
            if (CreatPaperType == "手动出卷")
            {
                // The dictionary is indexed by the type name, so a type missing from
                // QuesAndKnowDictionary throws here, outside the try.
                foreach (string know in HandPapersForm.QuesAndKnowDictionary[QuesType])
                {
                    cbx.Items.Add(know);
                }
            }
            else if (CreatPaperType == "自动出卷")
            {
                foreach (string know in AutoPapersForm.QuesAndKnowDictionary[QuesType])
                {
                    cbx.Items.Add(know);
                }
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components, and it is disposed only when disposing
            // is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Only Column1 is declared here for dataGridView1, and cbx is added after it in
        /// ChooseQuestionForm_Load. dgvQuesList's selection mode is FullRowSelect, which the
        /// SelectedRows lookup in button1_Click relies on.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.dgvQuesList = new System.Windows.Forms.DataGridView();
            this.Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dlevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.score = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BtnSearch = new System.Windows.Forms.Button();
            this.cbxDiffLevel = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbxSelectQuesType = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.button3 = new System.Windows.Forms.Button();
            this.BtnAdd = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.RtxLookQuestion = new System.Windows.Forms.RichTextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvQuesList)).BeginInit();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.dgvQuesList);
            this.groupBox10.Location = new System.Drawing.Point(340, 1);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(425, 349);
            this.groupBox10.TabIndex = 21;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "知识点";
            // 
            // dgvQuesList
            // 
            this.dgvQuesList.AllowUserToAddRows = false;
            this.dgvQuesList.BackgroundColor = System.Drawing.SystemColors.Window;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvQuesList.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvQuesList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvQuesList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Number,
            this.Type,
            this.Dlevel,
            this.score});
            this.dgvQuesList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvQuesList.Location = new System.Drawing.Point(3, 17);
            this.dgvQuesList.Name = "dgvQuesList";
            this.dgvQuesList.RowTemplate.Height = 23;
            this.dgvQuesList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvQuesList.Size = new System.Drawing.Size(419, 329);
            this.dgvQuesList.TabIndex = 24;
            this.dgvQuesList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvQuesList_CellClick);
            // 
            // Number
            // 
            this.Number.DataPropertyName = "code";
            this.Number.HeaderText = "编号";
            this.Number.Name = "Number";
            // 
            // Type
            // 
            this.Type.DataPropertyName = "type";
            this.Type.HeaderText = "题型";
            this.Type.Name = "Type";
            // 
            // Dlevel
            // 
            this.Dlevel.DataPropertyName = "diff";
            this.Dlevel.HeaderText = "难度系数";
            this.Dlevel.Name = "Dlevel";
            // 
            // score
            // 
            this.score.HeaderText = "试题分数";
            this.score.Name = "score";
            // 
            // BtnSearch
            // 
            this.BtnSearch.Location = new System.Drawing.Point(277, 19);
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.Size = new System.Drawing.Size(46, 23);
            this.BtnSearch.TabIndex = 25;
            this.BtnSearch.Text = "搜索";
            this.BtnSearch.UseVisualStyleBackColor = true;
            this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // cbxDiffLevel
            // 
            this.cbxDiffLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDiffLevel.FormattingEnabled = true;
            this.cbxDiffLevel.Location = new System.Drawing.Point(204, 20);
            this.cbxDiffLevel.Name = "cbxDiffLevel";
            this.cbxDiffLevel.Size = new System.Drawing.Size(65, 20);
            this.cbxDiffLevel.TabIndex = 21;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(172, 24);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 12);
            this.label10.TabIndex = 20;
            this.label10.Text = "难度:";
            // 
            // cbxSelectQuesType
            // 
            this.cbxSelectQuesType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSelectQuesType.FormattingEnabled = true;
            this.cbxSelectQuesType.Location = new System.Drawing.Point(103, 20);
            this.cbxSelectQuesType.Name = "cbxSelectQuesType";
            this.cbxSelectQuesType.Size = new System.Drawing.Size(63, 20);
            this.cbxSelectQuesType.TabIndex = 19;
            this.cbxSelectQuesType.SelectedValueChanged += new System.EventHandler(this.cbxSelectQuesType_SelectedValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(62, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 12);
            this.label9.TabIndex = 18;
            this.label9.Text = "题型:";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.button3);
            this.groupBox9.Controls.Add(this.BtnAdd);
            this.groupBox9.Controls.Add(this.BtnSearch);
            this.groupBox9.Controls.Add(this.dataGridView1);
            this.groupBox9.Controls.Add(this.label9);
            this.groupBox9.Controls.Add(this.cbxDiffLevel);
            this.groupBox9.Controls.Add(this.cbxSelectQuesType);
            this.groupBox9.Controls.Add(this.label10);
            this.groupBox9.Location = new System.Drawing.Point(5, 1);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(329, 536);
            this.groupBox9.TabIndex = 20;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "知识点";
            // 
            // button3
            // 
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button3.Location = new System.Drawing.Point(27, 19);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(20, 20);
            this.button3.TabIndex = 29;
            this.button3.Text = "-";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // BtnAdd
            // 
            this.BtnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BtnAdd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAdd.Location = new System.Drawing.Point(8, 19);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Size = new System.Drawing.Size(20, 20);
            this.BtnAdd.TabIndex = 28;
            this.BtnAdd.Text = "+";
            this.BtnAdd.UseVisualStyleBackColor = true;
            this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            this.dataGridView1.Location = new System.Drawing.Point(8, 46);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(315, 484);
            this.dataGridView1.TabIndex = 21;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "逻辑关系";
            this.Column1.Items.AddRange(new object[] {
            "包含",
            "仅包含",
            "或者",
            "不包含"});
            this.Column1.Name = "Column1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.RtxLookQuestion);
            this.groupBox1.Location = new System.Drawing.Point(340, 356);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(425, 181);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "题目内容";
            // 
            // RtxLookQuestion
            // 
            this.RtxLookQuestion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RtxLookQuestion.Location = new System.Drawing.Point(3, 17);
            this.RtxLookQuestion.Name = "RtxLookQuestion";
            this.RtxLookQuestion.ReadOnly = true;
            this.RtxLookQuestion.Size = new System.Drawing.Size(419, 161);
            this.RtxLookQuestion.TabIndex = 0;
            this.RtxLookQuestion.Text = "";
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(602, 539);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 23;
            this.button1.Text = "确定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(690, 539);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 24;
            this.button2.Text = "取消";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // ChooseQuestionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(786, 569);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox10);
            this.Controls.Add(this.groupBox9);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChooseQuestionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择试题";
            this.Load += new System.EventHandler(this.ChooseQuestionForm_Load);
            this.groupBox10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvQuesList)).EndInit();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
