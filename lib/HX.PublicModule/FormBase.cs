/*
 * Base class for sheet editing forms. It owns the sheet DataSet, the remoting data access proxy,
 * the import and event staging tables, and a toolbar whose buttons call virtual methods that
 * subclasses override. On the first Load it docks the toolbar, calls LoadForm, hooks table and
 * BindingSource events that work around Mono binding behaviour, records grid column styles and
 * calls SetBarTool. Saving ends edits, accepts rows marked modified with unchanged values, and
 * lets the subclass check and number the sheet. It then copies the changed rows of the tables
 * named in Tables into plain tables, sends them through SaveDataSet and accepts them.
 * DataSetChange uses the same path to ask about unsaved data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ClientSys;
using ClientUtility;
using RemotingUtility;

namespace HX.PublicModule
{
    ///<summary>
    /// 单据窗体的基类。
    /// 次序:子类构造函数 → InitializeComponent → InitData(子类);Load时调用一次LoadForm,然后SetBarTool。
    /// 工具栏按钮由SetButton决定显示哪些,按钮调用相应的虚方法。
    /// 保存:Save(bool)把Tables中各表的修改行经IRDataAccess.SaveDataSet写回数据库,成功后AcceptChanges。
    ///</summary>
    public class FormBase : DevExpress.XtraEditors.XtraForm
    {
        #region 数据成员

        ///<summary>单据数据集(子类在InitData中设为类型化的DataSet)</summary>
        protected DataSet ds;
        ///<summary>数据访问代理</summary>
        protected IRDataAccess da;
        ///<summary>导入暂存数据集,含ImportMainTableName与ImportDetailTableName两张表</summary>
        protected DataSet dsImport;
        ///<summary>单据事件数据集(BP_SheetEvent)</summary>
        protected DataSet dsEvent;
        ///<summary>表头表名</summary>
        protected string MainTableName = "";
        ///<summary>表身表名</summary>
        protected string DetailTableName = "";
        ///<summary>导入暂存的表头表名</summary>
        protected string ImportMainTableName = "ImportMainTable";
        ///<summary>导入暂存的表身表名</summary>
        protected string ImportDetailTableName = "ImportTable";
        ///<summary>保存时依次写回的表(表头、表身、BP_SheetEvent)</summary>
        protected string[] Tables = new string[0];
        ///<summary>单据名称,如"40010、采购订单"</summary>
        protected string SheetName = "";
        ///<summary>是否受控:关闭窗体前检查未保存的数据</summary>
        protected bool FormCheckOut = false;
        ///<summary>窗体的打开方式,1为打开后新建单据</summary>
        protected int FormSheetType = 0;
        ///<summary>窗体中的表格视图</summary>
        protected object[] GridViewObjs = new object[0];
        ///<summary>窗体中的BindingSource(设定时挂上首行加入后的刷新,见BindingSourceListChanged)</summary>
        protected object[] BindingSourceObjs
        {
            get
            {
                return bindingSourceObjs;
            }
            set
            {
                // Handlers are removed from the old sources before the new array is stored, so
                // assigning the same BindingSource again does not hook it twice. A null value
                // becomes an empty array.
                foreach (object obj in bindingSourceObjs)
                {
                    BindingSource bs = obj as BindingSource;
                    if (bs != null)
                    {
                        bs.ListChanged -= BindingSourceListChanged;
                    }
                }
                bindingSourceObjs = value ?? new object[0];
                foreach (object obj in bindingSourceObjs)
                {
                    BindingSource bs = obj as BindingSource;
                    if (bs != null)
                    {
                        bs.ListChanged += BindingSourceListChanged;
                    }
                }
            }
        }
        ///<summary>错误提示</summary>
        protected ErrorMessage error = new ErrorMessage();

        #endregion

        ///<summary>窗体中的BindingSource</summary>
        private object[] bindingSourceObjs = new object[0];
        ///<summary>BindingSource刷新中</summary>
        private bool resettingBindings = false;
        ///<summary>已排定把停在-1的BindingSource移到第一行</summary>
        private bool positionsPending = false;

        ///<summary>单据事件表名</summary>
        private const string EventTableName = "BP_SheetEvent";

        ///<summary>工具栏</summary>
        private ToolStrip toolBar;
        ///<summary>工具栏按钮,按名称</summary>
        private readonly Dictionary<string, ToolStripButton> toolButtons = new Dictionary<string, ToolStripButton>();
        ///<summary>LoadForm是否已调用</summary>
        private bool loaded = false;
        ///<summary>Load时各表格栏位的样式(ClearStyle用来恢复)</summary>
        private readonly List<object[]> columnStyles = new List<object[]>();

        ///<summary>构造函数:建立导入与事件数据集和工具栏,不调用InitData</summary>
        public FormBase()
        {
            // These are built in the base constructor, before the subclass constructor body runs,
            // so subclasses can bind to the import and event tables. InitData is left for the
            // subclass to call.
            dsImport = new DataSet("dsImport");
            dsEvent = new DataSet("dsEvent");
            CreateImportTables();
            CreateEventTable();
            CreateToolBar();
        }

        #region 初始化

        ///<summary>建立导入暂存表的结构(与数据库ImportMainTable/ImportTable一致)</summary>
        private void CreateImportTables()
        {
            // No primary key is set on the staging tables, so the copies that CopyChanges makes of
            // them carry none either.
            DataTable main = new DataTable(ImportMainTableName);
            main.Columns.Add("SheetID", typeof(int));
            main.Columns.Add("SheetCode", typeof(string));
            main.Columns.Add("SheetTypeID", typeof(int));
            main.Columns.Add("RelCode", typeof(string));
            main.Columns.Add("Remark", typeof(string));
            main.Columns.Add("MonthCode", typeof(string));
            main.Columns.Add("SAPCode", typeof(string));
            main.Columns.Add("SaleType", typeof(string));
            main.Columns.Add("YourRef", typeof(string));
            main.Columns.Add("MyRef", typeof(string));
            main.Columns.Add("LocID", typeof(int));
            main.Columns.Add("UserID", typeof(int));
            dsImport.Tables.Add(main);

            DataTable detail = new DataTable(ImportDetailTableName);
            detail.Columns.Add("SheetTypeID", typeof(int));
            detail.Columns.Add("SheetID", typeof(int));
            detail.Columns.Add("DetailID", typeof(int));
            detail.Columns.Add("GCodeCode", typeof(string));
            detail.Columns.Add("Discount", typeof(decimal));
            detail.Columns.Add("Quantity", typeof(decimal));
            detail.Columns.Add("StoID", typeof(int));
            detail.Columns.Add("StoName", typeof(string));
            detail.Columns.Add("StoCode", typeof(string));
            detail.Columns.Add("DiscPrice", typeof(decimal));
            detail.Columns.Add("LocID", typeof(int));
            detail.Columns.Add("UserID", typeof(int));
            detail.Columns.Add("ShowOrder", typeof(int));
            dsImport.Tables.Add(detail);
        }

        ///<summary>建立单据事件表的结构(与数据库BP_SheetEvent一致,EventID与EventTime由数据库产生)</summary>
        private void CreateEventTable()
        {
            // SheetTypeID is a string column here, and AddEvent stores its string argument as
            // passed.
            DataTable ev = new DataTable(EventTableName);
            ev.Columns.Add("SheetTypeID", typeof(string));
            ev.Columns.Add("SheetTypeName", typeof(string));
            ev.Columns.Add("SheetID", typeof(int));
            ev.Columns.Add("SheetCode", typeof(string));
            ev.Columns.Add("EventTypeID", typeof(int));
            ev.Columns.Add("Remark", typeof(string));
            ev.Columns.Add("UserID", typeof(int));
            dsEvent.Tables.Add(ev);
        }

        ///<summary>建立工具栏,全部按钮先隐藏,由SetButton决定显示</summary>
        private void CreateToolBar()
        {
            toolBar = new ToolStrip();
            toolBar.Name = "toolBar";
            toolBar.Dock = DockStyle.Top;
            toolBar.GripStyle = ToolStripGripStyle.Hidden;
            // Each handler runs inside the try/catch that AddToolButton adds. Refresh, search and
            // navigation call SetBarTool afterwards so the button states follow the sheet now
            // shown. Refresh here is the form's new virtual Refresh, not Control.Refresh.
            AddToolButton("Refresh", "刷新", delegate { Refresh(); SetBarTool(); });
            AddToolButton("Save", "保存", delegate { ToolSave(); });
            AddToolButton("Add", "新增", delegate { Add(); });
            AddToolButton("Delete", "删除", delegate { Delete(); });
            AddToolButton("Search", "查询", delegate { Search(); SetBarTool(); });
            AddToolButton("Print", "打印", delegate { Print(); });
            AddToolButton("First", "首张", delegate { First(); SetBarTool(); });
            AddToolButton("Previous", "上张", delegate { Previous(); SetBarTool(); });
            AddToolButton("Next", "下张", delegate { Next(); SetBarTool(); });
            AddToolButton("Last", "末张", delegate { Last(); SetBarTool(); });
            AddToolButton("Table", "单据列表", delegate { ShowSheetList(); });
            AddToolButton("Help", "帮助", delegate { MessageBox.Show(SheetName, "帮助", MessageBoxButtons.OK, MessageBoxIcon.Information); });
            AddToolButton("Exit", "退出", delegate { Close(); });
            Controls.Add(toolBar);
        }

        ///<summary>加一个工具栏按钮</summary>
        private void AddToolButton(string name, string text, EventHandler click)
        {
            ToolStripButton button = new ToolStripButton(text);
            button.Name = "tsb_" + name;
            // Every button starts hidden and becomes visible only when SetButton names it.
            button.Visible = false;
            // Exceptions from the handler are reported with the form name and the button key
            // instead of reaching the message loop.
            button.Click += delegate (object sender, EventArgs e)
            {
                try
                {
                    click(sender, e);
                }
                catch (Exception ex)
                {
                    error.ShowErrorMessage(ex.Message, Name, name);
                }
            };
            // Keyed by the short name, such as "Save", which is the name SetButton matches
            // against.
            toolButtons[name] = button;
            toolBar.Items.Add(button);
        }

        ///<summary>Load:工具栏放在最上,调用一次LoadForm,然后SetBarTool</summary>
        protected override void OnLoad(EventArgs e)
        {
            // The flag limits this setup to one run even if OnLoad is raised again.
            if (!loaded)
            {
                loaded = true;
                // 停靠按Z序从后往前排,工具栏放在最后才会停靠在最上方
                Controls.SetChildIndex(toolBar, Controls.Count - 1);
                // SheetName is used as the caption only when the subclass has not set Text.
                if (string.IsNullOrEmpty(Text))
                {
                    Text = SheetName;
                }
                // The order matters. LoadForm lets the subclass finish its bindings. Then the
                // tables are watched and position filtering is installed on the BindingSources
                // assigned by now. Column styles are captured as loaded, and SetBarTool runs last
                // so it sees the final state. Tables and BindingSources assigned later get none of
                // these hooks.
                LoadForm();
                WatchTables();
                foreach (object obj in bindingSourceObjs)
                {
                    FilterPositionChanged(obj as BindingSource);
                }
                SaveColumnStyles();
                SetBarTool();
            }
            // Load event subscribers run inside base.OnLoad, after this setup.
            base.OnLoad(e);
        }

        ///<summary>受控窗体关闭前检查未保存的数据,取消时不关闭</summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only forms with FormCheckOut set ask. Result 2 (cancel, or a check or save that
            // failed) keeps the form open; 0 and 1 let it close. A close that another handler has
            // already cancelled does not ask.
            if (FormCheckOut && !e.Cancel && DataSetChange() == 2)
            {
                e.Cancel = true;
            }
            base.OnFormClosing(e);
        }

        ///<summary>
        /// 表从空到加入第一行时刷新该BindingSource。Mono的BindingSource在上层列表为空时绑定的
        /// 子BindingSource(DataMember为关系名)不会随上层第一行的加入改读该行的子表,刷新后才会;
        /// 清空后加入的第一行也不会成为当前行。
        ///</summary>
        private void BindingSourceListChanged(object sender, ListChangedEventArgs e)
        {
            BindingSource bs = (BindingSource)sender;
            // Reacts only when a row is added and the source then holds exactly one item, meaning
            // the list went from empty to one row. The flag stops the reset from handling the
            // ListChanged events it raises itself.
            if (resettingBindings || e.ListChangedType != ListChangedType.ItemAdded || bs.Count != 1)
            {
                return;
            }
            ResetBindingSource(bs);
        }

        ///<summary>监视数据集各表的行加入(见TableRowChanged)</summary>
        private void WatchTables()
        {
            if (ds == null)
            {
                return;
            }
            foreach (DataTable table in ds.Tables)
            {
                // Only tables in ds at load time are subscribed.
                table.RowChanged += TableRowChanged;
            }
        }

        ///<summary>
        /// Mono的DataSet.Merge加入行时DataView不发ListChanged,清空后合并进来的表头使BindingSource停在-1
        /// (Current抛出异常,表身也不读取)。行加入后在消息处理时把这样的BindingSource移到第一行。
        ///</summary>
        private void TableRowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Only row additions count, and only one deferred pass is queued at a time, so a merge
            // adding 100 rows queues a single ResetEmptyPositions. Without a window handle
            // BeginInvoke cannot be used, so nothing is queued.
            if (e.Action != DataRowAction.Add || positionsPending || !IsHandleCreated)
            {
                return;
            }
            positionsPending = true;
            // Deferred through the message queue so the reset runs after the merge has finished
            // adding all rows.
            BeginInvoke(new MethodInvoker(ResetEmptyPositions));
        }

        ///<summary>
        /// Mono的CurrencyManager在列表每次重设(如DataTable.AcceptChanges)时都引发PositionChanged,位置没变也引发
        /// (.NET只在位置改变时引发)。单据在PositionChanged中读取表身并AcceptChanges,没有表身的单据因此无限递归。
        /// 这里把BindingSource转发CurrencyManager位置事件的处理换成只在位置改变时才转发。
        ///</summary>
        private static void FilterPositionChanged(BindingSource bs)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            // The private field, event handler field and method are looked up by name through
            // reflection. If any lookup yields null, or the source has no manager or handlers yet,
            // the method returns without changing anything.
            FieldInfo managerField = typeof(BindingSource).GetField("currency_manager", flags);
            FieldInfo handlerField = typeof(BindingManagerBase).GetField("onPositionChangedHandler", flags);
            MethodInfo raise = typeof(BindingSource).GetMethod("OnPositionChanged", flags);
            CurrencyManager manager = bs == null || managerField == null ? null : managerField.GetValue(bs) as CurrencyManager;
            EventHandler handlers = manager == null || handlerField == null || raise == null ? null : handlerField.GetValue(manager) as EventHandler;
            if (handlers == null)
            {
                return;
            }
            // Only delegates whose target is this BindingSource are replaced; other subscribers of
            // the same manager keep their handlers.
            foreach (Delegate forward in handlers.GetInvocationList())
            {
                if (!ReferenceEquals(forward.Target, bs))
                {
                    continue;
                }
                // The original forwarder is removed and a filtering one is added on the same
                // manager in its place.
                manager.PositionChanged -= (EventHandler)forward;
                // last is kept per replaced handler, starting at the position at install time.
                // With positions 0, 0, 2, only the change to 2 is forwarded.
                int last = manager.Position;
                manager.PositionChanged += delegate (object sender, EventArgs e)
                {
                    if (manager.Position == last)
                    {
                        return;
                    }
                    // last is updated before the -1 check, so a later move from -1 back to 0
                    // counts as a change and is forwarded.
                    last = manager.Position;
                    // 清空时的-1不转发:Mono此时列表可能仍有行,处理程序读取Current会抛出异常并使位置停在-1
                    if (last < 0)
                    {
                        return;
                    }
                    // Raises the BindingSource's own PositionChanged, as the removed forwarder
                    // did, passing on the manager's event args.
                    raise.Invoke(bs, new object[] { e });
                };
            }
        }

        ///<summary>有行而位置为-1的BindingSource移到第一行</summary>
        private void ResetEmptyPositions()
        {
            // Cleared first so that rows added during this pass can queue another one.
            positionsPending = false;
            // The form may have been closed between queuing the pass and running it.
            if (IsDisposed)
            {
                return;
            }
            foreach (object obj in bindingSourceObjs)
            {
                BindingSource bs = obj as BindingSource;
                if (bs != null && bs.Position < 0 && bs.Count > 0)
                {
                    ResetBindingSource(bs);
                }
            }
        }

        ///<summary>刷新BindingSource,位置为-1而有行时移到第一行</summary>
        private void ResetBindingSource(BindingSource bs)
        {
            // The flag keeps BindingSourceListChanged from resetting this source again while
            // ResetBindings raises ListChanged. The finally clears it even if binding code throws.
            resettingBindings = true;
            try
            {
                // false refreshes values only; the list schema is not read again.
                bs.ResetBindings(false);
                if (bs.Position < 0 && bs.Count > 0)
                {
                    bs.Position = 0;
                }
            }
            finally
            {
                resettingBindings = false;
            }
        }

        #endregion

        #region 子类覆盖的虚方法

        ///<summary>初始化数据(子类设定表名、数据集、绑定等)</summary>
        public virtual void InitData()
        {
        }

        ///<summary>窗体载入后调用一次(子类挂事件)</summary>
        public virtual void LoadForm()
        {
        }

        ///<summary>批量处理前移除表的行事件</summary>
        public virtual void RemoveAllTableRowEvents()
        {
        }

        ///<summary>批量处理后恢复表的行事件</summary>
        public virtual void AddAllTableRowEvents()
        {
        }

        ///<summary>按单据状态重设工具栏</summary>
        public virtual void SetBarTool()
        {
        }

        ///<summary>第一张</summary>
        public virtual void First()
        {
        }

        ///<summary>上一张</summary>
        public virtual void Previous()
        {
        }

        ///<summary>下一张</summary>
        public virtual void Next()
        {
        }

        ///<summary>最后一张</summary>
        public virtual void Last()
        {
        }

        ///<summary>新增(明细行)</summary>
        public virtual void Add()
        {
        }

        ///<summary>删除(明细行)</summary>
        public virtual void Delete()
        {
        }

        ///<summary>打印</summary>
        public virtual void Print()
        {
        }

        ///<summary>新建单据,true为成功</summary>
        public virtual bool NewSheet()
        {
            return true;
        }

        ///<summary>保存前取单据号,true为成功</summary>
        public virtual bool CreateNewSheet()
        {
            // The default does no numbering and lets saving continue.
            return true;
        }

        ///<summary>保存前检查数据,true为通过</summary>
        public virtual bool CheckData()
        {
            // The default check only commits pending edits and always passes; overrides decide
            // whether it fails.
            EndEdits();
            return true;
        }

        ///<summary>工具栏保存(子类记录保存事件后调用Save(false))</summary>
        public virtual bool Save()
        {
            // True only for result 0; results 1 and 2 leave the changes pending.
            return Save(false) == 0;
        }

        ///<summary>刷新:子类保存、清空并新建单据(不覆盖Control.Refresh)</summary>
        public new virtual void Refresh()
        {
        }

        ///<summary>清除数据</summary>
        public virtual void Clear()
        {
            // Removes the rows of every table but keeps the schema and relations. Cleared rows are
            // not marked deleted, so nothing is left to save afterwards.
            if (ds != null)
            {
                ds.Clear();
            }
        }

        ///<summary>查询</summary>
        public virtual void Search()
        {
        }

        ///<summary>打开单据列表(工具栏"Table"):同按单据编号(txt_SheetCode)的按钮;FormBillEdit按SheetListCode打开</summary>
        internal virtual void ShowSheetList()
        {
            // Nested controls are searched too. The first ButtonEdit named txt_SheetCode with at
            // least one button has its first button clicked; the others are ignored.
            foreach (Control c in Controls.Find("txt_SheetCode", true))
            {
                DevExpress.XtraEditors.ButtonEdit sheetCode = c as DevExpress.XtraEditors.ButtonEdit;
                if (sheetCode != null && sheetCode.Properties.Buttons.Count > 0)
                {
                    sheetCode.PerformClick(sheetCode.Properties.Buttons[0]);
                    return;
                }
            }
        }

        #endregion

        #region 工具栏

        ///<summary>只显示逗号分隔的这些按钮(替换之前的设定)</summary>
        protected void SetButton(string buttons)
        {
            // Names are trimmed, so "Save, Add" works. A null or empty argument hides every
            // button. Matching against the AddToolButton keys is case-sensitive.
            HashSet<string> names = new HashSet<string>();
            foreach (string name in (buttons ?? "").Split(','))
            {
                names.Add(name.Trim());
            }
            foreach (KeyValuePair<string, ToolStripButton> pair in toolButtons)
            {
                pair.Value.Visible = names.Contains(pair.Key);
            }
        }

        ///<summary>工具栏保存:检查、取单号后调用Save(),再重设工具栏</summary>
        private void ToolSave()
        {
            // Pending edits are committed before CheckData sees the data. A failed check or failed
            // numbering stops here, and nothing is written. By default Save() calls Save(false),
            // which runs CreateNewSheet again before writing.
            EndEdits();
            if (!CheckData())
            {
                return;
            }
            if (!CreateNewSheet())
            {
                return;
            }
            Save();
            SetBarTool();
        }

        #endregion

        #region 保存

        ///<summary>结束各BindingSource与表格的编辑,使输入写入DataRow</summary>
        protected void EndEdits()
        {
            // Grid cell editors are closed before the BindingSources end their edits, so a value
            // still in a cell editor reaches the row and is then committed.
            foreach (object obj in GridViewObjs ?? new object[0])
            {
                DevExpress.XtraGrid.Views.Base.BaseView view = obj as DevExpress.XtraGrid.Views.Base.BaseView;
                if (view != null)
                {
                    view.CloseEditor();
                }
            }
            foreach (object obj in BindingSourceObjs ?? new object[0])
            {
                BindingSource bs = obj as BindingSource;
                if (bs != null)
                {
                    bs.EndEdit();
                }
            }
        }

        ///<summary>
        /// 值未改变的"已修改"行恢复为未修改(Mono的绑定在换行时把相同的值写回,行状态会变成Modified)
        ///</summary>
        private void AcceptUnchangedRows()
        {
            if (ds == null)
            {
                return;
            }
            List<DataRow> rows = new List<DataRow>();
            foreach (DataTable table in ds.Tables)
            {
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState != DataRowState.Modified)
                    {
                        continue;
                    }
                    // Compares the original and current value of each non-computed column;
                    // computed columns are skipped because their values are derived. A Price
                    // written back as 10 over 10 is accepted, while a change from 10 to 12 stays
                    // Modified.
                    bool same = true;
                    foreach (DataColumn col in table.Columns)
                    {
                        if (col.Expression == "" && !object.Equals(row[col, DataRowVersion.Original], row[col, DataRowVersion.Current]))
                        {
                            same = false;
                            break;
                        }
                    }
                    if (same)
                    {
                        rows.Add(row);
                    }
                }
            }
            if (rows.Count == 0)
            {
                return;
            }
            // Row events are suspended while the rows are accepted, so subclass handlers do not
            // react to state changes that alter no value. The finally restores them even if
            // AcceptChanges throws.
            RemoveAllTableRowEvents();
            try
            {
                foreach (DataRow row in rows)
                {
                    row.AcceptChanges();
                }
            }
            finally
            {
                AddAllTableRowEvents();
            }
        }

        ///<summary>
        /// 检查未保存的数据。0:没有修改或已保存;1:不保存(放弃修改);2:取消或保存失败,调用者应放弃操作。
        ///</summary>
        protected int DataSetChange()
        {
            // This uses the same commit and clean-up as Save(bool), so rows marked modified with
            // identical values do not trigger the question.
            EndEdits();
            AcceptUnchangedRows();
            if (ds == null || !ds.HasChanges())
            {
                return 0;
            }
            DialogResult result = MessageBox.Show("单据资料已修改，是否保存？", "系统提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Cancel)
            {
                return 2;
            }
            if (result == DialogResult.No)
            {
                // RejectChanges restores the original values and removes added rows in every table
                // of ds.
                ds.RejectChanges();
                return 1;
            }
            // A failed check or failed numbering returns 2 with the changes still pending, so the
            // caller abandons its action.
            if (!CheckData() || !CreateNewSheet())
            {
                return 2;
            }
            Save();
            // Save() only reports a bool, so success is judged by whether changes remain. If they
            // do, Save(false) is tried once more, and a failure there returns 2.
            if (ds.HasChanges() && Save(false) != 0)
            {
                return 2;
            }
            SetBarTool();
            return 0;
        }

        ///<summary>
        /// 保存。check为true时先CheckData与CreateNewSheet;false时只写(尚未编号的单据仍先编号)。
        /// 返回 0:成功或没有修改;1:检查未通过,修改保留;2:写入失败,修改保留。
        ///</summary>
        protected int Save(bool check)
        {
            EndEdits();
            AcceptUnchangedRows();
            // Without changes nothing is checked or numbered, and 0 is returned.
            if (ds == null || !ds.HasChanges())
            {
                return 0;
            }
            if (check && !CheckData())
            {
                return 1;
            }
            if (!CreateNewSheet())
            {
                return 1;
            }
            // Checked again after the virtual CreateNewSheet has run. If no changes remain by
            // then, nothing is sent and 0 is returned.
            if (!ds.HasChanges())
            {
                return 0;
            }
            RemoveAllTableRowEvents();
            try
            {
                // Tables are copied in the order of Tables (header, lines, events), which is the
                // order they appear in the DataSet sent to SaveDataSet. Names missing from ds are
                // skipped.
                DataSet changes = new DataSet("Changes");
                foreach (string name in Tables ?? new string[0])
                {
                    if (ds.Tables.Contains(name))
                    {
                        DataTable table = CopyChanges(ds.Tables[name]);
                        if (table != null)
                        {
                            changes.Tables.Add(table);
                        }
                    }
                }
                // Nothing is sent when none of the listed tables has changes.
                if (changes.Tables.Count > 0)
                {
                    da.SaveDataSet(User.HostName, changes);
                }
                // AcceptChanges covers every table in ds, including tables not named in Tables, so
                // their changes also stop being tracked.
                ds.AcceptChanges();
            }
            catch (Exception ex)
            {
                // On failure ds is not accepted, so the changes stay pending for another try; the
                // exception is shown instead of rethrown.
                MessageBox.Show("保存失败：" + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 2;
            }
            finally
            {
                AddAllTableRowEvents();
            }
            SetBarTool();
            return 0;
        }

        ///<summary>
        /// 把表中新增、修改、删除的行复制到一张普通DataTable(计算栏位取其值,保留行状态、原值与主键),
        /// 没有修改时返回null。普通表才能经Remoting传给服务端。
        ///</summary>
        private static DataTable CopyChanges(DataTable source)
        {
            List<DataRow> rows = new List<DataRow>();
            foreach (DataRow row in source.Rows)
            {
                // Unchanged and detached rows are not sent.
                if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified || row.RowState == DataRowState.Deleted)
                {
                    rows.Add(row);
                }
            }
            if (rows.Count == 0)
            {
                return null;
            }
            DataTable target = new DataTable(source.TableName);
            foreach (DataColumn col in source.Columns)
            {
                // Columns are added without expressions, so computed values travel as plain data.
                // Key columns are matched by name.
                target.Columns.Add(col.ColumnName, col.DataType);
            }
            List<DataColumn> key = new List<DataColumn>();
            foreach (DataColumn col in source.PrimaryKey)
            {
                if (target.Columns.Contains(col.ColumnName))
                {
                    key.Add(target.Columns[col.ColumnName]);
                }
            }
            if (key.Count > 0)
            {
                target.PrimaryKey = key.ToArray();
            }
            foreach (DataRow row in rows)
            {
                DataRow copy = target.NewRow();
                // Added rows copy their current values. Modified and deleted rows start from their
                // original values, so the server can see both versions.
                DataRowVersion version = row.RowState == DataRowState.Added ? DataRowVersion.Current : DataRowVersion.Original;
                foreach (DataColumn col in source.Columns)
                {
                    copy[col.ColumnName] = row[col, version];
                }
                target.Rows.Add(copy);
                // The copy of a modified row is accepted so the original values become its
                // baseline. Only the current values that differ are then written, giving a
                // Modified row with both versions: Quantity changed from 5 to 7 gives original 5
                // and current 7.
                if (row.RowState == DataRowState.Modified)
                {
                    copy.AcceptChanges();
                    foreach (DataColumn col in source.Columns)
                    {
                        object value = row[col, DataRowVersion.Current];
                        if (!object.Equals(copy[col.ColumnName], value))
                        {
                            copy[col.ColumnName] = value;
                        }
                    }
                }
                else if (row.RowState == DataRowState.Deleted)
                {
                    // The copy is accepted before Delete so it becomes Deleted with its original
                    // values kept. Deleting an Added row would remove it from the table instead.
                    copy.AcceptChanges();
                    copy.Delete();
                }
            }
            return target;
        }

        ///<summary>把导入数据集两张暂存表的新增行写入数据库,成功返回true,之后清空暂存表</summary>
        protected bool SaveDataByImport()
        {
            try
            {
                // Both staging tables go in one call, and only rows that are Added, Modified or
                // Deleted are included.
                DataSet changes = new DataSet("Import");
                foreach (string name in new string[] { ImportMainTableName, ImportDetailTableName })
                {
                    DataTable table = CopyChanges(dsImport.Tables[name]);
                    if (table != null)
                    {
                        changes.Tables.Add(table);
                    }
                }
                if (changes.Tables.Count > 0)
                {
                    da.SaveDataSet(User.HostName, changes);
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("导入资料保存失败：" + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // The staging tables are cleared whether the save succeeded or not, so a failed
                // import must be staged again.
                dsImport.Clear();
            }
        }

        #endregion

        #region 事件、权限、汇总

        ///<summary>
        /// 记录单据事件(0新建 1保存 2过帐 3撤消过帐 4取消 5撤消取消 7错误审核 8完成)。
        /// 立即写入BP_SheetEvent,所以之后保存失败时事件仍保留。
        ///</summary>
        protected void AddEvent(string sheetTypeId, string sheetTypeName, string sheetId, string sheetCode, int eventType, string remark)
        {
            try
            {
                // The event table holds one row per call. It is cleared, filled and sent at once,
                // independently of ds and of Save, which also drops a row left behind by an
                // earlier failed call.
                DataTable table = dsEvent.Tables[EventTableName];
                table.Clear();
                DataRow row = table.NewRow();
                row["SheetTypeID"] = sheetTypeId;
                row["SheetTypeName"] = sheetTypeName ?? "";
                // sheetId and User.UserID go through Convert.ToInt32. A non-numeric value throws
                // and is reported by the catch below.
                row["SheetID"] = Convert.ToInt32(sheetId);
                row["SheetCode"] = sheetCode ?? "";
                row["EventTypeID"] = eventType;
                row["Remark"] = remark ?? "";
                row["UserID"] = Convert.ToInt32(User.UserID);
                table.Rows.Add(row);
                DataSet changes = new DataSet("Event");
                changes.Tables.Add(CopyChanges(table));
                da.SaveDataSet(User.HostName, changes);
                // The row is accepted only after the server call succeeds; on failure it stays
                // Added until the next call clears the table.
                table.AcceptChanges();
            }
            catch (Exception ex)
            {
                // Errors are shown, not rethrown, so a failed event record does not stop the
                // caller's save.
                error.ShowErrorMessage("单据事件记录失败：" + ex.Message, Name, "AddEvent");
            }
        }

        ///<summary>单据是否可编辑:状态为0(活动)且有权限</summary>
        protected bool GetEdit(int statusId, string permCode)
        {
            // Only status 0 can be edited. For any other status the && stops before the permission
            // lookup is made.
            return statusId == 0 && PermissionManage.Permission(permCode, false);
        }

        ///<summary>
        /// 把表身栏位的合计写到当前表头。spec为"表头栏位,表身表名.表身栏位|…",只合计当前SheetID的行。
        ///</summary>
        protected void SumToParent(DataSet dataSet, BindingSource bsMain, string mainTable, string spec)
        {
            // Nothing happens without a current header row or with an empty spec. Deleted or
            // detached headers are skipped because their values cannot be written.
            DataRowView drv = bsMain.Current as DataRowView;
            if (drv == null || string.IsNullOrEmpty(spec))
            {
                return;
            }
            DataRow head = drv.Row;
            if (head.RowState == DataRowState.Deleted || head.RowState == DataRowState.Detached)
            {
                return;
            }
            // Each pair is "head column,table.column", and the last dot separates the table from
            // the column. "SumQty,Detail.Quantity" sums Detail.Quantity over the rows with the
            // header's SheetID into SumQty. Pairs with fewer than two parts are skipped.
            foreach (string pair in spec.Split('|'))
            {
                string[] parts = pair.Split(',');
                if (parts.Length < 2)
                {
                    continue;
                }
                string headColumn = parts[0].Trim();
                int dot = parts[1].LastIndexOf('.');
                string detailTable = parts[1].Substring(0, dot).Trim();
                string detailColumn = parts[1].Substring(dot + 1).Trim();
                // The filter compares SheetID as a number, such as SheetID = 125, so rows of other
                // sheets in the same table are left out.
                object sum = dataSet.Tables[detailTable].Compute("sum(" + detailColumn + ")", "SheetID = " + Convert.ToInt32(head["SheetID"]));
                // With no matching lines Compute returns DBNull, which is stored as 0.
                if (sum == DBNull.Value)
                {
                    sum = 0;
                }
                // The header column is assigned only when it is null or differs from the total.
                // When they match, nothing is written, so no column-change events fire and the row
                // state is untouched.
                if (head[headColumn] == DBNull.Value || Convert.ToDecimal(head[headColumn]) != Convert.ToDecimal(sum))
                {
                    head[headColumn] = sum;
                }
            }
        }

        ///<summary>表头、表身栏位修改:状态改变时重设工具栏(可重复挂上)</summary>
        protected void GridColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Only a change to StatusID refreshes the toolbar; changes to other columns are
            // ignored.
            if (e.Column != null && e.Column.ColumnName == "StatusID")
            {
                SetBarTool();
            }
        }

        #endregion

        #region 表格

        ///<summary>记录各表格栏位的显示、顺序与宽度</summary>
        private void SaveColumnStyles()
        {
            // Runs once at load, after LoadForm, so ClearStyle returns to the layout as it was
            // then.
            columnStyles.Clear();
            foreach (object obj in GridViewObjs ?? new object[0])
            {
                DevExpress.XtraGrid.Views.Base.ColumnView view = obj as DevExpress.XtraGrid.Views.Base.ColumnView;
                if (view == null)
                {
                    continue;
                }
                foreach (DevExpress.XtraGrid.Columns.GridColumn col in view.Columns)
                {
                    // Each entry is {column, visible, visible index, width}; ClearStyle reads it
                    // back by the same positions.
                    columnStyles.Add(new object[] { col, col.Visible, col.VisibleIndex, col.Width });
                }
            }
        }

        ///<summary>清除表格样式:恢复载入时的栏位显示、顺序与宽度</summary>
        protected void ClearStyle()
        {
            foreach (object[] style in columnStyles)
            {
                DevExpress.XtraGrid.Columns.GridColumn col = (DevExpress.XtraGrid.Columns.GridColumn)style[0];
                col.Visible = (bool)style[1];
                col.VisibleIndex = (int)style[2];
                col.Width = (int)style[3];
            }
        }

        ///<summary>把表格的可见栏位与各行导出为Excel可打开的文件(CSV,UTF-8)</summary>
        protected void ExportDetailToExcel(DevExpress.XtraGrid.Views.Grid.GridView view, string sheetTypeCode)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Excel 文件(*.csv)|*.csv";
            // The default name is the sheet type code, an underscore, a yyyyMMddHHmmss timestamp
            // and .csv.
            dialog.FileName = sheetTypeCode + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            // Cancelling the dialog writes nothing.
            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            WriteGridToFile(view, dialog.FileName);
            MessageBox.Show("导出完成：" + dialog.FileName, "系统提示");
        }

        ///<summary>写出表格的可见栏位(按显示顺序)与数据行</summary>
        internal static void WriteGridToFile(DevExpress.XtraGrid.Views.Grid.GridView view, string fileName)
        {
            List<DevExpress.XtraGrid.Columns.GridColumn> columns = new List<DevExpress.XtraGrid.Columns.GridColumn>();
            DevExpress.XtraGrid.Views.BandedGrid.BandedGridView banded = view as DevExpress.XtraGrid.Views.BandedGrid.BandedGridView;
            // Banded grids are walked band by band in collection order, skipping hidden bands and
            // taking visible columns that have a field name. Other grids take the same kind of
            // columns sorted by VisibleIndex.
            if (banded != null)
            {
                // 带区表格按带区顺序、带区内栏位顺序
                foreach (DevExpress.XtraGrid.Views.BandedGrid.GridBand band in banded.Bands)
                {
                    if (!band.Visible)
                    {
                        continue;
                    }
                    foreach (DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn col in band.Columns)
                    {
                        if (col.Visible && !string.IsNullOrEmpty(col.FieldName))
                        {
                            columns.Add(col);
                        }
                    }
                }
            }
            else
            {
                foreach (DevExpress.XtraGrid.Columns.GridColumn col in view.Columns)
                {
                    if (col.Visible && !string.IsNullOrEmpty(col.FieldName))
                    {
                        columns.Add(col);
                    }
                }
                columns.Sort(delegate (DevExpress.XtraGrid.Columns.GridColumn a, DevExpress.XtraGrid.Columns.GridColumn b)
                {
                    return a.VisibleIndex.CompareTo(b.VisibleIndex);
                });
            }
            StringBuilder text = new StringBuilder();
            List<string> cells = new List<string>();
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in columns)
            {
                // The header row uses each column's caption, or its field name when the caption is
                // empty.
                cells.Add(CsvCell(string.IsNullOrEmpty(col.Caption) ? col.FieldName : col.Caption));
            }
            text.AppendLine(string.Join(",", cells.ToArray()));
            IList list = null;
            // Rows are read from the grid's data source, not from the view, so filtering and
            // sorting done in the view do not affect the export. A source that is not an IList,
            // such as a DataTable, is read through IListSource.GetList.
            if (view.GridControl != null)
            {
                list = view.GridControl.DataSource as IList;
                if (list == null && view.GridControl.DataSource is IListSource)
                {
                    list = ((IListSource)view.GridControl.DataSource).GetList();
                }
            }
            if (list != null)
            {
                foreach (object item in list)
                {
                    // Items that are not DataRowView are skipped. A field missing from the row's
                    // table exports as an empty cell, as do null values.
                    DataRowView drv = item as DataRowView;
                    if (drv == null)
                    {
                        continue;
                    }
                    cells.Clear();
                    foreach (DevExpress.XtraGrid.Columns.GridColumn col in columns)
                    {
                        object value = drv.Row.Table.Columns.Contains(col.FieldName) ? drv[col.FieldName] : null;
                        cells.Add(CsvCell(value == null || value == DBNull.Value ? "" : Convert.ToString(value)));
                    }
                    text.AppendLine(string.Join(",", cells.ToArray()));
                }
            }
            // UTF8Encoding(true) writes a byte order mark, so the file is marked as UTF-8.
            File.WriteAllText(fileName, text.ToString(), new UTF8Encoding(true));
        }

        ///<summary>CSV单元格:含逗号、引号或换行时加引号</summary>
        private static string CsvCell(string value)
        {
            // A cell containing a comma, quote, CR or LF is wrapped in quotes, and each inner
            // quote is doubled, so a"b,c becomes "a""b,c".
            if (value.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
            {
                return "\"" + value.Replace("\"", "\"\"") + "\"";
            }
            return value;
        }

        #endregion
    }
}
