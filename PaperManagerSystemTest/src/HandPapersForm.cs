/*
 * Runs a five-page wizard that builds an exam paper by hand from questions in a SQL database
 * reached through DataService. Page 1 takes the paper settings and an ordered list of checked
 * question types, page 2 attaches knowledge points to each type, page 3 takes a wanted count per
 * type and difficulty, page 4 picks questions within those counts, and page 5 writes Word paper or
 * answer files and saves the paper or its settings. Each page's CloseFromNext handler builds what
 * the next page reads, and wizardPage4_CloseFromBack resets the picks. Much of the shared state
 * sits in public static fields, which outlive the form; some are cleared when it closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Common;
using FarPoint.Win.Spread;
using IS.DNS.WinUI.Wizard;
using CourseManagerSystem;
using QuestionsManager;

namespace PaperManagerSystemTest
{
    /// <summary>
    /// WinForm应用程序主窗体Demo
    /// </summary>
    public partial class HandPapersForm : Form
    {
        /// <summary>
        /// Index of the DgvQuesList row that was selected when the previous/next buttons were last
        /// clicked; their catch blocks use it to put the selection back.
        /// </summary>
        private int CurrIndex = 0;
      

        /// <summary>
        /// 选择试卷树节点
        /// </summary>
        public static TreeNode selectNode = null;
        /// <summary>
        /// 题型难度
        /// </summary>
        public static Dictionary<string, int> QuesDiffDic = new Dictionary<string, int>();

        /// <summary>
        /// 创建树的根节点
        /// </summary>
        private TreeNode RootNode = new TreeNode("栏目库");

        /// <summary>
        /// 领域和知识点关系
        /// </summary>
        public static List<string> KnowledgeList = new List<string>();

        /// <summary>
        /// 领域编号列
        /// </summary>
        public static Dictionary<string, List<string>> quesNumList = new Dictionary<string, List<string>>();

       

        /// <summary>
        /// Template name to .doc path map, rebuilt inside GetFileName on every call and cleared
        /// when the form closes.
        /// </summary>
        private static Dictionary<string, string> DicStyle = new Dictionary<string, string>();

        /// <summary>
        /// Connection settings are read from GlobalConstants once, when the type is initialised,
        /// and every instance's DataService below is built from them.
        /// </summary>
        static string h_server = GlobalConstants.ServerName;
        static string h_database = GlobalConstants.DBaseName;
        static string h_user = GlobalConstants.UserName;
        static string h_pass = GlobalConstants.Password;

        /// <summary>
        /// 知识点关系列表列
        /// </summary>
        DataGridViewComboBoxColumn cbxRe = new DataGridViewComboBoxColumn();
        /// <summary>
        /// 知识点关系列表列
        /// </summary>
        DataGridViewComboBoxColumn cbxKnow = new DataGridViewComboBoxColumn();

        /// <summary>
        /// 试卷标题
        /// </summary>
        public static String _paperName;
        /// <summary>
        /// 副标题
        /// </summary>
        public static String _FpaperName;
        /// <summary>
        /// 试卷分数
        /// </summary>
        public static String _Paperscore;
        /// <summary>
        /// 试卷模版
        /// </summary>
        public static String _paperStyle;
        /// <summary>
        /// 一级目录编号
        /// </summary>
        public static String _oneTitle;
        /// <summary>
        /// 二级目录编号
        /// </summary>
        public static String _twoTitle;
        /// <summary>
        /// 试卷时间
        /// </summary>
        public static String _testtime;

       

        /// <summary>
        /// 试题列表
        /// </summary>
       public static Dictionary<string, int> QuesDic = new Dictionary<string, int>();


        //缓存题型
       List<ListViewItem> QuesTypeList = new List<ListViewItem>();

       /// <summary>
       /// 得到前面出卷题型和考试知识点以便其他窗体调用
       /// </summary>
       public static Dictionary<string, List<string>> QuesAndKnowDictionary = new Dictionary<string, List<string>>();

       /// <summary>
       /// 题型总题数
       /// </summary>
       static int QuesTotal = 0;
       /// <summary>
       /// 一级大题总题数
       /// </summary>
       public static string OneQuesCount = null;
       /// <summary>
       /// 小题总题数
       /// </summary>
       public static string SmallQuesCount = null;
       /// <summary>
       /// 那些题型被选中
       /// </summary>
       public static Dictionary<string, int> SelectQuesDic = new Dictionary<string, int>();
       /// <summary>
       /// 选中的题目题型列表
       /// </summary>
       public static List<string> SelectQuesList = new List<string>();

       /// <summary>
       /// 顺序题型不变时记录
       /// </summary>
       public static List<string> LastQuesTypeList = new List<string>();

       /// <summary>
       /// 数据库接口
       /// </summary>
       private DataService h_Data = new DataService(h_server, h_database, h_user, h_pass);

      /// <summary>
      /// 得到试题编号列表
      /// </summary>
       internal List<Cell> CellList = new List<Cell>();
      /// <summary>
      /// 组卷方案初始化
      /// </summary>
       public void InitPaperSchema()
       {
           // Clearing first lets button5 call this again after a delete without duplicating the
           // names.
           cbxPaperSchmea.Items.Clear();
           // Any failure while querying leaves the combo box empty and shows no message.
           try
           {
               // Only the scheme names are loaded here; the full scheme is fetched by name through
               // PaperScheme.GetPaperScheme when one is picked.
               DataTable dt = h_Data.GetDataTable("select COL_NRM_PAPERNAME from BIZ_NRM_PAPERSCHEME");

               foreach (DataRow dr in dt.Rows)
               {
                   cbxPaperSchmea.Items.Add(dr.ItemArray[0].ToString());
               }
           }
           catch (Exception)
           {
               
           }
          

       }

       /// <summary>
       /// Checkable list of question types, built in code at load with a blank check column, a type
       /// column and a description column; checking a type appends it to lbxCheckQuesType, the
       /// order list.
       /// </summary>
       private ObjectListView lvwQuesType = new ObjectListView();
       /// <summary>
       /// 本窗体打开文档时启动的进程，关闭窗体时结束
       /// </summary>
       private List<Process> DocProcessList = new List<Process>();
       /// <summary>
       /// Relation name to list map; InitReDic fills it with exactly four keys, and
       /// wizardPage3_CloseFromNext treats a count of four as "relations already set up".
       /// InitQuesList clears it.
       /// </summary>
       private Dictionary<string, List<string>> QuesKnowLedgeDic = new Dictionary<string, List<string>>();
       /// <summary>
       /// Cleared together with the other caches in HandPapersForm_FormClosed.
       /// </summary>
       private List<object> SelectItemList = new List<object>();

        /// <summary>
        /// 构造函数
        /// </summary>
        public HandPapersForm()
        {
            // Must run first, since every later step touches the designer's controls.
            InitializeComponent();//窗体初始化方法
            // Sets a static mode flag on ChooseQuestionForm; BtnAdjust_Click sets it again before
            // it opens the adjust form.
            ChooseQuestionForm.CreatPaperType = "手动出卷";

           MessageBox.Show("PaperManagerSystemTest");
        }
        /// <summary>
        /// 窗体初始化方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void wizard1_Load(object sender, EventArgs e)//窗体载入事件
        {
            // The lists are filled from the database before the combo boxes are given index 0 at
            // the end of this method.
            this.InitPaperSchema();
           
           // Fills lvwQuesType before its ItemChecked handler is attached, so building the items
           // raises no check events here.
           this.initQuesOrder();
         
            this.initOneTitle();
            this.initTwoTitle();
            this.initPaperStylr();
            this.lvwQuesType.Dock = DockStyle.Left;
            this.lvwQuesType.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lvwQuesType.CheckBoxes = true;
            this.lvwQuesType.Width = 212;
            // Only sub-item 2, the description, reacts to clicks; see lvwQuesType_SubItemClicked.
            this.lvwQuesType.SubItemClicked += new SubItemEventHandler(this.lvwQuesType_SubItemClicked);

            // The list view is added beside lbxCheckQuesType; docked left at width 212 it fits
            // inside groupBox13 before the list box at x = 236.
            this.groupBox13.Controls.Add(this.lvwQuesType);
            ColumnHeader column = new ColumnHeader();
            column.Text = "";
            column.Width = 20;
            this.lvwQuesType.Columns.Add(column);
            ColumnHeader column2 = new ColumnHeader();
            column2.Text = "题型";
            column2.Width = 114;
            this.lvwQuesType.Columns.Add(column2);
            ColumnHeader column3 = new ColumnHeader();
            column3.Text = "题型描述";
            column3.Width = 108;
            this.lvwQuesType.Columns.Add(column3);
            // From here on, checking a type copies it into the order list.
            this.lvwQuesType.ItemChecked += new ItemCheckedEventHandler(lvwQuesType_ItemChecked);

            // Index 0 needs at least one dictionary entry in each of the three combo boxes; with
            // none, the assignment throws ArgumentOutOfRangeException.
            cbxPaperStyle.SelectedIndex = 0;
            cbxTwoNumber.SelectedIndex = 0;
            cbxOneNumber.SelectedIndex = 0;
        }


        /// <summary>
        /// 复选框的选择事件
        /// </summary>
        void lvwQuesType_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Item.Text holds the type name (set in initQuesOrder). Only checking adds; unchecking
            // leaves the entry in the order list, which is changed through BtnDelete. The Contains
            // test keeps each type in the list once.
            string quesType = e.Item.Text;
            if (this.lbxCheckQuesType.Items.Contains(quesType)) {
            
            } else {
                if (e.Item.Checked) {
                    this.lbxCheckQuesType.Items.Add(quesType);
                }
            }
        }
        
        /// <summary>
        /// 组卷方案选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxPaperSchmea_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Loads the saved scheme by its name and copies its fields into the page-1 controls.
            string PaperSchemaName = this.cbxPaperSchmea.SelectedItem.ToString();

            PaperScheme scheme = PaperScheme.GetPaperScheme(PaperSchemaName);

            this.tbxPaperName.Text = scheme.OneName;
            this.textBox1.Text = scheme.TwoName;
            // cbxPaperStyle is a DropDownList, so a template name that is not among its items
            // leaves the current selection unchanged.
            this.cbxPaperStyle.SelectedItem = scheme.TemplateType;
            this.tbxScore.Text = scheme.Score;
            this.txtTestTime.Text = scheme.TestTime;
            this.cbxOneNumber.SelectedItem = scheme.PrimaryTitle;
            this.cbxTwoNumber.Text = scheme.SecondaryTitle;
        }

        #region 点击按钮  题型向上 或者 向下
        /// <summary>
        /// Swaps the selected type with the one above it: with [A, B, C] and B selected at index 1
        /// the list becomes [B, A, C] and B stays selected at index 0. On the first item Items[-1]
        /// throws, and the empty catch leaves the list as it was.
        /// </summary>
        private void BtnUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.lbxCheckQuesType.SelectedItem!=null)
                {
                    int SIndex = this.lbxCheckQuesType.SelectedIndex;
                    object selectitem = this.lbxCheckQuesType.SelectedItem;
                    object items = this.lbxCheckQuesType.Items[SIndex - 1];
                    this.lbxCheckQuesType.Items[SIndex - 1] = selectitem;
                    this.lbxCheckQuesType.Items[SIndex] = items;
                    // Reselecting by value keeps the moved item selected; this relies on each type
                    // appearing once, which lvwQuesType_ItemChecked ensures.
                    this.lbxCheckQuesType.SelectedItem = selectitem;
                }
                else
                {
                    MessageBox.Show("请选择项！");
                }
            }
            catch
            {
            }
           
        }

        /// <summary>
        /// Mirror of BtnUp_Click: swaps the selected type with the one below. On the last item
        /// Items[SIndex + 1] throws before anything changes, and the catch leaves the list as it
        /// was.
        /// </summary>
        private void BtnDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.lbxCheckQuesType.SelectedItem!=null)
                {
                    int SIndex = this.lbxCheckQuesType.SelectedIndex;
                    object selectitem = this.lbxCheckQuesType.Items[SIndex];
                    object items = this.lbxCheckQuesType.Items[SIndex + 1];
                    this.lbxCheckQuesType.Items[SIndex + 1] = selectitem;
                    this.lbxCheckQuesType.Items[SIndex] = items;
                    this.lbxCheckQuesType.SelectedItem = selectitem;
                }
                else
                {
                    MessageBox.Show("请选择项！");
                }
               
            }
            catch
            {
            }
           
        }

        #endregion

        /// <summary>
        /// Removes the type from the order list only; its check in lvwQuesType stays, so adding it
        /// back takes an uncheck and a new check.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            this.lbxCheckQuesType.Items.Remove(this.lbxCheckQuesType.SelectedItem);
        }
        /// <summary>
        /// 初始化题型难度
        /// </summary>
        private void InitDiffDic()
        {
            // Rebuilds QuesDiffDic with one zero count per difficulty name; initQuesDic pairs
            // these names with types, and GetCount adds counts into them. A repeated name would
            // make Add throw.
            QuesDiffDic.Clear();
            // Selects names whose COL_NRM_CODE starts with the order number of the '题型难度' row, so
            // the parent row itself can appear and is skipped below.
            DataTable dt = this.h_Data.GetDataTable("select COL_NRM_NAME from BIZ_NRM_DICTIONARY where COL_NRM_CODE like (select COL_NRM_ORDERNO from BIZ_NRM_DICTIONARY where COL_NRM_NAME = '题型难度')+'%'");
            foreach (DataRow dr in dt.Rows)
            {
                if (dr.ItemArray[0].ToString() == "题型难度")
                {
                    continue;
                }
                QuesDiffDic.Add(dr.ItemArray[0].ToString(), 0);
            }
        }

        /// <summary>
        /// 初始化题型
        /// </summary>
        private void InitQuesTypeDic()
        {
            // Here QuesDic is keyed by the plain type name, while initQuesDic keys it by
            // "type,difficulty"; whichever ran last decides which lookups in GetCount and the
            // double-click handler find a key.
            QuesDic.Clear();
            foreach (ListViewItem QuesList in this.lvwQuesType.CheckedItems)
            {
                QuesDic.Add(QuesList.Text, 0);
            }
        }

        /// <summary>
        /// Scratch item that carries the clicked type name (Text) and the edited description (Tag)
        /// from lvwQuesType_SubItemClicked to t_LostFocus; it is never added to a list.
        /// </summary>
        private ListViewItem NewItem = new ListViewItem();
        /// <summary>
        /// 题型和题型描述编辑事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvwQuesType_SubItemClicked(object sender, SubItemEventArgs e)
        {
            // Column 2 is the description; the check and type columns are not editable.
            if (e.SubItem == 2)
            {
                NewItem.Text = e.Item.Text;
                // A fresh TextBox is created for each click and placed over the cell by
                // ObjectListView.StartEditing.
                TextBox t = new TextBox();
                this.lvwQuesType.Controls.Add(t);
                this.lvwQuesType.StartEditing(t, e.Item, e.SubItem);
                // The edit is committed to the database when the box loses focus.
                t.LostFocus += new EventHandler(t_LostFocus);
             

            }
        }


        /// <summary>
        /// 题型描述离开文本框的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void t_LostFocus(object sender, EventArgs e)
        {
            // NewItem.Text was set when the cell was clicked, so the update goes to the type that
            // was clicked.
            TextBox t = sender as TextBox;
            //创建题型的副本
            NewItem.Tag = t.Text;
            // Writes the description to every dictionary row whose name equals the type, and runs
            // again each time the box loses focus.
            this.h_Data.ExcuteCommand("update BIZ_NRM_DICTIONARY set COL_NRM_DESCRIPTION ='" + SqlText(NewItem.Tag.ToString()) + "' where COL_NRM_NAME ='" + SqlText(NewItem.Text) + "'");
           
        }

       
        /// <summary>
        /// 初始化题型窗体
        /// </summary>
        private void initQuesOrder()
        {
            // GetDicType returns the '题型' parent row along with its children, and the parent is
            // skipped by name.
            DataTable dt = this.GetDicType("题型");
            foreach (DataRow dr in dt.Rows)
            {
                if (dr.ItemArray[0].ToString() == "题型")
                {
                    continue;
                }

                string quesType = dr.ItemArray[0].ToString();
                // Three cells: blank for the check box column, the type, and an empty description.
                ListViewItem item = new ListViewItem(new string[]
				{
					"",
					quesType,
					""
				});
                // Text is set to the type name because ItemChecked and InitQuesTypeDic read
                // Item.Text; this also replaces the blank first cell.
                item.Text = quesType;
                 this.lvwQuesType.Items.Add(item);
              
            }
        }

        /// <summary>
        /// 初始化一级编号
        /// </summary>
        private void initOneTitle()
        {
            // Same pattern as initQuesOrder: every child name under '一级编号' becomes a choice in
            // cbxOneNumber.
            DataTable dt = this.GetDicType("一级编号");
            foreach (DataRow dr in dt.Rows)
            {
                if (dr.ItemArray[0].ToString() == "一级编号")
                {
                    continue;
                }
                string quesType = dr.ItemArray[0].ToString();
                this.cbxOneNumber.Items.Add(quesType);

            }
        }

        /// <summary>
        /// 初始化二级编号
        /// </summary>
        private void initTwoTitle()
        {
            // Fills cbxTwoNumber with the children of '二级编号', skipping the parent row.
            DataTable dt = this.GetDicType("二级编号");
            foreach (DataRow dr in dt.Rows)
            {
                if (dr.ItemArray[0].ToString() == "二级编号")
                {
                    continue;
                }
                string quesType = dr.ItemArray[0].ToString();
                this.cbxTwoNumber.Items.Add(quesType);

            }
        }

        /// <summary>
        /// 初始化试卷模板
        /// </summary>
        private void initPaperStylr()
        {
            // Fills cbxPaperStyle with the children of '试卷模板'; GetFileName later needs each chosen
            // name to be one of its six keys.
            DataTable dt = this.GetDicType("试卷模板");
            foreach (DataRow dr in dt.Rows)
            {
                if (dr.ItemArray[0].ToString() == "试卷模板")
                {
                    continue;
                }
                string quesType = dr.ItemArray[0].ToString();
                this.cbxPaperStyle.Items.Add(quesType);

            }
        }

       /// <summary>
       /// 得到数据表
       /// </summary>
       /// <param name="ParentName">父编号</param>
       /// <returns></returns>
        private DataTable GetDicType(string ParentName)
        {
            // First query finds the parent's order number; the second returns every name whose
            // order number starts with it, so the parent and all descendants at any depth come
            // back. With a parent number of 0001, rows 0001, 00010001 and 000100010001 all match.
            object ReturnValue = this.h_Data.ExcuteScalar("select COL_NRM_ORDERNO from BIZ_NRM_DICTIONARY where COL_NRM_NAME = '" + SqlText(ParentName) + "'");
            DataTable dt = this.h_Data.GetDataTable("select COL_NRM_NAME from BIZ_NRM_DICTIONARY where COL_NRM_ORDERNO like '" + SqlText(ReturnValue.ToString()) + "%'");
           
            return dt;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a '...' literal: O'Neil
            // becomes O''Neil. A null value comes back as null.
            return value == null ? null : value.Replace("'", "''");
        }

        #region 试卷和题型设置向导

        /// <summary>
        /// Page 1 Next: needs a title, a score and a time; score and time must parse as integers,
        /// and a value with "." is turned away before parsing. A failed check only points e.Page
        /// back at this page, so the rest of the method still runs.
        /// </summary>
        private void wizardPage1_CloseFromNext(object sender, PageEventArgs e)
        {
            if (this.tbxPaperName.Text != "" && this.tbxScore.Text != "" && this.txtTestTime.Text!= "")
            {
                try
                {
                    if (!this.tbxScore.Text.Contains("."))
                    {
                        int.Parse(this.tbxScore.Text);
                    }
                    else
                    {
                        MessageBox.Show("请输入整数分数！");
                        e.Page = this.wizardPage1;
                    }
                }
                catch 
                {
                    MessageBox.Show("请输入整数分数！");
                    e.Page = this.wizardPage1;
                }

                try
                {
                    if (!this.txtTestTime.Text.Contains("."))
                    {
                        int.Parse(this.txtTestTime.Text);
                    }
                    else
                    {
                        MessageBox.Show("请输入整数时间！");
                        e.Page = this.wizardPage1;
                    }
                }
                catch 
                {
                    MessageBox.Show("请输入整数时间！");
                    e.Page = this.wizardPage1;
                }
               
               


                // These statics carry the page-1 settings to LookPaper, BtnSavePaperSchema_Click
                // and button4_Click at the last step.
                _paperName = tbxPaperName.Text;
                _Paperscore = tbxScore.Text;
                _paperStyle = this.cbxPaperStyle.Text;
                _oneTitle = this.cbxOneNumber.Text;
                _twoTitle = cbxTwoNumber.Text;
                _testtime = this.txtTestTime.Text;
                _FpaperName = textBox1.Text;

                // Order matters: BindCheckQues copies the order list into lbxSelectQues, and
                // InitQuesAndKnow then keys QuesAndKnowDictionary from lbxSelectQues; InitQuesList
                // resets quesNumList with one empty list per type.
                this.BindCheckQues();
                this.InitQuesList(this.lbxCheckQuesType.Items);
                // Only with at least one type: InitDiffDic refreshes the difficulty names that
                // initQuesDic later pairs with each type.
                if (this.lbxCheckQuesType.Items.Count > 0)
                {
                    this.InitTableStruct();
                    this.InitDiffTable();
                    this.InitDiffDic();
                    // This resets every type's knowledge list, so going back to page 1 and
                    // pressing Next again drops the points chosen on page 2.
                    this.InitQuesAndKnow();
                }
                else if (this.lbxCheckQuesType.Items.Count == 0)
                {
                    MessageBox.Show("未选择题型！");
                    e.Page = this.wizardPage1;
                }
            }
            else
            {
                // Each missing field gets its own message, and the wizard then stays on page 1.
                if (this.tbxPaperName.Text == "")
                {
                    MessageBox.Show("未输入试卷标题！");
                }
                else if (this.tbxPaperName.Text == "")
                {
                    MessageBox.Show("为输入试卷大标题");
                }
                if (this.tbxScore.Text == "")
                {
                    MessageBox.Show("未输入试卷总分！");
                }

                if (this.txtTestTime.Text == "")
                {
                    MessageBox.Show("未输入考试时间！");
                }
                else
                {
                    try
                    {
                        
                    }
                    catch 
                    {
                        MessageBox.Show("请输入整数考试用时！");
                    }
                }
                if (this.lbxCheckQuesType.Items.Count == 0)
                {
                    MessageBox.Show("没选择题型！");
                }
				
                
                e.Page = this.wizardPage1;
            }
            // Reset here; GetCount computes the total again from the page-3 grid.
            QuesTotal = 0;

        }

        /// <summary>
        /// 出卷接口
        /// </summary>
        public void InitQuesAndKnow()
        {
            // One empty knowledge list per type now on page 2; lbxQuesSelectKnow is emptied to
            // match.
            QuesAndKnowDictionary.Clear();
            foreach (String str in this.lbxSelectQues.Items)
            {
                QuesAndKnowDictionary.Add(str,new List<string>());
            }
            try
            {
                this.lbxQuesSelectKnow.Items.Clear();
            }
            catch 
            {
                
                
            }

        }
        /// <summary>
        /// 绑定选择题型
        /// </summary>
        public void BindCheckQues()
        {
            try
            {
                // Copies the order list into page 2's type list.
                this.lbxSelectQues.Items.Clear();
                foreach (string ss in this.lbxCheckQuesType.Items)
                {
               this.lbxSelectQues.Items.Add(ss);
                }
                // Selecting index 0 fires lbxSelectQues_SelectedIndexChanged; with no types it
                // throws, and the empty catch absorbs it.
                this.lbxSelectQues.SelectedIndex = 0;
            }
            catch 
            {
                
              
            }
            

        }
        /// <summary>
        /// 选择知识点事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnEnter_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the knowledge picker; on OK, the picked cells' texts replace what
                // lbxQuesSelectKnow shows, without repeats.
                PaperChooseKnowledge choose = new PaperChooseKnowledge();
                if (DialogResult.OK == choose.ShowDialog())
                {
                    this.lbxQuesSelectKnow.Items.Clear();
                    StringBuilder SBuilder = new StringBuilder();
                    // With no type selected, SelectedItem.ToString throws and the catch shows the
                    // error text.
                    string SelectQues = this.lbxSelectQues.SelectedItem.ToString();

                    foreach (Cell _cell in choose.CellList)
                    {
                        if (this.lbxQuesSelectKnow.Items.Contains(_cell.Text))
                        {
                            continue;
                        }
                        this.lbxQuesSelectKnow.Items.Add(_cell.Text);
                    }

                    // The shown points are then merged into the selected type's list without
                    // repeats: a list of [P1, P2] and a pick of [P2, P3] show P2 and P3 and store
                    // [P1, P2, P3]. Lists only grow through this button.
                    List<string> KnowList = new List<string>();

                    foreach (object Object in this.lbxQuesSelectKnow.Items)
                    {
                        KnowList.Add(Object.ToString());
                    }

                    if (QuesAndKnowDictionary.ContainsKey(this.lbxSelectQues.SelectedItem.ToString()))
                    {
                        foreach (string s in KnowList)
                        {
                            if (QuesAndKnowDictionary[this.lbxSelectQues.SelectedItem.ToString()].Contains(s))
                            {
                                continue;
                            }
                            else
                            {
                                QuesAndKnowDictionary[this.lbxSelectQues.SelectedItem.ToString()].Add(s);
                            }
                        }
                    }
                    else
                    {
                        // A type with no entry takes KnowList itself as its list.
                        QuesAndKnowDictionary.Add(this.lbxSelectQues.SelectedItem.ToString(), KnowList);
                    }

                    
                }
                
            }
            catch(Exception error)
            {
                MessageBox.Show("错误信息："+error.Message);
               
            }
        }



        /// <summary>
        /// 拷贝试卷模版
        /// </summary>
        /// <param name="PaperStyle">选择的试卷模版</param>
        public void CopyPaperStyle(string PaperStyle)
        {
            //得到模板地址
            string originalFile = GetFileName(PaperStyle).ToString();
            // Copy name is "No." plus the first three characters of a new GUID plus a fixed
            // suffix, in the start-up folder; a GUID beginning 3f2a gives No.3f2样例校试卷.doc. Three
            // hex characters allow 4096 names, so an earlier copy can share the name.
            string copyPath = Path.Combine(Application.StartupPath, "No." + Guid.NewGuid().ToString().Substring(0, 3) + "样例校试卷.doc");
            // File.Copy without the overwrite flag throws when the target exists, so an existing
            // name is copied over with overwrite set.
            if (File.Exists(copyPath))
            {
                File.Copy(originalFile, copyPath,true);
            }
            else
            {
                File.Copy(originalFile, copyPath);
            }

            // BtnHandCreatPaper_Click checks this name to decide whether to regenerate, and the
            // form clears it on close.
            PaperCreate.WordPaperFileName = copyPath;
        }

        /// <summary>
        /// 根据试卷模版得到模板地址
        /// </summary>
        /// <param name="Temname"></param>
        /// <returns></returns>
        private static object GetFileName(string Temname)
        {
            // Cleared first because Dictionary.Add throws on a key that is already present. A name
            // outside these six throws KeyNotFoundException, which LookPaper's catch receives.
            DicStyle.Clear();
            DicStyle.Add("A4带密封线", Path.Combine(Application.StartupPath, @"wordTemplate\卷A4YES.doc"));
            DicStyle.Add("A3不带密封线", Path.Combine(Application.StartupPath, @"wordTemplate\卷A3NO.doc"));
            DicStyle.Add("A4不带密封线", Path.Combine(Application.StartupPath, @"wordTemplate\卷A4NO.doc"));
            DicStyle.Add("A3带密封线", Path.Combine(Application.StartupPath, @"wordTemplate\卷A3YES.doc"));
            DicStyle.Add("B5不带密封线", Path.Combine(Application.StartupPath, @"wordTemplate\卷B5NO.doc"));
            DicStyle.Add("B5带密封线", Path.Combine(Application.StartupPath, @"wordTemplate\卷B5YES.doc"));

            return DicStyle[Temname].ToString();
        }
        /// <summary>
        /// 初始化知识点和题目List对应查询字典
        /// </summary>
        public void InitQuesList(ListBox.ObjectCollection ObjCollection)
        {
            
                // Tests lbxCheckQuesType rather than the argument; both callers pass
                // lbxCheckQuesType.Items.
                if (lbxCheckQuesType.Items.Count != 0)
                {
				
                    // Clearing QuesKnowLedgeDic makes its key count zero, which
                    // wizardPage3_CloseFromNext reads.
                    QuesKnowLedgeDic.Clear();
                    quesNumList.Clear();
                    foreach (object o in ObjCollection)
                    {
                        // quesNumList maps each type to the question numbers picked for it on page
                        // 4; LookPaper, the adjust form and the save step read it.
                        quesNumList.Add(o.ToString(),new List<string>());
                }
            }
            else
            {
                
            }
               
            
        }

        /// <summary>
        /// 点击按钮 移除知识点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click_1(object sender, EventArgs e)
        {
            try
            {
                // Takes the selected point out of the box and out of the current type's list,
                // keeping both in step; with nothing selected, SelectedItem.ToString throws and
                // the empty catch ends the click.
                int SelectIndex = this.lbxQuesSelectKnow.SelectedIndex;
                string SelectItem = this.lbxQuesSelectKnow.SelectedItem.ToString();

                if (SelectItem!=null)
                {
                    this.lbxQuesSelectKnow.Items.Remove(SelectItem);
                    if (QuesAndKnowDictionary.ContainsKey(this.lbxSelectQues.SelectedItem.ToString()))
                    {
                        QuesAndKnowDictionary[this.lbxSelectQues.SelectedItem.ToString()].Remove(SelectItem);
                    }
                }
                else
                {
                    MessageBox.Show("您没有选中要删除的知识点！");
                }
               
            }
            catch
            {
            }
            
        }

        /// <summary>
        /// 试题类型选择改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbxSelectQues_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the stored points of the newly selected type.
            this.lbxQuesSelectKnow.Items.Clear();
            string SelectQuesType = this.lbxSelectQues.Text;
            try
            {
                // The indexer throws KeyNotFoundException for a type not yet keyed (as when
                // BindCheckQues runs before InitQuesAndKnow); the catch then leaves the box empty.
                if (QuesAndKnowDictionary[SelectQuesType] != null)
                {
                    this.InitQuesKnow(QuesAndKnowDictionary[SelectQuesType]);
                }
            }
            catch 
            {
             
               
            }
           
            
        }
        /// <summary>
        /// 试题知识点显示
        /// </summary>
        /// <param name="list"></param>
        public void InitQuesKnow(List<string> list)
        {
            // Redraws the box from the given list in its stored order.
            this.lbxQuesSelectKnow.Items.Clear();
            foreach (string str in list)
            {
                this.lbxQuesSelectKnow.Items.Add(str);
            }
        }
        #endregion

        /// <summary>
        /// Page 2 Next: every type needs at least one knowledge point; then the quota counters are
        /// built and page 3's type/difficulty table is loaded.
        /// </summary>
        private void wizardPage2_CloseFromNext(object sender, PageEventArgs e)
        {
            if (!JugdeKnowQuesDic())
            {
                e.Page = this.wizardPage2;
            }
            else
            {
                try
                {
                    //查询试题池
                    StringBuilder InitValue1 = new StringBuilder();
                    if (this.lbxSelectQues.Items.Count != 0)
                    {
                        // Builds the "type,difficulty" counters that page 4's double-click raises.
                        this.initQuesDic();

                    
                        // Types A and B become "'A','B'" after the trailing comma is removed; with
                        // no types the list is empty, the query's in () is rejected by the server,
                        // and the catch shows the message and stays on page 2.
                        foreach (object s in this.lbxSelectQues.Items)
                        {
                            InitValue1.Append("'" + SqlText(s.ToString()) + "',");
                        }
                        InitValue1.Remove(InitValue1.Length - 1, 1);
                    }

                    //显示试卷结构
                    StringBuilder InitValue2 = new StringBuilder();
                    // Pairs every chosen type with every difficulty (both taken from dictionary
                    // rows whose order number is 12 characters long under their parent), then
                    // left-joins the questions and counts them per pair, so a pair with no
                    // questions shows 0. Two types and three difficulties give six rows.
                    InitValue2.Append("select d.QUESTYPE QUES , d.DIFF DIFF, isnull(count(c.COL_NRM_TYPE),0) [COUNT] from");
                    InitValue2.Append(" (select a.COL_NRM_CODE CODE, a.COL_NRM_NAME QUESTYPE,b.COL_NRM_NAME DIFF ,b.COL_NRM_CODE DIFFCODE");
                    InitValue2.Append("  from BIZ_NRM_DICTIONARY a ,BIZ_NRM_DICTIONARY b");
                    InitValue2.Append("  where a.COL_NRM_CODE like  (select COL_NRM_ORDERNO from BIZ_NRM_DICTIONARY where COL_NRM_NAME = '题型')+'%'");
                    // The type filter is the quoted list built above.
                    InitValue2.Append("  and len(a.COL_NRM_ORDERNO) = 12 and a.COL_NRM_NAME in (" + InitValue1 + ")  and ");
                    InitValue2.Append(" b.COL_NRM_CODE like  (select COL_NRM_ORDERNO from BIZ_NRM_DICTIONARY where COL_NRM_NAME = '题型难度')+'%'");
                    InitValue2.Append(" and len(b.COL_NRM_ORDERNO) = 12) d left join BIZ_NRM_QUESTIONS c on c.COL_NRM_TYPE = d.CODE and");
                    // There is no ORDER BY, so rows come in whatever order the server returns
                    // them; MergeCells hides repeated type names only in adjacent rows.
                    InitValue2.Append(" c.COL_NRM_DIFFICULTY = d.DIFFCODE group by d.QUESTYPE, d.DIFF,c.COL_NRM_TYPE ");
                    DataTable dt = h_Data.GetDataTable(InitValue2.ToString());
                    // Result columns QUES, DIFF and COUNT bind to the first three columns by
                    // DataPropertyName; SetQuestionsCount is unbound and takes the wanted count
                    // typed by the user.
                    this.DgvQuesType.DataSource = dt;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    e.Page = this.wizardPage2;
                }
                
            }
        }

        private void initQuesDic()
        {
            // Keys are "type,difficulty": types A, B and difficulties X, Y give "A,X", "A,Y",
            // "B,X", "B,Y", each starting at 0. Relies on QuesDiffDic from page 1; a repeated pair
            // would make Add throw.
            QuesDic.Clear();
            for (int i = 0; i < lbxSelectQues.Items.Count; i++)
            {
                foreach (string key in QuesDiffDic.Keys)
                {
                    QuesDic.Add(lbxSelectQues.Items[i].ToString() + "," + key, 0);
                }
                
            }
        }
        private void DgvQuesType_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Shows each type once per run of rows and tints the other two read-only columns.
            MergeCells(this.DgvQuesType, e, "QuestionsType");
            this.DgvQuesType.Columns["DifficultLevel"].DefaultCellStyle.BackColor = Color.MistyRose;
            this.DgvQuesType.Columns["QuestionsCount"].DefaultCellStyle.BackColor = Color.MistyRose;
            

        }

        /// <summary>
        /// Checks every type, so the user gets one message per type that has no points, not only
        /// the first. Each type must already be a key, as InitQuesAndKnow ensures; otherwise the
        /// indexer throws.
        /// </summary>
        public bool JugdeKnowQuesDic()
        {
            bool Juger = true;
            foreach (string s in this.lbxSelectQues.Items)
            {
                if (QuesAndKnowDictionary[s].Count==0)
                {
                    MessageBox.Show("没有为'"+s+"'配置知识点");
                    Juger = false;
                }
            }
            return Juger;
        }

        /// <summary>
        /// 绘制单元格
        /// </summary>
        /// <param name="dataGridView1"></param>
        /// <param name="e"></param>
        /// <param name="ColumnName"></param>
        public void MergeCells(DataGridView dataGridView1, DataGridViewCellPaintingEventArgs e, string ColumnName)
        {
            // Paints data cells (RowIndex >= 0) of one column so runs of equal values look like
            // one cell: the background is filled, and the bottom line and text are drawn only
            // where the next row's value differs or on the last row. Rows A, A, B draw nothing on
            // row 0, line plus "A" on row 1, line plus "B" on row 2.
            try
            {
                if (dataGridView1.Columns[ColumnName].Index == e.ColumnIndex && e.RowIndex >= 0)
                {
                    using (Brush GridLineBrush = new SolidBrush(dataGridView1.GridColor))
                    {
                        using (Brush BackColor = new SolidBrush(e.CellStyle.BackColor))
                        {
                            using (Pen GridLinePen = new Pen(GridLineBrush))
                            {
                                //填充 e.CellStyle.BackColor为单元格的背景色，也可用SolidBrush brBack = new SolidBrush();自已定义要填充的背景色
                                e.Graphics.FillRectangle(BackColor, e.CellBounds);
                                if (e.RowIndex != dataGridView1.RowCount - 1)
                                {
                                    // A null value here throws before e.Handled is set, so the
                                    // catch lets the grid paint that cell its default way.
                                    if (e.Value.ToString() != dataGridView1.Rows[e.RowIndex + 1].Cells[e.ColumnIndex].Value.ToString())
                                    {
                                        //绘制下边线
                                        e.Graphics.DrawLine(GridLinePen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                                        if (e.Value != null)
                                        {
                                            //绘制文字
                                            e.Graphics.DrawString((string)e.Value, e.CellStyle.Font, Brushes.Black, e.CellBounds.X + 2, e.CellBounds.Y + 2, StringFormat.GenericDefault);
                                        }
                                    }
                                }
                                else
                                {
                                    //绘制下边线
                                    e.Graphics.DrawLine(GridLinePen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                                    if (e.Value != null)
                                    {
                                        //绘制文字
                                        e.Graphics.DrawString((string)e.Value, e.CellStyle.Font, Brushes.Black, e.CellBounds.X + 2, e.CellBounds.Y + 2, StringFormat.GenericDefault);
                                    }
                                }
                                //绘制右边线
                                e.Graphics.DrawLine(GridLinePen, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                                // Handled stops the grid from painting the cell again over this
                                // drawing.
                                e.Handled = true;
                            }
                        }
                    }
                }



                // Runs on every paint call, setting the merged column's colour for all rows.
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {

                    dataGridView1.Rows[i].Cells[ColumnName].Style.BackColor = Color.MistyRose;
                }
            }
            catch
            { }
        }
        #region 试题选取区域
        private void wizardPage3_CloseFromNext(object sender, PageEventArgs e)
        {
            //此处用来清次
            try
            {
                // The relation columns are set up once: when the four relation keys are gone but
                // the columns already exist, nothing is added again.
                if (this.QuesKnowLedgeDic.Keys.Count == 4)
                {
                }
                else
                {
                    if (this.dgvConfigKnowPoint.Columns.Count == 0)
                    {
                        this.InitReDic();
                        this.InitdgvConfigKnowPoint();
                    }

                }

                try
                {
                    if (this.DgvQuesList.Rows.Count > 0)
                    {
                        // Clears page 4's browse list, preview and pick table before the page
                        // opens.
                        this.DgvQuesList.Rows.Clear();
                    }
                    this.rtBoxLook.Text = "";
                    this.ClearSelectQues();
                }
                catch 
                {
                }
                // Forgets every question number picked in an earlier pass.
                this.QuestionCodeList.Remove(0, this.QuestionCodeList.Length);
                
                try
                {
                    // The type filter gets the ordered types, and the difficulty filter is
                    // refilled after InitdgvConfigKnowPoint, which clears it.
                    this.cbxQuesType.Items.Clear();
                    if (this.lbxCheckQuesType.Items.Count != 0)
                    {
                        foreach (string o in this.lbxCheckQuesType.Items)
                        {
                            this.cbxQuesType.Items.Add(o);
                        }
                    }


                    this.cbxDiffLevel.Items.Clear();
                    foreach (string o in QuesDiffDic.Keys)
                    {
                        this.cbxDiffLevel.Items.Add(o);
                    }
                }
                catch 
                {
                }
                // Copies the page-3 counts into page 4's quota grid.
                this.InitQuesSelect();
            }
            catch 
            {
            }
           
            // The tree is rebuilt on every pass.
            this.InitTreeCatlog();
          
           // These sit outside the try, so both lists need at least one entry; setting the type
           // index fires cbxQuesType_SelectedValueChanged, which loads that type's knowledge
           // points.
           this.cbxDiffLevel.SelectedIndex = 0;
            this.cbxQuesType.SelectedIndex = 0;
        }


        /// <summary>
        /// 初始化目录树
        /// </summary>
        public void InitTreeCatlog()
        {
            //在初始化时清除树模型内容
            treeView1.Nodes.Clear();
            //设置ImageLsit集合对象
            treeView1.ImageList = IconList.ImageList;
            //清除所有节点
            RootNode.Nodes.Clear();

            //添加根节点
            treeView1.Nodes.Add(RootNode);
          
            // RootNode is one reused instance: it is taken out of the tree and emptied above
            // before being added again, since a node can belong to only one tree at a time.
            InitTree();
        }

        /// <summary>
        /// 构造树
        /// </summary>
        private void InitTree()
        {
            // Builds two levels under RootNode: every non-knowledge row with a code of at most 12
            // characters becomes a child of the root, and rows with 18-character codes whose
            // parent is that code become its children. One extra query runs per first-level row.
            StringBuilder sParam = new StringBuilder();
            sParam.Append("select ID,COL_NRM_CODE,COL_NRM_PARENTID,COL_NRM_NAME,COL_NRM_COURSE,COL_NRM_GRADE,COL_NRM_DESCRIPTION from BIZ_NRM_KNOWLEDGEPOINT where Len(COL_NRM_CODE) <= 12 and COL_NRM_ISKNOWLEDGE = '否' order by COL_NRM_ORDERNO");
            DataTable dTable = h_Data.GetDataTable(sParam.ToString());
            //先添加课程的根目录
            if (dTable != null)
            {
                foreach (DataRow dr in dTable.Rows)
                {
                    // The TagInfo code is what the click handlers pass to RefreshView.
                    TagInfo info = new TagInfo();
                    info.Code = dr["COL_NRM_CODE"].ToString();
                    info.ID = dr["ID"].ToString();
                    info.ParentCode = dr["COL_NRM_PARENTID"].ToString();
                    string col_nrm_name = dr["COL_NRM_NAME"].ToString();

                    //添加子节点到根节点
                    TreeNode treeNod = new TreeNode(col_nrm_name);
                    treeNod.Tag = info;
                    //初始化根节点状态
                    treeNod.ImageIndex = IconList.GetFolderImageIndex(Application.StartupPath, IconReader.FolderType.Open);
                    treeNod.SelectedImageIndex = IconList.GetFolderImageIndex(Application.StartupPath, IconReader.FolderType.Closed);
                    RootNode.Nodes.Add(treeNod);


                    sParam = new StringBuilder();
                    sParam.Append("select ID,COL_NRM_CODE,COL_NRM_PARENTID,COL_NRM_NAME,COL_NRM_COURSE,COL_NRM_GRADE,COL_NRM_DESCRIPTION from BIZ_NRM_KNOWLEDGEPOINT where Len(COL_NRM_CODE) = 18 and COL_NRM_ISKNOWLEDGE ='否' and  COL_NRM_PARENTID = '");
                    sParam.Append(SqlText(info.Code));
                    sParam.Append("' order by COL_NRM_ORDERNO");

                    DataTable SecTable = h_Data.GetDataTable(sParam.ToString());
                    if (SecTable != null)
                    {
                        foreach (DataRow SecondaryRow in SecTable.Rows)
                        {
                            TagInfo Secondaryinfo = new TagInfo();
                            Secondaryinfo.Code = SecondaryRow["COL_NRM_CODE"].ToString();
                            Secondaryinfo.ID = SecondaryRow["ID"].ToString();
                            Secondaryinfo.ParentCode = SecondaryRow["COL_NRM_PARENTID"].ToString();
                            string SecCol_nrm_name = SecondaryRow["COL_NRM_NAME"].ToString();

                            //添加子节点到根节点
                            TreeNode SectreeNod = new TreeNode(SecCol_nrm_name);
                            SectreeNod.Tag = Secondaryinfo;
                            //初始化根节点状态
                            SectreeNod.ImageIndex = IconList.GetFolderImageIndex(Application.StartupPath, IconReader.FolderType.Open);
                            SectreeNod.SelectedImageIndex = IconList.GetFolderImageIndex(Application.StartupPath, IconReader.FolderType.Closed);
                            treeNod.Nodes.Add(SectreeNod);
                        }

                    }
                }


            }
        }

        /// <summary>
        /// 鼠标事件响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The root node has no TagInfo, so clicking it lists nothing.
            selectNode = e.Node;
            TagInfo info = e.Node.Tag as TagInfo;
            if (info == null) return;
            RefreshView(info.Code);
        }

        /// <summary>
        /// 选中函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
          

            // A click that also changes the selection runs both this handler and
            // treeView1_NodeMouseClick, so the list is queried twice.
            selectNode = e.Node;
            TagInfo info = e.Node.Tag as TagInfo;
            if (info == null) return;
            RefreshView(info.Code);
        }

        /// <summary>
        /// 刷新试题列表
        /// </summary>
        public void RefreshView(string ColumnsCode)
        {
            // Lists every question whose second- or first-level column code starts with the node's
            // code, replacing any list from the knowledge filter; code, type and diff bind to
            // DgvQuesList's columns.
            StringBuilder InitValue2 = new StringBuilder();
            InitValue2.Append("select COL_NRM_QUESNUM code,");
            InitValue2.Append(" (select COL_NRM_NAME from BIZ_NRM_DICTIONARY where COL_NRM_CODE = BIZ_NRM_QUESTIONS.COL_NRM_TYPE) type,");
            InitValue2.Append(" (select COL_NRM_NAME from BIZ_NRM_DICTIONARY where COL_NRM_CODE = BIZ_NRM_QUESTIONS.COL_NRM_DIFFICULTY) diff");
            InitValue2.Append("  from BIZ_NRM_QUESTIONS where ");
            InitValue2.Append("  COL_NRM_TWOBARNAME like '" + SqlText(ColumnsCode) + "%' or COL_NRM_ONEBARNAME like '" + SqlText(ColumnsCode) + "%' ");
            DataTable dt = h_Data.GetDataTable(InitValue2.ToString());

            this.DgvQuesList.DataSource = dt;
        }

        /// <summary>
        /// 点击按钮  查看上一题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button6_Click(object sender, EventArgs e)
        {
            try
            {

                // The selected row's index is saved so the catch can restore it.
                this.CurrIndex = DgvQuesList.SelectedRows[0].Index;

                // QuesLook selects the new row first. The old row is then deselected. On the first
                // row Rows[CurrIndex - 1] throws before anything changes, and the catch reselects
                // the current row, so the grid keeps a selection at either end.
                this.QuesLook(DgvQuesList.Rows[CurrIndex - 1].Index);
                DgvQuesList.Rows[CurrIndex].Selected = false;
            }
            catch
            {
                DgvQuesList.Rows[CurrIndex].Selected = true;
                
            }

        }



        /// <summary>
        /// 点击下一题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button7_Click(object sender, EventArgs e)
        {
            try
            {
                // Same saved index as button6_Click, here for moving down.
                this.CurrIndex = DgvQuesList.SelectedRows[0].Index;

                // QuesLook selects the new row first. The old row is then deselected. Past the
                // last row, Rows[CurrIndex + 1] throws and the catch reselects the current row.
                this.QuesLook(DgvQuesList.Rows[CurrIndex + 1].Index);
                DgvQuesList.Rows[CurrIndex].Selected = false;
            }
            catch
            {
                DgvQuesList.Rows[CurrIndex].Selected = true;

            }
        }

      

        /// <summary>
        /// Previews the first selected row; with none, SelectedRows[0] throws and the preview is
        /// cleared. QuesLook selects rows itself, which raises this event again.
        /// </summary>
        private void DgvQuesList_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                int SRindex = DgvQuesList.SelectedRows[0].Index;
                this.QuesLook(SRindex);
            }
            catch
            {
                this.rtBoxLook.Text = "";
            }
           
           
            
        }
        /// <summary>
        /// 试题浏览
        /// </summary>
        public void QuesLook(int RowIndex)
        {
            // Marks the row selected, reads its question number from the Number column and loads
            // that question's RTF into the preview; an empty number clears it.
            try
            {
                DgvQuesList.Rows[RowIndex].Selected = true;
                string idq = this.DgvQuesList["Number", RowIndex].Value.ToString();
                if (idq == "")
                {
                    this.rtBoxLook.Text = "";
                }
                else
                {
                    object RtfContent = this.h_Data.ExcuteScalar("select COL_NRM_RTFCONTENT from BIZ_NRM_QUESTIONS where COL_NRM_QUESNUM = '" + SqlText(idq) + "'");

                    // A null result leaves the previous preview in place, while content the
                    // RichTextBox cannot read as RTF throws and the catch clears it.
                    if (RtfContent != null)
                    {
                        this.rtBoxLook.Rtf = RtfContent.ToString();
                    }

                }
            }
            catch
            {
                this.rtBoxLook.Text = "";
            }
        }

        /// <summary>
        /// 清空一了选择项
        /// </summary>
        private void ClearSelectQues()
        {
            // Removes rows from page 4's quota grid.
            if (this.DgvQuesSelect.Rows.Count > 0)
            {
                for (int i = 0; i < this.DgvQuesSelect.Rows.Count; i++)
                {
                    this.DgvQuesSelect.Rows.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// 初始化关系组合
        /// </summary>
        private void InitReDic()
        {
            // The four relation names; wizardPage3_CloseFromNext reads the count of four as
            // "already set up".
            QuesKnowLedgeDic.Clear();
            QuesKnowLedgeDic.Add("包含", new List<string>());
            QuesKnowLedgeDic.Add("仅包含", new List<string>());
            QuesKnowLedgeDic.Add("或者", new List<string>());
            QuesKnowLedgeDic.Add("不包含", new List<string>());
        }

        /// <summary>
        /// 初始化关系列表
        /// </summary>
        public void InitdgvConfigKnowPoint()
        {
            // Builds the two combo columns of the knowledge filter: the relation, with four fixed
            // choices, and the knowledge point, whose choices cbxQuesType_SelectedValueChanged
            // fills. The names col_RelShip and SelectKnow are what InitQuestionTable reads.
            cbxRe.Width = 100;
            cbxRe.Name = "col_RelShip";
            cbxRe.HeaderText = "逻辑关系";
            // Empties the difficulty filter; wizardPage3_CloseFromNext refills it afterwards.
            this.cbxDiffLevel.Items.Clear();
            this.cbxRe.Items.Add("包含");
            this.cbxRe.Items.Add("或者");
            this.cbxRe.Items.Add("仅包含");
            this.cbxRe.Items.Add("不包含");

            cbxKnow.HeaderText = "选择知识点";
            cbxKnow.Width = 100;
            cbxKnow.Name = "SelectKnow";
            // Guarded by the Columns.Count check in wizardPage3_CloseFromNext, so the same column
            // objects are added once.
            this.dgvConfigKnowPoint.Columns.Add(this.cbxRe);
            this.dgvConfigKnowPoint.Columns.Add(this.cbxKnow);
        }


        /// <summary>
        /// 列出用户选择的试题按题型排列
        /// </summary>
        private void InitQuesSelect()
        {
            // Columns type, diff and cou match DgvQuesSelect's DataPropertyNames; ChooseNumber is
            // unbound and shows the picked count.
            DataTable dt = new DataTable();
            //定义需要的列
            dt.Columns.Add(new DataColumn("type"));
            dt.Columns.Add(new DataColumn("diff"));
            dt.Columns.Add(new DataColumn("cou"));

            //填充行
            for (int i = 0; i < DgvQuesType.Rows.Count; i++)
            {
                string InitValue1 = DgvQuesType.Rows[i].Cells["QuestionsType"].Value.ToString();
                string InitValue2 = DgvQuesType.Rows[i].Cells["DifficultLevel"].Value.ToString();
                string InitValue3 = "";
                // An empty wanted count leaves cou as ""; the double-click handler then cannot
                // parse it and picks nothing for that pair.
                try
                {
                    InitValue3 = DgvQuesType.Rows[i].Cells["SetQuestionsCount"].Value.ToString();
                }
                catch 
                {
                   InitValue3 ="";
                   
                }
                object[] obj = new object[]{InitValue1,InitValue2,InitValue3};
                dt.Rows.Add(obj);
                DgvQuesSelect.DataSource = dt;
            }

        }

        /// <summary>
        /// 增加关系对应知识点列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Adds one empty filter row for the user to fill.
                this.dgvConfigKnowPoint.Rows.Add(1);
            }
            catch 
            {
            }
            
        }

        /// <summary>
        ///  知识点列表删除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                // Removes the last filter row; AllowUserToAddRows is off, so that is a real row.
                // With no rows RemoveAt(-1) throws and the catch ignores it.
                this.dgvConfigKnowPoint.Rows.RemoveAt(this.dgvConfigKnowPoint.Rows.Count - 1);
            }
            catch 
            {

            }
           
        }

       

        /// <summary>
        /// 题型选择变更，知识点列表联动效果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxQuesType_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Removes rows from the end so the remaining indexes stay valid; the old rows go
                // because their knowledge values may not be among the new type's choices.
                for (int i = dgvConfigKnowPoint.Rows.Count - 1; i >= 0; i--)
                {
                    dgvConfigKnowPoint.Rows.RemoveAt(i);
                }
            }
            catch 
            {

            }
            this.cbxKnow.Items.Clear();
            string Question = this.cbxQuesType.SelectedItem.ToString();
            // Each type here came from the same order list that keyed QuesAndKnowDictionary on
            // page 1 Next.
            foreach (string s in QuesAndKnowDictionary[Question])
            {
                this.cbxKnow.Items.Add(s);
            }
            
        }

        private void DgvQuesSelect_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Same merging as DgvQuesType, on the type column of the quota grid.
            MergeCells(this.DgvQuesSelect, e, "dgvtype");
            this.DgvQuesSelect.Columns["dgvDiff"].DefaultCellStyle.BackColor = Color.MistyRose;
            this.DgvQuesSelect.Columns["quesCount"].DefaultCellStyle.BackColor = Color.MistyRose;
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            

            
            // Searches with whatever the two filter combo boxes show.
            string QuesType = this.cbxQuesType.Text;
            string QuesDiff = this.cbxDiffLevel.Text;
            this.InitQuestionTable(QuesType, QuesDiff);
        }
        /// <summary>
        /// 查询指定试题
        /// </summary>
        /// <param name="QuesType"></param>
        /// <param name="QuesDiff"></param>
        private void InitQuestionTable(string QuesType,string QuesDiff)
        {    
            // Each filter row becomes a condition on the question's knowledge list, a string of
            // codes each wrapped in "|": rows [包含 P1], [或者 P2], [不包含 P3] give "(… like '%|c1|%' or
            // … like '%|c2|%') and … not like '%|c3|%'". The bars keep c1 from matching inside
            // c12.
            List<string> RelationCollection = new List<string>();

            //定义条件查询集合
            if (this.dgvConfigKnowPoint.Rows.Count > 0)
            {

                // If GetKnowCode fails for a row, the catch ends the loop there; conditions from
                // earlier rows are kept.
                try
                {
                    foreach (DataGridViewRow dgvrow in this.dgvConfigKnowPoint.Rows)
                    {
                        // A row counts only if both its relation and its knowledge point are set.
                        if (dgvrow.Cells["SelectKnow"].Value == null || dgvrow.Cells["col_RelShip"].Value == null)
                            continue;
                        string KnowName = dgvrow.Cells["SelectKnow"].Value.ToString();

                        if (dgvrow.Cells["col_RelShip"].Value.ToString() == "包含")
                        {
                            RelationCollection.Add("COL_NRM_KNOWLEDGELIST like '%|" + SqlText(GetKnowCode(KnowName)) + "|%'");
                        }
                        else if (dgvrow.Cells["col_RelShip"].Value.ToString() == "或者")
                        {
                            // 或者 joins its point with "or" to all the conditions above it.
                            string Or = "COL_NRM_KNOWLEDGELIST like '%|" + SqlText(GetKnowCode(KnowName)) + "|%'";
                            string Above = string.Join(" and ", RelationCollection.ToArray());
                            RelationCollection.Clear();
                            RelationCollection.Add(Above.Length > 0 ? "(" + Above + " or " + Or + ")" : Or);
                        }
                        else if (dgvrow.Cells["col_RelShip"].Value.ToString() == "仅包含")
                        {
                            // 仅包含 needs the list to hold that one code and nothing else.
                            RelationCollection.Add("COL_NRM_KNOWLEDGELIST = '|" + SqlText(GetKnowCode(KnowName)) + "|'");
                        }
                        else if (dgvrow.Cells["col_RelShip"].Value.ToString() == "不包含")
                        {
                            RelationCollection.Add("COL_NRM_KNOWLEDGELIST not like '%|" + SqlText(GetKnowCode(KnowName)) + "|%'");
                        }
                    }
                }
                catch 
                {

                }
            }

            // The conditions are joined with " and " (an 或者 row has already joined those above it
            // with "or"). With no rows the condition is "1 = 1", so only type and difficulty select.
            string s = RelationCollection.Count > 0 ? string.Join(" and ", RelationCollection.ToArray()) : "1 = 1";
            //查询试题
            StringBuilder InitValue = new StringBuilder();
            InitValue.Append("select COL_NRM_QUESNUM code,");
            InitValue.Append(" (select COL_NRM_NAME from BIZ_NRM_DICTIONARY where COL_NRM_CODE = BIZ_NRM_QUESTIONS.COL_NRM_TYPE) type,");
            InitValue.Append(" (select COL_NRM_NAME from BIZ_NRM_DICTIONARY where COL_NRM_CODE = BIZ_NRM_QUESTIONS.COL_NRM_DIFFICULTY) diff");
            // Type and difficulty are turned from names into codes by "=" subqueries, so each name
            // must match one dictionary row.
            InitValue.Append("  from BIZ_NRM_QUESTIONS where (" + s + " ) and COL_NRM_TYPE = (select COL_NRM_CODE from BIZ_NRM_DICTIONARY where COL_NRM_NAME ='" + SqlText(QuesType) + "')");
            InitValue.Append(" and COL_NRM_DIFFICULTY = (select COL_NRM_CODE from BIZ_NRM_DICTIONARY where COL_NRM_NAME ='" + SqlText(QuesDiff) + "')");

            DataTable dt = this.h_Data.GetDataTable(InitValue.ToString());
            this.DgvQuesList.DataSource = dt;
        }
        /// <summary>
        /// 返回知识点编号
        /// </summary>
        /// <param name="Know"></param>
        /// <returns></returns>
        private string GetKnowCode(string Know)
        {
            // Looks up a knowledge point (COL_NRM_ISKNOWLEDGE = '是') by name and returns its code
            // as text.
            object ReturnValue = this.h_Data.ExcuteScalar("select COL_NRM_CODE from BIZ_NRM_KNOWLEDGEPOINT where COL_NRM_NAME ='" + SqlText(Know) + "' and COL_NRM_ISKNOWLEDGE = '是'");
            return ReturnValue.ToString();
        }
        private void DgvQuesList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicking a cell previews that row's question.
            this.LookQuestion(e);
        }




        private void DgvQuesList_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header double-clicks have RowIndex -1 and are ignored.
            if (e.RowIndex < 0)
            {
                return;
            }
            string QuesValue = this.DgvQuesList.Rows[e.RowIndex].Cells["Type"].Value.ToString();
            string QFeelValue = this.DgvQuesList.Rows[e.RowIndex].Cells["Dlevel"].Value.ToString();
            // Column 0 is Number, bound to the question number in both queries that fill this
            // grid.
            string QuestionID = DgvQuesList[0, e.RowIndex].Value.ToString();

            

            //利用StringBuilder拼接题目编号
            if (QuestionCodeList.ToString().Contains("'" + QuestionID + "'"))
            {
                MessageBox.Show("您已经添加过此试题，请重新选择！");
            }
            else
            {
                try
                {
                    // Finds the quota row for this type and difficulty: with a wanted count of 2
                    // and a counter at 1, the pick raises it to 2, shows 2 under ChooseNumber, and
                    // records the number in quesNumList and QuestionCodeList; the next pick of
                    // that pair shows the limit message. With no matching row nothing happens.
                    for (int i = 0; i < this.DgvQuesSelect.Rows.Count; i++)
                    {
                        if (this.DgvQuesSelect.Rows[i].Cells["dgvtype"].Value.ToString() == QuesValue && this.DgvQuesSelect.Rows[i].Cells["dgvDiff"].Value.ToString() == QFeelValue)
                        {
                            int QuestionSum = int.Parse(this.DgvQuesSelect.Rows[i].Cells["quesCount"].Value.ToString());
                            if (QuesDic[QuesValue + "," + QFeelValue] < QuestionSum)
                            {
                                if (QuesDic.ContainsKey(QuesValue + "," + QFeelValue))
                                    QuesDic[QuesValue + "," + QFeelValue] = QuesDic[QuesValue + "," + QFeelValue] + 1;
                                this.DgvQuesSelect.Rows[i].Cells["ChooseNumber"].Value = QuesDic[QuesValue + "," + QFeelValue].ToString();
                                quesNumList[QuesValue].Add(QuestionID);
                                QuestionCodeList.Append("'" + QuestionID + "',");
                            }
                            else
                            {
                                MessageBox.Show("已经达到您选题的上限！");
                            }
                        }
                    }

                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// Comma-ended, quoted list of picked question numbers; it is emptied on page 3 Next and
        /// page 4 Back, used as an IN list on page 4 Next, and handed to PaperCreate.
        /// </summary>
        private StringBuilder QuestionCodeList = new StringBuilder();
        /// <summary>
        /// Rows for the picked questions, loaded on page 4 Next.
        /// </summary>
        private DataTable table = new DataTable();
        /// <summary>
        /// Same preview as QuesLook, driven by a cell click; a header click gives row -1, throws,
        /// and clears the preview.
        /// </summary>
        private void LookQuestion(DataGridViewCellEventArgs e)
        {
            try
            {
                DgvQuesList.Rows[e.RowIndex].Selected = true;
                string idq = this.DgvQuesList["Number", e.RowIndex].Value.ToString();
                if (idq == "")
                {
                    this.rtBoxLook.Text = "";
                }
                else
                {
                    object RtfContent = this.h_Data.ExcuteScalar("select COL_NRM_RTFCONTENT from BIZ_NRM_QUESTIONS where COL_NRM_QUESNUM = '" + SqlText(idq) + "'");

                    if (RtfContent != null)
                    {
                        this.rtBoxLook.Rtf = RtfContent.ToString();
                    }

                }
            }
            catch
            {
                this.rtBoxLook.Text = "";
            }
           
           
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

      private void button2_Click(object sender, EventArgs e)
      {

      }
        #endregion
        #region 手动出卷四部曲
        /// <summary>
        /// Only tabPage2 ('试题类型') is added to tabControl1 in the designer.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {

            try
            {
                if (e.TabPage.Text == "知识点")
                {
                   
                }
                else if (e.TabPage.Text == "试题类型")
                {
                    this.InitDiffDic();
                    // This rekeys QuesDic by plain type name, replacing the "type,difficulty"
                    // counters built on page 2.
                    this.InitQuesTypeDic();
                    QuesTotal = 0;
                }
                else if (e.TabPage.Text == "试卷结构")
                {   
                    this.InitTableStruct();
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 试卷结构查看按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnLookStruct_Click(object sender, EventArgs e)
        {
            // Totals the wanted counts first, then hands them to PaperStructLook through its
            // static fields.
            this.GetCount();

            // The number of types in the order list is the number of first-level questions shown in
            // the structure view.
            OneQuesCount = this.lbxCheckQuesType.Items.Count.ToString();
            SmallQuesCount = QuesTotal.ToString();
            PaperStructLook.PaperType = "Hand";

            PaperStructLook SL = new PaperStructLook();
            SL.ShowDialog();
        }

        /// <summary>
        /// 初始化查看一个出卷结构
        /// </summary>
        private void InitTableStruct()
        {
            // SelectQuesList gets the types in their chosen order; SelectQuesDic is filled again
            // by InitSelectQuesDic in GetCount.
            SelectQuesDic.Clear();
            SelectQuesList.Clear();
            foreach (string item in this.lbxCheckQuesType.Items)
            {
                SelectQuesList.Add(item);
            }

        }

        /// <summary>
        /// 初始化题型难度类型
        /// </summary>
        private void InitDiffTable()
        {
        }


        /// <summary>
        /// 题型难度以及数量统计
        /// </summary>
        private void GetCount()
        {
            // Resets the per-type and per-difficulty totals to zero, then adds each grid row's
            // wanted count: rows (A, X, 2), (A, Y, 3), (B, X, 1) give A = 5, B = 1, X = 3, Y = 3
            // and QuesTotal 6. An empty cell counts as 0, and text that is not a number makes
            // int.Parse throw out of this method.
            this.InitSelectQuesDic();
            this.InitDiffDic();
            QuesTotal = 0;
     
            for (int k = 0; k < this.DgvQuesType.Rows.Count; k++)
            {
                string InitValue1 = this.DgvQuesType.Rows[k].Cells["QuestionsType"].Value.ToString();
                string InitValue2 = this.DgvQuesType.Rows[k].Cells["DifficultLevel"].Value.ToString();
                string InitValue3 = "0";
                try
                {
                    InitValue3 = this.DgvQuesType.Rows[k].Cells["SetQuestionsCount"].Value.ToString();
                }
                catch 
                {
                    InitValue3 = "0";
                }
                // QuesDic is only summed when it holds plain type keys, as InitQuesTypeDic builds
                // them.
                if (QuesDic.ContainsKey(InitValue1))
                {
                     QuesDic[InitValue1] = QuesDic[InitValue1] + int.Parse(InitValue3);
                }
                if (SelectQuesDic.ContainsKey(InitValue1))
                {
                    SelectQuesDic[InitValue1] = SelectQuesDic[InitValue1] + int.Parse(InitValue3);
                }
                if (QuesDiffDic.ContainsKey(InitValue2))
                {
                    QuesDiffDic[InitValue2] = QuesDiffDic[InitValue2] + int.Parse(InitValue3);
                }
                QuesTotal += int.Parse(InitValue3);
            }
        }

        /// <summary>
        /// 初始化选中的试题类型个数
        /// </summary>
        private void InitSelectQuesDic()
        {
            // One zero count per type in the order list; each type appears there once, so Add does
            // not meet a repeat.
            SelectQuesDic.Clear();
            foreach (object o in this.lbxCheckQuesType.Items)
            {
                SelectQuesDic.Add(o.ToString(), 0);
            }
        }

        private void lbxShowKnowPoint_SelectedValueChanged(object sender, EventArgs e)
        {

        }

        private void wizardPage4_CloseFromBack(object sender, PageEventArgs e)
        {
            // Going back from page 4 restarts picking: the counters go back to 0, quesNumList is
            // emptied and re-keyed per type, filter rows are removed and the picked numbers are
            // forgotten.
            this.initQuesDic();
            quesNumList.Clear();
            for (int i = this.dgvConfigKnowPoint.Rows.Count - 1; i >= 0; i--)
            {
                this.dgvConfigKnowPoint.Rows.RemoveAt(i);
            }
            this.rtBoxLook.Text = "";
            this.InitQuesList(this.lbxCheckQuesType.Items);
            QuestionCodeList.Remove(0, QuestionCodeList.Length);
        }

        private void wizardPage4_CloseFromNext(object sender, PageEventArgs e)
        {
            try
            {
                // Loads code, type and difficulty for the picked questions; with nothing picked
                // the IN list is empty, the query fails, and the catch leaves table as it was and
                // no mode selected.
                StringBuilder QueryValue = new StringBuilder();
                QueryValue.Append("select COL_NRM_CODE code , ");
                QueryValue.Append(" (select COL_NRM_NAME from BIZ_NRM_DICTIONARY  where COL_NRM_CODE = BIZ_NRM_QUESTIONS.COL_NRM_TYPE) type,");
                QueryValue.Append(" (select COL_NRM_NAME from BIZ_NRM_DICTIONARY  where COL_NRM_CODE = BIZ_NRM_QUESTIONS.COL_NRM_DIFFICULTY) diff");
                QueryValue.Append(" from BIZ_NRM_QUESTIONS");
                QueryValue.Append(" where COL_NRM_CODE in (" + this.QuestionCodeList.ToString().TrimEnd(',') + ")");

                table = this.h_Data.GetDataTable(QueryValue.ToString());

                //把选中生成一个表格 下一步的试卷要用到
                RbnOnlyCreatPaper.Checked = true;
            }
            catch 
            {
			
            }
        }
        /// <summary>
        /// 出卷编辑按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAdjust_Click(object sender, EventArgs e)
        {
            // Recomputes the totals before the adjust form opens on the picked numbers.
            ChooseQuestionForm.CreatPaperType = "手动出卷";
            this.GetCount();
            QuestionAdjustForm AdjustForm = new QuestionAdjustForm(quesNumList);
            AdjustForm.ShowDialog();
        }

        private void initDatatable()
        {
        }

        private void BtnClear_Click(object sender, EventArgs e)
        {
            this.cbxDiffLevel.Text = "";
            this.cbxQuesType.Text = "";
        }

        /// <summary>
        /// 手动生成窗体及保存试卷
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnHandCreatPaper_Click(object sender, EventArgs e)
        {

            // A paper file that still exists from an earlier preview is reused as it is; otherwise
            // LookPaper(false) builds the files without opening them.
            if (PaperCreate.WordPaperFileName != null && File.Exists(PaperCreate.WordPaperFileName.ToString()))
            { }
            else
            {
                LookPaper(false);
            }
            // Only the answer card was chosen, or generation failed: there is no paper to save.
            if (PaperCreate.WordPaperFileName == null)
            {
                MessageBox.Show("请先生成试卷！");
                return;
            }

            // Hands the file, the title and the per-type question numbers to the save dialog.
            SavePaper save = new SavePaper();
            save.PaperFileName = PaperCreate.WordPaperFileName.ToString();
            save.PaperName = _paperName;
            save.PaperContent = SavePaper.GetPaperContent(quesNumList);
            PaperSaveDataBase dateSaveFrm = new PaperSaveDataBase(save);
            dateSaveFrm.ShowDialog();

        }


        private void GetWord()
        {
        }




        private void RbnCreatAnswerAndQues_CheckedChanged(object sender, EventArgs e)
        {
            // The answer-placement options show only for the paper-with-answers mode, which
            // defaults to answers gathered at the end.
            if (this.RbnCreatAnswerAndQues.Checked)
            {
                this.groupBox16.Visible = true;
                this.RbtAllAnswerAfterQues.Checked = true;
            }
            else if (!this.RbnCreatAnswerAndQues.Checked)
            {
                this.groupBox16.Visible = false;
            }
        }



        #endregion

        private void BtnLookPaper_Click(object sender, EventArgs e)
        {
            // Builds the chosen files and opens them.
            this.LookPaper(true);
        
        }

        /// <summary>
        /// Builds files for the chosen mode. Paper modes copy the template first and write
        /// PaperCreate.WordPaperFileName; the two answer modes write
        /// PaperAnswerCreat.AnswerFileName only. With IsLook, each viewer process is kept in
        /// DocProcessList so closing the form can end it. Any exception goes to
        /// PaperCreate.SearchWord.
        /// </summary>
        private void LookPaper(bool IsLook)
        {
            try
            {
                if (this.RbnCreateAnswerPaper.Checked)
                {
                    // The answer card is built from the picked numbers and the two numbering
                    // styles.
                    PaperAnswerCreat.CreateAnswerKard(quesNumList, _oneTitle, _twoTitle);
                    if(IsLook) 
                        DocProcessList.Add(DocumentViewer.Open(PaperAnswerCreat.AnswerFileName.ToString()));
                }
                else if (this.RbnOnlyCreatPaper.Checked)
                {
                    CopyPaperStyle(_paperStyle);
                    // Arguments: title, subtitle, score, both numbering styles, time, template,
                    // quoted number list and per-type numbers.
                    PaperCreate.Creatfolder(_paperName, _FpaperName, _Paperscore, _oneTitle, _twoTitle, _testtime, _paperStyle, this.QuestionCodeList, quesNumList);
                    if (IsLook) 
                        DocProcessList.Add(DocumentViewer.Open(PaperCreate.WordPaperFileName.ToString()));
                   
                }
                else if (this.RbnOnlyCreateAnswer.Checked)
                {
                    // The answer-only file is opened through PaperCreate.Look rather than
                    // DocumentViewer.Open.
                    PaperAnswerCreat.CreateAnswerPaper(quesNumList, _oneTitle, _twoTitle);
                   if (IsLook) 
                       DocProcessList.Add(PaperCreate.Look(PaperAnswerCreat.AnswerFileName.ToString()));
                }
                else if (this.RbnCreatAnswerAndQues.Checked)
                {
                    if (this.RbnOneAnswerAfterQues.Checked)
                    {
                        CopyPaperStyle(_paperStyle);
                        PaperCreate.CreatfolderContentAnswerAfterQuestion(_paperName, _FpaperName, _Paperscore, _oneTitle, _twoTitle, _testtime, _paperStyle, this.QuestionCodeList, quesNumList);
                        if (IsLook) 
                            DocProcessList.Add(DocumentViewer.Open(PaperCreate.WordPaperFileName.ToString()));
                    }
                    else if (this.RbtAllAnswerAfterQues.Checked)
                    {
                        CopyPaperStyle(_paperStyle);
                        PaperCreate.CreatfolderContentAnswerAfter(_paperName, _FpaperName, _Paperscore, _oneTitle, _twoTitle, _testtime, _paperStyle, this.QuestionCodeList, quesNumList);
                        if (IsLook) 
                            DocProcessList.Add(DocumentViewer.Open(PaperCreate.WordPaperFileName.ToString()));
                    }
                    else
                    {
                        MessageBox.Show("请选择方式！");
                    }
                }
                else
                {
                    MessageBox.Show("请选择试卷生成模式！");
                }
            }
            catch
            {
                PaperCreate.SearchWord();
            }
        }

        /// <summary>
        /// 保存组卷方案
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSavePaperSchema_Click(object sender, EventArgs e)
        {
            // Builds the scheme from the page-1 statics, using the title as both header and main
            // name.
            PaperScheme paperScheme = new PaperScheme();
            paperScheme.PaperHeader = _paperName;
            paperScheme.OneName = _paperName;
            paperScheme.TwoName = _FpaperName;
            paperScheme.PrimaryTitle = _oneTitle;
            paperScheme.SecondaryTitle = _twoTitle;
            paperScheme.TestTime = _testtime;
            paperScheme.CreateTime = DateTime.Now.ToString();
            paperScheme.Score = _Paperscore;
            paperScheme.TemplateType = _paperStyle;
            

            // A true result lets the save go ahead; otherwise the duplicate-name message shows.
            if (PaperScheme.CheckPaperschema(paperScheme.PaperHeader))
            {
                if (PaperScheme.SavePaperSchema(paperScheme))
                {
                    MessageBox.Show("组卷方案保存成功！");
                }
                else
                {
                    MessageBox.Show("组卷方案保存失败！");
                }
            }
            else
            {
                MessageBox.Show("无法保存重名的组卷方案！");
            }
        }
        /// <summary>
        /// 设置分数窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button4_Click(object sender, EventArgs e)
        {
            // The scoring dialog gets both numbering styles, and only its OK result counts as
            // done.
            PaperStructScore Score = new PaperStructScore(_oneTitle,_twoTitle);

            if (Score.ShowDialog()==DialogResult.OK)
            {
                MessageBox.Show("试卷题目分数设置完成！");
            }
            else
            {
                MessageBox.Show("未设置分数！");
            }
        }

        private void HandPapersForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The static fields outlive this form, so these clears keep a new HandPapersForm from
            // starting with the old picks and knowledge lists.
            this.QuesKnowLedgeDic.Clear();
            QuesAndKnowDictionary.Clear();
            quesNumList.Clear();
            this.QuesTypeList.Clear();
            DicStyle.Clear();
            this.SelectItemList.Clear();
            
            // This ends the processes this form started to show its documents, if they still run;
            // other Word windows on the machine are left alone. It then clears the stored file names.
            foreach (Process p in DocProcessList)
            {
                if (p != null && !p.HasExited)
                    p.Kill();
            }
            PaperCreate.WordPaperFileName = null;
            PaperAnswerCreat.AnswerFileName = null;
        }

        /// <summary>
        /// 删除组卷方案
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button5_Click(object sender, EventArgs e)
        {
            // The selected scheme is deleted by name, and the list reloads only when exactly one
            // row is removed; any other count shows nothing.
            if (this.cbxPaperSchmea.SelectedItem == null)
            {
                return;
            }
            string PaperSchname = this.cbxPaperSchmea.SelectedItem.ToString();
            int num = this.h_Data.ExcuteCommand("delete from BIZ_NRM_PAPERSCHEME where COL_NRM_PAPERNAME = '" + SqlText(PaperSchname) + "'");
            if (num == 1)
            {
                MessageBox.Show("删除成功！");
                this.InitPaperSchema();
            }
        }

        /// <summary>
        /// 题型选项
        /// </summary>
        public class QuesTpye
        {
            /// <summary>
            /// Pairs a CheckBox with a question type name.
            /// </summary>
            private CheckBox _itemCbx;
            private string _quesname;

            public CheckBox ItemCbx
            {
                get { return _itemCbx; }
                set { _itemCbx = value; }
            }

            public string QuesName
            {
                get { return _quesname; }
                set { _quesname = value; }
            }

            public QuesTpye()
            {
            }
        }
    }
}
