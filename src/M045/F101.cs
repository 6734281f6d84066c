/*
 * Edits a sheet made of one header row and detail rows that compare each item's old and new
 * purchase price and discount. Every constructor calls InitializeComponent and then InitData.
 * InitData sets the base-class settings (SQL templates, table names, dataset, control references),
 * calls base.InitData, binds the header controls to bsMain and may start a new sheet. NewSheet
 * fills a default header row. CheckOK validates the current header and its details before
 * deferring to the base check, and uses GetStoBy3PL to decide whether the logistics-status rule
 * applies.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClientSys;

namespace P040.M045 {
    public partial class F101 : HX.PublicModule.FormBillEdit {
        #region 窗体变量、初始化

        /// <summary>
        /// 构造新单
        /// </summary>
        public F101() {
            // InitializeComponent must run first because InitData binds and hands over controls
            // that it creates.
            InitializeComponent();
            InitData();
        }

        /// <summary>
        /// 构造查询
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="bs"></param>
        public F101(DSF101 ds, BindingSource bs) {
            InitializeComponent();
            InitData();
            //加载单据信息
            this.ds.Clear();
            // InitData may already have added a blank header through NewSheet, so the Clear above
            // removes it before the caller's rows are merged in.
            this.ds.Merge(ds);
            // After the merge, the rows sit in the caller's order, so the same position selects
            // the same header here.
            bsMain.Position = bs.Position;
            ReadDetail();
        }

        /// <summary>
        /// 链接单据
        /// </summary>
        /// <param name="SheetID">单据ID</param>
        public F101(string SheetID) {
            InitializeComponent();
            InitData();
            ReadHeader(SheetID);
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        public override void InitData() {
            #region 初始化相关
            // SheetCode also builds the permission code checked at the end of this method, e.g.
            // "40145" + "999" gives "40145999".
            SheetCode = "40145";								//单据生成的代码
            SheetNameNoCode = "采购入库差价单";	//单据名称（无编号）
            SheetName = "40145、采购入库差价单";								//单据名称
            SheetListCode = "40146";							//单据列表代码
            Name = "F101";										//查询窗口名称

            // {0} takes the sheet id inside quotes. The joins add MakerName, AuditorName, RelName,
            // StoName and RelAccTypeName, which are the columns the header bindings and ShowMember
            // settings read.
            SheetSQLFormat = "Select SYSAFEN_EntryPriceDiffAllSheet.*,FOD_UnitType.Name  RelTypeName,FOD_UnitType.Code RelTypeCode,FOD_UnitType.CSTypeID,FOD_UnitType.UnitTypeID,Maker.UserName AS MakerName,Auditor.UserName AS AuditorName,FOT_RelatedUnit.RelCode RelCode,FOT_RelatedUnit.RelName RelName,FOT_Storage.StoCode StoCode,FOT_Storage.StoName StoName,FAT_RelAccountType.HelpCode RelAccTypeHelpCode,FAT_RelAccountType.Name RelAccTypeName " +
                              "from SYSAFEN_EntryPriceDiffAllSheet " +
                              "left join FOT_User AS Maker on SYSAFEN_EntryPriceDiffAllSheet.MakerID = Maker.UserID " +
                              " left join FOT_User AS Auditor on SYSAFEN_EntryPriceDiffAllSheet.AuditorID = Auditor.UserID " +
                              " left join FOT_RelatedUnit on SYSAFEN_EntryPriceDiffAllSheet.RelID = FOT_RelatedUnit.RelID " +
                              " left join FOT_Storage on FOT_Storage.StoID=SYSAFEN_EntryPriceDiffAllSheet.StoID "+
                              "left join FAT_RelAccountType on FAT_RelAccountType.ID = SYSAFEN_EntryPriceDiffAllSheet.RelAccTypeID " +
                              " left join FOD_UnitType on FOD_UnitType.ID =  SYSAFEN_EntryPriceDiffAllSheet.RelTypeID " +
                              " where SheetID = '{0}' Order by SYSAFEN_EntryPriceDiffAllSheet.SheetID desc";	//根据ID取得单据的头表
            // The joined aliases ColorHelpCode, ColorName, GoodsGroupName, Unit and HelpCode are
            // the FieldNames the detail grid columns display.
            DetailSQLFormat = "Select SYSAFEN_EntryPriceDiffAllDetail.*, Color.HelpCode AS ColorHelpCode,Color.Name AS ColorName,GoodsGroup.GoodsGroupCode GoodsGroupCode,FOT_RelatedUnit.RelCode RelCode,FOT_RelatedUnit.RelName RelName,GoodsGroup.GoodsGroupName GoodsGroupName, GoodsGroup.Unit, GoodsGroup.HelpCode, GoodsGroup.ColorGroupID " +
                              "from SYSAFEN_EntryPriceDiffAllDetail " +
                              "left join FGD_GoodsColor AS Color on SYSAFEN_EntryPriceDiffAllDetail.ColorID=Color.ID " +
                              "left join FGT_GoodsGroup AS GoodsGroup on SYSAFEN_EntryPriceDiffAllDetail.GoodsGroupID=GoodsGroup.GoodsGroupID " +
                              "left join FOT_RelatedUnit on SYSAFEN_EntryPriceDiffAllDetail.RelID = FOT_RelatedUnit.RelID " +
                              " where SheetID = '{0}' Order by SYSAFEN_EntryPriceDiffAllDetail.DetailID desc";	//根据ID取得单据的表身


            // HelpCode is also a key of dictSMI below, so the first editable cell opens the goods
            // popup.
            GridFirstEditFieldName = "HelpCode";								//明细表第一个可编辑的栏位名称
            ReportTemplateName = "";											//套打的名称
            // Entries are separated by '|', and each pairs a header field with a detail column
            // after the comma. Here the header Quantity comes from detail AdjBalQuantity, and the
            // header Amount from detail Amount.
            SheetSumFieldFormat = "Quantity,SYSAFEN_EntryPriceDiffAllDetail.AdjBalQuantity|Amount,SYSAFEN_EntryPriceDiffAllDetail.Amount";										//求和栏位列表

            SizeBandShowIndex = -1;												//码段开始显示的序号
            // StoID starts at 0 in NewSheet, and CheckOK rejects 0, so a warehouse must be picked.
            SheetMastField = "StoID|仓库";											//单据主档（主控制）栏位名称 栏位名|栏位说明，用;分割，含有此栏位时，能编辑的单据直接弹出关联编辑框

            txt_SheetCodeControl = txt_SheetCode;
            icbe_StatusControl = icbe_Status;
            gc_DetailControl = gc_Detail;
            gv_DetailControl = gv_Detail;
            FormCheckOut = true;
            Tables = new string[] { "SYSAFEN_EntryPriceDiffAllSheet", "SYSAFEN_EntryPriceDiffAllDetail", "BP_SheetEvent" };
            MainTableName = "SYSAFEN_EntryPriceDiffAllSheet";
            DetailTableName = "SYSAFEN_EntryPriceDiffAllDetail";
            // The dataset and the relation name must be set before base.InitData and the bindings
            // below, so that bsDetail follows the current header row.
            ds = new DSF101();
            bsDetail.DataMember = "SYSAFEN_EntryPriceDiffAllSheet_SYSAFEN_EntryPriceDiffAllDetail";
            base.InitData();

            //数值编辑格式设置
            rite_Quantity.DecimalType = "1001";
            rite_Price.DecimalType = "1002";
            rite_Amount.DecimalType = "1003";
            rite_UseQuantity.DecimalType = "1004";
            #endregion

            //绑定主档相关栏位
            txt_ContactName.DataBindings.Add(new Binding("Text", bsMain, "RelContactName", true));//联系人
            txt_AddressName.DataBindings.Add(new Binding("Text", bsMain, "RelAddressName", true));//地址
            de_SheetDate.DataBindings.Add(new Binding("EditValue", bsMain, "SheetDate", true));//单据日期
            icbe_Status.DataBindings.Add(new Binding("EditValue", bsMain, "StatusID", true));//状态
            txt_AuditorName.DataBindings.Add(new Binding("Text", bsMain, "AuditorName", true));//审核人
            txt_MakerName.DataBindings.Add(new Binding("Text", bsMain, "MakerName", true));//制单人
            txt_Remark.DataBindings.Add(new Binding("Text", bsMain, "Remark", true));//备注
            txt_SheetCode.DataBindings.Add(new Binding("Text", bsMain, "SheetCode", true));//单据编码

            // The popups write the chosen supplier and warehouse back into the current bsMain row.
            txt_RelName.SDI = new HX.PublicModule.SelectDataInfo(HX.PublicModule.SelectPopupType.SupplierA, bsMain, "");
            txt_StoName.SDI = new HX.PublicModule.SelectDataInfo(HX.PublicModule.SelectPopupType.Storage, bsMain, "");

            #region 关联编辑信息
            // These popups are keyed by detail field name. They edit bsDetail but also receive
            // bsMain, so the header row is available to them.
            dictSMI["HelpCode"] = new HX.PublicModule.SelectDataInfo(HX.PublicModule.SelectPopupType.Goods, bsDetail, bsMain);
            dictSMI["ColorHelpCode"] = new HX.PublicModule.SelectDataInfo(HX.PublicModule.SelectPopupType.ColorA, bsDetail, bsMain);
            #endregion

            txt_RelAccTypeID.SDI = new HX.PublicModule.SelectDataInfo(HX.PublicModule.SelectPopupType.RelAccountType, bsMain, "");

            // A new sheet starts only when this permission passes, whichever constructor is
            // running.
            if (ClientUtility.PermissionManage.Permission(SheetCode + "999", false))
                NewSheet();
        }
        #endregion

        /// <summary>
        /// 新建表头表身数据行
        /// </summary>
        /// <returns></returns>
        public override bool NewSheet() {
            try {
                // If a header already exists, nothing is added and the method still returns true.
                if (ds.Tables[MainTableName].Rows.Count == 0) //检查单据头表数据行个数为0
                {
                    DataRow row = ds.Tables[MainTableName].NewRow();
                    row["SheetID"] = -1;
                    row["SheetCode"] = ""; //单据编号

                    // A date already chosen in the editor is kept; otherwise the user's session
                    // date is used.
                    if (de_SheetDate.EditValue != null && de_SheetDate.Text.Trim() != "")
                        row["SheetDate"] = de_SheetDate.EditValue;
                    else
                        row["SheetDate"] = ClientSys.User.DDate;//单据日期
                    row["AccDate"] = DBNull.Value;
                    row["MakerID"] = ClientSys.User.UserID;//制单人ID
                    row["MakerName"] = ClientSys.User.UserName; //制单人
                    row["AuditorID"] = -1; //审核人ID
                    row["AuditorName"] = ""; //审核人
                    row["SheetLocID"] = ClientSys.User.LocationID;//制单机构ID
                    row["StatusID"] = 0; //状态[有几种状态，自己设置]
                    // 0 means no supplier is chosen yet; CheckOK rejects it.
                    row["RelID"] = 0;	//往来单位ID
                    row["Quantity"] = 0;
                    row["Amount"] = 0;
                    row["AdjBalQuantity"] = 0;
                    row["StoID"] = 0;
                    row["CSTypeID"] = 2;	
                    row["UnitTypeID"] = 1;	 
                    row["RelTypeID"] = 4;
                    row["Remark"] = txt_Remark.Text.Trim(); //备注
                    ds.Tables[MainTableName].Rows.Add(row);//添加一个表头行
                    AddNewDetail();
                }
            }
            catch { return false; }
            // Any exception while building the rows makes the method return false instead of
            // throwing.
            return true;
        }

        /// <summary>
        /// 设置控件的读写属性
        /// </summary>
        /// <param name="canedit"></param>
        protected override void SetControlEditStatus(bool canedit) {
            // ReadOnly is toggled rather than Enabled, and the designer keeps read-only editors
            // white on black, so locked values stay legible.
            de_SheetDate.Properties.ReadOnly = !canedit;
            txt_RelName.Properties.ReadOnly = !canedit;
            txt_StoName.Properties.ReadOnly = !canedit;
            txt_RelAccTypeID.Properties.ReadOnly = !canedit;
            base.SetControlEditStatus(canedit);
        }

        /// <summary>
        /// 检查单据数据完整性
        /// </summary>
        /// <returns></returns>
        protected override bool CheckOK() {
            DataRowView row = (DataRowView)bsMain.Current;
            // The checks compare string forms, so RelID 0 gives "0" and is rejected.
            if (row["RelID"].ToString() == "0") {
                MessageBox.Show("供应商不能为空");
                return false;
            }

            if (row["StoID"].ToString() == "0")
            {
                MessageBox.Show("仓库不能为空");
                return false;
            }
            //判断：单据明细中款号、颜色必须存在、现采购价、现折扣需填写
            //注：ID为0，其值也是为0
            string selectFormat = "SheetID='" + row["SheetID"].ToString() + "' and (GoodsGroupID<=0 or ColorID<=0 or NewBuyPrice<=0 or NewBuyDiscount<=0)";
            // The filter catches any missing id or any non-positive price or discount. Example: a
            // row with NewBuyPrice 12.5 and NewBuyDiscount 0 matches, and the message names the
            // ShowOrder of the first match only.
            DataRow[] dr = ds.Tables[DetailTableName].Select(selectFormat);

            if (dr.Length > 0)
            {
                MessageBox.Show("序号为[" + dr[0]["ShowOrder"] + "]的条目信息不全，请检查:\r\n商品（必选）\r\n颜色（必选）\r\n现采购价（大于零）\r\n现折扣（大于零）");
                return false;
            }
            #region 3PL模块
            // GetStoBy3PL also returns true when its query fails, so the option check still runs.
            if (GetStoBy3PL())
            {
                string option = ClientUtility.SysOptionManage.GetStringOption("1007");
                // Option "1007" counts as on for "y" in any case and with surrounding spaces; only
                // LogisticsStatusID 5 or 6 then passes.
                if (option.Trim().ToLower() == "y")
                {
                    if (Convert.ToInt32(row["LogisticsStatusID"].ToString()) != 6
                        && Convert.ToInt32(row["LogisticsStatusID"].ToString()) != 5)
                    {
                        MessageBox.Show("3PL状态必须为 有/无差异收发货");
                        return false;
                    }
                }
            }
            #endregion
            // An empty detail set passes the filter above with no matches, so it is rejected
            // separately here.
            if (bsDetail.Count == 0) //单据明细条目不能为0
            {
                MessageBox.Show("单据明细条目不能为空");
                return false;
            }
            // The base validation runs only after every check specific to this sheet has passed.
            return base.CheckOK();
        }

        #region 3PL模块
        /// <summary>
        /// 判断是否为第三方仓库
        /// </summary>
        /// <returns></returns>
        private bool GetStoBy3PL()
        {
            // Starts true, and the empty catch keeps it true on any error, so a failure counts as
            // a third-party warehouse.
            bool result = true;
            try
            {
                DataRowView row = (DataRowView)bsMain.Current;
                // This local ds hides the form's dataset field. StoID is converted to Int64 before
                // it is inserted into the query text.
                DataSet ds = da.DataSetLoad(ClientSys.User.HostName, "Sto", "select is3pl from FOT_Storage where stoid in(" + Convert.ToInt64(row["StoID"]) + ")");
                // The count of rows with is3pl false is compared with the row count. One row with
                // is3pl False gives 1 and 1, so the result is false. No rows gives 0 and 0, also
                // false.
                if (ds.Tables[0].Compute("count(is3pl)", "is3pl=False").ToString() == ds.Tables[0].Rows.Count.ToString())
                {
                    result = false;
                }
            }
            catch { }
            return result;
        }
        #endregion
    }
}
