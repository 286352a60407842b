// 替身：代替外部的 Word 自动化接口 Microsoft.Office.Interop.Word，仅含本程序调用的成员。
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Word 程序的接口
    /// </summary>
    public interface _Application
    {
        /// <summary>
        /// 打开的文档
        /// </summary>
        Documents Documents { get; }

        /// <summary>
        /// 当前的插入点
        /// </summary>
        Selection Selection { get; }

        /// <summary>
        /// 活动文档
        /// </summary>
        Document ActiveDocument { get; }

        /// <summary>
        /// 程序本身
        /// </summary>
        Application Application { get; }

        /// <summary>
        /// 退出：按 saveChanges 关闭所有文档（wdSaveChanges 保存；省略时同 Word，有改动就询问）
        /// </summary>
        void Quit(ref object saveChanges, ref object originalFormat, ref object routeDocument);
    }

    /// <summary>
    /// Word 程序
    /// </summary>
    public interface Application : _Application
    {
    }

    /// <summary>
    /// Word 程序：每个实例各有自己的文档和插入点。本替身不启动任何程序，文档是 RTF 文本文件
    /// </summary>
    public class ApplicationClass : Application
    {
        #region 字段
        private readonly Documents m_Documents;
        private readonly Selection m_Selection;
        /// <summary>
        /// 打开的文档，按打开次序
        /// </summary>
        private readonly List<WordDocument> m_Open = new List<WordDocument>();
        private WordDocument m_Active;
        #endregion

        #region 构造
        /// <summary>
        /// 启动一个 Word（替身）
        /// </summary>
        public ApplicationClass()
        {
            this.m_Documents = new Documents(this);
            this.m_Selection = new Selection(this);
        }
        #endregion

        #region 属性
        /// <summary>
        /// 打开的文档
        /// </summary>
        public Documents Documents
        {
            get { return this.m_Documents; }
        }

        /// <summary>
        /// 当前的插入点（在活动文档的末尾）
        /// </summary>
        public Selection Selection
        {
            get { return this.m_Selection; }
        }

        /// <summary>
        /// 活动文档；没有打开的文档时抛出 COMException
        /// </summary>
        public Document ActiveDocument
        {
            get { return this.RequireActive(); }
        }

        /// <summary>
        /// 程序本身
        /// </summary>
        public Application Application
        {
            get { return this; }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 退出：按 saveChanges 关闭所有文档（wdSaveChanges、wdPromptToSaveChanges 保存，省略时有改动也按询问保存，其余不保存）
        /// </summary>
        public void Quit(ref object saveChanges, ref object originalFormat, ref object routeDocument)
        {
            // Quit only closes the documents here, so this object can still open files afterwards;
            // Word ends its process, and calls on the real object then fail.
            foreach (WordDocument document in this.m_Open.ToArray())
            {
                document.CloseWith(saveChanges);
            }
        }

        /// <summary>
        /// 记下新打开的文档，并设为活动文档
        /// </summary>
        internal void AddDocument(WordDocument document)
        {
            this.m_Open.Add(document);
            this.m_Active = document;
        }

        /// <summary>
        /// 文档关闭后移出；活动文档改为最后打开的一个
        /// </summary>
        internal void RemoveDocument(WordDocument document)
        {
            this.m_Open.Remove(document);
            if (this.m_Active == document)
            {
                this.m_Active = this.m_Open.Count > 0 ? this.m_Open[this.m_Open.Count - 1] : null;
            }
        }

        /// <summary>
        /// 设为活动文档
        /// </summary>
        internal void SetActive(WordDocument document)
        {
            if (this.m_Open.Contains(document))
            {
                this.m_Active = document;
            }
        }

        /// <summary>
        /// 取活动文档；没有时抛出 COMException
        /// </summary>
        internal WordDocument RequireActive()
        {
            if (this.m_Active == null)
            {
                throw new COMException("命令无效，因为没有打开的文档。");
            }
            return this.m_Active;
        }
        #endregion
    }

    /// <summary>
    /// 打开的文档的集合
    /// </summary>
    public class Documents
    {
        #region 字段
        private readonly ApplicationClass m_Application;
        #endregion

        #region 构造
        /// <summary>
        /// 由所属的程序构造
        /// </summary>
        internal Documents(ApplicationClass application)
        {
            this.m_Application = application;
        }
        #endregion

        #region 方法
        /// <summary>
        /// 打开 fileName 指定的文档（RTF 文本），设为活动文档，插入点在文档末尾。其余参数不使用
        /// </summary>
        public Document Open(ref object fileName, ref object arg2, ref object arg3, ref object arg4,
            ref object arg5, ref object arg6, ref object arg7, ref object arg8, ref object arg9,
            ref object arg10, ref object arg11, ref object arg12, ref object arg13, ref object arg14,
            ref object arg15, ref object arg16)
        {
            if (fileName == null)
            {
                throw new COMException("文件名无效。");
            }
            WordDocument document = WordDocument.Load(this.m_Application, fileName.ToString());
            this.m_Application.AddDocument(document);
            return document;
        }
        #endregion
    }
}
