/*
 * Declares a public class with only an empty constructor, which holds no fields and has no
 * methods.
 */
using System.Windows.Forms;
using Common;
using Microsoft.Office.Interop.Word;
using _Application = Microsoft.Office.Interop.Word.Application;
using _Document=Microsoft.Office.Interop.Word.Document;

namespace PaperManagerSystemTest
{
    /// <summary>
    /// 批量导入多个单题试题
    /// </summary>
    public class QuestionsImportor
    {
        public QuestionsImportor()
        {

        }
    }
}
