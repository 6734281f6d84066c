namespace P040.M030
{
    partial class F003
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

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
            this.colIsSelecet = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rick_IsSelect = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colAccDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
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
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dsEvent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Main)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricb_StatusID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Quantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rick_IsSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Price)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Discount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Quantity1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rick_IsSelect2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_RelName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_SaleTypeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_Status.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSheetID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_EndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_StartDate.Properties)).BeginInit();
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
            this.rite_Quantity,
            this.rite_Amount,
            this.rick_IsSelect});
            this.gc.Size = new System.Drawing.Size(1011, 254);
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
            this.colIsSelecet,
            this.colAccDate});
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
            // colIsSelecet
            // 
            this.colIsSelecet.Caption = "IsSelect";
            this.colIsSelecet.ColumnEdit = this.rick_IsSelect;
            this.colIsSelecet.FieldName = "IsSelect";
            this.colIsSelecet.ImageIndex = 0;
            this.colIsSelecet.Name = "colIsSelecet";
            this.colIsSelecet.OptionsColumn.AllowSize = false;
            this.colIsSelecet.OptionsColumn.FixedWidth = true;
            this.colIsSelecet.Visible = true;
            this.colIsSelecet.VisibleIndex = 0;
            this.colIsSelecet.Width = 30;
            // 
            // rick_IsSelect
            // 
            this.rick_IsSelect.AutoHeight = false;
            this.rick_IsSelect.Name = "rick_IsSelect";
            // 
            // colAccDate
            // 
            this.colAccDate.Caption = "过账日期";
            this.colAccDate.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.colAccDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colAccDate.FieldName = "AccDate";
            this.colAccDate.Name = "colAccDate";
            this.colAccDate.Visible = true;
            this.colAccDate.VisibleIndex = 3;
            this.colAccDate.Width = 121;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, "");
            // 
            // gc_Detail
            // 
            this.gc_Detail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc_Detail.EmbeddedNavigator.Name = "";
            this.gc_Detail.Location = new System.Drawing.Point(0, 310);
            this.gc_Detail.MainView = this.gv_Detail;
            this.gc_Detail.Name = "gc_Detail";
            this.gc_Detail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rite_Price,
            this.rite_Discount,
            this.rite_Quantity1,
            this.rite_Amount1,
            this.rick_IsSelect2});
            this.gc_Detail.Size = new System.Drawing.Size(1011, 292);
            this.gc_Detail.TabIndex = 15;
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
            // 
            // colGCodeCode
            // 
            this.colGCodeCode.Caption = "条码";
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
            // colGoodsCode
            // 
            this.colGoodsCode.Caption = "款号";
            this.colGoodsCode.FieldName = "GoodsCode";
            this.colGoodsCode.Name = "colGoodsCode";
            this.colGoodsCode.OptionsColumn.ReadOnly = true;
            this.colGoodsCode.Visible = true;
            this.colGoodsCode.VisibleIndex = 3;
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
            // colRefSheetCode
            // 
            this.colRefSheetCode.Caption = "引用单据";
            this.colRefSheetCode.FieldName = "RefSheetCode";
            this.colRefSheetCode.Name = "colRefSheetCode";
            this.colRefSheetCode.OptionsColumn.ReadOnly = true;
            this.colRefSheetCode.Visible = true;
            this.colRefSheetCode.VisibleIndex = 15;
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
            this.btn_Cancel.Location = new System.Drawing.Point(897, 4);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(85, 44);
            this.btn_Cancel.TabIndex = 41;
            this.btn_Cancel.Text = "返回";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Copy
            // 
            this.btn_Copy.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_Copy.Appearance.Options.UseFont = true;
            this.btn_Copy.Location = new System.Drawing.Point(799, 4);
            this.btn_Copy.Name = "btn_Copy";
            this.btn_Copy.Size = new System.Drawing.Size(85, 44);
            this.btn_Copy.TabIndex = 40;
            this.btn_Copy.Text = "复制";
            // 
            // pceb_RelName
            // 
            this.pceb_RelName.DataMember = "";
            this.pceb_RelName.DisplayMember = "";
            this.pceb_RelName.FieldsList = null;
            this.pceb_RelName.FilterString = "";
            this.pceb_RelName.InitDataSet = null;
            this.pceb_RelName.IsQuery = false;
            this.pceb_RelName.Location = new System.Drawing.Point(593, 4);
            this.pceb_RelName.Name = "pceb_RelName";
            this.pceb_RelName.PopupTypeStyle = P001.M010.PopupType.StyleDefault;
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
            this.pceb_RelName.TabIndex = 43;
            this.pceb_RelName.ValueList = ((System.Collections.Hashtable)(resources.GetObject("pceb_RelName.ValueList")));
            this.pceb_RelName.WhereString = "";
            // 
            // pceb_SaleTypeName
            // 
            this.pceb_SaleTypeName.DataMember = "";
            this.pceb_SaleTypeName.DisplayMember = "";
            this.pceb_SaleTypeName.FieldsList = null;
            this.pceb_SaleTypeName.FilterString = "";
            this.pceb_SaleTypeName.InitDataSet = null;
            this.pceb_SaleTypeName.IsQuery = false;
            this.pceb_SaleTypeName.Location = new System.Drawing.Point(335, 4);
            this.pceb_SaleTypeName.Name = "pceb_SaleTypeName";
            this.pceb_SaleTypeName.PopupTypeStyle = P001.M010.PopupType.StyleDefault;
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
            this.pceb_SaleTypeName.TabIndex = 44;
            this.pceb_SaleTypeName.ValueList = ((System.Collections.Hashtable)(resources.GetObject("pceb_SaleTypeName.ValueList")));
            this.pceb_SaleTypeName.WhereString = "";
            // 
            // icbe_Status
            // 
            this.icbe_Status.EditValue = 1;
            this.icbe_Status.Location = new System.Drawing.Point(593, 27);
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
            this.icbe_Status.TabIndex = 42;
            // 
            // txtSheetID
            // 
            this.txtSheetID.Location = new System.Drawing.Point(65, 4);
            this.txtSheetID.Name = "txtSheetID";
            this.txtSheetID.Size = new System.Drawing.Size(187, 21);
            this.txtSheetID.TabIndex = 39;
            // 
            // de_EndDate
            // 
            this.de_EndDate.EditValue = null;
            this.de_EndDate.Location = new System.Drawing.Point(335, 27);
            this.de_EndDate.Name = "de_EndDate";
            this.de_EndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.de_EndDate.Size = new System.Drawing.Size(187, 21);
            this.de_EndDate.TabIndex = 38;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(545, 7);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 14);
            this.labelControl3.TabIndex = 33;
            this.labelControl3.Text = "供应商：";
            // 
            // de_StartDate
            // 
            this.de_StartDate.EditValue = null;
            this.de_StartDate.Location = new System.Drawing.Point(65, 27);
            this.de_StartDate.Name = "de_StartDate";
            this.de_StartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.de_StartDate.Size = new System.Drawing.Size(187, 21);
            this.de_StartDate.TabIndex = 37;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(275, 7);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 14);
            this.labelControl2.TabIndex = 32;
            this.labelControl2.Text = "销售类型：";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(533, 30);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 31;
            this.labelControl1.Text = "单据状态：";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(311, 30);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(24, 14);
            this.labelControl12.TabIndex = 36;
            this.labelControl12.Text = "到：";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(41, 30);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(24, 14);
            this.labelControl11.TabIndex = 35;
            this.labelControl11.Text = "从：";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(29, 7);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(36, 14);
            this.labelControl4.TabIndex = 34;
            this.labelControl4.Text = "编号：";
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
            ((System.ComponentModel.ISupportInitialize)(this.gc_Detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Price)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Discount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Quantity1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rick_IsSelect2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_RelName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_SaleTypeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_Status.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSheetID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_EndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_StartDate.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gc;
        private DevExpress.XtraGrid.Views.Grid.GridView gv_Main;
        private DevExpress.XtraGrid.Columns.GridColumn colSheetCode;
        private DevExpress.XtraGrid.Columns.GridColumn colSheetDate;
        private DevExpress.XtraGrid.Columns.GridColumn colRelName;
        private DevExpress.XtraGrid.Columns.GridColumn colStatusID;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ricb_StatusID;
        private DevExpress.XtraGrid.Columns.GridColumn colMakerName;
        private DevExpress.XtraGrid.Columns.GridColumn colAuditorName;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraGrid.GridControl gc_Detail;
        private DevExpress.XtraGrid.Views.Grid.GridView gv_Detail;
        private DevExpress.XtraGrid.Columns.GridColumn colGCodeCode;
        private DevExpress.XtraGrid.Columns.GridColumn colGoodsName;
        private DevExpress.XtraGrid.Columns.GridColumn colUnit;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscount;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscPrice;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn colShowOrder;
        private DevExpress.XtraGrid.Columns.GridColumn colIsSelect;
        private DevExpress.XtraGrid.Columns.GridColumn colRefCount;
        private DevExpress.XtraGrid.Columns.GridColumn colRefQunantity;
        private DevExpress.XtraGrid.Columns.GridColumn colRefCount3;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraGrid.Columns.GridColumn colIsSelecet;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton btn_Cancel;
        private DevExpress.XtraEditors.SimpleButton btn_Copy;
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
        private P001.M080.RepositoryItemTextEditDecimal rite_Quantity;
        private P001.M080.RepositoryItemTextEditDecimal rite_Amount;
        private P001.M080.RepositoryItemTextEditDecimal rite_Price;
        private P001.M080.RepositoryItemTextEditDecimal rite_Discount;
        private P001.M080.RepositoryItemTextEditDecimal rite_Quantity1;
        private P001.M080.RepositoryItemTextEditDecimal rite_Amount1;
        private DevExpress.XtraGrid.Columns.GridColumn colGoodsCode;
        private DevExpress.XtraGrid.Columns.GridColumn colSizeName;
        private DevExpress.XtraGrid.Columns.GridColumn colRefSheetCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rick_IsSelect;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rick_IsSelect2;
        private DevExpress.XtraGrid.Columns.GridColumn colAccDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
    }
}
