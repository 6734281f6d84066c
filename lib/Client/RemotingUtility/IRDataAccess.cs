using System;
using System.Collections;
using System.Data;

namespace RemotingUtility
{
    /// <summary>
    /// 应用服务器的数据访问接口(Remoting代理),第一个参数总是 User.HostName
    /// </summary>
    public interface IRDataAccess
    {
        ///<summary>执行SQL,结果表命名为tableName;也用于UPDATE语句</summary>
        DataSet DataSetLoad(string hostName, string tableName, string sql);

        ///<summary>执行带参数的SQL,结果表命名为tableName;parameters 的键为参数名(如"@UserID"),值为参数值</summary>
        DataSet DataSetLoad(string hostName, string tableName, string sql, Hashtable parameters);

        ///<summary>执行不返回结果的SQL批</summary>
        int ExecuteSQL(string hostName, string sql);

        ///<summary>按参数名(逗号分隔)依次传入值执行存储过程,返回全部结果集</summary>
        DataSet ExecuteSPByOutput(string hostName, string procName, string paramNames, params object[] values);

        ///<summary>执行存储过程,返回第一个结果表</summary>
        DataTable LoadSP(string hostName, string tableName, string procName, ArrayList paramNames, ArrayList paramValues);

        ///<summary>取得新单据的"ID,编号"</summary>
        string GetSerialNumber(string hostName, int locationID, string tableName);

        ///<summary>标量查询:第一行第一列</summary>
        object GetFieldValue(string hostName, string sql);

        ///<summary>按行状态把DataSet中已修改的表写回数据库(表名即数据库表名),返回新增行的数据</summary>
        DataSet SaveDataSet(string hostName, DataSet changes);
    }
}
