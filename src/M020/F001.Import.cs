/*
 * Works on the form's receiving sheets. Header rows sit in ds under MainTableName and lines under
 * DetailTableName, and the row current in bsMain is the sheet each button acts on. These handlers
 * fill print header parameters, merge goods into the current sheet, and step its logistics status
 * through the 3PL actions. They also copy order sheets into new sheets, set one discount on all
 * lines, and run a spreadsheet batch import through staging tables and a stored procedure. The
 * rest refresh UseQuantity and build a per-unit label table for print preview. During bulk edits
 * gc_Detail is unbound and later rebound to bsDetail, and in some places the ColumnChanged or
 * PositionChanged handler is detached and restored.
 */
#region

using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevReport;
using HX.PublicModule;

#endregion

namespace P040.M020
{
    public partial class F001 : FormBase
    {
        #region 重载方法

        //赋值
        private Hashtable GetHeader()
        {
            // Returns an empty table when no header row is current. Otherwise it holds the current
            // sheet's fields and a fixed sheet title.
            var objParam = new Hashtable();
            if (bsMain.Current != null)
            {
                var dr = (DataRowView) bsMain.Current;

                objParam.Add("SheetText", "采购入库单");
                objParam.Add("SheetID", dr["SheetID"]);
                objParam.Add("SheetCode", dr["SheetCode"]);
                objParam.Add("SheetDate", dr["SheetDate"]);
                objParam.Add("Status", dr["StatusID"]);
                objParam.Add("RelName", dr["RelName"]);
                objParam.Add("MakerName", dr["MakerName"]);
                objParam.Add("AuditorName", dr["AuditorName"]);
                // The store values come from the form's default store fields, not from the sheet
                // row.
                objParam.Add("StoID", defaultstoid);
                objParam.Add("StoName", defaultstoname);
                objParam.Add("StoCode", defaultstocode);
            }
            return objParam;
        }

        /// <summary>
        /// Merges goods rows from dt into the current sheet's lines. A GCodeID not yet on the sheet
        /// becomes a new line, and an existing one has its Quantity overwritten, not added to. For
        /// example, a line with GCodeID 15 and Quantity 2 that meets an incoming row for 15 with
        /// Quantity 5 ends at 5. An empty dt leaves everything, including the grid binding,
        /// untouched.
        /// </summary>
        private void SetTable(DataTable dt)
        {
            if (dt.Rows.Count > 0)
            {
                RemoveEmptyRow();
                // The grid is unbound and the ColumnChanged handler detached while rows are
                // written, so neither reacts to each field set. Both are restored at the end of
                // this block.
                gc_Detail.DataSource = null;
                ds.Tables[DetailTableName].ColumnChanged -= F001_ColumnChanged;

                // Expects a current header row, whose SheetID scopes the match and is stamped on
                // new lines.
                var drTemp = (DataRowView) bsMain.Current;

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The filter compares SheetID as a number and GCodeID as quoted text. When
                    // several lines match, only the first is updated.
                    DataRow[] findr =
                        ds.Tables[DetailTableName].Select("SheetID=" +
                                                          drTemp["SheetID"] + " and GCodeID='" + dt.Rows[i]["GCodeID"] +
                                                          "'");
                    if (findr.Length == 0)
                    {
                        DataRow dr = ds.Tables[DetailTableName].NewRow();
                        dr["SheetID"] = drTemp["SheetID"];
                        // GetMaxID is called separately for each new row, after the previous one
                        // has been added to the table.
                        dr["DetailID"] = GetMaxID("DetailID");
                        dr["GCodeID"] = dt.Rows[i]["GCodeID"];
                        dr["GCodeCode"] = dt.Rows[i]["GCodeCode"];
                        dr["GoodsName"] = dt.Rows[i]["GoodsName"];
                        dr["GoodsCode"] = dt.Rows[i]["GoodsCode"];
                        // The source's GSizeCode fills SizeName, and its UQuantity fills
                        // UseQuantity.
                        dr["SizeName"] = dt.Rows[i]["GSizeCode"];
                        dr["Unit"] = dt.Rows[i]["Unit"];
                        dr["Price"] = dt.Rows[i]["Price"];
                        dr["FlatPrice"] = dt.Rows[i]["FlatPrice"];
                        dr["CostPrice"] = dt.Rows[i]["CostPrice"];
                        dr["Discount"] = dt.Rows[i]["Discount"];

                        dr["Quantity"] = dt.Rows[i]["Quantity"];
                        dr["UseQuantity"] = dt.Rows[i]["UQuantity"];
                        dr["StoID"] = dt.Rows[i]["StoID"];
                        dr["StoName"] = dt.Rows[i]["StoName"];
                        dr["StoCode"] = dt.Rows[i]["StoCode"];
                        dr["ShowOrder"] = GetMaxID("ShowOrder");
                        ds.Tables[DetailTableName].Rows.Add(dr);
                    }
                    else
                    {
                        findr[0]["Quantity"] = dt.Rows[i]["Quantity"];
                    }
                }

                gc_Detail.DataSource = bsDetail;
                ds.Tables[DetailTableName].ColumnChanged += F001_ColumnChanged;
            }
        }

        #endregion

        #region 3PL

        /// <summary>
        /// Acts only while StatusID is 0 and LogisticsStatusID is 0 or 4. It sets logistics status
        /// 1, saves, calls the 3PL sheet builder with the row and procedure name, then reloads the
        /// header by SheetID and re-evaluates controls. In any other state the click does nothing.
        /// </summary>
        private void btn_3PL_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                ClosePopup();

                var dr = bsMain.Current as DataRowView;
                // StatusID must hold an integer, because DBNull becomes an empty string here and
                // Convert.ToInt32 would throw. LogisticsStatusID is compared as text.
                if (Convert.ToInt32(dr["StatusID"].ToString()) == 0 &&
                    (dr["LogisticsStatusID"].ToString() == "0" || dr["LogisticsStatusID"].ToString() == "4"))
                {
                    dr["LogisticsStatusID"] = 1;

                    Save();

                    DataSet dsXML = ClientUtility.XML3PL.Add3PLXMLSheet_DataSet(da, dr, "SYSAFEN_BuyReceiveSheet_3PL");

                    ReadHeader_Refurbish(dr["SheetID"].ToString());
                    SetControl();
                }
            }
        }

        /// <summary>
        /// Reloads only the current sheet by its SheetID, and does nothing when no header row is
        /// current.
        /// </summary>
        public override void Search()
        {
            if (bsMain.Current != null)
            {
                var dr = bsMain.Current as DataRowView;
                ReadHeader_Refurbish(dr["SheetID"].ToString());
            }
        }

        /// <summary>
        /// Resets the logistics status of a sheet at StatusID 0 back to 0, whatever its current
        /// value.
        /// </summary>
        private void btn_Init3PL_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                ClosePopup();

                var dr = bsMain.Current as DataRowView;
                if (Convert.ToInt32(dr["StatusID"].ToString()) == 0)
                {
                    // The header is reloaded first and dr is taken again from bsMain, so the reset
                    // is written to the row current after the reload.
                    ReadHeader_Refurbish(dr["SheetID"].ToString());
                    dr = bsMain.Current as DataRowView;
                    dr["LogisticsStatusID"] = 0;
                    Save();
                    SetControl();
                }
            }
        }

        /// <summary>
        /// Marks a sheet at StatusID 0 with logistics status 6 and saves. Unlike the other 3PL
        /// handlers, it neither reloads the header nor calls SetControl.
        /// </summary>
        private void btn_3PLOK_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                ClosePopup();

                var dr = bsMain.Current as DataRowView;
                if (Convert.ToInt32(dr["StatusID"].ToString()) == 0)
                {
                    dr["LogisticsStatusID"] = 6;
                    Save();
                }
            }
        }

        #endregion

        #region 复制 

        /// <summary>
        /// Opens the copy-source form only when DataSetChange does not return 2. CopySheet is
        /// attached to its SheetCopyEvent, so the copy runs when that form raises it with the
        /// chosen sheets.
        /// </summary>
        private void btn_Copy_ItemClick(object sender, EventArgs e)
        {
            if (DataSetChange() != 2)
            {
                // The cast yields null when CreateInstance returns null, and the check below
                // handles that case.
                var frm = (FormCopy) ClientUtility.SheetManage.CreateInstance("P040.DLL", "P040.M020.F003", null);

                if (frm != null)
                {
                    frm.SheetCopyEvent += CopySheet;
                    frm.MdiParent = ClientSys.User.ParentForm;
                    frm.Show();
                }
            }
        }


        /// <summary>
        /// Turns each SYSAFEN_BuyOrderSheet row in dsTemp into a new sheet with a fresh SheetID and
        /// SheetCode, the current user as maker, the session date, status 0 and zeroed totals. That
        /// order's lines are copied as its detail lines, and all new sheets are then saved in one
        /// Save(false).
        /// </summary>
        private void CopySheet(DataSet dsTemp)
        {
            try
            {
                gc_Detail.DataSource = null;

                foreach (DataRow dr in dsTemp.Tables["SYSAFEN_BuyOrderSheet"].Rows)
                {
                    DataRow drMain = ds.Tables[MainTableName].NewRow();

                    // The serial comes back as "id,code", so "1001,5001" gives SheetID 1001 and
                    // SheetCode 5001. A value without a comma makes sid_code[1] throw, and the
                    // catch below then discards the changes.
                    string id_code =
                        da.GetSerialNumber(ClientSys.User.HostName, Convert.ToInt32(ClientSys.User.LocationID), Tables[0])
                          .ToString();
                    string[] sid_code = id_code.Split(',');
                    drMain["SheetID"] = sid_code[0];
                    drMain["SheetCode"] = sid_code[1];
                    drMain["SheetDate"] = ClientSys.User.DDate;
                    drMain["AccDate"] = DBNull.Value;
                    drMain["PeriodDate"] = ClientSys.User.DDate;
                    drMain["MakerID"] = ClientSys.User.UserID;
                    drMain["MakerName"] = ClientSys.User.UserName;
                    // Audit, transfer and amount fields are reset rather than copied. -1 marks no
                    // auditor or transfer, and the totals start at 0 and are filled from the lines
                    // below.
                    drMain["AuditorID"] = -1;
                    drMain["AuditorName"] = "";
                    drMain["LogisticsStatusID"] = 0;
                    drMain["SheetLocID"] = ClientSys.User.LocationID;
                    drMain["StatusID"] = 0;

                    drMain["SaleTypeID"] = dr["SaleTypeID"];
                    drMain["SaleTypeName"] = dr["SaleTypeName"];
                    drMain["SaleTypeCode"] = dr["SaleTypeCode"];

                    drMain["MonthID"] = dr["MonthID"];
                    drMain["MonthName"] = dr["MonthName"];
                    drMain["MonthCode"] = dr["MonthCode"];
                    drMain["ContactPerson"] = dr["ContactPerson"];

                    drMain["IsConfirm"] = false;
                    drMain["Description"] = dr["Description"];
                    drMain["Remark"] = dr["Remark"];
                    drMain["RelID"] = dr["RelID"];
                    drMain["SheetPropertyID"] = dr["SheetPropertyID"];
                    drMain["SheetPropertyCode"] = dr["SheetPropertyCode"];
                    drMain["SheetPropertyName"] = dr["SheetPropertyName"];
                    drMain["RelName"] = dr["RelName"];
                    drMain["RelCode"] = dr["RelCode"];
                    drMain["YourRef"] = dr["YourRef"];
                    drMain["MyRef"] = dr["MyRef"];
                    drMain["SAPSheetCode"] = dr["SAPSheetCode"];
                    drMain["IsComplete"] = false;
                    drMain["Address"] = dr["Address"];
                    drMain["TransLocID"] = -1;
                    drMain["InvAmount"] = 0;
                    drMain["TransSheetTypeID"] = -1;
                    drMain["TransSheetID"] = -1;
                    drMain["Quantity"] = 0;
                    drMain["Amount"] = 0;
                    ds.Tables[MainTableName].Rows.Add(drMain);

                    //复制明细信息
                    if (dsTemp.Tables.Contains("SYSAFEN_BuyOrderDetail"))
                    {
                        // Order lines are matched to their order by SheetID compared as quoted
                        // text. A dsTemp without SYSAFEN_BuyOrderDetail still yields sheets, with
                        // totals left at 0.
                        DataRow[] findr = dsTemp.Tables["SYSAFEN_BuyOrderDetail"].Select("SheetID = '" +
                                                                                     dr["SheetID"].ToString() + "'");
                        for (int i = 0; i < findr.Length; i++)
                        {
                            DataRow drDetail = ds.Tables[DetailTableName].NewRow();
                            drDetail["SheetID"] = drMain["SheetID"];
                            // DetailID and ShowOrder are requested within the new SheetID, so
                            // numbering runs per sheet.
                            drDetail["DetailID"] = GetMaxID("DetailID", drMain["SheetID"].ToString());
                            drDetail["GCodeID"] = findr[i]["GCodeID"];
                            drDetail["GCodeCode"] = findr[i]["GCodeCode"];
                            drDetail["GoodsName"] = findr[i]["GoodsName"];
                            drDetail["GoodsCode"] = findr[i]["GoodsCode"];
                            drDetail["SizeName"] = findr[i]["SizeName"];
                            drDetail["Unit"] = findr[i]["Unit"];
                            drDetail["StoID"] = findr[i]["StoID"];
                            drDetail["StoName"] = findr[i]["StoName"];
                            drDetail["StoCode"] = findr[i]["StoCode"];
                            drDetail["Price"] = findr[i]["Price"];
                            drDetail["CostPrice"] = findr[i]["CostPrice"];
                            drDetail["Discount"] = findr[i]["Discount"];
                            drDetail["Quantity"] = findr[i]["Quantity"];

                            // The Ref fields link each new line to its order line and order code.
                            // RefSheetTypeID 40010 tags the source, and the reference counters
                            // start at 0.
                            drDetail["RefSheetID"] = findr[i]["SheetID"];
                            drDetail["RefSheetCode"] = dr["SheetCode"];
                            drDetail["RefDetailID"] = findr[i]["DetailID"];
                            drDetail["RefSheetTypeID"] = "40010";
                            drDetail["RefCount"] = 0;
                            drDetail["RefQuantity"] = 0;
                            drDetail["InvQuantity"] = 0;
                            drDetail["ShowOrder"] = GetMaxID("ShowOrder", drMain["SheetID"].ToString());
                            ds.Tables[DetailTableName].Rows.Add(drDetail);
                            // Totals are recomputed after every added line, so the header ends
                            // with the sum over all of this sheet's lines. For lines of 2 and 3
                            // pieces, Quantity becomes 2 and then 5.
                            object quantitys =
                                ds.Tables[DetailTableName].Compute("sum(Quantity)", "SheetID=" + drMain["SheetID"]);
                            object amounts =
                                ds.Tables[DetailTableName].Compute("sum(Amount)", "SheetID=" + drMain["SheetID"]);
                            ds.Tables[MainTableName].Select("SheetID=" + drMain["SheetID"])[0]["Quantity"] = quantitys;
                            ds.Tables[MainTableName].Select("SheetID=" + drMain["SheetID"])[0]["Amount"] = amounts;
                        }
                    }
                }

                gc_Detail.DataSource = bsDetail;
                // A return of 0 from Save(false) is taken as success, and only then are controls
                // refreshed and the confirmation shown.
                if (Save(false) == 0)
                {
                    SetControl();
                    MessageBox.Show("单据复制成功");
                }
            }
            catch
            {
                // On any error, pending changes in ds are rejected and then every table is
                // emptied, so rows loaded before the copy leave the form as well.
                ds.RejectChanges();
                ds.Clear();
            }
        }

        #endregion

        #region 设置折扣

        /// <summary>
        /// Opens the discount dialog modally for a sheet at StatusID 0. The chosen value reaches
        /// UpdateDiscountEvent through updateDiscountEvent.
        /// </summary>
        private void btn_Discount_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                ClosePopup();

                var dr = (DataRowView) bsMain.Current;
                if (dr != null)
                {
                    if (Convert.ToInt32(dr["StatusID"].ToString()) == 0)
                    {
                        var frmDiscount = new P001.M120.F001();
                        frmDiscount.updateDiscountEvent += UpdateDiscountEvent;
                        frmDiscount.GroupText = "修改折扣";
                        frmDiscount.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Writes one discount to every line of the current sheet and leaves other sheets' lines
        /// untouched. The string is converted to the column's type on assignment, so a value that
        /// does not fit that type throws.
        /// </summary>
        private void UpdateDiscountEvent(string discount)
        {
            var drMain = (DataRowView) bsMain.Current;
            gc_Detail.DataSource = null;
            foreach (DataRow dr in ds.Tables[DetailTableName].Select("SheetID=" + drMain["SheetID"]))
            {
                dr["Discount"] = discount;
            }
            gc_Detail.DataSource = bsDetail;
        }

        #endregion

        #region 导入

        /// <summary>
        /// Saves first, then opens the import form. It receives the staged ImportMainTable rows for
        /// sheet type 40020 at this user's location and user ID. frmBatch keeps the form so that a
        /// successful import can close it.
        /// </summary>
        private void btn_Batch_Click(object sender, EventArgs e)
        {
            Save(true);

            frmBatch = (P001.M130.F001) ClientUtility.SheetManage.CreateInstance("P001.DLL", "P001.M130.F001",
                                                                                 new object[]
                                                                                     {
                                                                                         da.DataSetLoad(
                                                                                             ClientSys.User.HostName,
                                                                                             "ImportMainTable",
                                                                                             "select * from ImportMainTable where SheetTypeID=40020 and LocID=" +
                                                                                             Convert.ToInt32(ClientSys.User.LocationID) +
                                                                                             " and UserID=" + Convert.ToInt32(ClientSys.User.UserID)).Tables[
                                                                                                 0]
                                                                                     });
            if (frmBatch != null)
            {
                frmBatch._SheetName = "40020";
                frmBatch.FileName = "Order.xls";
                frmBatch.importEvent += BatchImportEvent;
                frmBatch.MdiParent = ClientSys.User.ParentForm;
                frmBatch.Show();
            }
        }


        /// <summary>
        /// Stages the imported rows in dsImport as one header per distinct 供应商编码 plus lines from
        /// the matching rows. It then calls SaveDataByImport and the procedure
        /// SYSAFEN_BuyReceiveDetail_BatchImport, whose first two result tables replace the contents
        /// of ds.
        /// </summary>
        private void BatchImportEvent(DataTable dt)
        {
            // rows stays 0 in this method, so BatchRollBacks receives 1.
            int rows = 0;
            try
            {
                if (dt.Rows.Count > 0 && dt.Columns.Count > 0)
                {
                    // All eight columns must be present. Otherwise only the structure error is
                    // shown and nothing is staged.
                    if (dt.Columns.Contains("款号") && dt.Columns.Contains("尺码") && dt.Columns.Contains("数量") &&
                        dt.Columns.Contains("供应商编码") && dt.Columns.Contains("备注") && dt.Columns.Contains("合同月") &&
                        dt.Columns.Contains("SAP销售单号") && dt.Columns.Contains("类型"))
                    {
                        // The position handler stays detached while rows are built, and the
                        // finally block restores it.
                        bsMain.PositionChanged -= bsMain_PositionChanged;
                        gc_Detail.DataSource = null;
                        foreach (DataRow dr in dt.Rows)
                        {
                            // A staging header is added only for a 供应商编码 not already in the
                            // staging table, so header fields come from the first row seen for
                            // each code. Rows with codes S1, S2, S1 make two headers.
                            if (dsImport.Tables[ImportMainTableName].Select("RelCode='" + dr["供应商编码"].ToString() + "'").Length == 0)
                            {

                                // CreateSheetCode yields SheetID and SheetCode as text, parsed
                                // here as int and long.
                                string[] sheetid_code = CreateSheetCode();
                                int sheetid = Convert.ToInt32(sheetid_code[0]);
                                long sheetcode = Convert.ToInt64(sheetid_code[1]);

                                DataRow drTemp = dsImport.Tables[ImportMainTableName].NewRow();
                                drTemp["SheetID"] = sheetid;
                                drTemp["SheetCode"] = sheetcode;
                                drTemp["SheetTypeID"] = "40020";
                                drTemp["RelCode"] = dr["供应商编码"].ToString();
                                drTemp["Remark"] = dr["备注"].ToString();
                                drTemp["MonthCode"] = dr["合同月"].ToString();
                                drTemp["SAPCode"] = dr["SAP销售单号"].ToString();
                                drTemp["SaleType"] = dr["类型"].ToString();
                                drTemp["LocID"] = ClientSys.User.LocationID;
                                drTemp["UserID"] = ClientSys.User.UserID;
                                dsImport.Tables[ImportMainTableName].Rows.Add(drTemp);
                            }
                        }

                        var rdrMain = (DataRowView) bsMain.Current;

                        int detailid = 0;
                        int showorder = 0;
                        // Lines are built for every staging header in the table, including any
                        // that were present before this import.
                        foreach (DataRow drImportMain in dsImport.Tables[ImportMainTableName].Rows)
                        {
                            DataRow[] findr = dt.Select("供应商编码='" + drImportMain["RelCode"].ToString() + "'");
                            foreach (DataRow drRow in findr)
                            {
                                detailid++;
                                showorder++;

                                DataRow drDetail = dsImport.Tables[ImportDetailTableName].NewRow();
                                drDetail["SheetTypeID"] = 40020;
                                drDetail["SheetID"] = drImportMain["SheetID"];
                                drDetail["DetailID"] = detailid;
                                // GCodeCode joins the 款号 and 尺码 values with a hyphen, so A100 and
                                // M give "A100-M". Discount starts at 100, and Quantity is passed
                                // as text.
                                drDetail["GCodeCode"] = drRow["款号"].ToString() + "-" + drRow["尺码"].ToString();
                                drDetail["Discount"] = 100;
                                drDetail["Quantity"] = drRow["数量"].ToString();
                                drDetail["ShowOrder"] = showorder;
                                drDetail["LocID"] = ClientSys.User.LocationID;
                                drDetail["UserID"] = ClientSys.User.UserID;
                                dsImport.Tables[ImportDetailTableName].Rows.Add(drDetail);
                            }
                            detailid = 0;
                            showorder = 0;
                        }

                    // Nothing further happens when SaveDataByImport returns false.
                    if (SaveDataByImport())
                        {
                            try
                            {
                                // The procedure receives the session date as both sheet date and
                                // period date, the user as maker, the location, and the user's
                                // StorageID as default store.
                                DataSet dsTemp = da.ExecuteSPByOutput(ClientSys.User.HostName, "[SYSAFEN_BuyReceiveDetail_BatchImport]", "@SheetDate,@PeriodDate,@MakerID,@SheetLocID,@DefaultStoID", new object[] { ClientSys.User.DDate, ClientSys.User.DDate, ClientSys.User.UserID, ClientSys.User.LocationID, ClientSys.User.StorageID });
                                MessageBox.Show("导入成功");
                                // The result tables are renamed to the form's main and detail
                                // table names, so Merge fills those tables after ds is cleared.
                                dsTemp.Tables[0].TableName = MainTableName;
                                dsTemp.Tables[1].TableName = DetailTableName;
                                ds.Clear();
                                ds.Merge(dsTemp);

                                frmBatch.Close();
                            }
                            catch (Exception ex)
                            {
                                // If the procedure or the merge fails, this user's staged rows for
                                // type 40020 at this location are deleted, lines before headers,
                                // in one SQL batch. The error text is then shown, and frmBatch
                                // stays open.
                                da.ExecuteSQL(ClientSys.User.HostName, "delete from " + ImportDetailTableName
                                                          + " where SheetTypeID=40020 and LocID=" + Convert.ToInt32(ClientSys.User.LocationID) + " and UserID=" + Convert.ToInt32(ClientSys.User.UserID)
                                                          + " delete from " + ImportMainTableName
                                                          + " where SheetTypeID=40020 and LocID=" + Convert.ToInt32(ClientSys.User.LocationID)
                                                          + " and UserID=" + Convert.ToInt32(ClientSys.User.UserID));
                                MessageBox.Show(ex.Message);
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
                BatchRollBacks(rows == 0 ? rows + 1 : rows);
            }
            finally
            {
                // Runs on every path. The handler is removed before being added, so it ends up
                // attached exactly once whether or not it was detached above.
                gc_Detail.DataSource = bsDetail;
                bsMain.PositionChanged -= bsMain_PositionChanged;
                bsMain.PositionChanged += bsMain_PositionChanged;
            }
        }

        /// <summary>
        /// Empties every table in ds and reports the given row number.
        /// </summary>
        private void BatchRollBacks(int rows)
        {
            ds.Clear();
            MessageBox.Show("系统导入第" + rows + "行的时候,导入失败！");
        }

        #endregion

        #region 清除尺码

        private void btn_ClearStyle_Click(object sender, EventArgs e)
        {
            ClearStyle();
        }

        #endregion

        #region 导出EXCEL


        /// <summary>
        /// Exports the detail grid view, tagged with sheet type 40020.
        /// </summary>
        private void 导出ExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportDetailToExcel(gv_Detail, "40020");
        }

        #endregion

        #region 刷新在途量

        /// <summary>
        /// Passes a SELECT of the stored GCodeID and StoID pairs for this SheetID as the only
        /// parameter to GetUseQuantity. UseQuantity on the current sheet's lines is then refreshed
        /// from the result.
        /// </summary>
        private void btnRefUseQuantity_Click(object sender, EventArgs e)
        {
            //取得当前的Rows 数据   
            try
            {
                if (bsMain.Current != null)
                {
                    var drrvCurrent = bsMain.Current as DataRowView;
                    string SqlStrParam = "select GCodeID,StoID FROM SYSAFEN_BuyReceiveDetail where SheetID=" + Convert.ToInt64(drrvCurrent["SheetID"]);
                    ArrayList SqlParamKey = new ArrayList();
                    SqlParamKey.Add("@SqlStrParam");
                    ArrayList SqlParamValue = new ArrayList();
                    SqlParamValue.Add(SqlStrParam);
                    DataTable dtTemp = da.LoadSP(ClientSys.User.HostName, "", "GetUseQuantity", SqlParamKey, SqlParamValue);
                    // A null or empty result leaves all lines unchanged.
                    if (dtTemp != null)
                    {
                        if (dtTemp.Rows.Count > 0)
                        {
                            DataRow[] drsCurrentRows = ds.Tables[DetailTableName].Select("SheetID=" + drrvCurrent["SheetID"]);
                            for (int i = 0; i < drsCurrentRows.Length; i++)
                            {
                                DataRow CurRow = drsCurrentRows[i];
                                // Lines are matched on GCodeID alone and take BalQuantity from the
                                // first match. Lines with no match keep their value.
                                DataRow[] combqtys = dtTemp.Select("GCodeID=" + CurRow["GCodeID"]);
                                if (combqtys.Length != 0)
                                {
                                    bool wasUnchanged = CurRow.RowState == DataRowState.Unchanged;
                                    CurRow["UseQuantity"] = combqtys[0]["BalQuantity"];
                                    // Accepting changes on lines without edits keeps the refreshed
                                    // quantity from being written back by a later save; pending
                                    // edits are kept. Any error in this refresh is silently ignored.
                                    if (wasUnchanged)
                                        CurRow.AcceptChanges();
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

        private void pc_Main_Enter(object sender, EventArgs e)
        {
        }


        private void F001_Activated(object sender, EventArgs e)
        {
        }

        private void F001_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds the R5080 label table with one row per unit of each line of the current sheet. It
        /// then previews report R005.M080.R5080 with template 5080 over the whole ds.
        /// </summary>
        private void btn_PreviewBarCode_Click(object sender, EventArgs e)
        {
            var dr = (DataRowView)bsMain.Current;
            // Sheets at StatusID 0 are saved before the database query below reads their stored
            // lines.
            if (Convert.ToInt32(dr["StatusID"].ToString()) == 0)
                Save(true);
            // R5080 is created and merged into ds once. Later calls reuse it and only clear its
            // rows.
            if (!ds.Tables.Contains("R5080"))
            {
                DataTable dt = new DataTable();
                dt.Columns.Add(new DataColumn("GCodeID", typeof(int)));
                dt.Columns.Add(new DataColumn("BarCode", typeof(string)));
                dt.Columns.Add(new DataColumn("Price", typeof(decimal)));
                dt.Columns.Add(new DataColumn("GoodsName", typeof(string)));
                dt.Columns.Add(new DataColumn("OnLineDate", typeof(DateTime)));
                dt.Columns.Add(new DataColumn("SizeName", typeof(string)));
                dt.Columns.Add(new DataColumn("Index", typeof(Int32)));
                dt.TableName = "R5080";
                ds.Merge(dt);
            }
            ds.Tables["R5080"].Rows.Clear();
            // Price is the store-specific price when one exists for the line's GCodeID and StoID.
            // Otherwise it is the list price after discount, so 200 at Discount 80 gives 160.
            string loadNewPrice = string.Format(@"select SYSAFEN_BuyReceiveDetail.GCodeID, FGT_GoodsCode.BarCode, FGT_Goods.OnLineDate, 
  ISNULL(FGT_GoodsCode_StoPrice.Price, FGT_GoodsCode.Price * FGT_GoodsCode.Discount / 100.0) Price 
  from SYSAFEN_BuyReceiveDetail 
  left join FGT_GoodsCode_StoPrice 
  on FGT_GoodsCode_StoPrice.GCodeID=SYSAFEN_BuyReceiveDetail.GCodeID and FGT_GoodsCode_StoPrice.StoID=SYSAFEN_BuyReceiveDetail.StoID
  left join FGT_GoodsCode on FGT_GoodsCode.GCodeID=SYSAFEN_BuyReceiveDetail.GCodeID
  left join FGT_Goods on FGT_Goods.GoodsID=FGT_GoodsCode.GoodsID
  where SYSAFEN_BuyReceiveDetail.SheetID={0}", Convert.ToInt64(dr["SheetID"]));
            DataSet dtNewPrice = da.DataSetLoad(ClientSys.User.HostName, "NewPrice", loadNewPrice);
            int Index = 1;
            // Expands each detail row of this sheet into one label row per unit, for
            // example a line with Quantity 3 yields three rows numbered consecutively by Index.
            // Only the current sheet's lines are expanded, as in the price query.
            foreach (DataRow drDetail in ds.Tables[DetailTableName].Select("SheetID=" + dr["SheetID"]))
            {
                // The bound is compared as a decimal, so a Quantity of 2.5 gives three rows, and
                // zero or a negative quantity gives none. A DBNull Quantity makes
                // Convert.ToDecimal throw.
                for (int i = 0; i < Convert.ToDecimal(drDetail["Quantity"]); i++)
                {
                    DataRow drTemp = ds.Tables["R5080"].NewRow();
                    // Every R5080 column except Index is copied by name, so the detail table must
                    // contain each of them.
                    foreach (DataColumn col in ds.Tables["R5080"].Columns)
                    {
                        if (col.ColumnName != "Index")
                            drTemp[col] = drDetail[col.ColumnName];
                    }
                    // Database values matched by GCodeID override Price, BarCode and OnLineDate.
                    // Without a match, the detail row's own values remain.
                    DataRow[] drNewPrice = dtNewPrice.Tables["NewPrice"].Select("GCodeID=" + drDetail["GCodeID"]);
                    if (drNewPrice.Length > 0)
                    {
                        drTemp["Price"] = drNewPrice[0]["Price"];
                        drTemp["BarCode"] = drNewPrice[0]["BarCode"];
                        drTemp["OnLineDate"] = drNewPrice[0]["OnLineDate"];
                    }
                    // Index keeps counting across lines, so lines of 2 and 3 units are numbered 1
                    // to 5.
                    drTemp["Index"] = Index++;
                    ds.Tables["R5080"].Rows.Add(drTemp);
                }
            }
            DevPrint.PrintDevReport_Tempalte(PrintOperateType.PrintPreview, "5080", "R005.M080.R5080", ds);
        }
    }
}
