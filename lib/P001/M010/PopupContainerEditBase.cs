/*
 * Shows and edits one column (DataMember) of the BindingSource's current row, and keeps a
 * Hashtable of picked values keyed by target column. Every change event from the source goes to
 * RefreshFromSource, which re-reads ValueList from the row and sets the text. Four flags keep
 * code-driven text apart from typing: settingText, userEdited, picking and silent. The picking
 * flag also stops a refresh from running while a pick is being written. Typed text is matched on
 * leave by ResolveText, and popup choices arrive through popup_Picked; a single match and a popup
 * choice both end in Pick, which writes through LookupData.Apply and then raises TextChanged.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace P001.M010
{
    /// <summary>
    /// 单据表头的查询控件(供应商、联系人、地址、合同月、业务类型、单据性质):
    /// 显示并编辑 DataSource 当前行的 DataMember 栏位;弹出列表从数据库(或 InitDataSet)读取资料,
    /// 选中后按 FieldsList 的顺序写入 ValueList 与当前行,再设定 Text 并引发 TextChanged。
    /// 输入的编码在离开时对照资料;联系人、地址可自由输入。
    /// </summary>
    public class PopupContainerEditBase : DevExpress.XtraEditors.PopupContainerEdit
    {
        /// <summary>
        /// Set only through DataSource, which moves the event subscriptions from the old source to
        /// the new one.
        /// </summary>
        private BindingSource dataSource;
        private string dataMember = "";
        private Fields[] fieldsList;
        private Hashtable valueList = new Hashtable();
        /// <summary>
        /// Created in the constructor and disposed in Dispose; set to null there so a second
        /// Dispose skips it.
        /// </summary>
        private LookupPopupControl popup;
        // 程序设定 Text 时为 true(区分使用者输入)
        private bool settingText;
        // 使用者输入了文字,尚未对照
        private bool userEdited;
        // 正在写入选中的资料
        private bool picking;
        // 改文字但不引发 TextChanged
        private bool silent;

        public PopupContainerEditBase()
        {
            // Start empty rather than null, since both are passed to LookupData.Load on every
            // load.
            FilterString = "";
            WhereString = "";
            popup = new LookupPopupControl();
            // These two events are the only path by which a popup choice or a close request
            // reaches this control.
            popup.Picked += new LookupPickedEventHandler(popup_Picked);
            popup.CloseRequested += new EventHandler(popup_CloseRequested);
            Properties.PopupControl = popup;
        }

        ///<summary>绑定的资料来源(表头 bsMain)</summary>
        [DefaultValue(null)]
        public BindingSource DataSource
        {
            get { return dataSource; }
            set
            {
                // Unhook the old source first so a replaced source no longer drives refreshes;
                // removing with a new delegate works because delegates compare by target and
                // method.
                if (dataSource != null)
                {
                    dataSource.CurrentChanged -= new EventHandler(dataSource_CurrentChanged);
                    dataSource.CurrentItemChanged -= new EventHandler(dataSource_CurrentChanged);
                    dataSource.ListChanged -= new ListChangedEventHandler(dataSource_ListChanged);
                }
                dataSource = value;
                if (dataSource != null)
                {
                    dataSource.CurrentChanged += new EventHandler(dataSource_CurrentChanged);
                    dataSource.CurrentItemChanged += new EventHandler(dataSource_CurrentChanged);
                    dataSource.ListChanged += new ListChangedEventHandler(dataSource_ListChanged);
                }
                // Refresh at once so the text matches the new source's current row.
                RefreshFromSource();
            }
        }

        ///<summary>显示并编辑的栏位(当前行的栏位名)</summary>
        public string DataMember
        {
            get { return dataMember; }
            set
            {
                // Null becomes "", which RefreshFromSource treats as having no column to show.
                dataMember = value ?? "";
                RefreshFromSource();
            }
        }

        ///<summary>栏位对应(目标栏位,来源栏位)</summary>
        [DefaultValue(null)]
        public Fields[] FieldsList
        {
            get { return fieldsList; }
            set
            {
                fieldsList = value;
                RefreshFromSource();
            }
        }

        ///<summary>查询样式</summary>
        public PopupType PopupTypeStyle { get; set; }

        ///<summary>选中的值,键为目标栏位(不会是null)</summary>
        public Hashtable ValueList
        {
            get { return valueList; }
            // A null assignment is replaced with an empty table, so the indexing below never meets
            // a null ValueList.
            set { valueList = value ?? new Hashtable(); }
        }

        ///<summary>给定时从其中同名的表读取资料(不查数据库)</summary>
        [DefaultValue(null)]
        public DataSet InitDataSet { get; set; }

        ///<summary>资料的筛选条件(DataView.RowFilter 表达式)</summary>
        public string FilterString { get; set; }

        ///<summary>从数据库读取资料的条件(含 where)</summary>
        public string WhereString { get; set; }

        ///<summary>选中后移往的控件</summary>
        [DefaultValue(null)]
        public Control NextControl { get; set; }

        ///<summary>查询的资料</summary>
        private LookupRole Role
        {
            // Recomputed on every access, so changing FieldsList or PopupTypeStyle takes effect on
            // the next load.
            get { return LookupData.GetRole(fieldsList, PopupTypeStyle); }
        }

        ///<summary>
        /// 取缺省值:读取资料中的缺省一行(有 IsDefault 栏位时取标记的一行,否则取第一行),
        /// 按栏位对应填入 ValueList;没有资料时编号为-1,其余为空字符串
        ///</summary>
        public void GetDefaultValue(PopupType type)
        {
            DataRow found = null;
            try
            {
                DataTable rows = LookupData.Load(Role, PopupTypeStyle, WhereString, FilterString, InitDataSet);
                // Only the first flagged row is taken, and a flag counts only as "1" or "true" in
                // any case; "True" matches, "yes" does not.
                if (rows.Columns.Contains("IsDefault"))
                {
                    foreach (DataRow row in rows.Rows)
                    {
                        string flag = row["IsDefault"].ToString();
                        if (flag == "1" || string.Equals(flag, "true", StringComparison.OrdinalIgnoreCase))
                        {
                            found = row;
                            break;
                        }
                    }
                }
                // Falls back to the first row when the IsDefault column is absent or no row is
                // flagged.
                if (found == null && rows.Rows.Count > 0)
                {
                    found = rows.Rows[0];
                }
            }
            catch (Exception)
            {
                // 读不到资料时给出"未选择"的值,新单仍可建立
                found = null;
            }
            // When Load throws, found stays null, so every mapped target below gets its "not
            // chosen" value.
            if (fieldsList == null)
            {
                return;
            }
            foreach (Fields f in fieldsList)
            {
                if (f == null)
                {
                    continue;
                }
                // Only ValueList is filled; the bound row and Text are left unchanged.
                if (found != null && found.Table.Columns.Contains(f.Source))
                {
                    valueList[f.Target] = found[f.Source];
                }
                else
                {
                    // A target ending in "ID" gets -1 and any other target gets ""; for example,
                    // "SaleTypeID" gets -1 and "SaleTypeName" gets "".
                    valueList[f.Target] = f.Target.EndsWith("ID", StringComparison.OrdinalIgnoreCase) ? (object)(-1) : "";
                }
            }
        }

        ///<summary>按当前行更新显示的文字与 ValueList(没有当前行时清空文字,不引发 TextChanged)</summary>
        private void RefreshFromSource()
        {
            // While Pick or Clear writes to the row, the source raises change events; returning
            // here stops a half-written row from being read back.
            if (picking)
            {
                return;
            }
            DataRow row = LookupData.CurrentRow(dataSource);
            // A deleted or detached row has no current values to read, so it is handled the same
            // way as no row at all.
            if (row == null || row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached)
            {
                // 没有当前行:清空文字但不引发 TextChanged(单据的处理程序会读当前行)
                if (dataSource != null && Text != "")
                {
                    // silent suppresses only the event to subscribers; SetText still sets
                    // settingText, so the clear does not count as typing.
                    silent = true;
                    try
                    {
                        SetText("");
                    }
                    finally
                    {
                        silent = false;
                    }
                }
                // Any pending typed text is dropped along with the row.
                userEdited = false;
                return;
            }
            // ValueList is refreshed even when the DataMember column is missing.
            LookupData.ReadValues(fieldsList, valueList, row);
            if (dataMember == "" || !row.Table.Columns.Contains(dataMember))
            {
                return;
            }
            // While the user is typing in the focused control, list events do not overwrite the
            // text.
            if (userEdited && ContainsFocus)
            {
                return;
            }
            userEdited = false;
            SetText(row[dataMember].ToString());
        }

        ///<summary>程序设定显示的文字(文字不同时引发 TextChanged)</summary>
        private void SetText(string text)
        {
            // Equal text returns without raising TextChanged; SetTextAndRaise covers the case
            // where the event is still needed.
            if (Text == text)
            {
                return;
            }
            // Tells OnTextChanged that the change comes from code, so userEdited stays false.
            settingText = true;
            try
            {
                Text = text;
            }
            finally
            {
                settingText = false;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Any change that does not come through SetText is treated as typing and is resolved
            // later on leave.
            if (!settingText)
            {
                userEdited = true;
            }
            if (!silent)
            {
                base.OnTextChanged(e);
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            // Skipped while the popup is visible, because focus moves into the popup and the
            // choice arrives through popup_Picked.
            if (userEdited && popup != null && !popup.Visible)
            {
                ResolveText();
            }
        }

        ///<summary>对照输入的文字:自由输入的直接写入;编码找到唯一一项时当作选中,空白时清除,找不到时还原</summary>
        private void ResolveText()
        {
            // Cleared first so that every return path leaves no pending edit.
            userEdited = false;
            LookupRole role = Role;
            // For an unknown role or a read-only control, the typed text stays as entered.
            if (role == LookupRole.Unknown || Properties.ReadOnly)
            {
                return;
            }
            string text = Text.Trim();
            DataRow row = LookupData.CurrentRow(dataSource);
            if (LookupData.IsFreeText(role))
            {
                // Free text is stored under the DataMember key, even when that key is not a
                // FieldsList target.
                valueList[dataMember] = text;
                if (row != null && row.Table.Columns.Contains(dataMember))
                {
                    row[dataMember] = text;
                    LookupData.Refresh(dataSource);
                }
                return;
            }
            if (text == "")
            {
                // picking stops the change events raised by Clear from running RefreshFromSource
                // partway through.
                picking = true;
                try
                {
                    LookupData.Clear(fieldsList, valueList, dataSource);
                }
                finally
                {
                    picking = false;
                }
                // Raised even when the text is already empty, so handlers still see the clear.
                SetTextAndRaise("");
                return;
            }
            DataTable rows = LookupData.Load(role, PopupTypeStyle, WhereString, FilterString, InitDataSet);
            // The first match uses the source column that feeds DataMember; if nothing matches,
            // the second display column (cols[1][0]) is tried.
            string keySource = LookupData.SourceOf(fieldsList, dataMember);
            DataRow[] hits = LookupData.Match(rows, new string[] { keySource }, text, true);
            if (hits.Length == 0)
            {
                string[][] cols = LookupData.DisplayColumns(role);
                hits = LookupData.Match(rows, new string[] { cols.Length > 1 ? cols[1][0] : null }, text, true);
            }
            // Only a single hit counts; for example, typed text that matches two rows reverts
            // instead of guessing.
            if (hits.Length == 1)
            {
                Pick(hits[0]);
                return;
            }
            // 对照不到:还原为当前行的值
            if (row != null && row.Table.Columns.Contains(dataMember))
            {
                // The text reverts to the row's value, or failing that to ValueList's value; if
                // neither exists, the typed text stays.
                SetText(row[dataMember].ToString());
            }
            else if (valueList.ContainsKey(dataMember))
            {
                SetText(Convert.ToString(valueList[dataMember]));
            }
        }

        ///<summary>选中一行:写入 ValueList 与当前行,设定 Text 并引发 TextChanged</summary>
        private void Pick(DataRow selected)
        {
            // picking blocks RefreshFromSource while Apply writes the mapped columns.
            picking = true;
            try
            {
                LookupData.Apply(selected, fieldsList, valueList, dataSource);
            }
            finally
            {
                picking = false;
            }
            // Reset so that leaving the control does not resolve the text again.
            userEdited = false;
            // Prefers the value just written to ValueList, then the row's column, then an empty
            // string.
            object shown = valueList.ContainsKey(dataMember) ? valueList[dataMember] : null;
            if (shown == null)
            {
                DataRow row = LookupData.CurrentRow(dataSource);
                shown = row != null && row.Table.Columns.Contains(dataMember) ? row[dataMember] : "";
            }
            SetTextAndRaise(Convert.ToString(shown));
        }

        ///<summary>设定文字并引发 TextChanged(文字相同时也引发)</summary>
        private void SetTextAndRaise(string text)
        {
            if (Text != text)
            {
                SetText(text);
            }
            else
            {
                // When the text is unchanged, OnTextChanged is called directly; settingText is
                // false here, so it sets userEdited, which the next line resets.
                OnTextChanged(EventArgs.Empty);
                userEdited = false;
            }
        }

        private void dataSource_CurrentChanged(object sender, EventArgs e)
        {
            RefreshFromSource();
        }

        private void dataSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            RefreshFromSource();
        }

        ///<summary>弹出列表:先读取资料(以输入的文字筛选)</summary>
        public override void ShowPopup()
        {
            // Does not reopen an open popup, and does not open one when the control is disabled or
            // read-only.
            if (IsPopupOpen || Properties.ReadOnly || !Properties.Enabled || !Enabled)
            {
                return;
            }
            DataTable rows;
            try
            {
                // On a load failure, the message is shown and the popup stays closed.
                rows = LookupData.Load(Role, PopupTypeStyle, WhereString, FilterString, InitDataSet);
            }
            catch (Exception ex)
            {
                MessageBox.Show("读取资料失败:" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Only typed text pre-filters the list; text set by code opens an unfiltered list.
            // Fill runs before the popup is shown and focus moves after it.
            popup.Fill(rows, LookupData.DisplayColumns(Role), userEdited ? Text.Trim() : "");
            base.ShowPopup();
            popup.FocusSearch();
        }

        private void popup_Picked(DataRow row)
        {
            // The popup closes before Pick, so the text change and the focus move happen with the
            // list gone.
            ClosePopup();
            Pick(row);
            if (NextControl != null)
            {
                NextControl.Focus();
            }
        }

        private void popup_CloseRequested(object sender, EventArgs e)
        {
            ClosePopup();
        }

        ///<summary>释放时一并释放弹出列表</summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing && popup != null)
            {
                popup.Dispose();
                popup = null;
            }
        }
    }
}
