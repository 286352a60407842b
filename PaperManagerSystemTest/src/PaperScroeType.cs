/*
 * Holds a shared static score-type string, null until a caller assigns it.
 */
namespace PaperManagerSystemTest
{
    public class PaperScroeType
    {
        public static string _ScoreType = null; //存储分数类型，2分/3分

        public PaperScroeType()
        {
        }
    }
}
