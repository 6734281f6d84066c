using System;
using System.Collections;
using System.Data;

namespace DBUtil
{
    /// <summary>
    /// 直接访问本地库或总部库的接口
    /// </summary>
    public interface IDbAccess
    {
        ///<summary>第一行第一列的字符串,无行时为空串</summary>
        string GetFirstColumnString(string sql, bool isProcedure = false);

        ///<summary>执行查询</summary>
        DataTable GetDataTable(string sql);

        ///<summary>执行更新语句</summary>
        int ExecuteSql(string sql);

        ///<summary>插入一行,键为栏位名</summary>
        int AddData(string tableName, Hashtable fieldValues);
    }
}
