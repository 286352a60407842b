/*
 * Writes an answer key or an answer sheet into a Word document for a set of questions grouped by
 * section name. CopyFile first copies a .doc template from the wordTemplate folder beside the
 * executable and stores the copy's path in AnswerFileName. CreateAnswerPaper or CreateAnswerKard
 * then opens that copy in a new Word instance. It types a title, then for each section a numbered
 * heading with its description from the database, followed by numbered entries, and finally saves
 * and quits Word. All state is static and shared: the Word instance, the document, the off-screen
 * RichTextBox that turns stored RTF answers into clipboard content, the file path and the database
 * service. InsertText, NewLine and GetAnswer all write at the current Selection of
 * _wordApplication, so they work only after a Create method has opened the document, and text
 * appears in call order.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using Microsoft.Office.Interop.Word;
using Common;
using QuestionsManager;

using _Font = Microsoft.Office.Interop.Word.Font;


namespace PaperManagerSystemTest
{
    /// <summary>
    /// Every member is static, so a second generation started while one is running replaces
    /// _wordApplication and _wordDocument for both.
    /// </summary>
    class PaperAnswerCreat
    {
        //创建用的对象
        internal static _Application _wordApplication;
        /// <summary>
        /// Set by Documents.Open in each Create method and used there only for Activate and Save.
        /// Text goes in through the application's Selection instead.
        /// </summary>
        private static _Document _wordDocument;//文档对象名

        /// <summary>
        /// Never shown on a form. Assigning stored RTF to it and copying its whole text puts
        /// formatted answer content on the clipboard for Word to paste.
        /// </summary>
        public static RichTextBox AnswerBox=new RichTextBox();
        /// <summary>
        /// Typed as object because Documents.Open takes the file name by ref object. It is null
        /// until the first CopyFile, then holds the path of the latest copied template, which the
        /// next CopyFile checks.
        /// </summary>
        public static object AnswerFileName = null;
        /// <summary>
        /// Built once, when the class is first used, from the connection values in GlobalConstants,
        /// and shared by GetDescription and GetAnswer.
        /// </summary>
        private static DataService Q_Data = new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);
        /// <summary>
        /// Missing.Value passed by ref for each optional COM parameter, so Word uses its own
        /// default for that argument.
        /// </summary>
        private static object Nothing = System.Reflection.Missing.Value;
        /// <summary>
        /// 退出Word时不保存：成功时文档已保存，出错时不留下写了一半的文档，隐藏的Word也就不询问是否保存
        /// </summary>
        private static object DoNotSave = WdSaveOptions.wdDoNotSaveChanges;

        /// <summary>
        /// 创建答案试卷
        /// </summary>
        public static void CreateAnswerPaper(Dictionary<string, List<string>> LastQuesDic, string OneTitle, string TwoTitle)
        {
            // CopyFile replaces AnswerFileName with the new copy's path; if copying throws, the
            // exception reaches the caller before any Word instance is started.
            CopyFile("答案");
            if (AnswerFileName != null)
            {       //生成新的文档
                try
                {
                    // Each call starts its own Word process; it is not made visible here.
                    _wordApplication = new ApplicationClass();
                    _wordDocument = _wordApplication.Documents.Open(ref AnswerFileName, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing,
                        ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing);
                    //插入标题
                    InsertText("答案", 16, WdColor.wdColorBlack, 1, WdParagraphAlignment.wdAlignParagraphCenter);
                    // Ends the centred title paragraph, so the section headings that follow start
                    // on a new line.
                    NewLine();
                    int n = 1;//每大类顺序号
                    int m = 1;//所有大类中每大类的顺序号
                    // With an empty dictionary only the title is written before saving.
                    if (LastQuesDic.Count != 0)
                    {
                        // The numbering style comes from OneTitle: text containing "一" gives
                        // Chinese section numerals and text containing "I" gives Roman ones; if
                        // neither appears, no sections are written.
                        if (OneTitle.Contains("一"))
                        {
                            foreach (string BigName in LastQuesDic.Keys)
                            {
                                // Heading text is the numeral for n, the "、" separator, the
                                // section name and its description in parentheses, typed bold at
                                // 12 points and aligned left.
                                InsertText(Arabic_Numerals_Convert.Chinese_Numerals(n) + "、" + BigName + GetDescription(BigName), 12, WdColor.wdColorBlack, 1, WdParagraphAlignment.wdAlignParagraphLeft);
                                foreach (string QuesNum in LastQuesDic[BigName])
                                {
                                    // Two paragraph breaks before each entry. The number is then
                                    // typed at 10 points, not bold, and the answer is pasted right
                                    // after it on the same line.
                                    NewLine();
                                    NewLine();
                                    InsertText(m.ToString() + ".", 10, WdColor.wdColorBlack, 0, WdParagraphAlignment.wdAlignParagraphLeft);
                                    GetAnswer(QuesNum);
                                    // m is reset to 1 after each section, so numbering restarts
                                    // per section: sections with 3 and 2 questions give 1, 2, 3
                                    // and then 1, 2.
                                    m++;
                                }
                                // Three breaks leave space between one section's last answer and
                                // the next heading.
                                NewLine();
                                NewLine();
                                NewLine();
                                n++;
                                m = 1;
                            }
                        }
                        if(OneTitle.Contains("I"))
                        {
                            foreach (string BigName in LastQuesDic.Keys)
                            {
                                InsertText(Arabic_Numerals_Convert.ToRoman_Numerals(n) + "、" + BigName + GetDescription(BigName), 12, WdColor.wdColorBlack, 1, WdParagraphAlignment.wdAlignParagraphLeft);
                                foreach (string QuesNum in LastQuesDic[BigName])
                                {
                                    NewLine();
                                    NewLine();
                                    InsertText(m.ToString() + ".", 10, WdColor.wdColorBlack, 0, WdParagraphAlignment.wdAlignParagraphLeft);
                                    GetAnswer(QuesNum);
                                    m++;
                                }
                                NewLine();
                                NewLine();
                                NewLine();
                                n++;
                                m = 1;
                            }
                        }
                        
                    }
                    // Save writes to the copied file at AnswerFileName, so the template itself is
                    // never changed.
                    _wordDocument.Activate();
                    _wordDocument.Save();
                }
                finally
                {
                    // Runs on both success and failure, so no Word process is left running. Any
                    // error is passed on to the caller, which reports that generation failed.
                    _wordApplication.Application.Quit(ref DoNotSave, ref Nothing, ref Nothing);
                }
            }
            else
            {
            }
        }
        /// <summary>
        /// 创建答题卡
        /// </summary>
        public static void CreateAnswerKard(Dictionary<string, List<string>> LastQuesDic, string OneTitle, string TwoTitle)
        {
            // Same flow as CreateAnswerPaper, but each entry gets only its number and no answer.
            // Entries are preceded by one break instead of two, and two breaks separate sections.
            CopyFile("答题卡");
            if (AnswerFileName != null)
            {       //生成新的文档
                try
                {
                    _wordApplication = new ApplicationClass();
                    _wordDocument = _wordApplication.Documents.Open(ref AnswerFileName, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing,
                        ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing);
                    //插入标题
                    InsertText("答题卡", 16, WdColor.wdColorBlack, 1, WdParagraphAlignment.wdAlignParagraphCenter);
                    NewLine();
                    int n = 1;//每大类顺序号
                    int m = 1;//所有大类中每大类的顺序号
                    if (LastQuesDic.Count != 0)
                    {
                        if (OneTitle.Contains("一"))
                        {
                            foreach (string BigName in LastQuesDic.Keys)
                            {
                                InsertText(Arabic_Numerals_Convert.Chinese_Numerals(n) + "、" + BigName + GetDescription(BigName), 12, WdColor.wdColorBlack, 1, WdParagraphAlignment.wdAlignParagraphLeft);
                                foreach (string QuesNum in LastQuesDic[BigName])
                                {
                                    NewLine();
                                    InsertText(m.ToString() + ".", 10, WdColor.wdColorBlack, 0, WdParagraphAlignment.wdAlignParagraphLeft);
                                    m++;
                                    // Sections whose name contains neither "填空" nor "选择" get five
                                    // blank paragraphs after each number as writing space. For
                                    // example, a section named "简答题" gets the space, while "选择题"
                                    // does not.
                                    if (!BigName.Contains("填空") && !BigName.Contains("选择"))
                                    {
                                        NewLine();
                                        NewLine();
                                        NewLine();
                                        NewLine();
                                        NewLine();
                                    }
                                }
                                NewLine();
                                NewLine();
                                n++;
                                m = 1;
                            }
                        }
                        if (OneTitle.Contains("I"))
                        {
                            foreach (string BigName in LastQuesDic.Keys)
                            {
                                InsertText(Arabic_Numerals_Convert.ToRoman_Numerals(n) + "、" + BigName + GetDescription(BigName), 12, WdColor.wdColorBlack, 1, WdParagraphAlignment.wdAlignParagraphLeft);
                                foreach (string QuesNum in LastQuesDic[BigName])
                                {
                                    NewLine();
                                    InsertText(m.ToString() + ".", 10, WdColor.wdColorBlack, 0, WdParagraphAlignment.wdAlignParagraphLeft);
                                    m++;
                                    if (!BigName.Contains("填空") && !BigName.Contains("选择"))
                                    {
                                        NewLine();
                                        NewLine();
                                        NewLine();
                                        NewLine();
                                        NewLine();
                                    }
                                }
                                NewLine();
                                NewLine();
                                n++;
                                m = 1;
                            }
                        }
                    }
                    _wordDocument.Activate();
                    _wordDocument.Save();
                }
                finally
                {
                    // Quits without saving for the same reason as in CreateAnswerPaper, on both
                    // success and failure.
                    _wordApplication.Application.Quit(ref DoNotSave, ref Nothing, ref Nothing);
                }
            }
            else
            {
            }
        }

        /// <summary>
        /// 获取每个大类的描述信息
        /// </summary>
        /// <param name="OneQuesName">大类名称</param>
        internal static string GetDescription(string OneQuesName)
        {
            // Single quotes in the name are doubled before it is placed inside the SQL literal,
            // and a null name is searched as an empty string.
            object Desc = Q_Data.ExcuteScalar("select COL_NRM_DESCRIPTION from BIZ_NRM_DICTIONARY where COL_NRM_NAME = '" + (OneQuesName ?? string.Empty).Replace("'", "''") + "'");
            // Wraps the description in parentheses so it can be appended straight after the
            // section name in a heading.
            return "(" + Desc.ToString() + ")";
        }
        /// <summary>
        /// 模板复制
        /// </summary>
        /// <param name="FileName">用于区分是答案，还是答题卡</param>
        public static void CopyFile(string FileName)
        {
            // Any FileName other than the two handled values leaves both paths empty, and
            // File.Copy then throws before AnswerFileName changes.
            string Initpath = "";
            string Copypath = "";
            if (FileName == "答案")//答案的模板
            {
                // Templates are looked up in the wordTemplate folder under the application's
                // startup directory.
                Initpath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "wordTemplate\\答案.doc");
                // The name takes only the first 3 characters of a GUID, so the same name can come
                // up again. An older file of that name is then replaced.
                Copypath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "首师大试卷答案" + Guid.NewGuid().ToString().Substring(0, 3) + ".doc");       //使用Guid做为唯一文件名
            }
            else if (FileName == "答题卡")
            {
                Initpath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "wordTemplate\\答题卡.doc");
                Copypath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "首师大试卷答题卡" + Guid.NewGuid().ToString().Substring(0, 3) + ".doc");       //使用Guid做为唯一文件名
            }
            // AnswerFileName still holds the path produced by the previous call, if there was one.
            if (AnswerFileName != null)
            {
                if (System.IO.File.Exists(AnswerFileName.ToString()))
                {
                    // The previous file still exists, so the shared Word instance is quit before
                    // the new copy is made.
                    quit();
                    // File.Delete does nothing when the file is missing, so this step only matters
                    // when the random name repeats an existing file. The copy below then runs
                    // without the overwrite flag.
                    System.IO.File.Delete(Copypath);//判断要生成的文件是否存在，如果存在的话，先删除在生成
                    System.IO.File.Copy(Initpath, Copypath);////复制文件   
                }
                else
                {
                    System.IO.File.Copy(Initpath, Copypath, true);////复制文件   
                }
            }
            else
            {
                System.IO.File.Copy(Initpath, Copypath, true);////复制文件
            }
            // The Create methods read this path when they open the document.
            AnswerFileName = Copypath;
        }
        /// <summary>
        /// 退出WordDocument
        /// </summary>
        public static void quit()
        {
            // Unlike the Create methods, this quit saves any changes in open documents.
            object SaveChanges = WdSaveOptions.wdSaveChanges;
            try
            {
                _wordApplication.Quit(ref SaveChanges, ref Nothing, ref Nothing);
            }
            catch (Exception)
            {
                // If the first Quit throws, for example because _wordApplication was never set or
                // its process has ended, a fresh instance is started and quit instead. The field
                // is left pointing at that quit instance.
                _wordApplication = new ApplicationClass();
                _wordApplication.Quit(ref SaveChanges, ref Nothing, ref Nothing);
            }
        }
        /// <summary>
        /// 关闭已打开的试卷或答案
        /// </summary>
        /// <param name="WordFileName">试卷或答案的名称</param>
        public static void CloseWord(string WordFileName)
        {
            try
            {
                object PromptToSave = WdSaveOptions.wdPromptToSaveChanges;

                // Closes only Word's active document and lets Word ask the user about unsaved
                // changes. Any failure is shown in a message box instead of being thrown.
                _wordApplication.ActiveDocument.Close(ref PromptToSave, ref Nothing, ref Nothing);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error:" + ex.ToString());
            }
        }
        /// <summary>
        /// 获取指定题目的答案,并复制到新建的answer文件中的RichTextBox中
        /// </summary>
        /// <param name="num">指定题目的编号</param>
        internal static void GetAnswer(string num)
        {
            // The answer is stored as RTF and looked up by question number, with single quotes
            // doubled for the SQL literal.
            object Answer = Q_Data.ExcuteScalar("select COL_NRM_ANSWER from BIZ_NRM_QUESTIONS where COL_NRM_QUESNUM ='" + (num ?? string.Empty).Replace("'", "''") + "'");
            // Setting Rtf parses the stored text; content that is not valid RTF makes RichTextBox
            // throw, which ends the whole document generation.
            AnswerBox.Rtf = Answer.ToString();
            // An empty answer pastes nothing, so the entry keeps only its number.
            if (AnswerBox.Text.Length > 0)
            {
                AnswerBox.SelectionStart = 0;
                AnswerBox.SelectionLength = AnswerBox.Text.Length;
                // Copying the full selection replaces whatever was on the clipboard with the
                // formatted answer.
                AnswerBox.Copy();
                // Pasting at Word's cursor keeps the RTF formatting and leaves the cursor after
                // the pasted answer.
                _wordApplication.Application.Selection.Paste();
            }
        }
        /// <summary>
        /// 文字输入（头部居中、字号、加粗、中间换行排版）
        /// </summary>
        /// <param name="pText">"文字"</param>
        /// <param name="pFontSize">"字体大小"</param>
        /// <param name="pFontColor">"颜色"</param>
        /// <param name="pFontBold">"是否加粗（1或0）"</param>
        /// <param name="ptextAlignment">"对齐方式"</param>
        public static void InsertText(string pText, int pFontSize, WdColor pFontColor, int pFontBold, WdParagraphAlignment ptextAlignment)
        {
            // Formatting is applied to the Selection before typing, so the typed text takes it and
            // it carries on to later typing until the next InsertText call. pFontBold is 1 for
            // bold and 0 for normal, and the alignment applies to the whole current paragraph.
            _wordApplication.Application.Selection.Font.Size = pFontSize;
            _wordApplication.Application.Selection.Font.Bold = pFontBold;
            _wordApplication.Application.Selection.Font.Color = pFontColor;
            _wordApplication.Application.Selection.ParagraphFormat.Alignment = ptextAlignment;
            _wordApplication.Application.Selection.TypeText(pText);
        }
        /// <summary>
        /// 换行
        /// </summary>
        public static void NewLine()
        {
            // Starts a new paragraph at the cursor; it carries on the current font and alignment.
            _wordApplication.Application.Selection.TypeParagraph();
        }
    }
}
