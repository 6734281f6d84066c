/*
 * Is a lookup editor for query forms that is not bound to any data source, so a pick only fills
 * ValueList and sets Text. Each time the popup opens, ShowPopup loads rows using the role derived
 * from FieldsList and PopupTypeStyle. popup_Picked closes the popup, applies the row with a null
 * source, and shows the DisplayMember value. Typed text is kept as entered and is not matched
 * against the rows.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace P001.M010
{
    /// <summary>
    /// 复制单据窗体查询条件用的查询控件(业务类型、供应商):弹出列表选中后按 FieldsList 填入 ValueList,
    /// Text 为 DisplayMember 对应的值;也可直接输入文字。不绑定资料来源。
    /// </summary>
    public class PopupContainerEditSearchBase : DevExpress.XtraEditors.PopupContainerEdit
    {
        private Hashtable valueList = new Hashtable();
        private LookupPopupControl popup;

        public PopupContainerEditSearchBase()
        {
            // All four strings start empty rather than null.
            DisplayMember = "";
            DataMember = "";
            FilterString = "";
            WhereString = "";
            popup = new LookupPopupControl();
            popup.Picked += new LookupPickedEventHandler(popup_Picked);
            popup.CloseRequested += new EventHandler(popup_CloseRequested);
            Properties.PopupControl = popup;
        }

        ///<summary>选中后显示的栏位(目标栏位名)</summary>
        public string DisplayMember { get; set; }

        ///<summary>资料栏位(查询控件不绑定资料,只作记录)</summary>
        public string DataMember { get; set; }

        ///<summary>栏位对应(目标栏位,来源栏位)</summary>
        [DefaultValue(null)]
        public Fields[] FieldsList { get; set; }

        ///<summary>查询样式</summary>
        public PopupType PopupTypeStyle { get; set; }

        ///<summary>选中的值,键为目标栏位(不会是null)</summary>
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
        public DataSet InitDataSet { get; set; }

        ///<summary>作查询条件用</summary>
        public bool IsQuery { get; set; }

        ///<summary>弹出列表:先读取资料</summary>
        public override void ShowPopup()
        {
            // Does not reopen an open popup, and does not open one on a disabled or read-only
            // control.
            if (IsPopupOpen || Properties.ReadOnly || !Properties.Enabled || !Enabled)
            {
                return;
            }
            LookupRole role = LookupData.GetRole(FieldsList, PopupTypeStyle);
            DataTable rows;
            try
            {
                // On a load failure, a message is shown and the popup does not open.
                rows = LookupData.Load(role, PopupTypeStyle, WhereString, FilterString, InitDataSet);
            }
            catch (Exception ex)
            {
                MessageBox.Show("读取资料失败:" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Opens unfiltered every time, unlike the bound editor, which pre-filters with typed
            // text.
            popup.Fill(rows, LookupData.DisplayColumns(role), "");
            base.ShowPopup();
            popup.FocusSearch();
        }

        private void popup_Picked(DataRow row)
        {
            ClosePopup();
            // A null source means only ValueList is filled.
            LookupData.Apply(row, FieldsList, valueList, null);
            // A missing Hashtable key reads as null, so the fallback takes DisplayMember's source
            // column straight from the picked row, and otherwise an empty string.
            object shown = valueList[DisplayMember];
            if (shown == null)
            {
                string source = LookupData.SourceOf(FieldsList, DisplayMember);
                shown = source != null && row.Table.Columns.Contains(source) ? row[source] : "";
            }
            // Set directly, so TextChanged is raised as for any other text change.
            Text = Convert.ToString(shown);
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
