/*
 * Writes an exam paper into an existing Word document through Word interop. WordPaperFileName must
 * be set before a paper is written. The paper has a title, a subtitle, a time and score line, and
 * then each question group in QuesNumList with numbered items. Each item's RTF content is read
 * from BIZ_NRM_QUESTIONS and pasted through the clipboard. The three public entry points differ
 * only in where answers go. Text goes in through PaperAnswerCreat helpers, which share this Word
 * instance through their static _wordApplication. If writing throws, the caller calls SearchWord
 * to close Word without saving.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using Common;

namespace PaperManagerSystemTest
{
    /// <summary>
    /// 生成试卷文档
    /// </summary>
    public class PaperCreate
    {
        /// <summary>
        /// 试卷文档（所选模板的副本）
        /// </summary>
        public static object WordPaperFileName = null;
        /// <summary>
        /// 生成试卷时启动的Word
        /// </summary>
        private static _Application _wordApplication;
        /// <summary>
        /// This static initializer runs on the first use of the class, so GlobalConstants must be
        /// filled in before then.
        /// </summary>
        private static DataService p_Data = new DataService(GlobalConstants.ServerName, GlobalConstants.DBaseName, GlobalConstants.UserName, GlobalConstants.Password);
        /// <summary>
        /// Missing.Value is passed for every optional COM argument to take Word's defaults.
        /// </summary>
        private static object Nothing = System.Reflection.Missing.Value;

        #region 方法
        /// <summary>
        /// 生成试卷
        /// </summary>
        public static void Creatfolder(string PaperName, string FPaperName, string PaperScore, string OneTitle, string TwoTitle, string TestTime, string PaperStyle, StringBuilder QuestionCodeList, Dictionary<string, List<string>> QuesNumList)
        {
            // Both answer flags are false, so no answers are written.
            WritePaper(PaperName, FPaperName, PaperScore, OneTitle, TwoTitle, TestTime, QuesNumList, false, false);
        }

        /// <summary>
        /// 生成试卷，每题后面带答案
        /// </summary>
        public static void CreatfolderContentAnswerAfterQuestion(string PaperName, string FPaperName, string PaperScore, string OneTitle, string TwoTitle, string TestTime, string PaperStyle, StringBuilder QuestionCodeList, Dictionary<string, List<string>> QuesNumList)
        {
            WritePaper(PaperName, FPaperName, PaperScore, OneTitle, TwoTitle, TestTime, QuesNumList, true, false);
        }

        /// <summary>
        /// 生成试卷，全部答案在试卷后面
        /// </summary>
        public static void CreatfolderContentAnswerAfter(string PaperName, string FPaperName, string PaperScore, string OneTitle, string TwoTitle, string TestTime, string PaperStyle, StringBuilder QuestionCodeList, Dictionary<string, List<string>> QuesNumList)
        {
            WritePaper(PaperName, FPaperName, PaperScore, OneTitle, TwoTitle, TestTime, QuesNumList, false, true);
        }

        /// <summary>
        /// 打开生成的文档
        /// </summary>
        /// <param name="FileName">文档名</param>
        /// <returns>打开文档的进程</returns>
        public static System.Diagnostics.Process Look(string FileName)
        {
            // Opening is passed to DocumentViewer.
            return DocumentViewer.Open(FileName);
        }

        /// <summary>
        /// 生成失败：提示用户并关闭生成试卷时启动的Word（不保存写了一半的试卷，隐藏的Word也就不询问是否保存）
        /// </summary>
        public static void SearchWord()
        {
            MessageBox.Show("试卷生成失败！");
            // The field is null when no paper is being written, because WritePaper clears it after
            // quitting.
            if (_wordApplication != null)
            {
                object DoNotSave = WdSaveOptions.wdDoNotSaveChanges;
                _wordApplication.Quit(ref DoNotSave, ref Nothing, ref Nothing);
                // The field is cleared, so a second call does not try to quit again.
                _wordApplication = null;
            }
        }

        /// <summary>
        /// 大题编号：一级编号含“一”用中文数字，含“I”用罗马数字
        /// </summary>
        /// <param name="n">大题序号</param>
        /// <param name="OneTitle">一级编号</param>
        internal static string BigNumber(int n, string OneTitle)
        {
            // A title containing "I" gives Roman numbering and anything else gives Chinese. For n
            // = 3 that is "III" or "三", and Chinese numbering covers groups 1 to 99.
            if (OneTitle.Contains("I"))
            {
                return Arabic_Numerals_Convert.ToRoman_Numerals(n);
            }
            return Arabic_Numerals_Convert.Chinese_Numerals(n);
        }

        /// <summary>
        /// 把试卷写进WordPaperFileName
        /// </summary>
        /// <param name="AnswerAfterQuestion">每题后面写答案</param>
        /// <param name="AnswerAfterPaper">试卷后面写全部答案</param>
        private static void WritePaper(string PaperName, string FPaperName, string PaperScore, string OneTitle, string TwoTitle, string TestTime, Dictionary<string, List<string>> QuesNumList, bool AnswerAfterQuestion, bool AnswerAfterPaper)
        {
            // PaperAnswerCreat's helpers write into its Word instance, so it is pointed at this one.
            _wordApplication = new ApplicationClass();
            // This must be set before any helper call, so that the helpers write into the document
            // opened below.
            PaperAnswerCreat._wordApplication = _wordApplication;
            _Document wordDocument = _wordApplication.Documents.Open(ref WordPaperFileName, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing,
                ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing);
            //标题、副标题
            PaperAnswerCreat.InsertText(PaperName, 16, WdColor.wdColorBlack, 1, WdParagraphAlignment.wdAlignParagraphCenter);
            PaperAnswerCreat.NewLine();
            PaperAnswerCreat.InsertText(FPaperName, 14, WdColor.wdColorBlack, 0, WdParagraphAlignment.wdAlignParagraphCenter);
            PaperAnswerCreat.NewLine();
            //考试时间、总分
            PaperAnswerCreat.InsertText("考试时间：" + TestTime + "分钟    总分：" + PaperScore + "分", 10, WdColor.wdColorBlack, 0, WdParagraphAlignment.wdAlignParagraphCenter);
            PaperAnswerCreat.NewLine();
            // Groups follow the dictionary's enumeration order of keys.
            int n = 1;//大题序号
            foreach (string BigName in QuesNumList.Keys)
            {
                // Example: n = 2, OneTitle "一", and group "填空题" with no scores set give "二、填空题"
                // followed by the group's description.
                PaperAnswerCreat.InsertText(BigNumber(n, OneTitle) + "、" + BigName + PaperAnswerCreat.GetDescription(BigName) + GetBigScore(QuesNumList[BigName]), 12, WdColor.wdColorBlack, 1, WdParagraphAlignment.wdAlignParagraphLeft);
                int m = 1;//小题序号
                foreach (string QuesNum in QuesNumList[BigName])
                {
                    PaperAnswerCreat.NewLine();
                    // A TwoTitle containing "(" numbers items "(1)", "(2)" and so on; otherwise it
                    // numbers them "1.", "2.".
                    PaperAnswerCreat.InsertText(TwoTitle.Contains("(") ? "(" + m.ToString() + ")" : m.ToString() + ".", 10, WdColor.wdColorBlack, 0, WdParagraphAlignment.wdAlignParagraphLeft);
                    GetContent(QuesNum);
                    if (AnswerAfterQuestion)
                    {
                        PaperAnswerCreat.NewLine();
                        PaperAnswerCreat.InsertText("答案：", 10, WdColor.wdColorBlack, 1, WdParagraphAlignment.wdAlignParagraphLeft);
                        PaperAnswerCreat.GetAnswer(QuesNum);
                    }
                    m++;
                }
                // Two line breaks separate one group from the next.
                PaperAnswerCreat.NewLine();
                PaperAnswerCreat.NewLine();
                n++;
            }
            if (AnswerAfterPaper)
            {
                PaperAnswerCreat.InsertText("答案", 16, WdColor.wdColorBlack, 1, WdParagraphAlignment.wdAlignParagraphCenter);
                PaperAnswerCreat.NewLine();
                // Numbering starts again, so the answer groups carry the same numbers as the
                // question groups.
                n = 1;
                foreach (string BigName in QuesNumList.Keys)
                {
                    PaperAnswerCreat.InsertText(BigNumber(n, OneTitle) + "、" + BigName, 12, WdColor.wdColorBlack, 1, WdParagraphAlignment.wdAlignParagraphLeft);
                    int m = 1;
                    foreach (string QuesNum in QuesNumList[BigName])
                    {
                        PaperAnswerCreat.NewLine();
                        PaperAnswerCreat.InsertText(TwoTitle.Contains("(") ? "(" + m.ToString() + ")" : m.ToString() + ".", 10, WdColor.wdColorBlack, 0, WdParagraphAlignment.wdAlignParagraphLeft);
                        PaperAnswerCreat.GetAnswer(QuesNum);
                        m++;
                    }
                    PaperAnswerCreat.NewLine();
                    PaperAnswerCreat.NewLine();
                    n++;
                }
            }
            wordDocument.Activate();
            // The document is saved to the same file it was opened from, before Word is closed.
            wordDocument.Save();
            // On failure the exception reaches the caller, which ends Word through SearchWord.
            _wordApplication.Application.Quit(ref Nothing, ref Nothing, ref Nothing);
            // The field is cleared, so SearchWord does not try to quit this Word again.
            _wordApplication = null;
        }

        /// <summary>
        /// 大题总分（设置过分数时）
        /// </summary>
        /// <param name="QuesList">大题的试题编号</param>
        private static string GetBigScore(List<string> QuesList)
        {
            // Only questions listed in QuesScoreDic are added. With scores of 5 and 5 and one
            // unscored question, the result is "（共10分）"; with no scored questions it is empty.
            int Score = 0;
            bool IsSet = false;
            foreach (string QuesNum in QuesList)
            {
                if (PaperStructScore.QuesScoreDic.ContainsKey(QuesNum))
                {
                    Score += PaperStructScore.QuesScoreDic[QuesNum];
                    IsSet = true;
                }
            }
            if (!IsSet)
            {
                return "";
            }
            return "（共" + Score.ToString() + "分）";
        }

        /// <summary>
        /// 把试题内容粘贴到试卷中
        /// </summary>
        /// <param name="QuesNum">试题编号</param>
        private static void GetContent(string QuesNum)
        {
            List<IDataParameter> param = new List<IDataParameter>();
            param.Add(new SqlParameter("@num", QuesNum));
            // DataService binds by position and rewrites ? as @p0, so the name "@num" is not used.
            object Content = p_Data.ExcuteScalar("select COL_NRM_RTFCONTENT from BIZ_NRM_QUESTIONS where COL_NRM_QUESNUM = ?", param);
            // Copied through the clipboard as GetAnswer does, so the formatting is kept.
            PaperAnswerCreat.AnswerBox.Rtf = Content.ToString();
            // Empty content skips the copy and paste, so nothing is pasted for that item.
            if (PaperAnswerCreat.AnswerBox.Text.Length > 0)
            {
                PaperAnswerCreat.AnswerBox.SelectionStart = 0;
                PaperAnswerCreat.AnswerBox.SelectionLength = PaperAnswerCreat.AnswerBox.Text.Length;
                PaperAnswerCreat.AnswerBox.Copy();
                // The paste replaces whatever was on the clipboard and inserts at Word's current
                // selection.
                _wordApplication.Application.Selection.Paste();
            }
        }
        #endregion
    }
}
