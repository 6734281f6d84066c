/*
 * Renumbering dialog for detail rows bound through a BindingSource. The constructor lists the
 * sortable fields that exist in the underlying DataTable, in column order, and checks them all.
 * ItemCheck keeps sortFields in the order the boxes were checked and shows that order in
 * lbl_Order. On OK, Renumber snapshots the rows, stable-sorts their positions by sortFields using
 * CompareValues, and writes 1..n into the order field of the DataRows themselves.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace P001.M110
{
    /// <summary>
    /// 重新编号:按用户勾选的栏位排序明细,把排序栏位(如ShowOrder)改写为1..n;直接改动BindingSource后面的资料行
    /// </summary>
    public partial class F001 : Form
    {
        /// <summary>
        /// 清单中的一个排序栏位
        /// </summary>
        class FieldItem
        {
            ///<summary>栏位名</summary>
            public string Field;
            ///<summary>显示的标题</summary>
            public string Caption;

            ///<summary>清单中显示标题</summary>
            public override string ToString()
            {
                return Caption;
            }
        }

        ///<summary>明细的BindingSource</summary>
        BindingSource bindingSource;

        ///<summary>要改写的序号栏位</summary>
        string orderField;

        ///<summary>按勾选先后排列的排序栏位</summary>
        List<FieldItem> sortFields = new List<FieldItem>();

        /// <summary>
        /// 以明细的BindingSource、可排序栏位(栏位名→标题)及序号栏位建立窗口
        /// </summary>
        public F001(BindingSource bindingSource, Hashtable columns, string orderField)
        {
            InitializeComponent();
            this.bindingSource = bindingSource;
            this.orderField = orderField;

            // 清单按栏位在明细表中的顺序排列;明细表中没有的栏位不列出
            DataTable table = DetailTable();
            List<FieldItem> items = new List<FieldItem>();
            if (columns != null)
            {
                foreach (DictionaryEntry entry in columns)
                {
                    string field = entry.Key.ToString();
                    // When the BindingSource is not over a DataView, table is null and every key
                    // in columns is listed.
                    if (table != null && !table.Columns.Contains(field))
                        continue;
                    // A null or empty caption falls back to the field name.
                    items.Add(new FieldItem { Field = field, Caption = Convert.ToString(entry.Value) == "" ? field : Convert.ToString(entry.Value) });
                }
            }
            items.Sort(delegate (FieldItem a, FieldItem b)
            {
                // Hashtable order is arbitrary, so items are ordered by column Ordinal with the
                // field name as tie-breaker. Without a table every ordinal is 0, so the list is in
                // ordinal name order.
                int x = table == null ? 0 : table.Columns[a.Field].Ordinal;
                int y = table == null ? 0 : table.Columns[b.Field].Ordinal;
                return x != y ? x.CompareTo(y) : string.CompareOrdinal(a.Field, b.Field);
            });
            // Items must be added before the loop below checks them. Each SetItemChecked raises
            // ItemCheck, and that handler fills sortFields in list order.
            foreach (FieldItem item in items)
                clb_Fields.Items.Add(item);

            // 默认按全部栏位排序(依明细表中的顺序),用户可取消或改变勾选的先后
            for (int i = 0; i < clb_Fields.Items.Count; i++)
                clb_Fields.SetItemChecked(i, true);
        }

        /// <summary>
        /// BindingSource后面的资料表
        /// </summary>
        private DataTable DetailTable()
        {
            DataView view = bindingSource == null ? null : bindingSource.List as DataView;
            return view == null ? null : view.Table;
        }

        /// <summary>
        /// 记下勾选的先后
        /// </summary>
        private void clb_Fields_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            FieldItem item = (FieldItem)clb_Fields.Items[e.Index];
            // Removing first keeps each field at most once, and rechecking a field moves it to the
            // end. For example, checking A, B, C and then unchecking and rechecking A gives B → C
            // → A.
            sortFields.Remove(item);
            // ItemCheck fires before the state changes, so NewValue decides rather than the box's
            // current state.
            if (e.NewValue == CheckState.Checked)
                sortFields.Add(item);

            List<string> captions = new List<string>();
            foreach (FieldItem field in sortFields)
                captions.Add(field.Caption);
            lbl_Order.Text = captions.Count == 0 ? "排序:按目前顺序" : "排序:" + string.Join(" → ", captions.ToArray());
        }

        /// <summary>
        /// 排序并重新编号,然后以OK关闭
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Renumber returns without changes if no BindingSource or order field was given, and
            // the dialog still closes with OK.
            Renumber();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 取出BindingSource中的资料行,按排序栏位稳定排序(相同者保持目前顺序),序号栏位依次写入1..n
        /// </summary>
        private void Renumber()
        {
            if (bindingSource == null || string.IsNullOrEmpty(orderField))
                return;

            // 先取出全部资料行:写入序号会使按序号排序的视图改变顺序
            List<DataRow> rows = new List<DataRow>();
            foreach (object item in bindingSource.List)
            {
                DataRowView view = item as DataRowView;
                // Rows still being added (IsNew) are skipped and get no number.
                if (view != null && !view.IsNew)
                    rows.Add(view.Row);
            }

            // Only field comparisons are multiplied by -1, not the index tie-breaker, so equal
            // rows keep their current order in both directions.
            int descending = chk_Desc.Checked ? -1 : 1;
            List<int> positions = new List<int>();
            for (int i = 0; i < rows.Count; i++)
                positions.Add(i);
            // List.Sort is not stable, so positions are sorted and ties fall back to the original
            // index. For example, keys 2, 1, 2 at indexes 0, 1, 2 sort as 1, 0, 2 ascending and as
            // 0, 2, 1 descending. With no field checked the order is unchanged.
            positions.Sort(delegate (int a, int b)
            {
                foreach (FieldItem field in sortFields)
                {
                    int c = CompareValues(rows[a][field.Field], rows[b][field.Field]);
                    if (c != 0)
                        return c * descending;
                }
                return a.CompareTo(b);
            });

            for (int i = 0; i < positions.Count; i++)
            {
                DataRow row = rows[positions[i]];
                object number = i + 1;
                // The number is converted to the column's type only for the comparison, so a row
                // already holding its new number, such as a decimal 3 at position 3, is not
                // written.
                if (!row[orderField].Equals(Convert.ChangeType(number, row.Table.Columns[orderField].DataType, CultureInfo.InvariantCulture)))
                    row[orderField] = number;
            }
        }

        /// <summary>
        /// 比较两个值:都是数字时按数值,否则按文字;空值排在最前
        /// </summary>
        private static int CompareValues(object x, object y)
        {
            bool xNull = x == null || x == DBNull.Value;
            bool yNull = y == null || y == DBNull.Value;
            // Null and DBNull sort first and count as equal to each other.
            if (xNull || yNull)
                return xNull == yNull ? 0 : (xNull ? -1 : 1);

            string xs = Convert.ToString(x, CultureInfo.CurrentCulture).Trim();
            string ys = Convert.ToString(y, CultureInfo.CurrentCulture).Trim();
            decimal xd, yd;
            // When both values parse as numbers in the current culture they compare numerically,
            // so "10" comes after "9". Otherwise, for example "9" against "A", culture-sensitive
            // text order applies.
            if (decimal.TryParse(xs, NumberStyles.Number, CultureInfo.CurrentCulture, out xd)
                && decimal.TryParse(ys, NumberStyles.Number, CultureInfo.CurrentCulture, out yd))
                return xd.CompareTo(yd);
            return string.Compare(xs, ys, StringComparison.CurrentCulture);
        }
    }
}
