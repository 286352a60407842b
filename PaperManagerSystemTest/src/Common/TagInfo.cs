/*
 * Holds a tree node's code, ID and parent code as strings. Each property reads and writes its
 * field directly, with no checks, so null and empty values are kept as given.
 */
using System;

namespace Common
{
    /// <summary>
    /// 目录树节点信息
    /// </summary>
    public class TagInfo
    {
        #region 私有字段
        private string m_Code;
        private string m_ID;
        private string m_ParentCode;
        #endregion

        #region 属性
        /// <summary>
        /// 节点编号
        /// </summary>
        public string Code
        {
            get { return this.m_Code; }
            set { this.m_Code = value; }
        }
        /// <summary>
        /// 节点ID
        /// </summary>
        public string ID
        {
            get { return this.m_ID; }
            set { this.m_ID = value; }
        }
        /// <summary>
        /// 父节点编号
        /// </summary>
        public string ParentCode
        {
            get { return this.m_ParentCode; }
            set { this.m_ParentCode = value; }
        }
        #endregion
    }
}
