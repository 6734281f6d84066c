// Stand-in for DevExpress.XtraGrid.GridControl (DevExpress WinForms): the grid control. It shows its main view with a
// DataGridView bound to DataSource; cells are edited with the columns' repository-item editors laid over the cell.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    ///<summary>内嵌导航条（保存，不处理）</summary>
    public class ControlNavigator
    {
        ///<summary>名称</summary>
        public string Name { get; set; }
    }

    ///<summary>视图集合</summary>
    public class ViewRepositoryCollection : CollectionBase
    {
        ///<summary>批量添加</summary>
        public void AddRange(BaseView[] views)
        {
            foreach (BaseView view in views)
            {
                List.Add(view);
            }
        }
    }

    ///<summary>表格：主视图的列显示在 DataGridView 中，数据来自 DataSource</summary>
    public class GridControl : Control, ISupportInitialize
    {
        ///<summary>无效行号</summary>
        public const int InvalidRowHandle = int.MinValue;

        private readonly DataGridView grid;
        private readonly FooterPanel footer;
        private object dataSource;
        private BaseView mainView;
        private bool initializing;
        private bool columnsDirty = true;
        private bool rebuilding;
        private IBindingList boundList;

        private BaseEdit activeEditor;
        private GridColumn editColumn;
        private int editRow = -1;
        private object editOriginal;
        private bool posting;
        private bool closing;

        ///<summary>构造</summary>
        public GridControl()
        {
            EmbeddedNavigator = new ControlNavigator();
            RepositoryItems = new RepositoryItemCollection();
            ViewCollection = new ViewRepositoryCollection();

            grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.AutoGenerateColumns = false;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.ReadOnly = true;
            grid.EditMode = DataGridViewEditMode.EditProgrammatically;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.BackgroundColor = SystemColors.Window;
            grid.RowHeadersWidth = 24;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grid.RowTemplate.Height = 20;
            grid.CellFormatting += Grid_CellFormatting;
            grid.CellClick += Grid_CellClick;
            grid.CellDoubleClick += Grid_CellClick;
            grid.CellMouseClick += Grid_CellMouseClick;
            grid.CurrentCellChanged += Grid_CurrentCellChanged;
            grid.Scroll += delegate
            {
                CloseEditorCore(true);
                footer.Invalidate();
            };
            grid.ColumnWidthChanged += delegate
            {
                CloseEditorCore(true);
                footer.Invalidate();
            };
            grid.SizeChanged += delegate { CloseEditorCore(true); };
            grid.DataError += delegate (object sender, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
            grid.KeyDown += Grid_KeyDown;
            grid.KeyPress += Grid_KeyPress;

            footer = new FooterPanel(this);
            footer.Dock = DockStyle.Bottom;
            footer.Height = 22;
            footer.Visible = false;

            Controls.Add(grid);
            Controls.Add(footer);
            Size = new Size(400, 200);
        }

        ///<summary>数据源（BindingSource、DataView、DataTable）</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                CloseEditorCore(true);
                if (boundList != null)
                {
                    boundList.ListChanged -= BoundList_ListChanged;
                }
                dataSource = value;
                grid.DataSource = value;
                boundList = GetList() as IBindingList;
                if (boundList != null)
                {
                    boundList.ListChanged += BoundList_ListChanged;
                }
                columnsDirty = true;
                EnsureColumns();
                footer.Invalidate();
            }
        }

        ///<summary>内嵌导航条</summary>
        public ControlNavigator EmbeddedNavigator { get; private set; }

        ///<summary>主视图</summary>
        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                CloseEditorCore(false);
                mainView = value;
                if (value != null)
                {
                    value.GridControl = this;
                }
                columnsDirty = true;
                EnsureColumns();
            }
        }

        ///<summary>编辑器设置</summary>
        public RepositoryItemCollection RepositoryItems { get; private set; }

        ///<summary>视图</summary>
        public ViewRepositoryCollection ViewCollection { get; private set; }

        ///<summary>显示用的 DataGridView</summary>
        [Browsable(false)]
        public DataGridView InnerGrid
        {
            get { return grid; }
        }

        ///<summary>当前的单元格编辑器，未编辑为 null</summary>
        [Browsable(false)]
        public BaseEdit ActiveEditor
        {
            get { return activeEditor; }
        }

        private GridView View
        {
            get { return mainView as GridView; }
        }

        ///<summary>开始初始化</summary>
        public void BeginInit()
        {
            initializing = true;
        }

        ///<summary>结束初始化</summary>
        public void EndInit()
        {
            initializing = false;
            columnsDirty = true;
            EnsureColumns();
        }

        ///<summary>右键菜单交给内部表格</summary>
        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            grid.ContextMenuStrip = ContextMenuStrip;
        }

        ///<summary>句柄创建后建列</summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            EnsureColumns();
        }

        #region 数据

        ///<summary>数据源的行列表</summary>
        internal IList GetList()
        {
            if (dataSource == null)
            {
                return null;
            }
            IListSource listSource = dataSource as IListSource;
            if (listSource != null && !(dataSource is IList))
            {
                return listSource.GetList();
            }
            return dataSource as IList;
        }

        ///<summary>行数</summary>
        internal int RowCount
        {
            get
            {
                IList list = GetList();
                return list == null ? 0 : list.Count;
            }
        }

        ///<summary>行号对应的行对象</summary>
        internal object GetRow(int rowHandle)
        {
            IList list = GetList();
            if (list == null || rowHandle < 0 || rowHandle >= list.Count)
            {
                return null;
            }
            return list[rowHandle];
        }

        ///<summary>行号对应的数据行</summary>
        internal DataRow GetDataRow(int rowHandle)
        {
            DataRowView view = GetRow(rowHandle) as DataRowView;
            return view == null ? null : view.Row;
        }

        private PropertyDescriptor GetProperty(string fieldName)
        {
            if (dataSource == null || string.IsNullOrEmpty(fieldName))
            {
                return null;
            }
            PropertyDescriptorCollection properties = ListBindingHelper.GetListItemProperties(dataSource);
            return properties == null ? null : properties.Find(fieldName, true);
        }

        ///<summary>取单元格值（DBNull 为 null）</summary>
        internal object GetRowCellValue(int rowHandle, GridColumn column)
        {
            object row = GetRow(rowHandle);
            PropertyDescriptor property = GetProperty(column.FieldName);
            if (row == null || property == null)
            {
                return null;
            }
            object value = property.GetValue(row);
            return value is DBNull ? null : value;
        }

        private CurrencyManager GetCurrencyManager()
        {
            BindingSource bindingSource = dataSource as BindingSource;
            if (bindingSource != null)
            {
                return bindingSource.CurrencyManager;
            }
            if (dataSource == null || grid.BindingContext == null)
            {
                return null;
            }
            return grid.BindingContext[dataSource] as CurrencyManager;
        }

        private void BoundList_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.Reset || e.ListChangedType == ListChangedType.ItemDeleted)
            {
                if (!posting)
                {
                    CloseEditorCore(false);
                }
            }
            else if (e.ListChangedType == ListChangedType.ItemChanged && activeEditor != null && e.NewIndex == editRow && !posting)
            {
                RefreshEditorValue();
            }
            else if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted
                || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
            {
                columnsDirty = true;
                EnsureColumns();
            }
            footer.Invalidate();
        }

        #endregion

        #region 列

        ///<summary>视图的列改变</summary>
        internal void OnViewColumnChanged(GridColumn column, bool layout)
        {
            if (layout || column == null)
            {
                columnsDirty = true;
                if (!initializing && IsHandleCreated)
                {
                    EnsureColumns();
                }
                return;
            }
            if (initializing || columnsDirty)
            {
                return;
            }
            foreach (DataGridViewColumn gridColumn in grid.Columns)
            {
                if (gridColumn.Tag == column)
                {
                    ApplyColumnProperties(gridColumn, column);
                }
            }
            if (column == editColumn && !CanEdit(column))
            {
                CloseEditorCore(false);
            }
            grid.Invalidate();
            footer.Invalidate();
        }

        ///<summary>按视图建列（需要时）</summary>
        internal void EnsureColumns()
        {
            if (!columnsDirty || initializing || rebuilding)
            {
                return;
            }
            ColumnView view = mainView as ColumnView;
            if (view == null)
            {
                return;
            }
            rebuilding = true;
            try
            {
                columnsDirty = false;
                RebuildColumns(view);
            }
            finally
            {
                rebuilding = false;
            }
        }

        private void RebuildColumns(ColumnView view)
        {
            List<GridColumn> columns = view.GetVisibleColumns();
            GridView gridView = view as GridView;
            if (gridView != null)
            {
                grid.RowHeadersVisible = gridView.OptionsView.ShowIndicator;
                // 带区视图隐藏列头时仍画带区头,带区在这里画成列头
                grid.ColumnHeadersVisible = gridView.OptionsView.ShowColumnHeaders || gridView is DevExpress.XtraGrid.Views.BandedGrid.BandedGridView;
                footer.Visible = gridView.OptionsView.ShowFooter;
                grid.AutoSizeColumnsMode = gridView.OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                grid.StandardTab = !gridView.OptionsNavigation.UseTabKey;
            }
            bool same = columns.Count == grid.Columns.Count;
            for (int i = 0; same && i < columns.Count; i++)
            {
                DataGridViewColumn existing = grid.Columns[i];
                same = existing.Tag == columns[i] && existing.DataPropertyName == columns[i].FieldName
                    && (existing is DataGridViewCheckBoxColumn) == (columns[i].ColumnEdit is RepositoryItemCheckEdit)
                    && existing.IsDataBound == (GetProperty(columns[i].FieldName) != null);
            }
            if (!same)
            {
                CloseEditorCore(true);
                GridColumn focused = FocusedColumnCore;
                grid.Columns.Clear();
                foreach (GridColumn column in columns)
                {
                    DataGridViewColumn gridColumn;
                    // Only a RepositoryItemCheckEdit in ColumnEdit gives a check-box column in
                    // this stub; a bool field with no ColumnEdit is shown and edited as text,
                    // whereas DevExpress uses a check editor for bool fields by default.
                    if (column.ColumnEdit is RepositoryItemCheckEdit)
                    {
                        gridColumn = new DataGridViewCheckBoxColumn();
                    }
                    else
                    {
                        gridColumn = new DataGridViewTextBoxColumn();
                    }
                    gridColumn.DataPropertyName = column.FieldName;
                    gridColumn.Name = string.IsNullOrEmpty(column.Name) ? column.FieldName : column.Name;
                    // Clicking a header never sorts in this stub, whereas a DevExpress grid view
                    // sorts by a column when its header is clicked unless sorting is turned off in
                    // the view's options.
                    gridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                    gridColumn.Tag = column;
                    ApplyColumnProperties(gridColumn, column);
                    grid.Columns.Add(gridColumn);
                }
                if (focused != null)
                {
                    FocusedColumnCore = focused;
                }
            }
            else
            {
                for (int i = 0; i < columns.Count; i++)
                {
                    ApplyColumnProperties(grid.Columns[i], columns[i]);
                }
            }
            grid.Invalidate();
            footer.Invalidate();
        }

        private void ApplyColumnProperties(DataGridViewColumn gridColumn, GridColumn column)
        {
            gridColumn.HeaderText = GetHeaderText(column);
            if (column.Width > 0)
            {
                gridColumn.Width = column.Width;
                gridColumn.FillWeight = column.Width;
            }
            DataGridViewContentAlignment alignment = GetAlignment(column);
            if (alignment != DataGridViewContentAlignment.NotSet)
            {
                gridColumn.DefaultCellStyle.Alignment = alignment;
            }
        }

        private static string GetHeaderText(GridColumn column)
        {
            DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn banded = column as DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn;
            if (column.Caption.Length == 0 && banded != null && banded.OwnerBand != null && banded.OwnerBand.Columns.Count == 1)
            {
                return banded.OwnerBand.Caption;
            }
            return column.GetCaption();
        }

        private static DataGridViewContentAlignment GetAlignment(GridColumn column)
        {
            DevExpress.Utils.AppearanceObject appearance = null;
            if (column.AppearanceCell.Options.UseTextOptions)
            {
                appearance = column.AppearanceCell;
            }
            else if (column.ColumnEdit != null && column.ColumnEdit.Appearance != null && column.ColumnEdit.Appearance.Options.UseTextOptions)
            {
                appearance = column.ColumnEdit.Appearance;
            }
            if (appearance == null)
            {
                return DataGridViewContentAlignment.NotSet;
            }
            switch (appearance.TextOptions.HAlignment)
            {
                case DevExpress.Utils.HorzAlignment.Far:
                    return DataGridViewContentAlignment.MiddleRight;
                case DevExpress.Utils.HorzAlignment.Center:
                    return DataGridViewContentAlignment.MiddleCenter;
                case DevExpress.Utils.HorzAlignment.Near:
                    return DataGridViewContentAlignment.MiddleLeft;
                default:
                    return DataGridViewContentAlignment.NotSet;
            }
        }

        private int GridColumnIndex(GridColumn column)
        {
            EnsureColumns();
            for (int i = 0; i < grid.Columns.Count; i++)
            {
                if (grid.Columns[i].Tag == column)
                {
                    return i;
                }
            }
            return -1;
        }

        ///<summary>显示中的列（按显示顺序）</summary>
        internal List<GridColumn> GetDisplayedColumns()
        {
            EnsureColumns();
            List<GridColumn> columns = new List<GridColumn>();
            foreach (DataGridViewColumn gridColumn in grid.Columns)
            {
                columns.Add((GridColumn)gridColumn.Tag);
            }
            return columns;
        }

        #endregion

        #region 焦点

        ///<summary>焦点行</summary>
        internal int FocusedRowHandle
        {
            get
            {
                int count = RowCount;
                if (count == 0)
                {
                    return InvalidRowHandle;
                }
                Point address = grid.CurrentCellAddress;
                if (address.Y >= 0 && address.Y < count)
                {
                    return address.Y;
                }
                CurrencyManager manager = GetCurrencyManager();
                if (manager != null && manager.Position >= 0 && manager.Position < count)
                {
                    return manager.Position;
                }
                return 0;
            }
            set
            {
                int count = RowCount;
                if (value < 0 || value >= count)
                {
                    return;
                }
                CloseEditorCore(true);
                GridColumn column = FocusedColumnCore;
                int columnIndex = column == null ? -1 : GridColumnIndex(column);
                if (columnIndex < 0)
                {
                    columnIndex = FirstVisibleGridColumn();
                }
                if (!TrySetCurrentCell(columnIndex, value))
                {
                    CurrencyManager manager = GetCurrencyManager();
                    if (manager != null)
                    {
                        manager.Position = value;
                    }
                }
            }
        }

        private int FirstVisibleGridColumn()
        {
            for (int i = 0; i < grid.Columns.Count; i++)
            {
                if (grid.Columns[i].Visible)
                {
                    return i;
                }
            }
            return -1;
        }

        private bool TrySetCurrentCell(int columnIndex, int rowIndex)
        {
            if (columnIndex < 0 || rowIndex < 0 || rowIndex >= grid.Rows.Count)
            {
                return false;
            }
            try
            {
                grid.CurrentCell = grid[columnIndex, rowIndex];
                return true;
            }
            catch (Exception)
            {
                // 表格尚未显示或正在改变数据源时不能设当前格
                return false;
            }
        }

        private GridColumn storedFocusedColumn;

        ///<summary>焦点列</summary>
        internal GridColumn FocusedColumnCore
        {
            get
            {
                DataGridViewCell cell = grid.CurrentCell;
                if (cell != null && cell.OwningColumn != null && cell.OwningColumn.Tag is GridColumn)
                {
                    return (GridColumn)cell.OwningColumn.Tag;
                }
                return storedFocusedColumn;
            }
            set
            {
                storedFocusedColumn = value;
                if (value == null || rebuilding && grid.Columns.Count == 0)
                {
                    return;
                }
                int columnIndex = GridColumnIndex(value);
                if (columnIndex < 0)
                {
                    return;
                }
                int row = grid.CurrentCellAddress.Y;
                if (row < 0)
                {
                    int handle = FocusedRowHandle;
                    row = handle == InvalidRowHandle ? -1 : handle;
                }
                if (grid.CurrentCell != null && grid.CurrentCell.ColumnIndex == columnIndex && grid.CurrentCell.RowIndex == row)
                {
                    return;
                }
                CloseEditorCore(true);
                TrySetCurrentCell(columnIndex, row);
            }
        }

        ///<summary>表格获得焦点</summary>
        internal void FocusGrid()
        {
            if (activeEditor != null && activeEditor.ContainsFocus)
            {
                return;
            }
            grid.Focus();
        }

        ///<summary>焦点是否在表格（含单元格编辑器及其弹出）</summary>
        internal bool IsFocused
        {
            get
            {
                if (ContainsFocus)
                {
                    return true;
                }
                PopupBaseEdit popup = activeEditor as PopupBaseEdit;
                return popup != null && popup.IsPopupOpen;
            }
        }

        #endregion

        #region 显示

        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            GridColumn column = grid.Columns[e.ColumnIndex].Tag as GridColumn;
            if (column == null)
            {
                return;
            }
            object value = e.Value is DBNull ? null : e.Value;
            if (grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                e.Value = RepositoryItemCheckEdit.IsChecked(value);
                e.FormattingApplied = true;
            }
            else
            {
                e.Value = GetDisplayText(column, value);
                e.FormattingApplied = true;
                if (grid.Columns[e.ColumnIndex].DefaultCellStyle.Alignment == DataGridViewContentAlignment.NotSet && IsNumber(value))
                {
                    e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
            if (e.RowIndex == grid.CurrentCellAddress.Y && e.ColumnIndex == grid.CurrentCellAddress.X)
            {
                e.CellStyle.SelectionBackColor = Color.FromArgb(204, 224, 255);
                e.CellStyle.SelectionForeColor = SystemColors.ControlText;
            }
            GridView view = View;
            if (view != null && view.HasCustomDrawCell)
            {
                DevExpress.Utils.AppearanceObject appearance = new DevExpress.Utils.AppearanceObject();
                view.RaiseCustomDrawCell(new RowCellCustomDrawEventArgs(e.RowIndex, column, appearance));
                // Only the back and fore colours the handler puts on the appearance are used in
                // this stub, and the handler cannot paint the cell, whereas DevExpress draws the
                // cell with the handler's whole appearance and lets the handler paint it.
                if (!appearance.BackColor.IsEmpty)
                {
                    e.CellStyle.BackColor = appearance.BackColor;
                }
                if (!appearance.ForeColor.IsEmpty)
                {
                    e.CellStyle.ForeColor = appearance.ForeColor;
                }
            }
        }

        ///<summary>单元格显示文字：列的 DisplayFormat，否则列编辑器的显示文字</summary>
        internal static string GetDisplayText(GridColumn column, object value)
        {
            if (value == null || value is DBNull)
            {
                return "";
            }
            string text = column.DisplayFormat == null ? null : column.DisplayFormat.Format(value);
            if (text != null)
            {
                return text;
            }
            if (column.ColumnEdit != null)
            {
                return column.ColumnEdit.GetDisplayText(value);
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        private static bool IsNumber(object value)
        {
            return value is decimal || value is int || value is double || value is float || value is long || value is short;
        }

        #endregion

        #region 编辑

        private bool CanEdit(GridColumn column)
        {
            if (column == null || column.OptionsColumn.ReadOnly || !column.OptionsColumn.AllowEdit || !Enabled)
            {
                return false;
            }
            if (column.ColumnEdit != null && (column.ColumnEdit.ReadOnly || !column.ColumnEdit.Enabled))
            {
                return false;
            }
            PropertyDescriptor property = GetProperty(column.FieldName);
            return property != null && !property.IsReadOnly;
        }

        private int paintedCurrentRow = -1;

        private void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            CloseEditorCore(true);
            // 焦点单元格与焦点行的其余单元格颜色不同，换格时重画
            if (paintedCurrentRow >= 0 && paintedCurrentRow < grid.Rows.Count)
            {
                grid.InvalidateRow(paintedCurrentRow);
            }
            paintedCurrentRow = grid.CurrentCellAddress.Y;
            if (paintedCurrentRow >= 0 && paintedCurrentRow < grid.Rows.Count)
            {
                grid.InvalidateRow(paintedCurrentRow);
            }
        }

        private void Grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || grid.CurrentCell == null || grid.CurrentCell.RowIndex != e.RowIndex || grid.CurrentCell.ColumnIndex != e.ColumnIndex)
            {
                return;
            }
            if (!(grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) && activeEditor == null && ShowEditor(null))
            {
                // 点在编辑器按钮的位置上时，同时按下该按钮
                Control child = activeEditor.GetChildAtPoint(activeEditor.PointToClient(Cursor.Position));
                Button button = child as Button;
                if (button != null)
                {
                    button.PerformClick();
                }
            }
        }

        private void Grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.RowIndex < 0 || e.ColumnIndex < 0 || !(grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn))
            {
                return;
            }
            if (grid.CurrentCell != null && grid.CurrentCell.RowIndex == e.RowIndex && grid.CurrentCell.ColumnIndex == e.ColumnIndex)
            {
                ToggleCheck(e.RowIndex, (GridColumn)grid.Columns[e.ColumnIndex].Tag);
            }
        }

        private void Grid_KeyDown(object sender, KeyEventArgs e)
        {
            if (mainView != null)
            {
                mainView.RaiseKeyDown(e);
            }
            if (e.Handled)
            {
                return;
            }
            if (e.KeyCode == Keys.F2 && !e.Control && !e.Alt)
            {
                ShowEditor(null);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Space && grid.CurrentCell != null && grid.CurrentCell.OwningColumn is DataGridViewCheckBoxColumn)
            {
                ToggleCheck(grid.CurrentCell.RowIndex, (GridColumn)grid.CurrentCell.OwningColumn.Tag);
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        private void Grid_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.Handled || char.IsControl(e.KeyChar) || activeEditor != null)
            {
                return;
            }
            if (ShowEditor(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void ToggleCheck(int rowHandle, GridColumn column)
        {
            if (!CanEdit(column))
            {
                return;
            }
            RepositoryItemCheckEdit item = column.ColumnEdit as RepositoryItemCheckEdit;
            bool isChecked = RepositoryItemCheckEdit.IsChecked(GetRowCellValue(rowHandle, column));
            CheckState state = isChecked ? CheckState.Unchecked : CheckState.Checked;
            object value = item != null ? item.GetValueByCheckState(item, state) : (object)(state == CheckState.Checked);
            SetRowCellValue(rowHandle, column, value);
        }

        ///<summary>打开焦点单元格的编辑器；firstChar 为引起编辑的输入字符</summary>
        internal bool ShowEditor(char? firstChar)
        {
            if (activeEditor != null)
            {
                return true;
            }
            DataGridViewCell cell = grid.CurrentCell;
            if (cell == null || cell.RowIndex < 0 || cell.OwningColumn is DataGridViewCheckBoxColumn)
            {
                return false;
            }
            GridColumn column = cell.OwningColumn.Tag as GridColumn;
            if (!CanEdit(column))
            {
                return false;
            }
            RepositoryItem item = column.ColumnEdit;
            if (item == null)
            {
                PropertyDescriptor property = GetProperty(column.FieldName);
                if (property != null && property.PropertyType == typeof(DateTime))
                {
                    item = new RepositoryItemDateEdit();
                }
                else
                {
                    item = new RepositoryItemTextEdit();
                }
            }
            BaseEdit editor = item.CreateEditor();
            editor.InplaceEditor = true;
            editColumn = column;
            editRow = cell.RowIndex;
            editOriginal = GetRowCellValue(editRow, column);
            editor.EditValue = editOriginal;
            Rectangle bounds = grid.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, false);
            bounds.Offset(grid.Location);
            editor.Bounds = bounds;
            editor.KeyDown += Editor_KeyDown;
            editor.Leave += Editor_Leave;
            activeEditor = editor;
            Controls.Add(editor);
            editor.BringToFront();
            editor.Focus();
            TextEdit textEdit = editor as TextEdit;
            if (textEdit != null)
            {
                if (firstChar.HasValue && !textEdit.MaskBox.ReadOnly)
                {
                    textEdit.MaskBox.Text = firstChar.Value.ToString();
                    textEdit.MaskBox.SelectionStart = textEdit.MaskBox.Text.Length;
                }
                else
                {
                    textEdit.MaskBox.SelectAll();
                }
            }
            return true;
        }

        private void Editor_Leave(object sender, EventArgs e)
        {
            if (sender != activeEditor)
            {
                return;
            }
            BeginInvoke((MethodInvoker)delegate
            {
                if (activeEditor == sender && !activeEditor.ContainsFocus && !(activeEditor is PopupBaseEdit && ((PopupBaseEdit)activeEditor).IsPopupOpen))
                {
                    CloseEditorCore(true);
                }
            });
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (sender != activeEditor)
            {
                return;
            }
            PopupBaseEdit popup = sender as PopupBaseEdit;
            bool popupOpen = popup != null && popup.IsPopupOpen;
            if (mainView != null)
            {
                mainView.RaiseKeyDown(e);
            }
            if (e.Handled || popupOpen || e.Alt || e.Control || sender is ImageComboBoxEdit)
            {
                return;
            }
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                int row = editRow + (e.KeyCode == Keys.Up ? -1 : 1);
                CloseEditorCore(true);
                grid.Focus();
                if (row >= 0 && row < RowCount)
                {
                    FocusedRowHandle = row;
                }
                e.Handled = true;
            }
        }

        ///<summary>Enter：提交编辑，引发视图 KeyDown；焦点未被移动时按 EnterMoveNextColumn 移到下一列</summary>
        internal void HandleEnter()
        {
            bool hadEditor = activeEditor != null;
            CloseEditorCore(true);
            if (hadEditor)
            {
                grid.Focus();
            }
            int row = FocusedRowHandle;
            GridColumn column = FocusedColumnCore;
            if (mainView != null)
            {
                mainView.RaiseKeyDown(new KeyEventArgs(Keys.Enter));
            }
            if (row != FocusedRowHandle || column != FocusedColumnCore)
            {
                return;
            }
            GridView view = View;
            if (view != null && view.OptionsNavigation.EnterMoveNextColumn)
            {
                MoveNextColumn();
            }
            else if (!hadEditor)
            {
                ShowEditor(null);
            }
        }

        private void MoveNextColumn()
        {
            DataGridViewCell cell = grid.CurrentCell;
            if (cell == null)
            {
                return;
            }
            for (int i = cell.ColumnIndex + 1; i < grid.Columns.Count; i++)
            {
                if (grid.Columns[i].Visible)
                {
                    TrySetCurrentCell(i, cell.RowIndex);
                    return;
                }
            }
            if (cell.RowIndex + 1 < grid.Rows.Count)
            {
                TrySetCurrentCell(FirstVisibleGridColumn(), cell.RowIndex + 1);
            }
        }

        private void RefreshEditorValue()
        {
            if (ValuesEqual(activeEditor.EditValue, editOriginal))
            {
                editOriginal = GetRowCellValue(editRow, editColumn);
                activeEditor.EditValue = editOriginal;
            }
        }

        ///<summary>提交（post 为 true）并关闭单元格编辑器</summary>
        internal bool CloseEditorCore(bool post)
        {
            if (activeEditor == null || closing)
            {
                return true;
            }
            if (posting)
            {
                return true;
            }
            bool ok = true;
            if (post)
            {
                ok = PostEditor();
            }
            closing = true;
            try
            {
                BaseEdit editor = activeEditor;
                bool hadFocus = editor.ContainsFocus;
                activeEditor = null;
                editColumn = null;
                editRow = -1;
                editor.KeyDown -= Editor_KeyDown;
                editor.Leave -= Editor_Leave;
                PopupBaseEdit popup = editor as PopupBaseEdit;
                if (popup != null)
                {
                    popup.ClosePopup();
                }
                if (hadFocus)
                {
                    grid.Focus();
                }
                Controls.Remove(editor);
                editor.Dispose();
            }
            finally
            {
                closing = false;
            }
            return ok;
        }

        ///<summary>把编辑器的值写入行（值有改变时）</summary>
        internal bool PostEditor()
        {
            if (activeEditor == null || posting)
            {
                return true;
            }
            object value = activeEditor.EditValue;
            if (ValuesEqual(value, editOriginal))
            {
                return true;
            }
            bool ok = SetRowCellValue(editRow, editColumn, value);
            if (ok)
            {
                editOriginal = value;
            }
            return ok;
        }

        ///<summary>写单元格值（转换为字段类型；与现值相同则不写）</summary>
        internal bool SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            object row = GetRow(rowHandle);
            PropertyDescriptor property = GetProperty(column.FieldName);
            if (row == null || property == null || property.IsReadOnly)
            {
                return false;
            }
            object converted;
            try
            {
                converted = ConvertValue(value, property.PropertyType, row as DataRowView, column.FieldName);
            }
            catch (Exception)
            {
                MessageBox.Show("输入的值无效：" + Convert.ToString(value, CultureInfo.CurrentCulture), "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            object current = property.GetValue(row);
            if (object.Equals(current, converted))
            {
                return true;
            }
            posting = true;
            try
            {
                property.SetValue(row, converted);
                IEditableObject editable = row as IEditableObject;
                if (editable != null)
                {
                    editable.EndEdit();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            finally
            {
                posting = false;
            }
            if (rowHandle < grid.Rows.Count)
            {
                grid.InvalidateRow(rowHandle);
            }
            footer.Invalidate();
            return true;
        }

        private static object ConvertValue(object value, Type type, DataRowView row, string fieldName)
        {
            if (value is DBNull)
            {
                value = null;
            }
            string text = value as string;
            if (value == null || (text != null && text.Trim().Length == 0 && type != typeof(string)))
            {
                bool allowNull = true;
                if (row != null && row.Row.Table.Columns.Contains(fieldName))
                {
                    allowNull = row.Row.Table.Columns[fieldName].AllowDBNull;
                }
                if (!allowNull && type.IsValueType)
                {
                    return Activator.CreateInstance(type);
                }
                if (!allowNull && type == typeof(string))
                {
                    return "";
                }
                return DBNull.Value;
            }
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (target == typeof(object) || target.IsInstanceOfType(value))
            {
                return value;
            }
            if (text != null)
            {
                text = text.Trim();
                if (target == typeof(bool))
                {
                    return text == "1" || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase);
                }
                if (target == typeof(DateTime))
                {
                    return DateTime.Parse(text, CultureInfo.CurrentCulture);
                }
                return Convert.ChangeType(text, target, CultureInfo.CurrentCulture);
            }
            return Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
        }

        private static bool ValuesEqual(object a, object b)
        {
            if (a is DBNull)
            {
                a = null;
            }
            if (b is DBNull)
            {
                b = null;
            }
            if (a == null || b == null)
            {
                return a == null && b == null;
            }
            if (a.Equals(b))
            {
                return true;
            }
            return Convert.ToString(a, CultureInfo.InvariantCulture) == Convert.ToString(b, CultureInfo.InvariantCulture);
        }

        #endregion

        ///<summary>Enter（表格或单元格编辑器中）由表格处理：提交、引发视图 KeyDown、移动；Esc 取消编辑</summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (mainView != null && (grid.Focused || (activeEditor != null && activeEditor.ContainsFocus)))
            {
                if (keyData == Keys.Enter)
                {
                    HandleEnter();
                    return true;
                }
                GridView view = View;
                if (keyData == Keys.Tab && activeEditor != null && view != null && view.OptionsNavigation.UseTabKey)
                {
                    CloseEditorCore(true);
                    grid.Focus();
                    MoveNextColumn();
                    return true;
                }
                if (keyData == Keys.Escape && activeEditor != null && !(activeEditor is PopupBaseEdit && ((PopupBaseEdit)activeEditor).IsPopupOpen))
                {
                    CloseEditorCore(false);
                    grid.Focus();
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        ///<summary>汇总文字</summary>
        internal string GetSummaryText(GridColumn column)
        {
            GridSummaryItem item = column.SummaryItem;
            switch (item.SummaryType)
            {
                case DevExpress.Data.SummaryItemType.None:
                    return null;
                case DevExpress.Data.SummaryItemType.Custom:
                    return item.DisplayFormat;
            }
            IList list = GetList();
            PropertyDescriptor property = GetProperty(column.FieldName);
            decimal result = 0;
            int count = 0;
            if (list != null)
            {
                foreach (object row in list)
                {
                    object value = property == null ? null : property.GetValue(row);
                    if (item.SummaryType == DevExpress.Data.SummaryItemType.Count)
                    {
                        count++;
                        continue;
                    }
                    if (value == null || value is DBNull)
                    {
                        continue;
                    }
                    decimal number;
                    try
                    {
                        number = Convert.ToDecimal(value, CultureInfo.CurrentCulture);
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                    switch (item.SummaryType)
                    {
                        case DevExpress.Data.SummaryItemType.Min:
                            result = count == 0 ? number : Math.Min(result, number);
                            break;
                        case DevExpress.Data.SummaryItemType.Max:
                            result = count == 0 ? number : Math.Max(result, number);
                            break;
                        default:
                            result += number;
                            break;
                    }
                    count++;
                }
            }
            object summary;
            if (item.SummaryType == DevExpress.Data.SummaryItemType.Count)
            {
                summary = count;
            }
            else if (item.SummaryType == DevExpress.Data.SummaryItemType.Average)
            {
                summary = count == 0 ? 0m : result / count;
            }
            else
            {
                summary = result;
            }
            if (string.IsNullOrEmpty(item.DisplayFormat))
            {
                return Convert.ToString(summary, CultureInfo.CurrentCulture);
            }
            return DevExpress.Utils.FormatInfo.FormatValue(item.DisplayFormat, summary) ?? item.DisplayFormat;
        }

        ///<summary>页脚：各列的汇总</summary>
        private sealed class FooterPanel : Control
        {
            private readonly GridControl owner;

            public FooterPanel(GridControl owner)
            {
                this.owner = owner;
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.Selectable, false);
                BackColor = SystemColors.Control;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                DataGridView grid = owner.grid;
                for (int i = 0; i < grid.Columns.Count; i++)
                {
                    GridColumn column = grid.Columns[i].Tag as GridColumn;
                    if (column == null || !grid.Columns[i].Visible)
                    {
                        continue;
                    }
                    string text = owner.GetSummaryText(column);
                    if (text == null)
                    {
                        continue;
                    }
                    Rectangle header = grid.GetColumnDisplayRectangle(i, false);
                    if (header.Width <= 0)
                    {
                        continue;
                    }
                    Rectangle cell = new Rectangle(header.X + 1, 2, header.Width - 2, Height - 4);
                    ControlPaint.DrawBorder3D(e.Graphics, cell, Border3DStyle.SunkenOuter);
                    TextRenderer.DrawText(e.Graphics, text, Font, cell, ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
                }
            }
        }
    }
}
