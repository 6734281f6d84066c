#pragma warning disable 1591

namespace P040.M020 {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DSF011")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class DSF011 : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class SYSAFEN_BuyReceiveBatchSheetDataTable : global::System.Data.TypedTableBase<SYSAFEN_BuyReceiveBatchSheetRow> {
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RelCodeColumn {
                get {
                    return this.columnRelCode;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PrintCountColumn {
                get {
                    return this.columnPrintCount;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ConfirmRemarkColumn {
                get {
                    return this.columnConfirmRemark;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SheetPropertyIDColumn {
                get {
                    return this.columnSheetPropertyID;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SheetPropertyCodeColumn {
                get {
                    return this.columnSheetPropertyCode;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SheetPropertyNameColumn {
                get {
                    return this.columnSheetPropertyName;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RelNameColumn {
                get {
                    return this.columnRelName;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CerIDColumn {
                get {
                    return this.columnCerID;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StoIDColumn {
                get {
                    return this.columnStoID;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StoNameColumn {
                get {
                    return this.columnStoName;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StoCodeColumn {
                get {
                    return this.columnStoCode;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ConcelAmountColumn {
                get {
                    return this.columnConcelAmount;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RelHelpCodeColumn {
                get {
                    return this.columnRelHelpCode;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RelContactNameColumn {
                get {
                    return this.columnRelContactName;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RelAddressNameColumn {
                get {
                    return this.columnRelAddressName;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SYSAFEN_BuyReceiveBatchSheetRow this[int index] {
                get {
                    return ((SYSAFEN_BuyReceiveBatchSheetRow)(this.Rows[index]));
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event SYSAFEN_BuyReceiveBatchSheetRowChangeEventHandler SYSAFEN_BuyReceiveBatchSheetRowChanging;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event SYSAFEN_BuyReceiveBatchSheetRowChangeEventHandler SYSAFEN_BuyReceiveBatchSheetRowChanged;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event SYSAFEN_BuyReceiveBatchSheetRowChangeEventHandler SYSAFEN_BuyReceiveBatchSheetRowDeleting;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event SYSAFEN_BuyReceiveBatchSheetRowChangeEventHandler SYSAFEN_BuyReceiveBatchSheetRowDeleted;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddSYSAFEN_BuyReceiveBatchSheetRow(SYSAFEN_BuyReceiveBatchSheetRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SYSAFEN_BuyReceiveBatchSheetRow AddSYSAFEN_BuyReceiveBatchSheetRow(int SheetID, string SheetCode, string SAPSheetCode, System.DateTime SheetDate, System.DateTime AccDate, System.DateTime PeriodDate, int MakerID, string MakerName, int AuditorID, string AuditorName, int SheetLocID, int StatusID, int LogisticsStatusID, int SaleTypeID, int MonthID, bool IsConfirm, bool IsComplete, string Description, string Remark, int RelID, string YourRef, string MyRef, int TransLocID, int TransSheetTypeID, int TransSheetID, decimal InvAmount, decimal Quantity, decimal Amount, string SaleTypeCode, string SaleTypeName, string MonthCode, string MonthName, string RelCode, int PrintCount, string ConfirmRemark, int SheetPropertyID, string SheetPropertyCode, string SheetPropertyName, string RelName, int CerID, int StoID, string StoName, string StoCode, decimal ConcelAmount, string RelHelpCode, string RelContactName, string RelAddressName) {
                SYSAFEN_BuyReceiveBatchSheetRow rowSYSAFEN_BuyReceiveBatchSheetRow = ((SYSAFEN_BuyReceiveBatchSheetRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        SheetID,
                        SheetCode,
                        SAPSheetCode,
                        SheetDate,
                        AccDate,
                        PeriodDate,
                        MakerID,
                        MakerName,
                        AuditorID,
                        AuditorName,
                        SheetLocID,
                        StatusID,
                        LogisticsStatusID,
                        SaleTypeID,
                        MonthID,
                        IsConfirm,
                        IsComplete,
                        Description,
                        Remark,
                        RelID,
                        YourRef,
                        MyRef,
                        TransLocID,
                        TransSheetTypeID,
                        TransSheetID,
                        InvAmount,
                        Quantity,
                        Amount,
                        SaleTypeCode,
                        SaleTypeName,
                        MonthCode,
                        MonthName,
                        RelCode,
                        PrintCount,
                        ConfirmRemark,
                        SheetPropertyID,
                        SheetPropertyCode,
                        SheetPropertyName,
                        RelName,
                        CerID,
                        StoID,
                        StoName,
                        StoCode,
                        ConcelAmount,
                        RelHelpCode,
                        RelContactName,
                        RelAddressName};
                rowSYSAFEN_BuyReceiveBatchSheetRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowSYSAFEN_BuyReceiveBatchSheetRow);
                return rowSYSAFEN_BuyReceiveBatchSheetRow;
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SYSAFEN_BuyReceiveBatchSheetRow FindBySheetID(int SheetID) {
                return ((SYSAFEN_BuyReceiveBatchSheetRow)(this.Rows.Find(new object[] {
                            SheetID})));
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                SYSAFEN_BuyReceiveBatchSheetDataTable cln = ((SYSAFEN_BuyReceiveBatchSheetDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SYSAFEN_BuyReceiveBatchSheetDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            internal void InitVars() {
                this.columnSheetID = base.Columns["SheetID"];
                this.columnSheetCode = base.Columns["SheetCode"];
                this.columnSAPSheetCode = base.Columns["SAPSheetCode"];
                this.columnSheetDate = base.Columns["SheetDate"];
                this.columnAccDate = base.Columns["AccDate"];
                this.columnPeriodDate = base.Columns["PeriodDate"];
                this.columnMakerID = base.Columns["MakerID"];
                this.columnMakerName = base.Columns["MakerName"];
                this.columnAuditorID = base.Columns["AuditorID"];
                this.columnAuditorName = base.Columns["AuditorName"];
                this.columnSheetLocID = base.Columns["SheetLocID"];
                this.columnStatusID = base.Columns["StatusID"];
                this.columnLogisticsStatusID = base.Columns["LogisticsStatusID"];
                this.columnSaleTypeID = base.Columns["SaleTypeID"];
                this.columnMonthID = base.Columns["MonthID"];
                this.columnIsConfirm = base.Columns["IsConfirm"];
                this.columnIsComplete = base.Columns["IsComplete"];
                this.columnDescription = base.Columns["Description"];
                this.columnRemark = base.Columns["Remark"];
                this.columnRelID = base.Columns["RelID"];
                this.columnYourRef = base.Columns["YourRef"];
                this.columnMyRef = base.Columns["MyRef"];
                this.columnTransLocID = base.Columns["TransLocID"];
                this.columnTransSheetTypeID = base.Columns["TransSheetTypeID"];
                this.columnTransSheetID = base.Columns["TransSheetID"];
                this.columnInvAmount = base.Columns["InvAmount"];
                this.columnQuantity = base.Columns["Quantity"];
                this.columnAmount = base.Columns["Amount"];
                this.columnSaleTypeCode = base.Columns["SaleTypeCode"];
                this.columnSaleTypeName = base.Columns["SaleTypeName"];
                this.columnMonthCode = base.Columns["MonthCode"];
                this.columnMonthName = base.Columns["MonthName"];
                this.columnRelCode = base.Columns["RelCode"];
                this.columnPrintCount = base.Columns["PrintCount"];
                this.columnConfirmRemark = base.Columns["ConfirmRemark"];
                this.columnSheetPropertyID = base.Columns["SheetPropertyID"];
                this.columnSheetPropertyCode = base.Columns["SheetPropertyCode"];
                this.columnSheetPropertyName = base.Columns["SheetPropertyName"];
                this.columnRelName = base.Columns["RelName"];
                this.columnCerID = base.Columns["CerID"];
                this.columnStoID = base.Columns["StoID"];
                this.columnStoName = base.Columns["StoName"];
                this.columnStoCode = base.Columns["StoCode"];
                this.columnConcelAmount = base.Columns["ConcelAmount"];
                this.columnRelHelpCode = base.Columns["RelHelpCode"];
                this.columnRelContactName = base.Columns["RelContactName"];
                this.columnRelAddressName = base.Columns["RelAddressName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            private void InitClass() {
                this.columnSheetID = new global::System.Data.DataColumn("SheetID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSheetID);
                this.columnSheetCode = new global::System.Data.DataColumn("SheetCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSheetCode);
                this.columnSAPSheetCode = new global::System.Data.DataColumn("SAPSheetCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSAPSheetCode);
                this.columnSheetDate = new global::System.Data.DataColumn("SheetDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSheetDate);
                this.columnAccDate = new global::System.Data.DataColumn("AccDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAccDate);
                this.columnPeriodDate = new global::System.Data.DataColumn("PeriodDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPeriodDate);
                this.columnMakerID = new global::System.Data.DataColumn("MakerID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMakerID);
                this.columnMakerName = new global::System.Data.DataColumn("MakerName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMakerName);
                this.columnAuditorID = new global::System.Data.DataColumn("AuditorID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuditorID);
                this.columnAuditorName = new global::System.Data.DataColumn("AuditorName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuditorName);
                this.columnSheetLocID = new global::System.Data.DataColumn("SheetLocID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSheetLocID);
                this.columnStatusID = new global::System.Data.DataColumn("StatusID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatusID);
                this.columnLogisticsStatusID = new global::System.Data.DataColumn("LogisticsStatusID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLogisticsStatusID);
                this.columnSaleTypeID = new global::System.Data.DataColumn("SaleTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSaleTypeID);
                this.columnMonthID = new global::System.Data.DataColumn("MonthID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMonthID);
                this.columnIsConfirm = new global::System.Data.DataColumn("IsConfirm", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsConfirm);
                this.columnIsComplete = new global::System.Data.DataColumn("IsComplete", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsComplete);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnRemark = new global::System.Data.DataColumn("Remark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemark);
                this.columnRelID = new global::System.Data.DataColumn("RelID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRelID);
                this.columnYourRef = new global::System.Data.DataColumn("YourRef", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnYourRef);
                this.columnMyRef = new global::System.Data.DataColumn("MyRef", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMyRef);
                this.columnTransLocID = new global::System.Data.DataColumn("TransLocID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTransLocID);
                this.columnTransSheetTypeID = new global::System.Data.DataColumn("TransSheetTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTransSheetTypeID);
                this.columnTransSheetID = new global::System.Data.DataColumn("TransSheetID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTransSheetID);
                this.columnInvAmount = new global::System.Data.DataColumn("InvAmount", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvAmount);
                this.columnQuantity = new global::System.Data.DataColumn("Quantity", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQuantity);
                this.columnAmount = new global::System.Data.DataColumn("Amount", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAmount);
                this.columnSaleTypeCode = new global::System.Data.DataColumn("SaleTypeCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSaleTypeCode);
                this.columnSaleTypeName = new global::System.Data.DataColumn("SaleTypeName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSaleTypeName);
                this.columnMonthCode = new global::System.Data.DataColumn("MonthCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMonthCode);
                this.columnMonthName = new global::System.Data.DataColumn("MonthName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMonthName);
                this.columnRelCode = new global::System.Data.DataColumn("RelCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRelCode);
                this.columnPrintCount = new global::System.Data.DataColumn("PrintCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrintCount);
                this.columnConfirmRemark = new global::System.Data.DataColumn("ConfirmRemark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConfirmRemark);
                this.columnSheetPropertyID = new global::System.Data.DataColumn("SheetPropertyID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSheetPropertyID);
                this.columnSheetPropertyCode = new global::System.Data.DataColumn("SheetPropertyCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSheetPropertyCode);
                this.columnSheetPropertyName = new global::System.Data.DataColumn("SheetPropertyName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSheetPropertyName);
                this.columnRelName = new global::System.Data.DataColumn("RelName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRelName);
                this.columnCerID = new global::System.Data.DataColumn("CerID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCerID);
                this.columnStoID = new global::System.Data.DataColumn("StoID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStoID);
                this.columnStoName = new global::System.Data.DataColumn("StoName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStoName);
                this.columnStoCode = new global::System.Data.DataColumn("StoCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStoCode);
                this.columnConcelAmount = new global::System.Data.DataColumn("ConcelAmount", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConcelAmount);
                this.columnRelHelpCode = new global::System.Data.DataColumn("RelHelpCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRelHelpCode);
                this.columnRelContactName = new global::System.Data.DataColumn("RelContactName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRelContactName);
                this.columnRelAddressName = new global::System.Data.DataColumn("RelAddressName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRelAddressName);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnSheetID}, true));
                this.columnSheetID.AllowDBNull = false;
                this.columnSheetID.Unique = true;
                this.columnSheetCode.AllowDBNull = false;
                this.columnSheetCode.MaxLength = 64;
                this.columnSheetDate.AllowDBNull = false;
                this.columnPeriodDate.AllowDBNull = false;
                this.columnMakerID.AllowDBNull = false;
                this.columnSheetLocID.AllowDBNull = false;
                this.columnStatusID.AllowDBNull = false;
                this.columnLogisticsStatusID.AllowDBNull = false;
                this.columnSaleTypeID.AllowDBNull = false;
                this.columnIsConfirm.AllowDBNull = false;
                this.columnIsComplete.AllowDBNull = false;
                this.columnDescription.MaxLength = 255;
                this.columnRemark.MaxLength = 255;
                this.columnRelID.AllowDBNull = false;
                this.columnYourRef.MaxLength = 255;
                this.columnMyRef.MaxLength = 255;
                this.columnTransLocID.DefaultValue = ((int)(-1));
                this.columnTransSheetTypeID.DefaultValue = ((int)(-1));
                this.columnTransSheetID.DefaultValue = ((int)(-1));
                this.columnInvAmount.DefaultValue = System.Convert.ToDecimal(0);
                this.columnQuantity.AllowDBNull = false;
                this.columnQuantity.DefaultValue = System.Convert.ToDecimal(0);
                this.columnAmount.AllowDBNull = false;
                this.columnAmount.DefaultValue = System.Convert.ToDecimal(0);
                this.columnPrintCount.DefaultValue = 0;
                this.columnConfirmRemark.MaxLength = 126;
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SYSAFEN_BuyReceiveBatchSheetRow NewSYSAFEN_BuyReceiveBatchSheetRow() {
                return ((SYSAFEN_BuyReceiveBatchSheetRow)(this.NewRow()));
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SYSAFEN_BuyReceiveBatchSheetRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(SYSAFEN_BuyReceiveBatchSheetRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.SYSAFEN_BuyReceiveBatchSheetRowChanged != null)) {
                    this.SYSAFEN_BuyReceiveBatchSheetRowChanged(this, new SYSAFEN_BuyReceiveBatchSheetRowChangeEvent(((SYSAFEN_BuyReceiveBatchSheetRow)(e.Row)), e.Action));
                }
            }
        }
    }
}

#pragma warning restore 1591
