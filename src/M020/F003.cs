/*
 * Searches purchase order sheets that belong to the user's location, lets the user tick whole
 * sheets or single lines, and passes the ticked rows on so a new sheet can be built from them.
 * Search fills the main table of ds. Each time the current sheet changes, bsMain_PositionChanged
 * loads that sheet's lines into the detail table. The two checkbox handlers keep the IsSelect
 * flags of sheets and lines in step. btn_Copy_Click collects every row with IsSelect set and hands
 * them to CopySheet, which raises SheetCopyEvent and closes the form.
 */
namespace P040.M020
{
    using DBUtil;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using HX.PublicModule;
    using P001.M010;
    using P001.M080;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    
    /// <summary>
    /// Selection dialog built on FormCopy; the base supplies ds, da, the table-name properties and
    /// SheetCopyEvent used below.
    /// </summary>
    public class F003 : FormCopy
    {
        private GridControl gc;
        private GridView gv_Main;
        private GridColumn colSheetCode;
        private GridColumn colSheetDate;
        private GridColumn colRelName;
        private GridColumn colStatusID;
        private RepositoryItemImageComboBox ricb_StatusID;
        private GridColumn colMakerName;
        private GridColumn colAuditorName;
        private GridColumn colQuantity;
        private GridColumn colAmount;
        private PanelControl panelControl2;
        private TextEdit txtSheetID;
        private DateEdit de_EndDate;
        private DateEdit de_StartDate;
        private LabelControl labelControl1;
        private LabelControl labelControl12;
        private LabelControl labelControl11;
        private LabelControl labelControl4;
        private ImageComboBoxEdit icbe_Status;
        private PopupContainerEditSearchBase pceb_RelName;
        private PopupContainerEditSearchBase pceb_SaleTypeName;
        private LabelControl labelControl3;
        private LabelControl labelControl2;
        private SimpleButton btn_Copy;
        /// <summary>
        /// Bound to the main table of ds in InitData; its current row drives detail loading and the
        /// RefCount check in btn_Copy_Click.
        /// </summary>
        private System.Windows.Forms.BindingSource bsMain = new System.Windows.Forms.BindingSource();
        /// <summary>
        /// Chained to bsMain through a relation, so gc_Detail only shows lines of the current
        /// sheet.
        /// </summary>
        private System.Windows.Forms.BindingSource bsDetail = new System.Windows.Forms.BindingSource();
        private GridControl gc_Detail;
        private GridView gv_Detail;
        private GridColumn colGCodeCode;
        private GridColumn colGoodsName;
        private GridColumn colUnit;
        private GridColumn colPrice;
        private GridColumn colDiscount;
        private GridColumn gridColumn1;
        private GridColumn colDiscPrice;
        private GridColumn gridColumn2;
        private GridColumn colShowOrder;
        private GridColumn colIsSelect2;
        private RepositoryItemCheckEdit rice_IsSelect2;
        private GridColumn colIsSelect;
        /// <summary>
        /// Gives both IsSelect column headers their image at index 0 instead of a caption.
        /// </summary>
        private ImageList imageList1;
        private GridColumn colRefCount;
        private GridColumn colRefQunantity;
        private GridColumn colRefCount3;
        private SimpleButton btn_Cancel;
        private RepositoryItemTextEditDecimal rite_Quantity;
        private RepositoryItemTextEditDecimal rite_Amount;
        private RepositoryItemTextEditDecimal rite_Price;
        private RepositoryItemTextEditDecimal rite_Discount;
        private RepositoryItemTextEditDecimal rite_Quantity1;
        private RepositoryItemTextEditDecimal rite_Amount1;
        private GridColumn colSizeName;
        private GridColumn colGoodsCode;
        private GridColumn colRefSheetCode;
        /// <summary>
        /// Holds imageList1 and is disposed in Dispose.
        /// </summary>
        private IContainer components = null;
        private RepositoryItemCheckEdit rick_IsSelect;
        private RepositoryItemCheckEdit rick_IsSelect2;
        private GridColumn colAccDate;
        private GridColumn colAccDate2;
        private GridColumn gridColumn3;
        
        public F003()
        {
            // Must run before InitData, because InitData sets properties on the controls created
            // here.
            this.InitializeComponent();
            this.InitData();
        }
        
        public override void InitData()
        {
            this.SheetName = "40023、采购订单复制";
            this.Name = "F003";
            base.FormCheckOut = false;
            this.MainTableName = "SYSAFEN_BuyOrderSheet";
            this.DetailTableName = "SYSAFEN_BuyOrderDetail";
            this.Tables = new string[] {
                    "SYSAFEN_BuyOrderSheet",
                    "SYSAFEN_BuyOrderDetail"};
            this.BindingSourceObjs = new object[] {
                    this.bsMain,
                    this.bsDetail};
            // Every query in this form goes through this object's DataSetLoad.
            this.da = ClientSys.User.RemotingFactory.CreatePDataAccess();
            this.ds = new DSF003();
            this.bsMain.DataSource = this.ds;
            this.bsMain.DataMember = this.MainTableName;
            this.bsDetail.DataSource = this.bsMain;
            // The detail binding reads this name as a relation of the main table, so the relation
            // must exist in DSF003 under exactly this name.
            this.bsDetail.DataMember = "SYSAFEN_BuyOrderSheet_SYSAFEN_BuyOrderDetail";
            this.gc.DataSource = this.bsMain;
            this.gc_Detail.DataSource = this.bsDetail;
            this.pceb_SaleTypeName.DisplayMember = "SaleTypeName";
            this.pceb_SaleTypeName.FieldsList = new Fields[] {
                    new Fields("SaleTypeID", "ID"),
                    new Fields("SaleTypeName", "Name")};
            this.pceb_SaleTypeName.PopupTypeStyle = PopupType.Query_SaleType2;
            this.pceb_RelName.DisplayMember = "RelName";
            this.pceb_RelName.FieldsList = new Fields[] {
                    new Fields("RelID", "RelID"),
                    new Fields("RelName", "RelName")};
            this.pceb_RelName.PopupTypeStyle = PopupType.Query_Supplier;
            // The designer leaves DecimalType empty on every editor and the codes are set here;
            // editors that show the same kind of value share one code.
            this.rite_Quantity.DecimalType = "1001";
            this.rite_Price.DecimalType = "1002";
            this.rite_Amount.DecimalType = "1003";
            this.rite_Discount.DecimalType = "1004";
            this.rite_Quantity1.DecimalType = "1001";
            this.rite_Amount1.DecimalType = "1003";
            // Both bounds default to today and so are non-null, which means a first Search with
            // untouched dates only finds sheets dated today.
            this.de_StartDate.Text = System.DateTime.Now.ToString("yyyy-MM-dd");
            this.de_EndDate.Text = System.DateTime.Now.ToString("yyyy-MM-dd");
            // Index 1 is the item with value 1 in icbe_Status (index 0 is -1, index 2 is 3), so by
            // default Search filters on StatusID = 1.
            this.icbe_Status.SelectedIndex = 1;
            this.bsMain.PositionChanged += new System.EventHandler(this.bsMain_PositionChanged);
            // Line ticking can be edited only when option "1013" returns "y" in any letter case;
            // any other value makes the detail checkbox read-only.
            this.colIsSelect.OptionsColumn.ReadOnly = (ClientUtility.SysOptionManage.GetStringOption("1013").ToLower() != "y");
        }
        
        /// <summary>
        /// Loads the lines of the newly current sheet and merges them into the detail table; lines
        /// of sheets visited earlier stay in ds until the next Search clears it.
        /// </summary>
        private void bsMain_PositionChanged(object sender, System.EventArgs e)
        {
            System.Data.DataRowView dv = this.bsMain.Current as System.Data.DataRowView;
            // Current is null when the list is empty, for example right after Search clears ds.
            if ((dv == null))
            {
                return;
            }
            // RefQuantityTemp is the quantity not yet referenced, floored at zero: Quantity 10 and
            // RefQuantity 4 give 6, while RefQuantity 12 gives 0.
            string strSql = "SELECT SYSAFEN_BuyOrderDetail.*,FOT_Storage.StoName,FOT_Storage.StoCode,FGT_Goods.GoodsCode,FGR_GoodsGroupSize.SizeCode SizeName,FGT_GoodsCode.GCodeCode,FGT_Goods.GoodsCode,FGR_GoodsGroupSize.SizeName SizeName,FGT_Goods.GoodsName,FGT_Goods.Unit, \n                (case  when SYSAFEN_BuyOrderDetail.Quantity>SYSAFEN_BuyOrderDetail.RefQuantity \n            then SYSAFEN_BuyOrderDetail.Quantity-SYSAFEN_BuyOrderDetail.RefQuantity \n            else 0 end) as RefQuantityTemp \n            FROM SYSAFEN_BuyOrderDetail " +
                " left join FOT_Storage on SYSAFEN_BuyOrderDetail.StoID = FOT_Storage.StoID " +
                " left join FGT_GoodsCode on SYSAFEN_BuyOrderDetail.GCodeID = FGT_GoodsCode.GCodeID " +
                " left join FGT_Goods on FGT_Goods.GoodsID = FGT_GoodsCode.GoodsID " +
                " left join FGR_GoodsGroupSize on FGT_GoodsCode.GSizeID=FGR_GoodsGroupSize.SizeID " +
                " inner Join SYSAFEN_BuyOrderSheet on SYSAFEN_BuyOrderSheet.SheetID=SYSAFEN_BuyOrderDetail.SheetID where SYSAFEN_BuyOrderSheet.SheetID=" +
                dv["SheetID"];
            this.ds.Merge(this.da.DataSetLoad(ClientSys.User.HostName, this.DetailTableName, strSql));
        }
        
        /// <summary>
        /// Until this runs, the buttons do nothing and ticking does not propagate between sheets
        /// and lines.
        /// </summary>
        public override void LoadForm()
        {
            this.btn_Copy.Click += new System.EventHandler(this.btn_Copy_Click);
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            this.rick_IsSelect.QueryValueByCheckState += new DevExpress.XtraEditors.Controls.QueryValueByCheckStateEventHandler(this.rick_IsSelect_QueryValueByCheckState);
            this.rick_IsSelect2.QueryValueByCheckState += new DevExpress.XtraEditors.Controls.QueryValueByCheckStateEventHandler(this.rick_IsSelect2_QueryValueByCheckState);
        }
        
        /// <summary>
        /// Runs when a line checkbox is toggled and writes the new state to the focused line.
        /// </summary>
        private void rick_IsSelect2_QueryValueByCheckState(object sender, QueryValueByCheckStateEventArgs e)
        {
            try
            {
                // CheckState.Checked is 1, so Unchecked and Indeterminate both map to false.
                bool value = ((int)(e.CheckState)) == 1 ? true : false;
                string SheetID = this.gv_Main.GetDataRow(this.gv_Main.FocusedRowHandle)["SheetID"].ToString();
                System.Data.DataRow[] drs = this.ds.Tables[this.MainTableName].Select("SheetID='" + SheetID + "'");
                // The owning sheet is flagged true whatever the new line state is, so unticking a
                // line leaves its sheet selected.
                drs[0]["IsSelect"] = true;
                // Any failure, such as no focused row in either grid, is swallowed and the tick is
                // simply not recorded.
                this.gv_Detail.GetDataRow(this.gv_Detail.FocusedRowHandle)["IsSelect"] = value;
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Applies the sheet checkbox state to every line of that sheet already merged into ds; a
        /// sheet's lines only appear after it has been current at least once.
        /// </summary>
        private void rick_IsSelect_QueryValueByCheckState(object sender, QueryValueByCheckStateEventArgs e)
        {
            try
            {
                bool value = ((int)(e.CheckState)) == 1 ? true : false;
                string SheetID = this.gv_Main.GetDataRow(this.gv_Main.FocusedRowHandle)["SheetID"].ToString();
                // The SheetID is not quoted here, unlike the sheet lookup in rick_IsSelect2, so
                // this filter matches it as a number.
                System.Data.DataRow[] drs = this.ds.Tables[this.DetailTableName].Select("SheetID=" + SheetID);
                foreach (System.Data.DataRow dr in drs)
                {
                    dr["IsSelect"] = value;
                }
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Builds the WHERE clause by appending "condition and" fragments; the final location
        /// clause has no trailing "and", so it ends the chain.
        /// </summary>
        public override void Search()
        {
            try
            {
                string SQL = "Select SYSAFEN_BuyOrderSheet.*,Maker.UserName AS MakerName,Auditor.UserName AS AuditorName,BD_SaleType.Name AS SaleTypeName,BD_SaleType.Code AS SaleTypeCode,BCT_ContractMonth.MonthName,BCT_ContractMonth.MonthCode,FOT_RelatedUnit.RelName,FOT_RelatedUnit.RelCode,Detail.RefCount,Detail.RefCount,BD_SheetProperty.Code SheetPropertyCode,BD_SheetProperty.Name SheetPropertyName"
                    + " from SYSAFEN_BuyOrderSheet "
                    + " left join FOT_User AS Maker on SYSAFEN_BuyOrderSheet.MakerID = Maker.UserID "
                    + " left join FOT_User AS Auditor on SYSAFEN_BuyOrderSheet.AuditorID = Auditor.UserID "
                    + " left join BD_SaleType on SYSAFEN_BuyOrderSheet.SaleTypeID = BD_SaleType.ID "
                    + " left join BCT_ContractMonth on SYSAFEN_BuyOrderSheet.MonthID = BCT_ContractMonth.MonthID "
                    + " left join FOT_RelatedUnit on SYSAFEN_BuyOrderSheet.RelID = FOT_RelatedUnit.RelID"
                    + " left join BD_SheetProperty on BD_SheetProperty.ID=SYSAFEN_BuyOrderSheet.SheetPropertyID "
                    + " left join (select sum(RefCount) as RefCount,SheetID from SYSAFEN_BuyOrderDetail group by SheetID) "
                    + " as Detail on SYSAFEN_BuyOrderSheet.SheetID = Detail.SheetID "
                    + " where ";
                if (this.txtSheetID.Text.Trim() != "")
                {
                    // The sheet code must match exactly, while the sale type and supplier filters
                    // match names that start with the typed text; single quotes are doubled in all
                    // three.
                    SQL += " SYSAFEN_BuyOrderSheet.SheetCode='" + this.txtSheetID.Text.Trim().Replace("'", "''") + "' and ";
                }
                if (this.pceb_SaleTypeName.Text.Trim() != "")
                {
                    SQL += " BD_SaleType.Name like '" + this.pceb_SaleTypeName.Text.Trim().Replace("'", "''") + "%' and ";
                }
                if (this.pceb_RelName.Text.Trim() != "")
                {
                    SQL += " FOT_RelatedUnit.RelName like '" + this.pceb_RelName.Text.Trim().Replace("'", "''") + "%' and ";
                }
                // The values -1, 1 and 3 come from the items of icbe_Status; with -1 (all), sheets
                // with status 1 or 3 are both included, and any other value adds no status
                // condition.
                int v_Status = System.Convert.ToInt32(this.icbe_Status.EditValue);
                if (v_Status == 1 || v_Status == 3)
                {
                    SQL += " SYSAFEN_BuyOrderSheet.StatusID = " + v_Status + " and ";
                }
                else if (v_Status == -1)
                {
                    SQL += " (SYSAFEN_BuyOrderSheet.StatusID =1 or SYSAFEN_BuyOrderSheet.StatusID =3) and";
                }
                // The test is on EditValue but the SQL uses the displayed Text, so the date string
                // is passed as it appears in the editor.
                if (this.de_StartDate.EditValue != null)
                {
                    SQL += " SYSAFEN_BuyOrderSheet.SheetDate > ='" + this.de_StartDate.Text.Replace("'", "''") + "' and ";
                }
                if (this.de_EndDate.EditValue != null)
                {
                    SQL += " SYSAFEN_BuyOrderSheet.SheetDate < ='" + this.de_EndDate.Text.Replace("'", "''") + "' and ";
                }
                // Always limits results to the user's location, newest posting date first.
                SQL += " SYSAFEN_BuyOrderSheet.SheetLocID='" + ClientSys.User.LocationID + "'  order by SYSAFEN_BuyOrderSheet.AccDate desc";
                // Clearing discards all loaded sheets, lines and ticks before the new results are
                // merged.
                this.ds.Clear();
                this.ds.Merge(this.da.DataSetLoad(ClientSys.User.HostName, this.MainTableName, SQL));
            }
            catch
            {
            }
        }
        
        private void btn_Cancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        
        /// <summary>
        /// Asks first; on OK it copies every ticked sheet and line, and does nothing when no sheet
        /// is ticked.
        /// </summary>
        private void btn_Copy_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.DialogResult dtrst = System.Windows.Forms.MessageBox.Show("您确定复制单据吗?", "操作提示", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk);
            if ((dtrst == System.Windows.Forms.DialogResult.OK))
            {
                try
                {
                    // Commits the tick edits, so the rows passed on carry Unchanged state.
                    this.ds.AcceptChanges();
                    System.Data.DataRow[] Main_drs = this.ds.Tables[this.MainTableName].Select("IsSelect = true");
                    System.Data.DataRow[] Detail_drs = this.ds.Tables[this.DetailTableName].Select("IsSelect = true");
                    if ((Main_drs.Length > 0))
                    {
                        // Only the current sheet's RefCount is checked, not each ticked sheet. Any
                        // text other than exactly "0", such as "2", triggers the second prompt.
                        string _refCount = this.ds.Tables[this.MainTableName].Compute("sum(RefCount)", "SheetID=" + ((System.Data.DataRowView)(this.bsMain.Current)).Row["SheetID"]).ToString();
                        if (_refCount != "0")
                        {
                            System.Windows.Forms.DialogResult dtrst1 = System.Windows.Forms.MessageBox.Show("该单据已经复制过,要再次复制吗?", "系统提示", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            if ((dtrst1 == System.Windows.Forms.DialogResult.OK))
                            {
                                this.CopySheet(Main_drs, Detail_drs);
                            }
                        }
                        else
                        {
                            this.CopySheet(Main_drs, Detail_drs);
                        }
                    }
                }
                catch
                {
                }
            }
        }
        
        /// <summary>
        /// DataSet.Merge of row arrays creates tables shaped and named like the source tables, so
        /// the handler receives a main table and a detail table.
        /// </summary>
        private void CopySheet(System.Data.DataRow[] drsMain, System.Data.DataRow[] drsDetail)
        {
            System.Data.DataSet objDS = new System.Data.DataSet();
            objDS.Merge(drsMain);
            objDS.Merge(drsDetail);
            // The form closes only when a handler is attached; otherwise the dialog stays open and
            // nothing is copied.
            if ((SheetCopyEvent != null))
            {
                SheetCopyEvent(objDS);
                this.Close();
            }
        }
        
        /// <summary>
        /// Highlights detail rows that have already been referenced; a RefCount that cannot
        /// convert, such as DBNull, throws and leaves the default colours.
        /// </summary>
        private void gv_Detail_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            try
            {
                System.Data.DataRow dr = this.gv_Detail.GetDataRow(e.RowHandle);
                if ((System.Convert.ToInt32(dr["RefCount"]) > 0))
                {
                    e.Appearance.BackColor = System.Drawing.Color.Yellow;
                    e.Appearance.ForeColor = System.Drawing.Color.Black;
                }
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Same highlighting for sheets, using the RefCount summed per sheet in the Search query.
        /// </summary>
        private void gv_Main_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            try
            {
                System.Data.DataRow dr = this.gv_Main.GetDataRow(e.RowHandle);
                if ((System.Convert.ToInt32(dr["RefCount"]) > 0))
                {
                    e.Appearance.BackColor = System.Drawing.Color.Yellow;
                    e.Appearance.ForeColor = System.Drawing.Color.Black;
                }
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Disposes the designer container, and with it imageList1, before the base cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (((disposing
                        && (components != null))))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Docks the filter panel and gc at the top and lets gc_Detail fill the rest. ricb_StatusID
        /// turns stored StatusID values into captions, and icbe_Status only offers the values -1, 1
        /// and 3 that Search handles. The BeginInit/EndInit pairs hold back layout until all
        /// properties are set.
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
            this.colAccDate2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.rice_IsSelect2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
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
            this.colSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGoodsCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRefSheetCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAccDate = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dsEvent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Main)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricb_StatusID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Quantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rick_IsSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rice_IsSelect2)).BeginInit();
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
            // 
            // gc
            // 
            this.gc.Dock = System.Windows.Forms.DockStyle.Top;
            this.gc.EmbeddedNavigator.Name = "";
            this.gc.Location = new System.Drawing.Point(0, 56);
            this.gc.MainView = this.gv_Main;
            this.gc.Name = "gc";
            this.gc.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ricb_StatusID,
            this.rice_IsSelect2,
            this.rite_Quantity,
            this.rite_Amount,
            this.rick_IsSelect});
            this.gc.Size = new System.Drawing.Size(1011, 221);
            this.gc.TabIndex = 12;
            this.gc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_Main});
            // 
            // gv_Main
            // 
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
            this.colAccDate2});
            this.gv_Main.GridControl = this.gc;
            this.gv_Main.Images = this.imageList1;
            this.gv_Main.Name = "gv_Main";
            this.gv_Main.OptionsSelection.InvertSelection = true;
            this.gv_Main.OptionsView.ShowDetailButtons = false;
            this.gv_Main.OptionsView.ShowGroupPanel = false;
            this.gv_Main.OptionsView.ShowIndicator = false;
            this.gv_Main.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gv_Main_CustomDrawCell);
            // 
            // colSheetCode
            // 
            this.colSheetCode.Caption = "编号";
            this.colSheetCode.FieldName = "SheetCode";
            this.colSheetCode.Name = "colSheetCode";
            this.colSheetCode.OptionsColumn.ReadOnly = true;
            this.colSheetCode.Visible = true;
            this.colSheetCode.VisibleIndex = 1;
            this.colSheetCode.Width = 112;
            // 
            // colSheetDate
            // 
            this.colSheetDate.Caption = "制单日期";
            this.colSheetDate.FieldName = "SheetDate";
            this.colSheetDate.Name = "colSheetDate";
            this.colSheetDate.OptionsColumn.ReadOnly = true;
            this.colSheetDate.Visible = true;
            this.colSheetDate.VisibleIndex = 2;
            this.colSheetDate.Width = 112;
            // 
            // colRelName
            // 
            this.colRelName.Caption = "供应商";
            this.colRelName.FieldName = "RelName";
            this.colRelName.Name = "colRelName";
            this.colRelName.OptionsColumn.ReadOnly = true;
            this.colRelName.Visible = true;
            this.colRelName.VisibleIndex = 4;
            this.colRelName.Width = 103;
            // 
            // colStatusID
            // 
            this.colStatusID.Caption = "状态";
            this.colStatusID.ColumnEdit = this.ricb_StatusID;
            this.colStatusID.FieldName = "StatusID";
            this.colStatusID.Name = "colStatusID";
            this.colStatusID.OptionsColumn.ReadOnly = true;
            this.colStatusID.Visible = true;
            this.colStatusID.VisibleIndex = 5;
            this.colStatusID.Width = 103;
            // 
            // ricb_StatusID
            // 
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
            // 
            // colMakerName
            // 
            this.colMakerName.Caption = "制单人";
            this.colMakerName.FieldName = "MakerName";
            this.colMakerName.Name = "colMakerName";
            this.colMakerName.OptionsColumn.ReadOnly = true;
            this.colMakerName.Visible = true;
            this.colMakerName.VisibleIndex = 6;
            this.colMakerName.Width = 103;
            // 
            // colAuditorName
            // 
            this.colAuditorName.Caption = "审核人";
            this.colAuditorName.FieldName = "AuditorName";
            this.colAuditorName.Name = "colAuditorName";
            this.colAuditorName.OptionsColumn.ReadOnly = true;
            this.colAuditorName.Visible = true;
            this.colAuditorName.VisibleIndex = 7;
            this.colAuditorName.Width = 103;
            // 
            // colQuantity
            // 
            this.colQuantity.Caption = "数量合计";
            this.colQuantity.ColumnEdit = this.rite_Quantity;
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.OptionsColumn.ReadOnly = true;
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 8;
            this.colQuantity.Width = 103;
            // 
            // rite_Quantity
            // 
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
            // 
            // colAmount
            // 
            this.colAmount.Caption = "金额合计";
            this.colAmount.ColumnEdit = this.rite_Amount;
            this.colAmount.FieldName = "Amount";
            this.colAmount.Name = "colAmount";
            this.colAmount.OptionsColumn.ReadOnly = true;
            this.colAmount.Visible = true;
            this.colAmount.VisibleIndex = 9;
            this.colAmount.Width = 117;
            // 
            // rite_Amount
            // 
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
            // 
            // colIsSelect2
            // 
            this.colIsSelect2.ColumnEdit = this.rick_IsSelect;
            this.colIsSelect2.FieldName = "IsSelect";
            this.colIsSelect2.ImageIndex = 0;
            this.colIsSelect2.Name = "colIsSelect2";
            this.colIsSelect2.OptionsColumn.AllowSize = false;
            this.colIsSelect2.OptionsColumn.FixedWidth = true;
            this.colIsSelect2.Visible = true;
            this.colIsSelect2.VisibleIndex = 0;
            this.colIsSelect2.Width = 30;
            // 
            // rick_IsSelect
            // 
            this.rick_IsSelect.AutoHeight = false;
            this.rick_IsSelect.Name = "rick_IsSelect";
            // 
            // colAccDate2
            // 
            this.colAccDate2.Caption = "过账日期";
            this.colAccDate2.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.colAccDate2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colAccDate2.FieldName = "AccDate";
            this.colAccDate2.Name = "colAccDate2";
            this.colAccDate2.Visible = true;
            this.colAccDate2.VisibleIndex = 3;
            this.colAccDate2.Width = 121;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, "");
            // 
            // rice_IsSelect2
            // 
            this.rice_IsSelect2.AutoHeight = false;
            this.rice_IsSelect2.Name = "rice_IsSelect2";
            // 
            // panelControl2
            // 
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
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_Cancel.Appearance.Options.UseFont = true;
            this.btn_Cancel.Location = new System.Drawing.Point(899, 5);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(85, 44);
            this.btn_Cancel.TabIndex = 16;
            this.btn_Cancel.Text = "返回";
            // 
            // btn_Copy
            // 
            this.btn_Copy.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_Copy.Appearance.Options.UseFont = true;
            this.btn_Copy.Location = new System.Drawing.Point(801, 5);
            this.btn_Copy.Name = "btn_Copy";
            this.btn_Copy.Size = new System.Drawing.Size(85, 44);
            this.btn_Copy.TabIndex = 16;
            this.btn_Copy.Text = "复制";
            // 
            // pceb_RelName
            // 
            this.pceb_RelName.DataMember = "";
            this.pceb_RelName.DisplayMember = "";
            this.pceb_RelName.FieldsList = ((P001.M010.Fields[])(null));
            this.pceb_RelName.FilterString = "";
            this.pceb_RelName.InitDataSet = null;
            this.pceb_RelName.IsQuery = false;
            this.pceb_RelName.Location = new System.Drawing.Point(595, 5);
            this.pceb_RelName.Name = "pceb_RelName";
            this.pceb_RelName.PopupTypeStyle = P001.M010.PopupType.P_Form;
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
            this.pceb_RelName.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.pceb_RelName.Properties.ShowPopupCloseButton = false;
            this.pceb_RelName.Properties.ShowPopupShadow = false;
            this.pceb_RelName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.pceb_RelName.Size = new System.Drawing.Size(187, 21);
            this.pceb_RelName.TabIndex = 30;
            this.pceb_RelName.ValueList = ((System.Collections.Hashtable)(resources.GetObject("pceb_RelName.ValueList")));
            this.pceb_RelName.WhereString = "";
            // 
            // pceb_SaleTypeName
            // 
            this.pceb_SaleTypeName.DataMember = "";
            this.pceb_SaleTypeName.DisplayMember = "";
            this.pceb_SaleTypeName.FieldsList = ((P001.M010.Fields[])(null));
            this.pceb_SaleTypeName.FilterString = "";
            this.pceb_SaleTypeName.InitDataSet = null;
            this.pceb_SaleTypeName.IsQuery = false;
            this.pceb_SaleTypeName.Location = new System.Drawing.Point(337, 5);
            this.pceb_SaleTypeName.Name = "pceb_SaleTypeName";
            this.pceb_SaleTypeName.PopupTypeStyle = P001.M010.PopupType.P_Form;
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
            this.pceb_SaleTypeName.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.pceb_SaleTypeName.Properties.ShowPopupCloseButton = false;
            this.pceb_SaleTypeName.Properties.ShowPopupShadow = false;
            this.pceb_SaleTypeName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.pceb_SaleTypeName.Size = new System.Drawing.Size(187, 21);
            this.pceb_SaleTypeName.TabIndex = 30;
            this.pceb_SaleTypeName.ValueList = ((System.Collections.Hashtable)(resources.GetObject("pceb_SaleTypeName.ValueList")));
            this.pceb_SaleTypeName.WhereString = "";
            // 
            // icbe_Status
            // 
            this.icbe_Status.EditValue = 1;
            this.icbe_Status.Location = new System.Drawing.Point(595, 28);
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
            this.icbe_Status.TabIndex = 27;
            // 
            // txtSheetID
            // 
            this.txtSheetID.Location = new System.Drawing.Point(67, 5);
            this.txtSheetID.Name = "txtSheetID";
            this.txtSheetID.Size = new System.Drawing.Size(187, 21);
            this.txtSheetID.TabIndex = 14;
            // 
            // de_EndDate
            // 
            this.de_EndDate.EditValue = null;
            this.de_EndDate.Location = new System.Drawing.Point(337, 28);
            this.de_EndDate.Name = "de_EndDate";
            this.de_EndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.de_EndDate.Size = new System.Drawing.Size(187, 21);
            this.de_EndDate.TabIndex = 7;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(547, 8);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 14);
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = "供应商：";
            // 
            // de_StartDate
            // 
            this.de_StartDate.EditValue = null;
            this.de_StartDate.Location = new System.Drawing.Point(67, 28);
            this.de_StartDate.Name = "de_StartDate";
            this.de_StartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.de_StartDate.Size = new System.Drawing.Size(187, 21);
            this.de_StartDate.TabIndex = 7;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(277, 8);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 14);
            this.labelControl2.TabIndex = 6;
            this.labelControl2.Text = "销售类型：";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(535, 31);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 6;
            this.labelControl1.Text = "单据状态：";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(313, 31);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(24, 14);
            this.labelControl12.TabIndex = 6;
            this.labelControl12.Text = "到：";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(43, 31);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(24, 14);
            this.labelControl11.TabIndex = 6;
            this.labelControl11.Text = "从：";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(31, 8);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(36, 14);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "编号：";
            // 
            // gc_Detail
            // 
            this.gc_Detail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc_Detail.EmbeddedNavigator.Name = "";
            this.gc_Detail.Location = new System.Drawing.Point(0, 277);
            this.gc_Detail.MainView = this.gv_Detail;
            this.gc_Detail.Name = "gc_Detail";
            this.gc_Detail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rite_Price,
            this.rite_Discount,
            this.rite_Quantity1,
            this.rite_Amount1,
            this.rick_IsSelect2});
            this.gc_Detail.Size = new System.Drawing.Size(1011, 325);
            this.gc_Detail.TabIndex = 14;
            this.gc_Detail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_Detail});
            // 
            // gv_Detail
            // 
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
            this.colSizeName,
            this.colGoodsCode,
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
            // 
            // colGCodeCode
            // 
            this.colGCodeCode.Caption = "编码";
            this.colGCodeCode.FieldName = "GCodeCode";
            this.colGCodeCode.Name = "colGCodeCode";
            this.colGCodeCode.OptionsColumn.ReadOnly = true;
            this.colGCodeCode.Visible = true;
            this.colGCodeCode.VisibleIndex = 2;
            this.colGCodeCode.Width = 69;
            // 
            // colGoodsName
            // 
            this.colGoodsName.Caption = "描述";
            this.colGoodsName.FieldName = "GoodsName";
            this.colGoodsName.Name = "colGoodsName";
            this.colGoodsName.OptionsColumn.ReadOnly = true;
            this.colGoodsName.Visible = true;
            this.colGoodsName.VisibleIndex = 5;
            this.colGoodsName.Width = 139;
            // 
            // colUnit
            // 
            this.colUnit.Caption = "单位";
            this.colUnit.FieldName = "Unit";
            this.colUnit.Name = "colUnit";
            this.colUnit.OptionsColumn.AllowSize = false;
            this.colUnit.OptionsColumn.ReadOnly = true;
            this.colUnit.Visible = true;
            this.colUnit.VisibleIndex = 6;
            // 
            // colPrice
            // 
            this.colPrice.Caption = "零售价";
            this.colPrice.ColumnEdit = this.rite_Price;
            this.colPrice.FieldName = "Price";
            this.colPrice.Name = "colPrice";
            this.colPrice.OptionsColumn.AllowSize = false;
            this.colPrice.OptionsColumn.ReadOnly = true;
            this.colPrice.Visible = true;
            this.colPrice.VisibleIndex = 7;
            // 
            // rite_Price
            // 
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
            // 
            // colDiscount
            // 
            this.colDiscount.Caption = "折扣";
            this.colDiscount.ColumnEdit = this.rite_Discount;
            this.colDiscount.FieldName = "Discount";
            this.colDiscount.Name = "colDiscount";
            this.colDiscount.OptionsColumn.AllowSize = false;
            this.colDiscount.OptionsColumn.ReadOnly = true;
            this.colDiscount.Visible = true;
            this.colDiscount.VisibleIndex = 9;
            // 
            // rite_Discount
            // 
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
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "数量";
            this.gridColumn1.ColumnEdit = this.rite_Quantity1;
            this.gridColumn1.FieldName = "Quantity";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowSize = false;
            this.gridColumn1.OptionsColumn.ReadOnly = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 11;
            // 
            // rite_Quantity1
            // 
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
            // 
            // colDiscPrice
            // 
            this.colDiscPrice.Caption = "净价格";
            this.colDiscPrice.ColumnEdit = this.rite_Price;
            this.colDiscPrice.FieldName = "DiscPrice";
            this.colDiscPrice.Name = "colDiscPrice";
            this.colDiscPrice.OptionsColumn.AllowSize = false;
            this.colDiscPrice.OptionsColumn.ReadOnly = true;
            this.colDiscPrice.Visible = true;
            this.colDiscPrice.VisibleIndex = 10;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "小计";
            this.gridColumn2.ColumnEdit = this.rite_Amount1;
            this.gridColumn2.FieldName = "Amount";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowSize = false;
            this.gridColumn2.OptionsColumn.ReadOnly = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 12;
            this.gridColumn2.Width = 70;
            // 
            // rite_Amount1
            // 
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
            // 
            // colShowOrder
            // 
            this.colShowOrder.Caption = "序号";
            this.colShowOrder.FieldName = "ShowOrder";
            this.colShowOrder.Name = "colShowOrder";
            this.colShowOrder.OptionsColumn.ReadOnly = true;
            this.colShowOrder.Visible = true;
            this.colShowOrder.VisibleIndex = 1;
            this.colShowOrder.Width = 42;
            // 
            // colIsSelect
            // 
            this.colIsSelect.ColumnEdit = this.rick_IsSelect2;
            this.colIsSelect.FieldName = "IsSelect";
            this.colIsSelect.ImageIndex = 0;
            this.colIsSelect.Name = "colIsSelect";
            this.colIsSelect.OptionsColumn.AllowSize = false;
            this.colIsSelect.OptionsColumn.FixedWidth = true;
            this.colIsSelect.Visible = true;
            this.colIsSelect.VisibleIndex = 0;
            this.colIsSelect.Width = 30;
            // 
            // rick_IsSelect2
            // 
            this.rick_IsSelect2.AutoHeight = false;
            this.rick_IsSelect2.Name = "rick_IsSelect2";
            // 
            // colRefCount
            // 
            this.colRefCount.Caption = "引用次数";
            this.colRefCount.FieldName = "RefCount";
            this.colRefCount.Name = "colRefCount";
            this.colRefCount.OptionsColumn.ReadOnly = true;
            this.colRefCount.Visible = true;
            this.colRefCount.VisibleIndex = 13;
            this.colRefCount.Width = 80;
            // 
            // colRefQunantity
            // 
            this.colRefQunantity.Caption = "引用数量";
            this.colRefQunantity.ColumnEdit = this.rite_Quantity1;
            this.colRefQunantity.FieldName = "RefQuantity";
            this.colRefQunantity.Name = "colRefQunantity";
            this.colRefQunantity.OptionsColumn.ReadOnly = true;
            this.colRefQunantity.Visible = true;
            this.colRefQunantity.VisibleIndex = 14;
            this.colRefQunantity.Width = 84;
            // 
            // colRefCount3
            // 
            this.colRefCount3.Caption = "本次引用数量";
            this.colRefCount3.ColumnEdit = this.rite_Quantity1;
            this.colRefCount3.FieldName = "RefQuantityTemp";
            this.colRefCount3.Name = "colRefCount3";
            this.colRefCount3.OptionsColumn.ReadOnly = true;
            this.colRefCount3.Visible = true;
            this.colRefCount3.VisibleIndex = 16;
            // 
            // colSizeName
            // 
            this.colSizeName.Caption = "尺寸";
            this.colSizeName.FieldName = "SizeName";
            this.colSizeName.Name = "colSizeName";
            this.colSizeName.OptionsColumn.ReadOnly = true;
            this.colSizeName.Visible = true;
            this.colSizeName.VisibleIndex = 4;
            // 
            // colGoodsCode
            // 
            this.colGoodsCode.Caption = "款号";
            this.colGoodsCode.FieldName = "GoodsCode";
            this.colGoodsCode.Name = "colGoodsCode";
            this.colGoodsCode.OptionsColumn.ReadOnly = true;
            this.colGoodsCode.Visible = true;
            this.colGoodsCode.VisibleIndex = 3;
            // 
            // colRefSheetCode
            // 
            this.colRefSheetCode.Caption = "引用单据";
            this.colRefSheetCode.FieldName = "RefSheetCode";
            this.colRefSheetCode.Name = "colRefSheetCode";
            this.colRefSheetCode.OptionsColumn.ReadOnly = true;
            this.colRefSheetCode.Visible = true;
            this.colRefSheetCode.VisibleIndex = 15;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "成本价";
            this.gridColumn3.ColumnEdit = this.rite_Price;
            this.gridColumn3.FieldName = "CostPrice";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 8;
            // 
            // colAccDate
            // 
            this.colAccDate.Caption = "过账日期";
            this.colAccDate.FieldName = "AccDate";
            this.colAccDate.Name = "colAccDate";
            this.colAccDate.OptionsColumn.ReadOnly = true;
            this.colAccDate.Visible = true;
            this.colAccDate.VisibleIndex = 4;
            this.colAccDate.Width = 75102;
            // 
            // F003
            // 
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
            ((System.ComponentModel.ISupportInitialize)(this.rice_IsSelect2)).EndInit();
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
    }
}
