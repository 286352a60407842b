/*
 * Carries the clicked row and column index from ObjectListView to SubItemClicked handlers. Both
 * values are set once in the constructor and can only be read afterwards.
 */
using System;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// 单元格点击事件的参数
    /// </summary>
    public class SubItemEventArgs : EventArgs
    {
        #region 私有字段
        private ListViewItem m_Item;
        /// <summary>
        /// This is an index into the list view's Columns, where 0 is the first column. The same
        /// index selects the cell in Item.SubItems.
        /// </summary>
        private int m_SubItem;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="item">被点击的行</param>
        /// <param name="subItem">被点击的列索引</param>
        public SubItemEventArgs(ListViewItem item, int subItem)
        {
            this.m_Item = item;
            this.m_SubItem = subItem;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 被点击的行
        /// </summary>
        public ListViewItem Item
        {
            get { return this.m_Item; }
        }
        /// <summary>
        /// 被点击的列索引
        /// </summary>
        public int SubItem
        {
            get { return this.m_SubItem; }
        }
        #endregion
    }
}
