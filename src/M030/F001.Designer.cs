using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using HX.PublicModule;
using P001;
using P001.M010;
using P001.M030;
using P001.M080;

namespace P040.M030
{
    public partial class F001 : FormBase
    {
        /// <summary>
        /// Builds the form layout. Each BeginInit or SuspendLayout here needs its matching EndInit
        /// or ResumeLayout at the end.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var componentResourceManager = new ComponentResourceManager(typeof (F001));
            gc_Detail = new DevExpress.XtraGrid.GridControl();
            cms = new ContextMenuStrip(components);
            导出ExcelToolStripMenuItem = new ToolStripMenuItem();
            gv_Detail = new DevExpress.XtraGrid.Views.Grid.GridView();
            colGCodeCode = new GridColumn();
            popbtn_GCodeCode = new RepositoryItemButtonEditBase();
            colGoodsName = new GridColumn();
            colUnit = new GridColumn();
            colPrice = new GridColumn();
            rite_Price = new RepositoryItemTextEditDecimal();
            colDiscount = new GridColumn();
            rite_UseQuantity = new RepositoryItemTextEditDecimal();
            colQuantity = new GridColumn();
            rite_Quantity = new RepositoryItemTextEditDecimal();
            colStoName = new GridColumn();
            colShowOrder = new GridColumn();
            colDiscPrice = new GridColumn();
            colAmount = new GridColumn();
            rite_Amount = new RepositoryItemTextEditDecimal();
            colEasy = new GridColumn();
            btn_Easy = new RepositoryItemButtonEdit();
            colGoodsCode = new GridColumn();
            colSizeName = new GridColumn();
            colStoCode = new GridColumn();
            pceb_Storage = new P001.M010.RepositoryItemPopupContainerEditBase();
            colRefCount = new GridColumn();
            colRefSheetTypeID = new GridColumn();
            colSheetCode = new GridColumn();
            colRefQuantity = new GridColumn();
            colUseQuantity = new GridColumn();
            gridColumn3 = new GridColumn();
            pc_Main = new DevExpress.XtraEditors.PanelControl();
            labelControl8 = new DevExpress.XtraEditors.LabelControl();
            txtSheetPropertyName = new DevExpress.XtraEditors.TextEdit();
            pceb_SheetProperty = new P001.M010.PopupContainerEditBase();
            txt_MonthName = new DevExpress.XtraEditors.TextEdit();
            txt_SaleTypeName = new DevExpress.XtraEditors.TextEdit();
            txt_RelName = new DevExpress.XtraEditors.TextEdit();
            pceb_ContactPerson = new P001.M010.PopupContainerEditBase();
            pceb_Address = new P001.M010.PopupContainerEditBase();
            pceb_RelName = new P001.M010.PopupContainerEditBase();
            pceb_MonthName = new P001.M010.PopupContainerEditBase();
            pceb_SaleTypeName = new P001.M010.PopupContainerEditBase();
            txt_MyRef = new DevExpress.XtraEditors.TextEdit();
            txt_Remark = new DevExpress.XtraEditors.TextEdit();
            txt_YourRef = new DevExpress.XtraEditors.TextEdit();
            txt_AuditorName = new DevExpress.XtraEditors.TextEdit();
            txt_MakerName = new DevExpress.XtraEditors.TextEdit();
            icbe_Status = new DevExpress.XtraEditors.ImageComboBoxEdit();
            de_PeriodDate = new DevExpress.XtraEditors.DateEdit();
            de_SheetDate = new DevExpress.XtraEditors.DateEdit();
            labelControl14 = new DevExpress.XtraEditors.LabelControl();
            labelControl13 = new DevExpress.XtraEditors.LabelControl();
            labelControl15 = new DevExpress.XtraEditors.LabelControl();
            labelControl10 = new DevExpress.XtraEditors.LabelControl();
            labelControl11 = new DevExpress.XtraEditors.LabelControl();
            labelControl7 = new DevExpress.XtraEditors.LabelControl();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            txt_SheetCode = new DevExpress.XtraEditors.ButtonEdit();
            txt_Description = new DevExpress.XtraEditors.TextEdit();
            labelControl16 = new DevExpress.XtraEditors.LabelControl();
            ce_IsConfirm = new DevExpress.XtraEditors.CheckEdit();
            pop_Func = new DevExpress.XtraEditors.PopupContainerControl();
            btnRefUseQuantity = new DevExpress.XtraEditors.SimpleButton();
            btnDocPrint = new DevExpress.XtraEditors.SimpleButton();
            btnPrintView = new DevExpress.XtraEditors.SimpleButton();
            btn_ClearStyle = new DevExpress.XtraEditors.SimpleButton();
            btn_Discount = new DevExpress.XtraEditors.SimpleButton();
            btn_IsComplete = new DevExpress.XtraEditors.SimpleButton();
            btn_Clear = new DevExpress.XtraEditors.SimpleButton();
            btn_Cancel = new DevExpress.XtraEditors.SimpleButton();
            btn_ResetStorage = new DevExpress.XtraEditors.SimpleButton();
            btn_UndoCancel = new DevExpress.XtraEditors.SimpleButton();
            btn_Tracking = new DevExpress.XtraEditors.SimpleButton();
            btn_ViewError = new DevExpress.XtraEditors.SimpleButton();
            btn_ViewEvent = new DevExpress.XtraEditors.SimpleButton();
            btn_DeleteZero = new DevExpress.XtraEditors.SimpleButton();
            btn_ResetNO = new DevExpress.XtraEditors.SimpleButton();
            pop_Send = new DevExpress.XtraEditors.PopupContainerControl();
            btn_Batch = new DevExpress.XtraEditors.SimpleButton();
            btn_SendFromSto = new DevExpress.XtraEditors.SimpleButton();
            btn_SendFromCase = new DevExpress.XtraEditors.SimpleButton();
            btn_SendFromGoods = new DevExpress.XtraEditors.SimpleButton();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            btn_UndoOK = new DevExpress.XtraEditors.SimpleButton();
            btn_Copy = new DevExpress.XtraEditors.SimpleButton();
            btn_Func = new DevExpress.XtraEditors.PopupContainerEdit();
            btn_Send = new DevExpress.XtraEditors.PopupContainerEdit();
            btn_Print = new DevExpress.XtraEditors.SimpleButton();
            btn_OK = new DevExpress.XtraEditors.SimpleButton();
            btn_SizeView = new DevExpress.XtraEditors.SimpleButton();
            gridColumn1 = new GridColumn();
            gridColumn2 = new GridColumn();
            ((ISupportInitialize) dsEvent).BeginInit();
            ((ISupportInitialize) dsImport).BeginInit();
            ((ISupportInitialize) gc_Detail).BeginInit();
            cms.SuspendLayout();
            ((ISupportInitialize) gv_Detail).BeginInit();
            ((ISupportInitialize) popbtn_GCodeCode).BeginInit();
            ((ISupportInitialize) rite_Price).BeginInit();
            ((ISupportInitialize) rite_UseQuantity).BeginInit();
            ((ISupportInitialize) rite_Quantity).BeginInit();
            ((ISupportInitialize) rite_Amount).BeginInit();
            ((ISupportInitialize) btn_Easy).BeginInit();
            ((ISupportInitialize) pceb_Storage).BeginInit();
            ((ISupportInitialize) pc_Main).BeginInit();
            pc_Main.SuspendLayout();
            ((ISupportInitialize) txtSheetPropertyName.Properties).BeginInit();
            ((ISupportInitialize) pceb_SheetProperty.Properties).BeginInit();
            ((ISupportInitialize) txt_MonthName.Properties).BeginInit();
            ((ISupportInitialize) txt_SaleTypeName.Properties).BeginInit();
            ((ISupportInitialize) txt_RelName.Properties).BeginInit();
            ((ISupportInitialize) pceb_ContactPerson.Properties).BeginInit();
            ((ISupportInitialize) pceb_Address.Properties).BeginInit();
            ((ISupportInitialize) pceb_RelName.Properties).BeginInit();
            ((ISupportInitialize) pceb_MonthName.Properties).BeginInit();
            ((ISupportInitialize) pceb_SaleTypeName.Properties).BeginInit();
            ((ISupportInitialize) txt_MyRef.Properties).BeginInit();
            ((ISupportInitialize) txt_Remark.Properties).BeginInit();
            ((ISupportInitialize) txt_YourRef.Properties).BeginInit();
            ((ISupportInitialize) txt_AuditorName.Properties).BeginInit();
            ((ISupportInitialize) txt_MakerName.Properties).BeginInit();
            ((ISupportInitialize) icbe_Status.Properties).BeginInit();
            ((ISupportInitialize) de_PeriodDate.Properties).BeginInit();
            ((ISupportInitialize) de_SheetDate.Properties).BeginInit();
            ((ISupportInitialize) txt_SheetCode.Properties).BeginInit();
            ((ISupportInitialize) txt_Description.Properties).BeginInit();
            ((ISupportInitialize) ce_IsConfirm.Properties).BeginInit();
            ((ISupportInitialize) pop_Func).BeginInit();
            pop_Func.SuspendLayout();
            ((ISupportInitialize) pop_Send).BeginInit();
            pop_Send.SuspendLayout();
            ((ISupportInitialize) panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((ISupportInitialize) btn_Func.Properties).BeginInit();
            ((ISupportInitialize) btn_Send.Properties).BeginInit();
            SuspendLayout();
            // 
            // gc_Detail
            // 
            gc_Detail.ContextMenuStrip = cms;
            gc_Detail.Dock = DockStyle.Fill;
            gc_Detail.EmbeddedNavigator.Name = "";
            gc_Detail.Location = new Point(0, 102);
            gc_Detail.MainView = gv_Detail;
            gc_Detail.Name = "gc_Detail";
            gc_Detail.RepositoryItems.AddRange(new RepositoryItem[] {
            btn_Easy,
            pceb_Storage,
            popbtn_GCodeCode,
            rite_Quantity,
            rite_Price,
            rite_UseQuantity,
            rite_Amount});
            gc_Detail.Size = new Size(1012, 409);
            gc_Detail.TabIndex = 13;
            gc_Detail.ViewCollection.AddRange(new BaseView[] {
            gv_Detail});
            // 
            // cms
            // 
            cms.Items.AddRange(new ToolStripItem[] {
            导出ExcelToolStripMenuItem});
            cms.Name = "cms";
            cms.Size = new Size(130, 26);
            // 
            // 导出ExcelToolStripMenuItem
            // 
            导出ExcelToolStripMenuItem.Name = "导出ExcelToolStripMenuItem";
            导出ExcelToolStripMenuItem.Size = new Size(129, 22);
            导出ExcelToolStripMenuItem.Text = "导出Excel";
            导出ExcelToolStripMenuItem.Click += 导出ExcelToolStripMenuItem_Click;
            // 
            // gv_Detail
            // 
            gv_Detail.Appearance.HeaderPanel.Options.UseTextOptions = true;
            gv_Detail.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            gv_Detail.Columns.AddRange(new GridColumn[] {
            colGCodeCode,
            colGoodsName,
            colUnit,
            colPrice,
            colDiscount,
            colQuantity,
            colStoName,
            colShowOrder,
            colDiscPrice,
            colAmount,
            colEasy,
            colGoodsCode,
            colSizeName,
            colStoCode,
            colRefCount,
            colRefSheetTypeID,
            colSheetCode,
            colRefQuantity,
            colUseQuantity,
            gridColumn3});
            gv_Detail.GridControl = gc_Detail;
            gv_Detail.Name = "gv_Detail";
            gv_Detail.OptionsNavigation.EnterMoveNextColumn = true;
            gv_Detail.OptionsNavigation.UseTabKey = false;
            gv_Detail.OptionsSelection.InvertSelection = true;
            gv_Detail.OptionsView.ShowDetailButtons = false;
            gv_Detail.OptionsView.ShowFooter = true;
            gv_Detail.OptionsView.ShowGroupPanel = false;
            gv_Detail.OptionsView.ShowIndicator = false;
            // 
            // colGCodeCode
            // 
            colGCodeCode.Caption = "条码";
            colGCodeCode.ColumnEdit = popbtn_GCodeCode;
            colGCodeCode.FieldName = "GCodeCode";
            colGCodeCode.Name = "colGCodeCode";
            colGCodeCode.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            colGCodeCode.Visible = true;
            colGCodeCode.VisibleIndex = 1;
            colGCodeCode.Width = 80;
            // 
            // popbtn_GCodeCode
            // 
            popbtn_GCodeCode.AutoHeight = false;
            popbtn_GCodeCode.Buttons.AddRange(new[] {
            new EditorButton()});
            popbtn_GCodeCode.DataMember = "";
            popbtn_GCodeCode.FieldsList = null;
            popbtn_GCodeCode.Name = "popbtn_GCodeCode";
            popbtn_GCodeCode.PopupTypeStyle = PopupFormType.File;
            // 
            // colGoodsName
            // 
            colGoodsName.Caption = "描述";
            colGoodsName.FieldName = "GoodsName";
            colGoodsName.Name = "colGoodsName";
            colGoodsName.OptionsColumn.ReadOnly = true;
            colGoodsName.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            colGoodsName.Visible = true;
            colGoodsName.VisibleIndex = 4;
            colGoodsName.Width = 66;
            // 
            // colUnit
            // 
            colUnit.Caption = "单位";
            colUnit.FieldName = "Unit";
            colUnit.Name = "colUnit";
            colUnit.OptionsColumn.ReadOnly = true;
            colUnit.Visible = true;
            colUnit.VisibleIndex = 7;
            colUnit.Width = 87;
            // 
            // colPrice
            // 
            colPrice.Caption = "价格";
            colPrice.ColumnEdit = rite_Price;
            colPrice.FieldName = "Price";
            colPrice.Name = "colPrice";
            colPrice.OptionsColumn.ReadOnly = true;
            colPrice.Visible = true;
            colPrice.VisibleIndex = 8;
            colPrice.Width = 77;
            // 
            // rite_Price
            // 
            rite_Price.Appearance.Options.UseTextOptions = true;
            rite_Price.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            rite_Price.AutoHeight = false;
            rite_Price.DecimalType = "";
            rite_Price.Dot = -1;
            rite_Price.Mask.EditMask = "f2";
            rite_Price.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            rite_Price.Mask.UseMaskAsDisplayFormat = true;
            rite_Price.MaskType = "f";
            rite_Price.Name = "rite_Price";
            rite_Price.Rounding = "A";
            // 
            // colDiscount
            // 
            colDiscount.Caption = "折扣";
            colDiscount.ColumnEdit = rite_UseQuantity;
            colDiscount.FieldName = "Discount";
            colDiscount.Name = "colDiscount";
            colDiscount.Visible = true;
            colDiscount.VisibleIndex = 6;
            colDiscount.Width = 67;
            // 
            // rite_UseQuantity
            // 
            rite_UseQuantity.Appearance.Options.UseTextOptions = true;
            rite_UseQuantity.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            rite_UseQuantity.AutoHeight = false;
            rite_UseQuantity.DecimalType = "";
            rite_UseQuantity.Dot = -1;
            rite_UseQuantity.Mask.EditMask = "f2";
            rite_UseQuantity.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            rite_UseQuantity.Mask.UseMaskAsDisplayFormat = true;
            rite_UseQuantity.MaskType = "f";
            rite_UseQuantity.Name = "rite_UseQuantity";
            rite_UseQuantity.Rounding = "A";
            // 
            // colQuantity
            // 
            colQuantity.Caption = "数量";
            colQuantity.ColumnEdit = rite_Quantity;
            colQuantity.FieldName = "Quantity";
            colQuantity.Name = "colQuantity";
            colQuantity.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            colQuantity.Visible = true;
            colQuantity.VisibleIndex = 5;
            colQuantity.Width = 59;
            // 
            // rite_Quantity
            // 
            rite_Quantity.Appearance.Options.UseTextOptions = true;
            rite_Quantity.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            rite_Quantity.AutoHeight = false;
            rite_Quantity.DecimalType = "";
            rite_Quantity.Dot = -1;
            rite_Quantity.Mask.EditMask = "f2";
            rite_Quantity.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            rite_Quantity.Mask.UseMaskAsDisplayFormat = true;
            rite_Quantity.MaskType = "f";
            rite_Quantity.Name = "rite_Quantity";
            rite_Quantity.Rounding = "A";
            // 
            // colStoName
            // 
            colStoName.Caption = "仓库";
            colStoName.FieldName = "StoName";
            colStoName.Name = "colStoName";
            colStoName.OptionsColumn.ReadOnly = true;
            colStoName.Visible = true;
            colStoName.VisibleIndex = 12;
            colStoName.Width = 150;
            // 
            // colShowOrder
            // 
            colShowOrder.AppearanceCell.Options.UseTextOptions = true;
            colShowOrder.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            colShowOrder.Caption = "序号";
            colShowOrder.FieldName = "ShowOrder";
            colShowOrder.Name = "colShowOrder";
            colShowOrder.OptionsColumn.FixedWidth = true;
            colShowOrder.OptionsColumn.ReadOnly = true;
            colShowOrder.SummaryItem.DisplayFormat = "Count:";
            colShowOrder.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            colShowOrder.Visible = true;
            colShowOrder.VisibleIndex = 0;
            colShowOrder.Width = 48;
            // 
            // colDiscPrice
            // 
            colDiscPrice.Caption = "净价格";
            colDiscPrice.ColumnEdit = rite_Price;
            colDiscPrice.FieldName = "DiscPrice";
            colDiscPrice.Name = "colDiscPrice";
            colDiscPrice.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            colDiscPrice.Visible = true;
            colDiscPrice.VisibleIndex = 9;
            colDiscPrice.Width = 74;
            // 
            // colAmount
            // 
            colAmount.Caption = "小计";
            colAmount.ColumnEdit = rite_Amount;
            colAmount.FieldName = "Amount";
            colAmount.Name = "colAmount";
            colAmount.OptionsColumn.ReadOnly = true;
            colAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            colAmount.Visible = true;
            colAmount.VisibleIndex = 10;
            colAmount.Width = 61;
            // 
            // rite_Amount
            // 
            rite_Amount.Appearance.Options.UseTextOptions = true;
            rite_Amount.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            rite_Amount.AutoHeight = false;
            rite_Amount.DecimalType = "";
            rite_Amount.Dot = -1;
            rite_Amount.Mask.EditMask = "f2";
            rite_Amount.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            rite_Amount.Mask.UseMaskAsDisplayFormat = true;
            rite_Amount.MaskType = "f";
            rite_Amount.Name = "rite_Amount";
            rite_Amount.Rounding = "A";
            // 
            // colEasy
            // 
            colEasy.ColumnEdit = btn_Easy;
            colEasy.Name = "colEasy";
            colEasy.OptionsColumn.AllowSize = false;
            colEasy.OptionsColumn.FixedWidth = true;
            colEasy.Visible = true;
            colEasy.VisibleIndex = 13;
            colEasy.Width = 25;
            // 
            // btn_Easy
            // 
            btn_Easy.AutoHeight = false;
            btn_Easy.Buttons.AddRange(new[] {
            new EditorButton(ButtonPredefines.Up)});
            btn_Easy.Name = "btn_Easy";
            btn_Easy.TextEditStyle = TextEditStyles.HideTextEditor;
            // 
            // colGoodsCode
            // 
            colGoodsCode.Caption = "款号";
            colGoodsCode.FieldName = "GoodsCode";
            colGoodsCode.Name = "colGoodsCode";
            colGoodsCode.OptionsColumn.ReadOnly = true;
            colGoodsCode.Visible = true;
            colGoodsCode.VisibleIndex = 2;
            colGoodsCode.Width = 56;
            // 
            // colSizeName
            // 
            colSizeName.Caption = "尺寸";
            colSizeName.FieldName = "SizeName";
            colSizeName.Name = "colSizeName";
            colSizeName.OptionsColumn.ReadOnly = true;
            colSizeName.Visible = true;
            colSizeName.VisibleIndex = 3;
            colSizeName.Width = 56;
            // 
            // colStoCode
            // 
            colStoCode.Caption = "仓库编码";
            colStoCode.ColumnEdit = pceb_Storage;
            colStoCode.FieldName = "StoCode";
            colStoCode.Name = "colStoCode";
            colStoCode.Visible = true;
            colStoCode.VisibleIndex = 11;
            colStoCode.Width = 117;
            // 
            // pceb_Storage
            // 
            pceb_Storage.AutoHeight = false;
            pceb_Storage.Buttons.AddRange(new[] {
            new EditorButton(ButtonPredefines.Combo)});
            pceb_Storage.CloseUpKey = new DevExpress.Utils.KeyShortcut(Keys.F9);
            pceb_Storage.DataMember = "";
            pceb_Storage.FieldsList = null;
            pceb_Storage.FilterString = "";
            pceb_Storage.InitDataset = null;
            pceb_Storage.IsQuery = false;
            pceb_Storage.Name = "pceb_Storage";
            pceb_Storage.PopupSizeable = false;
            pceb_Storage.PopupTypeStyle = PopupType.Storage;
            pceb_Storage.Rollback = true;
            ((RepositoryItemPopupBase) pceb_Storage).ShowDropDown = ShowDropDown.DoubleClick;
            pceb_Storage.ShowPopupCloseButton = false;
            ((RepositoryItemPopupBase) pceb_Storage).ShowPopupShadow = false;
            pceb_Storage.TextEditStyle = TextEditStyles.Standard;
            pceb_Storage.ValueList = (Hashtable) componentResourceManager.GetObject("pceb_Storage.ValueList");
            pceb_Storage.WhereString = "";
            // 
            // colRefCount
            // 
            colRefCount.Caption = "引用次数";
            colRefCount.FieldName = "RefCount";
            colRefCount.Name = "colRefCount";
            // 
            // colRefSheetTypeID
            // 
            colRefSheetTypeID.Caption = "引用单据类型";
            colRefSheetTypeID.FieldName = "RefSheetTypeID";
            colRefSheetTypeID.Name = "colRefSheetTypeID";
            // 
            // colSheetCode
            // 
            colSheetCode.Caption = "引用单据编号";
            colSheetCode.FieldName = "RefSheetCode";
            colSheetCode.Name = "colSheetCode";
            // 
            // colRefQuantity
            // 
            colRefQuantity.Caption = "引用数量";
            colRefQuantity.FieldName = "RefQuantity";
            colRefQuantity.Name = "colRefQuantity";
            // 
            // colUseQuantity
            // 
            colUseQuantity.Caption = "可用量";
            colUseQuantity.ColumnEdit = rite_UseQuantity;
            colUseQuantity.FieldName = "UseQuantity";
            colUseQuantity.Name = "colUseQuantity";
            colUseQuantity.OptionsColumn.ReadOnly = true;
            // 
            // gridColumn3
            // 
            gridColumn3.Caption = "成本价";
            gridColumn3.ColumnEdit = rite_Price;
            gridColumn3.FieldName = "CostPrice";
            gridColumn3.Name = "gridColumn3";
            // 
            // pc_Main
            // 
            pc_Main.Controls.Add(labelControl8);
            pc_Main.Controls.Add(txtSheetPropertyName);
            pc_Main.Controls.Add(pceb_SheetProperty);
            pc_Main.Controls.Add(txt_MonthName);
            pc_Main.Controls.Add(txt_SaleTypeName);
            pc_Main.Controls.Add(txt_RelName);
            pc_Main.Controls.Add(pceb_ContactPerson);
            pc_Main.Controls.Add(pceb_Address);
            pc_Main.Controls.Add(pceb_RelName);
            pc_Main.Controls.Add(pceb_MonthName);
            pc_Main.Controls.Add(pceb_SaleTypeName);
            pc_Main.Controls.Add(txt_MyRef);
            pc_Main.Controls.Add(txt_Remark);
            pc_Main.Controls.Add(txt_YourRef);
            pc_Main.Controls.Add(txt_AuditorName);
            pc_Main.Controls.Add(txt_MakerName);
            pc_Main.Controls.Add(icbe_Status);
            pc_Main.Controls.Add(de_PeriodDate);
            pc_Main.Controls.Add(de_SheetDate);
            pc_Main.Controls.Add(labelControl14);
            pc_Main.Controls.Add(labelControl13);
            pc_Main.Controls.Add(labelControl15);
            pc_Main.Controls.Add(labelControl10);
            pc_Main.Controls.Add(labelControl11);
            pc_Main.Controls.Add(labelControl7);
            pc_Main.Controls.Add(labelControl5);
            pc_Main.Controls.Add(labelControl4);
            pc_Main.Controls.Add(labelControl3);
            pc_Main.Controls.Add(labelControl6);
            pc_Main.Controls.Add(labelControl2);
            pc_Main.Controls.Add(labelControl1);
            pc_Main.Controls.Add(txt_SheetCode);
            pc_Main.Dock = DockStyle.Top;
            pc_Main.Location = new Point(0, 0);
            pc_Main.Name = "pc_Main";
            pc_Main.Size = new Size(1012, 102);
            pc_Main.TabIndex = 4;
            pc_Main.Text = "panelControl1";
            // 
            // labelControl8
            // 
            labelControl8.Location = new Point(764, 79);
            labelControl8.Name = "labelControl8";
            labelControl8.Size = new Size(60, 14);
            labelControl8.TabIndex = 93;
            labelControl8.Text = "单据性质：";
            // 
            // txtSheetPropertyName
            // 
            txtSheetPropertyName.Location = new Point(920, 76);
            txtSheetPropertyName.Name = "txtSheetPropertyName";
            txtSheetPropertyName.Properties.AppearanceDisabled.BackColor = Color.White;
            txtSheetPropertyName.Properties.AppearanceDisabled.ForeColor = Color.Black;
            txtSheetPropertyName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtSheetPropertyName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtSheetPropertyName.Properties.AppearanceReadOnly.BackColor = Color.White;
            txtSheetPropertyName.Properties.AppearanceReadOnly.ForeColor = Color.Black;
            txtSheetPropertyName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtSheetPropertyName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtSheetPropertyName.Properties.ReadOnly = true;
            txtSheetPropertyName.Size = new Size(84, 21);
            txtSheetPropertyName.TabIndex = 92;
            // 
            // pceb_SheetProperty
            // 
            pceb_SheetProperty.DataMember = "";
            pceb_SheetProperty.DataSource = null;
            pceb_SheetProperty.FieldsList = null;
            pceb_SheetProperty.FilterString = "";
            pceb_SheetProperty.InitDataSet = null;
            pceb_SheetProperty.Location = new Point(824, 76);
            pceb_SheetProperty.Name = "pceb_SheetProperty";
            pceb_SheetProperty.NextControl = null;
            pceb_SheetProperty.PopupTypeStyle = PopupType.SaleType;
            pceb_SheetProperty.Properties.AppearanceDisabled.BackColor = Color.White;
            pceb_SheetProperty.Properties.AppearanceDisabled.ForeColor = Color.Black;
            pceb_SheetProperty.Properties.AppearanceDisabled.Options.UseBackColor = true;
            pceb_SheetProperty.Properties.AppearanceDisabled.Options.UseForeColor = true;
            pceb_SheetProperty.Properties.AppearanceReadOnly.BackColor = Color.White;
            pceb_SheetProperty.Properties.AppearanceReadOnly.ForeColor = Color.Black;
            pceb_SheetProperty.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            pceb_SheetProperty.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            pceb_SheetProperty.Properties.Buttons.AddRange(new[] {
            new EditorButton(ButtonPredefines.Combo)});
            pceb_SheetProperty.Properties.CloseOnOuterMouseClick = false;
            pceb_SheetProperty.Properties.PopupSizeable = false;
            pceb_SheetProperty.Properties.ShowDropDown = ShowDropDown.DoubleClick;
            pceb_SheetProperty.Properties.ShowPopupCloseButton = false;
            pceb_SheetProperty.Properties.ShowPopupShadow = false;
            pceb_SheetProperty.Properties.TextEditStyle = TextEditStyles.Standard;
            pceb_SheetProperty.Size = new Size(96, 21);
            pceb_SheetProperty.TabIndex = 91;
            pceb_SheetProperty.ValueList = (Hashtable) componentResourceManager.GetObject("pceb_SheetProperty.ValueList");
            pceb_SheetProperty.WhereString = "";
            // 
            // txt_MonthName
            // 
            txt_MonthName.Location = new Point(431, 53);
            txt_MonthName.Name = "txt_MonthName";
            txt_MonthName.Properties.AppearanceDisabled.BackColor = Color.White;
            txt_MonthName.Properties.AppearanceDisabled.ForeColor = Color.Black;
            txt_MonthName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txt_MonthName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txt_MonthName.Properties.AppearanceReadOnly.BackColor = Color.White;
            txt_MonthName.Properties.AppearanceReadOnly.ForeColor = Color.Black;
            txt_MonthName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txt_MonthName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txt_MonthName.Properties.ReadOnly = true;
            txt_MonthName.Size = new Size(140, 21);
            txt_MonthName.TabIndex = 82;
            // 
            // txt_SaleTypeName
            // 
            txt_SaleTypeName.Location = new Point(165, 53);
            txt_SaleTypeName.Name = "txt_SaleTypeName";
            txt_SaleTypeName.Properties.AppearanceDisabled.BackColor = Color.White;
            txt_SaleTypeName.Properties.AppearanceDisabled.ForeColor = Color.Black;
            txt_SaleTypeName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txt_SaleTypeName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txt_SaleTypeName.Properties.AppearanceReadOnly.BackColor = Color.White;
            txt_SaleTypeName.Properties.AppearanceReadOnly.ForeColor = Color.Black;
            txt_SaleTypeName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txt_SaleTypeName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txt_SaleTypeName.Properties.ReadOnly = true;
            txt_SaleTypeName.Size = new Size(102, 21);
            txt_SaleTypeName.TabIndex = 81;
            // 
            // txt_RelName
            // 
            txt_RelName.Location = new Point(246, 30);
            txt_RelName.Name = "txt_RelName";
            txt_RelName.Properties.AppearanceDisabled.BackColor = Color.White;
            txt_RelName.Properties.AppearanceDisabled.ForeColor = Color.Black;
            txt_RelName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txt_RelName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txt_RelName.Properties.AppearanceReadOnly.BackColor = Color.White;
            txt_RelName.Properties.AppearanceReadOnly.ForeColor = Color.Black;
            txt_RelName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txt_RelName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txt_RelName.Properties.ReadOnly = true;
            txt_RelName.Size = new Size(168, 21);
            txt_RelName.TabIndex = 80;
            // 
            // pceb_ContactPerson
            // 
            pceb_ContactPerson.DataMember = "";
            pceb_ContactPerson.DataSource = null;
            pceb_ContactPerson.FieldsList = null;
            pceb_ContactPerson.FilterString = "";
            pceb_ContactPerson.InitDataSet = null;
            pceb_ContactPerson.Location = new Point(571, 30);
            pceb_ContactPerson.Name = "pceb_ContactPerson";
            pceb_ContactPerson.NextControl = null;
            pceb_ContactPerson.PopupTypeStyle = PopupType.ContactPerson;
            pceb_ContactPerson.Properties.AppearanceDisabled.BackColor = Color.White;
            pceb_ContactPerson.Properties.AppearanceDisabled.ForeColor = Color.Black;
            pceb_ContactPerson.Properties.AppearanceDisabled.Options.UseBackColor = true;
            pceb_ContactPerson.Properties.AppearanceDisabled.Options.UseForeColor = true;
            pceb_ContactPerson.Properties.AppearanceReadOnly.BackColor = Color.White;
            pceb_ContactPerson.Properties.AppearanceReadOnly.ForeColor = Color.Black;
            pceb_ContactPerson.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            pceb_ContactPerson.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            pceb_ContactPerson.Properties.Buttons.AddRange(new[] {
            new EditorButton(ButtonPredefines.Combo)});
            pceb_ContactPerson.Properties.CloseOnOuterMouseClick = false;
            pceb_ContactPerson.Properties.PopupSizeable = false;
            pceb_ContactPerson.Properties.ShowDropDown = ShowDropDown.DoubleClick;
            pceb_ContactPerson.Properties.ShowPopupCloseButton = false;
            pceb_ContactPerson.Properties.ShowPopupShadow = false;
            pceb_ContactPerson.Properties.TextEditStyle = TextEditStyles.Standard;
            pceb_ContactPerson.Size = new Size(180, 21);
            pceb_ContactPerson.TabIndex = 5;
            pceb_ContactPerson.ValueList = (Hashtable) componentResourceManager.GetObject("pceb_ContactPerson.ValueList");
            pceb_ContactPerson.WhereString = "";
            // 
            // pceb_Address
            // 
            pceb_Address.DataMember = "";
            pceb_Address.DataSource = null;
            pceb_Address.FieldsList = null;
            pceb_Address.FilterString = "";
            pceb_Address.InitDataSet = null;
            pceb_Address.Location = new Point(414, 30);
            pceb_Address.Name = "pceb_Address";
            pceb_Address.NextControl = null;
            pceb_Address.PopupTypeStyle = PopupType.ContactPerson;
            pceb_Address.Properties.AppearanceDisabled.BackColor = Color.White;
            pceb_Address.Properties.AppearanceDisabled.ForeColor = Color.Black;
            pceb_Address.Properties.AppearanceDisabled.Options.UseBackColor = true;
            pceb_Address.Properties.AppearanceDisabled.Options.UseForeColor = true;
            pceb_Address.Properties.AppearanceReadOnly.BackColor = Color.White;
            pceb_Address.Properties.AppearanceReadOnly.ForeColor = Color.Black;
            pceb_Address.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            pceb_Address.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            pceb_Address.Properties.Buttons.AddRange(new[] {
            new EditorButton(ButtonPredefines.Combo)});
            pceb_Address.Properties.CloseOnOuterMouseClick = false;
            pceb_Address.Properties.PopupSizeable = false;
            pceb_Address.Properties.ShowDropDown = ShowDropDown.DoubleClick;
            pceb_Address.Properties.ShowPopupCloseButton = false;
            pceb_Address.Properties.ShowPopupShadow = false;
            pceb_Address.Properties.TextEditStyle = TextEditStyles.Standard;
            pceb_Address.Size = new Size(157, 21);
            pceb_Address.TabIndex = 4;
            pceb_Address.ValueList = (Hashtable) componentResourceManager.GetObject("pceb_Address.ValueList");
            pceb_Address.WhereString = "";
            // 
            // pceb_RelName
            // 
            pceb_RelName.DataMember = "";
            pceb_RelName.DataSource = null;
            pceb_RelName.FieldsList = null;
            pceb_RelName.FilterString = "";
            pceb_RelName.InitDataSet = null;
            pceb_RelName.Location = new Point(69, 30);
            pceb_RelName.Name = "pceb_RelName";
            pceb_RelName.NextControl = null;
            pceb_RelName.PopupTypeStyle = PopupType.Supplier;
            pceb_RelName.Properties.AppearanceDisabled.BackColor = Color.White;
            pceb_RelName.Properties.AppearanceDisabled.ForeColor = Color.Black;
            pceb_RelName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            pceb_RelName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            pceb_RelName.Properties.AppearanceReadOnly.BackColor = Color.White;
            pceb_RelName.Properties.AppearanceReadOnly.ForeColor = Color.Black;
            pceb_RelName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            pceb_RelName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            pceb_RelName.Properties.Buttons.AddRange(new[] {
            new EditorButton(ButtonPredefines.Combo)});
            pceb_RelName.Properties.CloseOnOuterMouseClick = false;
            pceb_RelName.Properties.PopupSizeable = false;
            pceb_RelName.Properties.ShowDropDown = ShowDropDown.DoubleClick;
            pceb_RelName.Properties.ShowPopupCloseButton = false;
            pceb_RelName.Properties.ShowPopupShadow = false;
            pceb_RelName.Properties.TextEditStyle = TextEditStyles.Standard;
            pceb_RelName.Size = new Size(178, 21);
            pceb_RelName.TabIndex = 3;
            pceb_RelName.ValueList = (Hashtable) componentResourceManager.GetObject("pceb_RelName.ValueList");
            pceb_RelName.WhereString = "";
            // 
            // pceb_MonthName
            // 
            pceb_MonthName.DataMember = "";
            pceb_MonthName.DataSource = null;
            pceb_MonthName.FieldsList = null;
            pceb_MonthName.FilterString = "";
            pceb_MonthName.InitDataSet = null;
            pceb_MonthName.Location = new Point(320, 53);
            pceb_MonthName.Name = "pceb_MonthName";
            pceb_MonthName.NextControl = null;
            pceb_MonthName.PopupTypeStyle = PopupType.Month;
            pceb_MonthName.Properties.AppearanceDisabled.BackColor = Color.White;
            pceb_MonthName.Properties.AppearanceDisabled.ForeColor = Color.Black;
            pceb_MonthName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            pceb_MonthName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            pceb_MonthName.Properties.AppearanceReadOnly.BackColor = Color.White;
            pceb_MonthName.Properties.AppearanceReadOnly.ForeColor = Color.Black;
            pceb_MonthName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            pceb_MonthName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            pceb_MonthName.Properties.Buttons.AddRange(new[] {
            new EditorButton(ButtonPredefines.Combo)});
            pceb_MonthName.Properties.CloseOnOuterMouseClick = false;
            pceb_MonthName.Properties.PopupSizeable = false;
            pceb_MonthName.Properties.ShowDropDown = ShowDropDown.DoubleClick;
            pceb_MonthName.Properties.ShowPopupCloseButton = false;
            pceb_MonthName.Properties.ShowPopupShadow = false;
            pceb_MonthName.Properties.TextEditStyle = TextEditStyles.Standard;
            pceb_MonthName.Size = new Size(112, 21);
            pceb_MonthName.TabIndex = 7;
            pceb_MonthName.ValueList = (Hashtable) componentResourceManager.GetObject("pceb_MonthName.ValueList");
            pceb_MonthName.WhereString = "";
            // 
            // pceb_SaleTypeName
            // 
            pceb_SaleTypeName.DataMember = "";
            pceb_SaleTypeName.DataSource = null;
            pceb_SaleTypeName.FieldsList = null;
            pceb_SaleTypeName.FilterString = "";
            pceb_SaleTypeName.InitDataSet = null;
            pceb_SaleTypeName.Location = new Point(69, 53);
            pceb_SaleTypeName.Name = "pceb_SaleTypeName";
            pceb_SaleTypeName.NextControl = null;
            pceb_SaleTypeName.PopupTypeStyle = PopupType.SaleType;
            pceb_SaleTypeName.Properties.AppearanceDisabled.BackColor = Color.White;
            pceb_SaleTypeName.Properties.AppearanceDisabled.ForeColor = Color.Black;
            pceb_SaleTypeName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            pceb_SaleTypeName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            pceb_SaleTypeName.Properties.AppearanceReadOnly.BackColor = Color.White;
            pceb_SaleTypeName.Properties.AppearanceReadOnly.ForeColor = Color.Black;
            pceb_SaleTypeName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            pceb_SaleTypeName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            pceb_SaleTypeName.Properties.Buttons.AddRange(new[] {
            new EditorButton(ButtonPredefines.Combo)});
            pceb_SaleTypeName.Properties.CloseOnOuterMouseClick = false;
            pceb_SaleTypeName.Properties.PopupSizeable = false;
            pceb_SaleTypeName.Properties.ShowDropDown = ShowDropDown.DoubleClick;
            pceb_SaleTypeName.Properties.ShowPopupCloseButton = false;
            pceb_SaleTypeName.Properties.ShowPopupShadow = false;
            pceb_SaleTypeName.Properties.TextEditStyle = TextEditStyles.Standard;
            pceb_SaleTypeName.Size = new Size(97, 21);
            pceb_SaleTypeName.TabIndex = 6;
            pceb_SaleTypeName.ValueList = (Hashtable) componentResourceManager.GetObject("pceb_SaleTypeName.ValueList");
            pceb_SaleTypeName.WhereString = "";
            // 
            // txt_MyRef
            // 
            txt_MyRef.Location = new Point(636, 76);
            txt_MyRef.Name = "txt_MyRef";
            txt_MyRef.Properties.AppearanceDisabled.BackColor = Color.White;
            txt_MyRef.Properties.AppearanceDisabled.ForeColor = Color.Black;
            txt_MyRef.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txt_MyRef.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txt_MyRef.Properties.AppearanceReadOnly.BackColor = Color.White;
            txt_MyRef.Properties.AppearanceReadOnly.ForeColor = Color.Black;
            txt_MyRef.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txt_MyRef.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txt_MyRef.Size = new Size(115, 21);
            txt_MyRef.TabIndex = 12;
            // 
            // txt_Remark
            // 
            txt_Remark.Location = new Point(69, 76);
            txt_Remark.Name = "txt_Remark";
            txt_Remark.Properties.AppearanceDisabled.BackColor = Color.White;
            txt_Remark.Properties.AppearanceDisabled.ForeColor = Color.Black;
            txt_Remark.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txt_Remark.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txt_Remark.Properties.AppearanceReadOnly.BackColor = Color.White;
            txt_Remark.Properties.AppearanceReadOnly.ForeColor = Color.Black;
            txt_Remark.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txt_Remark.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txt_Remark.Size = new Size(502, 21);
            txt_Remark.TabIndex = 9;
            // 
            // txt_YourRef
            // 
            txt_YourRef.Location = new Point(636, 53);
            txt_YourRef.Name = "txt_YourRef";
            txt_YourRef.Properties.AppearanceDisabled.BackColor = Color.White;
            txt_YourRef.Properties.AppearanceDisabled.ForeColor = Color.Black;
            txt_YourRef.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txt_YourRef.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txt_YourRef.Properties.AppearanceReadOnly.BackColor = Color.White;
            txt_YourRef.Properties.AppearanceReadOnly.ForeColor = Color.Black;
            txt_YourRef.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txt_YourRef.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txt_YourRef.Size = new Size(115, 21);
            txt_YourRef.TabIndex = 11;
            // 
            // txt_AuditorName
            // 
            txt_AuditorName.Enabled = false;
            txt_AuditorName.Location = new Point(824, 53);
            txt_AuditorName.Name = "txt_AuditorName";
            txt_AuditorName.Properties.AppearanceDisabled.BackColor = Color.White;
            txt_AuditorName.Properties.AppearanceDisabled.ForeColor = Color.Black;
            txt_AuditorName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txt_AuditorName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txt_AuditorName.Size = new Size(180, 21);
            txt_AuditorName.TabIndex = 28;
            // 
            // txt_MakerName
            // 
            txt_MakerName.Enabled = false;
            txt_MakerName.Location = new Point(824, 30);
            txt_MakerName.Name = "txt_MakerName";
            txt_MakerName.Properties.AppearanceDisabled.BackColor = Color.White;
            txt_MakerName.Properties.AppearanceDisabled.ForeColor = Color.Black;
            txt_MakerName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txt_MakerName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txt_MakerName.Size = new Size(180, 21);
            txt_MakerName.TabIndex = 28;
            // 
            // icbe_Status
            // 
            icbe_Status.Enabled = false;
            icbe_Status.Location = new Point(824, 7);
            icbe_Status.Name = "icbe_Status";
            icbe_Status.Properties.AppearanceDisabled.BackColor = Color.White;
            icbe_Status.Properties.AppearanceDisabled.ForeColor = Color.Black;
            icbe_Status.Properties.AppearanceDisabled.Options.UseBackColor = true;
            icbe_Status.Properties.AppearanceDisabled.Options.UseForeColor = true;
            icbe_Status.Properties.Buttons.AddRange(new[] {
            new EditorButton(ButtonPredefines.Close, "", -1, true, false, false, HorzAlignment.Center, null)});
            icbe_Status.Properties.Items.AddRange(new[] {
            new ImageComboBoxItem("活动", 0, -1),
            new ImageComboBoxItem("已过账", 1, -1),
            new ImageComboBoxItem("已取消", 2, -1),
            new ImageComboBoxItem("非活动", 3, -1),
            new ImageComboBoxItem("过帐发出", 4, -1),
            new ImageComboBoxItem("撤消过帐发出", 5, -1),
            new ImageComboBoxItem("过帐失败", 6, -1)});
            icbe_Status.Size = new Size(180, 21);
            icbe_Status.TabIndex = 26;
            // 
            // de_PeriodDate
            // 
            de_PeriodDate.EditValue = null;
            de_PeriodDate.Location = new Point(571, 7);
            de_PeriodDate.Name = "de_PeriodDate";
            de_PeriodDate.Properties.AppearanceDisabled.BackColor = Color.White;
            de_PeriodDate.Properties.AppearanceDisabled.ForeColor = Color.Black;
            de_PeriodDate.Properties.AppearanceDisabled.Options.UseBackColor = true;
            de_PeriodDate.Properties.AppearanceDisabled.Options.UseForeColor = true;
            de_PeriodDate.Properties.AppearanceReadOnly.BackColor = Color.White;
            de_PeriodDate.Properties.AppearanceReadOnly.ForeColor = Color.Black;
            de_PeriodDate.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            de_PeriodDate.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            de_PeriodDate.Properties.Buttons.AddRange(new[] {
            new EditorButton(ButtonPredefines.Combo)});
            de_PeriodDate.Size = new Size(180, 21);
            de_PeriodDate.TabIndex = 2;
            // 
            // de_SheetDate
            // 
            de_SheetDate.EditValue = null;
            de_SheetDate.Location = new Point(320, 7);
            de_SheetDate.Name = "de_SheetDate";
            de_SheetDate.Properties.AppearanceDisabled.BackColor = Color.White;
            de_SheetDate.Properties.AppearanceDisabled.ForeColor = Color.Black;
            de_SheetDate.Properties.AppearanceDisabled.Options.UseBackColor = true;
            de_SheetDate.Properties.AppearanceDisabled.Options.UseForeColor = true;
            de_SheetDate.Properties.AppearanceReadOnly.BackColor = Color.White;
            de_SheetDate.Properties.AppearanceReadOnly.ForeColor = Color.Black;
            de_SheetDate.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            de_SheetDate.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            de_SheetDate.Properties.Buttons.AddRange(new[] {
            new EditorButton(ButtonPredefines.Combo)});
            de_SheetDate.Size = new Size(180, 21);
            de_SheetDate.TabIndex = 1;
            // 
            // labelControl14
            // 
            labelControl14.Location = new Point(578, 81);
            labelControl14.Name = "labelControl14";
            labelControl14.Size = new Size(60, 14);
            labelControl14.TabIndex = 1;
            labelControl14.Text = "我方参考：";
            // 
            // labelControl13
            // 
            labelControl13.Location = new Point(578, 58);
            labelControl13.Name = "labelControl13";
            labelControl13.Size = new Size(60, 14);
            labelControl13.TabIndex = 1;
            labelControl13.Text = "你方参考：";
            // 
            // labelControl15
            // 
            labelControl15.Location = new Point(35, 81);
            labelControl15.Name = "labelControl15";
            labelControl15.Size = new Size(36, 14);
            labelControl15.TabIndex = 1;
            labelControl15.Text = "备注：";
            // 
            // labelControl10
            // 
            labelControl10.Location = new Point(274, 58);
            labelControl10.Name = "labelControl10";
            labelControl10.Size = new Size(48, 14);
            labelControl10.TabIndex = 1;
            labelControl10.Text = "合同月：";
            // 
            // labelControl11
            // 
            labelControl11.Location = new Point(23, 35);
            labelControl11.Name = "labelControl11";
            labelControl11.Size = new Size(48, 14);
            labelControl11.TabIndex = 1;
            labelControl11.Text = "供应商：";
            // 
            // labelControl7
            // 
            labelControl7.Location = new Point(11, 58);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new Size(60, 14);
            labelControl7.TabIndex = 1;
            labelControl7.Text = "销售类型：";
            // 
            // labelControl5
            // 
            labelControl5.Location = new Point(513, 12);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new Size(60, 14);
            labelControl5.TabIndex = 1;
            labelControl5.Text = "有效日期：";
            // 
            // labelControl4
            // 
            labelControl4.Location = new Point(776, 58);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new Size(48, 14);
            labelControl4.TabIndex = 1;
            labelControl4.Text = "审核人：";
            // 
            // labelControl3
            // 
            labelControl3.Location = new Point(776, 35);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new Size(48, 14);
            labelControl3.TabIndex = 1;
            labelControl3.Text = "制单人：";
            // 
            // labelControl6
            // 
            labelControl6.Location = new Point(764, 12);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new Size(60, 14);
            labelControl6.TabIndex = 1;
            labelControl6.Text = "单据状态：";
            // 
            // labelControl2
            // 
            labelControl2.Location = new Point(262, 12);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new Size(60, 14);
            labelControl2.TabIndex = 1;
            labelControl2.Text = "制单日期：";
            // 
            // labelControl1
            // 
            labelControl1.Location = new Point(10, 12);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new Size(60, 14);
            labelControl1.TabIndex = 1;
            labelControl1.Text = "单据编号：";
            // 
            // txt_SheetCode
            // 
            txt_SheetCode.Location = new Point(69, 7);
            txt_SheetCode.Name = "txt_SheetCode";
            txt_SheetCode.Properties.AppearanceDisabled.BackColor = Color.White;
            txt_SheetCode.Properties.AppearanceDisabled.ForeColor = Color.Black;
            txt_SheetCode.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txt_SheetCode.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txt_SheetCode.Properties.AppearanceReadOnly.BackColor = Color.White;
            txt_SheetCode.Properties.AppearanceReadOnly.ForeColor = Color.Black;
            txt_SheetCode.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txt_SheetCode.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txt_SheetCode.Properties.Buttons.AddRange(new[] {
            new EditorButton()});
            txt_SheetCode.Properties.ReadOnly = true;
            txt_SheetCode.Size = new Size(180, 21);
            txt_SheetCode.TabIndex = 0;
            // 
            // txt_Description
            // 
            txt_Description.Location = new Point(60, 94);
            txt_Description.Name = "txt_Description";
            txt_Description.Properties.AppearanceDisabled.BackColor = Color.White;
            txt_Description.Properties.AppearanceDisabled.ForeColor = Color.Black;
            txt_Description.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txt_Description.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txt_Description.Properties.AppearanceReadOnly.BackColor = Color.White;
            txt_Description.Properties.AppearanceReadOnly.ForeColor = Color.Black;
            txt_Description.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txt_Description.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txt_Description.Size = new Size(682, 21);
            txt_Description.TabIndex = 8;
            txt_Description.Visible = false;
            // 
            // labelControl16
            // 
            labelControl16.Location = new Point(24, 97);
            labelControl16.Name = "labelControl16";
            labelControl16.Size = new Size(36, 14);
            labelControl16.TabIndex = 1;
            labelControl16.Text = "描述：";
            labelControl16.Visible = false;
            // 
            // ce_IsConfirm
            // 
            ce_IsConfirm.Location = new Point(851, 227);
            ce_IsConfirm.Name = "ce_IsConfirm";
            ce_IsConfirm.Properties.Caption = "已确认";
            ce_IsConfirm.Size = new Size(61, 19);
            ce_IsConfirm.TabIndex = 10;
            ce_IsConfirm.Visible = false;
            // 
            // pop_Func
            // 
            pop_Func.Controls.Add(btnRefUseQuantity);
            pop_Func.Controls.Add(btnDocPrint);
            pop_Func.Controls.Add(btnPrintView);
            pop_Func.Controls.Add(btn_ClearStyle);
            pop_Func.Controls.Add(btn_Discount);
            pop_Func.Controls.Add(btn_IsComplete);
            pop_Func.Controls.Add(btn_Clear);
            pop_Func.Controls.Add(btn_Cancel);
            pop_Func.Controls.Add(btn_ResetStorage);
            pop_Func.Controls.Add(btn_UndoCancel);
            pop_Func.Controls.Add(btn_Tracking);
            pop_Func.Controls.Add(btn_ViewError);
            pop_Func.Controls.Add(btn_ViewEvent);
            pop_Func.Controls.Add(btn_DeleteZero);
            pop_Func.Controls.Add(btn_ResetNO);
            pop_Func.Controls.Add(txt_Description);
            pop_Func.Controls.Add(labelControl16);
            pop_Func.Location = new Point(246, 171);
            pop_Func.Name = "pop_Func";
            pop_Func.Size = new Size(200, 359);
            pop_Func.TabIndex = 11;
            pop_Func.Text = "popupContainerControl1";
            // 
            // btnRefUseQuantity
            // 
            btnRefUseQuantity.Dock = DockStyle.Top;
            btnRefUseQuantity.Location = new Point(0, 322);
            btnRefUseQuantity.Name = "btnRefUseQuantity";
            btnRefUseQuantity.Size = new Size(200, 23);
            btnRefUseQuantity.TabIndex = 103;
            btnRefUseQuantity.Text = "刷新可用量";
            btnRefUseQuantity.Click += btnRefUseQuantity_Click;
            // 
            // btnDocPrint
            // 
            btnDocPrint.Dock = DockStyle.Top;
            btnDocPrint.Location = new Point(0, 299);
            btnDocPrint.Name = "btnDocPrint";
            btnDocPrint.Size = new Size(200, 23);
            btnDocPrint.TabIndex = 102;
            btnDocPrint.Text = "导出报表(Word)";
            btnDocPrint.Visible = false;
            btnDocPrint.Click += btnDocExport_Click;
            // 
            // btnPrintView
            // 
            btnPrintView.Dock = DockStyle.Top;
            btnPrintView.Location = new Point(0, 276);
            btnPrintView.Name = "btnPrintView";
            btnPrintView.Size = new Size(200, 23);
            btnPrintView.TabIndex = 101;
            btnPrintView.Text = "打印预览";
            btnPrintView.Visible = false;
            btnPrintView.Click += btnPrintView_Click;
            // 
            // btn_ClearStyle
            // 
            btn_ClearStyle.Dock = DockStyle.Top;
            btn_ClearStyle.Location = new Point(0, 253);
            btn_ClearStyle.Name = "btn_ClearStyle";
            btn_ClearStyle.Size = new Size(200, 23);
            btn_ClearStyle.TabIndex = 9;
            btn_ClearStyle.Text = "清除表格样式";
            btn_ClearStyle.Click += btn_ClearStyle_Click;
            // 
            // btn_Discount
            // 
            btn_Discount.Dock = DockStyle.Top;
            btn_Discount.Location = new Point(0, 230);
            btn_Discount.Name = "btn_Discount";
            btn_Discount.Size = new Size(200, 23);
            btn_Discount.TabIndex = 7;
            btn_Discount.Text = "修改折扣";
            btn_Discount.Click += btn_Discount_Click;
            // 
            // btn_IsComplete
            // 
            btn_IsComplete.Dock = DockStyle.Top;
            btn_IsComplete.Location = new Point(0, 207);
            btn_IsComplete.Name = "btn_IsComplete";
            btn_IsComplete.Size = new Size(200, 23);
            btn_IsComplete.TabIndex = 2;
            btn_IsComplete.Text = "完成采购退货申请";
            btn_IsComplete.Click += btn_IsComplete_Click;
            // 
            // btn_Clear
            // 
            btn_Clear.Dock = DockStyle.Top;
            btn_Clear.Location = new Point(0, 184);
            btn_Clear.Name = "btn_Clear";
            btn_Clear.Size = new Size(200, 23);
            btn_Clear.TabIndex = 1;
            btn_Clear.Text = "清除数据";
            btn_Clear.Click += btn_Clear_Click;
            // 
            // btn_Cancel
            // 
            btn_Cancel.Dock = DockStyle.Top;
            btn_Cancel.Location = new Point(0, 161);
            btn_Cancel.Name = "btn_Cancel";
            btn_Cancel.Size = new Size(200, 23);
            btn_Cancel.TabIndex = 1;
            btn_Cancel.TabStop = false;
            btn_Cancel.Text = "取消单据";
            btn_Cancel.Click += btn_Cancel_Click;
            // 
            // btn_ResetStorage
            // 
            btn_ResetStorage.Dock = DockStyle.Top;
            btn_ResetStorage.Location = new Point(0, 138);
            btn_ResetStorage.Name = "btn_ResetStorage";
            btn_ResetStorage.Size = new Size(200, 23);
            btn_ResetStorage.TabIndex = 1;
            btn_ResetStorage.Text = "重设仓库";
            btn_ResetStorage.Click += btn_ResetStorage_Click;
            // 
            // btn_UndoCancel
            // 
            btn_UndoCancel.Dock = DockStyle.Top;
            btn_UndoCancel.Location = new Point(0, 115);
            btn_UndoCancel.Name = "btn_UndoCancel";
            btn_UndoCancel.Size = new Size(200, 23);
            btn_UndoCancel.TabIndex = 1;
            btn_UndoCancel.TabStop = false;
            btn_UndoCancel.Text = "撤消取消";
            btn_UndoCancel.Click += btn_UndoCancel_Click;
            // 
            // btn_Tracking
            // 
            btn_Tracking.Dock = DockStyle.Top;
            btn_Tracking.Location = new Point(0, 92);
            btn_Tracking.Name = "btn_Tracking";
            btn_Tracking.Size = new Size(200, 23);
            btn_Tracking.TabIndex = 1;
            btn_Tracking.Text = "单据追踪";
            btn_Tracking.Click += btn_Tracking_Click;
            // 
            // btn_ViewError
            // 
            btn_ViewError.Dock = DockStyle.Top;
            btn_ViewError.Location = new Point(0, 69);
            btn_ViewError.Name = "btn_ViewError";
            btn_ViewError.Size = new Size(200, 23);
            btn_ViewError.TabIndex = 1;
            btn_ViewError.Text = "查看单据错误";
            btn_ViewError.Click += btn_ViewError_Click;
            // 
            // btn_ViewEvent
            // 
            btn_ViewEvent.Dock = DockStyle.Top;
            btn_ViewEvent.Location = new Point(0, 46);
            btn_ViewEvent.Name = "btn_ViewEvent";
            btn_ViewEvent.Size = new Size(200, 23);
            btn_ViewEvent.TabIndex = 1;
            btn_ViewEvent.Text = "事件查看器";
            btn_ViewEvent.Click += btn_ViewEvent_Click;
            // 
            // btn_DeleteZero
            // 
            btn_DeleteZero.Dock = DockStyle.Top;
            btn_DeleteZero.Location = new Point(0, 23);
            btn_DeleteZero.Name = "btn_DeleteZero";
            btn_DeleteZero.Size = new Size(200, 23);
            btn_DeleteZero.TabIndex = 1;
            btn_DeleteZero.Text = "删除0数量条目";
            btn_DeleteZero.Click += btn_DeleteZero_Click;
            // 
            // btn_ResetNO
            // 
            btn_ResetNO.Dock = DockStyle.Top;
            btn_ResetNO.Location = new Point(0, 0);
            btn_ResetNO.Name = "btn_ResetNO";
            btn_ResetNO.Size = new Size(200, 23);
            btn_ResetNO.TabIndex = 1;
            btn_ResetNO.Text = "重置条目序号";
            btn_ResetNO.Click += btn_ResetNO_Click;
            // 
            // pop_Send
            // 
            pop_Send.Controls.Add(btn_Batch);
            pop_Send.Controls.Add(btn_SendFromSto);
            pop_Send.Controls.Add(btn_SendFromCase);
            pop_Send.Controls.Add(btn_SendFromGoods);
            pop_Send.Location = new Point(21, 301);
            pop_Send.Name = "pop_Send";
            pop_Send.Size = new Size(200, 132);
            pop_Send.TabIndex = 12;
            pop_Send.Text = "popupContainerControl1";
            // 
            // btn_Batch
            // 
            btn_Batch.Dock = DockStyle.Top;
            btn_Batch.Location = new Point(0, 69);
            btn_Batch.Name = "btn_Batch";
            btn_Batch.Size = new Size(200, 23);
            btn_Batch.TabIndex = 4;
            btn_Batch.Text = "批量传送";
            btn_Batch.Click += btn_Batch_Click;
            // 
            // btn_SendFromSto
            // 
            btn_SendFromSto.Dock = DockStyle.Top;
            btn_SendFromSto.Location = new Point(0, 46);
            btn_SendFromSto.Name = "btn_SendFromSto";
            btn_SendFromSto.Size = new Size(200, 23);
            btn_SendFromSto.TabIndex = 3;
            btn_SendFromSto.Text = "从仓库传送";
            btn_SendFromSto.Click += btn_SendFromSto_Click;
            // 
            // btn_SendFromCase
            // 
            btn_SendFromCase.Dock = DockStyle.Top;
            btn_SendFromCase.Location = new Point(0, 23);
            btn_SendFromCase.Name = "btn_SendFromCase";
            btn_SendFromCase.Size = new Size(200, 23);
            btn_SendFromCase.TabIndex = 1;
            btn_SendFromCase.Text = "单据明细传送";
            btn_SendFromCase.Click += btn_SendFromCase_Click;
            // 
            // btn_SendFromGoods
            // 
            btn_SendFromGoods.Dock = DockStyle.Top;
            btn_SendFromGoods.Location = new Point(0, 0);
            btn_SendFromGoods.Name = "btn_SendFromGoods";
            btn_SendFromGoods.Size = new Size(200, 23);
            btn_SendFromGoods.TabIndex = 1;
            btn_SendFromGoods.Text = "从存货主数据传送";
            btn_SendFromGoods.Click += btn_SendFromGoods_Click;
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(btn_UndoOK);
            panelControl1.Controls.Add(btn_Copy);
            panelControl1.Controls.Add(btn_Func);
            panelControl1.Controls.Add(btn_Send);
            panelControl1.Controls.Add(btn_Print);
            panelControl1.Controls.Add(btn_OK);
            panelControl1.Controls.Add(btn_SizeView);
            panelControl1.Dock = DockStyle.Bottom;
            panelControl1.Location = new Point(0, 511);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new Size(1012, 39);
            panelControl1.TabIndex = 10;
            panelControl1.Text = "panelControl1";
            // 
            // btn_UndoOK
            // 
            btn_UndoOK.Location = new Point(104, 8);
            btn_UndoOK.Name = "btn_UndoOK";
            btn_UndoOK.Size = new Size(75, 23);
            btn_UndoOK.TabIndex = 4;
            btn_UndoOK.TabStop = false;
            btn_UndoOK.Text = "撤消过帐";
            btn_UndoOK.Click += btn_UndoOK_Click;
            // 
            // btn_Copy
            // 
            btn_Copy.Location = new Point(557, 8);
            btn_Copy.Name = "btn_Copy";
            btn_Copy.Size = new Size(75, 23);
            btn_Copy.TabIndex = 3;
            btn_Copy.TabStop = false;
            btn_Copy.Text = "单据复制";
            btn_Copy.Click += btn_Copy_ItemClick;
            // 
            // btn_Func
            // 
            btn_Func.Location = new Point(377, 7);
            btn_Func.Name = "btn_Func";
            btn_Func.Properties.Appearance.Font = new Font("Tahoma", 12F);
            btn_Func.Properties.Appearance.Options.UseFont = true;
            btn_Func.Properties.BorderStyle = BorderStyles.NoBorder;
            btn_Func.Properties.Buttons.AddRange(new[] {
            new EditorButton(ButtonPredefines.Glyph, "其他功能", -1, true, true, false, HorzAlignment.Center, null)});
            btn_Func.Properties.PopupControl = pop_Func;
            btn_Func.Properties.PopupSizeable = false;
            btn_Func.Properties.ShowPopupCloseButton = false;
            btn_Func.Properties.ShowPopupShadow = false;
            btn_Func.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            btn_Func.Size = new Size(76, 24);
            btn_Func.TabIndex = 2;
            btn_Func.TabStop = false;
            // 
            // btn_Send
            // 
            btn_Send.Location = new Point(284, 7);
            btn_Send.Name = "btn_Send";
            btn_Send.Properties.Appearance.Font = new Font("Tahoma", 12F);
            btn_Send.Properties.Appearance.Options.UseFont = true;
            btn_Send.Properties.BorderStyle = BorderStyles.NoBorder;
            btn_Send.Properties.Buttons.AddRange(new[] {
            new EditorButton(ButtonPredefines.Glyph, "传送数据", -1, true, true, false, HorzAlignment.Center, null)});
            btn_Send.Properties.PopupControl = pop_Send;
            btn_Send.Properties.PopupSizeable = false;
            btn_Send.Properties.ShowPopupCloseButton = false;
            btn_Send.Properties.ShowPopupShadow = false;
            btn_Send.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            btn_Send.Size = new Size(76, 24);
            btn_Send.TabIndex = 2;
            btn_Send.TabStop = false;
            // 
            // btn_Print
            // 
            btn_Print.Location = new Point(192, 8);
            btn_Print.Name = "btn_Print";
            btn_Print.Size = new Size(75, 23);
            btn_Print.TabIndex = 1;
            btn_Print.TabStop = false;
            btn_Print.Text = "打印报表";
            btn_Print.Click += btn_Print_Click;
            // 
            // btn_OK
            // 
            btn_OK.Location = new Point(16, 8);
            btn_OK.Name = "btn_OK";
            btn_OK.Size = new Size(75, 23);
            btn_OK.TabIndex = 1;
            btn_OK.TabStop = false;
            btn_OK.Text = "确认过帐";
            btn_OK.Click += btn_OK_Click;
            // 
            // btn_SizeView
            // 
            btn_SizeView.Location = new Point(468, 8);
            btn_SizeView.Name = "btn_SizeView";
            btn_SizeView.Size = new Size(75, 23);
            btn_SizeView.TabIndex = 0;
            btn_SizeView.TabStop = false;
            btn_SizeView.Text = "尺寸视图";
            btn_SizeView.Click += btn_SizeView_Click;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "可用量";
            gridColumn1.FieldName = "UseQuantity";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.ReadOnly = true;
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 11;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "可用量";
            gridColumn2.FieldName = "UseQuantity";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.OptionsColumn.ReadOnly = true;
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 11;
            // 
            // F001
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            ClientSize = new Size(1012, 550);
            Controls.Add(pop_Func);
            Controls.Add(pop_Send);
            Controls.Add(gc_Detail);
            Controls.Add(pc_Main);
            Controls.Add(panelControl1);
            Controls.Add(ce_IsConfirm);
            Location = new Point(0, 0);
            Name = "F001";
            ((ISupportInitialize) dsEvent).EndInit();
            ((ISupportInitialize) dsImport).EndInit();
            ((ISupportInitialize) gc_Detail).EndInit();
            cms.ResumeLayout(false);
            ((ISupportInitialize) gv_Detail).EndInit();
            ((ISupportInitialize) popbtn_GCodeCode).EndInit();
            ((ISupportInitialize) rite_Price).EndInit();
            ((ISupportInitialize) rite_UseQuantity).EndInit();
            ((ISupportInitialize) rite_Quantity).EndInit();
            ((ISupportInitialize) rite_Amount).EndInit();
            ((ISupportInitialize) btn_Easy).EndInit();
            ((ISupportInitialize) pceb_Storage).EndInit();
            ((ISupportInitialize) pc_Main).EndInit();
            pc_Main.ResumeLayout(false);
            pc_Main.PerformLayout();
            ((ISupportInitialize) txtSheetPropertyName.Properties).EndInit();
            ((ISupportInitialize) pceb_SheetProperty.Properties).EndInit();
            ((ISupportInitialize) txt_MonthName.Properties).EndInit();
            ((ISupportInitialize) txt_SaleTypeName.Properties).EndInit();
            ((ISupportInitialize) txt_RelName.Properties).EndInit();
            ((ISupportInitialize) pceb_ContactPerson.Properties).EndInit();
            ((ISupportInitialize) pceb_Address.Properties).EndInit();
            ((ISupportInitialize) pceb_RelName.Properties).EndInit();
            ((ISupportInitialize) pceb_MonthName.Properties).EndInit();
            ((ISupportInitialize) pceb_SaleTypeName.Properties).EndInit();
            ((ISupportInitialize) txt_MyRef.Properties).EndInit();
            ((ISupportInitialize) txt_Remark.Properties).EndInit();
            ((ISupportInitialize) txt_YourRef.Properties).EndInit();
            ((ISupportInitialize) txt_AuditorName.Properties).EndInit();
            ((ISupportInitialize) txt_MakerName.Properties).EndInit();
            ((ISupportInitialize) icbe_Status.Properties).EndInit();
            ((ISupportInitialize) de_PeriodDate.Properties).EndInit();
            ((ISupportInitialize) de_SheetDate.Properties).EndInit();
            ((ISupportInitialize) txt_SheetCode.Properties).EndInit();
            ((ISupportInitialize) txt_Description.Properties).EndInit();
            ((ISupportInitialize) ce_IsConfirm.Properties).EndInit();
            ((ISupportInitialize) pop_Func).EndInit();
            pop_Func.ResumeLayout(false);
            pop_Func.PerformLayout();
            ((ISupportInitialize) pop_Send).EndInit();
            pop_Send.ResumeLayout(false);
            ((ISupportInitialize) panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ((ISupportInitialize) btn_Func.Properties).EndInit();
            ((ISupportInitialize) btn_Send.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
