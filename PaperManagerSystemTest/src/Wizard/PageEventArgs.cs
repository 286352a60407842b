using System;

namespace IS.DNS.WinUI.Wizard
{
    /// <summary>
    /// 向导页离开事件的参数：Page为向导接下来显示的页，处理程序可以改写它
    /// </summary>
    public class PageEventArgs : EventArgs
    {
        #region 私有字段
        private WizardPage m_Page;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="page">接下来显示的页</param>
        public PageEventArgs(WizardPage page)
        {
            this.m_Page = page;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 接下来显示的页；设为当前页则停留在当前页
        /// </summary>
        public WizardPage Page
        {
            get { return this.m_Page; }
            // A null Page also keeps the current page, because the wizard does not switch when
            // Page is null.
            set { this.m_Page = value; }
        }
        #endregion
    }
}
