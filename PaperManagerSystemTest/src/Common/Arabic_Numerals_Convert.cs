/*
 * Turns a whole number into Chinese numerals from 0 to 99, or into Roman numerals, using fixed
 * lookup tables.
 */
using System;
using System.Text;

namespace Common
{
    /// <summary>
    /// 阿拉伯数字转换为中文数字、罗马数字
    /// </summary>
    public static class Arabic_Numerals_Convert
    {
        #region 私有字段
        /// <summary>
        /// The index is the digit's value, so m_ChineseDigits[7] is the numeral for seven.
        /// </summary>
        private static readonly string[] m_ChineseDigits = { "零", "一", "二", "三", "四", "五", "六", "七", "八", "九" };
        /// <summary>
        /// This array and m_RomanSymbols are parallel and run from largest to smallest, with the
        /// subtractive pairs included, so a greedy walk gives the standard form.
        /// </summary>
        private static readonly int[] m_RomanValues = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
        private static readonly string[] m_RomanSymbols = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
        #endregion

        #region 方法
        /// <summary>
        /// 转换为中文数字（1到99），例如：1→一，10→十，11→十一，21→二十一
        /// </summary>
        /// <param name="n">阿拉伯数字</param>
        /// <returns>中文数字</returns>
        public static string Chinese_Numerals(int n)
        {
            // n must be 0 to 99. Below 0, or at 100 and above where tens reaches 10, the index
            // falls outside the table.
            if (n < 10)
            {
                return m_ChineseDigits[n];
            }
            int tens = n / 10;
            int ones = n % 10;
            StringBuilder sb = new StringBuilder();
            // A tens digit of 1 is not written, so 10 gives 十 and 15 gives 十五, while 21 gives 二十一.
            if (tens > 1)
            {
                sb.Append(m_ChineseDigits[tens]);
            }
            sb.Append("十");
            // A zero ones digit is dropped, so 20 gives 二十.
            if (ones > 0)
            {
                sb.Append(m_ChineseDigits[ones]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 转换为罗马数字，例如：1→I，4→IV，9→IX
        /// </summary>
        /// <param name="n">阿拉伯数字</param>
        /// <returns>罗马数字</returns>
        public static string ToRoman_Numerals(int n)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < m_RomanValues.Length; i++)
            {
                // The largest value that still fits is taken as often as it fits. For 14, 10 gives
                // X and then 4 gives IV, so the result is XIV.
                while (n >= m_RomanValues[i])
                {
                    sb.Append(m_RomanSymbols[i]);
                    n -= m_RomanValues[i];
                }
            }
            // When n is 0 or negative, no value fits and the string is empty.
            return sb.ToString();
        }
        #endregion
    }
}
