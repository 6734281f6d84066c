/*
 * A DevExpress text editor that shows one column of the current row of a lookup definition's
 * BindingSource and, when the user presses Enter or leaves the box, resolves the typed text into a
 * full record. Setting SDI binds Text one way to the ShowMember column, so typing never writes
 * into the row directly. Lookup compares the typed text with the row's shown value and passes only
 * a real change, with the current row, to the definition's Fill. A null result warns and restores
 * the old text; otherwise the returned table becomes ValueList and Text is reread from the row.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace HX.PublicModule
{
    ///<summary>
    /// 开窗输入框:显示当前行的ShowMember栏位;输入编码(InputMember)、助记码或名称后回车或离开时,
    /// 按SDI的资料类型查找并回填当前行,找到的值放在ValueList。
    ///</summary>
    public class TextEditEx : DevExpress.XtraEditors.TextEdit
    {
        ///<summary>开窗资料定义</summary>
        private SelectDataInfo sdi;

        ///<summary>是否允许为空</summary>
        public bool AllowNull { get; set; }
        ///<summary>输入对应的栏位(编码或助记码)</summary>
        public string InputMember { get; set; }
        ///<summary>显示的栏位(名称)</summary>
        public string ShowMember { get; set; }
        ///<summary>是否为查询条件框</summary>
        public bool IsSearch { get; set; }
        ///<summary>回车后移到的控件</summary>
        public Control NextControl { get; set; }
        ///<summary>回车后是否移到NextControl</summary>
        public bool EnterMoveNextControl { get; set; }
        ///<summary>最近一次找到的资料(栏位名→值)</summary>
        public Hashtable ValueList { get; set; }

        ///<summary>构造函数</summary>
        public TextEditEx()
        {
            // Starts as an empty table, not null, and each successful lookup replaces it
            // wholesale.
            ValueList = new Hashtable();
            InputMember = "";
            ShowMember = "";
        }

        ///<summary>开窗资料定义;设定后显示其BindingSource当前行的ShowMember</summary>
        public SelectDataInfo SDI
        {
            get
            {
                return sdi;
            }
            set
            {
                sdi = value;
                // ShowMember must be assigned before SDI; if it is set afterwards, no binding is
                // made and the box stays unbound.
                if (sdi != null && sdi.DataSource != null && !string.IsNullOrEmpty(ShowMember))
                {
                    // Clearing first stops a second assignment from adding another Text binding,
                    // which would throw because one property can hold only one binding.
                    DataBindings.Clear();
                    // Formatting is on and the update mode is Never. Edits in the box stay out of
                    // the row, which changes only through the lookup, and the binding refreshes
                    // Text when the current row moves.
                    DataBindings.Add(new Binding("Text", sdi.DataSource, ShowMember, true, DataSourceUpdateMode.Never));
                }
            }
        }

        ///<summary>当前行</summary>
        private DataRow CurrentRow()
        {
            if (sdi == null || sdi.DataSource == null)
            {
                return null;
            }
            // If the current item is not a DataRowView, for example when the list is empty, there
            // is no row.
            DataRowView drv = sdi.DataSource.Current as DataRowView;
            return drv == null ? null : drv.Row;
        }

        ///<summary>输入改变时查找并回填;找不到时提示并恢复显示</summary>
        private void Lookup()
        {
            DataRow row = CurrentRow();
            // A read-only, disabled or unconfigured editor does nothing, so leaving it never shows
            // the warning.
            if (row == null || Properties.ReadOnly || !Enabled || string.IsNullOrEmpty(ShowMember) || !row.Table.Columns.Contains(ShowMember))
            {
                return;
            }
            string shown = row[ShowMember].ToString();
            string input = (Text ?? "").Trim();
            // Unchanged text, compared after trimming both sides, triggers no lookup. For this
            // reason the Leave that follows a successful Enter returns here, because Text already
            // equals the row value.
            if (input == shown.Trim())
            {
                return;
            }
            // Emptying the box does not clear the record; the shown value comes back.
            if (input == "")
            {
                Text = shown;
                return;
            }
            // Fill receives the current row and the trimmed input, and a null result is treated as
            // no match.
            Hashtable values = sdi.Fill(row, input);
            if (values == null)
            {
                MessageBox.Show("没有找到[" + input + "]的资料！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Text = shown;
                return;
            }
            ValueList = values;
            // Pending edits on the row are ended before its ShowMember value is read back into
            // Text.
            row.EndEdit();
            Text = row[ShowMember].ToString();
        }

        ///<summary>回车:查找,然后按设定移到下一个控件</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The key still reaches the base handler afterwards, and focus moves only when
                // EnterMoveNextControl is set and NextControl is not null.
                Lookup();
                if (EnterMoveNextControl && NextControl != null)
                {
                    NextControl.Focus();
                }
            }
            base.OnKeyDown(e);
        }

        ///<summary>离开:查找</summary>
        protected override void OnLeave(EventArgs e)
        {
            Lookup();
            base.OnLeave(e);
        }
    }
}
