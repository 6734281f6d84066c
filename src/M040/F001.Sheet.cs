/*
 * Shows one sheet at a time as a header row in bsMain with its detail lines in the detail table of
 * ds. The current row's StatusID and LogisticsStatusID, the permission checks and a system option
 * decide which fields, grid columns and buttons can be edited. Header totals are recomputed from
 * the detail lines by row events that are attached and removed in pairs. Saving starts with
 * NewSheet and CreateNewSheet, which give a placeholder SheetID of -1 and then a real ID and code.
 * CheckData merges duplicate goods and storage lines before the base check runs.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DBUtil;
using ClientSys;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using RemotingUtility.BLL.P040;
using DevExpress.XtraGrid.Views.Base;
using DevReport;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Utils;
using DevExpress.XtraEditors.Drawing;
using RemotingUtility.DA;
using DevExpress.XtraEditors.Repository;
using HX.PublicModule;
using P001.M010;

namespace P040.M040
{
	public partial class F001 : FormBase
	{

		/// <summary>
		/// Fills the date and maker fields from the logged-in user only when there is no current
		/// sheet. A loaded sheet keeps its own values.
		/// </summary>
		public void InitControl()
		{
			if (bsMain.Current == null)
			{
				de_SheetDate.EditValue = ClientSys.User.DDate;
				de_PeriodDate.EditValue = ClientSys.User.DDate;
				txt_MakerName.Text = ClientSys.User.UserName;
			}

		}


		/// <summary>
		/// Turns Enter into Tab so that pressing Enter moves focus to the next control.
		/// </summary>
		private void F001_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				SendKeys.Send("{TAB}");
			}
		}

		/// <summary>
		/// Must stay paired with AddAllTableRowEvents. A handler is removed by matching its target
		/// and method, so removing it before a bulk change and re-adding it afterwards keeps it
		/// from running more than once.
		/// </summary>
		public override void RemoveAllTableRowEvents()
		{
			ds.Tables[DetailTableName].RowChanged -= new DataRowChangeEventHandler(DetailRowChangedDeleted);
			ds.Tables[DetailTableName].RowDeleted -= new DataRowChangeEventHandler(DetailRowChangedDeleted);
		}

		public override void AddAllTableRowEvents()
		{
			ds.Tables[DetailTableName].RowChanged += new DataRowChangeEventHandler(DetailRowChangedDeleted);
			ds.Tables[DetailTableName].RowDeleted += new DataRowChangeEventHandler(DetailRowChangedDeleted);
		}

		/// <summary>
		/// Handles both changes and deletions of detail rows. Totals are recomputed only when the
		/// dataset has pending changes, a sheet is current and its StatusID is "0". A confirmed or
		/// cancelled sheet keeps its stored header totals.
		/// </summary>
		private void DetailRowChangedDeleted(object sender, System.Data.DataRowChangeEventArgs e)
		{
			if (ds.HasChanges())
			{
				if (bsMain.Current == null)
					return;
				if ((((DataRowView)bsMain.Current).Row["StatusID"]).ToString() == "0")
				{
					// Passes Quantity and Amount, each paired with its detail-table column, so the
					// header totals follow the detail lines.
					SumToParent(ds, bsMain, MainTableName, "Quantity,SYSAFEN_BuyReturnDetail.Quantity|Amount,SYSAFEN_BuyReturnDetail.Amount");
				}
			}
		}
		/// <summary>
		/// Uses Enter to step through the detail grid in the order GCodeCode, Quantity, Discount,
		/// StoCode. After StoCode, focus moves to the next row, or past the last row to a new line,
		/// and always returns to GCodeCode.
		/// </summary>
		private void FormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				int focusHandle;
				if (e.KeyCode == System.Windows.Forms.Keys.Return)
				{
					if (gv_Detail.IsFocusedView && gv_Detail.FocusedColumn != null)
					{
						focusHandle = gv_Detail.FocusedRowHandle;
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
							if (!gv_Detail.IsLastRow)
							{
								gv_Detail.FocusedRowHandle = focusHandle + 1;
							}
							else
							{
								// If AddNewDetail throws, it returns false and focus goes back to
								// the first row instead of a new one.
								if (AddNewDetail())
								{
									gv_Detail.MoveLast();
								}
								else
								{
									gv_Detail.FocusedRowHandle = 0;
								}
							}
							gv_Detail.FocusedColumn = gv_Detail.Columns["GCodeCode"];
						}

					}
					else
					{
						gv_Detail.FocusedColumn = gv_Detail.Columns["GCodeCode"];
					}
				}
			}
			catch
			{

			}
		}

		private void SheetCode_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			// Opens the other sheet only when DataSetChange does not return 2. The current dataset
			// and binding source are passed to it.
			if (DataSetChange() != 2)
			{
				object[] Parameters =
				{
					ds,bsMain 
				};
				ClientUtility.SheetManage.Open("40041", Parameters, MdiParent);
			}
		}

		private void icbe_Status_EditValueChanged(object sender, EventArgs e)
		{
			SetControl();
		}
		/// <summary>
		/// Order matters, because later assignments override earlier ones and SetPermission runs
		/// last, so a missing permission can only disable a button. For example, with StatusID 0
		/// and LogisticsStatusID 4, btn_OK ends up disabled while btn_Cancel and btn_3PL end up
		/// enabled.
		/// </summary>
		private void SetControl()
		{
			// -1 for both values when there is no current row. GetEdit then decides editability,
			// and every status-specific button stays disabled.
			int SheetStatus = -1;
			int logisticsStatusID = -1;
			if (bsMain.Current != null)
			{
				DataRowView cdr = (DataRowView)bsMain.Current;
				SheetStatus = Convert.ToInt32(cdr["StatusID"]);
				logisticsStatusID = Convert.ToInt32(cdr["LogisticsStatusID"]);
			}
			bool flag = GetEdit(SheetStatus, "40040999");
			// Any logistics status other than 0 or 4 locks editing at this point.
			if ((logisticsStatusID != 4) && (logisticsStatusID != 0))
			{
				flag = false;
			}

			// When option "1014" is anything but "y" (in any case), this replaces the flag above,
			// including the logistics check. Editing then needs StatusID 0 and no detail line that
			// references another sheet.
			if (ClientUtility.SysOptionManage.GetStringOption("1014").ToLower() != "y")
			{
				flag = GetIsRef() && (SheetStatus == 0);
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
			txtConfirmRemark.Properties.ReadOnly = !flag;
			pceb_SheetProperty.Properties.ReadOnly = !flag;

			btn_SendFromGoods.Enabled = flag;
			btn_ResetNO.Enabled = flag;
			btn_Clear.Enabled = flag;
			btn_SendFromCase.Enabled = flag;
			btn_Batch.Enabled = flag;
			btn_DeleteZero.Enabled = flag;
			btn_ResetStorage.Enabled = flag;
			btn_3PL.Enabled = SheetStatus == 0;
			btn_Init3PL.Enabled = flag;
			btn_3PLOK.Enabled = flag;
			btn_Discount.Enabled = flag;
			btn_SizeView.Enabled = flag;


			btn_OK.Enabled = SheetStatus == 0;
			btn_Cancel.Enabled = SheetStatus == 0;
			btn_UndoOK.Enabled = SheetStatus == 1;
			btn_UndoCancel.Enabled = SheetStatus == 2;
			btn_3PL.Enabled = SheetStatus == 0;
			// These rewrite the earlier btn_3PL, btn_Init3PL and btn_3PLOK states, so those three
			// depend on StatusID 0 rather than on the flag.
			btn_Init3PL.Enabled = SheetStatus == 0; ;
			btn_3PLOK.Enabled = SheetStatus == 0;

			if ((logisticsStatusID == 6) || (logisticsStatusID == 5) || (logisticsStatusID == 4))
			{
				btn_Cancel.Enabled = false;
				btn_3PL.Enabled = false;
			}

			if (logisticsStatusID == 4)
			{
				btn_OK.Enabled = false;
				btn_Cancel.Enabled = true;
				btn_3PL.Enabled = true;
			}

			// The bool overload locks or unlocks all editable columns. The int overload then
			// reopens Quantity alone when the logistics status is 5, so the two calls must run in
			// this order.
			SetGridDetailColumn(flag);
			SetGridDetailColumn(logisticsStatusID);
			SetToolButton(flag);

			// Logistics statuses 1 to 3 turn off every status action and cut the toolbar down to
			// navigation, search, refresh and help. This overrides what SetToolButton just set.
			if ((logisticsStatusID == 1) || (logisticsStatusID == 2) || (logisticsStatusID == 3))
			{
				btn_OK.Enabled = false;
				btn_Cancel.Enabled = false;
				btn_UndoOK.Enabled = false;
				btn_UndoCancel.Enabled = false;
				btn_3PL.Enabled = false;
				btn_3PLOK.Enabled = false;

				SetButton("Help,Table,Exit,Search,Refresh,First,Previous,Next,Last");
			}

			SetPermission();
		}


		/// <summary>
		/// Returns true when the current sheet has no detail line with both RefSheetID and
		/// RefDetailID other than -1. With no current sheet it returns false, which keeps the sheet
		/// read-only in SetControl.
		/// </summary>
		private bool GetIsRef()
		{
			if (bsMain.Current != null)
			{
				DataRowView drv = bsMain.Current as DataRowView;
				// SheetID is added to the filter without quotes, so the expression compares it as
				// a number.
				DataRow[] rows = ds.Tables[DetailTableName].Select("SheetID=" + drv["SheetID"] + " and RefSheetID<>-1 and RefDetailID<>-1");
				if (rows.Length == 0)
					return true;
				else
					return false;

			}
			return false;
		}

		/// <summary>
		/// Uses only StatusID and the edit permission. The logistics and option rules in SetControl
		/// are not applied here.
		/// </summary>
		public override void SetBarTool()
		{
			int stateID = -1;
			if (bsMain.Current != null)
			{
				DataRowView cdr = (DataRowView)bsMain.Current;
				stateID = Convert.ToInt32(cdr["StatusID"]);
			}
			bool flag = GetEdit(stateID, "40040999");
			SetToolButton(flag);
		}
		/// <summary>
		/// Navigation and help are always offered. Save, Add, Delete and Search need the edit flag,
		/// while Print and Refresh each need their own permission.
		/// </summary>
		private void SetToolButton(bool flag)
		{
			string b = "Help,Table,Exit,First,Previous,Next,Last";
			if (flag)
			{
				b += ",Save,Add,Delete,Search";
			}
			if (ClientUtility.PermissionManage.Permission("40040005", false))
			{
				b += ",Print";
			}
			if (ClientUtility.PermissionManage.Permission("40040999", false))
			{
				b += ",Refresh";
			}
			SetButton(b);
		}
		/// <summary>
		/// Each check can only turn a button off, never on, so the state SetControl chose is kept
		/// unless permission is missing.
		/// </summary>
		private void SetPermission()
		{
			bool g_flag = ClientUtility.PermissionManage.Permission("40040001", false);
			if (!g_flag)
			{
				btn_OK.Enabled = false;
			}

			g_flag = ClientUtility.PermissionManage.Permission("40040002", false);
			if (!g_flag)
			{
				btn_UndoOK.Enabled = false;
			}
			g_flag = ClientUtility.PermissionManage.Permission("40040003", false);
			if (!g_flag)
			{
				btn_Cancel.Enabled = false;
			}
			g_flag = ClientUtility.PermissionManage.Permission("40040004", false);
			if (!g_flag)
			{
				btn_UndoCancel.Enabled = false;
			}
			g_flag = ClientUtility.PermissionManage.Permission("40040005", false);
			if (!g_flag)
			{
				btn_Print.Enabled = false;
			}
			g_flag = ClientUtility.PermissionManage.Permission("40040006", false);
			if (!g_flag)
			{
				btn_SendFromGoods.Enabled = false;
			}
			g_flag = ClientUtility.PermissionManage.Permission("40040007", false);
			if (!g_flag)
			{
				btn_SendFromCase.Enabled = false;
			}
			g_flag = ClientUtility.PermissionManage.Permission("40040008", false);
			if (!g_flag)
			{
				btnPrintView.Enabled = false;
			}
			g_flag = ClientUtility.PermissionManage.Permission("40040009", false);
			if (!g_flag)
			{
				btn_DeleteZero.Enabled = false;
			}
			g_flag = ClientUtility.PermissionManage.Permission("40040010", false);
			if (!g_flag)
			{
				btnDocPrint.Enabled = false;
			}
			g_flag = ClientUtility.PermissionManage.Permission("40040011", false);
			if (!g_flag)
			{
				btn_Discount.Enabled = false;
			}
			g_flag = ClientUtility.PermissionManage.Permission("40040012", false);
			if (!g_flag)
			{
				btn_ResetStorage.Enabled = false;
			}
			g_flag = ClientUtility.PermissionManage.Permission("40040014", false);
			if (!g_flag)
			{
				btn_Copy.Enabled = false;
			}
			g_flag = ClientUtility.PermissionManage.Permission("40040015", false);
			if (!g_flag)
			{
				btn_SizeView.Enabled = false;
			}
			g_flag = ClientUtility.PermissionManage.Permission("40040016", false);
			if (!g_flag)
			{
				btn_3PL.Enabled = false;
			}
			g_flag = ClientUtility.PermissionManage.Permission("40040017", false);
			if (!g_flag)
			{
				btn_Init3PL.Enabled = false;
			}
			g_flag = ClientUtility.PermissionManage.Permission("40040018", false);
			if (!g_flag)
			{
				btn_Batch.Enabled = false;
			}
			g_flag = ClientUtility.PermissionManage.Permission("40040019", false);
			if (!g_flag)
			{
				btn_ResetNO.Enabled = false;
			}
			g_flag = ClientUtility.PermissionManage.Permission("40040020", false);
			if (!g_flag)
			{
				btn_Clear.Enabled = false;
			}
		}
		private void SetGridDetailColumn(bool flag)
		{
			popbtn_GCodeCode.ReadOnly = !flag;
			colGCodeCode.OptionsColumn.ReadOnly = !flag;
			colQuantity.OptionsColumn.ReadOnly = !flag;
			colDiscount.OptionsColumn.ReadOnly = !flag;
			colDiscPrice.OptionsColumn.ReadOnly = !flag;
			colStoCode.OptionsColumn.ReadOnly = !flag;
		}

		/// <summary>
		/// Only status 5 changes anything, and it only unlocks Quantity. Every other value leaves
		/// the result of the bool overload as it is.
		/// </summary>
		private void SetGridDetailColumn(int logisticsStatusID)
		{
			if (logisticsStatusID == 5)
			{
				colQuantity.OptionsColumn.ReadOnly = false;
			}

		}

		/// <summary>
		/// Navigation moves only when DataSetChange does not return 2. The same rule holds for
		/// Previous, Next and Last.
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
		/// Adds a line only to a current sheet with StatusID 0. It still returns true when no line
		/// is added. It returns false only when an exception is thrown.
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
						DataRow Row = ds.Tables[DetailTableName].NewRow();
						Row["SheetID"] = drv["SheetID"];
						// DetailID and ShowOrder continue from the highest value on this sheet. A
						// new sheet's first line gets 1 for both.
						Row["DetailID"] = GetMaxID("DetailID");
						Row["GCodeID"] = -1;
						Row["GCodeCode"] = "";
						Row["GoodsName"] = "";
						Row["Unit"] = "";
						Row["Price"] = 0;
						Row["CostPrice"] = 0;
						// A new line starts with a Discount of 100 and a Quantity of 0. Storage
						// comes from the form's default storage fields.
						Row["Discount"] = 100;
						Row["Quantity"] = 0;
						Row["StoID"] = defaultstoid;
						Row["StoName"] = defaultstoname;
						Row["StoCode"] = defaultstocode;
						Row["ShowOrder"] = GetMaxID("ShowOrder");
						ds.Tables[DetailTableName].Rows.Add(Row);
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
		/// Returns the highest value of the column among the current sheet's lines, plus 1. For
		/// lines with DetailID 1, 2 and 5 it returns 6. With no matching lines, Compute gives
		/// DBNull, whose string is empty, so the result is 1. With no current sheet it is also 1.
		/// </summary>
		private int GetMaxID(string filedname)
		{
			int MaxID = 0;
			DataRowView cdr = (DataRowView)bsMain.Current;
			if (cdr != null)
			{
				object value = ds.Tables[DetailTableName].Compute("max(" + filedname + ")", "SheetID = '" + cdr["sheetID"] + "'");
				if (value.ToString() != "")
				{
					MaxID = Convert.ToInt32(value);
				}
			}
			return MaxID + 1;
		}

		private int GetMaxID(string filedname, string sheetID)
		{
			int MaxID = 0;
			object value = ds.Tables[DetailTableName].Compute("max(" + filedname + ")", "SheetID = '" + sheetID + "'");
			if (value.ToString() != "")
			{
				MaxID = Convert.ToInt32(value);
			}
			return MaxID + 1;
		}

		/// <summary>
		/// Unlike the other overloads, this one looks at every detail row, does not add 1, and
		/// returns 0 when there is no current row or no detail row.
		/// </summary>
		private int GetMaxID()
		{
			int sheetId = 0;
			DataRowView drv = (DataRowView)bsMain.Current;
			if (drv != null)
			{
				object value = ds.Tables[DetailTableName].Compute("max(SheetID)", "");
				if (value.ToString() != "")
				{
					sheetId = Convert.ToInt32(value);
				}
			}
			return sheetId;
		}

		/// <summary>
		/// Removes only the focused detail line, and only after the user clicks OK on the prompt
		/// and the sheet's StatusID is 0. The header row itself is never deleted here.
		/// </summary>
		public override void Delete()
		{
			DialogResult tDR = MessageBox.Show("您确定删除吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
			if (tDR == DialogResult.OK)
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

		public override void Print()
		{
			if (bsMain.Current != null)
			{
				int tRowID = DataSetChange();
				// Printing needs a current sheet and a DataSetChange result other than 1 or 2. The
				// actual printing happens in PrintEvent, raised by the dialog.
				if ((tRowID != 2) && (tRowID != 1))
				{
					msgForm = new MessageBoxForm();
					msgForm.PrintEvents += new MessageBoxForm.PrintEvent(PrintEvent);
					msgForm.ShowDialog();
				}
			}
		}

		private void PrintEvent()
		{
			if (msgForm._DialogResult != MyDialogResult.关闭窗口)
			{
				// An enum's GetHashCode returns its underlying value, so op is the numeric value
				// of the chosen result.
				PrintAndSetting(msgForm._DialogResult.GetHashCode());
				msgForm.Close();
			}
		}

		private void PrintAndSetting(int op)
		{
			DataRowView drv = bsMain.Current as DataRowView;
			// Only op 0 increments PrintCount, treating DBNull as 0, and saves before printing. A
			// count of 3 becomes 4.
			if (op == 0)
			{
				int PrintCount = 0;
				if (!(drv["PrintCount"] is DBNull))
				{
					PrintCount = Convert.ToInt32(drv["PrintCount"]);
				}
				drv["PrintCount"] = PrintCount + 1;
				Save(false);
			}
			DevPrint.PrintDevReport(op, "R040.M040.R40040", drv["SheetID"].ToString());
		}

		/// <summary>
		/// Adds a header only when the main table is empty, so calling it again does nothing.
		/// SheetID -1 marks the sheet as unsaved until CreateNewSheet replaces it. Dates typed by
		/// the user are kept, and otherwise the user's date is used. One empty detail line is added
		/// at once.
		/// </summary>
		public override bool NewSheet()
		{
			try
			{
				if (ds.Tables[MainTableName].Rows.Count == 0)
				{
					DataRow Row = ds.Tables[MainTableName].NewRow();
					Row["SheetID"] = -1;
					Row["SheetCode"] = "";
					if ((de_SheetDate.EditValue != null) && (de_SheetDate.Text.Trim() != ""))
					{
						Row["SheetDate"] = de_SheetDate.EditValue;
					}
					else
					{
						Row["SheetDate"] = ClientSys.User.DDate;
					}
					Row["AccDate"] = DBNull.Value;
					if ((de_PeriodDate.EditValue != null) && (de_PeriodDate.Text.Trim() != ""))
					{
						Row["PeriodDate"] = de_PeriodDate.EditValue;
					}
					else
					{
						Row["PeriodDate"] = ClientSys.User.DDate;
					}

					Row["MakerID"] = ClientSys.User.UserID;
					Row["MakerName"] = ClientSys.User.UserName;
					Row["AuditorID"] = -1;
					Row["AuditorName"] = "";
					Row["SheetLocID"] = ClientSys.User.LocationID;
					Row["StatusID"] = 0;
					Row["SaleTypeID"] = -1;
					Row["SaleTypeName"] = "";
					Row["MonthID"] = -1;
					Row["MonthName"] = "";
					Row["RelID"] = -1;
					Row["RelName"] = "";
					Row["LogisticsStatusID"] = 0;
					Row["ContactPerson"] = pceb_ContactPerson.Text;
					Row["Address"] = pceb_Address.Text;
					Row["Description"] = txt_Description.Text;
					Row["Remark"] = txt_Remark.Text;
					Row["YourRef"] = txt_YourRef.Text;
					Row["MyRef"] = txt_MyRef.Text;
					Row["IsConfirm"] = false;
					Row["IsComplete"] = false;
					Row["TransLocID"] = -1;
					Row["TransSheetTypeID"] = -1;
					Row["TransSheetID"] = -1;
					Row["Quantity"] = 0;
					Row["Amount"] = 0;

					// Fills the sheet-property popup with its default before its ValueList is
					// copied into the row.
					pceb_SheetProperty.GetDefaultValue(PopupType.销售单属性);
					Row["SheetPropertyID"] = pceb_SheetProperty.ValueList["SheetPropertyID"];
					Row["SheetPropertyCode"] = pceb_SheetProperty.ValueList["SheetPropertyCode"];
					Row["SheetPropertyName"] = pceb_SheetProperty.ValueList["SheetPropertyName"];

					ds.Tables[MainTableName].Rows.Add(Row);
					AddNewDetail();
				}
			}
			catch
			{
				return false;
			}
			return true;
		}
		public override bool CheckData()
		{
			try
			{
				if (bsMain.Current != null)
				{
					DataRowView drv = (DataRowView)bsMain.Current;
					if (Convert.ToInt32(drv["StatusID"]) == 0)
					{
						// A status-0 sheet whose SaleTypeID is "1" also needs a MonthID other than
						// -1.
						if (drv["SaleTypeID"].ToString() == "1" && drv["MonthID"].ToString() == "-1")
						{
							MessageBox.Show("合同月不能为空！");
							return false;
						}
					}
					//商品合并
					if (ds != null)
					{
						DataSet clonedSet = new DataSet();
						//根据单据号过滤
						clonedSet.Merge(ds.Tables[DetailTableName].Select("SheetID=" + drv["SheetID"]));
						// Merging an empty row array adds no table, so a sheet with no lines
						// passes without the base check.
						if (clonedSet.Tables.Count == 0)
							return true;
						DataTable tempMainTable = clonedSet.Tables[0];
						// Takes the distinct GCodeID and StoID pairs. If there are fewer pairs
						// than lines, at least one pair repeats.
						DataTable tempDetailTable = tempMainTable.DefaultView.ToTable(true, "GCodeID", "StoID");

						int i, j;
						int n = tempMainTable.Rows.Count;
						int tempLength = tempDetailTable.Rows.Count;

						string s = "";
						string m = "";

						if (n - tempLength != 0)
						{
							for (i = 0; i < n; i++)
							{
								// Counts lines by GCodeID and StoID. A goods and storage pair
								// appearing more than once is listed and merged.
								string key = "GCodeID=" + tempMainTable.Rows[i]["GCodeID"] + " and StoID=" + tempMainTable.Rows[i]["StoID"];
								string temp = tempMainTable.Compute("count(GCodeID)", key).ToString();
								if (temp != "1")
								{
									s += tempMainTable.Rows[i]["ShowOrder"].ToString() + "、";
									if (!(("," + m).Contains("," + key + ",")))
									{
										m += key + ",";
									}
								}
							}

							MessageBox.Show("序号为" + s + "的商品重复,系统将自动合并！");
							string[] GCodeIDList = m.Trim(',').Split(',');
							// Each key is also the filter. The first matching line keeps the
							// summed Quantity and the others are deleted, so quantities of 3 and 4
							// leave one line with 7.
							for (i = 0; i < GCodeIDList.Length; i++)
							{
								object GCodeIDSum = tempMainTable.Compute("sum(quantity)", GCodeIDList[i]);
								DataRow[] drs = tempMainTable.Select(GCodeIDList[i]);
								for (j = 0; j < drs.Length; j++)
								{
									if (j == 0)
									{
										drs[j]["Quantity"] = GCodeIDSum;
									}
									else
									{
										drs[j]["Quantity"] = GCodeIDSum;
										drs[j].Delete();
									}
								}

							}
							// The current sheet's detail lines are removed and refilled from the
							// merged copy. Row states carried by Merge decide what Save later sends
							// as inserts, updates and deletes.
							foreach (DataRow oldRow in ds.Tables[DetailTableName].Select("SheetID=" + drv["SheetID"]))
							{
								ds.Tables[DetailTableName].Rows.Remove(oldRow);
							}
							ds.Merge(clonedSet);
						}

					}
				}
			}
			catch
			{
				return false;
			}
			return base.CheckData();
		}
		/// <summary>
		/// Runs only for a sheet still marked -1. The header gets its real SheetID and SheetCode,
		/// every detail line still at -1 is moved to the new ID, and an event is logged before the
		/// base method runs.
		/// </summary>
		public override bool CreateNewSheet()
		{
			try
			{
				if (bsMain.Current != null)
				{
					DataRowView drv = (DataRowView)bsMain.Current;
					if (Convert.ToInt32(drv["SheetID"]) == -1)
					{
						string[] sheetcode = CreateSheetCode();
						drv["SheetID"] = sheetcode[0];
						drv["SheetCode"] = sheetcode[1];
						DataRow[] crow = ds.Tables[DetailTableName].Select("SheetID = -1");
						for (int i = 0; i < crow.Length; i++)
						{
							crow[i]["SheetID"] = drv["SheetID"];
						}

						base.AddEvent("40040", "采购退货单", drv["SheetID"].ToString(), drv["SheetCode"].ToString(), 0, "");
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
		/// Splits the serial number on commas. Element 0 is the SheetID and element 1 is the code,
		/// so "57,R1" gives SheetID 57 and code R1.
		/// </summary>
		private string[] CreateSheetCode()
		{
			string shcids = da.GetSerialNumber(ClientSys.User.HostName, Convert.ToInt32(ClientSys.User.LocationID), MainTableName);
			string[] shcid = shcids.Split(',');
			return shcid;
		}
		/// <summary>
		/// For a status-0 sheet, a DataSetChange result of 2 cancels the clear. Any other sheet is
		/// cleared without that check.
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
			ds.Clear();
		}
		/// <summary>
		/// Saves, empties the dataset and starts a new blank sheet in the same call.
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
		/// Logs an event and saves only a status-0 sheet. It returns true even when nothing is
		/// saved, and false only when an exception is thrown.
		/// </summary>
		public override bool Save()
		{
			try
			{
				if (bsMain.Current != null)
				{
					DataRowView drv = (DataRowView)bsMain.Current;
					if (Convert.ToInt32(drv["StatusID"].ToString()) == 0)
					{
						base.AddEvent("40040", "采购退货单", drv["SheetID"].ToString(), drv["SheetCode"].ToString(), 1, "");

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

	}
}
