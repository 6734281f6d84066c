/*
 * Edits one purchase receipt sheet on top of FormBillEdit, with the header row in bsMain and the
 * size-based detail rows in bsDetail. Each constructor runs InitializeComponent and InitData, then
 * fills the dataset its own way: a merged copy from a list, a load by SheetID, a copy from another
 * sheet, or nothing. InitData hands the base form its table names, SQL templates and designer
 * controls, then binds the header editors and lookup popups. Before posting, CheckData merges
 * duplicate goods and colour lines and CheckOK runs header and detail checks. The toolbar handlers
 * print labels and open an order comparison whose import event writes quantities back and saves.
 */
using HX.PublicModule;
using HX.PublicModule.PublicForm;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace P040.M020
{
    public partial class F101 : FormBillEdit
    {
        /// <summary>
        /// Default constructor. A blank sheet appears only if InitData's permission check for code
        /// 40120999 passes.
        /// </summary>
        public F101()
        {
            // InitializeComponent must run before InitData, because InitData binds and hands over
            // the designer-created controls.
            InitializeComponent();

            InitData();
        }

        /// <summary>
        /// Opens a sheet chosen in a list. Position is copied as a plain index, so it lands on the
        /// matching sheet only if the merged rows keep the order of the source binding source.
        /// </summary>
        public F101(DSF101 ds, BindingSource bs)
        {
            InitializeComponent();

            InitData();

            // Clearing first drops any blank sheet and detail row that InitData's NewSheet may
            // have added, so only the merged rows remain.
            this.ds.Clear();
            this.ds.Merge(ds);
            this.bsMain.Position = bs.Position;
            // The header position must be set before ReadDetail so the detail rows load for the
            // selected sheet.
            this.ReadDetail();
        }

        public F101(string SheetID)
        {
            InitializeComponent();

            InitData();

            // Loads an existing sheet's header by its ID through the base form's ReadHeader.
            ReadHeader(SheetID);
        }

        public F101(DataRowView drvMain, DataTable dtDetail)
        {
            InitializeComponent();

            InitData();

            // Starts a sheet pre-filled from another sheet's header row and detail table through
            // the base form's Copy.
            Copy(drvMain, dtDetail);
        }

        /// <summary>
        /// The fields set before base.InitData describe this sheet type to the base form: codes,
        /// SQL, tables, the dataset and the controls. The bindings, popups and grid settings after
        /// the call attach to the bsMain and bsDetail sources that the base form uses.
        /// </summary>
        public override void InitData()
        {
            SheetCode = "40120";
            SheetNameNoCode = "采购入库单";
            SheetName = "40120、采购入库单";
            SheetListCode = "40121";

            this.Name = "F101";

            // {0} is replaced by a SheetID. The left joins add display fields such as RelName,
            // StoName, RelAccTypeName and TransSheetCode, which the header TextEditEx controls
            // show through their ShowMember names.
            SheetSQLFormat = @"Select SYSAFEN_BuyReceiveSizeSheet.*,FOD_UnitType.Name  RelTypeName,FOD_UnitType.Code RelTypeCode,FOD_UnitType.CSTypeID,FOD_UnitType.UnitTypeID,Maker.UserName AS MakerName,Auditor.UserName AS AuditorName,BD_SaleType.Name AS SaleTypeName,BD_SaleType.Code AS SaleTypeCode,BCT_ContractMonth.MonthName,BCT_ContractMonth.MonthCode,FOT_RelatedUnit.RelCode RelCode,FOT_RelatedUnit.RelName RelName,BD_SheetProperty.Code SheetPropertyCode,BD_SheetProperty.Name SheetPropertyName,FOT_Storage.StoName, FOT_Storage.StoCode, FOT_RelatedUnit.HelpCode RelHelpCode,FAT_RelAccountType.HelpCode RelAccTypeHelpCode,FAT_RelAccountType.Name RelAccTypeName,SYSAFEN_BuyOrderSizeSheet.SheetCode TransSheetCode from SYSAFEN_BuyReceiveSizeSheet 
 left join FOT_User AS Maker on SYSAFEN_BuyReceiveSizeSheet.MakerID = Maker.UserID
 left join FOT_User AS Auditor on SYSAFEN_BuyReceiveSizeSheet.AuditorID = Auditor.UserID
 left join BD_SaleType on SYSAFEN_BuyReceiveSizeSheet.SaleTypeID = BD_SaleType.ID
 left join BCT_ContractMonth on SYSAFEN_BuyReceiveSizeSheet.MonthID = BCT_ContractMonth.MonthID
 left join FOT_RelatedUnit on SYSAFEN_BuyReceiveSizeSheet.RelID = FOT_RelatedUnit.RelID
 left join BD_SheetProperty on BD_SheetProperty.ID=SYSAFEN_BuyReceiveSizeSheet.SheetPropertyID
left join FOT_Storage on FOT_Storage.StoID=SYSAFEN_BuyReceiveSizeSheet.StoID
left join FAT_RelAccountType on FAT_RelAccountType.ID = SYSAFEN_BuyReceiveSizeSheet.RelAccTypeID
 left join FOD_UnitType on FOD_UnitType.ID =  SYSAFEN_BuyReceiveSizeSheet.RelTypeID
 left join SYSAFEN_BuyOrderSizeSheet on SYSAFEN_BuyOrderSizeSheet.SheetID=SYSAFEN_BuyReceiveSizeSheet.TransSheetID
where SYSAFEN_BuyReceiveSizeSheet.SheetID = '{0}' Order by SYSAFEN_BuyReceiveSizeSheet.SheetID desc"
            ;
            // {0} is a SheetID. OldStoName comes from OldStoID, and DomainName and WarehouseName
            // come from their lookup tables. Ordering by DetailID gives the grid a stable line
            // order.
            DetailSQLFormat = @"Select SYSAFEN_BuyReceiveSizeDetail.*,sto.StoName OldStoName,Domain.Name DomainName,
Color.HelpCode  AS ColorHelpCode,Color.Name AS ColorName,
GoodsGroup.GoodsGroupCode GoodsGroupCode,GoodsGroup.GoodsGroupName GoodsGroupName,GoodsGroup.Unit Unit,GoodsGroup.ColorGroupID,
SizeGroup.Name AS SizeName,Related.RelName RelName,GoodsGroup.HelpCode  HelpCode,GoodsGroup.OperateType,WarehouseID,Warehouse.Name WarehouseName from SYSAFEN_BuyReceiveSizeDetail
 left join FGD_GoodsColor AS Color on SYSAFEN_BuyReceiveSizeDetail.ColorID=Color.ID
 left join FGT_GoodsGroup AS GoodsGroup on SYSAFEN_BuyReceiveSizeDetail.GoodsGroupID=GoodsGroup.GoodsGroupID
 left join FGD_GoodsSizeGroup AS SizeGroup on SYSAFEN_BuyReceiveSizeDetail.SizeGroupID=SizeGroup.ID
 left join FOT_RelatedUnit AS Related on SYSAFEN_BuyReceiveSizeDetail.RelID=Related.RelID
left join FOT_Domain as Domain on SYSAFEN_BuyReceiveSizeDetail.DomainID=Domain.ID
left join FOD_Warehouse as Warehouse on SYSAFEN_BuyReceiveSizeDetail.WarehouseID=Warehouse.ID
left join FOT_Storage sto on SYSAFEN_BuyReceiveSizeDetail.OldStoID=sto.StoID
where SheetID = '{0}' Order by SYSAFEN_BuyReceiveSizeDetail.SheetID desc,SYSAFEN_BuyReceiveSizeDetail.DetailID"
            ;
            // Amount and BuyPrice are recomputed as discounted values for printing. For example,
            // BuyPrice 100, BuyDiscount 80 and Quantity 3 print as BuyPrice 80 and Amount 240. The
            // sheet column in the gci join is whatever StoIDFieldName holds when this line runs.
            DetailPrintSQLFormat = @"select Detail.BuyPrice*Detail.BuyDiscount/100*Detail.Quantity Amount, Detail.BuyPrice*Detail.BuyDiscount/100 BuyPrice,Detail.SizeGroupID, Detail.*,v.GoodsGroupName GoodsGroupName,v.ColorName, v.BBTypeName BBTypeName,v.BSTypeName BSTypeName,v.BrandName,SizeGroup.Name SizeGroupName,Size.N1 N1,Size.N2 N2,Size.N3 N3,Size.N4 N4,Size.N5 N5,Size.N6 N6,Size.N7 N7,Size.N8 N8,Size.N9 N9,Size.N10 N10,Size.N11 N11,Size.N12 N12,Size.N13 N13,Size.N14 N14,Size.N15 N15,Size.N16 N16,Size.N17 N17,Size.N18 N18,Size.N19 N19,Size.N20 N20 ,v.GoodsCode vGoodsCode,v.GoodsName vGoodsName,v.ColorName vColorName,v.ColorCode vColorCode,v.GoodsGroupCode vGoodsGroupCode,v.GoodsGroupName vGoodsGroupName,v.FactoryCode vFactoryCode,v.Unit vUnit,v.CostType vCostType,v.OnLineDate vOnLineDate,v.IsNoGoods vIsNoGoods,v.IsDeleted vIsDeleted,v.GoodsProperty1 vGoodsProperty1,v.GoodsProperty2 vGoodsProperty2,v.GoodsProperty3 vGoodsProperty3,v.Remark1 vRemark1,v.Remark2 vRemark2,v.Remark3 vRemark3,v.AddDate vAddDate,v.ImportDate vImportDate,v.HelpCode vHelpCode,v.BackCycle vBackCycle,v.BrandName vBrandName,v.BrandCode vBrandCode,v.BBTypeCode vBBTypeCode,v.BBTypeName vBBTypeName,v.BMTypeCOde vBMTypeCOde,v.BMTypeName vBMTypeName,v.BSTypeCode vBSTypeCode,v.BSTypeName vBSTypeName,v.SeriesCode vSeriesCode,v.SeriesName vSeriesName,v.PosSeasonCode vPosSeasonCode,v.PosSeasonName vPosSeasonName,v.DecadeCode vDecadeCode,v.DecadeName vDecadeName,v.SeasonCode vSeasonCode,v.SeasonName vSeasonName,v.GenderCode vGenderCode,v.GenderName vGenderName,v.RelID relRelID,v.RelCode relRelCode,v.RelName relRelName,v.ColorHelpCode vColorHelpCode,gci.BalQuantity gciBalQuantity,gci.AdjBalQuantity gciAdjBalQuantity,gci.BalPrice gciBalPrice,gci.BuyPrice gciBuyPrice,gci.BuyDiscount gciBuyDiscount,gci.Price gciPrice,gci.FristBuyDate gciFristBuyDate,gci.FristBuyQuantity gciFristBuyQuantity,gci.FristBuyPrice gciFristBuyPrice,gci.LastBuyDate gciLastBuyDate,gci.LastBuyQuantity gciLastBuyQuantity,gci.LastBuyPrice gciLastBuyPrice,gci.BuyCount gciBuyCount,rua.AddressCode relAddressCode,rua.AddressName relAddressName,ruc.ContactCode relContactCode,ruc.ContactName relContactName,ruc.Tel relTel from View_ArchiveGoods  v left join FGD_GoodsSizeGroup SizeGroup on SizeGroup.ID=v.SizeGroupID left join SYSAFEN_BuyReceiveSizeDetail Detail on Detail.GoodsGroupID=v.GoodsGroupID and Detail.ColorID=v.ColorID left join View_ArchiveGoodsSizeGroup Size on Size.GroupID=Detail.SizeGroupID left join SYSAFEN_BuyReceiveSizeSheet sheet on sheet.SheetID=Detail.SheetID left join View_GoodsColorInfo gci on gci.GoodsGroupID=v.GoodsGroupID and gci.ColorID=v.ColorID and gci.StoID=sheet." + StoIDFieldName + " left join FOT_RelatedUnitAddress rua on v.RelID= rua.RelID left join FOT_RelatedUnitContact ruc on v.RelID=ruc.RelID where  Detail.SheetID={0}";
            GridFirstEditFieldName = "HelpCode";
            ReportTemplateName = "";
            // The format is pairs separated by '|', each written as "field,table.column", here for
            // the Quantity and Amount sums.
            SheetSumFieldFormat = "Quantity,SYSAFEN_BuyReceiveSizeDetail.Quantity|Amount,SYSAFEN_BuyReceiveSizeDetail.Amount";
            SizeBandShowIndex = 6;

            // The format is "field|caption" pairs separated by commas, for the header's store and
            // supplier fields.
            SheetMastField = "StoID|仓库,RelID|供应商";
            StoIDFieldName = "StoID";

            // The base form works on these references, so its shared logic drives this form's
            // sheet code box, status box, barcode box and grid.
            txt_SheetCodeControl = this.txt_SheetCode;
            icbe_StatusControl = this.icbe_Status;
            txt_BarCodeControl = txt_BarCode;
            gc_DetailControl = this.gc_Detail;
            gv_DetailControl = this.gv_Detail;

            FormCheckOut = true;
            Tables = new string[] { "SYSAFEN_BuyReceiveSizeSheet", "SYSAFEN_BuyReceiveSizeDetail", "BP_SheetEvent" };

            MainTableName = "SYSAFEN_BuyReceiveSizeSheet";
            DetailTableName = "SYSAFEN_BuyReceiveSizeDetail";
            ds = new DSF101();

            // The detail list's member is the dataset relation from the sheet table to the detail
            // table, not a table name.
            bsDetail.DataMember = "SYSAFEN_BuyReceiveSizeSheet_SYSAFEN_BuyReceiveSizeDetail";

            base.InitData();

            // Each repository item gets its own decimal type code, and columns that share an item
            // share that code. colQuantity and colBalQuantity share rite_Quantity. colBuyPrice,
            // colDiscPrice and colPrice share rite_Price. colDiscCount and colsUseQuantity share
            // rite_UseQuantity.
            rite_Quantity.DecimalType = "1001";
            rite_Price.DecimalType = "1002";
            rite_Amount.DecimalType = "1003";
            rite_UseQuantity.DecimalType = "1004";

            txt_ContactName.DataBindings.Add("Text", bsMain, "RelContactName", true);
            txt_AddressName.DataBindings.Add("Text", bsMain, "RelAddressName", true);
            // txt_Amount is bound to the header's RemoveCoin field, not to the sheet's Amount
            // total.
            txt_Amount.DataBindings.Add("Text", bsMain, "RemoveCoin", true);
            txt_SAPSheetCode.DataBindings.Add("Text", bsMain, "SAPSheetCode", true);
            de_PeriodDate.DataBindings.Add("EditValue", bsMain, "PeriodDate", true);
            de_SheetDate.DataBindings.Add("EditValue", bsMain, "SheetDate", true);
            icbe_Status.DataBindings.Add("EditValue", bsMain, "StatusID", true);
            icbe_LogisticsStatusID.DataBindings.Add("EditValue", bsMain, "LogisticsStatusID", true);
            txt_AuditorName.DataBindings.Add("Text", bsMain, "AuditorName", true);
            txt_MakerName.DataBindings.Add("Text", bsMain, "MakerName", true);
            txt_MyRef.DataBindings.Add("Text", bsMain, "MyRef", true);
            txt_Remark.DataBindings.Add("Text", bsMain, "Remark", true);
            txt_SheetCode.DataBindings.Add("Text", bsMain, "SheetCode", true);
            txt_YourRef.DataBindings.Add("Text", bsMain, "YourRef", true);
            txtConfirmRemark.DataBindings.Add("Text", bsMain, "ConfirmRemark", true);

            // Keys are grid field names. Editing a cell in that column opens the given selection
            // popup over bsDetail, with bsMain as the header context.
            dictSMI["HelpCode"] = new SelectDataInfo(SelectPopupType.SpGoodsGroup, bsDetail, bsMain);
            dictSMI["ColorHelpCode"] = new SelectDataInfo(SelectPopupType.SpColor, bsDetail, bsMain);
            dictSMI["DomainName"] = new SelectDataInfo(SelectPopupType.SpDomain, bsDetail, bsMain);
            dictSMI["WarehouseName"] = new SelectDataInfo(SelectPopupType.SpRWarehouse, bsDetail, bsMain);

            // Header lookups. The designer's InputMember and ShowMember pick which field the typed
            // text matches and which field is displayed.
            txt_RelName.SDI = new SelectDataInfo(SelectPopupType.SpIsBuyGoodsForList, bsMain, "");
            txt_SalTypeName.SDI = new SelectDataInfo(SelectPopupType.SpSaleType, bsMain, "");
            txt_MonthsName.SDI = new SelectDataInfo(SelectPopupType.SpSaleContractMonth, bsMain, "");
            txt_SheetPropertyName.SDI = new SelectDataInfo(SelectPopupType.SpSheetProperty, bsMain, "");
            txt_StoName.SDI = new SelectDataInfo(SelectPopupType.SpStoForList3, bsMain, "");
            txt_RelAccTypeID.SDI = new SelectDataInfo(SelectPopupType.SpRelAccountType, bsMain, ""); //设置结算方式弹出窗口
            txt_TransSheet.SDI = new SelectDataInfo(SelectPopupType.RefOrderForList2, bsMain, "");

            // NewSheet adds a row only when the header table is empty, so this only starts a sheet
            // if nothing is loaded yet.
            if (ClientUtility.PermissionManage.Permission("40120999", false))
                NewSheet();

            // A single permission check sets all four price columns at once. The grid finds
            // columns by field name, so "BuyDiscount" reaches colDiscCount.
            gv_Detail.Columns["Amount"].Visible = gv_Detail.Columns["BuyPrice"].Visible = gv_Detail.Columns["BuyDiscount"].Visible = gv_Detail.Columns["DiscPrice"].Visible = ClientUtility.PermissionManage.Permission("40120020", false);

            // The option values are lowercased and compared to "y". Option 1027 also drives the
            // warehouse prompt in CheckOK.
            this.gridBand22.Visible = ClientUtility.SysOptionManage.GetStringOption("1026").ToLower() == "y";
            this.gridBand25.Visible = ClientUtility.SysOptionManage.GetStringOption("1027").ToLower() == "y";


            // gv_DetailControl is gv_Detail, assigned above. The handler is attached once, after
            // base.InitData.
            this.gv_DetailControl.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(gv_DetailControl_CustomDrawCell);
        }

        /// <summary>
        /// Colours the OldPrice and OldStoName cells by comparing OldPrice with BuyPrice after
        /// Convert.ToInt32. OldPrice 120 against BuyPrice 100 gives yellow, and OldPrice 90 against
        /// 100 gives the FromArgb colour. Convert.ToInt32 rounds to the nearest integer, so 99.6
        /// against 100 counts as equal and stays white.
        /// </summary>
        private void gv_DetailControl_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Any conversion failure is swallowed by the empty catch, such as DBNull in OldPrice
            // or BuyPrice, and the cell keeps its default look.
            try
            {
                // GetDataRow returns null for handles that are not data rows, and those cells are
                // left alone.
                DataRow dr = gv_Detail.GetDataRow(e.RowHandle);
                if (dr == null) return;
                // Lines with ColorID -1 are not recoloured.
                if (dr["ColorID"].ToString() == "-1" || dr["ColorID"] == null) return;
                if (e.Column.FieldName == "OldPrice")
                {
                    // An OldPrice of 0 or equal to BuyPrice is drawn as plain white on black.
                    if (Convert.ToInt32(dr["OldPrice"]) == 0 || Convert.ToInt32(dr["OldPrice"]) == Convert.ToInt32(dr["BuyPrice"]))
                    {
                        e.Appearance.BackColor = Color.White;
                        e.Appearance.ForeColor = Color.Black;
                    }
                    else if (Convert.ToInt32(dr["OldPrice"]) > Convert.ToInt32(dr["BuyPrice"]))
                    {
                        e.Appearance.BackColor = Color.Yellow;
                        e.Appearance.ForeColor = Color.Black;
                    }
                    else
                    {
                        e.Appearance.BackColor = Color.FromArgb(220, 101, 54);
                        e.Appearance.ForeColor = Color.Black;
                    }
                }
                // The same rule as the OldPrice cell, so the historical store and price cells of a
                // line always share a colour.
                if (e.Column.FieldName == "OldStoName")
                {
                    if (Convert.ToInt32(dr["OldPrice"]) == 0 || Convert.ToInt32(dr["OldPrice"]) == Convert.ToInt32(dr["BuyPrice"]))
                    {
                        e.Appearance.BackColor = Color.White;
                        e.Appearance.ForeColor = Color.Black;
                    }
                    else if (Convert.ToInt32(dr["OldPrice"]) > Convert.ToInt32(dr["BuyPrice"]))
                    {
                        e.Appearance.BackColor = Color.Yellow;
                        e.Appearance.ForeColor = Color.Black;
                    }
                    else
                    {
                        e.Appearance.BackColor = Color.FromArgb(220, 101, 54);
                        e.Appearance.ForeColor = Color.Black;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Adds a header row only when the header table is empty. It returns false only if filling
        /// the row throws, and true otherwise, including when nothing was added.
        /// </summary>
        public override bool NewSheet()
        {
            try
            {
                if (ds.Tables[MainTableName].Rows.Count == 0)
                {
                    DataRow dr = ds.Tables[MainTableName].NewRow();
                    // SheetID -1 and an empty SheetCode mark the row as not yet saved.
                    dr["SheetID"] = -1;
                    dr["SheetCode"] = "";
                    // A date already picked in de_SheetDate is kept. Otherwise the user's working
                    // date is used.
                    if (de_SheetDate.EditValue != null && de_SheetDate.Text.Trim() != "")
                        dr["SheetDate"] = de_SheetDate.EditValue;
                    else
                        dr["SheetDate"] = ClientSys.User.DDate;
                    dr["PeriodDate"] = ClientSys.User.DDate;
                    dr["AccDate"] = DBNull.Value;
                    dr["MakerID"] = ClientSys.User.UserID;
                    dr["MakerName"] = ClientSys.User.UserName;
                    dr["AuditorID"] = -1;
                    dr["AuditorName"] = "";
                    dr["SheetLocID"] = ClientSys.User.LocationID;
                    // StatusID 0 is the first icbe_Status item. Both print buttons save the sheet
                    // first while StatusID is 0.
                    dr["StatusID"] = 0;
                    dr["LogisticsStatusID"] = 0;
                    dr["SaleTypeID"] = 0;
                    dr["IsConfirm"] = 0;
                    dr["IsComplete"] = 0;
                    // RelID and StoID start at 0, which is exactly what CheckOK rejects as an
                    // empty supplier or store.
                    dr["RelID"] = 0;
                    dr["Quantity"] = 0;
                    dr["Amount"] = 0;
                    dr["RemoveCoin"] = 0;
                    dr["StoID"] = 0;

                    dr["CSTypeID"] = 2;
                    dr["UnitTypeID"] = 1;
                    dr["RelTypeID"] = 4;

                    dr["Remark"] = txt_Remark.Text.Trim();
                    ds.Tables[MainTableName].Rows.Add(dr);

                    // The detail line is added after the header row is in the table, so the new
                    // line has a parent sheet.
                    AddNewDetail();
                }
            }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal. For example,
        /// a'b becomes a''b. Convert.ToString turns a null object into an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Runs only when option 1022 is "y" and IsParticipate is true. It first marks the local
        /// message row tied to this sheet as finished. It then marks the top database's outgoing
        /// message for the source sheet as posted.
        /// </summary>
        protected override void PostFinshBill()
        {
            if (ClientUtility.SysOptionManage.GetStringOption("1022").ToLower() == "y")
            {
                if (ClientUtility.DBHelper.IsParticipate())  //是否在连锁下执行
                {
                    DataRowView dr = (DataRowView)bsMain.Current;
                    string SheetID = dr["SheetID"].ToString();
                    string SheetCode = dr["SheetCode"].ToString();
                    DBUtil.IDbAccess idb = ClientUtility.DBHelper.GetIDb(null);
                    DBUtil.IDbAccess ctopidb = ClientUtility.DBHelper.GetTopIDb();
                    // One timestamp string with milliseconds is shared by every update, so both
                    // databases record the same finish time.
                    string dt = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");

                    //门店过账
                    string triggerid = idb.GetFirstColumnString("select FromTopTriggerMsgID from SYSAFEN_BuyReceiveSizeSheet where SheetID='" + SqlText(SheetID) + "'", false);
                    idb.ExecuteSql("update BDT_MessageBox set FinishTime='" + dt + "',FinishUserID='" + SqlText(ClientSys.User.UserID) + "' where ID='" + SqlText(triggerid) + "'");

                    //总部更新时间
                    string sid = idb.GetFirstColumnString("select FromTopSheetID from SYSAFEN_BuyReceiveSizeSheet where SheetID='" + SqlText(SheetID) + "'", false);
                    triggerid = ctopidb.GetFirstColumnString("select top 1 ID from BDT_MessageBox_Out where SheetID='" + SqlText(sid) + "'", false);
                    ctopidb.ExecuteSql("update BDT_MessageBox_Out set FinishTime='" + dt + "', MessageState='已过账',MessageStateTime='" + dt + "' where ID='" + SqlText(triggerid) + "'");
                }
            }
        }

        /// <summary>
        /// Under option 1022 with participation on, deletion stops with a warning. In every other
        /// case it goes to the base form.
        /// </summary>
        public override void Delete()
        {
            if (ClientUtility.SysOptionManage.GetStringOption("1022").ToLower() == "y")
            {
                if (ClientUtility.DBHelper.IsParticipate())  //是否在连锁下执行
                {
                    MessageBox.Show("不能删除从总部进的货!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            base.Delete();
        }

        /// <summary>
        /// Returns a blocking message under the same option 1022 and participation condition, and
        /// null in every other case.
        /// </summary>
        protected override string CheckDeleteBill()
        {
            if (ClientUtility.SysOptionManage.GetStringOption("1022").ToLower() == "y")
            {
                if (ClientUtility.DBHelper.IsParticipate())  //是否在连锁下执行
                {
                    return "不能撤销已过账的采购入库单!";
                }
            }

            return null;
        }

        /// <summary>
        /// Checks run in order, and the first failure shows a message and returns false. Only after
        /// all of them pass does base.CheckOK run.
        /// </summary>
        protected override bool CheckOK()
        {
            DataRowView dr = (DataRowView)bsMain.Current;

            // RelID and StoID are compared as text "0", the value NewSheet writes.
            if (dr["RelID"].ToString() == "0")
            {
                MessageBox.Show("供应商不能为空");
                return false;
            }

            if (dr["StoID"].ToString() == "0")
            {
                MessageBox.Show("仓库不能为空");
                return false;
            }

            // Rejects any line with no goods or colour, a quantity of 0 or less, or a negative
            // amount. It also rejects a zero amount when OperateType is null or 0. A line with
            // Amount 0 and OperateType 1 passes. Only the first failing line's ShowOrder is
            // reported.
            string filter = "SheetID='" + dr["SheetID"].ToString() + "' and (GoodsGroupID<=0 or ColorID<=0 or Quantity<=0 or Amount< 0 or (isnull(OperateType,0)=0 and Amount=0))";
            DataRow[] drr = ds.Tables[DetailTableName].Select(filter);
            if (drr.Length > 0)
            {
                MessageBox.Show("序号为[" + drr[0]["ShowOrder"] + "]的条目信息不全，请检查:\r\n商品（必选）\r\n颜色（必选）\r\n数量（大于零）\r\n小计（大于零）");
                return false;
            }

            // Every detail line must carry the header's supplier. One line with a different RelID
            // fails the check.
            filter = "SheetID = '" + dr["SheetID"].ToString() + "' and RelID<>'" + dr["RelID"].ToString() + "'";
            drr = ds.Tables[DetailTableName].Select(filter);
            if (drr.Length > 0)
            {
                MessageBox.Show("表头与表体供应商填写不一致，请检查！");
                return false;
            }

            if (ClientUtility.PermissionManage.Permission(SheetCode + "022", false))
            {
                filter = "SheetID = '" + dr["SheetID"].ToString() + "' and (Price<=BuyPrice)";
                drr = ds.Tables[DetailTableName].Select(filter);
                if (drr.Length > 0)
                {
                    string str = "序号为[" + drr[0]["ShowOrder"];
                    for (int i = 1; i < drr.Length; i++)
                        str += "、" + drr[i]["ShowOrder"];
                    str += "]的条目采购价格大于等于当前零售价，是否确定过账？";
                    if (MessageBox.Show(str, "采购确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) != DialogResult.OK)
                        return false;
                }
            }
            // With option 1027 on, the prompt appears only if the store has rows in FOD_Warehouse
            // and at least one detail row in the table has no WarehouseID.
            if (ClientUtility.SysOptionManage.GetStringOption("1027").ToLower() == "y")
            {
                DataSet ds2 = da.DataSetLoad(ClientSys.User.HostName, "Sto", "select 1 from FOD_Warehouse where stoid in(" + dr["StoID"] + ")");
                if (ds2.Tables["Sto"].Rows.Count > 0 && ds.Tables[DetailTableName].Select("isnull(WarehouseID,0)=0").Length > 0)
                {
                    if (MessageBox.Show("有未指定库位的商品，是否继续过账！", "采购确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) != DialogResult.OK)
                        return false;
                }
            }

            // An empty detail list is checked last, after the row-based checks have already
            // passed.
            if (bsDetail.Count == 0)
            {
                MessageBox.Show("单据明细条目不能为空");
                return false;
            }
            return base.CheckOK();
        }

        /// <summary>
        /// Returns false when the number of rows with is3pl False equals the total row count,
        /// comparing both as strings. Any exception leaves the result true. The local ds here is a
        /// new DataSet, not the form's ds field.
        /// </summary>
        private bool GetStoBy3PL()
        {
            bool ret = true;
            try
            {
                DataRowView dr = (DataRowView)bsMain.Current;
                DataSet ds = da.DataSetLoad(ClientSys.User.HostName, "Sto", "select is3pl from FOT_Storage where stoid in(" + dr["StoID"] + ")");
                if (ds.Tables[0].Compute("count(is3pl)", "is3pl=False").ToString() == ds.Tables[0].Rows.Count.ToString())
                {
                    ret = false;
                }
            }
            catch
            {
            }
            return ret;
        }

        protected override void SetControlEditStatus(bool canedit)
        {
            // The sheet date needs both edit mode and permission code SheetCode + "012".
            de_SheetDate.Properties.Enabled = canedit && ClientUtility.PermissionManage.Permission(SheetCode + "012", false);

            de_PeriodDate.Properties.ReadOnly
                = txt_RelName.Properties.ReadOnly
                = txt_StoName.Properties.ReadOnly
                = txt_SalTypeName.Properties.ReadOnly
                = txt_MonthsName.Properties.ReadOnly
                = txt_SAPSheetCode.Properties.ReadOnly
                = txt_YourRef.Properties.ReadOnly
                = txt_MyRef.Properties.ReadOnly
                = txt_SheetPropertyName.Properties.ReadOnly
                = !canedit;

            // The RemoveCoin amount also needs permission code SheetCode + "023". Without it, the
            // box stays read-only even in edit mode.
            txt_Amount.Properties.ReadOnly = !canedit || !ClientUtility.PermissionManage.Permission(SheetCode + "023", false);

            txt_RelAccTypeID.Properties.ReadOnly
                = txt_TransSheet.Properties.ReadOnly
                = !canedit;
            base.SetControlEditStatus(canedit);
        }

        /// <summary>
        /// Before the base checks, detail lines with the same GoodsGroupID and ColorID are passed
        /// to MergeRepeatDetail together with the twenty size quantity columns F1 to F20. An
        /// exception there returns false without running base.CheckData.
        /// </summary>
        public override bool CheckData()
        {
            try
            {
                if (ds != null)
                {
                    MergeRepeatDetail(new string[] { "GoodsGroupID", "ColorID" }, new string[] {
                    "F1","F2","F3","F4","F5","F6","F7","F8","F9","F10",
                    "F11","F12","F13","F14","F15","F16","F17","F18","F19","F20"});
                }
            }
            catch { return false; }

            return base.CheckData();
        }
        #region 工具栏按钮事件
        //条码打印
        private void btn_PrintBarCode_Click(object sender, EventArgs e)
        {
            // Saves an unsaved sheet (StatusID 0) first so that the query reads its stored detail
            // lines.
            DataRowView dr = (DataRowView)bsMain.Current;

            if (System.Convert.ToInt32(dr["StatusID"].ToString()) == 0) this.Save(true);

            // Returns one row per size of each line. The size's ShowOrder picks the matching F
            // column as Quantity. For example, ShowOrder 3 reads F3. The price uses the store
            // price when there is one, and otherwise the code price times its discount over 100.
            string sql = string.Format(@"select FGT_GoodsCode.GCodeID, FGT_GoodsCode.BarCode, View_ArchiveGoods.*,FGR_GoodsGroupSize.SizeCode, FGR_GoodsGroupSize.SizeName, 
            ISNULL(FGT_GoodsCode_StoPrice.Price, FGT_GoodsCode.Price * FGT_GoodsCode.Discount / 100.0) Price, case FGR_GoodsGroupSize.ShowOrder when 1 then SYSAFEN_BuyReceiveSizeDetail.F1
            when 2 then SYSAFEN_BuyReceiveSizeDetail.F2 when 3 then SYSAFEN_BuyReceiveSizeDetail.F3 when 4 then SYSAFEN_BuyReceiveSizeDetail.F4 when 5 then SYSAFEN_BuyReceiveSizeDetail.F5 
            when 6 then SYSAFEN_BuyReceiveSizeDetail.F6 when 7 then SYSAFEN_BuyReceiveSizeDetail.F7 when 8 then SYSAFEN_BuyReceiveSizeDetail.F8 when 9 then SYSAFEN_BuyReceiveSizeDetail.F9 
            when 10 then SYSAFEN_BuyReceiveSizeDetail.F10 when 11 then SYSAFEN_BuyReceiveSizeDetail.F11 when 12 then SYSAFEN_BuyReceiveSizeDetail.F12 when 13 then SYSAFEN_BuyReceiveSizeDetail.F13 
            when 14 then SYSAFEN_BuyReceiveSizeDetail.F14 when 15 then SYSAFEN_BuyReceiveSizeDetail.F15 when 16 then SYSAFEN_BuyReceiveSizeDetail.F16 when 17 then SYSAFEN_BuyReceiveSizeDetail.F17 
            when 18 then SYSAFEN_BuyReceiveSizeDetail.F18 when 19 then SYSAFEN_BuyReceiveSizeDetail.F19 when 20 then SYSAFEN_BuyReceiveSizeDetail.F20 end Quantity, 0 'Index', '{1}' PrintDate 
            from SYSAFEN_BuyReceiveSizeDetail left join View_ArchiveGoods on SYSAFEN_BuyReceiveSizeDetail.GoodsGroupID=View_ArchiveGoods.GoodsGroupID and 
            View_ArchiveGoods.ColorID=SYSAFEN_BuyReceiveSizeDetail.ColorID left join FGT_GoodsCode on FGT_GoodsCode.GoodsID=View_ArchiveGoods.GoodsID 
            left join FGR_GoodsGroupSize on FGR_GoodsGroupSize.GroupID=SYSAFEN_BuyReceiveSizeDetail.SizeGroupID and FGR_GoodsGroupSize.SizeID=FGT_GoodsCode.GSizeID
            left join SYSAFEN_BuyReceiveSizeSheet on SYSAFEN_BuyReceiveSizeSheet.SheetID=SYSAFEN_BuyReceiveSizeDetail.SheetID
            left join FGT_GoodsCode_StoPrice on FGT_GoodsCode_StoPrice.GCodeID=FGT_GoodsCode.GCodeID and FGT_GoodsCode_StoPrice.StoID=SYSAFEN_BuyReceiveSizeSheet.StoID
            where SYSAFEN_BuyReceiveSizeDetail.SheetID={0} order by SYSAFEN_BuyReceiveSizeDetail.ShowOrder, FGR_GoodsGroupSize.SizeName", dr["SheetID"], DateTime.Now.ToShortDateString());

            DataSet dsr5080 = da.DataSetLoad(ClientSys.User.HostName, "R5080", sql);

            // Merging brings the R5080 table and its columns into ds. Clearing its rows keeps only
            // the schema for the expanded label rows.
            this.ds.Merge(dsr5080.Tables["R5080"]);
            this.ds.Tables["R5080"].Rows.Clear();
            int index = 1;
            foreach (DataRow row in dsr5080.Tables["R5080"].Rows)
            {
                // Sizes with no quantity produce no labels.
                if (row["Quantity"] == DBNull.Value)
                    continue;

                // Each row is copied Quantity times, one label each, with a running Index. A row
                // with Quantity 3 after two earlier labels gets Index 3, 4 and 5.
                for (int i = 0; i < (decimal)row["Quantity"]; i++)
                {
                    DataRow nrow = ds.Tables["R5080"].NewRow();

                    // Columns are copied by name, except Index, which is set separately.
                    foreach (DataColumn column in ds.Tables["R5080"].Columns)
                        if (column.ColumnName != "Index")
                            nrow[column] = row[column.ColumnName];

                    nrow["Index"] = index++;

                    ds.Tables["R5080"].Rows.Add(nrow);
                }
            }

            DevReport.DevPrint.PrintDevReport_Tempalte(DevReport.PrintOperateType.ReportPrint, "5080", "R005.M080.R5080", ds);

            // After printing, every goods group on the sheet is marked IsUse=1. The update
            // statement is sent through DataSetLoad.
            string s = "update FGT_GoodsGroup set IsUse=1 where GoodsGroupID in ( select distinct SYSAFEN_BuyReceiveSizeDetail.GoodsGroupID from SYSAFEN_BuyReceiveSizeDetail where SYSAFEN_BuyReceiveSizeDetail.sheetid=" + dr["SheetID"] + ")";
            da.DataSetLoad(ClientSys.User.HostName, "FGT_GoodsGroup", s);
        }

        private void btn_PrintPriceColor_Click(object sender, EventArgs e)
        {
            DataRowView dr = (DataRowView)this.bsMain.Current;
            // Saves first while StatusID is 0, then opens the price label form on this sheet's ID
            // and tables as a modal dialog.
            if (System.Convert.ToInt32(dr["StatusID"].ToString()) == 0) this.Save(true);
            F004 priceForm = new F004(System.Convert.ToInt32(dr["SheetID"].ToString()), "SYSAFEN_BuyReceiveSizeSheet", "SYSAFEN_BuyReceiveSizeDetail");
            priceForm.ShowDialog();
        }

        private void btn_OrderCmp_Click(object sender, EventArgs e)
        {
            // Needs a current sheet, a passing SheetFieldCheck and a linked order before the
            // comparison opens.
            if (bsMain.Current == null) return;
            if (!base.SheetFieldCheck()) return;

            DataRowView dr = (DataRowView)bsMain.Current;
            // The DBNull test must come first, because casting DBNull to int would throw.
            if (dr["TransSheetID"] == DBNull.Value || (int)dr["TransSheetID"] <= 0)
            {
                MessageBox.Show("请先关联订单！", "关联订单", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txt_TransSheet.Focus();
                return;
            }
            // {0} is this sheet and {1} is the linked order. For each order line, the F?T columns
            // are this receipt's own quantities. The F?S columns are the order quantity minus the
            // sum over other posted receipts (StatusID 1) on the same order. For example, an order
            // F3 of 10 with 4 received elsewhere gives F3S 6. LastDate is the latest AccDate among
            // those receipts.
            string sql = string.Format(@"select orderDetail.*,thisDetail.DetailID, thisDetail.SheetID, 
                thisDetail.F1T,thisDetail.F2T,thisDetail.F3T,thisDetail.F4T,thisDetail.F5T,thisDetail.F6T,thisDetail.F7T,
                thisDetail.F8T,thisDetail.F9T,thisDetail.F10T,thisDetail.F11T,thisDetail.F12T,thisDetail.F13T,thisDetail.F14T,
                thisDetail.F15T,thisDetail.F16T,thisDetail.F17T,thisDetail.F18T,thisDetail.F19T,thisDetail.F20T,
                (isnull(orderDetail.F1, 0)-isnull(sendDetail.F1S, 0)) F1S, (isnull(orderDetail.F2, 0)-isnull(sendDetail.F2S, 0)) F2S, 
                (isnull(orderDetail.F3, 0)-isnull(sendDetail.F3S, 0)) F3S, (isnull(orderDetail.F4, 0)-isnull(sendDetail.F4S, 0)) F4S, 
                (isnull(orderDetail.F5, 0)-isnull(sendDetail.F5S, 0)) F5S, (isnull(orderDetail.F6, 0)-isnull(sendDetail.F6S, 0)) F6S, 
                (isnull(orderDetail.F7, 0)-isnull(sendDetail.F7S, 0)) F7S, (isnull(orderDetail.F8, 0)-isnull(sendDetail.F8S, 0)) F8S, 
                (isnull(orderDetail.F9, 0)-isnull(sendDetail.F9S, 0)) F9S, (isnull(orderDetail.F10, 0)-isnull(sendDetail.F10S, 0)) F10S, 
                (isnull(orderDetail.F11, 0)-isnull(sendDetail.F11S, 0)) F11S, (isnull(orderDetail.F12, 0)-isnull(sendDetail.F12S, 0)) F12S, 
                (isnull(orderDetail.F13, 0)-isnull(sendDetail.F13S, 0)) F13S, (isnull(orderDetail.F14, 0)-isnull(sendDetail.F14S, 0)) F14S, 
                (isnull(orderDetail.F15, 0)-isnull(sendDetail.F15S, 0)) F15S, (isnull(orderDetail.F16, 0)-isnull(sendDetail.F16S, 0)) F16S, 
                (isnull(orderDetail.F17, 0)-isnull(sendDetail.F17S, 0)) F17S, (isnull(orderDetail.F18, 0)-isnull(sendDetail.F18S, 0)) F18S, 
                (isnull(orderDetail.F19, 0)-isnull(sendDetail.F19S, 0)) F19S, (isnull(orderDetail.F20, 0)-isnull(sendDetail.F20S, 0)) F20S, 
                GoodsGroup.GoodsGroupName,GoodsGroup.Unit,Color.Name ColorName, sendDetail.LastDate from 
                (
                    select GoodsGroupID,ColorID,SizeGroupID,ShowOrder,F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12, F13, F14, F15, F16, F17, F18, 
                        F19, F20, BuyPrice Price, BuyDiscount Discount, Remark from SYSAFEN_BuyOrderSizeDetail where SheetID={1}
                ) orderDetail left join 
                (
                    select DetailID, SheetID, GoodsGroupID,ColorID,F1 F1T,F2 F2T,F3 F3T,F4 F4T,F5 F5T,F6 F6T,F7 F7T,F8 F8T,F9 F9T,F10 F10T,F11 F11T,F12 F12T,
                        F13 F13T,F14 F14T,F15 F15T,F16 F16T,F17 F17T,F18 F18T,F19 F19T,F20 F20T from SYSAFEN_BuyReceiveSizeDetail where SheetID={0}
                ) thisDetail on orderDetail.GoodsGroupID=thisDetail.GoodsGroupID and orderDetail.ColorID=thisDetail.ColorID
                left join 
                (
                    select GoodsGroupID,ColorID,SUM(isnull(F1, 0)) F1S,SUM(isnull(F2, 0)) F2S,SUM(isnull(F3, 0)) F3S,SUM(isnull(F4, 0)) F4S,
                        SUM(isnull(F5, 0)) F5S,SUM(isnull(F6, 0)) F6S,SUM(isnull(F7, 0)) F7S,SUM(isnull(F8, 0)) F8S,SUM(isnull(F9, 0)) F9S,
                        SUM(isnull(F10, 0)) F10S,SUM(isnull(F11, 0)) F11S,SUM(isnull(F12, 0)) F12S,SUM(isnull(F13, 0)) F13S,SUM(isnull(F14, 0)) F14S,
                        SUM(isnull(F15, 0)) F15S,SUM(isnull(F16, 0)) F16S,SUM(isnull(F17, 0)) F17S,SUM(isnull(F18, 0)) F18S,
                        SUM(isnull(F19, 0)) F19S,SUM(isnull(F20, 0)) F20S,Max(AccDate) LastDate from SYSAFEN_BuyReceiveSizeDetail 
                    left join SYSAFEN_BuyReceiveSizeSheet on SYSAFEN_BuyReceiveSizeSheet.SheetID=SYSAFEN_BuyReceiveSizeDetail.SheetID
                    where TransSheetID={1} and StatusID=1 and SYSAFEN_BuyReceiveSizeSheet.SheetID<>{0} 
                    group by GoodsGroupID,ColorID
                ) sendDetail on orderDetail.GoodsGroupID=sendDetail.GoodsGroupID and orderDetail.ColorID=sendDetail.ColorID 
                left join FGT_GoodsGroup AS GoodsGroup on orderDetail.GoodsGroupID=GoodsGroup.GoodsGroupID
                left join FGD_GoodsColor AS Color on orderDetail.ColorID=Color.ID", dr["SheetID"], dr["TransSheetID"]);

            // The comparison form is created by name through SheetManage.CreateInstance, with the
            // SQL text and the store ID as constructor arguments.
            object[] res = { sql, dr[StoIDFieldName].ToString() };
            FormOrderCompare frm = (FormOrderCompare)ClientUtility.SheetManage.CreateInstance("HX.PublicModule.dll", "HX.PublicModule.PublicForm.FormOrderCompare", res);
            frm.MdiParent = this.MdiParent;
            // The form opens non-modal. Its import event calls back into orderImportEvent while
            // this sheet stays open.
            frm.orderImportEvent += new FormOrderCompare.OrderImportEvent(orderImportEvent);
            frm.Show();
        }

        /// <summary>
        /// Applies rows returned by the comparison form. Rows carrying SheetID and DetailID update
        /// that existing line. Other rows with a nonzero TQuantity fill a blank line or a new line.
        /// The sheet is then saved, and the detail is reloaded whether or not the save worked.
        /// </summary>
        private void orderImportEvent(DataTable dt)
        {
            DataRowView dr = (DataRowView)bsMain.Current;
            try
            {
                foreach (DataRow drr in dt.Rows)
                {
                    DataRow line = null;
                    if (!drr.IsNull("SheetID") && !drr.IsNull("DetailID"))
                    {
                        // If no line matches the given DetailID, line stays null and the row is
                        // skipped.
                        DataRow[] r = ds.Tables[DetailTableName].Select(string.Format("SheetID={0} and DetailID={1}", drr["SheetID"], drr["DetailID"]));
                        if (r.Length > 0)
                        {
                            line = r[0];
                        }
                    }
                    else
                    {
                        // New goods with a TQuantity of 0 are not added.
                        if ((decimal)drr["TQuantity"] == 0) continue;

                        // A line that is still blank (GoodsGroupID and ColorID both 0) is reused
                        // before a new one is added.
                        DataRow[] r = ds.Tables[DetailTableName].Select("GoodsGroupID=0 and ColorID=0");
                        if (r.Length > 0)
                            line = r[0];
                        else
                        {
                            AddNewDetail();
                            // AddNewDetail leaves the new line as bsDetail's current item, which
                            // is read here.
                            line = ((DataRowView)bsDetail.Current).Row;
                        }

                        string sql = string.Format(@"select View_GoodsColorInfo.*, FGT_GoodsGroup.GSizeGID from View_GoodsColorInfo
left join FGT_GoodsGroup on View_GoodsColorInfo.GoodsGroupID=FGT_GoodsGroup.GoodsGroupID
where View_GoodsColorInfo.StoID={0} and View_GoodsColorInfo.GoodsGroupID={1} and View_GoodsColorInfo.ColorID={2} 
", dr["StoID"], drr["GoodsGroupID"], drr["ColorID"]);

                        DataSet rds = da.DataSetLoad(ClientSys.User.HostName, "Goods", sql);
                        if (rds.Tables["Goods"].Rows.Count > 0)
                        {
                            // These store values are applied first. The order's Price and Discount
                            // below then overwrite BuyPrice and BuyDiscount, so only Price,
                            // BalQuantity and SizeGroupID from the lookup remain.
                            line["BuyPrice"] = rds.Tables["Goods"].Rows[0]["BuyPrice"];
                            line["BuyDiscount"] = rds.Tables["Goods"].Rows[0]["BuyDiscount"];
                            line["Price"] = rds.Tables["Goods"].Rows[0]["Price"];
                            line["BalQuantity"] = rds.Tables["Goods"].Rows[0]["BalQuantity"];
                            line["SizeGroupID"] = rds.Tables["Goods"].Rows[0]["GSizeGID"];
                        }

                        line["GoodsGroupID"] = drr["GoodsGroupID"];
                        line["ColorID"] = drr["ColorID"];
                        line["BuyPrice"] = drr["Price"];
                        line["BuyDiscount"] = drr["Discount"];
                        line["Remark"] = drr["Remark"];
                        // New lines take the header's supplier, which keeps CheckOK's
                        // supplier-match rule satisfied.
                        line["RelID"] = dr["RelID"];
                    }

                    if (line != null)
                    {
                        // Size quantities F1 to F20 are taken from F1T to F20T, for matched lines
                        // and for new ones.
                        for (int i = 1; i <= 20; i++)
                        {
                            line["F" + i.ToString()] = drr["F" + i.ToString() + "T"];
                        }
                    }
                }
                // Save(false) runs after all rows are applied. Any exception from the loop or the
                // save is shown as a warning.
                this.Save(false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Runs even when an exception occurred, so the grid shows the stored detail for
                // this SheetID, with the data source rebound.
                ReadDetail(dr["SheetID"].ToString());
                this.gc_Detail.DataSource = this.bsDetail;
            }
        }

        #endregion

        /// <summary>
        /// Disposes the designer's component container when it exists, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
