/*
 * Lists every header of one sheet type in a read-only grid and lets the user pick one or more.
 * When opened from a sheet form with its DataSet and header BindingSource, the choice clears that
 * DataSet, loads the chosen headers in the chosen order and moves the BindingSource to the first
 * one. When opened without them, the choice opens a sheet form for the first chosen sheet. The
 * list then closes, and because the query runs in the constructor, a failed load throws out of
 * construction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ClientSys;

namespace ClientUtility
{
    /// <summary>
    /// 单据列表(单据管理):列出一种单据的全部表头(编号、日期、状态、供应商),
    /// 选中后把选中的表头载入打开它的单据窗体的DataSet,并把表头BindingSource移到选中的单据
    /// </summary>
    public class SheetListForm : Form
    {
        readonly SheetTypeInfo info;
        readonly DataSet targetDataSet;
        readonly BindingSource targetBinding;

        ///<summary>单据列表的表格</summary>
        public DataGridView Grid { get; private set; }

        ///<summary>列出的单据(SheetID, SheetCode, SheetDate, StatusID, StatusName, PartyCode, PartyName)</summary>
        public DataTable Sheets { get; private set; }

        ///<summary>确定按钮</summary>
        public Button OKButton { get; private set; }

        ///<summary>列出单据类型 info 的单据;ds/bs 为打开它的窗体的DataSet与表头BindingSource(可为 null)</summary>
        internal SheetListForm(SheetTypeInfo info, DataSet ds, BindingSource bs)
        {
            this.info = info;
            targetDataSet = ds;
            targetBinding = bs;
            Name = "SheetList" + info.ListCode;
            Text = info.ListCode + "、" + info.SheetName + "列表";
            Size = new Size(760, 480);
            StartPosition = FormStartPosition.CenterScreen;

            Grid = new DataGridView();
            Grid.Dock = DockStyle.Fill;
            Grid.ReadOnly = true;
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.MultiSelect = true;
            // With auto-generation off, only the five columns added below show. SheetID and
            // StatusID stay in Sheets and are read through each row's DataBoundItem.
            Grid.AutoGenerateColumns = false;
            Grid.RowHeadersVisible = false;
            AddColumn("SheetCode", "单据编号", 120, null);
            AddColumn("SheetDate", "单据日期", 100, "yyyy-MM-dd");
            AddColumn("StatusName", "状态", 90, null);
            // PartyIsStorage switches the captions between storage and supplier, matching the
            // table LoadSheets joins for PartyCode and PartyName.
            AddColumn("PartyCode", info.PartyIsStorage ? "仓库编码" : "供应商编码", 110, null);
            AddColumn("PartyName", info.PartyIsStorage ? "仓库名称" : "供应商名称", 220, null);
            Grid.CellDoubleClick += Grid_CellDoubleClick;

            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 36;
            Button cancel = new Button();
            cancel.Text = "关闭";
            cancel.Click += (s, e) => Close();
            OKButton = new Button();
            OKButton.Text = "确定";
            OKButton.Click += (s, e) => ChooseSelected();
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(OKButton);

            // The grid is added before the bottom panel, so docking lays out the panel first and
            // the filling grid takes only the space above it.
            Controls.Add(Grid);
            Controls.Add(buttons);
            AcceptButton = OKButton;
            CancelButton = cancel;

            LoadSheets();
        }

        void AddColumn(string field, string caption, int width, string format)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = field;
            col.Name = field;
            col.HeaderText = caption;
            col.Width = width;
            if (format != null)
                col.DefaultCellStyle.Format = format;
            Grid.Columns.Add(col);
        }

        ///<summary>从数据库读出这种单据的全部表头</summary>
        void LoadSheets()
        {
            string t = info.MainTable;
            // Left joins keep sheets whose party row is missing, with blank code and name. Rows
            // with SheetID 0 or below are left out, and the newest date comes first, with higher
            // IDs first on the same date.
            string sql = info.PartyIsStorage
                ? "select " + t + ".SheetID, " + t + ".SheetCode, " + t + ".SheetDate, " + t + ".StatusID, FOT_Storage.StoCode AS PartyCode, FOT_Storage.StoName AS PartyName from " + t
                  + " left join FOT_Storage on FOT_Storage.StoID = " + t + ".StoID"
                : "select " + t + ".SheetID, " + t + ".SheetCode, " + t + ".SheetDate, " + t + ".StatusID, FOT_RelatedUnit.RelCode AS PartyCode, FOT_RelatedUnit.RelName AS PartyName from " + t
                  + " left join FOT_RelatedUnit on FOT_RelatedUnit.RelID = " + t + ".RelID";
            sql += " where " + t + ".SheetID > 0 order by " + t + ".SheetDate desc, " + t + ".SheetID desc";
            DataTable dt = User.RemotingFactory.CreatePDataAccess().DataSetLoad(User.HostName, "SheetList", sql).Tables[0];
            dt.Columns.Add("StatusName", typeof(string));
            foreach (DataRow dr in dt.Rows)
                dr["StatusName"] = SheetTypeInfo.StatusName(dr["StatusID"]);
            // Stops the filled StatusName from leaving every row marked as modified.
            dt.AcceptChanges();
            Sheets = dt;
            Grid.DataSource = dt;
        }

        void Grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row. Clearing the selection makes a double-click choose
            // just that row, even when several rows were selected.
            if (e.RowIndex >= 0)
            {
                Grid.ClearSelection();
                Grid.Rows[e.RowIndex].Selected = true;
                ChooseSelected();
            }
        }

        ///<summary>取选中的行(当前行在前),载入这些单据</summary>
        void ChooseSelected()
        {
            List<int> ids = new List<int>();
            // The current row goes first only if it is selected. Other selected rows follow in
            // SelectedRows order, and duplicates are skipped; for example, current row 7 with 9
            // and 3 also selected gives 7 first.
            if (Grid.CurrentRow != null && Grid.CurrentRow.Selected)
                ids.Add(Convert.ToInt32(((DataRowView)Grid.CurrentRow.DataBoundItem)["SheetID"]));
            foreach (DataGridViewRow row in Grid.SelectedRows)
            {
                int id = Convert.ToInt32(((DataRowView)row.DataBoundItem)["SheetID"]);
                if (!ids.Contains(id))
                    ids.Add(id);
            }
            if (ids.Count == 0)
            {
                MessageBox.Show("请选择单据!", "提示");
                return;
            }
            ChooseSheets(ids.ToArray());
        }

        ///<summary>
        ///选中单据 sheetIDs:从单据窗体打开时,清空其DataSet,载入这些表头并把表头BindingSource移到第一张(窗体随之读取表身);
        ///否则以第一张单据打开单据窗体。然后关闭列表
        ///</summary>
        public void ChooseSheets(params int[] sheetIDs)
        {
            if (sheetIDs == null || sheetIDs.Length == 0)
                return;
            if (targetDataSet == null || targetBinding == null)
            {
                // Only the first ID is opened on this path. A null MdiParent lets Open fall back
                // to User.ParentForm.
                SheetManage.OpenSheet(info, sheetIDs[0], MdiParent);
                Close();
                return;
            }
            StringBuilder inList = new StringBuilder();
            Hashtable parameters = new Hashtable();
            // Each ID becomes its own parameter: {7, 3} gives "in (@SheetID0,@SheetID1)" with
            // @SheetID0 = 7 and @SheetID1 = 3.
            for (int i = 0; i < sheetIDs.Length; i++)
            {
                if (inList.Length > 0)
                    inList.Append(",");
                inList.Append("@SheetID" + i);
                parameters["@SheetID" + i] = sheetIDs[i];
            }
            string sql = info.HeaderSelect + " where " + info.MainTable + ".SheetID in (" + inList + ") order by " + info.MainTable + ".SheetID desc";
            DataSet header = User.RemotingFactory.CreatePDataAccess().DataSetLoad(User.HostName, info.MainTable, sql, parameters);
            // Rows go into the DataSet's own header table, or failing that the table the
            // BindingSource is bound to. If neither exists, the merge adds a new table named after
            // the header table.
            string mainTable = targetDataSet.Tables.Contains(info.MainTable) ? info.MainTable : null;
            if (mainTable == null && targetBinding.DataMember != null && targetDataSet.Tables.Contains(targetBinding.DataMember))
                mainTable = targetBinding.DataMember;
            // The headers are merged in the order chosen, so the first chosen sheet becomes the
            // first row and the form reads its lines when the BindingSource lands on it.
            DataTable loaded = header.Tables[0];
            DataTable ordered = loaded.Clone();
            ordered.TableName = mainTable ?? info.MainTable;
            // Rebuilds the rows in chosen order. SqlInt reduces each filter value to an integer
            // literal, and an ID the query did not return adds no row.
            foreach (int id in sheetIDs)
                foreach (DataRow dr in loaded.Select("SheetID = " + SheetTypeInfo.SqlInt(id)))
                    ordered.ImportRow(dr);

            // Clear empties every table, so lines of the previously shown sheets do not remain
            // next to the new headers.
            targetDataSet.Clear();
            targetDataSet.Merge(ordered);
            // The loaded headers count as unchanged rather than as newly added rows.
            targetDataSet.Tables[ordered.TableName].AcceptChanges();
            // Find returns -1 when the bound list has no such SheetID, which leaves the position
            // where it was.
            int position = targetBinding.Find("SheetID", sheetIDs[0]);
            if (position >= 0)
                targetBinding.Position = position;
            Close();
        }
    }
}
