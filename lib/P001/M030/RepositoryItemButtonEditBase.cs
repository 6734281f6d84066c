/*
 * A DevExpress button-edit repository item that fills the current detail row from a chosen goods
 * code. The button opens SearchForm in single-select mode seeded with the cell text, and Pick then
 * writes each Fields pairing into the row. Typed codes are caught in the bound DataTable's
 * ColumnChanging handler. A hit in the cached goods table fills the other mapped columns and
 * replaces the proposed code. A miss sets the id column to -1 and defers the dialog to
 * Application.Idle. The picking flag is shared by all these paths, so writes made by the item
 * itself do not start another lookup.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using LookupData = P001.M010.LookupData;

namespace P001.M030
{
    /// <summary>
    /// 明细表格的商品编码栏:按钮打开商品选择窗体,选中的商品按 FieldsList 的顺序写入 DataSource 的当前行
    /// (来源没有的栏位保留原值);单元格中输入的编码或条码对照商品资料后同样写入,找不到时打开选择窗体。
    /// </summary>
    public class RepositoryItemButtonEditBase : DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit
    {
        /// <summary>
        /// Assigning it rewires ListChanged and the watched table, so typing is still caught after
        /// the source moves to another table.
        /// </summary>
        private BindingSource dataSource;
        // 监视输入的明细表
        private DataTable watchedTable;
        // 商品资料缓存(对照输入用)
        private DataTable cache;
        // 正在写入资料(不再对照)
        private bool picking;
        // 输入找不到、待选择的行与文字
        private DataRow pendingRow;
        /// <summary>
        /// Set together with pendingRow. Application_Idle clears both before it opens the dialog.
        /// </summary>
        private string pendingText;

        public RepositoryItemButtonEditBase()
        {
            // DataMember must name the detail's code column: KeySource and table_ColumnChanging
            // compare mapping targets and column names against it.
            DataMember = "";
            ButtonClick += new ButtonPressedEventHandler(RepositoryItemButtonEditBase_ButtonClick);
        }

        ///<summary>绑定的资料来源(明细 bsDetail)</summary>
        [DefaultValue(null)]
        public BindingSource DataSource
        {
            get { return dataSource; }
            set
            {
                if (dataSource != null)
                {
                    // The old source is unhooked first, so a replaced BindingSource no longer
                    // calls WatchTable.
                    dataSource.ListChanged -= new ListChangedEventHandler(dataSource_ListChanged);
                }
                dataSource = value;
                if (dataSource != null)
                {
                    dataSource.ListChanged += new ListChangedEventHandler(dataSource_ListChanged);
                }
                // Runs on every assignment, including null, so the watched table always follows
                // the current source.
                WatchTable();
            }
        }

        ///<summary>商品编码栏位(GCodeCode)</summary>
        public string DataMember { get; set; }

        ///<summary>栏位对应(目标栏位,来源栏位)</summary>
        [DefaultValue(null)]
        public Fields[] FieldsList { get; set; }

        ///<summary>选择窗体的样式</summary>
        public PopupFormType PopupTypeStyle { get; set; }

        ///<summary>复制设置</summary>
        public override void Assign(DevExpress.XtraEditors.Repository.RepositoryItem item)
        {
            base.Assign(item);
            RepositoryItemButtonEditBase source = item as RepositoryItemButtonEditBase;
            if (source != null)
            {
                DataMember = source.DataMember;
                FieldsList = source.FieldsList;
                PopupTypeStyle = source.PopupTypeStyle;
                // Assigned through the property last, so the copy hooks its own ListChanged and
                // ColumnChanging handlers on the same source. FieldsList shares the same array; it
                // is not copied.
                DataSource = source.DataSource;
            }
        }

        ///<summary>开始监视明细表的输入</summary>
        private void WatchTable()
        {
            DataTable table = LookupData.TableOf(dataSource);
            if (table == watchedTable)
            {
                // The table is unchanged, so the method returns before the ColumnChanging handler
                // can be attached a second time.
                return;
            }
            if (watchedTable != null)
            {
                watchedTable.ColumnChanging -= new DataColumnChangeEventHandler(table_ColumnChanging);
            }
            watchedTable = table;
            if (watchedTable != null)
            {
                watchedTable.ColumnChanging += new DataColumnChangeEventHandler(table_ColumnChanging);
            }
        }

        private void dataSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            WatchTable();
        }

        ///<summary>编码的来源栏位</summary>
        private string KeySource
        {
            get
            {
                string source = null;
                if (FieldsList != null)
                {
                    foreach (Fields f in FieldsList)
                    {
                        // The loop does not break, so the last matching mapping wins. With no
                        // match, the code column is taken from GCodeCode.
                        if (f != null && LookupData.Same(f.Target, DataMember))
                        {
                            source = f.Source;
                        }
                    }
                }
                return source ?? "GCodeCode";
            }
        }

        ///<summary>按钮:打开商品选择窗体,以单元格的文字为起始条件</summary>
        private void RepositoryItemButtonEditBase_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (ReadOnly)
            {
                return;
            }
            DataRow row = LookupData.CurrentRow(dataSource);
            if (row == null)
            {
                return;
            }
            DevExpress.XtraEditors.BaseEdit editor = sender as DevExpress.XtraEditors.BaseEdit;
            // Without a BaseEdit sender, the stored cell value seeds the search instead of the
            // text being typed.
            string text = editor != null ? editor.Text : row[DataMember].ToString();
            DataRow selected = Choose(text);
            if (selected == null)
            {
                return;
            }
            if (editor != null && selected.Table.Columns.Contains(KeySource))
            {
                // 表格提交编辑器的值时写入的是新编码(此时不再对照,随后按栏位对应写入)
                picking = true;
                try
                {
                    editor.EditValue = selected[KeySource];
                }
                finally
                {
                    // Reset in finally, so an exception from the editor cannot leave lookups
                    // switched off.
                    picking = false;
                }
            }
            // Runs even when the editor could not be set, and writes the code column as well if
            // FieldsList maps it.
            Pick(selected, row);
        }

        ///<summary>打开商品选择窗体(单选),返回选中的商品或 null</summary>
        private DataRow Choose(string text)
        {
            // Single select; the storage filter is turned on only for PopupOnhandType, so every
            // other style gets the plain search.
            using (SearchForm frm = new SearchForm(false, PopupTypeStyle == PopupFormType.PopupOnhandType, text))
            {
                IWin32Window owner = ClientSys.User.ParentForm;
                // Shown modally over ClientSys.User.ParentForm when it is set, otherwise with no
                // owner.
                DialogResult result = owner != null ? frm.ShowDialog(owner) : frm.ShowDialog();
                if (result == DialogResult.OK && frm.Selected != null && frm.Selected.Rows.Count > 0)
                {
                    // Single-select Finish imports at most one row, so the first row is the
                    // choice.
                    return frm.Selected.Rows[0];
                }
            }
            return null;
        }

        ///<summary>按栏位对应的顺序写入行(来源没有的栏位跳过)</summary>
        private void Pick(DataRow selected, DataRow row)
        {
            // A deleted or detached row cannot take values, and with no mapping there is nothing
            // to write.
            if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached || FieldsList == null)
            {
                return;
            }
            // Blocks table_ColumnChanging, so writing the code column here does not trigger a new
            // lookup.
            picking = true;
            try
            {
                foreach (Fields f in FieldsList)
                {
                    // Targets missing from the detail table are skipped; FieldsList order is the
                    // write order.
                    if (f == null || !row.Table.Columns.Contains(f.Target))
                    {
                        continue;
                    }
                    if (selected.Table.Columns.Contains(f.Source))
                    {
                        // LookupData.Convert adapts the value to the target column's type before
                        // it is stored.
                        row[f.Target] = LookupData.Convert(selected[f.Source], row.Table.Columns[f.Target]);
                    }
                    else
                    {
                        // 选择中没有的栏位(仓库)保留原值,但按顺序重写一次,
                        // 使单据按最后写入的仓库编码重取价格(与选择中带仓库时相同)
                        row[f.Target] = row[f.Target];
                    }
                }
            }
            finally
            {
                picking = false;
            }
            // Refreshed once after all columns are written, not once per column.
            LookupData.Refresh(dataSource);
        }

        ///<summary>
        /// 当前行的商品编码被输入时对照商品资料:找到时先写入其他栏位,编码改为资料中的写法;
        /// 空白时商品为-1;找不到时商品为-1,随后打开选择窗体
        ///</summary>
        private void table_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            // Skips the item's own writes and rows that cannot hold values.
            if (picking || e.Row.RowState == DataRowState.Detached || e.Row.RowState == DataRowState.Deleted)
            {
                return;
            }
            // Only the DataMember column of the BindingSource's current row is handled; changes to
            // other rows pass through untouched.
            if (!LookupData.Same(e.Column.ColumnName, DataMember) || !ReferenceEquals(LookupData.CurrentRow(dataSource), e.Row))
            {
                return;
            }
            string proposed = e.ProposedValue == null ? "" : e.ProposedValue.ToString().Trim();
            string current = e.Row[e.Column].ToString().Trim();
            // Unchanged text (ignoring case and outer spaces) is ignored unless the id column
            // still marks the row unresolved, so re-entering the same unknown code reopens the
            // lookup.
            if (string.Equals(proposed, current, StringComparison.OrdinalIgnoreCase) && !IsUnresolved(e.Row))
            {
                return;
            }
            // Guards against re-entry while the id and the other mapped columns are written below.
            picking = true;
            try
            {
                if (proposed == "")
                {
                    // A blank code sets the id to -1; the other mapped columns keep their old
                    // values.
                    SetGoodsID(e.Row, -1);
                    return;
                }
                // Tries the cache first and reloads once on a miss, so a goods code added since
                // the last load is still found.
                DataRow hit = Resolve(proposed);
                if (hit == null)
                {
                    SetGoodsID(e.Row, -1);
                    if (pendingRow == null)
                    {
                        // pendingRow doubles as the flag that Idle is already hooked, so a second
                        // miss before Idle only replaces the row and text.
                        Application.Idle += new EventHandler(Application_Idle);
                    }
                    // The typed text still goes into the cell with id -1. The dialog waits for
                    // Idle instead of opening inside the column change that is in progress.
                    pendingRow = e.Row;
                    pendingText = proposed;
                    return;
                }
                foreach (Fields f in FieldsList)
                {
                    // The code column's own mapping is skipped because its value is set through
                    // e.ProposedValue; a direct write would be overwritten when the change
                    // completes.
                    if (f == null || LookupData.Same(f.Target, DataMember) || !hit.Table.Columns.Contains(f.Source)
                        || !e.Row.Table.Columns.Contains(f.Target))
                    {
                        continue;
                    }
                    e.Row[f.Target] = LookupData.Convert(hit[f.Source], e.Row.Table.Columns[f.Target]);
                }
                // Stores the goods table's spelling from KeySource. For example, typed ab01, or
                // its barcode, is saved as AB01.
                e.ProposedValue = LookupData.Convert(hit[KeySource], e.Column);
            }
            finally
            {
                picking = false;
            }
        }

        ///<summary>行的编码还没有对应的商品(GCodeID 小于等于0)</summary>
        private bool IsUnresolved(DataRow row)
        {
            // No id mapping, no such column or DBNull all count as resolved.
            string idColumn = IdTarget();
            if (idColumn == null || !row.Table.Columns.Contains(idColumn) || row.IsNull(idColumn))
            {
                return false;
            }
            int id;
            // Only a parsable value of 0 or less, such as the -1 set by SetGoodsID, counts as
            // unresolved.
            return int.TryParse(row[idColumn].ToString(), out id) && id <= 0;
        }

        ///<summary>商品编号的目标栏位(来源 GCodeID)</summary>
        private string IdTarget()
        {
            if (FieldsList != null)
            {
                foreach (Fields f in FieldsList)
                {
                    // The first mapping whose Source is GCodeID supplies the id column.
                    if (f != null && LookupData.Same(f.Source, "GCodeID"))
                    {
                        return f.Target;
                    }
                }
            }
            return null;
        }

        ///<summary>设定行的商品编号(值不变时不写,免得再引发单据的栏位变化处理)</summary>
        private void SetGoodsID(DataRow row, int id)
        {
            string idColumn = IdTarget();
            // int.Equals(object) is true only for a boxed Int32 of the same value, so a decimal or
            // long column holding -1 is still rewritten.
            if (idColumn != null && row.Table.Columns.Contains(idColumn) && !id.Equals(row[idColumn]))
            {
                row[idColumn] = id;
            }
        }

        ///<summary>按编码或条码找商品(缓存中找不到时重读一次)</summary>
        private DataRow Resolve(string text)
        {
            if (cache != null)
            {
                DataRow hit = GoodsData.FindCode(cache, text);
                if (hit != null)
                {
                    return hit;
                }
            }
            // A miss reloads every goods row and replaces the cache, so each unknown code costs a
            // full query.
            cache = GoodsData.LoadGoods();
            return GoodsData.FindCode(cache, text);
        }

        ///<summary>释放时停止监视明细表</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && watchedTable != null)
            {
                // Detaching lets the watched table stop holding a reference to this item.
                watchedTable.ColumnChanging -= new DataColumnChangeEventHandler(table_ColumnChanging);
                watchedTable = null;
            }
            base.Dispose(disposing);
        }

        ///<summary>输入的编码找不到:编辑结束后打开选择窗体</summary>
        private void Application_Idle(object sender, EventArgs e)
        {
            // Unhooked first so the handler runs once. State is cleared before Choose, so a miss
            // during the dialog can schedule its own lookup.
            Application.Idle -= new EventHandler(Application_Idle);
            DataRow row = pendingRow;
            string text = pendingText;
            pendingRow = null;
            pendingText = null;
            // The row may have been deleted or removed while waiting for Idle.
            if (row == null || row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached)
            {
                return;
            }
            DataRow selected = Choose(text);
            if (selected != null)
            {
                // Cancelling leaves the typed code and id -1 in the row.
                Pick(selected, row);
            }
        }
    }
}
