// Stand-in for the simple DevExpress.XtraEditors controls (DevExpress WinForms): XtraForm, LabelControl,
// SimpleButton, PanelControl and PopupContainerControl, on their System.Windows.Forms counterparts.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    ///<summary>窗体</summary>
    public class XtraForm : Form
    {
    }

    ///<summary>控件基类</summary>
    public class BaseControl : Control
    {
    }

    ///<summary>标签：左对齐画出 Text</summary>
    public class LabelControl : BaseControl
    {
        ///<summary>构造</summary>
        public LabelControl()
        {
            SetStyle(ControlStyles.Selectable, false);
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            BackColor = Color.Transparent;
            TabStop = false;
        }

        ///<summary>画文字</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Color color = Enabled ? ForeColor : SystemColors.GrayText;
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, color, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
        }

        ///<summary>文字改变时重画</summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }
    }

    ///<summary>按钮基类（System.Windows.Forms.Button，实现 IButtonControl）</summary>
    public class BaseButton : Button
    {
        ///<summary>构造</summary>
        public BaseButton()
        {
            Appearance = new AppearanceObject();
            UseVisualStyleBackColor = true;
        }

        ///<summary>外观（保存，不处理）</summary>
        public AppearanceObject Appearance { get; set; }
    }

    ///<summary>按钮</summary>
    public class SimpleButton : BaseButton
    {
    }

    ///<summary>面板</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        ///<summary>构造</summary>
        public PanelControl()
        {
            BorderStyle = BorderStyle.FixedSingle;
        }

        ///<summary>开始初始化</summary>
        public void BeginInit()
        {
        }

        ///<summary>结束初始化</summary>
        public void EndInit()
        {
        }
    }

    ///<summary>弹出容器：平时隐藏，由 PopupContainerEdit 弹出</summary>
    public class PopupContainerControl : PanelControl
    {
        ///<summary>构造</summary>
        public PopupContainerControl()
        {
            Visible = false;
        }

        ///<summary>当前弹出它的编辑器，未弹出时为 null</summary>
        [Browsable(false)]
        public PopupContainerEdit OwnerEdit { get; set; }
    }
}
