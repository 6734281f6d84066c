// Completes the typed DataSet DSF101 of the size-matrix receipt form F101 (40120): the first commit (DSF101.cs)
// holds only the second half of the detail table and the start of the sheet row class. This part adds what they
// lack: the DataSet body (tables, the relation the form binds to, BP_SheetEvent), the sheet table, the detail
// table's column fields, constructors, events and the members its first-commit code calls, the detail row class
// and the row-change event types.
using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace P040.M020
{
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class DSF101
    {
        private SYSAFEN_BuyReceiveSizeSheetDataTable tableSYSAFEN_BuyReceiveSizeSheet;
        private SYSAFEN_BuyReceiveSizeDetailDataTable tableSYSAFEN_BuyReceiveSizeDetail;
        private BP_SheetEventDataTable tableBP_SheetEvent;
        private DataRelation relationSYSAFEN_BuyReceiveSizeSheet_SYSAFEN_BuyReceiveSizeDetail;

        ///<summary>建立空的数据集：采购入库单头（尺码）、明细、单据事件，以及头到明细的关系。</summary>
        public DSF101()
        {
            InitClass();
        }

        ///<summary>远程传送后还原数据集：二进制格式由基类还原类型化表；XML 格式先建类型化表，
        ///再补上发送方多出的列，最后读入各行。</summary>
        protected DSF101(SerializationInfo info, StreamingContext context) : base(info, context, false)
        {
            if (IsBinarySerialized(info, context))
            {
                InitVars();
                return;
            }
            InitClass();
            DataSet sent = new DataSet();
            sent.ReadXmlSchema(new XmlTextReader(new StringReader((string)info.GetValue("XmlSchema", typeof(string)))));
            Merge(sent, false, MissingSchemaAction.Add);
            GetSerializationData(info, context);
        }

        ///<summary>采购入库单头（尺码）。</summary>
        public SYSAFEN_BuyReceiveSizeSheetDataTable SYSAFEN_BuyReceiveSizeSheet
        {
            get { return tableSYSAFEN_BuyReceiveSizeSheet; }
        }

        ///<summary>采购入库单明细（尺码 F1..F20）。</summary>
        public SYSAFEN_BuyReceiveSizeDetailDataTable SYSAFEN_BuyReceiveSizeDetail
        {
            get { return tableSYSAFEN_BuyReceiveSizeDetail; }
        }

        ///<summary>单据事件（AddEvent 写入）。</summary>
        public BP_SheetEventDataTable BP_SheetEvent
        {
            get { return tableBP_SheetEvent; }
        }

        ///<summary>复制结构；复本的表和关系字段重新指向复本自己的对象。</summary>
        public override DataSet Clone()
        {
            DSF101 cln = (DSF101)base.Clone();
            cln.InitVars();
            return cln;
        }

        ///<summary>建立各表和关系。关系只作导航，不建外键约束（明细可先于表头读入）。</summary>
        private void InitClass()
        {
            DataSetName = "DSF101";
            tableSYSAFEN_BuyReceiveSizeSheet = new SYSAFEN_BuyReceiveSizeSheetDataTable();
            Tables.Add(tableSYSAFEN_BuyReceiveSizeSheet);
            tableSYSAFEN_BuyReceiveSizeDetail = new SYSAFEN_BuyReceiveSizeDetailDataTable();
            Tables.Add(tableSYSAFEN_BuyReceiveSizeDetail);
            tableBP_SheetEvent = new BP_SheetEventDataTable();
            Tables.Add(tableBP_SheetEvent);
            relationSYSAFEN_BuyReceiveSizeSheet_SYSAFEN_BuyReceiveSizeDetail = new DataRelation(
                "SYSAFEN_BuyReceiveSizeSheet_SYSAFEN_BuyReceiveSizeDetail",
                tableSYSAFEN_BuyReceiveSizeSheet.Columns["SheetID"], tableSYSAFEN_BuyReceiveSizeDetail.Columns["SheetID"], false);
            Relations.Add(relationSYSAFEN_BuyReceiveSizeSheet_SYSAFEN_BuyReceiveSizeDetail);
        }

        ///<summary>从 Tables 和 Relations 重新取得各字段（还原或复制之后）。</summary>
        private void InitVars()
        {
            tableSYSAFEN_BuyReceiveSizeSheet = Tables["SYSAFEN_BuyReceiveSizeSheet"] as SYSAFEN_BuyReceiveSizeSheetDataTable;
            tableSYSAFEN_BuyReceiveSizeDetail = Tables["SYSAFEN_BuyReceiveSizeDetail"] as SYSAFEN_BuyReceiveSizeDetailDataTable;
            tableBP_SheetEvent = Tables["BP_SheetEvent"] as BP_SheetEventDataTable;
            relationSYSAFEN_BuyReceiveSizeSheet_SYSAFEN_BuyReceiveSizeDetail = Relations["SYSAFEN_BuyReceiveSizeSheet_SYSAFEN_BuyReceiveSizeDetail"];
        }

        ///<summary>采购入库单头（尺码）（数据库表 SYSAFEN_BuyReceiveSizeSheet）。</summary>
        [Serializable]
        public class SYSAFEN_BuyReceiveSizeSheetDataTable : TypedTableBase<SYSAFEN_BuyReceiveSizeSheetRow>
        {
            ///<summary>建立空表：列、类型、默认值和主键。</summary>
            public SYSAFEN_BuyReceiveSizeSheetDataTable()
            {
                TableName = "SYSAFEN_BuyReceiveSizeSheet";
                InitClass();
            }

            ///<summary>按二进制远程格式还原表（列和行由基类读出）。</summary>
            protected SYSAFEN_BuyReceiveSizeSheetDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            ///<summary>Clone/Copy/GetChanges 用：建立同类型的空表。</summary>
            protected override DataTable CreateInstance()
            {
                return new SYSAFEN_BuyReceiveSizeSheetDataTable();
            }

            ///<summary>表中的每一行都建成类型化行。</summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SYSAFEN_BuyReceiveSizeSheetRow(builder);
            }

            ///<summary>类型化行的类型。</summary>
            protected override Type GetRowType()
            {
                return typeof(SYSAFEN_BuyReceiveSizeSheetRow);
            }

            ///<summary>建立各列（名称和类型与数据库返回的一致，DataSet.Merge 才不会因类型冲突失败）。</summary>
            private void InitClass()
            {
                Columns.Add("SheetID", typeof(int));
                Columns.Add("SheetCode", typeof(string));
                Columns.Add("SheetDate", typeof(DateTime));
                Columns.Add("SAPSheetCode", typeof(string));
                Columns.Add("AccDate", typeof(DateTime));
                Columns.Add("PeriodDate", typeof(DateTime));
                Columns.Add("MakerID", typeof(int));
                Columns.Add("MakerName", typeof(string));
                Columns.Add("AuditorID", typeof(int));
                Columns.Add("AuditorName", typeof(string));
                Columns.Add("SheetLocID", typeof(int));
                Columns.Add("StatusID", typeof(int));
                Columns.Add("LogisticsStatusID", typeof(int));
                Columns.Add("SaleTypeID", typeof(int));
                Columns.Add("SaleTypeCode", typeof(string));
                Columns.Add("SaleTypeName", typeof(string));
                Columns.Add("MonthID", typeof(int));
                Columns.Add("MonthCode", typeof(string));
                Columns.Add("MonthName", typeof(string));
                Columns.Add("IsConfirm", typeof(bool));
                Columns.Add("IsComplete", typeof(bool));
                Columns.Add("RelID", typeof(int));
                Columns.Add("RelCode", typeof(string));
                Columns.Add("RelName", typeof(string));
                Columns.Add("RelHelpCode", typeof(string));
                Columns.Add("RelContactName", typeof(string));
                Columns.Add("RelAddressName", typeof(string));
                Columns.Add("Quantity", typeof(decimal));
                Columns.Add("Amount", typeof(decimal));
                Columns.Add("StoID", typeof(int));
                Columns.Add("StoCode", typeof(string));
                Columns.Add("StoName", typeof(string));
                Columns.Add("CSTypeID", typeof(int));
                Columns.Add("UnitTypeID", typeof(int));
                Columns.Add("RelTypeID", typeof(int));
                Columns.Add("RelTypeCode", typeof(string));
                Columns.Add("RelTypeName", typeof(string));
                Columns.Add("RelAccTypeID", typeof(int));
                Columns.Add("RelAccTypeHelpCode", typeof(string));
                Columns.Add("RelAccTypeName", typeof(string));
                Columns.Add("SheetPropertyID", typeof(int));
                Columns.Add("SheetPropertyCode", typeof(string));
                Columns.Add("SheetPropertyName", typeof(string));
                Columns.Add("Remark", typeof(string));
                Columns.Add("RemoveCoin", typeof(decimal));
                Columns.Add("MyRef", typeof(string));
                Columns.Add("YourRef", typeof(string));
                Columns.Add("ConfirmRemark", typeof(string));
                Columns.Add("TransSheetID", typeof(int));
                Columns.Add("TransSheetCode", typeof(string));
                Columns["TransSheetID"].DefaultValue = -1;
                Columns["Quantity"].DefaultValue = 0m;
                Columns["Amount"].DefaultValue = 0m;
                Columns["IsConfirm"].DefaultValue = false;
                Columns["IsComplete"].DefaultValue = false;
                Columns["LogisticsStatusID"].DefaultValue = 0;
                Columns["RemoveCoin"].DefaultValue = 0m;
                PrimaryKey = new DataColumn[] { Columns["SheetID"] };
            }

            ///<summary>SheetID 列（类型化行 SheetID 属性用）。</summary>
            public DataColumn SheetIDColumn
            {
                get { return Columns["SheetID"]; }
            }

            ///<summary>SheetCode 列（类型化行 SheetCode 属性用）。</summary>
            public DataColumn SheetCodeColumn
            {
                get { return Columns["SheetCode"]; }
            }

            ///<summary>SAPSheetCode 列（类型化行 SAPSheetCode 属性用）。</summary>
            public DataColumn SAPSheetCodeColumn
            {
                get { return Columns["SAPSheetCode"]; }
            }

            ///<summary>SheetDate 列（类型化行 SheetDate 属性用）。</summary>
            public DataColumn SheetDateColumn
            {
                get { return Columns["SheetDate"]; }
            }

            ///<summary>AccDate 列（类型化行 AccDate 属性用）。</summary>
            public DataColumn AccDateColumn
            {
                get { return Columns["AccDate"]; }
            }

            ///<summary>PeriodDate 列（类型化行 PeriodDate 属性用）。</summary>
            public DataColumn PeriodDateColumn
            {
                get { return Columns["PeriodDate"]; }
            }

            ///<summary>MakerID 列（类型化行 MakerID 属性用）。</summary>
            public DataColumn MakerIDColumn
            {
                get { return Columns["MakerID"]; }
            }

            ///<summary>MakerName 列（类型化行 MakerName 属性用）。</summary>
            public DataColumn MakerNameColumn
            {
                get { return Columns["MakerName"]; }
            }

            ///<summary>AuditorID 列（类型化行 AuditorID 属性用）。</summary>
            public DataColumn AuditorIDColumn
            {
                get { return Columns["AuditorID"]; }
            }

            ///<summary>AuditorName 列（类型化行 AuditorName 属性用）。</summary>
            public DataColumn AuditorNameColumn
            {
                get { return Columns["AuditorName"]; }
            }

            ///<summary>SheetLocID 列（类型化行 SheetLocID 属性用）。</summary>
            public DataColumn SheetLocIDColumn
            {
                get { return Columns["SheetLocID"]; }
            }
        }

        [Serializable]
        public partial class SYSAFEN_BuyReceiveSizeDetailDataTable
        {
            ///<summary>各列（InitClass 建立，InitVars 按名称重新取得）。</summary>
            private DataColumn columnDetailID, columnSheetID, columnSizeName, columnUnit, columnBuyPrice, columnBuyDiscount, columnQuantity,
                columnUseQuantity, columnAmount, columnDiscPrice, columnShowOrder, columnRefSheetID, columnRefSheetCode,
                columnRefDetailID, columnRefSheetTypeID, columnRefCount, columnRefQuantity, columnInvQuantity,
                columnGoodsGroupID, columnColorID, columnSizeGroupID, columnF1, columnF2, columnF3, columnF4, columnF5,
                columnF6, columnF7, columnF8, columnF9, columnF10, columnF11, columnF12, columnF13, columnF14, columnF15,
                columnBalCostPrice, columnBalCostQuantity, columnBalCostAmount, columnColorHelpCode, columnColorName,
                columnHelpCode, columnGoodsGroupName, columnF16, columnF17, columnF18, columnF19, columnF20,
                columnColorGroupID, columnRefSheetTypeCode, columnRelID, columnRelName, columnBalQuantity, columnPrice,
                columnRemark, columnDomainID, columnDomainName, columnOldStoID, columnOldStoName, columnOldPrice,
                columnOperateType, columnWarehouseID, columnWarehouseName;

            ///<summary>行修改前引发。</summary>
            public event SYSAFEN_BuyReceiveSizeDetailRowChangeEventHandler SYSAFEN_BuyReceiveSizeDetailRowChanging;

            ///<summary>行修改后引发。</summary>
            public event SYSAFEN_BuyReceiveSizeDetailRowChangeEventHandler SYSAFEN_BuyReceiveSizeDetailRowChanged;

            ///<summary>行删除前引发。</summary>
            public event SYSAFEN_BuyReceiveSizeDetailRowChangeEventHandler SYSAFEN_BuyReceiveSizeDetailRowDeleting;

            ///<summary>行删除后引发。</summary>
            public event SYSAFEN_BuyReceiveSizeDetailRowChangeEventHandler SYSAFEN_BuyReceiveSizeDetailRowDeleted;

            ///<summary>建立空表：63 列、默认值、主键 (DetailID, SheetID)，以及 Quantity、Amount、DiscPrice 三个计算列。</summary>
            public SYSAFEN_BuyReceiveSizeDetailDataTable()
            {
                TableName = "SYSAFEN_BuyReceiveSizeDetail";
                BeginInit();
                InitClass();
                InitExpressions();
                EndInit();
            }

            ///<summary>按二进制远程格式还原表（计算式随表一起还原），再取得各列字段。</summary>
            protected SYSAFEN_BuyReceiveSizeDetailDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                InitVars();
            }

            ///<summary>数量列：F1..F20 之和。</summary>
            public DataColumn QuantityColumn
            {
                get { return columnQuantity; }
            }

            ///<summary>金额列：BuyPrice*BuyDiscount/100*Quantity。</summary>
            public DataColumn AmountColumn
            {
                get { return columnAmount; }
            }

            ///<summary>折后单价列：BuyPrice*BuyDiscount/100。</summary>
            public DataColumn DiscPriceColumn
            {
                get { return columnDiscPrice; }
            }

            ///<summary>复制结构；复本的列字段重新指向复本自己的列。</summary>
            public override DataTable Clone()
            {
                SYSAFEN_BuyReceiveSizeDetailDataTable cln = (SYSAFEN_BuyReceiveSizeDetailDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            ///<summary>Clone/Copy/GetChanges 用：建立同类型的空表。</summary>
            protected override DataTable CreateInstance()
            {
                return new SYSAFEN_BuyReceiveSizeDetailDataTable();
            }
        }

        ///<summary>单据事件（AddEvent 写入）（数据库表 BP_SheetEvent）。</summary>
        [Serializable]
        public class BP_SheetEventDataTable : TypedTableBase<BP_SheetEventRow>
        {
            ///<summary>建立空表：列、类型、默认值。</summary>
            public BP_SheetEventDataTable()
            {
                TableName = "BP_SheetEvent";
                InitClass();
            }

            ///<summary>按二进制远程格式还原表（列和行由基类读出）。</summary>
            protected BP_SheetEventDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            ///<summary>Clone/Copy/GetChanges 用：建立同类型的空表。</summary>
            protected override DataTable CreateInstance()
            {
                return new BP_SheetEventDataTable();
            }

            ///<summary>表中的每一行都建成类型化行。</summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new BP_SheetEventRow(builder);
            }

            ///<summary>类型化行的类型。</summary>
            protected override Type GetRowType()
            {
                return typeof(BP_SheetEventRow);
            }

            ///<summary>建立各列（名称和类型与数据库返回的一致，DataSet.Merge 才不会因类型冲突失败）。</summary>
            private void InitClass()
            {
                Columns.Add("EventID", typeof(int));
                Columns.Add("SheetTypeID", typeof(string));
                Columns.Add("SheetTypeName", typeof(string));
                Columns.Add("SheetID", typeof(int));
                Columns.Add("SheetCode", typeof(string));
                Columns.Add("EventTypeID", typeof(int));
                Columns.Add("Remark", typeof(string));
                Columns.Add("UserID", typeof(int));
                Columns.Add("EventTime", typeof(DateTime));
            }
        }

        ///<summary>单据事件（AddEvent 写入）的一行。</summary>
        public class BP_SheetEventRow : DataRow
        {
            ///<summary>由表建立行。</summary>
            internal BP_SheetEventRow(DataRowBuilder builder) : base(builder)
            {
            }
        }

        ///<summary>采购入库单明细（尺码）的一行。</summary>
        public class SYSAFEN_BuyReceiveSizeDetailRow : DataRow
        {
            ///<summary>由表建立行。</summary>
            internal SYSAFEN_BuyReceiveSizeDetailRow(DataRowBuilder builder) : base(builder)
            {
            }
        }

        ///<summary>采购入库单明细（尺码）的行变化事件。</summary>
        public delegate void SYSAFEN_BuyReceiveSizeDetailRowChangeEventHandler(object sender, SYSAFEN_BuyReceiveSizeDetailRowChangeEvent e);

        ///<summary>采购入库单明细（尺码）的行变化参数：哪一行、什么变化。</summary>
        public class SYSAFEN_BuyReceiveSizeDetailRowChangeEvent : EventArgs
        {
            ///<summary>记下行和变化。</summary>
            public SYSAFEN_BuyReceiveSizeDetailRowChangeEvent(SYSAFEN_BuyReceiveSizeDetailRow row, DataRowAction action)
            {
                Row = row;
                Action = action;
            }

            ///<summary>变化的行。</summary>
            public SYSAFEN_BuyReceiveSizeDetailRow Row { get; private set; }

            ///<summary>变化的种类。</summary>
            public DataRowAction Action { get; private set; }
        }
    }
}
