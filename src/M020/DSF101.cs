/*
 * Defines an in-memory typed data set with a detail table and a sheet row type. InitClass creates
 * the detail table's columns, its composite key, its nullability rules and its default values.
 * InitExpressions then makes Quantity the sum of the twenty F columns, and DiscPrice and Amount
 * derive from BuyPrice, BuyDiscount and Quantity. InitVars rebinds the same column fields by name
 * on a table whose columns already exist. Row events pass through the base DataTable first and are
 * then re-raised as typed events. The sheet row exposes each column as a typed property, and only
 * some of those properties turn a DBNull read into a StrongTypingException.
 */
#pragma warning disable 1591

namespace P040.M020 {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DSF101 : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class SYSAFEN_BuyReceiveSizeDetailDataTable : global::System.Data.TypedTableBase<SYSAFEN_BuyReceiveSizeDetailRow> {
            
            /// <summary>
            /// Points every column field at a column already in the Columns collection, matching by
            /// name, without creating anything. The names must match those used in InitClass
            /// exactly, because the string indexer of DataColumnCollection returns null for an
            /// unknown name. A misspelled or renamed column would leave its field null, and every
            /// typed accessor or expression that uses it would then fail later, far from here. When
            /// a column is added or renamed, this method and InitClass have to change together.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            internal void InitVars() {
                this.columnDetailID = base.Columns["DetailID"];
                this.columnSheetID = base.Columns["SheetID"];
                this.columnSizeName = base.Columns["SizeName"];
                this.columnUnit = base.Columns["Unit"];
                this.columnBuyPrice = base.Columns["BuyPrice"];
                this.columnBuyDiscount = base.Columns["BuyDiscount"];
                this.columnQuantity = base.Columns["Quantity"];
                this.columnUseQuantity = base.Columns["UseQuantity"];
                this.columnAmount = base.Columns["Amount"];
                this.columnDiscPrice = base.Columns["DiscPrice"];
                this.columnShowOrder = base.Columns["ShowOrder"];
                this.columnRefSheetID = base.Columns["RefSheetID"];
                this.columnRefSheetCode = base.Columns["RefSheetCode"];
                this.columnRefDetailID = base.Columns["RefDetailID"];
                this.columnRefSheetTypeID = base.Columns["RefSheetTypeID"];
                this.columnRefCount = base.Columns["RefCount"];
                this.columnRefQuantity = base.Columns["RefQuantity"];
                this.columnInvQuantity = base.Columns["InvQuantity"];
                this.columnGoodsGroupID = base.Columns["GoodsGroupID"];
                this.columnColorID = base.Columns["ColorID"];
                this.columnSizeGroupID = base.Columns["SizeGroupID"];
                this.columnF1 = base.Columns["F1"];
                this.columnF2 = base.Columns["F2"];
                this.columnF3 = base.Columns["F3"];
                this.columnF4 = base.Columns["F4"];
                this.columnF5 = base.Columns["F5"];
                this.columnF6 = base.Columns["F6"];
                this.columnF7 = base.Columns["F7"];
                this.columnF8 = base.Columns["F8"];
                this.columnF9 = base.Columns["F9"];
                this.columnF10 = base.Columns["F10"];
                this.columnF11 = base.Columns["F11"];
                this.columnF12 = base.Columns["F12"];
                this.columnF13 = base.Columns["F13"];
                this.columnF14 = base.Columns["F14"];
                this.columnF15 = base.Columns["F15"];
                this.columnBalCostPrice = base.Columns["BalCostPrice"];
                this.columnBalCostQuantity = base.Columns["BalCostQuantity"];
                this.columnBalCostAmount = base.Columns["BalCostAmount"];
                this.columnColorHelpCode = base.Columns["ColorHelpCode"];
                this.columnColorName = base.Columns["ColorName"];
                this.columnHelpCode = base.Columns["HelpCode"];
                this.columnGoodsGroupName = base.Columns["GoodsGroupName"];
                this.columnF16 = base.Columns["F16"];
                this.columnF17 = base.Columns["F17"];
                this.columnF18 = base.Columns["F18"];
                this.columnF19 = base.Columns["F19"];
                this.columnF20 = base.Columns["F20"];
                this.columnColorGroupID = base.Columns["ColorGroupID"];
                this.columnRefSheetTypeCode = base.Columns["RefSheetTypeCode"];
                this.columnRelID = base.Columns["RelID"];
                this.columnRelName = base.Columns["RelName"];
                this.columnBalQuantity = base.Columns["BalQuantity"];
                this.columnPrice = base.Columns["Price"];
                this.columnRemark = base.Columns["Remark"];
                this.columnDomainID = base.Columns["DomainID"];
                this.columnDomainName = base.Columns["DomainName"];
                this.columnOldStoID = base.Columns["OldStoID"];
                this.columnOldStoName = base.Columns["OldStoName"];
                this.columnOldPrice = base.Columns["OldPrice"];
                this.columnOperateType = base.Columns["OperateType"];
                this.columnWarehouseID = base.Columns["WarehouseID"];
                this.columnWarehouseName = base.Columns["WarehouseName"];
            }
            
            /// <summary>
            /// Builds the table schema from nothing. It creates each column with its CLR type, adds
            /// it to the table, and then applies the key, nullability, read-only flags and
            /// defaults. The adds run before the constraint and flag settings, because a
            /// UniqueConstraint and the AllowDBNull and DefaultValue settings need column objects
            /// that already belong to this table. The expressions are applied separately in
            /// InitExpressions, so Quantity, Amount and DiscPrice are plain stored columns until
            /// that method runs.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            private void InitClass() {
                // Each column takes its ordinal from the order in which it is added, so DetailID
                // is ordinal 0 and SheetID is ordinal 1. The same order is used for the table's
                // XML schema and for serialized elements. Inserting a column in the middle shifts
                // the ordinal of every column after it.
                this.columnDetailID = new global::System.Data.DataColumn("DetailID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDetailID);
                this.columnSheetID = new global::System.Data.DataColumn("SheetID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSheetID);
                this.columnSizeName = new global::System.Data.DataColumn("SizeName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSizeName);
                this.columnUnit = new global::System.Data.DataColumn("Unit", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnit);
                this.columnBuyPrice = new global::System.Data.DataColumn("BuyPrice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBuyPrice);
                this.columnBuyDiscount = new global::System.Data.DataColumn("BuyDiscount", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBuyDiscount);
                this.columnQuantity = new global::System.Data.DataColumn("Quantity", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQuantity);
                this.columnUseQuantity = new global::System.Data.DataColumn("UseQuantity", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUseQuantity);
                this.columnAmount = new global::System.Data.DataColumn("Amount", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAmount);
                this.columnDiscPrice = new global::System.Data.DataColumn("DiscPrice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiscPrice);
                this.columnShowOrder = new global::System.Data.DataColumn("ShowOrder", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowOrder);
                this.columnRefSheetID = new global::System.Data.DataColumn("RefSheetID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRefSheetID);
                this.columnRefSheetCode = new global::System.Data.DataColumn("RefSheetCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRefSheetCode);
                this.columnRefDetailID = new global::System.Data.DataColumn("RefDetailID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRefDetailID);
                this.columnRefSheetTypeID = new global::System.Data.DataColumn("RefSheetTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRefSheetTypeID);
                this.columnRefCount = new global::System.Data.DataColumn("RefCount", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRefCount);
                this.columnRefQuantity = new global::System.Data.DataColumn("RefQuantity", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRefQuantity);
                this.columnInvQuantity = new global::System.Data.DataColumn("InvQuantity", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvQuantity);
                this.columnGoodsGroupID = new global::System.Data.DataColumn("GoodsGroupID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGoodsGroupID);
                this.columnColorID = new global::System.Data.DataColumn("ColorID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColorID);
                this.columnSizeGroupID = new global::System.Data.DataColumn("SizeGroupID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSizeGroupID);
                // F1 through F15 are decimal per-size quantity columns. F16 through F20 are added
                // further down, after GoodsGroupName, so the twenty F columns do not have
                // consecutive ordinals. Code that walks them by ordinal would skip over the
                // columns in between.
                this.columnF1 = new global::System.Data.DataColumn("F1", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnF1);
                this.columnF2 = new global::System.Data.DataColumn("F2", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnF2);
                this.columnF3 = new global::System.Data.DataColumn("F3", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnF3);
                this.columnF4 = new global::System.Data.DataColumn("F4", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnF4);
                this.columnF5 = new global::System.Data.DataColumn("F5", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnF5);
                this.columnF6 = new global::System.Data.DataColumn("F6", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnF6);
                this.columnF7 = new global::System.Data.DataColumn("F7", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnF7);
                this.columnF8 = new global::System.Data.DataColumn("F8", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnF8);
                this.columnF9 = new global::System.Data.DataColumn("F9", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnF9);
                this.columnF10 = new global::System.Data.DataColumn("F10", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnF10);
                this.columnF11 = new global::System.Data.DataColumn("F11", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnF11);
                this.columnF12 = new global::System.Data.DataColumn("F12", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnF12);
                this.columnF13 = new global::System.Data.DataColumn("F13", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnF13);
                this.columnF14 = new global::System.Data.DataColumn("F14", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnF14);
                this.columnF15 = new global::System.Data.DataColumn("F15", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnF15);
                // BalCostPrice, BalCostQuantity and BalCostAmount are plain stored decimals with
                // no expression. Nothing in this table computes them from the other columns, so
                // whatever loads the rows has to supply their values.
                this.columnBalCostPrice = new global::System.Data.DataColumn("BalCostPrice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBalCostPrice);
                this.columnBalCostQuantity = new global::System.Data.DataColumn("BalCostQuantity", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBalCostQuantity);
                this.columnBalCostAmount = new global::System.Data.DataColumn("BalCostAmount", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBalCostAmount);
                this.columnColorHelpCode = new global::System.Data.DataColumn("ColorHelpCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColorHelpCode);
                this.columnColorName = new global::System.Data.DataColumn("ColorName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColorName);
                this.columnHelpCode = new global::System.Data.DataColumn("HelpCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHelpCode);
                this.columnGoodsGroupName = new global::System.Data.DataColumn("GoodsGroupName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGoodsGroupName);
                this.columnF16 = new global::System.Data.DataColumn("F16", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnF16);
                this.columnF17 = new global::System.Data.DataColumn("F17", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnF17);
                this.columnF18 = new global::System.Data.DataColumn("F18", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnF18);
                this.columnF19 = new global::System.Data.DataColumn("F19", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnF19);
                this.columnF20 = new global::System.Data.DataColumn("F20", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnF20);
                this.columnColorGroupID = new global::System.Data.DataColumn("ColorGroupID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColorGroupID);
                this.columnRefSheetTypeCode = new global::System.Data.DataColumn("RefSheetTypeCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRefSheetTypeCode);
                this.columnRelID = new global::System.Data.DataColumn("RelID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRelID);
                this.columnRelName = new global::System.Data.DataColumn("RelName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRelName);
                this.columnBalQuantity = new global::System.Data.DataColumn("BalQuantity", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBalQuantity);
                this.columnPrice = new global::System.Data.DataColumn("Price", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrice);
                this.columnRemark = new global::System.Data.DataColumn("Remark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemark);
                this.columnDomainID = new global::System.Data.DataColumn("DomainID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDomainID);
                this.columnDomainName = new global::System.Data.DataColumn("DomainName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDomainName);
                this.columnOldStoID = new global::System.Data.DataColumn("OldStoID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOldStoID);
                this.columnOldStoName = new global::System.Data.DataColumn("OldStoName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOldStoName);
                this.columnOldPrice = new global::System.Data.DataColumn("OldPrice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOldPrice);
                this.columnOperateType = new global::System.Data.DataColumn("OperateType", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperateType);
                this.columnWarehouseID = new global::System.Data.DataColumn("WarehouseID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWarehouseID);
                this.columnWarehouseName = new global::System.Data.DataColumn("WarehouseName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWarehouseName);
                // This adds a composite primary key over DetailID plus SheetID; the final true
                // argument makes the constraint the table's primary key. The same DetailID may
                // appear under different sheets: (1, 10) and (1, 11) can both exist, but adding a
                // second (1, 10) throws a ConstraintException. Both key columns default to -1. Two
                // new rows added without setting either key would therefore both be (-1, -1), and
                // the second add would violate the key.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnDetailID,
                                this.columnSheetID}, true));
                // The key columns reject DBNull, and a primary key requires this. The -1 default
                // lets a freshly created row satisfy that rule before real ids are assigned.
                this.columnDetailID.AllowDBNull = false;
                this.columnDetailID.DefaultValue = ((int)(-1));
                this.columnSheetID.AllowDBNull = false;
                this.columnSheetID.DefaultValue = ((int)(-1));
                // BuyPrice rejects DBNull and has no default, so a new row holds DBNull here.
                // BuyPrice must therefore be set before the row is added to the table, or the add
                // throws. DiscPrice and Amount are both computed from BuyPrice, so a missing price
                // would otherwise leave them without a value.
                this.columnBuyPrice.AllowDBNull = false;
                this.columnBuyDiscount.AllowDBNull = false;
                // BuyDiscount is a percentage that the expressions divide by 100. The default of
                // 100 means no discount: with BuyPrice 50 and the default, DiscPrice comes out as
                // 50, while a discount of 80 gives 40.
                this.columnBuyDiscount.DefaultValue = ((decimal)(100));
                // Quantity must never be DBNull and cannot be written directly. Its value comes
                // from the expression set in InitExpressions, and the isnull wrappers in that
                // expression keep the sum from being null even when every F column is empty.
                this.columnQuantity.AllowDBNull = false;
                this.columnQuantity.ReadOnly = true;
                this.columnUseQuantity.DefaultValue = ((decimal)(0));
                // Amount and DiscPrice are read-only because their values come from expressions.
                // Assigning to either of them through the row throws, so a caller changes
                // BuyPrice, BuyDiscount or the F columns instead.
                this.columnAmount.ReadOnly = true;
                this.columnAmount.Caption = "DiscPrice";
                this.columnDiscPrice.ReadOnly = true;
                // These defaults give a new row concrete values (-1 for the reference ids, an
                // empty string for RefSheetCode, zero for counts and quantities) instead of
                // DBNull. Reading these columns on a fresh row therefore yields a value rather
                // than a null.
                this.columnRefSheetID.DefaultValue = ((int)(-1));
                this.columnRefSheetCode.DefaultValue = "";
                this.columnRefDetailID.DefaultValue = ((int)(-1));
                this.columnRefSheetTypeID.DefaultValue = ((int)(-1));
                this.columnRefCount.DefaultValue = ((short)(0));
                this.columnRefQuantity.DefaultValue = ((decimal)(0));
                this.columnInvQuantity.DefaultValue = ((decimal)(0));
                // WarehouseID defaults to 0, unlike the reference ids, which default to -1. Code
                // that tests for an unset warehouse has to compare against 0.
                this.columnWarehouseID.DefaultValue = ((int)(0));
            }
            
            /// <summary>
            /// Creates a detached row carrying this table's schema and defaults; the row is not in
            /// the table until Rows.Add is called. The cast succeeds because NewRow builds its row
            /// through NewRowFromBuilder, which this table overrides to produce the typed row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public SYSAFEN_BuyReceiveSizeDetailRow NewSYSAFEN_BuyReceiveSizeDetailRow() {
                return ((SYSAFEN_BuyReceiveSizeDetailRow)(this.NewRow()));
            }
            
            /// <summary>
            /// DataTable calls this whenever it needs a row object, for NewRow and when loading
            /// data. Returning the typed row here is what makes every row in this table castable to
            /// SYSAFEN_BuyReceiveSizeDetailRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SYSAFEN_BuyReceiveSizeDetailRow(builder);
            }
            
            /// <summary>
            /// Tells DataTable which row class this table holds. The base class uses it when it
            /// creates typed row arrays, for example from Select.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(SYSAFEN_BuyReceiveSizeDetailRow);
            }
            
            /// <summary>
            /// Attaches computed-column expressions, which refer to other columns by name, so every
            /// column they reference must already exist. Example: with F1 = 2, F3 = 5 and every
            /// other F column DBNull, Quantity is 7. With BuyPrice 50 and BuyDiscount 80, DiscPrice
            /// is 50*80/100 = 40 and Amount is 50*80/100*7 = 280. The DataTable re-evaluates these
            /// values whenever an input column changes.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            private void InitExpressions() {
                // Each isnull(Fn, 0) treats an empty size as zero. Without it, a single DBNull F
                // column would make the whole sum DBNull, which would conflict with Quantity's
                // no-null rule and leave Amount empty.
                this.QuantityColumn.Expression = "isnull(F1, 0)+isnull(F2, 0)+isnull(F3, 0)+isnull(F4, 0)+isnull(F5, 0)+isnull(F6, 0)+is" +
                    "null(F7, 0)+isnull(F8, 0)+isnull(F9, 0)+isnull(F10, 0)+isnull(F11, 0)+isnull(F12" +
                    ", 0)+isnull(F13, 0)+isnull(F14, 0)+isnull(F15, 0)+isnull(F16, 0)+isnull(F17, 0)+" +
                    "isnull(F18, 0)+isnull(F19, 0)+isnull(F20, 0)";
                // Amount depends on Quantity, which is itself an expression, so a change to any F
                // column flows through Quantity into Amount. The operators are applied left to
                // right, so the division by 100 happens before the multiplication by Quantity.
                this.AmountColumn.Expression = "BuyPrice*BuyDiscount/100*Quantity";
                this.DiscPriceColumn.Expression = "BuyPrice*BuyDiscount/100";
            }
            
            /// <summary>
            /// Runs after a row change has been accepted. The base handler runs first, so
            /// subscribers to the untyped RowChanged event are notified before the typed event. The
            /// typed event fires only when a handler is attached, and it carries the row cast to
            /// the typed class together with the same DataRowAction.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.SYSAFEN_BuyReceiveSizeDetailRowChanged != null)) {
                    this.SYSAFEN_BuyReceiveSizeDetailRowChanged(this, new SYSAFEN_BuyReceiveSizeDetailRowChangeEvent(((SYSAFEN_BuyReceiveSizeDetailRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Runs before a proposed change is applied, so handlers of the typed event see the row
            /// before the new values take effect. The untyped RowChanging subscribers are notified
            /// first, through the base call, and the typed event is raised second with the same
            /// action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.SYSAFEN_BuyReceiveSizeDetailRowChanging != null)) {
                    this.SYSAFEN_BuyReceiveSizeDetailRowChanging(this, new SYSAFEN_BuyReceiveSizeDetailRowChangeEvent(((SYSAFEN_BuyReceiveSizeDetailRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised after a row has been marked deleted. The row object still arrives cast to the
            /// typed class, but reading its current-version values at this point throws, because a
            /// deleted row has no current version.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.SYSAFEN_BuyReceiveSizeDetailRowDeleted != null)) {
                    this.SYSAFEN_BuyReceiveSizeDetailRowDeleted(this, new SYSAFEN_BuyReceiveSizeDetailRowChangeEvent(((SYSAFEN_BuyReceiveSizeDetailRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before the delete takes effect, so handlers can still read the row's values.
            /// The untyped RowDeleting event comes first, through the base call, and the typed
            /// event follows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.SYSAFEN_BuyReceiveSizeDetailRowDeleting != null)) {
                    this.SYSAFEN_BuyReceiveSizeDetailRowDeleting(this, new SYSAFEN_BuyReceiveSizeDetailRowChangeEvent(((SYSAFEN_BuyReceiveSizeDetailRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Rows.Remove takes the row out of the collection at once, rather than marking it
            /// deleted. No pending delete is left for a later update to send anywhere. Use
            /// row.Delete instead when the removal has to be tracked.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void RemoveSYSAFEN_BuyReceiveSizeDetailRow(SYSAFEN_BuyReceiveSizeDetailRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Returns an XML schema complex type that describes this table for serialization. Its
            /// sequence allows any number of elements from the XML Schema namespace, followed by at
            /// least one element from the diffgram namespace. Two fixed attributes record the data
            /// set namespace and the table type name. As a side effect, the whole data set's schema
            /// is added to the schema set xs, unless a matching schema for the same target
            /// namespace is already there.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                // A fresh data set instance is created only to read its Namespace and to produce
                // its serializable schema. No rows from any live instance are involved.
                DSF101 ds = new DSF101();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                // decimal.MaxValue stands for an unbounded maximum occurrence in the schema object
                // model.
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "SYSAFEN_BuyReceiveSizeDetailDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                // Only when xs already holds schemas for this target namespace does the code look
                // for a duplicate. The data set schema is written into s1, each existing candidate
                // is written into s2, and the two are compared length first and then byte by byte.
                // If a candidate matches, the method returns without adding anything, which keeps
                // the same schema from being added to the set twice.
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            // s2 is emptied before each candidate is written into it. Otherwise
                            // the bytes of an earlier schema would remain and the length
                            // comparison would be wrong.
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                // The condition both reads and compares one byte from each stream,
                                // and the loop body is empty. The loop stops at the first unequal
                                // pair or when s1 runs out, and reaching the end of s1 is then
                                // treated as a match.
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    // A matching schema is already in the set, so the type is
                                    // returned without adding dsSchema again.
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        // The finally block closes both memory streams on every path, including
                        // the early return from inside the loop.
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                // This point is reached when xs held no schema for the namespace or when none of
                // the candidates matched. The data set schema is added here, so the set can
                // resolve the type returned below.
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class SYSAFEN_BuyReceiveSizeSheetRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Holds the owning table, already cast, so each accessor can go through the typed
            /// column properties instead of looking columns up by name on every access.
            /// </summary>
            private SYSAFEN_BuyReceiveSizeSheetDataTable tableSYSAFEN_BuyReceiveSizeSheet;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            internal SYSAFEN_BuyReceiveSizeSheetRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // A row built here always belongs to a SYSAFEN_BuyReceiveSizeSheetDataTable, because
                // that table is the one whose builder creates it, so this cast holds.
                this.tableSYSAFEN_BuyReceiveSizeSheet = ((SYSAFEN_BuyReceiveSizeSheetDataTable)(this.Table));
            }
            
            /// <summary>
            /// Unboxes the stored value directly, with no try block. If the column holds DBNull,
            /// the caller gets a raw InvalidCastException rather than the StrongTypingException
            /// that the wrapped accessors below raise. SheetCode, SheetDate, PeriodDate, MakerID
            /// and SheetLocID behave the same way.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public int SheetID {
                get {
                    return ((int)(this[this.tableSYSAFEN_BuyReceiveSizeSheet.SheetIDColumn]));
                }
                // Writing through the DataRow indexer checks the value against the column type and
                // constraints. It raises the table's column-change events and, outside an edit,
                // its row-change events as well.
                set {
                    this[this.tableSYSAFEN_BuyReceiveSizeSheet.SheetIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string SheetCode {
                get {
                    return ((string)(this[this.tableSYSAFEN_BuyReceiveSizeSheet.SheetCodeColumn]));
                }
                set {
                    this[this.tableSYSAFEN_BuyReceiveSizeSheet.SheetCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Reading DBNull makes the string cast throw an InvalidCastException. The accessor
            /// rethrows it as a StrongTypingException that names the column and table and keeps the
            /// original exception as the inner exception. Only InvalidCastException is caught, so
            /// any other failure passes through unchanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string SAPSheetCode {
                get {
                    try {
                        return ((string)(this[this.tableSYSAFEN_BuyReceiveSizeSheet.SAPSheetCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SAPSheetCode\' in table \'SYSAFEN_BuyReceiveSizeSheet\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableSYSAFEN_BuyReceiveSizeSheet.SAPSheetCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// The value is unboxed straight to DateTime, so a DBNull value here throws
            /// InvalidCastException with no column name in the message.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public System.DateTime SheetDate {
                get {
                    return ((global::System.DateTime)(this[this.tableSYSAFEN_BuyReceiveSizeSheet.SheetDateColumn]));
                }
                set {
                    this[this.tableSYSAFEN_BuyReceiveSizeSheet.SheetDateColumn] = value;
                }
            }
            
            /// <summary>
            /// AccDate uses the same wrapping as SAPSheetCode: a DBNull read becomes a
            /// StrongTypingException that names AccDate. A caller can expect this column to be
            /// empty at times, whereas SheetDate and PeriodDate have no such handling.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public System.DateTime AccDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableSYSAFEN_BuyReceiveSizeSheet.AccDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AccDate\' in table \'SYSAFEN_BuyReceiveSizeSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSYSAFEN_BuyReceiveSizeSheet.AccDateColumn] = value;
                }
            }
            
            /// <summary>
            /// Like SheetDate, this accessor has no DBNull handling, so a null value surfaces as a
            /// raw InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public System.DateTime PeriodDate {
                get {
                    return ((global::System.DateTime)(this[this.tableSYSAFEN_BuyReceiveSizeSheet.PeriodDateColumn]));
                }
                set {
                    this[this.tableSYSAFEN_BuyReceiveSizeSheet.PeriodDateColumn] = value;
                }
            }
            
            /// <summary>
            /// MakerID is unboxed without a guard, while MakerName below is wrapped. A row can
            /// therefore carry a maker id with no name, but a DBNull id throws
            /// InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public int MakerID {
                get {
                    return ((int)(this[this.tableSYSAFEN_BuyReceiveSizeSheet.MakerIDColumn]));
                }
                set {
                    this[this.tableSYSAFEN_BuyReceiveSizeSheet.MakerIDColumn] = value;
                }
            }
            
            /// <summary>
            /// A DBNull MakerName surfaces as a StrongTypingException naming the column, not as a
            /// null string. Callers have to catch that exception, or avoid reading the column when
            /// its value is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string MakerName {
                get {
                    try {
                        return ((string)(this[this.tableSYSAFEN_BuyReceiveSizeSheet.MakerNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MakerName\' in table \'SYSAFEN_BuyReceiveSizeSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSYSAFEN_BuyReceiveSizeSheet.MakerNameColumn] = value;
                }
            }
            
            /// <summary>
            /// The int unbox fails on DBNull, and the accessor reports that as a
            /// StrongTypingException. A row with no auditor therefore cannot be read through this
            /// property without an exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public int AuditorID {
                get {
                    try {
                        return ((int)(this[this.tableSYSAFEN_BuyReceiveSizeSheet.AuditorIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AuditorID\' in table \'SYSAFEN_BuyReceiveSizeSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSYSAFEN_BuyReceiveSizeSheet.AuditorIDColumn] = value;
                }
            }
            
            /// <summary>
            /// AuditorName follows the same rule as AuditorID: DBNull becomes a
            /// StrongTypingException that names AuditorName.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string AuditorName {
                get {
                    try {
                        return ((string)(this[this.tableSYSAFEN_BuyReceiveSizeSheet.AuditorNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AuditorName\' in table \'SYSAFEN_BuyReceiveSizeSheet\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableSYSAFEN_BuyReceiveSizeSheet.AuditorNameColumn] = value;
                }
            }
            
            /// <summary>
            /// Like SheetID and MakerID, this is an unguarded int unbox, so reading it on a row
            /// whose value is DBNull throws InvalidCastException directly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public int SheetLocID {
                get {
                    return ((int)(this[this.tableSYSAFEN_BuyReceiveSizeSheet.SheetLocIDColumn]));
                }
                set {
                    this[this.tableSYSAFEN_BuyReceiveSizeSheet.SheetLocIDColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
