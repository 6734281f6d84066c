/*
 * Runs a stored procedure through the app server and merges the line rows it returns into a form's
 * DataSet. TargetTable picks the destination: it prefers the detail table of the sheet type whose
 * five digits appear in the procedure name, and otherwise takes the table that shares the most
 * column names.
 */
using System;
using System.Collections;
using System.Data;
using ClientSys;

namespace ClientUtility
{
    /// <summary>
    /// 以存储过程取数据填入窗体的 DataSet
    /// </summary>
    public static class DataManage
    {
        ///<summary>执行存储过程 procName(如 "[Search_40010]"),把结果(单据的表身)填入 ds 的表身表;出错时抛出</summary>
        public static void DataExport(DataSet ds, string procName, ArrayList paramNames, ArrayList paramValues)
        {
            // paramNames must hold only strings, or the cast to string[] throws. The names travel
            // as one comma-separated string, paired by position with paramValues.
            string names = string.Join(",", (string[])paramNames.ToArray(typeof(string)));
            DataSet result = User.RemotingFactory.CreatePDataAccess().ExecuteSPByOutput(User.HostName, procName, names, paramValues.ToArray());
            if (result == null || result.Tables.Count == 0)
                return;
            // One result set holds the lines; with two, the first is the header and the second the lines.
            DataTable lines = result.Tables[result.Tables.Count > 1 ? 1 : 0];
            string target = TargetTable(ds, procName, lines);
            if (target == null)
                return;
            // Columns the typed table computes (Amount, DiscPrice ...) cannot take values.
            DataTable table = ds.Tables[target];
            // Walking backwards keeps RemoveAt from shifting columns that have not been visited
            // yet.
            for (int i = lines.Columns.Count - 1; i >= 0; i--)
            {
                DataColumn column = table.Columns[lines.Columns[i].ColumnName];
                if (column != null && !string.IsNullOrEmpty(column.Expression))
                    lines.Columns.RemoveAt(i);
            }
            lines.TableName = target;
            // Merge finds the table by its name; under the default schema action, columns the
            // target lacks are added to it.
            ds.Merge(lines);
        }

        ///<summary>表身表名:按存储过程名中的单据类型,否则取栏位最相合的表</summary>
        static string TargetTable(DataSet ds, string procName, DataTable lines)
        {
            SheetTypeInfo info = SheetTypeInfo.ByNameDigits(procName);
            if (info != null && ds.Tables.Contains(info.DetailTable))
                return info.DetailTable;
            string best = null;
            int bestCount = 0;
            foreach (DataTable table in ds.Tables)
            {
                int count = 0;
                foreach (DataColumn column in lines.Columns)
                    if (table.Columns.Contains(column.ColumnName))
                        count++;
                // The strict > keeps the earlier table on a tie. If no table shares any column
                // name, the result is null and DataExport merges nothing.
                if (count > bestCount)
                {
                    best = table.TableName;
                    bestCount = count;
                }
            }
            return best;
        }
    }
}
