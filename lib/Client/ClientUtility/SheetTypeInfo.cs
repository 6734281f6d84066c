/*
 * Holds a fixed table mapping each purchasing sheet type to its form class, list code, header and
 * detail tables, and the select that loads its headers. Entries can be looked up by type, by list
 * code, by header table or by digits in a name. F001 derives the list code and line procedure from
 * the type, and Other fills the shared fields and puts the header table into the select template.
 * StatusName and SqlInt serve the list's status column and its row filter.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace ClientUtility
{
    /// <summary>
    /// 单据类型表:单据类型 -> 窗体、单据列表代码、头表/表身表、表头查询
    /// </summary>
    internal class SheetTypeInfo
    {
        ///<summary>单据类型,如 40010</summary>
        public string SheetTypeID;
        ///<summary>单据名称</summary>
        public string SheetName;
        ///<summary>窗体所在的DLL</summary>
        public string DllName;
        ///<summary>窗体类型全名</summary>
        public string FormTypeName;
        ///<summary>单据列表代码,如 40011</summary>
        public string ListCode;
        ///<summary>头表</summary>
        public string MainTable;
        ///<summary>表身表</summary>
        public string DetailTable;
        ///<summary>取表身的存储过程(F001 单据),其他单据为空</summary>
        public string SearchProc;
        ///<summary>单据列表与表头的往来单位是仓库(批量单据)而非供应商</summary>
        public bool PartyIsStorage;
        ///<summary>表头查询的 select 部分({0}=头表),不含 where</summary>
        public string HeaderSelect;

        /// <summary>
        /// A two-stage template: {1} and {2} take extra columns and joins, and {0} is the header
        /// table. The All entries format it with "{0}" as the first argument, so the placeholder
        /// survives as literal text for Other to fill. A "{0}" inside extra joins such as SizeJoins
        /// also passes through unchanged, because format arguments are not re-parsed.
        /// </summary>
        const string F001Select =
            "select {0}.*, Maker.UserName AS MakerName, Auditor.UserName AS AuditorName, BD_SaleType.Name AS SaleTypeName, BD_SaleType.Code AS SaleTypeCode, " +
            "BCT_ContractMonth.MonthName, BCT_ContractMonth.MonthCode, FOT_RelatedUnit.RelCode, FOT_RelatedUnit.RelName, " +
            "BD_SheetProperty.Code AS SheetPropertyCode, BD_SheetProperty.Name AS SheetPropertyName{1} " +
            "from {0} " +
            "left join FOT_User AS Maker on {0}.MakerID = Maker.UserID " +
            "left join FOT_User AS Auditor on {0}.AuditorID = Auditor.UserID " +
            "left join BD_SaleType on {0}.SaleTypeID = BD_SaleType.ID " +
            "left join BCT_ContractMonth on {0}.MonthID = BCT_ContractMonth.MonthID " +
            "left join FOT_RelatedUnit on {0}.RelID = FOT_RelatedUnit.RelID " +
            "left join BD_SheetProperty on BD_SheetProperty.ID = {0}.SheetPropertyID{2}";

        /// <summary>
        /// Starts with a comma so it follows SheetPropertyName in the column list. The 40120 and
        /// 40140 entries append more: the linked order's SheetCode, and the default contact and
        /// address.
        /// </summary>
        const string SizeColumns =
            ", FOD_UnitType.Name AS RelTypeName, FOD_UnitType.Code AS RelTypeCode, FOD_UnitType.CSTypeID, FOD_UnitType.UnitTypeID, " +
            "FOT_Storage.StoName, FOT_Storage.StoCode, FOT_RelatedUnit.HelpCode AS RelHelpCode, " +
            "FAT_RelAccountType.HelpCode AS RelAccTypeHelpCode, FAT_RelAccountType.Name AS RelAccTypeName";

        /// <summary>
        /// The leading spaces keep each join separated when appended after the last join of
        /// F001Select.
        /// </summary>
        const string SizeJoins =
            " left join FOT_Storage on FOT_Storage.StoID = {0}.StoID" +
            " left join FAT_RelAccountType on FAT_RelAccountType.ID = {0}.RelAccTypeID" +
            " left join FOD_UnitType on FOD_UnitType.ID = {0}.RelTypeID";

        /// <summary>
        /// Joins storage instead of the supplier, matching the PartyIsStorage flag of the entries
        /// that use it, 40122 and 40142.
        /// </summary>
        const string BatchSelect =
            "select {0}.*, Maker.UserName AS MakerName, Auditor.UserName AS AuditorName, BD_SaleType.Code AS SaleTypeCode, BD_SaleType.Name AS SaleTypeName, " +
            "FOT_Storage.StoName, FOT_Storage.StoCode " +
            "from {0} " +
            "left join FOT_User AS Maker on {0}.MakerID = Maker.UserID " +
            "left join FOT_User AS Auditor on {0}.AuditorID = Auditor.UserID " +
            "left join BD_SaleType on {0}.SaleTypeID = BD_SaleType.ID " +
            "left join FOT_Storage on FOT_Storage.StoID = {0}.StoID";

        /// <summary>
        /// Used as the whole select; {0}, the header table, is its only placeholder.
        /// </summary>
        const string PriceDiffSelect =
            "select {0}.*, FOD_UnitType.Name AS RelTypeName, FOD_UnitType.Code AS RelTypeCode, FOD_UnitType.CSTypeID, FOD_UnitType.UnitTypeID, " +
            "Maker.UserName AS MakerName, Auditor.UserName AS AuditorName, FOT_RelatedUnit.RelCode, FOT_RelatedUnit.RelName, " +
            "FOT_Storage.StoCode, FOT_Storage.StoName, FAT_RelAccountType.HelpCode AS RelAccTypeHelpCode, FAT_RelAccountType.Name AS RelAccTypeName " +
            "from {0} " +
            "left join FOT_User AS Maker on {0}.MakerID = Maker.UserID " +
            "left join FOT_User AS Auditor on {0}.AuditorID = Auditor.UserID " +
            "left join FOT_RelatedUnit on {0}.RelID = FOT_RelatedUnit.RelID " +
            "left join FOT_Storage on FOT_Storage.StoID = {0}.StoID " +
            "left join FAT_RelAccountType on FAT_RelAccountType.ID = {0}.RelAccTypeID " +
            "left join FOD_UnitType on FOD_UnitType.ID = {0}.RelTypeID";

        ///<summary>全部单据类型</summary>
        public static readonly List<SheetTypeInfo> All = new List<SheetTypeInfo>
        {
            F001("40010", "采购订单", "P040.M010.F001", "SYSAFEN_BuyOrderSheet", "SYSAFEN_BuyOrderDetail"),
            F001("40020", "采购入库单", "P040.M020.F001", "SYSAFEN_BuyReceiveSheet", "SYSAFEN_BuyReceiveDetail"),
            F001("40030", "采购退货申请单", "P040.M030.F001", "SYSAFEN_BuyApplySheet", "SYSAFEN_BuyApplyDetail"),
            F001("40040", "采购退货单", "P040.M040.F001", "SYSAFEN_BuyReturnSheet", "SYSAFEN_BuyReturnDetail"),
            Other("40110", "采购订单", "P040.M010.F101", "40111", "SYSAFEN_BuyOrderSizeSheet", "SYSAFEN_BuyOrderSizeDetail", false,
                string.Format(F001Select, "{0}", SizeColumns, SizeJoins)),
            Other("40120", "采购入库单", "P040.M020.F101", "40121", "SYSAFEN_BuyReceiveSizeSheet", "SYSAFEN_BuyReceiveSizeDetail", false,
                string.Format(F001Select, "{0}", SizeColumns + ", SYSAFEN_BuyOrderSizeSheet.SheetCode AS TransSheetCode",
                    SizeJoins + " left join SYSAFEN_BuyOrderSizeSheet on SYSAFEN_BuyOrderSizeSheet.SheetID = {0}.TransSheetID")),
            Other("40122", "批量入库单", "P040.M020.F011", "40123", "SYSAFEN_BuyReceiveBatchSheet", "SYSAFEN_BuyReceiveBatchDetail", true, BatchSelect),
            Other("40140", "采购退货单", "P040.M040.F101", "40141", "SYSAFEN_BuyReturnSizeSheet", "SYSAFEN_BuyReturnSizeDetail", false,
                string.Format(F001Select, "{0}", SizeColumns +
                    ", FOT_RelatedUnitContact.ContactName AS RelContactName, " +
                    "(case when FOT_RelatedUnitContact.PhoneNumber is null or FOT_RelatedUnitContact.PhoneNumber = '' then FOT_RelatedUnitContact.Tel else FOT_RelatedUnitContact.PhoneNumber end) AS RelTel, " +
                    "FOT_RelatedUnitAddress.AddressName AS RelAddressName",
                    SizeJoins +
                    " left join FOT_RelatedUnitContact on FOT_RelatedUnit.RelID = FOT_RelatedUnitContact.RelID and FOT_RelatedUnitContact.IsDefault = 1" +
                    " left join FOT_RelatedUnitAddress on FOT_RelatedUnit.RelID = FOT_RelatedUnitAddress.RelID and FOT_RelatedUnitAddress.IsDefault = 1")),
            Other("40142", "批量退货单", "P040.M040.F011", "40143", "SYSAFEN_BuyReturnBatchSheet", "SYSAFEN_BuyReturnBatchDetail", true, BatchSelect),
            Other("40145", "采购入库差价单", "P040.M045.F101", "40146", "SYSAFEN_EntryPriceDiffAllSheet", "SYSAFEN_EntryPriceDiffAllDetail", false, PriceDiffSelect),
        };

        ///<summary>F001 单据:列表代码为类型+1,表身由 Search_类型 取得</summary>
        static SheetTypeInfo F001(string id, string name, string form, string main, string detail)
        {
            // The list code is the type plus one, so 40010 gives 40011. Empty extra columns and
            // joins leave the plain F001 select.
            SheetTypeInfo info = Other(id, name, form, (Convert.ToInt32(id) + 1).ToString(CultureInfo.InvariantCulture), main, detail, false,
                string.Format(F001Select, "{0}", "", ""));
            // Only F001 entries get a line procedure, such as Search_40010; in Other entries it
            // stays null.
            info.SearchProc = "Search_" + id;
            return info;
        }

        static SheetTypeInfo Other(string id, string name, string form, string list, string main, string detail, bool partyIsStorage, string select)
        {
            SheetTypeInfo info = new SheetTypeInfo();
            info.SheetTypeID = id;
            info.SheetName = name;
            // Every entry, F001 ones included, names this same DLL.
            info.DllName = "P040.DLL";
            info.FormTypeName = form;
            info.ListCode = list;
            info.MainTable = main;
            info.DetailTable = detail;
            info.PartyIsStorage = partyIsStorage;
            // Replaces each {0} with the header table, both in the template and in any joins
            // copied into it.
            info.HeaderSelect = string.Format(select, main);
            return info;
        }

        ///<summary>按单据类型找</summary>
        public static SheetTypeInfo ByType(string sheetTypeID)
        {
            // Each lookup returns the first match or null, and callers such as SheetManage.Open
            // treat null as an unknown code.
            return All.Find(x => x.SheetTypeID == sheetTypeID);
        }

        ///<summary>按单据列表代码找</summary>
        public static SheetTypeInfo ByListCode(string listCode)
        {
            return All.Find(x => x.ListCode == listCode);
        }

        ///<summary>按头表名找(不分大小写)</summary>
        public static SheetTypeInfo ByMainTable(string tableName)
        {
            // Unlike the other lookups, this one compares without case.
            return All.Find(x => string.Equals(x.MainTable, tableName, StringComparison.OrdinalIgnoreCase));
        }

        ///<summary>按名称中的五位单据类型找,如 "[Search_40010]"、"R040.M020.R40020_H"</summary>
        public static SheetTypeInfo ByNameDigits(string name)
        {
            // Five-digit runs are tried left to right until one is a known type. In
            // "R040.M020.R40020_H" the three-digit groups never match, so 40020 is found. A longer
            // run contributes only its first five digits, and a null name gives null.
            foreach (Match m in Regex.Matches(name ?? "", @"\d{5}"))
            {
                SheetTypeInfo info = ByType(m.Value);
                if (info != null)
                    return info;
            }
            return null;
        }

        ///<summary>单据状态的中文名</summary>
        public static string StatusName(object statusID)
        {
            // Convert.ToString turns ints and strings alike into text, so 1 and "1" both give 已过账.
            // Codes outside 0–6 return their own text, and DBNull gives an empty string.
            switch (Convert.ToString(statusID))
            {
                case "0": return "活动";
                case "1": return "已过账";
                case "2": return "已取消";
                case "3": return "非活动";
                case "4": return "过帐发出";
                case "5": return "撤消过帐发出";
                case "6": return "过帐失败";
                default: return Convert.ToString(statusID);
            }
        }

        ///<summary>整数文字,用于 DataTable.Select 筛选式中的ID(只能是数字)</summary>
        public static string SqlInt(object value)
        {
            // Converting through Int32 means the filter only ever receives an integer literal;
            // non-numeric input throws instead.
            return Convert.ToInt32(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }
    }
}
