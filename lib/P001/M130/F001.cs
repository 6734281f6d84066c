/*
 * Shows the rows of an Excel file in a read-only grid and passes a copy of them to whoever
 * subscribes to importEvent. Browsing for a file reads it at once, and the Read button re-reads
 * whatever path is in the text box. Both go through ReadFile, which calls ExcelFile.Read with
 * _SheetName and replaces importTable only when the read succeeds and returns columns. Import then
 * needs a non-empty importTable. The staged table passed to the constructor is used only for the
 * first text of the info label.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using P001.M070;

namespace P001.M130
{
    /// <summary>
    /// 批量导入:读取用户选择的Excel文件(表头为中文),经 importEvent 交给单据,由单据按供应商生成多张单据
    /// </summary>
    public partial class F001 : Form
    {
        ///<summary>导入事件的委托:表的栏位为Excel的中文表头</summary>
        public delegate void ImportEvent(DataTable dt);

        ///<summary>用户按"导入"时引发;引发后由单据关闭本窗口</summary>
        public event ImportEvent importEvent;

        ///<summary>本用户已暂存、尚未导入的单据表头(ImportMainTable)</summary>
        DataTable stagedTable;

        ///<summary>读取的资料</summary>
        DataTable importTable;

        ///<summary>单据类型(如"40010");Excel中有同名工作表时读取该工作表,否则读取第一个工作表</summary>
        public string _SheetName { get; set; }

        ///<summary>导入样板的文件名(如"Order.xls"),作为选择文件时的默认文件名</summary>
        public string FileName { get; set; }

        /// <summary>
        /// 以已暂存的单据表头建立窗口
        /// </summary>
        public F001(DataTable stagedTable)
        {
            // Must run first: lbl_Info is created inside InitializeComponent, so setting its Text
            // earlier would throw a NullReferenceException.
            InitializeComponent();
            this.stagedTable = stagedTable;

            // A null table and an empty table both fall through to the prompt; for example, 3
            // staged rows show a count of 3 instead.
            if (stagedTable != null && stagedTable.Rows.Count > 0)
                lbl_Info.Text = "已暂存未导入的单据 " + stagedTable.Rows.Count + " 张";
            else
                lbl_Info.Text = "请选择要导入的Excel文件";
        }

        /// <summary>
        /// 选择Excel文件并读取
        /// </summary>
        private void btn_Browse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = "选择Excel文件";
                dialog.Filter = "Excel文件(*.xls;*.xlsx)|*.xls;*.xlsx|所有文件(*.*)|*.*";
                // Only the name part is used, so "C:\Temp\Order.xls" pre-fills just "Order.xls"
                // and does not choose the folder.
                if (!string.IsNullOrEmpty(FileName))
                    dialog.FileName = Path.GetFileName(FileName);
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    txt_FileName.Text = dialog.FileName;
                    ReadFile();
                }
            }
        }

        /// <summary>
        /// 读取文件框中的Excel文件
        /// </summary>
        private void btn_Read_Click(object sender, EventArgs e)
        {
            ReadFile();
        }

        /// <summary>
        /// 读取Excel文件并显示在表格中
        /// </summary>
        private void ReadFile()
        {
            // Trimming makes a path of only spaces count as empty.
            string fileName = txt_FileName.Text.Trim();
            if (fileName == "")
            {
                MessageBox.Show("请选择要导入的Excel文件!", "批量导入");
                return;
            }

            DataTable table;
            try
            {
                // Any exception from the read is shown and the method returns, so importTable and
                // the grid keep their previous contents.
                table = ExcelFile.Read(fileName, _SheetName);
            }
            catch (Exception ex)
            {
                MessageBox.Show("读取Excel文件失败:" + ex.Message, "批量导入");
                return;
            }
            // Only a table with no columns is rejected; one with columns but zero rows is shown,
            // and Import then refuses it.
            if (table.Columns.Count == 0)
            {
                MessageBox.Show("Excel文件中没有资料!", "批量导入");
                return;
            }

            // importTable is assigned only after every check has passed, so a failed read never
            // clears data that was read earlier.
            importTable = table;
            gv_Data.DataSource = importTable;
            lbl_Info.Text = "共 " + importTable.Rows.Count + " 行";
        }

        /// <summary>
        /// 把读取的资料交给单据;成功时单据在事件中关闭本窗口,所以之后不再碰控件
        /// </summary>
        private void btn_Import_Click(object sender, EventArgs e)
        {
            if (importTable == null || importTable.Rows.Count == 0)
            {
                MessageBox.Show("没有可导入的资料,请先选择Excel文件!", "批量导入");
                return;
            }

            // With no subscriber nothing happens and no message is shown; DataTable.Copy gives the
            // subscriber its own rows, separate from the table bound to the grid.
            if (importEvent != null)
                importEvent(importTable.Copy());
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
