/*
 * A modal goods search over the full goods-code table, which is read when the form loads.
 * Filtering happens in memory through a DataView RowFilter. It is built from the key text and,
 * when byStorage is set, from the GoodsIDs with positive stock in the chosen storage. Multi-select
 * mode adds an IsSelect checkbox column; single-select mode takes the current row. Finish copies
 * the chosen rows into Selected, a table with the goods schema, and closes with OK.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace P001.M030
{
    /// <summary>
    /// 商品查询窗体:按编码、条码、款号、名称(及仓库库存)查商品编码,
    /// 多选时勾选后确定,单选时双击或确定选中当前行
    /// </summary>
    internal class SearchForm : Form
    {
        private Panel pnl_Top;
        private Label lbl_Key;
        private TextBox txt_Key;
        private Label lbl_Storage;
        private ComboBox cbo_Storage;
        private Button btn_Search;
        private DataGridView dgv_Goods;
        private Panel pnl_Bottom;
        private Button btn_SelectAll;
        private Button btn_OK;
        private Button btn_Cancel;
        private Label lbl_Count;

        private readonly bool multiSelect;
        private readonly bool byStorage;
        private DataTable goods;
        private DataView view;

        ///<summary>建立查询窗体</summary>
        ///<param name="multiSelect">可勾选多个商品</param>
        ///<param name="byStorage">加上仓库条件(只列该仓库有库存的商品)</param>
        ///<param name="key">起始的查询文字</param>
        public SearchForm(bool multiSelect, bool byStorage, string key)
        {
            this.multiSelect = multiSelect;
            this.byStorage = byStorage;
            // Both flags are assigned first because InitializeComponent reads them to show the
            // storage controls, the check column and Select All.
            InitializeComponent();
            // Only seeds the text box; filtering waits for Load.
            txt_Key.Text = key ?? "";
            Text = multiSelect ? "商品查询" : "选择商品";
        }

        ///<summary>选中的商品编码(确定后)</summary>
        public DataTable Selected { get; private set; }

        /// <summary>
        /// AutoGenerateColumns is off, so the grid shows only the columns added here, bound by
        /// DataPropertyName.
        /// </summary>
        private void InitializeComponent()
        {
            pnl_Top = new Panel();
            lbl_Key = new Label();
            txt_Key = new TextBox();
            lbl_Storage = new Label();
            cbo_Storage = new ComboBox();
            btn_Search = new Button();
            dgv_Goods = new DataGridView();
            pnl_Bottom = new Panel();
            btn_SelectAll = new Button();
            btn_OK = new Button();
            btn_Cancel = new Button();
            lbl_Count = new Label();
            SuspendLayout();

            lbl_Key.Text = "编码/条码/款号/名称:";
            lbl_Key.Location = new Point(8, 12);
            lbl_Key.AutoSize = true;
            txt_Key.Location = new Point(140, 8);
            txt_Key.Size = new Size(160, 21);
            txt_Key.Name = "txt_Key";
            txt_Key.KeyDown += new KeyEventHandler(txt_Key_KeyDown);
            lbl_Storage.Text = "仓库:";
            lbl_Storage.Location = new Point(312, 12);
            lbl_Storage.AutoSize = true;
            lbl_Storage.Visible = byStorage;
            cbo_Storage.Location = new Point(352, 8);
            cbo_Storage.Size = new Size(150, 21);
            cbo_Storage.DropDownStyle = ComboBoxStyle.DropDownList;
            cbo_Storage.Name = "cbo_Storage";
            cbo_Storage.Visible = byStorage;
            btn_Search.Text = "查询";
            btn_Search.Location = new Point(byStorage ? 512 : 312, 7);
            btn_Search.Size = new Size(70, 23);
            btn_Search.Name = "btn_Search";
            btn_Search.Click += new EventHandler(btn_Search_Click);
            pnl_Top.Controls.Add(lbl_Key);
            pnl_Top.Controls.Add(txt_Key);
            pnl_Top.Controls.Add(lbl_Storage);
            pnl_Top.Controls.Add(cbo_Storage);
            pnl_Top.Controls.Add(btn_Search);
            pnl_Top.Dock = DockStyle.Top;
            pnl_Top.Height = 38;

            dgv_Goods.Dock = DockStyle.Fill;
            dgv_Goods.Name = "dgv_Goods";
            dgv_Goods.AllowUserToAddRows = false;
            dgv_Goods.AllowUserToDeleteRows = false;
            dgv_Goods.RowHeadersVisible = false;
            dgv_Goods.AutoGenerateColumns = false;
            dgv_Goods.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv_Goods.MultiSelect = false;
            dgv_Goods.BackgroundColor = Color.White;
            if (multiSelect)
            {
                DataGridViewCheckBoxColumn check = new DataGridViewCheckBoxColumn();
                check.DataPropertyName = "IsSelect";
                check.Name = "IsSelect";
                check.HeaderText = "选择";
                check.Width = 40;
                dgv_Goods.Columns.Add(check);
            }
            AddColumn("GCodeCode", "商品编码", 120);
            AddColumn("GoodsCode", "款号", 90);
            AddColumn("GoodsName", "名称", 150);
            AddColumn("GSName", "尺码", 60);
            AddColumn("Unit", "单位", 50);
            AddColumn("CostPrice", "成本价", 70);
            AddColumn("BarCode", "条码", 110);
            dgv_Goods.CellDoubleClick += new DataGridViewCellEventHandler(dgv_Goods_CellDoubleClick);
            dgv_Goods.CurrentCellDirtyStateChanged += new EventHandler(dgv_Goods_CurrentCellDirtyStateChanged);

            lbl_Count.Location = new Point(8, 12);
            lbl_Count.AutoSize = true;
            btn_SelectAll.Text = "全选";
            btn_SelectAll.Size = new Size(70, 25);
            btn_SelectAll.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn_SelectAll.Location = new Point(430, 7);
            btn_SelectAll.Visible = multiSelect;
            btn_SelectAll.Name = "btn_SelectAll";
            btn_SelectAll.Click += new EventHandler(btn_SelectAll_Click);
            btn_OK.Text = "确定";
            btn_OK.Size = new Size(70, 25);
            btn_OK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn_OK.Location = new Point(510, 7);
            btn_OK.Name = "btn_OK";
            btn_OK.Click += new EventHandler(btn_OK_Click);
            btn_Cancel.Text = "取消";
            btn_Cancel.Size = new Size(70, 25);
            btn_Cancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn_Cancel.Location = new Point(590, 7);
            btn_Cancel.Name = "btn_Cancel";
            btn_Cancel.DialogResult = DialogResult.Cancel;
            // 先给面板窗口的宽度,靠右的按钮才按这个宽度停靠
            pnl_Bottom.Size = new Size(670, 40);
            pnl_Bottom.Controls.Add(lbl_Count);
            pnl_Bottom.Controls.Add(btn_SelectAll);
            pnl_Bottom.Controls.Add(btn_OK);
            pnl_Bottom.Controls.Add(btn_Cancel);
            pnl_Bottom.Dock = DockStyle.Bottom;

            ClientSize = new Size(670, 420);
            Controls.Add(dgv_Goods);
            Controls.Add(pnl_Bottom);
            Controls.Add(pnl_Top);
            CancelButton = btn_Cancel;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            Name = "SearchForm";
            Load += new EventHandler(SearchForm_Load);
            ResumeLayout(false);
        }

        ///<summary>加一个只读的文字栏</summary>
        private void AddColumn(string field, string caption, int width)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = field;
            col.Name = field;
            col.HeaderText = caption;
            col.Width = width;
            // Read-only, so the IsSelect checkbox is the only editable cell.
            col.ReadOnly = true;
            dgv_Goods.Columns.Add(col);
        }

        private void SearchForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Each form load reads the full goods list again; nothing is shared with the edit
                // item's cache.
                goods = GoodsData.LoadGoods();
                if (!goods.Columns.Contains("IsSelect"))
                {
                    goods.Columns.Add("IsSelect", typeof(bool)).DefaultValue = false;
                }
                foreach (DataRow row in goods.Rows)
                {
                    row["IsSelect"] = false;
                }
                // Accepting the false defaults keeps rows Unchanged; ImportRow in Finish copies
                // row state along with the values.
                goods.AcceptChanges();
                if (byStorage)
                {
                    DataTable storages = GoodsData.LoadStorages();
                    DataRow all = storages.NewRow();
                    // The pseudo storage -1 heads the list; ApplyFilter treats ids of 0 or less as
                    // no storage condition.
                    all["StoID"] = -1;
                    all["StoCode"] = "";
                    all["StoName"] = "(全部)";
                    storages.Rows.InsertAt(all, 0);
                    cbo_Storage.DisplayMember = "StoName";
                    cbo_Storage.ValueMember = "StoID";
                    cbo_Storage.DataSource = storages;
                    // Attached after binding, so each later storage change refilters without
                    // pressing Search.
                    cbo_Storage.SelectedIndexChanged += new EventHandler(btn_Search_Click);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("读取商品资料失败:" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // With goods null, Finish returns early, and view stays null so ApplyFilter and
                // Select All do nothing. Only Cancel closes the form.
                goods = null;
                return;
            }
            view = new DataView(goods);
            dgv_Goods.DataSource = view;
            ApplyFilter();
        }

        ///<summary>按查询文字(与仓库库存)筛选</summary>
        private void ApplyFilter()
        {
            if (view == null)
            {
                return;
            }
            StringBuilder filter = new StringBuilder();
            string key = txt_Key.Text.Trim();
            if (key != "")
            {
                // For example, key 50% becomes GCodeCode like '%50[%]%', and the same pattern is
                // used for barcode, style code and name.
                string like = EscapeLike(key);
                filter.Append("(GCodeCode like '%" + like + "%' or BarCode like '%" + like + "%' or GoodsCode like '%"
                    + like + "%' or GoodsName like '%" + like + "%')");
            }
            // SelectedValue -1 (all) or 0 skips the stock condition.
            if (byStorage && cbo_Storage.SelectedValue != null && Convert.ToInt32(cbo_Storage.SelectedValue) > 0)
            {
                // Stock is re-read from the database on every filter pass.
                Hashtable inStock = GoodsData.LoadGoodsInStock(Convert.ToInt32(cbo_Storage.SelectedValue));
                // Seeded with -1, so a storage with no stock gives GoodsID in (-1) rather than an
                // empty list.
                StringBuilder ids = new StringBuilder("-1");
                foreach (object id in inStock.Keys)
                {
                    // Invariant culture keeps each id as plain digits in the expression.
                    ids.Append(",").Append(((int)id).ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
                if (filter.Length > 0)
                {
                    filter.Append(" and ");
                }
                filter.Append("GoodsID in (" + ids + ")");
            }
            // An empty filter shows every row; the count is taken after filtering.
            view.RowFilter = filter.ToString();
            lbl_Count.Text = "共 " + view.Count + " 项";
        }

        ///<summary>RowFilter 的 like 文字:单引号加倍,通配符用方括号括起</summary>
        private static string EscapeLike(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in text)
            {
                if (c == '\'')
                {
                    sb.Append("''");
                }
                else if (c == '*' || c == '%' || c == '[' || c == ']')
                {
                    // For example, O'Neil* becomes O''Neil[*]: brackets make * and % literal in
                    // DataView LIKE, and the doubled quote stays inside the string literal.
                    sb.Append('[').Append(c).Append(']');
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        private void btn_Search_Click(object sender, EventArgs e)
        {
            ApplyFilter();
        }

        private void txt_Key_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                // Keeps the Enter key from being passed on as a key press after the search runs.
                e.SuppressKeyPress = true;
                ApplyFilter();
                // In single-select mode Enter finishes at once when exactly one row is left, such
                // as after a scanned barcode; otherwise focus moves to the grid.
                if (!multiSelect && view != null && view.Count == 1)
                {
                    Finish();
                }
                else
                {
                    dgv_Goods.Focus();
                }
            }
        }

        private void dgv_Goods_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // 勾选立即写入资料
            if (dgv_Goods.IsCurrentCellDirty)
            {
                // Without the commit, a ticked box stays in the cell editor, and Select All would
                // read the old IsSelect.
                dgv_Goods.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void dgv_Goods_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            if (multiSelect)
            {
                DataRowView drv = (DataRowView)dgv_Goods.Rows[e.RowIndex].DataBoundItem;
                // A non-bool value such as DBNull counts as unchecked, so a double-click sets it
                // to true.
                drv.Row["IsSelect"] = !(drv.Row["IsSelect"] is bool && (bool)drv.Row["IsSelect"]);
            }
            else
            {
                Finish();
            }
        }

        private void btn_SelectAll_Click(object sender, EventArgs e)
        {
            if (view == null)
            {
                return;
            }
            // If every visible row is checked, all are cleared; otherwise all are checked. Rows
            // hidden by the filter are untouched.
            bool allChecked = true;
            foreach (DataRowView drv in view)
            {
                if (!(drv.Row["IsSelect"] is bool && (bool)drv.Row["IsSelect"]))
                {
                    allChecked = false;
                    break;
                }
            }
            foreach (DataRowView drv in view)
            {
                drv.Row["IsSelect"] = !allChecked;
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            Finish();
        }

        ///<summary>收集选中的商品并关闭</summary>
        private void Finish()
        {
            if (goods == null)
            {
                return;
            }
            // Pushes any pending cell edit into the data before rows are read.
            dgv_Goods.EndEdit();
            // Clone copies the columns only, including IsSelect, so callers get the goods schema
            // with no rows.
            DataTable result = goods.Clone();
            if (multiSelect)
            {
                // All goods rows are scanned, not the view, so checked rows hidden by the current
                // filter are returned too.
                foreach (DataRow row in goods.Rows)
                {
                    if (row["IsSelect"] is bool && (bool)row["IsSelect"])
                    {
                        result.ImportRow(row);
                    }
                }
            }
            else if (dgv_Goods.CurrentRow != null)
            {
                result.ImportRow(((DataRowView)dgv_Goods.CurrentRow.DataBoundItem).Row);
            }
            // With nothing chosen the dialog stays open with a prompt, and Selected stays null.
            if (result.Rows.Count == 0)
            {
                MessageBox.Show("请选择商品!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Selected = result;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
