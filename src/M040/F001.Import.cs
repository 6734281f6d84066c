/*
 * Adds and updates lines and sheets on the form's DataSet `ds`: lines from a supplied table,
 * copies of sheets picked in a copy form, one discount on every line, and refreshed UseQuantity
 * values. It also imports sheets from a spreadsheet and lines from a text file. Every edit works
 * on the sheet that is current in `bsMain`, whose lines sit in the table named by
 * `DetailTableName` and show in `gc_Detail` through `bsDetail`. For bulk changes the grid is
 * unbound and `F001_ColumnChanged` or `bsMain_PositionChanged` is detached, then both are restored
 * afterwards. Imports first fill the staging tables in `dsImport`, save them with
 * `SaveDataByImport`, and run a stored procedure. The DataSets that procedure returns then replace
 * the contents of `ds`.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.IO;

using HX.PublicModule;
using ClientSys;
using ClientUtility;
using P001.M130;
using P001.M120;



namespace P040.M040
{
	public partial class F001 : FormBase
	{
        #region 加载完数据自定义操作

        /// <summary>
        /// Merges the rows of `dt` into the lines of the current sheet, keyed by GCodeID: a new
        /// GCodeID adds a line, and a known one only has its Quantity overwritten. An empty `dt`
        /// changes nothing.
        /// </summary>
        private void SetTable(System.Data.DataTable dt)
        {
            if (dt.Rows.Count > 0)
            {
                RemoveEmptyRow();
                // Unbinding the grid for the whole loop means it does not react to each added or
                // changed line; the binding is restored once the loop ends.
                gc_Detail.DataSource = null;
                System.Data.DataRowView MainRow = (System.Data.DataRowView)bsMain.Current;

                // Detached so that the Price, Quantity and other values copied below are stored as
                // given without `F001_ColumnChanged` running; it is attached again after the loop.
                ds.Tables[DetailTableName].ColumnChanged -= F001_ColumnChanged;
                //插入时检查
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // SheetID goes into the filter unquoted and GCodeID goes in quoted. For
                    // example, sheet 12 with GCodeID 7 gives "SheetID=12 and GCodeID='7'".
                    System.Data.DataRow[] foundrow = ds.Tables[DetailTableName].Select("SheetID=" + MainRow["SheetID"].ToString() + " and GCodeID='" + dt.Rows[i]["GCodeID"] + "'");

                    if (foundrow.Length == 0)
                    {
                        //增加内存table
                        System.Data.DataRow NewRow = ds.Tables[DetailTableName].NewRow();
                        NewRow["SheetID"] = MainRow["SheetID"];
                        // `GetMaxID` is called here without a sheet ID, while `CopySheet` passes
                        // the new sheet's ID.
                        NewRow["DetailID"] = GetMaxID("DetailID");
                        NewRow["GCodeID"] = dt.Rows[i]["GCodeID"];
                        NewRow["GCodeCode"] = dt.Rows[i]["GCodeCode"];
                        NewRow["GoodsName"] = dt.Rows[i]["GoodsName"];
                        NewRow["GoodsCode"] = dt.Rows[i]["GoodsCode"];
                        NewRow["SizeName"] = dt.Rows[i]["GSizeCode"];
                        NewRow["Unit"] = dt.Rows[i]["Unit"];
                        NewRow["Price"] = dt.Rows[i]["Price"];
                        NewRow["Price"] = dt.Rows[i]["Price"];
                        NewRow["FlatPrice"] = dt.Rows[i]["FlatPrice"];
                        NewRow["CostPrice"] = dt.Rows[i]["CostPrice"];
                        // Every line added here starts at a Discount of 100, whatever the incoming
                        // row holds.
                        NewRow["Discount"] = 100;
                        NewRow["Quantity"] = dt.Rows[i]["Quantity"];
                        NewRow["UseQuantity"] = dt.Rows[i]["UQuantity"];
                        NewRow["StoID"] = dt.Rows[i]["StoID"];
                        NewRow["StoName"] = dt.Rows[i]["StoName"];
                        NewRow["StoCode"] = dt.Rows[i]["StoCode"];

                        // Reads GCodeCode from the new row, so it must follow the assignment of
                        // GCodeCode above.
                        NewRow["BalCostPrice"] = GetBalPrice(NewRow["GCodeCode"].ToString());

                        NewRow["ShowOrder"] = GetMaxID("ShowOrder");
                        ds.Tables[DetailTableName].Rows.Add(NewRow);
                    }
                    else
                    {
                        // Replaces rather than adds: a line holding 5 that receives 3 ends with 3.
                        // Its other fields and any further matches are left alone.
                        foundrow[0]["Quantity"] = dt.Rows[i]["Quantity"];
                    }
                }
                gc_Detail.DataSource = bsDetail;

                ds.Tables[DetailTableName].ColumnChanged += F001_ColumnChanged;
            }
        }

        private void btn_Copy_ItemClick(object sender, EventArgs e)
        {
            // The copy form opens only when `DataSetChange()` returns something other than 2;
            // otherwise the click does nothing.
            if (DataSetChange() != 2)
            {
                FormCopy BuyOrderFrm = (FormCopy)SheetManage.CreateInstance("P040.DLL", "P040.M040.F003", null);
                if (BuyOrderFrm != null)
                {
                    // The copy form hands the chosen sheets back through this event, which runs
                    // `CopySheet` on this form.
                    BuyOrderFrm.SheetCopyEvent += new FormCopy.SheetCopy(CopySheet);
                    BuyOrderFrm.MdiParent = User.ParentForm;
                    BuyOrderFrm.Show();
                }
            }
        }

        /// <summary>
        /// Turns each sheet header in `dsTemp` into a new sheet with a fresh serial number, copies
        /// its lines with references back to the source, keeps header totals in step, and then
        /// saves.
        /// </summary>
        private void CopySheet(DataSet dsTemp)
        {
            try
            {
                //关闭邦定
                gc_Detail.DataSource = null;
                // The column-change handler is detached while the lines are copied, so it does not
                // replace the copied Price and Discount with the last receipt price.
                ds.Tables[DetailTableName].ColumnChanged -= F001_ColumnChanged;
                // One new sheet is created per source header row, so copying three headers gives
                // three new sheets.
                foreach (System.Data.DataRow drTemp in dsTemp.Tables["SYSAFEN_BuyApplySheet"].Rows)
                {
                    System.Data.DataRow drNew = ds.Tables[MainTableName].NewRow();
                    // `GetSerialNumber` returns "id,code": element 0 becomes SheetID and element 1
                    // becomes SheetCode.
                    string[] strBillCode = da.GetSerialNumber(User.HostName, Convert.ToInt32(User.LocationID), Tables[0]).Split(',');

                    drNew["SheetID"] = strBillCode[0];
                    drNew["SheetCode"] = strBillCode[1];
                    drNew["SheetDate"] = User.DDate;
                    // The copy starts as a fresh sheet: no AccDate, the current user as maker,
                    // AuditorID -1, and StatusID and LogisticsStatusID 0. Only the business fields
                    // below are taken from the source.
                    drNew["AccDate"] = System.DBNull.Value;

                    drNew["PeriodDate"] = User.DDate;

                    drNew["MakerID"] = User.UserID;
                    drNew["MakerName"] = User.UserName;
                    drNew["AuditorID"] = -1;
                    drNew["AuditorName"] = "";
                    drNew["SheetLocID"] = User.LocationID;
                    drNew["StatusID"] = 0;
                    drNew["LogisticsStatusID"] = 0;
                    drNew["SaleTypeID"] = drTemp["SaleTypeID"];
                    drNew["SaleTypeName"] = drTemp["SaleTypeName"];
                    drNew["SaleTypeCode"] = drTemp["SaleTypeCode"];
                    drNew["MonthID"] = drTemp["MonthID"];
                    drNew["MonthName"] = drTemp["MonthName"];
                    drNew["MonthCode"] = drTemp["MonthCode"];
                    drNew["ContactPerson"] = drTemp["ContactPerson"];
                    drNew["IsConfirm"] = false;
                    drNew["Description"] = drTemp["Description"];
                    drNew["Remark"] = drTemp["Remark"];
                    drNew["RelID"] = drTemp["RelID"];
                    drNew["SheetPropertyID"] = drTemp["SheetPropertyID"];
                    drNew["SheetPropertyCode"] = drTemp["SheetPropertyCode"];
                    drNew["SheetPropertyName"] = drTemp["SheetPropertyName"];
                    drNew["RelName"] = drTemp["RelName"];
                    drNew["RelCode"] = drTemp["RelCode"];
                    drNew["YourRef"] = drTemp["YourRef"];
                    drNew["MyRef"] = drTemp["MyRef"];
                    drNew["IsComplete"] = false;
                    drNew["Address"] = drTemp["Address"];
                    // Trans fields are -1 and the totals start at 0; Quantity and Amount are
                    // rewritten after each copied line further down.
                    drNew["TransLocID"] = -1;
                    drNew["TransSheetTypeID"] = -1;
                    drNew["TransSheetID"] = -1;
                    drNew["InvAmount"] = 0;
                    drNew["Quantity"] = 0;
                    drNew["Amount"] = 0;
                    ds.Tables[MainTableName].Rows.Add(drNew);

                    if (dsTemp.Tables.Contains("SYSAFEN_BuyApplyDetail"))
                    {
                        // This filter quotes the source SheetID, unlike the unquoted numeric
                        // filters on `ds` used elsewhere in this code.
                        System.Data.DataRow[] dr = dsTemp.Tables["SYSAFEN_BuyApplyDetail"].Select("SheetID = '" + drTemp["SheetID"].ToString() + "'");
                        for (int i = 0; i < dr.Length; i++)
                        {
                            System.Data.DataRow drNewDetail = ds.Tables[DetailTableName].NewRow();
                            drNewDetail["SheetID"] = drNew["SheetID"];
                            // DetailID and ShowOrder are taken for the new sheet's ID, so
                            // numbering is per sheet.
                            drNewDetail["DetailID"] = GetMaxID("DetailID", drNew["SheetID"].ToString());
                            drNewDetail["GCodeID"] = dr[i]["GCodeID"];
                            drNewDetail["GCodeCode"] = dr[i]["GCodeCode"];
                            drNewDetail["GoodsName"] = dr[i]["GoodsName"];
                            drNewDetail["GoodsCode"] = dr[i]["GoodsCode"];
                            drNewDetail["SizeName"] = dr[i]["SizeName"];
                            drNewDetail["Unit"] = dr[i]["Unit"];
                            drNewDetail["Price"] = dr[i]["Price"];
                            drNewDetail["CostPrice"] = dr[i]["CostPrice"];
                            drNewDetail["Discount"] = dr[i]["Discount"];
                            drNewDetail["Quantity"] = dr[i]["Quantity"];
                            drNewDetail["StoID"] = dr[i]["StoID"];
                            drNewDetail["StoName"] = dr[i]["StoName"];
                            drNewDetail["StoCode"] = dr[i]["StoCode"];
                            // Links the copy to its source: the source line's SheetID and
                            // DetailID, the source header's SheetCode, and the type "40030".
                            drNewDetail["RefSheetID"] = dr[i]["SheetID"];
                            drNewDetail["RefSheetCode"] = drTemp["SheetCode"];
                            drNewDetail["RefDetailID"] = dr[i]["DetailID"];
                            drNewDetail["RefSheetTypeID"] = "40030";
                            drNewDetail["RefCount"] = 0;
                            drNewDetail["RefQuantity"] = 0;
                            drNewDetail["InvQuantity"] = 0;
                            drNewDetail["ShowOrder"] = GetMaxID("ShowOrder", drNew["SheetID"].ToString());
                            ds.Tables[DetailTableName].Rows.Add(drNewDetail);

                            // Totals are recomputed after every added line, so the header stays
                            // current during the loop. Lines of 2 and 3 give 2, then 5.
                            object objQty = ds.Tables[DetailTableName].Compute("sum(Quantity)", "SheetID=" + drNew["SheetID"]);
                            object objAmt = ds.Tables[DetailTableName].Compute("sum(Amount)", "SheetID=" + drNew["SheetID"]);

                            ds.Tables[MainTableName].Select("SheetID=" + drNew["SheetID"])[0]["Quantity"] = objQty;
                            ds.Tables[MainTableName].Select("SheetID=" + drNew["SheetID"])[0]["Amount"] = objAmt;
                        }
                    }
                }
                //打开邦定
                gc_Detail.DataSource = bsDetail;
                ds.Tables[DetailTableName].ColumnChanged += F001_ColumnChanged;

                // Only a `Save(false)` result of 0 leads to `SetControl` and the success message.
                if (this.Save(false) == 0)
                {
                    SetControl();
                    MessageBox.Show("单据复制成功"); //提示已复制成功
                }
            }
            catch
            {
                // Any error discards every pending change in `ds` and then empties it, so the form
                // is left with no sheets loaded.
                ds.RejectChanges();
                ds.Clear();
                // Removing before adding leaves exactly one subscription, whether or not the try
                // block had already reattached the handler; `-=` on an absent handler does
                // nothing.
                ds.Tables[DetailTableName].ColumnChanged -= F001_ColumnChanged;
                ds.Tables[DetailTableName].ColumnChanged += F001_ColumnChanged;
            }
        }

        #endregion

        #region 折扣

        /// <summary>
        /// Opens the discount dialog modally, and only when there is a current sheet whose StatusID
        /// is 0.
        /// </summary>
        private void btn_Discount_Click(object sender, System.EventArgs e)
        {
            if (bsMain.Current != null)
            {
                // `ClosePopup` runs for any current sheet, before the status is checked.
                ClosePopup();

                System.Data.DataRowView CurrMain = (System.Data.DataRowView)bsMain.Current;
                if (CurrMain != null)
                {
                    if (Convert.ToInt32(CurrMain["StatusID"].ToString()) == 0)
                    {
                        P001.M120.F001 DiscountFrm = new P001.M120.F001();
                        DiscountFrm.updateDiscountEvent += new P001.M120.F001.UpdateDiscountEvent(UpdateDiscountEvent);
                        DiscountFrm.GroupText = "修改折扣";
                        DiscountFrm.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Receives the value from the discount dialog and writes it, as given, to the Discount of
        /// every line of the current sheet.
        /// </summary>
        private void UpdateDiscountEvent(string discount)
        {
            System.Data.DataRowView Row = (System.Data.DataRowView)bsMain.Current;

            gc_Detail.DataSource = null;
            System.Data.DataRow[] drs = ds.Tables[DetailTableName].Select("SheetID=" + Row["SheetID"].ToString());
            foreach (System.Data.DataRow dr in drs)
            {
                // Unlike `SetTable` and `CopySheet`, the ColumnChanged handler stays attached
                // here, so it is raised for each changed line.
                dr["Discount"] = discount;
            }
            gc_Detail.DataSource = bsDetail;
        }

        #endregion

        #region 导入


        /// <summary>
        /// Saves the current data first, then opens the spreadsheet import form with this user's
        /// and location's pending staging headers for sheet type 40040.
        /// </summary>
        private void btn_Batch_Click(object sender, EventArgs e)
        {
            this.Save(true);

            // The staging rows are read by a plain query and passed as the sole constructor
            // argument of the created form.
            frmBatch = (P001.M130.F001)SheetManage.CreateInstance("P001.DLL", "P001.M130.F001", new object[] { da.DataSetLoad(User.HostName, "ImportMainTable", "select * from ImportMainTable where SheetTypeID=40040 and LocID=" + User.LocationID + " and UserID=" + User.UserID).Tables[0] });
            if (frmBatch != null)
            {
                frmBatch._SheetName = "40040";
                // `frmBatch` is kept in a field because `BatchImportEvent` closes it after a
                // successful import.
                frmBatch.FileName = "OrderReturn.xls";
                frmBatch.importEvent += new P001.M130.F001.ImportEvent(BatchImportEvent);
                frmBatch.MdiParent = User.ParentForm;
                frmBatch.Show();
            }
        }

        /// <summary>
        /// Imports a spreadsheet: each distinct supplier code becomes one staging header, each row
        /// becomes a staging line under its supplier, and a stored procedure builds the sheets.
        /// </summary>
        private void BatchImportEvent(System.Data.DataTable dt)
        {

            //rollback为了实现中途报错而回滚到导入之前状态  自定义值
            int rollback = 0;

            try
            {
                // A table with no rows or no columns skips everything except the `finally` block.
                if (dt.Rows.Count > 0 && dt.Columns.Count > 0)
                {
                    //验证excel文件是否正确
                    if (dt.Columns.Contains("款号") && dt.Columns.Contains("尺码") && dt.Columns.Contains("数量") && dt.Columns.Contains("折扣") && dt.Columns.Contains("合同月") && dt.Columns.Contains("供应商编码") && dt.Columns.Contains("备注") && dt.Columns.Contains("你方参考") && dt.Columns.Contains("我方参考") && dt.Columns.Contains("净价格") && dt.Columns.Contains("类型"))
                    {

                        // Detached for the whole import; the `finally` block attaches it again
                        // even if an exception is thrown.
                        bsMain.PositionChanged -= new EventHandler(bsMain_PositionChanged);
                        gc_Detail.DataSource = null;

                        // One staging header per supplier code: rows A, B, A give two headers, A
                        // and B. Header fields such as Remark and MonthCode come from the first
                        // row carrying that code.
                        foreach (DataRow drTemp in dt.Rows)
                        {
                            //检查是否有重复的头
                            if (dsImport.Tables[ImportMainTableName].Select("RelCode='" + drTemp["供应商编码"].ToString() + "'").Length == 0)
                            {
                                // `CreateSheetCode` yields the ID in element 0 and the code in
                                // element 1; a non-numeric value throws and leads to the catch
                                // block.
                                string[] strBillCode = CreateSheetCode();

                                int _sheetID = Convert.ToInt32(strBillCode[0]);
                                long _sheetCode = Convert.ToInt64(strBillCode[1]);

                                DataRow NewRow = dsImport.Tables[ImportMainTableName].NewRow();
                                NewRow["SheetID"] = _sheetID;
                                NewRow["SheetCode"] = _sheetCode;
                                NewRow["SheetTypeID"] = "40040";

                                NewRow["RelCode"] = drTemp["供应商编码"].ToString();
                                NewRow["Remark"] = drTemp["备注"].ToString();
                                NewRow["MonthCode"] = drTemp["合同月"].ToString();
                                NewRow["SAPCode"] = "";
                                NewRow["SaleType"] = drTemp["类型"].ToString();
                                NewRow["YourRef"] = drTemp["你方参考"].ToString();
                                NewRow["MyRef"] = drTemp["我方参考"].ToString();

                                NewRow["LocID"] = User.LocationID;
                                NewRow["UserID"] = User.UserID;
                                dsImport.Tables[ImportMainTableName].Rows.Add(NewRow);
                            }
                        }

                        DataRowView MainRow = (DataRowView)bsMain.Current;

                        DataTable dt_Main = dsImport.Tables[ImportMainTableName];

                        // Line numbering restarts at 1 for every header, so the lines of different
                        // sheets can share DetailIDs.
                        int DetailID = 0;
                        int ShowOrder = 0;

                        foreach (DataRow drTemp in dt_Main.Rows)
                        {
                            // Matches on the supplier code, so every spreadsheet row is placed
                            // under the header created for its code.
                            DataRow[] dr = dt.Select("供应商编码='" + drTemp["RelCode"].ToString() + "'");

                            foreach (DataRow drSecond in dr)
                            {
                                DetailID++;
                                ShowOrder++;

                                DataRow NewDetailRow = dsImport.Tables[ImportDetailTableName].NewRow();
                                NewDetailRow["SheetTypeID"] = 40040;
                                NewDetailRow["SheetID"] = drTemp["SheetID"];
                                NewDetailRow["DetailID"] = DetailID;
                                // The goods code is style and size joined by a hyphen: "X100" and
                                // "M" give "X100-M".
                                NewDetailRow["GCodeCode"] = drSecond["款号"].ToString() + "-" + drSecond["尺码"].ToString();
                                NewDetailRow["Discount"] = drSecond["折扣"].ToString();
                                NewDetailRow["Quantity"] = drSecond["数量"].ToString();
                                // An empty net price is stored as "0" instead of an empty string.
                                NewDetailRow["DiscPrice"] = drSecond["净价格"].ToString() == "" ? "0" : drSecond["净价格"].ToString();
                                NewDetailRow["ShowOrder"] = ShowOrder;
                                NewDetailRow["LocID"] = User.LocationID;
                                NewDetailRow["UserID"] = User.UserID;
                                dsImport.Tables[ImportDetailTableName].Rows.Add(NewDetailRow);
                            }

                            DetailID = 0;
                            ShowOrder = 0;
                        }

                        // The stored procedure runs only after `SaveDataByImport` reports that the
                        // staging rows were saved.
                        if (SaveDataByImport())
                        {
                            try
                            {
                                // Both SheetDate and PeriodDate are set to the user's working
                                // date, and `User.StorageID` is passed as the default storage.
                                DataSet dsImported = da.ExecuteSPByOutput(User.HostName, "[SYSAFEN_BuyReturnDetail_BatchImport]", "@SheetDate,@PeriodDate,@MakerID,@SheetLocID,@DefaultStoID", User.DDate, User.DDate, User.UserID, User.LocationID, User.StorageID);
                                MessageBox.Show("导入成功");

                                // Renaming the returned tables to the form's table names lets
                                // `Merge` place their rows into the existing main and detail
                                // tables.
                                dsImported.Tables[0].TableName = MainTableName;
                                dsImported.Tables[1].TableName = DetailTableName;

                                // Clearing first means that after the merge the form holds only
                                // the sheets returned by the procedure.
                                ds.Clear();
                                ds.Merge(dsImported);

                                frmBatch.Close();
                            }
                            catch (Exception _ex)
                            {
                                // On failure this user's and location's staging lines and headers
                                // for type 40040 are deleted, so a later import starts from empty
                                // staging.
                                da.ExecuteSQL(User.HostName, "delete from " + ImportDetailTableName + " where SheetTypeID=40040 and LocID=" + User.LocationID + " and UserID=" + User.UserID + " delete from " + ImportMainTableName + " where SheetTypeID=40040 and LocID=" + User.LocationID + " and UserID=" + User.UserID);
                                MessageBox.Show(_ex.Message);
                            }
                        }
                    }
                    else
                    {
                        // Shown when any of the eleven required column headers is missing.
                        MessageBox.Show("导入文件结构错误,请核对重新导入！");
                    }
                }
            }
            catch
            {
                // `rollback` is not changed in this method, so the number passed is always 1.
                BatchRollBacks((rollback == 0 ? rollback + 1 : rollback));
            }
            finally
            {
                //rset控件
                gc_Detail.DataSource = bsDetail;

                // Removing before adding gives exactly one subscription, whether or not the
                // handler was already removed.
                bsMain.PositionChanged -= new EventHandler(bsMain_PositionChanged);
                bsMain.PositionChanged += new EventHandler(bsMain_PositionChanged);
            }
        }
        /// <summary>
        /// Empties `ds` and reports the given number in the failure message.
        /// </summary>
        private void BatchRollBacks(int rows)
        {
            ds.Clear();
            System.Windows.Forms.MessageBox.Show("系统导入第" + rows + "行的时候,导入失败！");
        }

        #endregion

        private void btn_ClearStyle_Click(object sender, EventArgs e)
        {
            ClearStyle();
        }

        private void 导出ExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Exports the detail grid as shown, tagged with sheet type "40040".
            ExportDetailToExcel(gv_Detail, "40040");
        }

        #region 最后使用量

        /// <summary>
        /// Sets UseQuantity on each line of the current sheet to the BalQuantity that the
        /// `GetUseQuantity` procedure returns for its GCodeID.
        /// </summary>
        private void btnRefUseQuantity_Click(object sender, EventArgs e)
        {
            try
            {
                if (bsMain.Current != null)
                {
                    System.Data.DataRowView dr = bsMain.Current as System.Data.DataRowView;
                    // The procedure receives SQL text as the `@SqlStrParam` value. That text
                    // selects the GCodeID and StoID of the sheet's lines as stored in
                    // SYSAFEN_BuyReturnDetail.
                    string sSQL = "select GCodeID,StoID FROM SYSAFEN_BuyReturnDetail where SheetID=" + dr["SheetID"];
                    ArrayList SqlParameter = new ArrayList();
                    SqlParameter.Add("@SqlStrParam");

                    ArrayList SqlParameterValue = new ArrayList();
                    SqlParameterValue.Add(sSQL);
                    DataTable dtDetail = da.LoadSP(User.HostName, "", "GetUseQuantity", SqlParameter, SqlParameterValue);
                    if (dtDetail != null)
                    {
                        if (dtDetail.Rows.Count > 0)
                        {
                            DataRow[] drs = ds.Tables[DetailTableName].Select("SheetID=" + dr["SheetID"]);
                            for (int i = 0; i < drs.Length; i++)
                            {
                                DataRow dr1 = drs[i];
                                // Matching uses GCodeID alone; StoID is ignored, and the first
                                // matching result row is used.
                                DataRow[] drsN = dtDetail.Select("GCodeID=" + dr1["GCodeID"]);
                                if (drsN.Length > 0)
                                {
                                    // Read before the assignment, because setting the value moves
                                    // an Unchanged row to Modified.
                                    bool wasUnchanged = dr1.RowState == DataRowState.Unchanged;
                                    dr1["UseQuantity"] = drsN[0]["BalQuantity"];
                                    // Accepting the change on a line without edits keeps a later
                                    // save from treating the refreshed value as an edit.
                                    if (wasUnchanged)
                                        dr1.AcceptChanges();
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }


        #endregion

        /// <summary>
        /// Imports "code,quantity" lines from a text file into the current sheet through the
        /// staging detail table and a stored procedure. It works only for a saved sheet (SheetID
        /// not "-1") whose StatusID is "0".
        /// </summary>
        private void btn_SendTxt_Click(object sender, EventArgs e)
        {
            //rollback为了实现中途报错而回滚到导入之前状态  自定义值
            int rollback = 0;

            try
            {
                if (bsMain.Current != null)
                {
                    // Detached before the early returns below; those returns still run the
                    // `finally` block, which rebinds the grid and reattaches the handler.
                    bsMain.PositionChanged -= new EventHandler(bsMain_PositionChanged);

                    DataRowView dr = (DataRowView)bsMain.Current;

                    string sheetID = dr["SheetID"].ToString();

                    if (sheetID == "-1") return;

                    gc_Detail.DataSource = null;

                    // Note that the grid was unbound just above, so this return also relies on the
                    // `finally` block to rebind it.
                    if (dr["StatusID"].ToString() != "0") return;

                    OpenFileDialog fd = new OpenFileDialog();
                    fd.Filter = "*.txt|*.txt";

                    // The prompt states the expected format, one code and one quantity per line;
                    // Cancel ends without reading a file.
                    if (MessageBox.Show("导入格式为:条码,数量 如:1001,1", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                    {
                        DialogResult iResult = fd.ShowDialog();

                        if (iResult != DialogResult.OK) return;

                        //明细ID
                        int iDetailID = this.GetMaxID("DetailID", sheetID);

                        //明细序号
                        int iShowOrder = this.GetMaxID("ShowOrder", sheetID);

                        // Without an explicit encoding, `StreamReader` reads the file as UTF-8 and
                        // honours a byte-order mark.
                        using (StreamReader sr = new StreamReader(fd.FileName))
                        {
                            string strLineValues = string.Empty;
                            while ((strLineValues = sr.ReadLine()) != null)
                            {
                                string sGCode = "";
                                string sGCodeCount = "";
                                // Lines with a comma always add a new staging line, even when the
                                // same code was staged before.
                                if (strLineValues.IndexOf(',') >= 0)
                                {
                                    // The split is at the last comma: "AB-01,3" gives "AB-01" and
                                    // "3", and "A,B,2" gives "A,B" and "2". The quantity text is
                                    // stored unchecked.
                                    sGCode = strLineValues.Substring(0, strLineValues.LastIndexOf(','));
                                    sGCodeCount = strLineValues.Substring(strLineValues.LastIndexOf(',') + 1);
                                    DataRow ndr = dsImport.Tables[ImportDetailTableName].NewRow();
                                    ndr["SheetTypeID"] = 40040;
                                    ndr["SheetID"] = sheetID;
                                    ndr["DetailID"] = iDetailID;
                                    ndr["GCodeCode"] = sGCode;
                                    ndr["Quantity"] = sGCodeCount;
                                    ndr["ShowOrder"] = iShowOrder;
                                    ndr["LocID"] = User.LocationID;
                                    ndr["UserID"] = User.UserID;
                                    dsImport.Tables[ImportDetailTableName].Rows.Add(ndr);

                                    iDetailID++;
                                    iShowOrder++;
                                    // Counts staged lines so that the catch block can report how
                                    // far reading got.
                                    rollback++;
                                }
                                else
                                {
                                    // A line without a comma counts as quantity 1, and repeats are
                                    // folded: three lines of "1001" give one staged line with
                                    // quantity 3.
                                    sGCode = strLineValues;
                                    sGCodeCount = "1";

                                    // The search covers every row of the staging detail table, not
                                    // only those of this sheet.
                                    DataRow[] sdrs = dsImport.Tables[ImportDetailTableName].Select("GCodeCode='" + sGCode + "'");
                                    if (sdrs.Length == 0)
                                    {
                                        DataRow ndr = dsImport.Tables[ImportDetailTableName].NewRow();
                                        ndr["SheetTypeID"] = 40040;
                                        ndr["SheetID"] = sheetID;
                                        ndr["DetailID"] = iDetailID;
                                        ndr["GCodeCode"] = sGCode;
                                        ndr["Quantity"] = sGCodeCount;
                                        ndr["ShowOrder"] = iShowOrder;
                                        ndr["LocID"] = User.LocationID;
                                        ndr["UserID"] = User.UserID;
                                        dsImport.Tables[ImportDetailTableName].Rows.Add(ndr);

                                        iDetailID++;
                                        iShowOrder++;
                                        rollback++;
                                    }
                                    else
                                    {
                                        // The stored quantity is parsed as a decimal; text that
                                        // does not parse throws and ends in `RollBack`.
                                        decimal iQuantity = Convert.ToDecimal(sdrs[0]["Quantity"].ToString());
                                        sdrs[0]["Quantity"] = ++iQuantity;
                                    }
                                }
                            }

                            // The procedure runs only if saving the staging rows succeeded.
                            if (SaveDataByImport())
                            {
                                try
                                {
                                    // Unlike the spreadsheet import, only location and maker are
                                    // passed; the sheet is identified by the SheetID in the staged
                                    // lines.
                                    DataSet dsImported = da.ExecuteSPByOutput(User.HostName, "[SYSAFEN_BuyReturnDetail_TxtImport]", "@SheetLocID,@MakerID", User.LocationID, User.UserID);
                                    MessageBox.Show("导入成功");

                                    dsImported.Tables[0].TableName = MainTableName;
                                    dsImported.Tables[1].TableName = DetailTableName;

                                    // After the merge the form holds only what the procedure
                                    // returned.
                                    ds.Clear();
                                    ds.Merge(dsImported);
                                }
                                catch (Exception _ex)
                                {
                                    // Only staging lines are deleted, because this import adds no
                                    // staging headers.
                                    da.ExecuteSQL(User.HostName, "delete from " + ImportDetailTableName + " where SheetTypeID=40040  and LocID=" + User.LocationID + " and UserID=" + User.UserID);
                                    MessageBox.Show(_ex.Message);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Passes the number of lines staged before the failure, or 1 if none were.
                RollBack((rollback == 0 ? rollback + 1 : rollback));
            }
            finally
            {
                //rset控件
                gc_Detail.DataSource = bsDetail;

                // Remove-then-add ensures exactly one subscription on every exit path, including
                // the early returns.
                bsMain.PositionChanged -= new EventHandler(bsMain_PositionChanged);
                bsMain.PositionChanged += new EventHandler(bsMain_PositionChanged);
            }
        }
        /// <summary> 
        /// 清理资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Releases the designer container's components when disposing, then lets the base form
            // release its own resources.
            base.Dispose(disposing);
        }

    }
}
