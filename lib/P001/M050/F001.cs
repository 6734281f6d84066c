/*
 * Shows the event history of one sheet in a read-only grid. The constructor stores the sheet type
 * and ID and sets the window and label text. On load, LoadEvents fetches rows from the
 * P001_SheetEvent procedure and adds a readable event-name column. It then binds the grid and uses
 * the static lookup tables to relabel, hide and format its columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ClientSys;
using RemotingUtility;

namespace P001.M050
{
    /// <summary>
    /// 查看事件:列出一张单据在BP_SheetEvent中的事件(新建、保存、过账、取消……)
    /// </summary>
    public partial class F001 : Form
    {
        ///<summary>单据类型,如"40010"</summary>
        string sheetTypeId;

        ///<summary>单据ID</summary>
        int sheetId;

        ///<summary>事件类型的名称</summary>
        static readonly Dictionary<int, string> EventNames = new Dictionary<int, string>
        {
            { 0, "新建" }, { 1, "保存" }, { 2, "过账" }, { 3, "撤消过账" }, { 4, "取消" },
            { 5, "撤消取消" }, { 6, "过帐失败" }, { 7, "错误审核" }, { 8, "完成" }
        };

        ///<summary>栏位的中文标题</summary>
        static readonly Dictionary<string, string> Captions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "EventTime", "时间" }, { "EventName", "事件" }, { "UserName", "操作员" }, { "UserID", "操作员ID" },
            { "Remark", "备注" }, { "SheetCode", "单据编号" }, { "SheetTypeName", "单据类型" }
        };

        ///<summary>不显示的栏位</summary>
        static readonly string[] HiddenColumns = { "EventID", "EventTypeID", "SheetID", "SheetTypeID" };

        /// <summary>
        /// 以单据类型、类型名称、单据ID及单据编号建立窗口
        /// </summary>
        public F001(string sheetTypeId, string sheetTypeName, int sheetId, string sheetCode)
        {
            InitializeComponent();
            // The type and ID are kept only for LoadEvents, which runs later when the form loads;
            // the name and code are used just for the captions below.
            this.sheetTypeId = sheetTypeId;
            this.sheetId = sheetId;
            Text = "查看事件 - " + sheetTypeName + " " + sheetCode;
            lbl_Sheet.Text = "单据:" + sheetTypeName + "    编号:" + sheetCode;
        }

        /// <summary>
        /// 打开时读取事件
        /// </summary>
        private void F001_Load(object sender, EventArgs e)
        {
            LoadEvents();
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 读取本单据的事件并显示,事件类型显示为名称
        /// </summary>
        private void LoadEvents()
        {
            DataTable table;
            try
            {
                IRDataAccess da = User.RemotingFactory.CreatePDataAccess();
                // The two values follow the order of the parameter names in the comma list. A
                // result with no tables yields an empty table, so the grid still binds.
                DataSet result = da.ExecuteSPByOutput(User.HostName, "P001_SheetEvent", "@SheetTypeID,@SheetID", sheetTypeId, sheetId);
                table = result.Tables.Count > 0 ? result.Tables[0] : new DataTable();
            }
            catch (Exception ex)
            {
                // On failure the grid stays unbound and the form stays open but empty.
                MessageBox.Show("读取单据事件失败:" + ex.Message, "查看事件");
                return;
            }

            if (table.Columns.Contains("EventTypeID"))
            {
                DataColumn name = table.Columns.Add("EventName", typeof(string));
                // EventTypeID already exists, so the table has at least two columns here and the
                // name lands at ordinal 1: if the first column is EventTime, EventName comes right
                // after it.
                name.SetOrdinal(Math.Min(1, table.Columns.Count - 1));
                foreach (DataRow row in table.Rows)
                {
                    if (row.IsNull("EventTypeID"))
                        continue;
                    int type = Convert.ToInt32(row["EventTypeID"]);
                    string text;
                    // Unknown codes fall back to the number, so a type of 12 shows as "12"; rows
                    // with a null type were skipped and keep a null name.
                    row["EventName"] = EventNames.TryGetValue(type, out text) ? text : type.ToString();
                }
            }

            gv_Event.DataSource = table;
            foreach (DataGridViewColumn column in gv_Event.Columns)
            {
                string caption;
                if (Captions.TryGetValue(column.DataPropertyName, out caption))
                    column.HeaderText = caption;
                // Captions match names ignoring case, but this hidden list needs the exact case.
                if (Array.IndexOf(HiddenColumns, column.DataPropertyName) >= 0)
                    column.Visible = false;
                if (column.ValueType == typeof(DateTime))
                    column.DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
            }
            // The operator ID is hidden only when a name column exists to show instead.
            if (table.Columns.Contains("UserName") && gv_Event.Columns.Contains("UserID"))
                gv_Event.Columns["UserID"].Visible = false;
        }
    }
}
