// Stand-in for the report designer/renderer that the product's DevReport printing used (the real
// renderer cannot be had here). It renders a report's data (title, header fields, lines, totals)
// as a plain text file in an output folder ("printing"), and shows that text in a window
// ("preview" and "design").
// Output folder: appSettings key "ReportOutputFolder" of the program's config file; default: a
// folder "reports" beside the program.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;

namespace ReportStub
{
    /// <summary>
    /// 一份报表的数据:标题、表头栏位、明细行与合计
    /// </summary>
    public class ReportDocument
    {
        ///<summary>报表名称(样板名),也用作文件名开头</summary>
        public string ReportName { get; set; }
        ///<summary>标题</summary>
        public string Title { get; set; }
        ///<summary>表头栏位(名称, 值),按加入顺序</summary>
        public List<KeyValuePair<string, string>> Fields { get; private set; }
        ///<summary>明细行</summary>
        public DataTable Lines { get; set; }
        ///<summary>明细的列(栏位名, 标题),按加入顺序;为空时用 Lines 的全部列</summary>
        public List<KeyValuePair<string, string>> Columns { get; private set; }
        ///<summary>合计(名称, 值)</summary>
        public List<KeyValuePair<string, string>> Totals { get; private set; }
        ///<summary>文件名中报表名称后的部分,如单据编号</summary>
        public string FileKey { get; set; }

        ///<summary>空报表</summary>
        public ReportDocument()
        {
            Fields = new List<KeyValuePair<string, string>>();
            Columns = new List<KeyValuePair<string, string>>();
            Totals = new List<KeyValuePair<string, string>>();
        }

        ///<summary>加一个表头栏位</summary>
        public void AddField(string caption, object value)
        {
            Fields.Add(new KeyValuePair<string, string>(caption, TextReport.FormatValue(value)));
        }

        ///<summary>加一列明细</summary>
        public void AddColumn(string columnName, string caption)
        {
            Columns.Add(new KeyValuePair<string, string>(columnName, caption));
        }

        ///<summary>加一项合计</summary>
        public void AddTotal(string caption, object value)
        {
            Totals.Add(new KeyValuePair<string, string>(caption, TextReport.FormatValue(value)));
        }
    }

    /// <summary>
    /// 把报表数据排成文字并写入输出文件夹
    /// </summary>
    public static class TextReport
    {
        ///<summary>最近写出的报表文件</summary>
        public static string LastFile { get; private set; }

        ///<summary>输出文件夹:设置 ReportOutputFolder,默认程序旁的 reports</summary>
        public static string OutputFolder
        {
            get
            {
                string folder = ConfigurationManager.AppSettings["ReportOutputFolder"];
                if (string.IsNullOrWhiteSpace(folder))
                    folder = "reports";
                if (!Path.IsPathRooted(folder))
                    folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
                return folder;
            }
        }

        ///<summary>把报表写成文字文件,返回文件路径</summary>
        public static string WriteFile(ReportDocument doc)
        {
            string folder = OutputFolder;
            Directory.CreateDirectory(folder);
            string name = doc.ReportName;
            if (!string.IsNullOrEmpty(doc.FileKey))
                name += "_" + doc.FileKey;
            name += "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff", CultureInfo.InvariantCulture) + ".txt";
            foreach (char c in Path.GetInvalidFileNameChars())
                name = name.Replace(c, '_');
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, Render(doc), new UTF8Encoding(true));
            LastFile = path;
            return path;
        }

        ///<summary>把报表排成文字</summary>
        public static string Render(ReportDocument doc)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(doc.Title);
            sb.AppendLine(new string('=', Math.Max(20, Width(doc.Title))));
            foreach (KeyValuePair<string, string> f in doc.Fields)
                sb.AppendLine(f.Key + ": " + f.Value);
            sb.AppendLine();

            List<KeyValuePair<string, string>> columns = doc.Columns;
            if (columns.Count == 0 && doc.Lines != null)
            {
                columns = new List<KeyValuePair<string, string>>();
                foreach (DataColumn dc in doc.Lines.Columns)
                    columns.Add(new KeyValuePair<string, string>(dc.ColumnName, dc.ColumnName));
            }
            if (doc.Lines != null && columns.Count > 0)
            {
                List<string[]> rows = new List<string[]>();
                string[] head = new string[columns.Count];
                for (int i = 0; i < columns.Count; i++)
                    head[i] = columns[i].Value;
                foreach (DataRow dr in doc.Lines.Rows)
                {
                    if (dr.RowState == DataRowState.Deleted)
                        continue;
                    string[] cells = new string[columns.Count];
                    for (int i = 0; i < columns.Count; i++)
                        cells[i] = FormatValue(dr[columns[i].Key]);
                    rows.Add(cells);
                }
                int[] widths = new int[columns.Count];
                for (int i = 0; i < columns.Count; i++)
                {
                    widths[i] = Width(head[i]);
                    foreach (string[] cells in rows)
                        widths[i] = Math.Max(widths[i], Width(cells[i]));
                }
                AppendRow(sb, head, widths);
                int total = 0;
                foreach (int w in widths)
                    total += w + 2;
                sb.AppendLine(new string('-', total));
                foreach (string[] cells in rows)
                    AppendRow(sb, cells, widths);
                sb.AppendLine(new string('-', total));
            }
            foreach (KeyValuePair<string, string> t in doc.Totals)
                sb.AppendLine(t.Key + ": " + t.Value);
            return sb.ToString();
        }

        ///<summary>值的显示文字:日期只到日(有时间时到秒),小数去掉多余的零</summary>
        public static string FormatValue(object value)
        {
            if (value == null || value == DBNull.Value)
                return "";
            if (value is DateTime)
            {
                DateTime d = (DateTime)value;
                return d.TimeOfDay == TimeSpan.Zero ? d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            if (value is decimal)
                return ((decimal)value).ToString("0.####", CultureInfo.InvariantCulture);
            if (value is double || value is float)
                return Convert.ToDouble(value).ToString("0.####", CultureInfo.InvariantCulture);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        ///<summary>一行:各格按显示宽度补空格(中文算两格)</summary>
        static void AppendRow(StringBuilder sb, string[] cells, int[] widths)
        {
            for (int i = 0; i < cells.Length; i++)
            {
                sb.Append(cells[i]);
                if (i < cells.Length - 1)
                    sb.Append(' ', widths[i] - Width(cells[i]) + 2);
            }
            sb.AppendLine();
        }

        ///<summary>文字的显示宽度,全角字符算2</summary>
        static int Width(string s)
        {
            int w = 0;
            foreach (char c in s ?? "")
                w += c >= 0x1100 && (c <= 0x115F || (c >= 0x2E80 && c <= 0xA4CF) || (c >= 0xAC00 && c <= 0xD7A3) || (c >= 0xF900 && c <= 0xFAFF) || (c >= 0xFE30 && c <= 0xFE4F) || (c >= 0xFF00 && c <= 0xFF60) || (c >= 0xFFE0 && c <= 0xFFE6)) ? 2 : 1;
            return w;
        }
    }
}
