/*
 * A partial maintenance form that fills and edits sheets held in the shared DataSet ds, a main
 * table plus a detail table keyed by SheetID, shown through bsMain and the gc_Detail grid bound to
 * bsDetail. Sheets can be copied from rows of another dataset, have all their line discounts
 * changed from a dialog, or be bulk-loaded from a spreadsheet. Bulk loading runs through the
 * import child form, then the import tables, then a stored procedure whose result replaces ds.
 * Bulk edits first detach gc_Detail and rebind it to bsDetail afterwards. The form also colours
 * available-quantity cells, marks sheets complete, re-reads the current sheet and refreshes
 * available quantities.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using RemotingUtility;
using ClientSys;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using P001.M120;
using P001.M130;

namespace P040.M030
{
    public partial class F001 : HX.PublicModule.FormBase
    {
        #region 复制
        /// <summary>
        /// Turns each row of the source SYSAFEN_BuyReceiveSheet table into a new unaudited draft
        /// sheet, then copies the matching SYSAFEN_BuyReceiveDetail lines under it. Everything is
        /// saved with one Save(false) call at the end. The grid is unbound while rows are added and
        /// rebound on both success and failure.
        /// </summary>
        private void CopySheet(DataSet dsTemp)
        {
            try
            {
                gc_Detail.DataSource = null;
                foreach (DataRow dr in dsTemp.Tables["SYSAFEN_BuyReceiveSheet"].Rows)
                {
                    DataRow drMain = ds.Tables[MainTableName].NewRow();

                    // The serial string comes back comma-separated, with the new SheetID before
                    // the SheetCode. Split gives those two parts in that order, which the next two
                    // lines depend on.
                    string serial = da.GetSerialNumber(ClientSys.User.HostName, Convert.ToInt32(ClientSys.User.LocationID), Tables[0]);
                    string[] serialParts = serial.Split(',');
                    drMain["SheetID"] = serialParts[0]; //单据表ID
                    drMain["SheetCode"] = serialParts[1]; //单据表编号 

                    drMain["SheetDate"] = ClientSys.User.DDate;
                    drMain["AccDate"] = DBNull.Value;
                    drMain["PeriodDate"] = ClientSys.User.DDate;
                    drMain["MakerID"] = ClientSys.User.UserID;
                    drMain["MakerName"] = ClientSys.User.UserName;
                    // Copied sheets start unaudited: no auditor, StatusID 0, not confirmed and not
                    // complete, with the maker and dates taken from the logged-in user.
                    drMain["AuditorID"] = -1;
                    drMain["AuditorName"] = "";
                    drMain["SheetLocID"] = ClientSys.User.LocationID;
                    drMain["StatusID"] = 0;

                    drMain["SaleTypeID"] = dr["SaleTypeID"];
                    drMain["SaleTypeName"] = dr["SaleTypeName"];
                    drMain["SaleTypeCode"] = dr["SaleTypeCode"];
                    drMain["MonthID"] = dr["MonthID"];
                    drMain["MonthName"] = dr["MonthName"];
                    drMain["MonthCode"] = dr["MonthCode"];
                    drMain["ContactPerson"] = dr["ContactPerson"];
                    drMain["Address"] = dr["Address"];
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
                    drMain["IsComplete"] = false;
                    drMain["TransLocID"] = -1;

                    // The totals start at zero and are only filled in after detail lines are
                    // added. A sheet with no matching details keeps zero quantity and amount.
                    drMain["InvAmount"] = 0;
                    drMain["Quantity"] = 0;
                    drMain["Amount"] = 0;
                    ds.Tables[MainTableName].Rows.Add(drMain);

                    if (dsTemp.Tables.Contains("SYSAFEN_BuyReceiveDetail"))
                    {
                        // Source details are matched to the source sheet's own SheetID, not the
                        // new one. The value is quoted in the filter, so it is compared as text.
                        DataRow[] drd = dsTemp.Tables["SYSAFEN_BuyReceiveDetail"].Select("SheetID = '" + dr["SheetID"].ToString() + "'");
                        for (int i = 0; i < drd.Length; i++)
                        {
                            DataRow dr1 = ds.Tables[DetailTableName].NewRow();
                            dr1["SheetID"] = drMain["SheetID"];
                            // GetMaxID is called after earlier lines of this sheet were already
                            // added to the detail table. The DetailID and ShowOrder values
                            // therefore follow on from those lines.
                            dr1["DetailID"] = GetMaxID("DetailID", drMain["SheetID"].ToString());
                            dr1["GCodeID"] = drd[i]["GCodeID"];
                            dr1["GCodeCode"] = drd[i]["GCodeCode"];
                            dr1["GoodsName"] = drd[i]["GoodsName"];
                            dr1["GoodsCode"] = drd[i]["GoodsCode"];
                            dr1["SizeName"] = drd[i]["SizeName"];
                            dr1["Unit"] = drd[i]["Unit"];
                            dr1["Price"] = drd[i]["Price"];
                            dr1["CostPrice"] = drd[i]["CostPrice"];
                            dr1["Discount"] = drd[i]["Discount"];
                            dr1["Quantity"] = drd[i]["Quantity"];

                            dr1["StoID"] = drd[i]["StoID"];
                            dr1["StoName"] = drd[i]["StoName"];
                            dr1["StoCode"] = drd[i]["StoCode"];

                            // These Ref columns record the source sheet, source code and source
                            // detail line that each copied line came from, with a fixed source
                            // sheet type.
                            dr1["RefSheetID"] = drd[i]["SheetID"];
                            dr1["RefSheetCode"] = dr["SheetCode"];
                            dr1["RefDetailID"] = drd[i]["DetailID"];
                            dr1["RefSheetTypeID"] = "40020";
                            dr1["RefCount"] = 0;
                            dr1["RefQuantity"] = 0;
                            dr1["ShowOrder"] = GetMaxID("ShowOrder", drMain["SheetID"].ToString());
                            ds.Tables[DetailTableName].Rows.Add(dr1);

                            //重新计算数量总计与金额
                            Object objQuantity = ds.Tables[DetailTableName].Compute("sum(Quantity)", "SheetID=" + drMain["SheetID"]);
                            Object objAmount = ds.Tables[DetailTableName].Compute("sum(Amount)", "SheetID=" + drMain["SheetID"]);
                            ds.Tables[MainTableName].Select("SheetID=" + drMain["SheetID"])[0]["Quantity"] = objQuantity;
                            ds.Tables[MainTableName].Select("SheetID=" + drMain["SheetID"])[0]["Amount"] = objAmount;
                        }

                    }
                }
                gc_Detail.DataSource = bsDetail;
                // Only a Save result of 0 refreshes the controls and shows the success message.
                // Any other result leaves the copied rows in ds without a message.
                if (Save(false) == 0)
                {
                    SetControl();
                    MessageBox.Show("单据复制成功");
                }
            }
            catch (Exception ex)
            {
                // On any exception, pending changes are rejected and ds is cleared. This drops the
                // partly copied rows and every other row the form had loaded.
                ds.RejectChanges();
                ds.Clear();
                gc_Detail.DataSource = bsDetail;
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region 修改折扣
        /// <summary>
        /// The discount dialog opens only for a current sheet whose StatusID is 0. The new value
        /// comes back through UpdateDiscountEvent.
        /// </summary>
        private void btn_Discount_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                this.ClosePopup();
                DataRowView dr = (DataRowView)bsMain.Current;
                if (dr != null)
                {
                    if (Convert.ToInt32(dr["StatusID"].ToString()) == 0)
                    {
                        P001.M120.F001 f = new P001.M120.F001();
                        f.updateDiscountEvent += new P001.M120.F001.UpdateDiscountEvent(UpdateDiscountEvent);
                        f.GroupText = "修改折扣";
                        f.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Writes the one discount string into every detail row of the current sheet. Unbinding the
        /// grid first avoids a redraw on each assignment.
        /// </summary>
        private void UpdateDiscountEvent(string discount)
        {
            DataRowView dr = (DataRowView)bsMain.Current;
            gc_Detail.DataSource = null;
            DataRow[] drs = ds.Tables[DetailTableName].Select("SheetID=" + dr["SheetID"]);
            foreach (DataRow d in drs)
            {
                d["Discount"] = discount;
            }
            gc_Detail.DataSource = bsDetail;
        }
        #endregion

        #region 批量导入
        /// <summary>
        /// Saves pending edits first and then opens the import form. The import form receives this
        /// user's existing ImportMainTable rows for sheet type 40030 at this location.
        /// </summary>
        private void btn_Batch_Click(object sender, EventArgs e)
        {
            Save(true);

            // CreateInstance builds the form from P001.DLL and passes the loaded table as its
            // constructor argument. The result is kept in frmBatch so BatchImportEvent can close
            // it after a successful import.
            frmBatch = (P001.M130.F001)ClientUtility.SheetManage.CreateInstance("P001.DLL",
                    "P001.M130.F001", new object[] { da.DataSetLoad(ClientSys.User.HostName, "ImportMainTable", "select * from ImportMainTable where SheetTypeID=40030 and LocID=" + ClientSys.User.LocationID + " and UserID=" + ClientSys.User.UserID).Tables[0] });

            if (frmBatch != null)
            {
                frmBatch._SheetName = "40030";
                frmBatch.FileName = "OrderReturn.xls";
                frmBatch.importEvent += new P001.M130.F001.ImportEvent(BatchImportEvent);
                frmBatch.MdiParent = ClientSys.User.ParentForm; //设定这个窗口的父窗口
                frmBatch.Show();
            }
        }

        /// <summary>
        /// 批量导入事件
        /// </summary>
        private void BatchImportEvent(DataTable dt)
        {
            // RowIndex is never changed in the shown code. The catch below therefore always passes
            // 1 to BatchRollBacks.
            int RowIndex = 0;
            try
            {

                if (dt.Rows.Count > 0 && dt.Columns.Count > 0)
                {
                    // All eleven named spreadsheet columns must be present. Otherwise nothing is
                    // imported and only the structure error message appears.
                    if (dt.Columns.Contains("款号") && dt.Columns.Contains("尺码") && dt.Columns.Contains("数量") && dt.Columns.Contains("折扣") && dt.Columns.Contains("合同月") && dt.Columns.Contains("供应商编码") && dt.Columns.Contains("备注") && dt.Columns.Contains("你方参考") && dt.Columns.Contains("我方参考") && dt.Columns.Contains("净价格") && dt.Columns.Contains("类型"))
                    {
                        //暂时先取消主表的点击事件,否则主表新增行数据后会触发事件,影响导入速度
                        this.bsMain.PositionChanged -= new EventHandler(bsMain_PositionChanged);
                        this.gc_Detail.DataSource = null;  //将明细表的数据源临时清空

                        foreach (DataRow dr in dt.Rows)
                        {
                            // A new import header is made once per distinct supplier code not
                            // already in the import main table. For example, rows from suppliers
                            // A, A and B give two headers.
                            if (dsImport.Tables[ImportMainTableName].Select("RelCode='" + dr["供应商编码"].ToString() + "'").Length == 0)
                            {
                                // CreateSheetCode returns the ID and the code as strings. The code
                                // part is converted to Int64, so a non-numeric code throws into
                                // the outer catch.
                                string[] code = CreateSheetCode();
                                int id = Convert.ToInt32(code[0]);
                                Int64 CodeNo = Convert.ToInt64(code[1]);

                                DataRow tempDR = dsImport.Tables[ImportMainTableName].NewRow();
                                tempDR["SheetID"] = id;
                                tempDR["SheetCode"] = CodeNo;
                                tempDR["SheetTypeID"] = "40030";
                                tempDR["RelCode"] = dr["供应商编码"].ToString();
                                tempDR["Remark"] = dr["备注"].ToString();
                                tempDR["MonthCode"] = dr["合同月"].ToString();
                                tempDR["SAPCode"] = "";
                                tempDR["SaleType"] = dr["类型"].ToString();
                                tempDR["YourRef"] = dr["你方参考"].ToString();
                                tempDR["MyRef"] = dr["我方参考"].ToString();
                                tempDR["LocID"] = ClientSys.User.LocationID;
                                tempDR["UserID"] = ClientSys.User.UserID;
                                dsImport.Tables[ImportMainTableName].Rows.Add(tempDR);
                            }
                        }

                        DataRowView drView = (DataRowView)bsMain.Current;
                        DataTable dt1 = dsImport.Tables[ImportMainTableName];
                        int id1 = 0, showOrder = 0; ; //定义变量表示订货明细序号
                        // Details are built per header by pulling every spreadsheet row with that
                        // supplier code. This covers every header in the table, including ones
                        // that were there before this import.
                        foreach (DataRow dr in dt1.Rows)
                        {
                            DataRow[] tempDr = dt.Select("供应商编码='" + dr["RelCode"].ToString() + "'");
                            foreach (DataRow d in tempDr)
                            {
                                id1++;
                                showOrder++;
                                DataRow tempDR = dsImport.Tables[ImportDetailTableName].NewRow();
                                tempDR["SheetTypeID"] = 40030;
                                tempDR["SheetID"] = dr["SheetID"];
                                tempDR["DetailID"] = id1;
                                tempDR["GCodeCode"] = d["款号"].ToString() + "-" + d["尺码"].ToString();
                                tempDR["Discount"] = d["折扣"].ToString();
                                // An empty net price is stored as "0". The other columns are
                                // copied as text and left to the column types to convert.
                                tempDR["DiscPrice"] = (d["净价格"].ToString() == "" ? "0" : d["净价格"].ToString());
                                tempDR["Quantity"] = d["数量"].ToString();
                                tempDR["ShowOrder"] = showOrder;
                                tempDR["LocID"] = ClientSys.User.LocationID;
                                tempDR["UserID"] = ClientSys.User.UserID;
                                dsImport.Tables[ImportDetailTableName].Rows.Add(tempDR);
                            }
                            id1 = 0;
                            showOrder = 0;
                        }

                        // The import tables are saved first. The stored procedure then builds the
                        // real sheets from them and returns the main and detail rows as its first
                        // two tables.
                        if (SaveDataByImport())
                        {
                            try
                            {
                                DataSet dsTemp = da.ExecuteSPByOutput(ClientSys.User.HostName, "[SYSAFEN_BuyApplyDetail_BatchImport]",
                                "@SheetDate,@PeriodDate,@MakerID,@SheetLocID,@DefaultStoID",
                                ClientSys.User.DDate, ClientSys.User.DDate, ClientSys.User.UserID, ClientSys.User.LocationID, ClientSys.User.StorageID);
                                MessageBox.Show("导入成功");
                                // The returned tables are renamed to match ds's table names so
                                // that Merge places their rows into the existing main and detail
                                // tables.
                                dsTemp.Tables[0].TableName = MainTableName;
                                dsTemp.Tables[1].TableName = DetailTableName;
                                // ds is cleared before merging, so after an import the form shows
                                // only the imported sheets.
                                ds.Clear();
                                ds.Merge(dsTemp);//将成功导入的数据绑定
                                frmBatch.Close();
                            }
                            catch (Exception ex)
                            {
                                //导入失败清空导入的数据
                                da.ExecuteSQL(ClientSys.User.HostName,
                                    "delete from " + ImportDetailTableName + " where SheetTypeID=40030 and LocID=" + ClientSys.User.LocationID + " and UserID=" + ClientSys.User.UserID +
                                    "  delete from " + ImportMainTableName + " where SheetTypeID=40030 and LocID=" + ClientSys.User.LocationID + " and UserID=" + ClientSys.User.UserID + " ");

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
                // The conditional turns a 0 into 1, so the rollback message never reports row 0.
                BatchRollBacks(RowIndex == 0 ? RowIndex + 1 : RowIndex);
            }
            finally
            {
                // The grid is rebound here in every case. The handler is removed before it is
                // re-added, so it stays attached exactly once whether or not the import removed it
                // earlier.
                this.gc_Detail.DataSource = bsDetail;

                this.bsMain.PositionChanged -= new EventHandler(bsMain_PositionChanged);
                this.bsMain.PositionChanged += new EventHandler(bsMain_PositionChanged);
            }
        }


        /// <summary>
        /// 批量导入失败回滚
        /// </summary>
        private void BatchRollBacks(int rows)
        {
            // Clears ds, discarding all loaded sheets, before telling the user which row failed.
            ds.Clear();
            MessageBox.Show("系统导入第" + rows + "行的时候,导入失败！");
        }

        #endregion

        #region 清除款色
        private void btn_ClearStyle_Click(object sender, EventArgs e)
        {
            ClearStyle();
        }
        #endregion

        //导出Excel
        private void 导出ExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Exports the rows currently shown in gv_Detail, tagged with sheet type 40030.
            ExportDetailToExcel(gv_Detail, "40030");
        }

        /// <summary>
        /// Only the colUseQuantity column is recoloured. For a sheet with StatusID 0, a cell turns
        /// yellow when UseQuantity is below Quantity; for other statuses, only when UseQuantity is
        /// negative. For example, 3 against 5 is highlighted only on status 0 sheets.
        /// </summary>
        private void gv_Detail_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column.Name == "colUseQuantity")
                {
                    if (bsMain.Current != null)
                    {
                        DataRowView xdDrv = bsMain.Current as DataRowView;
                        System.Data.DataRow dr = gv_Detail.GetDataRow(e.RowHandle);

                        if (xdDrv["StatusID"].ToString() == "0")
                        {
                            // A DBNull or non-numeric value makes Convert.ToInt32 throw. The empty
                            // catch then leaves the cell in its default colours.
                            if (Convert.ToInt32(dr["UseQuantity"]) < Convert.ToInt32(dr["Quantity"]))
                            {
                                e.Appearance.BackColor = Color.Yellow;
                                e.Appearance.ForeColor = Color.Black;
                            }
                        }
                        else
                        {
                            if (Convert.ToInt32(dr["UseQuantity"]) < 0)
                            {
                                e.Appearance.BackColor = Color.Yellow;
                                e.Appearance.ForeColor = Color.Black;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Completion is allowed only after the user confirms and only for sheets whose StatusID is
        /// 1 or 3. It records an event with code 8, then sets IsComplete and StatusID 3 and saves.
        /// </summary>
        private void btn_Complete_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                this.ClosePopup();
                DataRowView dr = (DataRowView)bsMain.Current;
                System.Windows.Forms.DialogResult drResult;
                drResult = MessageBox.Show("您确定要完成订单吗？", "系统提示", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk);
                if (drResult == DialogResult.OK)
                {
                    if (Convert.ToInt32(dr["StatusID"].ToString()) == 1 ||
                        Convert.ToInt32(dr["StatusID"].ToString()) == 3)
                    {

                        this.AddEvent("40030", "采购退货申请单", dr["SheetID"].ToString(), dr["SheetCode"].ToString(), 8, "");


                        dr["IsComplete"] = 1;
                        dr["StatusID"] = 3;
                        int operateResult = Save(false);
                        // A Save result of 2 rolls back the main table's pending changes, so the
                        // status edits are undone. Any other result is reported as success.
                        if (operateResult == 2)
                        {
                            ds.Tables[MainTableName].RejectChanges();
                            MessageBox.Show("操作失败！");
                        }
                        else
                        {
                            MessageBox.Show("操作成功！");
                        }
                        SetControl();
                    }
                }
            }
        }
        //刷新
        public override void Search()
        {
            if (bsMain.Current != null)
            {
                DataRowView drv = (DataRowView)bsMain.Current;
                this.ReadHeader_Refurbish(drv["SheetID"].ToString());
            }
        }

        #region 刷新可使用量
        /// <summary>
        /// Sends a SELECT listing this sheet's GCodeID and StoID values to the GetUseQuantity
        /// stored procedure. The balance it returns is copied into UseQuantity on each matching
        /// detail line.
        /// </summary>
        private void btnRefUseQuantity_Click(object sender, EventArgs e)
        {
            try
            {
                if (bsMain.Current != null)
                {
                    DataRowView drv = bsMain.Current as DataRowView;
                    // The SheetID is concatenated into the SQL text, which is passed to the
                    // procedure as the @SqlStrParam value rather than run directly.
                    string sql = "select GCodeID,StoID FROM SYSAFEN_BuyApplyDetail where SheetID=" + drv["SheetID"];
                    ArrayList parameter = new ArrayList();
                    parameter.Add("@SqlStrParam");
                    ArrayList parameterValue = new ArrayList();
                    parameterValue.Add(sql);

                    DataTable tempdt = da.LoadSP(ClientSys.User.HostName, "", "GetUseQuantity", parameter, parameterValue);

                    if (tempdt != null)
                    {
                        if (tempdt.Rows.Count > 0)
                        {
                            DataRow[] drs = ds.Tables[DetailTableName].Select("SheetID=" + drv["SheetID"]);
                            for (int i = 0; i < drs.Length; i++)
                            {
                                DataRow dr = drs[i];
                                // Lines are matched on GCodeID alone. When several result rows
                                // share a GCodeID, the first one's BalQuantity is used.
                                DataRow[] drfind = tempdt.Select("GCodeID=" + dr["GCodeID"]);
                                if (drfind.Length > 0)
                                {
                                    bool wasUnchanged = dr.RowState == DataRowState.Unchanged;
                                    dr["UseQuantity"] = drfind[0]["BalQuantity"];
                                    if (wasUnchanged)
                                        dr.AcceptChanges();
                                }
                            }

                            // Lines without pending edits accept the refreshed quantity, so for
                            // them it stays a display-only update; pending edits are kept.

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
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal. The container is disposed only on an explicit Dispose,
            // never during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
