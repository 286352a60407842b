namespace PaperManagerSystemTest
{
    partial class PaperView
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaperView));
            this.dgvInfo = new System.Windows.Forms.DataGridView();
            this.CHOOCE = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.PapersNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PapersName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreateDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Creater = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ispass = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bdsInfo = new System.Windows.Forms.BindingSource(this.components);
            this.bdnInfo = new System.Windows.Forms.BindingNavigator(this.components);
            this.toolStripFirstPage = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrevPage = new System.Windows.Forms.ToolStripButton();
            this.txtCurrentPage = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.lblPageCount = new System.Windows.Forms.ToolStripLabel();
            this.toolStripNextPage = new System.Windows.Forms.ToolStripButton();
            this.toolStripLastPage = new System.Windows.Forms.ToolStripButton();
            this.Separator2 = new System.Windows.Forms.ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdnInfo)).BeginInit();
            this.bdnInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvInfo
            // 
            this.dgvInfo.AllowUserToAddRows = false;
            this.dgvInfo.AllowUserToDeleteRows = false;
            this.dgvInfo.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CHOOCE,
            this.PapersNumber,
            this.PapersName,
            this.CreateDate,
            this.Creater,
            this.Ispass});
            this.dgvInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvInfo.GridColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.dgvInfo.Location = new System.Drawing.Point(0, 25);
            this.dgvInfo.MultiSelect = false;
            this.dgvInfo.Name = "dgvInfo";
            this.dgvInfo.RowTemplate.Height = 23;
            this.dgvInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvInfo.Size = new System.Drawing.Size(547, 431);
            this.dgvInfo.TabIndex = 10;
            this.dgvInfo.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dgvInfo_MouseDoubleClick);
            this.dgvInfo.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvInfo_CellClick);
            // 
            // CHOOCE
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.NullValue = false;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.CHOOCE.DefaultCellStyle = dataGridViewCellStyle2;
            this.CHOOCE.FalseValue = "0";
            this.CHOOCE.Frozen = true;
            this.CHOOCE.HeaderText = "选择";
            this.CHOOCE.IndeterminateValue = "";
            this.CHOOCE.Name = "CHOOCE";
            this.CHOOCE.TrueValue = "1";
            this.CHOOCE.Width = 80;
            // 
            // PapersNumber
            // 
            this.PapersNumber.DataPropertyName = "COL_NRM_PAPERNUMBER";
            this.PapersNumber.HeaderText = "试卷编号";
            this.PapersNumber.Name = "PapersNumber";
            this.PapersNumber.ReadOnly = true;
            // 
            // PapersName
            // 
            this.PapersName.DataPropertyName = "COL_NRM_PAPERNAME";
            this.PapersName.HeaderText = "试卷名称";
            this.PapersName.Name = "PapersName";
            this.PapersName.ReadOnly = true;
            this.PapersName.Width = 200;
            // 
            // CreateDate
            // 
            this.CreateDate.DataPropertyName = "SCTS";
            this.CreateDate.HeaderText = "创建日期";
            this.CreateDate.Name = "CreateDate";
            this.CreateDate.ReadOnly = true;
            this.CreateDate.Width = 200;
            // 
            // Creater
            // 
            this.Creater.DataPropertyName = "COL_NRM_PAPERFOUNDER";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Creater.DefaultCellStyle = dataGridViewCellStyle3;
            this.Creater.HeaderText = "创建人";
            this.Creater.Name = "Creater";
            this.Creater.ReadOnly = true;
            this.Creater.Width = 150;
            // 
            // Ispass
            // 
            this.Ispass.DataPropertyName = "COL_NRM_UPLOAD";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Ispass.DefaultCellStyle = dataGridViewCellStyle4;
            this.Ispass.HeaderText = "是否已上传";
            this.Ispass.Name = "Ispass";
            this.Ispass.ReadOnly = true;
            // 
            // bdnInfo
            // 
            this.bdnInfo.AddNewItem = null;
            this.bdnInfo.CountItem = null;
            this.bdnInfo.DeleteItem = null;
            this.bdnInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripFirstPage,
            this.toolStripPrevPage,
            this.txtCurrentPage,
            this.toolStripLabel1,
            this.lblPageCount,
            this.toolStripNextPage,
            this.toolStripLastPage,
            this.Separator2});
            this.bdnInfo.Location = new System.Drawing.Point(0, 0);
            this.bdnInfo.MoveFirstItem = null;
            this.bdnInfo.MoveLastItem = null;
            this.bdnInfo.MoveNextItem = null;
            this.bdnInfo.MovePreviousItem = null;
            this.bdnInfo.Name = "bdnInfo";
            this.bdnInfo.PositionItem = null;
            this.bdnInfo.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.bdnInfo.Size = new System.Drawing.Size(547, 25);
            this.bdnInfo.TabIndex = 13;
            this.bdnInfo.Text = "bindingNavigator1";
            // 
            // toolStripFirstPage
            // 
            this.toolStripFirstPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripFirstPage.Image = ((System.Drawing.Image)(resources.GetObject("toolStripFirstPage.Image")));
            this.toolStripFirstPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripFirstPage.Name = "toolStripFirstPage";
            this.toolStripFirstPage.Size = new System.Drawing.Size(33, 22);
            this.toolStripFirstPage.Text = "首页";
            this.toolStripFirstPage.Click += new System.EventHandler(this.toolStrip_Click);
            // 
            // toolStripPrevPage
            // 
            this.toolStripPrevPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripPrevPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPrevPage.Name = "toolStripPrevPage";
            this.toolStripPrevPage.Size = new System.Drawing.Size(45, 22);
            this.toolStripPrevPage.Text = "上一页";
            this.toolStripPrevPage.Click += new System.EventHandler(this.toolStrip_Click);
            // 
            // txtCurrentPage
            // 
            this.txtCurrentPage.Name = "txtCurrentPage";
            this.txtCurrentPage.Size = new System.Drawing.Size(100, 25);
            this.txtCurrentPage.Text = "0";
            this.txtCurrentPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCurrentPage_KeyPress);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(11, 22);
            this.toolStripLabel1.Text = "/";
            // 
            // lblPageCount
            // 
            this.lblPageCount.Name = "lblPageCount";
            this.lblPageCount.Size = new System.Drawing.Size(41, 22);
            this.lblPageCount.Text = "总页数";
            this.lblPageCount.Click += new System.EventHandler(this.toolStrip_Click);
            // 
            // toolStripNextPage
            // 
            this.toolStripNextPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripNextPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripNextPage.Name = "toolStripNextPage";
            this.toolStripNextPage.Size = new System.Drawing.Size(45, 22);
            this.toolStripNextPage.Text = "下一页";
            this.toolStripNextPage.Click += new System.EventHandler(this.toolStrip_Click);
            // 
            // toolStripLastPage
            // 
            this.toolStripLastPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripLastPage.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLastPage.Image")));
            this.toolStripLastPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripLastPage.Name = "toolStripLastPage";
            this.toolStripLastPage.Size = new System.Drawing.Size(33, 22);
            this.toolStripLastPage.Text = "末页";
            this.toolStripLastPage.Click += new System.EventHandler(this.toolStrip_Click);
            // 
            // Separator2
            // 
            this.Separator2.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.Separator2.Name = "Separator2";
            this.Separator2.Size = new System.Drawing.Size(6, 25);
            // 
            // PaperView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(547, 456);
            this.CloseButtonVisible = false;
            this.Controls.Add(this.dgvInfo);
            this.Controls.Add(this.bdnInfo);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "PaperView";
            this.TabText = "试卷视图";
            this.Text = "试卷视图";
            this.ToolTipText = "试卷视图";
            this.Load += new System.EventHandler(this.PaperView_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PaperView_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdnInfo)).EndInit();
            this.bdnInfo.ResumeLayout(false);
            this.bdnInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.BindingSource bdsInfo;
        public System.Windows.Forms.DataGridView dgvInfo;
        private System.Windows.Forms.BindingNavigator bdnInfo;
        private System.Windows.Forms.ToolStripButton toolStripPrevPage;
        private System.Windows.Forms.ToolStripSeparator Separator2;
        private System.Windows.Forms.ToolStripButton toolStripNextPage;
        private System.Windows.Forms.ToolStripButton toolStripLastPage;
        private System.Windows.Forms.ToolStripButton toolStripFirstPage;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        internal System.Windows.Forms.ToolStripTextBox txtCurrentPage;
        internal System.Windows.Forms.ToolStripLabel lblPageCount;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CHOOCE;
        private System.Windows.Forms.DataGridViewTextBoxColumn PapersNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn PapersName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreateDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Creater;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ispass;
    }
}
