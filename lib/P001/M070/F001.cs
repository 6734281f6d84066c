/*
 * Lets the user pick an Excel file, reads its first worksheet through ExcelFile.Read, and rebuilds
 * it as a table whose columns use the English field names of the map given to the constructor.
 * ReadFile keeps only headers that match a mapped caption or English name, checks the required
 * fields, copies the rows and stores the result in importTable. The Import button then raises
 * importEvent with a copy of that table.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace P001.M070
{
    /// <summary>
    /// 从箱送单:读取用户选择的Excel文件,按栏位对照表(英文名→中文表头)换成英文栏位名,再经 importEvent 交给单据
    /// </summary>
    public partial class F001 : Form
    {
        ///<summary>导入事件的委托:表的栏位为对照表的英文名</summary>
        public delegate void ImportEvent(DataTable dt);

        ///<summary>用户按"导入"时引发;引发后由单据关闭本窗口</summary>
        public event ImportEvent importEvent;

        ///<summary>栏位对照:键为英文栏位名(ENName),值为Excel中文表头(CHName)</summary>
        Hashtable fieldMap;

        ///<summary>本用户已暂存、尚未导入的明细(ImportTable)</summary>
        DataTable stagedTable;

        ///<summary>读取并换好栏位名的资料</summary>
        DataTable importTable;

        ///<summary>必须有的栏位(在对照表中时):款号、尺码</summary>
        static readonly string[] RequiredFields = { "GoodsCode", "SizeName" };

        /// <summary>
        /// 以栏位对照表与已暂存的明细建立窗口
        /// </summary>
        public F001(Hashtable fieldMap, DataTable stagedTable)
        {
            InitializeComponent();
            // A null map becomes empty, so FindField matches nothing and ReadFile reports that
            // there are no importable columns.
            this.fieldMap = fieldMap ?? new Hashtable();
            this.stagedTable = stagedTable;

            if (stagedTable != null && stagedTable.Rows.Count > 0)
                lbl_Info.Text = "已暂存未导入的明细 " + stagedTable.Rows.Count + " 行";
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
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    txt_FileName.Text = dialog.FileName;
                    // Picking a file reads it at once; the Read button rereads whatever path is
                    // typed in the box.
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
        /// 读取Excel文件的第一个工作表,把表头为中文名(或英文名)的栏位换成英文名,显示在表格中
        /// </summary>
        private void ReadFile()
        {
            string fileName = txt_FileName.Text.Trim();
            if (fileName == "")
            {
                MessageBox.Show("请选择要导入的Excel文件!", "从箱送单");
                return;
            }

            DataTable excel;
            try
            {
                excel = ExcelFile.Read(fileName, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show("读取Excel文件失败:" + ex.Message, "从箱送单");
                return;
            }

            DataTable table = new DataTable("Import");
            ArrayList sourceColumns = new ArrayList();
            foreach (DataColumn column in excel.Columns)
            {
                string field = FindField(column.ColumnName);
                // Unmapped headers are dropped. When two headers resolve to one field, such as one
                // equal to its caption and another equal to its English name, only the first is
                // kept.
                if (field == null || table.Columns.Contains(field))
                    continue;
                DataColumn target = table.Columns.Add(field, typeof(string));
                target.Caption = Caption(field);
                // sourceColumns stays parallel to the new table's columns, so index i means the
                // same column in both when the rows are copied below.
                sourceColumns.Add(column);
            }

            foreach (string field in RequiredFields)
            {
                // A required field is enforced only when the map defines it.
                if (fieldMap.ContainsKey(field) && !table.Columns.Contains(field))
                {
                    MessageBox.Show("Excel文件缺少栏位:" + Caption(field), "从箱送单");
                    return;
                }
            }
            // Reached when no header matched, which includes an empty map or a sheet without any
            // non-blank row.
            if (table.Columns.Count == 0)
            {
                MessageBox.Show("Excel文件中没有可导入的栏位!", "从箱送单");
                return;
            }

            foreach (DataRow source in excel.Rows)
            {
                DataRow row = table.NewRow();
                for (int i = 0; i < sourceColumns.Count; i++)
                    row[i] = source[(DataColumn)sourceColumns[i]];
                table.Rows.Add(row);
            }

            // importTable is replaced only after every check has passed, so a failed read leaves
            // the earlier data and grid in place.
            importTable = table;
            gv_Data.DataSource = importTable;
            foreach (DataGridViewColumn column in gv_Data.Columns)
                column.HeaderText = importTable.Columns[column.DataPropertyName].Caption;
            lbl_Info.Text = "共 " + importTable.Rows.Count + " 行";
        }

        /// <summary>
        /// Excel表头对应的英文栏位名:先比中文名,再比英文名;都不是时为null
        /// </summary>
        private string FindField(string header)
        {
            string text = header.Trim();
            foreach (DictionaryEntry entry in fieldMap)
            {
                // Captions are checked across the whole map before any English name, so a caption
                // match wins; both checks trim and ignore case.
                if (string.Equals(Convert.ToString(entry.Value).Trim(), text, StringComparison.OrdinalIgnoreCase))
                    return entry.Key.ToString();
            }
            foreach (DictionaryEntry entry in fieldMap)
            {
                if (string.Equals(entry.Key.ToString().Trim(), text, StringComparison.OrdinalIgnoreCase))
                    return entry.Key.ToString();
            }
            return null;
        }

        /// <summary>
        /// 英文栏位名的中文表头
        /// </summary>
        private string Caption(string field)
        {
            // A field missing from the map gives null, which Convert.ToString turns into an empty
            // string, so the field name is shown instead.
            string caption = Convert.ToString(fieldMap[field]);
            return caption == "" ? field : caption;
        }

        /// <summary>
        /// 把读取的资料交给单据;成功时单据在事件中关闭本窗口,所以之后不再碰控件
        /// </summary>
        private void btn_Import_Click(object sender, EventArgs e)
        {
            if (importTable == null || importTable.Rows.Count == 0)
            {
                MessageBox.Show("没有可导入的资料,请先选择Excel文件!", "从箱送单");
                return;
            }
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
