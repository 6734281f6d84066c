// Completes the typed DataSet DSF011 of the batch receipt form F011 (40122): the first commit holds only the
// sheet table's second half (DSF011.Designer.cs) and the detail table's second half (DSF011.cs). This part adds
// what they lack: the DataSet body (tables, the relation the form binds to, BP_SheetEvent), the tables' column
// fields, constructors and the members their first-commit code calls, the row classes and the row-change event types.
using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace P040.M020
{
    public partial class DSF011
    {
        /// <summary>
        /// These fields are filled by InitClass on construction and refreshed by InitVars after a
        /// binary restore or Clone. The public properties return them as they are.
        /// </summary>
        private SYSAFEN_BuyReceiveBatchSheetDataTable tableSYSAFEN_BuyReceiveBatchSheet;
        private SYSAFEN_BuyReceiveBatchDetailDataTable tableSYSAFEN_BuyReceiveBatchDetail;
        private BP_SheetEventDataTable tableBP_SheetEvent;
        private DataRelation relationSYSAFEN_BuyReceiveBatchSheet_SYSAFEN_BuyReceiveBatchDetail;

        ///<summary>建立空的数据集：批量入库单头、明细、单据事件，以及头到明细的关系。</summary>
        public DSF011()
        {
            // One call builds all three tables and the single relation. BP_SheetEvent has no
            // relation to the other two tables.
            InitClass();
        }

        ///<summary>远程传送后还原数据集：二进制格式由基类还原类型化表；XML 格式先建类型化表，
        ///再补上发送方多出的列，最后读入各行。</summary>
        protected DSF011(SerializationInfo info, StreamingContext context) : base(info, context, false)
        {
            // In binary format the tables already exist when the base constructor returns. Running
            // InitClass as well would add tables whose names are already taken.
            if (IsBinarySerialized(info, context))
            {
                InitVars();
                return;
            }
            // The order is typed tables first, then the sender's extra schema, then the rows, so
            // the rows are read into the typed tables.
            InitClass();
            DataSet sent = new DataSet();
            sent.ReadXmlSchema(new XmlTextReader(new StringReader((string)info.GetValue("XmlSchema", typeof(string)))));
            // Tables named like the typed ones are merged into them. Only columns or tables that
            // are missing here get added.
            Merge(sent, false, MissingSchemaAction.Add);
            GetSerializationData(info, context);
        }

        ///<summary>批量入库单头。</summary>
        public SYSAFEN_BuyReceiveBatchSheetDataTable SYSAFEN_BuyReceiveBatchSheet
        {
            get { return tableSYSAFEN_BuyReceiveBatchSheet; }
        }

        ///<summary>批量入库单明细（尺码 F1..F20）。</summary>
        public SYSAFEN_BuyReceiveBatchDetailDataTable SYSAFEN_BuyReceiveBatchDetail
        {
            get { return tableSYSAFEN_BuyReceiveBatchDetail; }
        }

        ///<summary>单据事件（AddEvent 写入）。</summary>
        public BP_SheetEventDataTable BP_SheetEvent
        {
            get { return tableBP_SheetEvent; }
        }

        ///<summary>复制结构；复本的表和关系字段重新指向复本自己的对象。</summary>
        public override DataSet Clone()
        {
            // InitVars after base.Clone makes all four fields refer to the clone's own tables and
            // relation rather than objects outside it.
            DSF011 cln = (DSF011)base.Clone();
            cln.InitVars();
            return cln;
        }

        ///<summary>建立各表和关系。关系只作导航，不建外键约束（明细可先于表头读入）。</summary>
        private void InitClass()
        {
            DataSetName = "DSF011";
            tableSYSAFEN_BuyReceiveBatchSheet = new SYSAFEN_BuyReceiveBatchSheetDataTable();
            Tables.Add(tableSYSAFEN_BuyReceiveBatchSheet);
            tableSYSAFEN_BuyReceiveBatchDetail = new SYSAFEN_BuyReceiveBatchDetailDataTable();
            Tables.Add(tableSYSAFEN_BuyReceiveBatchDetail);
            tableBP_SheetEvent = new BP_SheetEventDataTable();
            Tables.Add(tableBP_SheetEvent);
            // With no constraints, a detail row may carry a SheetID that is absent from the header
            // table, and deleting a header leaves its details.
            relationSYSAFEN_BuyReceiveBatchSheet_SYSAFEN_BuyReceiveBatchDetail = new DataRelation(
                "SYSAFEN_BuyReceiveBatchSheet_SYSAFEN_BuyReceiveBatchDetail",
                tableSYSAFEN_BuyReceiveBatchSheet.Columns["SheetID"], tableSYSAFEN_BuyReceiveBatchDetail.Columns["SheetID"], false);
            Relations.Add(relationSYSAFEN_BuyReceiveBatchSheet_SYSAFEN_BuyReceiveBatchDetail);
        }

        ///<summary>从 Tables 和 Relations 重新取得各字段（还原或复制之后）。</summary>
        private void InitVars()
        {
            // These names must equal the TableName strings set in each table's constructor;
            // otherwise the field becomes null.
            tableSYSAFEN_BuyReceiveBatchSheet = Tables["SYSAFEN_BuyReceiveBatchSheet"] as SYSAFEN_BuyReceiveBatchSheetDataTable;
            tableSYSAFEN_BuyReceiveBatchDetail = Tables["SYSAFEN_BuyReceiveBatchDetail"] as SYSAFEN_BuyReceiveBatchDetailDataTable;
            tableBP_SheetEvent = Tables["BP_SheetEvent"] as BP_SheetEventDataTable;
            relationSYSAFEN_BuyReceiveBatchSheet_SYSAFEN_BuyReceiveBatchDetail = Relations["SYSAFEN_BuyReceiveBatchSheet_SYSAFEN_BuyReceiveBatchDetail"];
        }

        public partial class SYSAFEN_BuyReceiveBatchSheetDataTable
        {
            ///<summary>各列（InitClass 建立，InitVars 按名称重新取得）。</summary>
            private DataColumn columnSheetID, columnSheetCode, columnSAPSheetCode, columnSheetDate, columnAccDate, columnPeriodDate,
                columnMakerID, columnMakerName, columnAuditorID, columnAuditorName, columnSheetLocID, columnStatusID,
                columnLogisticsStatusID, columnSaleTypeID, columnMonthID, columnIsConfirm, columnIsComplete,
                columnDescription, columnRemark, columnRelID, columnYourRef, columnMyRef, columnTransLocID,
                columnTransSheetTypeID, columnTransSheetID, columnInvAmount, columnQuantity, columnAmount, columnSaleTypeCode,
                columnSaleTypeName, columnMonthCode, columnMonthName, columnRelCode, columnPrintCount, columnConfirmRemark,
                columnSheetPropertyID, columnSheetPropertyCode, columnSheetPropertyName, columnRelName, columnCerID,
                columnStoID, columnStoName, columnStoCode, columnConcelAmount, columnRelHelpCode, columnRelContactName,
                columnRelAddressName;

            ///<summary>建立空表：47 列、默认值和主键 SheetID（InitClass）。</summary>
            public SYSAFEN_BuyReceiveBatchSheetDataTable()
            {
                TableName = "SYSAFEN_BuyReceiveBatchSheet";
                // BeginInit and EndInit bracket the schema build, so settings the table defers
                // during initialization are applied together at EndInit.
                BeginInit();
                InitClass();
                EndInit();
            }

            ///<summary>按二进制远程格式还原表，再取得各列字段。</summary>
            protected SYSAFEN_BuyReceiveBatchSheetDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                // The base constructor restores columns and rows but not the private column
                // fields. InitVars looks those fields up by name so the column accessors do not
                // return null.
                InitVars();
            }

            ///<summary>行修改前引发 SYSAFEN_BuyReceiveBatchSheetRowChanging。</summary>
            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                // The base call raises the standard RowChanging event first, then the typed event
                // follows. The cast throws InvalidCastException if the row is not a
                // SYSAFEN_BuyReceiveBatchSheetRow.
                base.OnRowChanging(e);
                // The event field is null while nobody subscribes, so it is tested before it is
                // invoked.
                if (SYSAFEN_BuyReceiveBatchSheetRowChanging != null)
                {
                    SYSAFEN_BuyReceiveBatchSheetRowChanging(this, new SYSAFEN_BuyReceiveBatchSheetRowChangeEvent((SYSAFEN_BuyReceiveBatchSheetRow)e.Row, e.Action));
                }
            }

            ///<summary>行删除前引发 SYSAFEN_BuyReceiveBatchSheetRowDeleting。</summary>
            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                // The row is not yet deleted at this point, so handlers can still read its current
                // values.
                base.OnRowDeleting(e);
                if (SYSAFEN_BuyReceiveBatchSheetRowDeleting != null)
                {
                    SYSAFEN_BuyReceiveBatchSheetRowDeleting(this, new SYSAFEN_BuyReceiveBatchSheetRowChangeEvent((SYSAFEN_BuyReceiveBatchSheetRow)e.Row, e.Action));
                }
            }

            ///<summary>行删除后引发 SYSAFEN_BuyReceiveBatchSheetRowDeleted。</summary>
            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                // After deletion the row's state is Deleted. Handlers must read its values with
                // DataRowVersion.Original, because reading the current version throws
                // DeletedRowInaccessibleException.
                base.OnRowDeleted(e);
                if (SYSAFEN_BuyReceiveBatchSheetRowDeleted != null)
                {
                    SYSAFEN_BuyReceiveBatchSheetRowDeleted(this, new SYSAFEN_BuyReceiveBatchSheetRowChangeEvent((SYSAFEN_BuyReceiveBatchSheetRow)e.Row, e.Action));
                }
            }
        }

        public partial class SYSAFEN_BuyReceiveBatchDetailDataTable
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
                columnRemark;

            ///<summary>行修改前引发。</summary>
            public event SYSAFEN_BuyReceiveBatchDetailRowChangeEventHandler SYSAFEN_BuyReceiveBatchDetailRowChanging;

            ///<summary>行修改后引发。</summary>
            public event SYSAFEN_BuyReceiveBatchDetailRowChangeEventHandler SYSAFEN_BuyReceiveBatchDetailRowChanged;

            ///<summary>建立空表：55 列、默认值、主键 (DetailID, SheetID)，以及 Quantity、Amount、DiscPrice 三个计算列。</summary>
            public SYSAFEN_BuyReceiveBatchDetailDataTable()
            {
                // The name is set before the columns, so the DataSet and InitVars can find this
                // table as SYSAFEN_BuyReceiveBatchDetail.
                TableName = "SYSAFEN_BuyReceiveBatchDetail";
                BeginInit();
                InitClass();
                // InitExpressions runs after InitClass because an expression can name only columns
                // that already exist. It runs inside BeginInit/EndInit together with the key.
                InitExpressions();
                EndInit();
            }

            ///<summary>按二进制远程格式还原表（计算式随表一起还原），再取得各列字段。</summary>
            protected SYSAFEN_BuyReceiveBatchDetailDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                // The restored columns keep their expressions, but the cached column fields start
                // empty until InitVars fills them.
                InitVars();
            }

            ///<summary>数量列：F1..F20 之和。</summary>
            public DataColumn QuantityColumn
            {
                // Returns the cached field that both constructors set. No column lookup happens
                // here.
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
        }

        ///<summary>单据事件（AddEvent 写入）（数据库表 BP_SheetEvent）。</summary>
        [Serializable]
        public class BP_SheetEventDataTable : TypedTableBase<BP_SheetEventRow>
        {
            ///<summary>建立空表：列、类型、默认值。</summary>
            public BP_SheetEventDataTable()
            {
                // Unlike the other tables, this one has no BeginInit/EndInit bracket, because it
                // has no key or expressions to defer.
                TableName = "BP_SheetEvent";
                // No primary key is set, so Merge appends event rows instead of matching existing
                // ones, and Rows.Find throws MissingPrimaryKeyException.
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
                // SheetTypeID is a string column, unlike the int ID columns around it, so values
                // stored or compared here must be strings.
                Columns.Add("SheetTypeID", typeof(string));
                Columns.Add("SheetTypeName", typeof(string));
                Columns.Add("SheetID", typeof(int));
                Columns.Add("SheetCode", typeof(string));
                Columns.Add("EventTypeID", typeof(int));
                Columns.Add("Remark", typeof(string));
                Columns.Add("UserID", typeof(int));
                // EventTime has no default, so a new event row leaves it DBNull unless the caller
                // sets it.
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

        ///<summary>批量入库单头的一行。</summary>
        public class SYSAFEN_BuyReceiveBatchSheetRow : DataRow
        {
            ///<summary>由表建立行。</summary>
            internal SYSAFEN_BuyReceiveBatchSheetRow(DataRowBuilder builder) : base(builder)
            {
            }
        }

        ///<summary>批量入库单明细的一行。</summary>
        public class SYSAFEN_BuyReceiveBatchDetailRow : DataRow
        {
            ///<summary>由表建立行。</summary>
            internal SYSAFEN_BuyReceiveBatchDetailRow(DataRowBuilder builder) : base(builder)
            {
            }
        }

        ///<summary>批量入库单头的行变化事件。</summary>
        public delegate void SYSAFEN_BuyReceiveBatchSheetRowChangeEventHandler(object sender, SYSAFEN_BuyReceiveBatchSheetRowChangeEvent e);

        ///<summary>批量入库单明细的行变化事件。</summary>
        public delegate void SYSAFEN_BuyReceiveBatchDetailRowChangeEventHandler(object sender, SYSAFEN_BuyReceiveBatchDetailRowChangeEvent e);

        ///<summary>批量入库单头的行变化参数：哪一行、什么变化。</summary>
        public class SYSAFEN_BuyReceiveBatchSheetRowChangeEvent : EventArgs
        {
            ///<summary>记下行和变化。</summary>
            public SYSAFEN_BuyReceiveBatchSheetRowChangeEvent(SYSAFEN_BuyReceiveBatchSheetRow row, DataRowAction action)
            {
                // The setters are private, so Row and Action are fixed here and every handler of
                // one raised event sees the same pair.
                Row = row;
                Action = action;
            }

            ///<summary>变化的行。</summary>
            public SYSAFEN_BuyReceiveBatchSheetRow Row { get; private set; }

            ///<summary>变化的种类。</summary>
            public DataRowAction Action { get; private set; }
        }

        ///<summary>批量入库单明细的行变化参数：哪一行、什么变化。</summary>
        public class SYSAFEN_BuyReceiveBatchDetailRowChangeEvent : EventArgs
        {
            ///<summary>记下行和变化。</summary>
            public SYSAFEN_BuyReceiveBatchDetailRowChangeEvent(SYSAFEN_BuyReceiveBatchDetailRow row, DataRowAction action)
            {
                // These values are set once here. Because the constructor does not check for null,
                // a null row passes through to handlers unchanged.
                Row = row;
                Action = action;
            }

            ///<summary>变化的行。</summary>
            public SYSAFEN_BuyReceiveBatchDetailRow Row { get; private set; }

            ///<summary>变化的种类。</summary>
            public DataRowAction Action { get; private set; }
        }
    }
}
