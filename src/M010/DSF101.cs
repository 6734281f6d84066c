// Stand-in for the typed DataSet DSF101 of the size-matrix purchase order form F101 (40110), which the first commit lacks.
// Written from the callers: the forms use only Tables["..."], row["..."] and the relation name; the column
// names and types follow what the forms write and what the database returns (merged into this DataSet).
using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace P040.M010
{
    ///<summary>采购订单（尺码，40110）的类型化数据集：单据头、尺码明细、单据事件，以及头到明细的关系。</summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public class DSF101 : DataSet
    {
        /// <summary>
        /// Set by InitClass when the DataSet is built and by InitVars after a binary restore or
        /// Clone. The typed properties return these fields directly, so the fields must point at
        /// the same objects that Tables and Relations hold.
        /// </summary>
        private SYSAFEN_BuyOrderSizeSheetDataTable tableSYSAFEN_BuyOrderSizeSheet;
        private SYSAFEN_BuyOrderSizeDetailDataTable tableSYSAFEN_BuyOrderSizeDetail;
        private BP_SheetEventDataTable tableBP_SheetEvent;
        /// <summary>
        /// The name string of this relation appears in InitClass, in InitVars and as the detail
        /// BindingSource's DataMember. Renaming it in only one place leaves this field null after a
        /// restore or Clone.
        /// </summary>
        private DataRelation relationSYSAFEN_BuyOrderSizeSheet_SYSAFEN_BuyOrderSizeDetail;

        ///<summary>建立空的数据集：各表及头到明细的关系。</summary>
        public DSF101()
        {
            // Runs after the base DataSet constructor, when Tables and Relations are still empty,
            // so the names InitClass adds cannot collide.
            InitClass();
        }

        ///<summary>远程传送后还原数据集：二进制格式由基类还原类型化表；XML 格式先建类型化表，
        ///再补上发送方多出的列，最后读入各行。</summary>
        protected DSF101(SerializationInfo info, StreamingContext context) : base(info, context, false)
        {
            // IsBinarySerialized reads the remoting format recorded in info. In the binary case
            // the base constructor has already rebuilt the tables, through their protected
            // serialization constructors, together with the relation. Only the fields need
            // rebinding; running InitClass here would add a second table of each name and throw
            // DuplicateNameException.
            if (IsBinarySerialized(info, context))
            {
                InitVars();
                return;
            }
            // For XML the base constructor, called with false, returned without reading anything
            // from info. The typed tables, with their columns, defaults, expressions and keys, and
            // the relation are therefore built here before any data arrives.
            InitClass();
            // Helper DataSet that receives only the sender's schema and never holds rows, so the
            // merge below changes the schema of this DataSet and nothing else.
            DataSet sent = new DataSet();
            // XmlSchema is the schema text the sending DataSet wrote into info;
            // SerializationInfo.GetValue throws SerializationException if that entry is absent.
            sent.ReadXmlSchema(new XmlTextReader(new StringReader((string)info.GetValue("XmlSchema", typeof(string)))));
            // MissingSchemaAction.Add appends tables and columns that the sender had but InitClass
            // did not create, after the typed ones. preserveChanges has no effect here because
            // sent has no rows.
            Merge(sent, false, MissingSchemaAction.Add);
            // Reads the row data last, into tables that now carry both the typed columns and any
            // sender-only columns. Reading it before the Merge would find those extra columns
            // still missing.
            GetSerializationData(info, context);
        }

        ///<summary>采购订单头（尺码）。</summary>
        public SYSAFEN_BuyOrderSizeSheetDataTable SYSAFEN_BuyOrderSizeSheet
        {
            get { return tableSYSAFEN_BuyOrderSizeSheet; }
        }

        ///<summary>采购订单明细（尺码 F1..F20）。</summary>
        public SYSAFEN_BuyOrderSizeDetailDataTable SYSAFEN_BuyOrderSizeDetail
        {
            get { return tableSYSAFEN_BuyOrderSizeDetail; }
        }

        ///<summary>单据事件（AddEvent 写入）。</summary>
        public BP_SheetEventDataTable BP_SheetEvent
        {
            get { return tableBP_SheetEvent; }
        }

        ///<summary>头到明细的关系（按 SheetID），明细 BindingSource 以此名称为 DataMember。</summary>
        public DataRelation SYSAFEN_BuyOrderSizeSheet_SYSAFEN_BuyOrderSizeDetail
        {
            get { return relationSYSAFEN_BuyOrderSizeSheet_SYSAFEN_BuyOrderSizeDetail; }
        }

        ///<summary>复制结构；复本的表和关系字段重新指向复本自己的对象。</summary>
        public override DataSet Clone()
        {
            // The cast holds because base.Clone creates the copy with this runtime type. The copy
            // gets the same tables, keys, expressions and relation, but no rows.
            DSF101 cln = (DSF101)base.Clone();
            cln.InitVars();
            return cln;
        }

        ///<summary>建立各表和关系。关系只作导航，不建外键约束（明细可先于表头读入）。</summary>
        private void InitClass()
        {
            // DataSetName is also the root element name when this DataSet is written as XML.
            DataSetName = "DSF101";
            tableSYSAFEN_BuyOrderSizeSheet = new SYSAFEN_BuyOrderSizeSheetDataTable();
            Tables.Add(tableSYSAFEN_BuyOrderSizeSheet);
            tableSYSAFEN_BuyOrderSizeDetail = new SYSAFEN_BuyOrderSizeDetailDataTable();
            Tables.Add(tableSYSAFEN_BuyOrderSizeDetail);
            tableBP_SheetEvent = new BP_SheetEventDataTable();
            Tables.Add(tableBP_SheetEvent);
            // Created only after both tables are in Tables, because Relations.Add requires the
            // parent and child columns to belong to tables of this DataSet. GetChildRows on a
            // header returns every detail row with an equal SheetID.
            relationSYSAFEN_BuyOrderSizeSheet_SYSAFEN_BuyOrderSizeDetail = new DataRelation("SYSAFEN_BuyOrderSizeSheet_SYSAFEN_BuyOrderSizeDetail", tableSYSAFEN_BuyOrderSizeSheet.Columns["SheetID"], tableSYSAFEN_BuyOrderSizeDetail.Columns["SheetID"], false);
            Relations.Add(relationSYSAFEN_BuyOrderSizeSheet_SYSAFEN_BuyOrderSizeDetail);
        }

        ///<summary>从 Tables 和 Relations 重新取得各字段（还原或复制之后）。</summary>
        private void InitVars()
        {
            // Tables[name] and the as-cast both yield null instead of throwing when a table is
            // missing or is not the typed class. A restored DataSet without these names therefore
            // ends with null fields. The strings must equal the TableName each table constructor
            // sets.
            tableSYSAFEN_BuyOrderSizeSheet = Tables["SYSAFEN_BuyOrderSizeSheet"] as SYSAFEN_BuyOrderSizeSheetDataTable;
            tableSYSAFEN_BuyOrderSizeDetail = Tables["SYSAFEN_BuyOrderSizeDetail"] as SYSAFEN_BuyOrderSizeDetailDataTable;
            tableBP_SheetEvent = Tables["BP_SheetEvent"] as BP_SheetEventDataTable;
            // Relations[name] likewise returns null when no relation has this name.
            relationSYSAFEN_BuyOrderSizeSheet_SYSAFEN_BuyOrderSizeDetail = Relations["SYSAFEN_BuyOrderSizeSheet_SYSAFEN_BuyOrderSizeDetail"];
        }

        ///<summary>采购订单头（尺码）（数据库表 SYSAFEN_BuyOrderSizeSheet）。</summary>
        [Serializable]
        public class SYSAFEN_BuyOrderSizeSheetDataTable : TypedTableBase<SYSAFEN_BuyOrderSizeSheetRow>
        {
            ///<summary>建立空表：列、类型、默认值和主键。</summary>
            public SYSAFEN_BuyOrderSizeSheetDataTable()
            {
                // Set before InitClass; InitVars and DataSet.Merge both match this table by this
                // name.
                TableName = "SYSAFEN_BuyOrderSizeSheet";
                InitClass();
            }

            ///<summary>按二进制远程格式还原表（列和行由基类读出）。</summary>
            protected SYSAFEN_BuyOrderSizeSheetDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            ///<summary>Clone/Copy/GetChanges 用：建立同类型的空表。</summary>
            protected override DataTable CreateInstance()
            {
                // The new instance runs InitClass, so copies start with the same columns,
                // defaults, computed columns and primary key.
                return new SYSAFEN_BuyOrderSizeSheetDataTable();
            }

            ///<summary>表中的每一行都建成类型化行。</summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Called for rows made by NewRow, by merges and by loads alike, so code that casts
                // any row of this table to SYSAFEN_BuyOrderSizeSheetRow relies on this override.
                return new SYSAFEN_BuyOrderSizeSheetRow(builder);
            }

            ///<summary>类型化行的类型。</summary>
            protected override Type GetRowType()
            {
                return typeof(SYSAFEN_BuyOrderSizeSheetRow);
            }

            ///<summary>建立各列（名称和类型与数据库返回的一致，DataSet.Merge 才不会因类型冲突失败）。</summary>
            private void InitClass()
            {
                Columns.Add("SheetID", typeof(int));
                Columns.Add("SheetCode", typeof(string));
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
                Columns.Add("RemoveCoin", typeof(decimal));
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
                // DefaultValue fills a column when a new row is created; columns without one start
                // as DBNull. A new header starts with Quantity, Amount and RemoveCoin at 0, both
                // flags false and LogisticsStatusID 0. SheetID, SheetCode, the dates and the other
                // IDs stay DBNull until set. The 0m literals keep the defaults decimal, matching
                // the column types.
                Columns["Quantity"].DefaultValue = 0m;
                Columns["Amount"].DefaultValue = 0m;
                Columns["IsConfirm"].DefaultValue = false;
                Columns["IsComplete"].DefaultValue = false;
                Columns["LogisticsStatusID"].DefaultValue = 0;
                Columns["RemoveCoin"].DefaultValue = 0m;
                // Setting PrimaryKey adds a unique constraint and makes SheetID non-nullable.
                // SheetID has no default, so adding a header without it throws
                // NoNullAllowedException, and a second header with the same SheetID throws
                // ConstraintException. DataSet.Merge uses this key to match incoming headers, so a
                // merged row with an existing SheetID updates that row.
                PrimaryKey = new DataColumn[] { Columns["SheetID"] };
            }
        }

        ///<summary>采购订单头（尺码）的一行。</summary>
        public class SYSAFEN_BuyOrderSizeSheetRow : DataRow
        {
            ///<summary>由表建立行。</summary>
            internal SYSAFEN_BuyOrderSizeSheetRow(DataRowBuilder builder) : base(builder)
            {
            }
        }

        ///<summary>采购订单明细（尺码 F1..F20）（数据库表 SYSAFEN_BuyOrderSizeDetail）。</summary>
        [Serializable]
        public class SYSAFEN_BuyOrderSizeDetailDataTable : TypedTableBase<SYSAFEN_BuyOrderSizeDetailRow>
        {
            ///<summary>建立空表：列、类型、默认值、计算列和主键。</summary>
            public SYSAFEN_BuyOrderSizeDetailDataTable()
            {
                // The relation built by the DataSet's InitClass binds to this table's SheetID
                // column, which exists only after this constructor has run InitClass.
                TableName = "SYSAFEN_BuyOrderSizeDetail";
                InitClass();
            }

            ///<summary>按二进制远程格式还原表（列和行由基类读出）。</summary>
            protected SYSAFEN_BuyOrderSizeDetailDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            ///<summary>Clone/Copy/GetChanges 用：建立同类型的空表。</summary>
            protected override DataTable CreateInstance()
            {
                return new SYSAFEN_BuyOrderSizeDetailDataTable();
            }

            ///<summary>表中的每一行都建成类型化行。</summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SYSAFEN_BuyOrderSizeDetailRow(builder);
            }

            ///<summary>类型化行的类型。</summary>
            protected override Type GetRowType()
            {
                return typeof(SYSAFEN_BuyOrderSizeDetailRow);
            }

            ///<summary>建立各列（名称和类型与数据库返回的一致，DataSet.Merge 才不会因类型冲突失败）。</summary>
            private void InitClass()
            {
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
                // ShowOrder is Int16 in this table, so a written value must fit in -32768..32767
                // or the conversion fails.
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
                // New details start with SheetID and DetailID at -1. Until SheetID is set,
                // GetChildRows of a header finds the row only if that header's SheetID is also -1.
                // Because both key columns default to -1, adding a second new row without setting
                // DetailID repeats the key (-1, -1) and throws ConstraintException.
                Columns["SheetID"].DefaultValue = -1;
                Columns["DetailID"].DefaultValue = -1;
                // With the default BuyDiscount of 100, the factor BuyDiscount/100 in the
                // expressions below is 1, so DiscPrice equals BuyPrice.
                Columns["BuyDiscount"].DefaultValue = 100m;
                Columns["UseQuantity"].DefaultValue = 0m;
                // The Ref columns start at -1 for ids, an empty string for RefSheetCode and 0 for
                // count and quantity, so new rows hold these values rather than DBNull.
                Columns["RefSheetID"].DefaultValue = -1;
                Columns["RefSheetCode"].DefaultValue = "";
                Columns["RefDetailID"].DefaultValue = -1;
                Columns["RefSheetTypeID"].DefaultValue = -1;
                // (short)0 matches the Int16 type of RefCount; a bare 0 literal would be an int.
                Columns["RefCount"].DefaultValue = (short)0;
                Columns["RefQuantity"].DefaultValue = 0m;
                Columns["InvQuantity"].DefaultValue = 0m;
                // Computed columns: read-only, recalculated whenever the columns they name change.
                Columns["Quantity"].Expression = "isnull(F1, 0)+isnull(F2, 0)+isnull(F3, 0)+isnull(F4, 0)+isnull(F5, 0)+isnull(F6, 0)+isnull(F7, 0)+isnull(F8, 0)+isnull(F9, 0)+isnull(F10, 0)+isnull(F11, 0)+isnull(F12, 0)+isnull(F13, 0)+isnull(F14, 0)+isnull(F15, 0)+isnull(F16, 0)+isnull(F17, 0)+isnull(F18, 0)+isnull(F19, 0)+isnull(F20, 0)";
                // Quantity is itself computed, so changing any F column recomputes Quantity and
                // then Amount. Example: F1 = 2 and F3 = 5, other F columns null, give Quantity 7;
                // with BuyPrice 40 and BuyDiscount 90, Amount = 40*90/100*7 = 252. A row with
                // every F column null has Quantity 0, and a DBNull BuyPrice makes Amount DBNull.
                Columns["Amount"].Expression = "BuyPrice*BuyDiscount/100*Quantity";
                // Same factor without Quantity: with the numbers above DiscPrice = 40*90/100 = 36.
                // Amount does not reference DiscPrice, so the two are evaluated independently.
                Columns["DiscPrice"].Expression = "BuyPrice*BuyDiscount/100";
                // Both key columns become non-nullable, and only the pair must be unique, so
                // different sheets may reuse a DetailID. Merge matches incoming detail rows on
                // this pair and updates an existing row with the same pair.
                PrimaryKey = new DataColumn[] { Columns["SheetID"], Columns["DetailID"] };
            }
        }

        ///<summary>采购订单明细（尺码 F1..F20）的一行。</summary>
        public class SYSAFEN_BuyOrderSizeDetailRow : DataRow
        {
            ///<summary>由表建立行。</summary>
            internal SYSAFEN_BuyOrderSizeDetailRow(DataRowBuilder builder) : base(builder)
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
                // This table has no primary key and no defaults. Every column starts as DBNull,
                // rows may repeat, and Merge cannot match event rows by key, so merged events are
                // appended.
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
    }
}
