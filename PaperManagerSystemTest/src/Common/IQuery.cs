using System;
using System.Collections.Generic;
using System.Data;

namespace Common
{
    /// <summary>
    /// 数据查询接口
    /// </summary>
    public interface IQuery
    {
        /// <summary>
        /// 按表名、字段和条件查询数据
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="Fields">字段列表</param>
        /// <param name="Where">查询条件</param>
        /// <returns>查询结果</returns>
        DataSet QueryData(string TableName, List<string> Fields, string Where);
        /// <summary>
        /// 按SQL语句查询数据
        /// </summary>
        /// <param name="SqlCommandText">SQL语句</param>
        /// <returns>查询结果</returns>
        DataSet QueryData(string SqlCommandText);
    }
}
