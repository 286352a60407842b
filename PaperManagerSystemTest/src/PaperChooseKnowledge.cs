/*
 * Dialog for picking knowledge points, laid out category by category in a FarPoint Spread sheet.
 * On load, the list box is filled with the top-level categories, which are rows marked "否" with a
 * 12-character code, and the sheet shows every category. BtnEnter clears the sheet and shows only
 * the categories selected in the list. Each category becomes a block of rows: column 0 holds the
 * bold category name merged over the block, and columns 1 to 4 hold its knowledge points, four per
 * row, each cell tagged with a CellInfo. Clicking a point cell toggles its selection, updating the
 * CellInfo flag, the cell colour, cellback and CellList together, and CellList is what other code
 * in the assembly can read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Common;

namespace PaperManagerSystemTest
{
    public partial class PaperChooseKnowledge : Form
    {
        /// <summary>
        /// Connection values come from GlobalConstants; this one service runs every query in the
        /// form.
        /// </summary>
        private DataService dataService = new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);
        /// <summary>
        /// Holds the selected point cells in the order they were clicked; ClearFarPoint empties it.
        /// </summary>
        internal List<Cell> CellList = new List<Cell>();
        /// <summary>
        /// Stores the background of each selected cell. Deselecting a cell restores its own
        /// color.
        /// </summary>
        private Dictionary<Cell, Color> cellback = new Dictionary<Cell, Color>();//单元格原本颜色

        public PaperChooseKnowledge()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 生成知识点的一级目录
        /// </summary>
        private void PaperChooseKnowledge_Load(object sender, EventArgs e)
        {
            InitLbxOneBar();
            // null means show every category rather than a chosen subset.
            InitKnowledge(null);
        }
        public void InitLbxOneBar()
        {
            // Top-level categories are recognised by a 12-character code and the "否" flag, and the
            // list is sorted by COL_NRM_ORDERNO.
            DataTable OneBarTable = dataService.GetDataTable("select COL_NRM_NAME from BIZ_NRM_KNOWLEDGEPOINT where COL_NRM_ISKNOWLEDGE = '否' and len(COL_NRM_CODE) = 12 order by COL_NRM_ORDERNO");
            foreach (DataRow dataRow in OneBarTable.Rows)
            {
                this.lbxOneBar.Items.Add(dataRow.ItemArray[0].ToString());
            }
        }
        /// <summary>
        /// 为studyll生成知识点的知识
        /// </summary>
        private void InitKnowledge(List<string> OneBarList)
        {
            //绑定数据到类型里
            StringBuilder selectSqlSb = new StringBuilder();
            DataTable dataTable = null;
            // With no list, one query fetches all categories; otherwise there is one query per
            // selected name, and the results are merged.
            if (OneBarList == null)
            {
                selectSqlSb.Append("Select COL_NRM_NAME,COL_NRM_CODE From BIZ_NRM_KNOWLEDGEPOINT Where Len(COL_NRM_CODE) = 12 and COL_NRM_ISKNOWLEDGE = '否' order by COL_NRM_CODE desc");
                dataTable = dataService.GetDataTable(selectSqlSb.ToString());
            }
            else
            {
                DataTable dt = new DataTable();
                foreach (var bar in OneBarList)
                {
                    dt.Rows.Clear();
                    selectSqlSb.Remove(0, selectSqlSb.Length);
                    selectSqlSb.Append("Select COL_NRM_NAME,COL_NRM_CODE From BIZ_NRM_KNOWLEDGEPOINT Where Len(COL_NRM_CODE) = 12 and COL_NRM_NAME ='" + (bar ?? string.Empty).Replace("'", "''") + "' and COL_NRM_ISKNOWLEDGE = '否' order by COL_NRM_CODE desc");
                    dt = dataService.GetDataTable(selectSqlSb.ToString());
                    // The first result's Clone supplies the column schema, and Merge then appends
                    // each result's rows. If the list is empty, dataTable stays null and no rows
                    // are added.
                    if (dataTable == null)
                        dataTable = dt.Clone();
                    dataTable.Merge(dt);
                }
            }
            int onebarcount = 0;
            if (dataTable != null)
            {
                foreach (DataRow oneBarRow in dataTable.Rows)
                {
                    string onebarCode = oneBarRow["COL_NRM_CODE"].ToString();
                    string onebarName = oneBarRow["COL_NRM_NAME"].ToString();
                    StringBuilder sqlsb = new StringBuilder();
                    // LIKE with the category code followed by "_%" matches codes that start with
                    // that code and are at least one character longer, and only rows marked "是"
                    // are kept as knowledge points.
                    sqlsb.Append("Select COL_NRM_NAME,COL_NRM_CODE From BIZ_NRM_KNOWLEDGEPOINT where COL_NRM_CODE like '");
                    sqlsb.Append(onebarCode.Replace("'", "''"));
                    sqlsb.Append("_%' and COL_NRM_ISKNOWLEDGE = '是' order by COL_NRM_CODE");
                    DataTable twobarTable = dataService.GetDataTable(sqlsb.ToString());
                    if (twobarTable != null)
                    {
                        int rowcount = 1;
                        if (twobarTable.Rows.Count > 0)
                        {
                            // One row per four points, rounded up: 9 points need 3 rows. A
                            // category with no points still gets 1 row, so its name is shown.
                            rowcount = (int)Math.Ceiling(twobarTable.Rows.Count * 1.0 / 4);
                        }
                        // New rows are inserted at the top, so each later category pushes the
                        // earlier ones down. Because categories are read in descending code order,
                        // the sheet ends up in ascending order, with codes A < B shown as A above
                        // B.
                        KnowledgeList_Sheet.Rows.Add(0, rowcount);//为KnowledgeList_Sheet增加行

                        //单元格赋值
                        KnowledgeList_Sheet.Cells[0, 0].Text = onebarName;
                        CellInfo cellInfo = new CellInfo();
                        cellInfo.Text = onebarName;
                        cellInfo.Code = onebarCode;
                        cellInfo.State = false; //为true被选中，为false表示没有选中
                        KnowledgeList_Sheet.Cells[0, 0].Tag = cellInfo;
                        // The category cell spans the whole block, so its name is centred beside
                        // all of its points.
                        KnowledgeList_Sheet.Cells[0, 0].RowSpan = rowcount;
                        KnowledgeList_Sheet.Cells[0, 0].VerticalAlignment = CellVerticalAlignment.Center;
                        KnowledgeList_Sheet.Cells[0, 0].HorizontalAlignment = CellHorizontalAlignment.Center;
                        Font f1 = KnowledgeList_Spread.Font;
                        Font newfFont = new Font(f1.FontFamily, f1.Size, FontStyle.Bold);
                        KnowledgeList_Sheet.Cells[0, 0].Font = newfFont;
                        KnowledgeList_Sheet.Cells[0, 0].Locked = true;

                        //具体知识点
                        int rowIndex = 0, columnIndex = 1;
                        foreach (DataRow twobarRow in twobarTable.Rows)
                        {
                            string twoBarCode = twobarRow["COL_NRM_CODE"].ToString();
                            string twoBarName = twobarRow["COL_NRM_NAME"].ToString();
                            KnowledgeList_Sheet.Cells[rowIndex, columnIndex].Text = twoBarName;
                            CellInfo twoBarInfo = new CellInfo();
                            twoBarInfo.Text = twoBarName;
                            twoBarInfo.Code = twoBarCode;
                            twoBarInfo.State = false; //为true被选中，为false表示没有选中
                            // Blocks alternate shading by category: the 1st, 3rd, 5th and so on
                            // get YellowGreen point cells, and the others keep the default colour.
                            if (onebarcount % 2 == 0)
                            {
                                KnowledgeList_Sheet.Cells[rowIndex, columnIndex].BackColor = Color.YellowGreen;
                            }
                            KnowledgeList_Sheet.Cells[rowIndex, columnIndex].Tag = twoBarInfo;
                            KnowledgeList_Sheet.Cells[rowIndex, columnIndex].VerticalAlignment = CellVerticalAlignment.Center;
                            KnowledgeList_Sheet.Cells[rowIndex, columnIndex].HorizontalAlignment = CellHorizontalAlignment.Center;
                            KnowledgeList_Sheet.Cells[rowIndex, columnIndex].Locked = true;

                            // Points fill columns 1 to 4 and then wrap. For example, 6 points land
                            // at (0,1)…(0,4), then (1,1) and (1,2).
                            if (columnIndex >= 4)
                            {
                                columnIndex = 1;
                                rowIndex++;
                            }
                            else
                            {
                                columnIndex++;
                            }
                        }
                        onebarcount++;
                    }
                }
            }
            // Colours column 0, the category names, red across the whole sheet.
            KnowledgeList_Sheet.Columns[0].ForeColor = Color.Red;
        }
        /// <summary>
        /// 确定
        /// </summary>
        private void BtnEnter_Click(object sender, EventArgs e)
        {
            // Clearing keeps the existing rows, so the new blocks are inserted above the now-blank
            // rows left from the previous display.
            ClearFarPoint();//清空知识点表格
            List<string> OneBarList = new List<string>();
            foreach (var item in lbxOneBar.SelectedItems)
            {
                OneBarList.Add(item.ToString());
            }
            InitKnowledge(OneBarList);
        }
        /// <summary>
        /// 鼠标点击事件
        /// </summary>
        private void KnowledgeList_Spread_CellClick(object sender, CellClickEventArgs e)
        {
            // Column 0 holds category names, which cannot be selected.
            if (e.Column != 0)
            {
                Cell dCell = KnowledgeList_Sheet.Cells[e.Row, e.Column];
                CellInfo dInfo = dCell.Tag as CellInfo;
                // Blank cells carry no CellInfo, so clicking them does nothing.
                if (dInfo != null)
                {
                    if (dInfo.State == false)
                    {
                        // The cell's current colour is saved before it turns blue, so the
                        // alternating block shading can be restored when it is deselected.
                        cellback[dCell] = dCell.BackColor;
                        dCell.BackColor = Color.LightSkyBlue;
                        dInfo.State = true;
                        this.CellList.Add(dCell);
                    }
                    else
                    {
                        // The saved colour is always present here, because the same cell was
                        // stored in cellback when it was selected.
                        dCell.BackColor = cellback[dCell];
                        dInfo.State = false;
                        this.CellList.Remove(dCell);
                    }
                    dCell.Tag = dInfo;
                }
            }
        }
        /// <summary>
        /// 清空FarPoint
        /// </summary>
        public void ClearFarPoint()
        {
            // Sets each cell's Value and Tag to null and its color and span back, and forgets the
            // selected cells. Rows and columns stay in place.
            for (int dRow = 0; dRow < KnowledgeList_Sheet.Rows.Count; dRow++)
            {
                for (int dColumn = 0; dColumn < KnowledgeList_Sheet.Columns.Count; dColumn++)
                {
                    KnowledgeList_Sheet.Cells[dRow, dColumn].Value = null;
                    KnowledgeList_Sheet.Cells[dRow, dColumn].Tag = null;
                    KnowledgeList_Sheet.Cells[dRow, dColumn].BackColor = Color.Empty;
                    // Resetting RowSpan splits the merged category cells back into single cells.
                    KnowledgeList_Sheet.Cells[dRow, dColumn].RowSpan = 1;
                }
            }
            this.CellList.Clear();
        }
        /// <summary>
        /// 确定
        /// </summary>
        private void BtnYes_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Data stored in each cell's Tag: the display name, the database code and whether the cell
        /// is currently selected.
        /// </summary>
        public class CellInfo
        {
            public string Text;   //知识点名称
            public string Code;  //知识点编码
            public bool State;  //知识点选择标识
            public override string ToString()
            {
                return this.Text;
            }

            /// <summary>
            /// Orders two CellInfo values by Text using culture-sensitive string.Compare, returning
            /// a negative, zero or positive result. It does not read the instance it is called on.
            /// </summary>
            public int Compare(CellInfo x, CellInfo y)
            {
                return string.Compare(x.Text, y.Text);
            }
        }

    }
}
