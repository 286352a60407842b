using System.Collections.Generic;

namespace PaperManagerSystemTest
{
    /// <summary>
    /// This name matches System.Collections.IEnumerator, so any file importing both namespaces must
    /// qualify it.
    /// </summary>
    public interface IEnumerator
    {
        /// <summary>
        /// 引用值
        /// </summary>
        string Current { get; }
        /// <summary>
        /// 将指针向前移动
        /// </summary>
        /// <returns>是否指针已到队列尾</returns>
        bool MoveNext();
        /// <summary>
        /// 重置指针（指向第一个元素之前）
        /// </summary>
        void Reset();
    }
}
