/*
 * Shows the questions chosen in HandPapersForm.quesNumList as a grid and collects an integer score
 * for each. Each big question gets one read-only heading row, followed by one editable row per
 * question. Previously entered scores come from the static QuesScoreDic, so they survive between
 * openings of the form. The OK click validates every question row and only then replaces
 * QuesScoreDic and closes with OK; Cancel leaves the dictionary untouched.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PaperManagerSystemTest
{
    /// <summary>
    /// 设置试卷每题分数
    /// </summary>
    public class PaperStructScore : Form
    {
        private DataGridView DgvScore;
        private DataGridViewTextBoxColumn TitleNumber;
        private DataGridViewTextBoxColumn QuesNum;
        private DataGridViewTextBoxColumn QuesScore;
        private Button BtnOK;
        private Button BtnCancel;
        /// <summary>
        /// 每题分数（试题编号，分数）
        /// </summary>
        public static Dictionary<string, int> QuesScoreDic = new Dictionary<string, int>();
        /// <summary>
        /// 一级编号
        /// </summary>
        private string OneTitle;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="oneTitle">一级编号</param>
        /// <param name="twoTitle">二级编号</param>
        public PaperStructScore(string oneTitle, string twoTitle)
        {
            InitializeComponent();
            this.OneTitle = oneTitle;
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
            this.DgvScore = new System.Windows.Forms.DataGridView();
            this.TitleNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QuesNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QuesScore = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BtnOK = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DgvScore)).BeginInit();
            this.SuspendLayout();
            // 
            // DgvScore
            // 
            this.DgvScore.AllowUserToAddRows = false;
            this.DgvScore.AllowUserToDeleteRows = false;
            this.DgvScore.BackgroundColor = System.Drawing.SystemColors.Window;
            this.DgvScore.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvScore.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TitleNumber,
            this.QuesNum,
            this.QuesScore});
            this.DgvScore.Location = new System.Drawing.Point(12, 12);
            this.DgvScore.Name = "DgvScore";
            this.DgvScore.RowHeadersVisible = false;
            this.DgvScore.RowTemplate.Height = 23;
            this.DgvScore.Size = new System.Drawing.Size(420, 350);
            this.DgvScore.TabIndex = 0;
            // 
            // TitleNumber
            // 
            this.TitleNumber.HeaderText = "题号";
            this.TitleNumber.Name = "TitleNumber";
            this.TitleNumber.ReadOnly = true;
            this.TitleNumber.Width = 180;
            // 
            // QuesNum
            // 
            this.QuesNum.HeaderText = "试题编号";
            this.QuesNum.Name = "QuesNum";
            this.QuesNum.ReadOnly = true;
            this.QuesNum.Width = 130;
            // 
            // QuesScore
            // 
            this.QuesScore.HeaderText = "分数";
            this.QuesScore.Name = "QuesScore";
            this.QuesScore.Width = 80;
            // 
            // BtnOK
            // 
            this.BtnOK.Location = new System.Drawing.Point(276, 372);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(75, 23);
            this.BtnOK.TabIndex = 1;
            this.BtnOK.Text = "确 定";
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(357, 372);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 2;
            this.BtnCancel.Text = "取 消";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // PaperStructScore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(444, 405);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.DgvScore);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PaperStructScore";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置分数";
            this.Load += new System.EventHandler(this.PaperStructScore_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DgvScore)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        #region 方法

        /// <summary>
        /// 列出选中的试题，大题一行，每题一行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PaperStructScore_Load(object sender, EventArgs e)
        {
            int n = 1;//大题序号
            foreach (string BigName in HandPapersForm.quesNumList.Keys)
            {
                // Heading rows get an empty question-number cell, and BtnOK_Click relies on that
                // empty string to skip them.
                int row = this.DgvScore.Rows.Add(PaperCreate.BigNumber(n, this.OneTitle) + "、" + BigName, "", "");
                // The big question's row only heads its questions; no score is typed there.
                this.DgvScore.Rows[row].ReadOnly = true;
                this.DgvScore.Rows[row].DefaultCellStyle.BackColor = Color.MistyRose;
                int m = 1;//小题序号
                foreach (string QuesNum in HandPapersForm.quesNumList[BigName])
                {
                    // A question with no saved score shows an empty cell, which OK then rejects
                    // until a number is typed.
                    string Score = QuesScoreDic.ContainsKey(QuesNum) ? QuesScoreDic[QuesNum].ToString() : "";
                    this.DgvScore.Rows.Add("    " + m.ToString() + ".", QuesNum, Score);
                    m++;
                }
                n++;
            }
        }

        /// <summary>
        /// 确定：保存每题分数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited, so a score typed without leaving the cell is read
            // below.
            this.DgvScore.EndEdit();
            Dictionary<string, int> ScoreDic = new Dictionary<string, int>();
            foreach (DataGridViewRow dr in this.DgvScore.Rows)
            {
                string QuesNum = dr.Cells["QuesNum"].Value.ToString();
                if (QuesNum == "")
                {
                    continue;
                }
                int Score;
                object Value = dr.Cells["QuesScore"].Value;
                // An empty, null or non-integer cell stops the save at the first such row; for
                // example, "5" gives 5, while "5.5" or "" shows the message and returns.
                if (Value == null || !int.TryParse(Value.ToString(), out Score))
                {
                    MessageBox.Show("请为试题" + QuesNum + "输入整数分数！");
                    return;
                }
                ScoreDic[QuesNum] = Score;
            }
            // The new dictionary is swapped in only after every row has parsed, so an aborted OK
            // keeps the old scores.
            QuesScoreDic = ScoreDic;
            this.DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
