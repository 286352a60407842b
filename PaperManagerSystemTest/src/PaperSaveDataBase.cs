/*
 * Lets the user pick a catalog node for a finished paper and store the paper there. The
 * constructor keeps the paper. The Load handler shows the paper's name read-only and passes the
 * tree, plus a data service built from GlobalConstants, to PaperColumns.LoadColumns. The Save
 * click copies the chosen node's Tag into PaperBar before handing the paper to SavePaper.DBpaper.
 * Only a true result ends the dialog with OK; a false result or an exception leaves it open for
 * another try.
 */
using System;
using System.Windows.Forms;
using Common;

namespace PaperManagerSystemTest
{
    /// <summary>
    /// 保存试卷到试卷库
    /// </summary>
    public class PaperSaveDataBase : Form
    {
        private Label label1;
        private TextBox tbxPaperName;
        private GroupBox groupBox1;
        private TreeView TvCatlog;
        private Button BtnSave;
        private Button BtnCancel;
        /// <summary>
        /// 要保存的试卷
        /// </summary>
        private SavePaper Paper;
        /// <summary>
        /// Built when the form is constructed, so GlobalConstants must already hold the connection
        /// settings by then.
        /// </summary>
        private DataService s_Data = new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="SP">要保存的试卷</param>
        public PaperSaveDataBase(SavePaper SP)
        {
            InitializeComponent();
            this.Paper = SP;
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
            this.label1 = new System.Windows.Forms.Label();
            this.tbxPaperName = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.TvCatlog = new System.Windows.Forms.TreeView();
            this.BtnSave = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "试卷名称:";
            // 
            // tbxPaperName
            // 
            this.tbxPaperName.Location = new System.Drawing.Point(83, 12);
            this.tbxPaperName.Name = "tbxPaperName";
            this.tbxPaperName.ReadOnly = true;
            this.tbxPaperName.Size = new System.Drawing.Size(249, 21);
            this.tbxPaperName.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.TvCatlog);
            this.groupBox1.Location = new System.Drawing.Point(12, 42);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(320, 290);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "试卷目录";
            // 
            // TvCatlog
            // 
            this.TvCatlog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TvCatlog.HideSelection = false;
            this.TvCatlog.Location = new System.Drawing.Point(3, 17);
            this.TvCatlog.Name = "TvCatlog";
            this.TvCatlog.Size = new System.Drawing.Size(314, 270);
            this.TvCatlog.TabIndex = 0;
            // 
            // BtnSave
            // 
            this.BtnSave.Location = new System.Drawing.Point(176, 342);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new System.Drawing.Size(75, 23);
            this.BtnSave.TabIndex = 3;
            this.BtnSave.Text = "保 存";
            this.BtnSave.UseVisualStyleBackColor = true;
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(257, 342);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 4;
            this.BtnCancel.Text = "取 消";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // PaperSaveDataBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(344, 377);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnSave);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tbxPaperName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PaperSaveDataBase";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "保存试卷";
            this.Load += new System.EventHandler(this.PaperSaveDataBase_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        #region 方法

        /// <summary>
        /// 显示试卷名称和试卷目录树
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PaperSaveDataBase_Load(object sender, EventArgs e)
        {
            this.tbxPaperName.Text = this.Paper.PaperName;
            PaperColumns.LoadColumns(this.TvCatlog, this.s_Data);
        }

        /// <summary>
        /// 保存试卷到所选目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            if (this.TvCatlog.SelectedNode == null)
            {
                MessageBox.Show("请选择试卷目录！");
                return;
            }
            // PaperBar is set before the save call, so it stays changed on the paper object even
            // when the save fails.
            this.Paper.PaperBar = this.TvCatlog.SelectedNode.Tag.ToString();
            try
            {
                if (SavePaper.DBpaper(this.Paper))
                {
                    MessageBox.Show("试卷保存成功！");
                    // Setting DialogResult closes the modal dialog and tells the caller the paper
                    // was stored.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("试卷保存失败！");
                }
            }
            catch (Exception error)
            {
                MessageBox.Show("试卷保存失败！错误信息：" + error.Message);
            }
        }
        #endregion
    }
}
