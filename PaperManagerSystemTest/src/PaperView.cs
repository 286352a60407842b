/*
 * Shows the exam papers of one column in a grid, 30 rows a page, and lets the user page through
 * them, search, delete one, and open a paper's stored content as a .doc file. RefreshView(column)
 * stores the column code and the total row count and resets the page index to 0. GetCurrentPage
 * then builds a nested TOP query for that page. The toolbar buttons and the page box move _Index
 * and reload through the same query. The search overload instead fills the grid with every match
 * and no paging. Double-click fetches the binary content, writes it under the startup folder and
 * opens it; the first viewer process opened this way is killed when the view closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;


namespace PaperManagerSystemTest
{
    public partial class PaperView : WeifenLuo.WinFormsUI.Docking.DockContent, Common.IPage
    {
        /// <summary>
        /// Backing field for Columns, set by the constructor; DeletePaper reads the selected node
        /// of this object to refresh the list.
        /// </summary>
        private PaperColumns PaperColumns;
        /// <summary>
        /// Keys are six-character paper numbers as shown in the grid, and values are the .doc paths
        /// written for them.
        /// </summary>
        public Dictionary<string, string> FileAndNumDic = new Dictionary<string, string>();//文件路径和试卷编号的集合
        /// <summary>
        /// Replaced by the process returned for the first document opened through Bytes2File;
        /// FormClosed kills whatever this holds.
        /// </summary>
        System.Diagnostics.Process pro = new System.Diagnostics.Process();
        /// <summary>
        /// Never used to start a process; Bytes2File only uses its FileName, empty by default, as a
        /// flag that the first document has already been opened.
        /// </summary>
        System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
        /// <summary>
        /// Static, so every PaperView instance shares one selection list, and it is rebuilt on each
        /// cell click.
        /// </summary>
        public static List<string> SelectListGuid = new List<string>();
        /// <summary>
        /// Leaves Columns null, so it must be assigned before DeletePaper runs.
        /// </summary>
        public PaperView()
            : this(null)
        {
        }

        //翻页参数
        int pageSize = 0;		        //每页显示的记录个数
        int nMax = 0;       			//总记录个数
        int pageCount = 0;		        //总页数
        int pageCurrent = 0;	        //当前页数

        int nCurrent = 0;			    //当前行号
        /// <summary>
        /// Opened with the global connection settings and used by every query in this view.
        /// </summary>
        Common.DataService dataService
                = new Common.DataService(Common.GlobalConstants.ServerName,
                                         Common.GlobalConstants.DBaseName,
                                         Common.GlobalConstants.UserName,
                                         Common.GlobalConstants.Password);
        DataTable dtInfo = new DataTable();

        //构造函数
        public PaperView(PaperColumns Columns)
        {
            // Builds the grid and toolbar first, so the designer-created controls exist before any
            // other member touches them.
            InitializeComponent();
            this.PaperColumns = Columns;
        }

        /// <summary>
        /// 删除试题
        /// </summary>
        public void DeletePaper()
        {
            // MultiSelect is off in the designer, so at most one row is selected and index 0 is
            // that row.
            if (dgvInfo.SelectedRows.Count > 0)
            {
                if (DialogResult.Yes == MessageBox.Show("你确认要删除这道试题吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                {
                    //编号为试题编号加状态编号，例如：1203
                    string PaperNumber = dgvInfo.SelectedRows[0].Tag.ToString();

                    //执行删除操作
                    StringBuilder sb = new StringBuilder();
                    // The row Tag holds the full ID, and the trailing % turns it into a prefix
                    // match, so every row whose ID starts with that value is deleted.
                    sb.Append("Delete From BIZ_NRM_PAPER Where ID like '");
                    sb.Append(PaperNumber.Replace("'", "''"));
                    sb.Append("%'");
                    int iRet = dataService.ExcuteCommand(sb.ToString());
                    // Success is reported only when exactly one row is affected.
                    string Message = iRet == 1 ? "删除试题成功。" : "删除试题失败。";

                    //获取当前试题栏目编号刷新列表
                    string ColumnCode = Columns.SelectedNode.Tag.ToString();
                    // Runs whatever the result, so the grid reloads from page 1 of the current
                    // column even after a failed delete.
                    RefreshView(ColumnCode);

                    MessageBox.Show(Message);
                }
            }
        }
        /// <summary>
        /// Null until RefreshView(column) runs; while it is null or empty, GetCurrentPage returns
        /// an empty table, so the paging buttons show nothing.
        /// </summary>
        string _ColumnCode = null;
        int _Count = 0;
        /// <summary>
        /// Changed by the toolbar, the page box and Move*Page, but only toolStrip_Click, the page
        /// box on Enter and RefreshView reload rows with it.
        /// </summary>
        int _Index = 0;    //当前页索引，从0开始
        public void RefreshView(string ColumnsCode)
        {
            // Must be stored, with _Count, before GetCurrentPage, which reads both to build its
            // query.
            _ColumnCode = ColumnsCode;
            //刷新列表数据
            StringBuilder sb0 = new StringBuilder();
            sb0.Append("select count(ID) from BIZ_NRM_PAPER  where  COL_NRM_PAPERBAR like '");
            // A null code counts every paper, because the empty prefix matches all, while
            // GetCurrentPage still returns an empty table for it.
            sb0.Append((ColumnsCode ?? "").Replace("'", "''"));
            sb0.Append("%'");
            // The unboxing cast needs the scalar to be an int, which SQL Server's count returns.
            _Count = (int)dataService.ExcuteScalar(sb0.ToString());

            dgvInfo.Rows.Clear();
            // A new column always starts on the first page.
            _Index = 0;
            DataTable dt = GetCurrentPage();
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    string ID = dr["ID"].ToString();
                    string COL_NRM_PAPERNAME = dr["COL_NRM_PAPERNAME"].ToString();
                    string COL_NRM_PAPERCREATETIME = dr["COL_NRM_PAPERCREATETIME"].ToString();
                    string COL_NRM_PAPERFOUNDER = dr["COL_NRM_PAPERFOUNDER"].ToString();
                    string isPass = dr["COL_NRM_UPLOAD"].ToString();

                    List<object> objs = new List<object>();
                    objs.Add(false);
                    // The grid shows only the first six characters of the ID, and an ID shorter
                    // than six characters makes Substring throw.
                    objs.Add(ID.Substring(0, 6));
                    objs.Add(COL_NRM_PAPERNAME);
                    objs.Add(COL_NRM_PAPERCREATETIME);
                    objs.Add(COL_NRM_PAPERFOUNDER);
                    // Only "0" shows 否; any other value, including DBNull, which gives "", shows
                    // 是.
                    objs.Add(isPass == "0" ? "否" : "是");
                    int RowIndex = dgvInfo.Rows.Add(objs.ToArray());

                    // The full ID is kept in the Tag because DeletePaper needs more than the six
                    // characters shown.
                    dgvInfo.Rows[RowIndex].Tag = ID;
                }
            }

            // With Count 0, PageCount is 0, so the labels read 0 / 1.
            lblPageCount.Text = PageCount.ToString();
            txtCurrentPage.Text = (_Index + 1).ToString();
        }
        /// <summary>
        /// 根据条件刷新，给试卷审核提供刷新
        /// </summary>
        /// <param name="PaperName">试卷名称</param>
        /// <param name="PaperKeyWords">关键词</param>
        /// <param name="PaperFounder">创建人</param>
        /// <param name="StartDate">创建开始日期（时间格式）</param>
        /// <param name="EndDate">创建结束日期（时间格式）</param>
        public void RefreshView( string PaperName, string PaperKeyWords, string PaperFounder, string StartDate, string EndDate)
        {
            List<string> Cons = new List<string>();
            List<System.Data.IDataParameter> param = new List<System.Data.IDataParameter>();
            // PaperName, PaperKeyWords and PaperFounder must not be null, since Trim is called on
            // them; an all-blank value adds no condition.
            if (!string.IsNullOrEmpty(PaperName.Trim()))
            {
                Cons.Add("COL_NRM_PAPERNAME like ?");
                // The ? placeholders are positional (DataService maps them to the parameters in
                // list order; Mono has no OleDb), so parameters must be added in the same order as
                // their conditions appear in Cons.
                param.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_PAPERNAME", "%" + PaperName + "%"));
            }
            if (!string.IsNullOrEmpty(PaperKeyWords.Trim()))
            {
                Cons.Add("COL_NRM_TEXTCONTENT like ?");
                param.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_TEXTCONTENT", "%" + PaperKeyWords + "%"));
            }
            if (!string.IsNullOrEmpty(PaperFounder.Trim()))
            {
                Cons.Add("COL_NRM_PAPERFOUNDER like ?");
                param.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_PAPERFOUNDER", "%" + PaperFounder + "%"));
            }
            // A date range is used only when both ends are given; one date alone is ignored.
            if (!string.IsNullOrEmpty(StartDate) && !string.IsNullOrEmpty(EndDate))
            {
                Cons.Add("COL_NRM_PAPERCREATETIME between ? and ?");
                param.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_PAPERCREATETIME1", StartDate));
                param.Add(new System.Data.SqlClient.SqlParameter("@COL_NRM_PAPERCREATETIME2", EndDate));
            }

            string strTemp = string.Join(" and ", Cons.ToArray());
            // With no condition at all, the grid is left as it was.
            if (string.IsNullOrEmpty(strTemp)) return;

            // The paging fields and labels are not touched, so a later toolbar click reloads a
            // page of the last column instead of these results.
            dgvInfo.Rows.Clear();

            StringBuilder sb = new StringBuilder();
            sb.Append("select ID,COL_NRM_PAPERNAME,COL_NRM_PAPERCREATETIME");
            sb.Append(",");
            sb.Append("COL_NRM_PAPERFOUNDER");
            sb.Append(",");
            // The Bar column is selected but never copied into the grid.
            sb.Append("(Select COL_NRM_NAME From BIZ_NRM_PAPERCATLOG  where BIZ_NRM_PAPER.COL_NRM_PAPERBAR=BIZ_NRM_PAPERCATLOG.COL_NRM_CODE) Bar");
            sb.Append(",COL_NRM_UPLOAD from BIZ_NRM_PAPER  where  ");
            sb.Append(strTemp);
            DataTable dt = dataService.GetDataTable(sb.ToString(),param);
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    string ID = dr["ID"].ToString();
                    string COL_NRM_PAPERNAME = dr["COL_NRM_PAPERNAME"].ToString();
                    string COL_NRM_PAPERCREATETIME = dr["COL_NRM_PAPERCREATETIME"].ToString();
                    string COL_NRM_PAPERFOUNDER = dr["COL_NRM_PAPERFOUNDER"].ToString();
                    string isPass = dr["COL_NRM_UPLOAD"].ToString();

                    List<object> objs = new List<object>();
                    objs.Add(false);
                    objs.Add(ID.Substring(0, 6));
                    objs.Add(COL_NRM_PAPERNAME);
                    objs.Add(COL_NRM_PAPERCREATETIME);
                    objs.Add(COL_NRM_PAPERFOUNDER);
                    objs.Add(isPass == "0" ? "否" : "是");
                    int RowIndex = dgvInfo.Rows.Add(objs.ToArray());

                    dgvInfo.Rows[RowIndex].Tag = ID;
                }
            }
        }
        public PaperColumns Columns
        {
            get
            {
                return this.PaperColumns;
            }
            set
            {
                this.PaperColumns = value;
            }
        }

        private void PaperView_Load(object sender, EventArgs e)
        {
            // Publishes this instance through PaperUploadForm.PaperView, overwriting whichever
            // view loaded before it.
            PaperUploadForm.PaperView = this;
        }
        private void InitDataSet()//给分页字段赋值
        {
            pageSize = 20;
            nMax = dtInfo.Rows.Count;
            pageCount = nMax / pageSize;
            if (nMax % pageSize > 0) pageCount++;
            pageCurrent = 1;
            nCurrent = 0;
            LoadData();
        }
        private void LoadData()//获取当前也应该显示的数据
        {
            int i = 0;
            int nEnd = 0;
            DataTable dt=dtInfo.Clone();
            if (pageCurrent == pageCount) nEnd = nMax; else nEnd = pageSize * pageCurrent;
            i = nCurrent;
        }

        private void dgvInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.RowIndex < this.dgvInfo.Rows.Count)
            {
                // The list is rebuilt from every checked row, not only the clicked one.
                SelectListGuid.Clear();
                //获得当前行数
                int Index = e.RowIndex;
                //请选中
                dgvInfo.Rows[Index].Selected = true;
                //选中复选框
                dgvInfo.Rows[Index].Cells["CHOOCE"].Value = true;
                // Checks on earlier rows are never cleared here, so each click adds to the
                // selection.
                SelectListGuid = this.GetSelectPaperNum();
            }
        }

        public List<string> GetSelectPaperNum()
        {
            List<string> PaperCodeList = new List<string>();
            foreach (DataGridViewRow dgr in dgvInfo.Rows)
            {
                // Only a boxed bool true counts, which is what CellClick stores; the string
                // TrueValue "1" would not match.
                if (true.Equals(dgr.Cells["CHOOCE"].Value))
                {
                    // These are the six-character shown numbers, not the full IDs kept in the
                    // Tags.
                    PaperCodeList.Add(dgr.Cells["PapersNumber"].Value.ToString());
                }
            }
            return PaperCodeList;
        }

        /// <summary>
        /// 打开Word格式的原始试卷文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvInfo_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Uses the selected row rather than the row under the mouse; FullRowSelect makes the
            // clicked row the selected one.
            if (dgvInfo.SelectedRows.Count > 0)
            {
                string paperNum = dgvInfo.Rows[dgvInfo.SelectedRows[0].Index].Cells["PapersNumber"].Value.ToString();
                // The lookup matches by the six-character prefix, so when several papers share it,
                // the scalar is the first column of the first row returned. A null or DBNull
                // result gives no bytes, so no file is written or opened.
                Object contentOfpaper = dataService.ExcuteScalar("select COL_NRM_PAPERINFO from BIZ_NRM_PAPER where ID like '" + paperNum.Replace("'", "''") + "%'");
                // The as cast gives null for anything that is not a byte array, including DBNull.
                byte[] ContentRetByte = contentOfpaper as byte[];
                // A new GUID gives each written file a unique name, so earlier files are never
                // overwritten.
                string path = Application.StartupPath + "\\Paper" + Guid.NewGuid().ToString() + ".doc";
                // A paper opened earlier in this view reopens the file already written for it, so
                // its content is not fetched and written to disk again. The map lives only as long
                // as this view, and holds only papers with content, as no file is written for the
                // others.
                if (FileAndNumDic.ContainsKey(paperNum))//如果当前本次双击的试卷编号已经在路径集合中了，则在集合中取出之前打开的路径再次打开
                {
                    Common.DocumentViewer.Open(FileAndNumDic[paperNum]);
                }
                else if (ContentRetByte != null)
                {
                    FileAndNumDic.Add(paperNum/*试卷编号作为key*/, path/*路径作为值*/);//如果试卷编号不在之前打开的集合中，则将之打开，并且将路径和编号加入到集合中
                    // Bytes2File both writes the file and opens it.
                    Bytes2File(path, ContentRetByte);
                }
            }
        }


        /*******************************
         * 将字节数组写入文件并打开
         * *****************************/
        public void Bytes2File(string fileName, byte[] imageData)
        {
            if (imageData == null) return;
            System.IO.FileInfo file = new System.IO.FileInfo(fileName);
            // FileMode.Create replaces the file if it already exists.
            System.IO.FileStream fs = file.Open(System.IO.FileMode.Create);
            // Content shorter than 10 bytes shows the message, but the bytes are still written and
            // opened.
            if (imageData.Length < 10)
            {
                MessageBox.Show("转换错误！");
            }
            int length = imageData.Length;
            fs.Write(imageData, 0, length);
            fs.Close();
            fs = null;

            // After the first document, viewers are opened without keeping their process, so only
            // the first one is killed in FormClosed.
            if (psi.FileName != "")
            {
                Common.DocumentViewer.Open(fileName);
            }
            else
            {
                psi.FileName = fileName;
                // Stores the process so it can be killed when the view closes.
                pro = Common.DocumentViewer.Open(fileName);
            }
        }

        private void PaperView_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Any exception is swallowed, for example when pro was never started because no
                // document was opened.
                pro.Kill();
            }
            catch
            {
            }
        }
        #region IPage 成员

        public int Count
        {
            get { return _Count; }
            // Changing Count changes PageCount and the row counts in GetCurrentPage without
            // reloading.
            set { _Count = value; }
        }

        public int CurrentPage
        {
            // Zero-based: the page box shows this value plus 1.
            get { return _Index; }
        }
        public DataTable GetCurrentPage()
        {
            if (string.IsNullOrEmpty(_ColumnCode)) return new DataTable();

            StringBuilder sb = new StringBuilder();
            // The page is built by nesting TOP queries: take the first N rows by ID descending,
            // then the lowest rows of those (RowCount, or what is left on the last page), then
            // re-sort ascending. The inner TOP is _Index * RowCount + RowCount; with RowCount 30
            // and _Index 0 that is 30, with _Index 2 it is 90.
            sb.Append("SELECT * FROM ( SELECT Top ");
            // With Count 75 and RowCount 30, page index 2 takes min(30, 75 − 60) = 15 rows, the
            // rest of the last page.
            sb.Append(Math.Min(RowCount, Count - _Index * RowCount).ToString());
            sb.Append(" * FROM (SELECT Top ");
            sb.Append(_Index * RowCount + RowCount);
            sb.Append(" * FROM ");
            sb.Append("(");
            sb.Append("select ID,COL_NRM_PAPERNAME,COL_NRM_PAPERCREATETIME");
            sb.Append(",");
            sb.Append("COL_NRM_PAPERFOUNDER");
            sb.Append(",");
            sb.Append("(Select COL_NRM_NAME From BIZ_NRM_PAPERCATLOG  where BIZ_NRM_PAPER.COL_NRM_PAPERBAR=BIZ_NRM_PAPERCATLOG.COL_NRM_CODE) Bar");
            sb.Append(",COL_NRM_UPLOAD from BIZ_NRM_PAPER  where  COL_NRM_PAPERBAR like '");
            sb.Append(_ColumnCode.Replace("'", "''"));
            sb.Append("%')  as t0 ");
            sb.Append("Order by t0.ID desc) as t1 Order by t1.ID asc) as t2 Order by t2.ID asc");
            // Returns only the data; callers copy it into the grid and refresh the labels.
            return dataService.GetDataTable(sb.ToString());
        }

        public bool MoveNextPage()
        {
            // Only moves the index; the caller reloads. With PageCount 3, the index stops at 2.
            if (_Index < PageCount - 1)
            {
                _Index++;
                return true;
            }
            else
            {
                //已到最后一页
                return false;
            }
        }

        public bool MovePrevPage()
        {
            if (_Index > 0)
            {
                _Index--;
                return true;
            }
            else
            {
                //已到第一页
                return false;
            }
        }

        public int PageCount
        {
            // Count 75 and RowCount 30 give ceil(2.5) = 3 pages; Count 0 gives 0.
            get { return (int)Math.Ceiling(Count * 1.0 / RowCount); }
        }

        /// <summary>
        /// The rows-per-page default used by PageCount and GetCurrentPage.
        /// </summary>
        int _rowCount = 30;

        public int RowCount
        {
            get { return _rowCount; }
            set { _rowCount = value; }
        }

        #endregion

        private void toolStrip_Click(object sender, EventArgs e)
        {
            // The page-count label also calls this handler; clicking it matches no branch and just
            // reloads the current page.
            if (sender == toolStripFirstPage)//第一页
            {
                _Index = 0;
            }
            else if (sender == toolStripLastPage)//最后一页
            {
                // Jumps to the last zero-based index; with 3 pages that is 2.
                _Index = PageCount - 1;
            }
            else if (sender == toolStripNextPage)//下一页
            {
                MoveNextPage();
            }
            else if (sender == toolStripPrevPage)//上一页
            {
                MovePrevPage();
            }

            // Every path through this handler rebuilds the grid from the query for _Index.
            dgvInfo.Rows.Clear();
            DataTable dt = GetCurrentPage();
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    string ID = dr["ID"].ToString();
                    string COL_NRM_PAPERNAME = dr["COL_NRM_PAPERNAME"].ToString();
                    string COL_NRM_PAPERCREATETIME = dr["COL_NRM_PAPERCREATETIME"].ToString();
                    string COL_NRM_PAPERFOUNDER = dr["COL_NRM_PAPERFOUNDER"].ToString();
                    string isPass = dr["COL_NRM_UPLOAD"].ToString();

                    List<object> objs = new List<object>();
                    objs.Add(false);
                    objs.Add(ID.Substring(0, 6));
                    objs.Add(COL_NRM_PAPERNAME);
                    objs.Add(COL_NRM_PAPERCREATETIME);
                    objs.Add(COL_NRM_PAPERFOUNDER);
                    objs.Add(isPass == "0" ? "否" : "是");
                    int RowIndex = dgvInfo.Rows.Add(objs.ToArray());

                    dgvInfo.Rows[RowIndex].Tag = ID;
                }
            }

            // The labels are rewritten after every move, so a page number out of range in the box
            // is replaced.
            lblPageCount.Text = PageCount.ToString();
            txtCurrentPage.Text = (_Index + 1).ToString();
        }

        private void txtCurrentPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            int index = 0;
            // During KeyPress, the box text does not yet include the key being pressed, so the
            // parsed number is the one typed before it; invalid or out-of-range numbers leave
            // _Index unchanged.
            if (int.TryParse(txtCurrentPage.Text, out index))
            {
                if (index >= 1 && index <= PageCount)
                {
                    _Index = index - 1;
                }
            }

            // Only Enter reloads rows, but _Index has already changed, so the next toolbar move
            // starts from the typed page even without Enter.
            if (e.KeyChar == '\r')
            {
                dgvInfo.Rows.Clear();
                DataTable dt = GetCurrentPage();
                if (dt != null)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        string ID = dr["ID"].ToString();
                        string COL_NRM_PAPERNAME = dr["COL_NRM_PAPERNAME"].ToString();
                        string COL_NRM_PAPERCREATETIME = dr["COL_NRM_PAPERCREATETIME"].ToString();
                        string COL_NRM_PAPERFOUNDER = dr["COL_NRM_PAPERFOUNDER"].ToString();
                        string isPass = dr["COL_NRM_UPLOAD"].ToString();

                        List<object> objs = new List<object>();
                        objs.Add(false);
                        objs.Add(ID.Substring(0, 6));
                        objs.Add(COL_NRM_PAPERNAME);
                        objs.Add(COL_NRM_PAPERCREATETIME);
                        objs.Add(COL_NRM_PAPERFOUNDER);
                        objs.Add(isPass == "0" ? "否" : "是");
                        int RowIndex = dgvInfo.Rows.Add(objs.ToArray());

                        dgvInfo.Rows[RowIndex].Tag = ID;
                    }
                }
            }
        }
    }  
}
