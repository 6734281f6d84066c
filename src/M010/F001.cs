/*
 * Edits one buy-order sheet: a header row bound to the form's editors and detail rows shown in the
 * grid, both held in one DSF001 dataset. bsMain exposes the header table, and bsDetail is chained
 * to it through a relation, so the grid shows only the current header's lines. Each constructor
 * runs InitializeComponent and then InitData, which builds the dataset, bindings and popup
 * pickers; it then loads a sheet by id, adopts rows from another form, or leaves the form empty.
 * LoadForm attaches the change handlers. Detail rows are fetched lazily per sheet whenever the
 * current header changes. Editing a line's goods code or storage upper-cases the code, copies the
 * storage to blank lines and fills in a price.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using ClientSys;
using ClientUtility;
using DevExpress.XtraGrid.Columns;

namespace P040.M010
{
    ///<summary>采购订单</summary>
    public partial class F001 : HX.PublicModule.FormBase
    {
        /// <summary>
        /// Controls created by the designer file; InitData and LoadForm bind them to bsMain,
        /// bsDetail and the detail grid.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gc_Detail;
        private DevExpress.XtraGrid.Views.Grid.GridView gv_Detail;
        private DevExpress.XtraEditors.PanelControl pc_Main;
        private DevExpress.XtraEditors.ButtonEdit txt_SheetCode;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.CheckEdit ce_IsConfirm;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbe_Status;
        private DevExpress.XtraEditors.DateEdit de_PeriodDate;
        private DevExpress.XtraEditors.DateEdit de_SheetDate;
        private DevExpress.XtraEditors.TextEdit txt_MakerName;
        private DevExpress.XtraEditors.TextEdit txt_AuditorName;
        private DevExpress.XtraEditors.TextEdit txt_YourRef;
        private DevExpress.XtraEditors.TextEdit txt_MyRef;
        private DevExpress.XtraEditors.TextEdit txt_Description;
        private DevExpress.XtraEditors.TextEdit txt_Remark;
        private P001.M010.PopupContainerEditBase pceb_SaleTypeName;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbe_FlagTypeID;
        private P001.M010.PopupContainerEditBase pceb_MonthName;
        private P001.M010.PopupContainerEditBase pceb_RelName;
        private P001.M010.PopupContainerEditBase pceb_Address;
        private P001.M010.PopupContainerEditBase pceb_ContactPerson;
        private DevExpress.XtraGrid.Columns.GridColumn colGCodeCode;
        private DevExpress.XtraGrid.Columns.GridColumn colGoodsName;
        private DevExpress.XtraGrid.Columns.GridColumn colUnit;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscount;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity_Q;
        private DevExpress.XtraGrid.Columns.GridColumn colStoName;
        private DevExpress.XtraGrid.Columns.GridColumn colShowOrder;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount_A;
        private DevExpress.XtraGrid.Columns.GridColumn colEasy;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btn_Easy;
        private P001.M010.RepositoryItemPopupContainerEditBase pceb_Storage;
        private P001.M030.RepositoryItemButtonEditBase popbtn_GCodeCode;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btn_SizeView;
        private DevExpress.XtraEditors.SimpleButton btn_Cancel;
        private DevExpress.XtraEditors.SimpleButton btn_UndoCancel;
        private DevExpress.XtraEditors.SimpleButton btn_OK;
        private DevExpress.XtraEditors.PopupContainerEdit btn_Send;
        private DevExpress.XtraEditors.PopupContainerControl pop_Send;
        private DevExpress.XtraEditors.SimpleButton btn_SendFromCase;
        private DevExpress.XtraEditors.SimpleButton btn_SendFromGoods;
        private DevExpress.XtraEditors.SimpleButton btn_Print;
        private DevExpress.XtraEditors.PopupContainerEdit btn_Func;
        private DevExpress.XtraEditors.PopupContainerControl pop_Func;
        private DevExpress.XtraEditors.SimpleButton btn_Clear;
        private DevExpress.XtraEditors.SimpleButton btn_ResetNO;
        private DevExpress.XtraEditors.SimpleButton btn_ResetStorage;
        private DevExpress.XtraEditors.SimpleButton btn_DeleteZero;
        private DevExpress.XtraEditors.SimpleButton btn_ViewEvent;
        private DevExpress.XtraEditors.SimpleButton btn_ViewError;
        private DevExpress.XtraEditors.SimpleButton btn_Tracking;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private P001.M080.RepositoryItemTextEditDecimal rite_Price;
        private P001.M080.RepositoryItemTextEditDecimal rite_Quantity;
        private P001.M080.RepositoryItemTextEditDecimal rite_Amount;
        private P001.M080.RepositoryItemTextEditDecimal rite_UseQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colGoodsCode;
        private DevExpress.XtraGrid.Columns.GridColumn colSizeName;
        private DevExpress.XtraEditors.SimpleButton btn_Discount;
        private DevExpress.XtraGrid.Columns.GridColumn colStoCode;
        private DevExpress.XtraEditors.TextEdit txt_SAPSheetCode;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit txt_RelName;
        private DevExpress.XtraEditors.TextEdit txt_SaleTypeName;
        private DevExpress.XtraEditors.TextEdit txt_MonthName;
        private DevExpress.XtraGrid.Columns.GridColumn colRefSheetTypeID;
        private DevExpress.XtraGrid.Columns.GridColumn colRefCount;
        private DevExpress.XtraGrid.Columns.GridColumn colRefQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colRefSheetCode;
        private DevExpress.XtraEditors.SimpleButton btn_UndoOK;
        private DevExpress.XtraEditors.SimpleButton btn_Batch;
        private DevExpress.XtraEditors.SimpleButton btn_ClearStyle;
        private System.Windows.Forms.ContextMenuStrip cms;
        private System.Windows.Forms.ToolStripMenuItem 导出ExcelToolStripMenuItem;
        private DevExpress.XtraGrid.Columns.GridColumn colUseQuantity;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit UseQuantity;
        private DevExpress.XtraEditors.SimpleButton btnDocPrint;
        private DevExpress.XtraEditors.SimpleButton btnPrintView;
        private DevExpress.XtraEditors.SimpleButton btn_Complete;
        private DevExpress.XtraEditors.TextEdit txtSheetPropertyName;
        private P001.M010.PopupContainerEditBase pceb_SheetProperty;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.SimpleButton btnRefUseQuantity;
        private System.ComponentModel.IContainer components = null;

        ///<summary>默认库房ID</summary>
        int defaultstoid = -1;
        ///<summary>默认库房名称</summary>
        string defaultstoname = "";
        ///<summary>默认库房编码</summary>
        string defaultstocode = "";

        ///<summary>绑定Main</summary>
        BindingSource bsMain = new BindingSource();
        ///<summary>绑定Detail</summary>
        BindingSource bsDetail = new BindingSource();

        /// <summary>列变化处理中标志</summary>
        bool flag = false;

        /// <summary>消息框</summary>
        DevReport.MessageBoxForm msgForm = null;

        P001.M070.F001 frm = null;

        P001.M130.F001 frmBatch = null;

        /// <summary>
        /// Leaves the dataset empty, unless the new-sheet permission check in InitData starts a new
        /// sheet.
        /// </summary>
        public F001() : base()
        {
            InitializeComponent();
            InitData();
        }

        /// <summary>
        /// Shows a sheet that the caller has already loaded, for example from a sheet list, using
        /// the caller's dataset and current position.
        /// </summary>
        public F001(DSF001 ds, BindingSource bs) : base()
        {
            InitializeComponent();
            InitData();
            // Clearing first drops any new sheet that InitData started, so only the caller's rows
            // remain after the merge.
            this.ds.Clear();
            this.ds.Merge(ds);
            // Only the index is reused, so the caller's BindingSource must list the header rows in
            // the same order as this dataset for the same sheet to become current.
            bsMain.Position = bs.Position;
            // Fetches the detail lines only when none for this sheet came in with the merged rows.
            ReadDetail();
            // Runs the status handler directly, with null arguments, so the controls match the
            // adopted sheet's status straight away.
            icbe_Status_EditValueChanged(null,null);
        }

        /// <summary>
        /// Opens one sheet by id, replacing any new sheet that InitData started.
        /// </summary>
        public F001(string SheetID) : base()
        {
            InitializeComponent();
            InitData();
            ReadHeader(SheetID);
        }

        ///<summary>读取头信息</summary>
        private void ReadHeader(string SheetID)
        {
            // Clears every table, detail lines included, so the form then holds only this sheet.
            ds.Clear();
            // Left joins keep the header row even when a maker, auditor, sale type, month, unit or
            // property is missing; those name and code columns then come back null. Doubling
            // single quotes keeps the id inside one SQL string literal, so an id such as O'1 is
            // sent as 'O''1'.
            string strMsg = "Select SYSAFEN_BuyOrderSheet.*,Maker.UserName AS MakerName,Auditor.UserName AS AuditorName,BD_SaleType.Name AS SaleTypeName,BD_SaleType.Code AS SaleTypeCode,BCT_ContractMonth.MonthName,BCT_ContractMonth.MonthCode,FOT_RelatedUnit.RelCode RelCode,FOT_RelatedUnit.RelName RelName, BD_SheetProperty.Code SheetPropertyCode,BD_SheetProperty.Name SheetPropertyName " +
                " from SYSAFEN_BuyOrderSheet " +
                " left join FOT_User AS Maker on SYSAFEN_BuyOrderSheet.MakerID = Maker.UserID " +
                " left join FOT_User AS Auditor on SYSAFEN_BuyOrderSheet.AuditorID = Auditor.UserID " +
                " left join BD_SaleType on SYSAFEN_BuyOrderSheet.SaleTypeID = BD_SaleType.ID " +
                " left join BCT_ContractMonth on SYSAFEN_BuyOrderSheet.MonthID = BCT_ContractMonth.MonthID " +
                " left join FOT_RelatedUnit on SYSAFEN_BuyOrderSheet.RelID = FOT_RelatedUnit.RelID" +
                " left join BD_SheetProperty on BD_SheetProperty.ID=SYSAFEN_BuyOrderSheet.SheetPropertyID" +
                " where SheetID = '" + (SheetID ?? "").Replace("'", "''") + "' Order by SYSAFEN_BuyOrderSheet.SheetID desc";
            // Loading under MainTableName makes Merge put the rows into the header table, the one
            // that bsMain and the bound editors read.
            ds.Merge(da.DataSetLoad(User.HostName, MainTableName, strMsg));
            // Asks for this id's lines directly, because the dataset was just cleared and holds no
            // lines at all.
            ReadDetail(SheetID);
        }

        ///<summary>读取头信息  刷新</summary>
        private void ReadHeader_Refurbish(string SheetID)
        {
            // Reloads the header only and shows any error instead of throwing. Because the whole
            // dataset is cleared, detail lines disappear until something reads them again.
            try
            {
                // "-1" returns before anything is cleared, so the form keeps the data it already
                // has.
                if (SheetID == "-1")
                    return;
                ds.Clear();
                string strMsg = "Select SYSAFEN_BuyOrderSheet.*,Maker.UserName AS MakerName,Auditor.UserName AS AuditorName,BD_SaleType.Name AS SaleTypeName,BD_SaleType.Code AS SaleTypeCode,BCT_ContractMonth.MonthName,BCT_ContractMonth.MonthCode,FOT_RelatedUnit.RelCode RelCode,FOT_RelatedUnit.RelName RelName, BD_SheetProperty.Code SheetPropertyCode,BD_SheetProperty.Name SheetPropertyName " +
                    " from SYSAFEN_BuyOrderSheet " +
                    " left join FOT_User AS Maker on SYSAFEN_BuyOrderSheet.MakerID = Maker.UserID " +
                    " left join FOT_User AS Auditor on SYSAFEN_BuyOrderSheet.AuditorID = Auditor.UserID " +
                    " left join BD_SaleType on SYSAFEN_BuyOrderSheet.SaleTypeID = BD_SaleType.ID " +
                    " left join BCT_ContractMonth on SYSAFEN_BuyOrderSheet.MonthID = BCT_ContractMonth.MonthID " +
                    " left join FOT_RelatedUnit on SYSAFEN_BuyOrderSheet.RelID = FOT_RelatedUnit.RelID" +
                    " left join BD_SheetProperty on BD_SheetProperty.ID=SYSAFEN_BuyOrderSheet.SheetPropertyID" +
                    " where SheetID = '" + (SheetID ?? "").Replace("'", "''") + "' Order by SYSAFEN_BuyOrderSheet.SheetID desc";
                ds.Merge(da.DataSetLoad(User.HostName, MainTableName, strMsg));
            }
            catch (Exception ex)
            {
                error.ShowErrorMessage(ex.Message, this.ToString(), " private void ReadHeader_Refurbish(string SheetID)");
            }
        }

        /// <summary>
        /// Lazy detail loader used on position changes: each saved sheet is fetched at most once
        /// while its lines stay in the dataset.
        /// </summary>
        private void ReadDetail()
        {
            if (bsMain.Current != null)
            {
                DataRowView drv = (DataRowView)bsMain.Current;
                // A header row that has not been saved yet has no stored lines to fetch.
                if (drv.Row.RowState == DataRowState.Added)
                {
                    return;
                }
                else
                {
                    // Lines already present for this SheetID are taken as loaded. A saved sheet
                    // with zero lines therefore runs the query again on each visit.
                    DataRow[] dr = ds.Tables[DetailTableName].Select("SheetID='" + drv["SheetID"].ToString() + "'");
                    if (dr.Length == 0)
                    {
                        ReadDetail(drv["SheetID"].ToString());
                    }
                }
            }
        }

        private void ReadDetail(string SheetID)
        {
            try
            {
                // Parameter names and values go in two parallel lists that are matched by index,
                // so "@SheetID" pairs with SheetID.
                ArrayList paralist = new ArrayList();
                paralist.Add("@SheetID");
                ArrayList paralist1 = new ArrayList();
                paralist1.Add(SheetID);
                // The grid is detached while the stored procedure fills the dataset, and
                // reattached in finally, so it is bound again even when the load fails. A failed
                // load shows its message and leaves whatever rows were already loaded.
                gc_Detail.DataSource = null;
                ClientUtility.DataManage.DataExport(ds, "[Search_40010]", paralist, paralist1);
                // Accepting changes marks this sheet's loaded rows as Unchanged, so they are not
                // taken as new rows to insert when the sheet is saved; other sheets' edits stay.
                foreach (DataRow row in ds.Tables[DetailTableName].Select("SheetID='" + SheetID + "'"))
                    row.AcceptChanges();
                foreach (DataRow row in ds.Tables[MainTableName].Select("SheetID='" + SheetID + "'"))
                    row.AcceptChanges();
            }
            catch (Exception ex)
            {
                error.ShowErrorMessage(ex.Message, this.ToString(), " private void ReadDetail(string SheetID)");
            }
            finally
            {
                gc_Detail.DataSource = bsDetail;
            }
        }

        /// <summary>
        /// Sets up the form's tables, data access, bindings and pickers. The base form reads the
        /// table names, grid views and binding sources assigned here, and the constructors rely on
        /// da and ds being ready when this returns.
        /// </summary>
        public override void InitData()
        {
            SheetName = "40010、采购订单";
            Name = "F001";
            FormCheckOut = true;
            // Lists the dataset's tables by name; the third one is not bound anywhere in this
            // form.
            Tables = new string[] { "SYSAFEN_BuyOrderSheet", "SYSAFEN_BuyOrderDetail", "BP_SheetEvent" };
            MainTableName = "SYSAFEN_BuyOrderSheet";
            DetailTableName = "SYSAFEN_BuyOrderDetail";

            #region 库房
            // Default storage taken from the logged-in user's settings.
            defaultstoid = Convert.ToInt32(User.StorageID);
            defaultstoname = User.StorageName;
            defaultstocode = User.StorageCode;
            #endregion

            GridViewObjs = new object[] { gv_Detail };

            BindingSourceObjs = new object[] { bsMain, bsDetail };

            da = User.RemotingFactory.CreatePDataAccess();

            ds = new DSF001();

            bsMain.DataSource = ds;
            bsMain.DataMember = MainTableName;

            // A relation name as DataMember makes bsDetail list only the child rows of bsMain's
            // current header, so moving bsMain changes the grid rows.
            bsDetail.DataSource = bsMain;
            bsDetail.DataMember = "FK_SYSAFEN_BOT_REFERENCE_SYSAFEN_BOD";

            gc_Detail.DataSource = bsDetail;

            #region 绑定数据源
            // These text boxes show the names that ReadHeader joins in. The popup pickers below
            // write the same columns when a value is chosen.
            txt_RelName.DataBindings.Add(new Binding("Text", bsMain, "RelName", true));
            txt_SaleTypeName.DataBindings.Add(new Binding("Text", bsMain, "SaleTypeName", true));
            txt_MonthName.DataBindings.Add(new Binding("Text", bsMain, "MonthName", true));
            txtSheetPropertyName.DataBindings.Add(new Binding("Text", bsMain, "SheetPropertyName", true));

            de_PeriodDate.DataBindings.Add(new Binding("EditValue", bsMain, "PeriodDate", true));
            de_SheetDate.DataBindings.Add(new Binding("EditValue", bsMain, "SheetDate", true));
            ce_IsConfirm.DataBindings.Add(new Binding("EditValue", bsMain, "IsConfirm", true));
            icbe_FlagTypeID.DataBindings.Add(new Binding("EditValue", bsMain, "FlagTypeID", true));
            icbe_Status.DataBindings.Add(new Binding("EditValue", bsMain, "StatusID", true));
            txt_AuditorName.DataBindings.Add(new Binding("Text", bsMain, "AuditorName", true));
            txt_Description.DataBindings.Add(new Binding("Text", bsMain, "Description", true));
            txt_MakerName.DataBindings.Add(new Binding("Text", bsMain, "MakerName", true));
            txt_MyRef.DataBindings.Add(new Binding("Text", bsMain, "MyRef", true));
            txt_Remark.DataBindings.Add(new Binding("Text", bsMain, "Remark", true));
            txt_SheetCode.DataBindings.Add(new Binding("Text", bsMain, "SheetCode", true));
            txt_YourRef.DataBindings.Add(new Binding("Text", bsMain, "YourRef", true));
            txt_SAPSheetCode.DataBindings.Add(new Binding("Text", bsMain, "SAPSheetCode", true));
            #endregion

            #region 月份
            // In each FieldsList pair, a column of the bound row comes first and a column of the
            // picked record second; choosing a month fills MonthID, MonthName and MonthCode.
            pceb_MonthName.DataSource = bsMain;
            pceb_MonthName.DataMember = "MonthCode";
            pceb_MonthName.FieldsList = new P001.M010.Fields[]{
                new P001.M010.Fields("MonthID","MonthID"),
                new P001.M010.Fields("MonthName","MonthName"),
                new P001.M010.Fields("MonthCode","MonthCode")
            };
            pceb_MonthName.PopupTypeStyle = P001.M010.PopupType.MonthPopupType;
            #endregion

            #region 往来单位
            pceb_RelName.DataSource = bsMain;
            pceb_RelName.DataMember = "RelCode";
            // Picking a unit also fills the row's ContactPerson and Address from the unit's
            // ContactName and AddressName.
            pceb_RelName.FieldsList = new P001.M010.Fields[] {
                new P001.M010.Fields("RelID","RelID")
                , new P001.M010.Fields("RelName","RelName")
                , new P001.M010.Fields("RelCode","RelCode")
                , new P001.M010.Fields("ContactPerson","ContactName")
                , new P001.M010.Fields("Address","AddressName")
            };
            pceb_RelName.PopupTypeStyle = P001.M010.PopupType.RelationPopupType;
            #endregion

            #region 业务类型
            pceb_SaleTypeName.DataSource = bsMain;
            pceb_SaleTypeName.DataMember = "SaleTypeCode";
            pceb_SaleTypeName.FieldsList = new P001.M010.Fields[]{
                new P001.M010.Fields("SaleTypeID","ID"),
                new P001.M010.Fields("SaleTypeName","Name"),
                new P001.M010.Fields("SaleTypeCode","Code")
            };
            pceb_SaleTypeName.PopupTypeStyle = P001.M010.PopupType.SaleTypePopupType;
            // Sale types are read from the dataset that ClientUtility.SyncData holds on the
            // client.
            pceb_SaleTypeName.InitDataSet = ClientUtility.SyncData.DataSet;
            #endregion

            #region 单据性质
            pceb_SheetProperty.DataSource = bsMain;
            pceb_SheetProperty.DataMember = "SheetPropertyCode";
            pceb_SheetProperty.FieldsList = new P001.M010.Fields[]{
                new P001.M010.Fields("SheetPropertyID","ID"),
                new P001.M010.Fields("SheetPropertyName","Name"),
                new P001.M010.Fields("SheetPropertyCode","Code")
            };
            pceb_SheetProperty.PopupTypeStyle = P001.M010.PopupType.SheetProperty;
            #endregion

            #region 联系经营
            pceb_ContactPerson.DataSource = bsMain;
            pceb_ContactPerson.DataMember = "ContactPerson";
            pceb_ContactPerson.FieldsList = new P001.M010.Fields[] { 
                new P001.M010.Fields("ContactPerson","ContactName"),
            };
            pceb_ContactPerson.PopupTypeStyle = P001.M010.PopupType.ContactPersonPopupType;
            // Until a unit is picked, the contact and address pickers are limited to RelID '-1'.
            // pceb_RelName_TextChanged then replaces both the SQL where clause and the in-memory
            // filter.
            pceb_ContactPerson.FilterString = " RelID = '-1'";
            pceb_ContactPerson.WhereString = " where RelID = '-1'";
            #endregion

            #region 地址
            pceb_Address.DataSource = bsMain;
            pceb_Address.DataMember = "Address";
            pceb_Address.FieldsList = new P001.M010.Fields[] { 
                new P001.M010.Fields("Address","AddressName")
            };
            pceb_Address.PopupTypeStyle = P001.M010.PopupType.AddressPopupType;
            pceb_Address.FilterString = " RelID = '-1'";
            pceb_Address.WhereString = " where RelID = '-1'";
            #endregion

            #region 库房
            // Storage picker for grid lines; it writes StoID, StoName and StoCode into the current
            // detail row, and that fires the storage logic in F001_ColumnChanged.
            pceb_Storage.DataSource = bsDetail;
            pceb_Storage.DataMember = "StoCode";
            pceb_Storage.FieldsList = new P001.M010.Fields[] {
                new P001.M010.Fields("StoID","StoID")
                , new P001.M010.Fields("StoName","StoName")
                , new P001.M010.Fields("StoCode","StoCode")
            };
            pceb_Storage.PopupTypeStyle = P001.M010.PopupType.StoragePopupType;
            #endregion

            #region 小数位数定义
            // Each numeric editor gets its own decimal-type code. The quantity and amount footers
            // below use the sum formats of the same codes ("1001" and "1003") and fall back to ""
            // when no format is defined.
            rite_Quantity.DecimalType = "1001";
            rite_Price.DecimalType = "1002";
            rite_Amount.DecimalType = "1003";
            rite_UseQuantity.DecimalType = "1004";

            colGoodsName.SummaryItem.DisplayFormat = "数量合计:";
            colQuantity_Q.SummaryItem.DisplayFormat = ClientUtility.SysOptionManage.GetSumFormat("1001") ?? "";
            colDiscPrice.SummaryItem.DisplayFormat = "金额合计:";
            colAmount_A.SummaryItem.DisplayFormat = ClientUtility.SysOptionManage.GetSumFormat("1003") ?? "";
            #endregion

            #region 商品编码
            popbtn_GCodeCode.DataSource = bsDetail;
            popbtn_GCodeCode.DataMember = "GCodeCode";
            popbtn_GCodeCode.PopupTypeStyle = P001.M030.PopupFormType.Style1;
            // Price and CostPrice both come from the goods' CostPrice. A picked line therefore
            // starts at cost price, and F001_ColumnChanged may then replace that price with a
            // looked-up one.
            popbtn_GCodeCode.FieldsList = new P001.M030.Fields[]{
                new P001.M030.Fields("GCodeID","GCodeID"),
                new P001.M030.Fields("GCodeCode","GCodeCode"),
                new P001.M030.Fields("GoodsName","GoodsName"),
                new P001.M030.Fields("GoodsCode","GoodsCode"),
                new P001.M030.Fields("SizeName","GSCode"),
                new P001.M030.Fields("Price","CostPrice"),
                new P001.M030.Fields("CostPrice","CostPrice"),
                new P001.M030.Fields("Unit","Unit"),
                new P001.M030.Fields("StoID","StoID"),
                new P001.M030.Fields("StoName","StoName"),
                new P001.M030.Fields("StoCode","StoCode"),
            };
            #endregion

            // Attached here, before LoadForm adds GridColumnChanged to the same table, so on each
            // detail change this handler runs first.
            ds.Tables[DetailTableName].ColumnChanged +=
                new DataColumnChangeEventHandler(F001_ColumnChanged);

            #region 控制新单
            if (PermissionManage.Permission("40010999", false))
            {
                // A new sheet is started during setup only when this permission check returns
                // true. The loading constructors then clear it again.
                NewSheet();
            }
            #endregion

            #region 价格系数控制
            //价格系数权限控制
            GridColumn colPrice = gv_Detail.Columns["Price"];

            //价格系数权限控制
            GridColumn colDKisc = gv_Detail.Columns["Discount"];

            //价格系数权限控制
            GridColumn colDPrice = gv_Detail.Columns["DiscPrice"];

            //价格系数权限控制
            GridColumn colAmount = gv_Detail.Columns["Amount"];

            // One permission check sets all four price, discount, discounted-price and amount
            // columns: they are either all visible or all hidden.
            colAmount.Visible
                = colDPrice.Visible
                = colDKisc.Visible
                = colPrice.Visible = PermissionManage.Permission("40010022", false);
            #endregion
        }

        /// <summary>表格数据变化更新的函数</summary>
        private void F001_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (!flag)
            {
                if (e.Column.ColumnName == "GCodeCode")
                {
                    if (e.Row["GCodeCode"].ToString() != "")
                    {
                        flag = true;
                        // Stores codes in upper case, so "ab12" is saved as "AB12".
                        e.Row["GCodeCode"] = e.Row["GCodeCode"].ToString().ToUpper();
                    }
                }

                if (e.Column.ColumnName == "StoCode")
                {
                    if (e.Row["StoCode"].ToString() != "")
                    {
                        flag = true;
                        foreach (DataRow dr in ds.Tables[DetailTableName].Select("StoCode is null or StoCode=''"))
                        {
                            dr["StoID"] = e.Row["StoID"];
                            dr["StoCode"] = e.Row["StoCode"];
                            dr["StoName"] = e.Row["StoName"];
                        }
                    }
                }

                if (e.Column.ColumnName == "GCodeCode" || e.Column.ColumnName == "StoCode")
                {
                    // A price is looked up only when the line has both a goods id and a storage id
                    // above zero. A line with only one of them keeps its current price.
                    if (!e.Row.IsNull("GCodeID") && !e.Row.IsNull("StoID") && int.Parse(e.Row["GCodeID"].ToString()) > 0 && int.Parse(e.Row["StoID"].ToString()) > 0)
                    {
                        // Gathers the prices of StatusID 1 receive lines and StatusID 1
                        // price-difference lines for this goods and storage, and takes the one
                        // with the latest AccDate. A price-difference line always counts as
                        // discount 100.
                        string strMsg = string.Format(" select top 1 * from( select Price, Discount, AccDate from SYSAFEN_BuyReceiveDetail " +
                                                    " left join SYSAFEN_BuyReceiveSheet on SYSAFEN_BuyReceiveSheet.SheetID=SYSAFEN_BuyReceiveDetail.SheetID  " +
                                                    " where SYSAFEN_BuyReceiveSheet.StatusID=1 and GCodeID='{0}' and StoID='{1}' " +
                                                    " union select NewPrice Price, 100 Discount, AccDate from SYSAFEN_EntryPriceDiffDetail " +
                                                    " left join SYSAFEN_EntryPriceDiffSheet on SYSAFEN_EntryPriceDiffDetail.SheetID=SYSAFEN_EntryPriceDiffSheet.SheetID " +
                                                    " where SYSAFEN_EntryPriceDiffSheet.StatusID=1 and GCodeID='{0}' and StoID='{1}' " +
                                                    " ) as T order by AccDate desc", e.Row["GCodeID"], e.Row["StoID"]);
                        DataSet ds1 = da.DataSetLoad(User.HostName, "T", strMsg);
                        if (ds1.Tables["T"].Rows.Count > 0)
                        {
                            e.Row["Price"] = ds1.Tables[0].Rows[0]["Price"];
                            e.Row["Discount"] = ds1.Tables[0].Rows[0]["Discount"];
                        }
                        else
                        {
                            // With no history, the line falls back to the cost price copied in by
                            // the goods picker, at discount 100.
                            e.Row["Price"] = e.Row["CostPrice"];
                            e.Row["Discount"] = 100;
                        }
                    }
                }
                // Closes the grid's active in-place editor once the row values have changed.
                gv_Detail.CloseEditor();
                // Lowered even when the event was for an unrelated column, so the next edit is
                // handled.
                flag = false;
            }
        }

        /// <summary>关联单位中的关联单位编码改变的时候同时改变控制识别中往来单位的编码条件</summary>
        private void pceb_RelName_TextChanged(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                DataRowView drv = (DataRowView)bsMain.Current;
                // The RelID comes from the current header row, which the unit picker has already
                // filled.
                pceb_ContactPerson.WhereString = " where RelID = '" + drv["RelID"].ToString() + "'";
                pceb_ContactPerson.FilterString = " RelID = '" + drv["RelID"].ToString() + "'";
                pceb_Address.WhereString = " where RelID = '" + drv["RelID"].ToString() + "'";
                pceb_Address.FilterString = " RelID = '" + drv["RelID"].ToString() + "'";
            }
            else if (pceb_RelName.ValueList.Count > 0)
            {
                DataRowView drv = (DataRowView)bsMain.Current;
                pceb_ContactPerson.WhereString = " where RelID = '" + pceb_RelName.ValueList["RelID"].ToString() + "'";
                pceb_ContactPerson.FilterString = " RelID = '" + pceb_RelName.ValueList["RelID"].ToString() + "'";
                pceb_Address.WhereString = " where RelID = '" + pceb_RelName.ValueList["RelID"].ToString() + "'";
                pceb_Address.FilterString = " RelID = '" + pceb_RelName.ValueList["RelID"].ToString() + "'";
            }
            else
            {
                // With no header row and no picked unit, the pickers go back to the RelID '-1'
                // limit set in InitData.
                pceb_ContactPerson.WhereString = " where RelID = '-1'";
                pceb_ContactPerson.FilterString = " RelID = '-1'";
                pceb_Address.WhereString = " where RelID = '-1'";
                pceb_Address.FilterString = " RelID = '-1'";
            }
        }

        /// <summary>
        /// Attaches the event handlers once the form is built and then applies control state. The
        /// detail table ends up with two ColumnChanged handlers: F001_ColumnChanged from InitData,
        /// then GridColumnChanged.
        /// </summary>
        public override void LoadForm()
        {
            //增加状态改变时间
            icbe_Status.EditValueChanged += new EventHandler(icbe_Status_EditValueChanged);

            //往来单位改变事件
            pceb_RelName.TextChanged += new EventHandler(pceb_RelName_TextChanged);

            txt_SheetCode.ButtonClick +=new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(SheetCode_ButtonClick);

            ds.Tables[MainTableName].ColumnChanged +=
                new DataColumnChangeEventHandler(GridColumnChanged);

            ds.Tables[DetailTableName].ColumnChanged +=
                new DataColumnChangeEventHandler(GridColumnChanged);

            // RowChanged and RowDeleted share one handler; RemoveAllTableRowEvents and
            // AddAllTableRowEvents detach and reattach exactly these two subscriptions.
            ds.Tables[DetailTableName].RowChanged +=
                new DataRowChangeEventHandler(DetailRowChangedDeleted);

            ds.Tables[DetailTableName].RowDeleted +=
                new DataRowChangeEventHandler(DetailRowChangedDeleted);

            pceb_SaleTypeName.TextChanged += new EventHandler(pceb_SaleTypeName_TextChanged);

            InitControl();

            txt_SheetCode.Focus();

            //Enter移动
            KeyPress += new KeyPressEventHandler(F001_KeyPress);
            gv_Detail.KeyDown += new KeyEventHandler(FormKeyDown);

            //将子表数据跟换为当前选定的父表数据【用于单据管理调用单据修改】
            bsMain.PositionChanged += new EventHandler(bsMain_PositionChanged);
            SetControl();
        }

        /// <summary>业务类型改变事件</summary>
        private void pceb_SaleTypeName_TextChanged(object sender, EventArgs e)
        {
            // A null Current casts to null, so the check below handles a form with no header row.
            DataRowView drvMain = (DataRowView)bsMain.Current;
            if (drvMain != null && drvMain["SaleTypeID"].ToString() == "2")
            {
                pceb_MonthName.Text = "";
                txt_MonthName.Text = "";
            }
        }

        ///<summary>BindingSource中Current发生改变</summary>
        private void bsMain_PositionChanged(object sender, EventArgs e)
        {
            ReadDetail();
        }

        ///<summary>Enter</summary>
        private void F001_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter is turned into Tab, so it moves focus to the next control instead of
            // confirming.
            if (e.KeyChar == (char)13)//当该键按下时【13对应Enter】  
            {
                SendKeys.Send("{TAB}");
            }
        }

        ///<summary>移除Detail表行事件</summary>
        public override void RemoveAllTableRowEvents()
        {
            ds.Tables[DetailTableName].RowChanged -= DetailRowChangedDeleted;

            ds.Tables[DetailTableName].RowDeleted -= DetailRowChangedDeleted;
        }

        ///<summary>增加Detail表行事件</summary>
        public override void AddAllTableRowEvents()
        {
            ds.Tables[DetailTableName].RowChanged
                += new DataRowChangeEventHandler(DetailRowChangedDeleted);

            ds.Tables[DetailTableName].RowDeleted
                += new DataRowChangeEventHandler(DetailRowChangedDeleted);
        }
    }
}
