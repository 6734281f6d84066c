/*
 * Shared lookup logic. A set of Fields pairs decides which reference table is queried, and that
 * role drives the table name, the SQL, the sort column and the popup's columns. Load reads rows
 * either from a copy of a table in a supplied DataSet or from the database, then applies a row
 * filter, and Match finds rows by text. Apply writes a picked row, in Fields order, into both
 * ValueList and the current row of the BindingSource, converting each value to the column type;
 * Clear does the same with blank values. TableOf resolves the DataTable behind a BindingSource,
 * including relation child lists.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace P001.M010
{
    /// <summary>
    /// 查询控件所查的资料
    /// </summary>
    internal enum LookupRole
    {
        ///<summary>不明</summary>
        Unknown,
        ///<summary>合同月 BCT_ContractMonth</summary>
        Month,
        ///<summary>往来单位 FOT_RelatedUnit</summary>
        RelatedUnit,
        ///<summary>往来单位联系人 FOT_RelatedUnitContact</summary>
        Contact,
        ///<summary>往来单位地址 FOT_RelatedUnitAddress</summary>
        Address,
        ///<summary>业务类型 BD_SaleType</summary>
        SaleType,
        ///<summary>单据性质 BD_SheetProperty</summary>
        SheetProperty,
        ///<summary>仓库 FOT_Storage</summary>
        Storage
    }

    /// <summary>
    /// 查询控件共用的资料读取与回写:按栏位对应判断查询的资料,从数据库(或给定的DataSet)读取,
    /// 选中后按栏位对应的顺序写入ValueList与绑定的当前行
    /// </summary>
    internal static class LookupData
    {
        ///<summary>按栏位对应判断查询的资料;栏位对应不足时按样式判断</summary>
        public static LookupRole GetRole(Fields[] fields, PopupType style)
        {
            // Month, Storage, SaleType and SheetProperty win at the first pair that names them, so
            // pair order decides between them. The related-unit, contact and address hints are
            // only collected here and weighed after the loop.
            bool relId = false, relOther = false, contact = false, address = false;
            if (fields != null)
            {
                foreach (Fields f in fields)
                {
                    if (f == null)
                    {
                        continue;
                    }
                    // Null names become empty strings so that the StartsWith tests below cannot
                    // throw.
                    string s = f.Source ?? "";
                    string t = f.Target ?? "";
                    if (Same(s, "MonthID") || Same(t, "MonthID") || Same(s, "MonthCode"))
                    {
                        return LookupRole.Month;
                    }
                    if (Same(s, "StoID") || Same(s, "StoCode") || Same(t, "StoID"))
                    {
                        return LookupRole.Storage;
                    }
                    // This is a prefix test on the target, ignoring case, so a target such as
                    // SaleTypeName also counts.
                    if (t.StartsWith("SaleType", StringComparison.OrdinalIgnoreCase))
                    {
                        return LookupRole.SaleType;
                    }
                    if (t.StartsWith("SheetProperty", StringComparison.OrdinalIgnoreCase))
                    {
                        return LookupRole.SheetProperty;
                    }
                    if (Same(s, "RelID"))
                    {
                        relId = true;
                    }
                    if (Same(s, "RelCode") || Same(s, "RelName"))
                    {
                        relOther = true;
                    }
                    if (Same(s, "ContactName"))
                    {
                        contact = true;
                    }
                    if (Same(s, "AddressName"))
                    {
                        address = true;
                    }
                }
            }
            // Any RelID, RelCode or RelName source outranks contact and address sources. A list
            // mapping RelID and ContactName gives RelatedUnit, which fits because the related-unit
            // query also returns ContactName and AddressName.
            if (relId || relOther)
            {
                return LookupRole.RelatedUnit;
            }
            if (contact)
            {
                return LookupRole.Contact;
            }
            if (address)
            {
                return LookupRole.Address;
            }
            // If nothing in the pairs is recognised, including a null or empty array, the style
            // decides.
            return GetRole(style);
        }

        ///<summary>样式对应的资料(仅在栏位对应无法判断时使用)</summary>
        private static LookupRole GetRole(PopupType style)
        {
            // Each case matches one exact PopupType value. A style carrying other bits as well,
            // apart from the listed PopupRelUnitStyle|PopupCustomerStyle combination, falls
            // through to Unknown.
            switch (style)
            {
                case PopupType.MonthPopupType:
                case PopupType.PopupMonthStyle:
                case PopupType.Buy_BuyApplySheet:
                case PopupType.缺省:
                    return LookupRole.Month;
                case PopupType.RelationPopupType:
                case PopupType.往来单位关系:
                case PopupType.BCT_0101:
                case PopupType.PopupRelUnitStyle:
                case PopupType.PopupCustomerStyle:
                case PopupType.PopupRelUnitStyle | PopupType.PopupCustomerStyle:
                case PopupType.Query_Supplier:
                case PopupType.StyleCustom1:
                case PopupType.UnitRelType:
                    return LookupRole.RelatedUnit;
                case PopupType.ContactPersonPopupType:
                case PopupType.联系人:
                case PopupType.FOT_RelatedUnitLinkman:
                case PopupType.PopupContactPersonStyle:
                    return LookupRole.Contact;
                case PopupType.AddressPopupType:
                case PopupType.接洽地址:
                case PopupType.FOT_RelatedUnitAddress:
                case PopupType.PopupAddressStyle:
                    return LookupRole.Address;
                case PopupType.SaleTypePopupType:
                case PopupType.销售方式:
                case PopupType.BD_SaleType:
                case PopupType.PopupSaleTypeStyle:
                case PopupType.Query_SaleType2:
                case PopupType.StyleSearch:
                case PopupType.PopupBaseType:
                    return LookupRole.SaleType;
                case PopupType.SheetProperty:
                case PopupType.单据特性:
                case PopupType.BD_SheetProperty:
                case PopupType.PopupSheetPropertyStyle:
                case PopupType.类别:
                case PopupType.P125SheetPopup:
                case PopupType.SalePHCase:
                case PopupType.销售单属性:
                    return LookupRole.SheetProperty;
                case PopupType.StoragePopupType:
                case PopupType.仓库查询:
                case PopupType.OnlyStorage:
                case PopupType.PopupStorageStyle:
                case PopupType.Storage:
                    return LookupRole.Storage;
            }
            // Unknown gives no table name, so Load returns an empty table and DisplayColumns
            // returns no columns.
            return LookupRole.Unknown;
        }

        ///<summary>资料的数据库表名(也是InitDataSet中同名的表)</summary>
        public static string TableName(LookupRole role)
        {
            switch (role)
            {
                case LookupRole.Month: return "BCT_ContractMonth";
                case LookupRole.RelatedUnit: return "FOT_RelatedUnit";
                case LookupRole.Contact: return "FOT_RelatedUnitContact";
                case LookupRole.Address: return "FOT_RelatedUnitAddress";
                case LookupRole.SaleType: return "BD_SaleType";
                case LookupRole.SheetProperty: return "BD_SheetProperty";
                case LookupRole.Storage: return "FOT_Storage";
            }
            return null;
        }

        ///<summary>读取资料的SQL(不含条件)</summary>
        private static string SelectSql(LookupRole role)
        {
            switch (role)
            {
                case LookupRole.Month:
                    return "select MonthID, MonthCode, MonthName from BCT_ContractMonth";
                // Each min(...) subquery returns one default contact and one default address per
                // unit, or NULL when none is marked IsDefault = 1. Several defaults collapse to
                // the smallest name.
                case LookupRole.RelatedUnit:
                    // 往来单位连同缺省联系人与缺省地址
                    return "select FOT_RelatedUnit.RelID, FOT_RelatedUnit.RelCode, FOT_RelatedUnit.RelName, FOT_RelatedUnit.HelpCode,"
                        + " (select min(FOT_RelatedUnitContact.ContactName) from FOT_RelatedUnitContact"
                        + " where FOT_RelatedUnitContact.RelID = FOT_RelatedUnit.RelID and FOT_RelatedUnitContact.IsDefault = 1) ContactName,"
                        + " (select min(FOT_RelatedUnitAddress.AddressName) from FOT_RelatedUnitAddress"
                        + " where FOT_RelatedUnitAddress.RelID = FOT_RelatedUnit.RelID and FOT_RelatedUnitAddress.IsDefault = 1) AddressName"
                        + " from FOT_RelatedUnit";
                case LookupRole.Contact:
                    return "select RelID, ContactCode, ContactName, Tel from FOT_RelatedUnitContact";
                case LookupRole.Address:
                    return "select RelID, AddressCode, AddressName from FOT_RelatedUnitAddress";
                case LookupRole.SaleType:
                    // SaleType and SheetProperty both use the generic ID/Code/Name columns, so
                    // they also share the Code sort and the same display columns.
                    return "select ID, Code, Name from BD_SaleType";
                case LookupRole.SheetProperty:
                    return "select ID, Code, Name, IsDefault from BD_SheetProperty";
                case LookupRole.Storage:
                    return "select StoID, StoCode, StoName from FOT_Storage";
            }
            return null;
        }

        ///<summary>排序栏位</summary>
        private static string OrderColumn(LookupRole role)
        {
            switch (role)
            {
                case LookupRole.Month: return "MonthCode";
                // Qualified with the table name, like the outer select list of the related-unit
                // query.
                case LookupRole.RelatedUnit: return "FOT_RelatedUnit.RelCode";
                case LookupRole.Contact: return "ContactName";
                case LookupRole.Address: return "AddressName";
                case LookupRole.SaleType: return "Code";
                case LookupRole.SheetProperty: return "Code";
                case LookupRole.Storage: return "StoCode";
            }
            return null;
        }

        ///<summary>弹出列表显示的栏位与标题</summary>
        public static string[][] DisplayColumns(LookupRole role)
        {
            switch (role)
            {
                case LookupRole.Month:
                    return new string[][] { new string[] { "MonthCode", "编码" }, new string[] { "MonthName", "合同月" } };
                case LookupRole.RelatedUnit:
                    return new string[][] { new string[] { "RelCode", "编码" }, new string[] { "RelName", "名称" },
                        new string[] { "ContactName", "联系人" }, new string[] { "AddressName", "地址" } };
                case LookupRole.Contact:
                    return new string[][] { new string[] { "ContactCode", "编码" }, new string[] { "ContactName", "联系人" },
                        new string[] { "Tel", "电话" } };
                case LookupRole.Address:
                    return new string[][] { new string[] { "AddressCode", "编码" }, new string[] { "AddressName", "地址" } };
                case LookupRole.SaleType:
                case LookupRole.SheetProperty:
                    return new string[][] { new string[] { "Code", "编码" }, new string[] { "Name", "名称" } };
                case LookupRole.Storage:
                    return new string[][] { new string[] { "StoCode", "编码" }, new string[] { "StoName", "名称" } };
            }
            // Unknown roles get an empty array rather than null, so callers can loop over it
            // without a check.
            return new string[0][];
        }

        ///<summary>联系人、地址可自由输入,其余必须是列表中的一项</summary>
        public static bool IsFreeText(LookupRole role)
        {
            return role == LookupRole.Contact || role == LookupRole.Address;
        }

        ///<summary>
        /// 读取资料:给了InitDataSet且其中有该资料的表时,从其复本按FilterString筛选;
        /// 否则从数据库读取,条件为WhereString(如 " where RelID = '5'"),再按FilterString筛选
        ///</summary>
        public static DataTable Load(LookupRole role, PopupType style, string whereString, string filterString, DataSet initDataSet)
        {
            string tableName = TableName(role);
            DataTable source = null;
            // For an unknown role this returns an empty table named T, the same name LoadSql uses
            // for an empty result.
            if (tableName == null)
            {
                return new DataTable("T");
            }
            if (initDataSet != null && initDataSet.Tables.Contains(tableName))
            {
                // The table is copied so that filtering, or a caller changing the returned rows,
                // leaves the supplied DataSet untouched; with an empty filter, Filter would
                // otherwise hand back the caller's own table. WhereString is not applied on this
                // path.
                source = initDataSet.Tables[tableName].Copy();
            }
            else
            {
                string sql = SelectSql(role);
                // A supplied condition replaces the default one entirely and must include its own
                // where keyword, because it is appended as is.
                if (!string.IsNullOrEmpty(whereString) && whereString.Trim() != "")
                {
                    sql += " " + whereString.Trim();
                }
                else if (role == LookupRole.RelatedUnit)
                {
                    // 采购单据只列供应商;带客户样式时也列客户
                    sql += (style & PopupType.PopupCustomerStyle) == PopupType.PopupCustomerStyle
                        ? " where (FOT_RelatedUnit.IsSupplier = 1 or FOT_RelatedUnit.IsCustomer = 1)"
                        : " where FOT_RelatedUnit.IsSupplier = 1";
                }
                // The order clause follows any condition. OrderColumn cannot return null here
                // because the tableName check has already ruled out Unknown.
                sql += " order by " + OrderColumn(role);
                source = LoadSql(sql);
            }
            // The filter uses DataView.RowFilter syntax on the loaded columns and runs after the
            // database condition, for example "RelCode like 'A%'".
            return Filter(source, filterString);
        }

        ///<summary>执行查询,返回第一个结果表</summary>
        public static DataTable LoadSql(string sql)
        {
            // Reads through the client's remote data access, passing the user's host name and
            // asking for a table named T.
            DataSet ds = ClientSys.User.RemotingFactory.CreatePDataAccess().DataSetLoad(ClientSys.User.HostName, "T", sql);
            // A missing or empty result becomes an empty table, so callers never receive null.
            if (ds == null || ds.Tables.Count == 0)
            {
                return new DataTable("T");
            }
            return ds.Tables[0];
        }

        ///<summary>按DataView.RowFilter表达式筛选(空表达式时原样返回)</summary>
        public static DataTable Filter(DataTable table, string filterString)
        {
            if (string.IsNullOrEmpty(filterString) || filterString.Trim() == "")
            {
                return table;
            }
            // ToTable copies the rows that pass into a new table and leaves the input unchanged.
            // An invalid expression throws when RowFilter is set.
            DataView dv = new DataView(table);
            dv.RowFilter = filterString;
            return dv.ToTable();
        }

        ///<summary>目标栏位对应的来源栏位(没有时为null)</summary>
        public static string SourceOf(Fields[] fields, string target)
        {
            if (fields == null || string.IsNullOrEmpty(target))
            {
                return null;
            }
            // The first pair whose target matches, ignoring case, wins; later pairs with the same
            // target are ignored.
            foreach (Fields f in fields)
            {
                if (f != null && Same(f.Target, target))
                {
                    return f.Source;
                }
            }
            return null;
        }

        ///<summary>按栏位找与文字相同(不分大小写)的行;exact为false时找以文字开头或含有文字的行</summary>
        public static DataRow[] Match(DataTable table, string[] columns, string text, bool exact)
        {
            ArrayList list = new ArrayList();
            // With exact false, an empty key matches every row, since IndexOf with an empty string
            // returns 0. With exact true, an empty key matches only blank cells.
            string key = (text ?? "").Trim();
            foreach (DataRow row in table.Rows)
            {
                foreach (string col in columns)
                {
                    // Null names and columns the table lacks are skipped, so a display column
                    // absent from a reduced table simply never matches.
                    if (col == null || !table.Columns.Contains(col))
                    {
                        continue;
                    }
                    string value = row[col].ToString().Trim();
                    // Cell values are trimmed and compared ignoring case. For example, text "ab"
                    // hits RelCode "XAB1 " when exact is false, but not when exact is true.
                    bool hit = exact
                        ? string.Equals(value, key, StringComparison.OrdinalIgnoreCase)
                        : value.IndexOf(key, StringComparison.OrdinalIgnoreCase) >= 0;
                    if (hit)
                    {
                        list.Add(row);
                        // The break after the first hit lists a row once even if it matches in
                        // several columns; rows keep table order.
                        break;
                    }
                }
            }
            return (DataRow[])list.ToArray(typeof(DataRow));
        }

        ///<summary>
        /// 选中一行:按栏位对应的顺序,ValueList[目标] = 选中行[来源],绑定的当前行[目标]也写入同一值
        /// (选中行没有的来源栏位跳过)
        ///</summary>
        public static void Apply(DataRow selected, Fields[] fields, Hashtable valueList, BindingSource dataSource)
        {
            // Values are written in Fields order, so when two pairs share a target, the later one
            // wins in both ValueList and the row.
            DataRow target = CurrentRow(dataSource);
            if (fields == null)
            {
                return;
            }
            foreach (Fields f in fields)
            {
                if (f == null || !selected.Table.Columns.Contains(f.Source))
                {
                    continue;
                }
                object value = selected[f.Source];
                // ValueList receives the value even when the bound row has no such column, so it
                // can hold more keys than the row has columns.
                valueList[f.Target] = value;
                if (target != null && target.Table.Columns.Contains(f.Target))
                {
                    // The value is converted to the column type first; for example, an Int32 RelID
                    // goes through ChangeType into a Decimal column, or is stored as its text in a
                    // string column.
                    target[f.Target] = Convert(value, target.Table.Columns[f.Target]);
                }
            }
            // A single reset after all writes makes bound controls redisplay the row once.
            Refresh(dataSource);
        }

        ///<summary>清除选择:编号栏位为-1,其他为空字符串</summary>
        public static void Clear(Fields[] fields, Hashtable valueList, BindingSource dataSource)
        {
            DataRow target = CurrentRow(dataSource);
            if (fields == null)
            {
                return;
            }
            foreach (Fields f in fields)
            {
                if (f == null)
                {
                    continue;
                }
                // Targets ending in ID, ignoring case, get -1; others get an empty string. So
                // RelID becomes -1, and RelName becomes "", which Convert turns into DBNull for a
                // non-string column.
                bool isId = f.Target.EndsWith("ID", StringComparison.OrdinalIgnoreCase);
                object value = isId ? (object)(-1) : "";
                valueList[f.Target] = value;
                if (target != null && target.Table.Columns.Contains(f.Target))
                {
                    target[f.Target] = Convert(value, target.Table.Columns[f.Target]);
                }
            }
            Refresh(dataSource);
        }

        ///<summary>把值转成目标栏位的型别(空值写DBNull)</summary>
        public static object Convert(object value, DataColumn column)
        {
            if (value == null || value == DBNull.Value)
            {
                return DBNull.Value;
            }
            // String columns take the text of any value, so -1 is stored as "-1".
            if (column.DataType == typeof(string))
            {
                return value.ToString();
            }
            if (value.GetType() == column.DataType)
            {
                return value;
            }
            // Blank text for a non-string column becomes DBNull instead of a conversion error.
            if (value is string && ((string)value).Trim() == "" && column.DataType != typeof(string))
            {
                return DBNull.Value;
            }
            // Anything else goes through ChangeType with invariant culture, so "1.5" becomes 1.5
            // in a Decimal column whatever the user's locale. Text that does not parse, or a value
            // without IConvertible, throws.
            return System.Convert.ChangeType(value, column.DataType, System.Globalization.CultureInfo.InvariantCulture);
        }

        ///<summary>绑定来源的当前行(没有时为null)</summary>
        public static DataRow CurrentRow(BindingSource dataSource)
        {
            if (dataSource == null)
            {
                return null;
            }
            // The current item must be a DataRowView; any other item, or none, gives null.
            DataRowView drv = dataSource.Current as DataRowView;
            return drv == null ? null : drv.Row;
        }

        ///<summary>通知绑定的控件(名称文本框、表格)重新显示当前行</summary>
        public static void Refresh(BindingSource dataSource)
        {
            if (dataSource != null && dataSource.Current != null)
            {
                // ResetCurrentItem raises a change notice for the current item, so controls bound
                // to it read its columns again.
                dataSource.ResetCurrentItem();
            }
        }

        ///<summary>把当前行的目标栏位值抄入ValueList</summary>
        public static void ReadValues(Fields[] fields, Hashtable valueList, DataRow row)
        {
            if (fields == null || row == null)
            {
                return;
            }
            foreach (Fields f in fields)
            {
                if (f != null && row.Table.Columns.Contains(f.Target))
                {
                    // DBNull values are copied as they are, without the conversion Apply performs.
                    valueList[f.Target] = row[f.Target];
                }
            }
        }

        ///<summary>
        /// 绑定来源背后的表:DataView 的表;或上层来源(BindingSource/DataSet)中以 DataMember 为名的关系子表或表
        ///</summary>
        public static DataTable TableOf(BindingSource bs)
        {
            if (bs == null)
            {
                return null;
            }
            // When the list is a DataView, its table is the answer and DataMember is never
            // consulted.
            DataView dv = bs.List as DataView;
            if (dv != null && dv.Table != null)
            {
                return dv.Table;
            }
            string member = bs.DataMember ?? "";
            if (bs.DataSource is DataTable)
            {
                return (DataTable)bs.DataSource;
            }
            // A DataSet source needs DataMember to be a table name; a dotted path such as
            // Parent.Child finds no table and gives null.
            if (bs.DataSource is DataSet)
            {
                DataSet ds = (DataSet)bs.DataSource;
                return ds.Tables.Contains(member) ? ds.Tables[member] : null;
            }
            if (bs.DataSource is BindingSource)
            {
                // For a chained BindingSource, the parent's table is resolved recursively, and
                // DataMember is taken as a relation name in that table's DataSet, giving the
                // relation's child table.
                DataTable parent = TableOf((BindingSource)bs.DataSource);
                if (parent != null && parent.DataSet != null && parent.DataSet.Relations.Contains(member))
                {
                    return parent.DataSet.Relations[member].ChildTable;
                }
            }
            return null;
        }

        ///<summary>栏位名相同(不分大小写)</summary>
        public static bool Same(string a, string b)
        {
            // The static string.Equals also handles null: two nulls are equal, and one null
            // against text is not.
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }
}
