using System;

namespace Common
{
    /// <summary>
    /// 数据管理接口：创建、删除、更新
    /// </summary>
    /// <typeparam name="T">数据类型</typeparam>
    public interface IDataManager<T>
    {
        /// <summary>
        /// 创建一条数据
        /// </summary>
        /// <param name="Data">将要创建的数据</param>
        /// <returns>创建成功返回true；反之返回false</returns>
        bool Create(T Data);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="Data">将要删除的数据</param>
        /// <returns>删除的数据</returns>
        T Delete(T Data);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="Data">将要更新的数据</param>
        /// <returns>更新成功返回true；反之返回false</returns>
        bool Update(T Data);
    }
}
