/*
 * Stores an exam paper's metadata and its file bytes as one row of BIZ_NRM_PAPER, and builds the
 * paper's text either by joining stored question texts or by reading a .doc file through Word.
 * Callers set the properties on an instance and then pass it to the static DBpaper, which reads
 * the file named by PaperFileName and inserts it. The static fields hold connection settings read
 * from GlobalConstants once, and every method shares them. The dictionary overload uses the shared
 * DataService, while DBpaper opens its own SqlConnection.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using Microsoft.Office.Interop.Word;
using System.Reflection;
using Common;
namespace PaperManagerSystemTest
{
    /// <summary>
    /// A plain holder whose setters do no checking, so DBpaper inserts whatever values the
    /// properties hold.
    /// </summary>
    public class SavePaper
    {
        #region 成员定义
        /// <summary>
        /// These initializers run once, when the type is first used, so a later change to
        /// GlobalConstants is not seen by this class.
        /// </summary>
        private static string h_server = GlobalConstants.ServerName;
        private static string h_database = GlobalConstants.DBaseName;
        private static string h_user = GlobalConstants.UserName;
        private static string h_pass = GlobalConstants.Password;
        /// <summary>
        /// One DataService shared by all callers and used only by the dictionary overload of
        /// GetPaperContent.
        /// </summary>
        private static DataService h_Data = new DataService(h_server, h_database, h_user, h_pass);
        private string _papername;
        private string _paperfounder;
        private string _papercource;
        private string _paperkeywords;
        private string _paperfilename;
        private string _paperbar;
        private string _papercontent;
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        public SavePaper()
        {
        }
        #region 自动属性
        /// <summary>
        /// 试卷文本内容
        /// </summary>
        public string PaperContent
        {
            set { _papercontent = value; }
            get { return _papercontent; }
        }
        /// <summary>
        /// 试卷二维条码
        /// </summary>
        public string PaperBar
        {
            set { _paperbar = value; }
            get { return _paperbar; }
        }
        /// <summary>
        /// 试卷名称
        /// </summary>
        public string PaperName
        {
            set { _papername = value; }
            get { return _papername; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTime
        {
            // Nothing is stored here: each read gives the current local time formatted with the
            // current culture, so the saved value is the moment DBpaper reads it.
            get { return System.DateTime.Now.ToString(); }
        }
        /// <summary>
        /// 试卷创建人
        /// </summary>
        public string PaperFounder
        {
            set { _paperfounder = value; }
            get { return _paperfounder; }
        }
        /// <summary>
        /// 试卷课程
        /// </summary>
        public string PaperCource
        {
            set { _papercource = value; }
            get { return _papercource; }
        }
        /// <summary>
        /// 试卷关键词
        /// </summary>
        public string PaperKeyWords
        {
            set { _paperkeywords = value; }
            get { return _paperkeywords; }
        }
        /// <summary>
        /// 试卷文件名
        /// </summary>
        public string PaperFileName
        {
            set { _paperfilename = value; }
            get { return _paperfilename; }
        }
        #endregion
        #region 方法
        /// <summary>
        /// 将SavePaper对象添加进数据库
        /// </summary>
        /// <param name="SP">SavePaper类</param>
        /// <returns>是否保存成功</returns>
        public static bool DBpaper(SavePaper SP)
        {
            // PaperFileName must name an existing, readable file, or this throws before any
            // database work begins.
            FileInfo FI = new FileInfo(SP.PaperFileName);
            FileStream FS = FI.OpenRead();
            byte[] bytefile = new byte[FS.Length];
            // Convert.ToInt32 throws OverflowException for a file longer than int.MaxValue bytes.
            FS.Read(bytefile, 0, Convert.ToInt32(FS.Length));
            FS.Close();
            SqlCommand comm = new SqlCommand();
            // Built from the same four static settings as the shared DataService.
            SqlConnection conn = new SqlConnection("server=" + h_server + ";database=" + h_database + ";user=" + h_user + ";password=" + h_pass);
            comm.Connection = conn;
            comm.CommandType = CommandType.Text;
            // The connection was just created, so it is closed here and Open always runs.
            if (conn.State == ConnectionState.Closed)
                conn.Open();
            // Seven columns matched by name to the seven parameters added below.
            comm.CommandText = "insert into BIZ_NRM_PAPER (COL_NRM_PAPERNAME,COL_NRM_PAPERFOUNDER,COL_NRM_PAPERCREATETIME, COL_NRM_PAPERFILENAME,COL_NRM_PAPERINFO,COL_NRM_PAPERBAR,COL_NRM_TEXTCONTENT) values (@papername,@paperFounder,@paperCreatetime,@paperfilename,@file,@PaperBar,@content)";
            SqlParameter name = new SqlParameter("@papername", SqlDbType.NVarChar, 50);
            SqlParameter founder = new SqlParameter("@paperFounder", SqlDbType.NVarChar, 50);
            SqlParameter t = new SqlParameter("@paperCreatetime", SqlDbType.NVarChar, 50);
            SqlParameter filename = new SqlParameter("@paperfilename", SqlDbType.NVarChar, 260);
            // The file's raw bytes go into an Image column.
            SqlParameter file = new SqlParameter("@file", SqlDbType.Image);
            SqlParameter bar = new SqlParameter("@PaperBar", SqlDbType.NVarChar, 50);
            SqlParameter content = new SqlParameter("@content", SqlDbType.VarChar, int.MaxValue);
            name.Value = SP.PaperName;
            // The founder comes from the logged-in user, not from the PaperFounder property, which
            // is never written to the database; a null LoginUser throws here.
            founder.Value = Common.GlobalConstants.LoginUser.ToString();
            // Stored as text, not as a date type, in the culture-dependent format CreateTime
            // produces.
            t.Value = SP.CreateTime;
            filename.Value = SP.PaperFileName;
            file.Value = bytefile;
            bar.Value = SP.PaperBar;
            content.Value = SP.PaperContent;
            comm.Parameters.Add(name);
            comm.Parameters.Add(founder);
            comm.Parameters.Add(t);
            comm.Parameters.Add(filename);
            comm.Parameters.Add(file);
            comm.Parameters.Add(bar);
            comm.Parameters.Add(content);
            // Returns true only if exactly one row was inserted. A database error throws instead
            // of returning false; the connection is closed either way.
            int effect;
            try
            {
                effect = comm.ExecuteNonQuery();
            }
            finally
            {
                conn.Close();
            }
            if (effect == 1)
                return true;
            else
                return false;
        }
        /// <summary>
        /// 获取试卷的文本内容
        /// </summary>
        /// <param name="QuesNumDic"></param>
        /// <returns></returns>
        public static string GetPaperContent(Dictionary<string, List<string>> QuesNumDic)
        {
            // The dictionary keys are ignored; only the question numbers in the value lists are
            // gathered into one SQL IN list, for example {"A":["1","2"],"B":["O'K"]} gives " in
            // ('1','2','O''K')".
            DataTable QuesContent = new DataTable();
            StringBuilder FindQuesList = new StringBuilder();
            StringBuilder Sql = new StringBuilder();
            StringBuilder QuesContentList = new StringBuilder();
            FindQuesList.Append(" in (");
            foreach (string key in QuesNumDic.Keys)
            {
                foreach (string value in QuesNumDic[key])
                {
                    // Doubling each single quote keeps a number inside its literal; a null entry
                    // becomes the empty literal ''.
                    FindQuesList.Append("'" + (value == null ? value : value.Replace("'", "''")) + "',");
                }
            }
            // Removes the trailing comma. With no numbers at all there is no comma and nothing to
            // look up, so the content is empty.
            if (FindQuesList[FindQuesList.Length - 1] != ',') return QuesContentList.ToString();
            FindQuesList.Remove(FindQuesList.Length - 1, 1);
            FindQuesList.Append(")");
            // With no ORDER BY, rows come back in whatever order the server chooses, not the order
            // of the dictionary, and a number listed twice still matches each stored row once.
            Sql.Append("select COL_NRM_TEXTCONTENT from BIZ_NRM_QUESTIONS where COL_NRM_QUESNUM");
            Sql.Append(FindQuesList.ToString());
            QuesContent = h_Data.GetDataTable(Sql.ToString());
            foreach (DataRow dr in QuesContent.Rows)
            {
                // Only the first column is used, and texts are joined with no separator; a DBNull
                // value adds an empty string.
                QuesContentList.Append(dr.ItemArray[0].ToString());
            }
            return QuesContentList.ToString();

        }
        /// <summary>
        /// 从指定的DOC文件中获取其文本内容
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public static string GetPaperContent(string FileName)
        {
            // Only an extension exactly equal to ".doc" is read, so ".DOC" or ".docx" returns an
            // empty string without starting Word.
            string Content="";
            if (Path.GetExtension(FileName) == ".doc")
            {
                //创建一个ApplicationClass应用程序对象
                ApplicationClass WordApp = new ApplicationClass();
                // The interop Open method takes every argument by ref as object, so the name is
                // boxed and Missing.Value fills each optional argument.
                Object fileName = FileName;
                Object Nothing = Missing.Value;
                try
                {
                    //作为Document接口的Open方法的参数
                    //打开文档的方法
                    Document WordDoc = WordApp.Documents.Open(ref fileName, ref Nothing, ref Nothing, ref Nothing,
                        ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing,
                        ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing);
                    // Reads the text of the whole main document body in one string.
                    Content = WordDoc.Content.Text;
                    ((_Document)WordDoc).Close(ref Nothing, ref Nothing, ref Nothing);
                }
                finally
                {
                    // Quit is reached even if Open or Text throws, so no Word process stays
                    // running.
                    WordApp.Quit(ref Nothing, ref Nothing, ref Nothing);
                }
            }
            // Empty when the extension did not match.
            return Content;
        }

        #endregion
    }
}
