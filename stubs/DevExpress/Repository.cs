// Stand-in for DevExpress.XtraEditors.Repository (DevExpress WinForms): the editor settings objects
// ("Properties" of every editor, and the in-cell editors of grid columns).
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    ///<summary>编辑器设置的基类</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;
        private bool enabled = true;

        ///<summary>构造</summary>
        public RepositoryItem()
        {
            Name = "";
            AutoHeight = true;
            Appearance = new AppearanceObject();
            AppearanceDisabled = new AppearanceObject();
            AppearanceReadOnly = new AppearanceObject();
        }

        ///<summary>设置改变（只读、按钮、项等），使用此设置的编辑器随之刷新</summary>
        public event EventHandler PropertiesChanged;

        ///<summary>名称</summary>
        public string Name { get; set; }

        ///<summary>外观（字体、对齐）</summary>
        public AppearanceObject Appearance { get; set; }

        ///<summary>不可用时外观（保存，不处理）</summary>
        public AppearanceObject AppearanceDisabled { get; set; }

        ///<summary>只读时外观（保存，不处理）</summary>
        public AppearanceObject AppearanceReadOnly { get; set; }

        ///<summary>只读：不能输入，不能弹出</summary>
        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                if (readOnly != value)
                {
                    readOnly = value;
                    OnPropertiesChanged();
                }
            }
        }

        ///<summary>可用</summary>
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (enabled != value)
                {
                    enabled = value;
                    OnPropertiesChanged();
                }
            }
        }

        ///<summary>边框样式（保存，不处理）</summary>
        public BorderStyles BorderStyle { get; set; }

        ///<summary>自动高度（保存，不处理）</summary>
        public bool AutoHeight { get; set; }

        ///<summary>是否正在初始化（BeginInit 与 EndInit 之间）</summary>
        protected bool IsLoading { get; private set; }

        ///<summary>开始初始化</summary>
        public virtual void BeginInit()
        {
            IsLoading = true;
        }

        ///<summary>结束初始化</summary>
        public virtual void EndInit()
        {
            IsLoading = false;
            OnPropertiesChanged();
        }

        ///<summary>创建使用本设置的编辑器（表格单元格编辑用）</summary>
        public virtual BaseEdit CreateEditor()
        {
            TextEdit edit = new TextEdit();
            edit.AttachProperties(this);
            return edit;
        }

        ///<summary>单元格显示文字</summary>
        public virtual string GetDisplayText(object value)
        {
            if (value == null || value is DBNull)
            {
                return "";
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        ///<summary>从另一设置复制公共设置</summary>
        public virtual void Assign(RepositoryItem item)
        {
            Name = item.Name;
            Appearance = item.Appearance;
            AppearanceDisabled = item.AppearanceDisabled;
            AppearanceReadOnly = item.AppearanceReadOnly;
            ReadOnly = item.ReadOnly;
            Enabled = item.Enabled;
            BorderStyle = item.BorderStyle;
            AutoHeight = item.AutoHeight;
        }

        ///<summary>引发 PropertiesChanged</summary>
        protected virtual void OnPropertiesChanged()
        {
            if (PropertiesChanged != null)
            {
                PropertiesChanged(this, EventArgs.Empty);
            }
        }
    }

    ///<summary>文本编辑器设置</summary>
    public class RepositoryItemTextEdit : RepositoryItem
    {
        ///<summary>构造</summary>
        public RepositoryItemTextEdit()
        {
            Mask = new DevExpress.XtraEditors.Mask.MaskProperties();
        }

        ///<summary>输入掩码</summary>
        public DevExpress.XtraEditors.Mask.MaskProperties Mask { get; set; }

        ///<summary>是否为数值掩码</summary>
        public bool IsNumericMask
        {
            get { return Mask != null && Mask.MaskType == DevExpress.XtraEditors.Mask.MaskType.Numeric; }
        }

        ///<summary>创建文本编辑器</summary>
        public override BaseEdit CreateEditor()
        {
            TextEdit edit = new TextEdit();
            edit.AttachProperties(this);
            return edit;
        }

        ///<summary>数值掩码且以掩码显示时按掩码（如 f2）格式化</summary>
        public override string GetDisplayText(object value)
        {
            // Only a numeric mask with UseMaskAsDisplayFormat changes the text here, because this
            // stub has no DisplayFormat setting. The DevExpress RepositoryItem has a DisplayFormat
            // for shaping display text.
            if (IsNumericMask && Mask.UseMaskAsDisplayFormat && value is IFormattable && !(value is DateTime))
            {
                string text = FormatInfo.FormatValue(Mask.EditMask, value);
                if (text != null)
                {
                    return text;
                }
            }
            return base.GetDisplayText(value);
        }

        ///<summary>复制设置</summary>
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            RepositoryItemTextEdit source = item as RepositoryItemTextEdit;
            if (source != null)
            {
                Mask = source.Mask;
            }
        }
    }

    ///<summary>带按钮的文本编辑器设置</summary>
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;

        ///<summary>构造</summary>
        public RepositoryItemButtonEdit()
        {
            Buttons = new EditorButtonCollection();
            Buttons.CollectionChanged += delegate { OnPropertiesChanged(); };
        }

        ///<summary>按钮点击</summary>
        public event ButtonPressedEventHandler ButtonClick;

        ///<summary>按钮</summary>
        public EditorButtonCollection Buttons { get; set; }

        ///<summary>文本框样式</summary>
        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set
            {
                if (textEditStyle != value)
                {
                    textEditStyle = value;
                    OnPropertiesChanged();
                }
            }
        }

        ///<summary>创建按钮编辑器</summary>
        public override BaseEdit CreateEditor()
        {
            ButtonEdit edit = new ButtonEdit();
            edit.AttachProperties(this);
            return edit;
        }

        ///<summary>引发本设置的 ButtonClick（sender 为编辑器）</summary>
        public virtual void RaiseButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (ButtonClick != null)
            {
                ButtonClick(sender, e);
            }
        }

        ///<summary>复制设置</summary>
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            RepositoryItemButtonEdit source = item as RepositoryItemButtonEdit;
            if (source != null)
            {
                TextEditStyle = source.TextEditStyle;
                Buttons.Clear();
                foreach (EditorButton button in source.Buttons)
                {
                    Buttons.Add(button);
                }
            }
        }
    }

    ///<summary>弹出式编辑器设置</summary>
    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        ///<summary>构造</summary>
        public RepositoryItemPopupBase()
        {
            ShowDropDown = ShowDropDown.SingleClick;
            ShowPopupShadow = true;
            PopupSizeable = true;
            ShowPopupCloseButton = true;
        }

        ///<summary>点击文本区时弹出的方式（DisableTextEditor 时单击弹出）</summary>
        public ShowDropDown ShowDropDown { get; set; }

        ///<summary>弹出阴影（保存，不处理）</summary>
        public bool ShowPopupShadow { get; set; }

        ///<summary>关闭快捷键（保存，不处理）</summary>
        public KeyShortcut CloseUpKey { get; set; }

        ///<summary>弹出窗可调大小（保存，不处理）</summary>
        public bool PopupSizeable { get; set; }

        ///<summary>弹出窗关闭按钮（保存，不处理）</summary>
        public bool ShowPopupCloseButton { get; set; }

        ///<summary>复制设置</summary>
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            RepositoryItemPopupBase source = item as RepositoryItemPopupBase;
            if (source != null)
            {
                ShowDropDown = source.ShowDropDown;
                ShowPopupShadow = source.ShowPopupShadow;
                CloseUpKey = source.CloseUpKey;
                PopupSizeable = source.PopupSizeable;
                ShowPopupCloseButton = source.ShowPopupCloseButton;
            }
        }
    }

    ///<summary>弹出容器编辑器设置</summary>
    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        ///<summary>构造</summary>
        public RepositoryItemPopupContainerEdit()
        {
            CloseOnOuterMouseClick = true;
        }

        ///<summary>点击弹出窗外部时关闭</summary>
        public bool CloseOnOuterMouseClick { get; set; }

        ///<summary>弹出的容器</summary>
        public PopupContainerControl PopupControl { get; set; }

        ///<summary>创建弹出容器编辑器</summary>
        public override BaseEdit CreateEditor()
        {
            PopupContainerEdit edit = new PopupContainerEdit();
            edit.AttachProperties(this);
            return edit;
        }

        ///<summary>复制设置</summary>
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            RepositoryItemPopupContainerEdit source = item as RepositoryItemPopupContainerEdit;
            if (source != null)
            {
                CloseOnOuterMouseClick = source.CloseOnOuterMouseClick;
                PopupControl = source.PopupControl;
            }
        }
    }

    ///<summary>日期编辑器设置</summary>
    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        ///<summary>日期显示格式</summary>
        public const string DateFormat = "yyyy-MM-dd";

        ///<summary>创建日期编辑器</summary>
        public override BaseEdit CreateEditor()
        {
            DateEdit edit = new DateEdit();
            edit.AttachProperties(this);
            return edit;
        }

        ///<summary>日期显示为 yyyy-MM-dd</summary>
        public override string GetDisplayText(object value)
        {
            if (value is DateTime)
            {
                // Dates always show as yyyy-MM-dd in the invariant culture here. DevExpress
                // formats a DateEdit value through its DisplayFormat, which follows the current
                // culture's short date pattern by default.
                return ((DateTime)value).ToString(DateFormat, CultureInfo.InvariantCulture);
            }
            return base.GetDisplayText(value);
        }
    }

    ///<summary>组合框设置</summary>
    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
    }

    ///<summary>图像组合框设置：值与描述对照</summary>
    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        ///<summary>构造</summary>
        public RepositoryItemImageComboBox()
        {
            Items = new ImageComboBoxItemCollection();
            Items.CollectionChanged += delegate { OnPropertiesChanged(); };
        }

        ///<summary>项</summary>
        public ImageComboBoxItemCollection Items { get; set; }

        ///<summary>创建图像组合框</summary>
        public override BaseEdit CreateEditor()
        {
            ImageComboBoxEdit edit = new ImageComboBoxEdit();
            edit.AttachProperties(this);
            return edit;
        }

        ///<summary>显示值对应的描述</summary>
        public override string GetDisplayText(object value)
        {
            string description = Items.GetDescription(value);
            return description ?? base.GetDisplayText(value);
        }
    }

    ///<summary>勾选框设置</summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        ///<summary>构造</summary>
        public RepositoryItemCheckEdit()
        {
            Caption = "";
        }

        ///<summary>勾选状态改变时，求要写入的值</summary>
        public event QueryValueByCheckStateEventHandler QueryValueByCheckState;

        ///<summary>标题</summary>
        public string Caption { get; set; }

        ///<summary>创建勾选框</summary>
        public override BaseEdit CreateEditor()
        {
            CheckEdit edit = new CheckEdit();
            edit.AttachProperties(this);
            return edit;
        }

        ///<summary>由勾选状态求值：默认 Checked 为 true，否则 false；QueryValueByCheckState 可改写</summary>
        public virtual object GetValueByCheckState(object sender, CheckState checkState)
        {
            // An Indeterminate state gives false here by default, and the item has no
            // ValueChecked, ValueUnchecked or ValueGrayed settings. In DevExpress those settings
            // supply the value, and a grayed box gives null by default.
            QueryValueByCheckStateEventArgs e = new QueryValueByCheckStateEventArgs(checkState, checkState == CheckState.Checked);
            if (QueryValueByCheckState != null)
            {
                QueryValueByCheckState(sender, e);
            }
            return e.Value;
        }

        ///<summary>值是否为勾选</summary>
        public static bool IsChecked(object value)
        {
            if (value == null || value is DBNull)
            {
                return false;
            }
            if (value is bool)
            {
                return (bool)value;
            }
            string text = Convert.ToString(value, CultureInfo.InvariantCulture);
            return text == "1" || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase);
        }

        ///<summary>复制设置</summary>
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            RepositoryItemCheckEdit source = item as RepositoryItemCheckEdit;
            if (source != null)
            {
                Caption = source.Caption;
            }
        }
    }

    ///<summary>表格的编辑器设置集合</summary>
    public class RepositoryItemCollection : CollectionBase
    {
        ///<summary>按序号取</summary>
        public RepositoryItem this[int index]
        {
            get { return (RepositoryItem)List[index]; }
        }

        ///<summary>添加</summary>
        public int Add(RepositoryItem item)
        {
            return List.Add(item);
        }

        ///<summary>批量添加</summary>
        public void AddRange(RepositoryItem[] items)
        {
            foreach (RepositoryItem item in items)
            {
                List.Add(item);
            }
        }
    }
}
