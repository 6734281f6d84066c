// Stand-in for the typed DataSet DSF101 of the receipt price-difference form F101 (40145), which the first commit lacks.
// Written from the callers: the forms use only Tables["..."], row["..."] and the relation name; the column
// names and types follow what the forms write and what the database returns (merged into this DataSet).
using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace P040.M045
{
    ///<summary>采购入库差价单（40145）的类型化数据集：单据头、款色明细、单据事件，以及头到明细的关系。</summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public class DSF101 : DataSet
    {
        private SYSAFEN_EntryPriceDiffAllSheetDataTable tableSYSAFEN_EntryPriceDiffAllSheet;
        private SYSAFEN_EntryPriceDiffAllDetailDataTable tableSYSAFEN_EntryPriceDiffAllDetail;
        private BP_SheetEventDataTable tableBP_SheetEvent;
        private DataRelation relationSYSAFEN_EntryPriceDiffAllSheet_SYSAFEN_EntryPriceDiffAllDetail;

        ///<summary>建立空的数据集：各表及头到明细的关系。</summary>
        public DSF101()
        {
            // Builds the three typed tables and the header-to-detail relation. Until this runs,
            // the typed properties return null.
            InitClass();
        }

        ///<summary>远程传送后还原数据集：二进制格式由基类还原类型化表；XML 格式先建类型化表，
        ///再补上发送方多出的列，最后读入各行。</summary>
        protected DSF101(SerializationInfo info, StreamingContext context) : base(info, context, false)
        {
            // In binary format the base constructor has already rebuilt the tables and the
            // relation from the stream, so only the fields are rebound. Running InitClass here
            // would add a second table with a name already in use, and Tables.Add would throw
            // DuplicateNameException.
            if (IsBinarySerialized(info, context))
            {
                InitVars();
                return;
            }
            // In XML format the typed tables are built first. Columns that both sides share
            // therefore keep the types, defaults, keys and Amount expression set up in this class.
            InitClass();
            DataSet sent = new DataSet();
            // The sender's schema arrives as an XML string under the key "XmlSchema". It is read
            // into a plain DataSet only so it can be merged into this one.
            sent.ReadXmlSchema(new XmlTextReader(new StringReader((string)info.GetValue("XmlSchema", typeof(string)))));
            // MissingSchemaAction.Add adds the tables and columns the sender has and this class
            // lacks. It must run before GetSerializationData so that rows carrying those columns
            // have columns to fill. A shared column declared with another type makes the merge
            // fail.
            Merge(sent, false, MissingSchemaAction.Add);
            // Reads the rows into the now complete tables; each typed table's NewRowFromBuilder
            // makes every incoming row a typed row.
            GetSerializationData(info, context);
        }

        ///<summary>采购入库差价单头。</summary>
        public SYSAFEN_EntryPriceDiffAllSheetDataTable SYSAFEN_EntryPriceDiffAllSheet
        {
            get { return tableSYSAFEN_EntryPriceDiffAllSheet; }
        }

        ///<summary>采购入库差价单明细（款色）。</summary>
        public SYSAFEN_EntryPriceDiffAllDetailDataTable SYSAFEN_EntryPriceDiffAllDetail
        {
            get { return tableSYSAFEN_EntryPriceDiffAllDetail; }
        }

        ///<summary>单据事件（AddEvent 写入）。</summary>
        public BP_SheetEventDataTable BP_SheetEvent
        {
            get { return tableBP_SheetEvent; }
        }

        ///<summary>头到明细的关系（按 SheetID），明细 BindingSource 以此名称为 DataMember。</summary>
        public DataRelation SYSAFEN_EntryPriceDiffAllSheet_SYSAFEN_EntryPriceDiffAllDetail
        {
            get { return relationSYSAFEN_EntryPriceDiffAllSheet_SYSAFEN_EntryPriceDiffAllDetail; }
        }

        ///<summary>复制结构；复本的表和关系字段重新指向复本自己的对象。</summary>
        public override DataSet Clone()
        {
            // InitVars then rebinds the copy's fields by name to the tables and relation in the
            // copy's own collections, so the copy's typed properties return its own objects.
            DSF101 cln = (DSF101)base.Clone();
            cln.InitVars();
            return cln;
        }

        ///<summary>建立各表和关系。关系只作导航，不建外键约束（明细可先于表头读入）。</summary>
        private void InitClass()
        {
            // DataSetName also names the root element when the set is written as XML.
            DataSetName = "DSF101";
            tableSYSAFEN_EntryPriceDiffAllSheet = new SYSAFEN_EntryPriceDiffAllSheetDataTable();
            Tables.Add(tableSYSAFEN_EntryPriceDiffAllSheet);
            tableSYSAFEN_EntryPriceDiffAllDetail = new SYSAFEN_EntryPriceDiffAllDetailDataTable();
            Tables.Add(tableSYSAFEN_EntryPriceDiffAllDetail);
            tableBP_SheetEvent = new BP_SheetEventDataTable();
            Tables.Add(tableBP_SheetEvent);
            // Both tables must already be in Tables, because Relations.Add rejects tables that
            // belong to another DataSet. The columns are found by name, so each table's InitClass
            // must have run. With createConstraints false, no unique or foreign-key constraint is
            // made, so a detail whose SheetID matches no header (as the default -1 does) is just a
            // row without a parent.
            relationSYSAFEN_EntryPriceDiffAllSheet_SYSAFEN_EntryPriceDiffAllDetail = new DataRelation("SYSAFEN_EntryPriceDiffAllSheet_SYSAFEN_EntryPriceDiffAllDetail", tableSYSAFEN_EntryPriceDiffAllSheet.Columns["SheetID"], tableSYSAFEN_EntryPriceDiffAllDetail.Columns["SheetID"], false);
            Relations.Add(relationSYSAFEN_EntryPriceDiffAllSheet_SYSAFEN_EntryPriceDiffAllDetail);
        }

        ///<summary>从 Tables 和 Relations 重新取得各字段（还原或复制之后）。</summary>
        private void InitVars()
        {
            // Each lookup is by name. A missing table, or one that is a plain DataTable, leaves
            // the field null through the as cast, and the matching property then returns null
            // rather than throwing.
            tableSYSAFEN_EntryPriceDiffAllSheet = Tables["SYSAFEN_EntryPriceDiffAllSheet"] as SYSAFEN_EntryPriceDiffAllSheetDataTable;
            tableSYSAFEN_EntryPriceDiffAllDetail = Tables["SYSAFEN_EntryPriceDiffAllDetail"] as SYSAFEN_EntryPriceDiffAllDetailDataTable;
            tableBP_SheetEvent = Tables["BP_SheetEvent"] as BP_SheetEventDataTable;
            // Looking up Relations by name likewise gives null when the set has no relation of
            // that name.
            relationSYSAFEN_EntryPriceDiffAllSheet_SYSAFEN_EntryPriceDiffAllDetail = Relations["SYSAFEN_EntryPriceDiffAllSheet_SYSAFEN_EntryPriceDiffAllDetail"];
        }

        ///<summary>采购入库差价单头（数据库表 SYSAFEN_EntryPriceDiffAllSheet）。</summary>
        [Serializable]
        public class SYSAFEN_EntryPriceDiffAllSheetDataTable : TypedTableBase<SYSAFEN_EntryPriceDiffAllSheetRow>
        {
            ///<summary>建立空表：列、类型、默认值和主键。</summary>
            public SYSAFEN_EntryPriceDiffAllSheetDataTable()
            {
                // The DataSet's InitVars, Merge and XML serialization all find this table by this
                // name, so it must match the string used in those lookups.
                TableName = "SYSAFEN_EntryPriceDiffAllSheet";
                InitClass();
            }

            ///<summary>按二进制远程格式还原表（列和行由基类读出）。</summary>
            protected SYSAFEN_EntryPriceDiffAllSheetDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            ///<summary>Clone/Copy/GetChanges 用：建立同类型的空表。</summary>
            protected override DataTable CreateInstance()
            {
                // Copies made through this stay of the typed class, which the as casts in the
                // DataSet's InitVars depend on.
                return new SYSAFEN_EntryPriceDiffAllSheetDataTable();
            }

            ///<summary>表中的每一行都建成类型化行。</summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // NewRow, LoadDataRow and Merge all create rows through this, so the table holds
                // only SYSAFEN_EntryPriceDiffAllSheetRow instances.
                return new SYSAFEN_EntryPriceDiffAllSheetRow(builder);
            }

            ///<summary>类型化行的类型。</summary>
            protected override Type GetRowType()
            {
                return typeof(SYSAFEN_EntryPriceDiffAllSheetRow);
            }

            ///<summary>建立各列（名称和类型与数据库返回的一致，DataSet.Merge 才不会因类型冲突失败）。</summary>
            private void InitClass()
            {
                // SheetID is the primary key set below and the parent column of the relation to
                // the detail table.
                Columns.Add("SheetID", typeof(int));
                Columns.Add("SheetCode", typeof(string));
                Columns.Add("SheetDate", typeof(DateTime));
                Columns.Add("AccDate", typeof(DateTime));
                Columns.Add("MakerID", typeof(int));
                Columns.Add("MakerName", typeof(string));
                Columns.Add("AuditorID", typeof(int));
                Columns.Add("AuditorName", typeof(string));
                Columns.Add("SheetLocID", typeof(int));
                Columns.Add("StatusID", typeof(int));
                Columns.Add("LogisticsStatusID", typeof(int));
                Columns.Add("RelID", typeof(int));
                Columns.Add("RelCode", typeof(string));
                Columns.Add("RelName", typeof(string));
                Columns.Add("RelHelpCode", typeof(string));
                Columns.Add("RelContactName", typeof(string));
                Columns.Add("RelAddressName", typeof(string));
                Columns.Add("Quantity", typeof(decimal));
                Columns.Add("Amount", typeof(decimal));
                Columns.Add("AdjBalQuantity", typeof(decimal));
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
                Columns.Add("Remark", typeof(string));
                // Defaults fill only rows created through NewRow. A DBNull that arrives with
                // merged or loaded data stays DBNull, so only a new header is sure to start with
                // zero quantity and amount instead of null.
                Columns["Quantity"].DefaultValue = 0m;
                Columns["Amount"].DefaultValue = 0m;
                Columns["LogisticsStatusID"].DefaultValue = 0;
                Columns["AdjBalQuantity"].DefaultValue = 0m;
                // Setting the key makes SheetID unique and not null. Merge then updates the header
                // row with the same SheetID instead of appending another, and adding a second row
                // with an existing SheetID throws ConstraintException.
                PrimaryKey = new DataColumn[] { Columns["SheetID"] };
            }
        }

        ///<summary>采购入库差价单头的一行。</summary>
        public class SYSAFEN_EntryPriceDiffAllSheetRow : DataRow
        {
            ///<summary>由表建立行。</summary>
            internal SYSAFEN_EntryPriceDiffAllSheetRow(DataRowBuilder builder) : base(builder)
            {
            }
        }

        ///<summary>采购入库差价单明细（款色）（数据库表 SYSAFEN_EntryPriceDiffAllDetail）。</summary>
        [Serializable]
        public class SYSAFEN_EntryPriceDiffAllDetailDataTable : TypedTableBase<SYSAFEN_EntryPriceDiffAllDetailRow>
        {
            ///<summary>建立空表：列、类型、默认值、计算列和主键。</summary>
            public SYSAFEN_EntryPriceDiffAllDetailDataTable()
            {
                // The same name rule holds as for the header table: InitVars, Merge and the
                // relation lookup depend on this exact string.
                TableName = "SYSAFEN_EntryPriceDiffAllDetail";
                InitClass();
            }

            ///<summary>按二进制远程格式还原表（列和行由基类读出）。</summary>
            protected SYSAFEN_EntryPriceDiffAllDetailDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            ///<summary>Clone/Copy/GetChanges 用：建立同类型的空表。</summary>
            protected override DataTable CreateInstance()
            {
                // Keeps Clone and Copy results of the typed class so InitVars can cast them.
                return new SYSAFEN_EntryPriceDiffAllDetailDataTable();
            }

            ///<summary>表中的每一行都建成类型化行。</summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Every row this table creates, by NewRow, load or merge, is a
                // SYSAFEN_EntryPriceDiffAllDetailRow.
                return new SYSAFEN_EntryPriceDiffAllDetailRow(builder);
            }

            ///<summary>类型化行的类型。</summary>
            protected override Type GetRowType()
            {
                return typeof(SYSAFEN_EntryPriceDiffAllDetailRow);
            }

            ///<summary>建立各列（名称和类型与数据库返回的一致，DataSet.Merge 才不会因类型冲突失败）。</summary>
            private void InitClass()
            {
                // SheetID links each detail to its header through the relation and is the first
                // part of the key.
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
                Columns.Add("BalQuantity", typeof(decimal));
                Columns.Add("AdjBalQuantity", typeof(decimal));
                Columns.Add("BuyPrice", typeof(decimal));
                Columns.Add("BuyDiscount", typeof(decimal));
                Columns.Add("NewBuyPrice", typeof(decimal));
                Columns.Add("NewBuyDiscount", typeof(decimal));
                Columns.Add("Amount", typeof(decimal));
                Columns.Add("ShowOrder", typeof(short));
                Columns.Add("RelID", typeof(int));
                Columns.Add("RelCode", typeof(string));
                Columns.Add("RelName", typeof(string));
                Columns.Add("Remark", typeof(string));
                // A new detail starts at SheetID -1 and DetailID -1. Because the two form the key,
                // adding a second row while another still holds both defaults throws
                // ConstraintException, so each row needs its own DetailID before Rows.Add.
                Columns["SheetID"].DefaultValue = -1;
                Columns["DetailID"].DefaultValue = -1;
                Columns["BalQuantity"].DefaultValue = 0m;
                Columns["AdjBalQuantity"].DefaultValue = 0m;
                // Discounts are percentages: the expression divides price times discount by 100,
                // so the default 100 means full price. A price of 50 with discount 80 counts as a
                // net price of 40.
                Columns["BuyDiscount"].DefaultValue = 100m;
                // Worked through the expression below: BuyPrice 10 at 100, NewBuyPrice 12 at 90
                // and AdjBalQuantity 5 give (12*90-10*100)/100*5 = 4. A null price, discount or
                // quantity counts as 0, so a null discount zeroes that net price instead of
                // meaning full price.
                Columns["NewBuyDiscount"].DefaultValue = 100m;
                // Computed columns: read-only, recalculated whenever the columns they name change.
                // The price difference of the line (read-only in the grid, summed into the header Amount):
                // (new net buy price - old net buy price) * adjustable quantity; inferred from the columns,
                // as the first commit shows no formula for it.
                Columns["Amount"].Expression = "(isnull(NewBuyPrice, 0)*isnull(NewBuyDiscount, 0)-isnull(BuyPrice, 0)*isnull(BuyDiscount, 0))/100*isnull(AdjBalQuantity, 0)";
                // Merge matches detail rows by the pair of SheetID and DetailID, so the same
                // DetailID may appear under different sheets but not twice in one sheet.
                PrimaryKey = new DataColumn[] { Columns["SheetID"], Columns["DetailID"] };
            }
        }

        ///<summary>采购入库差价单明细（款色）的一行。</summary>
        public class SYSAFEN_EntryPriceDiffAllDetailRow : DataRow
        {
            ///<summary>由表建立行。</summary>
            internal SYSAFEN_EntryPriceDiffAllDetailRow(DataRowBuilder builder) : base(builder)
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
                // The DataSet's InitVars finds this table by this name.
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
                // Keeps copies of the typed class for the as cast in InitVars.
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
                // This table has no primary key and no relation to the header. Merge therefore
                // appends every incoming event row rather than matching existing ones, and
                // duplicate EventID values are not rejected. No default values are set, so each
                // column of a new row holds DBNull until it is assigned.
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
