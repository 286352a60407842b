namespace PaperManagerSystemTest
{
    /// <summary>
    /// 题标题与得分的关系
    /// </summary>
    public enum ScoreTitleRelation
    {
        /// <summary>
        /// 两者独立
        /// </summary>
        None,
        /// <summary>
        /// 表格线分隔的得分在在题标题的前面
        /// </summary>
        ScoreBeforeTitle,
        /// <summary>
        /// 表格线分隔的得分在在题标题的后面
        /// </summary>
        TitleBeforeScore
    }
}
