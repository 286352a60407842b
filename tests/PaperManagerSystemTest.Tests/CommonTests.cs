/*
 * Checks that Arabic_Numerals_Convert turns 10, 11, 20 and 23 into Chinese numerals and 14 and 40
 * into Roman numerals, comparing each result sequence in order.
 */
using System.Linq;
using Common;
using Xunit;

namespace PaperManagerSystemTest.Tests
{
    /// <summary>
    /// 公共库：编号转换中向导的一、二与 I、II 之外的情形
    /// </summary>
    public class CommonTests
    {
        [Fact]
        public void NumeralsConvertToChineseAndRoman()
        {
            Assert.Equal(new[] { "十", "十一", "二十", "二十三" },
                new[] { 10, 11, 20, 23 }.Select(Arabic_Numerals_Convert.Chinese_Numerals));
            Assert.Equal(new[] { "XIV", "XL" },
                new[] { 14, 40 }.Select(Arabic_Numerals_Convert.ToRoman_Numerals));
        }
    }
}
