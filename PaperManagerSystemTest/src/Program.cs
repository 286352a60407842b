/*
 * Starts the paper tools by copying the connection settings and the login user from the config
 * file into GlobalConstants, then running one of two windows. The argument papers opens a library
 * made of three linked forms (columns, view and search), with the view as the main window. Any
 * other start opens HandPapersForm.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using Common;

namespace PaperManagerSystemTest
{
    /// <summary>
    /// 程序入口
    /// </summary>
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：读取设置，打开手动出卷向导；参数 papers 打开试卷库。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Must come first, since forms and PaperScheme build their DataService from
            // GlobalConstants when they are created.
            LoadSettings();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (args.Length > 0 && args[0] == "papers")
            {
                Application.Run(CreatePaperLibrary());
            }
            else
            {
                Application.Run(new HandPapersForm());
            }
        }

        /// <summary>
        /// 把配置文件中的连接设置和登录用户读入GlobalConstants
        /// </summary>
        internal static void LoadSettings()
        {
            GlobalConstants.ServerName = ConfigurationManager.AppSettings["ServerName"];
            GlobalConstants.DBaseName = ConfigurationManager.AppSettings["DBaseName"];
            GlobalConstants.UserName = ConfigurationManager.AppSettings["UserName"];
            GlobalConstants.Password = ConfigurationManager.AppSettings["Password"];
            GlobalConstants.LoginUser = new User(ConfigurationManager.AppSettings["LoginUser"]);
        }

        /// <summary>
        /// 创建试卷库：栏目、视图、搜索三个窗口连在一起，视图上加删除试卷的菜单
        /// </summary>
        /// <returns>试卷视图（主窗口）</returns>
        internal static PaperView CreatePaperLibrary()
        {
            PaperColumns Columns = new PaperColumns();
            PaperView View = new PaperView(Columns);
            // The columns form and the view hold each other, and the search form reaches the
            // columns through a static field, so all three links are set before any form is shown.
            Columns.View = View;
            PaperSearch Search = new PaperSearch();
            PaperSearch.Columns = Columns;
            Search.View = View;

            MenuStrip Menu = new MenuStrip();
            Menu.Items.Add("删除试卷", null, delegate { View.DeletePaper(); });
            View.Controls.Add(Menu);
            View.MainMenuStrip = Menu;

            // 没有停靠面板时三个窗口各自打开，左右排开
            Columns.StartPosition = View.StartPosition = Search.StartPosition = FormStartPosition.Manual;
            Columns.Location = new System.Drawing.Point(0, 0);
            View.Location = new System.Drawing.Point(Columns.Width + 10, 0);
            // Each window sits to the right of the previous one with a 10-pixel gap; for example,
            // Columns 300 wide and View 600 wide put Search at x = 920.
            Search.Location = new System.Drawing.Point(Columns.Width + View.Width + 20, 0);
            View.Load += delegate
            {
                Columns.Show();
                Search.Show();
            };
            return View;
        }
    }
}
