/*
 * A popup panel with a search box above a read-only grid. Fill takes the rows and display columns,
 * builds one grid column for each display column the table has, and applies the starting search
 * text. Every change to the search box refilters the rows through LookupData.Match, using partial
 * matching over the display columns only. Enter or a double click reports the grid's current row
 * through Picked, and Escape raises CloseRequested. The control itself neither closes nor writes
 * values; it only raises these events.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace P001.M010
{
    ///<summary>弹出列表选中一行的事件</summary>
    internal delegate void LookupPickedEventHandler(DataRow row);

    /// <summary>
    /// 查询控件弹出的列表:上方输入文字筛选,下方列出资料,双击或回车选中
    /// </summary>
    internal class LookupPopupControl : DevExpress.XtraEditors.PopupContainerControl
    {
        private TextBox txt_Search;
        private DataGridView dgv_List;
        private DataTable table;
        private string[][] columns = new string[0][];

        ///<summary>选中一行</summary>
        public event LookupPickedEventHandler Picked;

        ///<summary>要关闭弹出窗口(Esc)</summary>
        public event EventHandler CloseRequested;

        public LookupPopupControl()
        {
            txt_Search = new TextBox();
            dgv_List = new DataGridView();
            SuspendLayout();
            txt_Search.Dock = DockStyle.Top;
            txt_Search.Name = "txt_Search";
            txt_Search.TextChanged += new EventHandler(txt_Search_TextChanged);
            txt_Search.KeyDown += new KeyEventHandler(txt_Search_KeyDown);
            dgv_List.Dock = DockStyle.Fill;
            dgv_List.Name = "dgv_List";
            // No new-row line and single full-row selection, so the current row is a data row that
            // can be picked.
            dgv_List.AllowUserToAddRows = false;
            dgv_List.AllowUserToDeleteRows = false;
            dgv_List.ReadOnly = true;
            dgv_List.RowHeadersVisible = false;
            dgv_List.MultiSelect = false;
            // With automatic columns off, only the columns Fill adds are shown, even though the
            // bound table may have more, such as RelID.
            dgv_List.AutoGenerateColumns = false;
            dgv_List.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv_List.BackgroundColor = Color.White;
            dgv_List.CellDoubleClick += new DataGridViewCellEventHandler(dgv_List_CellDoubleClick);
            dgv_List.KeyDown += new KeyEventHandler(dgv_List_KeyDown);
            // The grid is added before the search box because docking starts from the last-added
            // control; the box takes the top strip and the grid fills the rest.
            Controls.Add(dgv_List);
            Controls.Add(txt_Search);
            Size = new Size(360, 240);
            Name = "LookupPopupControl";
            // 列表在弹出窗口建立之前就要绑定资料
            BindingContext = new BindingContext();
            ResumeLayout(false);
        }

        ///<summary>显示资料;searchText为起始的筛选文字</summary>
        public void Fill(DataTable rows, string[][] displayColumns, string searchText)
        {
            table = rows;
            columns = displayColumns ?? new string[0][];
            dgv_List.Columns.Clear();
            foreach (string[] col in columns)
            {
                // Display columns missing from the table are skipped, and a null table gives a
                // grid with no columns.
                if (table == null || !table.Columns.Contains(col[0]))
                {
                    continue;
                }
                DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
                c.DataPropertyName = col[0];
                c.Name = col[0];
                c.HeaderText = col[1];
                c.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgv_List.Columns.Add(c);
            }
            // The handler is detached while the starting text is set, so the filter is built once,
            // by the explicit call below. That call also covers the case where the text is
            // unchanged and TextChanged would not fire.
            txt_Search.TextChanged -= new EventHandler(txt_Search_TextChanged);
            txt_Search.Text = searchText ?? "";
            txt_Search.TextChanged += new EventHandler(txt_Search_TextChanged);
            ApplyFilter();
        }

        ///<summary>弹出后把焦点放在筛选文字框</summary>
        public void FocusSearch()
        {
            txt_Search.Focus();
            // The caret goes after the starting text so typing continues from it.
            txt_Search.SelectionStart = txt_Search.Text.Length;
        }

        ///<summary>按输入文字筛选显示的行</summary>
        private void ApplyFilter()
        {
            if (table == null)
            {
                dgv_List.DataSource = null;
                return;
            }
            string key = txt_Search.Text.Trim();
            if (key == "")
            {
                dgv_List.DataSource = table;
                return;
            }
            // Only display column names are searched, so a hidden column such as an ID never
            // matches.
            string[] cols = new string[columns.Length];
            for (int i = 0; i < columns.Length; i++)
            {
                cols[i] = columns[i][0];
            }
            // Clone copies only the schema and ImportRow copies each match, so the grid shows a
            // separate table. While a filter is active, rows reported by Picked belong to this
            // copy, not to the table given to Fill.
            DataTable shown = table.Clone();
            foreach (DataRow row in LookupData.Match(table, cols, key, false))
            {
                shown.ImportRow(row);
            }
            dgv_List.DataSource = shown;
        }

        ///<summary>选中当前行</summary>
        private void PickCurrent()
        {
            // With no current row, for example when nothing matches the filter, nothing happens.
            if (dgv_List.CurrentRow == null)
            {
                return;
            }
            DataRowView drv = dgv_List.CurrentRow.DataBoundItem as DataRowView;
            // Without a subscriber the pick is dropped.
            if (drv != null && Picked != null)
            {
                Picked(drv.Row);
            }
        }

        private void txt_Search_TextChanged(object sender, EventArgs e)
        {
            ApplyFilter();
        }

        private void txt_Search_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves focus into the grid only when it has rows; otherwise the key stays with
            // the search box.
            if (e.KeyCode == Keys.Down && dgv_List.Rows.Count > 0)
            {
                dgv_List.Focus();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Enter)
            {
                // Enter in the search box picks the grid's current row without moving focus.
                // SuppressKeyPress also stops the KeyPress that would follow.
                e.Handled = true;
                e.SuppressKeyPress = true;
                PickCurrent();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape only raises the event; the control does not close anything itself.
                e.Handled = true;
                if (CloseRequested != null)
                {
                    CloseRequested(this, EventArgs.Empty);
                }
            }
        }

        private void dgv_List_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                PickCurrent();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                if (CloseRequested != null)
                {
                    CloseRequested(this, EventArgs.Empty);
                }
            }
        }

        private void dgv_List_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a double click on the header, which must not pick a row.
            if (e.RowIndex >= 0)
            {
                PickCurrent();
            }
        }
    }
}
