// Stand-in for the DevExpress.XtraEditors editors (DevExpress WinForms): TextEdit, ButtonEdit, PopupContainerEdit,
// DateEdit, ImageComboBoxEdit and CheckEdit, built on TextBox, Button, CheckBox and ToolStripDropDown.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    ///<summary>编辑器基类：EditValue + EditValueChanged，设置在 Properties</summary>
    public class BaseEdit : BaseControl
    {
        private RepositoryItem properties;
        private object editValue;
        private readonly List<IBindingList> boundLists = new List<IBindingList>();

        ///<summary>构造</summary>
        public BaseEdit()
        {
            SetStyle(ControlStyles.Selectable, false);
            AttachProperties(CreateRepositoryItem());
            DataBindings.CollectionChanged += delegate { HookBoundLists(); };
        }

        ///<summary>绑定上下文改变时重新挂接数据源</summary>
        protected override void OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);
            HookBoundLists();
        }

        // 数据行被直接修改（不经过本控件）时重读绑定值：Mono 的 Binding 不会自己刷新
        private void HookBoundLists()
        {
            foreach (IBindingList list in boundLists)
            {
                list.ListChanged -= BoundList_ListChanged;
            }
            boundLists.Clear();
            foreach (Binding binding in DataBindings)
            {
                CurrencyManager manager = binding.BindingManagerBase as CurrencyManager;
                IBindingList list = manager == null ? null : manager.List as IBindingList;
                if (list != null && !boundLists.Contains(list))
                {
                    list.ListChanged += BoundList_ListChanged;
                    boundLists.Add(list);
                }
            }
        }

        private void BoundList_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType != ListChangedType.ItemChanged && e.ListChangedType != ListChangedType.Reset)
            {
                return;
            }
            foreach (Binding binding in DataBindings)
            {
                CurrencyManager manager = binding.BindingManagerBase as CurrencyManager;
                if (manager == null || manager.List != sender || manager.Position < 0)
                {
                    continue;
                }
                if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex != manager.Position)
                {
                    continue;
                }
                if (ContainsFocus)
                {
                    // 正在此控件中输入，不覆盖
                    continue;
                }
                try
                {
                    binding.ReadValue();
                }
                catch (Exception)
                {
                }
            }
        }

        ///<summary>编辑值改变</summary>
        public event EventHandler EditValueChanged;

        ///<summary>设置</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItem Properties
        {
            get { return properties; }
        }

        ///<summary>编辑值</summary>
        [Bindable(true)]
        public virtual object EditValue
        {
            get { return editValue; }
            set
            {
                // A DBNull value is stored as null here, so EditValue never reads back DBNull in
                // this stub, whereas DevExpress editors keep DBNull.Value as their EditValue when
                // it is assigned, for example from a data binding.
                if (value is DBNull)
                {
                    value = null;
                }
                if (SameValue(editValue, value))
                {
                    return;
                }
                editValue = value;
                OnEditValueChanged();
            }
        }

        ///<summary>两个编辑值是否相同（数值按数值比较，如 short 2 与 int 2）</summary>
        protected static bool SameValue(object a, object b)
        {
            if (object.Equals(a, b))
            {
                return true;
            }
            if (a == null || b == null || a.GetType() == b.GetType())
            {
                return false;
            }
            if (IsNumber(a) && IsNumber(b))
            {
                return Convert.ToDecimal(a) == Convert.ToDecimal(b);
            }
            return false;
        }

        private static bool IsNumber(object value)
        {
            return value is int || value is short || value is long || value is byte || value is decimal || value is double || value is float;
        }

        ///<summary>是否在表格单元格中编辑</summary>
        [Browsable(false)]
        public bool InplaceEditor { get; set; }

        ///<summary>创建本编辑器的设置对象</summary>
        protected virtual RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItem();
        }

        ///<summary>使用指定的设置对象（表格单元格编辑器共用列的设置）</summary>
        public void AttachProperties(RepositoryItem item)
        {
            if (properties != null)
            {
                properties.PropertiesChanged -= Properties_PropertiesChanged;
            }
            properties = item;
            properties.PropertiesChanged += Properties_PropertiesChanged;
            OnPropertiesChanged();
        }

        private void Properties_PropertiesChanged(object sender, EventArgs e)
        {
            OnPropertiesChanged();
        }

        ///<summary>设置改变：刷新只读、可用、按钮等</summary>
        protected virtual void OnPropertiesChanged()
        {
        }

        ///<summary>编辑值已改变：刷新显示并引发 EditValueChanged</summary>
        protected virtual void OnEditValueChanged()
        {
            UpdateDisplay();
            RaiseEditValueChanged();
        }

        ///<summary>引发 EditValueChanged</summary>
        protected void RaiseEditValueChanged()
        {
            if (EditValueChanged != null)
            {
                EditValueChanged(this, EventArgs.Empty);
            }
        }

        ///<summary>按 EditValue 刷新显示</summary>
        protected virtual void UpdateDisplay()
        {
        }

        ///<summary>只在不引发事件、不刷新显示的情况下存入编辑值（由输入引起的改变）</summary>
        protected void SetEditValueCore(object value)
        {
            editValue = value;
        }

        ///<summary>设置对象释放</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && properties != null)
            {
                properties.PropertiesChanged -= Properties_PropertiesChanged;
            }
            if (disposing)
            {
                foreach (IBindingList list in boundLists)
                {
                    list.ListChanged -= BoundList_ListChanged;
                }
                boundLists.Clear();
            }
            base.Dispose(disposing);
        }
    }

    ///<summary>文本编辑器（内含 TextBox）</summary>
    public class TextEdit : BaseEdit
    {
        private readonly TextBox textBox;
        private bool updating;

        ///<summary>构造</summary>
        public TextEdit()
        {
            textBox = new TextBox();
            textBox.Dock = DockStyle.Fill;
            textBox.TextChanged += TextBox_TextChanged;
            textBox.KeyDown += delegate (object sender, KeyEventArgs e) { OnKeyDown(e); };
            textBox.KeyUp += delegate (object sender, KeyEventArgs e) { OnKeyUp(e); };
            textBox.KeyPress += TextBox_KeyPress;
            textBox.Leave += delegate { OnInnerLeave(); };
            textBox.MouseClick += delegate (object sender, MouseEventArgs e) { OnTextAreaClick(false); };
            textBox.DoubleClick += delegate { OnTextAreaClick(true); };
            Controls.Add(textBox);
            Size = new Size(100, 21);
            OnPropertiesChanged();
        }

        ///<summary>设置</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemTextEdit Properties
        {
            get { return (RepositoryItemTextEdit)base.Properties; }
        }

        ///<summary>内部文本框</summary>
        [Browsable(false)]
        public TextBox MaskBox
        {
            get { return textBox; }
        }

        ///<summary>文字</summary>
        [Bindable(true)]
        public override string Text
        {
            get { return textBox == null ? base.Text : textBox.Text; }
            set
            {
                if (textBox == null)
                {
                    base.Text = value;
                }
                else
                {
                    textBox.Text = value ?? "";
                }
            }
        }

        ///<summary>创建设置对象</summary>
        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTextEdit();
        }

        ///<summary>刷新只读、可用</summary>
        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (textBox == null)
            {
                return;
            }
            textBox.ReadOnly = Properties.ReadOnly || IsTextEditorDisabled;
            textBox.Enabled = Properties.Enabled;
            textBox.TextAlign = GetTextAlign();
        }

        ///<summary>文本区是否不可输入（DisableTextEditor 等）</summary>
        protected virtual bool IsTextEditorDisabled
        {
            get { return false; }
        }

        private HorizontalAlignment GetTextAlign()
        {
            DevExpress.Utils.AppearanceObject appearance = Properties.Appearance;
            if (appearance != null && appearance.Options.UseTextOptions)
            {
                switch (appearance.TextOptions.HAlignment)
                {
                    case DevExpress.Utils.HorzAlignment.Far:
                        return HorizontalAlignment.Right;
                    case DevExpress.Utils.HorzAlignment.Center:
                        return HorizontalAlignment.Center;
                }
            }
            return HorizontalAlignment.Left;
        }

        ///<summary>按 EditValue 显示文字</summary>
        protected override void UpdateDisplay()
        {
            SetTextCore(GetDisplayText(EditValue));
        }

        ///<summary>编辑值的显示文字</summary>
        protected virtual string GetDisplayText(object value)
        {
            if (value is string)
            {
                return (string)value;
            }
            return Properties.GetDisplayText(value);
        }

        ///<summary>改文本框文字而不当作输入</summary>
        protected void SetTextCore(string text)
        {
            if (textBox.Text == text)
            {
                return;
            }
            updating = true;
            try
            {
                textBox.Text = text;
            }
            finally
            {
                updating = false;
            }
            OnTextChanged(EventArgs.Empty);
        }

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            if (updating)
            {
                return;
            }
            OnTextInput(textBox.Text);
            OnTextChanged(EventArgs.Empty);
        }

        ///<summary>用户输入或设置 Text 后：文字即编辑值</summary>
        protected virtual void OnTextInput(string text)
        {
            SetEditValueCore(text);
            RaiseEditValueChanged();
        }

        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar) || !Properties.IsNumericMask)
            {
                return;
            }
            // Only single keystrokes are filtered here, letting through digits, '-' and the
            // culture's decimal separator; no mask format is applied, unlike DevExpress masks,
            // which format the value and also control pasted or typed text.
            string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '-' && separator.IndexOf(e.KeyChar) < 0)
            {
                e.Handled = true;
            }
        }

        ///<summary>离开文本框</summary>
        protected virtual void OnInnerLeave()
        {
        }

        ///<summary>点击（或双击）文本区</summary>
        protected virtual void OnTextAreaClick(bool doubleClick)
        {
        }

        ///<summary>获得焦点时转给文本框</summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (textBox.Visible && textBox.CanFocus)
            {
                textBox.Focus();
            }
        }

        ///<summary>TabStop 转给文本框</summary>
        protected override void OnTabStopChanged(EventArgs e)
        {
            base.OnTabStopChanged(e);
            textBox.TabStop = TabStop;
        }

        ///<summary>右至左转给文本框</summary>
        protected override void OnRightToLeftChanged(EventArgs e)
        {
            base.OnRightToLeftChanged(e);
            textBox.RightToLeft = RightToLeft;
        }
    }

    ///<summary>带按钮的文本编辑器</summary>
    public class ButtonEdit : TextEdit
    {
        private readonly List<Button> buttonControls = new List<Button>();

        ///<summary>构造</summary>
        public ButtonEdit()
        {
            RebuildButtons();
        }

        ///<summary>按钮点击</summary>
        public event ButtonPressedEventHandler ButtonClick;

        ///<summary>设置</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemButtonEdit Properties
        {
            get { return (RepositoryItemButtonEdit)base.Properties; }
        }

        ///<summary>创建设置对象</summary>
        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemButtonEdit();
        }

        ///<summary>文本区是否不可输入</summary>
        protected override bool IsTextEditorDisabled
        {
            get { return Properties.TextEditStyle != TextEditStyles.Standard; }
        }

        ///<summary>没有按钮时的默认按钮</summary>
        protected virtual EditorButton CreateDefaultButton()
        {
            return new EditorButton();
        }

        ///<summary>刷新按钮与文本区</summary>
        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            RebuildButtons();
        }

        private void RebuildButtons()
        {
            if (MaskBox == null || buttonControls == null)
            {
                return;
            }
            SuspendLayout();
            foreach (Button old in buttonControls)
            {
                Controls.Remove(old);
                old.Dispose();
            }
            buttonControls.Clear();
            List<EditorButton> buttons = new List<EditorButton>();
            foreach (EditorButton button in Properties.Buttons)
            {
                if (button.Visible)
                {
                    buttons.Add(button);
                }
            }
            if (Properties.Buttons.Count == 0)
            {
                // An empty Buttons collection still gets a default button in this stub; in
                // DevExpress, clearing Properties.Buttons leaves the editor with no buttons.
                buttons.Add(CreateDefaultButton());
            }
            // 无边框且文本区不可输入的（如“其他功能”菜单按钮）只显示按钮
            bool hideText = Properties.TextEditStyle == TextEditStyles.HideTextEditor
                || (Properties.TextEditStyle == TextEditStyles.DisableTextEditor && Properties.BorderStyle == BorderStyles.NoBorder);
            MaskBox.Visible = !hideText;
            for (int i = buttons.Count - 1; i >= 0; i--)
            {
                EditorButton editorButton = buttons[i];
                Button control = new EditorButtonControl(editorButton);
                control.TabStop = false;
                control.Enabled = editorButton.Enabled && Properties.Enabled;
                control.Margin = Padding.Empty;
                control.Padding = Padding.Empty;
                control.Font = Font;
                if (editorButton.Caption.Length > 0)
                {
                    control.Width = editorButton.Width > 0 ? editorButton.Width : TextRenderer.MeasureText(editorButton.Caption, Font).Width + 12;
                }
                else
                {
                    control.Width = editorButton.Width > 0 ? editorButton.Width : 20;
                }
                control.Dock = hideText && buttons.Count == 1 ? DockStyle.Fill : (editorButton.IsLeft ? DockStyle.Left : DockStyle.Right);
                control.Tag = editorButton;
                control.Click += EditorButton_Click;
                buttonControls.Add(control);
                Controls.Add(control);
            }
            // 文本框最后参与停靠，占据剩余部分
            Controls.SetChildIndex(MaskBox, 0);
            ResumeLayout(true);
        }

        ///<summary>编辑器按钮：有标题显示标题，否则画出按钮种类的图形</summary>
        private sealed class EditorButtonControl : Button
        {
            private readonly EditorButton button;

            public EditorButtonControl(EditorButton button)
            {
                this.button = button;
                Text = button.Caption;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                if (button.Caption.Length > 0)
                {
                    return;
                }
                Color color = Enabled ? SystemColors.ControlText : SystemColors.GrayText;
                int cx = Width / 2;
                int cy = Height / 2;
                using (SolidBrush brush = new SolidBrush(color))
                {
                    switch (button.Kind)
                    {
                        case ButtonPredefines.Combo:
                        case ButtonPredefines.DropDown:
                        case ButtonPredefines.Down:
                            e.Graphics.FillPolygon(brush, new Point[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) });
                            break;
                        case ButtonPredefines.Up:
                            e.Graphics.FillPolygon(brush, new Point[] { new Point(cx - 4, cy + 2), new Point(cx + 4, cy + 2), new Point(cx, cy - 2) });
                            break;
                        case ButtonPredefines.Close:
                            using (Pen pen = new Pen(color, 2))
                            {
                                e.Graphics.DrawLine(pen, cx - 3, cy - 3, cx + 3, cy + 3);
                                e.Graphics.DrawLine(pen, cx - 3, cy + 3, cx + 3, cy - 3);
                            }
                            break;
                        default:
                            for (int i = -1; i <= 1; i++)
                            {
                                e.Graphics.FillRectangle(brush, cx + i * 4 - 1, cy + 1, 2, 2);
                            }
                            break;
                    }
                }
            }
        }

        private void EditorButton_Click(object sender, EventArgs e)
        {
            OnClickButton(new ButtonPressedEventArgs((EditorButton)((Control)sender).Tag));
        }

        ///<summary>模拟点击按钮</summary>
        public void PerformClick(EditorButton button)
        {
            OnClickButton(new ButtonPressedEventArgs(button));
        }

        ///<summary>按钮被点击：引发设置和编辑器的 ButtonClick</summary>
        protected virtual void OnClickButton(ButtonPressedEventArgs e)
        {
            if (!Properties.Enabled)
            {
                return;
            }
            Properties.RaiseButtonClick(this, e);
            if (ButtonClick != null)
            {
                ButtonClick(this, e);
            }
        }
    }

    ///<summary>弹出式编辑器：在 ToolStripDropDown 中弹出内容</summary>
    public class PopupBaseEdit : ButtonEdit
    {
        private ToolStripDropDown dropDown;
        private Control openContent;
        private Control contentHome;

        ///<summary>弹出前（可取消）</summary>
        public event CancelEventHandler QueryPopUp;

        ///<summary>已弹出</summary>
        public event EventHandler Popup;

        ///<summary>已关闭</summary>
        public event EventHandler Closed;

        ///<summary>设置</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemPopupBase Properties
        {
            get { return (RepositoryItemPopupBase)base.Properties; }
        }

        ///<summary>是否已弹出</summary>
        [Browsable(false)]
        public bool IsPopupOpen
        {
            get { return dropDown != null && dropDown.Visible; }
        }

        ///<summary>创建设置对象</summary>
        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemPopupBase();
        }

        ///<summary>默认按钮为下拉</summary>
        protected override EditorButton CreateDefaultButton()
        {
            return new EditorButton(ButtonPredefines.Combo);
        }

        ///<summary>弹出的内容；null 则不弹出</summary>
        protected virtual Control GetPopupContent()
        {
            return null;
        }

        ///<summary>弹出</summary>
        public virtual void ShowPopup()
        {
            if (IsPopupOpen || Properties.ReadOnly || !Properties.Enabled || !Enabled)
            {
                return;
            }
            CancelEventArgs cancel = new CancelEventArgs();
            if (QueryPopUp != null)
            {
                QueryPopUp(this, cancel);
            }
            if (cancel.Cancel)
            {
                return;
            }
            Control content = GetPopupContent();
            if (content == null)
            {
                return;
            }
            OnPopupShowing(content);
            // 每次弹出新建下拉窗：内容先放进面板并定好大小，再交给 ToolStripControlHost（Mono 要求此顺序）。
            // 关闭后内容放回原处（如窗体），下拉窗释放，内容不随之释放。
            contentHome = content.Parent;
            openContent = content;
            Panel panel = new Panel();
            panel.Margin = Padding.Empty;
            panel.Padding = Padding.Empty;
            panel.Size = content.Size;
            content.Location = Point.Empty;
            panel.Controls.Add(content);
            content.Visible = true;
            ToolStripControlHost host = new ToolStripControlHost(panel);
            host.AutoSize = false;
            host.Margin = Padding.Empty;
            host.Padding = Padding.Empty;
            host.Size = content.Size;
            dropDown = new ToolStripDropDown();
            dropDown.Padding = Padding.Empty;
            dropDown.AutoSize = false;
            dropDown.Items.Add(host);
            dropDown.Size = new Size(content.Width + 2, content.Height + 4);
            dropDown.Closed += DropDown_Closed;
            dropDown.Show(this, new Point(0, Height));
            if (Popup != null)
            {
                Popup(this, EventArgs.Empty);
            }
        }

        ///<summary>内容显示前</summary>
        protected virtual void OnPopupShowing(Control content)
        {
        }

        ///<summary>关闭弹出</summary>
        public virtual void ClosePopup()
        {
            if (IsPopupOpen)
            {
                dropDown.Close();
            }
        }

        ///<summary>Mono 的 Application.KeyboardCapture(非公开),其他运行时为 null</summary>
        private static readonly System.Reflection.PropertyInfo KeyboardCapture = typeof(Application).GetProperty("KeyboardCapture", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);

        private void DropDown_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            ToolStripDropDown closed = (ToolStripDropDown)sender;
            closed.Closed -= DropDown_Closed;
            ReleaseContent();
            if (dropDown == closed)
            {
                dropDown = null;
            }
            // Mono 关闭下拉窗时不一定交回键盘捕获，释放前先交回，否则之后的按键会访问已释放的下拉窗
            if (KeyboardCapture != null && KeyboardCapture.GetValue(null, null) == closed)
            {
                KeyboardCapture.SetValue(null, null, null);
            }
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke((MethodInvoker)closed.Dispose);
            }
            else
            {
                closed.Dispose();
            }
            OnPopupClosed();
            if (Closed != null)
            {
                Closed(this, EventArgs.Empty);
            }
        }

        // 把内容从下拉窗取出，放回它原来的容器（隐藏）
        private void ReleaseContent()
        {
            Control content = openContent;
            openContent = null;
            if (content == null || content.IsDisposed)
            {
                return;
            }
            content.Visible = false;
            if (content.Parent != null)
            {
                content.Parent.Controls.Remove(content);
            }
            if (contentHome != null && !contentHome.IsDisposed)
            {
                contentHome.Controls.Add(content);
            }
            contentHome = null;
        }

        ///<summary>弹出已关闭</summary>
        protected virtual void OnPopupClosed()
        {
        }

        ///<summary>下拉类按钮弹出，其余按钮引发 ButtonClick</summary>
        protected override void OnClickButton(ButtonPressedEventArgs e)
        {
            switch (e.Button.Kind)
            {
                case ButtonPredefines.Combo:
                case ButtonPredefines.DropDown:
                case ButtonPredefines.Down:
                case ButtonPredefines.Glyph:
                    if (IsPopupOpen)
                    {
                        ClosePopup();
                    }
                    else
                    {
                        ShowPopup();
                    }
                    break;
                default:
                    base.OnClickButton(e);
                    break;
            }
        }

        ///<summary>点击文本区：按 ShowDropDown 弹出</summary>
        protected override void OnTextAreaClick(bool doubleClick)
        {
            base.OnTextAreaClick(doubleClick);
            bool single = Properties.ShowDropDown == ShowDropDown.SingleClick || Properties.TextEditStyle != TextEditStyles.Standard;
            if ((doubleClick && Properties.ShowDropDown != ShowDropDown.Never) || (!doubleClick && single))
            {
                if (!IsPopupOpen)
                {
                    ShowPopup();
                }
            }
        }

        ///<summary>F4 或 Alt+Down 弹出</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down)))
            {
                ShowPopup();
                e.Handled = true;
            }
        }

        ///<summary>释放时关闭弹出（内容放回原处）</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && dropDown != null)
            {
                ToolStripDropDown open = dropDown;
                dropDown = null;
                open.Closed -= DropDown_Closed;
                open.Close();
                ReleaseContent();
                open.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    ///<summary>弹出 PopupContainerControl 的编辑器</summary>
    public class PopupContainerEdit : PopupBaseEdit
    {
        private PopupContainerControl openedControl;

        ///<summary>设置</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemPopupContainerEdit Properties
        {
            get { return (RepositoryItemPopupContainerEdit)base.Properties; }
        }

        ///<summary>创建设置对象</summary>
        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemPopupContainerEdit();
        }

        ///<summary>弹出内容为 Properties.PopupControl</summary>
        protected override Control GetPopupContent()
        {
            return Properties.PopupControl;
        }

        ///<summary>记下 OwnerEdit</summary>
        protected override void OnPopupShowing(Control content)
        {
            base.OnPopupShowing(content);
            openedControl = content as PopupContainerControl;
            if (openedControl != null)
            {
                openedControl.OwnerEdit = this;
            }
        }

        ///<summary>清除 OwnerEdit</summary>
        protected override void OnPopupClosed()
        {
            if (openedControl != null && openedControl.OwnerEdit == this)
            {
                openedControl.OwnerEdit = null;
            }
            openedControl = null;
            base.OnPopupClosed();
        }
    }

    ///<summary>日期编辑器：EditValue 为 DateTime 或 null，文字为 yyyy-MM-dd</summary>
    public class DateEdit : PopupBaseEdit
    {
        private MonthCalendar calendar;

        ///<summary>设置</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemDateEdit Properties
        {
            get { return (RepositoryItemDateEdit)base.Properties; }
        }

        ///<summary>创建设置对象</summary>
        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemDateEdit();
        }

        ///<summary>编辑值：DateTime 或 null（可由文字转换）</summary>
        public override object EditValue
        {
            get { return base.EditValue; }
            set { base.EditValue = ToDate(value); }
        }

        private static object ToDate(object value)
        {
            if (value == null || value is DBNull || value is DateTime)
            {
                return value is DBNull ? null : value;
            }
            DateTime date;
            if (TryParse(Convert.ToString(value, CultureInfo.CurrentCulture), out date))
            {
                return date;
            }
            return null;
        }

        private static bool TryParse(string text, out DateTime date)
        {
            text = (text ?? "").Trim();
            string[] formats = { RepositoryItemDateEdit.DateFormat, "yyyy-M-d", "yyyy/M/d", "yyyyMMdd", "yyyy-MM-dd HH:mm:ss", "yyyy-M-d H:m:s" };
            if (DateTime.TryParseExact(text, formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                return true;
            }
            return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date);
        }

        ///<summary>文字输入：能解析则为日期，空为 null</summary>
        protected override void OnTextInput(string text)
        {
            DateTime date;
            object value;
            if (text.Trim().Length == 0)
            {
                value = null;
            }
            else if (TryParse(text, out date))
            {
                value = date;
            }
            else
            {
                return;
            }
            if (!object.Equals(base.EditValue, value))
            {
                SetEditValueCore(value);
                RaiseEditValueChanged();
            }
        }

        ///<summary>离开时按格式重写文字</summary>
        protected override void OnInnerLeave()
        {
            base.OnInnerLeave();
            UpdateDisplay();
        }

        ///<summary>弹出月历</summary>
        protected override Control GetPopupContent()
        {
            if (calendar == null)
            {
                calendar = new MonthCalendar();
                // Mono 的月历在部分字号（如 8.25、9）下不画日期，固定用 8.5
                calendar.Font = new Font(Font.FontFamily, 8.5f);
                calendar.MaxSelectionCount = 1;
                calendar.DateSelected += Calendar_DateSelected;
            }
            DateTime current = EditValue is DateTime ? (DateTime)EditValue : DateTime.Today;
            calendar.SetDate(current);
            return calendar;
        }

        ///<summary>释放月历</summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing && calendar != null)
            {
                calendar.Dispose();
                calendar = null;
            }
        }

        private void Calendar_DateSelected(object sender, DateRangeEventArgs e)
        {
            DateTime old = EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue;
            EditValue = e.Start.Date.Add(old.TimeOfDay);
            ClosePopup();
        }
    }

    ///<summary>组合框编辑器</summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        /// <summary>
        /// This stub's ComboBoxEdit supplies no popup content, so its dropdown never opens and
        /// Properties.Items are never listed, unlike DevExpress, whose ComboBoxEdit shows its items
        /// in a dropdown list.
        /// </summary>
        private int selectedIndex = -1;

        ///<summary>设置</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemComboBox Properties
        {
            get { return (RepositoryItemComboBox)base.Properties; }
        }

        ///<summary>创建设置对象</summary>
        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemComboBox();
        }

        ///<summary>选中项序号</summary>
        [Browsable(false)]
        public virtual int SelectedIndex
        {
            get { return selectedIndex; }
            // Setting SelectedIndex here only stores the number and leaves EditValue and the text
            // unchanged; in DevExpress, setting ComboBoxEdit.SelectedIndex selects the item at
            // that index and makes it the EditValue.
            set { selectedIndex = value; }
        }
    }

    ///<summary>图像组合框：EditValue 为项的值，Text 为项的描述</summary>
    public class ImageComboBoxEdit : ComboBoxEdit
    {
        private ListBox listBox;

        ///<summary>设置</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemImageComboBox Properties
        {
            get { return (RepositoryItemImageComboBox)base.Properties; }
        }

        ///<summary>创建设置对象</summary>
        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemImageComboBox();
        }

        ///<summary>文本区不可输入</summary>
        protected override bool IsTextEditorDisabled
        {
            get { return true; }
        }

        ///<summary>选中项序号（按 EditValue 查找）</summary>
        public override int SelectedIndex
        {
            get { return Properties.Items.IndexOfValue(EditValue); }
            set
            {
                if (value >= 0 && value < Properties.Items.Count)
                {
                    EditValue = Properties.Items[value].Value;
                }
                else
                {
                    EditValue = null;
                }
            }
        }

        ///<summary>文字为 EditValue 对应的描述</summary>
        protected override string GetDisplayText(object value)
        {
            string description = Properties.Items.GetDescription(value);
            if (description != null)
            {
                return description;
            }
            return value == null ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        ///<summary>项改变后重显</summary>
        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (MaskBox != null)
            {
                UpdateDisplay();
            }
        }

        ///<summary>文字不作为编辑值（由项决定）</summary>
        protected override void OnTextInput(string text)
        {
        }

        ///<summary>上下键换项</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (!e.Alt && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && !Properties.ReadOnly && Properties.Enabled && !IsPopupOpen)
            {
                int index = SelectedIndex + (e.KeyCode == Keys.Up ? -1 : 1);
                if (index >= 0 && index < Properties.Items.Count)
                {
                    SelectedIndex = index;
                }
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }

        ///<summary>弹出项列表</summary>
        protected override Control GetPopupContent()
        {
            if (listBox == null)
            {
                listBox = new ListBox();
                listBox.IntegralHeight = false;
                listBox.MouseClick += ListBox_Pick;
                listBox.KeyDown += delegate (object sender, KeyEventArgs e)
                {
                    if (e.KeyCode == Keys.Enter)
                    {
                        ListBox_Pick(sender, EventArgs.Empty);
                    }
                };
            }
            listBox.Items.Clear();
            foreach (ImageComboBoxItem item in Properties.Items)
            {
                listBox.Items.Add(item);
            }
            listBox.SelectedIndex = SelectedIndex;
            listBox.Size = new Size(Math.Max(Width, 80), Math.Min(Math.Max(Properties.Items.Count, 1), 12) * listBox.ItemHeight + 4);
            return listBox;
        }

        ///<summary>释放项列表</summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing && listBox != null)
            {
                listBox.Dispose();
                listBox = null;
            }
        }

        private void ListBox_Pick(object sender, EventArgs e)
        {
            int index = listBox.SelectedIndex;
            ClosePopup();
            if (index >= 0)
            {
                SelectedIndex = index;
            }
        }
    }

    ///<summary>勾选框：EditValue 由勾选状态转换（默认 bool）</summary>
    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox checkBox;
        private bool updating;

        ///<summary>构造</summary>
        public CheckEdit()
        {
            checkBox = new CheckBox();
            checkBox.Dock = DockStyle.Fill;
            checkBox.CheckedChanged += CheckBox_CheckedChanged;
            checkBox.KeyDown += delegate (object sender, KeyEventArgs e) { OnKeyDown(e); };
            Controls.Add(checkBox);
            Size = new Size(75, 19);
            OnPropertiesChanged();
        }

        ///<summary>设置</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemCheckEdit Properties
        {
            get { return (RepositoryItemCheckEdit)base.Properties; }
        }

        ///<summary>是否勾选</summary>
        [Bindable(true)]
        public bool Checked
        {
            get { return checkBox.Checked; }
            set { EditValue = Properties.GetValueByCheckState(this, value ? CheckState.Checked : CheckState.Unchecked); }
        }

        ///<summary>创建设置对象</summary>
        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemCheckEdit();
        }

        ///<summary>刷新标题、只读</summary>
        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (checkBox == null)
            {
                return;
            }
            checkBox.Text = Properties.Caption;
            checkBox.AutoCheck = !Properties.ReadOnly;
            checkBox.Enabled = Properties.Enabled;
        }

        ///<summary>按 EditValue 勾选</summary>
        protected override void UpdateDisplay()
        {
            updating = true;
            try
            {
                checkBox.Checked = RepositoryItemCheckEdit.IsChecked(EditValue);
            }
            finally
            {
                updating = false;
            }
        }

        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (updating)
            {
                return;
            }
            object value = Properties.GetValueByCheckState(this, checkBox.CheckState);
            SetEditValueCore(value);
            RaiseEditValueChanged();
        }

        ///<summary>获得焦点时转给勾选框</summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            checkBox.Focus();
        }
    }
}
