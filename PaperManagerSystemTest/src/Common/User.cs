/*
 * Holds a login user's name, fixed at construction, so GlobalConstants.LoginUser gives that name
 * wherever it is turned into a string.
 */
using System;

namespace Common
{
    /// <summary>
    /// 登录用户
    /// </summary>
    public class User
    {
        #region 私有字段
        /// <summary>
        /// Nothing reassigns this after the constructor.
        /// </summary>
        private string m_UserName;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="userName">用户名</param>
        public User(string userName)
        {
            this.m_UserName = userName;
        }
        #endregion

        #region 方法
        /// <summary>
        /// 返回用户名
        /// </summary>
        /// <returns>用户名</returns>
        public override string ToString()
        {
            // A null userName makes this return null.
            return this.m_UserName;
        }
        #endregion
    }
}
