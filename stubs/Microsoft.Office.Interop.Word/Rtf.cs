// 替身：代替外部的 Word 自动化接口 Microsoft.Office.Interop.Word，仅含本程序调用的成员。
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// 一段格式相同的文字
    /// </summary>
    internal class RtfRun
    {
        #region 字段
        /// <summary>
        /// 文字
        /// </summary>
        public string Text = string.Empty;
        /// <summary>
        /// 字号（磅）
        /// </summary>
        public float Size = 10.5F;
        /// <summary>
        /// 加粗
        /// </summary>
        public bool Bold;
        /// <summary>
        /// 倾斜
        /// </summary>
        public bool Italic;
        /// <summary>
        /// 下划线
        /// </summary>
        public bool Underline;
        /// <summary>
        /// 颜色 0xRRGGBB；-1 表示自动
        /// </summary>
        public int Color = -1;
        #endregion

        #region 方法
        /// <summary>
        /// 格式是否相同
        /// </summary>
        public bool SameFormat(RtfRun other)
        {
            return this.Size == other.Size && this.Bold == other.Bold && this.Italic == other.Italic
                && this.Underline == other.Underline && this.Color == other.Color;
        }
        #endregion
    }

    /// <summary>
    /// 一个段落：对齐方式和其中的文字
    /// </summary>
    internal class RtfParagraph
    {
        #region 字段
        /// <summary>
        /// 对齐：0 左，1 居中，2 右，3 两端
        /// </summary>
        public int Alignment;
        /// <summary>
        /// 文字
        /// </summary>
        public readonly List<RtfRun> Runs = new List<RtfRun>();
        #endregion

        #region 属性
        /// <summary>
        /// 段落的纯文本
        /// </summary>
        public string Text
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (RtfRun run in this.Runs)
                {
                    sb.Append(run.Text);
                }
                return sb.ToString();
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 追加文字；与末段格式相同时并入末段
        /// </summary>
        public void Append(RtfRun run)
        {
            if (run.Text.Length == 0)
            {
                return;
            }
            if (this.Runs.Count > 0 && this.Runs[this.Runs.Count - 1].SameFormat(run))
            {
                this.Runs[this.Runs.Count - 1].Text += run.Text;
            }
            else
            {
                this.Runs.Add(run);
            }
        }
        #endregion
    }

    /// <summary>
    /// 读出的 RTF 内容：正文段落、颜色表和颜色表在源文本中的位置
    /// </summary>
    internal class RtfContent
    {
        #region 字段
        /// <summary>
        /// 正文段落（最后一段是 \par 之后未结束的段落，可能为空）
        /// </summary>
        public readonly List<RtfParagraph> Paragraphs = new List<RtfParagraph>();
        /// <summary>
        /// 颜色表，各项为 0xRRGGBB，-1 表示自动
        /// </summary>
        public readonly List<int> Colors = new List<int>();
        /// <summary>
        /// 颜色表组 "{\colortbl...}" 的左括号位置；没有时为 -1
        /// </summary>
        public int ColorTableStart = -1;
        /// <summary>
        /// 颜色表组的右括号位置；没有时为 -1
        /// </summary>
        public int ColorTableEnd = -1;
        /// <summary>
        /// 字体表组的结束位置（右括号）；没有时为 -1
        /// </summary>
        public int FontTableEnd = -1;
        #endregion

        #region 方法
        /// <summary>
        /// 纯文本：每段以 '\r' 结尾；文档末尾 \par 之后的空段不算（Word 的最后一个段落标记）
        /// </summary>
        public string GetPlainText()
        {
            List<RtfParagraph> paragraphs = this.GetTrimmedParagraphs(false);
            StringBuilder sb = new StringBuilder();
            foreach (RtfParagraph paragraph in paragraphs)
            {
                sb.Append(paragraph.Text);
                sb.Append('\r');
            }
            if (sb.Length == 0)
            {
                sb.Append('\r');
            }
            return sb.ToString();
        }

        /// <summary>
        /// 去掉末尾的空段：all 为 false 时只去掉最后一个（文档末尾的段落标记），为 true 时去掉全部
        /// </summary>
        public List<RtfParagraph> GetTrimmedParagraphs(bool all)
        {
            List<RtfParagraph> list = new List<RtfParagraph>(this.Paragraphs);
            while (list.Count > 1 && list[list.Count - 1].Text.Length == 0)
            {
                list.RemoveAt(list.Count - 1);
                if (!all)
                {
                    break;
                }
            }
            if (all && list.Count == 1 && list[0].Text.Length == 0)
            {
                list.Clear();
            }
            return list;
        }
        #endregion
    }

    /// <summary>
    /// 读 RTF：取出正文的段落、文字、字号、粗斜体、下划线、颜色和对齐；跳过字体表、样式表、
    /// 页眉页脚、图片和 {\* ...} 等不属于正文的组
    /// </summary>
    internal class RtfReader
    {
        #region 内部类型
        /// <summary>
        /// 当前组的去向
        /// </summary>
        private enum Destination
        {
            /// <summary>
            /// 正文
            /// </summary>
            Text,
            /// <summary>
            /// 整组跳过
            /// </summary>
            Skip,
            /// <summary>
            /// 字体表
            /// </summary>
            FontTable,
            /// <summary>
            /// 颜色表
            /// </summary>
            ColorTable
        }

        /// <summary>
        /// 组内状态（进组时保存，出组时恢复）
        /// </summary>
        private class State
        {
            /// <summary>
            /// 去向；粗斜体、下划线、字号（半磅）、颜色序号、字体序号、\uN 后跳过的字符数、对齐
            /// </summary>
            public Destination Dest = Destination.Text;
            public bool Bold;
            public bool Italic;
            public bool Underline;
            public int FontSize = 24;
            public int ColorIndex;
            public int FontIndex = -1;
            public int UnicodeSkip = 1;
            public int Alignment;

            /// <summary>
            /// 复制一份（进组时用）
            /// </summary>
            public State Clone()
            {
                return (State)this.MemberwiseClone();
            }
        }
        #endregion

        #region 字段
        /// <summary>
        /// 整组跳过的目标
        /// </summary>
        private static readonly string[] SkippedDestinations = new string[]
        {
            "stylesheet", "info", "pict", "object", "header", "headerl", "headerr", "headerf",
            "footer", "footerl", "footerr", "footerf", "footnote", "annotation", "listtable",
            "listoverridetable", "rsidtbl", "generator", "xmlnstbl", "themedata", "colorschememapping",
            "latentstyles", "datastore", "fldinst", "pntext", "pntxta", "pntxtb", "revtbl", "filetbl",
            "nonshppict", "mmathPr", "bkmkstart", "bkmkend", "template", "userprops"
        };

        private readonly string m_Source;
        /// <summary>
        /// 为 true 时源文本的每个字符是文件中的一个字节（按 Latin-1 读入）
        /// </summary>
        private readonly bool m_RawIsBytes;
        /// <summary>
        /// 为 true 时是 Mono 的 RichTextBox 写出的 RTF：它把非 ASCII 字符写成 \' 加码位的十六进制
        /// </summary>
        private readonly bool m_MonoWriter;
        private readonly RtfContent m_Content = new RtfContent();
        private readonly Stack<State> m_Stack = new Stack<State>();
        private readonly Stack<int> m_GroupStarts = new Stack<int>();
        private readonly Dictionary<int, int> m_FontCharsets = new Dictionary<int, int>();
        private readonly List<byte> m_PendingBytes = new List<byte>();
        private State m_State = new State();
        private RtfParagraph m_Paragraph;
        private int m_DefaultFont;
        private int m_AnsiCodePage = 1252;
        private int m_SkipCount;
        private int m_ColorRed = -1, m_ColorGreen = -1, m_ColorBlue = -1;
        private int m_Pos;
        #endregion

        #region 构造
        /// <summary>
        /// 准备读 source
        /// </summary>
        private RtfReader(string source, bool rawIsBytes)
        {
            this.m_Source = source;
            this.m_RawIsBytes = rawIsBytes;
            this.m_MonoWriter = source.IndexOf("Mono RichTextBox", StringComparison.Ordinal) >= 0;
            this.m_Paragraph = new RtfParagraph();
            this.m_Content.Paragraphs.Add(this.m_Paragraph);
        }
        #endregion

        #region 方法
        /// <summary>
        /// 读一段 RTF；rawIsBytes 为 true 表示源文本的字符是文件字节
        /// </summary>
        public static RtfContent Parse(string source, bool rawIsBytes)
        {
            RtfReader reader = new RtfReader(source, rawIsBytes);
            reader.Run();
            return reader.m_Content;
        }

        /// <summary>
        /// 逐个记号读完源文本
        /// </summary>
        private void Run()
        {
            string s = this.m_Source;
            while (this.m_Pos < s.Length)
            {
                char ch = s[this.m_Pos];
                if (ch == '{')
                {
                    this.FlushBytes();
                    this.m_Stack.Push(this.m_State);
                    this.m_State = this.m_State.Clone();
                    this.m_GroupStarts.Push(this.m_Pos);
                    this.m_Pos++;
                }
                else if (ch == '}')
                {
                    this.FlushBytes();
                    if (this.m_State.Dest == Destination.ColorTable && (this.m_Stack.Count == 0 || this.m_Stack.Peek().Dest != Destination.ColorTable))
                    {
                        this.m_Content.ColorTableEnd = this.m_Pos;
                    }
                    if (this.m_State.Dest == Destination.FontTable && (this.m_Stack.Count == 0 || this.m_Stack.Peek().Dest != Destination.FontTable))
                    {
                        this.m_Content.FontTableEnd = this.m_Pos;
                    }
                    if (this.m_Stack.Count > 0)
                    {
                        this.m_State = this.m_Stack.Pop();
                        this.m_GroupStarts.Pop();
                    }
                    this.m_Pos++;
                }
                else if (ch == '\\')
                {
                    this.ReadControl();
                }
                else if (ch == '\r' || ch == '\n')
                {
                    this.m_Pos++;
                }
                else
                {
                    this.m_Pos++;
                    if (ch >= 0x80 && this.m_RawIsBytes)
                    {
                        this.AddByte((byte)ch);
                    }
                    else
                    {
                        this.FlushBytes();
                        this.AddChar(ch);
                    }
                }
            }
            this.FlushBytes();
        }

        /// <summary>
        /// 读一个控制字或控制符号
        /// </summary>
        private void ReadControl()
        {
            string s = this.m_Source;
            this.m_Pos++;
            if (this.m_Pos >= s.Length)
            {
                return;
            }
            char ch = s[this.m_Pos];
            if (!IsLetter(ch))
            {
                this.m_Pos++;
                if (ch == '\'')
                {
                    this.ReadHexEscape();
                    return;
                }
                this.FlushBytes();
                switch (ch)
                {
                    case '\\':
                    case '{':
                    case '}':
                        this.AddChar(ch);
                        break;
                    case '~':
                        this.AddChar('\u00A0');
                        break;
                    case '_':
                        this.AddChar('-');
                        break;
                    case '*':
                        this.m_State.Dest = Destination.Skip;
                        break;
                    case '\r':
                    case '\n':
                        this.EndParagraph();
                        break;
                }
                return;
            }
            int start = this.m_Pos;
            while (this.m_Pos < s.Length && IsLetter(s[this.m_Pos]))
            {
                this.m_Pos++;
            }
            string word = s.Substring(start, this.m_Pos - start);
            bool hasParam = false;
            int param = 0;
            int numStart = this.m_Pos;
            if (this.m_Pos < s.Length && (s[this.m_Pos] == '-' || char.IsDigit(s[this.m_Pos])))
            {
                this.m_Pos++;
                while (this.m_Pos < s.Length && char.IsDigit(s[this.m_Pos]))
                {
                    this.m_Pos++;
                }
                long value;
                hasParam = long.TryParse(s.Substring(numStart, this.m_Pos - numStart), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value);
                param = hasParam ? (int)Math.Max(int.MinValue, Math.Min(int.MaxValue, value)) : 0;
            }
            if (this.m_Pos < s.Length && s[this.m_Pos] == ' ')
            {
                this.m_Pos++;
            }
            if (word == "bin")
            {
                this.m_Pos = Math.Min(s.Length, this.m_Pos + Math.Max(0, param));
                return;
            }
            this.FlushBytes();
            this.DoControlWord(word, hasParam, param);
        }

        /// <summary>
        /// 读 \'hh：一般是当前代码页的一个字节；Mono 写出的 RTF 中是码位
        /// </summary>
        private void ReadHexEscape()
        {
            if (this.m_MonoWriter)
            {
                // 取最长且合理的十六进制数：4 位须不小于 0x1000，3 位须不小于 0x100，2 位须不小于 0x80
                int[] lengths = new int[] { 4, 3, 2 };
                int[] minimums = new int[] { 0x1000, 0x100, 0x80 };
                for (int i = 0; i < lengths.Length; i++)
                {
                    int code;
                    if (this.TryHex(lengths[i], out code) && code >= minimums[i])
                    {
                        this.m_Pos += lengths[i];
                        this.FlushBytes();
                        this.AddChar((char)code);
                        return;
                    }
                }
            }
            int b;
            if (this.TryHex(2, out b))
            {
                this.m_Pos += 2;
                this.AddByte((byte)b);
            }
        }

        /// <summary>
        /// 当前位置起 length 个字符是否都是十六进制数字
        /// </summary>
        private bool TryHex(int length, out int value)
        {
            value = 0;
            if (this.m_Pos + length > this.m_Source.Length)
            {
                return false;
            }
            return int.TryParse(this.m_Source.Substring(this.m_Pos, length), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>
        /// 处理一个控制字
        /// </summary>
        private void DoControlWord(string word, bool hasParam, int param)
        {
            State st = this.m_State;
            switch (word)
            {
                case "fonttbl":
                    st.Dest = Destination.FontTable;
                    return;
                case "colortbl":
                    st.Dest = Destination.ColorTable;
                    this.m_Content.ColorTableStart = this.m_GroupStarts.Count > 0 ? this.m_GroupStarts.Peek() : -1;
                    return;
                case "ansicpg":
                    this.m_AnsiCodePage = param;
                    return;
                case "deff":
                    this.m_DefaultFont = param;
                    return;
                case "uc":
                    st.UnicodeSkip = Math.Max(0, param);
                    return;
                case "u":
                    this.AddChar((char)(param < 0 ? param + 65536 : param));
                    this.m_SkipCount = st.UnicodeSkip;
                    return;
            }
            if (st.Dest == Destination.FontTable)
            {
                if (word == "f")
                {
                    st.FontIndex = param;
                }
                else if (word == "fcharset")
                {
                    this.m_FontCharsets[st.FontIndex] = param;
                }
                return;
            }
            if (st.Dest == Destination.ColorTable)
            {
                if (word == "red")
                {
                    this.m_ColorRed = param;
                }
                else if (word == "green")
                {
                    this.m_ColorGreen = param;
                }
                else if (word == "blue")
                {
                    this.m_ColorBlue = param;
                }
                return;
            }
            if (Array.IndexOf(SkippedDestinations, word) >= 0)
            {
                st.Dest = Destination.Skip;
                return;
            }
            if (st.Dest == Destination.Skip)
            {
                return;
            }
            bool on = !hasParam || param != 0;
            switch (word)
            {
                case "par":
                case "sect":
                case "row":
                    this.EndParagraph();
                    break;
                case "line":
                    this.AddChar('\v');
                    break;
                case "tab":
                case "cell":
                    this.AddChar('\t');
                    break;
                case "page":
                    this.AddChar('\f');
                    break;
                case "emdash":
                    this.AddChar('\u2014');
                    break;
                case "endash":
                    this.AddChar('\u2013');
                    break;
                case "bullet":
                    this.AddChar('\u2022');
                    break;
                case "lquote":
                    this.AddChar('\u2018');
                    break;
                case "rquote":
                    this.AddChar('\u2019');
                    break;
                case "ldblquote":
                    this.AddChar('\u201C');
                    break;
                case "rdblquote":
                    this.AddChar('\u201D');
                    break;
                case "pard":
                    st.Alignment = 0;
                    break;
                case "plain":
                    st.Bold = false;
                    st.Italic = false;
                    st.Underline = false;
                    st.FontSize = 24;
                    st.ColorIndex = 0;
                    st.FontIndex = -1;
                    break;
                case "ql":
                    st.Alignment = 0;
                    break;
                case "qc":
                    st.Alignment = 1;
                    break;
                case "qr":
                    st.Alignment = 2;
                    break;
                case "qj":
                    st.Alignment = 3;
                    break;
                case "b":
                    st.Bold = on;
                    break;
                case "i":
                    st.Italic = on;
                    break;
                case "ul":
                    st.Underline = on;
                    break;
                case "ulnone":
                    st.Underline = false;
                    break;
                case "fs":
                    st.FontSize = hasParam && param > 0 ? param : 24;
                    break;
                case "cf":
                    st.ColorIndex = param;
                    break;
                case "f":
                    st.FontIndex = param;
                    break;
            }
        }

        /// <summary>
        /// 收一个文件字节，连续的字节一起按代码页解码
        /// </summary>
        private void AddByte(byte b)
        {
            if (this.m_SkipCount > 0)
            {
                this.m_SkipCount--;
                return;
            }
            this.m_PendingBytes.Add(b);
        }

        /// <summary>
        /// 把收下的字节按当前字体的字符集（或文档的代码页）解码成文字
        /// </summary>
        private void FlushBytes()
        {
            if (this.m_PendingBytes.Count == 0)
            {
                return;
            }
            byte[] bytes = this.m_PendingBytes.ToArray();
            this.m_PendingBytes.Clear();
            string text;
            try
            {
                text = Encoding.GetEncoding(this.GetCodePage()).GetString(bytes);
            }
            catch (Exception)
            {
                text = Encoding.GetEncoding(28591).GetString(bytes);
            }
            foreach (char c in text)
            {
                this.AddText(c);
            }
        }

        /// <summary>
        /// 当前字体的代码页
        /// </summary>
        private int GetCodePage()
        {
            int font = this.m_State.FontIndex >= 0 ? this.m_State.FontIndex : this.m_DefaultFont;
            int charset;
            if (this.m_FontCharsets.TryGetValue(font, out charset))
            {
                switch (charset)
                {
                    case 128: return 932;
                    case 129: return 949;
                    case 134: return 936;
                    case 136: return 950;
                    case 161: return 1253;
                    case 162: return 1254;
                    case 177: return 1255;
                    case 178: return 1256;
                    case 186: return 1257;
                    case 204: return 1251;
                    case 222: return 874;
                    case 238: return 1250;
                }
            }
            return this.m_AnsiCodePage > 0 ? this.m_AnsiCodePage : 1252;
        }

        /// <summary>
        /// 收一个字符（\uN 之后的替代字符被跳过）
        /// </summary>
        private void AddChar(char c)
        {
            if (this.m_SkipCount > 0)
            {
                this.m_SkipCount--;
                return;
            }
            this.AddText(c);
        }

        /// <summary>
        /// 按当前去向处理一个字符：正文加进段落，颜色表的分号结束一项
        /// </summary>
        private void AddText(char c)
        {
            State st = this.m_State;
            if (st.Dest == Destination.ColorTable)
            {
                if (c == ';')
                {
                    if (this.m_ColorRed < 0 && this.m_ColorGreen < 0 && this.m_ColorBlue < 0)
                    {
                        this.m_Content.Colors.Add(-1);
                    }
                    else
                    {
                        this.m_Content.Colors.Add((Math.Max(0, this.m_ColorRed) << 16) | (Math.Max(0, this.m_ColorGreen) << 8) | Math.Max(0, this.m_ColorBlue));
                    }
                    this.m_ColorRed = this.m_ColorGreen = this.m_ColorBlue = -1;
                }
                return;
            }
            if (st.Dest != Destination.Text)
            {
                return;
            }
            RtfRun run = new RtfRun();
            run.Text = c.ToString();
            run.Size = st.FontSize / 2F;
            run.Bold = st.Bold;
            run.Italic = st.Italic;
            run.Underline = st.Underline;
            run.Color = st.ColorIndex > 0 && st.ColorIndex < this.m_Content.Colors.Count ? this.m_Content.Colors[st.ColorIndex] : -1;
            this.m_Paragraph.Alignment = st.Alignment;
            this.m_Paragraph.Append(run);
        }

        /// <summary>
        /// \par：结束当前段落，开始新段落
        /// </summary>
        private void EndParagraph()
        {
            this.m_SkipCount = 0;
            this.m_Paragraph.Alignment = this.m_State.Alignment;
            this.m_Paragraph = new RtfParagraph();
            this.m_Paragraph.Alignment = this.m_State.Alignment;
            this.m_Content.Paragraphs.Add(this.m_Paragraph);
        }

        /// <summary>
        /// 是否 ASCII 字母
        /// </summary>
        private static bool IsLetter(char c)
        {
            return (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z');
        }
        #endregion
    }

    /// <summary>
    /// 写 RTF 片段：段落、文字格式和转义
    /// </summary>
    internal static class RtfWriter
    {
        #region 方法
        /// <summary>
        /// 写颜色表组 "{\colortbl;...}"
        /// </summary>
        public static string WriteColorTable(List<int> colors)
        {
            StringBuilder sb = new StringBuilder("{\\colortbl");
            foreach (int color in colors)
            {
                if (color >= 0)
                {
                    sb.Append("\\red").Append((color >> 16) & 0xFF);
                    sb.Append("\\green").Append((color >> 8) & 0xFF);
                    sb.Append("\\blue").Append(color & 0xFF);
                }
                sb.Append(';');
            }
            sb.Append('}');
            return sb.ToString();
        }

        /// <summary>
        /// 写若干段落；最后一段不写 \par（由文档末尾结束）。colorIndex 把颜色换成颜色表中的序号
        /// </summary>
        public static string WriteParagraphs(List<RtfParagraph> paragraphs, Func<int, int> colorIndex)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < paragraphs.Count; i++)
            {
                RtfParagraph paragraph = paragraphs[i];
                sb.Append("\r\n\\pard\\plain");
                switch (paragraph.Alignment)
                {
                    case 1: sb.Append("\\qc"); break;
                    case 2: sb.Append("\\qr"); break;
                    case 3: sb.Append("\\qj"); break;
                    default: sb.Append("\\ql"); break;
                }
                foreach (RtfRun run in paragraph.Runs)
                {
                    sb.Append("{\\fs").Append((int)Math.Round(run.Size * 2));
                    if (run.Bold)
                    {
                        sb.Append("\\b");
                    }
                    if (run.Italic)
                    {
                        sb.Append("\\i");
                    }
                    if (run.Underline)
                    {
                        sb.Append("\\ul");
                    }
                    if (run.Color >= 0)
                    {
                        sb.Append("\\cf").Append(colorIndex(run.Color));
                    }
                    sb.Append(' ');
                    AppendEscaped(sb, run.Text);
                    sb.Append('}');
                }
                if (i < paragraphs.Count - 1)
                {
                    sb.Append("\\par");
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 转义文字：\ { } 加反斜杠，非 ASCII 字符写成 \uN?，制表符、换行符、分页符写成控制字
        /// </summary>
        public static void AppendEscaped(StringBuilder sb, string text)
        {
            foreach (char c in text)
            {
                if (c == '\\' || c == '{' || c == '}')
                {
                    sb.Append('\\').Append(c);
                }
                else if (c == '\t')
                {
                    sb.Append("\\tab ");
                }
                else if (c == '\v')
                {
                    sb.Append("\\line ");
                }
                else if (c == '\f')
                {
                    sb.Append("\\page ");
                }
                else if (c < 0x20)
                {
                    // 其他控制字符不写
                }
                else if (c > 0x7E)
                {
                    sb.Append("\\u").Append(c > 0x7FFF ? c - 65536 : (int)c).Append('?');
                }
                else
                {
                    sb.Append(c);
                }
            }
        }
        #endregion
    }
}
