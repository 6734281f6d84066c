/*
 * Dialog for printing product barcode labels from one sheet. On load it builds a query from the
 * sheet and detail table names and loads the sheet's detail lines, joined with goods, color and
 * stock data, into table FGT_GoodsCodePrint. Each loaded row has an editable PrintSum of 1, and
 * the table is bound to the grid. The load also adds an empty R5082 table with the same columns
 * plus Index. The ignore-color button reloads with one row per style and sets the Colors flag.
 * Each print, preview or template button first calls buildData, which expands the counted rows
 * into numbered R5082 rows and hands a data set to DevReport under report number 5082.
 */
using System;
using System.Data;
using System.Runtime.Remoting;
using System.Collections.Generic;
using System.Windows.Forms;
using ClientSys;
using DevExpress.XtraEditors;
using ClientSys.UI;
using DevReport;
namespace P040.M020
{
    public class F004 : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraGrid.GridControl gcPrint;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPrint;
        private DevExpress.XtraEditors.SimpleButton btn_print;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.SimpleButton btn_preview;
        private DevExpress.XtraEditors.SimpleButton btn_edit;
        /// <summary>
        /// Substituted as {0}, {1} and {2} into every query; SheetName also picks which query shape
        /// is used.
        /// </summary>
        int SheetID = 0;
        string SheetName = "";
        string DetailName = "";
        System.Windows.Forms.BindingSource bsGoodsCode = new System.Windows.Forms.BindingSource();
        RemotingUtility.IRDataAccess da = null;
        /// <summary>
        /// Replaced on each load; holds FGT_GoodsCodePrint for the grid and R5082 for the expanded
        /// label rows.
        /// </summary>
        System.Data.DataSet ds = new System.Data.DataSet();
        /// <summary>
        /// Receives a merge of R5082 on each successful buildData and is the data set the print
        /// button passes.
        /// </summary>
        System.Data.DataSet dsprint = new System.Data.DataSet();
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.SimpleButton btnColors;
        /// <summary>
        /// Set once the ignore-color reload runs; makes buildData match rows by style alone instead
        /// of by style and color.
        /// </summary>
        bool Colors = false;
        private System.ComponentModel.IContainer components = null;

        public F004(int sheetID,string sheetName,string detailName)
        {
            InitializeComponent();
            SheetID = sheetID;
            SheetName = sheetName;
            DetailName = detailName;
        }

        private void F004_Load(object sender, System.EventArgs e)
        {
            string sql = "";
            // Move-receive sheets read stock at the receiving storage, so the header's
            // ReceiveStorageID replaces StoID in the stock join.
            if (SheetName == "BMT_MoveReceiveSizeSheet")
            {
                // Every query returns a constant PrintSum of 1, the per-row label count the user
                // edits in the grid; the left joins keep detail lines that have no stock row,
                // leaving those columns null.
                sql = string.Format("select View_GoodsColorInfo.*,FGT_GoodsGroup.GoodsGroupCode,FGT_GoodsGroup.GoodsGroupName, FGD_GoodsColor.Name ColorsName, \n" +
                "FGT_GoodsGroup.FactoryCode, FGT_GoodsGroup.OnLineDate, 1 PrintSum from {2}\n" +
                "left join {1} on {1}.SheetID={2}.SheetID \n" +
                "left join FGT_GoodsGroup on FGT_GoodsGroup.GoodsGroupID={2}.GoodsGroupID\n" +
                "left join View_GoodsColorInfo on View_GoodsColorInfo.GoodsGroupID={2}.GoodsGroupID and View_GoodsColorInfo.ColorID={2}.ColorID and View_GoodsColorInfo.StoID={1}.ReceiveStorageID\n" +
                "left join FGD_GoodsColor on FGD_GoodsColor.ID={2}.ColorID where {2}.SheetID={0}\n order by {2}.ShowOrder", SheetID, SheetName, DetailName);
            }
            else if (SheetName == "BST_PriceChangeGoodsGroupSheet")
            {
                // Price-change sheets print the detail's NewPrice as Price, and the stock view is
                // joined on style and store only, so each color stocked at that store becomes its
                // own row, named from the view's ColorID.
                sql = string.Format("select V.StoID,V.GoodsGroupID,V.ColorID,V.BarCode1,V.GoodsID,V.BalQuantity,V.AdjBalQuantity,V.BalPrice,V.BuyPrice,V.BuyDiscount,{2}.NewPrice Price,V.FristBuyDate,V.FristBuyQuantity,V.FristBuyPrice,V.LastBuyDate,V.LastBuyQuantity,V.LastBuyPrice,V.BuyCount, FGT_GoodsGroup.GoodsGroupCode,FGT_GoodsGroup.GoodsGroupName GoodsGroupName, FGD_GoodsColor.Name ColorsName,\n" +
                "FGT_GoodsGroup.FactoryCode, FGT_GoodsGroup.OnLineDate, 1 PrintSum  from {2}\n" +
                "left join {1} on {1}.SheetID={2}.SheetID \n" +
                "left join FGT_GoodsGroup on FGT_GoodsGroup.GoodsGroupID={2}.GoodsGroupID\n" +
                "left join View_GoodsColorInfo V on V.GoodsGroupID={2}.GoodsGroupID and V.StoID={1}.StoID \n" +
                "left join FGD_GoodsColor on FGD_GoodsColor.ID=V.ColorID\nwhere {2}.SheetID={0}\n order by {2}.ShowOrder", SheetID, SheetName, DetailName);

            }
            else
            {
                // Other sheets join stock on the detail line's own color at the header's StoID.
                sql = string.Format("select View_GoodsColorInfo.*,FGT_GoodsGroup.GoodsGroupCode,FGT_GoodsGroup.GoodsGroupName, FGD_GoodsColor.Name ColorsName, \n" +
                "FGT_GoodsGroup.FactoryCode, FGT_GoodsGroup.OnLineDate, 1 PrintSum from {2}\n" +
                                "left join {1} on {1}.SheetID={2}.SheetID \n" +
                                "left join FGT_GoodsGroup on FGT_GoodsGroup.GoodsGroupID={2}.GoodsGroupID\n" +
                                "left join View_GoodsColorInfo on View_GoodsColorInfo.GoodsGroupID={2}.GoodsGroupID and View_GoodsColorInfo.ColorID={2}.ColorID and View_GoodsColorInfo.StoID={1}.StoID \n" +
                                "left join FGD_GoodsColor on FGD_GoodsColor.ID={2}.ColorID where {2}.SheetID={0}\n order by {2}.ShowOrder", SheetID, SheetName, DetailName);
            }
            // Loads into a table named FGT_GoodsCodePrint, which the binding source, buildData and
            // the reload all look up by that name.
            da = User.RemotingFactory.CreatePDataAccess();
               ds = da.DataSetLoad(User.HostName, "FGT_GoodsCodePrint", sql);
            bsGoodsCode.DataSource = ds;
            bsGoodsCode.DataMember = "FGT_GoodsCodePrint";
            this.gcPrint.DataSource = bsGoodsCode;
            // R5082 takes the grid table's columns plus an Index column; buildData looks it up by
            // name and clears it, so this merge must have run before any button is used.
            DataTable dt = ds.Tables["FGT_GoodsCodePrint"].Clone();
            dt.Columns.Add(new System.Data.DataColumn("Index", typeof(int)));
            dt.TableName = "R5082";
            ds.Merge(dt);

        }

        /// <summary>
        /// Returns false with a prompt when no row has a positive PrintSum. Otherwise clears R5082
        /// and, for each counted row in style-name order, copies the first table row with the same
        /// style (and color unless Colors is set) PrintSum times, numbering copies with a running
        /// Index. Example: rows with PrintSum 3 and 2 give Index 1 to 5.
        /// </summary>
        private bool buildData()
        {
            DataRow[] drs = this.ds.Tables["FGT_GoodsCodePrint"].Select("PrintSum>0", "GoodsGroupName");
            if(drs.Length==0)
            {
                 System.Windows.Forms.MessageBox.Show("请输入要打印条码数量！");
                 return false;
            }
             DataTable dtS = ds.Tables["R5082"];
            dtS.Rows.Clear();
              int index = 1;
            foreach (DataRow dr in drs)
            {
                DataRow[] drw;
                if (Colors)
                {
                     // Quotes in names are doubled so the filter expression stays valid.
                     drw = ds.Tables["FGT_GoodsCodePrint"].Select("GoodsGroupName='" + dr["GoodsGroupName"].ToString().Replace("'", "''") + "'");
                }
                else
                {
                     drw = ds.Tables["FGT_GoodsCodePrint"].Select("GoodsGroupName='" + dr["GoodsGroupName"].ToString().Replace("'", "''") + "' and ColorsName='"+dr["ColorsName"].ToString().Replace("'", "''")+"'");
                }

                  if (drw.Length == 0)
                     continue;
                  // PrintSum is parsed from its text on each loop test; the Select above already
                  // excluded rows whose value is not above zero.
                  for (int i = 0; i < int.Parse(dr["PrintSum"].ToString()); i++)
                  {
                      DataRow drnew = dtS.NewRow();
                      foreach (DataColumn col in dtS.Columns)
                      {
                          if (col.ColumnName == "Index")
                              continue;
                          // Copies by column name; the columns line up because R5082 was cloned
                          // from this table.
                          drnew[col] = drw[0][col.ColumnName];
                      }
                      drnew["Index"] = index++;
                      dtS.Rows.Add(drnew);
                  }
            }
            // Merging adds these rows to dsprint, which is kept for the life of the form.
            dsprint.Merge(this.ds.Tables["R5082"]);
            return true;
        }

        private void btn_print_Click(object sender, System.EventArgs e)
        {
            if (!buildData()) return;
            // Opens the report in design-preview mode with dsprint; preview and template editing
            // pass ds instead, which also contains R5082.
            DevReport.PrintOperateType action = PrintOperateType.DesignPreview;
            string Number = "5082";
            string DefTempName = "R005.M080.R5082";
            DevPrint.PrintDevReport_Tempalte(action, Number, DefTempName, dsprint);
              // Setting DialogResult closes this dialog when it is shown modally.
              this.DialogResult = DialogResult.OK;
        }

        private void btn_preview_Click(object sender, System.EventArgs e)
        {
            if (!buildData()) return;
            DevReport.PrintOperateType action = PrintOperateType.Preview;
            string Number = "5082";
            string DefTempName = "R005.M080.R5082";
            DevPrint.PrintDevReport_Tempalte(action, Number, DefTempName, ds);
              this.DialogResult = DialogResult.OK;
        }

        private void btn_edit_Click(object sender, System.EventArgs e)
        {
            if (!buildData()) return;
            DevReport.TemplateForm frm = new DevReport.TemplateForm("5082", "R005.M080.R5082", ds);
            // The result is set before the template form opens; ShowDialog blocks, so this form
            // stays open until the template window closes.
            this.DialogResult = DialogResult.OK;
            frm.ShowDialog();
        }

        /// <summary>
        /// Reloads the grid with one row per style. Each style uses its lowest ColorID, a blank
        /// ColorsName and a default count of 1. The move-receive case reads stock at ReceiveStorageID
        /// here.
        /// </summary>
        private void btnColors_Click(object sender, EventArgs e)
        {
            string sql = "";
            if (SheetName == "BMT_MoveReceiveSizeSheet")
            {
                 // The inner query reduces the detail lines to one per style with its smallest
                 // ColorID, then joins stock for that single color.
                 sql = string.Format(" select View_GoodsColorInfo.*,FGT_GoodsGroup.GoodsGroupCode,FGT_GoodsGroup.GoodsGroupName ,'' ColorsName,\n"
                    + " FGT_GoodsGroup.FactoryCode, FGT_GoodsGroup.OnLineDate, 1 PrintSum from \n"
                    +"(select {2}.GoodsGroupID,min({2}.ColorID)ColorID,{2}.SheetID\n"
                    + " from  {2} where {2}.SheetID={0} \n"
                    +" group by  {2}.GoodsGroupID,{2}.SheetID) Detail\n" 
                    + " left join {1} on {1}.SheetID=Detail.SheetID \n"
                    +" left join FGT_GoodsGroup on FGT_GoodsGroup.GoodsGroupID=Detail.GoodsGroupID\n"
                    + " left join View_GoodsColorInfo on View_GoodsColorInfo.GoodsGroupID=Detail.GoodsGroupID \n"
                    +" and View_GoodsColorInfo.ColorID=Detail.ColorID and View_GoodsColorInfo.StoID={1}.ReceiveStorageID\n"
                     + " left join FGD_GoodsColor on FGD_GoodsColor.ID=Detail.ColorID ", SheetID, SheetName, DetailName);
            }
            else if (SheetName == "BST_PriceChangeGoodsGroupSheet")
            {
                 // Here the smallest color comes from the stock view at the sheet's store rather
                 // than from the detail, and NewPrice is part of the grouping, so a style listed
                 // with two prices yields two rows.
                 sql = string.Format("select v.BarCode1,V.StoID,V.GoodsGroupID,V.ColorID,V.GoodsID,V.BalQuantity,V.AdjBalQuantity,V.BalPrice,V.BuyPrice,V.BuyDiscount,Detail.NewPrice Price,V.FristBuyDate,V.FristBuyQuantity,V.FristBuyPrice,V.LastBuyDate,V.LastBuyQuantity,V.LastBuyPrice,V.BuyCount, FGT_GoodsGroup.GoodsGroupCode,FGT_GoodsGroup.GoodsGroupName GoodsGroupName, '' ColorsName,\n"
                + " FGT_GoodsGroup.FactoryCode, FGT_GoodsGroup.OnLineDate, 1 PrintSum from\n"
                 + "(select {2}.GoodsGroupID,min(V.ColorID)ColorID,{2}.SheetID,{2}.NewPrice\n"
                 + " from  {2} \n"
                 + " left join {1} on {1}.SheetID={2}.SheetID \n"
                    + " left join View_GoodsColorInfo V on V.GoodsGroupID={2}.GoodsGroupID and V.StoID={1}.StoID \n"
                 +" where {2}.SheetID={0} \n"
                 +" group by  {2}.GoodsGroupID,{2}.SheetID,{2}.NewPrice) Detail\n"
                +" left join {1} on {1}.SheetID=Detail.SheetID \n"
                 + " left join FGT_GoodsGroup on FGT_GoodsGroup.GoodsGroupID=Detail.GoodsGroupID\n"
                 +" left join View_GoodsColorInfo V on V.GoodsGroupID=Detail.GoodsGroupID and V.StoID={1}.StoID and V.ColorID=Detail.ColorID\n"
                 +" left join FGD_GoodsColor on FGD_GoodsColor.ID=Detail.ColorID\n", SheetID, SheetName, DetailName);

            }
            else
            {
                sql = string.Format(" select View_GoodsColorInfo.*,FGT_GoodsGroup.GoodsGroupCode,FGT_GoodsGroup.GoodsGroupName ,'' ColorsName,\n"
                   + " FGT_GoodsGroup.FactoryCode, FGT_GoodsGroup.OnLineDate, 1 PrintSum from \n"
                   + "(select {2}.GoodsGroupID,min({2}.ColorID)ColorID,{2}.SheetID\n"
                   + " from  {2} where {2}.SheetID={0} \n"
                   + " group by  {2}.GoodsGroupID,{2}.SheetID) Detail\n"
                   + " left join {1} on {1}.SheetID=Detail.SheetID \n"
                   + " left join FGT_GoodsGroup on FGT_GoodsGroup.GoodsGroupID=Detail.GoodsGroupID\n"
                   + " left join View_GoodsColorInfo on View_GoodsColorInfo.GoodsGroupID=Detail.GoodsGroupID \n"
                   + " and View_GoodsColorInfo.ColorID=Detail.ColorID and View_GoodsColorInfo.StoID={1}.StoID \n"
                    + " left join FGD_GoodsColor on FGD_GoodsColor.ID=Detail.ColorID ", SheetID, SheetName, DetailName);
            }
            da = User.RemotingFactory.CreatePDataAccess();
           ds = da.DataSetLoad(User.HostName, "FGT_GoodsCodePrint", sql);
            bsGoodsCode.DataSource = ds;
            bsGoodsCode.DataMember = "FGT_GoodsCodePrint";
            this.gcPrint.DataSource = bsGoodsCode;
            // Color names are blank in this data, so the color column is hidden.
            this.gvPrint.Columns["ColorsName"].Visible=false;
            DataTable dt = ds.Tables["FGT_GoodsCodePrint"].Clone();
            dt.Columns.Add(new System.Data.DataColumn("Index", typeof(int)));
            dt.TableName = "R5082";
            ds.Merge(dt);
            // Set last so later buildData calls match on style only.
            Colors=true;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components before the base form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: only the PrintSum column is editable, Enter triggers print through
        /// AcceptButton, the close button cancels, and the Load handler that runs the first query
        /// is attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.gcPrint = new DevExpress.XtraGrid.GridControl();
            this.gvPrint = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btn_print = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_preview = new DevExpress.XtraEditors.SimpleButton();
            this.btn_edit = new DevExpress.XtraEditors.SimpleButton();
            this.btnColors = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPrint)).BeginInit();
            this.SuspendLayout();
            // 
            // gcPrint
            // 
            this.gcPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gcPrint.EmbeddedNavigator.Name = "";
            this.gcPrint.Location = new System.Drawing.Point(3, 2);
            this.gcPrint.MainView = this.gvPrint;
            this.gcPrint.Name = "gcPrint";
            this.gcPrint.Size = new System.Drawing.Size(336, 325);
            this.gcPrint.TabIndex = 0;
            this.gcPrint.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPrint});
            // 
            // gvPrint
            // 
            this.gvPrint.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn5,
            this.gridColumn4});
            this.gvPrint.GridControl = this.gcPrint;
            this.gvPrint.Name = "gvPrint";
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "款号";
            this.gridColumn2.FieldName = "GoodsGroupName";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.ReadOnly = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "颜色";
            this.gridColumn3.FieldName = "ColorsName";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.ReadOnly = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "零售价";
            this.gridColumn5.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "Price";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.ReadOnly = true;
            this.gridColumn5.SummaryItem.DisplayFormat = "{0:N2}";
            this.gridColumn5.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 2;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "打印数量";
            this.gridColumn4.FieldName = "PrintSum";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Tag = "";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            // 
            // btn_print
            // 
            this.btn_print.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_print.Location = new System.Drawing.Point(345, 184);
            this.btn_print.Name = "btn_print";
            this.btn_print.Size = new System.Drawing.Size(75, 23);
            this.btn_print.TabIndex = 1;
            this.btn_print.Text = "打印";
            this.btn_print.Click += new System.EventHandler(this.btn_print_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton2.Location = new System.Drawing.Point(345, 277);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(75, 23);
            this.simpleButton2.TabIndex = 1;
            this.simpleButton2.Text = "关闭";
            // 
            // btn_preview
            // 
            this.btn_preview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_preview.Location = new System.Drawing.Point(345, 215);
            this.btn_preview.Name = "btn_preview";
            this.btn_preview.Size = new System.Drawing.Size(75, 23);
            this.btn_preview.TabIndex = 1;
            this.btn_preview.Text = "打印预览";
            this.btn_preview.Click += new System.EventHandler(this.btn_preview_Click);
            // 
            // btn_edit
            // 
            this.btn_edit.Location = new System.Drawing.Point(345, 246);
            this.btn_edit.Name = "btn_edit";
            this.btn_edit.Size = new System.Drawing.Size(75, 23);
            this.btn_edit.TabIndex = 2;
            this.btn_edit.Text = "模板管理";
            this.btn_edit.Click += new System.EventHandler(this.btn_edit_Click);
            // 
            // btnColors
            // 
            this.btnColors.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnColors.Location = new System.Drawing.Point(345, 12);
            this.btnColors.Name = "btnColors";
            this.btnColors.Size = new System.Drawing.Size(75, 23);
            this.btnColors.TabIndex = 3;
            this.btnColors.Text = "忽略颜色";
            this.btnColors.Click += new System.EventHandler(this.btnColors_Click);
            // 
            // F004
            // 
            this.AcceptButton = this.btn_print;
            this.CancelButton = this.simpleButton2;
            this.ClientSize = new System.Drawing.Size(432, 329);
            this.Controls.Add(this.btnColors);
            this.Controls.Add(this.btn_edit);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.btn_preview);
            this.Controls.Add(this.btn_print);
            this.Controls.Add(this.gcPrint);
            this.Name = "F004";
            this.Text = "条码打印";
            this.Load += new System.EventHandler(this.F004_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPrint)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
