/*
 * Builds purchase order headers and detail lines from an imported table, saves them to import
 * tables, then runs a stored procedure whose returned header and detail tables replace the form's
 * loaded data. Input rows are grouped by supplier code, with one header per supplier and detail
 * lines numbered from 1 within each header. While it works, the import detaches the position
 * handler and the detail grid, and it restores both in finally. The same partial class also
 * completes, refreshes and exports the header current in bsMain, and reloads its used quantities
 * from a stored procedure.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DBUtil;
using HX.PublicModule;
using ClientUtility;
using ClientSys;
using DevExpress.XtraGrid.Columns;
using DataTable = System.Data.DataTable;
using DataRow = System.Data.DataRow;
using DevExpress.XtraGrid.Views.Grid;

namespace P040.M010
{
    public partial class F001 : FormBase
    {
        #region 采购订单导入数据

        /// <summary>
        /// 批量导入数据执行过程
        /// </summary>
        /// <param name="dt"></param>
        private void BatchImportEvent(DataTable dt)
        {
            // Rows keeps its value of 0 in this method, so the catch below passes 0 + 1 and the
            // message names row 1.
            int Rows = 0;
            try
            {
                bsMain.PositionChanged -= bsMain_PositionChanged;
                // An empty table, or one with no columns, does nothing; only the finally block
                // runs.
                if (dt.Rows.Count > 0 && dt.Columns.Count > 0)
                {
                    // All ten named columns must exist and any extra columns are ignored; if one
                    // is missing, only the structure-error message at the end is shown.
                    if (dt.Columns.Contains("款号") && dt.Columns.Contains("尺码") && dt.Columns.Contains("数量") &&
                        dt.Columns.Contains("供应商编码") && dt.Columns.Contains("备注") && dt.Columns.Contains("合同月") &&
                        dt.Columns.Contains("SAP销售单号") && dt.Columns.Contains("类型") && dt.Columns.Contains("净价格") && dt.Columns.Contains("折扣"))
                    {
                        // Detach the detail grid while rows are added (position tracking is
                        // detached above), so the handler and the grid do not react to every new
                        // row. The finally block restores both, even on failure.
                        gc_Detail.DataSource = null;

                        // The first pass creates one header per distinct supplier code by checking
                        // RelCode in the import main table as it stands. For input suppliers A, A,
                        // B it adds two headers, and a code already in that table gets no new
                        // header. Remark, month, SAP code and type come from the first row seen
                        // for each supplier.
                        foreach (DataRow dr in dt.Rows)
                        {
                            //生成单据号
                            if (dsImport.Tables[ImportMainTableName].Select("RelCode='" + dr["供应商编码"].ToString() + "'").Length == 0)
                            {
                                // Element 0 is parsed as the int SheetID and element 1 as the long
                                // SheetCode; a non-numeric value throws into the outer catch.
                                string[] Codes = CreateSheetCode();
                                int SheetID = Convert.ToInt32(Codes[0]);
                                long SheetCode = Convert.ToInt64(Codes[1]);

                                DataRow NewDr = dsImport.Tables[ImportMainTableName].NewRow();
                                NewDr["SheetID"] = SheetID;
                                NewDr["SheetCode"] = SheetCode;
                                // The header stores the type as the string "40010", while the
                                // detail rows below store it as the int 40010.
                                NewDr["SheetTypeID"] = "40010";
                                NewDr["RelCode"] = dr["供应商编码"].ToString();
                                NewDr["Remark"] = dr["备注"].ToString();
                                NewDr["MonthCode"] = dr["合同月"].ToString();
                                NewDr["SAPCode"] = dr["SAP销售单号"].ToString();
                                NewDr["SaleType"] = dr["类型"].ToString();
                                NewDr["LocID"] = ClientSys.User.LocationID;
                                NewDr["UserID"] = ClientSys.User.UserID;

                                dsImport.Tables[ImportMainTableName].Rows.Add(NewDr);
                            }
                        }

                        DataRowView drView = (DataRowView)bsMain.Current;
                        DataTable dtMain = dsImport.Tables[ImportMainTableName];

                        int DetailID = 0;
                        int ShowOrder = 0;
                        // The second pass pulls each header's input rows by supplier code.
                        // DetailID and ShowOrder restart per header, so supplier A with 3 rows
                        // gets 1..3 and B with 2 rows gets 1..2.
                        foreach (DataRow dr in dtMain.Rows)
                        {
                            DataRow[] drs = dt.Select("供应商编码='" + dr["RelCode"].ToString() + "'");

                            foreach (DataRow ldr in drs)
                            {
                                DetailID++;
                                ShowOrder++;

                                DataRow NewDr = dsImport.Tables[ImportDetailTableName].NewRow();
                                NewDr["SheetTypeID"] = 40010;
                                NewDr["SheetID"] = dr["SheetID"];
                                NewDr["DetailID"] = DetailID;
                                // Style and size are joined with a hyphen, e.g. K100 and M give
                                // K100-M.
                                NewDr["GCodeCode"] = ldr["款号"].ToString() + "-" + ldr["尺码"].ToString();
                                // An empty discount becomes "100" and an empty net price becomes
                                // "0", while quantity is copied as given.
                                NewDr["Discount"] = ldr["折扣"].ToString() == "" ? "100" : ldr["折扣"].ToString();
                                NewDr["DiscPrice"] = ldr["净价格"].ToString() == "" ? "0" : ldr["净价格"].ToString();
                                NewDr["Quantity"] = ldr["数量"].ToString();
                                NewDr["ShowOrder"] = ShowOrder;
                                NewDr["LocID"] = ClientSys.User.LocationID;
                                NewDr["UserID"] = ClientSys.User.UserID;

                                dsImport.Tables[ImportDetailTableName].Rows.Add(NewDr);
                            }
                            DetailID = 0;
                            ShowOrder = 0;
                        }
                        // The procedure runs only when SaveDataByImport returns true; on false the
                        // method shows nothing here and the batch form stays open.
                        if (SaveDataByImport())
                        {
                            // The procedure receives the user's date twice, plus maker, location
                            // and default storage, and must return the header table first and the
                            // detail table second.
                            try
                            {
                                //执行一步计算
                                DataSet ds = da.ExecuteSPByOutput(ClientSys.User.HostName, "[SYSAFEN_BuyOrderDetail_BatchImport]", "@SheetDate,@PeriodDate,@MakerID,@SheetLocID,@DefaultStoID", ClientSys.User.DDate, ClientSys.User.DDate, ClientSys.User.UserID, ClientSys.User.LocationID, ClientSys.User.StorageID);

                                MessageBox.Show("导入成功");

                                //清空现有数据
                                ds.Tables[0].TableName = MainTableName;
                                // Renaming the two returned tables to the form's names lets Merge
                                // put their rows into the form's own tables.
                                ds.Tables[1].TableName = DetailTableName;

                                // Clearing before merging replaces every loaded header and detail
                                // with the procedure's result instead of adding to it.
                                this.ds.Clear();
                                this.ds.Merge(ds);

                                // The batch form closes only on success; after an error it stays
                                // open.
                                frmBatch.Close();

                            }
                            catch (Exception e)
                            {
                                //出现异常,直接清除数据
                                da.ExecuteSQL(ClientSys.User.HostName, "delete from " + ImportDetailTableName + " where SheetTypeID=40010 and LocID=" + ClientSys.User.LocationID + " and UserID=" + ClientSys.User.UserID + " " +
                                                                       "delete from " + ImportMainTableName + " where SheetTypeID=40010 and LocID=" + ClientSys.User.LocationID + " and UserID=" + ClientSys.User.UserID);

                                // Before this message, this user's import rows of type 40010 at
                                // this location are deleted from both import tables, detail first.
                                MessageBox.Show(e.Message);
                            }

                        }
                    }
                    else
                    {
                        MessageBox.Show("导入文件结构错误,请核对重新导入！");
                    }
                }
            }
            catch
            {
                // Any exception while validating, building or saving lands here, and
                // BatchRollBacks clears the form's dataset.
                BatchRollBacks(Rows == 0 ? Rows + 1 : Rows);
            }
            finally
            {
                gc_Detail.DataSource = bsDetail;
                bsMain.PositionChanged += bsMain_PositionChanged;
            }
        }

        /// <summary>
        /// 批量导入回退操作
        /// </summary>
        /// <param name="rows"></param>
        private void BatchRollBacks(int rows)
        {
            // Only the form's dataset is cleared here; rows already added to dsImport are left in
            // place.
            this.ds.Clear();
            MessageBox.Show("系统导入第" + rows + "行的时候,导入失败！");
        }
        #endregion

        #region 清除型号
        private void btn_ClearStyle_Click(object sender, EventArgs e)
        {
            // Delegates straight to ClearStyle.
            ClearStyle();
        }
        #endregion

        #region 导出Excel
        private void 导出ExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Exports the rows of the detail view, passing the sheet type code 40010.
            ExportDetailToExcel(gv_Detail, "40010");
        }
        #endregion

        #region 完成单据

        private void btn_Complete_Click(object sender, EventArgs e)
        {
            // With no current header the click does nothing.
            if (bsMain.Current != null)
            {
                // The popup is closed before the confirmation box is shown.
                ClosePopup();

                DataRowView drv = (DataRowView)bsMain.Current;

                DialogResult Dr = MessageBox.Show("您确定要完成订单吗？", "系统提示", MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Asterisk);

                if (Dr == DialogResult.OK)
                {
                    // Only status 1 or 3 can be completed; any other status ends the click
                    // silently after the confirmation.
                    if (Convert.ToInt32(drv["StatusID"].ToString()) == 1 || Convert.ToInt32(drv["StatusID"].ToString()) == 3)
                    {
                        //记录操作日志
                        AddEvent("40010", "采购订单", drv["SheetID"].ToString(), drv["SheetCode"].ToString(), 8, "");

                        // Completion sets IsComplete to 1 and forces status 3, so an order already
                        // at status 3 can be completed again.
                        drv["IsComplete"] = 1;
                        drv["StatusID"] = 3;

                        int rev = Save(false);

                        // A return of 2 counts as failure. RejectChanges then reverts every
                        // pending edit in the main table, not only this row.
                        if (rev == 2)
                        {
                            ds.Tables[MainTableName].RejectChanges();
                            MessageBox.Show("操作失败！");
                        }
                        else
                            MessageBox.Show("操作成功！");

                        // Controls are refreshed after both outcomes so they reflect the new or
                        // reverted status.
                        SetControl();
                    }
                }
            }
        }
        #endregion

        #region 刷新
        public override void Search()
        {
            // With no current header there is nothing to reload.
            if (bsMain.Current != null)
            {
                DataRowView drView = bsMain.Current as DataRowView;
                ReadHeader_Refurbish(drView["SheetID"].ToString());
            }
        }

        #endregion

        #region 刷新使用数量
        private void btnRefUseQuantity_Click(object sender, EventArgs e)
        {
            try
            {
                if (bsMain.Current != null)
                {
                    DataRowView drView = bsMain.Current as DataRowView;

                    // The query text goes to GetUseQuantity as its only parameter, and the result
                    // must carry GCodeID and BalQuantity columns.
                    string sSQL = $@"select GCodeID,StoID StoID FROM SYSAFEN_BuyOrderDetail where SheetID={drView["SheetID"]}";

                    ArrayList aPara = new ArrayList();
                    aPara.Add("@SqlStrParam");
                    ArrayList aValue = new ArrayList();
                    aValue.Add(sSQL);
                    DataTable dtTmp = da.LoadSP(ClientSys.User.HostName, "", "GetUseQuantity", aPara, aValue);

                    if (dtTmp != null)
                    {
                        if (dtTmp.Rows.Count > 0)
                        {
                            // Only detail rows of the current sheet are updated. Each takes
                            // BalQuantity from the first result row with the same GCodeID, so if
                            // one code returns rows for two stores, the first one wins.
                            DataRow[] drOrders = ds.Tables[DetailTableName].Select("SheetID=" + drView["SheetID"]);
                            for (int i = 0; i < drOrders.Length; i++)
                            {
                                DataRow dr = drOrders[i];
                                DataRow[] drTmps = dtTmp.Select("GCodeID=" + dr["GCodeID"]);
                                if (drTmps.Length > 0)
                                {
                                    bool wasUnchanged = dr.RowState == DataRowState.Unchanged;
                                    dr["UseQuantity"] = drTmps[0]["BalQuantity"];
                                    // Accepting changes on rows that had no edits keeps the
                                    // refreshed quantities from counting as edits waiting to be saved.
                                    if (wasUnchanged)
                                        dr.AcceptChanges();
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's container is disposed only on an explicit dispose, then the base form
            // releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
