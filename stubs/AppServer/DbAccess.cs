// Stand-in for the direct database access (DBUtil.IDbAccess) to the local and the head-office SQL Server;
// here one object per PostgreSQL database, published by the AppServer stand-in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DBUtil;
using Npgsql;

namespace AppServer
{
    /// <summary>
    /// 本地库或总部库的直接访问对象(通过 Remoting 发布)
    /// </summary>
    public class DbAccess : MarshalByRefObject, IDbAccess
    {
        readonly PgDatabase db;

        public DbAccess(PgDatabase db)
        {
            this.db = db;
        }

        ///<summary>服务对象常驻,不过期</summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        ///<summary>第一行第一列的字符串,无行或为空值时为空串</summary>
        public string GetFirstColumnString(string sql, bool isProcedure = false)
        {
            return db.Run((conn, tran) =>
            {
                int affected;
                DataTable dt = db.ExecuteBatch(conn, tran, sql, out affected);
                if (dt == null || dt.Rows.Count == 0 || dt.Columns.Count == 0 || dt.Rows[0].IsNull(0))
                    return "";
                return dt.Rows[0][0].ToString();
            });
        }

        ///<summary>执行查询</summary>
        public DataTable GetDataTable(string sql)
        {
            return db.Run((conn, tran) =>
            {
                int affected;
                return db.ExecuteBatch(conn, tran, sql, out affected) ?? new DataTable("Table");
            });
        }

        ///<summary>执行更新语句,返回影响行数</summary>
        public int ExecuteSql(string sql)
        {
            return db.Run((conn, tran) =>
            {
                int affected;
                db.ExecuteBatch(conn, tran, sql, out affected);
                return affected;
            });
        }

        ///<summary>插入一行:键为栏位名(不分大小写),值按栏位类型转换后以参数传入</summary>
        public int AddData(string tableName, Hashtable fieldValues)
        {
            return db.Run((conn, tran) =>
            {
                Dictionary<string, PgDatabase.ColumnInfo> cols = PgDatabase.GetColumns(conn, tran, tableName);
                List<string> names = new List<string>();
                List<string> marks = new List<string>();
                using (NpgsqlCommand cmd = new NpgsqlCommand { Connection = conn, Transaction = tran })
                {
                    int i = 0;
                    foreach (DictionaryEntry e in fieldValues)
                    {
                        PgDatabase.ColumnInfo ci;
                        if (!cols.TryGetValue(e.Key.ToString(), out ci))
                            throw new Exception("表 " + tableName + " 中没有栏位 " + e.Key);
                        names.Add(PgDatabase.Quote(ci.Name));
                        marks.Add("@p" + i);
                        cmd.Parameters.Add(PgDatabase.MakeParameter("p" + i, ci, e.Value));
                        i++;
                    }
                    cmd.CommandText = "insert into " + PgDatabase.Quote(tableName.ToLowerInvariant()) + " (" + string.Join(", ", names) + ") values (" + string.Join(", ", marks) + ")";
                    return cmd.ExecuteNonQuery();
                }
            });
        }
    }
}
