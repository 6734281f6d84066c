/*
 * Shows the text rendering of a report template's data in a read-only, non-wrapping text box with
 * a monospaced font. The caption and the text both come from DevPrint, which uses the same title
 * lookup and table choice as template printing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DevReport
{
    /// <summary>
    /// 报表样板窗口:显示以样板排出的数据(报表设计器的替身只有文字报表,见 stubs/Report)
    /// </summary>
    public class TemplateForm : Form
    {
        ///<summary>显示报表文字的文本框</summary>
        public TextBox ReportText { get; private set; }

        ///<summary>报表样板窗口:编号 reportNumber,样板 defaultTemplateName,数据 data</summary>
        public TemplateForm(string reportNumber, string defaultTemplateName, DataSet data)
        {
            Text = "报表样板 - " + DevPrint.TemplateTitle(reportNumber) + " (" + reportNumber + " " + defaultTemplateName + ")";
            Size = new Size(900, 600);
            StartPosition = FormStartPosition.CenterScreen;
            ReportText = new TextBox();
            ReportText.Multiline = true;
            ReportText.ReadOnly = true;
            ReportText.WordWrap = false;
            ReportText.ScrollBars = ScrollBars.Both;
            ReportText.Dock = DockStyle.Fill;
            ReportText.Font = ReportStub.ReportViewForm.MonoFont();
            // Line breaks are first reduced to "\n" and then expanded to Environment.NewLine. Text
            // with either "\r\n" or bare "\n" then shows as separate lines, without doubled
            // carriage returns.
            ReportText.Text = DevPrint.RenderTemplate(reportNumber, defaultTemplateName, data).Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            Controls.Add(ReportText);
        }
    }
}
