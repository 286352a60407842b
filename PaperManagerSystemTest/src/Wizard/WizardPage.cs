using System;
using System.Windows.Forms;

namespace IS.DNS.WinUI.Wizard
{
    /// <summary>
    /// 向导页
    /// </summary>
    public class WizardPage : Panel
    {
        #region 私有字段
        private bool m_IsFinishPage;
        #endregion

        #region 属性
        /// <summary>
        /// 是否为完成页
        /// </summary>
        public bool IsFinishPage
        {
            get { return this.m_IsFinishPage; }
            set { this.m_IsFinishPage = value; }
        }
        #endregion

        #region 事件
        /// <summary>
        /// 用“下一步”离开本页时引发
        /// </summary>
        public event PageEventHandler CloseFromNext;
        /// <summary>
        /// 用“上一步”离开本页时引发
        /// </summary>
        public event PageEventHandler CloseFromBack;
        #endregion

        #region 方法
        /// <summary>
        /// 引发CloseFromNext事件
        /// </summary>
        /// <param name="e">事件参数</param>
        protected internal virtual void OnCloseFromNext(PageEventArgs e)
        {
            if (this.CloseFromNext != null)
            {
                this.CloseFromNext(this, e);
            }
        }

        /// <summary>
        /// 引发CloseFromBack事件
        /// </summary>
        /// <param name="e">事件参数</param>
        protected internal virtual void OnCloseFromBack(PageEventArgs e)
        {
            if (this.CloseFromBack != null)
            {
                this.CloseFromBack(this, e);
            }
        }
        #endregion
    }
}
