/*
 * Button handlers for the purchase-order form (sheet type 40010). They move the current header row
 * in bsMain between StatusID values, add detail lines to ds.Tables[DetailTableName] from search,
 * size-view and file-import forms, and open related forms. Status handlers share one sequence:
 * check the current row and its StatusID, record an event with AddEvent, stamp the user as
 * auditor, then call Save(false) and act on its result code. Detail edits unbind gc_Detail while
 * rows change and rebind it afterwards. File import stages rows in dsImport, then a stored
 * procedure builds the sheets, and the returned data replaces ds.
 */
using System;
using System.Data;
using System.Windows.Forms;
using HX.PublicModule;
using RemotingUtility;
using DevExpress.XtraEditors.Repository;
using System.Collections;

namespace P040.M010
{
    public partial class F001 : FormBase
    {
        #region 事件处理三
        /// <summary>
        /// Undo posting runs only when StatusID is 1. It logs event code 3, sets StatusID to 5 and
        /// records the current user as auditor. A Save result of 0 reloads the header through
        /// ReadHeader_Refurbish, 2 rejects the header table's pending changes, and any other result
        /// leaves the edited row in memory.
        /// </summary>
        private void btn_UndoOK_Click(object sender, EventArgs e)// 撤消过账
        {
            if (bsMain.Current != null)
            {
                if (MessageBox.Show("您确认撤消过帐吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    DataRowView drv = (DataRowView)bsMain.Current;
                    // StatusID is read through its string form, so a null or non-numeric value
                    // makes Convert.ToInt32 throw here.
                    if (Convert.ToInt32(drv["StatusID"].ToString()) == 1)
                    {
                        // The event is recorded before the save is attempted, so it is issued
                        // whatever Save later returns.
                        AddEvent("40010", "采购订单", drv["SheetID"].ToString(), drv["SheetCode"].ToString()
                           , 3, "");// 过账事件记录

                        drv["StatusID"] = 5;// 状态
                        drv["AuditorID"] = ClientSys.User.UserID;
                        drv["AuditorName"] = ClientSys.User.UserName;

                        int result = Save(false);
                        if (result == 0)
                        {
                            ReadHeader_Refurbish(drv["SheetID"].ToString());
                        }
                        else if (result == 2)
                        {
                            // RejectChanges acts on the whole main table, so it reverts every
                            // pending header change, not only the status and auditor values set
                            // above.
                            ds.Tables[MainTableName].RejectChanges();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cancel runs only from StatusID 0. It logs event code 4, sets StatusID to 2 and stamps
        /// the auditor. Result handling matches undo posting: 2 rejects the changes and 0 reloads
        /// the header.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)// 取消
        {
            if (bsMain.Current != null)
            {
                if (MessageBox.Show("您确认取消单据吗?", "系统提示", MessageBoxButtons.OKCancel
                    , MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    DataRowView drv = (DataRowView)bsMain.Current;
                    if (Convert.ToInt32(drv["StatusID"].ToString()) == 0)
                    {
                        AddEvent("40010", "采购订单", drv["SheetID"].ToString(), drv["SheetCode"].ToString()
                            , 4, "");// 取消事件记录

                        drv["StatusID"] = 2;// 状态
                        drv["AuditorID"] = ClientSys.User.UserID;
                        drv["AuditorName"] = ClientSys.User.UserName;

                        int result = Save(false);
                        if (result == 2)
                        {
                            ds.Tables[MainTableName].RejectChanges();
                        }
                        else if (result == 0)
                        {
                            ReadHeader_Refurbish(drv["SheetID"].ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Undo cancel runs only from StatusID 2. It logs event code 5 and returns the sheet to
        /// StatusID 0. A failed save with result 2 is rolled back, but a successful save does not
        /// reload the header.
        /// </summary>
        private void btn_UndoCancel_Click(object sender, EventArgs e)// 撤消取消
        {
            if (bsMain.Current != null)
            {
                if (MessageBox.Show("您确认撤消取消吗?", "系统提示", MessageBoxButtons.OKCancel
                    , MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    DataRowView drv = (DataRowView)bsMain.Current;
                    if (Convert.ToInt32(drv["StatusID"].ToString()) == 2)
                    {
                        AddEvent("40010", "采购订单", drv["SheetID"].ToString(), drv["SheetCode"].ToString()
                            , 5, "");// 撤消取消事件记录

                        drv["StatusID"] = 0;// 状态
                        drv["AuditorID"] = ClientSys.User.UserID;
                        drv["AuditorName"] = ClientSys.User.UserName;

                        int result = Save(false);
                        if (result == 2)
                        {
                            ds.Tables[MainTableName].RejectChanges();
                        }
                    }
                }
            }
        }


        /// <summary>
        /// The goods search opens only while the sheet is at StatusID 0, and the rows the user
        /// picks come back through SendSearchEvent into SetSendFromGoodsTable.
        /// </summary>
        private void btn_SendFromGoods_Click(object sender, EventArgs e)// 从商品资料送单
        {
            if (bsMain.Current != null)
            {
                DataRowView drv = (DataRowView)bsMain.Current;
                if (Convert.ToInt32(drv["StatusID"].ToString()) == 0)// 判断在整理状态下
                {
                    P001.M030.SearchManage search = new P001.M030.SearchManage();
                    search.PopupTypeStyle = P001.M030.PopupFormType.P001M030_Styleid_2;
                    search.SendSearchEvent += new P001.M030.SearchManage.SearchEvent(SetSendFromGoodsTable);
                    search.ShowSearchForm(null);
                }
            }
        }

        /// <summary>
        /// Adds one detail line per returned goods code that the current sheet does not already
        /// hold for the default store. Existing matches are skipped, not updated. For example,
        /// three returned rows where one code is already present yield two new lines. Each starts
        /// with Discount 100 and Quantity 0.
        /// </summary>
        private void SetSendFromGoodsTable(System.Data.DataTable dt)//从商品资料送单
        {
            if (dt.Rows.Count > 0)
            {
                RemoveEmptyRow();

                DataRowView drv = (DataRowView)bsMain.Current;

                // The grid is unbound while rows are added and rebound at the end of the block, so
                // it does not react to each insert.
                gc_Detail.DataSource = null;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string gCodeID = dt.Rows[i]["GCodeID"].ToString();
                    // A duplicate is a row with the same SheetID, default StoID and GCodeID. The
                    // same goods in another store counts as a new line.
                    DataRow[] rows = ds.Tables[DetailTableName].Select("SheetID='" +
                          drv["SheetID"] + "' and StoID = '" + defaultstoid + "' and GCodeID = '" + gCodeID + "'");

                    if (rows.Length == 0)
                    {
                        DataRow dr = ds.Tables[DetailTableName].NewRow();
                        dr["SheetID"] = drv["SheetID"];
                        dr["DetailID"] = GetMaxID("DetailID");

                        dr["GCodeID"] = dt.Rows[i]["GCodeID"];
                        dr["GCodeCode"] = dt.Rows[i]["GCodeCode"];
                        dr["GoodsName"] = dt.Rows[i]["GoodsName"];
                        dr["GoodsCode"] = dt.Rows[i]["GoodsCode"];
                        // The size name comes from the search result's GSName column here.
                        // SetTable reads GSizeCode for the same field.
                        dr["SizeName"] = dt.Rows[i]["GSName"];
                        dr["Unit"] = dt.Rows[i]["Unit"];
                        dr["Price"] = dt.Rows[i]["Price"];
                        dr["CostPrice"] = dt.Rows[i]["CostPrice"];
                        dr["Discount"] = 100;
                        dr["Quantity"] = 0;
                        dr["StoID"] = defaultstoid;
                        dr["StoName"] = defaultstoname;
                        dr["StoCode"] = defaultstocode;
                        dr["ShowOrder"] = GetMaxID("ShowOrder");

                        ds.Tables[DetailTableName].Rows.Add(dr);


                    }
                }

                gc_Detail.DataSource = bsDetail;
            }
        }


        /// <summary>
        /// Builds a map from English column headers to Chinese captions using the report-template
        /// rows with ID '40010'. It then loads this user's and location's staging rows and opens
        /// the import form as an MDI child. Imported rows come back through importEvent.
        /// </summary>
        private void btn_SendFromCase_Click(object sender, EventArgs e)//从箱送单
        {
            if (this.bsMain.Current != null)
            {

                ClientUtility.MyHashTable table = new ClientUtility.MyHashTable();
                DataRow[] rows = ClientSys.User.DSReportTemplate.Tables[1].Select("ID='40010'");
                for (int i = 0; i < rows.Length; i++)
                {
                    DataRow row = rows[i];
                    table.Add(row["ENName"].ToString(), row["CHName"]);//excel中是表头是英文
                }

                // This local dsImport is separate from the dsImport field that importEvent stages
                // rows into. Only its first table is passed to the import form.
                DataSet dsImport = da.DataSetLoad(ClientSys.User.HostName, "ImportTable",
                    "select * from ImportTable where SheetTypeID=40010 and LocID=" + ClientSys.User.LocationID + " and UserID=" + ClientSys.User.UserID);

                // The form is kept in the frm field so importEvent can close it once the server
                // import succeeds.
                frm = (P001.M070.F001)ClientUtility.SheetManage.CreateInstance("P001.DLL", "P001.M070.F001", new object[] { table, dsImport.Tables[0] });

                if (frm != null)
                {
                    frm.importEvent += new P001.M070.F001.ImportEvent(importEvent);
                    frm.MdiParent = ClientSys.User.ParentForm;
                    frm.Show();
                }
            }
        }
        /// <summary>
        /// 从箱送单事件
        /// </summary>
        private void importEvent(DataTable dt)
        {
            // Counts staged rows so a failure can name the row in RollBack's message.
            int importrows = 0;
            try
            {
                // An empty table, or one with no columns, stages nothing. Only the finally block's
                // rebinding then runs.
                if (dt.Rows.Count > 0 && dt.Columns.Count > 0)
                {
                    DataRowView drv = (DataRowView)bsMain.Current;
                    string sheetID = drv["SheetID"].ToString();
                    gc_Detail.DataSource = null;
                    // The position handler is detached during the import. The finally block
                    // removes and re-adds it, so it ends up attached exactly once whichever path
                    // is taken.
                    bsMain.PositionChanged -= bsMain_PositionChanged;

                    // Both counters start one below GetMaxID's result and are incremented before
                    // use. If GetMaxID returns 7, three imported rows get 7, 8 and 9.
                    int detailID = GetMaxID("DetailID", sheetID) - 1;
                    int showOrder = GetMaxID("ShowOrder", sheetID) - 1;
                    foreach (DataRow dr in dt.Rows)
                    {
                        detailID = detailID + 1;
                        showOrder = showOrder + 1;
                        DataRow drInsert = dsImport.Tables[ImportDetailTableName].NewRow();
                        drInsert["SheetTypeID"] = 40010;
                        drInsert["SheetID"] = sheetID;
                        drInsert["DetailID"] = detailID;

                        // GoodsCode and SizeName columns are required. "A100" and "M" give
                        // "A100-M". A missing column throws, which lands in the outer catch and
                        // RollBack.
                        drInsert["GCodeCode"] = dr["GoodsCode"].ToString() + "-" + dr["SizeName"].ToString();
                        // Optional columns use a default both when the column is absent and when
                        // its cell is blank: Discount 100, Quantity 0, DiscPrice 0.
                        if (dt.Columns.Contains("Discount"))
                            drInsert["Discount"] = dr["Discount"].ToString() == "" ? "100" : dr["Discount"].ToString();
                        else
                            drInsert["Discount"] = 100;

                        if (dt.Columns.Contains("Quantity"))
                            drInsert["Quantity"] = dr["Quantity"].ToString() == "" ? "0" : dr["Quantity"].ToString();
                        else
                            drInsert["Quantity"] = 0;

                        // When a StoName column exists, its text is stored in StoCode and StoID
                        // and StoName are left unset. Without the column, the store is marked with
                        // StoID -1 and empty name and code.
                        if (dt.Columns.Contains("StoName"))
                            drInsert["StoCode"] = dr["StoName"].ToString();
                        else
                        {
                            drInsert["StoID"] = -1;
                            drInsert["StoName"] = "";
                            drInsert["StoCode"] = "";
                        }

                        if (dt.Columns.Contains("DiscPrice"))
                            drInsert["DiscPrice"] = dr["DiscPrice"].ToString() == "" ? "0" : dr["DiscPrice"].ToString();
                        else
                            drInsert["DiscPrice"] = 0;

                        // LocID and UserID scope the staged rows to this user and location. These
                        // are the same filters used when the staging table is loaded and cleared.
                        drInsert["LocID"] = ClientSys.User.LocationID;
                        drInsert["UserID"] = ClientSys.User.UserID;
                        drInsert["ShowOrder"] = showOrder;

                        dsImport.Tables[ImportDetailTableName].Rows.Add(drInsert);
                        importrows++;
                    }

                    // The stored procedure runs only when SaveDataByImport returns true. It
                    // receives the session date as both sheet and period date.
                    if (SaveDataByImport())
                    {
                        try
                        {
                            //把临时表的数据导入相应的资料表中
                            DataSet dsReturn = da.ExecuteSPByOutput(ClientSys.User.HostName, "SYSAFEN_BuyOrderDetail_Import", "@SheetDate,@PeriodDate,@MakerID,@SheetLocID", new object[] { ClientSys.User.DDate, ClientSys.User.DDate, ClientSys.User.UserID, ClientSys.User.LocationID });
                            MessageBox.Show("导入成功");

                            // The returned tables are renamed so Merge maps them onto the form's
                            // main and detail tables. The Clear before Merge replaces all loaded
                            // data with what the procedure returned.
                            dsReturn.Tables[0].TableName = MainTableName;
                            dsReturn.Tables[1].TableName = DetailTableName;
                            ds.Clear();
                            ds.Merge(dsReturn);
                            frm.Close();
                        }
                        catch (Exception ex)
                        {
                            // When the procedure fails, this user's staged 40010 rows are deleted
                            // on the server and the error is shown. The inner catch keeps the
                            // outer RollBack from running.
                            da.ExecuteSQL(ClientSys.User.HostName, "delete from " + ImportDetailTableName + " where SheetTypeID=40010 and LocID=" + ClientSys.User.LocationID + " and UserID=" + ClientSys.User.UserID);
                            MessageBox.Show(ex.Message);
                        }
                    }

                }
            }
            catch
            {
                // RollBack gets the number of rows staged so far, or 1 if none were staged. If the
                // third source row throws after two were staged, the message names row 2. Failures
                // from SaveDataByImport also land here, carrying the full count.
                RollBack(importrows == 0 ? importrows + 1 : importrows);
            }
            finally
            {
                // Runs even when nothing was imported, so the grid is always rebound and the
                // position handler reattached.
                gc_Detail.DataSource = bsDetail;
                bsMain.PositionChanged -= bsMain_PositionChanged;
                bsMain.PositionChanged += bsMain_PositionChanged;
            }
        }

        private void RollBack(int rows)
        {
            // Only the staged import rows are reverted here.
            dsImport.Tables[ImportDetailTableName].RejectChanges();

            // Because RejectChanges has already run, this message is the only trace of the
            // failure, and the staging table is back at its last accepted state.
            MessageBox.Show("系统导入第" + rows + "行的时候,导入失败！");
        }

        /// <summary>
        /// Renumbering needs StatusID 0 and at least one detail line. The modal dialog edits
        /// ShowOrder through bsDetail, with captions supplied for goods code, size and store.
        /// </summary>
        private void btn_ResetNO_Click(object sender, EventArgs e)// 重新编号
        {
            if (bsMain.Current != null)
            {
                ClosePopup();

                DataRowView drv = (DataRowView)bsMain.Current;
                if (Convert.ToInt32(drv["StatusID"].ToString()) == 0 && bsDetail.Count > 0)
                {
                    Hashtable colList = new Hashtable();
                    colList.Add("GoodsCode", "款号");
                    colList.Add("SizeName", "尺码");
                    colList.Add("StoName", "仓库");
                    P001.M110.F001 frmReset = new P001.M110.F001(bsDetail, colList, "ShowOrder");
                    frmReset.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Deletes every zero-quantity line of the current sheet while the grid is unbound. Nothing
        /// is saved here. Rows still in the Added state are removed outright, others are marked
        /// deleted until a save.
        /// </summary>
        private void btn_DeleteZero_Click(object sender, EventArgs e)// 删除零行
        {
            if (bsMain.Current != null)
            {
                ClosePopup();
                DataRowView drv = (DataRowView)bsMain.Current;
                if (Convert.ToInt32(drv["StatusID"].ToString()) == 0)
                {
                    gc_Detail.DataSource = null;

                    DataRow[] rows = ds.Tables[DetailTableName].Select("SheetID ='"
                        + drv["SheetID"].ToString() + "' and Quantity = 0");
                    for (int i = 0; i < rows.Length; i++)
                    {
                        rows[i].Delete();
                    }

                    gc_Detail.DataSource = bsDetail;
                }
            }
        }


        /// <summary>
        /// The event viewer receives the sheet type, caption, numeric SheetID and SheetCode. The
        /// form opens only if CreateInstance returns a form.
        /// </summary>
        private void btn_ViewEvent_Click(object sender, EventArgs e)// 查看事件
        {
            if (bsMain.Current != null)
            {
                ClosePopup();
                DataRowView drv = (DataRowView)bsMain.Current;
                object[] obj = new object[] { "40010", "采购订单", Convert.ToInt32(drv["SheetID"].ToString()), drv["SheetCode"].ToString() };

                P001.M050.F001 frm = (P001.M050.F001)ClientUtility.SheetManage.CreateInstance("P001.DLL", "P001.M050.F001", obj);

                if (frm != null)
                {
                    frm.MdiParent = ClientSys.User.ParentForm;
                    frm.Show();
                }

            }
        }

        /// <summary>
        /// Error review applies only at StatusID 6. The new status comes from the dialog's StatusID
        /// after the user presses OK. Unlike the other status handlers, Save's result is not
        /// checked and nothing is rejected on failure.
        /// </summary>
        private void btn_ViewError_Click(object sender, EventArgs e)// 错误审核
        {
            if (this.bsMain.Current != null)
            {
                ClosePopup();
                DataRowView drv = (DataRowView)bsMain.Current;
                if (Convert.ToInt32(drv["StatusID"].ToString()) == 6) // 状态
                {
                    P001.M060.F001 frmError = new P001.M060.F001();
                    DialogResult result = frmError.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        AddEvent("40010", "采购订单", drv["SheetID"].ToString(), drv["SheetCode"].ToString()
                          , 7, "");// 错误事件过账事件记录

                        drv["StatusID"] = frmError.StatusID;// 状态
                        drv["AuditorID"] = ClientSys.User.UserID;
                        drv["AuditorName"] = ClientSys.User.UserName;

                        Save(false);
                    }
                }
            }
        }


        /// <summary>
        /// Tracking opens only for a sheet whose SheetID is positive. The popup is closed whether
        /// or not a row is current.
        /// </summary>
        private void btn_Tracking_Click(object sender, EventArgs e)
        {
            if (this.bsMain.Current != null)
            {
                DataRowView drv = (DataRowView)bsMain.Current; //主表的内码不为0
                if (Convert.ToInt32(drv["SheetID"].ToString()) > 0)
                {
                    object[] obj1 = new object[] { "Track_BuyOrder", Convert.ToInt32(drv["SheetID"].ToString()) };
                    Form frm = ClientUtility.SheetManage.CreateInstance("P001.DLL", "P001.M150.F001", obj1);
                    frm.MdiParent = ClientSys.User.ParentForm;
                    frm.Show();
                }
            }
            ClosePopup();
        }


        /// <summary>
        /// At StatusID 0, after the store dialog returns OK, every detail line of the current sheet
        /// is moved to the chosen store. The change is not saved here.
        /// </summary>
        private void btn_ResetStorage_Click(object sender, EventArgs e)
        {
            if (this.bsMain.Current != null)
            {
                ClosePopup();
                DataRowView drv = (DataRowView)bsMain.Current;
                if (Convert.ToInt32(drv["StatusID"].ToString()) == 0)// 判断在整理状态下
                {
                    P001.M100.F001 frmStorage = new P001.M100.F001();
                    frmStorage.Caption = "重设仓库";
                    DialogResult result = frmStorage.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        gc_Detail.DataSource = null;

                        DataRow[] details = ds.Tables[DetailTableName].Select("SheetID = '" + drv["SheetID"].ToString() + "'");
                        for (int i = 0; i < details.Length; i++)
                        {
                            details[i]["StoID"] = frmStorage.StoID;
                            details[i]["StoName"] = frmStorage.StoName;
                            details[i]["StoCode"] = frmStorage.StoCode;
                        }

                        gc_Detail.DataSource = bsDetail;
                    }
                }
            }
        }

        /// <summary>
        /// The as-cast lets a missing current row fall through to ClosePopup. At StatusID 0, after
        /// confirmation, every detail line of the sheet is deleted and Save(false) runs at once.
        /// </summary>
        private void btn_Clear_Click(object sender, EventArgs e)// 清除
        {
            DataRowView drv = bsMain.Current as DataRowView;
            if (drv != null && drv["StatusID"].ToString() == "0")
            {
                DialogResult result = MessageBox.Show("您确认清除数据吗?", "系统提示",
                     MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (result == DialogResult.OK)
                {
                    gc_Detail.DataSource = null;
                    DataRow[] drss = ds.Tables[DetailTableName].Select("SheetID=" + drv["SheetID"]);
                    for (int i = 0; i < drss.Length; i++)
                    {
                        drss[i].Delete();
                    }
                    gc_Detail.DataSource = bsDetail;
                    Save(false);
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

        #endregion

        #region 事件处理二
        /// <summary>
        /// The size view reports edits through SetTable and save requests through SaveDateDetail.
        /// It receives the header values from GetHeader and the current sheet's detail rows,
        /// selected here by literal table name rather than DetailTableName.
        /// </summary>
        private void btn_SizeView_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                P001.M040.SizeViewManage sizeView = new P001.M040.SizeViewManage();
                sizeView.SizeViewChangeEvent += SetTable;// SizeViewManage传递数据事件
                sizeView.SizeViewSaveDateEvent += SaveDateDetail;// M040传来的保存数据事件

                sizeView.FieldsList.Add("GCodeID", "GCodeID");//显示字段
                sizeView.FieldsList.Add("Quantity", "Quantity");
                sizeView.FieldsList.Add("StoID", "StoID");
                sizeView.FieldsList.Add("StoName", "StoName");
                sizeView.FieldsList.Add("StoCode", "StoCode");
                Hashtable table = GetHeader();

                DataRowView drv = (DataRowView)bsMain.Current;
                DataRow[] drs = ds.Tables["SYSAFEN_BuyOrderDetail"].Select("SheetID = '" + drv["SheetID"].ToString() + "'");

                sizeView.ShowSizeViewForm(table, drs);
            }
        }

        /// <summary>
        /// Applies the size view's quantities and saves at once. Any exception from either step
        /// ends here and is shown to the user.
        /// </summary>
        private void SaveDateDetail(DataTable dt)
        {
            try
            {
                SetTable(dt);

                Save(false);
            }
            catch (Exception ex)
            {
                // SetTable may have thrown with its column handler detached and the grid unbound.
                // Removing the handler first and then adding it leaves exactly one subscription,
                // and the grid is rebound before the message.
                ds.Tables[DetailTableName].ColumnChanged -= new DataColumnChangeEventHandler(F001_ColumnChanged);
                ds.Tables[DetailTableName].ColumnChanged += new DataColumnChangeEventHandler(F001_ColumnChanged);
                gc_Detail.DataSource = bsDetail;
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Returns the header values the size view needs, with the default store. When no row is
        /// current, the table comes back empty.
        /// </summary>
        private Hashtable GetHeader()
        {
            Hashtable hashtable = new Hashtable();
            if (bsMain.Current != null)
            {
                DataRowView drv = (DataRowView)bsMain.Current;
                hashtable.Add("SheetText", "采购订单");
                hashtable.Add("SheetID", drv["SheetID"]);  //内码
                hashtable.Add("SheetCode", drv["SheetCode"]);//单号
                hashtable.Add("SheetDate", drv["SheetDate"]);//日期
                hashtable.Add("Status", drv["StatusID"]);//状态
                hashtable.Add("RelName", drv["RelName"]);//供应商和客户
                hashtable.Add("MakerName", drv["MakerName"]);
                hashtable.Add("AuditorName", drv["AuditorName"]);
                hashtable.Add("StoID", defaultstoid);
                hashtable.Add("StoName", defaultstoname);
                hashtable.Add("StoCode", defaultstocode);
            }
            return hashtable;
        }

        //把GCodeID=-1的数据行删掉（GCodeID=-1无法绑定到尺码明细表）
        private void RemoveEmptyRow()
        {
            // Scans the whole detail table, not only the current sheet. Any exception is
            // swallowed, so callers continue as if cleanup succeeded.
            try
            {
                DataRow[] drs = ds.Tables[DetailTableName].Select("GCodeID=-1");
                int i = 0;
                while (i < drs.Length)
                {
                    DataRow dr = drs[i];
                    dr.Delete();
                    i++;
                }
            }
            catch { }
        }

        /// <summary>
        /// Merges size-view rows into the current sheet. A GCodeID not yet on the sheet becomes a
        /// new line using the row's own store and quantities. An existing line has only its
        /// Quantity overwritten. F001_ColumnChanged is detached throughout, so it does not run for
        /// these edits.
        /// </summary>
        private void SetTable(DataTable dt)// SizeViewManage传来的数据
        {
            if (dt.Rows.Count > 0)
            {
                RemoveEmptyRow();

                gc_Detail.DataSource = null;
                ds.Tables[DetailTableName].ColumnChanged -= new DataColumnChangeEventHandler(F001_ColumnChanged);
                DataRowView drv = (DataRowView)bsMain.Current;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The match ignores StoID, unlike the goods search. When several lines share a
                    // GCodeID, only the first one found is updated.
                    DataRow[] rows = ds.Tables[DetailTableName].Select("SheetID=" + drv["SheetID"] +
                        " and GCodeID='" + dt.Rows[i]["GCodeID"] + "'");
                    if (rows.Length == 0)
                    {
                        DataRow dr = ds.Tables[DetailTableName].NewRow();
                        dr["SheetID"] = drv["SheetID"];
                        dr["DetailID"] = GetMaxID("DetailID");

                        dr["GCodeID"] = dt.Rows[i]["GCodeID"];
                        dr["GCodeCode"] = dt.Rows[i]["GCodeCode"];
                        dr["GoodsName"] = dt.Rows[i]["GoodsName"];
                        dr["GoodsCode"] = dt.Rows[i]["GoodsCode"];
                        dr["SizeName"] = dt.Rows[i]["GSizeCode"];
                        dr["Unit"] = dt.Rows[i]["Unit"];
                        dr["Price"] = dt.Rows[i]["Price"];
                        dr["CostPrice"] = dt.Rows[i]["CostPrice"];
                        dr["Discount"] = 100;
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
                        rows[0]["Quantity"] = dt.Rows[i]["Quantity"];
                    }
                }
                gc_Detail.DataSource = bsDetail;
                ds.Tables[DetailTableName].ColumnChanged += new DataColumnChangeEventHandler(F001_ColumnChanged);
            }
        }

        /// <summary>
        /// At StatusID 0, a discount dialog opens, and the value entered is applied through
        /// UpdateDiscountEvent.
        /// </summary>
        private void btn_Discount_Click(object sender, EventArgs e)//折扣修改
        {
            if (bsMain.Current != null)
            {
                ClosePopup();
                DataRowView drv = (DataRowView)bsMain.Current;
                if (drv != null && Convert.ToInt32(drv["StatusID"].ToString()) == 0)
                {
                    P001.M120.F001 form = new P001.M120.F001();
                    form.updateDiscountEvent += new P001.M120.F001.UpdateDiscountEvent(
                        UpdateDiscountEvent);//发送事件
                    form.GroupText = "修改折扣";
                    form.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Writes the same discount text to every detail line of the current sheet, and the
        /// column's type converts it. Column-change handlers stay attached here, so they run once
        /// for each changed line.
        /// </summary>
        private void UpdateDiscountEvent(string discount)
        {
            DataRowView drv = (DataRowView)bsMain.Current;
            gc_Detail.DataSource = null;
            DataRow[] rows = ds.Tables[DetailTableName].Select("SheetID=" + drv["SheetID"].ToString());
            foreach (DataRow row in rows)
            {
                row["Discount"] = discount;
            }
            gc_Detail.DataSource = bsDetail;
        }

        /// <summary>
        /// Saves first with Save(true), ignoring the result. It then loads this user's and
        /// location's main-table staging rows and opens the batch import form with sheet name 40010
        /// and file name Order.xls. Imported data is delivered to BatchImportEvent.
        /// </summary>
        private void btn_Batch_Click(object sender, EventArgs e)
        {
            Save(true);
            DataSet dsImport = da.DataSetLoad(ClientSys.User.HostName, "ImportMainTable",
                "select * from ImportMainTable where SheetTypeID=40010 and LocID=" + ClientSys.User.LocationID + " and UserID=" + ClientSys.User.UserID);

            frmBatch = (P001.M130.F001)ClientUtility.SheetManage.CreateInstance("P001.DLL", "P001.M130.F001", new object[] { dsImport.Tables[0] });

            if (frmBatch != null)
            {
                frmBatch._SheetName = "40010";
                frmBatch.FileName = "Order.xls";
                frmBatch.importEvent += new P001.M130.F001.ImportEvent(BatchImportEvent);
                frmBatch.MdiParent = ClientSys.User.ParentForm;
                frmBatch.Show();
            }
        }

        #endregion
    }
}
