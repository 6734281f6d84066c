/*
 * Shows an order-to-receipt comparison built from the caller's SQL and lets the user edit only the
 * per-size quantity columns. The constructor stores the storage ID, builds the grid and buttons,
 * then loads and binds the data. LoadData adds any missing F1T..F20T columns and a computed
 * TQuantity total before binding, so the total always has every term it sums. Import commits
 * pending grid edits and hands the whole table to orderImportEvent before closing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ClientSys;

namespace HX.PublicModule.PublicForm
{
    ///<summary>
    /// 订单与入库对照:按调用者的SQL列出订单各尺码的未入数量(F1S..F20S)与本单数量(F1T..F20T),
    /// 用户修改本单数量后"导入",经orderImportEvent把各行(含TQuantity合计)交回。
    ///</summary>
    public class FormOrderCompare : DevExpress.XtraEditors.XtraForm
    {
        ///<summary>导入的回调</summary>
        public delegate void OrderImportEvent(DataTable dt);

        ///<summary>导入选定的数量</summary>
        public event OrderImportEvent orderImportEvent;

        ///<summary>对照数据</summary>
        private DataTable dtCompare;
        ///<summary>仓库ID</summary>
        private readonly string stoId;
        ///<summary>对照表格</summary>
        private DataGridView grid;
        ///<summary>导入</summary>
        private Button btn_Import;
        ///<summary>取消</summary>
        private Button btn_Cancel;

        ///<summary>sql:对照查询;stoId:入库单的仓库</summary>
        public FormOrderCompare(string sql, string stoId)
        {
            this.stoId = stoId;
            // Controls must exist before LoadData binds the grid; running LoadData last also lets
            // its caption with the storage ID replace the plain Text set in InitializeComponent.
            InitializeComponent();
            LoadData(sql);
        }

        ///<summary>建立控件</summary>
        private void InitializeComponent()
        {
            grid = new DataGridView();
            btn_Import = new Button();
            btn_Cancel = new Button();
            Panel panel = new Panel();

            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AutoGenerateColumns = true;
            grid.Name = "grid";

            btn_Import.Text = "导入";
            btn_Import.Location = new Point(12, 8);
            btn_Import.Size = new Size(87, 25);
            btn_Import.Click += new EventHandler(btn_Import_Click);
            btn_Cancel.Text = "取消";
            btn_Cancel.Location = new Point(110, 8);
            btn_Cancel.Size = new Size(87, 25);
            btn_Cancel.Click += new EventHandler(btn_Cancel_Click);

            panel.Dock = DockStyle.Bottom;
            panel.Height = 40;
            panel.Controls.Add(btn_Import);
            panel.Controls.Add(btn_Cancel);

            Text = "订单入库对照";
            Name = "FormOrderCompare";
            ClientSize = new Size(900, 450);
            Controls.Add(grid);
            Controls.Add(panel);
        }

        ///<summary>读取对照数据,加本单合计栏位TQuantity,只让本单数量可改</summary>
        private void LoadData(string sql)
        {
            // The result table is named "T"; the first table of the returned DataSet becomes the
            // grid's data.
            DataSet dsData = User.RemotingFactory.CreatePDataAccess().DataSetLoad(User.HostName, "T", sql);
            dtCompare = dsData.Tables[0];
            StringBuilder expression = new StringBuilder();
            for (int i = 1; i <= 20; i++)
            {
                string field = "F" + i + "T";
                // An expression that names a missing column throws, so each of the 20 quantity
                // columns is created as decimal when the query did not return it.
                if (!dtCompare.Columns.Contains(field))
                {
                    dtCompare.Columns.Add(field, typeof(decimal));
                }
                if (expression.Length > 0)
                {
                    expression.Append("+");
                }
                // isnull turns an empty cell into 0, so one blank size does not make the whole
                // total DBNull; Convert lets text or integer columns from SQL be summed too.
                // Example: F1T=3, F2T=2, the rest empty gives TQuantity 5.
                expression.Append("isnull(Convert(" + field + ", 'System.Decimal'),0)");
            }
            // An expression column is computed, not stored, so TQuantity recalculates whenever any
            // F..T cell changes.
            dtCompare.Columns.Add("TQuantity", typeof(decimal), expression.ToString());
            grid.DataSource = dtCompare;
            foreach (DataGridViewColumn col in grid.Columns)
            {
                string name = col.DataPropertyName;
                // F1S..F20S end in S and stay read-only; any column whose name is longer than two
                // characters and starts with F and ends with T is editable, not only F1T..F20T.
                bool editable = name.Length > 2 && name.StartsWith("F") && name.EndsWith("T") && name != "TQuantity";
                col.ReadOnly = !editable;
                if (name == "SheetID" || name == "DetailID" || name == "GoodsGroupID" || name == "ColorID" || name == "SizeGroupID")
                {
                    col.Visible = false;
                }
            }
            Text = "订单入库对照(仓库:" + stoId + ")";
        }

        ///<summary>导入:交回全部行并关闭</summary>
        private void btn_Import_Click(object sender, EventArgs e)
        {
            // EndEdit commits the cell being typed into, and EndCurrentEdit pushes the current
            // row's pending edit into the DataTable; without both, the last value typed could be
            // missing from the handed-over table.
            grid.EndEdit();
            BindingContext[dtCompare].EndCurrentEdit();
            if (orderImportEvent != null)
            {
                // Every row is passed, including rows whose quantities were not changed.
                orderImportEvent(dtCompare);
            }
            Close();
        }

        ///<summary>取消</summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
