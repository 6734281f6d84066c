/*
 * Shows a document's detail quantities as a grid with one row per goods item (GoodsID) and one
 * column per size, and turns the user's edits back into per-code rows. The constructor loads the
 * goods table, indexes it by GCodeID, sums the detail quantities per code and then builds the
 * grid. Every rebuild first copies grid values into qty so edits survive. OK and Save both copy
 * the grid back, build Result from the differences against the original sums and close with
 * DialogResult.OK; Save also sets SaveRequested. Editing controls are enabled only while the
 * header status allows it.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using GoodsData = P001.M030.GoodsData;

namespace P001.M040.F001
{
    /// <summary>
    /// 尺码视图窗体:每个款色一行、每个尺码一栏的数量矩阵;可按款号加入款色。
    /// 确定/保存时求出数量有变动的与新加的商品编码(单据为活动状态时才可编辑)
    /// </summary>
    public class SizeViewForm : Form
    {
        private Label lbl_Header;
        private Panel pnl_Top;
        private Label lbl_GoodsCode;
        private TextBox txt_GoodsCode;
        private Button btn_Add;
        private DataGridView dgv_Size;
        private Panel pnl_Bottom;
        private Label lbl_Total;
        private Button btn_OK;
        private Button btn_Save;
        private Button btn_Cancel;

        /// <summary>
        /// Header values from the caller; read for the caption, the edit status and the default
        /// store put on result rows.
        /// </summary>
        private readonly Hashtable header;
        /// <summary>
        /// Maps detail-column keys to real column names; read only through Field.
        /// </summary>
        private readonly Hashtable fieldsList;
        /// <summary>
        /// Fixed at construction; enables the add box, the OK and Save buttons and grid editing.
        /// </summary>
        private readonly bool editable;
        // 商品编码资料
        private DataTable goods;
        // GCodeID -> 商品编码行
        private readonly Hashtable codeById = new Hashtable();
        // 款色(GoodsID)的显示顺序
        private readonly ArrayList goodsOrder = new ArrayList();
        // GCodeID -> 单据中原有数量合计 / 第一行的数量
        private readonly Hashtable origQty = new Hashtable();
        private readonly Hashtable firstQty = new Hashtable();
        // GCodeID -> 现在的数量
        private readonly Hashtable qty = new Hashtable();
        // 矩阵的尺码栏:每项 { 尺码编码, 尺码名称 }
        private ArrayList sizes = new ArrayList();
        /// <summary>
        /// Grid data source, replaced by every BuildMatrix; size columns are named S0, S1... by
        /// their index in sizes, so after a rebuild a given name can mean another size.
        /// </summary>
        private DataTable matrix;

        ///<summary>建立尺码视图</summary>
        public SizeViewForm(Hashtable header, DataRow[] detailRows, Hashtable fieldsList)
        {
            this.header = header;
            this.fieldsList = fieldsList;
            // Convert.ToString turns null into an empty string, so a missing status needs its own
            // check; only "0" or no status allows editing. This must be set before
            // InitializeComponent, which reads it for the controls and the caption.
            editable = Convert.ToString(header["Status"]) == "0" || header["Status"] == null;
            InitializeComponent();
            try
            {
                // If loading fails, the message is shown and the form goes on with an empty table,
                // so no code can be shown or added.
                goods = GoodsData.LoadGoods();
            }
            catch (Exception ex)
            {
                MessageBox.Show("读取商品资料失败:" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                goods = new DataTable("Goods");
            }
            foreach (DataRow row in goods.Rows)
            {
                if (!row.IsNull("GCodeID"))
                {
                    // Rows without GCodeID are left out; a repeated id keeps the last row.
                    codeById[Convert.ToInt32(row["GCodeID"])] = row;
                }
            }
            // Order matters: ReadDetails fills goodsOrder and the quantity tables from codeById,
            // and BuildMatrix then reads them.
            ReadDetails(detailRows);
            BuildMatrix();
        }

        ///<summary>交回的商品编码(确定或保存后)</summary>
        public DataTable Result { get; private set; }

        ///<summary>是否按了保存</summary>
        public bool SaveRequested { get; private set; }

        ///<summary>明细栏位名(FieldsList 中没有时用同名栏位)</summary>
        private string Field(string key)
        {
            object value = fieldsList[key];
            // A missing or empty mapping falls back to the key itself, e.g. Field("Quantity")
            // gives "Quantity" when nothing was mapped.
            return value == null || value.ToString() == "" ? key : value.ToString();
        }

        private void InitializeComponent()
        {
            lbl_Header = new Label();
            pnl_Top = new Panel();
            lbl_GoodsCode = new Label();
            txt_GoodsCode = new TextBox();
            btn_Add = new Button();
            dgv_Size = new DataGridView();
            pnl_Bottom = new Panel();
            lbl_Total = new Label();
            btn_OK = new Button();
            btn_Save = new Button();
            btn_Cancel = new Button();
            SuspendLayout();

            lbl_Header.Location = new Point(8, 8);
            lbl_Header.Size = new Size(760, 36);
            lbl_Header.Text = HeaderText();
            lbl_GoodsCode.Text = "款号:";
            lbl_GoodsCode.Location = new Point(8, 52);
            lbl_GoodsCode.AutoSize = true;
            txt_GoodsCode.Location = new Point(52, 48);
            txt_GoodsCode.Size = new Size(140, 21);
            txt_GoodsCode.Name = "txt_GoodsCode";
            txt_GoodsCode.Enabled = editable;
            txt_GoodsCode.KeyDown += new KeyEventHandler(txt_GoodsCode_KeyDown);
            btn_Add.Text = "加入";
            btn_Add.Location = new Point(200, 47);
            btn_Add.Size = new Size(70, 23);
            btn_Add.Name = "btn_Add";
            btn_Add.Enabled = editable;
            btn_Add.Click += new EventHandler(btn_Add_Click);
            pnl_Top.Controls.Add(lbl_Header);
            pnl_Top.Controls.Add(lbl_GoodsCode);
            pnl_Top.Controls.Add(txt_GoodsCode);
            pnl_Top.Controls.Add(btn_Add);
            pnl_Top.Dock = DockStyle.Top;
            pnl_Top.Height = 78;

            dgv_Size.Dock = DockStyle.Fill;
            dgv_Size.Name = "dgv_Size";
            dgv_Size.AllowUserToAddRows = false;
            dgv_Size.AllowUserToDeleteRows = false;
            dgv_Size.RowHeadersVisible = false;
            dgv_Size.BackgroundColor = Color.White;
            dgv_Size.ReadOnly = !editable;
            dgv_Size.CellValueChanged += new DataGridViewCellEventHandler(dgv_Size_CellValueChanged);
            dgv_Size.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgv_Size_DataBindingComplete);
            dgv_Size.DataError += new DataGridViewDataErrorEventHandler(dgv_Size_DataError);

            lbl_Total.Location = new Point(8, 12);
            lbl_Total.AutoSize = true;
            btn_OK.Text = "确定";
            btn_OK.Size = new Size(70, 25);
            btn_OK.Location = new Point(530, 7);
            btn_OK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn_OK.Name = "btn_OK";
            btn_OK.Enabled = editable;
            btn_OK.Click += new EventHandler(btn_OK_Click);
            btn_Save.Text = "保存";
            btn_Save.Size = new Size(70, 25);
            btn_Save.Location = new Point(610, 7);
            btn_Save.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn_Save.Name = "btn_Save";
            btn_Save.Enabled = editable;
            btn_Save.Click += new EventHandler(btn_Save_Click);
            btn_Cancel.Text = "取消";
            btn_Cancel.Size = new Size(70, 25);
            btn_Cancel.Location = new Point(690, 7);
            btn_Cancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn_Cancel.Name = "btn_Cancel";
            btn_Cancel.DialogResult = DialogResult.Cancel;
            // 先给面板窗口的宽度,靠右的按钮才按这个宽度停靠
            pnl_Bottom.Size = new Size(770, 40);
            pnl_Bottom.Controls.Add(lbl_Total);
            pnl_Bottom.Controls.Add(btn_OK);
            pnl_Bottom.Controls.Add(btn_Save);
            pnl_Bottom.Controls.Add(btn_Cancel);
            pnl_Bottom.Dock = DockStyle.Bottom;

            ClientSize = new Size(770, 440);
            Controls.Add(dgv_Size);
            Controls.Add(pnl_Bottom);
            Controls.Add(pnl_Top);
            CancelButton = btn_Cancel;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            Name = "SizeViewForm";
            Text = "尺码视图";
            ResumeLayout(false);
        }

        ///<summary>表头说明文字</summary>
        private string HeaderText()
        {
            // A DateTime is shown as year-month-day; any other value goes through
            // Convert.ToString.
            string date = header["SheetDate"] is DateTime
                ? ((DateTime)header["SheetDate"]).ToString("yyyy-MM-dd")
                : Convert.ToString(header["SheetDate"]);
            return string.Format("{0}  单号:{1}  日期:{2}  往来单位:{3}\n制单:{4}  审核:{5}  仓库:{6}{7}",
                header["SheetText"], header["SheetCode"], date, header["RelName"], header["MakerName"],
                header["AuditorName"], header["StoName"], editable ? "" : "  (非活动状态,只能查看)");
        }

        ///<summary>读入单据明细的数量</summary>
        private void ReadDetails(DataRow[] detailRows)
        {
            string idField = Field("GCodeID");
            string qtyField = Field("Quantity");
            foreach (DataRow row in detailRows)
            {
                // Deleted and detached rows are skipped before any value is read, since a deleted
                // row's current values cannot be read; rows without a code id are skipped too.
                if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached || row.IsNull(idField))
                {
                    continue;
                }
                int id = Convert.ToInt32(row[idField]);
                if (id <= 0)
                {
                    continue;
                }
                decimal q = row.IsNull(qtyField) ? 0m : Convert.ToDecimal(row[qtyField]);
                // Only the first row of a code sets firstQty; later rows just add to origQty. E.g.
                // two rows of code 5 with 3 and 2 give origQty 5, firstQty 3 and qty 5.
                if (!origQty.ContainsKey(id))
                {
                    origQty[id] = 0m;
                    firstQty[id] = q;
                }
                origQty[id] = (decimal)origQty[id] + q;
                qty[id] = origQty[id];
                // Codes missing from the goods table keep their sums but add no grid row, so they
                // never reach the result.
                DataRow code = codeById[id] as DataRow;
                if (code != null)
                {
                    AddGoods(Convert.ToInt32(code["GoodsID"]));
                }
            }
        }

        ///<summary>加入一个款色(已有时不重复)</summary>
        private void AddGoods(int goodsID)
        {
            if (!goodsOrder.Contains(goodsID))
            {
                goodsOrder.Add(goodsID);
            }
        }

        ///<summary>款色与尺码编码对应的商品编码行</summary>
        private DataRow FindCode(int goodsID, string sizeCode)
        {
            // Linear scan returning the first row with this GoodsID and GSCode, or null when the
            // item lacks that size; it runs for every cell in each rebuild, sync, binding and
            // result pass.
            foreach (DataRow row in goods.Rows)
            {
                if (Convert.ToInt32(row["GoodsID"]) == goodsID && row["GSCode"].ToString() == sizeCode)
                {
                    return row;
                }
            }
            return null;
        }

        ///<summary>按现在的款色与数量建立矩阵</summary>
        private void BuildMatrix()
        {
            // 尺码栏:所有款色的尺码,按尺码顺序
            ArrayList list = new ArrayList();
            // A size code seen again keeps the name and order of its first row.
            Hashtable seen = new Hashtable();
            foreach (DataRow row in goods.Rows)
            {
                if (!goodsOrder.Contains(Convert.ToInt32(row["GoodsID"])))
                {
                    continue;
                }
                string code = row["GSCode"].ToString();
                if (seen.ContainsKey(code))
                {
                    continue;
                }
                seen[code] = true;
                // A missing SizeOrder becomes 999, placing it after ordered sizes below that
                // value.
                int order = row.IsNull("SizeOrder") ? 999 : Convert.ToInt32(row["SizeOrder"]);
                list.Add(new object[] { order, code, row["GSName"].ToString() });
            }
            // Sorted by SizeOrder, then by ordinal code: {1,"M"} comes before {2,"L"}, and
            // {999,"A"} before {999,"B"}.
            list.Sort(new SizeComparer());
            sizes = list;

            matrix = new DataTable("SizeView");
            matrix.Columns.Add("GoodsID", typeof(int));
            matrix.Columns.Add("GoodsCode", typeof(string));
            matrix.Columns.Add("GoodsName", typeof(string));
            matrix.Columns.Add("Color", typeof(string));
            for (int i = 0; i < sizes.Count; i++)
            {
                matrix.Columns.Add("S" + i.ToString(CultureInfo.InvariantCulture), typeof(decimal));
            }
            matrix.Columns.Add("Total", typeof(decimal));
            foreach (int goodsID in goodsOrder)
            {
                DataRow first = null;
                DataRow line = matrix.NewRow();
                line["GoodsID"] = goodsID;
                for (int i = 0; i < sizes.Count; i++)
                {
                    DataRow code = FindCode(goodsID, (string)((object[])sizes[i])[1]);
                    if (code == null)
                    {
                        continue;
                    }
                    // The first size found for the item supplies its code, name and color.
                    first = first ?? code;
                    int id = Convert.ToInt32(code["GCodeID"]);
                    // Sizes the item lacks stay DBNull; dgv_Size_DataBindingComplete locks those
                    // cells.
                    line["S" + i.ToString(CultureInfo.InvariantCulture)] = qty.ContainsKey(id) ? (decimal)qty[id] : 0m;
                }
                if (first != null)
                {
                    line["GoodsCode"] = first["GoodsCode"];
                    line["GoodsName"] = first["GoodsName"];
                    line["Color"] = first["Color"].ToString();
                }
                matrix.Rows.Add(line);
            }
            dgv_Size.DataSource = matrix;
            UpdateTotals();
        }

        ///<summary>把矩阵中的数量记回</summary>
        private void SyncFromGrid()
        {
            // EndEdit commits a cell still being edited so its value is read below.
            dgv_Size.EndEdit();
            if (matrix == null)
            {
                return;
            }
            foreach (DataRow line in matrix.Rows)
            {
                int goodsID = Convert.ToInt32(line["GoodsID"]);
                for (int i = 0; i < sizes.Count; i++)
                {
                    DataRow code = FindCode(goodsID, (string)((object[])sizes[i])[1]);
                    if (code == null)
                    {
                        continue;
                    }
                    object value = line["S" + i.ToString(CultureInfo.InvariantCulture)];
                    // Empty cells become 0, so every code shown in the grid gets a qty entry, even
                    // codes never in the document.
                    qty[Convert.ToInt32(code["GCodeID"])] = value == DBNull.Value ? 0m : (decimal)value;
                }
            }
        }

        ///<summary>重算各行合计与总数</summary>
        private void UpdateTotals()
        {
            decimal all = 0m;
            foreach (DataRow line in matrix.Rows)
            {
                decimal sum = 0m;
                for (int i = 0; i < sizes.Count; i++)
                {
                    object value = line["S" + i.ToString(CultureInfo.InvariantCulture)];
                    if (value != DBNull.Value)
                    {
                        sum += (decimal)value;
                    }
                }
                line["Total"] = sum;
                all += sum;
            }
            // Up to two decimals, e.g. 12.50 shows as 12.5 and 3 as 3.
            lbl_Total.Text = "数量合计:" + all.ToString("0.##", CultureInfo.InvariantCulture);
        }

        private void dgv_Size_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only data rows count, and changes in Total are ignored so the totals written here do
            // not start another recount.
            if (e.RowIndex >= 0 && dgv_Size.Columns[e.ColumnIndex].Name != "Total")
            {
                UpdateTotals();
            }
        }

        ///<summary>每次绑定完成(显示窗口时自动栏会重建)后设栏标题与格式;没有该尺码的格子不可输入</summary>
        private void dgv_Size_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgv_Size.Columns["GoodsID"].Visible = false;
            dgv_Size.Columns["GoodsCode"].HeaderText = "款号";
            dgv_Size.Columns["GoodsName"].HeaderText = "名称";
            dgv_Size.Columns["Color"].HeaderText = "颜色";
            dgv_Size.Columns["Total"].HeaderText = "合计";
            // Descriptive columns and Total stay read-only; only size cells take input.
            foreach (string col in new string[] { "GoodsCode", "GoodsName", "Color", "Total" })
            {
                dgv_Size.Columns[col].ReadOnly = true;
            }
            for (int i = 0; i < sizes.Count; i++)
            {
                DataGridViewColumn col = dgv_Size.Columns["S" + i.ToString(CultureInfo.InvariantCulture)];
                col.HeaderText = (string)((object[])sizes[i])[2];
                col.Width = 50;
                col.DefaultCellStyle.Format = "0.##";
                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            // Cells for sizes the item does not have are locked and grayed row by row on each
            // binding.
            foreach (DataGridViewRow gridRow in dgv_Size.Rows)
            {
                DataRowView drv = gridRow.DataBoundItem as DataRowView;
                if (drv == null)
                {
                    continue;
                }
                int goodsID = Convert.ToInt32(drv.Row["GoodsID"]);
                for (int i = 0; i < sizes.Count; i++)
                {
                    if (FindCode(goodsID, (string)((object[])sizes[i])[1]) == null)
                    {
                        DataGridViewCell cell = gridRow.Cells["S" + i.ToString(CultureInfo.InvariantCulture)];
                        cell.ReadOnly = true;
                        cell.Style.BackColor = Color.LightGray;
                    }
                }
            }
        }

        private void dgv_Size_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Shown when a typed value cannot be stored, such as text in a decimal column; Cancel
            // keeps the user in the cell.
            MessageBox.Show("请输入数量!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            e.Cancel = true;
        }

        private void txt_GoodsCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                // SuppressKeyPress keeps Enter from reaching the text box; the add then runs as if
                // the button had been clicked.
                e.SuppressKeyPress = true;
                btn_Add_Click(sender, EventArgs.Empty);
            }
        }

        ///<summary>按款号加入该款的全部颜色</summary>
        private void btn_Add_Click(object sender, EventArgs e)
        {
            string key = txt_GoodsCode.Text.Trim();
            if (key == "")
            {
                return;
            }
            // Grid edits are copied into qty first because BuildMatrix below replaces the grid.
            SyncFromGrid();
            int added = 0;
            foreach (DataRow row in goods.Rows)
            {
                // Trimmed, case-insensitive match on GoodsCode or GCodeCode; every GoodsID with a
                // matching row is added, e.g. a GoodsCode shared by several colors adds all of
                // them.
                if (string.Equals(row["GoodsCode"].ToString().Trim(), key, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(row["GCodeCode"].ToString().Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    int goodsID = Convert.ToInt32(row["GoodsID"]);
                    if (!goodsOrder.Contains(goodsID))
                    {
                        AddGoods(goodsID);
                        added++;
                    }
                }
            }
            // A key already in the grid adds nothing and is not reported, and the grid is still
            // rebuilt; an unknown key is reported and its text stays in the box.
            if (added == 0 && !ContainsGoodsCode(key))
            {
                MessageBox.Show("款号 " + key + " 不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            BuildMatrix();
            txt_GoodsCode.Text = "";
        }

        ///<summary>矩阵中是否已有该款号</summary>
        private bool ContainsGoodsCode(string key)
        {
            foreach (DataRow line in matrix.Rows)
            {
                if (string.Equals(line["GoodsCode"].ToString().Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            Finish(false);
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            Finish(true);
        }

        ///<summary>求出交回的商品编码并关闭</summary>
        private void Finish(bool save)
        {
            // Sync must come first so BuildResult sees the last edits; DialogResult OK tells the
            // caller to read Result and SaveRequested.
            SyncFromGrid();
            Result = BuildResult();
            SaveRequested = save;
            DialogResult = DialogResult.OK;
            Close();
        }

        ///<summary>
        /// 交回的表:原有的商品编码数量有变动时一行(数量使单据中该编码的合计等于输入值,调用者只改第一行),
        /// 新的商品编码数量不为0时一行(带缺省仓库)
        ///</summary>
        private DataTable BuildResult()
        {
            DataTable dt = new DataTable("SizeView");
            dt.Columns.Add("GCodeID", typeof(int));
            dt.Columns.Add("GCodeCode", typeof(string));
            dt.Columns.Add("GoodsName", typeof(string));
            dt.Columns.Add("GoodsCode", typeof(string));
            dt.Columns.Add("GSizeCode", typeof(string));
            dt.Columns.Add("Unit", typeof(string));
            dt.Columns.Add("Price", typeof(decimal));
            dt.Columns.Add("FlatPrice", typeof(decimal));
            dt.Columns.Add("CostPrice", typeof(decimal));
            dt.Columns.Add("Discount", typeof(decimal));
            dt.Columns.Add("Quantity", typeof(decimal));
            dt.Columns.Add("UQuantity", typeof(decimal));
            dt.Columns.Add("StoID", typeof(int));
            dt.Columns.Add("StoName", typeof(string));
            dt.Columns.Add("StoCode", typeof(string));
            // Rows come out in grid order: item by item, then by sorted size.
            foreach (int goodsID in goodsOrder)
            {
                foreach (object[] size in sizes)
                {
                    DataRow code = FindCode(goodsID, (string)size[1]);
                    if (code == null)
                    {
                        continue;
                    }
                    int id = Convert.ToInt32(code["GCodeID"]);
                    decimal now = qty.ContainsKey(id) ? (decimal)qty[id] : 0m;
                    decimal quantity;
                    // Codes from the document give a row only when their sum changed; new codes
                    // give one only when not zero.
                    if (origQty.ContainsKey(id))
                    {
                        decimal before = (decimal)origQty[id];
                        if (now == before)
                        {
                            continue;
                        }
                        // The caller changes only the first row, so the other rows' share is
                        // subtracted: rows 3 and 2 (before 5, first 3) with 8 entered give 8 - (5
                        // - 3) = 6, and 6 + 2 = 8.
                        quantity = now - (before - (decimal)firstQty[id]);
                    }
                    else
                    {
                        if (now == 0m)
                        {
                            continue;
                        }
                        quantity = now;
                    }
                    // Price, FlatPrice and CostPrice all take the cost price, with null read as 0;
                    // Discount is 100 and UQuantity 0.
                    decimal cost = code.IsNull("CostPrice") ? 0m : Convert.ToDecimal(code["CostPrice"]);
                    DataRow dr = dt.NewRow();
                    dr["GCodeID"] = id;
                    dr["GCodeCode"] = code["GCodeCode"];
                    dr["GoodsName"] = code["GoodsName"];
                    dr["GoodsCode"] = code["GoodsCode"];
                    dr["GSizeCode"] = code["GSCode"];
                    dr["Unit"] = code["Unit"];
                    dr["Price"] = cost;
                    dr["FlatPrice"] = cost;
                    dr["CostPrice"] = cost;
                    dr["Discount"] = 100m;
                    dr["Quantity"] = quantity;
                    dr["UQuantity"] = 0m;
                    // The store comes from the header defaults: without StoID it is -1, and
                    // missing names become empty strings.
                    dr["StoID"] = header["StoID"] == null ? -1 : Convert.ToInt32(header["StoID"]);
                    dr["StoName"] = Convert.ToString(header["StoName"]);
                    dr["StoCode"] = Convert.ToString(header["StoCode"]);
                    dt.Rows.Add(dr);
                }
            }
            return dt;
        }

        /// <summary>尺码按顺序、再按编码排列</summary>
        private class SizeComparer : IComparer
        {
            public int Compare(object x, object y)
            {
                // Items are the {order, code, name} arrays built in BuildMatrix.
                object[] a = (object[])x;
                object[] b = (object[])y;
                int c = ((int)a[0]).CompareTo((int)b[0]);
                return c != 0 ? c : string.CompareOrdinal((string)a[1], (string)b[1]);
            }
        }
    }
}
