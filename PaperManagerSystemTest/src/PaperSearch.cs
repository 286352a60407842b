// PaperSearch.cs

#region using

using System;
using System.Windows.Forms;
using Common;

#endregion

namespace PaperManagerSystemTest
{

    /// <summary>
    ///     窗体界面类：PaperSearch.cs
    /// </summary>

    public class PaperSearch : WeifenLuo.WinFormsUI.Docking.DockContent
    {

        #region atr

        /// <summary>
        ///     容器
        /// </summary>

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// panel1 fills the whole form and hosts every search control, including PShowTime, so
        /// resizing the pane resizes this panel.
        /// </summary>
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// PShowTime holds both date pickers and starts disabled; its Enabled flag both greys out
        /// the pickers and decides whether BtnSearch_Click sends a date range.
        /// </summary>
        private System.Windows.Forms.Panel PShowTime;

        private System.Windows.Forms.Label label7;

        private System.Windows.Forms.Label label6;

        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbxContext;

        private System.Windows.Forms.TextBox tbxFounder;
        private System.Windows.Forms.TextBox tbxPaperName;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// data2 sits beside the label reading "到" and supplies the end bound, strEnd, of the
        /// creation date range.
        /// </summary>
        private System.Windows.Forms.DateTimePicker data2;
        /// <summary>
        /// data1 sits beside the label reading "从" and supplies the start bound, strBegin; nothing
        /// checks that it is earlier than data2.
        /// </summary>
        private System.Windows.Forms.DateTimePicker data1;
        private System.Windows.Forms.Button BtnSearch;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// cbxCreateTime starts unchecked to match the disabled PShowTime, and the two stay in step
        /// only while PShowTime.Enabled is changed through checkBox1_CheckedChanged.
        /// </summary>
        private System.Windows.Forms.CheckBox cbxCreateTime;
        /// <summary>
        /// Set only through View; the search refreshes through Columns.View, not this field.
        /// </summary>
        private PaperView PaperView;

        /// <summary>
        /// Static, so every PaperSearch instance shares the same list to refresh; it must be
        /// assigned before a search runs.
        /// </summary>
        private static PaperColumns _Columns;

        #endregion

        #region fun

        /// <summary>
        ///     释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"> 如果应释放托管资源，为 true；否则为 false。 描述 dispose 托管资源 </param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless something assigns it, and InitializeComponent never
            // does, so in practice only base.Dispose releases the controls built here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///     初始化方法
        /// </summary>
        private void InitializeComponent()
        {
            panel1 = new System.Windows.Forms.Panel();
            PShowTime = new System.Windows.Forms.Panel();
            label6 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            data1 = new System.Windows.Forms.DateTimePicker();
            data2 = new System.Windows.Forms.DateTimePicker();
            BtnSearch = new System.Windows.Forms.Button();
            cbxCreateTime = new System.Windows.Forms.CheckBox();
            label7 = new System.Windows.Forms.Label();
            tbxContext = new System.Windows.Forms.TextBox();
            label5 = new System.Windows.Forms.Label();
            tbxFounder = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            tbxPaperName = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            panel1.SuspendLayout();
            PShowTime.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(PShowTime);
            panel1.Controls.Add(BtnSearch);
            panel1.Controls.Add(cbxCreateTime);
            panel1.Controls.Add(label7);
            panel1.Controls.Add(tbxContext);
            panel1.Controls.Add(label5);
            panel1.Controls.Add(tbxFounder);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(tbxPaperName);
            panel1.Controls.Add(label1);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(228, 377);
            panel1.TabIndex = 0;
            // 
            // PShowTime
            // 
            PShowTime.Controls.Add(label6);
            PShowTime.Controls.Add(label4);
            PShowTime.Controls.Add(data1);
            PShowTime.Controls.Add(data2);
            PShowTime.Enabled = false;
            PShowTime.Location = new System.Drawing.Point(16, 200);
            PShowTime.Name = "PShowTime";
            PShowTime.Size = new System.Drawing.Size(200, 73);
            PShowTime.TabIndex = 155;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("宋体", 9F);
            label6.Location = new System.Drawing.Point(3, 20);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(17, 12);
            label6.TabIndex = 152;
            label6.Text = "从";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("宋体", 9F);
            label4.Location = new System.Drawing.Point(3, 47);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(17, 12);
            label4.TabIndex = 147;
            label4.Text = "到";
            // 
            // data1
            // 
            data1.CalendarForeColor = System.Drawing.Color.Black;
            data1.CalendarMonthBackground = System.Drawing.SystemColors.Control;
            data1.CalendarTitleBackColor = System.Drawing.SystemColors.Control;
            data1.CalendarTitleForeColor = System.Drawing.Color.Black;
            data1.CalendarTrailingForeColor = System.Drawing.SystemColors.Control;
            data1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            data1.Location = new System.Drawing.Point(23, 16);
            data1.Name = "data1";
            data1.Size = new System.Drawing.Size(172, 21);
            data1.TabIndex = 148;
            // 
            // data2
            // 
            data2.CalendarForeColor = System.Drawing.Color.Black;
            data2.CalendarMonthBackground = System.Drawing.SystemColors.Control;
            data2.CalendarTitleBackColor = System.Drawing.SystemColors.Control;
            data2.CalendarTitleForeColor = System.Drawing.Color.Black;
            data2.CalendarTrailingForeColor = System.Drawing.SystemColors.Control;
            data2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            data2.Location = new System.Drawing.Point(23, 43);
            data2.Name = "data2";
            data2.Size = new System.Drawing.Size(172, 21);
            data2.TabIndex = 149;
            // 
            // BtnSearch
            // 
            BtnSearch.Location = new System.Drawing.Point(137, 300);
            BtnSearch.Name = "BtnSearch";
            BtnSearch.Size = new System.Drawing.Size(79, 23);
            BtnSearch.TabIndex = 143;
            BtnSearch.Text = "搜索";
            BtnSearch.UseVisualStyleBackColor = true;
            BtnSearch.Click += new System.EventHandler(BtnSearch_Click);
            // 
            // cbxCreateTime
            // 
            cbxCreateTime.AutoSize = true;
            cbxCreateTime.Location = new System.Drawing.Point(19, 178);
            cbxCreateTime.Name = "cbxCreateTime";
            cbxCreateTime.Size = new System.Drawing.Size(72, 16);
            cbxCreateTime.TabIndex = 154;
            cbxCreateTime.Text = "创建日期";
            cbxCreateTime.UseVisualStyleBackColor = true;
            cbxCreateTime.CheckedChanged += new System.EventHandler(checkBox1_CheckedChanged);
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label7.Location = new System.Drawing.Point(11, 16);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(174, 12);
            label7.TabIndex = 153;
            label7.Text = "按下面任意或所有条件搜索。";
            label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxContext
            // 
            tbxContext.BackColor = System.Drawing.Color.White;
            tbxContext.Location = new System.Drawing.Point(19, 103);
            tbxContext.Name = "tbxContext";
            tbxContext.Size = new System.Drawing.Size(193, 21);
            tbxContext.TabIndex = 151;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("宋体", 9F);
            label5.Location = new System.Drawing.Point(16, 84);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(77, 12);
            label5.TabIndex = 150;
            label5.Text = "试卷关键字：";
            // 
            // tbxFounder
            // 
            tbxFounder.BackColor = System.Drawing.Color.White;
            tbxFounder.Location = new System.Drawing.Point(19, 151);
            tbxFounder.Name = "tbxFounder";
            tbxFounder.Size = new System.Drawing.Size(193, 21);
            tbxFounder.TabIndex = 145;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("宋体", 9F);
            label2.Location = new System.Drawing.Point(17, 132);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(53, 12);
            label2.TabIndex = 144;
            label2.Text = "创建人：";
            // 
            // tbxPaperName
            // 
            tbxPaperName.BackColor = System.Drawing.Color.White;
            tbxPaperName.Location = new System.Drawing.Point(18, 55);
            tbxPaperName.Name = "tbxPaperName";
            tbxPaperName.Size = new System.Drawing.Size(194, 21);
            tbxPaperName.TabIndex = 142;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("宋体", 9F);
            label1.Location = new System.Drawing.Point(16, 38);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(65, 12);
            label1.TabIndex = 141;
            label1.Text = "试卷名称：";
            // 
            // PaperSearch
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(228, 377);
            CloseButtonVisible = false;
            Controls.Add(panel1);
            Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            Name = "PaperSearch";
            TabText = "搜索";
            Text = "搜索";
            ToolTipText = "试卷搜索";
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            PShowTime.ResumeLayout(false);
            PShowTime.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        ///     构造函数
        /// </summary>
        public PaperSearch()
        {
            // InitializeComponent has to run first because both event handlers read the controls
            // it creates; Columns and View are not set here, so the caller must assign them.
            InitializeComponent();
        }

        /// <summary>
        ///     列表属性
        /// </summary>
        public static PaperColumns Columns
        {
            // Reads the shared static list, so every PaperSearch instance sees the same value.
            get
            {
                return _Columns;
            }
            set
            {
                // Assigning here replaces the list that every search pane refreshes, not just this
                // instance's.
                _Columns = value;
            }
        }

        /// <summary>
        ///     搜索按钮单击事件
        /// </summary>
        /// <param name="sender"> 控件对象 </param>
        /// <param name="e"> </param>
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            // Any exception from the refresh, including a null Columns or Columns.View, is caught
            // here and shown with its message. A search that matches nothing just empties the list.
            try
            {
                // Text values are passed exactly as typed, untrimmed; an empty box gives an empty
                // string, never null.
                string strPaperName = tbxPaperName.Text;
                string strContext = tbxContext.Text;
                string strFounder = tbxFounder.Text;
                string strBegin = null;
                string strEnd = null;
                // Dates are read only while the range panel is enabled, which tracks the check
                // box; otherwise both bounds stay null.
                if (PShowTime.Enabled)
                {
                    // DateTimePicker.Text gives the date in the short format set in
                    // InitializeComponent, so the string depends on the current culture.
                    strBegin = data1.Text;
                    strEnd = data2.Text;
                }
                // Both bounds are set together, so they are either both null or both filled; the
                // else branch passes empty strings instead of null.
                if ((strBegin != null) && (strEnd != null))
                {
                    // The refresh goes through Columns.View, so a PaperView assigned through this
                    // form's View property has no effect on the search.
                    Columns.View.RefreshView(strPaperName, strContext, strFounder, strBegin, strEnd);
                }
                else
                {
                    // Empty bounds ask RefreshView to search without a date range.
                    Columns.View.RefreshView(strPaperName, strContext, strFounder, string.Empty, string.Empty);
                }
            }
            catch (Exception error)
            {
                // The error message is shown and the list is left in whatever state the failed
                // refresh reached.
                MessageBox.Show("查询试卷失败！错误信息：" + error.Message);
            }
        }

        /// <summary>
        ///     列表勾选创建日期事件
        /// </summary>
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Setting Checked from code also raises CheckedChanged, so the panel follows the box
            // however it is changed.
            if (cbxCreateTime.Checked)
            {
                // Enabling the panel both unlocks the pickers and makes the search include the
                // date range.
                PShowTime.Enabled = true;
            }
            else
            {
                PShowTime.Enabled = false;
            }
        }
        /// <summary>
        /// View only stores the reference it is given; nothing in this class reads it back.
        /// </summary>
        public PaperView View
        {
            get { return PaperView; }
            set { PaperView = value; }
        }
        #endregion
    }
}
