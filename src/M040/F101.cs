/*
 * Sets up and checks the edit form for a sheet titled 采购退货单 (purchase return), kept in the header
 * table SYSAFEN_BuyReturnSizeSheet and its detail table. Every constructor runs
 * InitializeComponent and then InitData, which fills in the FormBillEdit base settings: SQL
 * formats, table names, bindings and lookup popups. InitData may also create a blank sheet, and
 * some constructors then load other data on top of it. CheckData merges duplicate lines and
 * CheckOK checks the header and lines. When option 1022 is "y" and the database takes part, the
 * three post and delete hooks exchange message rows between the local database and the top
 * database.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace P040.M040
{
    public partial class F101 : HX.PublicModule.FormBillEdit
    {
        /// <summary>
        /// Opens the form with no sheet loaded. A blank sheet appears only if InitData's permission
        /// check for 40140999 passes.
        /// </summary>
        public F101()
        {
            InitializeComponent();
            InitData();
        }
        /// <summary>
        /// Shows a sheet taken from a list that is already loaded, using that list's dataset and
        /// binding position.
        /// </summary>
        public F101(DSF101 ds, BindingSource bs)
        {
            InitializeComponent();
            InitData();

            // Clear comes before Merge so that any blank sheet NewSheet added during InitData is
            // dropped, and the form holds only the rows that were passed in.
            this.ds.Clear();
            this.ds.Merge(ds);
            // The position is copied after the merge, so the same header row is current here as in
            // the caller's list, provided the row order is the same.
            bsMain.Position = bs.Position;
            // The detail lines are read only after the position is set, so they belong to the
            // header that was chosen.
            ReadDetail();
        }
        /// <summary>
        /// 打开指定ID单据
        /// </summary>
        /// <param name="SheetID">单据ID</param>
        public F101(string SheetID)
        {
            InitializeComponent();
            InitData();
            // SheetSQLFormat and DetailSQLFormat receive the id in their {0} placeholder.
            ReadHeader(SheetID);
        }
        /// <summary>
        /// 复制引用单据
        /// </summary>
        /// <param name="drvMain">被引用单据的主单数据行对象</param>
        /// <param name="dtDetail">被引用单据的明细单数据</param>
        public F101(DataRowView drvMain, DataTable dtDetail)
        {
            InitializeComponent();
            InitData();
            // Starts a new sheet from a referenced sheet's header row and detail rows.
            Copy(drvMain, dtDetail);
        }

        /// <summary>
        /// 单据窗体数据初始化
        /// </summary>
        public override void InitData()
        {
            #region 表单设置
            // SheetCode is also the prefix of this form's permission codes. SetControlEditStatus
            // builds "40140" + "012", and InitData checks 40140999 and 40140020.
            SheetCode = "40140";
            SheetNameNoCode = "采购退货单";
            SheetName = "40140、采购退货单";

            //用户列表格式化关键字
            SheetListCode = "40141";

            this.Name = "F101";

            // Returns one header row with display names joined in. Its aliases RelHelpCode,
            // StoCode, SaleTypeCode, MonthCode, SheetPropertyCode and RelAccTypeHelpCode match the
            // InputMember of the header lookup edits. Only the supplier's contact and address rows
            // with IsDefault=1 are joined. RelTel takes PhoneNumber and falls back to Tel when
            // PhoneNumber is ''. {0} sits inside quotes.
            SheetSQLFormat = @"Select SYSAFEN_BuyReturnSizeSheet.*,FOD_UnitType.Name  RelTypeName,FOD_UnitType.Code RelTypeCode,FOD_UnitType.CSTypeID,FOD_UnitType.UnitTypeID,Maker.UserName AS MakerName,Auditor.UserName AS AuditorName,BD_SaleType.Name AS SaleTypeName,FOT_Storage.* ,FOT_RelatedUnitContact.ContactName AS RelContactName,(case FOT_RelatedUnitContact.PhoneNumber when null then FOT_RelatedUnitContact.Tel when '' then FOT_RelatedUnitContact.Tel else FOT_RelatedUnitContact.PhoneNumber  end) RelTel,FOT_RelatedUnitAddress.AddressName AS RelAddressName , 
                     BD_SaleType.Code AS SaleTypeCode,BCT_ContractMonth.MonthName,BCT_ContractMonth.MonthCode,FOT_RelatedUnit.RelCode RelCode,FOT_RelatedUnit.RelName RelName,BD_SheetProperty.Code SheetPropertyCode,BD_SheetProperty.Name SheetPropertyName, FOT_Storage.StoCode, FOT_RelatedUnit.HelpCode RelHelpCode,FAT_RelAccountType.HelpCode RelAccTypeHelpCode,FAT_RelAccountType.Name RelAccTypeName from SYSAFEN_BuyReturnSizeSheet 
                     left join FOT_User AS Maker on SYSAFEN_BuyReturnSizeSheet.MakerID = Maker.UserID 
                     left join FOT_User AS Auditor on SYSAFEN_BuyReturnSizeSheet.AuditorID = Auditor.UserID 
                     left join BD_SaleType on SYSAFEN_BuyReturnSizeSheet.SaleTypeID = BD_SaleType.ID 
                     left join BCT_ContractMonth on SYSAFEN_BuyReturnSizeSheet.MonthID = BCT_ContractMonth.MonthID 
                     left join FOT_RelatedUnit on SYSAFEN_BuyReturnSizeSheet.RelID = FOT_RelatedUnit.RelID
                     left join FOT_RelatedUnitContact on FOT_RelatedUnit.RelID=FOT_RelatedUnitContact.RelID and FOT_RelatedUnitContact.IsDefault=1 
                     left join FOT_RelatedUnitAddress on FOT_RelatedUnit.RelID=FOT_RelatedUnitAddress.RelID and FOT_RelatedUnitAddress.IsDefault=1 
                     left join BD_SheetProperty on BD_SheetProperty.ID=SYSAFEN_BuyReturnSizeSheet.SheetPropertyID
                     left join FOT_Storage on FOT_Storage.StoID=SYSAFEN_BuyReturnSizeSheet.StoID
                     left join FAT_RelAccountType on FAT_RelAccountType.ID = SYSAFEN_BuyReturnSizeSheet.RelAccTypeID 
                     left join FOD_UnitType on FOD_UnitType.ID =  SYSAFEN_BuyReturnSizeSheet.RelTypeID 
                     where SheetID = '{0}' Order by SYSAFEN_BuyReturnSizeSheet.SheetID desc";

            // The aliases HelpCode, GoodsGroupName, Unit, ColorHelpCode, ColorName, RelName and
            // WarehouseName match the FieldName values of the grid columns. Lines come back
            // ordered by DetailID.
            DetailSQLFormat = @"Select SYSAFEN_BuyReturnSizeDetail.*, Color.HelpCode AS ColorHelpCode,Color.Name AS ColorName,GoodsGroup.HelpCode,GoodsGroup.ColorGroupID,GoodsGroup.GoodsGroupCode GoodsGroupCode,GoodsGroup.GoodsGroupName GoodsGroupName,GoodsGroup.Unit Unit,SizeGroup.Name AS SizeName,Related.RelName RelName,w.Name WarehouseName from SYSAFEN_BuyReturnSizeDetail
                     left join FGD_GoodsColor AS Color on SYSAFEN_BuyReturnSizeDetail.ColorID=Color.ID
                     left join FGT_GoodsGroup AS GoodsGroup on SYSAFEN_BuyReturnSizeDetail.GoodsGroupID=GoodsGroup.GoodsGroupID
                     left join FGD_GoodsSizeGroup AS SizeGroup on SYSAFEN_BuyReturnSizeDetail.SizeGroupID=SizeGroup.ID
                     left join FOT_RelatedUnit AS Related on SYSAFEN_BuyReturnSizeDetail.RelID=Related.RelID
                     left join FOD_Warehouse w on SYSAFEN_BuyReturnSizeDetail.WarehouseID=w.ID
                     where SYSAFEN_BuyReturnSizeDetail.SheetID = '{0}' Order by SYSAFEN_BuyReturnSizeDetail.SheetID desc,SYSAFEN_BuyReturnSizeDetail.DetailID";

            // For printing, BuyPrice is replaced by the discounted price and Amount is recomputed.
            // With BuyPrice 200, BuyDiscount 80 and Quantity 3, the printed BuyPrice is 160 and
            // Amount is 480. StoIDFieldName is joined into the string when this line runs, so a
            // later change to it does not reach this text. Here {0} is not quoted.
            DetailPrintSQLFormat = @"select Detail.BuyPrice*Detail.BuyDiscount/100*Detail.Quantity Amount, Detail.DetailID,Detail.SheetID,Detail.BuyPrice*Detail.BuyDiscount/100 BuyPrice,Detail.CostPrice,Detail.BuyDiscount,Detail.GoodsGroupID,Detail.ColorID,Detail.SizeGroupID,  Detail.F1,Detail.F2,Detail.F3,Detail.F4,Detail.F5,Detail.F6,Detail.F7,Detail.F8,Detail.F9,Detail.F10,Detail.F11,Detail.F12,Detail.F13,Detail.F14,Detail.F15,Detail.F16,Detail.F17,Detail.F18,Detail.F19,Detail.F20,  Detail.Quantity,Detail.ShowOrder,Detail.RefSheetID,Detail.RefDetailID,Detail.RefSheetTypeID,Detail.RefSheetCode,Detail.RefCount,Detail.RefQuantity,Detail.InvQuantity,Detail.BalCostPrice,Detail.BalCostQuantity,Detail.BalCostAmount,  Detail.RelID,Detail.BalQuantity,Detail.Price,Detail.Remark ,v.GoodsGroupName GoodsGroupName,v.ColorName, v.BBTypeName BBTypeName,v.BSTypeName BSTypeName,v.BrandName,SizeGroup.Name SizeGroupName,Size.N1 N1,Size.N2 N2,Size.N3 N3,Size.N4 N4,Size.N5 N5,Size.N6 N6,Size.N7 N7,Size.N8 N8,Size.N9 N9,Size.N10 N10,Size.N11 N11,Size.N12 N12,Size.N13 N13,Size.N14 N14,Size.N15 N15,Size.N16 N16,Size.N17 N17,Size.N18 N18,Size.N19 N19,Size.N20 N20 ,v.GoodsCode vGoodsCode,v.GoodsName vGoodsName,v.ColorName vColorName,v.ColorCode vColorCode,v.GoodsGroupCode vGoodsGroupCode,v.GoodsGroupName vGoodsGroupName,v.FactoryCode vFactoryCode,v.Unit vUnit,v.CostType vCostType,v.OnLineDate vOnLineDate,v.IsNoGoods vIsNoGoods,v.IsDeleted vIsDeleted,v.GoodsProperty1 vGoodsProperty1,v.GoodsProperty2 vGoodsProperty2,v.GoodsProperty3 vGoodsProperty3,v.Remark1 vRemark1,v.Remark2 vRemark2,v.Remark3 vRemark3,v.AddDate vAddDate,v.ImportDate vImportDate,v.HelpCode vHelpCode,v.BackCycle vBackCycle,v.BrandName vBrandName,v.BrandCode vBrandCode,v.BBTypeCode vBBTypeCode,v.BBTypeName vBBTypeName,v.BMTypeCOde vBMTypeCOde,v.BMTypeName vBMTypeName,v.BSTypeCode vBSTypeCode,v.BSTypeName vBSTypeName,v.SeriesCode vSeriesCode,v.SeriesName vSeriesName,v.PosSeasonCode vPosSeasonCode,v.PosSeasonName vPosSeasonName,v.DecadeCode vDecadeCode,v.DecadeName vDecadeName,v.SeasonCode vSeasonCode,v.SeasonName vSeasonName,v.GenderCode vGenderCode,v.GenderName vGenderName,v.RelID relRelID,v.RelCode relRelCode,v.RelName relRelName,v.ColorHelpCode vColorHelpCode,gci.BalQuantity gciBalQuantity,gci.AdjBalQuantity gciAdjBalQuantity,gci.BalPrice gciBalPrice,gci.BuyPrice gciBuyPrice,gci.BuyDiscount gciBuyDiscount,gci.Price gciPrice,gci.FristBuyDate gciFristBuyDate,gci.FristBuyQuantity gciFristBuyQuantity,gci.FristBuyPrice gciFristBuyPrice,gci.LastBuyDate gciLastBuyDate,gci.LastBuyQuantity gciLastBuyQuantity,gci.LastBuyPrice gciLastBuyPrice,gci.BuyCount gciBuyCount,rua.AddressCode relAddressCode,rua.AddressName relAddressName,ruc.ContactCode relContactCode,ruc.ContactName relContactName,ruc.Tel relTel from View_ArchiveGoods  v left join FGD_GoodsSizeGroup SizeGroup on SizeGroup.ID=v.SizeGroupID left join SYSAFEN_BuyReturnSizeDetail Detail on Detail.GoodsGroupID=v.GoodsGroupID and Detail.ColorID=v.ColorID left join View_ArchiveGoodsSizeGroup Size on Size.GroupID=Detail.SizeGroupID  left join SYSAFEN_BuyReturnSizeSheet sheet on sheet.SheetID=Detail.SheetID left join View_GoodsColorInfo gci on gci.GoodsGroupID=v.GoodsGroupID and gci.ColorID=v.ColorID and gci.StoID=sheet."+StoIDFieldName+" left join FOT_RelatedUnitAddress rua on v.RelID= rua.RelID left join FOT_RelatedUnitContact ruc on v.RelID=ruc.RelID where  Detail.SheetID={0}";
            //添加列的时候指定的字段，用于表头F2的时候定位位置
            GridFirstEditFieldName = "HelpCode";
            ReportTemplateName = "";

            // Entries are separated by '|'. Each one pairs a name with a qualified column of the
            // detail table.
            SheetSumFieldFormat = "Quantity,SYSAFEN_BuyReturnSizeDetail.Quantity|Amount,SYSAFEN_BuyReturnSizeDetail.Amount";
            SizeBandShowIndex = 6;

            // Entries are separated by commas, and each one is a field name, '|', and its label
            // (warehouse, supplier).
            SheetMastField = "StoID|仓库,RelID|供应商";
            StoIDFieldName = "StoID";

            IsShowStoWarning = true;

            #endregion
            // Gives the period date editor the user's working date. NewSheet writes the same value
            // into PeriodDate.
            de_PeriodDate.EditValue = ClientSys.User.DDate;

            #region 聚焦
            // Passes the designer's controls to the base class properties so that its shared code
            // can find the sheet code, status, barcode box and grid.
            txt_SheetCodeControl = txt_SheetCode;
            icbe_StatusControl = icbe_Status;
            txt_BarCodeControl = txt_BarCode;
            gc_DetailControl = gc_Detail;
            gv_DetailControl = gv_Detail;
            #endregion

            #region 单据检查相关
            //单据是否需要检查出入库
            this.FormCheckOut = true;
            // Table order is header, detail, then the event table. MainTableName and
            // DetailTableName below must name entries in this list.
            this.Tables = new string[] { "SYSAFEN_BuyReturnSizeSheet", "SYSAFEN_BuyReturnSizeDetail", "BP_SheetEvent" };
            this.MainTableName = "SYSAFEN_BuyReturnSizeSheet";
            this.DetailTableName = "SYSAFEN_BuyReturnSizeDetail";
            #endregion

            // The dataset and the relation name are set before base.InitData so the base setup
            // sees them. The relation makes bsDetail show only the lines of bsMain's current
            // header.
            ds = new DSF101();
            bsDetail.DataMember = "SYSAFEN_BuyReturnSizeSheet_SYSAFEN_BuyReturnSizeDetail";
            base.InitData();

            rite_Quantity.DecimalType = "1001";
            rite_Price.DecimalType = "1002";
            rite_Amount.DecimalType = "1003";
            rite_UseQuantity.DecimalType = "1004";

            //控件绑定数据
            txt_Address.DataBindings.Add(new Binding("Text", bsMain, "RelAddressName", true));
            de_SheetDate.DataBindings.Add(new Binding("EditValue", bsMain, "SheetDate", true));
            icbe_Status.DataBindings.Add(new Binding("EditValue", bsMain, "StatusID", true));
            txt_AuditorName.DataBindings.Add(new Binding("Text", bsMain, "AuditorName", true));
            txt_MakerName.DataBindings.Add(new Binding("Text", bsMain, "MakerName", true));
            txt_MyRef.DataBindings.Add(new Binding("Text", bsMain, "MyRef", true));
            txt_Remark.DataBindings.Add(new Binding("Text", bsMain, "Remark", true));
            txt_SheetCode.DataBindings.Add(new Binding("Text", bsMain, "SheetCode", true));
            txt_YourRef.DataBindings.Add(new Binding("Text", bsMain, "YourRef", true));

            // The hidden combo has items 0 to 6, and NewSheet starts LogisticsStatusID at 0.
            icbe_LogisticsStatusID.DataBindings.Add(new Binding("EditValue", bsMain, "LogisticsStatusID", true));

            txtConfirmRemark.DataBindings.Add(new Binding("Text", bsMain, "ConfirmRemark", true));
            txt_ContactPerson.DataBindings.Add(new Binding("Text", bsMain, "RelContactName", true));

            //SDI 设定
            dictSMI["HelpCode"] = new HX.PublicModule.SelectDataInfo(HX.PublicModule.SelectPopupType.Goods, bsDetail, bsMain);
            dictSMI["ColorHelpCode"] = new HX.PublicModule.SelectDataInfo(HX.PublicModule.SelectPopupType.Color, bsDetail, bsMain);
            // Each header lookup gets a popup type that works on bsMain.
            txt_RelName.SDI = new HX.PublicModule.SelectDataInfo(HX.PublicModule.SelectPopupType.TerminalShopAndRel, bsMain, "");
            txt_SaleTypeName.SDI = new HX.PublicModule.SelectDataInfo(HX.PublicModule.SelectPopupType.SaleType, bsMain, "");
            txt_StoName.SDI = new HX.PublicModule.SelectDataInfo(HX.PublicModule.SelectPopupType.TerminalShop, bsMain, "");
            txt_MonthName.SDI = new HX.PublicModule.SelectDataInfo(HX.PublicModule.SelectPopupType.ContractMonth, bsMain, "");
            txtSheetPropertyName.SDI = new HX.PublicModule.SelectDataInfo(HX.PublicModule.SelectPopupType.SheetProperty, bsMain, "");
            txt_RelAccTypeID.SDI = new HX.PublicModule.SelectDataInfo(HX.PublicModule.SelectPopupType.RelAccType, bsMain, "");
            // Because NewSheet is called here, every constructor builds a blank sheet when the
            // user holds 40140999. The dataset constructor clears it again afterwards.
            if (ClientUtility.PermissionManage.Permission("40140999", false))
            {
                NewSheet();
            }

            // Columns are found by FieldName. bandColorEdit holds the BuyPrice column and
            // bandDiscountEdit holds BuyDiscount.
            var bandColorEdit = gv_Detail.Columns["BuyPrice"];
            var bandDiscountEdit = gv_Detail.Columns["BuyDiscount"];
            var colDiscPriceEdit = gv_Detail.Columns["DiscPrice"];
            var colAmountEdit = gv_Detail.Columns["Amount"];
            // One permission, 40140020, decides whether all four money columns (price, discount,
            // net price and line amount) are shown or hidden.
            colAmountEdit.Visible = colDiscPriceEdit.Visible = bandDiscountEdit.Visible = bandColorEdit.Visible = ClientUtility.PermissionManage.Permission("40140020", false);

            // The band holding the warehouse-location column is shown only when option 1027 is
            // "y", in any letter case.
            gridBand16.Visible = ClientUtility.SysOptionManage.GetStringOption("1027").ToLower() == "y";
        }

        /// <summary>
        /// 单据操作员新增单据
        /// </summary>
        /// <returns></returns>
        public override bool NewSheet()
        {
            try
            {
                // A header row is added only when the table is empty. A second call adds nothing
                // and still returns true.
                if (ds.Tables[MainTableName].Rows.Count == 0)
                {
                    DataRow dr = ds.Tables[MainTableName].NewRow();
                    // SheetID -1 marks a sheet that has not been saved. CheckOK filters detail
                    // rows by this id.
                    dr["SheetID"] = -1;
                    dr["SheetCode"] = "";
                    // A date the user already typed is kept. Otherwise the user's working date is
                    // used.
                    if (de_SheetDate.EditValue != null && de_SheetDate.Text.Trim() != "")
                    {
                        dr["SheetDate"] = de_SheetDate.EditValue;
                    }
                    else
                    {
                        dr["SheetDate"] = ClientSys.User.DDate;
                    }
                    dr["PeriodDate"] = ClientSys.User.DDate;
                    dr["AccDate"] = DBNull.Value;
                    dr["MakerID"] = ClientSys.User.UserID;
                    dr["MakerName"] = ClientSys.User.UserName;
                    // AuditorID -1 and an empty AuditorName mean no one has audited the sheet yet.
                    dr["AuditorID"] = -1;
                    dr["AuditorName"] = "";
                    dr["SheetLocID"] = ClientSys.User.LocationID;
                    // StatusID 0 is the first item in icbe_Status, 活动 (active).
                    dr["StatusID"] = 0;
                    dr["LogisticsStatusID"] = 0;
                    dr["SaleTypeID"] = 0;
                    dr["IsConfirm"] = 0;
                    dr["IsComplete"] = 0;
                    // RelID 0 means no supplier is chosen, and CheckOK refuses a sheet whose RelID
                    // is still "0".
                    dr["RelID"] = 0;
                    dr["Quantity"] = 0;
                    dr["Amount"] = 0;
                    dr["StoID"] = 0;
                    dr["CSTypeID"] = 2;
                    dr["UnitTypeID"] = 1;
                    dr["RelTypeID"] = 4;
                    // Keeps any remark already typed in the box.
                    dr["Remark"] = txt_Remark.Text.Trim();
                    ds.Tables[MainTableName].Rows.Add(dr);

                    // Adds the first empty line once the header row exists, so the line can link
                    // to it.
                    AddNewDetail();
                }
            }
            catch
            {
                // Any exception during setup is swallowed, and the method reports false.
                return false;
            }
            return true;
        }

        private static string SqlValue(string value)
        {
            // Doubles single quotes so the value can sit inside '...' in SQL text. For example,
            // O'Neil becomes O''Neil, and null becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }

        protected override void PostFinshBill()
        {
            // All three message hooks below do nothing unless option 1022 is "y" and IsParticipate
            // returns true.
            bool b = ClientUtility.SysOptionManage.GetStringOption("1022").ToLower() == "y";
            if (b)
            {
                b = ClientUtility.DBHelper.IsParticipate();
                if (!b) return;
                DBUtil.IDbAccess iDbSelf = ClientUtility.DBHelper.GetIDb();
                DBUtil.IDbAccess iDbTop = ClientUtility.DBHelper.GetTopIDb();
                DataRowView dr = (DataRowView)bsMain.Current;
                // Id and code come from the current header row, which is the sheet that was just
                // posted.
                string sheetId = dr["SheetID"].ToString();
                string sheetCode = dr["SheetCode"].ToString();
                //查看此单据是否主动发起的
                string triMsgID = iDbSelf.GetFirstColumnString("select FromPartTriggerMsgID from SYSAFEN_BuyReturnSizeSheet where SheetID='" + SqlValue(sheetId) + "'");
                // One timestamp with milliseconds is used for every row written in this call.
                string dat = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                // An empty trigger id means the sheet was started in this database. The top
                // database gets a BDT_MessageBox row titled 退货通知 (return notice), and the local
                // database gets an outgoing row in state 已发出 (sent).
                if(string.IsNullOrWhiteSpace(triMsgID))
                {
                    //部分库被动发起了退货单,通知总部,并且创建一个总部Msg_Out记录
                    string topRelID = iDbSelf.GetFirstColumnString("select TopSelfRelID from Version");
                    // Each id comes from __proc_generateid on the database that receives the row.
                    // The message id comes from the top database, and the outgoing id comes from
                    // the local one.
                    string msgID = iDbTop.GetFirstColumnString("exec __proc_generateid \"BDT_MessageBox\",\"ID\"");
                    Hashtable hash = new Hashtable();
                    hash.Add("ID", msgID);
                    hash.Add("FromRelID", topRelID);
                    hash.Add("FromSheetId", sheetId);
                    hash.Add("FromSheetCode", sheetCode);
                    hash.Add("CreateTime", dat);
                    hash.Add("MessageType", "退货通知");
                    hash.Add("Remark", txt_Remark.Text);
                    iDbTop.AddData("BDT_MessageBox", hash);
                    //创建一条快報记录发出
                    msgID = iDbSelf.GetFirstColumnString("exec __proc_generateid \"BDT_MessageBox_Out\",\"ID\"");
                    hash.Clear();
                    hash = new Hashtable();
                    hash.Add("ID", msgID);
                    hash.Add("SheetId", sheetId);
                    hash.Add("SheetCode", sheetCode);
                    hash.Add("CreateUserID", ClientSys.User.UserID);
                    hash.Add("CreateTime", dat);
                    hash.Add("MessageType", "退货通知");
                    hash.Add("MessageState", "已发出");
                    hash.Add("MessageStateTime", dat);
                    hash.Add("RelID", 1);
                    hash.Add("Remark", txt_Remark.Text);
                    iDbSelf.AddData("BDT_MessageBox_Out",hash);
                }
                else
                {
                    // The sheet was created from a top message, so that message is marked finished
                    // with this user. Then the top database's newest outgoing row for the linked
                    // sheet is set to 已过账 (posted).
                    iDbSelf.ExecuteSql("update BDT_MessageBox set FinishTime='" + dat + "',FinishUserID='" + SqlValue(ClientSys.User.UserID) + "' where ID='" + SqlValue(triMsgID) + "'");
                    string partTopSheetID = iDbSelf.GetFirstColumnString("select FromPartSheetID from SYSAFEN_BuyReturnSizeSheet where SheetID='" + SqlValue(sheetId) + "'");
                    //Msg_Out的id
                    string outMsgId = iDbTop.GetFirstColumnString("select ID from BDT_MessageBox_Out where SheetID='" + SqlValue(partTopSheetID) + "' order by ID desc");
                    iDbTop.ExecuteSql("update BDT_MessageBox_Out set MessageState='已过账',MessageStateTime='" + dat + "',FinishTime='" + dat + "' where ID='" + SqlValue(outMsgId) + "'");
                }
            }
        }
        /// <summary>
        /// Returns null to allow undoing the posting, or a message that blocks it. The result is
        /// null when option 1022 is off or the database does not take part.
        /// </summary>
        protected override string CheckDeleteBill()
        {
            bool b = ClientUtility.SysOptionManage.GetStringOption("1022").ToLower() == "y";
            if (b)
            {
                b = ClientUtility.DBHelper.IsParticipate();
                if (!b) return null;
                DBUtil.IDbAccess iDbSelf = ClientUtility.DBHelper.GetIDb();
                DBUtil.IDbAccess iDbTop = ClientUtility.DBHelper.GetTopIDb();
                DataRowView dr = (DataRowView)bsMain.Current;
                string sheetId = dr["SheetID"].ToString();
                //查看此单据是否主动发起的
                string triMsgID = iDbSelf.GetFirstColumnString("select FromPartTriggerMsgID from SYSAFEN_BuyReturnSizeSheet where SheetID='" + SqlValue(sheetId) + "'");
                // A sheet started from a top message can never be undone. This is the else branch.
                if (string.IsNullOrWhiteSpace(triMsgID))
                {
                    string topRelID = iDbSelf.GetFirstColumnString("select TopSelfRelID from Version");
                    // Picks the newest message this sheet sent, matched on both the sheet id and
                    // this database's TopSelfRelID.
                    DataTable dtmsg = iDbTop.GetDataTable("select top 1 * from BDT_MessageBox where FromSheetId='" + SqlValue(sheetId) + "' and FromRelID='" + SqlValue(topRelID) + "' order by ID desc");
                    string finTime = dtmsg.Rows[0]["FinishTime"].ToString();
                    // A FinishTime that is set means the top side has already posted, so the undo
                    // is refused.
                    if (!string.IsNullOrWhiteSpace(finTime))
                        return "总部已过账不可撤销!";
                    else
                    {
                        string topMsgId = dtmsg.Rows[0]["ID"].ToString();
                        DataTable dtTopSheet = iDbTop.GetDataTable("select * from BDT_SaleReturnSizeSheet where FromPartSheetID='" + SqlValue(sheetId) + "' and FromPartTriggerMsgID='" + SqlValue(topMsgId) + "'");
                        // If the top database created no return sheet from this message, nothing
                        // there depends on it, so the undo is allowed.
                        if (dtTopSheet.Rows.Count == 0)
                            return null;
                        string topAccDate = dtTopSheet.Rows[0]["AccDate"].ToString();
                        string topStatus = dtTopSheet.Rows[0]["StatusID"].ToString();
                        // Both conditions are needed. With AccDate blank but StatusID "1", the
                        // undo is still refused.
                        if(string.IsNullOrWhiteSpace(topAccDate) && topStatus=="0")
                        {
                            return null;
                        }
                        else
                        {
                            return "总部已经在处理过账,不可撤销!";
                        }
                    }
                }
                else
                {
                    return "总部主动发起的退货不能撤销过账!";
                }
            }
            else return null;
        }

        /// <summary>
        /// After an undo, this cancels the linked top sheet, closes the original message, sends a
        /// 撤销退货通知 (cancel return notice) message, and sets the local outgoing row to 已撤销
        /// (cancelled).
        /// </summary>
        protected override void PostFinshDeleteBill()
        {
            bool b = ClientUtility.SysOptionManage.GetStringOption("1022").ToLower() == "y";
            if (b)
            {
                b = ClientUtility.DBHelper.IsParticipate();
                if (!b) return;
                DBUtil.IDbAccess iDbSelf = ClientUtility.DBHelper.GetIDb();
                DBUtil.IDbAccess iDbTop = ClientUtility.DBHelper.GetTopIDb();
                DataRowView dr = (DataRowView)bsMain.Current;
                string sheetId = dr["SheetID"].ToString();
                string sheetCode = dr["SheetCode"].ToString();
                string topRelID = iDbSelf.GetFirstColumnString("select TopSelfRelID from Version");
                DataTable dtmsg = iDbTop.GetDataTable("select top 1 * from BDT_MessageBox where FromSheetId='" + SqlValue(sheetId) + "' and FromRelID='" + SqlValue(topRelID) + "' order by ID desc");
                string topMsgId = dtmsg.Rows[0]["ID"].ToString();
                // Top return sheets are matched only by the message id they were created from.
                iDbTop.ExecuteSql("update BDT_SaleReturnSizeSheet set StatusID=2,AccDate=null where FromPartTriggerMsgID='" + SqlValue(topMsgId) + "'");
                string dat = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                // FinishUserID '-1' records the close-out without a user id. Posting writes the
                // real user id instead.
                iDbTop.ExecuteSql("update BDT_MessageBox set FinishTime='"+ dat + "',FinishUserID='-1' where ID='" + SqlValue(topMsgId) + "'");

                Hashtable hash = new Hashtable();
                // This message carries no Remark, unlike the one written on posting.
                hash.Add("ID", iDbTop.GetFirstColumnString("exec __proc_generateid \"BDT_MessageBox\",\"ID\""));
                hash.Add("FromRelID", topRelID);
                hash.Add("FromSheetId", sheetId);
                hash.Add("FromSheetCode", sheetCode);
                hash.Add("CreateTime", dat);
                hash.Add("MessageType", "撤销退货通知");
                iDbTop.AddData("BDT_MessageBox", hash);

                // topMsgId is reused here to hold the id of the local outgoing row.
                topMsgId = iDbSelf.GetFirstColumnString("select ID from BDT_MessageBox_Out where SheetID='" + SqlValue(sheetId) + "' order by ID desc");
                iDbSelf.ExecuteSql("update BDT_MessageBox_Out set MessageState='已撤销',MessageStateTime='"+dat+"',FinishTime='"+dat+"' where ID='" + SqlValue(topMsgId) + "'");
            }
        }
        protected override void SetControlEditStatus(bool canedit)
        {
            // The sheet date needs both edit mode and the permission SheetCode + "012", which is
            // "40140012". The other header fields only switch ReadOnly.
            de_SheetDate.Properties.Enabled = canedit && ClientUtility.PermissionManage.Permission(this.SheetCode + "012", false);
            de_PeriodDate.Properties.ReadOnly = !canedit;
            txt_RelName.Properties.ReadOnly = !canedit;
            txt_StoName.Properties.ReadOnly = !canedit;
            txt_SaleTypeName.Properties.ReadOnly = !canedit;
            txt_MonthName.Properties.ReadOnly = !canedit;
            txt_YourRef.Properties.ReadOnly = !canedit;
            txt_MyRef.Properties.ReadOnly = !canedit;
            txtSheetPropertyName.Properties.ReadOnly = !canedit;
            txt_RelAccTypeID.Properties.ReadOnly = !canedit;
            // The base call runs after the fields here are set.
            base.SetControlEditStatus(canedit);
        }

        protected override bool CheckOK()
        {
            // Checks run in a fixed order: supplier, incomplete lines, supplier mismatch, empty
            // sheet, then the base checks. Only the first failure is reported.
            DataRowView dr = (DataRowView)bsMain.Current;

            // "0" is the RelID that NewSheet writes.
            if (dr["RelID"].ToString() == "0")
            {
                MessageBox.Show("供应商不能为空");
                return false;
            }

            string rowFilter = "SheetID = '" + dr["SheetID"].ToString() + "' and (GoodsGroupID='-1' or Quantity<=0)";
            DataRow[] rows = ds.Tables[DetailTableName].Select(rowFilter);
            if (rows.Length > 0)
            {
                MessageBox.Show("序号为[" + rows[0]["ShowOrder"] + "]的条目信息不全，请检查:\r\n商品（必选）\r\n数量（大于零）\r\n仓库（必选）");
                return false;
            }

            // Every line must carry the header's supplier. If the header has RelID 15 and the
            // lines have 15 and 22, the sheet is refused.
            rowFilter = "SheetID = '" + dr["SheetID"].ToString() + "' and RelID<>'" + dr["RelID"].ToString() + "'";
            rows = ds.Tables[DetailTableName].Select(rowFilter);
            if (rows.Length > 0)
            {
                MessageBox.Show("表头与表体供应商填写不一致，请检查！");
                return false;
            }

            // A sheet with no lines passes both filters above, so it is caught here.
            if (bsDetail.Count == 0)
            {
                MessageBox.Show("单据明细条目不能为空");
                return false;
            }

            return base.CheckOK();
        }

        public override bool CheckData()
        {
            try
            {
                // The merge runs only when there is a current header and a dataset. An exception
                // returns false before the base check runs.
                if (bsMain.Current != null)
                {
                    DataRowView drv = (DataRowView)bsMain.Current;

                    if (ds != null)
                    {
                        // Merges lines that share GoodsGroupID and ColorID, passing the twenty
                        // size columns F1 to F20 as the values to combine.
                        MergeRepeatDetail(new string[] { "GoodsGroupID", "ColorID" }, new string[]{ "F1","F2","F3","F4","F5","F6","F7","F8","F9","F10","F11","F12","F13","F14","F15","F16","F17","F18","F19","F20" });
                    }
                }
            }
            catch
            {
                return false;
            }
            return base.CheckData();
        }

        /// <summary>
        /// 是否子账
        /// </summary>
        /// <returns></returns>
        private bool GetStoBy3PL()
        {
            // Starts as true, and any error while querying leaves it true.
            bool b = true;
            try
            {
                DataRowView drv = (DataRowView)bsMain.Current;
                // StoID from the current header is placed inside an in(...) list.
                DataSet Sto_ds = da.DataSetLoad(ClientSys.User.HostName, "Sto", "select is3pl from FOT_Storage where stoid in(" + drv["StoID"] + ")");
                // The result is false only when the count of rows with is3pl False equals the row
                // count. Two rows that are both False give "2" == "2", and no rows give "0" ==
                // "0".
                if (Sto_ds.Tables[0].Compute("count(is3pl)", "is3pl=False").ToString() == Sto_ds.Tables[0].Rows.Count.ToString())
                {
                    b = false;
                }
            }
            catch
            {
            }
            return b;
        }

        /// <summary>
        /// 批量建档回滚错误数据
        /// </summary>
        /// <param name="rows"></param>
        private void BatchRollBacks(int rows)
        {
            // Clears the whole dataset, header included, then reports the row number where the
            // import failed.
            ds.Clear();
            MessageBox.Show("系统导入第" + rows + "行的时候,导入失败！");
        }


        private void RollBack(int rows)
        {
            // Undoes only the uncommitted changes in the detail table and keeps the header.
            ds.Tables[DetailTableName].RejectChanges();
            MessageBox.Show("系统导入第" + rows + "行的时候,导入失败！");
        }

        /// <summary>
        /// 将最后多余的空行删除
        /// </summary>
        private void RemoveEmptyRow()
        {
            try
            {
                // Select returns a separate array, so deleting rows while looping over it does not
                // shift the positions of the rows still to visit.
                DataRow[] rowArray = ds.Tables[DetailTableName].Select("GCodeID=-1");
                for (int i = 0; i < rowArray.Length; i++)
                {
                    DataRow dr = rowArray[i];
                    // Rows added but never saved are removed outright. Saved rows are marked
                    // deleted. Errors are ignored.
                    dr.Delete();
                }
            }
            catch
            {
            }
        }

    }
}
