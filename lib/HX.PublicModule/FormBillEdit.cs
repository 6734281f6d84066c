/*
 * Drives a bill editing form whose detail lines spread their sizes across columns F1..F20. A
 * subclass fills in the bill settings, data set, table names and controls, then calls InitData.
 * InitData binds bsMain to the header table and bsDetail to the header–detail relation, adds the
 * size band, and hooks the column, row and position events. Moving to another header loads that
 * bill's detail and reapplies the edit state from StatusID and permissions, while detail edits
 * trigger lookup fill-in and header totals. The filling and rowEventsAttached flags stop handlers
 * from re-entering or being subscribed twice during bulk loads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClientSys;
using ClientUtility;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace HX.PublicModule
{
    ///<summary>
    /// 尺码横排的单据编辑窗体。子类在InitData中设定单据代码、SQL、表名、数据集与控件后调用base.InitData;
    /// 本类负责读取表头表身、新增与合并明细、保存、过帐(状态4)、撤消过帐(状态5)、打印、单据列表与复制。
    ///</summary>
    public class FormBillEdit : FormBase
    {
        #region 子类设定的单据资料

        ///<summary>单据类型代码,如"40110",也是权限代码的前缀</summary>
        protected string SheetCode = "";
        ///<summary>不带代码的单据名称</summary>
        protected string SheetNameNoCode = "";
        ///<summary>单据列表代码</summary>
        protected string SheetListCode = "";
        ///<summary>根据ID取得表头的SQL,{0}为SheetID</summary>
        protected string SheetSQLFormat = "";
        ///<summary>根据ID取得表身的SQL,{0}为SheetID</summary>
        protected string DetailSQLFormat = "";
        ///<summary>打印表身的SQL,{0}为SheetID</summary>
        protected string DetailPrintSQLFormat = "";
        ///<summary>表身第一个可编辑的栏位名称</summary>
        protected string GridFirstEditFieldName = "";
        ///<summary>报表样板名称</summary>
        protected string ReportTemplateName = "";
        ///<summary>表身汇总到表头的栏位:"表头栏位,表身表名.表身栏位|…"</summary>
        protected string SheetSumFieldFormat = "";
        ///<summary>尺码栏位(F1..F20)在表格中的显示起始位置,-1为不显示</summary>
        protected int SizeBandShowIndex = -1;
        ///<summary>必须填写的表头栏位:"栏位|说明,栏位|说明"</summary>
        protected string SheetMastField = "";
        ///<summary>仓库栏位名称</summary>
        protected string StoIDFieldName = "StoID";
        ///<summary>是否显示库存警告</summary>
        protected bool IsShowStoWarning = false;

        ///<summary>单据编号控件(按钮打开单据列表)</summary>
        protected ButtonEdit txt_SheetCodeControl;
        ///<summary>单据状态控件</summary>
        protected ImageComboBoxEdit icbe_StatusControl;
        ///<summary>条码输入控件</summary>
        protected TextEdit txt_BarCodeControl;
        ///<summary>表身表格</summary>
        protected GridControl gc_DetailControl;
        ///<summary>表身表格视图</summary>
        protected GridView gv_DetailControl;
        ///<summary>表身栏位的开窗定义,键为栏位名</summary>
        protected Dictionary<string, SelectDataInfo> dictSMI = new Dictionary<string, SelectDataInfo>();

        #endregion

        #region 设计器可见的控件

        ///<summary>表头BindingSource</summary>
        protected BindingSource bsMain;
        ///<summary>表身BindingSource</summary>
        protected BindingSource bsDetail;
        ///<summary>表头面板</summary>
        protected PanelControl panelHead;
        ///<summary>底部按钮面板</summary>
        protected PanelControl panelControl2;
        ///<summary>过帐</summary>
        protected SimpleButton btn_OK;
        ///<summary>撤消过帐</summary>
        protected SimpleButton btn_UndoOK;
        ///<summary>打印</summary>
        protected SimpleButton btn_Print;
        ///<summary>其他功能</summary>
        protected PopupContainerEdit btn_Func;
        ///<summary>其他功能的弹出面板</summary>
        protected PopupContainerControl pop_Func;
        ///<summary>传送数据的弹出面板(子类放按钮)</summary>
        protected PopupContainerControl pop_Send;
        ///<summary>查看事件</summary>
        private SimpleButton btn_ViewEvent;

        #endregion

        ///<summary>设计器建立的只读编辑控件与栏位(不随单据状态改变)</summary>
        private readonly List<object> fixedReadOnly = new List<object>();
        ///<summary>表身开窗回填中</summary>
        private bool filling = false;
        ///<summary>表身事件已挂上</summary>
        private bool rowEventsAttached = false;
        ///<summary>尺码栏位标题所用的尺码组</summary>
        private object captionSizeGroupID = null;

        ///<summary>构造函数:建立设计器可见的基础控件</summary>
        public FormBillEdit()
        {
            // Only the shared frame is built here: the binding sources, the head panel and the
            // bottom button bar. The grid and the code, status and barcode editors stay null until
            // the subclass assigns them, and most later uses check them for null.
            bsMain = new BindingSource();
            bsDetail = new BindingSource();
            panelHead = new PanelControl();
            panelControl2 = new PanelControl();
            btn_OK = new SimpleButton();
            btn_UndoOK = new SimpleButton();
            btn_Print = new SimpleButton();
            btn_Func = new PopupContainerEdit();
            pop_Func = new PopupContainerControl();
            pop_Send = new PopupContainerControl();
            btn_ViewEvent = new SimpleButton();

            // Layout is suspended while sizes, docking and children are set. It is resumed with
            // false, so no layout pass runs at this point.
            SuspendLayout();
            panelHead.Name = "panelHead";
            panelHead.Dock = DockStyle.Top;
            panelHead.Size = new Size(1016, 74);

            btn_OK.Name = "btn_OK";
            btn_OK.Text = "过帐";
            btn_OK.Location = new Point(23, 11);
            btn_OK.Size = new Size(87, 23);
            btn_UndoOK.Name = "btn_UndoOK";
            btn_UndoOK.Text = "撤消过帐";
            btn_UndoOK.Location = new Point(116, 11);
            btn_UndoOK.Size = new Size(87, 23);
            btn_Print.Name = "btn_Print";
            btn_Print.Text = "打印";
            btn_Print.Location = new Point(209, 11);
            btn_Print.Size = new Size(87, 23);

            btn_ViewEvent.Name = "btn_ViewEvent";
            btn_ViewEvent.Text = "查看事件";
            btn_ViewEvent.Dock = DockStyle.Top;
            btn_ViewEvent.Size = new Size(100, 25);
            pop_Func.Name = "pop_Func";
            pop_Func.Size = new Size(100, 30);
            pop_Func.Controls.Add(btn_ViewEvent);
            pop_Send.Name = "pop_Send";
            pop_Send.Size = new Size(100, 30);

            btn_Func.Name = "btn_Func";
            btn_Func.Location = new Point(302, 10);
            btn_Func.Size = new Size(85, 24);
            btn_Func.TabStop = false;
            // One glyph button with the text editor hidden makes the popup edit act as a drop-down
            // button that opens pop_Func.
            btn_Func.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "其他功能", -1, true, true, false, DevExpress.Utils.HorzAlignment.Center, null) });
            btn_Func.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            btn_Func.Properties.PopupControl = pop_Func;

            panelControl2.Name = "panelControl2";
            panelControl2.Dock = DockStyle.Bottom;
            panelControl2.Size = new Size(1016, 40);
            panelControl2.Controls.Add(btn_OK);
            panelControl2.Controls.Add(btn_UndoOK);
            panelControl2.Controls.Add(btn_Print);
            panelControl2.Controls.Add(btn_Func);

            ClientSize = new Size(1016, 517);
            // panelHead docks to the top and panelControl2 to the bottom, so the subclass's grid
            // can fill the space between them.
            Controls.Add(panelHead);
            Controls.Add(panelControl2);
            Controls.Add(pop_Func);
            Controls.Add(pop_Send);
            ResumeLayout(false);

            // Only the buttons built here are wired in the constructor. The data and editor events
            // are attached in InitData, once the subclass has set its controls and data set.
            btn_OK.Click += new EventHandler(btn_OK_Click);
            btn_UndoOK.Click += new EventHandler(btn_UndoOK_Click);
            btn_Print.Click += new EventHandler(btn_Print_Click);
            btn_ViewEvent.Click += new EventHandler(btn_ViewEvent_Click);
        }

        #region 初始化

        ///<summary>
        /// 基础初始化:子类已设定ds、表名与bsDetail.DataMember。建立数据访问、绑定、尺码栏位与事件。
        ///</summary>
        public override void InitData()
        {
            // The data access object is created only when none exists yet, so a subclass that
            // already supplied da keeps its own.
            if (da == null)
            {
                da = User.RemotingFactory.CreatePDataAccess();
            }
            // The relation name the subclass put in bsDetail.DataMember is read first and set
            // again after DataSource is bound to bsMain. bsDetail then lists only the detail rows
            // related to the header row at bsMain.Current.
            string relation = bsDetail.DataMember;
            bsMain.DataSource = ds;
            bsMain.DataMember = MainTableName;
            bsDetail.DataSource = bsMain;
            bsDetail.DataMember = relation;
            if (gc_DetailControl != null)
            {
                gc_DetailControl.DataSource = bsDetail;
            }
            // These arrays are handed to the base form. A form without a detail view passes an
            // empty array rather than null.
            BindingSourceObjs = new object[] { bsMain, bsDetail };
            GridViewObjs = gv_DetailControl == null ? new object[0] : new object[] { gv_DetailControl };
            // A subclass may set SheetName itself. Otherwise it is built from the code and the
            // name, e.g. SheetCode "40110" gives "40110、" followed by the name.
            if (string.IsNullOrEmpty(SheetName))
            {
                SheetName = SheetCode + "、" + SheetNameNoCode;
            }
            Text = SheetName;

            // The F columns added here are not read-only, so RememberFixedReadOnly does not record
            // them and they follow the bill's edit state.
            AddSizeBand();
            RememberFixedReadOnly();

            // Detail column changes drive the lookup fill-in. Header column changes go to the
            // inherited GridColumnChanged handler.
            ds.Tables[DetailTableName].ColumnChanged += new DataColumnChangeEventHandler(DetailColumnChanged);
            ds.Tables[MainTableName].ColumnChanged += new DataColumnChangeEventHandler(GridColumnChanged);
            // Row events are attached through AddAllTableRowEvents, so rowEventsAttached records
            // the subscription and later Remove/Add pairs never subscribe twice.
            AddAllTableRowEvents();
            // PositionChanged loads details when another bill becomes current. CurrentChanged on
            // bsDetail refreshes the size captions for the current detail row.
            bsMain.PositionChanged += new EventHandler(bsMain_PositionChanged);
            bsDetail.CurrentChanged += new EventHandler(bsDetail_CurrentChanged);
            if (txt_SheetCodeControl != null)
            {
                txt_SheetCodeControl.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(txt_SheetCodeControl_ButtonClick);
            }
            if (icbe_StatusControl != null)
            {
                icbe_StatusControl.EditValueChanged += new EventHandler(icbe_StatusControl_EditValueChanged);
            }
            if (txt_BarCodeControl != null)
            {
                txt_BarCodeControl.KeyDown += new KeyEventHandler(txt_BarCodeControl_KeyDown);
            }
        }

        ///<summary>在表身视图的SizeBandShowIndex位置加入尺码栏位F1..F20</summary>
        private void AddSizeBand()
        {
            // The size band needs a banded view and a non-negative SizeBandShowIndex. For a plain
            // GridView or an index of -1 nothing is added.
            BandedGridView view = gv_DetailControl as BandedGridView;
            if (view == null || SizeBandShowIndex < 0)
            {
                return;
            }
            DataTable detail = ds.Tables[DetailTableName];
            GridBand band = new GridBand();
            band.Name = "gridBandSize";
            band.Caption = "尺码";
            band.Visible = true;
            List<BandedGridColumn> columns = new List<BandedGridColumn>();
            for (int i = 1; i <= 20; i++)
            {
                string field = "F" + i;
                // A column is created only for an F field that the detail table has and the view
                // does not already define. With F1..F12 in the table and none in the view, twelve
                // columns of width 40 are added.
                if (!detail.Columns.Contains(field) || view.Columns[field] != null)
                {
                    continue;
                }
                BandedGridColumn col = new BandedGridColumn();
                col.Name = "colSize" + field;
                col.FieldName = field;
                col.Caption = i.ToString();
                col.Width = 40;
                col.Visible = true;
                columns.Add(col);
                band.Columns.Add(col);
            }
            // If the table has no F columns, or every one already exists in the view, the empty
            // band is dropped.
            if (columns.Count == 0)
            {
                return;
            }
            view.Columns.AddRange(columns.ToArray());
            // The insert index is clamped to the band count. A SizeBandShowIndex of 10 on a view
            // with 4 bands places the band last, at index 4.
            int index = Math.Min(SizeBandShowIndex, view.Bands.Count);
            ((System.Collections.IList)view.Bands).Insert(index, band);
            // The width is set after insertion to fit the columns, e.g. 12 columns give 480.
            band.Width = 40 * columns.Count;
        }

        ///<summary>表身当前行(或其尺码组)改变:尺码栏位标题取该行尺码组的尺码名称(N1..N20),没有名称的用序号</summary>
        private void bsDetail_CurrentChanged(object sender, EventArgs e)
        {
            // Captions are reloaded only when the row's size group differs from the one last
            // shown, so moving between rows of the same group runs no query.
            DataRowView drv = bsDetail.Current as DataRowView;
            if (gv_DetailControl == null || SizeBandShowIndex < 0 || drv == null || object.Equals(drv["SizeGroupID"], captionSizeGroupID))
            {
                return;
            }
            captionSizeGroupID = drv["SizeGroupID"];
            Hashtable parameters = new Hashtable();
            parameters["@GroupID"] = captionSizeGroupID;
            // In the size group row, the columns N1..N20 hold the names for size positions 1..20.
            DataTable names = da.DataSetLoad(User.HostName, "Size", "select * from View_ArchiveGoodsSizeGroup where GroupID = @GroupID", parameters).Tables[0];
            for (int i = 1; i <= 20; i++)
            {
                GridColumn col = gv_DetailControl.Columns["F" + i];
                if (col != null)
                {
                    // A missing group row or a null name falls back to the position number, e.g.
                    // F3 shows "3" when N3 is null.
                    col.Caption = names.Rows.Count > 0 && names.Rows[0]["N" + i] != DBNull.Value ? names.Rows[0]["N" + i].ToString() : i.ToString();
                }
            }
        }

        ///<summary>记下设计器已设为只读的表头编辑控件与表身栏位,状态改变时不动它们</summary>
        private void RememberFixedReadOnly()
        {
            // Only direct children of panelHead are scanned. SetControlEditStatus scans the same
            // collection, so editors nested deeper are neither recorded here nor switched later.
            foreach (Control control in panelHead.Controls)
            {
                BaseEdit edit = control as BaseEdit;
                if (edit != null && edit.Properties != null && edit.Properties.ReadOnly)
                {
                    fixedReadOnly.Add(edit);
                }
            }
            if (gv_DetailControl != null)
            {
                // Columns that are read-only at this point, including any the subclass set before
                // InitData, stay read-only whatever the bill status.
                foreach (GridColumn col in gv_DetailControl.Columns)
                {
                    if (col.OptionsColumn.ReadOnly)
                    {
                        fixedReadOnly.Add(col);
                    }
                }
            }
        }

        ///<summary>载入后:按单据状态设定控件</summary>
        public override void LoadForm()
        {
            // The edit state is applied to whatever bill is current after loading. Focus then goes
            // to the bill code editor, whose button opens the bill list.
            SetControlStatus();
            if (txt_SheetCodeControl != null)
            {
                txt_SheetCodeControl.Focus();
            }
        }

        #endregion

        #region 读取

        ///<summary>按单据ID读取:SQL样板中的{0}(或'{0}')换为参数@SheetID,单据ID作为参数值传入</summary>
        private DataSet LoadBySheetID(string tableName, string sqlFormat, string sheetId)
        {
            // The bill ID is always sent as a parameter. A null ID is sent as an empty string.
            Hashtable parameters = new Hashtable();
            parameters["@SheetID"] = sheetId ?? "";
            // Quotes around {0} are removed before formatting. A template "... where SheetID =
            // '{0}'" therefore becomes "... where SheetID = @SheetID", and the ID travels only in
            // the parameter.
            return da.DataSetLoad(User.HostName, tableName, string.Format(sqlFormat.Replace("'{0}'", "{0}"), "@SheetID"), parameters);
        }

        ///<summary>读取表头(清空数据集)与表身</summary>
        protected void ReadHeader(string sheetId)
        {
            // Row events are detached during Clear and Merge so DetailRowChanged does not
            // recompute header totals row by row. The finally block reattaches them even when the
            // load throws.
            RemoveAllTableRowEvents();
            try
            {
                // Clear empties the header and detail tables alike, so afterwards only the
                // requested bill is held.
                ds.Clear();
                ds.Merge(LoadBySheetID(MainTableName, SheetSQLFormat, sheetId));
                // AcceptChanges marks the loaded header as unchanged, so it does not count as a
                // pending edit.
                ds.Tables[MainTableName].AcceptChanges();
            }
            finally
            {
                AddAllTableRowEvents();
            }
            // Details are loaded after the header so the relation finds its parent row.
            // SetControlStatus then reflects the freshly read StatusID.
            ReadDetail(sheetId);
            SetControlStatus();
        }

        ///<summary>读取当前表头的表身(新增的表头或已读过的单据不再读取)</summary>
        protected void ReadDetail()
        {
            DataRowView drv = bsMain.Current as DataRowView;
            // A header that was added locally has no stored detail yet, so nothing is read for it.
            if (drv == null || drv.Row.RowState == DataRowState.Added)
            {
                return;
            }
            string sheetId = drv["SheetID"].ToString();
            // Details are read only when the data set holds none for this bill, so unsaved line
            // edits of a bill survive moving away and back. A bill with no detail lines at all is
            // queried again each time it becomes current.
            if (ds.Tables[DetailTableName].Select("SheetID = '" + sheetId.Replace("'", "''") + "'").Length == 0)
            {
                ReadDetail(sheetId);
            }
        }

        ///<summary>重新读取该单据的表身,读到的行为未修改状态</summary>
        protected void ReadDetail(string sheetId)
        {
            DataTable detail = ds.Tables[DetailTableName];
            // Quotes are doubled only for the DataTable.Select filter; the query itself receives
            // the raw ID as a parameter.
            string id = (sheetId ?? "").Replace("'", "''");
            // The query runs before anything is touched, so a failing load leaves the existing
            // rows and handlers as they were.
            DataSet loaded = LoadBySheetID(DetailTableName, DetailSQLFormat, sheetId);
            RemoveAllTableRowEvents();
            // The grid is detached while rows are removed and merged. It is then reattached to its
            // previous source, or to bsDetail if it had none.
            object gridSource = gc_DetailControl == null ? null : gc_DetailControl.DataSource;
            if (gc_DetailControl != null)
            {
                gc_DetailControl.DataSource = null;
            }
            try
            {
                // Existing rows of this bill are removed outright rather than deleted, so
                // discarded local edits never turn into pending deletes.
                foreach (DataRow row in detail.Select("SheetID = '" + id + "'"))
                {
                    detail.Rows.Remove(row);
                }
                ds.Merge(loaded);
                // Only this bill's rows are accepted and marked Unchanged; pending edits of other
                // bills in the data set keep their state.
                foreach (DataRow row in detail.Select("SheetID = '" + id + "'"))
                {
                    row.AcceptChanges();
                }
            }
            finally
            {
                if (gc_DetailControl != null)
                {
                    gc_DetailControl.DataSource = gridSource ?? bsDetail;
                }
                AddAllTableRowEvents();
            }
        }

        ///<summary>表头移动:读表身并按状态设定控件</summary>
        private void bsMain_PositionChanged(object sender, EventArgs e)
        {
            // 清空时(位置-1)不处理:Mono在此时读取Current会使BindingSource之后停在-1
            if (bsMain.Position < 0 || bsMain.Count == 0)
            {
                return;
            }
            // ReadDetail loads rows only for a stored bill whose details are not yet held. The
            // edit state is then reapplied for the new current bill.
            ReadDetail();
            SetControlStatus();
        }

        #endregion

        #region 明细

        ///<summary>
        /// 新建单据(子类可覆盖):表头为空时加一行活动表头(SheetID为-1,制单人、日期取当前用户),再加一行空白明细
        ///</summary>
        public override bool NewSheet()
        {
            try
            {
                DataTable main = ds.Tables[MainTableName];
                // When a header row already exists, no bill is created and true is returned.
                // Refresh and Copy therefore clear the data set before calling this.
                if (main.Rows.Count > 0)
                {
                    return true;
                }
                DataRow row = main.NewRow();
                // SheetID -1 marks a bill that has no number yet; CreateNewSheet later replaces it
                // and moves the detail lines to the new ID. StatusID 0 is the status that posting,
                // Delete and Save's event logging act on.
                SetIfExists(row, "SheetID", -1);
                SetIfExists(row, "SheetCode", "");
                SetIfExists(row, "SheetDate", User.DDate);
                SetIfExists(row, "PeriodDate", User.DDate);
                SetIfExists(row, "AccDate", DBNull.Value);
                SetIfExists(row, "MakerID", User.UserID);
                SetIfExists(row, "MakerName", User.UserName);
                SetIfExists(row, "AuditorID", -1);
                SetIfExists(row, "AuditorName", "");
                SetIfExists(row, "SheetLocID", User.LocationID);
                SetIfExists(row, "StatusID", 0);
                // The link, store and total columns start at 0 rather than null whenever the table
                // has them.
                foreach (string name in new string[] { "RelID", "StoID", "SaleTypeID", "Quantity", "Amount" })
                {
                    SetIfExists(row, name, 0);
                }
                // Non-null columns still empty get their type's zero, so Rows.Add does not fail
                // their null constraint. Computed columns are skipped because they cannot be
                // assigned.
                foreach (DataColumn col in main.Columns)
                {
                    if (!col.AllowDBNull && col.Expression == "" && row[col] == DBNull.Value)
                    {
                        row[col] = ZeroValue(col.DataType);
                    }
                }
                main.Rows.Add(row);
                // The new bill starts with one blank detail line keyed to SheetID -1.
                AddNewDetail();
                return true;
            }
            catch (Exception ex)
            {
                error.ShowErrorMessage(ex.Message, Name, "NewSheet");
                return false;
            }
        }

        ///<summary>表中有该栏位时写入</summary>
        private static void SetIfExists(DataRow row, string column, object value)
        {
            // Read-only and expression columns are skipped because assigning them throws. Unknown
            // columns are ignored, so the same defaults work for tables with different columns.
            if (row.Table.Columns.Contains(column) && !row.Table.Columns[column].ReadOnly && row.Table.Columns[column].Expression == "")
            {
                row[column] = value;
            }
        }

        ///<summary>在当前单据加一行空白明细(款、颜色为0),bsDetail移到新行</summary>
        protected bool AddNewDetail()
        {
            try
            {
                DataRowView drv = bsMain.Current as DataRowView;
                if (drv == null)
                {
                    return false;
                }
                DataTable detail = ds.Tables[DetailTableName];
                DataRow row = detail.NewRow();
                string sheetId = drv["SheetID"].ToString();
                row["SheetID"] = drv["SheetID"];
                foreach (string name in new string[] { "DetailID", "ShowOrder" })
                {
                    if (detail.Columns.Contains(name))
                    {
                        // DetailID and ShowOrder are each one more than the largest value in this
                        // bill. With existing values 1, 2 and 5 the new line gets 6, and the first
                        // line of a bill gets 1.
                        object max = detail.Compute("max(" + name + ")", "SheetID = " + sheetId);
                        row[name] = (max == DBNull.Value ? 0 : Convert.ToInt32(max)) + 1;
                    }
                }
                // Style and color 0 mark a blank line. The barcode handler reuses such a line, and
                // FillGoodsColorInfo does nothing while either is 0.
                foreach (string name in new string[] { "GoodsGroupID", "ColorID" })
                {
                    if (detail.Columns.Contains(name))
                    {
                        row[name] = 0;
                    }
                }
                // The line takes the header's RelID when it is created. DetailColumnChanged copies
                // it again after a lookup, because the header may have changed since.
                if (detail.Columns.Contains("RelID") && drv.Row.Table.Columns.Contains("RelID"))
                {
                    row["RelID"] = drv["RelID"];
                }
                foreach (DataColumn col in detail.Columns)
                {
                    // 不允许为空又没有默认值的栏位给类型的零值
                    if (!col.AllowDBNull && col.Expression == "" && row[col] == DBNull.Value)
                    {
                        row[col] = ZeroValue(col.DataType);
                    }
                }
                detail.Rows.Add(row);
                // bsDetail lists only the current bill's rows, in its own order, so the new row's
                // position is found by scanning rather than assumed to be last.
                for (int i = 0; i < bsDetail.Count; i++)
                {
                    DataRowView item = bsDetail[i] as DataRowView;
                    if (item != null && item.Row == row)
                    {
                        bsDetail.Position = i;
                        break;
                    }
                }
                // Focus moves to GridFirstEditFieldName only when that column exists in the view.
                if (gv_DetailControl != null && !string.IsNullOrEmpty(GridFirstEditFieldName) && gv_DetailControl.Columns[GridFirstEditFieldName] != null)
                {
                    gv_DetailControl.FocusedColumn = gv_DetailControl.Columns[GridFirstEditFieldName];
                }
                return true;
            }
            catch (Exception ex)
            {
                error.ShowErrorMessage(ex.Message, Name, "AddNewDetail");
                return false;
            }
        }

        ///<summary>类型的零值</summary>
        private static object ZeroValue(Type type)
        {
            // DateTime gets the current time rather than a minimum value. Other types are
            // converted from the integer 0, so decimal gives 0m and int gives 0. A type with no
            // conversion from int throws InvalidCastException.
            if (type == typeof(string))
            {
                return "";
            }
            if (type == typeof(bool))
            {
                return false;
            }
            if (type == typeof(DateTime))
            {
                return DateTime.Now;
            }
            return Convert.ChangeType(0, type);
        }

        ///<summary>保存前检查;退货类单据(IsShowStoWarning)提示超出仓库库存的明细,只提示不阻止保存</summary>
        public override bool CheckData()
        {
            // The base checks run first. The stock warning only shows a message, so CheckData
            // still returns true after it.
            if (!base.CheckData())
            {
                return false;
            }
            if (IsShowStoWarning)
            {
                ShowStoWarning();
            }
            return true;
        }

        ///<summary>当前单据各款色的数量与表头仓库的库存比较,超出的列出提示</summary>
        private void ShowStoWarning()
        {
            DataRowView drv = bsMain.Current as DataRowView;
            // No comparison is made when the store is null, 0 or negative.
            if (drv == null || drv[StoIDFieldName] == DBNull.Value || Convert.ToInt32(drv[StoIDFieldName]) <= 0)
            {
                return;
            }
            Hashtable parameters = new Hashtable();
            parameters["@StoID"] = Convert.ToInt32(drv[StoIDFieldName]);
            // Stock for every style and color in the store is read in one query and keyed as
            // "style,color", e.g. "15,3".
            DataTable stock = da.DataSetLoad(User.HostName, "Stock", "select GoodsGroupID, ColorID, BalQuantity from View_GoodsColorInfo where StoID = @StoID", parameters).Tables[0];
            Dictionary<string, decimal> balance = new Dictionary<string, decimal>();
            foreach (DataRow row in stock.Rows)
            {
                balance[row["GoodsGroupID"] + "," + row["ColorID"]] = Convert.ToDecimal(row["BalQuantity"]);
            }
            Dictionary<string, decimal> quantity = new Dictionary<string, decimal>();
            Dictionary<string, string> names = new Dictionary<string, string>();
            // Quantities of lines with the same style and color are added up, so two lines of 15,3
            // with 4 and 6 are compared as 10 against the stock. The key's label comes from the
            // last of those lines.
            foreach (DataRow row in ds.Tables[DetailTableName].Select("SheetID = " + drv["SheetID"], "ShowOrder"))
            {
                string key = row["GoodsGroupID"] + "," + row["ColorID"];
                decimal q;
                quantity.TryGetValue(key, out q);
                quantity[key] = q + (row["Quantity"] == DBNull.Value ? 0 : Convert.ToDecimal(row["Quantity"]));
                names[key] = row["HelpCode"] + " " + row["ColorName"];
            }
            string message = "";
            foreach (KeyValuePair<string, decimal> q in quantity)
            {
                decimal b;
                // A style and color with no stock row counts as a balance of 0, so any positive
                // quantity of it is listed.
                balance.TryGetValue(q.Key, out b);
                if (q.Value > b)
                {
                    message += "\n" + names[q.Key] + ":数量" + q.Value.ToString("0.##") + ",库存" + b.ToString("0.##");
                }
            }
            if (message != "")
            {
                MessageBox.Show("以下商品超出仓库库存:" + message, "库存提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        ///<summary>
        /// 合并当前单据中keys相同的明细:sumCols加到第一行,其余行删除。
        ///</summary>
        protected void MergeRepeatDetail(string[] keys, string[] sumCols)
        {
            DataRowView drv = bsMain.Current as DataRowView;
            if (drv == null)
            {
                return;
            }
            DataTable detail = ds.Tables[DetailTableName];
            Dictionary<string, DataRow> first = new Dictionary<string, DataRow>();
            List<DataRow> merged = new List<DataRow>();
            // Rows are taken in ShowOrder, so the line with the lowest ShowOrder for each key
            // receives the totals.
            foreach (DataRow row in detail.Select("SheetID = " + drv["SheetID"], "ShowOrder"))
            {
                string key = "";
                bool hasKey = true;
                foreach (string k in keys)
                {
                    // A null in any key column leaves the row out of merging altogether.
                    if (row[k] == DBNull.Value)
                    {
                        hasKey = false;
                    }
                    key += row[k].ToString() + "\u0001";
                }
                if (!hasKey)
                {
                    continue;
                }
                DataRow target;
                if (!first.TryGetValue(key, out target))
                {
                    first[key] = row;
                    continue;
                }
                // Sum columns missing from the table, or null in the duplicate, are skipped. A
                // null in the kept row counts as 0, so adding 5 to it gives 5.
                foreach (string col in sumCols)
                {
                    if (!detail.Columns.Contains(col) || row[col] == DBNull.Value)
                    {
                        continue;
                    }
                    decimal sum = (target[col] == DBNull.Value ? 0m : Convert.ToDecimal(target[col])) + Convert.ToDecimal(row[col]);
                    target[col] = sum;
                }
                merged.Add(row);
            }
            // Duplicates are deleted only after all sums are applied. Each Delete raises
            // RowDeleted, which updates the header totals while row events are attached.
            foreach (DataRow row in merged)
            {
                row.Delete();
            }
        }

        ///<summary>表身栏位修改:开窗栏位按输入查找资料并回填</summary>
        private void DetailColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // The filling flag blocks re-entry: Fill writes other columns of the same row, and
            // each of those writes would raise this handler again.
            if (filling || e.Column == null)
            {
                return;
            }
            SelectDataInfo sdi;
            // Only columns registered in dictSMI start a lookup.
            if (!dictSMI.TryGetValue(e.Column.ColumnName, out sdi) || sdi == null)
            {
                return;
            }
            string input = e.Row[e.Column].ToString();
            // Clearing a cell, or entering only blanks, does not start a search.
            if (input.Trim() == "")
            {
                return;
            }
            filling = true;
            try
            {
                // A null result from Fill means nothing matched the input, and the row keeps what
                // was typed.
                if (sdi.Fill(e.Row, input) == null)
                {
                    MessageBox.Show("没有找到[" + input + "]的资料！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // 明细的供应商取输入时表头的供应商(开窗时的空白行建立时表头还没有供应商)
                    DataRowView drv = bsMain.Current as DataRowView;
                    if (drv != null && e.Row.Table.Columns.Contains("RelID") && drv.Row.Table.Columns.Contains("RelID"))
                    {
                        e.Row["RelID"] = drv["RelID"];
                    }
                    FillGoodsColorInfo(e.Row, drv);
                    // The captions are refreshed directly, because the size group of the current
                    // row may just have been filled without the current row changing.
                    bsDetail_CurrentChanged(bsDetail, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                error.ShowErrorMessage(ex.Message, Name, "DetailColumnChanged");
            }
            finally
            {
                filling = false;
            }
        }

        ///<summary>
        /// 款与颜色都已输入时,按表头仓库从View_GoodsColorInfo取采购价、折扣、零售价、库存、可调数量与成本价写入明细(表中有的栏位);
        /// 表头没有供应商又不要求供应商(批量单据)时,明细的供应商取商品的供应商(View_ArchiveGoods)
        ///</summary>
        private void FillGoodsColorInfo(DataRow line, DataRowView drv)
        {
            // Nothing is looked up until both style and color are non-zero, so entering only the
            // style leaves the line without prices.
            if (drv == null || line["GoodsGroupID"].ToString() == "0" || line["ColorID"].ToString() == "0")
            {
                return;
            }
            Hashtable parameters = new Hashtable();
            parameters["@StoID"] = drv[StoIDFieldName];
            parameters["@GoodsGroupID"] = line["GoodsGroupID"];
            parameters["@ColorID"] = line["ColorID"];
            // The left join keeps the style row even when the store has no record of it. The price
            // and stock columns then come back null and are not written.
            DataTable goods = da.DataSetLoad(User.HostName, "Goods", "select gci.BuyPrice, gci.BuyDiscount, gci.Price, gci.BalQuantity, gci.AdjBalQuantity, gci.BalPrice BalCostPrice, v.RelID, v.RelName "
                + "from View_ArchiveGoods v left join View_GoodsColorInfo gci on gci.GoodsGroupID = v.GoodsGroupID and gci.ColorID = v.ColorID and gci.StoID = @StoID "
                + "where v.GoodsGroupID = @GoodsGroupID and v.ColorID = @ColorID", parameters).Tables[0];
            // The goods' supplier replaces the line's RelID only when the header RelID is 0 and
            // SheetMastField does not list RelID as required. Otherwise columns whose names start
            // with Rel are skipped.
            bool goodsSupplier = drv["RelID"].ToString() == "0" && !SheetMastField.Contains("RelID");
            foreach (DataColumn col in goods.Columns)
            {
                // Null values are skipped, so the line keeps its own values where the view has
                // none. BalPrice is returned as BalCostPrice to match a detail column of that
                // name.
                if (goods.Rows.Count > 0 && goods.Rows[0][col] != DBNull.Value && (goodsSupplier || !col.ColumnName.StartsWith("Rel")))
                {
                    SetIfExists(line, col.ColumnName, goods.Rows[0][col]);
                }
            }
        }

        ///<summary>表身行修改或删除:活动单据把汇总栏位写到表头</summary>
        private void DetailRowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Commit and Rollback come from AcceptChanges and RejectChanges, which change no
            // values, so the totals are not recomputed for them.
            if (e.Action == DataRowAction.Commit || e.Action == DataRowAction.Rollback)
            {
                return;
            }
            DataRowView drv = bsMain.Current as DataRowView;
            // Totals are written only for a bill with StatusID 0, so posted bills keep their
            // stored totals when their details are reloaded.
            if (drv == null || drv["StatusID"].ToString() != "0" || string.IsNullOrEmpty(SheetSumFieldFormat))
            {
                return;
            }
            // The base SumToParent writes each detail sum named in SheetSumFieldFormat into the
            // current header row.
            SumToParent(ds, bsMain, MainTableName, SheetSumFieldFormat);
        }

        ///<summary>移除表身行事件(批量处理前)</summary>
        public override void RemoveAllTableRowEvents()
        {
            // The flag makes removal a no-op when nothing is attached, so repeated Remove/Add
            // pairs leave at most one subscription.
            if (ds == null || !rowEventsAttached)
            {
                return;
            }
            ds.Tables[DetailTableName].RowChanged -= DetailRowChanged;
            ds.Tables[DetailTableName].RowDeleted -= DetailRowChanged;
            rowEventsAttached = false;
        }

        ///<summary>恢复表身行事件</summary>
        public override void AddAllTableRowEvents()
        {
            if (ds == null || rowEventsAttached)
            {
                return;
            }
            // RowDeleted uses the same handler, so deleting a line also updates the header totals.
            ds.Tables[DetailTableName].RowChanged += DetailRowChanged;
            ds.Tables[DetailTableName].RowDeleted += DetailRowChanged;
            rowEventsAttached = true;
        }

        ///<summary>条码输入后回车:按条码找到款、颜色与尺码,数量加1</summary>
        private void txt_BarCodeControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }
            string code = txt_BarCodeControl.Text.Trim();
            if (code == "")
            {
                return;
            }
            DataRowView drv = bsMain.Current as DataRowView;
            // A scan needs the same edit right as manual entry; a bill that cannot be edited
            // ignores it.
            if (drv == null || !GetEdit(Convert.ToInt32(drv["StatusID"]), SheetCode + "999"))
            {
                return;
            }
            // The query has no WHERE clause. Every code row is read, and the match is made locally
            // against either BarCode or GCodeCode.
            DataTable codes = da.DataSetLoad(User.HostName, "Goods",
                "select FGT_GoodsCode.BarCode, FGT_GoodsCode.GCodeCode, FGT_Goods.GoodsGroupID, View_ArchiveGoods.ColorID, FGR_GoodsGroupSize.ShowOrder SizeIndex, " +
                "FGT_GoodsGroup.GoodsGroupCode, FGT_GoodsGroup.GoodsGroupName, FGT_GoodsGroup.HelpCode, FGT_GoodsGroup.Unit, FGT_GoodsGroup.GSizeGID SizeGroupID, " +
                "FGD_GoodsColor.HelpCode ColorHelpCode, FGD_GoodsColor.Name ColorName " +
                "from FGT_GoodsCode left join FGT_Goods on FGT_Goods.GoodsID=FGT_GoodsCode.GoodsID " +
                "left join View_ArchiveGoods on View_ArchiveGoods.GoodsID=FGT_GoodsCode.GoodsID " +
                "left join FGT_GoodsGroup on FGT_GoodsGroup.GoodsGroupID=FGT_Goods.GoodsGroupID " +
                "left join FGD_GoodsColor on FGD_GoodsColor.ID=View_ArchiveGoods.ColorID " +
                "left join FGR_GoodsGroupSize on FGR_GoodsGroupSize.GroupID=FGT_GoodsGroup.GSizeGID and FGR_GoodsGroupSize.SizeID=FGT_GoodsCode.GSizeID").Tables[0];
            string text = code.Replace("'", "''");
            DataRow[] found = codes.Select("BarCode = '" + text + "' or GCodeCode = '" + text + "'");
            // A code whose size is not in its style's size group has no SizeIndex and is reported
            // as not found.
            if (found.Length == 0 || found[0]["SizeIndex"] == DBNull.Value)
            {
                MessageBox.Show("没有找到条码[" + code + "]！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DataTable detail = ds.Tables[DetailTableName];
            // An existing line of the same style and color takes the scan. Otherwise a blank line
            // with style and color 0 is reused, and one is added if none exists.
            DataRow[] lines = detail.Select("SheetID = " + drv["SheetID"] + " and GoodsGroupID = " + found[0]["GoodsGroupID"] + " and ColorID = " + found[0]["ColorID"]);
            DataRow line;
            if (lines.Length > 0)
            {
                line = lines[0];
            }
            else
            {
                DataRow[] blank = detail.Select("SheetID = " + drv["SheetID"] + " and GoodsGroupID = 0 and ColorID = 0");
                if (blank.Length == 0)
                {
                    AddNewDetail();
                    blank = detail.Select("SheetID = " + drv["SheetID"] + " and GoodsGroupID = 0 and ColorID = 0");
                }
                line = blank[0];
                // The filling flag suppresses the lookup handler while the found values are
                // written, so the style code is not looked up a second time.
                filling = true;
                try
                {
                    foreach (string name in new string[] { "GoodsGroupID", "ColorID", "GoodsGroupCode", "GoodsGroupName", "HelpCode", "Unit", "SizeGroupID", "ColorHelpCode", "ColorName" })
                    {
                        SetIfExists(line, name, found[0][name]);
                    }
                }
                finally
                {
                    filling = false;
                }
            }
            // SizeIndex is the size's ShowOrder within its group and picks the column. ShowOrder 3
            // adds 1 to F3, and a null cell counts as 0.
            string field = "F" + Convert.ToInt32(found[0]["SizeIndex"]);
            line[field] = (line[field] == DBNull.Value ? 0m : Convert.ToDecimal(line[field])) + 1;
            // The box is cleared for the next scan only after a successful add.
            txt_BarCodeControl.Text = "";
        }

        #endregion

        #region 状态与控件

        ///<summary>当前单据状态,没有单据为-1</summary>
        private int CurrentStatus()
        {
            // -1 covers no bill, an empty list and a null StatusID. It fails every status test in
            // this class: posting needs 0, undo needs 1 and printing needs 0 or more.
            if (bsMain.Position < 0 || bsMain.Count == 0)
            {
                return -1;
            }
            DataRowView drv = bsMain.Current as DataRowView;
            if (drv == null || drv["StatusID"] == DBNull.Value)
            {
                return -1;
            }
            return Convert.ToInt32(drv["StatusID"]);
        }

        ///<summary>按单据状态与权限设定编辑状态、按钮与工具栏</summary>
        private void SetControlStatus()
        {
            int status = CurrentStatus();
            // Permission codes are SheetCode plus a suffix: 999 for GetEdit, 001 for posting, 002
            // for undoing a post and 005 for printing. For SheetCode 40110, posting needs
            // 40110001.
            bool canedit = GetEdit(status, SheetCode + "999");
            SetControlEditStatus(canedit);
            // Posting is enabled only at status 0 and undo only at status 1. Any other value, such
            // as 4 or 5, disables both.
            btn_OK.Enabled = status == 0 && PermissionManage.Permission(SheetCode + "001", false);
            btn_UndoOK.Enabled = status == 1 && PermissionManage.Permission(SheetCode + "002", false);
            btn_Print.Enabled = status >= 0 && PermissionManage.Permission(SheetCode + "005", false);
            SetBarTool();
        }

        ///<summary>状态改变</summary>
        private void icbe_StatusControl_EditValueChanged(object sender, EventArgs e)
        {
            SetControlStatus();
        }

        ///<summary>设定表头绑定编辑控件与表身栏位的只读(设计器设为只读的不动)</summary>
        protected virtual void SetControlEditStatus(bool canedit)
        {
            foreach (Control control in panelHead.Controls)
            {
                BaseEdit edit = control as BaseEdit;
                // The code, status and barcode editors and unbound editors are never switched
                // here. The barcode box is enabled or disabled below instead.
                if (edit == null || edit == txt_SheetCodeControl || edit == icbe_StatusControl || edit == txt_BarCodeControl
                    || edit.DataBindings.Count == 0 || fixedReadOnly.Contains(edit) || edit.Properties == null)
                {
                    continue;
                }
                edit.Properties.ReadOnly = !canedit;
            }
            if (txt_BarCodeControl != null)
            {
                txt_BarCodeControl.Enabled = canedit;
            }
            if (gv_DetailControl != null)
            {
                foreach (GridColumn col in gv_DetailControl.Columns)
                {
                    if (!fixedReadOnly.Contains(col))
                    {
                        col.OptionsColumn.ReadOnly = !canedit;
                    }
                }
            }
        }

        ///<summary>工具栏:可编辑时才有保存、新增、删除</summary>
        public override void SetBarTool()
        {
            bool canedit = GetEdit(CurrentStatus(), SheetCode + "999");
            // Navigation and Search are always present. Save, Add and Delete appear only when the
            // bill is editable, Print only with permission 005 and Refresh only with 999.
            string buttons = "Help,Table,Exit,First,Previous,Next,Last,Search";
            if (canedit)
            {
                buttons += ",Save,Add,Delete";
            }
            if (PermissionManage.Permission(SheetCode + "005", false))
            {
                buttons += ",Print";
            }
            if (PermissionManage.Permission(SheetCode + "999", false))
            {
                buttons += ",Refresh";
            }
            SetButton(buttons);
        }

        ///<summary>检查必须填写的表头栏位(SheetMastField),未填时提示</summary>
        protected bool SheetFieldCheck()
        {
            DataRowView drv = bsMain.Current as DataRowView;
            if (drv == null)
            {
                return false;
            }
            // Items are split on commas or semicolons, then on '|'. "StoID|仓库" checks StoID and
            // names it 仓库 in the message; an item without '|' uses the field name.
            foreach (string item in (SheetMastField ?? "").Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = item.Split('|');
                string field = parts[0].Trim();
                string caption = parts.Length > 1 ? parts[1] : field;
                // Fields that are not in the header table are skipped rather than reported.
                if (!drv.Row.Table.Columns.Contains(field))
                {
                    continue;
                }
                string value = drv[field].ToString().Trim();
                // Empty, "0" and "-1" all count as unfilled, which matches the 0 and -1 defaults
                // written by NewSheet. The first unfilled field ends the check.
                if (value == "" || value == "0" || value == "-1")
                {
                    MessageBox.Show(caption + "不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            return true;
        }

        ///<summary>过帐前的检查(子类先查,再调用本方法)</summary>
        protected virtual bool CheckOK()
        {
            return SheetFieldCheck();
        }

        ///<summary>过帐成功后调用</summary>
        protected virtual void PostFinshBill()
        {
        }

        ///<summary>撤消过帐前调用,返回非null时为阻止撤消的提示</summary>
        protected virtual string CheckDeleteBill()
        {
            return null;
        }

        ///<summary>撤消过帐成功后调用</summary>
        protected virtual void PostFinshDeleteBill()
        {
        }

        #endregion

        #region 过帐、撤消过帐、打印

        ///<summary>过帐按钮</summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (bsMain.Current == null)
            {
                return;
            }
            if (MessageBox.Show("您确认单据过帐吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                PostSheet();
            }
        }

        ///<summary>过帐:检查、保存、记事件2、状态设为4(服务端处理为1或6)后保存并重读</summary>
        private void PostSheet()
        {
            DataRowView drv = (DataRowView)bsMain.Current;
            // The status is checked again here, after the confirmation dialog.
            if (CurrentStatus() != 0)
            {
                return;
            }
            // CheckData runs the base checks and the stock warning; CheckOK then checks the
            // required header fields.
            if (!CheckData() || !CheckOK())
            {
                return;
            }
            // The bill is saved as it stands first. If that save does not return 0, posting stops
            // before any event is logged or the status changes.
            if (Save(false) != 0)
            {
                return;
            }
            AddEvent(SheetCode, SheetNameNoCode, drv["SheetID"].ToString(), drv["SheetCode"].ToString(), 2, "");
            // Status 4 is written to the header and saved as an ordinary change. The reload
            // afterwards shows whatever status the stored bill then has.
            drv["StatusID"] = 4;
            if (drv.Row.Table.Columns.Contains("AuditorID"))
            {
                drv["AuditorID"] = User.UserID;
            }
            if (drv.Row.Table.Columns.Contains("AuditorName"))
            {
                drv["AuditorName"] = User.UserName;
            }
            // EndEdit commits the pending row edit, so the save sees the new StatusID and auditor.
            drv.EndEdit();
            // The ID is kept for the reload, because ReadHeader clears the data set.
            string sheetId = drv["SheetID"].ToString();
            int re = Save(false);
            if (re == 0)
            {
                // A successful post reloads the bill and its details from the database, then runs
                // the subclass hook.
                ReadHeader(sheetId);
                PostFinshBill();
            }
            else if (re == 2)
            {
                // A return of 2 rolls back every header change, including StatusID and the
                // auditor, so the bill shows status 0 again. Other non-zero results leave the
                // edits in place.
                ds.Tables[MainTableName].RejectChanges();
            }
            SetControlStatus();
        }

        ///<summary>撤消过帐按钮</summary>
        private void btn_UndoOK_Click(object sender, EventArgs e)
        {
            if (bsMain.Current == null)
            {
                return;
            }
            if (MessageBox.Show("您确认撤消单据过帐吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                UndoPostSheet();
            }
        }

        ///<summary>撤消过帐:CheckDeleteBill、记事件3、状态设为5(服务端处理回0)后保存并重读</summary>
        private void UndoPostSheet()
        {
            DataRowView drv = (DataRowView)bsMain.Current;
            if (CurrentStatus() != 1)
            {
                return;
            }
            // The subclass can veto the undo with a message; in that case no event is logged.
            string msg = CheckDeleteBill();
            if (msg != null)
            {
                MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            AddEvent(SheetCode, SheetNameNoCode, drv["SheetID"].ToString(), drv["SheetCode"].ToString(), 3, "");
            // Status 5 is written and saved. Unlike posting, no data check and no prior save run
            // first.
            drv["StatusID"] = 5;
            drv.EndEdit();
            string sheetId = drv["SheetID"].ToString();
            int re = Save(false);
            if (re == 0)
            {
                ReadHeader(sheetId);
                PostFinshDeleteBill();
            }
            else if (re == 2)
            {
                ds.Tables[MainTableName].RejectChanges();
            }
            SetControlStatus();
        }

        ///<summary>打印按钮</summary>
        private void btn_Print_Click(object sender, EventArgs e)
        {
            Print();
        }

        ///<summary>打印:没有未保存的修改时,取表头与打印表身交给报表预览,打印次数加1</summary>
        public override void Print()
        {
            DataRowView drv = bsMain.Current as DataRowView;
            if (drv == null)
            {
                return;
            }
            // Printing stops when DataSetChange returns 1 or 2, whereas navigation stops only on
            // 2.
            int op = DataSetChange();
            if (op == 1 || op == 2)
            {
                return;
            }
            string sheetId = drv["SheetID"].ToString();
            DataSet data = new DataSet("Print");
            // The header is cloned into a separate table holding only the current row, so the
            // report always gets exactly one header.
            DataTable head = ds.Tables[MainTableName].Clone();
            head.ImportRow(drv.Row);
            data.Tables.Add(head);
            // 没有设定打印表身的SQL时用表身的SQL
            DataSet lines = LoadBySheetID(DetailTableName, string.IsNullOrEmpty(DetailPrintSQLFormat) ? DetailSQLFormat : DetailPrintSQLFormat, sheetId);
            if (lines.Tables.Count > 0)
            {
                // Copy detaches the table from the data set it was loaded in, which is required
                // before a DataTable can be added to another data set.
                DataTable detail = lines.Tables[0].Copy();
                detail.TableName = DetailTableName;
                data.Tables.Add(detail);
            }
            // The print count is raised and saved before the preview opens. A header without a
            // PrintCount column prints without counting.
            if (drv.Row.Table.Columns.Contains("PrintCount") && CurrentStatus() >= 0)
            {
                int count = drv["PrintCount"] == DBNull.Value ? 0 : Convert.ToInt32(drv["PrintCount"]);
                drv["PrintCount"] = count + 1;
                drv.EndEdit();
                Save(false);
            }
            DevReport.DevPrint.PrintDevReport_Tempalte(DevReport.PrintOperateType.Preview, SheetCode, ReportTemplateName, data);
        }

        ///<summary>查看单据事件</summary>
        private void btn_ViewEvent_Click(object sender, EventArgs e)
        {
            // The function popup is closed before the event form opens.
            if (pop_Func.OwnerEdit != null)
            {
                pop_Func.OwnerEdit.ClosePopup();
            }
            DataRowView drv = bsMain.Current as DataRowView;
            if (drv == null)
            {
                return;
            }
            // The event form is created by name and receives the bill code, name, numeric ID and
            // bill number. When the result is null, nothing is shown.
            Form frm = SheetManage.CreateInstance("P001.DLL", "P001.M050.F001",
                new object[] { SheetCode, SheetNameNoCode, Convert.ToInt32(drv["SheetID"]), drv["SheetCode"].ToString() });
            if (frm != null)
            {
                frm.MdiParent = User.ParentForm;
                frm.Show();
            }
        }

        #endregion

        #region 工具栏命令

        ///<summary>第一张</summary>
        public override void First()
        {
            // The move goes ahead unless DataSetChange returns 2. It then raises PositionChanged,
            // which loads the new bill's details.
            if (DataSetChange() != 2)
            {
                bsMain.MoveFirst();
            }
        }

        ///<summary>上一张</summary>
        public override void Previous()
        {
            if (DataSetChange() != 2)
            {
                bsMain.MovePrevious();
            }
        }

        ///<summary>下一张</summary>
        public override void Next()
        {
            if (DataSetChange() != 2)
            {
                bsMain.MoveNext();
            }
        }

        ///<summary>最后一张</summary>
        public override void Last()
        {
            if (DataSetChange() != 2)
            {
                bsMain.MoveLast();
            }
        }

        ///<summary>新增明细行</summary>
        public override void Add()
        {
            if (GetEdit(CurrentStatus(), SheetCode + "999"))
            {
                AddNewDetail();
            }
        }

        ///<summary>删除当前明细行(活动单据)</summary>
        public override void Delete()
        {
            // Deleting checks status 0 directly rather than the edit permission. RemoveCurrent
            // deletes the row, and its RowDeleted event updates the header totals.
            if (bsDetail.Current == null || CurrentStatus() != 0)
            {
                return;
            }
            if (MessageBox.Show("您确定删除吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                bsDetail.RemoveCurrent();
            }
        }

        ///<summary>刷新:保存、清空后新建单据</summary>
        public override void Refresh()
        {
            if (ds == null)
            {
                return;
            }
            // Save(true) is called before the data set is cleared, and the form then starts again
            // with a new unnumbered bill.
            Save(true);
            // Clear runs with row events detached, in the same way as in ReadHeader and Copy.
            RemoveAllTableRowEvents();
            try
            {
                ds.Clear();
            }
            finally
            {
                AddAllTableRowEvents();
            }
            // NewSheet adds a fresh header only because the header table is now empty.
            NewSheet();
            SetControlStatus();
        }

        ///<summary>查询:从数据库重读当前单据</summary>
        public override void Search()
        {
            DataRowView drv = bsMain.Current as DataRowView;
            // A bill that was added locally has nothing to reread, and a DataSetChange result of 2
            // cancels the reread.
            if (drv == null || drv.Row.RowState == DataRowState.Added || DataSetChange() == 2)
            {
                return;
            }
            ReadHeader(drv["SheetID"].ToString());
        }

        ///<summary>保存:活动单据记录保存事件后写入</summary>
        public override bool Save()
        {
            DataRowView drv = bsMain.Current as DataRowView;
            // Only a status 0 bill logs event 1 and saves; any other bill returns true without
            // writing.
            if (drv != null && CurrentStatus() == 0)
            {
                AddEvent(SheetCode, SheetNameNoCode, drv["SheetID"].ToString(), drv["SheetCode"].ToString(), 1, "");
                return Save(false) == 0;
            }
            return true;
        }

        ///<summary>尚未编号(SheetID为-1)的单据取单据号,表身跟随,记录新建事件</summary>
        public override bool CreateNewSheet()
        {
            DataRowView drv = bsMain.Current as DataRowView;
            // Only a bill with SheetID -1 is numbered. GetSerialNumber returns "id,code": the part
            // before the comma becomes SheetID and the part after it becomes SheetCode.
            if (drv != null && Convert.ToInt32(drv["SheetID"]) == -1)
            {
                try
                {
                    string[] code = da.GetSerialNumber(User.HostName, Convert.ToInt32(User.LocationID), MainTableName).ToString().Split(',');
                    drv["SheetID"] = Convert.ToInt32(code[0]);
                    drv["SheetCode"] = code[1];
                    drv.EndEdit();
                    // Detail lines still keyed to -1 are moved to the new ID so they stay with the
                    // header. This includes the blank line NewSheet added.
                    foreach (DataRow row in ds.Tables[DetailTableName].Select("SheetID = -1"))
                    {
                        row["SheetID"] = drv["SheetID"];
                    }
                    AddEvent(SheetCode, SheetNameNoCode, drv["SheetID"].ToString(), drv["SheetCode"].ToString(), 0, "");
                }
                catch (Exception ex)
                {
                    error.ShowErrorMessage(ex.Message, Name, "CreateNewSheet");
                    return false;
                }
            }
            // After numbering, or when the bill already has a number, the base CreateNewSheet runs
            // and its result is returned.
            return base.CreateNewSheet();
        }

        ///<summary>打开单据列表</summary>
        internal override void ShowSheetList()
        {
            if (DataSetChange() != 2)
            {
                // The list form receives this form's data set and header binding source.
                SheetManage.Open(SheetListCode, new object[] { ds, bsMain }, MdiParent);
            }
        }

        ///<summary>单据编号按钮打开单据列表</summary>
        private void txt_SheetCodeControl_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            ShowSheetList();
        }

        #endregion

        #region 复制

        ///<summary>
        /// 复制引用单据:新建单据,表头取来源表头的同名栏位,表身按来源明细建立并记下引用(Ref*)栏位。
        ///</summary>
        protected void Copy(DataRowView drvMain, DataTable dtDetail)
        {
            // The data set is emptied so that NewSheet builds a new bill instead of returning the
            // existing one.
            RemoveAllTableRowEvents();
            try
            {
                ds.Clear();
            }
            finally
            {
                AddAllTableRowEvents();
            }
            if (!NewSheet())
            {
                return;
            }
            DataRowView drv = (DataRowView)bsMain.Current;
            DataRow head = drv.Row;
            // The new bill keeps its own identity, status, dates, audit, print and total columns.
            // Every other header column that has the same name in the source is copied.
            List<string> keep = new List<string>(new string[] { "SheetID", "SheetCode", "SheetDate", "PeriodDate", "AccDate", "MakerID", "MakerName",
                "AuditorID", "AuditorName", "SheetLocID", "StatusID", "PrintCount", "IsConfirm", "IsComplete", "Quantity", "Amount" });
            foreach (DataColumn col in head.Table.Columns)
            {
                if (keep.Contains(col.ColumnName) || col.ReadOnly || col.Expression != "" || !drvMain.Row.Table.Columns.Contains(col.ColumnName))
                {
                    continue;
                }
                // CopyValue swallows type mismatches, so an incompatible source column leaves the
                // new bill's default in place.
                CopyValue(head, col, drvMain[col.ColumnName]);
            }
            // TransSheetID and TransSheetCode record the source bill's ID and code.
            if (head.Table.Columns.Contains("TransSheetID") && drvMain.Row.Table.Columns.Contains("SheetID"))
            {
                CopyValue(head, head.Table.Columns["TransSheetID"], drvMain["SheetID"]);
            }
            if (head.Table.Columns.Contains("TransSheetCode") && drvMain.Row.Table.Columns.Contains("SheetCode"))
            {
                CopyValue(head, head.Table.Columns["TransSheetCode"], drvMain["SheetCode"]);
            }
            drv.EndEdit();

            DataTable detail = ds.Tables[DetailTableName];
            // The blank line NewSheet added is deleted. Because it is an Added row, Delete removes
            // it from the table outright.
            foreach (DataRow blank in detail.Select("SheetID = " + head["SheetID"]))
            {
                blank.Delete();
            }
            int index = 0;
            foreach (DataRow source in dtDetail.Rows)
            {
                // Deleted source rows are skipped, since their current values cannot be read.
                if (source.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                index++;
                DataRow row = detail.NewRow();
                foreach (DataColumn col in detail.Columns)
                {
                    if (col.ReadOnly || col.Expression != "" || !dtDetail.Columns.Contains(col.ColumnName))
                    {
                        continue;
                    }
                    CopyValue(row, col, source[col.ColumnName]);
                }
                // SheetID and DetailID override any copied values, and ShowOrder follows DetailID.
                row["SheetID"] = head["SheetID"];
                row["DetailID"] = index;
                if (detail.Columns.Contains("ShowOrder"))
                {
                    row["ShowOrder"] = index;
                }
                // RefSheetID, RefDetailID and RefSheetCode link each new line back to its source
                // line.
                if (detail.Columns.Contains("RefSheetID") && dtDetail.Columns.Contains("SheetID"))
                {
                    CopyValue(row, detail.Columns["RefSheetID"], source["SheetID"]);
                }
                if (detail.Columns.Contains("RefDetailID") && dtDetail.Columns.Contains("DetailID"))
                {
                    CopyValue(row, detail.Columns["RefDetailID"], source["DetailID"]);
                }
                if (detail.Columns.Contains("RefSheetCode") && drvMain.Row.Table.Columns.Contains("SheetCode"))
                {
                    CopyValue(row, detail.Columns["RefSheetCode"], drvMain["SheetCode"]);
                }
                // Non-null columns still empty after copying get their type's zero, so Rows.Add
                // does not fail.
                foreach (DataColumn col in detail.Columns)
                {
                    if (!col.AllowDBNull && col.Expression == "" && row[col] == DBNull.Value)
                    {
                        row[col] = ZeroValue(col.DataType);
                    }
                }
                // Each Add raises RowChanged, so the header totals update as the lines arrive
                // while the new bill is at status 0.
                detail.Rows.Add(row);
            }
            SetControlStatus();
        }

        ///<summary>复制一个值,类型不合时略过</summary>
        private static void CopyValue(DataRow row, DataColumn col, object value)
        {
            // Only argument, format and cast errors are swallowed, leaving the column unchanged;
            // any other exception propagates to the caller.
            try
            {
                row[col] = value;
            }
            catch (ArgumentException)
            {
            }
            catch (FormatException)
            {
            }
            catch (InvalidCastException)
            {
            }
        }

        #endregion
    }
}
