// 替身：代替外部的表格控件库 FarPoint.Win.Spread，仅含本程序调用的成员。
using System;

namespace FarPoint.Win.Spread
{
    /// <summary>
    /// 单击单元格事件的处理方法
    /// </summary>
    public delegate void CellClickEventHandler(object sender, CellClickEventArgs e);

    /// <summary>
    /// 单击单元格事件的参数：被单击的单元格所在的行和列
    /// </summary>
    public class CellClickEventArgs : EventArgs
    {
        #region 字段
        private readonly int m_Row;
        private readonly int m_Column;
        #endregion

        #region 构造
        /// <summary>
        /// 以行号和列号构造
        /// </summary>
        public CellClickEventArgs(int row, int column)
        {
            this.m_Row = row;
            this.m_Column = column;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 行号（合并的单元格给出其左上角单元格的行号）
        /// </summary>
        public int Row
        {
            get { return this.m_Row; }
        }

        /// <summary>
        /// 列号
        /// </summary>
        public int Column
        {
            get { return this.m_Column; }
        }
        #endregion
    }
}
