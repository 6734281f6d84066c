/*
 * Opens the goods search dialog modally, telling it from PopupTypeStyle whether the search is
 * storage based and retitling it for the 仓位 style. When the dialog closes with OK, ToResult copies
 * its Selected table into a new table with fixed typed columns, and that copy is passed to
 * SendSearchEvent. Nothing is raised on cancel or when no handler is attached.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace P001.M030
{
    /// <summary>
    /// 商品查询:显示商品查询窗体(可勾选多个商品编码),确定后以 SendSearchEvent 交回选中的商品
    /// (栏位 GCodeID、GCodeCode、GoodsName、GoodsCode、GSName、Unit、Price、CostPrice)
    /// </summary>
    public class SearchManage
    {
        ///<summary>交回选中商品的事件</summary>
        public delegate void SearchEvent(DataTable dt);

        ///<summary>交回选中的商品</summary>
        public event SearchEvent SendSearchEvent;

        ///<summary>查询样式:仓位、StyleForStorage、PopupOnhandType 加上仓库库存条件</summary>
        public PopupFormType PopupTypeStyle { get; set; }

        ///<summary>显示查询窗体(模态);确定后引发 SendSearchEvent</summary>
        ///<param name="condition">起始的查询文字(可为 null)</param>
        public void ShowSearchForm(string condition)
        {
            // True for three of the styles (仓位, StyleForStorage, PopupOnhandType); the search form
            // gets this together with the start text.
            bool byStorage = PopupTypeStyle == PopupFormType.仓位 || PopupTypeStyle == PopupFormType.StyleForStorage
                || PopupTypeStyle == PopupFormType.PopupOnhandType;
            DataTable picked = null;
            using (SearchForm frm = new SearchForm(true, byStorage, condition))
            {
                if (PopupTypeStyle == PopupFormType.仓位)
                {
                    frm.Text = "商品查询(仓位)";
                }
                // With a parent form the dialog is owned by it; when ParentForm is null,
                // ShowDialog() falls back to the active window as owner.
                IWin32Window owner = ClientSys.User.ParentForm;
                DialogResult result = owner != null ? frm.ShowDialog(owner) : frm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    picked = frm.Selected;
                }
            }
            // picked stays null unless the dialog returned OK, so a cancel and a missing
            // subscriber both end here without a call.
            if (picked == null || SendSearchEvent == null)
            {
                return;
            }
            SendSearchEvent(ToResult(picked));
        }

        ///<summary>选中的商品转为交回的表</summary>
        private static DataTable ToResult(DataTable picked)
        {
            // A new table is built instead of passing the dialog's own, so handlers always get the
            // same nine typed columns; every copied column must exist in each source row.
            DataTable dt = new DataTable("Goods");
            dt.Columns.Add("GCodeID", typeof(int));
            dt.Columns.Add("GCodeCode", typeof(string));
            dt.Columns.Add("GoodsName", typeof(string));
            dt.Columns.Add("GoodsCode", typeof(string));
            dt.Columns.Add("GSName", typeof(string));
            dt.Columns.Add("GSCode", typeof(string));
            dt.Columns.Add("Unit", typeof(string));
            dt.Columns.Add("Price", typeof(decimal));
            dt.Columns.Add("CostPrice", typeof(decimal));
            foreach (DataRow row in picked.Rows)
            {
                DataRow dr = dt.NewRow();
                dr["GCodeID"] = row["GCodeID"];
                dr["GCodeCode"] = row["GCodeCode"];
                dr["GoodsName"] = row["GoodsName"];
                dr["GoodsCode"] = row["GoodsCode"];
                dr["GSName"] = row["GSName"];
                dr["GSCode"] = row["GSCode"];
                dr["Unit"] = row["Unit"];
                // 采购价取成本价
                dr["Price"] = row.IsNull("CostPrice") ? 0m : Convert.ToDecimal(row["CostPrice"]);
                dr["CostPrice"] = dr["Price"];
                dt.Rows.Add(dr);
            }
            return dt;
        }
    }
}
