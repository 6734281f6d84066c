// Stand-in for the report renderer's preview/designer window: shows the text a report was
// rendered to (see TextReport.cs), read-only, in a fixed-width font.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ReportStub
{
    /// <summary>
    /// 报表预览窗口:显示排好的报表文字
    /// </summary>
    public class ReportViewForm : Form
    {
        ///<summary>显示报表文字的文本框</summary>
        public TextBox ReportText { get; private set; }

        ///<summary>报表文件路径(未写文件时为空)</summary>
        public string FilePath { get; private set; }

        ///<summary>等宽字体:有"文泉驿等宽微米黑"(中文占两个半角宽)时用它,否则用系统的等宽字体</summary>
        public static Font MonoFont()
        {
            Font font = new Font("WenQuanYi Micro Hei Mono", 10f);
            if (font.Name == "WenQuanYi Micro Hei Mono")
                return font;
            font.Dispose();
            return new Font(FontFamily.GenericMonospace, 10f);
        }

        ///<summary>以标题 caption 显示报表文字 text(filePath 为报表文件,可为空)</summary>
        public ReportViewForm(string caption, string text, string filePath)
        {
            FilePath = filePath;
            Text = caption;
            Size = new Size(900, 600);
            StartPosition = FormStartPosition.CenterScreen;
            ReportText = new TextBox();
            ReportText.Multiline = true;
            ReportText.ReadOnly = true;
            ReportText.WordWrap = false;
            ReportText.ScrollBars = ScrollBars.Both;
            ReportText.Dock = DockStyle.Fill;
            ReportText.Font = MonoFont();
            ReportText.Text = (text ?? "").Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            Controls.Add(ReportText);
            if (!string.IsNullOrEmpty(filePath))
            {
                Label lbl = new Label();
                lbl.Dock = DockStyle.Bottom;
                lbl.Height = 22;
                lbl.Text = "文件: " + filePath;
                Controls.Add(lbl);
            }
        }
    }
}
