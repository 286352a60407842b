using System;
using System.Diagnostics;

namespace Common
{
    /// <summary>
    /// 用系统关联的程序打开文档
    /// </summary>
    public static class DocumentViewer
    {
        #region 方法
        /// <summary>
        /// 打开文档。Mono 的 Process.Start 不把非可执行文件交给 xdg-open（只报“Access denied”），
        /// 所以在 Unix 上直接调用 xdg-open，路径中的反斜杠按 Mono 的解析换成“/”。
        /// </summary>
        /// <param name="FileName">文档路径</param>
        /// <returns>打开文档的进程</returns>
        public static Process Open(string FileName)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                return Process.Start("xdg-open", "\"" + FileName.Replace('\\', '/') + "\"");
            }
            return Process.Start(FileName);
        }
        #endregion
    }
}
