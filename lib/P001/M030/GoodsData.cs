/*
 * Reads goods codes, storages and per-storage stock through P001.M010.LookupData.LoadSql, and
 * matches text against a loaded goods table in memory. The goods query joins each goods code to
 * its goods record and, by left joins, to its group size, so size columns can be null; a null cost
 * price comes back as 0. Callers load the table once and then search it here, so each lookup works
 * on whatever snapshot they pass in.
 */
using System;
using System.Collections;
using System.Data;

namespace P001.M030
{
    /// <summary>
    /// 商品编码资料:编码、条码、款号、名称、颜色、尺码、单位与成本价,供商品选择、商品查询与尺码视图使用
    /// </summary>
    internal static class GoodsData
    {
        ///<summary>商品编码一览(每个 GCodeID 一行)</summary>
        private const string GoodsSql =
            "select FGT_GoodsCode.GCodeID, FGT_GoodsCode.GCodeCode, FGT_GoodsCode.BarCode, FGT_Goods.GoodsID,"
            + " FGT_Goods.GoodsCode, FGT_Goods.GoodsName, FGT_Goods.Color, FGT_Goods.Unit,"
            + " FGR_GoodsGroupSize.SizeCode GSCode, FGR_GoodsGroupSize.SizeName GSName, FGR_GoodsGroupSize.ShowOrder SizeOrder,"
            + " isnull(FGT_GoodsCode.CostPrice, 0) CostPrice"
            + " from FGT_GoodsCode"
            + " inner join FGT_Goods on FGT_Goods.GoodsID = FGT_GoodsCode.GoodsID"
            + " left join FGT_GoodsGroup on FGT_GoodsGroup.GoodsGroupID = FGT_Goods.GoodsGroupID"
            + " left join FGR_GoodsGroupSize on FGR_GoodsGroupSize.GroupID = FGT_GoodsGroup.GSizeGID"
            + " and FGR_GoodsGroupSize.SizeID = FGT_GoodsCode.GSizeID"
            + " order by FGT_Goods.GoodsCode, FGT_Goods.GoodsID, FGR_GoodsGroupSize.ShowOrder, FGT_GoodsCode.GCodeCode";

        ///<summary>各仓库的库存(按款色)</summary>
        private const string StockSql = "select StoID, GoodsID, BalQuantity from View_GoodsColorInfo";

        ///<summary>仓库一览</summary>
        private const string StorageSql = "select StoID, StoCode, StoName from FOT_Storage order by StoCode";

        ///<summary>读取全部商品编码</summary>
        public static DataTable LoadGoods()
        {
            // SearchForm's grid binds to the query's aliases, such as GSName and CostPrice, so
            // renaming an alias leaves that grid column empty.
            DataTable table = P001.M010.LookupData.LoadSql(GoodsSql);
            table.TableName = "Goods";
            return table;
        }

        ///<summary>读取仓库一览</summary>
        public static DataTable LoadStorages()
        {
            return P001.M010.LookupData.LoadSql(StorageSql);
        }

        ///<summary>在某仓库有库存(大于0)的款色 GoodsID</summary>
        public static Hashtable LoadGoodsInStock(int stoID)
        {
            Hashtable result = new Hashtable();
            // The whole stock view is read and then filtered by storage in memory, so the cost
            // grows with every storage's rows, not only stoID's.
            DataTable stock = P001.M010.LookupData.LoadSql(StockSql);
            foreach (DataRow row in stock.Rows)
            {
                // Null ids are skipped before conversion because Convert.ToInt32 throws on DBNull.
                if (row.IsNull("StoID") || row.IsNull("GoodsID") || Convert.ToInt32(row["StoID"]) != stoID)
                {
                    continue;
                }
                decimal qty = row.IsNull("BalQuantity") ? 0 : Convert.ToDecimal(row["BalQuantity"]);
                if (qty > 0)
                {
                    // Keyed by GoodsID, not GCodeID. A later row for the same GoodsID overwrites
                    // the earlier quantity rather than adding to it. SearchForm uses only the
                    // keys.
                    result[Convert.ToInt32(row["GoodsID"])] = qty;
                }
            }
            return result;
        }

        ///<summary>按编码或条码找商品编码(不分大小写,须唯一)</summary>
        public static DataRow FindCode(DataTable goods, string code)
        {
            // Null or blank input returns null without scanning.
            string key = (code ?? "").Trim();
            if (key == "")
            {
                return null;
            }
            DataRow found = null;
            foreach (DataRow row in goods.Rows)
            {
                // An exact code match returns at once, even when an earlier row matched by
                // barcode. For example, if row 1 has barcode A1 and row 5 has code A1, row 5 is
                // returned.
                if (string.Equals(row["GCodeCode"].ToString().Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return row;
                }
                // Only the first barcode match is kept as the fallback; later barcode matches are
                // ignored.
                if (found == null && string.Equals(row["BarCode"].ToString().Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    found = row;
                }
            }
            return found;
        }

        ///<summary>商品编码中含有文字(编码、条码、款号、名称)的行</summary>
        public static bool Contains(DataRow row, string text)
        {
            string key = (text ?? "").Trim();
            if (key == "")
            {
                // Blank text matches every row.
                return true;
            }
            foreach (string col in new string[] { "GCodeCode", "BarCode", "GoodsCode", "GoodsName" })
            {
                // Columns missing from the row's table are skipped rather than throwing; the test
                // is a case-insensitive substring match.
                if (row.Table.Columns.Contains(col) && row[col].ToString().IndexOf(key, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
