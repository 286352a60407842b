namespace PaperManagerSystemTest
{
    /// <summary>
    /// 题目编号类型
    /// </summary>
    public enum SerialNumberType
    {
        /// <summary>
        /// 罗马数字带括号
        /// </summary>
        Roman_Numerals_WithBrackets,
        /// <summary>
        /// 罗马数字无括号
        /// </summary>
        Roman_Numerals_WithoutBrackets,
        /// <summary>
        /// 阿拉伯数字带括号
        /// </summary>
        Arabic_Numerals_WithBrackets,
        /// <summary>
        /// 阿拉伯数字无括号
        /// </summary>
        Arabic_Numerals_WithoutBrackets,
        /// <summary>
        /// 中文数字带括号
        /// </summary>
        Chinese_Numerals_WithBrackets,
        /// <summary>
        /// 中文数字无括号
        /// </summary>
        Chinese_Numerals_WithoutBrackets
    }
}
