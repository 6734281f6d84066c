/*
 * Edits one batch receipt sheet: a header row from SYSAFEN_BuyReceiveBatchSheet and its detail
 * rows from SYSAFEN_BuyReceiveBatchDetail, on top of the FormBillEdit base form. Each constructor
 * runs InitializeComponent and then InitData, and only after that loads data: by merging a
 * caller's dataset, reading one sheet by id, or copying a row and detail table. InitData fills the
 * base class's SQL templates, table names, dataset and grid references before calling
 * base.InitData, then sets editor precision, header bindings, popup selectors and
 * permission-driven column visibility. CheckOK and CheckData each run their own checks before
 * deferring to the base versions. The two print buttons save a sheet whose status is 0, load
 * report rows by sheet id and open a preview.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using HX.PublicModule;
using DevExpress.XtraEditors;
namespace P040.M020
{
    /// <summary>
    /// Sheet-specific configuration lives in InitData and in the overrides below; the save, read
    /// and new-sheet flow is reached through base members such as Save, ReadHeader, ReadDetail and
    /// NewSheet.
    /// </summary>
    public class F011 : HX.PublicModule.FormBillEdit
    {
        #region 属性、变量定义

        #region 私用变量定义

        /// <summary>
        /// Detail grid, docked to fill the area under panelHead; its MainView is gv_Detail, and
        /// InitData hands both to the base class as gc_DetailControl and gv_DetailControl.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gc_Detail;

        ///<summary>
        /// 必需的设计器变量。
        ///</summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Banded view with one column per band; the footer shows Sum summaries for Quantity (N0)
        /// and Amount (N2), and column auto width is off so each band keeps its set width.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gv_Detail;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colShowOrder;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHelpCode;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGoodsGroupName;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUnit;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colColorHelpCode;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colColorName;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colQuantity;
        /// <summary>
        /// Decimal editor shared by the Quantity, UseQuantity and BalQuantity columns, so the
        /// DecimalType "1001" set in InitData applies to all three.
        /// </summary>
        private P001.M080.RepositoryItemTextEditDecimal rite_Quantity;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBuyPrice;
        /// <summary>
        /// Shared by the BuyPrice, DiscPrice and Price columns; InitData gives it DecimalType
        /// "1002".
        /// </summary>
        private P001.M080.RepositoryItemTextEditDecimal rite_Price;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand9;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDiscCount;
        private P001.M080.RepositoryItemTextEditDecimal rite_DiscCount;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand10;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDiscPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand11;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAmount;
        private P001.M080.RepositoryItemTextEditDecimal rite_Amount;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand12;
        /// <summary>
        /// Bands 12 to 17 (reference type, code, count, quantity, invoice quantity, usable
        /// quantity) are created with Visible = false, so these columns stay hidden even though
        /// each column itself is marked visible.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colsRefSheetTypeID;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand13;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colsRefSheetTypeCode;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand14;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colsRefCount;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand15;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colsRefQuantity;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand16;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colsInvQuantity;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand17;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colsUseQuantity;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand18;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRelName;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand19;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBalQuantity;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand20;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand21;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRemark;
        /// <summary>
        /// Warehouse picker: the user types StoCode and StoName is shown; InitData attaches a
        /// StoreHouse selector over bsMain, and SetControlEditStatus toggles its read-only state.
        /// </summary>
        private HX.PublicModule.TextEditEx txt_StoName;
        private DevExpress.XtraEditors.DateEdit de_PeriodDate;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.TextEdit txt_Remark;
        private DevExpress.XtraEditors.TextEdit txt_AuditorName;
        private DevExpress.XtraEditors.TextEdit txt_MakerName;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbe_Status;
        private DevExpress.XtraEditors.DateEdit de_SheetDate;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Shows the sheet code bound to bsMain; it is read-only from InitializeComponent onward.
        /// </summary>
        private DevExpress.XtraEditors.ButtonEdit txt_SheetCode;
        private DevExpress.XtraEditors.SimpleButton btn_PrintPriceColor;
        private DevExpress.XtraEditors.SimpleButton btn_PrintPrice;
        private DevExpress.XtraEditors.SimpleButton btn_PrintBarCode;
        /// <summary>
        /// Sale type picker, created hidden together with its label labelControl7, yet still bound
        /// to a SaleType selector in InitData.
        /// </summary>
        private HX.PublicModule.TextEditEx txt_SaleTypeName;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        /// <summary>
        /// Drop-down button showing pop_Send as its popup, with the text editor hidden so only the
        /// glyph button labelled 传送数据 is visible.
        /// </summary>
        private DevExpress.XtraEditors.PopupContainerEdit btn_Send;

        #endregion

        #endregion

        #region 窗体变量定义

        #endregion

        #region 构造函数、析构函数

        public F011()
        {
            // InitData writes to controls created here (editor DecimalType, data bindings, grid
            // columns), so InitializeComponent has to come first.
            InitializeComponent();
            InitData();
        }

        public F011(DSF011 ds, BindingSource bs)
        {
            InitializeComponent();
            InitData();
            // this.ds is the fresh DSF011 made in InitData, while the bare ds is the caller's
            // dataset; it is cleared and the caller's tables are merged in.
            this.ds.Clear();
            this.ds.Merge(ds);
            // Moves to the same header row the caller had selected, so ReadDetail works on that
            // sheet.
            bsMain.Position = bs.Position;
            ReadDetail();
        }

        public F011(string SheetID)
        {
            InitializeComponent();
            InitData();
            // Loads the header for the given sheet id through the base class after InitData has
            // set SheetSQLFormat.
            ReadHeader(SheetID);
        }

        public F011(DataRowView drvMain, DataTable dtDetail)
        {
            InitializeComponent();
            InitData();

            // Builds the form's data from a header row view and a detail table through the base
            // Copy method.
            Copy(drvMain, dtDetail);
        }

        #endregion

        #region 基类方法重写

        public override void InitData()
        {
            // SheetCode and SheetListCode are the codes this form uses for itself and its list
            // form; SheetName is the code and name joined with "、".
            SheetCode = "40122";
            SheetNameNoCode = "批量入库单";
            SheetName = "40122、批量入库单";
            SheetListCode = "40123";
            this.Name = "F011";
            // {0} is replaced by a sheet id and placed inside quotes; left joins add maker,
            // auditor, sale type and warehouse names so the header can be shown without further
            // lookups.
            SheetSQLFormat = "Select SYSAFEN_BuyReceiveBatchSheet.*,Maker.UserName AS MakerName,Auditor.UserName AS AuditorName,"
                        + "BD_SaleType.Code AS SaleTypeCode,BD_SaleType.Name AS SaleTypeName,FOT_Storage.StoName, FOT_Storage.StoCode "
                        + "from SYSAFEN_BuyReceiveBatchSheet "
                        + " left join FOT_User AS Maker on SYSAFEN_BuyReceiveBatchSheet.MakerID = Maker.UserID "
                        + " left join FOT_User AS Auditor on SYSAFEN_BuyReceiveBatchSheet.AuditorID = Auditor.UserID "
                        + " left join BD_SaleType on SYSAFEN_BuyReceiveBatchSheet.SaleTypeID = BD_SaleType.ID "
                        + " left join FOT_Storage on FOT_Storage.StoID=SYSAFEN_BuyReceiveBatchSheet.StoID "
                        + "where SheetID = '{0}' Order by SYSAFEN_BuyReceiveBatchSheet.SheetID desc";
            // Detail query: left joins add color, goods group, size group and supplier names and
            // codes, and rows come back in DetailID order within the sheet.
            DetailSQLFormat = "Select SYSAFEN_BuyReceiveBatchDetail.*, " +
                                "Color.HelpCode AS ColorHelpCode,Color.Name AS ColorName," +
                                "GoodsGroup.GoodsGroupCode GoodsGroupCode,GoodsGroup.GoodsGroupName GoodsGroupName,GoodsGroup.Unit Unit,GoodsGroup.ColorGroupID," +
                                "SizeGroup.Name AS SizeName," +
                                "Related.RelName RelName,GoodsGroup.HelpCode  HelpCode " +
                                " from SYSAFEN_BuyReceiveBatchDetail " +
                                " left join FGD_GoodsColor AS Color on SYSAFEN_BuyReceiveBatchDetail.ColorID=Color.ID " +
                                " left join FGT_GoodsGroup AS GoodsGroup on SYSAFEN_BuyReceiveBatchDetail.GoodsGroupID=GoodsGroup.GoodsGroupID " +
                                " left join FGD_GoodsSizeGroup AS SizeGroup on SYSAFEN_BuyReceiveBatchDetail.SizeGroupID=SizeGroup.ID " +
                                " left join FOT_RelatedUnit AS Related on SYSAFEN_BuyReceiveBatchDetail.RelID=Related.RelID " +
                                " where SheetID = '{0}' Order by SYSAFEN_BuyReceiveBatchDetail.SheetID desc,SYSAFEN_BuyReceiveBatchDetail.DetailID";
            //打印
            DetailPrintSQLFormat = "select Detail.BuyPrice*Detail.BuyDiscount/100*Detail.Quantity Amount, Detail.DetailID,Detail.SheetID,"

                                    + "Detail.BuyPrice*Detail.BuyDiscount/100 BuyPrice,Detail.CostPrice,Detail.BuyDiscount,Detail.GoodsGroupID,Detail.ColorID,Detail.SizeGroupID, "
                                    + " Detail.F1,Detail.F2,Detail.F3,Detail.F4,Detail.F5,Detail.F6,Detail.F7,Detail.F8,Detail.F9,Detail.F10,"
                                    + "Detail.F11,Detail.F12,Detail.F13,Detail.F14,Detail.F15,Detail.F16,Detail.F17,Detail.F18,Detail.F19,Detail.F20, "
                                    + " Detail.Quantity,Detail.ShowOrder,Detail.RefSheetID,Detail.RefDetailID,"
                                    + "Detail.RefSheetTypeID,Detail.RefSheetCode,Detail.RefCount,Detail.RefQuantity,Detail.InvQuantity,Detail.BalCostPrice,"
                                    + "Detail.BalCostQuantity,Detail.BalCostAmount, "
                                    + " Detail.RelID,Detail.BalQuantity,Detail.Price,Detail.Remark ,"

                                    + "v.GoodsGroupName GoodsGroupName,v.ColorName, v.BBTypeName BBTypeName,v.BSTypeName BSTypeName,"
                                    + "v.BrandName,"
                                    + "SizeGroup.Name SizeGroupName,Size.N1 N1,Size.N2 N2,Size.N3 N3,Size.N4 N4,Size.N5 N5,"
                                    + "Size.N6 N6,Size.N7 N7,Size.N8 N8,Size.N9 N9,Size.N10 N10,Size.N11 N11,Size.N12 N12,Size.N13 N13,Size.N14 N14,"
                                    + "Size.N15 N15,Size.N16 N16,Size.N17 N17,Size.N18 N18,Size.N19 N19,Size.N20 N20 ,"
                                    + "v.GoodsCode vGoodsCode,v.GoodsName vGoodsName,v.ColorName vColorName,"
                                    + "v.ColorCode vColorCode,v.GoodsGroupCode vGoodsGroupCode,v.GoodsGroupName vGoodsGroupName,v.FactoryCode vFactoryCode,v.Unit vUnit,v.CostType vCostType,"
                                    + "v.OnLineDate vOnLineDate,v.IsNoGoods vIsNoGoods,v.IsDeleted vIsDeleted,v.GoodsProperty1 vGoodsProperty1,"
                                    + "v.GoodsProperty2 vGoodsProperty2,"
                                    + "v.GoodsProperty3 vGoodsProperty3,v.Remark1 vRemark1,v.Remark2 vRemark2,v.Remark3 vRemark3,"
                                    + "v.AddDate vAddDate,v.ImportDate vImportDate,v.HelpCode vHelpCode,v.BackCycle vBackCycle,"
                                    + "v.BrandName vBrandName,v.BrandCode vBrandCode,v.BBTypeCode vBBTypeCode,v.BBTypeName vBBTypeName,v.BMTypeCOde vBMTypeCOde,"
                                    + "v.BMTypeName vBMTypeName,v.BSTypeCode vBSTypeCode,v.BSTypeName vBSTypeName,"
                                    + "v.SeriesCode vSeriesCode,v.SeriesName vSeriesName,v.PosSeasonCode vPosSeasonCode,"
                                    + "v.PosSeasonName vPosSeasonName,v.DecadeCode vDecadeCode,v.DecadeName vDecadeName,v.SeasonCode vSeasonCode,"
                                    + "v.SeasonName vSeasonName,v.GenderCode vGenderCode,v.GenderName vGenderName,v.RelID relRelID,"
                                    + "v.RelCode relRelCode,v.RelName relRelName,v.ColorHelpCode vColorHelpCode,"
                                    + "gci.BalQuantity gciBalQuantity,gci.AdjBalQuantity gciAdjBalQuantity,gci.BalPrice gciBalPrice,gci.BuyPrice gciBuyPrice,gci.BuyDiscount gciBuyDiscount,gci.Price gciPrice,gci.FristBuyDate gciFristBuyDate,"
                                    + "gci.FristBuyQuantity gciFristBuyQuantity,gci.FristBuyPrice gciFristBuyPrice,gci.LastBuyDate gciLastBuyDate,gci.LastBuyQuantity gciLastBuyQuantity,gci.LastBuyPrice gciLastBuyPrice,gci.BuyCount gciBuyCount,"
                                    + "rua.AddressCode relAddressCode,rua.AddressName relAddressName,ruc.ContactCode relContactCode,ruc.ContactName relContactName,ruc.Tel relTel "
                                    + "from View_ArchiveGoods " +
                                    " v left join FGD_GoodsSizeGroup SizeGroup "+
                                    " on SizeGroup.ID=v.SizeGroupID "+
                        " left join SYSAFEN_BuyReceiveBatchDetail Detail "+
                                    " on Detail.GoodsGroupID=v.GoodsGroupID and Detail.ColorID=v.ColorID "+
                                    " left join View_ArchiveGoodsSizeGroup Size "+
                                    " on Size.GroupID=Detail.SizeGroupID "+
                                    " left join SYSAFEN_BuyReceiveBatchSheet sheet on sheet.SheetID=Detail.SheetID "+
                                    " left join View_GoodsColorInfo gci on gci.GoodsGroupID=v.GoodsGroupID and gci.ColorID=v.ColorID "+
                                    " and gci.StoID=sheet." + StoIDFieldName + " left join FOT_RelatedUnitAddress rua on v.RelID= rua.RelID "+
                                    " left join FOT_RelatedUnitContact ruc on v.RelID=ruc.RelID "+
                                    " where  Detail.SheetID={0}";
           

            // Grid column the base class treats as the first editable field of a detail row.
            GridFirstEditFieldName = "HelpCode";
            ReportTemplateName = "";
            // Pairs are separated by "|", each pair being a summary alias and the qualified detail
            // column it sums.
            SheetSumFieldFormat = "Quantity,SYSAFEN_BuyReceiveBatchDetail.Quantity|Amount,SYSAFEN_BuyReceiveBatchDetail.Amount";
            SizeBandShowIndex = 6;
            // Field name and caption joined by "|"; the caption 仓库 matches the warehouse field
            // StoID.
            SheetMastField = "StoID|仓库";
            txt_SheetCodeControl = this.txt_SheetCode;
            icbe_StatusControl = this.icbe_Status;
            gc_DetailControl = this.gc_Detail;
            gv_DetailControl = this.gv_Detail;
            FormCheckOut = true;
            // The three table names the base class uses for this sheet, with the header and detail
            // tables also set separately below.
            Tables = new string[] { "SYSAFEN_BuyReceiveBatchSheet", "SYSAFEN_BuyReceiveBatchDetail", "BP_SheetEvent" };
            MainTableName = "SYSAFEN_BuyReceiveBatchSheet";
            DetailTableName = "SYSAFEN_BuyReceiveBatchDetail";
            // Replaces the dataset before base.InitData runs; the constructors that load data
            // afterwards all work on this instance.
            ds = new DSF011();
            // Relation name linking header to detail rows, so bsDetail follows the current bsMain
            // row.
            bsDetail.DataMember = "SYSAFEN_BuyReceiveBatchSheet_SYSAFEN_BuyReceiveBatchDetail";
            // Called after all sheet settings above are assigned, so they are in place while the
            // base initialisation runs.
            base.InitData();
            //配置数据精度
            rite_Quantity.DecimalType = "1001";
            rite_Price.DecimalType = "1002";
            rite_Amount.DecimalType = "1003";
            rite_DiscCount.DecimalType = "1004";

            // Bindings are added with formatting enabled, linking each header control to a bsMain
            // column.
            this.de_PeriodDate.DataBindings.Add(new Binding("EditValue", bsMain, "PeriodDate", true));
            this.de_SheetDate.DataBindings.Add(new Binding("EditValue", bsMain, "SheetDate", true));
            this.icbe_Status.DataBindings.Add(new Binding("EditValue", bsMain, "StatusID", true));
            this.txt_AuditorName.DataBindings.Add(new Binding("Text", bsMain, "AuditorName", true));
            this.txt_MakerName.DataBindings.Add(new Binding("Text", bsMain, "MakerName", true));
            this.txt_Remark.DataBindings.Add(new Binding("Text", bsMain, "Remark", true));
            this.txt_SheetCode.DataBindings.Add(new Binding("Text", bsMain, "SheetCode", true));

            //开窗入口
            this.dictSMI["HelpCode"] = new SelectDataInfo(SelectPopupType.GoodsGroup, bsDetail, bsMain);
            this.dictSMI["ColorHelpCode"] = new SelectDataInfo(SelectPopupType.GoodsColor, bsDetail, bsMain);
            txt_SaleTypeName.SDI = new SelectDataInfo(SelectPopupType.SaleType, bsMain, "");
            this.txt_StoName.SDI = new SelectDataInfo(SelectPopupType.StoreHouse, bsMain, "");            
            
            //仓管之类打开就新增的权限
            if (ClientUtility.PermissionManage.Permission("40122999", false))
            {
                NewSheet();
            }
            // These locals hide the fields of the same name; columns are looked up by field name,
            // and BuyDiscount is the field of the colDiscCount column.
            DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBuyPrice = gv_Detail.Columns["BuyPrice"];
            DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBuyDiscount = gv_Detail.Columns["BuyDiscount"];
            DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDiscPrice = gv_Detail.Columns["DiscPrice"];
            // Chained assignment: BuyPrice, BuyDiscount, DiscPrice and Amount all take the one
            // result of the 40122020 permission check, so without it every price and amount column
            // is hidden.
            colBuyPrice.Visible =
            colBuyDiscount.Visible =
            colDiscPrice.Visible =
            gv_Detail.Columns["Amount"].Visible = ClientUtility.PermissionManage.Permission("40122020", false);

        }

         protected override bool CheckOK()
        {
            // Checks run in order: warehouse, incomplete rows, empty detail, then base.CheckOK;
            // the first failure shows a message and returns false.
            DataRowView drv = (DataRowView)bsMain.Current;
            // A new sheet carries warehouse id 0 until one is chosen.
            if (drv["StoID"].ToString() == "0")
            {
                MessageBox.Show("仓库不能为空");
                return false;
            }

            // Filter on the detail table for rows of this sheet with any of goods group, color,
            // quantity or amount at or below zero; a row with Quantity 0 matches even if
            // everything else is filled.
            string sql = "SheetID='" + drv["SheetID"].ToString() + "' and (GoodsGroupID<=0 or ColorID<=0 or Quantity<=0 or Amount<=0)";
            DataRow[] drs = ds.Tables[DetailTableName].Select(sql);
            if (drs.Length > 0)
            {
                // Only the first matching row is reported, identified by its ShowOrder, followed
                // by the list of required fields.
                MessageBox.Show("序号为[" + drs[0]["ShowOrder"] + "]的条目信息不全，请检查:" + "\r\n商品（必选）" + "\r\n颜色（必选）" + "\r\n数量（大于零）" + "\r\n小计（大于零）");
                return false;
            }
            // A sheet with no detail rows matches nothing in the filter above, so it is caught
            // here instead.
            if (bsDetail.Count == 0)
            {
                MessageBox.Show("单据明细条目不能为空");
                return false;
            }
            return base.CheckOK();
        }

        protected override void SetControlEditStatus(bool canedit)
        {
            // Dates and warehouse become read-only when canedit is false; the base call then
            // applies its own editing state.
            this.de_SheetDate.Properties.ReadOnly = !canedit;
            this.de_PeriodDate.Properties.ReadOnly = !canedit;
            this.txt_StoName.Properties.ReadOnly = !canedit;
            base.SetControlEditStatus(canedit);
        }


        /// <summary>
        /// Merges repeated detail rows before the base check runs; any exception inside makes it
        /// return false without calling base.CheckData.
        /// </summary>
        public override bool CheckData()
        {
            try
            {
                DataRowView drv;
                if (bsMain.Current != null)
                {
                    drv = (DataRowView)bsMain.Current;
                }
                if (ds != null)
                {
                    // Rows are grouped by the pair GoodsGroupID and ColorID, with the twenty size
                    // columns F1 to F20 passed as the values to combine.
                    MergeRepeatDetail(new string[] { "GoodsGroupID", "ColorID" }, new string[] { "F1", "F2", "F3", "F4", "F5", "F6", "F7", "F8", "F9", "F10", "F11", "F12", "F13", "F14", "F15", "F16", "F17", "F18", "F19", "F20" });
                }
            }
            catch 
            {
                return false;
            }            
            return base.CheckData();
        }

        #endregion

        #region Private - 工具方法
        
        #endregion

        #region 窗体事件

        #endregion

        #region 窗体变量定义

        #endregion

        /// <summary>
        /// Disposes the designer container when disposing, then lets the base form release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// 必需的设计器支持 - 不要使用代码编辑器 修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F011));
            this.gc_Detail = new DevExpress.XtraGrid.GridControl();
            this.gv_Detail = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colShowOrder = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colHelpCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colGoodsGroupName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colUnit = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colColorHelpCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colColorName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand7 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colQuantity = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rite_Quantity = new P001.M080.RepositoryItemTextEditDecimal();
            this.gridBand8 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colBuyPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rite_Price = new P001.M080.RepositoryItemTextEditDecimal();
            this.gridBand9 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colDiscCount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rite_DiscCount = new P001.M080.RepositoryItemTextEditDecimal();
            this.gridBand10 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colDiscPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand11 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rite_Amount = new P001.M080.RepositoryItemTextEditDecimal();
            this.gridBand12 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colsRefSheetTypeID = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand13 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colsRefSheetTypeCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand14 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colsRefCount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand15 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colsRefQuantity = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand16 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colsInvQuantity = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand17 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colsUseQuantity = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand18 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colRelName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand19 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colBalQuantity = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand20 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand21 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colRemark = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.txt_StoName = new HX.PublicModule.TextEditEx();
            this.txt_SaleTypeName = new HX.PublicModule.TextEditEx();
            this.txt_Remark = new DevExpress.XtraEditors.TextEdit();
            this.de_PeriodDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.txt_AuditorName = new DevExpress.XtraEditors.TextEdit();
            this.txt_MakerName = new DevExpress.XtraEditors.TextEdit();
            this.icbe_Status = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.de_SheetDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txt_SheetCode = new DevExpress.XtraEditors.ButtonEdit();
            this.btn_PrintPriceColor = new DevExpress.XtraEditors.SimpleButton();
            this.btn_PrintPrice = new DevExpress.XtraEditors.SimpleButton();
            this.btn_PrintBarCode = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.btn_Send = new DevExpress.XtraEditors.PopupContainerEdit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Func.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelHead)).BeginInit();
            this.panelHead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pop_Func)).BeginInit();
            this.pop_Func.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pop_Send)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsEvent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Quantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Price)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_DiscCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_StoName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_SaleTypeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Remark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_PeriodDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_AuditorName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_MakerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_Status.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_SheetDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_SheetCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Send.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btn_Send);
            this.panelControl2.Controls.Add(this.btn_PrintPriceColor);
            this.panelControl2.Controls.Add(this.btn_PrintPrice);
            this.panelControl2.Controls.Add(this.btn_PrintBarCode);
            this.panelControl2.TabIndex = 24;
            this.panelControl2.Controls.SetChildIndex(this.btn_OK, 0);
            this.panelControl2.Controls.SetChildIndex(this.btn_UndoOK, 0);
            this.panelControl2.Controls.SetChildIndex(this.btn_Func, 0);
            this.panelControl2.Controls.SetChildIndex(this.btn_Print, 0);
            this.panelControl2.Controls.SetChildIndex(this.btn_PrintBarCode, 0);
            this.panelControl2.Controls.SetChildIndex(this.btn_PrintPrice, 0);
            this.panelControl2.Controls.SetChildIndex(this.btn_PrintPriceColor, 0);
            this.panelControl2.Controls.SetChildIndex(this.btn_Send, 0);
            // 
            // btn_Func
            // 
            this.btn_Func.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_Func.Properties.Appearance.Options.UseFont = true;
            // 
            // panelHead
            // 
            this.panelHead.Controls.Add(this.txt_SaleTypeName);
            this.panelHead.Controls.Add(this.labelControl7);
            this.panelHead.Controls.Add(this.txt_StoName);
            this.panelHead.Controls.Add(this.labelControl17);
            this.panelHead.Controls.Add(this.txt_Remark);
            this.panelHead.Controls.Add(this.txt_AuditorName);
            this.panelHead.Controls.Add(this.txt_MakerName);
            this.panelHead.Controls.Add(this.icbe_Status);
            this.panelHead.Controls.Add(this.de_PeriodDate);
            this.panelHead.Controls.Add(this.de_SheetDate);
            this.panelHead.Controls.Add(this.labelControl15);
            this.panelHead.Controls.Add(this.labelControl5);
            this.panelHead.Controls.Add(this.labelControl4);
            this.panelHead.Controls.Add(this.labelControl3);
            this.panelHead.Controls.Add(this.labelControl6);
            this.panelHead.Controls.Add(this.labelControl2);
            this.panelHead.Controls.Add(this.labelControl1);
            this.panelHead.Controls.Add(this.txt_SheetCode);
            this.panelHead.Size = new System.Drawing.Size(1016, 50);
            // 
            // gc_Detail
            // 
            this.gc_Detail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc_Detail.EmbeddedNavigator.Name = "";
            this.gc_Detail.Location = new System.Drawing.Point(0, 50);
            this.gc_Detail.MainView = this.gv_Detail;
            this.gc_Detail.Name = "gc_Detail";
            this.gc_Detail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rite_Quantity,
            this.rite_Price,
            this.rite_DiscCount,
            this.rite_Amount});
            this.gc_Detail.Size = new System.Drawing.Size(1016, 427);
            this.gc_Detail.TabIndex = 23;
            this.gc_Detail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_Detail});
            // 
            // gv_Detail
            // 
            this.gv_Detail.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1,
            this.gridBand2,
            this.gridBand3,
            this.gridBand4,
            this.gridBand5,
            this.gridBand6,
            this.gridBand7,
            this.gridBand8,
            this.gridBand9,
            this.gridBand10,
            this.gridBand11,
            this.gridBand12,
            this.gridBand13,
            this.gridBand14,
            this.gridBand15,
            this.gridBand16,
            this.gridBand17,
            this.gridBand18,
            this.gridBand19,
            this.gridBand20,
            this.gridBand21});
            this.gv_Detail.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colShowOrder,
            this.colHelpCode,
            this.colGoodsGroupName,
            this.colUnit,
            this.colQuantity,
            this.colColorHelpCode,
            this.colColorName,
            this.colBuyPrice,
            this.colDiscCount,
            this.colDiscPrice,
            this.colAmount,
            this.colsRefSheetTypeID,
            this.colsRefSheetTypeCode,
            this.colsRefCount,
            this.colsRefQuantity,
            this.colsInvQuantity,
            this.colsUseQuantity,
            this.colRelName,
            this.colBalQuantity,
            this.colPrice,
            this.colRemark});
            this.gv_Detail.GridControl = this.gc_Detail;
            this.gv_Detail.Name = "gv_Detail";
            this.gv_Detail.OptionsView.ColumnAutoWidth = false;
            this.gv_Detail.OptionsView.ShowFooter = true;
            this.gv_Detail.OptionsView.ShowGroupPanel = false;
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "序号";
            this.gridBand1.Columns.Add(this.colShowOrder);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.Width = 75;
            // 
            // colShowOrder
            // 
            this.colShowOrder.Caption = "序号";
            this.colShowOrder.FieldName = "ShowOrder";
            this.colShowOrder.Name = "colShowOrder";
            this.colShowOrder.Visible = true;
            // 
            // gridBand2
            // 
            this.gridBand2.Caption = "助记码";
            this.gridBand2.Columns.Add(this.colHelpCode);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.Width = 75;
            // 
            // colHelpCode
            // 
            this.colHelpCode.Caption = "助记码";
            this.colHelpCode.FieldName = "HelpCode";
            this.colHelpCode.Name = "colHelpCode";
            this.colHelpCode.Visible = true;
            // 
            // gridBand3
            // 
            this.gridBand3.Caption = "款号";
            this.gridBand3.Columns.Add(this.colGoodsGroupName);
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.Width = 75;
            // 
            // colGoodsGroupName
            // 
            this.colGoodsGroupName.Caption = "款号";
            this.colGoodsGroupName.FieldName = "GoodsGroupName";
            this.colGoodsGroupName.Name = "colGoodsGroupName";
            this.colGoodsGroupName.OptionsColumn.ReadOnly = true;
            this.colGoodsGroupName.Visible = true;
            // 
            // gridBand4
            // 
            this.gridBand4.Caption = "单位";
            this.gridBand4.Columns.Add(this.colUnit);
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.Width = 75;
            // 
            // colUnit
            // 
            this.colUnit.Caption = "单位";
            this.colUnit.FieldName = "Unit";
            this.colUnit.Name = "colUnit";
            this.colUnit.OptionsColumn.ReadOnly = true;
            this.colUnit.Visible = true;
            // 
            // gridBand5
            // 
            this.gridBand5.Caption = "颜色助记码";
            this.gridBand5.Columns.Add(this.colColorHelpCode);
            this.gridBand5.Name = "gridBand5";
            this.gridBand5.Width = 75;
            // 
            // colColorHelpCode
            // 
            this.colColorHelpCode.Caption = "颜色助记码";
            this.colColorHelpCode.FieldName = "ColorHelpCode";
            this.colColorHelpCode.Name = "colColorHelpCode";
            this.colColorHelpCode.Visible = true;
            // 
            // gridBand6
            // 
            this.gridBand6.Caption = "颜色";
            this.gridBand6.Columns.Add(this.colColorName);
            this.gridBand6.Name = "gridBand6";
            this.gridBand6.Width = 75;
            // 
            // colColorName
            // 
            this.colColorName.Caption = "颜色";
            this.colColorName.FieldName = "ColorName";
            this.colColorName.Name = "colColorName";
            this.colColorName.OptionsColumn.ReadOnly = true;
            this.colColorName.Visible = true;
            // 
            // gridBand7
            // 
            this.gridBand7.Caption = "数量";
            this.gridBand7.Columns.Add(this.colQuantity);
            this.gridBand7.Name = "gridBand7";
            this.gridBand7.Width = 75;
            // 
            // colQuantity
            // 
            this.colQuantity.Caption = "数量";
            this.colQuantity.ColumnEdit = this.rite_Quantity;
            this.colQuantity.DisplayFormat.FormatString = "{0:N2}";
            this.colQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.OptionsColumn.ReadOnly = true;
            this.colQuantity.SummaryItem.DisplayFormat = "{0:N0}";
            this.colQuantity.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colQuantity.Visible = true;
            // 
            // rite_Quantity
            // 
            this.rite_Quantity.AutoHeight = false;
            this.rite_Quantity.DecimalType = "";
            this.rite_Quantity.Dot = -1;
            this.rite_Quantity.Mask.EditMask = "f2";
            this.rite_Quantity.MaskType = "f";
            this.rite_Quantity.Name = "rite_Quantity";
            this.rite_Quantity.Rounding = "A";
            // 
            // gridBand8
            // 
            this.gridBand8.Caption = "价格";
            this.gridBand8.Columns.Add(this.colBuyPrice);
            this.gridBand8.Name = "gridBand8";
            this.gridBand8.Width = 75;
            // 
            // colBuyPrice
            // 
            this.colBuyPrice.Caption = "价格";
            this.colBuyPrice.ColumnEdit = this.rite_Price;
            this.colBuyPrice.DisplayFormat.FormatString = "{0:N2}";
            this.colBuyPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBuyPrice.FieldName = "BuyPrice";
            this.colBuyPrice.Name = "colBuyPrice";
            this.colBuyPrice.Visible = true;
            // 
            // rite_Price
            // 
            this.rite_Price.AutoHeight = false;
            this.rite_Price.DecimalType = "";
            this.rite_Price.Dot = -1;
            this.rite_Price.Mask.EditMask = "f2";
            this.rite_Price.MaskType = "f";
            this.rite_Price.Name = "rite_Price";
            this.rite_Price.Rounding = "A";
            // 
            // gridBand9
            // 
            this.gridBand9.Caption = "折扣";
            this.gridBand9.Columns.Add(this.colDiscCount);
            this.gridBand9.Name = "gridBand9";
            this.gridBand9.Width = 75;
            // 
            // colDiscCount
            // 
            this.colDiscCount.Caption = "折扣";
            this.colDiscCount.ColumnEdit = this.rite_DiscCount;
            this.colDiscCount.DisplayFormat.FormatString = "{0:N0}";
            this.colDiscCount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDiscCount.FieldName = "BuyDiscount";
            this.colDiscCount.Name = "colDiscCount";
            this.colDiscCount.Visible = true;
            // 
            // rite_DiscCount
            // 
            this.rite_DiscCount.AutoHeight = false;
            this.rite_DiscCount.DecimalType = "";
            this.rite_DiscCount.Dot = -1;
            this.rite_DiscCount.Mask.EditMask = "f2";
            this.rite_DiscCount.MaskType = "f";
            this.rite_DiscCount.Name = "rite_DiscCount";
            this.rite_DiscCount.Rounding = "A";
            // 
            // gridBand10
            // 
            this.gridBand10.Caption = "净价格";
            this.gridBand10.Columns.Add(this.colDiscPrice);
            this.gridBand10.Name = "gridBand10";
            this.gridBand10.Width = 75;
            // 
            // colDiscPrice
            // 
            this.colDiscPrice.Caption = "净价格";
            this.colDiscPrice.ColumnEdit = this.rite_Price;
            this.colDiscPrice.DisplayFormat.FormatString = "{0:N2}";
            this.colDiscPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDiscPrice.FieldName = "DiscPrice";
            this.colDiscPrice.Name = "colDiscPrice";
            this.colDiscPrice.Visible = true;
            // 
            // gridBand11
            // 
            this.gridBand11.Caption = "小计";
            this.gridBand11.Columns.Add(this.colAmount);
            this.gridBand11.Name = "gridBand11";
            this.gridBand11.Width = 75;
            // 
            // colAmount
            // 
            this.colAmount.Caption = "小计";
            this.colAmount.ColumnEdit = this.rite_Amount;
            this.colAmount.DisplayFormat.FormatString = "{0:N2}";
            this.colAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmount.FieldName = "Amount";
            this.colAmount.Name = "colAmount";
            this.colAmount.SummaryItem.DisplayFormat = "{0:N2}";
            this.colAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colAmount.Visible = true;
            // 
            // rite_Amount
            // 
            this.rite_Amount.AutoHeight = false;
            this.rite_Amount.DecimalType = "";
            this.rite_Amount.Dot = -1;
            this.rite_Amount.Mask.EditMask = "f2";
            this.rite_Amount.MaskType = "f";
            this.rite_Amount.Name = "rite_Amount";
            this.rite_Amount.Rounding = "A";
            // 
            // gridBand12
            // 
            this.gridBand12.Caption = "引用单据类型";
            this.gridBand12.Columns.Add(this.colsRefSheetTypeID);
            this.gridBand12.Name = "gridBand12";
            this.gridBand12.Visible = false;
            this.gridBand12.Width = 101;
            // 
            // colsRefSheetTypeID
            // 
            this.colsRefSheetTypeID.Caption = "引用单据类型";
            this.colsRefSheetTypeID.FieldName = "RefSheetTypeID";
            this.colsRefSheetTypeID.Name = "colsRefSheetTypeID";
            this.colsRefSheetTypeID.Visible = true;
            this.colsRefSheetTypeID.Width = 101;
            // 
            // gridBand13
            // 
            this.gridBand13.Caption = "引用单据编号";
            this.gridBand13.Columns.Add(this.colsRefSheetTypeCode);
            this.gridBand13.Name = "gridBand13";
            this.gridBand13.Visible = false;
            this.gridBand13.Width = 91;
            // 
            // colsRefSheetTypeCode
            // 
            this.colsRefSheetTypeCode.Caption = "引用单据编号";
            this.colsRefSheetTypeCode.FieldName = "RefSheetTypeCode";
            this.colsRefSheetTypeCode.Name = "colsRefSheetTypeCode";
            this.colsRefSheetTypeCode.Visible = true;
            this.colsRefSheetTypeCode.Width = 91;
            // 
            // gridBand14
            // 
            this.gridBand14.Caption = "引用次数";
            this.gridBand14.Columns.Add(this.colsRefCount);
            this.gridBand14.Name = "gridBand14";
            this.gridBand14.Visible = false;
            this.gridBand14.Width = 75;
            // 
            // colsRefCount
            // 
            this.colsRefCount.Caption = "引用次数";
            this.colsRefCount.FieldName = "RefCount";
            this.colsRefCount.Name = "colsRefCount";
            this.colsRefCount.Visible = true;
            // 
            // gridBand15
            // 
            this.gridBand15.Caption = "引用编号";
            this.gridBand15.Columns.Add(this.colsRefQuantity);
            this.gridBand15.Name = "gridBand15";
            this.gridBand15.Visible = false;
            this.gridBand15.Width = 75;
            // 
            // colsRefQuantity
            // 
            this.colsRefQuantity.Caption = "引用数量";
            this.colsRefQuantity.FieldName = "RefQuantity";
            this.colsRefQuantity.Name = "colsRefQuantity";
            this.colsRefQuantity.Visible = true;
            // 
            // gridBand16
            // 
            this.gridBand16.Caption = "发票数量";
            this.gridBand16.Columns.Add(this.colsInvQuantity);
            this.gridBand16.Name = "gridBand16";
            this.gridBand16.Visible = false;
            this.gridBand16.Width = 75;
            // 
            // colsInvQuantity
            // 
            this.colsInvQuantity.Caption = "发票数量";
            this.colsInvQuantity.FieldName = "InvQuantity";
            this.colsInvQuantity.Name = "colsInvQuantity";
            this.colsInvQuantity.Visible = true;
            // 
            // gridBand17
            // 
            this.gridBand17.Caption = "可用量";
            this.gridBand17.Columns.Add(this.colsUseQuantity);
            this.gridBand17.Name = "gridBand17";
            this.gridBand17.Visible = false;
            this.gridBand17.Width = 75;
            // 
            // colsUseQuantity
            // 
            this.colsUseQuantity.Caption = "可用量";
            this.colsUseQuantity.ColumnEdit = this.rite_Quantity;
            this.colsUseQuantity.FieldName = "UseQuantity";
            this.colsUseQuantity.Name = "colsUseQuantity";
            this.colsUseQuantity.Visible = true;
            // 
            // gridBand18
            // 
            this.gridBand18.Caption = "供应商";
            this.gridBand18.Columns.Add(this.colRelName);
            this.gridBand18.Name = "gridBand18";
            this.gridBand18.Width = 75;
            // 
            // colRelName
            // 
            this.colRelName.Caption = "供应商";
            this.colRelName.FieldName = "RelName";
            this.colRelName.Name = "colRelName";
            this.colRelName.OptionsColumn.ReadOnly = true;
            this.colRelName.Visible = true;
            // 
            // gridBand19
            // 
            this.gridBand19.Caption = "当前库存";
            this.gridBand19.Columns.Add(this.colBalQuantity);
            this.gridBand19.Name = "gridBand19";
            this.gridBand19.Width = 75;
            // 
            // colBalQuantity
            // 
            this.colBalQuantity.Caption = "当前库存";
            this.colBalQuantity.ColumnEdit = this.rite_Quantity;
            this.colBalQuantity.DisplayFormat.FormatString = "{0:N0}";
            this.colBalQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBalQuantity.FieldName = "BalQuantity";
            this.colBalQuantity.Name = "colBalQuantity";
            this.colBalQuantity.OptionsColumn.ReadOnly = true;
            this.colBalQuantity.Visible = true;
            // 
            // gridBand20
            // 
            this.gridBand20.Caption = "当前零售价";
            this.gridBand20.Columns.Add(this.colPrice);
            this.gridBand20.Name = "gridBand20";
            this.gridBand20.Width = 75;
            // 
            // colPrice
            // 
            this.colPrice.Caption = "当前零售价";
            this.colPrice.ColumnEdit = this.rite_Price;
            this.colPrice.DisplayFormat.FormatString = "{0:N2}";
            this.colPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrice.FieldName = "Price";
            this.colPrice.Name = "colPrice";
            this.colPrice.OptionsColumn.ReadOnly = true;
            this.colPrice.Visible = true;
            // 
            // gridBand21
            // 
            this.gridBand21.Caption = "备注";
            this.gridBand21.Columns.Add(this.colRemark);
            this.gridBand21.Name = "gridBand21";
            this.gridBand21.Width = 75;
            // 
            // colRemark
            // 
            this.colRemark.Caption = "备注";
            this.colRemark.FieldName = "Remark";
            this.colRemark.Name = "colRemark";
            this.colRemark.Visible = true;
            // 
            // txt_StoName
            // 
            this.txt_StoName.AllowNull = false;
            this.txt_StoName.InputMember = "StoCode";
            this.txt_StoName.IsSearch = false;
            this.txt_StoName.Location = new System.Drawing.Point(78, 26);
            this.txt_StoName.Name = "txt_StoName";
            this.txt_StoName.NextControl = this.txt_Remark;
            this.txt_StoName.SDI = null;
            this.txt_StoName.ShowMember = "StoName";
            this.txt_StoName.Size = new System.Drawing.Size(135, 21);
            this.txt_StoName.TabIndex = 165;
            this.txt_StoName.ValueList = ((System.Collections.Hashtable)(resources.GetObject("txt_StoName.ValueList")));
            // 
            // txt_SaleTypeName
            // 
            this.txt_SaleTypeName.AllowNull = false;
            this.txt_SaleTypeName.InputMember = "SaleTypeCode";
            this.txt_SaleTypeName.IsSearch = false;
            this.txt_SaleTypeName.Location = new System.Drawing.Point(837, 22);
            this.txt_SaleTypeName.Name = "txt_SaleTypeName";
            this.txt_SaleTypeName.NextControl = this.txt_Remark;
            this.txt_SaleTypeName.SDI = null;
            this.txt_SaleTypeName.ShowMember = "SaleTypeName";
            this.txt_SaleTypeName.Size = new System.Drawing.Size(17, 21);
            this.txt_SaleTypeName.TabIndex = 166;
            this.txt_SaleTypeName.ValueList = ((System.Collections.Hashtable)(resources.GetObject("txt_SaleTypeName.ValueList")));
            this.txt_SaleTypeName.Visible = false;
            // 
            // txt_Remark
            // 
            this.txt_Remark.Location = new System.Drawing.Point(284, 26);
            this.txt_Remark.Name = "txt_Remark";
            this.txt_Remark.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_Remark.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_Remark.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_Remark.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_Remark.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_Remark.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_Remark.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_Remark.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_Remark.Size = new System.Drawing.Size(547, 21);
            this.txt_Remark.TabIndex = 170;
            // 
            // de_PeriodDate
            // 
            this.de_PeriodDate.EditValue = null;
            this.de_PeriodDate.Location = new System.Drawing.Point(490, 4);
            this.de_PeriodDate.Name = "de_PeriodDate";
            this.de_PeriodDate.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.de_PeriodDate.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.de_PeriodDate.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.de_PeriodDate.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.de_PeriodDate.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.de_PeriodDate.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.de_PeriodDate.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.de_PeriodDate.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.de_PeriodDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.de_PeriodDate.Size = new System.Drawing.Size(135, 21);
            this.de_PeriodDate.TabIndex = 164;
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(40, 29);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(36, 14);
            this.labelControl17.TabIndex = 177;
            this.labelControl17.Text = "仓库：";
            // 
            // txt_AuditorName
            // 
            this.txt_AuditorName.Enabled = false;
            this.txt_AuditorName.Location = new System.Drawing.Point(902, 26);
            this.txt_AuditorName.Name = "txt_AuditorName";
            this.txt_AuditorName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_AuditorName.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_AuditorName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_AuditorName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_AuditorName.Size = new System.Drawing.Size(135, 21);
            this.txt_AuditorName.TabIndex = 168;
            // 
            // txt_MakerName
            // 
            this.txt_MakerName.Enabled = false;
            this.txt_MakerName.Location = new System.Drawing.Point(902, 4);
            this.txt_MakerName.Name = "txt_MakerName";
            this.txt_MakerName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_MakerName.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_MakerName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_MakerName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_MakerName.Size = new System.Drawing.Size(135, 21);
            this.txt_MakerName.TabIndex = 169;
            // 
            // icbe_Status
            // 
            this.icbe_Status.Enabled = false;
            this.icbe_Status.Location = new System.Drawing.Point(696, 4);
            this.icbe_Status.Name = "icbe_Status";
            this.icbe_Status.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.icbe_Status.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.icbe_Status.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.icbe_Status.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.icbe_Status.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, false, false, DevExpress.Utils.HorzAlignment.Center, null)});
            this.icbe_Status.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("活动", ((object)(0)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("已过账", ((object)(1)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("已取消", ((object)(2)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("非活动", ((object)(3)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("过帐发出", ((object)(4)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("撤消过帐发出", ((object)(5)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("过帐失败", ((object)(6)), -1)});
            this.icbe_Status.Size = new System.Drawing.Size(135, 21);
            this.icbe_Status.TabIndex = 167;
            // 
            // de_SheetDate
            // 
            this.de_SheetDate.EditValue = null;
            this.de_SheetDate.Location = new System.Drawing.Point(284, 4);
            this.de_SheetDate.Name = "de_SheetDate";
            this.de_SheetDate.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.de_SheetDate.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.de_SheetDate.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.de_SheetDate.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.de_SheetDate.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.de_SheetDate.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.de_SheetDate.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.de_SheetDate.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.de_SheetDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.de_SheetDate.Size = new System.Drawing.Size(135, 21);
            this.de_SheetDate.TabIndex = 163;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(246, 29);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(36, 14);
            this.labelControl15.TabIndex = 171;
            this.labelControl15.Text = "备注：";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(428, 7);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(60, 14);
            this.labelControl5.TabIndex = 172;
            this.labelControl5.Text = "有效日期：";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(852, 29);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(48, 14);
            this.labelControl4.TabIndex = 176;
            this.labelControl4.Text = "审核人：";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(852, 7);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 14);
            this.labelControl3.TabIndex = 173;
            this.labelControl3.Text = "制单人：";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(634, 7);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(60, 14);
            this.labelControl6.TabIndex = 174;
            this.labelControl6.Text = "单据状态：";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(222, 7);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 14);
            this.labelControl2.TabIndex = 175;
            this.labelControl2.Text = "制单日期：";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(16, 7);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 170;
            this.labelControl1.Text = "单据编号：";
            // 
            // txt_SheetCode
            // 
            this.txt_SheetCode.Location = new System.Drawing.Point(78, 4);
            this.txt_SheetCode.Name = "txt_SheetCode";
            this.txt_SheetCode.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_SheetCode.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_SheetCode.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_SheetCode.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_SheetCode.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_SheetCode.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_SheetCode.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_SheetCode.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_SheetCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txt_SheetCode.Properties.ReadOnly = true;
            this.txt_SheetCode.Size = new System.Drawing.Size(135, 21);
            this.txt_SheetCode.TabIndex = 162;
            // 
            // btn_PrintPriceColor
            // 
            this.btn_PrintPriceColor.Location = new System.Drawing.Point(494, 10);
            this.btn_PrintPriceColor.Name = "btn_PrintPriceColor";
            this.btn_PrintPriceColor.Size = new System.Drawing.Size(109, 23);
            this.btn_PrintPriceColor.TabIndex = 105;
            this.btn_PrintPriceColor.Text = "价格签打印-带颜色";
            this.btn_PrintPriceColor.Click += new System.EventHandler(this.btn_PrintPriceColor_Click);
            // 
            // btn_PrintPrice
            // 
            this.btn_PrintPrice.Location = new System.Drawing.Point(712, 10);
            this.btn_PrintPrice.Name = "btn_PrintPrice";
            this.btn_PrintPrice.Size = new System.Drawing.Size(75, 23);
            this.btn_PrintPrice.TabIndex = 104;
            this.btn_PrintPrice.Text = "价格签打印";
            this.btn_PrintPrice.Visible = false;
            this.btn_PrintPrice.Click += new System.EventHandler(this.btn_PrintPrice_Click);
            // 
            // btn_PrintBarCode
            // 
            this.btn_PrintBarCode.Location = new System.Drawing.Point(393, 10);
            this.btn_PrintBarCode.Name = "btn_PrintBarCode";
            this.btn_PrintBarCode.Size = new System.Drawing.Size(75, 23);
            this.btn_PrintBarCode.TabIndex = 103;
            this.btn_PrintBarCode.Text = "条码打印";
            this.btn_PrintBarCode.Click += new System.EventHandler(this.btn_PrintBarCode_Click);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(803, 27);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(60, 14);
            this.labelControl7.TabIndex = 179;
            this.labelControl7.Text = "销售类型：";
            this.labelControl7.Visible = false;
            // 
            // btn_Send
            // 
            this.btn_Send.Location = new System.Drawing.Point(620, 10);
            this.btn_Send.Name = "btn_Send";
            this.btn_Send.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_Send.Properties.Appearance.Options.UseFont = true;
            this.btn_Send.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_Send.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "传送数据", -1, true, true, false, DevExpress.Utils.HorzAlignment.Center, null)});
            this.btn_Send.Properties.PopupControl = this.pop_Send;
            this.btn_Send.Properties.PopupSizeable = false;
            this.btn_Send.Properties.ShowPopupCloseButton = false;
            this.btn_Send.Properties.ShowPopupShadow = false;
            this.btn_Send.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btn_Send.Size = new System.Drawing.Size(76, 24);
            this.btn_Send.TabIndex = 106;
            this.btn_Send.TabStop = false;
            // 
            // F011
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 517);
            this.Controls.Add(this.gc_Detail);
            this.Name = "F011";
            this.Text = "F011";
            this.Controls.SetChildIndex(this.pop_Send, 0);
            this.Controls.SetChildIndex(this.panelHead, 0);
            this.Controls.SetChildIndex(this.panelControl2, 0);
            this.Controls.SetChildIndex(this.gc_Detail, 0);
            this.Controls.SetChildIndex(this.pop_Func, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bsMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_Func.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelHead)).EndInit();
            this.panelHead.ResumeLayout(false);
            this.panelHead.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pop_Func)).EndInit();
            this.pop_Func.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pop_Send)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsEvent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Quantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Price)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_DiscCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_StoName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_SaleTypeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Remark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_PeriodDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_AuditorName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_MakerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_Status.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_SheetDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_SheetCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Send.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void btn_PrintBarCode_Click( object sender, EventArgs e )
        {
            // A sheet with StatusID 0, the first status item 活动, is saved first so the query below
            // reads stored detail rows; SheetID is read only after that save.
            DataRowView drv = (DataRowView)bsMain.Current;
            if ( Convert.ToInt32( drv[ "StatusID" ].ToString() ) == 0 )
                Save( true );
            long sheetID = Convert.ToInt64( drv[ "SheetID" ] );
            // Returns one row per barcode of each detail line's goods and color. Quantity is taken
            // from F1 to F20 by the size's ShowOrder, so ShowOrder 3 reads F3. The store price is
            // used when one exists for the sheet's warehouse, otherwise Price*Discount/100. Each
            // row gets today's short date and an Index of 0.
            string sSQL =
				   string.Format(
@"select FGT_GoodsCode.GCodeID, FGT_GoodsCode.BarCode, 
View_ArchiveGoods.*,FGR_GoodsGroupSize.SizeCode, FGR_GoodsGroupSize.SizeName, 
ISNULL(FGT_GoodsCode_StoPrice.Price, FGT_GoodsCode.Price * FGT_GoodsCode.Discount / 100.0) Price, 
case FGR_GoodsGroupSize.ShowOrder when 1 then SYSAFEN_BuyReceiveBatchDetail.F1
when 2 then SYSAFEN_BuyReceiveBatchDetail.F2 when 3 then SYSAFEN_BuyReceiveBatchDetail.F3 
when 4 then SYSAFEN_BuyReceiveBatchDetail.F4 when 5 then SYSAFEN_BuyReceiveBatchDetail.F5 
when 6 then SYSAFEN_BuyReceiveBatchDetail.F6 when 7 then SYSAFEN_BuyReceiveBatchDetail.F7 
when 8 then SYSAFEN_BuyReceiveBatchDetail.F8 when 9 then SYSAFEN_BuyReceiveBatchDetail.F9 
when 10 then SYSAFEN_BuyReceiveBatchDetail.F10 when 11 then SYSAFEN_BuyReceiveBatchDetail.F11 
when 12 then SYSAFEN_BuyReceiveBatchDetail.F12 when 13 then SYSAFEN_BuyReceiveBatchDetail.F13 
when 14 then SYSAFEN_BuyReceiveBatchDetail.F14 when 15 then SYSAFEN_BuyReceiveBatchDetail.F15 
when 16 then SYSAFEN_BuyReceiveBatchDetail.F16 when 17 then SYSAFEN_BuyReceiveBatchDetail.F17 
when 18 then SYSAFEN_BuyReceiveBatchDetail.F18 when 19 then SYSAFEN_BuyReceiveBatchDetail.F19 
when 20 then SYSAFEN_BuyReceiveBatchDetail.F20 end Quantity, 0 'Index', '{1}' PrintDate 
from SYSAFEN_BuyReceiveBatchDetail
left join View_ArchiveGoods on SYSAFEN_BuyReceiveBatchDetail.GoodsGroupID=View_ArchiveGoods.GoodsGroupID and View_ArchiveGoods.ColorID=SYSAFEN_BuyReceiveBatchDetail.ColorID
left join FGT_GoodsCode on FGT_GoodsCode.GoodsID=View_ArchiveGoods.GoodsID 
left join FGR_GoodsGroupSize on FGR_GoodsGroupSize.GroupID=SYSAFEN_BuyReceiveBatchDetail.SizeGroupID and FGR_GoodsGroupSize.SizeID=FGT_GoodsCode.GSizeID
left join SYSAFEN_BuyReceiveBatchSheet on SYSAFEN_BuyReceiveBatchSheet.SheetID=SYSAFEN_BuyReceiveBatchDetail.SheetID
left join FGT_GoodsCode_StoPrice on FGT_GoodsCode_StoPrice.GCodeID=FGT_GoodsCode.GCodeID and FGT_GoodsCode_StoPrice.StoID=SYSAFEN_BuyReceiveBatchSheet.StoID
where SYSAFEN_BuyReceiveBatchDetail.SheetID={0} order by SYSAFEN_BuyReceiveBatchDetail.ShowOrder, FGR_GoodsGroupSize.SizeName", sheetID, System.DateTime.Now.ToShortDateString());

            DataSet dsR5080 = da.DataSetLoad( ClientSys.User.HostName, "R5080", sSQL );

            // Merging brings the R5080 schema into ds; clearing its rows leaves an empty table
            // with the same columns to fill with label rows.
            ds.Merge( dsR5080.Tables[ "R5080" ] );
            ds.Tables[ "R5080" ].Rows.Clear();
            // Label counter that runs across all source rows, not per row.
            int index = 1;
            foreach ( DataRow dr in dsR5080.Tables[ "R5080" ].Rows )
            {
                // Sizes with no quantity yield no labels.
                if ( dr[ "Quantity" ] == DBNull.Value ) continue;

                // Adds one label row per unit: quantities 2 and 3 give five rows indexed 1 to 5,
                // and a quantity of 2.5 gives three, since n runs 0, 1, 2.
                for ( int n = 0; n < (decimal)dr[ "Quantity" ]; n++ )
                {
                    DataRow drNew = ds.Tables[ "R5080" ].NewRow();

                    // Copies every column by name except Index, which gets the running counter
                    // instead.
                    foreach ( DataColumn dc in ds.Tables[ "R5080" ].Columns )
                        if ( dc.ColumnName != "Index" )
                            drNew[ dc ] = dr[ dc.ColumnName ];

                    drNew[ "Index" ] = index++;

                    ds.Tables[ "R5080" ].Rows.Add( drNew );
                }
            }

            // Previews template 5080 against the whole form dataset, which now includes the
            // expanded R5080 table.
            DevReport.DevPrint.PrintDevReport_Tempalte( DevReport.PrintOperateType.Preview, "5080", "R005.M080.R5080", ds );
            // Marks every goods group used on this sheet with IsUse=1; the statement is sent
            // through DataSetLoad after the preview call.
            string sGroupSql = "update FGT_GoodsGroup set IsUse=1 where GoodsGroupID in ( select distinct "
                               + "SYSAFEN_BuyReceiveBatchDetail.GoodsGroupID from SYSAFEN_BuyReceiveBatchDetail where "
                               + "SYSAFEN_BuyReceiveBatchDetail.sheetid=" + sheetID + ")";

           da.DataSetLoad(ClientSys.User.HostName,"FGT_GoodsGroup",sGroupSql);


        }

        private void btn_PrintPrice_Click( object sender, EventArgs e )
        {

        }

        private void btn_PrintPriceColor_Click( object sender, EventArgs e )
        {
            // Like the barcode button, a sheet with StatusID 0 is saved before its rows are
            // queried.
            DataRowView drv = ( DataRowView )bsMain.Current;
            if ( Convert.ToInt32( drv[ "StatusID" ].ToString() ) == 0 )
                Save( true );

            // One row per detail line in ShowOrder order, with color info for the sheet's own
            // warehouse plus goods group code, name, unit, factory code, online date and color
            // name.
            string sSQL =
				   string.Format(
@"
select View_GoodsColorInfo.*,FGT_GoodsGroup.GoodsGroupCode,FGT_GoodsGroup.GoodsGroupName,FGT_GoodsGroup.Unit, 
FGT_GoodsGroup.FactoryCode, FGT_GoodsGroup.OnLineDate, FGD_GoodsColor.Name ColorsName from SYSAFEN_BuyReceiveBatchDetail
left join SYSAFEN_BuyReceiveBatchSheet on SYSAFEN_BuyReceiveBatchSheet.SheetID=SYSAFEN_BuyReceiveBatchDetail.SheetID 
left join FGT_GoodsGroup on FGT_GoodsGroup.GoodsGroupID=SYSAFEN_BuyReceiveBatchDetail.GoodsGroupID
left join View_GoodsColorInfo on View_GoodsColorInfo.GoodsGroupID=SYSAFEN_BuyReceiveBatchDetail.GoodsGroupID and View_GoodsColorInfo.ColorID=SYSAFEN_BuyReceiveBatchDetail.ColorID and View_GoodsColorInfo.StoID=SYSAFEN_BuyReceiveBatchSheet.StoID 
left join FGD_GoodsColor on FGD_GoodsColor.ID=SYSAFEN_BuyReceiveBatchDetail.ColorID
where SYSAFEN_BuyReceiveBatchDetail.SheetID={0} order by SYSAFEN_BuyReceiveBatchDetail.ShowOrder", Convert.ToInt64( drv["SheetID"] ));

            DataSet dsR5082 = da.DataSetLoad( ClientSys.User.HostName, "R5082", sSQL );

            // The loaded dataset goes straight to template 5082 with no per-unit expansion, so
            // each detail line prints once.
            DevReport.DevPrint.PrintDevReport_Tempalte( DevReport.PrintOperateType.Preview, "5082","R005.M080.R5082", dsR5082 );
        }
    }
}
