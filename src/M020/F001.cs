/*
 * Edits one sheet made of a header row from SYSAFEN_BuyReceiveSheet and its detail lines from
 * SYSAFEN_BuyReceiveDetail, all held in a DSF001 dataset and shown through two chained binding
 * sources. Each constructor calls InitData first, which wires the bindings, popup pickers and
 * column-change handlers; the sheet is then loaded either by SheetID through ReadHeader or by
 * copying a caller's dataset. Header reads merge a joined query into ds, and detail reads fill ds
 * from the Search_40020 stored procedure, then accept changes so loaded rows start out unmodified.
 * While lines are edited, F001_ColumnChanged upper-cases goods codes, copies a chosen store to
 * lines that lack one, and fills price and discount from earlier records with StatusID 1, using
 * the shared flag field to block re-entry.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using ClientSys;
using HX.PublicModule;
using ClientUtility;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevReport;
using RemotingUtility;
using DevExpress.XtraEditors;
using P001.M010;
namespace P040.M020
{
    public partial class F001 :FormBase
	{
		#region - 构造、初始化 -

        /// <summary>
        /// Controls assigned by InitializeComponent; InitData binds the header editors to bsMain
        /// and the detail grid and its repository items to bsDetail.
        /// </summary>
        private GridControl gc_Detail;
        private GridView gv_Detail;
        private PanelControl pc_Main;
        private LabelControl labelControl1;
        private ButtonEdit txt_SheetCode;
        private LabelControl labelControl3;
        private LabelControl labelControl2;
        private LabelControl labelControl4;
        private LabelControl labelControl14;
        private LabelControl labelControl13;
        private LabelControl labelControl16;
        private LabelControl labelControl15;
        private LabelControl labelControl10;
        private LabelControl labelControl11;
        private LabelControl labelControl7;
        private LabelControl labelControl5;
        private LabelControl labelControl6;
        private CheckEdit ce_IsConfirm;
        private ImageComboBoxEdit icbe_Status;
        private DateEdit de_PeriodDate;
        private DateEdit de_SheetDate;
        private TextEdit txt_MakerName;
        private TextEdit txt_AuditorName;
        private TextEdit txt_YourRef;
        private TextEdit txt_MyRef;
        private TextEdit txt_Description;
        private TextEdit txt_Remark;
        private PopupContainerEditBase pceb_SaleTypeName;
        private PopupContainerEditBase pceb_MonthName;
        private PopupContainerEditBase pceb_RelName;
        private PopupContainerEditBase pceb_Address;
        private PopupContainerEditBase pceb_ContactPerson;
        private GridColumn colGCodeCode;
        private GridColumn colGoodsName;
        private GridColumn colUnit;
        private GridColumn colPrice;
        private GridColumn colDiscount;
        private GridColumn colQuantity;
        private GridColumn colStoName;
        private GridColumn colShowOrder;
        private GridColumn colDiscPrice;
        private GridColumn colAmount;
        private GridColumn colEasy;
        private RepositoryItemButtonEdit btn_Easy;
        private ImageComboBoxEdit icbe_LogisticsStatusID;
        private LabelControl labelControl9;
        private RepositoryItemPopupContainerEditBase pceb_Storage;
        private P001.M030.RepositoryItemButtonEditBase popbtn_GCodeCode;
        private PopupContainerControl pop_Func;
        private SimpleButton btn_Clear;
        private SimpleButton btn_ResetStorage;
        private SimpleButton btn_Tracking;
        private SimpleButton btn_ViewError;
        private SimpleButton btn_ViewEvent;
        private SimpleButton btn_DeleteZero;
        private SimpleButton btn_ResetNO;
        private PopupContainerControl pop_Send;
        private SimpleButton btn_SendFromCase;
        private SimpleButton btn_SendFromGoods;
        private PanelControl panelControl1;
        private PopupContainerEdit btn_Func;
        private PopupContainerEdit btn_Send;
        private SimpleButton btn_Cancel;
        private SimpleButton btn_Print;
        private SimpleButton btn_UndoCancel;
        private SimpleButton btn_OK;
        private SimpleButton btn_SizeView;
        private SimpleButton btn_Copy;
        private SimpleButton btn_3PL;
        private SimpleButton btn_Init3PL;
        /// <summary>
        /// Decimal cell editors; InitData gives each a DecimalType code, and the quantity and
        /// amount codes match the ones passed to SysOptionManage.GetSumFormat for the column
        /// summaries.
        /// </summary>
        private P001.M080.RepositoryItemTextEditDecimal rite_Price;
        private P001.M080.RepositoryItemTextEditDecimal rite_Quantity;
        private P001.M080.RepositoryItemTextEditDecimal rite_UseQuantity;
        private P001.M080.RepositoryItemTextEditDecimal rite_Amount;
        private GridColumn colGoodsCode;
        private GridColumn colSizeName;
        private SimpleButton btn_Discount;
        private GridColumn colStoCode;
        private TextEdit txt_RelName;
        private TextEdit txt_SaleTypeName;
        private TextEdit txt_MonthName;
        private TextEdit txt_SAPSheetCode;
        private LabelControl labelControl8;
        private GridColumn colRefSheetTypeID;
        private GridColumn colRefSheetCode;
        private GridColumn colRefCount;
        private GridColumn colRefQuantity;
        private GridColumn colInvQuantity;
        private SimpleButton btn_UndoOK;
        private SimpleButton btn_Batch;
        private SimpleButton btn_ClearStyle;
        private ContextMenuStrip cms;
        private ToolStripMenuItem 导出ExcelToolStripMenuItem;
        private GridColumn colUseQuantity;
        private SimpleButton btnDocPrint;
        private SimpleButton btnPrintView;
        private TextEdit txtConfirmRemark;
        private LabelControl labelControl12;
        private LabelControl labelControl17;
        private TextEdit txtSheetPropertyName;
        private PopupContainerEditBase pceb_SheetProperty;
        private SimpleButton btnRefUseQuantity;
        private SimpleButton btn_PrintBarCode;
        private GridColumn gridColumn2;
        private TextEdit txt_Amount;
        private LabelControl lbl_Amount;
        private SimpleButton btn_PreviewBarCode;
        private SimpleButton btn_PrintPriceColor;
        private SimpleButton btn_PrintPrice;

        /// <summary>
        /// Set in InitData from the logged-in user's storage (StorageID goes through
        /// Convert.ToInt32), so they hold those values from construction on.
        /// </summary>
        private int defaultstoid = -1;
        private string defaultstoname = "";
        private string defaultstocode = "";
        /// <summary>
        /// bsMain points at the header table of ds, and bsDetail is chained to bsMain through the
        /// dataset relation, so the grid shows only the lines of the current header row.
        /// </summary>
        private BindingSource bsMain = new BindingSource();
        private BindingSource bsDetail = new BindingSource();
        private MessageBoxForm_H msgForm = null;
        private P001.M070.F001 frm = null;
        private P001.M130.F001 frmBatch = null;
        private System.ComponentModel.IContainer components = null;

		public F001()
		{
			// InitData must run after InitializeComponent, because it binds to controls that
			// InitializeComponent creates.
			InitializeComponent();
			InitData();			
		}

        /// <summary>
        /// Opens on a row another form already holds: the caller's dataset is merged into a cleared
        /// ds, and the caller's position is reused. For example, if the caller was on row 3, this
        /// form opens on row 3 too, which depends on the merged rows keeping their order.
        /// </summary>
        public F001(DSF001 ds, BindingSource bs)
        {
            InitializeComponent();
            InitData();
            this.ds.Clear();
            this.ds.Merge(ds);
            this.bsMain.Position = bs.Position;
            // Fetches detail lines only if none are cached for the current SheetID.
            ReadDetail();            
            // Calls the status handler directly with null sender and args, so whatever it derives
            // from StatusID matches the loaded row; that handler must tolerate nulls.
            icbe_Status_EditValueChanged(null, null);
        }

        public F001(string SheetID)
        {
            InitializeComponent();
            InitData();
            // Loads both the header and its detail lines for this id.
            ReadHeader(SheetID);
        }

		private void ReadHeader(string SheetID)
        {
            // Clearing empties every table in ds, including detail and event rows, so any unsaved
            // edits are dropped before the reload.
            ds.Clear();
            // Left joins keep the header row even when the maker, auditor, sale type, month,
            // related unit or sheet property is missing; those name and code columns then come
            // back null. Single quotes in the id are doubled, so a'b becomes 'a''b', and a null id
            // queries for an empty string.
            string sqlstr = "Select SYSAFEN_BuyReceiveSheet.*,Maker.UserName AS MakerName,Auditor.UserName AS AuditorName,BD_SaleType.Name AS SaleTypeName,BD_SaleType.Code AS SaleTypeCode,BCT_ContractMonth.MonthName,BCT_ContractMonth.MonthCode,FOT_RelatedUnit.RelCode RelCode,FOT_RelatedUnit.RelName RelName,BD_SheetProperty.Code SheetPropertyCode,BD_SheetProperty.Name SheetPropertyName "
                          + "from SYSAFEN_BuyReceiveSheet "
                          + " left join FOT_User AS Maker on SYSAFEN_BuyReceiveSheet.MakerID = Maker.UserID "
                          + " left join FOT_User AS Auditor on SYSAFEN_BuyReceiveSheet.AuditorID = Auditor.UserID "
                          + " left join BD_SaleType on SYSAFEN_BuyReceiveSheet.SaleTypeID = BD_SaleType.ID "
                          + " left join BCT_ContractMonth on SYSAFEN_BuyReceiveSheet.MonthID = BCT_ContractMonth.MonthID "
                          + " left join FOT_RelatedUnit on SYSAFEN_BuyReceiveSheet.RelID = FOT_RelatedUnit.RelID "
                          + " left join BD_SheetProperty on BD_SheetProperty.ID=SYSAFEN_BuyReceiveSheet.SheetPropertyID "
                          + "where SheetID = '" + (SheetID ?? "").Replace("'", "''") + "' Order by SYSAFEN_BuyReceiveSheet.SheetID desc";
            ds.Merge(da.DataSetLoad(User.HostName, MainTableName, sqlstr));
           
            // The header merge alone leaves the grid empty, so the detail lines are read right
            // after it.
            ReadDetail(SheetID);

        }

        /// <summary>
        /// Reloads only the header, without detail lines. The id "-1" returns before ds is cleared,
        /// leaving the current data in place, and any exception from the query is swallowed, so a
        /// failed reload can leave ds cleared and the form empty.
        /// </summary>
        private void ReadHeader_Refurbish(string SheetID)
        {
            try
            {
                if (SheetID == "-1")
                    return;
                ds.Clear();
                string sqlstr = "Select SYSAFEN_BuyReceiveSheet.*,Maker.UserName AS MakerName,Auditor.UserName AS AuditorName,BD_SaleType.Name AS SaleTypeName,BD_SaleType.Code AS SaleTypeCode,BCT_ContractMonth.MonthName,BCT_ContractMonth.MonthCode,FOT_RelatedUnit.RelCode RelCode,FOT_RelatedUnit.RelName RelName,BD_SheetProperty.Code SheetPropertyCode,BD_SheetProperty.Name SheetPropertyName "
                              + "from SYSAFEN_BuyReceiveSheet "
                              + " left join FOT_User AS Maker on SYSAFEN_BuyReceiveSheet.MakerID = Maker.UserID "
                              + " left join FOT_User AS Auditor on SYSAFEN_BuyReceiveSheet.AuditorID = Auditor.UserID "
                              + " left join BD_SaleType on SYSAFEN_BuyReceiveSheet.SaleTypeID = BD_SaleType.ID "
                              + " left join BCT_ContractMonth on SYSAFEN_BuyReceiveSheet.MonthID = BCT_ContractMonth.MonthID "
                              + " left join FOT_RelatedUnit on SYSAFEN_BuyReceiveSheet.RelID = FOT_RelatedUnit.RelID "
                              + " left join BD_SheetProperty on BD_SheetProperty.ID=SYSAFEN_BuyReceiveSheet.SheetPropertyID "
                              + "where SheetID = '" + (SheetID ?? "").Replace("'", "''") + "' Order by SYSAFEN_BuyReceiveSheet.SheetID desc";
                ds.Merge(da.DataSetLoad(User.HostName, MainTableName, sqlstr));
            }
            catch
            {
            }

        }

        /// <summary>
        /// Like ReadHeader_Refurbish, but it accepts all changes afterwards, so every row in ds,
        /// header included, is marked Unchanged and does not count as an edit.
        /// </summary>
        private void ReadHeader_NoReadDetail(string SheetID)
        {
            try
            {
                if (SheetID == "-1")
                    return;
                ds.Clear();
                string sqlstr = "Select SYSAFEN_BuyReceiveSheet.*,Maker.UserName AS MakerName,Auditor.UserName AS AuditorName,BD_SaleType.Name AS SaleTypeName,BD_SaleType.Code AS SaleTypeCode,BCT_ContractMonth.MonthName,BCT_ContractMonth.MonthCode,FOT_RelatedUnit.RelCode RelCode,FOT_RelatedUnit.RelName RelName,BD_SheetProperty.Code SheetPropertyCode,BD_SheetProperty.Name SheetPropertyName "
                              + "from SYSAFEN_BuyReceiveSheet "
                              + " left join FOT_User AS Maker on SYSAFEN_BuyReceiveSheet.MakerID = Maker.UserID "
                              + " left join FOT_User AS Auditor on SYSAFEN_BuyReceiveSheet.AuditorID = Auditor.UserID "
                              + " left join BD_SaleType on SYSAFEN_BuyReceiveSheet.SaleTypeID = BD_SaleType.ID "
                              + " left join BCT_ContractMonth on SYSAFEN_BuyReceiveSheet.MonthID = BCT_ContractMonth.MonthID "
                              + " left join FOT_RelatedUnit on SYSAFEN_BuyReceiveSheet.RelID = FOT_RelatedUnit.RelID "
                              + " left join BD_SheetProperty on BD_SheetProperty.ID=SYSAFEN_BuyReceiveSheet.SheetPropertyID "
                              + "where SheetID = '" + (SheetID ?? "").Replace("'", "''") + "' Order by SYSAFEN_BuyReceiveSheet.SheetID desc";
                ds.Merge(da.DataSetLoad(User.HostName, MainTableName, sqlstr));
                ds.AcceptChanges();
            }
            catch
            {
            }

        }


		/// <summary>
		/// Skips rows in the Added state, since a sheet that has not been saved has no stored
		/// lines, and skips sheets whose lines are already in ds, so moving back to a header does
		/// not fetch it again.
		/// </summary>
		private void ReadDetail()
        {
            if ((bsMain.Current != null ))
            {
                DataRowView drCurrent = (DataRowView)bsMain.Current;
                if(drCurrent.Row.RowState != DataRowState.Added)
                {
                    DataRow[] dr = ds.Tables[DetailTableName].Select("SheetID='" + drCurrent["SheetID"].ToString() + "'");
                    if (dr.Length == 0)
                    {
                        ReadDetail(drCurrent["SheetID"].ToString());
                    }
                }
            }
		}

        /// <summary>
        /// Fills ds with the lines of one sheet. Errors are shown in a message box instead of being
        /// thrown, and the grid is always reattached in the finally block.
        /// </summary>
        private void ReadDetail(string SheetID)
        {          
            try
            {
                ArrayList InputParam = new ArrayList();
                InputParam.Add("@SheetID");
                ArrayList InputValue = new ArrayList();
                InputValue.Add(SheetID);

                // The grid is detached while the procedure writes into ds, then rebound to
                // bsDetail in the finally block.
                gc_Detail.DataSource = null;

                DataManage.DataExport(
                    ds,
                    "[Search_40020]",
                    InputParam,
                    InputValue);

                // Accepting the loaded detail rows and the matching header row marks them
                // Unchanged, so the fill does not look like user edits; rows of other sheets keep
                // their state.
                foreach (DataRow dr in ds.Tables[DetailTableName].Select("SheetID='" + SheetID + "'"))
                    dr.AcceptChanges();
                foreach (DataRow dr in ds.Tables[MainTableName].Select("SheetID='" + SheetID + "'"))
                    dr.AcceptChanges();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                gc_Detail.DataSource = bsDetail;
            }         
        }


        /// <summary>
        /// Sets up the sheet's table names, binding chain, editor bindings and popup pickers, then
        /// applies the permission checks. It runs in every constructor, before any data is loaded.
        /// </summary>
        public override void InitData()
        {
            base.SheetName = "40020、采购入库单";        
            Name = "F001";
            FormCheckOut = true;

            // Tables, MainTableName, DetailTableName, GridViewObjs and BindingSourceObjs are
            // values this form hands to its FormBase.
            Tables = new string[] { "SYSAFEN_BuyReceiveSheet", "SYSAFEN_BuyReceiveDetail", "BP_SheetEvent" };
            MainTableName = "SYSAFEN_BuyReceiveSheet";
            DetailTableName = "SYSAFEN_BuyReceiveDetail";
            GridViewObjs = new Object[] { gv_Detail };

            BindingSourceObjs = new Object[] { bsMain, bsDetail };


            defaultstoid = Convert.ToInt32(User.StorageID);
            defaultstoname = User.StorageName;
            defaultstocode = User.StorageCode;

            da = User.RemotingFactory.CreatePDataAccess();
            ds = new DSF001();

            // GridColumnChanged is subscribed to both tables here, and F001_ColumnChanged is added
            // to the detail table later, so a detail change raises both handlers in that order.
            ds.Tables[MainTableName].ColumnChanged += new DataColumnChangeEventHandler(this.GridColumnChanged);
            ds.Tables[DetailTableName].ColumnChanged += new DataColumnChangeEventHandler(this.GridColumnChanged);
            
            bsMain.DataSource = ds;        
            bsMain.DataMember = MainTableName;

            bsDetail.DataSource = bsMain;
            // The data member is the relation name, so bsDetail follows bsMain's current row and
            // not the whole detail table.
            bsDetail.DataMember = "FK_SYSAFEN_BCS_REFERENCE_SYSAFEN_BCD";

            gc_Detail.DataSource = bsDetail;

            //主表绑定
            txt_RelName.DataBindings.Add("Text", bsMain, "RelName", true);
            txt_SaleTypeName.DataBindings.Add("Text", bsMain, "SaleTypeName", true);
            txt_MonthName.DataBindings.Add("Text", bsMain, "MonthName", true);
            txt_Amount.DataBindings.Add("Text", bsMain, "Amount", true);
            
            txt_SAPSheetCode.DataBindings.Add("Text", bsMain, "SAPSheetCode", true);
            de_PeriodDate.DataBindings.Add("EditValue", bsMain, "PeriodDate", true);
            de_SheetDate.DataBindings.Add("EditValue", bsMain, "SheetDate", true);
            ce_IsConfirm.DataBindings.Add("EditValue", bsMain, "IsConfirm", true);
            icbe_Status.DataBindings.Add("EditValue", bsMain, "StatusID", true);
            icbe_LogisticsStatusID.DataBindings.Add("EditValue", bsMain, "LogisticsStatusID", true);
            txt_AuditorName.DataBindings.Add("Text", bsMain, "AuditorName", true);
            txt_Description.DataBindings.Add("Text", bsMain, "Description", true);
            txt_MakerName.DataBindings.Add("Text", bsMain, "MakerName", true);
            txt_MyRef.DataBindings.Add("Text", bsMain, "MyRef", true);
            txt_Remark.DataBindings.Add("Text", bsMain, "Remark", true);
            txt_SheetCode.DataBindings.Add("Text", bsMain, "SheetCode", true);
            txt_YourRef.DataBindings.Add("Text", bsMain, "YourRef", true);
            txtConfirmRemark.DataBindings.Add("Text", bsMain, "ConfirmRemark", true);
            txtSheetPropertyName.DataBindings.Add("Text", bsMain, "SheetPropertyName", true);

            pceb_MonthName.DataSource = bsMain;
            pceb_MonthName.DataMember = "MonthCode";
            // Each Fields entry pairs a column of the bound row with a column of the picker's
            // result, so choosing a month writes MonthID, MonthName and MonthCode into the header
            // together.
            pceb_MonthName.FieldsList = new Fields[] {
                new Fields("MonthID","MonthID"),
                new Fields("MonthName","MonthName"),
                new Fields("MonthCode","MonthCode")};
            pceb_MonthName.PopupTypeStyle = PopupType.缺省;

            pceb_RelName.DataSource = bsMain;
            pceb_RelName.DataMember = "RelCode";
            pceb_RelName.FieldsList = new Fields[] { 
                new Fields("RelID","RelID"),
                new Fields("RelName","RelName"),
                new Fields("RelCode","RelCode"),
                new Fields("ContactPerson","ContactName"),//对方联系人
                new Fields("Address","AddressName")//对方地址
            };
            // Besides id, name and code, picking a related unit also fills the header's
            // ContactPerson and Address from the unit's ContactName and AddressName.
            pceb_RelName.PopupTypeStyle = PopupType.往来单位关系;

            //联系人设置
            pceb_ContactPerson.DataSource = bsMain;
            pceb_ContactPerson.DataMember = "ContactPerson";
            pceb_ContactPerson.FieldsList = new Fields[] { new Fields("ContactPerson", "ContactName") };
            pceb_ContactPerson.PopupTypeStyle = PopupType.联系人;
            // The '-1' filter lasts until pceb_RelName_TextChanged rewrites it with the RelID of
            // the chosen unit.
            pceb_ContactPerson.FilterString = " RelID = '-1'";
            pceb_ContactPerson.WhereString = " where RelID = '-1'";


            //地址设置
            pceb_Address.DataSource = bsMain;
            pceb_Address.DataMember = "Address";
            pceb_Address.FieldsList = new Fields[] { new Fields("Address", "AddressName") };
            pceb_Address.PopupTypeStyle = PopupType.接洽地址;
            pceb_Address.FilterString = " RelID = '-1'";
            pceb_Address.WhereString = " where RelID = '-1'";

            pceb_SaleTypeName.DataSource = bsMain;
            pceb_SaleTypeName.DataMember = "SaleTypeCode";
            pceb_SaleTypeName.FieldsList = new Fields[] { 
                new Fields("SaleTypeID","ID"),
                new Fields("SaleTypeName","Name"),
                new Fields("SaleTypeCode","Code")
            };
            pceb_SaleTypeName.PopupTypeStyle = PopupType.销售方式;

            pceb_SheetProperty.DataSource = bsMain;
            pceb_SheetProperty.DataMember = "SheetPropertyCode";
            pceb_SheetProperty.FieldsList = new Fields[] { 
                new Fields("SheetPropertyID","ID"),
                new Fields("SheetPropertyName","Name"),
                new Fields("SheetPropertyCode","Code")
            };
            pceb_SheetProperty.PopupTypeStyle = PopupType.单据特性;
            
            // The store picker is bound to bsDetail, so it writes StoID, StoName and StoCode into
            // the current grid line.
            pceb_Storage.DataSource = bsDetail;
            pceb_Storage.DataMember = "StoCode";
            pceb_Storage.FieldsList = new Fields[] {
                new Fields("StoID","StoID"),
                new Fields("StoName","StoName"),
				new Fields("StoCode","StoCode")};
            pceb_Storage.PopupTypeStyle = PopupType.仓库查询;
            
            //设置可输入字符数          
            rite_Quantity.DecimalType = "1001";
            rite_Price.DecimalType = "1002";
            rite_Amount.DecimalType = "1003";
            rite_UseQuantity.DecimalType = "1004";
           
            //数量合计
            colGoodsName.SummaryItem.DisplayFormat = "数量合计:";
            // The quantity and amount summary formats use codes 1001 and 1003, the same as
            // rite_Quantity and rite_Amount; a null format becomes an empty string.
            colQuantity.SummaryItem.DisplayFormat = SysOptionManage.GetSumFormat("1001") ?? "";

            //金额合计
            colDiscPrice.SummaryItem.DisplayFormat = "金额合计:";
            colAmount.SummaryItem.DisplayFormat = SysOptionManage.GetSumFormat("1003") ?? "";
            
            //自定义录入
            popbtn_GCodeCode.DataSource = bsDetail;
            popbtn_GCodeCode.DataMember = "GCodeCode";
            popbtn_GCodeCode.PopupTypeStyle = P001.M030.PopupFormType.自定义;
            // Picking a goods code fills the line's code, names, size, unit and store, and sets
            // Price, CostPrice and FlatPrice all from CostPrice. FlatPrice is what
            // F001_ColumnChanged falls back to when no earlier price is found.
            popbtn_GCodeCode.FieldsList = new P001.M030.Fields[] { new P001.M030.Fields("GCodeID", "GCodeID"), 
                new P001.M030.Fields("GCodeCode", "GCodeCode"), 
                new P001.M030.Fields("GoodsName", "GoodsName"), 
                new P001.M030.Fields("GoodsCode", "GoodsCode"),
                new P001.M030.Fields("SizeName","GSCode"),
                new P001.M030.Fields("Price","CostPrice"),
                new P001.M030.Fields("CostPrice","CostPrice"),
            new P001.M030.Fields("FlatPrice","CostPrice"),
                new P001.M030.Fields("Unit","Unit"),
                new P001.M030.Fields("StoID","StoID"),
                new P001.M030.Fields("StoName","StoName"),
                new P001.M030.Fields("StoCode","StoCode")};      //联动数据Grid

            ds.Tables[DetailTableName].ColumnChanged += new DataColumnChangeEventHandler(F001_ColumnChanged);

            //列权限
            if (PermissionManage.Permission("40020999", false))
            {
                NewSheet();
            }
            // One permission check sets the visibility of all four price-related columns: Amount,
            // Discount, DiscPrice and Price.
            gv_Detail.Columns["Amount"].Visible =
            gv_Detail.Columns["Discount"].Visible =
            gv_Detail.Columns["DiscPrice"].Visible =
            gv_Detail.Columns["Price"].Visible = PermissionManage.Permission("40020022", false);

          
        }

        /// <summary>
        /// Re-entry guard for F001_ColumnChanged. While it is true, the column writes made inside
        /// that handler raise ColumnChanged again but are ignored; it is reset to false at the end
        /// of the handler.
        /// </summary>
        bool flag = false;

      

        /// <summary>
        /// Runs on every detail column change, except those raised from inside itself. A new goods
        /// code or store code can trigger a price lookup, and every change that passes the guard
        /// ends by closing the grid editor.
        /// </summary>
        private void F001_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (!flag)
            {
                if (e.Column.ColumnName == "GCodeCode")
                {
                    if (e.Row["GCodeCode"].ToString() != "")
                    {
                        // The flag must be set before the write, because assigning the upper-cased
                        // value raises ColumnChanged again. For example, "ab12" becomes "AB12",
                        // and the nested event is ignored.
                        flag = true;
                        e.Row["GCodeCode"] = e.Row["GCodeCode"].ToString().ToUpper();
                    }
                }
                if (e.Column.ColumnName == "StoCode")
                {
                    if (e.Row["StoCode"].ToString() != "")
                    {
                        flag = true;
                        // The search covers the whole detail table, so choosing a store on one
                        // line gives that store to every line in ds whose StoCode is null or
                        // empty; lines that already have a store keep it.
                        DataRow[] drs = ds.Tables[DetailTableName].Select("StoCode is null or StoCode=''");
                        foreach (DataRow dr in drs)
                        {
                            dr["StoID"] = e.Row["StoID"];
                            dr["StoName"] = e.Row["StoName"];
                            dr["StoCode"] = e.Row["StoCode"];
                        }
                    }
                }
                if (e.Column.ColumnName == "GCodeCode" || e.Column.ColumnName == "StoCode")
                {
                    // A lookup needs both GCodeID and StoID to be non-null and to parse as
                    // integers greater than zero, so a line without a chosen goods code or store
                    // keeps its current price.
                    if (!e.Row.IsNull("GCodeID") && !e.Row.IsNull("StoID") && Int32.Parse(e.Row["GCodeID"].ToString()) > 0 && Int32.Parse(e.Row["StoID"].ToString()) > 0)
                    {
                        // Joins receipt lines and price-difference lines with StatusID 1 for the
                        // same goods code and store, then takes the one with the latest AccDate.
                        // Price-difference rows always carry Discount 100.
                        string sql =
                        @" select top 1 * from(
                        select Price, Discount, AccDate from SYSAFEN_BuyReceiveDetail 
                        left join SYSAFEN_BuyReceiveSheet on SYSAFEN_BuyReceiveSheet.SheetID=SYSAFEN_BuyReceiveDetail.SheetID  
                        where SYSAFEN_BuyReceiveSheet.StatusID=1 and GCodeID='{0}' and StoID='{1}' 
                        union
                        select NewPrice Price, 100 Discount, AccDate from SYSAFEN_EntryPriceDiffDetail 
                        left join SYSAFEN_EntryPriceDiffSheet on SYSAFEN_EntryPriceDiffDetail.SheetID=SYSAFEN_EntryPriceDiffSheet.SheetID 
                        where SYSAFEN_EntryPriceDiffSheet.StatusID=1 and GCodeID='{0}' and StoID='{1}' 
                        ) as T order by AccDate desc";
                        DataSet dsTemp = da.DataSetLoad(User.HostName, "T", string.Format(sql, e.Row["GCodeID"], e.Row["StoID"]));
                        if (dsTemp.Tables["T"].Rows.Count > 0)
                        {
                            e.Row["Price"] = dsTemp.Tables[0].Rows[0]["Price"];
                            e.Row["Discount"] = dsTemp.Tables[0].Rows[0]["Discount"];
                        }
                        else
                        {
                            // With no earlier record, the line uses FlatPrice, which the goods
                            // picker copies from CostPrice, with Discount 100.
                            e.Row["Price"] = e.Row["FlatPrice"];
                            e.Row["Discount"] = 100;
                        }
                    }
                }

                // Closes the grid's active cell editor, so the values written here show in the
                // grid without staying in an open editor.
                gv_Detail.CloseEditor();
                flag = false;
            }
        }

		#endregion

        /// <summary>
        /// Narrows the contact and address pickers to the related unit now on the header. For
        /// example, RelID 25 gives WhereString " where RelID = '25'" and FilterString " RelID =
        /// '25'".
        /// </summary>
        private void pceb_RelName_TextChanged(object sender, EventArgs e)
        {
            DataRowView drv;
            if (bsMain.Current != null)
            {
                drv = (DataRowView)bsMain.Current;
                pceb_ContactPerson.WhereString = " where RelID = '" + drv["RelID"].ToString() + "'";
                pceb_ContactPerson.FilterString = " RelID = '" + drv["RelID"].ToString() + "'";
                pceb_Address.WhereString = " where RelID = '" + drv["RelID"].ToString() + "'";
                pceb_Address.FilterString = " RelID = '" + drv["RelID"].ToString() + "'";
            }
            else
            {
                // With no current header row, the RelID comes from the picker's own ValueList; if
                // that list is empty, both pickers go back to the '-1' filter set in InitData.
                if (pceb_RelName.ValueList.Count > 0)
                {
                    pceb_ContactPerson.WhereString = " where RelID = '" + pceb_RelName.ValueList["RelID"].ToString() + "'";
                    pceb_ContactPerson.FilterString = " RelID = '" + pceb_RelName.ValueList["RelID"].ToString() + "'";
                    pceb_Address.WhereString = " where RelID = '" + pceb_RelName.ValueList["RelID"].ToString() + "'";
                    pceb_Address.FilterString = " RelID = '" + pceb_RelName.ValueList["RelID"].ToString() + "'";
                }
                else
                {
                    pceb_ContactPerson.WhereString = " where RelID = '-1'";
                    pceb_ContactPerson.FilterString = " RelID = '-1'";
                    pceb_Address.WhereString = " where RelID = '-1'";
                    pceb_Address.FilterString = " RelID = '-1'";
                }
            }

        }
   
	}
}
