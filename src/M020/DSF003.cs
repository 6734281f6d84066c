// Stand-in for the typed DataSet DSF003 of the copy dialog F003 (40023: pick purchase orders), which the first commit lacks.
// Written from the callers: the forms use only Tables["..."], row["..."] and the relation name; the column
// names and types follow what the forms write and what the database returns (merged into this DataSet).
using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace P040.M020
{
    ///<summary>采购订单复制（40023）的类型化数据集：可勾选的采购订单头和明细，以及头到明细的关系。</summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public class DSF003 : DataSet
    {
        /// <summary>
        /// This field and the two below are set either by InitClass, which creates the objects, or
        /// by InitVars, which looks them up by name. The typed properties simply return them, so
        /// any construction path that skips both leaves them null.
        /// </summary>
        private SYSAFEN_BuyOrderSheetDataTable tableSYSAFEN_BuyOrderSheet;
        private SYSAFEN_BuyOrderDetailDataTable tableSYSAFEN_BuyOrderDetail;
        private DataRelation relationSYSAFEN_BuyOrderSheet_SYSAFEN_BuyOrderDetail;

        ///<summary>建立空的数据集：各表及头到明细的关系。</summary>
        public DSF003()
        {
            // InitClass adds both tables before it builds the relation, because the relation is
            // created from the SheetID columns of tables already in the set.
            InitClass();
        }

        ///<summary>远程传送后还原数据集：二进制格式由基类还原类型化表；XML 格式先建类型化表，
        ///再补上发送方多出的列，最后读入各行。</summary>
        protected DSF003(SerializationInfo info, StreamingContext context) : base(info, context, false)
        {
            // In binary format the base constructor has already rebuilt the typed tables and the
            // relation, so only the cached fields need rebinding. Calling InitClass here too would
            // try to add a second table under a name that is already taken.
            if (IsBinarySerialized(info, context))
            {
                // InitVars uses as-casts, so a table restored under a different type leaves its
                // field null instead of throwing.
                InitVars();
                return;
            }
            // The typed tables and relation are built first, so the rows read later land in typed
            // tables with their defaults, expressions and primary keys.
            InitClass();
            // This plain DataSet holds only the sender's schema and never receives rows.
            DataSet sent = new DataSet();
            sent.ReadXmlSchema(new XmlTextReader(new StringReader((string)info.GetValue("XmlSchema", typeof(string)))));
            // MissingSchemaAction.Add copies only the columns or tables the sender had and DSF003
            // lacks. Tables with matching names keep their typed class. preserveChanges has no
            // effect here because the schema set holds no rows.
            Merge(sent, false, MissingSchemaAction.Add);
            // Rows are read last, after the schema is complete, so every serialized column has a
            // column to go into.
            GetSerializationData(info, context);
        }

        ///<summary>采购订单头（复制来源）。</summary>
        public SYSAFEN_BuyOrderSheetDataTable SYSAFEN_BuyOrderSheet
        {
            // Returns the cached field. After Clone or a binary restore, this is right only
            // because InitVars ran.
            get { return tableSYSAFEN_BuyOrderSheet; }
        }

        ///<summary>采购订单明细（复制来源）。</summary>
        public SYSAFEN_BuyOrderDetailDataTable SYSAFEN_BuyOrderDetail
        {
            get { return tableSYSAFEN_BuyOrderDetail; }
        }

        ///<summary>头到明细的关系（按 SheetID），明细 BindingSource 以此名称为 DataMember。</summary>
        public DataRelation SYSAFEN_BuyOrderSheet_SYSAFEN_BuyOrderDetail
        {
            // Forms bind the detail list to this relation by its name. Renaming the string in
            // InitClass breaks that binding and the lookup in InitVars.
            get { return relationSYSAFEN_BuyOrderSheet_SYSAFEN_BuyOrderDetail; }
        }

        ///<summary>复制结构；复本的表和关系字段重新指向复本自己的对象。</summary>
        public override DataSet Clone()
        {
            // The base clone creates its own tables and relation, so the copy's fields are re-read
            // from the copy's own collections. Without InitVars, the copy's typed properties could
            // point at objects that are not in its Tables.
            DSF003 cln = (DSF003)base.Clone();
            cln.InitVars();
            return cln;
        }

        ///<summary>建立各表和关系。关系只作导航，不建外键约束（明细可先于表头读入）。</summary>
        private void InitClass()
        {
            // DataSetName becomes the root element name when the set is written as XML.
            DataSetName = "DSF003";
            tableSYSAFEN_BuyOrderSheet = new SYSAFEN_BuyOrderSheetDataTable();
            Tables.Add(tableSYSAFEN_BuyOrderSheet);
            tableSYSAFEN_BuyOrderDetail = new SYSAFEN_BuyOrderDetailDataTable();
            Tables.Add(tableSYSAFEN_BuyOrderDetail);
            // The final false adds neither a unique nor a foreign-key constraint. Deleting a
            // header row therefore leaves its detail rows in place, and uniqueness of the header's
            // SheetID comes only from that table's primary key. GetChildRows and the bound detail
            // list still follow SheetID.
            relationSYSAFEN_BuyOrderSheet_SYSAFEN_BuyOrderDetail = new DataRelation("SYSAFEN_BuyOrderSheet_SYSAFEN_BuyOrderDetail", tableSYSAFEN_BuyOrderSheet.Columns["SheetID"], tableSYSAFEN_BuyOrderDetail.Columns["SheetID"], false);
            Relations.Add(relationSYSAFEN_BuyOrderSheet_SYSAFEN_BuyOrderDetail);
        }

        ///<summary>从 Tables 和 Relations 重新取得各字段（还原或复制之后）。</summary>
        private void InitVars()
        {
            // These strings must equal the TableName values set in the table constructors.
            // Tables[name] yields null for an unknown name, and the as-cast yields null for a
            // table of another type.
            tableSYSAFEN_BuyOrderSheet = Tables["SYSAFEN_BuyOrderSheet"] as SYSAFEN_BuyOrderSheetDataTable;
            tableSYSAFEN_BuyOrderDetail = Tables["SYSAFEN_BuyOrderDetail"] as SYSAFEN_BuyOrderDetailDataTable;
            // Relations[name] returns null if no relation has this exact name.
            relationSYSAFEN_BuyOrderSheet_SYSAFEN_BuyOrderDetail = Relations["SYSAFEN_BuyOrderSheet_SYSAFEN_BuyOrderDetail"];
        }

        ///<summary>采购订单头（复制来源）（数据库表 SYSAFEN_BuyOrderSheet）。</summary>
        [Serializable]
        public class SYSAFEN_BuyOrderSheetDataTable : TypedTableBase<SYSAFEN_BuyOrderSheetRow>
        {
            ///<summary>建立空表：列、类型、默认值和主键。</summary>
            public SYSAFEN_BuyOrderSheetDataTable()
            {
                // TableName is set before the columns are built. Merge and InitVars find the table
                // by this exact string.
                TableName = "SYSAFEN_BuyOrderSheet";
                InitClass();
            }

            ///<summary>按二进制远程格式还原表（列和行由基类读出）。</summary>
            protected SYSAFEN_BuyOrderSheetDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            ///<summary>Clone/Copy/GetChanges 用：建立同类型的空表。</summary>
            protected override DataTable CreateInstance()
            {
                // The new instance runs the public constructor, so it already has every column,
                // default and the primary key before the base class copies anything into it.
                return new SYSAFEN_BuyOrderSheetDataTable();
            }

            ///<summary>表中的每一行都建成类型化行。</summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Every row this table creates, whether through NewRow, Load or Merge, is built
                // here. That is why casting a row of this table to SYSAFEN_BuyOrderSheetRow
                // succeeds.
                return new SYSAFEN_BuyOrderSheetRow(builder);
            }

            ///<summary>类型化行的类型。</summary>
            protected override Type GetRowType()
            {
                return typeof(SYSAFEN_BuyOrderSheetRow);
            }

            ///<summary>建立各列（名称和类型与数据库返回的一致，DataSet.Merge 才不会因类型冲突失败）。</summary>
            private void InitClass()
            {
                // No column sets AllowDBNull to false, so every column accepts DBNull except
                // SheetID, which becomes non-null once it is the primary key. The order of the Add
                // calls fixes each column's position in ItemArray.
                Columns.Add("SheetID", typeof(int));
                Columns.Add("SheetCode", typeof(string));
                Columns.Add("SAPSheetCode", typeof(string));
                Columns.Add("SheetDate", typeof(DateTime));
                Columns.Add("AccDate", typeof(DateTime));
                Columns.Add("PeriodDate", typeof(DateTime));
                Columns.Add("MakerID", typeof(int));
                Columns.Add("MakerName", typeof(string));
                Columns.Add("AuditorID", typeof(int));
                Columns.Add("AuditorName", typeof(string));
                Columns.Add("SheetLocID", typeof(int));
                Columns.Add("StatusID", typeof(int));
                Columns.Add("SaleTypeID", typeof(int));
                Columns.Add("SaleTypeCode", typeof(string));
                Columns.Add("SaleTypeName", typeof(string));
                Columns.Add("MonthID", typeof(int));
                Columns.Add("MonthCode", typeof(string));
                Columns.Add("MonthName", typeof(string));
                Columns.Add("RelID", typeof(int));
                Columns.Add("RelCode", typeof(string));
                Columns.Add("RelName", typeof(string));
                Columns.Add("ContactPerson", typeof(string));
                Columns.Add("Address", typeof(string));
                Columns.Add("Description", typeof(string));
                Columns.Add("Remark", typeof(string));
                Columns.Add("YourRef", typeof(string));
                Columns.Add("MyRef", typeof(string));
                Columns.Add("IsConfirm", typeof(bool));
                Columns.Add("IsComplete", typeof(bool));
                Columns.Add("TransLocID", typeof(int));
                Columns.Add("TransSheetTypeID", typeof(int));
                Columns.Add("TransSheetID", typeof(int));
                Columns.Add("Quantity", typeof(decimal));
                Columns.Add("Amount", typeof(decimal));
                Columns.Add("PrintCount", typeof(int));
                Columns.Add("SheetPropertyID", typeof(int));
                Columns.Add("SheetPropertyCode", typeof(string));
                Columns.Add("SheetPropertyName", typeof(string));
                Columns.Add("FlagTypeID", typeof(int));
                Columns.Add("RefCount", typeof(int));
                // IsSelect holds the tick state; rows created here without a value start as false
                // through the default below.
                Columns.Add("IsSelect", typeof(bool));
                // A default fills a column only when a row is created here without a value for it.
                // A query that returns NULL for the column still stores DBNull.
                Columns["TransLocID"].DefaultValue = -1;
                Columns["TransSheetTypeID"].DefaultValue = -1;
                Columns["TransSheetID"].DefaultValue = -1;
                // The decimal literal keeps the default the same type as the decimal column.
                Columns["Quantity"].DefaultValue = 0m;
                Columns["Amount"].DefaultValue = 0m;
                Columns["PrintCount"].DefaultValue = 0;
                Columns["IsConfirm"].DefaultValue = false;
                Columns["IsComplete"].DefaultValue = false;
                Columns["IsSelect"].DefaultValue = false;
                // The key enables Rows.Find(sheetId) and lets Merge update an existing header with
                // the same SheetID instead of adding another one. Adding two rows with SheetID 7
                // throws ConstraintException.
                PrimaryKey = new DataColumn[] { Columns["SheetID"] };
            }
        }

        ///<summary>采购订单头（复制来源）的一行。</summary>
        public class SYSAFEN_BuyOrderSheetRow : DataRow
        {
            ///<summary>由表建立行。</summary>
            internal SYSAFEN_BuyOrderSheetRow(DataRowBuilder builder) : base(builder)
            {
            }
        }

        ///<summary>采购订单明细（复制来源）（数据库表 SYSAFEN_BuyOrderDetail）。</summary>
        [Serializable]
        public class SYSAFEN_BuyOrderDetailDataTable : TypedTableBase<SYSAFEN_BuyOrderDetailRow>
        {
            ///<summary>建立空表：列、类型、默认值、计算列和主键。</summary>
            public SYSAFEN_BuyOrderDetailDataTable()
            {
                // The name is set first, so Tables["SYSAFEN_BuyOrderDetail"] and Merge can match
                // this table by name.
                TableName = "SYSAFEN_BuyOrderDetail";
                InitClass();
            }

            ///<summary>按二进制远程格式还原表（列和行由基类读出）。</summary>
            protected SYSAFEN_BuyOrderDetailDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            ///<summary>Clone/Copy/GetChanges 用：建立同类型的空表。</summary>
            protected override DataTable CreateInstance()
            {
                // The public constructor rebuilds the columns, defaults, expressions and composite
                // key of the new instance.
                return new SYSAFEN_BuyOrderDetailDataTable();
            }

            ///<summary>表中的每一行都建成类型化行。</summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SYSAFEN_BuyOrderDetailRow(builder);
            }

            ///<summary>类型化行的类型。</summary>
            protected override Type GetRowType()
            {
                return typeof(SYSAFEN_BuyOrderDetailRow);
            }

            ///<summary>建立各列（名称和类型与数据库返回的一致，DataSet.Merge 才不会因类型冲突失败）。</summary>
            private void InitClass()
            {
                // SheetID ties each detail row to its header through the relation. DetailID alone
                // need not be unique; see the key below.
                Columns.Add("SheetID", typeof(int));
                Columns.Add("DetailID", typeof(int));
                Columns.Add("GCodeID", typeof(int));
                Columns.Add("GCodeCode", typeof(string));
                Columns.Add("GoodsCode", typeof(string));
                Columns.Add("GoodsName", typeof(string));
                Columns.Add("SizeName", typeof(string));
                Columns.Add("Unit", typeof(string));
                Columns.Add("Price", typeof(decimal));
                Columns.Add("CostPrice", typeof(decimal));
                Columns.Add("Discount", typeof(decimal));
                Columns.Add("DiscPrice", typeof(decimal));
                Columns.Add("Quantity", typeof(decimal));
                Columns.Add("Amount", typeof(decimal));
                Columns.Add("UseQuantity", typeof(decimal));
                Columns.Add("StoID", typeof(int));
                Columns.Add("StoCode", typeof(string));
                Columns.Add("StoName", typeof(string));
                Columns.Add("ShowOrder", typeof(int));
                Columns.Add("RefSheetID", typeof(int));
                Columns.Add("RefSheetCode", typeof(string));
                Columns.Add("RefDetailID", typeof(int));
                Columns.Add("RefSheetTypeID", typeof(int));
                Columns.Add("RefCount", typeof(int));
                Columns.Add("RefQuantity", typeof(decimal));
                Columns.Add("RefQuantityTemp", typeof(decimal));
                Columns.Add("IsSelect", typeof(bool));
                // Discount is a percentage, and 100 leaves the price unchanged. Price 50 with the
                // default Discount gives DiscPrice 50*100/100 = 50.
                Columns["Discount"].DefaultValue = 100m;
                // Because Quantity defaults to 0, a new row with a price gets Amount 0 rather than
                // DBNull. If Price or Discount is DBNull, both computed columns yield DBNull.
                Columns["Quantity"].DefaultValue = 0m;
                Columns["UseQuantity"].DefaultValue = 0m;
                // The four Ref ID columns default to -1 on new rows, and RefSheetCode defaults to
                // an empty string rather than DBNull.
                Columns["RefSheetID"].DefaultValue = -1;
                Columns["RefSheetCode"].DefaultValue = "";
                Columns["RefDetailID"].DefaultValue = -1;
                Columns["RefSheetTypeID"].DefaultValue = -1;
                Columns["RefCount"].DefaultValue = 0;
                Columns["RefQuantity"].DefaultValue = 0m;
                Columns["IsSelect"].DefaultValue = false;
                // Computed columns: read-only, recalculated whenever the columns they name change.
                Columns["DiscPrice"].Expression = "Price*Discount/100";
                // Amount repeats the DiscPrice formula instead of naming DiscPrice. For example,
                // Price 80, Discount 90 and Quantity 3 give 80*90/100 = 72, then 72*3 = 216. Both
                // expressions are set after every column they name exists, because an expression
                // naming a missing column throws.
                Columns["Amount"].Expression = "Price*Discount/100*Quantity";
                // The key is (SheetID, DetailID). Rows (5,1) and (6,1) can coexist, a second (5,1)
                // throws ConstraintException, and Merge matches incoming detail rows on both
                // values.
                PrimaryKey = new DataColumn[] { Columns["SheetID"], Columns["DetailID"] };
            }
        }

        ///<summary>采购订单明细（复制来源）的一行。</summary>
        public class SYSAFEN_BuyOrderDetailRow : DataRow
        {
            ///<summary>由表建立行。</summary>
            internal SYSAFEN_BuyOrderDetailRow(DataRowBuilder builder) : base(builder)
            {
            }
        }
    }
}
