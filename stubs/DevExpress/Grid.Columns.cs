// Stand-in for DevExpress.XtraGrid.Columns (DevExpress WinForms): grid columns bound to a data field by FieldName.
using System;
using System.Collections;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    ///<summary>列选项</summary>
    public class OptionsColumn
    {
        private readonly GridColumn column;
        private bool readOnly;
        private bool allowEdit = true;

        ///<summary>构造</summary>
        public OptionsColumn(GridColumn column)
        {
            this.column = column;
            AllowSize = true;
        }

        ///<summary>可调宽度（保存，不处理）</summary>
        public bool AllowSize { get; set; }

        ///<summary>固定宽度（保存，不处理）</summary>
        public bool FixedWidth { get; set; }

        ///<summary>只读</summary>
        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                column.OnChanged(false);
            }
        }

        ///<summary>允许编辑</summary>
        public bool AllowEdit
        {
            get { return allowEdit; }
            set
            {
                allowEdit = value;
                column.OnChanged(false);
            }
        }
    }

    ///<summary>表格列</summary>
    public class GridColumn : Component
    {
        private string caption = "";
        private string fieldName = "";
        private bool visible;
        private int visibleIndex = -1;
        private int width = 75;
        private RepositoryItem columnEdit;

        ///<summary>构造</summary>
        public GridColumn()
        {
            Name = "";
            AppearanceCell = new AppearanceObject();
            AppearanceHeader = new AppearanceObject();
            DisplayFormat = new FormatInfo();
            OptionsColumn = new OptionsColumn(this);
            SummaryItem = new GridSummaryItem(this);
        }

        ///<summary>所属视图</summary>
        [Browsable(false)]
        public ColumnView View { get; internal set; }

        ///<summary>单元格外观（保存，不处理）</summary>
        public AppearanceObject AppearanceCell { get; set; }

        ///<summary>列头外观（保存，不处理）</summary>
        public AppearanceObject AppearanceHeader { get; set; }

        ///<summary>标题</summary>
        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value ?? "";
                OnChanged(false);
            }
        }

        ///<summary>单元格编辑器</summary>
        public RepositoryItem ColumnEdit
        {
            get { return columnEdit; }
            set
            {
                columnEdit = value;
                OnChanged(true);
            }
        }

        ///<summary>显示格式</summary>
        public FormatInfo DisplayFormat { get; set; }

        ///<summary>绑定字段</summary>
        public string FieldName
        {
            get { return fieldName; }
            set
            {
                fieldName = value ?? "";
                OnChanged(true);
            }
        }

        ///<summary>列头图像序号（保存，不处理）</summary>
        public int ImageIndex { get; set; }

        ///<summary>名称</summary>
        public string Name { get; set; }

        ///<summary>列选项</summary>
        public OptionsColumn OptionsColumn { get; private set; }

        ///<summary>页脚汇总</summary>
        public GridSummaryItem SummaryItem { get; private set; }

        ///<summary>附加数据</summary>
        public object Tag { get; set; }

        ///<summary>是否显示</summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible != value)
                {
                    visible = value;
                    OnChanged(true);
                }
            }
        }

        ///<summary>显示顺序，-1 为排在最后</summary>
        public int VisibleIndex
        {
            get { return visibleIndex; }
            set
            {
                if (visibleIndex != value)
                {
                    visibleIndex = value;
                    // Setting a negative index here leaves visible as it was, whereas DevExpress
                    // hides the column when VisibleIndex is set to -1.
                    if (value >= 0)
                    {
                        visible = true;
                    }
                    OnChanged(true);
                }
            }
        }

        ///<summary>宽度</summary>
        public int Width
        {
            get { return width; }
            set
            {
                width = value;
                OnChanged(false);
            }
        }

        ///<summary>标题（为空时用字段名）</summary>
        public string GetCaption()
        {
            return caption.Length > 0 ? caption : fieldName;
        }

        ///<summary>列设置改变；layout 为 true 表示列的组成改变</summary>
        internal void OnChanged(bool layout)
        {
            if (View != null)
            {
                View.OnColumnChanged(this, layout);
            }
        }

        ///<summary>显示名称</summary>
        public override string ToString()
        {
            return GetCaption();
        }
    }

    ///<summary>列集合</summary>
    public class GridColumnCollection : CollectionBase
    {
        private readonly ColumnView view;

        ///<summary>构造</summary>
        public GridColumnCollection(ColumnView view)
        {
            this.view = view;
        }

        ///<summary>按序号取列</summary>
        public GridColumn this[int index]
        {
            get { return (GridColumn)List[index]; }
        }

        ///<summary>按字段名取列，找不到为 null</summary>
        public GridColumn this[string fieldName]
        {
            get { return ColumnByFieldName(fieldName); }
        }

        ///<summary>按字段名取列，找不到为 null</summary>
        public GridColumn ColumnByFieldName(string fieldName)
        {
            foreach (GridColumn column in List)
            {
                if (string.Equals(column.FieldName, fieldName, StringComparison.OrdinalIgnoreCase))
                {
                    return column;
                }
            }
            return null;
        }

        ///<summary>添加</summary>
        public int Add(GridColumn column)
        {
            return List.Add(column);
        }

        ///<summary>批量添加</summary>
        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns)
            {
                List.Add(column);
            }
        }

        ///<summary>插入后：挂到视图</summary>
        protected override void OnInsertComplete(int index, object value)
        {
            ((GridColumn)value).View = view;
            view.OnColumnChanged((GridColumn)value, true);
        }

        ///<summary>删除后</summary>
        protected override void OnRemoveComplete(int index, object value)
        {
            ((GridColumn)value).View = null;
            view.OnColumnChanged((GridColumn)value, true);
        }

        ///<summary>清空后</summary>
        protected override void OnClearComplete()
        {
            view.OnColumnChanged(null, true);
        }
    }
}

namespace DevExpress.XtraGrid
{
    using DevExpress.XtraGrid.Columns;

    ///<summary>页脚汇总项</summary>
    public class GridSummaryItem
    {
        private readonly GridColumn column;
        private string displayFormat = "";
        private DevExpress.Data.SummaryItemType summaryType = DevExpress.Data.SummaryItemType.None;

        ///<summary>构造</summary>
        public GridSummaryItem(GridColumn column)
        {
            this.column = column;
        }

        ///<summary>显示格式，如 "{0:N2}"</summary>
        public string DisplayFormat
        {
            get { return displayFormat; }
            set
            {
                displayFormat = value ?? "";
                column.OnChanged(false);
            }
        }

        ///<summary>汇总类型</summary>
        public DevExpress.Data.SummaryItemType SummaryType
        {
            get { return summaryType; }
            set
            {
                summaryType = value;
                column.OnChanged(false);
            }
        }
    }
}
