/*
 * Builds report documents for sheets and for caller-supplied template data, then writes them to a
 * file, previews, exports or shows them for design. For a sheet report, the sheet type is found
 * from the report name, the header row is read with the type's header select, and the lines come
 * from LoadLines. SheetDocument turns the header and lines into fields, columns and totals. A
 * template report uses the table named "R"+number or the first table. When the data looks like one
 * header row plus a lines table, it falls back to the sheet layout. Output is rendered through
 * TextReport and shown in ReportViewForm.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ClientSys;
using ClientUtility;
using RemotingUtility;
using ReportStub;

namespace DevReport
{
    /// <summary>
    /// 报表打印:单据报表(按报表名读出单据的表头与表身)与报表样板(调用方给出数据);
    /// 报表由 stubs/Report 的文字报表替身排出:打印写成文件,预览与设计在窗口中显示
    /// </summary>
    public static class DevPrint
    {
        /// <summary>
        /// Each entry is {header column, caption}, in print order. A field is printed only when the
        /// header table has that column.
        /// </summary>
        static readonly string[][] HeaderFields =
        {
            new[] { "SheetCode", "单据编号" },
            new[] { "SheetDate", "单据日期" },
            new[] { "StatusID", "状态" },
            new[] { "RelName", "供应商" },
            new[] { "StoName", "仓库" },
            new[] { "MakerName", "制单人" },
            new[] { "AuditorName", "审核人" },
            new[] { "YourRef", "你方参考" },
            new[] { "MyRef", "我方参考" },
            new[] { "Remark", "备注" },
            new[] { "PrintCount", "打印次数" },
        };

        /// <summary>
        /// Each entry is {line column, caption}. Some captions repeat (款号, 品名). SheetDocument skips
        /// a column once doc.Columns already holds an entry whose Value equals its caption, so
        /// GoodsCode is listed and GoodsGroupCode is not when both exist.
        /// </summary>
        static readonly string[][] LineColumns =
        {
            new[] { "GCodeCode", "商品编码" },
            new[] { "GoodsCode", "款号" },
            new[] { "GoodsName", "品名" },
            new[] { "GoodsGroupCode", "款号" },
            new[] { "GoodsGroupName", "品名" },
            new[] { "ColorName", "颜色" },
            new[] { "SizeName", "尺码" },
            new[] { "Unit", "单位" },
            new[] { "StoName", "仓库" },
            new[] { "Quantity", "数量" },
            new[] { "AdjBalQuantity", "调整数量" },
            new[] { "Price", "单价" },
            new[] { "Discount", "折扣" },
            new[] { "BuyPrice", "进价" },
            new[] { "BuyDiscount", "进价折扣" },
            new[] { "NewBuyPrice", "新进价" },
            new[] { "NewBuyDiscount", "新折扣" },
            new[] { "Amount", "金额" },
            new[] { "Remark", "备注" },
        };

        ///<summary>
        ///打印单据报表 reportName(如 "R040.M020.R40020"),args[0] 为单据ID;
        ///op 为 MyDialogResult 的值:0 打印(写文件)、1 预览、2 导出、3 设计、4 取消
        ///</summary>
        public static void PrintDevReport(int op, string reportName, params object[] args)
        {
            // Cancel returns before any lookup or data access, so nothing is read or shown.
            if (op == (int)MyDialogResult.Cancel)
                return;
            SheetTypeInfo info = SheetTypeInfo.ByNameDigits(reportName);
            // An unknown report name or a missing sheet ID argument shows a not-found message
            // instead of throwing.
            if (info == null || args == null || args.Length == 0)
            {
                MessageBox.Show("报表样板" + reportName + "不存在!", "提示");
                return;
            }
            // args[0] goes through Convert.ToInt32, so both 125 and "125" select sheet 125, while
            // a non-numeric value throws.
            ReportDocument doc = SheetReport(User.RemotingFactory.CreatePDataAccess(), info, reportName, Convert.ToInt32(args[0]));
            // Print only writes the file. Preview writes it and passes the path to the window, and
            // Export writes it and reports the path. Design and any other value not listed, such
            // as 5, open the window without a file.
            switch (op)
            {
                case (int)MyDialogResult.Print:
                    TextReport.WriteFile(doc);
                    break;
                case (int)MyDialogResult.Preview:
                    Show(doc, TextReport.WriteFile(doc), "预览");
                    break;
                case (int)MyDialogResult.Export:
                    MessageBox.Show("报表已导出到:" + TextReport.WriteFile(doc), "导出");
                    break;
                default:
                    Show(doc, null, "设计");
                    break;
            }
        }

        ///<summary>以报表样板 defaultTemplateName(编号 reportNumber)打印 data:数据取表 "R"+编号,没有时取第一个表</summary>
        public static void PrintDevReport_Tempalte(PrintOperateType op, string reportNumber, string defaultTemplateName, DataSet data)
        {
            ReportDocument doc = TemplateReport(reportNumber, defaultTemplateName, data);
            // Print and ReportPrint only write the file, and DesignView shows the window without a
            // file. Every other value, such as Preview, PrintPreview or DesignPreview, writes the
            // file and shows it with its path.
            switch (op)
            {
                case PrintOperateType.Print:
                case PrintOperateType.ReportPrint:
                    TextReport.WriteFile(doc);
                    break;
                case PrintOperateType.DesignView:
                    Show(doc, null, "设计");
                    break;
                default:
                    Show(doc, TextReport.WriteFile(doc), "预览");
                    break;
            }
        }

        ///<summary>在报表窗口中显示报表</summary>
        static void Show(ReportDocument doc, string file, string action)
        {
            // The window title reads "action - report title (report name)". The window receives
            // the rendered text and the file path, which is null for design.
            ReportViewForm frm = new ReportViewForm(action + " - " + doc.Title + " (" + doc.ReportName + ")", TextReport.Render(doc), file);
            frm.Show();
        }

        ///<summary>单据报表:表头取自头表,表身取自 Search 存储过程(F001单据)或表身表</summary>
        static ReportDocument SheetReport(IRDataAccess da, SheetTypeInfo info, string reportName, int sheetID)
        {
            Hashtable parameters = new Hashtable();
            parameters["@SheetID"] = sheetID;
            // The header select is limited by the main table's SheetID, passed as a parameter. No
            // row means the sheet does not exist, and the exception is left to the caller.
            DataTable header = da.DataSetLoad(User.HostName, info.MainTable,
                info.HeaderSelect + " where " + info.MainTable + ".SheetID = @SheetID", parameters).Tables[0];
            if (header.Rows.Count == 0)
                throw new Exception("单据" + sheetID + "不存在!");
            DataTable lines = LoadLines(da, info, sheetID);
            // A report name ending in _H (any case) selects the landscape layout; here that only
            // adds (横版) to the title.
            string title = info.SheetName + (reportName.EndsWith("_H", StringComparison.OrdinalIgnoreCase) ? "(横版)" : "");
            return SheetDocument(reportName, title, header.Rows[0], lines);
        }

        ///<summary>单据报表的内容:表头栏位、表身行与合计</summary>
        static ReportDocument SheetDocument(string reportName, string title, DataRow h, DataTable lines)
        {
            DataTable header = h.Table;
            ReportDocument doc = new ReportDocument();
            doc.ReportName = reportName;
            doc.Title = title;
            // FileKey is the sheet code when the header has that column, otherwise an empty
            // string.
            doc.FileKey = header.Columns.Contains("SheetCode") ? Convert.ToString(h["SheetCode"]) : "";
            foreach (string[] f in HeaderFields)
            {
                if (!header.Columns.Contains(f[0]))
                    continue;
                // StatusID is printed as its status name. RelName is prefixed with RelCode when
                // that column also exists, so code S01 and name X print as "S01 X".
                if (f[0] == "StatusID")
                    doc.AddField(f[1], SheetTypeInfo.StatusName(h[f[0]]));
                else if (f[0] == "RelName" && header.Columns.Contains("RelCode"))
                    doc.AddField(f[1], Convert.ToString(h["RelCode"]) + " " + Convert.ToString(h["RelName"]));
                else
                    doc.AddField(f[1], h[f[0]]);
            }

            // When the lines have Quantity but no Amount, a computed decimal Amount column is
            // added to the caller's table and stays there afterwards. BuyPrice and BuyDiscount
            // take precedence over Price and Discount. For example, BuyPrice 50, BuyDiscount 80
            // and Quantity 3 give 50*80/100*3 = 120.
            if (!lines.Columns.Contains("Amount") && lines.Columns.Contains("Quantity"))
            {
                if (lines.Columns.Contains("BuyPrice") && lines.Columns.Contains("BuyDiscount"))
                    lines.Columns.Add("Amount", typeof(decimal), "BuyPrice*BuyDiscount/100*Quantity");
                else if (lines.Columns.Contains("Price") && lines.Columns.Contains("Discount"))
                    lines.Columns.Add("Amount", typeof(decimal), "Price*Discount/100*Quantity");
            }
            doc.Lines = lines;
            foreach (string[] c in LineColumns)
            {
                if (lines.Columns.Contains(c[0]) && !doc.Columns.Exists(x => x.Value == c[1]))
                    doc.AddColumn(c[0], c[1]);
            }
            // Select() with no filter returns only rows that are not deleted, so the line count
            // excludes deleted rows.
            doc.AddTotal("行数", lines.Select().Length);
            if (lines.Columns.Contains("Quantity"))
                doc.AddTotal("合计数量", Sum(lines, "Quantity"));
            // The amount total is rounded to two decimal places; the quantity total is not
            // rounded.
            if (lines.Columns.Contains("Amount"))
                doc.AddTotal("合计金额", Math.Round(Sum(lines, "Amount"), 2));
            return doc;
        }

        ///<summary>单据的表身:F001单据用 Search_单据类型 存储过程,其他单据读表身表</summary>
        internal static DataTable LoadLines(IRDataAccess da, SheetTypeInfo info, int sheetID)
        {
            // When the sheet type has a search procedure, it is called with @SheetID. If it
            // returns more than one result set, the second is taken as the lines; otherwise the
            // first.
            if (info.SearchProc != null)
            {
                DataSet result = da.ExecuteSPByOutput(User.HostName, info.SearchProc, "@SheetID", sheetID);
                return result.Tables[result.Tables.Count > 1 ? 1 : 0];
            }
            string d = info.DetailTable;
            // Otherwise the detail rows are read with goods group code, goods group name and
            // colour name added by left joins. Lines without a group or colour still appear, and
            // rows are ordered by DetailID.
            string sql = "select " + d + ".*, GoodsGroup.GoodsGroupCode, GoodsGroup.GoodsGroupName, Color.Name AS ColorName from " + d
                + " left join FGT_GoodsGroup AS GoodsGroup on " + d + ".GoodsGroupID = GoodsGroup.GoodsGroupID"
                + " left join FGD_GoodsColor AS Color on " + d + ".ColorID = Color.ID"
                + " where " + d + ".SheetID = @SheetID order by " + d + ".DetailID";
            Hashtable parameters = new Hashtable();
            parameters["@SheetID"] = sheetID;
            return da.DataSetLoad(User.HostName, d, sql, parameters).Tables[0];
        }

        ///<summary>
        ///报表样板:数据有表 "R"+编号时按它列出(只列有值的栏位);
        ///否则第一个表只有一行、且有第二个表时,作为单据打印(第一个表为表头,第二个表为表身)
        ///</summary>
        static ReportDocument TemplateReport(string reportNumber, string templateName, DataSet data)
        {
            // An empty template name falls back to "R"+number as the report name.
            string reportName = string.IsNullOrEmpty(templateName) ? "R" + reportNumber : templateName;
            // The sheet layout is used only when there is no table named "R"+number, there are at
            // least two tables, and the first has exactly one row. For example, [Head with 1 row,
            // Lines] prints as a sheet, while [Head with 2 rows, Lines] prints as a plain list of
            // the first table.
            if (data != null && !data.Tables.Contains("R" + reportNumber) && data.Tables.Count >= 2 && data.Tables[0].Rows.Count == 1)
            {
                // The report number is also tried as a sheet type to get the title; unknown
                // numbers get the template title instead.
                SheetTypeInfo info = SheetTypeInfo.ByType(reportNumber);
                return SheetDocument(reportName, info != null ? info.SheetName : TemplateTitle(reportNumber), data.Tables[0].Rows[0], data.Tables[1]);
            }
            ReportDocument doc = new ReportDocument();
            doc.ReportName = reportName;
            doc.Title = TemplateTitle(reportNumber);
            doc.FileKey = reportNumber;
            doc.AddField("报表样板", reportNumber + " " + templateName);
            doc.AddField("打印日期", DateTime.Now);
            // The table is chosen in this order: the "R"+number table, then the first table, then
            // nothing. With no table, only the template and print-date fields are printed.
            DataTable table = data == null ? null : (data.Tables["R" + reportNumber] ?? (data.Tables.Count > 0 ? data.Tables[0] : null));
            if (table != null)
            {
                doc.Lines = table;
                // Columns are taken in table order. A column is listed only when at least one
                // non-deleted row has a non-null, non-empty value, so fully empty columns are left
                // out.
                foreach (DataColumn column in table.Columns)
                {
                    foreach (DataRow dr in table.Rows)
                    {
                        if (dr.RowState != DataRowState.Deleted && dr[column] != DBNull.Value && Convert.ToString(dr[column]) != "")
                        {
                            doc.AddColumn(column.ColumnName, column.ColumnName);
                            break;
                        }
                    }
                }
                doc.AddTotal("行数", table.Select().Length);
            }
            return doc;
        }

        ///<summary>报表样板的标题</summary>
        internal static string TemplateTitle(string reportNumber)
        {
            // Known label and price-tag numbers get fixed titles. For example, "5081" gives
            // 价签(按款), and any other number such as "7001" gives 报表7001.
            switch (reportNumber)
            {
                case "5080": return "条码标签";
                case "5081": return "价签(按款)";
                case "5082": return "价签(按款色)";
                default: return "报表" + reportNumber;
            }
        }

        /// <summary>
        /// Adds up the column over rows that are not deleted, skipping nulls; an empty table gives
        /// 0. Deleted rows must be skipped because reading their current value throws.
        /// </summary>
        static decimal Sum(DataTable table, string column)
        {
            decimal sum = 0;
            foreach (DataRow dr in table.Rows)
            {
                if (dr.RowState != DataRowState.Deleted && dr[column] != DBNull.Value)
                    sum += Convert.ToDecimal(dr[column]);
            }
            return sum;
        }

        ///<summary>报表样板的文字(样板窗口用)</summary>
        internal static string RenderTemplate(string reportNumber, string templateName, DataSet data)
        {
            // TemplateForm uses this to show the same text that template printing renders for the
            // same arguments.
            return TextReport.Render(TemplateReport(reportNumber, templateName, data));
        }
    }
}
