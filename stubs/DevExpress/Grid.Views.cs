// Stand-in for DevExpress.XtraGrid views (DevExpress WinForms): BaseView, ColumnView, GridView, BandedGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    ///<summary>视图基类</summary>
    public class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        ///<summary>构造</summary>
        public BaseView()
        {
            Name = "";
        }

        ///<summary>按键（单元格编辑中也引发）</summary>
        public event KeyEventHandler KeyDown;

        ///<summary>名称</summary>
        public string Name { get; set; }

        ///<summary>所属表格</summary>
        public GridControl GridControl
        {
            get { return gridControl; }
            set { gridControl = value; }
        }

        ///<summary>是否有焦点</summary>
        [Browsable(false)]
        public bool IsFocusedView
        {
            get { return ShownIn != null && ShownIn.IsFocused; }
        }

        ///<summary>是否为所属表格的主视图（只有主视图显示）</summary>
        internal GridControl ShownIn
        {
            get { return gridControl != null && gridControl.MainView == this ? gridControl : null; }
        }

        ///<summary>表格获得焦点</summary>
        public void Focus()
        {
            if (gridControl != null)
            {
                gridControl.FocusGrid();
            }
        }

        ///<summary>提交并关闭单元格编辑器</summary>
        public virtual bool CloseEditor()
        {
            return ShownIn == null || ShownIn.CloseEditorCore(true);
        }

        ///<summary>开始初始化</summary>
        public virtual void BeginInit()
        {
        }

        ///<summary>结束初始化</summary>
        public virtual void EndInit()
        {
        }

        ///<summary>引发 KeyDown</summary>
        protected internal virtual void RaiseKeyDown(KeyEventArgs e)
        {
            if (KeyDown != null)
            {
                KeyDown(this, e);
            }
        }
    }

    ///<summary>列视图：列、焦点行与焦点列</summary>
    public class ColumnView : BaseView
    {
        private readonly GridColumnCollection columns;
        private GridColumn focusedColumn;

        ///<summary>构造</summary>
        public ColumnView()
        {
            columns = CreateColumnCollection();
        }

        ///<summary>列</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridColumnCollection Columns
        {
            get { return columns; }
        }

        ///<summary>创建列集合</summary>
        protected virtual GridColumnCollection CreateColumnCollection()
        {
            return new GridColumnCollection(this);
        }

        ///<summary>焦点列</summary>
        [Browsable(false)]
        public GridColumn FocusedColumn
        {
            get { return ShownIn != null ? ShownIn.FocusedColumnCore : focusedColumn; }
            set
            {
                focusedColumn = value;
                if (ShownIn != null)
                {
                    ShownIn.FocusedColumnCore = value;
                }
            }
        }

        ///<summary>焦点行（行号即数据源中的位置；无行时为 GridControl.InvalidRowHandle）</summary>
        [Browsable(false)]
        public int FocusedRowHandle
        {
            get { return ShownIn != null ? ShownIn.FocusedRowHandle : GridControl.InvalidRowHandle; }
            set
            {
                if (ShownIn != null)
                {
                    ShownIn.FocusedRowHandle = value;
                }
            }
        }

        ///<summary>行数</summary>
        [Browsable(false)]
        public int RowCount
        {
            get { return ShownIn != null ? ShownIn.RowCount : 0; }
        }

        ///<summary>行号对应的数据行，无效为 null</summary>
        public DataRow GetDataRow(int rowHandle)
        {
            return ShownIn != null ? ShownIn.GetDataRow(rowHandle) : null;
        }

        ///<summary>焦点是否在最后一行</summary>
        [Browsable(false)]
        public bool IsLastRow
        {
            get
            {
                int count = RowCount;
                return count == 0 || FocusedRowHandle == count - 1;
            }
        }

        ///<summary>移到最后一行</summary>
        public void MoveLast()
        {
            int count = RowCount;
            if (count > 0)
            {
                FocusedRowHandle = count - 1;
            }
        }

        ///<summary>打开焦点单元格的编辑器</summary>
        public void ShowEditor()
        {
            if (ShownIn != null)
            {
                ShownIn.ShowEditor(null);
            }
        }

        ///<summary>列头图像（保存，不处理）</summary>
        public object Images { get; set; }

        ///<summary>要显示的列，按显示顺序（Visible，按 VisibleIndex，-1 排最后）</summary>
        public virtual List<GridColumn> GetVisibleColumns()
        {
            List<GridColumn> ordered = new List<GridColumn>();
            List<GridColumn> unordered = new List<GridColumn>();
            foreach (GridColumn column in columns)
            {
                if (!column.Visible)
                {
                    continue;
                }
                if (column.VisibleIndex >= 0)
                {
                    ordered.Add(column);
                }
                else
                {
                    unordered.Add(column);
                }
            }
            List<GridColumn> stable = new List<GridColumn>(ordered);
            ordered.Sort(delegate (GridColumn a, GridColumn b)
            {
                int result = a.VisibleIndex.CompareTo(b.VisibleIndex);
                return result != 0 ? result : stable.IndexOf(a).CompareTo(stable.IndexOf(b));
            });
            ordered.AddRange(unordered);
            return ordered;
        }

        ///<summary>列设置改变；layout 为 true 表示显示的列改变</summary>
        protected internal virtual void OnColumnChanged(GridColumn column, bool layout)
        {
            if (GridControl != null && GridControl.MainView == this)
            {
                GridControl.OnViewColumnChanged(column, layout);
            }
        }
    }

    ///<summary>自绘单元格事件参数</summary>
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        ///<summary>构造</summary>
        public RowCellCustomDrawEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance)
        {
            // Only the row handle, column and appearance are carried here. DevExpress's
            // RowCellCustomDrawEventArgs also exposes the cell's graphics, bounds, value, display
            // text and a Handled flag, so a handler can draw the cell itself; this stub has none
            // of those.
            RowHandle = rowHandle;
            Column = column;
            Appearance = appearance;
        }

        ///<summary>外观（改 BackColor/ForeColor 即改单元格颜色）</summary>
        public AppearanceObject Appearance { get; set; }

        ///<summary>列</summary>
        public GridColumn Column { get; set; }

        ///<summary>行号</summary>
        public int RowHandle { get; set; }
    }

    ///<summary>自绘单元格</summary>
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Base;

    ///<summary>视图外观</summary>
    public class GridViewAppearances
    {
        ///<summary>构造</summary>
        public GridViewAppearances()
        {
            HeaderPanel = new AppearanceObject();
        }

        ///<summary>列头（保存，不处理）</summary>
        public AppearanceObject HeaderPanel { get; set; }
    }

    ///<summary>显示选项</summary>
    public class GridOptionsView
    {
        ///<summary>构造</summary>
        public GridOptionsView()
        {
            ColumnAutoWidth = true;
            ShowColumnHeaders = true;
            ShowDetailButtons = true;
            ShowGroupPanel = true;
            ShowIndicator = true;
        }

        ///<summary>列宽自动填满</summary>
        public bool ColumnAutoWidth { get; set; }

        ///<summary>显示列头</summary>
        public bool ShowColumnHeaders { get; set; }

        ///<summary>明细按钮（保存，不处理）</summary>
        public bool ShowDetailButtons { get; set; }

        ///<summary>显示页脚汇总</summary>
        public bool ShowFooter { get; set; }

        ///<summary>分组面板（保存，不处理）</summary>
        public bool ShowGroupPanel { get; set; }

        ///<summary>行指示列</summary>
        public bool ShowIndicator { get; set; }
    }

    ///<summary>导航选项</summary>
    public class GridOptionsNavigation
    {
        ///<summary>构造</summary>
        public GridOptionsNavigation()
        {
            UseTabKey = true;
        }

        ///<summary>Enter 移到下一列</summary>
        public bool EnterMoveNextColumn { get; set; }

        ///<summary>Tab 在单元格间移动（保存，不处理）</summary>
        public bool UseTabKey { get; set; }
    }

    ///<summary>选择选项</summary>
    public class GridOptionsSelection
    {
        ///<summary>反色显示选中行（保存，不处理）</summary>
        public bool InvertSelection { get; set; }
    }

    ///<summary>表格视图</summary>
    public class GridView : ColumnView
    {
        ///<summary>构造</summary>
        public GridView()
        {
            Appearance = new GridViewAppearances();
            OptionsView = new GridOptionsView();
            OptionsNavigation = new GridOptionsNavigation();
            OptionsSelection = new GridOptionsSelection();
        }

        ///<summary>自绘单元格（可改颜色）</summary>
        public event RowCellCustomDrawEventHandler CustomDrawCell;

        ///<summary>外观</summary>
        public GridViewAppearances Appearance { get; private set; }

        ///<summary>显示选项</summary>
        public GridOptionsView OptionsView { get; private set; }

        ///<summary>导航选项</summary>
        public GridOptionsNavigation OptionsNavigation { get; private set; }

        ///<summary>选择选项</summary>
        public GridOptionsSelection OptionsSelection { get; private set; }

        ///<summary>是否有 CustomDrawCell 处理</summary>
        internal bool HasCustomDrawCell
        {
            get { return CustomDrawCell != null; }
        }

        ///<summary>引发 CustomDrawCell</summary>
        protected internal virtual void RaiseCustomDrawCell(RowCellCustomDrawEventArgs e)
        {
            if (CustomDrawCell != null)
            {
                CustomDrawCell(this, e);
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    using DevExpress.XtraGrid.Views.Grid;

    ///<summary>带区表格视图（带区画成普通列头）</summary>
    public class BandedGridView : GridView
    {
        ///<summary>构造</summary>
        public BandedGridView()
        {
            Bands = new GridBandCollection(this);
        }

        ///<summary>列</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new BandedGridColumnCollection Columns
        {
            get { return (BandedGridColumnCollection)base.Columns; }
        }

        ///<summary>带区</summary>
        public GridBandCollection Bands { get; private set; }

        ///<summary>创建列集合</summary>
        protected override GridColumnCollection CreateColumnCollection()
        {
            return new BandedGridColumnCollection(this);
        }

        ///<summary>要显示的列：按带区顺序，带区隐藏则其列不显示</summary>
        public override List<GridColumn> GetVisibleColumns()
        {
            if (Bands.Count == 0)
            {
                return base.GetVisibleColumns();
            }
            // Columns are listed by band order, then in the order they were added to each band,
            // and bands do not nest. In DevExpress a band can hold child bands through its
            // Children collection, and this stub has no such collection.
            List<GridColumn> result = new List<GridColumn>();
            foreach (GridBand band in Bands)
            {
                if (!band.Visible)
                {
                    continue;
                }
                foreach (BandedGridColumn column in band.Columns)
                {
                    if (column.Visible)
                    {
                        result.Add(column);
                    }
                }
            }
            return result;
        }
    }

    ///<summary>带区列</summary>
    public class BandedGridColumn : GridColumn
    {
        ///<summary>所属带区</summary>
        [Browsable(false)]
        public GridBand OwnerBand { get; internal set; }
    }

    ///<summary>带区视图的列集合</summary>
    public class BandedGridColumnCollection : GridColumnCollection
    {
        ///<summary>构造</summary>
        public BandedGridColumnCollection(BandedGridView view)
            : base(view)
        {
        }

        ///<summary>按字段名取列，找不到为 null</summary>
        public new BandedGridColumn this[string fieldName]
        {
            get { return (BandedGridColumn)ColumnByFieldName(fieldName); }
        }

        ///<summary>按序号取列</summary>
        public new BandedGridColumn this[int index]
        {
            get { return (BandedGridColumn)List[index]; }
        }

        ///<summary>批量添加</summary>
        public void AddRange(BandedGridColumn[] columns)
        {
            foreach (BandedGridColumn column in columns)
            {
                List.Add(column);
            }
        }
    }

    ///<summary>带区中的列</summary>
    public class GridBandColumnCollection : CollectionBase
    {
        private readonly GridBand band;

        ///<summary>构造</summary>
        public GridBandColumnCollection(GridBand band)
        {
            this.band = band;
        }

        ///<summary>按序号取列</summary>
        public BandedGridColumn this[int index]
        {
            get { return (BandedGridColumn)List[index]; }
        }

        ///<summary>添加</summary>
        public int Add(BandedGridColumn column)
        {
            return List.Add(column);
        }

        ///<summary>插入后</summary>
        protected override void OnInsertComplete(int index, object value)
        {
            ((BandedGridColumn)value).OwnerBand = band;
            band.OnChanged();
        }

        ///<summary>删除后</summary>
        protected override void OnRemoveComplete(int index, object value)
        {
            ((BandedGridColumn)value).OwnerBand = null;
            band.OnChanged();
        }
    }

    ///<summary>带区集合</summary>
    public class GridBandCollection : CollectionBase
    {
        private readonly BandedGridView view;

        ///<summary>构造</summary>
        public GridBandCollection(BandedGridView view)
        {
            this.view = view;
        }

        ///<summary>按序号取带区</summary>
        public GridBand this[int index]
        {
            get { return (GridBand)List[index]; }
        }

        ///<summary>添加</summary>
        public int Add(GridBand band)
        {
            return List.Add(band);
        }

        ///<summary>批量添加</summary>
        public void AddRange(GridBand[] bands)
        {
            foreach (GridBand band in bands)
            {
                List.Add(band);
            }
        }

        ///<summary>插入后</summary>
        protected override void OnInsertComplete(int index, object value)
        {
            ((GridBand)value).View = view;
            ((GridBand)value).OnChanged();
        }
    }

    ///<summary>带区</summary>
    public class GridBand : Component
    {
        private bool visible = true;
        private string caption = "";

        ///<summary>构造</summary>
        public GridBand()
        {
            Name = "";
            AppearanceHeader = new AppearanceObject();
            Columns = new GridBandColumnCollection(this);
        }

        ///<summary>所属视图</summary>
        [Browsable(false)]
        public BandedGridView View { get; internal set; }

        ///<summary>带区头外观（保存，不处理）</summary>
        public AppearanceObject AppearanceHeader { get; set; }

        ///<summary>标题</summary>
        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value ?? "";
                OnChanged();
            }
        }

        ///<summary>带区中的列</summary>
        public GridBandColumnCollection Columns { get; private set; }

        ///<summary>图像对齐（保存，不处理）</summary>
        public System.Drawing.StringAlignment ImageAlignment { get; set; }

        ///<summary>名称</summary>
        public string Name { get; set; }

        ///<summary>是否显示（隐藏时其中的列也不显示）</summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible != value)
                {
                    visible = value;
                    OnChanged();
                }
            }
        }

        ///<summary>宽度（保存，不处理）</summary>
        public int Width { get; set; }

        ///<summary>带区改变</summary>
        internal void OnChanged()
        {
            if (View != null)
            {
                View.OnColumnChanged(null, true);
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    ///<summary>表格视图的点击信息（本替身只为命名空间存在）</summary>
    public class GridHitInfo
    {
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    ///<summary>编辑器视图信息（本替身只为命名空间存在）</summary>
    public class BaseEditViewInfo
    {
    }
}

namespace DevExpress.XtraEditors.Drawing
{
    ///<summary>编辑器绘制器（本替身只为命名空间存在）</summary>
    public class BaseEditPainter
    {
    }
}
