using System;
using System.Data;

namespace Common
{
    /// <summary>
    /// 分页接口
    /// </summary>
    public interface IPage
    {
        /// <summary>
        /// 总记录数
        /// </summary>
        int Count { get; }
        /// <summary>
        /// 当前页索引，从0开始
        /// </summary>
        int CurrentPage { get; }
        /// <summary>
        /// 取得当前页的数据
        /// </summary>
        /// <returns>当前页的数据表</returns>
        DataTable GetCurrentPage();
        /// <summary>
        /// 移到下一页
        /// </summary>
        /// <returns>移动成功返回true；已到最后一页返回false</returns>
        bool MoveNextPage();
        /// <summary>
        /// 移到上一页
        /// </summary>
        /// <returns>移动成功返回true；已到第一页返回false</returns>
        bool MovePrevPage();
        /// <summary>
        /// 总页数
        /// </summary>
        int PageCount { get; }
        /// <summary>
        /// 每页显示的记录数
        /// </summary>
        int RowCount { get; set; }
    }
}
