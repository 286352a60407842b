// 替身：代替外部的 Word 自动化接口 Microsoft.Office.Interop.Word，仅含本程序调用的成员。
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// 文档的接口
    /// </summary>
    public interface _Document
    {
        /// <summary>
        /// 整个正文
        /// </summary>
        Range Content { get; }

        /// <summary>
        /// 设为活动文档
        /// </summary>
        void Activate();

        /// <summary>
        /// 保存到打开时的文件
        /// </summary>
        void Save();

        /// <summary>
        /// 关闭：saveChanges 为 wdSaveChanges（或 wdPromptToSaveChanges）时先保存；省略时同 Word，有改动就询问
        /// </summary>
        void Close(ref object saveChanges, ref object originalFormat, ref object routeDocument);
    }

    /// <summary>
    /// 文档
    /// </summary>
    public interface Document : _Document
    {
    }

    /// <summary>
    /// 正文的一段范围（本程序只取整个正文的文字）
    /// </summary>
    public class Range
    {
        #region 字段
        private readonly WordDocument m_Document;
        #endregion

        #region 构造
        /// <summary>
        /// 由所属的文档构造
        /// </summary>
        internal Range(WordDocument document)
        {
            this.m_Document = document;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 纯文本，每个段落以 '\r' 结尾
        /// </summary>
        public string Text
        {
            // Text is read-only here, while Word's Range.Text can also be set to replace the
            // range's content.
            get { return this.m_Document.GetPlainText(); }
        }
        #endregion
    }

    /// <summary>
    /// 一个打开的文档：文件原有的 RTF 加上之后在末尾输入的段落。
    /// 保存时把新段落写在原文的最后一个右括号之前，新颜色补进颜色表
    /// </summary>
    internal class WordDocument : Document
    {
        #region 常量
        /// <summary>
        /// 按 Latin-1 读写文件，每个字节对应一个字符，原文原样写回
        /// </summary>
        private static readonly Encoding FileEncoding = Encoding.GetEncoding(28591);
        #endregion

        #region 字段
        private readonly ApplicationClass m_Application;
        private readonly string m_FileName;
        private readonly string m_Source;
        private readonly RtfContent m_Original;
        /// <summary>
        /// 颜色表：原有各项加上新用到的颜色
        /// </summary>
        private readonly List<int> m_Colors;
        /// <summary>
        /// 打开后输入的段落；最后一个是插入点所在的段落
        /// </summary>
        private readonly List<RtfParagraph> m_Added = new List<RtfParagraph>();
        private bool m_Closed;
        #endregion

        #region 构造
        /// <summary>
        /// 由所属的程序、文件路径和文件内容构造
        /// </summary>
        private WordDocument(ApplicationClass application, string fileName, string source)
        {
            this.m_Application = application;
            this.m_FileName = fileName;
            this.m_Source = source;
            this.m_Original = RtfReader.Parse(source, true);
            this.m_Colors = new List<int>(this.m_Original.Colors);
            if (this.m_Colors.Count == 0)
            {
                this.m_Colors.Add(-1);
            }
        }
        #endregion

        #region 属性
        /// <summary>
        /// 整个正文
        /// </summary>
        public Range Content
        {
            get { return new Range(this); }
        }

        /// <summary>
        /// 插入点所在的段落（第一次输入前新建）
        /// </summary>
        internal RtfParagraph CurrentParagraph
        {
            get
            {
                if (this.m_Added.Count == 0)
                {
                    this.m_Added.Add(new RtfParagraph());
                }
                return this.m_Added[this.m_Added.Count - 1];
            }
        }
        #endregion

        #region 打开与保存
        /// <summary>
        /// 读文件；不是 RTF 时抛出 COMException
        /// </summary>
        internal static WordDocument Load(ApplicationClass application, string fileName)
        {
            string path = fileName;
            // Windows 写法的路径在本机找不到时，把反斜杠换成本机的分隔符
            if (!File.Exists(path) && Path.DirectorySeparatorChar != '\\')
            {
                path = path.Replace('\\', Path.DirectorySeparatorChar);
            }
            if (!File.Exists(path))
            {
                throw new COMException("找不到文件：" + fileName);
            }
            string source = FileEncoding.GetString(File.ReadAllBytes(path));
            if (!source.TrimStart().StartsWith("{\\rtf", StringComparison.Ordinal))
            {
                throw new COMException("无法打开文件（不是 RTF 文档）：" + fileName);
            }
            return new WordDocument(application, path, source);
        }

        /// <summary>
        /// 设为活动文档
        /// </summary>
        public void Activate()
        {
            this.RequireOpen();
            this.m_Application.SetActive(this);
        }

        /// <summary>
        /// 把整个文档写回文件
        /// </summary>
        public void Save()
        {
            this.RequireOpen();
            File.WriteAllBytes(this.m_FileName, FileEncoding.GetBytes(this.BuildRtf()));
        }

        /// <summary>
        /// 关闭：saveChanges 为 wdSaveChanges（或 wdPromptToSaveChanges）时先保存
        /// </summary>
        public void Close(ref object saveChanges, ref object originalFormat, ref object routeDocument)
        {
            this.RequireOpen();
            this.CloseWith(saveChanges);
        }

        /// <summary>
        /// 按保存选项关闭；省略时按 Word 的默认值 wdPromptToSaveChanges，有输入过的内容就询问（按保存处理）
        /// </summary>
        internal void CloseWith(object saveChanges)
        {
            if (saveChanges is System.Reflection.Missing && this.m_Added.Count > 0)
            {
                saveChanges = WdSaveOptions.wdPromptToSaveChanges;
            }
            if (saveChanges is WdSaveOptions || saveChanges is int)
            {
                int option = Convert.ToInt32(saveChanges);
                if (option == (int)WdSaveOptions.wdSaveChanges || option == (int)WdSaveOptions.wdPromptToSaveChanges)
                {
                    this.Save();
                }
            }
            this.m_Closed = true;
            this.m_Application.RemoveDocument(this);
        }

        /// <summary>
        /// 已关闭的文档不能再用
        /// </summary>
        private void RequireOpen()
        {
            if (this.m_Closed)
            {
                throw new COMException("对象已被删除。");
            }
        }
        #endregion

        #region 内容
        /// <summary>
        /// 整个文档的 RTF：原文（颜色表换成新表）加上新段落
        /// </summary>
        internal string BuildRtf()
        {
            string body = RtfWriter.WriteParagraphs(this.m_Added, this.GetColorIndex);
            string source = this.m_Source;
            string colorTable = RtfWriter.WriteColorTable(this.m_Colors);
            if (this.m_Original.ColorTableStart >= 0 && this.m_Original.ColorTableEnd > this.m_Original.ColorTableStart)
            {
                source = source.Substring(0, this.m_Original.ColorTableStart) + colorTable + source.Substring(this.m_Original.ColorTableEnd + 1);
            }
            else if (this.m_Original.FontTableEnd >= 0)
            {
                source = source.Insert(this.m_Original.FontTableEnd + 1, colorTable);
            }
            else
            {
                int header = source.IndexOf("\\rtf1", StringComparison.Ordinal);
                source = source.Insert(header < 0 ? 1 : header + 5, colorTable);
            }
            if (this.m_Added.Count == 0)
            {
                return source;
            }
            // 原文最后一段有文字时，新内容另起一段
            List<RtfParagraph> original = this.m_Original.Paragraphs;
            if (original[original.Count - 1].Text.Length > 0)
            {
                body = "\\par" + body;
            }
            int close = source.LastIndexOf('}');
            if (close < 0)
            {
                return source + body + "}";
            }
            return source.Substring(0, close) + body + "\r\n" + source.Substring(close);
        }

        /// <summary>
        /// 颜色 0xRRGGBB 在颜色表中的序号；没有时加进表
        /// </summary>
        private int GetColorIndex(int color)
        {
            for (int i = 1; i < this.m_Colors.Count; i++)
            {
                if (this.m_Colors[i] == color)
                {
                    return i;
                }
            }
            this.m_Colors.Add(color);
            return this.m_Colors.Count - 1;
        }

        /// <summary>
        /// 整个正文的纯文本，每段以 '\r' 结尾
        /// </summary>
        internal string GetPlainText()
        {
            this.RequireOpen();
            return RtfReader.Parse(this.BuildRtf(), true).GetPlainText();
        }

        /// <summary>
        /// 在插入点输入文字；文字中的换行另起段落
        /// </summary>
        internal void TypeText(string text, RtfRun format)
        {
            this.RequireOpen();
            string[] lines = (text ?? string.Empty).Replace("\r\n", "\r").Replace('\n', '\r').Split('\r');
            for (int i = 0; i < lines.Length; i++)
            {
                if (i > 0)
                {
                    this.TypeParagraph();
                }
                RtfRun run = new RtfRun();
                run.Text = lines[i];
                run.Size = format.Size;
                run.Bold = format.Bold;
                run.Color = format.Color;
                this.CurrentParagraph.Append(run);
            }
        }

        /// <summary>
        /// 在插入点另起一段，新段沿用当前段的对齐方式
        /// </summary>
        internal void TypeParagraph()
        {
            this.RequireOpen();
            RtfParagraph paragraph = new RtfParagraph();
            paragraph.Alignment = this.CurrentParagraph.Alignment;
            this.m_Added.Add(paragraph);
        }

        /// <summary>
        /// 在插入点插入几段带格式的文字：第一段接在当前段后，其余各段另起，保留各自的对齐方式
        /// </summary>
        internal void InsertParagraphs(List<RtfParagraph> paragraphs)
        {
            this.RequireOpen();
            for (int i = 0; i < paragraphs.Count; i++)
            {
                if (i > 0)
                {
                    this.TypeParagraph();
                    this.CurrentParagraph.Alignment = paragraphs[i].Alignment;
                }
                foreach (RtfRun run in paragraphs[i].Runs)
                {
                    this.CurrentParagraph.Append(run);
                }
            }
        }
        #endregion
    }
}
