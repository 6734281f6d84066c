/*
 * Holds one typed ADO.NET table of detail lines inside the DSF011 DataSet, keyed on the pair
 * DetailID and SheetID. InitClass builds the columns in a fixed order, together with the primary
 * key, null rules and defaults. InitExpressions makes Quantity, DiscPrice and Amount computed from
 * other columns of the same row. Rows are made through NewRow, which the NewRowFromBuilder
 * override turns into typed rows, and the Add overloads fill a new row by position through
 * ItemArray before inserting it. InitVars rebinds the typed column fields by name, as Clone needs,
 * and the four row-event overrides pass each base event on to its typed counterpart.
 */
namespace P040.M020 {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DSF011 : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class SYSAFEN_BuyReceiveBatchDetailDataTable : global::System.Data.TypedTableBase<SYSAFEN_BuyReceiveBatchDetailRow> {
            /// <summary>
            /// Raised from OnRowDeleting before the row is marked deleted, so handlers can still
            /// read its current values; an exception thrown by a handler propagates out of the call
            /// that deleted the row.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event SYSAFEN_BuyReceiveBatchDetailRowChangeEventHandler SYSAFEN_BuyReceiveBatchDetailRowDeleting;
            
            /// <summary>
            /// Raised from OnRowDeleted after the row has been marked deleted; reading its current
            /// values in a handler throws, so a handler that needs the old data must read the
            /// Original version, which exists only for rows that had been accepted earlier.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event SYSAFEN_BuyReceiveBatchDetailRowChangeEventHandler SYSAFEN_BuyReceiveBatchDetailRowDeleted;
            
            /// <summary>
            /// Adds a row the caller built and filled, normally one from
            /// NewSYSAFEN_BuyReceiveBatchDetailRow; the primary key and null rules are checked
            /// here, not while the row was being filled. A row that kept both DetailID and SheetID
            /// at their default of -1 clashes with any other row that did the same, and the add
            /// throws a ConstraintException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void AddSYSAFEN_BuyReceiveBatchDetailRow(SYSAFEN_BuyReceiveBatchDetailRow row) {
                // The row must come from this table's NewSYSAFEN_BuyReceiveBatchDetailRow. A row that
                // belongs to another table, or one that is already added, makes Rows.Add throw.
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Builds and inserts a row in one call, writing each argument into the column at the
            /// same position as in InitClass, with the parent sheet row standing in for the SheetID
            /// column. This overload also carries explicit values for Quantity, Amount and
            /// DiscPrice, which the overload below leaves out.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public SYSAFEN_BuyReceiveBatchDetailRow AddSYSAFEN_BuyReceiveBatchDetailRow(
                        int DetailID, 
                        SYSAFEN_BuyReceiveBatchSheetRow parentSYSAFEN_BuyReceiveBatchSheetRowBySYSAFEN_BuyReceiveBatchSheet_SYSAFEN_BuyReceiveBatchDetail, 
                        string SizeName, 
                        string Unit, 
                        decimal BuyPrice, 
                        decimal BuyDiscount, 
                        decimal Quantity, 
                        decimal UseQuantity, 
                        decimal Amount, 
                        decimal DiscPrice, 
                        short ShowOrder, 
                        int RefSheetID, 
                        string RefSheetCode, 
                        int RefDetailID, 
                        int RefSheetTypeID, 
                        short RefCount, 
                        decimal RefQuantity, 
                        decimal InvQuantity, 
                        int GoodsGroupID, 
                        int ColorID, 
                        int SizeGroupID, 
                        decimal F1, 
                        decimal F2, 
                        decimal F3, 
                        decimal F4, 
                        decimal F5, 
                        decimal F6, 
                        decimal F7, 
                        decimal F8, 
                        decimal F9, 
                        decimal F10, 
                        decimal F11, 
                        decimal F12, 
                        decimal F13, 
                        decimal F14, 
                        decimal F15, 
                        decimal BalCostPrice, 
                        decimal BalCostQuantity, 
                        decimal BalCostAmount, 
                        string ColorHelpCode, 
                        string ColorName, 
                        string HelpCode, 
                        string GoodsGroupName, 
                        decimal F16, 
                        decimal F17, 
                        decimal F18, 
                        decimal F19, 
                        decimal F20, 
                        int ColorGroupID, 
                        string RefSheetTypeCode, 
                        int RelID, 
                        string RelName, 
                        decimal BalQuantity, 
                        decimal Price, 
                        string Remark) {
                // NewRow goes through NewRowFromBuilder, so the cast to the typed row succeeds and
                // the row starts with the column defaults set in InitClass.
                SYSAFEN_BuyReceiveBatchDetailRow rowSYSAFEN_BuyReceiveBatchDetailRow = ((SYSAFEN_BuyReceiveBatchDetailRow)(this.NewRow()));
                // The array order must match the column order in InitClass exactly, because
                // ItemArray assigns by position: slot 0 is DetailID, slot 1 SheetID, slot 6
                // Quantity, slot 8 Amount and slot 9 DiscPrice. Adding, removing or reordering a
                // column there without changing this array shifts every later value into the wrong
                // column.
                object[] columnValuesArray = new object[] {
                        DetailID,
                        null,
                        SizeName,
                        Unit,
                        BuyPrice,
                        BuyDiscount,
                        Quantity,
                        UseQuantity,
                        Amount,
                        DiscPrice,
                        ShowOrder,
                        RefSheetID,
                        RefSheetCode,
                        RefDetailID,
                        RefSheetTypeID,
                        RefCount,
                        RefQuantity,
                        InvQuantity,
                        GoodsGroupID,
                        ColorID,
                        SizeGroupID,
                        F1,
                        F2,
                        F3,
                        F4,
                        F5,
                        F6,
                        F7,
                        F8,
                        F9,
                        F10,
                        F11,
                        F12,
                        F13,
                        F14,
                        F15,
                        BalCostPrice,
                        BalCostQuantity,
                        BalCostAmount,
                        ColorHelpCode,
                        ColorName,
                        HelpCode,
                        GoodsGroupName,
                        F16,
                        F17,
                        F18,
                        F19,
                        F20,
                        ColorGroupID,
                        RefSheetTypeCode,
                        RelID,
                        RelName,
                        BalQuantity,
                        Price,
                        Remark};
                // With no parent, slot 1 stays null, and ItemArray treats null as no value given,
                // so SheetID keeps its default of -1.
                if ((parentSYSAFEN_BuyReceiveBatchSheetRowBySYSAFEN_BuyReceiveBatchSheet_SYSAFEN_BuyReceiveBatchDetail != null)) {
                    // The parent row's first column value becomes this row's SheetID; the parent
                    // table's column order decides which value that is.
                    columnValuesArray[1] = parentSYSAFEN_BuyReceiveBatchSheetRowBySYSAFEN_BuyReceiveBatchSheet_SYSAFEN_BuyReceiveBatchDetail[0];
                }
                // All values are written while the row is still detached, so the key and null
                // checks wait for the Add below.
                rowSYSAFEN_BuyReceiveBatchDetailRow.ItemArray = columnValuesArray;
                // Throws a ConstraintException if another row already has the same DetailID and
                // SheetID, for example a second call with DetailID 5 and the same parent; on that
                // failure the row is not in the table. A successful add raises the row-changing
                // and row-changed events with the Add action, which reach the typed events through
                // the overrides below.
                this.Rows.Add(rowSYSAFEN_BuyReceiveBatchDetailRow);
                // The returned row is the one now in the table, so later edits to it change the
                // table's data and raise its change events.
                return rowSYSAFEN_BuyReceiveBatchDetailRow;
            }
            
            /// <summary>
            /// Same as the overload above, but it takes no Quantity, Amount or DiscPrice and passes
            /// null in their slots, so those columns are not written and keep what the table gives
            /// them; with the expressions from InitExpressions in place, that is their computed
            /// values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public SYSAFEN_BuyReceiveBatchDetailRow AddSYSAFEN_BuyReceiveBatchDetailRow(
                        int DetailID, 
                        SYSAFEN_BuyReceiveBatchSheetRow parentSYSAFEN_BuyReceiveBatchSheetRowBySYSAFEN_BuyReceiveBatchSheet_SYSAFEN_BuyReceiveBatchDetail, 
                        string SizeName, 
                        string Unit, 
                        decimal BuyPrice, 
                        decimal BuyDiscount, 
                        decimal UseQuantity, 
                        short ShowOrder, 
                        int RefSheetID, 
                        string RefSheetCode, 
                        int RefDetailID, 
                        int RefSheetTypeID, 
                        short RefCount, 
                        decimal RefQuantity, 
                        decimal InvQuantity, 
                        int GoodsGroupID, 
                        int ColorID, 
                        int SizeGroupID, 
                        decimal F1, 
                        decimal F2, 
                        decimal F3, 
                        decimal F4, 
                        decimal F5, 
                        decimal F6, 
                        decimal F7, 
                        decimal F8, 
                        decimal F9, 
                        decimal F10, 
                        decimal F11, 
                        decimal F12, 
                        decimal F13, 
                        decimal F14, 
                        decimal F15, 
                        decimal BalCostPrice, 
                        decimal BalCostQuantity, 
                        decimal BalCostAmount, 
                        string ColorHelpCode, 
                        string ColorName, 
                        string HelpCode, 
                        string GoodsGroupName, 
                        decimal F16, 
                        decimal F17, 
                        decimal F18, 
                        decimal F19, 
                        decimal F20, 
                        int ColorGroupID, 
                        string RefSheetTypeCode, 
                        int RelID, 
                        string RelName, 
                        decimal BalQuantity, 
                        decimal Price, 
                        string Remark) {
                // Only slots left null keep the defaults from InitClass; here those are SheetID
                // when no parent is given, plus the three computed columns.
                SYSAFEN_BuyReceiveBatchDetailRow rowSYSAFEN_BuyReceiveBatchDetailRow = ((SYSAFEN_BuyReceiveBatchDetailRow)(this.NewRow()));
                // Slots 6, 8 and 9 are null for Quantity, Amount and DiscPrice. Worked example:
                // BuyPrice 50, BuyDiscount 80, F1 2, F2 3 and every other F null give Quantity 5,
                // DiscPrice 40 and Amount 200 once the row is in the table.
                object[] columnValuesArray = new object[] {
                        DetailID,
                        null,
                        SizeName,
                        Unit,
                        BuyPrice,
                        BuyDiscount,
                        null,
                        UseQuantity,
                        null,
                        null,
                        ShowOrder,
                        RefSheetID,
                        RefSheetCode,
                        RefDetailID,
                        RefSheetTypeID,
                        RefCount,
                        RefQuantity,
                        InvQuantity,
                        GoodsGroupID,
                        ColorID,
                        SizeGroupID,
                        F1,
                        F2,
                        F3,
                        F4,
                        F5,
                        F6,
                        F7,
                        F8,
                        F9,
                        F10,
                        F11,
                        F12,
                        F13,
                        F14,
                        F15,
                        BalCostPrice,
                        BalCostQuantity,
                        BalCostAmount,
                        ColorHelpCode,
                        ColorName,
                        HelpCode,
                        GoodsGroupName,
                        F16,
                        F17,
                        F18,
                        F19,
                        F20,
                        ColorGroupID,
                        RefSheetTypeCode,
                        RelID,
                        RelName,
                        BalQuantity,
                        Price,
                        Remark};
                // As in the overload above, a null parent leaves SheetID at -1, so two such rows
                // with the same DetailID collide on the key.
                if ((parentSYSAFEN_BuyReceiveBatchSheetRowBySYSAFEN_BuyReceiveBatchSheet_SYSAFEN_BuyReceiveBatchDetail != null)) {
                    columnValuesArray[1] = parentSYSAFEN_BuyReceiveBatchSheetRowBySYSAFEN_BuyReceiveBatchSheet_SYSAFEN_BuyReceiveBatchDetail[0];
                }
                rowSYSAFEN_BuyReceiveBatchDetailRow.ItemArray = columnValuesArray;
                // The computed columns are evaluated against the row's own values; the add fails
                // with a ConstraintException on a duplicate DetailID and SheetID pair, the same as
                // above.
                this.Rows.Add(rowSYSAFEN_BuyReceiveBatchDetailRow);
                return rowSYSAFEN_BuyReceiveBatchDetailRow;
            }
            
            /// <summary>
            /// Looks up a row by its full primary key, in the order DetailID then SheetID that
            /// Constraint1 sets up in InitClass; it returns null when no row matches, so callers
            /// must check the result before using it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public SYSAFEN_BuyReceiveBatchDetailRow FindByDetailIDSheetID(int DetailID, int SheetID) {
                // Rows.Find matches the array by position against the primary key columns, so
                // swapping the two values searches for a different key: (3, 7) finds DetailID 3 of
                // SheetID 7, not DetailID 7 of SheetID 3.
                return ((SYSAFEN_BuyReceiveBatchDetailRow)(this.Rows.Find(new object[] {
                            DetailID,
                            SheetID})));
            }
            
            /// <summary>
            /// Copies the schema, not the rows, into a new table of this typed class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                // base.Clone builds the new table through CreateInstance, so the cast to this
                // class holds, and copies the columns, constraints and expressions from this
                // table.
                SYSAFEN_BuyReceiveBatchDetailDataTable cln = ((SYSAFEN_BuyReceiveBatchDetailDataTable)(base.Clone()));
                // Rebinding by name here makes the clone's typed column fields refer to its own
                // Columns collection instead of depending on how the new instance was constructed.
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Called by the DataTable base, for example by Clone above, to make an empty table of
            /// this typed class instead of a plain DataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SYSAFEN_BuyReceiveBatchDetailDataTable();
            }
            
            /// <summary>
            /// Sets each typed column field from the Columns collection by name. The names must
            /// match those used in InitClass exactly, because a lookup that finds no column gives
            /// null without error, and the typed accessor for that column then fails only when it
            /// is used.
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
            }
            
            /// <summary>
            /// Builds the schema of a new table: first the columns in the order the Add overloads
            /// and ItemArray rely on, then the primary key, then the null, default and read-only
            /// rules. The columns come first because the constraint refers to the column objects,
            /// which must already be in this table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            private void InitClass() {
                // MappingType.Element makes the column an XML element when the table is written as
                // XML; the null third argument means no expression at creation time, since the
                // computed columns get theirs in InitExpressions.
                this.columnDetailID = new global::System.Data.DataColumn("DetailID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDetailID);
                // SheetID must stay at position 1, because both Add overloads put the parent row's
                // value into slot 1 of their arrays.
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
                // Quantity is created here as a plain decimal column; its read-only flag is set
                // below and its sum expression in InitExpressions, after every F column exists.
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
                // F1 to F15 here and F16 to F20 further down are the twenty columns summed into
                // Quantity; they have no default, so a new row leaves them null, and the isnull in
                // the Quantity expression counts each of them as 0.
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
                // The final true makes this unique constraint the table's primary key, which
                // FindByDetailIDSheetID depends on; adding a row whose DetailID and SheetID pair
                // is already present throws a ConstraintException.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnDetailID,
                                this.columnSheetID}, true));
                // DetailID and SheetID may not be null, and both default to -1 for rows made by
                // NewRow; two rows added without setting them both get the key (-1, -1), so the
                // second add throws.
                this.columnDetailID.AllowDBNull = false;
                this.columnDetailID.DefaultValue = ((int)(-1));
                this.columnSheetID.AllowDBNull = false;
                this.columnSheetID.DefaultValue = ((int)(-1));
                // BuyPrice may not be null and has no default, so a row made through
                // NewSYSAFEN_BuyReceiveBatchDetailRow must have BuyPrice set before it is added,
                // or the add fails.
                this.columnBuyPrice.AllowDBNull = false;
                this.columnBuyDiscount.AllowDBNull = false;
                // With the default of 100, DiscPrice equals BuyPrice and Amount equals BuyPrice
                // times Quantity, because the expressions divide BuyDiscount by 100: BuyPrice 12.5
                // gives DiscPrice 12.5.
                this.columnBuyDiscount.DefaultValue = ((decimal)(100));
                // Quantity may not be null, and its expression keeps that true, since isnull turns
                // every empty F column into 0 and twenty zeros sum to 0.
                this.columnQuantity.AllowDBNull = false;
                // Quantity, like Amount and DiscPrice below, is read-only; assigning it on a row
                // that is already in the table throws a ReadOnlyException.
                this.columnQuantity.ReadOnly = true;
                // Rows made by NewRow start with UseQuantity 0 instead of null; both Add overloads
                // write it from their argument.
                this.columnUseQuantity.DefaultValue = ((decimal)(0));
                // Amount, read-only like Quantity, gets its value from the expression in
                // InitExpressions, which uses BuyPrice, BuyDiscount and Quantity.
                this.columnAmount.ReadOnly = true;
                // This caption is shown by controls that read column captions, so the Amount
                // column is labelled with its own name wherever the caption is used.
                this.columnAmount.Caption = "Amount";
                // DiscPrice is read-only too and is computed from BuyPrice and BuyDiscount alone,
                // so editing an F column changes Quantity and Amount but leaves DiscPrice as it
                // is.
                this.columnDiscPrice.ReadOnly = true;
                // These defaults, with InvQuantity's below, fill the reference columns of a row
                // made by NewRow: -1 in the id columns and 0 in RefCount and RefQuantity.
                this.columnRefSheetID.DefaultValue = ((int)(-1));
                this.columnRefSheetCode.DefaultValue = "";
                this.columnRefDetailID.DefaultValue = ((int)(-1));
                this.columnRefSheetTypeID.DefaultValue = ((int)(-1));
                this.columnRefCount.DefaultValue = ((short)(0));
                this.columnRefQuantity.DefaultValue = ((decimal)(0));
                this.columnInvQuantity.DefaultValue = ((decimal)(0));
            }
            
            /// <summary>
            /// Returns a detached row carrying the column defaults; it is not in the table until it
            /// is passed to AddSYSAFEN_BuyReceiveBatchDetailRow, and FindByDetailIDSheetID cannot
            /// see it before then.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public SYSAFEN_BuyReceiveBatchDetailRow NewSYSAFEN_BuyReceiveBatchDetailRow() {
                return ((SYSAFEN_BuyReceiveBatchDetailRow)(this.NewRow()));
            }
            
            /// <summary>
            /// The DataTable base calls this for each row it creates, so NewRow and both Add
            /// overloads produce SYSAFEN_BuyReceiveBatchDetailRow instances; the casts elsewhere in
            /// this class depend on it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SYSAFEN_BuyReceiveBatchDetailRow(builder);
            }
            
            /// <summary>
            /// Tells the DataTable base the typed row class, which it uses when it creates arrays
            /// of rows for this table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(SYSAFEN_BuyReceiveBatchDetailRow);
            }
            
            /// <summary>
            /// Sets the three computed columns. The expressions name their columns as text, so
            /// renaming a column in InitClass without changing these strings makes setting the
            /// expression throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            private void InitExpressions() {
                // isnull(Fn, 0) counts an empty F column as 0; without it, a single null F would
                // make the whole sum null. Example: F1 4, F3 1 and every other F null give
                // Quantity 5.
                this.QuantityColumn.Expression = "isnull(F1, 0)+isnull(F2, 0)+isnull(F3, 0)+isnull(F4, 0)+isnull(F5, 0)+isnull(F6, 0)+i" +
                    "snull(F7, 0)+isnull(F8, 0)+isnull(F9, 0)+isnull(F10, 0)+isnull(F11, 0)+isnull(F1" +
                    "2, 0)+isnull(F13, 0)+isnull(F14, 0)+isnull(F15, 0)+isnull(F16, 0)+isnull(F17, 0)" +
                    "+isnull(F18, 0)+isnull(F19, 0)+isnull(F20, 0)";
                // Uses the computed Quantity, so editing any F column recomputes Quantity and then
                // Amount: BuyPrice 20, BuyDiscount 90 and Quantity 5 give 20 * 90 / 100 * 5 = 90.
                this.AmountColumn.Expression = "BuyPrice*BuyDiscount/100*Quantity";
                // The same factor as in Amount, without Quantity: BuyPrice 20 with BuyDiscount 90
                // gives 18, and with the default of 100 it stays 20.
                this.DiscPriceColumn.Expression = "BuyPrice*BuyDiscount/100";
            }
            
            /// <summary>
            /// Runs after a row change is committed. The base call comes first, so untyped
            /// RowChanged handlers run before the typed ones; the typed event gets the same row,
            /// cast to the typed class, and the same action, such as Add or Change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                // The event field is null when nothing has subscribed, so this check skips
                // building the event arguments and avoids invoking a null delegate.
                if ((this.SYSAFEN_BuyReceiveBatchDetailRowChanged != null)) {
                    this.SYSAFEN_BuyReceiveBatchDetailRowChanged(this, new SYSAFEN_BuyReceiveBatchDetailRowChangeEvent(((SYSAFEN_BuyReceiveBatchDetailRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Runs before a change is committed, with the same order: untyped RowChanging handlers
            /// first, then the typed event. An exception thrown by a handler propagates out of the
            /// call that made the change, such as Rows.Add in the Add methods above.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.SYSAFEN_BuyReceiveBatchDetailRowChanging != null)) {
                    this.SYSAFEN_BuyReceiveBatchDetailRowChanging(this, new SYSAFEN_BuyReceiveBatchDetailRowChangeEvent(((SYSAFEN_BuyReceiveBatchDetailRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Passes the base row-deleted notification on to
            /// SYSAFEN_BuyReceiveBatchDetailRowDeleted; by this point the row is already marked
            /// deleted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.SYSAFEN_BuyReceiveBatchDetailRowDeleted != null)) {
                    this.SYSAFEN_BuyReceiveBatchDetailRowDeleted(this, new SYSAFEN_BuyReceiveBatchDetailRowChangeEvent(((SYSAFEN_BuyReceiveBatchDetailRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Passes the base row-deleting notification on to
            /// SYSAFEN_BuyReceiveBatchDetailRowDeleting while the row still has its current values;
            /// e.Action is Delete here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.SYSAFEN_BuyReceiveBatchDetailRowDeleting != null)) {
                    this.SYSAFEN_BuyReceiveBatchDetailRowDeleting(this, new SYSAFEN_BuyReceiveBatchDetailRowChangeEvent(((SYSAFEN_BuyReceiveBatchDetailRow)(e.Row)), e.Action));
                }
            }
        }
    }
}
