/*
 * Reads one worksheet from an .xls or .xlsx file into a DataTable whose columns are all strings.
 * Read opens the file, moves the reader to the requested sheet or back to the first, and hands it
 * to ReadSheet. ReadSheet takes the first non-blank row as the header and turns every cell into
 * text through CellText.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using ExcelDataReader;

namespace P001.M070
{
    /// <summary>
    /// 读取Excel文件(.xls/.xlsx)的一个工作表:第一行非空行为表头,其余行为资料,所有栏位均为文字
    /// </summary>
    internal static class ExcelFile
    {
        /// <summary>
        /// 读取名为sheetName的工作表(空或不存在时读取第一个工作表),栏位名为表头文字,整行空白的资料行略过
        /// </summary>
        internal static DataTable Read(string fileName, string sheetName)
        {
            // FileShare.ReadWrite lets the file be opened while another process still has it open
            // for writing.
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                if (!string.IsNullOrEmpty(sheetName))
                {
                    // 找到指定名称的工作表;找不到时回到第一个工作表
                    bool found = false;
                    // A do-while is used because the reader already sits on the first sheet, which
                    // must be checked before NextResult moves on; names are compared trimmed and
                    // ignoring case.
                    do
                    {
                        if (string.Equals((reader.Name ?? "").Trim(), sheetName.Trim(), StringComparison.OrdinalIgnoreCase))
                        {
                            found = true;
                            break;
                        }
                    }
                    while (reader.NextResult());

                    // When nothing matched, NextResult has run past the last sheet, so Reset is
                    // needed to return to the first one.
                    if (!found)
                        reader.Reset();
                }
                return ReadSheet(reader);
            }
        }

        /// <summary>
        /// 读取读取器当前所在的工作表
        /// </summary>
        static DataTable ReadSheet(IExcelDataReader reader)
        {
            DataTable table = new DataTable(reader.Name ?? "Sheet1");
            // Null until the header row is read; afterwards it maps each reader column to its
            // table column, or to -1 for a blank header.
            int[] columnIndex = null;

            while (reader.Read())
            {
                int count = reader.FieldCount;
                string[] values = new string[count];
                bool empty = true;
                for (int i = 0; i < count; i++)
                {
                    values[i] = CellText(reader.GetValue(i));
                    if (values[i] != "")
                        empty = false;
                }
                if (empty)
                    continue;

                if (columnIndex == null)
                {
                    // 表头:空白表头的栏位不读,重复的表头加上序号
                    columnIndex = new int[count];
                    for (int i = 0; i < count; i++)
                    {
                        columnIndex[i] = -1;
                        if (values[i] == "")
                            continue;
                        string name = values[i];
                        int n = 1;
                        while (table.Columns.Contains(name))
                        {
                            n++;
                            // Repeated headers get a counter starting at 2, so three "Qty" headers
                            // become Qty, Qty2 and Qty3.
                            name = values[i] + n.ToString();
                        }
                        table.Columns.Add(name, typeof(string));
                        columnIndex[i] = table.Columns.Count - 1;
                    }
                    continue;
                }

                DataRow row = table.NewRow();
                bool hasValue = false;
                // Cells to the right of the header's width are dropped.
                for (int i = 0; i < count && i < columnIndex.Length; i++)
                {
                    if (columnIndex[i] < 0)
                        continue;
                    row[columnIndex[i]] = values[i];
                    if (values[i] != "")
                        hasValue = true;
                }
                // A row whose only non-blank cells lie under blank headers is skipped too.
                if (!hasValue)
                    continue;
                for (int c = 0; c < table.Columns.Count; c++)
                {
                    // Columns the row did not reach get an empty string, so the table never holds
                    // DBNull.
                    if (row.IsNull(c))
                        row[c] = "";
                }
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>
        /// 单元格的值转为文字:整数不带小数点,日期为 yyyy-MM-dd[ HH:mm:ss],文字去掉首尾空白
        /// </summary>
        internal static string CellText(object value)
        {
            if (value == null || value == DBNull.Value)
                return "";
            if (value is double)
            {
                double d = (double)value;
                // Whole numbers below 1e15 print without a fraction, so 12.0 gives "12" while 12.5
                // keeps its decimal part in the current culture; the bound keeps the long cast in
                // range.
                if (Math.Abs(d) < 1e15 && d == Math.Floor(d))
                    return ((long)d).ToString(CultureInfo.CurrentCulture);
                return d.ToString(CultureInfo.CurrentCulture);
            }
            if (value is DateTime)
            {
                DateTime t = (DateTime)value;
                // A value at exactly midnight is written as a bare date.
                return t.TimeOfDay == TimeSpan.Zero ? t.ToString("yyyy-MM-dd") : t.ToString("yyyy-MM-dd HH:mm:ss");
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture).Trim();
        }
    }
}
