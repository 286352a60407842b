using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IS.DNS.WinUI.Wizard
{
    /// <summary>
    /// 向导控件：页面区域下方有“上一步”“下一步”按钮，一次只显示一页
    /// </summary>
    public class Wizard : UserControl
    {
        #region 私有字段
        /// <summary>
        /// 向导页集合
        /// </summary>
        private List<WizardPage> m_Pages = new List<WizardPage>();
        /// <summary>
        /// 当前显示的页
        /// </summary>
        private WizardPage m_CurrentPage;
        /// <summary>
        /// 底部按钮栏
        /// </summary>
        private Panel m_ButtonPanel;
        private Button m_BtnBack;
        private Button m_BtnNext;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public Wizard()
        {
            this.m_BtnBack = new Button();
            this.m_BtnBack.Text = "< 上一步";
            this.m_BtnBack.Size = new Size(75, 23);
            this.m_BtnBack.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_BtnBack.Click += new EventHandler(this.m_BtnBack_Click);

            this.m_BtnNext = new Button();
            this.m_BtnNext.Text = "下一步 >";
            this.m_BtnNext.Size = new Size(75, 23);
            this.m_BtnNext.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_BtnNext.Click += new EventHandler(this.m_BtnNext_Click);

            this.m_ButtonPanel = new Panel();
            this.m_ButtonPanel.Height = 48;
            this.m_ButtonPanel.Dock = DockStyle.Bottom;
            this.m_ButtonPanel.Controls.Add(this.m_BtnBack);
            this.m_ButtonPanel.Controls.Add(this.m_BtnNext);
            // The offsets are taken from the panel's width before docking. The Right anchor keeps
            // them as the panel resizes: Next sits 87 pixels from the right edge, and Back 168
            // pixels, leaving a 6-pixel gap between the buttons.
            this.m_BtnNext.Location = new Point(this.m_ButtonPanel.Width - 87, 12);
            this.m_BtnBack.Location = new Point(this.m_BtnNext.Left - 81, 12);

            this.Controls.Add(this.m_ButtonPanel);
        }
        #endregion

        #region 属性
        /// <summary>
        /// 向导页集合
        /// </summary>
        public List<WizardPage> Pages
        {
            get { return this.m_Pages; }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 加入控件时把按钮栏放到最后，使它先停靠在底部，Fill的页面不会盖住它
        /// </summary>
        /// <param name="e"></param>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != this.m_ButtonPanel)
            {
                // SendToBack puts the panel last in the z-order, so it is docked first. This runs
                // again for every page ActivatePage adds later.
                this.m_ButtonPanel.SendToBack();
            }
        }

        /// <summary>
        /// 载入时显示第一页
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            if (this.m_Pages.Count > 0)
            {
                this.ActivatePage(this.m_Pages[0]);
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// 显示指定的页，隐藏其他页，并设置按钮状态
        /// </summary>
        /// <param name="page">要显示的页</param>
        private void ActivatePage(WizardPage page)
        {
            // Pages join Controls only when they are first activated, not when they are put into
            // Pages.
            if (!this.Controls.Contains(page))
            {
                this.Controls.Add(page);
            }
            this.m_CurrentPage = page;
            foreach (WizardPage p in this.m_Pages)
            {
                p.Visible = (p == page);
            }
            int index = this.m_Pages.IndexOf(page);
            // Back is disabled on the first page and Next on the last. With 3 pages, index 2
            // disables Next. A page not in Pages gets index -1, which disables Back.
            this.m_BtnBack.Enabled = index > 0;
            this.m_BtnNext.Enabled = index < this.m_Pages.Count - 1;
        }

        /// <summary>
        /// 上一步：引发当前页的CloseFromBack，然后显示事件参数指定的页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_BtnBack_Click(object sender, EventArgs e)
        {
            int index = this.m_Pages.IndexOf(this.m_CurrentPage);
            // This repeats the Back button's enabled rule, so a click on the first page does
            // nothing.
            if (index <= 0)
            {
                return;
            }
            PageEventArgs args = new PageEventArgs(this.m_Pages[index - 1]);
            // The handler runs before the switch. It may redirect Page, or set it to null or the
            // current page to stay where it is.
            this.m_CurrentPage.OnCloseFromBack(args);
            if (args.Page != null)
            {
                this.ActivatePage(args.Page);
            }
        }

        /// <summary>
        /// 下一步：引发当前页的CloseFromNext，然后显示事件参数指定的页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_BtnNext_Click(object sender, EventArgs e)
        {
            int index = this.m_Pages.IndexOf(this.m_CurrentPage);
            // A current page outside Pages (index -1) or the last page makes Next do nothing.
            if (index < 0 || index >= this.m_Pages.Count - 1)
            {
                return;
            }
            PageEventArgs args = new PageEventArgs(this.m_Pages[index + 1]);
            this.m_CurrentPage.OnCloseFromNext(args);
            if (args.Page != null)
            {
                this.ActivatePage(args.Page);
            }
        }
        #endregion
    }
}
