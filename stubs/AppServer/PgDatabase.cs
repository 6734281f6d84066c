// Part of the AppServer stand-in (application server + SQL Server): runs the adapted statements on PostgreSQL
// through Npgsql and returns ADO.NET tables the way SqlDataAdapter.Fill would (names as spelled, duplicate names
// renamed X1, X2).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Npgsql;
using NpgsqlTypes;

namespace AppServer
{
    /// <summary>
    /// 一个 PostgreSQL 数据库上的执行器
    /// </summary>
    public class PgDatabase
    {
        ///<summary>表的一个栏位</summary>
        public class ColumnInfo
        {
            public string Name;
            public string TypeName;
            public bool HasDefault;
            public bool IsKey;
        }

        readonly string connectionString;

        public PgDatabase(string connectionString)
        {
            this.connectionString = connectionString;
        }

        ///<summary>打开连接并开始事务,执行 work,成功提交、失败回滚;PostgreSQL 错误转为带原消息的异常</summary>
        public T Run<T>(Func<NpgsqlConnection, NpgsqlTransaction, T> work)
        {
            try
            {
                using (NpgsqlConnection conn = new NpgsqlConnection(connectionString))
                {
                    conn.Open();
                    using (NpgsqlTransaction tran = conn.BeginTransaction())
                    {
                        T result = work(conn, tran);
                        tran.Commit();
                        return result;
                    }
                }
            }
            catch (PostgresException ex)
            {
                Console.Error.WriteLine("SQL error: " + ex.Message);
                throw new Exception(ex.MessageText);
            }
            catch (NpgsqlException ex)
            {
                Console.Error.WriteLine("SQL error: " + ex.Message);
                throw new Exception(ex.Message);
            }
        }

        ///<summary>执行一个 T-SQL 批,parameters(可为 null)为参数名(如 "@UserID")到值的对照,传给批中每条语句;
        ///返回最后一个有结果集的语句的结果(没有则为 null),affected 为影响行数</summary>
        public DataTable ExecuteBatch(NpgsqlConnection conn, NpgsqlTransaction tran, string tsql, out int affected, Hashtable parameters = null)
        {
            DataTable last = null;
            affected = 0;
            Dictionary<string, string> words = NameCase.Words(tsql);
            foreach (string sql in TsqlAdapter.Translate(tsql))
            {
                try
                {
                    using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn, tran))
                    {
                        if (parameters != null)
                        {
                            foreach (DictionaryEntry e in parameters)
                                cmd.Parameters.Add(SqlParameter(e.Key.ToString(), e.Value));
                        }
                        using (NpgsqlDataReader reader = cmd.ExecuteReader())
                        {
                            if (reader.FieldCount > 0)
                                last = ReadTable(reader, "Table", words);
                            if (reader.RecordsAffected > 0)
                                affected += reader.RecordsAffected;
                        }
                    }
                }
                catch (PostgresException)
                {
                    Console.Error.WriteLine("SQL: " + sql);
                    throw;
                }
            }
            return last;
        }

        ///<summary>SQL 参数:数字按其类型传入;文字、日期等以未定型文字传入,由语句推定类型(与拼入的字面量相同)</summary>
        static NpgsqlParameter SqlParameter(string name, object value)
        {
            if (value is byte || value is short || value is int || value is long || value is decimal || value is float || value is double)
                return new NpgsqlParameter(name, value);
            return new NpgsqlParameter(name, NpgsqlDbType.Unknown) { Value = TextValue(value) };
        }

        ///<summary>调用函数(存储过程),参数按位置以未定型文字传入;返回全部结果集</summary>
        public List<DataTable> CallProcedure(NpgsqlConnection conn, NpgsqlTransaction tran, string procName, IList values)
        {
            string name = TsqlAdapter.ProcName(procName);
            List<string> marks = new List<string>();
            NpgsqlCommand cmd = new NpgsqlCommand();
            for (int i = 0; i < values.Count; i++)
            {
                marks.Add("$" + (i + 1));
                cmd.Parameters.Add(new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Unknown, Value = TextValue(values[i]) });
            }
            cmd.CommandText = "select * from " + name + "(" + string.Join(", ", marks) + ")";
            cmd.Connection = conn;
            cmd.Transaction = tran;
            List<DataTable> tables = new List<DataTable>();
            List<string> cursors = new List<string>();
            using (cmd)
            using (NpgsqlDataReader reader = cmd.ExecuteReader())
            {
                if (reader.FieldCount == 1 && reader.GetDataTypeName(0) == "refcursor")
                {
                    while (reader.Read())
                    {
                        if (!reader.IsDBNull(0))
                            cursors.Add(reader.GetString(0));
                    }
                }
                else if (reader.FieldCount > 0 && !(reader.FieldCount == 1 && reader.GetDataTypeName(0) == "void"))
                {
                    tables.Add(ReadTable(reader, "Table", null));
                }
            }
            foreach (string c in cursors)
            {
                using (NpgsqlCommand fetch = new NpgsqlCommand("fetch all from \"" + c.Replace("\"", "\"\"") + "\"", conn, tran))
                using (NpgsqlDataReader reader = fetch.ExecuteReader())
                {
                    tables.Add(ReadTable(reader, "Table", null));
                }
            }
            for (int i = 0; i < tables.Count; i++)
                tables[i].TableName = i == 0 ? "Table" : "Table" + i;
            return tables;
        }

        ///<summary>把过程参数值写成文字(DateTime 用 yyyy-MM-dd HH:mm:ss.fff)</summary>
        static object TextValue(object v)
        {
            if (v == null || v is DBNull)
                return DBNull.Value;
            if (v is DateTime)
                return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            if (v is bool)
                return (bool)v ? "true" : "false";
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        ///<summary>读出一个结果集为 DataTable:栏位名还原大小写,重名者加序号(同 SqlDataAdapter);
        ///bigint 结果(sum/count)在值都放得下时作为 int,与 SQL Server 的 sum(int)/count 一致</summary>
        public static DataTable ReadTable(NpgsqlDataReader reader, string tableName, Dictionary<string, string> words)
        {
            DataTable dt = new DataTable(tableName);
            int n = reader.FieldCount;
            Type[] types = new Type[n];
            string[] names = new string[n];
            for (int i = 0; i < n; i++)
            {
                string name = reader.GetName(i);
                if (string.IsNullOrEmpty(name) || name == "?column?")
                    name = "Column" + (i + 1);
                names[i] = NameCase.Restore(name, words);
                Type type;
                try
                {
                    type = reader.GetFieldType(i);
                }
                catch (Exception)
                {
                    type = typeof(string);
                }
                if (type == null || type == typeof(object) || !(type.IsPrimitive || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime) || type == typeof(byte[]) || type == typeof(Guid) || type == typeof(TimeSpan)))
                    type = typeof(string);
                types[i] = type;
            }
            List<object[]> rows = new List<object[]>();
            while (reader.Read())
            {
                object[] values = new object[n];
                for (int i = 0; i < n; i++)
                {
                    object v;
                    try
                    {
                        v = reader.GetValue(i);
                    }
                    catch (InvalidCastException)
                    {
                        v = reader.IsDBNull(i) ? (object)DBNull.Value : reader.GetProviderSpecificValue(i).ToString();
                    }
                    if (v != DBNull.Value && v.GetType() != types[i])
                        v = types[i] == typeof(string) ? Convert.ToString(v, CultureInfo.InvariantCulture) : Convert.ChangeType(v, types[i], CultureInfo.InvariantCulture);
                    values[i] = v;
                }
                rows.Add(values);
            }
            for (int i = 0; i < n; i++)
            {
                // This narrowing applies to every result column whose values arrive as long,
                // including stored bigint columns, not only sum or count results, so the column's
                // type can be int or long depending on the rows returned; a DataTable that
                // SqlDataAdapter fills from a bigint column always has an Int64 column.
                if (types[i] == typeof(long) && rows.All(r => r[i] == DBNull.Value || ((long)r[i] >= int.MinValue && (long)r[i] <= int.MaxValue)))
                {
                    types[i] = typeof(int);
                    foreach (object[] r in rows)
                    {
                        if (r[i] != DBNull.Value)
                            r[i] = (int)(long)r[i];
                    }
                }
                string unique = names[i];
                int k = 1;
                while (dt.Columns.Contains(unique))
                    unique = names[i] + (k++);
                DataColumn col = new DataColumn(unique, types[i]);
                if (types[i] == typeof(DateTime))
                    col.DateTimeMode = DataSetDateTime.Unspecified;
                dt.Columns.Add(col);
            }
            dt.BeginLoadData();
            foreach (object[] r in rows)
                dt.LoadDataRow(r, true);
            dt.EndLoadData();
            return dt;
        }

        ///<summary>数据库表的栏位(名称小写 -> 信息);表不存在时抛出异常</summary>
        public static Dictionary<string, ColumnInfo> GetColumns(NpgsqlConnection conn, NpgsqlTransaction tran, string table)
        {
            Dictionary<string, ColumnInfo> cols = new Dictionary<string, ColumnInfo>(StringComparer.OrdinalIgnoreCase);
            const string sql = @"select a.attname, t.typname, a.atthasdef,
                    coalesce((select true from pg_index i where i.indrelid = c.oid and i.indisprimary and a.attnum = any(i.indkey)), false)
                from pg_class c
                join pg_namespace ns on ns.oid = c.relnamespace and ns.nspname = current_schema()
                join pg_attribute a on a.attrelid = c.oid and a.attnum > 0 and not a.attisdropped
                join pg_type t on t.oid = a.atttypid
                where c.relname = lower(@t) and c.relkind in ('r', 'p')
                order by a.attnum";
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn, tran))
            {
                cmd.Parameters.AddWithValue("t", table);
                using (NpgsqlDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        ColumnInfo c = new ColumnInfo { Name = r.GetString(0), TypeName = r.GetString(1), HasDefault = r.GetBoolean(2), IsKey = r.GetBoolean(3) };
                        cols[c.Name] = c;
                    }
                }
            }
            if (cols.Count == 0)
                throw new Exception("数据库中没有表 " + table);
            return cols;
        }

        ///<summary>按栏位类型建参数并转换值(bool/数字/日期/文字互转)</summary>
        public static NpgsqlParameter MakeParameter(string name, ColumnInfo col, object value)
        {
            NpgsqlParameter p = new NpgsqlParameter(name, ConvertValue(col.TypeName, value));
            switch (col.TypeName)
            {
                case "int2": p.NpgsqlDbType = NpgsqlDbType.Smallint; break;
                case "int4": p.NpgsqlDbType = NpgsqlDbType.Integer; break;
                case "int8": p.NpgsqlDbType = NpgsqlDbType.Bigint; break;
                case "numeric": p.NpgsqlDbType = NpgsqlDbType.Numeric; break;
                case "float4": p.NpgsqlDbType = NpgsqlDbType.Real; break;
                case "float8": p.NpgsqlDbType = NpgsqlDbType.Double; break;
                case "bool": p.NpgsqlDbType = NpgsqlDbType.Boolean; break;
                case "timestamp": p.NpgsqlDbType = NpgsqlDbType.Timestamp; break;
                case "date": p.NpgsqlDbType = NpgsqlDbType.Date; break;
                case "varchar": p.NpgsqlDbType = NpgsqlDbType.Varchar; break;
                case "bpchar": p.NpgsqlDbType = NpgsqlDbType.Char; break;
                case "text": p.NpgsqlDbType = NpgsqlDbType.Text; break;
                default:
                    p.NpgsqlDbType = NpgsqlDbType.Unknown;
                    if (p.Value != DBNull.Value)
                        p.Value = TextValue(p.Value);
                    break;
            }
            return p;
        }

        ///<summary>把值转换为栏位类型对应的 .NET 值</summary>
        static object ConvertValue(string typeName, object v)
        {
            if (v == null || v is DBNull)
                return DBNull.Value;
            CultureInfo inv = CultureInfo.InvariantCulture;
            string s = v as string;
            switch (typeName)
            {
                case "int2":
                case "int4":
                case "int8":
                case "numeric":
                case "float4":
                case "float8":
                    if (s != null && s.Trim().Length == 0)
                        return DBNull.Value;
                    if (v is bool)
                        v = (bool)v ? 1 : 0;
                    if (typeName == "int2")
                        return Convert.ToInt16(s != null ? decimal.Parse(s, inv) : Convert.ToDecimal(v, inv));
                    if (typeName == "int4")
                        return Convert.ToInt32(s != null ? decimal.Parse(s, inv) : Convert.ToDecimal(v, inv));
                    if (typeName == "int8")
                        return Convert.ToInt64(s != null ? decimal.Parse(s, inv) : Convert.ToDecimal(v, inv));
                    if (typeName == "numeric")
                        return Convert.ToDecimal(v, inv);
                    return Convert.ToDouble(v, inv);
                case "bool":
                    if (v is bool)
                        return v;
                    if (s != null)
                    {
                        string t = s.Trim().ToLowerInvariant();
                        return t == "1" || t == "true" || t == "y" || t == "yes";
                    }
                    return Convert.ToDecimal(v, inv) != 0;
                case "timestamp":
                case "date":
                    if (v is DateTime)
                        return v;
                    if (s != null && s.Trim().Length == 0)
                        return DBNull.Value;
                    return Convert.ToDateTime(v, inv);
                case "varchar":
                case "bpchar":
                case "text":
                    if (v is DateTime)
                        return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.fff", inv);
                    if (v is bool)
                        return (bool)v ? "1" : "0";
                    return Convert.ToString(v, inv);
                default:
                    return v;
            }
        }

        ///<summary>加双引号的名称</summary>
        public static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        ///<summary>把 DataTable 中已修改的行按行状态写入同名表;新增行取回数据库填入的默认值</summary>
        public static void SaveTable(NpgsqlConnection conn, NpgsqlTransaction tran, DataTable table, DataRowState state)
        {
            Dictionary<string, ColumnInfo> cols = GetColumns(conn, tran, table.TableName);
            List<DataColumn> physical = table.Columns.Cast<DataColumn>().Where(c => cols.ContainsKey(c.ColumnName) && c.Expression == "").ToList();
            List<DataColumn> keys = table.PrimaryKey.Where(c => cols.ContainsKey(c.ColumnName)).ToList();
            if (keys.Count == 0)
                keys = physical.Where(c => cols[c.ColumnName].IsKey).ToList();
            string tableName = Quote(table.TableName.ToLowerInvariant());
            foreach (DataRow row in table.Rows.Cast<DataRow>().Where(r => r.RowState == state).ToList())
            {
                using (NpgsqlCommand cmd = new NpgsqlCommand { Connection = conn, Transaction = tran })
                {
                    if (state == DataRowState.Added)
                    {
                        List<DataColumn> used = physical.Where(c => !(row.IsNull(c) && cols[c.ColumnName].HasDefault)).ToList();
                        List<string> names = new List<string>();
                        List<string> marks = new List<string>();
                        for (int i = 0; i < used.Count; i++)
                        {
                            ColumnInfo ci = cols[used[i].ColumnName];
                            names.Add(Quote(ci.Name));
                            marks.Add("@p" + i);
                            cmd.Parameters.Add(MakeParameter("p" + i, ci, row[used[i]]));
                        }
                        cmd.CommandText = "insert into " + tableName + " (" + string.Join(", ", names) + ") values (" + string.Join(", ", marks) + ") returning *";
                        using (NpgsqlDataReader r = cmd.ExecuteReader())
                        {
                            if (r.Read())
                            {
                                for (int i = 0; i < r.FieldCount; i++)
                                {
                                    DataColumn dc = table.Columns[r.GetName(i)];
                                    if (dc == null || dc.ReadOnly || dc.Expression != "" || r.IsDBNull(i))
                                        continue;
                                    if (row.IsNull(dc))
                                        row[dc] = Convert.ChangeType(r.GetValue(i), dc.DataType, CultureInfo.InvariantCulture);
                                }
                            }
                        }
                        continue;
                    }
                    if (keys.Count == 0)
                        throw new Exception("表 " + tableName + " 没有主键,不能更新或删除");
                    List<string> where = new List<string>();
                    for (int i = 0; i < keys.Count; i++)
                    {
                        ColumnInfo ci = cols[keys[i].ColumnName];
                        where.Add(Quote(ci.Name) + " = @k" + i);
                        cmd.Parameters.Add(MakeParameter("k" + i, ci, row[keys[i], DataRowVersion.Original]));
                    }
                    if (state == DataRowState.Deleted)
                    {
                        cmd.CommandText = "delete from " + tableName + " where " + string.Join(" and ", where);
                    }
                    else
                    {
                        List<string> sets = new List<string>();
                        for (int i = 0; i < physical.Count; i++)
                        {
                            DataColumn dc = physical[i];
                            if (Equals(row[dc, DataRowVersion.Original], row[dc, DataRowVersion.Current]))
                                continue;
                            ColumnInfo ci = cols[dc.ColumnName];
                            sets.Add(Quote(ci.Name) + " = @p" + i);
                            cmd.Parameters.Add(MakeParameter("p" + i, ci, row[dc]));
                        }
                        if (sets.Count == 0)
                            continue;
                        cmd.CommandText = "update " + tableName + " set " + string.Join(", ", sets) + " where " + string.Join(" and ", where);
                    }
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
