/*
 * Runs the toolbar and popup actions of the purchase return application sheet form: status changes
 * of the header row under bsMain.Current, filling the detail table from search, size-grid and
 * spreadsheet imports, and bulk edits of detail rows. Most actions first read the current header
 * row and act only when its StatusID matches an expected value; detail edits need StatusID 0.
 * Detail rows are changed in ds.Tables[DetailTableName] while gc_Detail is unbound from bsDetail,
 * and the grid is rebound afterwards. Status changes write StatusID and the auditor fields, call
 * AddEvent, then call Save(false). The result of Save decides whether the header is re-read or the
 * main table's pending changes are rejected.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ClientSys;
using ClientUtility;
using ClientUtility.Control;
using HX.PublicModule;

namespace P040.M030
{
	public partial class F001 : HX.PublicModule.FormBase 
	{
		#region 事件
		/// <summary>
		/// Undoes posting. Only a header with StatusID 1 is changed, and it moves to 5. The current
		/// user is written as auditor. AddEvent is called before the status is touched and before
		/// Save runs.
		/// </summary>
		private void btn_UndoOK_Click(object sender, System.EventArgs e)
		{
			if(bsMain.Current != null)
			{
				DialogResult dr = MessageBox.Show("您确认撤消过帐吗?",
					"系统提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Asterisk);
				if(dr == DialogResult.OK)
				{
					DataRowView drvM = (DataRowView)bsMain.Current;
					// A null StatusID becomes an empty string here, which Convert.ToInt32 rejects
					// with a FormatException. The header row must therefore carry a status.
					if (Convert.ToInt32(drvM["StatusID"].ToString()) == 1)
					{
						AddEvent("40030","采购退货申请单",drvM["SheetID"].ToString(),drvM["SheetCode"].ToString(), 3,"");
						drvM["StatusID"] = 5;
                        drvM["AuditorID"] = User.UserID;
                        drvM["AuditorName"] = User.UserName;
						// A result of 0 re-reads the header from SheetID. A result of 2 rejects
						// the pending edits. Any other result leaves the edited values in the row.
						int result = Save(false);
						if (result == 0)
						{
							ReadHeader_Refurbish(drvM["SheetID"].ToString());
						}
						else if (result == 2)
						{
							// RejectChanges works on the whole main table, so it also drops
							// pending edits on any other header row, not only this one.
							ds.Tables[MainTableName].RejectChanges();
						}
					}
				}
			}
		} 

		/// <summary>
		/// Cancels the sheet. Only StatusID 0 is accepted, and it moves to 2. Save results are
		/// handled the same way as in btn_UndoOK_Click, in the opposite order of checks.
		/// </summary>
		private void btn_Cancel_Click(object sender, System.EventArgs e)
		{
			if(bsMain.Current != null)
			{
				DialogResult dr = MessageBox.Show("您确认取消单据吗?",
					"系统提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Asterisk);
				if(dr == DialogResult.OK)
				{
					DataRowView drvM = (DataRowView)bsMain.Current;
					if (Convert.ToInt32(drvM["StatusID"].ToString()) == 0)
					{
						AddEvent("40030","采购退货申请单",drvM["SheetID"].ToString(),drvM["SheetCode"].ToString(), 4 ,"");
                        drvM["StatusID"] = 2;
                        drvM["AuditorID"] = User.UserID;
                        drvM["AuditorName"] = User.UserName;
                        int result = Save(false);
                        if (result == 2)
                        {
                            ds.Tables[MainTableName].RejectChanges();
                        }
                        else if (result == 0)
                        {
                            ReadHeader_Refurbish(drvM["SheetID"].ToString());
                        }
					}
				}
			}
		}

		/// <summary>
		/// Reverses a cancellation, from StatusID 2 back to 0. Unlike the other two transitions, a
		/// successful save does not re-read the header here.
		/// </summary>
		private void btn_UndoCancel_Click(object sender, System.EventArgs e)
		{
			if(bsMain.Current != null)
			{
				DialogResult dr = MessageBox.Show("您确认撤消取消吗?",
					"系统提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Asterisk);
				if(dr == DialogResult.OK)
				{
					DataRowView drvM = (DataRowView)bsMain.Current;
					if (Convert.ToInt32(drvM["StatusID"].ToString()) == 2)
					{
						AddEvent("40030","采购退货申请单",drvM["SheetID"].ToString(),drvM["SheetCode"].ToString(), 5 ,"");
						drvM["StatusID"] = 0;
                        drvM["AuditorID"] = User.UserID;
                        drvM["AuditorName"] = User.UserName;
                        int result = Save(false);
                        if (result == 2)
                        {
                            ds.Tables[MainTableName].RejectChanges();
                        }
					}
				}
			}
		}

        //从款式导入
        private void btn_SendFromGoods_Click(object sender, System.EventArgs e)
        {
            // Only a sheet with StatusID 0 can receive imported goods. The search form runs in
            // style mode, and the rows the user picks come back through SetSendFromGoodsTable.
            if (bsMain.Current != null)
            {
                DataRowView drv = (DataRowView)bsMain.Current;
                if (Convert.ToInt32(drv["StatusID"].ToString()) == 0)
                {
                    P001.M030.SearchManage frm = new P001.M030.SearchManage();
                    frm.PopupTypeStyle = P001.M030.PopupFormType.款式;
                    // The handler is attached to a new search form each time, so each form
                    // delivers its selection to this form only.
                    frm.SendSearchEvent += new P001.M030.SearchManage.SearchEvent(SetSendFromGoodsTable);
                    frm.ShowSearchForm(null);
                }
            }
        }

        //把选择的款式填入表格中
        private void SetSendFromGoodsTable(DataTable dt)
        {
            // An empty selection leaves the details untouched, including any placeholder rows.
            if (dt.Rows.Count > 0)
            {
                RemoveEmptyRow();
                DataRowView drv = (DataRowView)bsMain.Current;
                // The grid is unbound so it does not follow each added row. It is rebound once
                // after the loop.
                gc_Detail.DataSource = null;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string gcodeid = dt.Rows[i]["GCodeID"].ToString();
                    //往表格里加一条记录
                    DataRow[] drs = ds.Tables[DetailTableName].Select("SheetID='" + drv["SheetID"] + "' and StoID = '" + defaultstoid + "' and GCodeID = '" + gcodeid + "'");
                    if (drs.Length == 0)
                    {
                        DataRow dr = ds.Tables[DetailTableName].NewRow();
                        dr["SheetID"] = drv["SheetID"];
                        // GetMaxID is called once for each new row, after the previous row has
                        // been added to the table.
                        dr["DetailID"] = GetMaxID("DetailID");
                        dr["GCodeID"] = dt.Rows[i]["GCodeID"];
                        dr["GCodeCode"] = dt.Rows[i]["GCodeCode"];
                        dr["GoodsName"] = dt.Rows[i]["GoodsName"];
                        dr["GoodsCode"] = dt.Rows[i]["GoodsCode"];
                        dr["SizeName"] = dt.Rows[i]["GSName"];
                        dr["Unit"] = dt.Rows[i]["Unit"];
                        dr["Price"] = dt.Rows[i]["Price"];
                        dr["CostPrice"] = dt.Rows[i]["CostPrice"];
                        // FlatPrice is seeded from CostPrice, not from Price. Discount 100 and
                        // Quantity 0 are starting values for the user to edit.
                        dr["FlatPrice"] = dt.Rows[i]["CostPrice"];
                        dr["Discount"] = 100;
                        dr["Quantity"] = 0;
                        dr["StoID"] = defaultstoid;
                        dr["StoName"] = defaultstoname;
                        dr["StoCode"] = defaultstocode;
                        dr["ShowOrder"] = this.GetMaxID("ShowOrder");
                        ds.Tables[DetailTableName].Rows.Add(dr);
                    }
                }
                gc_Detail.DataSource = bsDetail;
            }
        }


        //从仓位导入
        private void btn_SendFromSto_Click(object sender, System.EventArgs e)
        {
            // Same gate as the style import, but the search form runs in storage-location mode and
            // delivers its rows to SetSendFromStorageTable.
            if (bsMain.Current != null)
            {
                DataRowView drv = (DataRowView)bsMain.Current;
                if (Convert.ToInt32(drv["StatusID"].ToString()) == 0)
                {
                    P001.M030.SearchManage frm = new P001.M030.SearchManage();
                    frm.PopupTypeStyle = P001.M030.PopupFormType.仓位;
                    frm.SendSearchEvent += new P001.M030.SearchManage.SearchEvent(SetSendFromStorageTable);
                    frm.ShowSearchForm(null);
                }
            }
        }

        //删除空行
        private void RemoveEmptyRow()
        {
            // Deletes placeholder rows with GCodeID -1 across the whole detail table, for every
            // sheet and not only the current one. An Added row is removed outright, while a loaded
            // row is marked Deleted. Any exception is swallowed, so the placeholders can remain
            // without notice.
            try
            {
                DataRow[] drs = ds.Tables[DetailTableName].Select("GCodeID=-1");
                for (int i = 0; i < drs.Length; i++)
                {
                    DataRow dr = drs[i];
                    dr.Delete();
                }
            }
            catch
            { }
        }

        //把选择的配色尺码填入表格中
        private void SetSendFromStorageTable(DataTable dt)
        {
            // This duplicate check ignores StoID. A GCodeID already on the sheet at any storage
            // location is skipped, unlike in the style import.
            if (dt.Rows.Count > 0)
            {
                RemoveEmptyRow();
                DataRowView drv = (DataRowView)bsMain.Current;
                String strSheetId = drv["SheetID"].ToString();
                gc_Detail.DataSource = null;
                foreach (DataRow dr in dt.Rows)
                {
                    String gcodeid = dr["GCodeID"].ToString();
                    //往表格里加一条记录
                    DataRow[] drs = ds.Tables[DetailTableName].Select("SheetID='" + strSheetId + "' and GCodeID = '" + gcodeid + "'");
                    if (drs.Length == 0)
                    {
                        SetDetail(strSheetId,dr);
                    }
                }
                gc_Detail.DataSource = bsDetail;
            }
        }
        /// <summary>
        /// Builds one detail row for the given sheet from a search result row. It copies the same
        /// columns as the style import: GSName goes into SizeName, FlatPrice is taken from
        /// CostPrice, and the storage comes from the default storage fields.
        /// </summary>
        private void SetDetail(String sheetID,DataRow var)
        {

            DataRow drNew = ds.Tables[DetailTableName].NewRow();
            drNew["SheetID"] = sheetID;
            drNew["DetailID"] = GetMaxID("DetailID");
            drNew["GCodeID"] = var["GCodeID"];
            drNew["GCodeCode"] = var["GCodeCode"];
            drNew["GoodsName"] = var["GoodsName"];
            drNew["SizeName"] = var["GSName"];
            drNew["GoodsCode"] = var["GoodsCode"];
            drNew["Unit"] = var["Unit"];
            drNew["Price"] = var["Price"];
            drNew["CostPrice"] = var["CostPrice"];
            drNew["FlatPrice"] = var["CostPrice"];
            drNew["Discount"] = 100;
            drNew["Quantity"] = 0;
            drNew["StoID"] = defaultstoid;
            drNew["StoName"] = defaultstoname;
            drNew["StoCode"] = defaultstocode;
            drNew["ShowOrder"] = this.GetMaxID("ShowOrder");
            ds.Tables[DetailTableName].Rows.Add(drNew);

        }

		private void btn_SendFromCase_Click(object sender, System.EventArgs e)
        {
            //导入
            if (bsMain.Current != null)
            {
                // The map is keyed by ENName, with the CHName values taken from the report
                // template rows whose ID is 40030.
                Hashtable ht = new MyHashTable();
                DataRow[] drs = User.DSReportTemplate.Tables[1].Select("ID='40030'");
                foreach(DataRow dr in drs)
                {
                    ht.Add(dr["ENName"].ToString(),dr["CHName"]);
                }
                // The import form receives that map and the rows already staged in ImportTable for
                // this sheet type, location and user. It is kept in the frm field so importEvent
                // can close it after a successful import. The as cast yields null if the created
                // form is of another type, and then nothing is shown.
                this.frm = (P001.M070.F001)SheetManage.CreateInstance("P001.DLL",
                    "P001.M070.F001", new object[] { ht,da.DataSetLoad(User.HostName,"ImportTable","select * from ImportTable where SheetTypeID=40030 and LocID="+User.LocationID+" and UserID="+User.UserID).Tables[0] }) as
                    P001.M070.F001;
                if (frm != null)
                {
                    frm.importEvent += new P001.M070.F001.ImportEvent(importEvent);
                    frm.MdiParent = User.ParentForm;
                    frm.Show();
                }
            }
        }

        /// <summary>
        /// Spreadsheet rows are staged in the import table, saved, then expanded server-side by
        /// SYSAFEN_BuyApplyDetail_Import. The result replaces the whole local data set.
        /// </summary>
        private void importEvent(DataTable dt)
        {
            // Counts the rows staged so far. The failure message in RollBack uses this count.
            int rows = 0;
            try
            {
                // A sheet with no rows or no columns does nothing. The handler is not detached in
                // that case, so the finally block detaches it before adding it once.
                if (dt.Rows.Count > 0 && dt.Columns.Count > 0)
                {
                    // Header navigation handling is switched off while the data set is rebuilt
                    // under bsMain.
                    bsMain.PositionChanged -= new EventHandler(bsMain_PositionChanged);
                    DataRowView drvMain = (DataRowView)bsMain.Current;
                    String strSheetId = drvMain["SheetID"].ToString();
                    gc_Detail.DataSource = null;
                    // The ID is taken one below the value GetMaxID returns, because it is
                    // incremented before use. If GetMaxID returns 7, the first row gets 7 and the
                    // second gets 8. ShowOrder follows the same scheme.
                    int detailid = GetMaxID("DetailID",strSheetId) - 1;
                    int showorder = GetMaxID("ShowOrder",strSheetId) - 1;
                    foreach (DataRow dr in dt.Rows)
                    {
                        detailid ++;
                        showorder++;
                        DataRow drNew = dsImport.Tables[ImportDetailTableName].NewRow();

                        drNew["SheetTypeID"] = 40030;
                        drNew["SheetID"] = strSheetId;
                        drNew["DetailID"] = detailid;
                        // The code is built from the style code and the size. For example,
                        // GoodsCode "A100" with SizeName "M" gives "A100-M".
                        drNew["GCodeCode"] = dr["GoodsCode"].ToString()+"-"+dr["SizeName"].ToString();
                        if (dt.Columns.Contains("Discount"))
                        {
                            // A blank Discount cell, or a missing Discount column, both give 100.
                            drNew["Discount"] = dr["Discount"].ToString() == "" ? "100" : dr["Discount"].ToString();
                        }
                        else
                        {
                            drNew["Discount"] = 100;
                        }
                        if (dt.Columns.Contains("Quantity"))
                        {
                            drNew["Quantity"] = dr["Quantity"].ToString() == "" ? "0" : dr["Quantity"].ToString();
                        }
                        else
                        {
                            drNew["Quantity"] = 0;
                        }
                        // When a StoName column exists, its text is stored as StoCode and StoID is
                        // left unset. Without that column, StoID is -1 and the name and code are
                        // empty.
                        if (dt.Columns.Contains("StoName"))
                        {
                            drNew["StoCode"] = dr["StoName"].ToString();
                        }
                        else
                        {
                            drNew["StoID"] = -1;
                            drNew["StoName"] = "";
                            drNew["StoCode"] = "";
                        }
                        if (dt.Columns.Contains("DiscPrice"))
                        {
                            drNew["DiscPrice"] = dr["DiscPrice"].ToString() == "" ? "0" : dr["DiscPrice"].ToString();
                        }
                        else
                        {
                            drNew["DiscPrice"] = 0;
                        }
                        // LocID, UserID and sheet type 40030 scope the staged rows. The same three
                        // values filter ImportTable when the import form opens and when staged
                        // rows are deleted after a failure.
                        drNew["LocID"] = User.LocationID;
                        drNew["UserID"] = User.UserID;
                        drNew["ShowOrder"] = showorder;
                        dsImport.Tables[ImportDetailTableName].Rows.Add(drNew);
                        rows++;
                    }
                    // The stored procedure runs only after SaveDataByImport reports that the
                    // staged rows were saved. Otherwise the method ends with the rows still
                    // pending in dsImport.
                    if (this.SaveDataByImport())
                    {
                        try
                        {
                            // SheetDate and PeriodDate both receive User.DDate. The first returned
                            // table holds headers and the second holds details.
                            DataSet _ds = da.ExecuteSPByOutput(User.HostName, "[SYSAFEN_BuyApplyDetail_Import]", "@SheetDate,@PeriodDate,@MakerID,@SheetLocID", new object[] { User.DDate, User.DDate, User.UserID, User.LocationID });
                            MessageBox.Show("导入成功");
                            // The tables must be renamed before Merge, because Merge matches
                            // tables by name and would otherwise add them as new tables.
                            _ds.Tables[0].TableName = MainTableName;
                            _ds.Tables[1].TableName = DetailTableName;
                            ds.Clear();
                            ds.Merge(_ds);
                            // The import form is closed only on success. On any failure it stays
                            // open.
                            frm.Close(); 
                        }
                        catch (Exception ex)
                        {
                            // When the procedure fails, the staged rows for this user, location
                            // and sheet type are deleted on the server. The local dsImport rows
                            // are not rejected on this path.
                            da.ExecuteSQL(User.HostName, "delete from " + ImportDetailTableName + " where SheetTypeID=40030 and LocID=" + User.LocationID + " and UserID=" + User.UserID);
                            MessageBox.Show(ex.Message);
                        }
                    }
                }
            }
            catch
            {
                // Any other exception rejects the staged rows and reports a row number. If the
                // failure comes after two rows were staged, rows is 2 and the message names row 2.
                // A failure before any row was staged reports row 1.
                RollBack(rows == 0 ? rows + 1 : rows);
            }
            finally
            {
                // Runs on every path. On the empty-sheet path the grid was never unbound, so this
                // rebinding simply repeats the existing binding.
                gc_Detail.DataSource = bsDetail;
                bsMain.PositionChanged -= new EventHandler(bsMain_PositionChanged);
                bsMain.PositionChanged += new EventHandler(bsMain_PositionChanged);
            }
        }
        /// <summary>
        /// Only the staged import rows are undone; the sheets' own changes are kept.
        /// </summary>
        private void RollBack(int rows)
        {
            dsImport.Tables[ImportDetailTableName].RejectChanges();
            MessageBox.Show("系统导入第" + rows + "行的时候,导入失败！");
        }
        //重排序号
        private void btn_ResetNO_Click(object sender, EventArgs e)
        {
            // The numbering dialog works on bsDetail, lets the user sort by style code, size and
            // storage, and writes the result into ShowOrder. It opens only for StatusID 0 when the
            // sheet has at least one detail row.
            if (bsMain.Current != null)
            {
                ClosePopup();
                DataRowView drvMain = (DataRowView)bsMain.Current;
                if (Convert.ToInt32(drvMain["StatusID"].ToString()) == 0 && bsDetail.Count > 0)
                {
                    Hashtable ht = new Hashtable();
                    ht.Add("GoodsCode","款号");
                    ht.Add("SizeName","尺码");
                    ht.Add("StoName","仓库");
                    P001.M110.F001 frm = new P001.M110.F001(bsDetail, ht,"ShowOrder");
                    frm.ShowDialog();
                }
            }
        }

        //删除数量为0的行
        private void btn_DeleteZero_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                ClosePopup();
                DataRowView drvMain = (DataRowView)bsMain.Current;
                if (Convert.ToInt32(drvMain["StatusID"].ToString()) == 0)
                {
                    gc_Detail.DataSource = null;
                    // Only rows with Quantity exactly 0 match. A null Quantity compares as false
                    // in a DataTable filter, so such rows stay. The deletions are not saved here
                    // and remain pending.
                    DataRow[] drs = ds.Tables[DetailTableName].Select("SheetID ='" + drvMain["SheetID"].ToString() + "' and Quantity = 0");
                    for (int i = 0; i < drs.Length; i++)
                    {
                        drs[i].Delete();
                    }
                    gc_Detail.DataSource = bsDetail;
                }
            }
        }

        //单据
        private void btn_ViewEvent_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                ClosePopup();
                DataRowView drv = (DataRowView)bsMain.Current;
                // The event viewer receives sheet type 40030, the sheet name, the numeric SheetID
                // and the SheetCode. A non-numeric SheetID throws in Convert.ToInt32.
                object[] Multilanguage = new object[4];
                Multilanguage[0] = "40030";
                Multilanguage[1] = "采购退货申请单";
                Multilanguage[2] = Convert.ToInt32(drv["SheetID"].ToString());
                Multilanguage[3] = drv["SheetCode"].ToString();
                Form frm = (P001.M050.F001)SheetManage.CreateInstance("P001.DLL", "P001.M050.F001", Multilanguage);
                if (frm != null)
                {
                    frm.MdiParent = User.ParentForm;
                    frm.Show(); //显示模块
                }
            }
        }

        //传回审批不通过
        private void btn_ViewError_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                ClosePopup();
                DataRowView drv = (DataRowView)bsMain.Current;
                // Only a header with StatusID 6 opens the dialog. The new status is whatever the
                // dialog returns in StatusID. No RejectChanges follows here, whatever Save
                // returns.
                if (Convert.ToInt32(drv["StatusID"].ToString()) == 6)
                {
                    P001.M060.F001 frm = new P001.M060.F001();
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        AddEvent("40030","采购退货申请单",drv["SheetID"].ToString(),drv["SheetCode"].ToString(), 7 ,"");
                        drv["StatusID"] = frm.StatusID;
                        drv["AuditorID"] = User.UserID;
                        drv["AuditorName"] = User.UserName;
                        Save(false);
                    }
                }
            }
        }

        //追踪
        private void btn_Tracking_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                DataRowView drv = (DataRowView)bsMain.Current;
                // Tracking opens only for a positive SheetID. ClosePopup runs afterwards in every
                // case, even when no current row exists.
                if (Convert.ToInt32(drv["SheetID"].ToString()) > 0)
                {
                    object[] Multilanguage = new object[2];
                    Multilanguage[0] = "Track_BuyApply";
                    Multilanguage[1] = Convert.ToInt32(drv["SheetID"].ToString());
                    Form temp360 = SheetManage.CreateInstance("P001.DLL", "P001.M150.F001", Multilanguage);
                    temp360.MdiParent = User.ParentForm;
                    temp360.Show();
                }
            }
            ClosePopup();
        }

        //重排仓库
        private void btn_ResetStorage_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                ClosePopup();
                DataRowView drvMain = (DataRowView)bsMain.Current;
                // After confirmation, every detail row of the current sheet gets the chosen StoID,
                // StoName and StoCode. The change is left pending and is not saved.
                if (Convert.ToInt32(drvMain["StatusID"].ToString()) == 0)
                {
                    P001.M100.F001 frm = new P001.M100.F001();
                    frm.Caption = "重设仓库";
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        gc_Detail.DataSource = null;
                        DataRow[] drs = ds.Tables[DetailTableName].Select("SheetID = '" + drvMain["SheetID"].ToString() + "'");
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
        
        //清除数据
        private void btn_Clear_Click(object sender, EventArgs e)
        {
            // The confirmation is asked before checking that there is a current row or that its
            // status is "0". When both hold, all detail rows of the sheet are deleted and saved at
            // once.
            DialogResult dr = MessageBox.Show("您确认清除数据吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (dr == DialogResult.OK)
            {
                DataRowView drv = bsMain.Current as DataRowView;
                if (drv != null)
                {
                    if (drv["StatusID"].ToString() == "0")
                    {
                        gc_Detail.DataSource = null;
                        DataRow[] drs = ds.Tables[DetailTableName].Select("SheetID=" + drv["SheetID"]);
                        for (int i = 0; i < drs.Length; i++)
                        {
                            drs[i].Delete();
                        }
                        gc_Detail.DataSource = bsDetail;
                        Save(false);
                    }
                }
            }
            ClosePopup();
        }
        
        /// <summary>
        /// Closes the function popup when it is attached to an edit. The menu actions call it
        /// before they open another dialog or form.
        /// </summary>
        private void ClosePopup()
        {
            if (pop_Func.OwnerEdit != null)
            {
                pop_Func.OwnerEdit.ClosePopup();
            }
        }
        #region 尺码
        private void btn_SizeView_Click(object sender, System.EventArgs e)
        {
            if (bsMain.Current != null)
            {
                // Grid edits come back through SetTable, and save requests come back through
                // SaveDateDetail. The details passed in are read from the table named
                // SYSAFEN_BuyApplyDetail, filtered by the current SheetID.
                P001.M040.SizeViewManage SVGC = new P001.M040.SizeViewManage();
                SVGC.SizeViewChangeEvent += new P001.M040.SizeViewManage.SizeViewChange(SetTable);
                SVGC.SizeViewSaveDateEvent += new P001.M040.SizeViewManage.SizeViewSaveDate(SaveDateDetail);
                SVGC.FieldsList.Add("HelpCode", "HelpCode");
                SVGC.FieldsList.Add("GCodeID", "GCodeID");
                SVGC.FieldsList.Add("Quantity", "Quantity");
                SVGC.FieldsList.Add("StoID", "StoID");
                SVGC.FieldsList.Add("StoName", "StoName");
                SVGC.FieldsList.Add("StoCode", "StoCode");
                Hashtable ht = GetHeader();
                DataRowView drv = (DataRowView)bsMain.Current;
                DataRow[] details = ds.Tables["SYSAFEN_BuyApplyDetail"].Select("SheetID = '"+drv["SheetID"].ToString()+"'");
                SVGC.ShowSizeViewForm(ht, details);
            }
        }

        /// <summary>
        /// Returns an empty table when there is no current row. Otherwise it holds the header
        /// fields and the default storage location for the size grid.
        /// </summary>
        private Hashtable GetHeader()
        {
            Hashtable ht = new Hashtable();
            if (bsMain.Current != null)
            {
                DataRowView drv = (DataRowView)bsMain.Current;
                ht.Add("SheetText", "采购退货申请单");
                ht.Add("SheetID", drv["SheetID"]);
                ht.Add("SheetCode", drv["SheetCode"]);
                ht.Add("SheetDate", drv["SheetDate"]);
                ht.Add("Status", drv["StatusID"]);
                ht.Add("RelName", drv["RelName"]);
                ht.Add("MakerName", drv["MakerName"]);
                ht.Add("AuditorName", drv["AuditorName"]);

                ht.Add("StoID", defaultstoid);
                ht.Add("StoName", defaultstoname);
                ht.Add("StoCode", defaultstocode);
            }
            return ht;
        }
        #endregion
 
		#region 将输改好的尺码表返回并赋值给订单表
		private void SaveDateDetail(System.Data.DataTable dt)
		{
            try
            {
                // If either step throws, the ColumnChanged handler is detached and then attached
                // again, so it ends up attached exactly once. The grid is also rebound, because
                // SetTable may have failed between unbinding and rebinding.
                SetTable(dt);
                Save(false);
            }
            catch (Exception ex)
            {
                ds.Tables[DetailTableName].ColumnChanged -= new DataColumnChangeEventHandler(this.F001_ColumnChanged);
                ds.Tables[DetailTableName].ColumnChanged += new DataColumnChangeEventHandler(this.F001_ColumnChanged);
                gc_Detail.DataSource = bsDetail;
                MessageBox.Show(ex.Message);
            }
		}

		/// <summary>
		/// Writes size-grid results into the current sheet. F001_ColumnChanged is detached during
		/// the loop, so quantity writes do not trigger it, and it is attached again at the end. An
		/// empty result table changes nothing.
		/// </summary>
		private void SetTable(System.Data.DataTable dt)
		{
			if(dt.Rows.Count > 0)
			{
                RemoveEmptyRow();
				gc_Detail.DataSource = null;
				ds.Tables[DetailTableName].ColumnChanged -= new DataColumnChangeEventHandler(this.F001_ColumnChanged);
				DataRowView drv = (DataRowView)bsMain.Current;
				for(int j = 0;j < dt.Rows.Count;j++)
				{
					//找出那条明细,并赋值
					DataRow[] drs = ds.Tables[DetailTableName].Select("SheetID="+drv["SheetID"]+" and GCodeID='"+dt.Rows[j]["GCodeID"]+"'");
                    if (drs.Length == 0)
                    {
                        DataRow dr = ds.Tables[DetailTableName].NewRow();
                        dr["SheetID"] = drv["SheetID"];
                        dr["DetailID"] = this.GetMaxID("DetailID");
                        dr["GCodeID"] = dt.Rows[j]["GCodeID"];
                        dr["GCodeCode"] = dt.Rows[j]["GCodeCode"];
                        dr["GoodsName"] = dt.Rows[j]["GoodsName"];
                        dr["GoodsCode"] = dt.Rows[j]["GoodsCode"];
                        // Rows from the size grid take SizeName from GSizeCode and UseQuantity
                        // from UQuantity. FlatPrice comes from the grid's own FlatPrice column,
                        // unlike the search imports.
                        dr["SizeName"] = dt.Rows[j]["GSizeCode"];
                        dr["Unit"] = dt.Rows[j]["Unit"];
                        dr["Price"] = dt.Rows[j]["Price"];
                        dr["FlatPrice"] = dt.Rows[j]["FlatPrice"];
                        dr["CostPrice"] = dt.Rows[j]["CostPrice"];
                        dr["Discount"] = 100;
                        dr["Quantity"] = dt.Rows[j]["Quantity"];
                        dr["UseQuantity"] = dt.Rows[j]["UQuantity"];
                        dr["StoID"] = dt.Rows[j]["StoID"];
                        dr["StoName"] = dt.Rows[j]["StoName"];
                        dr["StoCode"] = dt.Rows[j]["StoCode"];
                        dr["ShowOrder"] = this.GetMaxID("ShowOrder");
                        ds.Tables[DetailTableName].Rows.Add(dr);
                    }
                    else
                    {
                        drs[0]["Quantity"] = dt.Rows[j]["Quantity"];
                    }
				}
				gc_Detail.DataSource = bsDetail;
				ds.Tables[DetailTableName].ColumnChanged += new DataColumnChangeEventHandler(this.F001_ColumnChanged);
			}
		}
		#endregion

		#region 审批完成

        private void btn_IsComplete_Click(object sender, System.EventArgs e)
        {
            //审批完成
            if (bsMain.Current != null)
            {
                ClosePopup();
                DataRowView drv = bsMain.Current as DataRowView;
                // Accepts StatusID 1 or 3. Either way, the sheet ends at 3 with IsComplete set to
                // 1.
                if (Convert.ToInt32(drv["StatusID"].ToString()) == 1 || Convert.ToInt32(drv["StatusID"].ToString()) == 3)
                {
                    drv["IsComplete"] = 1;
                    drv["StatusID"] = 3;
                    int result = this.Save(false);
                    // A result of 2 rejects the main table's changes and reports failure. Any
                    // other result reports success. SetControl runs in both cases.
                    if (result == 2)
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

		#endregion
        private void btn_Copy_ItemClick(object sender, System.EventArgs e)
        {
            // The copy form opens only when DataSetChange returns anything but 2. The copied sheet
            // comes back through CopySheet.
            if (this.DataSetChange() != 2)
            {
                HX.PublicModule.FormCopy frm = (HX.PublicModule.FormCopy)SheetManage.CreateInstance("P040.DLL", "P040.M030.F003", null);
                if (frm != null)
                {
                    frm.SheetCopyEvent += new HX.PublicModule.FormCopy.SheetCopy(this.CopySheet);
                    frm.MdiParent = User.ParentForm;
                    frm.Show();
                }
            }
        }
        #endregion
	}
}
