/*
 * Runs the edit form for one purchase-order sheet on top of the FormBillEdit base, which drives
 * loading, saving and validation through the fields and hooks set here. Each constructor builds
 * the controls, then runs InitData, then fills the sheet in one of four ways: blank, merged from a
 * caller's dataset, read by sheet ID, or copied from a header row and its detail table. InitData
 * gives the base its table names, SQL templates, bound controls and selectors, and may start a new
 * sheet when a permission check passes. NewSheet, CheckOK, CheckData and SetControlEditStatus
 * override base hooks to seed defaults, reject incomplete sheets, merge duplicate lines and toggle
 * header editing. The barcode button expands each size quantity into one label row per unit before
 * printing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace P040.M010
{
    /// <summary>
    /// Only the header editors, the detail grid and the per-sheet settings live here; the shared
    /// members it uses (ds, bsMain, bsDetail, dictSMI, da, panels and buttons) belong to
    /// FormBillEdit.
    /// </summary>
    public class F101 : HX.PublicModule.FormBillEdit
    {
        /// <summary>
        /// Hidden editor bound to the header's RemoveCoin column, not to Amount.
        /// </summary>
        private P001.M080.TextEditDecimal txt_Amount;
        /// <summary>
        /// Hidden selector whose input column is RelAccTypeHelpCode; its SelectDataInfo is attached
        /// in InitData.
        /// </summary>
        private HX.PublicModule.TextEditEx txt_RelAccTypeID;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        /// <summary>
        /// Handed to the base as txt_BarCodeControl in InitData.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txt_BarCode;
        private HX.PublicModule.TextEditEx txt_StoName;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        /// <summary>
        /// Read-only editor bound to SheetCode and handed to the base as txt_SheetCodeControl.
        /// </summary>
        private DevExpress.XtraEditors.ButtonEdit txt_SheetCode;
        private DevExpress.XtraEditors.TextEdit txt_ContactName;
        private DevExpress.XtraEditors.TextEdit txt_AddressName;
        private HX.PublicModule.TextEditEx txt_RelName;
        private DevExpress.XtraEditors.LabelControl lbl_Amount;
        private DevExpress.XtraEditors.TextEdit txt_Remark;
        private DevExpress.XtraEditors.TextEdit txt_AuditorName;
        private DevExpress.XtraEditors.TextEdit txt_MakerName;
        /// <summary>
        /// Disabled combo bound to StatusID; its items carry the values 0 to 6.
        /// </summary>
        private DevExpress.XtraEditors.ImageComboBoxEdit icbe_Status;
        private DevExpress.XtraEditors.DateEdit de_PeriodDate;
        private DevExpress.XtraEditors.DateEdit de_SheetDate;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Detail grid whose view is gv_Detail; both are handed to the base in InitData.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gc_Detail;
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
        /// Shared by the Quantity and BalQuantity columns, so its DecimalType setting in InitData
        /// applies to both.
        /// </summary>
        private P001.M080.RepositoryItemTextEditDecimal rite_Quantity;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBuyPrice;
        /// <summary>
        /// Shared by the BuyPrice, DiscPrice and Price columns.
        /// </summary>
        private P001.M080.RepositoryItemTextEditDecimal rite_Price;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand9;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDiscCount;
        /// <summary>
        /// Used by the BuyDiscount column as well as UseQuantity.
        /// </summary>
        private P001.M080.RepositoryItemTextEditDecimal rite_UseQuantity;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand10;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDiscPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand11;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAmount;
        private P001.M080.RepositoryItemTextEditDecimal rite_Amount;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand12;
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
        /// Popup editor that opens the base's pop_Send panel.
        /// </summary>
        private DevExpress.XtraEditors.PopupContainerEdit btn_Send;
        private DevExpress.XtraEditors.SimpleButton btn_PrintPriceColor;
        /// <summary>
        /// Its Click handler is btn_PrintBarCode_Click.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btn_PrintBarCode;
        /// <summary>
        /// Holds designer components released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Blank form; whether a new sheet is started depends on the permission check inside
        /// InitData.
        /// </summary>
        public F101()
        {
            InitializeComponent();

            InitData();
        }

        /// <summary>
        /// Opens the sheet the caller's binding source points at, working on a copy of the caller's
        /// rows.
        /// </summary>
        public F101(DSF101 ds, System.Windows.Forms.BindingSource bs)
        {
            InitializeComponent();

            InitData();

            // Clearing first removes any header and detail that InitData's NewSheet call may have
            // added, so only the caller's rows remain after the merge.
            this.ds.Clear();
            this.ds.Merge(ds);
            // Makes the same header current, relying on the merged rows keeping the caller's
            // order.
            bsMain.Position = bs.Position;
            // Detail rows are read only after the position is set, so they belong to the chosen
            // header.
            ReadDetail();
        }

        /// <summary>
        /// The ID goes to the base ReadHeader; SheetSQLFormat below has a '{0}' slot inside quotes
        /// for such an ID.
        /// </summary>
        public F101(string SheetID)
        {
            InitializeComponent();

            InitData();

            ReadHeader(SheetID);
        }

        /// <summary>
        /// Starts from an existing header row and detail table passed to the base Copy.
        /// </summary>
        public F101(System.Data.DataRowView drvMain, System.Data.DataTable dtDetail)
        {
            InitializeComponent();

            InitData();

            Copy(drvMain, dtDetail);
        }

        /// <summary>
        /// Every setting is assigned before base.InitData runs so the base sees this form's tables,
        /// SQL and controls; bindings, decimal types and selectors are added afterwards against
        /// bsMain and bsDetail as they stand then.
        /// </summary>
        public override void InitData()
        {
            //单据类型
            base.SheetCode = "40110";
            base.SheetNameNoCode = "采购订单";
            base.SheetName = "40110、采购订单";
            base.SheetListCode = "40111";
            base.Name = "F101";

            //SQL语句
            SheetSQLFormat = "Select SYSAFEN_BuyOrderSizeSheet.*,FOD_UnitType.Name  RelTypeName,FOD_UnitType.Code RelTypeCode,FOD_UnitType.CSTypeID,FOD_UnitType.UnitTypeID,Maker.UserName AS MakerName,Auditor.UserName AS AuditorName,BD_SaleType.Name AS SaleTypeName,BD_SaleType.Code AS SaleTypeCode,BCT_ContractMonth.MonthName,BCT_ContractMonth.MonthCode,FOT_RelatedUnit.RelCode RelCode,FOT_RelatedUnit.RelName RelName,BD_SheetProperty.Code SheetPropertyCode,BD_SheetProperty.Name SheetPropertyName,FOT_Storage.StoName, FOT_Storage.StoCode, FOT_RelatedUnit.HelpCode RelHelpCode,FAT_RelAccountType.HelpCode RelAccTypeHelpCode,FAT_RelAccountType.Name RelAccTypeName from SYSAFEN_BuyOrderSizeSheet " +
                                        " left join FOT_User AS Maker on SYSAFEN_BuyOrderSizeSheet.MakerID = Maker.UserID " +
                                        " left join FOT_User AS Auditor on SYSAFEN_BuyOrderSizeSheet.AuditorID = Auditor.UserID " +
                                        " left join BD_SaleType on SYSAFEN_BuyOrderSizeSheet.SaleTypeID = BD_SaleType.ID " +
                                        " left join BCT_ContractMonth on SYSAFEN_BuyOrderSizeSheet.MonthID = BCT_ContractMonth.MonthID " +
                                        " left join FOT_RelatedUnit on SYSAFEN_BuyOrderSizeSheet.RelID = FOT_RelatedUnit.RelID " +
                                        " left join BD_SheetProperty on BD_SheetProperty.ID=SYSAFEN_BuyOrderSizeSheet.SheetPropertyID" +
                                        " left join FOT_Storage on FOT_Storage.StoID=SYSAFEN_BuyOrderSizeSheet.StoID" +
                                        " left join FAT_RelAccountType on FAT_RelAccountType.ID = SYSAFEN_BuyOrderSizeSheet.RelAccTypeID " +
                                        " left join FOD_UnitType on FOD_UnitType.ID =  SYSAFEN_BuyOrderSizeSheet.RelTypeID " +
                                        " where SheetID = '{0}' Order by SYSAFEN_BuyOrderSizeSheet.SheetID desc";

            // Detail rows of one sheet with color, goods group, size group and supplier names
            // joined in, ordered by DetailID so lines keep their entry order.
            DetailSQLFormat = "Select SYSAFEN_BuyOrderSizeDetail.*, Color.HelpCode AS ColorHelpCode,Color.Name AS ColorName,GoodsGroup.GoodsGroupCode GoodsGroupCode,GoodsGroup.GoodsGroupName GoodsGroupName,GoodsGroup.Unit Unit,GoodsGroup.ColorGroupID,SizeGroup.Name AS SizeName,Related.RelName RelName,GoodsGroup.HelpCode  HelpCode from SYSAFEN_BuyOrderSizeDetail  left join FGD_GoodsColor AS Color on  SYSAFEN_BuyOrderSizeDetail.ColorID=Color.ID left join FGT_GoodsGroup AS GoodsGroup on  SYSAFEN_BuyOrderSizeDetail.GoodsGroupID=GoodsGroup.GoodsGroupID left join FGD_GoodsSizeGroup AS SizeGroup on  SYSAFEN_BuyOrderSizeDetail.SizeGroupID=SizeGroup.ID  left join FOT_RelatedUnit AS Related on SYSAFEN_BuyOrderSizeDetail.RelID=Related.RelID where SheetID = '{0}' Order by SYSAFEN_BuyOrderSizeDetail.SheetID desc,SYSAFEN_BuyOrderSizeDetail.DetailID";
            // Print detail computes the net price as BuyPrice*BuyDiscount/100 and Amount as that
            // times Quantity: BuyPrice 200, BuyDiscount 80 and Quantity 3 give 160 and 480.
            // StoIDFieldName is spliced into the stock join at the moment this line runs, and
            // '{0}' here is not quoted.
            DetailPrintSQLFormat = @"select Detail.BuyPrice*Detail.BuyDiscount/100*Detail.Quantity Amount, Detail.BuyPrice*Detail.BuyDiscount/100 BuyPrice,Detail.SizeGroupID, Detail.*,v.GoodsGroupName GoodsGroupName,v.ColorName, v.BBTypeName BBTypeName,v.BSTypeName BSTypeName,v.BrandName,SizeGroup.Name SizeGroupName,Size.N1 N1,Size.N2 N2,Size.N3 N3,Size.N4 N4,Size.N5 N5,Size.N6 N6,Size.N7 N7,Size.N8 N8,Size.N9 N9,Size.N10 N10,Size.N11 N11,Size.N12 N12,Size.N13 N13,Size.N14 N14,Size.N15 N15,Size.N16 N16,Size.N17 N17,Size.N18 N18,Size.N19 N19,Size.N20 N20 ,v.GoodsCode vGoodsCode,v.GoodsName vGoodsName,v.ColorName vColorName,v.ColorCode vColorCode,v.GoodsGroupCode vGoodsGroupCode,v.GoodsGroupName vGoodsGroupName,v.FactoryCode vFactoryCode,v.Unit vUnit,v.CostType vCostType,v.OnLineDate vOnLineDate,v.IsNoGoods vIsNoGoods,v.IsDeleted vIsDeleted,v.GoodsProperty1 vGoodsProperty1,v.GoodsProperty2 vGoodsProperty2,v.GoodsProperty3 vGoodsProperty3,v.Remark1 vRemark1,v.Remark2 vRemark2,v.Remark3 vRemark3,v.AddDate vAddDate,v.ImportDate vImportDate,v.HelpCode vHelpCode,v.BackCycle vBackCycle,v.BrandName vBrandName,v.BrandCode vBrandCode,v.BBTypeCode vBBTypeCode,v.BBTypeName vBBTypeName,v.BMTypeCOde vBMTypeCOde,v.BMTypeName vBMTypeName,v.BSTypeCode vBSTypeCode,v.BSTypeName vBSTypeName,v.SeriesCode vSeriesCode,v.SeriesName vSeriesName,v.PosSeasonCode vPosSeasonCode,v.PosSeasonName vPosSeasonName,v.DecadeCode vDecadeCode,v.DecadeName vDecadeName,v.SeasonCode vSeasonCode,v.SeasonName vSeasonName,v.GenderCode vGenderCode,v.GenderName vGenderName,v.RelID relRelID,v.RelCode relRelCode,v.RelName relRelName,v.ColorHelpCode vColorHelpCode,gci.BalQuantity gciBalQuantity,gci.AdjBalQuantity gciAdjBalQuantity,gci.BalPrice gciBalPrice,gci.BuyPrice gciBuyPrice,gci.BuyDiscount gciBuyDiscount,gci.Price gciPrice,gci.FristBuyDate gciFristBuyDate,gci.FristBuyQuantity gciFristBuyQuantity,gci.FristBuyPrice gciFristBuyPrice,gci.LastBuyDate gciLastBuyDate,gci.LastBuyQuantity gciLastBuyQuantity,gci.LastBuyPrice gciLastBuyPrice,gci.BuyCount gciBuyCount,rua.AddressCode relAddressCode,rua.AddressName relAddressName,ruc.ContactCode relContactCode,ruc.ContactName relContactName,ruc.Tel relTel from View_ArchiveGoods  v left join FGD_GoodsSizeGroup SizeGroup on SizeGroup.ID=v.SizeGroupID left join SYSAFEN_BuyOrderSizeDetail Detail on Detail.GoodsGroupID=v.GoodsGroupID and Detail.ColorID=v.ColorID left join View_ArchiveGoodsSizeGroup Size on Size.GroupID=Detail.SizeGroupID left join SYSAFEN_BuyOrderSizeSheet sheet on sheet.SheetID=Detail.SheetID left join View_GoodsColorInfo gci on gci.GoodsGroupID=v.GoodsGroupID and gci.ColorID=v.ColorID and gci.StoID=sheet." + StoIDFieldName + " left join FOT_RelatedUnitAddress rua on v.RelID= rua.RelID left join FOT_RelatedUnitContact ruc on v.RelID=ruc.RelID where  Detail.SheetID={0}";

            //表格第一个可编辑列的字段名
            GridFirstEditFieldName = "HelpCode";

            //报表样板名称
            ReportTemplateName = "";

            //单据汇总
            SheetSumFieldFormat = "Quantity,SYSAFEN_BuyOrderSizeDetail.Quantity|Amount,SYSAFEN_BuyOrderSizeDetail.Amount";

            //横尺码数据显示的起始位置
            SizeBandShowIndex = 6;

            // Comma-separated pairs of a header field and its caption, split by '|'.
            SheetMastField = "StoID|仓库,RelID|供应商";
            StoIDFieldName = "StoID";

            //根据单据策略设定单据条码控件
            txt_SheetCodeControl = txt_SheetCode;
            icbe_StatusControl = icbe_Status;
            txt_BarCodeControl = txt_BarCode;
            gc_DetailControl = gc_Detail;
            gv_DetailControl = gv_Detail;


            FormCheckOut = true;

            // The three tables the base works with; MainTableName and DetailTableName name the
            // first two.
            Tables = new string[] { "SYSAFEN_BuyOrderSizeSheet", "SYSAFEN_BuyOrderSizeDetail", "BP_SheetEvent" };
            MainTableName = "SYSAFEN_BuyOrderSizeSheet";
            DetailTableName = "SYSAFEN_BuyOrderSizeDetail";

            // A fresh typed dataset; the second constructor then clears and refills this instance,
            // not the caller's.
            ds = new DSF101();

            // Binding the detail source to the relation makes the grid show only the lines of the
            // current header.
            bsDetail.DataMember = "SYSAFEN_BuyOrderSizeSheet_SYSAFEN_BuyOrderSizeDetail";

            base.InitData();

            //录入的控件定义
            rite_Quantity.DecimalType = "1001";
            rite_Price.DecimalType = "1002";
            rite_Amount.DecimalType = "1003";
            rite_UseQuantity.DecimalType = "1004";

            // Each binding enables formatting; the bound columns come from the joins in
            // SheetSQLFormat or from the table itself.
            txt_ContactName.DataBindings.Add(new System.Windows.Forms.Binding("Text", bsMain, "RelContactName", true));
            txt_AddressName.DataBindings.Add(new System.Windows.Forms.Binding("Text", bsMain, "RelAddressName", true));
            txt_Amount.DataBindings.Add(new System.Windows.Forms.Binding("Text", bsMain, "RemoveCoin", true));
            de_PeriodDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsMain, "PeriodDate", true));
            de_SheetDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsMain, "SheetDate", true));
            icbe_Status.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsMain, "StatusID", true));
            txt_AuditorName.DataBindings.Add(new System.Windows.Forms.Binding("Text", bsMain, "AuditorName", true));
            txt_MakerName.DataBindings.Add(new System.Windows.Forms.Binding("Text", bsMain, "MakerName", true));
            txt_Remark.DataBindings.Add(new System.Windows.Forms.Binding("Text", bsMain, "Remark", true));
            txt_SheetCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", bsMain, "SheetCode", true));

            //SelectDataInfo的定义
            dictSMI["HelpCode"] = new HX.PublicModule.SelectDataInfo(HX.PublicModule.SelectPopupType.GoodsGroup, bsDetail, this.bsMain);
            dictSMI["ColorHelpCode"] = new HX.PublicModule.SelectDataInfo(HX.PublicModule.SelectPopupType.GoodsColor, bsDetail, this.bsMain); ;
            // The supplier selector receives SheetName, unlike the storage and account-type
            // selectors, which get an empty string.
            txt_RelName.SDI = new HX.PublicModule.SelectDataInfo(HX.PublicModule.SelectPopupType.Member_BuyOrder, bsMain, this.SheetName);
            txt_StoName.SDI = new HX.PublicModule.SelectDataInfo(HX.PublicModule.SelectPopupType.Storage, bsMain, "");
            txt_RelAccTypeID.SDI = new HX.PublicModule.SelectDataInfo(HX.PublicModule.SelectPopupType.RelAccountType, bsMain, "");

            // NewSheet adds nothing when a header row already exists, so this call cannot create a
            // second one.
            if (ClientUtility.PermissionManage.Permission(SheetCode + "999", false))
            {
                NewSheet();
            }


            // The four price and amount columns are shown only when the permission SheetCode +
            // "020" passes, and the current price column only on "021".
            colBuyPrice.Visible = colDiscCount.Visible = colDiscPrice.Visible = colAmount.Visible = ClientUtility.PermissionManage.Permission(SheetCode + "020", false);
            colPrice.Visible = ClientUtility.PermissionManage.Permission(SheetCode + "021", false);
        }

        /// <summary>
        /// Adds a default header only when the main table is empty; returns false if any step
        /// throws, otherwise true, including when nothing was added.
        /// </summary>
        public override bool NewSheet()
        {
            try
            {
                // Guards against a second header row in the form's dataset.
                if (0 == ds.Tables[MainTableName].Rows.Count)
                {
                    DataRow drNew = ds.Tables[MainTableName].NewRow();
                    drNew["SheetID"] = -1;
                    drNew["SheetCode"] = "";
                    // A date already chosen in the editor wins; otherwise the user's DDate is
                    // used.
                    if (de_SheetDate.EditValue == null || de_SheetDate.Text.Trim() == "")
                    {
                        drNew["SheetDate"] = ClientSys.User.DDate;
                    }
                    else
                    {
                        drNew["SheetDate"] = de_SheetDate.EditValue;
                    }
                    drNew["PeriodDate"] = ClientSys.User.DDate;
                    drNew["AccDate"] = DBNull.Value;
                    drNew["MakerID"] = ClientSys.User.UserID;
                    drNew["MakerName"] = ClientSys.User.UserName;
                    drNew["AuditorID"] = -1;
                    drNew["AuditorName"] = "";
                    drNew["SheetLocID"] = ClientSys.User.LocationID;
                    drNew["StatusID"] = 0;
                    drNew["LogisticsStatusID"] = 0;
                    drNew["SaleTypeID"] = 0;
                    drNew["IsConfirm"] = 0;
                    drNew["IsComplete"] = 0;
                    // RelID and StoID start at 0, which CheckOK rejects until a supplier and
                    // warehouse are chosen.
                    drNew["RelID"] = 0;
                    drNew["Quantity"] = 0;
                    drNew["Amount"] = 0;
                    drNew["RemoveCoin"] = 0;
                    drNew["StoID"] = 0;
                    drNew["CSTypeID"] = 2;
                    drNew["UnitTypeID"] = 1;
                    drNew["RelTypeID"] =4;
                    // Carries over any remark already typed into the editor.
                    drNew["Remark"] = txt_Remark.Text.Trim();
                    ds.Tables[MainTableName].Rows.Add(drNew);

                    // Runs only after the header row is in the table.
                    AddNewDetail();
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks run in order and stop at the first failure with a message and false; base.CheckOK
        /// runs only when all of them pass.
        /// </summary>
        protected override bool CheckOK()
        {
            DataRowView DRV = (DataRowView)bsMain.Current;

            // Compared as text: a DBNull RelID converts to an empty string, so only the value 0 is
            // caught here.
            if (DRV["RelID"].ToString() == "0")
            {
                MessageBox.Show("供应商不能为空");
                return false;
            }

            if (DRV["StoID"].ToString() == "0")
            {
                MessageBox.Show("仓库不能为空");
                return false;
            }

            // Matches any line of this sheet missing a goods group or color, or with Quantity or
            // Amount not above zero; a line with ShowOrder 3 and Quantity 0 produces a message
            // naming 3.
            string strFilter = "SheetID='" + DRV["SheetID"].ToString() +
                               "' and (GoodsGroupID<=0 " +
                               "or ColorID<=0 " +
                               "or Quantity<=0 " +
                               "or Amount<=0)";
            DataRow[] dr = ds.Tables[DetailTableName].Select(strFilter);
            // Only the first matching line is reported, even when several fail.
            if (dr.Length > 0)
            {
                MessageBox.Show("序号为[" + dr[0]["ShowOrder"] + "]的条目信息不全，请检查:\r\n商品（必选）\r\n颜色（必选）\r\n数量（大于零）\r\n小计（大于零）");
                return false;
            }

            // Every line must carry the header's supplier: header RelID 12 with one line at 15
            // fails.
            strFilter = "SheetID = '" + DRV["SheetID"].ToString() + "' and RelID<>'" + DRV["RelID"].ToString() + "'";
            dr = ds.Tables[DetailTableName].Select(strFilter);
            if (dr.Length > 0)
            {
                MessageBox.Show("表头与表体供应商填写不一致，请检查！");
                return false;
            }

            // Checked after the filters because an empty detail table matches neither of them.
            if (bsDetail.Count == 0)
            {
                MessageBox.Show("单据明细条目不能为空");
                return false;
            }
            return base.CheckOK();
        }

        /// <summary>
        /// Applies the same read-only state to the header editors listed here, then lets the base
        /// handle the rest.
        /// </summary>
        protected override void SetControlEditStatus(bool canedit)
        {
            de_SheetDate.Properties.ReadOnly = !canedit;
            txt_RelName.Properties.ReadOnly = !canedit;
            de_PeriodDate.Properties.ReadOnly = !canedit;
            txt_StoName.Properties.ReadOnly = !canedit;
            txt_Amount.Properties.ReadOnly = !canedit;
            txt_RelAccTypeID.Properties.ReadOnly = !canedit;
            base.SetControlEditStatus(canedit);
        }

        /// <summary>
        /// Before base checks, lines are passed to MergeRepeatDetail keyed by GoodsGroupID and
        /// ColorID along with the twenty size columns F1 to F20; any exception makes the check
        /// fail.
        /// </summary>
        public override bool CheckData()
        {
            try
            {
                if (this.ds != null)
                {
                    this.MergeRepeatDetail(new string[] { "GoodsGroupID", "ColorID" }, new string[] { "F1", "F2", "F3", "F4", "F5", "F6", "F7", "F8", "F9", "F10", "F11", "F12", "F13", "F14", "F15", "F16", "F17", "F18", "F19", "F20" });
                }
            }
            catch
            {
                return false;
            }
            return base.CheckData();
        }

        /// <summary>
        /// Builds one label row per unit ordered, for every size of every line, then prints them
        /// and marks the sheet's goods groups as used.
        /// </summary>
        private void btn_PrintBarCode_Click(object sender, EventArgs e)
        {
            DataRowView drv = (DataRowView)bsMain.Current;
            // The query below reads detail from the database, so a sheet with status 0 is saved
            // first to include the current edits.
            if (Convert.ToInt32(drv["StatusID"].ToString()) == 0)
                this.Save(true);

            // The CASE takes the size column whose number equals the size's ShowOrder, so a size
            // with ShowOrder 3 reads F3; Price is the store price when one exists, else
            // Price*Discount/100, so 150 at 80 gives 120.
            string sSql = string.Format(@"select FGT_GoodsCode.GCodeID, FGT_GoodsCode.BarCode, 
View_ArchiveGoods.*,FGR_GoodsGroupSize.SizeCode, FGR_GoodsGroupSize.SizeName, 
ISNULL(FGT_GoodsCode_StoPrice.Price, FGT_GoodsCode.Price * FGT_GoodsCode.Discount / 100.0) Price, 
case FGR_GoodsGroupSize.ShowOrder when 1 then SYSAFEN_BuyOrderSizeDetail.F1
when 2 then SYSAFEN_BuyOrderSizeDetail.F2 when 3 then SYSAFEN_BuyOrderSizeDetail.F3 
when 4 then SYSAFEN_BuyOrderSizeDetail.F4 when 5 then SYSAFEN_BuyOrderSizeDetail.F5 
when 6 then SYSAFEN_BuyOrderSizeDetail.F6 when 7 then SYSAFEN_BuyOrderSizeDetail.F7 
when 8 then SYSAFEN_BuyOrderSizeDetail.F8 when 9 then SYSAFEN_BuyOrderSizeDetail.F9 
when 10 then SYSAFEN_BuyOrderSizeDetail.F10 when 11 then SYSAFEN_BuyOrderSizeDetail.F11 
when 12 then SYSAFEN_BuyOrderSizeDetail.F12 when 13 then SYSAFEN_BuyOrderSizeDetail.F13 
when 14 then SYSAFEN_BuyOrderSizeDetail.F14 when 15 then SYSAFEN_BuyOrderSizeDetail.F15 
when 16 then SYSAFEN_BuyOrderSizeDetail.F16 when 17 then SYSAFEN_BuyOrderSizeDetail.F17 
when 18 then SYSAFEN_BuyOrderSizeDetail.F18 when 19 then SYSAFEN_BuyOrderSizeDetail.F19 
when 20 then SYSAFEN_BuyOrderSizeDetail.F20 end Quantity, 0 'Index', '{1}' PrintDate 
from SYSAFEN_BuyOrderSizeDetail
left join View_ArchiveGoods on SYSAFEN_BuyOrderSizeDetail.GoodsGroupID=View_ArchiveGoods.GoodsGroupID and View_ArchiveGoods.ColorID=SYSAFEN_BuyOrderSizeDetail.ColorID
left join FGT_GoodsCode on FGT_GoodsCode.GoodsID=View_ArchiveGoods.GoodsID 
left join FGR_GoodsGroupSize on FGR_GoodsGroupSize.GroupID=SYSAFEN_BuyOrderSizeDetail.SizeGroupID and FGR_GoodsGroupSize.SizeID=FGT_GoodsCode.GSizeID
left join SYSAFEN_BuyOrderSizeSheet on SYSAFEN_BuyOrderSizeSheet.SheetID=SYSAFEN_BuyOrderSizeDetail.SheetID
left join FGT_GoodsCode_StoPrice on FGT_GoodsCode_StoPrice.GCodeID=FGT_GoodsCode.GCodeID and FGT_GoodsCode_StoPrice.StoID=SYSAFEN_BuyOrderSizeSheet.StoID
where SYSAFEN_BuyOrderSizeDetail.SheetID={0} order by SYSAFEN_BuyOrderSizeDetail.ShowOrder, FGR_GoodsGroupSize.SizeName", drv["SheetID"], DateTime.Now.ToShortDateString());
            // The result comes back in a table named R5080.
            DataSet dsData = da.DataSetLoad(ClientSys.User.HostName, "R5080", sSql);

            // Merging adds the R5080 table and its schema to the form's dataset; the rows are then
            // cleared so only the expanded rows below remain.
            this.ds.Merge(dsData.Tables["R5080"]);
            this.ds.Tables["R5080"].Rows.Clear();
            int index = 1;
            foreach (DataRow dr in dsData.Tables["R5080"].Rows)
            {
                // A size with no matching F column yields a null Quantity and gets no labels.
                if (dr["Quantity"] == DBNull.Value)
                    continue;

                // One copy per unit: Quantity 3 gives three rows with consecutive Index values,
                // and a fractional 2.5 also gives three, since i runs 0, 1, 2 while below 2.5. The
                // cast needs Quantity to arrive as decimal.
                for (int i = 0; i < (decimal)dr["Quantity"]; i++)
                {
                    DataRow drNew = ds.Tables["R5080"].NewRow();
                    // Copies every column except Index, which numbers the labels across the whole
                    // sheet starting at 1.
                    foreach (DataColumn dc in this.ds.Tables["R5080"].Columns)
                        if (dc.ColumnName != "Index")
                            drNew[dc] = dr[dc.ColumnName];
                    drNew["Index"] = index++;
                    ds.Tables["R5080"].Rows.Add(drNew);
                }
            }

            // The report gets the whole form dataset, with R5080 now holding the expanded label
            // rows.
            DevReport.DevPrint.PrintDevReport_Tempalte(DevReport.PrintOperateType.DesignView, "5080", "R005.M080.R5080", ds);
            // After printing, every goods group on this sheet has IsUse set to 1.
            string sSql2 = @"update FGT_GoodsGroup set IsUse=1 where GoodsGroupID in ( select distinct SYSAFEN_BuyOrderSizeDetail.GoodsGroupID from SYSAFEN_BuyOrderSizeDetail where SYSAFEN_BuyOrderSizeDetail.sheetid="+drv["SheetID"]+")";
           // The update statement is run through the same DataSetLoad call used for queries.
           da.DataSetLoad(ClientSys.User.HostName, "FGT_GoodsGroup", sSql2);
        }

        private void btn_PrintPriceColor_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on explicit disposal, then lets the base release
            // its own.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F101));
            this.txt_Amount = new P001.M080.TextEditDecimal();
            this.txt_RelAccTypeID = new HX.PublicModule.TextEditEx();
            this.txt_Remark = new DevExpress.XtraEditors.TextEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.txt_BarCode = new DevExpress.XtraEditors.TextEdit();
            this.txt_StoName = new HX.PublicModule.TextEditEx();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.txt_SheetCode = new DevExpress.XtraEditors.ButtonEdit();
            this.txt_ContactName = new DevExpress.XtraEditors.TextEdit();
            this.txt_AddressName = new DevExpress.XtraEditors.TextEdit();
            this.txt_RelName = new HX.PublicModule.TextEditEx();
            this.lbl_Amount = new DevExpress.XtraEditors.LabelControl();
            this.txt_AuditorName = new DevExpress.XtraEditors.TextEdit();
            this.txt_MakerName = new DevExpress.XtraEditors.TextEdit();
            this.icbe_Status = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.de_PeriodDate = new DevExpress.XtraEditors.DateEdit();
            this.de_SheetDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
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
            this.rite_UseQuantity = new P001.M080.RepositoryItemTextEditDecimal();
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
            this.btn_Send = new DevExpress.XtraEditors.PopupContainerEdit();
            this.btn_PrintPriceColor = new DevExpress.XtraEditors.SimpleButton();
            this.btn_PrintBarCode = new DevExpress.XtraEditors.SimpleButton();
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
            ((System.ComponentModel.ISupportInitialize)(this.txt_Amount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_RelAccTypeID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Remark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_BarCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_StoName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_SheetCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ContactName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_AddressName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_RelName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_AuditorName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_MakerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_Status.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_PeriodDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_SheetDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Quantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Price)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_UseQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Send.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btn_Send);
            this.panelControl2.Controls.Add(this.btn_PrintPriceColor);
            this.panelControl2.Controls.Add(this.btn_PrintBarCode);
            this.panelControl2.TabIndex = 100;
            this.panelControl2.Controls.SetChildIndex(this.btn_OK, 0);
            this.panelControl2.Controls.SetChildIndex(this.btn_UndoOK, 0);
            this.panelControl2.Controls.SetChildIndex(this.btn_Func, 0);
            this.panelControl2.Controls.SetChildIndex(this.btn_Print, 0);
            this.panelControl2.Controls.SetChildIndex(this.btn_PrintBarCode, 0);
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
            this.panelHead.Controls.Add(this.txt_Amount);
            this.panelHead.Controls.Add(this.txt_RelAccTypeID);
            this.panelHead.Controls.Add(this.labelControl19);
            this.panelHead.Controls.Add(this.labelControl18);
            this.panelHead.Controls.Add(this.txt_BarCode);
            this.panelHead.Controls.Add(this.txt_StoName);
            this.panelHead.Controls.Add(this.labelControl16);
            this.panelHead.Controls.Add(this.txt_SheetCode);
            this.panelHead.Controls.Add(this.txt_ContactName);
            this.panelHead.Controls.Add(this.txt_AddressName);
            this.panelHead.Controls.Add(this.txt_RelName);
            this.panelHead.Controls.Add(this.lbl_Amount);
            this.panelHead.Controls.Add(this.txt_Remark);
            this.panelHead.Controls.Add(this.txt_AuditorName);
            this.panelHead.Controls.Add(this.txt_MakerName);
            this.panelHead.Controls.Add(this.icbe_Status);
            this.panelHead.Controls.Add(this.de_PeriodDate);
            this.panelHead.Controls.Add(this.de_SheetDate);
            this.panelHead.Controls.Add(this.labelControl15);
            this.panelHead.Controls.Add(this.labelControl11);
            this.panelHead.Controls.Add(this.labelControl5);
            this.panelHead.Controls.Add(this.labelControl4);
            this.panelHead.Controls.Add(this.labelControl3);
            this.panelHead.Controls.Add(this.labelControl6);
            this.panelHead.Controls.Add(this.labelControl2);
            this.panelHead.Controls.Add(this.labelControl1);
            this.panelHead.Size = new System.Drawing.Size(1016, 74);
            // 
            // txt_Amount
            // 
            this.txt_Amount.DecimalType = "";
            this.txt_Amount.Dot = -1;
            this.txt_Amount.EditValue = "0";
            this.txt_Amount.Location = new System.Drawing.Point(985, 60);
            this.txt_Amount.MaskType = "f";
            this.txt_Amount.Name = "txt_Amount";
            this.txt_Amount.Properties.Appearance.Options.UseTextOptions = true;
            this.txt_Amount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txt_Amount.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_Amount.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_Amount.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_Amount.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_Amount.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_Amount.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_Amount.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_Amount.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_Amount.Properties.Mask.EditMask = "f2";
            this.txt_Amount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txt_Amount.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txt_Amount.Rounding = "A";
            this.txt_Amount.Size = new System.Drawing.Size(60, 21);
            this.txt_Amount.TabIndex = 205;
            this.txt_Amount.Visible = false;
            // 
            // txt_RelAccTypeID
            // 
            this.txt_RelAccTypeID.AllowNull = false;
            this.txt_RelAccTypeID.InputMember = "RelAccTypeHelpCode";
            this.txt_RelAccTypeID.IsSearch = false;
            this.txt_RelAccTypeID.Location = new System.Drawing.Point(901, 60);
            this.txt_RelAccTypeID.Name = "txt_RelAccTypeID";
            this.txt_RelAccTypeID.NextControl = this.txt_Remark;
            this.txt_RelAccTypeID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txt_RelAccTypeID.SDI = null;
            this.txt_RelAccTypeID.ShowMember = "RelAccTypeName";
            this.txt_RelAccTypeID.Size = new System.Drawing.Size(40, 21);
            this.txt_RelAccTypeID.TabIndex = 204;
            this.txt_RelAccTypeID.ValueList = ((System.Collections.Hashtable)(resources.GetObject("txt_RelAccTypeID.ValueList")));
            this.txt_RelAccTypeID.Visible = false;
            // 
            // txt_Remark
            // 
            this.txt_Remark.Location = new System.Drawing.Point(324, 50);
            this.txt_Remark.Name = "txt_Remark";
            this.txt_Remark.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_Remark.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_Remark.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_Remark.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_Remark.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_Remark.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_Remark.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_Remark.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_Remark.Size = new System.Drawing.Size(180, 21);
            this.txt_Remark.TabIndex = 206;
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(839, 63);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(60, 14);
            this.labelControl19.TabIndex = 224;
            this.labelControl19.Text = "子账类型：";
            this.labelControl19.Visible = false;
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(513, 53);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(60, 14);
            this.labelControl18.TabIndex = 223;
            this.labelControl18.Text = "扫码录入：";
            // 
            // txt_BarCode
            // 
            this.txt_BarCode.Location = new System.Drawing.Point(575, 50);
            this.txt_BarCode.Name = "txt_BarCode";
            this.txt_BarCode.Size = new System.Drawing.Size(180, 21);
            this.txt_BarCode.TabIndex = 207;
            // 
            // txt_StoName
            // 
            this.txt_StoName.AllowNull = false;
            this.txt_StoName.EnterMoveNextControl = true;
            this.txt_StoName.InputMember = "StoCode";
            this.txt_StoName.IsSearch = false;
            this.txt_StoName.Location = new System.Drawing.Point(73, 50);
            this.txt_StoName.Name = "txt_StoName";
            this.txt_StoName.NextControl = this.txt_Remark;
            this.txt_StoName.SDI = null;
            this.txt_StoName.ShowMember = "StoName";
            this.txt_StoName.Size = new System.Drawing.Size(180, 21);
            this.txt_StoName.TabIndex = 203;
            this.txt_StoName.ValueList = ((System.Collections.Hashtable)(resources.GetObject("txt_StoName.ValueList")));
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(11, 53);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(60, 14);
            this.labelControl16.TabIndex = 222;
            this.labelControl16.Text = "仓      库：";
            // 
            // txt_SheetCode
            // 
            this.txt_SheetCode.Location = new System.Drawing.Point(73, 4);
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
            this.txt_SheetCode.Size = new System.Drawing.Size(180, 21);
            this.txt_SheetCode.TabIndex = 199;
            // 
            // txt_ContactName
            // 
            this.txt_ContactName.Enabled = false;
            this.txt_ContactName.Location = new System.Drawing.Point(252, 27);
            this.txt_ContactName.Name = "txt_ContactName";
            this.txt_ContactName.Size = new System.Drawing.Size(251, 21);
            this.txt_ContactName.TabIndex = 221;
            // 
            // txt_AddressName
            // 
            this.txt_AddressName.Enabled = false;
            this.txt_AddressName.Location = new System.Drawing.Point(502, 27);
            this.txt_AddressName.Name = "txt_AddressName";
            this.txt_AddressName.Size = new System.Drawing.Size(253, 21);
            this.txt_AddressName.TabIndex = 220;
            // 
            // txt_RelName
            // 
            this.txt_RelName.AllowNull = false;
            this.txt_RelName.InputMember = "RelHelpCode";
            this.txt_RelName.IsSearch = false;
            this.txt_RelName.Location = new System.Drawing.Point(73, 27);
            this.txt_RelName.Name = "txt_RelName";
            this.txt_RelName.NextControl = this.txt_StoName;
            this.txt_RelName.SDI = null;
            this.txt_RelName.ShowMember = "RelName";
            this.txt_RelName.Size = new System.Drawing.Size(180, 21);
            this.txt_RelName.TabIndex = 202;
            this.txt_RelName.ValueList = ((System.Collections.Hashtable)(resources.GetObject("txt_RelName.ValueList")));
            // 
            // lbl_Amount
            // 
            this.lbl_Amount.Location = new System.Drawing.Point(923, 63);
            this.lbl_Amount.Name = "lbl_Amount";
            this.lbl_Amount.Size = new System.Drawing.Size(60, 14);
            this.lbl_Amount.TabIndex = 219;
            this.lbl_Amount.Text = "抹零金额：";
            this.lbl_Amount.Visible = false;
            // 
            // txt_AuditorName
            // 
            this.txt_AuditorName.Enabled = false;
            this.txt_AuditorName.Location = new System.Drawing.Point(826, 50);
            this.txt_AuditorName.Name = "txt_AuditorName";
            this.txt_AuditorName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_AuditorName.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_AuditorName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_AuditorName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_AuditorName.Size = new System.Drawing.Size(180, 21);
            this.txt_AuditorName.TabIndex = 217;
            // 
            // txt_MakerName
            // 
            this.txt_MakerName.Enabled = false;
            this.txt_MakerName.Location = new System.Drawing.Point(826, 27);
            this.txt_MakerName.Name = "txt_MakerName";
            this.txt_MakerName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_MakerName.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_MakerName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_MakerName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_MakerName.Size = new System.Drawing.Size(180, 21);
            this.txt_MakerName.TabIndex = 218;
            // 
            // icbe_Status
            // 
            this.icbe_Status.Enabled = false;
            this.icbe_Status.Location = new System.Drawing.Point(826, 4);
            this.icbe_Status.Name = "icbe_Status";
            this.icbe_Status.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.icbe_Status.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.icbe_Status.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.icbe_Status.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.icbe_Status.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, false, false, DevExpress.Utils.HorzAlignment.Center, null)});
            this.icbe_Status.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("活动", 0, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("已过账", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("已取消", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("非活动", 3, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("过帐发出", 4, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("撤消过帐发出", 5, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("过帐失败", 6, -1)});
            this.icbe_Status.Size = new System.Drawing.Size(180, 21);
            this.icbe_Status.TabIndex = 216;
            // 
            // de_PeriodDate
            // 
            this.de_PeriodDate.EditValue = null;
            this.de_PeriodDate.Location = new System.Drawing.Point(575, 4);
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
            this.de_PeriodDate.Size = new System.Drawing.Size(180, 21);
            this.de_PeriodDate.TabIndex = 201;
            // 
            // de_SheetDate
            // 
            this.de_SheetDate.EditValue = null;
            this.de_SheetDate.Location = new System.Drawing.Point(324, 4);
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
            this.de_SheetDate.Size = new System.Drawing.Size(180, 21);
            this.de_SheetDate.TabIndex = 200;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(262, 53);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(60, 14);
            this.labelControl15.TabIndex = 209;
            this.labelControl15.Text = "备      注：";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(11, 30);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(60, 14);
            this.labelControl11.TabIndex = 210;
            this.labelControl11.Text = "供 应 商 ：";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(513, 7);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(60, 14);
            this.labelControl5.TabIndex = 211;
            this.labelControl5.Text = "有效日期：";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(764, 53);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(60, 14);
            this.labelControl4.TabIndex = 212;
            this.labelControl4.Text = "审 核 人 ：";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(764, 30);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(60, 14);
            this.labelControl3.TabIndex = 213;
            this.labelControl3.Text = "制 单 人 ：";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(764, 7);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(60, 14);
            this.labelControl6.TabIndex = 214;
            this.labelControl6.Text = "单据状态：";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(262, 7);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 14);
            this.labelControl2.TabIndex = 215;
            this.labelControl2.Text = "制单日期：";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(11, 7);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 208;
            this.labelControl1.Text = "单据编号：";
            // 
            // gc_Detail
            // 
            this.gc_Detail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc_Detail.EmbeddedNavigator.Name = "";
            this.gc_Detail.Location = new System.Drawing.Point(0, 74);
            this.gc_Detail.MainView = this.gv_Detail;
            this.gc_Detail.Name = "gc_Detail";
            this.gc_Detail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rite_Quantity,
            this.rite_Price,
            this.rite_Amount,
            this.rite_UseQuantity});
            this.gc_Detail.Size = new System.Drawing.Size(1016, 403);
            this.gc_Detail.TabIndex = 26;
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
            this.colDiscCount.ColumnEdit = this.rite_UseQuantity;
            this.colDiscCount.DisplayFormat.FormatString = "{0:N0}";
            this.colDiscCount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDiscCount.FieldName = "BuyDiscount";
            this.colDiscCount.Name = "colDiscCount";
            this.colDiscCount.Visible = true;
            // 
            // rite_UseQuantity
            // 
            this.rite_UseQuantity.AutoHeight = false;
            this.rite_UseQuantity.DecimalType = "";
            this.rite_UseQuantity.Dot = -1;
            this.rite_UseQuantity.Mask.EditMask = "f2";
            this.rite_UseQuantity.MaskType = "f";
            this.rite_UseQuantity.Name = "rite_UseQuantity";
            this.rite_UseQuantity.Rounding = "A";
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
            this.colsUseQuantity.ColumnEdit = this.rite_UseQuantity;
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
            // btn_Send
            // 
            this.btn_Send.Location = new System.Drawing.Point(391, 10);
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
            this.btn_Send.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.btn_Send.Size = new System.Drawing.Size(75, 24);
            this.btn_Send.TabIndex = 108;
            this.btn_Send.TabStop = false;
            // 
            // btn_PrintPriceColor
            // 
            this.btn_PrintPriceColor.Location = new System.Drawing.Point(931, 10);
            this.btn_PrintPriceColor.Name = "btn_PrintPriceColor";
            this.btn_PrintPriceColor.Size = new System.Drawing.Size(75, 23);
            this.btn_PrintPriceColor.TabIndex = 107;
            this.btn_PrintPriceColor.Text = "价格签打印";
            this.btn_PrintPriceColor.Visible = false;
            // 
            // btn_PrintBarCode
            // 
            this.btn_PrintBarCode.Location = new System.Drawing.Point(483, 11);
            this.btn_PrintBarCode.Name = "btn_PrintBarCode";
            this.btn_PrintBarCode.Size = new System.Drawing.Size(75, 23);
            this.btn_PrintBarCode.TabIndex = 106;
            this.btn_PrintBarCode.Text = "条码打印";
            this.btn_PrintBarCode.Click += new System.EventHandler(this.btn_PrintBarCode_Click);
            // 
            // F101
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(1016, 517);
            this.Controls.Add(this.gc_Detail);
            this.Name = "F101";
            this.Controls.SetChildIndex(this.panelHead, 0);
            this.Controls.SetChildIndex(this.panelControl2, 0);
            this.Controls.SetChildIndex(this.pop_Func, 0);
            this.Controls.SetChildIndex(this.pop_Send, 0);
            this.Controls.SetChildIndex(this.gc_Detail, 0);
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
            ((System.ComponentModel.ISupportInitialize)(this.txt_Amount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_RelAccTypeID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Remark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_BarCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_StoName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_SheetCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ContactName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_AddressName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_RelName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_AuditorName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_MakerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_Status.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_PeriodDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_SheetDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Quantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Price)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_UseQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Send.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
