/*
 * Declares settable left and right mark strings, a read-only flag, and a string-returning method.
 */
namespace PaperManagerSystemTest
{
    public interface IMark
    {
        bool IsNeeded { get; }

        string LeftMark { get; set; }

        string RightMark { get; set; }

        string AppendMark(string Source);
    }
}
