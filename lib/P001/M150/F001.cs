/*
 * Runs a stored procedure whose name is in trackKey, passing the sheet ID as @SheetID, and shows
 * the first table it returns. Loading the form calls LoadTrack once. LoadTrack first adds a
 * readable StatusName column derived from StatusID, then binds the grid and only after that sets
 * captions, hides ID columns and formats dates. The caption, hidden-column and status lookups are
 * static tables shared by every instance of the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ClientSys;
using RemotingUtility;

namespace P001.M150
{
    /// <summary>
    /// 单据跟踪:由跟踪过程(如Track_BuyOrder)列出与本单据相关的上下游单据
    /// </summary>
    public partial class F001 : Form
    {
        ///<summary>跟踪过程名,如"Track_BuyOrder"</summary>
        string trackKey;

        ///<summary>单据ID</summary>
        int sheetId;

        ///<summary>单据状态的名称</summary>
        static readonly Dictionary<int, string> StatusNames = new Dictionary<int, string>
        {
            { 0, "活动" }, { 1, "已过账" }, { 2, "已取消" }, { 3, "非活动" },
            { 4, "过帐发出" }, { 5, "撤消过帐发出" }, { 6, "过帐失败" }
        };

        ///<summary>栏位的中文标题</summary>
        static readonly Dictionary<string, string> Captions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "SheetTypeName", "单据类型" }, { "SheetCode", "单据编号" }, { "SheetDate", "单据日期" },
            { "AccDate", "过账日期" }, { "StatusName", "状态" }, { "RelCode", "供应商编码" }, { "RelName", "供应商" },
            { "Quantity", "数量" }, { "Amount", "金额" }, { "SheetTypeID", "单据类型ID" }, { "Remark", "备注" }
        };

        ///<summary>不显示的栏位</summary>
        static readonly string[] HiddenColumns = { "SheetID", "StatusID" };

        /// <summary>
        /// 以跟踪过程名及单据ID建立窗口
        /// </summary>
        public F001(string trackKey, int sheetId)
        {
            // The fields are set here, before the form is shown, because the Load handler reads
            // them.
            InitializeComponent();
            this.trackKey = trackKey;
            this.sheetId = sheetId;
        }

        /// <summary>
        /// 打开时读取相关单据
        /// </summary>
        private void F001_Load(object sender, EventArgs e)
        {
            LoadTrack();
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 执行跟踪过程并显示结果,状态显示为名称
        /// </summary>
        private void LoadTrack()
        {
            DataTable table;
            try
            {
                IRDataAccess da = User.RemotingFactory.CreatePDataAccess();
                // Only the first result table is used; if the call returns no tables, an empty
                // DataTable lets the rest run and shows a count of 0.
                DataSet result = da.ExecuteSPByOutput(User.HostName, trackKey, "@SheetID", sheetId);
                table = result.Tables.Count > 0 ? result.Tables[0] : new DataTable();
            }
            catch (Exception ex)
            {
                // On failure the grid stays unbound and the label keeps its designer text.
                MessageBox.Show("读取单据跟踪资料失败:" + ex.Message, "单据跟踪");
                return;
            }

            if (table.Columns.Contains("StatusID"))
            {
                DataColumn name = table.Columns.Add("StatusName", typeof(string));
                // StatusName goes directly after SheetDate, so if SheetDate has ordinal 2 it lands
                // at 3; without SheetDate, Count - 1 is the new column's own index, so it stays
                // last.
                int after = table.Columns.Contains("SheetDate") ? table.Columns["SheetDate"].Ordinal + 1 : table.Columns.Count - 1;
                name.SetOrdinal(after);
                foreach (DataRow row in table.Rows)
                {
                    // A null status leaves StatusName null rather than showing a name.
                    if (row.IsNull("StatusID"))
                        continue;
                    int status = Convert.ToInt32(row["StatusID"]);
                    string text;
                    // Codes missing from StatusNames show as the number itself, so a status of 9
                    // displays as "9".
                    row["StatusName"] = StatusNames.TryGetValue(status, out text) ? text : status.ToString();
                }
            }

            lbl_Sheet.Text = "相关单据 " + table.Rows.Count + " 张";
            gv_Track.DataSource = table;
            // This loop must come after the DataSource assignment, because the grid only generates
            // its columns when it is bound.
            foreach (DataGridViewColumn column in gv_Track.Columns)
            {
                string caption;
                // Caption lookup ignores case, but the HiddenColumns check below uses
                // Array.IndexOf and is case-sensitive.
                if (Captions.TryGetValue(column.DataPropertyName, out caption))
                    column.HeaderText = caption;
                if (Array.IndexOf(HiddenColumns, column.DataPropertyName) >= 0)
                    column.Visible = false;
                if (column.ValueType == typeof(DateTime))
                    column.DefaultCellStyle.Format = "yyyy-MM-dd";
            }
            // The ID is hidden only when the type name is also shown, so a result with just
            // SheetTypeID still displays it.
            if (gv_Track.Columns.Contains("SheetTypeName") && gv_Track.Columns.Contains("SheetTypeID"))
                gv_Track.Columns["SheetTypeID"].Visible = false;
        }
    }
}
