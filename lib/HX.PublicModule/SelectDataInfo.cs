/*
 * Looks up master data by the text a user typed and copies the matching record's fields into a
 * DataRow. GetSource maps the PopupType to a SQL query, the columns to match on and a
 * target-to-source column map. GetTable loads each query once into a static cache shared by all
 * instances, and Fill searches that table in memory. Fill tries an exact match on each match
 * column in order, then a prefix match in the same order, and writes the mapped values into the
 * row. Extra, DataSource and MainSource are only stored here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ClientSys;

namespace HX.PublicModule
{
    ///<summary>选择窗口(开窗)的资料类型</summary>
    public enum SelectPopupType
    {
        ///<summary>颜色</summary>
        Color,
        ///<summary>颜色(A)</summary>
        ColorA,
        ///<summary>合同月</summary>
        ContractMonth,
        ///<summary>商品(款)</summary>
        Goods,
        ///<summary>商品颜色</summary>
        GoodsColor,
        ///<summary>款</summary>
        GoodsGroup,
        ///<summary>采购订单的供应商</summary>
        Member_BuyOrder,
        ///<summary>引用订单</summary>
        RefOrderForList2,
        ///<summary>结算方式</summary>
        RelAccType,
        ///<summary>结算方式</summary>
        RelAccountType,
        ///<summary>业务类型</summary>
        SaleType,
        ///<summary>单据属性</summary>
        SheetProperty,
        ///<summary>颜色</summary>
        SpColor,
        ///<summary>货位</summary>
        SpDomain,
        ///<summary>款</summary>
        SpGoodsGroup,
        ///<summary>采购供应商</summary>
        SpIsBuyGoodsForList,
        ///<summary>库位</summary>
        SpRWarehouse,
        ///<summary>结算方式</summary>
        SpRelAccountType,
        ///<summary>合同月</summary>
        SpSaleContractMonth,
        ///<summary>业务类型</summary>
        SpSaleType,
        ///<summary>单据属性</summary>
        SpSheetProperty,
        ///<summary>仓库</summary>
        SpStoForList3,
        ///<summary>仓库</summary>
        Storage,
        ///<summary>仓库</summary>
        StoreHouse,
        ///<summary>供应商</summary>
        SupplierA,
        ///<summary>门店(仓库)</summary>
        TerminalShop,
        ///<summary>门店及往来单位</summary>
        TerminalShopAndRel
    }

    ///<summary>
    /// 开窗资料的定义:资料类型与回填的BindingSource。
    /// 查询整张资料表(SQL中不带值),在客户端按输入的编码、助记码或名称筛选,再把对应栏位写回当前行。
    ///</summary>
    public class SelectDataInfo
    {
        ///<summary>资料类型</summary>
        public SelectPopupType PopupType;
        ///<summary>回填的BindingSource(表身开窗为bsDetail,表头开窗为bsMain)</summary>
        public BindingSource DataSource;
        ///<summary>表头BindingSource(表身开窗时使用)</summary>
        public BindingSource MainSource;
        ///<summary>附加条件(单据名称等)</summary>
        public string Extra;

        ///<summary>资料表的缓存,按SQL</summary>
        private static readonly Dictionary<string, DataTable> cache = new Dictionary<string, DataTable>();

        ///<summary>表身栏位开窗</summary>
        public SelectDataInfo(SelectPopupType type, BindingSource detail, BindingSource main)
        {
            PopupType = type;
            DataSource = detail;
            MainSource = main;
            // Extra is kept non-null, so callers can read it without a null check.
            Extra = "";
        }

        ///<summary>表头控件开窗</summary>
        public SelectDataInfo(SelectPopupType type, BindingSource main, string extra)
        {
            PopupType = type;
            DataSource = main;
            // For a header control, the target and the header source are the same BindingSource.
            MainSource = main;
            // A null extra becomes "", the same as in the detail constructor.
            Extra = extra ?? "";
        }

        ///<summary>资料来源:SQL、可匹配的来源栏位、回填对照(目标栏位,来源栏位)</summary>
        private void GetSource(out string sql, out string[] matchColumns, out string[,] map)
        {
            // Several popup types share one source. For example, Storage, StoreHouse,
            // SpStoForList3 and TerminalShop all read FOT_Storage. In each map, the first entry is
            // the column on the target row and the second is the column in the query result.
            switch (PopupType)
            {
                case SelectPopupType.Storage:
                case SelectPopupType.StoreHouse:
                case SelectPopupType.SpStoForList3:
                case SelectPopupType.TerminalShop:
                    sql = "select StoID, StoCode, StoName from FOT_Storage";
                    matchColumns = new string[] { "StoCode", "StoName" };
                    map = new string[,] { { "StoID", "StoID" }, { "StoCode", "StoCode" }, { "StoName", "StoName" } };
                    break;
                case SelectPopupType.Member_BuyOrder:
                case SelectPopupType.SupplierA:
                case SelectPopupType.SpIsBuyGoodsForList:
                case SelectPopupType.TerminalShopAndRel:
                    // 连同缺省联系人与缺省地址
                    sql = "select RelID, RelCode, RelName, HelpCode,"
                        + " (select min(c.ContactName) from FOT_RelatedUnitContact c where c.RelID = FOT_RelatedUnit.RelID and c.IsDefault = 1) ContactName,"
                        + " (select min(a.AddressName) from FOT_RelatedUnitAddress a where a.RelID = FOT_RelatedUnit.RelID and a.IsDefault = 1) AddressName"
                        + " from FOT_RelatedUnit";
                    // Help code is tried first, so a value that is both one unit's help code and
                    // another's code resolves to the help-code match.
                    matchColumns = new string[] { "HelpCode", "RelCode", "RelName" };
                    // The source's HelpCode, ContactName and AddressName land in the Rel-prefixed
                    // target columns.
                    map = new string[,] { { "RelID", "RelID" }, { "RelCode", "RelCode" }, { "RelName", "RelName" }, { "RelHelpCode", "HelpCode" },
                        { "RelContactName", "ContactName" }, { "RelAddressName", "AddressName" } };
                    break;
                case SelectPopupType.RelAccType:
                case SelectPopupType.RelAccountType:
                case SelectPopupType.SpRelAccountType:
                    sql = "select ID, HelpCode, Name from FAT_RelAccountType";
                    matchColumns = new string[] { "HelpCode", "Name" };
                    map = new string[,] { { "RelAccTypeID", "ID" }, { "RelAccTypeHelpCode", "HelpCode" }, { "RelAccTypeName", "Name" } };
                    break;
                case SelectPopupType.SaleType:
                case SelectPopupType.SpSaleType:
                    sql = "select ID, Code, Name from BD_SaleType";
                    matchColumns = new string[] { "Code", "Name" };
                    map = new string[,] { { "SaleTypeID", "ID" }, { "SaleTypeCode", "Code" }, { "SaleTypeName", "Name" } };
                    break;
                case SelectPopupType.ContractMonth:
                case SelectPopupType.SpSaleContractMonth:
                    sql = "select MonthID, MonthCode, MonthName from BCT_ContractMonth";
                    matchColumns = new string[] { "MonthCode", "MonthName" };
                    map = new string[,] { { "MonthID", "MonthID" }, { "MonthCode", "MonthCode" }, { "MonthName", "MonthName" } };
                    break;
                case SelectPopupType.SheetProperty:
                case SelectPopupType.SpSheetProperty:
                    sql = "select ID, Code, Name from BD_SheetProperty";
                    matchColumns = new string[] { "Code", "Name" };
                    map = new string[,] { { "SheetPropertyID", "ID" }, { "SheetPropertyCode", "Code" }, { "SheetPropertyName", "Name" } };
                    break;
                case SelectPopupType.Goods:
                case SelectPopupType.GoodsGroup:
                case SelectPopupType.SpGoodsGroup:
                    sql = "select GoodsGroupID, GoodsGroupCode, GoodsGroupName, HelpCode, Unit, ColorGroupID, GSizeGID from FGT_GoodsGroup";
                    // Goods types match only on help code and code, so typing a goods name finds
                    // nothing unless it also begins a help code or code.
                    matchColumns = new string[] { "HelpCode", "GoodsGroupCode" };
                    map = new string[,] { { "GoodsGroupID", "GoodsGroupID" }, { "GoodsGroupCode", "GoodsGroupCode" }, { "GoodsGroupName", "GoodsGroupName" },
                        { "HelpCode", "HelpCode" }, { "Unit", "Unit" }, { "ColorGroupID", "ColorGroupID" }, { "SizeGroupID", "GSizeGID" } };
                    break;
                case SelectPopupType.Color:
                case SelectPopupType.ColorA:
                case SelectPopupType.GoodsColor:
                case SelectPopupType.SpColor:
                    sql = "select ID, HelpCode, Name from FGD_GoodsColor";
                    matchColumns = new string[] { "HelpCode", "Name" };
                    map = new string[,] { { "ColorID", "ID" }, { "ColorHelpCode", "HelpCode" }, { "ColorName", "Name" } };
                    break;
                case SelectPopupType.SpDomain:
                    sql = "select ID, Name from FOT_Domain";
                    matchColumns = new string[] { "Name" };
                    map = new string[,] { { "DomainID", "ID" }, { "DomainName", "Name" } };
                    break;
                case SelectPopupType.SpRWarehouse:
                    sql = "select ID, Name from FOD_Warehouse";
                    matchColumns = new string[] { "Name" };
                    map = new string[,] { { "WarehouseID", "ID" }, { "WarehouseName", "Name" } };
                    break;
                // Every type not listed above, RefOrderForList2 included, falls through to this
                // query.
                default:
                    // RefOrderForList2:已过账的采购订单
                    sql = "select SheetID, SheetCode from SYSAFEN_BuyOrderSizeSheet where StatusID=1";
                    matchColumns = new string[] { "SheetCode" };
                    map = new string[,] { { "TransSheetID", "SheetID" }, { "TransSheetCode", "SheetCode" } };
                    break;
            }
        }

        ///<summary>取资料表(每个SQL只查询一次)</summary>
        private DataTable GetTable(string sql)
        {
            DataTable dt;
            // The key is the SQL text, so popup types sharing a query share one table. Entries are
            // never removed here, and later lookups reuse the first result loaded in this process.
            if (!cache.TryGetValue(sql, out dt))
            {
                DataSet dsData = User.RemotingFactory.CreatePDataAccess().DataSetLoad(User.HostName, "Data", sql);
                // With no table returned, an empty table is cached; Fill then skips every match
                // column and returns null.
                dt = dsData.Tables.Count > 0 ? dsData.Tables[0] : new DataTable("Data");
                cache[sql] = dt;
            }
            return dt;
        }

        ///<summary>
        /// 按输入值查找资料,找到时把对照栏位写入row(只写row中存在的栏位)并返回找到的值;找不到返回null。
        /// 先按编码、助记码精确匹配,再按名称开头匹配。
        ///</summary>
        public Hashtable Fill(DataRow row, string input)
        {
            // A null row, a null input or input that is blank after trimming returns null without
            // querying.
            if (row == null || input == null || input.Trim() == "")
            {
                return null;
            }
            string sql;
            string[] matchColumns;
            string[,] map;
            GetSource(out sql, out matchColumns, out map);
            DataTable dt = GetTable(sql);
            // Quotes are doubled for the filter literal. Example: O'Neil becomes 'O''Neil'.
            string text = input.Trim().Replace("'", "''");
            DataRow found = null;
            // The first match column with any hit wins, and from that column only the first row
            // Select returns is used.
            foreach (string col in matchColumns)
            {
                if (!dt.Columns.Contains(col))
                {
                    continue;
                }
                // Convert to string lets numeric codes compare as text; DataTable comparisons
                // ignore case unless the table's CaseSensitive is set.
                DataRow[] rows = dt.Select("Convert(" + col + ", 'System.String') = '" + text + "'");
                if (rows.Length > 0)
                {
                    found = rows[0];
                    break;
                }
            }
            if (found == null)
            {
                foreach (string col in matchColumns)
                {
                    if (!dt.Columns.Contains(col))
                    {
                        continue;
                    }
                    // The trailing * makes this a prefix match. [, * and % are bracketed so they
                    // match literally. Example: input AB* becomes the pattern 'AB[*]*'. This pass
                    // runs over all match columns, not only names.
                    DataRow[] rows = dt.Select("Convert(" + col + ", 'System.String') like '" + text.Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]") + "*'");
                    if (rows.Length > 0)
                    {
                        found = rows[0];
                        break;
                    }
                }
            }
            if (found == null)
            {
                return null;
            }
            // Keys are target column names. Every mapped source column present in the data is
            // returned, even when the row has no such target column.
            Hashtable values = new Hashtable();
            for (int i = 0; i < map.GetLength(0); i++)
            {
                string target = map[i, 0];
                string source = map[i, 1];
                if (!dt.Columns.Contains(source))
                {
                    continue;
                }
                values[target] = found[source];
                // A target is written only if the row has it, it is not read-only and it is not a
                // computed expression column, since writing either of those would throw.
                if (row.Table.Columns.Contains(target) && !row.Table.Columns[target].ReadOnly && row.Table.Columns[target].Expression == "")
                {
                    // Equal values are skipped, so the row is not modified when nothing changes.
                    if (!object.Equals(row[target], found[source]))
                    {
                        // Only ArgumentException is caught, leaving that column unchanged while
                        // the remaining columns are still written; other exceptions propagate.
                        try
                        {
                            row[target] = found[source];
                        }
                        catch (ArgumentException)
                        {
                            // 空值写不进不允许为空的栏位时保留原值
                        }
                    }
                }
            }
            // The values are returned even when no column of the row was written.
            return values;
        }
    }
}
