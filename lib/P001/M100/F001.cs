/*
 * Warehouse picker dialog. On Load it queries the warehouse table through the remote data access
 * object and binds the table's default DataView to the grid. Typing in the filter box narrows that
 * view with a RowFilter on code or name. Double-clicking a row or pressing OK copies the current
 * row into StoID, StoName and StoCode and closes with DialogResult.OK. Cancelling leaves StoID at
 * -1 and both strings empty.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ClientSys;
using RemotingUtility;

namespace P001.M100
{
    /// <summary>
    /// 选择仓库:列出FOT_Storage,确定后由 StoID、StoName、StoCode 取得所选仓库
    /// </summary>
    public partial class F001 : Form
    {
        ///<summary>仓库列表</summary>
        DataView storages;

        /// <summary>
        /// 建立窗口
        /// </summary>
        public F001()
        {
            InitializeComponent();
            // These are the values a caller reads when no warehouse was chosen.
            StoID = -1;
            StoName = "";
            StoCode = "";

            // With AutoGenerateColumns off, only these two columns show; StoID stays in the bound
            // rows without a column.
            AddColumn("StoCode", "仓库编码", 120);
            AddColumn("StoName", "仓库名称", 220);
        }

        ///<summary>窗口标题,如"重设仓库"、"默认仓库"</summary>
        public string Caption
        {
            get { return Text; }
            set { Text = value; }
        }

        ///<summary>所选仓库的ID,未选时为-1</summary>
        public int StoID { get; private set; }

        ///<summary>所选仓库的名称</summary>
        public string StoName { get; private set; }

        ///<summary>所选仓库的编码</summary>
        public string StoCode { get; private set; }

        /// <summary>
        /// 加入一个表格栏位
        /// </summary>
        private void AddColumn(string field, string caption, int width)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = field;
            column.DataPropertyName = field;
            column.HeaderText = caption;
            column.Width = width;
            gv_Storage.Columns.Add(column);
        }

        /// <summary>
        /// 读取仓库列表
        /// </summary>
        private void F001_Load(object sender, EventArgs e)
        {
            try
            {
                IRDataAccess da = User.RemotingFactory.CreatePDataAccess();
                DataTable table = da.DataSetLoad(User.HostName, "FOT_Storage",
                    "select StoID, StoCode, StoName from FOT_Storage order by StoCode").Tables[0];
                // Keeping the DataView lets the filter box change RowFilter without reloading.
                storages = table.DefaultView;
                gv_Storage.DataSource = storages;
            }
            catch (Exception ex)
            {
                // On failure storages stays null, so filtering does nothing and OK reports that no
                // warehouse is selected.
                MessageBox.Show("读取仓库资料失败:" + ex.Message, Text);
            }
        }

        /// <summary>
        /// 按编码或名称筛选仓库
        /// </summary>
        private void txt_Filter_TextChanged(object sender, EventArgs e)
        {
            if (storages == null)
                return;
            StringBuilder text = new StringBuilder();
            // Escapes the text for a LIKE expression: *, %, [ and ] are wrapped in brackets so
            // they match literally, and a single quote is doubled. For example, input 50% becomes
            // 50[%].
            foreach (char c in txt_Filter.Text.Trim())
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    text.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    text.Append("''");
                else
                    text.Append(c);
            }
            // Empty text clears the filter; otherwise a row matches when the text appears anywhere
            // in its code or name.
            storages.RowFilter = text.Length == 0 ? "" : "StoCode like '%" + text + "%' or StoName like '%" + text + "%'";
        }

        /// <summary>
        /// 双击一行即选定该仓库
        /// </summary>
        private void gv_Storage_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, so double-clicking a column header selects
            // nothing.
            if (e.RowIndex >= 0)
                btn_OK_Click(sender, EventArgs.Empty);
        }

        /// <summary>
        /// 取得当前行的仓库并以OK关闭
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            DataGridViewRow current = gv_Storage.CurrentRow;
            // CurrentRow is null when the grid is unbound or the filter hides every row.
            DataRowView row = current == null ? null : current.DataBoundItem as DataRowView;
            if (row == null)
            {
                MessageBox.Show("请选择仓库!", Text);
                return;
            }

            // The properties are set before DialogResult, so they are ready when ShowDialog
            // returns OK.
            StoID = Convert.ToInt32(row["StoID"]);
            StoName = Convert.ToString(row["StoName"]);
            StoCode = Convert.ToString(row["StoCode"]);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
