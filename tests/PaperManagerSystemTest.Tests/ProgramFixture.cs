using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Common;
using Xunit;

namespace PaperManagerSystemTest.Tests
{
    /// <summary>
    /// 测试环境：在新数据库文件上启动 SQL Server 替身，设置连接，开一个界面线程；
    /// 界面线程上的计时器记下并关闭程序弹出的消息框。
    /// </summary>
    public sealed class ProgramFixture : IDisposable
    {
        #region 字段
        private Process m_Server;
        private Thread m_UiThread;
        /// <summary>
        /// Created on the UI thread; Ui and Dispose post work through it, so the constructor waits
        /// until it is loaded.
        /// </summary>
        private Form m_Host;
        /// <summary>
        /// 消息框的文字，按弹出顺序
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// 弹出消息框时按的按钮
        /// </summary>
        public DialogResult Answer = DialogResult.OK;
        /// <summary>
        /// 等待出现的对话框及其处理
        /// </summary>
        private readonly List<KeyValuePair<Type, Action<Form>>> m_Dialogs = new List<KeyValuePair<Type, Action<Form>>>();
        /// <summary>
        /// Dialogs already given to a handler, so that a dialog still visible on later ticks is not
        /// handled twice; Dispose disposes them.
        /// </summary>
        private readonly List<Form> m_Handled = new List<Form>();
        /// <summary>
        /// Filled on the UI thread when a handler throws, then read and cleared by Ui after the
        /// work ends. Only the first error is rethrown, and only when the work itself did not fail.
        /// </summary>
        private readonly List<Exception> m_DialogErrors = new List<Exception>();
        /// <summary>
        /// 记下 xdg-open 收到的文件的日志
        /// </summary>
        private string m_OpenLog;
        /// <summary>
        /// 仓库根目录
        /// </summary>
        public static readonly string Root = FindRoot();
        #endregion

        public ProgramFixture()
        {
            // The port is found by binding port 0 and releasing it at once. A new GUID-named
            // database file gives each fixture an empty database built from schema.sql.
            int Port = FreePort();
            string Db = Path.Combine(Path.GetTempPath(), "paperdb-" + Guid.NewGuid().ToString("N") + ".db");
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(Root, "stubs/SqlServer/bin/Debug/SqlServerStandIn.exe") + "\" --db \"" + Db + "\" --port " + Port
                + " --schema \"" + Path.Combine(Root, "PaperManagerSystemTest/sql/schema.sql") + "\"");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            this.m_Server = Process.Start(psi);
            string Line = this.m_Server.StandardOutput.ReadLine();
            if (Line == null || !Line.StartsWith("listening"))
            {
                throw new InvalidOperationException("SQL Server stand-in did not start: " + Line);
            }

            GlobalConstants.ServerName = "127.0.0.1," + Port;
            GlobalConstants.DBaseName = "PaperDB";
            GlobalConstants.UserName = "sa";
            GlobalConstants.Password = "PaperDB";
            GlobalConstants.LoginUser = new User("测试员");

            // xdg-open 的替代：记下交给它的文件（像 xdg-open 那样，文件不存在时以 2 退出）
            string Bin = Path.Combine(Path.GetTempPath(), "paperbin-" + Port);
            Directory.CreateDirectory(Bin);
            this.m_OpenLog = Path.Combine(Bin, "opened.log");
            // The shim appends its first argument to the log before testing that the file exists,
            // so calls with missing files are logged too and then exit with 2.
            File.WriteAllText(Path.Combine(Bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> " + this.m_OpenLog + "\n[ -f \"$1\" ] || exit 2\n");
            Process.Start("chmod", "+x " + Path.Combine(Bin, "xdg-open")).WaitForExit();
            // Processes started later inherit this PATH, so the program finds the shim before any
            // other xdg-open.
            Environment.SetEnvironmentVariable("PATH", Bin + ":" + Environment.GetEnvironmentVariable("PATH"));
            // Runs only after the settings above, because it builds its DataService from
            // GlobalConstants.
            SeedBank.Run();

            ManualResetEvent Ready = new ManualResetEvent(false);
            this.m_UiThread = new Thread(delegate ()
            {
                this.m_Host = new Form();
                this.m_Host.ShowInTaskbar = false;
                System.Windows.Forms.Timer Closer = new System.Windows.Forms.Timer();
                Closer.Interval = 100;
                // Both run on the UI thread between messages, so they also see windows opened
                // while Work is blocked in a modal call.
                Closer.Tick += delegate { this.CloseMessageBoxes(); this.HandleDialogs(); };
                Closer.Start();
                this.m_Host.Load += delegate { Ready.Set(); };
                Application.Run(this.m_Host);
            });
            this.m_UiThread.SetApartmentState(ApartmentState.STA);
            this.m_UiThread.IsBackground = true;
            this.m_UiThread.Start();
            // Ensures m_Host exists and can take BeginInvoke before the constructor returns.
            Ready.WaitOne();
        }

        #region 方法
        /// <summary>
        /// 在界面线程上执行，等它结束（模态窗口里的计时器照常运行）
        /// </summary>
        public void Ui(Action Work)
        {
            Exception Error = null;
            IAsyncResult Result = this.m_Host.BeginInvoke((MethodInvoker)delegate
            {
                try { Work(); }
                catch (Exception ex) { Error = ex; }
            });
            if (!Result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(120)))
            {
                throw new TimeoutException("UI work did not finish");
            }
            if (Error == null && this.m_DialogErrors.Count > 0)
            {
                Error = this.m_DialogErrors[0];
            }
            this.m_DialogErrors.Clear();
            if (Error != null)
            {
                throw new Exception("UI work failed", Error);
            }
            // Handlers registered with OnDialog but never matched fail the call. The queue is
            // cleared first so that the next Ui call starts empty.
            if (this.m_Dialogs.Count > 0)
            {
                Type Missing = this.m_Dialogs[0].Key;
                this.m_Dialogs.Clear();
                throw new Exception("dialog never opened: " + Missing.Name);
            }
        }

        /// <summary>
        /// 下一个打开的 T 类对话框交给 Handler 处理（在界面线程上，对话框已显示）
        /// </summary>
        public void OnDialog<T>(Action<T> Handler) where T : Form
        {
            // Register before calling Ui. Each entry takes one dialog, and entries of the same
            // type are used in registration order.
            this.m_Dialogs.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), delegate (Form f) { Handler((T)f); }));
        }

        /// <summary>
        /// 把新显示的对话框交给等待它的处理；处理出错时关闭对话框并记下错误
        /// </summary>
        private void HandleDialogs()
        {
            foreach (Form f in OpenForms())
            {
                if (!f.Visible || this.m_Handled.Contains(f)) continue;
                // Compares the exact runtime type, so a subclass of the registered type is not
                // taken.
                int i = this.m_Dialogs.FindIndex(delegate (KeyValuePair<Type, Action<Form>> d) { return d.Key == f.GetType(); });
                if (i < 0) continue;
                Action<Form> Handler = this.m_Dialogs[i].Value;
                this.m_Dialogs.RemoveAt(i);
                this.m_Handled.Add(f);
                // Posted rather than called, so the handler runs after this tick, inside the
                // dialog's own modal loop. Closing the dialog on error lets a ShowDialog call
                // blocked in Work return.
                f.BeginInvoke((MethodInvoker)delegate
                {
                    try { Handler(f); }
                    catch (Exception ex) { this.m_DialogErrors.Add(ex); f.Close(); }
                });
            }
        }

        /// <summary>
        /// 交给 xdg-open 的文件（含不存在的）
        /// </summary>
        public List<string> Opened()
        {
            return File.Exists(this.m_OpenLog) ? new List<string>(File.ReadAllLines(this.m_OpenLog)) : new List<string>();
        }

        /// <summary>
        /// 让界面线程处理积压的消息（包括计时器）
        /// </summary>
        public static void Pump(int Milliseconds)
        {
            DateTime End = DateTime.Now.AddMilliseconds(Milliseconds);
            while (DateTime.Now < End)
            {
                // DoEvents handles only the calling thread's queue, so this pumps the UI thread
                // only when called from Ui work.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// 记下并关闭打开着的消息框
        /// </summary>
        private void CloseMessageBoxes()
        {
            // Copied first because closing a form removes it from Application.OpenForms during the
            // loop.
            foreach (Form f in new List<Form>(OpenForms()))
            {
                if (f.GetType().Name == "MessageBoxForm")
                {
                    lock (this.Messages)
                    {
                        this.Messages.Add(MessageText(f));
                    }
                    // The box returns Answer to the code that showed it, so a Yes/No question gets
                    // Yes only while a test has set Answer to Yes.
                    f.DialogResult = this.Answer;
                    f.Close();
                }
            }
        }

        /// <summary>
        /// 当前打开的窗口
        /// </summary>
        public static List<Form> OpenForms()
        {
            List<Form> Forms = new List<Form>();
            foreach (Form f in Application.OpenForms)
            {
                Forms.Add(f);
            }
            return Forms;
        }

        /// <summary>
        /// 消息框的正文
        /// </summary>
        private static string MessageText(Form f)
        {
            System.Reflection.FieldInfo Field = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            // Reads the private field msgbox_text by reflection; if the form has no such field,
            // the window caption is recorded instead.
            return Field != null ? (string)Field.GetValue(f) : f.Text;
        }

        /// <summary>
        /// 取出并清空已记下的消息
        /// </summary>
        public List<string> TakeMessages()
        {
            lock (this.Messages)
            {
                List<string> Taken = new List<string>(this.Messages);
                this.Messages.Clear();
                return Taken;
            }
        }

        private static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return Port;
        }

        private static string FindRoot()
        {
            string Dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(Dir, "Directory.Build.props")))
            {
                // The trailing slash is trimmed so that GetDirectoryName gives the parent. If no
                // ancestor holds Directory.Build.props, the walk reaches null and Path.Combine
                // throws.
                Dir = Path.GetDirectoryName(Dir.TrimEnd('/'));
            }
            return Dir;
        }

        public void Dispose()
        {
            // 程序的对话框用 ShowDialog 打开后不释放；在界面还在时释放并回收，免得退出时才终结
            this.Ui(delegate
            {
                foreach (Form f in this.m_Handled) f.Dispose();
                GC.Collect();
            });
            GC.WaitForPendingFinalizers();
            try { this.m_Server.Kill(); } catch { }
        }
        #endregion
    }

    /// <summary>
    /// 共用同一个替身数据库和界面线程的测试
    /// </summary>
    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture>
    {
    }
}
