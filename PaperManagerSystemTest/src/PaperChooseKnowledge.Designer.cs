namespace PaperManagerSystemTest
{
    partial class PaperChooseKnowledge
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.BtnEnter = new System.Windows.Forms.Button();
            this.lbxOneBar = new System.Windows.Forms.ListBox();
            this.KnowledgeList_Spread = new FarPoint.Win.Spread.FpSpread();
            this.KnowledgeList_Sheet = new FarPoint.Win.Spread.SheetView();
            this.BtnYes = new System.Windows.Forms.Button();
            this.BtnClose = new System.Windows.Forms.Button();
            this.groupBox23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.KnowledgeList_Spread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KnowledgeList_Sheet)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox23
            // 
            this.groupBox23.Controls.Add(this.BtnEnter);
            this.groupBox23.Controls.Add(this.lbxOneBar);
            this.groupBox23.Controls.Add(this.KnowledgeList_Spread);
            this.groupBox23.Location = new System.Drawing.Point(8, 12);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(937, 575);
            this.groupBox23.TabIndex = 8;
            this.groupBox23.TabStop = false;
            this.groupBox23.Text = "选择知识点";
            // 
            // BtnEnter
            // 
            this.BtnEnter.Location = new System.Drawing.Point(6, 546);
            this.BtnEnter.Name = "BtnEnter";
            this.BtnEnter.Size = new System.Drawing.Size(75, 23);
            this.BtnEnter.TabIndex = 2;
            this.BtnEnter.Text = "确  定";
            this.BtnEnter.UseVisualStyleBackColor = true;
            this.BtnEnter.Click += new System.EventHandler(this.BtnEnter_Click);
            // 
            // lbxOneBar
            // 
            this.lbxOneBar.FormattingEnabled = true;
            this.lbxOneBar.ItemHeight = 12;
            this.lbxOneBar.Location = new System.Drawing.Point(4, 20);
            this.lbxOneBar.Name = "lbxOneBar";
            this.lbxOneBar.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lbxOneBar.Size = new System.Drawing.Size(179, 520);
            this.lbxOneBar.TabIndex = 1;
            // 
            // KnowledgeList_Spread
            // 
            this.KnowledgeList_Spread.AccessibleDescription = "";
            this.KnowledgeList_Spread.CausesValidation = false;
            this.KnowledgeList_Spread.ClipboardOptions = FarPoint.Win.Spread.ClipboardOptions.NoHeaders;
            this.KnowledgeList_Spread.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.KnowledgeList_Spread.EnableCrossSheetReference = false;
            this.KnowledgeList_Spread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.KnowledgeList_Spread.Location = new System.Drawing.Point(189, 20);
            this.KnowledgeList_Spread.MoveActiveOnFocus = false;
            this.KnowledgeList_Spread.Name = "KnowledgeList_Spread";
            this.KnowledgeList_Spread.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.KnowledgeList_Spread.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
            this.KnowledgeList_Spread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.KnowledgeList_Sheet});
            this.KnowledgeList_Spread.Size = new System.Drawing.Size(745, 549);
            this.KnowledgeList_Spread.TabIndex = 0;
            this.KnowledgeList_Spread.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.KnowledgeList_Spread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.KnowledgeList_Spread_CellClick);
            // 
            // KnowledgeList_Sheet
            // 
            this.KnowledgeList_Sheet.Reset();
            this.KnowledgeList_Sheet.SheetName = "Sheet1";
            this.KnowledgeList_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.KnowledgeList_Sheet.ColumnCount = 5;
            this.KnowledgeList_Sheet.RowCount = 2;
            this.KnowledgeList_Sheet.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.KnowledgeList_Sheet.Columns.Get(0).Width = 160F;
            this.KnowledgeList_Sheet.Columns.Get(1).Width = 160F;
            this.KnowledgeList_Sheet.Columns.Get(2).Width = 160F;
            this.KnowledgeList_Sheet.Columns.Get(3).Width = 160F;
            this.KnowledgeList_Sheet.Columns.Get(4).Width = 160F;
            this.KnowledgeList_Sheet.RestrictRows = true;
            this.KnowledgeList_Sheet.RowHeader.Visible = false;
            this.KnowledgeList_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // BtnYes
            // 
            this.BtnYes.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnYes.Location = new System.Drawing.Point(755, 590);
            this.BtnYes.Name = "BtnYes";
            this.BtnYes.Size = new System.Drawing.Size(75, 23);
            this.BtnYes.TabIndex = 3;
            this.BtnYes.Text = "确 定";
            this.BtnYes.UseVisualStyleBackColor = true;
            this.BtnYes.Click += new System.EventHandler(this.BtnYes_Click);
            // 
            // BtnClose
            // 
            this.BtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnClose.Location = new System.Drawing.Point(849, 590);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(75, 23);
            this.BtnClose.TabIndex = 9;
            this.BtnClose.Text = "关 闭";
            this.BtnClose.UseVisualStyleBackColor = true;
            // 
            // PaperChooseKnowledge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(953, 615);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.BtnYes);
            this.Controls.Add(this.groupBox23);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PaperChooseKnowledge";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择知识点";
            this.Load += new System.EventHandler(this.PaperChooseKnowledge_Load);
            this.groupBox23.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.KnowledgeList_Spread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KnowledgeList_Sheet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox23;
        private System.Windows.Forms.Button BtnEnter;
        private System.Windows.Forms.ListBox lbxOneBar;
        private FarPoint.Win.Spread.FpSpread KnowledgeList_Spread;
        private FarPoint.Win.Spread.SheetView KnowledgeList_Sheet;
        private System.Windows.Forms.Button BtnYes;
        private System.Windows.Forms.Button BtnClose;
    }
}
