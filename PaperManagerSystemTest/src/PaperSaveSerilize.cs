/*
 * Stores the file name given to its constructor in the private P_filename field.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

using Common;

namespace PaperManagerSystemTest
{
    class PaperSaveSerilize
    {
        private string P_filename = null;
        public PaperSaveSerilize(string pFileName)
        {
            P_filename = pFileName;
        }
    }   //End Class  
}
