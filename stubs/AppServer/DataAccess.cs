// Stand-in for the application server's data access object (RemotingUtility.IRDataAccess) that ran the forms'
// T-SQL on SQL Server; here it runs it on PostgreSQL through the T-SQL adapter.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Npgsql;
using RemotingUtility;

namespace AppServer
{
    /// <summary>
    /// 应用服务器的数据访问对象(通过 Remoting 发布)
    /// </summary>
    public class DataAccess : MarshalByRefObject, IRDataAccess
    {
        readonly PgDatabase db;

        public DataAccess(PgDatabase db)
        {
            this.db = db;
        }

        ///<summary>服务对象常驻,不过期</summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        ///<summary>执行SQL,结果表命名为tableName;也用于UPDATE语句(返回空DataSet)</summary>
        public DataSet DataSetLoad(string hostName, string tableName, string sql)
        {
            return DataSetLoad(hostName, tableName, sql, null);
        }

        ///<summary>执行带参数的SQL(parameters:参数名如"@UserID" -> 值),结果表命名为tableName</summary>
        public DataSet DataSetLoad(string hostName, string tableName, string sql, Hashtable parameters)
        {
            return db.Run((conn, tran) =>
            {
                int affected;
                DataTable dt = db.ExecuteBatch(conn, tran, sql, out affected, parameters);
                DataSet ds = new DataSet();
                if (dt != null)
                {
                    dt.TableName = string.IsNullOrEmpty(tableName) ? "Table" : tableName;
                    ds.Tables.Add(dt);
                }
                return ds;
            });
        }

        ///<summary>执行不返回结果的SQL批,返回影响行数</summary>
        public int ExecuteSQL(string hostName, string sql)
        {
            return db.Run((conn, tran) =>
            {
                int affected;
                db.ExecuteBatch(conn, tran, sql, out affected);
                return affected;
            });
        }

        ///<summary>按参数名依次传入值执行存储过程(函数),返回全部结果集(Table, Table1, ...)</summary>
        public DataSet ExecuteSPByOutput(string hostName, string procName, string paramNames, params object[] values)
        {
            return db.Run((conn, tran) =>
            {
                DataSet ds = new DataSet();
                foreach (DataTable dt in db.CallProcedure(conn, tran, procName, values ?? new object[0]))
                    ds.Tables.Add(dt);
                return ds;
            });
        }

        ///<summary>执行存储过程,返回第一个结果表(没有时为 null)</summary>
        public DataTable LoadSP(string hostName, string tableName, string procName, ArrayList paramNames, ArrayList paramValues)
        {
            return db.Run((conn, tran) =>
            {
                List<DataTable> tables = db.CallProcedure(conn, tran, procName, paramValues ?? new ArrayList());
                if (tables.Count == 0)
                    return null;
                DataTable dt = tables[0];
                dt.TableName = string.IsNullOrEmpty(tableName) ? procName.Trim('[', ']') : tableName;
                return dt;
            });
        }

        ///<summary>为某地点的单据主表分配新单据ID与编号,返回"ID,编号"</summary>
        public string GetSerialNumber(string hostName, int locationID, string tableName)
        {
            string key = tableName.Trim().Trim('[', ']').ToLowerInvariant();
            return db.Run((conn, tran) =>
            {
                PgDatabase.GetColumns(conn, tran, key);
                int maxID;
                using (NpgsqlCommand cmd = new NpgsqlCommand("select coalesce(max(SheetID), 0) from " + PgDatabase.Quote(key), conn, tran))
                    maxID = Convert.ToInt32(cmd.ExecuteScalar());
                int sheetID = Math.Max(NextNumber(conn, tran, key, -1), maxID + 1);
                using (NpgsqlCommand cmd = new NpgsqlCommand("update SYS_SerialNumber set LastNo = @n where TableName = @t and LocID = -1", conn, tran))
                {
                    cmd.Parameters.AddWithValue("n", sheetID);
                    cmd.Parameters.AddWithValue("t", key);
                    cmd.ExecuteNonQuery();
                }
                int no = NextNumber(conn, tran, key, locationID);
                return sheetID.ToString(CultureInfo.InvariantCulture) + "," + locationID.ToString(CultureInfo.InvariantCulture) + no.ToString("D6", CultureInfo.InvariantCulture);
            });
        }

        ///<summary>计数表中(表,地点)的下一个号(加锁递增)</summary>
        static int NextNumber(NpgsqlConnection conn, NpgsqlTransaction tran, string table, int locID)
        {
            const string sql = @"insert into SYS_SerialNumber (TableName, LocID, LastNo) values (@t, @l, 1)
                on conflict (TableName, LocID) do update set LastNo = SYS_SerialNumber.LastNo + 1
                returning LastNo";
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn, tran))
            {
                cmd.Parameters.AddWithValue("t", table);
                cmd.Parameters.AddWithValue("l", locID);
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        ///<summary>标量查询:第一行第一列(无行时为 null)</summary>
        public object GetFieldValue(string hostName, string sql)
        {
            return db.Run((conn, tran) =>
            {
                int affected;
                DataTable dt = db.ExecuteBatch(conn, tran, sql, out affected);
                if (dt == null || dt.Rows.Count == 0 || dt.Columns.Count == 0)
                    return null;
                return dt.Rows[0][0];
            });
        }

        ///<summary>按行状态把DataSet中已修改的表写回数据库(一个事务:先倒序删除,再顺序新增,再倒序修改),返回写入后的变更数据</summary>
        public DataSet SaveDataSet(string hostName, DataSet changes)
        {
            return db.Run((conn, tran) =>
            {
                List<DataTable> tables = changes.Tables.Cast<DataTable>().ToList();
                for (int i = tables.Count - 1; i >= 0; i--)
                {
                    if (tables[i].Rows.Count > 0)
                        PgDatabase.SaveTable(conn, tran, tables[i], DataRowState.Deleted);
                }
                foreach (DataTable dt in tables)
                {
                    if (dt.Rows.Count > 0)
                        PgDatabase.SaveTable(conn, tran, dt, DataRowState.Added);
                }
                for (int i = tables.Count - 1; i >= 0; i--)
                {
                    if (tables[i].Rows.Count > 0)
                        PgDatabase.SaveTable(conn, tran, tables[i], DataRowState.Modified);
                }
                return changes;
            });
        }
    }
}
