/*
 * Edits one purchase-return sheet made of a header row and a grid of detail rows, both held in the
 * typed dataset DSF001. bsMain is bound to the header table, and bsDetail follows the
 * header-to-detail relation, so the grid lists only the lines of the current header. A sheet
 * reaches the dataset in one of two ways: ReadHeader runs a joined header query and then
 * ReadDetail, or the second constructor merges a caller's dataset and copies the caller's
 * position. InitData runs from every constructor and creates ds, da and all bindings before
 * anything else touches them; LoadForm later attaches the remaining event handlers. Edits to
 * detail rows reach F001_ColumnChanged, which uppercases item codes, spreads a storage to rows
 * without one and looks up the latest receiving price, using the flag field to keep its own writes
 * from re-entering it.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using ClientSys;
using ClientUtility;
using DBUtility;
using DevReport;
using HX.PublicModule;
using P001.M010;
using P001.M020;
using P001.M030;
using P001.M040.F001;
using P001.M080;
using P001.M090;
using P001.M520;
using P001.M530;
using RemotingUtility;
using DevExpress.XtraGrid.Columns;

namespace P040.M040
{
    public partial class F001 : FormBase
    {
        #region 窗体变量

        /// <summary>
        /// Designer-created controls. ReadDetail unbinds gc_Detail from bsDetail during each detail
        /// reload and rebinds it afterwards.
        /// </summary>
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
        /// <summary>
        /// Lookup editors for header fields, each bound to bsMain. InitData gives each one the
        /// column it shows (DataMember) and a FieldsList that pairs header columns with lookup
        /// fields.
        /// </summary>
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
        private DevExpress.XtraEditors.LabelControl labelControl9;
        /// <summary>
        /// Storage and item-code lookups used as grid cell editors; unlike the header popups they
        /// are bound to bsDetail, so they read and write the current detail row.
        /// </summary>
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
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton btn_Copy;
        private DevExpress.XtraEditors.PopupContainerEdit btn_Func;
        private DevExpress.XtraEditors.PopupContainerEdit btn_Send;
        private DevExpress.XtraEditors.SimpleButton btn_Cancel;
        private DevExpress.XtraEditors.SimpleButton btn_Print;
        private DevExpress.XtraEditors.SimpleButton btn_UndoCancel;
        private DevExpress.XtraEditors.SimpleButton btn_OK;
        private DevExpress.XtraEditors.SimpleButton btn_SizeView;
        private DevExpress.XtraEditors.SimpleButton btn_Init3PL;
        private DevExpress.XtraEditors.SimpleButton btn_3PL;
        private DevExpress.XtraEditors.SimpleButton btn_3PLOK;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbe_LogisticsStatusID;
        /// <summary>
        /// Decimal cell editors. InitData gives each one a DecimalType key, and the quantity and
        /// amount footer formats are fetched with the same keys, so footer and cells read their
        /// format from one source.
        /// </summary>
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
        private DevExpress.XtraGrid.Columns.GridColumn colRefSheetCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRefCount;
        private DevExpress.XtraGrid.Columns.GridColumn colRefQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colRefSheetTypeID;
        private DevExpress.XtraGrid.Columns.GridColumn colInvQuantity;
        private DevExpress.XtraEditors.SimpleButton btn_UndoOK;
        private DevExpress.XtraEditors.SimpleButton btn_Batch;
        private DevExpress.XtraEditors.SimpleButton btn_ClearStyle;
        private System.Windows.Forms.ContextMenuStrip cms;
        private System.Windows.Forms.ToolStripMenuItem 导出ExcelToolStripMenuItem;
        private DevExpress.XtraGrid.Columns.GridColumn colUseQuantity;
        private DevExpress.XtraEditors.SimpleButton btnDocPrint;
        private DevExpress.XtraEditors.SimpleButton btnPrintView;
        private DevExpress.XtraEditors.TextEdit txtConfirmRemark;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit txtSheetPropertyName;
        private P001.M010.PopupContainerEditBase pceb_SheetProperty;
        private DevExpress.XtraGrid.Columns.GridColumn colBalCostPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colBalAmount;
        private DevExpress.XtraEditors.SimpleButton btnRefUseQuantity;
        private DevExpress.XtraEditors.SimpleButton btn_SendTxt;

        #endregion

        #region 窗体变量

        /// <summary>
        /// Default storage of the logged-in user, copied from User in InitData; the initial -1 and
        /// empty strings apply only until InitData runs.
        /// </summary>
        int defaultstoid = -1;
        string defaultstoname = "";
        string defaultstocode = "";

        #endregion
        
        #region 窗体设计
        /// <summary>
        /// Builds an empty form. If the user holds permission 40040999, InitData already starts a
        /// new sheet.
        /// </summary>
        public F001()
        {
            InitializeComponent();
            InitData();
        }

        /// <summary>
        /// Opens the form on a sheet that is already loaded elsewhere. The caller's dataset is
        /// merged into this form's DSF001, and the current row is picked by copying the caller's
        /// position index, not by SheetID.
        /// </summary>
        public F001(DSF001 ds, BindingSource bs)
        {
            InitializeComponent();
            InitData();
            // Clearing first drops anything InitData put into ds, so after the merge only the
            // caller's rows remain.
            this.ds.Clear();
            this.ds.Merge(ds);
            bsMain.Position = bs.Position;
            // Fetches detail lines only when the merged data holds none for the selected header.
            ReadDetail();
            // Called directly with null sender and args because the EditValueChanged subscription
            // is only added later, in LoadForm.
            icbe_Status_EditValueChanged(null, null);
        }

        /// <summary>
        /// Opens one stored sheet by its SheetID; ReadHeader loads both the header and its details.
        /// </summary>
        public F001(string SheetID)
        {
            InitializeComponent();
            InitData();
            ReadHeader(SheetID);
        }

        /// <summary>
        /// Loads the single header row for SheetID through da, with the maker and auditor user
        /// names and the sale type, contract month, related unit and sheet property names and codes
        /// joined in, then loads its details. The left joins keep the header row even when a
        /// referenced record is missing; in that case the joined name columns are null.
        /// </summary>
        private void ReadHeader(string SheetID)
        {
            // Clearing first means the form holds exactly this one sheet after the call, whatever
            // it showed before.
            ds.Clear();
            
            // Single quotes in SheetID are doubled and null becomes an empty string, so a SheetID
            // of O'1 is sent as 'O''1'. Joined columns are aliased, for example SaleTypeCode and
            // SheetPropertyName, because the popups and text boxes are bound to those alias names.
            string cmdText = "Select SYSAFEN_BuyReturnSheet.*,Maker.UserName AS MakerName,"
                             + "Auditor.UserName AS AuditorName,BD_SaleType.Name AS SaleTypeName,"
                             + "BD_SaleType.Code AS SaleTypeCode,BCT_ContractMonth.MonthName,"
                             + "BCT_ContractMonth.MonthCode,FOT_RelatedUnit.RelName,FOT_RelatedUnit.RelCode"
                             + ",BD_SheetProperty.Code SheetPropertyCode,BD_SheetProperty.Name SheetPropertyName "
                             + "from SYSAFEN_BuyReturnSheet "
                             + " left join FOT_User AS Maker on SYSAFEN_BuyReturnSheet.MakerID = Maker.UserID "
                             + " left join FOT_User AS Auditor on SYSAFEN_BuyReturnSheet.AuditorID = Auditor.UserID "
                             + " left join BD_SaleType on SYSAFEN_BuyReturnSheet.SaleTypeID = BD_SaleType.ID "
                             + " left join BCT_ContractMonth on SYSAFEN_BuyReturnSheet.MonthID = BCT_ContractMonth.MonthID "
                             + " left join FOT_RelatedUnit on SYSAFEN_BuyReturnSheet.RelID = FOT_RelatedUnit.RelID "
                             + "left join BD_SheetProperty on BD_SheetProperty.ID=SYSAFEN_BuyReturnSheet.SheetPropertyID "
                             + "where SheetID = '" + (SheetID ?? "").Replace("'", "''") + "' Order by SYSAFEN_BuyReturnSheet.SheetID desc";
            // The load is named MainTableName so that Merge can match the typed header table by
            // name.
            ds.Merge(da.DataSetLoad(User.HostName, MainTableName, cmdText));
            // Details are requested even if no header row came back; ReadDetail(string) does not
            // check for one.
            ReadDetail(SheetID);
        }
        /// <summary>
        /// 返修单专用加载方法
        /// </summary>
        /// <param name="SheetID"></param>
        private void ReadHeader_Refurbish(string SheetID)
        {
            try
            {
                // The -1 check comes before the Clear, so this value keeps whatever is currently
                // loaded.
                if (SheetID == "-1") return;
                ds.Clear();
                string cmdText = "Select SYSAFEN_BuyReturnSheet.*,Maker.UserName AS MakerName,"
                                 + "Auditor.UserName AS AuditorName,BD_SaleType.Name AS SaleTypeName,"
                                 + "BD_SaleType.Code AS SaleTypeCode,BCT_ContractMonth.MonthName,"
                                 + "BCT_ContractMonth.MonthCode,FOT_RelatedUnit.RelName,FOT_RelatedUnit.RelCode"
                                 + ",BD_SheetProperty.Code SheetPropertyCode,BD_SheetProperty.Name SheetPropertyName "
                                 + "from SYSAFEN_BuyReturnSheet "
                                 + " left join FOT_User AS Maker on SYSAFEN_BuyReturnSheet.MakerID = Maker.UserID "
                                 + " left join FOT_User AS Auditor on SYSAFEN_BuyReturnSheet.AuditorID = Auditor.UserID "
                                 + " left join BD_SaleType on SYSAFEN_BuyReturnSheet.SaleTypeID = BD_SaleType.ID "
                                 + " left join BCT_ContractMonth on SYSAFEN_BuyReturnSheet.MonthID = BCT_ContractMonth.MonthID "
                                 + " left join FOT_RelatedUnit on SYSAFEN_BuyReturnSheet.RelID = FOT_RelatedUnit.RelID "
                                 + "left join BD_SheetProperty on BD_SheetProperty.ID=SYSAFEN_BuyReturnSheet.SheetPropertyID "
                                 + "where SheetID = '" + (SheetID ?? "").Replace("'", "''") + "' Order by SYSAFEN_BuyReturnSheet.SheetID desc";
                ds.Merge(da.DataSetLoad(User.HostName, MainTableName, cmdText));
            }
            catch { }
        }

        /// <summary>
        /// Loads details lazily for the current header. A new row (RowState Added) has nothing
        /// stored to fetch. A sheet that already has detail rows in ds is not fetched again, but a
        /// sheet with no detail lines is queried on every visit.
        /// </summary>
        private void ReadDetail()
        {
            if (bsMain.Current != null)
            {
                DataRowView drvM = (DataRowView) bsMain.Current;
                if (drvM.Row.RowState == DataRowState.Added) return;
                // This Select filters the in-memory detail table; it does not query the database.
                DataRow[] dr = ds.Tables[DetailTableName].Select("SheetID='" + drvM["SheetID"].ToString() + "'");
                if (dr.Length == 0)
                {
                    ReadDetail(drvM["SheetID"].ToString());
                }
            }
        }

        private void ReadDetail(string SheetID)
        {
            try
            {
                ArrayList alParamName = new ArrayList();

                alParamName.Add("@SheetID");

                ArrayList alParamValue = new ArrayList();

                alParamValue.Add(SheetID);

                // The grid is unbound while ds is filled. The finally block rebinds it to bsDetail
                // whether or not the fill throws.
                gc_Detail.DataSource = null;

                DataManage.DataExport(ds, "[Search_40040]", alParamName, alParamValue);
                foreach (DataRow dr in ds.Tables[DetailTableName].Select("SheetID='" + SheetID + "'"))
                    dr.AcceptChanges();
                // Header rows for the sheet are accepted as well, so a header merged or loaded
                // just before this call is also left with no pending changes.
                foreach (DataRow dr in ds.Tables[MainTableName].Select("SheetID='" + SheetID + "'"))
                    dr.AcceptChanges();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally
            {
                gc_Detail.DataSource = bsDetail;
            }

        }

        /// <summary>
        /// Sets up everything the other methods rely on: table names, the data access object da,
        /// the typed dataset ds, the header and detail binding chain, control bindings, popup field
        /// maps and the visibility of price columns. It runs right after InitializeComponent in
        /// every constructor, so ds and the binding sources are wired before any sheet is loaded.
        /// </summary>
        public override void InitData()
        {
            //窗体信息
            SheetName = "40040、采购退货单";
            Name = "F001";

            //是否受控
            FormCheckOut = true;

            //初始化数据库连接与参数
            Tables = new string[] {"SYSAFEN_BuyReturnSheet", "SYSAFEN_BuyReturnDetail", "BP_SheetEvent"};
            // These names must match the typed dataset's table names; the queries, the Select
            // filters and the relation name below are all built from them.
            MainTableName = "SYSAFEN_BuyReturnSheet";
            DetailTableName = "SYSAFEN_BuyReturnDetail";

            // Convert.ToInt32 gives 0 for a null StorageID and throws for text that is not a
            // number.
            defaultstoid = Convert.ToInt32(User.StorageID);
            defaultstoname = User.StorageName;
            defaultstocode = User.StorageCode;

            //绑定数据源
            BindingSourceObjs = new object[] { bsMain, bsDetail };

            //绑定GridView
            GridViewObjs = new object[] { gv_Detail };

            //获取数据操作对象
            da = User.RemotingFactory.CreatePDataAccess();

            //初始化数据集
            ds = new DSF001();
            // Column changes in both tables go to GridColumnChanged from the moment ds exists, so
            // loads and merges that follow also raise it.
            ds.Tables[MainTableName].ColumnChanged += new DataColumnChangeEventHandler(GridColumnChanged);
            ds.Tables[DetailTableName].ColumnChanged += new DataColumnChangeEventHandler(GridColumnChanged);

            bsMain.DataSource = ds;
            bsMain.DataMember = MainTableName;

            // bsDetail is chained to bsMain through the relation named MainTable_DetailTable. It
            // therefore lists only the detail rows of the current header and follows bsMain
            // whenever its position moves.
            bsDetail.DataSource = bsMain;
            bsDetail.DataMember = MainTableName + "_" + DetailTableName;

            gc_Detail.DataSource = bsDetail;

            //绑定控件
            txt_RelName.DataBindings.Add("Text", bsMain, "RelName");
            txt_SaleTypeName.DataBindings.Add("Text", bsMain, "SaleTypeName");
            txt_MonthName.DataBindings.Add("Text", bsMain, "MonthName");

            // Date, check and combo editors bind EditValue instead of Text, so the typed value,
            // not its display string, is written back to the row.
            de_PeriodDate.DataBindings.Add("EditValue", bsMain, "PeriodDate");
            de_SheetDate.DataBindings.Add("EditValue", bsMain, "SheetDate");

            ce_IsConfirm.DataBindings.Add("EditValue", bsMain, "IsConfirm");
            icbe_Status.DataBindings.Add("EditValue", bsMain, "StatusID");

            txt_AuditorName.DataBindings.Add("Text", bsMain, "AuditorName");
            txt_Description.DataBindings.Add("Text", bsMain, "Description");
            txt_MakerName.DataBindings.Add("Text", bsMain, "MakerName");
            txt_MyRef.DataBindings.Add("Text", bsMain, "MyRef");
            txt_Remark.DataBindings.Add("Text", bsMain, "Remark");
            txt_SheetCode.DataBindings.Add("Text", bsMain, "SheetCode");
            txt_YourRef.DataBindings.Add("Text", bsMain, "YourRef");

            icbe_LogisticsStatusID.DataBindings.Add("EditValue", bsMain, "LogisticsStatusID");

            txtConfirmRemark.DataBindings.Add("Text",bsMain,"ConfirmRemark");

            txtSheetPropertyName.DataBindings.Add("Text",bsMain,"SheetPropertyName");

            //月度协议
            pceb_MonthName.DataSource = bsMain;
            pceb_MonthName.DataMember = "MonthCode";
            // FieldsList pairs a header column with a lookup field; here all three month columns
            // keep the same name on both sides.
            pceb_MonthName.FieldsList = new P001.M010.Fields[]
                                            {
                                                new P001.M010.Fields("MonthID", "MonthID"),
                                                new P001.M010.Fields("MonthName", "MonthName"),
												new P001.M010.Fields("MonthCode", "MonthCode")
                                            };
            pceb_MonthName.PopupTypeStyle = PopupType.PopupMonthStyle;

            //供方单位
            pceb_RelName.DataSource = bsMain;
            pceb_RelName.DataMember = "RelCode";
            // The related-unit lookup maps five fields; ContactName goes into ContactPerson and
            // AddressName into Address. Its PopupTypeStyle combines two flags with a bitwise or.
            pceb_RelName.FieldsList = new P001.M010.Fields[]
                                          {
                                              new P001.M010.Fields("RelID", "RelID"),
                                              new P001.M010.Fields("RelName", "RelName"),
                                              new P001.M010.Fields("RelCode", "RelCode"),
                                              new P001.M010.Fields("ContactPerson", "ContactName"),
                                              new P001.M010.Fields("Address", "AddressName")
                                          };
            pceb_RelName.PopupTypeStyle = PopupType.PopupRelUnitStyle
                                          | PopupType.PopupCustomerStyle;

            //联系人
            pceb_ContactPerson.DataSource = bsMain;
            pceb_ContactPerson.DataMember = "ContactPerson";
            pceb_ContactPerson.FieldsList = new P001.M010.Fields[]
												{
													new P001.M010.Fields("ContactPerson","ContactName")
												};
            pceb_ContactPerson.PopupTypeStyle = PopupType.PopupContactPersonStyle;
            // Until a related unit is known, the contact and address lookups are limited to RelID
            // '-1', and pceb_RelName_TextChanged replaces both strings later. WhereString carries
            // a leading "where" and FilterString does not, so the two must be kept in step when
            // edited.
            pceb_ContactPerson.FilterString = " RelID = '-1'";
            pceb_ContactPerson.WhereString = " where RelID = '-1'";

            //地址
            pceb_Address.DataSource = bsMain;
            pceb_Address.DataMember = "Address";
            pceb_Address.FieldsList = new P001.M010.Fields[]
                                          {
                                          new P001.M010.Fields("Address", "AddressName")
                                      };
            pceb_Address.PopupTypeStyle = PopupType.PopupAddressStyle;
            pceb_Address.FilterString = " RelID = '-1'";
            pceb_Address.WhereString = " where RelID = '-1'";

            //销售方式 
            pceb_SaleTypeName.DataSource = bsMain;
            pceb_SaleTypeName.DataMember = "SaleTypeCode";
            pceb_SaleTypeName.FieldsList = new P001.M010.Fields[] { new P001.M010.Fields("SaleTypeID", "ID"),
                                                          new P001.M010.Fields("SaleTypeName", "Name"),
                                                          new P001.M010.Fields("SaleTypeCode", "Code")
                                                        };

            pceb_SaleTypeName.PopupTypeStyle = PopupType.PopupSaleTypeStyle;

            //单据性质
            pceb_SheetProperty.DataSource = bsMain;
            pceb_SheetProperty.DataMember = "SheetPropertyCode";
            pceb_SheetProperty.FieldsList = new P001.M010.Fields[] { new P001.M010.Fields("SheetPropertyID", "ID"),
                                                          new P001.M010.Fields("SheetPropertyName", "Name"),
                                                          new P001.M010.Fields("SheetPropertyCode", "Code")
                                                        };
            pceb_SheetProperty.PopupTypeStyle = PopupType.PopupSheetPropertyStyle ;

            // Storage lookup for grid cells, bound to the detail rows; it fills StoID, StoName and
            // StoCode, and those StoCode changes drive the storage spreading in
            // F001_ColumnChanged.
            pceb_Storage.DataSource = bsDetail;
            pceb_Storage.DataMember = "StoName";
            pceb_Storage.FieldsList = new P001.M010.Fields[]
                                          {
                                              new P001.M010.Fields("StoID", "StoID"),
											  new P001.M010.Fields("StoName", "StoName"),
											  new P001.M010.Fields("StoCode", "StoCode")
										  };
            pceb_Storage.PopupTypeStyle = PopupType.PopupStorageStyle;

            rite_Quantity.DecimalType = "1001";
            rite_Price.DecimalType = "1002";
            rite_Amount.DecimalType = "1003";
            rite_UseQuantity.DecimalType = "1004";
            // The captions go in the GoodsName and DiscPrice columns as labels beside the quantity
            // and amount totals.
            colGoodsName.SummaryItem.DisplayFormat = "数量合计:";
            colQuantity.SummaryItem.DisplayFormat = SysOptionManage.GetSumFormat("1001");
            colDiscPrice.SummaryItem.DisplayFormat = "金额合计:";
            colAmount.SummaryItem.DisplayFormat = SysOptionManage.GetSumFormat("1003");

            popbtn_GCodeCode.DataSource = bsDetail;
            popbtn_GCodeCode.DataMember = "GCodeCode";
            popbtn_GCodeCode.PopupTypeStyle = PopupFormType.PopupOnhandType;
            // Price and FlatPrice both take the item's CostPrice. FlatPrice is what
            // F001_ColumnChanged writes into Price when no earlier receiving price exists;
            // SizeName comes from GSCode.
            popbtn_GCodeCode.FieldsList = new P001.M030.Fields[]
            {
                new P001.M030.Fields("GCodeID","GCodeID"),
                new P001.M030.Fields("GCodeCode","GCodeCode"),
                new P001.M030.Fields("GoodsName","GoodsName"),
                new P001.M030.Fields("GoodsCode","GoodsCode"),
                new P001.M030.Fields("SizeName","GSCode"),
                new P001.M030.Fields("Price","CostPrice"),
                //新增零售价表达式
                new P001.M030.Fields("FlatPrice","CostPrice"),
                new P001.M030.Fields("CostPrice","CostPrice"),
                new P001.M030.Fields("Unit","Unit"),
                new P001.M030.Fields("StoID","StoID"),
                new P001.M030.Fields("StoName","StoName"),
                new P001.M030.Fields("StoCode","StoCode")
            };

            // A second ColumnChanged handler on the detail table. It was subscribed after
            // GridColumnChanged, so it runs after it for each change.
            ds.Tables[DetailTableName].ColumnChanged += new DataColumnChangeEventHandler(F001_ColumnChanged);

            // With permission 40040999, a new sheet is started already here in InitData, before
            // LoadForm runs.
            if (PermissionManage.Permission("40040999", false))
            {
                NewSheet();
            }

            //增加权限的列,没有此权限，则这些列不可见
            GridColumn colPriceVisible = gv_Detail.Columns["Price"];
            GridColumn colDiscountVisible = gv_Detail.Columns["Discount"];
            GridColumn colDiscPriceVisible = gv_Detail.Columns["DiscPrice"];
            GridColumn colAmountVisible = gv_Detail.Columns["Amount"];

            //这里的40040022是查看价格的权限
            bool iVisible = PermissionManage.Permission("40040022", false);
            // One permission check shows or hides price, discount, discounted price and amount
            // together.
            colDiscPriceVisible.Visible = colDiscountVisible.Visible = colPriceVisible.Visible = colAmountVisible.Visible = iVisible;
        }

        #endregion

        #region 供应方
        /// <summary>
        /// Reacts to edits of GCodeCode and StoCode in detail rows. The flag field is set before
        /// the handler writes to rows itself, so the ColumnChanged events raised by those writes
        /// return at once instead of recursing. flag is cleared at the end and again in the catch.
        /// </summary>
        void F001_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                if (!flag)
                {
                    // Uppercasing writes GCodeCode again and raises ColumnChanged for the same
                    // column; flag makes that nested call do nothing. BalCostPrice gets the text
                    // that GetBalPrice returns, which is "0" on failure.
                    if (e.Column.ColumnName == "GCodeCode")
                    {
                        if (e.Row["GCodeCode"].ToString() != "")
                        {
                            flag = true;

                            e.Row["GCodeCode"] = e.Row["GCodeCode"].ToString().ToUpper();
                            //添加成本价
                            e.Row["BalCostPrice"] = GetBalPrice(e.Row["GCodeCode"].ToString());
                        }
                    }

                    if (e.Column.ColumnName == "StoCode")
                    {
                        if (e.Row["StoCode"].ToString() != "")
                        {
                            flag = true;
                            // Every detail row with a null or empty StoCode takes the storage just
                            // entered, while rows that already have one keep it. For example,
                            // choosing storage A on the first row also fills the second and third
                            // rows if they had none.
                            DataRow[] drS = ds.Tables[DetailTableName].Select("StoCode is null or StoCode=''");
                            foreach (DataRow dr in drS)
                            {
                                dr["StoID"] = e.Row["StoID"];
                                dr["StoCode"] = e.Row["StoCode"];
                                dr["StoName"] = e.Row["StoName"];
                            }
                        }
                    }

                    if (e.Column.ColumnName == "GCodeCode" || e.Column.ColumnName == "StoCode")
                    {
                        // The price lookup runs only when both GCodeID and StoID hold positive
                        // integers. int.Parse throws on non-numeric text, and the outer catch
                        // absorbs that.
                        if (!e.Row.IsNull("GCodeID") && !e.Row.IsNull("StoID") && int.Parse(e.Row["GCodeID"].ToString()) > 0 && int.Parse(e.Row["StoID"].ToString()) > 0)
                        {
                            //取最近一次入库的价格和折扣
                            string strSql = string.Format(@" select top 1 * from(
select Price, Discount, AccDate from SYSAFEN_BuyReceiveDetail 
 left join SYSAFEN_BuyReceiveSheet on SYSAFEN_BuyReceiveSheet.SheetID=SYSAFEN_BuyReceiveDetail.SheetID  
where SYSAFEN_BuyReceiveSheet.StatusID=1 and GCodeID='{0}' and StoID='{1}' 
union
select NewPrice Price, 100 Discount, AccDate from SYSAFEN_EntryPriceDiffDetail 
 left join SYSAFEN_EntryPriceDiffSheet on SYSAFEN_EntryPriceDiffDetail.SheetID=SYSAFEN_EntryPriceDiffSheet.SheetID 
where SYSAFEN_EntryPriceDiffSheet.StatusID=1 and GCodeID='{0}' and StoID='{1}' 
) as T order by AccDate desc", e.Row["GCodeID"], e.Row["StoID"]);
                            // The query unions lines from approved receiving sheets (StatusID=1)
                            // with lines from approved price-difference sheets for the same item
                            // and storage, orders them by AccDate newest first, and keeps one.
                            // Price-difference lines always report Discount 100.
                            DataSet dsPrice = da.DataSetLoad(User.HostName, "T", strSql);
                            if (dsPrice.Tables["T"].Rows.Count > 0)
                            {
                                // Row 0 is the most recent entry because the query sorts by
                                // AccDate descending.
                                e.Row["Price"] = dsPrice.Tables[0].Rows[0]["Price"];
                                e.Row["Discount"] = dsPrice.Tables[0].Rows[0]["Discount"];
                            }
                            else
                            {
                                // With no earlier price, Price falls back to FlatPrice, which the
                                // item lookup filled from CostPrice, and Discount becomes 100.
                                e.Row["Price"] = e.Row["FlatPrice"]; 
                                e.Row["Discount"] = 100;
                            }
                        }
                    }
                    // Runs for every detail column change made while flag is false, not only the
                    // two columns above. It closes the grid's active editor before flag is
                    // cleared.
                    gv_Detail.CloseEditor();
                    flag = false;
                }
            }
            catch { flag = false; }

        }
        /// <summary>
        /// 获取成本价
        /// </summary>
        /// <param name="gCodeCode"></param>
        /// <returns></returns>
        string GetBalPrice(string gCodeCode)
        {
            try
            {
                // Reads CostPrice from View_GoodsCode for one code, with isnull turning a null
                // cost into 0 and quotes in the code doubled. The value is returned as text, and
                // any exception, whether from the call or from ToString on its result, yields "0".
                string fieldsValue = "select isnull(CostPrice,0) from View_GoodsCode where GCodeCode='"+(gCodeCode ?? "").Replace("'", "''")+"'";
                return da.GetFieldValue(User.HostName,fieldsValue).ToString();
            }
            catch
            {
                return "0";
            }
        }

        /// <summary>
        /// Narrows the contact and address lookups to the chosen related unit by rewriting both
        /// their SQL where clause and their in-memory filter. RelID comes from the current header
        /// row when one exists, otherwise from the popup's ValueList; with neither, both fall back
        /// to '-1'. A header whose RelID is null renders as RelID = '' because DBNull converts to
        /// an empty string.
        /// </summary>
        private void pceb_RelName_TextChanged(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                DataRowView drvMain = (DataRowView)bsMain.Current;
                pceb_ContactPerson.WhereString = " where RelID = '" + drvMain["RelID"].ToString() + "'";
                pceb_ContactPerson.FilterString = " RelID = '" + drvMain["RelID"].ToString() + "'";

                pceb_Address.WhereString = " where RelID = '" + drvMain["RelID"].ToString() + "'";
                pceb_Address.FilterString = " RelID = '" + drvMain["RelID"].ToString() + "'";
            }
            else if (pceb_RelName.ValueList.Count > 0)
            {
                DataRowView drvMain = (DataRowView)bsMain.Current;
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


        
        #endregion

        #region 订单录入
        /// <summary>
        /// Field initializers run before the constructor body, so both binding sources already
        /// exist when InitData wires them.
        /// </summary>
        DevReport.MessageBoxForm msgForm = null;
        P001.M070.F001 frm = null;
        P001.M130.F001 frmBatch = null;
        private System.ComponentModel.IContainer components = null;
        BindingSource bsMain = new BindingSource();
        BindingSource bsDetail = new BindingSource();
        /// <summary>
        /// Re-entry guard for F001_ColumnChanged; it is true only while that handler is writing to
        /// detail rows.
        /// </summary>
        bool flag = false;

        /// <summary>
        /// Attaches the remaining handlers, prepares the controls and focuses the sheet code box.
        /// These subscriptions are made here and not in InitData, so the loads done by the
        /// constructors raise no RowChanged, RowDeleted, text or position events to them.
        /// </summary>
        public override void LoadForm()
        {
            pceb_RelName.TextChanged += new EventHandler(pceb_RelName_TextChanged);
            icbe_Status.EditValueChanged += new EventHandler(icbe_Status_EditValueChanged);
            ds.Tables[MainTableName].ColumnChanged += new DataColumnChangeEventHandler(GridColumnChanged);
            ds.Tables[DetailTableName].ColumnChanged += new DataColumnChangeEventHandler(GridColumnChanged);
            ds.Tables[DetailTableName].RowChanged += new DataRowChangeEventHandler(DetailRowChangedDeleted);
            ds.Tables[DetailTableName].RowDeleted += new DataRowChangeEventHandler(DetailRowChangedDeleted);
            txt_SheetCode.ButtonClick += SheetCode_ButtonClick;
            pceb_SaleTypeName.TextChanged += new EventHandler(pceb_SaleTypeName_TextChanged);

            InitControl();
            // Run directly once, now that the status handler is also subscribed for later changes.
            icbe_Status_EditValueChanged(null, null);
            // When FormSheetType is 1, a new sheet is started after the controls are prepared.
            if (FormSheetType == 1) NewSheet();
            txt_SheetCode.Focus();

            this.KeyPress += new KeyPressEventHandler(F001_KeyPress);
            gv_Detail.KeyDown += this.FormKeyDown;

            // From here on, every move of bsMain runs ReadDetail, which fetches details for the
            // newly current header if ds lacks them.
            bsMain.PositionChanged += new EventHandler(bsMain_PositionChanged);

            SetControl();
        }

        /// <summary>
        /// Choosing a sale type whose SaleTypeID is "2" clears the month shown in both the popup
        /// and the bound text box; any other type keeps it. The ID is compared as text, so a null
        /// SaleTypeID, which becomes an empty string, also keeps the month.
        /// </summary>
        void pceb_SaleTypeName_TextChanged(object sender, EventArgs e)
        {
            DataRowView dr = (DataRowView)bsMain.Current;
            if (dr != null && dr["SaleTypeID"].ToString() == "2")
            {
                pceb_MonthName.Text = "";
                txt_MonthName.Text = "";
            }
        }

        /// <summary>
        /// Makes sure a header reached by navigation has its detail rows loaded before the user
        /// works on the grid.
        /// </summary>
        void bsMain_PositionChanged(object sender, EventArgs e)
        {
            ReadDetail();
        }
        #endregion

    }
}
