/*
 * Caches the sale-type rows (ID, Code, Name, ordered by ID) in a static DataSet named SyncData.
 * The first read queries the application server through the remoting proxy, and later reads return
 * the same object.
 */
using System;
using System.Data;
using ClientSys;

namespace ClientUtility
{
    /// <summary>
    /// 客户端缓存的基础资料(表 BD_SaleType),第一次取用时从数据库读
    /// </summary>
    public static class SyncData
    {
        static DataSet dataSet;

        ///<summary>基础资料:表 "BD_SaleType"(ID, Code, Name)</summary>
        public static DataSet DataSet
        {
            get
            {
                // The query runs only while the cache is null, so later changes on the server are
                // not picked up by this process.
                if (dataSet == null)
                {
                    DataSet result = new DataSet("SyncData");
                    result.Merge(User.RemotingFactory.CreatePDataAccess().DataSetLoad(User.HostName, "BD_SaleType",
                        "select ID, Code, Name from BD_SaleType order by ID").Tables[0]);
                    // The cache is assigned only after Merge succeeds, so a failed query leaves it
                    // null and the next read tries again.
                    dataSet = result;
                }
                return dataSet;
            }
        }
    }
}
