using System;
using System.Collections.Generic;

namespace PaperManagerSystemTest
{
    /// <summary>
    /// 自动出卷的共享数据（试卷结构查看和选择试题窗体读取）
    /// </summary>
    public class AutoPapersForm
    {
        /// <summary>
        /// 领域编号列
        /// </summary>
        public static Dictionary<string, List<string>> quesNumList = new Dictionary<string, List<string>>();
        /// <summary>
        /// 得到前面出卷题型和考试知识点以便其他窗体调用
        /// </summary>
        public static Dictionary<string, List<string>> QuesAndKnowDictionary = new Dictionary<string, List<string>>();
        /// <summary>
        /// 试卷分数
        /// </summary>
        public static String _Paperscore;
        /// <summary>
        /// 一级大题总题数
        /// </summary>
        public static string OneQuesCount = null;
        /// <summary>
        /// 小题总题数
        /// </summary>
        public static string SmallQuesCount = null;
        /// <summary>
        /// 题型难度
        /// </summary>
        public static Dictionary<string, int> QuesDiffDic = new Dictionary<string, int>();
        /// <summary>
        /// 那些题型被选中
        /// </summary>
        public static Dictionary<string, int> SelectQuesDic = new Dictionary<string, int>();
        /// <summary>
        /// 选中的题目题型列表
        /// </summary>
        public static List<string> SelectQuesList = new List<string>();
    }
}
