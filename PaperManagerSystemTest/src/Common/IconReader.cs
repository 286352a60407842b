using System;

namespace Common
{
    /// <summary>
    /// 图标读取
    /// </summary>
    public class IconReader
    {
        /// <summary>
        /// 文件夹状态
        /// </summary>
        public enum FolderType
        {
            /// <summary>
            /// 打开
            /// </summary>
            Open = 0,
            /// <summary>
            /// 关闭
            /// </summary>
            Closed = 1
        }
    }
}
