/*
 * An edit form for a batch return sheet, built on FormBillEdit. Each constructor runs
 * InitializeComponent and then InitData, and then fills the form in one of three ways: by merging
 * a passed DSF011 and syncing the position, by reading a sheet by ID, or by copying a header row
 * and a detail table. InitData sets the SQL templates, the table names and the dataset before
 * calling base.InitData. After that call it binds the header editors and registers the selection
 * popups. CheckOK and CheckData run their own checks before handing off to the base checks, and
 * GetStoBy3PL reads the storage table's is3pl flags for CheckOK.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Runtime.Remoting;
using HX.PublicModule;
using P040;
using P001.M030;

namespace P040.M040
{
	/// <summary>
	/// 批量退货单。
	/// </summary>
	public partial class F011 : FormBillEdit
    {
        /// <summary>
        /// If the permission check in InitData passes, a new sheet is opened right away.
        /// </summary>
        public F011()
        {
            InitializeComponent();
            InitData();
        }
        /// <summary>
        /// 配货选则的已选数据系统调用
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="bs"></param>
        public F011(DSF011 ds, BindingSource bs)
        {
            // InitializeComponent has to run first, because InitData writes to and binds
            // designer-created controls such as de_PeriodDate and txt_Remark, and these are null
            // before that.
            InitializeComponent();
            InitData();
            // Clearing and then merging replaces whatever InitData loaded, such as a sheet opened
            // by NewSheet, with the caller's rows. Copying bs.Position then makes the caller's
            // current sheet the current row here.
            this.ds.Clear();
            this.ds.Merge(ds);
            bsMain.Position = bs.Position;
            ReadDetail();
        }
        /// <summary>
        /// 查看单据调用的构架
        /// </summary>
        /// <param name="SheetID">单据ID</param>
        public F011(string SheetID)
		{
			InitializeComponent();
            InitData();
			ReadHeader(SheetID);
		}

        public F011( System.Data.DataRowView drvMain,  System.Data.DataTable dtDetail)
        {
            InitializeComponent();
            InitData();
            Copy(drvMain, dtDetail);
        }

        #region 模块级别窗体相关的函数
  
        /// <summary>
        /// 系统初始化
        /// </summary>
        public override void InitData()
        {
            // SheetCode and SheetListCode are code strings for this sheet type, and SheetName is
            // the code joined to the display name.
            SheetCode = "40142";
            SheetNameNoCode = "批量退货单";
            SheetName = "40142、批量退货单";
            SheetListCode = "40143";
            this.Name = "F011";
            // The {0} placeholder sits inside quotes and takes the sheet ID. The MakerName,
            // AuditorName and StoCode/StoName aliases match the text bindings set below and
            // txt_StoName's InputMember and ShowMember.
            SheetSQLFormat = "Select SYSAFEN_BuyReturnBatchSheet.*,Maker.UserName AS MakerName,Auditor.UserName AS AuditorName,BD_SaleType.Code AS SaleTypeCode,BD_SaleType.Name AS SaleTypeName,FOT_Storage.* "
                + ",   FOT_Storage.StoCode StoCode,FOT_Storage.StoName StoName "
                + "from SYSAFEN_BuyReturnBatchSheet "
                + " left join FOT_User AS Maker on SYSAFEN_BuyReturnBatchSheet.MakerID = Maker.UserID "
                + " left join FOT_User AS Auditor on SYSAFEN_BuyReturnBatchSheet.AuditorID = Auditor.UserID "
                + " left join BD_SaleType on SYSAFEN_BuyReturnBatchSheet.SaleTypeID = BD_SaleType.ID "
                + " left join FOT_Storage on FOT_Storage.StoID=SYSAFEN_BuyReturnBatchSheet.StoID "
                + "where SheetID = '{0}' Order by SYSAFEN_BuyReturnBatchSheet.SheetID desc";
            // The aliases HelpCode, ColorHelpCode, ColorName, GoodsGroupName, Unit and RelName
            // match the FieldName of the detail grid columns, so the joined names appear in the
            // grid.
            DetailSQLFormat = "Select SYSAFEN_BuyReturnBatchDetail.*, Color.HelpCode AS ColorHelpCode,Color.Name AS ColorName,GoodsGroup.HelpCode,GoodsGroup.GoodsGroupCode GoodsGroupCode,GoodsGroup.GoodsGroupName GoodsGroupName,GoodsGroup.Unit Unit,SizeGroup.Name AS SizeName,Related.RelName RelName,GoodsGroup.ColorGroupID "
                + "from SYSAFEN_BuyReturnBatchDetail "
                + "left join FGD_GoodsColor AS Color on SYSAFEN_BuyReturnBatchDetail.ColorID=Color.ID "
                + "left join FGT_GoodsGroup AS GoodsGroup on SYSAFEN_BuyReturnBatchDetail.GoodsGroupID=GoodsGroup.GoodsGroupID "
                + "left join FGD_GoodsSizeGroup AS SizeGroup on SYSAFEN_BuyReturnBatchDetail.SizeGroupID=SizeGroup.ID "
                + "left join FOT_RelatedUnit AS Related on SYSAFEN_BuyReturnBatchDetail.RelID=Related.RelID "
                + "where SheetID = '{0}' Order by SYSAFEN_BuyReturnBatchDetail.SheetID desc,SYSAFEN_BuyReturnBatchDetail.DetailID";
            // The print query replaces BuyPrice with the discounted price and computes Amount from
            // it. For example, BuyPrice 200, BuyDiscount 80 and Quantity 3 give a printed BuyPrice
            // of 160 and an Amount of 480. Here {0} is not quoted, unlike the other two templates.
            DetailPrintSQLFormat = "select Detail.BuyPrice*Detail.BuyDiscount/100*Detail.Quantity Amount, Detail.DetailID,Detail.SheetID,Detail.BuyPrice*Detail.BuyDiscount/100 BuyPrice,Detail.CostPrice,Detail.BuyDiscount,Detail.GoodsGroupID,Detail.ColorID,Detail.SizeGroupID"
                + ",  Detail.F1,Detail.F2,Detail.F3,Detail.F4,Detail.F5,Detail.F6,Detail.F7,Detail.F8,Detail.F9,Detail.F10,Detail.F11,Detail.F12,Detail.F13,Detail.F14,Detail.F15,Detail.F16,Detail.F17,Detail.F18,Detail.F19,Detail.F20"
				+ ",  Detail.Quantity,Detail.ShowOrder,Detail.RefSheetID,Detail.RefDetailID,Detail.RefSheetTypeID,Detail.RefSheetCode,Detail.RefCount,Detail.RefQuantity,Detail.InvQuantity,Detail.BalCostPrice,Detail.BalCostQuantity,Detail.BalCostAmount"
                + ",  Detail.RelID,Detail.BalQuantity,Detail.Price,Detail.Remark "
                + ",v.GoodsGroupName GoodsGroupName,v.ColorName, v.BBTypeName BBTypeName,v.BSTypeName BSTypeName,v.BrandName,SizeGroup.Name SizeGroupName"
                + ",Size.N1 N1,Size.N2 N2,Size.N3 N3,Size.N4 N4,Size.N5 N5,Size.N6 N6,Size.N7 N7,Size.N8 N8,Size.N9 N9,Size.N10 N10,Size.N11 N11,Size.N12 N12,Size.N13 N13,Size.N14 N14,Size.N15 N15,Size.N16 N16,Size.N17 N17,Size.N18 N18,Size.N19 N19,Size.N20 N20 "
                + ",v.GoodsCode vGoodsCode,v.GoodsName vGoodsName,v.ColorName vColorName,v.ColorCode vColorCode,v.GoodsGroupCode vGoodsGroupCode,v.GoodsGroupName vGoodsGroupName,v.FactoryCode vFactoryCode,v.Unit vUnit,v.CostType vCostType,v.OnLineDate vOnLineDate,v.IsNoGoods vIsNoGoods,v.IsDeleted vIsDeleted,v.GoodsProperty1 vGoodsProperty1,v.GoodsProperty2 vGoodsProperty2,v.GoodsProperty3 vGoodsProperty3,v.Remark1 vRemark1,v.Remark2 vRemark2,v.Remark3 vRemark3,v.AddDate vAddDate,v.ImportDate vImportDate,v.HelpCode vHelpCode,v.BackCycle vBackCycle,v.BrandName vBrandName,v.BrandCode vBrandCode,v.BBTypeCode vBBTypeCode,v.BBTypeName vBBTypeName,v.BMTypeCOde vBMTypeCOde,v.BMTypeName vBMTypeName,v.BSTypeCode vBSTypeCode,v.BSTypeName vBSTypeName,v.SeriesCode vSeriesCode,v.SeriesName vSeriesName,v.PosSeasonCode vPosSeasonCode,v.PosSeasonName vPosSeasonName,v.DecadeCode vDecadeCode,v.DecadeName vDecadeName,v.SeasonCode vSeasonCode,v.SeasonName vSeasonName,v.GenderCode vGenderCode,v.GenderName vGenderName,v.RelID relRelID,v.RelCode relRelCode,v.RelName relRelName,v.ColorHelpCode vColorHelpCode"
                + ",gci.BalQuantity gciBalQuantity,gci.AdjBalQuantity gciAdjBalQuantity,gci.BalPrice gciBalPrice,gci.BuyPrice gciBuyPrice,gci.BuyDiscount gciBuyDiscount,gci.Price gciPrice,gci.FristBuyDate gciFristBuyDate,gci.FristBuyQuantity gciFristBuyQuantity,gci.FristBuyPrice gciFristBuyPrice,gci.LastBuyDate gciLastBuyDate,gci.LastBuyQuantity gciLastBuyQuantity,gci.LastBuyPrice gciLastBuyPrice,gci.BuyCount gciBuyCount"
                + ",rua.AddressCode relAddressCode,rua.AddressName relAddressName,ruc.ContactCode relContactCode,ruc.ContactName relContactName,ruc.Tel relTel "
                + "from View_ArchiveGoods  v "
                + "left join FGD_GoodsSizeGroup SizeGroup on SizeGroup.ID=v.SizeGroupID "
                + "left join SYSAFEN_BuyReturnBatchDetail Detail on Detail.GoodsGroupID=v.GoodsGroupID and Detail.ColorID=v.ColorID "
                + "left join View_ArchiveGoodsSizeGroup Size on Size.GroupID=Detail.SizeGroupID "
                + "left join SYSAFEN_BuyReturnBatchSheet sheet on sheet.SheetID=Detail.SheetID "
                + "left join View_GoodsColorInfo gci on gci.GoodsGroupID=v.GoodsGroupID and gci.ColorID=v.ColorID and gci.StoID=sheet." + StoIDFieldName + " "
                + "left join FOT_RelatedUnitAddress rua on v.RelID= rua.RelID "
                + "left join FOT_RelatedUnitContact ruc on v.RelID=ruc.RelID "
                + "where  Detail.SheetID={0}";
            GridFirstEditFieldName = "HelpCode";
            ReportTemplateName = "";
            // Entries are separated by '|', and each pairs a grid field with a table.column, here
            // Quantity and Amount.
            SheetSumFieldFormat = "Quantity,SYSAFEN_BuyReturnBatchDetail.Quantity|Amount,SYSAFEN_BuyReturnBatchDetail.Amount";                     //需要记录的单据汇总列
            SizeBandShowIndex = 6;      //尺码显示位置
            // This holds the field name and its display caption, separated by '|'.
            SheetMastField = "StoID|仓库";
            StoIDFieldName = "StoID";
            IsShowStoWarning=true;
            // A new sheet's period date defaults to the logged-in user's date.
            de_PeriodDate.EditValue = ClientSys.User.DDate;
            
            //操作流程控制
            this.txt_SheetCodeControl = txt_SheetCode;                 //资料的任何修改将相应的恢复审核状态设置
            this.icbe_StatusControl = icbe_Status;                      //要控制提交、审核、反审核的必须先设置该值
            this.gc_DetailControl = gc_Detail;                            //单据明细放单控件，用于过帐邮件发送的时候需要依据某单据内容的图片发送
            this.gv_DetailControl = gv_Detail;
            this.FormCheckOut = true;
            // The first two table names match MainTableName and DetailTableName; the third holds
            // sheet events.
            this.Tables = new string[3]{"SYSAFEN_BuyReturnBatchSheet","SYSAFEN_BuyReturnBatchDetail","BP_SheetEvent"};
            this.MainTableName = "SYSAFEN_BuyReturnBatchSheet";
            this.DetailTableName = "SYSAFEN_BuyReturnBatchDetail";

            // The detail binding source's DataMember names the relation between the sheet and
            // detail tables in DSF011, so it has to match that relation's name.
            ds = new DSF011();
            bsDetail.DataMember = "SYSAFEN_BuyReturnBatchSheet_SYSAFEN_BuyReturnBatchDetail";
            base.InitData();
            //业务外的控件维护

            rite_Quantity.DecimalType = "1001";                                            //数量

            rite_Price.DecimalType = "1002";                                                 //单价   
           
            rite_Amount.DecimalType = "1003";                                              //金额

            rite_UseQuantity.DecimalType = "1004";                                           //可用量

             
            //input控件数据绑定
            de_SheetDate.DataBindings.Add(new Binding("EditValue", bsMain, "SheetDate", true));
            // StatusID is shown through the icbe_Status items, whose values run from 0 to 6.
            icbe_Status.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsMain, "StatusID", true));
            txt_AuditorName.DataBindings.Add(new Binding("Text", bsMain, "AuditorName", true));
            txt_MakerName.DataBindings.Add(new Binding("Text", bsMain, "MakerName", true));
            txt_Remark.DataBindings.Add(new Binding("Text", bsMain, "Remark", true));
            txt_SheetCode.DataBindings.Add(new Binding("Text", bsMain, "SheetCode", true));
            //选择控件数据设置

            this.dictSMI["HelpCode"] = new SelectDataInfo(SelectPopupType.GoodsGroup, bsDetail, bsMain);
            this.dictSMI["ColorHelpCode"] = new SelectDataInfo(SelectPopupType.GoodsColor, bsDetail, bsMain);
            txt_SaleTypeName.SDI = new SelectDataInfo(SelectPopupType.SaleType, bsMain, "");
            txt_StoName.SDI = new SelectDataInfo(SelectPopupType.Storage, bsMain, "");
            

            // This runs inside InitData, so every constructor passes through it. The DSF011
            // constructor then clears the new sheet when it merges its own data.
            if(ClientUtility.PermissionManage.Permission("40142999",false))
            {
                NewSheet();
            }

            // The chained assignment gives all four price and amount columns the same visibility,
            // true only with permission 40142020.
            this.colBuyPrice.Visible = colDiscount.Visible = colDiscPrice.Visible = colAmount.Visible = ClientUtility.PermissionManage.Permission("40142020", false);
        }
      

        protected override bool CheckOK()
        {
            // The checks run in this order: storage chosen, every line complete, the 3PL logistics
            // status, detail not empty, and then the base checks. The first one that fails shows a
            // message and stops the rest.
            DataRowView drvSheet = (DataRowView)bsMain.Current;
            // A new sheet has StoID 0 until a storage is chosen.
            if (drvSheet["StoID"].ToString() == "0")
            {
                MessageBox.Show("仓库不能为空");
                return false;
            }
            // This matches lines of the current sheet with no goods (GoodsGroupID -1) or a
            // quantity of zero or less. A line with quantity 0 fails, and only the first match's
            // ShowOrder is reported.
            string filter = "SheetID = '"+drvSheet["SheetID"].ToString()+"' and (GoodsGroupID='-1' or Quantity<=0)";
            DataRow[] detail = ds.Tables[DetailTableName].Select(filter);
            if (detail.Length > 0)
            {
                MessageBox.Show("序号为[" + detail[0]["ShowOrder"] + "]的条目信息不全，请检查:\r\n商品（必选）\r\n数量（大于零）\r\n仓库（必选）");
                return false;
            }
            // The logistics status is checked only when some chosen storage counts as 3PL and
            // option 1007, trimmed and case-insensitive, equals "y". In that case only
            // LogisticsStatusID 5 or 6 passes.
            if (GetStoBy3PL())
            {
                string option = ClientUtility.SysOptionManage.GetStringOption("1007");
                if (option.Trim().ToLower() == "y")
                {
                    if (Convert.ToInt32(drvSheet["LogisticsStatusID"].ToString()) != 6 && Convert.ToInt32(drvSheet["LogisticsStatusID"].ToString()) != 5)
                    {
                        MessageBox.Show("3PL状态必须为 有/无差异收发货");
                        return false;
                    }
                }
            }
			// With no detail lines the filter above matches nothing, so an empty sheet is caught
			// here instead.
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
                //是否允许修改已经同步的数据
                if (bsMain.Current != null)
                {
                    System.Data.DataRowView drvMain = (System.Data.DataRowView)bsMain.Current;

                    if (Convert.ToInt32(drvMain["StatusID"]) == 0)
                    {
                    }

                    if (ds != null)
                    {
                        // GoodsGroupID and ColorID are passed as the key columns, and F1 through
                        // F20 as the second list.
                        MergeRepeatDetail(new string[] { "GoodsGroupID", "ColorID" }, new string[] { "F1"
                            , "F2", "F3", "F4", "F5", "F6", "F7", "F8", "F9", "F10", "F11", "F12", "F13", "F14", "F15", "F16", "F17", "F18", "F19", "F20" });
                    }
                }
            }
            catch
            {
                // Any exception during the merge fails the check without a message and skips
                // base.CheckData.
                return false;
            }

            return base.CheckData();
        }
        private bool GetStoBy3PL()
        {
            // The result starts as true and stays true when an ID part does not parse or any
            // exception occurs. It becomes false only when every storage row returned has is3pl
            // False. For example, StoID "3,7" with both storages non-3PL gives a count of 2
            // against 2 rows, so false.
            bool have = true;
            try
            {
                DataRowView drvSheet = (DataRowView)bsMain.Current;
                string stoIDs = drvSheet["StoID"].ToString();
                // StoID may hold a comma-separated list, and each part must parse as a long before
                // the string is placed into the IN clause.
                foreach (string stoID in stoIDs.Split(','))
                {
                    long id;
                    if (!long.TryParse(stoID.Trim(), out id))
                    {
                        return have;
                    }
                }
                // This local ds hides the form's ds field, so the query result never touches the
                // sheet's dataset.
                DataSet ds = da.DataSetLoad(ClientSys.User.HostName, "Sto", "select is3pl from FOT_Storage where stoid in(" + stoIDs + ")");
                if (ds.Tables[0].Compute("count(is3pl)", "is3pl=False").ToString() == ds.Tables[0].Rows.Count.ToString())
                {
                    have = false;
                }
            }
            catch { }
            return have;
        }
        /// <summary>
        /// 批量导入失败，回退所有操作
        /// </summary>
        private void BatchRollBacks(int rows)
        {
            // This clears the whole form dataset, header included, not just the rows that were
            // imported. rows is the failing row number shown to the user.
            ds.Clear();
            System.Windows.Forms.MessageBox.Show("系统导入第" + rows + "行的时候,导入失败！");
        }
        /// <summary>
        /// 是否可以编辑
        /// </summary>
        protected override void SetControlEditStatus(bool canedit)
        {
            // Only these three header editors are handled here; the base call applies the same
            // flag to the rest.
            this.de_SheetDate.Properties.ReadOnly = !canedit;
            this.de_PeriodDate.Properties.ReadOnly = !canedit;
            this.txt_StoName.Properties.ReadOnly = !canedit;

        
            base.SetControlEditStatus(canedit);
        }

        /// <summary>
        /// 移去新增加的空白行
        /// </summary>
        private void RemoveEmptyRow()
        {
            try
            {
                // Select returns an array, so calling Delete while looping does not disturb the
                // loop. Rows already saved stay in the table marked Deleted, while newly added
                // rows are removed outright. Errors, such as a missing GCodeID column, are
                // ignored.
                DataRow[] drs = this.ds.Tables[this.DetailTableName].Select("GCodeID=-1");
                for (int i = 0; i < drs.Length; i++)
                {
                    DataRow dr = drs[i];
                    dr.Delete();
                }
            }
            catch { }
        }
        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">值为 true，则释放托管资源和非托管资源；值为 false，则只释放非托管资源</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components and is disposed only on an explicit
            // dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
 
    }
}
