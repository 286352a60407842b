using System;

namespace IS.DNS.WinUI.Wizard
{
    /// <summary>
    /// 向导页离开事件的委托
    /// </summary>
    /// <param name="sender">事件源</param>
    /// <param name="e">事件参数</param>
    public delegate void PageEventHandler(object sender, PageEventArgs e);
}
