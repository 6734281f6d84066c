/*
 * Runs a header-and-lines sheet form: the header row current in bsMain and its detail rows in ds,
 * linked by SheetID, are edited, checked, numbered, saved, posted and printed here. StatusID 0 is
 * the only state in which lines can be added, deleted or summed and in which Save and posting act.
 * SetControl turns status, a system option and permissions into read-only flags and enabled
 * buttons, and it runs SetPermission last so permissions can only switch things off. A new sheet
 * starts with SheetID -1 and one blank line; CreateNewSheet later puts in a served ID and code and
 * moves the lines onto it. Navigation, printing and opening the linked sheet first call
 * DataSetChange and stop when it returns 2, and CheckData folds lines that share a goods and a
 * store into one before the base check runs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using HX.PublicModule;
using ClientSys;
using ClientUtility;
using DevReport;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DBUtil;

namespace P040.M030
{
    public partial class F001 : HX.PublicModule.FormBase
    {
        /// <summary>
        /// Runs on detail row change or delete events. It does nothing unless ds holds unsaved
        /// changes and a header row is current, and it rolls the line totals up into the header
        /// only while the header's StatusID is "0".
        /// </summary>
        private void DetailRowChangedDeleted(object sender, DataRowChangeEventArgs e)
        {
            //主从表状态不一致时，自动触发保存。
            if (ds.HasChanges())
            {
                if (bsMain.Current == null)
                {
                    return;
                }
                if (((DataRowView)bsMain.Current).Row["StatusID"].ToString() == "0")
                {
                    //合计各数量金额到父表
                    base.SumToParent(ds, bsMain, MainTableName, "Quantity,SYSAFEN_BuyApplyDetail.Quantity|Amount,SYSAFEN_BuyApplyDetail.Amount");
                }
            }
        }
        /// <summary>
        /// Handles Enter to walk the detail grid column by column: GCodeCode to Quantity to
        /// Discount to StoCode, then on to the next line, ending back on GCodeCode. Any exception
        /// here is dropped silently by the empty catch.
        /// </summary>
        private void FormKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (gv_Detail.IsFocusedView && gv_Detail.FocusedColumn != null)
                    {
                        // The handle is read before any focus change so the StoCode branch can
                        // step to exactly the following row.
                        int currentrowhandle = gv_Detail.FocusedRowHandle;   //获取焦点所在行

                        if (gv_Detail.FocusedColumn.FieldName == "GCodeCode")
                        {
                            //焦点从商品代码回车后重新定位在数量列
                            gv_Detail.FocusedColumn = gv_Detail.Columns["Quantity"];
                        }
                        else if (gv_Detail.FocusedColumn.FieldName == "Quantity")
                        {
                            //焦点从数量回车后重新定位在折扣
                            gv_Detail.FocusedColumn = gv_Detail.Columns["Discount"];
                        }
                        else if (gv_Detail.FocusedColumn.FieldName == "Discount")
                        {
                            //焦点从折扣回车后重新定位在仓库
                            gv_Detail.FocusedColumn = gv_Detail.Columns["StoCode"];
                        }
                        else if (gv_Detail.FocusedColumn.FieldName == "StoCode")
                        {
                            //焦点从仓库回车后重新定位在新增行
                            if (!gv_Detail.IsLastRow)
                            {
                                //跳行主要是为了解决换行要素检验时项目不带出的问题
                                gv_Detail.FocusedRowHandle = (currentrowhandle + 1);
                            }
                            else
                            {
                                // On the last row a new line is appended. AddNewDetail still
                                // returns true when it added nothing because the header is not in
                                // status 0, so focus then just goes to the existing last row; only
                                // an exception gives false and sends focus to row 0.
                                if (AddNewDetail())
                                {
                                    gv_Detail.MoveLast();
                                }
                                else
                                {
                                    gv_Detail.FocusedRowHandle = 0;
                                }
                            }
                            //无论什么情况都把焦点定位在代码列
                            gv_Detail.FocusedColumn = gv_Detail.Columns["GCodeCode"];
                        }
                    }
                    else
                    {
                        //焦点不在gv_Detail时，都把焦点定位在代码列
                        gv_Detail.FocusedColumn = gv_Detail.Columns["GCodeCode"];
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Opens the sheet registered as "40031" with this form's ds and bsMain as parameters,
        /// after clearing yollowbl. Nothing opens when the unsaved-change check returns 2.
        /// </summary>
        private void SheetCode_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (DataSetChange() != 2)
            {
                yollowbl = false;
                Object[] parm = { ds, bsMain };
                ClientUtility.SheetManage.Open("40031", parm, this.MdiParent);
            }
        }
        private void icbe_Status_EditValueChanged(object sender, EventArgs e)
        {
            SetControl();
        }
        /// <summary>
        /// Works out which header editors, buttons, grid columns and toolbar buttons are usable
        /// from the current header's StatusID, which is taken as -1 when no header is current.
        /// </summary>
        private void SetControl()
        {
                        int status = -1;
            if (bsMain.Current != null)
            {
                DataRowView drv = (DataRowView)bsMain.Current;
                status = Convert.ToInt32(drv["StatusID"]);
            }
            // When option "1014" is anything but "y" in any letter case, the GetEdit result is
            // thrown away and replaced. Editing is then allowed only in status 0 and only when no
            // line of the sheet refers to another sheet, so status 0 with one referencing line
            // gives false.
            bool flag = GetEdit(status, "40030999");
            if (ClientUtility.SysOptionManage.GetStringOption("1014").ToLower() != "y")
            {
                flag = GetIsRef() && status == 0; //检查参照过的明细
            }
            de_SheetDate.Properties.ReadOnly = !flag;
            de_PeriodDate.Properties.ReadOnly = !flag;
            ce_IsConfirm.Properties.ReadOnly = !flag;
            pceb_Address.Properties.ReadOnly = !flag;
            pceb_ContactPerson.Properties.ReadOnly = !flag;
            pceb_MonthName.Properties.ReadOnly = !flag;
            pceb_RelName.Properties.ReadOnly = !flag;
            pceb_SaleTypeName.Properties.ReadOnly = !flag;
            txt_Description.Properties.ReadOnly = !flag;
            txt_MyRef.Properties.ReadOnly = !flag;
            txt_Remark.Properties.ReadOnly = !flag;
            txt_YourRef.Properties.ReadOnly = !flag;
            icbe_Status.Properties.ReadOnly = !flag;
            btn_SendFromGoods.Enabled = flag;
            btn_ResetNO.Enabled = flag;
            btn_Clear.Enabled = flag;
            btn_SendFromCase.Enabled = flag;
            btn_SendFromSto.Enabled = flag;
            btn_Batch.Enabled = flag;
            btn_DeleteZero.Enabled = flag;
            btn_ResetStorage.Enabled = flag;
            btn_IsComplete.Enabled = flag;
            btn_Discount.Enabled = flag;
            btn_SizeView.Enabled = flag;
            // These five buttons follow status alone, not flag. btn_IsComplete was set from flag
            // above; its later assignment by status is the one that stands.
            btn_OK.Enabled = status == 0;
            btn_Cancel.Enabled = status == 0;
            btn_UndoOK.Enabled = status == 1;
            btn_UndoCancel.Enabled = status == 2;
            btn_IsComplete.Enabled = status == 1 || status == 3;

            SetGridDetailColumn(flag);

            SetToolButton(flag);

            // SetPermission runs after every Enabled assignment above because it only ever
            // disables buttons; if it ran earlier, its changes would be overwritten.
            SetPermission();

        }
        /// <summary>
        /// Returns true when the current sheet has no detail line with both RefSheetID and
        /// RefDetailID other than -1. It returns false when such a line exists or when no header is
        /// current. The SheetID goes into the filter unquoted.
        /// </summary>
        private bool GetIsRef()//检查详细表中是否存在作业【参照并限制】的商品
        {
            if (bsMain.Current != null)
            {
                DataRowView drv = bsMain.Current as DataRowView;
                DataRow[] drs = ds.Tables[DetailTableName].Select("SheetID="+drv["SheetID"]+" and RefSheetID<>-1 and RefDetailID<>-1");
                if(drs.Length==0)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Sets the toolbar from GetEdit alone; unlike SetControl it does not apply the option
        /// "1014" override or touch the form's own controls.
        /// </summary>
        public override void SetBarTool()
        {
            int status = -1;
            if (bsMain.Current != null)
            {
                DataRowView drv = (DataRowView)bsMain.Current;
                status = Convert.ToInt32(drv["StatusID"]);
            }
            bool flag = GetEdit(status, "40030999");
            SetToolButton(flag);
        }
        /// <summary>
        /// Builds a comma-separated list of toolbar button names for SetButton. Help, Table, Exit
        /// and the four navigation buttons are always in it, the editing buttons are added only
        /// when flag is true, and Print and Refresh each depend on one permission check.
        /// </summary>
        private void SetToolButton(bool flag)
        {
            string buttons = "Help,Table,Exit,First,Previous,Next,Last";
            if (flag)
            {
                buttons += ",Save,Add,Delete,Search";
            }
            if (ClientUtility.PermissionManage.Permission("40030005", false))
            {
                buttons = buttons + ",Print";
            }
            if (ClientUtility.PermissionManage.Permission("40030999", false))
            {
                buttons = buttons + ",Refresh";
            }
            SetButton(buttons);
        }
        /// <summary>
        /// Each check can only turn a button off. A button already disabled by status is never
        /// turned back on here, so a button is usable only when both its status rule and its
        /// permission allow it.
        /// </summary>
        private void SetPermission()
        {
            if (!ClientUtility.PermissionManage.Permission("40030001", false))
            {
                btn_OK.Enabled = false;
            }
            if (!ClientUtility.PermissionManage.Permission("40030002", false))
            {
                btn_UndoOK.Enabled = false;
            }
            if (!ClientUtility.PermissionManage.Permission("40030003", false))
            {
                btn_Cancel.Enabled = false;
            }
            if (!ClientUtility.PermissionManage.Permission("40030004", false))
            {
                btn_UndoCancel.Enabled = false;
            }
            if (!ClientUtility.PermissionManage.Permission("40030005", false))
            {
                btn_Print.Enabled = false;
            }
            if (!ClientUtility.PermissionManage.Permission("40030006", false))
            {
                btn_SendFromGoods.Enabled = false;
            }
            if (!ClientUtility.PermissionManage.Permission("40030007", false))
            {
                btn_SendFromCase.Enabled = false;
            }
            if (!ClientUtility.PermissionManage.Permission("40030008", false))
            {
                btnPrintView.Enabled = false;
            }
            if (!ClientUtility.PermissionManage.Permission("40030009", false))
            {
                btn_DeleteZero.Enabled = false;
            }
            if (!ClientUtility.PermissionManage.Permission("40030010", false))
            {
                btnDocPrint.Enabled = false;
            }
            if (!ClientUtility.PermissionManage.Permission("40030011", false))
            {
                btn_Discount.Enabled = false;
            }
            if (!ClientUtility.PermissionManage.Permission("40030012", false))
            {
                btn_ResetStorage.Enabled = false;
            }
            if (!ClientUtility.PermissionManage.Permission("40030013", false))
            {
                btn_IsComplete.Enabled = false;
            }
            if (!ClientUtility.PermissionManage.Permission("40030014", false))
            {
                btn_Copy.Enabled = false;
            }
            if (!ClientUtility.PermissionManage.Permission("40030015", false))
            {
                btn_SizeView.Enabled = false;
            }
            if (!ClientUtility.PermissionManage.Permission("40030016", false))
            {
                btn_SendFromSto.Enabled = false;
            }
            if (!ClientUtility.PermissionManage.Permission("40030017", false))
            {
                btn_Batch.Enabled = false;
            }
            if (!ClientUtility.PermissionManage.Permission("40030018", false))
            {
                btn_ResetNO.Enabled = false;
            }
            if (!ClientUtility.PermissionManage.Permission("40030019", false))
            {
                btn_Clear.Enabled = false;
            }
        }
        /// <summary>
        /// Locks or unlocks the goods code popup and the five editable line columns together; other
        /// grid columns keep whatever was set elsewhere.
        /// </summary>
        private void SetGridDetailColumn(Boolean flag)
        {
            popbtn_GCodeCode.ReadOnly = !flag;
            //明细表的修改
            colGCodeCode.OptionsColumn.ReadOnly = !flag;
            colQuantity.OptionsColumn.ReadOnly = !flag;
            colDiscount.OptionsColumn.ReadOnly = !flag;
            colDiscPrice.OptionsColumn.ReadOnly = !flag;
            colStoCode.OptionsColumn.ReadOnly = !flag;

            
        }
        /// <summary>
        /// Each navigation method moves bsMain only when DataSetChange does not return 2; any other
        /// result lets the move go ahead.
        /// </summary>
        public override void First()
        {
            if (DataSetChange() != 2) //先对现存数据进行判断是否存在 未保存数据，
            {
                bsMain.MoveFirst();
            }
        }
        public override void Previous()
        {
            if (DataSetChange() != 2)
            {
                bsMain.MovePrevious();
            }
        }
        public override void Next()
        {
            if (DataSetChange() != 2)
            {
                bsMain.MoveNext();
            }
        }
        public override void Last()
        {
            if (DataSetChange() != 2)
            {
                bsMain.MoveLast();
            }
        }
        public override void Add()
        {
            AddNewDetail();
        }
        /// <summary>
        /// Appends a blank line to the current sheet and returns true, or returns false only when
        /// an exception is thrown. Nothing is added when no header is current or its StatusID is
        /// not 0, yet true is still returned.
        /// </summary>
        private bool AddNewDetail()
        {
            try
            {
                if (bsMain.Current != null)
                {
                    DataRowView drv = (DataRowView)bsMain.Current;
                    if (Convert.ToInt32(drv["StatusID"]) == 0)
                    {
                        //插行时无需要默认货号和数量
                        DataRow dr = ds.Tables[DetailTableName].NewRow();
                        dr["SheetID"] = drv["SheetID"];
                        dr["DetailID"] = GetMaxID("DetailID");
                        dr["GCodeID"] = -1;
                        dr["GCodeCode"] = "";
                        dr["GoodsName"] = "";
                        dr["Unit"] = "";
                        dr["Price"] = 0;
                        dr["CostPrice"] = 0;
                        // The line starts with Discount 100, zero quantity and prices, and the
                        // form's default store. GCodeID -1 marks a line with no goods chosen,
                        // which CheckOK rejects.
                        dr["Discount"] = 100;
                        dr["Quantity"] = 0;
                        dr["StoID"] = defaultstoid;
                        dr["StoName"] = defaultstoname;
                        dr["StoCode"] = defaultstocode;
                        dr["ShowOrder"] = GetMaxID("ShowOrder");
                        ds.Tables[DetailTableName].Rows.Add(dr);
                        gv_Detail.Focus();   //注意次顺序
                        gv_Detail.MoveLast();
                        gv_Detail.FocusedColumn = gv_Detail.Columns["GCodeCode"];
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns the largest value of the given column among the current sheet's lines, plus one.
        /// With no lines, or no current header, the base stays 0 and 1 is returned. The SheetID is
        /// quoted in the filter as a string.
        /// </summary>
        private int GetMaxID(string filedname)
        {

            int returnvalue = 0;
            DataRowView drv = (DataRowView)bsMain.Current;
            if (drv != null)
            {
                object maxvalue1 = ds.Tables[DetailTableName].Compute("max(" + filedname + ")", "SheetID = '" + drv["SheetID"] + "'");
                if (maxvalue1.ToString() != "")
                {
                    returnvalue = Convert.ToInt32(maxvalue1);
                }
            }
            return returnvalue + 1;
        }
        /// <summary>
        /// Works like the one-argument overload but for the SheetID passed in, so it does not read
        /// bsMain.
        /// </summary>
        private int GetMaxID(string filedname, string sheetID)
        {
            int returnvalue = 0;
            object maxvalue = ds.Tables[DetailTableName].Compute("max(" + filedname + ")", "SheetID = '" + sheetID + "'");
            if (maxvalue.ToString() != "")
            {
                returnvalue = Convert.ToInt32(maxvalue);
            }
            return returnvalue + 1;
        }
        /// <summary>
        /// Returns the largest SheetID across all detail lines with no increment, or 0 when there
        /// are no lines or no header is current.
        /// </summary>
        private int GetMaxID()
        {
            //获取明细表中最大的SheetID
            int returnvalue = 0;
            DataRowView drv = (DataRowView)bsMain.Current;
            if (drv != null)
            {
                object maxvalue1 = ds.Tables[DetailTableName].Compute("max(SheetID)", "");
                if (maxvalue1.ToString() != "")
                {
                    returnvalue = Convert.ToInt32(maxvalue1);
                }
            }
            return returnvalue;
        }
        /// <summary>
        /// After confirmation, removes only the current detail line, and only while the header's
        /// StatusID is 0; the header itself is never deleted here.
        /// </summary>
        public override void Delete()
        {
            DialogResult result = MessageBox.Show("您确定删除吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (result == DialogResult.OK)
            {
                if (bsMain.Current != null)
                {
                    DataRowView drvmain = (DataRowView)bsMain.Current;
                    if (bsDetail.Current != null)
                    {
                        if (Convert.ToInt32(drvmain["StatusID"]) == 0)
                        {
                            bsDetail.RemoveCurrent();
                        }
                    }
                }
            }
        }
        private void btn_Print_Click(object sender, EventArgs e)
        {
            Print();
        }
        private void btnPrintView_Click(object sender, EventArgs e)
        {
        }
        private void btnDocExport_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Shows the print choice dialog only when a header is current and DataSetChange returns
        /// neither 1 nor 2. The handler is attached before ShowDialog so the dialog can call
        /// PrintEvent while it is open.
        /// </summary>
        public override void Print()
        {
            if (bsMain.Current != null)
            {
                int op = DataSetChange();
                if (!(op == 2 || op == 1))
                {
                    msgForm = new MessageBoxForm(); 
                    msgForm.PrintEvents += new MessageBoxForm.PrintEvent(PrintEvent); 
                    msgForm.ShowDialog();

                }
            }
        }
        private void PrintEvent()
        {
            // A Cancel choice does nothing here. Any other choice is passed on by its hash code as
            // the output mode, and the dialog is closed after printing.
            if (msgForm._DialogResult != MyDialogResult.Cancel)
            {
                PrintAndSetting(msgForm._DialogResult.GetHashCode()); 
                msgForm.Close();
            }
        }
        /// <summary>
        /// Prints the current sheet's report, passing op as the output mode and the SheetID as a
        /// string. Only op 0 counts as a real print: PrintCount goes up by one, a null count is
        /// taken as 0 so the first print stores 1, and the sheet is saved before the report runs.
        /// </summary>
        private void PrintAndSetting(int op)
        {
            DataRowView drv = bsMain.Current as DataRowView;//先将选择的当前记录转换成DataRowView;
            if (op == 0)//output==0--直接打印
            {
                int pm = 0;//定义一个获取打印次数pm的变量；
                if (!(drv["PrintCount"] is System.DBNull))
                {
                    pm = Convert.ToInt32(drv["PrintCount"]);//如果打印次数不为空，则将获取到的打印次数赋值给pm；
                }
                drv["PrintCount"] = pm + 1;//对打印次数进行自增1；

                Save(false);
            }
            int output = (int)op;
            string rptname = "R040.M030.R40030";//报表名称；
            object[] parm = { drv["SheetID"].ToString() };// 参数（单据ID）parm{}
            //调用公共组件的方法打印报表DLL
            DevPrint.PrintDevReport(output, rptname, parm);
        }
        /// <summary>
        /// Adds a blank header only when the main table is empty, so it does nothing while a sheet
        /// is loaded. SheetID -1 marks the row as not yet numbered until CreateNewSheet puts in a
        /// real ID. It returns false only if an exception is thrown.
        /// </summary>
        public override bool NewSheet()
        {
            try
            {
                
                if (ds.Tables[MainTableName].Rows.Count == 0)
                {
                    DataRow dr = ds.Tables[MainTableName].NewRow();
                    dr["SheetID"] = -1;
                    dr["SheetCode"] = "";
                    // A date typed in the editor is kept; an empty editor falls back to the user's
                    // DDate.
                    if (de_SheetDate.EditValue != null && de_SheetDate.Text.Trim() != "")
                    {
                        dr["SheetDate"] = de_SheetDate.EditValue;
                    }
                    else
                    {
                        dr["SheetDate"] = ClientSys.User.DDate;
                    }
                    dr["AccDate"] = System.DBNull.Value;
                    if (de_PeriodDate.EditValue != null && de_PeriodDate.Text.Trim() != "")
                    {
                        dr["PeriodDate"] = de_PeriodDate.EditValue;
                    }
                    else
                    {
                        dr["PeriodDate"] = ClientSys.User.DDate;
                    }
                    dr["MakerID"] = ClientSys.User.UserID;
                    dr["MakerName"] = ClientSys.User.UserName;
                    dr["AuditorID"] = -1;
                    dr["AuditorName"] = "";
                    dr["SheetLocID"] = ClientSys.User.LocationID;
                    dr["StatusID"] = 0;
                    dr["SaleTypeID"] = -1;
                    dr["SaleTypeName"] = "";
                    dr["MonthID"] = -1;
                    dr["MonthName"] = "";
                    dr["RelID"] = -1;
                    dr["RelName"] = "";
                    dr["ContactPerson"] = pceb_ContactPerson.Text;
                    dr["Address"] = pceb_Address.Text;
                    dr["Description"] = txt_Description.Text;
                    dr["Remark"] = txt_Remark.Text;
                    dr["YourRef"] = txt_YourRef.Text;
                    dr["MyRef"] = txt_MyRef.Text;
                    dr["IsConfirm"] = false;
                    dr["IsComplete"] = false;
                    dr["TransLocID"] = -1;
                    dr["Quantity"] = 0;
                    dr["Amount"] = 0;

                    // The sheet property columns are copied from the popup's ValueList after
                    // GetDefaultValue fills it, so this call must come first.
                    pceb_SheetProperty.GetDefaultValue(P001.M010.PopupType.SalePHCase);       //获取单据属性

                    dr["SheetPropertyID"] = pceb_SheetProperty.ValueList["SheetPropertyID"];
                    dr["SheetPropertyCode"] = pceb_SheetProperty.ValueList["SheetPropertyCode"];
                    dr["SheetPropertyName"] = pceb_SheetProperty.ValueList["SheetPropertyName"];

                    ds.Tables[MainTableName].Rows.Add(dr);
                    // AddNewDetail reads bsMain.Current, so the blank line is tied to whichever
                    // header the binding source has current once the row is added.
                    AddNewDetail();
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// For a header still at SheetID -1, it fetches a new ID and code, moves every line stamped
        /// -1 onto the new ID and calls AddEvent with 0, then hands over to the base method. An
        /// exception returns false without calling the base.
        /// </summary>
        public override bool CreateNewSheet()
        {
            try
            {
                if (bsMain.Current != null)
                {
                    DataRowView drvMain = ((DataRowView)bsMain.Current);
                    if (Convert.ToInt32(drvMain["SheetID"]) == -1)
                    {
                        // CreateSheetCode yields the ID first and the code second, and both are
                        // written into the header row.
                        string[] result = CreateSheetCode();
                        drvMain["SheetID"] = result[0];
                        drvMain["SheetCode"] = result[1];
                        DataRow[] drDetails = ds.Tables[DetailTableName].Select("SheetID = -1");
                        for (int i = 0; i < drDetails.Length; i++)
                        {
                            drDetails[i]["SheetID"] = drvMain["SheetID"];
                        }
                        //增加发送IM事件
                        AddEvent("40030", "采购退货申请单", drvMain["SheetID"].ToString(), drvMain["SheetCode"].ToString(), 0, "");
                    }
                }
            }
            catch
            {
                return false;
            }
            return base.CreateNewSheet();
        }
        /// <summary>
        /// Checks the current sheet before the base check: in status 0 a SaleTypeID of "1" needs a
        /// MonthID other than "-1". Then lines that share both GCodeID and StoID are merged into
        /// one. Any exception returns false.
        /// </summary>
        public override bool CheckData()
        {
            try
            {
                if (bsMain.Current != null)
                {
                    DataRowView drvmain = (DataRowView)bsMain.Current;
                    if (Convert.ToInt32(drvmain["StatusID"]) == 0)
                    {
                        if (drvmain["SaleTypeID"].ToString() == "1" && drvmain["MonthID"].ToString() == "-1")
                        {
                            MessageBox.Show("合同月不能为空！");
                            return false;
                        }
                    }
                }
                if (ds != null)
                {
                    //注意数据合法性检验，检查明细数据是否符合要求
                    DataRowView drvmain = bsMain.Current as DataRowView;
                    // The current sheet's lines are copied into dsTemp so the merge works on a
                    // copy. When that leaves dsTemp with no table there is nothing to merge and
                    // the check passes.
                    DataSet dsTemp = new DataSet();
                    dsTemp.Merge(ds.Tables[DetailTableName].Select("SheetID=" + drvmain["SheetID"]));   //只取当前单据的明细
                    if (dsTemp.Tables.Count == 0)
                        return true;
                    DataTable dt_view = dsTemp.Tables[0];
                    //检测是否有相同代码的商品重复,把ID相同的合并
                    //----------------------------------------------
                    DataView dataview = dt_view.DefaultView;
                    DataTable DistinctValuestable = dataview.ToTable(true, new string[] { "GCodeID", "StoID" });
                    int viewcount = dt_view.Rows.Count;
                    int distinctcount = DistinctValuestable.Rows.Count;
                    // A gap between the row count and the count of distinct GCodeID/StoID pairs
                    // means duplicates: lines (5,1), (5,1) and (7,1) give 3 rows and 2 pairs.
                    if (viewcount - distinctcount != 0)
                    {
                        string message_ShowOrder = "";
                        string commodity = "";
                        string[] CommodityStrs;
                        for (int i = 0; i < viewcount; i++)
                        {
                            // Counting here goes by the GCodeID/StoID pair, so lines of one goods in
                            // different stores are kept apart.
                            string comcount = dt_view.Compute("count(GCodeID)", "GCodeID=" + dt_view.Rows[i]["GCodeID"] + " and StoID=" + dt_view.Rows[i]["StoID"]).ToString();
                            if (comcount != "1")
                            {
                                message_ShowOrder += dt_view.Rows[i]["ShowOrder"].ToString() + "、";
                                // The trailing comma keeps each GCodeID/StoID pair in the list once and keeps
                                // an ID like 12 from matching inside 123.
                                if (!commodity.Contains("GCodeID=" + dt_view.Rows[i]["GCodeID"] + " and StoID=" + dt_view.Rows[i]["StoID"] + ","))
                                {
                                    commodity += "GCodeID=" + dt_view.Rows[i]["GCodeID"] + " and StoID=" + dt_view.Rows[i]["StoID"] + ",";
                                }
                            }
                        }
                        // The message lists the ShowOrder of every line in a duplicate group, the
                        // first one included, each followed by "、".
                        MessageBox.Show("序号为" + message_ShowOrder + "的商品重复,系统将自动合并！");
                        // Each entry of commodity is a ready filter such as "GCodeID=5 and
                        // StoID=1". Trimming the last comma keeps Split from giving an empty final
                        // filter.
                        CommodityStrs = commodity.Trim(',').Split(',');
                        for (int j = 0; j < CommodityStrs.Length; j++)
                        {
                            // All quantities in the group are summed and the first row keeps the
                            // total; the others get it too and are then marked deleted. Quantities
                            // 3 and 4 leave one line of 7.
                            object quantity = dt_view.Compute("sum(quantity)", CommodityStrs[j]);
                            DataRow[] DR_View = dt_view.Select(CommodityStrs[j]);
                            for (int j2 = 0; j2 < DR_View.Length; j2++)
                            {
                                if (j2 == 0)
                                {
                                    DR_View[j2]["Quantity"] = quantity;
                                }
                                else
                                {
                                    DR_View[j2]["Quantity"] = quantity;
                                    DR_View[j2].Delete();
                                }
                            }
                        }
                        // This sheet's detail lines are removed and refilled from the merged copy, so ds
                        // then holds this sheet's lines with the duplicates folded in.
                        foreach (DataRow drOld in ds.Tables[DetailTableName].Select("SheetID=" + drvmain["SheetID"]))
                        {
                            ds.Tables[DetailTableName].Rows.Remove(drOld);
                        }
                        ds.Merge(dsTemp);
                    }
                }
            }
            catch
            {
                return false;
            }
            // The base check runs only when this method gets to the end without returning early or
            // throwing.
            return base.CheckData();
        }
        /// <summary>
        /// The served string is split on commas and the parts are returned in order; CreateNewSheet
        /// reads only the first two.
        /// </summary>
        private string[] CreateSheetCode()
        {
            string returnvalue = da.GetSerialNumber(ClientSys.User.HostName, Convert.ToInt32(ClientSys.User.LocationID), MainTableName);
            string[] GetReturnvalue = returnvalue.Split(',');
            return GetReturnvalue;
        }

        /// <summary>
        /// Empties the whole DataSet, not just the current sheet.
        /// </summary>
        public override void Clear()//清除当前订货单的所有信息
        {
            if (bsMain.Current != null)
            {
                DataRowView drv = (DataRowView)bsMain.Current;
                // For an unposted sheet a result of 2 from the unsaved-change check returns with
                // the data kept. Any other result clears the data.
                if (Convert.ToInt32(drv["StatusID"].ToString()) == 0)
                {
                    if (DataSetChange() == 2)
                    {
                        return;
                    }
                }
            }
            ds.Clear();
        }
        /// <summary>
        /// Saves with true, clears ds and then starts a blank sheet; NewSheet adds one because the
        /// main table is empty after the clear.
        /// </summary>
        public override void Refresh()
        {

            if (ds != null)
            {
                Save(true);
                yollowbl = false;
                ds.Clear();
                NewSheet();
            }
        }
        /// <summary>
        /// Acts only when a header is current and its StatusID is 0: it calls AddEvent with 1 and
        /// saves. It returns true in every other case too, including when nothing was saved, and
        /// false only on an exception.
        /// </summary>
        public override bool Save()
        {
            try
            {
                if (bsMain.Current != null)
                {
                    DataRowView drvMain = (DataRowView)bsMain.Current;
                    if (Convert.ToInt32(drvMain["StatusID"].ToString()) == 0)
                    {
                        //发送IM事件
                        AddEvent("40030", "采购退货申请单", drvMain["SheetID"].ToString(), drvMain["SheetCode"].ToString(), 1, "");
                        Save(false);
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Posts the current sheet after confirmation. It checks with CheckOK, saves pending edits,
        /// calls AddEvent with 2, then sets StatusID 4 with the current user as auditor and saves
        /// again.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                DialogResult result = new DialogResult();
                result = MessageBox.Show("您确认单据过帐吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (result == DialogResult.OK)
                {
                    DataRowView drvMain = (DataRowView)bsMain.Current;
                    if (Convert.ToInt32(drvMain["StatusID"].ToString()) == 0)
                    {
                        if (CheckOK())
                        {
                            Save(false);
                            AddEvent("40030", "采购退货申请单", drvMain["SheetID"].ToString(), drvMain["SheetCode"].ToString(), 2, "");
                            drvMain["StatusID"] = 4;
                            drvMain["AuditorID"] = ClientSys.User.UserID;
                            drvMain["AuditorName"] = ClientSys.User.UserName;
                            int bz = Save(false);
                            // A save result of 0 reloads the header by SheetID, and 2 undoes the
                            // status and auditor changes on the main table; other results leave
                            // the row as it is.
                            if (bz == 0)
                            {
                                ReadHeader_Refurbish(drvMain["SheetID"].ToString());
                            }
                            else if (bz == 2)
                            {
                                //回滚
                                ds.Tables[MainTableName].RejectChanges();
                            }
                            
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Checks sale type, supplier, contract month for SaleTypeID 1, at least one line and then
        /// line completeness, in that order. It shows a message and returns false at the first
        /// failure.
        /// </summary>
        private bool CheckOK()
        {
            DataRowView drvMain = (DataRowView)bsMain.Current;
            if (drvMain["SaleTypeID"].ToString() == "-1")
            {
                MessageBox.Show("销售类型不能为空");
                return false;
            }
            if (drvMain["RelID"].ToString() == "-1")
            {
                MessageBox.Show("供应商不能为空");
                return false;
            }
            if (Convert.ToInt32(drvMain["SaleTypeID"].ToString()) == 1 && Convert.ToInt32(drvMain["MonthID"].ToString()) == -1)
            {
                MessageBox.Show("和同月不能为空");
                return false;
            }
            if (bsDetail.Count == 0)
            {
                MessageBox.Show("单据明细条目不能为空");
                return false;
            }
            // A line fails when it has no goods (GCodeID -1), a quantity of zero or less, or no
            // store (StoID -1); only the first failing line's ShowOrder is named.
            string filter = "SheetID = '" + drvMain["SheetID"].ToString() + "' and (GCodeID = '-1' or Quantity <= 0 or StoID = -1)";
            DataRow[] drs = ds.Tables[DetailTableName].Select(filter);
            if (drs.Length > 0)
            {
                MessageBox.Show("序号为[" + drs[0]["ShowOrder"] + "]的条目信息不全，请检查:\r\n商品（必选）\r\n数量（大于零）\r\n仓库（必选）");
                return false;
            }
            // yollowbl is set only once every check has passed.
            yollowbl = true;
            
            return true;
        }
        
    }
}
