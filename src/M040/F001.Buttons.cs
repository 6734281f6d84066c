/*
 * Button and popup handlers for the purchase-return sheet (采购退货单) form. They work on the current
 * header row in bsMain and on that sheet's rows in ds.Tables[DetailTableName], and open helper
 * forms for goods search, Excel import, size view, storage choice, event logs and tracking. Status
 * handlers share one pattern: confirm with the user, check StatusID, log with AddEvent, set
 * StatusID and the auditor fields, call Save(false), then reload the header via
 * ReadHeader_Refurbish on result 0 or call RejectChanges on the main table on result 2. Bulk
 * detail edits detach gc_Detail's data source first and rebind bsDetail afterwards. The default
 * storage fields set by btn_DefaultStorage_Click feed rows added from goods search and the header
 * passed to the size view.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using HX.PublicModule;
using ClientSys;
using ClientUtility;
using RemotingUtility;
using DevExpress.XtraGrid.Columns;
namespace P040.M040
{
    public partial class F001 : FormBase
    {
        #region 事件
        /// <summary>
        /// Posts the sheet. It acts only when a row is current, the user confirms, StatusID is 0
        /// and CheckOK passes; StatusID then becomes 4.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                DialogResult dr = MessageBox.Show("您确认单据过帐吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

                if (dr == DialogResult.OK)
                {
                    DataRowView datarow = (DataRowView)bsMain.Current;

                    // A DBNull StatusID turns into an empty string here, which Convert.ToInt32
                    // rejects with a FormatException.
                    if (Convert.ToInt32(datarow["StatusID"].ToString()) == 0)
                    {
                        if (CheckOK())
                        {
                            // Save(false) runs once before the status and auditor fields are set
                            // and once after; only the second result is checked.
                            Save(false);
                            // The log entry is written before the status save, with action code 2.
                            // The other handlers use 3, 4, 5 and 7 in the same slot.
                            AddEvent("40040", "采购退货单", datarow["SheetID"].ToString(), datarow["SheetCode"].ToString(), 2, "");
                            datarow["StatusID"] = 4;
                            datarow["AuditorID"] = User.UserID;
                            datarow["AuditorName"] = User.UserName;

                            // On 0 the header is read again from the source; on 2 the in-memory
                            // status change is reverted. Any other result leaves the edited row as
                            // it is.
                            int iResult = Save(false);

                            if (iResult == 0)
                            {
                                ReadHeader_Refurbish(datarow["SheetID"].ToString());
                            }
                            else if (iResult == 2)
                            {
                                // RejectChanges covers the whole main table, so every unsaved
                                // header change is reverted, not just this row's status and
                                // auditor fields.
                                ds.Tables[MainTableName].RejectChanges();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets LogisticsStatusID to 6 for an open sheet (StatusID 0) without saving, so the value
        /// waits for a later save. CheckOK accepts 5 or 6 when its 3PL check applies.
        /// </summary>
        private void btn_3PLOK_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                DataRowView drv = bsMain.Current as DataRowView;

                if (Convert.ToInt32(drv["StatusID"].ToString()) == 0)
                {
                    drv["LogisticsStatusID"] = 6;
                }
            }
            // The popup closes even when no row is current.
            ClosePopup();
        }

        /// <summary>
        /// Notifies the 3PL side. Allowed only while StatusID is 0 and LogisticsStatusID is "0" or
        /// "4"; a DBNull logistics status fails both string tests.
        /// </summary>
        private void btn_3PL_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                // The popup closes before any save or remote call starts.
                ClosePopup();
                DataRowView drv = bsMain.Current as DataRowView;

                if (Convert.ToInt32(drv["StatusID"].ToString()) == 0 && (drv["LogisticsStatusID"].ToString() == "0" || drv["LogisticsStatusID"].ToString() == "4"))
                {
                    // The local save happens before the XML send, so the new logistics status is
                    // already stored when the 3PL sheet is built from drv.
                    drv["LogisticsStatusID"] = 1;//设置物流状态：已通知3PL
                    Save();//保存本地数据
                    //3PL接口
                    DataSet dsResult = XML3PL.Add3PLXMLSheet_DataSet(da, drv, "SYSAFEN_BuyReturnSheet_3PL");
                    // The header is reloaded and control states are recomputed after the send, so
                    // the screen shows the stored state.
                    ReadHeader_Refurbish(drv["SheetID"].ToString());
                    SetControl();
                }
            }
        }

        /// <summary>
        /// Search reloads only the current sheet's header instead of running a query; it does
        /// nothing when no row is current.
        /// </summary>
        public override void Search()
        {
            if (bsMain.Current != null)
            {
                DataRowView drv = bsMain.Current as DataRowView;
                ReadHeader_Refurbish(drv["SheetID"].ToString());
            }
        }

        /// <summary>
        /// Resets LogisticsStatusID to 0 for an open sheet, then saves and updates control states.
        /// </summary>
        private void btn_Init3PL_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                DataRowView drv = bsMain.Current as DataRowView;

                if (Convert.ToInt32(drv["StatusID"].ToString()) == 0)
                {
                    //先刷新
                    ReadHeader_Refurbish(drv["SheetID"].ToString());

                    //再设置
                    drv = bsMain.Current as DataRowView;
                    // bsMain.Current is read again just above, after the refresh, so the reset
                    // goes to whatever row is current at that point.
                    drv["LogisticsStatusID"] = 0;
                    //保存
                    Save();
                    //控制控件的可用性
                    SetControl();
                }
            }
            // The popup closes whether or not the reset happened.
            ClosePopup();
        }

        /// <summary>
        /// Validates the current sheet before posting. Checks run in order and stop at the first
        /// failure, which is shown in a message box: sale type, supplier, month for sale type 1,
        /// incomplete detail rows, 3PL logistics status, then an empty detail list. It returns true
        /// only when every check passes.
        /// </summary>
        private bool CheckOK()
        {
            DataRowView datarow = (DataRowView)bsMain.Current;

            // -1 serves as the "not chosen" value for SaleTypeID, RelID, MonthID, GCodeID and
            // StoID throughout these checks.
            if (datarow["SaleTypeID"].ToString() == "-1")
            {
                MessageBox.Show("销售类型不能为空");
                return false;
            }
            else if (datarow["RelID"].ToString() == "-1")
            {
                MessageBox.Show("供应商不能为空");
                return false;
            }
            else if (Convert.ToInt32(datarow["SaleTypeID"].ToString()) == 1 && Convert.ToInt32(datarow["MonthID"].ToString()) == -1)
            {
                MessageBox.Show("和同月不能为空");
                return false;
            }
            else
            {
                //过账需要判断仓库ID是不是再仓库表里面
                string sExpressionsStock = "SheetID = '" + datarow["SheetID"].ToString() + "' and (GCodeID = '-1' or Quantity <= 0 or StoID = -1)";

                // DataTable.Select returns current rows by default, so rows already deleted but
                // not yet saved are not counted.
                DataRow[] drs = ds.Tables[DetailTableName].Select(sExpressionsStock);

                if (drs.Length > 0)
                {
                    // Only the first incomplete row's ShowOrder is reported, even if several rows
                    // fail.
                    MessageBox.Show("序号为[" + drs[0]["ShowOrder"] + "]的条目信息不全，请检查:\r\n" +
                    "商品（必选）\r\n数量（大于零）\r\n仓库（必选）");
                    return false;
                }
                else
                {
                    // The logistics status is enforced only when some storage on the sheet is a
                    // 3PL storage and system option "1007", trimmed and lower-cased, equals "y".
                    if (GetStoBy3PL())
                    {
                        string StorageStatus = ClientUtility.SysOptionManage.GetStringOption("1007");
                        if (StorageStatus.Trim().ToLower() == "y")
                        {
                            // Example: LogisticsStatusID 1 fails here, while 5 or 6 passes.
                            if (Convert.ToInt32(datarow["LogisticsStatusID"].ToString()) != 6 && Convert.ToInt32(datarow["LogisticsStatusID"].ToString()) != 5)
                            {
                                MessageBox.Show("3PL状态必须为 有/无差异收发货");
                                return false;
                            }
                        }
                    }
                    // bsDetail.Count is the number of rows the detail binding source exposes, not
                    // a fresh count from the table.
                    if (bsDetail.Count == 0)
                    {
                        MessageBox.Show("单据明细条目不能为空");
                        return false;

                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Decides whether this sheet uses a 3PL storage. It collects the distinct StoID values of
        /// this sheet's detail rows, skipping -1 and non-integers, and asks FOT_Storage for their
        /// is3pl flags. It returns false only when the count of rows with is3pl False equals the
        /// total row count; any exception leaves the result true.
        /// </summary>
        private bool GetStoBy3PL()
        {
            bool val = true;
            try
            {
                DataRowView drv = (DataRowView)bsMain.Current;
                // This local ds hides the form's field; the form's detail table is reached through
                // this.ds.
                DataSet ds = new DataSet();
                // The SheetID filter is unquoted, so it compares as a number.
                ds.Merge(this.ds.Tables[DetailTableName].Select("SheetID=" + drv["SheetID"]));
                // ToTable(true, ...) keeps one row per distinct StoID. Example: StoIDs 3, 3, -1, 7
                // become rows 3, -1 and 7, and the loop below builds "3,7".
                DataTable dt = ds.Tables[0].DefaultView.ToTable(true, new string[] { "StoID" });
                string stoIDs = "";
                foreach (DataRow row in dt.Rows)
                {
                    int stoID;
                    if (row["StoID"].ToString() != "-1" && int.TryParse(row["StoID"].ToString(), out stoID))
                    {
                        stoIDs += stoID + ",";
                    }
                }
                // Trim(',') removes the trailing comma left by the loop.
                stoIDs = stoIDs.Trim(',');
                // An empty id list produces "in()" in the query text; if the load throws, the
                // catch leaves the result true.
                ds = da.DataSetLoad(User.HostName, "Sto", "select is3pl from FOT_Storage where stoid in(" + stoIDs + ")");
                // Both sides are compared as strings. A result with no rows gives "0" on both
                // sides, so the method returns false.
                if (ds.Tables[0].Compute("count(is3pl)", "is3pl=False").ToString() == ds.Tables[0].Rows.Count.ToString())
                {
                    val = false;
                }
            }
            catch
            { }
            return val;
        }

        /// <summary>
        /// Undoes posting. Acts only for StatusID 1 after confirmation, sets StatusID 5 and logs
        /// action code 3; save results are handled as in btn_OK_Click.
        /// </summary>
        private void btn_UndoOK_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                DialogResult dr = MessageBox.Show("您确认撤消过帐吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

                if (dr == DialogResult.OK)
                {
                    DataRowView datarow = (DataRowView)bsMain.Current;

                    if (Convert.ToInt32(datarow["StatusID"].ToString()) == 1)
                    {
                        AddEvent("40040", "采购退货单", datarow["SheetID"].ToString(), datarow["SheetCode"].ToString(), 3, "");
                        datarow["StatusID"] = 5;
                        datarow["AuditorID"] = User.UserID;
                        datarow["AuditorName"] = User.UserName;

                        int iResult = Save(false);

                        if (iResult == 0)
                        {
                            ReadHeader_Refurbish(datarow["SheetID"].ToString());
                        }
                        else if (iResult == 2)
                        {
                            ds.Tables[MainTableName].RejectChanges();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cancels an open sheet: StatusID goes from 0 to 2 and action code 4 is logged. Save
        /// results are handled in the same way as posting, with the branches written in the
        /// opposite order.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                DialogResult dr = MessageBox.Show("您确认取消单据吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

                if (dr == DialogResult.OK)
                {
                    DataRowView datarow = (DataRowView)bsMain.Current;

                    if (Convert.ToInt32(datarow["StatusID"].ToString()) == 0)
                    {
                        AddEvent("40040", "采购退货单", datarow["SheetID"].ToString(), datarow["SheetCode"].ToString(), 4, "");
                        datarow["StatusID"] = 2;
                        datarow["AuditorID"] = User.UserID;
                        datarow["AuditorName"] = User.UserName;
                        int iResult = Save(false);

                        if (iResult == 2)
                        {
                            ds.Tables[MainTableName].RejectChanges();
                        }
                        else if (iResult == 0)
                        {
                            ReadHeader_Refurbish(datarow["SheetID"].ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Undoes a cancel: StatusID goes from 2 back to 0 and action code 5 is logged. Only save
        /// result 2 is handled; on 0 the header is not reloaded here.
        /// </summary>
        private void btn_UndoCancel_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                DialogResult dr = MessageBox.Show("您确认撤消取消吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

                if (dr == DialogResult.OK)
                {
                    DataRowView datarow = (DataRowView)bsMain.Current;

                    if (Convert.ToInt32(datarow["StatusID"].ToString()) == 2)
                    {
                        AddEvent("40040", "采购退货单", datarow["SheetID"].ToString(), datarow["SheetCode"].ToString(), 5, "");

                        datarow["StatusID"] = 0;
                        datarow["AuditorID"] = User.UserID;
                        datarow["AuditorName"] = User.UserName;

                        int iResult = Save(false);

                        if (iResult == 2)
                        {
                            ds.Tables[MainTableName].RejectChanges();
                        }

                    }
                }
            }
        }



        /// <summary>
        /// Opens the goods search as a modal dialog for an open sheet. Chosen goods come back
        /// through SetSendFromGoodsTable.
        /// </summary>
        private void btn_SendFromGoods_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                DataRowView datarow = (DataRowView)bsMain.Current;

                if (Convert.ToInt32(datarow["StatusID"].ToString()) == 0)
                {
                    P001.M030.SearchManage smDialog = new P001.M030.SearchManage();
                    smDialog.PopupTypeStyle = P001.M030.PopupFormType.Dialog;
                    // The handler is attached before the form is shown, so that selections made in
                    // the dialog reach SetSendFromGoodsTable.
                    smDialog.SendSearchEvent += new P001.M030.SearchManage.SearchEvent(SetSendFromGoodsTable);
                    smDialog.ShowSearchForm(null);
                }
            }
        }

        /// <summary>
        /// Adds one detail row for each returned goods code that this sheet does not already hold
        /// at the default storage. Example: if goods A already has a row at defaultstoid and goods
        /// B does not, only B is added. An empty result changes nothing, not even the empty-row
        /// cleanup.
        /// </summary>
        private void SetSendFromGoodsTable(System.Data.DataTable dt)
        {
            if (dt.Rows.Count > 0)
            {
                //1.删除条目为一行的空行
                RemoveEmptyRow();

                // RemoveEmptyRow is called just above, before this row is read; it deletes rows
                // with GCodeID -1 in the whole detail table.
                DataRowView datarow = (DataRowView)bsMain.Current;
                //清空
                gc_Detail.DataSource = null;

                // Each new row is visible to the next Select, so a code that appears twice in dt
                // is added only once.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string sGCodeID = dt.Rows[i]["GCodeID"].ToString();

                    DataRow[] drows = ds.Tables[DetailTableName].Select("SheetID='" + datarow["SheetID"] + "' and StoID = '" + defaultstoid + "' and GCodeID = '" + sGCodeID + "'");

                    if (drows.Length == 0)
                    {
                        DataRow dr = ds.Tables[DetailTableName].NewRow();
                        dr["SheetID"] = datarow["SheetID"];
                        // GetMaxID is called again for each row, after the previous row was added.
                        dr["DetailID"] = GetMaxID("DetailID");
                        dr["GCodeID"] = dt.Rows[i]["GCodeID"];
                        dr["GCodeCode"] = dt.Rows[i]["GCodeCode"];
                        dr["GoodsName"] = dt.Rows[i]["GoodsName"];
                        dr["GoodsCode"] = dt.Rows[i]["GoodsCode"];
                        dr["SizeName"] = dt.Rows[i]["GSName"];
                        dr["Unit"] = dt.Rows[i]["Unit"];
                        dr["Price"] = dt.Rows[i]["Price"];
                        dr["CostPrice"] = dt.Rows[i]["CostPrice"];
                        // New rows start with Discount 100 and Quantity 0, so CheckOK rejects
                        // posting until a quantity above zero is entered.
                        dr["Discount"] = 100;
                        dr["Quantity"] = 0;
                        dr["StoID"] = defaultstoid;
                        dr["StoName"] = defaultstoname;
                        dr["StoCode"] = defaultstocode;
                        dr["ShowOrder"] = GetMaxID("ShowOrder");
                        ds.Tables[DetailTableName].Rows.Add(dr);
                    }
                }
                // The grid is rebound only after all rows are added.
                gc_Detail.DataSource = bsDetail;
            }
        }

        //导入商品
        private void btn_SendFromCase_Click(object sender, EventArgs e)
        {
            // Opens the Excel import form for the current sheet. The column map comes from report
            // template table 1 rows with ID '40040' (ENName to CHName), and the form also gets the
            // ImportTable rows for this sheet type, location and user. Results come back through
            // importEvent, which later closes the form through the shared frm field.
            if (bsMain.Current != null)
            {
                //导入商品属性
                MyHashTable importgoodproperty = new MyHashTable();
                //导入商品属性对应的表名
                DataRow[] drca = User.DSReportTemplate.Tables[1].Select("ID='40040'");
                foreach (DataRow dr in drca)
                {
                    // MyHashTable.Add with a repeated ENName would meet a key that is already
                    // present.
                    importgoodproperty.Add(dr["ENName"].ToString(), dr["CHName"]);
                }
                //导入EXCEL实例
                frm = (P001.M070.F001)(SheetManage.CreateInstance("P001.DLL", "P001.M070.F001", importgoodproperty, da.DataSetLoad(User.HostName, "ImportTable", "select * from ImportTable where SheetTypeID=40040 and LocID=" + User.LocationID + " and UserID=" + User.UserID).Tables[0]));
                // The import form is wired up and shown only when CreateInstance returns an
                // instance.
                if (frm != null)
                {
                    frm.importEvent += new P001.M070.F001.ImportEvent(importEvent);
                    frm.MdiParent = User.ParentForm; //将导入EXCEL界面放入ParentForm
                    frm.Show();
                }
            }
        }
        //事件处理。
        private void importEvent(DataTable dt)
        {
            // Stages imported rows in dsImport, saves them through SaveDataByImport, runs the
            // import stored procedure and replaces the form's data with its result. iLenth counts
            // the rows added to the staging table and feeds the RollBack message.
            int iLenth = 0;
            try
            {
                //如果数据非空才进行导入。
                if (dt.Rows.Count > 0 && dt.Columns.Count > 0)
                {
                    // PositionChanged is unhooked during the import. The finally block removes it
                    // once more and adds it back, so the handler is attached again even when the
                    // import fails early.
                    bsMain.PositionChanged -= new EventHandler(bsMain_PositionChanged);
                    DataRowView dr = (DataRowView)bsMain.Current;
                    string sSheetID = dr["SheetID"].ToString();
                    gc_Detail.DataSource = null;
                    // Both counters start one below GetMaxID and are incremented before use.
                    // Example: GetMaxID returns 5, so three imported rows get 5, 6 and 7.
                    int iDetailID = GetMaxID("DetailID", sSheetID) - 1;
                    int iShowOrder = GetMaxID("ShowOrder", sSheetID) - 1;
                    foreach (DataRow dr1 in dt.Rows)
                    {
                        iDetailID++;
                        iShowOrder++;
                        DataRow dr2 = dsImport.Tables[ImportDetailTableName].NewRow();
                        dr2["SheetTypeID"] = 40040;
                        dr2["SheetID"] = sSheetID;
                        dr2["DetailID"] = iDetailID;
                        // Example: GoodsCode "X1" and SizeName "M" give GCodeCode "X1-M".
                        dr2["GCodeCode"] = dr1["GoodsCode"].ToString() + "-" + dr1["SizeName"].ToString();
                        if (dt.Columns.Contains("Discount"))
                        {
                            // Blank Discount becomes "100", blank Quantity and DiscPrice become
                            // "0", and a missing column gets the same default.
                            dr2["Discount"] = dr1["Discount"].ToString() == "" ? "100" : dr1["Discount"].ToString();
                        }
                        else
                        {
                            dr2["Discount"] = 100;
                        }
                        if (dt.Columns.Contains("Quantity"))
                        {
                            dr2["Quantity"] = dr1["Quantity"].ToString() == "" ? "0" : dr1["Quantity"].ToString();
                        }
                        else
                        {
                            dr2["Quantity"] = 0;
                        }
                        // The StoName column's value is written into StoCode. Without that column,
                        // the row gets StoID -1 and blank storage names and codes.
                        if (dt.Columns.Contains("StoName"))
                        {
                            dr2["StoCode"] = dr1["StoName"].ToString();
                        }
                        else
                        {
                            dr2["StoID"] = -1;
                            dr2["StoName"] = "";
                            dr2["StoCode"] = "";
                        }
                        if (dt.Columns.Contains("DiscPrice"))
                        {
                            dr2["DiscPrice"] = dr1["DiscPrice"].ToString() == "" ? "0" : dr1["DiscPrice"].ToString();
                        }
                        else
                        {
                            dr2["DiscPrice"] = 0;
                        }
                        dr2["LocID"] = User.LocationID;
                        dr2["UserID"] = User.UserID;
                        dr2["ShowOrder"] = iShowOrder;
                        dsImport.Tables[ImportDetailTableName].Rows.Add(dr2);
                        iLenth++;
                    }
                    // The stored procedure runs only when SaveDataByImport returns true; otherwise
                    // nothing more happens apart from the finally block.
                    if (SaveDataByImport())
                    {
                        try
                        {
                            // Result tables 0 and 1 are renamed to the form's main and detail
                            // table names, so that Merge maps them onto those tables.
                            DataSet dsResult = da.ExecuteSPByOutput(User.HostName, "[SYSAFEN_BuyReturnDetail_Import]", "@SheetDate,@PeriodDate,@MakerID,@SheetLocID"
                            , User.DDate, User.DDate, User.UserID, User.LocationID);
                            MessageBox.Show("导入成功");
                            dsResult.Tables[0].TableName = MainTableName;
                            dsResult.Tables[1].TableName = DetailTableName;
                            // ds.Clear removes the rows of every sheet held in ds before the
                            // merge, not just those of this sheet.
                            ds.Clear();
                            ds.Merge(dsResult);
                            // The import form closes only on success. On failure it stays open for
                            // another try.
                            frm.Close();
                        }
                        catch (Exception e)
                        {
                            // When the procedure fails, the staged rows for this sheet type,
                            // location and user are deleted on the server. This inner catch
                            // handles the error, so the outer RollBack does not run.
                            da.ExecuteSQL(User.HostName, "delete from " + ImportDetailTableName + " where SheetTypeID=40040 and LocID=" + User.LocationID + " and UserID=" + User.UserID);
                            MessageBox.Show(e.Message);
                        }
                    }
                }
            }
            catch
            {
                // A count of 0 is reported as row 1. Example: a failure while adding the third row
                // leaves iLenth at 2, so the message names row 2.
                RollBack(iLenth == 0 ? iLenth + 1 : iLenth);
            }
            finally
            {
                gc_Detail.DataSource = bsDetail;
                bsMain.PositionChanged -= new EventHandler(bsMain_PositionChanged);
                bsMain.PositionChanged += new EventHandler(bsMain_PositionChanged);
            }
        }
        #endregion

        /// <summary>
        /// Reverts the pending changes in the import staging table and reports the row count it
        /// receives.
        /// </summary>
        private void RollBack(int rows)
        {
            // Only the staged import rows are reverted here.
            dsImport.Tables[ImportDetailTableName].RejectChanges();
            MessageBox.Show("系统导入第" + rows + "行的时候,导入失败！");
        }

        //库存调整（改单）
        private void btn_ResetNO_Click(object sender, EventArgs e)
        {
            // Opens the quantity-adjustment editor over bsDetail for an open sheet that has at
            // least one detail row. Column captions come from ht, and ShowOrder is passed as the
            // ordering field.
            if (bsMain.Current != null)
            {
                ClosePopup();
                DataRowView datarow = (DataRowView)bsMain.Current;
                if (Convert.ToInt32(datarow["StatusID"].ToString()) == 0 && bsDetail.Count > 0)
                {
                    Hashtable ht = new Hashtable();
                    ht.Add("GoodsCode", "款号");
                    ht.Add("SizeName", "尺码");
                    ht.Add("StoName", "仓库");
                    P001.M110.F001 frm = new P001.M110.F001(this.bsDetail, ht, "ShowOrder");
                    frm.ShowDialog();
                }
            }
        }

        //删除零库存
        private void btn_DeleteZero_Click(object sender, EventArgs e)
        {
            // Deletes this sheet's detail rows whose Quantity is exactly 0, for an open sheet
            // only. The deletes are not saved here.
            if (bsMain.Current != null)
            {
                ClosePopup();
                DataRowView datarow = (DataRowView)bsMain.Current;
                if (Convert.ToInt32(datarow["StatusID"].ToString()) == 0)
                {
                    gc_Detail.DataSource = null;

                    // Negative quantities are kept, and null quantities do not match "= 0".
                    DataRow[] drs = ds.Tables[DetailTableName].Select("SheetID ='" + datarow["SheetID"].ToString() + "' and Quantity = 0");

                    for (int i = 0; i < drs.Length; i++)
                    {
                        drs[i].Delete();
                    }

                    gc_Detail.DataSource = bsDetail;
                }
            }
        }

        //查看出入库操作记录
        private void btn_ViewEvent_Click(object sender, EventArgs e)
        {
            // Opens the event log viewer with the same sheet type, name, id and code that the
            // AddEvent calls use.
            if (bsMain.Current != null)
            {
                ClosePopup();
                DataRowView datarow = (DataRowView)bsMain.Current;

                object[] fatherparams = { "40040", "采购退货单", Convert.ToInt32(datarow["SheetID"].ToString()), datarow["SheetCode"].ToString() };

                P001.M050.F001 frm = (P001.M050.F001)(SheetManage.CreateInstance("P001.DLL", "P001.M050.F001", fatherparams));

                if (frm != null)
                {
                    frm.MdiParent = User.ParentForm;
                    frm.Show();
                }
            }
        }

        //查看差异
        private void btn_ViewError_Click(object sender, EventArgs e)
        {
            // Resolves differences for a sheet with StatusID 6. The new status comes from the
            // dialog's StatusID, action code 7 is logged, and the save result is not checked.
            if (bsMain.Current != null)
            {
                ClosePopup();
                DataRowView datarow = (DataRowView)bsMain.Current;

                if (Convert.ToInt32(datarow["StatusID"].ToString()) == 6)
                {
                    P001.M060.F001 frm = new P001.M060.F001();
                    DialogResult dr = frm.ShowDialog();

                    if (dr == DialogResult.OK)
                    {
                        AddEvent("40040", "采购退货单", datarow["SheetID"].ToString(), datarow["SheetCode"].ToString(), 7, "");
                        datarow["StatusID"] = frm.StatusID;
                        datarow["AuditorID"] = User.UserID;
                        datarow["AuditorName"] = User.UserName;
                        Save(false);
                    }
                }
            }
        }

        //单据跟踪
        private void btn_Tracking_Click(object sender, EventArgs e)
        {
            // Opens the tracking form only when SheetID is above zero, which excludes non-positive
            // ids. The popup closes in every case.
            if (bsMain.Current != null)
            {
                DataRowView datarow = (DataRowView)bsMain.Current;
                if (Convert.ToInt32(datarow["SheetID"].ToString()) > 0)
                {
                    Object[] paramsobj = { "Track_BuyReturn", Convert.ToInt32(datarow["SheetID"].ToString()) };
                    Form frm = ClientUtility.SheetManage.CreateInstance("P001.DLL", "P001.M150.F001", paramsobj);
                    frm.MdiParent = User.ParentForm;
                    frm.Show();
                }
            }
            ClosePopup();
        }

        //重置仓库
        private void btn_ResetStorage_Click(object sender, EventArgs e)
        {
            // Sets the storage chosen in the dialog on every detail row of an open sheet,
            // replacing any storage already set. The changes are not saved here.
            if (bsMain.Current != null)
            {
                ClosePopup();
                DataRowView datarow = (DataRowView)bsMain.Current;

                if (Convert.ToInt32(datarow["StatusID"].ToString()) == 0)
                {
                    P001.M100.F001 frm = new P001.M100.F001();
                    frm.Caption = "重设仓库";
                    DialogResult dr = frm.ShowDialog();

                    if (dr == DialogResult.OK)
                    {

                        gc_Detail.DataSource = null;

                        //根据条目重新给条目的仓库赋值。

                        DataRow[] drs = ds.Tables[DetailTableName].Select("SheetID = '" + datarow["SheetID"].ToString() + "'");

                        for (int i = 0; i < drs.Length; i++)
                        {
                            drs[i]["StoID"] = frm.StoID;
                            drs[i]["StoName"] = frm.StoName;
                            drs[i]["StoCode"] = frm.StoCode;
                        }

                        gc_Detail.DataSource = bsDetail;
                    }
                }
            }
        }

        //清除
        private void btn_Clear_Click(object sender, EventArgs e)
        {
            // The confirmation appears before the code checks for a current row. Only a sheet with
            // StatusID "0" has its detail rows deleted and saved.
            DialogResult dr = MessageBox.Show("您确认清除数据吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

            if (dr == DialogResult.OK)
            {
                DataRowView datarow = bsMain.Current as DataRowView;

                if (datarow != null)
                {
                    if (datarow["StatusID"].ToString() == "0")
                    {
                        gc_Detail.DataSource = null;

                        // Every detail row of this sheet is deleted, whatever its content.
                        DataRow[] drows = ds.Tables[DetailTableName].Select("SheetID=" + datarow["SheetID"]);
                        for (int i = 0; i < drows.Length; i++)
                        {
                            drows[i].Delete();
                        }
                        gc_Detail.DataSource = bsDetail;

                        Save(false);
                    }
                }
            }
            ClosePopup();
        }

        /// <summary>
        /// Closes the function popup only when it is attached to an editor.
        /// </summary>
        private void ClosePopup()
        {
            if (pop_Func.OwnerEdit != null)
            {
                pop_Func.OwnerEdit.ClosePopup();
            }
        }

        /// <summary>
        /// Changes the default storage used for rows added from goods search and sent in GetHeader.
        /// It needs no current row, and existing detail rows keep their storage.
        /// </summary>
        private void btn_DefaultStorage_Click(object sender, EventArgs e)
        {
            ClosePopup();
            P001.M100.F001 frm = new P001.M100.F001();
            frm.Caption = "默认仓库";
            DialogResult dr = frm.ShowDialog();

            if (dr == DialogResult.OK)
            {
                defaultstoid = frm.StoID;
                defaultstoname = frm.StoName;
                defaultstocode = frm.StoCode;
            }
        }

        /// <summary>
        /// 删除条目为一行的空行
        /// </summary>
        private void RemoveEmptyRow()
        {
            // Deletes rows with GCodeID -1 across the whole detail table, for every sheet, and
            // ignores any exception.
            try
            {
                DataRow dr;
                DataRow[] drs = ds.Tables[DetailTableName].Select("GCodeID=-1");
                for (int i = 0; i < drs.Length; i++)
                {
                    dr = drs[i];
                    dr.Delete();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the size grid for the current sheet's detail rows. Edits come back through
        /// SetTable, and saves through SaveDateDetail.
        /// </summary>
        private void btn_SizeView_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                P001.M040.SizeViewManage smDialog = new P001.M040.SizeViewManage();
                smDialog.SizeViewChangeEvent += new P001.M040.SizeViewManage.SizeViewChange(SetTable);
                smDialog.SizeViewSaveDateEvent += new P001.M040.SizeViewManage.SizeViewSaveDate(SaveDateDetail);

                // FieldsList names the detail columns passed to the size view, using the same name
                // on both sides.
                smDialog.FieldsList.Add("GCodeID", "GCodeID");
                smDialog.FieldsList.Add("Quantity", "Quantity");
                smDialog.FieldsList.Add("StoID", "StoID");
                smDialog.FieldsList.Add("StoName", "StoName");
                smDialog.FieldsList.Add("StoCode", "StoCode");


                // The header reports the default storage, not storage values from the sheet's
                // rows.
                Hashtable ht = GetHeader();
                DataRowView drv = (DataRowView)bsMain.Current;
                DataRow[] drs = ds.Tables[DetailTableName].Select("SheetID = '" + drv["SheetID"].ToString() + "'");
                smDialog.ShowSizeViewForm(ht, drs);
            }
        }

        /// <summary>
        /// Applies size-view edits and saves them. On any exception it removes and re-adds the
        /// ColumnChanged handler, so only one copy is attached, rebinds the grid and shows the
        /// message.
        /// </summary>
        private void SaveDateDetail(System.Data.DataTable dt)
        {
            try
            {
                // Size view changes are applied and saved in one step. Any exception is shown.
                SetTable(dt);
                Save(false);
            }
            catch (Exception ex)
            {
                ds.Tables[DetailTableName].ColumnChanged -= F001_ColumnChanged;
                ds.Tables[DetailTableName].ColumnChanged += F001_ColumnChanged;
                gc_Detail.DataSource = bsDetail;
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Builds the header values for the size view. It returns an empty Hashtable when no row is
        /// current.
        /// </summary>
        private Hashtable GetHeader()
        {
            Hashtable hs = new Hashtable();
            if (bsMain.Current != null)
            {
                DataRowView drv = (DataRowView)bsMain.Current;
                hs.Add("SheetText", "采购退货单");
                hs.Add("SheetID", drv["SheetID"]);
                hs.Add("SheetCode", drv["SheetCode"]);
                hs.Add("SheetDate", drv["SheetDate"]);
                hs.Add("Status", drv["StatusID"]);
                hs.Add("RelName", drv["RelName"]);
                hs.Add("MakerName", drv["MakerName"]);
                hs.Add("AuditorName", drv["AuditorName"]);
                hs.Add("StoID", defaultstoid);
                hs.Add("StoName", defaultstoname);
                hs.Add("StoCode", defaultstocode);
            }
            return hs;
        }
    }
}
