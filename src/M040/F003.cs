/*
 * Lets the user find sheets from SYSAFEN_BuyApplySheet, inspect their detail lines, tick the rows
 * to copy, and pass them to whoever handles SheetCopyEvent. Search builds one SQL query from the
 * filter editors and merges the main rows into the shared typed dataset ds. Each change of the
 * current main row loads that sheet's detail lines into the same ds, and bsDetail shows them
 * through a data relation. The two checkbox editors write IsSelect into rows of both tables. The
 * Copy button gathers every ticked row into a new DataSet, raises SheetCopyEvent and closes the
 * form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ClientSys;
using ClientUtility;
using DevExpress.XtraEditors;

namespace P040.M040
{
    /// <summary>
    /// 采购退货申请单复制
    /// </summary>
    public class F003 : HX.PublicModule.FormCopy
    {
        DevExpress.XtraGrid.GridControl gc;
        DevExpress.XtraGrid.Views.Grid.GridView gv_Main;
        DevExpress.XtraGrid.Columns.GridColumn colSheetCode;
        DevExpress.XtraGrid.Columns.GridColumn colSheetDate;
        DevExpress.XtraGrid.Columns.GridColumn colRelName;
        DevExpress.XtraGrid.Columns.GridColumn colStatusID;
        DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ricb_StatusID;
        DevExpress.XtraGrid.Columns.GridColumn colMakerName;
        DevExpress.XtraGrid.Columns.GridColumn colAuditorName;
        DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        DevExpress.XtraGrid.Columns.GridColumn colAmount;
        DevExpress.XtraEditors.PanelControl panelControl2;
        DevExpress.XtraGrid.GridControl gc_Detail;
        DevExpress.XtraGrid.Views.Grid.GridView gv_Detail;
        DevExpress.XtraGrid.Columns.GridColumn colGCodeCode;
        DevExpress.XtraGrid.Columns.GridColumn colGoodsName;
        DevExpress.XtraGrid.Columns.GridColumn colUnit;
        DevExpress.XtraGrid.Columns.GridColumn colPrice;
        DevExpress.XtraGrid.Columns.GridColumn colDiscount;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        DevExpress.XtraGrid.Columns.GridColumn colDiscPrice;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        DevExpress.XtraGrid.Columns.GridColumn colShowOrder;
        /// <summary>
        /// bsMain is bound to the main table of ds. bsDetail is chained to bsMain in InitData, so
        /// the detail grid always follows the current main row.
        /// </summary>
        BindingSource bsMain = new BindingSource();
        BindingSource bsDetail = new BindingSource();
        DevExpress.XtraGrid.Columns.GridColumn colIsSelect;
        DevExpress.XtraGrid.Columns.GridColumn colRefCount;
        DevExpress.XtraGrid.Columns.GridColumn colRefQunantity;
        DevExpress.XtraGrid.Columns.GridColumn colRefCount3;
        System.Windows.Forms.ImageList imageList1;
        DevExpress.XtraGrid.Columns.GridColumn colIsSelect2;
        DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rick_IsSelect;
        DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rick_IsSelect2;
       
        /// <summary>
        /// InitializeComponent must run first, because InitData assigns data sources and settings
        /// to the grids and editors it creates.
        /// </summary>
        public F003()
        {
            InitializeComponent();
            InitData(); 
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        public override void InitData()
        {
            #region 参数赋值
            SheetName = "40042、采购退货申请单复制";
            this.Name = "F003";
            MainTableName = "SYSAFEN_BuyApplySheet";
            DetailTableName = "SYSAFEN_BuyApplyDetail";
            // Both arrays list the main table first and the detail table second, so their entries
            // pair up by position.
            Tables = new string[] {"SYSAFEN_BuyApplySheet","SYSAFEN_BuyApplyDetail"};
            BindingSourceObjs = new object[] { bsMain, bsDetail };
            da = User.RemotingFactory.CreatePDataAccess();
            ds = new DSF003();
            #endregion

            bsMain.DataSource = ds;
            bsMain.DataMember = MainTableName;
            // Using bsMain as the source and the relation name as the member limits the detail
            // grid to child rows of the current main row. The relation must exist in DSF003 under
            // exactly this name.
            bsDetail.DataSource = bsMain;
            bsDetail.DataMember = "SYSAFEN_BuyApplySheet_SYSAFEN_BuyApplyDetail";
            gc.DataSource = bsMain;
            gc_Detail.DataSource = bsDetail;

            // The main-grid and detail-grid quantity editors share one code, and so do the two
            // amount editors, so both grids format these fields alike.
            rite_Quantity.DecimalType = "1001";
            rite_Price.DecimalType = "1002";
            rite_Amount.DecimalType = "1003";
            rite_Discount.DecimalType = "1004";
            rite_Quantity1.DecimalType = "1001";
            rite_Amount1.DecimalType = "1003";

            // Search reads only the Text of these two popup editors and matches it as a name
            // prefix.
            pceb_SaleTypeName.DisplayMember = "SaleTypeName";
            pceb_SaleTypeName.FieldsList = new P001.M010.Fields[]
            { 
                new P001.M010.Fields("SaleTypeID", "ID"),
                new P001.M010.Fields("SaleTypeName", "Name")
            };
            pceb_SaleTypeName.PopupTypeStyle = P001.M010.PopupType.PopupBaseType;
            pceb_RelName.DisplayMember = "RelName";
            pceb_RelName.FieldsList = new P001.M010.Fields[]
            { 
                new P001.M010.Fields("RelID", "RelID"),
                new P001.M010.Fields("RelName", "RelName")
            };
            pceb_RelName.PopupTypeStyle = P001.M010.PopupType.UnitRelType;

            // The date range starts as the current day, so a search with untouched dates covers
            // today's sheets only.
            de_StartDate.Text = System.DateTime.Now.ToString("yyyy-MM-dd");
            de_EndDate.Text = System.DateTime.Now.ToString("yyyy-MM-dd");

            // Detail lines are loaded lazily, one sheet at a time, whenever the current main row
            // changes.
            bsMain.PositionChanged += new EventHandler(bsMain_PositionChanged);

            // The option is compared case-insensitively. Only "y" makes the detail checkbox column
            // editable; otherwise detail ticks change only through the main-grid checkbox handler.
            if (ClientUtility.SysOptionManage.GetStringOption("1013").ToLower() == "y")
                colIsSelect.OptionsColumn.ReadOnly = false;
            else
                colIsSelect.OptionsColumn.ReadOnly = true;
        }

        void bsMain_PositionChanged(object sender, EventArgs e)
        {
            try
            {
                DataRowView drv = bsMain.Current as DataRowView;
                // After a search that returns nothing there is no current row, so no detail query
                // runs.
                if (drv == null) return;
                // RefQuantityTemp is the quantity still left to reference, and it is never
                // negative. For example, Quantity 10 with RefQuantity 4 gives 6, while RefQuantity
                // 12 gives 0.
                string strWhere = "SELECT SYSAFEN_BuyApplyDetail.*,FOT_Storage.StoName,FOT_Storage.StoCode,FGT_Goods.GoodsCode," +
                    "FGR_GoodsGroupSize.SizeCode SizeName,FGT_GoodsCode.GCodeCode,FGT_Goods.GoodsName,FGT_Goods.GoodsCode,FGT_Goods.Unit," +
                    "(case  when SYSAFEN_BuyApplyDetail.Quantity>SYSAFEN_BuyApplyDetail.RefQuantity then SYSAFEN_BuyApplyDetail.Quantity-SYSAFEN_BuyApplyDetail.RefQuantity " +
                    "else 0 end) as RefQuantityTemp "
                    + " FROM SYSAFEN_BuyApplyDetail "
                    + " left join FOT_Storage on SYSAFEN_BuyApplyDetail.StoID = FOT_Storage.StoID "
                    + " left join FGT_GoodsCode on SYSAFEN_BuyApplyDetail.GCodeID = FGT_GoodsCode.GCodeID "
                    + " left join SYSAFEN_BuyApplySheet on SYSAFEN_BuyApplySheet.SheetID=SYSAFEN_BuyApplyDetail.SheetID"
                    + " left join FGR_GoodsGroupSize on FGT_GoodsCode.GSizeID=FGR_GoodsGroupSize.SizeID " +
                    " left join FGT_Goods on FGT_Goods.GoodsID = FGT_GoodsCode.GoodsID" +
                    " where SYSAFEN_BuyApplySheet.SheetID=" + drv["SheetID"];

                // Merge adds rows to the shared ds without clearing it first. Detail rows of
                // sheets visited earlier therefore stay in the table, although the relation-bound
                // grid shows only the current sheet's rows. A failed load is caught and leaves the
                // grid as it was.
                ds.Merge(da.DataSetLoad(User.HostName, DetailTableName, strWhere));
            }
            catch(Exception e11)
            {
            }
        }
        /// <summary>
        /// 窗体装入执行事件，用于初始化系统默认信息
        /// </summary>
        public override void LoadForm()
        {
            btn_Cancel.Click += new EventHandler(btn_Cancel_Click);
            btn_Copy.Click += new EventHandler(btn_Copy_Click);
            // rick_IsSelect is the checkbox editor of the main grid's IsSelect column, and
            // rick_IsSelect2 belongs to the detail grid's column.
            rick_IsSelect.QueryValueByCheckState += new DevExpress.XtraEditors.Controls.QueryValueByCheckStateEventHandler(rick_IsSelect_QueryValueByCheckState);
            rick_IsSelect2.QueryValueByCheckState += new DevExpress.XtraEditors.Controls.QueryValueByCheckStateEventHandler(rick_IsSelect2_QueryValueByCheckState);
        }

        #region QueryValueByCheckState
        /// <summary>
        /// Runs when the detail-row checkbox converts its state to a value. Only CheckState.Checked
        /// (integer 1) yields true; Unchecked and Indeterminate both yield false.
        /// </summary>
        private void rick_IsSelect2_QueryValueByCheckState(object sender, DevExpress.XtraEditors.Controls.QueryValueByCheckStateEventArgs e)
        {
            try
            {
                bool b = (((int)((System.Windows.Forms.CheckState)e.CheckState)) == 1) ? true : false;
                string strDetailSheetID = gv_Main.GetDataRow(gv_Main.FocusedRowHandle)["SheetID"].ToString();
                // Ticking or unticking any detail line marks its parent sheet as selected, because
                // Copy only proceeds when at least one main row is ticked.
                DataRow[] drsMain = ds.Tables[MainTableName].Select("SheetID='"+strDetailSheetID+"'");
                drsMain[0]["IsSelect"] = true;
                // The tick goes to the data row behind the focused line in the grid, whatever
                // the grid's sort or filter.
                gv_Detail.GetDataRow(gv_Detail.FocusedRowHandle)["IsSelect"] = b;
            }
            catch (Exception ee)
            {

            }
        }

        /// <summary>
        /// Runs when the main-row checkbox converts its state. The same state is pushed to every
        /// loaded detail row of the focused sheet, so a whole sheet can be selected or cleared in
        /// one step. Detail rows of that sheet that have not been loaded yet are not affected.
        /// </summary>
        private void rick_IsSelect_QueryValueByCheckState(object sender, DevExpress.XtraEditors.Controls.QueryValueByCheckStateEventArgs e)
        {
            try
            {
                bool b = (((int)((System.Windows.Forms.CheckState)e.CheckState)) == 1) ? true : false;
                string strDetailSheetID = gv_Main.GetDataRow(gv_Main.FocusedRowHandle)["SheetID"].ToString();
                DataRow[] drs = ds.Tables[DetailTableName].Select("SheetID=" + strDetailSheetID);
                foreach (DataRow dr in drs)
                {
                    dr["IsSelect"] = b;
                }
            }
            catch (Exception ee)
            {

            }
        }
        #endregion

        public override void Search()
        {
            try
            {
                // The Detail subquery sums RefCount for each sheet. Its total becomes the sheet's
                // RefCount, which drives the yellow highlighting and the "already copied" prompt.
                // Every optional filter appends "condition and ", and the location clause always
                // closes the WHERE, so a trailing "and" is always followed by a condition.
                string strWhere = "Select SYSAFEN_BuyApplySheet.*,"
                + "Maker.UserName AS MakerName,"
                + "Auditor.UserName AS AuditorName,"
                + "BD_SaleType.Name AS SaleTypeName,BD_SaleType.Code AS SaleTypeCode,"
                + "BCT_ContractMonth.MonthName,BCT_ContractMonth.MonthCode,"
                + "FOT_RelatedUnit.RelName,FOT_RelatedUnit.RelCode,Detail.RefCount,BD_SheetProperty.Code SheetPropertyCode,BD_SheetProperty.Name SheetPropertyName "
                + " from SYSAFEN_BuyApplySheet "
                + " left join FOT_User AS Maker on SYSAFEN_BuyApplySheet.MakerID = Maker.UserID "
                + " left join FOT_User AS Auditor on SYSAFEN_BuyApplySheet.AuditorID = Auditor.UserID "
                + " left join BD_SaleType on SYSAFEN_BuyApplySheet.SaleTypeID = BD_SaleType.ID "
                + " left join BCT_ContractMonth on SYSAFEN_BuyApplySheet.MonthID = BCT_ContractMonth.MonthID "
                + " left join FOT_RelatedUnit on SYSAFEN_BuyApplySheet.RelID = FOT_RelatedUnit.RelID "
                + "left join BD_SheetProperty on BD_SheetProperty.ID=SYSAFEN_BuyApplySheet.SheetPropertyID " +
                " left join (select sum(RefCount) as RefCount,SheetID from SYSAFEN_BuyApplyDetail group by SheetID) as Detail on SYSAFEN_BuyApplySheet.SheetID = Detail.SheetID" +
                " where ";

                if (this.txtSheetID.Text.Trim() != "")
                {
                    // Single quotes are doubled so the text stays inside the literal. For example,
                    // A'1 becomes SheetCode='A''1'.
                    strWhere = strWhere + " SYSAFEN_BuyApplySheet.SheetCode='" + this.txtSheetID.Text.Trim().Replace("'", "''") + "' and ";
                }
                if (this.pceb_SaleTypeName.Text.Trim() != "")
                {
                    strWhere = strWhere + " BD_SaleType.Name like '" + this.pceb_SaleTypeName.Text.Trim().Replace("'", "''") + "%' and ";
                }
                if (this.pceb_RelName.Text.Trim() != "")
                {
                    strWhere = strWhere + " FOT_RelatedUnit.RelName like '" + this.pceb_RelName.Text.Trim().Replace("'", "''") + "%' and ";
                }
                //状态
                int iStatus = Convert.ToInt32(this.icbe_Status.EditValue);
                // The status editor offers -1, 1 and 3. A value of 1 or 3 filters exactly, -1
                // allows either status, and any other value adds no status condition.
                if (iStatus == 1 || iStatus == 3)
                {
                    strWhere = strWhere + " SYSAFEN_BuyApplySheet.StatusID = " + iStatus + " and ";
                }
                else if (iStatus == -1)
                {
                    strWhere = strWhere + " (SYSAFEN_BuyApplySheet.StatusID =1 or SYSAFEN_BuyApplySheet.StatusID =3) and ";
                }

                if (de_StartDate.EditValue != null)
                {
                    // Dates are written as yyyy-MM-dd with the invariant culture, so the literal
                    // does not depend on the user's regional settings.
                    strWhere = strWhere + " SYSAFEN_BuyApplySheet.SheetDate > ='" + Convert.ToDateTime(this.de_StartDate.EditValue).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "' and ";
                }
                if (de_EndDate.EditValue != null)
                {
                    strWhere = strWhere + " SYSAFEN_BuyApplySheet.SheetDate < ='" + Convert.ToDateTime(this.de_EndDate.EditValue).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "' and ";
                }
                // Only sheets of the user's own location are listed, with the newest AccDate
                // first.
                strWhere = strWhere + " SYSAFEN_BuyApplySheet.SheetLocID='" + User.LocationID + "' order by SYSAFEN_BuyApplySheet.AccDate desc";
                // Clearing ds removes both main and detail rows, so ticks and detail lines from
                // the previous search cannot reach a later Copy.
                ds.Clear();
                ds.Merge(da.DataSetLoad(User.HostName, MainTableName, strWhere));
            }
            catch (Exception ee)
            {
            }
        }

        void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 复制
        /// </summary>
        void btn_Copy_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("您确定复制单据吗?", "操作提示",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (result == DialogResult.OK)
            {
                try
                {
                    // Committing pending edits first means the selected rows reach the new DataSet
                    // in the Unchanged state.
                    ds.AcceptChanges();
                    //选中的主表
                    DataRow[] drsMain = ds.Tables[MainTableName].Select("IsSelect = true");
                    DataRow[] drsDetail = ds.Tables[DetailTableName].Select("IsSelect = true");
                    // When no main row is ticked, nothing is copied, even if some detail rows are
                    // ticked.
                    if (drsMain.Length > 0)
                    {
                        // The reference total is computed for the current sheet only, not for each
                        // ticked sheet. Any result other than the text "0" triggers a second
                        // confirmation before copying.
                        string sumRefCount = ds.Tables[MainTableName].Compute("sum(RefCount)", "SheetID=" + (bsMain.Current as DataRowView)["SheetID"]).ToString();
                        if (sumRefCount != "0")
                        {
                            DialogResult rs = MessageBox.Show("该单据已经复制过,要再次复制吗?", "系统提示",
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                            if (rs == DialogResult.OK)
                            {
                                CopySheet(drsMain, drsDetail);
                            }
                        }
                        else
                        {
                            CopySheet(drsMain, drsDetail);
                        }
                    }
                }
                catch (Exception ee)
                {
                }
            }
        }

        /// <summary>
        /// 复制主表和子表
        /// </summary>
        /// <param name="drsMain"></param>
        /// <param name="drsDetail"></param>
        void CopySheet(DataRow[] drsMain, DataRow[] drsDetail)
        {
            // Merging row arrays into an empty DataSet creates tables named like the source
            // tables, with their schema, and adds copies of the rows.
            DataSet dsNew = new DataSet();
            dsNew.Merge(drsMain);
            dsNew.Merge(drsDetail);
            // With no subscriber the form stays open and nothing happens. With a subscriber, the
            // form closes right after the handler returns.
            if (SheetCopyEvent != null)
            {
                SheetCopyEvent(dsNew);
                this.Close();
            }
        }

        /// <summary>
        /// Detail cells of lines that have already been referenced are drawn yellow with black
        /// text. A RefCount that cannot be converted makes Convert throw; the exception is caught
        /// and the cell keeps its default look.
        /// </summary>
        private void gv_Detail_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            try
            {
                DataRow dr = gv_Detail.GetDataRow(e.RowHandle);
                if (Convert.ToInt32(dr["RefCount"]) > 0)
                {
                    e.Appearance.BackColor = Color.Yellow;
                    e.Appearance.ForeColor = Color.Black;
                }
            }
            catch (Exception ee)
            {
            }
        }

        /// <summary>
        /// Main-grid rows are highlighted the same way, using the per-sheet RefCount total from the
        /// Search query. A sheet with no detail lines gets a null total and is drawn normally.
        /// </summary>
        private void gv_Main_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            try
            {
                DataRow dr = gv_Main.GetDataRow(e.RowHandle);
                if (Convert.ToInt32(dr["RefCount"]) > 0)
                {
                    e.Appearance.BackColor = Color.Yellow;
                    e.Appearance.ForeColor = Color.Black;
                }
            }
            catch (Exception ee)
            {
            }
        }

        #region 自动生成代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposing the components container also releases imageList1, which was created with that
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// Builds both grids and the filter panel. The main grid's IsSelect column (colIsSelect2)
        /// uses rick_IsSelect, and the detail grid's IsSelect column (colIsSelect) uses
        /// rick_IsSelect2. icbe_Status starts at 1 and offers only -1, 1 and 3, the values that
        /// Search handles.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F003));
            this.gc = new DevExpress.XtraGrid.GridControl();
            this.gv_Main = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSheetCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSheetDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRelName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatusID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ricb_StatusID = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.colMakerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAuditorName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Quantity = new P001.M080.RepositoryItemTextEditDecimal();
            this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Amount = new P001.M080.RepositoryItemTextEditDecimal();
            this.colIsSelect2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rick_IsSelect = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colAccDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btn_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Copy = new DevExpress.XtraEditors.SimpleButton();
            this.pceb_RelName = new P001.M010.PopupContainerEditSearchBase();
            this.pceb_SaleTypeName = new P001.M010.PopupContainerEditSearchBase();
            this.icbe_Status = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.txtSheetID = new DevExpress.XtraEditors.TextEdit();
            this.de_EndDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.de_StartDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.gc_Detail = new DevExpress.XtraGrid.GridControl();
            this.gv_Detail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colGCodeCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGoodsName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Price = new P001.M080.RepositoryItemTextEditDecimal();
            this.colDiscount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Discount = new P001.M080.RepositoryItemTextEditDecimal();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Quantity1 = new P001.M080.RepositoryItemTextEditDecimal();
            this.colDiscPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Amount1 = new P001.M080.RepositoryItemTextEditDecimal();
            this.colShowOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsSelect = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rick_IsSelect2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colRefCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRefQunantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRefCount3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGoodsCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRefSheetCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dsEvent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Main)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricb_StatusID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Quantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rick_IsSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_RelName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_SaleTypeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_Status.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSheetID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_EndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_StartDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Price)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Discount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Quantity1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rick_IsSelect2)).BeginInit();
            this.SuspendLayout();
            this.gc.Dock = System.Windows.Forms.DockStyle.Top;
            this.gc.EmbeddedNavigator.Name = "";
            this.gc.Location = new System.Drawing.Point(0, 56);
            this.gc.MainView = this.gv_Main;
            this.gc.Name = "gc";
            this.gc.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ricb_StatusID,
            this.rite_Quantity,
            this.rite_Amount,
            this.rick_IsSelect});
            this.gc.Size = new System.Drawing.Size(1011, 309);
            this.gc.TabIndex = 12;
            this.gc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_Main});
            this.gv_Main.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gv_Main.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gv_Main.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSheetCode,
            this.colSheetDate,
            this.colRelName,
            this.colStatusID,
            this.colMakerName,
            this.colAuditorName,
            this.colQuantity,
            this.colAmount,
            this.colIsSelect2,
            this.colAccDate});
            this.gv_Main.GridControl = this.gc;
            this.gv_Main.Images = this.imageList1;
            this.gv_Main.Name = "gv_Main";
            this.gv_Main.OptionsSelection.InvertSelection = true;
            this.gv_Main.OptionsView.ShowDetailButtons = false;
            this.gv_Main.OptionsView.ShowGroupPanel = false;
            this.gv_Main.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gv_Main_CustomDrawCell);
            this.colSheetCode.Caption = "编号";
            this.colSheetCode.FieldName = "SheetCode";
            this.colSheetCode.Name = "colSheetCode";
            this.colSheetCode.OptionsColumn.ReadOnly = true;
            this.colSheetCode.Visible = true;
            this.colSheetCode.VisibleIndex = 1;
            this.colSheetCode.Width = 119;
            this.colSheetDate.Caption = "制单日期";
            this.colSheetDate.FieldName = "SheetDate";
            this.colSheetDate.Name = "colSheetDate";
            this.colSheetDate.OptionsColumn.ReadOnly = true;
            this.colSheetDate.Visible = true;
            this.colSheetDate.VisibleIndex = 2;
            this.colSheetDate.Width = 119;
            this.colRelName.Caption = "供应商";
            this.colRelName.FieldName = "RelName";
            this.colRelName.Name = "colRelName";
            this.colRelName.OptionsColumn.ReadOnly = true;
            this.colRelName.Visible = true;
            this.colRelName.VisibleIndex = 4;
            this.colRelName.Width = 119;
            this.colStatusID.Caption = "状态";
            this.colStatusID.ColumnEdit = this.ricb_StatusID;
            this.colStatusID.FieldName = "StatusID";
            this.colStatusID.Name = "colStatusID";
            this.colStatusID.OptionsColumn.ReadOnly = true;
            this.colStatusID.Visible = true;
            this.colStatusID.VisibleIndex = 5;
            this.colStatusID.Width = 100;
            this.ricb_StatusID.AutoHeight = false;
            this.ricb_StatusID.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricb_StatusID.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("活动", 0, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("已过账", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("已取消", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("非活动", 3, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("过帐发出", 4, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("撤消过帐发出", 5, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("过帐失败", 6, -1)});
            this.ricb_StatusID.Name = "ricb_StatusID";
            this.colMakerName.Caption = "制单人";
            this.colMakerName.FieldName = "MakerName";
            this.colMakerName.Name = "colMakerName";
            this.colMakerName.OptionsColumn.ReadOnly = true;
            this.colMakerName.Visible = true;
            this.colMakerName.VisibleIndex = 6;
            this.colMakerName.Width = 119;
            this.colAuditorName.Caption = "审核人";
            this.colAuditorName.FieldName = "AuditorName";
            this.colAuditorName.Name = "colAuditorName";
            this.colAuditorName.OptionsColumn.ReadOnly = true;
            this.colAuditorName.Visible = true;
            this.colAuditorName.VisibleIndex = 7;
            this.colAuditorName.Width = 119;
            this.colQuantity.Caption = "数量合计";
            this.colQuantity.ColumnEdit = this.rite_Quantity;
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.OptionsColumn.ReadOnly = true;
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 8;
            this.colQuantity.Width = 100;
            this.rite_Quantity.Appearance.Options.UseTextOptions = true;
            this.rite_Quantity.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.rite_Quantity.AutoHeight = false;
            this.rite_Quantity.DecimalType = "";
            this.rite_Quantity.Dot = -1;
            this.rite_Quantity.Mask.EditMask = "f2";
            this.rite_Quantity.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.rite_Quantity.Mask.UseMaskAsDisplayFormat = true;
            this.rite_Quantity.MaskType = "f";
            this.rite_Quantity.Name = "rite_Quantity";
            this.rite_Quantity.Rounding = "A";
            this.colAmount.Caption = "金额合计";
            this.colAmount.ColumnEdit = this.rite_Amount;
            this.colAmount.FieldName = "Amount";
            this.colAmount.Name = "colAmount";
            this.colAmount.OptionsColumn.ReadOnly = true;
            this.colAmount.Visible = true;
            this.colAmount.VisibleIndex = 9;
            this.colAmount.Width = 122;
            this.rite_Amount.Appearance.Options.UseTextOptions = true;
            this.rite_Amount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.rite_Amount.AutoHeight = false;
            this.rite_Amount.DecimalType = "";
            this.rite_Amount.Dot = -1;
            this.rite_Amount.Mask.EditMask = "f2";
            this.rite_Amount.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.rite_Amount.Mask.UseMaskAsDisplayFormat = true;
            this.rite_Amount.MaskType = "f";
            this.rite_Amount.Name = "rite_Amount";
            this.rite_Amount.Rounding = "A";
            this.colIsSelect2.ColumnEdit = this.rick_IsSelect;
            this.colIsSelect2.FieldName = "IsSelect";
            this.colIsSelect2.ImageIndex = 0;
            this.colIsSelect2.Name = "colIsSelect2";
            this.colIsSelect2.OptionsColumn.AllowSize = false;
            this.colIsSelect2.OptionsColumn.FixedWidth = true;
            this.colIsSelect2.Visible = true;
            this.colIsSelect2.VisibleIndex = 0;
            this.colIsSelect2.Width = 30;
            this.rick_IsSelect.AutoHeight = false;
            this.rick_IsSelect.Name = "rick_IsSelect";
            this.colAccDate.Caption = "过账日期";
            this.colAccDate.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.colAccDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colAccDate.FieldName = "AccDate";
            this.colAccDate.Name = "colAccDate";
            this.colAccDate.OptionsColumn.ReadOnly = true;
            this.colAccDate.Visible = true;
            this.colAccDate.VisibleIndex = 3;
            this.colAccDate.Width = 120;
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, "");
            this.panelControl2.Controls.Add(this.btn_Cancel);
            this.panelControl2.Controls.Add(this.btn_Copy);
            this.panelControl2.Controls.Add(this.pceb_RelName);
            this.panelControl2.Controls.Add(this.pceb_SaleTypeName);
            this.panelControl2.Controls.Add(this.icbe_Status);
            this.panelControl2.Controls.Add(this.txtSheetID);
            this.panelControl2.Controls.Add(this.de_EndDate);
            this.panelControl2.Controls.Add(this.labelControl3);
            this.panelControl2.Controls.Add(this.de_StartDate);
            this.panelControl2.Controls.Add(this.labelControl2);
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Controls.Add(this.labelControl12);
            this.panelControl2.Controls.Add(this.labelControl11);
            this.panelControl2.Controls.Add(this.labelControl4);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1011, 56);
            this.panelControl2.TabIndex = 11;
            this.panelControl2.Text = "panelControl2";
            this.btn_Cancel.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_Cancel.Appearance.Options.UseFont = true;
            this.btn_Cancel.Location = new System.Drawing.Point(897, 3);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(85, 44);
            this.btn_Cancel.TabIndex = 55;
            this.btn_Cancel.Text = "返回";
            this.btn_Copy.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_Copy.Appearance.Options.UseFont = true;
            this.btn_Copy.Location = new System.Drawing.Point(799, 3);
            this.btn_Copy.Name = "btn_Copy";
            this.btn_Copy.Size = new System.Drawing.Size(85, 44);
            this.btn_Copy.TabIndex = 54;
            this.btn_Copy.Text = "复制";
            this.pceb_RelName.DataMember = "";
            this.pceb_RelName.DisplayMember = "";
            this.pceb_RelName.FieldsList = null;
            this.pceb_RelName.FilterString = "";
            this.pceb_RelName.InitDataSet = null;
            this.pceb_RelName.IsQuery = false;
            this.pceb_RelName.Location = new System.Drawing.Point(593, 3);
            this.pceb_RelName.Name = "pceb_RelName";
            this.pceb_RelName.PopupTypeStyle = P001.M010.PopupType.AllAllocateModel;
            this.pceb_RelName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.pceb_RelName.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.pceb_RelName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.pceb_RelName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.pceb_RelName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.pceb_RelName.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.pceb_RelName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.pceb_RelName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.pceb_RelName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pceb_RelName.Properties.PopupSizeable = false;
            this.pceb_RelName.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
            this.pceb_RelName.Properties.ShowPopupCloseButton = false;
            this.pceb_RelName.Properties.ShowPopupShadow = false;
            this.pceb_RelName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.pceb_RelName.Size = new System.Drawing.Size(187, 21);
            this.pceb_RelName.TabIndex = 57;
            this.pceb_RelName.ValueList = ((System.Collections.Hashtable)(resources.GetObject("pceb_RelName.ValueList")));
            this.pceb_RelName.WhereString = "";
            this.pceb_SaleTypeName.DataMember = "";
            this.pceb_SaleTypeName.DisplayMember = "";
            this.pceb_SaleTypeName.FieldsList = null;
            this.pceb_SaleTypeName.FilterString = "";
            this.pceb_SaleTypeName.InitDataSet = null;
            this.pceb_SaleTypeName.IsQuery = false;
            this.pceb_SaleTypeName.Location = new System.Drawing.Point(335, 3);
            this.pceb_SaleTypeName.Name = "pceb_SaleTypeName";
            this.pceb_SaleTypeName.PopupTypeStyle = P001.M010.PopupType.AllAllocateModel;
            this.pceb_SaleTypeName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.pceb_SaleTypeName.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.pceb_SaleTypeName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.pceb_SaleTypeName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.pceb_SaleTypeName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.pceb_SaleTypeName.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.pceb_SaleTypeName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.pceb_SaleTypeName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.pceb_SaleTypeName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pceb_SaleTypeName.Properties.PopupSizeable = false;
            this.pceb_SaleTypeName.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
            this.pceb_SaleTypeName.Properties.ShowPopupCloseButton = false;
            this.pceb_SaleTypeName.Properties.ShowPopupShadow = false;
            this.pceb_SaleTypeName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.pceb_SaleTypeName.Size = new System.Drawing.Size(187, 21);
            this.pceb_SaleTypeName.TabIndex = 58;
            this.pceb_SaleTypeName.ValueList = ((System.Collections.Hashtable)(resources.GetObject("pceb_SaleTypeName.ValueList")));
            this.pceb_SaleTypeName.WhereString = "";
            this.icbe_Status.EditValue = 1;
            this.icbe_Status.Location = new System.Drawing.Point(593, 26);
            this.icbe_Status.Name = "icbe_Status";
            this.icbe_Status.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.icbe_Status.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.icbe_Status.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.icbe_Status.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.icbe_Status.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbe_Status.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("全部", -1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("已过账", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("非活动", 3, -1)});
            this.icbe_Status.Size = new System.Drawing.Size(187, 21);
            this.icbe_Status.TabIndex = 56;
            this.txtSheetID.Location = new System.Drawing.Point(65, 3);
            this.txtSheetID.Name = "txtSheetID";
            this.txtSheetID.Size = new System.Drawing.Size(187, 21);
            this.txtSheetID.TabIndex = 53;
            this.de_EndDate.EditValue = null;
            this.de_EndDate.Location = new System.Drawing.Point(335, 26);
            this.de_EndDate.Name = "de_EndDate";
            this.de_EndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.de_EndDate.Size = new System.Drawing.Size(187, 21);
            this.de_EndDate.TabIndex = 52;
            this.labelControl3.Location = new System.Drawing.Point(545, 6);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 14);
            this.labelControl3.TabIndex = 47;
            this.labelControl3.Text = "供应商：";
            this.de_StartDate.EditValue = null;
            this.de_StartDate.Location = new System.Drawing.Point(65, 26);
            this.de_StartDate.Name = "de_StartDate";
            this.de_StartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.de_StartDate.Size = new System.Drawing.Size(187, 21);
            this.de_StartDate.TabIndex = 51;
            this.labelControl2.Location = new System.Drawing.Point(275, 6);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 14);
            this.labelControl2.TabIndex = 46;
            this.labelControl2.Text = "销售类型：";
            this.labelControl1.Location = new System.Drawing.Point(533, 29);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 45;
            this.labelControl1.Text = "单据状态：";
            this.labelControl12.Location = new System.Drawing.Point(311, 29);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(24, 14);
            this.labelControl12.TabIndex = 50;
            this.labelControl12.Text = "到：";
            this.labelControl11.Location = new System.Drawing.Point(41, 29);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(24, 14);
            this.labelControl11.TabIndex = 49;
            this.labelControl11.Text = "从：";
            this.labelControl4.Location = new System.Drawing.Point(29, 6);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(36, 14);
            this.labelControl4.TabIndex = 48;
            this.labelControl4.Text = "编号：";
            this.gc_Detail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc_Detail.EmbeddedNavigator.Name = "";
            this.gc_Detail.Location = new System.Drawing.Point(0, 365);
            this.gc_Detail.MainView = this.gv_Detail;
            this.gc_Detail.Name = "gc_Detail";
            this.gc_Detail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rite_Price,
            this.rite_Quantity1,
            this.rite_Amount1,
            this.rite_Discount,
            this.rick_IsSelect2});
            this.gc_Detail.Size = new System.Drawing.Size(1011, 237);
            this.gc_Detail.TabIndex = 16;
            this.gc_Detail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_Detail});
            this.gv_Detail.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gv_Detail.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gv_Detail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGCodeCode,
            this.colGoodsName,
            this.colUnit,
            this.colPrice,
            this.colDiscount,
            this.gridColumn1,
            this.colDiscPrice,
            this.gridColumn2,
            this.colShowOrder,
            this.colIsSelect,
            this.colRefCount,
            this.colRefQunantity,
            this.colRefCount3,
            this.colGoodsCode,
            this.colSizeName,
            this.colRefSheetCode,
            this.gridColumn3});
            this.gv_Detail.GridControl = this.gc_Detail;
            this.gv_Detail.Images = this.imageList1;
            this.gv_Detail.Name = "gv_Detail";
            this.gv_Detail.OptionsNavigation.EnterMoveNextColumn = true;
            this.gv_Detail.OptionsSelection.InvertSelection = true;
            this.gv_Detail.OptionsView.ShowDetailButtons = false;
            this.gv_Detail.OptionsView.ShowGroupPanel = false;
            this.gv_Detail.OptionsView.ShowIndicator = false;
            this.gv_Detail.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gv_Detail_CustomDrawCell);
            this.colGCodeCode.Caption = "编码";
            this.colGCodeCode.FieldName = "GCodeCode";
            this.colGCodeCode.Name = "colGCodeCode";
            this.colGCodeCode.OptionsColumn.ReadOnly = true;
            this.colGCodeCode.Visible = true;
            this.colGCodeCode.VisibleIndex = 2;
            this.colGCodeCode.Width = 69;
            this.colGoodsName.Caption = "描述";
            this.colGoodsName.FieldName = "GoodsName";
            this.colGoodsName.Name = "colGoodsName";
            this.colGoodsName.OptionsColumn.ReadOnly = true;
            this.colGoodsName.Visible = true;
            this.colGoodsName.VisibleIndex = 5;
            this.colGoodsName.Width = 139;
            this.colUnit.Caption = "单位";
            this.colUnit.FieldName = "Unit";
            this.colUnit.Name = "colUnit";
            this.colUnit.OptionsColumn.AllowSize = false;
            this.colUnit.OptionsColumn.ReadOnly = true;
            this.colUnit.Visible = true;
            this.colUnit.VisibleIndex = 6;
            this.colPrice.Caption = "零售价";
            this.colPrice.ColumnEdit = this.rite_Price;
            this.colPrice.FieldName = "Price";
            this.colPrice.Name = "colPrice";
            this.colPrice.OptionsColumn.AllowSize = false;
            this.colPrice.OptionsColumn.ReadOnly = true;
            this.colPrice.Visible = true;
            this.colPrice.VisibleIndex = 7;
            this.rite_Price.Appearance.Options.UseTextOptions = true;
            this.rite_Price.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.rite_Price.AutoHeight = false;
            this.rite_Price.DecimalType = "";
            this.rite_Price.Dot = -1;
            this.rite_Price.Mask.EditMask = "f2";
            this.rite_Price.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.rite_Price.Mask.UseMaskAsDisplayFormat = true;
            this.rite_Price.MaskType = "f";
            this.rite_Price.Name = "rite_Price";
            this.rite_Price.Rounding = "A";
            this.colDiscount.Caption = "折扣";
            this.colDiscount.ColumnEdit = this.rite_Discount;
            this.colDiscount.FieldName = "Discount";
            this.colDiscount.Name = "colDiscount";
            this.colDiscount.OptionsColumn.AllowSize = false;
            this.colDiscount.OptionsColumn.ReadOnly = true;
            this.colDiscount.Visible = true;
            this.colDiscount.VisibleIndex = 9;
            this.rite_Discount.Appearance.Options.UseTextOptions = true;
            this.rite_Discount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.rite_Discount.AutoHeight = false;
            this.rite_Discount.DecimalType = "";
            this.rite_Discount.Dot = -1;
            this.rite_Discount.Mask.EditMask = "f2";
            this.rite_Discount.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.rite_Discount.Mask.UseMaskAsDisplayFormat = true;
            this.rite_Discount.MaskType = "f";
            this.rite_Discount.Name = "rite_Discount";
            this.rite_Discount.Rounding = "A";
            this.gridColumn1.Caption = "数量";
            this.gridColumn1.ColumnEdit = this.rite_Quantity1;
            this.gridColumn1.FieldName = "Quantity";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowSize = false;
            this.gridColumn1.OptionsColumn.ReadOnly = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 11;
            this.rite_Quantity1.Appearance.Options.UseTextOptions = true;
            this.rite_Quantity1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.rite_Quantity1.AutoHeight = false;
            this.rite_Quantity1.DecimalType = "";
            this.rite_Quantity1.Dot = -1;
            this.rite_Quantity1.Mask.EditMask = "f2";
            this.rite_Quantity1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.rite_Quantity1.Mask.UseMaskAsDisplayFormat = true;
            this.rite_Quantity1.MaskType = "f";
            this.rite_Quantity1.Name = "rite_Quantity1";
            this.rite_Quantity1.Rounding = "A";
            this.colDiscPrice.Caption = "净价格";
            this.colDiscPrice.ColumnEdit = this.rite_Price;
            this.colDiscPrice.FieldName = "DiscPrice";
            this.colDiscPrice.Name = "colDiscPrice";
            this.colDiscPrice.OptionsColumn.AllowSize = false;
            this.colDiscPrice.OptionsColumn.ReadOnly = true;
            this.colDiscPrice.Visible = true;
            this.colDiscPrice.VisibleIndex = 10;
            this.gridColumn2.Caption = "小计";
            this.gridColumn2.ColumnEdit = this.rite_Amount1;
            this.gridColumn2.FieldName = "Amount";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowSize = false;
            this.gridColumn2.OptionsColumn.ReadOnly = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 12;
            this.gridColumn2.Width = 70;
            this.rite_Amount1.Appearance.Options.UseTextOptions = true;
            this.rite_Amount1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.rite_Amount1.AutoHeight = false;
            this.rite_Amount1.DecimalType = "";
            this.rite_Amount1.Dot = -1;
            this.rite_Amount1.Mask.EditMask = "f2";
            this.rite_Amount1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.rite_Amount1.Mask.UseMaskAsDisplayFormat = true;
            this.rite_Amount1.MaskType = "f";
            this.rite_Amount1.Name = "rite_Amount1";
            this.rite_Amount1.Rounding = "A";
            this.colShowOrder.Caption = "序号";
            this.colShowOrder.FieldName = "ShowOrder";
            this.colShowOrder.Name = "colShowOrder";
            this.colShowOrder.OptionsColumn.ReadOnly = true;
            this.colShowOrder.Visible = true;
            this.colShowOrder.VisibleIndex = 1;
            this.colShowOrder.Width = 42;
            this.colIsSelect.ColumnEdit = this.rick_IsSelect2;
            this.colIsSelect.FieldName = "IsSelect";
            this.colIsSelect.ImageIndex = 0;
            this.colIsSelect.Name = "colIsSelect";
            this.colIsSelect.OptionsColumn.AllowSize = false;
            this.colIsSelect.OptionsColumn.FixedWidth = true;
            this.colIsSelect.Visible = true;
            this.colIsSelect.VisibleIndex = 0;
            this.colIsSelect.Width = 30;
            this.rick_IsSelect2.AutoHeight = false;
            this.rick_IsSelect2.Name = "rick_IsSelect2";
            this.colRefCount.Caption = "引用次数";
            this.colRefCount.FieldName = "RefCount";
            this.colRefCount.Name = "colRefCount";
            this.colRefCount.OptionsColumn.ReadOnly = true;
            this.colRefCount.Visible = true;
            this.colRefCount.VisibleIndex = 13;
            this.colRefCount.Width = 80;
            this.colRefQunantity.Caption = "引用数量";
            this.colRefQunantity.ColumnEdit = this.rite_Quantity1;
            this.colRefQunantity.FieldName = "RefQuantity";
            this.colRefQunantity.Name = "colRefQunantity";
            this.colRefQunantity.OptionsColumn.ReadOnly = true;
            this.colRefQunantity.Visible = true;
            this.colRefQunantity.VisibleIndex = 14;
            this.colRefQunantity.Width = 84;
            this.colRefCount3.Caption = "本次引用数量";
            this.colRefCount3.ColumnEdit = this.rite_Quantity1;
            this.colRefCount3.FieldName = "RefQuantityTemp";
            this.colRefCount3.Name = "colRefCount3";
            this.colRefCount3.OptionsColumn.ReadOnly = true;
            this.colRefCount3.Visible = true;
            this.colRefCount3.VisibleIndex = 16;
            this.colGoodsCode.Caption = "款号";
            this.colGoodsCode.FieldName = "GoodsCode";
            this.colGoodsCode.Name = "colGoodsCode";
            this.colGoodsCode.OptionsColumn.ReadOnly = true;
            this.colGoodsCode.Visible = true;
            this.colGoodsCode.VisibleIndex = 3;
            this.colSizeName.Caption = "尺寸";
            this.colSizeName.FieldName = "SizeName";
            this.colSizeName.Name = "colSizeName";
            this.colSizeName.OptionsColumn.ReadOnly = true;
            this.colSizeName.Visible = true;
            this.colSizeName.VisibleIndex = 4;
            this.colRefSheetCode.Caption = "引用单据";
            this.colRefSheetCode.FieldName = "RefSheetCode";
            this.colRefSheetCode.Name = "colRefSheetCode";
            this.colRefSheetCode.OptionsColumn.ReadOnly = true;
            this.colRefSheetCode.Visible = true;
            this.colRefSheetCode.VisibleIndex = 15;
            this.gridColumn3.Caption = "成本价";
            this.gridColumn3.ColumnEdit = this.rite_Price;
            this.gridColumn3.FieldName = "CostPrice";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 8;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(1011, 602);
            this.Controls.Add(this.gc_Detail);
            this.Controls.Add(this.gc);
            this.Controls.Add(this.panelControl2);
            this.Name = "F003";
            ((System.ComponentModel.ISupportInitialize)(this.dsEvent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Main)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricb_StatusID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Quantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rick_IsSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_RelName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_SaleTypeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_Status.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSheetID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_EndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_StartDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Price)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Discount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Quantity1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rick_IsSelect2)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region 自动生成代码
        DevExpress.XtraEditors.SimpleButton btn_Cancel;
        DevExpress.XtraEditors.SimpleButton btn_Copy;
        private P001.M010.PopupContainerEditSearchBase pceb_RelName;
        private P001.M010.PopupContainerEditSearchBase pceb_SaleTypeName;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbe_Status;
        private DevExpress.XtraEditors.TextEdit txtSheetID;
        private DevExpress.XtraEditors.DateEdit de_EndDate;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.DateEdit de_StartDate;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl4; 
        #endregion

       

        /// <summary>
        /// The decimal type codes of these editors are set in InitData, after InitializeComponent
        /// has set them to empty.
        /// </summary>
        private P001.M080.RepositoryItemTextEditDecimal rite_Quantity;
        private P001.M080.RepositoryItemTextEditDecimal rite_Amount;
        private P001.M080.RepositoryItemTextEditDecimal rite_Price;

        private P001.M080.RepositoryItemTextEditDecimal rite_Quantity1;
        private P001.M080.RepositoryItemTextEditDecimal rite_Amount1;
        private P001.M080.RepositoryItemTextEditDecimal rite_Discount;
        private DevExpress.XtraGrid.Columns.GridColumn colGoodsCode;
        private DevExpress.XtraGrid.Columns.GridColumn colSizeName;
        private DevExpress.XtraGrid.Columns.GridColumn colRefSheetCode;
        /// <summary>
        /// Shows AccDate with its time part; Search also sorts the list by this field, newest
        /// first.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colAccDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
    }
}
