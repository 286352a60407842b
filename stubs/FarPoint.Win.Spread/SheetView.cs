// 替身：代替外部的表格控件库 FarPoint.Win.Spread，仅含本程序调用的成员。
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace FarPoint.Win.Spread
{
    /// <summary>
    /// 一张表：行、列、单元格和表头设置。放进 FpSpread.Sheets 后由该控件显示。
    /// </summary>
    public class SheetView : ISupportInitialize
    {
        #region 常量
        /// <summary>
        /// 新列的默认宽度（像素）
        /// </summary>
        internal const float DefaultColumnWidth = 60F;
        #endregion

        #region 字段
        /// <summary>
        /// 各行的单元格，外层按行，内层按列
        /// </summary>
        private readonly List<List<Cell>> m_RowCells = new List<List<Cell>>();
        private readonly List<Column> m_ColumnList = new List<Column>();
        private readonly Columns m_Columns;
        private readonly Rows m_Rows;
        private readonly Cells m_Cells;
        private SheetColumnHeader m_ColumnHeader;
        private SheetRowHeader m_RowHeader;
        private string m_SheetName;
        private Model.ReferenceStyle m_ReferenceStyle;
        private bool m_RestrictRows;
        /// <summary>
        /// 显示本表的控件（放进 Sheets 之前为 null）
        /// </summary>
        private FpSpread m_Owner;
        #endregion

        #region 构造
        /// <summary>
        /// 构造一张空表
        /// </summary>
        public SheetView()
        {
            this.m_Columns = new Columns(this);
            this.m_Rows = new Rows(this);
            this.m_Cells = new Cells(this);
            this.Reset();
        }
        #endregion

        #region 属性
        /// <summary>
        /// 表名
        /// </summary>
        public string SheetName
        {
            get { return this.m_SheetName; }
            set { this.m_SheetName = value; }
        }

        /// <summary>
        /// 公式引用样式（只保存）
        /// </summary>
        public Model.ReferenceStyle ReferenceStyle
        {
            get { return this.m_ReferenceStyle; }
            set { this.m_ReferenceStyle = value; }
        }

        /// <summary>
        /// 是否限制行（只保存）
        /// </summary>
        public bool RestrictRows
        {
            get { return this.m_RestrictRows; }
            set { this.m_RestrictRows = value; }
        }

        /// <summary>
        /// 列数；增加时在右边补空列
        /// </summary>
        public int ColumnCount
        {
            get { return this.m_ColumnList.Count; }
            // A value below the current count leaves every column in place in this stub, whereas
            // FarPoint Spread removes the columns beyond the new count.
            set
            {
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException("value");
                }
                while (this.m_ColumnList.Count < value)
                {
                    this.m_ColumnList.Add(new Column(this));
                    foreach (List<Cell> rowCells in this.m_RowCells)
                    {
                        rowCells.Add(new Cell(this));
                    }
                }
                this.NotifyChanged(true);
            }
        }

        /// <summary>
        /// 行数；增加时在下边补空行
        /// </summary>
        public int RowCount
        {
            get { return this.m_RowCells.Count; }
            // A value below the current count changes nothing here, whereas Spread drops the rows
            // beyond the new count.
            set
            {
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException("value");
                }
                if (value > this.m_RowCells.Count)
                {
                    this.InsertRows(this.m_RowCells.Count, value - this.m_RowCells.Count);
                }
            }
        }

        /// <summary>
        /// 列表头
        /// </summary>
        public SheetColumnHeader ColumnHeader
        {
            get { return this.m_ColumnHeader; }
        }

        /// <summary>
        /// 行表头
        /// </summary>
        public SheetRowHeader RowHeader
        {
            get { return this.m_RowHeader; }
        }

        /// <summary>
        /// 各列
        /// </summary>
        public Columns Columns
        {
            get { return this.m_Columns; }
        }

        /// <summary>
        /// 各行
        /// </summary>
        public Rows Rows
        {
            get { return this.m_Rows; }
        }

        /// <summary>
        /// 各单元格，按 [行, 列] 取
        /// </summary>
        public Cells Cells
        {
            get { return this.m_Cells; }
        }

        /// <summary>
        /// 显示本表的控件
        /// </summary>
        internal FpSpread Owner
        {
            get { return this.m_Owner; }
            set { this.m_Owner = value; }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 恢复为空表：没有行和列，表头为默认设置
        /// </summary>
        public void Reset()
        {
            this.m_RowCells.Clear();
            this.m_ColumnList.Clear();
            this.m_ColumnHeader = new SheetColumnHeader();
            this.m_RowHeader = new SheetRowHeader(this);
            this.m_SheetName = string.Empty;
            this.m_ReferenceStyle = Model.ReferenceStyle.A1;
            this.m_RestrictRows = false;
            this.NotifyChanged(true);
        }

        /// <summary>
        /// 开始初始化（无操作）
        /// </summary>
        void ISupportInitialize.BeginInit()
        {
        }

        /// <summary>
        /// 结束初始化：重新显示
        /// </summary>
        void ISupportInitialize.EndInit()
        {
            this.NotifyChanged(true);
        }

        /// <summary>
        /// 在 index 处插入 count 个空行，原来的行下移
        /// </summary>
        internal void InsertRows(int index, int count)
        {
            if (index < 0 || index > this.m_RowCells.Count)
            {
                throw new ArgumentOutOfRangeException("index");
            }
            if (count < 0)
            {
                throw new ArgumentOutOfRangeException("count");
            }
            List<List<Cell>> newRows = new List<List<Cell>>();
            for (int i = 0; i < count; i++)
            {
                List<Cell> rowCells = new List<Cell>();
                for (int c = 0; c < this.m_ColumnList.Count; c++)
                {
                    rowCells.Add(new Cell(this));
                }
                newRows.Add(rowCells);
            }
            this.m_RowCells.InsertRange(index, newRows);
            this.NotifyChanged(true);
        }

        /// <summary>
        /// 取单元格
        /// </summary>
        internal Cell GetCell(int row, int column)
        {
            if (row < 0 || row >= this.m_RowCells.Count)
            {
                throw new ArgumentOutOfRangeException("row");
            }
            if (column < 0 || column >= this.m_ColumnList.Count)
            {
                throw new ArgumentOutOfRangeException("column");
            }
            return this.m_RowCells[row][column];
        }

        /// <summary>
        /// 取列
        /// </summary>
        internal Column GetColumn(int column)
        {
            if (column < 0 || column >= this.m_ColumnList.Count)
            {
                throw new ArgumentOutOfRangeException("column");
            }
            return this.m_ColumnList[column];
        }

        /// <summary>
        /// 内容变了：通知控件重画；layout 为 true 时行列的数目或宽度也变了
        /// </summary>
        internal void NotifyChanged(bool layout)
        {
            if (this.m_Owner != null)
            {
                this.m_Owner.OnSheetChanged(this, layout);
            }
        }
        #endregion
    }

    /// <summary>
    /// 列表头的设置
    /// </summary>
    public class SheetColumnHeader
    {
        #region 字段
        /// <summary>
        /// The column header starts blank in this stub, whereas Spread labels columns with letters
        /// by default.
        /// </summary>
        private HeaderAutoText m_AutoText = HeaderAutoText.Blank;
        #endregion

        #region 属性
        /// <summary>
        /// 表头自动文字（总是空白）
        /// </summary>
        public HeaderAutoText AutoText
        {
            get { return this.m_AutoText; }
            set { this.m_AutoText = value; }
        }
        #endregion
    }

    /// <summary>
    /// 行表头的设置
    /// </summary>
    public class SheetRowHeader
    {
        #region 字段
        private readonly SheetView m_Sheet;
        private bool m_Visible = true;
        #endregion

        #region 构造
        /// <summary>
        /// 由所属的表构造
        /// </summary>
        internal SheetRowHeader(SheetView sheet)
        {
            this.m_Sheet = sheet;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 是否显示行表头（左边的一列空白表头）
        /// </summary>
        public bool Visible
        {
            get { return this.m_Visible; }
            set
            {
                this.m_Visible = value;
                this.m_Sheet.NotifyChanged(true);
            }
        }
        #endregion
    }

    /// <summary>
    /// 表的各列
    /// </summary>
    public class Columns
    {
        #region 字段
        private readonly SheetView m_Sheet;
        #endregion

        #region 构造
        /// <summary>
        /// 由所属的表构造
        /// </summary>
        internal Columns(SheetView sheet)
        {
            this.m_Sheet = sheet;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 列数
        /// </summary>
        public int Count
        {
            get { return this.m_Sheet.ColumnCount; }
        }

        /// <summary>
        /// 按列号取列
        /// </summary>
        public Column this[int column]
        {
            get { return this.m_Sheet.GetColumn(column); }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 按列号取列
        /// </summary>
        public Column Get(int column)
        {
            return this.m_Sheet.GetColumn(column);
        }
        #endregion
    }

    /// <summary>
    /// 一列：宽度和文字颜色
    /// </summary>
    public class Column
    {
        #region 字段
        private readonly SheetView m_Sheet;
        private float m_Width = SheetView.DefaultColumnWidth;
        private System.Drawing.Color m_ForeColor = System.Drawing.Color.Empty;
        #endregion

        #region 构造
        /// <summary>
        /// 由所属的表构造
        /// </summary>
        internal Column(SheetView sheet)
        {
            this.m_Sheet = sheet;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 宽度（像素）
        /// </summary>
        public float Width
        {
            get { return this.m_Width; }
            set
            {
                this.m_Width = Math.Max(0F, value);
                this.m_Sheet.NotifyChanged(true);
            }
        }

        /// <summary>
        /// 本列单元格的文字颜色；Empty 表示用控件的文字颜色
        /// </summary>
        public System.Drawing.Color ForeColor
        {
            get { return this.m_ForeColor; }
            set
            {
                this.m_ForeColor = value;
                this.m_Sheet.NotifyChanged(false);
            }
        }
        #endregion
    }

    /// <summary>
    /// 表的各行
    /// </summary>
    public class Rows
    {
        #region 字段
        private readonly SheetView m_Sheet;
        #endregion

        #region 构造
        /// <summary>
        /// 由所属的表构造
        /// </summary>
        internal Rows(SheetView sheet)
        {
            this.m_Sheet = sheet;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 行数
        /// </summary>
        public int Count
        {
            get { return this.m_Sheet.RowCount; }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 在 index 处插入 count 个空行，原来在 index 及其下的单元格下移
        /// </summary>
        public void Add(int index, int count)
        {
            this.m_Sheet.InsertRows(index, count);
        }
        #endregion
    }

    /// <summary>
    /// 表的各单元格
    /// </summary>
    public class Cells
    {
        #region 字段
        private readonly SheetView m_Sheet;
        #endregion

        #region 构造
        /// <summary>
        /// 由所属的表构造
        /// </summary>
        internal Cells(SheetView sheet)
        {
            this.m_Sheet = sheet;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 按行号、列号取单元格；同一位置总是给出同一个对象，插入行后对象随行下移
        /// </summary>
        public Cell this[int row, int column]
        {
            get { return this.m_Sheet.GetCell(row, column); }
        }
        #endregion
    }

    /// <summary>
    /// 一个单元格：值、文字、标记、合并的行数、背景色、字体、锁定和对齐
    /// </summary>
    public class Cell
    {
        #region 字段
        private readonly SheetView m_Sheet;
        private object m_Value;
        private object m_Tag;
        private int m_RowSpan = 1;
        private System.Drawing.Color m_BackColor = System.Drawing.Color.Empty;
        private System.Drawing.Font m_Font;
        private bool m_Locked;
        private CellHorizontalAlignment m_HorizontalAlignment = CellHorizontalAlignment.General;
        private CellVerticalAlignment m_VerticalAlignment = CellVerticalAlignment.General;
        #endregion

        #region 构造
        /// <summary>
        /// 由所属的表构造
        /// </summary>
        internal Cell(SheetView sheet)
        {
            this.m_Sheet = sheet;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 显示的文字；没有值时为空串
        /// </summary>
        public string Text
        {
            // Text is only the value's ToString here, and setting it stores the string itself as
            // the value; Spread formats and parses text through the cell's cell type.
            get { return this.m_Value == null ? string.Empty : this.m_Value.ToString(); }
            set { this.Value = value; }
        }

        /// <summary>
        /// 值；设为 null 清空文字
        /// </summary>
        public object Value
        {
            get { return this.m_Value; }
            set
            {
                this.m_Value = value;
                this.m_Sheet.NotifyChanged(false);
            }
        }

        /// <summary>
        /// 附带的对象（不显示）
        /// </summary>
        public object Tag
        {
            get { return this.m_Tag; }
            set { this.m_Tag = value; }
        }

        /// <summary>
        /// 向下合并的行数（含本行），至少为 1
        /// </summary>
        public int RowSpan
        {
            get { return this.m_RowSpan; }
            set
            {
                this.m_RowSpan = Math.Max(1, value);
                this.m_Sheet.NotifyChanged(false);
            }
        }

        /// <summary>
        /// 背景色；Empty 表示白色。改变后立即重画
        /// </summary>
        public System.Drawing.Color BackColor
        {
            get { return this.m_BackColor; }
            set
            {
                this.m_BackColor = value;
                this.m_Sheet.NotifyChanged(false);
            }
        }

        /// <summary>
        /// 字体；null 表示用控件的字体
        /// </summary>
        public System.Drawing.Font Font
        {
            get { return this.m_Font; }
            set
            {
                this.m_Font = value;
                this.m_Sheet.NotifyChanged(false);
            }
        }

        /// <summary>
        /// 是否锁定（本替身不能编辑单元格，只保存）
        /// </summary>
        public bool Locked
        {
            get { return this.m_Locked; }
            set { this.m_Locked = value; }
        }

        /// <summary>
        /// 水平对齐
        /// </summary>
        public CellHorizontalAlignment HorizontalAlignment
        {
            get { return this.m_HorizontalAlignment; }
            set
            {
                this.m_HorizontalAlignment = value;
                this.m_Sheet.NotifyChanged(false);
            }
        }

        /// <summary>
        /// 垂直对齐
        /// </summary>
        public CellVerticalAlignment VerticalAlignment
        {
            get { return this.m_VerticalAlignment; }
            set
            {
                this.m_VerticalAlignment = value;
                this.m_Sheet.NotifyChanged(false);
            }
        }
        #endregion
    }
}
