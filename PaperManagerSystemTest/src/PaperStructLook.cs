/*
 * Shows read-only statistics for a paper whose data sits in static members of HandPapersForm or
 * AutoPapersForm, picked by the static PaperType. On Load, InitTableStruct and InitDiffTable copy
 * names and counts into column 0 and column 1 of the two grids. The three summary text boxes are
 * then filled. GetDiffCount and GetTypeCount read the counts back from column 1 and write
 * percentages into column 2. No value flows back to the source forms, and each helper repeats the
 * same "Hand"/"Auto" test. PaperType and the source members must be ready before the form is
 * shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace PaperManagerSystemTest
{
    /// <summary>
    /// Read-only dialog that lists a paper's total score, question counts, and the share of each
    /// question type and difficulty level. All data is read from static members of HandPapersForm
    /// or AutoPapersForm, chosen by PaperType.
    /// </summary>
    public class PaperStructLook : Form
    {
        /// <summary>
        /// Controls are created and placed by InitializeComponent. The grids are addressed only by
        /// column index in the methods below, never by column name.
        /// </summary>
        private GroupBox groupBox8;
        private DataGridView DgvDiffLevelStruct;
        private Label label16;
        private DataGridView DgvQuesStruct;
        private GroupBox groupBox7;
        private TextBox tbxShowTwoQues;
        private TextBox tbxShowOneQues;
        private TextBox tbxShowScore;
        private Label label15;
        private Label label14;
        private Label label13;
        private Button BtnClose;
        /// <summary>
        /// These are the columns of DgvDiffLevelStruct, added in this order, so they sit at index 0
        /// (name), 1 (count) and 2 (percentage). Reordering the AddRange call would make
        /// GetDiffCount sum the wrong column.
        /// </summary>
        private DataGridViewTextBoxColumn Level;
        private DataGridViewTextBoxColumn Count;
        private DataGridViewTextBoxColumn scale;
        /// <summary>
        /// These are the columns of DgvQuesStruct, at index 0 (type), 1 (count) and 2 (percentage)
        /// by AddRange order. GetTypeCount relies on these positions.
        /// </summary>
        private DataGridViewTextBoxColumn QuestionType;
        private DataGridViewTextBoxColumn QuestionCount;
        private DataGridViewTextBoxColumn Questionscale;
        /// <summary>
        /// Must be set to "Hand" or "Auto" before the form is shown. Any other value, including the
        /// default empty string, leaves every grid and text box empty.
        /// </summary>
        public static string PaperType = "";
        /// <summary>
        /// Builds the controls only. The data is loaded in the Load handler, so PaperType can still
        /// be set between construction and showing the form.
        /// </summary>
        public PaperStructLook()
        {
            InitializeComponent();
        }

        #region Components Define

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Follows the usual dispose pattern. The components container is released only when
        /// disposing is true, and the base call then releases the form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both grids are read-only and have AllowUserToAddRows false. Rows.Count therefore equals
        /// the number of data rows, and the summing loops never meet the blank new-row line, whose
        /// column 1 would be null.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.DgvDiffLevelStruct = new System.Windows.Forms.DataGridView();
            this.Level = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Count = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label16 = new System.Windows.Forms.Label();
            this.DgvQuesStruct = new System.Windows.Forms.DataGridView();
            this.QuestionType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QuestionCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Questionscale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.tbxShowTwoQues = new System.Windows.Forms.TextBox();
            this.tbxShowOneQues = new System.Windows.Forms.TextBox();
            this.tbxShowScore = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.BtnClose = new System.Windows.Forms.Button();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvDiffLevelStruct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgvQuesStruct)).BeginInit();
            this.groupBox7.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.DgvDiffLevelStruct);
            this.groupBox8.Location = new System.Drawing.Point(17, 260);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(515, 164);
            this.groupBox8.TabIndex = 17;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "难度结构";
            // 
            // DgvDiffLevelStruct
            // 
            this.DgvDiffLevelStruct.AllowUserToAddRows = false;
            this.DgvDiffLevelStruct.BackgroundColor = System.Drawing.SystemColors.Window;
            this.DgvDiffLevelStruct.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvDiffLevelStruct.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Level,
            this.Count,
            this.scale});
            this.DgvDiffLevelStruct.Location = new System.Drawing.Point(19, 29);
            this.DgvDiffLevelStruct.Name = "DgvDiffLevelStruct";
            this.DgvDiffLevelStruct.ReadOnly = true;
            this.DgvDiffLevelStruct.RowTemplate.Height = 23;
            this.DgvDiffLevelStruct.Size = new System.Drawing.Size(476, 115);
            this.DgvDiffLevelStruct.TabIndex = 2;
            // 
            // Level
            // 
            this.Level.HeaderText = "难度";
            this.Level.Name = "Level";
            this.Level.ReadOnly = true;
            this.Level.Width = 130;
            // 
            // Count
            // 
            this.Count.HeaderText = "题目数量";
            this.Count.Name = "Count";
            this.Count.ReadOnly = true;
            this.Count.Width = 130;
            // 
            // scale
            // 
            this.scale.HeaderText = "比例";
            this.scale.Name = "scale";
            this.scale.ReadOnly = true;
            this.scale.Width = 130;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(406, 40);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 12);
            this.label16.TabIndex = 15;
            this.label16.Text = "小题";
            // 
            // DgvQuesStruct
            // 
            this.DgvQuesStruct.AllowUserToAddRows = false;
            this.DgvQuesStruct.BackgroundColor = System.Drawing.SystemColors.Window;
            this.DgvQuesStruct.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvQuesStruct.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.QuestionType,
            this.QuestionCount,
            this.Questionscale});
            this.DgvQuesStruct.Location = new System.Drawing.Point(19, 20);
            this.DgvQuesStruct.Name = "DgvQuesStruct";
            this.DgvQuesStruct.ReadOnly = true;
            this.DgvQuesStruct.RowTemplate.Height = 23;
            this.DgvQuesStruct.Size = new System.Drawing.Size(476, 122);
            this.DgvQuesStruct.TabIndex = 1;
            // 
            // QuestionType
            // 
            this.QuestionType.HeaderText = "题型";
            this.QuestionType.Name = "QuestionType";
            this.QuestionType.ReadOnly = true;
            this.QuestionType.Width = 130;
            // 
            // QuestionCount
            // 
            this.QuestionCount.HeaderText = "题目数量";
            this.QuestionCount.Name = "QuestionCount";
            this.QuestionCount.ReadOnly = true;
            this.QuestionCount.Width = 130;
            // 
            // Questionscale
            // 
            this.Questionscale.HeaderText = "比例";
            this.Questionscale.Name = "Questionscale";
            this.Questionscale.ReadOnly = true;
            this.Questionscale.Width = 130;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.DgvQuesStruct);
            this.groupBox7.Location = new System.Drawing.Point(17, 86);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(515, 159);
            this.groupBox7.TabIndex = 16;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "题型结构";
            // 
            // tbxShowTwoQues
            // 
            this.tbxShowTwoQues.Location = new System.Drawing.Point(337, 37);
            this.tbxShowTwoQues.Name = "tbxShowTwoQues";
            this.tbxShowTwoQues.ReadOnly = true;
            this.tbxShowTwoQues.Size = new System.Drawing.Size(63, 21);
            this.tbxShowTwoQues.TabIndex = 14;
            // 
            // tbxShowOneQues
            // 
            this.tbxShowOneQues.Location = new System.Drawing.Point(231, 37);
            this.tbxShowOneQues.Name = "tbxShowOneQues";
            this.tbxShowOneQues.ReadOnly = true;
            this.tbxShowOneQues.Size = new System.Drawing.Size(63, 21);
            this.tbxShowOneQues.TabIndex = 12;
            // 
            // tbxShowScore
            // 
            this.tbxShowScore.Location = new System.Drawing.Point(137, 37);
            this.tbxShowScore.Name = "tbxShowScore";
            this.tbxShowScore.ReadOnly = true;
            this.tbxShowScore.Size = new System.Drawing.Size(63, 21);
            this.tbxShowScore.TabIndex = 10;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(300, 40);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(29, 12);
            this.label15.TabIndex = 13;
            this.label15.Text = "大题";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(206, 40);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(17, 12);
            this.label14.TabIndex = 11;
            this.label14.Text = "共";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(34, 40);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(107, 12);
            this.label13.TabIndex = 9;
            this.label13.Text = "目前试卷总分数为:";
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(457, 430);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(75, 23);
            this.BtnClose.TabIndex = 18;
            this.BtnClose.Text = "关 闭";
            this.BtnClose.UseVisualStyleBackColor = true;
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // PaperStructLook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(547, 476);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.tbxShowTwoQues);
            this.Controls.Add(this.tbxShowOneQues);
            this.Controls.Add(this.tbxShowScore);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PaperStructLook";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "试卷结构";
            this.Load += new System.EventHandler(this.PaperStructLook_Load);
            this.groupBox8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DgvDiffLevelStruct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgvQuesStruct)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        #region 方法

        /// <summary>
        /// 加载试卷统计界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PaperStructLook_Load(object sender, EventArgs e)
        {
            // The grids must be filled before GetDiffCount and GetTypeCount run, because those
            // methods read their counts from column 1 of the grids rather than from the
            // dictionaries.
            InitTableStruct();
            InitDiffTable();
            // The summary values are copied as text, without parsing, so the boxes show exactly
            // the strings held by the source form.
            if (PaperType == "Hand")
            {
                // The three summary boxes are filled only when all three values are non-null. If
                // any one is null, all three stay blank.
                if (HandPapersForm._Paperscore != null && HandPapersForm.OneQuesCount != null && HandPapersForm.SmallQuesCount != null)
                {
                    tbxShowScore.Text = HandPapersForm._Paperscore;
                    tbxShowOneQues.Text = HandPapersForm.OneQuesCount;
                    tbxShowTwoQues.Text = HandPapersForm.SmallQuesCount;
                }
            }
            else if (PaperType == "Auto")
            {

                // This mirrors the Hand branch with the same all-or-nothing null check, reading
                // from AutoPapersForm instead.
                if (AutoPapersForm._Paperscore != null && AutoPapersForm.OneQuesCount != null && AutoPapersForm.SmallQuesCount != null)
                {
                    tbxShowScore.Text = AutoPapersForm._Paperscore;
                    tbxShowOneQues.Text = AutoPapersForm.OneQuesCount;
                    tbxShowTwoQues.Text = AutoPapersForm.SmallQuesCount;

                }
            }
            // 加载试卷结构信息
            GetDiffCount();
            // Runs after GetDiffCount. The two methods use separate grids, so their order does not
            // matter.
            GetTypeCount();
        }
        /// <summary>
        /// 计算题型的比例
        /// </summary>
        private void GetTypeCount()
        {

            //计算总的题目数量
            int Count;
            //循环每个题型
            int CycleCount;
            //结果
            float Sum, CurCount, Result;
            // Fills column 2 with each type's share of the total count. For example, counts 3, 5
            // and 2 give a sum of 10 and shares "30%", "50%" and "20%". Float division can produce
            // strings like "33.33333%".
            if (PaperType == "Hand")
            {
                #region 计算比例
                // Accumulates column 1 over every grid row. The total becomes the denominator for
                // each share below.
                Count = 0;
                CycleCount = 0;
                while (CycleCount < DgvQuesStruct.Rows.Count)
                {
                    // Every row's column 1 must hold an integer string. A null or non-numeric cell
                    // throws here, and nothing catches it.
                    Count += int.Parse(DgvQuesStruct[1, CycleCount].Value.ToString());
                    CycleCount += 1;
                }
                // The total is moved into a float so that the division keeps its fraction. With
                // int division, 3 / 10 would give 0 and the row would show "0%".
                Sum = Count;
                CycleCount = 0;
                // The loop is bounded by the dictionary's key count, not by the grid's row count.
                // If the dictionary has more keys than the grid has rows, the indexer throws.
                while (CycleCount < HandPapersForm.SelectQuesDic.Keys.Count)
                {
                    // A zero count is written as "0%" directly. This also avoids 0/0 when every
                    // count is zero, which would otherwise give NaN.
                    if (DgvQuesStruct[1, CycleCount].Value.ToString() == "0")
                    {
                        DgvQuesStruct[2, CycleCount].Value = "0%";
                    }
                    else
                    {
                        CurCount = int.Parse(DgvQuesStruct[1, CycleCount].Value.ToString());
                        // Divides first and then scales by 100, all in float. For example, 1 of 3
                        // gives 0.3333333 * 100, which is about 33.33333.
                        Result = CurCount / Sum * 100;
                        // float.ToString follows the current culture, so the decimal separator in
                        // the stored text can be a comma instead of a point.
                        DgvQuesStruct[2, CycleCount].Value = Result.ToString() + "%";
                    }

                    CycleCount += 1;
                }
                #endregion
            }
            else if (PaperType == "Auto")
            {
                #region 计算比例
                // This is a line-for-line copy of the Hand branch. Only the dictionary that bounds
                // the second loop differs, so any change to the calculation has to be made in both
                // branches.
                Count = 0;
                CycleCount = 0;
                while (CycleCount < DgvQuesStruct.Rows.Count)
                {
                    Count += int.Parse(DgvQuesStruct[1, CycleCount].Value.ToString());
                    CycleCount += 1;
                }
                Sum = Count;
                CycleCount = 0;
                while (CycleCount < AutoPapersForm.SelectQuesDic.Keys.Count)
                {
                    if (DgvQuesStruct[1, CycleCount].Value.ToString() == "0")
                    {
                        DgvQuesStruct[2, CycleCount].Value = "0%";
                    }
                    else
                    {
                        CurCount = int.Parse(DgvQuesStruct[1, CycleCount].Value.ToString());
                        Result = CurCount / Sum * 100;
                        DgvQuesStruct[2, CycleCount].Value = Result.ToString() + "%";
                    }

                    CycleCount += 1;
                }
                #endregion
            }
        }
        /// <summary>
        /// 计算难度的比例
        /// </summary>
        private void GetDiffCount()
        {
            //计算总的题目数量
            int Count;
            //循环每个难度
            int CycleCount;
            //结果
            float Sum, CurCount, Result;
            // Same calculation as GetTypeCount, applied to the difficulty grid. For example,
            // counts 4 and 6 give "40%" and "60%".
            if (PaperType == "Hand")
            {
                #region 计算比例
                // This sums the difficulty counts in the same way as GetTypeCount. For example,
                // rows holding "4" and "6" give Sum = 10.
                Count = 0;
                CycleCount = 0;
                while (CycleCount < DgvDiffLevelStruct.Rows.Count)
                {
                    Count += int.Parse(DgvDiffLevelStruct[1, CycleCount].Value.ToString());
                    CycleCount += 1;
                }
                Sum = Count;
                CycleCount = 0;
                // This loop is also bounded by the dictionary's key count. Since InitDiffTable
                // adds one row per key of the same dictionary, the counts match unless the
                // dictionary changes in between.
                while (CycleCount < HandPapersForm.QuesDiffDic.Keys.Count)
                {
                    if (DgvDiffLevelStruct[1, CycleCount].Value.ToString() == "0")
                    {
                        DgvDiffLevelStruct[2, CycleCount].Value = "0%";
                    }
                    else
                    {
                        CurCount = int.Parse(DgvDiffLevelStruct[1, CycleCount].Value.ToString());
                        Result = CurCount / Sum * 100;
                        DgvDiffLevelStruct[2, CycleCount].Value = Result.ToString() + "%";
                    }
                    CycleCount += 1;

                }
                #endregion
            }
            else if (PaperType == "Auto")
            {
                #region 计算比例
                // This copies the Hand branch, with AutoPapersForm.QuesDiffDic bounding the second
                // loop.
                Count = 0;
                CycleCount = 0;
                while (CycleCount < DgvDiffLevelStruct.Rows.Count)
                {
                    Count += int.Parse(DgvDiffLevelStruct[1, CycleCount].Value.ToString());
                    CycleCount += 1;
                }
                Sum = Count;
                CycleCount = 0;
                while (CycleCount < AutoPapersForm.QuesDiffDic.Keys.Count)
                {
                    if (DgvDiffLevelStruct[1, CycleCount].Value.ToString() == "0")
                    {
                        DgvDiffLevelStruct[2, CycleCount].Value = "0%";
                    }
                    else
                    {
                        CurCount = int.Parse(DgvDiffLevelStruct[1, CycleCount].Value.ToString());
                        Result = CurCount / Sum * 100;
                        DgvDiffLevelStruct[2, CycleCount].Value = Result.ToString() + "%";
                    }
                    CycleCount += 1;

                }
                #endregion
            }
        }
        /// <summary>
        /// 初始化题型结构列表
        /// </summary>
        private void InitTableStruct()
        {
            // The variable count serves as both the list index and the grid row index, and these
            // stay equal because each iteration adds exactly one row.
            int count;
            string QuesType;

            if (PaperType == "Hand")
            {
                try
                {
                    // If a type in SelectQuesList has no entry in SelectQuesDic, the exception
                    // stops the loop. The catch hides it, and the grid keeps the rows added up to
                    // that point, including one with an empty count cell.
                    DgvQuesStruct.Rows.Clear();
                    //题型结构列表
                    for (count = 0; count < HandPapersForm.SelectQuesList.Count; count++)
                    {
                        // Adds a single row. Because the grid was just cleared and user-added rows
                        // are disabled, the new row's index equals count.
                        DgvQuesStruct.Rows.Add(1);
                        // The order of SelectQuesList sets the row order. SelectQuesDic only
                        // supplies the count for each type name.
                        QuesType = HandPapersForm.SelectQuesList[count];
                        DgvQuesStruct[0, count].Value = QuesType;
                        // The count is stored as text, and GetTypeCount later parses it with
                        // int.Parse. The dictionary value's ToString must therefore produce an
                        // integer string.
                        DgvQuesStruct[1, count].Value = HandPapersForm.SelectQuesDic[QuesType].ToString();
                    }
                }
                catch
                {
                }
            }
            else if (PaperType == "Auto")
            {
                try
                {
                    // This works like the Hand branch, including the empty catch. A missing key
                    // silently ends the loop and leaves a partial grid.
                    DgvQuesStruct.Rows.Clear();
                    //题型结构列表
                    for (count = 0; count < AutoPapersForm.SelectQuesList.Count; count++)
                    {
                        DgvQuesStruct.Rows.Add(1);
                        QuesType = AutoPapersForm.SelectQuesList[count];
                        DgvQuesStruct[0, count].Value = QuesType;
                        DgvQuesStruct[1, count].Value = AutoPapersForm.SelectQuesDic[QuesType].ToString();
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// 初始化难度结构列表
        /// </summary>
        private void InitDiffTable()
        {
            // A foreach loop gives no index, so count is advanced by hand to address the row just
            // added.
            int count;
            //难度结构列表
            if (PaperType == "Hand")
            {
                count = 0;
                DgvDiffLevelStruct.Rows.Clear();
                // Rows follow the dictionary's enumeration order, one per difficulty key. Unlike
                // InitTableStruct, this method has no catch, so errors reach the Load handler.
                foreach (string QuesDiff in HandPapersForm.QuesDiffDic.Keys)
                {
                    DgvDiffLevelStruct.Rows.Add(1);
                    DgvDiffLevelStruct[0, count].Value = QuesDiff;
                    // Each key is looked up again instead of enumerating key/value pairs. The
                    // value's ToString must yield integer text, or GetDiffCount's int.Parse will
                    // throw.
                    DgvDiffLevelStruct[1, count].Value = HandPapersForm.QuesDiffDic[QuesDiff].ToString();
                    count++;
                }
            }
            else if (PaperType == "Auto")
            {
                count = 0;
                DgvDiffLevelStruct.Rows.Clear();
                // This is the same row-per-key fill as the Hand branch, taken from
                // AutoPapersForm.QuesDiffDic.
                foreach (string QuesDiff in AutoPapersForm.QuesDiffDic.Keys)
                {
                    DgvDiffLevelStruct.Rows.Add(1);
                    DgvDiffLevelStruct[0, count].Value = QuesDiff;
                    DgvDiffLevelStruct[1, count].Value = AutoPapersForm.QuesDiffDic[QuesDiff].ToString();
                    count++;
                }
            }
        }
        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            // Closes the dialog. Nothing is written back, because this form only reads the source
            // forms' static data.
            Close();
        }
        #endregion
    }
}
