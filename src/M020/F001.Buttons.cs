/*
 * Implements the toolbar actions of a two-level sheet form whose current header row comes from
 * bsMain and whose detail rows sit in ds.Tables[DetailTableName], linked by SheetID. A new sheet
 * carries SheetID -1 until CreateNewSheet swaps in a server-issued ID and code and retags its
 * detail rows. Actions that change StatusID follow a fixed pattern: confirm, check the current
 * status, record an AddEvent entry, set the status and auditor fields, call Save(false), then
 * refresh the header on result 0 or reject header changes on result 2. Detail-editing actions work
 * only while StatusID is 0, and they detach gc_Detail from bsDetail while they edit rows, binding
 * it again afterwards. Imports are staged in dsImport and turned into sheet rows by a stored
 * procedure; the result replaces the contents of ds.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using HX.PublicModule;
using DevExpress.XtraGrid.Columns;
using ClientUtility;
using P001.M030;
using P001.M040;
using ClientSys;
namespace P040.M020
{
    public partial class F001 : FormBase
    {
        /// <summary>
        /// Gives an unsaved sheet its real identity before the base class runs. If any step throws,
        /// it returns false and base.CreateNewSheet is never called. A sheet whose SheetID is not
        /// -1, or an empty binding source, passes straight to the base.
        /// </summary>
        public override bool CreateNewSheet()
        {
            try
            {
                if (bsMain.Current != null)
                {
                    DataRowView drv = (DataRowView)bsMain.Current;

                    // -1 marks a header row that has no server-issued ID yet; an existing sheet
                    // keeps its ID and code.
                    if (Convert.ToInt32(drv["SheetID"]) == -1)
                    {
                        // CreateSheetCode splits the serial string on commas. For example,
                        // "812,BR0001" gives SheetID "812" and SheetCode "BR0001". A string with
                        // no comma leaves only one element, so reading Codes[1] throws and the
                        // method returns false.
                        string[] Codes = CreateSheetCode();
                        drv["SheetID"] = Codes[0];
                        drv["SheetCode"] = Codes[1];

                        // Detail rows created before the header had an ID also carry -1. This loop
                        // copies the new ID into them so they stay linked to the header, and it
                        // must run after drv["SheetID"] is assigned.
                        DataRow[] dr = ds.Tables[DetailTableName].Select("SheetID = -1");
                        for (int i = 0; i < dr.Length; i++)
                        {
                            dr[i]["SheetID"] = drv["SheetID"];
                        }
                        // Logs action code 0 for the sheet with its newly assigned ID and code.
                        AddEvent("40020", "采购入库单", drv["SheetID"].ToString(), drv["SheetCode"].ToString(), 0, "");
                    }
                }
            }
            catch
            { return false; }
            // Reached only when no exception occurred.
            return base.CreateNewSheet();
        }

        /// <summary>
        /// 获得新单号
        /// </summary>
        private string[] CreateSheetCode()
        {

            // Asks the data layer for the next serial number for this host, location and main
            // table. The returned text is split on commas with no check of how many parts it has.
            string s = da.GetSerialNumber(ClientSys.User.HostName, Convert.ToInt32(ClientSys.User.LocationID), MainTableName);
            string Code = s;
            string[] CodeArray = Code.Split(new char[] { ',' });
            return CodeArray;
        }


        /// <summary>
        /// Saves pending work, empties the whole dataset, then starts a fresh sheet. Nothing
        /// happens when ds is null.
        /// </summary>
        public override void Refresh()
        {
            if (ds != null)
            {
                // Passes true to the Save overload, unlike the button handlers, which pass false.
                Save(true);
                ds.Clear();
                this.NewSheet();
            }
        }
        /// <summary>
        /// Saves and logs event 1 only while the current sheet's StatusID is 0. For any other
        /// status, or when there is no current row, it saves nothing and still returns true.
        /// </summary>
        public override bool Save()
        {
            try
            {
                if (bsMain.Current != null)
                {
                    DataRowView drv = (DataRowView)bsMain.Current;
                    // StatusID is read through ToString and Convert.ToInt32, so a null or
                    // non-numeric value throws and makes the method return false.
                    if (Convert.ToInt32(drv["StatusID"].ToString()) == 0)
                    {
                        AddEvent("40020", "采购入库单", drv["SheetID"].ToString(), drv["SheetCode"].ToString(), 1, "");
                        this.Save(false);
                    }
                }
            }
            catch
            { return false; }
            // The int result of Save(false) is ignored, so true means only that no exception was
            // thrown.
            return true;
        }

        /// <summary>
        /// Clears the dataset unless the current sheet is editable (StatusID 0) and DataSetChange
        /// returns 2. In that case it returns and leaves the data in place.
        /// </summary>
        public override void Clear()
        {
            if (bsMain.Current != null)
            {
                DataRowView drv = (DataRowView)bsMain.Current;
                if (Convert.ToInt32(drv["StatusID"].ToString()) == 0)
                {
                    if (DataSetChange() == 2)
                    {
                        return;
                    }
                }
            }
            // Also clears when there is no current row or the sheet is not in status 0.
            ds.Clear();
        }
        /// <summary>
        ///是否做入库
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                // Posting the sheet needs user confirmation, StatusID 0 and a passing CheckOK. If
                // any of these fails, nothing is changed.
                DialogResult dr = System.Windows.Forms.MessageBox.Show("您确认单据过帐吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (dr == DialogResult.OK)
                {
                    DataRowView drv = (DataRowView)bsMain.Current;

                    if (Convert.ToInt32(drv["StatusID"].ToString()) == 0)
                    {
                        if (this.CheckOK())
                        {
                            // Copies the Quantity and Amount totals of the detail rows into the
                            // header fields of the same names. Pairs are separated by "|" and each
                            // pair is written as header field, then detail table and column.
                            SumToParent(ds, bsMain, MainTableName, "Quantity,SYSAFEN_BuyReceiveDetail.Quantity|Amount,SYSAFEN_BuyReceiveDetail.Amount");
                            // This first save stores the edits and the new totals while StatusID
                            // is still 0. Its result is not checked.
                            Save(false);
                            base.AddEvent("40020", "采购入库单", drv["SheetID"].ToString(), drv["SheetCode"].ToString(), 2, "");
                            // Posting moves StatusID from 0 to 4 and stamps the current user as
                            // auditor.
                            drv["StatusID"] = 4;
                            drv["AuditorID"] = ClientSys.User.UserID;
                            drv["AuditorName"] = ClientSys.User.UserName;
                            // The second save persists the status change. Result 0 reloads the
                            // header from the server, result 2 discards the unaccepted header
                            // changes, and any other value leaves the row as edited.
                            int result = this.Save(false);
                            if (result == 0)
                            {
                                ReadHeader_Refurbish(drv["SheetID"].ToString());
                            }
                            else if (result == 2)
                            {
                                ds.Tables[MainTableName].RejectChanges();
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 进行是否通过的判断
        /// </summary>
        private bool CheckOK()
        {
            // Validates the current sheet before posting. Checks run in order, and the first
            // failure shows its message and returns false. The string "-1" in a lookup field means
            // nothing was chosen.
            DataRowView drCurrent = (DataRowView)bsMain.Current;
            if (drCurrent["SaleTypeID"].ToString() == "-1")
            {
                MessageBox.Show("销售类型不能为空");
                return false;
            }
            if (drCurrent["RelID"].ToString() == "-1")
            {
                MessageBox.Show("供应商不能为空");
                return false;
            }
            // MonthID is required only when SaleTypeID is 1. Because SaleTypeID "-1" was rejected
            // above, it is numeric here unless the field holds other text.
            if (Convert.ToInt32(drCurrent["SaleTypeID"].ToString()) == 1 && Convert.ToInt32(drCurrent["MonthID"].ToString()) == -1)
            {
                MessageBox.Show("和同月不能为空");
                return false;
            }
            // Matches any detail row of this sheet with no goods, a quantity of zero or less, or
            // no storage. Only the first match's ShowOrder is reported. For example, rows 1 to 3
            // with row 2 at Quantity 0 report "[2]".
            string strFilter = "SheetID = '" + drCurrent["SheetID"].ToString() + "' and (GCodeID = '-1' or Quantity <= 0 or StoID = -1)";
            DataRow[] myRows = ds.Tables[DetailTableName].Select(strFilter);
            if (myRows.Length > 0)
            {
                MessageBox.Show("序号为[" + myRows[0]["ShowOrder"] + "]的条目信息不全，请检查:\r\n商品（必选）\r\n数量（大于零）\r\n仓库（必选）");
                return false;
            }
            // The logistics status rule applies only when GetStoBy3PL returns true and option
            // "1007", trimmed and lower-cased, equals "y".
            if (this.GetStoBy3PL())
            {
                string isMustSender = SysOptionManage.GetStringOption("1007");
                if (isMustSender.Trim().ToLower() == "y")
                {
                    // LogisticsStatusID must be 5 or 6. Any other numeric value blocks posting.
                    if (Convert.ToInt32(drCurrent["LogisticsStatusID"].ToString()) != 6 && Convert.ToInt32(drCurrent["LogisticsStatusID"].ToString()) != 5)
                    {
                        MessageBox.Show("3PL状态必须为 有/无差异收发货");
                        return false;
                    }
                }
            }
            // The empty-detail check comes last. With no detail rows the earlier filter finds
            // nothing, so an empty sheet reaches this point unless the 3PL rule stops it first.
            if (bsDetail.Count == 0)
            {
                MessageBox.Show("单据明细条目不能为空");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 根据3PL仓库的判断是否能够过账
        /// </summary>
        private bool GetStoBy3PL()
        {
            #region 根据3PL仓库的判断是否能够过账

            // Returns false only when the storage query succeeds and every row it returns has
            // is3pl false. An exception anywhere in the body leaves the result true.
            bool flag = true;
            try
            {
                DataRowView drCurrent = (DataRowView)bsMain.Current;
                DataSet dsData = new DataSet();
                // Copies the current sheet's detail rows into a separate dataset, so the
                // distinct-storage view below does not touch ds.
                dsData.Merge(ds.Tables[DetailTableName].Select("SheetID=" + drCurrent["SheetID"]));
                DataView dv = dsData.Tables[0].DefaultView;
                // The distinct flag keeps one row per StoID.
                DataTable dt = dv.ToTable(true, new string[] { "StoID" });//去除重复列
                string stoIDs = "";//仓库名称
                foreach (DataRow dr in dt.Rows)
                {
                    // Skips the unset storage marker -1 wherever it appears in the distinct list,
                    // not only in the first row.
                    if (dr["StoID"].ToString() != "-1")//除去第一行数据
                    {
                        stoIDs = stoIDs + Convert.ToInt32(dr["StoID"]) + ",";
                    }
                }
                // Distinct IDs 3, -1 and 7 build "3,7," and become "3,7" after trimming.
                stoIDs = stoIDs.Trim(',');//去掉最后一个逗号

                dsData = da.DataSetLoad(ClientSys.User.HostName, "Sto", "select is3pl from FOT_Storage where stoid in(" + stoIDs + ")");
                // Compute counts the rows whose is3pl is false, and the count is compared with the
                // total row count as text. For example, 2 of 2 returns false and 1 of 2 returns
                // true. When the query returns no rows, both counts are "0", so the result is also
                // false.
                if (dsData.Tables[0].Compute("count(is3pl)", "is3pl=False").ToString() == dsData.Tables[0].Rows.Count.ToString())
                {
                    flag = false;
                }
            }
            catch
            {

            }
            return flag;
            #endregion
        }
        /// <summary>
        /// 进行是否取消入库
        /// </summary>
        private void btn_UndoOK_Click(object sender, EventArgs e)
        {
            // Reverses posting only for a sheet whose StatusID is 1. It logs action code 3, sets
            // StatusID to 5 and handles the save result the same way as posting.
            if (bsMain.Current != null)
            {
                DialogResult dr = System.Windows.Forms.MessageBox.Show("您确认撤消过帐吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (dr == DialogResult.OK)
                {

                    DataRowView drv = (DataRowView)bsMain.Current;
                    if (Convert.ToInt32(drv["StatusID"].ToString()) == 1)
                    {
                        base.AddEvent("40020", "采购入库单", drv["SheetID"].ToString(), drv["SheetCode"].ToString(), 3, "");
                        ///////////////保存改变的状态/////////////
                        drv["StatusID"] = 5;
                        drv["AuditorID"] = ClientSys.User.UserID;
                        drv["AuditorName"] = ClientSys.User.UserName;
                        // On result 0 the header is reloaded, and on result 2 all unaccepted
                        // header changes, including the new status and auditor, are rolled back.
                        int result = this.Save(false);
                        if (result == 0)
                        {
                            ReadHeader_Refurbish(drv["SheetID"].ToString());
                        }
                        else if (result == 2)
                        {
                            ds.Tables[MainTableName].RejectChanges();
                        }
                    }
                }
            }
        }
        /// <summary>
        ///进行单据的取消
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Cancels an editable sheet: StatusID goes from 0 to 2, with action code 4 logged
            // before the save.
            if (bsMain.Current != null)
            {
                DialogResult dr = System.Windows.Forms.MessageBox.Show("您确认取消单据吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (dr == DialogResult.OK)
                {
                    DataRowView drv = (DataRowView)bsMain.Current;
                    if (Convert.ToInt32(drv["StatusID"].ToString()) == 0)
                    {
                        base.AddEvent("40020", "采购入库单", drv["SheetID"].ToString(), drv["SheetCode"].ToString(), 4, "");
                        ///////////////保存改变的状态/////////////
                        drv["StatusID"] = 2;
                        drv["AuditorID"] = ClientSys.User.UserID;
                        drv["AuditorName"] = ClientSys.User.UserName;
                        /////////////保存单据//////////////
                        int result = this.Save(false);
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
        /// 进行单据取消取消
        /// </summary>
        private void btn_UndoCancel_Click(object sender, EventArgs e)
        {
            // Restores a cancelled sheet: StatusID goes from 2 back to 0, with action code 5. Only
            // result 2 is handled here, so the header is not reloaded after a successful save.
            if (bsMain.Current != null)
            {
                DialogResult dr = System.Windows.Forms.MessageBox.Show("您确认撤消取消吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (dr == DialogResult.OK)
                {
                    DataRowView drv = (DataRowView)bsMain.Current;
                    if (Convert.ToInt32(drv["StatusID"].ToString()) == 2)
                    {
                        base.AddEvent("40020", "采购入库单", drv["SheetID"].ToString(), drv["SheetCode"].ToString(), 5, "");
                        /////////////保存改变的状态///////////////
                        drv["StatusID"] = 0;
                        drv["AuditorID"] = ClientSys.User.UserID;
                        drv["AuditorName"] = ClientSys.User.UserName;
                        ///////////保存单据//////////////
                        int result = this.Save(false);
                        if (result == 2)
                        {
                            ds.Tables[MainTableName].RejectChanges();
                        }

                    }

                }
            }
        }
        /// <summary>
        /// 去掉空行
        /// </summary>
        private void RemoveEmptyRow()
        {
            // Marks for deletion every detail row whose GCodeID is -1, across all sheets in the
            // table. Any exception is ignored.
            try
            {
                DataRow dr;
                DataRow[] drOld = ds.Tables[DetailTableName].Select("GCodeID=-1");
                for (int i = 0; i < drOld.Length; i++)
                {
                    dr = drOld[i];
                    dr.Delete();
                }

            }
            catch { }
        }
        /// <summary>
        /// 从参照商品拷貝数据到单据
        /// </summary>
        private void btn_SendFromGoods_Click(object sender, System.EventArgs e)
        {
            // Opens the goods search only for an editable sheet. The chosen goods arrive through
            // SendSearchEvent in SetSendFromGoodsTable.
            if (bsMain.Current != null)
            {
                DataRowView drv = (DataRowView)bsMain.Current;
                if (Convert.ToInt32(drv["StatusID"].ToString()) == 0)
                {
                    SearchManage frm = new SearchManage();
                    frm.PopupTypeStyle = PopupFormType.StyleForStorage;
                    frm.SendSearchEvent += new SearchManage.SearchEvent(SetSendFromGoodsTable);
                    frm.ShowSearchForm(null);
                }
            }
        }
        /// <summary>
        /// Adds one detail row for each chosen goods code that the current sheet does not already
        /// hold under the current default storage. The same code under a different storage gets a
        /// new row. An empty table does nothing.
        /// </summary>
        private void SetSendFromGoodsTable(DataTable dt)
        {
            if (dt.Rows.Count > 0)
            {
                // Placeholder rows without goods are removed first, so they are not left beside
                // the added ones.
                RemoveEmptyRow();
                DataRowView drv = (DataRowView)bsMain.Current;
                // Unbinding the grid keeps it from reacting to each added row. It is bound again
                // after the loop.
                this.gc_Detail.DataSource = null;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string strCode = dt.Rows[i]["GCodeID"].ToString();
                    // The duplicate test uses the default storage, so changing the default through
                    // btn_DefaultStorage_Click allows the same goods to be added again under the
                    // new storage.
                    DataRow[] dr = ds.Tables[DetailTableName].Select("SheetID='" + drv["SheetID"] + "' and StoID = '" + defaultstoid + "' and GCodeID = '" + strCode + "'");
                    if (dr.Length == 0)
                    {
                        DataRow drDetail = ds.Tables[DetailTableName].NewRow();
                        drDetail["SheetID"] = drv["SheetID"];
                        // DetailID and ShowOrder come from GetMaxID and are read again for every
                        // row, after the previous row was added.
                        drDetail["DetailID"] = GetMaxID("DetailID");
                        drDetail["GCodeID"] = dt.Rows[i]["GCodeID"];
                        drDetail["GCodeCode"] = dt.Rows[i]["GCodeCode"];
                        drDetail["GoodsName"] = dt.Rows[i]["GoodsName"];
                        drDetail["GoodsCode"] = dt.Rows[i]["GoodsCode"];
                        drDetail["SizeName"] = dt.Rows[i]["GSName"];
                        drDetail["Unit"] = dt.Rows[i]["Unit"];
                        drDetail["Price"] = dt.Rows[i]["Price"];
                        drDetail["CostPrice"] = dt.Rows[i]["CostPrice"];
                        // New rows start at Discount 100 and Quantity 0. Because CheckOK rejects a
                        // quantity of zero or less, posting is blocked until a quantity is
                        // entered.
                        drDetail["Discount"] = 100;
                        drDetail["Quantity"] = 0;
                        //------------加上仓库设定，给drDetail赋予仓库ID，名称，代码
                        drDetail["StoID"] = defaultstoid;
                        drDetail["StoName"] = defaultstoname;
                        drDetail["StoCode"] = defaultstocode;
                        drDetail["ShowOrder"] = GetMaxID("ShowOrder");
                        ds.Tables[DetailTableName].Rows.Add(drDetail);
                    }
                }
                this.gc_Detail.DataSource = this.bsDetail;
            }
        }
        /// <summary>
        /// Opens the import form without any status check. It passes a map of English to Chinese
        /// field names for template ID 40020, together with the staged ImportTable rows for this
        /// sheet type, location and user. Imported rows come back through importEvent.
        /// </summary>
        private void btn_SendFromCase_Click(object sender, System.EventArgs e)
        {
            if (bsMain.Current != null)
            {
                MyHashTable htExcelField = new MyHashTable();
                // Select runs again on every pass and again inside the body, and the same filter
                // is used both times.
                for (int i = 0; i < ClientSys.User.DSReportTemplate.Tables[1].Select("ID='40020'").Length; i++)
                {
                    DataRow dr = ClientSys.User.DSReportTemplate.Tables[1].Select("ID='40020'")[i];
                    htExcelField.Add(dr["ENName"].ToString(), dr["CHName"]);
                }
                // The form is created by name from P001.DLL, and the result is kept in the field
                // frm so importEvent can close it after a successful import.
                frm = (P001.M070.F001)SheetManage.CreateInstance("P001.DLL", "P001.M070.F001", new object[] { htExcelField, da.DataSetLoad(ClientSys.User.HostName, "ImportTable", "select * from ImportTable where SheetTypeID=40020 and LocID=" + Convert.ToInt32(ClientSys.User.LocationID) + " and UserID=" + Convert.ToInt32(ClientSys.User.UserID)).Tables[0] });
                if (frm != null)
                {
                    frm.importEvent += new P001.M070.F001.ImportEvent(importEvent);
                    frm.MdiParent = ClientSys.User.ParentForm;
                    frm.Show();
                }
            }
        }
        /// <summary>
        /// Writes the rows from the import form into the staging table dsImport and saves them. It
        /// then runs the import stored procedure and replaces ds with the sheet it returns.
        /// Position-change handling and the grid binding are suspended for the duration and
        /// restored in finally.
        /// </summary>
        private void importEvent(DataTable dt)
        {
            // Counts the rows already staged. The outer catch uses it to build the failure
            // message.
            int i = 0;
            try
            {
                if (dt.Rows.Count > 0 && dt.Columns.Count > 0)
                {
                    // Only removed when the table has rows and columns. The finally block removes
                    // the handler and adds it back, so exactly one subscription remains either
                    // way.
                    bsMain.PositionChanged -= new EventHandler(bsMain_PositionChanged);
                    DataRowView drv = (DataRowView)bsMain.Current;
                    string SheetID = drv["SheetID"].ToString();//获取当前单据
                    gc_Detail.DataSource = null;
                    // Both counters start one below GetMaxID and are incremented before each use,
                    // so the first row gets the GetMaxID value. For example, 5 gives rows 5, 6 and
                    // 7.
                    int DetailIDMax = GetMaxID("DetailID", SheetID) - 1;
                    int ShowOrderMax = GetMaxID("ShowOrder", SheetID) - 1;
                    foreach (DataRow dr in dt.Rows)
                    {
                        DetailIDMax++;
                        ShowOrderMax++;
                        DataRow row = dsImport.Tables[ImportDetailTableName].NewRow();
                        row["SheetTypeID"] = 40020;
                        row["SheetID"] = SheetID;
                        row["DetailID"] = DetailIDMax;
                        // The goods code is built as GoodsCode joined to SizeName with a hyphen,
                        // for example "A100" and "M" give "A100-M".
                        row["GCodeCode"] = dr["GoodsCode"].ToString() + "-" + dr["SizeName"].ToString();//商品代码
                        if (dt.Columns.Contains("Discount"))
                        {
                            // A blank Discount becomes 100 and a blank Quantity becomes 0. When
                            // the column is missing entirely, the same defaults apply.
                            row["Discount"] = (dr["Discount"].ToString() == "" ? "100" : dr["Discount"].ToString());//折扣
                        }
                        else
                        {
                            row["Discount"] = 100;
                        }
                        if (dt.Columns.Contains("Quantity"))
                        {
                            row["Quantity"] = dr["Quantity"].ToString() == "" ? "0" : dr["Quantity"].ToString();//数量
                        }
                        else
                        {
                            row["Quantity"] = 0;
                        }
                        
                        // When a StoName column exists, its text is written into StoCode and StoID
                        // is left unset. Without the column, storage is -1 with an empty name and
                        // code.
                        if (dt.Columns.Contains("StoName"))
                        {
                            row["StoCode"] = dr["StoName"].ToString();//仓库代码
                        }
                        else
                        {
                            row["StoID"] = -1;
                            row["StoName"] = "";//仓库名称
                            row["StoCode"] = "";//仓库代码
                        }
                        row["LocID"] = ClientSys.User.LocationID;
                        row["UserID"] = ClientSys.User.UserID;
                        row["ShowOrder"] = ShowOrderMax;
                        dsImport.Tables[ImportDetailTableName].Rows.Add(row);
                        i++;
                    }
                    // The stored procedure runs only when SaveDataByImport returns true. Otherwise
                    // the staged rows stay in dsImport and nothing is reported.
                    if (this.SaveDataByImport())
                    {
                        try
                        {
                            // Passes the user's current date as both sheet date and period date,
                            // along with maker and location.
                            DataSet dsReturn = da.ExecuteSPByOutput(ClientSys.User.HostName, "[SYSAFEN_BuyReceiveDetail_Import]", "@SheetDate,@PeriodDate,@MakerID,@SheetLocID", ClientSys.User.DDate, ClientSys.User.DDate, ClientSys.User.UserID, ClientSys.User.LocationID);
                            MessageBox.Show("导入成功");
                            // The returned tables are renamed to the form's table names so that
                            // Merge maps them onto the existing tables in ds.
                            dsReturn.Tables[0].TableName = this.MainTableName;
                            dsReturn.Tables[1].TableName = this.DetailTableName;
                            // Clearing first means the form then holds only the sheet the
                            // procedure returned.
                            ds.Clear();
                            ds.Merge(dsReturn);
                            frm.Close();
                        }
                        catch (Exception ex)
                        {
                            // When the procedure fails, the staged rows for this sheet type,
                            // location and user are deleted on the server before the error is
                            // shown.
                            da.ExecuteSQL(ClientSys.User.HostName, "delete from " + ImportDetailTableName + " where SheetTypeID=40020 and LocID=" + Convert.ToInt32(ClientSys.User.LocationID) + " and UserID=" + Convert.ToInt32(ClientSys.User.UserID));
                            MessageBox.Show(ex.Message);
                        }
                    }
                }
            }
            catch
            {
                // Reports i, the number of rows already staged, with 0 shown as 1. If the third
                // row fails, i is 2.
                RollBack(i == 0 ? i + 1 : i);
            }
            finally
            {
                // Runs on every path, so the grid is bound again even after a failure.
                this.gc_Detail.DataSource = this.bsDetail;
                bsMain.PositionChanged -= new EventHandler(bsMain_PositionChanged);
                bsMain.PositionChanged += new EventHandler(bsMain_PositionChanged);
            }
        }
        /// <summary>
        /// Discards the unsaved staging rows in dsImport and tells the user which row number the
        /// import stopped at.
        /// </summary>
        private void RollBack(int rows)
        {
            dsImport.Tables[this.ImportDetailTableName].RejectChanges();
            MessageBox.Show("系统导入第" + rows + "行的时候,导入失败！");
        }
        /// <summary>
        ///重新排序行号
        /// </summary>
        private void btn_ResetNO_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                ClosePopup();
                DataRowView drv = (DataRowView)bsMain.Current;
                // Reordering needs an editable sheet with at least one visible detail row.
                if (Convert.ToInt32(drv["StatusID"].ToString()) == 0 && bsDetail.Count > 0)
                {
                    Hashtable HTable = new Hashtable();
                    HTable.Add("GoodsCode", "款号");
                    HTable.Add("SizeName", "尺码");
                    HTable.Add("StoName", "仓库");
                    // The dialog works on bsDetail directly and writes the new order into
                    // ShowOrder. The hashtable supplies the captions for the goods, size and
                    // storage columns.
                    P001.M110.F001 frm = new P001.M110.F001(this.bsDetail, HTable, "ShowOrder");
                    frm.ShowDialog();
                }
            }
        }
        /// <summary>
        /// 删除数量为零的记录
        /// </summary>
        private void btn_DeleteZero_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                ClosePopup();
                DataRowView drv = (DataRowView)bsMain.Current;
                if (Convert.ToInt32(drv["StatusID"].ToString()) == 0)
                {
                    gc_Detail.DataSource = null;
                    // Only rows with a quantity of exactly 0 are deleted. Negative quantities
                    // stay, and CheckOK still rejects them.
                    DataRow[] dr = ds.Tables[DetailTableName].Select("SheetID ='" + drv["SheetID"].ToString() + "' and Quantity = 0");
                    for (int i = 0; i < dr.Length; i++)
                    {
                        dr[i].Delete();
                    }
                    gc_Detail.DataSource = bsDetail;
                }

            }
        }
        /// <summary>
        /// 查看日志事件
        /// </summary>
        private void btn_ViewEvent_Click(object sender, EventArgs e)
        {
            // Opens the event log for the current sheet without any status check. SheetID is
            // converted to int, so a non-numeric ID throws.
            if (bsMain.Current != null)
            {
                ClosePopup();
                DataRowView drv = (DataRowView)bsMain.Current;
                object[] Parameters = new object[] { "40020", "采购入库单", Convert.ToInt32(drv["SheetID"].ToString()), drv["SheetCode"].ToString() };
                P001.M050.F001 frm = (P001.M050.F001)SheetManage.CreateInstance("P001.DLL", "P001.M050.F001", Parameters);
                if (frm != null)
                {
                    frm.MdiParent = ClientSys.User.ParentForm;
                    frm.Show();
                }
            }

        }
        /// <summary>
        /// 处理问题单
        /// </summary>
        private void btn_ViewError_Click(object sender, EventArgs e)
        {
            // Only a sheet whose StatusID is 6 can be handled here. The dialog returns the new
            // status, action code 7 is logged, and the save result is not checked.
            if (bsMain.Current != null)
            {
                ClosePopup();
                DataRowView drv = (DataRowView)bsMain.Current;
                if (System.Convert.ToInt32(drv["StatusID"].ToString()) == 6)
                {
                    P001.M060.F001 frm = new P001.M060.F001();
                    DialogResult dr = frm.ShowDialog();
                    if (dr == DialogResult.OK)
                    {
                        base.AddEvent("40020", "采购入库单", drv["SheetID"].ToString(), drv["SheetCode"].ToString(), 7, "");
                        // The new status is whatever the dialog's StatusID holds, with no check
                        // against the other transitions in this file.
                        drv["StatusID"] = frm.StatusID;
                        drv["AuditorID"] = ClientSys.User.UserID;
                        drv["AuditorName"] = ClientSys.User.UserName;
                        Save(false);
                    }
                }
            }
        }

        private void btn_Tracking_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                DataRowView drv = (DataRowView)bsMain.Current;
                // Unsaved sheets (SheetID -1) and non-positive IDs are skipped.
                if (Convert.ToInt32(drv["SheetID"].ToString()) > 0)
                {
                    object[] Parameters = new object[] { "Track_BuyReceive", Convert.ToInt32(drv["SheetID"].ToString()) };
                    Form frm = (Form)ClientUtility.SheetManage.CreateInstance("P001.DLL", "P001.M150.F001", Parameters);
                    frm.MdiParent = ClientSys.User.ParentForm;
                    frm.Show();
                }
            }
            // Runs whether or not a tracking form was opened.
            ClosePopup();
        }
        /// <summary>
        /// 重新设置仓库
        /// </summary>
        private void btn_ResetStorage_Click(object sender, EventArgs e)
        {
            // Overwrites the storage ID, name and code on every detail row of the current editable
            // sheet with the storage chosen in the dialog. The default storage used for new rows
            // is not changed.
            if (bsMain.Current != null)
            {
                ClosePopup();
                DataRowView drv = (DataRowView)bsMain.Current;
                if (Convert.ToInt32(drv["StatusID"].ToString()) == 0)
                {
                    P001.M100.F001 frm = new P001.M100.F001();
                    frm.Caption = "重设仓库";
                    DialogResult Result = frm.ShowDialog();
                    if (Result == DialogResult.OK)
                    {
                        gc_Detail.DataSource = null;
                        // This filter quotes SheetID, and rows of other sheets in the same table
                        // are untouched.
                        DataRow[] drs = ds.Tables[DetailTableName].Select("SheetID = '" + drv["SheetID"].ToString() + "'");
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

        /// <summary>
        ///清除单据中的所有信息
        /// </summary>
        private void btn_Clear_Click(object sender, EventArgs e)
        {
            // Deletes every detail row of the current editable sheet after confirmation and saves
            // straight away. The popup is closed in all cases.
            DataRowView drv = bsMain.Current as DataRowView;
            if (drv != null)
            {
                if (drv["StatusID"].ToString() == "0")
                {
                    DialogResult dr = System.Windows.Forms.MessageBox.Show("您确认清除数据吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (dr == DialogResult.OK)
                    {
                        gc_Detail.DataSource = null;
                        // Delete only marks rows that existed before and removes newly added ones
                        // outright. The Save(false) call that follows is what sends the deletions
                        // to the server.
                        DataRow[] drs =ds.Tables[DetailTableName].Select("SheetID=" + drv["SheetID"]);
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
        /// Closes the function popup when an editor currently owns it.
        /// </summary>
        private void ClosePopup()
        {
            if (pop_Func.OwnerEdit != null)
                pop_Func.OwnerEdit.ClosePopup();
        }

        /// <summary>
        /// Sets the storage that SetSendFromGoodsTable assigns to new rows and uses in its
        /// duplicate test. Existing rows are not changed, and no status check is made.
        /// </summary>
        private void btn_DefaultStorage_Click(object sender, EventArgs e)
        {
            ClosePopup();
            P001.M100.F001 frm = new P001.M100.F001();
            frm.Caption = "默认仓库";
            DialogResult Result = frm.ShowDialog();
            if (Result == DialogResult.OK)
            {
                defaultstoid = frm.StoID;
                defaultstoname = frm.StoName;
                defaultstocode = frm.StoCode;
            }
        }

        /// <summary>
        /// Opens the size matrix view for the current sheet's detail rows. Edits come back through
        /// SetTable, and saves come back through SaveDateDetail.
        /// </summary>
        private void btn_SizeView_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                SizeViewManage frmSize = new SizeViewManage();
                frmSize.SizeViewChangeEvent += new SizeViewManage.SizeViewChange(this.SetTable);
                frmSize.SizeViewSaveDateEvent += new SizeViewManage.SizeViewSaveDate(SaveDateDetail);

                // Each entry maps a field name used by the size view to the detail column of the
                // same name.
                frmSize.FieldsList.Add("HelpCode", "HelpCode");
                frmSize.FieldsList.Add("GCodeID", "GCodeID");
                frmSize.FieldsList.Add("Quantity", "Quantity");
                frmSize.FieldsList.Add("StoID", "StoID");
                frmSize.FieldsList.Add("StoName", "StoName");
                frmSize.FieldsList.Add("StoCode", "StoCode");

                Hashtable colName = GetHeader();

                DataRowView drv = (DataRowView)bsMain.Current;
                // Reads the detail table by its literal name rather than through DetailTableName.
                DataRow[] drDetail = ds.Tables["SYSAFEN_BuyReceiveDetail"].Select("SheetID = '" + drv["SheetID"].ToString() + "'");

                frmSize.ShowSizeViewForm(colName, drDetail);
            }
        }


        /// <summary>
        /// 保存从表头粘贴过来的数据
        /// </summary>
        private void SaveDateDetail(DataTable dt)
        {
            // Applies the size-view table and saves. If either step throws, the ColumnChanged
            // handler and the grid binding are put back before the message is shown.
            try
            {
                // The table is applied before saving. Errors from either step are shown.
                SetTable(dt);
                this.Save(false);
            }
            catch (Exception ex)
            {
                // Removing before adding leaves exactly one F001_ColumnChanged subscription,
                // whether or not SetTable had already removed it.
                ds.Tables[DetailTableName].ColumnChanged -= F001_ColumnChanged;
                ds.Tables[DetailTableName].ColumnChanged += F001_ColumnChanged;
                gc_Detail.DataSource = bsDetail;
                MessageBox.Show(ex.Message);
            }
        }
    }
}
