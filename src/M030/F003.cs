/*
 * Lets the user search receipt sheets from SYSAFEN_BuyReceiveSheet, view each sheet's detail
 * lines, tick sheets and lines, and pass the ticked rows to a SheetCopyEvent handler as a new
 * DataSet. InitData binds the typed dataset to two BindingSources, with the detail source chained
 * through a relation so the detail grid follows the current main row. Search clears the dataset
 * and refills the main table. Each change of current main row merges that sheet's detail lines
 * into the dataset. The check editors' handlers keep IsSelect flags on main and detail rows in
 * step, and the copy button collects every row flagged IsSelect.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace P040.M030
{
    public partial class F003 : HX.PublicModule.FormCopy
    {
        /// <summary>
        /// InitializeComponent must run before InitData, because InitData sets properties on the
        /// designer-created grids, editors and popups.
        /// </summary>
        public F003()
        {
            InitializeComponent();
            InitData();
        }

        #region 自定义属性
        /// <summary>
        /// bsMain shows the main table; bsDetail is chained to it in InitData.
        /// </summary>
        BindingSource bsMain = new BindingSource();
        BindingSource bsDetail = new BindingSource();
        #endregion

        #region 自定义方法

        /// <summary>
        /// 初始化数据
        /// </summary>
        public override void InitData()
        {
            // The two table names are listed main first, then detail, in the same order as the two
            // binding sources in BindingSourceObjs.
            this.SheetName = "40032、采购入库单复制";
            this.Name = "F003";
            this.MainTableName = "SYSAFEN_BuyReceiveSheet";
            this.DetailTableName = "SYSAFEN_BuyReceiveDetail";
            this.Tables = new string[] { "SYSAFEN_BuyReceiveSheet", "SYSAFEN_BuyReceiveDetail" };
            this.BindingSourceObjs = new object[] { this.bsMain, this.bsDetail };
            // Search and bsMain_PositionChanged both load their rows through this object.
            this.da = ClientSys.User.RemotingFactory.CreatePDataAccess();

            this.ds = new DSF003();

            //初始化数据源
            bsMain.DataSource = ds;
            bsMain.DataMember = this.MainTableName;

            // With bsMain as its source and a relation name as DataMember, bsDetail shows only the
            // child rows of bsMain's current row, so the relation must exist in DSF003.
            bsDetail.DataSource = bsMain;
            bsDetail.DataMember = "FK_SYSAFEN_BCS_REFERENCE_SYSAFEN_BCD";

            this.gc.DataSource = this.bsMain;
            this.gc_Detail.DataSource = this.bsDetail;

            //初始化repositoryitemtextedit中的DecimalType属性            
            this.rite_Quantity.DecimalType = "1001";
            // Quantity editors in both grids share one code and amount editors share another, so
            // keep each pair in step when changing them.
            this.rite_Price.DecimalType = "1002";
            this.rite_Amount.DecimalType = "1003";
            this.rite_Discount.DecimalType = "1004";
            this.rite_Quantity1.DecimalType = "1001";
            this.rite_Amount1.DecimalType = "1003";



            //初始化pupupcontainer属性
            this.pceb_SaleTypeName.DisplayMember = "SaleTypeName";
            this.pceb_SaleTypeName.FieldsList = new P001.M010.Fields[] {
            new P001.M010.Fields("SaleTypeID", "ID"),
            new P001.M010.Fields("SaleTypeName","Name")};
            this.pceb_SaleTypeName.PopupTypeStyle = P001.M010.PopupType.StyleSearch;

            this.pceb_RelName.DisplayMember = "RelName";
            this.pceb_RelName.FieldsList = new P001.M010.Fields[] {
            new P001.M010.Fields("RelID", "RelID"),
            new P001.M010.Fields("RelName","RelName")};
            this.pceb_RelName.PopupTypeStyle = P001.M010.PopupType.StyleCustom1;


            //初始化数据筛选条件
            de_StartDate.Text = System.DateTime.Now.ToString("yyyy-MM-dd");
            // Start and end dates both default to today's date as yyyy-MM-dd text, and Search
            // sends that text into the query.
            de_EndDate.Text = System.DateTime.Now.ToString("yyyy-MM-dd");

            // Subscribed once the sources are bound, so it also fires when Search refills the main
            // table and the current row moves.
            bsMain.PositionChanged += bsMain_PositionChanged;

            // Detail tick boxes are editable only when system option 1013 equals "y" in any letter
            // case; any other value makes the column read-only.
            this.colIsSelect.OptionsColumn.ReadOnly = ((ClientUtility.SysOptionManage.GetStringOption("1013")).ToLower() == "y") ? false : true;
        }


        /// <summary>
        /// Loads the detail lines of the current sheet with storage, code, size and goods columns.
        /// RefQuantityTemp is Quantity minus RefQuantity when positive, else 0: Quantity 10 and
        /// RefQuantity 4 give 6, while Quantity 3 and RefQuantity 5 give 0. With no current row, as
        /// after Search returns nothing, it does nothing.
        /// </summary>
        void bsMain_PositionChanged(object sender, EventArgs e)
        {
            DataRowView drvCurrent = bsMain.Current as DataRowView;
            if (drvCurrent == null) return;

            string strSql = @"SELECT SYSAFEN_BuyReceiveDetail.*,
FOT_Storage.StoName,
FOT_Storage.StoCode,
FGT_Goods.GoodsCode,
FGR_GoodsGroupSize.SizeName SizeName,
FGT_GoodsCode.GCodeCode,
FGT_Goods.GoodsCode,
FGT_Goods.GoodsName,
FGT_Goods.Unit, 
(case  when SYSAFEN_BuyReceiveDetail.Quantity>SYSAFEN_BuyReceiveDetail.RefQuantity then SYSAFEN_BuyReceiveDetail.Quantity-SYSAFEN_BuyReceiveDetail.RefQuantity else 0 end) as RefQuantityTemp
FROM SYSAFEN_BuyReceiveDetail 

left join FOT_Storage on SYSAFEN_BuyReceiveDetail.StoID = FOT_Storage.StoID 

left join FGT_GoodsCode on SYSAFEN_BuyReceiveDetail.GCodeID = FGT_GoodsCode.GCodeID

left join SYSAFEN_BuyReceiveSheet on SYSAFEN_BuyReceiveSheet.SheetID=SYSAFEN_BuyReceiveDetail.SheetID

left join FGR_GoodsGroupSize on FGT_GoodsCode.GSizeID=FGR_GoodsGroupSize.SizeID 

left join FGT_Goods on FGT_Goods.GoodsID = FGT_GoodsCode.GoodsID where SYSAFEN_BuyReceiveSheet.SheetID=" + drvCurrent["SheetID"];

            // Merged rather than replaced, so lines of sheets visited earlier stay in the detail
            // table until Search clears the dataset; the relation keeps them out of view.
            this.ds.Merge(this.da.DataSetLoad(ClientSys.User.HostName, "SYSAFEN_BuyReceiveDetail", strSql));
        }

        /// <summary>
        /// 挂上复制按钮与勾选事件(返回按钮在设计器中已挂上)
        /// </summary>
        public override void LoadForm()
        {
            // QueryValueByCheckState fires as a check editor turns its state into a cell value, so
            // these handlers run on every toggle.
            this.btn_Copy.Click += new System.EventHandler(this.btn_Copy_Click);
            this.rick_IsSelect.QueryValueByCheckState += new DevExpress.XtraEditors.Controls.QueryValueByCheckStateEventHandler(this.rick_IsSelect_QueryValueByCheckState);
            this.rick_IsSelect2.QueryValueByCheckState += new DevExpress.XtraEditors.Controls.QueryValueByCheckStateEventHandler(this.rick_IsSelect2_QueryValueByCheckState);
        }


        /// <summary>
        /// Any toggle of a detail line, including an untick, marks the focused main sheet as
        /// selected; the new state is then written to the focused detail row. Any exception is
        /// ignored, leaving both rows unchanged.
        /// </summary>
        private void rick_IsSelect2_QueryValueByCheckState(object sender, DevExpress.XtraEditors.Controls.QueryValueByCheckStateEventArgs e)
        {
            try
            {
                bool check = ((CheckState)e.CheckState == CheckState.Checked) ? true : false;
                string strSheetID = this.gv_Main.GetDataRow(this.gv_Main.FocusedRowHandle)["SheetID"].ToString();

                // If no main row matches, indexing [0] throws and the empty catch swallows it
                // before the detail row is touched.
                DataRow[] drowMain = ds.Tables[MainTableName].Select("SheetID='" + strSheetID + "'");
                drowMain[0]["IsSelect"] = true;

                // The focused grid row is resolved to its own data row, so sorting and filtering
                // the detail grid do not change which line gets the tick.
                this.gv_Detail.GetDataRow(this.gv_Detail.FocusedRowHandle)["IsSelect"] = check;

            }
            catch
            {

            }
        }

        /// <summary>
        /// Copies the main tick state to every detail row of the focused sheet that is already in
        /// the dataset; lines of sheets not yet loaded are not affected.
        /// </summary>
        private void rick_IsSelect_QueryValueByCheckState(object sender, DevExpress.XtraEditors.Controls.QueryValueByCheckStateEventArgs e)
        {
            try
            {
                bool check = ((CheckState)e.CheckState == CheckState.Checked) ? true : false;
                string strSheetID = this.gv_Main.GetDataRow(this.gv_Main.FocusedRowHandle)["SheetID"].ToString();

                DataRow[] drowDetail = ds.Tables[DetailTableName].Select("SheetID=" + strSheetID);

                foreach (DataRow drow in drowDetail)
                {
                    drow["IsSelect"] = check;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Doubles single quotes so a value keeps inside a quoted SQL literal: ab'c becomes ab''c.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value.Replace("'", "''");
        }

        #endregion

        #region 窗体事件
        /// <summary>
        /// The base query ends with "where ", and every optional filter appends "condition and ",
        /// so the mandatory location condition always closes the chain. Any failure is swallowed.
        /// </summary>
        public override void Search()
        {
            try
            {

                //查询动态创建类别
                string strSqlCreate = @"Select SYSAFEN_BuyReceiveSheet.*,
Maker.UserName AS MakerName,Auditor.UserName AS AuditorName,
BD_SaleType.Name AS SaleTypeName,BD_SaleType.Code AS SaleTypeCode,
BCT_ContractMonth.MonthName,BCT_ContractMonth.MonthCode,
FOT_RelatedUnit.RelName,FOT_RelatedUnit.RelCode,
Detail.RefCount,
BD_SheetProperty.Code SheetPropertyCode,BD_SheetProperty.Name SheetPropertyName 
from SYSAFEN_BuyReceiveSheet 

left join FOT_User AS Maker on SYSAFEN_BuyReceiveSheet.MakerID = Maker.UserID
left join FOT_User AS Auditor on SYSAFEN_BuyReceiveSheet.AuditorID = Auditor.UserID
left join BD_SaleType on SYSAFEN_BuyReceiveSheet.SaleTypeID = BD_SaleType.ID
left join BCT_ContractMonth on SYSAFEN_BuyReceiveSheet.MonthID = BCT_ContractMonth.MonthID
left join FOT_RelatedUnit on SYSAFEN_BuyReceiveSheet.RelID = FOT_RelatedUnit.RelID
left join BD_SheetProperty on BD_SheetProperty.ID=SYSAFEN_BuyReceiveSheet.SheetPropertyID 

left join (select sum(RefCount) as RefCount,SheetID from SYSAFEN_BuyReceiveDetail group by SheetID) as Detail on SYSAFEN_BuyReceiveSheet.SheetID = Detail.SheetID where ";

                if (txtSheetID.Text.Trim() != "")
                {
                    strSqlCreate = strSqlCreate + " SYSAFEN_BuyReceiveSheet.SheetCode = '" + SqlEscape(txtSheetID.Text.Trim()) + "' and ";
                }

                if (pceb_SaleTypeName.Text.Trim() != "")
                {
                    strSqlCreate = strSqlCreate + " BD_SaleType.Name like '" + SqlEscape(pceb_SaleTypeName.Text.Trim()) + "%' and ";
                }

                if (pceb_RelName.Text.Trim() != "")
                {
                    strSqlCreate = strSqlCreate + " FOT_RelatedUnit.RelName like '" + SqlEscape(pceb_RelName.Text.Trim()) + "%' and ";
                }

                // Values 1 or 3 filter on that status; -1, the first list item, means status 1 or
                // 3; any other value adds no status filter. For example, 3 appends "StatusID = 3
                // and".
                int i = Convert.ToInt32(icbe_Status.EditValue);
                if (i == 1 || i == 3)
                {
                    strSqlCreate = strSqlCreate + " SYSAFEN_BuyReceiveSheet.StatusID = " + i + " and ";
                }
                else
                {
                    if (i == -1)
                    {
                        strSqlCreate = strSqlCreate + " (SYSAFEN_BuyReceiveSheet.StatusID =1 or SYSAFEN_BuyReceiveSheet.StatusID =3) and ";
                    }
                }

                // Dates are filtered by the editors' text, not their values.
                if (de_StartDate.EditValue != null)
                {
                    strSqlCreate = strSqlCreate + " SYSAFEN_BuyReceiveSheet.SheetDate > ='" + SqlEscape(this.de_StartDate.Text) + "' and ";
                }

                if (de_EndDate.EditValue != null)
                {
                    strSqlCreate = strSqlCreate + " SYSAFEN_BuyReceiveSheet.SheetDate < ='" + SqlEscape(this.de_EndDate.Text) + "' and ";
                }

                // Only sheets of the user's location are returned, newest AccDate first.
                strSqlCreate = strSqlCreate + " SYSAFEN_BuyReceiveSheet.SheetLocID='" + ClientSys.User.LocationID + "' order by SYSAFEN_BuyReceiveSheet.AccDate desc";

                // Clearing first drops earlier results together with any detail lines merged
                // since.
                this.ds.Clear();
                this.ds.Merge(this.da.DataSetLoad(ClientSys.User.HostName, "SYSAFEN_BuyReceiveSheet", strSqlCreate));

            }
            catch
            {

            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// After confirmation, AcceptChanges marks every row Unchanged, then all ticked main and
        /// detail rows are collected.
        /// </summary>
        private void btn_Copy_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("您确定复制单据吗?", "操作提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

            if (dr == DialogResult.OK)
            {
                try
                {
                    ds.AcceptChanges();
                    DataRow[] _drsMain = ds.Tables[MainTableName].Select("IsSelect = true");
                    DataRow[] _drsDetail = ds.Tables[DetailTableName].Select("IsSelect = true");

                    // Nothing is copied when no main row is ticked, even if detail lines are.
                    if (_drsMain.Length > 0)
                    {
                        // The repeat check sums RefCount for bsMain's current sheet, not for the
                        // ticked ones. A null sum turns into an empty string, which also differs
                        // from "0" and so also leads to the second prompt.
                        string count = ds.Tables[MainTableName].Compute("sum(RefCount)", "SheetID=" + (this.bsMain.Current as DataRowView)["SheetID"]).ToString();
                        if (count != "0")
                        {
                            dr = MessageBox.Show("该单据已经复制过,要再次复制吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                            if (dr == DialogResult.OK)
                            {
                                this.CopySheet(_drsMain, _drsDetail);
                            }
                        }
                        else
                        {
                            this.CopySheet(_drsMain, _drsDetail);
                        }

                    }
                }
                catch
                { }
            }

        }

        /// <summary>
        /// Merging the row arrays into an empty DataSet builds its tables from the rows' schemas.
        /// The event is raised and the form closed only when a handler is attached; otherwise
        /// nothing happens.
        /// </summary>
        private void CopySheet(DataRow[] drsMain, DataRow[] drsDetail)
        {
            DataSet dss = new DataSet();
            dss.Merge(drsMain);
            dss.Merge(drsDetail);

            if (this.SheetCopyEvent != null)
            {
                this.SheetCopyEvent(dss);
                this.Close();
            }
        }


        #endregion

        /// <summary>
        /// Paints a detail cell yellow on black text when its line's RefCount is above 0; a null
        /// RefCount throws inside the try, leaving the default look.
        /// </summary>
        private void gv_Detail_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            try
            {
                DataRow _dr = this.gv_Detail.GetDataRow(e.RowHandle);
                if (Convert.ToInt32(_dr["RefCount"]) > 0)
                {
                    e.Appearance.BackColor = Color.Yellow;
                    e.Appearance.ForeColor = Color.Black;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Same rule for sheets, where RefCount is the detail sum from Search's join; a sheet
        /// without detail lines has null RefCount and draws normally.
        /// </summary>
        private void gv_Main_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            try
            {
                DataRow _dr = this.gv_Main.GetDataRow(e.RowHandle);
                if (Convert.ToInt32(_dr["RefCount"]) > 0)
                {
                    e.Appearance.BackColor = Color.Yellow;
                    e.Appearance.ForeColor = Color.Black;
                }
            }
            catch
            { }
        }
    }
}
