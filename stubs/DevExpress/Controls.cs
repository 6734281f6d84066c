// Stand-in for DevExpress.XtraEditors.Controls (DevExpress WinForms): editor buttons, combo items,
// the editor enums and the editors' event arguments.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    ///<summary>编辑器按钮种类</summary>
    public enum ButtonPredefines
    {
        Glyph,
        Close,
        Right,
        Left,
        Up,
        Down,
        Ellipsis,
        Combo,
        DropDown,
        Plus,
        Minus,
        Delete,
        OK,
        SpinUp,
        SpinDown,
        Undo,
        Redo,
        Search,
        Clear
    }

    ///<summary>文本框样式</summary>
    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor,
        HideTextEditor
    }

    ///<summary>点击文本区时是否弹出</summary>
    public enum ShowDropDown
    {
        Never,
        SingleClick,
        DoubleClick
    }

    ///<summary>边框样式（保存，不处理）</summary>
    public enum BorderStyles
    {
        Default,
        NoBorder,
        Simple,
        Flat,
        HotFlat,
        UltraFlat,
        Style3D,
        Office2003
    }

    ///<summary>编辑器右侧按钮</summary>
    public class EditorButton
    {
        ///<summary>默认按钮（省略号）</summary>
        public EditorButton()
            : this(ButtonPredefines.Ellipsis)
        {
        }

        ///<summary>指定种类的按钮</summary>
        public EditorButton(ButtonPredefines kind)
            : this(kind, "", -1, true, true, false, HorzAlignment.Center, null)
        {
        }

        ///<summary>完整构造</summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, HorzAlignment imageAlignment, Image image)
        {
            Kind = kind;
            Caption = caption ?? "";
            Width = width;
            Enabled = enabled;
            Visible = visible;
            IsLeft = isLeft;
            ImageAlignment = imageAlignment;
            Image = image;
        }

        ///<summary>种类</summary>
        public ButtonPredefines Kind { get; set; }

        ///<summary>标题（Glyph 按钮显示的文字）</summary>
        public string Caption { get; set; }

        ///<summary>宽度，-1 为自动</summary>
        public int Width { get; set; }

        ///<summary>可用</summary>
        public bool Enabled { get; set; }

        ///<summary>可见</summary>
        public bool Visible { get; set; }

        ///<summary>在左侧</summary>
        public bool IsLeft { get; set; }

        ///<summary>图片对齐（保存，不处理）</summary>
        public HorzAlignment ImageAlignment { get; set; }

        ///<summary>图片（保存，不处理）</summary>
        public Image Image { get; set; }
    }

    ///<summary>按钮集合</summary>
    public class EditorButtonCollection : CollectionBase
    {
        ///<summary>集合内容改变</summary>
        public event EventHandler CollectionChanged;

        ///<summary>按序号取按钮</summary>
        public EditorButton this[int index]
        {
            get { return (EditorButton)List[index]; }
        }

        ///<summary>添加</summary>
        public int Add(EditorButton button)
        {
            return List.Add(button);
        }

        ///<summary>批量添加</summary>
        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton button in buttons)
            {
                InnerList.Add(button);
            }
            OnChanged();
        }

        ///<summary>插入后</summary>
        protected override void OnInsertComplete(int index, object value)
        {
            OnChanged();
        }

        ///<summary>删除后</summary>
        protected override void OnRemoveComplete(int index, object value)
        {
            OnChanged();
        }

        ///<summary>清空后</summary>
        protected override void OnClearComplete()
        {
            OnChanged();
        }

        private void OnChanged()
        {
            if (CollectionChanged != null)
            {
                CollectionChanged(this, EventArgs.Empty);
            }
        }
    }

    ///<summary>图像组合框项：描述与值</summary>
    public class ImageComboBoxItem
    {
        ///<summary>构造</summary>
        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description ?? "";
            Value = value;
            ImageIndex = imageIndex;
        }

        ///<summary>描述（显示文字）</summary>
        public string Description { get; set; }

        ///<summary>值</summary>
        public object Value { get; set; }

        ///<summary>图像序号（保存，不处理）</summary>
        public int ImageIndex { get; set; }

        ///<summary>显示描述</summary>
        public override string ToString()
        {
            return Description;
        }
    }

    ///<summary>图像组合框项集合</summary>
    public class ImageComboBoxItemCollection : CollectionBase
    {
        ///<summary>集合内容改变</summary>
        public event EventHandler CollectionChanged;

        ///<summary>按序号取项</summary>
        public ImageComboBoxItem this[int index]
        {
            get { return (ImageComboBoxItem)List[index]; }
        }

        ///<summary>添加</summary>
        public int Add(ImageComboBoxItem item)
        {
            return List.Add(item);
        }

        ///<summary>批量添加</summary>
        public void AddRange(object[] items)
        {
            foreach (object item in items)
            {
                InnerList.Add((ImageComboBoxItem)item);
            }
            OnChanged();
        }

        ///<summary>按值查找项序号，找不到返回 -1（数值按数值比较，其余按文字比较）</summary>
        public int IndexOfValue(object value)
        {
            if (value == null || value is DBNull)
            {
                return -1;
            }
            for (int i = 0; i < Count; i++)
            {
                if (ValuesEqual(this[i].Value, value))
                {
                    return i;
                }
            }
            return -1;
        }

        ///<summary>按值取描述，找不到返回 null</summary>
        public string GetDescription(object value)
        {
            int index = IndexOfValue(value);
            return index < 0 ? null : this[index].Description;
        }

        private static bool ValuesEqual(object a, object b)
        {
            if (a == null || b == null)
            {
                return a == b;
            }
            if (a.Equals(b))
            {
                return true;
            }
            if (IsNumber(a) && IsNumber(b))
            {
                return Convert.ToDecimal(a) == Convert.ToDecimal(b);
            }
            return Convert.ToString(a) == Convert.ToString(b);
        }

        private static bool IsNumber(object value)
        {
            return value is int || value is short || value is long || value is byte || value is decimal || value is double || value is float;
        }

        ///<summary>插入后</summary>
        protected override void OnInsertComplete(int index, object value)
        {
            OnChanged();
        }

        ///<summary>删除后</summary>
        protected override void OnRemoveComplete(int index, object value)
        {
            OnChanged();
        }

        ///<summary>清空后</summary>
        protected override void OnClearComplete()
        {
            OnChanged();
        }

        private void OnChanged()
        {
            if (CollectionChanged != null)
            {
                CollectionChanged(this, EventArgs.Empty);
            }
        }
    }

    ///<summary>勾选状态转换为值的事件参数</summary>
    public class QueryValueByCheckStateEventArgs : EventArgs
    {
        ///<summary>构造</summary>
        public QueryValueByCheckStateEventArgs(CheckState checkState, object value)
        {
            CheckState = checkState;
            Value = value;
        }

        ///<summary>新的勾选状态</summary>
        public CheckState CheckState { get; set; }

        ///<summary>要写入的值（默认为 bool）</summary>
        public object Value { get; set; }
    }

    ///<summary>勾选状态转换为值</summary>
    public delegate void QueryValueByCheckStateEventHandler(object sender, QueryValueByCheckStateEventArgs e);

    ///<summary>编辑器按钮点击的事件参数</summary>
    public class ButtonPressedEventArgs : EventArgs
    {
        ///<summary>构造</summary>
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        ///<summary>被点击的按钮</summary>
        public EditorButton Button { get; private set; }
    }

    ///<summary>编辑器按钮点击</summary>
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}
