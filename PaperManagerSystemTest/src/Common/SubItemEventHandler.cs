using System;

namespace Common
{
    /// <summary>
    /// 单元格点击事件的委托
    /// </summary>
    /// <param name="sender">事件源</param>
    /// <param name="e">事件参数</param>
    public delegate void SubItemEventHandler(object sender, SubItemEventArgs e);
}
