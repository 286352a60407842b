/*
 * A ListView in Details mode that reports which cell a mouse-up landed on and can lay an editor
 * control over that cell. OnMouseUp finds the column by summing column widths and raises
 * SubItemClicked. A handler can then call StartEditing, which places the control using
 * GetSubItemBounds. When the control loses focus, its text is written back to the cell. The edit
 * state lives in the three fields: StartEditing sets it and Editor_LostFocus clears it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// 可编辑单元格的列表视图：点击单元格时引发SubItemClicked，StartEditing把编辑控件放在单元格上
    /// </summary>
    public class ObjectListView : ListView
    {
        #region 私有字段
        /// <summary>
        /// 正在编辑的控件
        /// </summary>
        private Control m_Editor;
        /// <summary>
        /// 正在编辑的行
        /// </summary>
        private ListViewItem m_EditItem;
        /// <summary>
        /// 正在编辑的列索引
        /// </summary>
        private int m_EditSubItem;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public ObjectListView()
        {
            // Cell hit-testing and bounds are worked out from column widths, which only match the
            // layout in Details view.
            this.View = View.Details;
            this.FullRowSelect = true;
        }
        #endregion

        #region 事件
        /// <summary>
        /// 单元格点击事件
        /// </summary>
        public event SubItemEventHandler SubItemClicked;
        #endregion

        #region 方法
        /// <summary>
        /// 开始编辑单元格：把控件放在单元格上，显示单元格文本并取得焦点；失去焦点时把文本写回单元格并隐藏
        /// </summary>
        /// <param name="c">编辑控件</param>
        /// <param name="item">行</param>
        /// <param name="subItem">列索引</param>
        public void StartEditing(Control c, ListViewItem item, int subItem)
        {
            this.m_Editor = c;
            this.m_EditItem = item;
            this.m_EditSubItem = subItem;

            // Bounds are measured from the row's left edge, so they follow horizontal scrolling.
            c.Bounds = this.GetSubItemBounds(item, subItem);
            c.Text = item.SubItems[subItem].Text;
            c.Visible = true;
            c.BringToFront();
            c.Focus();
            // One handler is attached per edit, and Editor_LostFocus removes it again.
            c.LostFocus += new EventHandler(this.Editor_LostFocus);
        }

        /// <summary>
        /// 编辑控件失去焦点：把文本写回单元格并隐藏控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Editor_LostFocus(object sender, EventArgs e)
        {
            Control c = sender as Control;
            // The handler is removed first, so a later loss of focus does not write the text
            // again.
            c.LostFocus -= new EventHandler(this.Editor_LostFocus);
            // If StartEditing has since handed the edit to another control, this control's text is
            // not written back; it is only hidden.
            if (c == this.m_Editor)
            {
                this.m_EditItem.SubItems[this.m_EditSubItem].Text = c.Text;
                this.m_Editor = null;
                this.m_EditItem = null;
            }
            c.Visible = false;
        }

        /// <summary>
        /// 鼠标点击：找出点击的行和列，引发SubItemClicked
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            ListViewItem item = this.GetItemAt(e.X, e.Y);
            if (item == null)
            {
                return;
            }
            // Each column covers [x, x + width). With widths of 100 and 80, a click 130 pixels
            // right of the row's left edge falls in column 1.
            int x = item.Bounds.Left;
            for (int i = 0; i < this.Columns.Count; i++)
            {
                if (e.X >= x && e.X < x + this.Columns[i].Width)
                {
                    this.OnSubItemClicked(new SubItemEventArgs(item, i));
                    // A click to the right of the last column raises nothing.
                    return;
                }
                x += this.Columns[i].Width;
            }
        }

        /// <summary>
        /// 引发SubItemClicked事件
        /// </summary>
        /// <param name="e">事件参数</param>
        protected virtual void OnSubItemClicked(SubItemEventArgs e)
        {
            // With no subscribers, the click is dropped.
            if (this.SubItemClicked != null)
            {
                this.SubItemClicked(this, e);
            }
        }

        /// <summary>
        /// 取得单元格的区域
        /// </summary>
        /// <param name="item">行</param>
        /// <param name="subItem">列索引</param>
        /// <returns>单元格区域</returns>
        private Rectangle GetSubItemBounds(ListViewItem item, int subItem)
        {
            Rectangle row = item.Bounds;
            int x = row.Left;
            for (int i = 0; i < subItem; i++)
            {
                x += this.Columns[i].Width;
            }
            // With widths of 100 and 80, subItem 1 starts at the row's left edge plus 100 and is
            // 80 wide.
            return new Rectangle(x, row.Top, this.Columns[subItem].Width, row.Height);
        }
        #endregion
    }
}
