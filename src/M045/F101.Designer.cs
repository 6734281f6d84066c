namespace P040.M045 
{
    partial class F101 
    {
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.TextEdit txt_Remark;
        private DevExpress.XtraEditors.TextEdit txt_AuditorName;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.TextEdit txt_MakerName;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbe_Status;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.DateEdit de_SheetDate;
        private DevExpress.XtraEditors.ButtonEdit txt_SheetCode;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGrid.GridControl gc_Detail;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gv_Detail;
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
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCurrQuantity;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand10;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOldPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand12;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand13;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand14;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand15;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand16;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand17;
        private global::HX.PublicModule.TextEditEx txt_RelName;
        private DevExpress.XtraEditors.TextEdit txt_ContactName;
        private DevExpress.XtraEditors.TextEdit txt_AddressName;
        private global::HX.PublicModule.TextEditEx txt_StoName;
        private global::P001.M080.RepositoryItemTextEditDecimal rite_Quantity;
        private global::P001.M080.RepositoryItemTextEditDecimal rite_Price;
        private global::P001.M080.RepositoryItemTextEditDecimal rite_UseQuantity;
        private global::P001.M080.RepositoryItemTextEditDecimal rite_Amount;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOldDiscount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNewPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDisCount;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand9;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand11;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand18;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand19;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand20;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdjBalQuantity;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand21;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand22;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRelName;
        private global::HX.PublicModule.TextEditEx txt_RelAccTypeID;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        #region 窗体默认字段
        /// <summary>
        /// 设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F101));
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.txt_Remark = new DevExpress.XtraEditors.TextEdit();
            this.txt_AuditorName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.txt_MakerName = new DevExpress.XtraEditors.TextEdit();
            this.icbe_Status = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.de_SheetDate = new DevExpress.XtraEditors.DateEdit();
            this.txt_SheetCode = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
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
            this.gridBand8 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colCurrQuantity = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rite_Quantity = new P001.M080.RepositoryItemTextEditDecimal();
            this.gridBand7 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colAdjBalQuantity = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand10 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colOldPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rite_Price = new P001.M080.RepositoryItemTextEditDecimal();
            this.gridBand12 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand13 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand14 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand15 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand16 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand17 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand9 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colOldDiscount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rite_UseQuantity = new P001.M080.RepositoryItemTextEditDecimal();
            this.gridBand11 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colNewPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand18 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colDisCount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand19 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand22 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colRelName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand20 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rite_Amount = new P001.M080.RepositoryItemTextEditDecimal();
            this.gridBand21 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colRemark = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.txt_RelName = new HX.PublicModule.TextEditEx();
            this.txt_StoName = new HX.PublicModule.TextEditEx();
            this.txt_RelAccTypeID = new HX.PublicModule.TextEditEx();
            this.txt_ContactName = new DevExpress.XtraEditors.TextEdit();
            this.txt_AddressName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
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
            ((System.ComponentModel.ISupportInitialize)(this.txt_Remark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_AuditorName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_MakerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_Status.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_SheetDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_SheetCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Quantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Price)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_UseQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_RelName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_StoName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_RelAccTypeID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ContactName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_AddressName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl2
            // 
            this.panelControl2.TabIndex = 25;
            // 
            // btn_Func.Properties
            // 
            this.btn_Func.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_Func.Properties.Appearance.Options.UseFont = true;
            this.btn_Func.TabIndex = 18;
            // 
            // panelHead
            // 
            this.panelHead.Controls.Add(this.txt_RelAccTypeID);
            this.panelHead.Controls.Add(this.labelControl19);
            this.panelHead.Controls.Add(this.txt_StoName);
            this.panelHead.Controls.Add(this.txt_AddressName);
            this.panelHead.Controls.Add(this.txt_ContactName);
            this.panelHead.Controls.Add(this.txt_RelName);
            this.panelHead.Controls.Add(this.labelControl11);
            this.panelHead.Controls.Add(this.labelControl14);
            this.panelHead.Controls.Add(this.txt_Remark);
            this.panelHead.Controls.Add(this.txt_AuditorName);
            this.panelHead.Controls.Add(this.labelControl15);
            this.panelHead.Controls.Add(this.labelControl16);
            this.panelHead.Controls.Add(this.txt_MakerName);
            this.panelHead.Controls.Add(this.icbe_Status);
            this.panelHead.Controls.Add(this.labelControl2);
            this.panelHead.Controls.Add(this.labelControl5);
            this.panelHead.Controls.Add(this.de_SheetDate);
            this.panelHead.Controls.Add(this.txt_SheetCode);
            this.panelHead.Controls.Add(this.labelControl4);
            this.panelHead.Controls.Add(this.labelControl1);
            this.panelHead.Size = new System.Drawing.Size(1016, 108);
            // 
            // btn_Print
            // 
            this.btn_Print.TabIndex = 17;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(25, 37);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(48, 14);
            this.labelControl11.TabIndex = 101;
            this.labelControl11.Text = "供应商：";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(37, 60);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(36, 14);
            this.labelControl14.TabIndex = 100;
            this.labelControl14.Text = "仓库：";
            // 
            // txt_Remark
            // 
            this.txt_Remark.Location = new System.Drawing.Point(79, 81);
            this.txt_Remark.Name = "txt_Remark";
            this.txt_Remark.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_Remark.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_Remark.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_Remark.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_Remark.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_Remark.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_Remark.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_Remark.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_Remark.Size = new System.Drawing.Size(682, 21);
            this.txt_Remark.TabIndex = 6;
            // 
            // txt_AuditorName
            // 
            this.txt_AuditorName.Enabled = false;
            this.txt_AuditorName.Location = new System.Drawing.Point(847, 33);
            this.txt_AuditorName.Name = "txt_AuditorName";
            this.txt_AuditorName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_AuditorName.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_AuditorName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_AuditorName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_AuditorName.Size = new System.Drawing.Size(157, 21);
            this.txt_AuditorName.TabIndex = 7;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(37, 85);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(36, 14);
            this.labelControl15.TabIndex = 96;
            this.labelControl15.Text = "备注：";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(790, 37);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(48, 14);
            this.labelControl16.TabIndex = 97;
            this.labelControl16.Text = "审核人：";
            // 
            // txt_MakerName
            // 
            this.txt_MakerName.Enabled = false;
            this.txt_MakerName.Location = new System.Drawing.Point(847, 9);
            this.txt_MakerName.Name = "txt_MakerName";
            this.txt_MakerName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_MakerName.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_MakerName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_MakerName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_MakerName.Size = new System.Drawing.Size(157, 21);
            this.txt_MakerName.TabIndex = 6;
            // 
            // icbe_Status
            // 
            this.icbe_Status.Enabled = false;
            this.icbe_Status.Location = new System.Drawing.Point(604, 9);
            this.icbe_Status.Name = "icbe_Status";
            this.icbe_Status.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.icbe_Status.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.icbe_Status.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.icbe_Status.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.icbe_Status.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, false, false, DevExpress.Utils.HorzAlignment.Center, null) });
            this.icbe_Status.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] { new DevExpress.XtraEditors.Controls.ImageComboBoxItem("活动", (object)0, -1), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("已过账", (object)1, -1), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("已取消", (object)2, -1), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("非活动", (object)3, -1), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("过帐发出", (object)4, -1), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("撤消过帐发出", (object)5, -1), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("过帐失败", (object)6, -1), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("锁定", (object)7, -1) });
            this.icbe_Status.Size = new System.Drawing.Size(157, 21);
            this.icbe_Status.TabIndex = 2;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(790, 12);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 14);
            this.labelControl2.TabIndex = 92;
            this.labelControl2.Text = "制单人：";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(557, 13);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(36, 14);
            this.labelControl5.TabIndex = 93;
            this.labelControl5.Text = "状态：";
            // 
            // de_SheetDate
            // 
            this.de_SheetDate.EditValue = null;
            this.de_SheetDate.Location = new System.Drawing.Point(347, 9);
            this.de_SheetDate.Name = "de_SheetDate";
            this.de_SheetDate.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.de_SheetDate.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.de_SheetDate.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.de_SheetDate.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.de_SheetDate.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.de_SheetDate.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.de_SheetDate.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.de_SheetDate.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.de_SheetDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.de_SheetDate.Size = new System.Drawing.Size(180, 21);
            this.de_SheetDate.TabIndex = 1;
            // 
            // txt_SheetCode
            // 
            this.txt_SheetCode.Location = new System.Drawing.Point(79, 9);
            this.txt_SheetCode.Name = "txt_SheetCode";
            this.txt_SheetCode.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_SheetCode.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_SheetCode.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_SheetCode.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_SheetCode.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_SheetCode.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_SheetCode.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_SheetCode.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_SheetCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.txt_SheetCode.Properties.ReadOnly = true;
            this.txt_SheetCode.Size = new System.Drawing.Size(180, 21);
            this.txt_SheetCode.TabIndex = 0;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(281, 13);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(60, 14);
            this.labelControl4.TabIndex = 89;
            this.labelControl4.Text = "单据日期：";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(13, 13);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 88;
            this.labelControl1.Text = "单据编号：";
            // 
            // gc_Detail
            // 
            this.gc_Detail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc_Detail.EmbeddedNavigator.Name = "";
            this.gc_Detail.Location = new System.Drawing.Point(0, 108);
            this.gc_Detail.MainView = this.gv_Detail;
            this.gc_Detail.Name = "gc_Detail";
            this.gc_Detail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.rite_Quantity, this.rite_Price, this.rite_UseQuantity, this.rite_Amount });
            this.gc_Detail.Size = new System.Drawing.Size(1016, 369);
            this.gc_Detail.TabIndex = 24;
            this.gc_Detail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gv_Detail });
            // 
            // gv_Detail
            // 
            this.gv_Detail.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { this.gridBand1, this.gridBand2, this.gridBand3, this.gridBand4, this.gridBand5, this.gridBand6, this.gridBand8, this.gridBand7, this.gridBand10, this.gridBand12, this.gridBand13, this.gridBand14, this.gridBand15, this.gridBand16, this.gridBand17, this.gridBand9, this.gridBand11, this.gridBand18, this.gridBand19, this.gridBand22, this.gridBand20, this.gridBand21 });
            this.gv_Detail.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] { this.colShowOrder, this.colHelpCode, this.colGoodsGroupName, this.colUnit, this.colColorHelpCode, this.colColorName, this.colCurrQuantity, this.colAdjBalQuantity, this.colOldPrice, this.colOldDiscount, this.colNewPrice, this.colDisCount, this.colRelName, this.colAmount, this.colRemark });
            this.gv_Detail.GridControl = this.gc_Detail;
            this.gv_Detail.Name = "gv_Detail";
            this.gv_Detail.OptionsView.ColumnAutoWidth = false;
            this.gv_Detail.OptionsView.ShowColumnHeaders = false;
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
            // gridBand8
            // 
            this.gridBand8.Caption = "当前库存";
            this.gridBand8.Columns.Add(this.colCurrQuantity);
            this.gridBand8.Name = "gridBand8";
            this.gridBand8.Width = 75;
            // 
            // colCurrQuantity
            // 
            this.colCurrQuantity.Caption = "当前库存";
            this.colCurrQuantity.ColumnEdit = this.rite_Quantity;
            this.colCurrQuantity.DisplayFormat.FormatString = "{0:N0}";
            this.colCurrQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCurrQuantity.FieldName = "BalQuantity";
            this.colCurrQuantity.Name = "colCurrQuantity";
            this.colCurrQuantity.OptionsColumn.ReadOnly = true;
            this.colCurrQuantity.SummaryItem.DisplayFormat = "{0:N0}";
            this.colCurrQuantity.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colCurrQuantity.Visible = true;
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
            // gridBand7
            // 
            this.gridBand7.Caption = "可调数量";
            this.gridBand7.Columns.Add(this.colAdjBalQuantity);
            this.gridBand7.Name = "gridBand7";
            this.gridBand7.Width = 75;
            // 
            // colAdjBalQuantity
            // 
            this.colAdjBalQuantity.Caption = "可调数量";
            this.colAdjBalQuantity.ColumnEdit = this.rite_Quantity;
            this.colAdjBalQuantity.DisplayFormat.FormatString = "{0:N0}";
            this.colAdjBalQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAdjBalQuantity.FieldName = "AdjBalQuantity";
            this.colAdjBalQuantity.Name = "colAdjBalQuantity";
            this.colAdjBalQuantity.OptionsColumn.ReadOnly = true;
            this.colAdjBalQuantity.SummaryItem.DisplayFormat = "{0:N0}";
            this.colAdjBalQuantity.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colAdjBalQuantity.Visible = true;
            // 
            // gridBand10
            // 
            this.gridBand10.Caption = "原采购价";
            this.gridBand10.Columns.Add(this.colOldPrice);
            this.gridBand10.Name = "gridBand10";
            this.gridBand10.Width = 75;
            // 
            // colOldPrice
            // 
            this.colOldPrice.Caption = "原采购价";
            this.colOldPrice.ColumnEdit = this.rite_Price;
            this.colOldPrice.DisplayFormat.FormatString = "{0:N2}";
            this.colOldPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOldPrice.FieldName = "BuyPrice";
            this.colOldPrice.Name = "colOldPrice";
            this.colOldPrice.OptionsColumn.ReadOnly = true;
            this.colOldPrice.Visible = true;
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
            // gridBand12
            // 
            this.gridBand12.Caption = "引用单据类型";
            this.gridBand12.Name = "gridBand12";
            this.gridBand12.Visible = false;
            this.gridBand12.Width = 101;
            // 
            // gridBand13
            // 
            this.gridBand13.Caption = "引用单据编号";
            this.gridBand13.Name = "gridBand13";
            this.gridBand13.Visible = false;
            this.gridBand13.Width = 91;
            // 
            // gridBand14
            // 
            this.gridBand14.Caption = "引用次数";
            this.gridBand14.Name = "gridBand14";
            this.gridBand14.Visible = false;
            this.gridBand14.Width = 75;
            // 
            // gridBand15
            // 
            this.gridBand15.Caption = "引用编号";
            this.gridBand15.Name = "gridBand15";
            this.gridBand15.Visible = false;
            this.gridBand15.Width = 75;
            // 
            // gridBand16
            // 
            this.gridBand16.Caption = "发票数量";
            this.gridBand16.Name = "gridBand16";
            this.gridBand16.Visible = false;
            this.gridBand16.Width = 75;
            // 
            // gridBand17
            // 
            this.gridBand17.Caption = "可用量";
            this.gridBand17.Name = "gridBand17";
            this.gridBand17.Visible = false;
            this.gridBand17.Width = 75;
            // 
            // gridBand9
            // 
            this.gridBand9.Caption = "原折扣";
            this.gridBand9.Columns.Add(this.colOldDiscount);
            this.gridBand9.Name = "gridBand9";
            this.gridBand9.Width = 75;
            // 
            // colOldDiscount
            // 
            this.colOldDiscount.Caption = "原折扣";
            this.colOldDiscount.ColumnEdit = this.rite_UseQuantity;
            this.colOldDiscount.DisplayFormat.FormatString = "{0:N0}";
            this.colOldDiscount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOldDiscount.FieldName = "BuyDiscount";
            this.colOldDiscount.Name = "colOldDiscount";
            this.colOldDiscount.OptionsColumn.ReadOnly = true;
            this.colOldDiscount.Visible = true;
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
            // gridBand11
            // 
            this.gridBand11.Caption = "现采购价";
            this.gridBand11.Columns.Add(this.colNewPrice);
            this.gridBand11.Name = "gridBand11";
            this.gridBand11.Width = 75;
            // 
            // colNewPrice
            // 
            this.colNewPrice.Caption = "现采购价";
            this.colNewPrice.ColumnEdit = this.rite_Price;
            this.colNewPrice.DisplayFormat.FormatString = "{0:N2}";
            this.colNewPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colNewPrice.FieldName = "NewBuyPrice";
            this.colNewPrice.Name = "colNewPrice";
            this.colNewPrice.Visible = true;
            // 
            // gridBand18
            // 
            this.gridBand18.Caption = "现折扣";
            this.gridBand18.Columns.Add(this.colDisCount);
            this.gridBand18.Name = "gridBand18";
            this.gridBand18.Width = 75;
            // 
            // colDisCount
            // 
            this.colDisCount.Caption = "现折扣";
            this.colDisCount.ColumnEdit = this.rite_UseQuantity;
            this.colDisCount.DisplayFormat.FormatString = "{0:N0}";
            this.colDisCount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDisCount.FieldName = "NewBuyDiscount";
            this.colDisCount.Name = "colDisCount";
            this.colDisCount.Visible = true;
            // 
            // gridBand19
            // 
            this.gridBand19.Caption = "差价";
            this.gridBand19.Name = "gridBand19";
            this.gridBand19.Visible = false;
            this.gridBand19.Width = 75;
            // 
            // gridBand22
            // 
            this.gridBand22.Caption = "供应商";
            this.gridBand22.Columns.Add(this.colRelName);
            this.gridBand22.Name = "gridBand22";
            this.gridBand22.Width = 75;
            // 
            // colRelName
            // 
            this.colRelName.Caption = "供应商";
            this.colRelName.FieldName = "RelName";
            this.colRelName.Name = "colRelName";
            this.colRelName.Visible = true;
            // 
            // gridBand20
            // 
            this.gridBand20.Caption = "小计";
            this.gridBand20.Columns.Add(this.colAmount);
            this.gridBand20.Name = "gridBand20";
            this.gridBand20.Width = 75;
            // 
            // colAmount
            // 
            this.colAmount.Caption = "小计";
            this.colAmount.ColumnEdit = this.rite_Amount;
            this.colAmount.DisplayFormat.FormatString = "{0:N0}";
            this.colAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmount.FieldName = "Amount";
            this.colAmount.Name = "colAmount";
            this.colAmount.OptionsColumn.ReadOnly = true;
            this.colAmount.SummaryItem.DisplayFormat = "{0:N0}";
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
            // gridBand21
            // 
            this.gridBand21.Caption = "备注";
            this.gridBand21.Columns.Add(this.colRemark);
            this.gridBand21.Name = "gridBand21";
            this.gridBand21.Width = 120;
            // 
            // colRemark
            // 
            this.colRemark.Caption = "备注";
            this.colRemark.FieldName = "Remark";
            this.colRemark.Name = "colRemark";
            this.colRemark.Visible = true;
            this.colRemark.Width = 120;
            // 
            // txt_RelName
            // 
            this.txt_RelName.AllowNull = false;
            this.txt_RelName.InputMember = "RelHelpCode";
            this.txt_RelName.IsSearch = false;
            this.txt_RelName.Location = new System.Drawing.Point(79, 33);
            this.txt_RelName.Name = "txt_RelName";
            this.txt_RelName.NextControl = this.txt_StoName;
            this.txt_RelName.SDI = null;
            this.txt_RelName.ShowMember = "RelName";
            this.txt_RelName.Size = new System.Drawing.Size(180, 21);
            this.txt_RelName.TabIndex = 3;
            this.txt_RelName.ValueList = ((System.Collections.Hashtable)(resources.GetObject("txt_RelName.ValueList")));
            // 
            // txt_StoName
            // 
            this.txt_StoName.AllowNull = false;
            this.txt_StoName.InputMember = "StoCode";
            this.txt_StoName.IsSearch = false;
            this.txt_StoName.Location = new System.Drawing.Point(79, 57);
            this.txt_StoName.Name = "txt_StoName";
            this.txt_StoName.NextControl = this.txt_RelAccTypeID;
            this.txt_StoName.SDI = null;
            this.txt_StoName.ShowMember = "StoName";
            this.txt_StoName.Size = new System.Drawing.Size(180, 21);
            this.txt_StoName.TabIndex = 4;
            this.txt_StoName.ValueList = ((System.Collections.Hashtable)(resources.GetObject("txt_StoName.ValueList")));
            // 
            // txt_RelAccTypeID
            // 
            this.txt_RelAccTypeID.AllowNull = false;
            this.txt_RelAccTypeID.InputMember = "RelAccTypeHelpCode";
            this.txt_RelAccTypeID.IsSearch = false;
            this.txt_RelAccTypeID.Location = new System.Drawing.Point(347, 57);
            this.txt_RelAccTypeID.Name = "txt_RelAccTypeID";
            this.txt_RelAccTypeID.NextControl = this.txt_Remark;
            this.txt_RelAccTypeID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txt_RelAccTypeID.SDI = null;
            this.txt_RelAccTypeID.ShowMember = "RelAccTypeName";
            this.txt_RelAccTypeID.Size = new System.Drawing.Size(180, 21);
            this.txt_RelAccTypeID.TabIndex = 5;
            this.txt_RelAccTypeID.ValueList = ((System.Collections.Hashtable)(resources.GetObject("txt_RelAccTypeID.ValueList")));
            // 
            // txt_ContactName
            // 
            this.txt_ContactName.Enabled = false;
            this.txt_ContactName.Location = new System.Drawing.Point(260, 33);
            this.txt_ContactName.Name = "txt_ContactName";
            this.txt_ContactName.Size = new System.Drawing.Size(220, 21);
            this.txt_ContactName.TabIndex = 140;
            // 
            // txt_AddressName
            // 
            this.txt_AddressName.Enabled = false;
            this.txt_AddressName.Location = new System.Drawing.Point(481, 33);
            this.txt_AddressName.Name = "txt_AddressName";
            this.txt_AddressName.Size = new System.Drawing.Size(280, 21);
            this.txt_AddressName.TabIndex = 141;
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(282, 61);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(60, 14);
            this.labelControl19.TabIndex = 200;
            this.labelControl19.Text = "子账类型：";
            // 
            // F101
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 517);
            this.Controls.Add(this.gc_Detail);
            this.Name = "F101";
            this.Text = "F101";
            this.Controls.SetChildIndex(this.pop_Send, 0);
            this.Controls.SetChildIndex(this.panelHead, 0);
            this.Controls.SetChildIndex(this.panelControl2, 0);
            this.Controls.SetChildIndex(this.pop_Func, 0);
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
            ((System.ComponentModel.ISupportInitialize)(this.txt_Remark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_AuditorName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_MakerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_Status.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_SheetDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_SheetCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Quantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Price)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_UseQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_RelName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_StoName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_RelAccTypeID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ContactName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_AddressName.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
