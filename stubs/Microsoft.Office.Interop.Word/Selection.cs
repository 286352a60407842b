// 替身：代替外部的 Word 自动化接口 Microsoft.Office.Interop.Word，仅含本程序调用的成员。
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// 插入点：在活动文档的末尾输入文字、段落和剪贴板内容，
    /// 用 Font 和 ParagraphFormat 的设置排版
    /// </summary>
    public class Selection
    {
        #region 字段
        private readonly ApplicationClass m_Application;
        private readonly Font m_Font = new Font();
        private readonly ParagraphFormat m_ParagraphFormat;
        #endregion

        #region 构造
        /// <summary>
        /// 由所属的程序构造
        /// </summary>
        internal Selection(ApplicationClass application)
        {
            this.m_Application = application;
            this.m_ParagraphFormat = new ParagraphFormat(application);
        }
        #endregion

        #region 属性
        /// <summary>
        /// 之后输入的文字的字号、粗细和颜色
        /// </summary>
        public Font Font
        {
            get { return this.m_Font; }
        }

        /// <summary>
        /// 插入点所在段落的格式
        /// </summary>
        public ParagraphFormat ParagraphFormat
        {
            get { return this.m_ParagraphFormat; }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 输入文字
        /// </summary>
        public void TypeText(string text)
        {
            this.m_Application.RequireActive().TypeText(text, this.m_Font.ToRun());
        }

        /// <summary>
        /// 另起一段
        /// </summary>
        public void TypeParagraph()
        {
            this.m_Application.RequireActive().TypeParagraph();
        }

        /// <summary>
        /// 粘贴剪贴板的内容：有 RTF 且其文字与剪贴板的纯文本一致时保留格式
        /// （字号、粗斜体、下划线、颜色、对齐），否则按当前格式输入纯文本。末尾的空段不粘贴
        /// </summary>
        public void Paste()
        {
            WordDocument document = this.m_Application.RequireActive();
            IDataObject data = Clipboard.GetDataObject();
            if (data == null)
            {
                return;
            }
            string rtf = data.GetData(DataFormats.Rtf) as string;
            string text = data.GetData(DataFormats.UnicodeText) as string;
            if (text == null)
            {
                text = data.GetData(DataFormats.Text) as string;
            }
            string plain = NormalizeText(text);
            if (rtf != null && rtf.TrimStart().StartsWith("{\\rtf", StringComparison.Ordinal))
            {
                List<RtfParagraph> paragraphs = RtfReader.Parse(rtf, false).GetTrimmedParagraphs(true);
                List<string> texts = new List<string>();
                foreach (RtfParagraph paragraph in paragraphs)
                {
                    texts.Add(paragraph.Text);
                }
                string rtfText = NormalizeText(string.Join("\r", texts.ToArray()));
                if (text == null || rtfText == plain)
                {
                    document.InsertParagraphs(paragraphs);
                    return;
                }
            }
            // Clipboard content that has neither RTF nor text, such as a picture alone, pastes
            // nothing in this stub, unlike Word, which inserts it.
            if (plain.Length > 0)
            {
                document.TypeText(plain, this.m_Font.ToRun());
            }
        }

        /// <summary>
        /// 统一换行为 '\r'，去掉末尾的换行
        /// </summary>
        private static string NormalizeText(string text)
        {
            if (text == null)
            {
                return string.Empty;
            }
            return text.Replace("\r\n", "\r").Replace('\n', '\r').Replace('\v', '\r').TrimEnd('\r');
        }
        #endregion
    }

    /// <summary>
    /// 文字格式：字号、粗细、颜色
    /// </summary>
    public class Font
    {
        #region 字段
        private float m_Size = 10.5F;
        private int m_Bold;
        private WdColor m_Color = WdColor.wdColorBlack;
        #endregion

        #region 构造
        /// <summary>
        /// 默认格式：10.5 磅、不加粗、黑色
        /// </summary>
        internal Font()
        {
        }
        #endregion

        #region 属性
        /// <summary>
        /// 字号（磅）
        /// </summary>
        public float Size
        {
            get { return this.m_Size; }
            // In this stub a size of zero or less is silently ignored and the old size is kept,
            // whereas Word rejects an out-of-range font size with an error.
            set { this.m_Size = value > 0 ? value : this.m_Size; }
        }

        /// <summary>
        /// 加粗：非 0 为加粗
        /// </summary>
        public int Bold
        {
            get { return this.m_Bold; }
            // The value is stored as given, and ToRun treats any non-zero value as bold, so
            // setting Word's toggle value turns bold on here instead of toggling it as Word does.
            set { this.m_Bold = value; }
        }

        /// <summary>
        /// 颜色（0x00BBGGRR；负值为自动）
        /// </summary>
        public WdColor Color
        {
            get { return this.m_Color; }
            set { this.m_Color = value; }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 以当前格式构造一段空文字
        /// </summary>
        internal RtfRun ToRun()
        {
            RtfRun run = new RtfRun();
            run.Size = this.m_Size;
            run.Bold = this.m_Bold != 0;
            int value = (int)this.m_Color;
            if (value >= 0)
            {
                int red = value & 0xFF, green = (value >> 8) & 0xFF, blue = (value >> 16) & 0xFF;
                run.Color = (red << 16) | (green << 8) | blue;
            }
            return run;
        }
        #endregion
    }

    /// <summary>
    /// 段落格式：对齐方式
    /// </summary>
    public class ParagraphFormat
    {
        #region 字段
        private readonly ApplicationClass m_Application;
        #endregion

        #region 构造
        /// <summary>
        /// 由所属的程序构造
        /// </summary>
        internal ParagraphFormat(ApplicationClass application)
        {
            this.m_Application = application;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 插入点所在段落的对齐方式
        /// </summary>
        public WdParagraphAlignment Alignment
        {
            get { return (WdParagraphAlignment)this.m_Application.RequireActive().CurrentParagraph.Alignment; }
            set { this.m_Application.RequireActive().CurrentParagraph.Alignment = (int)value; }
        }
        #endregion
    }
}
