// Stand-in for the typed DataSet DSF001 of the purchase return request form F001 (40030), which the first commit lacks.
// Written from the callers: the forms use only Tables["..."], row["..."] and the relation name; the column
// names and types follow what the forms write and what the database returns (merged into this DataSet).
using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace P040.M030
{
    ///<summary>采购退货申请单（40030）的类型化数据集：单据头、明细、单据事件，以及头到明细的关系。</summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public class DSF001 : DataSet
    {
        /// <summary>
        /// These fields let the typed properties skip lookups by name. Whenever the base class
        /// rebuilds Tables and Relations, as after binary deserialization or Clone, InitVars must
        /// re-read the fields.
        /// </summary>
        private SYSAFEN_BuyApplySheetDataTable tableSYSAFEN_BuyApplySheet;
        private SYSAFEN_BuyApplyDetailDataTable tableSYSAFEN_BuyApplyDetail;
        private BP_SheetEventDataTable tableBP_SheetEvent;
        private DataRelation relationSYSAFEN_BuyApplySheet_SYSAFEN_BuyApplyDetail;

        ///<summary>建立空的数据集：各表及头到明细的关系。</summary>
        public DSF001()
        {
            // InitClass creates the tables and the relation and also sets the fields. The relation
            // needs both tables' SheetID columns, so the tables must exist first.
            InitClass();
        }

        ///<summary>远程传送后还原数据集：二进制格式由基类还原类型化表；XML 格式先建类型化表，
        ///再补上发送方多出的列，最后读入各行。</summary>
        protected DSF001(SerializationInfo info, StreamingContext context) : base(info, context, false)
        {
            // The base constructor is called with constructSchema false. For a binary stream it
            // has already restored Tables and Relations, so only the cached fields are left unset.
            if (IsBinarySerialized(info, context))
            {
                // Without this step every typed property would return null on a binary-restored
                // copy, though Tables holds the data.
                InitVars();
                return;
            }
            // The XML path builds the typed tables first, so the sender's columns merge into typed
            // tables rather than untyped ones.
            InitClass();
            DataSet sent = new DataSet();
            // The sender's schema comes in as a string under the key "XmlSchema". It is loaded
            // into a throwaway untyped DataSet that holds schema only and no rows.
            sent.ReadXmlSchema(new XmlTextReader(new StringReader((string)info.GetValue("XmlSchema", typeof(string)))));
            // With MissingSchemaAction.Add, any table or column in the sender's schema that is
            // missing here is added. Tables already present keep their typed classes.
            Merge(sent, false, MissingSchemaAction.Add);
            // Rows are read only after the schema is complete, so every column the sender wrote
            // has a place to land.
            GetSerializationData(info, context);
        }

        ///<summary>采购退货申请单头。</summary>
        public SYSAFEN_BuyApplySheetDataTable SYSAFEN_BuyApplySheet
        {
            get { return tableSYSAFEN_BuyApplySheet; }
        }

        ///<summary>采购退货申请单明细。</summary>
        public SYSAFEN_BuyApplyDetailDataTable SYSAFEN_BuyApplyDetail
        {
            get { return tableSYSAFEN_BuyApplyDetail; }
        }

        ///<summary>单据事件（AddEvent 写入）。</summary>
        public BP_SheetEventDataTable BP_SheetEvent
        {
            get { return tableBP_SheetEvent; }
        }

        ///<summary>头到明细的关系（按 SheetID），明细 BindingSource 以此名称为 DataMember。</summary>
        public DataRelation SYSAFEN_BuyApplySheet_SYSAFEN_BuyApplyDetail
        {
            // Details are bound through this relation's name, so renaming it in InitClass breaks
            // that binding.
            get { return relationSYSAFEN_BuyApplySheet_SYSAFEN_BuyApplyDetail; }
        }

        ///<summary>复制结构；复本的表和关系字段重新指向复本自己的对象。</summary>
        public override DataSet Clone()
        {
            DSF001 cln = (DSF001)base.Clone();
            // The base copies the schema into the clone's collections. The clone's fields must be
            // re-read by name so its properties return its own tables.
            cln.InitVars();
            return cln;
        }

        ///<summary>建立各表和关系。关系只作导航，不建外键约束（明细可先于表头读入）。</summary>
        private void InitClass()
        {
            // DataSetName becomes the root element name when the set is written as XML.
            DataSetName = "DSF001";
            tableSYSAFEN_BuyApplySheet = new SYSAFEN_BuyApplySheetDataTable();
            Tables.Add(tableSYSAFEN_BuyApplySheet);
            tableSYSAFEN_BuyApplyDetail = new SYSAFEN_BuyApplyDetailDataTable();
            Tables.Add(tableSYSAFEN_BuyApplyDetail);
            tableBP_SheetEvent = new BP_SheetEventDataTable();
            Tables.Add(tableBP_SheetEvent);
            // Passing false for createConstraints means no foreign key is added. A detail row
            // whose SheetID has no header row is still accepted. A header with SheetID 5 navigates
            // to exactly the detail rows whose SheetID is 5.
            relationSYSAFEN_BuyApplySheet_SYSAFEN_BuyApplyDetail = new DataRelation("SYSAFEN_BuyApplySheet_SYSAFEN_BuyApplyDetail", tableSYSAFEN_BuyApplySheet.Columns["SheetID"], tableSYSAFEN_BuyApplyDetail.Columns["SheetID"], false);
            // Relations.Add needs both tables already in this DataSet's Tables, which is why it
            // comes after the three Tables.Add calls.
            Relations.Add(relationSYSAFEN_BuyApplySheet_SYSAFEN_BuyApplyDetail);
        }

        ///<summary>从 Tables 和 Relations 重新取得各字段（还原或复制之后）。</summary>
        private void InitVars()
        {
            // The as cast yields null instead of throwing if the table is absent or is not the
            // typed class. The matching property then returns null.
            tableSYSAFEN_BuyApplySheet = Tables["SYSAFEN_BuyApplySheet"] as SYSAFEN_BuyApplySheetDataTable;
            tableSYSAFEN_BuyApplyDetail = Tables["SYSAFEN_BuyApplyDetail"] as SYSAFEN_BuyApplyDetailDataTable;
            tableBP_SheetEvent = Tables["BP_SheetEvent"] as BP_SheetEventDataTable;
            relationSYSAFEN_BuyApplySheet_SYSAFEN_BuyApplyDetail = Relations["SYSAFEN_BuyApplySheet_SYSAFEN_BuyApplyDetail"];
        }

        ///<summary>采购退货申请单头（数据库表 SYSAFEN_BuyApplySheet）。</summary>
        [Serializable]
        public class SYSAFEN_BuyApplySheetDataTable : TypedTableBase<SYSAFEN_BuyApplySheetRow>
        {
            ///<summary>建立空表：列、类型、默认值和主键。</summary>
            public SYSAFEN_BuyApplySheetDataTable()
            {
                // TableName is set before the columns because InitVars and Tables[...] find this
                // table by this exact name.
                TableName = "SYSAFEN_BuyApplySheet";
                // Creating the columns in the constructor means every new instance, including one
                // from CreateInstance, has the full schema.
                InitClass();
            }

            ///<summary>按二进制远程格式还原表（列和行由基类读出）。</summary>
            protected SYSAFEN_BuyApplySheetDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            ///<summary>Clone/Copy/GetChanges 用：建立同类型的空表。</summary>
            protected override DataTable CreateInstance()
            {
                return new SYSAFEN_BuyApplySheetDataTable();
            }

            ///<summary>表中的每一行都建成类型化行。</summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Without this override the table would build plain DataRow objects. The typed row
                // classes would then never appear.
                return new SYSAFEN_BuyApplySheetRow(builder);
            }

            ///<summary>类型化行的类型。</summary>
            protected override Type GetRowType()
            {
                return typeof(SYSAFEN_BuyApplySheetRow);
            }

            ///<summary>建立各列（名称和类型与数据库返回的一致，DataSet.Merge 才不会因类型冲突失败）。</summary>
            private void InitClass()
            {
                // SheetID is the header key and the parent column of the header-to-detail
                // relation, so its int type must match the detail table's SheetID.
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
                Columns.Add("InvAmount", typeof(decimal));
                // The three Trans columns start at -1 rather than DBNull. Columns with no
                // DefaultValue start as DBNull in a row from NewRow.
                Columns["TransLocID"].DefaultValue = -1;
                Columns["TransSheetTypeID"].DefaultValue = -1;
                Columns["TransSheetID"].DefaultValue = -1;
                // Defaults apply only to rows created by NewRow. Rows that arrive through Merge
                // keep the values they carry.
                Columns["InvAmount"].DefaultValue = 0m;
                Columns["Quantity"].DefaultValue = 0m;
                Columns["Amount"].DefaultValue = 0m;
                Columns["PrintCount"].DefaultValue = 0;
                Columns["IsConfirm"].DefaultValue = false;
                Columns["IsComplete"].DefaultValue = false;
                // The primary key makes SheetID unique and non-null and enables
                // Rows.Find(sheetId). It also lets Merge update an existing header with the same
                // SheetID instead of adding a second one. Adding a duplicate SheetID throws
                // ConstraintException.
                PrimaryKey = new DataColumn[] { Columns["SheetID"] };
            }
        }

        ///<summary>采购退货申请单头的一行。</summary>
        public class SYSAFEN_BuyApplySheetRow : DataRow
        {
            ///<summary>由表建立行。</summary>
            internal SYSAFEN_BuyApplySheetRow(DataRowBuilder builder) : base(builder)
            {
            }
        }

        ///<summary>采购退货申请单明细（数据库表 SYSAFEN_BuyApplyDetail）。</summary>
        [Serializable]
        public class SYSAFEN_BuyApplyDetailDataTable : TypedTableBase<SYSAFEN_BuyApplyDetailRow>
        {
            ///<summary>建立空表：列、类型、默认值、计算列和主键。</summary>
            public SYSAFEN_BuyApplyDetailDataTable()
            {
                // The detail table's name is what the relation and InitVars look up.
                TableName = "SYSAFEN_BuyApplyDetail";
                InitClass();
            }

            ///<summary>按二进制远程格式还原表（列和行由基类读出）。</summary>
            protected SYSAFEN_BuyApplyDetailDataTable(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }

            ///<summary>Clone/Copy/GetChanges 用：建立同类型的空表。</summary>
            protected override DataTable CreateInstance()
            {
                return new SYSAFEN_BuyApplyDetailDataTable();
            }

            ///<summary>表中的每一行都建成类型化行。</summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SYSAFEN_BuyApplyDetailRow(builder);
            }

            ///<summary>类型化行的类型。</summary>
            protected override Type GetRowType()
            {
                return typeof(SYSAFEN_BuyApplyDetailRow);
            }

            ///<summary>建立各列（名称和类型与数据库返回的一致，DataSet.Merge 才不会因类型冲突失败）。</summary>
            private void InitClass()
            {
                // SheetID is the child column of the relation to the header and the first half of
                // this table's key.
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
                Columns.Add("FlatPrice", typeof(decimal));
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
                Columns.Add("SheetCode", typeof(string));
                // Discount is a percentage, so the default of 100 means no discount. With Price 20
                // and nothing else set, DiscPrice is 20*100/100 = 20.
                Columns["Discount"].DefaultValue = 100m;
                // Quantity starts at 0 so a new row's Amount evaluates to 0 rather than DBNull
                // once Price is set.
                Columns["Quantity"].DefaultValue = 0m;
                Columns["UseQuantity"].DefaultValue = 0m;
                // The Ref columns start as -1, "" and 0 rather than DBNull.
                Columns["RefSheetID"].DefaultValue = -1;
                Columns["RefSheetCode"].DefaultValue = "";
                Columns["RefDetailID"].DefaultValue = -1;
                Columns["RefSheetTypeID"].DefaultValue = -1;
                Columns["RefCount"].DefaultValue = 0;
                Columns["RefQuantity"].DefaultValue = 0m;
                // Computed columns: read-only, recalculated whenever the columns they name change.
                Columns["DiscPrice"].Expression = "Price*Discount/100";
                // Amount repeats the DiscPrice formula instead of referring to that column. With
                // Price 50, Discount 80 and Quantity 3, DiscPrice is 50*80/100 = 40 and Amount is
                // 40*3 = 120. Price has no default, so both stay DBNull until Price is set.
                Columns["Amount"].Expression = "Price*Discount/100*Quantity";
                // The key is the pair (SheetID, DetailID), so the same DetailID may occur under
                // different sheets. Both values must be set before a row is added to Rows, and a
                // repeated pair throws ConstraintException.
                PrimaryKey = new DataColumn[] { Columns["SheetID"], Columns["DetailID"] };
            }
        }

        ///<summary>采购退货申请单明细的一行。</summary>
        public class SYSAFEN_BuyApplyDetailRow : DataRow
        {
            ///<summary>由表建立行。</summary>
            internal SYSAFEN_BuyApplyDetailRow(DataRowBuilder builder) : base(builder)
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
                // The event table has no primary key and is not part of the relation. It stands
                // alone in the set.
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
                // With no primary key, Merge cannot match incoming event rows to existing ones.
                // Merging the same events twice therefore adds them twice.
                Columns.Add("EventID", typeof(int));
                // SheetTypeID is a string column, unlike the other ID columns, which are int.
                // Filters and comparisons on it are text comparisons.
                Columns.Add("SheetTypeID", typeof(string));
                Columns.Add("SheetTypeName", typeof(string));
                Columns.Add("SheetID", typeof(int));
                Columns.Add("SheetCode", typeof(string));
                Columns.Add("EventTypeID", typeof(int));
                Columns.Add("Remark", typeof(string));
                Columns.Add("UserID", typeof(int));
                // No column here has a default, so every field of a new event row is DBNull until
                // it is set.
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
