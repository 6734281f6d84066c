/*
 * Is a grid column editor that watches the DataTable behind its BindingSource through
 * ColumnChanging. When the current row's key column is about to change, it resolves the proposed
 * text against cached rows and writes the other mapped columns first. It then replaces the
 * proposed value with the source's spelling, or with the old value when Rollback is true. A popup
 * pick sets the grid editor's value to the new code, then writes all mapped columns through Apply.
 * The picking flag stops those writes from being resolved again, and each editor refills the popup
 * and the cache on QueryPopUp.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace P001.M010
{
    /// <summary>
    /// 明细表格中的查询栏(仓库):弹出列表选中后按 FieldsList 的顺序写入 DataSource 的当前行(StoID、StoName 在 StoCode 之前),
    /// 单元格中输入的编码或名称对照资料后同样写入;对照不到时(Rollback)还原原值。
    /// </summary>
    public class RepositoryItemPopupContainerEditBase : DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit
    {
        /// <summary>
        /// Only ListChanged is used from the source; row edits are seen through watchedTable's
        /// ColumnChanging.
        /// </summary>
        private BindingSource dataSource;
        private Fields[] fieldsList;
        private Hashtable valueList = new Hashtable();
        private LookupPopupControl popup;
        // 监视输入的明细表
        private DataTable watchedTable;
        // 资料的缓存(对照输入用)
        private DataTable cache;
        // 正在写入资料(不再对照)
        private bool picking;

        public RepositoryItemPopupContainerEditBase()
        {
            DataMember = "";
            FilterString = "";
            WhereString = "";
            // By default, unmatched input reverts to the previous value.
            Rollback = true;
            popup = new LookupPopupControl();
            popup.Picked += new LookupPickedEventHandler(popup_Picked);
            popup.CloseRequested += new EventHandler(popup_CloseRequested);
            PopupControl = popup;
        }

        ///<summary>绑定的资料来源(明细 bsDetail)</summary>
        [DefaultValue(null)]
        public BindingSource DataSource
        {
            get { return dataSource; }
            set
            {
                // Swapping the source moves the ListChanged hook, then WatchTable re-hooks the
                // table behind the new source.
                if (dataSource != null)
                {
                    dataSource.ListChanged -= new ListChangedEventHandler(dataSource_ListChanged);
                }
                dataSource = value;
                if (dataSource != null)
                {
                    dataSource.ListChanged += new ListChangedEventHandler(dataSource_ListChanged);
                }
                WatchTable();
            }
        }

        ///<summary>显示的栏位</summary>
        public string DataMember { get; set; }

        ///<summary>栏位对应(目标栏位,来源栏位)</summary>
        [DefaultValue(null)]
        public Fields[] FieldsList
        {
            get { return fieldsList; }
            set
            {
                fieldsList = value;
                // The role depends on fieldsList, so rows cached for the old mapping are
                // discarded.
                cache = null;
            }
        }

        ///<summary>查询样式</summary>
        public PopupType PopupTypeStyle { get; set; }

        ///<summary>最近选中的值,键为目标栏位(不会是null)</summary>
        public Hashtable ValueList
        {
            get { return valueList; }
            set { valueList = value ?? new Hashtable(); }
        }

        ///<summary>资料的筛选条件(DataView.RowFilter 表达式)</summary>
        public string FilterString { get; set; }

        ///<summary>从数据库读取资料的条件(含 where)</summary>
        public string WhereString { get; set; }

        ///<summary>给定时从其中同名的表读取资料</summary>
        [DefaultValue(null)]
        public DataSet InitDataset { get; set; }

        ///<summary>作查询条件用(不写回资料来源)</summary>
        public bool IsQuery { get; set; }

        ///<summary>输入的文字对照不到时还原原值</summary>
        public bool Rollback { get; set; }

        ///<summary>查询的资料</summary>
        private LookupRole Role
        {
            get { return LookupData.GetRole(fieldsList, PopupTypeStyle); }
        }

        ///<summary>表格栏位:编码来源对应的目标栏位(仓库为 StoCode),没有时为 DataMember</summary>
        private string KeyColumn
        {
            get
            {
                // The first mapping whose Source ends in "Code" (any case) wins; for example,
                // Source "StoCode" yields its Target.
                if (fieldsList != null)
                {
                    foreach (Fields f in fieldsList)
                    {
                        if (f != null && f.Source != null && f.Source.EndsWith("Code", StringComparison.OrdinalIgnoreCase))
                        {
                            return f.Target;
                        }
                    }
                }
                return DataMember;
            }
        }

        ///<summary>复制设置</summary>
        public override void Assign(DevExpress.XtraEditors.Repository.RepositoryItem item)
        {
            // FieldsList and ValueList are reference types, so both items end up sharing the same
            // array and Hashtable.
            base.Assign(item);
            RepositoryItemPopupContainerEditBase source = item as RepositoryItemPopupContainerEditBase;
            if (source != null)
            {
                DataMember = source.DataMember;
                FieldsList = source.FieldsList;
                PopupTypeStyle = source.PopupTypeStyle;
                ValueList = source.ValueList;
                FilterString = source.FilterString;
                WhereString = source.WhereString;
                InitDataset = source.InitDataset;
                IsQuery = source.IsQuery;
                Rollback = source.Rollback;
                // DataSource is assigned last, so WatchTable already sees the copied IsQuery.
                DataSource = source.DataSource;
            }
        }

        ///<summary>读取资料</summary>
        private DataTable LoadRows()
        {
            return LookupData.Load(Role, PopupTypeStyle, WhereString, FilterString, InitDataset);
        }

        ///<summary>开始监视明细表的输入</summary>
        private void WatchTable()
        {
            // With IsQuery set, the table is null, which unhooks any table watched before.
            DataTable table = IsQuery ? null : LookupData.TableOf(dataSource);
            // An unchanged table returns early, so the handler is never attached twice.
            if (table == watchedTable)
            {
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

        /// <summary>
        /// Every list change re-checks the table behind the source.
        /// </summary>
        private void dataSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            WatchTable();
        }

        ///<summary>
        /// 当前行的编码栏位被输入时对照资料:找到时先写入其他栏位(StoID、StoName),编码改为资料中的写法;
        /// 空白时清除;找不到时按 Rollback 还原
        ///</summary>
        private void table_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            // picking is set while this item writes rows itself, so those writes pass through
            // unresolved.
            if (picking || IsQuery || e.Row.RowState == DataRowState.Detached || e.Row.RowState == DataRowState.Deleted)
            {
                return;
            }
            string key = KeyColumn;
            // Only the key column of the source's current row is resolved; other columns and other
            // rows pass through.
            if (!LookupData.Same(e.Column.ColumnName, key) || !ReferenceEquals(LookupData.CurrentRow(dataSource), e.Row))
            {
                return;
            }
            // The comparison is trimmed and case-insensitive; for example, "a01 " against "A01"
            // changes nothing here.
            string proposed = e.ProposedValue == null ? "" : e.ProposedValue.ToString().Trim();
            string current = e.Row[e.Column].ToString().Trim();
            if (string.Equals(proposed, current, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }
            picking = true;
            try
            {
                // A blank entry clears the other mapped columns (-1 for targets ending in "ID", ""
                // otherwise) and keeps the blank key.
                if (proposed == "")
                {
                    WriteExceptKey(null, e.Row, key);
                    return;
                }
                DataRow hit = Resolve(proposed);
                if (hit != null)
                {
                    WriteExceptKey(hit, e.Row, key);
                    string keySource = LookupData.SourceOf(fieldsList, key);
                    valueList[key] = hit[keySource];
                    // The proposed value becomes the source's value, converted to the column's
                    // type, so the stored code follows the source's spelling.
                    e.ProposedValue = LookupData.Convert(hit[keySource], e.Column);
                }
                else if (Rollback)
                {
                    // With Rollback false, unmatched text is stored as typed and the other columns
                    // are left unchanged.
                    e.ProposedValue = e.Row[e.Column];
                }
            }
            finally
            {
                picking = false;
            }
        }

        ///<summary>按编码或名称找资料(缓存中找不到时重读一次)</summary>
        private DataRow Resolve(string text)
        {
            // The first pass uses the cache (loading it if empty); the second pass reloads, so a
            // row added since the last load can still be found.
            for (int pass = 0; pass < 2; pass++)
            {
                if (cache == null || pass == 1)
                {
                    cache = LoadRows();
                }
                string[][] cols = LookupData.DisplayColumns(Role);
                // Display columns are tried in order, and the first one with exactly one matching
                // row wins; several matches in every column on both passes give null.
                foreach (string[] col in cols)
                {
                    DataRow[] hits = LookupData.Match(cache, new string[] { col[0] }, text, true);
                    if (hits.Length == 1)
                    {
                        return hits[0];
                    }
                }
            }
            return null;
        }

        ///<summary>按栏位对应写入编码以外的栏位;hit 为 null 时清除(编号-1,其余空字符串)</summary>
        private void WriteExceptKey(DataRow hit, DataRow row, string key)
        {
            if (fieldsList == null)
            {
                return;
            }
            foreach (Fields f in fieldsList)
            {
                // Skips the key column, which the caller sets through ProposedValue, and any
                // target the grid row lacks.
                if (f == null || LookupData.Same(f.Target, key) || !row.Table.Columns.Contains(f.Target))
                {
                    continue;
                }
                object value;
                if (hit == null)
                {
                    value = f.Target.EndsWith("ID", StringComparison.OrdinalIgnoreCase) ? (object)(-1) : "";
                }
                else if (hit.Table.Columns.Contains(f.Source))
                {
                    value = hit[f.Source];
                }
                else
                {
                    // If the matched row lacks the source column, that target is left untouched.
                    continue;
                }
                valueList[f.Target] = value;
                // Values are converted to the target column's type before being stored.
                row[f.Target] = LookupData.Convert(value, row.Table.Columns[f.Target]);
            }
        }

        ///<summary>表格单元格的编辑器:弹出前读取资料</summary>
        public override DevExpress.XtraEditors.BaseEdit CreateEditor()
        {
            DevExpress.XtraEditors.BaseEdit edit = base.CreateEditor();
            DevExpress.XtraEditors.PopupBaseEdit popupEdit = edit as DevExpress.XtraEditors.PopupBaseEdit;
            if (popupEdit != null)
            {
                // Each editor created for a grid cell gets its own handlers.
                popupEdit.QueryPopUp += new CancelEventHandler(editor_QueryPopUp);
                popupEdit.Popup += new EventHandler(editor_Popup);
            }
            return edit;
        }

        private void editor_QueryPopUp(object sender, CancelEventArgs e)
        {
            DataTable rows;
            try
            {
                rows = LoadRows();
                // The cache is refreshed on every open, so later typed input is matched against
                // these same rows.
                cache = rows;
            }
            catch (Exception ex)
            {
                // A load failure cancels the popup and shows the message.
                e.Cancel = true;
                MessageBox.Show("读取资料失败:" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            popup.Fill(rows, LookupData.DisplayColumns(Role), "");
        }

        private void editor_Popup(object sender, EventArgs e)
        {
            popup.FocusSearch();
        }

        ///<summary>选中一行:先把表格编辑器的值改为新编码,再按栏位对应的顺序写入当前行</summary>
        private void popup_Picked(DataRow row)
        {
            string keySource = LookupData.SourceOf(fieldsList, KeyColumn);
            DevExpress.XtraEditors.PopupContainerEdit owner = popup.OwnerEdit;
            if (owner != null && keySource != null && row.Table.Columns.Contains(keySource))
            {
                // The grid editor gets the new code before the popup closes, so it holds the
                // picked value instead of the old one.
                owner.EditValue = row[keySource];
            }
            ClosePopupOf(popup);
            if (IsQuery)
            {
                // Query mode fills only ValueList and leaves the grid rows untouched.
                LookupData.Apply(row, fieldsList, valueList, null);
                return;
            }
            // picking keeps ColumnChanging from resolving the key column that Apply writes.
            picking = true;
            try
            {
                LookupData.Apply(row, fieldsList, valueList, dataSource);
            }
            finally
            {
                picking = false;
            }
        }

        private void popup_CloseRequested(object sender, EventArgs e)
        {
            ClosePopupOf(popup);
        }

        ///<summary>释放时停止监视明细表并释放弹出列表</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unhooks the table so that it no longer calls into this disposed item.
                if (watchedTable != null)
                {
                    watchedTable.ColumnChanging -= new DataColumnChangeEventHandler(table_ColumnChanging);
                    watchedTable = null;
                }
                if (popup != null)
                {
                    popup.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        ///<summary>关闭弹出列表</summary>
        private static void ClosePopupOf(DevExpress.XtraEditors.PopupContainerControl control)
        {
            // OwnerEdit is null when the popup is not attached to an editor, so there is nothing
            // to close.
            if (control.OwnerEdit != null)
            {
                control.OwnerEdit.ClosePopup();
            }
        }
    }
}
