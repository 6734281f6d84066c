/*
 * Edits a sheet made of one header row and its detail rows, held in a typed dataset. Header fields
 * are bound to editors and the detail rows are shown in a grid. Each constructor builds the
 * controls and runs InitData, which creates the data access object, binds bsMain to the header
 * table and bsDetail to the header-to-detail relation, and sets up the lookup popups; the
 * constructor may then load one sheet by ID or copy a caller's dataset. LoadForm then hooks the
 * change, key and position events. Detail rows are fetched per sheet only when first needed, and
 * changing a row's goods code or storage looks up the latest price from the server.
 */
#region Using

using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using ClientSys;
using ClientUtility;
using DevReport;
using DevExpress.XtraEditors;
using P001.M010;
using P001.M030;
using P001.M080;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using HX.PublicModule;
using DevExpress.Utils;
using Fields = P001.M010.Fields;

#endregion

namespace P040.M030
{
    public partial class F001 : FormBase
    {
        #region 控件

        private DevExpress.XtraGrid.GridControl gc_Detail;
        private DevExpress.XtraGrid.Views.Grid.GridView gv_Detail;
        private DevExpress.XtraEditors.PanelControl pc_Main;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ButtonEdit txt_SheetCode;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl11;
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
        private P001.M010.PopupContainerEditBase pceb_MonthName;
        private P001.M010.PopupContainerEditBase pceb_RelName;
        private P001.M010.PopupContainerEditBase pceb_Address;
        private P001.M010.PopupContainerEditBase pceb_ContactPerson;
        private DevExpress.XtraGrid.Columns.GridColumn colGCodeCode;
        private DevExpress.XtraGrid.Columns.GridColumn colGoodsName;
        private DevExpress.XtraGrid.Columns.GridColumn colUnit;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscount;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colStoName;
        private DevExpress.XtraGrid.Columns.GridColumn colShowOrder;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colEasy;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btn_Easy;
        private P001.M010.RepositoryItemPopupContainerEditBase pceb_Storage;
        private P001.M030.RepositoryItemButtonEditBase popbtn_GCodeCode;
        private DevExpress.XtraEditors.PopupContainerControl pop_Func;
        private DevExpress.XtraEditors.SimpleButton btn_Clear;
        private DevExpress.XtraEditors.SimpleButton btn_ResetStorage;
        private DevExpress.XtraEditors.SimpleButton btn_Tracking;
        private DevExpress.XtraEditors.SimpleButton btn_ViewError;
        private DevExpress.XtraEditors.SimpleButton btn_ViewEvent;
        private DevExpress.XtraEditors.SimpleButton btn_DeleteZero;
        private DevExpress.XtraEditors.SimpleButton btn_ResetNO;
        private DevExpress.XtraEditors.PopupContainerControl pop_Send;
        private DevExpress.XtraEditors.SimpleButton btn_SendFromCase;
        private DevExpress.XtraEditors.SimpleButton btn_SendFromGoods;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btn_Copy;
        private DevExpress.XtraEditors.PopupContainerEdit btn_Func;
        private DevExpress.XtraEditors.PopupContainerEdit btn_Send;
        private DevExpress.XtraEditors.SimpleButton btn_Cancel;
        private DevExpress.XtraEditors.SimpleButton btn_Print;
        private DevExpress.XtraEditors.SimpleButton btn_UndoCancel;
        private DevExpress.XtraEditors.SimpleButton btn_OK;
        private DevExpress.XtraEditors.SimpleButton btn_SizeView;
        private DevExpress.XtraEditors.SimpleButton btn_IsComplete;
        private P001.M080.RepositoryItemTextEditDecimal rite_Price;
        private P001.M080.RepositoryItemTextEditDecimal rite_UseQuantity;
        private P001.M080.RepositoryItemTextEditDecimal rite_Quantity;
        private P001.M080.RepositoryItemTextEditDecimal rite_Amount;
        private DevExpress.XtraGrid.Columns.GridColumn colGoodsCode;
        private DevExpress.XtraGrid.Columns.GridColumn colSizeName;
        private DevExpress.XtraEditors.SimpleButton btn_Discount;
        private DevExpress.XtraGrid.Columns.GridColumn colStoCode;
        private DevExpress.XtraEditors.TextEdit txt_RelName;
        private DevExpress.XtraEditors.TextEdit txt_SaleTypeName;
        private DevExpress.XtraEditors.TextEdit txt_MonthName;
        private DevExpress.XtraEditors.SimpleButton btn_SendFromSto;
        private DevExpress.XtraGrid.Columns.GridColumn colRefCount;
        private DevExpress.XtraGrid.Columns.GridColumn colRefSheetTypeID;
        private DevExpress.XtraGrid.Columns.GridColumn colSheetCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRefQuantity;
        private DevExpress.XtraEditors.SimpleButton btn_UndoOK;
        private DevExpress.XtraEditors.SimpleButton btn_Batch;
        private DevExpress.XtraEditors.SimpleButton btn_ClearStyle;
        private System.Windows.Forms.ContextMenuStrip cms;
        private System.Windows.Forms.ToolStripMenuItem 导出ExcelToolStripMenuItem;
        private DevExpress.XtraGrid.Columns.GridColumn colUseQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.SimpleButton btnDocPrint;
        private DevExpress.XtraEditors.SimpleButton btnPrintView;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit txtSheetPropertyName;
        private P001.M010.PopupContainerEditBase pceb_SheetProperty;
        private DevExpress.XtraEditors.SimpleButton btnRefUseQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region 变量定义

        /// <summary>
        /// Filled from ClientSys.User in InitData; Convert.ToInt32 there throws if the user's
        /// StorageID is not numeric.
        /// </summary>
        private int defaultstoid = -1;
        private string defaultstoname = "";
        private string defaultstocode = "";
        private bool yollowbl = false;
        /// <summary>
        /// bsMain follows the header table; bsDetail is chained to it through the relation, so the
        /// grid only lists the current header's detail rows.
        /// </summary>
        private BindingSource bsMain = new BindingSource();
        private BindingSource bsDetail = new BindingSource();
        DevReport.MessageBoxForm msgForm = null;
        private P001.M070.F001 frm = null;
        private P001.M130.F001 frmBatch = null;

        #endregion

        #region 自定义函数集

        public F001()
        {
            this.InitializeComponent();
            this.InitData();
        }

        /// <summary>
        /// Opens on a copy of another form's data. After InitData, the caller's rows are merged
        /// into this form's own dataset and the position is copied by index, so it points at the
        /// same sheet only while both header tables keep the same row order.
        /// </summary>
        public F001(DSF001 ds, BindingSource bs)
        {
            this.InitializeComponent();
            this.InitData();

            // Cleared first so the merged rows are the only ones, whatever InitData left in ds.
            this.ds.Clear();
            this.ds.Merge(ds);
            this.bsMain.Position = bs.Position;

            // Loads detail rows for the now-current header only if the merged data holds none for
            // it.
            ReadDetail();

            // Called directly with null arguments to apply the current StatusID to the form at
            // once, so the handler must accept a null sender and null args.
            icbe_Status_EditValueChanged(null, null);
        }

        /// <summary>
        /// Opens one stored sheet by its ID: header first, then its detail rows.
        /// </summary>
        public F001(string SheetID)
        {
            this.InitializeComponent();
            this.InitData();
            ReadHeader(SheetID);
        }

        /// <summary>
        /// Replaces everything in ds with the single header row for SheetID, joined to display
        /// names and codes for maker, auditor, sale type, month, related unit and sheet property,
        /// then reloads its detail rows. Single quotes in SheetID are doubled so the value stays
        /// inside the string literal, e.g. O'B becomes O''B, and a null ID is sent as an empty
        /// string.
        /// </summary>
        private void ReadHeader(string SheetID)
        {
            string SelectCommandText = "Select SYSAFEN_BuyApplySheet.*,Maker.UserName AS MakerName,Auditor.UserName AS AuditorName,BD_SaleType.Name AS SaleTypeName,BD_SaleType.Code AS SaleTypeCode,BCT_ContractMonth.MonthName,BCT_ContractMonth.MonthCode,FOT_RelatedUnit.RelCode RelCode,FOT_RelatedUnit.RelName RelName, BD_SheetProperty.Code SheetPropertyCode,BD_SheetProperty.Name SheetPropertyName  from SYSAFEN_BuyApplySheet  left join FOT_User AS Maker on SYSAFEN_BuyApplySheet.MakerID = Maker.UserID  left join FOT_User AS Auditor on SYSAFEN_BuyApplySheet.AuditorID = Auditor.UserID  left join BD_SaleType on SYSAFEN_BuyApplySheet.SaleTypeID = BD_SaleType.ID  left join BCT_ContractMonth on SYSAFEN_BuyApplySheet.MonthID = BCT_ContractMonth.MonthID  left join FOT_RelatedUnit on SYSAFEN_BuyApplySheet.RelID = FOT_RelatedUnit.RelID left join BD_SheetProperty on BD_SheetProperty.ID=SYSAFEN_BuyApplySheet.SheetPropertyID  where SheetID = '" + (SheetID ?? "").Replace("'", "''") + "' Order by SYSAFEN_BuyApplySheet.SheetID desc";
            // DataSet.Clear empties every table, detail and event rows included, so the ReadDetail
            // call below is what refills the detail.
            ds.Clear();
            ds.Merge(da.DataSetLoad(ClientSys.User.HostName, "SYSAFEN_BuyApplySheet", SelectCommandText));
            ReadDetail(SheetID);
        }

        /// <summary>
        /// Reloads only the header row for SheetID and does not fetch detail rows. An ID of "-1"
        /// returns before ds is cleared, so the current data stays. Exceptions are caught without
        /// any message, unlike ReadDetail.
        /// </summary>
        private void ReadHeader_Refurbish(string SheetID)
        {
            try
            {
                if (SheetID == "-1")
                    return;

                ds.Clear();
                string SelectCommandText = "Select SYSAFEN_BuyApplySheet.*,Maker.UserName AS MakerName,Auditor.UserName AS AuditorName,BD_SaleType.Name AS SaleTypeName,BD_SaleType.Code AS SaleTypeCode,BCT_ContractMonth.MonthName,BCT_ContractMonth.MonthCode,FOT_RelatedUnit.RelCode RelCode,FOT_RelatedUnit.RelName RelName, BD_SheetProperty.Code SheetPropertyCode,BD_SheetProperty.Name SheetPropertyName  from SYSAFEN_BuyApplySheet  left join FOT_User AS Maker on SYSAFEN_BuyApplySheet.MakerID = Maker.UserID  left join FOT_User AS Auditor on SYSAFEN_BuyApplySheet.AuditorID = Auditor.UserID  left join BD_SaleType on SYSAFEN_BuyApplySheet.SaleTypeID = BD_SaleType.ID  left join BCT_ContractMonth on SYSAFEN_BuyApplySheet.MonthID = BCT_ContractMonth.MonthID  left join FOT_RelatedUnit on SYSAFEN_BuyApplySheet.RelID = FOT_RelatedUnit.RelID left join BD_SheetProperty on BD_SheetProperty.ID=SYSAFEN_BuyApplySheet.SheetPropertyID  where SheetID = '" + (SheetID ?? "").Replace("'", "''") + "' Order by SYSAFEN_BuyApplySheet.SheetID desc";
                ds.Merge(da.DataSetLoad(ClientSys.User.HostName, "SYSAFEN_BuyApplySheet", SelectCommandText));
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Loads detail rows for the current header on demand; it is called from
        /// bsMain_PositionChanged and from the copy constructor. A row in Added state is skipped
        /// because it has not been saved, so the server has nothing for it. A saved sheet is
        /// fetched only when the detail table has no rows with its SheetID, so returning to a sheet
        /// neither refetches it nor overwrites edits made to its details.
        /// </summary>
        private void ReadDetail()
        {
            if (bsMain.Current != null)
            {
                DataRowView drvTemp = (DataRowView)bsMain.Current;
                //如果原来详细表里面有相同的SheetID的数据,这里不再调用Read_Detail
                if (drvTemp.Row.RowState != DataRowState.Added)
                {
                    DataRow[] drsDetail = ds.Tables[DetailTableName].Select("SheetID='" + drvTemp["SheetID"].ToString() + "'");
                    if (drsDetail.Length == 0) 
                    {
                        ReadDetail(drvTemp["SheetID"].ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Runs the stored procedure with SheetID as its only parameter and lets it fill ds. Errors
        /// are shown in a message box and not rethrown, so callers carry on with whatever ds holds.
        /// </summary>
        private void ReadDetail(string SheetID)
        {
            try
            {
                {

                    ArrayList alParamterName = new ArrayList();
                    alParamterName.Add("@SheetID");
                    ArrayList alParamterValue = new ArrayList();
                    alParamterValue.Add(SheetID);
                    // The grid is detached while the stored procedure fills the dataset and
                    // reattached in finally. That way it is bound again even when the load throws,
                    // and the error itself is shown.
                    this.gc_Detail.DataSource = null;

                    ClientUtility.DataManage.DataExport(ds, "[Search_40030]", alParamterName, alParamterValue);

                    // Accepting changes marks this sheet's loaded rows as unchanged, so data just
                    // read from the server is not treated as pending edits, while other sheets'
                    // edits stay pending. Its header is included because the fill can touch it too.
                    foreach (DataRow drLoaded in ds.Tables[DetailTableName].Select("SheetID='" + SheetID + "'"))
                        drLoaded.AcceptChanges();
                    foreach (DataRow drLoaded in ds.Tables[MainTableName].Select("SheetID='" + SheetID + "'"))
                        drLoaded.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                this.gc_Detail.DataSource = this.bsDetail;
            }

        }

        /// <summary>
        /// Each constructor calls this right after InitializeComponent, before any sheet is loaded.
        /// The base-class properties set first (table list, main and detail table names, binding
        /// sources and grid views) name what the shared sheet logic works on. The detail
        /// ColumnChanged handler is attached here, once per form.
        /// </summary>
        public override void InitData()
        {
            SheetName = "40030、采购退货申请单";

            this.Name = "F001";
            this.FormCheckOut = true;
            this.Tables = new string[] { "SYSAFEN_BuyApplySheet", "SYSAFEN_BuyApplyDetail", "BP_SheetEvent" };
            this.MainTableName = "SYSAFEN_BuyApplySheet";
            this.DetailTableName = "SYSAFEN_BuyApplyDetail";
            this.BindingSourceObjs = new object[] { bsMain, bsDetail };
            this.GridViewObjs = new object[] { gv_Detail };

            defaultstoid = Convert.ToInt32(ClientSys.User.StorageID);
            defaultstoname = ClientSys.User.StorageName;
            defaultstocode = ClientSys.User.StorageCode;
            // da and ds must exist before anything below binds to ds or reads its tables.
            da = ClientSys.User.RemotingFactory.CreatePDataAccess();
            ds = new DSF001();

            this.bsMain.DataSource = ds;
            this.bsMain.DataMember = MainTableName;

            // Binding bsDetail to bsMain with the relation name, rather than to the detail table,
            // is what limits the grid to the current header's rows and gives new grid rows the
            // parent's SheetID.
            this.bsDetail.DataSource = bsMain;
            this.bsDetail.DataMember = "SYSAFEN_BuyApplySheet_SYSAFEN_BuyApplyDetail";
            this.gc_Detail.DataSource = this.bsDetail;
            this.gv_Detail.CustomDrawCell += gv_Detail_CustomDrawCell;

            #region  初始化控件
            //主表数据项
            this.txt_RelName.DataBindings.Add(new Binding("Text", bsMain, "RelName", true));
            this.txt_SaleTypeName.DataBindings.Add(new Binding("Text", bsMain, "SaleTypeName", true));
            this.txt_MonthName.DataBindings.Add(new Binding("Text", bsMain, "MonthName", true));
            this.txtSheetPropertyName.DataBindings.Add(new Binding("Text", bsMain, "SheetPropertyName", true));

            // Dates, the check box and the status bind EditValue rather than Text, so these
            // editors exchange typed values with the row; formatting is enabled on every binding.
            this.de_PeriodDate.DataBindings.Add(new Binding("EditValue", bsMain, "PeriodDate", true));
            this.de_SheetDate.DataBindings.Add(new Binding("EditValue", bsMain, "SheetDate", true));
            this.ce_IsConfirm.DataBindings.Add(new Binding("EditValue", bsMain, "IsConfirm", true));
            this.icbe_Status.DataBindings.Add(new Binding("EditValue", bsMain, "StatusID", true));
            this.txt_AuditorName.DataBindings.Add(new Binding("Text", bsMain, "AuditorName", true));
            this.txt_Description.DataBindings.Add(new Binding("Text", bsMain, "Description", true));
            this.txt_MakerName.DataBindings.Add(new Binding("Text", bsMain, "MakerName", true));
            this.txt_MyRef.DataBindings.Add(new Binding("Text", bsMain, "MyRef", true));
            this.txt_Remark.DataBindings.Add(new Binding("Text", bsMain, "Remark", true));
            this.txt_SheetCode.DataBindings.Add(new Binding("Text", bsMain, "SheetCode", true));
            this.txt_YourRef.DataBindings.Add(new Binding("Text", bsMain, "YourRef", true));

            //popupcontainer
            this.pceb_MonthName.DataSource = bsMain;
            // FieldsList names the ID, name and code columns for each popup; the name columns are
            // the same ones the read-only text boxes above display.
            this.pceb_MonthName.DataMember = "MonthCode";
            this.pceb_MonthName.FieldsList = new Fields[]{
                new Fields("MonthID","MonthID"),
                new Fields("MonthName","MonthName"),
                new Fields("MonthCode","MonthCode")
            };
            this.pceb_MonthName.PopupTypeStyle = PopupType.Buy_BuyApplySheet;

            this.pceb_RelName.DataSource = bsMain;
            this.pceb_RelName.DataMember = "RelCode";
            //要联动的地方 
            this.pceb_RelName.FieldsList = new Fields[]{
                new Fields("RelID","RelID"),
                new Fields("RelName","RelName"),
                new Fields("RelCode","RelCode"),
                new Fields("ContactPerson","ContactName"),
                new Fields("Address","AddressName")};
            this.pceb_RelName.PopupTypeStyle = PopupType.BCT_0101;

            this.pceb_ContactPerson.DataSource = bsMain;
            this.pceb_ContactPerson.DataMember = "ContactPerson";
            this.pceb_ContactPerson.FieldsList = new Fields[]{
                new Fields("ContactPerson","ContactName")
            };
            this.pceb_ContactPerson.PopupTypeStyle = PopupType.FOT_RelatedUnitLinkman;
            // The contact and address lookups start with the RelID = '-1' condition, which
            // pceb_RelName_TextChanged replaces with the chosen unit's RelID. The same condition
            // is kept twice, with and without the where keyword, and both forms are always
            // rewritten together.
            this.pceb_ContactPerson.FilterString = " RelID = '-1'";
            this.pceb_ContactPerson.WhereString = " where RelID = '-1'";

            this.pceb_Address.DataSource = bsMain;
            this.pceb_Address.DataMember = "Address";
            this.pceb_Address.FieldsList = new Fields[]{
                new Fields("Address","AddressName")
            };
            this.pceb_Address.PopupTypeStyle = PopupType.FOT_RelatedUnitAddress;
            this.pceb_Address.FilterString = " RelID = '-1'";
            this.pceb_Address.WhereString = " where RelID = '-1'";

            this.pceb_SaleTypeName.DataSource = bsMain;
            this.pceb_SaleTypeName.DataMember = "SaleTypeCode";
            this.pceb_SaleTypeName.FieldsList = new Fields[]{
                new Fields("SaleTypeID","ID"),
                new Fields("SaleTypeName","Name"),
                new Fields("SaleTypeCode","Code")};
            this.pceb_SaleTypeName.PopupTypeStyle = PopupType.BD_SaleType;

            this.pceb_SheetProperty.DataSource = bsMain;
            this.pceb_SheetProperty.DataMember = "SheetPropertyCode";
            this.pceb_SheetProperty.FieldsList = new Fields[]{
                new Fields("SheetPropertyID","ID"),
                new Fields("SheetPropertyName","Name"),
                new Fields("SheetPropertyCode","Code")};
            this.pceb_SheetProperty.PopupTypeStyle = PopupType.BD_SheetProperty;

            // Storage editor for grid rows. Its field list includes StoCode, and once a StoCode
            // value reaches a detail row, F001_ColumnChanged copies that storage to the rows that
            // have none.
            this.pceb_Storage.DataSource = bsDetail;
            this.pceb_Storage.DataMember = "StoName";
            this.pceb_Storage.FieldsList = new Fields[]{
                new Fields("StoID","StoID"),
                new Fields("StoName","StoName"),
                new Fields("StoCode","StoCode")};
            this.pceb_Storage.PopupTypeStyle = PopupType.OnlyStorage;

            // Each decimal editor gets its own type code. The quantity and amount summaries below
            // are formatted with the same codes as their editors, 1001 and 1003.
            this.rite_Quantity.DecimalType = "1001";
            this.rite_Price.DecimalType = "1002";
            this.rite_Amount.DecimalType = "1003";
            this.rite_UseQuantity.DecimalType = "1004";

            // The goods-name and discount-price summaries carry only label text. For the two
            // totals, a null format from GetSumFormat becomes an empty string.
            this.colGoodsName.SummaryItem.DisplayFormat ="数量合计:" ;
            this.colQuantity.SummaryItem.DisplayFormat = ClientUtility.SysOptionManage.GetSumFormat("1001") ?? "";
            this.colDiscPrice.SummaryItem.DisplayFormat = "金额合计:";
            this.colAmount.SummaryItem.DisplayFormat = ClientUtility.SysOptionManage.GetSumFormat("1003") ?? "";

            this.popbtn_GCodeCode.DataSource = bsDetail;
            this.popbtn_GCodeCode.DataMember = "GCodeCode";
            this.popbtn_GCodeCode.PopupTypeStyle = PopupFormType.OnlyDefectGoodsGrid;
            // Price, FlatPrice and CostPrice are all paired with CostPrice. FlatPrice is the value
            // F001_ColumnChanged falls back to when the server has no earlier price for the goods
            // and storage.
            this.popbtn_GCodeCode.FieldsList = new P001.M030.Fields[]{
                new P001.M030.Fields("GCodeID","GCodeID"),
                new P001.M030.Fields("GCodeCode","GCodeCode"),
                new P001.M030.Fields("GoodsName","GoodsName"),
                new P001.M030.Fields("GoodsCode","GoodsCode"),
                new P001.M030.Fields("SizeName","GSCode"),
                new P001.M030.Fields("Price","CostPrice"),
                new P001.M030.Fields("FlatPrice","CostPrice"),
                new P001.M030.Fields("CostPrice","CostPrice"),
                new P001.M030.Fields("Unit","Unit"),
                new P001.M030.Fields("StoID","StoID"),
                new P001.M030.Fields("StoName","StoName"),
                new P001.M030.Fields("StoCode","StoCode")
            };

            // Attached once here. LoadForm adds GridColumnChanged to the same event, so both
            // handlers run on every detail column change.
            ds.Tables[DetailTableName].ColumnChanged += new DataColumnChangeEventHandler(F001_ColumnChanged);
            // When the 40030999 permission check passes, the form starts on a new sheet.
            if(ClientUtility.PermissionManage.Permission("40030999",false))
            {
                this.NewSheet();
            }

            // The chained assignment gives all four price columns the single result of the
            // 40030022 check, so they are shown or hidden together.
            this.gv_Detail.Columns["Price"].Visible = this.gv_Detail.Columns["Discount"].Visible = this.gv_Detail.Columns["DiscPrice"].Visible = this.gv_Detail.Columns["Amount"].Visible = ClientUtility.PermissionManage.Permission("40030022", false);

            #endregion
        }

        /// <summary>
        /// Upper-cases goods codes, spreads a chosen storage to detail rows without one, and
        /// refreshes Price and Discount when a row's goods code or storage changes.
        /// </summary>
        private void F001_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // The flag stops re-entry. Writing to GCodeCode, StoCode, Price or Discount below
            // raises ColumnChanged again on this table, and without the guard the handler would
            // call itself over and over. The flag is cleared at the end of the outer call, so the next
            // user edit is handled normally.
            if(!flag)
            {
                if (e.Column.ColumnName == "GCodeCode")
                {
                    // Only non-empty codes are changed: e.g. "ab12" is written back as "AB12", and
                    // the ColumnChanged raised by that write is blocked by the flag.
                    if (e.Row["GCodeCode"].ToString() != "")
                    {
                        flag = true;
                        e.Row["GCodeCode"] = e.Row["GCodeCode"].ToString().ToUpper();
                    }
                }
                if (e.Column.ColumnName == "StoCode")
                {
                    if (e.Row["StoCode"].ToString() != "")
                    {
                        flag = true;
                        // Every detail row in the table with a null or empty StoCode takes this
                        // row's storage ID, name and code, not just the rows of the current sheet.
                        // Example: with three rows, two of them lacking storage, setting the
                        // storage on the first fills in the other two.
                        DataRow[] drs = ds.Tables[DetailTableName].Select("StoCode is null or StoCode=''");
                        foreach (DataRow temp in drs)
                        {
                            temp["StoID"] = e.Row["StoID"];
                            temp["StoName"] = e.Row["StoName"];
                            temp["StoCode"] = e.Row["StoCode"];
                        }
                    }
                }

                if (e.Column.ColumnName == "GCodeCode" || e.Column.ColumnName == "StoCode")
                {
                    // GCodeID and StoID must both be non-null and above zero before the server is
                    // asked; a value that is not an integer makes int.Parse throw.
                    if (!e.Row.IsNull("GCodeID") && !e.Row.IsNull("StoID") && int.Parse(e.Row["GCodeID"].ToString()) > 0 && int.Parse(e.Row["StoID"].ToString()) > 0)
                    {
                        // Takes the most recent price for this goods and storage, by AccDate, from
                        // status-1 receive details and status-1 price-difference details, counting
                        // the latter with discount 100. Example: a receive at 50 with discount 90,
                        // followed later by a price difference of 48, gives Price 48 and Discount
                        // 100.
                        string sql = string.Format
                            (" select top 1 * from(" + 
                            " select Price, Discount, AccDate from SYSAFEN_BuyReceiveDetail " + 
                            " left join SYSAFEN_BuyReceiveSheet on SYSAFEN_BuyReceiveSheet.SheetID=SYSAFEN_BuyReceiveDetail.SheetID " + 
                            "  where SYSAFEN_BuyReceiveSheet.StatusID=1 and GCodeID='{0}' and StoID='{1}' " + 
                            " union" + 
                            " select NewPrice Price, 100 Discount, AccDate from SYSAFEN_EntryPriceDiffDetail " + 
                            " left join SYSAFEN_EntryPriceDiffSheet on SYSAFEN_EntryPriceDiffDetail.SheetID=SYSAFEN_EntryPriceDiffSheet.SheetID " + 
                            " where SYSAFEN_EntryPriceDiffSheet.StatusID=1 and GCodeID='{0}' and StoID='{1}' " + 
                            " ) as T order by AccDate desc" , e.Row["GCodeID"], e.Row["StoID"]);


                        System.Data.DataSet ds_Temp = da.DataSetLoad(ClientSys.User.HostName, "T", sql);
                        if (ds_Temp.Tables["T"].Rows.Count>0)
                        {
                            e.Row["Price"] = ds_Temp.Tables[0].Rows[0]["Price"];
                            e.Row["Discount"] = ds_Temp.Tables[0].Rows[0]["Discount"];
                        }
                        else
                        {
                            // No earlier price was found, so the row falls back to FlatPrice,
                            // which the goods popup pairs with CostPrice, and a discount of 100.
                            e.Row["Price"] = e.Row["FlatPrice"];
                            e.Row["Discount"] = 100;
                        }

                    }
               }

                // The active grid editor is closed before the flag is cleared for the next change.
                this.gv_Detail.CloseEditor();
                flag = false;
            }
        }
        /// <summary>
        /// Points the contact and address lookups at the related unit now chosen. RelID comes from
        /// the current header row, or from the popup's own ValueList when there is no current row,
        /// and falls back to the RelID = '-1' condition from InitData when neither has one.
        /// </summary>
        private void pceb_RelName_TextChanged(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                DataRowView dr = (DataRowView)bsMain.Current;
                this.pceb_ContactPerson.WhereString = " where RelID = '" + dr["RelID"].ToString() + "'";
                this.pceb_ContactPerson.FilterString = " RelID = '" + dr["RelID"].ToString() + "'";
                this.pceb_Address.WhereString = " where RelID = '" + dr["RelID"].ToString() + "'";
                this.pceb_Address.FilterString = " RelID = '" + dr["RelID"].ToString() + "'";

            }
            else
            {
                if (this.pceb_RelName.ValueList.Count > 0)
                {
                    this.pceb_ContactPerson.WhereString = " where RelID = '" + this.pceb_RelName.ValueList["RelID"].ToString() + "'";
                    this.pceb_ContactPerson.FilterString = " RelID = '" + this.pceb_RelName.ValueList["RelID"].ToString() + "'";
                    this.pceb_Address.WhereString = " where RelID = '" + this.pceb_RelName.ValueList["RelID"].ToString() + "'";
                    this.pceb_Address.FilterString = " RelID = '" + this.pceb_RelName.ValueList["RelID"].ToString() + "'";
                }
                else
                {
                    this.pceb_ContactPerson.WhereString = " where RelID = '-1'";
                    this.pceb_ContactPerson.FilterString = " RelID = '-1'";
                    this.pceb_Address.WhereString = " where RelID = '-1'";
                    this.pceb_Address.FilterString = " RelID = '-1'";
                }
            }
        }

        /// <summary>
        /// Hooks the events after InitData has loaded data and bound the controls, so none of that
        /// setup goes through these handlers. Detail RowChanged and RowDeleted are added here and
        /// toggled by the remove/add methods below, which must stay paired or the handler ends up
        /// attached twice.
        /// </summary>
        public override void LoadForm()
        {
            this.pceb_RelName.TextChanged += new EventHandler(pceb_RelName_TextChanged);
            this.icbe_Status.EditValueChanged += new EventHandler(icbe_Status_EditValueChanged);
            this.txt_SheetCode.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(SheetCode_ButtonClick);
            this.ds.Tables[MainTableName].ColumnChanged += new DataColumnChangeEventHandler(GridColumnChanged);
            this.ds.Tables[DetailTableName].ColumnChanged += new DataColumnChangeEventHandler(GridColumnChanged);
            this.ds.Tables[DetailTableName].RowChanged += new DataRowChangeEventHandler(DetailRowChangedDeleted);
            this.ds.Tables[DetailTableName].RowDeleted += new DataRowChangeEventHandler(DetailRowChangedDeleted);
            pceb_SaleTypeName.TextChanged += new EventHandler(pceb_SaleTypeName_TextChanged);
            // InitControl runs after the status handler is hooked, so setting a default StatusID
            // on an empty form can go through icbe_Status_EditValueChanged.
            InitControl();
            this.txt_SheetCode.Focus();
            this.KeyPress += new KeyPressEventHandler(F001_KeyPress);
            this.gv_Detail.KeyDown += new KeyEventHandler(FormKeyDown);
            // From here on, every move to another header row triggers the on-demand detail load.
            bsMain.PositionChanged += new EventHandler(bsMain_PositionChanged);
            SetControl();
        }

        /// <summary>
        /// When the current header's SaleTypeID reads as 2, the month popup and month text are
        /// cleared. Any other type, or having no current row, leaves them as they are.
        /// </summary>
        private void pceb_SaleTypeName_TextChanged(object sender, EventArgs e)
        {
            DataRowView dr = (DataRowView)bsMain.Current;
            if (dr != null && dr["SaleTypeID"].ToString() == "2")
            {
                this.pceb_MonthName.Text = "";
                this.txt_MonthName.Text = "";
            }
        }

        private void bsMain_PositionChanged(object sender, EventArgs e)
        {
            ReadDetail();
        }

        /// <summary>
        /// Defaults apply only when bsMain has no current row, i.e. no header is loaded:
        /// ClientSys.User.DDate for both dates, the user as maker and status 0. A loaded sheet
        /// keeps its own values.
        /// </summary>
        public void InitControl()
        {
            if (bsMain.Current == null)
            {
                this.de_SheetDate.EditValue = ClientSys.User.DDate;
                this.de_PeriodDate.EditValue = ClientSys.User.DDate;
                this.txt_MakerName.Text = ClientSys.User.UserName;
                this.icbe_Status.EditValue = 0;
            }
        }

        /// <summary>
        /// Set while F001_ColumnChanged writes to detail rows, and cleared at the end of that
        /// handler.
        /// </summary>
        private bool flag = false;

        /// <summary>
        /// Enter (key char 13) is turned into a Tab key press, so Enter moves focus to the next
        /// control.
        /// </summary>
        private void F001_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Detaches only the detail RowChanged and RowDeleted handlers; both ColumnChanged handlers
        /// stay attached. The delegates created here match the ones added in LoadForm by target and
        /// method, so each -= removes one of them.
        /// </summary>
        public override void RemoveAllTableRowEvents()
        {
            ds.Tables[DetailTableName].RowChanged -= new DataRowChangeEventHandler(DetailRowChangedDeleted);
            ds.Tables[DetailTableName].RowDeleted -= new DataRowChangeEventHandler(DetailRowChangedDeleted);
        }
        /// <summary>
        /// Each call adds one more subscription, so calls must pair one-to-one with
        /// RemoveAllTableRowEvents to keep a single handler on each event.
        /// </summary>
        public override void AddAllTableRowEvents()
        {

            ds.Tables[DetailTableName].RowChanged += new DataRowChangeEventHandler(DetailRowChangedDeleted);
            ds.Tables[DetailTableName].RowDeleted += new DataRowChangeEventHandler(DetailRowChangedDeleted);
        }
        #endregion

        #region 事件
        #endregion
    }
}
