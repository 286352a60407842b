// 替身说明：本程序代替 Microsoft SQL Server。它在本机端口上讲 Mono 的 System.Data.SqlClient
// 所用的那部分 TDS 7.4 协议，把每条语句改写成 SQLite 能懂的样子，在一个 SQLite 文件上执行。
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandIn
{
    /// <summary>
    /// 程序入口：解析命令行，准备数据库文件，然后接受连接
    /// </summary>
    internal static class Program
    {
        #region 入口

        /// <summary>
        /// 用法：SqlServerStandIn.exe --db 文件 --schema 脚本路径 [--port 端口]
        /// </summary>
        private static int Main(string[] args)
        {
            string dbPath = null;
            string schemaPath = null;
            int port = 1433;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--db": dbPath = args[i + 1]; break;
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--schema": schemaPath = args[i + 1]; break;
                }
            }
            if (dbPath == null || schemaPath == null)
            {
                Console.Error.WriteLine("usage: mono SqlServerStandIn.exe --db FILE --schema PATH [--port N]");
                return 2;
            }

            // 新文件先经由本服务自己的改写路径跑一遍建库脚本
            bool isNew = !File.Exists(dbPath) || new FileInfo(dbPath).Length == 0;
            SqliteStore store = new SqliteStore(dbPath);
            if (isNew)
            {
                store.RunScript(File.ReadAllText(schemaPath));
            }

            // Only the loopback address is bound, so unlike SQL Server, which can take remote
            // connections, this accepts clients on the same machine only.
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + port);
            Console.Out.Flush();
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                TdsSession session = new TdsSession(client, store);
                Thread thread = new Thread(session.Run);
                thread.IsBackground = true;
                thread.Start();
            }
        }

        #endregion
    }
}
