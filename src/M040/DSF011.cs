// Stand-in for the typed DataSet DSF011 of the batch return form F011 (40142), which the first commit lacks.
// Written from the callers: the forms use only Tables["..."], row["..."] and the relation name; the column
// names and types follow what the forms write and what the database returns (merged into this DataSet).
using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace P040.M040
{
    ///<summary>批量退货单（40142）的类型化数据集：单据头、尺码明细、单据事件，以及头到明细的关系。</summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public class DSF011 : DataSet
    {
        /// <summary>
        /// These fields are cached references. InitClass sets them when the set is built, and
        /// InitVars sets them again from Tables and Relations after binary deserialization or
        /// Clone, so the properties return the objects this set actually holds.
        /// </summary>
        private SYSAFEN_BuyReturnBatchSheetDataTable tableSYSAFEN_BuyReturnBatchSheet;
        private SYSAFEN_BuyReturnBatchDetailDataTable tableSYSAFEN_BuyReturnBatchDetail;
        private BP_SheetEventDataTable tableBP_SheetEvent;
        /// <summary>
        /// InitVars looks this relation up by its exact name, so the name string must stay the same
        /// here and in InitClass.
        /// </summary>
        private DataRelation relationSYSAFEN_BuyReturnBatchSheet_SYSAFEN_BuyReturnBatchDetail;

        ///<summary>建立空的数据集：各表及头到明细的关系。</summary>
        public DSF011()
        {
            // Builds all three tables and the relation, so a new instance is ready for Merge or
            // ReadXml with no further setup.
            InitClass();
        }

        ///<summary>远程传送后还原数据集：二进制格式由基类还原类型化表；XML 格式先建类型化表，
        ///再补上发送方多出的列，最后读入各行。</summary>
        protected DSF011(SerializationInfo info, StreamingContext context) : base(info, context, false)
        {
            // IsBinarySerialized reads the remoting format stored in info. In the binary case the
            // base constructor has already loaded tables, rows and relations, and only the cached
            // fields still need picking up.
            if (IsBinarySerialized(info, context))
            {
                // InitVars uses as-casts, so a field ends up null if a restored table is absent or
                // not of its typed class; nothing throws here in that case.
                InitVars();
                return;
            }
            // On the XML path the typed tables must exist first, so their column types,
            // expressions, defaults and keys are in place before any sent column or row arrives.
            InitClass();
            DataSet sent = new DataSet();
            // The sender's schema goes into a separate, empty DataSet. Only structure is read
            // here, with no rows.
            sent.ReadXmlSchema(new XmlTextReader(new StringReader((string)info.GetValue("XmlSchema", typeof(string)))));
            // MissingSchemaAction.Add adds tables and columns that the sent schema has and this
            // set lacks, while columns already defined here keep their typed definitions.
            // preserveChanges false has no rows to act on, because sent holds none.
            Merge(sent, false, MissingSchemaAction.Add);
            // GetSerializationData reads the XmlDiffGram entry into this set, row states included.
            // It runs after Merge so the sender's extra columns already exist to receive values.
            GetSerializationData(info, context);
        }

        ///<summary>批量退货单头。</summary>
        public SYSAFEN_BuyReturnBatchSheetDataTable SYSAFEN_BuyReturnBatchSheet
        {
            // Returns the cached field rather than looking in Tables, so it is only current after
            // InitClass or InitVars has run.
            get { return tableSYSAFEN_BuyReturnBatchSheet; }
        }

        ///<summary>批量退货单明细（尺码 F1..F20）。</summary>
        public SYSAFEN_BuyReturnBatchDetailDataTable SYSAFEN_BuyReturnBatchDetail
        {
            get { return tableSYSAFEN_BuyReturnBatchDetail; }
        }

        ///<summary>单据事件（AddEvent 写入）。</summary>
        public BP_SheetEventDataTable BP_SheetEvent
        {
            get { return tableBP_SheetEvent; }
        }

        ///<summary>头到明细的关系（按 SheetID），明细 BindingSource 以此名称为 DataMember。</summary>
        public DataRelation SYSAFEN_BuyReturnBatchSheet_SYSAFEN_BuyReturnBatchDetail
        {
            // Through this relation, GetChildRows on header 7 returns all detail rows whose
            // SheetID is 7.
            get { return relationSYSAFEN_BuyReturnBatchSheet_SYSAFEN_BuyReturnBatchDetail; }
        }

        ///<summary>复制结构；复本的表和关系字段重新指向复本自己的对象。</summary>
        public override DataSet Clone()
        {
            // base.Clone creates another DSF011 and copies the structure into it, without rows.
            // The copy's fields may still point at tables that are not in its own Tables, which is
            // why InitVars runs before returning.
            DSF011 cln = (DSF011)base.Clone();
            cln.InitVars();
            return cln;
        }

        ///<summary>建立各表和关系。关系只作导航，不建外键约束（明细可先于表头读入）。</summary>
        private void InitClass()
        {
            // DataSetName becomes the root element name when the set is written as XML.
            DataSetName = "DSF011";
            // The header table is added first, and both tables are added before the relation,
            // which needs both SheetID columns to be in this set's Tables.
            tableSYSAFEN_BuyReturnBatchSheet = new SYSAFEN_BuyReturnBatchSheetDataTable();
            Tables.Add(tableSYSAFEN_BuyReturnBatchSheet);
            tableSYSAFEN_BuyReturnBatchDetail = new SYSAFEN_BuyReturnBatchDetailDataTable();
            Tables.Add(tableSYSAFEN_BuyReturnBatchDetail);
            // The event table has no relation to the header. Its rows are tied to a sheet only by
            // their own SheetID value.
            tableBP_SheetEvent = new BP_SheetEventDataTable();
            Tables.Add(tableBP_SheetEvent);
            // With no constraints created, uniqueness of the parent SheetID rests on the header
            // primary key alone. A detail row whose SheetID matches no loaded header just returns
            // null from GetParentRow.
            relationSYSAFEN_BuyReturnBatchSheet_SYSAFEN_BuyReturnBatchDetail = new DataRelation("SYSAFEN_BuyReturnBatchSheet_SYSAFEN_BuyReturnBatchDetail", tableSYSAFEN_BuyReturnBatchSheet.Columns["SheetID"], tableSYSAFEN_BuyReturnBatchDetail.Columns["SheetID"], false);
            // Relations.Add checks that both columns belong to tables of this set, so it must
            // follow the Tables.Add calls.
            Relations.Add(relationSYSAFEN_BuyReturnBatchSheet_SYSAFEN_BuyReturnBatchDetail);
        }

        ///<summary>从 Tables 和 Relations 重新取得各字段（还原或复制之后）。</summary>
        private void InitVars()
        {
            // The lookup key must equal the TableName set by the table's constructor; a mismatch
            // leaves the field null.
            tableSYSAFEN_BuyReturnBatchSheet = Tables["SYSAFEN_BuyReturnBatchSheet"] as SYSAFEN_BuyReturnBatchSheetDataTable;
            tableSYSAFEN_BuyReturnBatchDetail = Tables["SYSAFEN_BuyReturnBatchDetail"] as SYSAFEN_BuyReturnBatchDetailDataTable;
            tableBP_SheetEvent = Tables["BP_SheetEvent"] as BP_SheetEventDataTable;
            // Relations[name] yields null when no relation has that name, so a missing relation
            // shows up only later, as a null property.
            relationSYSAFEN_BuyReturnBatchSheet_SYSAFEN_BuyReturnBatchDetail = Relations["SYSAFEN_BuyReturnBatchSheet_SYSAFEN_BuyReturnBatchDetail"];
        }

        ///<summary>批量退货单头（数据库表 SYSAFEN_BuyReturnBatchSheet）。</summary>
        [Serializable]
        public class SYSAFEN_BuyReturnBatchSheetDataTable : TypedTableBase<SYSAFEN_BuyReturnBatchSheetRow>
        {
            ///<summary>建立空表：列、类型、默认值和主键。</summary>
            public SYSAFEN_BuyReturnBatchSheetDataTable()
            {
                // TableName is set before the columns are built, and InitVars locates the table in
                // the outer set by this exact name.
                TableName = "SYSAFEN_BuyReturnBatchSheet";
                InitClass();
            }

            ///<summary>按二进制远程格式还原表（列和行由基类读出）。</summary>
            protected SYSAFEN_BuyReturnBatchSheetDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            ///<summary>Clone/Copy/GetChanges 用：建立同类型的空表。</summary>
            protected override DataTable CreateInstance()
            {
                return new SYSAFEN_BuyReturnBatchSheetDataTable();
            }

            ///<summary>表中的每一行都建成类型化行。</summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SYSAFEN_BuyReturnBatchSheetRow(builder);
            }

            ///<summary>类型化行的类型。</summary>
            protected override Type GetRowType()
            {
                return typeof(SYSAFEN_BuyReturnBatchSheetRow);
            }

            ///<summary>建立各列（名称和类型与数据库返回的一致，DataSet.Merge 才不会因类型冲突失败）。</summary>
            private void InitClass()
            {
                // SheetID has no default and no auto-increment, and the primary key set at the end
                // forbids null, so a new header row must get its SheetID before it is added.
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
                Columns.Add("LogisticsStatusID", typeof(int));
                Columns.Add("SaleTypeID", typeof(int));
                Columns.Add("MonthID", typeof(int));
                Columns.Add("IsConfirm", typeof(bool));
                Columns.Add("IsComplete", typeof(bool));
                Columns.Add("Description", typeof(string));
                Columns.Add("Remark", typeof(string));
                Columns.Add("RelID", typeof(int));
                Columns.Add("YourRef", typeof(string));
                Columns.Add("MyRef", typeof(string));
                Columns.Add("TransLocID", typeof(int));
                Columns.Add("TransSheetTypeID", typeof(int));
                Columns.Add("TransSheetID", typeof(int));
                Columns.Add("InvAmount", typeof(decimal));
                Columns.Add("Quantity", typeof(decimal));
                Columns.Add("Amount", typeof(decimal));
                Columns.Add("SaleTypeCode", typeof(string));
                Columns.Add("SaleTypeName", typeof(string));
                Columns.Add("MonthCode", typeof(string));
                Columns.Add("MonthName", typeof(string));
                Columns.Add("RelCode", typeof(string));
                Columns.Add("PrintCount", typeof(int));
                Columns.Add("ConfirmRemark", typeof(string));
                Columns.Add("SheetPropertyID", typeof(int));
                Columns.Add("SheetPropertyCode", typeof(string));
                Columns.Add("SheetPropertyName", typeof(string));
                Columns.Add("RelName", typeof(string));
                Columns.Add("CerID", typeof(int));
                Columns.Add("StoID", typeof(int));
                Columns.Add("StoName", typeof(string));
                Columns.Add("StoCode", typeof(string));
                Columns.Add("ConcelAmount", typeof(decimal));
                Columns.Add("RelHelpCode", typeof(string));
                Columns.Add("RelContactName", typeof(string));
                Columns.Add("RelAddressName", typeof(string));
                // New header rows start with these values instead of DBNull. A fresh row has
                // TransSheetID -1, Quantity 0, PrintCount 0 and IsConfirm false, while columns
                // without a default, such as StatusID or SheetDate, stay DBNull.
                Columns["TransLocID"].DefaultValue = -1;
                Columns["TransSheetTypeID"].DefaultValue = -1;
                Columns["TransSheetID"].DefaultValue = -1;
                Columns["InvAmount"].DefaultValue = 0m;
                Columns["Quantity"].DefaultValue = 0m;
                Columns["Amount"].DefaultValue = 0m;
                Columns["PrintCount"].DefaultValue = 0;
                Columns["IsConfirm"].DefaultValue = false;
                Columns["IsComplete"].DefaultValue = false;
                Columns["LogisticsStatusID"].DefaultValue = 0;
                // The key makes SheetID unique and non-null. Adding a second row with SheetID 12
                // throws a ConstraintException, and Merge uses the key to update an existing
                // header row instead of appending a copy.
                PrimaryKey = new DataColumn[] { Columns["SheetID"] };
            }
        }

        ///<summary>批量退货单头的一行。</summary>
        public class SYSAFEN_BuyReturnBatchSheetRow : DataRow
        {
            ///<summary>由表建立行。</summary>
            internal SYSAFEN_BuyReturnBatchSheetRow(DataRowBuilder builder) : base(builder)
            {
            }
        }

        ///<summary>批量退货单明细（尺码 F1..F20）（数据库表 SYSAFEN_BuyReturnBatchDetail）。</summary>
        [Serializable]
        public class SYSAFEN_BuyReturnBatchDetailDataTable : TypedTableBase<SYSAFEN_BuyReturnBatchDetailRow>
        {
            ///<summary>建立空表：列、类型、默认值、计算列和主键。</summary>
            public SYSAFEN_BuyReturnBatchDetailDataTable()
            {
                TableName = "SYSAFEN_BuyReturnBatchDetail";
                InitClass();
            }

            ///<summary>按二进制远程格式还原表（列和行由基类读出）。</summary>
            protected SYSAFEN_BuyReturnBatchDetailDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            ///<summary>Clone/Copy/GetChanges 用：建立同类型的空表。</summary>
            protected override DataTable CreateInstance()
            {
                return new SYSAFEN_BuyReturnBatchDetailDataTable();
            }

            ///<summary>表中的每一行都建成类型化行。</summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SYSAFEN_BuyReturnBatchDetailRow(builder);
            }

            ///<summary>类型化行的类型。</summary>
            protected override Type GetRowType()
            {
                return typeof(SYSAFEN_BuyReturnBatchDetailRow);
            }

            ///<summary>建立各列（名称和类型与数据库返回的一致，DataSet.Merge 才不会因类型冲突失败）。</summary>
            private void InitClass()
            {
                // SheetID is the child column of the header-to-detail relation and the first part
                // of this table's key.
                Columns.Add("SheetID", typeof(int));
                Columns.Add("DetailID", typeof(int));
                Columns.Add("GoodsGroupID", typeof(int));
                Columns.Add("GoodsGroupCode", typeof(string));
                Columns.Add("GoodsGroupName", typeof(string));
                Columns.Add("HelpCode", typeof(string));
                Columns.Add("Unit", typeof(string));
                Columns.Add("ColorID", typeof(int));
                Columns.Add("ColorHelpCode", typeof(string));
                Columns.Add("ColorName", typeof(string));
                Columns.Add("ColorGroupID", typeof(int));
                Columns.Add("SizeGroupID", typeof(int));
                Columns.Add("SizeName", typeof(string));
                // F1 to F20 hold one quantity per size slot. Each may be null, which the Quantity
                // expression treats as 0.
                Columns.Add("F1", typeof(decimal));
                Columns.Add("F2", typeof(decimal));
                Columns.Add("F3", typeof(decimal));
                Columns.Add("F4", typeof(decimal));
                Columns.Add("F5", typeof(decimal));
                Columns.Add("F6", typeof(decimal));
                Columns.Add("F7", typeof(decimal));
                Columns.Add("F8", typeof(decimal));
                Columns.Add("F9", typeof(decimal));
                Columns.Add("F10", typeof(decimal));
                Columns.Add("F11", typeof(decimal));
                Columns.Add("F12", typeof(decimal));
                Columns.Add("F13", typeof(decimal));
                Columns.Add("F14", typeof(decimal));
                Columns.Add("F15", typeof(decimal));
                Columns.Add("F16", typeof(decimal));
                Columns.Add("F17", typeof(decimal));
                Columns.Add("F18", typeof(decimal));
                Columns.Add("F19", typeof(decimal));
                Columns.Add("F20", typeof(decimal));
                Columns.Add("Quantity", typeof(decimal));
                Columns.Add("BuyPrice", typeof(decimal));
                Columns.Add("BuyDiscount", typeof(decimal));
                Columns.Add("DiscPrice", typeof(decimal));
                Columns.Add("Amount", typeof(decimal));
                Columns.Add("Price", typeof(decimal));
                Columns.Add("CostPrice", typeof(decimal));
                Columns.Add("UseQuantity", typeof(decimal));
                Columns.Add("BalQuantity", typeof(decimal));
                Columns.Add("InvQuantity", typeof(decimal));
                Columns.Add("BalCostPrice", typeof(decimal));
                Columns.Add("BalCostQuantity", typeof(decimal));
                Columns.Add("BalCostAmount", typeof(decimal));
                Columns.Add("ShowOrder", typeof(short));
                Columns.Add("RefSheetID", typeof(int));
                Columns.Add("RefSheetCode", typeof(string));
                Columns.Add("RefDetailID", typeof(int));
                Columns.Add("RefSheetTypeID", typeof(int));
                Columns.Add("RefSheetTypeCode", typeof(string));
                Columns.Add("RefCount", typeof(short));
                Columns.Add("RefQuantity", typeof(decimal));
                Columns.Add("RelID", typeof(int));
                Columns.Add("RelName", typeof(string));
                Columns.Add("Remark", typeof(string));
                Columns.Add("BalAmount", typeof(decimal));
                // SheetID and DetailID both default to -1 and form the key. Two rows for sheet 5
                // added without a DetailID would both be (5, -1), and the second Add throws a
                // ConstraintException, so each detail row needs its own DetailID.
                Columns["SheetID"].DefaultValue = -1;
                Columns["DetailID"].DefaultValue = -1;
                // BuyDiscount is a percentage with default 100, so DiscPrice starts equal to
                // BuyPrice: BuyPrice 50 gives 50*100/100 = 50.
                Columns["BuyDiscount"].DefaultValue = 100m;
                Columns["UseQuantity"].DefaultValue = 0m;
                Columns["RefSheetID"].DefaultValue = -1;
                Columns["RefSheetCode"].DefaultValue = "";
                Columns["RefDetailID"].DefaultValue = -1;
                Columns["RefSheetTypeID"].DefaultValue = -1;
                Columns["RefCount"].DefaultValue = (short)0;
                Columns["RefQuantity"].DefaultValue = 0m;
                Columns["InvQuantity"].DefaultValue = 0m;
                // Computed columns: read-only, recalculated whenever the columns they name change.
                Columns["Quantity"].Expression = "isnull(F1, 0)+isnull(F2, 0)+isnull(F3, 0)+isnull(F4, 0)+isnull(F5, 0)+isnull(F6, 0)+isnull(F7, 0)+isnull(F8, 0)+isnull(F9, 0)+isnull(F10, 0)+isnull(F11, 0)+isnull(F12, 0)+isnull(F13, 0)+isnull(F14, 0)+isnull(F15, 0)+isnull(F16, 0)+isnull(F17, 0)+isnull(F18, 0)+isnull(F19, 0)+isnull(F20, 0)";
                // Amount is the discounted price times the computed Quantity. F1 = 2 and F3 = 1
                // give Quantity 3; with BuyPrice 80 and BuyDiscount 90, DiscPrice is 72 and Amount
                // is 216.
                Columns["Amount"].Expression = "BuyPrice*BuyDiscount/100*Quantity";
                // BuyPrice and BuyDiscount are not wrapped in isnull, so a row without BuyPrice
                // gets a null DiscPrice and Amount, whereas Quantity is 0 when every size slot is
                // empty.
                Columns["DiscPrice"].Expression = "BuyPrice*BuyDiscount/100";
                // BalAmount values the same Quantity at BalCostPrice: BalCostPrice 60 with
                // Quantity 3 gives 180.
                Columns["BalAmount"].Expression = "BalCostPrice*Quantity";
                // Merge matches incoming detail rows on SheetID and DetailID together, so the same
                // DetailID may appear under different sheets.
                PrimaryKey = new DataColumn[] { Columns["SheetID"], Columns["DetailID"] };
            }
        }

        ///<summary>批量退货单明细（尺码 F1..F20）的一行。</summary>
        public class SYSAFEN_BuyReturnBatchDetailRow : DataRow
        {
            ///<summary>由表建立行。</summary>
            internal SYSAFEN_BuyReturnBatchDetailRow(DataRowBuilder builder) : base(builder)
            {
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
                // This table sets no primary key, so duplicate rows are allowed. Merge cannot
                // match incoming event rows to existing ones and appends them instead, so merging
                // the same events twice yields two copies.
                Columns.Add("EventID", typeof(int));
                // SheetTypeID is a string column here while SheetID and EventTypeID are int, so
                // values written to it are stored as text.
                Columns.Add("SheetTypeID", typeof(string));
                Columns.Add("SheetTypeName", typeof(string));
                Columns.Add("SheetID", typeof(int));
                Columns.Add("SheetCode", typeof(string));
                Columns.Add("EventTypeID", typeof(int));
                Columns.Add("Remark", typeof(string));
                Columns.Add("UserID", typeof(int));
                // No defaults are set, so every column of a new event row, EventTime included,
                // starts DBNull until it is assigned.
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
    }
}
