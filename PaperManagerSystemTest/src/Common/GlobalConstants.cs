using System;

namespace Common
{
    /// <summary>
    /// 全局常量：数据库连接参数和当前登录用户，程序启动时由配置文件填写
    /// </summary>
    public static class GlobalConstants
    {
        #region 数据库连接参数
        /// <summary>
        /// 数据库服务器名
        /// </summary>
        public static string ServerName;
        /// <summary>
        /// 数据库名
        /// </summary>
        public static string DBaseName;
        /// <summary>
        /// 数据库用户名
        /// </summary>
        public static string UserName;
        /// <summary>
        /// 数据库密码
        /// </summary>
        public static string Password;
        #endregion

        #region 登录用户
        /// <summary>
        /// 当前登录用户，ToString返回用户名
        /// </summary>
        public static User LoginUser;
        #endregion
    }
}
