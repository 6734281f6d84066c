/*
 * Manages one sheet's header row (the current row of bsMain) and its detail rows (the
 * DetailTableName table in ds, shown through bsDetail and gv_Detail). The header's StatusID and
 * permission codes decide which controls, grid columns and toolbar buttons can be used. A new
 * sheet starts with SheetID -1 and a first detail row; CreateNewSheet later gives it a serial ID
 * and code and relinks the details. CheckData merges detail lines that repeat the same goods in
 * the same warehouse. Posting validates the header and details, saves, writes an event and stamps
 * the status and auditor.
 */
namespace P040.M010
{
	using HX.PublicModule;
	using P001.M010;
	using System;
	using System.Windows.Forms;

	public partial class F001 : FormBase
	{
		/// <summary>
		/// Header totals are refreshed only when ds has pending changes, a header row is current,
		/// and its StatusID reads as "0". The mapping string pairs a header column with a detail
		/// column, and pairs are separated by "|".
		/// </summary>
		private void DetailRowChangedDeleted(object sender, System.Data.DataRowChangeEventArgs e)
		{
			if (ds.HasChanges() && !(bsMain.Current == null) && !(((System.Data.DataRowView)bsMain.Current).Row["StatusID"].ToString() != "0"))
			{
				base.SumToParent(ds, bsMain, MainTableName, "Quantity,SYSAFEN_BuyOrderDetail.Quantity|Amount,SYSAFEN_BuyOrderDetail.Amount");
			}
		}

		/// <summary>
		/// Enter moves the focused detail cell GCodeCode → Quantity → Discount → StoCode. From
		/// StoCode it goes to the next row, or from the last row it tries to add one, and then
		/// returns to GCodeCode. Any exception is swallowed.
		/// </summary>
		private void FormKeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (gv_Detail.IsFocusedView && gv_Detail.FocusedColumn != null)
					{
						int focusedRowHandle = gv_Detail.FocusedRowHandle;
						if (gv_Detail.FocusedColumn.FieldName == "GCodeCode")
						{
							gv_Detail.FocusedColumn = gv_Detail.Columns["Quantity"];
						}
						else if (gv_Detail.FocusedColumn.FieldName == "Quantity")
						{
							gv_Detail.FocusedColumn = gv_Detail.Columns["Discount"];
						}
						else if (gv_Detail.FocusedColumn.FieldName == "Discount")
						{
							gv_Detail.FocusedColumn = gv_Detail.Columns["StoCode"];
						}
						else if (gv_Detail.FocusedColumn.FieldName == "StoCode")
						{
							// On the last row AddNewDetail is tried. If it returns false, focus
							// wraps to row 0. Otherwise MoveLast lands on the new row, or stays on
							// the last row when nothing was added because the status was not 0.
							if (!gv_Detail.IsLastRow)
							{
								gv_Detail.FocusedRowHandle = focusedRowHandle + 1;
							}
							else if (!AddNewDetail())
							{
								gv_Detail.FocusedRowHandle = 0;
							}
							else
							{
								gv_Detail.MoveLast();
							}
							gv_Detail.FocusedColumn = gv_Detail.Columns["GCodeCode"];
						}
					}
					else
					{
						// When the grid is not the focused view or has no focused column, Enter
						// only puts the focus column on GCodeCode.
						gv_Detail.FocusedColumn = gv_Detail.Columns["GCodeCode"];
					}
				}
			}
			catch
			{
			}
		}

		private void SheetCode_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			// The sheet form "40011" receives the same ds and bsMain, so it works on this form's
			// data. A DataSetChange result of 2 stops it from opening.
			if (DataSetChange() != 2)
			{
				object[] @params = new object[] { ds, bsMain };
				ClientUtility.SheetManage.Open("40011", @params, base.MdiParent);
			}
		}

		private void icbe_Status_EditValueChanged(object sender, EventArgs e)
		{
			SetControl();
		}

		/// <summary>
		/// statusId stays -1 when no header row is current. Status 0 enables OK and Cancel, 1
		/// enables UndoOK and 2 enables UndoCancel. SetPermission runs last and only disables
		/// buttons, so a missing permission overrides whatever the status turned on.
		/// </summary>
		private void SetControl()
		{
			int statusId = -1;
			if (bsMain.Current != null)
			{
				System.Data.DataRowView currentRow = (System.Data.DataRowView)bsMain.Current;
				statusId = Convert.ToInt32(currentRow["StatusID"]);
			}
			bool flag = GetEdit(statusId, "40010999");
			de_SheetDate.Properties.ReadOnly = !flag;
			de_PeriodDate.Properties.ReadOnly = !flag;
			icbe_FlagTypeID.Properties.ReadOnly = !flag;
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
			txt_SAPSheetCode.Properties.ReadOnly = !flag;
			pceb_SheetProperty.Properties.ReadOnly = !flag;
			btn_SendFromGoods.Enabled = flag;
			btn_ResetNO.Enabled = flag;
			btn_Clear.Enabled = flag;
			btn_SendFromCase.Enabled = flag;
			btn_Batch.Enabled = flag;
			btn_DeleteZero.Enabled = flag;
			btn_ResetStorage.Enabled = flag;
			btn_Discount.Enabled = flag;
			btn_SizeView.Enabled = flag;
			btn_OK.Enabled = (statusId == 0);
			btn_Cancel.Enabled = (statusId == 0);
			btn_UndoOK.Enabled = (statusId == 1);
			btn_UndoCancel.Enabled = (statusId == 2);
			SetGridDetailColumn(flag);
			SetToolButton(flag);
			SetPermission();
		}

		/// <summary>
		/// Uses the same status-to-edit rule as SetControl, but refreshes only the toolbar.
		/// </summary>
		public override void SetBarTool()
		{
			int statusId = -1;
			if (bsMain.Current != null)
			{
				System.Data.DataRowView currentRow = (System.Data.DataRowView)bsMain.Current;
				statusId = Convert.ToInt32(currentRow["StatusID"]);
			}
			bool flag = GetEdit(statusId, "40010999");
			SetToolButton(flag);
		}

		/// <summary>
		/// Builds a comma-separated name list for base.SetButton. Example: editable, with both
		/// permissions →
		/// "Help,Table,Exit,First,Previous,Next,Last,Save,Add,Delete,Search,Print,Refresh".
		/// </summary>
		private void SetToolButton(bool flag)
		{
			string buttonList = "Help,Table,Exit,First,Previous,Next,Last";
			if (flag)
			{
				buttonList += ",Save,Add,Delete,Search";
			}
			if (ClientUtility.PermissionManage.Permission("40010005", false))
			{
				buttonList += ",Print";
			}
			if (ClientUtility.PermissionManage.Permission("40010999", false))
			{
				buttonList += ",Refresh";
			}
			base.SetButton(buttonList);
		}

		/// <summary>
		/// Each failed permission check turns a button off and nothing here turns one on. Calling
		/// it before the status rules in SetControl would let those rules re-enable buttons.
		/// </summary>
		private void SetPermission()
		{
			if (!ClientUtility.PermissionManage.Permission("40010001", false))
			{
				btn_OK.Enabled = false;
			}
			if (!ClientUtility.PermissionManage.Permission("40010002", false))
			{
				btn_UndoOK.Enabled = false;
			}
			if (!ClientUtility.PermissionManage.Permission("40010003", false))
			{
				btn_Cancel.Enabled = false;
			}
			if (!ClientUtility.PermissionManage.Permission("40010004", false))
			{
				btn_UndoCancel.Enabled = false;
			}
			if (!ClientUtility.PermissionManage.Permission("40010005", false))
			{
				btn_Print.Enabled = false;
			}
			if (!ClientUtility.PermissionManage.Permission("40010006", false))
			{
				btnPrintView.Enabled = false;
			}
			if (!ClientUtility.PermissionManage.Permission("40010007", false))
			{
				btnDocPrint.Enabled = false;
			}
			if (!ClientUtility.PermissionManage.Permission("40010008", false))
			{
				btn_SendFromGoods.Enabled = false;
			}
			if (!ClientUtility.PermissionManage.Permission("40010009", false))
			{
				btn_SendFromCase.Enabled = false;
			}
			if (!ClientUtility.PermissionManage.Permission("40010010", false))
			{
				btn_Batch.Enabled = false;
			}
			if (!ClientUtility.PermissionManage.Permission("40010011", false))
			{
				btn_DeleteZero.Enabled = false;
			}
			if (!ClientUtility.PermissionManage.Permission("40010012", false))
			{
				btn_ResetStorage.Enabled = false;
			}
			if (!ClientUtility.PermissionManage.Permission("40010013", false))
			{
				btn_SizeView.Enabled = false;
			}
			if (!ClientUtility.PermissionManage.Permission("40010014", false))
			{
				btn_Discount.Enabled = false;
			}
			if (!ClientUtility.PermissionManage.Permission("40010015", false))
			{
				btn_ResetNO.Enabled = false;
			}
			if (!ClientUtility.PermissionManage.Permission("40010015", false))
			{
				btn_ResetNO.Enabled = false;
			}
			if (!ClientUtility.PermissionManage.Permission("40010016", false))
			{
				btn_Clear.Enabled = false;
			}
			if (!ClientUtility.PermissionManage.Permission("40010017", false))
			{
				btn_Complete.Enabled = false;
			}
		}

		/// <summary>
		/// Locks or unlocks the editable detail columns and the goods popup button together,
		/// following the same edit flag as the header controls.
		/// </summary>
		private void SetGridDetailColumn(bool flag)
		{
			popbtn_GCodeCode.ReadOnly = !flag;
			colGCodeCode.OptionsColumn.ReadOnly = !flag;
			colQuantity_Q.OptionsColumn.ReadOnly = !flag;
			colDiscount.OptionsColumn.ReadOnly = !flag;
			colDiscPrice.OptionsColumn.ReadOnly = !flag;
			colAmount_A.OptionsColumn.ReadOnly = !flag;
			colStoCode.OptionsColumn.ReadOnly = !flag;
		}

		/// <summary>
		/// Every navigation override asks DataSetChange first. A result of 2 keeps the current
		/// header row.
		/// </summary>
		public override void First()
		{
			if (DataSetChange() != 2)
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
		/// A row is added only when a header row is current with StatusID 0. It returns true in
		/// that case and also when nothing was added; only an exception gives false, which
		/// FormKeyDown uses to wrap to row 0.
		/// </summary>
		private bool AddNewDetail()
		{
			try
			{
				if (bsMain.Current != null)
				{
					System.Data.DataRowView sheet = (System.Data.DataRowView)bsMain.Current;
					if (Convert.ToInt32(sheet["StatusID"]) == 0)
					{
						// New rows take the current sheet's SheetID, which is -1 before
						// CreateNewSheet, and the next DetailID and ShowOrder within that sheet.
						// Discount starts at 100, quantity at 0, and the warehouse at the form's
						// defaults.
						System.Data.DataRow newRow = ds.Tables[DetailTableName].NewRow();
						newRow["SheetID"] = sheet["SheetID"];
						newRow["DetailID"] = GetMaxID("DetailID");
						newRow["GCodeID"] = -1;
						newRow["GCodeCode"] = "";
						newRow["GoodsName"] = "";
						newRow["Unit"] = "";
						newRow["Price"] = 0;
						newRow["CostPrice"] = 0;
						newRow["Discount"] = 100;
						newRow["Quantity"] = 0;
						newRow["StoID"] = defaultstoid;
						newRow["StoName"] = defaultstoname;
						newRow["StoCode"] = defaultstocode;
						newRow["ShowOrder"] = GetMaxID("ShowOrder");
						ds.Tables[DetailTableName].Rows.Add(newRow);
						gv_Detail.Focus();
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
		/// Takes the maximum of the named column over the current sheet's detail rows and adds 1.
		/// With no rows, Compute gives a value whose string is empty, so the result is 1. Example:
		/// DetailID values 3 and 7 give 8.
		/// </summary>
		private int GetMaxID(string filedname)
		{
			int maxID = 0;
			System.Data.DataRowView sheet = (System.Data.DataRowView)bsMain.Current;
			if (sheet != null)
			{
				object objectID = ds.Tables[DetailTableName].Compute("max(" + filedname + ")", "SheetID = '" + sheet["SheetID"] + "'");
				if (objectID.ToString() != "")
				{
					maxID = Convert.ToInt32(objectID);
				}
			}
			return maxID + 1;
		}

		/// <summary>
		/// Works like the one-argument overload, but filters on the passed sheet ID instead of the
		/// current header row.
		/// </summary>
		private int GetMaxID(string filedname, string sheetID)
		{
			int maxID = 0;
			object objectID = ds.Tables[DetailTableName].Compute("max(" + filedname + ")", "SheetID = '" + sheetID + "'");
			if (objectID.ToString() != "")
			{
				maxID = Convert.ToInt32(objectID);
			}
			return maxID + 1;
		}

		/// <summary>
		/// Returns the largest SheetID over all detail rows without adding 1. The result is 0 when
		/// no header row is current or no rows exist.
		/// </summary>
		private int GetMaxID()
		{
			int maxID = 0;
			System.Data.DataRowView sheet = (System.Data.DataRowView)bsMain.Current;
			if (sheet != null)
			{
				object objectID = ds.Tables[DetailTableName].Compute("max(SheetID)", "");
				if (objectID.ToString() != "")
				{
					maxID = Convert.ToInt32(objectID);
				}
			}
			return maxID;
		}

		public override void Delete()
		{
			// Only the current detail row is removed, and only after OK is chosen in the
			// confirmation and the header is at status 0.
			DialogResult dr = System.Windows.Forms.MessageBox.Show("您确定删除吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
			if (dr == DialogResult.OK && bsMain.Current != null)
			{
				System.Data.DataRowView sheet = (System.Data.DataRowView)bsMain.Current;
				if (bsDetail.Current != null && Convert.ToInt32(sheet["StatusID"]) == 0)
				{
					bsDetail.RemoveCurrent();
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
		/// The print dialog opens only when DataSetChange returns neither 1 nor 2. PrintEvent is
		/// added to the dialog's PrintEvents delegate, so the dialog calls back into this form.
		/// </summary>
		public override void Print()
		{
			if (bsMain.Current != null)
			{
				int op = DataSetChange();
				if (op != 2 && op != 1)
				{
					msgForm = new DevReport.MessageBoxForm();
					msgForm.PrintEvents = (DevReport.MessageBoxForm.PrintEvent)System.Delegate.Combine(msgForm.PrintEvents, new DevReport.MessageBoxForm.PrintEvent(PrintEvent));
					msgForm.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Any choice except the cancel value is passed on as an integer through the enum's
		/// GetHashCode, and the dialog closes afterwards.
		/// </summary>
		private void PrintEvent()
		{
			if (msgForm._DialogResult != DevReport.MyDialogResult.的取消按钮)
			{
				PrintAndSetting(((System.Enum)msgForm._DialogResult).GetHashCode());
				msgForm.Close();
			}
		}

		/// <summary>
		/// Option 0 raises PrintCount first, treating DBNull as 0, and saves before report
		/// "R040.R40010" runs for the sheet ID. Example: PrintCount 2 becomes 3.
		/// </summary>
		private void PrintAndSetting(int op)
		{
			System.Data.DataRowView draSheet = bsMain.Current as System.Data.DataRowView;
			if (op == 0)
			{
				int printCount = 0;
				if (!(draSheet["PrintCount"] is System.DBNull))
				{
					printCount = Convert.ToInt32(draSheet["PrintCount"]);
				}
				draSheet["PrintCount"] = (printCount + 1);
				Save(false);
			}
			DevReport.DevPrint.PrintDevReport(op, "R040.R40010", new object[] { draSheet["SheetID"].ToString() });
		}

		/// <summary>
		/// A sheet is built only when the main table is empty. SheetID -1 marks it as not yet
		/// numbered. The two dates come from their editors when filled, otherwise from the user's
		/// DDate.
		/// </summary>
		public override bool NewSheet()
		{
			try
			{
				if (ds.Tables[MainTableName].Rows.Count == 0)
				{
					System.Data.DataRow Drow;
					Drow = ds.Tables[MainTableName].NewRow();
					Drow["SheetID"] = -1;
					Drow["SheetCode"] = "";
					if (de_SheetDate.EditValue != null && de_SheetDate.Text.Trim() != "")
					{
						Drow["SheetDate"] = de_SheetDate.EditValue;
					}
					else
					{
						Drow["SheetDate"] = ClientSys.User.DDate;
					}
					Drow["SAPSheetCode"] = "";
					Drow["AccDate"] = System.DBNull.Value;
					if (de_PeriodDate.EditValue != null && de_PeriodDate.Text.Trim() != "")
					{
						Drow["PeriodDate"] = de_PeriodDate.EditValue;
					}
					else
					{
						Drow["PeriodDate"] = ClientSys.User.DDate;
					}
					Drow["MakerID"] = ClientSys.User.UserID;
					Drow["MakerName"] = ClientSys.User.UserName;
					Drow["AuditorID"] = -1;
					Drow["AuditorName"] = "";
					Drow["SheetLocID"] = ClientSys.User.LocationID;
					Drow["StatusID"] = 0;
					Drow["SaleTypeID"] = -1;
					Drow["SaleTypeName"] = "";
					if (icbe_FlagTypeID.EditValue != null && icbe_FlagTypeID.Text != "")
					{
						Drow["FlagTypeID"] = icbe_FlagTypeID.EditValue;
					}
					else
					{
						Drow["FlagTypeID"] = 0;
					}
					Drow["MonthID"] = -1;
					Drow["MonthCode"] = "";
					Drow["MonthName"] = "";
					Drow["RelID"] = -1;
					Drow["RelName"] = "";
					Drow["ContactPerson"] = pceb_ContactPerson.Text;
					Drow["Address"] = pceb_Address.Text;
					Drow["Description"] = txt_Description.Text;
					Drow["Remark"] = txt_Remark.Text;
					Drow["YourRef"] = txt_YourRef.Text;
					Drow["MyRef"] = txt_MyRef.Text;
					Drow["IsConfirm"] = false;
					Drow["IsComplete"] = false;
					Drow["TransLocID"] = -1;
					Drow["TransSheetTypeID"] = -1;
					Drow["TransSheetID"] = -1;
					Drow["Quantity"] = 0;
					Drow["Amount"] = 0;
					// GetDefaultValue fills pceb_SheetProperty.ValueList, and the next three lines
					// copy that list's ID, code and name into the header.
					pceb_SheetProperty.GetDefaultValue(P001.M010.PopupType.类别);
					Drow["SheetPropertyID"] = pceb_SheetProperty.ValueList["SheetPropertyID"];
					Drow["SheetPropertyCode"] = pceb_SheetProperty.ValueList["SheetPropertyCode"];
					Drow["SheetPropertyName"] = pceb_SheetProperty.ValueList["SheetPropertyName"];
					ds.Tables[MainTableName].Rows.Add(Drow);
					// The first detail row is added after the header row, so bsMain has a current
					// row with status 0 and AddNewDetail can fill it.
					AddNewDetail();
				}
			}
			catch
			{
				return false;
			}
			return true;
		}

		public override bool CreateNewSheet()
		{
			try
			{
				if (bsMain.Current != null)
				{
					System.Data.DataRowView dr = (System.Data.DataRowView)bsMain.Current;
					// Only a sheet still at SheetID -1 gets a number. CreateSheetCode returns the
					// new SheetID in element 0 and the SheetCode in element 1.
					if (Convert.ToInt32(dr["SheetID"]) == -1)
					{
						string[] code = CreateSheetCode();
						dr["SheetID"] = code[0];
						dr["SheetCode"] = code[1];
						// Detail rows still carrying -1 are moved to the new SheetID so they stay
						// linked to their header.
						System.Data.DataRow[] drr = ds.Tables[DetailTableName].Select("SheetID = -1");
						for (int i = 0; i < drr.Length; i++)
						{
							drr[i]["SheetID"] = dr["SheetID"];
						}
						base.AddEvent("40010", "采购订单", dr["SheetID"].ToString(), dr["SheetCode"].ToString(), 0, "");
					}
				}
			}
			catch
			{
				return false;
			}
			return base.CreateNewSheet();
		}

		public override bool CheckData()
		{
			try
			{
				if (bsMain.Current != null)
				{
					System.Data.DataRowView dr = (System.Data.DataRowView)bsMain.Current;
					// At status 0, a sale type of 1 requires a contract month; MonthID -1 means
					// none was chosen.
					if (Convert.ToInt32(dr["StatusID"]) == 0 && dr["SaleTypeID"].ToString() == "1" && dr["MonthID"].ToString() == "-1")
					{
						System.Windows.Forms.MessageBox.Show("合同月不能为空！");
						return false;
					}
				}
				if (ds != null)
				{
					System.Data.DataRowView drSheet = bsMain.Current as System.Data.DataRowView;
					System.Data.DataSet dataSetTemp = new System.Data.DataSet();
					// Copies this sheet's detail rows into a separate DataSet. The code treats a
					// copy with no table as nothing to check.
					dataSetTemp.Merge(ds.Tables[DetailTableName].Select("SheetID=" + drSheet["SheetID"]));
					if (dataSetTemp.Tables.Count == 0)
					{
						return true;
					}
					System.Data.DataTable dtTemp = dataSetTemp.Tables[0];
					// Gives the distinct (GCodeID, StoID) pairs. Any difference from the row count
					// means duplicates. Example: 4 rows with 3 distinct pairs gives a difference
					// of 1.
					System.Data.DataTable dtRowCount = dtTemp.DefaultView.ToTable(true, "GCodeID", "StoID");
					int dtTempRowCount = dtTemp.Rows.Count;
					int dtRowCountRowCount = dtRowCount.Rows.Count;
					string order = "";
					string gCodeIDList = "";
					if (dtTempRowCount - dtRowCountRowCount != 0)
					{
						for (int i = 0; i < dtTempRowCount; i++)
						{
							// A line is listed when its goods appears more than once in the same
							// warehouse.
							string count = dtTemp.Compute("count(GCodeID)", "GCodeID=" + dtTemp.Rows[i]["GCodeID"] + " and StoID=" + dtTemp.Rows[i]["StoID"]).ToString();
							if (count != "1")
							{
								// order collects the ShowOrder of every duplicated row. Each
								// GCodeID joins gCodeIDList once; the surrounding commas stop "12"
								// from matching inside "112".
								order += dtTemp.Rows[i]["ShowOrder"] + "、";
								if (!("," + gCodeIDList).Contains("," + dtTemp.Rows[i]["GCodeID"] + ","))
								{
									gCodeIDList += dtTemp.Rows[i]["GCodeID"] + ",";
								}
							}
						}
						System.Windows.Forms.MessageBox.Show("序号为" + order + "的商品重复,系统将自动合并！");
						// The trailing comma is trimmed before the split, so no empty ID reaches
						// the filters below.
						string[] gCodeIDs = gCodeIDList.Trim(',').Split(',');
						for (int m = 0; m < gCodeIDs.Length; m++)
						{
							// The quantity total is taken over all rows of that goods in the same
							// warehouse. For example, rows with 2 and 3 give 5. The first row
							// keeps 5 and the other rows are deleted.
							foreach (System.Data.DataRow pair in dtRowCount.Select("GCodeID=" + gCodeIDs[m]))
							{
								string filter = "GCodeID=" + gCodeIDs[m] + " and StoID=" + pair["StoID"];
								object quantitySum = dtTemp.Compute("sum(quantity)", filter);
								System.Data.DataRow[] dr = dtTemp.Select(filter);
								for (int p = 0; p < dr.Length; p++)
								{
									if (p == 0)
									{
										dr[p]["Quantity"] = quantitySum;
									}
									else
									{
										dr[p]["Quantity"] = quantitySum;
										dr[p].Delete();
									}
								}
							}
						}
						// The current sheet's detail rows are removed and refilled from the
						// merged copy, so deleted rows from the copy come back as deletions in ds.
						foreach (System.Data.DataRow oldRow in ds.Tables[DetailTableName].Select("SheetID=" + drSheet["SheetID"]))
						{
							ds.Tables[DetailTableName].Rows.Remove(oldRow);
						}
						ds.Merge(dataSetTemp);
					}
				}
			}
			catch
			{
				return false;
			}
			// The base check runs only when no duplicate handling threw.
			return base.CheckData();
		}

		private string[] CreateSheetCode()
		{
			// The serial number is requested per host, location and main table, and comes back as
			// one comma-separated string.
			return da.GetSerialNumber(ClientSys.User.HostName, System.Convert.ToInt32(ClientSys.User.LocationID), MainTableName).Split(',');
		}

		/// <summary>
		/// The sheet is saved, then ds is emptied, so NewSheet finds an empty main table and starts
		/// a fresh sheet.
		/// </summary>
		public override void Refresh()
		{
			if (ds != null)
			{
				Save(true);
				ds.Clear();
				NewSheet();
			}
		}

		/// <summary>
		/// Only a sheet at status 0 logs event type 1 and is saved. Other statuses return true
		/// without saving, and any exception returns false.
		/// </summary>
		public override bool Save()
		{
			try
			{
				if (bsMain.Current != null)
				{
					System.Data.DataRowView sheet = (System.Data.DataRowView)bsMain.Current;
					if (Convert.ToInt32(sheet["StatusID"].ToString()) == 0)
					{
						base.AddEvent("40010", "采购订单", sheet["SheetID"].ToString(), sheet["SheetCode"].ToString(), 1, "");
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
		/// At status 0, DataSetChange is asked first and a result of 2 keeps the data. At any other
		/// status, ds is cleared directly.
		/// </summary>
		public override void Clear()
		{
			if (bsMain.Current != null)
			{
				System.Data.DataRowView sheet = (System.Data.DataRowView)bsMain.Current;
				if (Convert.ToInt32(sheet["StatusID"].ToString()) == 0)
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
		/// Fills the header editors with defaults only when no header row is current, so later
		/// values typed there can seed NewSheet.
		/// </summary>
		public void InitControl()
		{
			if (bsMain.Current == null)
			{
				de_SheetDate.EditValue = ClientSys.User.DDate;
				de_PeriodDate.EditValue = ClientSys.User.DDate;
				txt_MakerName.Text = ClientSys.User.UserName;
				icbe_FlagTypeID.EditValue = 0;
			}
		}

		/// <summary>
		/// Posting runs in this order: confirm, require status 0, CheckOK, save, log event 2, set
		/// StatusID to 4 and the auditor, then save again. A result of 0 reloads the header; a
		/// result of 2 rejects pending header changes.
		/// </summary>
		private void btn_OK_Click(object sender, EventArgs e)
		{
			if (bsMain.Current != null)
			{
				DialogResult dr = System.Windows.Forms.MessageBox.Show("您确认单据过帐吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
				if (dr == DialogResult.OK)
				{
					System.Data.DataRowView sheet = (System.Data.DataRowView)bsMain.Current;
					if (Convert.ToInt32(sheet["StatusID"].ToString()) == 0)
					{
						if (CheckOK())
						{
							Save(false);
							base.AddEvent("40010", "采购订单", sheet["SheetID"].ToString(), sheet["SheetCode"].ToString(), 2, "");
							sheet["StatusID"] = 4;
							sheet["AuditorID"] = ClientSys.User.UserID;
							sheet["AuditorName"] = ClientSys.User.UserName;
							int re = Save(false);
							if (re == 0)
							{
								ReadHeader_Refurbish(sheet["SheetID"].ToString());
							}
							else if (re == 2)
							{
								// RejectChanges reverts the status and auditor values set above,
								// along with any other unaccepted header edits.
								ds.Tables[MainTableName].RejectChanges();
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// The checks run in order, and only the first failure is shown: sale type, supplier,
		/// contract month for sale type 1, at least one detail row, then complete detail lines.
		/// </summary>
		private bool CheckOK()
		{
			System.Data.DataRowView dr = (System.Data.DataRowView)bsMain.Current;
			if (dr["SaleTypeID"].ToString() == "-1")
			{
				System.Windows.Forms.MessageBox.Show("销售类型不能为空");
				return false;
			}
			else if (dr["RelID"].ToString() == "-1")
			{
				System.Windows.Forms.MessageBox.Show("供应商不能为空");
				return false;
			}
			else if (Convert.ToInt32(dr["SaleTypeID"].ToString()) == 1 && Convert.ToInt32(dr["MonthID"].ToString()) == -1)
			{
				System.Windows.Forms.MessageBox.Show("和同月不能为空");
				return false;
			}
			else if (bsDetail.Count == 0)
			{
				System.Windows.Forms.MessageBox.Show("单据明细条目不能为空");
				return false;
			}
			else
			{
				// A detail line is incomplete without goods (GCodeID -1), with a quantity of zero
				// or less, or without a warehouse. Only the first matching line's ShowOrder is
				// reported.
				string where = "SheetID = '" + dr["SheetID"].ToString() + "' and (GCodeID = '-1' or Quantity <= 0 or StoID = -1)";
				System.Data.DataRow[] selected = ds.Tables[DetailTableName].Select(where);
				if (selected.Length > 0)
				{
					System.Windows.Forms.MessageBox.Show("序号为[" + selected[0]["ShowOrder"] + "]的条目信息不全，请检查:\r\n商品（必选）\r\n数量（大于零）\r\n仓库（必选）");
					return false;
				}
			}
			return true;
		}
	}
}
