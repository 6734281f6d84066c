/*
 * Drives a goods receipt sheet: one header row, reached through bsMain over MainTableName, and its
 * detail lines in DetailTableName. LoadForm wires table, editor and key events, then InitControl
 * and SetControl. SetControl sets which fields, grid columns and buttons are usable from the
 * header's StatusID and LogisticsStatusID, option "1014" and permission codes, with SetPermission
 * applied last. Header moves, printing and the sheet-code button first check DataSetChange, and
 * changes to detail lines sum Quantity and Amount into the open header. CheckData merges detail
 * lines that repeat the same goods and store before the base checks run.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using HX.PublicModule;
using ClientUtility;
using ClientSys;
using DBUtil;
using DevExpress.XtraEditors.Controls;
using DevReport;
namespace P040.M020
{
	public partial class F001 : FormBase
	{
        /// <summary>
        /// Handlers are wired before InitControl and SetControl run, so the editor and column
        /// events are live when SetControl reads the current header row.
        /// </summary>
        public override void LoadForm()
		{
			#region 设置事件
			this.pceb_RelName.TextChanged += new EventHandler(pceb_RelName_TextChanged);
			this.icbe_Status.EditValueChanged += new EventHandler(icbe_Status_EditValueChanged);
			this.txt_SheetCode.ButtonClick += new ButtonPressedEventHandler(SheetCode_ButtonClick);
            // Header and detail columns share one change handler, while detail row changes and
            // deletions go through DetailRowChangedDeleted. RemoveAllTableRowEvents and
            // AddAllTableRowEvents detach and reattach only the detail row handlers.
            this.ds.Tables[MainTableName].ColumnChanged += GridColumnChanged;
			this.ds.Tables[DetailTableName].ColumnChanged += GridColumnChanged;
			this.ds.Tables[DetailTableName].RowChanged += DetailRowChangedDeleted;
			this.ds.Tables[DetailTableName].RowDeleted += DetailRowChangedDeleted;
			this.pceb_SaleTypeName.TextChanged += new EventHandler(pceb_SaleTypeName_TextChanged);
			#endregion
			InitControl();
			txt_SheetCode.Focus();
			this.KeyPress+=new KeyPressEventHandler(F001_KeyPress);
			this.gv_Detail.KeyDown += FormKeyDown;
			// Each move of the header position reloads the detail lines through ReadDetail.
			bsMain.PositionChanged += new EventHandler(bsMain_PositionChanged);
			// SetControl runs last so buttons and read-only flags match whatever header row is
			// current after loading.
			SetControl();
		}

		/// <summary>
		/// The test reads SaleTypeID from the bound header row, not from the text just typed. When
		/// that stored value is "2", both month name boxes are cleared.
		/// </summary>
		void pceb_SaleTypeName_TextChanged(object sender, EventArgs e)
		{
			if (bsMain.Current == null) return;
			DataRowView rowView = (DataRowView)bsMain.Current;
			if (rowView["SaleTypeID"].ToString() == "2")
			{
				this.pceb_MonthName.Text = "";
				this.txt_MonthName.Text = "";
			}
		}

		private void bsMain_PositionChanged(object sender, EventArgs e)
		{
            ReadDetail();
		}

		/// <summary>
		/// Defaults are only filled when there is no header row. NewSheet later reads de_SheetDate
		/// and de_PeriodDate, so these dates become the new sheet's dates unless the user edits
		/// them first.
		/// </summary>
		public void InitControl()
		{
			if (bsMain.Current == null)
			{
				this.de_SheetDate.EditValue = User.DDate;
				this.de_PeriodDate.EditValue = User.DDate;
				this.txt_MakerName.Text = ClientSys.User.UserName;
				this.icbe_LogisticsStatusID.EditValue = 0;
			}
		}
		private void F001_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter is turned into Tab, so Enter moves focus to the next control.
			if (e.KeyChar == '\r')
			{
				System.Windows.Forms.SendKeys.Send("{TAB}");
			}
		}
        public override void RemoveAllTableRowEvents()
        {
            this.ds.Tables[DetailTableName].RowChanged -= new DataRowChangeEventHandler(DetailRowChangedDeleted);
            this.ds.Tables[DetailTableName].RowDeleted -= new DataRowChangeEventHandler(DetailRowChangedDeleted);
        }
        public override void AddAllTableRowEvents()
        {
            this.ds.Tables[DetailTableName].RowChanged += new DataRowChangeEventHandler(DetailRowChangedDeleted);
            this.ds.Tables[DetailTableName].RowDeleted += new DataRowChangeEventHandler(DetailRowChangedDeleted);
        }
		/// <summary>
		/// Runs on every detail row change or delete. It sums only when the dataset has pending
		/// changes and the current header's StatusID is "0". The mapping string pairs header
		/// Quantity and Amount with the detail columns of the same names.
		/// </summary>
		private void DetailRowChangedDeleted(object sender, System.Data.DataRowChangeEventArgs e)
		{
			if (ds.HasChanges())
			{
				if (bsMain.Current == null) return;
				if (((DataRowView)bsMain.Current).Row["StatusID"].ToString() == "0")
				{
					this.SumToParent(ds, bsMain, MainTableName, "Quantity,SYSAFEN_BuyReceiveDetail.Quantity|Amount,SYSAFEN_BuyReceiveDetail.Amount");
				}
			}
		}

		/// <summary>
		/// Enter walks the detail grid from GCodeCode to Quantity, then Discount, then StoCode.
		/// From StoCode it goes to the next row, or on the last row adds a line, and then returns
		/// to GCodeCode. Columns other than these four are left alone, and any exception is
		/// ignored.
		/// </summary>
		private void FormKeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (this.gv_Detail.IsFocusedView && this.gv_Detail.FocusedColumn != null)
					{
						int FocusRow = this.gv_Detail.FocusedRowHandle;
						if (this.gv_Detail.FocusedColumn.FieldName == "GCodeCode")
						{
							this.gv_Detail.FocusedColumn = this.gv_Detail.Columns["Quantity"];
						}
						else if (this.gv_Detail.FocusedColumn.FieldName == "Quantity")
						{
							this.gv_Detail.FocusedColumn = this.gv_Detail.Columns["Discount"];
						}
						else if (this.gv_Detail.FocusedColumn.FieldName == "Discount")
						{
							this.gv_Detail.FocusedColumn = this.gv_Detail.Columns["StoCode"];
						}
						else if (this.gv_Detail.FocusedColumn.FieldName == "StoCode")
						{
							if (!this.gv_Detail.IsLastRow)
							{
								this.gv_Detail.FocusedRowHandle = FocusRow + 1;
							}
							else
							{
								// AddNewDetail also returns true when it adds nothing, such as a
								// header whose StatusID is not 0, so MoveLast just stays on the
								// last row. Focus jumps to row 0 only when the add throws.
								if (AddNewDetail())
								{
									this.gv_Detail.MoveLast();
								}
								else
								{
									this.gv_Detail.FocusedRowHandle = 0;
								}
							}
							this.gv_Detail.FocusedColumn = this.gv_Detail.Columns["GCodeCode"];
						}
					}
					else
					{
						// Taken when the grid is not the focused view or has no focused column;
						// this only resets the column to GCodeCode.
						this.gv_Detail.FocusedColumn = this.gv_Detail.Columns["GCodeCode"];
					}
				}
			}
			catch
			{
			}
		}

		private void SheetCode_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			// Sheet "40021" is opened with this form's dataset and header binding source, so the
			// opened sheet works on the same data.
			if (DataSetChange() != 2)
			{
				object[] objs;
				objs = new object[] { ds, bsMain };
				ClientUtility.SheetManage.Open("40021", objs, this.MdiParent);
			}
		}

		#region SetControl
		void icbe_Status_EditValueChanged(object sender, EventArgs e)
		{
			SetControl();
		}
		/// <summary>
		/// flag starts from GetEdit and is forced false unless LogisticsStatusID is 0 or 4. With
		/// option "1014" set to "y", flag is recomputed as GetIsRef() and StatusID 0, replacing the
		/// logistics check. Example: StatusID 0, LogisticsStatusID 2 and no referenced lines gives
		/// true under the option. With no header row both IDs stay -1 and flag ends false.
		/// </summary>
		private void SetControl()
		{
			int StatusID = -1;
            int LogisticsStatusID = -1;
			if (bsMain.Current != null)
			{
				DataRowView rowView = (DataRowView)bsMain.Current;
				StatusID = Convert.ToInt32(rowView["StatusID"]);
                LogisticsStatusID = Convert.ToInt32(rowView["LogisticsStatusID"]);
			}
			bool flag = GetEdit(StatusID, "40020999");
            if (LogisticsStatusID == 4 || LogisticsStatusID == 0)
            {
            }
            else
            {
                flag = false;
            }
			if (ClientUtility.SysOptionManage.GetStringOption("1014").ToLower() == "y")
			{
                flag = GetIsRef() && StatusID == 0;
            }
            this.de_SheetDate.Properties.ReadOnly = !flag;
            this.de_PeriodDate.Properties.ReadOnly = !flag;
            this.ce_IsConfirm.Properties.ReadOnly = !flag;
            this.pceb_Address.Properties.ReadOnly = !flag;
            this.pceb_ContactPerson.Properties.ReadOnly = !flag;
            this.pceb_MonthName.Properties.ReadOnly = !flag;
            this.pceb_RelName.Properties.ReadOnly = !flag;
            this.pceb_SaleTypeName.Properties.ReadOnly = !flag;
            this.txt_Description.Properties.ReadOnly = !flag;
            this.txt_MyRef.Properties.ReadOnly = !flag;
            this.txt_Remark.Properties.ReadOnly = !flag;
            this.txt_YourRef.Properties.ReadOnly = !flag;
            this.txtConfirmRemark.Properties.ReadOnly = !flag;
            this.txt_SAPSheetCode.Properties.ReadOnly = !flag;
            this.pceb_SheetProperty.Properties.ReadOnly = !flag;
            this.btn_SendFromCase.Enabled = flag;
            this.btn_SendFromGoods.Enabled = flag;
            this.btn_ResetNO.Enabled = flag;
            this.btn_Clear.Enabled = flag;
            this.btn_Batch.Enabled = flag;
            this.btn_DeleteZero.Enabled = flag;
            this.btn_ResetStorage.Enabled = flag;
            this.btn_3PL.Enabled = flag;
            this.btn_Init3PL.Enabled = flag;
            this.btn_Discount.Enabled = flag;
            this.btn_SizeView.Enabled = flag;
            this.btn_Cancel.Enabled = flag;
            this.btn_SizeView.Enabled = flag;

            this.btn_OK.Enabled = StatusID == 0;
            this.btn_Cancel.Enabled = StatusID == 0;
            this.btn_UndoOK.Enabled = StatusID == 1;
            this.btn_UndoCancel.Enabled = StatusID == 2;

            this.btn_3PL.Enabled = StatusID == 0;
            this.btn_Init3PL.Enabled = StatusID == 0;
            // Logistics status 5 or 6 (goods already received by 3PL) rules out Cancel and 3PL.
            if (LogisticsStatusID == 5 || LogisticsStatusID == 6)
            {
                this.btn_Cancel.Enabled = false;
                this.btn_3PL.Enabled = false;

            }
            // LogisticsStatusID 4 turns OK off and Cancel and 3PL on whatever StatusID is, unless
            // SetPermission switches them off later.
            if (LogisticsStatusID == 4)
            {
                this.btn_OK.Enabled = false;
                this.btn_Cancel.Enabled = true;
                this.btn_3PL.Enabled = true;
            }
            // The bool overload sets all editable detail columns first, then the int overload
            // reopens only Quantity for LogisticsStatusID 5. The order matters because the second
            // call would be undone if it ran first.
            SetGridDetailColumn(flag);
            SetGridDetailColumn(LogisticsStatusID);
			SetToolButton(flag);
            // For LogisticsStatusID 1, 2 or 3 the status buttons go off and the toolbar set by
            // SetToolButton is replaced by a narrower list without Save, Add, Delete or Print.
            if (LogisticsStatusID == 1 || LogisticsStatusID == 2 || LogisticsStatusID == 3)
            {
                this.btn_OK.Enabled = false;
                this.btn_Cancel.Enabled = false;
                this.btn_UndoOK.Enabled = false;
                this.btn_UndoCancel.Enabled = false;
                this.btn_3PL.Enabled = false;
				base.SetButton("Help,Table,Exit,Search,Refresh,First,Previous,Next,Last");
            }
			// Permissions run last and only switch buttons off, so a missing permission always
			// wins over the status rules above.
			SetPermission();
		}
		/// <summary>
		/// Uses only StatusID and GetEdit. It ignores LogisticsStatusID and option "1014", so the
		/// toolbar it builds can differ from the one SetControl builds for the same row.
		/// </summary>
		public override void SetBarTool()
		{
			int StatusID = -1;
			if (bsMain.Current != null)
			{
				DataRowView drv = (DataRowView)bsMain.Current;
				StatusID = Convert.ToInt32(drv["StatusID"]);
			}
            bool flag = GetEdit(StatusID, "40020999");
            SetToolButton(flag);
        }
        /// <summary>
        /// Builds a comma list of toolbar keys. Example: flag true with both permissions gives the
        /// base list plus ",Save,Add,Delete,Search,Print,Refresh".
        /// </summary>
        private void SetToolButton(bool flag)
        {
            string str = "Help,Table,Exit,First,Previous,Next,Last";
            if (flag)
            {
                str += ",Save,Add,Delete,Search";
            }
            if (ClientUtility.PermissionManage.Permission("40020005", false))
            {
                str += ",Print";
            }
            if (ClientUtility.PermissionManage.Permission("40020999", false))
            {
                str += ",Refresh";
            }
            base.SetButton(str);
        }
		/// <summary>
		/// Each code is checked with the default false, and a missing permission disables its
		/// button. btn_Print, btnPrintView, btnDocPrint and btn_Copy are only ever switched here,
		/// so nothing else in this form turns them on.
		/// </summary>
		private void SetPermission()
		{
			bool flag = ClientUtility.PermissionManage.Permission("40020001", false);
			if (!flag)
			{
				this.btn_OK.Enabled = false;
			}
			flag = ClientUtility.PermissionManage.Permission("40020002", false);
			if (!flag)
			{
				this.btn_UndoOK.Enabled = false;
			}
			flag = ClientUtility.PermissionManage.Permission("40020003", false);
			if (!flag)
			{
				this.btn_Cancel.Enabled = false;
			}
			flag = ClientUtility.PermissionManage.Permission("40020004", false);
			if (!flag)
			{
				this.btn_UndoCancel.Enabled = false;
			}
			flag = ClientUtility.PermissionManage.Permission("40020005", false);
			if (!flag)
			{
				this.btn_Print.Enabled = false;
			}
			flag = ClientUtility.PermissionManage.Permission("40020006", false);
			if (!flag)
			{
				this.btn_SendFromGoods.Enabled = false;
			}
			flag = ClientUtility.PermissionManage.Permission("40020007", false);
			if (!flag)
			{
				this.btn_SendFromCase.Enabled = false;
			}
			flag = ClientUtility.PermissionManage.Permission("40020008", false);
			if (!flag)
			{
				this.btnPrintView.Enabled = false;
			}
			flag = ClientUtility.PermissionManage.Permission("40020009", false);
			if (!flag)
			{
				this.btn_DeleteZero.Enabled = false;
			}
			flag = ClientUtility.PermissionManage.Permission("40020010", false);
			if (!flag)
			{
				this.btnDocPrint.Enabled = false;
			}
			flag = ClientUtility.PermissionManage.Permission("40020011", false);
			if (!flag)
			{
				this.btn_Discount.Enabled = false;
			}
			flag = ClientUtility.PermissionManage.Permission("40020012", false);
			if (!flag)
			{
				this.btn_ResetStorage.Enabled = false;
			}
			flag = ClientUtility.PermissionManage.Permission("40020013", false);
			if (!flag)
			{
				this.btn_3PL.Enabled = false;
			}
			flag = ClientUtility.PermissionManage.Permission("40020014", false);
			if (!flag)
			{
				this.btn_Init3PL.Enabled = false;
			}
			flag = ClientUtility.PermissionManage.Permission("40020016", false);
			if (!flag)
			{
				this.btn_Copy.Enabled = false;
			}
			flag = ClientUtility.PermissionManage.Permission("40020017", false);
			if (!flag)
			{
				this.btn_SizeView.Enabled = false;
			}
			flag = ClientUtility.PermissionManage.Permission("40020018", false);
			if (!flag)
			{
				this.btn_Batch.Enabled = false;
			}

			flag = ClientUtility.PermissionManage.Permission("40020019", false);
			if (!flag)
			{
				this.btn_ResetNO.Enabled = false;
			}

			flag = ClientUtility.PermissionManage.Permission("40020020", false);
			if (!flag)
			{
				this.btn_Clear.Enabled = false;
			}
		}
        private void SetGridDetailColumn(bool flag)
        {
            this.popbtn_GCodeCode.ReadOnly = !flag;
            this.colGCodeCode.OptionsColumn.ReadOnly = !flag;
            this.colQuantity.OptionsColumn.ReadOnly = !flag;
            this.colDiscount.OptionsColumn.ReadOnly = !flag;
            this.colStoCode.OptionsColumn.ReadOnly = !flag;
        }

        private void SetGridDetailColumn(int logisticsStatusID)
        {
            if(logisticsStatusID ==5)
            {
                this.colQuantity.OptionsColumn.ReadOnly = false;
            }
        }

        /// <summary>
        /// Returns true when no detail line of the current sheet has both RefSheetID and
        /// RefDetailID other than -1, and false when there is no header row. Example: one line with
        /// RefSheetID 12 and RefDetailID 3 gives false.
        /// </summary>
        private bool GetIsRef()
        {
            if (bsMain.Current != null)
            {
                DataRowView rowView = bsMain.Current as DataRowView;
                // SheetID is put into the filter without quotes, so the comparison is numeric.
                DataRow[] rows = ds.Tables[DetailTableName].Select("SheetID=" + rowView["SheetID"] + " and RefSheetID<>-1 and RefDetailID<>-1");

                return rows.Length == 0;
            }

            return false;
        }
		#endregion
        /// <summary>
        /// 首张
        /// </summary>
        public override void First()
        {
            // The header position only moves when DataSetChange does not return 2. The same guard
            // applies to Previous, Next and Last.
            if (DataSetChange() != 2)
            {
                bsMain.MoveFirst();
            }
        }
        /// <summary>
        /// 上一张
        /// </summary>
        public override void Previous()
        {
            if (DataSetChange() != 2)
            {
                bsMain.MovePrevious();
            }
        }
        /// <summary>
        /// 下一张
        /// </summary>
        public override void Next()
        {
            if (DataSetChange() != 2)
            {
                bsMain.MoveNext();
            }
        }
        /// <summary>
        /// 最末张
        /// </summary>
        public override void Last()
        {
            if (DataSetChange() != 2)
            {
                bsMain.MoveLast();
            }
        }
		/// <summary>
		/// 增加
		/// </summary>
		public override void Add()
		{
			AddNewDetail();
		}
		/// <summary>
		/// A line is added only when a header row is current and its StatusID is 0. The method
		/// returns true in every other case too and false only when an exception is caught.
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
						DataRow dr = ds.Tables[DetailTableName].NewRow();
						dr["SheetID"] = drv["SheetID"];
						// DetailID and ShowOrder are each the sheet's current maximum plus one.
						// Example: existing DetailIDs 1, 2 and 5 give 6. The store columns are
						// filled from the default store fields.
						dr["DetailID"] = GetMaxID("DetailID");
						dr["GCodeID"] = -1;
						dr["GCodeCode"] = "";
						dr["GoodsName"] = "";
						dr["Unit"] = "";
						dr["Price"] = 0;
						dr["CostPrice"] = 0;
						dr["Discount"] = 100;
						dr["Quantity"] = 0;
                        dr["StoID"] = defaultstoid;
                        dr["StoName"] = defaultstoname;
                        dr["StoCode"] = defaultstocode;
						dr["ShowOrder"] = GetMaxID("ShowOrder");
						ds.Tables[DetailTableName].Rows.Add(dr);
						this.gv_Detail.Focus();
						this.gv_Detail.MoveLast();
						this.gv_Detail.FocusedColumn = this.gv_Detail.Columns["GCodeCode"];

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
		/// Takes the maximum of the named column over the current sheet's detail lines and adds
		/// one. With no matching lines Compute yields DBNull, whose text is empty, so the result is
		/// 1. SheetID is quoted in this filter, unlike in GetIsRef.
		/// </summary>
		private int GetMaxID(string filedname)
		{
			int ID = 0;
			DataRowView drv = (DataRowView)bsMain.Current;
			if (drv != null)
			{
				object max = ds.Tables[DetailTableName].Compute("max(" + filedname + ")", "SheetID = '" + drv["SheetID"] + "'");
				if (max.ToString() != "")
				{
					ID = Convert.ToInt32(max);
				}
			}
			return ID + 1;
		}
		/// <summary>
		/// Same as the overload above, but for a given sheetID, so it needs no current header row.
		/// </summary>
		private int GetMaxID(string filedname, string sheetID)
		{
			int ID = 0;
			object max = ds.Tables[DetailTableName].Compute("max(" + filedname + ")", "SheetID = '" + sheetID + "'");
			if (max.ToString() != "")
			{
				ID = Convert.ToInt32(max);
			}
			return ID + 1;
		}
		/// <summary>
		/// Returns the largest SheetID over all detail lines with no increment. It gives 0 when
		/// there is no current header or no detail line.
		/// </summary>
		private int GetMaxID()
		{
			int ID = 0;
			DataRowView drv = (DataRowView)bsMain.Current;
			if (drv != null)
			{
				object max = ds.Tables[DetailTableName].Compute("max(SheetID)", "");
				if (max.ToString() != "")
				{
					ID = Convert.ToInt32(max);
				}
			}
			return ID;
		}
		/// <summary>
		/// 删除
		/// </summary>
		public override void Delete()
		{
			// The confirmation is always asked, but a detail line is removed only when both
			// binding sources have a current row and the header StatusID is 0.
			DialogResult di = MessageBox.Show("您确定删除吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
			if (di == DialogResult.OK)
			{
				if (bsMain.Current != null)
				{
					DataRowView drv = (DataRowView)bsMain.Current;
					if (bsDetail.Current != null)
					{
						if (Convert.ToInt32(drv["StatusID"]) == 0)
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
		/// Printing is offered only when a header row is current and DataSetChange returns neither
		/// 1 nor 2. The dialog's PrintEvents then calls PrintEvent.
		/// </summary>
		public override void Print()
		{
			if (bsMain.Current != null)
			{
				int changeState = DataSetChange();
				if (changeState != 2 && changeState != 1)
				{
					msgForm = new MessageBoxForm_H("采购入库单打印", "40020");
					msgForm.PrintEvents += new MessageBoxForm_H.PrintEvent(PrintEvent);
					msgForm.ShowDialog();
				}
			}
		}
		private void PrintEvent()
		{
			if (msgForm._DialogResult != MyDialogResult.Cancel)
			{
				// The dialog result's hash code is passed on as the numeric print operation,
				// together with the chosen plate setting.
				PrintAndSetting(msgForm._DialogResult.GetHashCode(), msgForm.PlateSet);
				msgForm.Close();
			}
		}
		/// <summary>
		/// PlateSet 1 selects report R40020, and any other value selects R40020_H. Only op 0 counts
		/// a print: PrintCount, read as 0 when DBNull, is incremented and saved before the report
		/// runs, so 2 becomes 3. The sheet's SheetID is passed to the report as text.
		/// </summary>
		private void PrintAndSetting(int op, int PlateSet)
		{
			DataRowView rowView = bsMain.Current as DataRowView;
				string reportName = "";
				if (PlateSet == 1)
				{
					reportName = "R040.M020.R40020";
				}
				else
				{
					reportName = "R040.M020.R40020_H";
				}
				if (op == 0)
				{
					int count = 0;
                    if (!(rowView["PrintCount"] is DBNull))
					{
						count = Convert.ToInt32(rowView["PrintCount"]);
					}
					rowView["PrintCount"] = (count + 1);
					this.Save(false);
				}
				DevReport.DevPrint.PrintDevReport(op, reportName, new object[] { rowView["SheetID"].ToString() });
		}

		/// <summary>
		/// 新增订单
		/// </summary>
		public override bool NewSheet()
		{
			try
			{
				if (ds.Tables[MainTableName].Rows.Count == 0)
				{
					DataRow dr;
					dr = ds.Tables[MainTableName].NewRow();
					dr["SheetID"] = -1;
					dr["SheetCode"] = "";
                    dr["SAPSheetCode"] = "";
					if (this.de_SheetDate.EditValue != null && this.de_SheetDate.Text.Trim() != "")
					{
                        dr["SheetDate"] = this.de_SheetDate.EditValue;
					}
					else
					{
                        dr["SheetDate"] = User.DDate;
					}
                    dr["AccDate"] = System.DBNull.Value;
					if (this.de_PeriodDate.EditValue != null && this.de_PeriodDate.Text.Trim() != "")
					{
						dr["PeriodDate"] = this.de_PeriodDate.EditValue;
					}
					else
					{
						dr["PeriodDate"] = User.DDate;
					}
					dr["MakerID"] = User.UserID;
					dr["MakerName"] = User.UserName;
					dr["AuditorID"] = -1;
					dr["AuditorName"] = "";
					dr["SheetLocID"] = User.LocationID;

					dr["LogisticsStatusID"] = 0;
					dr["StatusID"] = 0;

					dr["SaleTypeID"] = -1;
					dr["SaleTypeName"] = "";
					dr["MonthID"] = -1;
					dr["MonthName"] = "";
					dr["RelID"] = -1;
					dr["RelName"] = "";
					dr["ContactPerson"] = pceb_ContactPerson.Text;
					dr["Description"] = txt_Description.Text;
					dr["Remark"] = txt_Remark.Text;
					dr["YourRef"] = txt_YourRef.Text.Trim();
					dr["MyRef"] = txt_MyRef.Text.Trim();
					dr["IsComplete"] = false;
					dr["IsConfirm"] = false;
					dr["Address"] = pceb_Address.Text;
					dr["TransLocID"] = -1;
					dr["TransSheetTypeID"] = -1;
					dr["TransSheetID"] = -1;
					dr["Quantity"] = 0;
					dr["Amount"] = 0;
					// GetDefaultValue fills the popup's ValueList, and the three sheet property
					// columns are read from it right after.
					this.pceb_SheetProperty.GetDefaultValue(P001.M010.PopupType.P125SheetPopup);
					dr["SheetPropertyID"] = this.pceb_SheetProperty.ValueList["SheetPropertyID"];
					dr["SheetPropertyCode"] = this.pceb_SheetProperty.ValueList["SheetPropertyCode"];
					dr["SheetPropertyName"] = this.pceb_SheetProperty.ValueList["SheetPropertyName"];

					// The header is added before AddNewDetail, which needs a current header row
					// with StatusID 0 to create the first detail line.
					ds.Tables[MainTableName].Rows.Add(dr);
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
		/// For an open header, SaleTypeID 1 with MonthID -1 is rejected. The current sheet's detail
		/// lines are then checked for repeats, and any exception makes the check fail.
		/// </summary>
		public override bool CheckData()
		{
			try
			{
				if (bsMain.Current != null)
				{
					DataRowView drv = (DataRowView)bsMain.Current;
					if (Convert.ToInt32(drv["StatusID"]) == 0)
					{
						if (drv["SaleTypeID"].ToString() == "1" && drv["MonthID"].ToString() == "-1")
						{
							MessageBox.Show("合同月不能为空！");
							return false;
						}
					}
				}
                if (ds != null)
                {
                    DataRowView drv = bsMain.Current as DataRowView;
                    DataSet mergerDS = new DataSet();
                    // Only the current sheet's detail rows are copied into a new dataset. If that
                    // copy has no table, the method returns true straight away.
                    mergerDS.Merge(ds.Tables[DetailTableName].Select("SheetID=" + drv["SheetID"]));
                    if (mergerDS.Tables.Count == 0) return true;
                    DataTable Dt1 = mergerDS.Tables[0];
                    // Dt2 keeps one row per distinct GCodeID and StoID pair, so a count gap means
                    // repeats. Example: 5 lines with 3 distinct pairs gives a gap of 2.
                    DataTable Dt2 = Dt1.DefaultView.ToTable(true, new string[2] { "GCodeID", "StoID" });
                    int count1 = Dt1.Rows.Count;
                    int count2 = Dt2.Rows.Count;
                    string rowCount = "";
                    string GCodeIDS = "";
                    if (count1 - count2 != 0)
                    {
                        for (int i = 0; i < count1; i++)
                        {
                            // The per-row count below filters on GCodeID and StoID, so only lines
                            // with the same goods in the same store are reported and merged here.
                            string key = "GCodeID=" + Dt1.Rows[i]["GCodeID"] + " and StoID=" + Dt1.Rows[i]["StoID"];
                            string R = Dt1.Compute("count(GCodeID)", key).ToString();
                            if (R != "1")
                            {
                                // ShowOrder values of every repeated line are joined with "、" for
                                // the message shown after the loop.
                                rowCount = rowCount + Dt1.Rows[i]["ShowOrder"] + "、";
                                // Each filter key is stored once with a trailing comma. Adding a
                                // leading comma before the search stops a key from being added
                                // twice.
                                if (!("," + GCodeIDS).Contains("," + key + ","))
                                {
                                    GCodeIDS = GCodeIDS + key + ",";
                                }
                            }
                        }
                        MessageBox.Show("序号为" + rowCount + "的商品重复,系统将自动合并！");
                        // The collected keys are split back into filter expressions, one per
                        // repeated goods and store pair.
                        string[] GCode = GCodeIDS.Trim(',').Split(',');
                        for (int j = 0; j < GCode.Length; j++)
                        {
                            // The sum is taken before any row is deleted, so every duplicate's
                            // quantity is included; e.g. quantities 3, 5 and 2 for one GCodeID
                            // and StoID give 10 on the first line.
                            object quantityCount = Dt1.Compute("sum(quantity)", GCode[j]);
                            DataRow[] dr = Dt1.Select(GCode[j]);
                            for (int m = 0; m < dr.Length; m++)
                            {
                                if (m == 0)
                                {
                                    dr[m]["Quantity"] = quantityCount;
                                }
                                else
                                {
                                    dr[m]["Quantity"] = quantityCount;
                                    // Only rows in the copy Dt1 are marked deleted here, and the
                                    // first row of each group keeps the total.
                                    dr[m].Delete();
                                }
                            }
                        }
                       
                        // The current sheet's detail lines are removed and refilled from the merged
                        // copy; row events fire during this, so detail totals are summed again into
                        // the header when the receipt is still open.
                        foreach (DataRow row in ds.Tables[DetailTableName].Select("SheetID=" + drv["SheetID"]))
                        {
                            ds.Tables[DetailTableName].Rows.Remove(row);
                        }
                        ds.Merge(mergerDS);
                     
                    }
                }
			}
			catch
			{
				return false;
			}

			// After any merge, the base checks run on the updated dataset.
			return base.CheckData();
		}
	}
}
